/*
 * Provides the diagram shape for a ConditionAND gateway and handles its click, double-click and
 * paint. A click either opens a documentation editor through a designer service and writes the
 * returned text into the element type that the service names, or, on a decorator host, shows a
 * menu whose choice makes wMenu_ItemClicked create a linked element below the gateway. A
 * double-click edits the gateway's name, description, rules and InOutProperty, rewriting each
 * rule's ActId from the model's PBPScheme XML. OnPaintShape commits any open store transaction,
 * then gives a freshly dropped gateway its identity and name. Each edit follows the same order:
 * enable undo, begin a transaction, change properties, commit, then disable undo.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling;

namespace Jalrevik.TeldeRa
{
    [CLSCompliant(true)]
    public partial class ANDShape : ANDShapeBase
    {
        /// <summary>
        /// Store-based constructor. If this is called, the shape is being used as a template,
        /// and a partition is passed in to indicate the parent partition for the template.
        /// </summary>
        public ANDShape(Store store, params PropertyAssignment[] propertyAssignments) : this(store != null ? store.DefaultPartition : null, propertyAssignments)
        {
        }
        
        /// <summary>
        /// Partition-based constructor. If this is called, an element is being drawn, and a ModelElement
        /// will be passed in as the first property assignment.
        /// </summary>
        public ANDShape(Partition partition, params PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments)
        {
            // The store-based constructor chains to this one, so both ways of building the shape
            // register the click and double-click handlers for each instance.
            this.Click += new DiagramPointEventHandler(ANDShape_Click);
            this.DoubleClick += new DiagramPointEventHandler(ANDShape_DoubleClick);
               
        }

        /// <summary>
        /// Runs base initialization first, then switches the current thread to the Spanish (Spain)
        /// culture.
        /// </summary>
        public override void OnInitialize()
        {

            base.OnInitialize();

            // Both culture settings are thread-wide and stay in force after this method returns,
            // so later formatting and resource lookups on the same thread use Spanish (Spain).
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

        }

        /// <summary>
        /// Chooses between two behaviours based on the runtime type name of the hit shape: a
        /// decorator host opens the creation menu, and any other shape opens the documentation
        /// editor.
        /// </summary>
        private void ANDShape_Click(object sender, DiagramPointEventArgs e)
        {

            // The service is looked up on every click, although only the documentation branch
            // calls it.
            BPMNDesignerPackages.Service.ISrvDesigner srv = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;

            // The comparison is on the full type name as a string, so only that exact type takes
            // the menu branch; a subclass of it would take the documentation branch.
            if (e.HitDiagramItem.Shape.GetType().ToString() != "Microsoft.VisualStudio.Modeling.Diagrams.DecoratorHostShape")
            {

                // The as-cast yields null for any element that is not a ConditionAND, and in that
                // case the click does nothing.
                ConditionAND SelectedElement = e.HitDiagramItem.Shape.ModelElement as ConditionAND;

                if (SelectedElement != null)
                {

                    // The editor opens only when the view cursor's string form matches the SizeAll
                    // cursor; for any other cursor the click is ignored.
                    if (e.DiagramClientView.Cursor.ToString() == "[Cursor: SizeAll]")
                    {

                        // Sends the store, the element id, its current documentation, the type tag
                        // "ConditionAND", its identity and its name. As the code below uses it,
                        // the returned array holds [0] the Guid of the element to update, [1] the
                        // language text and [2] the type tag used by the switch.
                        string[] values = srv.ShowDocumentatioSection(Store,
                                                                       SelectedElement.Id,
                                                                       SelectedElement.Documentation,
                                                                       "ConditionAND", SelectedElement.Identity, SelectedElement.Name);

                        // Nothing is written and no transaction is opened when values[0] equals
                        // the fixed GUID string compared here.
                        if (values[0].ToString() != "00000000-0000-0000-0000-000000000000")
                        {

                            // Undo is enabled before the transaction starts so that this
                            // documentation change is recorded as an undoable unit. The
                            // transaction is not kept in a variable; it is reached later through
                            // CurrentTransaction.
                            Store.UndoManager.UndoState = UndoState.Enabled;

                            Store.TransactionManager.BeginTransaction("ShowAndSaveDocumentation- and");

                            // The Guid constructor throws a FormatException when values[0] is not
                            // GUID text, and this parse sits before the try.
                            Guid GuidId = new Guid(values[0]);

                            try
                            {
                                // Wraps the returned text in a fixed envelope; for example, a
                                // returned "X" is stored as
                                // "<Description><Languages>X</Languages></Description>".
                                values[1] = "<Description><Languages>" + values[1] + "</Languages></Description>";

                                // The tag is lower-cased, so the "ConditionAND" passed above
                                // matches the "conditionand" case. Each case looks up the Guid in
                                // the store's element directory and casts the result to the
                                // expected type. If the element is missing or of another type, the
                                // cast gives null and the property assignment throws into the
                                // catch below. A tag that matches no case writes nothing, but the
                                // transaction is still committed.
                                switch (values[2].ToLower())
                                {
                                    case "activity":

                                        Activities ToUpdate_Activity = Store.ElementDirectory.FindElement(GuidId) as Activities;
                                        ToUpdate_Activity.Documentation = values[1];
                                        break;

                                    case "conditionand":

                                        ConditionAND ToUpdate_ConditionAND = Store.ElementDirectory.FindElement(GuidId) as ConditionAND;
                                        ToUpdate_ConditionAND.Documentation = values[1];
                                        break;

                                    case "pools":

                                        Pools ToUpdate_Pools = Store.ElementDirectory.FindElement(GuidId) as Pools;
                                        // Pools keeps its text in Document, not in Documentation
                                        // as the other types do.
                                        ToUpdate_Pools.Document = values[1];
                                        break;

                                    case "conditionor":

                                        ConditionOR ToUpdate_ConditionOR = Store.ElementDirectory.FindElement(GuidId) as ConditionOR;
                                        ToUpdate_ConditionOR.Documentation = values[1];
                                        break;

                                    case "startnormal":

                                        StartNormal ToUpdate_StartNormal = Store.ElementDirectory.FindElement(GuidId) as StartNormal;
                                        ToUpdate_StartNormal.Documentation = values[1];
                                        break;

                                    case "startlink":

                                        StartLink ToUpdate_StartLink = Store.ElementDirectory.FindElement(GuidId) as StartLink;
                                        ToUpdate_StartLink.Documentation = values[1];
                                        break;

                                    case "endlink":

                                        EndLink ToUpdate_EndLink = Store.ElementDirectory.FindElement(GuidId) as EndLink;
                                        ToUpdate_EndLink.Documentation = values[1];
                                        break;

                                    case "endterminate":

                                        EndTerminate Update_EndTerminate = Store.ElementDirectory.FindElement(GuidId) as EndTerminate;
                                        Update_EndTerminate.Documentation = values[1];
                                        break;

                                    case "eventintermediaterule":

                                        EventIntermediateRULE ToUpdate_EventIntermediateRule = Store.ElementDirectory.FindElement(GuidId) as EventIntermediateRULE;
                                        ToUpdate_EventIntermediateRule.Documentation = values[1];
                                        break;

                                    case "eventintermediatemsg":

                                        EventIntermediateMSG ToUpdate_EventIntermediateMessage = Store.ElementDirectory.FindElement(GuidId) as EventIntermediateMSG;
                                        ToUpdate_EventIntermediateMessage.Documentation = values[1];
                                        break;

                                    case "eventintermediatemail":

                                        EventIntermediateMAIL ToUpdate_EventIntermediateMail = Store.ElementDirectory.FindElement(GuidId) as EventIntermediateMAIL;
                                        ToUpdate_EventIntermediateMail.Documentation = values[1];
                                        break;

                                    case "telderadiagram":

                                        // The tag "telderadiagram" maps to the DesignerModel
                                        // element, not to a diagram shape.
                                        DesignerModel ToUpdate_DesignerModel = Store.ElementDirectory.FindElement(GuidId) as DesignerModel;
                                        ToUpdate_DesignerModel.Documentation = values[1];
                                        break;

                                    case "sub-process":

                                        Subprocess ToUpdate_Subprocess = Store.ElementDirectory.FindElement(GuidId) as Subprocess;
                                        ToUpdate_Subprocess.Documentation = values[1];
                                        break;
                                }
                            }
                            catch (Exception)
                            {
                                // After an exception the open transaction is committed rather than
                                // rolled back, so any assignment made before the failure is kept.
                                // Undo is disabled again, and the check below then finds no
                                // current transaction.
                                Store.TransactionManager.CurrentTransaction.Commit();
                                Store.UndoManager.UndoState = UndoState.Disabled;
                            }


                            // This is the normal path: the transaction begun above is committed
                            // here, once, whichever case ran.
                            if (Store.TransactionManager.CurrentTransaction != null)
                            {
                                Store.TransactionManager.CurrentTransaction.Commit();
                                Store.UndoManager.UndoState = UndoState.Disabled;
                            }


                        }


                        srv = null;
                        SelectedElement = null;
                    }
                }
            }
            else
            {
                object testElement = (e.HitDiagramItem.Shape).ModelElement;

                // A new menu is built on every decorator-host click. Its three entries get their
                // bitmaps by index, so the order of the Add calls must match the order of the
                // Image assignments.
                ContextMenuStrip wMenu = new ContextMenuStrip();
                wMenu.Hide();
                wMenu.Items.Clear();

                wMenu.Items.Add("Activity");
                wMenu.Items.Add("Script Task");
                wMenu.Items.Add("Sub-Process");

                wMenu.Items[0].Image = new Bitmap(global::TeldeRa.Properties.Resource.ToActivity);
                wMenu.Items[1].Image = new Bitmap(global::TeldeRa.Properties.Resource.ToScriptTask);
                wMenu.Items[2].Image = new Bitmap(global::TeldeRa.Properties.Resource.ToSubprocess);

                // The menu opens at the screen position of the mouse pointer, not at the diagram
                // point carried in the event.
                wMenu.Show(Cursor.Position);
                // wMenu_ItemClicked switches on the item text, so these entry texts must match its
                // case labels exactly: "Activity", "Script Task" and "Sub-Process".
                wMenu.ItemClicked += new ToolStripItemClickedEventHandler(wMenu_ItemClicked);

            }

            srv = null;

        }

        /// <summary>
        /// Blocks the calling thread for one second, then closes the menu that raised the event and
        /// disposes of it through the using block; the sender is expected to be a ContextMenuStrip.
        /// </summary>
        void wMenu_MouseLeave(object sender, EventArgs e)
        {
            System.Threading.Thread.Sleep(1000);

            using (ContextMenuStrip wMenu = (sender as ContextMenuStrip))
            {
                wMenu.Close();
            }
        }

        /// <summary>
        /// Creates the chosen element below this gateway, links it with a connector and adds both
        /// shapes to the pool shape that holds this gateway, all inside one transaction.
        /// </summary>
        void wMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

            // Nothing is created when this shape has no model element attached.
            if (ModelElement != null)
            {
                ConditionAND Evaluate = ModelElement as ConditionAND;

                try
                {

                    // A single empty assignment array is shared by every connector, shape and
                    // element that is created below.
                    PropertyAssignment[] arr = new PropertyAssignment[0];

                    double LastX;
                    double LastY;

                    // New shapes are placed 0.40 below the bottom-left corner of this shape's
                    // bounding box; for example, a box at (2.0, 1.0) with height 0.5 gives LastY
                    // 1.5, and the new shape's top at 1.9.
                    LastX = this.BoundingBox.Location.X;
                    LastY = this.BoundingBox.Location.Y + this.BoundingBox.Height;


                    // Every element, shape and link that a case creates belongs to this one
                    // transaction. A break inside a case still leaves the switch and reaches the
                    // Commit call below.
                    using (Transaction TX = Evaluate.Store.TransactionManager.BeginTransaction())
                    {

                        // ToString on a ToolStripItem returns its text, which is the string that
                        // the case labels match.
                        switch (e.ClickedItem.ToString())
                        {

                            case "Activity":

                                cnnConditionToAct Connector = new cnnConditionToAct(Evaluate.Store, arr);
                                ActivityComShape ActivityShape = new ActivityComShape(Evaluate.Store, arr);
                                Activities Activity = new Activities(Evaluate.Store, arr);

                                // Decides the mode from the existing activities. With no outgoing
                                // activity the gateway becomes "OUT". Otherwise it becomes "IN",
                                // and if its InsideCondition contains no "A" marker, the gateway's
                                // own Id becomes the AndGuid.
                                if (Evaluate.Activities.Count == 0)
                                {
                                    Evaluate.InOutProperty = "OUT";
                                }
                                else
                                {
                                    Evaluate.InOutProperty = "IN";

                                    if (Evaluate.InsideCondition.IndexOf("A") == -1)
                                        Evaluate.AndGuid = Evaluate.Id.ToString();

                                }

                                // After the step above, "OUT" means Activities.Count is 0. This
                                // break is therefore taken only when the gateway has no activities
                                // and at least one end event, and in that case no identity, name
                                // or links are set.
                                if (Evaluate.InOutProperty.ToUpper() == "OUT" && (Evaluate.Activities.Count > 0 || Evaluate.EndEvents.Count > 0))
                                    break;

                                // The identity comes from the "Activity" counter. Each Petri id is
                                // filled only while it is still 0, and each one takes the last
                                // element id of the DesignerModel behind the pool's parent shape;
                                // that cast throws if the grandparent's element is not a
                                // DesignerModel.
                                Activity.Identity = DesignerBPMNElement.GetNewLastIdentity("Activity");

                                if (Activity.IdActPetri == 0)
                                    Activity.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);

                                if (Activity.IdSttPetri == 0)
                                    Activity.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);

                                if (Activity.IdSubProPetri == 0)
                                    Activity.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);

                                // The culture is set just before the resource prefix is read, so
                                // the name uses the Spanish resource text.
                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

                                // The name is the resource prefix followed by the identity;
                                // identity 7 gives the prefix with "7" appended.
                                Activity.Name = global::TeldeRa.Properties.Resource.zActividad + Activity.Identity.ToString();

                                // InsideCondition acts as a stack of nesting markers. In "IN" mode
                                // it appends "A" when the exact runtime type is ConditionAND and
                                // "O" for any other type, and it copies the gateway's AndGuid. For
                                // example, a gateway at "O" gives "OA".
                                if (Evaluate.InOutProperty.ToUpper() == "IN")
                                {
                                    if (Evaluate.GetType().ToString() == "Jalrevik.TeldeRa.ConditionAND")
                                    {
                                        Activity.InsideCondition = Evaluate.InsideCondition + "A";
                                        Activity.AndGuid = Evaluate.AndGuid;
                                    }
                                    else
                                    {
                                        Activity.InsideCondition = Evaluate.InsideCondition + "O";
                                        Activity.AndGuid = Evaluate.AndGuid;
                                    }
                                }
                                else
                                {
                                    // In "OUT" mode one marker is removed: "OA" becomes "O".
                                    // AndGuid is copied only if an "A" remains. Because the string
                                    // is checked to be non-empty first, Length - 1 is never
                                    // negative in Substring.
                                    if (Evaluate.InsideCondition != "")
                                    {
                                        Activity.InsideCondition = Evaluate.InsideCondition.ToString().Substring(0, Evaluate.InsideCondition.ToString().Length - 1);
                                        if (Activity.InsideCondition.IndexOf("A") != -1)
                                        {
                                            Activity.AndGuid = Evaluate.AndGuid;
                                        }
                                    }
                                    else
                                    {
                                        Activity.InsideCondition = "";
                                    }
                                }

                                // The shape is bound to the new activity. The gateway-to-activity
                                // relationship is bound to the connector, and both shapes are
                                // nested in this gateway's parent shape. The activity is also
                                // linked to the parent's Pools element, and that cast throws if
                                // the parent is not a pool.
                                ActivityShape.Associate(Activity);

                                ConditionsReferencesActivities ConditionReference = new ConditionsReferencesActivities(Evaluate, Activity);
                                Connector.Associate(ConditionReference);

                                this.ParentShape.NestedChildShapes.Add(Connector);
                                this.ParentShape.NestedChildShapes.Add(ActivityShape);

                                new PoolsHasDesignerBPMNElements((Pools)ParentShape.ModelElement, Activity);

                                ActivityShape.IsExpanded = true;
                                // Activity shapes are 1.220 wide and 0.55 tall, with their left
                                // edge aligned to this gateway.
                                ActivityShape.AbsoluteBounds = new RectangleD(LastX, LastY + .40, 1.220, .55);

                                // In "IN" mode, every activity currently in the gateway's
                                // Activities collection is given the new activity's AndGuid and
                                // InsideCondition, so that all of them carry the same nesting
                                // values.
                                if (Evaluate.InOutProperty.ToUpper() == "IN")
                                {
                                    for (int i = 0; i < Evaluate.Activities.Count; i++)
                                    {
                                        Evaluate.Activities[i].AndGuid = Activity.AndGuid;
                                        Evaluate.Activities[i].InsideCondition = Activity.InsideCondition;
                                    }
                                }


                                break;

                            case "Script Task":

                                // Follows the Activity case step for step, with three differences:
                                // it uses an ActivityFlowShape, it marks the activity as Automatic
                                // with WWFLaunch set, and it builds the name from the script task
                                // resource prefix.
                                cnnConditionToAct Connector1 = new cnnConditionToAct(Evaluate.Store, arr);
                                ActivityFlowShape ActivityShape1 = new ActivityFlowShape(Evaluate.Store, arr);
                                Activities Activity1 = new Activities(Evaluate.Store, arr);

                                if (Evaluate.Activities.Count == 0)
                                {
                                    Evaluate.InOutProperty = "OUT";
                                }
                                else
                                {
                                    Evaluate.InOutProperty = "IN";

                                    if (Evaluate.InsideCondition.IndexOf("A") == -1)
                                        Evaluate.AndGuid = Evaluate.Id.ToString();

                                }

                                // Because of the mode step just above, this break happens only
                                // when the gateway has no activities and at least one end event.
                                if (Evaluate.InOutProperty.ToUpper() == "OUT" && (Evaluate.Activities.Count > 0 || Evaluate.EndEvents.Count > 0))
                                    break;

                                Activity1.Identity = DesignerBPMNElement.GetNewLastIdentity("Activity");

                                if (Activity1.IdActPetri == 0)
                                    Activity1.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);

                                if (Activity1.IdSttPetri == 0)
                                    Activity1.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);

                                if (Activity1.IdSubProPetri == 0)
                                    Activity1.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);

                                // 20120302 Agregado para script Task 
                                Activity1.Type = ActivityType.Automatic;
                                Activity1.WWFLaunch = true;

                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

                                Activity1.Name = global::TeldeRa.Properties.Resource.zScriptTask + Activity1.Identity.ToString();

                                if (Evaluate.InOutProperty.ToUpper() == "IN")
                                {
                                    if (Evaluate.GetType().ToString() == "Jalrevik.TeldeRa.ConditionAND")
                                    {
                                        Activity1.InsideCondition = Evaluate.InsideCondition + "A";
                                        Activity1.AndGuid = Evaluate.AndGuid;
                                    }
                                    else
                                    {
                                        Activity1.InsideCondition = Evaluate.InsideCondition + "O";
                                        Activity1.AndGuid = Evaluate.AndGuid;
                                    }
                                }
                                else
                                {
                                    if (Evaluate.InsideCondition != "")
                                    {
                                        // Removes the last nesting marker; the non-empty check
                                        // above keeps the Substring length at zero or more.
                                        Activity1.InsideCondition = Evaluate.InsideCondition.ToString().Substring(0, Evaluate.InsideCondition.ToString().Length - 1);
                                        if (Activity1.InsideCondition.IndexOf("A") != -1)
                                        {
                                            Activity1.AndGuid = Evaluate.AndGuid;
                                        }
                                    }
                                    else
                                    {
                                        Activity1.InsideCondition = "";
                                    }
                                }

                                ActivityShape1.Associate(Activity1);

                                ConditionsReferencesActivities ConditionReference1 = new ConditionsReferencesActivities(Evaluate, Activity1);
                                Connector1.Associate(ConditionReference1);

                                this.ParentShape.NestedChildShapes.Add(Connector1);
                                this.ParentShape.NestedChildShapes.Add(ActivityShape1);

                                new PoolsHasDesignerBPMNElements((Pools)ParentShape.ModelElement, Activity1);

                                ActivityShape1.IsExpanded = true;
                                ActivityShape1.AbsoluteBounds = new RectangleD(LastX, LastY + .40, 1.220, .55);
                                // Copies the new script task's AndGuid and InsideCondition onto
                                // every activity under the gateway, as the Activity case does.
                                if (Evaluate.InOutProperty.ToUpper() == "IN")
                                {
                                    for (int i = 0; i < Evaluate.Activities.Count; i++)
                                    {
                                        Evaluate.Activities[i].AndGuid = Activity1.AndGuid;
                                        Evaluate.Activities[i].InsideCondition = Activity1.InsideCondition;
                                    }
                                }

                                break;

                            // Unlike the activity cases, this case neither evaluates nor changes
                            // InOutProperty. It copies the gateway's InsideCondition and AndGuid
                            // unchanged, and it uses the subprocess relationship and connector
                            // types.
                            case "Sub-Process":

                                cnnConditionToSubpro Connector2 = new cnnConditionToSubpro(Evaluate.Store, arr);
                                SubprocessShape SubproShape = new SubprocessShape(Evaluate.Store, arr);
                                Subprocess Subpro = new Subprocess(Evaluate.Store, arr);

                                Subpro.Identity = DesignerBPMNElement.GetNewLastIdentity("Sub-Process");

                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

                                Subpro.Name = global::TeldeRa.Properties.Resource.zSubprocess + Subpro.Identity.ToString();
                                Subpro.InsideCondition = Evaluate.InsideCondition;
                                Subpro.AndGuid = Evaluate.AndGuid;

                                SubproShape.Associate(Subpro);

                                ConditionsReferencesSubproConditions ConditionReference2 = new ConditionsReferencesSubproConditions(Evaluate, Subpro);
                                Connector2.Associate(ConditionReference2);

                                // Here the shape is nested before its connector, which is the
                                // reverse of the order used in the other cases.
                                this.ParentShape.NestedChildShapes.Add(SubproShape);
                                this.ParentShape.NestedChildShapes.Add(Connector2);

                                new PoolsHasDesignerBPMNElements((Pools)ParentShape.ModelElement, Subpro);

                                SubproShape.IsExpanded = true;
                                SubproShape.AbsoluteBounds = new RectangleD(LastX, LastY + .40, 1.220, .55);


                                // The explicit cast yields null when the grandparent shape has no
                                // model element, and the check below skips CreateSubprocess in
                                // that case.
                                DesignerModel DesignerModel = (DesignerModel)ParentShape.ParentShape.ModelElement;
                                if (DesignerModel != null)
                                {
                                    // Passes the new subprocess together with the model's
                                    // ParentLevel to the shared element helper after the shapes
                                    // and links exist in the transaction.
                                    DesignerBPMNElement.CreateSubprocess(Subpro, DesignerModel.ParentLevel);
                                }

                                break;

                            // Creates an EndLink end event with a 0.30 by 0.30 shape, linked
                            // through the end-event relationship and connector. It fills four
                            // Petri ids, including IdActAutoPetri, and it leaves InOutProperty and
                            // InsideCondition as they are.
                            case "End Link":

                                cnnConditionToEnd Connector3 = new cnnConditionToEnd(Evaluate.Store, arr);
                                EndLinkShape ENDLinkShape = new EndLinkShape(Evaluate.Store, arr);
                                EndLink ENDLinkId = new EndLink(Evaluate.Store, arr);

                                ENDLinkId.Identity = DesignerBPMNElement.GetNewLastIdentity("EndLink");

                                if (ENDLinkId.IdActPetri == 0)
                                    ENDLinkId.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);

                                if (ENDLinkId.IdActAutoPetri == 0)
                                    ENDLinkId.IdActAutoPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);

                                if (ENDLinkId.IdSttPetri == 0)
                                    ENDLinkId.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);

                                if (ENDLinkId.IdSubProPetri == 0)
                                    ENDLinkId.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);


                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

                                ENDLinkId.Name = global::TeldeRa.Properties.Resource.zFinLink + ENDLinkId.Identity.ToString();

                                ENDLinkShape.Associate(ENDLinkId);

                                ConditionsReferencesEndEvents ConditionReference3 = new ConditionsReferencesEndEvents(Evaluate, ENDLinkId);
                                Connector3.Associate(ConditionReference3);

                                this.ParentShape.NestedChildShapes.Add(Connector3);
                                this.ParentShape.NestedChildShapes.Add(ENDLinkShape);

                                new PoolsHasEndEvents((Pools)ParentShape.ModelElement, ENDLinkId);

                                ENDLinkShape.IsExpanded = true;
                                // End event shapes are square, 0.30 on each side, placed 0.40
                                // below the gateway.
                                ENDLinkShape.AbsoluteBounds = new RectangleD(LastX, LastY + .40, .30, .30);


                                break;

                            // Follows the End Link case, but creates an EndTerminate element with
                            // its own identity counter and name prefix.
                            case "End":

                                cnnConditionToEnd Connector4 = new cnnConditionToEnd(Evaluate.Store, arr);
                                EndTerminateShape GeneraShape = new EndTerminateShape(Evaluate.Store, arr);
                                EndTerminate GeneraId = new EndTerminate(Evaluate.Store, arr);

                                GeneraId.Identity = DesignerBPMNElement.GetNewLastIdentity("EndTerminate");

                                if (GeneraId.IdActPetri == 0)
                                    GeneraId.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);

                                if (GeneraId.IdActAutoPetri == 0)
                                    GeneraId.IdActAutoPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);

                                if (GeneraId.IdSttPetri == 0)
                                    GeneraId.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);

                                if (GeneraId.IdSubProPetri == 0)
                                    GeneraId.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);


                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

                                GeneraId.Name = global::TeldeRa.Properties.Resource.zFin + GeneraId.Identity.ToString();

                                GeneraShape.Associate(GeneraId);

                                ConditionsReferencesEndEvents ConditionReference4 = new ConditionsReferencesEndEvents(Evaluate, GeneraId);
                                Connector4.Associate(ConditionReference4);

                                this.ParentShape.NestedChildShapes.Add(Connector4);
                                this.ParentShape.NestedChildShapes.Add(GeneraShape);

                                new PoolsHasEndEvents((Pools)ParentShape.ModelElement, GeneraId);

                                GeneraShape.IsExpanded = true;
                                GeneraShape.AbsoluteBounds = new RectangleD(LastX, LastY + .40, .30, .30);

                                break;

                        }



                        // Commit is reached for every case, including the early breaks and item
                        // text that matches no label, in which case the transaction holds only
                        // what was created before the break, or nothing at all.
                        TX.Commit();
                    }

                    // The menu is closed and disposed only after a successful commit; when an
                    // exception occurs, this step is skipped.
                    ContextMenuStrip TempSender = sender as ContextMenuStrip;

                    using (TempSender)
                    {
                        TempSender.Close();
                    }



                }
                catch (Exception)
                {
                    // On failure the transaction begun above has already been rolled back by its
                    // disposal; any other transaction still open is committed.
                    if (Evaluate.Store.TransactionManager.CurrentTransaction != null)
                        Evaluate.Store.TransactionManager.CurrentTransaction.Commit();
                }
            }
        }

        /// <summary>
        /// Opens the condition editor only when the cursor is SizeAll. The direct cast throws if
        /// the model element is not a ConditionAND.
        /// </summary>
        private void ANDShape_DoubleClick(object sender, DiagramPointEventArgs e)
        {

            if (e.DiagramClientView.Cursor.ToString() == "[Cursor: SizeAll]")
            {
                BPMNDesignerPackages.Service.ISrvDesigner srv = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;

                bool DeleteCondition = true;

                ConditionAND ModelED = (ConditionAND)ModelElement;

                // The flag passed to the service is true when the gateway has any outgoing
                // activity or end event, and false when it has neither.
                if ((ModelED.Activities.Count > 0 || ModelED.EndEvents.Count > 0))
                {
                    DeleteCondition = true;
                }
                else
                {
                    DeleteCondition = false;
                }
                // As the code below uses it, the returned array holds [0] the description text,
                // [1] the rules XML or empty text, [2] the InOutProperty value or empty text, and
                // [3] the name.
                string[] values = 
                srv.ShowAndConditions(Store,
                                        ModelED.Identity.ToString(),
                                        ModelED.Name,
                                        ModelED.Description,
                                        ModelED.NextId,
                                        ModelED.Id.ToString(),
                                        ModelED.Rules,
                                        ModelED.InOutProperty,
                                        DeleteCondition);


                // The transaction is begun before the returned values are cleaned up; it is
                // committed either at the end of the method or on the early-return path.
                Store.UndoManager.UndoState = UndoState.Enabled;

                Store.TransactionManager.BeginTransaction("and - double click");

                // Null entries become empty text, except a null at index 3, which keeps the
                // current name. For example, {null, "", null, null} becomes {"", "", "", current
                // name}.
                for (int i = 0; i <= values.Length - 1; i++)
                {
                    if (values[i] == null)
                    {
                        values[i] = "";

                        if (i == 3)
                        {
                            values[i] = ModelED.Name;
                        }
                    }
                }

                // The returned description is first turned into Spanish multi-language text by the
                // service, then wrapped in the same Description/Languages envelope that the
                // documentation editor uses.
                ModelED.Description = "<Description><Languages>" + srv.SetMultiLanguageDescription("Spanish", values[0]) + "</Languages></Description>";
                ModelED.Name = values[3];

                // Rules are rebuilt only when the service returned rules text; empty text leaves
                // ModelED.Rules unchanged.
                if (values[1] != "")
                {

                    DesignerModel dModel = (DesignerModel)((TeldeRaDiagram)ParentShape.ParentShape).ModelElement;

                    System.Xml.XmlDocument XMLBp = new System.Xml.XmlDocument();
                    System.Xml.XmlDocument XMLModel = new System.Xml.XmlDocument();

                    string newNextID = "", tmpAct = "", nuevo = "";

                    // LoadXml throws an XmlException on malformed text, both for the returned
                    // rules and for the model's PBPScheme.
                    XMLBp.LoadXml(values[1]);
                    XMLModel.LoadXml(dModel.PBPScheme);

                    // For each Condition that has an ElementGuid, the code finds the scheme
                    // Activity whose Guid matches and copies its ActId into the condition's
                    // NotifyEntity/ActId. For example, ElementGuid g with scheme ActId 12 sets
                    // "12". Conditions without an ElementGuid are left out of the rebuilt list.
                    foreach (System.Xml.XmlNode Nodo in XMLBp.SelectNodes("Conditions/Condition"))
                    {
                        if (Nodo.SelectSingleNode("ElementGuid") != null)
                        {

                            nuevo = Nodo.SelectSingleNode("ElementGuid").InnerText;

                            if (XMLModel.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + nuevo + "']/ActId") != null)
                            {
                                tmpAct = XMLModel.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + nuevo + "']/ActId").InnerText;
                            }
                            else
                            {
                                // When any referenced activity is missing from the scheme, an
                                // error is shown and the transaction is committed. The description
                                // and name set above are kept, while Rules and InOutProperty stay
                                // as they were.
                                System.Windows.Forms.MessageBox.Show(global::TeldeRa.Properties.Resource.zErrorOrShape, "Business Process Designer BPMN", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                                if (Store.TransactionManager.CurrentTransaction != null)
                                    Store.TransactionManager.CurrentTransaction.Commit();
                                Store.UndoManager.UndoState = UndoState.Disabled;
                                return;
                            }

                            Nodo.SelectSingleNode("NotifyEntity/ActId").InnerText = tmpAct;
                            // Collects the outer XML of each updated condition, in document order,
                            // into one string.
                            newNextID += Nodo.OuterXml;
                        }
                    }



                    // The chained assignment leaves values[1] holding the concatenated conditions,
                    // which are wrapped in a Conditions element again before being stored in
                    // Rules.
                    values[1] = XMLBp.SelectSingleNode("Conditions").InnerText = newNextID.ToString();
                    ModelED.Rules = "<Conditions>" + values[1] + "</Conditions>";

                    XMLBp = null;
                    XMLModel = null;

                }

                // InOutProperty changes only when the editor returned a non-empty value.
                if (values[2] != "")
                    ModelED.InOutProperty = values[2];

                // This is the normal path, where the description, name, rules and mode are all
                // committed as one undoable step.
                Store.TransactionManager.CurrentTransaction.Commit();
                Store.UndoManager.UndoState = UndoState.Disabled;

                srv = null;
                ModelED = null;

            }

        }

        /// <summary>
        /// Runs on every repaint. It first commits any transaction that is still open, then looks
        /// at the view's drag-drop target, which is not necessarily this shape. A ConditionAND
        /// target whose Identity text is "0" is treated as newly dropped and is given its identity,
        /// name, mode and Petri ids in its own transaction.
        /// </summary>
        public override void OnPaintShape(DiagramPaintEventArgs e)
        {
            int Identity = 0;

            // Any transaction still open when painting starts is committed, and undo is turned
            // off.
            if (Store.TransactionManager.CurrentTransaction != null)
            {
                Store.TransactionManager.CurrentTransaction.Commit();
                Store.UndoManager.UndoState = UndoState.Disabled;
            }

            try
            {
                if (e.View != null && e.View.InvokeDragDropTarget != null && e.View.InvokeDragDropTarget.ModelElement != null)
                {

                    ConditionAND DroppedCondition = e.View.InvokeDragDropTarget.ModelElement as ConditionAND;

                    if (DroppedCondition != null)
                    {
                        // The identity is compared through its text, so only a value whose
                        // ToString is exactly "0" triggers the setup; once an identity has been
                        // assigned, later repaints skip this block.
                        if (DroppedCondition.Identity.ToString() == "0")
                        {

                            // The counter is read before the transaction begins, and the same
                            // number is used for both the Identity and the Name.
                            Identity = DesignerBPMNElement.GetNewLastIdentity("ConditionAND");

                            Store.UndoManager.UndoState = UndoState.Enabled;

                            Store.TransactionManager.BeginTransaction("SetConditionANDIdentity-and");

                            DroppedCondition.Identity = Identity;

                            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

                            DroppedCondition.Name = global::TeldeRa.Properties.Resource.zCondicionAnd + Identity.ToString();

                            // Defaults to "IN" only when no mode is set; an existing value is
                            // kept.
                            if (DroppedCondition.InOutProperty == null || DroppedCondition.InOutProperty == "")
                                DroppedCondition.InOutProperty = "IN";


                            // Each Petri id is filled only while it is still 0, and each one takes
                            // the last element id from the DesignerModel behind the pool's parent
                            // shape.
                            if (DroppedCondition.IdSttPetri == 0)
                                DroppedCondition.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);

                            if (DroppedCondition.IdSubProPetri == 0)
                                DroppedCondition.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);

                            if (DroppedCondition.IdActPetri == 0)
                                DroppedCondition.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);

                            Store.TransactionManager.CurrentTransaction.Commit();
                            Store.UndoManager.UndoState = UndoState.Disabled;
                        }

                        DroppedCondition = null;
                    }

                }
            }
            catch (Exception)
            {

            }



            // The base painting runs after the try block, so an exception during the identity
            // setup is swallowed and the shape is still drawn.
            base.OnPaintShape(e);
        }
    }
}
