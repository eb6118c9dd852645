using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Element link from an Activities source to an OutputEntity target. The Activities role has
	/// Multiplicity One, so each activity is expected to reference at most one output entity. The
	/// OutputEntity role is ZeroMany, so one entity can be referenced by many activities. The role
	/// and property identifiers below must stay equal to the DomainObjectId strings in these
	/// attributes.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute]
	[Microsoft.VisualStudio.Modeling.DomainObjectId("1b309004-96a7-405c-94aa-0b85d0cf6160")]
	[System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	public class ActivitiesReferencesOutputEntity : ElementLink
	{	
		/// <summary>
		/// Constructor that takes a source and target and may be called from code to create instances
		/// </summary>
		public ActivitiesReferencesOutputEntity(Activities source, OutputEntity target)
			: base(source != null ? source.Partition : null,
				new RoleAssignment[] {
					new RoleAssignment(ActivitiesDomainRoleId, source),
					new RoleAssignment(OutputEntityDomainRoleId, target) },
				null)
		{
		}
		
		/// <summary>
		/// Constructor that takes a Role Assignments and may be called from code to create instances
		/// </summary>
		public ActivitiesReferencesOutputEntity(Store store, params RoleAssignment[] roleAssignments)
			: base(store != null ? store.DefaultPartition : null, roleAssignments, null)
		{
		}
		
		/// <summary>
		/// Constructor that takes a Role Assignments and Property Assignments and may be called from code to create instances
		/// </summary>
		public ActivitiesReferencesOutputEntity(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(store != null ? store.DefaultPartition : null, roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// Constructor that takes a Role Assignments and may be called from code to create instances
		/// </summary>
		public ActivitiesReferencesOutputEntity(Partition partition, params RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}
		
		/// <summary>
		/// Constructor that takes a Role Assignments and Property Assignments and may be called from code to create instances
		/// </summary>
		public ActivitiesReferencesOutputEntity(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#region Domain Role Properties
		/// <summary>
		/// This instance's Activities player
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("bbe92209-b8f2-4820-8123-42ea1fa46bbc")]
		[DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity/Activities.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity/Activities.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Source, PropertyName = "OutputEntity", PropertyDisplayNameKey = "Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity/Activities.PropertyDisplayName", Multiplicity = Multiplicity.One)]
		[Browsable(false)]
		public virtual Activities Activities
		{
			get
			{
				// The cast assumes the source role player is an Activities instance, which the
				// role id guarantees.
				return (Activities)DomainRoleInfo.GetRolePlayer(this, ActivitiesDomainRoleId);
			}
			set
			{
				// Reassigns the source of this existing link rather than creating a new link.
				DomainRoleInfo.SetRolePlayer(this, ActivitiesDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets the Activities linked to element through ActivitiesReferencesOutputEntity
		/// </summary>
		public static LinkedElementCollection<Activities> GetActivity(OutputEntity element)
		{
			// Lists every activity that references this entity, through the target role id.
			return new LinkedElementCollection<Activities>(element, OutputEntityDomainRoleId);
		}
		
		
		/// <summary>
		/// This instance's OutputEntity player
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("a5908fb4-e344-4ae0-be4a-130226412735")]
		[DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity/OutputEntity.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity/OutputEntity.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Target, PropertyName = "Activity", PropertyDisplayNameKey = "Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity/OutputEntity.PropertyDisplayName", Multiplicity = Multiplicity.ZeroMany)]
		public virtual OutputEntity OutputEntity
		{
			get
			{
				// Reads the target role player of this link.
				return (OutputEntity)DomainRoleInfo.GetRolePlayer(this, OutputEntityDomainRoleId);
			}
			set
			{
				// Points this link at a different output entity.
				DomainRoleInfo.SetRolePlayer(this, OutputEntityDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Returns the OutputEntity of element, if any, through a ActivitiesReferencesOutputEntity
		/// </summary>
		public static OutputEntity GetOutputEntity(Activities element)
		{
			// Returns null when the activity has no link, because the as cast yields null for a
			// missing element.
			return DomainRoleInfo.GetLinkedElement(element, ActivitiesDomainRoleId) as OutputEntity;
		}
		
		/// <summary>
		/// Sets the OutputEntity of element through a ActivitiesReferencesOutputEntity, by
		/// unlinking the previous OutputEntity, if any, and linking the new OutputEntity.
		/// </summary>
		public static void SetOutputEntity(Activities element, OutputEntity newOutputEntity)
		{
			// Replaces any existing link from this activity instead of adding a second one, which
			// keeps the single-entity rule.
			DomainRoleInfo.SetLinkedElement(element, ActivitiesDomainRoleId, newOutputEntity);
		}
		#endregion
		#region Domain Properties
		/// <summary>
		/// The store finds this relationship, its roles and its properties by these Guids, not by
		/// name. Each one must match its DomainObjectId string field for field. For example,
		/// 0x1b309004, 0x96a7, 0x405c, 0x94, 0xaa and so on reads back as
		/// "1b309004-96a7-405c-94aa-...". Changing one on either side breaks the lookup.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x1b309004, 0x96a7, 0x405c, 0x94, 0xaa, 0x0b, 0x85, 0xd0, 0xcf, 0x61, 0x60);
		/// <summary>
		/// Id of the source role. It is used by the constructors and by every helper that walks
		/// from an activity to its link.
		/// </summary>
		public static readonly global::System.Guid ActivitiesDomainRoleId = new global::System.Guid(0xbbe92209, 0xb8f2, 0x4820, 0x81, 0x23, 0x42, 0xea, 0x1f, 0xa4, 0x6b, 0xbc);
		/// <summary>
		/// Id of the target role. It is used to walk from an output entity back to the activities
		/// that reference it.
		/// </summary>
		public static readonly global::System.Guid OutputEntityDomainRoleId = new global::System.Guid(0xa5908fb4, 0xe344, 0x4ae0, 0xbe, 0x4a, 0x13, 0x02, 0x26, 0x41, 0x27, 0x35);
		/// <summary>
		/// Id that DescriptionPropertyHandler reports, matching the Description attribute
		/// "243845c0-0efc-437d-a7e9-9ed5be394ed0".
		/// </summary>
		public static readonly global::System.Guid DescriptionDomainPropertyId = new global::System.Guid(0x243845c0, 0x0efc, 0x437d, 0xa7, 0xe9, 0x9e, 0xd5, 0xbe, 0x39, 0x4e, 0xd0);
		
		/// <summary>
		/// Description domain property.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("243845c0-0efc-437d-a7e9-9ed5be394ed0")]
		[DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity/Description.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity/Description.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public string Description
		{
			get
			{
				// Reads go straight to the field, but writes go through the handler so that change
				// notifications are raised.
				return this.descriptionPropertyStorage;
			}
			set
			{
				// Always routes through the handler; assigning the field directly would skip the
				// change notifications.
				DescriptionPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// The backing field for the Description domain property.
		/// </summary>
		private string descriptionPropertyStorage = String.Empty;
		
		/// <summary>
		/// Domain Property Description Value Handler<br/>
		/// </summary>
		internal sealed class DescriptionPropertyHandler : Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ActivitiesReferencesOutputEntity, string>
		{
			/// <summary>
			/// Private Constructor
			/// </summary>
			private DescriptionPropertyHandler()
				: base()
			{
			}
			/// <summary>
			/// Ties this handler to the Description property id so the store routes its changes
			/// correctly.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				get
				{
					return DescriptionDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the singleton DescriptionPropertyHandler instance.
			/// </summary>
			public static readonly DescriptionPropertyHandler Instance = new DescriptionPropertyHandler();
			
			/// <summary>
			/// Gets the Description for the specified DomainProperty
			/// </summary>
			/// <param name="element">ActivitiesReferencesOutputEntity instance</param>
			/// <returns>The property value</returns>
			public sealed override string GetValue(ActivitiesReferencesOutputEntity element)
			{
				// A null element throws ArgumentNullException instead of failing when the field is
				// read.
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				return element.descriptionPropertyStorage;
			}
			
			/// <summary>
			/// Sets the Description for the specified DomainProperty
			/// </summary>
			/// <param name="element">ActivitiesReferencesOutputEntity instance</param>
			/// <param name="newValue">new value for the Description</param>
			public sealed override void SetValue(ActivitiesReferencesOutputEntity element, string newValue)
			{
				// A null element throws ArgumentNullException before any value is compared.
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				// Reads through GetValue so the comparison uses the same stored value that readers
				// see.
				string oldValue = GetValue(element);
				// Equal values return early, so no ValueChanging or ValueChanged notification is
				// raised. Setting the same description twice therefore records no change.
				if (newValue != oldValue)
				{
					// Order matters here. ValueChanging runs while the field still holds the old
					// value, the field is written next, and ValueChanged runs last with both
					// values.
					ValueChanging(element, oldValue, newValue);
					element.descriptionPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		/// <summary>
		/// Id for the hidden integer property IdSttPetri. It must match the attribute string
		/// "64731516-6c71-4b58-aad4-ffc11fe33131".
		/// </summary>
		public static readonly global::System.Guid IdSttPetriDomainPropertyId = new global::System.Guid(0x64731516, 0x6c71, 0x4b58, 0xaa, 0xd4, 0xff, 0xc1, 0x1f, 0xe3, 0x31, 0x31);
		
		/// <summary>
		/// IdSttPetri domain property.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("64731516-6c71-4b58-aad4-ffc11fe33131")]
		[DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity/IdSttPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity/IdSttPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Browsable(false)]
		public int IdSttPetri
		{
			get
			{
				// The value defaults to 0 until it is set, because the backing int field has no
				// initializer.
				return this.idSttPetriPropertyStorage;
			}
			set
			{
				IdSttPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// The backing field for the IdSttPetri domain property.
		/// </summary>
		private int idSttPetriPropertyStorage;
		/// <summary>
		/// Id for the hidden integer property IdSubProPetri. It must match the attribute string
		/// "cabf6dab-fa07-4193-af47-f635afd4c0df".
		/// </summary>
		public static readonly global::System.Guid IdSubProPetriDomainPropertyId = new global::System.Guid(0xcabf6dab, 0xfa07, 0x4193, 0xaf, 0x47, 0xf6, 0x35, 0xaf, 0xd4, 0xc0, 0xdf);
		
		/// <summary>
		/// IdSubProPetri domain property.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("cabf6dab-fa07-4193-af47-f635afd4c0df")]
		[DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity/IdSubProPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity/IdSubProPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Browsable(false)]
		public int IdSubProPetri
		{
			get
			{
				// The value defaults to 0 until it is set.
				return this.idSubProPetriPropertyStorage;
			}
			set
			{
				IdSubProPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// The backing field for the IdSubProPetri domain property.
		/// </summary>
		private int idSubProPetriPropertyStorage;
		#endregion
		#region Helper Methods
		/// <summary>
		/// Gets the first ActivitiesReferencesOutputEntity instance for which activitiesInstance is the Activities role player, or null if there is none
		/// </summary>
		public static ActivitiesReferencesOutputEntity GetLinkToOutputEntity(Activities activitiesInstance)
		{
			// Reads the links held in the source role. The multiplicity means this list should
			// hold at most one entry.
			IList<ActivitiesReferencesOutputEntity> links = DomainRoleInfo.GetElementLinks<ActivitiesReferencesOutputEntity>(activitiesInstance, ActivitiesDomainRoleId);
			// An activity with no output entity gives an empty list, and the method then returns
			// null rather than throwing.
			if (links.Count == 0)
			{
				return null;
			}
			// Only the first link is returned; any further entries are ignored.
			return links[0];
		}
		
		/// <summary>
		/// Gets all ActivitiesReferencesOutputEntity instances for which outputEntityInstance is the OutputEntity role player
		/// </summary>
		public static ReadOnlyCollection<ActivitiesReferencesOutputEntity> GetLinksToActivity(OutputEntity outputEntityInstance)
		{
			// Returns an empty collection when no activity references the entity.
			return DomainRoleInfo.GetElementLinks<ActivitiesReferencesOutputEntity>(outputEntityInstance, OutputEntityDomainRoleId);
		}
		
		/// <summary>
		/// Gets all ActivitiesReferencesOutputEntity instances for which source is the Activities role player
		/// and target is the OutputEntity role player
		/// </summary>
		public static ReadOnlyCollection<ActivitiesReferencesOutputEntity> GetLinks(Activities source, OutputEntity target)
		{
			// Matches are collected into a list so the caller gets a read-only snapshot.
			List<ActivitiesReferencesOutputEntity> retVal = new List<ActivitiesReferencesOutputEntity>();
			// The search starts from the source side, so its cost follows the number of links on
			// this one activity.
			IList<ActivitiesReferencesOutputEntity> links = DomainRoleInfo.GetElementLinks<ActivitiesReferencesOutputEntity>(source, ActivitiesDomainRoleId);
			foreach (ActivitiesReferencesOutputEntity link in links)
			{
				// Calls Equals on target, so target must not be null.
				if (target.Equals(link.OutputEntity))
				{
					retVal.Add(link);
				}
			}
			// Returns an empty read-only collection when nothing matches.
			return retVal.AsReadOnly();
		}
		/// <summary>
		/// Gets an ActivitiesReferencesOutputEntity instance for which source is the Activities role player
		/// and target is the OutputEntity role player
		/// </summary>
		/// <returns>null if no instance exists with the given combination</returns>
		public static ActivitiesReferencesOutputEntity GetLink(Activities source, OutputEntity target)
		{
			// Uses the same source-side walk as GetLinks but stops at the first match.
			IList<ActivitiesReferencesOutputEntity> links = DomainRoleInfo.GetElementLinks<ActivitiesReferencesOutputEntity>(source, ActivitiesDomainRoleId);
			foreach (ActivitiesReferencesOutputEntity link in links)
			{
				// target must not be null here either, because Equals is called on it.
				if (target.Equals(link.OutputEntity))
				{
					return link;
				}
			}
			// Reached when the activity has no link to this target, including when it has no links
			// at all.
			return null;
		}
		#endregion
		#region IdSttPetri Value Handler
		/// <summary>
		/// Domain Property IdSttPetri Value Handler<br/>
		/// </summary>
		internal sealed class IdSttPetriPropertyHandler : Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ActivitiesReferencesOutputEntity, int>
		{
			/// <summary>
			/// Private constructor
			/// </summary>
			private IdSttPetriPropertyHandler()
				: base()
			{
			}
			/// <summary>
			/// Ties this handler to the IdSttPetri property id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				get
				{
					return IdSttPetriDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the singleton IdSttPetriPropertyHandler instance.
			/// </summary>
			public static readonly IdSttPetriPropertyHandler Instance = new IdSttPetriPropertyHandler();
			
			/// <summary>
			/// Gets the IdSttPetri for the specified DomainProperty
			/// </summary>
			/// <param name="element">ActivitiesReferencesOutputEntity instance</param>
			/// <returns>The property value</returns>
			public sealed override int GetValue(ActivitiesReferencesOutputEntity element)
			{
				// A null element throws ArgumentNullException.
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				return element.idSttPetriPropertyStorage;
			}
			
			/// <summary>
			/// Sets the IdSttPetri for the specified DomainProperty
			/// </summary>
			/// <param name="element">ActivitiesReferencesOutputEntity instance</param>
			/// <param name="newValue">new value for the IdSttPetri</param>
			public sealed override void SetValue(ActivitiesReferencesOutputEntity element, int newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				int oldValue = GetValue(element);
				// Equal values skip both notifications, the same rule as Description.
				if (newValue != oldValue)
				{
					// The field is written only between ValueChanging and ValueChanged, so
					// observers see the old value first and the new value after.
					ValueChanging(element, oldValue, newValue);
					element.idSttPetriPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region IdSubProPetri Value Handler
		/// <summary>
		/// Domain Property IdSubProPetri Value Handler<br/>
		/// </summary>
		internal sealed class IdSubProPetriPropertyHandler : Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ActivitiesReferencesOutputEntity, int>
		{
			/// <summary>
			/// Private constructor
			/// </summary>
			private IdSubProPetriPropertyHandler()
				: base()
			{
			}
			/// <summary>
			/// Ties this handler to the IdSubProPetri property id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				get
				{
					return IdSubProPetriDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the singleton IdSubProPetriPropertyHandler instance.
			/// </summary>
			public static readonly IdSubProPetriPropertyHandler Instance = new IdSubProPetriPropertyHandler();
			
			/// <summary>
			/// Gets the IdSubProPetri for the specified DomainProperty
			/// </summary>
			/// <param name="element">ActivitiesReferencesOutputEntity instance</param>
			/// <returns>The property value</returns>
			public sealed override int GetValue(ActivitiesReferencesOutputEntity element)
			{
				// A null element throws ArgumentNullException.
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				return element.idSubProPetriPropertyStorage;
			}
			
			/// <summary>
			/// Sets the IdSubProPetri for the specified DomainProperty
			/// </summary>
			/// <param name="element">ActivitiesReferencesOutputEntity instance</param>
			/// <param name="newValue">new value for the IdSubProPetri</param>
			public sealed override void SetValue(ActivitiesReferencesOutputEntity element, int newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				int oldValue = GetValue(element);
				// Equal values skip both notifications, the same rule as Description.
				if (newValue != oldValue)
				{
					// The same ordering as the other handlers: Changing, then write, then Changed.
					ValueChanging(element, oldValue, newValue);
					element.idSubProPetriPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
	}
}
