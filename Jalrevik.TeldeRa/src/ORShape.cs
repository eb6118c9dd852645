/*
 * Draws and drives an OR gateway shape on a Visual Studio DSL diagram whose model element is a
 * ConditionOR. Both constructors end up wiring Click and DoubleClick, and those handlers, together
 * with the paint override, do all of the work. A click on the shape itself opens the designer
 * service's documentation editor and writes the returned text back to the element it names. A
 * click on a decorator pops up a menu, and the choice made there creates a new element, shape and
 * connector below the gateway in one transaction. A double-click saves the store, opens the OR
 * conditions dialog and writes back name, description, rules and arrow texts, while each paint
 * commits any open transaction and numbers newly dropped gateways.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Elrevio.LorneZa.Helpers.Compression;

using BPMNDesignerPackages.Service;

using System.Xml;
using System.Web;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;

using System.Xml.Linq;
using Microsoft.VisualStudio.Modeling.Validation;
using Microsoft.VisualStudio.Modeling.Integration;
using Microsoft.VisualStudio.Shell;
using System.Threading;
using System.Globalization;
using System.Windows.Forms.Design;
using System.Runtime.InteropServices;


namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Diagram shape that displays a ORShape element.
	/// </summary>
	[CLSCompliant(true)]
	public class ORShape : ORShapeBase
	{
		#region Constructors
		/// <summary>
		/// Convenience constructor: passes the store's DefaultPartition, or null when the store is
		/// null, on to the partition constructor. Event wiring therefore happens only there and
		/// runs once per instance, whichever constructor is used.
		/// </summary>
		public ORShape(Store store, params PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartition : null, propertyAssignments)
		{
		}

		public ORShape(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
            // Click and DoubleClick are hooked here rather than in the Store constructor because
            // that one chains to this constructor; hooking them in both would attach each handler
            // twice.
            this.Click += new DiagramPointEventHandler(ORShape_Click);
            this.DoubleClick += new DiagramPointEventHandler(ORShape_DoubleClick);
		}

        /// <summary>
        /// Cuando el elemento se esta incializando en el diagrama.
        /// </summary>
        public override void OnInitialize()
        {
            // Base initialization runs first. The culture change afterwards applies to the whole
            // current thread, not only to this shape, so every later formatting and resource
            // lookup on that thread uses Spanish (Spain) settings. The false argument makes
            // CultureInfo ignore the user's own regional overrides.
            base.OnInitialize();
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
        }
        #endregion
   
        /// <summary>
        /// Handles a single click in one of two ways, chosen by the type of the hit shape. A hit on
        /// a DecoratorHostShape opens the insertion menu, and any other hit opens the documentation
        /// editor for a ConditionOR element. The service is fetched anew on every click.
        /// </summary>
        void ORShape_Click(object sender, DiagramPointEventArgs e)
        {

            ISrvDesigner SrvDesigner = null;
            // The as-cast leaves SrvDesigner null when the global service is not registered or
            // does not implement ISrvDesigner; only the documentation path below calls it.
            SrvDesigner = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;

            // The comparison uses the full type name as text, so only an exact DecoratorHostShape
            // instance takes the menu path; a subclass of it would fall into the documentation
            // path instead.
            if ((e.HitDiagramItem.Shape).GetType().ToString() != "Microsoft.VisualStudio.Modeling.Diagrams.DecoratorHostShape")
            {
                // The element is taken from the shape actually hit, which need not be this one.
                // Anything that is not a ConditionOR, including a null element, leaves the
                // documentation path without doing anything.
                ConditionOR oObjConditionOR = e.HitDiagramItem.Shape.ModelElement as ConditionOR;

               
                // Cursor.ToString yields '[Cursor: SizeAll]' for the standard SizeAll cursor, so
                // this test passes only while the view shows that cursor; with any other cursor
                // the click is ignored.
                if (oObjConditionOR != null && e.DiagramClientView.Cursor.ToString() == "[Cursor: SizeAll]")
                {

                    // The returned array is read by position. Entry 0 is parsed as the Guid of the
                    // element to update, entry 1 is the documentation body and entry 2 names the
                    // element kind used in the switch below. The arguments describe the clicked
                    // gateway, with the kind fixed as 'ConditionOR'.
                    string[] vDocumentatioSection = SrvDesigner.ShowDocumentatioSection(this.Store, 
                                       oObjConditionOR.Id,
                                       oObjConditionOR.Documentation,
                                       "ConditionOR",
                                       oObjConditionOR.Identity,
                                       oObjConditionOR.Name);
                    

                    // Entry 0 is compared as plain text, and the save goes ahead only when it
                    // differs from this fixed Guid string. In that case it must be in a format the
                    // Guid constructor accepts, because it is parsed a few lines below.
                    if ((vDocumentatioSection[0]).ToString() != "00000000-0000-0000-0000-000000000000")
                    {
                        // Undo is switched on only for the length of this transaction, so the
                        // documentation change becomes one undoable step. It is switched off again
                        // after the commit.
                        this.Store.UndoManager.UndoState = UndoState.Enabled;
                        this.Store.TransactionManager.BeginTransaction("ShowAndSaveDocumentation - or");
                        Guid idGuid = new Guid(vDocumentatioSection[0]);

                        try
                        {
                            // The body is wrapped before it is stored, so a returned body X is
                            // saved as '<Description><Languages>X</Languages></Description>'.
                            vDocumentatioSection[1] = "<Description><Languages>" + vDocumentatioSection[1] + "</Languages></Description>";
                            // The kind is lower-cased before matching, so 'ConditionOR',
                            // 'conditionor' and 'CONDITIONOR' all reach the same case. An
                            // unmatched kind changes nothing, and the transaction is still
                            // committed below.
                            switch (vDocumentatioSection[2].ToLower())
                            {

                                // Every case follows one pattern: look the Guid up in the store's
                                // element directory and cast it to the expected class. If the
                                // element is missing or of another class, the cast yields null and
                                // the assignment throws, and the catch below then commits whatever
                                // the transaction holds.
                                case "activity": Activities oObjActivity = this.Store.ElementDirectory.FindElement(idGuid) as Activities;
                                    oObjActivity.Documentation = vDocumentatioSection[1];
                                    break;
                                case "conditionand": ConditionAND oObjConditionAND = this.Store.ElementDirectory.FindElement(idGuid) as ConditionAND;
                                    oObjConditionAND.Documentation = vDocumentatioSection[1];
                                    break;
                                case "conditionor": ConditionOR oObjDocumentedConditionOR = this.Store.ElementDirectory.FindElement(idGuid) as ConditionOR;
                                    oObjDocumentedConditionOR.Documentation = vDocumentatioSection[1];
                                    break;
                                case "startnormal": StartNormal oObjStart = this.Store.ElementDirectory.FindElement(idGuid) as StartNormal;
                                    oObjStart.Documentation = vDocumentatioSection[1];
                                    break;
                                // Pools keep the text in Document, unlike the other kinds, which
                                // all use Documentation.
                                case "pools": Pools oObjPool = this.Store.ElementDirectory.FindElement(idGuid) as Pools;
                                    oObjPool.Document = vDocumentatioSection[1];
                                    break;
                                case "startlink": StartLink oObjStartLink = this.Store.ElementDirectory.FindElement(idGuid) as StartLink;
                                    oObjStartLink.Documentation = vDocumentatioSection[1];
                                    break;
                                case "endlink": EndLink oObjEndLink = this.Store.ElementDirectory.FindElement(idGuid) as EndLink;
                                    oObjEndLink.Documentation = vDocumentatioSection[1];
                                    break;
                                case "endterminate": EndTerminate oObjEndTerminate = this.Store.ElementDirectory.FindElement(idGuid) as EndTerminate;
                                    oObjEndTerminate.Documentation = vDocumentatioSection[1];
                                    break;
                                case "eventintermediaterule": EventIntermediateRULE oObjEventIntermediateRule = this.Store.ElementDirectory.FindElement(idGuid) as EventIntermediateRULE;
                                    oObjEventIntermediateRule.Documentation = vDocumentatioSection[1];
                                    break;
                                case "eventintermediatemsg": EventIntermediateMSG oObjEventIntermediateMsg = this.Store.ElementDirectory.FindElement(idGuid) as EventIntermediateMSG;
                                    oObjEventIntermediateMsg.Documentation = vDocumentatioSection[1];
                                    break;
                                case "eventintermediatemail": EventIntermediateMAIL oObjEventIntermediateMail = this.Store.ElementDirectory.FindElement(idGuid) as EventIntermediateMAIL;
                                    oObjEventIntermediateMail.Documentation = vDocumentatioSection[1];
                                    break;

                                // The 'telderadiagram' kind maps to the DesignerModel root
                                // element, so the diagram itself can be documented through the
                                // same dialog.
                                case "telderadiagram": DesignerModel oObjDesignerModel = this.Store.ElementDirectory.FindElement(idGuid) as DesignerModel;
                                    oObjDesignerModel.Documentation = vDocumentatioSection[1];
                                    break;
                                case "sub-process": Subprocess oObjSub = this.Store.ElementDirectory.FindElement(idGuid) as Subprocess;
                                    oObjSub.Documentation = vDocumentatioSection[1];
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                            // On failure the open transaction is still committed, keeping any
                            // change made before the exception, and undo is turned off. The check
                            // that follows commits only a transaction that is still current after
                            // this.
                            this.Store.TransactionManager.CurrentTransaction.Commit();
                            this.Store.UndoManager.UndoState = UndoState.Disabled;
                        }
                        // On the normal path this commits the transaction begun above and returns
                        // undo to its disabled state.
                        if (this.Store.TransactionManager.CurrentTransaction != null)
                        {
                            this.Store.TransactionManager.CurrentTransaction.Commit();
                            this.Store.UndoManager.UndoState = UndoState.Disabled;
                        }
                    }
                    
                    SrvDesigner = null;
                    oObjConditionOR = null;
                }
            }
            else
            {
                ModelElement oObjDecoratorHost = e.HitDiagramItem.Shape.ModelElement;

                // A fresh menu is built on every decorator click. The four fixed items always
                // occupy indices 0 to 3, so the images assigned below by index land on Activity,
                // Script Task, Sub-Process and Condition OR even when the two End items are
                // appended after them.
                ContextMenuStrip objMenu = new ContextMenuStrip();
                objMenu.Hide();

                objMenu.Items.Clear();
                objMenu.Items.Add("Activity");
                objMenu.Items.Add("Script Task");
                objMenu.Items.Add("Sub-Process");
                objMenu.Items.Add("Condition OR");

                // End and End Link are added only when the diagram model's SubprocessId equals
                // Guid.Empty, which gives six items; otherwise the menu holds four. The cast
                // throws InvalidCastException if the diagram's element is not a DesignerModel.
                if (((DesignerModel)(this.Diagram.ModelElement)).SubprocessId == Guid.Empty)
                {
                    // Each new Bitmap is a separate copy of the resource image, made for this one
                    // menu item.
                    objMenu.Items.Add("End", new Bitmap(global::TeldeRa.Properties.Resource.ToEnd));

                    objMenu.Items.Add("End Link", new Bitmap(global::TeldeRa.Properties.Resource.ToEndLink));
                }

                objMenu.Items[0].Image = new Bitmap(global::TeldeRa.Properties.Resource.ToActivity);
                objMenu.Items[1].Image = new Bitmap(global::TeldeRa.Properties.Resource.ToScriptTask);
                objMenu.Items[2].Image = new Bitmap(global::TeldeRa.Properties.Resource.ToSubprocess);
                objMenu.Items[3].Image = new Bitmap(global::TeldeRa.Properties.Resource.ToOR);

                // The menu opens at the mouse position in screen coordinates. Show returns at once
                // without waiting for a choice, so ItemClicked is attached on the next line before
                // the user can pick an item.
                objMenu.Show(Cursor.Position);

                // ToolStripItem.ToString returns the item's Text, and wMenu_ItemClicked switches
                // on that text, so the captions added above must match its case labels exactly.
                objMenu.ItemClicked += new ToolStripItemClickedEventHandler(wMenu_ItemClicked);
            }

            SrvDesigner = null;
        }

        /// <summary>
        /// Blocks the calling thread for one second, then closes the menu that raised the event.
        /// The using block disposes the strip as soon as it has been closed.
        /// </summary>
        private void wMenu_MouseLeave(object sender, EventArgs e)
        {
            System.Threading.Thread.Sleep(1000);
            using (ContextMenuStrip cm = sender as ContextMenuStrip)
            {
                cm.Close();
            }
        }

        /// <summary>
        /// Runs after a menu choice. Inside one store transaction it creates the chosen element,
        /// its shape, a link from this gateway to the element and the connector that draws the
        /// link. It then nests shape and connector in this shape's parent and places the new shape
        /// 0.4 below the gateway. The shape's element is used as a ConditionOR throughout.
        /// </summary>
        private void wMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (this.ModelElement != null)
            {
                ConditionOR oObjConditionOR = this.ModelElement as ConditionOR;
                try
                {
                    // An empty assignment array, shared by every constructor call below, so new
                    // elements, shapes and connectors start with their default property values.
                    PropertyAssignment[] propertValue = new PropertyAssignment[] { };

                    // Placement origin: the left edge and the bottom edge of this shape's
                    // BoundingBox. For a box at (2.0, 1.5) with height 0.3, xCoordenada is 2.0 and
                    // yCoordenada is 1.8, so a new shape gets its top edge at 2.2.
                    double xCoordenada = (((this).BoundingBox).Location).X;
                    double yCoordenada = (((this).BoundingBox).Location).Y + ((this).BoundingBox).Height;

                    // All creations for the chosen item share this transaction and commit together
                    // at the end, or not at all if an exception leaves the using block first.
                    using (Transaction t = oObjConditionOR.Store.TransactionManager.BeginTransaction())
                    {
                        switch (e.ClickedItem.ToString())
                        {
                            case "Activity":

                                #region Actividad
                                cnnConditionToAct oObjcnnConditionToAct = new cnnConditionToAct(oObjConditionOR.Store, propertValue);
                                ActivityComShape oObjActivityPrt = new ActivityComShape(oObjConditionOR.Store, propertValue);
                                Activities oObjActivity = new Activities(oObjConditionOR.Store, propertValue);

                                // IN/OUT is recomputed before the new link exists. A gateway with
                                // no outgoing activities or end events yet is marked 'OUT', and
                                // one that already has any is 'IN'. Example: one existing activity
                                // and no end events give a sum of 1, so 'IN'.
                                if (oObjConditionOR.Activities.Count + oObjConditionOR.EndEvents.Count == 0)
                                {
                                    oObjConditionOR.InOutProperty = "OUT";
                                }
                                else
                                {
                                    oObjConditionOR.InOutProperty = "IN";
                                }
                                if (oObjConditionOR.InOutProperty.ToUpper() == "OUT" && (oObjConditionOR.Activities.Count > 0 || oObjConditionOR.EndEvents.Count > 0))
                                {
                                }
                                else
                                {
                                    // The identity comes from GetNewLastIdentity with the
                                    // 'Activity' key, the same key the Script Task case passes,
                                    // and the name below is built from it.
                                    oObjActivity.Identity = DesignerBPMNElement.GetNewLastIdentity("Activity");
                                    // Each Petri id is filled only while it is still 0, each by
                                    // its own call on the diagram model found two levels up (this
                                    // shape, then its pool shape, then the diagram). A model that
                                    // is not a DesignerModel reaches the helper as null through
                                    // the as-cast.
                                    if (oObjActivity.IdActPetri == 0)
                                    {
                                        oObjActivity.IdActPetri = DesignerBPMNElement.GetIdLastElement(ParentShape.ParentShape.ModelElement as DesignerModel);
                                    }
                                    if (oObjActivity.IdSttPetri == 0)
                                    {
                                        oObjActivity.IdSttPetri = DesignerBPMNElement.GetIdLastElement(ParentShape.ParentShape.ModelElement as DesignerModel);
                                    }
                                    if (oObjActivity.IdSubProPetri == 0)
                                    {
                                        oObjActivity.IdSubProPetri = DesignerBPMNElement.GetIdLastElement(ParentShape.ParentShape.ModelElement as DesignerModel);
                                    }
                                    // The thread culture is set again right before the name prefix
                                    // is read, so the resource string resolves under the Spanish
                                    // UI culture whenever the generated resource class has no
                                    // Culture of its own. Example: identity 12 gives the prefix
                                    // followed by '12'.
                                    Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
                                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
                                    oObjActivity.Name = global::TeldeRa.Properties.Resource.zActividad + oObjActivity.Identity.ToString();

                                    // In IN mode the new activity extends the gateway's
                                    // InsideCondition path by one letter. It adds 'A' when the
                                    // runtime element is a class named ConditionAND, which is
                                    // possible only as a subclass because the variable is typed
                                    // ConditionOR, and 'O' otherwise. Example: a plain OR gateway
                                    // with path 'A' gives 'AO', and one with an empty path gives
                                    // 'O'. AndGuid is copied in both branches.
                                    if (oObjConditionOR.InOutProperty.ToUpper() == "IN")
                                    {
                                        if ((oObjConditionOR).GetType().ToString() == "Jalrevik.TeldeRa.ConditionAND")
                                        {
                                            oObjActivity.InsideCondition = oObjConditionOR.InsideCondition + "A";
                                            oObjActivity.AndGuid = oObjConditionOR.AndGuid;
                                        }
                                        else
                                        {
                                            oObjActivity.InsideCondition = oObjConditionOR.InsideCondition + "O";
                                            oObjActivity.AndGuid = oObjConditionOR.AndGuid;
                                        }
                                    }
                                    else
                                    {
                                        // In OUT mode a non-empty path is copied unchanged,
                                        // together with AndGuid, only when it contains an 'A'. A
                                        // non-empty path without 'A' leaves the new activity's
                                        // defaults in place, and an empty path is set to empty
                                        // explicitly.
                                        if (oObjConditionOR.InsideCondition != "")
                                        {
                                            if (oObjConditionOR.InsideCondition.IndexOf("A") != -1)
                                            {
                                                oObjActivity.AndGuid = oObjConditionOR.AndGuid;
                                                oObjActivity.InsideCondition = oObjConditionOR.InsideCondition;
                                            }
                                        }
                                        else
                                        {
                                            oObjActivity.InsideCondition = "";
                                        }
                                    }
                                    // The order is: bind the shape to the element, create the
                                    // gateway-to-activity link, then bind the connector to that
                                    // link, so the connector already has a link to draw when it is
                                    // nested below.
                                    oObjActivityPrt.Associate(oObjActivity);
                                    ConditionsReferencesActivities oObjConditionsReferencesActivities = new ConditionsReferencesActivities(oObjConditionOR, oObjActivity);
                                    oObjcnnConditionToAct.Associate(oObjConditionsReferencesActivities);

                                    // Connector and shape are added to the pool shape that holds
                                    // this shape, the container the new elements are drawn in.
                                    this.ParentShape.NestedChildShapes.Add(oObjcnnConditionToAct);
                                    this.ParentShape.NestedChildShapes.Add(oObjActivityPrt);

                                    // Registers the activity as a member of the pool. The cast
                                    // requires this shape's parent element to be a Pools;
                                    // otherwise InvalidCastException leaves the using block, the
                                    // transaction is rolled back and the catch at the end runs.
                                    PoolsHasDesignerBPMNElements oObjPoolsHasDesignerBPMNElements = new PoolsHasDesignerBPMNElements((Pools)(this.ParentShape.ModelElement), oObjActivity);

                                    oObjActivityPrt.IsExpanded = true;
                                    // The new shape's top-left corner is at (xCoordenada,
                                    // yCoordenada + 0.4) with a fixed size of 1.22 by 0.55; the
                                    // Condition OR and End cases use 0.3 by 0.3 instead.
                                    oObjActivityPrt.AbsoluteBounds = new RectangleD(xCoordenada, yCoordenada + 0.4, 1.22, 0.55);
                                    if (oObjConditionOR.InOutProperty.ToUpper() == "IN")
                                    {
                                        // In IN mode every activity in the gateway's Activities
                                        // collection at this point is re-tagged with the gateway's
                                        // AndGuid and its path plus 'O'. With a gateway path of
                                        // 'A', each of them ends up with 'AO'.
                                        for (int i = 0; i < oObjConditionOR.Activities.Count; ++i)
                                        {
                                            oObjConditionOR.Activities[i].AndGuid = oObjConditionOR.AndGuid;
                                            oObjConditionOR.Activities[i].InsideCondition = oObjConditionOR.InsideCondition + "O";
                                        }
                                    }
                                }
                                #endregion
                                break;

                            case "Condition OR":

                                #region Condicion
                                CnnConditionToCondition oObjCnnConditionToCondition = new CnnConditionToCondition(oObjConditionOR.Store, propertValue);
                                ORShape oObjORShapePrt = new ORShape(oObjConditionOR.Store, propertValue);
                                ConditionOR oObjNewConditionOR = new ConditionOR(oObjConditionOR.Store, propertValue);

                                
                                // Same scheme as the Activity case, except that outgoing links to
                                // other gateways (TargetCondition) also count. A gateway with no
                                // activities, end events or target gateways is 'OUT', and one with
                                // any of them is 'IN'.
                                if (oObjConditionOR.Activities.Count + oObjConditionOR.EndEvents.Count + oObjConditionOR.TargetCondition.Count == 0)
                                {
                                    oObjConditionOR.InOutProperty = "OUT";
                                }
                                else
                                {
                                    oObjConditionOR.InOutProperty = "IN";
                                }
                                if (oObjConditionOR.InOutProperty.ToUpper() == "OUT" && (oObjConditionOR.Activities.Count > 0 || oObjConditionOR.EndEvents.Count > 0 || oObjConditionOR.TargetCondition.Count > 0))
                                {
                                }
                                else
                                {
                                    // The new gateway takes its identity from the 'ConditionOR'
                                    // key, the same key OnPaintShape uses when numbering dropped
                                    // gateways, and its name from the OR condition resource
                                    // prefix.
                                    oObjNewConditionOR.Identity = DesignerBPMNElement.GetNewLastIdentity("ConditionOR");
                                    if (oObjNewConditionOR.IdSttPetri == 0)
                                    {
                                        oObjNewConditionOR.IdSttPetri = DesignerBPMNElement.GetIdLastElement(ParentShape.ParentShape.ModelElement as DesignerModel);
                                    }
                                    if (oObjNewConditionOR.IdSubProPetri == 0)
                                    {
                                        oObjNewConditionOR.IdSubProPetri = DesignerBPMNElement.GetIdLastElement(ParentShape.ParentShape.ModelElement as DesignerModel);
                                    }

                                    if (oObjNewConditionOR.IdActPetri == 0)
                                    {
                                        oObjNewConditionOR.IdActPetri = DesignerBPMNElement.GetIdLastElement(ParentShape.ParentShape.ModelElement as DesignerModel);
                                    }
                                    Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
                                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
                                    oObjNewConditionOR.Name = global::TeldeRa.Properties.Resource.zCondicionOr + oObjNewConditionOR.Identity.ToString();

                                    if (oObjConditionOR.InOutProperty.ToUpper() == "IN")
                                    {
                                        if ((oObjConditionOR).GetType().ToString() == "Jalrevik.TeldeRa.ConditionAND")
                                        {
                                            oObjNewConditionOR.InsideCondition = oObjConditionOR.InsideCondition + "A";
                                            oObjNewConditionOR.AndGuid = oObjConditionOR.AndGuid;
                                        }
                                        else
                                        {
                                            oObjNewConditionOR.InsideCondition = oObjConditionOR.InsideCondition + "O";
                                            oObjNewConditionOR.AndGuid = oObjConditionOR.AndGuid;
                                        }
                                    }
                                    else
                                    {
                                        if (oObjConditionOR.InsideCondition != "")
                                        {
                                            if (oObjConditionOR.InsideCondition.IndexOf("A") != -1)
                                            {
                                                oObjNewConditionOR.AndGuid = oObjConditionOR.AndGuid;
                                                oObjNewConditionOR.InsideCondition = oObjConditionOR.InsideCondition;
                                            }
                                        }
                                        else
                                        {
                                            oObjNewConditionOR.InsideCondition = "";
                                        }
                                    }
                                    oObjORShapePrt.Associate(oObjNewConditionOR);
                                    ConditionsReferencesCondition oObjConditionsReferencesCondition = new ConditionsReferencesCondition(oObjConditionOR, oObjNewConditionOR);
                                    // The link stores two id texts: SourceOrId is this shape's own
                                    // Id, while TargetOrId is the new model element's Id.
                                    oObjConditionsReferencesCondition.SourceOrId = this.Id.ToString();
                                    oObjConditionsReferencesCondition.TargetOrId = oObjNewConditionOR.Id.ToString();
                                    oObjCnnConditionToCondition.Associate(oObjConditionsReferencesCondition);

                                    // The connector and the new gateway shape go into this shape's
                                    // parent, the same container that holds this gateway.
                                    this.ParentShape.NestedChildShapes.Add(oObjCnnConditionToCondition);
                                    this.ParentShape.NestedChildShapes.Add(oObjORShapePrt);
                                    

                                    PoolsHasDesignerBPMNElements oObjPoolsHasDesignerBPMNElements = new PoolsHasDesignerBPMNElements((Pools)(this.ParentShape.ModelElement), oObjNewConditionOR);

                                    oObjORShapePrt.IsExpanded = true;
                                    // The new gateway shape is 0.3 by 0.3, placed 0.4 below this
                                    // shape's bottom edge and aligned with its left edge.
                                    oObjORShapePrt.AbsoluteBounds = new RectangleD(xCoordenada, yCoordenada + 0.4, 0.3, 0.3);
                                    if (oObjConditionOR.InOutProperty.ToUpper() == "IN")
                                    {
                                        for (int i = 0; i < oObjConditionOR.Activities.Count; ++i)
                                        {
                                            oObjConditionOR.Activities[i].AndGuid = oObjConditionOR.AndGuid;
                                            oObjConditionOR.Activities[i].InsideCondition = oObjConditionOR.InsideCondition + "O";
                                        }
                                        // In IN mode, gateways reached through TargetCondition get
                                        // the same AndGuid and path-plus-'O' treatment as the
                                        // activities above.
                                        for (int i = 0; i < oObjConditionOR.TargetCondition.Count; ++i)
                                        {
                                            oObjConditionOR.TargetCondition[i].AndGuid = oObjConditionOR.AndGuid;
                                            oObjConditionOR.TargetCondition[i].InsideCondition = oObjConditionOR.InsideCondition + "O";
                                        }
                                    }
                                }
                                #endregion
                                break;
                            case "Script Task":
                                #region Actividad


                                // Script Task follows the Activity case step for step. Only the
                                // shape class (ActivityFlowShape), the name prefix and the two
                                // settings set further down differ.
                                cnnConditionToAct oObjcnnConditionToScriptTask = new cnnConditionToAct(oObjConditionOR.Store, propertValue);
                                ActivityFlowShape oObjScriptTaskShapePrt = new ActivityFlowShape(oObjConditionOR.Store, propertValue);
                                Activities oObjScriptTask = new Activities(oObjConditionOR.Store, propertValue);

                                if (oObjConditionOR.Activities.Count + oObjConditionOR.EndEvents.Count == 0)
                                {
                                    oObjConditionOR.InOutProperty = "OUT";
                                }
                                else
                                {
                                    oObjConditionOR.InOutProperty = "IN";
                                }
                                if (oObjConditionOR.InOutProperty.ToUpper() == "OUT" && (oObjConditionOR.Activities.Count > 0 || oObjConditionOR.EndEvents.Count > 0))
                                {
                                }
                                else
                                {
                                    oObjScriptTask.Identity = DesignerBPMNElement.GetNewLastIdentity("Activity");
                                    if (oObjScriptTask.IdActPetri == 0)
                                    {
                                        oObjScriptTask.IdActPetri = DesignerBPMNElement.GetIdLastElement(ParentShape.ParentShape.ModelElement as DesignerModel);
                                    }
                                    if (oObjScriptTask.IdSttPetri == 0)
                                    {
                                        oObjScriptTask.IdSttPetri = DesignerBPMNElement.GetIdLastElement(ParentShape.ParentShape.ModelElement as DesignerModel);
                                    }
                                    if (oObjScriptTask.IdSubProPetri == 0)
                                    {
                                        oObjScriptTask.IdSubProPetri = DesignerBPMNElement.GetIdLastElement(ParentShape.ParentShape.ModelElement as DesignerModel);
                                    }
                                    // These two settings mark the new activity as automatic with
                                    // WWFLaunch set; the Activity case leaves both at their
                                    // defaults.
                                    oObjScriptTask.Type = ActivityType.Automatic;
                                    oObjScriptTask.WWFLaunch = true;
                                    Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
                                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
                                    oObjScriptTask.Name = global::TeldeRa.Properties.Resource.zScriptTask + oObjScriptTask.Identity.ToString();

                                    if (oObjConditionOR.InOutProperty.ToUpper() == "IN")
                                    {
                                        if ((oObjConditionOR).GetType().ToString() == "Jalrevik.TeldeRa.ConditionAND")
                                        {
                                            oObjScriptTask.InsideCondition = oObjConditionOR.InsideCondition + "A";
                                            oObjScriptTask.AndGuid = oObjConditionOR.AndGuid;
                                        }
                                        else
                                        {
                                            oObjScriptTask.InsideCondition = oObjConditionOR.InsideCondition + "O";
                                            oObjScriptTask.AndGuid = oObjConditionOR.AndGuid;
                                        }
                                    }
                                    else
                                    {
                                        if (oObjConditionOR.InsideCondition != "")
                                        {
                                            if (oObjConditionOR.InsideCondition.IndexOf("A") != -1)
                                            {
                                                oObjScriptTask.AndGuid = oObjConditionOR.AndGuid;
                                                oObjScriptTask.InsideCondition = oObjConditionOR.InsideCondition;
                                            }
                                        }
                                        else
                                        {
                                            oObjScriptTask.InsideCondition = "";
                                        }
                                    }
                                    oObjScriptTaskShapePrt.Associate(oObjScriptTask);
                                    ConditionsReferencesActivities oObjConditionsReferencesScriptTask = new ConditionsReferencesActivities(oObjConditionOR, oObjScriptTask);
                                    oObjcnnConditionToScriptTask.Associate(oObjConditionsReferencesScriptTask);

                                    this.ParentShape.NestedChildShapes.Add(oObjcnnConditionToScriptTask);
                                    this.ParentShape.NestedChildShapes.Add(oObjScriptTaskShapePrt);
                                    PoolsHasDesignerBPMNElements oObjPoolsHasScriptTask = new PoolsHasDesignerBPMNElements((Pools)(this.ParentShape.ModelElement), oObjScriptTask);

                                    oObjScriptTaskShapePrt.IsExpanded = true;
                                    oObjScriptTaskShapePrt.AbsoluteBounds = new RectangleD(xCoordenada, yCoordenada + 0.4, 1.22, 0.55);
                                    if (oObjConditionOR.InOutProperty.ToUpper() == "IN")
                                    {
                                        for (int i = 0; i < oObjConditionOR.Activities.Count; ++i)
                                        {
                                            oObjConditionOR.Activities[i].AndGuid = oObjConditionOR.AndGuid;
                                            oObjConditionOR.Activities[i].InsideCondition = oObjConditionOR.InsideCondition + "O";
                                        }
                                    }
                                }
                                #endregion
                                break;
                            case "Sub-Process":

                                #region Subproceso

                                cnnConditionToSubpro oObjcnnConditionToSubpro = new cnnConditionToSubpro(oObjConditionOR.Store, propertValue);
                                SubprocessShape oObjSubprocessShapePrt = new SubprocessShape(oObjConditionOR.Store, propertValue);
                                Subprocess oObjSubprocess = new Subprocess(oObjConditionOR.Store, propertValue);

                                oObjSubprocess.Identity = DesignerBPMNElement.GetNewLastIdentity("Sub-Process");
                                Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
                                Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
                                oObjSubprocess.Name = global::TeldeRa.Properties.Resource.zSubprocess + oObjSubprocess.Identity.ToString();
                                // Sub-Process skips the IN/OUT computation and the Petri ids. The
                                // new subprocess simply inherits the gateway's InsideCondition and
                                // AndGuid unchanged.
                                oObjSubprocess.InsideCondition = oObjConditionOR.InsideCondition;
                                oObjSubprocess.AndGuid = oObjConditionOR.AndGuid;

                                oObjSubprocessShapePrt.Associate(oObjSubprocess);
                                ConditionsReferencesSubproConditions oObjConditionsReferencesSubproConditions = new ConditionsReferencesSubproConditions(oObjConditionOR, oObjSubprocess);
                                oObjcnnConditionToSubpro.Associate(oObjConditionsReferencesSubproConditions);
                                // Unlike the other cases, the shape is nested before its
                                // connector; the link itself was bound to the connector on the
                                // line before.
                                this.ParentShape.NestedChildShapes.Add(oObjSubprocessShapePrt);
                                this.ParentShape.NestedChildShapes.Add(oObjcnnConditionToSubpro);

                                PoolsHasDesignerBPMNElements oObjPoolsHasSubprocess = new PoolsHasDesignerBPMNElements((Pools)(this.ParentShape.ModelElement), oObjSubprocess);
                                oObjSubprocessShapePrt.IsExpanded = true;
                                oObjSubprocessShapePrt.AbsoluteBounds = new RectangleD(xCoordenada, yCoordenada + 0.4, 1.22, 0.55);

                                // CreateSubprocess runs only when the grandparent shape's element
                                // is a DesignerModel, and it receives that model's ParentLevel.
                                // Otherwise the subprocess is created without this step.
                                DesignerModel diagram = ParentShape.ParentShape.ModelElement as DesignerModel;
                                if (diagram != null)
                                {
                                    DesignerBPMNElement.CreateSubprocess(oObjSubprocess, diagram.ParentLevel);
                                }
                                #endregion
                                break;
                            case "End Link":
                                #region End Link


                                cnnConditionToEnd oObjcnnConditionToEnd = new cnnConditionToEnd(oObjConditionOR.Store, propertValue);
                                EndLinkShape oObjEndLinkShapePrt = new EndLinkShape(oObjConditionOR.Store, propertValue);
                                EndLink oObjEndLink = new EndLink(oObjConditionOR.Store, propertValue);

                                // End Link takes its identity from the 'EndLink' key and fills
                                // four Petri ids, including IdActAutoPetri, each only while it is
                                // still 0. No InsideCondition or AndGuid is set for end events.
                                oObjEndLink.Identity = DesignerBPMNElement.GetNewLastIdentity("EndLink");
                                if (oObjEndLink.IdActPetri == 0)
                                {
                                    oObjEndLink.IdActPetri = DesignerBPMNElement.GetIdLastElement(ParentShape.ParentShape.ModelElement as DesignerModel);
                                }
                                if (oObjEndLink.IdActAutoPetri == 0)
                                {
                                    oObjEndLink.IdActAutoPetri = DesignerBPMNElement.GetIdLastElement(ParentShape.ParentShape.ModelElement as DesignerModel);
                                }
                                if (oObjEndLink.IdSttPetri == 0)
                                {
                                    oObjEndLink.IdSttPetri = DesignerBPMNElement.GetIdLastElement(ParentShape.ParentShape.ModelElement as DesignerModel);
                                }
                                if (oObjEndLink.IdSubProPetri == 0)
                                {
                                    oObjEndLink.IdSubProPetri = DesignerBPMNElement.GetIdLastElement(ParentShape.ParentShape.ModelElement as DesignerModel);
                                }
                                Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
                                Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
                                oObjEndLink.Name = global::TeldeRa.Properties.Resource.zFinLink + oObjEndLink.Identity.ToString();

                                oObjEndLinkShapePrt.Associate(oObjEndLink);
                                ConditionsReferencesEndEvents oObjConditionsReferencesEndEvents = new ConditionsReferencesEndEvents(oObjConditionOR, oObjEndLink);
                                oObjcnnConditionToEnd.Associate(oObjConditionsReferencesEndEvents);
                                this.ParentShape.NestedChildShapes.Add(oObjcnnConditionToEnd);
                                this.ParentShape.NestedChildShapes.Add(oObjEndLinkShapePrt);

                                // End events join the pool through PoolsHasEndEvents rather than
                                // through the relationship used for activities and gateways.
                                PoolsHasEndEvents oObjPoolsHasEndEvents = new PoolsHasEndEvents((Pools)(this.ParentShape.ModelElement), oObjEndLink);

                                oObjEndLinkShapePrt.IsExpanded = true;
                                oObjEndLinkShapePrt.AbsoluteBounds = new RectangleD(xCoordenada, yCoordenada + 0.4, 0.3, 0.3);
                                #endregion
                                break;
                            case "End":
                                #region End Terminate
                                // End creates an EndTerminate with the same steps as End Link; it
                                // differs only in the identity key, the shape class and the name
                                // prefix.
                                cnnConditionToEnd oObjcnnConditionToEndTerminate = new cnnConditionToEnd(oObjConditionOR.Store, propertValue);
                                EndTerminateShape oObjEndTerminateShapePrt = new EndTerminateShape(oObjConditionOR.Store, propertValue);
                                EndTerminate oObjEndTerminate = new EndTerminate(oObjConditionOR.Store, propertValue);

                                oObjEndTerminate.Identity = DesignerBPMNElement.GetNewLastIdentity("EndTerminate");
                                if (oObjEndTerminate.IdActPetri == 0)
                                {
                                    oObjEndTerminate.IdActPetri = DesignerBPMNElement.GetIdLastElement(ParentShape.ParentShape.ModelElement as DesignerModel);
                                }
                                if (oObjEndTerminate.IdActAutoPetri == 0)
                                {
                                    oObjEndTerminate.IdActAutoPetri = DesignerBPMNElement.GetIdLastElement(ParentShape.ParentShape.ModelElement as DesignerModel);
                                }
                                if (oObjEndTerminate.IdSttPetri == 0)
                                {
                                    oObjEndTerminate.IdSttPetri = DesignerBPMNElement.GetIdLastElement(ParentShape.ParentShape.ModelElement as DesignerModel);
                                }
                                if (oObjEndTerminate.IdSubProPetri == 0)
                                {
                                    oObjEndTerminate.IdSubProPetri = DesignerBPMNElement.GetIdLastElement(ParentShape.ParentShape.ModelElement as DesignerModel);
                                }
                                Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
                                Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
                                
                                oObjEndTerminate.Name = global::TeldeRa.Properties.Resource.zFin + oObjEndTerminate.Identity.ToString();

                                oObjEndTerminateShapePrt.Associate(oObjEndTerminate);
                                ConditionsReferencesEndEvents oObjConditionsReferencesEndTerminate = new ConditionsReferencesEndEvents(oObjConditionOR, oObjEndTerminate);
                                oObjcnnConditionToEndTerminate.Associate(oObjConditionsReferencesEndTerminate);

                                this.ParentShape.NestedChildShapes.Add(oObjcnnConditionToEndTerminate);
                                this.ParentShape.NestedChildShapes.Add(oObjEndTerminateShapePrt);

                                PoolsHasEndEvents oObjPoolsHasEndTerminate = new PoolsHasEndEvents((Pools)(this.ParentShape.ModelElement), oObjEndTerminate);

                                oObjEndTerminateShapePrt.IsExpanded = true;
                                oObjEndTerminateShapePrt.AbsoluteBounds = new RectangleD(xCoordenada, yCoordenada + 0.4, 0.3, 0.3);
                                #endregion
                                break;
                        }
                        // Commits everything created above; an unmatched caption commits an empty
                        // transaction.
                        t.Commit();
                    }

                    // The menu that raised the event is closed and disposed after the commit. A
                    // new one is built on each decorator click, so nothing reuses this one.
                    ContextMenuStrip myMenu = sender as ContextMenuStrip;
                    using (myMenu)
                    {
                        myMenu.Close();
                    }
                }
                catch (Exception)
                {
                    // On failure any transaction still open is committed; the one opened above has
                    // already been rolled back by its using block.
                    if (oObjConditionOR.Store.TransactionManager.CurrentTransaction != null)
                    {
                        oObjConditionOR.Store.TransactionManager.CurrentTransaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Evento que muestra la ventana de configuracion de elemento OR Gateway.
        /// </summary>
        /// <param name="sender"> Objecto que lanza el evento. </param>
        /// <param name="e"> informacion referente al evento. </param>
        void ORShape_DoubleClick(object sender, DiagramPointEventArgs e)
        {
   

            // Like the single click, the double click acts only while the view's cursor is
            // SizeAll, matched through its ToString text.
            if (e.DiagramClientView.Cursor.ToString() == "[Cursor: SizeAll]")
            {
                // The diagram is saved once through SaveStore, with PetriDeleteNodes at 0 and
                // SaveWithOutParser written false just before. Afterwards PetriDeleteNodes goes to
                // 1 and SaveWithOutParser is written false again. Each write runs in its own short
                // transaction, with undo enabled only while that transaction is open.
                ValidationContext oObjValidationContext = new ValidationContext(ValidationCategories.Menu, ParentShape.ParentShape.ModelElement);
                ((TeldeRaDiagram)(ParentShape.ParentShape)).PetriDeleteNodes = 0;

                this.Store.UndoManager.UndoState = UndoState.Enabled;
                this.Store.TransactionManager.BeginTransaction("or - double click");
                ((DesignerModel)(((TeldeRaDiagram)(ParentShape.ParentShape)).ModelElement)).SaveWithOutParser = false;
                this.Store.TransactionManager.CurrentTransaction.Commit();
                this.Store.UndoManager.UndoState = UndoState.Disabled;

                ((TeldeRaDiagram)(ParentShape.ParentShape)).SaveStore(oObjValidationContext);
                oObjValidationContext = null;

                ((TeldeRaDiagram)(ParentShape.ParentShape)).PetriDeleteNodes = 1;
                // Second write of the pair described above, made after SaveStore with
                // PetriDeleteNodes now at 1.
                this.Store.UndoManager.UndoState = UndoState.Enabled;
                this.Store.TransactionManager.BeginTransaction("or double click");
                ((DesignerModel)(((TeldeRaDiagram)(ParentShape.ParentShape)).ModelElement)).SaveWithOutParser = false;
                this.Store.TransactionManager.CurrentTransaction.Commit();
                this.Store.UndoManager.UndoState = UndoState.Disabled;

                ISrvDesigner SrvDesigner = null;
                SrvDesigner = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;
                bool bModifyFlow = true;

                ConditionOR oConditionOR = (ConditionOR)this.ModelElement;

                
                // bModifyFlow is true when the gateway already has any outgoing activity or end
                // event. Links to other gateways are not counted here, unlike the Condition OR
                // menu case.
                if (oConditionOR.Activities.Count > 0 || oConditionOR.EndEvents.Count > 0)
                {
                    bModifyFlow = true;
                }
                else
                {
                    bModifyFlow = false;
                }
                // The dialog returns an array read by position: 0 is the description text, 1 the
                // conditions XML, 2 the arrows XML, 3 the rule states and 4 the name.
                string[] oObjResults = SrvDesigner.ShowOrConditions(this.Store, oConditionOR.Identity.ToString(), oConditionOR.Name, oConditionOR.Description, oConditionOR.NextId, oConditionOR.Id.ToString(), oConditionOR.Rules, oConditionOR.InOutProperty, bModifyFlow, oConditionOR.ArrowDescription);

                this.Store.UndoManager.UndoState = UndoState.Enabled;
                // Everything written back from the dialog happens inside this one transaction,
                // which is committed at the end of the method.
                this.Store.TransactionManager.BeginTransaction("or double click");

                // Null entries become empty strings, except a null name at index 4, which falls
                // back to the current name. Example: five nulls become four empty strings plus the
                // current name, so the name is kept and no rules are processed.
                for (int i = 0; i <= (oObjResults.Length) - 1; i++)
                { if (oObjResults[i] == null) { oObjResults[i] = ""; if (i == 4) { oObjResults[i] = oConditionOR.Name; } } }

                // The description goes through SetMultiLanguageDescription for Spanish and is then
                // wrapped in Description and Languages elements, the same envelope the
                // documentation path uses.
                oConditionOR.Description = "<" + "Description><Languages>" + SrvDesigner.SetMultiLanguageDescription("Spanish", oObjResults[0]) + "</Languages></Description>";
                oConditionOR.Name = oObjResults[4];

                DesignerModel oObjDesignerModelRoot = ((TeldeRaDiagram)(ParentShape.ParentShape)).ModelElement as DesignerModel;

                XmlDocument xmlProject, xmldocPBPRootModel;
                String newConditions;
                XmlNode xmlConditionNewNode;
                XmlDocument xmlArrows;
                // Rules are rewritten only when the dialog returned conditions XML. An empty entry
                // 1 leaves Rules, RulesStates and ArrowDescription as they were.
                if (oObjResults[1] != "")
                {
                    xmlProject = new XmlDocument();
                    xmldocPBPRootModel = new XmlDocument();
                    newConditions = "";
                    // Entry 1 must be well-formed XML with a Conditions root, because LoadXml
                    // throws on anything else.
                    xmlProject.LoadXml(oObjResults[1]);
                    if (!String.IsNullOrEmpty(oObjDesignerModelRoot.PBPScheme))
                        xmldocPBPRootModel.LoadXml(oObjDesignerModelRoot.PBPScheme);

                    // Only Condition nodes that have an ElementGuid child are kept, and their full
                    // markup is concatenated in document order into newConditions. All other nodes
                    // are dropped from the saved rules.
                    foreach (XmlNode xmlConditionNode in xmlProject.SelectNodes("Conditions/Condition"))
                    {
                        if (xmlConditionNode.SelectSingleNode("ElementGuid") != null)
                        {
                            newConditions += xmlConditionNode.OuterXml;
                            xmlArrows = new XmlDocument();
                            if (oObjResults[2] != "")
                                xmlArrows.LoadXml(oObjResults[2]);
                            // The arrow block sits inside the Condition loop, so it runs once per
                            // kept Condition node and assigns the same descriptions each time.
                            // With no kept node, or with an empty entry 2, no arrow description
                            // changes.
                            if (oObjResults[2] != "")
                            {
                                // Each outgoing relationship type is scanned across the whole
                                // store and filtered to links whose source is this gateway. An
                                // Arrow node matches when its ActGuid text equals the target's
                                // Guid.ToString(), the default lower-case hyphenated form, and its
                                // Des text then becomes the link's Description.
                                foreach (ConditionsReferencesActivities Arrows in this.Store.ElementDirectory.FindElements<ConditionsReferencesActivities>(false))
                                {
                                    if (Arrows.Condition.Id == oConditionOR.Id)
                                    {
                                        foreach (XmlNode xmlActivityNode in xmlArrows.SelectNodes("//Arrow"))
                                        {
                                            Guid ActGuid = Arrows.Activitite.Id;
                                            if (ActGuid.ToString() == xmlActivityNode.SelectSingleNode("ActGuid").InnerText)
                                            {
                                                Arrows.Description = xmlActivityNode.SelectSingleNode("Des").InnerText;
                                            }
                                        }
                                    }
                                }

                                // Links to other gateways are matched the same way, through the
                                // target gateway's Id.
                                foreach (ConditionsReferencesCondition ArrowsCondition in this.Store.ElementDirectory.FindElements<ConditionsReferencesCondition>(false))
                                {
                                    if (ArrowsCondition.SourceConditions.Id == oConditionOR.Id)
                                    {
                                        foreach (XmlNode xmlActivityNode in xmlArrows.SelectNodes("//Arrow"))
                                        {
                                            Guid ActGuid = ArrowsCondition.TargetConditions.Id;
                                            if (ActGuid.ToString() == xmlActivityNode.SelectSingleNode("ActGuid").InnerText)
                                            {
                                                ArrowsCondition.Description = xmlActivityNode.SelectSingleNode("Des").InnerText;
                                            }
                                        }
                                    }
                                }

                                // Subprocess links are matched through the subprocess Id.
                                foreach (ConditionsReferencesSubproConditions ArrowsSUPR in this.Store.ElementDirectory.FindElements<ConditionsReferencesSubproConditions>(false))
                                {
                                    if (ArrowsSUPR.ConditionSubpro.Id == oConditionOR.Id)
                                    {
                                        foreach (XmlNode xmlActivityNode in xmlArrows.SelectNodes("//Arrow"))
                                        {
                                            Guid ActGuid = ArrowsSUPR.SubproCondition.Id;
                                            if (ActGuid.ToString() == xmlActivityNode.SelectSingleNode("ActGuid").InnerText)
                                            {
                                                ArrowsSUPR.Description = xmlActivityNode.SelectSingleNode("Des").InnerText;
                                            }
                                        }
                                    }
                                }

                                // Links to output entities are matched through the entity Id.
                                foreach (ConditionsReferencesOutputEntities ArrowsTasks in this.Store.ElementDirectory.FindElements<ConditionsReferencesOutputEntities>(false))
                                {
                                    if (ArrowsTasks.Conditions.Id == oConditionOR.Id)
                                    {
                                        foreach (XmlNode xmlActivityNode in xmlArrows.SelectNodes("//Arrow"))
                                        {
                                            Guid ActGuid = ArrowsTasks.OutputEntity.Id;
                                            if (ActGuid.ToString() == xmlActivityNode.SelectSingleNode("ActGuid").InnerText)
                                            {
                                                ArrowsTasks.Description = xmlActivityNode.SelectSingleNode("Des").InnerText;
                                            }
                                        }
                                    }
                                }

                                // Links to end events are matched through the end event Id.
                                foreach (ConditionsReferencesEndEvents ArrowsTasks in this.Store.ElementDirectory.FindElements<ConditionsReferencesEndEvents>(false))
                                {
                                    if (ArrowsTasks.Conditions.Id == oConditionOR.Id)
                                    {
                                        foreach (XmlNode xmlActivityNode in xmlArrows.SelectNodes("//Arrow"))
                                        {
                                            if (ArrowsTasks.EndEvent.Id.ToString() == xmlActivityNode.SelectSingleNode("ActGuid").InnerText)
                                            {
                                                ArrowsTasks.Description = xmlActivityNode.SelectSingleNode("Des").InnerText;
                                            }
                                        }
                                    }
                                }
                            }
                            xmlArrows = null;
                        }
                    }

                    // The chained assignment puts newConditions into the Conditions node's
                    // InnerText and also stores the same raw string in entry 1, since a C#
                    // assignment yields the value assigned rather than re-reading InnerText.
                    oObjResults[1] = xmlProject.SelectSingleNode("Conditions").InnerText = newConditions.ToString();

                    // Rules wraps the kept conditions in a fresh Conditions root. Example: two
                    // kept nodes <Condition>a</Condition> and <Condition>b</Condition> give
                    // '<Conditions><Condition>a</Condition><Condition>b</Condition></Conditions>'.
                    oConditionOR.Rules = "<Conditions>" + oObjResults[1] + "</Conditions>";
                    oConditionOR.RulesStates = oObjResults[3];

                    // ArrowDescription is replaced only when the dialog returned arrow XML, so an
                    // empty entry keeps the previous text.
                    if (oObjResults[2] != "")
                    {
                        oConditionOR.ArrowDescription = oObjResults[2];
                    }

                    xmlProject = null;
                    xmldocPBPRootModel = null;
                }

                // Commits the transaction opened after the dialog, saving name, description and
                // any rule changes together, then turns undo off again.
                this.Store.TransactionManager.CurrentTransaction.Commit();
                this.Store.UndoManager.UndoState = UndoState.Disabled;
                SrvDesigner = null;
                oConditionOR = null;
            }
        }

       


        /// <summary>
        /// Evento que se encarga de darle identificador a la ventana or Gateway.
        /// </summary>
        /// <param name="e"> Informacion referente al evento. </param>
        public override void OnPaintShape(DiagramPaintEventArgs e)
        {
            int Identity = 0;
            // Every paint first commits any transaction still open on the store and turns undo
            // off, so the numbering below begins its own transaction rather than running inside
            // one left open elsewhere.
            if (this.Store.TransactionManager.CurrentTransaction != null)
            {
                this.Store.TransactionManager.CurrentTransaction.Commit();
                this.Store.UndoManager.UndoState = UndoState.Disabled;
            }

            try
            {
                // Numbers a gateway that was just placed by drag and drop. The element inspected
                // is the view's drag-drop target, not necessarily this shape's own element, and
                // only a ConditionOR whose Identity prints as '0' is changed. Example: a dropped
                // gateway with Identity 0 gets the next 'ConditionOR' identity, say 5, and the OR
                // condition prefix plus '5' as its name.
                if (e.View != null)
                {
                    if (e.View.InvokeDragDropTarget != null)
                    {
                        if (e.View.InvokeDragDropTarget.ModelElement != null)
                        {
                            ConditionOR oConditionOR = e.View.InvokeDragDropTarget.ModelElement as ConditionOR;
                            if (oConditionOR != null)
                            {
                                if (oConditionOR.Identity.ToString() == "0")
                                {
                                    Identity = DesignerBPMNElement.GetNewLastIdentity("ConditionOR");
                                    this.Store.UndoManager.UndoState = UndoState.Enabled;
                                    // This transaction is committed a few lines below, once
                                    // identity, name, InOutProperty and Petri ids are set. An
                                    // exception in between leaves it open until the commit at the
                                    // top of the next paint.
                                    this.Store.TransactionManager.BeginTransaction("SetConditionORIdentity - or");
                                    Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
                                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);

                                    oConditionOR.Identity = Identity;
                                    oConditionOR.Name = global::TeldeRa.Properties.Resource.zCondicionOr + Identity.ToString();

                                    // A null or empty InOutProperty defaults to 'IN'; an existing
                                    // value is kept.
                                    if (oConditionOR.InOutProperty == null || oConditionOR.InOutProperty == "")
                                    {
                                        oConditionOR.InOutProperty = "IN";
                                    }
                                    // Petri ids are filled only while they are 0, from the diagram
                                    // model two levels up, as in the menu cases.
                                    if ((oConditionOR.IdSttPetri) == 0)
                                    {
                                        oConditionOR.IdSttPetri = DesignerBPMNElement.GetIdLastElement(ParentShape.ParentShape.ModelElement as DesignerModel);
                                    }
                                    if ((oConditionOR.IdSubProPetri) == 0)
                                    {
                                        oConditionOR.IdSubProPetri = DesignerBPMNElement.GetIdLastElement(ParentShape.ParentShape.ModelElement as DesignerModel);
                                    }

                                    if ((oConditionOR.IdActPetri) == 0)
                                    {
                                        oConditionOR.IdActPetri = DesignerBPMNElement.GetIdLastElement(ParentShape.ParentShape.ModelElement as DesignerModel);
                                    }

                                    this.Store.TransactionManager.CurrentTransaction.Commit();
                                    this.Store.UndoManager.UndoState = UndoState.Disabled;
                                }
                            }
                            oConditionOR = null;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Any exception inside the try is swallowed, so the base painting still runs after a
            // failure in the numbering.
            base.OnPaintShape(e);
        }

	}
}
