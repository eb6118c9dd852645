namespace Jalrevik.TeldeRa
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Diagnostics;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	using Microsoft.VisualStudio.Modeling.Validation;
	/// <summary>
	/// DomainRelationship SubprocessReferencesActivities.
	/// Relationship de los subprocesos que activa un subproceso
	/// </summary>
	[global::System.CLSCompliantAttribute(true)]
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("34aef542-7e2d-4911-ad57-aedda47e25c9")]
	[Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute()]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesActivities.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesActivities.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	public abstract class SubprocessReferencesActivitiesBase : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor
		/// <summary>
		/// SubprocessReferencesActivities domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="roleAssignments">Role assignment for the new element.</param>
		/// <param name="propertyAssignments">Property assignments for the new element.</param>
		protected SubprocessReferencesActivitiesBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
				base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region Domain roles
		/// <summary>
		/// DomainRole Subprocess.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(false)]
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("c663e901-b413-4a48-945c-51a9ad45ccc5")]
		[Microsoft.VisualStudio.Modeling.DomainRoleAttribute(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="Activities", PropertyDisplayNameKey="Jalrevik.TeldeRa.SubprocessReferencesActivities/Subprocess.PropertyDisplayName", Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesActivities/Subprocess.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesActivities/Subprocess.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public virtual global::Jalrevik.TeldeRa.Subprocess Subprocess
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// The cast holds because the Subprocess role is declared with the Subprocess type
				// as its role player.
				return ((global::Jalrevik.TeldeRa.Subprocess)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.SubprocessReferencesActivitiesBase.SubprocessDomainRoleId)));
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				// Assigning a new value moves this link to another subprocess, while the link
				// itself stays the same object.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.SubprocessReferencesActivitiesBase.SubprocessDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets the Subprocess instances linked to an Activities instance.
		/// </summary>
		/// <param name="element">Activities instance that plays Activities role.</param>
		/// <returns>Collection of Subprocess instances.</returns>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Subprocess> GetSubprocess(global::Jalrevik.TeldeRa.Activities element)
		{
			// The Activities role is ZeroMany, so many subprocesses may lead into one activity
			// group. This collection is built over that role of the given element rather than
			// copied into a list.
			return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Subprocess>(element, global::Jalrevik.TeldeRa.SubprocessReferencesActivitiesBase.ActivitiesDomainRoleId);
		}

		/// <summary>
		/// DomainRole Activities.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(false)]
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("d5066991-8425-45c9-871d-97e8d0069f0d")]
		[Microsoft.VisualStudio.Modeling.DomainRoleAttribute(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="Subprocess", PropertyDisplayNameKey="Jalrevik.TeldeRa.SubprocessReferencesActivities/Activities.PropertyDisplayName", Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesActivities/Activities.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesActivities/Activities.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public virtual global::Jalrevik.TeldeRa.Activities Activities
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// The cast holds because the Activities role is declared with the Activities type
				// as its role player.
				return ((global::Jalrevik.TeldeRa.Activities)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.SubprocessReferencesActivitiesBase.ActivitiesDomainRoleId)));
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				// Assigning a new value moves this link to another activity group, while the link
				// itself stays the same object.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.SubprocessReferencesActivitiesBase.ActivitiesDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets the Activities instance linked to a Subprocess instance.
		/// </summary>
		/// <param name="element">Subprocess instance that plays Subprocess role.</param>
		/// <returns>A Activities instance or null if it does not exist.</returns>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::Jalrevik.TeldeRa.Activities GetActivities(global::Jalrevik.TeldeRa.Subprocess element)
		{
			// The "as" cast yields null when the subprocess has no linked activity group, and it
			// never throws for a missing link.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Jalrevik.TeldeRa.SubprocessReferencesActivitiesBase.SubprocessDomainRoleId) as global::Jalrevik.TeldeRa.Activities;
		}
		/// <summary>
		/// Sets the Activities instance linked to a Subprocess instance.
		/// </summary>
		/// <param name="element">Subprocess instance that plays Subprocess role.</param>
		/// <param name="newActivities">A Activities instance to put in Activities role.</param>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static void SetActivities(global::Jalrevik.TeldeRa.Subprocess element, global::Jalrevik.TeldeRa.Activities newActivities)
		{
			// The Subprocess role is One, so this sets the single activity group a subprocess
			// leads into rather than adding a second one.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Jalrevik.TeldeRa.SubprocessReferencesActivitiesBase.SubprocessDomainRoleId, newActivities);
		}
		#endregion
		#region Domain class Id
		/// <summary>
		/// Domain Class SubprocessReferencesActivities Id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x34aef542, 0x7e2d, 0x4911, 0xad, 0x57, 0xae, 0xdd, 0xa4, 0x7e, 0x25, 0xc9);
		#endregion
		#region Domain relationship Id
		/// <summary>
		/// Domain Role Subprocess.
		/// </summary>
		public static readonly System.Guid SubprocessDomainRoleId = new System.Guid(0xc663e901, 0xb413, 0x4a48, 0x94, 0x5c, 0x51, 0xa9, 0xad, 0x45, 0xcc, 0xc5);
		/// <summary>
		/// Domain Role Activities.
		/// </summary>
		public static readonly System.Guid ActivitiesDomainRoleId = new System.Guid(0xd5066991, 0x8425, 0x45c9, 0x87, 0x1d, 0x97, 0xe8, 0xd0, 0x06, 0x9f, 0x0d);
		#endregion
		#region Domain property Ids
		/// <summary>
		/// Description domain property Id.
		/// </summary>
		public static readonly System.Guid DescriptionDomainPropertyId = new System.Guid(0x0a098815, 0xce96, 0x43bd, 0x90, 0x51, 0x8f, 0xfc, 0x89, 0x44, 0x48, 0xbb);
		/// <summary>
		/// IdSttPetri domain property Id.
		/// </summary>
		public static readonly System.Guid IdSttPetriDomainPropertyId = new System.Guid(0xaa0d0dc7, 0x82df, 0x4b76, 0x8a, 0x63, 0x68, 0xda, 0x67, 0x79, 0xee, 0xb0);
		/// <summary>
		/// IdSubProPetri domain property Id.
		/// </summary>
		public static readonly System.Guid IdSubProPetriDomainPropertyId = new System.Guid(0xb3e6f0b8, 0x43f8, 0x48d2, 0xaa, 0xd7, 0x59, 0xe8, 0x41, 0x72, 0x6e, 0x2e);
		#endregion
		#region Domain Properties storage
		/// <summary>
		/// Storage for the Description domain property.
		/// </summary>
		private string descriptionPropertyStorage = string.Empty;
		/// <summary>
		/// Storage for the IdSttPetri domain property.
		/// </summary>
		private int idSttPetriPropertyStorage;
		/// <summary>
		/// Storage for the IdSubProPetri domain property.
		/// </summary>
		private int idSubProPetriPropertyStorage;
		#endregion
		#region Domain Properties
		/// <summary>
		/// Domain Property Description.
		/// Comentario relacionado con la transición desde el subproceso presente hasta la actividad destinataria
		/// </summary>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesActivities/Description.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("0a098815-ce96-43bd-9051-8ffc894448bb")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesActivities/Description.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public string Description
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// The getter reads the field directly, so reads raise no events.
				return this.descriptionPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				// The setter goes through the handler instead of the field so that unchanged
				// values are skipped and the model store is told of every real change.
				DescriptionPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Domain Property IdSttPetri.
		/// Identificador de la transición que activa el subproceso
		/// </summary>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesActivities/IdSttPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("aa0d0dc7-82df-4b76-8a63-68da6779eeb0")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesActivities/IdSttPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public int IdSttPetri
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// The getter reads the field directly and returns 0 until a value is set.
				return this.idSttPetriPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				// The setter goes through the handler instead of the field so that unchanged
				// values are skipped and the model store is told of every real change.
				IdSttPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Domain Property IdSubProPetri.
		/// Identificador de la transición que genera el token al entrar a un subproceso
		/// </summary>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesActivities/IdSubProPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("b3e6f0b8-43f8-48d2-aad7-59e841726e2e")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesActivities/IdSubProPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public int IdSubProPetri
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// The getter reads the field directly and returns 0 until a value is set.
				return this.idSubProPetriPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				// The setter goes through the handler instead of the field so that unchanged
				// values are skipped and the model store is told of every real change.
				IdSubProPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region Get links
		/// <summary>
		/// This method returns the SubprocessReferencesActivities link whose source element is subprocessInstance.
		/// </summary>
		/// <param name="subprocessInstance">The 'Subprocess' domain instance of links.</param>
		/// <returns>An SubprocessReferencesActivities instance or null if it does not exist.</returns>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::Jalrevik.TeldeRa.SubprocessReferencesActivities GetLinkToActivities(global::Jalrevik.TeldeRa.Subprocess subprocessInstance)
		{
			// The links are looked up from the subprocess side, which is the side with
			// multiplicity One.
			IList<global::Jalrevik.TeldeRa.SubprocessReferencesActivities> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.SubprocessReferencesActivities>(subprocessInstance, global::Jalrevik.TeldeRa.SubprocessReferencesActivitiesBase.SubprocessDomainRoleId);
			if (links.Count == 0)
			{
				// A subprocess that leads into no activity group gets null here rather than an
				// exception.
				return null;
			}
			else
			{
				// The Subprocess role has multiplicity One, so a subprocess has at most one link
				// of this kind, and the first entry is the whole answer.
				return links[0];
			}
		}
		/// <summary>
		/// This method returns the SubprocessReferencesActivities links whose target is activitiesInstance.
		/// </summary>
		/// <param name="activitiesInstance">The 'Activities' domain instance of links.</param>
		/// <returns>A collection of SubprocessReferencesActivities. It could be empty.</returns>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.SubprocessReferencesActivities> GetLinksToSubprocess(global::Jalrevik.TeldeRa.Activities activitiesInstance)
		{
			// The store's collection is returned as is, and it is empty when no subprocess leads
			// into the given activity group.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.SubprocessReferencesActivities>(activitiesInstance, global::Jalrevik.TeldeRa.SubprocessReferencesActivitiesBase.ActivitiesDomainRoleId);
		}
		/// <summary>
		/// This method returns a collection of all the SubprocessReferencesActivities links where the 'Subprocess' domain 
		/// instance is the source element and the 'Activities' domain instance is the target element.
		/// </summary>
		/// <param name="source">The 'Subprocess' domain instance of links.</param>
		/// <param name="target">The 'Activities' domain instance of links.</param>
		/// <returns>A collection of SubprocessReferencesActivities. It could be empty.</returns>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.SubprocessReferencesActivities> GetLinks(global::Jalrevik.TeldeRa.Subprocess source, global::Jalrevik.TeldeRa.Activities target)
		{
			// The matches are copied into a new list, so the returned collection does not follow
			// later link changes.
			List<global::Jalrevik.TeldeRa.SubprocessReferencesActivities> result = new List<global::Jalrevik.TeldeRa.SubprocessReferencesActivities>();
			// The links are looked up from the source side, where there is at most one, and are
			// then filtered by target.
			IList<global::Jalrevik.TeldeRa.SubprocessReferencesActivities> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.SubprocessReferencesActivities>(source, global::Jalrevik.TeldeRa.SubprocessReferencesActivitiesBase.SubprocessDomainRoleId);
			foreach (global::Jalrevik.TeldeRa.SubprocessReferencesActivities link in links)
			{
				// The target is dereferenced on every pass, so a null target throws once the
				// source has any link. With no links at all, a null target returns an empty
				// collection without error.
				if (target.Equals(link.Activities))
				{
					result.Add(link);
				}
			}
			// Callers get a read-only wrapper and cannot add to or remove from the result list.
			return result.AsReadOnly();
		}
		/// <summary>
		/// This method returns the SubprocessReferencesActivities link whose source element is source 
		/// and whose target element is target.
		/// </summary>
		/// <param name="source">The 'Subprocess' domain instance of links.</param>
		/// <param name="target">The 'Activities' domain instance of links.</param>
		/// <returns> An instance of SubprocessReferencesActivities or null if it does not exist.</returns>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::Jalrevik.TeldeRa.SubprocessReferencesActivities GetLink(global::Jalrevik.TeldeRa.Subprocess source, global::Jalrevik.TeldeRa.Activities target)
		{
			// The search starts from the source side, where the list holds at most one link.
			IList<global::Jalrevik.TeldeRa.SubprocessReferencesActivities> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.SubprocessReferencesActivities>(source, global::Jalrevik.TeldeRa.SubprocessReferencesActivitiesBase.SubprocessDomainRoleId);
			foreach (global::Jalrevik.TeldeRa.SubprocessReferencesActivities link in links)
			{
				// The target is dereferenced on every pass, so a null target throws once the
				// source has any link. With no links at all, a null target returns null without
				// error.
				if (target.Equals(link.Activities))
				{
					// This returns the first match. Because the Subprocess role is One, at most
					// one link can match anyway.
					return link;
				}
			}
			return null;
		}
		#endregion
		#region DomainPropertyHandler for Description property
		/// <summary>
		/// Description DomainProperty value handler.
		/// Comentario relacionado con la transición desde el subproceso presente hasta la actividad destinataria
		/// </summary>
		internal sealed class DescriptionPropertyHandler : DomainPropertyValueHandler<SubprocessReferencesActivitiesBase, string>
		{
			/// <summary>
			/// The constructor is private, so the static Instance below is the only handler object,
			/// and all property writes share it.
			/// </summary>
			private DescriptionPropertyHandler()
			{
			}
			/// <summary>
			/// Storage Handler Description Id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThroughAttribute()]
				get
				{
					// This must be the same GUID as the DomainObjectId on the Description
					// property, or the handler and the property would not refer to the same value.
					return DescriptionDomainPropertyId;
				}
			}
			/// <summary>
			/// Storage handler for Description domain property.
			/// </summary>
			/// <param name="element">Domain class instance for this property.</param>
			/// <returns>Property value.</returns>
			public sealed override string GetValue(SubprocessReferencesActivitiesBase element)
			{
				// A null element is rejected here before any field access.
				if (element == null) throw new ArgumentNullException("element");
				return element.descriptionPropertyStorage;
			}
			/// <summary>
			/// Storage handler for Description domain property.
			/// </summary>
			/// <param name="element">Domain class instance for this property.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(SubprocessReferencesActivitiesBase element, string newValue)
			{
				// A null element is rejected before the comparison, so no events fire for it.
				if (element == null) throw new ArgumentNullException("element");
				// The old value is read through the handler so that the comparison and both
				// notifications see the same value.
				string oldValue = this.GetValue(element);
				// Strings compare by value here, so assigning an equal text raises no change
				// events. The field starts as string.Empty, so assigning null counts as a change
				// and stores null.
				if (newValue != oldValue)
				{
					// ValueChanging runs before the field is written and ValueChanged after, both
					// with the old and new values. Writing the field outside this pair would leave
					// the model store unaware of the change.
					this.ValueChanging(element, oldValue, newValue);
					element.descriptionPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// Static instance of DescriptionPropertyHandler class.
			/// </summary>
			public static readonly DescriptionPropertyHandler Instance = new DescriptionPropertyHandler();
		}
		#endregion
		#region DomainPropertyHandler for IdSttPetri property
		/// <summary>
		/// IdSttPetri DomainProperty value handler.
		/// Identificador de la transición que activa el subproceso
		/// </summary>
		internal sealed class IdSttPetriPropertyHandler : DomainPropertyValueHandler<SubprocessReferencesActivitiesBase, int>
		{
			/// <summary>
			/// The constructor is private, so the static Instance below is the only handler object,
			/// and all property writes share it.
			/// </summary>
			private IdSttPetriPropertyHandler()
			{
			}
			/// <summary>
			/// Storage Handler IdSttPetri Id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThroughAttribute()]
				get
				{
					// This must be the same GUID as the DomainObjectId on the IdSttPetri property,
					// or the handler and the property would not refer to the same value.
					return IdSttPetriDomainPropertyId;
				}
			}
			/// <summary>
			/// Storage handler for IdSttPetri domain property.
			/// </summary>
			/// <param name="element">Domain class instance for this property.</param>
			/// <returns>Property value.</returns>
			public sealed override int GetValue(SubprocessReferencesActivitiesBase element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.idSttPetriPropertyStorage;
			}
			/// <summary>
			/// Storage handler for IdSttPetri domain property.
			/// </summary>
			/// <param name="element">Domain class instance for this property.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(SubprocessReferencesActivitiesBase element, int newValue)
			{
				// A null element is rejected before the comparison, so no events fire for it.
				if (element == null) throw new ArgumentNullException("element");
				int oldValue = this.GetValue(element);
				// Assigning the value the link already holds is a no-op and raises no
				// ValueChanging or ValueChanged events. The field starts at the int default of 0,
				// so assigning 0 to a new link is also a no-op.
				if (newValue != oldValue)
				{
					// The write sits between ValueChanging and ValueChanged so that both
					// notifications carry the old and new values. A direct write to the field
					// would skip the model store's notification.
					this.ValueChanging(element, oldValue, newValue);
					element.idSttPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// Static instance of IdSttPetriPropertyHandler class.
			/// </summary>
			public static readonly IdSttPetriPropertyHandler Instance = new IdSttPetriPropertyHandler();
		}
		#endregion
		#region DomainPropertyHandler for IdSubProPetri property
		/// <summary>
		/// IdSubProPetri DomainProperty value handler.
		/// Identificador de la transición que genera el token al entrar a un subproceso
		/// </summary>
		internal sealed class IdSubProPetriPropertyHandler : DomainPropertyValueHandler<SubprocessReferencesActivitiesBase, int>
		{
			/// <summary>
			/// The constructor is private, so the static Instance below is the only handler object,
			/// and all property writes share it.
			/// </summary>
			private IdSubProPetriPropertyHandler()
			{
			}
			/// <summary>
			/// Storage Handler IdSubProPetri Id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThroughAttribute()]
				get
				{
					// This must be the same GUID as the DomainObjectId on the IdSubProPetri
					// property, or the handler and the property would not refer to the same value.
					return IdSubProPetriDomainPropertyId;
				}
			}
			/// <summary>
			/// Storage handler for IdSubProPetri domain property.
			/// </summary>
			/// <param name="element">Domain class instance for this property.</param>
			/// <returns>Property value.</returns>
			public sealed override int GetValue(SubprocessReferencesActivitiesBase element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.idSubProPetriPropertyStorage;
			}
			/// <summary>
			/// Storage handler for IdSubProPetri domain property.
			/// </summary>
			/// <param name="element">Domain class instance for this property.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(SubprocessReferencesActivitiesBase element, int newValue)
			{
				// A null element is rejected before the comparison, so no events fire for it.
				if (element == null) throw new ArgumentNullException("element");
				int oldValue = this.GetValue(element);
				// Assigning the value the link already holds is a no-op and raises no
				// ValueChanging or ValueChanged events. The field starts at the int default of 0,
				// so assigning 0 to a new link is also a no-op.
				if (newValue != oldValue)
				{
					// The write sits between ValueChanging and ValueChanged so that both
					// notifications carry the old and new values. A direct write to the field
					// would skip the model store's notification.
					this.ValueChanging(element, oldValue, newValue);
					element.idSubProPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// Static instance of IdSubProPetriPropertyHandler class.
			/// </summary>
			public static readonly IdSubProPetriPropertyHandler Instance = new IdSubProPetriPropertyHandler();
		}
		#endregion
	}
	/// <summary>
	/// DomainRelationship SubprocessReferencesActivities.
	/// Relationship de los subprocesos que activa un subproceso
	/// </summary>
	[global::System.CLSCompliantAttribute(true)]
	public class SubprocessReferencesActivities : SubprocessReferencesActivitiesBase
	{
		#region Constructor
		/// <summary>
		/// SubprocessReferencesActivities domain class constructor.
		/// </summary>
		/// <param name="source">Subprocess instance to link with.</param>
		/// <param name="target">Activities instance to link with.</param>
		public SubprocessReferencesActivities(global::Jalrevik.TeldeRa.Subprocess source, global::Jalrevik.TeldeRa.Activities target) :
				base((source != null ? source.Partition : null), new RoleAssignment[]{new RoleAssignment(SubprocessReferencesActivitiesBase.SubprocessDomainRoleId, source), new RoleAssignment(SubprocessReferencesActivitiesBase.ActivitiesDomainRoleId, target)}, null)
		{
		}
		/// <summary>
		/// SubprocessReferencesActivities domain class constructor.
		/// </summary>
		/// <param name="store">The Store where the partition belongs.</param>
		/// <param name="roleAssignments">Role assignment for the new element.</param>
		public SubprocessReferencesActivities(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base((store != null ? store.DefaultPartition : null), roleAssignments, null)
		{
		}
		/// <summary>
		/// SubprocessReferencesActivities domain class constructor.
		/// </summary>
		/// <param name="store">The Store where the partition belongs.</param>
		/// <param name="roleAssignments">Role assignment for the new element.</param>
		/// <param name="propertyAssignments">Property assignments for the new element.</param>
		public SubprocessReferencesActivities(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base((store != null ? store.DefaultPartition : null), roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// SubprocessReferencesActivities domain class constructor.
		/// </summary>
		/// <param name="partition">The Partition where the SubprocessReferencesActivities instance is to be created.</param>
		/// <param name="roleAssignments">Role assignment for the new element.</param>
		public SubprocessReferencesActivities(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}
		/// <summary>
		/// SubprocessReferencesActivities domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="roleAssignments">Role assignment for the new element.</param>
		/// <param name="propertyAssignments">Property assignments for the new element.</param>
		public SubprocessReferencesActivities(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
				base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
	}
}
