/*
 * HTTP content whose body is the UTF-8 bytes of a string; unlike StringContent, it sets no
 * Content-Type header.
 */
using System.Text;

internal sealed class StringByteContent : System.Net.Http.ByteArrayContent
{
    public StringByteContent(string value) : base(encodeHeaderValue(value)) { }

    private static byte[] encodeHeaderValue(string value) => Encoding.UTF8.GetBytes(value);
}
