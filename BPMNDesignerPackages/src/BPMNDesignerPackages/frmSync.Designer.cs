namespace BPMNDesignerPackages
{
    partial class frmSync
    {
        #region Variables Declaration

        private System.Windows.Forms.ToolStrip tsSync;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripButton btnNewVersion;
        private System.Windows.Forms.ToolStripButton btnUpdateVersion;
        private System.Windows.Forms.ToolStripButton btnProfInOrg;
        private System.Windows.Forms.CheckBox chkNewUpdateSetActive;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridView gridAllVersions;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Version;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastUpdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn User;
        private System.Windows.Forms.DataGridViewTextBoxColumn Organization;
        private System.Windows.Forms.ProgressBar pgrbConnection;
        private System.Windows.Forms.Panel pnlInformation;
        private System.Windows.Forms.Label lblBusinessProcessTitle;
        private System.Windows.Forms.PictureBox picBusinessProcess;
        private System.Windows.Forms.Label lblActiveConnectionTitle;
        private System.Windows.Forms.PictureBox picActiveConnection;
        private System.Windows.Forms.Label lblActiveConnection;
        private System.Windows.Forms.Label lblBusinessProcess;
        private System.ComponentModel.ComponentResourceManager m_oResources;

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated Code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSync));
            this.tsSync = new System.Windows.Forms.ToolStrip();
            this.btnNewVersion = new System.Windows.Forms.ToolStripButton();
            this.btnUpdateVersion = new System.Windows.Forms.ToolStripButton();
            this.btnProfInOrg = new System.Windows.Forms.ToolStripButton();
            this.chkNewUpdateSetActive = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.gridAllVersions = new System.Windows.Forms.DataGridView();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Version = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastUpdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.User = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Organization = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pgrbConnection = new System.Windows.Forms.ProgressBar();
            this.pnlInformation = new System.Windows.Forms.Panel();
            this.lblBusinessProcessTitle = new System.Windows.Forms.Label();
            this.picBusinessProcess = new System.Windows.Forms.PictureBox();
            this.lblActiveConnectionTitle = new System.Windows.Forms.Label();
            this.picActiveConnection = new System.Windows.Forms.PictureBox();
            this.lblBusinessProcess = new System.Windows.Forms.Label();
            this.lblActiveConnection = new System.Windows.Forms.Label();
            this.tsSync.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAllVersions)).BeginInit();
            this.pnlInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBusinessProcess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picActiveConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // tsSync
            // 
            this.tsSync.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.tsSync.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsSync.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewVersion,
            this.btnUpdateVersion,
            this.btnProfInOrg});
            resources.ApplyResources(this.tsSync, "tsSync");
            this.tsSync.Name = "tsSync";
            // 
            // btnNewVersion
            // 
            this.btnNewVersion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnNewVersion, "btnNewVersion");
            this.btnNewVersion.Name = "btnNewVersion";
            this.btnNewVersion.Click += new System.EventHandler(this.btnNewVersion_Click);
            // 
            // btnUpdateVersion
            // 
            this.btnUpdateVersion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnUpdateVersion, "btnUpdateVersion");
            this.btnUpdateVersion.Name = "btnUpdateVersion";
            this.btnUpdateVersion.Click += new System.EventHandler(this.btnUpdateVersion_Click);
            // 
            // btnProfInOrg
            // 
            this.btnProfInOrg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnProfInOrg, "btnProfInOrg");
            this.btnProfInOrg.Name = "btnProfInOrg";
            this.btnProfInOrg.Click += new System.EventHandler(this.btnProfInOrg_Click);
            // 
            // chkNewUpdateSetActive
            // 
            resources.ApplyResources(this.chkNewUpdateSetActive, "chkNewUpdateSetActive");
            this.chkNewUpdateSetActive.Name = "chkNewUpdateSetActive";
            this.chkNewUpdateSetActive.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // gridAllVersions
            // 
            this.gridAllVersions.AllowUserToAddRows = false;
            this.gridAllVersions.AllowUserToDeleteRows = false;
            this.gridAllVersions.AllowUserToResizeColumns = false;
            this.gridAllVersions.AllowUserToResizeRows = false;
            this.gridAllVersions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridAllVersions.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridAllVersions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridAllVersions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Description,
            this.Version,
            this.LastUpdate,
            this.User,
            this.Organization});
            resources.ApplyResources(this.gridAllVersions, "gridAllVersions");
            this.gridAllVersions.MultiSelect = false;
            this.gridAllVersions.Name = "gridAllVersions";
            this.gridAllVersions.ReadOnly = true;
            this.gridAllVersions.RowHeadersVisible = false;
            this.gridAllVersions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Description
            // 
            resources.ApplyResources(this.Description, "Description");
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            // 
            // Version
            // 
            resources.ApplyResources(this.Version, "Version");
            this.Version.Name = "Version";
            this.Version.ReadOnly = true;
            // 
            // LastUpdate
            // 
            resources.ApplyResources(this.LastUpdate, "LastUpdate");
            this.LastUpdate.Name = "LastUpdate";
            this.LastUpdate.ReadOnly = true;
            // 
            // User
            // 
            resources.ApplyResources(this.User, "User");
            this.User.Name = "User";
            this.User.ReadOnly = true;
            // 
            // Organization
            // 
            resources.ApplyResources(this.Organization, "Organization");
            this.Organization.Name = "Organization";
            this.Organization.ReadOnly = true;
            // 
            // pgrbConnection
            // 
            resources.ApplyResources(this.pgrbConnection, "pgrbConnection");
            this.pgrbConnection.Name = "pgrbConnection";
            this.pgrbConnection.Step = 100;
            // 
            // pnlInformation
            // 
            this.pnlInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInformation.Controls.Add(this.lblActiveConnection);
            this.pnlInformation.Controls.Add(this.lblBusinessProcess);
            this.pnlInformation.Controls.Add(this.lblBusinessProcessTitle);
            this.pnlInformation.Controls.Add(this.picBusinessProcess);
            this.pnlInformation.Controls.Add(this.lblActiveConnectionTitle);
            this.pnlInformation.Controls.Add(this.picActiveConnection);
            resources.ApplyResources(this.pnlInformation, "pnlInformation");
            this.pnlInformation.Name = "pnlInformation";
            // 
            // lblBusinessProcessTitle
            // 
            resources.ApplyResources(this.lblBusinessProcessTitle, "lblBusinessProcessTitle");
            this.lblBusinessProcessTitle.Name = "lblBusinessProcessTitle";
            // 
            // picBusinessProcess
            // 
            resources.ApplyResources(this.picBusinessProcess, "picBusinessProcess");
            this.picBusinessProcess.Name = "picBusinessProcess";
            this.picBusinessProcess.TabStop = false;
            // 
            // lblActiveConnectionTitle
            // 
            resources.ApplyResources(this.lblActiveConnectionTitle, "lblActiveConnectionTitle");
            this.lblActiveConnectionTitle.Name = "lblActiveConnectionTitle";
            // 
            // picActiveConnection
            // 
            resources.ApplyResources(this.picActiveConnection, "picActiveConnection");
            this.picActiveConnection.Name = "picActiveConnection";
            this.picActiveConnection.TabStop = false;
            // 
            // lblBusinessProcess
            // 
            resources.ApplyResources(this.lblBusinessProcess, "lblBusinessProcess");
            this.lblBusinessProcess.Name = "lblBusinessProcess";
            // 
            // lblActiveConnection
            // 
            resources.ApplyResources(this.lblActiveConnection, "lblActiveConnection");
            this.lblActiveConnection.Name = "lblActiveConnection";
            // 
            // frmSync
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.pnlInformation);
            this.Controls.Add(this.pgrbConnection);
            this.Controls.Add(this.gridAllVersions);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.chkNewUpdateSetActive);
            this.Controls.Add(this.tsSync);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSync";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSync_Load);
            this.tsSync.ResumeLayout(false);
            this.tsSync.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAllVersions)).EndInit();
            this.pnlInformation.ResumeLayout(false);
            this.pnlInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBusinessProcess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picActiveConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
