/*
 * Windows Forms dialog that lists business processes fetched from a service in a tree, and lets
 * the user activate, delete, refresh or export one version of a process, optionally opening the
 * export in Visual Studio through the DTE automation object. On load, and on "refresh all", a
 * BackgroundWorker runs FillAllProcess, which fetches every process as XML and marshals each tree
 * update back to the UI thread through Invoke. A node's ImageIndex doubles as its type marker, and
 * its Tag carries the ids: process roots hold their Process XmlNode, while version nodes hold a
 * two-entry PngId/VersionId list that the toolbar handlers parse. Version loading always adds
 * under tvProcesses.SelectedNode, so callers select the process root first. Load problems gather
 * in the shared woErrores buffer and are logged and reported once per full load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.Shell;
using Jalrevik.TeldeRa.Parser;
using Elrevio.LorneZa.Helpers.Compression;
using Elrevio.LorneZa.Helpers.Exeptions;

namespace BPMNDesignerPackages
{
    /// <summary>
    /// Administrador de procesos de negocios
    /// </summary>
    public class frmProcessManager : BPMNDesignerPackages.Base.DesignerForm
    {
        #region "Private"
        /// <summary>
        /// Resource manager for the runtime type, used for every "z..." prompt and status string;
        /// GetString(name) resolves against CurrentUICulture at each call, which the constructor
        /// sets to es-ES on the creating thread.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager m_oResources;
        /// <summary>
        /// Log writer; every catch block below passes it const_LogPath, a source name, the form
        /// title, the method name and the exception message.
        /// </summary>
        BPMNSaveLog oSaveLog = new BPMNSaveLog();

        /// <summary>
        /// Log file location: the AppDomain base directory with every occurrence of
        /// "PackagesToLoad" removed, followed by "\BPMNLOG.txt". Computed once per form instance.
        /// </summary>
        private readonly string const_LogPath = AppDomain.CurrentDomain.BaseDirectory.Replace("PackagesToLoad", "") + "\\BPMNLOG.txt";
        /// <summary>
        /// Collects "PngId: &lt;id&gt; / " entries for processes or versions that failed to load.
        /// FillAllProcess replaces it with a new builder at the start of each full load and reports
        /// it at the end; AddVersionsToProcess appends to it on every call, including
        /// single-process refreshes, whose entries are dropped when the next full load replaces the
        /// builder.
        /// </summary>
        StringBuilder woErrores = new StringBuilder();
        #endregion

        #region "Enums"
        /// <summary>
        /// Positions in imageListProcess, whose keys InitializeComponent sets from cog.png at 0 to
        /// OrgProfile.png at 9 in this same order. Nodes carry no other type field, so
        /// SetEnabledMenu and the toolbar handlers use ImageIndex to tell a version node (Version
        /// or VersionActive) from any other node; reordering either the enum or the image list
        /// changes both the icons and which nodes the buttons act on.
        /// </summary>
        private enum ImagesIndex { Process, VersionActive, Version, Descriptions, Description, Calendar, User, FolderOrganizations, Organization, Profile };
        #endregion

        #region "Delegates"
        /// <summary>
        /// Delegate shapes matching AddTreeViewNodeProcess and AddVersionsToProcess, so each can
        /// re-run itself through Control.Invoke when called from the background worker thread.
        /// </summary>
        private delegate void AddTreeViewNodeProcessDelegate(XmlNode pNodeProcess);
        private delegate void AddVersionsToProcessDelegate(XmlNode pNodeVersions, string pPngId);
        #endregion

        #region "Form Loads"
        public frmProcessManager()
        {
            // Switches the creating thread's culture and UI culture to es-ES, ignoring user
            // overrides (false), before InitializeComponent, so ApplyResources loads the Spanish
            // form resources and later formatting on this thread, such as ToShortDateString in the
            // version nodes, follows Spanish rules. Both settings stay on the thread after the
            // form closes.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
            
            m_oResources = new System.ComponentModel.ComponentResourceManager(this.GetType());
            InitializeComponent();
        }
        #endregion

        #region "Form Events"
        /// <summary>
        /// Load handler: runs SetEnabledMenu on the still-empty tree, which disables every toolbar
        /// action, then starts the background load. The progress bar steps are fixed values between
        /// DoEvents calls and do not track the work; RunWorkerAsync returns at once, so the bar
        /// reaches 100 and is hidden while the worker may still be filling the tree.
        /// </summary>
        private void frmProcessManager_Load(object sender, EventArgs e)
        {
            // Only ever hidden; SetEnabledMenu changes its Enabled state later but nothing sets
            // Visible back, while its handler still runs when other handlers call it directly.
            btnRefreshVersions.Visible = false;
            SetEnabledMenu();

            Cursor = Cursors.WaitCursor;
            pgrbConnection.Visible = true;
            pgrbConnection.Value = 10;
            pgrbConnection.Value = 20;
            // DoEvents pumps pending messages so the bar and cursor repaint while this handler
            // still holds the UI thread.
            Application.DoEvents();
            pgrbConnection.Value = 30;
            pgrbConnection.Value = 40;
            Application.DoEvents();
            // Starts bgWorkerProcess_DoWork on a thread-pool thread; the call returns immediately,
            // so the lines after it run before the tree is filled.
            bgWorkerProcess.RunWorkerAsync();
            pgrbConnection.Value = 60;
            Application.DoEvents();
            pgrbConnection.Value = 80;
            pgrbConnection.Value = 100;
            pgrbConnection.Visible = false;
            pgrbConnection.Value = 0;
            Application.DoEvents();
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// btnClose is also the form's CancelButton, so pressing Escape clicks it and arrives here
        /// too; the result is always Cancel.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// Any selection change re-runs SetEnabledMenu, including the selections made in code by
        /// AddTreeViewNodeProcess and SelectNodeParent.
        /// </summary>
        private void tvProcesses_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SetEnabledMenu();
        }
        /// <summary>
        /// Makes the selected version the active one. Acts only on version nodes (checked by
        /// ImageIndex) and only after a Yes on the confirmation; passes the Tag's PngId and
        /// VersionId with true to BPActiveVersionProcess, then rebuilds the process's versions
        /// through btnRefreshVersions_Click so the bold font and icon move to the new active
        /// version. A FunctionalException also closes the designer form; other exceptions are
        /// logged and shown only. The finally block resets cursor and status on every path,
        /// including a No answer.
        /// </summary>
        private void btnSetAsActiveVersion_Click(object sender, EventArgs e)
        {
            Service.PxyService oJalrevikSvc = null;

            try
            {
                if (tvProcesses.SelectedNode != null)
                {
                    if ((tvProcesses.SelectedNode.ImageIndex == (int)ImagesIndex.Version || tvProcesses.SelectedNode.ImageIndex == (int)ImagesIndex.VersionActive))
                    {
                        if (MessageBox.Show(
                                            m_oResources.GetString("zConfirmSetActiveVersion"),
                                            "Business Process Designer BPMN",
                                             MessageBoxButtons.YesNo,
                                             MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Cursor and status change only after confirmation; the service proxy
                            // is created for this click and released in the finally block.
                            makeMouse(Cursors.WaitCursor);
                            SetStatusBarText(m_oResources.GetString("zActivingVersion"));
                            SetStatusBarAnimation(1, StatusBarIconAnimation.Build);
                            oJalrevikSvc = new Service.PxyService();
                            if (tvProcesses.SelectedNode.Tag != null)
                            {
                                // The empty list is replaced at once by the cast; a Tag that is
                                // not a List<string[]> throws InvalidCastException into the
                                // general catch. AddVersionsToProcess stores [["PngId", p],
                                // ["VersionId", v]], so oTag[0][1] is the process id and
                                // oTag[1][1] the version id; int.Parse throws on non-numeric text.
                                List<string[]> oTag = new List<string[]>();
                                oTag = (List<string[]>)tvProcesses.SelectedNode.Tag;
                                oJalrevikSvc.BPActiveVersionProcess(int.Parse(oTag[0][1]), int.Parse(oTag[1][1]), true);
                                SetStatusBarText(m_oResources.GetString("zReady"));
                                SetStatusBarAnimation(0, StatusBarIconAnimation.Build);
                                // Null sender and args are enough because the refresh handler
                                // reads only tvProcesses.SelectedNode, still this version node,
                                // and climbs to the process root itself.
                                btnRefreshVersions_Click(null, null);
                            }
                        }
                    }
                }
            }
            catch (FunctionalException exA)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Administrador de Procesos de Negocio", "btnSetAsActiveVersion_Click (FunctionalException)", exA.Message);
                MessageBox.Show(exA.Message, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                CloseDesignerForm();
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Administrador de Procesos de Negocio", "btnSetAsActiveVersion_Click", ex.Message);
                MessageBox.Show(ex.Message, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                oJalrevikSvc = null;
                makeMouse(Cursors.Default);
                SetStatusBarText(m_oResources.GetString("zReady"));
                SetStatusBarAnimation(0, StatusBarIconAnimation.Build);
            }
        }
        /// <summary>
        /// Deletes the selected version after confirmation, with the same node checks, Tag layout
        /// and error handling as btnSetAsActiveVersion_Click. The closing refresh reloads the
        /// process, and when the reply has no Versions element the refresh removes the whole
        /// process node from the tree.
        /// </summary>
        private void btnDeleteVersion_Click(object sender, EventArgs e)
        {
            Service.PxyService oJalrevikSvc = null;
                        
            try
            {
                if (tvProcesses.SelectedNode != null)
                {
                    if ((tvProcesses.SelectedNode.ImageIndex == (int)ImagesIndex.Version || tvProcesses.SelectedNode.ImageIndex == (int)ImagesIndex.VersionActive))
                    {
                        if (MessageBox.Show(
                                            m_oResources.GetString("zConfirmDeleteVersion"),
                                            "Business Process Designer BPMN",
                                             MessageBoxButtons.YesNo,
                                             MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            makeMouse(Cursors.WaitCursor);
                            SetStatusBarText(m_oResources.GetString("zDeletingVersion"));
                            SetStatusBarAnimation(1, StatusBarIconAnimation.Build);
                            oJalrevikSvc = new Service.PxyService();
                            if (tvProcesses.SelectedNode.Tag != null)
                            {
                                List<string[]> oTag = new List<string[]>();
                                oTag = (List<string[]>)tvProcesses.SelectedNode.Tag;
                                // Arguments in Tag order: process id first, version id second.
                                oJalrevikSvc.BPDeleteVersionByProcess(int.Parse(oTag[0][1]), int.Parse(oTag[1][1]));
                                SetStatusBarText(m_oResources.GetString("zReady"));
                                SetStatusBarAnimation(0, StatusBarIconAnimation.Build);
                                btnRefreshVersions_Click(null, null);
                            }
                        }
                    }
                }
            }
            catch (FunctionalException exA)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Administrador de Procesos de Negocio", "btnDeleteVersion_Click (FunctionalException)", exA.Message);
                MessageBox.Show(exA.Message, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                CloseDesignerForm();
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Administrador de Procesos de Negocio", "btnDeleteVersion_Click", ex.Message);
                MessageBox.Show(ex.Message, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                oJalrevikSvc = null;
                makeMouse(Cursors.Default);
                SetStatusBarText(m_oResources.GetString("zReady"));
                SetStatusBarAnimation(0, StatusBarIconAnimation.Build);
            }
        }
        /// <summary>
        /// Reloads the versions of the process containing the selected node. It climbs to the root
        /// with SelectNodeParent, rebuilds an XmlDocument from the root's Tag (the Process XmlNode
        /// stored by AddTreeViewNodeProcess), asks BPGetAllVersionsByProcess for that PngId, clears
        /// the root's children and re-adds versions from the reply. Nothing happens when no node is
        /// selected, apart from the bar and cursor resets.
        /// </summary>
        private void btnRefreshVersions_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            pgrbConnection.Visible = true;
            pgrbConnection.Value = 10;
            Application.DoEvents();
            pgrbConnection.Value = 30;
            Application.DoEvents();

            Service.PxyService oJalrevikSvc = null;
            XmlDocument oDocResult = null;
            XmlDocument oDocSelected = null;
            try
            {
                if (tvProcesses.SelectedNode != null)
                {
                    makeMouse(Cursors.WaitCursor);
                    pgrbConnection.Value = 40;
                    Application.DoEvents();
                    SetStatusBarText(m_oResources.GetString("zGettingVersions"));
                    SetStatusBarAnimation(1, StatusBarIconAnimation.Synch);
                    pgrbConnection.Value = 50;
                    Application.DoEvents();
                    oJalrevikSvc = new Service.PxyService();
                    oDocResult = new XmlDocument();
                    oDocSelected = new XmlDocument();
                    pgrbConnection.Value = 60;
                    Application.DoEvents();
                    // Must run before the Tag read and before Nodes.Clear and
                    // AddVersionsToProcess: afterwards SelectedNode is the level-0 process node,
                    // whose Tag is an XmlNode rather than a version's List<string[]>, and
                    // AddVersionsToProcess adds under SelectedNode.
                    SelectNodeParent(tvProcesses.SelectedNode);
                    if (tvProcesses.SelectedNode.Tag != null)
                    {
                        // The stored Process element's OuterXml becomes the document root, so
                        // "Process/PngId" below addresses its PngId child. With a null Tag the
                        // document stays empty, the lookup returns null and reading InnerText
                        // throws into the general catch.
                        oDocSelected.LoadXml(((XmlElement)tvProcesses.SelectedNode.Tag).OuterXml);
                    }
                    pgrbConnection.Value = 70;
                    Application.DoEvents();
                    // The reply is parsed as XML with Processes/Process/Versions holding the
                    // version list; int.Parse throws FormatException on a non-numeric PngId.
                    oDocResult.LoadXml(oJalrevikSvc.BPGetAllVersionsByProcess(int.Parse(oDocSelected.SelectSingleNode("Process/PngId").InnerText)));
                    pgrbConnection.Value = 80;
                    Application.DoEvents();
                    // The old version subtree is cleared first so the re-added versions do not
                    // duplicate it.
                    tvProcesses.SelectedNode.Nodes.Clear();
                    pgrbConnection.Value = 90;
                    Application.DoEvents();
                    if (oDocResult.SelectSingleNode("Processes/Process/Versions") != null)
                    {
                        AddVersionsToProcess(oDocResult.SelectSingleNode("Processes/Process/Versions"), oDocSelected.SelectSingleNode("Process/PngId").InnerText);
                    }
                    else
                    {
                        // A reply without a Processes/Process/Versions element removes the whole
                        // process node rather than leaving an empty root.
                        tvProcesses.SelectedNode.Remove();
                    }
                    pgrbConnection.Value = 100;
                    Application.DoEvents();
                }
            }
            catch (FunctionalException exA)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Administrador de Procesos de Negocio", "btnRefreshVersions_Click (FunctionalException)", exA.Message);
                MessageBox.Show(exA.Message, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                CloseDesignerForm();
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Administrador de Procesos de Negocio", "btnRefreshVersions_Click", ex.Message);
                MessageBox.Show(ex.Message, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // The finally puts the bar, both cursors and the status text back on every path
                // and drops the two documents.
                pgrbConnection.Value = 0;
                pgrbConnection.Visible = false;
                Cursor = Cursors.Default;
                makeMouse(Cursors.Default);
                SetStatusBarText(m_oResources.GetString("zReady"));
                SetStatusBarAnimation(0, StatusBarIconAnimation.Synch);
                oDocResult = null;
                oDocSelected = null;
            }
        }
        /// <summary>
        /// Reloads the whole tree. Returns at once while a load is still running; otherwise empties
        /// the tree, disables the four selection-dependent buttons directly and starts the worker
        /// again. As on Load, the bar steps finish before the worker does.
        /// </summary>
        private void btnRefreshAllBusinessProcesses_Click(object sender, EventArgs e)
        {
            if (bgWorkerProcess.IsBusy)
                return;
            // Cleared before the worker starts so the new load does not append roots beside the
            // old ones.
            tvProcesses.Nodes.Clear();
            btnSaveLocalCopy.Enabled = false;
            btnSetAsActiveVersion.Enabled = false;
            btnDeleteVersion.Enabled = false;
            btnRefreshVersions.Enabled = false;

            Cursor = Cursors.WaitCursor;
            pgrbConnection.Visible = true;
            pgrbConnection.Value = 10;
            Application.DoEvents();
            pgrbConnection.Value = 20;
            Application.DoEvents();
            pgrbConnection.Value = 30;
            Application.DoEvents();
            pgrbConnection.Value = 40;
            Application.DoEvents();

            // A click before the previous load finishes returns above, because RunWorkerAsync
            // throws InvalidOperationException while the worker is still busy.
            bgWorkerProcess.RunWorkerAsync();
            Application.DoEvents();
            pgrbConnection.Value = 60;
            Application.DoEvents();
            pgrbConnection.Value = 80;
            Application.DoEvents();
            pgrbConnection.Value = 100;
            Application.DoEvents();
            pgrbConnection.Visible = false;
            pgrbConnection.Value = 0;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs on the worker thread. FillAllProcess handles FunctionalException itself and
        /// rethrows everything else, which lands in this catch: logged to const_LogPath and shown
        /// in a message box, so exceptions are not passed on to RunWorkerCompleted.
        /// </summary>
        private void bgWorkerProcess_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                makeMouse(Cursors.WaitCursor);
                FillAllProcess();
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Administrador de Procesos de Negocio", "bgWorkerProcess_DoWork", ex.Message);
                MessageBox.Show(ex.Message, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                makeMouse(Cursors.Default);
            }
        }

        /// <summary>
        /// Left empty: the tree is already built during DoWork through Invoke calls, so nothing
        /// remains to apply on completion.
        /// </summary>
        private void bgWorkerProcess_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        #endregion

        #region Methods

        /// <summary>
        /// Fetches all processes and builds one root node with its version subtree per Process
        /// element. Each process gets its own try: a failure there appends "PngId: &lt;id&gt; / "
        /// to woErrores and the loop moves on, so one bad process does not stop the rest. The
        /// finally block resets the status bar and, if woErrores holds entries from here or from
        /// AddVersionsToProcess, logs them and shows one message listing them, e.g. "PngId: 12 /
        /// PngId: 40 / ".
        /// </summary>
        private void FillAllProcess()
        {
            Service.PxyService oJalrevikSvc = null;
            XmlDocument oDocResult = null;
            String ProcesId = string.Empty;

            // Fresh buffer per full load; entries appended by earlier single-process refreshes are
            // dropped here.
            woErrores = new StringBuilder();
            try
            {
                oJalrevikSvc = new Service.PxyService();
                oDocResult = new XmlDocument();
                SetStatusBarText(m_oResources.GetString("zGettingBusinessProcesses"));
                SetStatusBarAnimation(1, StatusBarIconAnimation.Synch);
                // The service returns XML text; a parse error or non-functional service error
                // skips the loop and is rethrown by the bare catch below after the finally has
                // run.
                oDocResult.LoadXml(oJalrevikSvc.BusinessProcessGetAll());

                foreach (XmlNode oNodeProcess in oDocResult.SelectNodes("/Processes/Process"))
                {
                    try
                    {
                        // ProcesId keeps the last non-empty PngId seen, so if this process has
                        // none the error entry carries the previous process's id, or an empty id
                        // for the first process.
                        if (oNodeProcess.SelectSingleNode("PngId") != null && !String.IsNullOrEmpty(oNodeProcess.SelectSingleNode("PngId").InnerText))
                        {
                            ProcesId = oNodeProcess.SelectSingleNode("PngId").InnerText;
                        }
                        // Order matters: AddTreeViewNodeProcess selects the new root and
                        // AddVersionsToProcess adds under the selected node, so the versions land
                        // under this process. Both marshal to the UI thread through Invoke, which
                        // waits for them to finish and rethrows their exceptions here.
                        AddTreeViewNodeProcess(oNodeProcess);
                        AddVersionsToProcess(oNodeProcess.SelectSingleNode("Versions"), oNodeProcess.SelectSingleNode("PngId").InnerText);
                    }
                    catch
                    {
                        woErrores.Append("PngId: " + ProcesId + " / ");
                    }
                }
            }
            catch (FunctionalException exA)
            {
                
                // A FunctionalException from the service is logged, shown and closes the designer
                // form; the finally block still runs afterwards.
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Administrador de Procesos de Negocio", "FillAllProcess (FunctionalException)", exA.Message);
                MessageBox.Show(exA.Message, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                CloseDesignerForm();
            }
            catch
            {
                throw;
            }
            finally
            {
                oJalrevikSvc = null;
                oDocResult = null;
                SetStatusBarText(m_oResources.GetString("zReady"));
                SetStatusBarAnimation(0, StatusBarIconAnimation.Synch);

                // Reports only when something was appended, including entries added by
                // AddVersionsToProcess for versions flagged with "(ERROR)" during this load.
                if (!String.IsNullOrEmpty(woErrores.ToString()))
                {
                    oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Administrador de Procesos de Negocio", "FillAllProcess (FunctionalException)", woErrores.ToString());
                    MessageBox.Show("Problemas con la carga del proceso/s número: " + woErrores.ToString(), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
        /// <summary>
        /// Adds one root node per process. Called from the worker, it re-runs itself on the UI
        /// thread with the same XmlNode and blocks until done. The node text is "&lt;PngId&gt; -
        /// &lt;description&gt;", e.g. "12 - Orders", with the description from
        /// GetDefaultDescription. The Tag keeps the Process XmlNode itself, which
        /// btnRefreshVersions_Click later serializes to find the PngId.
        /// </summary>
        private void AddTreeViewNodeProcess(XmlNode pNodeProcess)
        {           
            TreeNode oTreeNodeRoot = null;
            string pszProcessText;

            // True when called from bgWorkerProcess_DoWork; Invoke runs this same method on the UI
            // thread, where InvokeRequired is false, and passes any exception back to the worker.
            if (this.InvokeRequired)
            {
                AddTreeViewNodeProcessDelegate oDelegate = new AddTreeViewNodeProcessDelegate(AddTreeViewNodeProcess);
                object[] arguments = { pNodeProcess };
                this.Invoke(oDelegate, arguments);
            }
            else
            {
                try
                {
                    //Description Default
                    pszProcessText = pNodeProcess.SelectSingleNode("PngId").InnerText + " - " + GetDefaultDescription(pNodeProcess.SelectSingleNode("Versions"));
                    oTreeNodeRoot = new TreeNode();
                    oTreeNodeRoot.SelectedImageIndex = (int)ImagesIndex.Process;
                    oTreeNodeRoot.ImageIndex = (int)ImagesIndex.Process;
                    oTreeNodeRoot.Text = pszProcessText;
                    oTreeNodeRoot.Tag = pNodeProcess;
                    tvProcesses.Nodes.Add(oTreeNodeRoot);
                    // Selecting the new root raises AfterSelect, so SetEnabledMenu runs for every
                    // process added, and the selection is what AddVersionsToProcess attaches the
                    // versions to.
                    tvProcesses.SelectedNode = oTreeNodeRoot;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    oTreeNodeRoot = null;
                }
            }
        }
        /// <summary>
        /// Builds one subtree per Version element under tvProcesses.SelectedNode, marshalled to the
        /// UI thread like AddTreeViewNodeProcess. Each version node gets a Tag list with PngId and
        /// VersionId, the active icon and a bold font when Active is "1", and children for
        /// descriptions, last update, user and organizations. When bError is set, the version text
        /// gets " - (ERROR)" and its PngId is appended to woErrores.
        /// </summary>
        private void AddVersionsToProcess(XmlNode pNodeVersions, string pPngId)
        {
            bool bError = false;
            if (this.InvokeRequired)
            {
                AddVersionsToProcessDelegate oDelegate = new AddVersionsToProcessDelegate(AddVersionsToProcess);
                object[] arguments = { pNodeVersions,pPngId };
                this.Invoke(oDelegate, arguments);
            }
            else
            {
                try
                {
                    if (pNodeVersions.SelectNodes("Version") != null)
                    {
                        foreach (XmlNode oNodeVersion in pNodeVersions.SelectNodes("Version"))
                        {
                            TreeNode oTreeNodeVersion = new TreeNode();

                            string pszDescription = string.Empty;

                            if (oNodeVersion.SelectNodes("Description/Languages/Language") != null)
                            {
                                // Takes the Description of the last Language marked Default "1",
                                // since the loop has no break. Version "3" with default
                                // description "Orders" gets the text "Version 3 - Orders"; with no
                                // default it is just "Version 3".
                                foreach (XmlNode oNodeLanguage in oNodeVersion.SelectNodes("Description/Languages/Language"))
                                { //Description Default 
                                    if (oNodeLanguage.SelectSingleNode("Default") != null && oNodeLanguage.SelectSingleNode("Default").InnerText == "1")
                                    {
                                        pszDescription = oNodeLanguage.SelectSingleNode("Description") != null ? oNodeLanguage.SelectSingleNode("Description").InnerText : string.Empty; 
                                    }
                                }
                                
                            }
                            if (oNodeVersion.SelectSingleNode("VersionId") != null)
                            {
                                oTreeNodeVersion.Text = "Version " + oNodeVersion.SelectSingleNode("VersionId").InnerText;
                                if (!String.IsNullOrEmpty(pszDescription))
                                {
                                    oTreeNodeVersion.Text = oTreeNodeVersion.Text + " - " + pszDescription;
                                }
                            }
                            else
                            {
                                oTreeNodeVersion.Text = string.Empty;
                            }
                            // Tag layout read by the toolbar handlers: index 0 is ["PngId",
                            // process id] and index 1 is ["VersionId", version id]; the order must
                            // stay in step with their oTag[0][1] and oTag[1][1] reads.
                            List<string[]> oTag = new List<string[]>();
                            oTag.Add(new string[] { "PngId", pPngId });                            
                            oTag.Add(new string[] { "VersionId", oNodeVersion.SelectSingleNode("VersionId").InnerText });
                            oTreeNodeVersion.Tag = oTag;
                            ImagesIndex oImageIndex;
                            // Active "1" selects VersionActive, anything else Version; both count
                            // as version nodes for SetEnabledMenu and the button handlers.
                            oImageIndex = oNodeVersion.SelectSingleNode("Active").InnerText == "1" ? ImagesIndex.VersionActive : ImagesIndex.Version;
                            oTreeNodeVersion.SelectedImageIndex = (int)oImageIndex;
                            oTreeNodeVersion.ImageIndex = (int)oImageIndex;
                            if (oNodeVersion.SelectSingleNode("Active").InnerText == "1")
                            {
                                // Bold Arial 8 marks the active version; "8" has no decimal
                                // separator, so the es-ES thread culture does not change how
                                // float.Parse reads it.
                                Font oFont = new System.Drawing.Font("Arial", float.Parse("8"), System.Drawing.FontStyle.Bold);
                                oTreeNodeVersion.NodeFont = oFont;
                            }
                            //Node Descriptions
                            TreeNode oTreeNodeDescriptions = new TreeNode();
                            // Descriptions group: one child per Language, keyed
                            // "Desciption"+LanguageId, with the text "<LanguageId> -
                            // <Description>"; the group is attached only when it has at least one
                            // child. LanguageId and Description are read without null checks, so a
                            // language lacking either throws out of this method.
                            oTreeNodeDescriptions.SelectedImageIndex = (int)ImagesIndex.Descriptions;
                            oTreeNodeDescriptions.ImageIndex = (int)ImagesIndex.Descriptions;
                            oTreeNodeDescriptions.Text = "Descriptions";
                            if (oNodeVersion.SelectNodes("Description/Languages/Language") != null)
                            {
                                foreach (XmlNode oNodeLanguage in oNodeVersion.SelectNodes("Description/Languages/Language"))
                                {
                                    oTreeNodeDescriptions.Nodes.Add(
                                        "Desciption" + oNodeLanguage.SelectSingleNode("LanguageId").InnerText, 
                                        oNodeLanguage.SelectSingleNode("LanguageId").InnerText + " - " + oNodeLanguage.SelectSingleNode("Description").InnerText, 
                                        (int)ImagesIndex.Description, 
                                        (int)ImagesIndex.Description);
                                }
                                if (oTreeNodeDescriptions.Nodes.Count > 0)
                                {
                                    oTreeNodeVersion.Nodes.Add(oTreeNodeDescriptions);
                                }
                            }
                            else
                            {
                                bError = true;
                            }
                            //Node LastUpdate
                            if (oNodeVersion.SelectSingleNode("LastUpdate/DateValue") != null && oNodeVersion.SelectSingleNode("LastUpdate/TimeValue") != null)
                            {
                                // MergeDateTime combines the DateValue and TimeValue texts into a
                                // number that FromOADate reads as an OLE Automation date; the node
                                // shows it as the short date plus long time of the thread culture.
                                DateTime oDateUpdate = DateTime.FromOADate(MergeDateTime(oNodeVersion.SelectSingleNode("LastUpdate/DateValue").InnerText, oNodeVersion.SelectSingleNode("LastUpdate/TimeValue").InnerText));
                                oTreeNodeVersion.Nodes.Add(
                                    "NodeLastUpdate",
                                    "LastUpdate: " + oDateUpdate.ToShortDateString() + " " + oDateUpdate.ToLongTimeString(),
                                    (int)ImagesIndex.Calendar,
                                    (int)ImagesIndex.Calendar);
                            }
                            else
                            {
                                bError = true;
                            }
                            //Node User
                            if (oNodeVersion.SelectSingleNode("UsrProperties/LastName") != null && oNodeVersion.SelectSingleNode("UsrProperties/FirstName") != null)
                            {
                                oTreeNodeVersion.Nodes.Add(
                                                            "NodeUser",
                                                            "User: " + oNodeVersion.SelectSingleNode("UsrProperties/LastName").InnerText + ", " + oNodeVersion.SelectSingleNode("UsrProperties/FirstName").InnerText,
                                                            (int)ImagesIndex.User,
                                                            (int)ImagesIndex.User);
                            }
                            else
                            {
                                bError = true;
                            }
                            //Node Organizations
                            TreeNode oTreeNodeOrganizations = new TreeNode();
                            // The Organizations folder is attached to the version even when it
                            // ends up with no children. Each organization node reads
                            // "<OrgDescription> - OrgId: <OrgId> - UOId: <UOId>"; if any of the
                            // three is absent the node keeps empty text and bError is set.
                            // Profiles become children keyed "Profile"+PrfId that show the PrfId.
                            oTreeNodeOrganizations.SelectedImageIndex = (int)ImagesIndex.FolderOrganizations;
                            oTreeNodeOrganizations.ImageIndex = (int)ImagesIndex.FolderOrganizations;
                            oTreeNodeOrganizations.Text = "Organizations";
                            if (oNodeVersion.SelectNodes("Organizations/Organization") != null)
                            {
                                foreach (XmlNode oNodeOrg in oNodeVersion.SelectNodes("Organizations/Organization"))
                                {
                                    TreeNode oTreeNodeOrg = new TreeNode();
                                    oTreeNodeOrg.SelectedImageIndex = (int)ImagesIndex.Organization;
                                    oTreeNodeOrg.ImageIndex = (int)ImagesIndex.Organization;
                                    if (oNodeOrg.SelectSingleNode("OrgDescription") != null && oNodeOrg.SelectSingleNode("OrgId") != null && oNodeOrg.SelectSingleNode("UOId") != null)
                                    {
                                        oTreeNodeOrg.Text = 
                                            oNodeOrg.SelectSingleNode("OrgDescription").InnerText + 
                                            " - OrgId: " + oNodeOrg.SelectSingleNode("OrgId").InnerText + 
                                            " - UOId: " + oNodeOrg.SelectSingleNode("UOId").InnerText;
                                    }
                                    else
                                    {
                                        bError = true;
                                    }
                                    if (oNodeOrg.SelectNodes("Profiles/Profile") != null)
                                    {
                                        foreach (XmlNode oNodeProfile in oNodeOrg.SelectNodes("Profiles/Profile"))
                                        {
                                            oTreeNodeOrg.Nodes.Add("Profile" + oNodeProfile.SelectSingleNode("PrfId").InnerText,
                                                                    oNodeProfile.SelectSingleNode("PrfId").InnerText,
                                                                    (int)ImagesIndex.Profile,
                                                                    (int)ImagesIndex.Profile);
                                        }
                                    }
                                    oTreeNodeOrganizations.Nodes.Add(oTreeNodeOrg);
                                }
                            }
                            //Error en la carga de algún dato
                            if (bError)
                            {
                                // btnSaveLocalCopy strips this exact suffix when deriving the
                                // export name, so the two strings must stay identical.
                                oTreeNodeVersion.Text += " - (ERROR)";
                                woErrores.Append("PngId: " + pPngId + " / ");
                            }
                            oTreeNodeVersion.Nodes.Add(oTreeNodeOrganizations);
                            // Adds under the currently selected node; callers make that the
                            // process root first.
                            tvProcesses.SelectedNode.Nodes.Add(oTreeNodeVersion);
                        }
                    }
                }
                catch
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// Picks the description shown on a process root. First pass: the first Version with Active
        /// "1" and a language list decides, taking its first Language with Default "1"; if none is
        /// marked, the result stays empty without trying other versions. Second pass, only when no
        /// such version exists: among versions that have an Active element, the latest LastUpdate
        /// wins and its last Default "1" language is used. Example: versions A (older) and B
        /// (newer), both Active "0", yield B's default description.
        /// </summary>
        private string GetDefaultDescription(XmlNode pNodeVersions)
        {

            string pszResult = string.Empty;
            bool bDefault = false;
            try
            {
                if (pNodeVersions.SelectNodes("Version") != null)
                { //Description Default
                    foreach (XmlNode oNodeVersion in pNodeVersions.SelectNodes("Version"))
                    {
                        if (oNodeVersion.SelectSingleNode("Active") != null && oNodeVersion.SelectSingleNode("Active").InnerText == "1")
                        {
                            if (oNodeVersion.SelectNodes("Description/Languages/Language") != null)
                            {
                                foreach (XmlNode oNodeLanguage in oNodeVersion.SelectNodes("Description/Languages/Language"))
                                {
                                    if (oNodeLanguage.SelectSingleNode("Default") != null && oNodeLanguage.SelectSingleNode("Default").InnerText == "1")
                                    {
                                        pszResult = oNodeLanguage.SelectSingleNode("Description") != null ? oNodeLanguage.SelectSingleNode("Description").InnerText : string.Empty;
                                        break;
                                    }
                                }
                                bDefault = true;
                                break;
                            }
                        }
                    }
                    //Description Last
                    if (!bDefault)
                    {
                        // new DateTime() is DateTime.MinValue, so the first dated version becomes
                        // the candidate. LastUpdate is read without a null check here, so a
                        // version lacking it throws to the caller.
                        DateTime dMaxDate = new DateTime();
                        foreach (XmlNode oNodeVersion in pNodeVersions.SelectNodes("Version"))
                        {
                            if (oNodeVersion.SelectSingleNode("Active") != null)
                            {
                                DateTime dDateUpdate = DateTime.FromOADate(MergeDateTime(oNodeVersion.SelectSingleNode("LastUpdate/DateValue").InnerText, oNodeVersion.SelectSingleNode("LastUpdate/TimeValue").InnerText));
                                if (dDateUpdate > dMaxDate)
                                {
                                    dMaxDate = dDateUpdate;
                                    if (oNodeVersion.SelectNodes("Description/Languages/Language") != null)
                                    {
                                        foreach (XmlNode oNodeLanguage in oNodeVersion.SelectNodes("Description/Languages/Language"))
                                        {
                                            if (oNodeLanguage.SelectSingleNode("Default") != null && oNodeLanguage.SelectSingleNode("Default").InnerText == "1")
                                            {
                                                pszResult = oNodeLanguage.SelectSingleNode("Description") != null ? oNodeLanguage.SelectSingleNode("Description").InnerText : string.Empty;
                                            }
                                        }
                                    }
                                }                               
                            }
                        }
                    }
                }
                return pszResult;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Walks Parent links until Level 0 and selects that node, raising AfterSelect. Expects a
        /// non-null node; a root node is simply reselected.
        /// </summary>
        private void SelectNodeParent(TreeNode pCurrentSelectedNode)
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
        /// <summary>
        /// Sets toolbar buttons from the selected node's ImageIndex: a version node, active or not,
        /// enables all four; any other node enables only btnRefreshVersions; no selection disables
        /// all four.
        /// </summary>
        private void SetEnabledMenu()
        {
            try
            {
                if (tvProcesses.SelectedNode != null)
                {
                    switch (tvProcesses.SelectedNode.ImageIndex)
                    {
                        case (int)ImagesIndex.Version:
                        case (int)ImagesIndex.VersionActive:
                            btnSaveLocalCopy.Enabled = true;
                            btnSetAsActiveVersion.Enabled = true;
                            btnDeleteVersion.Enabled = true;
                            btnRefreshVersions.Enabled = true;
                            break;
                        default:
                            btnSaveLocalCopy.Enabled = false;
                            btnSetAsActiveVersion.Enabled = false;
                            btnDeleteVersion.Enabled = false;
                            btnRefreshVersions.Enabled = true;
                            break;
                    }
                }
                else
                {
                    btnSaveLocalCopy.Enabled = false;
                    btnSetAsActiveVersion.Enabled = false;
                    btnDeleteVersion.Enabled = false;
                    btnRefreshVersions.Enabled = false;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the sub-process files for an export and returns project-file fragments through
        /// the two ref parameters. Rows with LevelNet 0 or DBNull are skipped. Rows are expected in
        /// level order: whenever a row's level differs from the previous one, one more
        /// "Sub-Processes\" segment is appended, so levels 1, 1, 2 put the first two in
        /// "Sub-Processes\" and the third in "Sub-Processes\Sub-Processes\". Each level change adds
        /// a Folder entry and creates its directory; each row adds a Content entry and saves
        /// &lt;ProcessName&gt;.pbpx and .pbpx.diagram there.
        /// </summary>
        private void CreateSubprocessFiles(DataRowCollection poRows, string pszProjectFolderPath, ref string pszSubprocessContent, ref string pszItemGroupSubprocessFolders)
        {
            string pszSubprocessContentResult = string.Empty;
            string pszItemGroupSubprocessFoldersResult = string.Empty;
            string pszSubfolder = string.Empty;
            string pszFullSubfolderPath = string.Empty;
            string pszAbsoluteSubprocessFilesFolder = string.Empty;
            string pszProcessName;
            int nPreviousLevel = 0;
            int nLevel;

            foreach (DataRow oRow in poRows)
            {
                // DBNull.ToString() is empty, so a null level passes the first test and is
                // excluded by the second; the cast below then needs an int column.
                if (!oRow["LevelNet"].ToString().Equals("0") &&
                     oRow["LevelNet"] != System.DBNull.Value)
                {
                    nLevel = (int)oRow["LevelNet"];
                    pszProcessName = oRow["ProcessName"].ToString();
                    if (nLevel != nPreviousLevel)
                    { //New subprocess-folder
                        nPreviousLevel++;
                        // The relative path grows from "" to "Sub-Processes\" to
                        // "Sub-Processes\Sub-Processes\"; it serves both the Folder and Content
                        // includes and, joined to pszProjectFolderPath, the CreateDirectory call.
                        pszSubfolder = string.Format("{0}{1}\\", pszSubfolder, "Sub-Processes");
                        if (pszItemGroupSubprocessFoldersResult != string.Empty)
                        {
                            pszItemGroupSubprocessFoldersResult += "\n";
                        }
                        pszItemGroupSubprocessFoldersResult += "\t\t" + string.Format("<Folder Include=\"{0}\" />", pszSubfolder);
                        // CreateDirectory also creates missing parents and succeeds when the
                        // folder exists; its FullName is the absolute folder the files are saved
                        // into.
                        pszAbsoluteSubprocessFilesFolder = System.IO.Directory.CreateDirectory(pszProjectFolderPath + pszSubfolder).FullName;
                     }
                    if (pszSubprocessContentResult != string.Empty)
                    {
                        pszSubprocessContentResult += "\n";
                    }
                    // Entries are joined with "\n"; each Content path is relative to the project
                    // folder, e.g. "Sub-Processes\Invoice.pbpx".
                    pszSubprocessContentResult += "\t" + string.Format("<Content Include=\"{0}{1}.pbpx\" />", pszSubfolder, pszProcessName);
                   
                    //Save pbpx
                    XmlDocument oDocResult = new XmlDocument();
                    // The column's bytes are read as UTF-16 (Encoding.Unicode) text, which
                    // CompressionHelper.Decompress turns into the XML loaded here; loading through
                    // XmlDocument before Save makes malformed XML throw instead of being written.
                    string pszValue = Encoding.Unicode.GetString((byte[])oRow["Pbpx"]);
                    oDocResult.LoadXml(CompressionHelper.Decompress(pszValue));
                    oDocResult.Save(string.Format("{0}\\{1}.pbpx", pszAbsoluteSubprocessFilesFolder, pszProcessName));

                    //Save pbpx.diag
                    XmlDocument oDoc = new XmlDocument();
                    // Same decoding for the PbpxDiag column, saved with the ".pbpx.diagram"
                    // extension beside the .pbpx.
                    string pszValueDiag = Encoding.Unicode.GetString((byte[])oRow["PbpxDiag"]);
                    oDoc.LoadXml(CompressionHelper.Decompress(pszValueDiag));
                    oDoc.Save(string.Format("{0}\\{1}.pbpx.diagram", pszAbsoluteSubprocessFilesFolder, pszProcessName));
                }
            }
            if (pszItemGroupSubprocessFoldersResult != string.Empty)
            {
                // Folder entries get their own ItemGroup only when there is at least one; with no
                // sub-processes both outputs stay empty strings.
                pszItemGroupSubprocessFoldersResult = "\t<ItemGroup>\n" + pszItemGroupSubprocessFoldersResult + "\n\t</ItemGroup>";
            }
            pszSubprocessContent = pszSubprocessContentResult;
            pszItemGroupSubprocessFolders = pszItemGroupSubprocessFoldersResult;
        }

        /// <summary>
        /// Opens the exported solution in the running IDE through the DTE automation object:
        /// File.OpenProject with the quoted solution path, then the main .pbpx in its primary view.
        /// The path is quoted because command arguments are split on spaces. Any exception is
        /// swallowed, and the form closes with Cancel whether or not opening worked.
        /// </summary>
        private void AbrirProyecto(string path, string processPath)
        {
            try
            {
                DTE2 applicationObject = Package.GetGlobalService(typeof(_DTE)) as DTE2;

                path = "\"" + path + "\"";
                applicationObject.ExecuteCommand("File.OpenProject", path);
                applicationObject.ItemOperations.OpenFile(processPath, EnvDTE.Constants.vsViewKindPrimary);
            }
            catch (Exception) { }
            finally
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        #endregion

        /// <summary>
        /// Exports the selected version as a local project. The name is the node text without " -
        /// (ERROR)", so "Version 3 - Orders - (ERROR)" becomes "Version 3 - Orders", or
        /// "NewBusinessProcess" for empty text. Ids come from the Tag via TryParse, so unparsable
        /// text becomes 0. Row 0 of the first table supplies the main pbpx (column 0) and diagram
        /// (column 1); rows with non-zero LevelNet are sub-processes. It writes
        /// &lt;folder&gt;\&lt;name&gt;\&lt;name&gt;.pbdsln and, under
        /// &lt;folder&gt;\&lt;name&gt;\&lt;name&gt;\, the .pbdproj, .pbpx, .pbpx.diagram and
        /// sub-process folders, then offers to open the solution.
        /// </summary>
        private void btnSaveLocalCopy_Click(object sender, EventArgs e)
        {
            Service.PxyService oJalrevikSvc = null;
            DataSet oDataSet = null;
            string pszName = string.Empty;

            try
            {
                if (tvProcesses.SelectedNode != null)
                {
                    if ((tvProcesses.SelectedNode.ImageIndex == (int)ImagesIndex.Version || tvProcesses.SelectedNode.ImageIndex == (int)ImagesIndex.VersionActive))
                    {
                        if (tvProcesses.SelectedNode.Text != "")
                        {
                            if (tvProcesses.SelectedNode.Text.EndsWith(" - (ERROR)"))
                                pszName = tvProcesses.SelectedNode.Text.Substring(0, tvProcesses.SelectedNode.Text.Length - " - (ERROR)".Length);
                            else
                                pszName = tvProcesses.SelectedNode.Text;
                        }
                        else
                        {
                            pszName = "NewBusinessProcess";
                        }


                        List<string[]> oTag = new List<string[]>();
                        oTag = (List<string[]>)tvProcesses.SelectedNode.Tag;
                        int nIdProcess = 0;
                        int nIdVersion = 0;
                        int.TryParse(oTag[0][1], out nIdProcess);
                        int.TryParse(oTag[1][1], out nIdVersion);
                        oJalrevikSvc = new Service.PxyService();
                        oDataSet = new DataSet();                        
                        oDataSet = oJalrevikSvc.BusinessProcessBPMNGetOne(nIdProcess, nIdVersion);

                        if (oDataSet.Tables.Count > 0)
                        {
                            if (oDataSet.Tables[0].Rows.Count > 0)
                            {
                                string pszSubprocessContent = string.Empty;
                                string pszItemGroupSutprocessFolders = string.Empty;                            

                                // Cancelling the folder dialog writes nothing and shows no
                                // message.
                                if (fbDialogSaveProcess.ShowDialog() == DialogResult.OK)
                                {
                                    string pszFolderPath = fbDialogSaveProcess.SelectedPath;
                                    // Solution template: NAME* becomes the process name,
                                    // NAMEFOLDER* the project folder name (the same text) and
                                    // GUID* a new Guid; each Replace call changes every occurrence
                                    // in the text.
                                    string sln =
@"
Microsoft Visual Studio Solution File, Format Version 10.00
# Jalrevik Designer Savia Solution File, Format Version 6.00
Project(""{E5984305-B121-4139-93ED-A48961FF872A}"") = ""NAME*"", ""NAMEFOLDER*\NAME*.pbdproj"", ""{GUID*}""
EndProject
Global
	GlobalSection(SolutionConfigurationPlatforms) = preSolution
		Debug|Any CPU = Debug|Any CPU
		Release|Any CPU = Release|Any CPU
	EndGlobalSection
	GlobalSection(ProjectConfigurationPlatforms) = postSolution
		{GUID*}.Debug|Any CPU.ActiveCfg = Debug|Any CPU
		{GUID*}.Debug|Any CPU.Build.0 = Debug|Any CPU
		{GUID*}.Release|Any CPU.ActiveCfg = Release|Any CPU
		{GUID*}.Release|Any CPU.Build.0 = Release|Any CPU
	EndGlobalSection
	GlobalSection(SolutionProperties) = preSolution
		HideSolutionNode = FALSE
	EndGlobalSection
EndGlobal";
                                    // Project template: [SUBPROCESSCONTENT*] sits inside the main
                                    // ItemGroup and [ITEMGROUPSUBPROCESSFOLDER*] after it; both
                                    // are filled from CreateSubprocessFiles output or erased when
                                    // it returns empty strings.
                                    string projfile =
@"<Project DefaultTargets=""Build"" xmlns=""http://schemas.microsoft.com/developer/msbuild/2003"">
  <PropertyGroup>
    <Configuration Condition="" '$(Configuration)' == '' "">Debug</Configuration>
    <SchemaVersion>2.0</SchemaVersion>
    <ProjectGuid>{GUID*}</ProjectGuid>
    <OutputType>Library</OutputType>
    <RootNamespace>NAME*</RootNamespace>
    <AssemblyName>NAME*</AssemblyName>
    <Name>NAME*</Name>
  </PropertyGroup>
  <PropertyGroup Condition="" '$(Configuration)' == 'Debug' "">
    <DebugSymbols>true</DebugSymbols>
    <OutputPath>bin\Debug\</OutputPath>
    <EnableUnmanagedDebugging>false</EnableUnmanagedDebugging>
  </PropertyGroup>
  <PropertyGroup Condition="" '$(Configuration)' == 'Release' "">
    <DebugSymbols>true</DebugSymbols>
    <OutputPath>bin\Release\</OutputPath>
    <EnableUnmanagedDebugging>false</EnableUnmanagedDebugging>
  </PropertyGroup>
  <ItemGroup>[SUBPROCESSCONTENT*]
    <Content Include=""NAME*.pbpx"">
      <SubType>Content</SubType>
    </Content>
  </ItemGroup>[ITEMGROUPSUBPROCESSFOLDER*]
  <Import Project=""$(MSBuildBinPath)\Microsoft.CSharp.targets"" />
</Project>";
                                    // Replacing "NAME*" leaves "NAMEFOLDER*" untouched, since that
                                    // token has "F" after "NAME", so the order of these Replace
                                    // calls does not matter.
                                    string sln_result = sln.Replace("NAME*", pszName);
                                    sln_result = sln_result.Replace("GUID*", Guid.NewGuid().ToString());

                                    string proj_result = projfile.Replace("NAME*", pszName);
                                    proj_result = proj_result.Replace("GUID*", Guid.NewGuid().ToString());

                                    string pszProjectFolderName = pszName;
                                    sln_result = sln_result.Replace("NAMEFOLDER*", pszProjectFolderName);

                                    //Creamos directorio raiz del proyecto con el nombre del proyecto
                                    System.IO.Directory.CreateDirectory(pszFolderPath + "\\" + pszProjectFolderName);
                                    
                                    //Creamos directorio donde se compilara el proyecto
                                    System.IO.Directory.CreateDirectory(
                                        pszFolderPath + "\\" + pszProjectFolderName + "\\" + pszProjectFolderName);

                                    //Guardamos sln
                                    System.IO.StreamWriter sw = new System.IO.StreamWriter(
                                        pszFolderPath + "\\" + pszProjectFolderName + "\\" + pszName + ".pbdsln",
                                        false,
                                        new UTF8Encoding(true));
                                    // The solution is written with a UTF-8 byte order mark
                                    // (UTF8Encoding(true)); the project writer below uses the
                                    // StreamWriter default of UTF-8 without one.
                                    sw.WriteLine(sln_result);
                                    sw.Close();
                                    sw = null;

                                    //Creamos archivos para los subprocesos
                                    CreateSubprocessFiles(
                                        oDataSet.Tables[0].Rows, 
                                        pszFolderPath + "\\" + pszProjectFolderName + "\\" + pszProjectFolderName + "\\", 
                                        ref pszSubprocessContent,
                                        ref pszItemGroupSutprocessFolders);
                                    // The leading "\n" puts inserted entries on new lines after
                                    // "<ItemGroup>" and "</ItemGroup>"; empty fragments simply
                                    // erase the placeholders.
                                    if (pszSubprocessContent != string.Empty)
                                        pszSubprocessContent = "\n" + pszSubprocessContent;
                                    if (pszItemGroupSutprocessFolders != string.Empty)
                                        pszItemGroupSutprocessFolders = "\n" + pszItemGroupSutprocessFolders;
                                    proj_result = proj_result.Replace("[SUBPROCESSCONTENT*]", pszSubprocessContent);
                                    proj_result = proj_result.Replace("[ITEMGROUPSUBPROCESSFOLDER*]", pszItemGroupSutprocessFolders);

                                    //Guardamos Project
                                    System.IO.StreamWriter projectWriter = new System.IO.StreamWriter(
                                        pszFolderPath + "\\" + pszProjectFolderName + "\\" + pszProjectFolderName + "\\" + pszName + ".pbdproj");
                                    projectWriter.WriteLine(proj_result);
                                    projectWriter.Close();
                                    projectWriter = null;

                                    //Guardamos pbpx del proceso principal
                                    XmlDocument oDocResult = new XmlDocument();
                                    // Decoded the same way as the sub-process columns: bytes read
                                    // as UTF-16 text, decompressed, parsed as XML and saved as
                                    // <name>.pbpx in the inner project folder.
                                    string pszResultValue = System.Text.Encoding.Unicode.GetString((byte[])oDataSet.Tables[0].Rows[0][0]);
                                    oDocResult.LoadXml(CompressionHelper.Decompress(pszResultValue));
                                    oDocResult.Save(
                                        pszFolderPath + "\\" + pszProjectFolderName + "\\" + pszProjectFolderName + "\\" + pszName + ".pbpx");

                                    //Guardamos diagrama del proceso principal
                                    XmlDocument oDoc = new XmlDocument();
                                    string pszDiagValue = System.Text.Encoding.Unicode.GetString((byte[])oDataSet.Tables[0].Rows[0][1]);
                                    oDoc.LoadXml(CompressionHelper.Decompress(pszDiagValue));
                                    oDoc.Save(
                                        pszFolderPath + "\\" + pszProjectFolderName + "\\" + pszProjectFolderName + "\\" + pszName + ".pbpx.diagram");
                                    
                                    
                                    // Paths for AbrirProyecto: the solution in the outer folder
                                    // and the main process file in the inner project folder.
                                    string path = pszFolderPath + "\\" + pszProjectFolderName + "\\" + pszName + ".pbdsln";
                                    string processPath = pszFolderPath + "\\" + pszProjectFolderName + "\\" + pszProjectFolderName + "\\" + pszName + ".pbpx";

                                    //Mostramos dialogo para abrir el proyecto
                                    string pszSaveResult = m_oResources.GetString("zProcessSave1") + " '" + pszName + "' " + m_oResources.GetString("zProcessSave2");
                                    pszSaveResult = pszSaveResult + System.Environment.NewLine + System.Environment.NewLine + m_oResources.GetString("zProcessOpen");
                                    // Yes closes the form through AbrirProyecto's finally block;
                                    // No leaves the form open.
                                    if (MessageBox.Show(pszSaveResult, "Business Process Designer BPMN", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        AbrirProyecto(path, processPath);
                                    }
                                }
                            }
                            else
                            {
                                // An empty first table shows the zProcessSave3 message instead; a
                                // DataSet with no tables shows nothing.
                                string pszSaveResult = m_oResources.GetString("zProcessSave1") + " '" + pszName + "' " + m_oResources.GetString("zProcessSave3");
                                MessageBox.Show(pszSaveResult, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Administrador de Procesos de Negocio", "btnSaveLocalCopy_Click", ex.Message);
                MessageBox.Show(ex.Message, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container that owns the ImageList created with it in InitializeComponent and is disposed
        /// in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip tsProcessMng;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView tvProcesses;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ToolStripButton btnSaveLocalCopy;
        private System.Windows.Forms.ToolStripButton btnSetAsActiveVersion;
        private System.Windows.Forms.ToolStripButton btnDeleteVersion;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnRefreshVersions;
        private System.Windows.Forms.ToolStripButton btnRefreshAllBusinessProcesses;
        private System.Windows.Forms.ImageList imageListProcess;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Only RunWorkerAsync and IsBusy are used; it reports no progress and supports no
        /// cancellation.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgWorkerProcess;
        private System.Windows.Forms.FolderBrowserDialog fbDialogSaveProcess;
        private System.Windows.Forms.ProgressBar pgrbConnection;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: sets the image keys cog.png through OrgProfile.png at indexes 0 to 9 to
        /// match ImagesIndex, makes btnClose the CancelButton, and wires the toolbar, tree
        /// selection, worker and Load events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProcessManager));
            this.tsProcessMng = new System.Windows.Forms.ToolStrip();
            this.btnSaveLocalCopy = new System.Windows.Forms.ToolStripButton();
            this.btnSetAsActiveVersion = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteVersion = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRefreshAllBusinessProcesses = new System.Windows.Forms.ToolStripButton();
            this.btnRefreshVersions = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tvProcesses = new System.Windows.Forms.TreeView();
            this.imageListProcess = new System.Windows.Forms.ImageList(this.components);
            this.btnClose = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.bgWorkerProcess = new System.ComponentModel.BackgroundWorker();
            this.fbDialogSaveProcess = new System.Windows.Forms.FolderBrowserDialog();
            this.pgrbConnection = new System.Windows.Forms.ProgressBar();
            this.tsProcessMng.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tsProcessMng
            // 
            this.tsProcessMng.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsProcessMng.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSaveLocalCopy,
            this.btnSetAsActiveVersion,
            this.btnDeleteVersion,
            this.toolStripSeparator1,
            this.btnRefreshAllBusinessProcesses,
            this.btnRefreshVersions});
            resources.ApplyResources(this.tsProcessMng, "tsProcessMng");
            this.tsProcessMng.Name = "tsProcessMng";
            // 
            // btnSaveLocalCopy
            // 
            resources.ApplyResources(this.btnSaveLocalCopy, "btnSaveLocalCopy");
            this.btnSaveLocalCopy.Name = "btnSaveLocalCopy";
            this.btnSaveLocalCopy.Click += new System.EventHandler(this.btnSaveLocalCopy_Click);
            // 
            // btnSetAsActiveVersion
            // 
            resources.ApplyResources(this.btnSetAsActiveVersion, "btnSetAsActiveVersion");
            this.btnSetAsActiveVersion.Name = "btnSetAsActiveVersion";
            this.btnSetAsActiveVersion.Click += new System.EventHandler(this.btnSetAsActiveVersion_Click);
            // 
            // btnDeleteVersion
            // 
            resources.ApplyResources(this.btnDeleteVersion, "btnDeleteVersion");
            this.btnDeleteVersion.Name = "btnDeleteVersion";
            this.btnDeleteVersion.Click += new System.EventHandler(this.btnDeleteVersion_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // btnRefreshAllBusinessProcesses
            // 
            resources.ApplyResources(this.btnRefreshAllBusinessProcesses, "btnRefreshAllBusinessProcesses");
            this.btnRefreshAllBusinessProcesses.Name = "btnRefreshAllBusinessProcesses";
            this.btnRefreshAllBusinessProcesses.Click += new System.EventHandler(this.btnRefreshAllBusinessProcesses_Click);
            // 
            // btnRefreshVersions
            // 
            resources.ApplyResources(this.btnRefreshVersions, "btnRefreshVersions");
            this.btnRefreshVersions.Name = "btnRefreshVersions";
            this.btnRefreshVersions.Click += new System.EventHandler(this.btnRefreshVersions_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tvProcesses
            // 
            resources.ApplyResources(this.tvProcesses, "tvProcesses");
            this.tvProcesses.ImageList = this.imageListProcess;
            this.tvProcesses.ItemHeight = 18;
            this.tvProcesses.Name = "tvProcesses";
            this.tvProcesses.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvProcesses_AfterSelect);
            // 
            // imageListProcess
            // 
            this.imageListProcess.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListProcess.ImageStream")));
            this.imageListProcess.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListProcess.Images.SetKeyName(0, "cog.png");
            this.imageListProcess.Images.SetKeyName(1, "versionactive.png");
            this.imageListProcess.Images.SetKeyName(2, "version.png");
            this.imageListProcess.Images.SetKeyName(3, "descriptions.png");
            this.imageListProcess.Images.SetKeyName(4, "description.png");
            this.imageListProcess.Images.SetKeyName(5, "calendar.png");
            this.imageListProcess.Images.SetKeyName(6, "User.png");
            this.imageListProcess.Images.SetKeyName(7, "folderOrganizations.png");
            this.imageListProcess.Images.SetKeyName(8, "house.png");
            this.imageListProcess.Images.SetKeyName(9, "OrgProfile.png");
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // bgWorkerProcess
            // 
            this.bgWorkerProcess.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerProcess_DoWork);
            this.bgWorkerProcess.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerProcess_RunWorkerCompleted);
            // 
            // pgrbConnection
            // 
            resources.ApplyResources(this.pgrbConnection, "pgrbConnection");
            this.pgrbConnection.Name = "pgrbConnection";
            this.pgrbConnection.Step = 100;
            // 
            // frmProcessManager
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.pgrbConnection);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tvProcesses);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tsProcessMng);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProcessManager";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmProcessManager_Load);
            this.tsProcessMng.ResumeLayout(false);
            this.tsProcessMng.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
