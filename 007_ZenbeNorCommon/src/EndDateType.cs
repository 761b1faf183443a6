namespace ZenbeNor.Common
{
    public enum EndDateType
    {
        NoEndDate,
        RepeatCountTotal,
        FixedDateTime
    }
}
