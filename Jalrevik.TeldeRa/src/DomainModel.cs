/*
 * Defines two element-walker filters and one relationship type for a modeling store. Each filter
 * base fills a private dictionary with four domain role ids in its constructor, then answers the
 * walker by checking a role id against that set. The delete variant accepts every relationship and
 * filters only role players. The copy variant filters both relationships, by the role opposite the
 * source, and role players. The derived closure classes add nothing to their bases.
 * StartEventReferencesEndEvent links a StartEvent to an EndEvent, where each EndEvent can be
 * reached from many StartEvents; static helpers find the links and the linked elements, and three
 * attribute setters go through singleton handlers that raise change notifications only when a
 * value actually differs.
 */
using System;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Jalrevik.TeldeRa
{
	#region DeleteClosure class

	/// <summary>
	/// Walker filter whose answers depend only on the role ids that the constructor puts into
	/// DomainRoles. That dictionary is private and nothing else adds to it, so the set is fixed
	/// once construction ends, and a subclass can change behaviour only by overriding the two
	/// virtual methods.
	/// </summary>
	public class TeldeRaDeleteClosureBase : Microsoft.VisualStudio.Modeling.IElementVisitorFilter
	{
		/// <summary>
		/// Backing store for DomainRoles, keyed by role Guid. The stored value true is never read;
		/// only key presence, tested with Contains, matters. It stays null until first accessed
		/// through the property.
		/// </summary>
		private System.Collections.Specialized.HybridDictionary domainRoles;

		#region Constructor

		/// <summary>
		/// Registers the roles whose role players this filter votes Yes for. HybridDictionary.Add
		/// throws if the same Guid is added twice, so each id may appear only once in this list.
		/// </summary>
		public TeldeRaDeleteClosureBase()
		{
			// Each id is the role played by the element on the far side of its relationship
			// (ActivityEvent, Pools, DesignerBPMNElement, EndEvent), so a walk arriving through
			// that role reaches that element.
			this.DomainRoles.Add(ActivitiesHasActivityEvents.ActivityEventDomainRoleId, true);
			this.DomainRoles.Add(DesignerModelHasPools.PoolsDomainRoleId, true);
			this.DomainRoles.Add(PoolsHasDesignerBPMNElements.DesignerBPMNElementDomainRoleId, true);
			this.DomainRoles.Add(PoolsHasEndEvents.EndEventDomainRoleId, true);
		}

		#endregion

		/// <summary>
		/// Answers Yes for every relationship regardless of its arguments, so all links of a
		/// visited element are offered to the walker. The narrowing happens only in
		/// ShouldVisitRolePlayer.
		/// </summary>
		public virtual Microsoft.VisualStudio.Modeling.VisitorFilterResult ShouldVisitRelationship(Microsoft.VisualStudio.Modeling.ElementWalker walker, Microsoft.VisualStudio.Modeling.ModelElement sourceElement, Microsoft.VisualStudio.Modeling.DomainRoleInfo sourceRoleInfo, Microsoft.VisualStudio.Modeling.DomainRelationshipInfo domainRelationshipInfo, Microsoft.VisualStudio.Modeling.ElementLink targetRelationship)
		{
			return Microsoft.VisualStudio.Modeling.VisitorFilterResult.Yes;
		}

		/// <summary>
		/// Gives Yes when targetDomainRole's id is one of the registered four, otherwise DoNotCare,
		/// which gives no positive vote but does not itself say No. Example: reaching an EndEvent
		/// through PoolsHasEndEvents.EndEventDomainRoleId yields Yes, while reaching the same
		/// EndEvent through StartEventReferencesEndEvent.EndEventDomainRoleId yields DoNotCare,
		/// because that Guid is not registered.
		/// </summary>
		public virtual Microsoft.VisualStudio.Modeling.VisitorFilterResult ShouldVisitRolePlayer(Microsoft.VisualStudio.Modeling.ElementWalker walker, Microsoft.VisualStudio.Modeling.ModelElement sourceElement, Microsoft.VisualStudio.Modeling.ElementLink elementLink, Microsoft.VisualStudio.Modeling.DomainRoleInfo targetDomainRole, Microsoft.VisualStudio.Modeling.ModelElement targetRolePlayer)
		{
			// Checked first because the next step dereferences targetDomainRole.Id; the other
			// arguments are never read, so they may be null.
			if (targetDomainRole == null)
			{
				throw new global::System.ArgumentNullException("targetDomainRole");
			}

			// Lookup by Guid key only. HybridDictionary keeps a small set like these four entries
			// in a list and switches to a hashtable as it grows, so the check stays cheap.
			if (!this.DomainRoles.Contains(targetDomainRole.Id))
			{
				return Microsoft.VisualStudio.Modeling.VisitorFilterResult.DoNotCare;
			}
			else
			{
				return Microsoft.VisualStudio.Modeling.VisitorFilterResult.Yes;
			}
		}

		/// <summary>
		/// Creates the dictionary on first read, so the constructor's first Add creates it and
		/// every later read reuses the same instance; after construction it is never null.
		/// </summary>
		private System.Collections.Specialized.HybridDictionary DomainRoles
		{
			get
			{
				if (this.domainRoles == null)
				{
					this.domainRoles = new System.Collections.Specialized.HybridDictionary();
				}

				return this.domainRoles;
			}
		}
	}

	#endregion

	#region DeleteClosure class

	/// <summary>
	/// <para>Implements visitation for the Delete Closure.</para>
	/// <para>Delete Closure includes DesignerModelHasPools, PoolsHasEndEvents, ActivitiesHasActivityEvents and PoolsHasDesignerBPMNElements.</para>
	/// </summary>
	[global::System.CLSCompliant(true)]
	public class TeldeRaDeleteClosure : TeldeRaDeleteClosureBase, Microsoft.VisualStudio.Modeling.IElementVisitorFilter
	{
		/// <summary>
		/// Adds no members, so all filtering comes from TeldeRaDeleteClosureBase. Listing
		/// IElementVisitorFilter again changes nothing, since the base already implements it.
		/// </summary>
		public TeldeRaDeleteClosure()
			: base()
		{
		}
	}

	#endregion
	#region CopyClosure class

	/// <summary>
	/// Keeps its own dictionary of role ids, separate from the delete closure's, so editing one
	/// constructor does not affect the other.
	/// </summary>
	public class TeldeRaCopyClosureBase : Microsoft.VisualStudio.Modeling.IElementVisitorFilter
	{
		/// <summary>
		/// Used by key only, as in the delete closure: the values are ignored and Contains decides.
		/// </summary>
		private System.Collections.Specialized.HybridDictionary domainRoles;

		#region Constructor

		/// <summary>
		/// Fills the same four role ids as TeldeRaDeleteClosureBase. The two lists are independent
		/// and must be edited separately if they are to stay in step.
		/// </summary>
		public TeldeRaCopyClosureBase()
		{
			this.DomainRoles.Add(ActivitiesHasActivityEvents.ActivityEventDomainRoleId, true);
			this.DomainRoles.Add(DesignerModelHasPools.PoolsDomainRoleId, true);
			this.DomainRoles.Add(PoolsHasDesignerBPMNElements.DesignerBPMNElementDomainRoleId, true);
			this.DomainRoles.Add(PoolsHasEndEvents.EndEventDomainRoleId, true);
		}

		#endregion

		/// <summary>
		/// Unlike the delete closure, a copy also filters relationships: only links whose role
		/// opposite the source is registered are walked, and all others return DoNotCare.
		/// </summary>
		public virtual Microsoft.VisualStudio.Modeling.VisitorFilterResult ShouldVisitRelationship(Microsoft.VisualStudio.Modeling.ElementWalker walker, Microsoft.VisualStudio.Modeling.ModelElement sourceElement, Microsoft.VisualStudio.Modeling.DomainRoleInfo sourceRoleInfo, Microsoft.VisualStudio.Modeling.DomainRelationshipInfo domainRelationshipInfo, Microsoft.VisualStudio.Modeling.ElementLink targetRelationship)
		{
			// sourceRoleInfo is dereferenced below through OppositeDomainRole, so null is rejected
			// up front.
			if (sourceRoleInfo == null)
			{
				throw new global::System.ArgumentNullException("sourceRoleInfo");
			}

			// Tests the role opposite the one the source plays, that is, the role of the element
			// at the link's other end. Example: a Pool walking its PoolsHasEndEvents link has
			// EndEventDomainRoleId as the opposite role, which is registered, so the answer is
			// Yes. A StartEvent walking its StartEventReferencesEndEvent link meets that
			// relationship's own EndEvent role, a different Guid, and gets DoNotCare.
			if (!this.DomainRoles.Contains(sourceRoleInfo.OppositeDomainRole.Id))
			{
				return Microsoft.VisualStudio.Modeling.VisitorFilterResult.DoNotCare;
			}
			else
			{
				return Microsoft.VisualStudio.Modeling.VisitorFilterResult.Yes;
			}
		}

		/// <summary>
		/// Same rule as the delete closure's role-player check. For this filter to vote Yes on both
		/// the link step and the player step of a copy walk, the far-end role must be one of the
		/// registered four.
		/// </summary>
		public virtual Microsoft.VisualStudio.Modeling.VisitorFilterResult ShouldVisitRolePlayer(Microsoft.VisualStudio.Modeling.ElementWalker walker, Microsoft.VisualStudio.Modeling.ModelElement sourceElement, Microsoft.VisualStudio.Modeling.ElementLink elementLink, Microsoft.VisualStudio.Modeling.DomainRoleInfo targetDomainRole, Microsoft.VisualStudio.Modeling.ModelElement targetRolePlayer)
		{
			// Rejected early because targetDomainRole.Id is read below.
			if (targetDomainRole == null)
			{
				throw new global::System.ArgumentNullException("targetDomainRole");
			}

			if (!this.DomainRoles.Contains(targetDomainRole.Id))
			{
				return Microsoft.VisualStudio.Modeling.VisitorFilterResult.DoNotCare;
			}
			else
			{
				return Microsoft.VisualStudio.Modeling.VisitorFilterResult.Yes;
			}
		}

		/// <summary>
		/// Created lazily as in the delete closure; the constructor's first Add triggers it.
		/// </summary>
		private System.Collections.Specialized.HybridDictionary DomainRoles
		{
			get
			{
				if (this.domainRoles == null)
				{
					this.domainRoles = new System.Collections.Specialized.HybridDictionary();
				}

				return this.domainRoles;
			}
		}
	}

	#endregion

	#region CopyClosure class

	/// <summary>
	/// <para>Implements visitation for the Copy Closure.</para>
	/// <para>Copy Closure includes DesignerModelHasPools, PoolsHasEndEvents, ActivitiesHasActivityEvents and PoolsHasDesignerBPMNElements.</para>
	/// </summary>
	[global::System.CLSCompliant(true)]
	public class TeldeRaCopyClosure : TeldeRaCopyClosureBase, Microsoft.VisualStudio.Modeling.IElementVisitorFilter
	{
		/// <summary>
		/// Adds no members; its behaviour comes entirely from TeldeRaCopyClosureBase.
		/// </summary>
		public TeldeRaCopyClosure()
			: base()
		{
		}
	}

	#endregion
	#region Link class StartEventReferencesEndEvent

	/// <summary>
	/// Represents instances of the StartEventReferencesEndEvent relationship in the TeldeRa domain model.
	/// </summary>
	[DisplayNameResource("Jalrevik.TeldeRa.StartEventReferencesEndEvent.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DomainRelationship()]
	[DescriptionResource("Jalrevik.TeldeRa.StartEventReferencesEndEvent.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[DomainObjectId("a5fab3bc-fea9-435e-ae37-fb83e3e1493e")]
	public class StartEventReferencesEndEvent : Microsoft.VisualStudio.Modeling.ElementLink
	{

		#region Constructors, domain class and property Ids

		/// <summary>
		/// Domain Class Id for StartEventReferencesEndEvent.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xa5fab3bc, 0xfea9, 0x435e, 0xae, 0x37, 0xfb, 0x83, 0xe3, 0xe1, 0x49, 0x3e);
		/// <summary>
		/// Domain Role Id for StartEvent.
		/// </summary>
		public static readonly global::System.Guid StartEventDomainRoleId = new global::System.Guid(0x2383086f, 0x2885, 0x434f, 0xb8, 0x9e, 0x6f, 0x2e, 0x5d, 0xd8, 0x8d, 0xb6);
		/// <summary>
		/// Domain Role Id for EndEvent.
		/// </summary>
		public static readonly global::System.Guid EndEventDomainRoleId = new global::System.Guid(0xc4ef1e5c, 0x5b02, 0x48a8, 0x8c, 0x23, 0x39, 0xcb, 0x67, 0x66, 0x81, 0x35);
		/// <summary>
		/// Domain Property Id for Description.
		/// </summary>
		public static readonly global::System.Guid DescriptionDomainPropertyId = new global::System.Guid(0x5bea3ee3, 0x7eff, 0x4280, 0x95, 0x2b, 0x27, 0xfd, 0xd5, 0xd2, 0x9a, 0xc0);
		/// <summary>
		/// Domain Property Id for IdSttPetri.
		/// </summary>
		public static readonly global::System.Guid IdSttPetriDomainPropertyId = new global::System.Guid(0xf8ebf052, 0x1b65, 0x4f09, 0x97, 0x62, 0x21, 0xe2, 0x14, 0x12, 0xc6, 0x35);
		/// <summary>
		/// Domain Property Id for IdSubProPetri.
		/// </summary>
		public static readonly global::System.Guid IdSubProPetriDomainPropertyId = new global::System.Guid(0x0eff9d70, 0x1002, 0x4dd7, 0xb7, 0xec, 0x68, 0x88, 0xec, 0xad, 0x33, 0xeb);

		#endregion

		#region Constructor, domain relationship

		/// <summary>
		/// StartEventReferencesEndEvent domain relationship constructor.
		/// </summary>
		public StartEventReferencesEndEvent(StartEvent source, EndEvent target)
			: base((source != null ? source.Partition : null), new Microsoft.VisualStudio.Modeling.RoleAssignment[] { new Microsoft.VisualStudio.Modeling.RoleAssignment(StartEventReferencesEndEvent.StartEventDomainRoleId, source), new Microsoft.VisualStudio.Modeling.RoleAssignment(StartEventReferencesEndEvent.EndEventDomainRoleId, target) }, null)
		{
		}

		/// <summary>
		/// StartEventReferencesEndEvent domain relationship constructor.
		/// </summary>
		public StartEventReferencesEndEvent(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this((store != null ? store.DefaultPartition : null), roleAssignments, null)
		{
		}

		/// <summary>
		/// StartEventReferencesEndEvent domain relationship constructor.
		/// </summary>
		public StartEventReferencesEndEvent(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// StartEventReferencesEndEvent domain relationship constructor.
		/// </summary>
		public StartEventReferencesEndEvent(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// StartEventReferencesEndEvent domain relationship constructor.
		/// </summary>
		public StartEventReferencesEndEvent(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		#endregion

        #region StartEvent domain role

		/// <summary>
		/// Gets or sets the StartEvent in the StartEventReferencesEndEvent relationship.  
		/// The StartEvent instance is attached to each StartEventReferencesEndEvent that refers to a particular EndEvent.
		///   
		/// This role must be set when creating a StartEventReferencesEndEvent.
		/// </summary>
		[DescriptionResource("Jalrevik.TeldeRa.StartEventReferencesEndEvent/StartEvent.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Source, PropertyName = "EndEvent", PropertyDisplayNameKey = "Jalrevik.TeldeRa.StartEventReferencesEndEvent/StartEvent.PropertyDisplayName", Multiplicity = Multiplicity.One)]
		[DomainObjectId("2383086f-2885-434f-b89e-6f2e5dd88db6")]
		[DisplayNameResource("Jalrevik.TeldeRa.StartEventReferencesEndEvent/StartEvent.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public virtual StartEvent StartEvent
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// A direct cast, so a role player of another type raises InvalidCastException
				// instead of yielding null, unlike the as-cast in GetEndEvent.
				return (StartEvent)Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, StartEventReferencesEndEvent.StartEventDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Replaces the StartEvent end of this existing link through the store's role API
				// rather than a field, so the change is made inside the modeling store.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, StartEventReferencesEndEvent.StartEventDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets the StartEvent instances linked to the given EndEvent instance.
		/// </summary>
		/// <param name="element">The EndEvent element.</param>
		/// <returns>The LinkedElementCollection of StartEvent instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<StartEvent> GetStartEvents(EndEvent element)
		{
			// Wraps the links in which element plays the EndEvent role and exposes the StartEvents
			// at their other ends. The EndEvent role is ZeroMany, so the collection may be empty
			// or hold several entries.
			return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<StartEvent>(element, StartEventReferencesEndEvent.EndEventDomainRoleId);
		}

		#endregion
        #region EndEvent domain role

		/// <summary>
		/// Gets or sets the EndEvent in the StartEventReferencesEndEvent relationship.
		/// </summary>
		[DomainObjectId("c4ef1e5c-5b02-48a8-8c23-39cb67668135")]
		[DisplayNameResource("Jalrevik.TeldeRa.StartEventReferencesEndEvent/EndEvent.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[DomainRole(DomainRoleOrder.Target, PropertyName = "StartEvents", PropertyDisplayNameKey = "Jalrevik.TeldeRa.StartEventReferencesEndEvent/EndEvent.PropertyDisplayName", Multiplicity = Multiplicity.ZeroMany)]
		[DescriptionResource("Jalrevik.TeldeRa.StartEventReferencesEndEvent/EndEvent.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public virtual EndEvent EndEvent
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Direct cast, with the same consequence as in the StartEvent getter.
				return (EndEvent)Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, StartEventReferencesEndEvent.EndEventDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Moves this link to a different EndEvent through the store's role API.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, StartEventReferencesEndEvent.EndEventDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets the EndEvent linked to the given StartEvent instance.
		/// </summary>
		/// <param name="element">The StartEvent element.</param>
		/// <returns>The linked EndEvent, or null if there is none.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static EndEvent GetEndEvent(StartEvent element)
		{
			// Looks up from the StartEvent side, whose role has Multiplicity One, so a single
			// EndEvent is expected. The as-cast turns a result of any other type into null instead
			// of throwing.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, StartEventReferencesEndEvent.StartEventDomainRoleId) as EndEvent;
		}

		/// <summary>
		/// Sets the EndEvent linked to the given StartEvent instance.
		/// </summary>
		/// <param name="element">The StartEvent element.</param>
		/// <param name="newEndEvent">The EndEvent to link.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetEndEvent(StartEvent element, EndEvent newEndEvent)
		{
			// Works on the single-valued side: element plays the StartEvent role, declared with
			// Multiplicity One, and newEndEvent becomes its EndEvent.
			Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, StartEventReferencesEndEvent.StartEventDomainRoleId, newEndEvent);
		}

		#endregion

		#region Attribute properties

		/// <summary>
		/// Starts as String.Empty, so a new link reports an empty description rather than null.
		/// Writes reach it only through DescriptionPropertyHandler.SetValue.
		/// </summary>
		private string descriptionPropertyStorage = String.Empty;

		/// <summary>
		/// Attribute StartEventReferencesEndEvent.Description.
		/// </summary>
		[DomainObjectId("5bea3ee3-7eff-4280-952b-27fdd5d29ac0")]
		[DescriptionResource("Jalrevik.TeldeRa.StartEventReferencesEndEvent/Description.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.StartEventReferencesEndEvent/Description.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public string Description
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the field directly; only the setter goes through the handler.
				return this.descriptionPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				
				// Delegates to the handler so that ValueChanging and ValueChanged run around the
				// write; assigning the field directly would skip both. Setting the current value
				// does nothing.
				global::Jalrevik.TeldeRa.StartEventReferencesEndEvent.DescriptionPropertyHandler.Instance.SetValue(this, value);
				
			}
		}

		/// <summary>
		/// Defaults to 0 until set, and changes only through IdSttPetriPropertyHandler.
		/// </summary>
		private int idSttPetriPropertyStorage;

		/// <summary>
		/// Attribute StartEventReferencesEndEvent.IdSttPetri.
		/// </summary>
		[DomainObjectId("f8ebf052-1b65-4f09-9762-21e21412c635")]
		[global::System.ComponentModel.Browsable(false)]
		[DescriptionResource("Jalrevik.TeldeRa.StartEventReferencesEndEvent/IdSttPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.StartEventReferencesEndEvent/IdSttPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public int IdSttPetri
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Direct field read, bypassing the handler just as the Description getter does.
				return this.idSttPetriPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				
				// Takes the same handler route as Description. For example, setting 12 over 0
				// notifies with old 0 and new 12; setting 12 again is ignored.
				global::Jalrevik.TeldeRa.StartEventReferencesEndEvent.IdSttPetriPropertyHandler.Instance.SetValue(this, value);
				
			}
		}

		/// <summary>
		/// 64-bit storage that defaults to 0; unlike IdSttPetri, it holds values beyond int range.
		/// </summary>
		private long idSubProPetriPropertyStorage;

		/// <summary>
		/// Attribute StartEventReferencesEndEvent.IdSubProPetri.
		/// </summary>
		[DomainObjectId("0eff9d70-1002-4dd7-b7ec-6888ecad33eb")]
		[global::System.ComponentModel.Browsable(false)]
		[DescriptionResource("Jalrevik.TeldeRa.StartEventReferencesEndEvent/IdSubProPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.StartEventReferencesEndEvent/IdSubProPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public long IdSubProPetri
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.idSubProPetriPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				
				// Routed through IdSubProPetriPropertyHandler for the same changing, store and
				// changed sequence.
				global::Jalrevik.TeldeRa.StartEventReferencesEndEvent.IdSubProPetriPropertyHandler.Instance.SetValue(this, value);
				
			}
		}
		
		#endregion

		#region Link accessors
		/// <summary>
		/// Gets the StartEventReferencesEndEvent instance that points to the corresponding EndEvent instance associated with given StartEvent instance.
		/// </summary>
		/// <param name="startEventInstance">The StartEvent instance.</param>
		/// <returns>
		/// The StartEventReferencesEndEvent instance that refers to a particular EndEvent; or null if there is no corresponding EndEvent.
		/// </returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static StartEventReferencesEndEvent GetLinkToEndEvent(StartEvent startEventInstance)
		{
			// Collects every link in which startEventInstance plays the StartEvent role.
			global::System.Collections.Generic.IList<StartEventReferencesEndEvent> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<StartEventReferencesEndEvent>(startEventInstance, StartEventReferencesEndEvent.StartEventDomainRoleId);
			// Having no link means there is no EndEvent, so the method returns null rather than
			// throwing.
			if (links.Count == 0)
			{
				return null;
			}
			// Takes the first link. With the StartEvent role at Multiplicity One, a single link is
			// expected, and any further link would be ignored here.
			return links[0];
		}
		/// <summary>
		/// Gets a read-only collection of StartEventReferencesEndEvent instances that point to the given EndEvent instance.
		/// </summary>
		/// <param name="endEventInstance">The EndEvent instance.</param>
		/// <returns>A ReadOnlyCollection of StartEventReferencesEndEvent elements that refer to given EndEvent element.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<StartEventReferencesEndEvent> GetLinksToStartEvents(EndEvent endEventInstance)
		{
			// Returns the store's link list for the EndEvent role. Because that role is ZeroMany,
			// the list may hold zero, one or many links.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<StartEventReferencesEndEvent>(endEventInstance, StartEventReferencesEndEvent.EndEventDomainRoleId);
		}

		/// <summary>
		/// Gets all StartEventReferencesEndEvent instances that link the given StartEvent and EndEvent.
		/// </summary>
		/// <param name="source">The StartEvent instance.</param>
		/// <param name="target">The EndEvent instance.</param>
		/// <returns>The collection of links that link the given StartEvent and EndEvent instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<StartEventReferencesEndEvent> GetLinks(StartEvent source, EndEvent target)
		{
			// Builds a fresh list on each call, so the read-only view returned is not the store's
			// own link list.
			global::System.Collections.Generic.List<StartEventReferencesEndEvent> value = new global::System.Collections.Generic.List<StartEventReferencesEndEvent>();
			// Starts from all links of source and filters on their EndEvent end, since the same
			// pair may be linked more than once.
			global::System.Collections.Generic.IList<StartEventReferencesEndEvent> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<StartEventReferencesEndEvent>(source, StartEventReferencesEndEvent.StartEventDomainRoleId);
			foreach (StartEventReferencesEndEvent link in links)
			{
				// Equals is called on target, so target must be non-null whenever source has any
				// link. Links are matched by Equals, not by reference operator.
				if (target.Equals(link.EndEvent))
				{
					value.Add(link);
				}
			}
			// AsReadOnly wraps the list, so an empty result is an empty collection, never null.
			return value.AsReadOnly();
		}

		/// <summary>
		/// Gets a particular StartEventReferencesEndEvent instance that links the given source and target.
		/// </summary>
		/// <param name="source">The StartEvent instance.</param>
		/// <param name="target">The EndEvent instance.</param>
		/// <returns>StartEventReferencesEndEvent instance that links the given StartEvent and EndEvent instances. If there are more than one such link, return the first one</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static StartEventReferencesEndEvent GetLink(StartEvent source, EndEvent target)
		{
			// Performs the same scan as GetLinks but stops at the first match, so when duplicates
			// exist it returns the earliest link in the store's order.
			global::System.Collections.Generic.IList<StartEventReferencesEndEvent> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<StartEventReferencesEndEvent>(source, StartEventReferencesEndEvent.StartEventDomainRoleId);
			foreach (StartEventReferencesEndEvent link in links)
			{
				if (target.Equals(link.EndEvent))
				{
					return link;
				}
			}
			// Reached when no link from source ends at target.
			return null;
		}

		#endregion

		#region PropertyHandler classes

		/// <summary>
		/// DomainProperty Description value handler.
		/// </summary>
		internal sealed class DescriptionPropertyHandler : Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<StartEventReferencesEndEvent, string>
		{
			/// <summary>
			/// Singleton property value handler instance
			/// </summary>
			public static readonly StartEventReferencesEndEvent.DescriptionPropertyHandler Instance = new StartEventReferencesEndEvent.DescriptionPropertyHandler();

			/// <summary>
			/// Private, so Instance is the only object of this handler and every Description setter
			/// goes through it.
			/// </summary>
			private DescriptionPropertyHandler()
			{
			}

			/// <summary>
			/// Ties this handler to DescriptionDomainPropertyId, the same Guid declared on the
			/// class and in the property's DomainObjectId attribute.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return StartEventReferencesEndEvent.DescriptionDomainPropertyId;
				}
			}

			public sealed override string GetValue(StartEventReferencesEndEvent element)
			{
				// Rejected because the return statement reads a field of element.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.descriptionPropertyStorage;
			}

			/// <summary>
			/// The write pattern shared by all three handlers: read the old value, stop if it is
			/// equal, otherwise notify, store and notify.
			/// </summary>
			public sealed override void SetValue(StartEventReferencesEndEvent element, string newValue)
			{
				if (element == null) 
				{ 
					 throw new global::System.ArgumentNullException("element");
				}

				// Reads through GetValue, so the null check there also guards this path.
				string oldValue = this.GetValue(element);

				// String != compares contents ordinally, so assigning an equal string held in
				// another instance raises no events, while null and String.Empty count as
				// different.
				if (newValue != oldValue)
				{
					// Called before the field changes, so anything reacting to the change still
					// finds the old value in storage.
					this.ValueChanging(element, oldValue, newValue);
					// The only write to this field; the getter and GetValue only read it.
					element.descriptionPropertyStorage = newValue;
					// Raised after the write with both values, for example an old empty string and
					// the new text.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		/// <summary>
		/// DomainProperty IdSttPetri value handler.
		/// </summary>
		internal sealed class IdSttPetriPropertyHandler : Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<StartEventReferencesEndEvent, int>
		{
			/// <summary>
			/// Singleton property value handler instance
			/// </summary>
			public static readonly StartEventReferencesEndEvent.IdSttPetriPropertyHandler Instance = new StartEventReferencesEndEvent.IdSttPetriPropertyHandler();

			/// <summary>
			/// Private, so Instance is the single handler used by the IdSttPetri setter.
			/// </summary>
			private IdSttPetriPropertyHandler()
			{
			}

			/// <summary>
			/// Binds this handler to IdSttPetriDomainPropertyId.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return StartEventReferencesEndEvent.IdSttPetriDomainPropertyId;
				}
			}

			public sealed override int GetValue(StartEventReferencesEndEvent element)
			{
				// Null element is rejected because its field is read next.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.idSttPetriPropertyStorage;
			}

			public sealed override void SetValue(StartEventReferencesEndEvent element, int newValue)
			{
				if (element == null) 
				{ 
					 throw new global::System.ArgumentNullException("element");
				}

				int oldValue = this.GetValue(element);

				// Integer comparison: setting 7 over 7 does nothing, while changing 7 to 8 raises
				// changing(7, 8), stores 8, then raises changed(7, 8).
				if (newValue != oldValue)
				{
					// Runs before the store, while the field still holds the old number.
					this.ValueChanging(element, oldValue, newValue);
					element.idSttPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		/// <summary>
		/// DomainProperty IdSubProPetri value handler.
		/// </summary>
		internal sealed class IdSubProPetriPropertyHandler : Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<StartEventReferencesEndEvent, long>
		{
			/// <summary>
			/// Singleton property value handler instance
			/// </summary>
			public static readonly StartEventReferencesEndEvent.IdSubProPetriPropertyHandler Instance = new StartEventReferencesEndEvent.IdSubProPetriPropertyHandler();

			/// <summary>
			/// Private, so Instance is the single handler used by the IdSubProPetri setter.
			/// </summary>
			private IdSubProPetriPropertyHandler()
			{
			}

			/// <summary>
			/// Binds this handler to IdSubProPetriDomainPropertyId.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return StartEventReferencesEndEvent.IdSubProPetriDomainPropertyId;
				}
			}

			public sealed override long GetValue(StartEventReferencesEndEvent element)
			{
				// Null element is rejected because its field is read next.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.idSubProPetriPropertyStorage;
			}

			public sealed override void SetValue(StartEventReferencesEndEvent element, long newValue)
			{
				if (element == null) 
				{ 
					 throw new global::System.ArgumentNullException("element");
				}

				long oldValue = this.GetValue(element);

				// Comparison of long values, so a number such as 5000000000, outside int range, is
				// stored and compared exactly.
				if (newValue != oldValue)
				{
					// Notifies before the write, matching the order used by the other two
					// handlers.
					this.ValueChanging(element, oldValue, newValue);
					element.idSubProPetriPropertyStorage = newValue;
					// Raised only after the new long value is in storage.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}

		#endregion

	}
	#endregion
}
