/*
 * Implements a modal dialog in a Visual Studio package where the user picks organizations, and
 * profiles under each of them, and gets the choice back as an XML string through the Organizations
 * property. On Load it checks that the Server Explorer tool window has a selected server. It then
 * fills a profiles grid from the Profiles tool window and an organizations grid from the XML
 * returned by PxyService.OrganizationsGetAll. Next it builds a tree with one root per organization
 * and one child per profile under each. XML assigned to Organizations before the form loads is
 * read back to pre-check matching nodes, and OK turns the checked nodes' text back into that same
 * XML shape. Node text of the form "Description - Id:X - UO Id:Y" is the only link between grid,
 * tree and XML, and the int fields ICheckAll, IProcess and IAuto decide when checking a node
 * spreads to its parent or children.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BPMNDesignerPackages.TabProfiles;
using BPMNDesignerPackages.ServersExplorer;
using BPMNDesignerPackages.Service;
using JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;
using Microsoft.VisualStudio.Shell;
using System.Xml;
using System.Globalization;
using System.Threading;
using JALREVIK.BPMSuite.Common.Entities.DesignerServers;
using Jalrevik.TeldeRa.Parser;
using Elrevio.LorneZa.Controls;

namespace BPMNDesignerPackages
{
    /// <summary>
    /// Formulario para la seleccion de los perfiles.
    /// </summary>
    public class frmSyncOrganizationsProfiles : BPMNDesignerPackages.Base.DesignerForm
    {
        #region Declaraciones
        /// <summary>
        /// Supplies column headers and check-all/uncheck-all captions for this form's type; it is
        /// created after the thread culture is set, so lookups resolve Spanish resources.
        /// </summary>
        private ComponentResourceManager m_oResources;

        /// <summary>
        /// When 1, tvOrgProf_AfterCheck does nothing; chkApplySelection_CheckedChanged sets it so
        /// its bulk changes don't cascade, and only tvOrgProf_Click sets it back to 0.
        /// </summary>
        int ICheckAll;
        /// <summary>
        /// Set to 1 by the first AfterCheck call that passes the gate, so the nested AfterCheck
        /// events raised by its own Checked assignments are ignored; reset to 0 only in
        /// tvOrgProf_Click.
        /// </summary>
        int IProcess;
        /// <summary>
        /// Backing value of AutoCheckChild; nonzero stops a checked or unchecked organization from
        /// copying its state to its profiles.
        /// </summary>
        int IAuto;
        /// <summary>
        /// Values double as indexes into imgListOrgProf, Organization 0 (house.png) and Profile 1
        /// (Profile.ico), and AddNodeTreeViewOrgProf also uses them to choose between a root node
        /// and a child node.
        /// </summary>
        private enum ImageIndex
        {
            Organization,
            Profile
        }
        /// <summary>
        /// Server Explorer tool window found on Load; its selected server decides whether the
        /// dialog stays open.
        /// </summary>
        WinServersExplorer oServerExplorer;
        /// <summary>
        /// Lista de organizaciones con sus perfiles.
        /// </summary>
        string strOrgs;

        /// <summary>
        /// Propiedad que guarda las organziaciones seleccionadas.
        /// </summary>
        public string Organizations
        {
            // Holds the XML built by btnOk_Click; if the caller assigns XML of the same shape
            // before the form is shown, SetOrganizationsCheck uses it to restore the earlier
            // selection.
            get { return strOrgs; }
            set { strOrgs = value; }
        }

        /// <summary>
        /// Any value other than 0 turns off the organization-to-profiles cascade in
        /// tvOrgProf_AfterCheck; tvOrgProf_Click forces it back to 0, so a caller's value lasts
        /// only until the first click on the tree.
        /// </summary>
        public int AutoCheckChild
        {
            get { return IAuto; }
            set { IAuto = value; }
        }

        /// <summary>
        /// Removes every occurrence of "PackagesToLoad" from the application base directory before
        /// appending the file name, so when running from that folder the log goes to its parent.
        /// </summary>
        private string const_LogPath = AppDomain.CurrentDomain.BaseDirectory.Replace("PackagesToLoad", "") + "\\BPMNLOG.txt";
        /// <summary>
        /// Each catch block below writes the method name and exception message through this logger
        /// and then rethrows, so callers still receive the exception.
        /// </summary>
        private BPMNSaveLog oSaveLog = new BPMNSaveLog();
        /// <summary>
        /// Replaced on Load with the Server Explorer's selected server and then only tested for
        /// null.
        /// </summary>
        private ServersServer oCurrentServer = new ServersServer();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TreeView tvOrgProf;
        private System.Windows.Forms.DataGridView gridOrganizations;
        private System.Windows.Forms.DataGridView gridProfiles;
        private System.Windows.Forms.CheckBox chkCheckUnCheckOrg;
        private System.Windows.Forms.CheckBox chkCheckUnCheckProf;
        private System.Windows.Forms.Label lblOrganizationsProfiles;
        private System.Windows.Forms.ImageList imgListOrgProf;
        private System.Windows.Forms.Label lblOrganizations;
        private System.Windows.Forms.Label lnlProfiles;
        private System.Windows.Forms.Button btnExpandAll;
        private System.Windows.Forms.Button btnCollapseAll;
        private System.Windows.Forms.CheckBox chkApplySelection;
        #endregion

        #region Constructores
        /// <summary>
        /// Constructor publico
        /// </summary>
        public frmSyncOrganizationsProfiles()
        {
            // Both cultures are set on the current thread, not just for this form, before the
            // resource manager and InitializeComponent run, so resource lookups resolve Spanish
            // strings.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
            m_oResources = new ComponentResourceManager(GetType());
            InitializeComponent();
        }


        #endregion

        #region Metodos

        /// <summary>
        /// Evento que se ejecuta en la carta del formulario. Carga las organizaciones y los perfiles.
        /// </summary>
        /// <param name="sender">Objeto que origina el evento.</param>
        /// <param name="e">Argumentos del evento.</param>
        private void frmSyncOrganizationsProfiles_Load(object sender, EventArgs e)
        {
            // Finds the Server Explorer tool window through the DTE automation object by the
            // caption stored in resources; the cast throws if that window's object is not a
            // WinServersExplorer.
            EnvDTE.DTE oDTE = (EnvDTE.DTE)Package.GetGlobalService(typeof(EnvDTE.DTE));
            oServerExplorer = (WinServersExplorer)oDTE.Windows.Item(BPMNDesignerPackages.Properties.Resources.zServerExplorer).Object;
            oCurrentServer = oServerExplorer.DesignerServerExplorer.SelectedCurrentServer;

            // With no selected server the dialog warns and closes before any grid or tree is
            // built.
            if (oCurrentServer == null)
            {
                MessageBox.Show(BPMNDesignerPackages.Properties.Resources.NoConnection, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.Close();
                return;
            }
            // Order matters: both grids must be filled before FillTreeViewOrgProf copies their
            // texts into nodes, and the tree must exist before SetOrganizationsCheck can check
            // nodes in it.
            AddColumnsGrids();
            FillGridProfiles();
            FillGridOrganizations();
            FillTreeViewOrgProf();
            SetOrganizationsCheck();
            tvOrgProf.ExpandAll();            
        }

        /// <summary>
        /// Evento que se ejecuta al presionar el boton aceptar.
        /// </summary>
        /// <param name="sender">Objeto que origina el evento.</param>
        /// <param name="e">Argumentos del evento.</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string strProfilesAndOrgs = string.Empty;
            try
            {
                // Built by string concatenation; only checked organizations are written, and a
                // checked organization with no checked profiles still gets an empty Profiles
                // element.
                strProfilesAndOrgs = "<Organizations>";
                string[] astr;
                foreach (TreeNode erOrganization in tvOrgProf.Nodes)
                {
                    if (erOrganization.Checked)
                    {
                        // Parses the text built in FillGridOrganizations. For "Sales - North -
                        // Id:12 - UO Id:7", Split gives ["Sales ", " North ", " Id:12 ", " UO
                        // Id:7"] and iLast is 3; removing 4 chars (" Id:") leaves "12 ", removing
                        // 7 chars (" UO Id:") leaves "7", and joining items 0 and 1 with "-"
                        // restores "Sales - North ". The description may contain hyphens, but the
                        // Id and UO Id may not, because the last two pieces are taken as them.
                        astr = erOrganization.Text.Split('-');
                        int iLast = astr.Length - 1;
                        astr[iLast - 1] = astr[iLast - 1].Remove(0, 4);
                        astr[iLast] = astr[iLast].Remove(0, 7);
                        astr[0] = string.Join("-", astr, 0, iLast - 1);

                        // Values go into CDATA sections and are trimmed, matching the Trim in
                        // SetOrganizationsCheck so the same node text is rebuilt on the next load.
                        strProfilesAndOrgs += "<Organization>" + "<OrgId><![CDATA[" + astr[iLast - 1].Trim() + "]]></OrgId>" +
                                              "<UOId><![CDATA[" + astr[iLast].Trim() + "]]></UOId>" +
                                              "<OrgDescription><![CDATA[" + astr[0].Trim() + "]]></OrgDescription>" +
                                              "<Profiles>";
                        // Each checked profile's node text becomes PrfId, followed by fixed empty
                        // documentation, menu item and entity elements.
                        foreach (TreeNode erProfile in erOrganization.Nodes)
                        {
                            if (erProfile.Checked)
                                strProfilesAndOrgs += "<Profile>" + "<PrfId><![CDATA[" + erProfile.Text + "]]></PrfId>"
                                                                 + "<Documentation><Languages></Languages></Documentation>"
                                                                 + "<ExtendedDocumentation>"
                                                                 + "<ExtDoc>"
                                                                 + "<Name><![CDATA[Extended]]></Name>"
                                                                 + "<Documentation><Languages/></Documentation>"
                                                                 + "</ExtDoc>"
                                                                  + "</ExtendedDocumentation>"
                                                                + "<MenuItems/>"
                                                                + "<Entities/>"
                                                                + "</Profile>";
                        }
                        strProfilesAndOrgs = strProfilesAndOrgs + "</Profiles></Organization>";
                    }
                }
                strProfilesAndOrgs = strProfilesAndOrgs + "</Organizations>";
                // Organizations is assigned only after the whole string is built; if anything
                // above throws, the previous value is kept and the exception is logged and
                // rethrown.
                Organizations = strProfilesAndOrgs;
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Sincronizacion - Seleccion de Perfiles", "guardo las organizacion y perfiles seleccionados", ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Evento que se ejecuta al presionar el boton cancelar.
        /// </summary>
        /// <param name="sender">Objeto que origina el evento.</param>
        /// <param name="e">Argumentos del evento.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Organizations is left unchanged on cancel.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Evento que se ejecuta al presionar el boton Expandir Todo.
        /// </summary>
        /// <param name="sender">Objeto que origina el evento.</param>
        /// <param name="e">Argumentos del evento.</param>
        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            tvOrgProf.ExpandAll();
        }

        /// <summary>
        /// Evento que se ejecuta al presionar el boton Colapsar Todo.
        /// </summary>
        /// <param name="sender">Objeto que origina el evento.</param>
        /// <param name="e">Argumentos del evento.</param>
        private void btnCollapseAll_Click(object sender, EventArgs e)
        {
            tvOrgProf.CollapseAll();
        }

        /// <summary>
        /// Evento que se ejecuta al marcar o desmarcar el check Aplicar seleccion.
        /// </summary>
        /// <param name="sender">Objeto que origina el evento.</param>
        /// <param name="e">Argumentos del evento.</param>
        private void chkApplySelection_CheckedChanged(object sender, EventArgs e)
        {
            bool HasCheck;
            // Set first so the unchecks and checks below, each of which raises AfterCheck, don't
            // cascade; it stays 1 until the tree is clicked.
            ICheckAll = 1;
            //Uncheck Nodes
            foreach (TreeNode oOrganization in tvOrgProf.Nodes)
            {
                // Every node is cleared first, so unchecking this box leaves the tree with nothing
                // checked.
                oOrganization.Checked = false;
                foreach (TreeNode oProfile in oOrganization.Nodes)
                {
                    oProfile.Checked = false;
                }
            }

            //Verifica si el boton esta seleccionado
            if (chkApplySelection.Checked)
            {
                //Verifca todas las organizacion que estan seleccionadas
                foreach (DataGridViewRow oRowOrganizations in gridOrganizations.Rows)
                {
                    // A null cell value, as on rows never touched, counts as unchecked.
                    if (oRowOrganizations.Cells[0].Value != null && (bool)oRowOrganizations.Cells[0].Value)
                    {
                        foreach (TreeNode oOrganization in tvOrgProf.Nodes)
                        {
                            // Grid rows and tree roots are matched by exact text, which works
                            // because FillTreeViewOrgProf copied the node text from these same
                            // cells.
                            if (oOrganization.Text == ((DataGridViewCheckTextCell)oRowOrganizations.Cells[0]).CheckBoxText)
                            {
                                oOrganization.Checked = true;
                                //Consulta todos los perfiles seleccionados de acuerdo a la organización seleccionada y se marcan como seleccionados
                                foreach (DataGridViewRow oRowProfile in gridProfiles.Rows)
                                {
                                    // Every profile row is applied to each matched organization,
                                    // so the profile grid acts as one template for all checked
                                    // organizations; an unchecked row unchecks the same-named
                                    // child.
                                    if (oRowProfile.Cells[0].Value != null && (bool)oRowProfile.Cells[0].Value)
                                    {
                                        HasCheck = true;
                                    }
                                    else
                                    {
                                        HasCheck = false;
                                    }

                                    foreach (TreeNode oProfile in oOrganization.Nodes)
                                    {
                                        if (oProfile.Text == ((DataGridViewCheckTextCell)oRowProfile.Cells[0]).CheckBoxText)
                                        {
                                            oProfile.Checked = HasCheck;
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Evento que se ejectua cuando se selecciona el check de todas las organizaciones.
        /// </summary>
        /// <param name="sender">Objeto que originó el evento.</param>
        /// <param name="e">Argumentos del evento.</param>
        private void chkCheckUnCheckOrg_CheckedChanged(object sender, EventArgs e)
        {
            // Sets every organization row's check cell to this box's state; the tree is not
            // touched until chkApplySelection changes.
            foreach (DataGridViewRow erow in gridOrganizations.Rows)
            {
                erow.Cells[0].Value = chkCheckUnCheckOrg.Checked;
            }

            // The caption switches to the opposite action, so the box offers "uncheck all" while
            // everything is checked.
            if (chkCheckUnCheckOrg.Checked)
            {
                chkCheckUnCheckOrg.Text = m_oResources.GetString("zUncheckAllOrganizations");
            }
            else
            {
                chkCheckUnCheckOrg.Text = m_oResources.GetString("zCheckAllOrganizations");
            }
        }


        /// <summary>
        /// Evento que se ejectuta cuando se selecciona el check de todos los perfiles.
        /// </summary>
        /// <param name="sender">Objeto que originó el evento.</param>
        /// <param name="e">Argumentos del evento.</param>
        private void chkCheckUnCheckProf_CheckedChanged(object sender, EventArgs e)
        {
            // Sets every profile row's check cell to this box's state; as with organizations, the
            // tree changes only through chkApplySelection.
            foreach (DataGridViewRow erow in gridProfiles.Rows)
            {
                erow.Cells[0].Value = chkCheckUnCheckProf.Checked;
            }

            if (chkCheckUnCheckProf.Checked)
            {
                chkCheckUnCheckProf.Text = m_oResources.GetString("zUncheckAllProfiles");
            }
            else
            {
                chkCheckUnCheckProf.Text = m_oResources.GetString("zCheckAllProfiles");
            }
        }

        /// <summary>
        /// Agrega las colunmas para poder visualizar el checkbox
        /// </summary>
        private void AddColumnsGrids()
        {
            // Clears existing columns so a repeated call doesn't add duplicates; the single
            // check-text column at index 0 is what every other method reads through Cells[0].
            gridOrganizations.Columns.Clear();
            gridProfiles.Columns.Clear();
            try
            {
                DataGridViewCheckTextColumn columnOrgs = new DataGridViewCheckTextColumn();
                System.Windows.Forms.DataGridViewCellStyle nameColumnStyle = new System.Windows.Forms.DataGridViewCellStyle();
                nameColumnStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                System.Drawing.Font nameFont = new System.Drawing.Font("Arial", 8.0f);
                nameColumnStyle.Font = nameFont;

                // With the grids' Fill auto-size mode and one column each, this column spans the
                // whole grid width.
                columnOrgs.FillWeight = 100.0f;
                columnOrgs.HeaderText = m_oResources.GetString("zColumnOrganization");
                gridOrganizations.Columns.Add(columnOrgs);

                DataGridViewCheckTextColumn columnProfiles = new DataGridViewCheckTextColumn();
                columnProfiles.FillWeight = 100.0f;
                columnProfiles.HeaderText = m_oResources.GetString("zColumnProfile");
                gridProfiles.Columns.Add(columnProfiles);
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Sincronizacion - Seleccion de Perfiles", "AddColumnsGrids", ex.Message);
                throw;
            }
           

        }

        /// <summary>
        /// Carga las organizaciones a la grilla para poder seleccionar las organizaciones a sincronizar.
        /// </summary>
        private void FillGridOrganizations()
        {
            try
            {
                // The service's XML is expected to have a root Organizations element whose
                // Organization children each have OrgDescription, OrgId and UOId; if one is
                // missing, SelectSingleNode returns null and the line throws.
                PxyService service = new PxyService();                
                XmlDocument xmld = new XmlDocument();                
                string strOrg = string.Empty;

                xmld.LoadXml(service.OrganizationsGetAll());

                // The count comes from the Organizations/Organization selection, but each item is
                // read from ChildNodes[Index] of the root, so the two line up only when the root
                // holds Organization elements and nothing else.
                for (int Index = 0; Index < xmld.SelectNodes("Organizations/Organization").Count; Index++)
                {
                // Adds an empty row and then writes the text into the last row; this format must
                // stay in step with btnOk_Click and SetOrganizationsCheck.
                gridOrganizations.Rows.Add();

                strOrg = xmld.SelectSingleNode("Organizations").ChildNodes[Index].SelectSingleNode("OrgDescription").InnerText.Trim()
                                               + " - Id:" + xmld.SelectSingleNode("Organizations").ChildNodes[Index].SelectSingleNode("OrgId").InnerText.Trim()
                                               + " - UO Id:" + xmld.SelectSingleNode("Organizations").ChildNodes[Index].SelectSingleNode("UOId").InnerText.Trim();

                ((DataGridViewCheckTextCell)gridOrganizations.Rows[gridOrganizations.Rows.Count - 1].Cells[0]).CheckBoxText = strOrg;
                }

            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Sincronizacion - Seleccion de Perfiles", "FillGridOrganizations", ex.Message);
                throw;
            }            
        }

        /// <summary>
        /// Carga los perfiles a la grilla  para poder seleccionar los perfiles a sincronizar.
        /// </summary>
        private void FillGridProfiles()
        {
            try
            {
                // A failed lookup of the Profiles tool window is swallowed and leaves oProfilesWin
                // null, so the grid stays empty and organizations get no profile nodes.
                WinProfiles oProfilesWin = null;
                try
                {
                    EnvDTE.DTE oDTE = (EnvDTE.DTE)Package.GetGlobalService(typeof(EnvDTE.DTE));
                    oProfilesWin = (WinProfiles)oDTE.Windows.Item(BPMNDesignerPackages.Properties.Resources.zProfiles).Object;
                }
                catch
                { }

                if (oProfilesWin != null)
                {
                    Profiles oProfs = new Profiles();
                    oProfs = oProfilesWin.BraveniaDesignerProfiles.GetAllProfiles();
                    // Null Items means no profiles; otherwise each ProfId becomes one row.
                    if (oProfs.Items != null)
                    {
                        foreach (ProfilesProfile oProfile in oProfs.Items)
                        {
                            gridProfiles.Rows.Add();
                            ((DataGridViewCheckTextCell)gridProfiles.Rows[gridProfiles.Rows.Count - 1].Cells[0]).CheckBoxText = oProfile.ProfId;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Sincronizacion - Seleccion de Perfiles", "FillGridProfiles", ex.Message);
                throw;
            }            
        }

        /// <summary>
        /// Adiciona las organizaciones y perfiles al treeview de acuerdo a las organizaciones y perfiles que se han agregado a la grilla.
        /// </summary>
        private void FillTreeViewOrgProf()
        {
            try
            {
                // Each organization row becomes a root node and, because AddNodeTreeViewOrgProf
                // makes it the selected node, the following profile rows become its children; with
                // 2 organizations and 3 profiles the tree has 2 roots with 3 children each.
                foreach (DataGridViewRow oOrganization in gridOrganizations.Rows)
                {
                    string strOrganizationName = ((DataGridViewCheckTextCell)oOrganization.Cells[0]).CheckBoxText;
                    AddNodeTreeViewOrgProf(strOrganizationName, ImageIndex.Organization);
                    foreach (DataGridViewRow oProfile in gridProfiles.Rows)
                    {
                        string strProfileName = ((DataGridViewCheckTextCell)oProfile.Cells[0]).CheckBoxText;
                        AddNodeTreeViewOrgProf(strProfileName, ImageIndex.Profile);
                    }
                }
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Sincronizacion - Seleccion de Perfiles", "FillTreeViewOrgProf", ex.Message);
                throw;
            }
           
        }

        /// <summary>
        /// Se colocan los check a ploas orfanizaciones y perfiles de acuerdo a las previas seleccionadas.
        /// </summary>
        private void SetOrganizationsCheck()
        {
            try
            {
                // Nothing is restored when Organizations is null or empty, as on a first showing.
                if (Organizations != null && Organizations != "")
                {
                    XmlDocument oXmlDoc = new XmlDocument();

                    // Invalid XML makes LoadXml throw, which is logged and rethrown, so the Load
                    // handler fails.
                    oXmlDoc.LoadXml(Organizations);

                    String strOrganization = string.Empty;
                    foreach (XmlNode xnlOrg in oXmlDoc.SelectNodes("Organizations/Organization"))
                    {
                        // Rebuilds the display text from the stored parts in the same form used by
                        // FillGridOrganizations; organizations the service no longer returns match
                        // no node and are skipped.
                        strOrganization = xnlOrg.SelectSingleNode("OrgDescription").InnerText.Trim() + " - " + "Id:"
                                                  + xnlOrg.SelectSingleNode("OrgId").InnerText.Trim() + " - " + "UO Id:"
                                                  + xnlOrg.SelectSingleNode("UOId").InnerText.Trim();


                        foreach (TreeNode oOrganization in tvOrgProf.Nodes)
                        {
                            if (oOrganization.Text.Trim() == strOrganization.Trim())
                            {
                                // Assigning Checked raises AfterCheck; since the flags start at 0,
                                // the first such change after construction passes its gate, and
                                // with AutoCheckChild 0 it also checks that node's children.
                                oOrganization.Checked = true;
                                string strProfileName;
                                foreach (XmlNode xnlPrf in xnlOrg.SelectNodes("Profiles/Profile"))
                                {
                                    strProfileName = string.Empty;
                                    // A Profile without PrfId leaves an empty name, which matches
                                    // no node.
                                    if (xnlPrf.SelectSingleNode("PrfId") != null)
                                    {
                                        strProfileName = xnlPrf.SelectSingleNode("PrfId").InnerText;
                                    }
                                    foreach (TreeNode oProfile in oOrganization.Nodes)
                                    {
                                        if (strProfileName == oProfile.Text)
                                        {
                                            oProfile.Checked = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Sincronizacion - Seleccion de Perfiles", "SetOrganizationCheck", ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Se agregan las organizaciones y perfiles al treeview.
        /// </summary>
        /// <param name="pNodeText">Texto del nodo.</param>
        /// <param name="pImage">Imagen a colocar.</param>
        private void AddNodeTreeViewOrgProf(string pNodeText, ImageIndex pImage)
        {
            try
            {
                TreeNode oNewProfile = new TreeNode();                
                // The enum value picks the same image for the normal and selected states.
                oNewProfile.SelectedImageIndex = (int)pImage;
                oNewProfile.ImageIndex = (int)pImage;
                oNewProfile.Text = pNodeText;
                // Profile nodes go under tvOrgProf.SelectedNode, so an Organization call must come
                // first; otherwise SelectedNode is null and the add throws.
                if (pImage == ImageIndex.Organization)
                {
                    tvOrgProf.Nodes.Add(oNewProfile);
                    tvOrgProf.SelectedNode = oNewProfile;
                }
                else if (pImage == ImageIndex.Profile)
                {
                    tvOrgProf.SelectedNode.Nodes.Add(oNewProfile);
                }
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Sincronizacion - Seleccion de Perfiles", "AddNodeTreeViewOrgProf", ex.Message);
                throw;
            }
        }


        /// <summary>
        /// Evaento que se ejecuta al hacer click para seleccionar el check box. Se verifican los perfiles seran seleccionados.
        /// </summary>
        /// <param name="sender">Objeto que origina el evento.</param>
        /// <param name="e">Argumentos del evento.</param>
        private void tvOrgProf_AfterCheck(object sender, TreeViewEventArgs e)
        {
            int iHasCheck = 0;
            // Runs only when no bulk update is in progress (ICheckAll 0) and no earlier AfterCheck
            // has passed since the last tree click (IProcess 0).
            if ((ICheckAll == 0) && (IProcess == 0))
            {
                // Set before any Checked value changes, so the nested AfterCheck events those
                // changes raise return at once; it is not cleared here.
                IProcess = 1;
                // For a root node, its state is copied to all its profiles unless AutoCheckChild
                // is nonzero.
                if (e.Node.Level == 0)
                {
                    if (AutoCheckChild == 0)
                    {
                        //Se seleccionan los perfiles de la organizacion.
                        foreach (TreeNode tmpProfile in e.Node.Nodes)
                        {
                            tmpProfile.Checked = e.Node.Checked;
                        }
                    }
                }
                // For a profile node, the parent ends up checked if this profile or any sibling is
                // checked, and is unchecked only when no profile under it is checked.
                if (e.Node.Level == 1)
                {
                    //Se verifica si todos los perfiles esta seleccionados y de ser ese caso se deselecciona la organización.
                    if (!e.Node.Checked)
                    {
                        foreach (TreeNode tmpProfile in e.Node.Parent.Nodes)
                        {
                            if (tmpProfile.Checked)
                            {
                                iHasCheck = 1;
                                break;
                            }
                        }
                    }
                    else
                        iHasCheck = 1;
                    if (iHasCheck == 0)
                        e.Node.Parent.Checked = false;
                    else
                        e.Node.Parent.Checked = true;
                }
            }
        }

        /// <summary>
        /// Resets all gate flags so the next AfterCheck may cascade again; this also discards any
        /// AutoCheckChild value set by the caller.
        /// </summary>
        private void tvOrgProf_Click(object sender, EventArgs e)
        {
            ICheckAll = 0;
            IProcess = 0;
            AutoCheckChild = 0;
        }
        #endregion

        #region Diseñador

        /// <summary>
        /// Libera los recursos utilizados.
        /// </summary>
        /// <param name="disposing">Indica si se liberan los recursos administrados.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the image list created in InitializeComponent; the controls
            // themselves are released by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Crea y configura los controles del formulario.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSyncOrganizationsProfiles));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tvOrgProf = new System.Windows.Forms.TreeView();
            this.imgListOrgProf = new System.Windows.Forms.ImageList(this.components);
            this.gridOrganizations = new System.Windows.Forms.DataGridView();
            this.gridProfiles = new System.Windows.Forms.DataGridView();
            this.chkCheckUnCheckOrg = new System.Windows.Forms.CheckBox();
            this.chkCheckUnCheckProf = new System.Windows.Forms.CheckBox();
            this.lblOrganizationsProfiles = new System.Windows.Forms.Label();
            this.lblOrganizations = new System.Windows.Forms.Label();
            this.lnlProfiles = new System.Windows.Forms.Label();
            this.btnExpandAll = new System.Windows.Forms.Button();
            this.btnCollapseAll = new System.Windows.Forms.Button();
            this.chkApplySelection = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrganizations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProfiles)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tvOrgProf
            // 
            this.tvOrgProf.CheckBoxes = true;
            resources.ApplyResources(this.tvOrgProf, "tvOrgProf");
            this.tvOrgProf.ImageList = this.imgListOrgProf;
            this.tvOrgProf.Name = "tvOrgProf";
            this.tvOrgProf.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvOrgProf_AfterCheck);
            this.tvOrgProf.Click += new System.EventHandler(this.tvOrgProf_Click);
            // 
            // imgListOrgProf
            // 
            this.imgListOrgProf.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListOrgProf.ImageStream")));
            this.imgListOrgProf.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListOrgProf.Images.SetKeyName(0, "house.png");
            this.imgListOrgProf.Images.SetKeyName(1, "Profile.ico");
            // 
            // gridOrganizations
            // 
            this.gridOrganizations.AllowUserToAddRows = false;
            this.gridOrganizations.AllowUserToDeleteRows = false;
            this.gridOrganizations.AllowUserToOrderColumns = true;
            this.gridOrganizations.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridOrganizations.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridOrganizations.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.gridOrganizations, "gridOrganizations");
            this.gridOrganizations.MultiSelect = false;
            this.gridOrganizations.Name = "gridOrganizations";
            this.gridOrganizations.RowHeadersVisible = false;
            this.gridOrganizations.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // gridProfiles
            // 
            this.gridProfiles.AllowUserToAddRows = false;
            this.gridProfiles.AllowUserToDeleteRows = false;
            this.gridProfiles.AllowUserToOrderColumns = true;
            this.gridProfiles.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridProfiles.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridProfiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.gridProfiles, "gridProfiles");
            this.gridProfiles.MultiSelect = false;
            this.gridProfiles.Name = "gridProfiles";
            this.gridProfiles.RowHeadersVisible = false;
            this.gridProfiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // chkCheckUnCheckOrg
            // 
            resources.ApplyResources(this.chkCheckUnCheckOrg, "chkCheckUnCheckOrg");
            this.chkCheckUnCheckOrg.Name = "chkCheckUnCheckOrg";
            this.chkCheckUnCheckOrg.UseVisualStyleBackColor = true;
            this.chkCheckUnCheckOrg.CheckedChanged += new System.EventHandler(this.chkCheckUnCheckOrg_CheckedChanged);
            // 
            // chkCheckUnCheckProf
            // 
            resources.ApplyResources(this.chkCheckUnCheckProf, "chkCheckUnCheckProf");
            this.chkCheckUnCheckProf.Name = "chkCheckUnCheckProf";
            this.chkCheckUnCheckProf.UseVisualStyleBackColor = true;
            this.chkCheckUnCheckProf.CheckedChanged += new System.EventHandler(this.chkCheckUnCheckProf_CheckedChanged);
            // 
            // lblOrganizationsProfiles
            // 
            resources.ApplyResources(this.lblOrganizationsProfiles, "lblOrganizationsProfiles");
            this.lblOrganizationsProfiles.Name = "lblOrganizationsProfiles";
            // 
            // lblOrganizations
            // 
            resources.ApplyResources(this.lblOrganizations, "lblOrganizations");
            this.lblOrganizations.Name = "lblOrganizations";
            // 
            // lnlProfiles
            // 
            resources.ApplyResources(this.lnlProfiles, "lnlProfiles");
            this.lnlProfiles.Name = "lnlProfiles";
            // 
            // btnExpandAll
            // 
            resources.ApplyResources(this.btnExpandAll, "btnExpandAll");
            this.btnExpandAll.Name = "btnExpandAll";
            this.btnExpandAll.UseVisualStyleBackColor = true;
            this.btnExpandAll.Click += new System.EventHandler(this.btnExpandAll_Click);
            // 
            // btnCollapseAll
            // 
            resources.ApplyResources(this.btnCollapseAll, "btnCollapseAll");
            this.btnCollapseAll.Name = "btnCollapseAll";
            this.btnCollapseAll.UseVisualStyleBackColor = true;
            this.btnCollapseAll.Click += new System.EventHandler(this.btnCollapseAll_Click);
            // 
            // chkApplySelection
            // 
            resources.ApplyResources(this.chkApplySelection, "chkApplySelection");
            this.chkApplySelection.Name = "chkApplySelection";
            this.chkApplySelection.UseVisualStyleBackColor = true;
            this.chkApplySelection.CheckedChanged += new System.EventHandler(this.chkApplySelection_CheckedChanged);
            // 
            // frmSyncOrganizationsProfiles
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkApplySelection);
            this.Controls.Add(this.btnCollapseAll);
            this.Controls.Add(this.btnExpandAll);
            this.Controls.Add(this.lnlProfiles);
            this.Controls.Add(this.lblOrganizations);
            this.Controls.Add(this.lblOrganizationsProfiles);
            this.Controls.Add(this.chkCheckUnCheckProf);
            this.Controls.Add(this.chkCheckUnCheckOrg);
            this.Controls.Add(this.gridProfiles);
            this.Controls.Add(this.gridOrganizations);
            this.Controls.Add(this.tvOrgProf);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSyncOrganizationsProfiles";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSyncOrganizationsProfiles_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridOrganizations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProfiles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
