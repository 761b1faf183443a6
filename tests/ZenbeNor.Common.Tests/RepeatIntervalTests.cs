using System;
using Xunit;
using ZenbeNor.Common;

namespace ZenbeNor.Common.Tests
{
    public class RepeatIntervalTests
    {
        private static readonly DateTime Day = new DateTime(2024, 1, 1);

        private static SchedulerRepeatInterval Windows()
        {
            var repeat = new SchedulerRepeatInterval();
            repeat.AddInterval(new Interval(14, 0, 16, 0));
            repeat.AddInterval(new Interval(9, 0, 12, 0));
            repeat.AddInterval(new Interval(13, 0, 13, 0));
            return repeat;
        }

        [Fact]
        public void ContainsAndTotal_FollowTheWindows()
        {
            var repeat = Windows();
            Assert.True(repeat.IntervalsContainsCurrentTime(Day.AddHours(10)));
            Assert.True(repeat.IntervalsContainsCurrentTime(Day.AddHours(13).AddSeconds(30)));
            Assert.False(repeat.IntervalsContainsCurrentTime(Day.AddHours(12.5)));

            Assert.Equal(TimeSpan.FromHours(3.5), repeat.FindTotalTimeInterval(Day.AddHours(10.5)));
            Assert.Equal(TimeSpan.Zero, repeat.FindTotalTimeInterval(Day.AddHours(16)));

            var empty = new SchedulerRepeatInterval();
            Assert.True(empty.IntervalsContainsCurrentTime(Day.AddHours(23.9)));
            Assert.Equal(TimeSpan.FromHours(1), empty.FindTotalTimeInterval(Day.AddHours(23)));
        }

        [Fact]
        public void NextTime_IsNowInsideAWindowElseTheNextStart()
        {
            var repeat = Windows();
            Assert.Equal(TimeSpan.FromHours(9), repeat.FindNextTime(Day.AddHours(7), null));
            Assert.Equal(TimeSpan.FromHours(10.25), repeat.FindNextTime(Day.AddHours(10.25), null));
            Assert.Equal(TimeSpan.FromHours(13), repeat.FindNextTime(Day.AddHours(12), null));
            // The single 13:00 has had its run today, so the next start is the 14:00 window.
            Assert.Equal(TimeSpan.FromHours(14), repeat.FindNextTime(Day.AddHours(13).AddSeconds(20), Day.AddHours(13)));
            Assert.True(repeat.HaveSingleIntervals(Day.AddHours(13).AddSeconds(20), Day.AddHours(10)));
            Assert.False(repeat.HaveSingleIntervals(Day.AddHours(13).AddSeconds(20), Day.AddHours(13)));
            Assert.True(repeat.HaveSingleIntervals(Day.AddDays(1).AddHours(12), Day.AddHours(13)));
            Assert.False(repeat.HaveSingleIntervals(Day.AddHours(13.5), null));
        }

        [Fact]
        public void TimeInInterval_SpreadsRunsOverTheWindows()
        {
            var repeat = new SchedulerRepeatInterval();
            repeat.AddInterval(new Interval(14, 0, 16, 0));
            repeat.AddInterval(new Interval(9, 0, 11, 0));
            Assert.Equal(TimeSpan.FromHours(9), repeat.FindTimeInInterval(4, 0));
            Assert.Equal(TimeSpan.FromHours(10), repeat.FindTimeInInterval(4, 1));
            Assert.Equal(TimeSpan.FromHours(14), repeat.FindTimeInInterval(4, 2));
            Assert.Equal(TimeSpan.FromHours(15), repeat.FindTimeInInterval(4, 3));

            var copy = new SchedulerRepeatInterval();
            repeat.SetStopExecutionOutsideOfIntervals(true);
            copy.Copy(repeat);
            Assert.Equal(2, copy.Intervals.Count);
            Assert.True(copy.StopExecutionOutsideOfIntervals.Value);
            Assert.Equal(TimeSpan.FromHours(15), copy.FindTimeInInterval(4, 3));
        }
    }
}
