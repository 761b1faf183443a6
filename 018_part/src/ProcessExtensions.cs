using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;

public static class ProcessExtensions
{
    [DllImport("ntdll.dll", EntryPoint = "NtQueryInformationProcess")]
    static extern int NtQueryInformationProcess(IntPtr p0, int p1, ref ProcessBasicInformation p2, int p3, out int p4);

    public static Process GetParentProcess(this Process a)
    {
        return Process.GetProcessById(a.GetParentProcessId());
    }

    public static int GetParentProcessId(this Process a)
    {
        ProcessBasicInformation pbi = new ProcessBasicInformation();
        int ret = NtQueryInformationProcess(a.Handle, 0, ref pbi, Marshal.SizeOf(pbi), out int returnLength);
        if (ret != 0)
        {
            throw new Win32Exception(ret);
        }

        return pbi.InheritedFromUniqueProcessId.ToInt32();
    }
}
