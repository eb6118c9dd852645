namespace Jalrevik.TeldeRa
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Collections.ObjectModel;
	using global::System.Diagnostics;
	using global::System.Diagnostics.CodeAnalysis;
	using global::System.ComponentModel;
	using global::Microsoft.VisualStudio.Modeling;
	using global::Microsoft.VisualStudio.Modeling.Design;
	using global::Microsoft.VisualStudio.Modeling.Diagrams;
	using global::Microsoft.VisualStudio.Modeling.Design.Serialization;
	using global::Microsoft.VisualStudio.Modeling.Validation;
	#region StartEventReferencesActivitiesBase
	/// <summary>
	/// Represents the DomainRelationship from many StartEvent elements to at most one Activities element.
	/// </summary>
	[DomainRelationshipAttribute]
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesActivities.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesActivities.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("16b233a6-4035-4e0f-8704-bcb78c2a1aea")]
	public abstract class StartEventReferencesActivitiesBase : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain class Id

		/// <summary>
		/// DomainClass StartEventReferencesActivities was defined by the user by adding a DomainRelationship. This domain class represents the relationship.
		/// </summary>
		protected StartEventReferencesActivitiesBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// Domain Class Id for StartEventReferencesActivities
		/// A domain relationship instnace represents a relationship like StartEventReferencesActivities that was defined by the user.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x16b233a6, 0x4035, 0x4e0f, 0x87, 0x4, 0xbc, 0xb7, 0x8c, 0x2a, 0x1a, 0xea);
		#endregion
		#region Role StartEvent

		/// <summary>
		/// The Id of the Role that should be played by instances of StartEvent.
		/// </summary>
		public static readonly global::System.Guid StartEventDomainRoleId = new global::System.Guid(0xe2be210e, 0x1944, 0x4012, 0xbc, 0xac, 0x5c, 0xce, 0x33, 0xd, 0xa2, 0x12);

		/// <summary>
		/// Gets the StartEvent role player.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="Activities", PropertyDisplayNameKey="Jalrevik.TeldeRa.StartEventReferencesActivities/StartEvent.PropertyDisplayName", Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesActivities/StartEvent.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesActivities/StartEvent.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("e2be210e-1944-4012-bcac-5cce330da212")]
		public virtual global::Jalrevik.TeldeRa.StartEvent StartEvent
		{
			[DebuggerStepThrough]
			get
			{
				// The role id is reached through the derived class, but it is the same static
				// field declared above, so both resolve to one role.
				return (global::Jalrevik.TeldeRa.StartEvent)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.StartEventReferencesActivities.StartEventDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.StartEventReferencesActivities.StartEventDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets a collection of the StartEvent instances that the specified Activities instance element is related to, via StartEventReferencesActivities.
		/// </summary>
		[DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.StartEvent> GetStartEvents(global::Jalrevik.TeldeRa.Activities element)
		{
			// Each call wraps the Activities element in a new collection. It reads the element's
			// links through the ActivitiesDomainRoleId role, so it reflects links added or removed
			// later.
			return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.StartEvent>(element, global::Jalrevik.TeldeRa.StartEventReferencesActivities.ActivitiesDomainRoleId);
		}
		#endregion
		#region Role Activities

		/// <summary>
		/// The Id of the Role that should be played by instances of Activities.
		/// </summary>
		public static readonly global::System.Guid ActivitiesDomainRoleId = new global::System.Guid(0xa92c9a5d, 0xcaed, 0x4215, 0x81, 0xef, 0x34, 0xd5, 0x46, 0x3b, 0x12, 0x4a);

		/// <summary>
		/// Gets the Activities role player.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesActivities/Activities.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesActivities/Activities.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="StartEvents", PropertyDisplayNameKey="Jalrevik.TeldeRa.StartEventReferencesActivities/Activities.PropertyDisplayName", Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("a92c9a5d-caed-4215-81ef-34d5463b124a")]
		public virtual global::Jalrevik.TeldeRa.Activities Activities
		{
			[DebuggerStepThrough]
			get
			{
				// The cast assumes the store only ever puts an Activities element in this role.
				return (global::Jalrevik.TeldeRa.Activities)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.StartEventReferencesActivities.ActivitiesDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.StartEventReferencesActivities.ActivitiesDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets the role player of StartEventReferencesActivities from the specified RolePlayer instance element.
		/// </summary>
		[DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.Activities GetActivities(global::Jalrevik.TeldeRa.StartEvent element)
		{
			// The "as" cast gives null when the start event has no link, so callers must handle a
			// null result.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, Jalrevik.TeldeRa.StartEventReferencesActivities.StartEventDomainRoleId) as global::Jalrevik.TeldeRa.Activities;
		}
		/// <summary>
		/// Sets the role player of StartEventReferencesActivities of the specified RolePlayer instance element.
		/// </summary>
		[DebuggerStepThrough]
		public static void SetActivities(global::Jalrevik.TeldeRa.StartEvent element, global::Jalrevik.TeldeRa.Activities newActivities)
		{
			// The start event's role has multiplicity ZeroOne, so this sets that single link
			// instead of adding a second one.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Jalrevik.TeldeRa.StartEventReferencesActivities.StartEventDomainRoleId, newActivities);
		}
		#endregion
		#region Properties
		#region Description

		/// <summary>
		/// DomainProperty Id for Description.
		/// StartEventReferencesActivities.Description was defined by the user by adding a DomainProperty.
		/// </summary>
		public static readonly global::System.Guid DescriptionDomainPropertyId = new global::System.Guid(0xa19f1f6, 0xecee, 0x4fb8, 0x93, 0x64, 0x37, 0x4f, 0xcb, 0x3a, 0xf9, 0x85);
		/// <summary>
		/// Gets or sets the value of Description.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("0a19f1f6-ecee-4fb8-9364-374fcb3af985")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesActivities/Description.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesActivities/Description.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public string Description
		{
			[DebuggerStepThrough]
			get
			{
				// The getter reads the backing field directly. Only the setter goes through the
				// handler, so reads raise no events.
				return this.descriptionPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// Writes go through the handler so that change notifications fire. Assigning the
				// field directly would bypass them.
				DescriptionPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region IdSttPetri

		/// <summary>
		/// DomainProperty Id for IdSttPetri.
		/// StartEventReferencesActivities.IdSttPetri was defined by the user by adding a DomainProperty.
		/// </summary>
		public static readonly global::System.Guid IdSttPetriDomainPropertyId = new global::System.Guid(0xa0e39c2e, 0x5682, 0x4222, 0xb3, 0x43, 0x8a, 0xdf, 0x44, 0x2f, 0xc9, 0xc3);
		/// <summary>
		/// Gets or sets the value of IdSttPetri.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("a0e39c2e-5682-4222-b343-8adf442fc9c3")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesActivities/IdSttPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesActivities/IdSttPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public int IdSttPetri
		{
			[DebuggerStepThrough]
			get
			{
				return this.idSttPetriPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// Writes go through the handler so that change notifications fire. Assigning the
				// field directly would bypass them.
				IdSttPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region IdSubProPetri

		/// <summary>
		/// DomainProperty Id for IdSubProPetri.
		/// StartEventReferencesActivities.IdSubProPetri was defined by the user by adding a DomainProperty.
		/// </summary>
		public static readonly global::System.Guid IdSubProPetriDomainPropertyId = new global::System.Guid(0x254c8168, 0xbc4d, 0x4b93, 0xb1, 0x98, 0x6d, 0x80, 0x64, 0x55, 0xaf, 0x57);
		/// <summary>
		/// Gets or sets the value of IdSubProPetri.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("254c8168-bc4d-4b93-b198-6d806455af57")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesActivities/IdSubProPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesActivities/IdSubProPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public int IdSubProPetri
		{
			[DebuggerStepThrough]
			get
			{
				return this.idSubProPetriPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// Writes go through the handler so that change notifications fire. Assigning the
				// field directly would bypass them.
				IdSubProPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region PropertyHandler classes

		/// <summary>
		/// DomainProperty Description.
		/// </summary>
		internal sealed class DescriptionPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<StartEventReferencesActivitiesBase, string>
		{
			/// <summary>
			/// Private constructor for singleton "Instance" pattern.
			/// </summary>
			private DescriptionPropertyHandler() { }
			/// <summary>
			/// Singleton instance.
			/// </summary>
			public static readonly DescriptionPropertyHandler Instance = new DescriptionPropertyHandler();

			/// <summary>
			/// Describes which domain property this handler operates over.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return DescriptionDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value of the backing field for the specified domain element.
			/// </summary>
			public sealed override string GetValue(StartEventReferencesActivitiesBase element)
			{
				// The element must not be null. The check runs before the field is read, so a null
				// element gives ArgumentNullException rather than NullReferenceException.
				if (element == null) throw new ArgumentNullException("element");
				return element.descriptionPropertyStorage;
			}
			/// <summary>
			/// Sets a new value in the backing field for the specified domain element.
			/// </summary>
			public sealed override void SetValue(StartEventReferencesActivitiesBase element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				// The old value is read through GetValue, which repeats the null check, so both
				// paths reject a null element the same way.
				string oldValue = GetValue(element);
				// String != compares contents ordinally, so null and the empty string count as
				// different values. Setting either one when the other is stored raises change
				// events.
				if (newValue != oldValue)
				{
					// ValueChanging must run before the field is written, because it receives the
					// old value while that value is still stored. ValueChanged runs only after the
					// write.
					ValueChanging(element, oldValue, newValue);
					element.descriptionPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		/// <summary>
		/// DomainProperty IdSttPetri.
		/// </summary>
		internal sealed class IdSttPetriPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<StartEventReferencesActivitiesBase, int>
		{
			/// <summary>
			/// Private constructor for singleton "Instance" pattern.
			/// </summary>
			private IdSttPetriPropertyHandler() { }
			/// <summary>
			/// Singleton instance.
			/// </summary>
			public static readonly IdSttPetriPropertyHandler Instance = new IdSttPetriPropertyHandler();

			/// <summary>
			/// Describes which domain property this handler operates over.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return IdSttPetriDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value of the backing field for the specified domain element.
			/// </summary>
			public sealed override int GetValue(StartEventReferencesActivitiesBase element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.idSttPetriPropertyStorage;
			}
			/// <summary>
			/// Sets a new value in the backing field for the specified domain element.
			/// </summary>
			public sealed override void SetValue(StartEventReferencesActivitiesBase element, int newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				int oldValue = GetValue(element);
				// When the new value equals the stored one, nothing is written and no change
				// events are raised. For example, setting 5 over 5 does nothing.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.idSttPetriPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		/// <summary>
		/// DomainProperty IdSubProPetri.
		/// </summary>
		internal sealed class IdSubProPetriPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<StartEventReferencesActivitiesBase, int>
		{
			/// <summary>
			/// Private constructor for singleton "Instance" pattern.
			/// </summary>
			private IdSubProPetriPropertyHandler() { }
			/// <summary>
			/// Singleton instance.
			/// </summary>
			public static readonly IdSubProPetriPropertyHandler Instance = new IdSubProPetriPropertyHandler();

			/// <summary>
			/// Describes which domain property this handler operates over.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return IdSubProPetriDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value of the backing field for the specified domain element.
			/// </summary>
			public sealed override int GetValue(StartEventReferencesActivitiesBase element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.idSubProPetriPropertyStorage;
			}
			/// <summary>
			/// Sets a new value in the backing field for the specified domain element.
			/// </summary>
			public sealed override void SetValue(StartEventReferencesActivitiesBase element, int newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				int oldValue = GetValue(element);
				// When the new value equals the stored one, nothing is written and no change
				// events are raised. For example, setting 0 on a fresh link does nothing.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.idSubProPetriPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region Backing fields
		/// <summary>
		/// The int properties start at 0 until set.
		/// </summary>
		private int idSttPetriPropertyStorage;
		private int idSubProPetriPropertyStorage;
		/// <summary>
		/// Description starts as the empty string, not null. A new link therefore reports "" until
		/// it is assigned.
		/// </summary>
		private string descriptionPropertyStorage = string.Empty;
		#endregion
		#endregion
		#region Factory methods
		/// <summary>
		/// Gets the StartEventReferencesActivities link of the specified StartEvent instance element, or null if there is none.
		/// </summary>
		[DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.StartEventReferencesActivities GetLinkToActivities(global::Jalrevik.TeldeRa.StartEvent startEventInstance)
		{
			// The start event's role has multiplicity ZeroOne, so this list holds at most one
			// link.
			IList<global::Jalrevik.TeldeRa.StartEventReferencesActivities> links = DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.StartEventReferencesActivities>(startEventInstance, StartEventDomainRoleId);
			// An unlinked start event yields an empty list, and the method returns null rather
			// than throwing.
			if (links.Count == 0)
			{
				return null;
			}
			return links[0];
		}
		/// <summary>
		/// Gets a collection of the StartEventReferencesActivities links of the specified Activities instance element.
		/// </summary>
		[DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.StartEventReferencesActivities> GetLinksToStartEvents(global::Jalrevik.TeldeRa.Activities activitiesInstance)
		{
			// An Activities element with no start events gives an empty collection, not null.
			return DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.StartEventReferencesActivities>(activitiesInstance, ActivitiesDomainRoleId);
		}
		/// <summary>
		/// Gets a collection of instances of StartEventReferencesActivities that have the specified model element as source and target instances of the elements that this link is targeted at.
		/// </summary>
		[DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.StartEventReferencesActivities> GetLinks(global::Jalrevik.TeldeRa.StartEvent source, global::Jalrevik.TeldeRa.Activities target)
		{
			var relatedLinks = new List<global::Jalrevik.TeldeRa.StartEventReferencesActivities>();
			// The search only covers links from the source side. An Activities element linked only
			// from other start events is never matched.
			IList<global::Jalrevik.TeldeRa.StartEventReferencesActivities> allLinks = DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.StartEventReferencesActivities>(source, StartEventDomainRoleId);
			foreach (global::Jalrevik.TeldeRa.StartEventReferencesActivities link in allLinks)
			{
				// The comparison calls Equals on target, so a null target throws
				// NullReferenceException whenever the source has at least one link. With no links,
				// the loop body never runs and no exception occurs.
				if (target.Equals(link.Activities))
				{
					relatedLinks.Add(link);
				}
			}
			// The result wraps a list built on each call. With no matching link it is an empty
			// collection, never null.
			return relatedLinks.AsReadOnly();
		}
		/// <summary>
		/// Gets instance of StartEventReferencesActivities from the specified source and target instances.
		/// </summary>
		[DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.StartEventReferencesActivities GetLink(global::Jalrevik.TeldeRa.StartEvent source, global::Jalrevik.TeldeRa.Activities target)
		{
			// Under ZeroOne this loop sees at most one link, so the first match is the only
			// possible match.
			IList<global::Jalrevik.TeldeRa.StartEventReferencesActivities> allLinks = DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.StartEventReferencesActivities>(source, StartEventDomainRoleId);
			foreach (global::Jalrevik.TeldeRa.StartEventReferencesActivities link in allLinks)
			{
				// The comparison calls Equals on target, so a null target throws
				// NullReferenceException when the source has a link.
				if (target.Equals(link.Activities))
				{
					return link;
				}
			}
			// Null means no link joins this source to this target. This includes a source linked
			// to a different Activities element.
			return null;
		}
		#endregion
	}
	#endregion
}
