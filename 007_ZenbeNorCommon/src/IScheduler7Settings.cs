using System;

namespace ZenbeNor.Common
{
    public interface IScheduler7Settings
    {
        Guid Id { get; }
        bool IsActive { get; }
        SchedulerExecutePeriod SchedulerExecutePeriod { get; }
        SchedulerStartDate SchedulerStartDate { get; }
        SchedulerAttempts SchedulerAttempts { get; }
        SchedulerRepeatInterval SchedulerRepeatInterval { get; }
        SchedulerRepeatType SchedulerRepeatType { get; }
        SchedulerEndDate SchedulerEndDate { get; }
        SchedulerHelpProp SchedulerHelpProp { get; }
    }
}
