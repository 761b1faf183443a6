using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyneRex.ToolSet;
using CyneRex.ToolSet.Converters;

// Converts each argument (a title or an enum name) with EnumConverter, then runs tasks
// through HybridThreadLocker and TaskExtension.WhenAll.
internal static class Program
{
    private static void Main(string[] args)
    {
        var converter = new EnumConverter<DayOfWeek>(new Dictionary<string, DayOfWeek>
        {
            { "Monday title", DayOfWeek.Monday },
            { "Friday title", DayOfWeek.Friday }
        });
        foreach (var arg in args)
        {
            try
            {
                Console.WriteLine("{0} -> {1}", arg, converter.GetValueByTitle(arg));
            }
            catch (EnumConverterTransformException)
            {
                try
                {
                    Console.WriteLine("{0} -> title {1}", arg, converter.GetTitle(arg));
                }
                catch (EnumConverterTransformException e)
                {
                    Console.WriteLine("{0} -> {1}", arg, e.Message);
                }
            }
        }

        var locker = new HybridThreadLocker();
        var tasks = Enumerable.Range(1, 3).Select(i => Task.Run(() =>
        {
            locker.Enter();
            try { Console.WriteLine("task {0} inside the lock", i); }
            finally { locker.Leave(); }
        })).ToList();
        TaskExtension.WhenAll(tasks, t => Console.WriteLine("all tasks done: {0}", t.Status)).Wait();
    }
}
