namespace InstHostWpf
{
    public enum SilentInstallationType
    {
        InstallStandAlone,
        UpdateByVersion
    }
}
