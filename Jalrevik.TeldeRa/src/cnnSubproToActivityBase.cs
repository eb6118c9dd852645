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
	/// Abstract base for the link from a subprocess lane to an activity. Its styling is the same as
	/// cnnSubproToConditionBase, so a change to one usually belongs in both.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.cnnSubproToActivity.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.cnnSubproToActivity.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DomainObjectId("16c59575-7aa9-4ade-8b8b-87f8fea7a8e2")]
	[CLSCompliant(true)]
	public abstract class cnnSubproToActivityBase : cnnSubprocess
	{
		#region Constructor
		/// <summary>
		/// Domain Class Id for cnnSubproToActivity.
		/// </summary>
		public static readonly new System.Guid DomainClassId = new System.Guid(0x16c59575, 0x7aa9, 0x4ade, 0x8b, 0x8b, 0x87, 0xf8, 0xfe, 0xa7, 0xa8, 0xe2);

		/// <summary>
		/// cnnSubproToActivityBase domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where instance of cnnSubproToActivity domain class is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the instance is created.</param>
		protected cnnSubproToActivityBase(Partition partition, params PropertyAssignment[] propertyAssignments)
			: 
				base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Styles
		/// <summary>
		/// This style set is per class and static. It is created lazily without synchronization.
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
		public static Decorator FindcnnSubproToActivityDecorator(string decoratorName)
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
			// The connection line width for this class is 0.00125, the same as the other
			// connectors.
			penSetting.Width = 0.00125F;
			classStyleSet.OverridePen(DiagramPens.ConnectionLine, penSetting);
		}
		
		/// <summary>
		/// A chance to initialize instance Pens and Brushes that belong to your generated shape.
		/// </summary>
		protected override void InitializeInstanceResources()
		{
			base.InitializeInstanceResources();
			// The source end is left bare, and the target end gets a filled arrow.
			SetDecorators(null, LinkDecorator.DecoratorFilledArrow, false);
		}
		#endregion
	}

	
	#region cnnSubproToActivity
	/// <summary>
	/// Domain class cnnSubproToActivity.
	/// implementacion de relacion entre activity y swimlane del subproceso
	/// </summary>
	[CLSCompliant(true)]
	public class cnnSubproToActivity : cnnSubproToActivityBase
	{
		#region Constructor
		/// <summary>
		/// cnnSubproToActivity domain class constructor.
		/// </summary>
		/// <param name="store">Store where instance of cnnSubproToActivity domain class is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the instance is created.</param>
		public cnnSubproToActivity(Store store, params PropertyAssignment[] propertyAssignments) : this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}
		
		/// <summary>
		/// cnnSubproToActivity domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where instance of cnnSubproToActivity domain class is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the instance is created.</param>
		public cnnSubproToActivity(Partition partition, params PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments)
		{
		}
		#endregion
	}
	#endregion

}
