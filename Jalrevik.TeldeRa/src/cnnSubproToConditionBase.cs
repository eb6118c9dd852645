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
	
	/// <summary>
	/// Abstract base for the link from a subprocess lane to a condition. It adds only styling and
	/// end markers on top of cnnSubprocess.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.cnnSubproToCondition.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.cnnSubproToCondition.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	[DomainObjectId("c0f19c56-54c2-4ddd-aa3b-7be8ad6ef81b")]
	public abstract class cnnSubproToConditionBase : cnnSubprocess
	{
		#region Constructor
		/// <summary>
		/// Domain Class Id for cnnSubproToCondition.
		/// </summary>
		public static readonly new System.Guid DomainClassId = new System.Guid(0xc0f19c56, 0x54c2, 0x4ddd, 0xaa, 0x3b, 0x7b, 0xe8, 0xad, 0x6e, 0xf8, 0x1b);

		/// <summary>
		/// cnnSubproToConditionBase domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where instance of cnnSubproToCondition domain class is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the instance is created.</param>
		protected cnnSubproToConditionBase(Partition partition, params PropertyAssignment[] propertyAssignments)
			: 
				base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Styles
		/// <summary>
		/// This style set is per class and static. It is separate from the one on cnnSubprocess
		/// because each generated shape class keeps its own.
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
		/// <summary>
		/// The decorator list is built once and shared by all instances of this class. The event
		/// fires only on that first build.
		/// </summary>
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
		public static Decorator FindcnnSubproToConditionDecorator(string decoratorName)
		{
			// This returns null until some instance has read Decorators.
			if(null == decorators)
			{
				return null;
			}
			return FindDecorator(decorators, decoratorName);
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
			// The connection line width for this class is 0.00125.
			penSetting.Width = 0.00125F;
			classStyleSet.OverridePen(DiagramPens.ConnectionLine, penSetting);
		}
		
		/// <summary>
		/// A chance to initialize instance Pens and Brushes that belong to your generated shape.
		/// </summary>
		protected override void InitializeInstanceResources()
		{
			base.InitializeInstanceResources();
			// A null source decorator leaves the source end bare. Only the target end gets a
			// filled arrow.
			SetDecorators(null, LinkDecorator.DecoratorFilledArrow, false);
		}
		#endregion
	}

	
	#region cnnSubproToCondition
	/// <summary>
	/// Domain class cnnSubproToCondition.
	/// implementacion de relacion entre Condition y swimlane del subproceso
	/// </summary>
	[CLSCompliant(true)]
	public class cnnSubproToCondition : cnnSubproToConditionBase
	{
		#region Constructor
		/// <summary>
		/// cnnSubproToCondition domain class constructor.
		/// </summary>
		/// <param name="store">Store where instance of cnnSubproToCondition domain class is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the instance is created.</param>
		public cnnSubproToCondition(Store store, params PropertyAssignment[] propertyAssignments) : this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}
		
		/// <summary>
		/// cnnSubproToCondition domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where instance of cnnSubproToCondition domain class is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the instance is created.</param>
		public cnnSubproToCondition(Partition partition, params PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments)
		{
		}
		#endregion
	}
	#endregion

}
