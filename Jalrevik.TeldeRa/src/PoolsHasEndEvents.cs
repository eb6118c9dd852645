namespace Jalrevik.TeldeRa {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows.Forms;
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Design;
    using Microsoft.VisualStudio.Modeling.Diagrams;

    /// <summary>
    /// Represents the embedding domain relationship 'PoolsHasEndEvents'.
    /// </summary>
    [DisplayNameResource("Jalrevik.TeldeRa.PoolsHasEndEvents.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
    [DescriptionResource("Jalrevik.TeldeRa.PoolsHasEndEvents.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
    [DomainObjectId("dea1209d-5571-4448-ab44-e5fc9fe8feea")]
    [DomainRelationship(IsEmbedding = true)]
    [CLSCompliant(true)]
    public class PoolsHasEndEvents : ElementLink {
        
        /// <summary>
        /// Initializes a new instance of <see cref="PoolsHasEndEvents"/>.
        /// </summary>
        /// <param name="source">Role source 'Pools'.</param>
        /// <param name="target">Role target 'EndEvent'.</param>
        public PoolsHasEndEvents(global::Jalrevik.TeldeRa.Pools source, global::Jalrevik.TeldeRa.EndEvent target) : 
                base((source != null ? source.Partition : null), new RoleAssignment[] { new RoleAssignment(global::Jalrevik.TeldeRa.PoolsHasEndEvents.PoolsDomainRoleId, source), new RoleAssignment(global::Jalrevik.TeldeRa.PoolsHasEndEvents.EndEventDomainRoleId, target) }, null) {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="PoolsHasEndEvents"/>.
        /// </summary>
        /// <param name="store">Store where the fact will be created.</param>
        /// <param name="roleAssignments">Role assignments for new instance.</param>
        public PoolsHasEndEvents(global::Microsoft.VisualStudio.Modeling.Store store, params RoleAssignment[] roleAssignments) : 
                base((store != null ? store.DefaultPartition : null), roleAssignments, null) {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="PoolsHasEndEvents"/>.
        /// </summary>
        /// <param name="store">Store where the fact will be created.</param>
        /// <param name="roleAssignments">Role assignments for new instance.</param>
        /// <param name="propertyAssignments">Property assignments for new instance.</param>
        public PoolsHasEndEvents(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
                base((store != null ? store.DefaultPartition : null), roleAssignments, propertyAssignments) {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="PoolsHasEndEvents"/>.
        /// </summary>
        /// <param name="partition">Partition where the fact will be created.</param>
        /// <param name="roleAssignments">Role assignments for new instance.</param>
        public PoolsHasEndEvents(global::Microsoft.VisualStudio.Modeling.Partition partition, params RoleAssignment[] roleAssignments) : 
                base(partition, roleAssignments, null) {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="PoolsHasEndEvents"/>.
        /// </summary>
        /// <param name="partition">Partition where the fact will be created.</param>
        /// <param name="roleAssignments">Role assignments for new instance.</param>
        /// <param name="propertyAssignments">Property assignments for new instance.</param>
        public PoolsHasEndEvents(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
                base(partition, roleAssignments, propertyAssignments) {
        }

        #region Domain Class Id

        /// <summary>
        /// PoolsHasEndEvents domain class id.
        /// </summary>
        public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xdea1209d, 0x5571, 0x4448, 0xab, 0x44, 0xe5, 0xfc, 0x9f, 0xe8, 0xfe, 0xea);
        
        #endregion
        
        #region Domain Relationship Role Ids
        
        /// <summary>
        /// Role Pools Role Id.
        /// </summary>
        public static readonly global::System.Guid PoolsDomainRoleId = new global::System.Guid(0xfa3e08a6, 0x4198, 0x46ef, 0x94, 0x87, 0x1, 0xac, 0x2, 0xa9, 0x82, 0x9e);
        
        /// <summary>
        /// Role EndEvent Role Id.
        /// </summary>
        public static readonly global::System.Guid EndEventDomainRoleId = new global::System.Guid(0xd9cb03f0, 0x5999, 0x471f, 0x80, 0x6, 0xfe, 0xde, 0xd4, 0xa6, 0x55, 0xc6);

        #endregion
        
        #region Role Properties
        
        /// <summary>
        /// Role Pools Property.
        /// </summary>
        [DisplayNameResource("Jalrevik.TeldeRa.PoolsHasEndEvents/Pools.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [DescriptionResource("Jalrevik.TeldeRa.PoolsHasEndEvents/Pools.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [Browsable(false)]
        [DomainObjectId("fa3e08a6-4198-46ef-9487-01ac02a9829e")]
        [DomainRole(DomainRoleOrder.Source, Multiplicity=Multiplicity.ZeroMany, PropertyDisplayNameKey="Jalrevik.TeldeRa.PoolsHasEndEvents/Pools.PropertyDisplayName", PropertyName="EndEvents")]
        public virtual global::Jalrevik.TeldeRa.Pools Pools {
            [DebuggerStepThrough()]
            get {
                // Reads the source role player directly from this link instance; the cast holds
                // because the constructors assign the Pools role only from the PoolsDomainRoleId
                // entry.
                return ((global::Jalrevik.TeldeRa.Pools)(DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.PoolsHasEndEvents.PoolsDomainRoleId)));
            }
            [DebuggerStepThrough()]
            set {
                // Reassigning the role player moves this existing link to another pool instead of
                // creating a new one, and must happen inside a transaction like any other store
                // change.
                DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.PoolsHasEndEvents.PoolsDomainRoleId, value);
            }
        }
        
        /// <summary>
        /// Retrieves reference to Pools from a EndEvent.
        /// </summary>
        [DebuggerStepThrough()]
        public static global::Jalrevik.TeldeRa.Pools GetPools(global::Jalrevik.TeldeRa.EndEvent element) {
            // Follows the link from the end event's side of the relationship, so the result is the
            // owning pool, or null when the end event is not embedded in any pool.
            return DomainRoleInfo.GetLinkedElement(element, global::Jalrevik.TeldeRa.PoolsHasEndEvents.EndEventDomainRoleId) as global::Jalrevik.TeldeRa.Pools;
        }
        
        /// <summary>
        /// Sets reference to Pools from a EndEvent.
        /// </summary>
        [DebuggerStepThrough()]
        public static void SetPools(global::Jalrevik.TeldeRa.EndEvent element, global::Jalrevik.TeldeRa.Pools newPools) {
            // Setting a new pool moves the end event's single ZeroOne link to that pool; the end
            // event can never sit in two pools at once.
            DomainRoleInfo.SetLinkedElement(element, global::Jalrevik.TeldeRa.PoolsHasEndEvents.EndEventDomainRoleId, newPools);
        }

        /// <summary>
        /// Role EndEvent Property.
        /// </summary>
        [DisplayNameResource("Jalrevik.TeldeRa.PoolsHasEndEvents/EndEvent.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [DescriptionResource("Jalrevik.TeldeRa.PoolsHasEndEvents/EndEvent.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [Browsable(false)]
        [DomainObjectId("d9cb03f0-5999-471f-8006-feded4a655c6")]
        [DomainRole(DomainRoleOrder.Target, Multiplicity=Multiplicity.ZeroOne, PropagatesDelete=true, PropagatesCopy=true, PropertyDisplayNameKey="Jalrevik.TeldeRa.PoolsHasEndEvents/EndEvent.PropertyDisplayName", PropertyName="Pools")]
        public virtual global::Jalrevik.TeldeRa.EndEvent EndEvent {
            [DebuggerStepThrough()]
            get {
                // Reads the embedded end event held by this link; the EndEvent role propagates
                // delete and copy, so deleting or copying the pool carries this end event along
                // with it.
                return ((global::Jalrevik.TeldeRa.EndEvent)(DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.PoolsHasEndEvents.EndEventDomainRoleId)));
            }
            [DebuggerStepThrough()]
            set {
                // Pointing the link at another end event leaves the previous one without this
                // link, and it is then no longer deleted or copied with the pool.
                DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.PoolsHasEndEvents.EndEventDomainRoleId, value);
            }
        }
        
        /// <summary>
        /// Retrieves the collection of EndEvents from a Pools.
        /// </summary>
        [DebuggerStepThrough()]
        public static LinkedElementCollection<global::Jalrevik.TeldeRa.EndEvent> GetEndEvents(global::Jalrevik.TeldeRa.Pools element) {
            // The returned collection is a live view over the store's links for this pool, not a
            // copy; adding or removing through it creates or deletes PoolsHasEndEvents links, so
            // changes must run inside a store transaction.
            return new LinkedElementCollection<global::Jalrevik.TeldeRa.EndEvent>(element, global::Jalrevik.TeldeRa.PoolsHasEndEvents.PoolsDomainRoleId);
        }

        /// <summary>
        /// Retrieves the links to EndEvents from a Pools.
        /// </summary>
        [DebuggerStepThrough()]
        public static ReadOnlyCollection<global::Jalrevik.TeldeRa.PoolsHasEndEvents> GetLinksToEndEvents(global::Jalrevik.TeldeRa.Pools poolsInstance) {
            // Returns the link objects themselves rather than the end events, for callers that
            // need the relationship instance.
            return DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.PoolsHasEndEvents>(poolsInstance, global::Jalrevik.TeldeRa.PoolsHasEndEvents.PoolsDomainRoleId);
        }
        
        /// <summary>
        /// Retrieves the relationship ( PoolsHasEndEvents) from the EndEvent.
        /// </summary>
        [DebuggerStepThrough()]
        public static global::Jalrevik.TeldeRa.PoolsHasEndEvents GetLinkToPools(global::Jalrevik.TeldeRa.EndEvent endEventInstance) {
            // The EndEvent role is declared ZeroOne, so an end event has at most one link of this
            // kind; taking the first entry is enough, and an end event with no owning pool yields
            // null rather than an exception.
            IList<global::Jalrevik.TeldeRa.PoolsHasEndEvents> links = DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.PoolsHasEndEvents>(endEventInstance, global::Jalrevik.TeldeRa.PoolsHasEndEvents.EndEventDomainRoleId);
            // An end event not yet placed in any pool has an empty link list, which is the normal
            // case during creation or after it is detached.
            if ((links.Count == 0)) {
                return null;
            }
            return links[0];
        }
        
        /// <summary>
        /// Retrieves the Links (relationship) ( PoolsHasEndEvents) From the Pools <paramref name="source"/> to the EndEvent<paramref name="target"/>.
        /// </summary>
        [DebuggerStepThrough()]
        public static ReadOnlyCollection<global::Jalrevik.TeldeRa.PoolsHasEndEvents> GetLinks(global::Jalrevik.TeldeRa.Pools source, global::Jalrevik.TeldeRa.EndEvent target) {
            // Collects every link from the source pool that points at the target, so the result
            // may hold zero, one or more links; an empty read-only collection is returned when
            // none match, never null.
            List<PoolsHasEndEvents> elements = new List<PoolsHasEndEvents>();
            IList<global::Jalrevik.TeldeRa.PoolsHasEndEvents> links = DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.PoolsHasEndEvents>(source, global::Jalrevik.TeldeRa.PoolsHasEndEvents.PoolsDomainRoleId);
            foreach (PoolsHasEndEvents link in links) {
                // Equality is tested from the target side, so a null target throws here even when
                // the pool has no links to compare; a link whose end event is null simply fails
                // the test.
                if (target.Equals(link.EndEvent)) {
                    elements.Add(link);
                }
            }
            return elements.AsReadOnly();
        }
        
        /// <summary>
        /// Retrieves the Link (relationship) ( PoolsHasEndEvents) From the Pools <paramref name="source"/> to the EndEvent<paramref name="target"/>. Returns null if there is no such link.
        /// </summary>
        [DebuggerStepThrough()]
        public static global::Jalrevik.TeldeRa.PoolsHasEndEvents GetLink(global::Jalrevik.TeldeRa.Pools source, global::Jalrevik.TeldeRa.EndEvent target) {
            // Scans the pool's links in store order and stops at the first one whose end event
            // equals the target; a null result means the pair is not linked. The target must not
            // be null, because Equals is called on it.
            IList<global::Jalrevik.TeldeRa.PoolsHasEndEvents> links = DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.PoolsHasEndEvents>(source, global::Jalrevik.TeldeRa.PoolsHasEndEvents.PoolsDomainRoleId);
            foreach (PoolsHasEndEvents link in links) {
                if (target.Equals(link.EndEvent)) {
                    return link;
                }
            }
            return null;
        }
        #endregion
    }
}
