/*
 * Draws and handles intermediate message events on the diagram: the constructor wires mouse-move,
 * click and double-click handlers, and painting gives new dropped elements their initial values.
 * Click and double-click act only while the view cursor reads SizeAll; each gets a designer
 * service from the Visual Studio global service provider, shows a dialog through it, and writes
 * the returned strings into model elements. Every store change follows one pattern: enable undo,
 * begin a named transaction, assign, commit, disable undo. OnPaintShape commits any transaction
 * still open before it runs, then numbers, names and types a freshly dropped EventIntermediateMSG
 * whose Identity is 0.
 */
namespace Jalrevik.TeldeRa
{
    /// <summary>
    /// Represents the DomainClass named EventInterMSG.
    /// </summary>
    [global::System.CLSCompliant(true)]
    public class EventInterMSG : EventInterMSGBase
    {
        #region Constructor, domain class Id

        /// <summary>
        /// EventInterMSG domain class Id.
        /// </summary>
        public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xca17db3d, 0x7665, 0x45aa, 0xa0, 0x34, 0x93, 0xc9, 0xfc, 0x2b, 0x13, 0x75);

        /// <summary>
        /// Initializes a new instance of <see cref="EventInterMSG"/>.
        /// </summary>
        /// <param name="store">Store where the element is to be created.</param>
        /// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
        public EventInterMSG(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : this((store != null ? store.DefaultPartition : null), propertyAssignments)
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="EventInterMSG"/>.
        /// </summary>
        /// <param name="partition">Partition where the element is to be created.</param>
        /// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
        public EventInterMSG(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : base(partition, propertyAssignments)
        {
            // To mouse......
            this.MouseMove += new global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramMouseEventHandler(this.EventInterMSG_MouseMove);
            //To open the documentation window
            this.Click += new global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPointEventHandler(this.EventInterMSG_Click);
            // To event properties window... 
            this.DoubleClick += new global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPointEventHandler(this.EventInterMSG_DoubleClick);
        }       

        /// <summary>
        /// Calls the base implementation and sets the Spanish culture on the current thread.
        /// </summary>
        public override void OnInitialize()
        {
            // The base call runs first, so decorator host shapes are configured before the thread
            // culture is switched.
            base.OnInitialize();
            // Spanish culture for the current thread.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
            // CurrentCulture governs formatting and CurrentUICulture governs resource lookup;
            // passing false means the user's overridden culture settings are not applied.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
        }

        #endregion

        #region Events

        #region AddEventComponent
        /// <summary>
        /// Shows the documentation window and saves the result.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EventInterMSG_Click(object sender, global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPointEventArgs e)
        {
            BPMNDesignerPackages.Service.ISrvDesigner srvDesigner;
            // The service is looked up by the SSrvDesigner type and cast with as, so an object
            // that does not implement ISrvDesigner yields null.
            srvDesigner = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;


            Microsoft.VisualStudio.Modeling.Diagrams.PresentationElement pel = e.HitDiagramItem.Shape;
            // The as cast gives null when the clicked shape's element is not an
            // EventIntermediateMSG, which skips the dialog below.
            EventIntermediateMSG ie = pel.ModelElement as EventIntermediateMSG;

            // Both conditions must hold: the element is a message event, and the cursor text is
            // exactly "[Cursor: SizeAll]". Clicks under any other cursor do nothing. The returned
            // array is read as [0] element id text, [1] language content, [2] element kind.
            if ((ie != null) && (e.DiagramClientView.Cursor.ToString() == "[Cursor: SizeAll]"))
            {

                //Llama a la pantalla para el MULTIDIOMA!!
                string[] resdocs = srvDesigner.ShowDocumentatioSection(this.Store, ie.Id, ie.Documentation, "EventIntermediateMSG", ie.Identity, ie.Name);

                //Actualizar Documentation
                if (resdocs[0].ToString() != "00000000-0000-0000-0000-000000000000")
                {

                    // Undo is enabled just before the transaction so this change is recorded, and
                    // it is disabled again after the commit.
                    this.Store.UndoManager.UndoState = Microsoft.VisualStudio.Modeling.UndoState.Enabled;
                    this.Store.TransactionManager.BeginTransaction("ShowAndSaveDocumentation -event");
                    // Parsing happens before the try, so only the lookups and assignments below
                    // fall under its catch.
                    System.Guid _id = new System.Guid(resdocs[0]);

                    try
                    {
                        // For example, returned content "X" becomes
                        // "<Description><Languages>X</Languages></Description>".
                        resdocs[1] = "<Description><Languages>" + resdocs[1] + "</Languages></Description>";


                        // The kind is lowercased, so "EventIntermediateMSG" matches
                        // "eventintermediatemsg". A kind with no case assigns nothing, and the
                        // transaction is still committed.
                        switch (resdocs[2].ToLower())
                        {
                            // Each case finds the element by id and casts it. A missing id or a
                            // different element type leaves a null reference, and the exception
                            // from the assignment is handled by the catch below.
                            case "activity":
                                Activities atv_doc = this.Store.ElementDirectory.FindElement(_id) as Activities;
                                atv_doc.Documentation = resdocs[1];
                                break;
                            // Pools stores the text in Document, not Documentation.
                            case "pools":
                                Pools pl_doc = this.Store.ElementDirectory.FindElement(_id) as Pools;
                                pl_doc.Document = resdocs[1];
                                break;

                            #region Gateways
                            case "conditionand":
                                ConditionAND cand_doc = this.Store.ElementDirectory.FindElement(_id) as ConditionAND;
                                cand_doc.Documentation = resdocs[1];
                                break;
                            case "conditionor":
                                ConditionOR cor_doc = this.Store.ElementDirectory.FindElement(_id) as ConditionOR;
                                cor_doc.Documentation = resdocs[1];
                                break;
                            #endregion

                            #region Eventos
                            case "startnormal":
                                StartNormal sNor_doc = this.Store.ElementDirectory.FindElement(_id) as StartNormal;
                                sNor_doc.Documentation = resdocs[1];
                                break;
                            case "startlink":
                                StartLink sEvl_doc = this.Store.ElementDirectory.FindElement(_id) as StartLink;
                                sEvl_doc.Documentation = resdocs[1];
                                break;
                            case "endlink":
                                EndLink eEvl_doc = this.Store.ElementDirectory.FindElement(_id) as EndLink;
                                eEvl_doc.Documentation = resdocs[1];
                                break;
                            case "endterminate":
                                EndTerminate eEno_doc = this.Store.ElementDirectory.FindElement(_id) as EndTerminate;
                                eEno_doc.Documentation = resdocs[1];
                                break;
                            case "eventintermediaterule":
                                EventIntermediateRULE eIne_doc = this.Store.ElementDirectory.FindElement(_id) as EventIntermediateRULE;
                                eIne_doc.Documentation = resdocs[1];
                                break;
                            case "eventintermediatemsg":
                                EventIntermediateMSG eIni_doc = this.Store.ElementDirectory.FindElement(_id) as EventIntermediateMSG;
                                eIni_doc.Documentation = resdocs[1];
                                break;
                            case "eventintermediatemail":
                                EventIntermediateMAIL eIno_doc = this.Store.ElementDirectory.FindElement(_id) as EventIntermediateMAIL;
                                eIno_doc.Documentation = resdocs[1];
                                break;
                            #endregion

                            // The diagram kind maps to the DesignerModel element.
                            case "telderadiagram":
                                DesignerModel model_doc = this.Store.ElementDirectory.FindElement(_id) as DesignerModel;
                                model_doc.Documentation = resdocs[1];
                                break;
                            // The kind string for subprocesses includes the hyphen.
                            case "sub-process":
                                Subprocess spc = this.Store.ElementDirectory.FindElement(_id) as Subprocess;
                                spc.Documentation = resdocs[1];
                                break;
                        }

                    }
                    catch (System.Exception)
                    {
                        // Even on an exception the open transaction is committed, keeping any
                        // assignment made before the throw, and undo is turned off.
                        this.Store.TransactionManager.CurrentTransaction.Commit();
                        this.Store.UndoManager.UndoState = Microsoft.VisualStudio.Modeling.UndoState.Disabled;
                    }



                    // This commits on the normal path; the null check skips the commit when no
                    // transaction is open.
                    if (this.Store.TransactionManager.CurrentTransaction != null)
                    {
                        this.Store.TransactionManager.CurrentTransaction.Commit();
                        this.Store.UndoManager.UndoState = Microsoft.VisualStudio.Modeling.UndoState.Disabled;
                    }

                }


            }
            srvDesigner = null;
            pel = null;
            ie = null;




        }

        /// <summary>
        /// Move event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EventInterMSG_MouseMove(object sender, Microsoft.VisualStudio.Modeling.Diagrams.DiagramMouseEventArgs e)
        {

        }

        /// <summary>
        /// Undo event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UndoManager_UndoItemAdded(object sender, Microsoft.VisualStudio.Modeling.UndoItemEventArgs e)
        {

        }


        /// <summary>
        /// Event properties window...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EventInterMSG_DoubleClick(object sender, global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPointEventArgs e)
        {
            // As with Click, the dialog opens only under the SizeAll cursor.
            if (e.DiagramClientView.Cursor.ToString() == "[Cursor: SizeAll]")
            {
                BPMNDesignerPackages.Service.ISrvDesigner srvDesigner;
                srvDesigner = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;

                // This is a direct cast, unlike the as cast in Click, so a different element type
                // throws InvalidCastException here.
                EventIntermediateMSG evnt = (EventIntermediateMSG)this.ModelElement;

                // The current values are passed in. The result is read as [0] name, [1]
                // description text, [2] event definition.
                string[] dbclickres = srvDesigner.ShowEventMSG(evnt.Identity.ToString(), evnt.Name, evnt.Description, evnt.EventDefinition, evnt.Type);
                this.Store.UndoManager.UndoState = Microsoft.VisualStudio.Modeling.UndoState.Enabled;
                this.Store.TransactionManager.BeginTransaction("event - double click");

                // The name is always replaced with the returned value, even when it is empty.
                evnt.Name = dbclickres[0];
                // The description text is converted to Spanish language content by the service,
                // then wrapped in the same Description/Languages envelope used by Click.
                evnt.Description = "<Description><Languages>" + srvDesigner.SetMultiLanguageDescription("Spanish", dbclickres[1]) + "</Languages></Description>";
                // An empty returned definition keeps the existing EventDefinition.
                if (dbclickres[2] != "")
                {
                    evnt.EventDefinition = dbclickres[2];
                }
                // The service is asked twice, once for the test and once for the value. An empty
                // type falls back to "EventIn", the same default OnPaintShape assigns.
                if (srvDesigner.GetEventType() != "")
                {
                    evnt.Type = srvDesigner.GetEventType();
                }
                else
                {
                    evnt.Type = "EventIn";
                }

                // The commit closes the transaction begun above. If it were left open, the next
                // paint would commit it.
                this.Store.TransactionManager.CurrentTransaction.Commit();
                this.Store.UndoManager.UndoState = Microsoft.VisualStudio.Modeling.UndoState.Disabled;


                srvDesigner = null;
                evnt = null;
            }
        }
        #endregion

        #region OnPaintShape
        /// <summary>
        /// This runs on every repaint, so the work before the base call must stay cheap and must
        /// run only once per element.
        /// </summary>
        public override void OnPaintShape(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPaintEventArgs e)
        {
            // The value stays 0 unless a new identity is assigned below.
            int IdentitySec = 0;

            // Any transaction left open by another handler is committed and undo is disabled
            // before this paint makes changes of its own.
            if (this.Store.TransactionManager.CurrentTransaction != null)
            {
                this.Store.TransactionManager.CurrentTransaction.Commit();
                this.Store.UndoManager.UndoState = Microsoft.VisualStudio.Modeling.UndoState.Disabled;
            }

            // Every exception in this block is swallowed, so the base painting at the end always
            // runs.
            try
            {
                if ((e.View != null) && (e.View.InvokeDragDropTarget != null) && (e.View.InvokeDragDropTarget.ModelElement != null))
                {

                    // The element comes from the view's drag-drop target, not necessarily from
                    // this shape's own ModelElement. The local variable's name shadows the class
                    // name.
                    EventIntermediateMSG EventInterMSG = e.View.InvokeDragDropTarget.ModelElement as EventIntermediateMSG;
                    // Identity 0 marks an element not yet numbered. After a nonzero identity is
                    // assigned, later paints skip this block.
                    if ((EventInterMSG != null) && (EventInterMSG.Identity == 0))
                    {
                        // The number comes from a per-kind counter keyed by
                        // "EventIntermediateMSG".
                        IdentitySec = DesignerBPMNElement.GetNewLastIdentity("EventIntermediateMSG");

                        this.Store.UndoManager.UndoState = Microsoft.VisualStudio.Modeling.UndoState.Enabled;
                        this.Store.TransactionManager.BeginTransaction("SetEventMSGIdentity - event");


                        EventInterMSG.Identity = IdentitySec;
                        // The culture is set again before the resource string is read, so the name
                        // text is resolved for es-ES.
                        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
                        // For example, identity 5 gives the resource text followed by "5".
                        EventInterMSG.Name = global::TeldeRa.Properties.Resource.zEventoScript + IdentitySec.ToString();
                        EventInterMSG.Type = "EventIn";

                        // When the owning activity has ActivityInit "I" or WWFLaunch true, the
                        // just-numbered element is deleted inside the same transaction.
                        if ((EventInterMSG.Activities.ActivityInit == "I") || (EventInterMSG.Activities.WWFLaunch == true))
                        {
                            EventInterMSG.Delete();
                        }

                        // Committing here makes the identity, name, type and any deletion one
                        // undoable step.
                        this.Store.TransactionManager.CurrentTransaction.Commit();
                        this.Store.UndoManager.UndoState = Microsoft.VisualStudio.Modeling.UndoState.Disabled;
                    }
                }
            }
            catch (System.Exception)
            {
            }

            // The base call draws the shape whether or not the block above ran or threw.
            base.OnPaintShape(e);
        }


        #endregion

        #endregion
    }
}
