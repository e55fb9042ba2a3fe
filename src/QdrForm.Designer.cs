namespace QuickDisasterRecovery
{
    partial class QdrForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QdrForm));
            this.tmrCheckStatus = new System.Windows.Forms.Timer(this.components);
            this.btnStartupList = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnTaskMgrRplc = new System.Windows.Forms.Button();
            this.btnEnableFolderOptions = new System.Windows.Forms.Button();
            this.btnDeleteTemp = new System.Windows.Forms.Button();
            this.btnFixWinLogon = new System.Windows.Forms.Button();
            this.btnEnableCMD = new System.Windows.Forms.Button();
            this.btnEnableSearch = new System.Windows.Forms.Button();
            this.btnEnableRun = new System.Windows.Forms.Button();
            this.btnEnableTaskmgr = new System.Windows.Forms.Button();
            this.btnEnableRegedit = new System.Windows.Forms.Button();
            this.btnShowHidden = new System.Windows.Forms.Button();
            this.chkEnableWindowsUpdate = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // tmrCheckStatus
            // 
            this.tmrCheckStatus.Enabled = true;
            this.tmrCheckStatus.Interval = 1000;
            this.tmrCheckStatus.Tick += new System.EventHandler(this.tmrCheckStatus_Tick);
            // 
            // btnStartupList
            // 
            resources.ApplyResources(this.btnStartupList, "btnStartupList");
            this.btnStartupList.Image = global::QuickDisasterRecovery.Properties.Resources.list;
            this.btnStartupList.Name = "btnStartupList";
            this.btnStartupList.UseVisualStyleBackColor = true;
            this.btnStartupList.Click += new System.EventHandler(this.btnStartupList_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnTaskMgrRplc
            // 
            resources.ApplyResources(this.btnTaskMgrRplc, "btnTaskMgrRplc");
            this.btnTaskMgrRplc.Image = global::QuickDisasterRecovery.Properties.Resources.task_manager1;
            this.btnTaskMgrRplc.Name = "btnTaskMgrRplc";
            this.btnTaskMgrRplc.UseVisualStyleBackColor = true;
            this.btnTaskMgrRplc.Click += new System.EventHandler(this.btnTaskMgrRplc_Click);
            // 
            // btnEnableFolderOptions
            // 
            resources.ApplyResources(this.btnEnableFolderOptions, "btnEnableFolderOptions");
            this.btnEnableFolderOptions.Name = "btnEnableFolderOptions";
            this.btnEnableFolderOptions.UseVisualStyleBackColor = true;
            this.btnEnableFolderOptions.Click += new System.EventHandler(this.btnEnableFolderOptions_Click);
            // 
            // btnDeleteTemp
            // 
            resources.ApplyResources(this.btnDeleteTemp, "btnDeleteTemp");
            this.btnDeleteTemp.Image = global::QuickDisasterRecovery.Properties.Resources.delete;
            this.btnDeleteTemp.Name = "btnDeleteTemp";
            this.btnDeleteTemp.UseVisualStyleBackColor = true;
            this.btnDeleteTemp.Click += new System.EventHandler(this.btnDeleteTemp_Click);
            // 
            // btnFixWinLogon
            // 
            resources.ApplyResources(this.btnFixWinLogon, "btnFixWinLogon");
            this.btnFixWinLogon.Name = "btnFixWinLogon";
            this.btnFixWinLogon.UseVisualStyleBackColor = true;
            this.btnFixWinLogon.Click += new System.EventHandler(this.btnFixWinLogon_Click);
            // 
            // btnEnableCMD
            // 
            resources.ApplyResources(this.btnEnableCMD, "btnEnableCMD");
            this.btnEnableCMD.Name = "btnEnableCMD";
            this.btnEnableCMD.UseVisualStyleBackColor = true;
            this.btnEnableCMD.Click += new System.EventHandler(this.btnEnableCMD_Click);
            // 
            // btnEnableSearch
            // 
            resources.ApplyResources(this.btnEnableSearch, "btnEnableSearch");
            this.btnEnableSearch.Name = "btnEnableSearch";
            this.btnEnableSearch.UseVisualStyleBackColor = true;
            this.btnEnableSearch.Click += new System.EventHandler(this.btnEnableSearch_Click);
            // 
            // btnEnableRun
            // 
            resources.ApplyResources(this.btnEnableRun, "btnEnableRun");
            this.btnEnableRun.Name = "btnEnableRun";
            this.btnEnableRun.UseVisualStyleBackColor = true;
            this.btnEnableRun.Click += new System.EventHandler(this.btnEnableRun_Click);
            // 
            // btnEnableTaskmgr
            // 
            resources.ApplyResources(this.btnEnableTaskmgr, "btnEnableTaskmgr");
            this.btnEnableTaskmgr.Name = "btnEnableTaskmgr";
            this.btnEnableTaskmgr.UseVisualStyleBackColor = true;
            this.btnEnableTaskmgr.Click += new System.EventHandler(this.btnEnableTaskmgr_Click);
            // 
            // btnEnableRegedit
            // 
            resources.ApplyResources(this.btnEnableRegedit, "btnEnableRegedit");
            this.btnEnableRegedit.Name = "btnEnableRegedit";
            this.btnEnableRegedit.UseVisualStyleBackColor = true;
            this.btnEnableRegedit.Click += new System.EventHandler(this.btnEnableRegedit_Click);
            // 
            // btnShowHidden
            // 
            resources.ApplyResources(this.btnShowHidden, "btnShowHidden");
            this.btnShowHidden.Name = "btnShowHidden";
            this.btnShowHidden.UseVisualStyleBackColor = true;
            this.btnShowHidden.Click += new System.EventHandler(this.btnShowHidden_Click);
            // 
            // chkEnableWindowsUpdate
            // 
            resources.ApplyResources(this.chkEnableWindowsUpdate, "chkEnableWindowsUpdate");
            this.chkEnableWindowsUpdate.Name = "chkEnableWindowsUpdate";
            this.chkEnableWindowsUpdate.UseVisualStyleBackColor = true;
            this.chkEnableWindowsUpdate.CheckedChanged += new System.EventHandler(this.chkEnableWindowsUpdate_CheckedChanged);
            // 
            // QdrForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkEnableWindowsUpdate);
            this.Controls.Add(this.btnStartupList);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnTaskMgrRplc);
            this.Controls.Add(this.btnEnableFolderOptions);
            this.Controls.Add(this.btnDeleteTemp);
            this.Controls.Add(this.btnFixWinLogon);
            this.Controls.Add(this.btnEnableCMD);
            this.Controls.Add(this.btnEnableSearch);
            this.Controls.Add(this.btnEnableRun);
            this.Controls.Add(this.btnEnableTaskmgr);
            this.Controls.Add(this.btnEnableRegedit);
            this.Controls.Add(this.btnShowHidden);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "QdrForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Timer tmrCheckStatus;
        private System.Windows.Forms.Button btnStartupList;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnTaskMgrRplc;
        private System.Windows.Forms.Button btnEnableFolderOptions;
        private System.Windows.Forms.Button btnDeleteTemp;
        private System.Windows.Forms.Button btnFixWinLogon;
        private System.Windows.Forms.Button btnEnableCMD;
        private System.Windows.Forms.Button btnEnableSearch;
        private System.Windows.Forms.Button btnEnableRun;
        private System.Windows.Forms.Button btnEnableTaskmgr;
        private System.Windows.Forms.Button btnEnableRegedit;
        private System.Windows.Forms.Button btnShowHidden;
        private System.Windows.Forms.CheckBox chkEnableWindowsUpdate;
    }
}
