using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using BPMNDesignerPackages.Service;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Jalrevik.TeldeRa
{
	#region StartNormalShape
	/// <summary>
	/// ImageShape StartNormalShape.
	/// </summary>
	[global::System.CLSCompliant(true)]
	[DescriptionResource("Jalrevik.TeldeRa.StartNormalShape.Description", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DisplayNameResource("Jalrevik.TeldeRa.StartNormalShape.DisplayName", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DomainObjectId("88266dc5-347a-43bf-a254-73cc5a92388f")]
	public abstract class StartNormalShapeBase : global::Microsoft.VisualStudio.Modeling.Diagrams.ImageShape
	{
		#region Constructor

		/// <summary>
		/// StartNormalShape Constructor.
		/// </summary>
		protected StartNormalShapeBase(Partition partition, params PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments)
		{
		}

		#endregion
		#region Shape DomainClassId and CreateShapeFields

		/// <summary>
		/// Gets the DomainClassId associated with instances of this shape.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x88266dc5, 0x347a, 0x43bf, 0xa2, 0x54, 0x73, 0xcc, 0x5a, 0x92, 0x38, 0x8f);

		/// <summary>
		/// Gets the ClassStyleSet associated with instances of this shape.
		/// </summary>
		private static StyleSet classStyleSet;

		/// <summary>
		/// Gets the ClassStyleSet associated with instances of this shape.
		/// </summary>
		protected override StyleSet ClassStyleSet
		{
			get
			{
				// The style set is built once and then shared by every instance of this shape
				// type.
				if (classStyleSet == null)
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}

		/// <summary>
		/// Shape fields.
		/// </summary>
		private static IList<ShapeField> shapeFields;
	
		/// <summary>
		/// Gets the set of shape fields for instances of this shape.
		/// </summary>
		public override IList<ShapeField> ShapeFields
		{
			get
			{
				if (shapeFields == null)
				{
					// The shape fields are created once and reused by all instances.
					shapeFields = CreateShapeFields();
				}
				return shapeFields;
			}
		}
		#endregion
		#region Decorators

		/// <summary>
		/// Occurs after decorators are initialized.
		/// </summary>
		public static event EventHandler DecoratorsInitialized;

		/// <summary>
		/// Decorators.
		/// </summary>
		private static IList<Decorator> decorators;
	
		/// <summary>
		/// Gets the set of decorators for instances of this shape.
		/// </summary>
		public override IList<Decorator> Decorators
		{
			get
			{
				if (decorators == null)
				{
					// The decorators are built once for the type. DecoratorsInitialized fires only
					// on that first build, with the first instance that asked as the sender.
					decorators = CreateDecorators();
					EventHandler handler = DecoratorsInitialized;
					if (handler != null)
					{
						handler(this, EventArgs.Empty);
					}
				}
				return decorators;
			}
		}

		/// <summary>
		/// Find a decorator in this shape's decorator list.
		/// </summary>
		/// <param name="decoratorName">Name of the decorator.</param>
		/// <returns>The Decorator, or null if no decorator with the given name was found.</returns>
		public static Decorator FindStartNormalShapeDecorator(string decoratorName)
		{
			// This returns null until some instance has read Decorators, because the list is
			// filled lazily.
			if (decorators == null)
			{
				return null;
			}
			return ShapeElement.FindDecorator(decorators, decoratorName);
		}
		#endregion
		#region Event handler hookups
		/// <summary>
		/// Shape Event Handler Hookups.
		/// </summary>
		public override void OnInitialize()
		{
			base.OnInitialize();
			// Hookup base event handlers for shape field and decorator host events.
			foreach (Decorator decorator in this.Decorators)
			{
				// Only decorators that need a host shape are wired to this shape.
				if (decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}
		}
		#endregion
		#region Shape field initialization
		/// <summary>
		/// Initializes shape fields. Override InitializeShapeFields to add your own shape fields.
		/// </summary>
		/// <param name="shapeFields">Shape Fields being initialized.</param>
		protected override void InitializeShapeFields(IList<ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
		}
		#endregion
		#region Decorator initialization
		/// <summary>
		/// Initializes decorators. Normally decorator initialization Should be done in InitializeDecorator(). 
		/// This method should be overridden only when decorators are being initialized that do not have a 
		/// corresponding shape field or when decorator positioning needs to be changed from the default position 
		/// provided by the toolbox or the autogeneration logic.
		/// </summary>
		/// <param name="shapeFields">Shape fields initialized for this shape. The list should not be modified within InitializeDecorators.</param>
		/// <param name="decorators">List of decorators being initialized.</param>
		protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			ImageField defaultImageDecoratorField = new ImageField("IconDiseño");
			// The image shown at the outer top right comes from the domain model resources.
			defaultImageDecoratorField.DefaultImage = ImageHelper.GetImage(global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager.GetObject("StartNormalShapeIconDiseñoDefaultImage"));
			Decorator defaultImageDecorator = new ShapeDecorator(defaultImageDecoratorField,
				ShapeDecoratorPosition.OuterTopRight, PointD.Empty);
			decorators.Add(defaultImageDecorator);

			TextField nameDecoratorField = new TextField("Name");
			nameDecoratorField.DefaultText = global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager.GetString("StartNormalShapeNameDefaultText");
			nameDecoratorField.DefaultFocusable = true;
			nameDecoratorField.DefaultAutoSize = true;
			nameDecoratorField.AnchoringBehavior.MinimumHeightInLines = 1;
			nameDecoratorField.AnchoringBehavior.MinimumWidthInCharacters = 1;
			// The name text is hidden from accessibility tools, but it can still take focus for
			// editing.
			nameDecoratorField.DefaultAccessibleState = global::System.Windows.Forms.AccessibleStates.Invisible;
			Decorator nameDecorator = new ShapeDecorator(nameDecoratorField,
				ShapeDecoratorPosition.OuterBottomCenter, PointD.Empty);
			decorators.Add(nameDecorator);
		}
		#endregion
		#region OnBoundsFixup
		/// <summary>
		/// OnBoundsFixup fires in a bounds fixup iteration after the bounds of all shapes have been initialized. 
		/// This method repositions any host shapes that are present,
		/// Note that bounds become fixed after the initialization iteration.
		/// Overriders of OnBoundsFixup should normally call the base method.
		/// </summary>
		/// <param name="fixupState">The bounds fixup algorithm has two states: Initializing and Fixup. 
		/// During initialization (fixupState == InitializeState) bounds are gathered from a variety of sources. 
		/// During the fixup state bounds have been fixed and are stable.</param>
		/// <param name="iteration">
		/// The bounds fixup algorithm occurs in up to three separate iterations, for each bounds fixup state to ensure all objects 
		/// associated with this shape have fixed up correctly. If an outer bounds changes, the fixup algorithm will send a new fixup event 
		/// so that everything is up to date with the changes. Fixed point convergence occurs when no new changes are detected. 
		/// If fixed point convergence does not occur after the third pass, the results of the interim bounds are used.
		/// The iteration parameter is zero-based.
		/// </param>
		/// <param name="createdDuringViewFixup">Notification that the element was created during the view fixup phase of the pasting algorithm.</param>
		public override void OnBoundsFixup(BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup)
		{
			base.OnBoundsFixup (fixupState, iteration, createdDuringViewFixup);
			// Hosts are repositioned only on the first iteration, after the bounds have been
			// fixed.
			if (iteration == 0)
			{
				// Reposition host shapes and decorators that required the fixed bounds information from this shape.
				foreach (Decorator decorator in this.Decorators)
				{
					if (decorator.RequiresHost)
					{
						decorator.RepositionHostShape(decorator.GetHostShape(this));
					}
				}
			}
		}
		#endregion
		#region Image Callback
		/// <summary>
		/// Virtual function called to retrieve the Image to display in the custom draw callback.
		/// Override to provide Image rendering.
		/// </summary>
		protected override System.Drawing.Image Image
		{
			get
			{
				System.Resources.ResourceManager resources = global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager;
				// The image is read from the resources each time it is requested; it is not
				// cached.
				return ImageHelper.GetImage(resources.GetObject("StartNormalShapeImage"));
			}
		}
		#endregion
	}
	#endregion

	#region StartNormalShape
	/// <summary>
	/// ImageShape StartNormalShape.
	/// </summary>
	[global::System.CLSCompliant(true)]
	public class StartNormalShape : StartNormalShapeBase
	{
		#region Constructors

		/// <summary>
		/// StartNormalShape Constructor.
		/// </summary>
		/// <param name="store">Store where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public StartNormalShape(Store store, params PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartition : null, propertyAssignments)
		{
		}

		/// <summary>
		/// StartNormalShape Constructor.
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public StartNormalShape(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
			// The click handler is attached in the partition constructor, which the store
			// constructor also calls, so every instance gets it exactly once.
			this.Click += new DiagramPointEventHandler(StartNormalShape_Click);
		}
		#endregion
		#region Initialization

		/// <summary>
		/// Sets the working culture when the shape is initialized.
		/// </summary>
		public override void OnInitialize()
		{
			base.OnInitialize();
			// Both the current culture and the UI culture of the calling thread are set to es-ES,
			// so resource text and formatting on that thread follow Spanish rules afterwards.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
			Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
		}
		#endregion
		#region Click handling

		/// <summary>
		/// Shows the documentation editor or the menu to add a following element.
		/// </summary>
		private void StartNormalShape_Click(object sender, DiagramPointEventArgs e)
		{
			ISrvDesigner designerService = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;
			// A click on the decorator host shape opens the add menu. A click anywhere else on the
			// shape opens the documentation editor.
			if (e.HitDiagramItem.Shape.GetType().ToString() != "Microsoft.VisualStudio.Modeling.Diagrams.DecoratorHostShape")
			{
				StartNormal startNormal = e.HitDiagramItem.Shape.ModelElement as StartNormal;
				// The editor opens only when the client view's cursor text is "[Cursor: SizeAll]",
				// which the string compare relies on.
				if (startNormal != null && e.DiagramClientView.Cursor.ToString() == "[Cursor: SizeAll]")
				{
					string[] documentation = designerService.ShowDocumentatioSection(this.Store, startNormal.Id, startNormal.Documentation, "StartNormal", startNormal.Identity, startNormal.Name);
					if (documentation[0].ToString() != "00000000-0000-0000-0000-000000000000")
					{
						// Undo is set to DisabledNoFlush while the documentation is written, and
						// is enabled again when the transaction commits.
						this.Store.UndoManager.UndoState = UndoState.DisabledNoFlush;
						this.Store.TransactionManager.BeginTransaction("ShowAndSaveDocumentation -start");
						Guid elementId = new Guid(documentation[0]);
						try
						{
							// The returned text is wrapped in Description and Languages elements
							// before it is stored.
							documentation[1] = "<Description><Languages>" + documentation[1] + "</Languages></Description>";
							// The element type returned by the service picks which model class
							// receives the text. The match ignores case through ToLower, and a
							// type not listed writes nothing.
							switch (documentation[2].ToLower())
							{
								case "activity":
									Activities activity = this.Store.ElementDirectory.FindElement(elementId) as Activities;
									activity.Documentation = documentation[1];
									break;
								case "pools":
									Pools pool = this.Store.ElementDirectory.FindElement(elementId) as Pools;
									pool.Document = documentation[1];
									break;
								case "conditionand":
									ConditionAND conditionAnd = this.Store.ElementDirectory.FindElement(elementId) as ConditionAND;
									conditionAnd.Documentation = documentation[1];
									break;
								case "conditionor":
									ConditionOR conditionOr = this.Store.ElementDirectory.FindElement(elementId) as ConditionOR;
									conditionOr.Documentation = documentation[1];
									break;
								case "startnormal":
									StartNormal startNormalElement = this.Store.ElementDirectory.FindElement(elementId) as StartNormal;
									startNormalElement.Documentation = documentation[1];
									break;
								case "startlink":
									StartLink startLink = this.Store.ElementDirectory.FindElement(elementId) as StartLink;
									startLink.Documentation = documentation[1];
									break;
								case "endlink":
									EndLink endLink = this.Store.ElementDirectory.FindElement(elementId) as EndLink;
									endLink.Documentation = documentation[1];
									break;
								case "endterminate":
									EndTerminate endTerminate = this.Store.ElementDirectory.FindElement(elementId) as EndTerminate;
									endTerminate.Documentation = documentation[1];
									break;
								case "eventintermediaterule":
									EventIntermediateRULE eventRule = this.Store.ElementDirectory.FindElement(elementId) as EventIntermediateRULE;
									eventRule.Documentation = documentation[1];
									break;
								case "eventintermediatemsg":
									EventIntermediateMSG eventMessage = this.Store.ElementDirectory.FindElement(elementId) as EventIntermediateMSG;
									eventMessage.Documentation = documentation[1];
									break;
								case "eventintermediatemail":
									EventIntermediateMAIL eventMail = this.Store.ElementDirectory.FindElement(elementId) as EventIntermediateMAIL;
									eventMail.Documentation = documentation[1];
									break;
								case "telderadiagram":
									DesignerModel model = this.Store.ElementDirectory.FindElement(elementId) as DesignerModel;
									model.Documentation = documentation[1];
									break;
								case "sub-process":
									Subprocess subprocess = this.Store.ElementDirectory.FindElement(elementId) as Subprocess;
									subprocess.Documentation = documentation[1];
									break;
							}
						}
						catch (Exception)
						{
							// On an exception the open transaction is committed, so what was
							// written before the failure stays in the store.
							this.Store.TransactionManager.CurrentTransaction.Commit();
							this.Store.UndoManager.UndoState = UndoState.Enabled;
						}
						// The transaction is committed here when the switch finished normally.
						if (this.Store.TransactionManager.CurrentTransaction != null)
						{
							this.Store.TransactionManager.CurrentTransaction.Commit();
							this.Store.UndoManager.UndoState = UndoState.Enabled;
						}
					}
				}
			}
			else
			{
				// The model element is reached two parents up from the hit decorator item.
				StartNormal startNormal = e.HitDiagramItem.Parent.Parent.Shape.ModelElement as StartNormal;
				// The menu is offered only while the start event has no condition, end event or
				// activity attached, which keeps it to a single successor.
				if (startNormal != null && startNormal.Conditions == null && startNormal.EndEvent == null && startNormal.Activities == null)
				{
					System.Windows.Forms.ContextMenuStrip menu = new System.Windows.Forms.ContextMenuStrip();
					menu.Hide();
					menu.Items.Clear();
					menu.Items.Add("Activity");
					menu.Items[0].Image = new System.Drawing.Bitmap(global::TeldeRa.Properties.Resource.ToActivity);
					menu.Show(System.Windows.Forms.Cursor.Position);
					// The handler is attached after Show. A new menu and a new handler are made on
					// every qualifying click.
					menu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(wMenu_ItemClicked);
				}
			}
		}

		/// <summary>
		/// Adds the element chosen in the menu after this start event.
		/// </summary>
		private void wMenu_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			if (this.ModelElement != null)
			{
				StartEvent startEvent = this.ModelElement as StartEvent;
				try
				{
					startEvent.Store.TransactionManager.BeginTransaction();
					// New elements are created with no property assignments; their properties are
					// set one by one below.
					PropertyAssignment[] assignments = new PropertyAssignment[0];
					double x = this.BoundingBox.Location.X;
					double y = this.BoundingBox.Location.Y + this.BoundingBox.Height;
					// The case label has to equal the menu item text added at line 379.
					switch (e.ClickedItem.ToString())
					{
						case "Activity":
							cnnStartToAct connector = new cnnStartToAct(startEvent.Store, assignments);
							ActivityComShape activityShape = new ActivityComShape(startEvent.Store, assignments);
							Activities activity = new Activities(startEvent.Store, assignments);
							// Each Petri id left at 0 is set from the id of the last element in
							// the model. The model is found two shape levels up from this shape.
							activity.Identity = DesignerBPMNElement.GetNewLastIdentity("Activity");
							if (activity.IdActPetri == 0)
							{
								activity.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
							}
							if (activity.IdSttPetri == 0)
							{
								activity.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
							}
							if (activity.IdSubProPetri == 0)
							{
								activity.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
							}
							// The culture is set again before the name is built, so the resource
							// prefix is read in es-ES.
							Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
							Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
							activity.Name = global::TeldeRa.Properties.Resource.zActividad + activity.Identity.ToString();
							activity.InsideCondition = "";
							activityShape.Associate(activity);
							StartEventReferencesActivities link = new StartEventReferencesActivities(startEvent, activity);
							connector.Associate(link);
							this.ParentShape.NestedChildShapes.Add(connector);
							this.ParentShape.NestedChildShapes.Add(activityShape);
							// This shape's parent element must be a Pools, or the cast throws and
							// the catch below rolls back.
							new PoolsHasDesignerBPMNElements((Pools)this.ParentShape.ModelElement, activity);
							activityShape.IsExpanded = true;
							// The new shape is placed 0.4 below the start event's bottom edge, at
							// the same X, with size 1.22 by 0.55.
							activityShape.AbsoluteBounds = new RectangleD(x, y + 0.4, 1.22, 0.55);
							break;
					}
					startEvent.Store.TransactionManager.CurrentTransaction.Commit();
					// The menu is closed and disposed only after a successful commit.
					using (System.Windows.Forms.ContextMenuStrip menu = sender as System.Windows.Forms.ContextMenuStrip)
					{
						menu.Close();
					}
				}
				catch (Exception)
				{
					// The catch rolls back the open transaction, so elements created before the
					// failure are removed from the store.
					startEvent.Store.TransactionManager.CurrentTransaction.Rollback();
				}
				// Anything still open after the catch is committed here.
				if (startEvent.Store.TransactionManager.CurrentTransaction != null)
				{
					startEvent.Store.TransactionManager.CurrentTransaction.Commit();
				}
			}
		}
		#endregion
		#region Painting

		/// <summary>
		/// Numbers a newly dropped start event and creates its first activity.
		/// </summary>
		public override void OnPaintShape(DiagramPaintEventArgs e)
		{
			// Runs on every paint, so the dropped start event is numbered and given its first
			// activity only while its Identity is still 0; once Identity is set, later paints skip
			// the whole block.
			int identity = 0;
			// While another transaction is open on the store, only the base paint runs, so the
			// transactions begun below are not nested inside it.
			if (this.Store.TransactionManager.CurrentTransaction != null)
			{
				base.OnPaintShape(e);
				return;
			}
			try
			{
				if (e.View != null && e.View.InvokeDragDropTarget != null && e.View.InvokeDragDropTarget.ModelElement != null)
				{
					StartNormal startNormal = e.View.InvokeDragDropTarget.ModelElement as StartNormal;
					if (startNormal != null && startNormal.Identity == 0)
					{
						identity = DesignerBPMNElement.GetNewLastIdentity("StartNormal");
						this.Store.UndoManager.UndoState = UndoState.DisabledNoFlush;
						// The identity and name are committed in their own transaction with undo
						// set to DisabledNoFlush, before the activity is created in a second
						// transaction.
						this.Store.TransactionManager.BeginTransaction("SetStartNormalIdentity-start");
						Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
						Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
						startNormal.Identity = identity;
						if (startNormal.IdActPetri == 0)
						{
							startNormal.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
						}
						// The name is the resource prefix followed by the number. For example,
						// identity 3 gives the prefix followed by "3".
						startNormal.Name = global::TeldeRa.Properties.Resource.zInicio + identity.ToString();
						this.Store.TransactionManager.CurrentTransaction.Commit();
						this.Store.UndoManager.UndoState = UndoState.Enabled;

						startNormal.Store.TransactionManager.BeginTransaction();
						PropertyAssignment[] assignments = new PropertyAssignment[0];
						double x = e.View.InvokeDragDropTarget.BoundingBox.Location.X;
						// The new activity goes below the dropped shape. Its top is the shape's
						// bottom edge (Y + Height) plus 0.4 at line 518.
						double y = e.View.InvokeDragDropTarget.BoundingBox.Location.Y + e.View.InvokeDragDropTarget.BoundingBox.Height;
						cnnStartToAct connector = new cnnStartToAct(startNormal.Store, assignments);
						ActivityComShape activityShape = new ActivityComShape(startNormal.Store, assignments);
						Activities activity = new Activities(startNormal.Store, assignments);
						activity.Identity = DesignerBPMNElement.GetNewLastIdentity("Activity");
						// Only the activity created on drop is marked "I". An activity added later
						// from the menu keeps its default ActivityInit.
						activity.ActivityInit = "I";
						if (activity.IdActPetri == 0)
						{
							activity.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
						}
						if (activity.IdSttPetri == 0)
						{
							activity.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
						}
						if (activity.IdSubProPetri == 0)
						{
							activity.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
						}
						// The first activity is filled with RGB(206, 222, 100); menu-added
						// activities keep the shape's default fill.
						activityShape.FillColor = System.Drawing.Color.FromArgb(206, 222, 100);
						Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
						Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
						activity.Name = global::TeldeRa.Properties.Resource.zActividad + activity.Identity.ToString();
						activity.InsideCondition = "";
						activityShape.Associate(activity);
						StartEventReferencesActivities link = new StartEventReferencesActivities(startNormal, activity);
						connector.Associate(link);
						// Connector and activity shapes are added to the dropped shape's parent.
						e.View.InvokeDragDropTarget.ParentShape.NestedChildShapes.Add(connector);
						e.View.InvokeDragDropTarget.ParentShape.NestedChildShapes.Add(activityShape);
						// The activity joins the pool that is the dropped shape's parent, so that
						// parent's model element must be a Pools.
						new PoolsHasDesignerBPMNElements((Pools)e.View.InvokeDragDropTarget.ParentShape.ModelElement, activity);
						activityShape.IsExpanded = true;
						activityShape.AbsoluteBounds = new RectangleD(x, y + 0.4, 1.22, 0.55);
						startNormal.Store.TransactionManager.CurrentTransaction.Commit();
					}
				}
			}
			catch (Exception)
			{
				if (this.Store.TransactionManager.CurrentTransaction != null)
				{
					this.Store.TransactionManager.CurrentTransaction.Rollback();
				}
				this.Store.UndoManager.UndoState = UndoState.Enabled;
			}
			// The base paint always runs, even when numbering threw, so the shape is still drawn.
			base.OnPaintShape(e);
		}
		#endregion
		#region Deleting

		/// <summary>
		/// Removes the start event from the profiles and deletes its linked activity.
		/// </summary>
		protected override void OnDeleting()
		{
			StartNormal startNormal = this.ModelElement as StartNormal;
			try
			{
				ISrvDesigner designerService = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;
				// The designer service is told by the element id before the linked activity is
				// deleted.
				designerService.DeleteActFromPrf(startNormal.Id.ToString());
				if (startNormal.Activities != null)
				{
					// Deleting the start event also deletes the one activity linked to it.
					this.Store.ElementDirectory.FindElement(startNormal.Activities.Id).Delete();
				}
				// The base deletion is called last, inside the try. An exception at any earlier
				// step skips it without notice.
				base.OnDeleting();
			}
			catch (Exception)
			{
			}
		}
		#endregion
	}
	#endregion
}
