/*
 * Provides the diagram shape for an Activities model element and handles most of its editing
 * through mouse events and a designer service fetched with Package.GetGlobalService. A click on
 * the shape body with the SizeAll cursor opens a documentation dialog and writes the returned text
 * into whichever kind of element the dialog names. A click on a decorator of an activity that has
 * no successor shows a menu, and the item picked there builds a new successor element, its shape
 * and a connector in the same pool. A double click with the SizeAll cursor edits the activity's
 * own settings, painting gives identity numbers and ids to an activity that is the current
 * drag-drop target, and name edits and deletion are passed on to the service. Model changes happen
 * inside store transactions, usually with undo recording switched on and then off again, and
 * OnPaintShape commits any transaction still open before it does anything else.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// ActivityComShape
	/// </summary>
	[CLSCompliant(true)]
	public class ActivityComShape : ActivityComShapeBase
	{
        /// <summary>
        /// Resource manager for this shape's type, created in OnInitialize after the thread culture
        /// is set to es-ES, so it holds null until the framework has initialized the shape.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager m_oResources;
        /// <summary>
        /// Activity last seen by the click handler, set on both body clicks and decorator clicks;
        /// OnDeleting falls back to it when the shape no longer has a model element, so it may
        /// refer to a different activity if another shape of this class was clicked last.
        /// </summary>
        private Activities oActModel;
		/// <summary>
		/// Creates the shape in the default partition of the store.
		/// </summary>
		/// <param name="store"></param>
		/// <param name="propertyAssignments"></param>
        public ActivityComShape(Store store, params PropertyAssignment[] propertyAssignments)
            : this((store != null) ? store.DefaultPartition : null, propertyAssignments)
        {
        }

		/// <summary>
		/// shape constructor used by the framework.
		/// </summary>
		public ActivityComShape(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
            // Both constructors end here, because the Store overload chains to this one, so every
            // instance gets the click and double-click handlers whether the framework or the menu
            // code creates it.
            Click += new DiagramPointEventHandler(ActivityComShape_Click);
            DoubleClick += new DiagramPointEventHandler(ActivityComShape_DoubleClick);
		}

        /// <summary>
        /// Shows the activity configuration dialog and writes its answers back to the model in one
        /// transaction. The returned array is read by position: 0 description text, 1 name, 2 type
        /// word, 3 Extended, 4 InsDescription. The loop and the lookups below read entries 0
        /// through 4, so the dialog must return at least five entries.
        /// </summary>
        private void ActivityComShape_DoubleClick(object sender, DiagramPointEventArgs e)
        {
            // Runs only when the view's cursor prints as the SizeAll cursor, which is the text
            // WinForms Cursor.ToString gives for Cursors.SizeAll; any other cursor makes the
            // double click do nothing.
            if (e.DiagramClientView.Cursor.ToString() == "[Cursor: SizeAll]")
            {
                // The service comes back through an as-cast, so it is null if the service is not
                // registered, and the call below would then throw.
                BPMNDesignerPackages.Service.ISrvDesigner oSrvDesigner = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;

                // Direct cast: this handler assumes the shape always carries an Activities
                // element.
                Activities activities = (Activities)this.ModelElement;

                // The current values are sent to the dialog as strings, with the numeric and enum
                // properties turned into text by ToString, so the dialog starts from what the
                // model holds now.
                string[] actParams = oSrvDesigner.ShowActivityConfig(
                    activities.IdActPetri.ToString(),
                    activities.Name,
                    activities.Description,
                    activities.Id.ToString(),
                    activities.Type.ToString(),
                    activities.Extended,
                    activities.InsDescription,
                    activities.ActivityInit
                    );

                // Undo recording is switched on only for the span of this transaction and switched
                // off again after the commit, which gives a single undo step for the whole edit.
                this.Store.UndoManager.UndoState = UndoState.Enabled;
                this.Store.TransactionManager.BeginTransaction("ActivityComShape_DoubleClick");
                
                // Null answers become empty strings so the != "" tests below can treat them as no
                // change. The name entry is the exception: a null name keeps the current name, so
                // for an answer of {null, null, "manual", null, null} the name stays as it was and
                // only the type changes.
                for (int i = 0; i <= actParams.Length - 1; i++)
                {
                    if (actParams[i] == null)
                    {
                        actParams[i] = "";

                        if (i == 1)
                        {
                            actParams[i] = activities.Name;
                        }
                    }
                }

                // A non-empty description is passed through SetMultiLanguageDescription with the
                // language "Spanish" and then wrapped in Description and Languages tags, so the
                // stored value is always that XML form and never the raw text.
                if (actParams[0] != "")
                {
                    activities.Description = "<Description><Languages>" +
                        oSrvDesigner.SetMultiLanguageDescription("Spanish", actParams[0]) +
                        "</Languages></Description>";
                }
                // The name is always written, even when it equals the old one, because the null
                // case above already fell back to the current name.
                activities.Name = actParams[1];

                // The type word is compared after ToLower, so "Manual" and "MANUAL" both give
                // ActivityType.Normal; any other non-empty word, such as "auto", gives
                // ActivityType.Automatic.
                if (actParams[2] != "")
                {
                    if (actParams[2].ToLower() == "manual")
                    { activities.Type = ActivityType.Normal; }
                    else
                    {
                        // After switching to Automatic, the activity's id is passed to
                        // DeleteActFromPrf. Any exception from that call is caught and ignored, so
                        // the type change still commits.
                        activities.Type = ActivityType.Automatic;
                        try
                        {
                            BPMNDesignerPackages.Service.ISrvDesigner oSrvDesigner1 = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;
                            oSrvDesigner1.DeleteActFromPrf(activities.Id.ToString());
                            oSrvDesigner1 = null;
                        }
                        catch (Exception err) { }
                    }
                }
                // Extended and InsDescription change only when the dialog returns a non-empty
                // value; an empty answer keeps the stored text.
                if (actParams[3] != "")
                { activities.Extended = actParams[3]; }

                if (actParams[4] != "")
                { activities.InsDescription = actParams[4]; }

                // Commits the transaction opened above and turns undo recording off again. Both
                // steps are skipped if anything between them throws, and OnPaintShape then commits
                // the open transaction on the next repaint.
                this.Store.TransactionManager.CurrentTransaction.Commit();
                this.Store.UndoManager.UndoState = UndoState.Disabled;

                oSrvDesigner = null;
                activities = null;
            }
        }

        /// <summary>
        /// Handles a single click in two ways, depending on what was hit. A hit on the shape itself
        /// can open the documentation dialog, and a hit on a decorator can open the menu for adding
        /// a successor. Both branches first record the hit activity in oActModel.
        /// </summary>
        private void ActivityComShape_Click(object sender, DiagramPointEventArgs e)
        {
            BPMNDesignerPackages.Service.ISrvDesigner oSrvDesigner = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;

            // Compares the runtime type name of the hit shape. DecoratorHostShape is the host the
            // modeling framework uses for decorators, so the else branch handles clicks on a
            // decorator of this shape.
            if (e.HitDiagramItem.Shape.GetType().ToString() != "Microsoft.VisualStudio.Modeling.Diagrams.DecoratorHostShape")
            {
                // The element under the click comes from the hit item, not from this shape, and
                // the as-cast gives null when the hit shape is not an activity.
                Activities oActivities = e.HitDiagramItem.Shape.ModelElement as Activities;

                oActModel = oActivities;

                // The documentation dialog opens only for an activity and only with the SizeAll
                // cursor. Otherwise the branch does nothing further after updating oActModel.
                if (oActivities != null && e.DiagramClientView.Cursor.ToString() == "[Cursor: SizeAll]")
                {

                    // The dialog returns at least three strings used by position: 0 the GUID text
                    // of the element to update, 1 the documentation text, and 2 the element kind
                    // name that picks the switch case below.
                    string[] DocObject = oSrvDesigner.ShowDocumentatioSection(Store, 
                        oActivities.Id, 
                        oActivities.Documentation, 
                        "Activity", 
                        oActivities.Identity, 
                        oActivities.Name);


                    // Documentation is written back only when the first entry differs from the
                    // all-zero GUID text; any other value is parsed by new Guid, which throws
                    // FormatException on text that is not a GUID.
                    if (DocObject[0].ToString() != "00000000-0000-0000-0000-000000000000")
                    {

                        this.Store.UndoManager.UndoState = UndoState.Enabled;
                        this.Store.TransactionManager.BeginTransaction("ShowAndSaveDocumentation_ActivityComShape_Click");

                        // The element to update is looked up by this GUID in the store, so the
                        // dialog can name an element other than the clicked activity.
                        Guid guIdObject = new Guid(DocObject[0]);

                        try
                        {
                                    // The stored documentation is always wrapped in Description
                                    // and Languages tags, the same shape the double-click handler
                                    // gives to descriptions.
                                    DocObject[1] = "<Description><Languages>" + DocObject[1] + "</Languages></Description>";

                                    // The kind name is compared in lower case, so "Activity" and
                                    // "activity" match the same case. A kind not listed leaves the
                                    // model unchanged, and the transaction is still committed
                                    // below. Each lookup uses an as-cast, so an id that does not
                                    // match the named class gives null.
                                    switch (DocObject[2].ToLower())
                                    {
                                        case "activity":
                                            Activities oActObject = this.Store.ElementDirectory.FindElement(guIdObject) as Activities;
                                            oActObject.Documentation = DocObject[1];
                                            break;
                                        case "conditionand":
                                            ConditionAND oCdAObject = this.Store.ElementDirectory.FindElement(guIdObject) as ConditionAND;
                                            oCdAObject.Documentation = DocObject[1];
                                            break;
                                        // Pools keep their text in a property named Document
                                        // instead of Documentation.
                                        case "pools":
                                            Pools oPoolObject = this.Store.ElementDirectory.FindElement(guIdObject) as Pools;
                                            oPoolObject.Document = DocObject[1];
                                            break;
                                        case "conditionor":
                                            ConditionOR oCdOObject = this.Store.ElementDirectory.FindElement(guIdObject) as ConditionOR;
                                            oCdOObject.Documentation = DocObject[1];
                                            break;
                                        case "startnormal":
                                            StartNormal oSNoObject = this.Store.ElementDirectory.FindElement(guIdObject) as StartNormal;
                                            oSNoObject.Documentation = DocObject[1];
                                            break;
                                        case "startlink":
                                            StartLink oSLiObject = this.Store.ElementDirectory.FindElement(guIdObject) as StartLink;
                                            oSLiObject.Documentation = DocObject[1];
                                            break;
                                        case "endlink":
                                            EndLink oELiObject = this.Store.ElementDirectory.FindElement(guIdObject) as EndLink;
                                            oELiObject.Documentation = DocObject[1];
                                            break;
                                        case "endterminate":
                                            EndTerminate oETeObject = this.Store.ElementDirectory.FindElement(guIdObject) as EndTerminate;
                                            oETeObject.Documentation = DocObject[1];
                                            break;

                                        case "eventintermediaterule":
                                            EventIntermediateRULE oEtIntRULEObject = this.Store.ElementDirectory.FindElement(guIdObject) as EventIntermediateRULE;
                                            oEtIntRULEObject.Documentation = DocObject[1];
                                            break;
                                        case "eventintermediatemsg":
                                            EventIntermediateMSG oEtIntMSGObject = this.Store.ElementDirectory.FindElement(guIdObject) as EventIntermediateMSG;
                                            oEtIntMSGObject.Documentation = DocObject[1];
                                            break;
                                        case "eventintermediatemail":
                                            EventIntermediateMAIL oEtIntMAILObject = this.Store.ElementDirectory.FindElement(guIdObject) as EventIntermediateMAIL;
                                            oEtIntMAILObject.Documentation = DocObject[1];
                                            break;

                                        case "telderadiagram":
                                            DesignerModel PbDiagObject = this.Store.ElementDirectory.FindElement(guIdObject) as DesignerModel;
                                            PbDiagObject.Documentation = DocObject[1];
                                            break;
                                        case "sub-process":
                                            Subprocess oSubproObject = this.Store.ElementDirectory.FindElement(guIdObject) as Subprocess;
                                            oSubproObject.Documentation = DocObject[1];
                                            break;
                                    }

                        }
                        catch (Exception err)
                        {
                            // Cerrar la transacción que se ha iniciado inmediatamente antes
                            this.Store.TransactionManager.CurrentTransaction.Commit();
                            this.Store.UndoManager.UndoState = UndoState.Disabled;
                        }
                        // Commits whatever transaction is still current after the try. When the
                        // catch block has already committed, the current transaction may be null
                        // here and this step is skipped.
                        if (this.Store.TransactionManager.CurrentTransaction != null)
                        {
                            // Cerrar la transacción que se ha iniciado inmediatamente antes
                            this.Store.TransactionManager.CurrentTransaction.Commit();
                            this.Store.UndoManager.UndoState = UndoState.Disabled;
                        }

                    }

                    // The local references are cleared and the handler returns, so a body click
                    // never reaches the menu code.
                    oSrvDesigner = null;
                    oActivities = null;
                    return;
                }

            }
            else
            {
                // For a decorator hit, the activity is found two levels up the hit item's parent
                // chain, where the activity shape sits above the decorator host.
                Activities oActivities = e.HitDiagramItem.Parent.Parent.Shape.ModelElement as Activities;

                oActModel = oActivities;

                // The menu is offered only when the activity has no successor of any kind, meaning
                // no target activity, condition, subprocess or end event. An activity that already
                // has one outgoing link gets no menu.
                if (oActivities != null && oActivities.TargetActivities == null && oActivities.Conditions == null && oActivities.SubproActivity == null && oActivities.EndEvent == null)
                {
                    // A new menu is built on every qualifying click. Its items are matched by text
                    // in wMenu_ItemClicked, so the text added here must stay equal to the case
                    // labels there.
                    ContextMenuStrip wMenu = new ContextMenuStrip();
                    wMenu.Hide();
                    wMenu.Items.Clear();
                    wMenu.Items.Add("Activity");
                    wMenu.Items.Add("Script Task");
                    wMenu.Items.Add("Sub-Process");
                    wMenu.Items.Add("Condition OR");
                    wMenu.Items.Add("Condition AND");

                    // End and End Link are added only when the diagram's DesignerModel has
                    // SubprocessId equal to Guid.Empty. In any other diagram the menu holds just
                    // the first five items.
                    if (((DesignerModel)this.Diagram.ModelElement).SubprocessId == Guid.Empty)
                    {
                        wMenu.Items.Add("End", new Bitmap(global::TeldeRa.Properties.Resource.ToEnd));
                        wMenu.Items.Add("End Link", new Bitmap(global::TeldeRa.Properties.Resource.ToEndLink));
                    }

                    // Images are set by position for the first five items, which are always
                    // present; the two end items got their images when they were added.
                    wMenu.Items[0].Image = new Bitmap(global::TeldeRa.Properties.Resource.ToActivity);
                    wMenu.Items[1].Image = new Bitmap(global::TeldeRa.Properties.Resource.ToScriptTask);
                    wMenu.Items[2].Image = new Bitmap(global::TeldeRa.Properties.Resource.ToSubprocess);
                    wMenu.Items[3].Image = new Bitmap(global::TeldeRa.Properties.Resource.ToOR);
                    wMenu.Items[4].Image = new Bitmap(global::TeldeRa.Properties.Resource.ToAND);

                    // Shows the menu at the current screen position of the mouse pointer, not at
                    // the diagram point of the click.
                    wMenu.Show(System.Windows.Forms.Cursor.Position);

                    // The ItemClicked handler is attached after Show; the menu stays open until an
                    // item is picked, so the handler is still in place when the choice arrives.
                    wMenu.ItemClicked += new ToolStripItemClickedEventHandler(wMenu_ItemClicked);
                }
            }
        }

        /// <summary>
        /// Blocks the calling thread for one second, then closes the menu that raised the event and
        /// disposes it through the using block.
        /// </summary>
        private void wMenu_MouseLeave(object sender, EventArgs e)
        {
            System.Threading.Thread.Sleep(1000);
            using (ContextMenuStrip ctxMenu = sender as ContextMenuStrip)
            {
                ctxMenu.Close();
            }
        }

        /// <summary>
        /// Builds the successor chosen in the menu. Each case follows the same steps: create a
        /// connector, a shape and a model element in the store; give the element an identity and,
        /// where it has them, fill its ids that are still zero; name it from a localized prefix
        /// plus the identity; associate the shape with the element and the connector with a new
        /// relationship from this activity; add both shapes to the pool that holds this shape; and
        /// place the new shape under this one.
        /// </summary>
        private void wMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (this.ModelElement != null)
            {
                // The source of the new link is this shape's element, which is not necessarily the
                // activity clicked for the menu.
                Activities oTargetActivities = this.ModelElement as Activities;

                try
                {
                    // An empty assignment array means every new element and shape starts with its
                    // default property values.
                    PropertyAssignment[] parmProp = new PropertyAssignment[0];
                    // Position of the new shape: the first value is this shape's X and the second
                    // is the Y of its bottom edge. For a bounding box at (1.5, 2.0) with height
                    // 0.55 they are 1.5 and 2.55, and the new shape is placed at x 1.5, y 2.95.
                    double newTop = this.BoundingBox.Location.X;
                    double newLeft = this.BoundingBox.Location.Y + this.BoundingBox.Height;

                    // All creation happens in one transaction that is committed after the switch.
                    // An exception inside the switch leaves the using block first, and the outer
                    // catch and the check after it then commit any transaction still current.
                    using (Transaction oTransaction = oTargetActivities.Store.TransactionManager.BeginTransaction())
                    {

                        // ToolStripItem.ToString returns the item's text, so each case label must
                        // match a string added to the menu; an unknown text creates nothing and
                        // commits an empty transaction.
                        switch (e.ClickedItem.ToString())
                        {
                            case "Activity":
                                cnnActToAct cnnAA = new cnnActToAct(oTargetActivities.Store, parmProp);
                                ActivityComShape actShape = new ActivityComShape(oTargetActivities.Store, parmProp);
                                Activities actModelElement = new Activities(oTargetActivities.Store, parmProp);
                                // The identity counter is keyed by the kind name; the Script Task
                                // case below passes the same "Activity" key.
                                actModelElement.Identity = DesignerBPMNElement.GetNewLastIdentity("Activity");

                                // Only ids that are still zero are filled, each from
                                // GetIdLastElement of the DesignerModel behind the pool's parent
                                // shape, which is the diagram. The direct cast throws if that
                                // element is not a DesignerModel, and the outer catch then handles
                                // it.
                                if (actModelElement.IdActPetri == 0)
                                { actModelElement.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }
                                if (actModelElement.IdSttPetri == 0)
                                { actModelElement.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }
                                if (actModelElement.IdSubProPetri == 0)
                                { actModelElement.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }


                                // Culture and UI culture are set to es-ES before the resource
                                // string is read, because ResourceManager picks the localized text
                                // from the current UI culture. This setting stays on the thread
                                // after the handler returns.
                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

                                // The name is the localized prefix followed by the identity; for
                                // an identity of 7 the name is zActividad followed by "7".
                                actModelElement.Name = global::TeldeRa.Properties.Resource.zActividad + actModelElement.Identity.ToString();

                                // The new activity inherits the source activity's InsideCondition
                                // and AndGuid, so it stays in the same condition context as the
                                // activity it follows.
                                actModelElement.InsideCondition = oTargetActivities.InsideCondition;
                                actModelElement.AndGuid = oTargetActivities.AndGuid;

                                actShape.Associate(actModelElement);

                                // Creating the relationship in the store links the source activity
                                // to the new one as its target activity, and the connector is then
                                // bound to that link so it draws between the two shapes.
                                ActivitiesReferencesTargetActivities refActVisNuevas = new ActivitiesReferencesTargetActivities(oTargetActivities, actModelElement);
                                cnnAA.Associate(refActVisNuevas);

                                // Shapes are added to the pool shape that holds this shape, and
                                // the model element is then linked to that pool.
                                this.ParentShape.NestedChildShapes.Add(cnnAA);
                                this.ParentShape.NestedChildShapes.Add(actShape);
                                new PoolsHasDesignerBPMNElements((Pools)this.ParentShape.ModelElement, actModelElement);

                                // The shape is expanded before its bounds are set, and it is 1.22
                                // wide and 0.55 high, the same size the Script Task and
                                // Sub-Process cases use.
                                actShape.IsExpanded = true;
                                // Create a new instance, specifying top-left corner, width and height as parameters.
                                actShape.AbsoluteBounds = new RectangleD(newTop, newLeft + 0.4, 1.22, 0.55);
                                break;
                            case "Script Task":
                                cnnActToAct cnnActAct = new cnnActToAct(oTargetActivities.Store, parmProp);
                                // A Script Task is an Activities element drawn with
                                // ActivityFlowShape instead of ActivityComShape; what sets it
                                // apart in the model is the Automatic type and WWFLaunch set to
                                // true below.
                                ActivityFlowShape actFlowShape = new ActivityFlowShape(oTargetActivities.Store, parmProp);
                                Activities actMoldeAct = new Activities(oTargetActivities.Store, parmProp);
                                actMoldeAct.Identity = DesignerBPMNElement.GetNewLastIdentity("Activity");

                                if (actMoldeAct.IdActPetri == 0)
                                { actMoldeAct.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }
                                if (actMoldeAct.IdSttPetri == 0)
                                { actMoldeAct.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }
                                if (actMoldeAct.IdSubProPetri == 0)
                                { actMoldeAct.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }

                                // Same properties that OnPaintShape sets when the documentation
                                // window's task type is "script task", so both ways of creating a
                                // script task give the same element settings.
                                actMoldeAct.Type = ActivityType.Automatic;
                                actMoldeAct.WWFLaunch = true;

                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

                                // Name prefix is zScriptTask; for an identity of 3 the name is
                                // zScriptTask followed by "3".
                                actMoldeAct.Name = global::TeldeRa.Properties.Resource.zScriptTask + actMoldeAct.Identity.ToString();

                                actMoldeAct.InsideCondition = oTargetActivities.InsideCondition;
                                actMoldeAct.AndGuid = oTargetActivities.AndGuid;

                                actFlowShape.Associate(actMoldeAct);

                                ActivitiesReferencesTargetActivities refActActNuevos = new ActivitiesReferencesTargetActivities(oTargetActivities, actMoldeAct);
                                cnnActAct.Associate(refActActNuevos);

                                this.ParentShape.NestedChildShapes.Add(cnnActAct);
                                this.ParentShape.NestedChildShapes.Add(actFlowShape);
                                new PoolsHasDesignerBPMNElements((Pools)this.ParentShape.ModelElement, actMoldeAct);

                                actFlowShape.IsExpanded = true;
                                // Create a new instance, specifying top-left corner, width and height as parameters.
                                actFlowShape.AbsoluteBounds = new RectangleD(newTop, newLeft + 0.4, 1.22, 0.55);

                                break;
                            // Subprocesses get an identity but no id assignments here, and they
                            // are linked through the SubproActivity relationship and a
                            // cnnActivityToSubpro connector.
                            case "Sub-Process":
                                cnnActivityToSubpro cnnActSp = new cnnActivityToSubpro(oTargetActivities.Store, parmProp);
                                SubprocessShape spShape = new SubprocessShape(oTargetActivities.Store, parmProp);
                                Subprocess spModelElement = new Subprocess(oTargetActivities.Store, parmProp);
                                spModelElement.Identity = DesignerBPMNElement.GetNewLastIdentity("Sub-Process");

                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

                                spModelElement.Name = global::TeldeRa.Properties.Resource.zSubprocess + spModelElement.Identity.ToString();

                                spModelElement.InsideCondition = oTargetActivities.InsideCondition;
                                spModelElement.AndGuid = oTargetActivities.AndGuid;

                                spShape.Associate(spModelElement);

                                ActivitiesReferencesSubproActivity refActVisSubpro = new ActivitiesReferencesSubproActivity(oTargetActivities, spModelElement);
                                cnnActSp.Associate(refActVisSubpro);

                                // This case adds the shape before its connector, the reverse of
                                // the other cases.
                                this.ParentShape.NestedChildShapes.Add(spShape);
                                this.ParentShape.NestedChildShapes.Add(cnnActSp);
                                new PoolsHasDesignerBPMNElements((Pools)this.ParentShape.ModelElement, spModelElement);

                                spShape.IsExpanded = true;
                                // Create a new instance, specifying top-left corner, width and height as parameters.
                                spShape.AbsoluteBounds = new RectangleD(newTop, newLeft + 0.4, 1.22, 0.55);

                                // After the shape is placed, CreateSubprocess is called with the
                                // new element and the ParentLevel of the diagram's DesignerModel;
                                // it is skipped when the as-cast gives null.
                                DesignerModel actParam = ((DesignerModel)this.ParentShape.ParentShape.ModelElement);

                                if (actParam != null)
                                { DesignerBPMNElement.CreateSubprocess(spModelElement, actParam.ParentLevel); }

                                actParam = null;

                                break;
                            case "Condition OR":
                                // OR conditions get only IdSttPetri and IdSubProPetri, not
                                // IdActPetri, and are drawn 0.3 by 0.3.
                                cnnActToConditions cnnActCond = new cnnActToConditions(oTargetActivities.Store, parmProp);
                                ORShape orShape = new ORShape(oTargetActivities.Store, parmProp);
                                ConditionOR conModelElement = new ConditionOR(oTargetActivities.Store, parmProp);
                                conModelElement.Identity = DesignerBPMNElement.GetNewLastIdentity("ConditionOR");

                                if (conModelElement.IdSttPetri == 0)
                                { conModelElement.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }
                                if (conModelElement.IdSubProPetri == 0)
                                { conModelElement.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }


                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

                                conModelElement.Name = global::TeldeRa.Properties.Resource.zCondicionOr + conModelElement.Identity.ToString();
                                // InOutProperty is set to "IN" just before the test below, so the
                                // new OR condition copies the source activity's InsideCondition
                                // unchanged.
                                conModelElement.InOutProperty = "IN";

                                if (conModelElement.InOutProperty == "IN")
                                {
                                    conModelElement.InsideCondition = oTargetActivities.InsideCondition;
                                }
                                else
                                {
                                    // Si la condición es de tipo ConditionAND
                                    if (conModelElement.GetType().ToString() == "Jalrevik.TeldeRa.ConditionAND")
                                    {
                                        if (oTargetActivities.InsideCondition != "")
                                        {
                                            if (oTargetActivities.InsideCondition.ToString().Substring((oTargetActivities.InsideCondition.ToString().Length - 1), 1) == "A")
                                            {
                                                conModelElement.InsideCondition = oTargetActivities.InsideCondition.ToString().Substring(1, oTargetActivities.InsideCondition.ToString().Length - 1);
                                            }
                                            else
                                            {
                                                conModelElement.InsideCondition = "";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (oTargetActivities.InsideCondition != "")
                                        {
                                            if (oTargetActivities.InsideCondition.ToString().Substring((oTargetActivities.InsideCondition.ToString().Length - 1), 1) == "O")
                                            {
                                                conModelElement.InsideCondition = oTargetActivities.InsideCondition.ToString().Substring(0, (oTargetActivities.InsideCondition.Length - 1));
                                            }
                                            else
                                            {
                                                conModelElement.InsideCondition = "";
                                            }
                                        }
                                    }
                                }


                                // AndGuid is copied only when the condition text contains an
                                // upper-case "A". For an InsideCondition of "OA" it is copied; for
                                // "O" or an empty string it keeps its default.
                                if (conModelElement.InsideCondition.ToString().IndexOf("A") != -1)
                                {
                                    conModelElement.AndGuid = oTargetActivities.AndGuid;
                                }

                                // From here the steps match the activity cases: associate the
                                // shape, link the source activity to the condition through the
                                // Conditions relationship, add both shapes to the pool and link
                                // the element to it.
                                orShape.Associate(conModelElement);

                                ActivitiesReferencesConditions refActVisCondNuevos = new ActivitiesReferencesConditions(oTargetActivities, conModelElement);
                                cnnActCond.Associate(refActVisCondNuevos);

                                this.ParentShape.NestedChildShapes.Add(cnnActCond);
                                this.ParentShape.NestedChildShapes.Add(orShape);
                                new PoolsHasDesignerBPMNElements((Pools)this.ParentShape.ModelElement, conModelElement);

                                orShape.IsExpanded = true;
                                // Create a new instance, specifying top-left corner, width and height as parameters.
                                orShape.AbsoluteBounds = new RectangleD(newTop, newLeft + 0.4, 0.3, 0.3);


                                break;
                            case "Condition AND":
                                cnnActToConditions cnnActCondAND = new cnnActToConditions(oTargetActivities.Store, parmProp);
                                ANDShape andShape = new ANDShape(oTargetActivities.Store, parmProp);
                                // AND conditions get all three ids, including IdActPetri, unlike
                                // the OR case above.
                                ConditionAND conModelElementAND = new ConditionAND(oTargetActivities.Store, parmProp);
                                conModelElementAND.Identity = DesignerBPMNElement.GetNewLastIdentity("ConditionAND");

                                if (conModelElementAND.IdSttPetri == 0)
                                { conModelElementAND.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }
                                if (conModelElementAND.IdSubProPetri == 0)
                                { conModelElementAND.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }
                                if (conModelElementAND.IdActPetri == 0)
                                { conModelElementAND.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }


                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

                                conModelElementAND.Name = global::TeldeRa.Properties.Resource.zCondicionAnd + conModelElementAND.Identity.ToString();
                                // Like the OR case, InOutProperty is "IN" when tested, so the
                                // condition takes the source activity's InsideCondition.
                                conModelElementAND.InOutProperty = "IN";

                                if (conModelElementAND.InOutProperty == "IN")
                                {
                                    conModelElementAND.InsideCondition = oTargetActivities.InsideCondition;

                                    // Si la actividad pertenece ya a una condicionAND
                                    if (oTargetActivities.InsideCondition.ToString() != "" &&
                                    oTargetActivities.InsideCondition.ToString() != " ")
                                    {
                                        conModelElementAND.InsideCondition = oTargetActivities.InsideCondition.ToString();
                                    }

                                }
                                else
                                {
                                    // Si la condición es de tipo ConditionAND
                                    if (conModelElementAND.GetType().ToString() == "Jalrevik.TeldeRa.ConditionAND")
                                    {
                                        if (oTargetActivities.InsideCondition != "")
                                        {
                                            if (oTargetActivities.InsideCondition.ToString().Substring((oTargetActivities.InsideCondition.ToString().Length - 1), 1) == "A")
                                            {
                                                conModelElementAND.InsideCondition = oTargetActivities.InsideCondition.ToString().Substring(1, oTargetActivities.InsideCondition.ToString().Length - 1);
                                            }
                                            else
                                            {
                                                conModelElementAND.InsideCondition = "";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (oTargetActivities.InsideCondition != "")
                                        {
                                            if (oTargetActivities.InsideCondition.ToString().Substring((oTargetActivities.InsideCondition.ToString().Length - 1), 1) == "O")
                                            {
                                                conModelElementAND.InsideCondition = oTargetActivities.InsideCondition.ToString().Substring(0, (oTargetActivities.InsideCondition.Length - 1));
                                            }
                                            else
                                            {
                                                conModelElementAND.InsideCondition = "";
                                            }
                                        }
                                    }
                                }


                                // Same rule as in the OR case: the source's AndGuid is copied only
                                // when the condition's text contains "A".
                                if (conModelElementAND.InsideCondition.ToString().IndexOf("A") != -1)
                                {
                                    conModelElementAND.AndGuid = oTargetActivities.AndGuid;
                                }

                                andShape.Associate(conModelElementAND);

                                ActivitiesReferencesConditions refActVisCondANDNuevos = new ActivitiesReferencesConditions(oTargetActivities, conModelElementAND);
                                cnnActCondAND.Associate(refActVisCondANDNuevos);

                                this.ParentShape.NestedChildShapes.Add(cnnActCondAND);
                                this.ParentShape.NestedChildShapes.Add(andShape);
                                new PoolsHasDesignerBPMNElements((Pools)this.ParentShape.ModelElement, conModelElementAND);

                                andShape.IsExpanded = true;
                                // Create a new instance, specifying top-left corner, width and height as parameters.
                                andShape.AbsoluteBounds = new RectangleD(newTop, newLeft + 0.4, 0.3, 0.3);


                                break;
                            // End events fill four ids, including IdActAutoPetri, and are linked
                            // through the EndEvent relationship.
                            case "End Link":
                                cnnActToEnd cnnAct = new cnnActToEnd(oTargetActivities.Store, parmProp);
                                EndLinkShape endLinkShape = new EndLinkShape(oTargetActivities.Store, parmProp);
                                EndLink endModelElement = new EndLink(oTargetActivities.Store, parmProp);
                                endModelElement.Identity = DesignerBPMNElement.GetNewLastIdentity("EndLink");

                                if (endModelElement.IdActPetri == 0)
                                { endModelElement.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }
                                if (endModelElement.IdActAutoPetri == 0)
                                { endModelElement.IdActAutoPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }
                                if (endModelElement.IdSttPetri == 0)
                                { endModelElement.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }
                                if (endModelElement.IdSubProPetri == 0)
                                { endModelElement.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }

                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

                                endModelElement.Name = global::TeldeRa.Properties.Resource.zFinLink + endModelElement.Identity.ToString();

                                endLinkShape.Associate(endModelElement);

                                ActivitiesReferencesEndEvent refActEnd = new ActivitiesReferencesEndEvent(oTargetActivities, endModelElement);
                                cnnAct.Associate(refActEnd);

                                this.ParentShape.NestedChildShapes.Add(cnnAct);
                                this.ParentShape.NestedChildShapes.Add(endLinkShape);
                                // End events are tied to the pool through PoolsHasEndEvents, not
                                // PoolsHasDesignerBPMNElements.
                                new PoolsHasEndEvents((Pools)this.ParentShape.ModelElement, endModelElement);

                                endLinkShape.IsExpanded = true;
                                // Create a new instance, specifying top-left corner, width and height as parameters.
                                endLinkShape.AbsoluteBounds = new RectangleD(newTop, newLeft + 0.4, 0.3, 0.3);


                                break;
                            // Same steps as End Link, but with an EndTerminate element and shape
                            // and the zFin name prefix.
                            case "End":
                                cnnActToEnd cnnActEnd = new cnnActToEnd(oTargetActivities.Store, parmProp);
                                EndTerminateShape endTerminateShape = new EndTerminateShape(oTargetActivities.Store, parmProp);
                                EndTerminate endModelElementEnd = new EndTerminate(oTargetActivities.Store, parmProp);
                                endModelElementEnd.Identity = DesignerBPMNElement.GetNewLastIdentity("EndTerminate");

                                if (endModelElementEnd.IdActPetri == 0)
                                { endModelElementEnd.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }
                                if (endModelElementEnd.IdActAutoPetri == 0)
                                { endModelElementEnd.IdActAutoPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }
                                if (endModelElementEnd.IdSttPetri == 0)
                                { endModelElementEnd.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }
                                if (endModelElementEnd.IdSubProPetri == 0)
                                { endModelElementEnd.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }

                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

                                endModelElementEnd.Name = global::TeldeRa.Properties.Resource.zFin + endModelElementEnd.Identity.ToString();

                                endTerminateShape.Associate(endModelElementEnd);

                                ActivitiesReferencesEndEvent refActEndNorm = new ActivitiesReferencesEndEvent(oTargetActivities, endModelElementEnd);
                                cnnActEnd.Associate(refActEndNorm);

                                this.ParentShape.NestedChildShapes.Add(cnnActEnd);
                                this.ParentShape.NestedChildShapes.Add(endTerminateShape);
                                new PoolsHasEndEvents((Pools)this.ParentShape.ModelElement, endModelElementEnd);

                                endTerminateShape.IsExpanded = true;
                                // Create a new instance, specifying top-left corner, width and height as parameters.
                                endTerminateShape.AbsoluteBounds = new RectangleD(newTop, newLeft + 0.4, 0.3, 0.3);


                                break;
                        }

                        // Commits every change of the chosen case at once, so the new element, its
                        // shape, its connector and its links appear together.
                        oTransaction.Commit();

                    }

                    // Closes the menu that raised the event and disposes it; each menu is built
                    // for one click, so it is not used again.
                    using (ContextMenuStrip sendingMenu = sender as ContextMenuStrip)
                    {
                        sendingMenu.Close();
                    }

                }
                catch (Exception err)
                {
                    // Cerrar la transacción que se ha iniciado inmediatamente antes
                    if (oTargetActivities.Store.TransactionManager.CurrentTransaction != null)
                    { oTargetActivities.Store.TransactionManager.CurrentTransaction.Commit(); }
                }

                // Commits any transaction still current, which also covers a catch block that
                // found no current transaction.
                if (oTargetActivities.Store.TransactionManager.CurrentTransaction != null)
                {
                    // Cerrar la transacción que se ha iniciado inmediatamente antes
                    oTargetActivities.Store.TransactionManager.CurrentTransaction.Commit();
                }

                // Clearing the local has no effect beyond this method; the handler keeps no state
                // between calls.
                oTargetActivities = null;
            }
        }

		/// <summary>
		/// OnInitialize
		/// </summary>
		/// <remarks>
		/// Called once on the first occurrence of an instance of this shape.
		/// </remarks>
		public override void OnInitialize()
		{
			// The culture is set to es-ES before the resource manager is created, so resource
			// lookups on this thread resolve against that culture.
			base.OnInitialize();
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
            this.m_oResources = new System.ComponentModel.ComponentResourceManager(this.GetType());   
		}

        /// <summary>
        /// Before drawing, commits any transaction still open from earlier handlers. It then
        /// assigns ids and, on first sight, an identity, type and name to an activity that is the
        /// current drag-drop target, and finally draws through the base class.
        /// </summary>
        public override void OnPaintShape(Microsoft.VisualStudio.Modeling.Diagrams.DiagramPaintEventArgs e)
        {
            // Any transaction still open at paint time is committed here and undo recording
            // switched off, so edits left open by an earlier handler are saved instead of blocking
            // the transactions started below.
            if (this.Store.TransactionManager.CurrentTransaction != null)
            {
                // Cerrar la transacción que se ha iniciado inmediatamente antes
                this.Store.TransactionManager.CurrentTransaction.Commit();
                this.Store.UndoManager.UndoState = UndoState.Disabled;
            }

            int Identity = 0;
            if (Identity == 0)
            {
                // Crear la identidad sólo la primera vez para luego sólo cargarla... la identidad no se cargaba sola aceptándola pulsando Tab
                try
                {
                    // Works only while the view has a drag-drop target with a model element, which
                    // is the element being dropped onto the diagram; other paints skip straight to
                    // the base call.
                    if (e.View != null && e.View.InvokeDragDropTarget != null && e.View.InvokeDragDropTarget.ModelElement != null)
                    {
                        Activities myObject = e.View.InvokeDragDropTarget.ModelElement as Activities;

                        // Ids are filled in a separate, short transaction first, so they exist
                        // even if the identity step below throws.
                        if (myObject != null)
                        {
                            this.Store.UndoManager.UndoState = UndoState.Enabled;
                            this.Store.TransactionManager.BeginTransaction("OnPaintShape-ActivityComShape");

                            // Pre-creamos el Id de la Condición ANTES de tener conocimiento si es la primera que se introduce o no.
                            if (myObject.IdSttPetri == 0)
                            { myObject.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }
                            if (myObject.IdSubProPetri == 0)
                            { myObject.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }

                            this.Store.TransactionManager.CurrentTransaction.Commit();
                            this.Store.UndoManager.UndoState = UndoState.Disabled;

                            // An identity of zero marks an activity that has not been set up yet;
                            // setting it here means later paints skip this block.
                            if (myObject.Identity == 0)
                            {
                                Identity = DesignerBPMNElement.GetNewLastIdentity("Activity");

                                this.Store.UndoManager.UndoState = UndoState.Enabled;
                                this.Store.TransactionManager.BeginTransaction("SetActivityIdentity--ActivityComShape");
                                myObject.Identity = Identity;

                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

                                if (myObject.IdActPetri == 0)
                                { myObject.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }
                                if (myObject.IdSttPetri == 0)
                                { myObject.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }
                                if (myObject.IdSubProPetri == 0)
                                { myObject.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement); }

                                // The task type comes from the documentation tool window, found in
                                // the DTE window list by its localized caption and cast to
                                // WinDocumentation; if that window is missing or of another type
                                // the lookup throws and the catch rolls back.
                                EnvDTE.DTE winActiva = (EnvDTE.DTE)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE));
                                BPMNDesignerPackages.TabDocumentation.WinDocumentation mywin = (BPMNDesignerPackages.TabDocumentation.WinDocumentation)winActiva.Windows.Item(global::TeldeRa.Properties.Resource.zDocumentation).Object;
                                // Compared in lower case, so "Script Task" matches. For identity
                                // 12 it gives an Automatic activity with WWFLaunch on, named
                                // zScriptTask followed by "12"; any other selection gives a Normal
                                // activity named zActividad followed by "12".
                                if (mywin.TaskTypeSelected.ToLower() == "script task")
                                {
                                    myObject.Type = ActivityType.Automatic;
                                    myObject.WWFLaunch = true;
                                    myObject.Name = global::TeldeRa.Properties.Resource.zScriptTask + Identity.ToString();
                                }
                                else
                                {
                                    myObject.Type = ActivityType.Normal;
                                    myObject.WWFLaunch = false;
                                    myObject.Name = global::TeldeRa.Properties.Resource.zActividad + Identity.ToString();
                                }                                

                                this.Store.TransactionManager.CurrentTransaction.Commit();
                                this.Store.UndoManager.UndoState = UndoState.Disabled;
                            }
                            myObject = null;
                        }
                    }
                }
                catch (Exception err)
                {
                    // On failure the open transaction is rolled back, not committed, so a partly
                    // set identity or name is not kept; ids committed earlier in the separate
                    // transaction stay.
                    if (this.Store.TransactionManager.CurrentTransaction != null)
                    { this.Store.TransactionManager.CurrentTransaction.Rollback(); }
                    this.Store.UndoManager.UndoState = UndoState.Disabled;
                }
            }

            // Call base method so assigned delegates get called.
            base.OnPaintShape(e);
         }

		/// <summary>
		/// InitializeDecorators.
		/// </summary>
		/// <remarks>
		/// Called once on the first occurrence of an instance of this shape.
		/// </remarks>
        protected override void InitializeDecorators(System.Collections.Generic.IList<ShapeField> shapeFields, System.Collections.Generic.IList<Decorator> decorators)
        {
            // Runs after the base set-up, so the "Name" field already exists; the direct cast
            // throws if that field is not a TextField.
            base.InitializeDecorators(shapeFields, decorators);
            TextField objTextFieldAct = (TextField)ShapeElement.FindShapeField(this.ShapeFields, "Name");

            // The name text does not grow the shape; it wraps onto several lines inside fixed
            // insets of 0.1 on the left, right and bottom edges and 0.2 from the top.
            objTextFieldAct.DefaultAutoSize = false;
            objTextFieldAct.DefaultMultipleLine = true;
            objTextFieldAct.AnchoringBehavior.SetBottomAnchor(AnchoringBehavior.Edge.Bottom, 0.1);
            objTextFieldAct.AnchoringBehavior.SetLeftAnchor(AnchoringBehavior.Edge.Left, 0.1);
            objTextFieldAct.AnchoringBehavior.SetRightAnchor(AnchoringBehavior.Edge.Right, 0.1);
            objTextFieldAct.AnchoringBehavior.SetTopAnchor(AnchoringBehavior.Edge.Top, 0.2);

        }

        /// <summary>
        /// Tells the designer service the activity is going away and deletes the activity's first
        /// start event, if it has one, before the base deletion runs.
        /// </summary>
        protected override void OnDeleting()
        {
            Activities actModelElement = this.ModelElement as Activities;

            // When the shape has lost its model element, the activity last recorded by the click
            // handler is used instead.
            if (actModelElement == null)
            {
                actModelElement = oActModel;
            }

            try
            {
                BPMNDesignerPackages.Service.ISrvDesigner oSrvDesigner = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;
                // If the service or the activity is null, this call throws, and the catch below
                // ignores it, so base.OnDeleting runs only when every step before it succeeds.
                oSrvDesigner.DeleteActFromPrf(actModelElement.Id.ToString());

                // Si el inicio tiene más de un evento de inicio cuando se eliminan
                // las actividades, eliminar el evento de inicio
                if (actModelElement.StartEvents.Count > 0)
                {
                    // Only the first start event is deleted, found again through the store's
                    // element directory by its id, even when the activity has more than one.
                    this.Store.ElementDirectory.FindElement(actModelElement.StartEvents[0].Id).Delete();
                }

                actModelElement = null;
                oSrvDesigner = null;

                base.OnDeleting();
            }
            catch (Exception err) { }
        }

        /// <summary>
        /// Cleans the edited name and passes it to the designer service inside a transaction with
        /// undo recording on; the base handler runs only after a successful commit.
        /// </summary>
        public override void OnEndEdit(DiagramItemEventArgs e)
        {
            // El fichero UNDO no recibe la orden de por sí mismo en este punto, recuperamos la Raiz
            // y leemos las acciones que llegan a él... pero no le avisan de ellas... y él no pide nada...
            this.Store.UndoManager.UndoState = UndoState.Enabled;
            this.ModelElement.Store.TransactionManager.BeginTransaction("End Edit");

            try
            {
                // The edited element comes from the event's diagram item, with a direct cast that
                // assumes it is an Activities element.
                Activities myContact = (Activities)e.DiagramItem.Shape.ModelElement; // Save the current ModelElement
                // Back and forward slashes are removed from the name, so "Pay/Ship\Goods" becomes
                // "PayShipGoods" before it is stored and sent to the service.
                myContact.Name = myContact.Name.Replace("\\", "");
                myContact.Name = myContact.Name.Replace("/", "");

                BPMNDesignerPackages.Service.ISrvDesigner oSrvDesigner = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;

                // The service receives the cleaned name together with the activity's id as text.
                oSrvDesigner.UpdateActFromPrf(myContact.Name, myContact.Id.ToString());
                oSrvDesigner = null;
            }
            catch (Exception err)
            {
                // Cerrar la transacción que se ha iniciado inmediatamente antes
                this.ModelElement.Store.TransactionManager.CurrentTransaction.Commit();
                this.Store.UndoManager.UndoState = UndoState.Disabled;
                // On failure the transaction is committed and undo recording switched off before
                // the exception is rethrown, so the caller still sees the error and base.OnEndEdit
                // is not called.
                throw;
            }
            // Cerrar la transacción que se ha iniciado inmediatamente antes
            this.ModelElement.Store.TransactionManager.CurrentTransaction.Commit();
            // Undo recording goes back to disabled right after the commit, matching the other
            // handlers.
            this.Store.UndoManager.UndoState = UndoState.Disabled;

            base.OnEndEdit(e);
        }
	}
}
