/*
 * Repairs a set of Windows settings from one form: each repair button launches reg.exe to write a
 * value into HKEY_CURRENT_USER and HKEY_LOCAL_MACHINE, or only the latter for WinLogon. A
 * one-second timer, set up in the designer, re-reads the same keys with Registry.GetValue and
 * enables each button only while its value exists. Each region pairs an ENABLE argument string for
 * `reg add` with KEY and VALUE strings for that check, so both must name the same location. Other
 * controls open two dialogs, clear subfolders of the Internet cache, and switch the wuauserv
 * service through ServiceHelper.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.ServiceProcess;
using System.Text;

namespace QuickDisasterRecovery
{
    public partial class QdrForm : Form
    {
        /// <summary>
        /// Full hive names with a trailing backslash, because Registry.GetValue needs a path that
        /// begins with a root name and reg.exe accepts the same prefix, so one constant serves both
        /// the writes and the status check.
        /// </summary>
        private const string HKCU = "HKEY_CURRENT_USER\\";
        private const string HKLM = "HKEY_LOCAL_MACHINE\\";

        #region TaskManager


        /// <summary>
        /// Tail of a `reg add` command: key path, /v value name, /t type, /d data, and /f to
        /// overwrite without prompting; a hive prefix is put in front of it at call time.
        /// </summary>
        private const string TASKMGR_ENABLE = @"Software\Microsoft\Windows\CurrentVersion\Policies\System /v DisableTaskMgr /t REG_DWORD /d 0 /f";
        private const string TASKMGR_KEY = @"Software\Microsoft\Windows\CurrentVersion\Policies\System";
        private const string TASKMGR_VALUE = @"DisableTaskMgr";

        private void btnEnableTaskmgr_Click(object sender, EventArgs e)
        {
            // Process.Start returns without waiting for reg.exe, so both writes run side by side
            // and the button state only changes on a later timer tick.
            Process.Start("reg", "add " + HKCU + TASKMGR_ENABLE);
            Process.Start("reg", "add " + HKLM + TASKMGR_ENABLE);
        }
        #endregion TaskManager

        #region Regedit

        private const string REGEDIT_ENABLE = @"Software\Microsoft\Windows\CurrentVersion\Policies\System /v DisableRegistryTools /t REG_DWORD /d 0 /f";
        private const string REGEDIT_KEY = @"Software\Microsoft\Windows\CurrentVersion\Policies\System";
        private const string REGEDIT_VALUE = @"DisableRegistryTools";

        private void btnEnableRegedit_Click(object sender, EventArgs e)
        {
            Process.Start("reg", "add " + HKCU + REGEDIT_ENABLE);
            Process.Start("reg", "add " + HKLM + REGEDIT_ENABLE);
        }
        #endregion Regedit

        #region ShowHidden

        /// <summary>
        /// The four ENABLE strings write CheckedValue and DefaultValue under both NOHIDDEN and
        /// SHOWALL, with the data values given here.
        /// </summary>
        private const string HIDDEN_SHOW1_ENABLE = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced\Folder\Hidden\NOHIDDEN /v CheckedValue /t REG_DWORD /d 1 /f";
        private const string HIDDEN_SHOW1_KEY =    @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced\Folder\Hidden\NOHIDDEN";
        private const string HIDDEN_SHOW1_VALUE = @"CheckedValue";
                  

        private const string HIDDEN_SHOW2_ENABLE = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced\Folder\Hidden\NOHIDDEN /v DefaultValue /t REG_DWORD /d 2 /f";
        private const string HIDDEN_SHOW2_KEY =    @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced\Folder\Hidden\NOHIDDEN";
        private const string HIDDEN_SHOW2_VALUE = @"DefaultValue";
                  

        private const string HIDDEN_SHOW3_ENABLE = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced\Folder\Hidden\SHOWALL /v CheckedValue /t REG_DWORD /d 1 /f";
        private const string HIDDEN_SHOW3_KEY =    @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced\Folder\Hidden\SHOWALL";
        private const string HIDDEN_SHOW3_VALUE = @"CheckedValue";
                  

        private const string HIDDEN_SHOW4_ENABLE = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced\Folder\Hidden\SHOWALL /v DefaultValue /t REG_DWORD /d 2 /f";
        private const string HIDDEN_SHOW4_KEY = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced\Folder\Hidden\SHOWALL";
        private const string HIDDEN_SHOW4_VALUE = @"DefaultValue";

        /// <summary>
        /// Launches eight reg processes, one for each of the four values in each hive;
        /// tmrCheckStatus_Tick enables this button only while all eight values exist.
        /// </summary>
        private void btnShowHidden_Click(object sender, EventArgs e)
        {
            Process.Start("reg", "add " + HKCU + HIDDEN_SHOW1_ENABLE);
            Process.Start("reg", "add " + HKLM + HIDDEN_SHOW1_ENABLE);
            Process.Start("reg", "add " + HKCU + HIDDEN_SHOW2_ENABLE);
            Process.Start("reg", "add " + HKLM + HIDDEN_SHOW2_ENABLE);
            Process.Start("reg", "add " + HKCU + HIDDEN_SHOW3_ENABLE);
            Process.Start("reg", "add " + HKLM + HIDDEN_SHOW3_ENABLE);
            Process.Start("reg", "add " + HKCU + HIDDEN_SHOW4_ENABLE);
            Process.Start("reg", "add " + HKLM + HIDDEN_SHOW4_ENABLE);
        }
        #endregion ShowHidden

        #region WinLogon

        /// <summary>
        /// The doubled quote after the key closes a quote opened in btnFixWinLogon_Click, so the
        /// path with its space in "Windows NT" reaches reg.exe as one argument; the Shell data is
        /// quoted the same way.
        /// </summary>
        private const string WINLOGON_ENABLE = @"Software\Microsoft\Windows NT\CurrentVersion\WinLogon"" /v Shell /t REG_SZ /d ""Explorer.exe"" /f";
        private const string WINLOGON_KEY    = @"Software\Microsoft\Windows NT\CurrentVersion\WinLogon";
        private const string WINLOGON_VALUE = @"Shell";

        private void btnFixWinLogon_Click(object sender, EventArgs e)
        {
            // Only HKLM is written here, matching the single HKLM check for btnFixWinLogon in
            // tmrCheckStatus_Tick; the opening quote pairs with the one inside WINLOGON_ENABLE.
            Process.Start("reg", "add \"" + HKLM + WINLOGON_ENABLE);
        }
        #endregion WinLogon

        #region Cmd

        /// <summary>
        /// Uses the same quote pairing as WinLogon: the caller opens the quote before the hive name
        /// and this string closes it after the key.
        /// </summary>
        private const string CMD_ENABLE = @"Software\Policies\Microsoft\Windows\System"" /v DisableCMD /t REG_DWORD /d 0 /f";
        private const string CMD_KEY    = @"Software\Policies\Microsoft\Windows\System";
        private const string CMD_VALUE  = @"DisableCMD";

        private void btnEnableCMD_Click(object sender, EventArgs e)
        {
            Process.Start("reg", "add \"" + HKCU + CMD_ENABLE);
            Process.Start("reg", "add \"" + HKLM + CMD_ENABLE);
        }
        #endregion Cmd

        #region FolderOptions

        /// <summary>
        /// The switches come in a different order than in the regions above, with /t first and /d
        /// last.
        /// </summary>
        private const string FOLDER_OPTIONS_ENABLE = @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer"" /t Reg_dword /v NoFolderOptions /f /d 0 ";
        private const string FOLDER_OPTIONS_KEY    = @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer";
        private const string FOLDER_OPTIONS_VALUE  = @"NoFolderOptions";

        private void btnEnableFolderOptions_Click(object sender, EventArgs e)
        {
            Process.Start("reg", "add \"" + HKCU + FOLDER_OPTIONS_ENABLE);
            Process.Start("reg", "add \"" + HKLM + FOLDER_OPTIONS_ENABLE);
        }
        #endregion FolderOptions

        #region Run

        private const string RUN_ENABLE = @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer"" /t Reg_dword /v NoRun /f /d 0";
        private const string RUN_KEY    = @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer";
        private const string RUN_VALUE = @"NoRun";

        private void btnEnableRun_Click(object sender, EventArgs e)
        {
            Process.Start("reg", "add \"" + HKCU + RUN_ENABLE);
            Process.Start("reg", "add \"" + HKLM + RUN_ENABLE);
        }
        #endregion Run

        #region Search

        private const string SEARCH_ENABLE = @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer"" /t Reg_dword /v NoFind /f /d 0";
        private const string SEARCH_KEY    = @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer";
        private const string SEARCH_VALUE = @"NoFind";

        private void btnEnableSearch_Click(object sender, EventArgs e)
        {
            Process.Start("reg", "add \"" + HKCU + SEARCH_ENABLE);
            Process.Start("reg", "add \"" + HKLM + SEARCH_ENABLE);
        }
        #endregion Search

        public QdrForm()
        {
            InitializeComponent();
            // Builds the title from the executable's file version; for example major 3 and minor 1
            // give "Quick Disaster Recovery 3.1".
            FileVersionInfo fvInfo = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            Text = string.Format("{0} {1}.{2}", "Quick Disaster Recovery", fvInfo.FileMajorPart, fvInfo.FileMinorPart);
            // Runs the status check once, so the buttons are correct before the timer's first tick
            // a second later.
            tmrCheckStatus_Tick(null, EventArgs.Empty);
            // Replaces each designer image with a 32 by 32 copy.
            btnTaskMgrRplc.Image = new Bitmap(btnTaskMgrRplc.Image, 32, 32);
            btnStartupList.Image = new Bitmap(btnStartupList.Image, 32, 32);
            btnDeleteTemp.Image  = new Bitmap(btnDeleteTemp.Image, 32, 32);
            btnTaskMgrRplc.Focus();
            
            string startMode = ServiceHelper.GetServiceStartMode("wuauserv");
            // Unhooks the handler so that setting Checked below does not start, stop or
            // reconfigure the service; it is hooked again at the end of the constructor.
            chkEnableWindowsUpdate.CheckedChanged -= new System.EventHandler(chkEnableWindowsUpdate_CheckedChanged);
            // "Auto" and "Manual" both count as enabled, so a Manual service shows as checked.
            if (startMode == "Auto" || startMode == "Manual")
            {
                chkEnableWindowsUpdate.Checked = true;
            }
            else if (startMode == "Disabled")
            {
                chkEnableWindowsUpdate.Checked = false;
            }
            else
            {
                // Any other start mode string leaves the checkbox disabled, so the user cannot
                // toggle a state that could not be read.
                chkEnableWindowsUpdate.Enabled = false;
            }
            chkEnableWindowsUpdate.CheckedChanged += new System.EventHandler(chkEnableWindowsUpdate_CheckedChanged);
        }

        private void btnTaskMgrRplc_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once ShowDialog returns; this form is passed as
            // its owner.
            using (TaskMgrReplacment taskManager = new TaskMgrReplacment())
                taskManager.ShowDialog(this);
        }

        private void btnDeleteTemp_Click(object sender, EventArgs e)
        {
            // Starts at Yes, so the Internet Explorer warning appears only while an iexplore
            // process runs, and the second confirmation is always asked.
            DialogResult dialogResult = DialogResult.Yes;
            if (Process.GetProcessesByName("iexplore").Length > 0)
            {
                dialogResult = MessageBox.Show("Internet explorer is running" + Environment.NewLine + "It is not recommended to delete Temp folder while IE is running" + Environment.NewLine + "Do you want to continue ?", "Quick Disaster Recovery", MessageBoxButtons.YesNo);
            }

            if (dialogResult == DialogResult.Yes)
            {
                dialogResult = MessageBox.Show("All files in Internet-Temporary-files folder:" + Environment.NewLine + "Will be deleted" + Environment.NewLine + "Are you sure ?", "Quick Disaster Recovery", MessageBoxButtons.YesNo);

                if (dialogResult == DialogResult.Yes)
                {
                    StringBuilder sb = DeleteInternetTempFiles();

                    // An empty builder means no errors were recorded; files locked with an
                    // IOException are skipped silently and never reach this text.
                    if (sb.Length > 0)
                    {
                        DialogResult showErrors = MessageBox.Show("Some errors came up while deleting Internet-Temporary-files." + Environment.NewLine + "Do you want to read them ?", "Quick Disaster Recovery", MessageBoxButtons.YesNo);
                        if (showErrors == DialogResult.Yes)
                        {
                            MessageBox.Show(sb.ToString(), "Quick Disaster Recovery");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks only the subfolders of the InternetCache folder, deleting each folder's own files
        /// first and then the folder itself, and returns the collected error lines.
        /// </summary>
        private StringBuilder DeleteInternetTempFiles()
        {
            StringBuilder sbErrors = new StringBuilder();
            string strIEPath = Environment.GetFolderPath(Environment.SpecialFolder.InternetCache);
            string[] dirs = Directory.GetDirectories(strIEPath);
            string p_strPath;
            for (int i = 0; i < dirs.Length; i++)
            {
                p_strPath = dirs[i];
                sbErrors.Append(DeleteFilesInDirectory(p_strPath));
                try
                {
                    // The recursive delete removes whatever DeleteFilesInDirectory left behind,
                    // such as nested folders. An IOException here is ignored, while any other
                    // exception adds one line naming the folder.
                    Directory.Delete(p_strPath, true);
                }
                catch (IOException) { }
                catch (Exception ex)
                {
                    sbErrors.Append("Folder " + p_strPath + " cannot be deleted. message: " + ex.Message + Environment.NewLine);
                }
            }
            return sbErrors;
        }

        /// <summary>
        /// Deletes only the files directly in p_strPath, not in its subfolders. It returns one line
        /// per file that failed with a non-IO exception, and an IOException skips that file without
        /// a message.
        /// </summary>
        private StringBuilder DeleteFilesInDirectory(string p_strPath)
        {
            StringBuilder sbErrors = new StringBuilder();
            string[] files = Directory.GetFiles(p_strPath);
            string p_strFile;
            for(int i = 0; i < files.Length; i++)
            {
                p_strFile = files[i];
                try
                {
                    File.Delete(p_strFile);
                }
                catch (IOException) { }
                catch (Exception ex)
                {
                    sbErrors.Append("File " + p_strFile + " cannot be deleted. message: " + ex.Message + Environment.NewLine);
                }
            }
            return sbErrors;
        }

        /// <summary>
        /// Each button is enabled only if its value is present in every hive that its handler
        /// writes. The check is for presence only: a value already set to the enabled state still
        /// keeps the button enabled.
        /// </summary>
        private void tmrCheckStatus_Tick(object sender, EventArgs e)
        {
            // Registry.GetValue returns null both for a missing key and, with null as the default,
            // for a missing value, so either case disables the button.
            btnEnableTaskmgr.Enabled  = (Registry.GetValue(HKCU + TASKMGR_KEY, TASKMGR_VALUE, null) != null && Registry.GetValue(HKLM + TASKMGR_KEY, TASKMGR_VALUE, null) != null);
            btnEnableRegedit.Enabled  = (Registry.GetValue(HKCU + REGEDIT_KEY, REGEDIT_VALUE, null) != null && Registry.GetValue(HKLM + REGEDIT_KEY, REGEDIT_VALUE, null) != null);
            btnShowHidden.Enabled =
                (Registry.GetValue(HKCU  + HIDDEN_SHOW1_KEY, HIDDEN_SHOW1_VALUE, null) != null &&
                 Registry.GetValue(HKLM + HIDDEN_SHOW1_KEY, HIDDEN_SHOW1_VALUE, null) != null &&
                 Registry.GetValue(HKCU + HIDDEN_SHOW2_KEY, HIDDEN_SHOW2_VALUE, null) != null &&
                 Registry.GetValue(HKLM  + HIDDEN_SHOW2_KEY, HIDDEN_SHOW2_VALUE, null) != null &&
                 Registry.GetValue(HKCU + HIDDEN_SHOW3_KEY, HIDDEN_SHOW3_VALUE, null) != null &&
                 Registry.GetValue(HKLM + HIDDEN_SHOW3_KEY, HIDDEN_SHOW3_VALUE, null) != null &&
                 Registry.GetValue(HKCU + HIDDEN_SHOW4_KEY, HIDDEN_SHOW4_VALUE, null) != null &&
                 Registry.GetValue(HKLM + HIDDEN_SHOW4_KEY, HIDDEN_SHOW4_VALUE, null) != null);
            // WinLogon checks HKLM alone, because its handler writes only there.
            btnFixWinLogon.Enabled    = (Registry.GetValue(HKLM + WINLOGON_KEY, WINLOGON_VALUE, null) != null);
            btnEnableCMD.Enabled      = (Registry.GetValue(HKCU + CMD_KEY, CMD_VALUE, null) != null && Registry.GetValue(HKLM + CMD_KEY, CMD_VALUE, null) != null);
            btnEnableFolderOptions.Enabled  = (Registry.GetValue(HKCU + FOLDER_OPTIONS_KEY, FOLDER_OPTIONS_VALUE, null) != null && Registry.GetValue(HKLM + FOLDER_OPTIONS_KEY, FOLDER_OPTIONS_VALUE, null) != null);
            btnEnableRun.Enabled  = (Registry.GetValue(HKCU + RUN_KEY, RUN_VALUE, null) != null && Registry.GetValue(HKLM + RUN_KEY, RUN_VALUE, null) != null);
            btnEnableSearch.Enabled    = (Registry.GetValue(HKCU + SEARCH_KEY, SEARCH_VALUE, null) != null && Registry.GetValue(HKLM + SEARCH_KEY, SEARCH_VALUE, null) != null);      
        }

        private void btnStartupList_Click(object sender, EventArgs e)
        {
            // Unlike the task manager dialog, this one is shown without an owner; using disposes
            // it once it closes.
            using (StartUpList startupList = new StartUpList())
                startupList.ShowDialog();
        }

        /// <summary>
        /// The handler runs only on user changes, because the constructor detaches it while it sets
        /// the initial state.
        /// </summary>
        private void chkEnableWindowsUpdate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                ServiceController serviceWAU;
                if (chkEnableWindowsUpdate.Checked)
                {
                    serviceWAU = new ServiceController("wuauserv");
                    // The start mode is set to Automatic before the start, because Windows refuses
                    // to start a disabled service.
                    ServiceHelper.ChangeStartMode(serviceWAU, ServiceStartMode.Automatic);
                    ServiceHelper.StartService("wuauserv", 1500);
                }
                else
                {
                    // Stops the service first and then disables it, which is the reverse of the
                    // enable path.
                    ServiceHelper.StopService("wuauserv", 1500);
                    serviceWAU = new ServiceController("wuauserv");
                    ServiceHelper.ChangeStartMode(serviceWAU, ServiceStartMode.Disabled);
                }
            }
            catch (Exception ex)
            {
                // Any failure is reported through MyMessageBox, and the checkbox keeps the state
                // the user clicked, even if the service did not change.
                MyMessageBox.Show(ex, null);
            }
        }
    }
}
