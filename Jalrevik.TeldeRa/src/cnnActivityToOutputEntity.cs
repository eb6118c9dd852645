namespace Jalrevik.TeldeRa
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	
	/// <summary>
	/// Connector shape linking an activity to an output entity.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.cnnActivityToOutputEntity.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.cnnActivityToOutputEntity.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("36bea490-c80d-446e-ae3c-e4bafef76b59")]
	public abstract class cnnActivityToOutputEntityBase :
		global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape
	{
		#region Constructor, domain class Id
		
		/// <summary>
		/// cnnActivityToOutputEntity domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x36bea490, 0xc80d, 0x446e, 0xae, 0x3c, 0xe4, 0xba, 0xfe, 0xf7, 0x6b, 0x59);

		/// <summary>
		/// Initializes a new instance of <see cref="cnnActivityToOutputEntity">cnnActivityToOutputEntity</see>.
		/// </summary>
		protected cnnActivityToOutputEntityBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}		
		#endregion
		
		#region Properties and events
		#region Color domain property code
		
		/// <summary>
		/// Domain property 'Color'
		/// The color to use for drawing the ConnectionLine.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.cnnActivityToOutputEntity/Color.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.cnnActivityToOutputEntity/Color.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainPropertyAttribute(Kind=global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("80a1ad5a-8098-452a-876e-fa49931269f0")]
		public global::System.Drawing.Color Color
		{
			[DebuggerStepThrough]
			get
			{
				return global::Jalrevik.TeldeRa.cnnActivityToOutputEntityBase.ColorPropertyHandler.Instance.GetValue(this);
			}
			[DebuggerStepThrough]
			set
			{
				global::Jalrevik.TeldeRa.cnnActivityToOutputEntityBase.ColorPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// The DomainProperty Id for Color
		/// The color to use for drawing the ConnectionLine.
		/// </summary>
		public static readonly global::System.Guid ColorDomainPropertyId = new global::System.Guid(0x80a1ad5a, 0x8098, 0x452a, 0x87, 0x6e, 0xfa, 0x49, 0x93, 0x12, 0x69, 0xf0);
		
		/// <summary>
		/// Domain Property handler class for Color
		/// </summary>
		internal sealed class ColorPropertyHandler : DomainPropertyValueHandler<cnnActivityToOutputEntityBase, global::System.Drawing.Color>
		{
			
			/// <summary>
			/// Private constructor. Please use the static Instance property to access the ColorPropertyHandler instance.
			/// </summary>
			private ColorPropertyHandler() {}
			
			/// <summary>
			/// Please use this static field to access the ColorPropertyHandler instance.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.cnnActivityToOutputEntityBase.ColorPropertyHandler Instance = new ColorPropertyHandler();
			
			/// <summary>
			/// Gets the DomainPropertyId for the Color property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return cnnActivityToOutputEntityBase.ColorDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the value of the Color property.
			/// </summary>
			[DebuggerStepThrough]
			public sealed override global::System.Drawing.Color GetValue(cnnActivityToOutputEntityBase element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.GetColorValue();
			}
			
			/// <summary>
			/// Sets the value of the Color property.
			/// </summary>
			[DebuggerStepThrough]
			public sealed override void SetValue(cnnActivityToOutputEntityBase element, global::System.Drawing.Color newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The current value is read through GetValue, which runs the same null check
				// before reaching the stored pen settings.
				global::System.Drawing.Color oldValue = GetValue(element);
				// When the new value equals the current one, the setter skips both the store and
				// the change notifications. Assigning the same value again has no effect.
				if (newValue != oldValue)
				{
					// ValueChanging must run before the pen is changed. ValueChanged must run
					// after it, so both notifications see the old value first and the new value
					// second.
					this.ValueChanging(element, oldValue, newValue);
					element.SetColorValue(newValue);
					// The new value is read back through GetValue rather than passing newValue on
					// directly. ValueChanged therefore reports what the pen settings actually hold
					// after the store.
					this.ValueChanged(element, oldValue, GetValue(element));
				}
			}
		}
		#endregion
		#region DashStyle domain property code
		
		/// <summary>
		/// Domain property 'DashStyle'
		/// Dash style of the ConnectionLine.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.cnnActivityToOutputEntity/DashStyle.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.cnnActivityToOutputEntity/DashStyle.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainPropertyAttribute(Kind=global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("68aeb4ea-4fbb-4ec8-9a91-bb6c9f74c411")]
		public global::System.Drawing.Drawing2D.DashStyle DashStyle
		{
			[DebuggerStepThrough]
			get
			{
				return global::Jalrevik.TeldeRa.cnnActivityToOutputEntityBase.DashStylePropertyHandler.Instance.GetValue(this);
			}
			[DebuggerStepThrough]
			set
			{
				global::Jalrevik.TeldeRa.cnnActivityToOutputEntityBase.DashStylePropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// The DomainProperty Id for DashStyle
		/// Dash style of the ConnectionLine.
		/// </summary>
		public static readonly global::System.Guid DashStyleDomainPropertyId = new global::System.Guid(0x68aeb4ea, 0x4fbb, 0x4ec8, 0x9a, 0x91, 0xbb, 0x6c, 0x9f, 0x74, 0xc4, 0x11);
		
		/// <summary>
		/// Domain Property handler class for DashStyle
		/// </summary>
		internal sealed class DashStylePropertyHandler : DomainPropertyValueHandler<cnnActivityToOutputEntityBase, global::System.Drawing.Drawing2D.DashStyle>
		{
			
			/// <summary>
			/// Private constructor. Please use the static Instance property to access the DashStylePropertyHandler instance.
			/// </summary>
			private DashStylePropertyHandler() {}
			
			/// <summary>
			/// Please use this static field to access the DashStylePropertyHandler instance.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.cnnActivityToOutputEntityBase.DashStylePropertyHandler Instance = new DashStylePropertyHandler();
			
			/// <summary>
			/// Gets the DomainPropertyId for the DashStyle property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return cnnActivityToOutputEntityBase.DashStyleDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the value of the DashStyle property.
			/// </summary>
			[DebuggerStepThrough]
			public sealed override global::System.Drawing.Drawing2D.DashStyle GetValue(cnnActivityToOutputEntityBase element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.GetDashStyleValue();
			}
			
			/// <summary>
			/// Sets the value of the DashStyle property.
			/// </summary>
			[DebuggerStepThrough]
			public sealed override void SetValue(cnnActivityToOutputEntityBase element, global::System.Drawing.Drawing2D.DashStyle newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				global::System.Drawing.Drawing2D.DashStyle oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.SetDashStyleValue(newValue);
					this.ValueChanged(element, oldValue, GetValue(element));
				}
			}
		}
		#endregion
		#region Thickness domain property code
		
		/// <summary>
		/// Domain property 'Thickness'
		/// Pen thickness of the ConnectionLine, in inches.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.cnnActivityToOutputEntity/Thickness.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.cnnActivityToOutputEntity/Thickness.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainPropertyAttribute(Kind=global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("08a07ece-782f-4ee7-80d1-629e6182f880")]
		public float Thickness
		{
			[DebuggerStepThrough]
			get
			{
				return global::Jalrevik.TeldeRa.cnnActivityToOutputEntityBase.ThicknessPropertyHandler.Instance.GetValue(this);
			}
			[DebuggerStepThrough]
			set
			{
				global::Jalrevik.TeldeRa.cnnActivityToOutputEntityBase.ThicknessPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// The DomainProperty Id for Thickness
		/// Pen thickness of the ConnectionLine, in inches.
		/// </summary>
		public static readonly global::System.Guid ThicknessDomainPropertyId = new global::System.Guid(0x08A07ECE, 0x782F, 0x4EE7, 0x80, 0xD1, 0x62, 0x9E, 0x61, 0x82, 0xF8, 0x80);
		
		/// <summary>
		/// Domain Property handler class for Thickness
		/// </summary>
		internal sealed class ThicknessPropertyHandler : DomainPropertyValueHandler<cnnActivityToOutputEntityBase, float>
		{
			
			/// <summary>
			/// Private constructor. Please use the static Instance property to access the ThicknessPropertyHandler instance.
			/// </summary>
			private ThicknessPropertyHandler() {}
			
			/// <summary>
			/// Please use this static field to access the ThicknessPropertyHandler instance.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.cnnActivityToOutputEntityBase.ThicknessPropertyHandler Instance = new ThicknessPropertyHandler();
			
			/// <summary>
			/// Gets the DomainPropertyId for the Thickness property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return cnnActivityToOutputEntityBase.ThicknessDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the value of the Thickness property.
			/// </summary>
			[DebuggerStepThrough]
			public sealed override float GetValue(cnnActivityToOutputEntityBase element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.GetThicknessValue();
			}
			
			/// <summary>
			/// Sets the value of the Thickness property.
			/// </summary>
			[DebuggerStepThrough]
			public sealed override void SetValue(cnnActivityToOutputEntityBase element, float newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				float oldValue = GetValue(element);
				// Floats are compared with a tolerance rather than with !=, so a change smaller
				// than 0.0000001 is treated as no change. In that case nothing is stored and no
				// ValueChanging or ValueChanged notification is raised. The tolerance is far below
				// the default width of 0.00125, so real edits still get through.
				if (Math.Abs(newValue - oldValue) > 0.0000001)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.SetThicknessValue(newValue);
					this.ValueChanged(element, oldValue, GetValue(element));
				}
			}
		}
		#endregion
		#endregion
		#region Class shape code
		
		private static global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;

		/// <summary>
		/// Returns a StyleSet that is shared by all shapes of this class.
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
		{
			get
			{
				// The style set is created once and shared by all shapes of this class.
				// Per-instance changes go through this.StyleSet instead.
				if (classStyleSet == null)
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}
		#endregion
		#region Shape Field code
		
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;

		/// <summary>
		/// List of ShapeFields for this shape.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
		{
			get
			{
				// The shape field list is static and is built lazily on first access, like the
				// style set and decorators.
				if (shapeFields == null)
				{
					shapeFields = CreateShapeFields();
				}
				return shapeFields;
			}
		}
		#endregion
		#region Decorators code
		
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;
		
		static event EventHandler dl;
		
		/// <summary>
		/// Event that is called when the 'Decorators' array is initialized.
		/// </summary>
		public static event EventHandler DecoratorsInitialized
		{
			// Adding and removing handlers is done under a lock on the type, so concurrent
			// subscriptions do not lose handlers.
			add { lock(typeof(cnnActivityToOutputEntityBase)) { dl += value;  } }
			remove { lock(typeof(cnnActivityToOutputEntityBase)) { dl -= value;  } }
		}

		/// <summary>
		/// List of decorator objects for this shape.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> Decorators
		{
			get
			{
				if (decorators == null) 
				{
					// The decorator list is static and is created once, on the first access from
					// any instance. Every connector of this class then shares that same list.
					decorators = this.CreateDecorators();
					// DecoratorsInitialized is raised only when the list is first created.
					// Handlers added after that point never see it fire.
					if (dl != null)
						dl(this, EventArgs.Empty);                     
				}			
				return decorators;
			}
		}
		
		/// <summary>
		/// Returns a decorator with the specified name.
		/// </summary>
		/// <param name="decoratorName">Name of the decorator to lookup.</param>
		/// <returns>decorator object or null if decorator is not found.</returns>
		public static global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindcnnActivityToOutputEntityDecorator(string decoratorName)
		{
			// This returns null until some instance has read Decorators, because the shared list
			// is built lazily.
			return (decorators == null) ? null : FindDecorator(decorators, decoratorName);
		}

		/// <summary>
		/// Called when new element is created and inserted into diagram.
		/// Use this method to initialize resources and properties that cannot be set via mapping.
		/// While it is possible to place resource or property initialization here, you should only do so if you cannot statically initialize inside the InitializeResource or InitializeProperties methods.
		/// </summary>
		public override void OnInitialize()
		{
			base.OnInitialize();
			// Reading Decorators here also forces the shared list to be built. Decorators that
			// need a host are then attached to this particular shape.
			foreach (Decorator decorator in this.Decorators)
			{
				if (decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}
		}
        #endregion
        #region Resource initialization
		/// <summary>
		/// Initializes styleset resources for this shape.
		/// </summary>
		protected override void InitializeResources(StyleSet classStyleSet)
		{
			base.InitializeResources(classStyleSet);
			PenSettings connectionLinePen = new PenSettings();
			// The default line width is 0.00125 inches. GetThicknessValue falls back to this same
			// number when no width is overridden, so the two values must be kept in step.
			connectionLinePen.Width = 0.00125F;
			classStyleSet.OverridePen(DiagramPens.ConnectionLine, connectionLinePen);
		}
		
		/// <summary>
		/// Initializes instance resources and property values that are set on instances of the class.
		/// </summary>
		protected override void InitializeInstanceResources()
		{
			base.InitializeInstanceResources();
			// A filled arrow is placed only at the target end. The null argument leaves the source
			// end without a decorator.
			this.SetDecorators(null, LinkDecorator.DecoratorFilledArrow, false);
		}

        /// <summary>
        /// GetDashStyleValue() returns the value for DashStyleDisplayName
        /// </summary>
        private DashStyle GetDashStyleValue()
        {
            PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
            // Only a setting flagged as overridden is returned. Other pen settings may be present
            // on the same pen without a dash style having been set.
            if (penSettings != null && penSettings.IsOverridden(PenSettingsFlags.DashStyle))
            {
                return penSettings.DashStyle;
            }
            else
                return DashStyle.Solid;
        }

        /// <summary>
        /// SetDashStyleValue() sets the value.
        /// </summary>
        private void SetDashStyleValue(DashStyle newValue)
        {
            PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
            if (penSettings == null)
            {
                // When the instance has no override for this pen yet, a fresh PenSettings is
                // created. Only the member set below is marked as overridden on it, so the other
                // settings keep their class defaults.
                penSettings = new PenSettings();
            }

            penSettings.DashStyle = newValue;
            // The settings are written back through OverridePen on the instance style set. This
            // only affects this connector, not every connector of the class.
            this.StyleSet.OverridePen(DiagramPens.ConnectionLine, penSettings);
            // The connector is invalidated so the new pen is drawn straight away rather than at
            // the next unrelated repaint.
            this.Invalidate();
        }

        /// <summary>
        /// GetThicknessValue() returns the value for ThicknessDisplayName
        /// </summary>
        private float GetThicknessValue()
        {
            PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
            if (penSettings != null && penSettings.IsOverridden(PenSettingsFlags.Width))
            {
                return penSettings.Width;
            }
            else
                return 0.00125F;
        }

        /// <summary>
        /// SetThicknessValue() sets the value.
        /// </summary>
        private void SetThicknessValue(float newValue)
        {
            PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
            if (penSettings == null)
            {
                penSettings = new PenSettings();
            }

            penSettings.Width = newValue;
            this.StyleSet.OverridePen(DiagramPens.ConnectionLine, penSettings);
            this.Invalidate();
        }

        /// <summary>
        /// GetColorValue() returns the value for ColorDisplayName
        /// </summary>
        private Color GetColorValue()
        {
            PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
            if (penSettings != null && penSettings.IsOverridden(PenSettingsFlags.Color))
            {
                return penSettings.Color;
            }
            else
                return Color.FromKnownColor(KnownColor.Black);
        }

        /// <summary>
        /// SetColorValue() sets the value.
        /// </summary>
        private void SetColorValue(Color newValue)
        {
            PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
            if (penSettings == null)
            {
                penSettings = new PenSettings();
            }

            penSettings.Color = newValue;
            this.StyleSet.OverridePen(DiagramPens.ConnectionLine, penSettings);
			// The colour is also written to the ConnectionLineDecorator pen, so the arrowhead and
			// the line change together. Without this second override the arrow would keep its
			// earlier colour while the line changed.
			penSettings = this.StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLineDecorator);
			if (penSettings == null)
            {
                penSettings = new PenSettings();
            }
            penSettings.Color = newValue;
            this.StyleSet.OverridePen(DiagramPens.ConnectionLineDecorator, penSettings);
            BrushSettings decoratorBrushSettings = this.StyleSet.GetOverriddenBrushSettings(DiagramBrushes.ConnectionLineDecorator) ?? new BrushSettings();
            decoratorBrushSettings.Color = penSettings.Color;
            this.StyleSet.OverrideBrush(DiagramBrushes.ConnectionLineDecorator, decoratorBrushSettings);
            this.Invalidate();
        }
        #endregion
        #region Shape Field initialization

        protected override void InitializeShapeFields(IList<ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
		}
		#endregion
		#region Decorator initialization
		
		protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			TextField descriptionField;
			// The label is bound by the name "Description", which is how the text field is found
			// and matched.
			descriptionField = new TextField("Description");
			// An empty default text means a new connector shows no label until a description is
			// entered.
			descriptionField.DefaultText = string.Empty;
			descriptionField.DefaultFocusable = true;
			// Auto-size lets the label grow with its text. The minimums of one line and one
			// character keep it from shrinking to nothing.
			descriptionField.DefaultAutoSize = true;
			descriptionField.AnchoringBehavior.MinimumHeightInLines = 1d;
			descriptionField.AnchoringBehavior.MinimumWidthInCharacters = 1d;
			// The label is reported as invisible to accessibility clients.
			descriptionField.DefaultAccessibleState = global::System.Windows.Forms.AccessibleStates.Invisible;
			Decorator descriptionDecorator;
			// The label is anchored at the centre of the connector with no offset.
			descriptionDecorator = new ConnectorDecorator(descriptionField, ConnectorDecoratorPosition.Center, PointD.Empty);
			decorators.Add(descriptionDecorator);
		}
		#endregion
	}

	/// <summary>
	/// Connector shape linking an activity to an output entity.
	/// </summary>
	[global::System.CLSCompliant(true)]
	public class cnnActivityToOutputEntity : cnnActivityToOutputEntityBase
	{
		#region Constructor, domain class Id
		
		/// <summary>
		/// Initializes a new instance of <see cref="cnnActivityToOutputEntity">cnnActivityToOutputEntity</see>.
		/// </summary>
		public cnnActivityToOutputEntity(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of <see cref="cnnActivityToOutputEntity">cnnActivityToOutputEntity</see>.
		/// </summary>
		public cnnActivityToOutputEntity(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}		
		#endregion
	}

}
