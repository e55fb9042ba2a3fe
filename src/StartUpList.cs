/*
 * Lists the programs registered under the Windows Run keys in a read-only grid, and lets the user
 * open a chosen entry's folder in Explorer or jump to its key in Regedit. The constructor builds
 * the table once through FillStartUpLists, which calls GetItems for each of three Run locations to
 * append rows. The menu handlers and the double-click then read the selected grid row. Opening a
 * key works by writing Regedit's LastKey value before starting it, so any running Regedit is ended
 * first.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;

namespace QuickDisasterRecovery
{
  public partial class StartUpList : Form
  {
    /// <summary>
    /// Read under both CurrentUser and LocalMachine; the Wow6432Node path below is read only under
    /// LocalMachine.
    /// </summary>
    private const string RUN_FOLDER_32_BIT = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";
    private const string RUN_FOLDER_64_BIT = "Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Run";

    /// <summary>
    /// Regedit reads LastKey from here when it starts; tsmiOpenRegFolder_Click writes a key path
    /// into it.
    /// </summary>
    private const string REG_CU_LAST_KEY_VISITED_FOLDER = "Software\\Microsoft\\Windows\\CurrentVersion\\Applets\\Regedit";
    private const string REG_CU_LAST_KEY_VISITED_KEY = "LastKey";

    /// <summary>
    /// Built once in FillStartUpLists and bound to the grid; the click handlers read its columns
    /// back through grid cells by the same names.
    /// </summary>
    private DataTable m_dtStartupItems;

    public StartUpList()
    {
      InitializeComponent();

      // Must follow InitializeComponent, which creates the grid and status label this method
      // fills.
      FillStartUpLists();
    }

    private const string FLD_TO_USE = "Use";
    private const string FLD_NAME = "Name";
    private const string FLD_VALUE = "Value";
    private const string FLD_REG_LOCATION = "Reg Location";
    private const string FLD_FILE_SIZE = "FileSize";
    private const string FLD_FILE_CREATION_DATE = "FileCreationDate";

    private void FillStartUpLists()
    {
      m_dtStartupItems = new DataTable("T_STARTUP");
      m_dtStartupItems.Columns.Add(FLD_NAME);
      m_dtStartupItems.Columns.Add(FLD_VALUE);
      m_dtStartupItems.Columns.Add(FLD_REG_LOCATION);
      m_dtStartupItems.Columns.Add(FLD_FILE_SIZE);
      m_dtStartupItems.Columns.Add(FLD_FILE_CREATION_DATE);

      // Rows are appended in this order, current user first, so the grid shows them grouped by
      // location until the user sorts.
      GetItems(Registry.CurrentUser, RUN_FOLDER_32_BIT);
      GetItems(Registry.LocalMachine, RUN_FOLDER_32_BIT);
      GetItems(Registry.LocalMachine, RUN_FOLDER_64_BIT);

      dgvStartupItems.DataSource = m_dtStartupItems;

      // Counts only the rows GetItems kept, not every value under the keys.
      tssStatus.Text = "Total items : " + m_dtStartupItems.Rows.Count;
    }

    private void GetItems(RegistryKey p_regKeyRoot, string p_strLocation)
    {
      // OpenSubKey returns null when the key is missing, and then no rows are added for that
      // location.
      RegistryKey regKEY_RUN = p_regKeyRoot;
      try
      {
        regKEY_RUN = p_regKeyRoot.OpenSubKey(p_strLocation);
        if (regKEY_RUN != null)
        {
          string[] names = regKEY_RUN.GetValueNames();
          foreach (string name in names)
          {
            object val = regKEY_RUN.GetValue(name);
            string strValue = string.Empty;
            // Non-string values, such as DWORD or binary, get an empty value and are then skipped
            // by the check below.
            if (val is string)
              strValue = val.ToString();

            DataRow row = m_dtStartupItems.NewRow();
            row[FLD_NAME] = name;
            row[FLD_VALUE] = strValue;
            // The root's Name gives the full hive name, e.g.
            // HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion\Run, the same form
            // later written to Regedit's LastKey.
            row[FLD_REG_LOCATION] = p_regKeyRoot.Name + "\\" + p_strLocation;
            if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(strValue))
            {
              // For "C:\P\a.exe" /s the last quote is at index 11, so Substring(1, 10) gives
              // C:\P\a.exe. An unquoted value with arguments is tested whole, fails File.Exists,
              // and leaves size and date empty.
              int lastOcc = strValue.LastIndexOf("\"");
              string fileName = strValue;
              if (strValue.StartsWith("\"") && lastOcc > 0)
                fileName = strValue.Substring(1, lastOcc - 1);

              if (File.Exists(fileName))
              {
                FileInfo fi = new FileInfo(fileName);
                // Whole kilobytes, truncated and grouped: 2,048,000 bytes gives "2,000 KB".
                row[FLD_FILE_SIZE] = (fi.Length / 1024).ToString("0,0") + " KB";
                row[FLD_FILE_CREATION_DATE] = fi.CreationTimeUtc.ToString();
              }

              m_dtStartupItems.Rows.Add(row);
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Caught per location, so a failure in one Run key still lets the other calls in
        // FillStartUpLists run.
        MyMessageBox.Show(ex, null);
      }
      finally
      {
        if (regKEY_RUN != null)
          regKEY_RUN.Close();
      }
    }

    private void tsmCloseWindow_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void tsmOpenFolder_Click(object sender, EventArgs e)
    {
      string strValue = string.Empty;
      try
      {
        if (dgvStartupItems.Rows.Count > 0)
        {
          // MultiSelect is off and selection is by full row, so the first selected cell gives the
          // one chosen row.
          int selectedRowIndex = dgvStartupItems.SelectedCells[0].RowIndex;
          strValue = dgvStartupItems.Rows[selectedRowIndex].Cells[FLD_VALUE].Value.ToString();
          if (strValue != string.Empty)
          {
            // Everything before the last backslash is kept; in a quoted value, the last one before
            // the closing quote, so arguments are left out. A quoted value keeps its opening
            // quote, so "C:\P\a.exe" /l C:\x\y becomes "C:\P and a closing quote is added. A value
            // with no backslash throws here and lands in the catch.
            int iPathEnd = strValue.StartsWith("\"") ? strValue.IndexOf('"', 1) : -1;
            string strFolder = strValue.Substring(0, strValue.LastIndexOf('\\', iPathEnd > 0 ? iPathEnd : strValue.Length - 1));

            if (strFolder.StartsWith("\""))
              strFolder += "\"";
            Process.Start("explorer.exe", strFolder);
          }
        }
      }
      catch (Exception ex)
      {
        string strMsg = "Cannot open folder " + strValue + Environment.NewLine + "Because:" + Environment.NewLine + ex.Message;
        if(ex.InnerException != null)
          strMsg += Environment.NewLine + ex.InnerException.Message;

        MessageBox.Show(strMsg, "Quick Disaster Recovery", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void tsmiOpenRegFolder_Click(object sender, EventArgs e)
    {
      string strValue = string.Empty;
      try
      {
        if (dgvStartupItems.Rows.Count > 0)
        {
          int selectedRowIndex = dgvStartupItems.SelectedCells[0].RowIndex;
          strValue = dgvStartupItems.Rows[selectedRowIndex].Cells[FLD_REG_LOCATION].Value.ToString();
          // Opened writable for the LastKey write; if the Applets\Regedit key does not exist,
          // nothing happens and no message is shown.
          using (RegistryKey regCurrentUserKey = Registry.CurrentUser.OpenSubKey(REG_CU_LAST_KEY_VISITED_FOLDER, RegistryKeyPermissionCheck.ReadWriteSubTree))
          {
            if (regCurrentUserKey != null)
            {
              // Regedit opens at LastKey when it starts, so a running instance is killed first, and
              // waited for. Only the first one found is killed.
              Process[] processes = Process.GetProcessesByName("regedit");

              if (processes.Length > 0)
              {
                MessageBox.Show("Regedit is already open. he will be closed and reopened immidiately");
                processes[0].Kill();
                processes[0].WaitForExit();
              }

              // Written before Regedit starts, so the new instance opens at the row's Run key.
              regCurrentUserKey.SetValue(REG_CU_LAST_KEY_VISITED_KEY, strValue, RegistryValueKind.String);
              Process.Start("regedit.exe");
            }
          }
        }
      }
      catch (Exception ex)
      {
        string strMsg = "Cannot open registry location " + strValue + Environment.NewLine + "Because:" + Environment.NewLine + ex.Message;
        if (ex.InnerException != null)
          strMsg += Environment.NewLine + ex.InnerException.Message;

        MessageBox.Show(strMsg, "Quick Disaster Recovery", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void dgvStartupItems_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      // The column header reports row -1, so header double-clicks are ignored; otherwise the
      // open-folder handler acts on the selected row, not on the event's cell.
      if (e.RowIndex > -1)
        tsmOpenFolder_Click(sender, e);
    }
  }
}
