namespace BPMNDesignerPackages
{
    partial class frmCreateDocumentation
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateDocumentation));
            this.tabWizard = new System.Windows.Forms.TabControl();
            this.tabSetFileName = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSubSubTab0 = new System.Windows.Forms.Label();
            this.lblSubTitleTab0 = new System.Windows.Forms.Label();
            this.lblTitleTab0 = new System.Windows.Forms.Label();
            this.btnOpenDialogBrowser = new System.Windows.Forms.Button();
            this.txtPathSaveDoc = new System.Windows.Forms.TextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.tabSetFilters = new System.Windows.Forms.TabPage();
            this.gridFilters = new System.Windows.Forms.DataGridView();
            this.IdFilter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Filter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DefinitionFilter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.btnDeleteFilter = new System.Windows.Forms.Button();
            this.btnEditFilter = new System.Windows.Forms.Button();
            this.btnAddFilter = new System.Windows.Forms.Button();
            this.lblReportFilter = new System.Windows.Forms.Label();
            this.lblSubTitleTab1 = new System.Windows.Forms.Label();
            this.tabSetTemplateLanguage = new System.Windows.Forms.TabPage();
            this.lblTemplateLanguages = new System.Windows.Forms.Label();
            this.cboTemplateLanguages = new System.Windows.Forms.ComboBox();
            this.lblSubTitleTab2 = new System.Windows.Forms.Label();
            this.tabFinish = new System.Windows.Forms.TabPage();
            this.chkPreviewDocument = new System.Windows.Forms.CheckBox();
            this.lblSumaryLanguage = new System.Windows.Forms.Label();
            this.lblSumaryLanguageLabel = new System.Windows.Forms.Label();
            this.lblSumaryFilter = new System.Windows.Forms.Label();
            this.lblSumaryFilterLabel = new System.Windows.Forms.Label();
            this.lblSumaryPath = new System.Windows.Forms.Label();
            this.lblSumaryPathLabel = new System.Windows.Forms.Label();
            this.lblSumaryFileName = new System.Windows.Forms.Label();
            this.lblSumaryFileNameLabel = new System.Windows.Forms.Label();
            this.lblSubTitleTab3 = new System.Windows.Forms.Label();
            this.fbDialogPathSave = new System.Windows.Forms.FolderBrowserDialog();
            this.saveFileDialogPathSave = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabWizard.SuspendLayout();
            this.tabSetFileName.SuspendLayout();
            this.tabSetFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFilters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.tabSetTemplateLanguage.SuspendLayout();
            this.tabFinish.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // tabWizard
            // 
            resources.ApplyResources(this.tabWizard, "tabWizard");
            this.tabWizard.Controls.Add(this.tabSetFileName);
            this.tabWizard.Controls.Add(this.tabSetFilters);
            this.tabWizard.Controls.Add(this.tabSetTemplateLanguage);
            this.tabWizard.Controls.Add(this.tabFinish);
            this.tabWizard.Name = "tabWizard";
            this.tabWizard.SelectedIndex = 0;
            // 
            // tabSetFileName
            // 
            this.tabSetFileName.Controls.Add(this.label1);
            this.tabSetFileName.Controls.Add(this.lblSubSubTab0);
            this.tabSetFileName.Controls.Add(this.lblSubTitleTab0);
            this.tabSetFileName.Controls.Add(this.lblTitleTab0);
            this.tabSetFileName.Controls.Add(this.btnOpenDialogBrowser);
            this.tabSetFileName.Controls.Add(this.txtPathSaveDoc);
            this.tabSetFileName.Controls.Add(this.lblFileName);
            resources.ApplyResources(this.tabSetFileName, "tabSetFileName");
            this.tabSetFileName.Name = "tabSetFileName";
            this.tabSetFileName.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblSubSubTab0
            // 
            resources.ApplyResources(this.lblSubSubTab0, "lblSubSubTab0");
            this.lblSubSubTab0.Name = "lblSubSubTab0";
            // 
            // lblSubTitleTab0
            // 
            resources.ApplyResources(this.lblSubTitleTab0, "lblSubTitleTab0");
            this.lblSubTitleTab0.Name = "lblSubTitleTab0";
            // 
            // lblTitleTab0
            // 
            resources.ApplyResources(this.lblTitleTab0, "lblTitleTab0");
            this.lblTitleTab0.Name = "lblTitleTab0";
            // 
            // btnOpenDialogBrowser
            // 
            resources.ApplyResources(this.btnOpenDialogBrowser, "btnOpenDialogBrowser");
            this.btnOpenDialogBrowser.Name = "btnOpenDialogBrowser";
            this.btnOpenDialogBrowser.UseVisualStyleBackColor = true;
            this.btnOpenDialogBrowser.Click += new System.EventHandler(this.btnOpenDialogBrowser_Click);
            // 
            // txtPathSaveDoc
            // 
            this.txtPathSaveDoc.BackColor = System.Drawing.Color.White;
            this.txtPathSaveDoc.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtPathSaveDoc, "txtPathSaveDoc");
            this.txtPathSaveDoc.Name = "txtPathSaveDoc";
            this.txtPathSaveDoc.ReadOnly = true;
            this.txtPathSaveDoc.TextChanged += new System.EventHandler(this.txtPathSaveDoc_TextChanged);
            // 
            // lblFileName
            // 
            resources.ApplyResources(this.lblFileName, "lblFileName");
            this.lblFileName.Name = "lblFileName";
            // 
            // tabSetFilters
            // 
            this.tabSetFilters.Controls.Add(this.gridFilters);
            this.tabSetFilters.Controls.Add(this.pictureBox4);
            this.tabSetFilters.Controls.Add(this.btnDeleteFilter);
            this.tabSetFilters.Controls.Add(this.btnEditFilter);
            this.tabSetFilters.Controls.Add(this.btnAddFilter);
            this.tabSetFilters.Controls.Add(this.lblReportFilter);
            this.tabSetFilters.Controls.Add(this.lblSubTitleTab1);
            resources.ApplyResources(this.tabSetFilters, "tabSetFilters");
            this.tabSetFilters.Name = "tabSetFilters";
            this.tabSetFilters.UseVisualStyleBackColor = true;
            // 
            // gridFilters
            // 
            this.gridFilters.AllowUserToAddRows = false;
            this.gridFilters.AllowUserToDeleteRows = false;
            this.gridFilters.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridFilters.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridFilters.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridFilters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridFilters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IdFilter,
            this.Filter,
            this.DefinitionFilter});
            resources.ApplyResources(this.gridFilters, "gridFilters");
            this.gridFilters.Name = "gridFilters";
            this.gridFilters.ReadOnly = true;
            this.gridFilters.RowHeadersVisible = false;
            this.gridFilters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // IdFilter
            // 
            resources.ApplyResources(this.IdFilter, "IdFilter");
            this.IdFilter.Name = "IdFilter";
            this.IdFilter.ReadOnly = true;
            // 
            // Filter
            // 
            resources.ApplyResources(this.Filter, "Filter");
            this.Filter.Name = "Filter";
            this.Filter.ReadOnly = true;
            // 
            // DefinitionFilter
            // 
            resources.ApplyResources(this.DefinitionFilter, "DefinitionFilter");
            this.DefinitionFilter.MaxInputLength = 100000;
            this.DefinitionFilter.Name = "DefinitionFilter";
            this.DefinitionFilter.ReadOnly = true;
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // btnDeleteFilter
            // 
            resources.ApplyResources(this.btnDeleteFilter, "btnDeleteFilter");
            this.btnDeleteFilter.Name = "btnDeleteFilter";
            this.btnDeleteFilter.UseVisualStyleBackColor = true;
            this.btnDeleteFilter.Click += new System.EventHandler(this.btnDeleteFilter_Click);
            // 
            // btnEditFilter
            // 
            resources.ApplyResources(this.btnEditFilter, "btnEditFilter");
            this.btnEditFilter.Name = "btnEditFilter";
            this.btnEditFilter.UseVisualStyleBackColor = true;
            this.btnEditFilter.Click += new System.EventHandler(this.btnEditFilter_Click);
            // 
            // btnAddFilter
            // 
            resources.ApplyResources(this.btnAddFilter, "btnAddFilter");
            this.btnAddFilter.Name = "btnAddFilter";
            this.btnAddFilter.UseVisualStyleBackColor = true;
            this.btnAddFilter.Click += new System.EventHandler(this.btnAddFilter_Click);
            // 
            // lblReportFilter
            // 
            resources.ApplyResources(this.lblReportFilter, "lblReportFilter");
            this.lblReportFilter.Name = "lblReportFilter";
            // 
            // lblSubTitleTab1
            // 
            resources.ApplyResources(this.lblSubTitleTab1, "lblSubTitleTab1");
            this.lblSubTitleTab1.Name = "lblSubTitleTab1";
            // 
            // tabSetTemplateLanguage
            // 
            this.tabSetTemplateLanguage.Controls.Add(this.label2);
            this.tabSetTemplateLanguage.Controls.Add(this.lblTemplateLanguages);
            this.tabSetTemplateLanguage.Controls.Add(this.cboTemplateLanguages);
            this.tabSetTemplateLanguage.Controls.Add(this.lblSubTitleTab2);
            resources.ApplyResources(this.tabSetTemplateLanguage, "tabSetTemplateLanguage");
            this.tabSetTemplateLanguage.Name = "tabSetTemplateLanguage";
            this.tabSetTemplateLanguage.UseVisualStyleBackColor = true;
            // 
            // lblTemplateLanguages
            // 
            resources.ApplyResources(this.lblTemplateLanguages, "lblTemplateLanguages");
            this.lblTemplateLanguages.Name = "lblTemplateLanguages";
            // 
            // cboTemplateLanguages
            // 
            this.cboTemplateLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTemplateLanguages.FormattingEnabled = true;
            this.cboTemplateLanguages.Items.AddRange(new object[] {
            resources.GetString("cboTemplateLanguages.Items"),
            resources.GetString("cboTemplateLanguages.Items1"),
            resources.GetString("cboTemplateLanguages.Items2")});
            resources.ApplyResources(this.cboTemplateLanguages, "cboTemplateLanguages");
            this.cboTemplateLanguages.Name = "cboTemplateLanguages";
            this.cboTemplateLanguages.SelectedIndexChanged += new System.EventHandler(this.cboTemplateLanguages_SelectedIndexChanged);
            // 
            // lblSubTitleTab2
            // 
            resources.ApplyResources(this.lblSubTitleTab2, "lblSubTitleTab2");
            this.lblSubTitleTab2.Name = "lblSubTitleTab2";
            // 
            // tabFinish
            // 
            this.tabFinish.Controls.Add(this.chkPreviewDocument);
            this.tabFinish.Controls.Add(this.lblSumaryLanguage);
            this.tabFinish.Controls.Add(this.lblSumaryLanguageLabel);
            this.tabFinish.Controls.Add(this.lblSumaryFilter);
            this.tabFinish.Controls.Add(this.lblSumaryFilterLabel);
            this.tabFinish.Controls.Add(this.lblSumaryPath);
            this.tabFinish.Controls.Add(this.lblSumaryPathLabel);
            this.tabFinish.Controls.Add(this.lblSumaryFileName);
            this.tabFinish.Controls.Add(this.lblSumaryFileNameLabel);
            this.tabFinish.Controls.Add(this.lblSubTitleTab3);
            resources.ApplyResources(this.tabFinish, "tabFinish");
            this.tabFinish.Name = "tabFinish";
            this.tabFinish.UseVisualStyleBackColor = true;
            // 
            // chkPreviewDocument
            // 
            resources.ApplyResources(this.chkPreviewDocument, "chkPreviewDocument");
            this.chkPreviewDocument.Name = "chkPreviewDocument";
            this.chkPreviewDocument.UseVisualStyleBackColor = true;
            // 
            // lblSumaryLanguage
            // 
            resources.ApplyResources(this.lblSumaryLanguage, "lblSumaryLanguage");
            this.lblSumaryLanguage.Name = "lblSumaryLanguage";
            // 
            // lblSumaryLanguageLabel
            // 
            resources.ApplyResources(this.lblSumaryLanguageLabel, "lblSumaryLanguageLabel");
            this.lblSumaryLanguageLabel.Name = "lblSumaryLanguageLabel";
            // 
            // lblSumaryFilter
            // 
            resources.ApplyResources(this.lblSumaryFilter, "lblSumaryFilter");
            this.lblSumaryFilter.Name = "lblSumaryFilter";
            // 
            // lblSumaryFilterLabel
            // 
            resources.ApplyResources(this.lblSumaryFilterLabel, "lblSumaryFilterLabel");
            this.lblSumaryFilterLabel.Name = "lblSumaryFilterLabel";
            // 
            // lblSumaryPath
            // 
            resources.ApplyResources(this.lblSumaryPath, "lblSumaryPath");
            this.lblSumaryPath.Name = "lblSumaryPath";
            // 
            // lblSumaryPathLabel
            // 
            resources.ApplyResources(this.lblSumaryPathLabel, "lblSumaryPathLabel");
            this.lblSumaryPathLabel.Name = "lblSumaryPathLabel";
            // 
            // lblSumaryFileName
            // 
            resources.ApplyResources(this.lblSumaryFileName, "lblSumaryFileName");
            this.lblSumaryFileName.Name = "lblSumaryFileName";
            // 
            // lblSumaryFileNameLabel
            // 
            resources.ApplyResources(this.lblSumaryFileNameLabel, "lblSumaryFileNameLabel");
            this.lblSumaryFileNameLabel.Name = "lblSumaryFileNameLabel";
            // 
            // lblSubTitleTab3
            // 
            resources.ApplyResources(this.lblSubTitleTab3, "lblSubTitleTab3");
            this.lblSubTitleTab3.Name = "lblSubTitleTab3";
            // 
            // saveFileDialogPathSave
            // 
            this.saveFileDialogPathSave.AddExtension = false;
            resources.ApplyResources(this.saveFileDialogPathSave, "saveFileDialogPathSave");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnBack);
            this.groupBox1.Controls.Add(this.btnNext);
            this.groupBox1.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pictureBox3);
            this.groupBox2.Controls.Add(this.pictureBox2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // frmCreateDocumentation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.tabWizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreateDocumentation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmCreateDocumentation_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCreateDocumentation_FormClosed);
            this.tabWizard.ResumeLayout(false);
            this.tabSetFileName.ResumeLayout(false);
            this.tabSetFileName.PerformLayout();
            this.tabSetFilters.ResumeLayout(false);
            this.tabSetFilters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFilters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.tabSetTemplateLanguage.ResumeLayout(false);
            this.tabSetTemplateLanguage.PerformLayout();
            this.tabFinish.ResumeLayout(false);
            this.tabFinish.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabWizard;
        private System.Windows.Forms.TabPage tabSetFileName;
        private System.Windows.Forms.TabPage tabSetFilters;
        private System.Windows.Forms.TabPage tabSetTemplateLanguage;
        private System.Windows.Forms.TabPage tabFinish;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TextBox txtPathSaveDoc;
        private System.Windows.Forms.Button btnOpenDialogBrowser;
        private System.Windows.Forms.FolderBrowserDialog fbDialogPathSave;
        private System.Windows.Forms.SaveFileDialog saveFileDialogPathSave;
        private System.Windows.Forms.Label lblTitleTab0;
        private System.Windows.Forms.Label lblSubTitleTab0;
        private System.Windows.Forms.Label lblSubTitleTab1;
        private System.Windows.Forms.Label lblReportFilter;
        private System.Windows.Forms.Button btnDeleteFilter;
        private System.Windows.Forms.Button btnEditFilter;
        private System.Windows.Forms.Button btnAddFilter;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblSubTitleTab2;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.ComboBox cboTemplateLanguages;
        private System.Windows.Forms.Label lblTemplateLanguages;
        private System.Windows.Forms.Label lblSubTitleTab3;
        private System.Windows.Forms.Label lblSumaryFileName;
        private System.Windows.Forms.Label lblSumaryFileNameLabel;
        private System.Windows.Forms.Label lblSumaryLanguage;
        private System.Windows.Forms.Label lblSumaryLanguageLabel;
        private System.Windows.Forms.Label lblSumaryFilter;
        private System.Windows.Forms.Label lblSumaryFilterLabel;
        private System.Windows.Forms.Label lblSumaryPath;
        private System.Windows.Forms.Label lblSumaryPathLabel;
        private System.Windows.Forms.CheckBox chkPreviewDocument;
        private System.Windows.Forms.DataGridView gridFilters;
        private System.Windows.Forms.DataGridViewTextBoxColumn IdFilter;
        private System.Windows.Forms.DataGridViewTextBoxColumn Filter;
        private System.Windows.Forms.DataGridViewTextBoxColumn DefinitionFilter;
        private System.Windows.Forms.Label lblSubSubTab0;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label2;
    }
}
