/*
 * Runs a three-tab editor for business rules, rule types and attributes, each backed by a remote
 * service reached through one static client and one reused request object. Load chooses resource
 * strings and culture from the language, builds the client from AddressEndpoint, fills dsTables
 * through LoadTypesRules and LoadTypesAttributes, binds those tables in CargarControles and
 * fetches the rules list itself. Every service call overwrites oRequest's MethodName and
 * ParamList, calls Invoke and reads the result either as a boolean or as XML loaded into a
 * DataSet. New and Edit open a child form that shares the request, client and resource manager;
 * Delete asks the service before removing anything. After each successful reload, Edit and Delete
 * stay enabled only while the fetched table has rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Resources;
using BriteNex;
using BriteNex.TeldeVex;
using System.Diagnostics;
using System.Collections;
using JALREVIK.BPMSuite.DigitalGate.SiteHelper;
using System.IO;


namespace BusinessRules
{  
    public partial class frmConfigurations : Form
    {
        /// <summary>
        /// Values follow the order of tabControl1.TabPages (business rules, rule types,
        /// attributes), which Traducciones also relies on when it labels the tabs by index.
        /// </summary>
        private enum eTabIndex
        {
            etiBusinessRules = 0,
            etiRulesTypes = 1,
            etiAttributes = 2
        }

        /// <summary>
        /// Stays null until Load runs, so no method that reads strings from it may run before Load.
        /// </summary>
        private ResourceManager m_oResmng = null;
        private string m_szLanguage = string.Empty;
        private string m_szAddressEndpoint = string.Empty;
        private string szCulture;
        /// <summary>
        /// Static, so every instance of the form shares the client that the most recent Load
        /// created.
        /// </summary>
        private static PBRESIClient  m_oClient;
        /// <summary>
        /// Holds at most one table named "Tabla1" (rule types) and one named "Tabla2" (attributes);
        /// CargarControles binds the grids by these names.
        /// </summary>
        private DataSet dsTables = new DataSet("Tables"); 
        /// <summary>
        /// Shared by every call and handed to the child forms, so MethodName and ParamList must
        /// both be set again right before each Invoke.
        /// </summary>
        private InvokeRequest oRequest = new InvokeRequest();

        /// <summary>
        /// An empty language argument picks English and en-US; the culture is chosen again in the
        /// Load handler from m_szLanguage.
        /// </summary>
        public frmConfigurations(string pszLanguageID)
        {
            m_szLanguage = pszLanguageID;
            if (m_szLanguage.Trim() == string.Empty)
                m_szLanguage = "English";
            // Only "SPANISH", matched in any case after trimming, maps to es-ES; any other value,
            // such as "French", maps to en-US.
            switch (m_szLanguage.Trim().ToUpper())
            {
                case "SPANISH":
                    szCulture = "es-ES";
                    break;
                default:
                    szCulture = "en-US";
                    break;
            }
            // Set before InitializeComponent so the resource lookups made while the controls are
            // built use this UI culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(szCulture, false);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(szCulture, false);
            InitializeComponent();


        }

        /// <summary>
        /// Load passes this value to the client constructor, so it has to be assigned before the
        /// form is shown.
        /// </summary>
        public string AddressEndpoint
        {
            get { return m_szAddressEndpoint; }
            set { m_szAddressEndpoint = value; }
        }

        /// <summary>
        /// Read only by Load, so a change made after the form has loaded does not alter the
        /// resources or culture already in use.
        /// </summary>
        public string Language
        {
            get { return m_szLanguage; }
            set { m_szLanguage = value; }
        }

        /// <summary>
        /// The catch only shows IDS_MSG15 for exceptions that escape both loaders; LoadTypesRules
        /// logs its own errors and LoadTypesAttributes shows its own message.
        /// </summary>
        private void CargarObjetos()
        {
            try
            {
                LoadTypesRules();
                LoadTypesAttributes();
            }

            catch
            {
                MessageBox.Show(m_oResmng.GetString("IDS_MSG15"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Replaces "Tabla1" in dsTables with a fresh copy of the rule types fetched from the
        /// service and sets the rule-type Edit and Delete buttons to match; errors go to the event
        /// log under the exception's Source.
        /// </summary>
        private void LoadTypesRules()
        {
            DataSet myData = new DataSet();
            try
            {
                // Removing first is required because adding a second table with the same name to a
                // DataSet throws a DuplicateNameException.
                if (dsTables.Tables.Contains("Tabla1")) dsTables.Tables.Remove("Tabla1");
                oRequest.MethodName = "TypesRulesInterface|GetAll";
                ParamList paramList = new ParamList();
                oRequest.ParamList = paramList.ToString();
                InvokeResponse response = (InvokeResponse)m_oClient.Invoke(oRequest);

                // The result string is turned into UTF-16 bytes so ReadXml can read it as a
                // stream.
                System.IO.MemoryStream stream = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(response.Result));
                myData.ReadXml(stream);
                DataTable oTable = new DataTable();

                if (myData.Tables.Count > 0)
                {
                    // Copy gives a table that belongs to no DataSet; the original still belongs to
                    // myData, and a DataTable can belong to only one DataSet.
                    oTable = myData.Tables[0].Copy();
                    oTable.TableName = "Tabla1";
                    dsTables.Tables.Add(oTable);
                }
                // When the response held no table, oTable is the empty table created above, so the
                // count is 0 and both buttons are disabled.
                if (oTable.Rows.Count > 0)
                {
                    this.btnModifyRuleType.Enabled = true;
                    this.btnDeleteRuleType.Enabled = true;
                }
                else
                {
                    this.btnModifyRuleType.Enabled = false;
                    this.btnDeleteRuleType.Enabled = false;
                }
            }
            catch (Exception oexcep)
            {
                EventLog.WriteEntry(oexcep.Source, oexcep.Message + oexcep.StackTrace, EventLogEntryType.Error);
            }
            finally
            {
                myData = null;
            }

        }

        /// <summary>
        /// Same steps as LoadTypesRules for "Tabla2", except that a failure shows IDS_MSG16 in a
        /// message box instead of writing to the event log.
        /// </summary>
        private void LoadTypesAttributes()
        {
            DataSet myData = new DataSet();
            try
            {               
                if (dsTables.Tables.Contains("Tabla2")) dsTables.Tables.Remove("Tabla2");
                oRequest.MethodName = "TypesAttributesInterface|GetAll";
                ParamList paramList = new ParamList();
                oRequest.ParamList = paramList.ToString();

                InvokeResponse response = (InvokeResponse)m_oClient.Invoke(oRequest);
                DataTable oTable;

                System.IO.MemoryStream stream = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(response.Result));
                myData.ReadXml(stream);
                // The buttons are disabled before the check and enabled only when rows arrive; if
                // an exception occurs before this point, they keep their previous state.
                this.btnModifyAttribute.Enabled = false;
                this.btnDeleteAttribute.Enabled = false;
                oTable = new DataTable();
                if (myData.Tables.Count > 0)
                {
                    oTable = myData.Tables[0].Copy();
                    oTable.TableName = "Tabla2";
                    dsTables.Tables.Add(oTable);
                    if (oTable.Rows.Count > 0)
                    {
                        this.btnModifyAttribute.Enabled = true;
                        this.btnDeleteAttribute.Enabled = true;
                    }
                }
            }          
            catch
            {
                MessageBox.Show(m_oResmng.GetString("IDS_MSG16"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Binds each known table in dsTables to its grid and formats the columns that the binding
        /// generated; formatting must follow the binding because the columns do not exist before
        /// it.
        /// </summary>
        private void CargarControles()
        {
            try
            {
                IEnumerator lEnumerator = dsTables.Tables.GetEnumerator();
                while (lEnumerator.MoveNext())
                {
                    DataTable oTable = (DataTable)lEnumerator.Current;
                    // A table named "Tabla1" goes to the rule-type grid and one named "Tabla2" to
                    // the attribute grid; any other table is skipped.
                    if (oTable.TableName == "Tabla1")
                    {
                        grdTypesRules.DataSource = oTable;
                        FormatDgrRulesTypes();
                    }
                    if (oTable.TableName == "Tabla2")
                    {
                        grdTypesAttributes.DataSource = oTable;
                        FormatDgrTypesAttributes();
                    }
                }

            }

            catch
            {
                MessageBox.Show(m_oResmng.GetString("IDS_MSG14"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


    

        /// <summary>
        /// Deletes the selected rule in two service calls, the precondition delete and then the
        /// rule delete, and reloads the rule grid only when both return true.
        /// </summary>
        private void btnDeleteRule_Click(object sender, EventArgs e)
        {
            DataSet myData = new DataSet();
            // The first cell of the selected row holds the rule code, which must parse as an int;
            // a code of 0 gets the IDS_MSG4 message instead of a deletion.
            int lCode = int.Parse(this.dgrRules.CurrentRow.Cells[0].Value.ToString());
            try
            {
                if (lCode != 0)
                {
                    if (MessageBox.Show(m_oResmng.GetString("IDS_MSG12"), m_oResmng.GetString("IDS_TITLE1"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        oRequest.MethodName = "BusinessRulesInterface|BR_Brules_DeleteRulePreCondition";

                        ParamList paramList1 = new ParamList();
                        paramList1.Add("Id", lCode.ToString());
                        oRequest.ParamList = paramList1.ToString();

                        InvokeResponse response = (InvokeResponse)m_oClient.Invoke(oRequest);
                        // bool.Parse accepts only "True" or "False" in any case; any other text
                        // throws, and the outer catch logs the exception.
                        bool lresult1 = bool.Parse(response.Result);
                        if (lresult1)
                        {
                            oRequest.MethodName = "BusinessRulesInterface|BR_Brules_DeleteRule";

                            ParamList paramList = new ParamList();
                            paramList.Add("Id", lCode.ToString());
                            oRequest.ParamList = paramList.ToString();

                            InvokeResponse response1 = (InvokeResponse)m_oClient.Invoke(oRequest);
                            bool lresult = bool.Parse(response1.Result);
                            if (lresult)
                            {
                                // The grid is unbound before the reload so it drops the old
                                // columns, and the rebinding below generates new ones.
                                this.dgrRules.DataSource = null;
                                oRequest.MethodName = "BusinessRulesInterface|BR_Brules_GetAll";

                                oRequest.ParamList = new ParamList().ToString();

                                InvokeResponse response2 = (InvokeResponse)m_oClient.Invoke(oRequest);
                                System.IO.MemoryStream stream = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(response2.Result));
                                this.btnModifyRule.Enabled = false;
                                this.btnDeleteRule.Enabled = false;

                                myData.ReadXml(stream);
                                if (myData.Tables.Count > 0)
                                {
                                    this.dgrRules.DataSource = myData.Tables[0];
                                    if (myData.Tables[0].Rows.Count > 0)
                                    {
                                        this.btnModifyRule.Enabled = true;
                                        this.btnDeleteRule.Enabled = true;
                                    }
                                }
                                // Runs even when no table came back; every column check then fails
                                // and nothing changes.
                                this.FormatDgrRules();

                                MessageBox.Show(m_oResmng.GetString("IDS_MSG2"), m_oResmng.GetString("IDS_TITLE2"));
                            }
                            else
                            {
                                MessageBox.Show(m_oResmng.GetString("IDS_MSG3"), m_oResmng.GetString("IDS_TITLE2"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            MessageBox.Show(m_oResmng.GetString("IDS_MSG3"), m_oResmng.GetString("IDS_TITLE2"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }
                    }

                }
                else MessageBox.Show(m_oResmng.GetString("IDS_MSG4"), m_oResmng.GetString("IDS_TITLE2"));
            }

            catch (Exception oexcep)
            {
                EventLog.WriteEntry(oexcep.Source, oexcep.Message + oexcep.StackTrace, EventLogEntryType.Error);
            }
            finally
            {
                myData = null;
            }



        }

        /// <summary>
        /// Opens the rule editor in add mode; only an OK result triggers the reload of the rules
        /// grid and the confirmation message.
        /// </summary>
        private void btnNewRule_Click(object sender, EventArgs e)
        {
            frmBusinessRule oFrm;
            DataSet myData = new DataSet();

            oFrm = new frmBusinessRule();
            oFrm.Request = oRequest;
            oFrm.PBRESIClient = m_oClient;
            oFrm.Resmng = m_oResmng;
            if (oFrm.AddNewRule() == DialogResult.OK)
            {
                // The child form shares oRequest, so both fields are set again here before the
                // reload call.
                oRequest.MethodName = "BusinessRulesInterface|BR_Brules_GetAll";
                oRequest.ParamList = new ParamList().ToString();
                InvokeResponse response = (InvokeResponse)m_oClient.Invoke(oRequest);
                System.IO.MemoryStream stream = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(response.Result));                
                myData.ReadXml(stream);
                this.btnModifyRule.Enabled = false;
                this.btnDeleteRule.Enabled = false;
                this.dgrRules.DataSource = null;
                if (myData.Tables.Count > 0)
                {
                    this.dgrRules.DataSource = myData.Tables[0];
                    if (myData.Tables[0].Rows.Count > 0)
                    {
                        this.btnModifyRule.Enabled = true;
                        this.btnDeleteRule.Enabled = true;
                    }
                    this.FormatDgrRules();
                }
                MessageBox.Show(m_oResmng.GetString("IDS_MSG6"), m_oResmng.GetString("IDS_TITLE2"));
            }
        }

        /// <summary>
        /// Sets localized headers and fixed widths for the rules grid; each column is touched only
        /// if the bound data has it, so a missing column is skipped without error.
        /// </summary>
        private void FormatDgrRules()
        {
            if (this.dgrRules.Columns.Contains("code"))
            {
                this.dgrRules.Columns["code"].HeaderText = m_oResmng.GetString("HeaderGridCode");
                this.dgrRules.Columns["code"].Width = 50;

            }
            if (this.dgrRules.Columns.Contains("Name"))
            {
                this.dgrRules.Columns["Name"].HeaderText = m_oResmng.GetString("HeaderGridName");
                this.dgrRules.Columns["Name"].Width = 120;
            }
            if (this.dgrRules.Columns.Contains("Description"))
            {
                this.dgrRules.Columns["Description"].HeaderText = m_oResmng.GetString("HeaderGridDescription");
                this.dgrRules.Columns["Description"].Width = 170;
            }
            if (this.dgrRules.Columns.Contains("Priority"))
            {
                this.dgrRules.Columns["Priority"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgrRules.Columns["Priority"].HeaderText = m_oResmng.GetString("HeaderGridPriority");
                this.dgrRules.Columns["Priority"].Width = 55;

            }
            if (this.dgrRules.Columns.Contains("Type"))
            {
                this.dgrRules.Columns["Type"].Visible = false;

            }
            // Type_Name takes the header and place of the hidden Type column.
            if (this.dgrRules.Columns.Contains("Type_Name"))
            {
                this.dgrRules.Columns["Type_Name"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgrRules.Columns["Type_Name"].HeaderText = m_oResmng.GetString("HeaderGridType");
                this.dgrRules.Columns["Type_Name"].Width = 85;
                // Moves the column one place to the left: a DisplayIndex of 6 becomes 5, taking
                // the place of its left neighbour. Each call moves it again, so this method runs
                // once per fresh binding.
                this.dgrRules.Columns["Type_Name"].DisplayIndex = this.dgrRules.Columns["Type_Name"].DisplayIndex - 1;
            }
            if (this.dgrRules.Columns.Contains("Enabled"))
            {
                this.dgrRules.Columns["Enabled"].HeaderText = m_oResmng.GetString("HeaderGridEnabled");
                this.dgrRules.Columns["Enabled"].Width = 70;
            }
        }

        /// <summary>
        /// The selected rule's code must parse as an int; a code of 0 shows IDS_MSG9 and opens no
        /// editor.
        /// </summary>
        private void btnModifyRule_Click(object sender, EventArgs e)
        {
            int lCode = int.Parse(this.dgrRules.CurrentRow.Cells[0].Value.ToString());
            if (lCode == 0)
            {
                MessageBox.Show(m_oResmng.GetString("IDS_MSG9"), m_oResmng.GetString("IDS_TITLE2"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                frmBusinessRule oFrm;
                DataSet myData = new DataSet();

                oFrm = new frmBusinessRule();
                oFrm.Request = oRequest;
                oFrm.PBRESIClient = m_oClient;
                oFrm.Resmng = m_oResmng;
                // Only an OK result from the editor triggers the rule reload, the rebinding and
                // the IDS_MSG6 message.
                if (oFrm.EditRule(lCode) == DialogResult.OK)
                {
                    oRequest.MethodName = "BusinessRulesInterface|BR_Brules_GetAll";
                    oRequest.ParamList = new ParamList().ToString();
                    InvokeResponse response = (InvokeResponse)m_oClient.Invoke(oRequest);
                    System.IO.MemoryStream stream = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(response.Result));
                    myData.ReadXml(stream);
                    this.btnModifyRule.Enabled = false;
                    this.btnDeleteRule.Enabled = false;
                    this.dgrRules.DataSource = null;
                    if (myData.Tables.Count > 0)
                    {
                        this.dgrRules.DataSource = myData.Tables[0];
                        if (myData.Tables[0].Rows.Count > 0)
                        {
                            this.btnModifyRule.Enabled = true;
                            this.btnDeleteRule.Enabled = true;
                        }
                        this.FormatDgrRules();
                    }
                    MessageBox.Show(m_oResmng.GetString("IDS_MSG6"), m_oResmng.GetString("IDS_TITLE2"));
                }
            }
        }

        /// <summary>
        /// Sets headers and widths for the rule-type grid; Load sets AutoSizeColumnsMode to None so
        /// that these widths hold. The DataBindingComplete handler calls it after every binding.
        /// </summary>
        private void FormatDgrRulesTypes()
        {
            if (this.grdTypesRules.Columns.Contains("Code"))
            {
                this.grdTypesRules.Columns["Code"].HeaderText = m_oResmng.GetString("HeaderGridCode");
                this.grdTypesRules.Columns["Code"].Width = 70;

            }
            if (this.grdTypesRules.Columns.Contains("Name"))
            {
                this.grdTypesRules.Columns["Name"].HeaderText = m_oResmng.GetString("HeaderGridName");
                this.grdTypesRules.Columns["Name"].Width = 190;
            }           
            if (this.grdTypesRules.Columns.Contains("Description"))
            {
                this.grdTypesRules.Columns["Description"].HeaderText = m_oResmng.GetString("HeaderGridDescription");
                this.grdTypesRules.Columns["Description"].Width = 300;
            }           
            if (this.grdTypesRules.Columns.Contains("Enabled"))
            {
                this.grdTypesRules.Columns["Enabled"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.grdTypesRules.Columns["Enabled"].HeaderText = m_oResmng.GetString("HeaderGridEnabled");
                this.grdTypesRules.Columns["Enabled"].Width = 70;
            }
        }

        /// <summary>
        /// After a rule type is added, only "Tabla1" is fetched again, but CargarControles rebinds
        /// both type grids from dsTables.
        /// </summary>
        private void btnNewRuleType_Click(object sender, EventArgs e)
        {
            frmRuleType oFrm;
            DataSet myData = new DataSet();

            oFrm = new frmRuleType();
            oFrm.Request = oRequest;
            oFrm.PBRESIClient = m_oClient;
            oFrm.Resmng = m_oResmng;
            if (oFrm.AddNewRuleType() == DialogResult.OK)
            {                
                LoadTypesRules();
                CargarControles();
                MessageBox.Show(m_oResmng.GetString("IDS_MSG1"), m_oResmng.GetString("IDS_TITLE2"), MessageBoxButtons.OK, MessageBoxIcon.Information);
             
            }
        }


        /// <summary>
        /// Deletes the selected rule type only if the service reports that no rule uses it and the
        /// user confirms; the type grid is then rebuilt from fresh data for both type tables.
        /// </summary>
        private void btnDeleteRuleType_Click(object sender, EventArgs e)
        {
            DialogResult result;
            long lCodigo = 0;
            try
            {

                // A missing selection or a non-numeric code leaves lCodigo at 0, and then the
                // click does nothing and shows no message.
                lCodigo = long.Parse(this.grdTypesRules.CurrentRow.Cells[0].Value.ToString());
            }
            catch
            {
            }
            try
            {
                if (lCodigo != 0)
                {
                    oRequest.MethodName = "TypesRulesInterface|IsInRule";
                    ParamList paramList = new ParamList();
                    paramList.Add("Code", lCodigo);
                    oRequest.ParamList = paramList.ToString();
                    InvokeResponse response = (InvokeResponse)m_oClient.Invoke(oRequest);
                    bool lIsInRule;

                    // A result that is not "True" or "False" counts as not used, so the
                    // confirmation and deletion still follow.
                    try
                    {
                        lIsInRule = bool.Parse(response.Result);
                    }
                    catch
                    {
                        lIsInRule = false;
                    }

                    if (lIsInRule)
                    {
                        MessageBox.Show(m_oResmng.GetString("IDS_MSG27"), m_oResmng.GetString("IDS_TITLE2"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    result = MessageBox.Show(m_oResmng.GetString("IDS_CONFIRM1"), m_oResmng.GetString("IDS_TITLE1"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // The code goes out as "Codigo" here but as "Code" in the IsInRule call
                        // above; each name is passed exactly as written.
                        oRequest.MethodName = "TypesRulesInterface|Quit";
                        paramList = new ParamList();
                        paramList.Add("Codigo", lCodigo);
                        oRequest.ParamList = paramList.ToString();
                        response = (InvokeResponse)m_oClient.Invoke(oRequest);
                        // The reply to Quit is not checked; the grids are rebuilt from whatever
                        // the service returns next.
                        string lresult = response.Result;
                        grdTypesRules.DataSource = null;
                        // CargarObjetos fetches both type tables again, and CargarControles
                        // rebinds both grids to them.
                        CargarObjetos();
                        CargarControles();

                    }
                }

            }
            catch (Exception oexcep)
            {
                MessageBox.Show(oexcep.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Unlike the delete handler, the code here is parsed outside any try block; a code of 0
        /// shows IDS_MSG21 and opens no editor.
        /// </summary>
        private void btnModifyRuleType_Click(object sender, EventArgs e)
        {
            long lCode = long.Parse(grdTypesRules.CurrentRow.Cells[0].Value.ToString());
            if (lCode == 0)
            {
                MessageBox.Show(m_oResmng.GetString("IDS_MSG21"), m_oResmng.GetString("IDS_TITLE2"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                frmRuleType oFrm;
                DataSet myData = new DataSet();

                oFrm = new frmRuleType();
                oFrm.Request = oRequest;
                oFrm.PBRESIClient = m_oClient;
                oFrm.Resmng = m_oResmng;
                // Only an OK result from the type editor triggers the reload of "Tabla1" and the
                // rebinding.
                if (oFrm.EditRuleType(lCode) == DialogResult.OK)
                {                    
                    LoadTypesRules();
                    CargarControles();
                    MessageBox.Show(m_oResmng.GetString("IDS_MSG1"), m_oResmng.GetString("IDS_TITLE2"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Sets headers and widths for the attribute grid; Type gets a header and centred text but
        /// keeps its generated width.
        /// </summary>
        private void FormatDgrTypesAttributes()
        {
            if (this.grdTypesAttributes.Columns.Contains("Code"))
            {
                this.grdTypesAttributes.Columns["Code"].HeaderText = m_oResmng.GetString("HeaderGridCode");
                this.grdTypesAttributes.Columns["Code"].Width = 70;
            }
            if (this.grdTypesAttributes.Columns.Contains("Name"))
            {
                this.grdTypesAttributes.Columns["Name"].HeaderText = m_oResmng.GetString("HeaderGridName");
                this.grdTypesAttributes.Columns["Name"].Width = 190;
            }
            if (this.grdTypesAttributes.Columns.Contains("Description"))
            {
                this.grdTypesAttributes.Columns["Description"].HeaderText = m_oResmng.GetString("HeaderGridDescription");
                this.grdTypesAttributes.Columns["Description"].Width = 250;
            }
            if (this.grdTypesAttributes.Columns.Contains("Type"))
            {
                this.grdTypesAttributes.Columns["Type"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.grdTypesAttributes.Columns["Type"].HeaderText = m_oResmng.GetString("HeaderGridType");
            }
            if (this.grdTypesAttributes.Columns.Contains("Enabled"))
            {
                this.grdTypesAttributes.Columns["Enabled"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.grdTypesAttributes.Columns["Enabled"].HeaderText = m_oResmng.GetString("HeaderGridEnabled");
                this.grdTypesAttributes.Columns["Enabled"].Width = 70;
            }

        }

        /// <summary>
        /// After an attribute type is added, only "Tabla2" is fetched again, and then both type
        /// grids are rebound.
        /// </summary>
        private void btnNewAttribute_Click(object sender, EventArgs e)
        {
            frmTypeAttribute oFrm;
            DataSet myData = new DataSet();

            oFrm = new frmTypeAttribute();
            oFrm.Request = oRequest;
            oFrm.PBRESIClient = m_oClient;
            oFrm.Resmng = m_oResmng;
            if (oFrm.AddNewTypeAttribute() == DialogResult.OK)
            {                
                LoadTypesAttributes();
                CargarControles();
                MessageBox.Show(m_oResmng.GetString("IDS_MSG17"), m_oResmng.GetString("IDS_TITLE2"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnModifyAttribute_Click(object sender, EventArgs e)
        {
            long lCode = 0;
            try
            {
                // A failed parse leaves lCode at 0, which falls through to the IDS_MSG2s message
                // below.
                lCode = long.Parse(this.grdTypesAttributes.CurrentRow.Cells[0].Value.ToString());
            }
            catch
            {
            }

            if (lCode == 0)
            {
                // The resource key is used exactly as written, and GetString returns null for a
                // key that is not in the resources.
                MessageBox.Show(m_oResmng.GetString("IDS_MSG2s"), m_oResmng.GetString("IDS_TITLE2"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            else
            {
                frmTypeAttribute oFrm;
                DataSet myData = new DataSet();

                oFrm = new frmTypeAttribute();
                oFrm.Request = oRequest;
                oFrm.PBRESIClient = m_oClient;
                oFrm.Resmng = m_oResmng;
                if (oFrm.EditTypeAttribute(lCode) == DialogResult.OK)
                {                    
                    LoadTypesAttributes();
                    CargarControles();
                    MessageBox.Show(m_oResmng.GetString("IDS_MSG17"), m_oResmng.GetString("IDS_TITLE2"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Same flow as btnDeleteRuleType_Click for attributes, except that the code is sent as
        /// "CodigoAtributo" and only the attribute table is fetched again.
        /// </summary>
        private void btnDeleteAttribute_Click(object sender, EventArgs e)
        {
            DialogResult result;
            long lCodigo = 0;
            try
            {
              
                lCodigo = long.Parse(this.grdTypesAttributes.CurrentRow.Cells[0].Value.ToString());
            }
            catch
            {
            }
            try
            {
                if (lCodigo != 0)
                {
                    oRequest.MethodName = "TypesAttributesInterface|IsInRule";
                    ParamList paramList = new ParamList();
                    paramList.Add("Code", lCodigo);
                    oRequest.ParamList = paramList.ToString();
                    InvokeResponse response = (InvokeResponse)m_oClient.Invoke(oRequest);
                    bool lIsInRule;

                    try
                    {
                        // An unparsable reply counts as not used, so the user is still asked to
                        // confirm.
                        lIsInRule = bool.Parse(response.Result);
                    }
                    catch
                    {
                        lIsInRule = false;
                    }

                    if (lIsInRule)
                    {
                        MessageBox.Show(m_oResmng.GetString("IDS_MSG23"), m_oResmng.GetString("IDS_TITLE2"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    result = MessageBox.Show(m_oResmng.GetString("IDS_CONFIRM2"), m_oResmng.GetString("IDS_TITLE1"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        oRequest.MethodName = "TypesAttributesInterface|Quit";
                        paramList = new ParamList();
                        paramList.Add("CodigoAtributo", lCodigo);
                        oRequest.ParamList = paramList.ToString();
                        response = (InvokeResponse)m_oClient.Invoke(oRequest);
                        string lresult = response.Result;
                        // The grid is unbound first so that rebinding it to the new "Tabla2"
                        // regenerates its columns.
                        this.grdTypesAttributes.DataSource = null;
                        LoadTypesAttributes ();
                        CargarControles();

                    }
                }

            }     
            catch (Exception oexcep)
            {
                MessageBox.Show(oexcep.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }      




        /// <summary>
        /// Replaces the designer's English captions with strings from m_oResmng, so it must run
        /// after Load creates the resource manager.
        /// </summary>
        private void Traducciones()
        {
            this.Text = this.m_oResmng.GetString("IDS_TITLE3");
            this.btnNewRule.Text = this.m_oResmng.GetString("IDS_BTNNEW");
            this.btnModifyRule.Text = this.m_oResmng.GetString("IDS_BTNEDIT");
            this.btnDeleteRule.Text = this.m_oResmng.GetString("IDS_BTNDELETE");
            this.btnNewRuleType.Text = this.m_oResmng.GetString("IDS_BTNNEW");
            this.btnModifyRuleType.Text = this.m_oResmng.GetString("IDS_BTNEDIT");
            this.btnDeleteRuleType.Text = this.m_oResmng.GetString("IDS_BTNDELETE");
            this.btnNewAttribute.Text = this.m_oResmng.GetString("IDS_BTNNEW");
            this.btnModifyAttribute.Text = this.m_oResmng.GetString("IDS_BTNEDIT");
            this.btnDeleteAttribute.Text = this.m_oResmng.GetString("IDS_BTNDELETE");
            // The indexes follow the order in which the designer adds the pages: business rules,
            // rule types, attributes.
            this.tabControl1.TabPages[0].Text = this.m_oResmng.GetString("IDS_TAB1");
            this.tabControl1.TabPages[1].Text = this.m_oResmng.GetString("IDS_TAB2");
            this.tabControl1.TabPages[2].Text = this.m_oResmng.GetString("IDS_TAB3");
        }

        /// <summary>
        /// Sets up resources, culture, grid styles and the client, then loads all three grids; the
        /// steps must run in this order because every later step reads the resource manager and the
        /// client.
        /// </summary>
        private void frmConfigurations_Load(object sender, EventArgs e)
        {
            DataSet myData = new DataSet();
            switch (m_szLanguage.Trim().ToUpper())
            {
                case "SPANISH":
                    szCulture = "es-ES";
                    // "SPANISH" in any case selects the ResourcesSPA resources; every other
                    // language, including the "English" default, selects Resources.
                    m_oResmng = new ResourceManager("BriteNex.Properties.ResourcesSPA", typeof(frmConfigurations).Assembly);
                    break;
                default:
                    m_oResmng = new ResourceManager("BriteNex.Properties.Resources", typeof(frmConfigurations).Assembly);
                    szCulture = "en-US";
                    break;
            }

            // The culture chosen in the constructor is applied again here, this time from
            // m_szLanguage as it stands when the form loads.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(szCulture, false);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(szCulture, false);

            try
            {

                DataGridViewCellStyle style = new DataGridViewCellStyle();
                style.BackColor = System.Drawing.SystemColors.Control;
                this.grdTypesRules.AlternatingRowsDefaultCellStyle = style;
                this.grdTypesRules.AllowUserToAddRows = false;
                this.grdTypesRules.AllowUserToDeleteRows = false;
                this.grdTypesRules.AllowUserToOrderColumns = true;
                this.grdTypesRules.AllowUserToResizeColumns = true;
                this.grdTypesRules.AllowUserToResizeRows = false;
                // None keeps the fixed widths that FormatDgrRulesTypes and
                // FormatDgrTypesAttributes assign, which the Fill mode set in the designer for the
                // attribute grid would override.
                this.grdTypesRules.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                this.grdTypesRules.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.grdTypesRules.MultiSelect = false;
                this.grdTypesRules.RowHeadersVisible = false;
                this.grdTypesRules.AlternatingRowsDefaultCellStyle.BackColor = Color.White;
                this.grdTypesRules.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.Beige;
                this.grdTypesRules.AlternatingRowsDefaultCellStyle.SelectionForeColor = Color.Black;
                this.grdTypesRules.RowsDefaultCellStyle.BackColor = Color.White;
                this.grdTypesRules.RowsDefaultCellStyle.SelectionBackColor = Color.Beige;
                this.grdTypesRules.RowsDefaultCellStyle.SelectionForeColor = Color.Black;
                this.grdTypesRules.GridColor = Color.Gainsboro;
                this.grdTypesAttributes.AllowUserToAddRows = false;
                this.grdTypesAttributes.AllowUserToDeleteRows = false;
                this.grdTypesAttributes.AllowUserToOrderColumns = true;
                this.grdTypesAttributes.AllowUserToResizeColumns = true;
                this.grdTypesAttributes.AllowUserToResizeRows = false;
                this.grdTypesAttributes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                this.grdTypesAttributes.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.grdTypesAttributes.MultiSelect = false;
                this.grdTypesAttributes.RowHeadersVisible = false;
                this.grdTypesAttributes.AlternatingRowsDefaultCellStyle.BackColor = Color.White;
                this.grdTypesAttributes.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.Beige;
                this.grdTypesAttributes.AlternatingRowsDefaultCellStyle.SelectionForeColor = Color.Black;
                this.grdTypesAttributes.RowsDefaultCellStyle.BackColor = Color.White;
                this.grdTypesAttributes.RowsDefaultCellStyle.SelectionBackColor = Color.Beige;
                this.grdTypesAttributes.RowsDefaultCellStyle.SelectionForeColor = Color.Black;
                this.grdTypesAttributes.GridColor = Color.Gainsboro;
                this.grdTypesAttributes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                Traducciones();
                // Mono binds a grid again, with new columns, when its tab is first shown.
                this.grdTypesRules.DataBindingComplete += delegate { FormatDgrRulesTypes(); };
                // These handlers are attached before CargarControles binds the grids, so the first
                // binding is already formatted.
                this.grdTypesAttributes.DataBindingComplete += delegate { FormatDgrTypesAttributes(); };


                // AddressEndpoint was assigned by the caller after construction and before
                // Application.Run, so it is already set here.
                m_oClient = new BriteNex.TeldeVex.PBRESIClient("ServiceDesigner", this.AddressEndpoint);
                this.tabControl1.SelectedIndex = (int)eTabIndex.etiBusinessRules;
                // CargarObjetos has to finish before CargarControles, because the binding step
                // reads the tables that the loaders put into dsTables.
                CargarObjetos();
                CargarControles();

                // The rules list is not kept in dsTables; it is fetched here and bound straight to
                // dgrRules.
                oRequest.MethodName = "BusinessRulesInterface|BR_Brules_GetAll";
                oRequest.ParamList = new ParamList().ToString();
                InvokeResponse response = (InvokeResponse)m_oClient.Invoke(oRequest);
                System.IO.MemoryStream stream = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(response.Result));             
                myData.ReadXml(stream);
                this.btnModifyRule.Enabled = false;
                this.btnDeleteRule.Enabled = false;                
                if (myData.Tables.Count > 0)
                {
                    this.dgrRules.DataSource = myData.Tables[0];
                    if (myData.Tables[0].Rows.Count > 0)
                    {
                        this.btnModifyRule.Enabled = true;
                        this.btnDeleteRule.Enabled = true;
                    }
                }
                // The type grids are formatted again explicitly, in addition to what the
                // DataBindingComplete handlers do.
                this.FormatDgrRules();
                this.FormatDgrRulesTypes();
                this.FormatDgrTypesAttributes();
             
            }
            catch (Exception oexcep)
            {
                EventLog.WriteEntry(oexcep.Source, oexcep.Message + oexcep.StackTrace, EventLogEntryType.Error);
                // The exception is logged under its own Source and then rethrown, so the failure
                // still reaches the caller.
                throw;
            }
            finally
            {
                myData = null;
            }
        }
    }
}
