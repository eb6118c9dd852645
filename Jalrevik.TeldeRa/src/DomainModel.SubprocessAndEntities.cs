using System;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Jalrevik.TeldeRa
{

	/// <summary>
	/// DomainModel TeldeRa.
	/// </summary>
	[CLSCompliant(true)]
	[DescriptionResource(@"Jalrevik.TeldeRa.Subprocess.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DomainObjectId("f88a940b-db11-4717-9eca-91ccb907547e")]
	[DisplayNameResource(@"Jalrevik.TeldeRa.Subprocess.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	public abstract class SubprocessBase : global::Jalrevik.TeldeRa.DesignerBPMNElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// SubprocessBase domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xf88a940b, 0xdb11, 0x4717, 0x9e, 0xca, 0x91, 0xcc, 0xb9, 0x07, 0x54, 0x7e);
		/// <summary>
		/// Initializes a new instance of <see cref="SubprocessBase"/>.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the instance is created.</param>
		protected SubprocessBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, propertyAssignments)
		{
		}
		#endregion
		#region HasConnectionsRemoved domain property code

		/// <summary>
		/// HasConnectionsRemoved domain property id.
		/// </summary>
		public static readonly global::System.Guid HasConnectionsRemovedDomainPropertyId = new global::System.Guid(0x8354c442, 0x415a, 0x4979, 0xac, 0x68, 0xe0, 0x2f, 0x01, 0x51, 0xf0, 0xe3);

		/// <summary>
		/// Storage for HasConnectionsRemoved
		/// </summary>
		private bool hasConnectionsRemovedPropertyStorage;

		/// <summary>
		/// Domain Property HasConnectionsRemoved
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[DomainObjectId("8354c442-415a-4979-ac68-e02f0151f0e3")]
		[DisplayNameResource(@"Jalrevik.TeldeRa.Subprocess/HasConnectionsRemoved.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource(@"Jalrevik.TeldeRa.Subprocess/HasConnectionsRemoved.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public bool HasConnectionsRemoved
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the backing field directly instead of going through the handler, so a get
				// never raises store events.
				return this.hasConnectionsRemovedPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// All writes go through the handler so the store sees the change, which is what
				// lets undo, redo and rules react to it.
				HasConnectionsRemovedPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Each domain property gets a singleton handler that the store looks up by property id;
		/// the private constructor keeps Instance as the only copy.
		/// </summary>
		internal sealed class HasConnectionsRemovedPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<SubprocessBase, bool>
		{
			private HasConnectionsRemovedPropertyHandler()
			{
			}
			#region Methods
			/// <summary>
			/// Gets the Id of the property represented by this property handler.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return SubprocessBase.HasConnectionsRemovedDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value of the property represented by this property handler.
			/// </summary>
			/// <param name="element">Element on which property is to be gotten.</param>
			/// <returns>Value of the property.</returns>
			public sealed override bool GetValue(SubprocessBase element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.hasConnectionsRemovedPropertyStorage;
			}
			/// <summary>
			/// Sets the value of the property represented by this property handler.
			/// </summary>
			/// <param name="element">Element on which property is to be set.</param>
			/// <param name="newValue">New value of the property.</param>
			public sealed override void SetValue(SubprocessBase element, bool newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The old value is read before anything changes, so the change events can report
				// both the value before and the value after.
				bool oldValue = this.GetValue(element);
				// Setting the same value again is a no-op and raises no events. Setting false on
				// an element that is already false leaves the store untouched.
				if (newValue != oldValue)
				{
					// ValueChanging must come before the field is written and ValueChanged after
					// it. Swapping them would hand listeners a state that does not match the
					// values they are given.
					this.ValueChanging(element, oldValue, newValue);
					element.hasConnectionsRemovedPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion
			/// <summary>
			/// Singleton property handler instance.
			/// </summary>
			public static readonly HasConnectionsRemovedPropertyHandler Instance = new HasConnectionsRemovedPropertyHandler();
		}
		#endregion
		#region Conditions domain role code

		/// <summary>
		/// Accessor for role Conditions
		/// </summary>
		public virtual global::Jalrevik.TeldeRa.Conditions Conditions
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Single-valued role: returns null when no link exists. The 'as' cast also gives
				// null if the linked element is not a Conditions.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Jalrevik.TeldeRa.SubprocessReferencesConditionsBase.SubprocessDomainRoleId) as global::Jalrevik.TeldeRa.Conditions;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Passing null removes the existing link. Passing an element replaces any previous
				// link in this role, so there is at most one.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Jalrevik.TeldeRa.SubprocessReferencesConditionsBase.SubprocessDomainRoleId, value);
			}
		}
		#endregion
		#region Activities domain role code

		/// <summary>
		/// Accessor for role Activities
		/// </summary>
		public virtual global::Jalrevik.TeldeRa.Activities Activities
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns null when the subprocess has no Activities link through this
				// relationship.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Jalrevik.TeldeRa.SubprocessReferencesActivitiesBase.SubprocessDomainRoleId) as global::Jalrevik.TeldeRa.Activities;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Jalrevik.TeldeRa.SubprocessReferencesActivitiesBase.SubprocessDomainRoleId, value);
			}
		}
		#endregion
		#region ConditionSubpro domain role code

		/// <summary>
		/// Accessor for role ConditionSubpro
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Conditions> ConditionSubpro
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// A new collection is built on every get. It is a live view over the links, so
				// adding or removing through it creates or deletes links in the store.
				return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Conditions>(this, global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditionsBase.SubproConditionDomainRoleId);
			}
		}
		#endregion
		#region ActSubpro domain role code

		/// <summary>
		/// Accessor for role ActSubpro
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Activities> ActSubpro
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Same live-view rule as ConditionSubpro. This one uses the SubproActivity role of
				// a separate relationship, so it is independent of the single Activities link
				// above.
				return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Activities>(this, global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivityBase.SubproActivityDomainRoleId);
			}
		}
		#endregion
		#region EndEvent domain role code

		/// <summary>
		/// Accessor for role EndEvent
		/// </summary>
		public virtual global::Jalrevik.TeldeRa.EndEvent EndEvent
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns null when no end event is linked.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Jalrevik.TeldeRa.SubprocessReferencesEndEventBase.SubprocessDomainRoleId) as global::Jalrevik.TeldeRa.EndEvent;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Jalrevik.TeldeRa.SubprocessReferencesEndEventBase.SubprocessDomainRoleId, value);
			}
		}
		#endregion
		#region TargetSubprocess domain role code

		/// <summary>
		/// Accessor for role TargetSubprocess
		/// </summary>
		public virtual global::Jalrevik.TeldeRa.Subprocess TargetSubprocess
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The accessor uses the source-side role id, so this subprocess is the source and
				// the returned element is its one target.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocessBase.SourceSubprocessDomainRoleId) as global::Jalrevik.TeldeRa.Subprocess;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning replaces this subprocess's single outgoing target link. Assigning null
				// removes it.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocessBase.SourceSubprocessDomainRoleId, value);
			}
		}
		#endregion
		#region SourceSubprocess domain role code

		/// <summary>
		/// Accessor for role SourceSubprocess
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Subprocess> SourceSubprocess
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This is the reverse side of TargetSubprocess. It lists every subprocess whose
				// target is this one, so the count can be zero or more.
				return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Subprocess>(this, global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocessBase.TargetSubprocessDomainRoleId);
			}
		}
		#endregion
	}
	/// <summary>
	/// DomainClass Subprocess.
	/// </summary>
	[CLSCompliant(true)]
	public class Subprocess : global::Jalrevik.TeldeRa.SubprocessBase
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Initializes a new instance of <see cref="Subprocess"/>.
		/// </summary>
		/// <param name="store">Store in which element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the instance is created.</param>
		public Subprocess(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="Subprocess"/>.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the instance is created.</param>
		public Subprocess(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, propertyAssignments)
		{
		}
		#endregion
	}

	/// <summary>
	/// DomainClass InputEntity.
	/// </summary>
	[CLSCompliant(true)]
	[DescriptionResource("Jalrevik.TeldeRa.InputEntity.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DomainObjectId("f11254b3-1093-4739-afce-6970b171f4cc")]
	[DisplayNameResource("Jalrevik.TeldeRa.InputEntity.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	public class InputEntity : global::Jalrevik.TeldeRa.DesignerBPMNElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// InputEntity domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xf11254b3, 0x1093, 0x4739, 0xaf, 0xce, 0x69, 0x70, 0xb1, 0x71, 0xf4, 0xcc);

		/// <summary>
		/// Initializes a new instance of <see cref="InputEntity"/>.
		/// </summary>
		/// <param name="store">Store in which element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the instance is created.</param>
		public InputEntity(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="InputEntity"/>.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the instance is created.</param>
		public InputEntity(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Activities domain role code

		/// <summary>
		/// Accessor for role Activities
		/// </summary>
		public virtual global::Jalrevik.TeldeRa.Activities Activities
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Single-valued role. Returns null when the input entity is not linked to any
				// Activities.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase.InputEntityDomainRoleId) as global::Jalrevik.TeldeRa.Activities;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase.InputEntityDomainRoleId, value);
			}
		}
		#endregion
	}
	/// <summary>
	/// DomainClass OutputEntity.
	/// </summary>
	[CLSCompliant(true)]
	[DescriptionResource("Jalrevik.TeldeRa.OutputEntity.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DomainObjectId("d5759e2a-f15c-47f5-a3d9-d25d9fc2abd0")]
	[DisplayNameResource("Jalrevik.TeldeRa.OutputEntity.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	public class OutputEntity : global::Jalrevik.TeldeRa.DesignerBPMNElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// OutputEntity domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xd5759e2a, 0xf15c, 0x47f5, 0xa3, 0xd9, 0xd2, 0x5d, 0x9f, 0xc2, 0xab, 0xd0);

		/// <summary>
		/// Initializes a new instance of <see cref="OutputEntity"/>.
		/// </summary>
		/// <param name="store">Store in which element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the instance is created.</param>
		public OutputEntity(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="OutputEntity"/>.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the instance is created.</param>
		public OutputEntity(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Activity domain role code

		/// <summary>
		/// Accessor for role Activity
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Activities> Activity
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// A live view over ActivitiesReferencesOutputEntity links. Several activities can
				// point at the same output entity.
				return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Activities>(this, global::Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity.OutputEntityDomainRoleId);
			}
		}
		#endregion
		#region Condition domain role code

		/// <summary>
		/// Accessor for role Condition
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Conditions> Condition
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// A live view over ConditionsReferencesOutputEntities links. It is empty when no
				// condition refers to this entity.
				return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Conditions>(this, global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.OutputEntityDomainRoleId);
			}
		}
		#endregion
	}
}
