/*
 * Shows the servers listed in an XML string as a tree and lets the user mark server entries for
 * removal, handing the outcome back through properties. The caller sets ProcessDESCRIPTION and
 * ProcessSERVERS before the form loads. Load parses each /Servers/Server element, adds a root node
 * for it, and right away hangs a version branch under that root with the last update, the user and
 * the organizations. Selecting a root node enables the delete button and records its server id,
 * and confirming a delete appends that id to a pipe-terminated list. OK copies the text box and
 * the delete list into ProcessRESULT and ProcessSERVERDELETE, while Cancel empties both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using System.Threading;
using System.Diagnostics;

namespace BPMNDesignerPackages
{
    public partial class frmBusinessProcess : BPMNDesignerPackages.Base.DesignerForm
    {
        string szDescription = "";
        string szServer = "";
        /// <summary>
        /// Holds the server id cut from the root node most recently selected; button3_Click reads
        /// it when a delete is confirmed.
        /// </summary>
        string szServerChoose = "";
        /// <summary>
        /// Accumulates the confirmed server ids, each followed by "|", for example "SRV01|SRV02|".
        /// </summary>
        string szServerDelete = "";
        string szResult = "";

        /// <summary>
        /// Built for this form's type and used to look up the delete confirmation text under the
        /// thread's current UI culture.
        /// </summary>
        private ComponentResourceManager m_oResources;

        public string ProcessDESCRIPTION
        {
            get { return szDescription; }
            set { szDescription = value; }
        }
        public string ProcessSERVERS
        {
            get { return szServer; }
            set { szServer = value; }
        }
        public string ProcessRESULT
        {
            get { return szResult; }
            set { szResult = value; }
        }
        public string ProcessSERVERDELETE
        {
            get { return szServerDelete; }
            set { szServerDelete = value; }
        }


        public frmBusinessProcess()
        {
            // Both cultures are set before InitializeComponent so that ApplyResources loads the
            // Spanish resources. The change applies to the whole calling thread, and it also
            // governs how the dates in the version nodes are formatted.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);

            this.m_oResources = new ComponentResourceManager(this.GetType());

            InitializeComponent();
        }

        private void frmBusinessProcess_Load(object sender, EventArgs e)
        {

            txtName_RO.Text = ProcessDESCRIPTION;

            XmlDocument xmlDoc = null;
            try
            {
                xmlDoc = new XmlDocument();
                // An empty server string leaves the tree empty; otherwise the string must be
                // well-formed XML with a Servers root.
                if (ProcessSERVERS != "")
                {
                    xmlDoc.LoadXml(ProcessSERVERS);

                    foreach (XmlNode n in xmlDoc.SelectNodes("/Servers/Server"))
                    {
                        // The order of these two calls matters: AddTreeViewNodeProcess selects the
                        // new root, and AddVersionsToProcess attaches to tvProcesses.SelectedNode,
                        // so changing the selection in between would put the versions under the
                        // wrong server.
                        AddTreeViewNodeProcess(n);

                        //// Se agregan las versiones al proceso
                        AddVersionsToProcess(n.SelectSingleNode("VersionId").InnerText, n.SelectSingleNode("PngId").InnerText, n);
                    }
                }
                // Setting SelectedNode in the loop can raise AfterSelect, which enables button3;
                // disabling it here means nothing can be deleted until the user picks a server.
                button3.Enabled = false;
            }
            catch (Exception ex)
            {
                // Any error ends up here, including malformed XML or a missing child element whose
                // InnerText is read through a null node. The message is shown, the form is handed
                // to CloseDesignerForm, and Load stops.
                MessageBox.Show(ex.Message, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                CloseDesignerForm();
                return;
            }
            finally
            {
                xmlDoc = null;
            }
            
        }

        #region Private Methods
        private void AddTreeViewNodeProcess(XmlNode pNodeProcess)
        {
            // When called from a non-UI thread, the call is marshalled to the UI thread with
            // Invoke, which waits until it has run; that second pass then builds the node.
            if (this.InvokeRequired)
            {
                AddTreeViewNodeProcessDelegate oPMD = new AddTreeViewNodeProcessDelegate(AddTreeViewNodeProcess);
                object[] oParametros = new object[1];
                oParametros[0] = pNodeProcess;

                this.Invoke(oPMD, oParametros);
            }
            else
            {
                TreeNode oTN = null;
                try
                {
                    // Root text reads like "SRV01 - PngId: 7", and tvProcesses_AfterSelect cuts
                    // the server id back out at this separator, so the two formats must stay in
                    // step.
                    string szText = pNodeProcess.SelectSingleNode("ServerId").InnerText + " - PngId: " + pNodeProcess.SelectSingleNode("PngId").InnerText;
                    oTN = new TreeNode();
                    oTN.SelectedImageIndex = (int)ImagesIndex.Process;
                    oTN.ImageIndex = (int)ImagesIndex.Process;
                    oTN.Text = szText;
                    // Root nodes keep the whole Server element as their Tag.
                    oTN.Tag = pNodeProcess;
                    tvProcesses.Nodes.Add(oTN);
                    // Selecting the new root is what tells AddVersionsToProcess where to attach
                    // its branch.
                    tvProcesses.SelectedNode = oTN;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    oTN = null;
                }
            }
        }
        private delegate void AddTreeViewNodeProcessDelegate(XmlNode pNodeProcess);

        /// <summary>
        /// pNodeVersions is the VersionId text, not a node list, and oNode is the Server element
        /// whose LastUpdate, User and Organizations children are read; the Invoke branch works as
        /// in AddTreeViewNodeProcess.
        /// </summary>
        private void AddVersionsToProcess(string pNodeVersions, string pPngId, XmlNode oNode)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    AddVersionsToProcessDelegate oPMD = new AddVersionsToProcessDelegate(AddVersionsToProcess);
                    object[] oParametros = new object[3];
                    oParametros[0] = pNodeVersions;
                    oParametros[1] = pPngId;
                    oParametros[2] = oNode;

                    this.Invoke(oPMD, oParametros);
                }
                else
                {
                    TreeNode tn = new TreeNode();
                    tn.Text = "Version " + pNodeVersions;

                    List<string[]> oTagParams = new List<string[]>();
                    oTagParams.Add(new string[] { "PngId", pPngId });
                    oTagParams.Add(new string[] { "VersionId", pNodeVersions });
                    // Unlike root nodes, version nodes carry name/value pairs as their Tag instead
                    // of an XmlNode.
                    tn.Tag = oTagParams;

                    ImagesIndex iIndex = ImagesIndex.VersionActive;
                    tn.SelectedImageIndex = (int)iIndex;
                    tn.ImageIndex = (int)iIndex;
                    Font oLabelFont = new Font("Arial", float.Parse("8"), FontStyle.Bold);
                    tn.NodeFont = oLabelFont;


                    // MergeDateTime's result is read as an OLE Automation date, and the text is
                    // formatted with the thread culture set in the constructor.
                    DateTime oFecha = DateTime.FromOADate(MergeDateTime(oNode.SelectSingleNode("LastUpdate/DateValue").InnerText, oNode.SelectSingleNode("LastUpdate/TimeValue").InnerText));
                    tn.Nodes.Add("NodeLastUpdate", "LastUpdate: " + oFecha.ToShortDateString() + " " + oFecha.ToLongTimeString(), (int)ImagesIndex.Calendar, (int)ImagesIndex.Calendar);
                    tn.Nodes.Add("NodeUser", "User: " + oNode.SelectSingleNode("User/LastName").InnerText + ", " + oNode.SelectSingleNode("User/FirstName").InnerText, (int)ImagesIndex.User, (int)ImagesIndex.User);

                    
                    //Organizations
                    TreeNode oTNOrganizations = new TreeNode();
                    oTNOrganizations.SelectedImageIndex = (int)ImagesIndex.FolderOrganizations;
                    oTNOrganizations.ImageIndex = (int)ImagesIndex.FolderOrganizations;
                    oTNOrganizations.Text = ("Organizations");
                    foreach (XmlNode oNodeOrg in oNode.SelectNodes("Organizations/Organization"))
                    {
                        TreeNode oTNOrg = new TreeNode();
                        oTNOrg.SelectedImageIndex = (int)ImagesIndex.Organization;
                        oTNOrg.ImageIndex = (int)ImagesIndex.Organization;
                        // Produces text like "Sales - OrgId: 3 - UOId: 12"; each profile child is
                        // keyed "Profile" plus its PrfId and shows the PrfId alone.
                        oTNOrg.Text = (oNodeOrg.SelectSingleNode("OrgDescription").InnerText + " - OrgId: " + oNodeOrg.SelectSingleNode("OrgId").InnerText + " - UOId: " + oNodeOrg.SelectSingleNode("UOId").InnerText);
                        foreach (XmlNode oNodeProfile in oNodeOrg.SelectNodes("Profiles/Profile"))
                        {
                            oTNOrg.Nodes.Add("Profile" + oNodeProfile.SelectSingleNode("PrfId").InnerText, oNodeProfile.SelectSingleNode("PrfId").InnerText, (int)ImagesIndex.Profile, (int)ImagesIndex.Profile);
                        }
                        oTNOrganizations.Nodes.Add(oTNOrg);
                    }

                    tn.Nodes.Add(oTNOrganizations);

                    // Requires a selected node; during Load this is the root that was just added.
                    tvProcesses.SelectedNode.Nodes.Add(tn);
                }
            }
            catch
            {
                throw;
            }
        }
        private delegate void AddVersionsToProcessDelegate(string pNodeVersions, string pPngId, XmlNode oNode);

        /// <summary>
        /// Returns the default-language description of the chosen version, or an empty string when
        /// none is found.
        /// </summary>
        private String GetDefaultDescription(XmlNode pNodeVersions)
        {
            string sRes = string.Empty;
            bool bFound = false;
            try
            {
                foreach (XmlNode oNodeVersion in pNodeVersions.SelectNodes("Version"))
                {
                    // The first Version whose Active is "1" wins. bFound is set even when it has
                    // no language flagged Default, and in that case the result stays empty.
                    if (oNodeVersion.SelectSingleNode("Active") != null && oNodeVersion.SelectSingleNode("Active").InnerText == "1")
                    {
                        foreach (XmlNode oDescLang in oNodeVersion.SelectNodes("Description/Languages/Language"))
                        {
                            if (oDescLang.SelectSingleNode("Default") != null && oDescLang.SelectSingleNode("Default").InnerText == "1")
                            {
                                sRes = oDescLang.SelectSingleNode("Description").InnerText;
                                break;
                            }
                        }
                        bFound = true;
                        break;
                    }
                }
                if (!bFound)
                {
                    // Fallback for when no version is active: among versions that have any Active
                    // element, the latest LastUpdate wins, compared from DateTime.MinValue. Within
                    // that version the last language flagged Default overwrites sRes, because this
                    // loop has no break.
                    DateTime oFechaComp = new DateTime();
                    foreach (XmlNode oNodeVersion in pNodeVersions.SelectNodes("Version"))
                    {
                        if (oNodeVersion.SelectSingleNode("Active") != null)
                        {
                            DateTime oFecha = DateTime.FromOADate(MergeDateTime(oNodeVersion.SelectSingleNode("LastUpdate/DateValue").InnerText, oNodeVersion.SelectSingleNode("LastUpdate/TimeValue").InnerText));
                            if (oFecha > oFechaComp)
                            {
                                oFechaComp = oFecha;
                                foreach (XmlNode oDescLang in oNodeVersion.SelectNodes("Description/Languages/Language"))
                                {
                                    if (oDescLang.SelectSingleNode("Default") != null && oDescLang.SelectSingleNode("Default").InnerText == "1")
                                    {
                                        sRes = oDescLang.SelectSingleNode("Description").InnerText;
                                    }
                                }
                            }
                        }
                    }

                }
                return sRes;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Follows Parent links up to the depth-0 ancestor and selects it, so any node in a branch
        /// leads back to its server root; the recursion depth equals the node's level.
        /// </summary>
        private void SelectNodeParent(TreeNode pCurrentSelectedNode)
        {
            if (pCurrentSelectedNode.Level == 0)// Es un proceso
            {
                tvProcesses.SelectedNode = pCurrentSelectedNode;
            }
            else
            {
                SelectNodeParent(pCurrentSelectedNode.Parent);
            }
        }

        #endregion

        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

            // Cancel empties the delete list and the result, so the caller gets nothing to apply.
            this.ProcessSERVERDELETE = "";
            this.szResult = "";
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;

            // The result is the text box contents, which Load filled from ProcessDESCRIPTION.
            this.szResult = txtName_RO.Text;
            this.ProcessSERVERDELETE = szServerDelete;

            this.Close();
        }

        /// <summary>
        /// Each value is a position in imageListProcess, whose keys are set in the same order from
        /// cog.png to OrgProfile.png; reordering either side shows the wrong icons.
        /// </summary>
        enum ImagesIndex
        {
            Process = 0,
            VersionActive = 1,
            Version = 2,
            Descriptions = 3,
            Description = 4,
            Calendar = 5,
            User = 6,
            FolderOrganizations = 7,
            Organization = 8,
            Profile = 9
        }

        private void button3_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show(m_oResources.GetString("zDelete"), "Business Process Designer BPMN", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Appends the chosen id and then "|", so deleting SRV01 and then SRV02 gives
                // "SRV01|SRV02|"; the id comes from the last AfterSelect on a root.
                szServerDelete = szServerDelete + szServerChoose + "|" ;
                tvProcesses.Nodes.Remove(tvProcesses.SelectedNode);
                // Recomputed from whichever node is selected after the removal, and on only when
                // that node is a root.
                button3.Enabled = tvProcesses.SelectedNode != null && tvProcesses.SelectedNode.Level == 0;
            }
        }

        private void tvProcesses_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Delete stays off for child nodes, and selecting one leaves the previous
            // szServerChoose in place.
            button3.Enabled = false;
            int index;

            // Only root nodes built by AddTreeViewNodeProcess reach the Substring, and their text
            // always contains the separator.
            if (e.Node.Level == 0)
                if (e.Node.Text != "")
                {
                    button3.Enabled = true;
                    index = e.Node.Text.LastIndexOf(" - PngId: ");
                    // Node text is "ServerId - PngId: N", so the cut stops at the last
                    // " - PngId: " separator. "SRV01 - PngId: 7" gives index = 5 and
                    // Substring(0, 5) = "SRV01". A server id that itself holds a dash is kept
                    // whole.
                    szServerChoose = e.Node.Text.Substring(0, index).Trim();
                }
        }
    }
}
