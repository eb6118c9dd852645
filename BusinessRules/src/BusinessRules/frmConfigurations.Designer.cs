namespace BusinessRules
{
    partial class frmConfigurations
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigurations));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dgrRules = new System.Windows.Forms.DataGridView();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.btnNewRule = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.btnModifyRule = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDeleteRule = new System.Windows.Forms.ToolStripButton();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grdTypesRules = new System.Windows.Forms.DataGridView();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.btnNewRuleType = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnModifyRuleType = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDeleteRuleType = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton14 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.toolStrip5 = new System.Windows.Forms.ToolStrip();
            this.btnNewAttribute = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.btnModifyAttribute = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDeleteAttribute = new System.Windows.Forms.ToolStripButton();
            this.grdTypesAttributes = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.gridRules1 = new System.Windows.Forms.DataGridView();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrRules)).BeginInit();
            this.toolStrip3.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTypesRules)).BeginInit();
            this.toolStrip4.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.toolStrip5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTypesAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRules1)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(5, 5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(723, 368);
            this.tabControl1.TabIndex = 19;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.dgrRules);
            this.tabPage4.Controls.Add(this.toolStrip3);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(715, 342);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Business Rules";
            // 
            // dgrRules
            // 
            this.dgrRules.AllowUserToAddRows = false;
            this.dgrRules.AllowUserToDeleteRows = false;
            this.dgrRules.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgrRules.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgrRules.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgrRules.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgrRules.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgrRules.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgrRules.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgrRules.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgrRules.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgrRules.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgrRules.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgrRules.Location = new System.Drawing.Point(0, 25);
            this.dgrRules.MultiSelect = false;
            this.dgrRules.Name = "dgrRules";
            this.dgrRules.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Turquoise;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgrRules.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgrRules.RowHeadersVisible = false;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgrRules.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgrRules.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgrRules.Size = new System.Drawing.Size(715, 314);
            this.dgrRules.TabIndex = 17;
            // 
            // toolStrip3
            // 
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewRule,
            this.toolStripSeparator10,
            this.btnModifyRule,
            this.toolStripSeparator13,
            this.btnDeleteRule});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(715, 25);
            this.toolStrip3.TabIndex = 16;
            this.toolStrip3.TabStop = true;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // btnNewRule
            // 
            this.btnNewRule.Image = ((System.Drawing.Image)(resources.GetObject("btnNewRule.Image")));
            this.btnNewRule.Name = "btnNewRule";
            this.btnNewRule.Size = new System.Drawing.Size(48, 22);
            this.btnNewRule.Text = "New";
            this.btnNewRule.Click += new System.EventHandler(this.btnNewRule_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // btnModifyRule
            // 
            this.btnModifyRule.Image = ((System.Drawing.Image)(resources.GetObject("btnModifyRule.Image")));
            this.btnModifyRule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnModifyRule.Name = "btnModifyRule";
            this.btnModifyRule.Size = new System.Drawing.Size(45, 22);
            this.btnModifyRule.Text = "&Edit";
            this.btnModifyRule.Click += new System.EventHandler(this.btnModifyRule_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // btnDeleteRule
            // 
            this.btnDeleteRule.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteRule.Image")));
            this.btnDeleteRule.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteRule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteRule.Name = "btnDeleteRule";
            this.btnDeleteRule.Size = new System.Drawing.Size(58, 22);
            this.btnDeleteRule.Text = "&Delete";
            this.btnDeleteRule.Click += new System.EventHandler(this.btnDeleteRule_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.grdTypesRules);
            this.tabPage1.Controls.Add(this.toolStrip4);
            this.tabPage1.Controls.Add(this.toolStrip1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(715, 342);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Rules Types";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // grdTypesRules
            // 
            this.grdTypesRules.AllowUserToAddRows = false;
            this.grdTypesRules.AllowUserToDeleteRows = false;
            this.grdTypesRules.AllowUserToResizeRows = false;
            this.grdTypesRules.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdTypesRules.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grdTypesRules.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdTypesRules.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdTypesRules.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grdTypesRules.GridColor = System.Drawing.Color.Gainsboro;
            this.grdTypesRules.Location = new System.Drawing.Point(0, 25);
            this.grdTypesRules.MultiSelect = false;
            this.grdTypesRules.Name = "grdTypesRules";
            this.grdTypesRules.ReadOnly = true;
            this.grdTypesRules.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdTypesRules.Size = new System.Drawing.Size(715, 314);
            this.grdTypesRules.TabIndex = 29;
            // 
            // toolStrip4
            // 
            this.toolStrip4.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewRuleType,
            this.toolStripSeparator7,
            this.btnModifyRuleType,
            this.toolStripSeparator9,
            this.btnDeleteRuleType});
            this.toolStrip4.Location = new System.Drawing.Point(0, 0);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(715, 25);
            this.toolStrip4.TabIndex = 26;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // btnNewRuleType
            // 
            this.btnNewRuleType.Image = global::BriteNex.Resource1.page_white;
            this.btnNewRuleType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewRuleType.Name = "btnNewRuleType";
            this.btnNewRuleType.Size = new System.Drawing.Size(48, 22);
            this.btnNewRuleType.Text = "&New";
            this.btnNewRuleType.Click += new System.EventHandler(this.btnNewRuleType_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // btnModifyRuleType
            // 
            this.btnModifyRuleType.Image = global::BriteNex.Resource1.pencil;
            this.btnModifyRuleType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnModifyRuleType.Name = "btnModifyRuleType";
            this.btnModifyRuleType.Size = new System.Drawing.Size(45, 22);
            this.btnModifyRuleType.Text = "&Edit";
            this.btnModifyRuleType.Click += new System.EventHandler(this.btnModifyRuleType_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // btnDeleteRuleType
            // 
            this.btnDeleteRuleType.Image = global::BriteNex.Resource1.cross;
            this.btnDeleteRuleType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteRuleType.Name = "btnDeleteRuleType";
            this.btnDeleteRuleType.Size = new System.Drawing.Size(58, 22);
            this.btnDeleteRuleType.Text = "&Delete";
            this.btnDeleteRuleType.Click += new System.EventHandler(this.btnDeleteRuleType_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton10,
            this.toolStripSeparator1,
            this.toolStripButton11,
            this.toolStripSeparator2,
            this.toolStripButton12,
            this.toolStripSeparator3,
            this.toolStripButton13,
            this.toolStripSeparator15,
            this.toolStripButton14,
            this.toolStripSeparator19});
            this.toolStrip1.Location = new System.Drawing.Point(3, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(709, 25);
            this.toolStrip1.TabIndex = 21;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.Image = global::BriteNex.Resource1.page_white;
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(48, 22);
            this.toolStripButton10.Text = "&New";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.Image = global::BriteNex.Resource1.disk;
            this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new System.Drawing.Size(51, 22);
            this.toolStripButton11.Text = "&Save";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.Image = global::BriteNex.Resource1.cross;
            this.toolStripButton12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Size = new System.Drawing.Size(58, 22);
            this.toolStripButton12.Text = "&Delete";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.Image = global::BriteNex.Resource1.pencil;
            this.toolStripButton13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Size = new System.Drawing.Size(45, 22);
            this.toolStripButton13.Text = "&Edit";
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton14
            // 
            this.toolStripButton14.Image = global::BriteNex.Resource1.cancel;
            this.toolStripButton14.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton14.Name = "toolStripButton14";
            this.toolStripButton14.Size = new System.Drawing.Size(59, 22);
            this.toolStripButton14.Text = "&Cancel";
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(6, 25);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.toolStrip5);
            this.tabPage2.Controls.Add(this.grdTypesAttributes);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(715, 342);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Attributes";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // toolStrip5
            // 
            this.toolStrip5.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewAttribute,
            this.toolStripSeparator8,
            this.btnModifyAttribute,
            this.toolStripSeparator12,
            this.btnDeleteAttribute});
            this.toolStrip5.Location = new System.Drawing.Point(0, 0);
            this.toolStrip5.Name = "toolStrip5";
            this.toolStrip5.Size = new System.Drawing.Size(715, 25);
            this.toolStrip5.TabIndex = 23;
            this.toolStrip5.TabStop = true;
            this.toolStrip5.Text = "toolStrip5";
            // 
            // btnNewAttribute
            // 
            this.btnNewAttribute.Image = global::BriteNex.Resource1.page_white;
            this.btnNewAttribute.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewAttribute.Name = "btnNewAttribute";
            this.btnNewAttribute.Size = new System.Drawing.Size(48, 22);
            this.btnNewAttribute.Text = "&New";
            this.btnNewAttribute.Click += new System.EventHandler(this.btnNewAttribute_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // btnModifyAttribute
            // 
            this.btnModifyAttribute.Image = ((System.Drawing.Image)(resources.GetObject("btnModifyAttribute.Image")));
            this.btnModifyAttribute.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnModifyAttribute.Name = "btnModifyAttribute";
            this.btnModifyAttribute.Size = new System.Drawing.Size(45, 22);
            this.btnModifyAttribute.Text = "&Edit";
            this.btnModifyAttribute.Click += new System.EventHandler(this.btnModifyAttribute_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // btnDeleteAttribute
            // 
            this.btnDeleteAttribute.Image = global::BriteNex.Resource1.cross;
            this.btnDeleteAttribute.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteAttribute.Name = "btnDeleteAttribute";
            this.btnDeleteAttribute.Size = new System.Drawing.Size(58, 22);
            this.btnDeleteAttribute.Text = "&Delete";
            this.btnDeleteAttribute.Click += new System.EventHandler(this.btnDeleteAttribute_Click);
            // 
            // grdTypesAttributes
            // 
            this.grdTypesAttributes.AllowUserToAddRows = false;
            this.grdTypesAttributes.AllowUserToDeleteRows = false;
            this.grdTypesAttributes.AllowUserToOrderColumns = true;
            this.grdTypesAttributes.AllowUserToResizeRows = false;
            this.grdTypesAttributes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdTypesAttributes.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdTypesAttributes.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grdTypesAttributes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdTypesAttributes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdTypesAttributes.GridColor = System.Drawing.Color.Gainsboro;
            this.grdTypesAttributes.Location = new System.Drawing.Point(0, 25);
            this.grdTypesAttributes.Name = "grdTypesAttributes";
            this.grdTypesAttributes.ReadOnly = true;
            this.grdTypesAttributes.Size = new System.Drawing.Size(715, 314);
            this.grdTypesAttributes.TabIndex = 22;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "";
            this.Column1.Image = ((System.Drawing.Image)(resources.GetObject("Column1.Image")));
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.ToolTipText = "Eliminar Condicion de la regla";
            this.Column1.Width = 5;
            // 
            // gridRules1
            // 
            this.gridRules1.AllowUserToAddRows = false;
            this.gridRules1.AllowUserToDeleteRows = false;
            this.gridRules1.AllowUserToResizeColumns = false;
            this.gridRules1.AllowUserToResizeRows = false;
            this.gridRules1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.gridRules1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridRules1.BackgroundColor = System.Drawing.Color.White;
            this.gridRules1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridRules1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridRules1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridRules1.ColumnHeadersVisible = false;
            this.gridRules1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.gridRules1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridRules1.EnableHeadersVisualStyles = false;
            this.gridRules1.GridColor = System.Drawing.Color.White;
            this.gridRules1.Location = new System.Drawing.Point(5, 10);
            this.gridRules1.Name = "gridRules1";
            this.gridRules1.ReadOnly = true;
            this.gridRules1.RowHeadersVisible = false;
            this.gridRules1.Size = new System.Drawing.Size(647, 173);
            this.gridRules1.TabIndex = 6;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.gridRules1);
            this.groupBox5.Location = new System.Drawing.Point(22, 142);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(659, 190);
            this.groupBox5.TabIndex = 20;
            this.groupBox5.TabStop = false;
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // frmConfigurations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 384);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfigurations";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Business Rules Manager";
            this.Load += new System.EventHandler(this.frmConfigurations_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrRules)).EndInit();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTypesRules)).EndInit();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.toolStrip5.ResumeLayout(false);
            this.toolStrip5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTypesAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRules1)).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.DataGridView dgrRules;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton btnNewRule;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton btnModifyRule;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton btnDeleteRule;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripButton toolStripButton14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView grdTypesAttributes;
        private System.Windows.Forms.DataGridViewImageColumn Column1;
        private System.Windows.Forms.DataGridView gridRules1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripButton btnNewRuleType;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton btnDeleteRuleType;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton btnModifyRuleType;
        private System.Windows.Forms.ToolStrip toolStrip5;
        private System.Windows.Forms.ToolStripButton btnNewAttribute;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton btnModifyAttribute;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton btnDeleteAttribute;
        private System.Windows.Forms.DataGridView grdTypesRules;
    }
}
