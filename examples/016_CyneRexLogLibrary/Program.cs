using System;
using CyneRex.LogLibrary;

// Usage: LogLibraryExample <output file> <message>...
// Stores each message in InternalError, prints the store, writes it with SimpleWriter,
// shows a build message with its parsed position and traces the task to Documents/CyneRex/Traces.
internal static class Program
{
    private static void Main(string[] args)
    {
        var task = Guid.NewGuid();
        InternalError.ErrorPutted += e => Console.WriteLine("event: {0} {1}", e.ClassOfErrorMessage, e.ErrorMessage);
        for (int i = 1; i < args.Length; i++)
            InternalError.PutError(i % 2 == 1 ? InternalErrorStruct.ERROR : InternalErrorStruct.MESSAGE, "Example", args[i], task, "example");

        SimpleWriter.Create(args[0]);
        foreach (var error in InternalError.GetErrors(new[] { task }))
            SimpleWriter.Write(string.Format("{0} {1} {2}{3}", error.ErrorTimeAsString, error.ClassOfErrorMessage, error.ErrorMessage, Environment.NewLine));
        SimpleWriter.Close();
        Console.WriteLine("written to {0}", args[0]);

        var message = new BuildMessage(BuildMessageType.Error, "CS1002", "; expected", "Program.cs", 12, 7);
        int line, column;
        BuildMessage.Parse(message.CreateFullMessage(), out line, out column);
        Console.WriteLine("{0} -> line {1}, column {2}", message.CreateFullMessage(), line, column);

        using (var trace = new ProjectTrace(task, 1, "Example"))
        {
            ProjectTrace.AddTaskId(task);
            trace.PutTraceInfoStart();
            trace.PutTraceInfoEnd();
            ProjectTrace.DeleteTaskId(task);
        }
    }
}
