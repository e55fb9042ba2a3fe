/*
 * Starts a sleep process, selects its row in the task manager window and clicks End Process. It
 * then checks that the process exits, its row is gone and the status count matches the rebuilt
 * grid. The finally block kills the process if the test stopped before it did.
 */
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuickDisasterRecovery.Tests
{
    public class TaskMgrReplacmentTests
    {
        [Fact]
        public void EndProcess_KillsSelectedProcessAndRefillsList()
        {
            Process sleep = Process.Start("sleep", "60");
            try
            {
                using (TaskMgrReplacment form = new TaskMgrReplacment())
                {
                    form.Show();
                    DataGridView dgv = Reflect.Field<DataGridView>(form, "dgvProcesses");
                    DataGridViewRow row = dgv.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["PID"].Value == sleep.Id);
                    Assert.Equal("sleep", row.Cells["Name"].Value);
                    // With full-row selection, setting CurrentCell selects the row the click
                    // handler reads through SelectedCells.
                    dgv.CurrentCell = row.Cells[0];

                    Reflect.Field<Button>(form, "btnEndProcess").PerformClick();

                    Assert.True(sleep.WaitForExit(5000));
                    Assert.DoesNotContain(dgv.Rows.Cast<DataGridViewRow>(), r => (int)r.Cells["PID"].Value == sleep.Id);
                    Assert.Equal("Total processes : " + dgv.Rows.Count, Reflect.Field<ToolStripStatusLabel>(form, "tssStatus").Text);
                }
            }
            finally
            {
                if (!sleep.HasExited)
                    sleep.Kill();
            }
        }
    }
}
