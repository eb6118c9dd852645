namespace Jalrevik.TeldeRa
{
	#region cnnConditionToAct class

	/// <summary>
	/// Binary link shape for connection <see cref="cnnConditionToAct"/>.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("95b5857d-a5e7-4d23-a990-58a2d7db8afd")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.cnnConditionToAct.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.cnnConditionToAct.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class cnnConditionToAct : global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape
	{
		#region Static fields and constructor

		/// <summary>
		/// StyleSet for cnnConditionToAct
		/// </summary>
		private static global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;

		/// <summary>
		/// A list of shape fields that are displayed by this shape type.
		/// </summary>
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;

		/// <summary>
		/// A list of decorators that are to be displayed by this shape type.
		/// </summary>
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;

		/// <summary>
		/// Raised the first time the Decorators property is accessed, after
		/// the decorators are created and added to the list.
		/// </summary>
		public static event global::System.EventHandler DecoratorsInitialized;
		#endregion

		#region Base class overrides

		/// <summary>
		/// Gets the style set associated with cnnConditionToAct.
		/// </summary>
		/// <value>Style set associated with cnnConditionToAct</value>
		protected override global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
		{
			get
			{
				// The style set is built once and shared by every instance of this shape type; the
				// null check is not locked, so two threads reaching it at once could each build
				// one.
				if (global::Jalrevik.TeldeRa.cnnConditionToAct.classStyleSet == null)
				{
					global::Jalrevik.TeldeRa.cnnConditionToAct.classStyleSet = this.CreateClassStyleSet();
				}
				return global::Jalrevik.TeldeRa.cnnConditionToAct.classStyleSet;
			}
		}

		/// <summary>
		/// Gets a read-only list of shape fields that are displayed by this shape.
		/// </summary>
		/// <value>A <see cref="global::System.Collections.Generic.IList<ShapeField>"/> containing all fields that represent properties on the underlying domain element that are displayed by this shape.</value>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
		{
			get
			{
				if (global::Jalrevik.TeldeRa.cnnConditionToAct.shapeFields == null)
				{
					// Shape fields are built once per type and shared by all instances.
					global::Jalrevik.TeldeRa.cnnConditionToAct.shapeFields = base.CreateShapeFields();
				}
				return global::Jalrevik.TeldeRa.cnnConditionToAct.shapeFields;
			}
		}

		/// <summary>
		/// Gets a read-only list of shape decorators that are displayed by this
		/// shape type.
		/// </summary>
		/// <value>A <see cref="global::System.Collections.Generic.IList<Decorator>"/> containing all <see cref="global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator"/> instances that are owned by this shape type.</value>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> Decorators
		{
			get
			{
				if (global::Jalrevik.TeldeRa.cnnConditionToAct.decorators == null)
				{
					// The event fires only on the first access that creates the list; handlers
					// attached later never see it.
					global::Jalrevik.TeldeRa.cnnConditionToAct.decorators = base.CreateDecorators();
					if (global::Jalrevik.TeldeRa.cnnConditionToAct.DecoratorsInitialized != null)
					{
						global::Jalrevik.TeldeRa.cnnConditionToAct.DecoratorsInitialized(this, global::System.EventArgs.Empty);
					}
				}
				return global::Jalrevik.TeldeRa.cnnConditionToAct.decorators;
			}
		}

		/// <summary>
		/// Locates a cnnConditionToAct decorator by name.
		/// </summary>
		/// <param name="decoratorName">Name of decorator to find. This should match a
		/// declared decorator specified in the diagram root DiagramClassShape.Decorators
		/// property without the "Decorator" suffix.</param>
		/// <returns>Matching Decorator, or null if there is no cnnConditionToAct decorator with the specified name.</returns>
		public static global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindcnnConditionToActDecorator(string decoratorName)
		{
			// Returns null until some instance has read Decorators, since the static list is
			// created lazily there.
			return (decorators == null) ? null : global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(decorators, decoratorName);
		}

		/// <summary>
		/// Called when this shape is initialized, either when it is first placed on a view or when it
		/// is populated using PopulateShapes.
		/// </summary>
		public override void OnInitialize()
		{
			base.OnInitialize();
			// Reading this.Decorators here also forces the shared list to be created on first
			// initialization.
			foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator in this.Decorators)
			{
				// Only decorators that need a host shape are bound to this instance; the rest stay
				// shared.
				if (decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}
		}

		/// <summary>
		/// Sets up class level style settings, including allocation of pens and brushes.
		/// </summary>
		/// <param name="classStyleSet">Class level style set</param>
		protected override void InitializeResources(global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet)
		{
			base.InitializeResources(classStyleSet);
			// Default connection lines are thin enough that it is hard to hit the line
			// with the mouse. Make the line a little bit wider by default.
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			// Width is in diagram units (inches), so 0.00125 is a little over a thousandth of an
			// inch; this sets the class-wide default that GetThicknessValue also returns when no
			// override exists.
			penSettings.Width = 0.00125F;
			// This changes the shared class style set, affecting every instance of this shape;
			// per-shape edits go to this.StyleSet instead.
			classStyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, penSettings);
		}

		/// <summary>
		/// Resets any instance level resources, including decorator instances.
		/// </summary>
		protected override void InitializeInstanceResources()
		{
			base.InitializeInstanceResources();
			// The empty diamond is placed at the source end and the filled arrow at the target
			// end, giving the condition-to-activity direction.
			this.SetDecorators(global::Microsoft.VisualStudio.Modeling.Diagrams.LinkDecorator.DecoratorEmptyDiamond, global::Microsoft.VisualStudio.Modeling.Diagrams.LinkDecorator.DecoratorFilledArrow, false);
		}

		#endregion

		#region Property handlers

		/// <summary>
		/// Helper function for DashStyle property
		/// </summary>
		private global::System.Drawing.Drawing2D.DashStyle GetDashStyleValue()
		{
			// Use the new overridden value if we have one, otherwise default to what
			// was stored in the diagram. This allows us to update the
			// diagram in the property window even before we've edited any values.
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			if (penSettings != null && penSettings.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettingsFlags.DashStyle))
			{
				return penSettings.DashStyle;
			}
			// Solid and, below, Black are the values reported when no per-shape override holds
			// that one setting; a pen override that sets only another setting still falls through
			// to these defaults.
			return global::System.Drawing.Drawing2D.DashStyle.Solid;
		}

		/// <summary>
		/// Helper function for DashStyle property
		/// </summary>
		private void SetDashStyleValue(global::System.Drawing.Drawing2D.DashStyle newValue)
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			// A shape has no override until its first edit, so a fresh PenSettings is made; an
			// existing one is reused so the other settings already overridden on it are kept.
			if (penSettings == null)
			{
				penSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			// Only the dash style is marked as overridden here, leaving width and colour as they
			// were on the override.
			penSettings.DashStyle = newValue;
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, penSettings);
			// The line pen to connect shapes isn't a "real" pen that resolves through
			// the stock pens, so it won't be updated automatically. Invalidate the
			// entire shape.
			this.Invalidate();
		}

		/// <summary>
		/// Helper function for Thickness property
		/// </summary>
		private float GetThicknessValue()
		{
			// Use the new overridden value if we have one, otherwise default to what
			// was stored in the diagram. This allows us to update the
			// diagram in the property window even before we've edited any values.
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			if (penSettings != null && penSettings.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettingsFlags.Width))
			{
				return penSettings.Width;
			}
			// Must match the width set in InitializeResources, so that a shape with no width
			// override reports the thickness it is actually drawn with.
			return 0.00125F;
		}

		/// <summary>
		/// Helper function for Thickness property
		/// </summary>
		private void SetThicknessValue(float newValue)
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			// Reuses any existing override so a stored colour or dash style survives a thickness
			// change.
			if (penSettings == null)
			{
				penSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			penSettings.Width = newValue;
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, penSettings);
			// The line pen to connect shapes isn't a "real" pen that resolves through
			// the stock pens, so it won't be updated automatically. Invalidate the
			// entire shape.
			this.Invalidate();
		}

		/// <summary>
		/// Helper function for Color property
		/// </summary>
		private global::System.Drawing.Color GetColorValue()
		{
			// Use the new overridden value if we have one, otherwise default to what
			// was stored in the diagram. This allows us to update the
			// diagram in the property window even before we've edited any values.
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			if (penSettings != null && penSettings.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettingsFlags.Color))
			{
				return penSettings.Color;
			}
			return System.Drawing.Color.Black;
		}

		/// <summary>
		/// Helper function for Color property
		/// </summary>
		private void SetColorValue(global::System.Drawing.Color newValue)
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			// Same reuse rule as for thickness and dash style: only the colour field of the
			// override is replaced.
			if (penSettings == null)
			{
				penSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			penSettings.Color = newValue;
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, penSettings);
			// Also change the line decorator pen
			penSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLineDecorator);
			if (penSettings == null)
			{
				penSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			penSettings.Color = newValue;
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLineDecorator, penSettings);
			global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings decoratorBrushSettings = this.StyleSet.GetOverriddenBrushSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ConnectionLineDecorator) ?? new global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings();
			decoratorBrushSettings.Color = penSettings.Color;
			this.StyleSet.OverrideBrush(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ConnectionLineDecorator, decoratorBrushSettings);
			// The line pen to connect shapes isn't a "real" pen that resolves through
			// the stock pens, so it won't be updated automatically. Invalidate the
			// entire shape.
			this.Invalidate();
		}
		#endregion

		#region ShapeField and Decorator initialization

		/// <summary>
		/// Initialize the Shape fields.
		/// </summary>
		/// <param name="shapeFields">List to add field instances to.</param>
		protected override void InitializeShapeFields(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
		}

		/// <summary>
		/// Initialize the Decorators.
		/// </summary>
		/// <param name="shapeFields">Shape fields that are referenced by composition decorators.</param>
		/// <param name="decorators">List to add decorator instances to.</param>
		protected override void InitializeDecorators(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields, global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			global::Microsoft.VisualStudio.Modeling.Diagrams.TextField descriptionField = new global::Microsoft.VisualStudio.Modeling.Diagrams.TextField("Description");
			// An empty default means the label occupies no visible text until a description is
			// entered, while auto-size and the one-line, one-character minimum keep it sized and
			// clickable.
			descriptionField.DefaultText = "";
			descriptionField.DefaultFocusable = true;
			descriptionField.DefaultAutoSize = true;
			descriptionField.AnchoringBehavior.MinimumHeightInLines = 1;
			descriptionField.AnchoringBehavior.MinimumWidthInCharacters = 1;
			// Marked invisible to accessibility tools, so screen readers do not announce the label
			// as a separate element.
			descriptionField.DefaultAccessibleState = global::System.Windows.Forms.AccessibleStates.Invisible;
			// The label is placed above the target end of the connector, beside the arrow head,
			// with no extra offset.
			global::Microsoft.VisualStudio.Modeling.Diagrams.ConnectorDecorator descriptionDecorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.ConnectorDecorator(descriptionField, global::Microsoft.VisualStudio.Modeling.Diagrams.ConnectorDecoratorPosition.TargetTop, global::Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);
			decorators.Add(descriptionDecorator);
		}
		#endregion

		#region Constructor, domain properties
		/// <summary>
		/// cnnConditionToAct domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = global::System.Guid.Parse("95b5857d-a5e7-4d23-a990-58a2d7db8afd");

		#region Constructor

		/// <summary>
		/// Standard constructor for cnnConditionToAct binary shape, used when the shape is instantiated directly in Visual Studio.
		/// The shape is represented by the passed-in link element.
		/// This constructor simply chains to the base constructor.
		/// </summary>
		/// <param name="store">Store where the shape is to be deployed</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the shape is created.</param>
		public cnnConditionToAct(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}

		/// <summary>
		/// Standard constructor for cnnConditionToAct binary shape, used when the shape is instantiated directly in Visual Studio.
		/// The shape is represented by the passed-in link element.
		/// This constructor simply chains to the base constructor.
		/// </summary>
		/// <param name="partition">Partition where the shape is to be deployed</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the shape is created.</param>
		public cnnConditionToAct(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		/// <summary>
		/// Color domain property Id.
		/// </summary>
		public static readonly global::System.Guid ColorDomainPropertyId = global::System.Guid.Parse("c1fabd91-3fb0-45e8-91d9-665d891e953f");

		/// <summary>
		/// CustomStorage means the value is not kept in the store as a field; it lives in the pen
		/// override, read and written through the Get/Set helpers.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("c1fabd91-3fb0-45e8-91d9-665d891e953f")]
		[global::Microsoft.VisualStudio.Modeling.DomainPropertyAttribute(Kind = global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.cnnConditionToAct/Color.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.cnnConditionToAct/Color.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public global::System.Drawing.Color Color
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// All reads and writes go through the handler so that change rules, undo and
				// serialization see property edits.
				return global::Jalrevik.TeldeRa.cnnConditionToAct.ColorPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Jalrevik.TeldeRa.cnnConditionToAct.ColorPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// DashStyle domain property Id.
		/// </summary>
		public static readonly global::System.Guid DashStyleDomainPropertyId = global::System.Guid.Parse("570239ea-d9c1-458e-af57-77d8b7590289");

		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("570239ea-d9c1-458e-af57-77d8b7590289")]
		[global::Microsoft.VisualStudio.Modeling.DomainPropertyAttribute(Kind = global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.cnnConditionToAct/DashStyle.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.cnnConditionToAct/DashStyle.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public global::System.Drawing.Drawing2D.DashStyle DashStyle
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return global::Jalrevik.TeldeRa.cnnConditionToAct.DashStylePropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Jalrevik.TeldeRa.cnnConditionToAct.DashStylePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Thickness domain property Id.
		/// </summary>
		public static readonly global::System.Guid ThicknessDomainPropertyId = global::System.Guid.Parse("aab7d748-10b9-4d57-a723-85cf8eceec31");

		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("aab7d748-10b9-4d57-a723-85cf8eceec31")]
		[global::Microsoft.VisualStudio.Modeling.DomainPropertyAttribute(Kind = global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.cnnConditionToAct/Thickness.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.cnnConditionToAct/Thickness.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public float Thickness
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return global::Jalrevik.TeldeRa.cnnConditionToAct.ThicknessPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Jalrevik.TeldeRa.cnnConditionToAct.ThicknessPropertyHandler.Instance.SetValue(this, value);
			}
		}

		#endregion
		#endregion
		#region DomainPropertyValueHandler implementation - intended for internal use
		/// <summary>
		/// Value handler for Color domain property.
		/// Wraps the logic necessary to produce type-safe access to the property value,
		/// and provides the hooks in to the property value change rule mechanism.
		/// This is an internal class made public only for the purposes of providing
		/// a runtime language-neutral way to get and set values on domain class attributes.
		/// The API on this type should not be used directly - use the strongly-typed
		/// property on the element type instead, unless you really need the varying behavior
		/// this class offers and do not have access to the property name.
		/// </summary>
		internal sealed class ColorPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<cnnConditionToAct, global::System.Drawing.Color>
		{
			/// <summary>
			/// Singleton field
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.cnnConditionToAct.ColorPropertyHandler Instance = new global::Jalrevik.TeldeRa.cnnConditionToAct.ColorPropertyHandler();
			/// <summary>
			/// Private constructor. Unguarded because all instance state is readonly
			/// </summary>
			private ColorPropertyHandler()
			{
			}
			#region Type-specific member overrides
			/// <summary>
			/// Gets the Id of the property this handler deals with.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return global::Jalrevik.TeldeRa.cnnConditionToAct.ColorDomainPropertyId;
				}
			}
			/// <summary>
			/// Type-safe version of DomainPropertyValueHandler.GetValue.
			/// </summary>
			/// <param name="element">instance of the parent element that required the given property.</param>
			/// <returns>Color attribute.</returns>
			public sealed override global::System.Drawing.Color GetValue(global::Jalrevik.TeldeRa.cnnConditionToAct element)
			{
				// GetValue and SetValue reject a null element before touching the style set.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.GetColorValue();
			}
			/// <summary>
			/// Type-safe version of DomainPropertyValueHandler.SetValue.
			/// Checks new value for equality with existing value and delegates all set handlers if it is not the same.
			/// </summary>
			/// <param name="element">instance of the parent element that required the given property.</param>
			/// <param name="newValue">new value</param>
			public sealed override void SetValue(global::Jalrevik.TeldeRa.cnnConditionToAct element, global::System.Drawing.Color newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The current value is the override or the default, so an unedited shape compares
				// against Black.
				global::System.Drawing.Color oldValue = GetValue(element);
				// Color equality compares the whole Color value, so the same ARGB is set again and
				// raises events when given as a named colour versus a plain ARGB colour.
				if (newValue != oldValue)
				{
					// ValueChanging must run before the pen is written and ValueChanged after, so
					// the change rules observe the old value first and the stored value second;
					// setting an equal value skips both events and the write.
					ValueChanging(element, oldValue, newValue);
					element.SetColorValue(newValue);
					// The new value reported to ValueChanged is read back through GetValue rather
					// than taken from newValue, so listeners see what the style set now actually
					// holds.
					ValueChanged(element, oldValue, GetValue(element));
				}
			}
			#endregion
		}

		/// <summary>
		/// Value handler for DashStyle domain property.
		/// Wraps the logic necessary to produce type-safe access to the property value,
		/// and provides the hooks in to the property value change rule mechanism.
		/// This is an internal class made public only for the purposes of providing
		/// a runtime language-neutral way to get and set values on domain class attributes.
		/// The API on this type should not be used directly - use the strongly-typed
		/// property on the element type instead, unless you really need the varying behavior
		/// this class offers and do not have access to the property name.
		/// </summary>
		internal sealed class DashStylePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<cnnConditionToAct, global::System.Drawing.Drawing2D.DashStyle>
		{
			/// <summary>
			/// Singleton field
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.cnnConditionToAct.DashStylePropertyHandler Instance = new global::Jalrevik.TeldeRa.cnnConditionToAct.DashStylePropertyHandler();
			/// <summary>
			/// Private constructor. Unguarded because all instance state is readonly
			/// </summary>
			private DashStylePropertyHandler()
			{
			}
			#region Type-specific member overrides
			/// <summary>
			/// Gets the Id of the property this handler deals with.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return global::Jalrevik.TeldeRa.cnnConditionToAct.DashStyleDomainPropertyId;
				}
			}
			/// <summary>
			/// Type-safe version of DomainPropertyValueHandler.GetValue.
			/// </summary>
			/// <param name="element">instance of the parent element that required the given property.</param>
			/// <returns>DashStyle attribute.</returns>
			public sealed override global::System.Drawing.Drawing2D.DashStyle GetValue(global::Jalrevik.TeldeRa.cnnConditionToAct element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.GetDashStyleValue();
			}
			/// <summary>
			/// Type-safe version of DomainPropertyValueHandler.SetValue.
			/// Checks new value for equality with existing value and delegates all set handlers if it is not the same.
			/// </summary>
			/// <param name="element">instance of the parent element that required the given property.</param>
			/// <param name="newValue">new value</param>
			public sealed override void SetValue(global::Jalrevik.TeldeRa.cnnConditionToAct element, global::System.Drawing.Drawing2D.DashStyle newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Compares against the override or the Solid default.
				global::System.Drawing.Drawing2D.DashStyle oldValue = GetValue(element);
				// Enum comparison: setting the same dash style again raises no events and does not
				// invalidate the shape.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.SetDashStyleValue(newValue);
					// Reports the value read back from the pen override, not the requested one.
					ValueChanged(element, oldValue, GetValue(element));
				}
			}
			#endregion
		}

		/// <summary>
		/// Value handler for Thickness domain property.
		/// Wraps the logic necessary to produce type-safe access to the property value,
		/// and provides the hooks in to the property value change rule mechanism.
		/// This is an internal class made public only for the purposes of providing
		/// a runtime language-neutral way to get and set values on domain class attributes.
		/// The API on this type should not be used directly - use the strongly-typed
		/// property on the element type instead, unless you really need the varying behavior
		/// this class offers and do not have access to the property name.
		/// </summary>
		internal sealed class ThicknessPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<cnnConditionToAct, float>
		{
			/// <summary>
			/// Singleton field
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.cnnConditionToAct.ThicknessPropertyHandler Instance = new global::Jalrevik.TeldeRa.cnnConditionToAct.ThicknessPropertyHandler();
			/// <summary>
			/// Private constructor. Unguarded because all instance state is readonly
			/// </summary>
			private ThicknessPropertyHandler()
			{
			}
			#region Type-specific member overrides
			/// <summary>
			/// Gets the Id of the property this handler deals with.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return global::Jalrevik.TeldeRa.cnnConditionToAct.ThicknessDomainPropertyId;
				}
			}
			/// <summary>
			/// Type-safe version of DomainPropertyValueHandler.GetValue.
			/// </summary>
			/// <param name="element">instance of the parent element that required the given property.</param>
			/// <returns>Thickness attribute.</returns>
			public sealed override float GetValue(global::Jalrevik.TeldeRa.cnnConditionToAct element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.GetThicknessValue();
			}
			/// <summary>
			/// Type-safe version of DomainPropertyValueHandler.SetValue.
			/// Checks new value for equality with existing value and delegates all set handlers if it is not the same.
			/// </summary>
			/// <param name="element">instance of the parent element that required the given property.</param>
			/// <param name="newValue">new value</param>
			public sealed override void SetValue(global::Jalrevik.TeldeRa.cnnConditionToAct element, float newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Compares against the override or the 0.00125 default.
				float oldValue = GetValue(element);
				// Float thickness is compared with a tolerance of 1e-7 rather than by equality, so
				// a new value within that distance of the current one raises no change events and
				// leaves the pen untouched. Thickness values sit near 0.00125, so this tolerance
				// is still far smaller than any visible step.
				if (global::System.Math.Abs(newValue - oldValue) > 0.000000100)
				{
					ValueChanging(element, oldValue, newValue);
					element.SetThicknessValue(newValue);
					// Reads the stored thickness back for the change notification.
					ValueChanged(element, oldValue, GetValue(element));
				}
			}
			#endregion
		}
		#endregion
	}
	#endregion

}
