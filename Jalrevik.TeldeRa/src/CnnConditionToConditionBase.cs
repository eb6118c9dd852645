using System;
namespace Jalrevik.TeldeRa
{
	using System.Collections.Generic;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	using System.ComponentModel;
	using Microsoft.VisualStudio.Modeling.Diagrams.GraphObject;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Security.Cryptography;
	using Microsoft.VisualStudio.Modeling.Shell;
	using System.Collections;
	using System.Windows.Forms;
	
	/// <summary>
	/// Abstract base for the condition-to-condition link shape. Colour, dash style and thickness
	/// are not stored as fields; they are read from and written to the per-instance pen overrides
	/// of the connection line.
	/// </summary>
	[DomainObjectIdAttribute("4a3fd123-34f6-4ce5-9a50-75bbdbbbe17e")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.CnnConditionToCondition.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.CnnConditionToCondition.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	public abstract class CnnConditionToConditionBase : BinaryLinkShape
	{
		#region Constructor, domain properties
		/// <summary>
		/// Domain Class Id for CnnConditionToCondition.
		/// </summary>
		public static readonly new System.Guid DomainClassId = new System.Guid(0x4a3fd123, 0x34f6, 0x4ce5, 0x9a, 0x50, 0x75, 0xbb, 0xdb, 0xbb, 0xe1, 0x7e);

		/// <summary>
		/// Domain Property Id for Color.
		/// </summary>
		public static readonly System.Guid ColorDomainPropertyId = new System.Guid(0x97272ef1, 0xbda2, 0x4c1d, 0xbb, 0xba, 0xe6, 0x12, 0xfe, 0x91, 0x19, 0x41);
		/// <summary>
		/// Domain Property Id for DashStyle.
		/// </summary>
		public static readonly System.Guid DashStyleDomainPropertyId = new System.Guid(0x658d8b5b, 0xb462, 0x4f0a, 0xaa, 0xc4, 0x6d, 0x20, 0x32, 0x31, 0x33, 0x8d);
		/// <summary>
		/// Domain Property Id for Thickness.
		/// </summary>
		public static readonly System.Guid ThicknessDomainPropertyId = new System.Guid(0xc3b91740, 0xfa2b, 0x48e5, 0x9f, 0x86, 0x31, 0xe7, 0x11, 0x7d, 0xf0, 0x12);
		#endregion
		#region Domain properties
		#region Color domain property code
		
		[DomainObjectId("97272ef1-bda2-4c1d-bbba-e612fe911941")]
		[DomainPropertyAttribute(Kind=DomainPropertyKind.CustomStorage)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.CnnConditionToCondition/Color.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.CnnConditionToCondition/Color.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public System.Drawing.Color Color
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// All access goes through the singleton handler so that every change raises the
				// store's changing and changed notifications.
				return ColorPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				ColorPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Value handler for the custom-storage Color property. It bridges the store's property
		/// machinery to GetColorValue and SetColorValue.
		/// </summary>
		internal sealed class ColorPropertyHandler : DomainPropertyValueHandler<CnnConditionToConditionBase, System.Drawing.Color>
		{
			private ColorPropertyHandler()
			{
			}

			public sealed override System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return ColorDomainPropertyId; }
			}

			public sealed override global::System.Drawing.Color GetValue(CnnConditionToConditionBase element)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}


				return element.GetColorValue();
			}

			public sealed override void SetValue(CnnConditionToConditionBase element, global::System.Drawing.Color newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				// The old value is read back from the pen overrides. An unchanged colour therefore
				// raises no notifications and records no change.
				global::System.Drawing.Color oldValue = GetValue(element);
				if ((newValue != oldValue))
				{
					base.ValueChanging(element, oldValue, newValue);
					element.SetColorValue(newValue);
					// The new value is read back after the write instead of reusing newValue.
					// Listeners then see what the pen overrides actually hold.
					base.ValueChanged(element, oldValue, GetValue(element));
				}
			}
			public static readonly ColorPropertyHandler Instance = new ColorPropertyHandler();
		}
		#endregion
		#region DashStyle domain property code
		
		[DomainObjectId("658d8b5b-b462-4f0a-aac4-6d203231338d")]
		[DomainPropertyAttribute(Kind=DomainPropertyKind.CustomStorage)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.CnnConditionToCondition/DashStyle.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.CnnConditionToCondition/DashStyle.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public System.Drawing.Drawing2D.DashStyle DashStyle
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return DashStylePropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DashStylePropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Value handler for the custom-storage DashStyle property. It bridges to GetDashStyleValue
		/// and SetDashStyleValue.
		/// </summary>
		internal sealed class DashStylePropertyHandler : DomainPropertyValueHandler<CnnConditionToConditionBase, System.Drawing.Drawing2D.DashStyle>
		{
			private DashStylePropertyHandler()
			{
			}

			public sealed override System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return DashStyleDomainPropertyId; }
			}

			public sealed override global::System.Drawing.Drawing2D.DashStyle GetValue(CnnConditionToConditionBase element)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}


				return element.GetDashStyleValue();
			}

			public sealed override void SetValue(CnnConditionToConditionBase element, global::System.Drawing.Drawing2D.DashStyle newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				global::System.Drawing.Drawing2D.DashStyle oldValue = GetValue(element);
				// Equal dash styles short-circuit, so no change notification is raised.
				if ((newValue != oldValue))
				{
					base.ValueChanging(element, oldValue, newValue);
					element.SetDashStyleValue(newValue);
					base.ValueChanged(element, oldValue, GetValue(element));
				}
			}
			public static readonly DashStylePropertyHandler Instance = new DashStylePropertyHandler();
		}
		#endregion
		#region Thickness domain property code
		
		[DomainObjectId("c3b91740-fa2b-48e5-9f86-31e7117df012")]
		[DomainPropertyAttribute(Kind=DomainPropertyKind.CustomStorage)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.CnnConditionToCondition/Thickness.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.CnnConditionToCondition/Thickness.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public float Thickness
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return ThicknessPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				ThicknessPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Value handler for the custom-storage Thickness property. It bridges to GetThicknessValue
		/// and SetThicknessValue.
		/// </summary>
		internal sealed class ThicknessPropertyHandler : DomainPropertyValueHandler<CnnConditionToConditionBase, float>
		{
			private ThicknessPropertyHandler()
			{
			}

			public sealed override System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return ThicknessDomainPropertyId; }
			}

			public sealed override float GetValue(CnnConditionToConditionBase element)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}


				return element.GetThicknessValue();
			}

			public sealed override void SetValue(CnnConditionToConditionBase element, float newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				float oldValue = GetValue(element);
				// Floats are compared with a tolerance rather than by equality. A change smaller
				// than 0.0000001, for example from 0.00125 to 0.00125005, is treated as no change
				// and is dropped without notification.
				if ((Math.Abs(newValue - oldValue) > 0.0000001))
				{
					base.ValueChanging(element, oldValue, newValue);
					element.SetThicknessValue(newValue);
					base.ValueChanged(element, oldValue, GetValue(element));
				}
			}
			public static readonly ThicknessPropertyHandler Instance = new ThicknessPropertyHandler();
		}
		#endregion

		#endregion
		#region Constructor
		/// <summary>
		/// CnnConditionToConditionBase domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where instance of CnnConditionToCondition domain class is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the instance is created.</param>
		protected CnnConditionToConditionBase(Partition partition, params PropertyAssignment[] propertyAssignments)
			: 
				base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Styles
		/// <summary>
		/// This static field is shared by every instance of this shape class. Per-link pen changes
		/// therefore go to the instance StyleSet, never here.
		/// </summary>
		private static StyleSet classStyleSet;
		/// <summary>
		/// Class level style set shared by all instances of the generated shape.
		/// The style set is lazy loaded when first called.
		/// </summary>
		protected override StyleSet ClassStyleSet
		{
			get
			{
				// The lazy check is not synchronized. It assumes the style set is first reached
				// from a single thread.
				if (classStyleSet == null)
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}
		private static System.Collections.Generic.IList<ShapeField> shapeFields;
		/// <summary>
		/// Shape fields shared by all instances of the generated shape.
		/// The list is lazy loaded when first called.
		/// </summary>
		public override System.Collections.Generic.IList<ShapeField> ShapeFields
		{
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
		#region Decorators
		private static System.Collections.Generic.IList<Decorator> decorators;
		/// <summary>
		/// Raised once the decorator list owned by the generated shape has been created.
		/// </summary>
		public static event EventHandler DecoratorsInitialized;
		/// <summary>
		/// Returns the decorator list owned by the generated shape.
		/// The list is lazy loaded when first called.
		/// </summary>
		public override System.Collections.Generic.IList<Decorator> Decorators
		{
			get
			{
				if (decorators == null)
				{
					// The list is built once per class and then reused by all instances. The event
					// fires only on that first build.
					decorators = CreateDecorators();
					if (DecoratorsInitialized != null)
					{
						DecoratorsInitialized(this, EventArgs.Empty);
					}
				}
				return decorators;
			}
		}
		/// <summary>
		/// A wrapper method for simply searching the Decorators collection and returning the decorator object.
		/// </summary>
		/// <param name="decoratorName">String name of the decorator attribute you are searching for.</param>
		/// <returns>Returns either a <c>Decorator</c> object or null if no match found.</returns>
		public static Decorator FindCnnConditionToConditionDecorator(string decoratorName)
		{
			// This returns null until some instance has read Decorators, even when the decorator
			// name exists.
			if(null == decorators)
			{
				return null;
			}
			return FindDecorator(decorators, decoratorName);
		}
		#endregion
		#region Shape lifecycle
		/// <summary>
		/// Hosted decorators are bound to this shape after base initialization. Reading Decorators
		/// here may also trigger the first build of the shared list.
		/// </summary>
		public override void OnInitialize()
		{
			base.OnInitialize();

			foreach (var decorator in Decorators)
			{
				if (decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}
		}
		#endregion
		#region DSL resources, overrides and decorators
		/// <summary>
		/// A chance to initialize class level Pens and Brushes that belong to your generated shape.
		/// </summary>
		/// <param name="classStyleSet"></param>
		protected override void InitializeResources(StyleSet classStyleSet)
		{
			base.InitializeResources(classStyleSet);

			PenSettings penSetting = new PenSettings();
			// The class default width is 0.00125. GetThicknessValue falls back to this same
			// number, so the two must be changed together.
			penSetting.Width = 0.00125F;
			classStyleSet.OverridePen(DiagramPens.ConnectionLine, penSetting);
		}
		
		/// <summary>
		/// A chance to initialize instance Pens and Brushes that belong to your generated shape.
		/// </summary>
		protected override void InitializeInstanceResources()
		{
			base.InitializeInstanceResources();
			// The source end gets an empty diamond and the target end a hollow arrow.
			SetDecorators(LinkDecorator.DecoratorEmptyDiamond, LinkDecorator.DecoratorHollowArrow, false);
		}

		private DashStyle GetDashStyleValue()
		{
			// Only values explicitly overridden on this instance count. Anything else falls back
			// to the defaults hard-coded below.
			PenSettings overriddenPenSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (overriddenPenSettings != null && overriddenPenSettings.IsOverridden(PenSettingsFlags.DashStyle))
			{
				return overriddenPenSettings.DashStyle;
			}
			// Solid is the value reported when no dash style is overridden.
			return DashStyle.Solid;
		}

		private void SetDashStyleValue(DashStyle newValue)
		{
			// The existing override is reused when present, so widths or colours set earlier on
			// the same pen are kept.
			PenSettings penSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (penSettings == null)
			{
				penSettings = new PenSettings();
			}
			penSettings.DashStyle = newValue;
			StyleSet.OverridePen(DiagramPens.ConnectionLine, penSettings);
			// Invalidate forces a repaint so the new pen shows immediately.
			Invalidate();
		}
		private float GetThicknessValue()
		{
			PenSettings overriddenPenSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (overriddenPenSettings != null && overriddenPenSettings.IsOverridden(PenSettingsFlags.Width))
			{
				return overriddenPenSettings.Width;
			}
			// This must match the width set in InitializeResources, or an untouched link would
			// report a thickness different from the one drawn.
			return 0.00125F;
		}

		private void SetThicknessValue(float newValue)
		{
			PenSettings penSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (penSettings == null)
			{
				penSettings = new PenSettings();
			}
			penSettings.Width = newValue;
			StyleSet.OverridePen(DiagramPens.ConnectionLine, penSettings);
			Invalidate();
		}
		private System.Drawing.Color GetColorValue()
		{
			PenSettings overriddenPenSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (overriddenPenSettings != null && overriddenPenSettings.IsOverridden(PenSettingsFlags.Color))
			{
				return overriddenPenSettings.Color;
			}
			// Black is reported when no colour is overridden.
			return Color.FromKnownColor(KnownColor.Black);
		}

		/// <summary>
		/// The colour goes to both the line pen and the decorator pen, so the end markers match the
		/// line. Dash style and thickness touch only the line pen.
		/// </summary>
		private void SetColorValue(System.Drawing.Color newValue)
		{
			PenSettings penSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (penSettings == null)
			{
				penSettings = new PenSettings();
			}
			penSettings.Color = newValue;
			StyleSet.OverridePen(DiagramPens.ConnectionLine, penSettings);
			penSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLineDecorator);
			if (penSettings == null)
			{
				penSettings = new PenSettings();
			}
			penSettings.Color = newValue;
			StyleSet.OverridePen(DiagramPens.ConnectionLineDecorator, penSettings);
			Invalidate();
		}
		
		/// <summary>
		/// Hosting shape can override this method to initialize additional bindable properties.
		/// </summary>
		/// <param name="shapeFields">The Shape fields, which will be bindable, already initialized
		/// by the parent class's InitializeShapeFields.</param>
		protected override void InitializeShapeFields(IList<ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
		}

		/// <summary>
		/// Hosting shape can override this method to initialize additional
		/// decorators that can be plugged to the Shape.
		/// </summary>
		/// <param name="shapeFields">The Shape fields already initialized by InitializeShapeFields call.</param>
		/// <param name="decorators">The Decorators, which will be plugged to the Shape,
		/// already initialized by the parent class's InitializeDecorators.</param>
		protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			
			// The Description text field is shown as a centred label above the middle of the link.
			// It defaults to empty, is focusable for in-place editing, and grows to fit its text
			// with a minimum of one line by one character.
			TextField textField = new TextField("Description");
			textField.DefaultText = string.Empty;
			textField.DefaultFocusable = true;
			textField.DefaultAutoSize = true;
			textField.AnchoringBehavior.MinimumHeightInLines = 1;
			textField.AnchoringBehavior.MinimumWidthInCharacters = 1;
			// The label is marked invisible to accessibility tools.
			textField.DefaultAccessibleState = AccessibleStates.Invisible;

			Decorator decorator = new ConnectorDecorator(
				textField,
				ConnectorDecoratorPosition.CenterTop,
				PointD.Empty);
			decorators.Add(decorator);
		}
		#endregion
	}

	
	#region CnnConditionToCondition
	/// <summary>
	/// Domain class CnnConditionToCondition.
	/// A binary link shape without a return path.
	/// </summary>
	[CLSCompliant(true)]
	public class CnnConditionToCondition : CnnConditionToConditionBase
	{
		#region Constructor
		/// <summary>
		/// CnnConditionToCondition domain class constructor.
		/// </summary>
		/// <param name="store">Store where instance of CnnConditionToCondition domain class is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the instance is created.</param>
		public CnnConditionToCondition(Store store, params PropertyAssignment[] propertyAssignments) : this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}
		
		/// <summary>
		/// CnnConditionToCondition domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where instance of CnnConditionToCondition domain class is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the instance is created.</param>
		public CnnConditionToCondition(Partition partition, params PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments)
		{
		}
		#endregion
	}
	#endregion

}
