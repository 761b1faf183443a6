using System;
using System.ComponentModel;
using Xunit;
using ZenbeNor.Common;

namespace ZenbeNor.Common.Tests
{
    public class ExecutePeriodTests
    {
        [Fact]
        public void DayLists_AreReadFromAndWrittenToText()
        {
            var period = new SchedulerExecutePeriod(ExecutePeriod.Monthly);
            var days = period.DaysOfMonthParseFromString("1,2,15-20,x,9-8");
            Assert.Equal("1,2,15,16,17,18,19,20", string.Join(",", days));

            period.SetDaysOfMonth(8, 1, 2, 3, 5, 7, 8, 0, 32);
            Assert.Equal("1-3,5,7,8", period.DaysOfMonthHumanView);
            period.SetDaysOfMonth(1, 2, 15, 16, 17, 18, 19, 20);
            Assert.Equal("1,2,15-20", period.DaysOfMonthHumanView);

            var weekly = new SchedulerExecutePeriod(ExecutePeriod.Weekly);
            Assert.Equal("Monday,Wednesday", string.Join(",", weekly.DaysOfWeekParseFromString("1,3")));
            weekly.SetDaysOfWeek(1, 7, 3, 1);
            Assert.Equal("Monday,Wednesday", string.Join(",", weekly.DaysOfWeek));
        }

        [Fact]
        public void ChangeExecutePeriod_KeepsOnlyTheListItUses()
        {
            var period = new SchedulerExecutePeriod(ExecutePeriod.Weekly);
            period.SetDaysOfWeek(DayOfWeek.Friday);
            period.SetDaysOfMonth(5);
            period.FileName = "trigger.txt";

            period.ChangeExecutePeriod(ExecutePeriod.Weekly);
            Assert.Single(period.DaysOfMonth);
            period.ChangeExecutePeriod(ExecutePeriod.Monthly);
            Assert.Empty(period.DaysOfWeek);
            Assert.Single(period.DaysOfMonth);
            Assert.Equal(string.Empty, period.FileName);
            period.ChangeExecutePeriod(ExecutePeriod.Daily);
            Assert.Empty(period.DaysOfMonth);
            Assert.Throws<InvalidEnumArgumentException>(() => period.ChangeExecutePeriod((ExecutePeriod)42));

            var copy = new SchedulerExecutePeriod(ExecutePeriod.NotSpecified);
            period.ChangeExecutePeriod(ExecutePeriod.OnExecuteFile);
            period.FileName = "trigger.txt";
            period.IsNeedDeleteFile = true;
            copy.Copy(period);
            Assert.Equal(ExecutePeriod.OnExecuteFile, copy.ExecutePeriod);
            Assert.Equal("trigger.txt", copy.FileName);
            Assert.True(copy.IsNeedDeleteFile);
        }

        [Fact]
        public void FindNextDate_MovesToTheNextListedDayAtMidnight()
        {
            var weekly = new SchedulerExecutePeriod(ExecutePeriod.Weekly);
            weekly.SetDaysOfWeek(DayOfWeek.Wednesday);
            // 2024-01-01 is a Monday.
            Assert.Equal(new DateTime(2024, 1, 3), weekly.FindNextDate(new DateTime(2024, 1, 1, 10, 15, 30)));
            Assert.Equal(new DateTime(2024, 1, 3, 10, 15, 30), weekly.FindNextDate(new DateTime(2024, 1, 3, 10, 15, 30)));

            var monthly = new SchedulerExecutePeriod(ExecutePeriod.Monthly);
            monthly.SetDaysOfMonth(31);
            Assert.Equal(new DateTime(2024, 3, 31), monthly.FindNextDate(new DateTime(2024, 2, 1, 8, 0, 0)));

            var daily = new SchedulerExecutePeriod(ExecutePeriod.Daily);
            Assert.Equal(new DateTime(2024, 2, 1, 8, 0, 0), daily.FindNextDate(new DateTime(2024, 2, 1, 8, 0, 0)));
            Assert.Throws<InvalidEnumArgumentException>(() => new SchedulerExecutePeriod(ExecutePeriod.NotSpecified).FindNextDate(DateTime.Today));
        }
    }
}
