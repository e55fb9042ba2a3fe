namespace QuickDisasterRecovery
{
  partial class TaskMgrReplacment
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.dgvProcesses = new System.Windows.Forms.DataGridView();
      this.btnEndProcess = new System.Windows.Forms.Button();
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.tssStatus = new System.Windows.Forms.ToolStripStatusLabel();
      ((System.ComponentModel.ISupportInitialize)(this.dgvProcesses)).BeginInit();
      this.statusStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // dgvProcesses
      // 
      this.dgvProcesses.AllowUserToAddRows = false;
      this.dgvProcesses.AllowUserToDeleteRows = false;
      this.dgvProcesses.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvProcesses.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgvProcesses.Location = new System.Drawing.Point(0, 0);
      this.dgvProcesses.MultiSelect = false;
      this.dgvProcesses.Name = "dgvProcesses";
      this.dgvProcesses.ReadOnly = true;
      this.dgvProcesses.RowHeadersVisible = false;
      this.dgvProcesses.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvProcesses.Size = new System.Drawing.Size(392, 398);
      this.dgvProcesses.TabIndex = 0;
      // 
      // btnEndProcess
      // 
      this.btnEndProcess.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.btnEndProcess.Location = new System.Drawing.Point(0, 398);
      this.btnEndProcess.Name = "btnEndProcess";
      this.btnEndProcess.Size = new System.Drawing.Size(392, 30);
      this.btnEndProcess.TabIndex = 1;
      this.btnEndProcess.Text = "End Process";
      this.btnEndProcess.UseVisualStyleBackColor = true;
      this.btnEndProcess.Click += new System.EventHandler(this.btnEndProcess_Click);
      // 
      // statusStrip1
      // 
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssStatus});
      this.statusStrip1.Location = new System.Drawing.Point(0, 428);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new System.Drawing.Size(392, 22);
      this.statusStrip1.TabIndex = 2;
      this.statusStrip1.Text = "statusStrip1";
      // 
      // tssStatus
      // 
      this.tssStatus.Name = "tssStatus";
      this.tssStatus.Size = new System.Drawing.Size(0, 17);
      // 
      // TaskMgrReplacment
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(392, 450);
      this.Controls.Add(this.dgvProcesses);
      this.Controls.Add(this.btnEndProcess);
      this.Controls.Add(this.statusStrip1);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
      this.MinimumSize = new System.Drawing.Size(328, 488);
      this.Name = "TaskMgrReplacment";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Task Manager Replacement";
      ((System.ComponentModel.ISupportInitialize)(this.dgvProcesses)).EndInit();
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.DataGridView dgvProcesses;
    private System.Windows.Forms.Button btnEndProcess;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel tssStatus;
  }
}
