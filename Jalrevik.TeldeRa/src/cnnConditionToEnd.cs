using System;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System.ComponentModel;
using Microsoft.VisualStudio.Modeling.Design;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace Jalrevik.TeldeRa
{
	#region cnnConditionToEnd

	/// <summary>
	/// DomainModel ShapeModel cnnConditionToEnd.
	/// </summary>
	[DescriptionResource(@"Jalrevik.TeldeRa.cnnConditionToEnd.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DisplayNameResource(@"Jalrevik.TeldeRa.cnnConditionToEnd.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DomainObjectIdAttribute(@"50a4505c-7740-4a74-9d45-c997f7680ad6")]
	[CLSCompliant(true)]
	public class cnnConditionToEnd : global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape
	{
		#region Constructor, domain class Id

		/// <summary>
		/// cnnConditionToEnd domain class id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(@"50a4505c-7740-4a74-9d45-c997f7680ad6");
		/// <summary>
		/// Initializes a new instance of <see cref="cnnConditionToEnd"/>.
		/// </summary>
		/// <param name="store"><see cref="global::Microsoft.VisualStudio.Modeling.Store"/> where the new instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain properties and their corresponding values to be assigned to the domain instance after constructing it.</param>
		public cnnConditionToEnd(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="cnnConditionToEnd"/>.
		/// </summary>
		/// <param name="partition"><see cref="global::Microsoft.VisualStudio.Modeling.Partition"/> where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain properties and their corresponding values to be assigned to the domain instance after constructing it.</param>
		public cnnConditionToEnd(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion

		#region Shape reset

		/// <summary>
		/// This style set is static, so one instance is shared by every connector of this type.
		/// Per-connector changes go through the instance StyleSet instead.
		/// </summary>
		private static global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;
		/// <summary>
		/// Gets the <see cref="global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet"/> associated with this shape type.
		/// </summary>
		/// <remarks>Method intended for designer infrastructure use. We advise against using this method in other scenarios because of possible side effects.</remarks>
		protected override global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
		{
			get
			{
				// The style set is created lazily on first access and reused afterwards. The check
				// and assignment are not synchronized.
				if (classStyleSet == null)
				{
					classStyleSet = this.CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}
		
		/// <summary>
		/// The shape field list is static and shared by all instances of this type, like the class
		/// style set.
		/// </summary>
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;
		/// <summary>
		/// Gets the list of <see cref="global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField"/> in this shape type.
		/// </summary>
		/// <remarks>Method intended for designer infrastructure use. We advise against using this method in other scenarios because of possible side effects.</remarks>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
		{
			get
			{
				// The list is built once on first access. It holds only what the base type adds,
				// because InitializeShapeFields adds nothing.
				if(shapeFields == null)
				{
					shapeFields = this.CreateShapeFields();
				}
				return shapeFields;
			}
		}
		
		/// <summary>
		/// Called after the shape has been fully constructed (or deserialized).
		/// </summary>
		public override void OnInitialize()
		{
			base.OnInitialize();
			// Decorators that need a host shape are bound to this instance here. This runs after
			// base initialization so the shape is fully set up first.
			foreach (Decorator decorator in this.Decorators)
			{
				if (decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}
		}

		/// <summary>
		/// Gets the list of <see cref="global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator"/> in this shape type.
		/// </summary>
		/// <remarks>Method intended for designer infrastructure use. We advise against using this method in other scenarios because of possible side effects.</remarks>
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;
		/// <summary>
		/// Event fired after the decorators have been initialized. At the time of firing, you are free to interact with the decorators in this shape, 
		/// such as assigning <see cref="EditBoundsCalculator"/> to <see cref="TextField"/>s.
		/// </summary>
		static public event EventHandler DecoratorsInitialized;
		/// <summary>
		/// Gets all <see cref="global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator"/>s in this shape.
		/// </summary>
		/// <remarks>Method intended for designer infrastructure use. We advise against using this method in other scenarios because of possible side effects.</remarks>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> Decorators
		{
			get
			{
				if( decorators == null)
				{
					decorators = this.CreateDecorators();
					// The event fires only once per type, when the shared list is first built.
					// Handlers attached after that never see it.
					if( DecoratorsInitialized != null) DecoratorsInitialized(this, EventArgs.Empty);
				}
				return decorators;
			}
		}
		/// <summary>
		/// Finds the <see cref="global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator"/> with the given name in this shape.
		/// </summary>
		/// <param name="decoratorName">Name of the decorator</param>
		/// <returns>Decorator or null if not found.</returns>
		public static global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindcnnConditionToEndDecorator(string decoratorName)
		{
			// This returns null until some instance has read Decorators, because the shared list
			// is built lazily there.
			if(decorators == null) return null;
			return global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(decorators,decoratorName);
		}

		/// <summary>
		/// Initializes resources for the class styleset for this shape type.
		/// </summary>
		/// <param name="classStyleSet">Class style set to initialize resources on.</param>
		/// <remarks>Method intended for designer infrastructure use. We advise against using this method in other scenarios because of possible side effects.</remarks>
		protected override void InitializeResources(global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet)
		{
			base.InitializeResources(classStyleSet);
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings connectionLinePen = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			// The width 0.00125 must stay equal to the fallback in GetThicknessValue, or the
			// Thickness property would report a width that differs from the pen actually drawn
			// when no override exists.
			connectionLinePen.Width = 0.00125F;
			classStyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, connectionLinePen);
		}

		/// <summary>
		/// Initializes resources for the instance styleset for this shape type.
		/// </summary>
		/// <!-- No Metadoc -->
		protected override void InitializeInstanceResources()
		{
			base.InitializeInstanceResources();
			// The source end gets an empty diamond and the target end gets a filled arrow. Their
			// pen is the ConnectionLineDecorator pen, which SetColorValue also recolors.
			this.SetDecorators(LinkDecorator.DecoratorEmptyDiamond, LinkDecorator.DecoratorFilledArrow, false);
		}

		#endregion

		#region Decorators

		#region Backing field properties
		#endregion

		#region Property value manipulation

		/// <summary>
		/// Get method for the dash style overridden property.
		/// </summary>
		/// <returns>PenSettings value. Default value if property is not overridden.</returns>
		private global::System.Drawing.Drawing2D.DashStyle GetDashStyleValue()
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings overriddenSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			// When no dash style override exists, Solid is reported as the default.
			return (overriddenSettings != null && overriddenSettings.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettingsFlags.DashStyle)) ?
				overriddenSettings.DashStyle : global::System.Drawing.Drawing2D.DashStyle.Solid;
		}
		/// <summary>
		/// Set method for the dash style overridden property.
		/// </summary>
		/// <param name="newValue">Value to set DashStyle to.</param>
		private void SetDashStyleValue(global::System.Drawing.Drawing2D.DashStyle newValue)
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings settings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			// Any existing override is reused so that the color and width already set on the same
			// pen are kept. A new PenSettings is made only when none exists yet.
			if(settings == null)
			{
				settings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			settings.DashStyle = newValue;
			// The pen is re-registered with the change, then Invalidate forces a repaint so the
			// new style shows at once.
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, settings);
			this.Invalidate();
		}
		/// <summary>
		/// Get method for the width overridden property.
		/// </summary>
		/// <returns>PenSettings value. Default value if property is not overridden.</returns>
		private float GetThicknessValue()
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings overriddenSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			// This fallback mirrors the class pen width set in InitializeResources, so an
			// unoverridden connector reports 0.00125 as its Thickness.
			return (overriddenSettings != null && overriddenSettings.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettingsFlags.Width)) ?
				overriddenSettings.Width : 0.00125F;
		}
		/// <summary>
		/// Set method for the Width overridden property.
		/// </summary>
		/// <param name="newValue">PenSettings value to set Width to.</param>
		private void SetThicknessValue(float newValue)
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings settings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			// As with dash style, an existing override is reused so the other pen settings
			// survive.
			if(settings == null)
			{
				settings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			settings.Width = newValue;
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, settings);
			this.Invalidate();
		}
		/// <summary>
		/// Get method for the color overridden property.
		/// </summary>
		/// <returns>PenSettings value. Default value if property is not overridden.</returns>
		private global::System.Drawing.Color GetColorValue()
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings overriddenSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			// When no color override exists, black is reported as the default.
			return (overriddenSettings != null && overriddenSettings.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettingsFlags.Color)) ?
				overriddenSettings.Color : global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.Black);
		}
		/// <summary>
		/// Set method for the Color overridden property.
		/// </summary>
		/// <param name="newValue">PenSettings value to set Color to.</param>
		private void SetColorValue(global::System.Drawing.Color newValue)
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings settings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			// An existing override is reused so the dash style and width on the line pen are kept.
			if(settings == null)
			{
				settings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			settings.Color = newValue;
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, settings);
			// Color is also written to the ConnectionLineDecorator pen so the end decorators take
			// the line color. Dash style and width only touch the connection line pen.
			settings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLineDecorator);
			if(settings == null)
			{
				settings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			settings.Color = newValue;
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLineDecorator, settings);
			global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings decoratorBrushSettings = this.StyleSet.GetOverriddenBrushSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ConnectionLineDecorator) ?? new global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings();
			decoratorBrushSettings.Color = settings.Color;
			this.StyleSet.OverrideBrush(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ConnectionLineDecorator, decoratorBrushSettings);
			this.Invalidate();
		}

		#endregion

		#region Initialize shape fields and decorators.

		/// <summary>
		/// Initializes the shape fields for this shape type.
		/// </summary>
		/// <param name="shapeFields">ShapeFields list to initialize.</param>
		/// <remarks>Method intended for designer infrastructure use. We advise against using this method in other scenarios because of possible side effects.</remarks>
		protected override void InitializeShapeFields(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
		}
		/// <summary>
		/// Initializes the decorators for this shape type.
		/// </summary>
		/// <param name="shapeFields">Parameter should not be used.</param>
		/// <param name="decorators">InitializeDecorators list to initialize.</param>
		/// <remarks>Method intended for designer infrastructure use. We advise against using this method in other scenarios because of possible side effects.</remarks>
		protected override void InitializeDecorators(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields, global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			global::Microsoft.VisualStudio.Modeling.Diagrams.TextField descriptionField = new global::Microsoft.VisualStudio.Modeling.Diagrams.TextField(@"Description");
			// The label starts empty. A minimum of one line and one character keeps it sized and
			// focusable even with no text.
			descriptionField.DefaultText = "";
			descriptionField.DefaultFocusable = true;
			descriptionField.DefaultAutoSize = true;
			descriptionField.AnchoringBehavior.MinimumHeightInLines = 1;
			descriptionField.AnchoringBehavior.MinimumWidthInCharacters = 1;
			// The label is hidden from accessibility clients.
			descriptionField.DefaultAccessibleState = global::System.Windows.Forms.AccessibleStates.Invisible;
			// The description label sits at the top center of the connector with no extra offset.
			global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator descriptionDecorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.ConnectorDecorator(descriptionField, global::Microsoft.VisualStudio.Modeling.Diagrams.ConnectorDecoratorPosition.CenterTop, global::Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);
			decorators.Add(descriptionDecorator);
		}

		#endregion
		#endregion

		#region Property Declaration

		/// <summary>
		/// Strongly typed handler for properties that can be set on this type. Allows for improved reusability of the handler instance.
		/// </summary>
		/// <param name="element"><see cref="Color"/> instance owning the property getting changed, or unset if the property is static.</param>
		/// <param name="oldValue">Old property value.</param>
		/// <param name="newValue">New property value.</param>
		/// <remarks> Override <see cref="DomainPropertyValueHandler{TElement,TProperty}.ValueChanging(TElement,TProperty,TProperty)"/>
		/// and <see cref="DomainPropertyValueHandler{TElement,TProperty}.ValueChanged(TElement,TProperty,TProperty)"/> in derived class of <see cref="ColorPropertyHandler"/> to add additional 
		/// actions.</remarks>
		/// <!-- No Metadoc -->
		internal sealed class ColorPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<cnnConditionToEnd, global::System.Drawing.Color>
		{
			#region Constructor

			/// <summary>
			/// The constructor is private so that the static Instance is the only handler instance.
			/// </summary>
			private ColorPropertyHandler()
				: base()
			{
			}
			#endregion
			#region Singleton Property

			/// <summary>
			/// Singleton ColorPropertyHandler instance.
			/// </summary>
			public static readonly ColorPropertyHandler Instance = new ColorPropertyHandler();

			#endregion

			#region Methods

			/// <summary>
			/// Returns the domain property id for which the property handler is called.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return cnnConditionToEnd.ColorDomainPropertyId;
				}
			}

			/// <summary>
			/// Returns the property value for the DomainProperty.
			/// </summary>
			/// <param name="element">cnnConditionToEnd instance.</param>
			/// <returns>Type of property value expected to be returned.</returns>
			public sealed override global::System.Drawing.Color GetValue(cnnConditionToEnd element)
			{
				// A null element throws instead of reading from a missing style set.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.GetColorValue();
			}

			/// <summary>
			/// Sets new value for the DomainProperty through the handler. Calls protected handlers to allow derived class to effectuate actions.
			/// </summary>
			/// <param name="element">cnnConditionToEnd instance.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(cnnConditionToEnd element, global::System.Drawing.Color newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// The old value is read through GetValue, so a connector without an override
				// compares against the default color.
				global::System.Drawing.Color oldValue = GetValue(element);
				// Setting an equal value does nothing and raises no ValueChanging or ValueChanged
				// events.
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.SetColorValue(newValue);
					// ValueChanged receives the value read back after storing, so it reflects what
					// the style set actually holds.
					this.ValueChanged(element, oldValue, GetValue(element));
				}
			}
			#endregion
		}
		#region Color Domain Property

		/// <summary>
		/// Returns id of the Color returned by DomainPropertyInfo.
		/// </summary>
		public static readonly global::System.Guid ColorDomainPropertyId = new global::System.Guid(0x0c391060, 0x555e, 0x4347, 0x8d, 0x40, 0xd2, 0xf8, 0x4a, 0x87, 0x2c, 0xdf);

		/// <summary>
		/// Gets or sets Color.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainPropertyAttribute(Kind = global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute(@"Jalrevik.TeldeRa.cnnConditionToEnd/Color.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute(@"Jalrevik.TeldeRa.cnnConditionToEnd/Color.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute(@"0c391060-555e-4347-8d40-d2f84a872cdf")]
		public global::System.Drawing.Color Color
		{
			// Color uses custom storage. Its value lives in the shape's pen overrides, not in a
			// field on this class, and every read and write goes through the handler.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return cnnConditionToEnd.ColorPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				cnnConditionToEnd.ColorPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		/// <summary>
		/// Strongly typed handler for properties that can be set on this type. Allows for improved reusability of the handler instance.
		/// </summary>
		/// <param name="element"><see cref="DashStyle"/> instance owning the property getting changed, or unset if the property is static.</param>
		/// <param name="oldValue">Old property value.</param>
		/// <param name="newValue">New property value.</param>
		/// <remarks> Override <see cref="DomainPropertyValueHandler{TElement,TProperty}.ValueChanging(TElement,TProperty,TProperty)"/>
		/// and <see cref="DomainPropertyValueHandler{TElement,TProperty}.ValueChanged(TElement,TProperty,TProperty)"/> in derived class of <see cref="DashStylePropertyHandler"/> to add additional 
		/// actions.</remarks>
		/// <!-- No Metadoc -->
		internal sealed class DashStylePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<cnnConditionToEnd, global::System.Drawing.Drawing2D.DashStyle>
		{
			#region Constructor

			private DashStylePropertyHandler()
				: base()
			{
			}
			#endregion
			#region Singleton Property

			/// <summary>
			/// Singleton DashStylePropertyHandler instance.
			/// </summary>
			public static readonly DashStylePropertyHandler Instance = new DashStylePropertyHandler();

			#endregion

			#region Methods

			/// <summary>
			/// Returns the domain property id for which the property handler is called.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return cnnConditionToEnd.DashStyleDomainPropertyId;
				}
			}

			/// <summary>
			/// Returns the property value for the DomainProperty.
			/// </summary>
			/// <param name="element">cnnConditionToEnd instance.</param>
			/// <returns>Type of property value expected to be returned.</returns>
			public sealed override global::System.Drawing.Drawing2D.DashStyle GetValue(cnnConditionToEnd element)
			{
				// A null element throws before the style set is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.GetDashStyleValue();
			}

			/// <summary>
			/// Sets new value for the DomainProperty through the handler. Calls protected handlers to allow derived class to effectuate actions.
			/// </summary>
			/// <param name="element">cnnConditionToEnd instance.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(cnnConditionToEnd element, global::System.Drawing.Drawing2D.DashStyle newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Drawing.Drawing2D.DashStyle oldValue = GetValue(element);
				// An unchanged dash style causes no events and no repaint.
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.SetDashStyleValue(newValue);
					// The value passed on is re-read from the style set after storing it.
					this.ValueChanged(element, oldValue, GetValue(element));
				}
			}
			#endregion
		}
		#region DashStyle Domain Property

		/// <summary>
		/// Returns id of the DashStyle returned by DomainPropertyInfo.
		/// </summary>
		public static readonly global::System.Guid DashStyleDomainPropertyId = new global::System.Guid(0x449ea828, 0x6787, 0x49fc, 0x91, 0xd7, 0xa3, 0xb2, 0x68, 0x79, 0x70, 0x79);

		/// <summary>
		/// Gets or sets DashStyle.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainPropertyAttribute(Kind = global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute(@"Jalrevik.TeldeRa.cnnConditionToEnd/DashStyle.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute(@"Jalrevik.TeldeRa.cnnConditionToEnd/DashStyle.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute(@"449ea828-6787-49fc-91d7-a3b268797079")]
		public global::System.Drawing.Drawing2D.DashStyle DashStyle
		{
			// DashStyle is custom storage that is kept in the connection line pen override.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return cnnConditionToEnd.DashStylePropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				cnnConditionToEnd.DashStylePropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		/// <summary>
		/// Strongly typed handler for properties that can be set on this type. Allows for improved reusability of the handler instance.
		/// </summary>
		/// <param name="element"><see cref="Thickness"/> instance owning the property getting changed, or unset if the property is static.</param>
		/// <param name="oldValue">Old property value.</param>
		/// <param name="newValue">New property value.</param>
		/// <remarks> Override <see cref="DomainPropertyValueHandler{TElement,TProperty}.ValueChanging(TElement,TProperty,TProperty)"/>
		/// and <see cref="DomainPropertyValueHandler{TElement,TProperty}.ValueChanged(TElement,TProperty,TProperty)"/> in derived class of <see cref="ThicknessPropertyHandler"/> to add additional 
		/// actions.</remarks>
		/// <!-- No Metadoc -->
		internal sealed class ThicknessPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<cnnConditionToEnd, float>
		{
			#region Constructor

			private ThicknessPropertyHandler()
				: base()
			{
			}
			#endregion
			#region Singleton Property

			/// <summary>
			/// Singleton ThicknessPropertyHandler instance.
			/// </summary>
			public static readonly ThicknessPropertyHandler Instance = new ThicknessPropertyHandler();

			#endregion

			#region Methods

			/// <summary>
			/// Returns the domain property id for which the property handler is called.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return cnnConditionToEnd.ThicknessDomainPropertyId;
				}
			}

			/// <summary>
			/// Returns the property value for the DomainProperty.
			/// </summary>
			/// <param name="element">cnnConditionToEnd instance.</param>
			/// <returns>Type of property value expected to be returned.</returns>
			public sealed override float GetValue(cnnConditionToEnd element)
			{
				// A null element throws before the style set is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.GetThicknessValue();
			}

			/// <summary>
			/// Sets new value for the DomainProperty through the handler. Calls protected handlers to allow derived class to effectuate actions.
			/// </summary>
			/// <param name="element">cnnConditionToEnd instance.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(cnnConditionToEnd element, float newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// The old value falls back to 0.00125 when no width override exists, so setting
				// exactly that value on a fresh connector does nothing.
				float oldValue = GetValue(element);
				// The comparison runs in double with a tolerance of 1e-7, so tiny float
				// differences raise no change events. For example, old 0.00125 and new 0.00125005
				// differ by 5e-8 and are ignored. A NaN value makes the comparison false, so NaN
				// is never applied.
				if (global::System.Math.Abs(newValue - oldValue) > 0.0000001)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.SetThicknessValue(newValue);
					// The value passed on is the width re-read after storing it.
					this.ValueChanged(element, oldValue, GetValue(element));
				}
			}
			#endregion
		}
		#region Thickness Domain Property

		/// <summary>
		/// Returns id of the Thickness returned by DomainPropertyInfo.
		/// </summary>
		public static readonly global::System.Guid ThicknessDomainPropertyId = new global::System.Guid(0xe0979a0d, 0xe02c, 0x4625, 0x87, 0x1f, 0x1a, 0x77, 0xca, 0xd1, 0x27, 0xfb);

		/// <summary>
		/// Gets or sets Thickness.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainPropertyAttribute(Kind = global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute(@"Jalrevik.TeldeRa.cnnConditionToEnd/Thickness.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute(@"Jalrevik.TeldeRa.cnnConditionToEnd/Thickness.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute(@"e0979a0d-e02c-4625-871f-1a77cad127fb")]
		public float Thickness
		{
			// Thickness is custom storage that is kept as the width of the connection line pen
			// override.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return cnnConditionToEnd.ThicknessPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				cnnConditionToEnd.ThicknessPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#endregion
	}
	#endregion
}
