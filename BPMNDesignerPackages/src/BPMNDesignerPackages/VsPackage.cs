/*
 * Registers a Visual Studio package that binds menu and toolbar commands to the designer's tool
 * windows and modal dialogs, and offers the SSrvDesigner service through CreateDesignerService.
 * Initialize fixes the thread culture to Spanish, subscribes to shell property changes and adds
 * one command handler per feature. Each handler either opens a tool window or, once
 * checkConnection confirms a selected server, a dialog. Synchronization and documentation both
 * find the main .pbpx item of the first project through GetMainProcess, save open documents, load
 * the XML and pass its root attributes to a form. The fields szLogMessage and iGuidProblem carry
 * step state from those flows into the shared log file and into the error handling.
 */
#region

using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Drawing;

using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.Win32;
using Environment = System.Environment;
using Thread = System.Threading.Thread;
using Process = System.Diagnostics.Process;
using System.Xml;
using BPMNDesignerPackages.Activation;
using BPMNDesignerPackages.Properties;
using Jalrevik.TeldeRa.Parser;
using BPMNDesignerPackages.Service;
using JALREVIK.BPMSuite.Common.Entities.DesignerServers;
using System.ServiceModel;
using System.ServiceModel.Channels;
using JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;
using System.IO;
using System.Xml.XPath;
using JALREVIK.BPMSuite.Common.Entities.DesignerFilters;
using BPMNDesignerPackages.ServersExplorer;
using EnvDTE;
using System.Threading;
using BPMNDesignerPackages.MenuToolBar;
using System.Globalization;
using JALREVIK.BPMSuite.Common.Entities.DesignerBusinessRules;
using System.Web;
using BPMNDesignerPackages.ExportToImage;
using System.Drawing.Imaging;
using JALREVIK.BPMSuite.DigitalGate.SiteHelper;
using Elrevio.LorneZa.Helpers.Exeptions;

#endregion

namespace BPMNDesignerPackages
{
    /// <summary>
    /// This is the class that implements the package exposed by this assembly.
    ///
    /// The minimum requirement for a class to be considered a valid package for Visual Studio
    /// is to implement the IVsPackage interface and register itself with the shell.
    /// This package uses the helper classes defined inside the Managed Package Framework (MPF)
    /// to do it: it derives from the Package class that provides the implementation of the
    /// IVsPackage interface and uses the registration attributes defined in the framework to
    /// register itself and its components with the shell.
    /// The package object is created when this assembly is loaded by Visual Studio in response
    /// to launching the associated specifications file. The first step is to create a new Project of the type
    /// PBPDesignerProject, which will load this package when activated. This package implements the relationship between
    /// the command ids (guids and numeric identifiers) we use in the VSCT file and
    /// their implementation. Using the registration attributes, it also provides additional
    /// information to the shell, for example, the resource id of the string
    /// displayed in the Help/About dialog box. This string is retrieved in the Initialize method.
    /// </summary>
    /// <remarks>
    /// This attribute is used to register the information needed to show this package
    /// in the Help/About dialog of Visual Studio.
    ///
    /// This attribute is need to support load of the menus
    /// </remarks>
    [ProvideMenuResource(1000, 1)]
    [ProvideLoadKey("Standard", "6.0", "VISUAL STUDIO PACKAGE 1",
        "Elrevio S.A.", 18797)]
    [InstalledProductRegistration(false, "#22227", "#23942", "6", IconResourceID = 20512,
    LanguageIndependentName = "DesignerPackages")]
    [PackageRegistration(UseManagedResourcesOnly = true)]
    [ProvideToolWindow(typeof(WinServersExplorer), MultiInstances = false,
            Orientation = ToolWindowOrientation.Left, Style = VsDockStyle.Tabbed,
            Transient = true, Window = "{74946827-37A0-11D2-A273-00C04F8EF4FF}")]
    [ProvideToolWindow(typeof(BPMNDesignerPackages.TabDocumentation.WinDocumentation), MultiInstances = false,
            Style = VsDockStyle.Tabbed, Window = "{34E76E81-EE4A-11D0-AE2E-00A0C90FFFC3}",
            Orientation = ToolWindowOrientation.Left, Transient = true)]
    [ProvideToolWindowVisibility(typeof(BPMNDesignerPackages.TabDocumentation.WinDocumentation), "{BA09E2AF-9DF2-4068-B2F0-4C7E5CC19E2F}")]
    [ProvideToolWindow(typeof(BPMNDesignerPackages.TabAttributes.WinAttributes),
                    MultiInstances = false, Orientation = ToolWindowOrientation.Left,
                    Style = VsDockStyle.Tabbed, Transient = true, Window = "{3AE79031-E1BC-11D0-8F78-00A0C9110057}")]

    [ProvideToolWindowVisibility(typeof(BPMNDesignerPackages.TabAttributes.WinAttributes), "{BA09E2AF-9DF2-4068-B2F0-4C7E5CC19E2F}")]
    [ProvideToolWindow(typeof(BPMNDesignerPackages.TabProfiles.WinProfiles),
                    MultiInstances = false, Orientation = ToolWindowOrientation.Left,
                    Style = VsDockStyle.Tabbed, Transient = true, Window = "{3AE79031-E1BC-11D0-8F78-00A0C9110057}")]

    [ProvideToolWindowVisibility(typeof(BPMNDesignerPackages.TabProfiles.WinProfiles), "{BA09E2AF-9DF2-4068-B2F0-4C7E5CC19E2F}")]

    /// <summary>
    /// This attribute is need to realize automatic loading of package
    /// </summary>
    [ProvideAutoLoad("ADFC4E64-0397-11D1-9F4E-00A0C911004F")]
    [ProvideToolWindowVisibility(typeof(BPMNDesignerPackages.ServersExplorer.WinServersExplorer), "{BA09E2AF-9DF2-4068-B2F0-4C7E5CC19E2F}")]
    [DefaultRegistryRoot("Software\\Microsoft\\VisualStudio\\9.0")]
    [ProvideService(typeof(SSrvDesigner), ServiceName = "SrvDesigner")]
    [Guid("8eef4054-7e3e-4c19-806e-a1941f669b12")]
    public sealed class VsPackage : Package, IVsShellPropertyEvents
    {
        // Set to 0 at the start of each synchronization and to 1 once the embedded scheme has been
        // parsed and handed to the form. The catch block in ShowWinSynchronization rethrows only
        // when it is 1; otherwise it shows a stop message.
        private Int32 iGuidProblem;
        // Cookie returned by AdviseShellPropertyChanges in Initialize. OnShellPropertyChange
        // passes it back to UnadviseShellPropertyChanges and then resets it to 0, so the
        // subscription ends after the first matching event.
        private UInt32 _EventSinkCookie;

        // Log path built from the application base directory with every occurrence of
        // PackagesToLoad removed and \BPMNLOG.txt appended. For example C:\App\PackagesToLoad\
        // first becomes C:\App\\ and then gets \BPMNLOG.txt added. Both logging calls in this
        // class write to this path.
        private String const_LogPath = AppDomain.CurrentDomain.BaseDirectory.Replace("PackagesToLoad", "") + @"\BPMNLOG.txt";

        // Makes a command bar visible through the automation object, looking it up by the exact
        // name in the string below, so renaming the toolbar means changing that string too.
        // OnShellPropertyChange calls it once, when the watched shell property turns false.
        public void MostrarToolbar()
        {
            DTE dte = GetService(typeof(DTE)) as DTE;
            Microsoft.VisualStudio.CommandBars.CommandBars commandBars = (Microsoft.VisualStudio.CommandBars.CommandBars)dte.CommandBars;
            Microsoft.VisualStudio.CommandBars.CommandBar toolbar = commandBars["Jalrevik Toolbar"];
            toolbar.Visible = true;
        }

        // =========================================================================
        //  Var log information
        // =========================================================================
        BPMNSaveLog oSaveLog = new BPMNSaveLog();
        // Holds a description of the last step reached. ShowWinSynchronization overwrites it
        // before each stage, so a logged exception message is prefixed with where it happened. The
        // business-rules handlers log it too, so they record whatever text the last
        // synchronization left, or an empty string if none has run.
        String szLogMessage = "";
        // Set to "Spanish" in Initialize. It is lowercased to "spanish" when passed to the
        // business rules configuration form, both as the constructor argument and as its Language
        // property.
        private String BRuleLanguage = "";
        /// <summary>
        /// Initializes a new instance of the <see cref="VsPackage"/> class.
        /// </summary>
        public VsPackage()
        {
            
        }

        /// <summary>
        /// Initialization of the package; this method is called right after the package is sited, so this is the place
        /// where you can put all the initialization code that rely on services provided by VisualStudio.
        /// </summary>
        protected override void Initialize()
        {
            // Both thread cultures are set to es-ES before anything else runs. Culture-dependent
            // formatting and resource lookups on this thread therefore follow Spanish settings
            // whatever the IDE locale is.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
            BRuleLanguage = "Spanish";

            base.Initialize();

            //==============================================================================================
            //Adviser para saber si se es cerrado el VS y poder monstrar la toolbar de jalrevik
            //==============================================================================================
            IVsShell shellService = GetService(typeof(SVsShell)) as IVsShell;

            // Subscribes to shell property changes only when the shell service is available, and
            // keeps the cookie for later unsubscribing. A failing HRESULT becomes an exception,
            // which aborts the rest of Initialize, including every command registration below.
            if (shellService != null)
            {
                ErrorHandler.ThrowOnFailure(shellService.AdviseShellPropertyChanges(this, out _EventSinkCookie)); 
            }
            // Add our command handlers for menu (commands must exist in the .vsct file)
            AddCmdServerExplorerHandler();
            // Each Add...Handler method looks up the menu command service on its own and quietly
            // registers nothing when that service is missing. A missing service therefore leaves
            // commands without handlers instead of making initialization fail.
            AddSynchronizationHandler();
            AddCmdProfilesHandler();
            AddCmdAttributesHandler();
            AddCmdDocumentationHandler();
            AddCmdBRulesHandler();

            ((IServiceContainer)this).AddService(typeof(SSrvDesigner), new ServiceCreatorCallback(CreateDesignerService), true);


            // These registrations bind the process manager, documentation creation, product
            // activation, image export and three secondary menu entries. The secondary entries use
            // their own command-set GUIDs rather than the shared package command set.
            AddcmdidCmdProcessManagerHandler();
            AddcdmCreateDocumentationHandler();
            AddProductActivationHandler();
            AddExportToImageHandler();
            AddMnuBusinessRulesHandler();
            AddMnuDocumentacionHandler();
            AddMnuProcessManagerHandler();
        }

        #region ServerExplorer
        #region WinServerExplorer
        // Opens or brings forward instance 0 of the server explorer tool window; passing true
        // creates the pane if it does not exist yet. checkConnection relies on this so that it can
        // then find the window in the IDE window list by its caption.
        private void ShowWinServersExplorer(Object sender, EventArgs e)
        {
            ToolWindowPane window = this.FindToolWindow(typeof(WinServersExplorer), 0, true);
            // A missing pane or frame means the window could not be created. The COMException then
            // goes back to whoever invoked the command.
            if ((null == window) || (null == window.Frame)) throw new COMException("Can not create window.");

            IVsWindowFrame frame = (IVsWindowFrame)window.Frame;
            // Show makes the frame visible and activates it. A failing HRESULT is turned into an
            // exception by ThrowOnFailure.
            ErrorHandler.ThrowOnFailure(frame.Show());
        }
        #endregion

        /// <summary>
        /// Adds our command handlers for menu (commands must exist in the .vsct file.
        /// </summary>
        private void AddCmdServerExplorerHandler()
        {
            OleMenuCommandService mcs = GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            if (null != mcs)
            {
                // The command id pairs the shared package command-set GUID with the server
                // explorer id. Both values must match the command definitions the shell loaded
                // from the menu resource, or this callback is never invoked.
                CommandID toggleID = new CommandID(VsPackageConstants.guidVsJalrevikPackageDesigner, (int)VsPackageConstants.cmdidCmdServerExplorer);
                OleMenuCommand menuToggle = new OleMenuCommand(CmdServerExplorerCallback, toggleID);
                mcs.AddCommand(menuToggle);

            }
        }

        /// <summary>
        ///  ShowWinServerExplorer
        /// </summary>
        private void CmdServerExplorerCallback(object sender, EventArgs e)
        {
            this.ShowWinServersExplorer(sender, e);
        }
        #endregion

        // Returns true when the server explorer already has a selected server; otherwise it
        // returns the result of the explorer's abrirConexion call. The explorer is shown first,
        // then fetched from the DTE window list by the caption in Resources.zServerExplorer. Any
        // failure in that lookup shows the no-connection warning and returns false.
        // Synchronization, the process manager and both business-rules commands proceed only on
        // true.
        private bool checkConnection(object sender, EventArgs e)
        {
            WinServersExplorer WinSvrExplorer;

            DTE dte = (DTE)Package.GetGlobalService(typeof(DTE));

            
            try
            {
                this.ShowWinServersExplorer(sender, e);
                WinSvrExplorer = (WinServersExplorer)dte.Windows.Item(Resources.zServerExplorer).Object;
            }
            catch
            {
                MessageBox.Show(
                                        Resources.NoConnection,
                                        "Business Process Designer BPMN",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                return false;
            }
            ServersServer SvrSelected = new ServersServer();
            SvrSelected = WinSvrExplorer.DesignerServerExplorer.SelectedCurrentServer;

            // A null selection means no server is chosen yet, so abrirConexion decides the
            // outcome. The caller continues only if that call reports true.
            if (SvrSelected == null)
            {
               return WinSvrExplorer.DesignerServerExplorer.abrirConexion();
            }
            else
            {
                return true;
            }
        }
        #region WinSynchronization

        // Sends the main process to a server through frmSync. It first requires the .pbpx item
        // found by GetMainProcess to be open as a document, then requires checkConnection to
        // succeed. It saves dirty documents, reloads the .pbpx and its .diagram companion from
        // disk, and copies the scheme, server list, start links and rule states from root
        // attributes into the form before showing it modally. Without a pBPScheme attribute no
        // dialog appears.
        private void ShowWinSynchronization(Object sender, EventArgs e)
        {
            // Reset on every run because the catch block below reads it to choose between
            // rethrowing and showing a message.
            iGuidProblem = 0;
            Boolean bIsFileMain=false;
            // =========================================================================
            //  Initialize log
            // =========================================================================
            szLogMessage = "Comienzo la sincronizacion del proceso";

            // =========================================================================
            //  Sets cultures info
            // =========================================================================
            String cLangDefault = "es-ES";

            // The same es-ES culture set in Initialize is applied again here, so the dialogs and
            // messages below use it whatever the thread culture is when the command runs.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(cLangDefault, false);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(cLangDefault, false);

            frmSync frm;
            XmlDocument oPBPetris = new XmlDocument();
            XmlDocument oPetrisDiagram = new XmlDocument();

            EnvDTE.DTE dte = (EnvDTE.DTE)Package.GetGlobalService(typeof(EnvDTE.DTE));


            // Verificamos si la actividad actual pertenece a un proyecto
            ProjectItem oIteItemMainProcess = GetMainProcess();

            // bIsFileMain becomes true only when some open document's FullName equals the item's
            // FullPath exactly, with case-sensitive ordinal comparison. If only other files are
            // open, the warning below is shown and the method returns before any connection check.
            if (oIteItemMainProcess != null)
            {
                foreach (Document doc in dte.Documents)
                {
                    if (doc.FullName == oIteItemMainProcess.Properties.Item("FullPath").Value.ToString())
                    {
                        bIsFileMain = true;
                    }  
                }
            }

            if (!bIsFileMain)
            {
                MessageBox.Show(
                        Resources.zMainProcess,
                        "Business Process Designer BPMN",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                return;
            }


            if (checkConnection(sender,e))
            {
                // =========================================================================
                //  Take all changes to the project and it save
                // =========================================================================
                szLogMessage = "Guardo el proyecto para tomar todos los cambios para la sincronizacion";

                ServiceProvider serviceProvider = new ServiceProvider((Microsoft.VisualStudio.OLE.Interop.IServiceProvider)dte);

                IVsRunningDocumentTable rdt = (IVsRunningDocumentTable)GetService(typeof(SVsRunningDocumentTable));

                if (rdt == null)
                {
                    throw new InvalidOperationException("Could not get the RDT Service");
                }
                // Every document in the running document table that has unsaved changes is written
                // to disk, so the files loaded from disk below reflect what the editors show.
                rdt.SaveDocuments((uint)(__VSRDTSAVEOPTIONS.RDTSAVEOPT_SaveIfDirty), null, 0, 0);

                try
                {
                    // =========================================================================
                    //  Take all changes in active process
                    // =========================================================================
                    szLogMessage = "Cargo el proceso activo";
                    // The item is saved under its own name, then the process file and the same
                    // path with ".diagram" appended are loaded. For example C:\P\Main.pbpx pairs
                    // with C:\P\Main.pbpx.diagram. A missing diagram file makes Load throw, which
                    // reaches the catch block while iGuidProblem is still 0.
                    if (oIteItemMainProcess != null)
                    {
                        // Guardamos los ultimos cambios relizados
                        oIteItemMainProcess.Save(oIteItemMainProcess.Name);
                        // Cargamos el arhivo
                        oPBPetris.Load(oIteItemMainProcess.Properties.Item("FullPath").Value.ToString());
                        oPetrisDiagram.Load(oIteItemMainProcess.Properties.Item("FullPath").Value.ToString() + ".diagram");
                    }


                    // =========================================================================
                    //  Take all changes to the project and it save
                    // =========================================================================
                    szLogMessage = "Guardo el proyecto para tomar todos los cambios para la sincronizacion";


                    serviceProvider = new ServiceProvider((Microsoft.VisualStudio.OLE.Interop.IServiceProvider)dte);

                    rdt = (IVsRunningDocumentTable)
                        GetService(typeof(SVsRunningDocumentTable));

                    if (rdt == null)
                    {
                        throw new InvalidOperationException("Could not get the RDT Service");
                    }


                    // The form receives the running document table in its constructor. Every Node
                    // property below is assigned before ShowDialog, so the form sees complete data
                    // when it opens.
                    frm = new frmSync(rdt);

                    XmlDocument xmlServers = new XmlDocument();
                    XmlDocument xmlScheme = new XmlDocument();

                    // The process data sits in attributes on the document's last child node. The
                    // scheme is stored HTML-encoded, so it is decoded before parsing; for example
                    // &lt;Scheme/&gt; becomes <Scheme/>.
                    if (oPBPetris.LastChild != null && oPBPetris.LastChild.Attributes["pBPScheme"] != null)
                    {

                        xmlScheme.LoadXml(HttpUtility.HtmlDecode(oPBPetris.LastChild.Attributes["pBPScheme"].Value.ToString()));

                        frm.NodePBPPetris = xmlScheme;

                        // From this point on, an exception is logged and then rethrown to the
                        // command caller instead of being answered with a stop message.
                        iGuidProblem = 1;

                        // =========================================================================
                        //  Load servers
                        // =========================================================================
                        szLogMessage = "cargo los datos del servidor donde fue sincronizado";

                        // xmlServers ends up null when the serversInfo attribute is missing,
                        // empty, or exactly <Servers></Servers>. Only other values are parsed, so
                        // a value such as <Servers/> still produces a loaded, though empty, server
                        // list.
                        if (oPBPetris.LastChild.Attributes["serversInfo"] != null)
                        {
                            if (oPBPetris.LastChild.Attributes["serversInfo"].Value.ToString() != "" &&
                            oPBPetris.LastChild.Attributes["serversInfo"].Value.ToString() != "<Servers></Servers>")
                            {
                                xmlServers.LoadXml(oPBPetris.LastChild.Attributes["serversInfo"].Value.ToString());
                            }
                            else
                            {
                                xmlServers = null;
                            }
                        }
                        else
                        {
                            xmlServers = null;
                        }

                        frm.NodeServers = xmlServers;

                        // The whole process and diagram documents go to the form as serialized XML
                        // strings. Rules and start links default to empty strings and are replaced
                        // only when their attributes exist.
                        frm.NodePBPX = oPBPetris.OuterXml;
                        frm.NodePBPXDiagram = oPetrisDiagram.OuterXml;
                        frm.NodeBRules = "";
                        frm.StarLinks = "";

                        // =========================================================================
                        //  Load Start link
                        // =========================================================================
                        szLogMessage = "cargo la informacion de los startlinks";

                        // Start links and business rule states are passed through as raw attribute
                        // text, without being parsed here.
                        if (oPBPetris.LastChild.Attributes["startLinksSubPro"] != null)
                        {
                            frm.StarLinks = oPBPetris.LastChild.Attributes["startLinksSubPro"].Value.ToString();
                        }

                        // =========================================================================
                        //  Load Business rules
                        // =========================================================================
                        szLogMessage = "cargo la informacion de las reglas de negocio que posee el proceso";

                        if (oPBPetris.LastChild.Attributes["bRulesStates"] != null)
                        {
                            frm.NodeBRules = oPBPetris.LastChild.Attributes["bRulesStates"].Value.ToString();
                        }

                        frm.ShowDialog(this);
                    }
                }
                catch (Exception ex)
                {
                    // The log entry combines the last step description with the exception message.
                    // The user then sees either the rethrown exception or a stop message,
                    // depending on iGuidProblem.
                    oSaveLog.SaveToEventLog(const_LogPath, "VsPackage", "Sincronizacion", "ShowWinSynchronization", szLogMessage + " " + ex.Message);

                    if (iGuidProblem == 1)
                        throw;
                    else
                        MessageBox.Show(
                            Resources.zSincronizacion,
                            "Business Process Designer BPMN",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Stop);
                }

                oPetrisDiagram = null;
                oPBPetris = null;
            }

        }

        // Returns the first item whose name ends with .pbpx among the top-level items of the
        // solution's first project (Projects.Item is one-based), or null. Items inside folders are
        // not searched. Any exception raised while walking the solution is swallowed and also
        // gives null, so callers only need to test for null.
        private ProjectItem GetMainProcess()
        {
            try
            {
                //=========================================================================
                // Find the solution and the main project
                //=========================================================================

                DTE dte = Package.GetGlobalService(typeof(DTE)) as DTE;
                if (dte != null)
                {
                    foreach (ProjectItem oItePrjItem in dte.Solution.Projects.Item(1).ProjectItems)
                    {
                        // The suffix test is case-sensitive, so an item named Main.PBPX does not
                        // count as the main process.
                        if (oItePrjItem.Name.EndsWith(".pbpx"))
                        {
                            return oItePrjItem;
                        }
                    }
                }
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Adds our command handlers for menu (commands must exist in the .vsct file.
        /// </summary>
        private void AddSynchronizationHandler()
        {
            OleMenuCommandService mcs = GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            if (null != mcs)
            {
                CommandID toggleID = new CommandID(VsPackageConstants.guidVsJalrevikPackageDesigner, (int)VsPackageConstants.cmdidSynchronization);
                // Registered as a plain MenuCommand, while the other handlers use OleMenuCommand.
                // Either way the shell routes the invocation to the given callback.
                MenuCommand menuToggle = new MenuCommand(CmdSynchronizationCallback, toggleID);
                mcs.AddCommand(menuToggle);

            }
        }

        /// <summary>
        ///  Show Synchronization Designer
        /// </summary>
        private void CmdSynchronizationCallback(object sender, EventArgs e)
        {
            this.ShowWinSynchronization(sender, e);
        }
        #endregion

        #region WinProcessManager

        /// <summary>
        ///  Show WinProcessManager
        /// </summary>
        private void ShowWinProcessManager(Object sender, EventArgs e)
        {
            // Opens the process manager dialog modally, but only after checkConnection reports a
            // selected or newly opened server. Exceptions from the form propagate unchanged.
            if (checkConnection(sender,e))
            {
                try
                {
                    BPMNDesignerPackages.frmProcessManager procManager = new frmProcessManager();
                    procManager.ShowDialog(this); 
                }
                catch
                {
                    throw;
                }
            }

        }
        #endregion

        #region cmdidCmdProcessManager

        /// <summary>
        /// Adds our command handlers for menu (commands must exist in the .vsct file.
        /// </summary>
        private void AddcmdidCmdProcessManagerHandler()
        {
            OleMenuCommandService mcs = GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            if (null != mcs)
            {
                CommandID toggleID = new CommandID(VsPackageConstants.guidVsJalrevikPackageDesigner, (int)VsPackageConstants.cmdidCmdProcessManager);
                // The toolbar command and the process manager menu entry registered in
                // AddMnuProcessManagerHandler both lead to ShowWinProcessManager.
                OleMenuCommand menuToggle = new OleMenuCommand(cmdidCmdProcessManagerCallback, toggleID);
                mcs.AddCommand(menuToggle);

            }
        }

        /// <summary>
        ///  ShowProcessManager
        /// </summary>
        private void cmdidCmdProcessManagerCallback(object sender, EventArgs e)
        {
            this.ShowWinProcessManager(sender, e);
        }
        #endregion

        #region MnuProcessManager

        /// <summary>
        /// Adds our command handlers for menu (commands must exist in the .vsct file.
        /// </summary>
        private void AddMnuProcessManagerHandler()
        {
            OleMenuCommandService mcs = GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            if (null != mcs)
            {
                // This entry uses its own command-set GUID, separate from the shared package GUID
                // used for the toolbar command of the same feature.
                CommandID toggleID = new CommandID(MnuProcessManagerConstants.guidMnuProcessManager, (int)MnuProcessManagerConstants.cmdidMnuProcessManager);
                OleMenuCommand menuToggle = new OleMenuCommand(MnuProcessManagerCallback, toggleID);
                mcs.AddCommand(menuToggle);

            }
        }

        /// <summary>
        ///  Proccess Manger
        /// </summary>
        private void MnuProcessManagerCallback(object sender, EventArgs e)
        {
            this.ShowWinProcessManager(sender, e);
        }
        #endregion

        #region WinProfiles

        private void ShowProfiles(Object sender, EventArgs e)
        {
            // Same single-instance pattern as the server explorer: window 0 is created on demand,
            // a missing frame throws, and showing the frame brings the window forward.
            ToolWindowPane window = this.FindToolWindow(typeof(BPMNDesignerPackages.TabProfiles.WinProfiles), 0, true);
            if ((null == window) || (null == window.Frame))
            {
                throw new COMException("Can not create window.");
            }

            IVsWindowFrame frame = (IVsWindowFrame)window.Frame;

            ErrorHandler.ThrowOnFailure(frame.Show());
        }

        /// <summary>
        ///  Profiles Designer
        /// </summary>
        private void AddCmdProfilesHandler()
        {
            OleMenuCommandService mcs = GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            if (null != mcs)
            {
                CommandID toggleID = new CommandID(VsPackageConstants.guidVsJalrevikPackageDesigner, (int)VsPackageConstants.cmdidCmdProfiles);
                OleMenuCommand menuToggle = new OleMenuCommand(CmdProfilesCallback, toggleID);
                mcs.AddCommand(menuToggle);
            }
        }

        /// <summary>
        ///  Profiles Designer
        /// </summary>
        private void CmdProfilesCallback(object sender, EventArgs e)
        {
            this.ShowProfiles(sender, e);
        }
        #endregion

        #region Attributes
        #region WinAttributes

        private void ShowWinAttributes(Object sender, EventArgs e)
        {
            // Opens or activates the single attributes tool window. Failure to create it surfaces
            // as a COMException from the command.
            ToolWindowPane window = this.FindToolWindow(typeof(BPMNDesignerPackages.TabAttributes.WinAttributes), 0, true);
            if ((null == window) || (null == window.Frame)) throw new COMException("Can not create window.");

            IVsWindowFrame frame = (IVsWindowFrame)window.Frame;
            ErrorHandler.ThrowOnFailure(frame.Show());
        }
        #endregion

        /// <summary>
        ///  Attribute Designer
        /// </summary>
        private void AddCmdAttributesHandler()
        {
            OleMenuCommandService mcs = GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            if (null != mcs)
            {
                CommandID toggleID = new CommandID(VsPackageConstants.guidVsJalrevikPackageDesigner, (int)VsPackageConstants.cmdidCmdAttributes);
                OleMenuCommand menuToggle = new OleMenuCommand(CmdAttributesCallback, toggleID);
                mcs.AddCommand(menuToggle);

            }
        }

        /// <summary>
        ///  Attribute Designer
        /// </summary>
        private void CmdAttributesCallback(object sender, EventArgs e)
        {
            this.ShowWinAttributes(sender, e);
        }
        #endregion

        #region Documentation
        #region WinDocumentation

        private void ShowWinDocumentation(Object sender, EventArgs e)
        {
            // Opens or activates the single documentation tool window. ShowWinCreateDocumentation
            // later reaches the same window through DTE by caption.
            ToolWindowPane window = this.FindToolWindow(typeof(BPMNDesignerPackages.TabDocumentation.WinDocumentation), 0, true);
            if ((null == window) || (null == window.Frame)) throw new COMException("Can not create window.");

            IVsWindowFrame frame = (IVsWindowFrame)window.Frame;
            ErrorHandler.ThrowOnFailure(frame.Show());
        }
        #endregion

        /// <summary>
        ///  Documentation Designer
        /// </summary>
        private void AddCmdDocumentationHandler()
        {
            OleMenuCommandService mcs = GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            if (null != mcs)
            {
                CommandID toggleID = new CommandID(VsPackageConstants.guidVsJalrevikPackageDesigner, (int)VsPackageConstants.cmdidCmdDocumentation);
                OleMenuCommand menuToggle = new OleMenuCommand(CmdDocumentationCallback, toggleID);
                mcs.AddCommand(menuToggle);

            }
        }

        /// <summary>
        ///  Documentation Designer
        /// </summary>
        private void CmdDocumentationCallback(object sender, EventArgs e)
        {
            this.ShowWinDocumentation(sender, e);
        }
        #endregion

        #region Mnu Documentacion
        private void AddMnuDocumentacionHandler()
        {
            OleMenuCommandService mcs = GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            if (null != mcs)
            {
                // The documentation menu entry runs the create-documentation flow, not the
                // documentation tool window that CmdDocumentationCallback opens.
                CommandID toggleID = new CommandID(MnuDocumentacionConstants.guidMnuDocumentacion, (int)MnuDocumentacionConstants.cmdidMnuDocumentacion);
                OleMenuCommand menuToggle = new OleMenuCommand(MnuDocumentacionCallback, toggleID);
                mcs.AddCommand(menuToggle);

            }
        }

        private void MnuDocumentacionCallback(object sender, EventArgs e)
        {
            this.ShowWinCreateDocumentation(sender, e);
        }
        #endregion
        #region WinCreateDocumentation
        // Builds documentation for the main process through frmCreateDocumentation. The
        // administrator check runs first and may relaunch the IDE elevated. Then dirty documents
        // are saved, the .pbpx is loaded, and the form receives the XML and its path. After the
        // dialog closes, ShowWindow is called on the designer service, the documentation tool
        // window receives any report filters the form produced, and the first document window is
        // saved.
        private void ShowWinCreateDocumentation(Object sender, EventArgs e)
        {
            if (!ValidarPermisoAdministrador())
                return;

            frmCreateDocumentation frm;
            XmlDocument oPBPD = new XmlDocument();
            String szProcessName = "";

            try
            {
                //=========================================================================
                // Find the solution and the main project
                //=========================================================================



                EnvDTE.DTE dte = (EnvDTE.DTE)Package.GetGlobalService(typeof(EnvDTE.DTE));

                ServiceProvider serviceProvider = new ServiceProvider((Microsoft.VisualStudio.OLE.Interop.IServiceProvider)dte);

                IVsRunningDocumentTable rdt = (IVsRunningDocumentTable)
                    GetService(typeof(SVsRunningDocumentTable));

                if (rdt == null)
                {
                    throw new InvalidOperationException("Could not get the RDT Service");
                }
                // Saving dirty documents before the load ensures the XML read from disk matches
                // the open editors.
                rdt.SaveDocuments((uint)(__VSRDTSAVEOPTIONS.RDTSAVEOPT_SaveIfDirty), null, 0, 0);

                ProjectItem oIteItemMainProcess = GetMainProcess();

                // Verificamos si la actividad actual pertenece a un proyecto
                if (oIteItemMainProcess != null)
                {
                    // Guardamos los ultimos cambios relizados
                    oIteItemMainProcess.Save(oIteItemMainProcess.Name);
                    // Cargamos el arhivo
                    oPBPD.Load(oIteItemMainProcess.Properties.Item("FullPath").Value.ToString());
                    szProcessName = oIteItemMainProcess.Properties.Item("FullPath").Value.ToString();
                }


                // An empty OuterXml means GetMainProcess found no .pbpx item and nothing was
                // loaded. That case shows an informational message instead of the form.
                if (oPBPD.OuterXml != "")
                {
                    frm = new frmCreateDocumentation();

                    XmlDocument xmlScheme = new XmlDocument();

                    if (oPBPD.LastChild.Attributes["pBPScheme"] != null)
                    {
                        // Unlike synchronization, the scheme attribute is parsed here without HTML
                        // decoding and written back with escaped angle brackets restored; for
                        // example serialized text holding &lt;b&gt; turns into <b>. The change is
                        // made only in memory, on the document handed to the form.
                        xmlScheme.LoadXml(oPBPD.LastChild.Attributes["pBPScheme"].Value);
                        oPBPD.LastChild.Attributes["pBPScheme"].Value = xmlScheme.OuterXml.Replace("&lt;", "<").Replace("&gt;", ">");
                    }

                    xmlScheme = null;

                    frm.XmlDefinition = oPBPD;
                    frm.PathAndProcessName = szProcessName;

                    frm.ShowDialog(this);

                    // Fetched globally, which works because Initialize offered SSrvDesigner with
                    // promotion. ShowWindow is called with false for the given window GUID once
                    // the dialog has closed.
                    ISrvDesigner _svcRefAllow = Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;
                    _svcRefAllow.ShowWindow("B6CCDEF8-ECC7-4FD5-B6F9-C04C7BAA3118", false);
                    _svcRefAllow = null;

                    // The documentation tool window is found by the caption in
                    // Resources.Documentation. Its report styles are replaced only when the form
                    // produced filters.
                    TabDocumentation.WinDocumentation wLocalDocumentation = (TabDocumentation.WinDocumentation)dte.Windows.Item(Resources.Documentation).Object;

                    if (frm.XmlReportsFilters != null)
                        wLocalDocumentation.GetNodeStylesReport = frm.XmlReportsFilters;

                    // DTE window indices are one-based. The loop stops at the first window whose
                    // kind is document, whether or not a matching project item was found, so at
                    // most one document is saved. Its caption serves both to find the project item
                    // and as the save name.
                    for (Int32 i = 1; i <= dte.Windows.Count; i++)
                    {
                        if (dte.Windows.Item(i).Kind.ToLower() == "document")
                        {
                            ProjectItem oDocItem = dte.Solution.FindProjectItem(dte.Windows.Item(i).Caption);
                            if (oDocItem != null)
                                oDocItem.Save(dte.Windows.Item(i).Caption);
                            break;
                        }
                    }
                    dte = null;
                    wLocalDocumentation = null;
                }
                else
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
                     MessageBox.Show(
                        Resources.zDocumentationFault,
                        "Business Process Designer BPMN",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }
            }
            catch
            {

                throw;
            }
        }
        #endregion

        #region cdmCreateDocumentation

        private void AddcdmCreateDocumentationHandler()
        {
            OleMenuCommandService mcs = GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            if (null != mcs)
            {
                CommandID toggleID = new CommandID(VsPackageConstants.guidVsJalrevikPackageDesigner, (int)VsPackageConstants.cmdidCmdCreateDocumentation);
                OleMenuCommand menuToggle = new OleMenuCommand(cdmCreateDocumentationCallback, toggleID);
                mcs.AddCommand(menuToggle);

            }
        }

        private void cdmCreateDocumentationCallback(object sender, EventArgs e)
        {
            this.ShowWinCreateDocumentation(sender, e);
        }
        #endregion

        #region Business Rules
        #region WinBrules

        /// <summary>
        /// Adds our command handlers for menu (commands must exist in the .vsct file.
        /// </summary>
        private void AddCmdBRulesHandler()
        {
            OleMenuCommandService mcs = GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            if (null != mcs)
            {
                CommandID toggleID = new CommandID(VsPackageConstants.guidVsJalrevikPackageDesigner, (int)VsPackageConstants.cmdidCmdBRules);
                OleMenuCommand menuToggle = new OleMenuCommand(CmdBRulesCallback, toggleID);
                mcs.AddCommand(menuToggle);

            }
        }

        /// <summary>
        ///  Business Rules Designer
        /// </summary>
        private void CmdBRulesCallback(object sender, EventArgs e)
        {
            // Does nothing when a process named "BriteNex" is already running, so
            // only one configuration session is opened at a time.
            if (checkConnection(sender,e))
            {
                // The proxy is created before the running-process check, so it exists even when
                // the dialog is skipped. The finally block clears the reference on every path.
                PxyService objsvc = new PxyService();


                try
                {
                    if (System.Diagnostics.Process.GetProcessesByName("BriteNex").Length == 0)
                    {

                        WinServersExplorer WinSvrExplorer;


                        try
                        {
                            DTE dte = (DTE)Package.GetGlobalService(typeof(DTE));
                            // The server explorer is looked up again by caption, even though
                            // checkConnection already showed it. If this lookup fails, the user
                            // gets the no-connection warning and nothing else runs.
                            WinSvrExplorer = (WinServersExplorer)dte.Windows.Item(Resources.zServerExplorer).Object;
                        }
                        catch
                        {
                            MessageBox.Show(
                                                    Resources.NoConnection,
                                                    "Business Process Designer BPMN",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                            return;
                        }
                        ServersServer SvrSelected = new ServersServer();
                        SvrSelected = WinSvrExplorer.DesignerServerExplorer.SelectedCurrentServer;
                        if (SvrSelected != null)
                        {
                            // The rights query returns a string. Only exactly "0" counts as
                            // lacking the BusinessRulesManage right and stops here; any other
                            // value, including an empty string, continues.
                            String szResultFunction = objsvc.BusinessRulesRightGetOne("BusinessRulesManage");
                            if (szResultFunction.Equals("0"))
                            {
                                MessageBox.Show(
                                                Resources.zFunctionNoRights + " (" + Resources.zManageBusinessRules.ToUpper() + ")",
                                                "Business Process Designer BPMN",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);

                                return;
                            }

                            BusinessRules.frmConfigurations frm = new BusinessRules.frmConfigurations(this.BRuleLanguage.ToLower());
                            frm.Language = this.BRuleLanguage.ToLower();
                            frm.AddressEndpoint = "http://" + SvrSelected.ServerName.Trim() + ":6002/TeldeVex/";
                            frm.ShowDialog();
                            frm = null;
                        }
                        else
                        {
                            MessageBox.Show(
                                       Resources.NoConnection,
                                       "Business Process Designer BPMN",
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning);

                        }
                    }
                }
                catch (Exception oErrorException)
                {
                    // Any failure, including one in the rights query, is logged with the shared
                    // szLogMessage prefix and shown with its message in upper case. It is not
                    // rethrown.
                    oSaveLog.SaveToEventLog(const_LogPath, "VsPackage", "Business Rules", "CmdBRulesCallBack", szLogMessage + " " + oErrorException.Message);
                    MessageBox.Show(
                                Resources.zAccessError + " - " + oErrorException.Message.ToUpper(),
                                "Business Process Designer BPMN",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                }
                finally
                {
                    objsvc = null;
                }

            }
        }
        #endregion
        #region Mnu Business Rules
        /// <summary>
        /// Adds our command handlers for menu (commands must exist in the .vsct file.
        /// </summary>
        private void AddMnuBusinessRulesHandler()
        {
            OleMenuCommandService mcs = GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            if (null != mcs)
            {
                CommandID toggleID = new CommandID(MnuBusinessRulesConstants.guidMnuBusinessRules, (int)MnuBusinessRulesConstants.cmdidMnuBusinessRules);
                OleMenuCommand menuToggle = new OleMenuCommand(MnuBusinessRulesCallback, toggleID);
                mcs.AddCommand(menuToggle);

            }
        }

        // Follows the same flow as CmdBRulesCallback for the secondary menu entry; only the method
        // name written to the log differs. A change to one handler needs the same change in the
        // other.
        private void MnuBusinessRulesCallback(object sender, EventArgs e)
        {
            if (checkConnection(sender, e))
            {
                PxyService objsvc = new PxyService();


                try
                {
                    if (System.Diagnostics.Process.GetProcessesByName("BriteNex").Length == 0)
                    {

                        WinServersExplorer WinSvrExplorer;


                        try
                        {
                            DTE dte = (DTE)Package.GetGlobalService(typeof(DTE));
                            WinSvrExplorer = (WinServersExplorer)dte.Windows.Item(Resources.zServerExplorer).Object;
                        }
                        catch
                        {
                            MessageBox.Show(
                                                    Resources.NoConnection,
                                                    "Business Process Designer BPMN",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                            return;
                        }
                        ServersServer SvrSelected = new ServersServer();
                        SvrSelected = WinSvrExplorer.DesignerServerExplorer.SelectedCurrentServer;
                        if (SvrSelected != null)
                        {
                            String szResultFunction = objsvc.BusinessRulesRightGetOne("BusinessRulesManage");
                            if (szResultFunction.Equals("0"))
                            {
                                MessageBox.Show(
                                                Resources.zFunctionNoRights + " (" + Resources.zManageBusinessRules.ToUpper() + ")",
                                                "Business Process Designer BPMN",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);

                                return;
                            }

                            BusinessRules.frmConfigurations frm = new BusinessRules.frmConfigurations(this.BRuleLanguage.ToLower());
                            frm.Language = this.BRuleLanguage.ToLower();
                            frm.AddressEndpoint = "http://" + SvrSelected.ServerName.Trim() + ":6002/TeldeVex/";
                            frm.ShowDialog();
                            frm = null;
                        }
                        else
                        {
                            MessageBox.Show(
                                       Resources.NoConnection,
                                       "Business Process Designer BPMN",
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning);

                        }
                    }
                }
                catch (Exception oErrorException)
                {
                    oSaveLog.SaveToEventLog(const_LogPath, "VsPackage", "Business Rules", "MnuBRulesCallBack", szLogMessage + " " + oErrorException.Message);
                    MessageBox.Show(
                                Resources.zAccessError + " - " + oErrorException.Message.ToUpper(),
                                "Business Process Designer BPMN",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                }
                finally
                {
                    objsvc = null;
                }
            }
        }
        #endregion
        #endregion

        #region DesignerService
        /// <summary>
        /// Create service Designer
        /// </summary>
        /// <param name="container">Container</param>
        /// <param name="serviceType">Type</param>
        /// <returns>Service</returns>
        private object CreateDesignerService(IServiceContainer container, Type serviceType)
        {

            // Initialize registers this callback with promotion, so the shell may request the
            // service. Only requests that come through this package's own container for
            // SSrvDesigner get a new SrvDesigner; every other request gets null.
            if (container != this)
            {
                return null;
            }

            if (typeof(SSrvDesigner) == serviceType)
            {
                return new SrvDesigner();
            }

            return null;
        }
        #endregion

        #region Product Activation
        /// <summary>
        /// Adds our command handlers for menu (commands must exist in the .vsct file.
        /// </summary>
        private void AddProductActivationHandler()
        {
            OleMenuCommandService mcs = GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            if (null != mcs)
            {
                // Product activation uses its own command set. Its callback leads to the
                // administrator check and then to the activation dialog.
                CommandID toggleID = new CommandID(ProductActivationConstants.guidProductActivation, (int)ProductActivationConstants.cmdidProductActivation);
                OleMenuCommand menuToggle = new OleMenuCommand(ProductActivationCallback, toggleID);
                mcs.AddCommand(menuToggle);

            }
        }
        // Returns true when the license key under HKEY_LOCAL_MACHINE can be opened for writing and
        // holds a Version value; opening it writable generally needs an elevated process.
        // Otherwise it starts the current executable again with the runas verb and ends this
        // process. If that start fails or the elevation prompt is cancelled, it returns false and
        // the caller aborts.
        private Boolean ValidarPermisoAdministrador()
        {
            Boolean bError = true;

            try
            {
                // =========================================================================
                //  Detect whether its run as admin or not
                // =========================================================================
                RegistryKey key;
                key = Registry.LocalMachine.OpenSubKey(@"Software\Jalrevik Technology\Suite\Licenses\DSG6000", true);
                // A missing key makes OpenSubKey return null, so this line throws, and a missing
                // Version value throws too. A denied write access throws as well. All of these
                // count as lacking rights.
                key.GetValue("Version").ToString();
            }
            catch
            {
                bError = false;
            }
            

            if (bError)
            {
                return true;
            }

            Boolean bExectError = false;
            //	In vista just calling the shell execute just open the exe without the runas verb
            ProcessStartInfo startInfo = new ProcessStartInfo();
            // UseShellExecute must be true for the runas verb to apply. The relaunch keeps the
            // current working directory and the executable path of the running application.
            startInfo.UseShellExecute = true;
            startInfo.WorkingDirectory = Environment.CurrentDirectory;
            startInfo.FileName = Application.ExecutablePath;
            startInfo.Verb = "runas";
            try
            {
                // Start the process with the info we specified.
                Process.Start(startInfo);
                bExectError = true;
            }
            catch 
            {
                return false;
            }
            finally
            {
                // Only a successful start sets bExectError, so only then does the finally block
                // end this process with exit code 0. Environment.Exit does not return.
                if (bExectError)
                {
                    Environment.Exit(0);
                    Application.Exit();
                }
            }
            return false;
        }

        #region WinProductActivation

        private void ProductActivationCallback(object sender, EventArgs e)
        {
            this.ShowActivation(sender, e);
        }

        // Runs the administrator check, then shows the activation dialog. If the dialog closes
        // with ProductActive false, every running process whose name starts with the given prefix
        // is killed.
        private void ShowActivation(Object sender, EventArgs e)
        {
            if (!ValidarPermisoAdministrador())
                return;

            FrmActivation frmActivation = new FrmActivation();

            frmActivation.ShowDialog();

            if (!frmActivation.ProductActive)
            {
                Process[] procesos = Process.GetProcesses();

                foreach (Process process in procesos)
                {
                    if (process.ProcessName.StartsWith("BPMNDesigner"))
                    {
                        process.Kill();
                    }
                }
            }
            frmActivation = null;
        }
        #endregion
        #endregion

        #region ExportToImage
        /// <summary>
        /// Adds our command handlers for menu (commands must exist in the .vsct file.
        /// </summary>
        private void AddExportToImageHandler()
        {
            OleMenuCommandService mcs = GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            if (null != mcs)
            {
                CommandID toggleID = new CommandID(ExportToImageConstants.guidExportToImage, (int)ExportToImageConstants.cmdidExportToImage);
                OleMenuCommand menuToggle = new OleMenuCommand(ExportToImageCallback, toggleID);
                mcs.AddCommand(menuToggle);

            }
        }

        // Encodes an image as Base64 text by saving it in the given format into a memory stream
        // and converting the resulting bytes; for example the three bytes 0x00 0x01 0x02 give
        // "AAEC". The stream is disposed when done, the image is not.
        public string ImageToBase64(Image image, System.Drawing.Imaging.ImageFormat format)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Convert Image to byte[]
                image.Save(ms, format);
                byte[] imageBytes = ms.ToArray();

                // Convert byte[] to Base64 String
                return Convert.ToBase64String(imageBytes);
            }
        }

        private void ExportToImageCallback(object sender, EventArgs e)
        {
            
        }
        #endregion

        // Callback for the shell property subscription made in Initialize. When property -9014
        // reports false, it shows the toolbar, unsubscribes with the stored cookie and clears it,
        // so this happens once; every other property is ignored. It returns 0, which is S_OK, in
        // every case.
        public int OnShellPropertyChange(int propid, object propValue)
        {
            if (-9014 == propid)
            {
                if (!(bool)propValue)
                {
                    MostrarToolbar();
                    // remove the listener so we don't do this every time something changes
                    IVsShell shellService = GetService(typeof(SVsShell)) as IVsShell;

                    if (shellService != null)
                    {
                        ErrorHandler.ThrowOnFailure(
                                    shellService.UnadviseShellPropertyChanges(
                                    this._EventSinkCookie));
                    }

                    this._EventSinkCookie = 0;
                }
            }

            return 0;
        }
    }
}
