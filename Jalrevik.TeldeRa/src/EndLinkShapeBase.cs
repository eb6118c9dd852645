namespace Jalrevik.TeldeRa
{
	#region EndLinkShape class

	/// <summary>
	/// The EndLinkShapeBase implements the shape for the BPMN model element EndLink.
	/// </summary>
	[System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("d9752d3b-e457-46d3-9c81-eeda02adf53c")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.EndLinkShape.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.EndLinkShape.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	public abstract class EndLinkShapeBase : global::Microsoft.VisualStudio.Modeling.Diagrams.ImageShape
	{
		#region Constructor, domain class Id

		#region Constructor

		/// <summary>
		/// EndLinkShape Constructor
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain properties and values to be assigned to the newly created element.
		/// This must include values for any domain properties that must have a value at the time of element creation.
		/// </param>
		protected EndLinkShapeBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{}

		#endregion
		#region DomainClassId

		/// <summary>
		/// Internal domain class Id accessor, exposed for use by serialization and copy code.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xd9752d3b, 0xe457, 0x46d3, 0x9c, 0x81, 0xee, 0xda, 0x02, 0xad, 0xf5, 0x3c);

		#endregion
		#endregion

		#region Style and class initialization/accessors

		/// <summary>
		/// Object used to hold shape styles and pens.
		/// </summary>
		private static global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;

		/// <summary>
		/// Overrides class method to return corresponding StyleSet
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
		{
			get
			{
				// The style set is static and created once on first access, then shared by every
				// EndLinkShape; the null check is not synchronized.
				if (classStyleSet == null)
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}

		#endregion
		#region ShapeField and Decorator initialization/accessors

		/// <summary>
		/// List of shape field corresponding to display properties.
		/// </summary>
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;

		/// <summary>
		/// Virtual method to initialize ShapeField collection, if needed. Static method.
		/// </summary>
		/// <param name="shapeFields">Collection of ShapeField to initialize.</param>
		protected override void InitializeShapeFields(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
		}
		
		/// <summary>
		/// Overrides method to return shape field list corresponding to
		/// display properties.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
		{
			get
			{
				if (shapeFields == null)
				{
					// The shape field list is cached statically for all instances; this shape adds
					// no fields of its own beyond the base ones.
					shapeFields = base.CreateShapeFields();
				}
				return shapeFields;
			}
		}

		/// <summary>
		/// List of decorators for this shape element.
		/// </summary>
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;

		/// <summary>
		/// An event raised when the Decorators list has been initialized.
		/// </summary>
		public static event global::System.EventHandler DecoratorsInitialized;

		/// <summary>
		/// Overrides method to return decorators associated with this shape.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> Decorators
		{
			get
			{
				if (decorators == null)
				{
					// DecoratorsInitialized fires only once, on the first access that builds the
					// shared list; handlers added later are never called for that list.
					decorators = CreateDecorators();
					if (DecoratorsInitialized != null)
						DecoratorsInitialized(this, global::System.EventArgs.Empty);
				}
				return decorators;
			}
		}

		/// <summary>
		/// Searches the static decorators for a decorator with the specified name.
		/// </summary>
		/// <param name="decoratorName">Decorator name.</param>
		/// <returns>Requested Decorator object or null.</returns>
		public static global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindEndLinkShapeDecorator(string decoratorName)
		{
			// Returns null until some instance has read Decorators, because the static list is
			// built lazily.
			if (decorators != null)
			{
				return global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(decorators, decoratorName);
			}
			return null;
		}

		/// <summary>
		/// Performs correct shape-level initialization when a new shape element is created, but is not yet parented.
		/// This includes configuring decorators and assigning property values.
		/// </summary>
		public override void OnInitialize()
		{
			base.OnInitialize();

			// Decorators that need a host shape are attached to this instance here, after base
			// initialization and before the shape is parented.
			foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator in Decorators)
			{
				if (decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}
		}
		#endregion

		#region Initialize/Geometry handling
		/// <summary>
		/// InitializeDecorators override.
		/// </summary>
		/// <param name="shapeFields">ShapeFields collection.</param>
		/// <param name="decorators">Decorators collection.</param>
		protected override void InitializeDecorators(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields, global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			// The text field name "Name" is what the decorator is looked up by, for example
			// through FindEndLinkShapeDecorator.
			global::Microsoft.VisualStudio.Modeling.Diagrams.TextField textField0 = new global::Microsoft.VisualStudio.Modeling.Diagrams.TextField("Name");
			// default text. this is only used when an instance of this shape is initially created,
			// and will not be used when loading an existing instance.
			textField0.DefaultText = TeldeRaDomainModel.SingletonResourceManager.GetString("EndLinkShapeNameDefaultText");
			// Enables editting text label at CreateAndActivateTool state.
			textField0.DefaultFocusable = true;
			// Auto-size with a floor of one line and one character keeps the label visible and
			// clickable even when the name is empty.
			textField0.DefaultAutoSize = true;
			textField0.AnchoringBehavior.MinimumHeightInLines = 1;
			textField0.AnchoringBehavior.MinimumWidthInCharacters = 1;
			textField0.DefaultAccessibleState = global::System.Windows.Forms.AccessibleStates.Invisible;
			// The label sits outside the shape, below its bottom centre, with no offset, so the
			// icon itself is not covered by text.
			global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator0 = new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(textField0, (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecoratorPosition.OuterBottomCenter), global::Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);
			decorators.Add(decorator0);
		}

		/// <summary>
		/// OnBoundsFixup override.
		/// This method is invoked whenever the shape is initialized or resized.
		/// for a standard rectangular shape, simply resize an autosize text
		/// field to conform to the shap size.
		/// </summary>
		/// <param name="fixupState">Fixup State.</param>
		/// <param name="iteration">Iteration count.</param>
		/// <param name="createdDuringViewFixup">ViewFixup flag.</param>
		public override void OnBoundsFixup(global::Microsoft.VisualStudio.Modeling.Diagrams.BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup)
		{
			base.OnBoundsFixup(fixupState, iteration, createdDuringViewFixup);
			// Host shapes are repositioned only on the first fixup iteration; doing it on later
			// iterations would move them again while bounds are still settling.
			if (iteration == 0)
			{
  				foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator in Decorators)
				{
					if (decorator.RequiresHost)
					{
       					decorator.RepositionHostShape(decorator.GetHostShape(this));
					}
				}
			}
		}

		/// <summary>
		/// Overrides property to determine if shape has connection points.
		/// </summary>
		public override bool HasConnectionPoints
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Creates default connection points.
		/// </summary>
		/// <param name="link">Associated link shape.</param>
		public override void EnsureConnectionPoints(global::Microsoft.VisualStudio.Modeling.Diagrams.LinkShape link)
		{
			// Connection points are created only once; later calls keep the existing four even if
			// the shape has since been resized or moved.
			if (this.ConnectionPoints.Count == 0)
			{
				// Points use absolute bounds at the centre of each side, for example bounds from
				// (0,0) to (1,1) give (0.5,1), (0.5,0), (0,0.5) and (1,0.5).
				global::Microsoft.VisualStudio.Modeling.Diagrams.RectangleD bounds = AbsoluteBoundingBox;
				// add south position
				CreateConnectionPoint(new global::Microsoft.VisualStudio.Modeling.Diagrams.PointD(bounds.Center.X, bounds.Bottom));
				// add north position
				CreateConnectionPoint(new global::Microsoft.VisualStudio.Modeling.Diagrams.PointD(bounds.Center.X, bounds.Top));
				// add west position
				CreateConnectionPoint(new global::Microsoft.VisualStudio.Modeling.Diagrams.PointD(bounds.Left, bounds.Center.Y));
				// add east position
				CreateConnectionPoint(new global::Microsoft.VisualStudio.Modeling.Diagrams.PointD(bounds.Right, bounds.Center.Y));
			}
		}
		#endregion

		#region Image initialization/accessors
		/// <summary>
		/// Gets the image displayed by this shape.
		/// </summary>
		protected override global::System.Drawing.Image Image
		{
			get
			{
				global::System.Resources.ResourceManager resourceManager = global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager;
 				// The image is fetched from the shared resource manager on every read rather than
 				// cached in this class.
 				return global::Microsoft.VisualStudio.Modeling.Diagrams.ImageHelper.GetImage(resourceManager.GetObject("EndLinkShapeImage"));
			}
		}
		#endregion
	}
	#endregion
}
