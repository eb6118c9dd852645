/*
 * Dialog that edits an OR condition element. It shows the element's id, name, description and
 * direction, and lists one row for each related element with that element's eval code, arrow
 * description and business rule. The caller fills the public properties before showing the form.
 * Load parses the relations string, looks up element names in the Store, and reads eval code and
 * descriptions from the rule XML and the arrow XML. Double-clicking a row opens frmORConfiguration
 * to edit it. OK rebuilds the rule XML, the arrow XML and the rule list from the grid into
 * CondOrReturn, in the same shapes Load reads, so the data round-trips.
 */
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Xml;
using System.Text;
using BPMNDesignerPackages.Properties;
using BPMNDesignerPackages.Service;

namespace BPMNDesignerPackages
{
    public partial class frmConditionOR : BPMNDesignerPackages.Base.DesignerForm
    {
        #region Private Field

        private string szId = "";
        private string szName = "";
        private string szDescription = "";
        /// <summary>
        /// Result slots the caller reads after the dialog closes: 0 is the description, 1 the
        /// conditions XML, 2 the arrow description XML, 3 the rule list and 4 the name. Cancel
        /// fills all five slots. OK fills all five once its direction check passes.
        /// </summary>
        private string[] szReturn = new string[5];
        /// <summary>
        /// Related elements, each packed as 'type|identity|guid', with entries joined by '^'. Load
        /// parses this string.
        /// </summary>
        private string szRelations = "";
        private string szGuid = "";
        /// <summary>
        /// Conditions XML with one Condition for each element, keyed by ElementGuid. GetEvalCode
        /// reads it.
        /// </summary>
        private string szRule = "";
        private string szInOut = "";
        /// <summary>
        /// Arrow description XML keyed by ActGuid. Load copies each Des value into the grid.
        /// </summary>
        private string szArrowDescription = "";
        private Store oStore;
        private bool bHasConections = false;
        /// <summary>
        /// Direction currently chosen with the radio buttons, "IN" or "OUT". OK compares it with
        /// CondOrINOUT.
        /// </summary>
        private string szInOutCheck = "";
        /// <summary>
        /// Next ConditionId that OK writes. It starts at 1 and goes up by one for each grid row.
        /// </summary>
        private int icount = 1;
        private System.ComponentModel.ComponentResourceManager m_oResources;
        /// <summary>
        /// Log file in the application base directory, with "PackagesToLoad" removed from the path.
        /// Every catch block in this form writes here.
        /// </summary>
        private string const_LogPath = System.AppDomain.CurrentDomain.BaseDirectory.Replace("PackagesToLoad", "") + "\\BPMNLOG.txt";
        private Jalrevik.TeldeRa.Parser.BPMNSaveLog oSaveLog = new Jalrevik.TeldeRa.Parser.BPMNSaveLog();
        #endregion Private Fields

        #region Constructor
        /// <summary>
        /// Sets the calling thread's culture and UI culture to es-ES before the resource manager
        /// and InitializeComponent run, so resource lookups resolve against es-ES. The change stays
        /// on the thread after the form is gone.
        /// </summary>
        public frmConditionOR()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
            m_oResources = new System.ComponentModel.ComponentResourceManager(this.GetType());
            InitializeComponent();
        }
        #endregion Constructor

        #region Public Custom Properties

        public Store CondORStore
        { 
            get { return oStore; } 
            set { oStore = value; }
        }

        public string CondORArrowDescription
        {
            get { return szArrowDescription; }
            set { szArrowDescription = value; }
        }

        /// <summary>
        /// Reads and writes szInOut. Load shows this value in txtIdentity.
        /// </summary>
        public string CondOrID
        {
            get { return szInOut; }
            set { szInOut = value; }
        }

        /// <summary>
        /// Reads and writes szId. Load and OK compare this value with "IN" to set and check the
        /// direction.
        /// </summary>
        public string CondOrINOUT
        {
            get { return szId ; }
            set { szId = value; }
        }

        public string CondOrGUID
        {
            get { return szGuid; }
            set { szGuid = value; }
        }

        /// <summary>
        /// Set by the caller. When true, OK refuses to accept a changed direction.
        /// </summary>
        public bool CondOrCONNECTIONS 
        {
            get { return bHasConections; }
            set { bHasConections = value; }
        }

        public string CondOrRULE
        {
            get { return szRule; }
            set { szRule = value; }
        }

        public string CondOrNAME 
        {
            get { return szName; }
            set { szName = value; }
        }

        public string CondOrDESCRIPTION 
        {
            get { return szDescription; }
            set { szDescription = value; }
        }

        public string CondOrRELATIONS 
        {
            get { return szRelations; }
            set { szRelations = value; }
        }

        /// <summary>
        /// Has only a getter. Before either button has run, all five slots are null.
        /// </summary>
        public string[] CondOrReturn 
        {
            get { return szReturn; }
        }
        #endregion Public Custom Properties

        #region Event Methods

        /// <summary>
        /// Fills the text boxes, then builds a DataTable with eight columns. Their order fixes the
        /// cell indexes used everywhere else: 0 image, 1 type, 2 identity, 3 name, 4 description, 5
        /// eval code, 6 GUID, 7 rule id. Each '^' entry becomes one row. An entry that fails is
        /// logged and skipped, and the remaining entries are still processed.
        /// </summary>
        private void frmConditionOR_Load(object sender, System.EventArgs e)
        {
            txtIdentity.Text = CondOrID;
            txtName.Text = CondOrNAME;
            txtDescription.Text = CondOrDESCRIPTION;


            char[] delimiterChars = { '^' }; // Separador de elementos
            char[] attributeDelimiterChars = { '|' }; // Separador de atributos del elemento
            // Example: 'Activity|4|G1^EndLink|9|G2', where G1 and G2 stand for GUID text, gives
            // two entries. Splitting the first by '|' gives type Activity, identity 4 and GUID G1.
            // A trailing '^' gives an empty entry, which is skipped below.
            string[] words = CondOrRELATIONS.Split(delimiterChars);

            DataTable dtSource = new DataTable();
            dtSource.Columns.Add(m_oResources.GetString("zType"), typeof(Image));
            dtSource.Columns.Add(m_oResources.GetString("zElement"));           // TIPO
            dtSource.Columns.Add(m_oResources.GetString("zIdentity"));          // IDENTIDAD
            dtSource.Columns.Add(m_oResources.GetString("zNameElement"));       // nombre del elemento
            dtSource.Columns.Add(m_oResources.GetString("zDescription"));       // descripcion
            dtSource.Columns.Add(m_oResources.GetString("zEvalCode"));          // codigo
            dtSource.Columns.Add(m_oResources.GetString("zGuid"));              // GUID
            dtSource.Columns.Add("BRuleID");                                    // Id de la regla de negocio
            Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(SSrvDesigner));
            DataRow dr = null;
            
            foreach (string s in words)
            {
                try
                {
                    // An entry with fewer than three parts throws at the first missing index.
                    // Because the row is added only at the end, the catch logs the error and no
                    // partial row is kept.
                    string[] Act = s.Split(attributeDelimiterChars);

                    dr = dtSource.NewRow();

                    // An empty type means an empty entry, such as the one after a trailing '^'.
                    if (Act[0] != "")
                    {
                        dr[m_oResources.GetString("zType")] = GetImageByType(Act[0]);
                        dr[m_oResources.GetString("zElement")] = Act[0];
                        dr[m_oResources.GetString("zIdentity")] = Act[1];

                        // The name comes from the model: the element is looked up in the Store by
                        // GUID and its Name property is read by reflection, so oStore must be set
                        // before the form loads. OutputEntity entries show their type as the name.
                        if (Act[0] != "OutputEntity")
                        {
                            dr[m_oResources.GetString("zNameElement")] =  oStore.ElementDirectory.FindElement(new System.Guid(Act[2])).GetType().GetProperty("Name").GetValue(oStore.ElementDirectory.FindElement(new System.Guid(Act[2]))
                                , null);
                        }
                        else
                        {
                            dr[m_oResources.GetString("zNameElement")] = Act[0];
                        }


                        dr[m_oResources.GetString("zDescription")] = "";
                        // The description defaults to empty. It is then filled from the Arrow
                        // whose ActGuid matches this entry's GUID, in the XML that OK writes to
                        // CondOrReturn[2].
                        if (CondORArrowDescription != "")
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            // A null resolver keeps LoadXml from resolving external resources such
                            // as DTDs.
                            xmlDoc.XmlResolver = null;
                            if (CondORArrowDescription != "")
                            {
                                xmlDoc.LoadXml(CondORArrowDescription);
                                if (xmlDoc.SelectSingleNode("//Arrow[ActGuid='" + Act[2] + "']/Des") != null)
                                {
                                    dr[m_oResources.GetString("zDescription")] = xmlDoc.SelectSingleNode("//Arrow[ActGuid='" + Act[2] + "']/Des").InnerText;
                                }
                            }
                            xmlDoc = null;
                        }
                        // Empty when the rule XML has no Condition for this GUID.
                        dr[m_oResources.GetString("zEvalCode")] = GetEvalCode(CondOrRULE, Act[2]);
                        dr[m_oResources.GetString("zGuid")] = Act[2];
                        dr["BRuleID"]="";

                        dtSource.Rows.Add(dr);
                        dr = null;
                    }
                }
                catch (System.Exception ex)
                {
                    oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de configuracion OR", "Carga de datos iniciales", ex.Message);
                }
            }

            // Binding raises RowsAdded, which sizes the columns and hides some of them.
            grdConditions.DataSource   = null;
            grdConditions.DataSource   = dtSource;

            // Selects the first row and shows its identity, name and type icon, just as a click on
            // that row would.
            if (grdConditions.Rows.Count > 0)
            {
                grdConditions.Rows[0].Selected = true;
                txtId_RO.Text = grdConditions.Rows[grdConditions.SelectedRows[0].Index].Cells[2].Value.ToString();
                txtName_RO.Text = grdConditions.Rows[grdConditions.SelectedRows[0].Index].Cells[3].Value.ToString();
                pictureBox3.Image = GetImageByType(grdConditions.Rows[grdConditions.SelectedRows[0].Index].Cells[1].Value.ToString());
            }
            
            dtSource = null;
            dr= null;



            //Tipo
            if (CondOrINOUT == "IN")
            {
                // Any value other than "IN", including an empty one, is treated as OUT. Setting
                // Checked also raises CheckedChanged, which writes the same value to szInOutCheck.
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
        /// Maps an element type, ignoring case, to a new Bitmap copy of its icon resource. Unknown
        /// types fall back to the Activity icon. eventintermediatemail shares the message icon,
        /// conditionor uses the XOR icon and outputentity uses the End icon.
        /// </summary>
        private Bitmap GetImageByType(string sztype)
        {
            Bitmap oReturnBitmap;
            switch (sztype.ToLower())
            {
                case "activity":
                    oReturnBitmap = new Bitmap(Properties.Resources.Activity);
                    return oReturnBitmap;
                case "activityscripttask":
                    oReturnBitmap = new Bitmap(Properties.Resources.ActivityScriptTask);
                    return oReturnBitmap;
                case "subprocess":
                    oReturnBitmap = new Bitmap(Properties.Resources.Subprocess);
                    return oReturnBitmap;
                case "conditionor":
                    oReturnBitmap = new Bitmap(Properties.Resources.XOR);
                    return oReturnBitmap;
                case "conditionand":
                    oReturnBitmap = new Bitmap(Properties.Resources.AND);
                    return oReturnBitmap;
                case "endlink":
                    oReturnBitmap = new Bitmap(Properties.Resources.EndLink);
                    return oReturnBitmap;
                case "endterminate":
                    oReturnBitmap = new Bitmap(Properties.Resources.EndTerminate);
                    return oReturnBitmap;
                case "eventintermediaterule":
                    oReturnBitmap = new Bitmap(Properties.Resources.InterRule);
                    return oReturnBitmap;
                case "eventintermediatemsg":
                    oReturnBitmap = new Bitmap(Properties.Resources.InterMsg);
                    return oReturnBitmap;
                case "eventintermediatemail":
                    oReturnBitmap = new Bitmap(Properties.Resources.InterMsg);
                    return oReturnBitmap;
                case "eventintermediatetimer":
                    oReturnBitmap = new Bitmap(Properties.Resources.InterTimer);
                    return oReturnBitmap;
                case "outputentity":
                    oReturnBitmap = new Bitmap(Properties.Resources.End);
                    return oReturnBitmap;
                default:
                    oReturnBitmap = new Bitmap(Properties.Resources.Activity);
                    return oReturnBitmap;
            }
        }

        /// <summary>
        /// Returns the EvalCode text of the first Condition whose ElementGuid text equals szGuid
        /// exactly. It returns empty when the rule is empty or no Condition matches. The parameters
        /// hide the fields with the same names. A Condition without an ElementGuid or EvalCode
        /// child makes the lookup throw; in Load that error is caught and the row is skipped.
        /// </summary>
        private string GetEvalCode(string szRule,string szGuid)
        {
            if (szRule != "")
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(szRule);
                // The '//' in this XPath matches Condition nodes at any depth, so no fixed root is
                // required.
                XmlNodeList xmlnodes = xmlDoc.SelectNodes("//Condition");
                foreach (XmlNode node in xmlnodes)
                {
                    if (node.SelectSingleNode("ElementGuid").InnerText == szGuid)
                    {
                        return node.SelectSingleNode("EvalCode").InnerText;
                    }
                }
                return "";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Cancel returns the original description and name unchanged, and empty strings for the
        /// two XML slots and the rule list, so no slot is left null.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.szReturn[0] = CondOrDESCRIPTION;
            this.szReturn[1] = "";
            this.szReturn[2] = "";
            this.szReturn[3] = "";
            this.szReturn[4] = CondOrNAME;
            this.Close();
        }

        /// <summary>
        /// OK first checks the direction, then writes every grid row, in grid order, into the
        /// conditions XML, the arrow description XML and the rule list. Errors are logged and then
        /// rethrown.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            try
            {
                // If the element already has connections and the chosen direction differs from the
                // original, a warning is shown. The form stays open, with DialogResult unset and
                // szReturn untouched.
                if (CondOrINOUT != szInOutCheck && CondOrCONNECTIONS == true)
                {
                    MessageBox.Show(m_oResources.GetString("zInOutWarning"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    this.DialogResult = DialogResult.OK;

                    StringBuilder sbCondition = new StringBuilder();
                    StringBuilder sbArrowDes = new StringBuilder();
                    string szCond = "";

                    #region Crear Textos para guardar en atributos ocultos

                    this.szReturn[0] = txtDescription.Text;
                    this.szReturn[4] = txtName.Text;
                    // Root tags are written only when there are rows. With an empty grid, slots 1
                    // and 2 come back as empty strings rather than as empty root elements.
                    if (grdConditions.Rows.Count > 0)
                    {
                        sbCondition.Append("<Conditions>");
                        sbArrowDes.Append("<ArrowDes>");
                    }

                    foreach (DataGridViewRow dgr in grdConditions.Rows)
                    {
                        //EvalCode
                        sbCondition.Append("<Condition>");
                        // The GUID links this condition back to its element; GetEvalCode matches
                        // on it the next time the form loads.
                        sbCondition.Append("<ElementGuid>" + dgr.Cells[6].Value.ToString() + "</ElementGuid>");
                        sbCondition.Append("<ConditionId>" + icount + "</ConditionId>");
                        sbCondition.Append("<EvalCode Language=\"VBScript\">");
                        // A row without eval code gets a default VBScript function that returns
                        // True, so every Condition written contains code.
                        if (dgr.Cells[5].Value.ToString() == "")
                        {
                            sbCondition.Append("<![CDATA[Function EvalCondition\r\n    EvalCondition = True\r\nEnd Function]]>");
                        }
                        else
                        {
                            sbCondition.Append("<![CDATA[" + dgr.Cells[5].Value.ToString() + "]]>");
                        }

                        sbCondition.Append("</EvalCode>");

                        //Notificacion
                        sbCondition.Append("<NotifyEntity>");
                        sbCondition.Append("<Type>L</Type>");
                        // The notification repeats the row's identity and GUID, with type L.
                        sbCondition.Append("<ActId>" + dgr.Cells[2].Value.ToString() + "</ActId>");
                        sbCondition.Append("<ActGuid>" + dgr.Cells[6].Value.ToString() + "</ActGuid>");
                        sbCondition.Append("</NotifyEntity>");

                        //Condicion
                        sbCondition.Append("</Condition>");
                        icount++;

                        sbArrowDes.Append("<Arrow>");
                        sbArrowDes.Append("<ActGuid>" + dgr.Cells[6].Value.ToString() + "</ActGuid>");
                        // Every ']' is removed from the description so it cannot close the CDATA
                        // section early. For example, 'x[1]' is stored as 'x[1'. Load reads this
                        // back as the Des text.
                        sbArrowDes.Append("<Des><![CDATA[" + dgr.Cells[4].Value.ToString().Replace("]","") + "]]></Des>");
                        sbArrowDes.Append("</Arrow>");

                        // Each row that has a business rule id adds 'ruleId^identity|' to the
                        // list; for example, rule R7 on identity 4 gives 'R7^4|'. Rows without a
                        // rule id add nothing, so the list can end up empty.
                        if (dgr.Cells[7].Value.ToString() != "")
                        {
                            szCond = szCond + dgr.Cells[7].Value.ToString() + "^" + dgr.Cells[2].Value.ToString() + "|";
                        }
                    }

                    if (grdConditions.Rows.Count > 0)
                    {
                        sbArrowDes.Append("</ArrowDes>");
                        sbCondition.Append("</Conditions>");
                    }

                    szReturn[1] = sbCondition.ToString();
                    szReturn[2] = sbArrowDes.ToString();
                    szReturn[3] = szCond;
                    #endregion Crear Textos para guardar en atributos ocultos

                    sbCondition = null;
                    sbArrowDes = null;
                    this.Close();
                }
            }
            catch (System.Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de configuracion OR", "Guardo lo configuracion", ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Shows the clicked row's identity, name and type icon above the grid. A header click
        /// gives RowIndex -1; the row lookup then throws, and the catch only logs it.
        /// </summary>
        private void grdConditions_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                txtId_RO.Text = grdConditions.Rows[e.RowIndex].Cells[2].Value.ToString();
                txtName_RO.Text = grdConditions.Rows[e.RowIndex].Cells[3].Value.ToString();
                pictureBox3.Image = GetImageByType(grdConditions.Rows[e.RowIndex].Cells[1].Value.ToString());
            }
            catch (System.Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de configuracion OR", "grdcondition cellClick", ex.Message);
            }
        }

        /// <summary>
        /// Opens frmORConfiguration modally for the double-clicked row and passes it the row's
        /// identity, description, name, type, eval code and GUID. Double-clicks on the header
        /// (RowIndex -1) do nothing.
        /// </summary>
        private void grdConditions_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            grdConditions.Cursor = Cursors.WaitCursor; 
            try
            {
                if (e.RowIndex != -1)
                {
                    frmORConfiguration oForm = new frmORConfiguration();
                    oForm.CondOrID = grdConditions.Rows[e.RowIndex].Cells[2].Value.ToString();
                    oForm.CondOrDESCRIPTION = grdConditions.Rows[e.RowIndex].Cells[4].Value.ToString();
                    oForm.CondOrNAME = grdConditions.Rows[e.RowIndex].Cells[3].Value.ToString();
                    oForm.CondOrTYPE = grdConditions.Rows[e.RowIndex].Cells[1].Value.ToString();
                    oForm.CondOrReturn = grdConditions.Rows[e.RowIndex].Cells[5].Value.ToString();
                    oForm.CondOrGUID = grdConditions.Rows[e.RowIndex].Cells[6].Value.ToString();
                    oForm.ShowDialog();

                    // If CondOrReturn is empty after the dialog closes, the row is left as it was.
                    // Otherwise the eval code, description and rule id are written back into cells
                    // 5, 4 and 7, which OK later writes out.
                    if (oForm.CondOrReturn != "")
                    {
                        grdConditions.Rows[e.RowIndex].Cells[5].Value = oForm.CondOrReturn;
                        grdConditions.Rows[e.RowIndex].Cells[4].Value = oForm.CondOrDESCRIPTION;
                        grdConditions.Rows[e.RowIndex].Cells[7].Value = oForm.CondOr_BRuleId;
                    }
                    oForm = null;
                }
            }
            catch (System.Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de configuracion OR", "grdCondition CellDoubleClik", ex.Message);
                throw;
            }
            grdConditions.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Runs for every batch of added rows, including the rows created by binding in Load, and
        /// sets the columns owning the first added row's cells. It hides the image, type, GUID and
        /// rule id columns; these values stay in the data for OK and the click handlers to read.
        /// </summary>
        private void grdConditions_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            grdConditions.Rows[e.RowIndex].Cells[0].OwningColumn.Width = 45;
            grdConditions.Rows[e.RowIndex].Cells[0].OwningColumn.Visible = false;
            grdConditions.Rows[e.RowIndex].Cells[1].OwningColumn.Width = 55;
            grdConditions.Rows[e.RowIndex].Cells[1].OwningColumn.Visible = false;
            grdConditions.Rows[e.RowIndex].Cells[2].OwningColumn.Width = 45;
            grdConditions.Rows[e.RowIndex].Cells[3].OwningColumn.Width = 150;
            grdConditions.Rows[e.RowIndex].Cells[4].OwningColumn.Width = 150;
            grdConditions.Rows[e.RowIndex].Cells[5].OwningColumn.Width = 150;
            grdConditions.Rows[e.RowIndex].Cells[6].OwningColumn.Width = 1;
            grdConditions.Rows[e.RowIndex].Cells[6].OwningColumn.Visible = false;
            grdConditions.Rows[e.RowIndex].Cells[7].OwningColumn.Width = 1;
            grdConditions.Rows[e.RowIndex].Cells[7].OwningColumn.Visible = false;
        }
        #endregion Event Methods

        /// <summary>
        /// Records the user's choice of direction; OK compares szInOutCheck with the original
        /// direction.
        /// </summary>
        private void rbtOpen_CheckedChanged(object sender, System.EventArgs e)
        {
            szInOutCheck = "IN";
        }

        private void rbtClose_CheckedChanged(object sender, System.EventArgs e)
        {
            szInOutCheck = "OUT";
        }
    }
}
