using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using System.Resources;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System.Drawing.Drawing2D;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// EndTerminateShape is a diagram shape that represents a EndTerminate element on a TeldeRaDiagram diagram.
	/// For more information on diagram shapes, see <a href="http://go.microsoft.com/fwlink/?LinkId=154651">Domain-Specific Language Tutorial Part 3: Authoring Diagrams with the Visualization and Modeling SDK</a>.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("8846d823-30d9-437c-b602-ead4662d7c9b")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.EndTerminateShape.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.EndTerminateShape.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public abstract class EndTerminateShapeBase : global::Microsoft.VisualStudio.Modeling.Diagrams.ImageShape
	{
		#region Constructor, domain class Id
		/// <summary>
		/// EndTerminateShape domain class id.
		/// </summary>
		public new static readonly global::System.Guid DomainClassId = new global::System.Guid(0x8846d823,0x30d9,0x437c,0xb6,0x02,0xea,0xd4,0x66,0x2d,0x7c,0x9b);
		/// <summary>
		/// Initializes a new instance of the <see cref="EndTerminateShape"/> class.
		/// </summary>
		/// <param name="partition">The <see cref="global::Microsoft.VisualStudio.Modeling.Partition"/> in which the shape instance is to be created.</param>
		/// <param name="propertyAssignments">An optional list of property assignments for the new shape.</param>
		protected EndTerminateShapeBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Style set overrides
		/// <summary>
		/// StyleSet associated with the class (all instances of the class will have the same StyleSet).
		/// </summary>
		private static global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;
		/// <summary>
		/// Override this property to specify a non-default StyleSet.
		/// </summary>
		/// <value>Returns StyleSet for the class.</value>
		protected override global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
		{
			// Created once and shared by every instance, because the field is static.
			get
			{
				if (classStyleSet == null)
				{
					classStyleSet = this.CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}
		#endregion
		#region ShapeField support
		/// <summary>
		/// ShapeFields associated with this shape.
		/// These are instantiated on first access to ShapeFields
		/// and persist until shape is deleted.
		/// </summary>
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;

		/// <summary>
		/// Fields on this diagram object's shape.
		/// </summary>
		/// <value>An IEnumerable containing all ShapeFields on this shape.</value>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
		{
			// The list is static, so it is built on first access by any instance and then shared
			// by all instances.
			get
			{
				if (shapeFields == null)
				{
					shapeFields = this.CreateShapeFields();
				}
				return shapeFields;
			}
		}
		#endregion
		#region Decorator support
		/// <summary>
		/// Decorators on this diagram object's shape.
		/// </summary>
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;

		/// <summary>
		/// Occurs when Decorators are initialized.
		/// </summary>
		public static event global::System.EventHandler DecoratorsInitialized;

		/// <summary>
		/// Get the Decorators associated with the EndTerminateShape.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> Decorators
		{
			// Decorators are built once per class and the initialized event fires only on that
			// first build.
			get
			{
				if (decorators == null)
				{
					decorators = this.CreateDecorators();

					if (DecoratorsInitialized != null)
					{
						DecoratorsInitialized(this, global::System.EventArgs.Empty);
					}
				}

				return decorators;
			}
		}
        /// <summary>
        /// Find a Decorator.
        /// </summary>
		public static global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindEndTerminateShapeDecorator(string decoratorName)
		{
			// Returns null until some instance has read Decorators, because the static list is
			// built lazily.
			if (decorators == null)
			{
				return null;
			}

			return ShapeElement.FindDecorator(decorators, decoratorName);
		}
        /// <summary>
        /// OnInitialize and configure decorators for the host shapes.
        /// </summary>
		public override void OnInitialize()
		{
			// Each decorator that needs a host shape gets one built for this instance after base
			// initialization.
			base.OnInitialize();

			// Configure the decorator hosts.
			foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator in this.Decorators)
			{
				if (decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}
		}
		#endregion
		#region Connection support
		/// <summary>
		/// Generated by DslDesigner
		/// </summary>
		/// <value>true if the shape has connection points, false otherwise.</value>
		public override bool HasConnectionPoints
		{
			get 
			{ 
				return true;
			}
		}
		/// <summary>
		/// Generated by <b>Minimal</b> VSSDK Shape template.
		/// Adds the ability to specify the number and location of connection points. Remove this override if connection points are not needed.
		/// Important: also change the <see cref="HasConnectionPoints"/> property.
		/// </summary>
		/// <param name="link">The asking link.</param>
		public override void EnsureConnectionPoints(global::Microsoft.VisualStudio.Modeling.Diagrams.LinkShape link)
		{
			// Points are made only once; later bounds changes do not move them, because the count
			// is no longer zero.
			if (this.ConnectionPoints.Count == 0)
			{
				global::Microsoft.VisualStudio.Modeling.Diagrams.RectangleD rect = this.AbsoluteBoundingBox;

				// Four points, at the midpoints of the bottom, top, left and right sides of the
				// absolute bounds.
				this.CreateConnectionPoint(new global::Microsoft.VisualStudio.Modeling.Diagrams.PointD(rect.Center.X, rect.Bottom));
				this.CreateConnectionPoint(new global::Microsoft.VisualStudio.Modeling.Diagrams.PointD(rect.Center.X, rect.Top));
				this.CreateConnectionPoint(new global::Microsoft.VisualStudio.Modeling.Diagrams.PointD(rect.Left, rect.Center.Y));
				this.CreateConnectionPoint(new global::Microsoft.VisualStudio.Modeling.Diagrams.PointD(rect.Right, rect.Center.Y));
			}
		}
		#endregion
		#region Shape fixup
		/// <summary>
		/// Initialize ShapeFields for this shape.
		/// </summary>
		/// <param name="shapeFields">The shapeFields to be initialized.</param>
		protected override void InitializeShapeFields(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
		}
        /// <summary>
        /// Initializes all the decorator.
        /// </summary>
        /// <param name="shapeFields">The shape fields of this shape.</param>
        /// <param name="decorators">The decorators to be initialized.</param>
        protected override void InitializeDecorators(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields, global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);

			global::Microsoft.VisualStudio.Modeling.Diagrams.TextField textField;
			global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator;

			// The name label sits below the image and is hidden from accessibility tools.
			textField = new global::Microsoft.VisualStudio.Modeling.Diagrams.TextField("Name");
			textField.DefaultText = TeldeRaDomainModel.SingletonResourceManager.GetString("EndTerminateShapeNameDefaultText");
			textField.DefaultFocusable = true;

			textField.DefaultAutoSize = true;
			textField.AnchoringBehavior.MinimumHeightInLines = 1D;
			textField.AnchoringBehavior.MinimumWidthInCharacters = 1D;
			textField.DefaultAccessibleState = global::System.Windows.Forms.AccessibleStates.Invisible;

			decorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(
				textField,
				global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecoratorPosition.OuterBottomCenter, 
				global::Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);

			decorators.Add(decorator);
		}
		#region ResizeDecorators
		/// <summary>
		/// Generated by <b>Minimal</b> VSSDK Shape template.
		/// Re-position host shapes for IConnectable shapes when autosizing changes the shape size.
		/// If this code is not included, the diagram may require validation after an auto-sizing operation. 
		/// Although this code is not required, it is recommended for good performance.
		/// </summary>
		/// <param name="fixupState">Information about how this method is being called.</param>
		/// <param name="iteration">The iteration number (0 on the first iteration).</param>
		/// <param name="createdDuringViewFixup">Whether the shape was created during the view fixup.</param>
		public override void OnBoundsFixup (BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup)
		{
			base.OnBoundsFixup(fixupState, iteration, createdDuringViewFixup);

			// Reposition the decorators.
			if (iteration == 0)
			{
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

		#region Image support
		/// <summary>
		/// Get the image resource for the given property.
		/// </summary>
		/// <value>The image.</value>
		protected override Image Image
		{
			get
			{
				ResourceManager resourceManager = global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager;
				// The image is looked up by key on every read; none is cached here.
				return global::Microsoft.VisualStudio.Modeling.Diagrams.ImageHelper.GetImage(resourceManager.GetObject("EndTerminateShapeImage"));
			}
		}
		#endregion

	}
}
