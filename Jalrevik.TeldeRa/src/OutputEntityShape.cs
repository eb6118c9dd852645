using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Diagrams.GraphObject;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Image shape that represents an output entity on the diagram.
	/// </summary>
	[DescriptionResource("Jalrevik.TeldeRa.OutputEntityShape.Description", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	[DisplayNameResource("Jalrevik.TeldeRa.OutputEntityShape.DisplayName", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DomainObjectId("85d9202d-3cb0-41a0-825f-a66a5af58333")]
	public class OutputEntityShape : ImageShape
	{
		/// <summary>
		/// Domain class id of this shape.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid("85d9202d-3cb0-41a0-825f-a66a5af58333");

		/// <summary>
		/// Static caches are shared by every instance and built on first use; they are never reset,
		/// so a change to the Create methods only shows after a restart.
		/// </summary>
		private static StyleSet classStyleSet;
		private static IList<ShapeField> shapeFields;
		private static IList<Decorator> decorators;

		/// <summary>
		/// Raised when the decorators of this shape have been created.
		/// </summary>
		public static event EventHandler DecoratorsInitialized;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="store">Store where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public OutputEntityShape(Store store, params PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartition : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public OutputEntityShape(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// Per-class style set, shared by all instances.
		/// </summary>
		protected override StyleSet ClassStyleSet
		{
			get
			{
				// The null check is not locked, so two threads arriving together can each build a
				// style set; the later one wins.
				if (classStyleSet == null)
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}

		/// <summary>
		/// Per-class shape fields, shared by all instances.
		/// </summary>
		public override IList<ShapeField> ShapeFields
		{
			get
			{
				if (shapeFields == null)
				{
					// Built once per class; every shape of this type returns the same list
					// instance.
					shapeFields = CreateShapeFields();
				}
				return shapeFields;
			}
		}

		/// <summary>
		/// Per-class decorators, shared by all instances.
		/// </summary>
		public override IList<Decorator> Decorators
		{
			get
			{
				if (decorators == null)
				{
					// The event fires only on the first access, so a handler added after that
					// never runs.
					decorators = CreateDecorators();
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
		/// Finds a decorator by name among the decorators of this shape.
		/// </summary>
		/// <param name="decoratorName">Name of the decorator.</param>
		/// <returns>The decorator, or null when the decorators are not created yet or the name is not found.</returns>
		public static Decorator FindOutputEntityShapeDecorator(string decoratorName)
		{
			// Returns null until Decorators has been read once, even for a valid name, because the
			// list is built lazily.
			if (decorators == null)
			{
				return null;
			}
			return ShapeElement.FindDecorator(decorators, decoratorName);
		}

		/// <summary>
		/// Default size of the shape.
		/// </summary>
		public override SizeD DefaultSize
		{
			get
			{
				// Same default size on both axes, so a new shape is square.
				return new SizeD(0.3, 0.3);
			}
		}

		/// <summary>
		/// Image shown by the shape.
		/// </summary>
		protected override Image Image
		{
			get
			{
				ResourceManager resourceManager = TeldeRaDomainModel.SingletonResourceManager;
				// The image is looked up by resource name on every access, not cached.
				return ImageHelper.GetImage(resourceManager.GetObject("OutputEntityShapeImage"));
			}
		}
	}
}
