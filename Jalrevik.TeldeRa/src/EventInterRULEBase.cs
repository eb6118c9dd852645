namespace Jalrevik.TeldeRa
{
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Collections.Generic;
	using System.Resources;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Diagrams;

	/// <summary>
	/// EventInterRULE diagram class. 
	/// </summary>
	[CLSCompliant(true)]
	[DescriptionResource("Jalrevik.TeldeRa.EventInterRULE.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DomainObjectId("529bce63-9bad-4a4b-9800-ab5ee8838522")]
	[DisplayNameResource("Jalrevik.TeldeRa.EventInterRULE.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	public abstract class EventInterRULEBase : global::Jalrevik.TeldeRa.ActivityEventComponente
	{
		#region Constructor, domain class Id

		/// <summary>
		/// EventInterRULE domain class constructor.
		/// </summary>
		protected EventInterRULEBase(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
				base(partition, propertyAssignments)
		{
		}
		
		/// <summary>
		/// EventInterRULE domain class id.
		/// </summary>
		public static readonly new Guid DomainClassId = new Guid(0x529bce63, 0x9bad, 0x4a4b, 0x98, 0x0, 0xab, 0x5e, 0xe8, 0x83, 0x85, 0x22);
		#endregion
		#region ClassStyleSet handling

		/// <summary>
		/// One style set is shared by all shapes of this class and built on first use.
		/// </summary>
		private static global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;
		
		/// <summary>
		/// Retrieves the class style set.
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
		{
			get
			{
				// The lazy check is not locked, so two threads reaching it at once could each
				// build a set.
				if (classStyleSet == null)
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}
		#endregion

		#region Shape Fields handling
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;

		/// <summary>
		/// Retrieves the list of <see cref="ShapeField"/>s.
		/// </summary>
		public override global::System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
		{
			get
			{
				if (shapeFields == null)
				{
					// Fields are built once per class and shared by every instance.
					shapeFields = base.CreateShapeFields();
				}
				return shapeFields;
			}
		}
		#endregion
		#region Decorator handling

		/// <summary>
		/// Occurs after initialization.
		/// </summary>
		public static event EventHandler DecoratorsInitialized;
		
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;

		/// <summary>
		/// Retrieves custom decorations for the shape.
		/// </summary>
		public override global::System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.Decorator> Decorators
		{
			get
			{
				if (decorators == null)
				{
					// Decorators are built once per class; the event fires only on that first
					// build.
					decorators = base.CreateDecorators();
					// Copying to a local first stops the null check racing with an unsubscribe.
					EventHandler handler = DecoratorsInitialized;
					if (handler != null)
					{
						handler(this, EventArgs.Empty);
					}
				}
				return decorators;
			}
		}

		/// <summary>
		/// A convenience method to find a <see cref="Decorator"/> by name in <see cref="Decorators"/>.
		/// </summary>
		public static global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindEventInterRULEDecorator(string decoratorName)
		{
			// Returns null until some instance has read Decorators, because nothing builds the
			// list before that.
			if (decorators == null)
			{
				return null;
			}
			return global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(decorators, decoratorName);
		}
		#endregion
		#region OnInitialize

		/// <summary>
		/// Called after the shape has been initialized.
		/// </summary>
		public override void OnInitialize()
		{
			base.OnInitialize();
			
			// Every decorator that needs a host shape gets one as each shape is initialized.
			foreach (Decorator decorator in Decorators)
			{
				if (decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}
		}
		#endregion
	
		#region DefaultSize handling

		/// <summary>
		/// Gets the size used when the shape is initially created from the toolbox.
		/// </summary>
		public override SizeD DefaultSize
		{
			// Note: If you change the default size of your shape, you might want to also update the
			// corresponding diagram Toolbox bitmap in the designer resource file, to provide better
			// user experience
            get
            {
                // 0.2 by 0.2 overrides the base class's 0.5 by 0.5 default.
                return new SizeD(0.2, 0.2);
            }
		}
		#endregion
		#region Set Resource Strings

		/// <summary>
		/// Sets the styles and resources for this shape.
		/// </summary>
		protected override void InitializeResources(global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet)
		{
			base.InitializeResources(classStyleSet);
			// Standard call to InitializeResources
			
			PenSettings styleTrans = new PenSettings();
			// The class-wide outline is transparent and very thin, so only the image is seen, not
			// the circle's border.
			styleTrans.Color = Color.FromKnownColor(KnownColor.Transparent);
			styleTrans.Width = 0.00125f;
			classStyleSet.OverridePen(DiagramPens.ShapeOutline, styleTrans );	
		}
		#endregion
		#region Geometry & Drawing

		/// <summary>
		/// Gets a circle geometry.
		/// </summary>
		public override global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeGeometry ShapeGeometry
		{
			get
			{
					// The circle sets the hit-test and outline shape; the drawing itself is the
					// tiled image.
					return global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeGeometries.Circle;
			}	
		}
		#endregion
		#region Shape Field Setup

		/// <summary>
		/// Initializes shape fields.
		/// Called from <see cref="ShapeFields"/>.
		/// </summary>
		/// <param name="shapeFields">List being initialized.</param>
		protected override void InitializeShapeFields(global::System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
			// Standard call to InitializeShapeFields
			
			ImageField imageField = new ImageField("Image");
		    // The image is looked up by resource name; if that name is renamed, this key must
		    // change too.
		    imageField.DefaultImage = ImageHelper.GetImage(TeldeRaDomainModel.SingletonResourceManager.GetObject("EventInterRULEImageDefaultImage"));
			shapeFields.Add(imageField);
		}
		#endregion
		#region Shape Decorator Setup

		/// <summary>
		/// Initializes additional decorators.
		/// Called from <see cref="Decorators"/>.
		/// </summary>
		/// <param name="shapeFields">The list of associated <see cref="ShapeField"/>s, as returned by <see cref="ShapeElement.ShapeFields"/>.</param>
		/// <param name="decorators">List being initialized.</param>
		protected override void InitializeDecorators(global::System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields, global::System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			// Standard call to InitializeDecorators
			
			ShapeField imageField = ShapeElement.FindShapeField(shapeFields, "Image");
			//usar decorator de forma
			ShapeDecorator imageDecorator = new ShapeDecorator(imageField, ShapeDecoratorPosition.Center, PointD.Empty);
			// The image is centred on the shape, with no offset.
			decorators.Add(imageDecorator);
		}
		#endregion
		#region OnBoundsFixup

		/// <summary>
		/// Called for initial bounds fixup in a fully drawn diagram, especially to reposition host shapes
		/// at post diagram view fixup time, or to add/remove host
		/// shapes based on size or location.
		/// </summary>
		/// <param name="fixupState">Whether this is a showing, activating, arranging, or adding event.</param>
		/// <param name="iteration">The iteration number, starting at zero.</param>
		/// <param name="createdDuringViewFixup">True if the shape and its views are being created during view fixup.</param>
		public override void OnBoundsFixup(BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup)
		{
			// Host shapes are moved only on the first pass, before the bounds are worked out
			// again.
			base.OnBoundsFixup(fixupState, iteration, createdDuringViewFixup);
			
			//Before first bounds recalculation
			if (iteration == 0)
			{
				foreach (Decorator decorator in Decorators)
				{
					if (decorator.RequiresHost)
					{
						decorator.RepositionHostShape(decorator.GetHostShape(this));
					}
				}
			}
		}
		#endregion
 	}
}
