using System;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System.Windows.Forms;
using Bravenia.LorneZa.CommonControls.Documentation;
using System.Threading;

namespace BPMNDesignerPackages.TabDocumentation
{
    /// <summary>
    /// This class implements the tool window exposed by this package and hosts a user control.
    ///
    /// In Visual Studio tool windows are composed of a frame (implemented by the shell) and a pane, 
    /// usually implemented by the package implementer.
    ///
    /// This class derives from the ToolWindowPane class provided from the MPF in order to use its 
    /// implementation of the IVsWindowPane interface.
    /// </summary>
    [Guid("B6CCDEF8-ECC7-4FD5-B6F9-C04C7BAA3118")]
    public class WinDocumentation : ToolWindowPane, IVsWindowFrameNotify3
    {
        /// <summary>
        /// Standard constructor for the tool window.
        /// </summary>
        public WinDocumentation(): base(null)
        {
            // Establecer cultura española
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);

            Caption = Properties.Resources.Documentation;
            BitmapResourceID = 2424;
            BitmapIndex = 0;

            // The control receives this pane so it can reach the selection, saving state and last
            // element id kept here.
            control = new BraveniaDesignerDocument(this);
           
        }

        /// <summary>
        /// This property returns the handle to the user control that should
        /// be hosted in the Tool Window.
        /// </summary>
        override public IWin32Window Window
        {
            get
            {
                // The shell hosts whatever control is stored here; replacing it through the
                // property after the window is shown does not move the hosted handle.
                return control;
            }
        }

        #region "Propiedades de la ventana de documentación"

        private BraveniaDesignerDocument control;

        /// <summary>
        /// Controles
        /// </summary>
        public BraveniaDesignerDocument BraveniaDesignerDocument
        {
            get
            {
                return control;
            }
            set
            {
                control = value;
            }
        }
        #endregion

      
        /// <summary>
        /// Este método se llama al crear la ventana de documentación
        /// </summary>
        public override void OnToolWindowCreated()
        {
            base.OnToolWindowCreated();
            // The selection container is created here rather than in the constructor, so
            // OnSelectionChange called before the window is created would throw on a null
            // container.
            _selectionContainer = new SelectionContainer();
        }

        SelectionContainer _selectionContainer;


        /// <summary>
        /// Actualizar la selección del objeto.
        /// </summary>
        public virtual void OnSelectionChange(ICollection selectedObjects)
        {
            // Selection goes through the shell's selection tracking service so the properties view
            // shows the objects; if the service is unavailable the change is dropped silently and
            // the container keeps its previous contents.
            IVsTrackSelectionEx selection = GetService(typeof(SVsTrackSelectionEx)) as IVsTrackSelectionEx;
            if (selection != null)
            {
                // Selected and selectable objects are set to the same collection, so the
                // properties view offers no choice beyond what was selected.
                _selectionContainer.SelectedObjects = selectedObjects;
                _selectionContainer.SelectableObjects = selectedObjects;
                selection.OnSelectChange(_selectionContainer);
            }
        }

        /// <summary>
        /// Public mutable map keyed by string; callers share and modify it directly.
        /// </summary>
        public Dictionary<string, int> _dictLastIdentity = new Dictionary<string, int>();
        public int IdLastElement
        {
            get
            {
                return _idLastElement;
            }
            set
            {
                _idLastElement = value;
            }
        }
        private int _idLastElement = 0;

        /// <summary>
        /// Tipo de la tarea seleccionada
        /// </summary>
        public String TaskTypeSelected { get; set; }
        #region IVsWindowFrameNotify3
        /// <summary>
        /// Returning S_OK without touching the save options lets the frame close with its default
        /// save behavior.
        /// </summary>
        public int OnClose(ref uint pgrfSaveOptions)
        {
            return (VSConstants.S_OK);
        }

        public int OnDockableChange(int fDockable, int x, int y, int w, int h)
        {
            return (VSConstants.S_OK);
        }

        public int OnMove(int x, int y, int w, int h)
        {
            return (VSConstants.S_OK);
        }

        public int OnSize(int x, int y, int w, int h)
        {
            return (VSConstants.S_OK);
        }

        public int OnShow(int fShow)
        {
            return (VSConstants.S_OK);
        }
        #endregion


        /// <summary>
        /// Para saber si está guardando la información del documento que se escribe por pantalla(TextBoxes...)
        /// </summary>
        private bool _isSaving = false;
        public bool IsSaving
        {
            get { return _isSaving; }
            set { _isSaving = value; }
        }

        /// <summary>
        /// Starts empty rather than null, so readers can use the report without a null check until
        /// one is assigned.
        /// </summary>
        private string m_szStylesReport = "";

        /// <summary>
        /// Report con los estilos de los nodos
        /// </summary>
        public string GetNodeStylesReport
        {
            get { return m_szStylesReport; }
            set
            {
                m_szStylesReport = value;
            }
        }

    }
}
