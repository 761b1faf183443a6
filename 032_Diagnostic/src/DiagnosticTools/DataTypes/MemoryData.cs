namespace DiagnosticTools.DataTypes
{
    public enum MemoryData
    {
        PhysicalTotal,
        PhysicalAvailable,
        CommitLimit,
        CommitTotal,
        ProcessCount,
        ThreadCount,
        HandlesCount,
    }
}
