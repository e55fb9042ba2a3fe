/*
 * Tests the StartUpList window. The list test plants string and DWORD values in the HKCU Run key
 * and in the HKLM Run and Wow6432Node Run keys, then checks rows, locations, size, date and count.
 * The menu test opens an entry's folder and registry location and closes the window, polling the
 * STANDIN_LOG file that explorer.exe and regedit.exe write from their own processes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace QuickDisasterRecovery.Tests
{
    public class StartUpListTests
    {
        private const string RUN = @"Software\Microsoft\Windows\CurrentVersion\Run";
        private const string RUN_WOW = @"Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Run";
        private const string REGEDIT = @"Software\Microsoft\Windows\CurrentVersion\Applets\Regedit";

        [Fact]
        public void List_ShowsStringValuesOfTheThreeRunKeys()
        {
            string strFile = Path.GetTempFileName();
            // 3 * 1024 bytes, which the size column is expected to show as "03 KB".
            File.WriteAllBytes(strFile, new byte[3 * 1024]);
            using (RegistryKey hkcuRun = Registry.CurrentUser.CreateSubKey(RUN))
            using (RegistryKey hklmRun = Registry.LocalMachine.CreateSubKey(RUN))
            using (RegistryKey hklmWow = Registry.LocalMachine.CreateSubKey(RUN_WOW))
            {
                // The path is quoted and followed by an argument, yet the row still gets the
                // file's size and date; machine.exe names no file, so its size cell formats as
                // empty.
                hkcuRun.SetValue("qdrTestUser", "\"" + strFile + "\" /min");
                // A DWORD entry is expected to be left out of the list.
                hkcuRun.SetValue("qdrTestDword", 1, RegistryValueKind.DWord);
                hklmRun.SetValue("qdrTestMachine", "machine.exe");
                hklmWow.SetValue("qdrTestWow", "wow.exe");
                try
                {
                    using (StartUpList form = new StartUpList())
                    {
                        form.Show();
                        DataGridView dgv = Reflect.Field<DataGridView>(form, "dgvStartupItems");
                        DataGridViewRow[] rows = dgv.Rows.Cast<DataGridViewRow>().ToArray();
                        DataGridViewRow user = rows.Single(r => (string)r.Cells["Name"].Value == "qdrTestUser");
                        Assert.Equal(@"HKEY_CURRENT_USER\" + RUN, user.Cells["Reg Location"].Value);
                        Assert.Equal("03 KB", user.Cells["FileSize"].Value);
                        // The date is compared as the file's UTC creation time in default string
                        // form.
                        Assert.Equal(new FileInfo(strFile).CreationTimeUtc.ToString(), user.Cells["FileCreationDate"].Value);
                        DataGridViewRow machine = rows.Single(r => (string)r.Cells["Name"].Value == "qdrTestMachine");
                        Assert.Equal(@"HKEY_LOCAL_MACHINE\" + RUN, machine.Cells["Reg Location"].Value);
                        Assert.Equal(string.Empty, machine.Cells["FileSize"].FormattedValue);
                        DataGridViewRow wow = rows.Single(r => (string)r.Cells["Name"].Value == "qdrTestWow");
                        Assert.Equal(@"HKEY_LOCAL_MACHINE\" + RUN_WOW, wow.Cells["Reg Location"].Value);
                        Assert.DoesNotContain(rows, r => (string)r.Cells["Name"].Value == "qdrTestDword");
                        Assert.Equal("Total items : " + rows.Length, Reflect.Field<ToolStripStatusLabel>(form, "tssStatus").Text);
                    }
                }
                finally
                {
                    hkcuRun.DeleteValue("qdrTestUser");
                    hkcuRun.DeleteValue("qdrTestDword");
                    hklmRun.DeleteValue("qdrTestMachine");
                    hklmWow.DeleteValue("qdrTestWow");
                    File.Delete(strFile);
                }
            }
        }

        /// <summary>explorer.exe and regedit.exe are the stand-ins in stubs/, which log to STANDIN_LOG.</summary>
        [Fact]
        public void FileMenu_OpensFolderAndRegistryLocation_AndCloses()
        {
            string strLog = Path.GetTempFileName();
            // Set in this process so that the programs the form starts inherit it.
            Environment.SetEnvironmentVariable("STANDIN_LOG", strLog);
            using (RegistryKey hkcuRun = Registry.CurrentUser.CreateSubKey(RUN))
            using (RegistryKey regedit = Registry.CurrentUser.CreateSubKey(REGEDIT))
            {
                // Quoted path with spaces plus an argument; the folder opened should be C:\Program
                // Files\Tool.
                hkcuRun.SetValue("qdrTestTool", @"""C:\Program Files\Tool\tool.exe"" /min");
                // Clearing LastKey first means a value found later was written by the click; Flush
                // pushes the removal out before the form uses the key.
                regedit.DeleteValue("LastKey", false);
                regedit.Flush();
                try
                {
                    // No using block: the close item is expected to dispose the form, which the
                    // last Assert checks.
                    StartUpList form = new StartUpList();
                    form.Show();
                    DataGridView dgv = Reflect.Field<DataGridView>(form, "dgvStartupItems");
                    dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == "qdrTestTool").Cells[0];

                    Reflect.Field<ToolStripMenuItem>(form, "tsmOpenFolder").PerformClick();
                    // Each log line is the program name, a space and its arguments, here the
                    // folder without the file name.
                    Assert.Equal(new[] { @"explorer.exe C:\Program Files\Tool" }, WaitForLog(strLog, 1));

                    Reflect.Field<ToolStripMenuItem>(form, "tsmiOpenRegFolder").PerformClick();
                    // regedit.exe gets no arguments, hence the trailing space; the key to show
                    // reaches it through LastKey instead.
                    Assert.Equal("regedit.exe ", WaitForLog(strLog, 2)[1]);
                    // Closing the key drops Mono's cache of it, and the value may reach the disk only later.
                    WaitUntil(() => Registry.GetValue(@"HKEY_CURRENT_USER\" + REGEDIT, "LastKey", null) != null);
                    Assert.Equal(@"HKEY_CURRENT_USER\" + RUN, Registry.GetValue(@"HKEY_CURRENT_USER\" + REGEDIT, "LastKey", null));

                    Reflect.Field<ToolStripMenuItem>(form, "tsmCloseWindow").PerformClick();
                    Assert.True(form.IsDisposed);
                }
                finally
                {
                    hkcuRun.DeleteValue("qdrTestTool");
                    regedit.DeleteValue("LastKey", false);
                    Environment.SetEnvironmentVariable("STANDIN_LOG", null);
                    File.Delete(strLog);
                }
            }
        }

        private static string[] WaitForLog(string p_strLog, int p_iLines)
        {
            // After 15 seconds the lines are returned as they are, so a short log fails the
            // caller's Assert.
            WaitUntil(() => File.ReadAllLines(p_strLog).Length >= p_iLines);
            return File.ReadAllLines(p_strLog);
        }

        private static void WaitUntil(Func<bool> p_done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Polls every 100 ms and returns quietly on timeout, leaving the failure to the next
            // Assert.
            while (!p_done() && watch.Elapsed.TotalSeconds < 15)
                Thread.Sleep(100);
        }
    }
}
