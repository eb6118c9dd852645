namespace BPMNDesignerPackages
{
    partial class frmFilterDocumentation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFilterDocumentation));
            this.label1 = new System.Windows.Forms.Label();
            this.txtFilterName = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSaveFilter = new System.Windows.Forms.Button();
            this.picNewFilter = new System.Windows.Forms.PictureBox();
            this.picEditFilter = new System.Windows.Forms.PictureBox();
            this.gvProfiles = new System.Windows.Forms.DataGridView();
            this.SeleccionarProf = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Profile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblProfiles = new System.Windows.Forms.Label();
            this.lblElements = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lnkNameProcess = new System.Windows.Forms.LinkLabel();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.richtxtPreviewDocumentation = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.gvElements = new System.Windows.Forms.DataGridView();
            this.Seleccionar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.NameAtt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeImageAtt = new System.Windows.Forms.DataGridViewImageColumn();
            this.TypeAtt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocumentationAtt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IdAtt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkAllProfiles = new System.Windows.Forms.CheckBox();
            this.chkAllElements = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.picNewFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProfiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvElements)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtFilterName
            // 
            resources.ApplyResources(this.txtFilterName, "txtFilterName");
            this.txtFilterName.Name = "txtFilterName";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSaveFilter
            // 
            resources.ApplyResources(this.btnSaveFilter, "btnSaveFilter");
            this.btnSaveFilter.Name = "btnSaveFilter";
            this.btnSaveFilter.UseVisualStyleBackColor = true;
            this.btnSaveFilter.Click += new System.EventHandler(this.btnSaveFilter_Click);
            // 
            // picNewFilter
            // 
            resources.ApplyResources(this.picNewFilter, "picNewFilter");
            this.picNewFilter.Name = "picNewFilter";
            this.picNewFilter.TabStop = false;
            // 
            // picEditFilter
            // 
            resources.ApplyResources(this.picEditFilter, "picEditFilter");
            this.picEditFilter.Name = "picEditFilter";
            this.picEditFilter.TabStop = false;
            // 
            // gvProfiles
            // 
            this.gvProfiles.AllowUserToAddRows = false;
            this.gvProfiles.AllowUserToDeleteRows = false;
            this.gvProfiles.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvProfiles.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gvProfiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvProfiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SeleccionarProf,
            this.Profile});
            resources.ApplyResources(this.gvProfiles, "gvProfiles");
            this.gvProfiles.MultiSelect = false;
            this.gvProfiles.Name = "gvProfiles";
            this.gvProfiles.RowHeadersVisible = false;
            this.gvProfiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // SeleccionarProf
            // 
            this.SeleccionarProf.DataPropertyName = "Seleccionar";
            this.SeleccionarProf.FillWeight = 15F;
            resources.ApplyResources(this.SeleccionarProf, "SeleccionarProf");
            this.SeleccionarProf.Name = "SeleccionarProf";
            // 
            // Profile
            // 
            this.Profile.DataPropertyName = "idProfile";
            this.Profile.FillWeight = 99.43147F;
            resources.ApplyResources(this.Profile, "Profile");
            this.Profile.Name = "Profile";
            this.Profile.ReadOnly = true;
            this.Profile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblProfiles
            // 
            resources.ApplyResources(this.lblProfiles, "lblProfiles");
            this.lblProfiles.Name = "lblProfiles";
            // 
            // lblElements
            // 
            resources.ApplyResources(this.lblElements, "lblElements");
            this.lblElements.Name = "lblElements";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lnkNameProcess
            // 
            resources.ApplyResources(this.lnkNameProcess, "lnkNameProcess");
            this.lnkNameProcess.LinkColor = System.Drawing.Color.Black;
            this.lnkNameProcess.Name = "lnkNameProcess";
            this.lnkNameProcess.TabStop = true;
            this.lnkNameProcess.VisitedLinkColor = System.Drawing.Color.Black;
            this.lnkNameProcess.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNameProcess_LinkClicked);
            // 
            // btnMoveUp
            // 
            resources.ApplyResources(this.btnMoveUp, "btnMoveUp");
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            resources.ApplyResources(this.btnMoveDown, "btnMoveDown");
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // richtxtPreviewDocumentation
            // 
            this.richtxtPreviewDocumentation.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.richtxtPreviewDocumentation, "richtxtPreviewDocumentation");
            this.richtxtPreviewDocumentation.Name = "richtxtPreviewDocumentation";
            this.richtxtPreviewDocumentation.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // gvElements
            // 
            this.gvElements.AllowUserToAddRows = false;
            this.gvElements.AllowUserToDeleteRows = false;
            this.gvElements.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvElements.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gvElements.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvElements.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Seleccionar,
            this.NameAtt,
            this.TypeImageAtt,
            this.TypeAtt,
            this.DocumentationAtt,
            this.IdAtt});
            resources.ApplyResources(this.gvElements, "gvElements");
            this.gvElements.MultiSelect = false;
            this.gvElements.Name = "gvElements";
            this.gvElements.RowHeadersVisible = false;
            this.gvElements.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvElements.SelectionChanged += new System.EventHandler(this.gvElements_SelectionChanged);
            // 
            // Seleccionar
            // 
            this.Seleccionar.DataPropertyName = "Seleccionar";
            this.Seleccionar.FillWeight = 25F;
            resources.ApplyResources(this.Seleccionar, "Seleccionar");
            this.Seleccionar.Name = "Seleccionar";
            // 
            // NameAtt
            // 
            this.NameAtt.DataPropertyName = "Name";
            this.NameAtt.FillWeight = 150F;
            resources.ApplyResources(this.NameAtt, "NameAtt");
            this.NameAtt.Name = "NameAtt";
            this.NameAtt.ReadOnly = true;
            this.NameAtt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TypeImageAtt
            // 
            this.TypeImageAtt.DataPropertyName = "TypeImage";
            this.TypeImageAtt.FillWeight = 50F;
            resources.ApplyResources(this.TypeImageAtt, "TypeImageAtt");
            this.TypeImageAtt.Name = "TypeImageAtt";
            this.TypeImageAtt.ReadOnly = true;
            // 
            // TypeAtt
            // 
            this.TypeAtt.DataPropertyName = "Type";
            resources.ApplyResources(this.TypeAtt, "TypeAtt");
            this.TypeAtt.Name = "TypeAtt";
            this.TypeAtt.ReadOnly = true;
            this.TypeAtt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DocumentationAtt
            // 
            this.DocumentationAtt.DataPropertyName = "Documentation";
            resources.ApplyResources(this.DocumentationAtt, "DocumentationAtt");
            this.DocumentationAtt.Name = "DocumentationAtt";
            this.DocumentationAtt.ReadOnly = true;
            this.DocumentationAtt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IdAtt
            // 
            this.IdAtt.DataPropertyName = "Id";
            resources.ApplyResources(this.IdAtt, "IdAtt");
            this.IdAtt.Name = "IdAtt";
            this.IdAtt.ReadOnly = true;
            this.IdAtt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // chkAllProfiles
            // 
            resources.ApplyResources(this.chkAllProfiles, "chkAllProfiles");
            this.chkAllProfiles.Name = "chkAllProfiles";
            this.chkAllProfiles.UseVisualStyleBackColor = true;
            this.chkAllProfiles.CheckedChanged += new System.EventHandler(this.chkAllProfiles_CheckedChanged);
            // 
            // chkAllElements
            // 
            resources.ApplyResources(this.chkAllElements, "chkAllElements");
            this.chkAllElements.Name = "chkAllElements";
            this.chkAllElements.UseVisualStyleBackColor = true;
            this.chkAllElements.CheckedChanged += new System.EventHandler(this.chkAllElements_CheckedChanged);
            // 
            // frmFilterDocumentation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.chkAllElements);
            this.Controls.Add(this.chkAllProfiles);
            this.Controls.Add(this.gvElements);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.richtxtPreviewDocumentation);
            this.Controls.Add(this.btnMoveDown);
            this.Controls.Add(this.btnMoveUp);
            this.Controls.Add(this.lnkNameProcess);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblElements);
            this.Controls.Add(this.lblProfiles);
            this.Controls.Add(this.gvProfiles);
            this.Controls.Add(this.picNewFilter);
            this.Controls.Add(this.btnSaveFilter);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtFilterName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.picEditFilter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFilterDocumentation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmFilterDocumentation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picNewFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProfiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvElements)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFilterName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSaveFilter;
        private System.Windows.Forms.PictureBox picNewFilter;
        private System.Windows.Forms.PictureBox picEditFilter;
        private System.Windows.Forms.DataGridView gvProfiles;
        private System.Windows.Forms.Label lblProfiles;
        private System.Windows.Forms.Label lblElements;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel lnkNameProcess;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.RichTextBox richtxtPreviewDocumentation;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView gvElements;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SeleccionarProf;
        private System.Windows.Forms.DataGridViewTextBoxColumn Profile;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Seleccionar;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameAtt;
        private System.Windows.Forms.DataGridViewImageColumn TypeImageAtt;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypeAtt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocumentationAtt;
        private System.Windows.Forms.DataGridViewTextBoxColumn IdAtt;
        private System.Windows.Forms.CheckBox chkAllProfiles;
        private System.Windows.Forms.CheckBox chkAllElements;
    }
}
