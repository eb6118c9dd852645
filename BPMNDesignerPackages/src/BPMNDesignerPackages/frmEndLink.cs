/*
 * Builds a dialog for configuring an end link: it picks a start link in another business process
 * and returns the chosen connection and selection to the caller. On load it fills the read-only
 * fields from the properties, shows any saved configuration, and builds a process tree from XML
 * returned by the service. Selecting a profile node (tree level 4) parses identifiers back out of
 * the ancestor node texts and fills the grid with that version's start links. Accept then writes
 * three strings into EndLinkRESULT, and the grid and tree selections must both exist before that
 * point.
 */
using BPMNDesignerPackages.Base;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using BPMNDesignerPackages.ServersExplorer;
using Microsoft.VisualStudio.Shell;
using EnvDTE;

using EnvDTE80;
using System.Threading;
using BPMNDesignerPackages.Service;

namespace BPMNDesignerPackages
{

    /// <summary>
    /// Clase para frmEndLink.
    /// </summary>
    public partial class frmEndLink : DesignerForm
    {

        /// <summary>
        /// Each member's position matches the image key index set on imageListProcess (0 cog
        /// through 9 OrgProfile). The casts to int pick icons by position, so adding or reordering
        /// members changes which icon every tree node shows.
        /// </summary>
        private enum ImagesIndex
        {
            Process,
            VersionActive,
            Version,
            Descriptions,
            Description,
            Calendar,
            User,
            FolderOrganizations,
            Organization,
            Profile
        }

        /// <summary>
        /// Backs EndLinkID and is copied into txtId_RO on load.
        /// </summary>
        private String szId = "";

        private String szName = "";

        private String szGuid = "";

        private String szDescription = "";

        /// <summary>
        /// Grows by one summary entry on every profile selection and is never reset in this class.
        /// </summary>
        private String szConfig = "";

        private String szDSLConfig = "";

        /// <summary>
        /// Three result slots: [0] the description text, [1] a pipe-joined connection and selection
        /// string, [2] the three label texts shown to the user. Cancel clears only [0] and [1].
        /// </summary>
        private String[] szReturn = new String[3];

        /// <summary>
        /// Every catch block in this form writes to this log file, which sits in the application
        /// base directory with the "PackagesToLoad" segment removed from the path.
        /// </summary>
        private String const_LogPath = AppDomain.CurrentDomain.BaseDirectory.Replace("PackagesToLoad", "") + @"\BPMNLOG.txt";

        /// <summary>
        /// Read from the server explorer tool window when Accept is pressed; null there means no
        /// server is selected, and the dialog then stays open.
        /// </summary>
        private JALREVIK.BPMSuite.Common.Entities.DesignerServers.ServersServer oCurrentServer;
        private Jalrevik.TeldeRa.Parser.BPMNSaveLog oSaveLog = new Jalrevik.TeldeRa.Parser.BPMNSaveLog();
        
        /// <summary>Almacena los recursos que se definieron en el asistente.</summary>
        private System.ComponentModel.ComponentResourceManager m_oResources;
        
        // Valores del link seleccionado
        private String szORG = "";
        /// <summary>
        /// szORG, szUO, szPRF, szPng and szVersion are set only by tvProcesses_AfterSelect and read
        /// by button1_Click. They keep their values from the last profile selection that parsed
        /// without an error.
        /// </summary>
        private String szUO = "";
        private String szPRF = "";
        private String szPng = "";
        private String szVersion = "";

        /// <summary>
        /// Constructor del formulario
        /// </summary>
        /// 
        public frmEndLink()
        {

            // Both cultures are set before InitializeComponent, so ApplyResources in the designer
            // code loads the es-ES resource set. Moving these lines after it would leave the
            // controls in the previous culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
            // Resource manager for this form's own type. It supplies the grid column headers and
            // the password prompt, so the header keys used to build and fill the DataTable stay in
            // step.
            m_oResources = new System.ComponentModel.ComponentResourceManager(this.GetType());
            
            // Creates the controls and wires Load, Click, AfterSelect and CellClick, so it must
            // run before any control field is used.
            InitializeComponent();
        }

        #region Propiedades

        /// <summary>Configuración guardada del end link.</summary>
        public String EndLinkCONFIG
        {
            // Expected as three '|' separated parts, the same layout that button1_Click writes
            // into EndLinkRESULT[2]; frmEndLink_Load splits it back into the three labels.
            get { return szDSLConfig; }
            set { szDSLConfig = value; }
        }

        /// <summary>Descripción del end link.</summary>
        public String EndLinkDESCRIPTION
        {
            get { return szDescription; }
            set { szDescription = value; }
        }

        /// <summary>Identificador del end link.</summary>
        public String EndLinkID
        {
            get { return szId; }
            set { szId = value; }
        }

        /// <summary>Nombre del end link.</summary>
        public String EndLinkNAME
        {
            get { return szName; }
            set { szName = value; }
        }

        /// <summary>Guid del end link.</summary>
        public String EndLinkGUID
        {
            get { return szGuid; }
            set { szGuid = value; }
        }

        /// <summary>Resultado de la configuración del end link.</summary>
        public String[] EndLinkRESULT
        {
            // Read by the caller after the dialog closes; its contents are only meaningful when
            // DialogResult is OK.
            get { return szReturn; }
            set { szReturn = value; }
        }

        #endregion

        #region Métodos de la clase

        //Carga los datos necesarios en el formulario
        private void frmEndLink_Load(object sender, EventArgs e)
        {
            txtId_RO.Text = EndLinkID;
            txtName_RO.Text = EndLinkNAME;
            txtDes_RO.Text = EndLinkDESCRIPTION;
            // The link grid stays disabled until a profile node is selected and its start links
            // have loaded.
            dataGridView2.Enabled = false;
            // An empty configuration leaves the three labels with their designer text.
            if (EndLinkCONFIG != "")
            {
                try
                {
                    // A configuration with fewer than three parts makes the index step throw, and
                    // the catch then puts the same placeholder in all three labels. Extra parts
                    // are ignored.
                    String[] config = EndLinkCONFIG.Split(char.Parse("|"));
                    lblprocesoData.Text = config[0];
                    lbOrgUoProfData.Text = config[1];
                    lblLinkData.Text = config[2];
                }
                catch 
                {
                    lblprocesoData.Text = "..:: ";
                    lbOrgUoProfData.Text = "..:: ";
                    lblLinkData.Text = "..:: ";
                }
                
               
            }


            try
            {
                //
                // Cargamos Procesos para uso
                //
                PxyService oBPMNService = new PxyService();
                XmlDocument oDocument = new XmlDocument();
                // The service returns an XML document whose /Processes/Process elements each carry
                // a PngId and a Versions child.
                oDocument.LoadXml(oBPMNService.BusinessProcessGetAllWithStartLink());
                foreach (XmlNode oNodeProcess in oDocument.SelectNodes("/Processes/Process"))
                {
                    // The order matters: AddTreeViewNodeProcess makes the new process node the
                    // tree's SelectedNode, and AddVersionsToProcess attaches versions to whatever
                    // node is selected at that moment.
                    AddTreeViewNodeProcess(oNodeProcess);
                    AddVersionsToProcess(oNodeProcess.SelectSingleNode("Versions"), oNodeProcess.SelectSingleNode("PngId").InnerText);
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading the XML or building the tree is logged, shown as a
                // warning, and then closes the designer form, so the dialog never opens
                // half-filled.
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de configuracion de End Link",
                    "carga de datos iniciales", ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.CloseDesignerForm();
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Adds one root node per process, labelled "PngId - default description" and tagged with
        /// the process XmlNode. When called from another thread it re-invokes itself on the form's
        /// thread through the delegate.
        /// </summary>
        void AddTreeViewNodeProcess(XmlNode pNodeProcess)
        {
            if (this.InvokeRequired)
            {
                AddTreeViewNodeProcessDelegate oDelegate = new AddTreeViewNodeProcessDelegate(AddTreeViewNodeProcess);
                this.Invoke(oDelegate, new object[] { pNodeProcess });
            }
            else
            {
                System.Windows.Forms.TreeNode oNewNodeProcess = null;
                string szText = null;
                try
                {
                    // A missing PngId or Versions element throws here; the error is logged and
                    // rethrown to frmEndLink_Load.
                    szText = pNodeProcess.SelectSingleNode("PngId").InnerText + " - " + GetDefaultDescription(pNodeProcess.SelectSingleNode("Versions"));
                    oNewNodeProcess = new System.Windows.Forms.TreeNode();
                    oNewNodeProcess.SelectedImageIndex = (int)ImagesIndex.Process;
                    oNewNodeProcess.ImageIndex = (int)ImagesIndex.Process;
                    oNewNodeProcess.Text = szText;
                    oNewNodeProcess.Tag = pNodeProcess;
                    tvProcesses.Nodes.Add(oNewNodeProcess);
                    // Selecting the new root is what lets the next AddVersionsToProcess call
                    // attach its versions under this process.
                    tvProcesses.SelectedNode = oNewNodeProcess;
                }
                catch (Exception ex)
                {
                    oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de configuracion de End Link",
                    "AddTreeViewNodeProcess", ex.Message);
                    throw;
                }
                finally
                {
                    oNewNodeProcess = null;
                }
            }
        }


        /// <summary>
        /// Builds a subtree for each Version: its Descriptions, last update, user, and
        /// Organizations with their profiles. Only versions whose Active text is "1" are attached,
        /// under tvProcesses.SelectedNode, so the tree's level-4 nodes are profile IDs.
        /// </summary>
        void AddVersionsToProcess(XmlNode pNodeVersions, string pPngId)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    AddVersionsToProcessDelegate oDelegate = new AddVersionsToProcessDelegate(AddVersionsToProcess);
                    this.Invoke(oDelegate, new object[] { pNodeVersions, pPngId });
                }
                else
                {
                    foreach (XmlNode oNodeVersion in pNodeVersions.SelectNodes("Version"))
                    {
                        System.Windows.Forms.TreeNode oNewNodeVersion = new System.Windows.Forms.TreeNode();
                        string szDescription = string.Empty;
                        // There is no break here, so when several languages are marked Default "1"
                        // the last one wins. With no default the label ends in an empty
                        // description.
                        foreach (XmlNode oNodeDescription in oNodeVersion.SelectNodes("Description/Languages/Language"))
                        {
                            if (oNodeDescription.SelectSingleNode("Default") != null)
                            {
                                if (oNodeDescription.SelectSingleNode("Default").InnerText == "1")
                                {                                    
                                    szDescription = oNodeDescription.SelectSingleNode("Description").InnerText;
                                }
                            }
                        }
                        oNewNodeVersion.Text = "Version " + oNodeVersion.SelectSingleNode("VersionId").InnerText + " - " + szDescription;
                        List<string[]> szRowTag = new List<string[]>();
                        // The tag carries the PngId and VersionId pairs, but
                        // tvProcesses_AfterSelect reparses the node texts instead of reading this
                        // tag.
                        szRowTag.Add(new string[] { "PngId", pPngId });
                        szRowTag.Add(new string[] { "VersionId", oNodeVersion.SelectSingleNode("VersionId").InnerText });
                        oNewNodeVersion.Tag = szRowTag;
                        // Active "1" gets the active-version icon and a bold font. Any other value
                        // gets the plain version icon, and such versions are later dropped.
                        ImagesIndex oImageIndex = oNodeVersion.SelectSingleNode("Active").InnerText == "1" ? ImagesIndex.VersionActive : ImagesIndex.Version;
                        oNewNodeVersion.SelectedImageIndex = (int)oImageIndex;
                        oNewNodeVersion.ImageIndex = (int)oImageIndex;
                        if (oNodeVersion.SelectSingleNode("Active").InnerText == "1")
                        {
                            System.Drawing.Font oNewFont = new Font("Arial", float.Parse("8"), FontStyle.Bold);
                            oNewNodeVersion.NodeFont = oNewFont;
                        }
                        System.Windows.Forms.TreeNode oNewNodeDescription = new System.Windows.Forms.TreeNode();
                        oNewNodeDescription.SelectedImageIndex = (int)ImagesIndex.Descriptions;
                        oNewNodeDescription.ImageIndex = (int)ImagesIndex.Descriptions;
                        oNewNodeDescription.Text = "Descriptions";
                        foreach (XmlNode oNodeDescription in oNodeVersion.SelectNodes("Description/Languages/Language"))
                        {
                            // Each language child is keyed "Desciption" plus its LanguageId and
                            // shows "LanguageId - Description".
                            oNewNodeDescription.Nodes.Add("Desciption" + oNodeDescription.SelectSingleNode("LanguageId").InnerText, oNodeDescription.SelectSingleNode("LanguageId").InnerText + " - " + oNodeDescription.SelectSingleNode("Description").InnerText
                            ,(int)ImagesIndex.Description, (int)ImagesIndex.Description);
                        }
                        oNewNodeVersion.Nodes.Add(oNewNodeDescription);
                        // MergeDateTime turns the separate date and time texts into an OLE
                        // Automation value, which FromOADate converts back into a DateTime for
                        // display.
                        DateTime oNewDate = DateTime.FromOADate(MergeDateTime(oNodeVersion.SelectSingleNode("LastUpdate/DateValue").InnerText, oNodeVersion.SelectSingleNode("LastUpdate/TimeValue").InnerText));
                        oNewNodeVersion.Nodes.Add("NodeLastUpdate", "LastUpdate: " + oNewDate.ToShortDateString() + " " + oNewDate.ToLongTimeString(), (int)ImagesIndex.Calendar, (int)ImagesIndex.Calendar);
                        oNewNodeVersion.Nodes.Add("NodeUser" , "User: " + oNodeVersion.SelectSingleNode("UsrProperties/LastName").InnerText + ", " + oNodeVersion.SelectSingleNode("UsrProperties/FirstName").InnerText , (int)ImagesIndex.User, (int)ImagesIndex.User);
                        System.Windows.Forms.TreeNode oNewNodeOrganizations = new System.Windows.Forms.TreeNode();
                        oNewNodeOrganizations.SelectedImageIndex = (int)ImagesIndex.FolderOrganizations;
                        oNewNodeOrganizations.ImageIndex = (int)ImagesIndex.FolderOrganizations;
                        oNewNodeOrganizations.Text = "Organizations";
                        foreach (XmlNode oNodeOrganization in oNodeVersion.SelectNodes("Organizations/Organization"))
                        {
                            System.Windows.Forms.TreeNode oNewNodeOrganization = new System.Windows.Forms.TreeNode();
                            oNewNodeOrganization.SelectedImageIndex = (int)ImagesIndex.Organization;
                            oNewNodeOrganization.ImageIndex = (int)ImagesIndex.Organization;
                            // This "Description - OrgId: n - UOId: m" layout is parsed back into
                            // the identifiers in tvProcesses_AfterSelect, so changing the wording
                            // breaks that parsing.
                            oNewNodeOrganization.Text = oNodeOrganization.SelectSingleNode("OrgDescription").InnerText + " - OrgId: " + oNodeOrganization.SelectSingleNode("OrgId").InnerText + " - UOId: " + oNodeOrganization.SelectSingleNode("UOId").InnerText;
                            foreach (XmlNode oNodeProfile in oNodeOrganization.SelectNodes("Profiles/Profile"))
                            {
                                // Profile nodes show only the PrfId, which becomes szPRF when one
                                // is selected.
                                oNewNodeOrganization.Nodes.Add("Profile" + oNodeProfile.SelectSingleNode("PrfId").InnerText, oNodeProfile.SelectSingleNode("PrfId").InnerText, (int)ImagesIndex.Profile, (int)ImagesIndex.Profile);
                            }
                            oNewNodeOrganizations.Nodes.Add(oNewNodeOrganization);
                        }

                        oNewNodeVersion.Nodes.Add(oNewNodeOrganizations);
                        // Inactive versions are built but never added to the tree.
                        if (oNodeVersion.SelectSingleNode("Active").InnerText == "1")                                                        
                            tvProcesses.SelectedNode.Nodes.Add(oNewNodeVersion);
                    }
                }
            
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de configuracion de End Link",
                    "AddVersionToProcess", ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Returns the default-language description of the first version whose Active text is "1",
        /// stopping at that version. If no version is active, it falls back to the versions with an
        /// Active element and takes the one with the latest LastUpdate.
        /// </summary>
        private string GetDefaultDescription(XmlNode pNodeVersions)
        {
            string szDefaultDescription = string.Empty;
            bool bDescriptionFind = false;
            try
            {
                foreach (XmlNode oNodeVersion in pNodeVersions.SelectNodes("Version"))
                {
                    if (oNodeVersion.SelectSingleNode("Active") != null)
                    {
                        // The first active version ends the search even when it has no default
                        // description, in which case the result is the empty string.
                        if (oNodeVersion.SelectSingleNode("Active").InnerText == "1")
                        {
                            
                            foreach (XmlNode oNodeDescription in oNodeVersion.SelectNodes("Description/Languages/Language"))
                            {
                                if (oNodeDescription.SelectSingleNode("Default") != null)
                                {
                                    if (oNodeDescription.SelectSingleNode("Default").InnerText == "1")
                                    {
                                        szDefaultDescription = oNodeDescription.SelectSingleNode("Description").InnerText;
                                        break;
                                    }
                                }
                            }
                            bDescriptionFind = true;
                            break;
                        }
                    }
                }
                if (!bDescriptionFind)
                {
                    // Starts at DateTime.MinValue, so any version with a valid last update counts
                    // as later than it.
                    DateTime oVersionDateTime = new DateTime();
                    foreach (XmlNode oNodeVersion in pNodeVersions.SelectNodes("Version"))
                    {
                        if (oNodeVersion.SelectSingleNode("Active") != null)
                        {
                            DateTime oVersionLastUpdateDateTime = DateTime.FromOADate(MergeDateTime(oNodeVersion.SelectSingleNode("LastUpdate/DateValue").InnerText, oNodeVersion.SelectSingleNode("LastUpdate/TimeValue").InnerText));
                            // A version with the same timestamp as the current best is not taken,
                            // so among ties the earlier one in document order wins.
                            if (oVersionLastUpdateDateTime > oVersionDateTime)
                            {
                                oVersionDateTime = oVersionLastUpdateDateTime;
                                foreach (XmlNode oNodeDescription in oNodeVersion.SelectNodes("Description/Languages/Language"))
                                {
                                    if (oNodeDescription.SelectSingleNode("Default") != null)
                                    {
                                        if (oNodeDescription.SelectSingleNode("Default").InnerText == "1")
                                        {
                                            szDefaultDescription = oNodeDescription.SelectSingleNode("Description").InnerText;
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
                // Empty when no version has a Language with Default "1".
                return szDefaultDescription;
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de configuracion de End Link",
                    "GetDefaultDescription", ex.Message);
                
                throw;
            }
        }

        /// <summary>
        /// Walks up the Parent chain recursively until it reaches a level-0 node, then selects that
        /// process root.
        /// </summary>
        private void SelectNodeParent(System.Windows.Forms.TreeNode pCurrentSelectedNode)
        {
            if (pCurrentSelectedNode.Level == 0)
            {
                tvProcesses.SelectedNode = pCurrentSelectedNode;
            }
            else
            {
                SelectNodeParent(pCurrentSelectedNode.Parent);
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Cancel clears the first two result slots but leaves slot [2] as it was.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            szReturn[0] = "";
            szReturn[1] = "";
            this.Close();
        }

        /// <summary>
        /// Accept looks up the server explorer tool window through the Visual Studio automation
        /// object. If that lookup fails, it logs the error and returns with the dialog still open.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ServersExplorer.WinServersExplorer oSe;
            try
            {
                EnvDTE._DTE oDTE = (EnvDTE._DTE)Package.GetGlobalService(typeof(EnvDTE.DTE));

                oSe = (WinServersExplorer)oDTE.Windows.Item(Properties.Resources.zServerExplorer).Object;
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de configuracion de End Link",
                    "Creacion de variable para  interacion con ServerExplorer", ex.Message);
               
                return;
            }
            
            oCurrentServer = new JALREVIK.BPMSuite.Common.Entities.DesignerServers.ServersServer();
            // The new instance made on the line before is replaced at once by the explorer's
            // current selection, which may be null.
            oCurrentServer = oSe.DesignerServerExplorer.SelectedCurrentServer;
            if (oCurrentServer != null)
            {

                DialogResult = DialogResult.OK;
                szReturn[0] = txtDes_RO.Text;
                string szPWD  = "";
                // An empty stored password makes the user type one into a masked input box titled
                // for the designer and addressed to the server user.
                if (oCurrentServer.Password != "")
                {
                    szPWD = oCurrentServer.Password;
                }
                else 
                {
                    szPWD = Inputbox.Show("" + "Jalrevik BPMN Designer","" + m_oResources.GetString("zInputPwd") + ' ' + oCurrentServer.User, System.Windows.Forms.FormStartPosition.CenterScreen, Inputbox.TextBoxDataType.Password);
                }
                // The fields are joined with '|' in this order: service URL, user, password, org,
                // UO, profile, PngId, version, and then the values of selected cells 1 to 3. The
                // grid's first cell position is the designer image column, so these three come
                // from the bound Id, description and sub-process columns.
                szReturn[1] = "HTTP://" + oCurrentServer.ServerName + "/pectrasoapport" + "|" + oCurrentServer.User + "|" + (szPWD) + "|" + szORG + "|" + szUO + "|" + szPRF + "|" + szPng + "|" + szVersion + "|" + dataGridView2.SelectedCells[1].Value.ToString() + "|" + dataGridView2.SelectedCells[2].Value.ToString() + "|" + dataGridView2.SelectedCells[3].Value.ToString();
                // Same three-part layout that frmEndLink_Load splits from EndLinkCONFIG.
                szReturn[2] = lblprocesoData.Text + "|" + lbOrgUoProfData.Text + "|" + lblLinkData.Text;
                this.Close();
            }
        }

        #endregion

        #region "delegados publicos"

        /// <summary>Almacena la referencia a un procedimiento que añade un nuevo proceso al control</summary>
        delegate void AddTreeViewNodeProcessDelegate(XmlNode pNodeProcess);

        /// <summary>
        /// Lets AddVersionsToProcess marshal its call onto the form's thread through Invoke.
        /// </summary>
        delegate void AddVersionsToProcessDelegate(XmlNode pNodeVersions, string pPngId);

        #endregion

        #region Eventos

        /// <summary>Controla los eventos que se producen cuando se producen cambios en el control</summary>
        private void tvProcesses_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only profile nodes sit at level 4 (process, version, Organizations folder,
            // organization, profile). Any other selection disables Accept and clears the grid.
            if (e.Node.Level == 4)
            {
                try
                {
                    PxyService oBPMNService = new PxyService();
                    button1.Enabled = true;
                    // The great-grandparent is the version node. For example, "Version 3 - Main"
                    // becomes " 3 - Main", splits on '-' to " 3 ", and int.Parse accepts the
                    // surrounding spaces, giving 3.
                    string szVersionId = e.Node.Parent.Parent.Parent.Text;
                    szVersionId = szVersionId.Replace("Version","");
                    int nVersionId = int.Parse(szVersionId.Split(char.Parse("-"))[0]);


                    // The fourth ancestor is the process root. For example, "12 - Orders" splits
                    // on '-' to "12 ", which is trimmed and parsed as 12.
                    string szPngId = e.Node.Parent.Parent.Parent.Parent.Text;
                    szPngId = szPngId.Split(char.Parse("-"))[0];
                    int nPngId = int.Parse(szPngId.Trim());

                    // The reply is rows separated by '|', each holding fields separated by '^'.
                    // For example, "10^Link A^Sub1|11^Link B^Sub2|" gives two rows, and the
                    // trailing empty segment is skipped.
                    string szLinks = oBPMNService.OrganizationsGetStartLinkByPngId(nPngId, nVersionId);
                    DataTable dtLinStart = new DataTable();
                                        
                    dtLinStart.Columns.Add("Id");
                    dtLinStart.Columns.Add(m_oResources.GetString("zDescription"));
                    dtLinStart.Columns.Add(m_oResources.GetString("zSubPro"));
                    char[] cFieldCharacter = { '^'};
                    char[] cPipeCharacter = { '|' };
                    string[] szFilas = szLinks.Split(cPipeCharacter);
                    foreach (string szFila in szFilas)
                    {
                        if (szFila != "")
                        {
                            // A row with fewer than three fields throws here; the catch then
                            // disables Accept and clears the grid.
                            string[] szData = szFila.Split(cFieldCharacter);

                            DataRow dr = dtLinStart.NewRow();
                            dr["Id"] = szData[0];
                            dr[m_oResources.GetString("zDescription")] = szData[1];
                            dr[m_oResources.GetString("zSubPro")] = szData[2];
                            dtLinStart.Rows.Add(dr);
                            dr = null;
                        }
                    }
                    dataGridView2.Enabled = true;
                    dataGridView2.DataSource = dtLinStart;
                                        
                    string szOrgText = e.Node.Parent.Text;
                    string szUOText = e.Node.Parent.Parent.Parent.Text;
                    string szPngText = e.Node.Parent.Parent.Parent.Parent.Text;

                    int nIndex = szPngText.IndexOf("-");

                    // Keeps everything before the first '-' minus one character. For "12 -
                    // Orders", IndexOf gives 3 and Substring(0, 2) gives "12".
                    szPng = szPngText.Substring(0, nIndex - 1);
                    szUOText = szUOText.Replace("Version","");
                    nIndex = szUOText.IndexOf("-");

                    // The same cut on the version text: " 3 - Main" has its '-' at 3, so szVersion
                    // is " 3" with its leading space.
                    szVersion = szUOText.Substring(0, nIndex - 1);

                    this.szConfig += "Png: '" + e.Node.Parent.Parent.Parent.Parent.Text + "'  Version: " + szVersion + " -  " + e.Node.Parent.Text;
                    lblprocesoData.Text = "..:: PngId: " + e.Node.Parent.Parent.Parent.Parent.Text + " -  Version: " + szVersion + " ::..";

                    

                    int nOrgId = szOrgText.IndexOf("- OrgId:");
                    int nUOId = szOrgText.IndexOf("- UOId:");                    
                    // Skips past "- OrgId:" (8 characters). For "Sales - OrgId: 5 - UOId: 7" this
                    // leaves "5 - UOId: 7", and the next '-' at 2 gives szORG "5".
                    string szOrgData = szOrgText.Substring( nOrgId + 8  ).Trim();
                    nOrgId = szOrgData.IndexOf("-");
                    szORG = szOrgData.Substring(0, nOrgId - 1);
                    // "- UOId:" is 7 characters, so adding 8 also skips the following space; Trim
                    // then leaves "7".
                    szUO = szOrgText.Substring(nUOId + 8).Trim();                    
                    szPRF = e.Node.Text;
                    lbOrgUoProfData.Text = "..:: OrgId: " + szORG + " - UOId: " + szUO + " - PrfId: " + szPRF + " ::..";
                    dtLinStart = null;
                    oBPMNService = null;
                    
                }
                catch (Exception ex)
                {
                    // A parse or service failure is logged without a message box, and Accept stays
                    // disabled until a profile parses cleanly.
                    oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de configuracion de End Link",
                    "TvProcesses AfterSelect", ex.Message);
                    button1.Enabled = false;
                    dataGridView2.DataSource = null;                    
                }
            }
            else
            {
                button1.Enabled = false;
                dataGridView2.DataSource = null;
            }
        }

        #endregion

        private void txtName_RO_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the selected row's cell at position 2, the description column after the image
        /// column, as the chosen link in the summary label that Accept copies into
        /// EndLinkRESULT[2].
        /// </summary>
        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            lblLinkData.Text = "..:: " + dataGridView2.SelectedCells[2].Value.ToString() + " ::..";
        }

    }
}
