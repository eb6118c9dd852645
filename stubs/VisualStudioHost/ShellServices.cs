// Stand-in for the Visual Studio shell services the designer uses: IVsShell, IVsUIShell, IVsTrackSelectionEx/IVsMonitorSelection and IVsRegisterEditors.
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using IServiceProvider = Microsoft.VisualStudio.OLE.Interop.IServiceProvider;

namespace VisualStudioHost
{
    /// <summary>
    /// Only the property-change advise and unadvise calls work, plus LeaveZombieState; every other
    /// IVsShell member throws NotImplementedException, whereas Visual Studio implements them all.
    /// </summary>
    internal class VsShell : IVsShell
    {
        private readonly Dictionary<uint, IVsShellPropertyEvents> sinks = new Dictionary<uint, IVsShellPropertyEvents>();
        private uint lastCookie;

        public int AdviseShellPropertyChanges(IVsShellPropertyEvents pSink, out uint pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks[pdwCookie] = pSink;
            return VSConstants.S_OK;
        }

        public int UnadviseShellPropertyChanges(uint dwCookie)
        {
            sinks.Remove(dwCookie);
            return VSConstants.S_OK;
        }

        /// <summary>
        /// Not an IVsShell member: it sends VSSPROPID_Zombie as false to each advised sink only
        /// when called, whereas Visual Studio raises that change itself.
        /// </summary>
        public void LeaveZombieState()
        {
            foreach (IVsShellPropertyEvents sink in new List<IVsShellPropertyEvents>(sinks.Values))
                sink.OnShellPropertyChange((int)__VSSPROPID.VSSPROPID_Zombie, false);
        }

        int IVsShell.GetPackageEnum(out IEnumPackages ppenum) => throw new NotImplementedException();
        int IVsShell.GetProperty(int propid, out object pvar) => throw new NotImplementedException();
        int IVsShell.SetProperty(int propid, object var) => throw new NotImplementedException();
        int IVsShell.AdviseBroadcastMessages(IVsBroadcastMessageEvents pSink, out uint pdwCookie) => throw new NotImplementedException();
        int IVsShell.UnadviseBroadcastMessages(uint dwCookie) => throw new NotImplementedException();
        int IVsShell.LoadPackage(ref Guid guidPackage, out IVsPackage ppPackage) => throw new NotImplementedException();
        int IVsShell.LoadPackageString(ref Guid guidPackage, uint resid, out string pbstrOut) => throw new NotImplementedException();
        int IVsShell.LoadUILibrary(ref Guid guidPackage, uint dwExFlags, out IntPtr phinstOut) => throw new NotImplementedException();
        int IVsShell.IsPackageInstalled(ref Guid guidPackage, out int pfInstalled) => throw new NotImplementedException();
        int IVsShell.IsPackageLoaded(ref Guid guidPackage, out IVsPackage ppPackage) => throw new NotImplementedException();
    }

    internal class UIShell : IVsUIShell
    {
        private readonly Host host;

        public UIShell(Host host)
        {
            this.host = host;
        }

        /// <summary>
        /// Unlike Visual Studio, this ignores the flags, tool window id, class id, auto-activate
        /// guid, service provider and default position, and punkTool must be a WindowPane or the
        /// cast throws.
        /// </summary>
        public int CreateToolWindow(uint grfCTW, uint dwToolWindowId, object punkTool, ref Guid rclsidTool, ref Guid rguidPersistenceSlot, ref Guid rguidAutoActivate, IServiceProvider psp, string pszCaption, int[] pfDefaultPosition, out IVsWindowFrame ppWindowFrame)
        {
            System.Windows.Forms.Control control = ((WindowPane)punkTool).Window as System.Windows.Forms.Control;
            ppWindowFrame = host.AddFrame(new Frame(host, punkTool, control, pszCaption, rguidPersistenceSlot));
            return VSConstants.S_OK;
        }

        /// <summary>
        /// grfFTW is ignored, so a force-create request creates no window as Visual Studio would,
        /// and S_OK comes back whatever FindFrame returns.
        /// </summary>
        public int FindToolWindow(uint grfFTW, ref Guid rguidPersistenceSlot, out IVsWindowFrame ppWindowFrame)
        {
            ppWindowFrame = host.FindFrame(rguidPersistenceSlot);
            return VSConstants.S_OK;
        }

        /// <summary>
        /// Only pos[0] is read, and dwCompRole and pCmdTrgtActive are ignored, so the menu's
        /// commands are not routed to the given command target as in Visual Studio.
        /// </summary>
        public int ShowContextMenu(uint dwCompRole, ref Guid rclsidActive, int nMenuId, POINTS[] pos, IOleCommandTarget pCmdTrgtActive)
        {
            host.ShowContextMenu(rclsidActive, nMenuId, new System.Drawing.Point(pos[0].x, pos[0].y));
            return VSConstants.S_OK;
        }

        int IVsUIShell.GetToolWindowEnum(out IEnumWindowFrames ppenum) => throw new NotImplementedException();
        int IVsUIShell.GetDocumentWindowEnum(out IEnumWindowFrames ppenum) => throw new NotImplementedException();
        int IVsUIShell.CreateDocumentWindow(uint grfCDW, string pszMkDocument, IVsUIHierarchy pUIH, uint itemid, IntPtr punkDocView, IntPtr punkDocData, ref Guid rguidEditorType, string pszPhysicalView, ref Guid rguidCmdUI, IServiceProvider psp, string pszOwnerCaption, string pszEditorCaption, int[] pfDefaultPosition, out IVsWindowFrame ppWindowFrame) => throw new NotImplementedException();
        int IVsUIShell.SetErrorInfo(int hr, string pszDescription, uint dwReserved, string pszHelpKeyword, string pszSource) => throw new NotImplementedException();
        int IVsUIShell.ReportErrorInfo(int hr) => throw new NotImplementedException();
        int IVsUIShell.GetDialogOwnerHwnd(out IntPtr phwnd) => throw new NotImplementedException();
        int IVsUIShell.EnableModeless(int fEnable) => throw new NotImplementedException();
        int IVsUIShell.SaveDocDataToFile(VSSAVEFLAGS grfSave, object pPersistFile, string pszUntitledPath, out string pbstrDocumentNew, out int pfCanceled) => throw new NotImplementedException();
        int IVsUIShell.SetupToolbar(IntPtr hwnd, IVsToolWindowToolbar ptwt, out IVsToolWindowToolbarHost pptwth) => throw new NotImplementedException();
        int IVsUIShell.SetForegroundWindow() => throw new NotImplementedException();
        int IVsUIShell.TranslateAcceleratorAsACmd(MSG[] pMsg) => throw new NotImplementedException();
        int IVsUIShell.UpdateCommandUI(int fImmediateUpdate) => throw new NotImplementedException();
        int IVsUIShell.UpdateDocDataIsDirtyFeedback(uint docCookie, int fDirty) => throw new NotImplementedException();
        int IVsUIShell.RefreshPropertyBrowser(int dispid) => throw new NotImplementedException();
        int IVsUIShell.SetWaitCursor() => throw new NotImplementedException();
        int IVsUIShell.PostExecCommand(ref Guid pguidCmdGroup, uint nCmdID, uint nCmdexecopt, ref object pvaIn) => throw new NotImplementedException();
        int IVsUIShell.ShowMessageBox(uint dwCompRole, ref Guid rclsidComp, string pszTitle, string pszText, string pszHelpFile, uint dwHelpContextID, OLEMSGBUTTON msgbtn, OLEMSGDEFBUTTON msgdefbtn, OLEMSGICON msgicon, int fSysAlert, out int pnResult) => throw new NotImplementedException();
        int IVsUIShell.SetMRUComboText(ref Guid pguidCmdGroup, uint dwCmdID, string lpszText, int fAddToList) => throw new NotImplementedException();
        int IVsUIShell.SetToolbarVisibleInFullScreen(Guid[] pguidCmdGroup, uint dwToolbarId, int fVisibleInFullScreen) => throw new NotImplementedException();
        int IVsUIShell.FindToolWindowEx(uint grfFTW, ref Guid rguidPersistenceSlot, uint dwToolWinId, out IVsWindowFrame ppWindowFrame) => throw new NotImplementedException();
        int IVsUIShell.GetAppName(out string pbstrAppName) => throw new NotImplementedException();
        int IVsUIShell.GetVSSysColor(VSSYSCOLOR dwSysColIndex, out uint pdwRGBval) => throw new NotImplementedException();
        int IVsUIShell.SetMRUComboTextW(Guid[] pguidCmdGroup, uint dwCmdID, string pwszText, int fAddToList) => throw new NotImplementedException();
        int IVsUIShell.PostSetFocusMenuCommand(ref Guid pguidCmdGroup, uint nCmdID) => throw new NotImplementedException();
        int IVsUIShell.GetCurrentBFNavigationItem(out IVsWindowFrame ppWindowFrame, out string pbstrData, out object ppunk) => throw new NotImplementedException();
        int IVsUIShell.AddNewBFNavigationItem(IVsWindowFrame pWindowFrame, string bstrData, object punk, int fReplaceCurrent) => throw new NotImplementedException();
        int IVsUIShell.OnModeChange(DBGMODE dbgmodeNew) => throw new NotImplementedException();
        int IVsUIShell.GetErrorInfo(out string pbstrErrText) => throw new NotImplementedException();
        int IVsUIShell.GetOpenFileNameViaDlg(VSOPENFILENAMEW[] pOpenFileName) => throw new NotImplementedException();
        int IVsUIShell.GetSaveFileNameViaDlg(VSSAVEFILENAMEW[] pSaveFileName) => throw new NotImplementedException();
        int IVsUIShell.GetDirectoryViaBrowseDlg(VSBROWSEINFOW[] pBrowse) => throw new NotImplementedException();
        int IVsUIShell.CenterDialogOnWindow(IntPtr hwndDialog, IntPtr hwndParent) => throw new NotImplementedException();
        int IVsUIShell.GetPreviousBFNavigationItem(out IVsWindowFrame ppWindowFrame, out string pbstrData, out object ppunk) => throw new NotImplementedException();
        int IVsUIShell.GetNextBFNavigationItem(out IVsWindowFrame ppWindowFrame, out string pbstrData, out object ppunk) => throw new NotImplementedException();
        int IVsUIShell.GetURLViaDlg(string pszDlgTitle, string pszStaticLabel, string pszHelpTopic, out string pbstrURL) => throw new NotImplementedException();
        int IVsUIShell.RemoveAdjacentBFNavigationItem(RemoveBFDirection rdDir) => throw new NotImplementedException();
        int IVsUIShell.RemoveCurrentNavigationDupes(RemoveBFDirection rdDir) => throw new NotImplementedException();
    }

    /// <summary>
    /// Selection changes are stored but never broadcast, because AdviseSelectionEvents throws here.
    /// </summary>
    internal class SelectionService : IVsTrackSelectionEx, IVsMonitorSelection
    {
        public ISelectionContainer Selection { get; private set; }

        public Frame DocumentFrame { get; set; }

        public int OnSelectChange(ISelectionContainer pSC)
        {
            Selection = pSC;
            return VSConstants.S_OK;
        }

        /// <summary>
        /// DocumentFrame is whatever the caller sets, not tracked from window activation; any
        /// element id other than SEID_DocumentFrame gives null with S_OK.
        /// </summary>
        public int GetCurrentElementValue(uint elementid, out object pvarValue)
        {
            pvarValue = elementid == (uint)VSConstants.VSSELELEMID.SEID_DocumentFrame ? DocumentFrame : null;
            return VSConstants.S_OK;
        }

        int IVsTrackSelectionEx.OnSelectChangeEx(IntPtr pHier, uint itemid, IVsMultiItemSelect pMIS, IntPtr pSC) => throw new NotImplementedException();
        int IVsTrackSelectionEx.IsMyHierarchyCurrent(out int pfCurrent) => throw new NotImplementedException();
        int IVsTrackSelectionEx.OnElementValueChange(uint elementid, int fDontPropagate, object varValue) => throw new NotImplementedException();
        int IVsTrackSelectionEx.GetCurrentSelection(out IntPtr ppHier, out uint pitemid, out IVsMultiItemSelect ppMIS, out IntPtr ppSC) => throw new NotImplementedException();
        int IVsMonitorSelection.GetCurrentSelection(out IntPtr ppHier, out uint pitemid, out IVsMultiItemSelect ppMIS, out IntPtr ppSC) => throw new NotImplementedException();
        int IVsMonitorSelection.AdviseSelectionEvents(IVsSelectionEvents pSink, out uint pdwCookie) => throw new NotImplementedException();
        int IVsMonitorSelection.UnadviseSelectionEvents(uint dwCookie) => throw new NotImplementedException();
        int IVsMonitorSelection.GetCmdUIContextCookie(ref Guid rguidCmdUI, out uint pdwCmdUICookie) => throw new NotImplementedException();
        int IVsMonitorSelection.IsCmdUIContextActive(uint dwCmdUICookie, out int pfActive) => throw new NotImplementedException();
        int IVsMonitorSelection.SetCmdUIContext(uint dwCmdUICookie, int fActive) => throw new NotImplementedException();
    }

    internal class EditorRegistry : IVsRegisterEditors
    {
        private readonly Dictionary<Guid, IVsEditorFactory> factories = new Dictionary<Guid, IVsEditorFactory>();

        public IVsEditorFactory Find(Guid editor)
        {
            IVsEditorFactory factory;
            factories.TryGetValue(editor, out factory);
            return factory;
        }

        /// <summary>
        /// The cookie is the registry's size after the add, so A then B gives 1 and 2, but A twice
        /// gives 1 both times; UnregisterEditor throws, so no editor is ever removed.
        /// </summary>
        public int RegisterEditor(ref Guid rguidEditor, IVsEditorFactory pVsPF, out uint pdwCookie)
        {
            factories[rguidEditor] = pVsPF;
            pdwCookie = (uint)factories.Count;
            return VSConstants.S_OK;
        }

        int IVsRegisterEditors.UnregisterEditor(uint dwCookie) => throw new NotImplementedException();
    }
}
