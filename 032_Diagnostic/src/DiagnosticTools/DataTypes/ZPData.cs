namespace DiagnosticTools.DataTypes
{
    public enum ZPData
    {
        ConfigUser,
        Programs,
    }
}
