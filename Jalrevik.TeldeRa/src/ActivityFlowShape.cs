/*
 * Diagram shape for an Activities element in a Visual Studio modeling designer, with click,
 * double-click, paint, delete and end-edit hooks that write back to the model. A double-click with
 * the SizeAll cursor opens a script task dialog from the ISrvDesigner service and stores the name,
 * description and dispatchers it returns. A single click on the shape body opens a documentation
 * dialog. A click on a hosted decorator of an activity with no outgoing link opens a quick-add
 * menu, and its ItemClicked handler builds the next element, its shape and its connector below
 * this shape. OnPaintShape numbers and names an activity that is the view's drag-drop target, and
 * OnDeleting and OnEndEdit pass the activity id, and the edited name, to the same service;
 * handlers that change the store do so inside a transaction, most with UndoState switched to
 * Enabled just before and back to Disabled after the commit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System.Drawing.Design;
using Microsoft.VisualStudio.Shell;
using EnvDTE;
using BPMNDesignerPackages;
using Microsoft.VisualStudio.TextTemplating;

namespace Jalrevik.TeldeRa
{
    #region Class ActivityFlowShape
    /// <summary>
    /// Extends the generated ActivityFlowShapeBase. Both constructors end in the Partition one,
    /// which subscribes the click handlers, so every instance reacts to clicks the same way,
    /// including shapes created from the quick-add menu.
    /// </summary>
    [CLSCompliant(true)]
    public class ActivityFlowShape : ActivityFlowShapeBase
    {
        /// <summary>
        /// Resource manager for this shape's runtime type. It is created in OnInitialize after the
        /// thread culture is set to es-ES, and is null until OnInitialize has run.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager m_oResources;

        #region Constructors
        /// <summary>
        /// Initializes a new instance of <see cref="ActivityFlowShape"/> for a given <paramref name="store"/>.
        /// </summary>
        /// <param name="store">Store where new instance should be placed.</param>
        /// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
        /// <remarks>This constructor is used while creating new instance of that shape on a diagram surface.</remarks>
        public ActivityFlowShape(Store store, params PropertyAssignment[] propertyAssignments)
            : this(store != null ? store.DefaultPartition : null, propertyAssignments)
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="ActivityFlowShape"/> for a given <paramref name="partition"/>.
        /// </summary>
        /// <param name="partition">Partition where new instance should be placed.</param>
        /// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
        /// <remarks>This constructor is used while creating new instance of that shape on a diagram surface.</remarks>
        public ActivityFlowShape(Partition partition, params PropertyAssignment[] propertyAssignments)
            : base(partition, propertyAssignments)
        {
            // Subscribing here ties the handlers to construction: the Store constructor chains to
            // this one, so a shape made either way is wired. DoubleClick and the documentation
            // path of Click check the cursor themselves before acting.
            Click += new DiagramPointEventHandler(ActivityFlowShape_Click);
            DoubleClick += new DiagramPointEventHandler(ActivityFlowShape_DoubleClick);
        }
        #endregion

        #region Shape events
        /// <summary>
        /// Shows the script task configuration and stores it in the activity.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ActivityFlowShape_DoubleClick(object sender, DiagramPointEventArgs e)
        {
            // The action runs only while the client view shows the SizeAll cursor, compared
            // through the cursor's ToString text. With any other cursor, such as a resize cursor
            // over an edge, the double-click does nothing and no transaction is opened.
            if (e.DiagramClientView.Cursor.ToString() == ("[Cursor: SizeAll]"))
            {
                // The designer service is looked up from the global service provider on each
                // double-click. It supplies both the configuration dialog and the multi-language
                // description helper used below.
                BPMNDesignerPackages.Service.ISrvDesigner SrvShowPrj = Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;
                // Direct cast: the shape's ModelElement must be an Activities, otherwise
                // InvalidCastException is thrown before any transaction starts.
                Activities _Activity = (Activities)ModelElement;

                // The stored dispatchers are kept with "<" and ">" escaped as "&lt;" and "&gt;",
                // so they are unescaped before being shown. Line 93 escapes them again on save, so
                // what is edited and what is stored stay in the same form.
                string[] configValues = SrvShowPrj.ShowScriptTaskConfig(_Activity.IdActPetri.ToString(), _Activity.Name, _Activity.Description, _Activity.Id.ToString(), _Activity.ScriptTaskDispatchers.Replace("&lt;", "<").Replace("&gt;", ">"));

                // Undo is switched on only for the span of this transaction so the edit can be
                // undone as one step; the store needs an open transaction for the property writes
                // that follow.
                Store.UndoManager.UndoState = UndoState.Enabled;
                Store.TransactionManager.BeginTransaction("ActivityFlowShape - DoubleClick");

                // A double-click turns any activity into a script task. Type Normal with WWFLaunch
                // true is the same pair that the quick-add Script Task item and OnPaintShape use
                // for script tasks.
                _Activity.Type = ActivityType.Normal;
                _Activity.WWFLaunch = true;

                //Set default string empty
                for (int i = 0; i <= configValues.Length - 1; i++)
                {
                    // The array is read as description at index 0, name at 1 and dispatchers at 2,
                    // so it needs at least three entries. A null entry becomes empty text, except
                    // a null name, which falls back to the current name so the rename below keeps
                    // it; {null, null, "x"} becomes {"", current name, "x"}.
                    if (configValues[i] == null)
                    {
                        configValues[i] = "";

                        if (i == 1)
                        {
                            configValues[i] = _Activity.Name;
                        }
                    }
                }

                // An empty description leaves the stored Description untouched. Otherwise the text
                // is passed with "Spanish" to SetMultiLanguageDescription, and the result is
                // wrapped in the Description/Languages envelope, the same one the documentation
                // path builds in Click.
                if (configValues[0] != "")
                {
                    _Activity.Description = "<Description><Languages>" + SrvShowPrj.SetMultiLanguageDescription("Spanish", configValues[0]) + "</Languages></Description>";
                }

                // The name is always overwritten; an empty (not null) name from the dialog
                // therefore clears it.
                _Activity.Name = configValues[1];
                // For example, edited text a<b>c is stored as a&lt;b&gt;c.
                _Activity.ScriptTaskDispatchers = configValues[2].Replace("<", "&lt;").Replace(">", "&gt;");
                
                // Commit applies the activity's type, WWFLaunch flag, name, dispatchers and any
                // new description as one undoable step; undo is then switched off again for later
                // store changes.
                Store.TransactionManager.CurrentTransaction.Commit();
                Store.UndoManager.UndoState = UndoState.Disabled;

                
                SrvShowPrj = null;
                _Activity = null;
            }
        }

        /// <summary>
        /// Add Documentation to the elements on the diagram
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ActivityFlowShape_Click(object sender, DiagramPointEventArgs e)
        {
            // The service is resolved before the branch, but only the documentation path uses it.
            BPMNDesignerPackages.Service.ISrvDesigner SrvDesigner = Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;
            // The hit shape is told apart by its full type name string. A DecoratorHostShape leads
            // to the quick-add menu in the else branch, and any other hit shape leads to the
            // documentation dialog; a subclass of DecoratorHostShape has a different name and
            // would take the documentation path.
            if (e.HitDiagramItem.Shape.GetType().ToString() != "Microsoft.VisualStudio.Modeling.Diagrams.DecoratorHostShape")
            {
                // as yields null when the hit shape shows something other than an Activities, and
                // then the click does nothing.
                Activities _Activity = e.HitDiagramItem.Shape.ModelElement as Activities;

                // Like the double-click, the documentation dialog opens only with the SizeAll
                // cursor.
                if (_Activity != null && e.DiagramClientView.Cursor.ToString() == ("[Cursor: SizeAll]"))
                {

                    // The dialog gets the store, the activity's id, its current Documentation, the
                    // kind "Activity", its Identity and its Name. It returns three strings: an
                    // element id, the documentation body and an element kind name, and the kind
                    // and id may name any element type in the switch below, not only this
                    // activity.
                    string[] ValoresDocumentacion = SrvDesigner.ShowDocumentatioSection(Store, _Activity.Id, _Activity.Documentation, "Activity", _Activity.Identity, _Activity.Name);
                    // When the first string equals the text of Guid.Empty, nothing is written and
                    // no transaction is opened; the handler then clears its locals and returns.
                    if (ValoresDocumentacion[0].ToString() != "00000000-0000-0000-0000-000000000000")
                    {
                        // Undo is enabled and the transaction opened before the id is parsed and
                        // the element written.
                        Store.UndoManager.UndoState = UndoState.Enabled;
                        Store.TransactionManager.BeginTransaction("ShowAndSaveDocumentation-ActivityFlowShape");
                        // The element is looked up in the store by this parsed Guid rather than
                        // taken from _Activity.
                        Guid id = new Guid(ValoresDocumentacion[0]);
                        try
                        {
                            // The body is wrapped in the same Description/Languages envelope the
                            // double-click uses for Description.
                            ValoresDocumentacion[1] = "<Description><Languages>" + ValoresDocumentacion[1] + "</Languages></Description>";
                            // The kind is lower-cased, so the match ignores case. Each case finds
                            // its element by id and sets Documentation, except pools, which use
                            // the Document property; a kind with no case writes nothing, and the
                            // transaction is still committed below.
                            switch (ValoresDocumentacion[2].ToLower())
                            {
                                case "activity":
                                    // FindElement with as gives null when no element has that id
                                    // or it has another type. The property write then throws
                                    // NullReferenceException, which the catch below handles.
                                    Activities _Act = Store.ElementDirectory.FindElement(id) as Activities;
                                    _Act.Documentation = ValoresDocumentacion[1];
                                    break;
                                case "conditionand":
                                    ConditionAND _ConditionAND = Store.ElementDirectory.FindElement(id) as ConditionAND;
                                    _ConditionAND.Documentation = ValoresDocumentacion[1];
                                    break;
                                case "pools":
                                    Pools _Pools = Store.ElementDirectory.FindElement(id) as Pools;
                                    _Pools.Document = ValoresDocumentacion[1];
                                    break;
                                case "conditionor":
                                    ConditionOR _ConditionOR = Store.ElementDirectory.FindElement(id) as ConditionOR;
                                    _ConditionOR.Documentation = ValoresDocumentacion[1];
                                    break;
                                case "startnormal":
                                    StartNormal _StartNormal = Store.ElementDirectory.FindElement(id) as StartNormal;
                                    _StartNormal.Documentation = ValoresDocumentacion[1];
                                    break;
                                case "startlink":
                                    StartLink _StartLink = Store.ElementDirectory.FindElement(id) as StartLink;
                                    _StartLink.Documentation = ValoresDocumentacion[1];
                                    break;
                                case "endlink":
                                    EndLink _EndLink = Store.ElementDirectory.FindElement(id) as EndLink;
                                    _EndLink.Documentation = ValoresDocumentacion[1];
                                    break;
                                case "endterminate":
                                    EndTerminate _EndTerminate = Store.ElementDirectory.FindElement(id) as EndTerminate;
                                    _EndTerminate.Documentation = ValoresDocumentacion[1];
                                    break;
                                case "eventintermediaterule":
                                    EventIntermediateRULE _EventIntermediateRULE = Store.ElementDirectory.FindElement(id) as EventIntermediateRULE;
                                    _EventIntermediateRULE.Documentation = ValoresDocumentacion[1];
                                    break;
                                case "eventintermediatemsg":
                                    EventIntermediateMSG _EventIntermediateMSG = Store.ElementDirectory.FindElement(id) as EventIntermediateMSG;
                                    _EventIntermediateMSG.Documentation = ValoresDocumentacion[1];
                                    break;
                                case "eventintermediatemail":
                                    EventIntermediateMAIL _EventIntermediateMAIL = Store.ElementDirectory.FindElement(id) as EventIntermediateMAIL;
                                    _EventIntermediateMAIL.Documentation = ValoresDocumentacion[1];
                                    break;
                                case "telderadiagram":
                                    DesignerModel _DesignerModel = Store.ElementDirectory.FindElement(id) as DesignerModel;
                                    _DesignerModel.Documentation = ValoresDocumentacion[1];
                                    break;
                                case "sub-process":
                                    Subprocess _Subprocess = Store.ElementDirectory.FindElement(id) as Subprocess;
                                    _Subprocess.Documentation = ValoresDocumentacion[1];
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                            // On any exception inside the switch, the transaction is committed
                            // rather than rolled back, and undo is disabled. After this commit the
                            // store has no current transaction, so the check below does not commit
                            // a second time.
                            Store.TransactionManager.CurrentTransaction.Commit();
                            Store.UndoManager.UndoState = UndoState.Disabled;
                        }

                        // Normal path: the transaction opened above is still current, so it is
                        // committed here and undo is disabled.
                        if (Store.TransactionManager.CurrentTransaction != null)
                        {
                            Store.TransactionManager.CurrentTransaction.Commit();
                            Store.UndoManager.UndoState = UndoState.Disabled;
                        }

                    }
                    SrvDesigner = null;
                    _Activity = null;
                    // The return sits inside the activity-and-cursor check. When that check fails,
                    // control runs to the end of the method with no effect.
                    return;
                }
            }
            else
            {
                /*Se valida que el Activity no tenga ningún elementos salientes(flow)*/
                Activities _Activity = e.HitDiagramItem.Parent.Parent.Shape.ModelElement as Activities;
                // The activity is taken from the hit item's grandparent shape, the shape hosting
                // the decorator. The menu appears only when all four outgoing references are null,
                // and these are the four relationships the menu items create, so an activity with
                // an outgoing link gets no second one from here; no cursor check applies on this
                // path.
                if (_Activity != null && _Activity.TargetActivities == null && _Activity.Conditions == null && _Activity.SubproActivity == null && _Activity.EndEvent == null)
                {
                    // A new menu is built on every qualifying click. Its item texts are the keys
                    // wMenu_ItemClicked matches through ClickedItem.ToString(), so renaming an
                    // item here needs the same change there; the first five items keep positions 0
                    // to 4, which the image assignments below rely on.
                    ContextMenuStrip wMenu = new ContextMenuStrip();
                    wMenu.Hide();
                    wMenu.Items.Clear();
                    wMenu.Items.Add("Activity");
                    wMenu.Items.Add("Script Task");
                    wMenu.Items.Add("Sub-Process");
                    wMenu.Items.Add("Condition OR");
                    wMenu.Items.Add("Condition AND");
                    // End and End Link are offered only when the diagram's DesignerModel has
                    // SubprocessId equal to Guid.Empty. These two items get their images as they
                    // are added, after the five fixed ones.
                    if (((DesignerModel)Diagram.ModelElement).SubprocessId == Guid.Empty)
                    {
                        wMenu.Items.Add("End", new System.Drawing.Bitmap(global::TeldeRa.Properties.Resource.ToEnd));
                        wMenu.Items.Add("End Link", new System.Drawing.Bitmap(global::TeldeRa.Properties.Resource.ToEndLink));
                    }
                    wMenu.Items[0].Image = new System.Drawing.Bitmap(global::TeldeRa.Properties.Resource.ToActivity);
                    wMenu.Items[1].Image = new System.Drawing.Bitmap(global::TeldeRa.Properties.Resource.ToScriptTask);
                    wMenu.Items[2].Image = new System.Drawing.Bitmap(global::TeldeRa.Properties.Resource.ToSubprocess);
                    wMenu.Items[3].Image = new System.Drawing.Bitmap(global::TeldeRa.Properties.Resource.ToOR);
                    wMenu.Items[4].Image = new System.Drawing.Bitmap(global::TeldeRa.Properties.Resource.ToAND);
                    // The menu is shown at the screen cursor position. ItemClicked is wired after
                    // Show, which works because the user's choice arrives later through the
                    // message loop.
                    wMenu.Show(System.Windows.Forms.Cursor.Position);
                    wMenu.ItemClicked += new ToolStripItemClickedEventHandler(wMenu_ItemClicked);
                }
            }
        }
        /// <summary>
        /// Blocks the calling thread for one second, then closes the sender menu; the using block
        /// disposes it afterwards.
        /// </summary>
        private void wMenu_MouseLeave(object sender, EventArgs e)
        {
            System.Threading.Thread.Sleep(1000);
            using (ContextMenuStrip myMenu = sender as ContextMenuStrip)
                myMenu.Close();
        }
        /// <summary>
        /// Creates the element chosen in the quick-add menu. It links that element from this
        /// activity, puts its shape into the pool shape that holds this shape, adds it to that
        /// pool, and places it just below this shape. All of this happens in one transaction.
        /// </summary>
        private void wMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Without a model element nothing is created.
            if (ModelElement != null)
            {
                // The source activity from which every new element below is linked.
                Activities _Activity = ModelElement as Activities;
                try
                {
                    //Main transaction
                    PropertyAssignment[] pa = new PropertyAssignment[] { };
                    // The new shape's position: x is this shape's left edge and y its bottom edge,
                    // from BoundingBox, and each case adds 0.4 to y. For a box at (2.0, 1.0) with
                    // height 0.55, yPosition is 1.55 and the new shape's top is 1.95; pa is an
                    // empty assignment list shared by every constructor call in the switch.
                    double xPosition = this.BoundingBox.Location.X;
                    double yPosition = this.BoundingBox.Location.Y + this.BoundingBox.Height;
                    // One transaction covers the whole creation. Unlike the other handlers,
                    // UndoState is left as it is here; every connector, shape and element below is
                    // created in the activity's store.
                    using (var transaction = _Activity.Store.TransactionManager.BeginTransaction())
                    {
                        //Select menù option
                        switch (e.ClickedItem.ToString())
                        {
                            #region Is activity
                            // Each case follows the same order: create the connector, target shape
                            // and model element; set identity, Petri ids and name; associate shape
                            // and element; create the relationship from the activity and associate
                            // the connector with it; add both shapes to the parent pool shape; add
                            // the element to the pool; then set the bounds.
                            case "Activity":

                                //Create Connector
                                cnnActToAct _ActToAct = new cnnActToAct(_Activity.Store, pa);
                                // The shape and connector start empty and are bound to their
                                // elements further down with Associate.
                                ActivityComShape _ActivityComShape = new ActivityComShape(_Activity.Store, pa);

                                //Initialize
                                Activities _Act = new Activities(_Activity.Store, pa);
                                // The identity comes from GetNewLastIdentity under the key
                                // "Activity", the same key OnPaintShape uses when numbering a
                                // dropped activity.
                                _Act.Identity = DesignerBPMNElement.GetNewLastIdentity("Activity");
                                // Each Petri id still at 0 is filled from GetIdLastElement on the
                                // DesignerModel two levels up. That cast needs this shape's
                                // parent's parent to present a DesignerModel; otherwise
                                // InvalidCastException ends the case before the commit.
                                if (_Act.IdActPetri == 0)
                                {
                                    _Act.IdActPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                                }
                                if (_Act.IdSttPetri == 0)
                                {
                                    _Act.IdSttPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                                }
                                if (_Act.IdSubProPetri == 0)
                                {
                                    _Act.IdSubProPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                                }
                                // The thread culture and UI culture are set to es-ES so the
                                // Resource prefix read next resolves in that culture. The setting
                                // stays on the thread after the handler returns.
                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
                                // The name is the localized prefix followed by the identity;
                                // identity 7 gives the prefix with 7 appended.
                                _Act.Name = global::TeldeRa.Properties.Resource.zActividad + _Act.Identity.ToString();
                                // InsideCondition and AndGuid are copied unchanged from the source
                                // activity to the new one.
                                _Act.InsideCondition = _Activity.InsideCondition;
                                _Act.AndGuid = _Activity.AndGuid;

                                //Link
                                _ActivityComShape.Associate(_Act);
                                // Constructing the relationship links the source activity to the
                                // new one. The connector is then associated with that link, not
                                // with either activity, so it draws the relationship.
                                ActivitiesReferencesTargetActivities _ActRefer = new ActivitiesReferencesTargetActivities(_Activity, _Act);
                                _ActToAct.Associate(_ActRefer);
                                // Shapes go into the pool shape that holds this shape, the pool
                                // the new element is linked to below.
                                this.ParentShape.NestedChildShapes.Add(_ActToAct);
                                // Both shapes become nested children of the shape that holds this
                                // one.
                                this.ParentShape.NestedChildShapes.Add(_ActivityComShape);

                                // The cast needs this shape's parent to present a Pools element;
                                // the new activity becomes part of that pool.
                                new PoolsHasDesignerBPMNElements((Pools)this.ParentShape.ModelElement, _Act);

                                //Graphs
                                _ActivityComShape.IsExpanded = true;
                                // Activity-sized shapes get 1.22 by 0.55 at the computed position;
                                // condition and end shapes further down use 0.30 by 0.30.
                                _ActivityComShape.AbsoluteBounds = new RectangleD(xPosition, yPosition + 0.4, 1.22, 0.55);

                                break;
                            #endregion

                            #region  Is script task
                            // Same steps as the Activity case, with three differences. The shape
                            // is another ActivityFlowShape, so it gets these same handlers and its
                            // own quick-add menu; Type and WWFLaunch mark it as a script task; and
                            // the name uses the script task prefix.
                            case "Script Task":

                                //Create Connector
                                cnnActToAct _ActToAct1 = new cnnActToAct(_Activity.Store, pa);
                                ActivityFlowShape _ActFlow = new ActivityFlowShape(_Activity.Store, pa);

                                //Initialize
                                Activities _Actv = new Activities(_Activity.Store, pa);
                                _Actv.Identity = DesignerBPMNElement.GetNewLastIdentity("Activity");
                                if (_Actv.IdActPetri == 0)
                                {
                                    _Actv.IdActPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                                }
                                if (_Actv.IdSttPetri == 0)
                                {
                                    _Actv.IdSttPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                                }
                                if (_Actv.IdSubProPetri == 0)
                                {
                                    _Actv.IdSubProPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                                }
                                // The same Type and WWFLaunch pair that the double-click handler
                                // writes.
                                _Actv.Type = ActivityType.Normal;
                                _Actv.WWFLaunch = true;
                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
                                _Actv.Name = global::TeldeRa.Properties.Resource.zScriptTask + _Actv.Identity.ToString();
                                _Actv.InsideCondition = _Activity.InsideCondition;
                                _Actv.AndGuid = _Activity.AndGuid;

                                //Link
                                _ActFlow.Associate(_Actv);
                                ActivitiesReferencesTargetActivities _AR1 = new ActivitiesReferencesTargetActivities(_Activity, _Actv);
                                _ActToAct1.Associate(_AR1);
                                this.ParentShape.NestedChildShapes.Add(_ActToAct1);
                                this.ParentShape.NestedChildShapes.Add(_ActFlow);

                                new PoolsHasDesignerBPMNElements((Pools)this.ParentShape.ModelElement, _Actv);

                                //Grafos
                                _ActFlow.IsExpanded = true;
                                _ActFlow.AbsoluteBounds = new RectangleD(xPosition, yPosition + 0.4, 1.22, 0.55);
                                break;
                            #endregion

                            #region Is Subprocess
                            // A sub-process gets an identity under the key "Sub-Process" but no
                            // Petri ids. After linking, CreateSubprocess is called for it.
                            case "Sub-Process":

                                cnnActivityToSubpro _ActToSubpro = new cnnActivityToSubpro(_Activity.Store, pa);
                                SubprocessShape _SubShape = new SubprocessShape(_Activity.Store, pa);
                                Subprocess _Subprocess = new Subprocess(_Activity.Store, pa);
                                _Subprocess.Identity = DesignerBPMNElement.GetNewLastIdentity("Sub-Process");
                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
                                _Subprocess.Name = global::TeldeRa.Properties.Resource.zSubprocess + _Subprocess.Identity.ToString();

                                _Subprocess.InsideCondition = _Activity.InsideCondition;
                                _Subprocess.AndGuid = _Activity.AndGuid;

                                //Link
                                _SubShape.Associate(_Subprocess);
                                ActivitiesReferencesSubproActivity _AR2 = new ActivitiesReferencesSubproActivity(_Activity, _Subprocess);
                                _ActToSubpro.Associate(_AR2);
                                // Here the shape is added before its connector, the reverse of the
                                // other cases.
                                this.ParentShape.NestedChildShapes.Add(_SubShape);
                                this.ParentShape.NestedChildShapes.Add(_ActToSubpro);

                                new PoolsHasDesignerBPMNElements((Pools)this.ParentShape.ModelElement, _Subprocess);

                                _SubShape.IsExpanded = true;
                                _SubShape.AbsoluteBounds = new RectangleD(xPosition, yPosition + 0.4, 1.22, 0.55);
                                // A direct cast throws instead of returning null, so the null
                                // check only skips CreateSubprocess when that grandparent shape
                                // has no model element.
                                DesignerModel _designer = ((DesignerModel)(this.ParentShape.ParentShape.ModelElement));
                                if (_designer != null)
                                {
                                    // CreateSubprocess receives the new element and the current
                                    // DesignerModel's ParentLevel.
                                    DesignerBPMNElement.CreateSubprocess(_Subprocess, _designer.ParentLevel);
                                }
                                _designer = null;
                                break;
                            #endregion

                            #region Is condition OR
                            // Conditions link through ActivitiesReferencesConditions with a
                            // cnnActToConditions connector. The OR condition fills IdSttPetri and
                            // IdSubProPetri but not IdActPetri.
                            case "Condition OR":

                                //Create Connector
                                cnnActToConditions _ActToOR = new cnnActToConditions(_Activity.Store, pa);
                                ORShape _ORShape = new ORShape(_Activity.Store, pa);

                                //Initializes
                                ConditionOR _ConditionOR = new ConditionOR(_Activity.Store, pa);
                                // Identity key "ConditionOR"; the name below uses the OR prefix.
                                _ConditionOR.Identity = DesignerBPMNElement.GetNewLastIdentity("ConditionOR");
                                if (_ConditionOR.IdSttPetri == 0)
                                {
                                    _ConditionOR.IdSttPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                                }
                                if (_ConditionOR.IdSubProPetri == 0)
                                {
                                    _ConditionOR.IdSubProPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                                }
                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
                                _ConditionOR.Name = global::TeldeRa.Properties.Resource.zCondicionOr + _ConditionOR.Identity.ToString();
                                // InOutProperty is set to "IN" just before the test, so the
                                // condition takes the activity's InsideCondition as it is.
                                _ConditionOR.InOutProperty = "IN";

                                if (_ConditionOR.InOutProperty == "IN")//connecting to an activity
                                {
                                    _ConditionOR.InsideCondition = _Activity.InsideCondition;
                                }
                                else
                                {
                                    if (_ConditionOR.GetType().ToString() == "Jalrevik.TeldeRa.ConditionAND")
                                    {
                                        if (_Activity.InsideCondition != "")
                                        {
                                            if (_Activity.InsideCondition.ToString().Substring(_Activity.InsideCondition.ToString().Length - 1, 1) == "A")
                                            {
                                                _ConditionOR.InsideCondition = _Activity.InsideCondition.ToString().Substring(1, _Activity.InsideCondition.ToString().Length - 1);
                                            }
                                            else
                                            {
                                                _ConditionOR.InsideCondition = "";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (_Activity.InsideCondition != "")
                                        {
                                            if (_Activity.InsideCondition.ToString().Substring(_Activity.InsideCondition.ToString().Length - 1, 1) == "O")
                                            {
                                                _ConditionOR.InsideCondition = _Activity.InsideCondition.Substring(0, _Activity.InsideCondition.Length - 1);
                                            }
                                            else
                                            {
                                                _ConditionOR.InsideCondition = "";
                                            }
                                        }
                                    }
                                }

                                // AndGuid is copied only when InsideCondition contains a capital
                                // A. "OA" copies it, while "O" or "" leaves the new condition's
                                // own value.
                                if (_ConditionOR.InsideCondition.ToString().IndexOf("A") != -1)
                                {
                                    _ConditionOR.AndGuid = _Activity.AndGuid;
                                }

                                //link
                                _ORShape.Associate(_ConditionOR);
                                ActivitiesReferencesConditions _ActRefer1 = new ActivitiesReferencesConditions(_Activity, _ConditionOR);
                                _ActToOR.Associate(_ActRefer1);
                                this.ParentShape.NestedChildShapes.Add(_ActToOR);
                                this.ParentShape.NestedChildShapes.Add(_ORShape);

                                new PoolsHasDesignerBPMNElements((Pools)this.ParentShape.ModelElement, _ConditionOR);

                                //Graphs
                                _ORShape.IsExpanded = true;
                                // Gateway size is 0.30 by 0.30, placed like the other cases.
                                _ORShape.AbsoluteBounds = new RectangleD(xPosition, yPosition + 0.4, 0.30, 0.30);
                                break;
                            #endregion

                            #region Is condition AND
                            // Built like Condition OR, except that IdActPetri is also filled and
                            // the name uses the AND prefix.
                            case "Condition AND":

                                //Create Connector
                                cnnActToConditions _ActTComAND = new cnnActToConditions(_Activity.Store, pa);
                                ANDShape _ANDShape = new ANDShape(_Activity.Store, pa);

                                //Initializes
                                ConditionAND _ConditionAND = new ConditionAND(_Activity.Store, pa);
                                // Identity key "ConditionAND".
                                _ConditionAND.Identity = DesignerBPMNElement.GetNewLastIdentity("ConditionAND");
                                if (_ConditionAND.IdSttPetri == 0)
                                {
                                    _ConditionAND.IdSttPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                                }
                                if (_ConditionAND.IdSubProPetri == 0)
                                {
                                    _ConditionAND.IdSubProPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                                }
                                if (_ConditionAND.IdActPetri == 0)
                                {
                                    _ConditionAND.IdActPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                                }
                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
                                _ConditionAND.Name = global::TeldeRa.Properties.Resource.zCondicionAnd + _ConditionAND.Identity.ToString();
                                _ConditionAND.InOutProperty = "IN";
                                if (_ConditionAND.InOutProperty == "IN")//connecting to an activity
                                {
                                    _ConditionAND.InsideCondition = _Activity.InsideCondition;
                                    if (_Activity.InsideCondition.ToString() != "" && _Activity.InsideCondition.ToString() != " ")
                                    {
                                        _ConditionAND.InsideCondition = _Activity.InsideCondition.ToString();
                                    }
                                }
                                else
                                {
                                    if (_ConditionAND.GetType().ToString() == "Jalrevik.TeldeRa.ConditionAND")
                                    {
                                        if (_Activity.InsideCondition != "")
                                        {
                                            if (_Activity.InsideCondition.ToString().Substring(_Activity.InsideCondition.ToString().Length - 1, 1) == "A")
                                            {
                                                _ConditionAND.InsideCondition = _Activity.InsideCondition.ToString().Substring(1, _Activity.InsideCondition.ToString().Length - 1);
                                            }
                                            else
                                            {
                                                _ConditionAND.InsideCondition = "";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (_Activity.InsideCondition != "")
                                        {
                                            if (_Activity.InsideCondition.ToString().Substring(_Activity.InsideCondition.ToString().Length - 1, 1) == "O")
                                            {
                                                _ConditionAND.InsideCondition = _Activity.InsideCondition.Substring(0, _Activity.InsideCondition.Length - 1);
                                            }
                                            else
                                            {
                                                _ConditionAND.InsideCondition = "";
                                            }
                                        }
                                    }
                                }

                                // Same rule as for OR: a capital A anywhere in InsideCondition, as
                                // in "A", copies the activity's AndGuid.
                                if (_ConditionAND.InsideCondition.ToString().IndexOf("A") != -1)
                                {
                                    _ConditionAND.AndGuid = _Activity.AndGuid;
                                }

                                //link
                                _ANDShape.Associate(_ConditionAND);
                                ActivitiesReferencesConditions _ActReferConAND = new ActivitiesReferencesConditions(_Activity, _ConditionAND);
                                _ActTComAND.Associate(_ActReferConAND);
                                this.ParentShape.NestedChildShapes.Add(_ActTComAND);
                                this.ParentShape.NestedChildShapes.Add(_ANDShape);

                                new PoolsHasDesignerBPMNElements((Pools)this.ParentShape.ModelElement, _ConditionAND);

                                //Graphs
                                _ANDShape.IsExpanded = true;
                                _ANDShape.AbsoluteBounds = new RectangleD(xPosition, yPosition + 0.4, 0.30, 0.30);
                                break;
                            #endregion

                            #region Is End Link
                            // End elements fill four Petri ids, including IdActAutoPetri, and link
                            // through ActivitiesReferencesEndEvent with a cnnActToEnd connector.
                            // This item is in the menu only when the diagram's SubprocessId is
                            // Guid.Empty.
                            case "End Link":
                                cnnActToEnd _ActTComEndLink = new cnnActToEnd(_Activity.Store, pa);
                                EndLinkShape _EndLinkShape = new EndLinkShape(_Activity.Store, pa);
                                EndLink _EndLink = new EndLink(_Activity.Store, pa);
                                // Identity key "EndLink"; the name uses the end-link prefix.
                                _EndLink.Identity = DesignerBPMNElement.GetNewLastIdentity("EndLink");
                                if (_EndLink.IdActPetri == 0)
                                {
                                    _EndLink.IdActPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                                }
                                if (_EndLink.IdActAutoPetri == 0)
                                {
                                    _EndLink.IdActAutoPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                                }
                                if (_EndLink.IdSttPetri == 0)
                                {
                                    _EndLink.IdSttPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                                }
                                if (_EndLink.IdSubProPetri == 0)
                                {
                                    _EndLink.IdSubProPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                                }
                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
                                _EndLink.Name = global::TeldeRa.Properties.Resource.zFinLink + _EndLink.Identity.ToString();
                                _EndLinkShape.Associate(_EndLink);
                                ActivitiesReferencesEndEvent _ActReferences = new ActivitiesReferencesEndEvent(_Activity, _EndLink);
                                _ActTComEndLink.Associate(_ActReferences);
                                this.ParentShape.NestedChildShapes.Add(_ActTComEndLink);
                                this.ParentShape.NestedChildShapes.Add(_EndLinkShape);
                                // End events join the pool through PoolsHasEndEvents instead of
                                // PoolsHasDesignerBPMNElements.
                                new PoolsHasEndEvents((Pools)this.ParentShape.ModelElement, _EndLink);

                                _EndLinkShape.IsExpanded = true;
                                _EndLinkShape.AbsoluteBounds = new RectangleD(xPosition, yPosition + 0.4, 0.30, 0.30);
                                break;
                            #endregion
                            #region Is End
                            // Same steps as End Link, with an EndTerminate element and shape, the
                            // "EndTerminate" identity key and the end prefix.
                            case "End":
                                cnnActToEnd _ActTComEnd = new cnnActToEnd(_Activity.Store, pa);
                                EndTerminateShape _EndTerminateShape = new EndTerminateShape(_Activity.Store, pa);
                                EndTerminate _EndTerminate = new EndTerminate(_Activity.Store, pa);
                                _EndTerminate.Identity = DesignerBPMNElement.GetNewLastIdentity("EndTerminate");
                                if (_EndTerminate.IdActPetri == 0)
                                {
                                    _EndTerminate.IdActPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                                }
                                if (_EndTerminate.IdActAutoPetri == 0)
                                {
                                    _EndTerminate.IdActAutoPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                                }
                                if (_EndTerminate.IdSttPetri == 0)
                                {
                                    _EndTerminate.IdSttPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                                }
                                if (_EndTerminate.IdSubProPetri == 0)
                                {
                                    _EndTerminate.IdSubProPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                                }
                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
                                _EndTerminate.Name = global::TeldeRa.Properties.Resource.zFin + _EndTerminate.Identity.ToString();
                                _EndTerminateShape.Associate(_EndTerminate);
                                ActivitiesReferencesEndEvent _ActRefeEndEvent = new ActivitiesReferencesEndEvent(_Activity, _EndTerminate);
                                _ActTComEnd.Associate(_ActRefeEndEvent);
                                this.ParentShape.NestedChildShapes.Add(_ActTComEnd);
                                this.ParentShape.NestedChildShapes.Add(_EndTerminateShape);
                                new PoolsHasEndEvents((Pools)this.ParentShape.ModelElement, _EndTerminate);

                                _EndTerminateShape.IsExpanded = true;
                                _EndTerminateShape.AbsoluteBounds = new RectangleD(xPosition, yPosition + 0.4, 0.30, 0.30);
                                break;
                                #endregion
                        }

                        // A single commit covers whichever case ran; a menu text with no case
                        // commits an empty transaction.
                        transaction.Commit();
                    }
                    // The sender is the menu. It is closed, then disposed by the using block,
                    // after the model change is committed.
                    using (ContextMenuStrip _ContNewMenu = sender as ContextMenuStrip)
                        _ContNewMenu.Close();
                }
                catch (Exception)
                {
                    // On failure, whatever part of the new element was already created has been
                    // rolled back by the using block; a transaction still open is committed.
                    if (_Activity.Store.TransactionManager.CurrentTransaction != null)
                    {
                        _Activity.Store.TransactionManager.CurrentTransaction.Commit();
                    }
                }
                // Any transaction still current at this point is committed too, so the handler
                // does not return with one open.
                if (_Activity.Store.TransactionManager.CurrentTransaction != null)
                {
                    _Activity.Store.TransactionManager.CurrentTransaction.Commit();
                }
                _Activity = null;
            }
        }
        #endregion

        #region OnInitialize
        /// <summary>
        /// After the base initialization, the thread culture is set to es-ES and then the resource
        /// manager for this shape's runtime type is created.
        /// </summary>
        public override void OnInitialize()
        {
            base.OnInitialize();
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
            m_oResources = new System.ComponentModel.ComponentResourceManager(this.GetType());
        }
        #endregion

        #region OnPaintShape
        /// <summary>
        /// Runs on each paint of the shape. Model updates happen before base.OnPaintShape, and any
        /// exception is caught so painting still goes on.
        /// </summary>
        public override void OnPaintShape(DiagramPaintEventArgs e)
        {

            // A transaction still open when painting starts is committed and undo disabled, so the
            // transactions begun below start with no other one open.
            if (Store.TransactionManager.CurrentTransaction != null)
            {
                Store.TransactionManager.CurrentTransaction.Commit();
                Store.UndoManager.UndoState = UndoState.Disabled;
            }
            // Holds the new identity when one is issued, and is used to build the default name.
            int IdentityActivity = 0;
            if (IdentityActivity == 0)
            {
                try
                {
                    // The element comes from the view's drag-drop target, not from this shape's
                    // ModelElement. Each reference on the way is checked for null.
                    if (e.View != null && e.View.InvokeDragDropTarget != null && e.View.InvokeDragDropTarget.ModelElement != null)
                    {
                        Activities _Activity = e.View.InvokeDragDropTarget.ModelElement as Activities;
                        if (_Activity != null)
                        {

                            // First transaction: IdSttPetri and IdSubProPetri are filled if still
                            // 0, from the DesignerModel two shapes up.
                            Store.UndoManager.UndoState = UndoState.Enabled;
                            Store.TransactionManager.BeginTransaction("ActivityFlowShape - onpaintshape");
                            if (_Activity.IdSttPetri == 0)
                            {
                                _Activity.IdSttPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                            }
                            if (_Activity.IdSubProPetri == 0)
                            {
                                _Activity.IdSubProPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                            }
                            Store.TransactionManager.CurrentTransaction.Commit();
                            Store.UndoManager.UndoState = UndoState.Disabled;

                            // Identity 0 means the activity has not been numbered yet. Only then
                            // is a second transaction opened to set identity, Petri ids, type and
                            // name; an activity already numbered is left unchanged on later
                            // paints.
                            if (_Activity.Identity == 0)
                            {
                                IdentityActivity = DesignerBPMNElement.GetNewLastIdentity("Activity");

                                Store.UndoManager.UndoState = UndoState.Enabled;
                                Store.TransactionManager.BeginTransaction("SetActivityIdentity - ActivityFlowShape - ");
                                _Activity.Identity = IdentityActivity;
                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
                                if (_Activity.IdActPetri == 0)
                                {
                                    _Activity.IdActPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                                }
                                if (_Activity.IdSttPetri == 0)
                                {
                                    _Activity.IdSttPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                                }
                                if (_Activity.IdSubProPetri == 0)
                                {
                                    _Activity.IdSubProPetri = DesignerBPMNElement.GetIdLastElement(((DesignerModel)this.ParentShape.ParentShape.ModelElement));
                                }

                                // The task type comes from the Documentation tool window, found
                                // through DTE by the localized zDocumentation caption and cast to
                                // WinDocumentation.
                                DTE Dte = (DTE)Package.GetGlobalService(typeof(DTE));
                                BPMNDesignerPackages.TabDocumentation.WinDocumentation Win = ((BPMNDesignerPackages.TabDocumentation.WinDocumentation)Dte.Windows.Item(global::TeldeRa.Properties.Resource.zDocumentation).Object);
                                // The comparison ignores case. A script task gets WWFLaunch true
                                // and the script task prefix; anything else becomes a plain
                                // activity with WWFLaunch false, and for identity 12 the name is
                                // the chosen prefix followed by 12.
                                if (Win.TaskTypeSelected.ToLower() == "script task")
                                {
                                    _Activity.Type = ActivityType.Normal;
                                    _Activity.WWFLaunch = true;
                                    _Activity.Name = global::TeldeRa.Properties.Resource.zScriptTask + IdentityActivity.ToString();
                                }
                                else
                                {
                                    _Activity.Type = ActivityType.Normal;
                                    _Activity.WWFLaunch = false;
                                    _Activity.Name = global::TeldeRa.Properties.Resource.zActividad + IdentityActivity.ToString();
                                }

                                Store.TransactionManager.CurrentTransaction.Commit();
                                Store.UndoManager.UndoState = UndoState.Disabled;
                            }
                            _Activity = null;
                        }
                    }
                }
                catch (Exception)
                {
                    // On failure the open transaction is rolled back, not committed as in the
                    // click handlers, and undo is disabled; painting still goes on below.
                    if (Store.TransactionManager.CurrentTransaction != null)
                    {
                        Store.TransactionManager.CurrentTransaction.Rollback();
                    }
                    Store.UndoManager.UndoState = UndoState.Disabled;
                }
            }
            // Reached whether or not the model was updated.
            base.OnPaintShape(e);
        }
        #endregion

        #region Initialize Decorators

        /// <summary>
        /// After the base creates the fields, the Name text field is set to fixed size and
        /// multi-line. It is anchored 0.1 in from the left, right and bottom edges and 0.2 from the
        /// top, so long names wrap inside the shape.
        /// </summary>
        protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
        {
            base.InitializeDecorators(shapeFields, decorators);
            // The cast needs a field named "Name" among ShapeFields, and that field must be a
            // TextField.
            TextField _Name = (TextField)(ShapeElement.FindShapeField(this.ShapeFields, "Name"));
            _Name.DefaultAutoSize = false;
            _Name.DefaultMultipleLine = true;
            _Name.AnchoringBehavior.SetBottomAnchor(AnchoringBehavior.Edge.Bottom, 0.1);
            _Name.AnchoringBehavior.SetLeftAnchor(AnchoringBehavior.Edge.Left, 0.1);
            _Name.AnchoringBehavior.SetRightAnchor(AnchoringBehavior.Edge.Right, 0.1);
            _Name.AnchoringBehavior.SetTopAnchor(AnchoringBehavior.Edge.Top, 0.2);
        }
        #endregion

        #region OnDeleting
        /// <summary>
        /// Before the shape goes, the activity id is passed to DeleteActFromPrf. The first start
        /// event linked to the activity, if there is one, is found by id and deleted; only index 0
        /// is removed.
        /// </summary>
        protected override void OnDeleting()
        {
            Activities _Activity = ModelElement as Activities;
            try
            {
                BPMNDesignerPackages.Service.ISrvDesigner SrvShowPrj = Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;
                SrvShowPrj.DeleteActFromPrf(_Activity.Id.ToString());

                if (_Activity.StartEvents.Count > 0)
                {
                    Store.ElementDirectory.FindElement(_Activity.StartEvents[0].Id).Delete();
                }

              _Activity = null;
                SrvShowPrj = null;
                // base.OnDeleting runs only after both steps succeed. Any exception in the try is
                // swallowed, and base.OnDeleting is then skipped.
                base.OnDeleting();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Set New Activity Name
        /// <summary>
        /// Runs after an in-place edit of the shape text. Inside one transaction with undo enabled,
        /// backslashes and forward slashes are removed from the name, so A/B\C becomes ABC, and the
        /// result goes with the activity id to UpdateActFromPrf.
        /// </summary>
        public override void OnEndEdit(DiagramItemEventArgs e)
        {
            Store.UndoManager.UndoState = UndoState.Enabled;
            ModelElement.Store.TransactionManager.BeginTransaction("End Edit");
            try
            {
                // The activity is taken from the edited item's shape, not from this shape's
                // ModelElement.
                Activities _Activity = (Activities)e.DiagramItem.Shape.ModelElement;
                _Activity.Name = _Activity.Name.Replace("\\", "");
                _Activity.Name = _Activity.Name.Replace("/", "");
                BPMNDesignerPackages.Service.ISrvDesigner Srv = Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;
                Srv.UpdateActFromPrf(_Activity.Name, _Activity.Id.ToString());

                Srv = null;
            }
            catch (Exception)
            {
                // On failure the transaction is committed, undo disabled and the exception
                // rethrown, so base.OnEndEdit does not run.
                ModelElement.Store.TransactionManager.CurrentTransaction.Commit();
                Store.UndoManager.UndoState = UndoState.Disabled;
                throw;
            }
            // Normal path: commit, disable undo, then let the base finish the edit.
            ModelElement.Store.TransactionManager.CurrentTransaction.Commit();
            Store.UndoManager.UndoState = UndoState.Disabled;
            base.OnEndEdit(e);
        }
        #endregion

    }
    #endregion
}
