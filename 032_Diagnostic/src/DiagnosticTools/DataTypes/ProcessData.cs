namespace DiagnosticTools.DataTypes
{
    using System.Net;

    public class ProcessData
    {
        public string Name { get; set; }

        public int Id { get; set; }

        /// <summary>
        /// Share of all processors over the sampling interval, in percent.
        /// </summary>
        public double CPU { get; set; }

        /// <summary>
        /// Working set in megabytes.
        /// </summary>
        public double Size { get; set; }

        public int ThreadCount { get; set; }

        public int HandleCount { get; set; }

        public string MainModulesPath { get; set; }

        /// <summary>
        /// Command line; null when it can't be read.
        /// </summary>
        public string Args { get; set; }

        public string Priority { get; set; }

        /// <summary>
        /// The command line encoded for the HTML report, or "N/A".
        /// </summary>
        public string ArgsToString()
        {
            return Args == null ? "N/A" : WebUtility.HtmlEncode(Args);
        }
    }
}
