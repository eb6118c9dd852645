/*
 * Hosts a user control as a shell tool window. The shell shows whatever the Window property
 * returns, which is either the control created in the constructor or one assigned later through
 * the property. The frame notification methods accept every event and do nothing else.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using System.Windows.Forms;

namespace BPMNDesignerPackages.TabAttributes
{
    [Guid("1FAA7687-2A70-4F69-8577-475891A28A19")]
    public class WinAttributes : ToolWindowPane, IVsWindowFrameNotify3
    {
        Bravenia.LorneZa.CommonControls.ucAttributes control;

        public Bravenia.LorneZa.CommonControls.ucAttributes BraveniaDesignerAttributes
        {
            get { return control; }
            set { control = value; }
        }

        public WinAttributes()
            : base(null)
        {
            // Both cultures are set on the constructing thread before the caption is read. The
            // caption resource is looked up with the UI culture while Resources.Culture is null,
            // so it resolves in Spanish. The thread keeps these cultures afterwards.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
            this.Caption = Properties.Resources.zAttributes;

            this.BitmapResourceID = 3124;
            this.BitmapIndex = 0;
            control = new Bravenia.LorneZa.CommonControls.ucAttributes(this);
        }

        public override IWin32Window Window
        {
            get { return this.control; }
        }

        public int OnClose(ref uint pgrfSaveOptions) { return VSConstants.S_OK; }

        public int OnDockableChange(int fDockable, int x, int y, int w, int h) { return VSConstants.S_OK; }

        public int OnMove(int x, int y, int w, int h) { return VSConstants.S_OK; }

        public int OnSize(int x, int y, int w, int h) { return VSConstants.S_OK; }

        public int OnShow(int fShow) { return VSConstants.S_OK; }
    }
}
