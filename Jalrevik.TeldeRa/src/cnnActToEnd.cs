/*
 * Defines a diagram connector shape, a binary link drawn with a filled arrow at one end and an
 * editable text label at its centre. It exposes Color, DashStyle and Thickness as custom-storage
 * domain properties. Their values live in the instance StyleSet's ConnectionLine pen overrides,
 * and colour is also copied to the decorator pen and brush. Each property setter goes through a
 * singleton handler, which compares the old and new values and raises ValueChanging and
 * ValueChanged around the private setter. The class style set, the shape fields and the decorators
 * are built the first time they are asked for, then cached in static fields that every instance
 * shares.
 */
namespace Jalrevik.TeldeRa
{
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.cnnActToEnd.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.cnnActToEnd.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("9ae7975b-bda5-426b-8dfd-8f6ffc60d22f")]
	[global::System.CLSCompliantAttribute(true)]
	public class cnnActToEnd : global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape
	{
		#region Constructor, domain class Id
	
		/// <summary>
		/// cnnActToEnd domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x9ae7975b, 0xbda5, 0x426b, 0x8d, 0xfd, 0x8f, 0x6f, 0xfc, 0x60, 0xd2, 0x2f);
		#endregion
		#region Shape classes
		/// <summary>
		/// Cached per class, not per instance: the first instance to read ClassStyleSet builds it,
		/// and all later instances get the same object.
		/// </summary>
		private static global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;
		/// <summary>
		/// cnnActToEnd StyleSet
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
		{
			get
			{
				// The static field is read into a local once, so the value tested for null is the
				// same one that is returned.
				global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet = cnnActToEnd.classStyleSet;
				if (classStyleSet == null)
				{
					// In the base class, creation runs InitializeResources below, so the 0.00125
					// connection-line width is applied once, to this shared set.
					classStyleSet = this.CreateClassStyleSet();
					cnnActToEnd.classStyleSet = classStyleSet;
				}
				return classStyleSet;
			}
		}
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;
		///<summary>
		///Return list of field shapes in this shape.
		///</summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
		{
			get
			{
				// Same lazy pattern as ClassStyleSet: the list is built by the first instance that
				// asks and is shared from then on.
				global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields = cnnActToEnd.shapeFields;
				if (shapeFields == null)
				{
					shapeFields = this.CreateShapeFields();
					cnnActToEnd.shapeFields = shapeFields;
				}
				return shapeFields;
			}
		}
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;
		private static global::System.EventHandler oninitializeDecorators;
		///<summary>
		///Return list of decorators in this shape.
		///</summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> Decorators
		{
			get
			{
				// The decorator list is shared by all instances, so InitializeDecorators runs for
				// the first instance only.
				global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators = cnnActToEnd.decorators;
				if (decorators == null)
				{
					decorators = this.CreateDecorators();
					cnnActToEnd.decorators = decorators;
					// The handler is copied to a local before the null test, so a concurrent
					// unsubscribe cannot empty it between the test and the call.
					global::System.EventHandler onInitialize = cnnActToEnd.oninitializeDecorators;
					if (onInitialize != null)
					{
						// DecoratorsInitialized is raised only once per class, with the instance
						// that triggered creation as sender; handlers that subscribe afterwards
						// never receive it.
						onInitialize(this, global::System.EventArgs.Empty);
					}
				}
				return decorators;
			}
		}
		/// <summary>
		/// Raised when the decorators are initialized
		/// </summary>
		public static event global::System.EventHandler DecoratorsInitialized
		{
			// Synchronized on a static accessor locks on the type, so adding and removing handlers
			// are serialized against each other.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add { oninitializeDecorators += value; }
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove { oninitializeDecorators -= value; }
		}

		/// <summary>
		/// Gets the cnnActToEnd decorator with the specified name.
		/// </summary>
		/// <param name="decoratorName"></param>
		/// <returns>The cnnActToEnd instance with the given name or <see langword="null"/> if no instance is found.</returns>
		public static global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindcnnActToEndDecorator(string decoratorName)
		{
			// Returns null until some instance has read Decorators, even when a decorator with
			// that name would exist once the list is created.
			if(cnnActToEnd.decorators == null)
			{
				return null;
			}
			return global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(cnnActToEnd.decorators, decoratorName);
		}

		/// <summary>
		/// Called when shape is created from tool box.
		/// </summary>
		public override void OnInitialize()
		{
			// The base initialization runs first; reading this.Decorators then forces the shared
			// list to be created if it does not exist yet.
			base.OnInitialize();
			foreach(global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator in this.Decorators)
			{
				// The decorator objects are shared, but their host shapes are per instance, so
				// each new connector configures its own hosts here.
				if(decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}
		}
		#endregion
		#region PropertyHandlers
		#region ColorPropertyHandler
		/// <summary>
		/// DomainPropertyId for ColorPropertyId property.
		/// </summary>
		public static readonly global::System.Guid ColorDomainPropertyId = new global::System.Guid(0x69998cc0, 0xca26, 0x45b2, 0x9d, 0xb4, 0x58, 0xa9, 0xfe, 0x5a, 0x76, 0xdd);
		/// <summary>
		/// Has a private constructor and one static Instance, which the Color property uses for
		/// both reads and writes.
		/// </summary>
		internal sealed class ColorPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Jalrevik.TeldeRa.cnnActToEnd, global::System.Drawing.Color>
		{
			private ColorPropertyHandler()
				: base()
			{
			}
			
			/// <summary>
			/// Matches ColorDomainPropertyId and the DomainObjectId on the Color property, which
			/// links this handler to that property in the store.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThroughAttribute]
				get
				{
					return global::Jalrevik.TeldeRa.cnnActToEnd.ColorDomainPropertyId;
				}
			}
			
			public sealed override global::System.Drawing.Color GetValue(global::Jalrevik.TeldeRa.cnnActToEnd element)
			{
				if(element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Delegates to GetColorValue, which reads the instance pen override or falls back
				// to black.
				return element.GetColorValue();
			}
			
			public sealed override void SetValue(global::Jalrevik.TeldeRa.cnnActToEnd element, global::System.Drawing.Color newValue)
			{
				if(element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The current value is read through the handler, so it includes the black fallback
				// when no override is set.
				global::System.Drawing.Color oldValue = this.GetValue(element);
				// System.Drawing.Color equality also compares the colour's name and known-colour
				// state, so a named Black and an ARGB black with the same channels count as
				// different and the write goes ahead.
				if(newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.SetColorValue(newValue);
					// The value passed to ValueChanged is re-read after the write, so listeners
					// see what was actually stored.
					this.ValueChanged(element, oldValue, this.GetValue(element));
				}
			}
			
			// Singleton handler instance.
			public static readonly new global::Jalrevik.TeldeRa.cnnActToEnd.ColorPropertyHandler Instance = new global::Jalrevik.TeldeRa.cnnActToEnd.ColorPropertyHandler();
		}
		#endregion
		
		#region DashStylePropertyHandler
		/// <summary>
		/// DomainPropertyId for DashStylePropertyId property.
		/// </summary>
		public static readonly global::System.Guid DashStyleDomainPropertyId = new global::System.Guid(0xfb5abb56, 0x9932, 0x45f1, 0xae, 0xb9, 0xe6, 0xf3, 0x81, 0x03, 0xe5, 0xda);
		internal sealed class DashStylePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Jalrevik.TeldeRa.cnnActToEnd, global::System.Drawing.Drawing2D.DashStyle>
		{
			private DashStylePropertyHandler()
				: base()
			{
			}
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThroughAttribute]
				get
				{
					return global::Jalrevik.TeldeRa.cnnActToEnd.DashStyleDomainPropertyId;
				}
			}
			
			public sealed override global::System.Drawing.Drawing2D.DashStyle GetValue(global::Jalrevik.TeldeRa.cnnActToEnd element)
			{
				if(element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Returns Solid when the pen has no dash-style override.
				return element.GetDashStyleValue();
			}
			
			public sealed override void SetValue(global::Jalrevik.TeldeRa.cnnActToEnd element, global::System.Drawing.Drawing2D.DashStyle newValue)
			{
				if(element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				global::System.Drawing.Drawing2D.DashStyle oldValue = this.GetValue(element);
				// Enum values are compared directly; setting the same style again raises no events
				// and makes no write.
				if(newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.SetDashStyleValue(newValue);
					this.ValueChanged(element, oldValue, this.GetValue(element));
				}
			}
			
			// Singleton handler instance.
			public static readonly new global::Jalrevik.TeldeRa.cnnActToEnd.DashStylePropertyHandler Instance = new global::Jalrevik.TeldeRa.cnnActToEnd.DashStylePropertyHandler();
		}
		#endregion
		
		#region ThicknessPropertyHandler
		/// <summary>
		/// DomainPropertyId for ThicknessPropertyId property.
		/// </summary>
		public static readonly global::System.Guid ThicknessDomainPropertyId = new global::System.Guid(0x78549b9a, 0xd53f, 0x49d3, 0x95, 0x2f, 0x77, 0x3a, 0xbe, 0x4c, 0x62, 0x85);
		internal sealed class ThicknessPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Jalrevik.TeldeRa.cnnActToEnd, float>
		{
			private ThicknessPropertyHandler()
				: base()
			{
			}
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThroughAttribute]
				get
				{
					return global::Jalrevik.TeldeRa.cnnActToEnd.ThicknessDomainPropertyId;
				}
			}
			
			public sealed override float GetValue(global::Jalrevik.TeldeRa.cnnActToEnd element)
			{
				if(element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Returns 0.00125 when the pen has no width override, the same width
				// InitializeResources puts on the class pen.
				return element.GetThicknessValue();
			}
			
			public sealed override void SetValue(global::Jalrevik.TeldeRa.cnnActToEnd element, float newValue)
			{
				if(element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				float oldValue = this.GetValue(element);
				// A tolerance is used instead of exact float equality. Going from 0.00125 to
				// 0.0013 differs by 0.00005 and is written, while 0.00125 to 0.00125005 differs by
				// 0.00000005 and is ignored. If either value is NaN the comparison is false, so
				// nothing is written.
				if(System.Math.Abs(newValue - oldValue) > 0.0000001)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.SetThicknessValue(newValue);
					this.ValueChanged(element, oldValue, this.GetValue(element));
				}
			}
			
			// Singleton handler instance.
			public static readonly new global::Jalrevik.TeldeRa.cnnActToEnd.ThicknessPropertyHandler Instance = new global::Jalrevik.TeldeRa.cnnActToEnd.ThicknessPropertyHandler();
		}
		#endregion
		
		#region Design time properties
		#region Color
		/// <summary>
		/// Property descriptor for <see cref="global::Jalrevik.TeldeRa.cnnActToEnd.Color" />
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.cnnActToEnd/Color.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.cnnActToEnd/Color.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainPropertyAttribute(Kind = global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("69998cc0-ca26-45b2-9db4-58a9fe5a76dd")]
		public global::System.Drawing.Color Color
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute]
			get
			{
				// The public property always goes through the handler, so setters raise store
				// change notifications rather than touching the style set directly.
				return global::Jalrevik.TeldeRa.cnnActToEnd.ColorPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute]
			set
			{
				global::Jalrevik.TeldeRa.cnnActToEnd.ColorPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region DashStyle
		/// <summary>
		/// Property descriptor for <see cref="global::Jalrevik.TeldeRa.cnnActToEnd.DashStyle" />
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.cnnActToEnd/DashStyle.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.cnnActToEnd/DashStyle.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainPropertyAttribute(Kind = global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("fb5abb56-9932-45f1-aeb9-e6f38103e5da")]
		public global::System.Drawing.Drawing2D.DashStyle DashStyle
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute]
			get
			{
				// Like Color, the value comes from the instance pen override, not from a backing
				// field.
				return global::Jalrevik.TeldeRa.cnnActToEnd.DashStylePropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute]
			set
			{
				global::Jalrevik.TeldeRa.cnnActToEnd.DashStylePropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region Thickness
		/// <summary>
		/// Property descriptor for <see cref="global::Jalrevik.TeldeRa.cnnActToEnd.Thickness" />
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.cnnActToEnd/Thickness.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.cnnActToEnd/Thickness.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainPropertyAttribute(Kind = global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("78549b9a-d53f-49d3-952f-773abe4c6285")]
		public float Thickness
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute]
			get
			{
				// Both accessors use the handler's singleton, so the tolerance check in SetValue
				// applies to every assignment through this property.
				return global::Jalrevik.TeldeRa.cnnActToEnd.ThicknessPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute]
			set
			{
				global::Jalrevik.TeldeRa.cnnActToEnd.ThicknessPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#endregion
		#region State properties
		private global::System.Drawing.Drawing2D.DashStyle GetDashStyleValue()
		{
			// Reads this instance's StyleSet; GetOverriddenPenSettings yields null when nothing is
			// overridden for ConnectionLine.
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			// Both the override object and its DashStyle flag must be present; a pen override that
			// sets only width or colour still falls back to Solid.
			if (penSettings != null) if (penSettings.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettingsFlags.DashStyle)) {
				return penSettings.DashStyle;
			}
			return global::System.Drawing.Drawing2D.DashStyle.Solid;
		}
		private void SetDashStyleValue(global::System.Drawing.Drawing2D.DashStyle newValue)
		{
			// Any existing override is reused, so attributes already set on it, such as width or
			// colour, stay in place when only the dash style changes.
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			if (penSettings == null)
			{
				penSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			penSettings.DashStyle = newValue;
			// The settings are written back with OverridePen. Invalidate then requests a repaint
			// so the new style shows.
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, penSettings);
			this.Invalidate();
		}
		private float GetThicknessValue()
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			// The Width flag must be set; an override that has only colour or dash style still
			// reports the default.
			if (penSettings != null) if (penSettings.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettingsFlags.Width)) {
				return penSettings.Width;
			}
			// This fallback should stay in step with the width in InitializeResources, or an
			// unchanged connector would report a thickness it is not drawn with.
			return 0.00125f;
		}
		private void SetThicknessValue(float newValue)
		{
			// The existing pen override is updated in place, keeping its colour and dash style.
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			if (penSettings == null)
			{
				penSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			penSettings.Width = newValue;
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, penSettings);
			this.Invalidate();
		}
		private global::System.Drawing.Color GetColorValue()
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			// The Color flag must be set on the override; otherwise the getter reports black.
			if (penSettings != null) if (penSettings.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettingsFlags.Color)) {
				return penSettings.Color;
			}
			return global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.Black);
		}
		private void SetColorValue(global::System.Drawing.Color newValue)
		{
			// The connection-line pen is updated first, reusing any existing override so its width
			// and dash style are kept.
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings connectionLineSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			if (connectionLineSettings == null)
			{
				connectionLineSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			connectionLineSettings.Color = newValue;
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, connectionLineSettings);
			// The arrow head is drawn with the ConnectionLineDecorator pen and filled with the
			// ConnectionLineDecorator brush, so the colour is copied to both as well. Without this
			// step the line would change colour while the arrow kept the old one.
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings decoratorSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLineDecorator);
			if (decoratorSettings == null)
			{
				decoratorSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			decoratorSettings.Color = newValue;
			// The decorator pen override is written only with colour, so any other decorator pen
			// attributes already stored there stay as they were.
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLineDecorator, decoratorSettings);
			// Brushes are overridden separately from pens; the same read-or-create and write-back
			// pattern is used for the arrow fill.
			global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings decoratorBrushSettings = this.StyleSet.GetOverriddenBrushSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ConnectionLineDecorator);
			if (decoratorBrushSettings == null)
			{
				decoratorBrushSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings();
			}
			decoratorBrushSettings.Color = newValue;
			this.StyleSet.OverrideBrush(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ConnectionLineDecorator, decoratorBrushSettings);
			// A single Invalidate after all three overrides repaints the line and the arrow
			// together.
			this.Invalidate();
		}
		#endregion
		#endregion
		#region Shape Field and Decorator pens, brushes, fonts
		/// <summary>
		/// Called when ShapeFields array is created. Add custom fields here.
		/// </summary>
		protected override void InitializeShapeFields(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields)
		{
			// Adds no fields of its own; the label is added as a decorator in InitializeDecorators
			// instead.
			base.InitializeShapeFields(shapeFields);
		}
		/// <summary>
		/// Called when pens, brushes and fonts are initialized for the shape class.
		/// </summary>
		protected override void InitializeResources(global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet)
		{
			base.InitializeResources(classStyleSet);
			// A new PenSettings sets only the width; other pen attributes keep what
			// base.InitializeResources gave them.
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings normalPen = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			normalPen.Width = 0.00125f;
			// This writes to the shared class style set, so it is the starting width for every
			// instance until one overrides its own pen.
			classStyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, normalPen);
		}
		/// <summary>
		/// Called after attributes are loaded. Add custom modifiers here.
		/// </summary>
		protected override void InitializeInstanceResources()
		{
			base.InitializeInstanceResources();
			// Runs per instance: the first end gets no decorator (null), and the second gets a
			// filled arrow.
			this.SetDecorators(null, global::Microsoft.VisualStudio.Modeling.Diagrams.LinkDecorator.DecoratorFilledArrow, false);
		}
		/// <summary>
		/// Called when decorators are created. Use to initialize fields and set up custom decorators.
		/// </summary>
		protected override void InitializeDecorators(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields, global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators)
		{
			// The base decorators are added first; the label below is appended after them.
			base.InitializeDecorators(shapeFields, decorators);
			global::Microsoft.VisualStudio.Modeling.Diagrams.TextField decoratorField;
			global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator fieldDecorator;
			// The field name "Description" is the one FindcnnActToEndDecorator looks up.
			decoratorField = new global::Microsoft.VisualStudio.Modeling.Diagrams.TextField("Description");
			// An empty default text with auto-size, plus minimums of one line and one character,
			// keeps an empty label measurable and clickable for editing.
			decoratorField.DefaultText = string.Empty;
			decoratorField.DefaultFocusable = true;
			decoratorField.DefaultAutoSize = true;
			decoratorField.AnchoringBehavior.MinimumHeightInLines = 1;
			decoratorField.AnchoringBehavior.MinimumWidthInCharacters = 1;
			decoratorField.DefaultAccessibleState = global::System.Windows.Forms.AccessibleStates.None;
			// The Invisible flag is added on top of None.
			decoratorField.DefaultAccessibleState |= global::System.Windows.Forms.AccessibleStates.Invisible;
			// The label is anchored at the centre of the connector with a zero offset
			// (PointD.Empty), so it follows the midpoint as the link is rerouted.
			fieldDecorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.ConnectorDecorator(decoratorField, global::Microsoft.VisualStudio.Modeling.Diagrams.ConnectorDecoratorPosition.Center, global::Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);
			// It is added to the shared list passed in, so all instances get this label through
			// the cached Decorators.
			decorators.Add(fieldDecorator);
		}
		#endregion
		#region Constructor
		/// <summary>
		/// cnnActToEnd Constructor
		/// Use this constructor when creating a new instance of the element. This constructor binds to the
		/// default partition. To bind to a diffent partition, use the constructor with the partition parameter.
		/// </summary>
		public cnnActToEnd(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}
		/// <summary>
		/// cnnActToEnd Constructor
		/// Use this constructor when creating a new instance of the element on a non default partition.
		/// </summary>
		/// <param name="partition">partition</param>
		/// <param name="propertyAssignments">propertyAssignments</param>
		public cnnActToEnd(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
	}
}
