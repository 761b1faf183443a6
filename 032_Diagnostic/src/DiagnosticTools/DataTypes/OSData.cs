namespace DiagnosticTools.DataTypes
{
    public enum OSData
    {
        Name,
        Version,
        Bit,
        SystemDir,
        LocalDisks,
        Time,
        UTCLocal,
        UTCNTP,
        Calendar,
    }
}
