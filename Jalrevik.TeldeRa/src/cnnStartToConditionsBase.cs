#pragma warning disable 219, 162

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// This is an abstract base for the connector shape. Colour, dash style and thickness are
	/// custom-storage domain properties whose values live in this instance's pen overrides for
	/// ConnectionLine, and for ConnectionLineDecorator in the case of colour.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.cnnStartToConditions.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.cnnStartToConditions.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("41c4b74b-d02c-42e8-b377-6505b25d6c64")]
	[System.CLSCompliant(true)]
	public abstract class cnnStartToConditionsBase : global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape
	{
		#region Constructor, domain class Id
		/// <summary>
		/// Id of domain class cnnStartToConditions.
		/// Domain-specific subclasses should define a new Id and hide this one.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x41c4b74b, 0xd02c, 0x42e8, 0xb3, 0x77, 0x65, 0x05, 0xb2, 0x5d, 0x6c, 0x64);
		/// <summary>
		/// Initializes a new instance of the <see cref="cnnStartToConditionsBase"/> class.
		/// </summary>
		/// <param name="partition">The <see cref="Microsoft.VisualStudio.Modeling.Partition"/> in which to create the element.</param>
		/// <param name="propertyAssignments">An array of <see cref="Microsoft.VisualStudio.Modeling.PropertyAssignment"/> objects.</param>
		protected cnnStartToConditionsBase(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Style set related
		/// <summary>
		/// The style set is static, so every connector of this class shares one instance.
		/// Per-connector styling therefore lives in each instance's StyleSet overrides, never in
		/// this class-wide set.
		/// </summary>
		private static global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;
		/// <summary>
		/// ClassStyleSet override.
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
		{
			get
			{
				global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet result = classStyleSet;
				if (result == null)
				{
					// The class style set is created lazily on first use. There is no lock, so two
					// threads arriving at the same time could each create one; the later
					// assignment wins.
					classStyleSet = result = this.CreateClassStyleSet();
				}
				return result;
			}
		}
		/// <summary>
		/// Calls base class to initialize the class style set.
		/// </summary>
		protected override void InitializeResources(global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet)
		{
			// The base class sets its defaults first; the line pen width below then replaces only
			// the ConnectionLine pen.
			base.InitializeResources(classStyleSet);
			#region Default styles (x-grade)
			// Connection line
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings connectionLinePen = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			// The pen width is given in world units (inches), not pixels, so 0.00125 is a
			// hairline. GetThicknessValue returns the same number when no instance override
			// exists.
			connectionLinePen.Width = 0.00125F;
			classStyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, connectionLinePen);
			#endregion
		}
		/// <summary>
		/// Initializes direction and arrows.
		/// </summary>
		protected override void InitializeInstanceResources()
		{
			base.InitializeInstanceResources();
			// Only the target end gets a filled arrow. Passing null leaves the source end
			// undecorated, and false keeps the decorators from being swapped when the link's
			// direction is reversed.
			base.SetDecorators(null, global::Microsoft.VisualStudio.Modeling.Diagrams.LinkDecorator.DecoratorFilledArrow, false);
		}
		#endregion
		#region Domain class related
		#region Color domain property code
		
		/// <summary>
		/// Color domain property's value handler.
		/// </summary>
		internal sealed class ColorPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Jalrevik.TeldeRa.cnnStartToConditionsBase, global::System.Drawing.Color>
		{
			#region Methods
			private ColorPropertyHandler()
			{
			}
			/// <summary>
			/// Gets the Id of the Color domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return global::Jalrevik.TeldeRa.cnnStartToConditionsBase.ColorDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			/// <param name="element">Element which owns the property.</param>
			/// <returns>Property value.</returns>
			public sealed override global::System.Drawing.Color GetValue(global::Jalrevik.TeldeRa.cnnStartToConditionsBase element)
			{
				// A null element is rejected before the helper is called, rather than failing
				// inside it.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.GetColorValue();
			}
			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			/// <param name="element">Element which owns the property.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(global::Jalrevik.TeldeRa.cnnStartToConditionsBase element, global::System.Drawing.Color newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// The old value is read through GetValue, so a connector that has never been
				// overridden reports Black here.
				global::System.Drawing.Color oldValue = GetValue(element);
				// Change events fire only when the value actually differs. Setting the same colour
				// again does nothing.
				if (newValue != oldValue)
				{
					// ValueChanging must run before the pen is modified and ValueChanged after it.
					// Undo and property-change rules depend on seeing both the old and new values
					// in that order.
					ValueChanging(element, oldValue, newValue);
					element.SetColorValue(newValue);
					// The value passed to ValueChanged is read back after the set rather than
					// taken from newValue. Listeners therefore see what the pen settings really
					// hold.
					ValueChanged(element, oldValue, GetValue(element));
				}
			}
			#endregion // Methods
			#region Fields
			/// <summary>
			/// A handler instance to take advantage of flyweighting.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.cnnStartToConditionsBase.ColorPropertyHandler Instance = new global::Jalrevik.TeldeRa.cnnStartToConditionsBase.ColorPropertyHandler();
			#endregion // Fields
		}
		#endregion // Color domain property code
		#region DashStyle domain property code
		
		/// <summary>
		/// DashStyle domain property's value handler.
		/// </summary>
		internal sealed class DashStylePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Jalrevik.TeldeRa.cnnStartToConditionsBase, global::System.Drawing.Drawing2D.DashStyle>
		{
			#region Methods
			private DashStylePropertyHandler()
			{
			}
			/// <summary>
			/// Gets the Id of the DashStyle domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return global::Jalrevik.TeldeRa.cnnStartToConditionsBase.DashStyleDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			/// <param name="element">Element which owns the property.</param>
			/// <returns>Property value.</returns>
			public sealed override global::System.Drawing.Drawing2D.DashStyle GetValue(global::Jalrevik.TeldeRa.cnnStartToConditionsBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.GetDashStyleValue();
			}
			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			/// <param name="element">Element which owns the property.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(global::Jalrevik.TeldeRa.cnnStartToConditionsBase element, global::System.Drawing.Drawing2D.DashStyle newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Drawing.Drawing2D.DashStyle oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.SetDashStyleValue(newValue);
					ValueChanged(element, oldValue, GetValue(element));
				}
			}
			#endregion // Methods
			#region Fields
			/// <summary>
			/// A handler instance to take advantage of flyweighting.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.cnnStartToConditionsBase.DashStylePropertyHandler Instance = new global::Jalrevik.TeldeRa.cnnStartToConditionsBase.DashStylePropertyHandler();
			#endregion // Fields
		}
		#endregion // DashStyle domain property code
		#region Thickness domain property code
		
		/// <summary>
		/// Thickness domain property's value handler.
		/// </summary>
		internal sealed class ThicknessPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Jalrevik.TeldeRa.cnnStartToConditionsBase, float>
		{
			#region Methods
			private ThicknessPropertyHandler()
			{
			}
			/// <summary>
			/// Gets the Id of the Thickness domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return global::Jalrevik.TeldeRa.cnnStartToConditionsBase.ThicknessDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			/// <param name="element">Element which owns the property.</param>
			/// <returns>Property value.</returns>
			public sealed override float GetValue(global::Jalrevik.TeldeRa.cnnStartToConditionsBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.GetThicknessValue();
			}
			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			/// <param name="element">Element which owns the property.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(global::Jalrevik.TeldeRa.cnnStartToConditionsBase element, float newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				float oldValue = GetValue(element);
				// Float thickness is compared against a tolerance of 1e-7, not with exact
				// equality. This means a value that differs only by rounding raises no change
				// events and adds no undo entry.
				if (global::System.Math.Abs(newValue - oldValue) > 0.0000001)
				{
					ValueChanging(element, oldValue, newValue);
					element.SetThicknessValue(newValue);
					ValueChanged(element, oldValue, GetValue(element));
				}
			}
			#endregion // Methods
			#region Fields
			/// <summary>
			/// A handler instance to take advantage of flyweighting.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.cnnStartToConditionsBase.ThicknessPropertyHandler Instance = new global::Jalrevik.TeldeRa.cnnStartToConditionsBase.ThicknessPropertyHandler();
			#endregion // Fields
		}
		#endregion // Thickness domain property code
		#region Color domain property code
		/// <summary>
		/// Gets or sets Color domain property value for this instance.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("d1901bf5-1b0a-4f98-b656-ff14824f7ef4")]
		[Microsoft.VisualStudio.Modeling.DomainPropertyAttribute(Kind=global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.cnnStartToConditions/Color.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.cnnStartToConditions/Color.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public global::System.Drawing.Color Color
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads and writes go through the shared handler so that the modelling store
				// records the change and raises property events. The value is stored in the pen
				// settings, not in a field.
				return global::Jalrevik.TeldeRa.cnnStartToConditionsBase.ColorPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Jalrevik.TeldeRa.cnnStartToConditionsBase.ColorPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Id of the ColorDomainProperty domain property.
		/// Domain-specific subclasses should define a new Id and hide this one.
		/// </summary>
		public static readonly global::System.Guid ColorDomainPropertyId = new global::System.Guid(0xd1901bf5, 0x1b0a, 0x4f98, 0xb6, 0x56, 0xff, 0x14, 0x82, 0x4f, 0x7e, 0xf4);
		#endregion // Color domain property code
		#region DashStyle domain property code
		/// <summary>
		/// Gets or sets DashStyle domain property value for this instance.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("210efb3d-36bc-499b-8038-a36b3bff8fe0")]
		[Microsoft.VisualStudio.Modeling.DomainPropertyAttribute(Kind=global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.cnnStartToConditions/DashStyle.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.cnnStartToConditions/DashStyle.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public global::System.Drawing.Drawing2D.DashStyle DashStyle
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return global::Jalrevik.TeldeRa.cnnStartToConditionsBase.DashStylePropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Jalrevik.TeldeRa.cnnStartToConditionsBase.DashStylePropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Id of the DashStyleDomainProperty domain property.
		/// Domain-specific subclasses should define a new Id and hide this one.
		/// </summary>
		public static readonly global::System.Guid DashStyleDomainPropertyId = new global::System.Guid(0x210efb3d, 0x36bc, 0x499b, 0x80, 0x38, 0xa3, 0x6b, 0x3b, 0xff, 0x8f, 0xe0);
		#endregion // DashStyle domain property code
		#region Thickness domain property code
		/// <summary>
		/// Gets or sets Thickness domain property value for this instance.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("654ee49b-2523-44aa-a2f2-1011a36eb710")]
		[Microsoft.VisualStudio.Modeling.DomainPropertyAttribute(Kind=global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.cnnStartToConditions/Thickness.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.cnnStartToConditions/Thickness.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public float Thickness
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return global::Jalrevik.TeldeRa.cnnStartToConditionsBase.ThicknessPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Jalrevik.TeldeRa.cnnStartToConditionsBase.ThicknessPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Id of the ThicknessDomainProperty domain property.
		/// Domain-specific subclasses should define a new Id and hide this one.
		/// </summary>
		public static readonly global::System.Guid ThicknessDomainPropertyId = new global::System.Guid(0x654ee49b, 0x2523, 0x44aa, 0xa2, 0xf2, 0x10, 0x11, 0xa3, 0x6e, 0xb7, 0x10);
		#endregion // Thickness domain property code
		#region Helpers
		private global::System.Drawing.Drawing2D.DashStyle GetDashStyleValue()
		{
			// Returns the dash style only when the connector's own pen override has set it.
			// Otherwise it returns Solid, which is the value shown for a connector that has never
			// been restyled.
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSetting = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			if (penSetting != null)
			{
				if (penSetting.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettingsFlags.DashStyle))
					return penSetting.DashStyle;
			}
			return global::System.Drawing.Drawing2D.DashStyle.Solid;
		}
		private void SetDashStyleValue(global::System.Drawing.Drawing2D.DashStyle newValue)
		{
			// This reuses the existing instance override so that colour and thickness already
			// stored on the same pen survive. Starting from a fresh PenSettings would clear them.
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSetting = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine) ?? new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			penSetting.DashStyle = newValue;
			// OverridePen is called again even when an existing override was reused, so that a
			// newly created PenSettings gets registered and the stored settings are always the
			// ones just changed.
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, penSetting);
			// Invalidate makes the diagram repaint the connector, so the new style appears at once
			// rather than at the next redraw.
			this.Invalidate();
		}
		private float GetThicknessValue()
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSetting = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			if (penSetting != null)
			{
				if (penSetting.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettingsFlags.Width))
					return penSetting.Width;
			}
			// This fallback must stay equal to the width set in InitializeResources. If the two
			// differ, an unchanged connector would report one thickness while being drawn at
			// another.
			return 0.00125F;
		}
		private void SetThicknessValue(float newValue)
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSetting = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine) ?? new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			penSetting.Width = newValue;
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, penSetting);
			this.Invalidate();
		}
		private global::System.Drawing.Color GetColorValue()
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSetting = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			if (penSetting != null)
			{
				if (penSetting.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettingsFlags.Color))
					return penSetting.Color;
			}
			// Black is the colour reported when the line pen colour has not been overridden.
			return global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.Black);
		}
		private void SetColorValue(global::System.Drawing.Color newValue)
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSetting = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine) ?? new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			penSetting.Color = newValue;
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, penSetting);
			// The arrowhead is drawn with the decorator pen and brush, not the line pen, so the colour is
			// copied there as well. Without this step a recoloured connector would keep a black
			// arrow. Dash style and thickness are applied only to the line pen.
			penSetting = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLineDecorator) ?? new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			penSetting.Color = newValue;
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLineDecorator, penSetting);
			global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings brushSetting = this.StyleSet.GetOverriddenBrushSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ConnectionLineDecorator) ?? new global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings();
			brushSetting.Color = newValue;
			this.StyleSet.OverrideBrush(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ConnectionLineDecorator, brushSetting);
			this.Invalidate();
		}
		
		#endregion // Helpers
		#endregion // Domain class related
		#region Shape field and decorator related
		/// <summary>
		/// ShapeFields property override.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
		{
			get
			{
				global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> result = shapeFields;
				if (result == null)
				{
					shapeFields = result = this.CreateShapeFields();
				}
				return result;
			}
		}
		/// <summary>
		/// Shape fields are cached once for the whole class and shared by every instance.
		/// </summary>
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;
		/// <summary>
		/// Calls base class to initialize shape fields.
		/// </summary>
		protected override void InitializeShapeFields(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
		}
		
		/// <summary>
		/// Decorators property override.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> Decorators
		{
			get
			{
				global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> result = decorators;
				if (result == null)
				{
					// DecoratorsInitialized fires only the first time the list is created, not on
					// every access.
					decorators = result = this.CreateDecorators();
					// Copying the handler to a local variable first avoids a null call if a
					// subscriber detaches between the null check and the invocation.
					global::System.EventHandler handler = DecoratorsInitialized;
					if (handler != null)
					{
						handler(this, global::System.EventArgs.Empty);
					}
				}
				return result;
			}
		}
		/// <summary>
		/// Decorators are shared statically across all instances. FindcnnStartToConditionsDecorator
		/// returns null until the first instance has built them.
		/// </summary>
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;
		/// <summary>
		/// Raised once the class decorators have been created.
		/// </summary>
		public static event global::System.EventHandler DecoratorsInitialized;
		/// <summary>
		/// Calls base class and creates the description decorator.
		/// </summary>
		protected override void InitializeDecorators(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields, global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			
			// The name "Description" is the key that FindcnnStartToConditionsDecorator looks up,
			// so renaming this field breaks any lookup by that name.
			global::Microsoft.VisualStudio.Modeling.Diagrams.TextField descriptionField = new global::Microsoft.VisualStudio.Modeling.Diagrams.TextField("Description");
			// An empty default text means a new connector shows no label until the user types one.
			// Autosize together with the one-line, one-character minimums keeps an empty label
			// still clickable for editing.
			descriptionField.DefaultText = global::System.String.Empty;
			descriptionField.DefaultFocusable = true;
			descriptionField.DefaultAutoSize = true;
			descriptionField.AnchoringBehavior.MinimumHeightInLines = 1;
			descriptionField.AnchoringBehavior.MinimumWidthInCharacters = 1;
			// The label is hidden from accessibility clients.
			descriptionField.DefaultAccessibleState = global::System.Windows.Forms.AccessibleStates.Invisible;
			// The label is anchored at the centre of the connector, just above the line, with no
			// extra offset.
			global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator descriptionDecorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.ConnectorDecorator(descriptionField, global::Microsoft.VisualStudio.Modeling.Diagrams.ConnectorDecoratorPosition.CenterTop, global::Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);
			decorators.Add(descriptionDecorator);
		}
		/// <summary>
		/// Returns a decorator registered using a given name. For diagram element decorators, only
		/// <see cref="Microsoft.VisualStudio.Modeling.Diagrams.ShapeField"/>s are returned.
		/// </summary>
		/// <param name="decoratorName">Decorator name</param>
		public static global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindcnnStartToConditionsDecorator(string decoratorName)
		{
			// The method returns null, rather than throwing, when the decorators have not been
			// built yet.
			return decorators == null ? null : Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(decorators, decoratorName);
		}
		
		/// <summary>
		/// Calls base class and creates host for decorators.
		/// </summary>
		public override void OnInitialize()
		{
			base.OnInitialize();
			// Decorators that need a host shape are attached here, after base initialisation, so
			// that they can be positioned on this connector.
			foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator in this.Decorators)
			{
				if (decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}
		}
		#endregion // Shape field and decorator related
	}
}
#pragma warning restore 219, 162
