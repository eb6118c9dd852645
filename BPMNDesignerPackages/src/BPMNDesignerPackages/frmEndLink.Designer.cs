namespace BPMNDesignerPackages
{
    partial class frmEndLink
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEndLink));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.lblLinkData = new System.Windows.Forms.Label();
            this.lblLink = new System.Windows.Forms.Label();
            this.lbOrgUoProfData = new System.Windows.Forms.Label();
            this.lblprocesoData = new System.Windows.Forms.Label();
            this.lblOrgUoProf = new System.Windows.Forms.Label();
            this.lblProceso = new System.Windows.Forms.Label();
            this.tvProcesses = new System.Windows.Forms.TreeView();
            this.imageListProcess = new System.Windows.Forms.ImageList(this.components);
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.txtDes_RO = new System.Windows.Forms.TextBox();
            this.txtName_RO = new System.Windows.Forms.TextBox();
            this.txtId_RO = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblConditions = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pctLink = new System.Windows.Forms.PictureBox();
            this.pctOrg = new System.Windows.Forms.PictureBox();
            this.pctProceso = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.bgWorkerProcess = new System.ComponentModel.BackgroundWorker();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctOrg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctProceso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.lblLinkData);
            this.tabPage1.Controls.Add(this.lblLink);
            this.tabPage1.Controls.Add(this.lbOrgUoProfData);
            this.tabPage1.Controls.Add(this.lblprocesoData);
            this.tabPage1.Controls.Add(this.lblOrgUoProf);
            this.tabPage1.Controls.Add(this.lblProceso);
            this.tabPage1.Controls.Add(this.tvProcesses);
            this.tabPage1.Controls.Add(this.dataGridView2);
            this.tabPage1.Controls.Add(this.txtDes_RO);
            this.tabPage1.Controls.Add(this.txtName_RO);
            this.tabPage1.Controls.Add(this.txtId_RO);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.lblConditions);
            this.tabPage1.Controls.Add(this.pictureBox3);
            this.tabPage1.Controls.Add(this.pctLink);
            this.tabPage1.Controls.Add(this.pctOrg);
            this.tabPage1.Controls.Add(this.pctProceso);
            this.tabPage1.Controls.Add(this.pictureBox2);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // lblLinkData
            // 
            resources.ApplyResources(this.lblLinkData, "lblLinkData");
            this.lblLinkData.Name = "lblLinkData";
            // 
            // lblLink
            // 
            resources.ApplyResources(this.lblLink, "lblLink");
            this.lblLink.Name = "lblLink";
            // 
            // lbOrgUoProfData
            // 
            resources.ApplyResources(this.lbOrgUoProfData, "lbOrgUoProfData");
            this.lbOrgUoProfData.Name = "lbOrgUoProfData";
            // 
            // lblprocesoData
            // 
            resources.ApplyResources(this.lblprocesoData, "lblprocesoData");
            this.lblprocesoData.Name = "lblprocesoData";
            // 
            // lblOrgUoProf
            // 
            resources.ApplyResources(this.lblOrgUoProf, "lblOrgUoProf");
            this.lblOrgUoProf.Name = "lblOrgUoProf";
            // 
            // lblProceso
            // 
            resources.ApplyResources(this.lblProceso, "lblProceso");
            this.lblProceso.Name = "lblProceso";
            // 
            // tvProcesses
            // 
            this.tvProcesses.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.tvProcesses, "tvProcesses");
            this.tvProcesses.ImageList = this.imageListProcess;
            this.tvProcesses.ItemHeight = 18;
            this.tvProcesses.Name = "tvProcesses";
            this.tvProcesses.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvProcesses_AfterSelect);
            // 
            // imageListProcess
            // 
            this.imageListProcess.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListProcess.ImageStream")));
            this.imageListProcess.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListProcess.Images.SetKeyName(0, "cog.png");
            this.imageListProcess.Images.SetKeyName(1, "versionactive.png");
            this.imageListProcess.Images.SetKeyName(2, "version.png");
            this.imageListProcess.Images.SetKeyName(3, "descriptions.png");
            this.imageListProcess.Images.SetKeyName(4, "description.png");
            this.imageListProcess.Images.SetKeyName(5, "calendar.png");
            this.imageListProcess.Images.SetKeyName(6, "User.png");
            this.imageListProcess.Images.SetKeyName(7, "folderOrganizations.png");
            this.imageListProcess.Images.SetKeyName(8, "house.png");
            this.imageListProcess.Images.SetKeyName(9, "OrgProfile.png");
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView2.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            resources.ApplyResources(this.dataGridView2, "dataGridView2");
            this.dataGridView2.Name = "dataGridView2";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellClick);
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.dataGridViewImageColumn2, "dataGridViewImageColumn2");
            this.dataGridViewImageColumn2.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn2.Image")));
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // txtDes_RO
            // 
            resources.ApplyResources(this.txtDes_RO, "txtDes_RO");
            this.txtDes_RO.Name = "txtDes_RO";
            // 
            // txtName_RO
            // 
            resources.ApplyResources(this.txtName_RO, "txtName_RO");
            this.txtName_RO.Name = "txtName_RO";
            this.txtName_RO.ReadOnly = true;
            this.txtName_RO.TextChanged += new System.EventHandler(this.txtName_RO_TextChanged);
            // 
            // txtId_RO
            // 
            resources.ApplyResources(this.txtId_RO, "txtId_RO");
            this.txtId_RO.Name = "txtId_RO";
            this.txtId_RO.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // lblConditions
            // 
            resources.ApplyResources(this.lblConditions, "lblConditions");
            this.lblConditions.Name = "lblConditions";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::BPMNDesignerPackages.Properties.Resources.EndLink;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pctLink
            // 
            this.pctLink.Image = global::BPMNDesignerPackages.Properties.Resources.StartLink;
            resources.ApplyResources(this.pctLink, "pctLink");
            this.pctLink.Name = "pctLink";
            this.pctLink.TabStop = false;
            // 
            // pctOrg
            // 
            this.pctOrg.Image = global::BPMNDesignerPackages.Properties.Resources.ProfileDuplicate;
            resources.ApplyResources(this.pctOrg, "pctOrg");
            this.pctOrg.Name = "pctOrg";
            this.pctOrg.TabStop = false;
            // 
            // pctProceso
            // 
            this.pctProceso.Image = global::BPMNDesignerPackages.Properties.Resources.cog;
            resources.ApplyResources(this.pctProceso, "pctProceso");
            this.pctProceso.Name = "pctProceso";
            this.pctProceso.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::BPMNDesignerPackages.Properties.Resources.EndLink_Configuracion;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // frmEndLink
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEndLink";
            this.Load += new System.EventHandler(this.frmEndLink_Load);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctOrg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctProceso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox txtDes_RO;
        private System.Windows.Forms.TextBox txtName_RO;
        private System.Windows.Forms.TextBox txtId_RO;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblConditions;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TreeView tvProcesses;
        private System.Windows.Forms.ImageList imageListProcess;
        private System.ComponentModel.BackgroundWorker bgWorkerProcess;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.Label lblProceso;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblLinkData;
        private System.Windows.Forms.Label lblLink;
        private System.Windows.Forms.Label lbOrgUoProfData;
        private System.Windows.Forms.Label lblprocesoData;
        private System.Windows.Forms.Label lblOrgUoProf;
        private System.Windows.Forms.PictureBox pctLink;
        private System.Windows.Forms.PictureBox pctOrg;
        private System.Windows.Forms.PictureBox pctProceso;
    }
}
