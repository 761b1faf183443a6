/*
 * Holds a message text paired with an external link.
 */
namespace InstHostWpf.Forms
{
    public struct MessageStruct
    {
        public string Message { get; set; }

        public string ExternalLink { get; set; }
    }
}
