using System;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;
namespace Jalrevik.TeldeRa
{
	#region ConditionsReferencesActivities domain class
	/// <summary>
	/// ConditionsReferencesActivities domain class.
	/// </summary>
	[CLSCompliant(true)]
	[DomainObjectId("8611eb22-d46b-48c8-aaad-1612c44b268f")]
	[DomainRelationship]
	[DisplayNameResource("Jalrevik.TeldeRa.ConditionsReferencesActivities.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Jalrevik.TeldeRa.ConditionsReferencesActivities.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	public class ConditionsReferencesActivities : ElementLink
	{
		#region Constructor, domain class Id
		/// <summary>
		/// ConditionsReferencesActivities domain relationship Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x8611eb22, 0xd46b,0x48c8,0xaa,0xad,0x16,0x12,0xc4,0x4b,0x26,0x8f);
		/// <summary>
		/// ConditionsReferencesActivities domain relationship constructor.
		/// </summary>
		public ConditionsReferencesActivities(Conditions source, Activities target)
			: base(source != null ? source.Partition : null, 
				new RoleAssignment[] {
				new RoleAssignment(ConditionDomainRoleId, source),
				new RoleAssignment(ActivititeDomainRoleId, target) },
				null)
		{}
		/// <summary>
		/// ConditionsReferencesActivities domain relationship constructor.
		/// </summary>
		public ConditionsReferencesActivities(Store store, params RoleAssignment[] roleAssignments)
			: this(store != null ? store.DefaultPartition : null, roleAssignments, null)
		{}
		/// <summary>
		/// ConditionsReferencesActivities domain relationship constructor.
		/// </summary>
		public ConditionsReferencesActivities(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartition : null, roleAssignments, propertyAssignments)
		{}
		/// <summary>
		/// ConditionsReferencesActivities domain relationship constructor.
		/// </summary>
		public ConditionsReferencesActivities(Partition partition, params RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{}
		/// <summary>
		/// ConditionsReferencesActivities domain relationship constructor.
		/// </summary>
		public ConditionsReferencesActivities(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{}
		#endregion
		#region Domain Role Ids
		/// <summary>
		/// "Condition" domain role Id.
		/// </summary>
		public static readonly Guid ConditionDomainRoleId = new Guid(0x0a69d006,0xf2db,0x435a,0xa2,0xb3,0x90,0xf6,0xe2,0x43,0x47,0x49);
		/// <summary>
		/// "Activitite" domain role Id.
		/// </summary>
		public static readonly Guid ActivititeDomainRoleId = new Guid(0xea7dc4c0,0x550d,0x4276,0xa6,0x90,0x7e,0xbf,0x42,0x9f,0x92,0xc6);
		#endregion
		#region Type properties
		/// <summary>
		/// Domain role instance property.
		/// </summary>
		[Browsable(false)]
		[DomainObjectId("0a69d006-f2db-435a-a2b3-90f6e2434749")]
		[DomainRole(DomainRoleOrder.Source, PropertyName="Activities", PropertyDisplayNameKey="Jalrevik.TeldeRa.ConditionsReferencesActivities/Condition.PropertyDisplayName", Multiplicity=Multiplicity.ZeroMany)]
		[DisplayNameResource("Jalrevik.TeldeRa.ConditionsReferencesActivities/Condition.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Jalrevik.TeldeRa.ConditionsReferencesActivities/Condition.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public virtual Conditions Condition
		{
			[DebuggerStepThrough]
			get
			{
				// The role player is cast to Conditions, the type this role is declared with in
				// the constructor's role assignments.
				return (Conditions)DomainRoleInfo.GetRolePlayer(this, ConditionDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				// Assigning a new role player moves this link to another condition. It does not
				// create a second link.
				DomainRoleInfo.SetRolePlayer(this, ConditionDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets a Conditions currently playing the Activities role.
		/// </summary>
		/// <param name="element">Element currently playing the opposite role of Activities.</param>
		/// <returns>Conditions instance.</returns>
		[DebuggerStepThrough]
		public static LinkedElementCollection<Conditions> GetCondition(Activities element)
		{
			// The collection is built on the Activitite role id because element plays that role.
			// The elements it holds are the Conditions at the opposite end of each link.
			return new LinkedElementCollection<Conditions>(element, ActivititeDomainRoleId);
		}
		/// <summary>
		/// Domain role instance property.
		/// </summary>
		[DomainObjectId("ea7dc4c0-550d-4276-a690-7ebf429f92c6")]
		[DomainRole(DomainRoleOrder.Target, PropertyName="Condition", PropertyDisplayNameKey="Jalrevik.TeldeRa.ConditionsReferencesActivities/Activitite.PropertyDisplayName", Multiplicity=Multiplicity.ZeroMany)]
		[DisplayNameResource("Jalrevik.TeldeRa.ConditionsReferencesActivities/Activitite.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Browsable(false)]
		[DescriptionResource("Jalrevik.TeldeRa.ConditionsReferencesActivities/Activitite.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public virtual Activities Activitite
		{
			[DebuggerStepThrough]
			get
			{
				// The role player is cast to Activities, matching the Activitite role assigned in
				// the constructor.
				return (Activities)DomainRoleInfo.GetRolePlayer(this, ActivititeDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				// Assigning reconnects this same link to another activity. The Condition end is
				// left as it was.
				DomainRoleInfo.SetRolePlayer(this, ActivititeDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets a Activities currently playing the Condition role.
		/// </summary>
		/// <param name="element">Element currently playing the opposite role of Condition.</param>
		/// <returns>Activities instance.</returns>
		[DebuggerStepThrough]
		public static LinkedElementCollection<Activities> GetActivities(Conditions element)
		{
			// Built on the Condition role id because element is the source. Its items are the
			// Activities at the target end of each link.
			return new LinkedElementCollection<Activities>(element, ConditionDomainRoleId);
		}
		#endregion
		#region Property Handlers
		/// <summary>
		/// Description domain property Id.
		/// </summary>
		public static readonly Guid DescriptionDomainPropertyId = new Guid(0x9a80ec7f,0xc364,0x4436,0x9a,0xba,0x14,0xaf,0xcc,0xc5,0x4b,0x94);
		/// <summary>
		/// Handler for Description domain property.
		/// </summary>
		internal sealed class DescriptionPropertyHandler : DomainPropertyValueHandler<ConditionsReferencesActivities, string>
		{
			/// <summary>
			/// Private Constructor.
			/// </summary>
			private DescriptionPropertyHandler()
				: base()
			{
			}
			/// <summary>
			/// Handler instance.
			/// </summary>
			public static readonly DescriptionPropertyHandler Instance = new DescriptionPropertyHandler();
			/// <summary>
			/// Gets Id of the property whose value is handled by this handler.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return DescriptionDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets value of Description domain property for instance related to given ConditionsReferencesActivities instance.
			/// </summary>
			/// <param name="element">Instance of ConditionsReferencesActivities whose property value is to be returned.</param>
			/// <returns>Current value of the Description domain property.</returns>
			public sealed override string GetValue(ConditionsReferencesActivities element)
			{
				// The guard runs before the field access, so a null element gives
				// ArgumentNullException rather than NullReferenceException.
				if(element == null)
				{
					throw new ArgumentNullException("element");
				}
				// Reads the backing field directly. It starts as string.Empty, so a new link's
				// description is empty rather than null.
				return element.descriptionPropertyStorage;
			}
			/// <summary>
			/// Sets new value of Description domain property for instance related to given ConditionsReferencesActivities instance.
			/// </summary>
			/// <param name="element">Instance of ConditionsReferencesActivities whose property value is to be set.</param>
			/// <param name="newValue">New value of for the Description domain property.</param>
			public sealed override void SetValue(ConditionsReferencesActivities element, string newValue)
			{
				// Checked first so that no notification is raised for a null element.
				if(element == null)
				{
					throw new ArgumentNullException("element");
				}
				// The old value is read through the handler rather than the field, so the
				// comparison uses the same value any caller of GetValue would see.
				string oldValue = GetValue(element);
				// When the value is unchanged, nothing is stored and neither ValueChanging nor
				// ValueChanged is raised. Assigning the same description twice therefore leaves no
				// change for store rules or undo. For strings, != compares contents, so an equal
				// but separate string also counts as unchanged.
				if (newValue != oldValue)
				{
					// ValueChanging must run while the field still holds the old value, and
					// ValueChanged only after the write. Swapping these three lines would hand
					// listeners a state that does not match the old and new values they are given.
					ConditionsReferencesActivities.DescriptionPropertyHandler.Instance.ValueChanging(element, oldValue, newValue);
					// This field is written only here, between the two notifications. Writing the
					// field anywhere else would skip the change events.
					element.descriptionPropertyStorage = newValue;
					ConditionsReferencesActivities.DescriptionPropertyHandler.Instance.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		/// <summary>
		/// Backing field for Description domain property.
		/// </summary>
		private string descriptionPropertyStorage = string.Empty;
		/// <summary>
		/// Domain property instance property.
		/// </summary>
		[DisplayNameResource("Jalrevik.TeldeRa.ConditionsReferencesActivities/Description.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Jalrevik.TeldeRa.ConditionsReferencesActivities/Description.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("9a80ec7f-c364-4436-9aba-14afccc54b94")]
		public string Description
		{
			[DebuggerStepThrough]
			get
			{
				return descriptionPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// The setter goes through the handler so the equality check and both notifications
				// apply. The getter above reads the field directly, because reading raises
				// nothing.
				ConditionsReferencesActivities.DescriptionPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// IdSttPetri domain property Id.
		/// </summary>
		public static readonly Guid IdSttPetriDomainPropertyId = new Guid(0x9316cf39,0x7530,0x47df,0x9e,0xde,0x2c,0x93,0x40,0x0f,0x72,0xd6);
		/// <summary>
		/// Handler for IdSttPetri domain property.
		/// </summary>
		internal sealed class IdSttPetriPropertyHandler : DomainPropertyValueHandler<ConditionsReferencesActivities, int>
		{
			/// <summary>
			/// Private Constructor.
			/// </summary>
			private IdSttPetriPropertyHandler()
				: base()
			{
			}
			/// <summary>
			/// Handler instance.
			/// </summary>
			public static readonly IdSttPetriPropertyHandler Instance = new IdSttPetriPropertyHandler();
			/// <summary>
			/// Gets Id of the property whose value is handled by this handler.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return IdSttPetriDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets value of IdSttPetri domain property for instance related to given ConditionsReferencesActivities instance.
			/// </summary>
			/// <param name="element">Instance of ConditionsReferencesActivities whose property value is to be returned.</param>
			/// <returns>Current value of the IdSttPetri domain property.</returns>
			public sealed override int GetValue(ConditionsReferencesActivities element)
			{
				// Same null guard as the Description handler.
				if(element == null)
				{
					throw new ArgumentNullException("element");
				}
				// The backing field is an int with no initializer, so it reads 0 until set.
				return element.idSttPetriPropertyStorage;
			}
			/// <summary>
			/// Sets new value of IdSttPetri domain property for instance related to given ConditionsReferencesActivities instance.
			/// </summary>
			/// <param name="element">Instance of ConditionsReferencesActivities whose property value is to be set.</param>
			/// <param name="newValue">New value of for the IdSttPetri domain property.</param>
			public sealed override void SetValue(ConditionsReferencesActivities element, int newValue)
			{
				if(element == null)
				{
					throw new ArgumentNullException("element");
				}
				// Same pattern as Description. Both values are ints, so != is a plain numeric
				// comparison, and setting the current value again, for example 0 on a new link,
				// raises no events.
				int oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					// Notification order matters here as well: ValueChanging comes before the
					// field is written and ValueChanged after it.
					ConditionsReferencesActivities.IdSttPetriPropertyHandler.Instance.ValueChanging(element, oldValue, newValue);
					element.idSttPetriPropertyStorage = newValue;
					ConditionsReferencesActivities.IdSttPetriPropertyHandler.Instance.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		/// <summary>
		/// Backing field for IdSttPetri domain property.
		/// </summary>
		private int idSttPetriPropertyStorage;
		/// <summary>
		/// Domain property instance property.
		/// </summary>
		[Browsable(false)]
		[DisplayNameResource("Jalrevik.TeldeRa.ConditionsReferencesActivities/IdSttPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Jalrevik.TeldeRa.ConditionsReferencesActivities/IdSttPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("9316cf39-7530-47df-9ede-2c93400f72d6")]
		public int IdSttPetri
		{
			[DebuggerStepThrough]
			get
			{
				return idSttPetriPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// Routed through the handler so change notifications fire. The field starts at 0
				// until it is assigned.
				ConditionsReferencesActivities.IdSttPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// IdSubProPetri domain property Id.
		/// </summary>
		public static readonly Guid IdSubProPetriDomainPropertyId = new Guid(0x0be3197f,0x77ea,0x46a1,0xbe,0xed,0x17,0x44,0x27,0xe4,0xab,0x9b);
		/// <summary>
		/// Handler for IdSubProPetri domain property.
		/// </summary>
		internal sealed class IdSubProPetriPropertyHandler : DomainPropertyValueHandler<ConditionsReferencesActivities, int>
		{
			/// <summary>
			/// Private Constructor.
			/// </summary>
			private IdSubProPetriPropertyHandler()
				: base()
			{
			}
			/// <summary>
			/// Handler instance.
			/// </summary>
			public static readonly IdSubProPetriPropertyHandler Instance = new IdSubProPetriPropertyHandler();
			/// <summary>
			/// Gets Id of the property whose value is handled by this handler.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return IdSubProPetriDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets value of IdSubProPetri domain property for instance related to given ConditionsReferencesActivities instance.
			/// </summary>
			/// <param name="element">Instance of ConditionsReferencesActivities whose property value is to be returned.</param>
			/// <returns>Current value of the IdSubProPetri domain property.</returns>
			public sealed override int GetValue(ConditionsReferencesActivities element)
			{
				if(element == null)
				{
					throw new ArgumentNullException("element");
				}
				// Returns the raw field, which is 0 until assigned.
				return element.idSubProPetriPropertyStorage;
			}
			/// <summary>
			/// Sets new value of IdSubProPetri domain property for instance related to given ConditionsReferencesActivities instance.
			/// </summary>
			/// <param name="element">Instance of ConditionsReferencesActivities whose property value is to be set.</param>
			/// <param name="newValue">New value of for the IdSubProPetri domain property.</param>
			public sealed override void SetValue(ConditionsReferencesActivities element, int newValue)
			{
				if(element == null)
				{
					throw new ArgumentNullException("element");
				}
				// Same guard as the other handlers: only a real change in the int stores a value
				// and raises events.
				int oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					// ValueChanging comes before the field write and ValueChanged after it. Keep
					// this order.
					ConditionsReferencesActivities.IdSubProPetriPropertyHandler.Instance.ValueChanging(element, oldValue, newValue);
					element.idSubProPetriPropertyStorage = newValue;
					ConditionsReferencesActivities.IdSubProPetriPropertyHandler.Instance.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		/// <summary>
		/// Backing field for IdSubProPetri domain property.
		/// </summary>
		private int idSubProPetriPropertyStorage;
		/// <summary>
		/// Domain property instance property.
		/// </summary>
		[Browsable(false)]
		[DisplayNameResource("Jalrevik.TeldeRa.ConditionsReferencesActivities/IdSubProPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Jalrevik.TeldeRa.ConditionsReferencesActivities/IdSubProPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("0be3197f-77ea-46a1-beed-174427e4ab9b")]
		public int IdSubProPetri
		{
			[DebuggerStepThrough]
			get
			{
				return idSubProPetriPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// Routed through the handler like the other domain properties. The backing field
				// defaults to 0.
				ConditionsReferencesActivities.IdSubProPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		/// <summary>
		/// Support for class-scope version of GetLinksToActivities Method
		/// </summary>
		/// <returns> Linkedcollection object containing ConditionsReferencesActivities objects where the target is an instance of Conditions as the source role player </returns>			
		[DebuggerStepThrough]
		public static ReadOnlyCollection<ConditionsReferencesActivities> GetLinksToActivities(Conditions conditionInstance)
		{
			// Returns the links where conditionInstance plays the Condition role, that is, the
			// links leading from it to its activities.
			return DomainRoleInfo.GetElementLinks<ConditionsReferencesActivities>(conditionInstance, ConditionDomainRoleId);
		}
		/// <summary>
		/// Support for class-scope version of GetLinksToCondition Method
		/// </summary>
		/// <returns> Linkedcollection object containing ConditionsReferencesActivities objects where the target is an instance of Activities as the source role player </returns>			
		[DebuggerStepThrough]
		public static ReadOnlyCollection<ConditionsReferencesActivities> GetLinksToCondition(Activities activititeInstance)
		{
			// Returns the links where activititeInstance plays the Activitite role, that is, the
			// links arriving at it from conditions.
			return DomainRoleInfo.GetElementLinks<ConditionsReferencesActivities>(activititeInstance, ActivititeDomainRoleId);
		}
		/// <summary>
		/// Support for class-scope version of GetLinks Method where role player is source role player
		/// </summary>
		/// <returns> Linkedcollection object containing ConditionsReferencesActivities objects where the target role playeris mapped role player </returns>			
		[DebuggerStepThrough]
		public static ReadOnlyCollection<ConditionsReferencesActivities> GetLinks(Conditions source,Activities target)
		{
			// The result is a new list filled at call time. Links added or removed later are not
			// reflected in it.
			List<ConditionsReferencesActivities> returnedLinkedElements = new List<ConditionsReferencesActivities>();
			IList<ConditionsReferencesActivities> links = DomainRoleInfo.GetElementLinks<ConditionsReferencesActivities>(source, ConditionDomainRoleId);
			foreach (ConditionsReferencesActivities link in links)
			{
				// Each candidate's Activitite is passed to Equals on target. A link whose target
				// role is unset therefore just fails to match. Both roles allow many links, so the
				// same pair can appear more than once.
				if (target.Equals(link.Activitite))
				{
					returnedLinkedElements.Add(link);
				}
			}
			// Only a read-only view of this call's own list is returned. It is empty, not null,
			// when no link joins the pair.
			return returnedLinkedElements.AsReadOnly();
		}
		/// <summary>
		/// Support for class-scope version of GetLink Method where role player is source role player
		/// </summary>
		/// <returns> ConditionsReferencesActivities objects where the target role playeris mapped role player </returns>			
		[DebuggerStepThrough]
		public static ConditionsReferencesActivities GetLink(Conditions source,Activities target)
		{
			// Walks the same source-side links as GetLinks, but stops at the first match.
			IList<ConditionsReferencesActivities> links = DomainRoleInfo.GetElementLinks<ConditionsReferencesActivities>(source, ConditionDomainRoleId);
			foreach (ConditionsReferencesActivities link in links)
			{
				// Because both roles allow many links, several links can join the same pair. In
				// that case this returns whichever comes first in the source's link order.
				if (target.Equals(link.Activitite))
				{
					return link;
				}
			}
			// Null means no link joins this source and target. Callers must check for it before
			// use.
			return null;
		}
	}
	#endregion // ConditionsReferencesActivities domain class
}
