namespace Jalrevik.TeldeRa
{
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Resources;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Design.Serialization;
	using Microsoft.VisualStudio.Modeling.Diagrams;

	/// <summary>
	/// ActivityEventComponente diagram class. 
	/// </summary>
	[CLSCompliant(true)]
	[DescriptionResource(@"Jalrevik.TeldeRa.ActivityEventComponente.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
	[DomainObjectId("3bc4f366-8552-4dd5-8aa7-65fad770f31e")]
	[DisplayNameResource(@"Jalrevik.TeldeRa.ActivityEventComponente.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
	public abstract class ActivityEventComponente : global::Microsoft.VisualStudio.Modeling.Diagrams.Port
	{
		#region Constructor
		/// <summary>
		/// ActivityEventComponente domain class constructor.
		/// </summary>
		protected ActivityEventComponente(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
				base(partition, propertyAssignments)
		{
		}
		#endregion
		#region DomainObject

		/// <summary>
		/// ActivityEventComponente domain class id.
		/// </summary>
		public static readonly new Guid DomainClassId = new Guid(0x3bc4f366, 0x8552, 0x4dd5, 0x8a, 0xa7, 0x65, 0xfa, 0xd7, 0x70, 0xf3, 0x1e);
		
		#endregion

		#region DefaultSize handling
		/// <summary>
		/// Gets the size used when the shape is initially created from the toolbox.
		/// </summary>
		public override SizeD DefaultSize
		{
            // The toolbox default is half a unit square; the derived rule shape overrides this
            // with a smaller size.
            get 
            {
                return new SizeD(0.50, 0.50);
            }
		}
		#endregion

		#region Background gradient
		/// <summary>
		/// Indicates that the shape background is drawn with a gradient.
		/// </summary>
		public override bool HasBackgroundGradient
		{
			// Enables the gradient fill; the direction comes from BackgroundGradientMode.
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Gets the direction of the background gradient.
		/// </summary>
		public override LinearGradientMode BackgroundGradientMode
		{
			get
			{
				// Horizontal means the gradient runs from left to right across the shape.
				return LinearGradientMode.Horizontal;
			}
		}
		#endregion

		/// <summary>
		/// This id must match the DomainObjectId on OutlineColor, or the store cannot link the
		/// handler to the property.
		/// </summary>
		public static readonly Guid OutlineColorDomainPropertyId = new Guid("7e08cc9f-2f7b-47f9-bf4b-142d498c89da");
		/// <summary>
		/// DomainPropertyValueHandler for the OutlineColor domain property.
		/// </summary>
		internal sealed class OutlineColorPropertyHandler : DomainPropertyValueHandler<ActivityEventComponente, Color>
		{
			/// <summary>
			/// The private constructor keeps Instance as the only handler object.
			/// </summary>
			private OutlineColorPropertyHandler() { }
			/// <summary>
			/// Gets the id of the domain property being handled.
			/// </summary>
			public override Guid DomainPropertyId { [DebuggerStepThrough] get { return ActivityEventComponente.OutlineColorDomainPropertyId; } }
	
			/// <summary>
			/// Gets the value of the property.
			/// </summary>
			/// <param name="element">The property owner.</param>
			public override Color GetValue(ActivityEventComponente element)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				
				// The colour is not held in a field; it is read back from the shape's style set
				// each time.
				return element.GetOutlineColorValue(); 
			}
	
			/// <summary>
			/// Sets the value of the property.
			/// </summary>
			/// <param name="element">The property owner.</param>
			/// <param name="newValue">The new property value.</param>
			public override void SetValue(ActivityEventComponente element, Color newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				
				// Reading the old value first lets an unchanged colour skip both notifications and
				// the write.
				Color oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					// ValueChanging must come before the write and ValueChanged after it, so
					// listeners see the old and new values in order.
					ValueChanging(element, oldValue, newValue);
					element.SetOutlineColorValue(newValue);
					// The value is read back after the write so listeners get what the style set
					// actually holds.
					ValueChanged(element, oldValue, GetValue(element));
				}
			}
			/// <summary>
			/// Gets the singleton property handler instance.
			/// </summary>
			public static readonly OutlineColorPropertyHandler Instance = new OutlineColorPropertyHandler();
		}
		/// <summary>
		/// Property helper for the OutlineColor domain property
		/// </summary>
		/// <value>Color</value>
		[DisplayNameResource("Jalrevik.TeldeRa.ActivityEventComponente/OutlineColor.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Jalrevik.TeldeRa.ActivityEventComponente/OutlineColor.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("7e08cc9f-2f7b-47f9-bf4b-142d498c89da")]
		[DomainPropertyAttribute(Kind = DomainPropertyKind.CustomStorage)]
		public Color OutlineColor
		{
			[DebuggerStepThrough]
			get
			{
				// Every access goes through the singleton handler, so get and set keep the same
				// change-notification rules.
				return OutlineColorPropertyHandler.Instance.GetValue(this);
			}
			[DebuggerStepThrough]
			set
			{
				OutlineColorPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		private Color GetOutlineColorValue()
		{
			// The overridden settings can be null when this shape has no pen override yet.
			PenSettings settings = StyleSet.GetOverriddenPenSettings(DiagramPens.ShapeOutline);
			if (settings != null && settings.IsOverridden(PenSettingsFlags.Color))
			{
				return settings.Color;
			}
			// Black is returned whenever the colour flag is not overridden, even if other pen
			// fields are.
			return Color.FromKnownColor(KnownColor.Black);
		}
		
		private void SetOutlineColorValue(Color newValue)
		{
			// The existing override is reused so setting the colour keeps any dash style or width
			// already overridden.
			PenSettings settings = StyleSet.GetOverriddenPenSettings(DiagramPens.ShapeOutline);
			if (settings == null)
			{
				settings = new PenSettings();
			}
			settings.Color = newValue;
			StyleSet.OverridePen(DiagramPens.ShapeOutline, settings);
			// Invalidate forces a repaint so the new outline shows at once.
			Invalidate();
		}

		/// <summary>
		/// This id must match the DomainObjectId on OutlineDashStyle.
		/// </summary>
		public static readonly Guid OutlineDashStyleDomainPropertyId = new Guid("15cf2b55-d516-41fd-ae92-3c48cc44fdd1");
		/// <summary>
		/// DomainPropertyValueHandler for the OutlineDashStyle domain property.
		/// </summary>
		internal sealed class OutlineDashStylePropertyHandler : DomainPropertyValueHandler<ActivityEventComponente, DashStyle>
		{
			private OutlineDashStylePropertyHandler() { }
			/// <summary>
			/// Gets the id of the domain property being handled.
			/// </summary>
			public override Guid DomainPropertyId { [DebuggerStepThrough] get { return ActivityEventComponente.OutlineDashStyleDomainPropertyId; } }
	
			/// <summary>
			/// Gets the value of the property.
			/// </summary>
			/// <param name="element">The property owner.</param>
			public override DashStyle GetValue(ActivityEventComponente element)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				
				return element.GetOutlineDashStyleValue(); 
			}
	
			/// <summary>
			/// Sets the value of the property.
			/// </summary>
			/// <param name="element">The property owner.</param>
			/// <param name="newValue">The new property value.</param>
			public override void SetValue(ActivityEventComponente element, DashStyle newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				
				DashStyle oldValue = GetValue(element);
				// Enum values compare exactly, so an unchanged style raises no events.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.SetOutlineDashStyleValue(newValue);
					ValueChanged(element, oldValue, GetValue(element));
				}
			}
			/// <summary>
			/// Gets the singleton property handler instance.
			/// </summary>
			public static readonly OutlineDashStylePropertyHandler Instance = new OutlineDashStylePropertyHandler();
		}
		/// <summary>
		/// Property helper for the OutlineDashStyle domain property
		/// </summary>
		/// <value>DashStyle</value>
		[DisplayNameResource("Jalrevik.TeldeRa.ActivityEventComponente/OutlineDashStyle.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Jalrevik.TeldeRa.ActivityEventComponente/OutlineDashStyle.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("15cf2b55-d516-41fd-ae92-3c48cc44fdd1")]
		[DomainPropertyAttribute(Kind = DomainPropertyKind.CustomStorage)]
		public DashStyle OutlineDashStyle
		{
			[DebuggerStepThrough]
			get
			{
				return OutlineDashStylePropertyHandler.Instance.GetValue(this);
			}
			[DebuggerStepThrough]
			set
			{
				OutlineDashStylePropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		private DashStyle GetOutlineDashStyleValue()
		{
			PenSettings settings = StyleSet.GetOverriddenPenSettings(DiagramPens.ShapeOutline);
			if (settings != null && settings.IsOverridden(PenSettingsFlags.DashStyle))
			{
				return settings.DashStyle;
			}
			// Solid is the fallback when no dash style is overridden.
			return DashStyle.Solid;
		}
		
		private void SetOutlineDashStyleValue(DashStyle newValue)
		{
			// Reusing the existing settings keeps the colour and width overrides intact.
			PenSettings settings = StyleSet.GetOverriddenPenSettings(DiagramPens.ShapeOutline);
			if (settings == null)
			{
				settings = new PenSettings();
			}
			settings.DashStyle = newValue;
			StyleSet.OverridePen(DiagramPens.ShapeOutline, settings);
			Invalidate();
		}

		/// <summary>
		/// This id must match the DomainObjectId on OutlineThickness.
		/// </summary>
		public static readonly Guid OutlineThicknessDomainPropertyId = new Guid("21382916-5979-433c-9c8d-23efe72d5770");
		/// <summary>
		/// DomainPropertyValueHandler for the OutlineThickness domain property.
		/// </summary>
		internal sealed class OutlineThicknessPropertyHandler : DomainPropertyValueHandler<ActivityEventComponente, float>
		{
			private OutlineThicknessPropertyHandler() { }
			/// <summary>
			/// Gets the id of the domain property being handled.
			/// </summary>
			public override Guid DomainPropertyId { [DebuggerStepThrough] get { return ActivityEventComponente.OutlineThicknessDomainPropertyId; } }
	
			/// <summary>
			/// Gets the value of the property.
			/// </summary>
			/// <param name="element">The property owner.</param>
			public override float GetValue(ActivityEventComponente element)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				
				return element.GetOutlineThicknessValue(); 
			}
	
			/// <summary>
			/// Sets the value of the property.
			/// </summary>
			/// <param name="element">The property owner.</param>
			/// <param name="newValue">The new property value.</param>
			public override void SetValue(ActivityEventComponente element, float newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				
				float oldValue = GetValue(element);
				// A tolerance is used instead of equality for floats; changes of 1e-7 or less are
				// treated as no change and raise no events.
				if (Math.Abs(newValue - oldValue) > 0.0000001)
				{
					ValueChanging(element, oldValue, newValue);
					element.SetOutlineThicknessValue(newValue);
					ValueChanged(element, oldValue, GetValue(element));
				}
			}
			/// <summary>
			/// Gets the singleton property handler instance.
			/// </summary>
			public static readonly OutlineThicknessPropertyHandler Instance = new OutlineThicknessPropertyHandler();
		}
		/// <summary>
		/// Property helper for the OutlineThickness domain property
		/// </summary>
		/// <value>float</value>
		[DisplayNameResource("Jalrevik.TeldeRa.ActivityEventComponente/OutlineThickness.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Jalrevik.TeldeRa.ActivityEventComponente/OutlineThickness.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("21382916-5979-433c-9c8d-23efe72d5770")]
		[DomainPropertyAttribute(Kind = DomainPropertyKind.CustomStorage)]
		public float OutlineThickness
		{
			[DebuggerStepThrough]
			get
			{
				return OutlineThicknessPropertyHandler.Instance.GetValue(this);
			}
			[DebuggerStepThrough]
			set
			{
				OutlineThicknessPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		private float GetOutlineThicknessValue()
		{
			PenSettings settings = StyleSet.GetOverriddenPenSettings(DiagramPens.ShapeOutline);
			if (settings != null && settings.IsOverridden(PenSettingsFlags.Width))
			{
				return settings.Width;
			}
			else
			{
				// The fallback width is 1/32 of a unit when no width is overridden.
				return 0.03125f;
			}
		}
		
		private void SetOutlineThicknessValue(float newValue)
		{
			PenSettings settings = StyleSet.GetOverriddenPenSettings(DiagramPens.ShapeOutline);
			if (settings == null)
			{
				settings = new PenSettings();
			}
			// Only the width changes; any colour or dash style on the reused settings stays.
			settings.Width = newValue;
			StyleSet.OverridePen(DiagramPens.ShapeOutline, settings);
			Invalidate();
		}
	}
}
