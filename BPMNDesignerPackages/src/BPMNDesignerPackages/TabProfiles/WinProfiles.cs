/*
 * Hosts a profiles control as a Visual Studio tool window and passes its selections to the shell.
 * The constructor sets the thread culture, caption and icon, then builds the control, which Window
 * hands to the shell. OnToolWindowCreated creates the selection container that OnSelectionChange
 * later fills. The frame notifications accept every event without acting on it.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using System.Windows.Forms;

namespace BPMNDesignerPackages.TabProfiles
{
    [Guid("1E737EB3-C197-4449-AC14-E6A5CBB62C0E")]
    public class WinProfiles : ToolWindowPane, IVsWindowFrameNotify3
    {
        #region LorneZa

        /// <summary>
        /// Built in the constructor with this pane passed in; Window returns whatever instance this
        /// field holds.
        /// </summary>
        Bravenia.LorneZa.CommonControls.ucProfiles control;

        public Bravenia.LorneZa.CommonControls.ucProfiles BraveniaDesignerProfiles
        {
            get { return control; }
            set
            {
                control = value;
            }
        }

        #endregion

        public WinProfiles()
            : base(null)
        {
            // Sets Spanish (Spain) formatting and UI culture on the calling thread before the
            // caption resource is read, so the caption and the control use that culture; false
            // ignores user overrides.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
            this.Caption = Properties.Resources.zProfiles;

            this.BitmapResourceID = 3124;
            this.BitmapIndex = 0;
            //Inicializar DP
            control = new Bravenia.LorneZa.CommonControls.ucProfiles(this);
        }

        /// <summary>
        /// Null until OnToolWindowCreated runs, so OnSelectionChange must not be called before
        /// then.
        /// </summary>
        Microsoft.VisualStudio.Shell.SelectionContainer selectionContainer;

        public override IWin32Window Window
        {
            get
            {
                return this.control;
            }
        }

        public override void OnToolWindowCreated()
        {
            base.OnToolWindowCreated();
            selectionContainer = new Microsoft.VisualStudio.Shell.SelectionContainer();

        }

        /// <summary>
        /// Gives the same collection as both the selected and the selectable objects; does nothing
        /// if the selection-tracking service is unavailable.
        /// </summary>
        public virtual void OnSelectionChange(ICollection selectedObjects)
        {
            IVsTrackSelectionEx trackSelection = this.GetService(typeof(SVsTrackSelectionEx)) as IVsTrackSelectionEx;
            if (trackSelection != null)
            {
                selectionContainer.SelectedObjects = selectedObjects;
                selectionContainer.SelectableObjects = selectedObjects;
                trackSelection.OnSelectChange(selectionContainer);
            }
        }

        /// <summary>
        /// Returns S_OK and leaves the save options unchanged, so closing goes ahead as normal.
        /// </summary>
        public int OnClose(ref uint pgrfSaveOptions)
        {
            return VSConstants.S_OK;
        }

        public int OnDockableChange(int fDockable, int x, int y, int w, int h)
        {
            return VSConstants.S_OK;
        }

        public int OnMove(int x, int y, int w, int h)
        {
            return VSConstants.S_OK;
        }

        public int OnSize(int x, int y, int w, int h)
        {
            return VSConstants.S_OK;
        }

        public int OnShow(int fShow)
        {
            return VSConstants.S_OK;
        }
    }
}
