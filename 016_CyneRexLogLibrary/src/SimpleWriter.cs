/*
 * A process-wide text file writer: Create opens a file, overwriting it, Write adds text to it and
 * Close closes it, all under one static lock. Create must be called before Write. The StreamWriter
 * buffers its output, so the text is only sure to be in the file after Close.
 */
using System.IO;
using System.Reflection;
using NLog;

namespace CyneRex.LogLibrary
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class SimpleWriter
    {
        private static readonly object _synchObj = new object();
        private static StreamWriter _streamToFileWriter;

        public static void Create(string path)
        {
            lock (_synchObj)
            {
                _streamToFileWriter = File.CreateText(path);
            }
        }

        public static void Write(string message)
        {
            lock (_synchObj)
            {
                // Throws NullReferenceException if Create was never called.
                _streamToFileWriter.Write(message);
            }
        }

        public static void Close()
        {
            lock (_synchObj)
            {
                _streamToFileWriter.Close();
            }
        }

        public static void AppendText(string message)
        {
            lock (_synchObj)
            {
                _streamToFileWriter = File.AppendText(message);
            }
        }
    }
}
