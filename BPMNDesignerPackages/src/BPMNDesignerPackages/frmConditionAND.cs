/*
 * A Windows Forms dialog for editing an AND condition element. The caller sets the public
 * properties (store, name, description, IN/OUT value, relations string, rule XML, connection flag)
 * before the form is shown, because the Load handler reads them to fill the text boxes and radio
 * buttons. Load also builds a DataTable with one row per related element: it parses the relations
 * string, resolves each GUID in the modeling store and looks up that element's eval code in the
 * rule XML. Either button then fills CondAndReturn and closes the form, and the caller reads that
 * array together with DialogResult.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using BPMNDesignerPackages.Base;
using System.Xml;
using BPMNDesignerPackages.Service;
using Microsoft.VisualStudio.Shell;
using System.Globalization;
using System.Threading;


namespace BPMNDesignerPackages
{
    public class frmConditionAND : Base.DesignerForm
    {
        /// <summary>
        /// Modeling store used in Load to resolve related elements by GUID; it must be set before
        /// the form loads.
        /// </summary>
        private Microsoft.VisualStudio.Modeling.Store oStore;

        public Microsoft.VisualStudio.Modeling.Store CondANDStore
        {
            get { return oStore; }
            set { oStore = value; }
        }
        private string szId = "";


        public string CondAndID
        {
            get { return szInOut; }
            set { szInOut = value; }
        }

        public string CondAndINOUT
        {
            get { return szId; }
            set { szId = value; }
        }

        public string CondAndGUID
        {
            get { return szGuid; }
            set { szGuid = value; }
        }
        /// <summary>
        /// Set by the caller; when true, the OK button refuses to switch the IN/OUT value.
        /// </summary>
        private bool bHasConections = false;

        public bool CondAndCONNECTIONS
        {
            get { return bHasConections; }
            set { bHasConections = value; }
        }

        private string szName = "";

        private string szDescription = "";

        /// <summary>
        /// Result slots filled by either button: [0] description, [1] always empty, [2] IN or OUT,
        /// [3] name.
        /// </summary>
        private string[] szReturn = new string[4];
        private string szRelations = "";

        public string CondAndRULE
        {
            get { return szRule; }
            set { szRule = value; }
        }
        private string szGuid = "";

        private string szRule = "";

        public string CondAndNAME
        {
            get { return szName; }
            set { szName = value; }
        }

        public string CondAndDESCRIPTION
        {
            get { return szDescription; }
            set { szDescription = value; }
        }
        public string CondAndRELATIONS
        {
            get { return szRelations; }
            set { szRelations = value; }
        }


        public string[] CondAndReturn
        {
            get { return szReturn; }
        }
        private string szInOut = "";
        /// <summary>
        /// Tracks the radio selection as "IN" or "OUT"; the OK button compares it with CondAndINOUT
        /// and returns it.
        /// </summary>
        private string szInOutCheck = "";
        private ComponentResourceManager m_oResources;
       
        public frmConditionAND()
        {
            // Changes the culture of the whole calling thread, not just this form, so later
            // resource lookups on that thread resolve against Spanish.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
            //Se indica que se usara Recursos
            m_oResources = new System.ComponentModel.ComponentResourceManager(this.GetType());
            InitializeComponent();
            

        }

        private void frmConditionAND_Load_1(object sender, EventArgs e)
        {
            txtIdentity.Text = CondAndID;
            txtName.Text = CondAndNAME;
            txtDescription.Text = CondAndDESCRIPTION;

            char[] caSeparator = { '^' };
            char[] caSeparatorSon = { '|' };
            string[] szRelacioneActividades;
            DataTable oDT;
            DataRow oDr;
            BPMNDesignerPackages.Service.ISrvDesigner oService;
            string[] szValores;

            // Entries are separated by '^' and fields by '|': [0] element type, [1] identity, [2]
            // element GUID. For example, "Activity|A1|" followed by a GUID gives one row with the
            // activity image.
            szRelacioneActividades = CondAndRELATIONS.Split(caSeparator);
            oDT = new DataTable();
            oDT.Columns.Add(m_oResources.GetString("zType"), typeof(Image));
            oDT.Columns.Add(m_oResources.GetString("zElement"));
            oDT.Columns.Add(m_oResources.GetString("zIdentity"));
            oDT.Columns.Add(m_oResources.GetString("zNameElement"));
            oDT.Columns.Add(m_oResources.GetString("zDescription"));
            oDT.Columns.Add(m_oResources.GetString("zEvalCode"));
            oDT.Columns.Add(m_oResources.GetString("zGuid"));
            oService = Package.GetGlobalService(typeof( SSrvDesigner)) as ISrvDesigner;
            foreach (string szRow in szRelacioneActividades)
            {
                try
                {
                    szValores = szRow.Split(caSeparatorSon);
                    oDr = oDT.NewRow();
                    // An empty entry, such as the one a trailing '^' produces, splits to [""] and
                    // adds no row.
                    if (szValores[0] != "")
                    {
                        oDr[m_oResources.GetString("zType")] = GetImageByType(szValores[0]);
                        oDr[m_oResources.GetString("zElement")] = szValores[0];
                        oDr[m_oResources.GetString("zIdentity")] = szValores[1];
                        // Finds the element by GUID and reads its Name property through
                        // reflection. A malformed GUID, a missing element or a missing field
                        // throws, and the surrounding catch drops just that row.
                        oDr[m_oResources.GetString("zNameElement")] = oStore.ElementDirectory.FindElement(new Guid(szValores[2])).GetType().GetProperty("Name").GetValue(oStore.ElementDirectory.FindElement(new Guid(szValores[2])), null);
                        // The element's Description is passed through the designer service with
                        // the "Spanish" language key before it is stored.
                        oDr[m_oResources.GetString("zDescription")] = oService.GetMultiLanguageDescription("Spanish", oStore.ElementDirectory.FindElement(new Guid(szValores[2])).GetType().GetProperty("Description").GetValue(oStore.ElementDirectory.FindElement(new Guid(szValores[2])), null).ToString());
                        
                        oDr[m_oResources.GetString("zEvalCode")] = GetEvalCode(CondAndRULE, szValores[2]);
                        oDr[m_oResources.GetString("zGuid")] = szValores[2];
                        oDT.Rows.Add(oDr);
                        oDr = null;
                    }
                }
                catch (Exception)
                {

                }
            }
            oService = null;
            oDT = null;
            oDr = null;
            // Any value other than "IN", including empty, selects the Close button and "OUT".
            // szInOutCheck is set explicitly so it matches the selection even before any
            // CheckedChanged event.
            if (CondAndINOUT == "IN")
            {
                rbtOpen.Checked = true;
                szInOutCheck = "IN";
            }
            else
            {
                rbtClose.Checked = true;
                szInOutCheck = "OUT";
            }
        }



        /// <summary>
        /// Matches the type name case-insensitively and returns a new Bitmap copy each call. An
        /// unrecognised type falls back to the activity image.
        /// </summary>
        private Bitmap GetImageByType(string sztype)
        {
            switch (sztype.ToLower())
            {
                case "activity":
                    return new Bitmap(BPMNDesignerPackages.Properties.Resources.Activity);

                case "conditionor":
                    return new Bitmap(BPMNDesignerPackages.Properties.Resources.OR);

                case "conditionand":
                    return new Bitmap(BPMNDesignerPackages.Properties.Resources.AND);

                case "endlink":
                    return new Bitmap(BPMNDesignerPackages.Properties.Resources.EndLink);

                case "endterminate":
                    return new Bitmap(BPMNDesignerPackages.Properties.Resources.EndTerminate);

                case "eventintermediaterule":
                    return new Bitmap(BPMNDesignerPackages.Properties.Resources.InterRule);

                case "eventintermediatemsg":
                    return new Bitmap(BPMNDesignerPackages.Properties.Resources.InterMsg);

                case "eventintermediatetimer":
                    return new Bitmap(BPMNDesignerPackages.Properties.Resources.InterTimer);

                default:
                    return new Bitmap(BPMNDesignerPackages.Properties.Resources.Activity);
            }
        }



        /// <summary>
        /// Returns the EvalCode text of the first Condition element, at any depth, whose
        /// ElementGuid text equals szGuid exactly (ordinal, case-sensitive). An empty rule or no
        /// match gives "". A Condition without ElementGuid throws, and the caller catches that.
        /// </summary>
        private string GetEvalCode(string szRule, string szGuid)
        {

            XmlDocument oxmlDoc;
            XmlNodeList oxmlNodeList;

            if (szRule != "")
            {
                oxmlDoc = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities that the rule
                // text refers to.
                oxmlDoc.XmlResolver = null;
                oxmlDoc.LoadXml(szRule);
                oxmlNodeList = oxmlDoc.SelectNodes("//Condition");
                foreach (XmlNode oxmlNode in oxmlNodeList)
                {
                    if (oxmlNode.SelectSingleNode("ElementGuid").InnerText == szGuid)
                    {
                        return oxmlNode.SelectSingleNode("EvalCode").InnerText;
                    }
                }
            }
            else
            {
                return "";
            }
            return "";
        }



        #region Eventos

        /// <summary>
        /// Cancel returns the values the caller passed in, so any edits in the text boxes are
        /// discarded.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            szReturn[0] = CondAndDESCRIPTION;
            szReturn[1] = "";
            szReturn[2] = CondAndINOUT;
            szReturn[3] = CondAndNAME;
            this.Close();
        }

        /// <summary>
        /// OK returns the edited name and description and the chosen IN/OUT value.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // For example, CondAndINOUT "IN", the user picks Close ("OUT"), and the element has
            // connections: the warning is shown and the dialog stays open with DialogResult
            // unchanged.
            if (CondAndINOUT != szInOutCheck && CondAndCONNECTIONS == true)
            {
                MessageBox.Show(m_oResources.GetString("zInOutWarning"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.DialogResult = DialogResult.OK;
            szReturn[0] = txtDescription.Text;
            szReturn[1] = "";
            szReturn[2] = szInOutCheck;
            szReturn[3] = txtName.Text;
            this.Close();
        }

        /// <summary>
        /// Sets the value on any CheckedChanged event, whatever the new Checked state.
        /// </summary>
        private void rbtOpen_CheckedChanged(object sender, EventArgs e)
        {
            szInOutCheck = "IN";
        }

        private void rbtClose_CheckedChanged(object sender, EventArgs e)
        {
            szInOutCheck = "OUT";
        }
        #endregion

        #region Windows Forms Designer generated code 2008
        /// <summary>
        /// Control text, positions and sizes come from the form's resource file through
        /// ApplyResources. txtIdentity is read-only, so the identity cannot be edited here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConditionAND));
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.rbtOpen = new System.Windows.Forms.RadioButton();
            this.rbtClose = new System.Windows.Forms.RadioButton();
            this.lblDescription = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblIdentity = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtIdentity = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.rbtOpen);
            this.tabPage2.Controls.Add(this.rbtClose);
            this.tabPage2.Controls.Add(this.lblDescription);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.lblName);
            this.tabPage2.Controls.Add(this.lblIdentity);
            this.tabPage2.Controls.Add(this.txtName);
            this.tabPage2.Controls.Add(this.txtDescription);
            this.tabPage2.Controls.Add(this.txtIdentity);
            this.tabPage2.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // rbtOpen
            // 
            resources.ApplyResources(this.rbtOpen, "rbtOpen");
            this.rbtOpen.Name = "rbtOpen";
            this.rbtOpen.TabStop = true;
            this.rbtOpen.UseVisualStyleBackColor = true;
            this.rbtOpen.CheckedChanged += new System.EventHandler(this.rbtOpen_CheckedChanged);
            // 
            // rbtClose
            // 
            resources.ApplyResources(this.rbtClose, "rbtClose");
            this.rbtClose.Name = "rbtClose";
            this.rbtClose.TabStop = true;
            this.rbtClose.UseVisualStyleBackColor = true;
            this.rbtClose.CheckedChanged += new System.EventHandler(this.rbtClose_CheckedChanged);
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblIdentity
            // 
            resources.ApplyResources(this.lblIdentity, "lblIdentity");
            this.lblIdentity.Name = "lblIdentity";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            // 
            // txtIdentity
            // 
            resources.ApplyResources(this.txtIdentity, "txtIdentity");
            this.txtIdentity.Name = "txtIdentity";
            this.txtIdentity.ReadOnly = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::BPMNDesignerPackages.Properties.Resources.AND_General;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // frmConditionAND
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConditionAND";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmConditionAND_Load_1);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region DEFINICIONES


        /// <summary>
        /// Controls created in InitializeComponent; button1 is OK and button2 is Cancel.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.RadioButton rbtOpen;
        private System.Windows.Forms.RadioButton rbtClose;
        private System.Windows.Forms.PictureBox pictureBox1;
        #endregion


        /// <summary>
        /// Labels and text boxes for identity, name and description, also placed on tabPage2.
        /// </summary>
        private Label lblIdentity;
        private TextBox txtIdentity;
        private Label lblDescription;
        private TextBox txtDescription;
        private Label lblName;
        private TextBox txtName;
        private Label label4;

    }
}
