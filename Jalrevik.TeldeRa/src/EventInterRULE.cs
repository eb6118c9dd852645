/*
 * Acts as the diagram shape for EventIntermediateRULE model elements, and its three mouse handlers
 * are attached in the constructor. When the SizeAll cursor is showing, a click opens the designer
 * service's documentation dialog and writes the returned text to whichever element the dialog
 * names, and a double-click opens the business-rule editor and stores the rule and event type.
 * Painting also assigns an identity, name and type to a newly dropped element whose identity is
 * still 0. Each edit turns undo on, opens a transaction, commits it and turns undo off again, and
 * the thread culture is forced to es-ES.
 */
namespace Jalrevik.TeldeRa
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing.Drawing2D;
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Design;
    using Microsoft.VisualStudio.Modeling.Diagrams;
    using BPMNDesignerPackages.Service;
    using System.Resources;
    using System.Windows.Forms;
    using System.Globalization;
    using Microsoft.VisualStudio.Shell;
    using System.Threading;
	using Elrevio.LorneZa.Helpers.Compression;

    /// <summary>
    /// EventInterRULE diagram class. 
    /// </summary>
    [CLSCompliant(true)]
    public class EventInterRULE : EventInterRULEBase
    {
        #region Constructor

        /// <summary>
        /// EventInterRULE domain class constructor.
        /// </summary>
        public EventInterRULE(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : this((store != null ? store.DefaultPartition : null), propertyAssignments)
        {
        }
        /// <summary>
        /// EventInterRULE domain class constructor.
        /// </summary>
        public EventInterRULE(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
                base(partition, propertyAssignments)
        {
            // The handlers are attached per instance in the constructor, so every shape built
            // through either constructor reacts to clicks without further setup.
            Click += new DiagramPointEventHandler(EventInterRULE_Click);
            MouseMove += new DiagramMouseEventHandler(EventInterRULE_MouseMove);
            DoubleClick += new DiagramPointEventHandler(EventInterRULE_DoubleClick);
        }

        /// <summary>
        /// EventInterRULE domain class id.
        /// </summary>
        public static readonly new Guid DomainClassId = new Guid(0x529bce63, 0x9bad, 0x4a4b, 0x98, 0x0, 0xab, 0x5e, 0xe8, 0x83, 0x85, 0x22);
        #endregion

        public override void OnInitialize()
        {
            base.OnInitialize();
            // The culture is forced after base initialization, so later formatting and resource
            // lookups on this thread use es-ES.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            // The UI culture decides which localized resource strings are loaded, such as the
            // default event name built in OnPaintShape.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
        }

        #region Actions


        /// <summary>
        /// Attached in the constructor but does nothing when the mouse moves.
        /// </summary>
        private void EventInterRULE_MouseMove(object sender, DiagramMouseEventArgs e)
        {

        }


        private void EventInterRULE_Click(object sender, DiagramPointEventArgs e)
        {

            // The designer service is looked up globally on every click and provides the
            // documentation dialog.
            ISrvDesigner srv = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;

            // Only shapes whose model element is an EventIntermediateRULE go on; for any other
            // element the handler only clears its locals.
            EventIntermediateRULE currentShape = e.HitDiagramItem.Shape.ModelElement as EventIntermediateRULE;
            if (currentShape != null)
            {
                // WinForms renders a standard cursor as "[Cursor: SizeAll]", so this text match
                // acts as the mode switch between opening documentation and ordinary selection.
                if (e.DiagramClientView.Cursor.ToString() == "[Cursor: SizeAll]")
                {
                    // The dialog returns a string array: index 0 is the id of the element to
                    // update, index 1 is the documentation text, and index 2 is the element kind
                    // that picks the target type below.
                    string[] values = srv.ShowDocumentatioSection(this.Store, currentShape.Id, currentShape.Documentation, "EventIntermediateRULE", currentShape.Identity, currentShape.Name);
                    // The comparison is by text, and only other ids reach the code that saves
                    // anything.
                    if (values[0].ToString() != "00000000-0000-0000-0000-000000000000")
                    {

                        // Undo is switched on just for the length of this edit, so saving
                        // documentation becomes one undoable step.
                        this.Store.UndoManager.UndoState = UndoState.Enabled;
                        this.Store.TransactionManager.BeginTransaction("ShowAndSaveDocumentation - rule");
                        // A values[0] that is not in Guid format throws here, before the try block
                        // and after the transaction has been opened.
                        Guid oId = new Guid(values[0]);

                        try
                        {
                            // The dialog text is wrapped as Description and Languages elements
                            // before it is stored, for example "x" becomes
                            // "<Description><Languages>x</Languages></Description>".
                            values[1] = "<Description><Languages>" + values[1] + "</Languages></Description>";
                            // The kind is matched in lower case, so "Activity" and "activity" pick
                            // the same branch, and a kind with no case leaves every element
                            // unchanged.
                            switch (values[2].ToLower())
                            {
                                case "activity":
                                    {

                                        // FindElement looks the element up by the returned id, and
                                        // the as-cast yields null if the element is not an
                                        // Activities.
                                        Activities documentedElement = this.Store.ElementDirectory.FindElement(oId) as Activities;
                                        documentedElement.Documentation = values[1];

                                        break;
                                    }
                                case "pools":
                                    {
                                        Pools documentedElement = this.Store.ElementDirectory.FindElement(oId) as Pools;
                                        // Pools keeps its text in Document, not Documentation like
                                        // the other kinds.
                                        documentedElement.Document = values[1];

                                        break;
                                    }
                                case "conditionand":
                                    {
                                        ConditionAND documentedElement = this.Store.ElementDirectory.FindElement(oId) as ConditionAND;
                                        documentedElement.Documentation = values[1];
                                        break;
                                    }
                                case "conditionor":
                                    {
                                        ConditionOR documentedElement = this.Store.ElementDirectory.FindElement(oId) as ConditionOR;
                                        documentedElement.Documentation = values[1];
                                        break;
                                    }
                                case "startnormal":
                                    {
                                        StartNormal documentedElement = this.Store.ElementDirectory.FindElement(oId) as StartNormal;
                                        documentedElement.Documentation = values[1];
                                        break;
                                    }
                                case "startlink":
                                    {
                                        StartLink documentedElement = this.Store.ElementDirectory.FindElement(oId) as StartLink;
                                        documentedElement.Documentation = values[1];
                                        break;
                                    }
                                case "endlink":
                                    {
                                        EndLink documentedElement = this.Store.ElementDirectory.FindElement(oId) as EndLink;
                                        documentedElement.Documentation = values[1];
                                        break;
                                    }
                                case "endterminate":
                                    {
                                        EndTerminate documentedElement = this.Store.ElementDirectory.FindElement(oId) as EndTerminate;
                                        documentedElement.Documentation = values[1];
                                        break;
                                    }
                                case "eventintermediaterule":
                                    {
                                        EventIntermediateRULE documentedElement = this.Store.ElementDirectory.FindElement(oId) as EventIntermediateRULE;
                                        documentedElement.Documentation = values[1];
                                        break;
                                    }
                                case "eventintermediatemsg":
                                    {
                                        EventIntermediateMSG documentedElement = this.Store.ElementDirectory.FindElement(oId) as EventIntermediateMSG;
                                        documentedElement.Documentation = values[1];
                                        break;
                                    }
                                case "eventintermediatemail":
                                    {
                                        EventIntermediateMAIL documentedElement = this.Store.ElementDirectory.FindElement(oId) as EventIntermediateMAIL;
                                        documentedElement.Documentation = values[1];
                                        break;
                                    }
                                case "telderadiagram":
                                    {
                                        // The kind "telderadiagram" updates the DesignerModel
                                        // element.
                                        DesignerModel documentedElement = this.Store.ElementDirectory.FindElement(oId) as DesignerModel;
                                        documentedElement.Documentation = values[1];
                                        break;
                                    }
                                case "sub-process":
                                    {
                                        Subprocess documentedElement = this.Store.ElementDirectory.FindElement(oId) as Subprocess;
                                        documentedElement.Documentation = values[1];
                                        break;
                                    }
                            }



                        }
                        catch (Exception)
                        {
                            // Any exception inside the switch is caught here, and the open
                            // transaction is committed anyway, so changes made before the failure
                            // are kept.
                            this.Store.TransactionManager.CurrentTransaction.Commit();
                            this.Store.UndoManager.UndoState = UndoState.Disabled;
                        }
                        // This check runs on the normal path, committing the transaction the
                        // switch left open and turning undo off again.
                        if (Store.TransactionManager.CurrentTransaction != null)
                        {
                            Store.TransactionManager.CurrentTransaction.Commit();
                            Store.UndoManager.UndoState = UndoState.Disabled;
                        }

                    }
                }
            }
            // Both locals are reset whichever path the handler took.
            srv = null;
            currentShape = null;

        }

        private void EventInterRULE_DoubleClick(object sender, DiagramPointEventArgs e)
        {
            // The business-rule editor opens only when the SizeAll cursor is showing, the same
            // gate the click handler uses.
            if (e.DiagramClientView.Cursor.ToString() == "[Cursor: SizeAll]")
            {

                ISrvDesigner srv = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;
                string bRule = string.Empty;
                try
                {
                    // The current rule definition and type are passed in, and the editor's result
                    // comes back as a string; the cast throws if the model element is not an
                    // EventIntermediateRULE.
                    bRule = srv.ShowBusinessRules(((EventIntermediateRULE)this.ModelElement).EventDefinition, ((EventIntermediateRULE)this.ModelElement).Type);
                }
                catch
                {
                    // Any exception from the service is rethrown unchanged, so no transaction is
                    // begun.
                    throw;
                }
                // An empty result leaves the element untouched and opens no transaction.
                if (bRule != "")
                {
                    EventIntermediateRULE evt = (EventIntermediateRULE)this.ModelElement;
                    this.Store.UndoManager.UndoState = UndoState.Enabled;
                    this.Store.TransactionManager.BeginTransaction("rule - double click");
                    evt.EventDefinition = bRule;

                    // The service's reported event type is used when not empty, otherwise the type
                    // becomes "EventIn", which is the same default OnPaintShape gives new
                    // elements.
                    if (srv.GetEventType() != "")
                        evt.Type = srv.GetEventType();
                    else
                        evt.Type = "EventIn";

                    // Commits both property changes as one undoable step, after which undo is off
                    // again.
                    this.Store.TransactionManager.CurrentTransaction.Commit();
                    this.Store.UndoManager.UndoState = UndoState.Disabled;

                }
                srv = null;
            }
        }

        #endregion

        #region propiedades -  Cultureinfo

        /// <summary>
        /// Runs on every repaint, which makes it where a freshly dropped element gets its identity
        /// and name.
        /// </summary>
        public override void OnPaintShape(DiagramPaintEventArgs e)
        {
            int newIdEvent = 0;
            // A transaction still open when painting starts is committed first, so the one begun
            // below is not created while another is open.
            if (Store.TransactionManager.CurrentTransaction != null)
            {
                Store.TransactionManager.CurrentTransaction.Commit();
                Store.UndoManager.UndoState = UndoState.Disabled;
            }

            // Every exception inside is swallowed, so the base painting at the end always runs.
            try
            {
				//---- elemento en seguimeinto
				if (e.View.InvokeDragDropTarget.ModelElement != null)
				{
					if (e.View.InvokeDragDropTarget != null)
					{ 
						// Only a drag-drop target whose model element is an EventIntermediateRULE
						// is handled; other element types are left alone.
						if ( (e.View.InvokeDragDropTarget.ModelElement as ModelElement)  is EventIntermediateRULE)
						{
							
				// An identity of 0 marks an element that has not been numbered yet; once numbered,
				// later repaints skip it.
				if ((e.View.InvokeDragDropTarget.ModelElement as EventIntermediateRULE).Identity.ToString() == "0")
				{
                
                    // With a new identity of 7, for example, the element gets Identity 7 and a
                    // name made of the localized zEventoReglaNegocio text followed by "7".
                    newIdEvent = DesignerBPMNElement.GetNewLastIdentity("EventIntermediateRULE");
                    Store.UndoManager.UndoState = UndoState.Enabled;
                    this.Store.TransactionManager.BeginTransaction("SetEventRULEIdentity - rule");
                    (e.View.InvokeDragDropTarget.ModelElement as EventIntermediateRULE).Identity = newIdEvent;
                    // The culture is set again just before the resource text is read, so the es-ES
                    // version is used even if it changed since OnInitialize.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
                    (e.View.InvokeDragDropTarget.ModelElement as EventIntermediateRULE).Name = global::TeldeRa.Properties.Resource.zEventoReglaNegocio + newIdEvent.ToString();
                    (e.View.InvokeDragDropTarget.ModelElement as EventIntermediateRULE).Type = "EventIn";
                    // An element whose related Activities has ActivityInit equal to "I", or has
                    // WWFLaunch set, is deleted right after being numbered and named.
                    if ((e.View.InvokeDragDropTarget.ModelElement as EventIntermediateRULE).Activities.ActivityInit == "I" || (e.View.InvokeDragDropTarget.ModelElement as EventIntermediateRULE).Activities.WWFLaunch == true)
                    {
                        (e.View.InvokeDragDropTarget.ModelElement as EventIntermediateRULE).Delete();
                        
                    }
                    // The commit keeps the numbering, naming and possible deletion together as one
                    // undoable step.
                    Store.TransactionManager.CurrentTransaction.Commit();
                    Store.UndoManager.UndoState = UndoState.Disabled;
                }
						}
					} 
				}
					
            }
            catch (Exception)
            {

            }

            // The shape is drawn by the base class after any numbering work, whatever happened
            // above.
            base.OnPaintShape(e);
        }


        #endregion
    }

}
