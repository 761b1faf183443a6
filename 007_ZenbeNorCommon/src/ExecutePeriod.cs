namespace ZenbeNor.Common
{
    public enum ExecutePeriod
    {
        NotSpecified,
        OneTimeOnly,
        Daily,
        Weekly,
        Monthly,
        OnExecuteFile
    }
}
