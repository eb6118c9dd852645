/*
 * Defines a Visual Studio Modeling SDK relationship that links an InputEntity (source role) to an
 * Activities element (target role), and carries three values on each link. The abstract base holds
 * the role accessors, static lookup helpers and per-link storage. The concrete subclass only adds
 * constructors that pick a partition and pass role assignments through. The role properties and
 * static helpers hold no state of their own: they read and write through DomainRoleInfo using the
 * two role ids, so the store decides which elements are linked. The link values live in private
 * fields that getters read directly, while setters go through one singleton handler per property
 * that compares the values, notifies the framework and writes the field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Jalrevik.TeldeRa
{

	#region Nemonico:ElementLinks.BaseClass.Embedding.ExtDisplayName.Extended.RelRes.Abstract
	/// <summary>
	/// Reference relationship between an input entity and the activities it is linked to.
	/// </summary>
	[DisplayNameResource("Jalrevik.TeldeRa.InputEntityReferencesActivities.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	[DomainObjectId("2ccada11-6695-4b89-9c15-79063a4cc190")]
	#region Description
	[DescriptionResource("Jalrevik.TeldeRa.InputEntityReferencesActivities.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	#endregion
    [DomainRelationship]
	public abstract class InputEntityReferencesActivitiesBase : ElementLink
	{
		#region Constructor, domain properties and domain relationships

		#region Nemonico:ElementLinks.XmlConstructor.NonRoot
		/// <summary>
		/// Initializes a new instance of <see cref="InputEntityReferencesActivities"/> instance.
		/// </summary>
		protected InputEntityReferencesActivitiesBase(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion Nemonico:ElementLinks.XmlConstructor.NonRoot

		#region Nemonico:Element.DelegatingRole.Storageless

		#region Nemonico:ElementLink.DelegatingRoleProperty
		/// <summary>
		/// Implements <see cref="InputEntityReferencesActivities.InputEntity" />.
		/// </summary>
		[Browsable(false)]
		[DomainObjectId("f3d75195-b97c-4871-9a14-950e6fd6e726")]
		#region Description
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.InputEntityReferencesActivities/InputEntity.Description" , typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx" )]
		#endregion
        [DomainRole(DomainRoleOrder.Source, PropertyName = @"Activities", PropertyDisplayNameKey = @"Jalrevik.TeldeRa.InputEntityReferencesActivities/InputEntity.PropertyDisplayName", Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[DisplayNameResource("Jalrevik.TeldeRa.InputEntityReferencesActivities/InputEntity.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public virtual global::Jalrevik.TeldeRa.InputEntity InputEntity
		{
			// Debugger stepping skips this accessor and its partners; the getter asks the store
			// which element plays the InputEntity role on this link.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Looks up the source role player by role id and casts it with a direct cast, so a
				// player of another type throws InvalidCastException, unlike the 'as' used in
				// GetActivities.
				return (global::Jalrevik.TeldeRa.InputEntity)DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.InputEntityReferencesActivities.InputEntityDomainRoleId);
			}
			// Setting goes to the store rather than to a field, so the link keeps no copy of its
			// endpoint.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Moves this link's source end to another InputEntity by role id; the link object
				// stays the same while its endpoint changes.
				DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.InputEntityReferencesActivities.InputEntityDomainRoleId, value);
			}
		}
		#endregion Nemonico:ElementLink.DelegatingRoleProperty

		#region Nemonico:ElementLink.DelegatingRoleGetLinksTo
		/// <summary>
		/// Gets all <see cref="global::Jalrevik.TeldeRa.InputEntity"/> instances linked to the specified <see cref="global::Jalrevik.TeldeRa.Activities"/> instance through the <see cref="global::Jalrevik.TeldeRa.InputEntityReferencesActivities.Activities"/> role.
		/// </summary>
		/// <returns>Linked element collection of <see cref="global::Jalrevik.TeldeRa.InputEntity"/> representing all input entities that reference this Activities instance.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.InputEntity> GetInputEntities(global::Jalrevik.TeldeRa.Activities element)
		{
			// Builds a LinkedElementCollection keyed on the Activities role id, so it yields the
			// InputEntity at the far end of each link of this Activities element; the ZeroMany
			// multiplicity allows any number of entries, and an element with no links gives an
			// empty collection.
			return new LinkedElementCollection<global::Jalrevik.TeldeRa.InputEntity>(element, global::Jalrevik.TeldeRa.InputEntityReferencesActivities.ActivitiesDomainRoleId);
		}
		#endregion Nemonico:ElementLink.DelegatingRoleGetLinksTo

		#endregion Nemonico:Element.DelegatingRole.Storageless

		#region Nemonico:Element.DelegatingRole.Storaged
		#region Generic delegating role implementations.

		#region Nemonico:ElementLink.DelegatingRoleProperty
		/// <summary>
		/// Implements <see cref="InputEntityReferencesActivities.Activities" />.
		/// </summary>
		[DomainRole(DomainRoleOrder.Target, PropertyName = @"InputEntities", PropertyDisplayNameKey = @"Jalrevik.TeldeRa.InputEntityReferencesActivities/Activities.PropertyDisplayName", Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[DisplayNameResource("Jalrevik.TeldeRa.InputEntityReferencesActivities/Activities.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Browsable(false)]
		[DomainObjectId("94ef57b2-4035-4702-93cc-ef6174b716fc")]
		#region Description
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.InputEntityReferencesActivities/Activities.Description" , typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx" )]
		#endregion
		public virtual global::Jalrevik.TeldeRa.Activities Activities
		{
			// Same pattern as the InputEntity accessor, but for the target end.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the target role player by its role id and casts it to Activities, throwing
				// if the stored player has another type.
				return (global::Jalrevik.TeldeRa.Activities)DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.InputEntityReferencesActivities.ActivitiesDomainRoleId);
			}
			// The setter changes only this link's target and leaves its source as it was.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Reassigns the target end in the store by role id; other links of the same
				// InputEntity are not touched.
				DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.InputEntityReferencesActivities.ActivitiesDomainRoleId, value);
			}
		}
		#endregion Nemonico:ElementLink.DelegatingRoleProperty

		#region Nemonico:ElementLink.DelegatingRoleGetLink
		/// <summary>
		/// Gets a <see cref="global::Jalrevik.TeldeRa.Activities"/> link instance for Activities instance that references this model instance as a value of the <see cref="global::Jalrevik.TeldeRa.InputEntityReferencesActivities.InputEntity"/> role.
		/// </summary>
		/// <returns><see cref="global::Jalrevik.TeldeRa.Activities"/> representing <see cref="global::Jalrevik.TeldeRa.Activities"/> link instance for Activities instance that references this model instance.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.Activities GetActivities(global::Jalrevik.TeldeRa.InputEntity element)
		{
			// Starts at the InputEntity and returns the element across the link; 'as' turns a
			// result that is not an Activities into null instead of throwing.
			return DomainRoleInfo.GetLinkedElement(element, global::Jalrevik.TeldeRa.InputEntityReferencesActivities.InputEntityDomainRoleId) as global::Jalrevik.TeldeRa.Activities;
		}
		/// <summary>
		/// Sets a <see cref="global::Jalrevik.TeldeRa.Activities"/> link instance for Activities instance that references this model instance as a value of the <see cref="global::Jalrevik.TeldeRa.InputEntityReferencesActivities.InputEntity"/> role.
		/// </summary>
		/// <param name="element">Referencing element (InputEntity).</param>
		/// <param name="newActivities">New <see cref="global::Jalrevik.TeldeRa.Activities"/> value.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetActivities(global::Jalrevik.TeldeRa.InputEntity element, global::Jalrevik.TeldeRa.Activities newActivities)
		{
			// Sets the Activities reached through the InputEntity role; because that role has
			// multiplicity One, the framework replaces the existing link rather than adding a
			// second one.
			DomainRoleInfo.SetLinkedElement(element, global::Jalrevik.TeldeRa.InputEntityReferencesActivities.InputEntityDomainRoleId, newActivities);
		}
		#endregion Nemonico:ElementLink.DelegatingRoleGetLink

		#endregion Generic delegating role implementations.

		#region Generic custom storage delegating role implementations.
		#region Nemonico:ElementLink.DelegatingRelPropertyAccessor
		#region Nemonico:ElementLink.RelPropertyForElementLink
		/// <summary>
		/// Storage for <see cref="Description"/>.
		/// </summary>
		private string descriptionPropertyStorage = string.Empty;
		/// <summary>
		/// Description.
		/// </summary>
		/// <value>The value of the <see cref="global::Jalrevik.TeldeRa.InputEntityReferencesActivities.Description" /> property.</value>
		[DomainObjectId("d6a5b8d4-6195-4edb-ab24-8e490a87e528")]
		#region Description
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.InputEntityReferencesActivities/Description.Description" , typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx" )]
		#endregion
		[DisplayNameResource("Jalrevik.TeldeRa.InputEntityReferencesActivities/Description.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public string Description
		{ 
			// Getter and setter are asymmetric: reads bypass the handler, writes go through it.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the field directly, so getting raises no notification; a fresh link
				// returns an empty string because the field starts as string.Empty.
				return descriptionPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Routed through the shared handler so that an unchanged value is ignored and a
				// real change is announced to the framework before and after the field is written.
				global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase.DescriptionPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion Nemonico:ElementLink.RelPropertyForElementLink

		#region Nemonico:ElementLink.RelPropertyForElementLink
		/// <summary>
		/// Storage for <see cref="IdSttPetri"/>.
		/// </summary>
		private int idSttPetriPropertyStorage;
		/// <summary>
		/// IdSttPetri.
		/// </summary>
		/// <value>The value of the <see cref="global::Jalrevik.TeldeRa.InputEntityReferencesActivities.IdSttPetri" /> property.</value>
		[DomainObjectId("61a66fb7-9e61-44c4-9535-3880d24d7791")]
		#region Description
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.InputEntityReferencesActivities/IdSttPetri.Description" , typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx" )]
		#endregion
		[Browsable(false)]
		[DisplayNameResource("Jalrevik.TeldeRa.InputEntityReferencesActivities/IdSttPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public int IdSttPetri
		{ 
			// Hidden from the property grid by Browsable(false), but readable and writable from
			// code.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns the raw field, which is 0 until first set because it has no initializer.
				return idSttPetriPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Goes through IdSttPetriPropertyHandler.Instance, which compares the values,
				// notifies and only then stores.
				global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase.IdSttPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion Nemonico:ElementLink.RelPropertyForElementLink

		#region Nemonico:ElementLink.RelPropertyForElementLink
		/// <summary>
		/// Storage for <see cref="IdSubProPetri"/>.
		/// </summary>
		private int idSubProPetriPropertyStorage;
		/// <summary>
		/// IdSubProPetri.
		/// </summary>
		/// <value>The value of the <see cref="global::Jalrevik.TeldeRa.InputEntityReferencesActivities.IdSubProPetri" /> property.</value>
		[DomainObjectId("bd625a99-ba6e-4b86-82b6-c8289d1600f5")]
		#region Description
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.InputEntityReferencesActivities/IdSubProPetri.Description" , typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx" )]
		#endregion
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.InputEntityReferencesActivities/IdSubProPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Browsable(false)]
		public int IdSubProPetri
		{ 
			// Like IdSttPetri, this value is hidden from the property grid and starts at 0.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Direct field read, so it raises no notification and involves no handler.
				return idSubProPetriPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writes only through the handler, so change notifications stay in step with the
				// stored value.
				global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase.IdSubProPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion Nemonico:ElementLink.RelPropertyForElementLink
		#endregion Nemonico:ElementLink.DelegatingRelPropertyAccessor
		#endregion Generic custom storage delegating role implementations.
		#endregion Nemonico:Element.DelegatingRole.Storaged

		#region Get links methods
		#region Nemonico:ElementLink.GetLinksTo
		/// <summary>
		/// Gets InputEntityReferencesActivities instance that references this model instance as a value of the <see cref="global::Jalrevik.TeldeRa.InputEntityReferencesActivities.InputEntity"/> role.
		/// </summary>
		/// <returns>The first <see cref="global::Jalrevik.TeldeRa.InputEntityReferencesActivities"/> link that references this model instance, or null if there is none.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.InputEntityReferencesActivities GetLinkToActivities(global::Jalrevik.TeldeRa.InputEntity inputEntityInstance)
		{
			// Collects every link of this relationship in which the InputEntity plays the source
			// role.
			global::System.Collections.Generic.IList<InputEntityReferencesActivities> linksToLink = DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.InputEntityReferencesActivities>(inputEntityInstance, global::Jalrevik.TeldeRa.InputEntityReferencesActivities.InputEntityDomainRoleId);
			// With no link, null is returned rather than an exception being thrown, so callers
			// must check the result.
			if (linksToLink.Count == 0)
			{
				return null;
			}

			// Only the first link is returned; the One multiplicity allows at most one, and any
			// further entries in the list are ignored here.
			return linksToLink[0];
		}
		#endregion Nemonico:ElementLink.GetLinksTo

		#region Nemonico:ElementLink.GetLinksTo
		/// <summary>
		/// Gets all InputEntityReferencesActivities instances that reference this model instance as a value of the <see cref="global::Jalrevik.TeldeRa.InputEntityReferencesActivities.Activities"/> role.
		/// </summary>
		/// <returns>Linked element collection of <see cref="global::Jalrevik.TeldeRa.InputEntityReferencesActivities"/> representing all InputEntityReferencesActivities link instances that reference this model instance.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.InputEntityReferencesActivities> GetLinksToInputEntities(global::Jalrevik.TeldeRa.Activities activitiesInstance)
		{
			// Returns the framework's read-only list of links in which this Activities plays the
			// target role, one entry per link, so an Activities referenced by three input entities
			// gives three links.
			return DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.InputEntityReferencesActivities>(activitiesInstance, global::Jalrevik.TeldeRa.InputEntityReferencesActivities.ActivitiesDomainRoleId);
		}
		#endregion Nemonico:ElementLink.GetLinksTo

		#region Nemonico:ElementLink.GetLinks
		/// <summary>
		/// Gets all InputEntityReferencesActivities instances that have <paramref name="source"/> as a value of the <see cref="global::Jalrevik.TeldeRa.InputEntityReferencesActivities.InputEntity"/> role and <paramref name="target"/> as a value of the <see cref="global::Jalrevik.TeldeRa.InputEntityReferencesActivities.Activities"/> role.
		/// </summary>
		/// <returns>Linked element collection of <see cref="global::Jalrevik.TeldeRa.InputEntityReferencesActivities"/> representing all InputEntityReferencesActivities links between the specified <paramref name="source"/> <paramref name="target"/> instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.InputEntityReferencesActivities> GetLinks(global::Jalrevik.TeldeRa.InputEntity source, global::Jalrevik.TeldeRa.Activities target)
		{
			// A new list is built on each call and no other code holds it, so the read-only
			// wrapper returned below does not change when links are added to the store later.
			global::System.Collections.Generic.List<InputEntityReferencesActivities> linksFromSource = new global::System.Collections.Generic.List<InputEntityReferencesActivities>();
			// Starts from the source side only; the target is matched afterwards in the loop.
			global::System.Collections.Generic.IList<InputEntityReferencesActivities> linksToTargets = DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.InputEntityReferencesActivities>(source, global::Jalrevik.TeldeRa.InputEntityReferencesActivities.InputEntityDomainRoleId);
			// Keeps the links whose target matches. For example, a source with links to A, B and
			// A, queried with A, gives two links; no match gives an empty list, never null.
			foreach (global::Jalrevik.TeldeRa.InputEntityReferencesActivities link in linksToTargets)
			{
				// Compares with Equals called on the target, so the match follows the equality
				// that the Activities type defines.
				if (target.Equals(link.Activities))
				{
					// Every match is kept, in the store's order, including duplicate links to the
					// same target.
					linksFromSource.Add(link);
				}
			}

			// Wraps the local list as read-only, so callers cannot add or remove entries.
			return linksFromSource.AsReadOnly();
		}
		#endregion Nemonico:ElementLink.GetLinks

		#region Nemonico:ElementLink.GetLink
		/// <summary>
		/// Gets InputEntityReferencesActivities instance that have <paramref name="source"/> as a value of the <see cref="global::Jalrevik.TeldeRa.InputEntityReferencesActivities.InputEntity"/> role and <paramref name="target"/> as a value of the <see cref="global::Jalrevik.TeldeRa.InputEntityReferencesActivities.Activities"/> role.
		/// </summary>
		/// <returns><see cref="global::Jalrevik.TeldeRa.InputEntityReferencesActivities"/> representing the InputEntityReferencesActivities link between the specified <paramref name="source"/> <paramref name="target"/> element.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.InputEntityReferencesActivities GetLink(global::Jalrevik.TeldeRa.InputEntity source, global::Jalrevik.TeldeRa.Activities target)
		{
			// Same scan as GetLinks, but stops at the first matching link instead of collecting
			// all of them.
			global::System.Collections.Generic.IList<InputEntityReferencesActivities> linksToTargets = DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.InputEntityReferencesActivities>(source, global::Jalrevik.TeldeRa.InputEntityReferencesActivities.InputEntityDomainRoleId);
			// The order of the source's links decides which one is returned when several point at
			// the same target.
			foreach (global::Jalrevik.TeldeRa.InputEntityReferencesActivities link in linksToTargets)
			{
				if (target.Equals(link.Activities))
				{
					// Returns at the first match, so later duplicates to the same target are never
					// seen.
					return link;
				}
			}

			// No link between this pair gives null.
			return null;
		}
		#endregion Nemonico:ElementLink.GetLink

		#endregion Get links methods
		/// <summary>
		/// Domain class Id for InputEntityReferencesActivities.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x2ccada11, 0x6695, 0x4b89, 0x9c, 0x15, 0x79, 0x06, 0x3a, 0x4c, 0xc1, 0x90);

		/// <summary>
		/// Domain role 'InputEntity' (SourceDomainRole) Id.
		/// </summary>
		public static readonly global::System.Guid InputEntityDomainRoleId = new global::System.Guid(0xf3d75195, 0xb97c, 0x4871, 0x9a, 0x14, 0x95, 0x0e, 0x6f, 0xd6, 0xe7, 0x26);
		/// <summary>
		/// Domain role 'Activities' (TargetDomainRole) Id.
		/// </summary>
		public static readonly global::System.Guid ActivitiesDomainRoleId = new global::System.Guid(0x94ef57b2, 0x4035, 0x4702, 0x93, 0xcc, 0xef, 0x61, 0x74, 0xb7, 0x16, 0xfc);

		/// <summary>
		/// Domain property 'Description' Id.
		/// </summary>
		public static readonly global::System.Guid DescriptionDomainPropertyId = new global::System.Guid(0xd6a5b8d4, 0x6195, 0x4edb, 0xab, 0x24, 0x8e, 0x49, 0x0a, 0x87, 0xe5, 0x28);

		/// <summary>
		/// Domain property 'IdSttPetri' Id.
		/// </summary>
		public static readonly global::System.Guid IdSttPetriDomainPropertyId = new global::System.Guid(0x61a66fb7, 0x9e61, 0x44c4, 0x95, 0x35, 0x38, 0x80, 0xd2, 0x4d, 0x77, 0x91);

		/// <summary>
		/// Domain property 'IdSubProPetri' Id.
		/// </summary>
		public static readonly global::System.Guid IdSubProPetriDomainPropertyId = new global::System.Guid(0xbd625a99, 0xba6e, 0x4b86, 0x82, 0xb6, 0xc8, 0x28, 0x9d, 0x16, 0x00, 0xf5);

		#region Nemonico:ElementLink.RelPropertyHandlers
		/// <summary>
		/// Value handler for Description; the property setter delegates here. Being nested lets it
		/// reach the private storage field of the enclosing class.
		/// </summary>
		internal sealed class DescriptionPropertyHandler : DomainPropertyValueHandler<global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase, string>
		{
			/// <summary>
			/// The private constructor leaves Instance as the only handler object.
			/// </summary>
			private DescriptionPropertyHandler()
			{
			}

			/// <summary>
			/// Sealed override: this id is what the framework uses to tell which property changed.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Ties the handler to the Description property id, so change notifications
					// name the right property.
					return global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase.DescriptionDomainPropertyId;
				}
			}

			/// <summary>
			/// Called by SetValue below to fetch the old value, and reads the field, not the
			/// property.
			/// </summary>
			public sealed override string GetValue(global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase element)
			{
				// Rejects a null element before any field access.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the field itself; no copy is made, since strings are immutable.
				return element.descriptionPropertyStorage;
			}

			/// <summary>
			/// The only path by which the Description setter changes the stored text.
			/// </summary>
			public sealed override void SetValue(global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase element, string newValue)
			{
				// A null element throws here, before any notification is sent.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element); // Use the storage directly to avoid recursion.
				// C# string != compares contents, so writing the same text again fires no
				// notification; null against an empty string still counts as a change and is
				// stored as null.
				if (newValue != oldValue)
				{
					// Sent while the field still holds the old value, so listeners see the state
					// before the write.
					this.ValueChanging(element, oldValue, newValue);
					// The field is written between the two notifications, never outside them.
					element.descriptionPropertyStorage = newValue;
					// Sent after the write, passing both values so listeners can see what changed.
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Created once, when the class is first used, and shared by every link; it keeps no
			/// per-link state because each call receives the link as an argument.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase.DescriptionPropertyHandler Instance = new global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase.DescriptionPropertyHandler();
		}
		#endregion Nemonico:ElementLink.RelPropertyHandlers

		#region Nemonico:ElementLink.RelPropertyHandlers
		/// <summary>
		/// Handler for IdSttPetri, built the same way as the Description handler but for an int
		/// value.
		/// </summary>
		internal sealed class IdSttPetriPropertyHandler : DomainPropertyValueHandler<global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase, int>
		{
			/// <summary>
			/// The private constructor ensures that all setters share one handler instance.
			/// </summary>
			private IdSttPetriPropertyHandler()
			{
			}

			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Links this handler to the IdSttPetri property id used in notifications.
					return global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase.IdSttPetriDomainPropertyId;
				}
			}

			/// <summary>
			/// Reads the raw int field of the given link.
			/// </summary>
			public sealed override int GetValue(global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase element)
			{
				// Null check, so a missing element gives ArgumentNullException rather than
				// NullReferenceException.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.idSttPetriPropertyStorage;
			}

			/// <summary>
			/// Entry point for every IdSttPetri write coming from the property setter.
			/// </summary>
			public sealed override void SetValue(global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase element, int newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				int oldValue = GetValue(element); // Use the storage directly to avoid recursion.
				// Integer comparison: writing 7 over 7 skips both notifications and the write,
				// while going from 0 to 7 calls ValueChanging(0, 7), stores 7 and then calls
				// ValueChanged(0, 7).
				if (newValue != oldValue)
				{
					// Runs before the store, so listeners still see the old number.
					this.ValueChanging(element, oldValue, newValue);
					element.idSttPetriPropertyStorage = newValue;
					// Runs after the store, with the old and new numbers.
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// A single shared handler object, created at type initialization.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase.IdSttPetriPropertyHandler Instance = new global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase.IdSttPetriPropertyHandler();
		}
		#endregion Nemonico:ElementLink.RelPropertyHandlers

		#region Nemonico:ElementLink.RelPropertyHandlers
		/// <summary>
		/// Handler for IdSubProPetri; same compare, notify, write and notify order as the other two
		/// handlers.
		/// </summary>
		internal sealed class IdSubProPetriPropertyHandler : DomainPropertyValueHandler<global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase, int>
		{
			private IdSubProPetriPropertyHandler()
			{
			}

			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Links this handler to the IdSubProPetri property id.
					return global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase.IdSubProPetriDomainPropertyId;
				}
			}

			public sealed override int GetValue(global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Reads the raw field, which is 0 on a new link.
				return element.idSubProPetriPropertyStorage;
			}

			public sealed override void SetValue(global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase element, int newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				int oldValue = GetValue(element); // Use the storage directly to avoid recursion.
				// Only a different number goes on to notify and write; an equal one leaves
				// everything untouched.
				if (newValue != oldValue)
				{
					// Announced before the field changes.
					this.ValueChanging(element, oldValue, newValue);
					// The write happens only inside this handler.
					element.idSubProPetriPropertyStorage = newValue;
					// Announced once the new value is in place.
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Created once and used by every IdSubProPetri setter call.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase.IdSubProPetriPropertyHandler Instance = new global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase.IdSubProPetriPropertyHandler();
		}
		#endregion Nemonico:ElementLink.RelPropertyHandlers
		#endregion Constructor, domain properties and domain relationships
	}
	#endregion Nemonico:ElementLinks.BaseClass.Embedding.ExtDisplayName.Extended.RelRes.Abstract

	#region Nemonico:ElementLink.RelCore.Generic
	/// <summary>
	/// Reference relationship between an input entity and the activities it is linked to.
	/// </summary>
	[CLSCompliant(true)]
	public class InputEntityReferencesActivities : global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase
	{
		#region Constructor, domain properties and domain relationships
		#region Nemonico:ElementLinks.Ctor
		/// <summary>
		/// Initializes a new instance of InputEntityReferencesActivities instance.
		/// </summary>
		/// <param name="source">Source <see cref="global::Jalrevik.TeldeRa.InputEntity"/> that is at the source extremity of the InputEntityReferencesActivities link.</param>
		/// <param name="target">Target <see cref="global::Jalrevik.TeldeRa.Activities"/> that is at the target extremity of the InputEntityReferencesActivities link.</param>
		public InputEntityReferencesActivities(global::Jalrevik.TeldeRa.InputEntity source, global::Jalrevik.TeldeRa.Activities target)
			: base(source != null ? source.Partition : null,
				new RoleAssignment[] 
                {
					new RoleAssignment(InputEntityReferencesActivities.InputEntityDomainRoleId, source), 
					new RoleAssignment(InputEntityReferencesActivities.ActivitiesDomainRoleId, target), 
                },
				null)
		{
		}
		#endregion Nemonico:ElementLinks.Ctor

		#region Nemonico:ElementLinks.JustCtor
		/// <summary>
		/// Creates the link in the store's default partition, and a null store passes a null
		/// partition to the base. The role assignments go through unchecked, so the caller must
		/// supply both roles.
		/// </summary>
		public InputEntityReferencesActivities(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(store != null ? store.DefaultPartition : null,
				roleAssignments,
				null)
		{
		}

		/// <summary>
		/// Same as above, but also passes property assignments that give the link its starting
		/// Description and id values.
		/// </summary>
		public InputEntityReferencesActivities(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(store != null ? store.DefaultPartition : null,
				roleAssignments,
				propertyAssignments)
		{
		}
		#endregion Nemonico:ElementLinks.JustCtor

		#region Nemonico:ElementLink.LinkCtor.AllModel
		/// <summary>
		/// Lets the caller pick the partition explicitly instead of taking the store's default one.
		/// </summary>
		public InputEntityReferencesActivities(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(partition,
				roleAssignments,
				null)
		{
		}

		/// <summary>
		/// The fullest form, taking an explicit partition, role assignments and property
		/// assignments, all forwarded to the base unchanged.
		/// </summary>
		public InputEntityReferencesActivities(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition,
				roleAssignments,
				propertyAssignments)
		{
		}
		#endregion Nemonico:ElementLink.LinkCtor.AllModel
		#endregion Constructor, domain properties and domain relationships
	}
	#endregion
}
