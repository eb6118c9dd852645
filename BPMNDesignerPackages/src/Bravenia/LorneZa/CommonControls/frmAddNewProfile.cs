/*
 * A modal Windows Forms dialog that creates, duplicates or edits a profile: it checks the typed
 * name against the top-level nodes of the parent's profile tree, then turns the Spanish and
 * English descriptions into RTF and stores them in an XML document. The caller sets
 * InitializeOnMode, plus NameProfile and, for Update, XmlDocumentation, and then opens the form
 * through ShowDialog(ucProfiles). On OK it reads the trimmed name back from NameProfile and the
 * new XML from XmlDocumentation. The combo box, the two description boxes and the Tag of
 * btnSetDefaultLanguage together track which language is the default, and FillCboLanguages keeps
 * all three in step.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Xml;
using Elrevio.LorneZa.Controls.ComboBoxItemImage;
using System.Threading;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Bravenia.LorneZa.CommonControls
{
    public class frmAddNewProfile : Form
    {
        /// <summary>
        /// Selects the title, button caption and prefill path used in frmAddNewProfile_Load, and
        /// which duplicate-name check btnCreateProfile_Click applies.
        /// </summary>
        public enum InitializeMode { Create = 0, Duplicate = 1, Update = 2 }
        /// <summary>
        /// The numeric values 0 and 1 match the combo box indexes and the int kept in
        /// btnSetDefaultLanguage.Tag, so code moves between all three through plain casts and
        /// indexes.
        /// </summary>
        private enum DefaultLenguague { Spanish = 0, English = 1 }
        
        /// <summary>
        /// Serves as input for the prefilled name in Create and Update, and holds the trimmed
        /// accepted name once the dialog closes with OK.
        /// </summary>
        private string nameProfile;
        /// <summary>
        /// In Update mode this holds the stored documentation that SetDocumentation reads. On OK it
        /// is replaced by a newly built document.
        /// </summary>
        private XmlDocument xmlDocumentation;
        private InitializeMode initializeMode;

        /// <summary>
        /// Assigned only in ShowDialog(ucProfiles); ExistNameProfile reads its tvProfiles tree, so
        /// the form must be opened through that overload.
        /// </summary>
        private ucProfiles oFormParent;
        /// <summary>
        /// Built from the runtime type after the thread UI culture is set, so GetString lookups in
        /// this class resolve against es-ES resources.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager m_oResources;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imgListCboLanguagues;
        private System.Windows.Forms.TabControl tabProperties;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ComboBox cboLanguagesDescription;
        private System.Windows.Forms.TextBox txtDescriptionES;
        private System.Windows.Forms.TextBox txtDescriptionEN;
        private System.Windows.Forms.Label lblLanguageDescription;
        private System.Windows.Forms.Button btnSetDefaultLanguage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblProfileName;
        private System.Windows.Forms.TextBox txtProfileName;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnCreateProfile;

        #region Propiedades
        /// <summary>
        /// Read in frmAddNewProfile_Load and compared in btnCreateProfile_Click, so the caller has
        /// to set it before the dialog is shown.
        /// </summary>
        public string NameProfile
        {
            get
            {
                return nameProfile;
            }
            set
            {
                nameProfile = value;
            }
        }

        public XmlDocument XmlDocumentation
        {
            get
            {
                return xmlDocumentation;
            }
            set
            {
                xmlDocumentation = value;
            }
        }

        /// <summary>
        /// Must be set before the form loads, because frmAddNewProfile_Load switches on it and the
        /// unset default is Create (0).
        /// </summary>
        public InitializeMode InitializeOnMode
        {
            get
            {
                return initializeMode;
            }
            set
            {
                initializeMode = value;
            }
        }
        #endregion

        public frmAddNewProfile()
        {


            // Establecemos el sistema númerico global para
            // asegurarnos de que el parseo de datos lo haga correctamente
            // independientemente de lo que el usuario tenga establecido 
           Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            // Setting the UI culture too makes m_oResources, created next, and the designer
            // resources return Spanish strings.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
            m_oResources = new System.ComponentModel.ComponentResourceManager(this.GetType());

          
            // Runs after m_oResources exists and after the culture is fixed, so controls pick up
            // the es-ES resource values.
            InitializeComponent();
        }


        #region Eventos
        private void frmAddNewProfile_Load(object sender, EventArgs e)
        {
            // The language is a fixed literal, so the combo box always starts with Spanish as
            // default. In Update mode SetDocumentation may then refill it from the stored default.
            string pLanguage = "Spanish";
            if (pLanguage.ToLower() == "Spanish".ToLower())
            {
                FillCboLanguages(DefaultLenguague.Spanish);
            }
            else
            {
                FillCboLanguages(DefaultLenguague.English);
            }
            switch (InitializeOnMode)
            {
                case InitializeMode.Create:
                    Text = m_oResources.GetString("zAgregarNuevoPerfil");
                    btnCreateProfile.Text = m_oResources.GetString("zCrear");
                    txtProfileName.Text = NameProfile;
                    break;
                
                // Duplicate leaves the name box empty and does not load the description boxes, so
                // the user enters both again.
                case InitializeMode.Duplicate:
                    Text = m_oResources.GetString("zDuplicarPerfil");
                    btnCreateProfile.Text = m_oResources.GetString("zDuplicar");
                    break;
                case InitializeMode.Update:
                    Text = m_oResources.GetString("zActualizarPerfil");
                    btnCreateProfile.Text = m_oResources.GetString("zGuardar");
                    txtProfileName.Text = NameProfile;
                    // The stored descriptions and default language are loaded only in Update mode.
                    SetDocumentation();
                    txtProfileName.SelectAll();
                    break;
            }
        }

        private void btnCreateProfile_Click(object sender, EventArgs e)
        {
            string strDocumentation=string.Empty;
            bool bolSave = false;
            // The dialog stays open if the name fails validation or clashes with an existing
            // profile, because bolSave stays false.
            if (ValidName())
            {
                if (InitializeOnMode == InitializeMode.Create || InitializeOnMode==InitializeMode.Duplicate)
                {
                    // ExistNameProfile returns true when no top-level profile has this name,
                    // ignoring case, so true here means the name is free.
                    if (ExistNameProfile(txtProfileName.Text.Trim()))
                    {
                        bolSave = true;
                    }
                    else
                    {
                        bolSave = false;
                        MessageBox.Show(m_oResources.GetString("zProfileAlreadyExist"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Error);


                    }
                }
                else if (InitializeOnMode == InitializeMode.Update)
                {
                    // When an edited profile keeps its original name, the duplicate check is
                    // skipped, since the tree already holds that name for the profile itself.
                    if (txtProfileName.Text.Trim() != NameProfile)
                    {
                        if (ExistNameProfile(txtProfileName.Text.Trim()))
                        {
                            bolSave = true;
                        }
                        else
                        {
                            bolSave = false;
                            MessageBox.Show(m_oResources.GetString("zProfileAlreadyExist"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        bolSave = true;
                    }
                }
                if (bolSave)
                {
                    NameProfile = txtProfileName.Text.Trim();
                    XmlDocumentation = new XmlDocument();
                    // Plain text goes through temporary RichTextBox controls so that the Rtf
                    // property gives an RTF encoding to store; SetDocumentation reverses this on
                    // load.
                    RichTextBox txtlangSpa = new RichTextBox();
                    txtlangSpa.Text = txtDescriptionES.Text.Trim();
                    RichTextBox txtLangEn = new RichTextBox();
                    txtLangEn.Text = txtDescriptionEN.Text.Trim();
                    string IdSpanish=string.Empty;
                    string IdEnglish = string.Empty;
                    //0 = Spanish; 1 = English
                    if ((int)btnSetDefaultLanguage.Tag == 0)
                    {
                        IdSpanish = "1";
                        IdEnglish = "0";
                    }
                    else if ((int)btnSetDefaultLanguage.Tag == 1)
                    {
                        IdSpanish="0";
                        IdEnglish="1";
                    }
                    // Each Language node carries its RTF description in CDATA and a Default flag,
                    // with exactly one flag set to 1. For example, Tag 1 writes Default 0 for
                    // Spanish and Default 1 for English.
                    strDocumentation = @"<Documentation>
                                                <Languages>
                                                 <Language>
                                                   <LanguageId><![CDATA[Spanish]]></LanguageId>
                                                   <Description><![CDATA["+ txtlangSpa.Rtf + "]]></Description>" +
                                                   @"<Default>"+IdSpanish+@"</Default>
                                                 </Language>
                                                 <Language>
                                                   <LanguageId><![CDATA[English]]></LanguageId>
                                                   <Description><![CDATA[" + txtLangEn.Rtf + "]]></Description>" +
                                                   @"<Default>"+IdEnglish+@"</Default>
                                                 </Language>
                                                </Languages>
                                            </Documentation>";
                    XmlDocumentation.LoadXml(strDocumentation);
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }


            
        }   

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Makes the language shown in the combo box the default by refilling the list, which moves
        /// the default icon to it and records its index in Tag.
        /// </summary>
        private void btnSetDefaultLanguage_Click(object sender, EventArgs e)
        {
            if (cboLanguagesDescription.SelectedIndex == 0)
            {//Spanish
                FillCboLanguages(DefaultLenguague.Spanish);
            }
            else if (cboLanguagesDescription.SelectedIndex == 1)
            { //English
                FillCboLanguages(DefaultLenguague.English);
            }
            btnSetDefaultLanguage.Tag = cboLanguagesDescription.SelectedIndex;
        }

        /// <summary>
        /// Enter submits and Escape cancels. Backspace and the control characters for Ctrl+X,
        /// Ctrl+V and Ctrl+C pass through, and any other character that is not an ASCII letter or
        /// digit is swallowed.
        /// </summary>
        private void txtProfileName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                btnCreateProfile_Click(null, null);
            }
            if (e.KeyChar == (char)Keys.Escape)
            {
                btnCancel_Click(null, null);
            }
            if (e.KeyChar == (char)Keys.Back)
            {
                return;
            }

            //Ctrl+X
            if (e.KeyChar == (char)24)
            {
                return;
            }

            //Ctrl+V
            if (e.KeyChar == (char)22)
            {
                return;
            }

            //Ctrl+C
            if (e.KeyChar == (char)3)
            {
                return;
            }
            //Expresion regular para admitir letras y numeros
            if (!Regex.IsMatch(e.KeyChar.ToString(), "^[a-zA-Z0-9]+$"))
            {
                // Enter and Escape also arrive here after their actions run, and neither matches
                // the pattern, so both are marked handled as well.
                e.Handled = true;
            }

        }

        private void txtDescription_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                return;
            }

            if (e.KeyChar != (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Because the combo box is owner-drawn, this paints each item. The image list holds a
        /// single image at index 0, and FillCboLanguages gives index 0 only to the default language
        /// and -1 to the other, so only the default item shows the icon.
        /// </summary>
        private void cboLanguagesDescription_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index -1 comes up when there is no item to draw, for example the edit area with
            // nothing selected, and is skipped.
            if (e.Index != -1)
            {
                ComboItemImage oComboItem = cboLanguagesDescription.Items[e.Index] as ComboItemImage;
                e.DrawBackground();
                // Dibujamos la imagen 

                if (oComboItem.ImageIndex >= 0 && oComboItem.ImageIndex < imgListCboLanguagues.Images.Count)
                {
                    e.Graphics.DrawImage(imgListCboLanguagues.Images[oComboItem.ImageIndex], new PointF(e.Bounds.Left, e.Bounds.Top));
                }
                // Con un desplazamiento hemos de dibujar la etiqueta 
                e.Graphics.DrawString(oComboItem.Etiqueta, e.Font, new SolidBrush(e.ForeColor), new PointF(e.Bounds.Left + imgListCboLanguagues.ImageSize.Width + 1, e.Bounds.Top));
            }
        }

        /// <summary>
        /// Only one description box is visible at a time, and it follows the selected language.
        /// Both boxes keep their text, and both are saved.
        /// </summary>
        private void cboLanguagesDescription_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (GetSelectedLanguage() == "Spanish")
                {
                    txtDescriptionES.Visible = true;
                    txtDescriptionEN.Visible = false;
                }
                else if (GetSelectedLanguage() == "English")
                {
                    txtDescriptionES.Visible = false;
                    txtDescriptionEN.Visible = true;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Rebuilds the text from ASCII letters and digits alone, so a pasted value such as "Mi
        /// Perfil-2" becomes "MiPerfil2". This also catches text that bypasses the KeyPress filter.
        /// </summary>
        private void txtProfileName_TextChanged(object sender, EventArgs e)
        {
            StringBuilder strBuilder = new StringBuilder();
            for (int i = 0; i < txtProfileName.Text.Length; i++)
            {
                char caracterEvaluado = txtProfileName.Text[i];
                if (Regex.IsMatch(caracterEvaluado.ToString(), "^[a-zA-Z0-9]+$"))
                {
                    strBuilder.Append(txtProfileName.Text[i].ToString());
                }
            }
            txtProfileName.Text = strBuilder.ToString();
        }
        #endregion

        #region Funciones
        /// <summary>
        /// This overload has to be used so that oFormParent is set before ExistNameProfile runs.
        /// The base ShowDialog leaves it null.
        /// </summary>
        public DialogResult ShowDialog(ucProfiles pFormParent)
        {
            oFormParent = pFormParent;
            return base.ShowDialog();
        }

        /// <summary>
        /// Returns false if any root node's text equals the name after lowercasing both, and true
        /// otherwise. An empty tree therefore gives true, and "VENTAS" against a node "Ventas"
        /// gives false.
        /// </summary>
        private bool ExistNameProfile(string pNameProfile)
        {
            bool bolExist;
            try
            {
                bolExist = true;
                if (oFormParent.tvProfiles.Nodes.Count > 0)
                {
                    foreach (TreeNode trnProfileCursor in oFormParent.tvProfiles.Nodes)
                    {
                        if (trnProfileCursor.Level == 0 && trnProfileCursor.Text.ToLower() == pNameProfile.ToLower())
                        {
                            bolExist = false;
                            break;
                        }
                    }
                }
                return bolExist;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The pattern allows letters, digits, commas and whitespace. The trimmed text needs at
        /// least one character, so an empty or all-blank name fails, while "Perfil1" passes.
        /// </summary>
        private bool ValidName()
        {
            bool bolValid = true;
            //Admitir letras,numeros y espacios en blanco
            if (!Regex.IsMatch(txtProfileName.Text.Trim(), "^[a-zA-Z0-9,\\s]+$"))
            {
                MessageBox.Show(m_oResources.GetString("zProfileNameNotValid"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtProfileName.Focus();
                bolValid = false;
            }
            return bolValid;
        }

        /// <summary>
        /// Spanish is always item 0 and English item 1. Only the image index, the selected item,
        /// the visible description box and the Tag change with the default. Labels fall back to
        /// English words when a resource string is missing.
        /// </summary>
        private void FillCboLanguages(DefaultLenguague pLanguageDefault)
        {
            string strLangHeadEng;
            if (m_oResources.GetString("zEnglish") != null)
            {
                strLangHeadEng = m_oResources.GetString("zEnglish");
            }
            else
            {
                strLangHeadEng = "English";
            }
            string strLangHeadSp;
            if (m_oResources.GetString("zSpanish") != null)
            {
                strLangHeadSp = m_oResources.GetString("zSpanish");
            }
            else
            {
                strLangHeadSp = "Spanish";
            }
            try
            {
                cboLanguagesDescription.Items.Clear();
                if (pLanguageDefault == DefaultLenguague.Spanish)
                {
                    cboLanguagesDescription.Items.Add(new ComboItemImage(strLangHeadSp, 0));
                    cboLanguagesDescription.Items.Add(new ComboItemImage(strLangHeadEng, -1));
                    cboLanguagesDescription.SelectedIndex = 0;
                    txtDescriptionES.Visible = true;
                    txtDescriptionEN.Visible = false;
                    btnSetDefaultLanguage.Tag = 0;
                }
                else if (pLanguageDefault == DefaultLenguague.English)
                {
                    cboLanguagesDescription.Items.Add(new ComboItemImage(strLangHeadSp, -1));
                    cboLanguagesDescription.Items.Add(new ComboItemImage(strLangHeadEng, 0));
                    cboLanguagesDescription.SelectedIndex = 1;
                    txtDescriptionES.Visible = false;
                    txtDescriptionEN.Visible = true;
                    btnSetDefaultLanguage.Tag = 1;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Expects the layout that btnCreateProfile_Click writes. Each stored RTF description is
        /// turned back into plain text through a temporary RichTextBox, and the combo box is
        /// refilled with the language whose Default is 1.
        /// </summary>
        private void SetDocumentation()
        {
            try
            {
                // If the Languages node is absent, SelectSingleNode returns null and reading
                // ChildNodes throws, so the document has to contain that path whenever it is not
                // null.
                if (XmlDocumentation != null && XmlDocumentation.SelectSingleNode("Documentation/Languages").ChildNodes.Count > 0)
                {
                    RichTextBox txtlangSpa = new RichTextBox();
                    txtlangSpa.Rtf = XmlDocumentation.SelectSingleNode("Documentation/Languages/Language[LanguageId='Spanish']/Description").InnerText;
                    RichTextBox txtLangEn = new RichTextBox();
                    txtLangEn.Rtf = XmlDocumentation.SelectSingleNode("Documentation/Languages/Language[LanguageId='English']/Description").InnerText;
                    txtDescriptionES.Text = txtlangSpa.Text;
                    txtDescriptionEN.Text = txtLangEn.Text;
                    if (XmlDocumentation.SelectSingleNode("Documentation/Languages/Language[Default='1']/LanguageId").InnerText == "Spanish")
                    {
                        FillCboLanguages(DefaultLenguague.Spanish);
                    }
                    else if (XmlDocumentation.SelectSingleNode("Documentation/Languages/Language[Default='1']/LanguageId").InnerText == "English")
                    {
                        FillCboLanguages(DefaultLenguague.English);
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Maps combo box indexes to language names. Any index other than 0, including -1 when
        /// nothing is selected, counts as English.
        /// </summary>
        private string GetSelectedLanguage()
        {
            switch (cboLanguagesDescription.SelectedIndex)
            {
                case 0:
                    return DefaultLenguague.Spanish.ToString();
                case 1:
                    return DefaultLenguague.English.ToString();
                default:
                    return DefaultLenguague.English.ToString();
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The combo box uses fixed owner drawing so that
        /// cboLanguagesDescription_DrawItem paints its items, and btnCancel also carries
        /// DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddNewProfile));
            this.imgListCboLanguagues = new System.Windows.Forms.ImageList(this.components);
            this.tabProperties = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cboLanguagesDescription = new System.Windows.Forms.ComboBox();
            this.txtDescriptionES = new System.Windows.Forms.TextBox();
            this.txtDescriptionEN = new System.Windows.Forms.TextBox();
            this.lblLanguageDescription = new System.Windows.Forms.Label();
            this.btnSetDefaultLanguage = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblProfileName = new System.Windows.Forms.Label();
            this.txtProfileName = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCreateProfile = new System.Windows.Forms.Button();
            this.tabProperties.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // imgListCboLanguagues
            // 
            this.imgListCboLanguagues.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListCboLanguagues.ImageStream")));
            this.imgListCboLanguagues.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListCboLanguagues.Images.SetKeyName(0, "DefaultLanguage.png");
            // 
            // tabProperties
            // 
            this.tabProperties.Controls.Add(this.tabPage1);
            resources.ApplyResources(this.tabProperties, "tabProperties");
            this.tabProperties.Name = "tabProperties";
            this.tabProperties.SelectedIndex = 0;
            this.tabProperties.TabStop = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cboLanguagesDescription);
            this.tabPage1.Controls.Add(this.txtDescriptionES);
            this.tabPage1.Controls.Add(this.txtDescriptionEN);
            this.tabPage1.Controls.Add(this.lblLanguageDescription);
            this.tabPage1.Controls.Add(this.btnSetDefaultLanguage);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.lblDescription);
            this.tabPage1.Controls.Add(this.lblProfileName);
            this.tabPage1.Controls.Add(this.txtProfileName);
            this.tabPage1.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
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
            // txtDescriptionES
            // 
            resources.ApplyResources(this.txtDescriptionES, "txtDescriptionES");
            this.txtDescriptionES.Name = "txtDescriptionES";
            this.txtDescriptionES.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDescription_KeyPress);
            // 
            // txtDescriptionEN
            // 
            resources.ApplyResources(this.txtDescriptionEN, "txtDescriptionEN");
            this.txtDescriptionEN.Name = "txtDescriptionEN";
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // lblProfileName
            // 
            resources.ApplyResources(this.lblProfileName, "lblProfileName");
            this.lblProfileName.Name = "lblProfileName";
            // 
            // txtProfileName
            // 
            resources.ApplyResources(this.txtProfileName, "txtProfileName");
            this.txtProfileName.Name = "txtProfileName";
            this.txtProfileName.TextChanged += new System.EventHandler(this.txtProfileName_TextChanged);
            this.txtProfileName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProfileName_KeyPress);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCreateProfile
            // 
            resources.ApplyResources(this.btnCreateProfile, "btnCreateProfile");
            this.btnCreateProfile.Name = "btnCreateProfile";
            this.btnCreateProfile.UseVisualStyleBackColor = true;
            this.btnCreateProfile.Click += new System.EventHandler(this.btnCreateProfile_Click);
            // 
            // frmAddNewProfile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCreateProfile);
            this.Controls.Add(this.tabProperties);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddNewProfile";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmAddNewProfile_Load);
            this.tabProperties.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
