namespace Bravenia.LorneZa.CommonControls.Documentation
{
    partial class BraveniaDesignerDocument
    {
        /// <summary> 
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar 
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
           System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BraveniaDesignerDocument));
           this.toolStrip1 = new System.Windows.Forms.ToolStrip();
           this.btnLanguageDefault = new System.Windows.Forms.ToolStripButton();
           this.cboLanguages = new System.Windows.Forms.ToolStripComboBox();
           this.lblFont = new System.Windows.Forms.ToolStripLabel();
           this.cboFont = new System.Windows.Forms.ToolStripComboBox();
           this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
           this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
           this.cboFontSize = new System.Windows.Forms.ToolStripComboBox();
           this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
           this.btnBold = new System.Windows.Forms.ToolStripButton();
           this.btnItalic = new System.Windows.Forms.ToolStripButton();
           this.btnUnder = new System.Windows.Forms.ToolStripButton();
           this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
           this.btnLeft = new System.Windows.Forms.ToolStripButton();
           this.btnCenter = new System.Windows.Forms.ToolStripButton();
           this.btnRight = new System.Windows.Forms.ToolStripButton();
           this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
           this.btncopy = new System.Windows.Forms.ToolStripButton();
           this.btnpaste = new System.Windows.Forms.ToolStripButton();
           this.btncut = new System.Windows.Forms.ToolStripButton();
           this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
           this.btnColor = new System.Windows.Forms.ToolStripButton();
           this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
           this.aux1 = new System.Windows.Forms.ToolStripButton();
           this.aux2 = new System.Windows.Forms.ToolStripButton();
           this.aux3 = new System.Windows.Forms.ToolStripButton();
           this.tabDoc = new System.Windows.Forms.TabControl();
           this.tabDocument = new System.Windows.Forms.TabPage();
           this.rtxtdocumentationENG = new Bravenia.TalviVan.CommonControls.Corrector.BraveniaTextCorrector();
           this.rtxtDocumentation = new Bravenia.TalviVan.CommonControls.Corrector.BraveniaTextCorrector();
           this.ColorDiag = new System.Windows.Forms.ColorDialog();
           this.toolStrip1.SuspendLayout();
           this.tabDoc.SuspendLayout();
           this.tabDocument.SuspendLayout();
           this.SuspendLayout();
           // 
           // toolStrip1
           // 
           this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
           this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnLanguageDefault,
            this.cboLanguages,
            this.lblFont,
            this.cboFont,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.cboFontSize,
            this.toolStripSeparator2,
            this.btnBold,
            this.btnItalic,
            this.btnUnder,
            this.toolStripSeparator3,
            this.btnLeft,
            this.btnCenter,
            this.btnRight,
            this.toolStripSeparator4,
            this.btncopy,
            this.btnpaste,
            this.btncut,
            this.toolStripSeparator5,
            this.btnColor,
            this.toolStripButton1,
            this.aux1,
            this.aux2,
            this.aux3});
           resources.ApplyResources(this.toolStrip1, "toolStrip1");
           this.toolStrip1.Name = "toolStrip1";
           this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
           // 
           // btnLanguageDefault
           // 
           this.btnLanguageDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           resources.ApplyResources(this.btnLanguageDefault, "btnLanguageDefault");
           this.btnLanguageDefault.Name = "btnLanguageDefault";
           this.btnLanguageDefault.Click += new System.EventHandler(this.btnLanguageDefault_Click);
           // 
           // cboLanguages
           // 
           this.cboLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           this.cboLanguages.Name = "cboLanguages";
           resources.ApplyResources(this.cboLanguages, "cboLanguages");
           this.cboLanguages.SelectedIndexChanged += new System.EventHandler(this.cboLanguages_SelectedIndexChanged);
           this.cboLanguages.Click += new System.EventHandler(this.cboLanguages_Click);
           // 
           // lblFont
           // 
           this.lblFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           resources.ApplyResources(this.lblFont, "lblFont");
           this.lblFont.Name = "lblFont";
           // 
           // cboFont
           // 
           this.cboFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           this.cboFont.Name = "cboFont";
           resources.ApplyResources(this.cboFont, "cboFont");
           this.cboFont.SelectedIndexChanged += new System.EventHandler(this.cboFont_SelectedIndexChanged);
           // 
           // toolStripSeparator1
           // 
           this.toolStripSeparator1.Name = "toolStripSeparator1";
           resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
           // 
           // toolStripLabel1
           // 
           this.toolStripLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
           this.toolStripLabel1.Name = "toolStripLabel1";
           // 
           // cboFontSize
           // 
           this.cboFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           this.cboFontSize.Items.AddRange(new object[] {
            resources.GetString("cboFontSize.Items"),
            resources.GetString("cboFontSize.Items1"),
            resources.GetString("cboFontSize.Items2"),
            resources.GetString("cboFontSize.Items3"),
            resources.GetString("cboFontSize.Items4"),
            resources.GetString("cboFontSize.Items5"),
            resources.GetString("cboFontSize.Items6"),
            resources.GetString("cboFontSize.Items7"),
            resources.GetString("cboFontSize.Items8"),
            resources.GetString("cboFontSize.Items9"),
            resources.GetString("cboFontSize.Items10"),
            resources.GetString("cboFontSize.Items11"),
            resources.GetString("cboFontSize.Items12"),
            resources.GetString("cboFontSize.Items13"),
            resources.GetString("cboFontSize.Items14"),
            resources.GetString("cboFontSize.Items15"),
            resources.GetString("cboFontSize.Items16"),
            resources.GetString("cboFontSize.Items17")});
           this.cboFontSize.Name = "cboFontSize";
           resources.ApplyResources(this.cboFontSize, "cboFontSize");
           this.cboFontSize.SelectedIndexChanged += new System.EventHandler(this.cboFontSize_SelectedIndexChanged);
           // 
           // toolStripSeparator2
           // 
           this.toolStripSeparator2.Name = "toolStripSeparator2";
           resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
           // 
           // btnBold
           // 
           this.btnBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           resources.ApplyResources(this.btnBold, "btnBold");
           this.btnBold.Name = "btnBold";
           this.btnBold.Click += new System.EventHandler(this.btnBold_Click);
           // 
           // btnItalic
           // 
           this.btnItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           resources.ApplyResources(this.btnItalic, "btnItalic");
           this.btnItalic.Name = "btnItalic";
           this.btnItalic.Click += new System.EventHandler(this.btnItalic_Click);
           // 
           // btnUnder
           // 
           this.btnUnder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           resources.ApplyResources(this.btnUnder, "btnUnder");
           this.btnUnder.Name = "btnUnder";
           this.btnUnder.Click += new System.EventHandler(this.btnUnder_Click);
           // 
           // toolStripSeparator3
           // 
           this.toolStripSeparator3.Name = "toolStripSeparator3";
           resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
           // 
           // btnLeft
           // 
           this.btnLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           resources.ApplyResources(this.btnLeft, "btnLeft");
           this.btnLeft.Name = "btnLeft";
           this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
           // 
           // btnCenter
           // 
           this.btnCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           resources.ApplyResources(this.btnCenter, "btnCenter");
           this.btnCenter.Name = "btnCenter";
           this.btnCenter.Click += new System.EventHandler(this.btnCenter_Click);
           // 
           // btnRight
           // 
           this.btnRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           resources.ApplyResources(this.btnRight, "btnRight");
           this.btnRight.Name = "btnRight";
           this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
           // 
           // toolStripSeparator4
           // 
           this.toolStripSeparator4.Name = "toolStripSeparator4";
           resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
           // 
           // btncopy
           // 
           this.btncopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           resources.ApplyResources(this.btncopy, "btncopy");
           this.btncopy.Name = "btncopy";
           this.btncopy.Click += new System.EventHandler(this.btncopy_Click);
           // 
           // btnpaste
           // 
           this.btnpaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           resources.ApplyResources(this.btnpaste, "btnpaste");
           this.btnpaste.Name = "btnpaste";
           // 
           // btncut
           // 
           this.btncut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           resources.ApplyResources(this.btncut, "btncut");
           this.btncut.Name = "btncut";
           // 
           // toolStripSeparator5
           // 
           this.toolStripSeparator5.Name = "toolStripSeparator5";
           resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
           // 
           // btnColor
           // 
           this.btnColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           resources.ApplyResources(this.btnColor, "btnColor");
           this.btnColor.Name = "btnColor";
           this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
           // 
           // toolStripButton1
           // 
           this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
           this.toolStripButton1.Name = "toolStripButton1";
           this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
           // 
           // aux1
           // 
           this.aux1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           resources.ApplyResources(this.aux1, "aux1");
           this.aux1.Name = "aux1";
           // 
           // aux2
           // 
           this.aux2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           resources.ApplyResources(this.aux2, "aux2");
           this.aux2.Name = "aux2";
           // 
           // aux3
           // 
           this.aux3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           resources.ApplyResources(this.aux3, "aux3");
           this.aux3.Name = "aux3";
           // 
           // tabDoc
           // 
           this.tabDoc.Controls.Add(this.tabDocument);
           resources.ApplyResources(this.tabDoc, "tabDoc");
           this.tabDoc.Name = "tabDoc";
           this.tabDoc.SelectedIndex = 0;
           // 
           // tabDocument
           // 
           this.tabDocument.Controls.Add(this.rtxtdocumentationENG);
           this.tabDocument.Controls.Add(this.rtxtDocumentation);
           resources.ApplyResources(this.tabDocument, "tabDocument");
           this.tabDocument.Name = "tabDocument";
           this.tabDocument.UseVisualStyleBackColor = true;
           // 
           // rtxtdocumentationENG
           // 
           resources.ApplyResources(this.rtxtdocumentationENG, "rtxtdocumentationENG");
           this.rtxtdocumentationENG.BackColor = System.Drawing.Color.White;
           this.rtxtdocumentationENG.BorderColor = System.Drawing.Color.White;
           this.rtxtdocumentationENG.ErrorFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
           this.rtxtdocumentationENG.ErrorFontColor = System.Drawing.Color.Red;
           this.rtxtdocumentationENG.IgnoreUpperCase = false;
           this.rtxtdocumentationENG.LanguajeCorrector = Bravenia.TalviVan.CommonControls.Corrector.BraveniaTextCorrector.LanguajeDictionary.Spanish;
           this.rtxtdocumentationENG.Name = "rtxtdocumentationENG";
           this.rtxtdocumentationENG.NormalFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.rtxtdocumentationENG.NormalFontColor = System.Drawing.SystemColors.WindowText;
           // 
           // rtxtDocumentation
           // 
           resources.ApplyResources(this.rtxtDocumentation, "rtxtDocumentation");
           this.rtxtDocumentation.BackColor = System.Drawing.Color.White;
           this.rtxtDocumentation.BorderColor = System.Drawing.Color.White;
           this.rtxtDocumentation.ErrorFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
           this.rtxtDocumentation.ErrorFontColor = System.Drawing.Color.Red;
           this.rtxtDocumentation.IgnoreUpperCase = false;
           this.rtxtDocumentation.LanguajeCorrector = Bravenia.TalviVan.CommonControls.Corrector.BraveniaTextCorrector.LanguajeDictionary.Spanish;
           this.rtxtDocumentation.Name = "rtxtDocumentation";
           this.rtxtDocumentation.NormalFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.rtxtDocumentation.NormalFontColor = System.Drawing.SystemColors.WindowText;
           // 
           // ColorDiag
           // 
           resources.ApplyResources(this.ColorDiag, "ColorDiag");
           // 
           // BraveniaDesignerDocument
           // 
           resources.ApplyResources(this, "$this");
           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
           this.Controls.Add(this.tabDoc);
           this.Controls.Add(this.toolStrip1);
           this.Name = "BraveniaDesignerDocument";
           this.Load += new System.EventHandler(this.JalrevikDesignerDocument_Load);
           this.toolStrip1.ResumeLayout(false);
           this.toolStrip1.PerformLayout();
           this.tabDoc.ResumeLayout(false);
           this.tabDocument.ResumeLayout(false);
           this.tabDocument.PerformLayout();
           this.ResumeLayout(false);
           this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel lblFont;
        private System.Windows.Forms.ToolStripComboBox cboFont;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox cboFontSize;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnBold;
        private System.Windows.Forms.ToolStripButton btnItalic;
        private System.Windows.Forms.ToolStripButton btnUnder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnLeft;
        private System.Windows.Forms.ToolStripButton btnCenter;
        private System.Windows.Forms.ToolStripButton btnRight;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btncopy;
        private System.Windows.Forms.ToolStripButton btnpaste;
        private System.Windows.Forms.ToolStripButton btncut;
        private System.Windows.Forms.TabControl tabDoc;
        private System.Windows.Forms.TabPage tabDocument;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton btnColor;
        private System.Windows.Forms.ColorDialog ColorDiag;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton aux1;
        private System.Windows.Forms.ToolStripButton aux2;
        private System.Windows.Forms.ToolStripButton aux3;
        private System.Windows.Forms.ToolStripComboBox cboLanguages;
        private System.Windows.Forms.ToolStripButton btnLanguageDefault;
        private Bravenia.TalviVan.CommonControls.Corrector.BraveniaTextCorrector rtxtDocumentation;
        private Bravenia.TalviVan.CommonControls.Corrector.BraveniaTextCorrector rtxtdocumentationENG;
    }
}
