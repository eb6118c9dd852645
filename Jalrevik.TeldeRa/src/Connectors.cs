/*
 * Draws a link between two diagram shapes with a filled arrow at its target end and a centred
 * "Description" text label. Its line colour, dash style and thickness are editable domain
 * properties that keep no field of their own: each read and write goes through the shape's
 * StyleSet pen and brush overrides. The abstract base class builds the style set, shape fields and
 * decorators once, caches them in static fields shared by every instance, and raises
 * DecoratorsInitialized when the decorators are first built. Each property has a singleton handler
 * that rejects null elements, skips equal values and surrounds the write with ValueChanging and
 * ValueChanged. The concrete class adds only public constructors.
 */
#pragma warning disable 1591
namespace Jalrevik.TeldeRa
{
	#region Connection
	
	
	/// <summary>
	/// Holds the link's styling, its decorators and its three line properties. The property
	/// accessors call singleton handlers, and the handlers call the private Get/Set methods below,
	/// which read and write the StyleSet pen overrides.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("4b52525e-4289-43c1-a3b9-1b673443dce5")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.cnnInputEntityToActivity.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.cnnInputEntityToActivity.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public abstract class cnnInputEntityToActivityBase : global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape
	{
		#region Constructor, domain class Id
		
		/// <summary>
		/// cnnInputEntityToActivity domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x4b52525e, 0x4289, 0x43c1, 0xa3, 0xb9, 0x1b, 0x67, 0x34, 0x43, 0xdc, 0xe5);
		#region ctor

		/// <summary>
		/// Initializes a new instance of <see cref="cnnInputEntityToActivityBase"/>
		/// </summary>
		protected cnnInputEntityToActivityBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, propertyAssignments)
		{
		}
		#endregion

		#endregion

		#region Style set and Shape fields and Decorators
		/// <summary>
		/// Static, so one style set serves the whole link type, not each instance. It stays null
		/// until ClassStyleSet is first read.
		/// </summary>
		private static global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;
		/// <summary>
		/// Shared by all instances of the type and built on the first read of ShapeFields. This
		/// class adds no fields of its own to the list.
		/// </summary>
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;
		/// <summary>
		/// Shared by all instances of the type and filled on the first read of Decorators.
		/// FindcnnInputEntityToActivityDecorator looks names up in this same list.
		/// </summary>
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;
		
		/// <summary>
		/// The StyleSet associated with instances of the cnnInputEntityToActivity type.
		/// </summary>
		/// <value>StyleSet instance</value>
		protected override global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
		{
			get
			{
				// Builds the style set only on the first read. Later reads from any instance get
				// the cached object, so the width override set in InitializeResources applies to
				// every link of this type.
				if (classStyleSet == null)
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}
		
		/// <summary>
		/// Shape fields
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
		{
			get
			{
				// Builds the list on the first read and returns the same instance after that.
				if (shapeFields == null)
				{
					shapeFields = CreateShapeFields();
				}
				return shapeFields;
			}
		}
		
		/// <summary>
		/// Decorators
		/// </summary>
		public static event global::System.EventHandler DecoratorsInitialized;
		
		/// <summary>
		/// Decorators
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> Decorators
		{
			get
			{
				// Builds the list once per type. Because of that, the DecoratorsInitialized event
				// fires at most once, and the sender is whichever instance read Decorators first.
				if (decorators == null)
				{
					decorators = CreateDecorators();
					
					// Only handlers attached before the first read are notified. A handler
					// attached later never sees the event, since the list is already cached.
					if (DecoratorsInitialized != null)
					{
						DecoratorsInitialized(this, global::System.EventArgs.Empty);
					}
				}
				return decorators;
			}
		}
		
		/// <summary>
		/// Find Decorator
		/// </summary>
		public static global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindcnnInputEntityToActivityDecorator(string decoratorName)
		{
			// Returns null until some instance has read Decorators. A lookup run before any shape
			// is initialized finds nothing, even for a valid name.
			if (decorators == null)
			{
				return null;
			}
		
			// Searches the shared cached list by decorator name. "Description" is the one name
			// this class adds.
			return FindDecorator(decorators, decoratorName);
		}
		
		/// <summary>
		/// OnInitialize.
		/// </summary>
		public override void OnInitialize()
		{
			base.OnInitialize();
		
			// Reading Decorators here builds the shared list when this is the first instance, so a
			// subscriber to DecoratorsInitialized may run during this call.
			foreach(global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator in this.Decorators)
			{
				// Only decorators that need a host get attached to this shape. The rest need no
				// per-shape setup.
				if (decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}
		}
		
		#endregion
		
		/// <summary>
		/// Initializes resources associated with this shape.
		/// </summary>
		/// <param name="classStyleSet">StyleSet for the shape.</param>
		protected override void InitializeResources(global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet)
		{
			base.InitializeResources(classStyleSet);
			
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings connectionLineSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			// Sets the default line width for the type. GetThicknessValue returns the same 0.00125
			// when no width override is found, so change both values together.
			connectionLineSettings.Width = 0.00125F;
			
			// Overrides the pen on the class style set passed in, so the width applies to all
			// links of this type, not to one instance.
			classStyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, connectionLineSettings);
		}
		
		/// <summary>
		/// Initializes instance specific resources associated to this instance of the shape.
		/// </summary>
		protected override void InitializeInstanceResources()
		{
			base.InitializeInstanceResources();
			
			// Leaves the source end of the link undecorated and puts a filled arrow on the target
			// end.
			this.SetDecorators(null, global::Microsoft.VisualStudio.Modeling.Diagrams.LinkDecorator.DecoratorFilledArrow, false);
		}
		
		#region Color, DashStyle, Thickness properties
		/// <summary>
		/// Returns value of the Color domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("d6d7a57e-153d-41b2-8d1e-745221f9484b")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.cnnInputEntityToActivity/Color.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.cnnInputEntityToActivity/Color.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainPropertyAttribute(Kind=global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		public global::System.Drawing.Color Color
		{
			// Has custom storage: the value lives in the StyleSet pen override, not in a field.
			// Reading it goes through ColorPropertyHandler to GetColorValue.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return global::Jalrevik.TeldeRa.cnnInputEntityToActivityBase.ColorPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Jalrevik.TeldeRa.cnnInputEntityToActivityBase.ColorPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// DomainProperty Id for Color.
		/// </summary>
		public static readonly global::System.Guid ColorDomainPropertyId = new global::System.Guid(0xd6d7a57e, 0x153d, 0x41b2, 0x8d, 0x1e, 0x74, 0x52, 0x21, 0xf9, 0x48, 0x4b);
		/// <summary>
		/// Handler for Color domain property.
		/// </summary>
		internal sealed class ColorPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<cnnInputEntityToActivityBase, global::System.Drawing.Color>
		{
			/// <summary>
			/// ColorPropertyHandler singleton.
			/// </summary>
			public static readonly ColorPropertyHandler Instance = new ColorPropertyHandler();
			/// <summary>
			/// The private constructor leaves Instance as the only handler object.
			/// </summary>
			private ColorPropertyHandler()
			{
			}
			/// <summary>
			/// Gets the Id of the domain property for which this is a handler.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return cnnInputEntityToActivityBase.ColorDomainPropertyId; }
			}
			/// <summary>
			/// Gets the value of the domain property. throws an ArgumentNullException if element is null.
			/// </summary>
			/// <param name ="element">Element to get value from.</param>
			public sealed override global::System.Drawing.Color GetValue(cnnInputEntityToActivityBase element)
			{
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				// Delegates to the element's private accessor. The value shown is whatever the
				// ConnectionLine pen override holds, or black when it holds none.
				return element.GetColorValue();
			}
			/// <summary>
			/// Sets the value of the domain property. throws an ArgumentNullException if element is null.
			/// </summary>
			/// <param name ="element">Element to set value on.</param>
			/// <param name ="newValue">New value.</param>
			public sealed override void SetValue(cnnInputEntityToActivityBase element, global::System.Drawing.Color newValue)
			{
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				// Reads the current value first, so setting an equal colour writes nothing and
				// raises no events.
				global::System.Drawing.Color oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					// ValueChanging runs before the style set is touched. ValueChanged is then
					// passed the value read back after the write, so subscribers see what was
					// actually stored.
					ValueChanging(element, oldValue, newValue);
					element.SetColorValue(newValue);
					ValueChanged(element, oldValue, GetValue(element));
				}
			}
		}
		
		/// <summary>
		/// Returns value of the DashStyle domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("54f0a8b6-b71a-4c2c-873c-12a66079e264")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.cnnInputEntityToActivity/DashStyle.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.cnnInputEntityToActivity/DashStyle.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainPropertyAttribute(Kind=global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		public global::System.Drawing.Drawing2D.DashStyle DashStyle
		{
			// Has custom storage in the ConnectionLine pen's dash style. Reads and writes go
			// through DashStylePropertyHandler.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return global::Jalrevik.TeldeRa.cnnInputEntityToActivityBase.DashStylePropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Jalrevik.TeldeRa.cnnInputEntityToActivityBase.DashStylePropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// DomainProperty Id for DashStyle.
		/// </summary>
		public static readonly global::System.Guid DashStyleDomainPropertyId = new global::System.Guid(0x54f0a8b6, 0xb71a, 0x4c2c, 0x87, 0x3c, 0x12, 0xa6, 0x60, 0x79, 0xe2, 0x64);
		/// <summary>
		/// Handler for DashStyle domain property.
		/// </summary>
		internal sealed class DashStylePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<cnnInputEntityToActivityBase, global::System.Drawing.Drawing2D.DashStyle>
		{
			/// <summary>
			/// DashStylePropertyHandler singleton.
			/// </summary>
			public static readonly DashStylePropertyHandler Instance = new DashStylePropertyHandler();
			/// <summary>
			/// The private constructor leaves Instance as the only handler object.
			/// </summary>
			private DashStylePropertyHandler()
			{
			}
			/// <summary>
			/// Gets the Id of the domain property for which this is a handler.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return cnnInputEntityToActivityBase.DashStyleDomainPropertyId; }
			}
			/// <summary>
			/// Gets the value of the domain property. throws an ArgumentNullException if element is null.
			/// </summary>
			/// <param name ="element">Element to get value from.</param>
			public sealed override global::System.Drawing.Drawing2D.DashStyle GetValue(cnnInputEntityToActivityBase element)
			{
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				return element.GetDashStyleValue();
			}
			/// <summary>
			/// Sets the value of the domain property. throws an ArgumentNullException if element is null.
			/// </summary>
			/// <param name ="element">Element to set value on.</param>
			/// <param name ="newValue">New value.</param>
			public sealed override void SetValue(cnnInputEntityToActivityBase element, global::System.Drawing.Drawing2D.DashStyle newValue)
			{
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				global::System.Drawing.Drawing2D.DashStyle oldValue = GetValue(element);
				// Enum values are compared exactly. For example, setting Solid on a shape with no
				// dash override reads Solid as the old value, so nothing is written and no events
				// are raised.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.SetDashStyleValue(newValue);
					ValueChanged(element, oldValue, GetValue(element));
				}
			}
		}
		
		/// <summary>
		/// Returns value of the Thickness domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("401b16ea-422f-4fb2-9405-d1da43130e01")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.cnnInputEntityToActivity/Thickness.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.cnnInputEntityToActivity/Thickness.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainPropertyAttribute(Kind=global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		public float Thickness
		{
			// Has custom storage in the ConnectionLine pen width. Reads and writes go through
			// ThicknessPropertyHandler.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return global::Jalrevik.TeldeRa.cnnInputEntityToActivityBase.ThicknessPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Jalrevik.TeldeRa.cnnInputEntityToActivityBase.ThicknessPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// DomainProperty Id for Thickness.
		/// </summary>
		public static readonly global::System.Guid ThicknessDomainPropertyId = new global::System.Guid(0x401b16ea, 0x422f, 0x4fb2, 0x94, 0x05, 0xd1, 0xda, 0x43, 0x13, 0x0e, 0x01);
		/// <summary>
		/// Handler for Thickness domain property.
		/// </summary>
		internal sealed class ThicknessPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<cnnInputEntityToActivityBase, float>
		{
			/// <summary>
			/// ThicknessPropertyHandler singleton.
			/// </summary>
			public static readonly ThicknessPropertyHandler Instance = new ThicknessPropertyHandler();
			/// <summary>
			/// The private constructor leaves Instance as the only handler object.
			/// </summary>
			private ThicknessPropertyHandler()
			{
			}
			/// <summary>
			/// Gets the Id of the domain property for which this is a handler.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return cnnInputEntityToActivityBase.ThicknessDomainPropertyId; }
			}
			/// <summary>
			/// Gets the value of the domain property. throws an ArgumentNullException if element is null.
			/// </summary>
			/// <param name ="element">Element to get value from.</param>
			public sealed override float GetValue(cnnInputEntityToActivityBase element)
			{
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				return element.GetThicknessValue();
			}
			/// <summary>
			/// Sets the value of the domain property. throws an ArgumentNullException if element is null.
			/// </summary>
			/// <param name ="element">Element to set value on.</param>
			/// <param name ="newValue">New value.</param>
			public sealed override void SetValue(cnnInputEntityToActivityBase element, float newValue)
			{
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				float oldValue = GetValue(element);
				// Uses a tolerance instead of ==. For example, an old value of 0.00125 and a new
				// value of 0.0012500001 differ by about 1e-10, below 1e-7, so the set is ignored
				// and no events are raised.
				if (global::System.Math.Abs(newValue - oldValue) > 0.0000001)
				{
					ValueChanging(element, oldValue, newValue);
					element.SetThicknessValue(newValue);
					ValueChanged(element, oldValue, GetValue(element));
				}
			}
		}
		#region Color property initializer
		/// <summary>
		/// Writes the colour to three places: the line pen, the decorator pen and the decorator
		/// brush. This keeps the line, the arrow outline and the arrow fill the same colour.
		/// </summary>
		private void SetColorValue(global::System.Drawing.Color newValue)
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings overriddenPenSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			// Without an existing override, fresh PenSettings are used so that only the colour
			// gets overridden.
			if (overriddenPenSettings == null)
			{
				overriddenPenSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			overriddenPenSettings.Color = newValue;
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, overriddenPenSettings);
			// The same variable is reused for the decorator pen, so the brush below copies its
			// colour from that pen's settings.
			overriddenPenSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLineDecorator);
			if (overriddenPenSettings == null)
			{
				overriddenPenSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			overriddenPenSettings.Color = newValue;
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLineDecorator, overriddenPenSettings);
			// The ?? supplies new brush settings when there is no existing brush override.
			global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings decoratorBrushSettings = this.StyleSet.GetOverriddenBrushSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ConnectionLineDecorator) ?? new global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings();
			decoratorBrushSettings.Color = overriddenPenSettings.Color;
			this.StyleSet.OverrideBrush(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ConnectionLineDecorator, decoratorBrushSettings);
			// Invalidate requests a repaint so the new colour shows.
			this.Invalidate();
		}
		/// <summary>
		/// Reads only the ConnectionLine pen. Decorator pen or brush colours set elsewhere are not
		/// reflected here.
		/// </summary>
		private global::System.Drawing.Color GetColorValue()
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings overriddenPenSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			if (overriddenPenSettings != null)
			{
				// The pen override may exist only for width or dash style. The colour is returned
				// only when its own flag is set; otherwise the code falls through to black.
				if (overriddenPenSettings.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettingsFlags.Color))
				{
					return overriddenPenSettings.Color;
				}
			}
			// Black is the reported default. A handler set to Black on a shape with no colour
			// override therefore changes nothing.
			return global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.Black);
		}
		#endregion
		
		#region DashStyle property initializer
		/// <summary>
		/// Changes only the line pen. The arrow decorator pen keeps its own dash style.
		/// </summary>
		private void SetDashStyleValue(global::System.Drawing.Drawing2D.DashStyle newValue)
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings overriddenPenSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			if (overriddenPenSettings == null)
			{
				overriddenPenSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			// Sets only the dash style on the settings object, so a colour or width already stored
			// in it is kept when it is written back.
			overriddenPenSettings.DashStyle = newValue;
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, overriddenPenSettings);
			this.Invalidate();
		}
		private global::System.Drawing.Drawing2D.DashStyle GetDashStyleValue()
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings overriddenPenSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			if (overriddenPenSettings != null)
			{
				// The dash style is returned only when its own flag is set, so an override that
				// holds just a colour or width still reports Solid.
				if (overriddenPenSettings.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettingsFlags.DashStyle))
				{
					return overriddenPenSettings.DashStyle;
				}
			}
			// Solid is the reported default when the dash style has no override.
			return global::System.Drawing.Drawing2D.DashStyle.Solid;
		}
		#endregion
		
		#region Thickness property initializer
		/// <summary>
		/// Changes only the line pen width, not the width of the decorator pen.
		/// </summary>
		private void SetThicknessValue(float newValue)
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings overriddenPenSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			if (overriddenPenSettings == null)
			{
				overriddenPenSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			// Sets only the width on the settings object, so a colour or dash style already stored
			// in it is kept when it is written back.
			overriddenPenSettings.Width = newValue;
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, overriddenPenSettings);
			this.Invalidate();
		}
		private float GetThicknessValue()
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings overriddenPenSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			if (overriddenPenSettings != null)
			{
				// The width is returned only when its Width flag is set. Otherwise the code falls
				// back to the constant below.
				if (overriddenPenSettings.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettingsFlags.Width))
				{
					return overriddenPenSettings.Width;
				}
			}
			// Must match the width set in InitializeResources. Otherwise an unset shape would
			// report a thickness different from the one it is drawn with.
			return 0.00125F;
		}
		#endregion
		#endregion
		
		#region Initialize shape fields and decorators
		
		
		/// <summary>
		/// Initializes shape fields and decorators.
		/// </summary>
		protected override void InitializeShapeFields(global::System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields)
		{
			// Adds nothing to the base fields. The link draws its label through a decorator
			// instead.
			base.InitializeShapeFields(shapeFields);
		}
		
		/// <summary>
		/// Initializes decorators.
		/// </summary>
		protected override void InitializeDecorators(global::System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields, global::System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators)
		{
			// Calls the base method first so its decorators stay in the list, then appends one
			// text decorator.
			base.InitializeDecorators(shapeFields, decorators);
			
			// "Description" is the name FindcnnInputEntityToActivityDecorator matches on.
			global::Microsoft.VisualStudio.Modeling.Diagrams.TextField textField2 = new global::Microsoft.VisualStudio.Modeling.Diagrams.TextField("Description");
			// Starts empty, so a link shows no label text until one is supplied.
			textField2.DefaultText = global::System.String.Empty;
			textField2.DefaultFocusable = true;
			textField2.DefaultAutoSize = true;
			// A minimum of one line and one character keeps a sized area for the label even when
			// its text is empty.
			textField2.AnchoringBehavior.MinimumHeightInLines = 1;
			textField2.AnchoringBehavior.MinimumWidthInCharacters = 1;
			// Marks the label Invisible to accessibility clients.
			textField2.DefaultAccessibleState = global::System.Windows.Forms.AccessibleStates.Invisible;
			// Centres the label along the link with a zero offset.
			global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator connectorDecorator3 = new global::Microsoft.VisualStudio.Modeling.Diagrams.ConnectorDecorator(textField2, global::Microsoft.VisualStudio.Modeling.Diagrams.ConnectorDecoratorPosition.Center, global::Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);
			decorators.Add(connectorDecorator3);
		}
		#endregion
	}
	
	/// <summary>
	/// Instances of this type are created through these constructors. The Store overload passes the
	/// store's default partition, or null when the store is null.
	/// </summary>
	[global::System.CLSCompliant(true)]
	public class cnnInputEntityToActivity : global::Jalrevik.TeldeRa.cnnInputEntityToActivityBase
	{
		#region Constructor
		
		/// <summary>
		/// Initializes a new instance of <see cref="cnnInputEntityToActivity"/>
		/// </summary>
		public cnnInputEntityToActivity(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}
		/// <summary>
		/// Initializes a new instance of <see cref="cnnInputEntityToActivity"/>
		/// </summary>
		public cnnInputEntityToActivity(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, propertyAssignments)
		{
		}
		#endregion
	}
	#endregion
}
#pragma warning restore 1591
