using System;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Shell;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.VisualStudio.Modeling.Integration.Shell;
using Microsoft.VisualStudio.Modeling.Integration.Design;
using Microsoft.VisualStudio.Modeling.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Drawing;
using System.Resources;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// A shape displaying an image.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
	[CLSCompliant(true)]
	[DisplayNameResource("Jalrevik.TeldeRa.InputEntityShape.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Jalrevik.TeldeRa.InputEntityShape.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DomainObjectId("714f251f-68de-4495-a41a-0bc1c05c298b")]
	public abstract class InputEntityShapeBase : ImageShape
	{
		#region Constructor, domain-specific

		/// <summary>
		/// InputEntityShape domain-specific constructor.
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once element has been created. Can be empty but not null.</param>
		protected InputEntityShapeBase(Partition partition, PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		
		#region Style set methods
		#region ClassStyleSet
		/// <summary>
		/// Static, so all InputEntityShape instances share one style set, built on the first
		/// access.
		/// </summary>
		private static StyleSet classStyleSet;

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected override StyleSet ClassStyleSet
		{
			get
			{
				if(classStyleSet == null)
				{
					classStyleSet = this.CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}
		#endregion

		#endregion

		#region Shape field methods
		#region ShapeFields methods
		/// <summary>
		/// List of ShapeField instances owned by this shape subclass.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes")]
		public override IList<ShapeField> ShapeFields
		{
			// The shape field list is also static and shared by every instance of this shape
			// class.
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
		
		#endregion
		
		#region Decorator field methods
		#region Decorators methods
		/// <summary>
		/// Event that is fired when the Decorators collection has been initialized.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes")]
		public static event EventHandler DecoratorsInitialized;
		
		/// <summary>
		/// List of Decorator instances owned by this shape subclass.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes")]
		public override IList<Decorator> Decorators
		{
			get
			{
				// DecoratorsInitialized fires only once per process, when the shared list is first
				// built, not once per shape.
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
		/// Find a Decorator by name.
		/// </summary>
		/// <param name="decoratorName">The name of the Decorator to find.</param>
		/// <returns>An instance of the Decorator, or null.</returns>
		public static Decorator FindInputEntityShapeDecorator(string decoratorName)
		{
			// Returns null until some instance has read Decorators, because the shared list is
			// built lazily.
			if (decorators == null)
			{
				return null;
			}
			
			return FindDecorator(decorators, decoratorName);
		}
		#endregion
		#endregion

		#region ShapeElement overrides
		#region OnInitialize
		/// <summary>
		/// Called when the element is initialized.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public override void OnInitialize()
		{
			base.OnInitialize();


			
			//Part 1 - setup host shapes.
			foreach (Decorator decorator in this.Decorators)
			{
				if (decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}
		}
		#endregion
		#endregion

		#region DiagramItem overrides
		#region DefaultSize
		public override SizeD DefaultSize
		{
			get
			{
				// The default size is 0.3 by 0.3 in diagram units, which are inches in this
				// modeling SDK.
				return new SizeD(.3, .3);
			}
		}
		#endregion

		#region InitializeShapeFields
		/// <summary>
		/// Initialize the shape's ShapeField instances.
		/// </summary>
		/// <param name="shapeFields">An IList&lt;ShapeField&gt; that contains the ShapeField instances owned by this shape subclass.</param>
		protected override void InitializeShapeFields(IList<ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
		}
		#endregion
		
		#region InitializeDecorators
		/// <summary>
		/// Initialize the shape's Decorator instances.
		/// </summary>
		/// <param name="shapeFields">An IList&lt;ShapeField&gt; that contains the ShapeField instances owned by this shape subclass.</param>
		/// <param name="decorators">An IList&lt;Decorator&gt; that contains the Decorator instances owned by this shape subclass.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			ImageField field0 = new ImageField("IconDiseño");
			field0.DefaultImage = ImageHelper.GetImage(global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager.GetObject("InputEntityShapeIconDiseñoDefaultImage"));
			Decorator decorator0 = new ShapeDecorator(field0, ShapeDecoratorPosition.OuterTopRight, PointD.Empty);
			decorators.Add(decorator0);
		}
		#endregion
		#endregion


		#region Event handlers
		#region OnBoundsFixup
		/// <summary>
		/// Called when shape bounds fixup occurs.
		/// </summary>
		/// <param name="fixupState"></param>
		/// <param name="iteration"></param>
		/// <param name="createdDuringViewFixup"></param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public override void OnBoundsFixup(BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup)
		{
			base.OnBoundsFixup(fixupState, iteration, createdDuringViewFixup);

			// Host shapes are repositioned only on the first fixup pass, so later passes do not
			// move them again.
			if (iteration == 0)
			{
				// Force host shapes to be repositioned.
				foreach (Decorator decorator in this.Decorators)
				{
					if (decorator.RequiresHost)
					{
						decorator.RepositionHostShape(decorator.GetHostShape(this));
					}
				}
			}
		}
		#endregion
		#endregion

		#region Public properties
		#endregion

		#region Private properties		
		protected override System.Drawing.Image Image
		{
			get 
			{ 
				// The image is looked up in the resources on every read and is not cached.
				ResourceManager resources = global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager;
				return global::Microsoft.VisualStudio.Modeling.Diagrams.ImageHelper.GetImage(resources.GetObject("InputEntityShapeImage"));
			}
		}
		#endregion

		#region Public methods
		#endregion

		#region Private methods
		#endregion

		#region Private fields
		public static readonly Guid DomainClassId = new Guid(0x714f251f, 0x68de, 0x4495, 0xa4, 0x1a, 0x0b, 0xc1, 0xc0, 0x5c, 0x29, 0x8b);
		private static IList<ShapeField> shapeFields;
		private static IList<Decorator> decorators;
		#endregion
	}
}
