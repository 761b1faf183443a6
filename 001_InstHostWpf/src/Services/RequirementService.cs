/*
 * Gathers the system requirements of the products to install and, if any of them needs a restart,
 * schedules a reboot and quits the application. Define walks Soft, defines each new requirement
 * with the NoAddSoftware flag, collects them in Requirements and may stop early. It then raises
 * Defined and, when NeedReboot is set, records a timestamp in the registry, enables the shutdown
 * privilege for the process and asks Windows to restart. State is shared through one lazily
 * created instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using InstInterface.Requirements;
using InstInterface;
using System.Windows.Forms;

namespace InstHostWpf.Services
{
    internal class RequirementService
    {
        /// <summary>
        /// Matches the native TOKEN_PRIVILEGES layout holding exactly one privilege entry; Pack = 1
        /// removes padding around the 64-bit LUID, giving 4 + 8 + 4 = 16 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct TokPriv1Luid
        {
            public int Count;
            public long Luid;
            public int Attr;
        }
        internal const int SE_PRIVILEGE_ENABLED = 0x00000002;
        internal const int TOKEN_QUERY = 0x00000008;
        internal const int TOKEN_ADJUST_PRIVILEGES = 0x00000020;
        internal const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";

        private static RequirementService instance;
        public List<ProductRequirement> Requirements { get; } = new List<ProductRequirement>();
        /// <summary>
        /// Invoked after each definition pass, before any reboot is started.
        /// </summary>
        public Action Defined;

        [DllImport("advapi32.dll", EntryPoint = "InitiateSystemShutdownEx")]
        static extern int InitiateSystemShutdown(string lpMachineName, string lpMessage, int dwTimeout, bool bForceAppsClosed, bool bRebootAfterShutdown, int dwReason);

        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool AdjustTokenPrivileges(System.IntPtr htok, bool disall, ref TokPriv1Luid newst, int len, System.IntPtr prev, System.IntPtr relen);

        [DllImport("kernel32.dll", ExactSpelling = true)]
        internal static extern System.IntPtr GetCurrentProcess();

        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool OpenProcessToken(System.IntPtr h, int acc, ref System.IntPtr phtok);

        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool LookupPrivilegeValue(string host, string name, ref long pluid);

        private RequirementService() { }

        public bool NoAddSoftware { get; set; }
        public List<IProductInstallInstruction> Soft { get; set; }
        /// <summary>
        /// True if any requirement is unavailable; false for an empty list.
        /// </summary>
        public bool ContainsMissing => Requirements.Select(req => req.IsAvailable).Contains(false);
        public bool NeedReboot { get; set; }

        public static RequirementService GetInstance() => instance ?? (instance = new RequirementService());

        public void Define()
        {
            DefineRequirements();
        }

        private void DefineRequirements()
        {
            if (Soft != null)
            {
                Requirements.Clear();
                var shouldBreak = false;
                // Duplicates are skipped via Contains, and a requirement with BreakProccess ends
                // both loops, so later products are not examined. Requirements is cleared only
                // when Soft is set.
                foreach (var product in Soft)
                {
                    if (shouldBreak)
                        break;

                    var productRequirements = product.GetRequirements();
                    foreach (var req in productRequirements)
                    {
                        if (!Requirements.Contains(req))
                        {
                            req.NoAddSoftware = NoAddSoftware;
                            req.Define();
                            Requirements.Add(req);

                            if (req.BreakProccess)
                            {
                                shouldBreak = true;
                                break;
                            }
                        }
                    }
                }
            }

            // NeedReboot is only ever raised here, never cleared, so it stays true across later
            // calls.
            foreach (var req in Requirements)
            {
                if (req.NeedReboot)
                {
                    NeedReboot = true;
                    break;
                }
            }

            DefinedCall();

            // Order matters: the registry timestamp is written and the privilege enabled before
            // the shutdown request. That request waits 10 seconds, does not force apps closed and
            // asks for a restart; then the app exits.
            if (NeedReboot)
            {
                NeedRebootToRegistry();
                SetPriv();
                InitiateSystemShutdown(null, null, 10, false, true, 0);
                Application.Exit();
            }
        }

        private void DefinedCall()
        {
            Defined?.Invoke();
        }

        private void NeedRebootToRegistry()
        {
            try
            {
                var subKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft");

                if (subKey != null)
                {
                    // Opens or creates HKCU\SOFTWARE\Microsoft\Windows and stores the current
                    // local time as DateTime.ToBinary under LastSoftReboot; failures are only
                    // logged.
                    var windowsPath =
                        subKey.GetSubKeyNames().Contains(@"Windows") ?
                            subKey.OpenSubKey(@"Windows", true) : subKey.CreateSubKey(@"Windows");

                    windowsPath?.SetValue("LastSoftReboot", DateTime.Now.ToBinary());
                    windowsPath?.Close();
                }
            }
            catch (Exception ex)
            {
                Logger.Write("Не удалось записать дату перезагрузки" + ex, ex);
            }
        }
        private void SetPriv()
        {
            try
            {
                var htok = IntPtr.Zero;
                // Looks up the LUID of SeShutdownPrivilege into the struct and enables it on the
                // process token; without this privilege Windows refuses InitiateSystemShutdownEx.
                if (OpenProcessToken(GetCurrentProcess(), TOKEN_QUERY | TOKEN_ADJUST_PRIVILEGES, ref htok))
                {
                    TokPriv1Luid tp;
                    tp.Count = 1;
                    tp.Luid = 0;
                    tp.Attr = SE_PRIVILEGE_ENABLED;
                    LookupPrivilegeValue(null, SE_SHUTDOWN_NAME, ref tp.Luid);
                    AdjustTokenPrivileges(htok, false, ref tp, 0, IntPtr.Zero, IntPtr.Zero);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("Не удалось установить привилегию" + ex, ex);
            }
        }
    }
}
