using System;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Design;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// A diagram shape for cnnActToConditions.
	/// </summary>
	[DescriptionResource("Jalrevik.TeldeRa.cnnActToConditions.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DisplayNameResource("Jalrevik.TeldeRa.cnnActToConditions.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	[DomainObjectId("aa5c6a99-9e9b-42f9-8002-d45c4515ddd3")]
	public  class cnnActToConditions : BinaryLinkShape
	{
		#region Constructor

		/// <summary>
		/// cnnActToConditions domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new Guid(0xaa5c6a99, 0x9e9b, 0x42f9, 0x80, 0x02, 0xd4, 0x5c, 0x45, 0x15, 0xdd, 0xd3);

		/// <summary>
		/// The .NET framework calls this constructor when a new shape is created by the user.
		/// This happens when the user drags a new connection from the toolbox onto an existing diagram.
		/// </summary>
		/// <param name="store">The <see cref="global::Microsoft.VisualStudio.Modeling.Store"/> where the new shape will be used.</param>
		/// <param name="propertyAssignments">Initial values for attributes on the new shape.</param>
		public cnnActToConditions(global::Microsoft.VisualStudio.Modeling.Store store, params PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}

		/// <summary>
		/// The .NET framework calls this constructor when an existing shape is loaded.
		/// This happens when a diagram that was previously saved is opened.
		/// </summary>
		/// <param name="partition">The <see cref="Partition"/> where the newly created instance will be used.</param>
		/// <param name="propertyAssignments">Initial values for attributes on the new shape.</param>
		public cnnActToConditions(global::Microsoft.VisualStudio.Modeling.Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion

		#region User properties

		#region cnnActToConditions.Color

		/// <summary>
		/// Domain Property Id for 'Color'
		/// </summary>
		public static readonly Guid ColorDomainPropertyId = new Guid(0x772c1408, 0x4707, 0x4329, 0x96, 0xda, 0xf1, 0xc6, 0x43, 0x23, 0x02, 0x27);
		/// <summary>
		/// CustomStorage means the value has no backing field. It is read from and written to the
		/// ConnectionLine pen override in the shape's StyleSet through the Get/Set*Value methods
		/// below.
		/// </summary>
		[DomainPropertyAttribute(Kind = DomainPropertyKind.CustomStorage)]
		[DescriptionResource("Jalrevik.TeldeRa.cnnActToConditions/Color.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.cnnActToConditions/Color.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("772c1408-4707-4329-96da-f1c643230227")]
		public global::System.Drawing.Color Color
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return Jalrevik.TeldeRa.cnnActToConditions.ColorPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				Jalrevik.TeldeRa.cnnActToConditions.ColorPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Singleton handler that routes Color reads and writes through the custom storage methods
		/// and raises the property change notifications.
		/// </summary>
		internal sealed class ColorPropertyHandler : DomainPropertyValueHandler<cnnActToConditions, global::System.Drawing.Color>
		{
			private ColorPropertyHandler()
			{
			}

			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThroughAttribute()]
				get
				{
					return Jalrevik.TeldeRa.cnnActToConditions.ColorDomainPropertyId;
				}
			}

			public sealed override global::System.Drawing.Color GetValue(cnnActToConditions element)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}

				return element.GetColorValue();
			}
			public sealed override void SetValue(cnnActToConditions element, global::System.Drawing.Color newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				global::System.Drawing.Color oldValue = GetValue(element);
				// Setting the same colour again is a no-op, so no change events are raised and the
				// StyleSet is not rewritten.
				if (newValue != oldValue)
				{
					// ValueChanging must run before the pen settings are written and ValueChanged
					// after, so that listeners observe the old and new values in order.
					ValueChanging(element, oldValue, newValue);
					element.SetColorValue(newValue);
					// The new value is read back from the pen settings rather than passed through,
					// so listeners see what is actually stored.
					ValueChanged(element, oldValue, GetValue(element));
				}
			}



			public static readonly ColorPropertyHandler Instance = new ColorPropertyHandler();
		}
		#endregion

		#region cnnActToConditions.DashStyle

		/// <summary>
		/// Domain Property Id for 'DashStyle'
		/// </summary>
		public static readonly Guid DashStyleDomainPropertyId = new Guid(0x23d28856, 0xccd9, 0x4978, 0x9a, 0xee, 0x2e, 0x54, 0x27, 0x5c, 0x7f, 0x0f);
		[DomainPropertyAttribute(Kind = DomainPropertyKind.CustomStorage)]
		[DescriptionResource("Jalrevik.TeldeRa.cnnActToConditions/DashStyle.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.cnnActToConditions/DashStyle.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("23d28856-ccd9-4978-9aee-2e54275c7f0f")]
		public global::System.Drawing.Drawing2D.DashStyle DashStyle
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return Jalrevik.TeldeRa.cnnActToConditions.DashStylePropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				Jalrevik.TeldeRa.cnnActToConditions.DashStylePropertyHandler.Instance.SetValue(this, value);
			}
		}

		internal sealed class DashStylePropertyHandler : DomainPropertyValueHandler<cnnActToConditions, global::System.Drawing.Drawing2D.DashStyle>
		{
			private DashStylePropertyHandler()
			{
			}

			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThroughAttribute()]
				get
				{
					return Jalrevik.TeldeRa.cnnActToConditions.DashStyleDomainPropertyId;
				}
			}

			public sealed override global::System.Drawing.Drawing2D.DashStyle GetValue(cnnActToConditions element)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}

				return element.GetDashStyleValue();
			}
			public sealed override void SetValue(cnnActToConditions element, global::System.Drawing.Drawing2D.DashStyle newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				global::System.Drawing.Drawing2D.DashStyle oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.SetDashStyleValue(newValue);
					ValueChanged(element, oldValue, GetValue(element));
				}
			}



			public static readonly DashStylePropertyHandler Instance = new DashStylePropertyHandler();
		}
		#endregion

		#region cnnActToConditions.Thickness

		/// <summary>
		/// Domain Property Id for 'Thickness'
		/// </summary>
		public static readonly Guid ThicknessDomainPropertyId = new Guid(0x16c5ad2b, 0xff92, 0x4867, 0xbf, 0x3d, 0xf7, 0x30, 0xed, 0xdd, 0x69, 0xed);
		[DomainPropertyAttribute(Kind = DomainPropertyKind.CustomStorage)]
		[DescriptionResource("Jalrevik.TeldeRa.cnnActToConditions/Thickness.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.cnnActToConditions/Thickness.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("16c5ad2b-ff92-4867-bf3d-f730eddd69ed")]
		public float Thickness
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return Jalrevik.TeldeRa.cnnActToConditions.ThicknessPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				Jalrevik.TeldeRa.cnnActToConditions.ThicknessPropertyHandler.Instance.SetValue(this, value);
			}
		}

		internal sealed class ThicknessPropertyHandler : DomainPropertyValueHandler<cnnActToConditions, float>
		{
			private ThicknessPropertyHandler()
			{
			}

			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThroughAttribute()]
				get
				{
					return Jalrevik.TeldeRa.cnnActToConditions.ThicknessDomainPropertyId;
				}
			}

			public sealed override float GetValue(cnnActToConditions element)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}

				return element.GetThicknessValue();
			}
			public sealed override void SetValue(cnnActToConditions element, float newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				float oldValue = GetValue(element);
				// Float widths are compared with a tolerance rather than with equality, so a
				// change smaller than 1E-7 (for example 0.00125 to 0.0012500001) raises no change
				// events and writes nothing.
				if (Math.Abs(newValue - oldValue)>1E-7)
				{
					ValueChanging(element, oldValue, newValue);
					element.SetThicknessValue(newValue);
					ValueChanged(element, oldValue, GetValue(element));
				}
			}



			public static readonly ThicknessPropertyHandler Instance = new ThicknessPropertyHandler();
		}
		#endregion

		#endregion

		#region Diagram rule helpers
		#region cnnActToConditions
		/// <summary>
		/// Shared by all instances of this shape and created lazily on first access. It is not
		/// guarded by a lock.
		/// </summary>
		private static global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;

		/// <summary>
		/// StyleSet for cnnActToConditions
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// Built once; later instances reuse the same StyleSet, so class-level pen defaults
				// apply to every link of this type.
				if (classStyleSet == null)
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}
		#endregion
		#endregion

		#region Diagram rule helpers
		#region cnnActToConditions

		/// <summary>
		/// Static and lazily built, so every instance shares one field list.
		/// </summary>
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;
		/// <summary>
		/// Collection containing information about text fields. Used by the shape.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField>  ShapeFields
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				if (shapeFields == null)
				{
					shapeFields = base.CreateShapeFields();
				}
				return shapeFields;
			}
		}
		#endregion
		/// <summary>
		/// Event which is raised when the list of decorators used by the shape is initialized.
		/// Event handlers may be registered to customize the list of available decorators.
		/// </summary>		
		public static event System.EventHandler DecoratorsInitialized;
		/// <summary>
		/// Static: the decorator list is built once and shared by all instances of this shape.
		/// </summary>
		private static System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;
		/// <summary>
		/// Collection containing information about decorators (text fields and images).
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator>  Decorators
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				if (decorators == null)
				{
					decorators	= CreateDecorators();	
					// The event fires only on the first build of the list, so handlers must be
					// registered before any instance's Decorators is first read to have any
					// effect.
					if (DecoratorsInitialized != null)
					{
						DecoratorsInitialized(this, System.EventArgs.Empty);
					}
				}
				return decorators;
			}
		}
		#region Resource Managment

		/// <summary>
		/// Get decorator with the specified decorator name.
		/// </summary>
		/// <param name="decoratorName">Name of the decorator that we are looking for.</param>
		/// <returns>The decorator object with the specified name of null if there is no decorator with that name</returns>
		public static global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindcnnActToConditionsDecorator(string decoratorName)
		{
			// Returns null until some instance has read Decorators. Callers cannot assume the list
			// exists merely because the type is loaded.
			if (decorators == null)
			{
				return null;
			}
			return	ShapeElement.FindDecorator(decorators, decoratorName);
		}
		#endregion

		/// <summary>
		/// Called when this shape has been initialized. See http://msdn2.microsoft.com/en-us/library/
		/// aa468709.aspx for general documentation on structured shapes.
		/// </summary>
		public override void  OnInitialize()
		{
			// The base initialization runs first so that the shape is fully set up before its
			// decorators are bound to it.
			base.OnInitialize();
			// Bounds are set to Auto Size, in which case they would all be initially
			// set to (0,0) in absence of the following initialization code.
			foreach (Decorator decorator in Decorators)
			{
				// Only decorators that need a host shape are configured. The Description text
				// decorator is hosted on this link shape.
				if (decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}
		}

		/// <summary>
		/// Initialize classStyleSet, which defines certain properties of the
		///	shape that are shared by all instances of the shape (e.g., border thickness, default font, etc).
		/// See http://msdn2.microsoft.com/en-us/library/aa468702.aspx for detailed documentation
		/// on StyleSets.
		/// </summary>
		/// <param name="classStyleSet">Style set associated with the 'cnnActToConditions.cnnActToConditions' class. This StyleSetResourceId is stored
		///	as DomainClassInfo.DefaultShapeStyleSetResourceId.</param>
		protected override void InitializeResources(global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet)
		{
			base.InitializeResources(classStyleSet);
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			// This is the class-wide default width shared by every instance; per-shape Thickness
			// values override it in the instance StyleSet. GetThicknessValue returns the same
			// number when no override exists.
			penSettings.Width = 0.00125f;
			classStyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, penSettings);
		}



		/// <summary>
		/// Called from constructor. See http://msdn2.microsoft.com/en-us/library/aa468604.aspx for more details.
		/// </summary>
		protected override void InitializeInstanceResources()
		{
			base.InitializeInstanceResources();
			// Set the decorator for the target end of the link.
			SetDecorators(null, LinkDecorator.DecoratorFilledArrow, false);
		}




		#region CustomStorage property handling


		/// <summary>
		/// Provides the strongly typed value for 'DashStyle'.
		/// </summary>
		private global::System.Drawing.Drawing2D.DashStyle GetDashStyleValue()
		{
			PenSettings penSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			// IsOverridden distinguishes a value explicitly set on this shape from a field left at
			// the PenSettings default after another field, such as width, was overridden.
			if (penSettings != null && penSettings.IsOverridden(PenSettingsFlags.DashStyle))
			{
				return penSettings.DashStyle;
			}
			// Reported when no dash style override exists, so an untouched shape reads back as a
			// solid line.
			return global::System.Drawing.Drawing2D.DashStyle.Solid;
		}
		private void SetDashStyleValue(global::System.Drawing.Drawing2D.DashStyle newValue)
		{
			PenSettings penSettings= StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			// No override exists yet for this shape, so a fresh PenSettings is created. Only the
			// dash style is marked overridden on it, and colour and width keep falling back to the
			// class style.
			if (penSettings == null)
			{
				penSettings = new PenSettings();
			}
			penSettings.DashStyle = newValue;
			// The pen settings are written back through OverridePen so that the change takes
			// effect in the shape's StyleSet. Invalidate then forces a redraw with the new pen.
			StyleSet.OverridePen(DiagramPens.ConnectionLine, penSettings);
			Invalidate();
		}

		/// <summary>
		/// Provides the strongly typed value for 'Thickness'.
		/// </summary>
		private float GetThicknessValue()
		{
			PenSettings penSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (penSettings != null && penSettings.IsOverridden(PenSettingsFlags.Width))
			{
				return penSettings.Width;
			}
			// Matches the class-wide ConnectionLine width set in InitializeResources, so a shape
			// with no width override reports the width it is actually drawn with. Change both
			// values together.
			return 0.00125f;
		}
		private void SetThicknessValue(float newValue)
		{
			PenSettings penSettings= StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			// As with dash style, creating a new PenSettings here overrides only the width and
			// leaves colour and dash style inherited.
			if (penSettings == null)
			{
				penSettings = new PenSettings();
			}
			penSettings.Width = newValue;
			StyleSet.OverridePen(DiagramPens.ConnectionLine, penSettings);
			Invalidate();
		}

		#region Storage for Color
		/// <summary>
		/// Provides the strongly typed value for 'Color'.
		/// </summary>
		private global::System.Drawing.Color GetColorValue()
		{
			PenSettings penSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (penSettings != null && penSettings.IsOverridden(PenSettingsFlags.Color))
			{
				return penSettings.Color;
			}
			// Reported when the line pen has no colour override, either because nothing has been
			// set or because only the width or dash style was overridden.
			return global::System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Black);
		}
		private void SetColorValue(global::System.Drawing.Color newValue)
		{
			PenSettings penSettings= StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (penSettings == null)
			{
				penSettings = new PenSettings();
			}
			penSettings.Color = newValue;
			StyleSet.OverridePen(DiagramPens.ConnectionLine, penSettings);
			// The decorator pen is overridden separately from the line pen; without this step the
			// filled arrowhead would keep its old colour while the line changed.
			penSettings= StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLineDecorator);
			if (penSettings == null)
			{
				penSettings = new PenSettings();
			}
			penSettings.Color = newValue;
			StyleSet.OverridePen(DiagramPens.ConnectionLineDecorator, penSettings);
			BrushSettings decoratorBrushSettings = StyleSet.GetOverriddenBrushSettings(DiagramBrushes.ConnectionLineDecorator) ?? new BrushSettings();
			decoratorBrushSettings.Color = penSettings.Color;
			StyleSet.OverrideBrush(DiagramBrushes.ConnectionLineDecorator, decoratorBrushSettings);
			Invalidate();
		}
		#endregion

		#endregion

		/// <summary>
		/// Initialize shapeFields. This method is called when shapeFields is accessed and is null. shapeFields are typically
		/// fields that are based on a single property.
		/// </summary>
		/// <param name="shapeFields">Collection containing information about text fields. Used by the shape.</param>
		protected override void InitializeShapeFields(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
		}







		/// <summary>
		/// Initialize decorators for the shape. This method is called when decorators is accessed and is null.
		/// Decorators may be either images or text.
		/// </summary>
		/// <param name="shapeFields">The shapeFields collection already initialized on the shape.</param>
		/// <param name="decorators">Collection containing information about decorators (text fields and images). Used by the shape.</param>
		protected override void InitializeDecorators(
			global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields,
			global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			TextField tf;
			Decorator d;
			// The name "Description" is the key FindcnnActToConditionsDecorator looks up, so
			// renaming it breaks callers that search for this decorator.
			tf = new TextField("Description");
			tf.DefaultText = string.Empty;
			tf.DefaultFocusable = true;
			tf.DefaultAutoSize = true;
			// At least one line high and one character wide, so an empty description still leaves
			// a label area to click into and edit.
			tf.AnchoringBehavior.MinimumHeightInLines = 1;
			tf.AnchoringBehavior.MinimumWidthInCharacters = 1;
			// The label is hidden from accessibility clients even though it remains focusable for
			// editing.
			tf.DefaultAccessibleState = global::System.Windows.Forms.AccessibleStates.Invisible;
			// The label sits at the centre of the connector with no offset, so it moves with the
			// line's midpoint as the link is rerouted.
			d = new ConnectorDecorator(tf, ConnectorDecoratorPosition.Center, PointD.Empty);
			decorators.Add(d);	
		}
		#endregion
	}
}
