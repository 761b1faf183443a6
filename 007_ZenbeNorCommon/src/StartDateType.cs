namespace ZenbeNor.Common
{
    public enum StartDateType
    {
        Now,
        FixedDateTime
    }
}
