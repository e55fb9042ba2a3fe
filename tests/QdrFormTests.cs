/*
 * Tests QdrForm against real registry and file state: the Windows Update check box is expected to
 * follow the wuauserv Start value present when the form is built, and DeleteFilesInDirectory to
 * empty a folder of files while keeping its subfolders. Each test creates its own value or
 * temporary folder and removes it in finally.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace QuickDisasterRecovery.Tests
{
    public class QdrFormTests
    {
        private const string WUAUSERV_KEY = @"SYSTEM\CurrentControlSet\Services\wuauserv";

        /// <summary>
        /// Start 2 (Auto) gives a checked, enabled box; 4 (Disabled) gives unchecked but enabled;
        /// no value gives unchecked and disabled.
        /// </summary>
        [Theory]
        [InlineData(2, true, true)]
        [InlineData(4, false, true)]
        [InlineData(null, false, false)]
        public void Start_TitleAndWindowsUpdateCheckBoxFollowWuauserv(int? p_iStart, bool p_bChecked, bool p_bEnabled)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(WUAUSERV_KEY))
            {
                // Deleting with false doesn't throw when no Start value exists.
                if (p_iStart.HasValue)
                    key.SetValue("Start", p_iStart.Value, RegistryValueKind.DWord);
                else
                    key.DeleteValue("Start", false);
            }
            try
            {
                using (QdrForm form = new QdrForm())
                {
                    Assert.Equal("Quick Disaster Recovery 1.0", form.Text);
                    CheckBox chk = Reflect.Field<CheckBox>(form, "chkEnableWindowsUpdate");
                    Assert.Equal(p_bChecked, chk.Checked);
                    Assert.Equal(p_bEnabled, chk.Enabled);
                }
            }
            finally
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(WUAUSERV_KEY, true))
                    key.DeleteValue("Start", false);
            }
        }

        [Fact]
        public void DeleteFilesInDirectory_DeletesFilesAndLeavesSubfolder()
        {
            string p_strPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(p_strPath, "sub"));
            File.WriteAllText(Path.Combine(p_strPath, "a.tmp"), "a");
            File.WriteAllText(Path.Combine(p_strPath, "b.tmp"), "b");
            try
            {
                using (QdrForm form = new QdrForm())
                {
                    // The method returns its collected errors; an empty builder means every file
                    // was deleted.
                    StringBuilder sbErrors = (StringBuilder)Reflect.Call(form, "DeleteFilesInDirectory", p_strPath);
                    Assert.Equal(string.Empty, sbErrors.ToString());
                }
                Assert.Empty(Directory.GetFiles(p_strPath));
                // Subfolders are expected to survive, so only the top level's files are removed.
                Assert.True(Directory.Exists(Path.Combine(p_strPath, "sub")));
            }
            finally
            {
                Directory.Delete(p_strPath, true);
            }
        }
    }
}
