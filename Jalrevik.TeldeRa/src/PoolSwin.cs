/*
 * PoolSwin is a diagram shape for a Pools element that adds behaviour to clicking, dragging over,
 * painting and deleting. Clicking opens a documentation editor through a global designer service,
 * then writes the returned text into the matching model element inside a transaction with undo
 * disabled. Painting first commits any transaction still open, then copies server data into the
 * model's PBPScheme XML and clears the change flags of three tool windows. Dragging over records
 * the selected toolbox item in the documentation window, and OnDeleting can block a delete by
 * throwing before the base delete runs.
 */
using System;
using System.Threading;
using System.Xml;
using System.Globalization;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using EnvDTE;
using Thread = System.Threading.Thread;
using System.ComponentModel.Design;
using Microsoft.VisualStudio.Modeling.Validation;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using BPMNDesignerPackages.Service;
using TeldeRa;

namespace Jalrevik.TeldeRa
{
	/// <summary>
    /// Defines the PoolSwin shape, which is used to represent Pools in a swimlane editor diagram.
    /// </summary>
    [CLSCompliant(true)]
	public class PoolSwin : PoolSwinBase
	{
		/// <summary>
		/// These three fields are used only in OnPaintShape, which copies each tool window's
		/// HasChange value into them. When any of them is 1, all three and the window flags are set
		/// back to 0.
		/// </summary>
		private int iHasChangeProfiles;
		private int iHasChangeAttributes;
		private int iHasSynchronize;

		#region Constructor.

		//=========================================================================================
		// 
		//  Constructor.
		//
		//=========================================================================================
		/// <summary>
		/// Initializes a new instance of the <see cref="PoolSwin"/> shape.
		/// </summary>
		/// <param name="store">The <see cref="Store"/> in which the new instance resides.</param>
		/// <param name="propertyAssignments">An array of <see cref="PropertyAssignment"/> objects that describe the types
		/// and values used to initialize the properties (including roles) of a new instance of PoolSwin.</param>
		/// <remarks>Calls the <see cref="PropertyAssignment"/> constructor with no parameters.
		/// You should not create instances of shapes explicitly. Instead, use the <see cref="ElementFactory"/> instance, 
		/// available from the <see cref="Store"/> class, to create new instances.</remarks>
		public PoolSwin(Store store, params PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PoolSwin"/> shape.
		/// </summary>
		/// <param name="partition">The <see cref="Partition"/> in which the new instance should be placed.</param>
		/// <param name="propertyAssignments">An array of <see cref="PropertyAssignment"/> objects that describe the types
		/// and values used to initialize the properties (including roles) of a new instance of PoolSwin.</param>
		/// <remarks>Calls the <see cref="PropertyAssignment"/> constructor with no parameters.
		/// You should not create instances of shapes explicitly. Instead, use the <see cref="ElementFactory"/> instance, 
		/// available from the <see cref="Store"/> class, to create new instances.</remarks>
		public PoolSwin(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
			// The handlers are attached per instance here. The Store-based constructor chains to
			// this one, so shapes built either way get them.
			this.DoubleClick += new DiagramPointEventHandler(PoolSwin_DoubleClick);
			this.Click += new DiagramPointEventHandler(PoolSwin_Click);
        }       
		
        #endregion
        
		#region Inicializa o Actualiza el comportamiento de los elements que contiene la Pool

		/// <summary>
		/// Handles a single click on the pool. The designer service returns a string array: index 0
		/// is the Guid of the element that was edited, index 1 is its documentation text and index
		/// 2 is a type key. That key picks which element class and property receives the text.
		/// </summary>
		void PoolSwin_Click(object sender, DiagramPointEventArgs e)
        {            
            //Mostramos la ventana del Editor de Documentación
			ISrvDesigner designerService = Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;
			//validamos que el elemento exista en el modelo
            Pools _Pool = null ;
            // The as-cast yields null when the clicked shape's model element is not a Pools
            // instance, and the editor is then skipped.
            _Pool = e.HitDiagramItem.Shape.ModelElement as Pools;            
            
			// The cursor is tested by its ToString text, so the editor opens only when that text
			// is exactly the arrow form.
			if(_Pool != null & e.DiagramClientView.Cursor.ToString() == "[Cursor: Arrow]")
            {
                // The pool's own id, current Document text, the type name "Pools", identity and
                // name are passed in. The reply may refer to a different element than this pool,
                // as the switch below shows.
                string [] mensaje = designerService.ShowDocumentatioSection(this.Store ,_Pool.Id ,_Pool.Document, "Pools" ,_Pool.Identity ,_Pool.Name);
                if(mensaje[0].ToString() != "00000000-0000-0000-0000-000000000000")
                {                                           
                    // Undo is disabled while the transaction is open. Both commit paths below set
                    // it back to Enabled.
                    this.Store.UndoManager.UndoState = UndoState.Disabled;
                    this.Store.TransactionManager.BeginTransaction("ShowAndSaveDocumentation-pools");                    
                    string sModelElement = mensaje[0].ToString();
                    Guid guidModelElement = new Guid(sModelElement);                    
                    
                    //Guardamos el texto el el designer default temporalmente no existe perfil
                    try
                    {
                        // The text is wrapped before it is stored. For example, "abc" becomes
                        // "<Description><Languages>abc</Languages></Description>".
                        mensaje[1] = "<Description><Languages>" + mensaje[1] + "</Languages></Description>";
                        // ToLower makes the match ignore case, so "Pools" selects the "pools"
                        // case. An unknown key matches no case, nothing is written, and the
                        // transaction is still committed below. In each case the Guid is looked up
                        // and cast. If the element is missing or of another type, the property
                        // assignment throws and control passes to the catch.
                        switch(mensaje[2].ToLower())
                        {
                            case "activity":
                                    Activities _Activity = this.Store.ElementDirectory.FindElement(guidModelElement) as Activities;
                                    _Activity.Documentation = mensaje[1];
                                    break;
                            // Pools stores its text in Document, while every other case uses
                            // Documentation.
                            case "pools":
                                    Pools _PoolElement = this.Store.ElementDirectory.FindElement(guidModelElement) as Pools;
                                    _PoolElement.Document =  mensaje[1];
                                    break;
                            case "conditionand":
                                    ConditionAND _ConditionAND = this.Store.ElementDirectory.FindElement(guidModelElement) as ConditionAND;
                                    _ConditionAND.Documentation = mensaje[1];
                                    break;
                            case "conditionor":
                                    ConditionOR _ConditionOr = this.Store.ElementDirectory.FindElement(guidModelElement) as ConditionOR;
                                    _ConditionOr.Documentation = mensaje[1];
                                    break;
                            case "startnormal":
                                    StartNormal _StartNomal = this.Store.ElementDirectory.FindElement(guidModelElement) as StartNormal;
                                    _StartNomal.Documentation = mensaje[1];
                                    break;
                            case "startlink":
                                    StartLink _StartLink = this.Store.ElementDirectory.FindElement(guidModelElement) as StartLink;
                                    _StartLink.Documentation = mensaje[1];
                                    break;
                            case "endlink":
                                    EndLink _EndLink = this.Store.ElementDirectory.FindElement(guidModelElement) as EndLink;
                                    _EndLink.Documentation = mensaje[1];
                                    break;
                            case "endterminate":
                                    EndTerminate _EndTerminate = this.Store.ElementDirectory.FindElement(guidModelElement) as EndTerminate;
                                    _EndTerminate.Documentation = mensaje[1];
                                    break;
                            case "eventintermediaterule":
                                    EventIntermediateRULE _EventIntermediateRULE = this.Store.ElementDirectory.FindElement(guidModelElement) as EventIntermediateRULE;
                                    _EventIntermediateRULE.Documentation = mensaje[1];
                                    break;
                            case "eventintermediatemsg":
                                    EventIntermediateMSG _EventIntermediateMSG = this.Store.ElementDirectory.FindElement(guidModelElement) as EventIntermediateMSG;
                                    _EventIntermediateMSG.Documentation = mensaje[1];
                                    break;
                            case "eventintermediatemail":
                                    EventIntermediateMAIL _EventIntermediateMAIL = this.Store.ElementDirectory.FindElement(guidModelElement) as EventIntermediateMAIL;
                                    _EventIntermediateMAIL.Documentation = mensaje[1];
                                    break;
                            // The "telderadiagram" key maps to the DesignerModel root element.
                            case "telderadiagram":
                                    DesignerModel _Modelo = this.Store.ElementDirectory.FindElement(guidModelElement) as DesignerModel;
                                    _Modelo.Documentation = mensaje[1];
                                    break;
                            case "sub-process":
                                Subprocess _SubProcess = this.Store.ElementDirectory.FindElement(guidModelElement) as Subprocess;
                                _SubProcess.Documentation = mensaje[1];
                                break;
                        }                       
                    }
                    catch(Exception)
                    {
                        // Any exception during the write-back commits the transaction rather than
                        // rolling it back, so assignments already made are kept, and undo is
                        // re-enabled.
                        this.Store.TransactionManager.CurrentTransaction.Commit();
                        this.Store.UndoManager.UndoState = UndoState.Enabled;
                    }                   

                    // Committing the outer transaction ends it, so after the catch has committed,
                    // CurrentTransaction is null and this block is skipped. Either way, the commit
                    // runs once.
                    if(this.Store.TransactionManager.CurrentTransaction != null)
                    {
                        this.Store.TransactionManager.CurrentTransaction.Commit();
                        this.Store.UndoManager.UndoState = UndoState.Enabled;
                    }
                }
                designerService = null;
                _Pool = null;
            }   
        }

        /// <summary>
        /// Double-click does nothing beyond being subscribed.
        /// </summary>
        void PoolSwin_DoubleClick(object sender, DiagramPointEventArgs e)
        {            
        }

        /// <summary>
        /// Runs on every drag-over event. It reads the toolbox's selected item name into the
        /// documentation window's TaskTypeSelected, then calls the base handler. Nothing here
        /// catches exceptions, so a missing window or a null selected item throws out of
        /// OnDragOver.
        /// </summary>
        public override void OnDragOver(DiagramDragEventArgs e)
        {
            EnvDTE.DTE DTE = (EnvDTE.DTE)Package.GetGlobalService(typeof(EnvDTE.DTE));
            EnvDTE.ToolBox currentToolBoxTab = null;                        
            // The culture set here stays on the current thread after this method returns, and
            // affects later formatting and resource lookups on that thread.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
            
            // The window is found by a fixed identifier string, and its Object is cast to ToolBox.
            currentToolBoxTab = (ToolBox)(DTE.Windows.Item("{B1E99781-AB81-11D0-B683-00AA00A3EE26}").Object);
            BPMNDesignerPackages.TabDocumentation.WinDocumentation Documentation = (BPMNDesignerPackages.TabDocumentation.WinDocumentation)(DTE.Windows.Item(global::TeldeRa.Properties.Resource.zDocumentation).Object);
            Documentation.TaskTypeSelected = currentToolBoxTab.ActiveTab.ToolBoxItems.SelectedItem.Name;
                                   
            currentToolBoxTab = null;
            DTE = null;
            Documentation = null;
            base.OnDragOver(e);
            
        }       

        /// <summary>
        /// Paints the shape and then does model and tool-window work on every paint. It first
        /// closes any transaction left open, then syncs server data into the model, then clears the
        /// change flags. Any exception in the try rolls back the transaction this method opened.
        /// </summary>
        public override void OnPaintShape(DiagramPaintEventArgs e)
        {    
            // The base paint runs first, so the shape is drawn even if the model work below fails.
            base.OnPaintShape(e);       
            EnvDTE.DTE DTE = (EnvDTE.DTE)Package.GetGlobalService(typeof(EnvDTE.DTE));
            // Commits whatever transaction is still open at paint time and re-enables undo. This
            // ends any transaction left open elsewhere before a new one is begun below.
            if (this.Store.TransactionManager.CurrentTransaction != null)
            {
                this.Store.TransactionManager.CurrentTransaction.Commit();
                this.Store.UndoManager.UndoState = UndoState.Enabled;
            }

            try
            {
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);                          

                    //Server Explorer Win
                    BPMNDesignerPackages.ServersExplorer.WinServersExplorer serverExplorer = (BPMNDesignerPackages.ServersExplorer.WinServersExplorer)(DTE.Windows.Item(global::TeldeRa.Properties.Resource.zServerExplorer).Object);

                    // The sync runs only when the server explorer reports a non-null, non-empty
                    // GetNodeServers value.
                    if (serverExplorer.GetNodeServers != null && serverExplorer.GetNodeServers != "")
                    {                        
                        this.Store.UndoManager.UndoState = UndoState.Disabled;
                        this.Store.TransactionManager.BeginTransaction("pool - on paint");

                        // The parent shape is expected to be the TeldeRaDiagram whose model
                        // element is a DesignerModel. If it is not, a later member access throws
                        // and the catch rolls back.
                        DesignerModel _Model = this.ParentShape.ModelElement as DesignerModel;
                        TeldeRaDiagram gSelectedModel = this.ParentShape as TeldeRaDiagram;

                        XmlDocument xmlDocument = new XmlDocument();

                        // ServersInfo is replaced by the result of merging the explorer's node
                        // servers with the current ServersInfo text.
                        _Model.ServersInfo = gSelectedModel.GetSyncrhonyzeServers(serverExplorer.GetNodeServers, _Model.ServersInfo.ToString());

                        // When PBPScheme has no content, no XML is loaded, and PBPScheme is still
                        // reassigned below from the unloaded document.
                        if (_Model.PBPScheme != null && _Model.PBPScheme != "")
                        {
                            // Malformed XML makes LoadXml throw, and the catch below rolls back
                            // the transaction, including the ServersInfo change.
                            xmlDocument.LoadXml(_Model.PBPScheme);

                            if (_Model.ServersInfo != "")
                            {
                                // The Synchronize node must exist at this exact path; if
                                // SelectSingleNode returns null this throws and the outer catch
                                // rolls the transaction back.
                                xmlDocument.SelectSingleNode("BPDefinition/JalrevikBPEngine/BusinessProcess/Properties/Synchronize").InnerXml = _Model.ServersInfo;
                            }                            
                        }

                        // Writing InnerXml back reserializes the whole document, so PBPScheme is
                        // replaced even when only the Synchronize node changed.
                        _Model.PBPScheme = xmlDocument.InnerXml;

                        // This commit closes the transaction begun above, and undo is restored.
                        this.Store.TransactionManager.CurrentTransaction.Commit();
                        this.Store.UndoManager.UndoState = UndoState.Enabled;

                        gSelectedModel = null;
                        _Model = null;
                        serverExplorer = null;
                    }

                    //Profiles Win
                    BPMNDesignerPackages.TabProfiles.WinProfiles BraveniaDesignerProfiles = (BPMNDesignerPackages.TabProfiles.WinProfiles)(DTE.Windows.Item(global::TeldeRa.Properties.Resource.zProfiles).Object);
                    // HasChange is an int flag, and only the value 1 counts as a change.
                    iHasChangeProfiles = BraveniaDesignerProfiles.BraveniaDesignerProfiles.HasChange;

                    //Attributes Win
                    BPMNDesignerPackages.TabAttributes.WinAttributes BraveniaDesignerAttributes = (BPMNDesignerPackages.TabAttributes.WinAttributes)(DTE.Windows.Item(global::TeldeRa.Properties.Resource.zAttributes).Object);
                    iHasChangeAttributes = BraveniaDesignerAttributes.BraveniaDesignerAttributes.HasChange;

                    // The server explorer window is fetched again under a second variable, and its
                    // DesignerServerExplorer flag is read.
                    BPMNDesignerPackages.ServersExplorer.WinServersExplorer BraveniaDesignerServerExplorer = (BPMNDesignerPackages.ServersExplorer.WinServersExplorer)(DTE.Windows.Item(global::TeldeRa.Properties.Resource.zServerExplorer).Object);
                    iHasSynchronize = BraveniaDesignerServerExplorer.DesignerServerExplorer.HasChange;

                    // Any single flag equal to 1 resets all six values. For example, profiles 1,
                    // attributes 0 and synchronize 0 leaves all three fields and all three window
                    // flags at 0.
                    if (iHasChangeProfiles == 1 || iHasChangeAttributes == 1 || iHasSynchronize == 1)
                    {
                        #region resetea el canvas                        

                        iHasChangeProfiles = 0;
                        iHasChangeAttributes = 0;
                        iHasSynchronize = 0;

                        //Resetamos el canvas                        
                        BraveniaDesignerProfiles.BraveniaDesignerProfiles.HasChange = 0;
                        BraveniaDesignerAttributes.BraveniaDesignerAttributes.HasChange = 0;
                        BraveniaDesignerServerExplorer.DesignerServerExplorer.HasChange = 0;

                        #endregion
                    }

                    BraveniaDesignerProfiles       = null;
                    BraveniaDesignerAttributes     = null;
                }               
            }
            catch (Exception)
            {
                // The only transaction that can be open here is the one begun in the sync block,
                // because the one found at the start was already committed.
                if (this.Store.TransactionManager.CurrentTransaction != null)
                {
                    this.Store.TransactionManager.CurrentTransaction.Rollback();
                    this.Store.UndoManager.UndoState = UndoState.Enabled;
                }
               
            }
            finally
            {
                // The finally block only clears the local DTE reference.
                DTE = null;                
            }
        }
       

        #endregion

        #region Propietarios sobrescritos

        /// <summary>
        /// Throwing from OnDeleting stops the deletion before base.OnDeleting runs. A pool cannot
        /// be deleted if it is the last pool of a subprocess model, or if it directly holds input
        /// or output entity shapes.
        /// </summary>
        protected override void OnDeleting()
        {
            DesignerModel _Modelo = (this.Diagram.ModelElement as DesignerModel);
            
            // The first rule applies only when the model has a non-empty SubprocessId and exactly
            // one pool. With two pools, the delete goes ahead.
            if (_Modelo.SubprocessId != Guid.Empty && _Modelo.Pools.Count == 1)
            {
                throw new InvalidOperationException(global::TeldeRa.Properties.Resource.zDeletePoolsInSubprocess);
            }

            if (this.HasChildren) //Carril con elementos
            {
                // Only the direct NestedChildShapes are checked. The test compares exact types, so
                // subclasses of InputEntityShape or OutputEntityShape do not match.
                foreach (ShapeElement _ShapesElement in this.NestedChildShapes)
                {
                    if (_ShapesElement.GetType() == typeof(InputEntityShape) || _ShapesElement.GetType() == typeof(OutputEntityShape))
                    {
                        throw new InvalidOperationException(global::TeldeRa.Properties.Resource.zDeletePoolWithSubprocessElement);
                    }
                    
                }
            }

            // This line is reached only when neither check threw.
            base.OnDeleting();
        }

        #endregion
    }
}
