using InstInterface;

namespace SupportLib
{
    /// <summary>
    /// A licence file downloaded from the user area.
    /// </summary>
    public class License : ILicense
    {
        public string FileName { get; set; }

        public byte[] Data { get; set; }
    }
}
