namespace Jalrevik.TeldeRa
{
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Diagrams;
    
	/// <summary>
	/// The shape used for ANDShape. Shapes wrap model elements on a diagram, and provide
	/// applications with a way to present the model graphically.
	/// </summary>
	[global::System.CLSCompliant(true)]
	[DomainObjectId("8fc25b3c-6d4e-4c8f-8b90-9f766ef3c959")]
	[DisplayNameResource("Jalrevik.TeldeRa.ANDShape.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Jalrevik.TeldeRa.ANDShape.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	public abstract class ANDShapeBase : ImageShape
	{
		/// <summary>
		/// The domain class identifier for ANDShape, provided here for easy access.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x8fc25b3c, 0x6d4e, 0x4c8f, 0x8b, 0x90, 0x9f, 0x76, 0x6e, 0xf3, 0xc9, 0x59);

		#region Static styles
        /// <summary>
        /// Styles are shared by every ANDShape instance and built once, on first access.
        /// </summary>
        private static StyleSet classStyleSet;

		protected override StyleSet ClassStyleSet
		{
			get
			{
				// The lazy build is not locked, so two threads reaching it together could each
				// build a style set; the last assignment wins.
				if (classStyleSet == null)
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}
		#endregion

		#region ShapeFields

		private static System.Collections.Generic.IList<ShapeField> shapeFields;
		public override System.Collections.Generic.IList<ShapeField> ShapeFields
		{
			get
			{
				if (shapeFields == null)
				{
					// Shape fields are static, built once and shared by all instances;
					// per-instance changes to this list affect every ANDShape.
					shapeFields = base.CreateShapeFields();
				}
				return shapeFields;
			}
		}
		#endregion

		/// <summary>
		/// The custome eventhandler to determine whether the decorators have been created or not.
		/// This can be used in a custom class that derives from ANDShape shape,
		/// or in a tool written to manipulate decorator list from outside,
		/// since the creation of the decorators depends on ResourceManager.
		/// </summary>
		public static event System.EventHandler DecoratorsInitialized;
		private static System.Collections.Generic.IList<Decorator> decorators;

		public override System.Collections.Generic.IList<Decorator> Decorators
		{
			get
			{
				if (decorators == null)
				{
					// Decorators are created once for the whole class; DecoratorsInitialized fires
					// only on that first build, so handlers added later never see it.
					decorators = base.CreateDecorators();
					if (ANDShapeBase.DecoratorsInitialized != null)
                    {
						ANDShapeBase.DecoratorsInitialized(this, System.EventArgs.Empty);
                    }
				}
				return decorators;
			}
		}
		/// <summary>
		/// This static method can be called to find Decorators from static Decorator list.
		/// </summary>
		/// <param name="decoratorName">A string represents decorator name.</param>
		/// <returns>Return null if not found.</returns>
		public static Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindANDShapeDecorator(string decoratorName)
		{
			// Returns null until some instance has read Decorators, because the static list is
			// built lazily.
			return (decorators == null) ? null : Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(decorators, decoratorName);
		}

		/// <summary>
		/// Override this method to initialize this shape.
		/// </summary>
		public override void OnInitialize()
		{
			base.OnInitialize();
			// Reading Decorators here builds the static list if needed; only decorators that need
			// a host shape get one attached.
			foreach (Decorator decorator in this.Decorators)
			{
				if (decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}
		}

		/// <summary>
		/// Initializes static resources.
		/// To customize the initialization,
		/// override this method in a partial class.
		/// </summary>
		/// <param name="classStyleSet">A style</param>
		protected override void InitializeResources(StyleSet classStyleSet)
		{
			base.InitializeResources(classStyleSet);
			PenSettings penSettings = new PenSettings();
			// Outline pen width is in diagram units (inches), so 0.00125 gives a hairline border.
			penSettings.Width = 0.00125f;
			classStyleSet.OverridePen(Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ShapeOutline, penSettings);
		}

		/// <summary>
		/// Initializes static ShapeFields.
		/// To customize the initialization,
		/// override this method in a partial class.
		/// </summary>
		/// <param name="shapeFields">A collection for ShapeFields</param>
		protected override void InitializeShapeFields(System.Collections.Generic.IList<ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
		}

		/// <summary>
		/// Initializes static Decorators.
		/// To customize the initialization,
		/// override this method in a partial class.
		/// </summary>
		/// <param name="shapeFields">Contains the ShapeFields the new Decorators should reference.</param>
		/// <param name="decorators">A collection to receive the new Decorators.</param>
		protected override void InitializeDecorators(System.Collections.Generic.IList<ShapeField> shapeFields, System.Collections.Generic.IList<Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			TextField Name = new TextField("Name");
			Name.DefaultText = global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager.GetString("ANDShapeNameDefaultText");
			Name.DefaultFocusable = true;
			Name.DefaultAutoSize = true;
			Name.AnchoringBehavior.MinimumHeightInLines = 1;
			Name.AnchoringBehavior.MinimumWidthInCharacters = 1;
			// The name label is hidden from accessibility tools while still drawn on the diagram.
			Name.DefaultAccessibleState = System.Windows.Forms.AccessibleStates.Invisible;
			Microsoft.VisualStudio.Modeling.Diagrams.Decorator NameDecorator = new ShapeDecorator(
				Name,
				ShapeDecoratorPosition.OuterBottomCenter,
				PointD.Empty);
			decorators.Add(NameDecorator);
			// The field name "IconDiseño" must stay as written, since the resource key on the next
			// line is derived from it.
			ImageField IconDesign = new ImageField("IconDiseño");
			IconDesign.DefaultImage = ImageHelper.GetImage(global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager.GetObject("ANDShapeIconDiseñoDefaultImage"));
			Microsoft.VisualStudio.Modeling.Diagrams.Decorator IconDesignDecorator = new ShapeDecorator(
				IconDesign,
				ShapeDecoratorPosition.OuterTopRight,
				PointD.Empty);
			decorators.Add(IconDesignDecorator);
		}

		/// <summary>
		/// This method positions the decorators after other shapes are put on.
		/// </summary>
		/// <param name="fixupState"></param>
		/// <param name="iteration"></param>
		/// <param name="createdDuringViewFixup"></param>
		public override void OnBoundsFixup(BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup)
		{
			base.OnBoundsFixup(fixupState, iteration, createdDuringViewFixup);
			// Host shapes are repositioned only on the first fixup pass, so later passes do not
			// move them again.
			if (iteration == 0)
			{
				foreach (Decorator decorator in this.Decorators)
				{
					if (decorator.RequiresHost)
					{
						decorator.RepositionHostShape(decorator.GetHostShape(this));
					}
				}
			}
		}

		protected override System.Drawing.Image Image
		{
			get
			{
				global::System.Resources.ResourceManager resources = global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager;
				// The image is fetched from resources on every read of Image, rather than cached.
				return ImageHelper.GetImage(resources.GetObject("ANDShapeImage"));
			}
		}

		#region Constructor, domain properties, and children

		/// <summary>
		/// ANDShape Constructor
		/// </summary>
		protected ANDShapeBase(Partition partition, PropertyAssignment[] propertyAssignments) : 
				base(partition, propertyAssignments)
		{
		}
		#endregion
	}
}
