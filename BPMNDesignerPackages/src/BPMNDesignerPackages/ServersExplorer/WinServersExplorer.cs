using System;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using System.Collections;
using System.Windows.Forms;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using BPMNDesignerPackages.Properties;
using BPMNDesignerPackages.Base;

namespace BPMNDesignerPackages.ServersExplorer
{
    /// <summary>
    /// WinServersExplorer tool window escrito un PECTRADESIGNER
    /// para agregar al entorno de visual studio, se utilizan librerias de bravenia
    /// para ciertas funcionalidades
    /// </summary>
    [Guid("F12EB551-B64D-4de8-BA10-B3BC8B0C5DDE")]
    public class WinServersExplorer : ToolWindowPane, IVsWindowFrameNotify3
    {
        //Propiedad para capturar el control del ServerExplorer de Bravenia
        private Bravenia.LorneZa.CommonControls.ServerExplorer control;
        //Propiedad para capturar el control que seleccionemos en el panel de explorador de servidores para luego enviar a las propiedades
        private Microsoft.VisualStudio.Shell.SelectionContainer selectionContainer = null;
        //Propiedad para guardar el servidor desde el explorador
        private string m_szServer;
        //Propiedad para saber si estamos abriendo un proceso completo
        private bool m_bIsFullProcessOpening = false;

        /// <summary>
        /// Retorna o envía el control del ServerExplorer de Bravenia
        /// </summary>
        public Bravenia.LorneZa.CommonControls.ServerExplorer DesignerServerExplorer
        {
            get { return this.control; }
            set { this.control = value; }
        }

        /// <summary>
        /// Retorna o envía el servidor desde el ServerExplorer
        /// </summary>
        public string GetNodeServers { get { return this.m_szServer; } set { this.m_szServer = value; } }

        /// <summary>
        /// Retorna o envía si el usuario abrió un proceso completo del ServerExplorer
        /// </summary>
        public bool IsFullProcessOpening { get { return this.m_bIsFullProcessOpening; } set { this.m_bIsFullProcessOpening = value; } }

        /// <summary>
        /// Constructor
        /// </summary>
        public WinServersExplorer()
            : base(null)
        {
            //Cambio el currentCulture a es-ES
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
            // The culture is set before the caption is read below, so the resource lookup uses the
            // es-ES UI culture. This affects only the thread that builds the pane.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

            //Seteos de la ventana de explorador de servidores
            base.Caption = Resources.zServerExplorer;
            base.BitmapResourceID = 8524;
            // This is an index into the bitmap strip named by BitmapResourceID.
            base.BitmapIndex = 0;

            //Capturamos el control del ServerExplorer de Bravenia y le pasamos el IServiceProvider para que cree los servicios 
            //necesarios y funcione el control en visual studio
            this.control = new Bravenia.LorneZa.CommonControls.ServerExplorer(this);
        }

        /// <summary>
        /// Retorna el control que se agregará al panel
        /// </summary>
        public override System.Windows.Forms.IWin32Window Window
        {
            get
            {
                // The pane shows whatever DesignerServerExplorer was last set to.
                return this.control;
            }
        }

        /// <summary>
        /// Metodo que heredamos de ToolWindowPane, y lo utilizamos para crear un nuevo SelectionConteiner
        /// </summary>
        public override void OnToolWindowCreated()
        {
            base.OnToolWindowCreated();

            // OnSelectionChange uses this container, so it must not run before the window is
            // created.
            this.selectionContainer = new Microsoft.VisualStudio.Shell.SelectionContainer();
        }

        /// <summary>
        /// Carga en el selectioncontainer el control que se seleccionó en el explorador,
        /// esto es muy útil para luego utilizar la ventana de propiedades y que la misma
        /// interprete perftectamente lo que se ha seleccionado.
        /// </summary>
        /// <param name="selectedObjects"></param>
        virtual public void OnSelectionChange(ICollection selectedObjects)
        {
            // Without the selection-tracking service this call does nothing, and the Properties
            // window keeps its previous selection.
            Microsoft.VisualStudio.Shell.Interop.IVsTrackSelectionEx track = GetService(typeof(SVsTrackSelectionEx)) as Microsoft.VisualStudio.Shell.Interop.IVsTrackSelectionEx;

            if (track != null)
            {
                selectionContainer.SelectedObjects = selectedObjects;
                // The selectable set equals the selected set, so the Properties window offers only
                // these objects.
                selectionContainer.SelectableObjects = selectedObjects;

                // Hands the container to the shell, which then refreshes the Properties window
                // from it.
                track.OnSelectChange(selectionContainer);
            }
        }

        #region IVsWindowFrameNotify3 Members
        /// <summary>
        /// Returning S_OK with pgrfSaveOptions unchanged lets the frame close with its default save
        /// behaviour.
        /// </summary>
        public int OnClose(ref uint pgrfSaveOptions)
        {
            return VSConstants.S_OK;
        }

        /// <summary>
        /// The remaining frame notifications are acknowledged with S_OK and otherwise ignored.
        /// </summary>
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
        #endregion
    }
}
