using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Validation;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.TextTemplating.VSHost;

using System.Web;

using Elrevio.LorneZa.Helpers;
using BPMNDesignerPackages.Service;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using BPMNDesignerPackages.ServersExplorer;
using Jalrevik.TeldeRa.PetriParser;
using JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Represents a presentation of a TeldeRaDiagram.
	/// </summary>
	[ValidationState(ValidationState.Enabled)]
    [CLSCompliant(true)]
    public partial class TeldeRaDiagram : TeldeRaDiagramBase
	{
        // Obtener Guid dentro del proceso de actualziaciones.
        private static System.Guid guidprocess;

        public static System.Guid GuidProcess
        {
            get { return TeldeRaDiagram.guidprocess; }
            set { TeldeRaDiagram.guidprocess = value; }
        }

        private static string solutionFullName;

        public static string SolutionFullName
        {
            get { return TeldeRaDiagram.solutionFullName; }
            set { TeldeRaDiagram.solutionFullName = value; }
        }

        private int iDeleteNode = 1;
        #region Propiedades

        // has Change Profiles
        private int iHasChangeProfiles = 0;

        // has Change Atributes
        private int iHasChangeAttributes = 0;

        // Has Synchronize
        private int iHasSynchronize = 0;

        // Has Export
        private int iHasExport = 0;

        // Explorador de servidores
        private WinServersExplorer oSrvExp;

        // Has Export
        public int HasExport
        {
            get { return iHasExport; }
            set { iHasExport = value; }

        }

        // Delete Nodes from Diagram
        public int PetriDeleteNodes
        {
            get { return iDeleteNode; }
            set { iDeleteNode = value; }

        }

        // Matriz de Elementos modificados
        private string[] m_szElementsModif = new string[0];

        // Matriz de estados de la parte de sumulación
        private string[] m_szStates = new string[0];

        #region Process image

        // Imagen del proceso
        private bool m_ProcessImage = false;

        // Imagen del proceso
        public bool ProcessImage
        {
            get { return m_ProcessImage; }
            set { m_ProcessImage = value; }
        }

        #endregion Process image

        #region Diagram header description

        // Definir si se guarda la documentación del proceso en el header
        private static bool m_SaveDocumentation = false;

        // Definir si se guarda la documentación del proceso en el header
        public static bool SaveDocumentation
        {
            set
            {
                // Guardar documentación
                m_SaveDocumentation = value;
            }
        }

        #endregion Diagram header description

        #endregion Propiedades

        #region Protected Constructors
        /// <summary>
		/// Initializes a new instance of the <see cref="TeldeRaDiagram"/> class.
		/// </summary>
		/// <param name="store">Store where this diagram is to live</param>
		/// <param name="propertyAssignments">List of domain properties and their values to be assigned
		/// immediately upon creation</param>
#if VISUALSTUDIO_15_0 && !GENERATOR_TEMPLATE
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
			Justification="Designer-generated code")]
#endif
		public TeldeRaDiagram(Store store, params PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartition : null, propertyAssignments)
		{
            this.Click += new DiagramPointEventHandler(TeldeRaDiagram_Click);
            this.DoubleClick -= new DiagramPointEventHandler(TeldeRaDiagram_DoubleClick);
            this.DoubleClick +=new DiagramPointEventHandler(TeldeRaDiagram_DoubleClick);

            // Inicializar a cero
            iLoadMainProcess = 0;
        }

        #region Demo

        readonly object balanceLock = new object();

        #endregion Demo

        #region Load MAin Process

        // Verificar si se desea cargar todos los subprocesos o el especificado
        private static int iLoadMainProcess;

        // Verificar si se desea cargar todos los subprocesos o el especificado
        public int LoadMainProcess
        {
            get { return iLoadMainProcess; }
            set { iLoadMainProcess = value; }
        }

        #endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="TeldeRaDiagram"/> class.
		/// </summary>
		/// <param name="partition">Partition where this diagram is to live</param>
		/// <param name="propertyAssignments">List of domain properties and their values to be assigned
		/// immediately upon creation</param>
#if VISUALSTUDIO_15_0 && !GENERATOR_TEMPLATE
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
			Justification="Designer-generated code")]
#endif
		public TeldeRaDiagram(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
            this.Click += new DiagramPointEventHandler(TeldeRaDiagram_Click);
            this.DoubleClick -= new DiagramPointEventHandler(TeldeRaDiagram_DoubleClick);
            this.DoubleClick += new DiagramPointEventHandler(TeldeRaDiagram_DoubleClick);

            // Inicializar a cero
            iLoadMainProcess = 0;
        }
        #endregion Protected Constructors

        #region Overrides
		/// <summary>
		/// Called by InitializeShapeFields, allows customization of autoshape types.
		/// </summary>
		/// <param name="shapeFields">IList of ShapeFields (auto-generated shape/connector fields)</param>
		protected override void InitializeShapeFields(IList<ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
            // opciones básicas del diagrama
            this.ShowGrid = false;
            this.SnapToGrid = true;
            this.GridSize = 0.05;
            // Configurar el idioma del hilo actual.

            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

            this.Click += new DiagramPointEventHandler(TeldeRaDiagram_Click);
            this.DoubleClick -= new DiagramPointEventHandler(TeldeRaDiagram_DoubleClick);
            this.DoubleClick += new DiagramPointEventHandler(TeldeRaDiagram_DoubleClick);
            ISrvDesigner iSrvDesigner = Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;
            iSrvDesigner.ShowWindowInit("B6CCDEF8-ECC7-4FD5-B6F9-C04C7BAA3118", false);
            iSrvDesigner.ShowWindowInit("F12EB551-B64D-4DE8-BA10-B3BC8B0C5DDE", false);
            iSrvDesigner.ShowWindowInit("593A0A12-C0CD-44C6-A267-9D96920DD5F4", false);
            iSrvDesigner.ShowWindowInit("1E737EB3-C197-4449-AC14-E6A5CBB62C0E", false);
            iSrvDesigner = null;

            base.InitializeInstanceResources();
        }
        #endregion Overrides


        #region Double Click
        /// <summary>
        /// Double Click BProcesss
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TeldeRaDiagram_DoubleClick(object sender, DiagramPointEventArgs e)
        {
            ///1) Seleccionar en el diagrama, el BProcess a configurar
            DesignerModel iModel;
            Transaction tx = null;

            try
            {
                ISrvDesigner iSrvDesigner = Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;
                iModel = e.HitDiagramItem.Shape.ModelElement as DesignerModel;

                string szName = iSrvDesigner.ShowBusinessProcessConfig(iModel.Name, iModel.ServersInfo);

                this.Store.UndoManager.UndoState = UndoState.DisabledNoFlush;
                tx = this.Store.TransactionManager.BeginTransaction("diagram doble click");

                if (szName != "")
                {
                    iModel.Name = szName;
                }

                #region Servidores borrado : Debe manejar lo que borro y lo crea

                // Si borro algún servidor deben ser borrados
                if (iSrvDesigner.GetServersDeleted() != "" && iModel.ServersInfo != "")
                {
                    string[] acvalor;
                    StringBuilder sServers = new StringBuilder();
                    XmlDocument xml = new XmlDocument();
                    xml.XmlResolver = null;
                    xml.LoadXml(iModel.ServersInfo);
                    sServers.Append("<Servers>");
                    acvalor = iSrvDesigner.GetServersDeleted().Split(char.Parse("|"));

                    List<string> deleted = new List<string>();
                    foreach (string s in acvalor)
                    {
                        if (s != "")
                        {
                            deleted.Add(s.Trim().ToLower());
                        }

                    }
                    foreach (XmlNode xmlnode in xml.SelectNodes("//Server"))
                    {
                        if (!deleted.Contains(xmlnode.SelectSingleNode("ServerId").InnerText.ToLower()))
                        {
                            sServers.Append(xmlnode.OuterXml);
                        }
                    }
                    sServers.Append("</Servers>");
                    iModel.ServersInfo = sServers.ToString();
                    xml = null;
                    sServers = null;
                }
                #endregion

                this.Store.TransactionManager.CurrentTransaction.Commit();
                this.Store.UndoManager.UndoState = UndoState.Enabled;
                iSrvDesigner = null;
                iModel = null;
            }
            catch (Exception)
            {
                if (tx != null)
                {
                    tx.Dispose();
                    this.Store.UndoManager.UndoState = UndoState.Enabled;
                }
            }
        }

        #endregion Double Click

    }

}
