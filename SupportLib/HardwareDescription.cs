namespace SupportLib
{
    /// <summary>
    /// A computer as the user area knows it.
    /// </summary>
    public class HardwareDescription
    {
        public string Id { get; set; }
    }
}
