namespace InstInterface
{
    /// <summary>
    /// The program offered to start when the installation has finished.
    /// </summary>
    public class RunAfterProcessDesc
    {
        public string Name { get; set; }

        public string Path { get; set; }

        public bool Checked { get; set; }
    }
}
