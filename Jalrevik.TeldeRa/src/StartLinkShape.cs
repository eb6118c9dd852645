/*
 * Gives the StartLink shape its behavior on the diagram: clicks, a context menu, painting and
 * deletion. Clicking the shape body opens a documentation dialog through a global designer
 * service, then writes the returned text to the element the dialog names, with undo turned off.
 * Clicking the name label offers a one-item menu whose "Activity" choice builds an activity, its
 * shape, a connector and pool membership in one transaction. Each paint also checks the view's
 * drag-drop target: a StartLink with Identity 0 is numbered and named, and a first activity is
 * created below it. Names are built from resource prefixes after the thread culture is set to
 * es-ES.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System.Globalization;
using System.Threading;




namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// StartLinkShape is a diagram shape that represents a StartLink element on a TeldeRaDiagram diagram.
	/// For more information on diagram shapes, see <a href="http://go.microsoft.com/fwlink/?LinkId=154651">Domain-Specific Language Tutorial Part 3: Authoring Diagrams with the Visualization and Modeling SDK</a>.
	/// </summary>

	
	[System.CLSCompliant(true)]
	public class StartLinkShape : StartLinkShapeBase
	{
		#region Constructor, domain class Id
		
		/// <summary>
		/// Initializes a new instance of the <see cref="StartLinkShape"/> class.
		/// </summary>
		/// <param name="store">The <see cref="global::Microsoft.VisualStudio.Modeling.Store"/> in which the shape instance is to be created.</param>
		/// <param name="propertyAssignments">An optional list of property assignments for the new shape.</param>
		public StartLinkShape(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null ? (global::Microsoft.VisualStudio.Modeling.Partition)null : store.DefaultPartition), propertyAssignments)
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="StartLinkShape"/> class.
		/// </summary>
		/// <param name="partition">The <see cref="global::Microsoft.VisualStudio.Modeling.Partition"/> in which the shape instance is to be created.</param>
		/// <param name="propertyAssignments">An optional list of property assignments for the new shape.</param>
		public StartLinkShape(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
			
			// The store constructor chains to this one, so every instance gets its own click
			// handler whichever constructor is used.
			base.Click +=new DiagramPointEventHandler(StartLinkShape_Click);
		}
		#endregion


		#region Custom code		

		public override void OnInitialize()
		{

			base.OnInitialize();
			// This changes the culture of the whole current thread, not just this shape, so later
			// resource lookups on that thread use the es-ES resources.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
			Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
		}
		/// <summary>
		/// Event click
		/// </summary>
		private void StartLinkShape_Click(object sender, DiagramPointEventArgs e)
		{

			// The service is looked up by the SSrvDesigner type and cast with as, so it is null
			// when nothing is registered or the cast fails.
			BPMNDesignerPackages.Service.ISrvDesigner service = null;
			service = Microsoft.VisualStudio.Shell.Package
				.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;
			// The hit shape's runtime type name is compared as text; hits on the decorator host
			// (the name label) go to the else branch, and any other hit counts as the shape body.
			if (e.HitDiagramItem.Shape.GetType().ToString() != "Microsoft.VisualStudio.Modeling.Diagrams.DecoratorHostShape")
			{
				StartLink modelElement = e.HitDiagramItem.Shape.ModelElement as StartLink;

				// The dialog opens only when the hit element is a StartLink and the view's cursor
				// text matches the SizeAll cursor's text; any other click on the body does
				// nothing.
				if (modelElement != null && e.DiagramClientView.Cursor.ToString() == "[Cursor: SizeAll]")
				{

					// The returned array is read by index: [0] is the id of the element to update,
					// [1] the documentation body and [2] the element's type tag.
					String[] ReturnValue = service.ShowDocumentatioSection(this.Store, modelElement.Id
						, modelElement.Documentation, "StartLink", modelElement.Identity, modelElement.Name);

					// Nothing is written unless the first returned value differs from this fixed
					// id text; when it differs, it is parsed as a Guid below.
					if (ReturnValue[0].ToString() != "00000000-0000-0000-0000-000000000000")
					{
						// Undo is switched off before the transaction opens so the documentation
						// write is not recorded as an undoable step; it is switched back on after
						// the commit.
						this.Store.UndoManager.UndoState = UndoState.Disabled;

						this.Store.TransactionManager.BeginTransaction("ShowAndSaveDocumentation - startlink");

						Guid ModelElementId = new Guid(ReturnValue[0]);
						try
						{
							// The body is wrapped in fixed tags, so "<X/>" becomes
							// "<Description><Languages><X/></Languages></Description>".
							ReturnValue[1] = "<Description><Languages>" + ReturnValue[1] + "</Languages></Description>";
							// The tag is lower-cased, so "Activity" and "activity" both match. A
							// tag with no case writes nothing, but the transaction is still
							// committed below.
							switch (ReturnValue[2].ToLower())
							{

								case "activity":
									// The lookup result is cast with as, so an id that belongs to
									// another type gives null and the assignment throws into the
									// catch below.
									Activities ActivityElement = this.Store.ElementDirectory.FindElement(ModelElementId) as Activities;
									ActivityElement.Documentation = ReturnValue[1];
									break;
								case "conditionand":
									ConditionAND ConditionANDElement = this.Store.ElementDirectory.FindElement(ModelElementId) as ConditionAND;
									ConditionANDElement.Documentation = ReturnValue[1];
									break;
								case "pools":
									Pools PoolsElement = this.Store.ElementDirectory.FindElement(ModelElementId) as Pools;
									// Pools stores its text in Document rather than Documentation.
									PoolsElement.Document = ReturnValue[1];
									break;
								case "conditionor":
									ConditionOR ConditionORElement = this.Store.ElementDirectory.FindElement(ModelElementId) as ConditionOR;
									ConditionORElement.Documentation = ReturnValue[1];
									break;
								case "startnormal":
									StartNormal StartNormalElement = this.Store.ElementDirectory.FindElement(ModelElementId) as StartNormal;
									StartNormalElement.Documentation = ReturnValue[1];
									break;
								case "startlink":
									StartLink StartLinkElement = this.Store.ElementDirectory.FindElement(ModelElementId) as StartLink;
									StartLinkElement.Documentation = ReturnValue[1];
									break;
								case "endlink":
									EndLink EndLinkElement = this.Store.ElementDirectory.FindElement(ModelElementId) as EndLink;
									EndLinkElement.Documentation = ReturnValue[1];
									break;
								case "endterminate":
									EndTerminate EndTerminateElement = this.Store.ElementDirectory.FindElement(ModelElementId) as EndTerminate;
									EndTerminateElement.Documentation = ReturnValue[1];
									break;
								case "eventintermediaterule":
									EventIntermediateRULE EventIntermediateRULEElement = this.Store.ElementDirectory.FindElement(ModelElementId) as EventIntermediateRULE;
									EventIntermediateRULEElement.Documentation = ReturnValue[1];
									break;
								case "eventintermediatemsg":
									EventIntermediateMSG EventIntermediateMSGElement = this.Store.ElementDirectory.FindElement(ModelElementId) as EventIntermediateMSG;
									EventIntermediateMSGElement.Documentation = ReturnValue[1];
									break;
								case "eventintermediatemail":
									EventIntermediateMAIL EventIntermediateMAILElement = this.Store.ElementDirectory.FindElement(ModelElementId) as EventIntermediateMAIL;
									EventIntermediateMAILElement.Documentation = ReturnValue[1];
									break;
								case "telderadiagram":
									DesignerModel DesignerModelElement = this.Store.ElementDirectory.FindElement(ModelElementId) as DesignerModel;
									DesignerModelElement.Documentation = ReturnValue[1];
									break;
								case "sub-process":
									Subprocess SubProcessElement = this.Store.ElementDirectory.FindElement(ModelElementId) as Subprocess;
									
									SubProcessElement.Documentation = ReturnValue[1];
									break;

							}

						}
						catch (Exception)
						{
							// After an exception the transaction is committed with whatever was
							// written before the failure, and undo is switched back on.
							this.Store.TransactionManager.CurrentTransaction.Commit();
							this.Store.UndoManager.UndoState = UndoState.Enabled;
						}

						// On the normal path the transaction is still open here and gets
						// committed. After the catch has run, this check finds no transaction and
						// commits nothing twice.
						if (this.Store.TransactionManager.CurrentTransaction != null)
						{
							this.Store.TransactionManager.CurrentTransaction.Commit();
							this.Store.UndoManager.UndoState = UndoState.Enabled;

						}

					}
					service = null;
					modelElement = null;
					// Body clicks end here whether or not the dialog returned anything to write.
					return;
				}
			}
			else
			{
				// The label lives on a host shape, so the StartLink shape is found two Parent
				// levels above the hit item.
				StartLink modelElement = e.HitDiagramItem.Parent.Parent.Shape.ModelElement as StartLink;
				// The menu is offered only while the StartLink has no Conditions, EndEvent or
				// Activities attached.
				if (modelElement != null && modelElement.Conditions == null && modelElement.EndEvent == null && modelElement.Activities == null)
				{
					ContextMenuStrip wMenu = new ContextMenuStrip();
					wMenu.Hide();
					wMenu.Items.Clear();
					// The menu has a single item at index 0, which gets the activity image below.
					wMenu.Items.Add("Activity");
					wMenu.Items[0].Image = new Bitmap(global::TeldeRa.Properties.Resource.ToActivity);
					wMenu.Show(Cursor.Position);
					// Choosing the item runs wMenu_ItemClicked on this shape.
					wMenu.ItemClicked += new ToolStripItemClickedEventHandler(wMenu_ItemClicked);
				}
			}
		}

		private void wMenu_MouseLeave(object sender, EventArgs e)
		{
			System.Threading.Thread.Sleep(1000);
			using (ContextMenuStrip menu = sender as ContextMenuStrip)
			{
				menu.Close();
			}
		}
		/// <summary>
		/// Creates an activity below this StartLink, connects it and adds it to the pool shape that
		/// holds this shape, all in one transaction.
		/// </summary>
		private void wMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{

			if (this.ModelElement != null)
			{
				// The element is cast with as, so when it is not a StartEvent the first use below
				// throws into the catch.
				StartEvent modelElement = this.ModelElement as StartEvent;
				try
				{


					modelElement.Store.TransactionManager.BeginTransaction();

					// An empty assignment array means every new element starts with its default
					// property values.
					PropertyAssignment[] initialValues = new PropertyAssignment[] { };

					double X = this.BoundingBox.Location.X;
					double Y = this.BoundingBox.Location.Y;
					// X is this shape's left edge and Y2 its bottom edge. For Y = 1.0 and Height =
					// 0.5, Y2 = 1.5, so the activity's top is set to 1.9.
					double Y2 = Y + this.BoundingBox.Height;

					// ClickedItem.ToString returns the item's text, so the single "Activity" item
					// lands in this case.
					switch (e.ClickedItem.ToString())
					{
						case "Activity":
							{
								cnnStartToAct cnnToAct = new cnnStartToAct(modelElement.Store, initialValues);
								ActivityComShape ActivityForm = new ActivityComShape(modelElement.Store, initialValues);
								Activities Activity = new Activities(modelElement.Store, initialValues);
								
								// The identity comes from a counter keyed by "Activity". Each
								// Petri id is filled only while it is 0, from the DesignerModel of
								// the grandparent shape.
								Activity.Identity = DesignerBPMNElement.GetNewLastIdentity("Activity");
								if (Activity.IdActPetri == 0)
									Activity.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)((PresentationElement)(this.ParentShape.ParentShape)).ModelElement);
								if (Activity.IdSttPetri == 0)
									Activity.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)((PresentationElement)(this.ParentShape.ParentShape)).ModelElement);
								if (Activity.IdSubProPetri == 0)
									Activity.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)((PresentationElement)(this.ParentShape.ParentShape)).ModelElement);
								System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
								System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
								Activity.Name = global::TeldeRa.Properties.Resource.zActividad + Activity.Identity.ToString();
								ActivityForm.Associate(Activity);
								// The relationship is created first so the connector shape has a
								// link element to associate with.
								StartEventReferencesActivities StartEventReferencesActivitiesElement = new StartEventReferencesActivities(modelElement, Activity);
								cnnToAct.Associate(StartEventReferencesActivitiesElement);

								// The connector and the activity shape are nested in this shape's
								// parent, which is cast to Pools for the membership link below.
								this.ParentShape.NestedChildShapes.Add(cnnToAct);

								this.ParentShape.NestedChildShapes.Add(ActivityForm);
								new PoolsHasDesignerBPMNElements((Pools)((PresentationElement)(this.ParentShape)).ModelElement, Activity);

								ActivityForm.IsExpanded = true;
								// The size is fixed at 1.22 by 0.55, placed 0.4 below this shape's
								// bottom edge.
								ActivityForm.AbsoluteBounds = new RectangleD(X, Y2 + 0.4, 1.22, 0.55);

							}
							break;
					}
					modelElement.Store.TransactionManager.CurrentTransaction.Commit();
					// The using block closes the menu and then disposes it once the commit has
					// succeeded.
					using (ContextMenuStrip menu = sender as ContextMenuStrip)
					{
						menu.Close();
					}
				}
				catch (Exception)
				{

					// On any failure the partial transaction is rolled back, so no
					// half-built elements stay in the store.
					if (modelElement.Store.TransactionManager.CurrentTransaction != null)
						modelElement.Store.TransactionManager.CurrentTransaction.Rollback();

				}
				// Any transaction still open at this point, including one left after a rollback
				// attempt, is committed here.
				if (modelElement.Store.TransactionManager.CurrentTransaction != null)
				{
					modelElement.Store.TransactionManager.CurrentTransaction.Commit();
				}
				modelElement = null;
			}
		}


		/// <summary>
		/// The shape's paint logic runs on every paint. It first commits any open store transaction
		/// and switches undo back on.
		/// </summary>
		public override void OnPaintShape(DiagramPaintEventArgs e)
		{

			int stIdentityModfica = 0;
			if (this.Store.TransactionManager.CurrentTransaction != null)
			{
				this.Store.TransactionManager.CurrentTransaction.Commit();
				this.Store.UndoManager.UndoState = UndoState.Enabled;
			}

			try
			{

				// Work is done only when the view has a drag-drop target that carries a model
				// element.
				if (e.View.InvokeDragDropTarget != null && e.View.InvokeDragDropTarget.ModelElement != null)
				{
					StartLink modelElement = e.View.InvokeDragDropTarget.ModelElement as StartLink;

					// A StartLink whose Identity renders as "0" has not been numbered yet. A
					// target that is not a StartLink makes this line throw, and the catch below
					// handles it.
					if (modelElement.Identity.ToString() == "0")
					{

						// Numbering runs in its own transaction with undo off. The name is the
						// resource prefix followed by the number, so identity 3 gives the prefix
						// then "3".
						stIdentityModfica = DesignerBPMNElement.GetNewLastIdentity("StartLink");
						this.Store.UndoManager.UndoState = UndoState.Disabled;
						this.Store.TransactionManager.BeginTransaction("SetStartLinkIdentity - startlink");

						System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
						System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
						modelElement.Identity = stIdentityModfica;
						modelElement.Name = global::TeldeRa.Properties.Resource.zInicioLink + stIdentityModfica.ToString();

						if (modelElement.IdActPetri == 0)
							modelElement.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)((PresentationElement)(this.ParentShape.ParentShape)).ModelElement);
						if (modelElement.IdSttPetri == 0)
							modelElement.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)((PresentationElement)(this.ParentShape.ParentShape)).ModelElement);
						if (modelElement.IdSubProPetri == 0)
							modelElement.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)((PresentationElement)(this.ParentShape.ParentShape)).ModelElement);

						this.Store.TransactionManager.CurrentTransaction.Commit();
						this.Store.UndoManager.UndoState = UndoState.Enabled;

						// A second transaction creates the first activity for the new StartLink,
						// as the menu path does. It also sets ActivityInit to "N" and
						// InsideCondition to empty, but fills only IdActPetri.
						StartLink modelElementAct = e.View.InvokeDragDropTarget.ModelElement as StartLink;
						if (modelElementAct != null)
						{

							modelElementAct.Store.TransactionManager.BeginTransaction();
							PropertyAssignment[] initialValues = new PropertyAssignment[] { };
							double X = e.View.InvokeDragDropTarget.BoundingBox.Location.X;
							// Y is the target's bottom edge. For a top of 2.0 and a Height of 0.5,
							// the activity's top becomes 2.9.
							double Y = e.View.InvokeDragDropTarget.BoundingBox.Location.Y + e.View.InvokeDragDropTarget.BoundingBox.Height;

							cnnStartToAct cnnToAct = new cnnStartToAct(modelElementAct.Store, initialValues);
							ActivityComShape ActivityForm = new ActivityComShape(modelElementAct.Store, initialValues);
							Activities Activity = new Activities(modelElementAct.Store, initialValues);
							Activity.Identity = DesignerBPMNElement.GetNewLastIdentity("Activity");
							Activity.ActivityInit = "N";
							
							if (Activity.IdActPetri == 0)
								Activity.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)((PresentationElement)(this.ParentShape.ParentShape)).ModelElement);
							System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
							System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
							Activity.Name = global::TeldeRa.Properties.Resource.zActividad + Activity.Identity.ToString();
							
							Activity.InsideCondition = "";
							ActivityForm.Associate(Activity);
							StartEventReferencesActivities StartEventReferencesActivitiesElement = new StartEventReferencesActivities(modelElementAct, Activity);
							cnnToAct.Associate(StartEventReferencesActivitiesElement);
							e.View.InvokeDragDropTarget.ParentShape.NestedChildShapes.Add(cnnToAct);
							e.View.InvokeDragDropTarget.ParentShape.NestedChildShapes.Add(ActivityForm);

							// The activity joins the Pools element behind the target's parent
							// shape, the same shape that now holds the connector and activity
							// shapes.
							new PoolsHasDesignerBPMNElements((Pools)((PresentationElement)(e.View.InvokeDragDropTarget.ParentShape)).ModelElement, Activity);

							ActivityForm.IsExpanded = true;
							ActivityForm.AbsoluteBounds = new RectangleD(X, Y + 0.4, 1.22, 0.55);
							modelElementAct.Store.TransactionManager.CurrentTransaction.Commit();
							modelElementAct = null;
						}
					}

					modelElement = null;
				}
			}
			catch (Exception ex)
			{
				// A failure is written to debug output, and an open transaction is rolled back
				// with undo switched back on.
				Debug.WriteLine(ex.ToString());
				if (this.Store.TransactionManager.CurrentTransaction != null)
				{
					this.Store.TransactionManager.CurrentTransaction.Rollback();
					this.Store.UndoManager.UndoState = UndoState.Enabled;
				}
			}
			// The base paint runs after the try block, whether or not the drag-drop work
			// succeeded.
			base.OnPaintShape(e);
		}

		/// <summary>
		/// When the StartLink has an attached activity, that activity is looked up by id and
		/// deleted before the base deletion runs.
		/// </summary>
		protected override void OnDeleting()
		{
			StartLink modelElement = this.ModelElement as StartLink;
			try
			{
				if (modelElement.Activities != null)
				{
					// An exception here is swallowed by the empty catch, and base.OnDeleting is
					// then not reached.
					this.Store.ElementDirectory.FindElement(modelElement.Activities.Id).Delete();
				}
				modelElement = null;
				base.OnDeleting();
			}
			catch (Exception)
			{
			}
		}
  
        
		#endregion
    }
}
