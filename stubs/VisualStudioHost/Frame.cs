// Stand-in for a Visual Studio window frame (IVsWindowFrame) and its automation window (EnvDTE.Window): a tool window or a document tab.
using System;
using EnvDTE;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using Control = System.Windows.Forms.Control;
using TabPage = System.Windows.Forms.TabPage;

namespace VisualStudioHost
{
    internal class Frame : IVsWindowFrame, Window
    {
        private readonly Host host;
        private TabPage page;

        public Frame(Host host, object pane, Control control, string caption, Guid slot)
        {
            this.host = host;
            Pane = pane;
            Control = control;
            Caption = caption;
            Slot = slot;
        }

        public object Pane { get; }

        public Control Control { get; }

        public Guid Slot { get; }

        public HostDocument HostDocument { get; set; }

        public string Caption { get; set; }

        public object Object => Pane;

        public string Kind => HostDocument != null ? "Document" : "Tool";

        public string ObjectKind => Slot.ToString("B").ToUpperInvariant();

        public Document Document => HostDocument;

        public Project Project => HostDocument?.ProjectItem?.ContainingProject;

        public ProjectItem ProjectItem => HostDocument?.ProjectItem;

        public DTE DTE => host.Dte;

        public EnvDTE.Windows Collection => host.Dte.Windows;

        public bool Visible
        {
            get { return page != null ? page.Parent != null : Control.Parent != null; }
            set
            {
                if (value)
                    Show();
                else
                    Hide();
            }
        }

        public int Show()
        {
            System.Windows.Forms.TabControl tabs = HostDocument != null ? host.Form.Documents : page?.Parent as System.Windows.Forms.TabControl ?? host.ToolWindowGroup(Slot);
            if (page == null)
            {
                if (Control.Parent != null)
                    return VSConstants.S_OK;
                page = new TabPage(Caption);
                Control.Dock = System.Windows.Forms.DockStyle.Fill;
                // Visual Studio creates and shows a tool window's pane (its Load) when the frame is first shown, whichever tab is in front.
                if (HostDocument == null)
                    Control.CreateControl();
                page.Controls.Add(Control);
            }
            if (page.Parent == null)
                tabs.TabPages.Add(page);
            // Visual Studio shows the active document when its window layout next runs: a document left for another and
            // activated again within one handler (SaveStore's reopening of a sub-process, in a paint) is not hidden and repainted.
            if (HostDocument != null && tabs.IsHandleCreated)
                tabs.BeginInvoke((Action)(() => { if (host.Selection.DocumentFrame?.page?.Parent == tabs) tabs.SelectedTab = host.Selection.DocumentFrame.page; }));
            else
                tabs.SelectedTab = page;
            host.OnFrameActivated(this);
            return VSConstants.S_OK;
        }

        public int Hide()
        {
            if (page != null && page.Parent != null)
                ((System.Windows.Forms.TabControl)page.Parent).TabPages.Remove(page);
            return VSConstants.S_OK;
        }

        public void Activate()
        {
            Show();
        }

        public void Close(vsSaveChanges SaveChanges)
        {
            if (HostDocument != null)
                HostDocument.Close(SaveChanges);
            else
                Hide();
        }

        public int CloseFrame(uint grfSaveOptions)
        {
            // Visual Studio asks the user before closing when given FRAMECLOSE_PromptSave. This
            // stub never asks: that option, like every option other than FRAMECLOSE_SaveIfDirty,
            // closes without saving.
            Close(grfSaveOptions == (uint)__FRAMECLOSE.FRAMECLOSE_SaveIfDirty ? vsSaveChanges.vsSaveChangesYes : vsSaveChanges.vsSaveChangesNo);
            return VSConstants.S_OK;
        }

        internal void Remove()
        {
            Hide();
            page?.Dispose();
        }

        public int GetProperty(int propid, out object pvar)
        {
            switch (propid)
            {
                case (int)__VSFPROPID.VSFPROPID_DocView:
                    // A Visual Studio tool window frame gives its pane for VSFPROPID_DocView. This
                    // stub gives null for a tool window and gives the pane only for a document.
                    pvar = HostDocument != null ? Pane : null;
                    break;
                case (int)__VSFPROPID.VSFPROPID_DocData:
                    pvar = HostDocument?.DocData;
                    break;
                case (int)__VSFPROPID.VSFPROPID_Caption:
                    pvar = Caption;
                    break;
                case (int)__VSFPROPID.VSFPROPID_ExtWindowObject:
                    pvar = this;
                    break;
                // Visual Studio frames answer many more properties than the four handled here. In
                // this stub any other property gives a null value and E_NOTIMPL.
                default:
                    pvar = null;
                    return VSConstants.E_NOTIMPL;
            }
            return VSConstants.S_OK;
        }

        /// <summary>
        /// In this stub, each member from here to the end of the class throws
        /// NotImplementedException, including the public get_DocumentData. Visual Studio's window
        /// frames and automation windows implement these members.
        /// </summary>
        int IVsWindowFrame.IsVisible() => throw new NotImplementedException();
        int IVsWindowFrame.ShowNoActivate() => throw new NotImplementedException();
        int IVsWindowFrame.SetFramePos(VSSETFRAMEPOS dwSFP, ref Guid rguidRelativeTo, int x, int y, int cx, int cy) => throw new NotImplementedException();
        int IVsWindowFrame.GetFramePos(VSSETFRAMEPOS[] pdwSFP, out Guid pguidRelativeTo, out int px, out int py, out int pcx, out int pcy) => throw new NotImplementedException();
        int IVsWindowFrame.SetProperty(int propid, object var) => throw new NotImplementedException();
        int IVsWindowFrame.GetGuidProperty(int propid, out Guid pguid) => throw new NotImplementedException();
        int IVsWindowFrame.SetGuidProperty(int propid, ref Guid rguid) => throw new NotImplementedException();
        int IVsWindowFrame.QueryViewInterface(ref Guid riid, out IntPtr ppv) => throw new NotImplementedException();
        int IVsWindowFrame.IsOnScreen(out int pfOnScreen) => throw new NotImplementedException();
        void Window.SetFocus() => throw new NotImplementedException();
        void Window.SetKind(vsWindowType eKind) => throw new NotImplementedException();
        void Window.Detach() => throw new NotImplementedException();
        void Window.Attach(IntPtr lWindowHandle) => throw new NotImplementedException();
        void Window.SetSelectionContainer(ref object[] Objects) => throw new NotImplementedException();
        void Window.SetTabPicture(object Picture) => throw new NotImplementedException();
        int Window.Left { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        int Window.Top { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        int Window.Width { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        int Window.Height { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        vsWindowState Window.WindowState { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        vsWindowType Window.Type { get => throw new NotImplementedException(); }
        LinkedWindows Window.LinkedWindows { get => throw new NotImplementedException(); }
        Window Window.LinkedWindowFrame { get => throw new NotImplementedException(); }
        IntPtr Window.HWnd { get => throw new NotImplementedException(); }
        public object get_DocumentData(string bstrWhichData) => throw new NotImplementedException();
        object Window.Selection { get => throw new NotImplementedException(); }
        bool Window.Linkable { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        bool Window.IsFloating { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        bool Window.AutoHides { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        ContextAttributes Window.ContextAttributes { get => throw new NotImplementedException(); }
    }
}
