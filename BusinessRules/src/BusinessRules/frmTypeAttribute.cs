/*
 * Edits one attribute type (its name, description, numeric or text type, enabled flag and optional
 * list of allowed values) against a remote service. Callers must set Request, PBRESIClient and
 * Resmng before calling AddNewTypeAttribute or EditTypeAttribute, because Load, validation and
 * saving use them straight away. Every server call reuses the one oRequest: it sets MethodName to
 * "Interface|Method" and a ParamList string, invokes m_oClient, then reads Result, so the calls
 * run strictly one after another. Values live in a two-column table bound to the grid, and
 * removals of stored values are queued by code in m_Acciones. SaveValues applies that queue and
 * the grid rows after the attribute itself is saved. m_bChanges records unsaved edits so that
 * closing can ask for confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using JALREVIK.BPMSuite.DigitalGate.SiteHelper;
using System.Text;
using System.Text.RegularExpressions;
using TeldeVex = BriteNex.TeldeVex;

namespace BusinessRules
{
    /// <summary>
    /// A modal dialog whose outcome reaches the caller as the DialogResult returned by the two
    /// entry methods. It is OK only after a save that did not throw.
    /// </summary>
    public class frmTypeAttribute : System.Windows.Forms.Form
    {
        #region ...Variables privadas

        /// <summary>
        /// The pipes sit inside a character class, so the pipe itself counts as an allowed
        /// character along with letters, digits and the listed accented vowels and ñ/Ñ. Uppercase
        /// accented vowels other than Ñ are rejected.
        /// </summary>
        private const string REGEX_NAME = "^[a-zA-Z0-9|á|é|í|ó|ú|ñ|Ñ]+$";

        /// <summary>
        /// Owns errorProvider1, which is created with this container, and is disposed with it in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip3;
        /// <summary>
        /// Stays 0 until an entry method sets it to 1 (add) or 2 (edit). Load, ValidarCampos,
        /// btnSave_Attribute_Click and VerifyCheckFree all branch on it.
        /// </summary>
        private int m_iAccion = 0;
        private ToolStripButton btnSave_Attribute;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private ToolStripButton btnCancel;
        private System.Windows.Forms.Label lblAttributesTitle;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblAttributeType;
        private System.Windows.Forms.ComboBox cboTypes;
        private System.Windows.Forms.CheckBox chkEnabled;
        private TextBox txtTypeAttrDescription;
        private Label lblDescription;
        private TextBox txtTypeAttrName;
        private TextBox txtTypeAttrId;
        private Label lblAttribute;
        private DataGridView grdValues;
        private DataGridViewImageColumn colQuitar;
        private Label lblValuesTitle;
        private RadioButton rbFree;
        private RadioButton rbList;
        private GroupBox grbValues;
        private TextBox txtValueName;
        private Label lblValue;
        private Button btnAddValue;
        private ErrorProvider errorProvider1;
        /// <summary>
        /// Backing table for the grid. Load adds it to oDS and gives it the untyped, and so string,
        /// columns "0" and "1".
        /// </summary>
        private DataTable oDT = new DataTable();
        /// <summary>
        /// Holds oDT as Tables[0]. CargarValor, and through the grid SaveValues, reach the value
        /// rows only through this index.
        /// </summary>
        private DataSet oDS = new DataSet();
        /// <summary>
        /// Shared by every server call. Each call overwrites MethodName and ParamList before it
        /// invokes, so no call may depend on an earlier call's parameters.
        /// </summary>
        private TeldeVex.InvokeRequest oRequest;
        private TextBox txtCode;
        private TeldeVex.PBRESIClient m_oClient;
        private System.Resources.ResourceManager m_oResmng;
        /// <summary>
        /// Set by almost every change handler and cleared after Load fills the controls and after a
        /// successful save. FormClosing reads it.
        /// </summary>
        private bool m_bChanges = false;
        /// <summary>
        /// Copy of the server's value rows, read by the column names "Code" and "Value". It is null
        /// when the attribute has none.
        /// </summary>
        private DataTable m_odtValues = null;
        /// <summary>
        /// Maps a value code to the last action queued for it, "U" or "D". It is created only in
        /// edit mode.
        /// </summary>
        private Dictionary<int, string> m_Acciones = null;
        #endregion

        /// <summary>
        /// Standard designer disposal. Only components is disposed explicitly here, and
        /// base.Dispose handles the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ...Codigo generado por el diseñador de Windows Forms

        /// <summary>
        /// Designer layout. Its texts and the combo's "Numeric"/"Text" items are replaced in Load
        /// by resource strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTypeAttribute));
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.btnSave_Attribute = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCancel = new System.Windows.Forms.ToolStripButton();
            this.lblAttributesTitle = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblAttributeType = new System.Windows.Forms.Label();
            this.cboTypes = new System.Windows.Forms.ComboBox();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.txtTypeAttrDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtTypeAttrName = new System.Windows.Forms.TextBox();
            this.txtTypeAttrId = new System.Windows.Forms.TextBox();
            this.lblAttribute = new System.Windows.Forms.Label();
            this.grdValues = new System.Windows.Forms.DataGridView();
            this.colQuitar = new System.Windows.Forms.DataGridViewImageColumn();
            this.lblValuesTitle = new System.Windows.Forms.Label();
            this.rbFree = new System.Windows.Forms.RadioButton();
            this.rbList = new System.Windows.Forms.RadioButton();
            this.grbValues = new System.Windows.Forms.GroupBox();
            this.btnAddValue = new System.Windows.Forms.Button();
            this.txtValueName = new System.Windows.Forms.TextBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.txtCode = new System.Windows.Forms.TextBox();
            this.toolStrip3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdValues)).BeginInit();
            this.grbValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip3
            // 
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave_Attribute,
            this.toolStripSeparator7,
            this.btnCancel});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(491, 25);
            this.toolStrip3.TabIndex = 100;
            this.toolStrip3.TabStop = true;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // btnSave_Attribute
            // 
            this.btnSave_Attribute.Image = global::BriteNex.Resource1.disk;
            this.btnSave_Attribute.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave_Attribute.Name = "btnSave_Attribute";
            this.btnSave_Attribute.Size = new System.Drawing.Size(52, 22);
            this.btnSave_Attribute.Text = "&Save";
            this.btnSave_Attribute.Click += new System.EventHandler(this.btnSave_Attribute_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 22);
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblAttributesTitle
            // 
            this.lblAttributesTitle.AutoSize = true;
            this.lblAttributesTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblAttributesTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAttributesTitle.Location = new System.Drawing.Point(7, 32);
            this.lblAttributesTitle.Name = "lblAttributesTitle";
            this.lblAttributesTitle.Size = new System.Drawing.Size(67, 15);
            this.lblAttributesTitle.TabIndex = 0;
            this.lblAttributesTitle.Text = "Attributes";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblAttributeType);
            this.groupBox2.Controls.Add(this.cboTypes);
            this.groupBox2.Controls.Add(this.chkEnabled);
            this.groupBox2.Controls.Add(this.txtTypeAttrDescription);
            this.groupBox2.Controls.Add(this.lblDescription);
            this.groupBox2.Controls.Add(this.txtTypeAttrName);
            this.groupBox2.Controls.Add(this.txtTypeAttrId);
            this.groupBox2.Controls.Add(this.lblAttribute);
            this.groupBox2.Location = new System.Drawing.Point(9, 48);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(475, 138);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // lblAttributeType
            // 
            this.lblAttributeType.AutoSize = true;
            this.lblAttributeType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAttributeType.Location = new System.Drawing.Point(10, 112);
            this.lblAttributeType.Name = "lblAttributeType";
            this.lblAttributeType.Size = new System.Drawing.Size(76, 13);
            this.lblAttributeType.TabIndex = 5;
            this.lblAttributeType.Text = "Type Attribute:";
            // 
            // cboTypes
            // 
            this.cboTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTypes.Enabled = false;
            this.cboTypes.FormattingEnabled = true;
            this.cboTypes.Items.AddRange(new object[] {
            "Numeric",
            "Text"});
            this.cboTypes.Location = new System.Drawing.Point(103, 107);
            this.cboTypes.Name = "cboTypes";
            this.cboTypes.Size = new System.Drawing.Size(154, 21);
            this.cboTypes.TabIndex = 6;
            this.cboTypes.SelectedIndexChanged += new System.EventHandler(this.cboTypes_SelectedIndexChanged);
            // 
            // chkEnabled
            // 
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.Checked = true;
            this.chkEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnabled.Enabled = false;
            this.chkEnabled.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkEnabled.Location = new System.Drawing.Point(377, 111);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkEnabled.Size = new System.Drawing.Size(68, 17);
            this.chkEnabled.TabIndex = 7;
            this.chkEnabled.Text = "Enabled:";
            this.chkEnabled.UseVisualStyleBackColor = true;
            this.chkEnabled.CheckedChanged += new System.EventHandler(this.chkEnabled_CheckedChanged);
            // 
            // txtTypeAttrDescription
            // 
            this.txtTypeAttrDescription.Enabled = false;
            this.txtTypeAttrDescription.Location = new System.Drawing.Point(103, 45);
            this.txtTypeAttrDescription.MaxLength = 250;
            this.txtTypeAttrDescription.Multiline = true;
            this.txtTypeAttrDescription.Name = "txtTypeAttrDescription";
            this.txtTypeAttrDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTypeAttrDescription.Size = new System.Drawing.Size(347, 54);
            this.txtTypeAttrDescription.TabIndex = 4;
            this.txtTypeAttrDescription.TextChanged += new System.EventHandler(this.txtTypeAttrDescription_TextChanged);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDescription.Location = new System.Drawing.Point(10, 52);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(63, 13);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "Description:";
            // 
            // txtTypeAttrName
            // 
            this.txtTypeAttrName.Enabled = false;
            this.txtTypeAttrName.Location = new System.Drawing.Point(156, 19);
            this.txtTypeAttrName.MaxLength = 30;
            this.txtTypeAttrName.Name = "txtTypeAttrName";
            this.txtTypeAttrName.Size = new System.Drawing.Size(294, 20);
            this.txtTypeAttrName.TabIndex = 2;
            this.txtTypeAttrName.TextChanged += new System.EventHandler(this.txtTypeAttrName_TextChanged);
            this.txtTypeAttrName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTypeAttrName_KeyPress);
            // 
            // txtTypeAttrId
            // 
            this.txtTypeAttrId.Enabled = false;
            this.txtTypeAttrId.Location = new System.Drawing.Point(103, 19);
            this.txtTypeAttrId.Name = "txtTypeAttrId";
            this.txtTypeAttrId.Size = new System.Drawing.Size(50, 20);
            this.txtTypeAttrId.TabIndex = 1;
            // 
            // lblAttribute
            // 
            this.lblAttribute.AutoSize = true;
            this.lblAttribute.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAttribute.Location = new System.Drawing.Point(10, 22);
            this.lblAttribute.Name = "lblAttribute";
            this.lblAttribute.Size = new System.Drawing.Size(53, 13);
            this.lblAttribute.TabIndex = 0;
            this.lblAttribute.Text = "Attribute*:";
            // 
            // grdValues
            // 
            this.grdValues.AllowUserToAddRows = false;
            this.grdValues.AllowUserToDeleteRows = false;
            this.grdValues.AllowUserToOrderColumns = true;
            this.grdValues.AllowUserToResizeRows = false;
            this.grdValues.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdValues.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdValues.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grdValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdValues.ColumnHeadersVisible = false;
            this.grdValues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colQuitar});
            this.grdValues.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.grdValues.Location = new System.Drawing.Point(9, 256);
            this.grdValues.MultiSelect = false;
            this.grdValues.Name = "grdValues";
            this.grdValues.ReadOnly = true;
            this.grdValues.RowHeadersVisible = false;
            this.grdValues.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdValues.Size = new System.Drawing.Size(475, 221);
            this.grdValues.TabIndex = 6;
            this.grdValues.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdValues_CellClick);
            // 
            // colQuitar
            // 
            this.colQuitar.HeaderText = "";
            this.colQuitar.Image = ((System.Drawing.Image)(resources.GetObject("colQuitar.Image")));
            this.colQuitar.Name = "colQuitar";
            this.colQuitar.ReadOnly = true;
            // 
            // lblValuesTitle
            // 
            this.lblValuesTitle.AutoSize = true;
            this.lblValuesTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblValuesTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblValuesTitle.Location = new System.Drawing.Point(7, 197);
            this.lblValuesTitle.Name = "lblValuesTitle";
            this.lblValuesTitle.Size = new System.Drawing.Size(50, 15);
            this.lblValuesTitle.TabIndex = 2;
            this.lblValuesTitle.Text = "Values";
            // 
            // rbFree
            // 
            this.rbFree.AutoSize = true;
            this.rbFree.Location = new System.Drawing.Point(9, 220);
            this.rbFree.Name = "rbFree";
            this.rbFree.Size = new System.Drawing.Size(46, 17);
            this.rbFree.TabIndex = 3;
            this.rbFree.TabStop = true;
            this.rbFree.Text = "Free";
            this.rbFree.UseVisualStyleBackColor = true;
            this.rbFree.CheckedChanged += new System.EventHandler(this.rbFree_CheckedChanged);
            // 
            // rbList
            // 
            this.rbList.AutoSize = true;
            this.rbList.Location = new System.Drawing.Point(63, 220);
            this.rbList.Name = "rbList";
            this.rbList.Size = new System.Drawing.Size(41, 17);
            this.rbList.TabIndex = 4;
            this.rbList.TabStop = true;
            this.rbList.Text = "List";
            this.rbList.UseVisualStyleBackColor = true;
            this.rbList.CheckedChanged += new System.EventHandler(this.rbList_CheckedChanged);
            // 
            // grbValues
            // 
            this.grbValues.Controls.Add(this.btnAddValue);
            this.grbValues.Controls.Add(this.txtValueName);
            this.grbValues.Controls.Add(this.lblValue);
            this.grbValues.Location = new System.Drawing.Point(110, 197);
            this.grbValues.Name = "grbValues";
            this.grbValues.Size = new System.Drawing.Size(374, 49);
            this.grbValues.TabIndex = 5;
            this.grbValues.TabStop = false;
            // 
            // btnAddValue
            // 
            this.btnAddValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAddValue.Location = new System.Drawing.Point(276, 17);
            this.btnAddValue.Name = "btnAddValue";
            this.btnAddValue.Size = new System.Drawing.Size(92, 23);
            this.btnAddValue.TabIndex = 2;
            this.btnAddValue.Text = "Add Value";
            this.btnAddValue.UseVisualStyleBackColor = true;
            this.btnAddValue.Click += new System.EventHandler(this.btnAddValue_Click);
            // 
            // txtValueName
            // 
            this.txtValueName.Enabled = false;
            this.txtValueName.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtValueName.Location = new System.Drawing.Point(53, 19);
            this.txtValueName.MaxLength = 50;
            this.txtValueName.Name = "txtValueName";
            this.txtValueName.Size = new System.Drawing.Size(200, 20);
            this.txtValueName.TabIndex = 1;
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblValue.Location = new System.Drawing.Point(8, 22);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(41, 13);
            this.lblValue.TabIndex = 0;
            this.lblValue.Text = "Value*:";
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // txtCode
            // 
            this.txtCode.Enabled = false;
            this.txtCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtCode.Location = new System.Drawing.Point(69, 197);
            this.txtCode.MaxLength = 50;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(35, 20);
            this.txtCode.TabIndex = 101;
            this.txtCode.Visible = false;
            // 
            // frmTypeAttribute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(491, 489);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.grbValues);
            this.Controls.Add(this.rbList);
            this.Controls.Add(this.rbFree);
            this.Controls.Add(this.lblValuesTitle);
            this.Controls.Add(this.grdValues);
            this.Controls.Add(this.lblAttributesTitle);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.toolStrip3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTypeAttribute";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Attributes Editor";
            this.Load += new System.EventHandler(this.frmTypeAttribute_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTypeAttribute_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTypeAttribute_KeyDown);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdValues)).EndInit();
            this.grbValues.ResumeLayout(false);
            this.grbValues.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Propiedades
        /// <summary>
        /// The request object reused for every service call. It must be set before the form is
        /// shown.
        /// </summary>
        public TeldeVex.InvokeRequest Request
        {
            set { oRequest = value; }
            get { return oRequest; }
        }

        /// <summary>
        /// The client that executes each request. Every Invoke goes through it.
        /// </summary>
        public TeldeVex.PBRESIClient PBRESIClient
        {
            set { m_oClient = value; }
            get { return m_oClient; }
        }

        /// <summary>
        /// Supplies every caption and message. A missing key gives null text rather than an error.
        /// </summary>
        public System.Resources.ResourceManager Resmng
        {
            set { m_oResmng = value; }
            get { return m_oResmng; }
        }
        #endregion

        #region Constructor
        public frmTypeAttribute()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Clears and unlocks the header fields, sets add mode and blocks in ShowDialog. Load runs
        /// during that call and sees m_iAccion already set to 1.
        /// </summary>
        public DialogResult AddNewTypeAttribute()
        {
            txtTypeAttrId.Text = "";
            txtTypeAttrName.Text = "";
            txtTypeAttrDescription.Text = "";
            cboTypes.Text = "";
            txtTypeAttrName.Enabled = true;
            txtTypeAttrDescription.Enabled = true;
            chkEnabled.Enabled = true;
            cboTypes.Enabled = true;
            txtTypeAttrName.Focus();
            this.m_iAccion = 1;
            return this.ShowDialog();
        }

        #region ...Event Handlers

        #region ...Main ToolBar
        /// <summary>
        /// Setting DialogResult on a modal form already starts the close. Close then raises
        /// FormClosing, which can still cancel it when m_bChanges is set.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /*' 
        '- PURPOSE: Add a new Attribute.
        '- INPUTS:
        '           -sender
        '           -e
        '- RETURNS: VOID
        '--------------------------------------------------------------------------------*/
        private void btnSave_Attribute_Click(object sender, EventArgs e)
        {
            // Stays 0 in add mode because the id box is empty there.
            int liCode = 0;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Writing the trimmed text back raises TextChanged, which filters it again and
                // sets m_bChanges. A failed save therefore leaves the flag set.
                txtTypeAttrName.Text = txtTypeAttrName.Text.Trim();
                // Returning from inside the try still runs finally, so the cursor is restored
                // after a validation failure.
                if (!ValidarCampos()) return;
                try
                {
                    liCode = int.Parse(txtTypeAttrId.Text);
                }
                catch
                {
                }

                string lTipo;
                // ValidarCampos has already rejected an empty combo, so the index here is 0 or 1.
                // The type strings sent are fixed and not localized, whatever the combo shows.
                if (cboTypes.SelectedIndex == 0)
                    lTipo = "Numeric";
                else
                    lTipo = "Text";

                TeldeVex.InvokeResponse oResponse;
                // The same "Add" method serves create and edit. Codigo stays 0 when the id box is
                // empty or not numeric.
                this.oRequest.MethodName = "TypesAttributesInterface|Add";
                // The key names form the contract with the server method, and ParamList.ToString
                // produces the string that is sent.
                ParamList oList = new ParamList();
                oList.Add("Codigo", liCode);
                oList.Add("Name", txtTypeAttrName.Text.Trim());
                oList.Add("Description", txtTypeAttrDescription.Text.Trim());
                oList.Add("Type", lTipo);
                oList.Add("Enabled", chkEnabled.Checked);
                this.oRequest.ParamList = oList.ToString();
                // Invoke returns an object, and the cast throws if the reply is not an
                // InvokeResponse. That exception reaches the catch below.
                oResponse = (TeldeVex.InvokeResponse)this.m_oClient.Invoke(this.oRequest);
                //Verificar la respuesta
                string lResponse = oResponse.Result;

                // In add mode the new id is read back from the server so SaveValues can attach the
                // list values to it. This assumes no other insert runs between Add and GetLastID.
                if (m_iAccion == 1)
                {
                    // The request's previous parameters are replaced with an empty list, because
                    // GetLastID takes none.
                    this.oRequest.MethodName = "TypesAttributesInterface|GetLastID";
                    this.oRequest.ParamList = (new ParamList()).ToString();
                    oResponse = (TeldeVex.InvokeResponse)this.m_oClient.Invoke(this.oRequest);
                    //Mostrar el valor de la respuesta
                    try
                    {
                        // Parsing and reformatting only accepts an integer reply. Any other reply
                        // leaves the id box empty, and SaveValues then throws on long.Parse when
                        // it meets a new value, which the outer catch reports.
                        txtTypeAttrId.Text = int.Parse(oResponse.Result).ToString();
                    }
                    catch
                    {
                    }
                }
                //Guardar Values
                SaveValues();
            }
            catch (Exception ex)
            {
                // The dialog stays open and m_bChanges keeps its value, so the user can correct
                // the input and save again. Anything already written on the server stays written.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Default;
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            // The result is set to OK and the dialog closes only when the save did not throw, since
            // the catch returns early. Clearing m_bChanges first keeps FormClosing from asking again.
            m_bChanges = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Checks every rule and gathers all failures into one message, marking each failing
        /// control with errorProvider1. It returns false if any rule fails or the lookup throws.
        /// </summary>
        private bool ValidarCampos()
        {
            errorProvider1.Clear();
            bool ret = true;
            string pszMessage = string.Empty;
            // An exact empty-string test. The save handler has already trimmed the name, so a name
            // of only spaces ends up here as empty.
            if (txtTypeAttrName.Text == "")
            {
                errorProvider1.SetError(txtTypeAttrName, this.m_oResmng.GetString("IDS_VALID2"));
                if (!string.IsNullOrEmpty(pszMessage))
                    pszMessage += "\r\n";
                pszMessage += this.m_oResmng.GetString("IDS_VALID2");
                ret = false;
            }
            // cboTypes is a DropDownList, so its Text is empty only while nothing is selected.
            if (cboTypes.Text == "")
            {
                errorProvider1.SetError(cboTypes, this.m_oResmng.GetString("IDS_VALID3"));
                if (!string.IsNullOrEmpty(pszMessage))
                    pszMessage += "\r\n";
                pszMessage += this.m_oResmng.GetString("IDS_VALID3");
                ret = false;
            }
            try
            {
                // The duplicate-name lookup only runs when adding an attribute not yet inserted. In
                // edit mode the name box is disabled.
                if (m_iAccion == 1 && txtTypeAttrId.Text == "" && !string.IsNullOrEmpty(txtTypeAttrName.Text.Trim()))
                {
                    this.oRequest.MethodName = "TypesAttributesInterface|SearchByName";
                    TeldeVex.InvokeResponse oResponse;
                    bool lbyExiste;
                    //3) carga los parametros
                    ParamList oList = new ParamList();
                    oList.Add("Name", txtTypeAttrName.Text.Trim());
                    oRequest.ParamList = oList.ToString();
                    oResponse = (TeldeVex.InvokeResponse)m_oClient.Invoke(oRequest);
                    // bool.Parse accepts only "True" or "False", ignoring case. Any other reply
                    // throws and lands in the catch below.
                    lbyExiste = bool.Parse(oResponse.Result);
                    if (lbyExiste)
                    {
                        //Ya existe
                        errorProvider1.SetError(txtTypeAttrName, m_oResmng.GetString("IDS_MSG19"));
                        if (!string.IsNullOrEmpty(pszMessage))
                            pszMessage += "\r\n";
                        pszMessage += this.m_oResmng.GetString("IDS_MSG19");
                        ret = false;
                    }
                }
                if (!ret)
                {
                    // The message appears once, after every check has run, so the user sees all
                    // problems together.
                    MessageBox.Show(pszMessage, m_oResmng.GetString("IDS_TITLE2"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // A service or parse failure is logged to the event log and counted as a
                // validation failure, with no message shown to the user.
                System.Diagnostics.EventLog.WriteEntry(ex.Source, ex.Message + ex.StackTrace, System.Diagnostics.EventLogEntryType.Error);
                ret = false;
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// Edit mode fixes the name. The type stays disabled unless VerifyCheckFree finds the list
        /// empty, and even then it stays off because m_iAccion is 2.
        /// </summary>
        public DialogResult EditTypeAttribute(Int64 p_lAttrId)
        {
            // The id must be in the box before ShowDialog, because Load's GetById and LoadValues
            // both read it from there.
            txtTypeAttrId.Text = p_lAttrId.ToString();
            txtTypeAttrName.Enabled = false;
            txtTypeAttrDescription.Enabled = true;
            chkEnabled.Enabled = true;
            txtTypeAttrName.Enabled = false;
            this.m_iAccion = 2;
            return this.ShowDialog();
        }

        /// <summary>
        /// Replaces the designer texts, builds the grid table, and in edit mode loads the attribute
        /// and its values. This order matters because ShowValues needs the table columns created
        /// first.
        /// </summary>
        private void frmTypeAttribute_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The localized items are added in a fixed order, so index 0 always means numeric
                // and 1 means text. The save, load and numeric checks depend on those indexes.
                cboTypes.Items.Clear();
                cboTypes.Items.Add(this.m_oResmng.GetString("IDS_NUMERIC"));
                cboTypes.Items.Add(this.m_oResmng.GetString("IDS_TEXT"));
                Traducciones();
                // Raises rbFree_CheckedChanged, which disables the value entry controls until List
                // is chosen.
                rbFree.Checked = true;
                // The table columns are named "0" (value code) and "1" (value text). The grid uses
                // these names, and so do FormatDgrValues and SaveValues.
                oDS.Tables.Add(oDT);
                oDS.Tables[0].Columns.Add("0");
                oDS.Tables[0].Columns.Add("1");
                // m_iAccion is 1 for add and 2 for edit, set before ShowDialog so Load can branch
                // on it.
                if (m_iAccion == 2)
                {
                    // This local DataSet hides the oDS field, so the server reply does not mix
                    // with the grid's table.
                    DataSet oDS = new DataSet();

                    //2) Indica el metodo a ejecutar
                    this.oRequest.MethodName = "TypesAttributesInterface|GetById";
                    //3) carga los parametros
                    ParamList oList = new ParamList();
                    // This method takes the key "Code", while the value lookup in LoadValues sends
                    // "AttrId".
                    oList.Add("Code", txtTypeAttrId.Text);
                    this.oRequest.ParamList = oList.ToString();
                    //4)Llama el metodo del servidor
                    TeldeVex.InvokeResponse oResponse;
                    oResponse = (TeldeVex.InvokeResponse)this.m_oClient.Invoke(this.oRequest);
                    //5)Carga los datos a un objeto DataSet que envio el servidor en un stream
                    MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(oResponse.Result));
                    oDS.ReadXml(ms);
                    if (oDS.Tables.Count > 0)
                    {
                        // Only a reply with exactly one row fills the form. Zero or several rows
                        // leave the fields as EditTypeAttribute set them.
                        if (oDS.Tables[0].Rows.Count == 1)
                        {
                            DataRow oRow = oDS.Tables[0].Rows[0];
                            txtTypeAttrId.Text = oRow["Code"].ToString();
                            txtTypeAttrName.Text = oRow["Name"].ToString();
                            txtTypeAttrDescription.Text = oRow["Description"].ToString();
                            if ((oRow["Type"]).ToString() == "Numeric")
                                cboTypes.SelectedIndex = 0;
                            else
                                cboTypes.SelectedIndex = 1;
                            // A value other than "True" or "False" throws here. The catch below
                            // logs it and rethrows, so ShowDialog fails for the caller.
                            chkEnabled.Checked = bool.Parse(oRow["Enabled"].ToString());
                            //Cargar Values
                            LoadValues();
                            ShowValues();
                            FormatDgrValues();
                            VerifyCheckFree();
                            // When values exist the List option is selected, otherwise Free.
                            // VerifyCheckFree has already locked both options once rows are
                            // present.
                            if (m_odtValues != null)
                            {
                                rbList.Checked = (m_odtValues.Rows.Count > 0); ;
                                rbFree.Checked = (!rbList.Checked);
                            }
                            else
                            {
                                rbFree.Checked = true;
                                rbList.Checked = false;
                            }
                        }
                    }
                    // Created even when no row came back, so AgregarAccion can use it for the rest
                    // of this edit session.
                    m_Acciones = new Dictionary<int, string>();
                }
                // Filling the controls raised change handlers, so the flag is cleared here or the
                // close prompt would appear without any user edit.
                m_bChanges = false;
            }

            catch (Exception ex)
            {
                System.Diagnostics.EventLog.WriteEntry(ex.Source, ex.Message + ex.StackTrace, System.Diagnostics.EventLogEntryType.Error);
                // Rethrowing after logging sends the error up through ShowDialog to whoever opened
                // the dialog.
                throw;
            }

        }
        #endregion

        #region Metodos

        /// <summary>
        /// Appends one value row with the code stored as text, for example code 7 becomes "7". Code
        /// 0 marks a value not yet on the server.
        /// </summary>
        private void CargarValor(int piCodigo, string pszValor)
        {
            DataRow drwRow = null;
            drwRow = oDS.Tables[0].NewRow();
            drwRow["0"] = piCodigo.ToString();
            drwRow["1"] = pszValor;
            oDS.Tables[0].Rows.Add(drwRow);
            // Rebinding on each row keeps the grid on the same DefaultView, and the added row
            // shows up right away.
            grdValues.DataSource = oDS.Tables[0].DefaultView;
        }

        /// <summary>
        /// Validates the typed value, appends it as a new row and locks the Free/List and type
        /// choices through VerifyCheckFree.
        /// </summary>
        private void btnAddValue_Click(object sender, EventArgs e)
        {
            if (!ValidateValue()) return;
            int liCode = 0;
            try
            {
                // txtCode is hidden and disabled. When it holds no number the code is 0, so the
                // row counts as new and SaveValues inserts it.
                liCode = int.Parse(txtCode.Text);
            }
            catch
            {
            }
            CargarValor(liCode, txtValueName.Text);
            FormatDgrValues();
            // With code 0 this returns at once, so in add mode the null m_Acciones is never
            // reached from here.
            AgregarAccion(liCode, "U");
            VerifyCheckFree();
            // Clearing the box lets the next value be typed. It does not touch the grid row just
            // added.
            txtValueName.Text = "";
            m_bChanges = true;
        }

        /// <summary>
        /// Both radio handlers compute the state from rbFree alone. A switch raises both events,
        /// and the final state is the same whichever runs last.
        /// </summary>
        private void rbFree_CheckedChanged(object sender, EventArgs e)
        {
            grbValues.Enabled = (!rbFree.Checked);
            txtValueName.Enabled = grbValues.Enabled;
            grdValues.Enabled = grbValues.Enabled;
            m_bChanges = true;
        }

        /// <summary>
        /// Mirrors rbFree_CheckedChanged. Choosing List unlocks value entry and the grid.
        /// </summary>
        private void rbList_CheckedChanged(object sender, EventArgs e)
        {
            grbValues.Enabled = (!rbFree.Checked);
            txtValueName.Enabled = grbValues.Enabled;
            grdValues.Enabled = grbValues.Enabled;
            m_bChanges = true;
        }

        /// <summary>
        /// Fetches the stored values of the attribute in the id box. Errors are logged and
        /// swallowed, so m_odtValues keeps its earlier value, null on first load.
        /// </summary>
        private void LoadValues()
        {
            DataSet oDS = new DataSet();
            try
            {
                this.oRequest.MethodName = "ValuesInterface|GetAllByWhere";
                //3) carga los parametros
                ParamList oList = new ParamList();
                oList.Add("AttrId", txtTypeAttrId.Text);
                this.oRequest.ParamList = oList.ToString();
                //4)Llama el metodo del servidor
                TeldeVex.InvokeResponse oResponse;
                oResponse = (TeldeVex.InvokeResponse)this.m_oClient.Invoke(this.oRequest);
                //5)Carga los datos a un objeto DataSet que envio el servidor en un stream
                MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(oResponse.Result));
                oDS.ReadXml(ms);
                // m_odtValues stays null when the attribute has no values, and ShowValues then
                // does nothing.
                if (oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
                {
                    // Copy detaches the table from the local DataSet, which is discarded in
                    // finally.
                    m_odtValues = oDS.Tables[0].Copy();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.EventLog.WriteEntry(ex.Source, ex.Message + ex.StackTrace, System.Diagnostics.EventLogEntryType.Error);
            }
            finally
            {
                oDS = null;
            }
        }

        /// <summary>
        /// Moves m_odtValues into the grid's table through CargarValor, one row per stored value.
        /// </summary>
        private void ShowValues()
        {
            if (m_odtValues == null) return;
            try
            {
                errorProvider1.Clear();
                // Removing while the index moves forward skips every second row. The extra check
                // below removes at most one more.
                for (int liCounter = 0; liCounter < grdValues.Rows.Count; liCounter++)
                {
                    grdValues.Rows.RemoveAt(liCounter);
                }
                if (grdValues.Rows.Count > 0)
                {
                    grdValues.Rows.RemoveAt(0);
                }

                foreach (DataRow oDataRow in m_odtValues.Rows)
                {
                    // A Code that is not an integer throws, and the catch ends the loop. Rows
                    // after it are not shown.
                    CargarValor(int.Parse(oDataRow["Code"].ToString()), oDataRow["Value"].ToString());
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.EventLog.WriteEntry(ex.Source, ex.Message + ex.StackTrace, System.Diagnostics.EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Checks a candidate value for the list: a type must be chosen, the value must be
        /// non-empty and not already listed, and for numeric attributes it must parse as a number.
        /// All failures go into one message.
        /// </summary>
        private bool ValidateValue()
        {
            errorProvider1.Clear();
            bool ret = true;
            string pszMessage = string.Empty;
            if (cboTypes.Text == "")
            {
                errorProvider1.SetError(cboTypes, this.m_oResmng.GetString("IDS_VALID3"));
                if (!string.IsNullOrEmpty(pszMessage))
                    pszMessage += "\r\n";
                pszMessage += this.m_oResmng.GetString("IDS_VALID3");
                ret = false;
            }
            // Only the empty string fails here. A value of spaces passes this test, is trimmed for
            // the duplicate and numeric checks, and is stored as typed.
            if (txtValueName.Text == "")
            {
                errorProvider1.SetError(txtValueName, this.m_oResmng.GetString("IDS_VALID4"));
                if (!string.IsNullOrEmpty(pszMessage))
                    pszMessage += "\r\n";
                pszMessage += this.m_oResmng.GetString("IDS_VALID4");
                ret = false;
            }
            else
            {
                // The grid shows only rows in its DefaultView, so rows removed earlier are not
                // compared. The comparison is exact and case-sensitive: "Red" and "red" both pass.
                foreach (DataGridViewRow oRwValue in grdValues.Rows)
                {
                    // Cells[2] relies on the grid column order: colQuitar first, then the bound
                    // columns "0" (code) and "1" (value). Reordering the grid's columns changes
                    // which cell this reads.
                    if (oRwValue.Cells[2].Value.ToString() == txtValueName.Text.Trim())
                    {
                        ret = false;
                        errorProvider1.SetError(txtValueName, m_oResmng.GetString("IDS_MSG20"));
                        //Se agrega el mensaje a la cadena
                        if (!string.IsNullOrEmpty(pszMessage))
                            pszMessage += "\r\n";
                        pszMessage += this.m_oResmng.GetString("IDS_MSG20");
                        break;
                    }
                }
                // A numeric attribute only takes values that decimal.Parse accepts under the
                // current culture.
                if (cboTypes.SelectedIndex == 0 && !(IsNumeric(txtValueName.Text.Trim())))
                {
                    errorProvider1.SetError(txtValueName, m_oResmng.GetString("IDS_MSG13"));
                    //Se agrega el mensaje a la cadena
                    if (!string.IsNullOrEmpty(pszMessage))
                        pszMessage += "\r\n";
                    pszMessage += this.m_oResmng.GetString("IDS_MSG13");
                    ret = false;
                }
            }
            if(!ret )
                MessageBox.Show(pszMessage, m_oResmng.GetString("IDS_TITLE2"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            return ret;
        }

        /// <summary>
        /// Handles clicks on the remove icon. A confirmed removal queues a server delete for stored
        /// values and removes the row from the grid's table.
        /// </summary>
        private void grdValues_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the colQuitar image column, so a click on the remove icon asks for
            // confirmation before deleting the row. The test compares index numbers, not column
            // names.
            if (e.ColumnIndex.ToString() == "0")
            {
                if (MessageBox.Show(m_oResmng.GetString("IDS_CONFIRM3"), m_oResmng.GetString("IDS_TITLE1"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    int liCode = 0;
                    try
                    {
                        // Newly added rows carry code 0, which AgregarAccion ignores. Deleting an
                        // unsaved row therefore just drops it from the grid and no server delete
                        // is queued.
                        liCode = int.Parse(grdValues.Rows[e.RowIndex].Cells["0"].Value.ToString());
                    }
                    catch
                    {
                    }
                    // The code is queued before the row goes, because once removed the row's code
                    // is no longer reachable from the grid.
                    AgregarAccion(liCode, "D");
                    ((DataRowView)grdValues.Rows[e.RowIndex].DataBoundItem).Delete();
                    // Removing the last row unlocks the Free/List choice again, and the type too
                    // in add mode.
                    VerifyCheckFree();
                }
            }
            return;
        }

        /// <summary>
        /// m_Acciones exists only after an edit load in the Load handler. In add mode it stays
        /// null, and any call here with a nonzero code would throw.
        /// </summary>
        private void AgregarAccion(int piCode, string pszAccion)
        {
            // Code 0 marks a value not yet saved on the server. Such values are picked up from the
            // grid rows in SaveValues and are never queued here.
            if (piCode == 0) return;
            // Only the latest action per code is kept, so a "D" replaces an earlier "U" for the
            // same value.
            if (m_Acciones.ContainsKey(piCode)) m_Acciones.Remove(piCode);
            m_Acciones.Add(piCode, pszAccion);
        }

        /// <summary>
        /// Sends queued deletions first, then walks the grid rows to insert new values and update
        /// queued ones. Any exception rethrows to btnSave_Attribute_Click, and calls already made
        /// stay applied.
        /// </summary>
        private void SaveValues()
        {    
            try
            {                
                int liCode = 0;
                string lszValue;
                TeldeVex.InvokeResponse oResponse;
                if (m_Acciones != null)
                {
                    // Deletions run before the grid pass. Removed rows are no longer in the grid,
                    // so this dictionary is their only record.
                    foreach (KeyValuePair<int, string> pair in m_Acciones)
                    {
                        if (pair.Value.Equals("D"))
                        {
                            // One QuitByCode call per queued "D". The reply status is read but the
                            // loop carries on whatever it holds.
                            oRequest.MethodName = "ValuesInterface|QuitByCode";
                            //3) carga los parametros
                            ParamList oList1 = new ParamList();
                            oList1.Add("CodValue", pair.Key);
                            oRequest.ParamList = oList1.ToString();
                            oResponse = (TeldeVex.InvokeResponse)m_oClient.Invoke(oRequest);
                            string lszStatus = oResponse.Result;
                        }
                    }
                }

                // Rows with code 0 are inserted, and rows with a queued "U" are updated. Rows that
                // are unchanged and saved are skipped.
                for (int liCounter = 0; liCounter < grdValues.Rows.Count; liCounter++)
                {
                    try
                    {
                        // If parsing fails, liCode keeps the previous row's value because it is
                        // declared outside the loop.
                        liCode = int.Parse(grdValues.Rows[liCounter].Cells["0"].Value.ToString());
                    }
                    catch
                    {
                    }
                    // Cell "1" holds the value text exactly as CargarValor stored it.
                    lszValue = grdValues.Rows[liCounter].Cells["1"].Value.ToString();
                    // The parent attribute id must already be numeric here. In add mode it comes
                    // from GetLastID, which runs just before this.
                    if (liCode == 0)
                    {
                        oRequest.MethodName = "ValuesInterface|Add";
                        //3) carga los parametros
                        ParamList oList1 = new ParamList();
                        // long.Parse on the id box throws when it is empty or not numeric, and
                        // that ends the whole save with an error message.
                        oList1.Add("AttrId", long.Parse(txtTypeAttrId.Text.Trim()));
                        oList1.Add("Value", lszValue);
                        oRequest.ParamList = oList1.ToString();
                        oResponse = (TeldeVex.InvokeResponse)m_oClient.Invoke(oRequest);
                        string lszStatus = oResponse.Result;
                        oResponse = null;
                    }
                    else
                    {
                        // Codes without a queued "U" are treated as unchanged and sent nowhere.
                        if (m_Acciones.ContainsKey(liCode) && m_Acciones[liCode] == "U")
                        {
                            oRequest.MethodName = "ValuesInterface|Update";
                            //3) carga los parametros
                            ParamList oList1 = new ParamList();
                            oList1.Add("Codigo", liCode);
                            oList1.Add("CodigoAttr", long.Parse(txtTypeAttrId.Text.Trim()));
                            oList1.Add("Value", lszValue);
                            // Updates always send Enabled as true. The form has no per-value
                            // enabled flag.
                            oList1.Add("Enabled", true);
                            oRequest.ParamList = oList1.ToString();
                            oList1 = null;
                            //4)Llama el metodo del servidor
                            oResponse = (TeldeVex.InvokeResponse)m_oClient.Invoke(oRequest);
                            string lszStatus = oResponse.Result;
                            oResponse = null;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Rethrowing hands the error to the save handler, which shows it and keeps the
                // dialog open.
                throw;
            }
        }

        /// <summary>
        /// Returns true when decimal.Parse succeeds under the current culture. For example, "-3"
        /// and "12.5" under a dot-decimal culture are true, and "abc" and "" are false.
        /// </summary>
        private bool IsNumeric(string strpValue)
        {
            try
            {
                // Decimal parsing accepts signs, separators and a fractional part, but rejects
                // exponent notation such as "1e3".
                decimal lNumber = decimal.Parse(strpValue);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The bound columns "0" and "1" exist only after CargarValor has set the DataSource, so
        /// the Contains checks make a call before any binding do nothing.
        /// </summary>
        private void FormatDgrValues()
        {
            if (grdValues.Columns.Contains("colQuitar"))
                grdValues.Columns["colQuitar"].Width = 40;
            if (grdValues.Columns.Contains("0"))
                grdValues.Columns["0"].Visible = false;
            if (grdValues.Columns.Contains("1"))
                grdValues.Columns["1"].HeaderText = m_oResmng.GetString("HeaderGridValue");
        }

        /// <summary>
        /// Once the list has values, the Free/List choice and the type are locked so the existing
        /// values stay consistent with them. Without values, the type can only be changed while
        /// adding.
        /// </summary>
        private void VerifyCheckFree()
        {
            // Rows.Count counts only visible rows, which excludes removed values, so the choices
            // unlock again once the list is emptied.
            if (grdValues.Rows.Count > 0)
            {
                rbFree.Enabled = false;
                rbList.Enabled = false;
                cboTypes.Enabled = false;
            }
            else
            {
                rbFree.Enabled = true;
                rbList.Enabled = true;
                // The type can change only in add mode. In edit mode it stays fixed even with an
                // empty list.
                cboTypes.Enabled = (m_iAccion == 1);
            }
        }

        /// <summary>
        /// Applies the localized captions. Labels for required fields get "*:" and the rest ":".
        /// </summary>
        private void Traducciones()
        {
            this.Text = this.m_oResmng.GetString("IDS_TITLE5");
            this.btnSave_Attribute.Text = this.m_oResmng.GetString("IDS_BTNSAVE");
            this.btnCancel.Text = this.m_oResmng.GetString("IDS_BTNCANCEL");
            this.lblAttributesTitle.Text = this.m_oResmng.GetString("IDS_ATTRIBUTES");
            this.lblAttribute.Text = this.m_oResmng.GetString("IDS_ATTRIBUTE") + "*:";
            this.lblDescription.Text = this.m_oResmng.GetString("IDS_DESCRIPTION") + ":";
            this.lblAttributeType.Text = this.m_oResmng.GetString("IDS_ATTRIBUTETYPE") + "*:";
            this.chkEnabled.Text = this.m_oResmng.GetString("IDS_ENABLED");
            this.lblValuesTitle.Text = this.m_oResmng.GetString("IDS_VALUES");
            this.rbFree.Text = this.m_oResmng.GetString("IDS_FREE");
            this.rbList.Text = this.m_oResmng.GetString("IDS_LIST");
            this.lblValue.Text = this.m_oResmng.GetString("IDS_VALUE") + "*:";
            this.btnAddValue.Text = this.m_oResmng.GetString("IDS_BTNADDVALUE");    
        }
        #endregion

        #region eventos
        /// <summary>
        /// Removes from the name every character that REGEX_NAME rejects, which covers pasted text
        /// that KeyPress never sees.
        /// </summary>
        private void txtTypeAttrName_TextChanged(object sender, EventArgs e)
        {
            m_bChanges = true;

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < txtTypeAttrName.Text.Length; i++)
            {
                // Filtering runs one character at a time because the pattern is anchored and a
                // whole-string test would reject a paste that holds one bad character. Matching
                // each character keeps the valid ones and drops the rest, so pasting "Año 2x!"
                // leaves "Año2x".
                if (Regex.IsMatch(txtTypeAttrName.Text[i].ToString(), REGEX_NAME))
                {
                    sb.Append(txtTypeAttrName.Text[i].ToString());
                }
            }
            // Setting Text from inside TextChanged raises TextChanged again. The second pass finds
            // nothing to remove, so the recursion stops after one extra call. The caret moves to
            // the start because Text is replaced.
            txtTypeAttrName.Text = sb.ToString();
        }

        /// <summary>
        /// Any description edit counts as an unsaved change.
        /// </summary>
        private void txtTypeAttrDescription_TextChanged(object sender, EventArgs e)
        {
            m_bChanges = true;
        }

        /// <summary>
        /// Also fires when Load sets the index from the server row, which is why Load clears
        /// m_bChanges afterwards.
        /// </summary>
        private void cboTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bChanges = true;
        }

        /// <summary>
        /// Fires when Load sets the enabled flag too, and Load clears the flag afterwards.
        /// </summary>
        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            m_bChanges = true;
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches this handler from any control. Closing a modal form
        /// this way leaves the result as Cancel, after FormClosing has had its chance to stop it.
        /// </summary>
        private void frmTypeAttribute_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void frmTypeAttribute_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every edit, including a radio switch or an added value, sets m_bChanges. Closing
            // then asks for confirmation, and answering no cancels the close.
            if (m_bChanges)
            {
                // Only a Yes answer lets the close go ahead, and any other answer keeps the dialog
                // open with its edits.
                if (MessageBox.Show(m_oResmng.GetString("IDS_CONFIRM5"), m_oResmng.GetString("IDS_TITLE1"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }
        }

        private void txtTypeAttrName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace and the Ctrl+X, Ctrl+V and Ctrl+C control characters get through so
            // editing and the clipboard keep working. Pasted text is filtered afterwards by the
            // TextChanged handler.
            if (e.KeyChar == 8) return;
            if (e.KeyChar == 24) return; //CTLR_X
            if (e.KeyChar == 22) return; //CTLR_V
            if (e.KeyChar == 3) return; //CTLR_C

            // Each typed character is tested on its own against the anchored pattern. For example
            // "ñ" or "7" passes, while a space or "-" is swallowed by setting Handled.
            if (!Regex.IsMatch(e.KeyChar.ToString(), REGEX_NAME))
            {
                e.Handled = true;
            }
        }
        #endregion
    }

}
