using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CyneRex.InterfacesLibrary.Enums.Log;
using CyneRex.LogControl;
using CyneRex.LogLibrary;
using Global;
using ThemeManager;

namespace LogControlExample
{
    internal static class Program
    {
        // Usage: LogControlExample.exe <seconds> <light|dark> <filter> Type:Color:Text...
        // Shows a LogControlV5 for one task: the first record is put before it is shown, the others
        // while it runs, one a second; then the filter (e.g. "[ClnType] = '0' Or [ClnBackColorType] = 'Green'")
        // is applied and the control closes after the given seconds.
        [STAThread]
        private static void Main(string[] args)
        {
            GlobalSettings.Init(false);
            ThemeVariables.IsDarkMode = args[1] == "dark";
            ZenvalorSkin.Init();
            Guid task = Guid.NewGuid();
            Queue<string[]> records = new Queue<string[]>(args.Skip(3).Select(arg => arg.Split(new[] { ':' }, 3)));
            Action put = () =>
            {
                string[] record = records.Dequeue();
                InternalError.PutError((InternalErrorStruct.ErrorType)Enum.Parse(typeof(InternalErrorStruct.ErrorType), record[0]), "Action id: " + Guid.NewGuid() + " ", record[2], task, "Example", (LogColor)Enum.Parse(typeof(LogColor), record[1]));
                Console.WriteLine("Put " + string.Join(":", record));
            };
            put();

            LogControlV5 log = new LogControlV5 { Dock = DockStyle.Fill, ListGuids = new List<Guid> { task } };
            log.FilterLogChanged += (sender, filter) => Console.WriteLine("Filter: " + filter);
            log.OnLogRecordDoubleClick += (sender, e) => Console.WriteLine("Double click: " + e.AssociatedRecord.ErrorMessage);
            LogControlV5.NeedOpenActionInPM += (sender, e) => Console.WriteLine($"Open in PM: project {e.ProjectGuid}, action {e.ActionGuid}");
            Form form = new Form { Text = "LogControlV5", Size = new Size(700, 300) };
            form.Controls.Add(log);
            int ticks = 0;
            Timer timer = new Timer { Interval = 1000 };
            timer.Tick += (sender, e) =>
            {
                if (records.Count > 0)
                    put();
                else if (log.SavedFilterSettings != args[2])
                {
                    log.SavedFilterSettings = args[2];
                    Console.WriteLine("Saved filter: " + log.SavedFilterSettings);
                }
                if (++ticks >= int.Parse(args[0]))
                    form.Close();
            };
            form.Shown += (sender, e) => timer.Start();
            Application.Run(form);
        }
    }
}
