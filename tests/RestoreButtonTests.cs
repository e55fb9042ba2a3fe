/*
 * Tests the restore buttons against the registry from outside QdrForm: bad values are planted with
 * Write, the form is driven, and results are read back with FreshRead in a new AppDomain. The
 * button test polls, as the fix is written by another process. The status test asserts that
 * buttons stay disabled until HKLM holds the bad value, and that for the policy button HKCU alone
 * is not enough.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace QuickDisasterRecovery.Tests
{
    /// <summary>The eight restore buttons write through reg (stubs/reg on PATH) into Mono's registry.</summary>
    public class RestoreButtonTests
    {
        private const string HKCU = "HKEY_CURRENT_USER\\";
        private const string HKLM = "HKEY_LOCAL_MACHINE\\";
        private const string POLICIES_SYSTEM = @"Software\Microsoft\Windows\CurrentVersion\Policies\System\";
        private const string POLICIES_EXPLORER = @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\";
        private const string HIDDEN = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced\Folder\Hidden\";
        private const string WINLOGON = @"Software\Microsoft\Windows NT\CurrentVersion\WinLogon\";

        /// <summary>Each p_valueFixes is KEY\NAME=DATA: the value that malware set to p_malware, and what the button writes.</summary>
        [Theory]
        [InlineData("btnEnableTaskmgr", false, 1, POLICIES_SYSTEM + "DisableTaskMgr=0")]
        [InlineData("btnEnableRegedit", false, 1, POLICIES_SYSTEM + "DisableRegistryTools=0")]
        [InlineData("btnShowHidden", false, 0, HIDDEN + @"NOHIDDEN\CheckedValue=1", HIDDEN + @"NOHIDDEN\DefaultValue=2", HIDDEN + @"SHOWALL\CheckedValue=1", HIDDEN + @"SHOWALL\DefaultValue=2")]
        [InlineData("btnFixWinLogon", true, "evil.exe", WINLOGON + "Shell=Explorer.exe")]
        [InlineData("btnEnableCMD", false, 1, @"Software\Policies\Microsoft\Windows\System\DisableCMD=0")]
        [InlineData("btnEnableFolderOptions", false, 1, POLICIES_EXPLORER + "NoFolderOptions=0")]
        [InlineData("btnEnableRun", false, 1, POLICIES_EXPLORER + "NoRun=0")]
        [InlineData("btnEnableSearch", false, 1, POLICIES_EXPLORER + "NoFind=0")]
        public void Button_WritesTheFixInEachHive(string p_strButton, bool p_bHklmOnly, object p_malware, params string[] p_valueFixes)
        {
            // The WinLogon case works in HKLM alone; every other case expects its fixes in both
            // hives.
            string[] hives = p_bHklmOnly ? new[] { HKLM } : new[] { HKCU, HKLM };
            // paths and fixes pair up by index: for btnShowHidden in two hives that is eight
            // paths, HKCU's four first, and eight expected values.
            string[] paths = hives.SelectMany(h => p_valueFixes.Select(v => h + v.Split('=')[0])).ToArray();
            // Expected data takes p_malware's type: with malware 1, "0" becomes the int 0 and so
            // equals the DWORD read back; with "evil.exe" it stays the string "Explorer.exe".
            object[] fixes = hives.SelectMany(h => p_valueFixes.Select(v => Parse(v.Split('=')[1], p_malware))).ToArray();
            foreach (string p_strPath in paths)
                Write(p_strPath, p_malware);
            try
            {
                using (QdrForm form = new QdrForm())
                {
                    // PerformClick raises Click only on a control that can be selected, which
                    // needs the form shown; Enabled confirms the form saw the planted values.
                    form.Show();
                    Button button = Reflect.Field<Button>(form, p_strButton);
                    Assert.True(button.Enabled);

                    button.PerformClick();

                    Stopwatch watch = Stopwatch.StartNew();
                    // Reads repeat every 250 ms until all values match or 15 seconds pass; the
                    // Assert then reports the final read either way.
                    while (!FreshRead(paths).SequenceEqual(fixes) && watch.Elapsed.TotalSeconds < 15)
                        Thread.Sleep(250);
                    Assert.Equal(fixes, FreshRead(paths));
                }
            }
            finally
            {
                // Null deletes each value; the keys themselves stay.
                foreach (string p_strPath in paths)
                    Write(p_strPath, null);
            }
        }

        [Fact]
        public void Status_PolicyNeedsBothHives_WinLogonFollowsHklm()
        {
            string[] paths = { HKCU + POLICIES_SYSTEM + "DisableTaskMgr", HKCU + WINLOGON + "Shell", HKLM + POLICIES_SYSTEM + "DisableTaskMgr", HKLM + WINLOGON + "Shell" };
            Write(paths[0], 1);
            Write(paths[1], "evil.exe");
            try
            {
                using (QdrForm form = new QdrForm())
                {
                    Assert.False(Reflect.Field<Button>(form, "btnEnableTaskmgr").Enabled);
                    Assert.False(Reflect.Field<Button>(form, "btnFixWinLogon").Enabled);

                    Write(paths[2], 1);
                    Write(paths[3], "evil.exe");
                    // Calling the timer's handler directly makes the form recheck at once instead
                    // of waiting for the timer.
                    Reflect.Call(form, "tmrCheckStatus_Tick", null, EventArgs.Empty);

                    Assert.True(Reflect.Field<Button>(form, "btnEnableTaskmgr").Enabled);
                    Assert.True(Reflect.Field<Button>(form, "btnFixWinLogon").Enabled);
                }
            }
            finally
            {
                foreach (string p_strPath in paths)
                    Write(p_strPath, null);
            }
        }

        private static object Parse(string p_strData, object p_malware)
        {
            // Matches what the registry returns: for int malware, "1" gives 1; for string malware
            // the text is kept.
            return p_malware is int ? (object)int.Parse(p_strData) : p_strData;
        }

        /// <summary>Sets HIVE\KEY\NAME to p_data, or deletes it when p_data is null, and flushes it for other processes.</summary>
        private static void Write(string p_strPath, object p_data)
        {
            // For HKEY_CURRENT_USER\Software\X\Name the first backslash ends the hive and the last
            // starts the value name, giving key Software\X and name Name.
            int iHive = p_strPath.IndexOf('\\');
            int iName = p_strPath.LastIndexOf('\\');
            // Any path not starting with HKCU goes to HKLM.
            RegistryKey root = p_strPath.StartsWith(HKCU) ? Registry.CurrentUser : Registry.LocalMachine;
            using (RegistryKey key = root.CreateSubKey(p_strPath.Substring(iHive + 1, iName - iHive - 1)))
            {
                if (p_data == null)
                    key.DeleteValue(p_strPath.Substring(iName + 1), false);
                else
                    key.SetValue(p_strPath.Substring(iName + 1), p_data);
                key.Flush();
            }
        }

        /// <summary>Reads the values in a new AppDomain, which has no cached keys, so it sees what reg wrote.</summary>
        private static object[] FreshRead(string[] p_paths)
        {
            // Reusing the current setup lets the new domain load this assembly to run
            // ReadInDomain.
            AppDomain domain = AppDomain.CreateDomain("fresh", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // DoCallBack passes no arguments, so paths go in and values come out through the
                // domain's data slots.
                domain.SetData("paths", p_paths);
                domain.DoCallBack(ReadInDomain);
                return (object[])domain.GetData("values");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void ReadInDomain()
        {
            AppDomain domain = AppDomain.CurrentDomain;
            string[] paths = (string[])domain.GetData("paths");
            // Each path splits at its last backslash into key and value name; a missing value
            // reads as null.
            domain.SetData("values", paths.Select(p => Registry.GetValue(p.Substring(0, p.LastIndexOf('\\')), p.Substring(p.LastIndexOf('\\') + 1), null)).ToArray());
        }
    }
}
