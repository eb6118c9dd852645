using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Jalrevik.TeldeRa
{
	#region cnnActToActBase
	/// <summary>
	/// precedence business existing between actividad and actividad.
	/// </summary>
	[CLSCompliant(true)]
	[DomainObjectId("dea6a9c6-356f-4e0d-a4fa-01939b1d2400")]
	[DisplayNameResource("Jalrevik.TeldeRa.cnnActToAct.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Jalrevik.TeldeRa.cnnActToAct.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	public abstract class cnnActToActBase : BinaryLinkShape
	{
		#region Constructor, domain properties

		/// <summary>
		/// Domain Class Id for cnnActToAct.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0xdea6a9c6, 0x356f, 0x4e0d, 0xa4, 0xfa, 0x01, 0x93, 0x9b, 0x1d, 0x24, 0x00);

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where instance should be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once construction is complete</param>
		protected cnnActToActBase(Partition partition, PropertyAssignment[] propertyAssignments) 
			: base(partition, propertyAssignments)
		{
		}

		#region DomainProperty Color

		/// <summary>
		/// Domain Property Id for Color
		/// </summary>
		public static readonly Guid ColorDomainPropertyId = new Guid(0x6ea6b9c0, 0xeef0, 0x44c3, 0x8e, 0x6a, 0x5b, 0x78, 0xd5, 0x2b, 0x42, 0x7c);

		/// <summary>
		/// Gets or sets the value of noname on element.
		/// </summary>
		[DomainObjectId("6ea6b9c0-eef0-44c3-8e6a-5b78d52b427c")]
		[DisplayNameResource("Jalrevik.TeldeRa.cnnActToAct/Color.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Jalrevik.TeldeRa.cnnActToAct/Color.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainPropertyAttribute(Kind=DomainPropertyKind.CustomStorage)]
		public Color Color
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return ColorPropertyHandler.Instance.GetValue(this);
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				ColorPropertyHandler.Instance.SetValue(this, value);
			}
			
		}

		/// <summary>
		/// DomainPropertyValueHandler for Color
		/// </summary>
		internal sealed class ColorPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<cnnActToActBase, Color>
		{
			private ColorPropertyHandler()
			{
			}

			/// <summary>
			/// The DomainProperty Id for this property handler's DomainProperty.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[System.Diagnostics.DebuggerStepThrough]
				get
				{
					return ColorDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the value of a property.
			/// </summary>
			/// <param name="element">DomainModelElement instance.</param>
			/// <returns>Value of the property.</returns>
			public sealed override Color GetValue(cnnActToActBase element)
			{
				// A null element is rejected before the style set is touched, so the caller gets
				// an ArgumentNullException rather than a NullReferenceException.
				if (element == null)
				{
					throw new System.ArgumentNullException("element");
				}
				return element.GetColorValue();
			}

			/// <summary>
			/// Sets the value of a property.
			/// </summary>
			/// <param name="element">DomainModelElement instance.</param>
			/// <param name="newValue">The value to set.</param>
			public sealed override void SetValue(cnnActToActBase element, Color newValue)
			{
				if (element == null)
				{
					throw new System.ArgumentNullException("element");
				}
				// The old value is read through GetValue so the change events report what the
				// shape actually showed, including the Black default when nothing was overridden.
				Color oldValue = GetValue(element);
				// Setting the same colour again raises no change events, which avoids empty undo
				// entries and needless redraws.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.SetColorValue(newValue);
					// The value is read back after the store call, so ValueChanged reports what
					// was actually stored rather than the value that was passed in.
					ValueChanged(element, oldValue, GetValue(element));
				}
			}

			/// <summary>
			/// Each handler is a single shared instance; the private constructor prevents any other
			/// instance from being created.
			/// </summary>
			public static readonly ColorPropertyHandler Instance = new ColorPropertyHandler();
		}
		#endregion

		#region DomainProperty DashStyle

		/// <summary>
		/// Domain Property Id for DashStyle
		/// </summary>
		public static readonly Guid DashStyleDomainPropertyId = new Guid(0x2b092a54, 0x3d79, 0x4e2f, 0x9c, 0xdc, 0x3a, 0x3f, 0x30, 0x33, 0xc9, 0xd4);

		/// <summary>
		/// Gets or sets the value of noname on element.
		/// </summary>
		[DomainObjectId("2b092a54-3d79-4e2f-9cdc-3a3f3033c9d4")]
		[DisplayNameResource("Jalrevik.TeldeRa.cnnActToAct/DashStyle.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Jalrevik.TeldeRa.cnnActToAct/DashStyle.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainPropertyAttribute(Kind=DomainPropertyKind.CustomStorage)]
		public DashStyle DashStyle
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return DashStylePropertyHandler.Instance.GetValue(this);
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				DashStylePropertyHandler.Instance.SetValue(this, value);
			}
			
		}

		/// <summary>
		/// DomainPropertyValueHandler for DashStyle
		/// </summary>
		internal sealed class DashStylePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<cnnActToActBase, DashStyle>
		{
			private DashStylePropertyHandler()
			{
			}

			/// <summary>
			/// The DomainProperty Id for this property handler's DomainProperty.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DashStyleDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the value of a property.
			/// </summary>
			/// <param name="element">DomainModelElement instance.</param>
			/// <returns>Value of the property.</returns>
			public sealed override DashStyle GetValue(cnnActToActBase element)
			{
				if (element == null)
				{
					throw new System.ArgumentNullException("element");
				}
				return element.GetDashStyleValue();
			}

			/// <summary>
			/// Sets the value of a property.
			/// </summary>
			/// <param name="element">DomainModelElement instance.</param>
			/// <param name="newValue">The value to set.</param>
			public sealed override void SetValue(cnnActToActBase element, DashStyle newValue)
			{
				if (element == null)
				{
					throw new System.ArgumentNullException("element");
				}
				// The old value comes from the style set, so it is Solid when no dash style
				// override exists yet.
				DashStyle oldValue = GetValue(element);
				// An unchanged dash style raises no change events.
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

		#region DomainProperty Thickness

		/// <summary>
		/// Domain Property Id for Thickness
		/// </summary>
		public static readonly Guid ThicknessDomainPropertyId = new Guid(0xa0eba454, 0xe581, 0x4389, 0xaf, 0x0a, 0xbc, 0x7e, 0x41, 0xed, 0xe6, 0x1f);

		/// <summary>
		/// Gets or sets the value of noname on element.
		/// </summary>
		[DomainObjectId("a0eba454-e581-4389-af0a-bc7e41ede61f")]
		[DisplayNameResource("Jalrevik.TeldeRa.cnnActToAct/Thickness.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Jalrevik.TeldeRa.cnnActToAct/Thickness.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainPropertyAttribute(Kind=DomainPropertyKind.CustomStorage)]
		public float Thickness
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return ThicknessPropertyHandler.Instance.GetValue(this);
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				ThicknessPropertyHandler.Instance.SetValue(this, value);
			}
			
		}

		/// <summary>
		/// DomainPropertyValueHandler for Thickness
		/// </summary>
		internal sealed class ThicknessPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<cnnActToActBase, float>
		{
			private ThicknessPropertyHandler()
			{
			}

			/// <summary>
			/// The DomainProperty Id for this property handler's DomainProperty.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[System.Diagnostics.DebuggerStepThrough]
				get
				{
					return ThicknessDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the value of a property.
			/// </summary>
			/// <param name="element">DomainModelElement instance.</param>
			/// <returns>Value of the property.</returns>
			public sealed override float GetValue(cnnActToActBase element)
			{
				if (element == null)
				{
					throw new System.ArgumentNullException("element");
				}
				return element.GetThicknessValue();
			}

			/// <summary>
			/// Sets the value of a property.
			/// </summary>
			/// <param name="element">DomainModelElement instance.</param>
			/// <param name="newValue">The value to set.</param>
			public sealed override void SetValue(cnnActToActBase element, float newValue)
			{
				// The null check comes before GetValue so the failure names the argument.
				if (element == null)
				{
					throw new System.ArgumentNullException("element");
				}
				float oldValue = GetValue(element);
				// A float tolerance stands in for equality, so a change smaller than 0.0000001 is
				// treated as no change: no events are raised and the stored width stays as it was.
				if (System.Math.Abs(newValue - oldValue) > 0.0000001)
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
		#region Decorator host property

		// Shape field and decorator structures, shared by all instances of the class.
		private static IList<ShapeField> shapeFields;
		private static IList<Decorator> decorators;

		/// <summary>
		/// Returns the class' StyleSet.
		/// </summary>
		protected override StyleSet ClassStyleSet
		{
			get
			{
				// The style set is built once and shared by every instance of this class through a
				// static field; per-instance changes go to each shape's own StyleSet.
				if (classStyleSet == null)
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}
		
		/// <summary>
		/// Returns the class' ShapeFields structure.
		/// </summary>
		public override IList<ShapeField> ShapeFields
		{
			get
			{
				// Shape fields are created once for the whole class, so every connector shares the
				// same field list.
				if (shapeFields == null)
				{
					shapeFields = base.CreateShapeFields();
				}
				return shapeFields;
			}
		}

		/// <summary>
		/// Is raised when an instance of this class is initialized. The handler is a static member because it is called once for the class, not per instance.
		/// </summary>
		public static event EventHandler DecoratorsInitialized;

		/// <summary>
		/// Returns the class' Decorator structure.
		/// </summary>
		public override IList<Decorator> Decorators
		{
			get
			{
				// The decorator list is created on first access for the whole class.
				// DecoratorsInitialized is therefore raised once, with the first instance to ask
				// as the sender, not once per shape.
				if (decorators == null)
				{
					decorators = base.CreateDecorators();
					if (DecoratorsInitialized != null)
					{
						DecoratorsInitialized(this, EventArgs.Empty);
					}
				}
				return decorators;
			}
		}
		
		/// <summary>
		/// Locates a decorator by its unique id.
		/// </summary>
		/// <param name="decoratorName">Unique decorator id.</param>
		/// <returns>Decorator object.</returns>
		public static Decorator FindcnnActToActDecorator(string decoratorName)
		{
			// Null is returned until some instance has read Decorators, because the shared list is
			// only built on first access.
			if (decorators == null)
			{
				return null;
			}
			return FindDecorator(decorators, decoratorName);
		}

		/// <summary>
		/// Called during construction of a new shape, just before the shape is inserted in a model. Any subclass overrides should precede the base call.
		/// </summary>
		public override void OnInitialize()
		{
			base.OnInitialize();
			// Each shape is bound to the decorators that need a host, here the centred Description
			// label, so the label can be edited on this connector.
			foreach (Decorator decorator in Decorators)
			{
				if (decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}
		}
	
		// Style set resources.
		private static StyleSet classStyleSet;
		
		/// <summary>
		/// Initializes style set resources for this shape.
		/// </summary>
		/// <param name="classStyleSet">Style set to populate.</param>
		protected override void InitializeResources(StyleSet classStyleSet)
		{
			base.InitializeResources(classStyleSet);
			PenSettings penSettings = new PenSettings();
			// The class-wide default width of 0.00125, which GetThicknessValue also returns when
			// no instance override exists; change both together.
			penSettings.Width = 0.00125f;
			classStyleSet.OverridePen(DiagramPens.ConnectionLine, penSettings);
		}
		
		/// <summary>
		/// Initializes instance style set resources for shape instances of this class.
		/// </summary>
		protected override void InitializeInstanceResources()
		{
			base.InitializeInstanceResources();
			// A filled arrow is set at the target end and none at the source end, showing which
			// activity comes after the other.
			SetDecorators(null, LinkDecorator.DecoratorFilledArrow, false);
		}
		#endregion		
		#region Property handling methods
		private DashStyle GetDashStyleValue()
		{
			PenSettings penSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (penSettings != null && penSettings.IsOverridden(PenSettingsFlags.DashStyle))
			{
				return penSettings.DashStyle;
			}
			// Solid is reported when no dash style has been overridden, matching the default
			// connection line.
			return DashStyle.Solid;
		}
		private void SetDashStyleValue(DashStyle newValue)
		{
			// Any existing instance override is reused so that changing the dash style keeps an
			// earlier colour or width override instead of replacing it.
			PenSettings penSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (penSettings == null)
			{
			    penSettings = new PenSettings();
			}
			penSettings.DashStyle = newValue;
			StyleSet.OverridePen(DiagramPens.ConnectionLine, penSettings);
			// The shape only repaints when invalidated, so without this call the new style would
			// not show until something else redraws it.
			Invalidate();
		}
		private float GetThicknessValue()
		{
			PenSettings penSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (penSettings != null && penSettings.IsOverridden(PenSettingsFlags.Width))
			{
				return penSettings.Width;
			}
			// This default must match the width set in InitializeResources; if they differ, a
			// connector with no width override shows one thickness in the property grid but draws
			// with another.
			return 0.00125f;
		}
		private void SetThicknessValue(float newValue)
		{
			// The existing override is reused so that colour and dash style set earlier survive a
			// width change.
			PenSettings penSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (penSettings == null)
			{
			    penSettings = new PenSettings();
			}
			penSettings.Width = newValue;
			StyleSet.OverridePen(DiagramPens.ConnectionLine, penSettings);
			Invalidate();
		}
		private Color GetColorValue()
		{
			PenSettings penSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (penSettings != null && penSettings.IsOverridden(PenSettingsFlags.Color))
			{
				return penSettings.Color;
			}
			// Black is returned when the line pen carries no colour override. Only the line pen is
			// read here, so the decorator pen's colour never affects the reported value.
			return Color.FromKnownColor(KnownColor.Black);
		}
		private void SetColorValue(Color newValue)
		{
			// Reusing the existing override keeps the width and dash style already set on this
			// connector.
			PenSettings penSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (penSettings == null)
			{
			    penSettings = new PenSettings();
			}
			penSettings.Color = newValue;
			StyleSet.OverridePen(DiagramPens.ConnectionLine, penSettings);
			// The arrow head is drawn with the decorator pen, not the line pen, so the colour is
			// copied there too; without this the line would change colour while the arrow stayed
			// in its old one.
			penSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLineDecorator);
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
		#region Shape Fields and Decorators
		/// <summary>
		/// Initializes the class' shape fields structure. Generally this does not need to be overridden.
		/// </summary>
		protected override void InitializeShapeFields(IList<ShapeField> shapeFields)
		{
			// Base class' structure should always be called first.
			base.InitializeShapeFields(shapeFields);
		}
		
		/// <summary>
		/// Initializes the class' Decorator structure. Generally this does not need to be overridden.
		/// </summary>
		protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
		{
			// Base class' structure should always be called first.
			base.InitializeDecorators(shapeFields, decorators);
			TextField decoratorField;
			Decorator decorator;
			// The field name "Description" is how this label is found, so it must match the name
			// used wherever the decorator is looked up or mapped.
			decoratorField = new TextField("Description");
			// The default text is empty, so a new connector shows no label until text is entered.
			decoratorField.DefaultText = string.Empty;
			decoratorField.DefaultFocusable = true;
			decoratorField.DefaultAutoSize = true;
			// These minimum sizes keep a small label area even when the text is empty, so it can
			// still be clicked and edited.
			decoratorField.AnchoringBehavior.MinimumHeightInLines = 1;
			decoratorField.AnchoringBehavior.MinimumWidthInCharacters = 1;
			// The label is marked invisible to accessibility tools.
			decoratorField.DefaultAccessibleState = AccessibleStates.Invisible;
			// Centring the label with a zero offset keeps it at the middle of the connector
			// however the line is routed.
			decorator = new ConnectorDecorator(decoratorField, ConnectorDecoratorPosition.Center, PointD.Empty);

			// Only this one decorator is added beyond those from the base class.
			decorators.Add(decorator);
		}
		#endregion
	}
	#endregion

	#region cnnActToAct
	/// <summary>
	/// precedence business existing between actividad and actividad.
	/// </summary>
	[CLSCompliant(true)]
	public class cnnActToAct : cnnActToActBase
	{
		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="store">Store where instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once construction is complete</param>
		public cnnActToAct(Store store, params PropertyAssignment[] propertyAssignments) 
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once construction is complete</param>
		public cnnActToAct(Partition partition, params PropertyAssignment[] propertyAssignments) 
			: base((partition), propertyAssignments)
		{
		}
		#endregion
	}
	#endregion
}
