namespace Jalrevik.TeldeRa
{
	#region DesignerModelHasPools domain relationship
	
	/// <summary>
	/// Embedding relationship in which a DesignerModel owns its Pools. The role Ids below are what
	/// the Store uses to find each end, so changing them breaks lookups and any saved files that
	/// refer to them.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute(IsEmbedding = true)]
	[Microsoft.VisualStudio.Modeling.DomainObjectId("f69b22e2-b097-4bb5-be09-bb5b780fb8e8")] // DomainRelationshipId of DesignerModelHasPools
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModelHasPools.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModelHasPools.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class DesignerModelHasPools : Microsoft.VisualStudio.Modeling.ElementLink
	{
		/// <summary>
		/// DomainRelationship DomainClass DesignerModelHasPools.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xf69b22e2,0xb097,0x4bb5,0xbe,0x09,0xbb,0x5b,0x78,0x0f,0xb8,0xe8);

		/// <summary>
		/// Implements DomainModel.GetDomainRelationship().
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public new static Microsoft.VisualStudio.Modeling.DomainRelationshipInfo GetDomainRelationship(Microsoft.VisualStudio.Modeling.Store store)
		{
			// Looks the relationship metadata up by type. This depends on the domain model that
			// declares the relationship being loaded in the Store.
			return store.DomainDataDirectory.GetDomainRelationship(typeof(DesignerModelHasPools));
		}
		
		/// <summary>
		/// Constructor for creating a link in a partition.
		/// </summary>
		/// <param name="partition">Partition where link is created</param>
		/// <param name="roleAssignments">RoleAssignments for new link</param>
		public DesignerModelHasPools(Microsoft.VisualStudio.Modeling.Partition partition, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
            : 
            base(partition, roleAssignments)
		{
		}
		
		/// <summary>
		/// Constructor for creating a link in a partition.
		/// </summary>
		/// <param name="partition">Partition where link is created</param>
		/// <param name="roleAssignments">RoleAssignments for new link</param>
		/// <param name="propertyAssignments">PropertyAssignments for new link</param>
		public DesignerModelHasPools(Microsoft.VisualStudio.Modeling.Partition partition, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : 
            base(partition, roleAssignments, propertyAssignments)
		{
		}
		
		/// <summary>
		/// Constructor for creating a link in a partition.
		/// </summary>
		/// <param name="store">Store where link is created</param>
		/// <param name="roleAssignments">RoleAssignments for new link</param>
		public DesignerModelHasPools(Microsoft.VisualStudio.Modeling.Store store, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
            : 
            base((store != null ? store.DefaultPartition : null), roleAssignments)
		{
		}
		
		/// <summary>
		/// Constructor for creating a link in a partition.
		/// </summary>
		/// <param name="store">Store where link is created</param>
		/// <param name="roleAssignments">RoleAssignments for new link</param>
		/// <param name="propertyAssignments">PropertyAssignments for new link</param>
		public DesignerModelHasPools(Microsoft.VisualStudio.Modeling.Store store, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : 
            base((store != null ? store.DefaultPartition : null), roleAssignments, propertyAssignments)
		{
		}
		
		/// <summary>
		/// Constructor for creating a link in a partition.
		/// </summary>
		/// <param name="source">DomainRoleInfo for Source role</param>
		/// <param name="target">DomainRoleInfo for Target role</param>
		public DesignerModelHasPools(global::Jalrevik.TeldeRa.DesignerModel source, global::Jalrevik.TeldeRa.Pools target)
            : 
            base((source != null ? source.Partition : null), 
                new Microsoft.VisualStudio.Modeling.RoleAssignment(DesignerModelDomainRoleId, source), 
                new Microsoft.VisualStudio.Modeling.RoleAssignment(PoolsDomainRoleId, target))
		{
		}
			
		#region DesignerModelDomainRole domain role
        
		/// <summary>
		/// DomainRole DesignerModel.
		/// </summary>
		public static readonly global::System.Guid DesignerModelDomainRoleId = new global::System.Guid(0x00d46eea,0x1e6e,0x49ec,0xa3,0x3e,0x41,0x3e,0x94,0xea,0xb7,0x91);
		
		[Microsoft.VisualStudio.Modeling.DomainObjectId("00d46eea-1e6e-49ec-a33e-413e94eab791")]
		[Microsoft.VisualStudio.Modeling.DomainRole((Microsoft.VisualStudio.Modeling.DomainRoleOrder)0, PropertyName="Pools", PropertyDisplayNameKey="Jalrevik.TeldeRa.DesignerModelHasPools/DesignerModel.PropertyDisplayName", Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModelHasPools/DesignerModel.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModelHasPools/DesignerModel.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public virtual global::Jalrevik.TeldeRa.DesignerModel DesignerModel
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The cast follows the declared role type, and null is returned while the role has
				// not yet been assigned.
				return (global::Jalrevik.TeldeRa.DesignerModel)Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, DesignerModelDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting this re-points the link's source end to a different model, so the pool
				// moves with it.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, DesignerModelDomainRoleId, value);
			}
		}
		
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.DesignerModel GetDesignerMod(global::Jalrevik.TeldeRa.Pools element)
		{
			// Uses the "as" cast, so this returns null when the element has no owning link yet, or
			// when the linked element is not a DesignerModel.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, PoolsDomainRoleId) as global::Jalrevik.TeldeRa.DesignerModel;
		}
		
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetDesignerMod(global::Jalrevik.TeldeRa.Pools element, global::Jalrevik.TeldeRa.DesignerModel newDesignerModel)
		{
            // Replaces the element's single owning link, so the element is moved to the new model
            // instead of gaining a second owner.
            Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, PoolsDomainRoleId, newDesignerModel);
		}
		#endregion

		#region PoolsDomainRole domain role
        
		/// <summary>
		/// DomainRole Pools.
		/// </summary>
		public static readonly global::System.Guid PoolsDomainRoleId = new global::System.Guid(0x86790a64,0xfc30,0x4aa3,0xb4,0x98,0x15,0x8c,0xdc,0x99,0x58,0xf2);
		
		[Microsoft.VisualStudio.Modeling.DomainObjectId("86790a64-fc30-4aa3-b498-158cdc9958f2")]
		[Microsoft.VisualStudio.Modeling.DomainRole((Microsoft.VisualStudio.Modeling.DomainRoleOrder)1, PropertyName="DesignerMod", PropertyDisplayNameKey="Jalrevik.TeldeRa.DesignerModelHasPools/Pools.PropertyDisplayName", PropagatesDelete=true, Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesCopy=true)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModelHasPools/Pools.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModelHasPools/Pools.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public virtual global::Jalrevik.TeldeRa.Pools Pools
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the embedded end of the link.
				return (global::Jalrevik.TeldeRa.Pools)Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, PoolsDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Replacing the embedded end swaps which Pools this link owns.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, PoolsDomainRoleId, value);
			}
		}
		
		[global::System.Diagnostics.DebuggerStepThrough]
		public static Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Pools> GetPools(global::Jalrevik.TeldeRa.DesignerModel element)
		{
			// Returns a live view over the links in the Store rather than a snapshot. Adding to it
			// or removing from it creates or deletes DesignerModelHasPools links.
			return new Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Pools>(element, DesignerModelDomainRoleId);
		}
		#endregion
		
		#region Collection Accessor helpers
		/// <summary>
		/// Gets a list of DesignerModelHasPools for a given DesignerModel.
		/// </summary>		
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<DesignerModelHasPools> GetLinksToPools(global::Jalrevik.TeldeRa.DesignerModel designerModelInstance)
		{
			// Every embedding link from this model, one for each pool. The list is empty when the
			// model has no pools.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<DesignerModelHasPools>(designerModelInstance, DesignerModelDomainRoleId);
		}

		/// <summary>
		/// Gets the DesignerModelHasPools link for a given Pools.
		/// </summary>		
		[global::System.Diagnostics.DebuggerStepThrough]
		public static DesignerModelHasPools GetLinkToDesignerMod(global::Jalrevik.TeldeRa.Pools poolsInstance)
		{
			// With Multiplicity One there should be at most one such link. An element that is not
			// yet embedded gives an empty list, and that is returned as null instead of throwing.
			global::System.Collections.Generic.IList<DesignerModelHasPools> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<DesignerModelHasPools>(poolsInstance, PoolsDomainRoleId);
			return (links.Count == 0) ? null : links[0];
		}

		/// <summary>
		/// Gets a list of DesignerModelHasPools given a source and a target.
		/// Could use DomainRoleInfo.GetLinksToTargets, but doing implicit casting instead.
		/// Could use DomainRoleInfo.GetLinksToSources, but doing implicit casting instead.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<DesignerModelHasPools> GetLinks(global::Jalrevik.TeldeRa.DesignerModel source, global::Jalrevik.TeldeRa.Pools target)
		{
			global::System.Collections.Generic.List<DesignerModelHasPools> links = new global::System.Collections.Generic.List<DesignerModelHasPools>();
			// Only the links at the source end are scanned. Each one is then filtered by its
			// target, so the cost grows with the number of pools in the model.
			global::System.Collections.Generic.IList<DesignerModelHasPools> foundLinks = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<DesignerModelHasPools>(source, DesignerModelDomainRoleId);
			foreach (DesignerModelHasPools foundLink in foundLinks)
			{
				// target is the receiver of Equals, so a null target throws. A null source instead
				// fails inside GetElementLinks.
				if (target.Equals(foundLink.Pools))
				{
					links.Add(foundLink);
				}
			}

			// Returned read-only, so callers cannot add links through this list.
			return links.AsReadOnly();
		}

		/// <summary>
		/// Gets the first DesignerModelHasPools given a source and a target.
		/// Could use DomainRoleInfo.GetLinkToTarget, but doing implicit casting instead.
		/// Could use DomainRoleInfo.GetLinkToSource, but doing implicit casting instead.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static DesignerModelHasPools GetLink(global::Jalrevik.TeldeRa.DesignerModel source, global::Jalrevik.TeldeRa.Pools target)
		{
			global::System.Collections.Generic.IList<DesignerModelHasPools> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<DesignerModelHasPools>(source, DesignerModelDomainRoleId);
			foreach (DesignerModelHasPools link in links)
			{
				// A null target throws here. A source with no links falls through to return null.
				if (target.Equals(link.Pools))
				{
					// Stops at the first match. For an embedding relationship at most one link
					// should join a given pair anyway.
					return link;
				}
			}
			// No link joins this pair.
			return null;
		}
		#endregion		
	}
	
	#endregion // DesignerModelHasPools

	#region PoolsHasDesignerBPMNElements domain relationship
	
	/// <summary>
	/// Embedding relationship in which a Pools owns its DesignerBPMNElements. It is the second
	/// level of containment under DesignerModelHasPools.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute(IsEmbedding = true)]
	[Microsoft.VisualStudio.Modeling.DomainObjectId("5f92d816-f6d9-4e25-9bd8-efd00dff0f18")] // DomainRelationshipId of PoolsHasDesignerBPMNElements
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.PoolsHasDesignerBPMNElements.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.PoolsHasDesignerBPMNElements.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class PoolsHasDesignerBPMNElements : Microsoft.VisualStudio.Modeling.ElementLink
	{
		/// <summary>
		/// DomainRelationship DomainClass PoolsHasDesignerBPMNElements.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x5f92d816,0xf6d9,0x4e25,0x9b,0xd8,0xef,0xd0,0x0d,0xff,0x0f,0x18);

		/// <summary>
		/// Implements DomainModel.GetDomainRelationship().
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public new static Microsoft.VisualStudio.Modeling.DomainRelationshipInfo GetDomainRelationship(Microsoft.VisualStudio.Modeling.Store store)
		{
			// Looks the relationship metadata up by type, which depends on the domain model being
			// loaded in the Store.
			return store.DomainDataDirectory.GetDomainRelationship(typeof(PoolsHasDesignerBPMNElements));
		}
		
		/// <summary>
		/// Constructor for creating a link in a partition.
		/// </summary>
		/// <param name="partition">Partition where link is created</param>
		/// <param name="roleAssignments">RoleAssignments for new link</param>
		public PoolsHasDesignerBPMNElements(Microsoft.VisualStudio.Modeling.Partition partition, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
            : 
            base(partition, roleAssignments)
		{
		}
		
		/// <summary>
		/// Constructor for creating a link in a partition.
		/// </summary>
		/// <param name="partition">Partition where link is created</param>
		/// <param name="roleAssignments">RoleAssignments for new link</param>
		/// <param name="propertyAssignments">PropertyAssignments for new link</param>
		public PoolsHasDesignerBPMNElements(Microsoft.VisualStudio.Modeling.Partition partition, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : 
            base(partition, roleAssignments, propertyAssignments)
		{
		}
		
		/// <summary>
		/// Constructor for creating a link in a partition.
		/// </summary>
		/// <param name="store">Store where link is created</param>
		/// <param name="roleAssignments">RoleAssignments for new link</param>
		public PoolsHasDesignerBPMNElements(Microsoft.VisualStudio.Modeling.Store store, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
            : 
            base((store != null ? store.DefaultPartition : null), roleAssignments)
		{
		}
		
		/// <summary>
		/// Constructor for creating a link in a partition.
		/// </summary>
		/// <param name="store">Store where link is created</param>
		/// <param name="roleAssignments">RoleAssignments for new link</param>
		/// <param name="propertyAssignments">PropertyAssignments for new link</param>
		public PoolsHasDesignerBPMNElements(Microsoft.VisualStudio.Modeling.Store store, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : 
            base((store != null ? store.DefaultPartition : null), roleAssignments, propertyAssignments)
		{
		}
		
		/// <summary>
		/// Constructor for creating a link in a partition.
		/// </summary>
		/// <param name="source">DomainRoleInfo for Source role</param>
		/// <param name="target">DomainRoleInfo for Target role</param>
		public PoolsHasDesignerBPMNElements(global::Jalrevik.TeldeRa.Pools source, global::Jalrevik.TeldeRa.DesignerBPMNElement target)
            : 
            base((source != null ? source.Partition : null), 
                new Microsoft.VisualStudio.Modeling.RoleAssignment(PoolsDomainRoleId, source), 
                new Microsoft.VisualStudio.Modeling.RoleAssignment(DesignerBPMNElementDomainRoleId, target))
		{
		}
			
		#region PoolsDomainRole domain role
        
		/// <summary>
		/// DomainRole Pools.
		/// </summary>
		public static readonly global::System.Guid PoolsDomainRoleId = new global::System.Guid(0xe5800724,0x73bb,0x4417,0xa4,0xcb,0xde,0x05,0xac,0xd2,0xa1,0xf1);
		
		[Microsoft.VisualStudio.Modeling.DomainObjectId("e5800724-73bb-4417-a4cb-de05acd2a1f1")]
		[System.ComponentModel.Browsable(false)]
		[Microsoft.VisualStudio.Modeling.DomainRole((Microsoft.VisualStudio.Modeling.DomainRoleOrder)0, PropertyName="DesignerBPMNElements", PropertyDisplayNameKey="Jalrevik.TeldeRa.PoolsHasDesignerBPMNElements/Pools.PropertyDisplayName", Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.PoolsHasDesignerBPMNElements/Pools.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.PoolsHasDesignerBPMNElements/Pools.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public virtual global::Jalrevik.TeldeRa.Pools Pools
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the owning end of the link.
				return (global::Jalrevik.TeldeRa.Pools)Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, PoolsDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Re-pointing this end moves the embedded element to another pool.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, PoolsDomainRoleId, value);
			}
		}
		
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.Pools GetPools(global::Jalrevik.TeldeRa.DesignerBPMNElement element)
		{
			// Returns null for an element that is not yet embedded in any Pools.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, DesignerBPMNElementDomainRoleId) as global::Jalrevik.TeldeRa.Pools;
		}
		
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetPools(global::Jalrevik.TeldeRa.DesignerBPMNElement element, global::Jalrevik.TeldeRa.Pools newPools)
		{
            // Re-parents the element, which moves it from its current Pools to newPools.
            Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, DesignerBPMNElementDomainRoleId, newPools);
		}
		#endregion

		#region DesignerBPMNElementDomainRole domain role
        
		/// <summary>
		/// DomainRole DesignerBPMNElement.
		/// </summary>
		public static readonly global::System.Guid DesignerBPMNElementDomainRoleId = new global::System.Guid(0x77f482c6,0x86c4,0x47c9,0x9a,0x60,0xea,0xde,0x5c,0x26,0xd7,0xbc);
		
		[Microsoft.VisualStudio.Modeling.DomainObjectId("77f482c6-86c4-47c9-9a60-eade5c26d7bc")]
		[Microsoft.VisualStudio.Modeling.DomainRole((Microsoft.VisualStudio.Modeling.DomainRoleOrder)1, PropertyName="Pools", PropertyDisplayNameKey="Jalrevik.TeldeRa.PoolsHasDesignerBPMNElements/DesignerBPMNElement.PropertyDisplayName", PropagatesDelete=true, Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesCopy=true)]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.PoolsHasDesignerBPMNElements/DesignerBPMNElement.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[System.ComponentModel.Browsable(false)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.PoolsHasDesignerBPMNElements/DesignerBPMNElement.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public virtual global::Jalrevik.TeldeRa.DesignerBPMNElement DesignerBPMNElement
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the embedded element of the link.
				return (global::Jalrevik.TeldeRa.DesignerBPMNElement)Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, DesignerBPMNElementDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Swaps which element this link embeds.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, DesignerBPMNElementDomainRoleId, value);
			}
		}
		
		[global::System.Diagnostics.DebuggerStepThrough]
		public static Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.DesignerBPMNElement> GetDesignerBPMNElements(global::Jalrevik.TeldeRa.Pools element)
		{
			// Live collection, so a change to it creates or deletes embedding links, and deleting
			// a link also deletes the element it embeds.
			return new Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.DesignerBPMNElement>(element, PoolsDomainRoleId);
		}
		#endregion
		
		#region Collection Accessor helpers
		/// <summary>
		/// Gets a list of PoolsHasDesignerBPMNElements for a given Pools.
		/// </summary>		
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<PoolsHasDesignerBPMNElements> GetLinksToDesignerBPMNElements(global::Jalrevik.TeldeRa.Pools poolsInstance)
		{
			// One link for each embedded element, and empty for an empty pool.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<PoolsHasDesignerBPMNElements>(poolsInstance, PoolsDomainRoleId);
		}

		/// <summary>
		/// Gets the PoolsHasDesignerBPMNElements link for a given DesignerBPMNElement.
		/// </summary>		
		[global::System.Diagnostics.DebuggerStepThrough]
		public static PoolsHasDesignerBPMNElements GetLinkToPools(global::Jalrevik.TeldeRa.DesignerBPMNElement designerBPMNElementInstance)
		{
			// An element that is not embedded gives zero links, so this returns null. Index 0 is
			// used because at most one owning link is expected.
			global::System.Collections.Generic.IList<PoolsHasDesignerBPMNElements> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<PoolsHasDesignerBPMNElements>(designerBPMNElementInstance, DesignerBPMNElementDomainRoleId);
			return (links.Count == 0) ? null : links[0];
		}

		/// <summary>
		/// Gets a list of PoolsHasDesignerBPMNElements given a source and a target.
		/// Could use DomainRoleInfo.GetLinksToTargets, but doing implicit casting instead.
		/// Could use DomainRoleInfo.GetLinksToSources, but doing implicit casting instead.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<PoolsHasDesignerBPMNElements> GetLinks(global::Jalrevik.TeldeRa.Pools source, global::Jalrevik.TeldeRa.DesignerBPMNElement target)
		{
			global::System.Collections.Generic.List<PoolsHasDesignerBPMNElements> links = new global::System.Collections.Generic.List<PoolsHasDesignerBPMNElements>();
			// Scans every link owned by the source and keeps only those whose target matches, so
			// the cost grows with the size of the pool.
			global::System.Collections.Generic.IList<PoolsHasDesignerBPMNElements> foundLinks = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<PoolsHasDesignerBPMNElements>(source, PoolsDomainRoleId);
			foreach (PoolsHasDesignerBPMNElements foundLink in foundLinks)
			{
				// A null target throws here. An empty source simply returns an empty collection.
				if (target.Equals(foundLink.DesignerBPMNElement))
				{
					links.Add(foundLink);
				}
			}

			return links.AsReadOnly();
		}

		/// <summary>
		/// Gets the first PoolsHasDesignerBPMNElements given a source and a target.
		/// Could use DomainRoleInfo.GetLinkToTarget, but doing implicit casting instead.
		/// Could use DomainRoleInfo.GetLinkToSource, but doing implicit casting instead.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static PoolsHasDesignerBPMNElements GetLink(global::Jalrevik.TeldeRa.Pools source, global::Jalrevik.TeldeRa.DesignerBPMNElement target)
		{
			global::System.Collections.Generic.IList<PoolsHasDesignerBPMNElements> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<PoolsHasDesignerBPMNElements>(source, PoolsDomainRoleId);
			foreach (PoolsHasDesignerBPMNElements link in links)
			{
				// A null target throws here. A source with no links falls through to return null.
				if (target.Equals(link.DesignerBPMNElement))
				{
					return link;
				}
			}
			// No link joins this pair.
			return null;
		}
		#endregion		
	}
	
	#endregion // PoolsHasDesignerBPMNElements
}
