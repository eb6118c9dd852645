/*
 * Edits one business rule in a modal Windows Forms dialog. The rule has a header (name,
 * description, type, priority and enabled flag), a list of AND/OR conditions held in an in-memory
 * DataTable bound to the grid, and a true or false return value. Every read and write goes through
 * the shared PBRESIClient, reusing one InvokeRequest whose MethodName and ParamList are set before
 * each Invoke, and replies come back as strings parsed as booleans, integers or XML datasets. The
 * caller sets Request, PBRESIClient and Resmng, then calls AddNewRule or EditRule, which set the
 * mode and open the dialog; the Load handler translates captions, fills the type and attribute
 * combos, builds the table columns and, when editing, reads the stored rule and its conditions.
 * Saving validates the header, inserts or updates the rule, then deletes and rewrites all its
 * conditions and its result. Change handlers raise a flag that makes any close ask before
 * discarding edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using BriteNex.TeldeVex;
using BusinessRules.Classes;
using JALREVIK.BPMSuite.DigitalGate.SiteHelper;

namespace BusinessRules
{
    /// <summary>
    /// Modal editor for a single business rule, opened through AddNewRule or EditRule. Request,
    /// PBRESIClient and Resmng must be set first, because the Load handler uses them at once.
    /// </summary>
    public class frmBusinessRule : Form
    {
        /// <summary>
        /// The pattern is applied one character at a time. Inside the brackets '|' is a literal, so
        /// the pipe itself is accepted along with letters, digits, the listed accented letters, - _
        /// + . ( ) and whitespace.
        /// </summary>
        private const string REGEX_NAME = @"^[a-zA-Z0-9|á|é|í|ó|ú|ñ|Ñ|\-|_|+|.|\s|(|)]+$";

        //Catalogo de columnas ecRuleConditions
        private const int ecEliminar = 0;
        /// <summary>
        /// The ec* indexes count grid cells, not table columns. The delete image column from the
        /// designer sits at cell 0 and the six bound columns "0" to "5" follow it. So cell 1 holds
        /// table column "0" (AND/OR), cell 2 the attribute, cell 3 the operator and cell 4 the
        /// value.
        /// </summary>
        private const int ecCondition = 1;
        /// <summary>
        /// SaveConditions reads the attribute, operator, value and connector cells through these
        /// indexes, and FormatDgrConditions sizes columns by them, so the order in which the Load
        /// handler adds the table columns must stay in step with these constants.
        /// </summary>
        private const int ecAtrName = 2;
        private const int ecOperation = 3;
        private const int ecValue = 4;
        
        private Label lblBusinessRulesTitle;
        private GroupBox groupBox4;
        private CheckBox chkEnabled;
        private TextBox txtDescripcion;
        private TextBox txtName;
        private TextBox txtId;
        private Label lblPriority;
        private Label lblType;
        private Label lblDescription;
        private Label lblRule;
        private GroupBox groupBox8;
        private ToolStrip toolStrip3;
        private ToolStripButton btnSave_Rule;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton btnCancel_Rule;
        private Label lblConfigurationTitle;
        private GroupBox groupBox1;
        /// <summary>
        /// txtvalue1 and cbovalor11 sit in the same spot; the attribute handler makes exactly one
        /// of them visible, and btnAddCondition_Click reads the value from whichever is visible.
        /// </summary>
        private TextBox txtvalue1;
        private Button btnAddCondition;
        private ComboBox cbovalor11;
        private ComboBox cboOperador11;
        private ComboBox cboAtributos1;
        private GroupBox groupBox9;
        private DataGridView gridRules11;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private GroupBox groupBox3;
        /// <summary>
        /// The Load handler replaces the designer's two items with translated texts; only the
        /// selected index matters when the result is saved.
        /// </summary>
        private ComboBox cboResultado;
        private Label lblReturnValue;
        /// <summary>
        /// Its text, AND or OR, is copied into each new grid row as the connector to the previous
        /// condition; CheckFirstCondition disables it while the grid is empty.
        /// </summary>
        private ComboBox cboCondicion1;
        private ComboBox cboPrioridad;
        private ComboBox cboTipo;
        private ErrorProvider errorProvider1;
        private ToolTip toolTipBusinessRules;

        /// <summary>
        /// Stays 0 until AddNewRule sets 1 or EditRule sets 2; with 0 the Load handler reads no
        /// stored rule and ValidarCampos skips the empty-name check.
        /// </summary>
        private int m_iAccion;
        /// <summary>
        /// One request object is reused for every call. Its MethodName and ParamList are
        /// overwritten each time, so each call sets both.
        /// </summary>
        InvokeRequest oRequest;
        /// <summary>
        /// The field is static, so a client set through any instance is shared by all instances of
        /// this form.
        /// </summary>
        private static PBRESIClient m_oClient;
        /// <summary>
        /// Source of every caption and message text; Traducciones, the first step of the Load
        /// handler, reads it, so it must be set before the dialog is shown.
        /// </summary>
        private System.Resources.ResourceManager m_oResmng;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// oDT becomes oDS.Tables[0] in the Load handler, where its six string columns "0" to "5"
        /// are added; cargarcondicion appends rows to it and the grid shows its DefaultView.
        /// </summary>
        private DataSet oDS = new DataSet();
        private DataTable oDT = new DataTable();
        private string LastCondition = "and";
        /// <summary>
        /// Raised by the header change handlers and by adding a condition; cleared at the end of
        /// the Load handler and after a successful save. FormClosing prompts while it is set.
        /// </summary>
        private bool m_bChanges = false;
        /// <summary>
        /// Raised when a condition is added or deleted. For an edit, ValidarCampos makes the server
        /// precondition call only when this flag or a disable is pending.
        /// </summary>
        private bool m_bChangesInConditions = false;
        /// <summary>
        /// Holds the enabled state read from the stored rule; it stays false for a new rule, so a
        /// disable can only be detected on edit.
        /// </summary>
        private bool m_bEnabledBD = false;

        /// <summary>
        /// components owns the error provider and the tooltip created in InitializeComponent, so
        /// disposing it releases both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. All header inputs start disabled until AddNewRule or EditRule
        /// enables them, and the grid is read-only with only the delete image column until the
        /// first condition binds the table.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBusinessRule));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblBusinessRulesTitle = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cboPrioridad = new System.Windows.Forms.ComboBox();
            this.cboTipo = new System.Windows.Forms.ComboBox();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtId = new System.Windows.Forms.TextBox();
            this.lblPriority = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblRule = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.btnSave_Rule = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCancel_Rule = new System.Windows.Forms.ToolStripButton();
            this.lblConfigurationTitle = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboCondicion1 = new System.Windows.Forms.ComboBox();
            this.txtvalue1 = new System.Windows.Forms.TextBox();
            this.btnAddCondition = new System.Windows.Forms.Button();
            this.cbovalor11 = new System.Windows.Forms.ComboBox();
            this.cboOperador11 = new System.Windows.Forms.ComboBox();
            this.cboAtributos1 = new System.Windows.Forms.ComboBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.gridRules11 = new System.Windows.Forms.DataGridView();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cboResultado = new System.Windows.Forms.ComboBox();
            this.lblReturnValue = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTipBusinessRules = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox4.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRules11)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBusinessRulesTitle
            // 
            this.lblBusinessRulesTitle.AutoSize = true;
            this.lblBusinessRulesTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblBusinessRulesTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBusinessRulesTitle.Location = new System.Drawing.Point(8, 29);
            this.lblBusinessRulesTitle.Name = "lblBusinessRulesTitle";
            this.lblBusinessRulesTitle.Size = new System.Drawing.Size(106, 15);
            this.lblBusinessRulesTitle.TabIndex = 22;
            this.lblBusinessRulesTitle.Text = "Business Rules";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cboPrioridad);
            this.groupBox4.Controls.Add(this.cboTipo);
            this.groupBox4.Controls.Add(this.chkEnabled);
            this.groupBox4.Controls.Add(this.txtDescripcion);
            this.groupBox4.Controls.Add(this.txtName);
            this.groupBox4.Controls.Add(this.txtId);
            this.groupBox4.Controls.Add(this.lblPriority);
            this.groupBox4.Controls.Add(this.lblType);
            this.groupBox4.Controls.Add(this.lblDescription);
            this.groupBox4.Controls.Add(this.lblRule);
            this.groupBox4.Location = new System.Drawing.Point(9, 46);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(599, 102);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            // 
            // cboPrioridad
            // 
            this.cboPrioridad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrioridad.Enabled = false;
            this.cboPrioridad.FormattingEnabled = true;
            this.cboPrioridad.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cboPrioridad.Location = new System.Drawing.Point(361, 67);
            this.cboPrioridad.Name = "cboPrioridad";
            this.cboPrioridad.Size = new System.Drawing.Size(47, 21);
            this.cboPrioridad.TabIndex = 8;
            this.cboPrioridad.SelectedIndexChanged += new System.EventHandler(this.cboPrioridad_SelectedIndexChanged);
            // 
            // cboTipo
            // 
            this.cboTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipo.Enabled = false;
            this.cboTipo.FormattingEnabled = true;
            this.cboTipo.Location = new System.Drawing.Point(81, 66);
            this.cboTipo.Name = "cboTipo";
            this.cboTipo.Size = new System.Drawing.Size(170, 21);
            this.cboTipo.TabIndex = 6;
            this.cboTipo.SelectedIndexChanged += new System.EventHandler(this.cboTipo_SelectedIndexChanged);
            // 
            // chkEnabled
            // 
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.Checked = true;
            this.chkEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnabled.Enabled = false;
            this.chkEnabled.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkEnabled.Location = new System.Drawing.Point(489, 71);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(65, 17);
            this.chkEnabled.TabIndex = 9;
            this.chkEnabled.Text = "Enabled";
            this.chkEnabled.UseVisualStyleBackColor = true;
            this.chkEnabled.CheckStateChanged += new System.EventHandler(this.chkEnabled_CheckStateChanged);
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.Enabled = false;
            this.txtDescripcion.Location = new System.Drawing.Point(81, 38);
            this.txtDescripcion.MaxLength = 50;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(473, 20);
            this.txtDescripcion.TabIndex = 4;
            this.txtDescripcion.TextChanged += new System.EventHandler(this.txtDescripcion_TextChanged);
            // 
            // txtName
            // 
            this.txtName.Enabled = false;
            this.txtName.Location = new System.Drawing.Point(134, 12);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(420, 20);
            this.txtName.TabIndex = 2;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
            // 
            // txtId
            // 
            this.txtId.Enabled = false;
            this.txtId.Location = new System.Drawing.Point(81, 12);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(47, 20);
            this.txtId.TabIndex = 1;
            // 
            // lblPriority
            // 
            this.lblPriority.AutoSize = true;
            this.lblPriority.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPriority.Location = new System.Drawing.Point(293, 70);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(41, 13);
            this.lblPriority.TabIndex = 7;
            this.lblPriority.Text = "Priority:";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblType.Location = new System.Drawing.Point(12, 69);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(34, 13);
            this.lblType.TabIndex = 5;
            this.lblType.Text = "Type:";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDescription.Location = new System.Drawing.Point(12, 38);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(63, 13);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "Description:";
            // 
            // lblRule
            // 
            this.lblRule.AutoSize = true;
            this.lblRule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRule.Location = new System.Drawing.Point(12, 12);
            this.lblRule.Name = "lblRule";
            this.lblRule.Size = new System.Drawing.Size(36, 13);
            this.lblRule.TabIndex = 0;
            this.lblRule.Text = "Rule*:";
            // 
            // groupBox8
            // 
            this.groupBox8.Location = new System.Drawing.Point(15, 101);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(682, 54);
            this.groupBox8.TabIndex = 20;
            this.groupBox8.TabStop = false;
            // 
            // toolStrip3
            // 
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave_Rule,
            this.toolStripSeparator7,
            this.btnCancel_Rule});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(617, 25);
            this.toolStrip3.TabIndex = 99;
            this.toolStrip3.TabStop = true;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // btnSave_Rule
            // 
            this.btnSave_Rule.Image = global::BriteNex.Resource1.disk;
            this.btnSave_Rule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave_Rule.Name = "btnSave_Rule";
            this.btnSave_Rule.Size = new System.Drawing.Size(52, 22);
            this.btnSave_Rule.Text = "&Save";
            this.btnSave_Rule.Click += new System.EventHandler(this.btnSave_Rule_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // btnCancel_Rule
            // 
            this.btnCancel_Rule.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel_Rule.Image")));
            this.btnCancel_Rule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCancel_Rule.Name = "btnCancel_Rule";
            this.btnCancel_Rule.Size = new System.Drawing.Size(60, 22);
            this.btnCancel_Rule.Text = "&Cancel";
            this.btnCancel_Rule.Click += new System.EventHandler(this.btnCancel_Rule_Click);
            // 
            // lblConfigurationTitle
            // 
            this.lblConfigurationTitle.AutoSize = true;
            this.lblConfigurationTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblConfigurationTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblConfigurationTitle.Location = new System.Drawing.Point(8, 154);
            this.lblConfigurationTitle.Name = "lblConfigurationTitle";
            this.lblConfigurationTitle.Size = new System.Drawing.Size(93, 15);
            this.lblConfigurationTitle.TabIndex = 1;
            this.lblConfigurationTitle.Text = "Configuration";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboCondicion1);
            this.groupBox1.Controls.Add(this.txtvalue1);
            this.groupBox1.Controls.Add(this.btnAddCondition);
            this.groupBox1.Controls.Add(this.cbovalor11);
            this.groupBox1.Controls.Add(this.cboOperador11);
            this.groupBox1.Controls.Add(this.cboAtributos1);
            this.groupBox1.Location = new System.Drawing.Point(9, 169);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(599, 78);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // cboCondicion1
            // 
            this.cboCondicion1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCondicion1.FormattingEnabled = true;
            this.cboCondicion1.Items.AddRange(new object[] {
            "AND",
            "OR"});
            this.cboCondicion1.Location = new System.Drawing.Point(9, 21);
            this.cboCondicion1.Name = "cboCondicion1";
            this.cboCondicion1.Size = new System.Drawing.Size(51, 21);
            this.cboCondicion1.TabIndex = 0;
            this.cboCondicion1.SelectedIndexChanged += new System.EventHandler(this.cboCondicion1_SelectedIndexChanged);
            // 
            // txtvalue1
            // 
            this.txtvalue1.Location = new System.Drawing.Point(385, 22);
            this.txtvalue1.MaxLength = 36;
            this.txtvalue1.Name = "txtvalue1";
            this.txtvalue1.Size = new System.Drawing.Size(204, 20);
            this.txtvalue1.TabIndex = 3;
            this.txtvalue1.Visible = false;
            // 
            // btnAddCondition
            // 
            this.btnAddCondition.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAddCondition.Location = new System.Drawing.Point(460, 48);
            this.btnAddCondition.Name = "btnAddCondition";
            this.btnAddCondition.Size = new System.Drawing.Size(129, 23);
            this.btnAddCondition.TabIndex = 4;
            this.btnAddCondition.Text = "Add Condition";
            this.btnAddCondition.UseVisualStyleBackColor = true;
            this.btnAddCondition.Click += new System.EventHandler(this.btnAddCondition_Click);
            // 
            // cbovalor11
            // 
            this.cbovalor11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbovalor11.FormattingEnabled = true;
            this.cbovalor11.Location = new System.Drawing.Point(386, 22);
            this.cbovalor11.Name = "cbovalor11";
            this.cbovalor11.Size = new System.Drawing.Size(204, 21);
            this.cbovalor11.TabIndex = 4;
            // 
            // cboOperador11
            // 
            this.cboOperador11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOperador11.FormattingEnabled = true;
            this.cboOperador11.Location = new System.Drawing.Point(334, 21);
            this.cboOperador11.Name = "cboOperador11";
            this.cboOperador11.Size = new System.Drawing.Size(49, 21);
            this.cboOperador11.TabIndex = 2;
            // 
            // cboAtributos1
            // 
            this.cboAtributos1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAtributos1.FormattingEnabled = true;
            this.cboAtributos1.Location = new System.Drawing.Point(63, 21);
            this.cboAtributos1.Name = "cboAtributos1";
            this.cboAtributos1.Size = new System.Drawing.Size(268, 21);
            this.cboAtributos1.TabIndex = 1;
            this.cboAtributos1.SelectedIndexChanged += new System.EventHandler(this.cboAtributos1_SelectedIndexChanged);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.gridRules11);
            this.groupBox9.Location = new System.Drawing.Point(9, 247);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(599, 190);
            this.groupBox9.TabIndex = 3;
            this.groupBox9.TabStop = false;
            // 
            // gridRules11
            // 
            this.gridRules11.AllowUserToAddRows = false;
            this.gridRules11.AllowUserToDeleteRows = false;
            this.gridRules11.AllowUserToOrderColumns = true;
            this.gridRules11.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.gridRules11.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gridRules11.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridRules11.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridRules11.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.gridRules11.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridRules11.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridRules11.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridRules11.ColumnHeadersVisible = false;
            this.gridRules11.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn2});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridRules11.DefaultCellStyle = dataGridViewCellStyle5;
            this.gridRules11.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridRules11.EnableHeadersVisualStyles = false;
            this.gridRules11.GridColor = System.Drawing.Color.White;
            this.gridRules11.Location = new System.Drawing.Point(6, 11);
            this.gridRules11.MultiSelect = false;
            this.gridRules11.Name = "gridRules11";
            this.gridRules11.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridRules11.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gridRules11.RowHeadersVisible = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            this.gridRules11.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.gridRules11.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridRules11.Size = new System.Drawing.Size(586, 173);
            this.gridRules11.TabIndex = 6;
            this.gridRules11.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridRules11_CellClick);
            // 
            // dataGridViewImageColumn2
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.NullValue = null;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewImageColumn2.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewImageColumn2.HeaderText = "";
            this.dataGridViewImageColumn2.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn2.Image")));
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn2.ToolTipText = "Eliminar Condicion de la regla";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cboResultado);
            this.groupBox3.Controls.Add(this.lblReturnValue);
            this.groupBox3.Location = new System.Drawing.Point(9, 437);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(599, 41);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            // 
            // cboResultado
            // 
            this.cboResultado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboResultado.FormattingEnabled = true;
            this.cboResultado.Items.AddRange(new object[] {
            "VERDADERO",
            "FALSO"});
            this.cboResultado.Location = new System.Drawing.Point(103, 14);
            this.cboResultado.Name = "cboResultado";
            this.cboResultado.Size = new System.Drawing.Size(123, 21);
            this.cboResultado.TabIndex = 1;
            this.cboResultado.SelectedIndexChanged += new System.EventHandler(this.cboResultado_SelectedIndexChanged);
            // 
            // lblReturnValue
            // 
            this.lblReturnValue.AutoSize = true;
            this.lblReturnValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblReturnValue.Location = new System.Drawing.Point(6, 17);
            this.lblReturnValue.Name = "lblReturnValue";
            this.lblReturnValue.Size = new System.Drawing.Size(78, 13);
            this.lblReturnValue.TabIndex = 0;
            this.lblReturnValue.Text = "Return Value =";
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // frmBusinessRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 484);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.lblConfigurationTitle);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip3);
            this.Controls.Add(this.lblBusinessRulesTitle);
            this.Controls.Add(this.groupBox4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBusinessRule";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Business Rules Editor";
            this.Load += new System.EventHandler(this.frmBusinessRule_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBusinessRule_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBusinessRule_KeyDown);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRules11)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Public Attributes

        /// <summary>
        /// Assign before AddNewRule or EditRule; the Load handler and every save step set fields on
        /// this object and pass it to the client.
        /// </summary>
        public InvokeRequest Request
        {
            get { return oRequest; }
            set { oRequest = value; }
        }

        /// <summary>
        /// The property shares its name with its type and reads and writes the static field, so it
        /// returns whatever client any instance last set.
        /// </summary>
        public PBRESIClient PBRESIClient
        {
            get { return m_oClient; }
            set { m_oClient = value; }
        }

        /// <summary>
        /// If this is left unset, Traducciones throws inside the Load handler, which logs the
        /// exception and rethrows it to the caller of ShowDialog.
        /// </summary>
        public ResourceManager Resmng
        {
            get { return m_oResmng; }
            set { m_oResmng = value; }
        }

        #endregion
        
        /// <summary>
        /// Only builds the controls; no data is read until the dialog is shown and its Load handler
        /// runs.
        /// </summary>
        public frmBusinessRule()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the save in steps: trim and validate the header, insert a new rule and read back
        /// its id or update an existing one, then rewrite the conditions. Each step runs only if
        /// the one before returned true, and the dialog closes only when the last one succeeds.
        /// </summary>
        private void btnSave_Rule_Click(object sender, EventArgs e)
        {

            int p_iRuleType;
            bool bResult = false;
            
            try
            {
                // Writing the trimmed name back can fire txtName_TextChanged, and every text in
                // the box has already passed the REGEX_NAME filter, so the name sent below is
                // filtered and trimmed.
                txtName.Text = txtName.Text.Trim();

                
                // When validation fails nothing is sent and bResult stays false, so the dialog
                // stays open with the error icons shown.
                if (ValidarCampos())
                {

                    // With no type selected the rule is saved with type 0.
                    if (cboTipo.SelectedItem == null)
                    {
                        p_iRuleType = 0;
                    }
                    else
                    {
                        p_iRuleType = (cboTipo.SelectedItem as RuleTypeComboItem).TypeId;
                    }


                    // m_iAccion is 1 for a new rule and 2 for an edit; AddNewRule or EditRule sets
                    // it before the dialog opens.
                    if (m_iAccion == 1 && txtId.Text == "")
                    {
                        // The add path also needs an empty id. If the insert succeeds but the
                        // conditions fail, txtId keeps the new id, so the next Save on the still
                        // open dialog takes the update path and does not insert the rule a second
                        // time.
                        oRequest.MethodName = "BusinessRulesInterface|BR_Brules_AddNew";
                        ParamList oPList = new ParamList();
                        oPList.Add("Name", txtName.Text.Trim());
                        oPList.Add("StrDescrip", txtDescripcion.Text.Trim());
                        oPList.Add("IntType", int.Parse(p_iRuleType.ToString()));
                        // Priority is sent as the combo text, "1" to "10", not as the combo index.
                        oPList.Add("StrPriority", cboPrioridad.Text.Trim());
                        oPList.Add("BEnabled", chkEnabled.Checked);
                        oRequest.ParamList = oPList.ToString();
                        InvokeResponse oResponse = (InvokeResponse)m_oClient.Invoke(oRequest);
                        // bool.Parse accepts only "true" or "false", ignoring case; any other
                        // reply throws, and the catch below logs it while the dialog stays open.
                        bResult = bool.Parse(oResponse.Result);

                        // The new id is read back right after the insert because SaveConditions
                        // parses txtId. An empty or non-numeric id there throws and the conditions
                        // are not saved.
                        if (bResult)
                        {
                            oRequest.MethodName = "BusinessRulesInterface|BR_Brules_GetLastId";
                            oRequest.ParamList = new ParamList().ToString();
                            
                            oResponse = (InvokeResponse)m_oClient.Invoke(oRequest);
                            int intId = int.Parse(oResponse.Result);
                            txtId.Text = intId.ToString();
                        }
                    }
                    else
                    {
                        // Edits send the id as text and no name. This path is also taken for a new
                        // rule whose insert has already gone through.
                        oRequest.MethodName = "BusinessRulesInterface|BR_Brules_UpdateRule";
                        ParamList oPList = new ParamList();
                        oPList.Add("Id", txtId.Text.Trim());
                        oPList.Add("StrDescrip", txtDescripcion.Text.Trim());
                        oPList.Add("IntType", p_iRuleType);
                        oPList.Add("StrPriority", cboPrioridad.Text.Trim());
                        oPList.Add("BEnabled", chkEnabled.Checked);
                        oRequest.ParamList = oPList.ToString();
                        InvokeResponse oResponse = (InvokeResponse)m_oClient.Invoke(oRequest);
                        bResult = bool.Parse(oResponse.Result);
                    }

                    if (bResult)
                    {
                        // The save counts as done only if the conditions are rewritten as well;
                        // SaveConditions shows its own message when it hits an exception.
                        bResult = SaveConditions();
                    }
                }


            }
            catch (Exception er)
            {
                // Errors here are only written to the event log under the exception's Source; no
                // message box is shown to the user.
                EventLog.WriteEntry(er.Source, er.Message + er.StackTrace, EventLogEntryType.Error);
            }

            finally
            {
            }


            // The dialog closes with OK only when the rule and every condition were saved. The
            // flag is cleared first so the close does not ask to discard changes.
            if (bResult)
            {
                m_bChanges = false;
                DialogResult = DialogResult.OK;
                this.Close();
            }

        }

        /// <summary>
        /// Prepares an empty, editable form for a new rule and shows it modally, returning the
        /// dialog's result.
        /// </summary>
        public DialogResult AddNewRule()
        {
            
            txtId.Text = "";
            txtDescripcion.Text = "";
            txtName.Text = "";
            txtName.Enabled = true;
            txtDescripcion.Enabled = true;
            cboTipo.Enabled = true;
            chkEnabled.Enabled = true;
            cboPrioridad.Enabled = true;
            // Index 0 is priority "1"; the Load handler selects the same index again before the
            // dialog appears.
            cboPrioridad.SelectedIndex = 0;
            
            // Types are filled only by the Load handler, so on a first show the combo is still
            // empty here, and CargarTipos then selects the first type itself.
            if (cboTipo.Items.Count > 0)
            {
                cboTipo.SelectedIndex = 0;
            }
            
            chkEnabled.Checked = true;

            // The mode must be set before ShowDialog because the Load handler, which runs inside
            // ShowDialog, reads it.
            m_iAccion = 1;
            txtName.Focus();
            // ShowDialog returns OK only after a successful save; the Cancel button sets Cancel.
            return this.ShowDialog();
        }

        /// <summary>
        /// Shows the dialog for an existing rule. Only the id is set here, and the Load handler
        /// reads all other fields through the client.
        /// </summary>
        public DialogResult EditRule(int p_iRuleId)
        {
            // The id is set before ShowDialog because the Load handler fetches the rule by this
            // text.
            txtId.Text = p_iRuleId.ToString();
            // The name stays read-only on edit, and the update call sends no name.
            txtName.Enabled = false;
            txtDescripcion.Enabled = true;
            cboTipo.Enabled = true;
            chkEnabled.Enabled = true;
            cboPrioridad.Enabled = true;
            txtDescripcion.Focus();
            m_iAccion = 2;
            
            return this.ShowDialog();
        }

        /// <summary>
        /// Fills the type combo from the first table returned by TypesRulesInterface|GetAll. Each
        /// qualifying row becomes a RuleTypeComboItem whose TypeId is saved with the rule and is
        /// matched against the stored type on edit.
        /// </summary>
        private void CargarTipos()
        {
            DataSet oDstTemp = new DataSet();

            try
            {

                

                oRequest.MethodName = "TypesRulesInterface|GetAll";
                oRequest.ParamList = new ParamList().ToString();

                InvokeResponse oResponse = (InvokeResponse)m_oClient.Invoke(oRequest);
                // The response is an XML string, wrapped as UTF-16 bytes so DataSet.ReadXml can
                // read it from a stream.
                MemoryStream oXMLStream = new MemoryStream(Encoding.Unicode.GetBytes(oResponse.Result));
                oDstTemp.ReadXml(oXMLStream);


                // Clearing first keeps a reload from duplicating items. If the reply cannot be
                // read, the exception skips this step and any earlier items remain.
                cboTipo.Items.Clear();

                if (oDstTemp.Tables.Count > 0)
                {

                    RuleTypeComboItem oType;

                    foreach (DataRow oRow in oDstTemp.Tables[0].Rows)
                    {
                        // Only rows whose fourth column reads "true", in any case, become choices;
                        // column 0 gives the id and column 1 the name.
                        if (oRow.ItemArray[3].ToString().ToLower() == "true")
                        {
                            oType = new RuleTypeComboItem();
                            oType.Name = oRow.ItemArray[1].ToString();
                            // A non-numeric id throws and ends the loop; types added so far stay
                            // in the combo, but none of them is selected.
                            oType.TypeId = int.Parse(oRow.ItemArray[0].ToString());
                            cboTipo.Items.Add(oType);
                            // DisplayMember makes the combo show each item's Name, while the code
                            // reads TypeId from the item itself when saving.
                            cboTipo.DisplayMember = "Name";
                            cboTipo.ValueMember = "TypeId";
                        }
                    }

                    // If no row qualified this throws; the exception is caught and logged, and the
                    // type combo stays empty.
                    cboTipo.SelectedIndex = 0;
                }

            }
            catch (Exception er)
            {
                EventLog.WriteEntry(er.Source, er.Message + er.StackTrace, EventLogEntryType.Error);
            }
            finally
            {
                oDstTemp = null;
            }
        }

       

        /// <summary>
        /// Runs inside ShowDialog, after AddNewRule or EditRule have set the mode and id. Failures
        /// in CargarTipos, CargarAtributos and ShowConditions are logged inside them; any other
        /// failure reaches the catch below.
        /// </summary>
        private void frmBusinessRule_Load(object sender, EventArgs e)
        {
            try
            {
                Traducciones();

                // Types and attributes are loaded before the rule, so its stored type can be
                // matched against the filled combo.
                CargarTipos();
                CargarAtributos();

                // The designer's untranslated items are replaced, so the combo holds exactly two
                // entries and index 0 always means true.
                cboResultado.Items.Clear();
                cboResultado.Items.Add(m_oResmng.GetString("IDS_TRUE"));
                cboResultado.Items.Add(m_oResmng.GetString("IDS_FALSE"));
                cboResultado.SelectedIndex = 0;


                //Seteamos datos por defecto
                cboPrioridad.SelectedIndex = 0;
                // AND is preselected; CheckFirstCondition at the end disables the combo again if
                // no conditions were loaded.
                cboCondicion1.SelectedIndex = 0;
                // Stored conditions are loaded through cargarcondicion, which does not raise this
                // flag, so it stays false until the user adds or deletes a condition.
                m_bChangesInConditions = false;

                // Inicializamos las columnas del datagrid
                oDS.Tables.Add(oDT);
                // FormatDgrConditions checks for column "0" to tell whether the grid is bound yet.
                // cargarcondicion fills only the first four columns.
                oDS.Tables[0].Columns.Add("0");
                oDS.Tables[0].Columns.Add("1");
                oDS.Tables[0].Columns.Add("2");
                oDS.Tables[0].Columns.Add("3");
                oDS.Tables[0].Columns.Add("4");
                oDS.Tables[0].Columns.Add("5");

                // Only edit mode reads a stored rule; for a new rule the header keeps the values
                // AddNewRule set.
                if (m_iAccion == 2)
                {
                    DataSet oDstTemp = new DataSet();

                    oRequest.MethodName = "BusinessRulesInterface|BR_Brules_GetById";
                    ParamList oPList = new ParamList();
                    oPList.Add("RuleId", txtId.Text);
                    oRequest.ParamList = oPList.ToString();

                    InvokeResponse oResponse = (InvokeResponse)m_oClient.Invoke(oRequest);
                    MemoryStream oXMLStream = new MemoryStream(Encoding.Unicode.GetBytes(oResponse.Result));
                    oDstTemp.ReadXml(oXMLStream);

                    if (oDstTemp.Tables.Count > 0)
                    {
                        // Zero rows or several rows load nothing, and the fields keep what
                        // EditRule set, with the name left empty.
                        if (oDstTemp.Tables[0].Rows.Count == 1)
                        {
                            DataRow oRowRule = oDstTemp.Tables[0].Rows[0];
                            // The id box is overwritten with the rule's "code" column, which
                            // ShowConditions and the save steps then parse as the rule id.
                            txtId.Text = oRowRule["code"].ToString();
                            txtName.Text = oRowRule["Name"].ToString();
                            txtDescripcion.Text = oRowRule["Description"].ToString();
                            for (int p = 0; p < cboTipo.Items.Count; p++)
                            {
                                
                                // The stored type is parsed again on each pass. For a stored type
                                // 3, the item with TypeId 3 is selected. If several items match,
                                // the last one wins, and if none matches, the first type chosen by
                                // CargarTipos stays selected.
                                if ((cboTipo.Items[p] as RuleTypeComboItem).TypeId == int.Parse(oRowRule["Type"].ToString()))
                                    cboTipo.SelectedIndex = p;
                            }
                            // Priorities 1 to 10 map to combo indexes 0 to 9, so a stored 3
                            // selects index 2. A value outside 1..10 throws, and the Load handler
                            // logs and rethrows it.
                            cboPrioridad.SelectedIndex = int.Parse(oRowRule["Priority"].ToString()) - 1;
                            // bool.Parse needs "true" or "false"; any other text throws, and the
                            // outer catch rethrows it.
                            chkEnabled.Checked = bool.Parse(oRowRule["Enabled"].ToString());
                            // For example, a rule stored as enabled that the user then unchecks
                            // makes ValidarCampos treat the save as a disable.
                            m_bEnabledBD = chkEnabled.Checked;
                            
                            // Runs after the id is set from the stored row, because it reads the
                            // rule id from txtId.
                            ShowConditions();

                        }
                    }
                  
                }

                // Filling the controls fires their change handlers, so the flag is cleared only
                // after all loading. Otherwise closing an untouched dialog would ask to discard
                // changes.
                m_bChanges = false;
                // Sizes the columns when ShowConditions has bound the grid; with no conditions the
                // grid has only the image column and nothing changes.
                FormatDgrConditions();
                // For a new rule, or an edit with no conditions, this disables the connector combo
                // until the first condition is added.
                CheckFirstCondition();
            }
            catch (Exception er)
            {
                EventLog.WriteEntry(er.Source, er.Message + er.StackTrace, EventLogEntryType.Error);
                // Unlike the other handlers this one rethrows, so a failed load reaches the code
                // that opened the dialog.
                throw;
            }
        }

        /// <summary>
        /// Binds the attribute combo to the first table of BR_Atr_GetAll. Its "Name" column is
        /// shown and becomes the grid's attribute text, and its "Type" column decides the operators
        /// offered and the number check.
        /// </summary>
        private void CargarAtributos()
        {
            try
            {
                DataSet oDstTemp = new DataSet();
                oRequest.MethodName = "BusinessRulesInterface|BR_Atr_GetAll";
                oRequest.ParamList = new ParamList().ToString();

                InvokeResponse oResponse = (InvokeResponse)m_oClient.Invoke(oRequest);
                MemoryStream oXMLStream = new MemoryStream(Encoding.Unicode.GetBytes(oResponse.Result));
                oDstTemp.ReadXml(oXMLStream);

                cboAtributos1.DisplayMember = "Name";
                cboAtributos1.ValueMember = "Type";
                // Setting DataSource selects the first row and fires SelectedIndexChanged, which
                // fills operators and values before the user touches anything.
                if (oDstTemp.Tables.Count > 0)
                    cboAtributos1.DataSource = oDstTemp.Tables[0];

            }
            catch (Exception er)
            {
                // On failure the combo stays unbound and empty, so btnAddCondition_Click returns
                // at once because the attribute text is empty.
                EventLog.WriteEntry(er.Source, er.Message + er.StackTrace, EventLogEntryType.Error);
            }

        }

        /// <summary>
        /// Rebuilds the operator list and the value input for the chosen attribute, using a server
        /// lookup of the attribute's known values.
        /// </summary>
        private void cboAtributos1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedValue is the attribute's "Type" column. String attributes get only the
                // two equality operators, and all others get the six comparisons. A null
                // SelectedValue throws here and is only logged.
                if (cboAtributos1.SelectedValue.ToString().ToLower() == "string")
                {
                    cboOperador11.Items.Clear();
                    cboOperador11.Items.Add(" == ");
                    cboOperador11.Items.Add(" != ");
                    cboOperador11.SelectedIndex = 0;
                }
                else
                {
                   
                    cboOperador11.Items.Clear();
                    cboOperador11.Items.Add(" == ");
                    cboOperador11.Items.Add(" != ");
                    cboOperador11.Items.Add(" <= ");
                    cboOperador11.Items.Add(" >= ");
                    cboOperador11.Items.Add(" < ");
                    cboOperador11.Items.Add(" > ");
                    cboOperador11.SelectedIndex = 0;


                }


                toolTipBusinessRules.SetToolTip(cboAtributos1, cboAtributos1.Text);

                DataSet oDataSet = new DataSet();
                // This runs on every selection, including the automatic one when CargarAtributos
                // binds the combo, so each change costs one server call.
                oRequest.MethodName = "BusinessRulesInterface|BR_Atr_GetValuesByAtrName";
                // The value lookup sends the attribute name in lower case.
                string szAtrName = cboAtributos1.Text.ToLower();
                ParamList oPList = new ParamList();
                oPList.Add("AtrName", szAtrName);
                oRequest.ParamList = oPList.ToString();

                InvokeResponse oResponse = (InvokeResponse)m_oClient.Invoke(oRequest);
                MemoryStream oXMLStream = new MemoryStream(Encoding.Unicode.GetBytes(oResponse.Result));
                oDataSet.ReadXml(oXMLStream);

                // Known values turn the input into a pick list. With no values, or no table at
                // all, a free text box of at most 36 characters is shown instead.
                if (oDataSet.Tables.Count > 0)
                {
                    txtvalue1.Visible = false;
                    txtvalue1.Text = "";
                    cbovalor11.Visible = true;

                    cbovalor11.Items.Clear();

                    if (oDataSet.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow oRow in oDataSet.Tables[0].Rows)
                        {
                            // Only the first column of each value row is shown, and that text is
                            // later stored as the condition value.
                            cbovalor11.Items.Add(oRow.ItemArray[0].ToString());
                        }

                        // The first value is preselected, so Add Condition never sees an empty
                        // pick when the list has rows.
                        cbovalor11.SelectedIndex = 0;

                    }
                    else
                    {
                        txtvalue1.Visible = true;
                        txtvalue1.Text = "";
                        cbovalor11.Visible = false;
                        cbovalor11.Items.Clear();
                    }

                }
                else
                {
                    txtvalue1.Visible = true;
                    txtvalue1.Text = "";
                    cbovalor11.Visible = false;
                    cbovalor11.Items.Clear();
                }

                oDataSet = null;

               
            }
            catch (Exception er)
            {
                // A failure after the operators were rebuilt leaves the value input as the
                // previous attribute set it.
                EventLog.WriteEntry(er.Source, er.Message + er.StackTrace, EventLogEntryType.Error);

            }
        }

        /// <summary>
        /// Deletes the clicked condition after confirmation; clicks on any other cell do nothing.
        /// </summary>
        private void gridRules11_CellClick(object sender, DataGridViewCellEventArgs e)
        {
                
                // Only clicks on the delete image column, at index 0, remove a row, and only after
                // confirmation.
                if (e.ColumnIndex.ToString() == "0")
                {
                    if (MessageBox.Show(m_oResmng.GetString("IDS_CONFIRM4"), m_oResmng.GetString("IDS_TITLE1"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ((DataRowView)gridRules11.Rows[e.RowIndex].DataBoundItem).Delete();
                        // The table's rows are never accepted, so deleting one removes it
                        // outright. The row that moves to the top then has its connector blanked
                        // here.
                        CheckFirstCondition();
                        // Only the conditions flag is raised, which is enough for ValidarCampos to
                        // make the precondition call on an edit.
                        m_bChangesInConditions = true;
                    }
            }
        }

        /// <summary>
        /// Checks the inputs and appends one condition row through cargarcondicion.
        /// </summary>
        private void btnAddCondition_Click(object sender, EventArgs e)
        {
            

                // A missing attribute or operator, or an empty picked value, returns without a
                // message; only an empty typed value shows IDS_MSG13.
                if (cboAtributos1.Text == "" || cboOperador11.Text == "")
                {
                    return;
                }

                if (cbovalor11.Visible)
                {
                    if (cbovalor11.Text == "")
                    {
                        return;
                    }
                }


                if (txtvalue1.Visible)
                {
                    if (txtvalue1.Text == "")
                    {
                        MessageBox.Show(m_oResmng.GetString("IDS_MSG13"), m_oResmng.GetString("IDS_TITLE2"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                if (cbovalor11.Visible)
                {
                    // Picked values come from the server's list, so they skip the number check
                    // that typed values get.
                    cargarcondicion(cboAtributos1.Text, cboOperador11.Text, cbovalor11.Text, cboCondicion1.Text, false);
                }
                else
                {
                    cargarcondicion(cboAtributos1.Text, cboOperador11.Text, txtvalue1.Text, cboCondicion1.Text, true);
                }
                // Once the first row is added its connector cell is blanked, so a rule with a
                // single condition stores an empty connector.
                CheckFirstCondition();
                txtvalue1.Text = "";
                m_bChangesInConditions = true;
                m_bChanges = true;
        }

        /// <summary>
        /// The first condition has nothing before it to join, so its AND/OR cell is blanked, and
        /// with no rows the connector combo is cleared and disabled. For example, with rows "AND A"
        /// and "OR B", deleting A leaves B with an empty connector.
        /// </summary>
        private void CheckFirstCondition()
        {
            if (gridRules11.Rows.Count == 0)
            {
                cboCondicion1.SelectedIndex = -1;
                cboCondicion1.Enabled = false;
            }
            else
            {
                cboCondicion1.Enabled = true;
                // When the grid was empty the combo had no selection, so AND is selected again for
                // the next condition.
                if(cboCondicion1.SelectedIndex == -1)
                    cboCondicion1.SelectedIndex = 0;
                // Writing a cell of the bound grid writes the underlying DataRow, so
                // SaveConditions sends this blank connector for the first row.
                if(gridRules11.Rows.Count>=1)
                    gridRules11.Rows[0].Cells[ecCondition].Value = "";
            }
        }

        /// <summary>
        /// Builds one table row from the attribute, operator, value and connector, turns the
        /// operator into a bare symbol and binds the grid. Both the add button and ShowConditions
        /// go through it.
        /// </summary>
        private void cargarcondicion(string pszAtributo, string pszOperador, string pszValor, string pszCondition, bool pbCheckType)
        {
            DataRow oRow;
            bool bFirstCondition = false;

            // pbCheckType is true only for typed values from btnAddCondition_Click; stored
            // conditions and picked values pass false.
            if (pbCheckType)
            {
                if (!cbovalor11.Visible)
                {
                    // Only free-typed values of "long" attributes are checked, and decimal.Parse
                    // accepts "2.5". The parse follows the current culture. Values picked from the
                    // list are not checked.
                    if (cboAtributos1.SelectedValue.ToString().ToLower() == "long")
                    {
                        try
                        {
                            // For example, "12" passes, while "abc" shows IDS_MSG7 and no row is
                            // added.
                            decimal p = decimal.Parse(pszValor);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(m_oResmng.GetString("IDS_MSG7"), m_oResmng.GetString("IDS_TITLE2"));
                            return;
                        }
                    }
                }
            }

            oRow = null;

            oRow = oDS.Tables[0].NewRow();
            // Column "0" takes the connector as given: "AND" or "OR" from the combo, empty while
            // the combo is disabled for the first row, or the stored text from ShowConditions.
            oRow[0] = pszCondition;
            // The attribute is kept in upper case, and SaveConditions looks up its id by that
            // upper-case name.
            oRow[1] = pszAtributo.ToUpper();

            // Stored conditions carry operator names while the combo carries symbols padded with
            // spaces. Both end up as bare symbols in the grid, and the trim makes " == " and "=="
            // alike.
            switch (pszOperador.Trim())
            {

                case "Equal":
                    oRow[2] = "==";
                    break;
                case "Distinct":
                    oRow[2] = "!=";
                    break;
                case "MinusEqual":
                    oRow[2] = "<=";
                    break;
                case "GreaterEqual":
                    oRow[2] = ">=";
                    break;
                case "Minus":
                    oRow[2] = "<";
                    break;
                case "Greater":
                    oRow[2] = ">";
                    break;
                default:
                    // The combo's padded symbols land here. For example, " <= " is stored as "<=",
                    // and SaveConditions later sends it as "MinusEqual".
                    oRow[2] = pszOperador.Trim();
                    break;



            }
            // The value is kept untrimmed here; SaveConditions trims it before sending.
            oRow[3] = pszValor;           

            // ValidarRegla returns true for every row, so this branch is not taken.
            if (!ValidarRegla(oRow))
            {
                MessageBox.Show(m_oResmng.GetString("IDS_MSG8"), m_oResmng.GetString("IDS_TITLE2"));
                return;
            }

            // Bound columns exist only after the first DataSource assignment, so widths are
            // applied when the first row goes in.
            if (gridRules11.Rows.Count == 0)
                bFirstCondition = true;
            oDS.Tables[0].Rows.Add(oRow);
            // The same DefaultView is assigned on every add. The first assignment creates the
            // bound columns "0" to "5" after the image column, which the ec* indexes rely on.
            gridRules11.DataSource = oDS.Tables[0].DefaultView;

            if (bFirstCondition)
                FormatDgrConditions();

            LastCondition = pszCondition.ToLower();

        
        }

        /// <summary>
        /// Accepts every row; cargarcondicion calls it before adding one.
        /// </summary>
        private bool ValidarRegla(DataRow pRow)
        {           
           
            return true;
        }

        /// <summary>
        /// Checks the header before saving and collects the messages to show. It returns false when
        /// the name is empty, when the name is already used, when the lookup fails, or when the
        /// server or the user refuses an edit-time change.
        /// </summary>
        private bool ValidarCampos()
        {
            // Clearing first removes error icons left from an earlier failed save.
            errorProvider1.Clear();
            bool bValid = true;
            string szMessageShow = string.Empty;
            //validación de Nombre
            if (txtName.Text.Trim() == "" && m_iAccion != 0)
            {
                errorProvider1.SetError(txtName, m_oResmng.GetString("IDS_VALID2"));
                szMessageShow = m_oResmng.GetString("IDS_VALID2");

                bValid = false;
            }
            try
            {
             
                //si es nueva regla, checkeamos si ya existe el mismo nombre
                if (m_iAccion == 1 && txtId.Text == "" && !string.IsNullOrEmpty(txtName.Text.Trim()))
                {
                    
                    // The duplicate-name check runs only for a new rule not yet inserted with a
                    // non-empty name; a true result means the name is taken.
                    oRequest.MethodName = "BusinessRulesInterface|SearchByName";
                    ParamList oPList = new ParamList();
                    oPList.Add("Name", txtName.Text.Trim());
                    oRequest.ParamList = oPList.ToString();

                    InvokeResponse oResponse = (InvokeResponse)m_oClient.Invoke(oRequest);
                    // A reply other than "true" or "false" throws, and the catch below counts that
                    // as invalid.
                    bool oRes = bool.Parse(oResponse.Result);
                    
                    if (oRes)
                    {
                        errorProvider1.SetError(txtName, m_oResmng.GetString("IDS_MSG25"));
                        if(!string.IsNullOrEmpty(szMessageShow))
                            szMessageShow += "\r\n";
                        szMessageShow += m_oResmng.GetString("IDS_MSG25");
                        bValid = false;
                    }
                }
        }
            catch (Exception er)
            {
                // A failed lookup counts as invalid, so a new rule is not saved when the name
                // check could not run.
                EventLog.WriteEntry(er.Source, er.Message + er.StackTrace, EventLogEntryType.Error);
                bValid = false;
            }

            // Messages from both checks are joined line by line into one box. The box shows before
            // the edit-time check below, which runs only if both checks passed.
            if (!bValid)
            {
                MessageBox.Show(szMessageShow, m_oResmng.GetString("IDS_TITLE2"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            
            // This is true only when the rule was enabled as loaded and is now unchecked, that is,
            // when it is being disabled.
            bool bNewEnabled = m_bEnabledBD && !chkEnabled.Checked;
            //checkeamos que si es edición y hemos cambiado el estado del checkbox de enabled tenemos que borrar las reglas de pre condición que tuviera la regla como precondición
            //pero antes pedimos confirmación siempre y cuando hubiera marcadas precondiciones
            if (m_iAccion == 2 && bValid != false && (m_bChangesInConditions || bNewEnabled))
            {

                // This runs only for a valid edit that changed conditions or disables the rule. A
                // false result blocks disabling outright (IDS_MSG28) and otherwise asks the user
                // to confirm (IDS_MSG26). A true result lets the save go on, and any exception
                // rejects it.
                try
                {
                    oRequest.MethodName = "BusinessRulesInterface|BR_Brules_DeleteRulePreCondition";
                    ParamList oPList = new ParamList();
                    oPList.Add("Id", txtId.Text);
                    oRequest.ParamList = oPList.ToString();

                    InvokeResponse oResponse = (InvokeResponse)m_oClient.Invoke(oRequest);
                    
                    bool bDistintoDe0 = bool.Parse(oResponse.Result);
                    
                    if (!bDistintoDe0)
                    {
                        if (bNewEnabled)
                        {
                            bValid = false;
                            MessageBox.Show(m_oResmng.GetString("IDS_MSG28"), m_oResmng.GetString("IDS_TITLE2"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);    
                        }
                        else
                        {
                            if (MessageBox.Show(m_oResmng.GetString("IDS_MSG26"), m_oResmng.GetString("IDS_TITLE2"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.No)
                            {
                                bValid = false;
                            }
                        }
                    }
                  
                }
                catch (Exception er)
                {
                    EventLog.WriteEntry(er.Source, er.Message + er.StackTrace, EventLogEntryType.Error);
                    bValid = false;
                }

            }

            return bValid;
        }

        /// <summary>
        /// Replaces the stored conditions of the rule in txtId with the grid rows and stores the
        /// result. It returns true only if every row sent was accepted; any exception shows its
        /// text, is logged and returns false.
        /// </summary>
        private bool SaveConditions()
        {
            try
            {
                // The wait cursor covers all the server calls below; the finally block restores
                // the default cursor on every exit.
                this.Cursor = Cursors.WaitCursor;
                int intId;
                string szResultado;

                // The stored result is always the literal VERDADERO or FALSO, whatever translated
                // text the combo shows. Index 0 is true because the Load handler adds IDS_TRUE
                // first.
                if (cboResultado.SelectedIndex == 0)
                    szResultado = "VERDADERO";
                else
                    szResultado = "FALSO";


                // On the add path txtId holds the id read back after the insert. An empty or
                // non-numeric id throws here, before anything is deleted.
                intId = int.Parse(txtId.Text);

         
                 // All stored conditions of the rule are deleted first and then rewritten from the
                 // grid, so after a save the rule has exactly the conditions the grid shows.
                 oRequest.MethodName = "BusinessRulesInterface|BR_Brules_DeleteConditions";
                 ParamList oPList = new ParamList();
                 oPList.Add("RuleId", intId);
                oRequest.ParamList = oPList.ToString();

                InvokeResponse oResponse = (InvokeResponse)m_oClient.Invoke(oRequest);

                string szTest = oResponse.Result;

                //Generamos una clave única
                Type objTipo;
                object[] arrArgumentos;
                object objEncoder;

                string szCode = string.Empty;

                arrArgumentos = new object[1];
                arrArgumentos[0] = "NewRule";
                // One code from the encoder is shared by every condition written in this save. The
                // same code is sent as the rule key to BR_Brules_AddResult, which ties the
                // conditions and the result together.
                objEncoder = Microsoft.VisualBasic.Interaction.CreateObject("JALREVIKDataEncode60.Encode");
                objTipo = objEncoder.GetType();
                // The encoder is created late-bound from its class name, and Encrypt is called
                // through reflection with the single argument "NewRule". If the encoder cannot be
                // created, the exception ends the save through the catch below.
                szCode = objTipo.InvokeMember("Encrypt", BindingFlags.InvokeMethod, null, objEncoder, arrArgumentos).ToString();

                // Orden starts at 1 and advances only for rows actually sent. With three grid rows
                // where the second gets attribute id 0, the saved orders are 1 and 2.
                int iOrder = 1;

                // Set to 1 by any row the service rejects; it becomes the return value only after
                // the result has been stored.
                int iTestResult = 0;
                
                //recorremos las reglas por si nos estan enviando reglas sin guardar
                foreach (DataGridViewRow oRow in gridRules11.Rows)
                {
                    //Añadimos las condiciones

                    //Obtenemos de Atributos el id por el AtrName
                    oRequest.MethodName = "BusinessRulesInterface|BR_Brules_GetAtrId";
                    // Rows are sent in grid order, and that order gives the Orden values.
                    oPList = new ParamList();
                    oPList.Add("AtrName", oRow.Cells[ecAtrName].Value.ToString());
                    oRequest.ParamList = oPList.ToString();

                    oResponse = (InvokeResponse)m_oClient.Invoke(oRequest);

                    // A non-numeric reply throws and ends the save; rows sent before it stay
                    // stored.
                    int iAtrType = Int32.Parse(oResponse.Result);
                    
                    // An attribute id of 0 skips the row without counting it as a failure.
                    if (iAtrType != 0)
                    {
                        oRequest.MethodName = "BusinessRulesInterface|BR_Brules_SaveConditions";
                        string szOperation = oRow.Cells[ecOperation].Value.ToString().Trim();
                        // This reverses the name-to-symbol mapping in cargarcondicion, so the
                        // service receives operator names. A symbol not listed here is sent as it
                        // is.
                        switch (szOperation)
                        {
                            case "==":
                                szOperation = "Equal";
                                break;
                            case "!=":
                                szOperation= "Distinct";
                                break;
                            case "<=":
                                szOperation= "MinusEqual";
                                break;
                            case ">=":
                                szOperation= "GreaterEqual";
                                break;
                            case "<":
                                szOperation= "Minus";
                                break;
                            case ">":
                                szOperation = "Greater";
                                break;
                        }

                       // The value is trimmed here, so "abc " is stored as "abc".
                       string  szValue = oRow.Cells[ecValue].Value.ToString().Trim();
                       // The connector is not trimmed. The first row sends the empty string that
                       // CheckFirstCondition wrote, and the others send "AND" or "OR".
                       string szCondition = oRow.Cells[ecCondition].Value.ToString();

                       oPList = new ParamList();
                        oPList.Add("code", szCode);
                        oPList.Add("BRuleId", intId);
                        oPList.Add("Atr", iAtrType);
                        oPList.Add("Ope", szOperation);
                        oPList.Add("Valor", szValue);
                        oPList.Add("Condicion", szCondition);
                        // Priority and rule set go as empty strings; the rule's priority is stored
                        // by the add or update call.
                        oPList.Add("Prioridad", "");
                        oPList.Add("RuleSet", "");
                        oPList.Add("Resultado", szResultado);
                        oPList.Add("Orden", iOrder.ToString());
                        oRequest.ParamList = oPList.ToString();

                        oResponse = (InvokeResponse)m_oClient.Invoke(oRequest);
                        
                        bool bLen = bool.Parse(oResponse.Result);
                        // A failed row sets the flag but the loop carries on, so the remaining
                        // rows and the result are still written and the method then returns false.
                        if (!bLen)
                        {
                            iTestResult = 1;
                        }
                        iOrder++;
                    }
                }

                oRequest.MethodName = "BusinessRulesInterface|BR_Brules_AddResult";
                oPList = new ParamList();
                oPList.Add("RuleId", szCode);
                oPList.Add("Resultado", szResultado);
                oRequest.ParamList = oPList.ToString();

                oResponse = (InvokeResponse)m_oClient.Invoke(oRequest);

                string stest = oResponse.Result;


                if(iTestResult==0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception er)
            {
                // The cursor is reset before the message box so the box appears with a normal
                // pointer; the finally block resets it again.
                this.Cursor = Cursors.Default;
                // Unlike the other handlers, this one shows the raw exception text to the user as
                // well as logging it.
                MessageBox.Show(er.Message);
                EventLog.WriteEntry(er.Source, er.Message + er.StackTrace, EventLogEntryType.Error);
                return false;
            }
            finally
            {
                this.Cursor = Cursors.Default;

            }
        }

        /// <summary>
        /// Close still runs FormClosing, so pending changes prompt, and answering No keeps the
        /// dialog open.
        /// </summary>
        private void btnCancel_Rule_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Fills the grid with the stored conditions of the rule in txtId and selects its stored
        /// result. Its only caller is the Load handler in edit mode.
        /// </summary>
        private void ShowConditions()
        {
            try
            {
                errorProvider1.Clear();
                for (int iRow = 0; iRow < gridRules11.Rows.Count; iRow++)
                {
                    gridRules11.Rows.RemoveAt(iRow);
                }
                if (gridRules11.Rows.Count > 0)
                {
                    gridRules11.Rows.RemoveAt(0);
                }

                DataSet oDstTemp = new DataSet();

                // Without an id no conditions are fetched and the grid stays empty.
                if (txtId.Text != "")
                {
                    oRequest.MethodName = "BusinessRulesInterface|BR_Brules_GetAllConditions";
                    ParamList oPList = new ParamList();
                    // A non-numeric id throws here; the catch logs it and the grid stays empty.
                    oPList.Add("BRule",int.Parse(txtId.Text));
                    oRequest.ParamList = oPList.ToString();

                    InvokeResponse oResponse = (InvokeResponse)m_oClient.Invoke(oRequest);
                    MemoryStream oXMLStream = new MemoryStream(Encoding.Unicode.GetBytes(oResponse.Result));
                    oDstTemp.ReadXml(oXMLStream);
                }

                if (oDstTemp.Tables.Count > 0)
                {
                    // Each stored row goes through cargarcondicion, which maps operator names such
                    // as "Distinct" to symbols such as "!=".
                    foreach (DataRow oRow in oDstTemp.Tables[0].Rows)
                    {
                        // Stored rows give attribute, operator, value and connector in that order,
                        // and they skip the number check.
                        cargarcondicion(oRow.ItemArray[0].ToString(), oRow.ItemArray[1].ToString(), oRow.ItemArray[2].ToString(), oRow.ItemArray[3].ToString(), false);
                    }
                }

                if (txtId.Text != "")
                {
                    oRequest.MethodName = "BusinessRulesInterface|BR_Brules_GetResult";
                    ParamList oPList = new ParamList();
                    oPList.Add("RuleId", int.Parse(txtId.Text));
                    oRequest.ParamList = oPList.ToString();

                    DataSet oDstRes = new DataSet();

                    InvokeResponse oResponse = (InvokeResponse)m_oClient.Invoke(oRequest);
                    MemoryStream oXMLStream = new MemoryStream(Encoding.Unicode.GetBytes(oResponse.Result));
                    oDstRes.ReadXml(oXMLStream);

                    // With no result table, the combo keeps the true selection made by the Load
                    // handler.
                    if (oDstRes.Tables.Count > 0)
                    {
                        if (oDstRes.Tables[0].Rows.Count > 0)
                        {
                            // This matches the literal written by SaveConditions. Any other stored
                            // value selects false, and an empty result table selects true.
                            if (oDstRes.Tables[0].Rows[0][0].ToString().Equals("VERDADERO"))
                                cboResultado.SelectedIndex = 0;
                            else
                                cboResultado.SelectedIndex = 1;

                        }
                        else
                            cboResultado.SelectedIndex = 0;
                    }
                }

            }
            catch (Exception er)
            {
                EventLog.WriteEntry(er.Source, er.Message + er.StackTrace, EventLogEntryType.Error);

            }

        }

        /// <summary>
        /// Sets the form caption and every visible caption from the resource manager, adding the
        /// punctuation itself. GetString returns null for a missing key, so, for example, a missing
        /// IDS_RULE leaves the label reading "*:".
        /// </summary>
        private void Traducciones()
        {
            this.Text = m_oResmng.GetString("IDS_TITLE3");
            btnSave_Rule.Text = m_oResmng.GetString("IDS_BTNSAVE");
            btnCancel_Rule.Text = m_oResmng.GetString("IDS_BTNCANCEL");
            lblBusinessRulesTitle.Text = m_oResmng.GetString("IDS_BUSINESSRULES");
            lblConfigurationTitle.Text = m_oResmng.GetString("IDS_CONFIGURATION");
            lblRule.Text = m_oResmng.GetString("IDS_RULE") + "*:";
            lblDescription.Text = m_oResmng.GetString("IDS_DESCRIPTION") + ":";
            lblType.Text = m_oResmng.GetString("IDS_TYPE") + ":";
            lblPriority.Text = m_oResmng.GetString("IDS_PRIORITY") + ":";
            chkEnabled.Text = m_oResmng.GetString("IDS_ENABLED");
            lblReturnValue.Text = m_oResmng.GetString("IDS_RETURNVALUE") + " =";
            btnAddCondition.Text = m_oResmng.GetString("IDS_ADDCONDITION");

        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            m_bChanges = true;
            StringBuilder regCad = new StringBuilder();
  
            // For example, "Año#1" keeps "A", "ñ", "o" and "1" and drops "#", so the box ends with
            // "Año1".
            for (int i = 0; i < txtName.Text.Length; i++)
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(txtName.Text[i].ToString(), REGEX_NAME))
                {
                    regCad.Append(txtName.Text[i].ToString());
                }

            }

            // Each character is tested alone and dropped if it does not match. This also cleans
            // pasted text, which KeyPress lets through. The filtered text holds only matching
            // characters, so the change this assignment triggers leaves it as it is.
            txtName.Text = regCad.ToString();
        }

        private void txtDescripcion_TextChanged(object sender, EventArgs e)
        {
            m_bChanges = true;
        }

        /// <summary>
        /// Like the name and description handlers, these fire when AddNewRule, CargarTipos or the
        /// Load handler set the controls, which is why the Load handler clears the flag at its end.
        /// </summary>
        private void cboTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bChanges = true;
        }

        private void cboPrioridad_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bChanges = true;
        }

        private void chkEnabled_CheckStateChanged(object sender, EventArgs e)
        {
            m_bChanges = true;
        }

        private void cboResultado_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bChanges = true;
        }

        /// <summary>
        /// After a successful save the flag is already false, so the close that follows an OK save
        /// is never interrupted.
        /// </summary>
        private void frmBusinessRule_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close with pending edits asks first, including Cancel, Escape and the window
            // button. Any answer but Yes keeps the dialog open.
            if (m_bChanges)
            {
                if (MessageBox.Show(m_oResmng.GetString("IDS_CONFIRM5"), m_oResmng.GetString("IDS_TITLE1"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }
  
        }

        /// <summary>
        /// KeyPreview is on, so Escape pressed in any control reaches this handler; the close still
        /// passes through FormClosing.
        /// </summary>
        private void frmBusinessRule_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void cboCondicion1_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Called at the end of the Load handler and when the first row is added. It sets fixed
        /// widths for the first five grid cells, and the bound columns "4" and "5" keep their
        /// automatic fill width.
        /// </summary>
        private void FormatDgrConditions()
        {
            if (gridRules11.Columns.Contains("0"))
            {
                // Index 0 is the delete image column; indexes 1 to 4 are the connector, attribute,
                // operator and value.
                gridRules11.Columns[ecEliminar].Width = 50;
                gridRules11.Columns[ecCondition].Width = 40;
                gridRules11.Columns[ecAtrName].Width = 200;
                gridRules11.Columns[ecOperation].Width = 40;
                gridRules11.Columns[ecValue].Width = 190;
            }
        }

        private void linkRefreshConditions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        /// <summary>
        /// Backspace and the cut, paste and copy control characters pass. Any other key whose
        /// character does not match REGEX_NAME is swallowed.
        /// </summary>
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Backspacece
            if ((int)e.KeyChar == (int)Keys.Back)
                return;

            // Ctrl + x
            if ((int)e.KeyChar == 24)
                return;

            // Ctrl + v
            if ((int)e.KeyChar == 22)
                return;


            // Ctrl + c
            if ((int)e.KeyChar == 3)
                return;

            // Only a single character is tested, so "#" is swallowed while "ñ", "(" and "|" pass.
            if (!System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), REGEX_NAME))
            {
                e.Handled = true;
                return;
            }

        }
    }
}
