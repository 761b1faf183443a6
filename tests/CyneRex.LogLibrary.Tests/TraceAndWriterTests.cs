using System;
using System.IO;
using Xunit;

namespace CyneRex.LogLibrary.Tests
{
    public class TraceAndWriterTests
    {
        [Fact]
        public void ProjectTraceWritesOnlyWhileTracingIsOn()
        {
            var project = "trace-test-" + Guid.NewGuid().ToString("N");
            var dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "CyneRex", "Traces", project);
            var file = Path.Combine(dir, "3.txt");
            var task = Guid.NewGuid();
            try
            {
                using (var trace = new ProjectTrace(task, 3, project))
                {
                    trace.PutTraceInfoStart();
                    Assert.False(File.Exists(file));

                    ProjectTrace.AddTaskId(task);
                    trace.PutTraceInfo(ProjectTrace.Direction.Good, "action-1", "15");
                    ProjectTrace.DeleteTaskId(task);
                    trace.PutTraceInfo(ProjectTrace.Direction.Bad, "action-2");
                }

                var lines = File.ReadAllLines(file);
                Assert.Equal(2, lines.Length);
                Assert.EndsWith("|Info|---Trace Start---|", lines[0]);
                Assert.EndsWith("|Good|action-1|15", lines[1]);
            }
            finally
            {
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SimpleWriterWritesAndAppendsToAFile()
        {
            var file = Path.GetTempFileName();
            try
            {
                SimpleWriter.Create(file);
                SimpleWriter.Write("first ");
                SimpleWriter.Close();
                SimpleWriter.AppendText(file);
                SimpleWriter.Write("second");
                SimpleWriter.Close();

                Assert.Equal("first second", File.ReadAllText(file));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
