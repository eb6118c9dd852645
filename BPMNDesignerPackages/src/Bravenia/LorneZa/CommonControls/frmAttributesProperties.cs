/*
 * Dialog that creates or edits one designer attribute: its ID, a Spanish and an English
 * description, a data type index and two flags. The caller sets Attribute (null to create),
 * Attributes (the existing items for the duplicate check), OwnAtrProcess and InitializeOnMode,
 * then shows the form, and Load copies Attribute into the controls. OK and OK-and-new validate,
 * replace Attribute with a new object built from the controls, and close with OK or Yes. The
 * default description language is kept in btnSetDefaultLanguage.Tag as 0 (Spanish) or 1 (English).
 * FillCboLanguages and the set-default button write it, and SetDataToAllProperties reads it to
 * flag the matching description.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using System.Text;
using Elrevio.LorneZa.Controls.ComboBoxItemImage;
using System.Text.RegularExpressions;
using System.ComponentModel;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;

namespace Bravenia.LorneZa.CommonControls
{
    public class frmAttributesProperties : Form
    {
        #region Enums

        /// <summary>
        /// Only picks the window title in Load; it does not change how data is read or saved.
        /// </summary>
        public enum InitializeMode
        {
            Create = 0,
            Update = 1
        }

        /// <summary>
        /// The values mirror the combo positions and the Tag values: Spanish is item 0 and English
        /// is item 1.
        /// </summary>
        private enum DefaultLenguague 
        {
            Spanish = 0,
            English = 1
        }

        #endregion Enums

        #region Controls

        /// <summary>
        /// Owns the language ImageList, so disposing the form also disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabProperties;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblDataType;
        private System.Windows.Forms.TextBox txtIdAttribute;
        private System.Windows.Forms.Label lblIdAttribute;
        private System.Windows.Forms.TextBox txtDescriptionES;
        private System.Windows.Forms.ComboBox cboDataTypes;
        private System.Windows.Forms.CheckBox chkVisibleAtFilterInbox;
        private System.Windows.Forms.CheckBox chkSaveLog;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnOkAndNew;
        private System.Windows.Forms.ComboBox cboLanguagesDescription;
        private System.Windows.Forms.ImageList imgListCboLanguagues;
        private System.Windows.Forms.Button btnSetDefaultLanguage;
        private System.Windows.Forms.Label lblLanguageDescription;
        private System.Windows.Forms.TextBox txtDescriptionEN;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;

        #endregion Controls

        #region Atributes

        /// <summary>
        /// Holds the input record when editing and, after OK, the new record built from the
        /// controls; null means a new attribute.
        /// </summary>
        AttributesAttribute attribute;
        /// <summary>
        /// Valid walks its Items whenever the ID box is enabled, so it must be set when Attribute
        /// is null.
        /// </summary>
        Attributes attributes;
        /// <summary>
        /// Copied into the result's OwnAttributeProcess on save; the incoming Attribute's own flag
        /// only locks the data type box.
        /// </summary>
        private bool m_OwnAtr;
        private System.ComponentModel.ComponentResourceManager m_oResources;
        private InitializeMode initializeMode;
        
        #endregion Atributes

        #region Properties

        public AttributesAttribute Attribute
        {
            get { return attribute; }
            set { attribute = value; }
        }

        public Attributes Attributes
        {
            get { return attributes; }
            set { attributes = value; }
        }

        public bool OwnAtrProcess
        {
            get { return m_OwnAtr; }
            set { m_OwnAtr = value; }
        }

        public InitializeMode InitializeOnMode
        {
            get { return initializeMode; }
            set { initializeMode = value; }
        }

        #endregion Properties

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text and layout come from resources looked up under the UI culture set in the
        /// constructor; both description boxes share one KeyPress handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAttributesProperties));
            this.tabProperties = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtDescriptionEN = new System.Windows.Forms.TextBox();
            this.lblLanguageDescription = new System.Windows.Forms.Label();
            this.btnSetDefaultLanguage = new System.Windows.Forms.Button();
            this.imgListCboLanguagues = new System.Windows.Forms.ImageList(this.components);
            this.cboLanguagesDescription = new System.Windows.Forms.ComboBox();
            this.chkVisibleAtFilterInbox = new System.Windows.Forms.CheckBox();
            this.chkSaveLog = new System.Windows.Forms.CheckBox();
            this.txtDescriptionES = new System.Windows.Forms.TextBox();
            this.cboDataTypes = new System.Windows.Forms.ComboBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblDataType = new System.Windows.Forms.Label();
            this.txtIdAttribute = new System.Windows.Forms.TextBox();
            this.lblIdAttribute = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnOkAndNew = new System.Windows.Forms.Button();
            this.tabProperties.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabProperties
            // 
            this.tabProperties.Controls.Add(this.tabGeneral);
            resources.ApplyResources(this.tabProperties, "tabProperties");
            this.tabProperties.Name = "tabProperties";
            this.tabProperties.SelectedIndex = 0;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.pictureBox1);
            this.tabGeneral.Controls.Add(this.txtDescriptionEN);
            this.tabGeneral.Controls.Add(this.lblLanguageDescription);
            this.tabGeneral.Controls.Add(this.btnSetDefaultLanguage);
            this.tabGeneral.Controls.Add(this.cboLanguagesDescription);
            this.tabGeneral.Controls.Add(this.chkVisibleAtFilterInbox);
            this.tabGeneral.Controls.Add(this.chkSaveLog);
            this.tabGeneral.Controls.Add(this.txtDescriptionES);
            this.tabGeneral.Controls.Add(this.cboDataTypes);
            this.tabGeneral.Controls.Add(this.lblDescription);
            this.tabGeneral.Controls.Add(this.lblDataType);
            this.tabGeneral.Controls.Add(this.txtIdAttribute);
            this.tabGeneral.Controls.Add(this.lblIdAttribute);
            this.tabGeneral.Controls.Add(this.label1);
            resources.ApplyResources(this.tabGeneral, "tabGeneral");
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // txtDescriptionEN
            // 
            resources.ApplyResources(this.txtDescriptionEN, "txtDescriptionEN");
            this.txtDescriptionEN.Name = "txtDescriptionEN";
            this.txtDescriptionEN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDescription_KeyPress);
            // 
            // lblLanguageDescription
            // 
            resources.ApplyResources(this.lblLanguageDescription, "lblLanguageDescription");
            this.lblLanguageDescription.Name = "lblLanguageDescription";
            // 
            // btnSetDefaultLanguage
            // 
            resources.ApplyResources(this.btnSetDefaultLanguage, "btnSetDefaultLanguage");
            this.btnSetDefaultLanguage.Name = "btnSetDefaultLanguage";
            this.btnSetDefaultLanguage.UseVisualStyleBackColor = true;
            this.btnSetDefaultLanguage.Click += new System.EventHandler(this.btnSetDefaultLanguage_Click);
            // 
            // imgListCboLanguagues
            // 
            this.imgListCboLanguagues.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListCboLanguagues.ImageStream")));
            this.imgListCboLanguagues.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListCboLanguagues.Images.SetKeyName(0, "DefaultLanguage.png");
            // 
            // cboLanguagesDescription
            // 
            this.cboLanguagesDescription.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboLanguagesDescription.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLanguagesDescription.FormattingEnabled = true;
            resources.ApplyResources(this.cboLanguagesDescription, "cboLanguagesDescription");
            this.cboLanguagesDescription.Name = "cboLanguagesDescription";
            this.cboLanguagesDescription.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboLanguagesDescription_DrawItem);
            this.cboLanguagesDescription.SelectedIndexChanged += new System.EventHandler(this.cboLanguagesDescription_SelectedIndexChanged);
            // 
            // chkVisibleAtFilterInbox
            // 
            resources.ApplyResources(this.chkVisibleAtFilterInbox, "chkVisibleAtFilterInbox");
            this.chkVisibleAtFilterInbox.Name = "chkVisibleAtFilterInbox";
            this.chkVisibleAtFilterInbox.UseVisualStyleBackColor = true;
            // 
            // chkSaveLog
            // 
            resources.ApplyResources(this.chkSaveLog, "chkSaveLog");
            this.chkSaveLog.Name = "chkSaveLog";
            this.chkSaveLog.UseVisualStyleBackColor = true;
            // 
            // txtDescriptionES
            // 
            resources.ApplyResources(this.txtDescriptionES, "txtDescriptionES");
            this.txtDescriptionES.Name = "txtDescriptionES";
            this.txtDescriptionES.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDescription_KeyPress);
            // 
            // cboDataTypes
            // 
            this.cboDataTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataTypes.FormattingEnabled = true;
            resources.ApplyResources(this.cboDataTypes, "cboDataTypes");
            this.cboDataTypes.Name = "cboDataTypes";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // lblDataType
            // 
            resources.ApplyResources(this.lblDataType, "lblDataType");
            this.lblDataType.Name = "lblDataType";
            // 
            // txtIdAttribute
            // 
            resources.ApplyResources(this.txtIdAttribute, "txtIdAttribute");
            this.txtIdAttribute.Name = "txtIdAttribute";
            this.txtIdAttribute.TextChanged += new System.EventHandler(this.txtIdAttribute_TextChanged);
            this.txtIdAttribute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIdAttribute_KeyPress);
            // 
            // lblIdAttribute
            // 
            resources.ApplyResources(this.lblIdAttribute, "lblIdAttribute");
            this.lblIdAttribute.Name = "lblIdAttribute";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnOkAndNew
            // 
            resources.ApplyResources(this.btnOkAndNew, "btnOkAndNew");
            this.btnOkAndNew.Name = "btnOkAndNew";
            this.btnOkAndNew.UseVisualStyleBackColor = true;
            this.btnOkAndNew.Click += new System.EventHandler(this.btnOkAndNew_Click);
            // 
            // frmAttributesProperties
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnOkAndNew);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabProperties);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAttributesProperties";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmAttributesProperties_Load);
            this.tabProperties.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Designer

        #region Methods and Events

        public frmAttributesProperties()
        {
            // The culture is switched before InitializeComponent so that resources resolve as
            // es-ES; the change stays on the calling thread after the form closes.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
            m_oResources = new System.ComponentModel.ComponentResourceManager(GetType());
            
            InitializeComponent();
            
        }

        private void frmAttributesProperties_Load(object sender, EventArgs e)
        {
            // Types must be filled before the record is copied in below, or setting SelectedIndex
            // from DataType would be out of range.
            FillCboDataType();

            // The language is a constant, so the Spanish default is built here; an English default
            // can still come from SetValueLanguage or the set-default button.
            string language = "Spanish";

            if (language.ToLower() == "Spanish".ToLower())
            {
                this.FillCboLanguages(DefaultLenguague.Spanish);
            }
            else
            {
                this.FillCboLanguages(DefaultLenguague.English);
            }

            switch (this.InitializeOnMode)
            {
                case InitializeMode.Create:
                    this.Text = m_oResources.GetString("zAddAttribute");
                    break;
                case InitializeMode.Update:
                    this.Text = m_oResources.GetString("zEditAttribute");
                    break;
            }

            if (this.Attribute != null)
            {
                // Setting Text runs txtIdAttribute_TextChanged, which strips non-alphanumerics and
                // enables the OK buttons for a non-empty ID.
                this.txtIdAttribute.Text = this.Attribute.Id;
                this.SetValueLanguage(this.Attribute.Description);
                // DataType is the combo index (0 String, 1 Numeric, 2 Date); any other value makes
                // the SelectedIndex setter throw.
                this.cboDataTypes.SelectedIndex = this.Attribute.DataType;
                this.chkSaveLog.Checked = this.Attribute.SaveLog;                
                this.chkVisibleAtFilterInbox.Checked = this.Attribute.VisibleFilterInbox;
                this.cboDataTypes.Enabled = !this.Attribute.OwnAttributeProcess;
                // Locking the ID of an existing record also makes Valid skip its duplicate check.
                this.txtIdAttribute.Enabled = false;
            }
            else
            {
                // New attributes start as visible in the inbox filter.
                this.chkVisibleAtFilterInbox.Checked = true;
            }

            // Covers a new record, where TextChanged has not run, and an edited record whose ID is
            // empty.
            if (this.txtIdAttribute.Text == string.Empty)
            {
                this.btnOk.Enabled = false;
                this.btnOkAndNew.Enabled = false;
            }

            // Moves focus to the first tab stop inside the General page.
            tabGeneral.SelectNextControl(tabGeneral as Control, true, true, false, true);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // If Valid fails, the dialog stays open with its message shown and Attribute
            // unchanged.
            if (this.Valid())
            {
                this.SetDataToAllProperties();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        private void btnOkAndNew_Click(object sender, EventArgs e)
        {
            if (this.Valid())
            {
                this.SetDataToAllProperties();
                // Yes rather than OK lets the caller tell this button apart from plain OK.
                this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel is also the form's CancelButton, so pressing Esc ends here with the same
            // result.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Keeps only ASCII letters and digits, so pasted "cost-center 2" becomes "costcenter2".
        /// Assigning Text raises this handler again, and that second pass finds nothing to strip.
        /// Both OK buttons are enabled only for a non-empty result.
        /// </summary>
        private void txtIdAttribute_TextChanged(object sender, EventArgs e)
        {
            StringBuilder new_description = new StringBuilder();

            for (int i = 0; i < this.txtIdAttribute.Text.Length; i++)
            {
                char p = this.txtIdAttribute.Text[i];
                if (Regex.IsMatch(p.ToString(), "^[a-zA-Z0-9]+$"))
                {
                    new_description.Append(this.txtIdAttribute.Text[i].ToString());
                }
            }
            this.txtIdAttribute.Text = new_description.ToString();
            if (this.txtIdAttribute.Text.Length > 0)
            {
                this.btnOk.Enabled = true;
                this.btnOkAndNew.Enabled = true;
            }
            else
            {
                this.btnOk.Enabled = false;
                this.btnOkAndNew.Enabled = false;
            }
        }

        /// <summary>
        /// Backspace returns early and every other key gets Handled = false, so no key is blocked
        /// in the description boxes.
        /// </summary>
        private void txtDescription_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8)
                return;

            if (e.KeyChar != 8)
            {
                e.Handled = false;                
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The combo is owner-drawn because only the default language carries an icon:
        /// FillCboLanguages gives it ImageIndex 0 and the other item -1.
        /// </summary>
        private void cboLanguagesDescription_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index != -1)
            {
                ComboItemImage item = this.cboLanguagesDescription.Items[e.Index] as ComboItemImage;

                // The label is always offset by the image width plus one pixel, so both labels
                // line up whether or not an icon is drawn.
                e.DrawBackground();

                // An index outside the ImageList, such as -1, draws no image.
                if (item.ImageIndex >= 0 &&
                    item.ImageIndex < this.imgListCboLanguagues.Images.Count)
                {
                    //Obtiene la imagen
                    e.Graphics.DrawImage(this.imgListCboLanguagues.Images[item.ImageIndex], new System.Drawing.PointF(e.Bounds.Left, e.Bounds.Top));

                }
                //Se obtiene el titulo de la imagen
                e.Graphics.DrawString(item.Etiqueta, e.Font, new System.Drawing.SolidBrush(e.ForeColor), new System.Drawing.PointF(e.Bounds.Left + this.imgListCboLanguagues.ImageSize.Width + 1, e.Bounds.Top));
            }
        }

        /// <summary>
        /// Shows the description box of the selected language and hides the other; both keep their
        /// text, and SetDataToAllProperties saves both.
        /// </summary>
        private void cboLanguagesDescription_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (GetSelectedLanguage() == "Spanish")
                {
                    this.txtDescriptionES.Visible = true;
                    this.txtDescriptionEN.Visible = false;
                }
                else if (GetSelectedLanguage() == "English")
                {
                    this.txtDescriptionES.Visible = false;
                    this.txtDescriptionEN.Visible = true;
                }
            }
            catch
            {
                throw;
            }
            finally
            { }
        }

        /// <summary>
        /// Rebuilds the list with the selected language as default, which moves the icon and sets
        /// Tag; the last line then stores the same index again.
        /// </summary>
        private void btnSetDefaultLanguage_Click(object sender, EventArgs e)
        {
            if (this.cboLanguagesDescription.SelectedIndex == 0)
            {
                FillCboLanguages(DefaultLenguague.Spanish);
            }
            else if (this.cboLanguagesDescription.SelectedIndex == 1)
            {
                FillCboLanguages(DefaultLenguague.English);
            }
            this.btnSetDefaultLanguage.Tag = this.cboLanguagesDescription.SelectedIndex;
        }

        ///// <summary>
        ///// Establece el valor de las propiedades de idiomas
        ///// </summary>
        ///// <param name="oDescription">Propiedad XML de idioma</param>
        private void SetValueLanguage(AttributesAttributeDescription oDescription)
        {
            try
            {
                // A null description leaves both boxes empty and keeps the Spanish default set in
                // Load.
                if (oDescription != null)
                {
                    // Unknown IdLanguage values are ignored; if both entries have Default 1, the
                    // later one in the array ends up as the default.
                    foreach (AttributesAttributeDescriptionLanguage oLanguage in oDescription.Languages)
                    {
                        if (oLanguage.IdLanguage == "Spanish")
                        {
                            if (oLanguage.Default == 1)
                            {
                                FillCboLanguages(DefaultLenguague.Spanish);
                            }
                            this.txtDescriptionES.Text = oLanguage.Description;
                        }
                        else if (oLanguage.IdLanguage == "English")
                        {
                            if (oLanguage.Default == 1)
                            {
                                FillCboLanguages(DefaultLenguague.English);
                            }
                            this.txtDescriptionEN.Text = oLanguage.Description;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        ///// <summary>
        ///// Establece la propiedad Attribute
        ///// </summary>
        private void SetDataToAllProperties()
        {
            // Builds a fresh AttributesAttribute instead of changing the one passed in, so this
            // method does not alter the caller's original object.
            List<AttributesAttributeDescriptionLanguage> descriptions = new List<AttributesAttributeDescriptionLanguage>();
            AttributesAttributeDescriptionLanguage language;
            
            try
            {
                this.Attribute = new AttributesAttribute();
                this.Attribute.Id = this.txtIdAttribute.Text;

                this.Attribute.Description = new AttributesAttributeDescription();
                
                language = new AttributesAttributeDescriptionLanguage();
                // Spanish goes at index 0 and English at index 1, the same order as the language
                // combo, so the Tag index picks the matching entry.
                language.IdLanguage = "Spanish";
                language.Description = this.txtDescriptionES.Text;
                language.Default = 0;
                descriptions.Add(language);

                language = new AttributesAttributeDescriptionLanguage();
                language.IdLanguage = "English";
                language.Description = this.txtDescriptionEN.Text;
                language.Default = 0;
                descriptions.Add(language);

                this.Attribute.Description.Languages = descriptions.ToArray();

                // Both entries start at 0 and only the default gets 1; for example, Tag 1 gives
                // English Default 1 and Spanish 0.
                this.Attribute.Description.Languages[(int)btnSetDefaultLanguage.Tag].Default = 1;

                // Stored as the combo index: 0 String, 1 Numeric, 2 Date.
                this.Attribute.DataType = this.cboDataTypes.SelectedIndex;
                this.Attribute.SaveLog = chkSaveLog.Checked;
                this.Attribute.VisibleFilterInbox = chkVisibleAtFilterInbox.Checked;
                // Taken from OwnAtrProcess rather than from the incoming record, so the caller
                // must set that property to keep the flag.
                this.Attribute.OwnAttributeProcess = OwnAtrProcess;
            }
            catch
            {
                throw;
            }
            finally
            {
                descriptions = null;
                language = null;
            }
        }

        /// <summary>
        /// Realiza las validaciones necesarias para los textbox
        /// </summary>
        /// <returns>booleano para identificar si se realiza la validacion o no</returns>
        private bool Valid()
        {
            // Both checks run even after the first one fails, so one ID can raise two messages
            // before false is returned.
            bool valid = true;

            // The pattern needs one or more ASCII letters or digits, the same rule the key and
            // text filters apply.
            if (!Regex.IsMatch(this.txtIdAttribute.Text.Trim(), "^[a-zA-Z0-9]+$"))
            {
                MessageBox.Show(m_oResources.GetString("zAttributeIDNotValid"),
                        "Business Process Designer BPMN",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                this.txtIdAttribute.Focus();
                valid = false;
            }

            // The duplicate check runs only when the ID box is enabled, that is, when Load
            // received no Attribute.
            if (this.txtIdAttribute.Enabled)
            {
                foreach (AttributesAttribute attribute in this.Attributes.Items)
                {
                    // The comparison ignores case, so "Amount" clashes with an existing "amount".
                    if (attribute.Id.ToLower() == this.txtIdAttribute.Text.ToLower())
                    {
                        MessageBox.Show(m_oResources.GetString("zAttributeAlreadyExists"),
                            "Business Process Designer BPMN",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        this.txtIdAttribute.Focus();
                        valid = false;
                        break;
                    }
                }
            }

            return valid;
        }

        /// <summary>
        /// Llena el combobox de los tipos de datos
        /// </summary>
        private void FillCboDataType()
        {
            // Each item's index equals the stored DataType; a missing resource string falls back
            // to the English name, for example "1 - Numeric".
            try
            {
                if (m_oResources.GetString("zString") != null)
                {
                    this.cboDataTypes.Items.Insert(0, "0 - " + m_oResources.GetString("zString"));
                }
                else
                {
                    this.cboDataTypes.Items.Insert(0, "0 - " + "String");
                }

                if (m_oResources.GetString("zNumeric") != null)
                {
                    this.cboDataTypes.Items.Insert(1, "1 - " + m_oResources.GetString("zNumeric"));
                }
                else
                {
                    this.cboDataTypes.Items.Insert(1, "1 - " + "Numeric");
                }

                if (m_oResources.GetString("zDate") != null)
                {
                    this.cboDataTypes.Items.Insert(2, "2 - " + m_oResources.GetString("zDate"));
                }
                else
                {
                    this.cboDataTypes.Items.Insert(2, "2 - " + "Date");
                }

                // New attributes default to the string type.
                this.cboDataTypes.SelectedIndex = 0;
            }
            catch
            {
                throw;
            }
            finally
            { }
        }

        /// <summary>
        /// Spanish is always item 0 and English item 1; only the icon, the selection and Tag follow
        /// the chosen default.
        /// </summary>
        private void FillCboLanguages(DefaultLenguague pLanguageDefault)
        {
            string strEnglish;

            // Labels come from resources and fall back to the plain English names.
            if (m_oResources.GetString("zEnglish") != null)
            {
                strEnglish = m_oResources.GetString("zEnglish");
            }
            else
            {
                strEnglish = "English";
            }

            string strSpanish;

            if (m_oResources.GetString("zSpanish") != null)
            {
                strSpanish = m_oResources.GetString("zSpanish");
            }
            else
            {
                strSpanish = "Spanish";
            }

            try
            {
                // Clearing first keeps the list at two items on every call.
                this.cboLanguagesDescription.Items.Clear();

                if (pLanguageDefault == DefaultLenguague.Spanish)
                {
                    this.cboLanguagesDescription.Items.Add(new ComboItemImage(strSpanish, 0));
                    this.cboLanguagesDescription.Items.Add(new ComboItemImage(strEnglish, -1));
                    // This selection raises SelectedIndexChanged, which shows the description box
                    // of the default language.
                    this.cboLanguagesDescription.SelectedIndex = 0;
                    btnSetDefaultLanguage.Tag = 0;
                }
                else if (pLanguageDefault == DefaultLenguague.English)
                {
                    this.cboLanguagesDescription.Items.Add(new ComboItemImage(strSpanish, -1));
                    this.cboLanguagesDescription.Items.Add(new ComboItemImage(strEnglish, 0));
                    this.cboLanguagesDescription.SelectedIndex = 1;
                    btnSetDefaultLanguage.Tag = 1;
                }
            }
            catch
            {
                throw;
            }
            finally
            { }
        }

        /// <summary>
        /// Maps the combo index to the IdLanguage strings used in the descriptions; any other
        /// index, including -1, yields English.
        /// </summary>
        private string GetSelectedLanguage()
        {
            switch (cboLanguagesDescription.SelectedIndex)
            {
                case 0:
                    return "Spanish";
                case 1:
                    return "English";

                default:
                    return "English";
            }
        }

        private void txtIdAttribute_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace passes through, as do the three edit shortcuts below; pasted text is
            // filtered afterwards by TextChanged.
            if (e.KeyChar == 8)
                return;

            // Ctrl+X (Cut)
            if (e.KeyChar == 24)
                return;

            // Ctrl+V (Paste)
            if (e.KeyChar == 22)
                return;

            // Ctrl+C (Copy)
            if (e.KeyChar == 3)
                return;

            // Any other character that is not an ASCII letter or digit is dropped, for example
            // '_', a space or 'ñ'.
            if (!Regex.IsMatch(e.KeyChar.ToString(), "^[a-zA-Z0-9]+$"))
            {
                e.Handled = true;
            }
        }

        #endregion

    }
}
