/*
 * Defines an abstract diagram node shape for a subprocess: a rounded rectangle with a centred,
 * editable name, an icon inside the top edge, and a second image outside the top-right corner.
 * FillColor and OutlineColor have no backing field. Each public property goes through a singleton
 * handler, which reads and writes this shape's own style set overrides of the background brush and
 * the outline pen. The style set, shape fields and decorators are built once, on first access,
 * into static fields that every instance shares. OnInitialize and OnBoundsFixup then attach
 * decorators that need a host shape to this shape.
 */
using System;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Jalrevik.TeldeRa
{
	#region SubprocessShape
	#region SubprocessShape shape class
	/// <summary>
	/// DesignElement SubprocessShape.
	/// </summary>
	[DisplayNameResource("Jalrevik.TeldeRa.SubprocessShape.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Jalrevik.TeldeRa.SubprocessShape.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	[DomainObjectId("c8a60d9f-8605-41b4-bb0e-e6d93dae2013")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
	public abstract class SubprocessShapeBase : global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape
	{
		#region Constructor, domain properties
		
		/// <summary>
		/// Domain Class Id for SubprocessShape.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xc8a60d9f, 0x8605, 0x41b4, 0xbb, 0x0e, 0xe6, 0xd9, 0x3d, 0xae, 0x20, 0x13);
		
		/// <summary>
		/// SubprocessShape domain property id for <see cref="FillColor"/>.
		/// </summary>
		public static readonly global::System.Guid FillColorDomainPropertyId = new global::System.Guid(0x7c8325c8, 0xd657, 0x420c, 0xa4, 0x67, 0xfd, 0x19, 0x82, 0x93, 0xa4, 0x16);
		/// <summary>
		/// SubprocessShape domain property id for <see cref="OutlineColor"/>.
		/// </summary>
		public static readonly global::System.Guid OutlineColorDomainPropertyId = new global::System.Guid(0xf41cff46, 0x7d6c, 0x418b, 0x96, 0x60, 0xd2, 0x71, 0x26, 0x45, 0x10, 0x49);

		/// <summary>
		/// FillColor domain property handler.
		/// </summary>
		internal sealed class FillColorPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<SubprocessShapeBase, global::System.Drawing.Color>
		{
			/// <summary>
			/// FillColorPropertyHandler singleton.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.SubprocessShapeBase.FillColorPropertyHandler Instance = new FillColorPropertyHandler();

			/// <summary>
			/// Private ctor.
			/// </summary>
			private FillColorPropertyHandler()
			{
			}

			/// <summary>
			/// Gets SubprocessShape domain property id for <see cref="FillColor"/>.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				// Links the handler to the FillColor property id, so the modeling store can tie
				// change notifications from this handler to that property.
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return FillColorDomainPropertyId; }
			}

			/// <summary>
			/// Gets element property value.
			/// </summary>
			public sealed override global::System.Drawing.Color GetValue(SubprocessShapeBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// Returns the colour held in the shape's brush override, or the default background
				// colour when no colour override exists.
				return element.GetFillColorValue();
			}

			/// <summary>
			/// Sets element property value.
			/// </summary>
			public sealed override void SetValue(SubprocessShapeBase element, global::System.Drawing.Color newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// Reads the current value through the same getter, so the comparison sees the
				// default colour when no override has been stored yet.
				global::System.Drawing.Color oldValue = GetValue(element);
				// If the new colour equals the current one, nothing is written, and neither the
				// changing nor the changed notification is raised.
				if (oldValue != newValue)
				{
					// The changing notification comes before the write, so listeners see the old
					// and the proposed value while the brush still holds the old one.
					ValueChanging(element, oldValue, newValue);
					element.SetFillColorValue(newValue);
					// Passes a fresh read rather than newValue, so the changed notification
					// reports the colour the brush override actually holds after the write.
					ValueChanged(element, oldValue, GetValue(element));
				}
			}
		}

		/// <summary>
		/// OutlineColor domain property handler.
		/// </summary>
		internal sealed class OutlineColorPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<SubprocessShapeBase, global::System.Drawing.Color>
		{
			/// <summary>
			/// OutlineColorPropertyHandler singleton.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.SubprocessShapeBase.OutlineColorPropertyHandler Instance = new OutlineColorPropertyHandler();

			/// <summary>
			/// Private ctor.
			/// </summary>
			private OutlineColorPropertyHandler()
			{
			}

			/// <summary>
			/// Gets SubprocessShape domain property id for <see cref="OutlineColor"/>.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				// Links this handler to the OutlineColor property id, in the same way the fill
				// handler uses its own id.
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return OutlineColorDomainPropertyId; }
			}

			/// <summary>
			/// Gets element property value.
			/// </summary>
			public sealed override global::System.Drawing.Color GetValue(SubprocessShapeBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.GetOutlineColorValue();
			}

			/// <summary>
			/// Sets element property value.
			/// </summary>
			public sealed override void SetValue(SubprocessShapeBase element, global::System.Drawing.Color newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Drawing.Color oldValue = GetValue(element);
				// Example: with no pen override the stored value reads as Transparent. Setting Red
				// differs from that, so the changing notification fires, a new pen override
				// holding Red is stored, and the changed notification reports Transparent to Red.
				if (oldValue != newValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.SetOutlineColorValue(newValue);
					ValueChanged(element, oldValue, GetValue(element));
				}
			}
		}

		/// <summary>
		/// Gets or sets value for FillColor domain property.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
		[DescriptionResource("Jalrevik.TeldeRa.SubprocessShape/FillColor.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.SubprocessShape/FillColor.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainPropertyAttribute(Kind=DomainPropertyKind.CustomStorage)]
		[DomainObjectId("7c8325c8-d657-420c-a467-fd198293a416")]
		public global::System.Drawing.Color FillColor
		{
			// Every read goes through the handler, so the value always comes from the current
			// style set override and never from a cached copy.
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return global::Jalrevik.TeldeRa.SubprocessShapeBase.FillColorPropertyHandler.Instance.GetValue(this); }
			// Writes go through the handler, so an unchanged colour is skipped and a changed one
			// raises notifications around the style set update.
			[global::System.Diagnostics.DebuggerStepThrough]
			set { global::Jalrevik.TeldeRa.SubprocessShapeBase.FillColorPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Gets or sets value for OutlineColor domain property.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
		[DescriptionResource("Jalrevik.TeldeRa.SubprocessShape/OutlineColor.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.SubprocessShape/OutlineColor.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainPropertyAttribute(Kind=DomainPropertyKind.CustomStorage)]
		[DomainObjectId("f41cff46-7d6c-418b-9660-d27126451049")]
		public global::System.Drawing.Color OutlineColor
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return global::Jalrevik.TeldeRa.SubprocessShapeBase.OutlineColorPropertyHandler.Instance.GetValue(this); }
			// Same route as FillColor, but the handler works on the ShapeOutline pen instead of
			// the background brush.
			[global::System.Diagnostics.DebuggerStepThrough]
			set { global::Jalrevik.TeldeRa.SubprocessShapeBase.OutlineColorPropertyHandler.Instance.SetValue(this, value); }
		}

		#region Constructor
		/// <summary>
		/// SubprocessShape Constructor
		/// </summary>
		/// <param name="partition"><see cref="global::Microsoft.VisualStudio.Modeling.Partition" /> where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", Justification = "Generated code.")]
		protected SubprocessShapeBase(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#endregion

		#region Shape overrides
		/// <summary>
		/// Static, so a single class style set is shared by every SubprocessShape instance once it
		/// has been created.
		/// </summary>
		private static global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;

		/// <summary>
		/// Gets the <see cref="global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet" /> associated with SubprocessShapeBase.
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
		{
			get
			{
				// Lazy creation: the first instance that asks builds the style set, and every
				// later call reuses it. Changes made to it therefore affect all shapes of this
				// class.
				if (SubprocessShapeBase.classStyleSet == null)
				{
					SubprocessShapeBase.classStyleSet = CreateClassStyleSet();
				}
				return SubprocessShapeBase.classStyleSet;
			}
		}

		/// <summary>
		/// Static cache of the field list, shared by all instances, just like the class style set.
		/// </summary>
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;

		/// <summary>
		/// Gets the list of ShapeFields supported by this shape.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
		{
			get
			{
				// The fields are built once, through InitializeShapeFields, and then reused, so
				// InitializeShapeFields runs only for the first shape that asks.
				if (SubprocessShapeBase.shapeFields == null)
				{
					SubprocessShapeBase.shapeFields = CreateShapeFields();
				}
				return SubprocessShapeBase.shapeFields;
			}
		}

		/// <summary>
		/// Static decorator list, filled on the first access to Decorators and then shared by all
		/// instances.
		/// </summary>
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;

		/// <summary>
		/// Initializes static decorators
		/// </summary>
		public static event global::System.EventHandler DecoratorsInitialized;

		/// <summary>
		/// Gets the decorators on this shape.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> Decorators
		{
			get
			{
				if (SubprocessShapeBase.decorators == null)
				{
					// CreateDecorators fills the list through InitializeDecorators, which looks
					// fields up by name. The shape fields must therefore already provide "Name"
					// and "Icon".
					SubprocessShapeBase.decorators = CreateDecorators();
					// The event fires only when the list is first built, with the first requesting
					// shape as sender. A handler subscribed after that point never receives it.
					if (SubprocessShapeBase.DecoratorsInitialized != null)
						SubprocessShapeBase.DecoratorsInitialized(this, global::System.EventArgs.Empty);
				}
				return SubprocessShapeBase.decorators;
			}
		}

		/// <summary>
		/// Returns a decorator by name.
		/// </summary>
		/// <param name="decoratorName">Decorator name.</param>
		/// <returns>Decorator, null if not found.</returns>
		public static global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindSubprocessShapeDecorator(string decoratorName)
		{
			if (SubprocessShapeBase.decorators == null)
			{
				// Returns null while no instance has yet read Decorators, even if the name is
				// valid, because the static list is still empty.
				return null;
			}
			return global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(SubprocessShapeBase.decorators, decoratorName);
		}

		/// <summary>
		/// Gets called after all shape fields and decorators are initialized.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Validity", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Generated code.")]
		public override void OnInitialize()
		{
			// The base initialisation runs first. Reading this.Decorators below may then trigger
			// the one-time building of the shared decorator list.
			base.OnInitialize();
			foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator in this.Decorators)
			{
				if (decorator.RequiresHost)
				{
					// Each decorator that needs a host shape gets that host set up for this
					// particular instance, even though the decorator objects themselves are
					// shared.
					decorator.ConfigureHostShape(this);
				}
			}
		}

		/// <summary>
		/// Gets the default shape size.
		/// </summary>
		public override global::Microsoft.VisualStudio.Modeling.Diagrams.SizeD DefaultSize
		{
			get
			{
				// Size of a newly created shape: width 1.22 and height 0.55 in diagram units.
				return new global::Microsoft.VisualStudio.Modeling.Diagrams.SizeD((double)1.22, (double)0.55);
			}
		}

		/// <summary>
		/// Initializes ClassStyleSet overrides.
		/// </summary>
		/// <param name="classStyleSet">Class style set.</param>
		protected override void InitializeResources(global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet)
		{
			// The base settings are applied first, so the pen and brush overrides below replace
			// them on the class style set.
			base.InitializeResources(classStyleSet);
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings ShapeOutlinePen = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			// The outline defaults to Transparent, which matches the fallback in
			// GetOutlineColorValue. A shape with no override of its own reads back the same colour
			// that is drawn.
			ShapeOutlinePen.Color = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.Transparent);
			ShapeOutlinePen.Width = 0.00125F;
			classStyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ShapeOutline, ShapeOutlinePen);
			global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings ShapeBackgroundBrush = new global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings();
			// This ARGB value is the same one GetFillColorValue returns when no brush override
			// exists, so the class default and the property default agree.
			ShapeBackgroundBrush.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(232)))));
			classStyleSet.OverrideBrush(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ShapeBackground, ShapeBackgroundBrush);
		}

		/// <summary>
		/// Gets whether we want to use a gradient to fill the background of the shape.
		/// </summary>
		public override bool HasBackgroundGradient
		{
			get
			{
				// With no gradient, the background is filled with the single ShapeBackground brush
				// colour that FillColor controls.
				return false;
			}
		}

		/// <summary>
		/// Gets the ShapeGeometry to use when rendering the shape.
		/// </summary>
		public override global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeGeometry ShapeGeometry
		{
			get
			{
				// The outline pen and background brush set above are drawn on a rounded rectangle.
				return global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeGeometries.RoundedRectangle;
			}
		}

		/// <summary>
		/// Gets value for OutlineColor domain property.
		/// </summary>
		private global::System.Drawing.Color GetOutlineColorValue()
		{
			// Reads this instance's StyleSet, not the shared class style set, so a colour set on
			// one shape stays with that shape.
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings pen = base.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ShapeOutline);
			// A pen override may exist without its colour being overridden. In that case the code
			// falls through to the default instead of returning the pen's colour.
			if (pen != null && pen.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettingsFlags.Color))
			{
				return pen.Color;
			}
			else
			{
				// Must stay equal to the outline colour set in InitializeResources, otherwise the
				// property would report a colour that is not the one drawn.
				return global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.Transparent);
			}
		}

		/// <summary>
		/// Sets value for OutlineColor domain property.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
		private void SetOutlineColorValue(global::System.Drawing.Color newValue)
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings pen = base.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ShapeOutline);
			if (pen == null)
			{
				// The first write on a shape creates a new pen override. Later writes reuse the
				// existing override and change only its colour.
				pen = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			pen.Color = newValue;
			// Storing the pen back in the instance style set is what makes the new colour take
			// effect for this shape.
			base.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ShapeOutline, pen);
			// Requests a repaint, so the new outline appears without waiting for some other
			// change.
			this.Invalidate();
		}

		/// <summary>
		/// Gets value for FillColor domain property.
		/// </summary>
		private global::System.Drawing.Color GetFillColorValue()
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings brush = base.StyleSet.GetOverriddenBrushSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ShapeBackground);
			// As with the pen, only a colour-flagged brush override counts. Any other brush
			// override falls back to the default background colour.
			if (brush != null && brush.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettingsFlags.Color))
			{
				return brush.Color;
			}
			else
			{
				// Must stay equal to the ShapeBackground colour in InitializeResources.
				return global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(232)))));
			}
		}

		/// <summary>
		/// Sets value for FillColor domain property.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
		private void SetFillColorValue(global::System.Drawing.Color newValue)
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings brush = base.StyleSet.GetOverriddenBrushSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ShapeBackground);
			if (brush == null)
			{
				// Creates a brush override the first time a fill colour is set on this shape.
				brush = new global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings();
			}
			brush.Color = newValue;
			// Writes the override into this instance's style set, so other SubprocessShapes keep
			// their own fill colours.
			base.StyleSet.OverrideBrush(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ShapeBackground, brush);
			// Forces a repaint so the new background colour is shown.
			this.Invalidate();
		}
		#endregion

		#region Shape field methods
		/// <summary>
		/// Initializes new shape fields for this element.
		/// </summary>
		/// <param name="shapeFields">List to populate with fields.</param>
		protected override void InitializeShapeFields(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
			// The name "Name" is the key InitializeDecorators uses to find this field, so renaming
			// it here requires the same change there.
			global::Microsoft.VisualStudio.Modeling.Diagrams.TextField nameField = new global::Microsoft.VisualStudio.Modeling.Diagrams.TextField("Name");
			nameField.DefaultText = global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager.GetString("SubprocessShapeNameDefaultText");
			// Focusable, which lets the user select the text field on the diagram.
			nameField.DefaultFocusable = true;
			// With auto-size on, the field grows with its text, but never below one line high and
			// one character wide.
			nameField.DefaultAutoSize = true;
			nameField.AnchoringBehavior.MinimumHeightInLines = 1d;
			nameField.AnchoringBehavior.MinimumWidthInCharacters = 1d;
			// Marks the name field as invisible to accessibility tools.
			nameField.DefaultAccessibleState = global::System.Windows.Forms.AccessibleStates.Invisible;
			shapeFields.Add(nameField);
			global::Microsoft.VisualStudio.Modeling.Diagrams.ImageField iconField = new global::Microsoft.VisualStudio.Modeling.Diagrams.ImageField("Icon");
			// The icon image is loaded from the domain model's resource manager under a fixed key,
			// once, when the shared field list is built.
			iconField.DefaultImage = global::Microsoft.VisualStudio.Modeling.Diagrams.ImageHelper.GetImage(global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager.GetObject("SubprocessShapeIconDefaultImage"));
			shapeFields.Add(iconField);
		}
		#endregion

		#region Decorator methods
		/// <summary>
		/// Initializes decorators for the shape type.
		/// </summary>
		/// <param name="shapeFields">A list of all fields previously initialized.</param>
		/// <param name="decorators">A list to populate with decorators.</param>
		protected override void InitializeDecorators(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields, global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators)
		{
			// Base decorators are added first, and this shape's three decorators are appended
			// after them.
			base.InitializeDecorators(shapeFields, decorators);
			// Decorator mapping: Name
			global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField mappedToNameField = global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindShapeField(shapeFields, "Name");
			// The name is centred in the shape with no offset.
			global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator centerdecorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(mappedToNameField, global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecoratorPosition.Center, global::Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);
			decorators.Add(centerdecorator);
			// Decorator mapping: Icon
			global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField mappedToIconField = global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindShapeField(shapeFields, "Icon");
			// The icon sits at the inner top centre, shifted by 0.065 on the vertical axis and not
			// at all horizontally.
			global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator centertopdecorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(mappedToIconField, global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecoratorPosition.InnerTopCenter, new global::Microsoft.VisualStudio.Modeling.Diagrams.PointD((double)0, (double)0.065));
			decorators.Add(centertopdecorator);
			// Decorator mapping: IconDiseño
			global::Microsoft.VisualStudio.Modeling.Diagrams.ImageField iconDiseñoField = new global::Microsoft.VisualStudio.Modeling.Diagrams.ImageField("IconDiseño");
			iconDiseñoField.DefaultImage = global::Microsoft.VisualStudio.Modeling.Diagrams.ImageHelper.GetImage(global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager.GetObject("SubprocessShapeIconDiseñoDefaultImage"));
			// Placed outside the shape at its top-right corner.
			global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator bottomleftdecorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(iconDiseñoField, global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecoratorPosition.OuterTopRight, global::Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);
			decorators.Add(bottomleftdecorator);
		}
		#endregion

		#region Custom code for explicit (non-propagating) size
		/// <summary>
		/// Postprocesses decorator contents for sizing.
		/// </summary>
		/// <param name="fixupState">Bound fix-up state</param>
		/// <param name="iteration">Iteration</param>
		/// <param name="createdDuringViewFixup">True if shape was just added to diagram.</param>
		public override void OnBoundsFixup(global::Microsoft.VisualStudio.Modeling.Diagrams.BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup)
		{
			// The base fix-up runs first, so the shape's bounds are settled before the host shapes
			// are repositioned.
			base.OnBoundsFixup(fixupState, iteration, createdDuringViewFixup);
			// Host shapes are repositioned only on the first fix-up pass. Later iterations leave
			// them alone.
			if (iteration == 0)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator in this.Decorators)
				{
					if (decorator.RequiresHost)
					{
						// Each decorator that needs a host finds the host shape that belongs to
						// this instance and moves it to match the decorator's position on this
						// shape.
						global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement hostShape = decorator.GetHostShape(this);
						decorator.RepositionHostShape(hostShape);
					}
				}
			}
		}
		#endregion
	}
	#endregion
	#endregion
}
