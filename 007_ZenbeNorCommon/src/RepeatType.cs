namespace ZenbeNor.Common
{
    public enum RepeatType
    {
        NoRepeat,
        RepeatMinDeltaFromCreationToTime,
        RepeatMinIntervalFromStartToTime,
        RepeatCountDayCreationToTime
    }
}
