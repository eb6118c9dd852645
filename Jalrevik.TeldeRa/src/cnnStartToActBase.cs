using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Diagrams.GraphObject;
using JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

namespace Jalrevik.TeldeRa
{
    // Shapes
    [CLSCompliant(true)]
	[DescriptionResource("Jalrevik.TeldeRa.cnnStartToAct.Description", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DisplayNameResource("Jalrevik.TeldeRa.cnnStartToAct.DisplayName", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DomainObjectId("47d8c3d9-d67f-475c-8c98-876beff7ff0e")]
	public abstract class cnnStartToActBase : BinaryLinkShape
	{
		#region Constructor, domain properties
		/// <summary>
		/// DomainClass Id for cnnStartToAct.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x47d8c3d9, 0xd67f, 0x475c, 0x8c, 0x98, 0x87, 0x6b, 0xef, 0xf7, 0xff, 0x0e);
		/// <summary>
		/// Domain Property Id for  Color.DomainPropertyId.
		/// </summary>
		public static readonly global::System.Guid ColorDomainPropertyId = new global::System.Guid(0x0e96b226, 0x9a06, 0x4bc2, 0xb7, 0xb7, 0x90, 0xa6, 0x94, 0xa9, 0x09, 0x60);
		/// <summary>
		/// Domain Property Id for  DashStyle.DomainPropertyId.
		/// </summary>
		public static readonly global::System.Guid DashStyleDomainPropertyId = new global::System.Guid(0xbb30f896, 0xb685, 0x4b6a, 0x81, 0xb0, 0xc7, 0x22, 0xaf, 0x76, 0xcf, 0x7f);
		/// <summary>
		/// Domain Property Id for  Thickness.DomainPropertyId.
		/// </summary>
		public static readonly global::System.Guid ThicknessDomainPropertyId = new global::System.Guid(0x1cd5bd8e, 0x9613, 0x4aab, 0xa2, 0xed, 0x4f, 0xd7, 0xcc, 0x8c, 0xdb, 0x5b);

		#region Properties
        #region Class Style Set overrides
		
		/// <summary>
		/// Cached in a static field, so every instance of this connector class shares one style
		/// set, created by whichever instance asks first.
		/// </summary>
		private static StyleSet classStyleSet;
		/// <summary>
		/// Returns the DiagramStyleSet to use to retrieve default resources.
		/// </summary>
		protected override StyleSet ClassStyleSet
		{
			get
            {
				if (classStyleSet == null)
                {
					classStyleSet = this.CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}
		#endregion Class Style Set overrides
		#region Shape Field overrides

		/// <summary>
		/// Shared by all instances; built once on first access.
		/// </summary>
		private static IList<ShapeField> shapeFields;
		/// <summary>
		/// Returns a read-only list of ShapeFields that describe each field on this shape.
		/// </summary>
		public override IList<ShapeField> ShapeFields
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
		#region DecoratorsInitialized event

		/// <summary>
		/// Static, so a handler registered here fires once for the whole class, not once per
		/// connector.
		/// </summary>
		private static EventHandler decoratorsInitialized;
		/// <summary>
		/// Occurs after Decorators have been initialized but prior to the first instance of this Shape being created. If an event handler is used to add or remove Decorators, it must set AddDecoratorsToClass and RemoveDecoratorsFromClass accordingly.
		/// </summary>
		public static event System.EventHandler DecoratorsInitialized
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add{	
				decoratorsInitialized += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove{
				decoratorsInitialized -= value;
			}
		}
		#endregion
		#region Decorators overrides

		private static IList<Decorator> decorators;
		/// <summary>
		/// Get the decorators defined on this shape.
		/// </summary>
		public override IList<Decorator> Decorators
		{
			get
			{
				if (decorators == null)
				{
					// The event is raised only on the first build of the shared list, so handlers
					// added after that point never run.
					decorators = base.CreateDecorators();
					if(decoratorsInitialized != null)
					{
						decoratorsInitialized(this, EventArgs.Empty);
					}
				}
				return decorators;
			}
		}
		#endregion	

		/// <summary>
		/// Method that finds a decorator placed on this shape using the name of the decorator.
		/// </summary>
		/// <param name="decoratorName">The DecoratorName for the decorator to find.</param>
		/// <returns>The decorator instance, or null if a matching decorator does not exist on this connection.</returns>
		public static Decorator FindcnnStartToActDecorator(String decoratorName)
		{
			// Returns null until some instance has read Decorators, because the shared list is
			// built lazily there.
			if (decorators != null)
				return FindDecorator(decorators,decoratorName);
			return null;
		}
        #endregion
		#region OnInitialize

		/// <summary>
		/// Deal with propagation of properties.
		/// If the user has changed the size of the shape or one of its decorators,
		/// the new size should propagate to newly-created instances.
		/// </summary>
		public override void OnInitialize()
		{
			// Decorators that need a host are bound to this instance after base initialization has
			// run.
			base.OnInitialize();

			foreach (Decorator d in this.Decorators)
			{
				if (d.RequiresHost)
				{
					d.ConfigureHostShape(this);
				}
			}
		}
		#endregion
		#region initialize Resources and Shape Fields/Decorators
		/// <summary>
		/// Initialize resources. Called when the style set is first created.
		/// Initialize all font, color and brush resources via SetDefaultResource.  Add any
		/// static shape decorators to the decorator list.
		/// </summary>
		/// <param name="classStyleSet"></param>
		protected override void InitializeResources(StyleSet classStyleSet)
		{
			base.InitializeResources(classStyleSet);
			PenSettings connectionLineOverride = new PenSettings();
			// This width must match the default returned by GetThicknessValue, or an unset
			// Thickness would report a value the pen does not use.
			connectionLineOverride.Width = 0.00125F;
			classStyleSet.OverridePen(DiagramPens.ConnectionLine,connectionLineOverride);
		}

		/// <summary>
		/// Create resources that are particular to this instance.
		/// </summary>
		protected override void InitializeInstanceResources() {
			base.InitializeInstanceResources();
			// Puts a filled arrow at the target end only, so the line points from the start event
			// to the activity.
			this.SetDecorators(null,LinkDecorator.DecoratorFilledArrow,false);
		}   
		// DashStyle domain property code

		private DashStyle GetDashStyleValue()
		{
			// Reads only settings overridden on this instance; when DashStyle is not overridden
			// the result is Solid, whatever the class style says.
			PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (penSettings != null && penSettings.IsOverridden(PenSettingsFlags.DashStyle))
			{
				return penSettings.DashStyle;
			}
			return DashStyle.Solid;
		}
	
		private void SetDashStyleValue(DashStyle newValue)
		{
			// Existing overrides such as colour and width are kept, and only DashStyle is changed
			// on them.
			PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (penSettings == null)
			{
				penSettings = new PenSettings();
			}
			penSettings.DashStyle = newValue;
			this.StyleSet.OverridePen(DiagramPens.ConnectionLine,penSettings);
			this.Invalidate();
		}
		// Thickness domain property code

		private float GetThicknessValue()
		{
			PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (penSettings != null && penSettings.IsOverridden(PenSettingsFlags.Width))
			{
				return penSettings.Width;
			}
			// Fallback that matches the class-level pen width set in InitializeResources.
			return 0.00125F;
		}
	
		private void SetThicknessValue(float newValue)
		{
			PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (penSettings == null)
			{
				penSettings = new PenSettings();
			}
			penSettings.Width = newValue;
			this.StyleSet.OverridePen(DiagramPens.ConnectionLine,penSettings);
			this.Invalidate();
		}
		// Color domain property code

		private Color GetColorValue()
		{
			PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (penSettings != null && penSettings.IsOverridden(PenSettingsFlags.Color))
			{
				return penSettings.Color;
			}
			// When no colour is overridden the reported value is black.
			return Color.FromKnownColor(KnownColor.Black);
		}

		private void SetColorValue(Color newValue)
		{
			PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (penSettings == null)
			{
				penSettings = new PenSettings();
			}
			penSettings.Color = newValue;
			this.StyleSet.OverridePen(DiagramPens.ConnectionLine,penSettings);
			// The arrow head is drawn with its own pen, so it gets the same colour as the line to
			// stay consistent.
			penSettings = this.StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLineDecorator);
			if (penSettings == null)
			{
				penSettings = new PenSettings();
			}
			penSettings.Color = newValue;
			this.StyleSet.OverridePen(DiagramPens.ConnectionLineDecorator,penSettings);
			BrushSettings decoratorBrushSettings = this.StyleSet.GetOverriddenBrushSettings(DiagramBrushes.ConnectionLineDecorator) ?? new BrushSettings();
			decoratorBrushSettings.Color = penSettings.Color;
			this.StyleSet.OverrideBrush(DiagramBrushes.ConnectionLineDecorator, decoratorBrushSettings);
			this.Invalidate();
		}


		#endregion
		#region Domain Properties
		// Color domain property code
		/// <summary>
		/// Color. 
		/// </summary>
		[DisplayNameResource("Jalrevik.TeldeRa.cnnStartToAct/Color.DisplayName", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Jalrevik.TeldeRa.cnnStartToAct/Color.Description", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("0e96b226-9a06-4bc2-b7b7-90a694a90960")]
		[DomainProperty(Kind=DomainPropertyKind.CustomStorage)]
		public global::System.Drawing.Color Color 
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return ColorPropertyHandler.Instance.GetValue(this); }
			[global::System.Diagnostics.DebuggerStepThrough]
			set { ColorPropertyHandler.Instance.SetValue(this, value); }
		}
		internal sealed class ColorPropertyHandler : DomainPropertyValueHandler<cnnStartToActBase, global::System.Drawing.Color>
		{
			private ColorPropertyHandler()
				: base()
			{
			}		

			public sealed override global::System.Guid DomainPropertyId { [global::System.Diagnostics.DebuggerStepThrough]get { return cnnStartToActBase.ColorDomainPropertyId; } }

		
			public sealed override Color GetValue(cnnStartToActBase element)
			{
				if (element == null)
				{
					throw new System.ArgumentNullException("element");
				}
				return element.GetColorValue();
			}
			public sealed override void SetValue(cnnStartToActBase element, Color newValue)
			{
				if (element == null)
				{
					throw new System.ArgumentNullException("element");
				}
				// The store is notified only when the value actually changes, and ValueChanged
				// receives the re-read value rather than the requested one.
				Color oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.SetColorValue(newValue);
					ValueChanged(element, oldValue, GetValue(element));
				}
			}
			public static readonly ColorPropertyHandler Instance = new ColorPropertyHandler();
		}
		
		// DashStyle domain property code
		/// <summary>
		/// DashStyle. 
		/// </summary>
		[DisplayNameResource("Jalrevik.TeldeRa.cnnStartToAct/DashStyle.DisplayName", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Jalrevik.TeldeRa.cnnStartToAct/DashStyle.Description", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("bb30f896-b685-4b6a-81b0-c722af76cf7f")]
		[DomainProperty(Kind=DomainPropertyKind.CustomStorage)]
		public global::System.Drawing.Drawing2D.DashStyle DashStyle 
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return DashStylePropertyHandler.Instance.GetValue(this); }
			[global::System.Diagnostics.DebuggerStepThrough]
			set { DashStylePropertyHandler.Instance.SetValue(this, value); }
		}
		internal sealed class DashStylePropertyHandler : DomainPropertyValueHandler<cnnStartToActBase, global::System.Drawing.Drawing2D.DashStyle>
		{
			private DashStylePropertyHandler()
				: base()
			{
			}		

			public sealed override global::System.Guid DomainPropertyId { [global::System.Diagnostics.DebuggerStepThrough]get { return cnnStartToActBase.DashStyleDomainPropertyId; } }

		
			public sealed override DashStyle GetValue(cnnStartToActBase element)
			{
				if (element == null)
				{
					throw new System.ArgumentNullException("element");
				}
				return element.GetDashStyleValue();
			}
			public sealed override void SetValue(cnnStartToActBase element, DashStyle newValue)
			{
				if (element == null)
				{
					throw new System.ArgumentNullException("element");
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
		
		// Thickness domain property code
		/// <summary>
		/// Thickness. 
		/// </summary>
		[DisplayNameResource("Jalrevik.TeldeRa.cnnStartToAct/Thickness.DisplayName", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Jalrevik.TeldeRa.cnnStartToAct/Thickness.Description", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("1cd5bd8e-9613-4aab-a2ed-4fd7cc8cdb5b")]
		[DomainProperty(Kind=DomainPropertyKind.CustomStorage)]
		public float Thickness 
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return ThicknessPropertyHandler.Instance.GetValue(this); }
			[global::System.Diagnostics.DebuggerStepThrough]
			set { ThicknessPropertyHandler.Instance.SetValue(this, value); }
		}
		internal sealed class ThicknessPropertyHandler : DomainPropertyValueHandler<cnnStartToActBase, float>
		{
			private ThicknessPropertyHandler()
				: base()
			{
			}		

			public sealed override global::System.Guid DomainPropertyId { [global::System.Diagnostics.DebuggerStepThrough]get { return cnnStartToActBase.ThicknessDomainPropertyId; } }

		
			public sealed override float GetValue(cnnStartToActBase element)
			{
				if (element == null)
				{
					throw new System.ArgumentNullException("element");
				}
				return element.GetThicknessValue();
			}
			public sealed override void SetValue(cnnStartToActBase element, float newValue)
			{
				if (element == null)
				{
					throw new System.ArgumentNullException("element");
				}
				float oldValue = GetValue(element);
				// Floating-point widths are compared with a small tolerance, so a change smaller
				// than 0.0000001 is ignored and raises no events.
				if (System.Math.Abs(newValue - oldValue) > 0.0000001) 
				{
					ValueChanging(element, oldValue, newValue);
					element.SetThicknessValue(newValue);
					ValueChanged(element, oldValue, GetValue(element));
				}
			}

			public static readonly ThicknessPropertyHandler Instance = new ThicknessPropertyHandler();
		}
		#endregion Domain Properties
		#region Helper methods for initializing ShapeFields and Decorators
		/// <summary>
		/// Initialize shape fields for this shape. Set the template fields with new default text and set text resources for localization.
		/// </summary>
		/// <param name="shapeFields">A IList of shapeFields to initialize.</param>
		protected override void InitializeShapeFields(IList<ShapeField> shapeFields)
		{
			
			base.InitializeShapeFields(shapeFields);
		}
		/// <summary>
		/// Initializes Decorators (Shape and Connector) on this instance.
		/// </summary>
		/// <param name="shapeFields">A IList of shapeFields.</param>
		/// <param name="decorators">A IList of decorators.</param>
		protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			// Label named "Description", centred on the line; it starts empty and resizes to fit
			// its text.
			TextField textField = new TextField("Description");
			textField.DefaultText = string.Empty;
			textField.DefaultFocusable = true;   
			textField.DefaultAutoSize = true;
			textField.AnchoringBehavior.MinimumHeightInLines = 1;
			textField.AnchoringBehavior.MinimumWidthInCharacters = 1;
			// The label is hidden from accessibility tools.
			textField.DefaultAccessibleState = global::System.Windows.Forms.AccessibleStates.Invisible;
			Decorator descriptionDecorator = new ConnectorDecorator(textField, ConnectorDecoratorPosition.Center, PointD.Empty);
			decorators.Add(descriptionDecorator);
		}
		#endregion  
		#region Constructor

		/// <summary>
		/// cnnStartToActBase Constructor
		/// </summary>
		/// <param name="partition">Partition where instance will be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the instance is created.</param>
		protected cnnStartToActBase(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, propertyAssignments)
		{
		}

		#endregion
		#endregion
	}
	
	
}
