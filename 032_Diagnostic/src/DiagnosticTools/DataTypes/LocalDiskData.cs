namespace DiagnosticTools.DataTypes
{
    public class LocalDiskData
    {
        public string Name { get; set; }

        public string FileSystem { get; set; }

        /// <summary>
        /// Bytes.
        /// </summary>
        public long FreeSize { get; set; }

        /// <summary>
        /// Bytes.
        /// </summary>
        public long Size { get; set; }
    }
}
