namespace DiagnosticTools.DataTypes
{
    public enum HashesChecking
    {
        Ok,
        Cancel,
        Warning,
    }
}
