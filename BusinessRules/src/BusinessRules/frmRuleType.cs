/*
 * Dialog that creates or edits one rule type by calling a remote service through
 * PBRESIClient.Invoke. The caller assigns Request, PBRESIClient and Resmng, then calls
 * AddNewRuleType or EditRuleType; each sets the mode and shows the form modally. On load the texts
 * are localized and, when editing, the record is fetched with GetById and shown. Saving trims and
 * validates the name, then sends an Add call with code, name, description and enabled flag. Every
 * remote call reuses the one InvokeRequest, overwriting MethodName and ParamList, and a change
 * flag decides whether closing asks for confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

using JALREVIK.BPMSuite.DigitalGate.SiteHelper;
using System.IO;
using BriteNex.TeldeVex;


namespace BusinessRules
{
    /// <summary>
    /// The three properties must be set before the form is shown, because Load, validation and save
    /// dereference them without null checks.
    /// </summary>
    public class frmRuleType : Form
    {
        #region Propiedades

        /// <summary>
        /// Esta propiedad se utiliza para guardar un objeto InvokeRequest que se ha inicializado en el principal
        /// </summary>
        public InvokeRequest Request 
        { 
            get { return this.oRequest; }
            set { oRequest = value; }
        }


        /// <summary>
        /// The backing field is static, so setting this property on any instance replaces the
        /// client used by every frmRuleType.
        /// </summary>
        public PBRESIClient PBRESIClient
        { 
            get { return m_oClient; } 
            set { m_oClient = value; }
        }


        /// <summary>
        /// Esta propiedad se utiliza para guardar los resources inicializados en el principal
        /// </summary>
        public System.Resources.ResourceManager Resmng
        {
            get { return m_oResmng; }
            set { m_oResmng = value; }
        }
        #endregion

        #region Miembros de datos
        /// <summary>
        /// Mode flag: 0 until a public entry method runs, 1 after AddNewRuleType, 2 after
        /// EditRuleType; Load fetches data only in mode 2 and validation checks for duplicates only
        /// in mode 1.
        /// </summary>
        private int m_iAccion = 0;
        private InvokeRequest oRequest;
        private static PBRESIClient m_oClient;
        private System.Resources.ResourceManager m_oResmng;
        #endregion

        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton btnSave_RuleType;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton btnCancel_Rule;
        private System.Windows.Forms.Label lblRulesTypesTitle;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkEnabled;
        private System.Windows.Forms.TextBox txtTypeRuleDescription;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtTypeRuleName;
        private System.Windows.Forms.TextBox txtTypeRuleId;
        private System.Windows.Forms.Label lblRuleType;
        private System.Windows.Forms.ErrorProvider errorProvider1;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set by the text and checkbox change handlers and read in FormClosing to decide whether
        /// to ask before discarding edits.
        /// </summary>
        private bool m_bChanges = false;

        public frmRuleType()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Agregar un tipo de regla de negocio
        /// </summary>
        public DialogResult AddNewRuleType()
        {           
            // Clears any values left over from an earlier use of the same form instance.
            this.txtTypeRuleId.Text = "";
            this.txtTypeRuleName.Text = "";
            this.txtTypeRuleDescription.Text = "";
            this.txtTypeRuleName.Enabled = true;
            this.txtTypeRuleDescription.Enabled = true;
            this.chkEnabled.Enabled = true;
            // Must be set before ShowDialog, since Load and ValidarCampos read it while the dialog
            // is open.
            m_iAccion = 1;
            this.txtTypeRuleName.Focus();
            return this.ShowDialog();
        }

        /// <summary>
        /// Evento que permite guardar registros en la BD apartir de la información ingresada a la interfaz grafica
        /// </summary>
        private void btnSave_RuleType_Click(object sender, EventArgs e)
        {
            try
            {
                //Se Trimea el campo del nombre del tipo de regla para remover Whitespaces al inicio y al final
                txtTypeRuleName.Text = txtTypeRuleName.Text.Trim();
                // Validation also runs a remote SearchByName call that overwrites oRequest, so the
                // Add method name and parameters must be set after it returns.
                if (ValidarCampos())
                {

                    //Se limpia el errorProvider de problemas potenciales
                    errorProvider1.Clear();
                  
                    int iTypeRuleID;
                    //Obtenemos el id de base de datos
                    try
                    {
                        // In add mode the id box is empty, so Parse throws and the code falls back
                        // to 0; in edit mode, for example, "12" gives 12.
                        iTypeRuleID = int.Parse(txtTypeRuleId.Text);
                    }
                    catch (Exception)
                    {
                        iTypeRuleID = 0;
                    }

                    //MethodName
                    this.oRequest.MethodName = "TypesRulesInterface|Add";

                    //Se arma del parametro que se le envia al servicio remoto

                    ParamList parameters = new ParamList();
                    // The same Add method is used for both modes; only this Codigo value differs,
                    // 0 when adding and the loaded id when editing.
                    parameters.Add("Codigo", iTypeRuleID.ToString());
                    parameters.Add("Name", txtTypeRuleName.Text.Trim());
                    parameters.Add("Description", txtTypeRuleDescription.Text.Trim());
                    parameters.Add("Enabled", this.chkEnabled.Checked);

                    //Le asignamos los parametros al request
                    this.oRequest.ParamList = parameters.ToString();

                    //Ejecuta el servicio y lo almasena en un objeto de la clase InvokeResponse
                    InvokeResponse result = (InvokeResponse)m_oClient.Invoke(this.oRequest);

                    string strRet = result.Result;

                    // Cleared before Close so FormClosing does not ask to discard changes that
                    // were just saved.
                    m_bChanges = false;
                    DialogResult = DialogResult.OK;
                    Close();
                }      
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Funcion que permite validar los campos ingresados en la interfaz grafica
        /// </summary>
        private bool ValidarCampos()
        {
            // Returns true only when the name is non-empty and, in add mode, the service reports
            // no existing type with that name; all messages are gathered and shown together.
            errorProvider1.Clear();
            bool bRet = true;
            string strErrores = string.Empty;

            #region Primera Validación: requeridos
            
            // The save handler trims the name first, so a name of only spaces fails here as empty.
            if (this.txtTypeRuleName.Text == "")
            {
                errorProvider1.SetError(this.txtTypeRuleName, this.m_oResmng.GetString("IDS_VALID2"));
                strErrores = this.m_oResmng.GetString("IDS_VALID2");
                bRet = false;
            }
            #endregion
            #region Segunda Validación: Ya existentes

            // Any failure of the remote lookup, including a Result that bool.Parse rejects, is
            // logged and counts as a validation failure.
            try
            {
                //Verificamos si existe la regla
                if (this.m_iAccion == 1 && !string.IsNullOrEmpty(this.txtTypeRuleName.Text.Trim()))
                {

                    //Se modifica el valor del atributo metodo del objeto request 
                    this.oRequest.MethodName = "TypesRulesInterface|SearchByName";

                    bool bExists;
                    //Se arma del parametro que se le envia al servicio remoto
                    ParamList parameters = new ParamList();
                    parameters.Add("Name", this.txtTypeRuleName.Text.Trim());

                    //Le asignamos los parametros al request
                    this.oRequest.ParamList = parameters.ToString();

                    //Ejecuta el servicio y lo almasena en un objeto de la clase InvokeResponse
                    InvokeResponse result = (InvokeResponse)m_oClient.Invoke(this.oRequest);

                    //Realiza el parse del resultado
                    bExists = bool.Parse(result.Result);
                    

                    // A second message is appended after a line break, so both errors show in one
                    // box; for example, an empty name skips this lookup entirely and yields only
                    // the required-field message.
                    if (bExists)
                    {
                        errorProvider1.SetError(this.txtTypeRuleName, this.m_oResmng.GetString("IDS_MSG24"));
                        if (!string.IsNullOrEmpty(strErrores))
                            strErrores += "\r\n";
                        strErrores += this.m_oResmng.GetString("IDS_MSG24");
                        bRet = false;
                    }

                }
            }
            catch (Exception exc)
            {
                // Writes to the Windows event log with the exception's Source as the log source.
                EventLog.WriteEntry(exc.Source, exc.Message + exc.StackTrace, EventLogEntryType.Error);
                bRet = false;
            }
            #endregion


            // The message box appears for every failure, including the exception path, where
            // strErrores may hold only the required-field text or nothing.
            if (!bRet)
            {
                MessageBox.Show(strErrores,
                    this.m_oResmng.GetString("IDS_TITLE2"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk
                    );
            }
            return bRet;
        }

        /// <summary>
        /// Evento del boton Cancel de la interfaz grafica, cierra la interfaz grafica
        /// </summary>
        private void btnCancel_Rule_Click(object sender, EventArgs e)
        {

            // Close still raises FormClosing, so with unsaved edits the user is asked to confirm,
            // and answering No keeps the dialog open.
            DialogResult = DialogResult.Cancel;
            this.Close();

        }

        /// <summary>
        /// Funcion que como uso principal edita un tipo de regla de negocio
        /// </summary>
        public DialogResult EditRuleType(long p_iRuleTypeId)
        {
            //Le asigna el identificador Id
            this.txtTypeRuleId.Text = p_iRuleTypeId.ToString();
            // The name is locked when editing, which is also why the duplicate-name check runs
            // only in add mode.
            this.txtTypeRuleName.Enabled = false;
            this.txtTypeRuleDescription.Enabled = true;
            this.chkEnabled.Enabled = true;
            m_iAccion = 2; //Editar

            return this.ShowDialog();
        }

        /// <summary>
        /// Evento de carga de la interfaz grafica, donde se llenan los textbox con los resulatados respectivos de la consulta
        /// </summary>
        private void frmRuleType_Load(object sender, EventArgs e)
        {
            try
            {
                this.Traducciones();

                // Only edit mode loads data; add mode keeps the fields cleared by AddNewRuleType.
                if (this.m_iAccion == 2)
                {
                    System.Data.DataSet ds = new System.Data.DataSet();                    

                    //MethodName
                    this.oRequest.MethodName = "TypesRulesInterface|GetById";

                    //Se arma del parametro que se le envia al servicio remoto
                    ParamList parameters = new ParamList();
                    parameters.Add("TypeId", this.txtTypeRuleId.Text);

                    //Le asignamos los parametros al request
                    this.oRequest.ParamList = parameters.ToString();

                    //Ejecuta el servicio y lo almasena en un objeto de la clase InvokeResponse
                    InvokeResponse result = (InvokeResponse)m_oClient.Invoke(this.oRequest);
                    // The XML string is turned into UTF-16 bytes so DataSet.ReadXml can read it
                    // from a stream.
                    System.IO.MemoryStream instream = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(result.Result));
                    ds.ReadXml(instream);
                    
                    //Si tiene tablas el dataset
                    if (ds.Tables.Count > 0)
                    {
                        //Si la primera tabla tiene algún registro
                        if (ds.Tables[0].Rows.Count==1)
                        {
                            // Fields are filled only when the first table has exactly one row;
                            // zero or several rows leave the form showing just the id set by
                            // EditRuleType.
                            DataRow dr = ds.Tables[0].Rows[0];
                            this.txtTypeRuleId.Text = dr["code"].ToString();
                            this.txtTypeRuleName.Text = dr["Name"].ToString();
                            this.txtTypeRuleDescription.Text = dr["Description"].ToString();
                            // bool.Parse throws on any value other than true or false text, which
                            // goes to the catch below and is rethrown after logging.
                            this.chkEnabled.Checked = bool.Parse(dr["Enabled"].ToString());
                        }
                    }
                }
                // Filling the controls above fires their change handlers, so the flag is reset
                // here to treat the loaded values as unchanged.
                this.m_bChanges = false;
            }
            catch (Exception exc)
            {
                EventLog.WriteEntry(exc.Source, exc.Message + exc.StackTrace, EventLogEntryType.Error);
                throw;
            }
        }

        /// <summary>
        /// Builds and lays out the controls, and wires the Save, Cancel, change, Load, FormClosing
        /// and KeyDown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRuleType));
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.btnSave_RuleType = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCancel_Rule = new System.Windows.Forms.ToolStripButton();
            this.lblRulesTypesTitle = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.txtTypeRuleDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtTypeRuleName = new System.Windows.Forms.TextBox();
            this.txtTypeRuleId = new System.Windows.Forms.TextBox();
            this.lblRuleType = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolStrip3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip3
            // 
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave_RuleType,
            this.toolStripSeparator7,
            this.btnCancel_Rule});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(552, 25);
            this.toolStrip3.TabIndex = 100;
            this.toolStrip3.TabStop = true;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // btnSave_RuleType
            // 
            this.btnSave_RuleType.Image = global::BriteNex.Resource1.disk;
            this.btnSave_RuleType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave_RuleType.Name = "btnSave_RuleType";
            this.btnSave_RuleType.Size = new System.Drawing.Size(52, 22);
            this.btnSave_RuleType.Text = "&Save";
            this.btnSave_RuleType.Click += new System.EventHandler(this.btnSave_RuleType_Click);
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
            // lblRulesTypesTitle
            // 
            this.lblRulesTypesTitle.AutoSize = true;
            this.lblRulesTypesTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRulesTypesTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRulesTypesTitle.Location = new System.Drawing.Point(5, 33);
            this.lblRulesTypesTitle.Name = "lblRulesTypesTitle";
            this.lblRulesTypesTitle.Size = new System.Drawing.Size(85, 15);
            this.lblRulesTypesTitle.TabIndex = 102;
            this.lblRulesTypesTitle.Text = "Rules Types";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkEnabled);
            this.groupBox1.Controls.Add(this.txtTypeRuleDescription);
            this.groupBox1.Controls.Add(this.lblDescription);
            this.groupBox1.Controls.Add(this.txtTypeRuleName);
            this.groupBox1.Controls.Add(this.txtTypeRuleId);
            this.groupBox1.Controls.Add(this.lblRuleType);
            this.groupBox1.Location = new System.Drawing.Point(8, 52);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(534, 113);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // chkEnabled
            // 
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.Checked = true;
            this.chkEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnabled.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkEnabled.Location = new System.Drawing.Point(435, 83);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkEnabled.Size = new System.Drawing.Size(65, 17);
            this.chkEnabled.TabIndex = 5;
            this.chkEnabled.Text = "Enabled";
            this.chkEnabled.UseVisualStyleBackColor = true;
            this.chkEnabled.CheckStateChanged += new System.EventHandler(this.chkEnabled_CheckStateChanged);
            // 
            // txtTypeRuleDescription
            // 
            this.txtTypeRuleDescription.Enabled = false;
            this.txtTypeRuleDescription.Location = new System.Drawing.Point(110, 49);
            this.txtTypeRuleDescription.MaxLength = 50;
            this.txtTypeRuleDescription.Name = "txtTypeRuleDescription";
            this.txtTypeRuleDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTypeRuleDescription.Size = new System.Drawing.Size(393, 20);
            this.txtTypeRuleDescription.TabIndex = 4;
            this.txtTypeRuleDescription.TextChanged += new System.EventHandler(this.txtTypeRuleDescription_TextChanged);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDescription.Location = new System.Drawing.Point(14, 52);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(63, 13);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "Description:";
            // 
            // txtTypeRuleName
            // 
            this.txtTypeRuleName.Enabled = false;
            this.txtTypeRuleName.Location = new System.Drawing.Point(168, 19);
            this.txtTypeRuleName.MaxLength = 50;
            this.txtTypeRuleName.Name = "txtTypeRuleName";
            this.txtTypeRuleName.Size = new System.Drawing.Size(335, 20);
            this.txtTypeRuleName.TabIndex = 2;
            this.txtTypeRuleName.TextChanged += new System.EventHandler(this.txtTypeRuleName_TextChanged);
            // 
            // txtTypeRuleId
            // 
            this.txtTypeRuleId.Enabled = false;
            this.txtTypeRuleId.Location = new System.Drawing.Point(110, 19);
            this.txtTypeRuleId.Name = "txtTypeRuleId";
            this.txtTypeRuleId.Size = new System.Drawing.Size(53, 20);
            this.txtTypeRuleId.TabIndex = 1;
            // 
            // lblRuleType
            // 
            this.lblRuleType.AutoSize = true;
            this.lblRuleType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRuleType.Location = new System.Drawing.Point(14, 22);
            this.lblRuleType.Name = "lblRuleType";
            this.lblRuleType.Size = new System.Drawing.Size(63, 13);
            this.lblRuleType.TabIndex = 0;
            this.lblRuleType.Text = "Rule Type*:";
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // frmRuleType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 173);
            this.Controls.Add(this.lblRulesTypesTitle);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRuleType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rule Type Editor";
            this.Load += new System.EventHandler(this.frmRuleType_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRuleType_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmRuleType_KeyDown);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Funcion que se encarga de caragar los labels y en si toda la traducción de la interfaz grafica
        /// </summary>
        private void Traducciones()
        {
            // Replaces the designer's English captions with resource strings, keeping the "*:" and
            // ":" suffixes on the labels.
            this.Text = this.m_oResmng.GetString("IDS_TITLE4");

            this.btnSave_RuleType.Text = this.m_oResmng.GetString("IDS_BTNSAVE");
            this.btnCancel_Rule.Text = this.m_oResmng.GetString("IDS_BTNCANCEL");
            this.lblRulesTypesTitle.Text = this.m_oResmng.GetString("IDS_RULESTYPES");
            this.lblRuleType.Text = this.m_oResmng.GetString("IDS_RULETYPE") + "*:";
            this.lblDescription.Text = this.m_oResmng.GetString("IDS_DESCRIPTION") + ":";
            this.chkEnabled.Text = this.m_oResmng.GetString("IDS_ENABLED");

        }

        /// <summary>
        /// These three handlers only mark the form as dirty; they fire for programmatic changes
        /// too, which is why Load resets the flag.
        /// </summary>
        private void txtTypeRuleName_TextChanged(object sender, EventArgs e)
        {
            m_bChanges = true;
        }

        private void txtTypeRuleDescription_TextChanged(object sender, EventArgs e)
        {
            m_bChanges = true;
        }

        private void chkEnabled_CheckStateChanged(object sender, EventArgs e)
        {
            m_bChanges = true;
        }

        private void frmRuleType_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for every close path (Save, Cancel, Escape, the window's close box); Save
            // clears the flag beforehand so only unsaved edits trigger the question.
            if (m_bChanges)
            {
                //Verifica si el usuario realmente quiere cerrar la aplicación
                if (MessageBox.Show(m_oResmng.GetString("IDS_CONFIRM5"), this.m_oResmng.GetString("IDS_TITLE1"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }

        }

        /// <summary>
        /// KeyPreview is enabled, so Escape reaches this handler even when a child control has
        /// focus; closing a modal form this way makes ShowDialog return Cancel.
        /// </summary>
        private void frmRuleType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                this.Close();
        }

        
    }
}
