/*
 * Lists running processes by name and id in a grid and kills the selected one. The list is rebuilt
 * from a fresh process snapshot at construction and after each kill, and the status label shows
 * its row count.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

namespace QuickDisasterRecovery
{
  public partial class TaskMgrReplacment : Form
  {
    private const string FLD_NAME = "Name";
    private const string FLD_PID = "PID";

    private DataTable m_dtProcesses;

    public TaskMgrReplacment()
    {
      InitializeComponent();

      FillProcessList();
    }

    private void FillProcessList()
    {
      m_dtProcesses = new DataTable("T_PROCESSES");
      m_dtProcesses.Columns.Add(FLD_NAME);
      m_dtProcesses.Columns.Add(FLD_PID, typeof(int));

      foreach (Process process in Process.GetProcesses())
        m_dtProcesses.Rows.Add(process.ProcessName, process.Id);

      dgvProcesses.DataSource = m_dtProcesses;

      tssStatus.Text = "Total processes : " + m_dtProcesses.Rows.Count;
    }

    private void btnEndProcess_Click(object sender, EventArgs e)
    {
      try
      {
        if (dgvProcesses.SelectedCells.Count > 0)
        {
          int selectedRowIndex = dgvProcesses.SelectedCells[0].RowIndex;
          int pid = (int)dgvProcesses.Rows[selectedRowIndex].Cells[FLD_PID].Value;
          Process process = Process.GetProcessById(pid);
          process.Kill();
          // Waiting for exit keeps the killed process out of the rebuilt list; any failure, such
          // as a process that already ended, goes to the message box.
          process.WaitForExit();
          FillProcessList();
        }
      }
      catch (Exception ex)
      {
        MyMessageBox.Show(ex, this);
      }
    }
  }
}
