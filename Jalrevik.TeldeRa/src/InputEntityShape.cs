/*
 * Extends the InputEntity shape so that clicking its decorator host offers a context menu for
 * adding a follow-on element. The menu offers Activity and Script Task, and appears only when the
 * clicked item is a decorator host and the underlying InputEntity references no Activities.
 * Choosing an item runs one store transaction. It creates an Activities element with its shape and
 * connector, links it to the entity and to the parent pool, and places the new shape just below
 * this one.
 */
using System;
using System.Drawing;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Resources;

namespace Jalrevik.TeldeRa
{
    [CLSCompliant(true)]
    public class InputEntityShape : InputEntityShapeBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Jalrevik.TeldeRa.InputEntityShape" /> class.
        /// </summary>
        public InputEntityShape(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : this((store != null ? store.DefaultPartition : null), propertyAssignments)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Jalrevik.TeldeRa.InputEntityShape" /> class.
        /// </summary>
        public InputEntityShape(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : base(partition, propertyAssignments)
        {
            // Each instance subscribes its own click handler when constructed; the store
            // constructor reaches here through the store's default partition.
            Click += InputEntityShape_Click;
        }

        private void InputEntityShape_Click(object sender, DiagramPointEventArgs e)
        {
            // Matches the clicked shape by its full type name, so only clicks on a decorator host
            // open the menu. Parent.Parent then walks from that host up to the shape that owns the
            // decorator.
            if (e.HitDiagramItem.Shape.GetType().ToString() == "Microsoft.VisualStudio.Modeling.Diagrams.DecoratorHostShape")
            {
                InputEntity mInputEntity = e.HitDiagramItem.Parent.Parent.Shape.ModelElement as InputEntity;
                if (mInputEntity != null)
                {
                    // The menu is offered only while no Activities element is referenced by this
                    // entity.
                    if (mInputEntity.Activities == null)
                    {
                        ContextMenuStrip wMenu = new ContextMenuStrip();
                        wMenu.Hide();
                        wMenu.Items.Clear();
                        // These item texts are also the switch labels in wMenu_ItemClicked, so
                        // both places must use the same strings.
                        wMenu.Items.Add("Activity");
                        wMenu.Items.Add("Script Task");
                        wMenu.Items[0].Image = new Bitmap(global::TeldeRa.Properties.Resource.ToActivity);
                        wMenu.Items[1].Image = new Bitmap(global::TeldeRa.Properties.Resource.ToScriptTask);
                        wMenu.Show(Cursor.Position);
                        // The handler is attached to this menu instance; wMenu_ItemClicked closes
                        // and disposes the menu after handling a choice.
                        wMenu.ItemClicked += wMenu_ItemClicked;
                    }
                }
            }
        }

        private void wMenu_MouseLeave(object sender, EventArgs e)
        {
            System.Threading.Thread.Sleep(1000);
            using (ContextMenuStrip Menu = sender as ContextMenuStrip)
            {
                Menu.Close();
            }
        }

        private void wMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (ModelElement != null)
            {
                InputEntity model = ModelElement as InputEntity;
                try
                {
                    PropertyAssignment[] arr = new PropertyAssignment[0];
                    // x is this shape's left edge and y its bottom edge. For example, a box at Y
                    // 1.0 with height 0.55 gives y 1.55, so the new shape's top lands at 1.95.
                    double x = this.BoundingBox.Location.X;
                    double y = this.BoundingBox.Location.Y + this.BoundingBox.Height;

                    // Every element, link and shape below is created inside this one transaction,
                    // which is committed after the switch.
                    Transaction t = model.Store.TransactionManager.BeginTransaction();
                    using (t)
                    {
                        // ToolStripItem.ToString returns the item text, so the cases match the
                        // labels added in InputEntityShape_Click; any other text creates nothing.
                        switch (e.ClickedItem.ToString())
                        {
                            case "Activity":
                                var activityConnector = new cnnInputEntityToActivity(model.Store, arr);
                                var actsComShape = new ActivityComShape(model.Store, arr);

                                var actactivity = new Activities(model.Store, arr);
                                // Each Petri id is set only if it is still zero, using the last
                                // element id from the DesignerModel of the grandparent shape.
                                actactivity.Identity = DesignerBPMNElement.GetNewLastIdentity("Activity");
                                if (actactivity.IdActPetri == 0) actactivity.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
                                if (actactivity.IdSttPetri == 0) actactivity.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
                                if (actactivity.IdSubProPetri == 0) actactivity.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);

                                // The culture is set before the resource string is read, so the
                                // name prefix is looked up in that culture; the final name is that
                                // prefix followed by the identity.
                                Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
                                Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
                                actactivity.Name = global::TeldeRa.Properties.Resource.zActividad + actactivity.Identity.ToString();
                                // The new activity copies InsideCondition and AndGuid from the
                                // entity.
                                actactivity.InsideCondition = model.InsideCondition;
                                actactivity.AndGuid = model.AndGuid;
                                actsComShape.Associate(actactivity);

                                var activityLink = new InputEntityReferencesActivities(model, actactivity);
                                activityConnector.Associate(activityLink);

                                // Both shapes are added to this shape's parent, the pool the
                                // activity is registered in below.
                                this.ParentShape.NestedChildShapes.Add(activityConnector);
                                this.ParentShape.NestedChildShapes.Add(actsComShape);

                                // Registers the activity in the pool behind this shape's parent;
                                // the cast requires the parent shape's element to be a Pools.
                                new PoolsHasDesignerBPMNElements((Pools)this.ParentShape.ModelElement, actactivity);

                                actsComShape.IsExpanded = true;
                                // Placed 0.4 below this shape, using the same 1.22 by 0.55 size
                                // that ActivityComShapeBase uses as its DefaultSize.
                                actsComShape.AbsoluteBounds = new RectangleD(x,
                                          y + 0.4,
                                          1.22,
                                          0.55);
                                break;
                            case "Script Task":
                                var scriptTaskConnector = new cnnInputEntityToActivity(model.Store, arr);
                                // Same steps as the Activity case, but with an ActivityFlowShape
                                // and an activity marked Automatic with WWFLaunch set.
                                var scriptTaskShape = new ActivityFlowShape(model.Store, arr);

                                var actScript = new Activities(model.Store, arr);
                                actScript.Identity = DesignerBPMNElement.GetNewLastIdentity("Activity");
                                if (actScript.IdActPetri == 0) actScript.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
                                if (actScript.IdSttPetri == 0) actScript.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
                                if (actScript.IdSubProPetri == 0) actScript.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);

                                actScript.Type = ActivityType.Automatic;
                                actScript.WWFLaunch = true;

                                Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
                                Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
                                actScript.Name = global::TeldeRa.Properties.Resource.zScriptTask + actScript.Identity.ToString();
                                actScript.InsideCondition = model.InsideCondition;
                                actScript.AndGuid = model.AndGuid;
                                scriptTaskShape.Associate(actScript);

                                var scriptTaskLink = new InputEntityReferencesActivities(model, actScript);
                                scriptTaskConnector.Associate(scriptTaskLink);

                                this.ParentShape.NestedChildShapes.Add(scriptTaskConnector);
                                this.ParentShape.NestedChildShapes.Add(scriptTaskShape);

                                new PoolsHasDesignerBPMNElements((Pools)this.ParentShape.ModelElement, actScript);

                                scriptTaskShape.IsExpanded = true;
                                scriptTaskShape.AbsoluteBounds = new RectangleD(x,
                                          y + 0.4,
                                          1.22,
                                          0.55);
                                break;
                        }
                        t.Commit();
                    }
                    // The sender is the menu itself; closing it inside using also disposes it once
                    // the new elements exist.
                    ContextMenuStrip Menu = sender as ContextMenuStrip;
                    using (Menu)
                    {
                        Menu.Close();
                    }
                }
                catch (Exception ex)
                {
                    // On any failure, the transaction above has already been rolled back by the
                    // using block; any other transaction still open is committed.
                    if (model.Store.TransactionManager.CurrentTransaction != null) model.Store.TransactionManager.CurrentTransaction.Commit();
                }

                if (model.Store.TransactionManager.CurrentTransaction != null) model.Store.TransactionManager.CurrentTransaction.Commit();
                model = null;
            }
        }
    }
}
