using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace QuickDisasterRecovery.Tests
{
    public class StartUpListTests
    {
        private const string RUN = @"Software\Microsoft\Windows\CurrentVersion\Run";
        private const string RUN_WOW = @"Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Run";

        [Fact]
        public void List_ShowsStringValuesOfTheThreeRunKeys()
        {
            string strFile = Path.GetTempFileName();
            File.WriteAllBytes(strFile, new byte[3 * 1024]);
            using (RegistryKey hkcuRun = Registry.CurrentUser.CreateSubKey(RUN))
            using (RegistryKey hklmRun = Registry.LocalMachine.CreateSubKey(RUN))
            using (RegistryKey hkcuWow = Registry.CurrentUser.CreateSubKey(RUN_WOW))
            {
                hkcuRun.SetValue("qdrTestUser", "\"" + strFile + "\" /min");
                hkcuRun.SetValue("qdrTestDword", 1, RegistryValueKind.DWord);
                hklmRun.SetValue("qdrTestMachine", "machine.exe");
                hkcuWow.SetValue("qdrTestWow", "wow.exe");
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
                        Assert.Equal(new FileInfo(strFile).CreationTimeUtc.ToString(), user.Cells["FileCreationDate"].Value);
                        DataGridViewRow machine = rows.Single(r => (string)r.Cells["Name"].Value == "qdrTestMachine");
                        Assert.Equal(@"HKEY_LOCAL_MACHINE\" + RUN, machine.Cells["Reg Location"].Value);
                        Assert.Equal(string.Empty, machine.Cells["FileSize"].FormattedValue);
                        DataGridViewRow wow = rows.Single(r => (string)r.Cells["Name"].Value == "qdrTestWow");
                        Assert.Equal(@"HKEY_CURRENT_USER\" + RUN_WOW, wow.Cells["Reg Location"].Value);
                        Assert.DoesNotContain(rows, r => (string)r.Cells["Name"].Value == "qdrTestDword");
                        Assert.Equal("Total items : " + rows.Length, Reflect.Field<ToolStripStatusLabel>(form, "tssStatus").Text);
                    }
                }
                finally
                {
                    hkcuRun.DeleteValue("qdrTestUser");
                    hkcuRun.DeleteValue("qdrTestDword");
                    hklmRun.DeleteValue("qdrTestMachine");
                    hkcuWow.DeleteValue("qdrTestWow");
                    File.Delete(strFile);
                }
            }
        }
    }
}
