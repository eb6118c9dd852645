using System.ComponentModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using DslDesign = global::Microsoft.VisualStudio.Modeling.Design; // Disambiguate from System.ComponentModel.Design

namespace Jalrevik.TeldeRa
{
	#region ConditionsReferencesEndEvents Domain Relationship

	/// <summary>
	/// Reference relationship between Conditions and EndEvent. Both roles are ZeroMany, so either
	/// side may have any number of links. The link itself carries a Description and two integer
	/// ids.
	/// </summary>
	[DslDesign::DisplayNameResource("Jalrevik.TeldeRa.ConditionsReferencesEndEvents.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("Jalrevik.TeldeRa.ConditionsReferencesEndEvents.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[DomainObjectId("961fc7d9-92c8-4ad6-8eea-c7b490422333")]
	[DomainRelationship()]
	public class ConditionsReferencesEndEvents : ElementLink
	{
		#region Domain Properties
		/// <summary>
		/// Returns Description.
		/// </summary>
		[DomainObjectId("3cd6887f-f0bc-4a98-afd2-0a65870ab5c4")]
		[DslDesign::DisplayNameResource("Jalrevik.TeldeRa.ConditionsReferencesEndEvents/Description.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("Jalrevik.TeldeRa.ConditionsReferencesEndEvents/Description.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public string Description
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.descriptionPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Every write goes through the handler rather than the field. This is how the
				// change reaches the store's events and undo. Writing descriptionPropertyStorage
				// directly would bypass both.
				global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents.DescriptionPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Starts as an empty string, not null, so readers of a new link get an empty description.
		/// </summary>
		private global::System.String descriptionPropertyStorage = string.Empty;
		/// <summary>
		/// Returns IdSttPetri.
		/// </summary>
		[DomainObjectId("4a510e52-3b11-45a7-8b2f-8d5da1dadd2f")]
		[Browsable(false)]
		[DslDesign::DisplayNameResource("Jalrevik.TeldeRa.ConditionsReferencesEndEvents/IdSttPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("Jalrevik.TeldeRa.ConditionsReferencesEndEvents/IdSttPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public int IdSttPetri
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.idSttPetriPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Routed through the handler so the change is seen by the store. Writing the field
				// directly would skip events and undo.
				global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents.IdSttPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Defaults to 0 until set.
		/// </summary>
		private int idSttPetriPropertyStorage;
		/// <summary>
		/// Returns IdSubProPetri.
		/// </summary>
		[DomainObjectId("bd1c61c4-40dc-4935-aaca-eaecfb4f134c")]
		[Browsable(false)]
		[DslDesign::DisplayNameResource("Jalrevik.TeldeRa.ConditionsReferencesEndEvents/IdSubProPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("Jalrevik.TeldeRa.ConditionsReferencesEndEvents/IdSubProPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public int IdSubProPetri
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.idSubProPetriPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Routed through the handler so the change is seen by the store. Writing the field
				// directly would skip events and undo.
				global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents.IdSubProPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Defaults to 0 until set.
		/// </summary>
		private int idSubProPetriPropertyStorage;

		#endregion
		#region Accessor properties
		/// <summary>
		/// Returns the target of the ConditionsReferencesEndEvents: ConditionsDomainRole.EndEvents relationship.
		/// </summary>
		[DomainObjectId("e37741b2-26e9-4cba-b1e6-220cfd1fd1f6")]
		[DomainRole(DomainRoleOrder.Source, PropertyName = "EndEvents", PropertyDisplayNameKey = "Jalrevik.TeldeRa.ConditionsReferencesEndEvents/Conditions.PropertyDisplayName", Multiplicity = Multiplicity.ZeroMany)]
		[Browsable(false)]
		[DslDesign::DisplayNameResource("Jalrevik.TeldeRa.ConditionsReferencesEndEvents/Conditions.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("Jalrevik.TeldeRa.ConditionsReferencesEndEvents/Conditions.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public virtual global::Jalrevik.TeldeRa.Conditions Conditions
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The role player is looked up in the store by role id on each access; there is no
				// cached field. It may be null while the link is being built or torn down.
				return (global::Jalrevik.TeldeRa.Conditions)DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents.ConditionsDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Reassigns the source end of this existing link inside the store. A transaction
				// is needed, as for any store change.
				DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents.ConditionsDomainRoleId, value);
			}
		}
		/// <summary>
		/// Returns the target of the ConditionsReferencesEndEvents: EndEventDomainRole.Condition relationship.
		/// </summary>
		[DomainObjectId("a26102f3-33a0-403c-a03b-9be6ac0063e3")]
		[DomainRole(DomainRoleOrder.Target, PropertyName = "Condition", PropertyDisplayNameKey = "Jalrevik.TeldeRa.ConditionsReferencesEndEvents/EndEvent.PropertyDisplayName", Multiplicity = Multiplicity.ZeroMany)]
		[Browsable(false)]
		[DslDesign::DisplayNameResource("Jalrevik.TeldeRa.ConditionsReferencesEndEvents/EndEvent.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("Jalrevik.TeldeRa.ConditionsReferencesEndEvents/EndEvent.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public virtual global::Jalrevik.TeldeRa.EndEvent EndEvent
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The role player is looked up in the store on each access; there is no cached
				// field.
				return (global::Jalrevik.TeldeRa.EndEvent)DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents.EndEventDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents.EndEventDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets a <see cref="global::Jalrevik.TeldeRa.Conditions"/> instance targetted by this ConditionsReferencesEndEvents instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Conditions> GetCondition(global::Jalrevik.TeldeRa.EndEvent element)
		{
			// A live view over the links at the EndEvent end. Adding to or removing from it
			// creates or deletes ConditionsReferencesEndEvents links.
			return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Conditions>(element, global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents.EndEventDomainRoleId);
		}

		/// <summary>
		/// Gets a <see cref="global::Jalrevik.TeldeRa.EndEvent"/> instance targetted by this ConditionsReferencesEndEvents instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.EndEvent> GetEndEvents(global::Jalrevik.TeldeRa.Conditions element)
		{
			// A live view at the Conditions end. Changing it creates or deletes links, so changes
			// require a transaction.
			return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.EndEvent>(element, global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents.ConditionsDomainRoleId);
		}
		#endregion
		#region Properties
		/// <summary>
		/// Returns DomainClassId for this relationship.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible")]
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x961fc7d9, 0x92c8, 0x4ad6, 0x8e, 0xea, 0xc7, 0xb4, 0x90, 0x42, 0x23, 0x33);

		/// <summary>
		/// DomainRole 'Conditions' (Source)
		/// DomainRole that this element plays in the ConditionsReferencesEndEvents domain relationship.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible")]
		public static readonly global::System.Guid ConditionsDomainRoleId = new global::System.Guid(0xe37741b2, 0x26e9, 0x4cba, 0xb1, 0xe6, 0x22, 0x0c, 0xfd, 0x1f, 0xd1, 0xf6);

		/// <summary>
		/// DomainRole 'EndEvent' (Target)
		/// DomainRole that this element plays in the ConditionsReferencesEndEvents domain relationship.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible")]
		public static readonly global::System.Guid EndEventDomainRoleId = new global::System.Guid(0xa26102f3, 0x33a0, 0x403c, 0xa0, 0x3b, 0x9b, 0xe6, 0xac, 0x00, 0x63, 0xe3);

		/// <summary>
		/// Domain Property 'Description' Id.
		/// </summary>
		public static readonly global::System.Guid DescriptionDomainPropertyId = new global::System.Guid(0x3cd6887f, 0xf0bc, 0x4a98, 0xaf, 0xd2, 0x0a, 0x65, 0x87, 0x0a, 0xb5, 0xc4);

		/// <summary>
		/// Domain Property 'IdSttPetri' Id.
		/// </summary>
		public static readonly global::System.Guid IdSttPetriDomainPropertyId = new global::System.Guid(0x4a510e52, 0x3b11, 0x45a7, 0x8b, 0x2f, 0x8d, 0x5d, 0xa1, 0xda, 0xdd, 0x2f);

		/// <summary>
		/// Domain Property 'IdSubProPetri' Id.
		/// </summary>
		public static readonly global::System.Guid IdSubProPetriDomainPropertyId = new global::System.Guid(0xbd1c61c4, 0x40dc, 0x4935, 0xaa, 0xca, 0xea, 0xec, 0xfb, 0x4f, 0x13, 0x4c);

		#endregion


		#region Handler classes
		/// <summary>
		/// One handler per domain property. It is a singleton with a private constructor, reached
		/// only through Instance. It binds the property id to the backing field and wraps each
		/// write in change notification.
		/// </summary>
		internal sealed class DescriptionPropertyHandler : DomainPropertyValueHandler<ConditionsReferencesEndEvents, global::System.String>
		{
			private DescriptionPropertyHandler()
			{
			}

			/// <summary>
			/// Gets a value that represents the property ID.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return ConditionsReferencesEndEvents.DescriptionDomainPropertyId; }
			}
			/// <summary>
			/// Gets the value of the property for the specified instance.
			/// </summary>
			/// <param name="element">The relationship instance whose property is to be retrieved.</param>
			/// <returns>The value of the property for the specified instance.</returns>
			public sealed override global::System.String GetValue(ConditionsReferencesEndEvents element)
			{
				// A null element throws ArgumentNullException instead of a NullReferenceException.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.descriptionPropertyStorage;
			}
			/// <summary>
			/// Sets the value of the property for the specified instance.
			/// </summary>
			/// <param name="element">The relationship instance whose property is to be set.</param>
			/// <param name="newValue">The value to set for the specified instance's property.</param>
			public sealed override void SetValue(ConditionsReferencesEndEvents element, global::System.String newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The current value is read through GetValue so the comparison below uses the same
				// path as readers.
				global::System.String oldValue = this.GetValue(element);
				// Nothing is raised when the new value equals the old one, so assigning the same
				// string again does not create undo or change events. String != compares by
				// content, so an equal copy also counts as unchanged.
				if (newValue != oldValue)
				{
					// ValueChanging must run before the field is written and ValueChanged after
					// it. Listeners and rules see the old and new values around the write in this
					// order, and the store records the change for undo. Reordering these steps
					// would break that contract.
					this.ValueChanging(element, oldValue, newValue);
					element.descriptionPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// A singleton instance of the property value handler.
			/// </summary>
			public static readonly DescriptionPropertyHandler Instance = new DescriptionPropertyHandler();

		}
		/// <summary>
		/// Singleton handler for IdSttPetri. It follows the same write rules as the Description
		/// handler.
		/// </summary>
		internal sealed class IdSttPetriPropertyHandler : DomainPropertyValueHandler<ConditionsReferencesEndEvents, int>
		{
			private IdSttPetriPropertyHandler()
			{
			}

			/// <summary>
			/// Gets a value that represents the property ID.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return ConditionsReferencesEndEvents.IdSttPetriDomainPropertyId; }
			}
			/// <summary>
			/// Gets the value of the property for the specified instance.
			/// </summary>
			/// <param name="element">The relationship instance whose property is to be retrieved.</param>
			/// <returns>The value of the property for the specified instance.</returns>
			public sealed override int GetValue(ConditionsReferencesEndEvents element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.idSttPetriPropertyStorage;
			}
			/// <summary>
			/// Sets the value of the property for the specified instance.
			/// </summary>
			/// <param name="element">The relationship instance whose property is to be set.</param>
			/// <param name="newValue">The value to set for the specified instance's property.</param>
			public sealed override void SetValue(ConditionsReferencesEndEvents element, int newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				int oldValue = this.GetValue(element);
				// Equal ints are skipped, so rewriting the current id raises no events and adds no
				// undo entry.
				if (newValue != oldValue)
				{
					// Changing, then the write, then Changed. The store relies on this order to
					// record the change and notify rules.
					this.ValueChanging(element, oldValue, newValue);
					element.idSttPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// A singleton instance of the property value handler.
			/// </summary>
			public static readonly IdSttPetriPropertyHandler Instance = new IdSttPetriPropertyHandler();

		}
		/// <summary>
		/// Singleton handler for IdSubProPetri. It follows the same write rules as the Description
		/// handler.
		/// </summary>
		internal sealed class IdSubProPetriPropertyHandler : DomainPropertyValueHandler<ConditionsReferencesEndEvents, int>
		{
			private IdSubProPetriPropertyHandler()
			{
			}

			/// <summary>
			/// Gets a value that represents the property ID.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return ConditionsReferencesEndEvents.IdSubProPetriDomainPropertyId; }
			}
			/// <summary>
			/// Gets the value of the property for the specified instance.
			/// </summary>
			/// <param name="element">The relationship instance whose property is to be retrieved.</param>
			/// <returns>The value of the property for the specified instance.</returns>
			public sealed override int GetValue(ConditionsReferencesEndEvents element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.idSubProPetriPropertyStorage;
			}
			/// <summary>
			/// Sets the value of the property for the specified instance.
			/// </summary>
			/// <param name="element">The relationship instance whose property is to be set.</param>
			/// <param name="newValue">The value to set for the specified instance's property.</param>
			public sealed override void SetValue(ConditionsReferencesEndEvents element, int newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				int oldValue = this.GetValue(element);
				// Equal ints are skipped, so rewriting the current id raises no events and adds no
				// undo entry.
				if (newValue != oldValue)
				{
					// Changing, then the write, then Changed. The store relies on this order to
					// record the change and notify rules.
					this.ValueChanging(element, oldValue, newValue);
					element.idSubProPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// A singleton instance of the property value handler.
			/// </summary>
			public static readonly IdSubProPetriPropertyHandler Instance = new IdSubProPetriPropertyHandler();

		}
		#endregion
		#region Constructor, domain model reflection
		/// <summary>
		/// ConditionsReferencesEndEvents domain relationship constructor.
		/// </summary>
		/// <param name="source">Source role player.</param>
		/// <param name="target">Target role player.</param>
		public ConditionsReferencesEndEvents(global::Jalrevik.TeldeRa.Conditions source, global::Jalrevik.TeldeRa.EndEvent target)
			: base((source != null) ? source.Partition : null, new RoleAssignment[] { new RoleAssignment(global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents.ConditionsDomainRoleId, source), new RoleAssignment(global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents.EndEventDomainRoleId, target) }, null)
		{
		}


		/// <summary>
		/// ConditionsReferencesEndEvents domain relationship constructor.
		/// </summary>
		public ConditionsReferencesEndEvents(Store store, params RoleAssignment[] roleAssignments)
			: base((store != null) ? store.DefaultPartition : null, roleAssignments,  null)
		{
		}

		/// <summary>
		/// ConditionsReferencesEndEvents domain relationship constructor.
		/// </summary>
		public ConditionsReferencesEndEvents(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base((store != null) ? store.DefaultPartition : null, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// ConditionsReferencesEndEvents domain relationship constructor.
		/// </summary>
		public ConditionsReferencesEndEvents(Partition partition, params RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments,  null)
		{
		}

		/// <summary>
		/// ConditionsReferencesEndEvents domain relationship constructor.
		/// </summary>
		public ConditionsReferencesEndEvents(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// Gets the ConditionsReferencesEndEvents links in which the given Conditions is the source.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents> GetLinksToEndEvents(global::Jalrevik.TeldeRa.Conditions conditionsInstance)
			{
			// A read-only snapshot of the links where conditionsInstance is the source.
			return DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents>(conditionsInstance, global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents.ConditionsDomainRoleId);
			}
		

		/// <summary>
		/// Gets the ConditionsReferencesEndEvents links in which the given EndEvent is the target.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents> GetLinksToCondition(global::Jalrevik.TeldeRa.EndEvent endEventInstance)
			{
			// A read-only snapshot of the links where endEventInstance is the target. This may
			// hold many links, since the role is ZeroMany.
			return DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents>(endEventInstance, global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents.EndEventDomainRoleId);
			}
		
		/// <summary>
		/// Gets the collection of ConditionsReferencesEndEvents instances where Conditions is the source.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents> GetLinks(global::Jalrevik.TeldeRa.Conditions source, global::Jalrevik.TeldeRa.EndEvent target)
		{
			// A new list is built each call, so the returned collection does not track later
			// changes.
			System.Collections.Generic.List<global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents> links = new System.Collections.Generic.List<global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents>();
			global::System.Collections.Generic.IList<global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents> elementLinks = DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents>(source, global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents.ConditionsDomainRoleId);
			foreach (global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents elementLink in elementLinks)
			{
				// The comparison calls Equals on target, so target must not be null. A null source
				// is passed straight to GetElementLinks, and what that does with it is up to the
				// modeling library.
				if (target.Equals(elementLink.EndEvent))
				{
					links.Add(elementLink);
				}
			}
			// The result is empty, not null, when no link matches.
			return links.AsReadOnly();
		}

		/// <summary>
		/// Gets an instance of ConditionsReferencesEndEvents where Conditions is the source.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents GetLink(global::Jalrevik.TeldeRa.Conditions source, global::Jalrevik.TeldeRa.EndEvent target)
		{
			global::System.Collections.Generic.IList<global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents> links = DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents>(source, global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents.ConditionsDomainRoleId);
			foreach (global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents link in links)
			{
				// Only the first matching link in store order is returned. This relationship
				// allows more than one link between the same pair, so further links to the same
				// end event are not reported. Use GetLinks to see them all.
				if (target.Equals(link.EndEvent))
				{
					return link;
				}
			}
			// Null when source has no link to target.
			return null;
		}
		#endregion
	}
	#endregion
	#region ActivitiesHasActivityEvents Domain Relationship

	/// <summary>
	/// Embedding relationship: an Activities owns its ActivityEvents. The target role propagates
	/// delete and copy, so deleting or copying an activity carries its events with it. Each event
	/// has exactly one owner.
	/// </summary>
	[DslDesign::DisplayNameResource("Jalrevik.TeldeRa.ActivitiesHasActivityEvents.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("Jalrevik.TeldeRa.ActivitiesHasActivityEvents.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[DomainObjectId("8ceaa83e-3cda-4c01-8668-288001c05087")]
	[DomainRelationship(IsEmbedding = true)]
	public class ActivitiesHasActivityEvents : ElementLink
	{
		#region Accessor properties
		/// <summary>
		/// Returns the target of the ActivitiesHasActivityEvents: .ActivityEvents relationship.
		/// </summary>
		[DomainObjectId("1986d459-d786-4e75-a8e0-87e9b7dd101a")]
		[DomainRole(DomainRoleOrder.Source, PropertyName = "ActivityEvents", PropertyDisplayNameKey = "Jalrevik.TeldeRa.ActivitiesHasActivityEvents/Activities.PropertyDisplayName", Multiplicity = Multiplicity.ZeroMany)]
		[Browsable(false)]
		[DslDesign::DisplayNameResource("Jalrevik.TeldeRa.ActivitiesHasActivityEvents/Activities.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("Jalrevik.TeldeRa.ActivitiesHasActivityEvents/Activities.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public virtual global::Jalrevik.TeldeRa.Activities Activities
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The role player is read from the store by role id on each access.
				return (global::Jalrevik.TeldeRa.Activities)DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents.ActivitiesDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents.ActivitiesDomainRoleId, value);
			}
		}
		/// <summary>
		/// Returns the target of the ActivitiesHasActivityEvents: .Activities relationship.
		/// </summary>
		[DomainObjectId("4b5a876c-d45a-4580-a249-1bf52a4093db")]
		[DomainRole(DomainRoleOrder.Target, PropertyName = "Activities", PropertyDisplayNameKey = "Jalrevik.TeldeRa.ActivitiesHasActivityEvents/ActivityEvent.PropertyDisplayName", PropagatesDelete = true, PropagatesCopy = true, Multiplicity = Multiplicity.One)]
		[Browsable(false)]
		[DslDesign::DisplayNameResource("Jalrevik.TeldeRa.ActivitiesHasActivityEvents/ActivityEvent.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("Jalrevik.TeldeRa.ActivitiesHasActivityEvents/ActivityEvent.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public virtual global::Jalrevik.TeldeRa.ActivityEvent ActivityEvent
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The role player is read from the store by role id on each access.
				return (global::Jalrevik.TeldeRa.ActivityEvent)DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents.ActivityEventDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Moving the event end of an embedding link changes which event is owned; the
				// store rules for embedding still apply.
				DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents.ActivityEventDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets a <see cref="global::Jalrevik.TeldeRa.ActivityEvent"/> instance targetted by this ActivitiesHasActivityEvents instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.ActivityEvent> GetActivityEvents(global::Jalrevik.TeldeRa.Activities element)
		{
			// A live collection of the owned events. Adding to it embeds a new event under this
			// activity; removing from it deletes the link.
			return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.ActivityEvent>(element, global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents.ActivitiesDomainRoleId);
		}

		/// <summary>
		/// Gets the <see cref="global::Jalrevik.TeldeRa.Activities"/> instance that owns the given element.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.Activities GetActivities(global::Jalrevik.TeldeRa.ActivityEvent element)
		{
			// The result is null when the event has no owning link. The as cast also gives null
			// rather than throwing if the linked element is not an Activities.
			return DomainRoleInfo.GetLinkedElement(element, global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents.ActivityEventDomainRoleId) as global::Jalrevik.TeldeRa.Activities;
		}

		/// <summary>
		/// Sets the <see cref="global::Jalrevik.TeldeRa.Activities"/> instance targetted by this ActivitiesHasActivityEvents instance.
		/// Will remove any existing relationships involving element as the target. If newActivities is not null, a new relationship is added with newActivities as the source of the relationship and element as the target.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetActivities(global::Jalrevik.TeldeRa.ActivityEvent element, global::Jalrevik.TeldeRa.Activities newActivities)
		{
			// Removes every existing ownership link of element first, then adds one from
			// newActivities if it is not null. Passing null therefore leaves the event with no
			// owner. As with any store change, this has to run inside a transaction.
			DomainRoleInfo.SetLinkedElement(element, global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents.ActivityEventDomainRoleId, newActivities);
		}
		#endregion
		#region Properties
		/// <summary>
		/// Returns DomainClassId for this relationship.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible")]
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x8ceaa83e, 0x3cda, 0x4c01, 0x86, 0x68, 0x28, 0x80, 0x01, 0xc0, 0x50, 0x87);

		/// <summary>
		/// DomainRole 'Activities' (Source)
		/// DomainRole that this element plays in the ActivitiesHasActivityEvents domain relationship.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible")]
		public static readonly global::System.Guid ActivitiesDomainRoleId = new global::System.Guid(0x1986d459, 0xd786, 0x4e75, 0xa8, 0xe0, 0x87, 0xe9, 0xb7, 0xdd, 0x10, 0x1a);

		/// <summary>
		/// DomainRole 'ActivityEvent' (Target)
		/// DomainRole that this element plays in the ActivitiesHasActivityEvents domain relationship.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible")]
		public static readonly global::System.Guid ActivityEventDomainRoleId = new global::System.Guid(0x4b5a876c, 0xd45a, 0x4580, 0xa2, 0x49, 0x1b, 0xf5, 0x2a, 0x40, 0x93, 0xdb);



		#endregion


		#region Constructor, domain model reflection
		/// <summary>
		/// ActivitiesHasActivityEvents domain relationship constructor.
		/// </summary>
		/// <param name="source">Source role player.</param>
		/// <param name="target">Target role player.</param>
		public ActivitiesHasActivityEvents(global::Jalrevik.TeldeRa.Activities source, global::Jalrevik.TeldeRa.ActivityEvent target)
			: base((source != null) ? source.Partition : null, new RoleAssignment[] { new RoleAssignment(global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents.ActivitiesDomainRoleId, source), new RoleAssignment(global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents.ActivityEventDomainRoleId, target) }, null)
		{
		}


		/// <summary>
		/// ActivitiesHasActivityEvents domain relationship constructor.
		/// </summary>
		public ActivitiesHasActivityEvents(Store store, params RoleAssignment[] roleAssignments)
			: base((store != null) ? store.DefaultPartition : null, roleAssignments,  null)
		{
		}

		/// <summary>
		/// ActivitiesHasActivityEvents domain relationship constructor.
		/// </summary>
		public ActivitiesHasActivityEvents(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base((store != null) ? store.DefaultPartition : null, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// ActivitiesHasActivityEvents domain relationship constructor.
		/// </summary>
		public ActivitiesHasActivityEvents(Partition partition, params RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments,  null)
		{
		}

		/// <summary>
		/// ActivitiesHasActivityEvents domain relationship constructor.
		/// </summary>
		public ActivitiesHasActivityEvents(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// Gets the ActivitiesHasActivityEvents links in which the given Activities is the source.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents> GetLinksToActivityEvents(global::Jalrevik.TeldeRa.Activities activitiesInstance)
			{
			// A read-only snapshot of all ownership links from activitiesInstance, empty when it
			// owns no events.
			return DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents>(activitiesInstance, global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents.ActivitiesDomainRoleId);
			}
		

		/// <summary>
		/// Gets the ActivitiesHasActivityEvents link in which the given ActivityEvent is the target, or null if there is none.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents GetLinkToActivities(global::Jalrevik.TeldeRa.ActivityEvent activityEventInstance)
			{
			global::System.Collections.Generic.IList<global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents> links = DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents>(activityEventInstance, global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents.ActivityEventDomainRoleId);
			// The ActivityEvent role has multiplicity One, so an event is expected to have at most
			// one owning link. An unparented event, such as one still being built or one whose
			// link was just deleted, has none, and null is returned instead of indexing an empty
			// list.
			if (links.Count == 0)
			{
				return null;
			}
			// Any further links beyond the first are ignored, since the role allows only one
			// owner.
			return  links[0];
			}
		
		/// <summary>
		/// Gets the collection of ActivitiesHasActivityEvents instances where Activities is the source.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents> GetLinks(global::Jalrevik.TeldeRa.Activities source, global::Jalrevik.TeldeRa.ActivityEvent target)
		{
			// A new list is built each call, so the returned collection does not track later
			// changes.
			System.Collections.Generic.List<global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents> links = new System.Collections.Generic.List<global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents>();
			global::System.Collections.Generic.IList<global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents> elementLinks = DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents>(source, global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents.ActivitiesDomainRoleId);
			foreach (global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents elementLink in elementLinks)
			{
				// The comparison calls Equals on target, so target must not be null. Every link
				// whose ActivityEvent equals target is collected, in the order the store returns
				// them.
				if (target.Equals(elementLink.ActivityEvent))
				{
					links.Add(elementLink);
				}
			}
			// The result is empty, not null, when no link matches.
			return links.AsReadOnly();
		}

		/// <summary>
		/// Gets an instance of ActivitiesHasActivityEvents where Activities is the source.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents GetLink(global::Jalrevik.TeldeRa.Activities source, global::Jalrevik.TeldeRa.ActivityEvent target)
		{
			global::System.Collections.Generic.IList<global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents> links = DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents>(source, global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents.ActivitiesDomainRoleId);
			foreach (global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents link in links)
			{
				// Only the first link that matches target is returned, or null when the event is
				// not owned by source. An event with another owner also gives null.
				if (target.Equals(link.ActivityEvent))
				{
					return link;
				}
			}
			// Null when target is not owned by source.
			return null;
		}


		#endregion
	}
	#endregion
}
