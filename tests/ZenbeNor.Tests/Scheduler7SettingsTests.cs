using System;
using System.IO;
using System.Xml;
using Xunit;
using ZenbeNor.Common;
using ZenbeNor.Settings;

namespace ZenbeNor.Tests
{
    public class Scheduler7SettingsTests
    {
        private static readonly DateTime Day = new DateTime(2024, 1, 1);

        private static Scheduler7Settings Active(ExecutePeriod period, RepeatType repeatType)
        {
            return new Scheduler7Settings(Guid.NewGuid(), period, repeatType) { IsActive = true };
        }

        [Fact]
        public void NextTime_StepsWholePeriodsFromTheLastRun()
        {
            var settings = Active(ExecutePeriod.Daily, RepeatType.RepeatMinIntervalFromStartToTime);
            settings.SchedulerRepeatType.SetRepeatCountDayRange(15);
            settings.SchedulerHelpProp.LastScheduleTime = Day.AddHours(10);
            DateTime? calculated = null;
            settings.EventHandlerNextScheduleTimeCalculated += (o, e) => calculated = e.NextScheduleTime;

            settings.CalculateNextSheduleTime(Day.AddHours(10).AddMinutes(37));

            Assert.Equal(Day.AddHours(10).AddMinutes(45), settings.SchedulerHelpProp.NextScheduleTime);
            Assert.Equal(settings.SchedulerHelpProp.NextScheduleTime, calculated);
        }

        [Fact]
        public void NextTime_AddsTheDeltaAndKeepsToTheWindow()
        {
            var settings = Active(ExecutePeriod.Daily, RepeatType.RepeatMinDeltaFromCreationToTime);
            settings.SchedulerRepeatType.SetRepeatCountDayRange(30);
            settings.SchedulerRepeatInterval.AddInterval(new Interval(9, 0, 12, 0));
            settings.SchedulerHelpProp.LastScheduleTime = Day.AddHours(10);

            settings.CalculateNextSheduleTime(Day.AddHours(10).AddMinutes(10));
            Assert.Equal(Day.AddHours(10).AddMinutes(40), settings.SchedulerHelpProp.NextScheduleTime);
            settings.CalculateNextSheduleTime(Day.AddHours(11).AddMinutes(45));
            Assert.Equal(Day.AddDays(1).AddHours(9), settings.SchedulerHelpProp.NextScheduleTime);
        }

        [Fact]
        public void NextTime_SkipsDailySlotsThatHavePassed()
        {
            var settings = Active(ExecutePeriod.Daily, RepeatType.RepeatCountDayCreationToTime);
            settings.SchedulerRepeatType.SetRepeatCountDayRange(3);
            settings.SchedulerRepeatInterval.AddInterval(new Interval(9, 0, 12, 0));

            settings.CalculateNextSheduleTime(Day.AddHours(10.5));

            Assert.Equal(Day.AddHours(11), settings.SchedulerHelpProp.NextScheduleTime);
            Assert.Equal(2, settings.SchedulerHelpProp.RepeatCountDayCompleted);
        }

        [Fact]
        public void NextTime_WaitsForTheStartDate()
        {
            var settings = Active(ExecutePeriod.Daily, RepeatType.NoRepeat);
            settings.SchedulerStartDate.StartDateType = StartDateType.FixedDateTime;
            settings.SchedulerStartDate.StartDate = Day.AddDays(3).AddHours(8);

            settings.CalculateNextSheduleTime(Day);

            Assert.Equal(Day.AddDays(3).AddHours(8), settings.SchedulerHelpProp.NextScheduleTime);
        }

        [Fact]
        public void NextTime_EndsTheTaskPastItsEnd()
        {
            var byDate = Active(ExecutePeriod.Daily, RepeatType.NoRepeat);
            byDate.SchedulerEndDate.EndDate = Day.AddHours(12);
            byDate.CalculateNextSheduleTime(Day.AddHours(11));
            Assert.Equal(Day.AddHours(11), byDate.SchedulerHelpProp.NextScheduleTime);
            byDate.CalculateNextSheduleTime(Day.AddHours(13));
            Assert.Null(byDate.SchedulerHelpProp.NextScheduleTime);
            Assert.False(byDate.IsActive);

            var byCount = Active(ExecutePeriod.Daily, RepeatType.NoRepeat);
            byCount.SchedulerEndDate.EndDateType = EndDateType.RepeatCountTotal;
            byCount.SchedulerEndDate.SetRepeatCountTotalRange(2);
            byCount.SchedulerHelpProp.RepeatCountTotalCompleted = 2;
            byCount.CalculateNextSheduleTime(Day);
            Assert.Null(byCount.SchedulerHelpProp.NextScheduleTime);
            Assert.False(byCount.IsActive);
        }

        [Fact]
        public void Serialized_SettingsComeBackTheSame()
        {
            var settings = Active(ExecutePeriod.Weekly, RepeatType.RepeatCountDayCreationToTime);
            settings.SchedulerExecutePeriod.SetDaysOfWeek(DayOfWeek.Monday, DayOfWeek.Friday);
            settings.SchedulerStartDate.StartDateType = StartDateType.FixedDateTime;
            settings.SchedulerStartDate.StartDate = Day.AddHours(8);
            settings.SchedulerAttempts.SetAttemptRange(2, 3);
            settings.SchedulerRepeatInterval.AddInterval(new Interval(9, 0, 12, 0));
            settings.SchedulerRepeatInterval.AddInterval(new Interval(15, 30, 15, 30));
            settings.SchedulerRepeatInterval.AddInterval(new Interval(TimeSpan.FromHours(22), TimeSpan.FromDays(1)));
            settings.SchedulerRepeatInterval.SetStopExecutionOutsideOfIntervals(true);
            settings.SchedulerRepeatType.SetRepeatCountDayRange(2, 4);
            settings.SchedulerEndDate.EndDateType = EndDateType.RepeatCountTotal;
            settings.SchedulerEndDate.SetRepeatCountTotalRange(5);
            settings.SchedulerHelpProp.TaskName = "task";
            settings.SchedulerHelpProp.NextScheduleTime = Day.AddHours(9);
            var xml = settings.Serialize().OuterXml;

            var file = Path.GetTempFileName();
            try
            {
                settings.SaveToFile(file);
                var loaded = new Scheduler7Settings(Guid.NewGuid());
                loaded.LoadFromFile(file);
                Assert.Equal(xml, loaded.Serialize().OuterXml);
                Assert.Equal(settings.Id, loaded.Id);
                Assert.Equal(TimeSpan.FromDays(1), loaded.SchedulerRepeatInterval.Intervals[2].TimeTo);
            }
            finally
            {
                File.Delete(file);
            }

            var fromText = new Scheduler7Settings(Guid.NewGuid());
            fromText.Deserialize(settings.Serialize().DocumentElement.InnerXml);
            Assert.Equal(xml, fromText.Serialize().OuterXml);

            var clone = (Scheduler7Settings)settings.Clone();
            Assert.NotSame(settings, clone);
            Assert.Equal(xml, clone.Serialize().OuterXml);

            var broken = new XmlDocument();
            broken.LoadXml("<Scheduler7Settings><IsActive>True</IsActive></Scheduler7Settings>");
            Assert.Throws<InvalidDataException>(() => fromText.Deserialize(broken));
        }

        [Fact]
        public void Copy_TakesEverySettingOfTheOther()
        {
            var settings = Active(ExecutePeriod.Weekly, RepeatType.RepeatMinIntervalFromStartToTime);
            settings.SchedulerExecutePeriod.SetDaysOfWeek(DayOfWeek.Sunday);
            settings.SchedulerStartDate.StartDateType = StartDateType.FixedDateTime;
            settings.SchedulerStartDate.StartDate = Day;
            settings.SchedulerRepeatType.SetRepeatCountDayRange(20);
            settings.SchedulerRepeatInterval.AddInterval(new Interval(9, 0, 12, 0));
            settings.SchedulerEndDate.EndDate = Day.AddDays(30);
            settings.SchedulerHelpProp.GroupName = "group";

            var other = new Scheduler7Settings(Guid.NewGuid(), ExecutePeriod.Daily);
            other.Copy(settings);

            Assert.Equal(settings.Serialize().OuterXml, other.Serialize().OuterXml);
            Assert.True(settings.Equals(settings));
        }

        [Fact]
        public void IsAllSettingsValid_NeedsWhatThePeriodUses()
        {
            Assert.False(new Scheduler7Settings(Guid.NewGuid()).IsAllSettingsValid);
            Assert.True(new Scheduler7Settings(Guid.NewGuid(), ExecutePeriod.Daily).IsAllSettingsValid);
            var weekly = new Scheduler7Settings(Guid.NewGuid(), ExecutePeriod.Weekly);
            Assert.False(weekly.IsAllSettingsValid);
            weekly.SchedulerExecutePeriod.SetDaysOfWeek(DayOfWeek.Sunday);
            Assert.True(weekly.IsAllSettingsValid);
            Assert.False(new Scheduler7Settings(Guid.NewGuid(), ExecutePeriod.Monthly).IsAllSettingsValid);
            var file = new Scheduler7Settings(Guid.NewGuid(), ExecutePeriod.OnExecuteFile);
            Assert.False(file.IsAllSettingsValid);
            file.SchedulerExecutePeriod.FileName = "trigger.txt";
            Assert.True(file.IsAllSettingsValid);
        }
    }
}
