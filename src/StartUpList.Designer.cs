namespace QuickDisasterRecovery
{
  partial class StartUpList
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartUpList));
      this.dgvStartupItems = new System.Windows.Forms.DataGridView();
      this.mnuRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.tsmiOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiOpenRegistryLocation = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuMainMenu = new System.Windows.Forms.MenuStrip();
      this.tsmFile = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiOpenRegFolder = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.tsmCloseWindow = new System.Windows.Forms.ToolStripMenuItem();
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.tssStatus = new System.Windows.Forms.ToolStripStatusLabel();
      ((System.ComponentModel.ISupportInitialize)(this.dgvStartupItems)).BeginInit();
      this.mnuRightClick.SuspendLayout();
      this.mnuMainMenu.SuspendLayout();
      this.statusStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // dgvStartupItems
      // 
      this.dgvStartupItems.AllowUserToAddRows = false;
      this.dgvStartupItems.AllowUserToDeleteRows = false;
      this.dgvStartupItems.AllowUserToOrderColumns = true;
      this.dgvStartupItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvStartupItems.ContextMenuStrip = this.mnuRightClick;
      this.dgvStartupItems.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgvStartupItems.Location = new System.Drawing.Point(0, 24);
      this.dgvStartupItems.MultiSelect = false;
      this.dgvStartupItems.Name = "dgvStartupItems";
      this.dgvStartupItems.ReadOnly = true;
      this.dgvStartupItems.RowHeadersVisible = false;
      this.dgvStartupItems.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.dgvStartupItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvStartupItems.Size = new System.Drawing.Size(592, 404);
      this.dgvStartupItems.TabIndex = 2;
      this.dgvStartupItems.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStartupItems_CellDoubleClick);
      // 
      // mnuRightClick
      // 
      this.mnuRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpenFolder,
            this.tsmiOpenRegistryLocation});
      this.mnuRightClick.Name = "mnuRightClick";
      this.mnuRightClick.Size = new System.Drawing.Size(203, 48);
      // 
      // tsmiOpenFolder
      // 
      this.tsmiOpenFolder.Image = global::QuickDisasterRecovery.Properties.Resources.folder_open_16;
      this.tsmiOpenFolder.Name = "tsmiOpenFolder";
      this.tsmiOpenFolder.Size = new System.Drawing.Size(202, 22);
      this.tsmiOpenFolder.Text = "Open Containing Folder";
      this.tsmiOpenFolder.Click += new System.EventHandler(this.tsmOpenFolder_Click);
      // 
      // tsmiOpenRegistryLocation
      // 
      this.tsmiOpenRegistryLocation.Image = global::QuickDisasterRecovery.Properties.Resources.registry;
      this.tsmiOpenRegistryLocation.Name = "tsmiOpenRegistryLocation";
      this.tsmiOpenRegistryLocation.Size = new System.Drawing.Size(202, 22);
      this.tsmiOpenRegistryLocation.Text = "Open Registry Folder";
      this.tsmiOpenRegistryLocation.Click += new System.EventHandler(this.tsmiOpenRegFolder_Click);
      // 
      // mnuMainMenu
      // 
      this.mnuMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmFile});
      this.mnuMainMenu.Location = new System.Drawing.Point(0, 0);
      this.mnuMainMenu.Name = "mnuMainMenu";
      this.mnuMainMenu.Size = new System.Drawing.Size(592, 24);
      this.mnuMainMenu.TabIndex = 4;
      this.mnuMainMenu.Text = "menuStrip1";
      // 
      // tsmFile
      // 
      this.tsmFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmOpenFolder,
            this.tsmiOpenRegFolder,
            this.toolStripSeparator1,
            this.tsmCloseWindow});
      this.tsmFile.Name = "tsmFile";
      this.tsmFile.Size = new System.Drawing.Size(36, 20);
      this.tsmFile.Text = "File";
      // 
      // tsmOpenFolder
      // 
      this.tsmOpenFolder.Image = global::QuickDisasterRecovery.Properties.Resources.folder_open_16;
      this.tsmOpenFolder.Name = "tsmOpenFolder";
      this.tsmOpenFolder.Size = new System.Drawing.Size(202, 22);
      this.tsmOpenFolder.Text = "Open Containing Folder";
      this.tsmOpenFolder.Click += new System.EventHandler(this.tsmOpenFolder_Click);
      // 
      // tsmiOpenRegFolder
      // 
      this.tsmiOpenRegFolder.Image = global::QuickDisasterRecovery.Properties.Resources.registry;
      this.tsmiOpenRegFolder.Name = "tsmiOpenRegFolder";
      this.tsmiOpenRegFolder.Size = new System.Drawing.Size(202, 22);
      this.tsmiOpenRegFolder.Text = "Open Registry Folder";
      this.tsmiOpenRegFolder.Click += new System.EventHandler(this.tsmiOpenRegFolder_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(199, 6);
      // 
      // tsmCloseWindow
      // 
      this.tsmCloseWindow.Image = global::QuickDisasterRecovery.Properties.Resources.exit;
      this.tsmCloseWindow.Name = "tsmCloseWindow";
      this.tsmCloseWindow.Size = new System.Drawing.Size(202, 22);
      this.tsmCloseWindow.Text = "Close Window";
      this.tsmCloseWindow.Click += new System.EventHandler(this.tsmCloseWindow_Click);
      // 
      // statusStrip1
      // 
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssStatus});
      this.statusStrip1.Location = new System.Drawing.Point(0, 428);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new System.Drawing.Size(592, 22);
      this.statusStrip1.TabIndex = 5;
      this.statusStrip1.Text = "statusStrip1";
      // 
      // tssStatus
      // 
      this.tssStatus.Name = "tssStatus";
      this.tssStatus.Size = new System.Drawing.Size(0, 17);
      // 
      // StartUpList
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(592, 450);
      this.Controls.Add(this.dgvStartupItems);
      this.Controls.Add(this.statusStrip1);
      this.Controls.Add(this.mnuMainMenu);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.mnuMainMenu;
      this.MinimumSize = new System.Drawing.Size(328, 488);
      this.Name = "StartUpList";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "List of startup items";
      ((System.ComponentModel.ISupportInitialize)(this.dgvStartupItems)).EndInit();
      this.mnuRightClick.ResumeLayout(false);
      this.mnuMainMenu.ResumeLayout(false);
      this.mnuMainMenu.PerformLayout();
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.DataGridView dgvStartupItems;
    private System.Windows.Forms.MenuStrip mnuMainMenu;
    private System.Windows.Forms.ToolStripMenuItem tsmFile;
    private System.Windows.Forms.ToolStripMenuItem tsmOpenFolder;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem tsmCloseWindow;
    private System.Windows.Forms.ContextMenuStrip mnuRightClick;
    private System.Windows.Forms.ToolStripMenuItem tsmiOpenFolder;
    private System.Windows.Forms.ToolStripMenuItem tsmiOpenRegistryLocation;
    private System.Windows.Forms.ToolStripMenuItem tsmiOpenRegFolder;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel tssStatus;
  }
}
