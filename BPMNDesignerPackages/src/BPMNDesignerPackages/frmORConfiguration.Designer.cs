namespace BPMNDesignerPackages
{
    partial class frmORConfiguration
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmORConfiguration));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            Elrevio.LorneZa.Controls.LineMarginRender lineMarginRender1 = new Elrevio.LorneZa.Controls.LineMarginRender();
            this.txtDes_RO = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.txtName_RO = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.txtId_RO = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.grAttributes = new System.Windows.Forms.DataGridView();
            this.imgatr = new System.Windows.Forms.DataGridViewImageColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.oCodeEditor = new Elrevio.LorneZa.Controls.CodeEditor.CodeEditorControl();
            this.syntaxDocument1 = new Elrevio.LorneZa.Controls.CodeEditor.Syntax.SyntaxDocument(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnPaste = new System.Windows.Forms.Button();
            this.btnCut = new System.Windows.Forms.Button();
            this.btnValidate = new System.Windows.Forms.Button();
            this.btnWizard = new System.Windows.Forms.Button();
            this.btnBRule = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grAttributes)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDes_RO
            // 
            resources.ApplyResources(this.txtDes_RO, "txtDes_RO");
            this.txtDes_RO.Name = "txtDes_RO";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtName_RO
            // 
            resources.ApplyResources(this.txtName_RO, "txtName_RO");
            this.txtName_RO.Name = "txtName_RO";
            this.txtName_RO.ReadOnly = true;
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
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
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::BPMNDesignerPackages.Properties.Resources.Evento_Script;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // grAttributes
            // 
            this.grAttributes.AllowUserToAddRows = false;
            this.grAttributes.AllowUserToDeleteRows = false;
            this.grAttributes.AllowUserToResizeRows = false;
            this.grAttributes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grAttributes.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grAttributes.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grAttributes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grAttributes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grAttributes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.imgatr});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grAttributes.DefaultCellStyle = dataGridViewCellStyle2;
            this.grAttributes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            resources.ApplyResources(this.grAttributes, "grAttributes");
            this.grAttributes.Name = "grAttributes";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grAttributes.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grAttributes.RowHeadersVisible = false;
            this.grAttributes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grAttributes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grAttributes_MouseDown);
            this.grAttributes.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grAttributes_MouseMove);
            // 
            // imgatr
            // 
            this.imgatr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.imgatr, "imgatr");
            this.imgatr.Image = ((System.Drawing.Image)(resources.GetObject("imgatr.Image")));
            this.imgatr.Name = "imgatr";
            this.imgatr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // oCodeEditor
            // 
            this.oCodeEditor.ActiveView = Elrevio.LorneZa.Controls.CodeEditor.ActiveView.BottomRight;
            this.oCodeEditor.AllowDrop = true;
            this.oCodeEditor.AutoListPosition = null;
            this.oCodeEditor.AutoListSelectedText = "a123";
            this.oCodeEditor.AutoListVisible = false;
            this.oCodeEditor.CopyAsRTF = false;
            this.oCodeEditor.Document = this.syntaxDocument1;
            this.oCodeEditor.GutterMarginBorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.oCodeEditor.InfoTipCount = 1;
            this.oCodeEditor.InfoTipPosition = null;
            this.oCodeEditor.InfoTipSelectedIndex = 1;
            this.oCodeEditor.InfoTipVisible = false;
            lineMarginRender1.Bounds = new System.Drawing.Rectangle(19, 0, 19, 16);
            this.oCodeEditor.LineMarginRender = lineMarginRender1;
            resources.ApplyResources(this.oCodeEditor, "oCodeEditor");
            this.oCodeEditor.LockCursorUpdate = false;
            this.oCodeEditor.Name = "oCodeEditor";
            this.oCodeEditor.Saved = false;
            this.oCodeEditor.ShowScopeIndicator = false;
            this.oCodeEditor.SmoothScroll = false;
            this.oCodeEditor.SplitviewH = -4;
            this.oCodeEditor.SplitviewV = -4;
            this.oCodeEditor.TabGuideColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.oCodeEditor.WhitespaceColor = System.Drawing.SystemColors.ControlDark;
            this.oCodeEditor.DragDrop += new System.Windows.Forms.DragEventHandler(this.oCodeEditor_DragDrop);
            this.oCodeEditor.DragEnter += new System.Windows.Forms.DragEventHandler(this.oCodeEditor_DragEnter);
            this.oCodeEditor.DragOver += new System.Windows.Forms.DragEventHandler(this.oCodeEditor_DragOver);
            // 
            // syntaxDocument1
            // 
            this.syntaxDocument1.Lines = new string[] {
        ""};
            this.syntaxDocument1.MaxUndoBufferSize = 1000;
            this.syntaxDocument1.Modified = false;
            this.syntaxDocument1.UndoStep = 0;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // btnCopy
            // 
            this.btnCopy.BackColor = System.Drawing.Color.Transparent;
            this.btnCopy.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = false;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnPaste
            // 
            this.btnPaste.BackColor = System.Drawing.Color.Transparent;
            this.btnPaste.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnPaste, "btnPaste");
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.UseVisualStyleBackColor = false;
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // btnCut
            // 
            this.btnCut.BackColor = System.Drawing.Color.Transparent;
            this.btnCut.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnCut, "btnCut");
            this.btnCut.Name = "btnCut";
            this.btnCut.UseVisualStyleBackColor = false;
            this.btnCut.Click += new System.EventHandler(this.btnCut_Click);
            // 
            // btnValidate
            // 
            this.btnValidate.BackColor = System.Drawing.Color.Transparent;
            this.btnValidate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnValidate, "btnValidate");
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.UseVisualStyleBackColor = false;
            this.btnValidate.Click += new System.EventHandler(this.btnValidate_Click);
            // 
            // btnWizard
            // 
            this.btnWizard.BackColor = System.Drawing.Color.Transparent;
            this.btnWizard.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnWizard, "btnWizard");
            this.btnWizard.Name = "btnWizard";
            this.btnWizard.UseVisualStyleBackColor = false;
            this.btnWizard.Click += new System.EventHandler(this.btnWizard_Click);
            // 
            // btnBRule
            // 
            this.btnBRule.BackColor = System.Drawing.Color.Transparent;
            this.btnBRule.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnBRule, "btnBRule");
            this.btnBRule.Name = "btnBRule";
            this.btnBRule.UseVisualStyleBackColor = false;
            this.btnBRule.Click += new System.EventHandler(this.btnBRule_Click);
            // 
            // frmORConfiguration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnBRule);
            this.Controls.Add(this.btnWizard);
            this.Controls.Add(this.btnValidate);
            this.Controls.Add(this.btnCut);
            this.Controls.Add(this.btnPaste);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.oCodeEditor);
            this.Controls.Add(this.grAttributes);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtDes_RO);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtName_RO);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.txtId_RO);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmORConfiguration";
            this.Load += new System.EventHandler(this.frmORConfiguration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grAttributes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txtDes_RO;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtName_RO;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox txtId_RO;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView grAttributes;
        private System.Windows.Forms.DataGridViewImageColumn imgatr;
        private System.Windows.Forms.Label label4;
        private Elrevio.LorneZa.Controls.CodeEditor.CodeEditorControl oCodeEditor;
        private Elrevio.LorneZa.Controls.CodeEditor.Syntax.SyntaxDocument syntaxDocument1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnPaste;
        private System.Windows.Forms.Button btnCut;
        private System.Windows.Forms.Button btnValidate;
        private System.Windows.Forms.Button btnWizard;
        private System.Windows.Forms.Button btnBRule;
        private System.ComponentModel.ComponentResourceManager m_oResources;
    }
}
