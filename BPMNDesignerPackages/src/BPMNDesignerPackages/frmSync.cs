/*
 * Dialog that publishes the open BPMN project as a process version on the server currently
 * selected in the server explorer tool window. The caller sets the XML and string properties
 * (NodeServers, NodePBPPetris, NodeOrganizations and the others) before showing the form; the
 * constructor first checks an activation file through a late-bound COM encoder. On Load, Cargar
 * matches the selected server against NodeServers, fills the version grid and decides whether the
 * update button and the organizations dialog are offered. The New and Update buttons build a fresh
 * Servers node and write it into the process scheme, then call the service proxy to store the
 * process, its compressed BPMN files (the main process plus every Sub-Processes file) and its
 * business-rule states. GuardarCambiosXML then reloads the saved .pbpx from disk so the properties
 * match the file again. Every failure is written to a text log through oSaveLog; some are rethrown
 * and others are shown in a message box.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Elrevio.LorneZa.Helpers.Exeptions;
using Microsoft.VisualStudio.Shell;
using BPMNDesignerPackages.Base;
using System.Globalization;
using System.Threading;
using System.IO;
using EnvDTE;
using System.Xml;
using System.Web;
using Elrevio.LorneZa.Helpers.Compression;
using System.Collections.Generic;
using Elrevio.LorneZa.Controls;
using JALREVIK.BPMSuite.Common.Entities.DesignerServers;

using Microsoft.VisualStudio.Shell.Interop;
using BPMNDesignerPackages.Service;
using BPMNDesignerPackages.ServersExplorer;
using Microsoft.Win32;
using System.Diagnostics;

/// <summary>
/// This namespace aggregates all the packages who implements the controlers
/// for the BPMN model
/// </summary>
namespace BPMNDesignerPackages
{
    /// <summary>
    /// windwos form for the process synchronization
    /// </summary>
    public partial class frmSync : DesignerForm
    {
        #region Variables Declaration

        /// <summary>
        /// Log file used by every catch block in this form: the AppDomain base directory with any
        /// "PackagesToLoad" segment removed, followed by the log file name.
        /// </summary>
        private string const_LogPath = AppDomain.CurrentDomain.BaseDirectory.Replace("PackagesToLoad", "") + "\\BPMNLOG.txt";
        /// <summary>
        /// One logger shared by all handlers; each call passes the log path, a source, the form
        /// name, the failing step and the exception message.
        /// </summary>
        Jalrevik.TeldeRa.Parser.BPMNSaveLog oSaveLog = new Jalrevik.TeldeRa.Parser.BPMNSaveLog();
        /// <summary>
        /// Taken from the global service provider when the form is built; Cargar sets it to null
        /// once it is done and fetches it again on its next call if it is null.
        /// </summary>
        DTE dte = (DTE)Package.GetGlobalService(typeof(DTE));

        /// <summary>
        /// Running document table passed to the constructor; GuardarCambiosXML asks it to
        /// force-save every open document and throws InvalidOperationException if it was never
        /// supplied.
        /// </summary>
        IVsRunningDocumentTable rdtService;
        /// <summary>
        /// Server selected in the server explorer; Cargar refreshes it on each call and clears it
        /// when finished.
        /// </summary>
        ServersServer oCurrentServer = new ServersServer();
        /// <summary>
        /// Backing field for NodeServers, a Servers XML document. NuevaVersion and
        /// ActualizarVersionSeleccionada replace it with a single Server node built by
        /// GenNodeServer, and Cargar sets it to null at its end.
        /// </summary>
        XmlDocument nodeServers;
        /// <summary>
        /// Backing field for NodePBPPetris, the decoded process scheme; AddNodeServerToPetris and
        /// Cargar edit its Synchronize section in place, and its OuterXml is what the service
        /// stores.
        /// </summary>
        XmlDocument nodePBPPetris;
        /// <summary>
        /// Organizations XML fragment; GenNodeServer appends it inside each Server node, and the
        /// organizations dialog replaces it.
        /// </summary>
        string strNodeOrganizations;
        string strNodePBPX;
        string strNodePBPXDiagram;
        string strNodeBRules;
        string strStartLinks;
        /// <summary>
        /// Server URL built by Cargar from the selected server's name; it is compared with each
        /// ServerId and sent as the server URL on add and update.
        /// </summary>
        string strServerName = "";
        /// <summary>
        /// Process id on the server; zero means none is assigned yet, so NuevaVersion requests a
        /// new one.
        /// </summary>
        int intPngId;
        /// <summary>
        /// Set to 1 when Cargar has already opened the organizations dialog because NodeServers was
        /// null, so the empty-grid branch does not open it a second time.
        /// </summary>
        int intLoadOrganization;
        /// <summary>
        /// Passed to the organizations dialog; btnProfInOrg_Click always sets it to 1 first.
        /// </summary>
        int AutoCheckChild;
        WinServersExplorer oServerExplorer;
        /// <summary>
        /// Project folder that holds subprocess files; GetSubprocess matches it by name, and the
        /// number of times it appears in a file's path gives the nesting level.
        /// </summary>
        const string SUBPROCESSES_FOLDERNAME = "Sub-Processes";

        #endregion

        /// <summary>
        /// Result returned by the Close button. It starts as Ignore and becomes OK only after an
        /// add or update gets through its steps; Cargar sets it back to Ignore when no server is
        /// selected.
        /// </summary>
        private DialogResult frmSyncResult;
       
        #region Delegate Method
        #endregion

        #region Constructors

        //the windows form constructor
        public frmSync(IVsRunningDocumentTable ordtService)
        {
            // Stored before anything else so that GuardarCambiosXML can save through it later.
            rdtService = ordtService;

            InitializeComponent();
            // Both cultures are forced to es-ES, so number text is formatted and parsed with a
            // comma as the decimal separator; GenNodeServer's date split and the resource lookups
            // depend on this.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);

            // Resource manager for the runtime type; every localized message in this form is read
            // from it with GetString.
            this.m_oResources = new System.ComponentModel.ComponentResourceManager(this.GetType());
            frmSyncResult = DialogResult.Ignore;

            String sTemp = String.Empty;
            String FileName;
            Type oType;
            Object[] strActiveData = new Object[1];
            Object oEncoder = null;
            FileStream fRegistro;
            StreamReader oReader;

            try
            {
                sTemp = "";
                // Activation file name; the file is read from the Windows system folder.
                FileName = "DSG6000.bin";

                strActiveData[0] = sTemp;
                // Opened read-only; a missing file or missing access throws straight to the outer
                // catch, which shows the bad-signature message.
                fRegistro = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\" + FileName, FileMode.Open, FileAccess.Read);
                oReader = new StreamReader(fRegistro);
                sTemp = oReader.ReadToEnd();
                oReader.Close();
                fRegistro.Close();

                strActiveData[0] = sTemp;
                // The encoder is created from its ProgID and its validation method is called
                // through late binding, with the file text as its only argument; the returned
                // string replaces sTemp.
                oType = Type.GetTypeFromProgID("JalrevikSDE60.Encoder");
                oEncoder = Activator.CreateInstance(oType);
                sTemp = oType.InvokeMember("SingValidate",
                                                     System.Reflection.BindingFlags.InvokeMethod, null,
                                                     oEncoder, strActiveData).ToString();

                bool licenseExpired = false;
                bool licenseCorrupted = false;

                // A blank result skips the date checks; an exactly empty result is caught by the
                // test further down.
                if (!string.IsNullOrEmpty(sTemp.Trim()))
                {
                    try
                    {
                        int intPos = 0;
                        intPos = 0;
                        // The XML ends at the closing Licenses tag, and 11 is that tag's length,
                        // so the tag is kept in the substring. If the tag is missing, IndexOf
                        // gives -1, the first 10 characters fail to parse, the inner catch
                        // swallows the error and both flags stay false.
                        intPos = sTemp.IndexOf("</Licenses>");

                        XmlDocument xmlSerial = new XmlDocument();
                        xmlSerial.LoadXml(sTemp.Substring(0, intPos + 11));

                        // An EnabledCount of "-1" turns off the date checks; any other value is
                        // read as an OLE Automation date, as is InstallDate.
                        if (xmlSerial.SelectSingleNode("//Services/Service[SvcId='DUEDATE']/EnabledCount").InnerText != "-1")
                        {
                            DateTime dtInstall = DateTime.FromOADate(double.Parse(xmlSerial.SelectSingleNode("//MachineData/InstallDate").InnerText));
                            DateTime dtExpires = DateTime.FromOADate(double.Parse(xmlSerial.SelectSingleNode("//Services/Service[SvcId='DUEDATE']/EnabledCount").InnerText));
                            // Expired when today is later than the due date; corrupted when the
                            // install date lies in the future. For example, install 45010 with
                            // today 45000 gives corrupted.
                            licenseExpired  = DateTime.Compare(DateTime.Today, dtExpires) > 0;
                            licenseCorrupted = DateTime.Compare(dtInstall, DateTime.Today) > 0;
                        }
                    }
                    catch
                    {
                        // Bad XML doc
                    }
                }
                oEncoder = null;
                oType = null;
                strActiveData = null;

                // The message is chosen by the first condition that holds, in this order: empty
                // result, expired, corrupted.
                if (sTemp == "" || licenseExpired || licenseCorrupted)
                {
                    string mjeShow = string.Empty;
                    if (sTemp == "")
                    {
                        mjeShow = m_oResources.GetString("zActivationDataInvalid");
                    }
                    else if (licenseExpired)
                    {
                        mjeShow = m_oResources.GetString("zExpired");
                    }
                    else if (licenseCorrupted)
                    {
                        mjeShow = m_oResources.GetString("zCorrupted");
                    }

                    MessageBox.Show(mjeShow, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // Modal activation dialog. If the product is still not active after it closes,
                    // every process whose name starts with the designer prefix is killed, which
                    // includes this one if its name matches.
                    FrmActivation frmActivation = new FrmActivation();

                    frmActivation.ShowDialog();

                    if (!frmActivation.ProductActive)
                    {
                        foreach (System.Diagnostics.Process ooMyProc in System.Diagnostics.Process.GetProcesses())
                        {
                            if (ooMyProc.ProcessName.StartsWith("BPMNDesigner"))
                            {
                                ooMyProc.Kill();
                            } //if (ooMyProc.ProcessName.StartsWith("BPMNDesigner"))
                        }//foreach (Process ooMyProc in System.Diagnostics.Process.GetProcesses())
                    }//if (!frmActivation.ProductActive)

                    // The reference is released only after ProductActive has been read.
                    frmActivation = null;
                }//if (sTemp == "")
            }
            catch (Exception)
            {
                // Reached on any exception in the check above (file, COM type, invocation or
                // comparison). Before the activation dialog opens, ValidarPermisoAdministrador
                // must confirm the registry key; if it returns false, the constructor ends without
                // the dialog.
                MessageBox.Show(m_oResources.GetString("zActivationBadSignature"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (!this.ValidarPermisoAdministrador())
                {
                    return;
                }

                // Same activation flow as the invalid-data branch: a modal dialog, then killing
                // the matching processes if activation did not succeed.
                FrmActivation frmActivation = new FrmActivation();

                frmActivation.ShowDialog();

                if (!frmActivation.ProductActive)
                {
                    foreach (System.Diagnostics.Process ooMyProc in System.Diagnostics.Process.GetProcesses())
                    {
                        if (ooMyProc.ProcessName.StartsWith("BPMNDesigner"))
                        {
                            ooMyProc.Kill();
                        } //if (ooMyProc.ProcessName.StartsWith("BPMNDesigner"))
                    }//foreach (Process ooMyProc in System.Diagnostics.Process.GetProcesses())
                }//if (!frmActivation.ProductActive)
                frmActivation = null;
            }
        }
        
        /// <summary>
        /// Returns true when the license key under HKLM can be opened for writing and has a Version
        /// value. Otherwise it tries to relaunch the executable through the "runas" verb; if the
        /// launch starts, this process exits at once, and if it throws, false is returned.
        /// </summary>
        private bool ValidarPermisoAdministrador()
        {
            bool existe = true;
            RegistryKey oKey;
            try
            {
                // The key is opened writable. A null key (missing) or an exception (no write
                // access) both land in the catch, because GetValue on null throws.
                oKey = Registry.LocalMachine.OpenSubKey(@"Software\Jalrevik Technology\Suite\Licenses\DSG6000", true);
                String sVersion = oKey.GetValue("Version").ToString();
            }
            catch
            {
                existe = false;
            }//catch

            if (existe)
            {
                return true;
            }//if (existe)

            bool blnContinue = false;

            // Restart the application as Administrator
            System.Diagnostics.ProcessStartInfo processInfo = new System.Diagnostics.ProcessStartInfo();
            // UseShellExecute must be true for the "runas" verb to take effect.
            processInfo.UseShellExecute = true;
            processInfo.WorkingDirectory = System.Environment.CurrentDirectory;
            processInfo.FileName = System.Windows.Forms.Application.ExecutablePath;
            processInfo.Verb = "runas";  // Use the 'Run As' environment
            try
            {
                // blnContinue is set only after Start returns, so the finally block ends this
                // process only when the new one was launched.
                System.Diagnostics.Process.Start(processInfo);
                blnContinue = true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // No need to continue running this process since the administrator
                // version of the process is now being run. If we had continued we
                // would have seen 2 windows open
                if (blnContinue)
                {
                    // Environment.Exit terminates the process without returning.
                    Environment.Exit(0);
                    Application.Exit();
                }
            }//finally

            return false;
        }//private bool ValidarPermisoAdministrador()

        #endregion

        #region Properties

        /// <summary>
        /// servers node
        /// </summary>
        public XmlDocument NodeServers
        {
            // Read by Cargar, AddNodeServerToPetris and AddNodeServerToBPMN; GuardarCambiosXML
            // assigns it from the main file's serversInfo attribute, or null when that attribute
            // is missing or empty.
            get
            {
                return nodeServers;
            }
            set
            {
                if (value == null)
                {
                    nodeServers = new XmlDocument();
                }
                nodeServers = value;
            }
        }

        /// <summary>
        /// Petsri node
        /// </summary>
        public XmlDocument NodePBPPetris
        {
            // Must be set before the form loads, because Cargar, GetPngDescription and
            // AddNodeServerToPetris query it with absolute XPath under BPDefinition.
            get
            {
                return nodePBPPetris;
            }
            set
            {
                if (value == null)
                {
                    nodePBPPetris = new XmlDocument();
                }
                nodePBPPetris = value;
            }
        }

        /// <summary>
        /// (Node) Organizations 
        /// </summary>
        public string NodeOrganizations
        {
            // Organizations fragment with profiles and menu items. Cargar refreshes it from the
            // scheme, and the organizations dialog returns its edited form.
            get
            {
                return strNodeOrganizations;
            }
            set
            {
                strNodeOrganizations = value;
            }
        }

        /// <summary>
        /// start links
        /// </summary>
        public string StarLinks
        {
            // Start links of subprocesses taken from the startLinksSubPro attribute; only the
            // main-process entry sends them.
            get
            {
                return strStartLinks;
            }
            set
            {
                strStartLinks = value;
            }
        }

        /// <summary>
        /// node pbpx
        /// </summary>
        public string NodePBPX
        {
            // Full XML of the main .pbpx file; AddNodeServerToBPMN rewrites its serversInfo
            // attribute before the BPMN list is built.
            get
            {
                return strNodePBPX;
            }
            set
            {
                strNodePBPX = value;
            }
        }

        /// <summary>
        /// the pbpx node diagram
        /// </summary>
        public string NodePBPXDiagram
        {
            // XML of the main process's ".diagram" companion file, sent compressed next to the
            // main definition.
            get
            {
                return strNodePBPXDiagram;
            }
            set
            {
                strNodePBPXDiagram = value;
            }
        }

        /// <summary>
        /// the business rules node
        /// </summary>
        public string NodeBRules
        {
            // Rule states as '|'-separated entries of the form "a^b". For example, "12^3|15^0"
            // leads to BusinessRulesStateAdd(12, PngId, 0, version, 3) and then (15, PngId, 0,
            // version, 0).
            get
            {
                return strNodeBRules;
            }
            set
            {
                strNodeBRules = value;
            }
        }

        /// <summary>
        /// the process id 
        /// </summary>
        public int PngId
        {
            // Zero means the process has no id on the server yet.
            get
            {
                return intPngId;
            }
            set
            {
                intPngId = value;
            }
        }
        #endregion

        #region  Event Handlers

        /// <summary>
        /// form load function
        /// </summary>
        /// <param name="sender">event source</param>
        /// <param name="e">event source</param>
        private void frmSync_Load(object sender, EventArgs e)
        {
            try
            {
                // The columns are rebuilt before Cargar fills any rows, because
                // FillAllSyncVersions casts cell 1 to TextAndImageCell, which only the rebuilt
                // columns provide.
                AddColumnsgridAllVersions();
                lblActiveConnection.Text = "";
                lblBusinessProcess.Text = "";
                Cargar();
            }
            catch (Exception oError)
            {
                // Logged and then rethrown, so a load failure still reaches the caller of Show or
                // ShowDialog.
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Sincronizacion", "carga de versiones sincronizadas", oError.Message);
                throw;
            }//catch
        }

        //the closing form event
        private void btnClose_Click(object sender, EventArgs e)
        {
            ISrvDesigner oDesignerSrv = Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;
            // Hides the tool window with this GUID before the dialog closes.
            oDesignerSrv.ShowWindow("028b6225-e1ac-41ec-9c93-883a724f5a50", false);
            oDesignerSrv = null;

            //FormEventResult
            this.DialogResult = frmSyncResult;
            // DialogResult is set just above, from frmSyncResult, so the caller sees OK only after
            // a successful add or update.
            this.Close();
        }

        #endregion

        #region Functions

        /// <summary>
        /// save the document changes
        /// </summary>
        private void GuardarCambiosXML()
        {
            // Culture is set again because this runs after service calls and dialogs that may have
            // changed the thread's culture.
            string culture = "es-ES";
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(culture, false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture, false);

            XmlDocument oXmlMainProcess = new XmlDocument();
            XmlDocument oXmlFilePetriPBP = new XmlDocument();

            DTE dte = (DTE)Package.GetGlobalService(typeof(DTE));
            XmlDocument oXmlFilePetriPBPX = new XmlDocument();
            XmlDocument oXmlFilePetriProcess = new XmlDocument();

            #region Designer Servers

            // Skipped when the form's DialogResult is Ignore. Otherwise the server explorer tool
            // window is shown and receives the current NodeServers XML, with HasChange set to 1
            // only when there is XML to send.
            if (this.DialogResult != DialogResult.Ignore)
            {
                ISrvDesigner oDesignerSrv = Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;
                oDesignerSrv.ShowWindow("F12EB551-B64D-4DE8-BA10-B3BC8B0C5DDE", false);
                oDesignerSrv = null;

                WinServersExplorer oServerExplorer;
                // Windows in the DTE automation model are indexed from 1, hence the loop bounds;
                // the first window whose ObjectKind matches is used.
                for (int i = 1; i <= dte.Windows.Count; i++)
                {
                    if (dte.Windows.Item(i).ObjectKind.ToString() == "{F12EB551-B64D-4DE8-BA10-B3BC8B0C5DDE}")
                    {
                        oServerExplorer = (WinServersExplorer)dte.Windows.Item(i).Object;
                        oServerExplorer.DesignerServerExplorer.HasChange = 0;
                        if (this.NodeServers != null)
                        {
                            oServerExplorer.GetNodeServers = this.NodeServers.OuterXml;
                            oServerExplorer.DesignerServerExplorer.HasChange = 1;
                        }
                        oServerExplorer = null;
                        break;
                    }
                }
            }
            #endregion

            #region Main Process

            // Saving goes ahead only if the main .pbpx is open in an editor; otherwise a warning
            // is shown and none of the properties are refreshed.
            bool bol_In = false;
            ProjectItem item = GetMainProcess();

            if (item != null)
            {
                foreach (Document doc in dte.Documents)
                {
                    if (doc.FullName == item.Properties.Item("FullPath").Value.ToString())
                    {
                        bol_In = true;
                    }
                }
            }
            if (!bol_In)
            {
                MessageBox.Show(BPMNDesignerPackages.Properties.Resources.zMainProcess, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (this.rdtService == null)
            {
                throw new InvalidOperationException("Could not get the RDT Service");
            }
            // Force-saves every document in the running document table so the files loaded below
            // match what is in the editors.
            this.rdtService.SaveDocuments((uint)__VSRDTSAVEOPTIONS.RDTSAVEOPT_ForceSave, null, 0, 0);

            #endregion
            
            #region GET XML
            if (item != null)
            {
                // The project item is saved under its own name, then the .pbpx and its sibling
                // ".diagram" file are loaded from its full path.
                item.Save(item.Name);
                oXmlMainProcess.Load(item.Properties.Item("FullPath").Value.ToString());
                oXmlFilePetriPBP.Load(item.Properties.Item("FullPath").Value.ToString() + ".diagram");
            }

            #region Node PetriProcess
            // The pBPScheme attribute on the document's last child holds HTML-encoded XML; it is
            // decoded and parsed into the new NodePBPPetris.
            string strHTML = oXmlMainProcess.LastChild.Attributes["pBPScheme"].Value.ToString();
            oXmlFilePetriProcess = new XmlDocument();
            oXmlFilePetriProcess.LoadXml(HttpUtility.HtmlDecode(strHTML));

            this.NodePBPPetris = oXmlFilePetriProcess;
            #endregion

            #region Node PetriServers
            string strHTMLInc;
            // serversInfo that is missing, empty or exactly an empty Servers element leaves
            // NodeServers null, which Cargar reads as never synchronized.
            if (oXmlMainProcess.LastChild.Attributes["serversInfo"] != null)
            {
                if (oXmlMainProcess.LastChild.Attributes["serversInfo"].Value.ToString() != "" && oXmlMainProcess.LastChild.Attributes["serversInfo"].Value.ToString() != "<Servers></Servers>")
                {
                    strHTMLInc = oXmlMainProcess.LastChild.Attributes["serversInfo"].Value.ToString();

                    // Parsed without HTML-decoding, since the XML parser already unescaped the
                    // attribute value when the file was loaded.
                    oXmlFilePetriPBPX.LoadXml(strHTMLInc);
                }
                else
                {
                    oXmlFilePetriPBPX = null;
                }
            }
            else
            {
                oXmlFilePetriPBPX = null;
            }
            this.NodeServers = oXmlFilePetriPBPX;
            #endregion

            #region Node PBPX
            // Both are taken from the documents just loaded, so any serversInfo written by
            // AddNodeServerToBPMN is replaced by what is on disk.
            this.NodePBPX = oXmlMainProcess.OuterXml;
            this.NodePBPXDiagram = oXmlFilePetriPBP.OuterXml;
            #endregion

            #region Node Rules
            // Rules and links are cleared first so that a missing attribute leaves them empty
            // rather than holding values from an earlier load.
            this.NodeBRules = "";
            #endregion
            #region Node Links
            this.StarLinks = "";
            if (oXmlMainProcess.LastChild.Attributes["startLinksSubPro"] != null)
            {
                this.StarLinks = oXmlMainProcess.LastChild.Attributes["startLinksSubPro"].Value.ToString();
            }
            if (oXmlMainProcess.LastChild.Attributes["bRulesStates"] != null)
            {
                this.NodeBRules = oXmlMainProcess.LastChild.Attributes["bRulesStates"].Value.ToString();
            }
            #endregion
            
            #endregion
        }

        //Function for fill the form 
        private void Cargar()
        {
            // DTE may have been cleared at the end of the previous Cargar, so it is fetched again
            // here.
            if (dte == null)
            {
                dte = (DTE)Package.GetGlobalService(typeof(DTE));
            }

            //Get the server connection selected
            oServerExplorer = (WinServersExplorer)dte.Windows.Item(Properties.Resources.zServerExplorer).Object;
            // The selected server of the server explorer window, which is found by its title from
            // resources; a null server closes the form with Ignore.
            oCurrentServer = oServerExplorer.DesignerServerExplorer.SelectedCurrentServer;
            if (oCurrentServer != null)
            {
                // The server name wrapped in a fixed scheme and path; GenNodeServer writes
                // ServerId in the same form, lowercased and trimmed, so the comparison below
                // matches it.
                strServerName = "http://" + oCurrentServer.ServerName + "/pectrasoapport";
                lblActiveConnection.Text = oCurrentServer.ServerName;

                if (this.NodeServers != null)
                {
                    // Each Server node is compared by ServerId, ignoring case and outer spaces. A
                    // match enables update, loads that process's versions and stores its PngId.
                    foreach (XmlNode node in nodeServers.SelectNodes("//Server"))
                    {
                        if (node.SelectSingleNode("ServerId").InnerText.ToLower().Trim() == strServerName.ToLower().Trim())
                        {
                            this.btnUpdateVersion.Enabled = true;
                            this.FillAllSyncVersions(int.Parse(node.SelectSingleNode("PngId").InnerText));
                            this.PngId = int.Parse(node.SelectSingleNode("PngId").InnerText);

                            // Copies NodeServers into the scheme's Synchronize section: into the
                            // existing Servers element when NodeServers has no Servers root, and
                            // as whole Servers XML in every other case.
                            if (this.NodePBPPetris.SelectSingleNode("BPDefinition/JalrevikBPEngine/BusinessProcess/Properties/Synchronize/Servers") != null)
                            {
                                if (this.NodeServers.SelectSingleNode("Servers") == null)
                                {
                                    this.NodePBPPetris.SelectSingleNode("BPDefinition/JalrevikBPEngine/BusinessProcess/Properties/Synchronize/Servers").InnerXml = this.NodeServers.InnerXml;
                                }
                                else
                                {
                                    this.NodePBPPetris.SelectSingleNode("BPDefinition/JalrevikBPEngine/BusinessProcess/Properties/Synchronize").InnerXml = this.NodeServers.OuterXml;
                                }
                            }
                            else
                            {
                                this.NodePBPPetris.SelectSingleNode("BPDefinition/JalrevikBPEngine/BusinessProcess/Properties/Synchronize").InnerXml = this.NodeServers.OuterXml;
                            }

                            if (this.NodePBPPetris.SelectSingleNode("BPDefinition/JalrevikBPEngine/BusinessProcess/Properties/Synchronize/Servers") != null)
                            {
                                // For each synchronized profile, the MenuItems are refreshed from
                                // the profile with the same PrfId in the process's top-level
                                // Profiles list, when that profile has any.
                                foreach (XmlNode oNode in this.NodePBPPetris.SelectNodes("/BPDefinition/JalrevikBPEngine/BusinessProcess/Properties/Synchronize/Servers/Server/Organizations/Organization/Profiles/Profile"))
                                {
                                    if (this.NodePBPPetris.SelectSingleNode("BPDefinition/JalrevikBPEngine/BusinessProcess/Profiles/Profile[PrfId='" + oNode.SelectSingleNode("PrfId").InnerText + "']/MenuItems") != null)
                                    {
                                        this.NodePBPPetris.SelectSingleNode("BPDefinition/JalrevikBPEngine/BusinessProcess/Properties/Synchronize/Servers/Server/Organizations/Organization/Profiles/Profile[PrfId='" + oNode.SelectSingleNode("PrfId").InnerText + "']/MenuItems").InnerXml = this.NodePBPPetris.SelectSingleNode("BPDefinition/JalrevikBPEngine/BusinessProcess/Profiles/Profile[PrfId='" + oNode.SelectSingleNode("PrfId").InnerText + "']/MenuItems").InnerXml;
                                    }
                                }
                                // The organizations of the matching server become
                                // NodeOrganizations, so the organizations dialog and GenNodeServer
                                // start from what is already stored.
                                this.NodeOrganizations = this.NodePBPPetris.SelectSingleNode("BPDefinition/JalrevikBPEngine/BusinessProcess/Properties/Synchronize/Servers/Server[ServerId = '" + node.SelectSingleNode("ServerId").InnerText.ToLower().Trim() + "']/Organizations").OuterXml;
                            }
                            this.lblBusinessProcess.Text = PngId.ToString();

                            // The loop stops only when the matched server has versions. A matched
                            // server with an empty grid keeps scanning, and intLoadOrganization 0
                            // lets the dialog open below.
                            if (this.gridAllVersions.Rows.Count < 1)
                            {
                                this.btnUpdateVersion.Enabled = false;
                                intLoadOrganization = 0;
                            }
                            else
                            {
                                this.btnUpdateVersion.Enabled = true;
                                break;
                            }
                        }
                        else
                        {
                            // A non-matching node disables update; a later matching node can
                            // enable it again.
                            this.btnUpdateVersion.Enabled = false;
                            intLoadOrganization = 0;
                        }

                    }
                }
                else
                {
                    // No NodeServers means the process was never synchronized, so the
                    // organizations dialog opens straight away and the flag stops it from opening
                    // again below.
                    this.btnUpdateVersion.Enabled = false;
                    this.btnProfInOrg_Click(null, null);
                    intLoadOrganization = 1;
                }

                // An empty grid after matching disables update, offers the organizations dialog
                // unless it was already shown, and checks the set-active box so the first version
                // is published as active.
                if (this.gridAllVersions.Rows.Count < 1)
                {
                    this.btnUpdateVersion.Enabled = false;
                    if (intLoadOrganization == 0)
                    {
                        this.btnProfInOrg_Click(null, null);
                    }
                    this.chkNewUpdateSetActive.Checked = true;
                }
                else
                {
                    this.btnUpdateVersion.Enabled = true;
                }
                // References are released, and NodeServers is set to null, which makes the next
                // Cargar take the never-synchronized path unless GuardarCambiosXML has reloaded it
                // first.
                dte = null;
                oServerExplorer = null;
                oCurrentServer = null;
                this.NodeServers = null;
            }
            else
            {
                // Without a selected server, the dialog closes with Ignore, so GuardarCambiosXML
                // will skip pushing servers to the explorer.
                MessageBox.Show(Properties.Resources.NoConnection, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                frmSyncResult = DialogResult.Ignore;
                this.Close();
            }
        }

        //Create a new version
        private void btnNewVersion_Click(object sender, EventArgs e)
        {
            // Asks for confirmation when versions already exist. The order below matters: publish,
            // then reload the saved files into the properties, then refresh the grid and buttons.
            if (this.gridAllVersions.Rows.Count > 0)
            {
                if (MessageBox.Show(m_oResources.GetString("zYaExisteProcesoSincronizado"), "Business Process Designer BPMN", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            NuevaVersion();
            GuardarCambiosXML();
            Cargar();
        }

        private void NuevaVersion()
        {
            // Each step moves the progress bar and calls Application.DoEvents so the bar repaints
            // while the service calls block the UI thread.
            this.Cursor = Cursors.WaitCursor;

            string strNewVersionId = string.Empty;
            string strProcessName = string.Empty;
            string strServerUrl = string.Empty;

            int intNewPublishStatus = 0;
            pgrbConnection.Visible = true;
            pgrbConnection.Value = 5;
            Application.DoEvents();
            try
            {
                #region Adding Version
                pgrbConnection.Value = 15;
                Application.DoEvents();
                //status bar
                SetStatusBarText(m_oResources.GetString("zInitializingSynchronization"));
                SetStatusBarAnimation(1, StatusBarIconAnimation.Deploy);
                pgrbConnection.Value = 20;
                Application.DoEvents();
                //New Service
                PxyService oService = new PxyService();

                // A process with no id yet gets one from the service before a version id is
                // requested for it.
                if (this.PngId == 0)
                {
                    this.PngId = int.Parse(oService.BusinessProcessGetNewPngId());
                }
                pgrbConnection.Value = 25;
                Application.DoEvents();
                // The version id comes back as text and is parsed to int for each service call
                // below.
                strNewVersionId = oService.BusinessProcessGetNewVersionId(this.PngId);
                strProcessName = GetPngDescription();

                pgrbConnection.Value = 30;
                Application.DoEvents();
                // Publish status 1 (active) when the checkbox is checked, otherwise 0.
                if (this.chkNewUpdateSetActive.Checked)
                {
                    intNewPublishStatus = 1;
                }
                else
                {
                    intNewPublishStatus = 0;
                }

                pgrbConnection.Value = 40;
                Application.DoEvents();

                // NodeServers is replaced by one Server node for the current server and new
                // version, and it is written into the scheme before the scheme's XML is sent.
                this.nodeServers = new XmlDocument();
                this.nodeServers.LoadXml("<Servers>" + GenNodeServer(this.PngId.ToString(), strNewVersionId) + "</Servers>");
                AddNodeServerToPetris();
                pgrbConnection.Value = 50;
                Application.DoEvents();

                strServerUrl = strServerName;

                #region branch setting

                pgrbConnection.Value = 55;
                Application.DoEvents();

                try
                {
                    // If adding the process fails, the error is logged and shown and the method
                    // returns; the finally block still restores the UI, and frmSyncResult stays
                    // unchanged.
                    oService.BusinessProcessAdd(this.PngId, int.Parse(strNewVersionId), strProcessName,
                                                                          this.nodePBPPetris.OuterXml, strServerUrl, intNewPublishStatus);
                }
                catch (Exception oError)
                {
                    oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Sincronizacion", "btnNewVersion", oError.Message);
                    MessageBox.Show(m_oResources.GetString("zErrorProceso") + " - " + oError.Message.ToUpper(), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                #endregion

                pgrbConnection.Value = 65;
                Application.DoEvents();

                // serversInfo in NodePBPX is updated first, so the main definition sent below
                // carries the new server node. A failure here is only reported, and the rule
                // states are still sent.
                AddNodeServerToBPMN();
                try
                {
                    oService.BusinessProcessBPMNAdd(this.PngId, int.Parse(strNewVersionId), this.GetMainProcessAndSubprocess(
                        this.NodePBPX, this.NodePBPXDiagram,
                        strProcessName, StarLinks));
                }
                catch (Exception oError)
                {
                    oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Sincronizacion", "btnNewVersion", oError.Message);
                    MessageBox.Show(m_oResources.GetString("zErrorBPMN") + " - " + oError.Message.ToUpper(), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                pgrbConnection.Value = 70;
                Application.DoEvents();

                string[] strArrRules, strArrPng;
                // With no rules, one call with zero rule and state ids is made. Otherwise each
                // non-empty entry is sent, and the first failure stops the remaining ones.
                if (this.NodeBRules != "")
                {
                    strArrRules = this.NodeBRules.Split('|');

                    foreach (string strRuleState in strArrRules)
                    {
                        if (strRuleState != "")
                        {
                            strArrPng = strRuleState.Split('^');
                            if (strArrPng.Length > 0)
                            {
                                try
                                {
                                    // The part before '^' is the rule id and the part after it is
                                    // the state; an entry without '^' has no second part and ends
                                    // in the outer catch.
                                    oService.BusinessRulesStateAdd(int.Parse(strArrPng[0]), this.PngId, 0, int.Parse(strNewVersionId), int.Parse(strArrPng[1]));
                                }
                                catch (Exception oError)
                                {
                                    oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Sincronizacion", "btnNewVersion", oError.Message);
                                    MessageBox.Show(m_oResources.GetString("zErrorRegla") + " - " + oError.Message.ToUpper(), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    oService.BusinessRulesStateAdd(0, this.PngId, 0, int.Parse(strNewVersionId), 0);
                }

                pgrbConnection.Value = 80;
                Application.DoEvents();
                // The grid is reloaded from the server so the new version shows up, selected if it
                // is the active one.
                FillAllSyncVersions(this.PngId);

                pgrbConnection.Value = 90;
                Application.DoEvents();

                pgrbConnection.Value = 100;
                Application.DoEvents();

                this.lblBusinessProcess.Text = this.PngId.ToString();
                this.btnUpdateVersion.Enabled = true;
                
                // Set only when every step ran without reaching the outer catch; a failed BPMN or
                // rule call still counts as success here.
                this.frmSyncResult = DialogResult.OK;

                #endregion
            }
            catch (Exception oError)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Sincronizacion", "btnNewVersion", oError.Message);
                MessageBox.Show(m_oResources.GetString("zErrorProceso") + " - " + oError.Message.ToUpper(), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every exit, including the early return, so the progress bar, status bar
                // and cursor always go back to their idle state.
                pgrbConnection.Visible = false;
                pgrbConnection.Value = 0;
                //status bar
                SetStatusBarText(m_oResources.GetString("zReady"));
                SetStatusBarAnimation(0, StatusBarIconAnimation.Deploy);
                this.Cursor = Cursors.Default;
            }
        }

        // Gets PBPX main process data
        private ProjectItem GetMainProcess()
        {
            // Returns the first item ending in ".pbpx" among the top-level items of the solution's
            // first project, or null when there is none or no DTE.
            DTE dte = Package.GetGlobalService(typeof(DTE)) as DTE;

            if (dte != null)
            {
                foreach (ProjectItem oProjectItem in dte.Solution.Projects.Item(1).ProjectItems)
                {
                    if (oProjectItem.Name.EndsWith(".pbpx"))
                    {
                        return oProjectItem;
                    }
                }
            }
            return null;
        }

        //Update the process 
        private void btnUpdateVersion_Click(object sender, EventArgs e)
        {
            // The selected version is updated first, then the saved files are reloaded into the
            // properties.
            ActualizarVersionSeleccionada();
            this.GuardarCambiosXML();
        }

        private void ActualizarVersionSeleccionada()
        {
            this.Cursor = Cursors.WaitCursor;
            pgrbConnection.Visible = true;
            pgrbConnection.Value = 5;
            Application.DoEvents();

            int intPublishStatus;
            int intVersionId;
            string strProcessName = string.Empty;
            string strServerUrl = string.Empty;

            pgrbConnection.Value = 10;
            try
            {
                pgrbConnection.Value = 15;
                Application.DoEvents();
                // Works only when a grid row is selected; FillAllSyncVersions preselects the
                // active version.
                if (gridAllVersions.Rows.Count > 0 && gridAllVersions.SelectedRows != null && gridAllVersions.SelectedRows.Count > 0)
                {
                    PxyService oService = new PxyService();
                    pgrbConnection.Value = 25;
                    Application.DoEvents();
                    // Cell 1 holds the version id with leading spaces, and int.TryParse allows
                    // leading white space, so "       7" gives 7. If parsing fails, nothing is
                    // done and no message is shown.
                    if (int.TryParse(gridAllVersions.SelectedRows[0].Cells[1].Value.ToString(), out intVersionId))
                    {
                        strProcessName = GetPngDescription();
                        pgrbConnection.Value = 25;
                        Application.DoEvents();

                        if (this.chkNewUpdateSetActive.Checked)
                        {
                            intPublishStatus = 1;
                        }
                        else
                        {
                            intPublishStatus = 0;
                        }
                        // The hidden cell 4 holds the Active flag, so an already active version
                        // stays active even when the checkbox is cleared.
                        if (gridAllVersions.SelectedRows[0].Cells[4].Value.ToString() == "1")
                        {
                            intPublishStatus = 1;
                        }

                        // Same server-node rebuild as for a new version, but it keeps the selected
                        // version id.
                        this.nodeServers = new XmlDocument();
                        this.nodeServers.LoadXml("<Servers>" + GenNodeServer(this.PngId.ToString(), intVersionId.ToString()) + "</Servers>");
                        pgrbConnection.Value = 30;
                        Application.DoEvents();

                        AddNodeServerToPetris();

                        strServerUrl = strServerName;
                        pgrbConnection.Value = 35;
                        Application.DoEvents();

                        try
                        {
                            // Update failures return early, as in NuevaVersion; the BPMN and rule
                            // steps below follow the same pattern, against the existing version.
                            oService.BusinessProcessUpdate(this.PngId, intVersionId, strProcessName,
                                               this.nodePBPPetris.OuterXml, strServerUrl, intPublishStatus);
                        }
                        catch (Exception oError)
                        {
                            oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Sincronizacion", "btnUpdateVersion", oError.Message);
                            MessageBox.Show(m_oResources.GetString("zErrorProceso") + " - " + oError.Message.ToUpper(), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        pgrbConnection.Value = 50;
                        Application.DoEvents();
                        #region sincr BPMN
                        try
                        {
                            oService.BusinessProcessBPMNAdd(this.PngId, intVersionId, this.GetMainProcessAndSubprocess(
                                this.NodePBPX, this.NodePBPXDiagram,
                                strProcessName, StarLinks));
                        }
                        catch (Exception oError)
                        {
                            oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Sincronizacion", "btnUpdateVersion", oError.Message);
                            MessageBox.Show(m_oResources.GetString("zErrorBPMN") + " - " + oError.Message.ToUpper(), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        #endregion
                        pgrbConnection.Value = 60;
                        Application.DoEvents();

                        string[] strArrRules, strArrPng;
                        if (this.NodeBRules != "")
                        {
                            strArrRules = this.NodeBRules.Split('|');

                            foreach (string strRuleState in strArrRules)
                            {
                                if (strRuleState != "")
                                {
                                    strArrPng = strRuleState.Split('^');
                                    if (strArrPng.Length > 0)
                                    {
                                        try
                                        {
                                            oService.BusinessRulesStateAdd(int.Parse(strArrPng[0]), this.PngId, 0, intVersionId, int.Parse(strArrPng[1]));
                                        }
                                        catch (Exception oError)
                                        {
                                            oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Sincronizacion", "btnUpdateVersion", oError.Message);
                                            MessageBox.Show(m_oResources.GetString("zErrorRegla") + " - " + oError.Message.ToUpper(), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // No rules: a single call with zero rule and state ids, as in
                            // NuevaVersion.
                            oService.BusinessRulesStateAdd(0, this.PngId, 0, intVersionId, 0);
                        }

                        pgrbConnection.Value = 70;
                        Application.DoEvents();
                        FillAllSyncVersions(this.PngId);

                        pgrbConnection.Value = 80;
                        Application.DoEvents();

                        pgrbConnection.Value = 90;
                        Application.DoEvents();

                        pgrbConnection.Value = 100;
                        Application.DoEvents();
                        this.frmSyncResult = DialogResult.OK;
                    }
                }
                else
                {
                    // Shown when no row is selected, without calling the service.
                    MessageBox.Show(m_oResources.GetString("zMustSelectProcess"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Sincronizacion", "btnUpdateVersion", ex.Message);
                MessageBox.Show(m_oResources.GetString("zErrorProceso") + " - " + ex.Message.ToUpper(), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                pgrbConnection.Value = 0;
                pgrbConnection.Visible = false;
                this.Cursor = Cursors.Default;
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the organizations dialog on the current NodeOrganizations; Cargar also calls it
        /// with null arguments. On OK, the returned XML has each profile's MenuItems refreshed from
        /// the scheme's top-level Profiles, matched by PrfId, and becomes NodeOrganizations.
        /// </summary>
        private void btnProfInOrg_Click(object sender, EventArgs e)
        {
            AutoCheckChild = 1;
            try
            {
                frmSyncOrganizationsProfiles oFrmSyncOrganizationsProfiles = new frmSyncOrganizationsProfiles();
                oFrmSyncOrganizationsProfiles.AutoCheckChild = AutoCheckChild;
                oFrmSyncOrganizationsProfiles.Organizations = this.NodeOrganizations;
                DialogResult DefFormResult = oFrmSyncOrganizationsProfiles.ShowDialog();
                XmlDocument newPetriOrg = new XmlDocument();

                //FormEventResult
                if (DefFormResult == DialogResult.OK)
                {
                    newPetriOrg.LoadXml(oFrmSyncOrganizationsProfiles.Organizations);
                    if (this.NodePBPPetris.SelectSingleNode("BPDefinition/JalrevikBPEngine/BusinessProcess/Profiles") != null)
                    {
                        foreach (XmlNode oNode in newPetriOrg.SelectNodes("//Organization/Profiles/Profile"))
                        {
                            if (this.NodePBPPetris.SelectSingleNode("BPDefinition/JalrevikBPEngine/BusinessProcess/Profiles/Profile[PrfId='" + oNode.SelectSingleNode("PrfId").InnerText + "']/MenuItems") != null)
                            {
                                // The target is found with "//" and a PrfId filter, so when
                                // several organizations share a PrfId only the first matching
                                // profile in the document is updated.
                                newPetriOrg.SelectSingleNode("//Organization/Profiles/Profile[PrfId='" + oNode.SelectSingleNode("PrfId").InnerText + "']/MenuItems").InnerXml = this.NodePBPPetris.SelectSingleNode("BPDefinition/JalrevikBPEngine/BusinessProcess/Profiles/Profile[PrfId='" + oNode.SelectSingleNode("PrfId").InnerText + "']/MenuItems").InnerXml;
                            }
                        }
                    }
                    this.NodeOrganizations = newPetriOrg.OuterXml;
                }
            }
            catch (Exception oError)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Sincronizacion", "btnProfInOrg clik", oError.Message);
                // Logged and rethrown, so a failure here also ends frmSync_Load when it is called
                // from Cargar.
                throw;
            }
        }

        #endregion
        
        #region Functions
        /// <summary>
        /// the data grid view with the sync versions
        /// </summary>
        /// <param name="pPngId"></param>
        private void FillAllSyncVersions(int pPngId)
        {
            try
            {
                PxyService oService = new PxyService();
                XmlDocument docWeb = new XmlDocument();

                //status bar
                SetStatusBarText(m_oResources.GetString("zGettingVersions"));
                SetStatusBarAnimation(1, StatusBarIconAnimation.Synch);

                // The service returns XML with Processes/Process/Versions/Version nodes; the grid
                // is cleared and gets one row per Version in document order.
                docWeb.LoadXml(oService.BPGetAllVersionsByProcess(pPngId));
                int intRow = 0;
                gridAllVersions.Rows.Clear();

                TextAndImageCell oImageCell;
                foreach (XmlNode oNode in docWeb.SelectNodes("/Processes/Process/Versions/Version"))
                {
                    gridAllVersions.Rows.Add();

                    // The description cell is filled only when a language marked Default=1 exists;
                    // otherwise it stays empty.
                    if (oNode.SelectSingleNode("Description/Languages/Language/Description") != null)
                    {
                        if (oNode.SelectSingleNode("Description/Languages/Language[Default=1]/Description") != null)
                        {
                            gridAllVersions.Rows[intRow].Cells[0].Value = oNode.SelectSingleNode("Description/Languages/Language[Default=1]/Description").InnerText;
                        }
                    }
                    // Seven spaces are put before the id; ActualizarVersionSeleccionada's TryParse
                    // ignores them when it reads the id back.
                    gridAllVersions.Rows[intRow].Cells[1].Value = "       " +oNode.SelectSingleNode("VersionId").InnerText;
                    // The cast works only because AddColumnsgridAllVersions replaced the
                    // designer's plain text columns with TextAndImageColumn.
                    oImageCell = (TextAndImageCell)gridAllVersions.Rows[intRow].Cells[1];
                    // The active version gets the active image and its row is selected, so Update
                    // works on it unless the user picks another row.
                    if (oNode.SelectSingleNode("Active").InnerText == "1")
                    {
                        oImageCell.Image = new Bitmap(Properties.Resources.versionactive);
                        this.gridAllVersions.Rows[intRow].Selected = true;
                    }
                    else
                    {
                        oImageCell.Image = new Bitmap(Properties.Resources.version);
                    }
                    // The DateValue and TimeValue parts are combined by MergeDateTime and the
                    // result is read as an OLE Automation date; GenNodeServer writes these parts
                    // as the integer and fraction digits of such a date.
                    gridAllVersions.Rows[intRow].Cells[2].Value = DateTime.FromOADate((double)MergeDateTime(oNode.SelectSingleNode("LastUpdate/DateValue").InnerText, oNode.SelectSingleNode("LastUpdate/TimeValue").InnerText)).ToString();
                    gridAllVersions.Rows[intRow].Cells[3].Value = oNode.SelectSingleNode("UsrProperties/LastName").InnerText + ", " + oNode.SelectSingleNode("UsrProperties/FirstName").InnerText;
                    // The hidden fifth column keeps the raw Active flag that
                    // ActualizarVersionSeleccionada compares with "1".
                    gridAllVersions.Rows[intRow].Cells[4].Value = oNode.SelectSingleNode("Active").InnerText;

                    intRow++;
                }
            }
            catch (FunctionalException Exception)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Sincronizacion", "FillAllSyncVersion", Exception.Message);
                MessageBox.Show(Exception.Message, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.CloseDesignerForm();
            }
            catch
            {
                throw;
                
            }
            finally
            {
                //status bar
                SetStatusBarText(m_oResources.GetString("zReady"));
                SetStatusBarAnimation(0, StatusBarIconAnimation.Synch);
            }
        }

        /// <summary>
        /// function for th columns properties
        /// </summary>
        private void AddColumnsgridAllVersions()
        {
            try
            {
                // Designer columns are dropped and five TextAndImageColumn instances are added.
                // Because the grid uses Fill mode, the numbers are relative weights: 180 against
                // 60 makes Description three times as wide as Version.
                this.gridAllVersions.Columns.Clear();
                string[] arrHeadersText = { m_oResources.GetString("zDescription"), 
                                                    m_oResources.GetString("zVersion"), 
                                                    m_oResources.GetString("zLastUpdate"), 
                                                    m_oResources.GetString("zUser"), " " };
                int[] arrColumnsWidth = { 180, 60, 130, 130, 1 };


                for (int i = 0; i <= 4; i++)
                {
                    TextAndImageColumn oCol = new TextAndImageColumn();
                    oCol.HeaderText = arrHeadersText[i];
                    oCol.FillWeight = (float)arrColumnsWidth[i];
                    // The fifth column carries the Active flag and is hidden; its weight of 1
                    // keeps it from taking space.
                    if (i == 4)
                    {
                        oCol.Visible = false;
                    }
                    this.gridAllVersions.Columns.Add(oCol);
                }
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Sincronizacion", "AddColumnsGridAllVersion", ex.Message);
                throw;
            }
        }

        /// <summary>
        /// function for the generation of the servers node
        /// </summary>
        /// <param name="pstrPngId"></param>
        /// <param name="pstrVersionId"></param>
        /// <returns></returns>
        private string GenNodeServer(string pstrPngId, string pstrVersionId)
        {
            // Builds one Server XML element as text for the selected server: lowercased URL as
            // ServerId, process id, the user's details, the version id, a last-update stamp and
            // the organizations. It returns an empty string when no server is selected.
            string strNodeServer = string.Empty;

            ServersServer oConected = new ServersServer();
            WinServersExplorer oServerExplorer = null;
            try
            {
                try
                {
                    DTE dte = (DTE)Package.GetGlobalService(typeof(DTE));
                    oServerExplorer = (WinServersExplorer)dte.Windows.Item(Properties.Resources.zServerExplorer).Object;

                }
                catch
                {
                    // A failed explorer lookup shows the no-connection message and then carries on
                    // with oServerExplorer still null.
                    MessageBox.Show(Properties.Resources.NoConnection, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                oConected = new ServersServer();
                oConected = oServerExplorer.DesignerServerExplorer.SelectedCurrentServer;

                if (oConected != null)
                {
                    DateTime dtUpdate = DateTime.Now;
                    double ddbDate = dtUpdate.ToOADate();
                    // The current time as an OLE Automation date, split at either '.' or ',' so
                    // both decimal separators work. For example, 45000.25 formats as "45000,25"
                    // under es-ES and gives DateValue 45000 and TimeValue 25.
                    string[] arrDateTime = ddbDate.ToString().Split('.', ',');

                    // User text is wrapped in CDATA so characters such as '&' or '<' in names do
                    // not break the XML that callers parse with LoadXml.
                    strNodeServer = "<Server>" +
                                        "<ServerId><![CDATA[http://" + oConected.ServerName.ToLower().Trim() + "/pectrasoapport]]></ServerId>" +
                                        "<PngId>" + pstrPngId + "</PngId>" +
                                        "<User>" +
                                            "<UsrId><![CDATA[" + oConected.User + "]]></UsrId>" +
                                            "<FirstName><![CDATA[" + oConected.FirstName + "]]></FirstName>" +
                                            "<LastName><![CDATA[" + oConected.LastName + "]]></LastName>" +
                                            "<Gender><![CDATA[" + oConected.Gender + "]]></Gender>" +
                                            "<EMail><![CDATA[" + oConected.EMail + "]]></EMail>" +
                                        "</User>" +
                                        "<VersionId>" + pstrVersionId + "</VersionId>" +
                                        "<LastUpdate>" +
                                            "<DateValue><![CDATA[" + arrDateTime[0] + "]]></DateValue>" +
                                            "<TimeValue><![CDATA[" + arrDateTime[1] + "]]></TimeValue>" +
                                        "</LastUpdate>";
                    // Null or empty organizations are written as an empty Organizations element so
                    // the Server node keeps the same shape.
                    if (this.NodeOrganizations != "" && this.NodeOrganizations != null)
                    {
                        strNodeServer += this.NodeOrganizations;
                    }
                    else
                    {
                        strNodeServer += "<Organizations/>";
                    }
                    strNodeServer += "</Server>";
                }
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Sincronizacion", "GenNodeServer", ex.Message);
                throw;
            }
            return strNodeServer;
        }

        //Get the title process
        private string GetPngDescription()
        {
            // Returns the Description of the first process language whose Default is "1", or an
            // empty string when none is.
            try
            {
                string strDescription = string.Empty;

                foreach (XmlNode oNode in this.NodePBPPetris.SelectNodes("BPDefinition/JalrevikBPEngine/BusinessProcess/Properties/Description/Languages/Language"))
                {
                    if (oNode.SelectSingleNode("Default").InnerText == "1")
                    {
                        strDescription = oNode.SelectSingleNode("Description").InnerText;
                        break;
                    }
                }

                return strDescription;
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Sincronizacion", "GetPngDescription", ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Writes NodeServers into the scheme's Synchronize element, which must already exist or
        /// nothing is changed. RemoveAll clears its existing children and attributes when Servers
        /// is present; the XML is then inserted, wrapped in Servers unless its text already
        /// contains that word.
        /// </summary>
        private void AddNodeServerToPetris()
        {
            try
            {
                if (this.nodePBPPetris.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Properties/Synchronize") != null)
                {
                    if (this.nodePBPPetris.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Properties/Synchronize/Servers") != null)
                    {
                        this.nodePBPPetris.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Properties/Synchronize").RemoveAll();
                    }
                    if (NodeServers.OuterXml.Contains("Servers"))
                    {
                        this.nodePBPPetris.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Properties/Synchronize").InnerXml = NodeServers.OuterXml;
                    }
                    else
                        this.nodePBPPetris.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Properties/Synchronize").InnerXml = "<Servers>" + NodeServers.OuterXml + "</Servers>";
                }
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Sincronizacion", "AddNodeServerToPetris", ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Stores the HTML-encoded NodeServers XML in the serversInfo attribute of the .pbpx's last
        /// child, adding the attribute if missing, and writes the result back to NodePBPX;
        /// GuardarCambiosXML reads the same attribute.
        /// </summary>
        private void AddNodeServerToBPMN()
        {
            try
            {
                XmlDocument oBPMN = new XmlDocument();
                oBPMN.LoadXml(this.NodePBPX);
                if (oBPMN.LastChild.Attributes["serversInfo"] != null)
                {
                    oBPMN.LastChild.Attributes["serversInfo"].Value = HttpUtility.HtmlEncode(NodeServers.OuterXml);
                }
                else
                {
                    XmlAttribute oAttr = oBPMN.CreateAttribute("serversInfo");
                    oAttr.Value = HttpUtility.HtmlEncode(NodeServers.OuterXml);

                    oBPMN.LastChild.Attributes.Append(oAttr);
                }//else
                this.NodePBPX = oBPMN.OuterXml;
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Sincronizacion", "AddNodeServerToPetris", ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Builds the list of BPMN definitions sent to the service: first the main process with
        /// empty GUIDs and level 0, then every subprocess file found under the Sub-Processes
        /// folder. Definitions and diagrams are compressed with CompressionHelper. An empty list is
        /// returned when DTE is unavailable.
        /// </summary>
        private List<TeldeVex.BusinessProcessBPMNDefinition> GetMainProcessAndSubprocess(string pszPbpx, string pszPbpxDiagram, string pszProcessDescription, string pszStartLinks)
        {
            List<TeldeVex.BusinessProcessBPMNDefinition> oBPMNList = new List<TeldeVex.BusinessProcessBPMNDefinition>();

            DTE dte = Package.GetGlobalService(typeof(DTE)) as DTE;

            if (dte != null)
            {
                XmlDocument oBPMN = new XmlDocument();
                oBPMN.LoadXml(pszPbpx);
                // pBPScheme is cleared only in this parsed copy; NodePBPX itself is left as it
                // was.
                oBPMN.LastChild.Attributes["pBPScheme"].Value = "";

                //////////////////////////////////////////////////////////
                // GET PBPX MAIN PROCESS 
                TeldeVex.BusinessProcessBPMNDefinition oBpmn = new TeldeVex.BusinessProcessBPMNDefinition()
                    {
                        NetId = System.Guid.Empty.ToString(),
                        ParentNetId = System.Guid.Empty.ToString(),
                        PbpxDefinition = CompressionHelper.Compress(oBPMN.OuterXml),
                        PbpxDefinitionDiag = CompressionHelper.Compress(pszPbpxDiagram),
                        ProcessName = pszProcessDescription,
                        StartLinks = pszStartLinks,
                        LevelNet = 0
                    };
                oBPMNList.Add(oBpmn);

                //////////////////////////////////////////////////////////
                // GET PBPX SUBPROCESSES
                ProjectItem oFolderSubprocess = dte.Solution.FindProjectItem(SUBPROCESSES_FOLDERNAME);
                // The first project's folder is cut from each subprocess path so the level count
                // uses only the part inside the project.
                string pszProjectFolderPath = System.IO.Path.GetDirectoryName(dte.Solution.Projects.Item(1).FullName);
                GetSubprocess(oFolderSubprocess, ref oBPMNList, pszProjectFolderPath);
            }

            return oBPMNList;
        }

        private void GetSubprocess(ProjectItem poFolderSubprocess, ref List<TeldeVex.BusinessProcessBPMNDefinition> poSubprocesses, string pszProjectFolderPath)
        {
            // Only folder items of the named automation type and called Sub-Processes are walked,
            // so a missing folder (a null FindProjectItem result) adds nothing.
            if (poFolderSubprocess != null && poFolderSubprocess.GetType().ToString().Equals(@"Microsoft.VisualStudio.Package.Automation.OAFolderItem") && poFolderSubprocess.Name.Equals(SUBPROCESSES_FOLDERNAME))
            {
                foreach (ProjectItem oProjectItem in poFolderSubprocess.ProjectItems)
                {
                    if (oProjectItem.Name.EndsWith(".pbpx"))
                    {
                        string pszFileName = oProjectItem.Properties.Item("FullPath").Value.ToString();

                        XmlDocument oBPMN = new XmlDocument();
                        // Each subprocess is read from disk together with its ".diagram" file;
                        // either file missing throws out of GetMainProcessAndSubprocess to the
                        // caller's catch.
                        oBPMN.Load(pszFileName);

                        XmlDocument oBPMNDiagram = new XmlDocument();
                        oBPMNDiagram.Load(pszFileName + ".diagram");

                        // The net and parent ids come from subprocessId and subprocessParentId on
                        // the root element, or an empty GUID when those are missing.
                        string pszNetId = (oBPMN.DocumentElement.Attributes["subprocessId"] != null) ? oBPMN.DocumentElement.Attributes["subprocessId"].Value : Guid.Empty.ToString();
                        string pszPbpxDefinition = oBPMN.OuterXml;
                        string pszPbpxDefinitionDiag = oBPMNDiagram.OuterXml;
                        // The process name is the file name without extension, and subprocess
                        // entries send empty start links.
                        string pszProcessName = System.IO.Path.GetFileNameWithoutExtension(pszFileName);
                        string pszParentNetId = (oBPMN.DocumentElement.Attributes["subprocessParentId"] != null) ? oBPMN.DocumentElement.Attributes["subprocessParentId"].Value : Guid.Empty.ToString();
                        string pszStartLinks = string.Empty;
                        // Level = number of "Sub-Processes\" segments in the relative path.
                        // "\Sub-Processes\A.pbpx" splits into 2 parts, giving level 1;
                        // "\Sub-Processes\X\Sub-Processes\B.pbpx" splits into 3, giving level 2.
                        int piLevel = pszFileName.Replace(pszProjectFolderPath, string.Empty).Split(new string[] { SUBPROCESSES_FOLDERNAME + System.IO.Path.DirectorySeparatorChar }, StringSplitOptions.None).Length - 1;

                        TeldeVex.BusinessProcessBPMNDefinition newSubprocess = new TeldeVex.BusinessProcessBPMNDefinition()
                        {
                            NetId = pszNetId,
                            ParentNetId = pszParentNetId,
                            PbpxDefinition = CompressionHelper.Compress(pszPbpxDefinition),
                            PbpxDefinitionDiag = CompressionHelper.Compress(pszPbpxDefinitionDiag),
                            ProcessName = pszProcessName,
                            StartLinks = pszStartLinks,
                            LevelNet = piLevel
                        };
                            
                        // Added to the list passed by ref, so recursive calls append to the same
                        // list in folder order.
                        poSubprocesses.Add(newSubprocess);
                    }
                    else
                    {
                        // RECURSIVE CALL FOR SUBSUBPROCESSES
                        GetSubprocess(oProjectItem, ref poSubprocesses, pszProjectFolderPath);
                    }
                }
            }
        }
        #endregion
    }
}
