using System;
using System.Threading;
using ZenbeNor;
using ZenbeNor.Common;
using ZenbeNor.Settings;

namespace ZenbeNorExample
{
    internal static class Program
    {
        // Args: window start, window end, minutes between runs, days; e.g. 09:00 12:00 60 7.
        private static void Main(string[] args)
        {
            var from = TimeSpan.Parse(args.Length > 0 ? args[0] : "09:00");
            var to = TimeSpan.Parse(args.Length > 1 ? args[1] : "12:00");
            var minutes = args.Length > 2 ? int.Parse(args[2]) : 60;
            var days = args.Length > 3 ? int.Parse(args[3]) : 7;

            var settings = new Scheduler7Settings(Guid.NewGuid(), ExecutePeriod.Daily, RepeatType.RepeatMinIntervalFromStartToTime);
            settings.SchedulerRepeatType.SetRepeatCountDayRange(minutes);
            settings.SchedulerRepeatInterval.AddInterval(new Interval(from, to));
            settings.SchedulerRepeatInterval.SetStopExecutionOutsideOfIntervals(true);
            Console.WriteLine(settings.Serialize().OuterXml);

            var scheduler = new PseudoScheduler { PseudoDaysCount = days, PseudoTimerStep = 60 };
            scheduler.AddSettings(settings);
            scheduler.Test(CancellationToken.None).Wait();
            foreach (var log in scheduler.LogExecutes)
                Console.WriteLine(log.HumanView);
        }
    }
}
