/*
 * Builds the designer's project node, but first checks a signature file through a COM component
 * and shows an activation form when the check fails. CreateProject reads the file, has the
 * component transform it, and parses the resulting XML for an install date and a due date. A
 * missing result or a bad date shows a Spanish message and the activation form, and processes with
 * the designer's name prefix are ended if activation does not succeed. If any step throws,
 * ValidarPermisoAdministrador decides between relaunching elevated and that same activation flow.
 * Afterwards it resets the servers explorer window and checks the solution's projects before
 * returning the node.
 */
namespace BPMNDesignerPlatform.BPMNDesignerProjects
{
    using System;
    using System.ComponentModel.Design;
    using System.Diagnostics;
    using System.Globalization;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;
    using BPMNDesignerPackages;
    using BPMNDesignerPackages.ServersExplorer;
    using EnvDTE;
    using Microsoft.VisualStudio;
    using Microsoft.VisualStudio.Package;
    using Microsoft.VisualStudio.Shell;
    using Microsoft.VisualStudio.Shell.Interop;
    using System.IO;
    using Microsoft.Win32;
    using IOleServiceProvider = Microsoft.VisualStudio.OLE.Interop.IServiceProvider;
    using Thread = System.Threading.Thread;
    using Properties = BPMNDesignerPlatform.Properties;

    /// <summary>
    /// Modelo de proyectos del disenador del proceso
    /// </summary>
    [Guid("E5984305-B121-4139-93ED-A48961FF872A")]
    public class BPMNDesignerProjectFactory : ProjectFactory
    {
        /// <summary>
        /// Instancia del paquete del disenador del proceso
        /// </summary>
        private VsPackage package;

        /// <summary>
        /// Initializes a new instance of the <see cref="BPMNDesignerProjectFactory"/> class.
        /// </summary>
        /// <param name="package">Disenador de proceso</param>
        public BPMNDesignerProjectFactory(VsPackage package)
            : base(package)
        {
            // Kept so CreateProject can build project nodes for this package and use it as their
            // OLE service provider.
            this.package = package;
        }

        /// <summary>
        /// Returns true only when the registry key can be opened for writing and holds a Version
        /// value. Otherwise it tries to relaunch the current executable elevated and ends this
        /// process if that launch starts.
        /// </summary>
        private bool ValidarPermisoAdministrador()
        {
            // Starts optimistic, and any failure in the probe below turns it false.
            bool permitido = true;


            try
            {
                RegistryKey keyMachine;
                // Opening a LocalMachine subkey with write access usually needs elevation. A
                // missing key yields null, so the next line throws and lands in the catch.
                keyMachine = Registry.LocalMachine.OpenSubKey(@"Software\Jalrevik Technology\Suite\Licenses\DSG6000", true);
                // The value is read only to force an exception when Version is absent, and the
                // result is discarded.
                keyMachine.GetValue("Version").ToString();
            }
            catch
            {
                // Any failure, whether denied access, a missing key or a missing value, counts as
                // not permitted and leads to the elevation attempt.
                permitido = false;
            }

            if (permitido)
                return true;

            bool isRunasPermitido = false;

            // Shell execution is required for the "runas" verb, which asks Windows to start the
            // same executable with administrator rights.
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
            startInfo.UseShellExecute = true;
            startInfo.WorkingDirectory = Environment.CurrentDirectory;
            startInfo.FileName = System.Windows.Forms.Application.ExecutablePath;
            startInfo.Verb = "runas";

            try
            {
                // Throws when the launch fails, for example when the elevation prompt is declined,
                // and the catch then returns false.
                System.Diagnostics.Process.Start(startInfo);
                isRunasPermitido = true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // The finally block also runs after the catch returns false, which is why the flag
                // guards the exit.
                if (isRunasPermitido)
                {
                    // Terminates this process immediately with code 0, leaving the elevated copy
                    // as the only running instance, so the method does not return on this path.
                    Environment.Exit(0);
                    System.Windows.Forms.Application.Exit();
                }
            }

            return false;
        }

        /// <summary>
        /// Crea el proyecto del disenador del proceso
        /// </summary>
        /// <returns>Retorna el proyecto principal</returns>
        protected override ProjectNode CreateProject()
        {
            // Holds first the raw file text and then the component's result; an empty value later
            // decides the messages and whether the project is sited.
            string singValidate = string.Empty;

            try
            {
                object[] argsArr = new object[1];
                // A missing file or denied read throws here and sends control to the outer catch.
                System.IO.FileStream fs = new System.IO.FileStream(Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\DSG6000.bin", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.StreamReader sw = new System.IO.StreamReader(fs);
                singValidate = sw.ReadToEnd();
                sw.Close();
                fs.Close();

                argsArr[0] = singValidate;
                // If the ProgID is not registered this returns null and CreateInstance throws,
                // which is handled by the outer catch.
                Type classType = Type.GetTypeFromProgID("JalrevikSDE60.Encoder");
                object obj1 = Activator.CreateInstance(classType);
                // Late-bound call passing the file text as the only argument. A null result makes
                // ToString throw, which also goes to the outer catch.
                singValidate = classType.InvokeMember("SingValidate", BindingFlags.InvokeMethod, null, obj1, argsArr).ToString();


                Boolean licenceActive = false;
                Boolean licenceValidate = false;
                int indexFinal = 0;

                // A whitespace-only result skips parsing but is not equal to "", so no message is
                // shown for it.
                if (!string.IsNullOrEmpty(singValidate.Trim()))
                {
                    try
                    {
                        indexFinal = 0;
                        // IndexOf returns -1 when the closing tag is absent; the resulting
                        // Substring or LoadXml failure falls into the empty catch and leaves both
                        // flags false.
                        indexFinal = singValidate.IndexOf("</Licenses>");
                        XmlDocument xmlValidation = new XmlDocument();
                        // Adding 11, the length of "</Licenses>", keeps everything up to and
                        // including the closing tag. If the tag starts at index 500, characters 0
                        // to 510 are kept and any trailing text is dropped.
                        xmlValidation.LoadXml(singValidate.Substring(0, indexFinal + 11));

                        // When the due-date count is the string "-1", both date checks are skipped
                        // and both flags stay false.
                        if (xmlValidation.SelectSingleNode("//Services/Service[SvcId='DUEDATE']/EnabledCount").InnerText != "-1")
                        {
                            // Both values are stored as OLE Automation day numbers and are
                            // converted with the current culture's number format.
                            DateTime installDate = DateTime.FromOADate(double.Parse(xmlValidation.SelectSingleNode("//MachineData/InstallDate").InnerText));
                            DateTime expirationDate = DateTime.FromOADate(double.Parse(xmlValidation.SelectSingleNode("//Services/Service[SvcId='DUEDATE']/EnabledCount").InnerText));

                            // True when today is later than the due date.
                            licenceActive = DateTime.Compare(DateTime.Today, expirationDate) > 0;
                            // True when the install date lies after today.
                            licenceValidate = DateTime.Compare(installDate, DateTime.Today) > 0;
                        }
                    }
                    catch
                    {
                    }
                }
                obj1 = null;
                classType = null;
                argsArr = null;

                // Spanish cultures are set so the resource strings below resolve in Spanish; the
                // setting stays on this thread afterwards.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);

                // Any one of the three conditions shows a message followed by the activation form.
                if (singValidate == "" || licenceActive || licenceValidate)
                {
                    string processMsg = string.Empty;

                    // Only the first matching condition picks the message, in the order empty
                    // result, expired, then install date in the future.
                    if (singValidate == "")
                        processMsg = Properties.Resources.zFirmaDigital;
                    else if (licenceActive)
                        processMsg = Properties.Resources.zExpired;
                    else if (licenceValidate)
                        processMsg = Properties.Resources.zCorrupted;

                    System.Windows.Forms.MessageBox.Show(processMsg, "Business Process Designer BPMN", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);

                    BPMNDesignerPackages.FrmActivation frmActivation = new BPMNDesignerPackages.FrmActivation();
                    frmActivation.ShowDialog();

                    // Unless the form reports the product as active, every process whose name
                    // starts with "BPMNDesigner" is killed.
                    if (!frmActivation.ProductActive)
                    {
                        foreach (System.Diagnostics.Process procCurrent in System.Diagnostics.Process.GetProcesses())
                        {
                            if (procCurrent.ProcessName.StartsWith("BPMNDesigner"))
                            {
                                procCurrent.Kill();
                            }

                        }
                    }
                    frmActivation = null;
                }
            }
            catch (Exception)
            {
                // Reached when reading, creating, invoking or converting above throws. Parse
                // errors inside the inner try never get here.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
                System.Windows.Forms.MessageBox.Show(Properties.Resources.zFirmaDigital, "Business Process Designer BPMN", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);

                // A false result means the registry probe failed and no elevated relaunch started,
                // so the designer processes are killed. A successful relaunch ends this process
                // inside the call.
                if (!ValidarPermisoAdministrador())
                {
                    foreach (System.Diagnostics.Process procCurrent in System.Diagnostics.Process.GetProcesses())
                    {
                        if (procCurrent.ProcessName.StartsWith("BPMNDesigner"))
                        {
                            procCurrent.Kill();
                        }

                    }
                }
                else
                {
                    // With permission confirmed, the same activation flow as the normal path runs.
                    BPMNDesignerPackages.FrmActivation frmActivation = new BPMNDesignerPackages.FrmActivation();
                    frmActivation.ShowDialog();

                    if (!frmActivation.ProductActive)
                    {
                        foreach (System.Diagnostics.Process procCurrent in System.Diagnostics.Process.GetProcesses())
                        {
                            if (procCurrent.ProcessName.StartsWith("BPMNDesigner"))
                            {
                                procCurrent.Kill();
                            }

                        }
                    }
                    frmActivation = null;
                }
            }

            // From here on the code runs whatever happened above, unless a process kill ended this
            // host.
            DTE dte = (DTE)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(DTE));
            BPMNDesignerPackages.Service.ISrvDesigner srv = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;
            // Asks the designer service to show the tool window with this GUID before the window
            // list below is scanned.
            srv.ShowWindow("F12EB551-B64D-4DE8-BA10-B3BC8B0C5DDE", false);
            srv = null;

            // The DTE Windows collection is 1-based, so the loop runs from 1 to Count inclusive.
            for (int i = 1; i <= dte.Windows.Count; i++)
            {
                // Matches the window by the string its object returns from ToString, compared with
                // the servers explorer's full type name.
                if ((dte.Windows.Item(i).Object != null && (dte.Windows.Item(i).Object).ToString() == "BPMNDesignerPackages.ServersExplorer.WinServersExplorer") == true)
                {
                    WinServersExplorer oServerExplorer = (WinServersExplorer)dte.Windows.Item(i).Object;
                    // Clears the stored server nodes and flags a full process opening; only the
                    // first matching window is updated because of the break.
                    oServerExplorer.GetNodeServers = "";
                    oServerExplorer.IsFullProcessOpening = true;
                    dte = null;
                    oServerExplorer = null;
                    break;
                }
            }

            // This node is returned as created, without SetSite, when the result is empty or when
            // a non-conforming project is found below.
            BPMNDesignerProjectNode project = new BPMNDesignerProjectNode(this.package);
          
            // Scanning the solution and siting run only when the component returned a non-empty
            // result.
            if (singValidate != "")
            {
                IEnumHierarchies enumerator = null;
                Guid identifierGuid = Guid.Empty;

                SolutionListenerForBuildDependencyUpdate solutionListener = new SolutionListenerForBuildDependencyUpdate(this.package);
                __VSENUMPROJFLAGS flags = __VSENUMPROJFLAGS.EPF_ALLINSOLUTION;
                // Enumerates every project in the solution; ThrowOnFailure turns a failing HRESULT
                // into an exception.
                ErrorHandler.ThrowOnFailure(solutionListener.Solution.GetProjectEnum((uint)flags, ref identifierGuid, out enumerator));

                if (enumerator != null)
                {
                    IVsHierarchy[] hierarchy = new IVsHierarchy[1];
                    uint fetched = 0;

                    // Fetches one hierarchy per call and stops when Next no longer returns S_OK or
                    // fetches nothing.
                    while (enumerator.Next(1, hierarchy, out fetched) == VSConstants.S_OK && fetched == 1)
                    {
                        // A project that does not implement IBuildDependencyOnProjectContainer is
                        // treated as a foreign project in a multi-project solution.
                        IBuildDependencyOnProjectContainer dependentProject = hierarchy[0] as IBuildDependencyOnProjectContainer;
                        if (dependentProject == null)
                        {
                            System.Windows.Forms.MessageBox.Show(Properties.Resources.zMultiProyecto, "Business Process Designer", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            enumerator = null;
                            dependentProject = null;
                            solutionListener = null;
                            // Stops at the first foreign project and hands back the unsited node
                            // created earlier.
                            return project;
                        }
                    }
                }
                enumerator = null;
                solutionListener = null;

                // A fresh node replaces the earlier one, and only this one gets a site.
                project = new BPMNDesignerProjectNode(this.package);
                // Sites the node with the package's OLE service provider, obtained through the
                // package's managed IServiceProvider.
                project.SetSite((IOleServiceProvider)((System.IServiceProvider)this.package).GetService(typeof(IOleServiceProvider)));
            }
           
            // Returns the sited node when every project passed the check, and the unsited node
            // when the component's result was empty.
            return project;
        }
    }

    /// <summary>
    /// Nombre de las imagenes
    /// </summary>
    internal enum BPMNDesignerImageName
    {
        /// <summary>
        /// Imagen de proyecto
        /// </summary>
        Project = 0,

        /// <summary>
        /// Imagen de archivo
        /// </summary>
        File = 1
    }
}
