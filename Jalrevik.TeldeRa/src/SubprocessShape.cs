/*
 * Gives the Sub-Process shape of the TeldeRa BPMN diagram its interactive behaviour and keeps each
 * shape tied to an Identity-Name.pbpx file in the open solution. The constructor attaches the
 * click and double-click handlers. A click on the shape body opens a documentation dialog from a
 * package service and writes the result back to the element the dialog names. A click on the
 * decorator of an empty sub-process pops up a menu whose ItemClicked handler creates the next
 * linked element, its shape and its connector in one transaction. Painting removes shapes whose
 * file can no longer be found and finishes setting up a freshly dropped sub-process. Deleting asks
 * for confirmation, then removes this sub-process's file and, depth first, the child files found
 * in the Sub-Processes folders whose recorded parent id matches.
 */
using System;


using System.ComponentModel;

using System.Diagnostics;

using System.Drawing;

using System.Drawing.Design;

using Microsoft.VisualStudio.Modeling;

using Microsoft.VisualStudio.Modeling.Diagrams;

using System.Threading;

using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Resources;
using System.IO;

using System.Runtime.CompilerServices;

using Microsoft.VisualStudio;

using Microsoft.VisualStudio.Shell;

using Microsoft.VisualStudio.Shell.Interop;

using EnvDTE;
using Thread = System.Threading.Thread;

using anchor = Microsoft.VisualStudio.Modeling.Diagrams.AnchoringBehavior.Edge;
using Microsoft.VisualStudio.Modeling.Diagrams.GraphObject;
using BPMNDesignerPackages.Service;

using Microsoft.Win32;


namespace Jalrevik.TeldeRa
{
    ///<summary>
    ///Represents the shape used by SubprocessShape in the domain model diagram.
    ///</summary>
    [CLSCompliant(true)]
    public partial class SubprocessShape : SubprocessShapeBase
    {
        ///<summary>
        ///Initializes a new instance of <see cref="SubprocessShape"/>.
        ///</summary>
        ///<param name="store">The <see cref="Store"/> where the new element is to be created.</param>
        ///<param name="propertyAssignments">An optional list of property assignments for the new element.</param>
        [CLSCompliant(true)]
        public SubprocessShape(Store store, params PropertyAssignment[] propertyAssignments)
            : this(store != null ? store.DefaultPartition : null, propertyAssignments)
        {
        }

        ///<summary>
        ///Initializes a new instance of <see cref="SubprocessShape"/>.
        ///</summary>
        ///<param name="partition">The <see cref="Partition"/> where the new element is to be created.</param>
        ///<param name="propertyAssignments">An optional list of property assignments for the new element.</param>
        public SubprocessShape(Partition partition, params PropertyAssignment[] propertyAssignments)
            : base(partition, propertyAssignments)
        {
            
            
            // Both handlers are attached per instance, and the Store constructor chains to this
            // one. So every shape built through either constructor reacts to clicks the same way,
            // including shapes created from the menu below.
            this.Click += new DiagramPointEventHandler(SubprocessShape_Click);
            this.DoubleClick += new DiagramPointEventHandler(SubprocessShape_DoubleClick);
            
            
        }

        /// <summary>
        /// Handles two different click targets. A hit on the shape body while the cursor shows
        /// SizeAll opens the documentation dialog. A hit on a DecoratorHostShape opens a menu for
        /// adding the next element after this sub-process.
        /// </summary>
        private void SubprocessShape_Click(object sender, DiagramPointEventArgs e)
        {
            // The type is compared exactly, so a subclass of DecoratorHostShape would take this
            // body branch rather than the menu branch.
            if (e.HitDiagramItem.Shape.GetType() != typeof(DecoratorHostShape))
            {
                //Evento Click, Ventana de Documentación
                Subprocess subproc = e.HitDiagramItem.Shape.ModelElement as Subprocess;
                // The hit shape's element must be a Subprocess; with any other element type the
                // click does nothing.
                if (subproc != null)
                {
                    // The documentation dialog opens only while the view cursor is SizeAll, so
                    // clicks made with any other cursor showing fall through without effect.
                    if (e.DiagramClientView.Cursor == Cursors.SizeAll)
                    {
                        // The designer service is fetched from the package's global service
                        // provider under the SSrvDesigner key and used through ISrvDesigner; when
                        // it is not available the click ends here.
                        ISrvDesigner ISrv = (ISrvDesigner)Package.GetGlobalService(typeof(SSrvDesigner));
                        if (ISrv != null)
                        {
                            // The dialog receives the store and this sub-process's id,
                            // documentation, the kind label Sub-Process, its Identity and its
                            // Name. The returned array is read below as: entry 0 is the id of the
                            // element to update, entry 1 is the documentation body, entry 2 is the
                            // element kind. The element written may therefore be a different one
                            // from the clicked sub-process.
                            string[] astrRes = ISrv.ShowDocumentatioSection(this.Store, subproc.Id, subproc.Documentation, "Sub-Process", subproc.Identity, subproc.Name);
                            // Only a result whose first entry differs from the Guid.Empty string
                            // is written back; otherwise nothing in the store changes and the undo
                            // state is left as it was.
                            if (astrRes[0].ToString() != Guid.Empty.ToString())
                            {
                                // Undo is switched off before the transaction and switched on
                                // again after its commit, so the documentation write is not
                                // recorded on the undo stack.
                                this.Store.UndoManager.UndoState = UndoState.Disabled;
                                using (Transaction t = this.Store.TransactionManager.BeginTransaction())
                                {
                                    // The first entry must be a GUID string that Guid can parse;
                                    // the parse sits outside the try below, so that try does not
                                    // cover a malformed value.
                                    Guid oElementId = new Guid(astrRes[0]);
                                    try
                                    {
                                        // The body is wrapped before it is stored; for example a
                                        // body X is stored as
                                        // <Description><Languages>X</Languages></Description>.
                                        astrRes[1] = "<Description><Languages>" + astrRes[1] + "</Languages></Description>";

                                        // The kind is lower-cased first, so the dialog may return
                                        // it in any letter case. Each case looks the id up in the
                                        // store's element directory, casts the result to the
                                        // matching class and sets its documentation property; for
                                        // Pools that property is named Document. A kind that is
                                        // not listed changes no element, but the transaction is
                                        // still committed.
                                        switch (astrRes[2].ToLower())
                                        {
                                            case "activity":
                                                Activities oActivity = (Activities)this.Store.ElementDirectory.FindElement(oElementId);
                                                oActivity.Documentation = astrRes[1];
                                                break;
                                            case "conditionand":
                                                ConditionAND oConditionAnd = (ConditionAND)this.Store.ElementDirectory.FindElement(oElementId);
                                                oConditionAnd.Documentation = astrRes[1];
                                                break;
                                            case "pools":
                                                Pools oPool = (Pools)this.Store.ElementDirectory.FindElement(oElementId);
                                                oPool.Document = astrRes[1];
                                                break;
                                            case "conditionor":
                                                ConditionOR oConditionOr = (ConditionOR)this.Store.ElementDirectory.FindElement(oElementId);
                                                oConditionOr.Documentation = astrRes[1];
                                                break;
                                            case "startnormal":
                                                StartNormal oStartNormal = (StartNormal)this.Store.ElementDirectory.FindElement(oElementId);
                                                oStartNormal.Documentation = astrRes[1];
                                                break;
                                            case "startlink":
                                                StartLink oStartLink = (StartLink)this.Store.ElementDirectory.FindElement(oElementId);
                                                oStartLink.Documentation = astrRes[1];
                                                break;
                                            case "endlink":
                                                EndLink oEndLink = (EndLink)this.Store.ElementDirectory.FindElement(oElementId);
                                                oEndLink.Documentation = astrRes[1];
                                                break;
                                            case "endterminate":
                                                EndTerminate oEndTerminate = (EndTerminate)this.Store.ElementDirectory.FindElement(oElementId);
                                                oEndTerminate.Documentation = astrRes[1];
                                                break;
                                            case "eventintermediaterule":
                                                EventIntermediateRULE oRuleEvent = (EventIntermediateRULE)this.Store.ElementDirectory.FindElement(oElementId);
                                                oRuleEvent.Documentation = astrRes[1];
                                                break;
                                            case "eventintermediatemsg":
                                                EventIntermediateMSG oMsgEvent = (EventIntermediateMSG)this.Store.ElementDirectory.FindElement(oElementId);
                                                oMsgEvent.Documentation = astrRes[1];
                                                break;
                                            case "eventintermediatemail":
                                                EventIntermediateMAIL oMailEvent = (EventIntermediateMAIL)this.Store.ElementDirectory.FindElement(oElementId);
                                                oMailEvent.Documentation = astrRes[1];
                                                break;
                                            case "telderadiagram":
                                                DesignerModel oDesignerModel = (DesignerModel)this.Store.ElementDirectory.FindElement(oElementId);
                                                oDesignerModel.Documentation = astrRes[1];
                                                break;
                                            // This label matches the one passed to the dialog
                                            // above, so editing the clicked sub-process itself
                                            // ends up in this case.
                                            case "sub-process":
                                                Subprocess oSubprocess = (Subprocess)this.Store.ElementDirectory.FindElement(oElementId);
                                                oSubprocess.Documentation = astrRes[1];
                                                break;
                                        }
                                    }
                                    catch 
                                    {
                                    }


                                    // The commit runs whether or not any case matched.
                                    t.Commit();
                                }
                                this.Store.UndoManager.UndoState = UndoState.Enabled;
                            }
                        }
                    }
                }
            }
            else
            {
                // For a decorator hit, the decorator's grandparent in the diagram item chain is
                // taken as the sub-process shape; if that shape's element is not a Subprocess
                // nothing happens.
                Subprocess SelectedModelElement = e.HitDiagramItem.Parent.Parent.Shape.ModelElement as Subprocess;
                //Evento Click, Menu de Selección, Solamente en Sub-Procesos sin nada contenido
                if (SelectedModelElement != null
                    && SelectedModelElement.Activities == null
                    && SelectedModelElement.Conditions == null
                    && SelectedModelElement.EndEvent == null
                    && SelectedModelElement.TargetSubprocess == null)
                {
                    // A new menu is built on every such click. The item texts double as the keys
                    // that wMenu_ItemClicked switches on, so a label changed here must be changed
                    // there too.
                    ContextMenuStrip wMenu = new ContextMenuStrip();
                    wMenu.Hide();
                    wMenu.Items.Clear();
                    wMenu.Items.Add("Activity", new System.Drawing.Bitmap(global::TeldeRa.Properties.Resource.ToActivity));
                    wMenu.Items.Add("Script Task", new System.Drawing.Bitmap(global::TeldeRa.Properties.Resource.ToScriptTask));
                    wMenu.Items.Add("Sub-Process", new System.Drawing.Bitmap(global::TeldeRa.Properties.Resource.ToSubprocess));
                    wMenu.Items.Add("Condition OR", new System.Drawing.Bitmap(global::TeldeRa.Properties.Resource.ToOR));
                    wMenu.Items.Add("Condition AND", new System.Drawing.Bitmap(global::TeldeRa.Properties.Resource.ToAND));
                    // End and End Link are offered only when the diagram's DesignerModel has an
                    // empty SubprocessId; with any other id the menu ends with the two condition
                    // items.
                    if (((DesignerModel)this.Diagram.ModelElement).SubprocessId == Guid.Empty)
                    {                        
                        wMenu.Items.Add("End", new System.Drawing.Bitmap(global::TeldeRa.Properties.Resource.ToEnd));
                        wMenu.Items.Add("End Link", new System.Drawing.Bitmap(global::TeldeRa.Properties.Resource.ToEndLink));
                    }
                    // The menu opens at the screen cursor position, not at the diagram point of
                    // the click.
                    wMenu.Show(Cursor.Position);
                    // ItemClicked is attached after Show. The handler closes and disposes the menu
                    // once its transaction has committed.
                    wMenu.ItemClicked += wMenu_ItemClicked;
                }
            }
        }

        /// <summary>
        /// Double-click on the body opens the .pbpx project item that belongs to this sub-process
        /// and then sets the LoadMainProcess flag on the diagram; decorator hits are ignored.
        /// </summary>
        private void SubprocessShape_DoubleClick(object sender, DiagramPointEventArgs e)
        {
            if (e.HitDiagramItem.Shape.GetType() != typeof(DecoratorHostShape))
            {
                // The automation DTE object comes from the package's global services. Without it
                // the file is not opened, but the flag below is still set.
                DTE wdte = Package.GetGlobalService(typeof(DTE)) as DTE;
                if (wdte != null)
                {
                    // The window found under that GUID must expose a UIHierarchy object. The
                    // variable is only used as a gate: the file opens only when that cast
                    // succeeds.
                    UIHierarchy wSolutionExplorer = wdte.Windows.Item("{3AE79031-E1BC-11D0-8F78-00A0C9110057}").Object as UIHierarchy;
                    if (wSolutionExplorer != null)
                    {
                        // The sender is cast to SubprocessShape, and its element is read as the
                        // broader DesignerBPMNElement, whose Identity and Name build the file
                        // name.
                        DesignerBPMNElement SelectedModelElement = ((SubprocessShape)sender).ModelElement as DesignerBPMNElement;
                        if (SelectedModelElement != null)
                        {
                            // File names follow the pattern Identity-Name.pbpx; for Identity 4 and
                            // Name Sub4 the search is for 4-Sub4.pbpx. OnBeforePaint and
                            // DeleteSubprocessNode build the same name, and a Name that no longer
                            // matches any file makes OnBeforePaint delete the shape.
                            string name = String.Format("{0}-{1}.pbpx", SelectedModelElement.Identity, SelectedModelElement.Name);
                            ProjectItem wProjectItem = wdte.Solution.FindProjectItem(name);
                            if (wProjectItem != null)
                            {
                                // Open returns the document window, which is then brought to the
                                // front.
                                Window wWindow = wProjectItem.Open("{00000000-0000-0000-0000-000000000000}");
                                wWindow.Activate();
                            }
                        }
                    }
                }

                // LoadMainProcess is set to 1 on the diagram two shape levels up, in its own
                // transaction with undo off. The commit goes through CurrentTransaction because
                // the object returned by BeginTransaction is not kept.
                this.Store.UndoManager.UndoState = UndoState.Disabled;
                this.Store.TransactionManager.BeginTransaction("SubprocessShape_DoubleClick");
                ((TeldeRaDiagram)this.ParentShape.ParentShape).LoadMainProcess = 1;
                this.Store.TransactionManager.CurrentTransaction.Commit();
                this.Store.UndoManager.UndoState = UndoState.Enabled;
            }
        }

        private void wMenu_MouseLeave(object sender, EventArgs e)
        {
            ContextMenuStrip wMenu = sender as ContextMenuStrip;
            if (wMenu != null)
            {
                System.Threading.Thread.Sleep(1000);
                wMenu.Close();
                wMenu.Dispose();
            }
        }

        /// <summary>
        /// Creates the element picked in the decorator menu and links it after this sub-process.
        /// Each case builds three objects in the same store: the connector shape, the node shape
        /// and the domain element. It then gives the element a new Identity and name, binds the
        /// shapes to their elements, adds the reference relationship from the sub-process, nests
        /// both shapes in the pool shape holding this one, and records the element in that pool.
        /// </summary>
        private void wMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The handler was attached on this instance, so the new element follows the
            // sub-process whose decorator was clicked, and that sub-process is the source of every
            // link created below.
            if (this.ModelElement != null)
            {
                Subprocess MyEventModelElement = this.ModelElement as Subprocess;
                if (MyEventModelElement != null)
                {
                    // An empty assignment array means every new element and shape starts with its
                    // domain defaults.
                    PropertyAssignment[] properties = new PropertyAssignment[0];
                    try
                    {
                        // The new shape's top-left corner comes from this shape's BoundingBox: the
                        // same X, and a Y 0.4 below its bottom edge. For a box at (2.0, 1.0) with
                        // height 0.55, dY is 1.55 and the new shape is placed at (2.0, 1.95).
                        double dX = this.BoundingBox.Location.X;
                        double dY = this.BoundingBox.Location.Y + this.BoundingBox.Height;
                        // Everything the cases create, plus the transition update after the
                        // switch, goes into this one transaction. An exception before Commit
                        // leaves it uncommitted when the using block disposes it, so none of the
                        // new objects remain.
                        using (Transaction tLoadModel = MyEventModelElement.Store.TransactionManager.BeginTransaction())
                        {
                            // ToolStripItem.ToString returns the item's Text. These labels must
                            // therefore match the ones added in SubprocessShape_Click exactly,
                            // including case and hyphen.
                            switch (e.ClickedItem.ToString())
                            {
                                case "Activity":
                                    cnnSubproToActivity MyLinkSubproToActivity = new cnnSubproToActivity(MyEventModelElement.Store, properties);
                                    ActivityComShape MyActivitySub = new ActivityComShape(MyEventModelElement.Store, properties);
                                    Activities MyItem = new Activities(MyEventModelElement.Store, properties);
                                    // GetNewLastIdentity is keyed by the element kind name, and
                                    // the number it returns becomes part of the visible name
                                    // below.
                                    MyItem.Identity = DesignerBPMNElement.GetNewLastIdentity(DesignerBPMNElement.enmGetElement.Activity.ToString());
                                    // The three Petri ids are filled from GetIdLastElement on the
                                    // diagram's DesignerModel only while they are still 0, so any
                                    // value already present on the new element is kept.
                                    if (MyItem.IdActPetri == 0)
                                        MyItem.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);
                                    if (MyItem.IdSttPetri == 0)
                                        MyItem.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);
                                    if (MyItem.IdSubProPetri == 0)
                                        MyItem.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);

                                    // The thread cultures are forced to es-ES before the resource
                                    // prefix is read, so the generated name uses the Spanish
                                    // resource text. This setting stays on the thread after the
                                    // handler returns.
                                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
                                    // Names are the resource prefix plus the Identity; with
                                    // Identity 5 the name is the zActividad text followed by 5.
                                    MyItem.Name = global::TeldeRa.Properties.Resource.zActividad + MyItem.Identity.ToString();
                                    // InsideCondition and AndGuid are copied unchanged from the
                                    // sub-process onto the new activity.
                                    MyItem.InsideCondition = MyEventModelElement.InsideCondition;
                                    MyItem.AndGuid = MyEventModelElement.AndGuid;
                                    MyActivitySub.Associate(MyItem);
                                    // Creating the relationship instance links the sub-process to
                                    // the new activity in the model. The connector shape is then
                                    // bound to that link, not to either end.
                                    SubprocessReferencesActivities MyReferenceActivity = new SubprocessReferencesActivities(MyEventModelElement, MyItem);
                                    MyLinkSubproToActivity.Associate(MyReferenceActivity);
                                    // Shapes are added to the pool shape that holds this shape.
                                    this.ParentShape.NestedChildShapes.Add(MyLinkSubproToActivity);
                                    this.ParentShape.NestedChildShapes.Add(MyActivitySub);
                                    // Constructing PoolsHasDesignerBPMNElements records the
                                    // element in the pool whose shape contains this one; the cast
                                    // requires the parent shape's element to be a Pools. The
                                    // instance itself is not used again.
                                    PoolsHasDesignerBPMNElements MyPoolElement = new PoolsHasDesignerBPMNElements((Pools)ParentShape.ModelElement, MyItem);
                                    MyActivitySub.IsExpanded = true;
                                    // Activities and sub-processes are 1.22 by 0.55; the
                                    // conditions and end events below use 0.3 by 0.3.
                                    MyActivitySub.AbsoluteBounds = new RectangleD(dX, dY + 0.4, 1.22, 0.55);
                                    break;
                                // Script Task differs from Activity in a few ways: it uses the
                                // ActivityFlowShape class, it is marked Automatic with WWFLaunch
                                // set, and it takes the zScriptTask name prefix. The Petri ids and
                                // links are built the same way.
                                case "Script Task":
                                    cnnSubproToActivity MyLinkSubproToActivityTask = new cnnSubproToActivity(MyEventModelElement.Store, properties);
                                    ActivityFlowShape MyActivitySubTask = new ActivityFlowShape(MyEventModelElement.Store, properties);
                                    Activities MyItemTask = new Activities(MyEventModelElement.Store, properties);
                                    MyItemTask.Identity = DesignerBPMNElement.GetNewLastIdentity(DesignerBPMNElement.enmGetElement.Activity.ToString());
                                    if (MyItemTask.IdActPetri == 0)
                                        MyItemTask.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);
                                    if (MyItemTask.IdSttPetri == 0)
                                        MyItemTask.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);
                                    if (MyItemTask.IdSubProPetri == 0)
                                        MyItemTask.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);
                                    MyItemTask.Type = ActivityType.Automatic;
                                    MyItemTask.WWFLaunch = true;

                                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
                                    MyItemTask.Name = global::TeldeRa.Properties.Resource.zScriptTask + MyItemTask.Identity.ToString();
                                    MyItemTask.InsideCondition = MyEventModelElement.InsideCondition;
                                    MyItemTask.AndGuid = MyEventModelElement.AndGuid;
                                    MyActivitySubTask.Associate(MyItemTask);
                                    SubprocessReferencesActivities MyReferenceActivityTask = new SubprocessReferencesActivities(MyEventModelElement, MyItemTask);
                                    MyLinkSubproToActivityTask.Associate(MyReferenceActivityTask);
                                    this.ParentShape.NestedChildShapes.Add(MyLinkSubproToActivityTask);
                                    this.ParentShape.NestedChildShapes.Add(MyActivitySubTask);
                                    PoolsHasDesignerBPMNElements MyPoolElementTask = new PoolsHasDesignerBPMNElements((Pools)ParentShape.ModelElement, MyItemTask);
                                    MyActivitySubTask.IsExpanded = true;
                                    MyActivitySubTask.AbsoluteBounds = new RectangleD(dX, dY + 0.4, 1.22, 0.55);
                                    break;
                                // The new sub-process is linked through
                                // SubprocessReferencesTargetSubprocess, and its shape is a
                                // SubprocessShape, so it gets the same click handlers. Unlike the
                                // other cases it sets no Petri ids here, and it adds the node
                                // shape before the connector.
                                case "Sub-Process":
                                    cnnSubproToSubpro MyLinkSubproToSubproSub = new cnnSubproToSubpro(MyEventModelElement.Store, properties);
                                    SubprocessShape MySubprocessSub = new SubprocessShape(MyEventModelElement.Store, properties);
                                    Subprocess MySubItem = new Subprocess(MyEventModelElement.Store, properties);
                                    // The kind key is the literal Sub-Process, the same key that
                                    // OnPaintShape uses for dropped sub-processes.
                                    MySubItem.Identity = DesignerBPMNElement.GetNewLastIdentity("Sub-Process");
                                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
                                    MySubItem.Name = global::TeldeRa.Properties.Resource.zSubprocess + MySubItem.Identity.ToString();
                                    MySubItem.InsideCondition = MyEventModelElement.InsideCondition;
                                    MySubItem.AndGuid = MyEventModelElement.AndGuid;
                                    MySubprocessSub.Associate(MySubItem);
                                    SubprocessReferencesTargetSubprocess MyReferenceSubprocessSub = new SubprocessReferencesTargetSubprocess(MyEventModelElement, MySubItem);
                                    MyLinkSubproToSubproSub.Associate(MyReferenceSubprocessSub);
                                    this.ParentShape.NestedChildShapes.Add(MySubprocessSub);
                                    this.ParentShape.NestedChildShapes.Add(MyLinkSubproToSubproSub);
                                    PoolsHasDesignerBPMNElements MyPoolElementSub = new PoolsHasDesignerBPMNElements((Pools)ParentShape.ModelElement, MySubItem);
                                    MySubprocessSub.IsExpanded = true;
                                    MySubprocessSub.AbsoluteBounds = new RectangleD(dX, dY + 0.4, 1.22, 0.55);
                                    // CreateSubprocess receives the new element and the diagram
                                    // model's ParentLevel. OnPaintShape makes the same call for a
                                    // dropped sub-process, so both ways of adding one go through
                                    // it.
                                    DesignerModel designerModel = (DesignerModel)this.ParentShape.ParentShape.ModelElement;
                                    if (designerModel != null)
                                    {
                                        DesignerBPMNElement.CreateSubprocess(MySubItem, designerModel.ParentLevel);
                                    }
                                    break;
                                // Conditions fill only IdSttPetri and IdSubProPetri, not
                                // IdActPetri.
                                case "Condition OR":
                                    cnnSubproToCondition MyLinkSubproToOR = new cnnSubproToCondition(MyEventModelElement.Store, properties);
                                    ORShape MyOr = new ORShape(MyEventModelElement.Store, properties);
                                    ConditionOR MyOrItem = new ConditionOR(MyEventModelElement.Store, properties);
                                    MyOrItem.Identity = DesignerBPMNElement.GetNewLastIdentity(DesignerBPMNElement.enmGetElement.ConditionOR.ToString());
                                    if (MyOrItem.IdSttPetri == 0)
                                        MyOrItem.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);
                                    if (MyOrItem.IdSubProPetri == 0)
                                        MyOrItem.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);

                                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
                                    MyOrItem.Name = global::TeldeRa.Properties.Resource.zCondicionOr + MyOrItem.Identity.ToString();
                                    MyOrItem.InOutProperty = "IN";
                                    if (MyOrItem.InOutProperty == "IN")
                                    {
                                        // With IN, the condition takes the sub-process's
                                        // InsideCondition unchanged.
                                        MyOrItem.InsideCondition = MyEventModelElement.InsideCondition;
                                    }
                                    else if ((MyOrItem.GetType().Equals(typeof(ConditionOR))))
                                    {
                                        if (MyEventModelElement.InsideCondition != "")
                                        {
                                            if (MyEventModelElement.InsideCondition.ToString().Substring(MyEventModelElement.InsideCondition.ToString().Length - 1, 1) == "A")
                                            {
                                                MyOrItem.InsideCondition = MyEventModelElement.InsideCondition.ToString().Substring(1, MyEventModelElement.InsideCondition.ToString().Length - 1);
                                            }
                                            else
                                            {
                                                MyOrItem.InsideCondition = "";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (MyEventModelElement.InsideCondition != "")
                                        {
                                            if (MyEventModelElement.InsideCondition.ToString().Substring(MyEventModelElement.InsideCondition.ToString().Length - 1, 1) == "O")
                                            {
                                                MyOrItem.InsideCondition = MyEventModelElement.InsideCondition.ToString().Substring(0, MyEventModelElement.InsideCondition.Length - 1);
                                            }
                                            else
                                            {
                                                MyOrItem.InsideCondition = "";
                                            }
                                        }
                                    }
                                    // AndGuid is copied only when the resulting InsideCondition
                                    // contains an uppercase A; for example OA copies it, while O
                                    // or an empty string does not.
                                    if (MyOrItem.InsideCondition.ToString().IndexOf("A") != -1)
                                    {
                                        MyOrItem.AndGuid = MyEventModelElement.AndGuid;
                                    }
                                    MyOr.Associate(MyOrItem);
                                    SubprocessReferencesConditions MySubproRefOR = new SubprocessReferencesConditions(MyEventModelElement, MyOrItem);
                                    MyLinkSubproToOR.Associate(MySubproRefOR);
                                    this.ParentShape.NestedChildShapes.Add(MyLinkSubproToOR);
                                    this.ParentShape.NestedChildShapes.Add(MyOr);
                                    PoolsHasDesignerBPMNElements MyPoolElementOR = new PoolsHasDesignerBPMNElements((Pools)ParentShape.ModelElement, MyOrItem);
                                    MyOr.IsExpanded = true;
                                    MyOr.AbsoluteBounds = new RectangleD(dX, dY + 0.4, 0.3, 0.3);
                                    break;
                                // The AND case mirrors the OR case, except that it also fills
                                // IdActPetri when it is 0.
                                case "Condition AND":
                                    cnnSubproToCondition MyLinkSubproToAND = new cnnSubproToCondition(MyEventModelElement.Store, properties);
                                    ANDShape MyAnd = new ANDShape(MyEventModelElement.Store, properties);
                                    ConditionAND MyAndItem = new ConditionAND(MyEventModelElement.Store, properties);
                                    MyAndItem.Identity = DesignerBPMNElement.GetNewLastIdentity(DesignerBPMNElement.enmGetElement.ConditionAND.ToString());
                                    if (MyAndItem.IdSttPetri == 0)
                                        MyAndItem.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);
                                    if (MyAndItem.IdSubProPetri == 0)
                                        MyAndItem.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);
                                    if (MyAndItem.IdActPetri == 0)
                                        MyAndItem.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);

                                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
                                    MyAndItem.Name = global::TeldeRa.Properties.Resource.zCondicionAnd + MyAndItem.Identity.ToString();
                                    MyAndItem.InOutProperty = "IN";
                                    if (MyAndItem.InOutProperty == "IN")
                                    {
                                        MyAndItem.InsideCondition = MyEventModelElement.InsideCondition;
                                        if (MyEventModelElement.InsideCondition.ToString() != "" && MyEventModelElement.InsideCondition.ToString() != " ")
                                        {
                                            MyAndItem.InsideCondition = MyEventModelElement.InsideCondition.ToString();
                                        }
                                    }
                                    else if ((MyAndItem.GetType().Equals(typeof(ConditionAND))))
                                    {
                                        if (MyEventModelElement.InsideCondition != "")
                                        {
                                            if (MyEventModelElement.InsideCondition.ToString().Substring(MyEventModelElement.InsideCondition.ToString().Length - 1, 1) == "A")
                                            {
                                                MyAndItem.InsideCondition = MyEventModelElement.InsideCondition.ToString().Substring(1, MyEventModelElement.InsideCondition.ToString().Length - 1);
                                            }
                                            else
                                            {
                                                MyAndItem.InsideCondition = "";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (MyEventModelElement.InsideCondition != "")
                                        {
                                            if (MyEventModelElement.InsideCondition.ToString().Substring(MyEventModelElement.InsideCondition.ToString().Length - 1, 1) == "O")
                                            {
                                                MyAndItem.InsideCondition = MyEventModelElement.InsideCondition.ToString().Substring(0, MyEventModelElement.InsideCondition.Length - 1);
                                            }
                                            else
                                            {
                                                MyAndItem.InsideCondition = "";
                                            }
                                        }
                                    }
                                    if (MyAndItem.InsideCondition.ToString().IndexOf("A") != -1)
                                    {
                                        MyAndItem.AndGuid = MyEventModelElement.AndGuid;
                                    }
                                    MyAnd.Associate(MyAndItem);
                                    SubprocessReferencesConditions MySubproRefAND = new SubprocessReferencesConditions(MyEventModelElement, MyAndItem);
                                    MyLinkSubproToAND.Associate(MySubproRefAND);
                                    this.ParentShape.NestedChildShapes.Add(MyLinkSubproToAND);
                                    this.ParentShape.NestedChildShapes.Add(MyAnd);
                                    PoolsHasDesignerBPMNElements MyPoolElementAND = new PoolsHasDesignerBPMNElements((Pools)ParentShape.ModelElement, MyAndItem);
                                    MyAnd.IsExpanded = true;
                                    MyAnd.AbsoluteBounds = new RectangleD(dX, dY + 0.4, 0.3, 0.3);
                                    break;
                                // End events fill four Petri ids, including IdActAutoPetri, and
                                // are recorded in the pool through PoolsHasEndEvents instead of
                                // PoolsHasDesignerBPMNElements. Unlike the other cases they take
                                // no InsideCondition or AndGuid from the sub-process.
                                case "End Link":
                                    cnnSubproToEnd MyLinkSubproToEL = new cnnSubproToEnd(MyEventModelElement.Store, properties);
                                    EndLinkShape MyEndLinkSub = new EndLinkShape(MyEventModelElement.Store, properties);
                                    EndLink MyEndLinkItem = new EndLink(MyEventModelElement.Store, properties);
                                    MyEndLinkItem.Identity = DesignerBPMNElement.GetNewLastIdentity(DesignerBPMNElement.enmGetElement.EndLink.ToString());
                                    if (MyEndLinkItem.IdActPetri == 0)
                                        MyEndLinkItem.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);
                                    if (MyEndLinkItem.IdActAutoPetri == 0)
                                        MyEndLinkItem.IdActAutoPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);
                                    if (MyEndLinkItem.IdSttPetri == 0)
                                        MyEndLinkItem.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);
                                    if (MyEndLinkItem.IdSubProPetri == 0)
                                        MyEndLinkItem.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);

                                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
                                    MyEndLinkItem.Name = global::TeldeRa.Properties.Resource.zFinLink + MyEndLinkItem.Identity.ToString();
                                    MyEndLinkSub.Associate(MyEndLinkItem);
                                    SubprocessReferencesEndEvent MyRefEndLinkSub = new SubprocessReferencesEndEvent(MyEventModelElement, MyEndLinkItem);
                                    MyLinkSubproToEL.Associate(MyRefEndLinkSub);
                                    this.ParentShape.NestedChildShapes.Add(MyLinkSubproToEL);
                                    this.ParentShape.NestedChildShapes.Add(MyEndLinkSub);
                                    // The cast to EndEvent selects the relationship constructor
                                    // that takes an end event.
                                    PoolsHasEndEvents MyPoolElementEL = new PoolsHasEndEvents((Pools)ParentShape.ModelElement, (EndEvent)MyEndLinkItem);
                                    MyEndLinkSub.IsExpanded = true;
                                    MyEndLinkSub.AbsoluteBounds = new RectangleD(dX, dY + 0.4, 0.3, 0.3);
                                    break;
                                // End is the terminate variant: it uses EndTerminateShape and the
                                // zFin name prefix, and otherwise follows the same steps as End
                                // Link.
                                case "End":
                                    cnnSubproToEnd MyLinkSubprotoET = new cnnSubproToEnd(MyEventModelElement.Store, properties);
                                    EndTerminateShape MyTerSub = new EndTerminateShape(MyEventModelElement.Store, properties);
                                    EndTerminate MyTerItem = new EndTerminate(MyEventModelElement.Store, properties);
                                    MyTerItem.Identity = DesignerBPMNElement.GetNewLastIdentity(DesignerBPMNElement.enmGetElement.EndTerminate.ToString());
                                    if (MyTerItem.IdActPetri == 0)
                                        MyTerItem.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);
                                    if (MyTerItem.IdActAutoPetri == 0)
                                        MyTerItem.IdActAutoPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);
                                    if (MyTerItem.IdSttPetri == 0)
                                        MyTerItem.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);
                                    if (MyTerItem.IdSubProPetri == 0)
                                        MyTerItem.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);

                                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
                                    MyTerItem.Name = global::TeldeRa.Properties.Resource.zFin + MyTerItem.Identity.ToString();
                                    MyTerSub.Associate(MyTerItem);
                                    SubprocessReferencesEndEvent MyRefEndTerminateSub = new SubprocessReferencesEndEvent(MyEventModelElement, MyTerItem);
                                    MyLinkSubprotoET.Associate(MyRefEndTerminateSub);
                                    this.ParentShape.NestedChildShapes.Add(MyLinkSubprotoET);
                                    this.ParentShape.NestedChildShapes.Add(MyTerSub);
                                    PoolsHasEndEvents MyPoolElementEndET = new PoolsHasEndEvents((Pools)ParentShape.ModelElement, (EndEvent)MyTerItem);
                                    MyTerSub.IsExpanded = true;
                                    MyTerSub.AbsoluteBounds = new RectangleD(dX, dY + 0.4, 0.3, 0.3);
                                    break;
                            }
                            // AddElementsToSubprocess runs for the sub-process with
                            // EntityType.Output after whichever case matched, inside the same
                            // transaction; it also runs when the clicked text matched no case.
                            Transitions.AddElementsToSubprocess(MyEventModelElement, EntityType.Output);
                            
                            tLoadModel.Commit();
                        }
                        // The sender is the menu that raised ItemClicked. It is closed and
                        // disposed only after a successful commit.
                        ContextMenuStrip wMenu = sender as ContextMenuStrip;
                        wMenu.Close();
                        wMenu.Dispose();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Before each paint, a sub-process whose Identity-Name.pbpx file cannot be found in the
        /// solution is removed from the model together with this shape.
        /// </summary>
        protected override void OnBeforePaint()
        {
            if (this.ModelElement != null)
            {
                if(this.ModelElement is Subprocess)
                {
                    // The search is by file name only, so a project item with that name anywhere
                    // in the solution counts as a match.
                    DTE dtep = (DTE)Package.GetGlobalService(typeof(EnvDTE.DTE));
                    string name = String.Format("{0}-{1}.pbpx", ((Subprocess)this.ModelElement).Identity,((Subprocess)this.ModelElement).Name);
                    ProjectItem wiProjectItem = dtep.Solution.FindProjectItem(name);
                    
                    if (wiProjectItem == null)
                    {
                        // InsDescription is set to NOMESSAGE and committed on its own first, so
                        // that when the deletion below reaches OnDeleting the confirmation box is
                        // skipped.
                        this.Store.UndoManager.UndoState = UndoState.Disabled;
                        this.Store.TransactionManager.BeginTransaction("OnBeforePaint-ActivityComShape");
                        ((Subprocess)this.ModelElement).InsDescription = "NOMESSAGE";
                        this.Store.TransactionManager.CurrentTransaction.Commit();
                        this.Store.UndoManager.UndoState = UndoState.Enabled;
                        
                        this.Store.UndoManager.UndoState = UndoState.Disabled;
                        this.Store.TransactionManager.BeginTransaction("OnBeforePaint-ActivityComShape");
                        // The element and the shape are deleted in one transaction with undo off,
                        // which keeps the removal off the undo stack. OnDeleting then runs
                        // DeleteSubprocessNode, and since no item matches, both file helpers
                        // receive null and do nothing.
                        this.ModelElement.Delete();
                        this.Delete();
                        this.Store.TransactionManager.CurrentTransaction.Commit();
                        this.Store.UndoManager.UndoState = UndoState.Enabled; 
                    }
                }
            }
            // The base preparation runs whether or not a deletion happened.
            base.OnBeforePaint();
        }

        /// <summary>
        /// Painting also finishes setting up a sub-process that is the view's InvokeDragDropTarget
        /// element. The element changed here is that target, which is not necessarily this shape's
        /// own element.
        /// </summary>
        public override void OnPaintShape(DiagramPaintEventArgs e)
        {
            // Each link in the chain is null-checked; when the view has no such target element,
            // only the base paint runs.
            if (e.View != null && e.View.InvokeDragDropTarget != null && e.View.InvokeDragDropTarget.ModelElement != null)
            {
                Subprocess MyModelEl = e.View.InvokeDragDropTarget.ModelElement as Subprocess;
                if (MyModelEl != null)
                {
                    // IdActPetri is filled in its own undo-free transaction as soon as it is seen
                    // to be 0.
                    if (MyModelEl.IdActPetri == 0)
                    {
                        this.Store.UndoManager.UndoState = UndoState.Disabled;
                        this.Store.TransactionManager.BeginTransaction("OnPaintShape-ActivityComShape");
                        MyModelEl.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);
                        this.Store.TransactionManager.CurrentTransaction.Commit();
                        this.Store.UndoManager.UndoState = UndoState.Enabled;
                    }
                    // Only an Identity of 0 triggers numbering. The number is drawn before the
                    // transaction, and then Identity, name and the backing sub-process are set
                    // together in a single commit.
                    if (MyModelEl.Identity == 0)
                    {
                        Int32 wiIdentity = DesignerBPMNElement.GetNewLastIdentity("Sub-Process");                        
                        this.Store.UndoManager.UndoState = UndoState.Disabled;

                        using (Transaction tLoadProcess = Store.TransactionManager.BeginTransaction())
                        {
                            MyModelEl.Identity = wiIdentity;
                            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
                            if (MyModelEl.IdActPetri == 0)
                                MyModelEl.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)ParentShape.ParentShape.ModelElement);
                            // With Identity 8 the name becomes the zSubprocess text followed by 8,
                            // the same form the menu path in wMenu_ItemClicked produces.
                            MyModelEl.Name = global::TeldeRa.Properties.Resource.zSubprocess + wiIdentity.ToString();
                            
                            // The diagram model is reached two shape levels up, the same path the
                            // menu handler uses.
                            DesignerModel designerModel = (DesignerModel)this.ParentShape.ParentShape.ModelElement;
                            if (designerModel != null)
                            {
                                DesignerBPMNElement.CreateSubprocess(MyModelEl, designerModel.ParentLevel);
                            }
                            tLoadProcess.Commit();
                        }
                        this.Store.UndoManager.UndoState = UndoState.Enabled;
                    }
                }
            }
            // Base painting runs last, after any changes made to the element above.
            base.OnPaintShape(e);
        }

        #region AutoSizeTextfields Initialize

        /// <summary>
        /// Initializes the decorators to default values.
        /// </summary>
        /// <param name="shapeFields">List of ShapeFields available for the shape.</param>
        /// <param name="decorators">List of Decorators available for the shape.</param>
        protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
        {
            // The base decorators are set up first, so the Name field exists before its layout is
            // changed.
            base.InitializeDecorators(shapeFields, decorators);
            // The Name field is found by its field name; when it is missing, the defaults are
            // kept.
            TextField tbxTitle = ShapeElement.FindShapeField(this.ShapeFields, "Name") as TextField;
            if (tbxTitle != null)
            {
                // Auto-size is turned off and multi-line on, so the title wraps inside the shape
                // instead of resizing it.
                tbxTitle.DefaultAutoSize = false;
                tbxTitle.DefaultMultipleLine = true;
                // The four anchors keep the text inside the shape, inset 0.16 from the top, 0.17
                // from the bottom and 0.04 from each side. On a 1.22 by 0.55 shape that leaves a
                // text area of 1.14 by 0.22.
                tbxTitle.AnchoringBehavior.SetBottomAnchor(anchor.Bottom, 0.17D);
                tbxTitle.AnchoringBehavior.SetLeftAnchor(anchor.Left, 0.04D);
                tbxTitle.AnchoringBehavior.SetRightAnchor(anchor.Right, 0.04D);
                tbxTitle.AnchoringBehavior.SetTopAnchor(anchor.Top, 0.16D);
            }
        }
        #endregion

        /// <summary>
        /// Runs while the shape is being deleted. The user is asked to confirm unless the
        /// sub-process reports its connections already removed or carries the NOMESSAGE marker set
        /// by OnBeforePaint. After that the base logic runs and the matching solution files are
        /// removed.
        /// </summary>
        protected override void OnDeleting()
        {
            Subprocess SelectedModelElement = this.ModelElement as Subprocess;
            if (SelectedModelElement != null)
            {
                if (!SelectedModelElement.HasConnectionsRemoved)
                {
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

                    // The confirmation defaults to No (Button2). Answering No throws
                    // InvalidOperationException with a resource message, so base.OnDeleting and
                    // the file removal below do not run.
                    if (SelectedModelElement.InsDescription != "NOMESSAGE")
                        if (MessageBox.Show(global::TeldeRa.Properties.Resource.zDeleteSubprocess, "JALREVIK BPMN Designer", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            throw new InvalidOperationException(global::TeldeRa.Properties.Resource.zOperationCanceled);
                }                
                
                // The base cleanup runs before any solution file is touched.
                base.OnDeleting();
                DeleteSubprocessNode(SelectedModelElement);
            }
        }

        /// <summary>
        /// Removes the sub-process's own .pbpx item after its descendants. The order matters: the
        /// child search starts from the item's collection, and DeleteSubprocessNodeAndFolder may
        /// remove that collection's folder.
        /// </summary>
        private void DeleteSubprocessNode(Subprocess poSubprocess)
        {
            DTE wdte = Package.GetGlobalService(typeof(DTE)) as DTE;
            if (wdte != null)
            {
                // The name is built the same way as in the double-click handler and OnBeforePaint.
                // When no item matches, null goes to both helpers and nothing is deleted.
                string name = String.Format("{0}-{1}.pbpx", poSubprocess.Identity, poSubprocess.Name);
                ProjectItem wproject = wdte.Solution.FindProjectItem(name);

                DeleteSubprocessChildNode(wproject, poSubprocess.Id);
                DeleteSubprocessNodeAndFolder(wproject);
            }
        }

        /// <summary>
        /// Recursively finds the .pbpx files in the Sub-Processes folder next to the given item
        /// that list poSubprocessIdToDelete as their parent, and removes each one after its own
        /// children. For example, if A has child B and B has child C, the call for A finds B,
        /// recurses from B to find C, deletes C and its emptied folder, then deletes B.
        /// </summary>
        private void DeleteSubprocessChildNode(ProjectItem poSubprocessNodeToDelete, Guid poSubprocessIdToDelete)
        {
            if (poSubprocessNodeToDelete != null)
            {
                ProjectItem wiProjectItem = poSubprocessNodeToDelete.Collection.Item("Sub-Processes");
                // The item must be a project folder. The check compares the runtime type name with
                // the automation folder class, so any other kind of item named Sub-Processes is
                // ignored.
                if (wiProjectItem != null && wiProjectItem.GetType().ToString().Equals("Microsoft.VisualStudio.Package.Automation.OAFolderItem"))
                {
                    // Only .pbpx files are loaded; other files in the folder are skipped.
                    foreach (ProjectItem wSubProcessNode in wiProjectItem.ProjectItems)
                    {
                        if (wSubProcessNode.Name.EndsWith(".pbpx"))
                        {
                            // FullPath gives the file on disk that is loaded and may later be
                            // written back.
                            string name = wSubProcessNode.Properties.Item("FullPath").Value.ToString();
                            // Each candidate file is loaded into a separate store that holds only
                            // the core and TeldeRa domain models. This reads SubprocessParentId
                            // without touching the open designer's store.
                            using (Store wStore = new Store(new Type[] { typeof(CoreDesignSurfaceDomainModel), typeof(TeldeRaDomainModel) }))
                            {
                                using (Transaction tLoadModel = wStore.TransactionManager.BeginTransaction())
                                {
                                    // LoadModel reads the file into the temporary store, with its
                                    // two extra arguments passed as null, and returns the file's
                                    // root DesignerModel.
                                    DesignerModel myProcess = TeldeRaSerializationHelper.Instance.LoadModel(wStore, name, null, null);
                                    // Only files whose SubprocessParentId equals the id being
                                    // deleted are treated as children. Each child's own
                                    // SubprocessId becomes the parent id searched for at the next
                                    // level down.
                                    if (poSubprocessIdToDelete == myProcess.SubprocessParentId)
                                    {
                                        DeleteSubprocessChildNode(wSubProcessNode, myProcess.SubprocessId);
                                        DeleteSubprocessNodeAndFolder(wSubProcessNode);
                                        // An open document for the file is closed with its changes
                                        // saved. ArgumentException from the lookup or the close is
                                        // caught, so the loop goes on.
                                        try
                                        {
                                            DTE dte = (DTE)Package.GetGlobalService(typeof(DTE));
                                            Document doc = dte.Documents.Item(name);
                                            doc.Close(vsSaveChanges.vsSaveChangesYes);
                                        }
                                        catch (ArgumentException)
                                        {
                                        }
                                        // If the file still exists on disk after its project item
                                        // was deleted, the loaded model is written back to it
                                        // through SaveModel with a fresh SerializationResult.
                                        if (File.Exists(name))
                                        {
                                            TeldeRaSerializationHelper.Instance.SaveModel(new SerializationResult(), myProcess, name);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the item, then deletes its containing folder if that folder is left empty; for a
        /// Sub-Processes folder holding one file, removing the file empties the folder and it goes
        /// too. When the collection's parent is a project rather than a project item, the cast
        /// yields null and nothing else is deleted.
        /// </summary>
        private void DeleteSubprocessNodeAndFolder(ProjectItem poSubprocessNode)
        {
            if (poSubprocessNode != null)
            {
                poSubprocessNode.Delete();
                ProjectItem wiProjectItem = poSubprocessNode.Collection.Parent as ProjectItem;
                if (wiProjectItem != null && wiProjectItem.ProjectItems.Count == 0)
                {
                    wiProjectItem.Delete();
                }
            }
        }
    }
}
