// Stand-in for the Visual Studio shell: its service provider, package loading, projects, documents and commands.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Configuration;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using IOleServiceProvider = Microsoft.VisualStudio.OLE.Interop.IServiceProvider;

namespace VisualStudioHost
{
    internal class Host : IOleServiceProvider, IServiceProvider, IServiceContainer
    {
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        private readonly List<Package> packages = new List<Package>();
        private readonly List<IVsProjectFactory> projectFactories = new List<IVsProjectFactory>();
        private readonly Dictionary<string, Guid> editorExtensions = new Dictionary<string, Guid>(StringComparer.OrdinalIgnoreCase);
        private readonly VsShell shell = new VsShell();
        private readonly EditorRegistry editors = new EditorRegistry();
        private readonly CommandTable commands;
        private readonly SolutionExplorer explorer;
        private readonly Dictionary<Guid, TabControl> toolWindowGroups = new Dictionary<Guid, TabControl>();
        private string packagesFolder = "";

        public Host(MainForm form)
        {
            Form = form;
            Dte = new Dte(this);
            DocumentTable = new DocumentTable(this);
            Solution = new SolutionService(this);
            commands = new CommandTable(this);
            explorer = new SolutionExplorer(this);
            ToolboxService toolbox = new ToolboxService(form.ToolboxList);
            AddService(typeof(SVsShell), shell);
            AddService(typeof(SVsUIShell), new UIShell(this));
            AddService(typeof(SVsRunningDocumentTable), DocumentTable);
            AddService(typeof(IVsRunningDocumentTable), DocumentTable);
            AddService(typeof(SVsSolution), Solution);
            AddService(typeof(SVsTrackSelectionEx), Selection);
            AddService(typeof(SVsShellMonitorSelection), Selection);
            AddService(typeof(SVsRegisterEditors), editors);
            AddService(typeof(IToolboxService), toolbox);
            AddService(typeof(SVsStatusbar), new HostStatusBar(form.Status));
            AddService(typeof(EnvDTE.DTE), Dte);
            AddService(typeof(EnvDTE._DTE), Dte);
            AddFrame(new Frame(this, explorer, explorer.Tree, "Explorador de soluciones", new Guid("3AE79031-E1BC-11D0-8F78-00A0C9110057"))).Show();
            AddFrame(new Frame(this, toolbox, form.ToolboxList, "Cuadro de herramientas", new Guid("B1E99781-AB81-11D0-B683-00AA00A3EE26")));
            form.Documents.SelectedIndexChanged += (s, e) => OnFrameActivated(Frames.Find(f => f.HostDocument != null && f.Control.Parent == form.Documents.SelectedTab));
            form.FormClosing += (s, e) =>
            {
                foreach (HostDocument document in DocumentTable.Cast<HostDocument>().ToArray())
                    document.Close();
            };
            ToolStripMenuItem file = commands.HostMenu("Archivo");
            file.DropDownItems.Add("Abrir...", null, (s, e) => OpenWithDialog());
            file.DropDownItems.Add("Guardar", null, (s, e) => Selection.DocumentFrame?.HostDocument.Save());
            file.DropDownItems.Add("Guardar todo", null, (s, e) => DocumentTable.SaveDocuments(0, null, 0, 0));
            file.DropDownItems.Add("Cerrar", null, (s, e) => Selection.DocumentFrame?.HostDocument.Close());
            file.DropDownItems.Add("Salir", null, (s, e) => form.Close());
            ToolStripMenuItem windows = commands.HostMenu("Ventana");
            windows.DropDownOpening += (s, e) =>
            {
                windows.DropDownItems.Clear();
                foreach (Frame frame in Frames.Where(f => f.HostDocument == null))
                    windows.DropDownItems.Add(frame.Caption ?? frame.ObjectKind, null, (o, a) => frame.Show());
            };
        }

        public MainForm Form { get; }

        public Dte Dte { get; }

        public DocumentTable DocumentTable { get; }

        public SolutionService Solution { get; }

        public SelectionService Selection { get; } = new SelectionService();

        public List<Frame> Frames { get; } = new List<Frame>();

        public void Start(string[] args)
        {
            try
            {
                LoadPackages();
                commands.Build();
                ShowContextToolWindows();
                shell.LeaveZombieState();
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i].Equals("/Command", StringComparison.OrdinalIgnoreCase) && i + 1 < args.Length)
                        ExecuteCommand(args[++i], "");
                    else if (args[i].EndsWith(".pbdsln", StringComparison.OrdinalIgnoreCase) || args[i].EndsWith(".pbdproj", StringComparison.OrdinalIgnoreCase))
                        OpenProject(args[i]);
                    else
                        OpenFile(args[i]);
                }
            }
            catch (Exception ex)
            {
                Report(ex);
            }
        }

        internal static void Report(Exception ex)
        {
            while (ex is TargetInvocationException && ex.InnerException != null)
                ex = ex.InnerException;
            Console.Error.WriteLine(ex);
            if (Application.MessageLoop)
                MessageBox.Show(ex.Message, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void LoadPackages()
        {
            string folder = packagesFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["PackagesToLoad"] ?? "PackagesToLoad"));
            string path = Path.Combine(folder, "BPMNDesignerPackages.dll");
            if (!File.Exists(path))
            {
                Console.Error.WriteLine("No designer assembly at " + path);
                return;
            }
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                string candidate = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(candidate) ? Assembly.LoadFrom(candidate) : null;
            };
            Assembly assembly = Assembly.LoadFrom(path);
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                types = ex.Types.Where(t => t != null).ToArray();
            }
            foreach (Type type in types.Where(t => typeof(Package).IsAssignableFrom(t) && !t.IsAbstract && t.GetCustomAttributes(typeof(PackageRegistrationAttribute), true).Length > 0))
            {
                foreach (ProvideEditorExtensionAttribute extension in type.GetCustomAttributes(typeof(ProvideEditorExtensionAttribute), true))
                    editorExtensions[extension.Extension] = extension.Factory;
                try
                {
                    // Visual Studio loads a package only when one of its services, commands or
                    // auto-load contexts is first needed. This stub creates and sites every
                    // non-abstract Package type that carries PackageRegistration, all at startup.
                    // A failure is reported and the loop goes on. The package is added to the list
                    // before SetSite, so a package whose SetSite throws stays in the list.
                    Package package = (Package)Activator.CreateInstance(type, true);
                    packages.Add(package);
                    ((IVsPackage)package).SetSite(this);
                }
                catch (Exception ex)
                {
                    Report(ex);
                }
            }
            foreach (Type type in types.Where(t => typeof(ProjectFactory).IsAssignableFrom(t) && !t.IsAbstract))
            {
                ConstructorInfo constructor = type.GetConstructors().First();
                Package package = packages.Find(p => constructor.GetParameters()[0].ParameterType.IsInstanceOfType(p));
                if (package != null)
                    projectFactories.Add((IVsProjectFactory)constructor.Invoke(new object[] { package }));
            }
            foreach (string name in assembly.GetManifestResourceNames().Where(n => n.EndsWith(".vsct", StringComparison.OrdinalIgnoreCase)))
                using (Stream stream = assembly.GetManifestResourceStream(name))
                    commands.Load(XDocument.Load(stream));
            foreach (string file in Directory.GetFiles(folder, "*.vsct"))
                commands.Load(XDocument.Load(file));
        }

        private void ShowContextToolWindows()
        {
            // Visual Studio shows a window named by ProvideToolWindowVisibility only while that
            // attribute's UI context is active. This stub ignores the context: it finds or creates
            // each such window once at startup and shows it.
            foreach (Package package in packages)
                foreach (ProvideToolWindowVisibilityAttribute visibility in package.GetType().GetCustomAttributes(typeof(ProvideToolWindowVisibilityAttribute), true))
                {
                    try
                    {
                        ((IVsWindowFrame)package.FindToolWindow(visibility.ToolWindow, 0, true).Frame).Show();
                    }
                    catch (Exception ex)
                    {
                        Report(ex);
                    }
                }
        }

        public MenuCommand FindCommand(CommandID id)
        {
            foreach (Package package in packages)
            {
                MenuCommand command = (((IServiceProvider)package).GetService(typeof(IMenuCommandService)) as MenuCommandService)?.FindCommand(id);
                if (command != null)
                    return command;
            }
            return null;
        }

        public void Invoke(CommandID id)
        {
            try
            {
                MenuCommand command = FindCommand(id);
                if (command != null)
                {
                    int status = command.OleStatus;
                    if (command.Enabled)
                        command.Invoke();
                }
            }
            catch (Exception ex)
            {
                Report(ex);
            }
        }

        public void ExecuteCommand(string name, string args)
        {
            args = (args ?? "").Trim().Trim('"');
            switch (name)
            {
                case "File.OpenProject":
                    OpenProject(args);
                    return;
                case "File.OpenFile":
                    OpenFile(args);
                    return;
                case "File.NewProject":
                    NewProject();
                    return;
            }
            CommandID id = commands.Find(name);
            if (id == null)
                throw new COMException("Command \"" + name + "\" is not available.");
            Invoke(id);
        }

        public void ShowContextMenu(Guid menuGuid, int menuId, System.Drawing.Point position)
        {
            Control control = Selection.DocumentFrame?.Control ?? Form;
            commands.ShowContextMenu(menuGuid, menuId, control, position);
        }

        private void OpenWithDialog()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Procesos y soluciones (*.pbpx;*.pbdsln;*.pbdproj)|*.pbpx;*.pbdsln;*.pbdproj|Todos los archivos|*.*" })
                if (dialog.ShowDialog(Form) == DialogResult.OK)
                {
                    if (dialog.FileName.EndsWith(".pbpx", StringComparison.OrdinalIgnoreCase))
                        OpenFile(dialog.FileName);
                    else
                        OpenProject(dialog.FileName);
                }
        }

        private void NewProject()
        {
            OpenProject(ExpandProjectTemplate(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)));
        }

        /// <summary>
        /// Expands the designer's project template (Templates/Project beside BPMNDesignerPackages.dll) into a new folder
        /// Proyecto&lt;n&gt; under folder, as Visual Studio's New Project does, the .pbdproj taking the project's name; returns that .pbdproj.
        /// </summary>
        public string ExpandProjectTemplate(string folder)
        {
            int number = 1;
            while (Directory.Exists(Path.Combine(folder, "Proyecto" + number)))
                number++;
            string name = "Proyecto" + number;
            string project = Directory.CreateDirectory(Path.Combine(folder, name)).FullName;
            foreach (string file in Directory.GetFiles(Path.Combine(packagesFolder, "Templates", "Project")))
                File.Copy(file, Path.Combine(project, file.EndsWith(".pbdproj", StringComparison.OrdinalIgnoreCase) ? name + ".pbdproj" : Path.GetFileName(file)));
            return Path.Combine(project, name + ".pbdproj");
        }

        public void OpenProject(string path)
        {
            path = Path.GetFullPath(path);
            if (path.EndsWith(".pbdsln", StringComparison.OrdinalIgnoreCase))
            {
                Solution.FullName = path;
                foreach (Match match in Regex.Matches(File.ReadAllText(path), "Project\\(\"\\{([^}]+)\\}\"\\)\\s*=\\s*\"[^\"]*\",\\s*\"([^\"]+)\",\\s*\"\\{([^}]+)\\}\""))
                {
                    IVsProjectFactory factory = projectFactories.Find(f => f.GetType().GUID == new Guid(match.Groups[1].Value));
                    CreateProject(factory, Path.Combine(Path.GetDirectoryName(path), match.Groups[2].Value.Replace('\\', Path.DirectorySeparatorChar)), new Guid(match.Groups[3].Value));
                }
            }
            else
                CreateProject(projectFactories.FirstOrDefault(), path, Guid.NewGuid());
            explorer.Refresh();
        }

        private void CreateProject(IVsProjectFactory factory, string path, Guid projectGuid)
        {
            if (factory == null)
                throw new InvalidOperationException("No hay una fábrica de proyectos registrada para " + path);
            Guid unknown = VSConstants.IID_IUnknown;
            IntPtr project;
            int canceled;
            ErrorHandler.ThrowOnFailure(factory.CreateProject(path, Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path), (uint)__VSCREATEPROJFLAGS.CPF_OPENFILE, ref unknown, out project, out canceled));
            Solution.Add((IVsHierarchy)Marshal.GetObjectForIUnknown(project), projectGuid);
            Marshal.Release(project);
        }

        public Frame OpenFile(string path)
        {
            path = Path.GetFullPath(path);
            HostDocument open = DocumentTable.Find(path);
            if (open != null)
            {
                open.Frame.Show();
                return open.Frame;
            }
            Guid editorGuid;
            IVsEditorFactory factory = editorExtensions.TryGetValue(Path.GetExtension(path), out editorGuid) ? editors.Find(editorGuid) : null;
            if (factory == null)
                throw new InvalidOperationException("No hay un editor registrado para " + path);
            EnvDTE.ProjectItem item = Solution.FindProjectItem(path) ?? Solution.MiscellaneousFiles.Automation.ProjectItems.AddFromFile(path);
            IVsHierarchy hierarchy = item.ContainingProject.Object as IVsHierarchy;
            IntPtr viewPointer, dataPointer;
            string caption;
            Guid commandUI;
            int flags;
            ErrorHandler.ThrowOnFailure(factory.CreateEditorInstance((uint)__VSCREATEEDITORFLAGS.CEF_OPENFILE, path, null, hierarchy, 0, IntPtr.Zero, out viewPointer, out dataPointer, out caption, out commandUI, out flags));
            object docView = Marshal.GetObjectForIUnknown(viewPointer);
            object docData = Marshal.GetObjectForIUnknown(dataPointer);
            Marshal.Release(viewPointer);
            Marshal.Release(dataPointer);
            HostDocument document = DocumentTable.Add(path, docData, item, hierarchy);
            Frame frame = AddFrame(new Frame(this, docView, ((WindowPane)docView).Window as Control, Path.GetFileName(path) + caption, editorGuid) { HostDocument = document });
            document.Frame = frame;
            try
            {
                ErrorHandler.ThrowOnFailure(((IVsPersistDocData)docData).LoadDocData(path));
            }
            catch
            {
                CloseDocument(document);
                throw;
            }
            frame.Show();
            return frame;
        }

        public void CloseDocument(HostDocument document)
        {
            document.Frame.Remove();
            Frames.Remove(document.Frame);
            DocumentTable.Remove(document);
            if (Selection.DocumentFrame == document.Frame)
                Selection.DocumentFrame = null;
            ((IVsPersistDocData)document.DocData).Close();
        }

        public void OnFrameActivated(Frame frame)
        {
            if (frame != null && frame.HostDocument != null)
                Selection.DocumentFrame = frame;
        }

        /// <summary>The tab group a tool window shows in: as in Visual Studio, that of the window its ProvideToolWindow names (a group of its own for a window the host lacks, such as Output), so showing it brings it to the top of that group only.</summary>
        public TabControl ToolWindowGroup(Guid slot)
        {
            string window = packages.SelectMany(p => p.GetType().GetCustomAttributes(typeof(ProvideToolWindowAttribute), true).Cast<ProvideToolWindowAttribute>()).FirstOrDefault(a => a.ToolType.GUID == slot)?.Window;
            TabControl group;
            if (window == null)
                return Form.ToolWindows;
            if (!toolWindowGroups.TryGetValue(new Guid(window), out group))
                toolWindowGroups[new Guid(window)] = group = FindFrame(new Guid(window))?.Control.Parent?.Parent as TabControl ?? Form.AddToolWindowGroup();
            return group;
        }

        public Frame AddFrame(Frame frame)
        {
            Frames.Add(frame);
            return frame;
        }

        public Frame FindFrame(Guid slot)
        {
            return Frames.Find(f => f.Slot == slot);
        }

        public object GetService(Type serviceType)
        {
            object service;
            if (!services.TryGetValue(serviceType, out service))
                return null;
            ServiceCreatorCallback callback = service as ServiceCreatorCallback;
            // System.ComponentModel.Design.ServiceContainer calls a creator callback once and
            // keeps the object it returns. This stub keeps the callback instead, so it is called
            // again on every request for that type.
            return callback != null ? callback(this, serviceType) : service;
        }

        public int QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppvObject)
        {
            Guid id = guidService;
            Type type = services.Keys.FirstOrDefault(t => t.GUID == id);
            // Visual Studio's QueryService returns the interface named by riid. This stub ignores
            // riid and returns the service's IUnknown. It finds the service by comparing
            // guidService with the GUID of each registered key type.
            ppvObject = type == null ? IntPtr.Zero : Marshal.GetIUnknownForObject(GetService(type));
            return type == null ? VSConstants.E_NOINTERFACE : VSConstants.S_OK;
        }

        public void AddService(Type serviceType, object serviceInstance)
        {
            services[serviceType] = serviceInstance;
        }

        /// <summary>
        /// The promote flag is ignored, because this host has no parent container, so the service
        /// is always stored here. ServiceContainer with promote set passes the service up to its
        /// parent when it has one.
        /// </summary>
        public void AddService(Type serviceType, object serviceInstance, bool promote)
        {
            AddService(serviceType, serviceInstance);
        }

        public void AddService(Type serviceType, ServiceCreatorCallback callback)
        {
            services[serviceType] = callback;
        }

        /// <summary>
        /// As with the overload above, promote is ignored and the callback is stored in this host's
        /// own table.
        /// </summary>
        public void AddService(Type serviceType, ServiceCreatorCallback callback, bool promote)
        {
            AddService(serviceType, callback);
        }

        public void RemoveService(Type serviceType)
        {
            services.Remove(serviceType);
        }

        /// <summary>
        /// Promote is ignored, so removal only ever affects this host's own table and reaches no
        /// parent container.
        /// </summary>
        public void RemoveService(Type serviceType, bool promote)
        {
            RemoveService(serviceType);
        }
    }
}
