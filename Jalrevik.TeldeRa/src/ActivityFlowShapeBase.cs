using System;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Shape ActivityFlowShape.
	/// </summary>
	[CLSCompliant(true)]
	[DisplayNameResource("Jalrevik.TeldeRa.ActivityFlowShape.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Jalrevik.TeldeRa.ActivityFlowShape.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DomainObjectId("5b1ad1f4-fd90-4f98-a3b8-782e95cbb0be")]
	public abstract class ActivityFlowShapeBase : global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape
	{
		#region Constructor, domain class Id

		/// <summary>
		/// ActivityFlowShapeBase domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x5b1ad1f4, 0xfd90, 0x4f98, 0xa3, 0xb8, 0x78, 0x2e, 0x95, 0xcb, 0xb0, 0xbe);
		/// <summary>
		/// Initializes a new instance of <see cref="ActivityFlowShapeBase"/>.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the instance is created.</param>
		protected ActivityFlowShapeBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Shape styles code
		/// <summary>
		/// Shared by every instance of this shape class and built lazily on first access.
		/// </summary>
		private static global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;

		/// <summary>
		/// Gets the <see cref="Microsoft.VisualStudio.Modeling.Diagrams.StyleSet" /> containing default resource styles for this shape class.
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
		{
			get
			{
				// The null check is not locked, so two threads reaching it together could each
				// build a style set. The last assignment wins.
				if (classStyleSet == null)
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}
		#endregion
		#region Shape fields code
		/// <summary>
		/// Shape fields are static, so one list is shared by every shape of this class.
		/// Per-instance state must not live in these fields.
		/// </summary>
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;

		/// <summary>
		/// Gets a collection of <see cref="Microsoft.VisualStudio.Modeling.Diagrams.ShapeField" /> that determine the <see cref="Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement" /> display fields.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
		{
			get
			{
				if (shapeFields == null)
				{
					// CreateShapeFields calls back into InitializeShapeFields below, so the Name
					// and Icon fields exist once this returns.
					shapeFields = base.CreateShapeFields();
				}
				return shapeFields;
			}
		}
		#endregion
		#region Decorators code
		/// <summary>
		/// Built once for the whole class. FindActivityFlowShapeDecorator returns null until some
		/// instance has read Decorators.
		/// </summary>
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;

		private static global::System.EventHandler decoratorsInitialized;

		/// <summary>
		/// This event fires when the static fields in this shape class have been initialized
		/// </summary>
		static public event
		  global::System.EventHandler DecoratorsInitialized
		{
			// Synchronized so that concurrent subscribe and unsubscribe calls cannot lose a
			// handler from the static delegate.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { ActivityFlowShapeBase.decoratorsInitialized += value; }

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { ActivityFlowShapeBase.decoratorsInitialized -= value; }
		}

		/// <summary>
		/// Gets a collection of <see cref="Microsoft.VisualStudio.Modeling.Diagrams.Decorator" /> that determine the <see cref="Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement" /> display decorators.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> Decorators
		{
			get
			{
				if (decorators == null)
				{
					decorators = base.CreateDecorators();
					// Raised only on the first build of the static list. Handlers added later
					// never see it.
					if (decoratorsInitialized != null)
					{
						// The sender is whichever instance happened to trigger the build, not a
						// particular shape.
						decoratorsInitialized(this, global::System.EventArgs.Empty);
					}
				}
				return decorators;
			}
		}

		/// <summary>
		/// Finds a particular decorator by name. Returns null if no decorator with that name is loaded
		/// </summary>
		public static global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindActivityFlowShapeDecorator(string decoratorName)
		{
			// Does not force the lazy build. Before any shape has read Decorators this returns
			// null even for a valid name.
			if (decorators == null)
			{
				return null;
			}
			else
			{
				return global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(decorators, decoratorName);
			}
		}

		/// <summary>
		/// Initializes a newly-created <see cref="T:Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement"/> instance, after it has been loaded from serialized data or after a new instance has been properly created.
		/// </summary>
		public override void OnInitialize()
		{
			base.OnInitialize();
			// Runs after base initialization, so the decorators exist before their host shapes are
			// set up, both for new shapes and for loaded ones.
			foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator in this.Decorators)
			{
				// Only decorators that need a separate host shape are configured. Plain decorators
				// are drawn directly by this shape.
				if (decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}
		}
		#endregion
		#region Misc shape stuff
		/// <summary>
		/// Gets the default size of the <see cref="ActivityFlowShape" />.
		/// </summary>
		public override global::Microsoft.VisualStudio.Modeling.Diagrams.SizeD DefaultSize
		{
			get
			{
				// Width 1.22 by height 0.55, in diagram units (inches in this SDK).
				return new global::Microsoft.VisualStudio.Modeling.Diagrams.SizeD(1.22d, 0.55d);
			}
		}

		/// <summary>
		/// Provides the basic style information for all styles used when drawing the node-shape.
		/// </summary>
		protected override void InitializeResources(global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet)
		{
			// The base styles are set up first, and then the outline pen and background brush
			// overrides replace them for this class.
			base.InitializeResources(classStyleSet);
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings shapePen = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			// A transparent outline hides the border by default. GetOutlineColorValue falls back
			// to this same colour when nothing is overridden.
			shapePen.Color = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.Transparent);
			// Width 0.00125 is a hairline. It only matters once a visible outline colour is set.
			shapePen.Width = 0.00125f;
			classStyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ShapeOutline, shapePen);
			global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings shapeBrush = new global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings();
			// The component order is alpha, red, green, blue: opaque with RGB (201, 233, 244).
			// GetFillColorValue uses the same value as its fallback, so the two must stay in step.
			shapeBrush.Color = global::System.Drawing.Color.FromArgb(255, 201, 233, 244);
			classStyleSet.OverrideBrush(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ShapeBackground, shapeBrush);
		}

		/// <summary>
		/// Gets a value indicating whether the shape uses a gradient fill for its background.
		/// </summary>
		public override bool HasBackgroundGradient
		{
			get
			{
				// No gradient, so the background is drawn as a solid FillColor.
				return false;
			}
		}
		/// <summary>
		/// Gets the geometry for this shape.
		/// </summary>
		public override global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeGeometry ShapeGeometry
		{
			get
			{
				// The rounded rectangle outline gives activities their rounded look.
				return global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeGeometries.RoundedRectangle;
			}
		}
		#endregion
		#region OutlineColor domain property code

		/// <summary>
		/// OutlineColor domain property id.
		/// </summary>
		public static readonly global::System.Guid OutlineColorDomainPropertyId = new global::System.Guid(0x515e6f30, 0x69e6, 0x4840, 0x8e, 0xd7, 0xdb, 0x64, 0x2f, 0x93, 0x8f, 0x05);

		/// <summary>
		/// Domain Property OutlineColor
		/// </summary>
		[DomainObjectId("515e6f30-69e6-4840-8ed7-db642f938f05")]
		[DisplayNameResource("Jalrevik.TeldeRa.ActivityFlowShape/OutlineColor.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Jalrevik.TeldeRa.ActivityFlowShape/OutlineColor.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainPropertyAttribute(Kind = global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		public global::System.Drawing.Color OutlineColor
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// CustomStorage: the value lives in the shape's per-instance StyleSet, not in a
				// backing field.
				return OutlineColorPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				OutlineColorPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Gets the value of the outline-color of this shape.
		/// </summary>
		/// <returns>System.Color.</returns>
		private global::System.Drawing.Color GetOutlineColorValue()
		{
			// Reads only a per-instance override. Without one, the class default is reported
			// instead.
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings pensetting = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ShapeOutline);
			// An override can exist for the pen's width alone. The colour is returned only when
			// the colour itself was overridden.
			if ((pensetting != null) && pensetting.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettingsFlags.Color))
			{
				return pensetting.Color;
			}
			else
			{
				// Must match the class default set in InitializeResources, or an unset shape would
				// report a colour different from the one drawn.
				return global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.Transparent);
			}
		}

		/// <summary>
		/// Sets the value of the outline-color of this shape.
		/// </summary>
		/// <param name="newValue">The new value to be set on this property.</param>
		private void SetOutlineColorValue(global::System.Drawing.Color newValue)
		{
			// Reuses any existing pen override so that other overridden settings such as width are
			// kept.
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ShapeOutline);
			if (penSettings == null)
			{
				penSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			penSettings.Color = newValue;
			// Stored on this shape's StyleSet only. Other shapes of the class keep the class
			// default.
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ShapeOutline, penSettings);
			// Invalidate forces a repaint so the new colour shows straight away.
			this.Invalidate();
		}

		internal sealed class OutlineColorPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ActivityFlowShapeBase, global::System.Drawing.Color>
		{
			private OutlineColorPropertyHandler()
			{
			}
			#region Methods
			/// <summary>
			/// Gets the Id of the property represented by this property handler.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return ActivityFlowShapeBase.OutlineColorDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value of the property represented by this property handler.
			/// </summary>
			/// <param name="element">Element on which property is to be gotten.</param>
			/// <returns>Value of the property.</returns>
			public sealed override global::System.Drawing.Color GetValue(ActivityFlowShapeBase element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The value is read from the style set each time, so it reflects overrides made
				// outside the property too.
				return element.GetOutlineColorValue();
			}
			/// <summary>
			/// Sets the value of the property represented by this property handler.
			/// </summary>
			/// <param name="element">Element on which property is to be set.</param>
			/// <param name="newValue">New value of the property.</param>
			public sealed override void SetValue(ActivityFlowShapeBase element, global::System.Drawing.Color newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Color equality compares name as well as ARGB. A named colour and the same ARGB
				// value can count as different and still go through the set.
				global::System.Drawing.Color oldValue = this.GetValue(element);
				// Nothing happens when the colour is unchanged, so no events fire and nothing is
				// invalidated.
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.SetOutlineColorValue(newValue);
					// The reported new value is read back from the style set, not the argument, so
					// listeners see what was actually stored.
					this.ValueChanged(element, oldValue, this.GetValue(element));
				}
			}
			#endregion
			/// <summary>
			/// Singleton property handler instance.
			/// </summary>
			public static readonly OutlineColorPropertyHandler Instance = new OutlineColorPropertyHandler();
		}
		#endregion
		#region FillColor domain property code

		/// <summary>
		/// FillColor domain property id.
		/// </summary>
		public static readonly global::System.Guid FillColorDomainPropertyId = new global::System.Guid(0xe82c58f7, 0xa02d, 0x47df, 0x86, 0xa7, 0x06, 0x47, 0xa3, 0x04, 0x7a, 0x82);

		/// <summary>
		/// Domain Property FillColor
		/// </summary>
		[DomainObjectId("e82c58f7-a02d-47df-86a7-0647a3047a82")]
		[DisplayNameResource("Jalrevik.TeldeRa.ActivityFlowShape/FillColor.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Jalrevik.TeldeRa.ActivityFlowShape/FillColor.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainPropertyAttribute(Kind = global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		public global::System.Drawing.Color FillColor
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// CustomStorage like OutlineColor: the value is kept in the brush override of this
				// shape's StyleSet.
				return FillColorPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				FillColorPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Gets the value of the Fill-color of this shape.
		/// </summary>
		/// <returns>System.Color.</returns>
		private global::System.Drawing.Color GetFillColorValue()
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings brushSetting = this.StyleSet.GetOverriddenBrushSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ShapeBackground);
			// Falls back to the class default unless the brush colour in particular has been
			// overridden on this shape.
			if ((brushSetting != null) && brushSetting.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettingsFlags.Color))
			{
				return brushSetting.Color;
			}
			else
			{
				// Must equal the brush colour in InitializeResources: alpha 255, RGB (201, 233,
				// 244).
				return global::System.Drawing.Color.FromArgb(255, 201, 233, 244);
			}
		}

		/// <summary>
		/// Sets the value of the fill-color of this shape.
		/// </summary>
		/// <param name="newValue">The new value to be set on this property.</param>
		private void SetFillColorValue(global::System.Drawing.Color newValue)
		{
			// An existing brush override is reused so that its other settings survive the colour
			// change.
			global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings brushSetting = this.StyleSet.GetOverriddenBrushSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ShapeBackground);
			if (brushSetting == null)
			{
				brushSetting = new global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings();
			}
			brushSetting.Color = newValue;
			// Overrides this instance only, and the Invalidate below then repaints it.
			this.StyleSet.OverrideBrush(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ShapeBackground, brushSetting);
			this.Invalidate();
		}

		internal sealed class FillColorPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ActivityFlowShapeBase, global::System.Drawing.Color>
		{
			private FillColorPropertyHandler()
			{
			}
			#region Methods
			/// <summary>
			/// Gets the Id of the property represented by this property handler.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return ActivityFlowShapeBase.FillColorDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value of the property represented by this property handler.
			/// </summary>
			/// <param name="element">Element on which property is to be gotten.</param>
			/// <returns>Value of the property.</returns>
			public sealed override global::System.Drawing.Color GetValue(ActivityFlowShapeBase element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.GetFillColorValue();
			}
			/// <summary>
			/// Sets the value of the property represented by this property handler.
			/// </summary>
			/// <param name="element">Element on which property is to be set.</param>
			/// <param name="newValue">New value of the property.</param>
			public sealed override void SetValue(ActivityFlowShapeBase element, global::System.Drawing.Color newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				global::System.Drawing.Color oldValue = this.GetValue(element);
				// Equal colours are skipped, so setting the same fill again raises no change
				// events.
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.SetFillColorValue(newValue);
					// The stored value is read back for ValueChanged, so listeners see what the
					// style set actually holds.
					this.ValueChanged(element, oldValue, this.GetValue(element));
				}
			}
			#endregion
			/// <summary>
			/// Singleton property handler instance.
			/// </summary>
			public static readonly FillColorPropertyHandler Instance = new FillColorPropertyHandler();
		}
		#endregion
		#region Custom code

		/// <summary>
		/// Initializes shape fields.
		/// </summary>
		/// <param name="shapeFields">List of shape fields to be initialized.</param>
		/// <remarks>Called from CreateShapeFields of base class.</remarks>
		protected override void InitializeShapeFields(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields)
		{
			// This runs once per class through CreateShapeFields, and the resulting list is shared
			// by all instances.
			base.InitializeShapeFields(shapeFields);
			// The field is bound to the element's "Name" property. InitializeDecorators looks it
			// up by this same string, so the two names must match.
			global::Microsoft.VisualStudio.Modeling.Diagrams.TextField nameField = new global::Microsoft.VisualStudio.Modeling.Diagrams.TextField("Name");
			nameField.DefaultText = global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager.GetString("ActivityFlowShapeNameDefaultText");
			// Focusable and auto-size let the name be edited in place and let it grow with the
			// text, never below one line and one character.
			nameField.DefaultFocusable = true;
			nameField.DefaultAutoSize = true;
			nameField.AnchoringBehavior.MinimumHeightInLines = 1.0d;
			nameField.AnchoringBehavior.MinimumWidthInCharacters = 1.0d;
			// The name text is hidden from accessibility clients.
			nameField.DefaultAccessibleState = global::System.Windows.Forms.AccessibleStates.Invisible;
			shapeFields.Add(nameField);
			// The "Icon" field is found by name in InitializeDecorators and must keep this exact
			// string.
			global::Microsoft.VisualStudio.Modeling.Diagrams.ImageField iconField = new global::Microsoft.VisualStudio.Modeling.Diagrams.ImageField("Icon");
			// The image is loaded from the model's resource manager by key. If the key is missing,
			// the default image is whatever GetImage returns for null.
			iconField.DefaultImage = global::Microsoft.VisualStudio.Modeling.Diagrams.ImageHelper.GetImage(global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager.GetObject("ActivityFlowShapeIconDefaultImage"));
			shapeFields.Add(iconField);

		}

		/// <summary>
		/// Initializes decorators.
		/// </summary>
		/// <param name="shapeFields">List of shape fields for this shape.</param>
		/// <param name="decorators">List of decorators to be initialized.</param>
		protected override void InitializeDecorators(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields, global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators)
		{
			// The field list filled by InitializeShapeFields comes in here, so the lookups by name
			// below can succeed.
			base.InitializeDecorators(shapeFields, decorators);
			// FindShapeField returns null when the name is not present. Renaming the field in
			// InitializeShapeFields breaks this decorator.
			global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField nameField = global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindShapeField(shapeFields, "Name");
			global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator nameDecorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(nameField, global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecoratorPosition.Center, global::Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);
			decorators.Add(nameDecorator);
			// This image field is created here and never added to shapeFields, so the decorator is
			// its only owner.
			global::Microsoft.VisualStudio.Modeling.Diagrams.ImageField designIconField = new global::Microsoft.VisualStudio.Modeling.Diagrams.ImageField("IconDiseño");
			designIconField.DefaultImage = global::Microsoft.VisualStudio.Modeling.Diagrams.ImageHelper.GetImage(global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager.GetObject("ActivityFlowShapeIconDiseñoDefaultImage"));
			// OuterTopRight puts the icon outside the shape's bounds, which needs a host shape.
			// That is what OnInitialize and OnBoundsFixup deal with.
			global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator designIconDecorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(designIconField, global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecoratorPosition.OuterTopRight, global::Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);
			decorators.Add(designIconDecorator);
			global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField iconField = global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindShapeField(shapeFields, "Icon");
			// The icon added in InitializeShapeFields is placed inside the top-left corner.
			global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator iconDecorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(iconField, global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecoratorPosition.InnerTopLeft, global::Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);
			decorators.Add(iconDecorator);


		}

		/// <summary>
		/// Called immediately after bounds are changed. Calculates the inner text rectangle based on new shape size.
		/// </summary>
		/// <param name="fixupState">Specifies what type of fixup is occurring.</param>
		/// <param name="iteration">Fixup iteration for parent view.</param>
		/// <param name="createdDuringViewFixup">Specifies whether this method call is occurring as part of view fixup where the element was created.</param>
		public override void OnBoundsFixup(global::Microsoft.VisualStudio.Modeling.Diagrams.BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup)
		{
			// The base fixup runs first so the shape's final bounds are known before any host
			// shapes are moved.
			base.OnBoundsFixup(fixupState, iteration, createdDuringViewFixup);
			// Outer decorators are repositioned only on the first fixup pass for the parent view,
			// not on every iteration.
			if (iteration == 0)
			{
				// Reposition our host shapes now
				foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator in this.Decorators)
				{
					if (decorator.RequiresHost)
					{
						// Keeps the outer decorators attached at their positions relative to the
						// shape after a move or resize.
						decorator.RepositionHostShape(decorator.GetHostShape(this));
					}
				}
			}
		}
		#endregion
	}
}
