using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZenbeNor.Common;

namespace ZenbeNor.Common.Tests
{
    public class ValueTests
    {
        [Fact]
        public void Range_KeepsFromBelowTo_AndDrawsInsideIt()
        {
            var range = new Range(1, 3);
            range.From = 5;
            Assert.Equal("5", range.ToString());
            range.To = 2;
            Assert.Equal(2, range.From);
            range.To = 4;
            Assert.Equal("2 - 4", range.HumanView);
            Assert.True(range.IsRange);

            var drawn = Enumerable.Range(0, 300).Select(_ => range.RandomCount).Distinct().OrderBy(x => x);
            Assert.Equal("2,3,4", string.Join(",", drawn));
        }

        [Fact]
        public void BoolValue_RaisesDataChangedOnEveryAssignment()
        {
            var value = new BoolValue(false);
            var raised = 0;
            value.DataChanged += (o, e) => raised++;
            value.Value = false;
            value.Value = true;
            Assert.Equal(2, raised);
            Assert.Equal("True", value.ToString());
        }

        [Fact]
        public void Interval_ContainsItsSpanAndASingleTimesMinute()
        {
            var window = new Interval(9, 0, 12, 0);
            Assert.True(window.Contains(new TimeSpan(12, 0, 0)));
            Assert.False(window.Contains(new TimeSpan(12, 0, 1)));
            Assert.False(window.Contains(new TimeSpan(8, 59, 0)));

            var single = new Interval(10, 0, 10, 0);
            Assert.True(single.IsSingle);
            Assert.True(single.Contains(new TimeSpan(10, 0, 59)));
            Assert.False(single.Contains(new TimeSpan(10, 1, 1)));
        }

        [Fact]
        public void Interval_TextFollowsLocale()
        {
            try
            {
                Global.Variables.Locale = "RU";
                Assert.Equal("09:00 - 13:30", new Interval(9, 0, 13, 30).ToString());
                Assert.Equal("круглосуточно", new Interval(TimeSpan.Zero, TimeSpan.FromDays(1)).HumanView);
                Global.Variables.Locale = "EN";
                Assert.Equal("09:00 AM - 01:30 PM", new Interval(9, 0, 13, 30).HumanView);
            }
            finally
            {
                Global.Variables.Locale = null;
            }
        }

        [Fact]
        public void EndDate_DateAndTypeDriveEachOther()
        {
            var end = new SchedulerEndDate();
            Assert.Equal(EndDateType.NoEndDate, end.EndDateType);
            end.EndDateType = EndDateType.RepeatCountTotal;
            end.SetRepeatCountTotalRange(3, 5);
            Assert.Equal("3 - 5", end.RepeatCountTotalRange.HumanView);

            var date = new DateTime(2024, 5, 1, 12, 0, 0);
            end.EndDate = date;
            Assert.Equal(EndDateType.FixedDateTime, end.EndDateType);
            Assert.Equal("1", end.RepeatCountTotalRange.HumanView);

            var copy = new SchedulerEndDate();
            copy.Copy(end);
            Assert.Equal(EndDateType.FixedDateTime, copy.EndDateType);
            Assert.Equal(date, copy.EndDate);

            end.EndDateType = EndDateType.NoEndDate;
            Assert.Equal(DateTime.MinValue, end.EndDate);
        }

        [Fact]
        public void Attempts_DefaultToOneAndCopy()
        {
            var attempts = new SchedulerAttempts();
            Assert.Equal("1", attempts.AttemptsRange.HumanView);
            Assert.False(attempts.IsClearSuccess.Value);
            attempts.SetAttemptRange(5, 7);
            attempts.SetIsClearSuccess(true);
            Assert.Equal("5 - 7", attempts.AttemptsRange.HumanView);

            var copy = new SchedulerAttempts();
            copy.Copy(attempts);
            Assert.Equal("5 - 7", copy.AttemptsRange.HumanView);
            Assert.True(copy.IsClearSuccess.Value);
        }

        [Fact]
        public void PropertyChanged_IsQueuedOffTheUiThreadAndInlineOnIt()
        {
            var help = new SchedulerHelpProp();
            var names = new List<string>();
            var threads = new List<int>();
            var done = new System.Threading.ManualResetEventSlim();
            help.PropertyChanged += (o, e) =>
            {
                lock (names)
                {
                    names.Add(e.PropertyName);
                    threads.Add(System.Threading.Thread.CurrentThread.ManagedThreadId);
                }
                done.Set();
            };

            help.GroupName = "queued";
            Assert.True(done.Wait(5000));
            Assert.Equal("GroupName", names.Single());
            Assert.NotEqual(System.Threading.Thread.CurrentThread.ManagedThreadId, threads.Single());

            var uiThreadId = Global.UIVariables.UiThreadId;
            try
            {
                Global.UIVariables.UiThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
                help.DebuggerExecutionTime = 20;
                Assert.Equal("GroupName,DebuggerExecutionTime", string.Join(",", names));
            }
            finally
            {
                Global.UIVariables.UiThreadId = uiThreadId;
            }
        }
    }
}
