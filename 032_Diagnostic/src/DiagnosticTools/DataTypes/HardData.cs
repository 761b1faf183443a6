namespace DiagnosticTools.DataTypes
{
    public enum HardData
    {
        CPUs,
        RAMs,
        TotalMemmorySize,
        VideoCards,
        HardDrives,
        LogicalDrives,
    }
}
