// Stand-in for Visual Studio's automation model root (EnvDTE.DTE / EnvDTE80.DTE2) with its windows, item operations and command bars.
using System;
using System.Collections;
using System.Collections.Generic;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.CommandBars;

namespace VisualStudioHost
{
    internal class Dte : DTE2, Microsoft.VisualStudio.OLE.Interop.IServiceProvider
    {
        private readonly Host host;

        public Dte(Host host)
        {
            this.host = host;
            Windows = new WindowCollection(host);
            ItemOperations = new ItemOps(host);
            CommandBars = new ToolbarCollection(host);
        }

        /// <summary>
        /// Name is this fixed caption; Visual Studio's DTE returns its own application name.
        /// </summary>
        public string Name => "Business Process Designer BPMN";

        public DTE DTE => this;

        public EnvDTE.Windows Windows { get; }

        public Documents Documents => host.DocumentTable;

        public Solution Solution => host.Solution;

        public ItemOperations ItemOperations { get; }

        public object CommandBars { get; }

        /// <summary>
        /// Both active properties look only at the document frame held by the host's selection, so
        /// they give null when no document frame is active; in Visual Studio ActiveWindow is
        /// whichever window is active, tool windows included.
        /// </summary>
        public Document ActiveDocument => host.Selection.DocumentFrame?.HostDocument;

        public Window ActiveWindow => host.Selection.DocumentFrame;

        public void ExecuteCommand(string CommandName, string CommandArgs = "")
        {
            host.ExecuteCommand(CommandName, CommandArgs);
        }

        public int QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppvObject)
        {
            return host.QueryService(ref guidService, ref riid, out ppvObject);
        }

        /// <summary>
        /// The remaining DTE and DTE2 members throw NotImplementedException rather than return the
        /// values that the automation model provides.
        /// </summary>
        public Properties get_Properties(string Category, string Page) => throw new NotImplementedException();
        public bool get_IsOpenFile(string ViewKind, string FileName) => throw new NotImplementedException();
        void DTE2.Quit() => throw new NotImplementedException();
        object DTE2.GetObject(string Name) => throw new NotImplementedException();
        Window DTE2.OpenFile(string ViewKind, string FileName) => throw new NotImplementedException();
        wizardResult DTE2.LaunchWizard(string VSZFile, ref object[] ContextParams) => throw new NotImplementedException();
        string DTE2.SatelliteDllPath(string Path, string Name) => throw new NotImplementedException();
        uint DTE2.GetThemeColor(vsThemeColors Element) => throw new NotImplementedException();
        string DTE2.FileName { get => throw new NotImplementedException(); }
        string DTE2.Version { get => throw new NotImplementedException(); }
        Events DTE2.Events { get => throw new NotImplementedException(); }
        AddIns DTE2.AddIns { get => throw new NotImplementedException(); }
        Window DTE2.MainWindow { get => throw new NotImplementedException(); }
        vsDisplay DTE2.DisplayMode { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        Commands DTE2.Commands { get => throw new NotImplementedException(); }
        SelectedItems DTE2.SelectedItems { get => throw new NotImplementedException(); }
        string DTE2.CommandLineArguments { get => throw new NotImplementedException(); }
        int DTE2.LocaleID { get => throw new NotImplementedException(); }
        WindowConfigurations DTE2.WindowConfigurations { get => throw new NotImplementedException(); }
        Globals DTE2.Globals { get => throw new NotImplementedException(); }
        StatusBar DTE2.StatusBar { get => throw new NotImplementedException(); }
        string DTE2.FullName { get => throw new NotImplementedException(); }
        bool DTE2.UserControl { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        ObjectExtenders DTE2.ObjectExtenders { get => throw new NotImplementedException(); }
        Find DTE2.Find { get => throw new NotImplementedException(); }
        vsIDEMode DTE2.Mode { get => throw new NotImplementedException(); }
        UndoContext DTE2.UndoContext { get => throw new NotImplementedException(); }
        Macros DTE2.Macros { get => throw new NotImplementedException(); }
        object DTE2.ActiveSolutionProjects { get => throw new NotImplementedException(); }
        DTE DTE2.MacrosIDE { get => throw new NotImplementedException(); }
        string DTE2.RegistryRoot { get => throw new NotImplementedException(); }
        DTE DTE2.Application { get => throw new NotImplementedException(); }
        ContextAttributes DTE2.ContextAttributes { get => throw new NotImplementedException(); }
        SourceControl DTE2.SourceControl { get => throw new NotImplementedException(); }
        bool DTE2.SuppressUI { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        Debugger DTE2.Debugger { get => throw new NotImplementedException(); }
        string DTE2.Edition { get => throw new NotImplementedException(); }
        ToolWindows DTE2.ToolWindows { get => throw new NotImplementedException(); }
        void DTE.Quit() => throw new NotImplementedException();
        object DTE.GetObject(string Name) => throw new NotImplementedException();
        Window DTE.OpenFile(string ViewKind, string FileName) => throw new NotImplementedException();
        wizardResult DTE.LaunchWizard(string VSZFile, ref object[] ContextParams) => throw new NotImplementedException();
        string DTE.SatelliteDllPath(string Path, string Name) => throw new NotImplementedException();
        string DTE.FileName { get => throw new NotImplementedException(); }
        string DTE.Version { get => throw new NotImplementedException(); }
        Events DTE.Events { get => throw new NotImplementedException(); }
        AddIns DTE.AddIns { get => throw new NotImplementedException(); }
        Window DTE.MainWindow { get => throw new NotImplementedException(); }
        vsDisplay DTE.DisplayMode { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        Commands DTE.Commands { get => throw new NotImplementedException(); }
        SelectedItems DTE.SelectedItems { get => throw new NotImplementedException(); }
        string DTE.CommandLineArguments { get => throw new NotImplementedException(); }
        int DTE.LocaleID { get => throw new NotImplementedException(); }
        WindowConfigurations DTE.WindowConfigurations { get => throw new NotImplementedException(); }
        Globals DTE.Globals { get => throw new NotImplementedException(); }
        StatusBar DTE.StatusBar { get => throw new NotImplementedException(); }
        string DTE.FullName { get => throw new NotImplementedException(); }
        bool DTE.UserControl { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        ObjectExtenders DTE.ObjectExtenders { get => throw new NotImplementedException(); }
        Find DTE.Find { get => throw new NotImplementedException(); }
        vsIDEMode DTE.Mode { get => throw new NotImplementedException(); }
        UndoContext DTE.UndoContext { get => throw new NotImplementedException(); }
        Macros DTE.Macros { get => throw new NotImplementedException(); }
        object DTE.ActiveSolutionProjects { get => throw new NotImplementedException(); }
        DTE DTE.MacrosIDE { get => throw new NotImplementedException(); }
        string DTE.RegistryRoot { get => throw new NotImplementedException(); }
        DTE DTE.Application { get => throw new NotImplementedException(); }
        ContextAttributes DTE.ContextAttributes { get => throw new NotImplementedException(); }
        SourceControl DTE.SourceControl { get => throw new NotImplementedException(); }
        bool DTE.SuppressUI { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        Debugger DTE.Debugger { get => throw new NotImplementedException(); }
        string DTE.Edition { get => throw new NotImplementedException(); }
    }

    internal class WindowCollection : EnvDTE.Windows
    {
        private readonly Host host;

        public WindowCollection(Host host)
        {
            this.host = host;
        }

        public int Count => host.Frames.Count;

        public Window Item(object index)
        {
            if (index is int)
                return host.Frames[(int)index - 1];
            string key = index.ToString();
            Frame frame = host.Frames.Find(f => f.Caption == key || f.ObjectKind.Equals(key, StringComparison.OrdinalIgnoreCase));
            if (frame == null)
                throw new ArgumentException(key);
            return frame;
        }

        public IEnumerator GetEnumerator() => host.Frames.ToArray().GetEnumerator();

        /// <summary>
        /// These explicit members throw NotImplementedException, including DTE and Parent, which
        /// EnvDTE's Windows collection returns.
        /// </summary>
        Window EnvDTE.Windows.CreateToolWindow(AddIn AddInInst, string ProgID, string Caption, string GuidPosition, ref object DocObj) => throw new NotImplementedException();
        Window EnvDTE.Windows.CreateLinkedWindowFrame(Window Window1, Window Window2, vsLinkedWindowType Link) => throw new NotImplementedException();
        DTE EnvDTE.Windows.DTE { get => throw new NotImplementedException(); }
        DTE EnvDTE.Windows.Parent { get => throw new NotImplementedException(); }
    }

    internal class ItemOps : ItemOperations
    {
        private readonly Host host;

        public ItemOps(Host host)
        {
            this.host = host;
        }

        /// <summary>
        /// ViewKind is ignored and the host opens the file in its one view; EnvDTE opens the file
        /// in the view that the kind names.
        /// </summary>
        public Window OpenFile(string FileName, string ViewKind = "{00000000-0000-0000-0000-000000000000}")
        {
            return host.OpenFile(FileName);
        }

        Window ItemOperations.NewFile(string Item, string Name, string ViewKind) => throw new NotImplementedException();
        bool ItemOperations.IsFileOpen(string FileName, string ViewKind) => throw new NotImplementedException();
        ProjectItem ItemOperations.AddExistingItem(string FileName) => throw new NotImplementedException();
        ProjectItem ItemOperations.AddNewItem(string Item, string Name) => throw new NotImplementedException();
        Window ItemOperations.Navigate(string URL, vsNavigateOptions Options) => throw new NotImplementedException();
        DTE ItemOperations.DTE { get => throw new NotImplementedException(); }
        DTE ItemOperations.Parent { get => throw new NotImplementedException(); }
        vsPromptResult ItemOperations.PromptToSave { get => throw new NotImplementedException(); }
    }

    internal class ToolbarCollection : CommandBars
    {
        private readonly Host host;

        public ToolbarCollection(Host host)
        {
            this.host = host;
        }

        /// <summary>
        /// The index is always compared as text against toolbar captions, so an integer picks a
        /// toolbar named by that number rather than one by position as in CommandBars. Menus and
        /// context menus are never found, and each hit wraps the strip in a new Toolbar.
        /// </summary>
        public CommandBar this[object Index]
        {
            get
            {
                foreach (System.Windows.Forms.ToolStrip strip in host.Form.ToolBars.Controls)
                    if (strip.Text == Index.ToString())
                        return new Toolbar(strip);
                throw new ArgumentException(Index.ToString());
            }
        }

        /// <summary>
        /// Enumeration, Count and the rest of CommandBars throw NotImplementedException here.
        /// </summary>
        event _CommandBarsEvents_OnUpdateEventHandler _CommandBarsEvents_Event.OnUpdate { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        object _IVsMsoDispObj.Application { get => throw new NotImplementedException(); }
        int _IVsMsoDispObj.Creator { get => throw new NotImplementedException(); }
        IEnumerator IEnumerable.GetEnumerator() => throw new NotImplementedException();
        CommandBar _CommandBars.Add(object Name, object Position, object MenuBar, object Temporary) => throw new NotImplementedException();
        CommandBarControl _CommandBars.FindControl(object Type, object Id, object Tag, object Visible) => throw new NotImplementedException();
        IEnumerator _CommandBars.GetEnumerator() => throw new NotImplementedException();
        void _CommandBars.ReleaseFocus() => throw new NotImplementedException();
        int _CommandBars.get_IdsString(int ids, out string pbstrName) => throw new NotImplementedException();
        int _CommandBars.get_TmcGetName(int tmc, out string pbstrName) => throw new NotImplementedException();
        CommandBarControls _CommandBars.FindControls(object Type, object Id, object Tag, object Visible) => throw new NotImplementedException();
        CommandBar _CommandBars.AddEx(object TbidOrName, object Position, object MenuBar, object Temporary, object TbtrProtection) => throw new NotImplementedException();
        object _CommandBars.Application { get => throw new NotImplementedException(); }
        int _CommandBars.Creator { get => throw new NotImplementedException(); }
        CommandBarControl _CommandBars.ActionControl { get => throw new NotImplementedException(); }
        CommandBar _CommandBars.ActiveMenuBar { get => throw new NotImplementedException(); }
        int _CommandBars.Count { get => throw new NotImplementedException(); }
        bool _CommandBars.DisplayTooltips { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        bool _CommandBars.DisplayKeysInTooltips { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        bool _CommandBars.LargeButtons { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        MsoMenuAnimation _CommandBars.MenuAnimationStyle { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        object _CommandBars.Parent { get => throw new NotImplementedException(); }
        bool _CommandBars.AdaptiveMenus { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        bool _CommandBars.DisplayFonts { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        bool _CommandBars.DisableCustomize { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        bool _CommandBars.DisableAskAQuestionDropdown { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
    }

    internal class Toolbar : CommandBar
    {
        private readonly System.Windows.Forms.ToolStrip strip;

        public Toolbar(System.Windows.Forms.ToolStrip strip)
        {
            this.strip = strip;
        }

        /// <summary>
        /// Only Name and Visible reach the wrapped strip, and renaming changes the text that the
        /// collection's indexer matches on. Every other CommandBar member throws
        /// NotImplementedException.
        /// </summary>
        public string Name
        {
            get { return strip.Text; }
            set { strip.Text = value; }
        }

        public bool Visible
        {
            get { return strip.Visible; }
            set { strip.Visible = value; }
        }

        void CommandBar.accSelect(int flagsSelect, object varChild) => throw new NotImplementedException();
        void CommandBar.accLocation(out int pxLeft, out int pyTop, out int pcxWidth, out int pcyHeight, object varChild) => throw new NotImplementedException();
        object CommandBar.accNavigate(int navDir, object varStart) => throw new NotImplementedException();
        object CommandBar.accHitTest(int xLeft, int yTop) => throw new NotImplementedException();
        void CommandBar.accDoDefaultAction(object varChild) => throw new NotImplementedException();
        void CommandBar.Delete() => throw new NotImplementedException();
        CommandBarControl CommandBar.FindControl(object Type, object Id, object Tag, object Visible, object Recursive) => throw new NotImplementedException();
        void CommandBar.Reset() => throw new NotImplementedException();
        void CommandBar.ShowPopup(object x, object y) => throw new NotImplementedException();
        object CommandBar.accParent { get => throw new NotImplementedException(); }
        int CommandBar.accChildCount { get => throw new NotImplementedException(); }
        public object get_accChild(object varChild) => throw new NotImplementedException();
        public string get_accName(object varChild) => throw new NotImplementedException();
        public void set_accName(object varChild, string value) => throw new NotImplementedException();
        public string get_accValue(object varChild) => throw new NotImplementedException();
        public void set_accValue(object varChild, string value) => throw new NotImplementedException();
        public string get_accDescription(object varChild) => throw new NotImplementedException();
        public object get_accRole(object varChild) => throw new NotImplementedException();
        public object get_accState(object varChild) => throw new NotImplementedException();
        public string get_accHelp(object varChild) => throw new NotImplementedException();
        public int get_accHelpTopic(out string pszHelpFile, object varChild) => throw new NotImplementedException();
        public string get_accKeyboardShortcut(object varChild) => throw new NotImplementedException();
        object CommandBar.accFocus { get => throw new NotImplementedException(); }
        object CommandBar.accSelection { get => throw new NotImplementedException(); }
        public string get_accDefaultAction(object varChild) => throw new NotImplementedException();
        object CommandBar.Application { get => throw new NotImplementedException(); }
        int CommandBar.Creator { get => throw new NotImplementedException(); }
        bool CommandBar.BuiltIn { get => throw new NotImplementedException(); }
        string CommandBar.Context { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        CommandBarControls CommandBar.Controls { get => throw new NotImplementedException(); }
        bool CommandBar.Enabled { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        int CommandBar.Height { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        int CommandBar.Index { get => throw new NotImplementedException(); }
        int CommandBar.InstanceId { get => throw new NotImplementedException(); }
        int CommandBar.Left { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        string CommandBar.NameLocal { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        object CommandBar.Parent { get => throw new NotImplementedException(); }
        MsoBarPosition CommandBar.Position { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        int CommandBar.RowIndex { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        MsoBarProtection CommandBar.Protection { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        int CommandBar.Top { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        MsoBarType CommandBar.Type { get => throw new NotImplementedException(); }
        int CommandBar.Width { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        bool CommandBar.AdaptiveMenu { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        int CommandBar.Id { get => throw new NotImplementedException(); }
        void _IVsMsoOleAccDispObj.accSelect(int flagsSelect, object varChild) => throw new NotImplementedException();
        void _IVsMsoOleAccDispObj.accLocation(out int pxLeft, out int pyTop, out int pcxWidth, out int pcyHeight, object varChild) => throw new NotImplementedException();
        object _IVsMsoOleAccDispObj.accNavigate(int navDir, object varStart) => throw new NotImplementedException();
        object _IVsMsoOleAccDispObj.accHitTest(int xLeft, int yTop) => throw new NotImplementedException();
        void _IVsMsoOleAccDispObj.accDoDefaultAction(object varChild) => throw new NotImplementedException();
        object _IVsMsoOleAccDispObj.accParent { get => throw new NotImplementedException(); }
        int _IVsMsoOleAccDispObj.accChildCount { get => throw new NotImplementedException(); }
        object _IVsMsoOleAccDispObj.accFocus { get => throw new NotImplementedException(); }
        object _IVsMsoOleAccDispObj.accSelection { get => throw new NotImplementedException(); }
        object _IVsMsoOleAccDispObj.Application { get => throw new NotImplementedException(); }
        int _IVsMsoOleAccDispObj.Creator { get => throw new NotImplementedException(); }
        void IAccessible.accSelect(int flagsSelect, object varChild) => throw new NotImplementedException();
        void IAccessible.accLocation(out int pxLeft, out int pyTop, out int pcxWidth, out int pcyHeight, object varChild) => throw new NotImplementedException();
        object IAccessible.accNavigate(int navDir, object varStart) => throw new NotImplementedException();
        object IAccessible.accHitTest(int xLeft, int yTop) => throw new NotImplementedException();
        void IAccessible.accDoDefaultAction(object varChild) => throw new NotImplementedException();
        object IAccessible.accParent { get => throw new NotImplementedException(); }
        int IAccessible.accChildCount { get => throw new NotImplementedException(); }
        object IAccessible.accFocus { get => throw new NotImplementedException(); }
        object IAccessible.accSelection { get => throw new NotImplementedException(); }
    }
}
