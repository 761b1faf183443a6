using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using ZenbeNor.Common;
using ZenbeNor.Settings;

namespace ZenbeNor.Tests
{
    public class SchedulerTests
    {
        // 2024-01-01 is a Monday.
        private static readonly DateTime Monday = new DateTime(2024, 1, 1);

        /// <summary>
        /// Moves the scheduler's clock a minute a tick from start to end; the runner ends each
        /// started run after the tick, as a task finishing later would.
        /// </summary>
        private static List<DateTime> Drive(PseudoScheduler scheduler, DateTime start, DateTime end)
        {
            var runs = new List<DateTime>();
            var pending = new List<EventArgsSchedule>();
            scheduler.EventHandlerSchedule += (o, e) =>
            {
                runs.Add(e.NextScheduleTime.Value);
                pending.Add(e);
            };
            for (scheduler.CurrentDateTime = start; scheduler.CurrentDateTime <= end; scheduler.CurrentDateTime = scheduler.CurrentDateTime.AddMinutes(1))
            {
                scheduler.RiseEvent();
                foreach (var e in pending)
                    e.TaskCallBack?.Invoke(e.Id, true);
                pending.Clear();
            }
            return runs;
        }

        private static Scheduler7Settings Add(PseudoScheduler scheduler, ExecutePeriod period, RepeatType repeatType = RepeatType.NoRepeat)
        {
            var settings = new Scheduler7Settings(Guid.NewGuid(), period, repeatType) { IsActive = true };
            scheduler.AddSettings(settings);
            return settings;
        }

        private static string Times(IEnumerable<DateTime> times) => string.Join(",", times.Select(x => x.ToString("MM-dd HH:mm")));

        [Fact]
        public void StartedScheduler_RaisesADueOneTimeTaskAndEndsItOnCallback()
        {
            var scheduler = new Scheduler { ConnectionAlive = () => true };
            var settings = new Scheduler7Settings(Guid.NewGuid(), ExecutePeriod.OneTimeOnly) { IsActive = true };
            settings.SchedulerHelpProp.TaskName = "once";
            scheduler.AddSettings(settings);
            EventArgsSchedule raised = null;
            var awaitingResult = new ManualResetEventSlim();
            scheduler.EventHandlerSchedule += (o, e) => raised = e;
            scheduler.EventHandlerNextScheduleTimeChanged += (o, e) =>
            {
                if (raised != null && e.NextScheduleTime == null) awaitingResult.Set();
            };

            scheduler.Start();
            try
            {
                Assert.True(awaitingResult.Wait(5000));
            }
            finally
            {
                scheduler.Stop();
            }

            Assert.Equal(settings.Id, raised.Id);
            Assert.Equal("once", raised.TaskName);
            Assert.Equal(settings.Id, scheduler.LogExecutes.Single().Guid);
            raised.TaskCallBack(raised.Id, true);
            Assert.False(settings.IsActive);
            Assert.Null(scheduler.NextScheduleTime(settings.Id));
        }

        [Fact]
        public void Weekly_RunsOnTheChosenDaysAtTheSingleTime()
        {
            var scheduler = new PseudoScheduler();
            var settings = Add(scheduler, ExecutePeriod.Weekly);
            settings.SchedulerExecutePeriod.SetDaysOfWeek(DayOfWeek.Monday, DayOfWeek.Wednesday);
            settings.SchedulerRepeatInterval.AddInterval(new Interval(10, 0, 10, 0));

            var runs = Drive(scheduler, Monday, Monday.AddDays(14));

            Assert.Equal("01-01 10:00,01-03 10:00,01-08 10:00,01-10 10:00", Times(runs));
        }

        [Fact]
        public void ACallbackFromInsideTheEvent_KeepsTheNextTimeItComputed()
        {
            var scheduler = new PseudoScheduler();
            var settings = Add(scheduler, ExecutePeriod.Daily);
            settings.SchedulerRepeatInterval.AddInterval(new Interval(10, 0, 10, 0));
            scheduler.EventHandlerSchedule += (o, e) => e.TaskCallBack(e.Id, true);

            Assert.Equal("01-01 10:00", Times(Drive(scheduler, Monday.AddHours(9.9), Monday.AddHours(10.2))));
        }

        [Fact]
        public void Monthly_SpreadsTheDailyCountOverTheWindowOnTheChosenDays()
        {
            var scheduler = new PseudoScheduler();
            var settings = Add(scheduler, ExecutePeriod.Monthly, RepeatType.RepeatCountDayCreationToTime);
            settings.SchedulerExecutePeriod.SetDaysOfMonth(1, 15);
            settings.SchedulerRepeatType.SetRepeatCountDayRange(2);
            settings.SchedulerRepeatInterval.AddInterval(new Interval(9, 0, 11, 0));

            var runs = Drive(scheduler, Monday, new DateTime(2024, 2, 1, 12, 0, 0));

            Assert.Equal("01-01 09:00,01-01 10:00,01-15 09:00,01-15 10:00,02-01 09:00,02-01 10:00", Times(runs));
            Assert.Equal(6, scheduler.LogExecutes.Count);
        }

        [Fact]
        public void TriggerFile_StartsTheTaskOnceItAppears()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".trigger");
            var scheduler = new PseudoScheduler();
            var settings = Add(scheduler, ExecutePeriod.OnExecuteFile);
            settings.SchedulerExecutePeriod.FileName = file;
            settings.SchedulerExecutePeriod.IsNeedDeleteFile = true;

            Assert.Empty(Drive(scheduler, Monday, Monday.AddMinutes(5)));
            File.WriteAllText(file, "go");
            var runs = Drive(scheduler, Monday.AddMinutes(10), Monday.AddMinutes(20));

            Assert.Equal("01-01 00:11", Times(runs));
            Assert.False(File.Exists(file));
            Assert.True(settings.IsActive);
        }

        [Fact]
        public void OutsideTheWindows_ARunningTaskIsStoppedAndTheNextWindowPlanned()
        {
            var scheduler = new PseudoScheduler { TaskAttemptsCount = id => 1 };
            var settings = Add(scheduler, ExecutePeriod.Daily, RepeatType.RepeatMinIntervalFromStartToTime);
            settings.SchedulerRepeatInterval.AddInterval(new Interval(9, 0, 10, 0));
            settings.SchedulerRepeatInterval.SetStopExecutionOutsideOfIntervals(true);
            var stopped = new List<Guid>();
            scheduler.EventHandlerStopExecution += (o, id) => stopped.Add(id);

            scheduler.CurrentDateTime = Monday.AddHours(10.5);
            scheduler.RiseEvent();

            Assert.Equal(settings.Id, stopped.Single());
            Assert.Equal(Monday.AddDays(1).AddHours(9), scheduler.NextScheduleTime(settings.Id));
            Assert.Empty(scheduler.LogExecutes);
        }

        [Fact]
        public void TaskCallback_CountsAttemptsThenMovesTheNextTime()
        {
            var scheduler = new PseudoScheduler();
            var settings = Add(scheduler, ExecutePeriod.Daily, RepeatType.RepeatMinDeltaFromCreationToTime);
            settings.SchedulerAttempts.SetAttemptRange(3);
            settings.SchedulerRepeatType.SetRepeatCountDayRange(30);
            var times = new List<DateTime?>();
            scheduler.EventHandlerNextScheduleTimeChanged += (o, e) => times.Add(e.NextScheduleTime);
            scheduler.CurrentDateTime = Monday.AddHours(9);
            scheduler.RiseEvent();
            scheduler.RiseEvent();
            Assert.Equal(3, scheduler.LogExecutes.Single().Attempts);
            Assert.True(settings.SchedulerHelpProp.IsTaskRunning);

            scheduler.TaskCallback(settings.Id, false);
            scheduler.TaskCallback(settings.Id, false);
            Assert.True(settings.SchedulerHelpProp.IsTaskRunning);
            scheduler.CurrentDateTime = Monday.AddHours(9).AddMinutes(5);
            scheduler.TaskCallback(settings.Id, false);

            Assert.False(settings.SchedulerHelpProp.IsTaskRunning);
            Assert.Equal(Monday.AddHours(9).AddMinutes(35), scheduler.NextScheduleTime(settings.Id));
            Assert.Equal(1, settings.SchedulerHelpProp.RepeatCountTotalCompleted);
            Assert.Equal("01-01 09:00,,01-01 09:35", string.Join(",", times.Select(x => x?.ToString("MM-dd HH:mm"))));
        }

        [Fact]
        public void Settings_AreGotCopiedSetSavedAndRemoved()
        {
            var scheduler = new PseudoScheduler();
            var settings = Add(scheduler, ExecutePeriod.Daily);
            Assert.Same(settings, scheduler.GetSettings(settings.Id));

            var copy = scheduler.CopySettings(settings.Id);
            Assert.NotSame(settings, copy);
            copy.SchedulerHelpProp.TaskName = "renamed";
            copy.SchedulerExecutePeriod.ChangeExecutePeriod(ExecutePeriod.Weekly);
            copy.SchedulerExecutePeriod.SetDaysOfWeek(DayOfWeek.Friday);
            scheduler.SaveSettings(copy);
            Assert.Same(settings, scheduler.GetSettings(settings.Id));
            Assert.Equal("renamed", settings.SchedulerHelpProp.TaskName);
            Assert.Equal(DayOfWeek.Friday, settings.SchedulerExecutePeriod.DaysOfWeek.Single());

            scheduler.SetSettings(settings.Id, copy);
            Assert.Same(copy, scheduler.GetSettings(settings.Id));
            scheduler.RemoveSettings(settings.Id);
            Assert.Null(scheduler.GetSettings(settings.Id));
            Assert.Null(scheduler.CopySettings(settings.Id));
            Assert.Empty(scheduler.SettingsList);
        }

        [Fact]
        public void InvalidSettings_AreSwitchedOff()
        {
            var scheduler = new PseudoScheduler();
            var settings = Add(scheduler, ExecutePeriod.Weekly);
            var changes = new List<bool>();
            scheduler.EventHanderIsActiveChanged += (o, e) => changes.Add(e.IsActive);

            scheduler.CurrentDateTime = Monday;
            scheduler.RiseEvent();

            Assert.False(settings.IsActive);
            Assert.Equal("False", string.Join(",", changes));
        }

        [Fact]
        public void Preview_ListsTheRunsOfTheGivenDays()
        {
            var scheduler = new PseudoScheduler { PseudoDaysCount = 3, PseudoTimerStep = 60 };
            var settings = Add(scheduler, ExecutePeriod.Daily, RepeatType.RepeatMinIntervalFromStartToTime);
            settings.SchedulerRepeatType.SetRepeatCountDayRange(60);
            settings.SchedulerRepeatInterval.AddInterval(new Interval(9, 0, 12, 0));

            scheduler.Test(CancellationToken.None).Wait();

            var byDay = scheduler.LogExecutes.GroupBy(x => x.Time.Date).ToList();
            Assert.True(byDay.Count >= 2);
            Assert.All(scheduler.LogExecutes, x => Assert.InRange(x.Time.TimeOfDay, TimeSpan.FromHours(9), TimeSpan.FromHours(12)));
            Assert.Equal("09:00,10:00,11:00", string.Join(",", byDay[1].Select(x => x.Time.ToString("HH:mm"))));
        }
    }
}
