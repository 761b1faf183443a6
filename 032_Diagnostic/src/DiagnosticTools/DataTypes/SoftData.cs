namespace DiagnosticTools.DataTypes
{
    public enum SoftData
    {
        DotNetVersion,
        Antivirus,
        VC2005Installed,
        VC2010x86Installed,
        VC2010x64Installed,
        VC2013x86Installed,
        VC2013x64Installed,
        VC2015x86Installed,
        VC2015x64Installed,
        VC2017x86Installed,
        VC2017x64Installed,
        VC2015_2019x86Installed,
        VC2015_2019x64Installed,
        OtherSoftware,
    }
}
