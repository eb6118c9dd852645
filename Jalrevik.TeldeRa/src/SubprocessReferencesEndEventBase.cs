/*
 * Defines the abstract link type that connects a Subprocess (source role) to an EndEvent (target
 * role) in the modeling store, plus three values carried on each link: a Description string and
 * two integer ids. The role attributes allow a Subprocess to hold at most one such link (ZeroOne),
 * while an EndEvent may be the target of many (ZeroMany). No field backs either role end; both are
 * read and written through DomainRoleInfo using the role Guids. Each property setter goes through
 * a singleton handler that compares the old and new values and raises ValueChanging and
 * ValueChanged only when they differ. Static helpers find links from either end by the role Guid
 * that the given element plays.
 */
using System;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Jalrevik.TeldeRa
{
	#region SubprocessReferencesEndEvent

	/// <summary>
	/// RelationshipDomainClass SubprocessReferencesEndEvent.
	/// </summary>
	[DescriptionResource("Jalrevik.TeldeRa.SubprocessReferencesEndEvent.Description", typeof (TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DisplayNameResource("Jalrevik.TeldeRa.SubprocessReferencesEndEvent.DisplayName", typeof (TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	[DomainRelationship]
	[DomainObjectId("241c3808-5957-4e94-89f3-85daded8c241")]
	public abstract class SubprocessReferencesEndEventBase : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain class Id

		/// <summary>
		/// SubprocessReferencesEndEvent domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x241c3808, 0x5957, 0x4e94, 0x89, 0xf3, 0x85, 0xda, 0xde, 0xd8, 0xc2, 0x41);

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where instance will be created.</param>
		/// <param name="roleAssignments">Role instances to be linked to the new element.</param>
		/// <param name="propertyAssignments">Property assignments for new element.</param>
		protected SubprocessReferencesEndEventBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base(partition, roleAssignments, propertyAssignments)
		{
		}

		#endregion

		#region Role Moniker Name functions and constants

		/// <summary>Role Id for Subprocess.</summary>
		/// <remarks>Display name from SubprocessReferencesEndEvent/Subprocess DomainRole.</remarks>
		public static readonly global::System.Guid SubprocessDomainRoleId = new global::System.Guid(0xa248ad8b, 0x6118, 0x4197, 0x9a, 0x2d, 0xe7, 0xec, 0x59, 0x43, 0xae, 0x92);

		/// <summary>
		/// Gets or sets link(s) to &quot;Subprocess&quot; Subprocess(s) in reverse direction.
		/// </summary>
		[Browsable(false)]
		[DisplayNameResource("Jalrevik.TeldeRa.SubprocessReferencesEndEvent/Subprocess.DisplayName", typeof (TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Jalrevik.TeldeRa.SubprocessReferencesEndEvent/Subprocess.Description", typeof (TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Source, PropertyName = "EndEvent", PropertyDisplayNameKey = "Jalrevik.TeldeRa.SubprocessReferencesEndEvent/Subprocess.PropertyDisplayName", Multiplicity = Multiplicity.ZeroOne)]
		[DomainObjectId("a248ad8b-6118-4197-9a2d-e7ec5943ae92")]
		public virtual global::Jalrevik.TeldeRa.Subprocess Subprocess
		{
			[DebuggerStepThrough]
			get
			{
				// The player is looked up by SubprocessDomainRoleId and then cast, so a player of
				// another type would throw InvalidCastException here, while a null player comes
				// back as null.
				return (global::Jalrevik.TeldeRa.Subprocess)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, SubprocessDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				// Re-points this link's source end to a different Subprocess through
				// DomainRoleInfo rather than through a field, so the change goes through the
				// modeling API.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, SubprocessDomainRoleId, value);
			}
		}

		/// <summary>Gets or sets a linked "Subprocess" via link(s) of type "SubprocessReferencesEndEvent" in forward direction.</summary>
		/// <param name="element">Element to link from.</param>
		[DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Subprocess> GetSubprocess(global::Jalrevik.TeldeRa.EndEvent element)
		{
			// The given element plays the EndEvent role, so the collection is keyed on
			// EndEventDomainRoleId and yields the Subprocesses at the opposite end of every such
			// link. A new collection object is built on each call.
			return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Subprocess>(element, EndEventDomainRoleId);
		}

		/// <summary>Role Id for EndEvent.</summary>
		/// <remarks>Display name from SubprocessReferencesEndEvent/EndEvent DomainRole.</remarks>
		public static readonly global::System.Guid EndEventDomainRoleId = new global::System.Guid(0x96b36bb2, 0x8066, 0x42e2, 0x83, 0xd5, 0xf4, 0xa0, 0x77, 0x76, 0x43, 0x0e);

		/// <summary>
		/// Gets or sets link(s) to &quot;EndEvent&quot; EndEvent(s) in forward direction.
		/// </summary>
		[DescriptionResource("Jalrevik.TeldeRa.SubprocessReferencesEndEvent/EndEvent.Description", typeof (TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.SubprocessReferencesEndEvent/EndEvent.DisplayName", typeof (TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Target, PropertyName = "Subprocess", PropertyDisplayNameKey = "Jalrevik.TeldeRa.SubprocessReferencesEndEvent/EndEvent.PropertyDisplayName", Multiplicity = Multiplicity.ZeroMany)]
		[DomainObjectId("96b36bb2-8066-42e2-83d5-f4a07776430e")]
		public virtual global::Jalrevik.TeldeRa.EndEvent EndEvent
		{
			[DebuggerStepThrough]
			get
			{
				// Same lookup as the Subprocess end but keyed on EndEventDomainRoleId; the cast
				// follows the same rules.
				return (global::Jalrevik.TeldeRa.EndEvent)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, EndEventDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				// Moves this link's target end to another EndEvent; the Subprocess end is not
				// touched.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, EndEventDomainRoleId, value);
			}
		}

		/// <summary>Gets or sets a linked "EndEvent" via link(s) of type "SubprocessReferencesEndEvent" in reverse direction.</summary>
		/// <param name="element">Element to link from.</param>
		[DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.EndEvent GetEndEvent(global::Jalrevik.TeldeRa.Subprocess element)
		{
			// The element plays the Subprocess role, so the lookup uses SubprocessDomainRoleId.
			// The "as" cast returns null when nothing is linked or when the linked element is not
			// an EndEvent, rather than throwing.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, SubprocessDomainRoleId) as global::Jalrevik.TeldeRa.EndEvent;
		}

		/// <summary>Sets a linked "EndEvent" via link(s) of type "SubprocessReferencesEndEvent" in reverse direction.</summary>
		/// <param name="element">Element to link from.</param>
		/// <param name="newEndEvent">New "EndEvent" to set.</param>
		[DebuggerStepThrough]
		public static void SetEndEvent(global::Jalrevik.TeldeRa.Subprocess element, global::Jalrevik.TeldeRa.EndEvent newEndEvent)
		{
			// Replaces the EndEvent linked from this Subprocess. It uses the Subprocess role id,
			// which is the role declared ZeroOne, so there is a single linked element to set.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, SubprocessDomainRoleId, newEndEvent);
		}

		#endregion

		#region Domain Property Helper class

		/// <summary>
		/// Routes every write of Description through the DomainPropertyValueHandler base, so change
		/// events fire. The constructor is private, so the static Instance below is the only object
		/// of this class.
		/// </summary>
		internal sealed class DescriptionPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<SubprocessReferencesEndEventBase, string>
		{
			private DescriptionPropertyHandler() : 
					base()
			{
			}

			public static readonly DescriptionPropertyHandler Instance = new DescriptionPropertyHandler();

			/// <summary>
			/// Ties this handler to DescriptionDomainPropertyId, the same Guid that appears on the
			/// Description property's DomainObjectId attribute.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return DescriptionDomainPropertyId;
				}
			}

			public sealed override global::System.String GetValue(SubprocessReferencesEndEventBase element)
			{
				// The cast to object forces a reference comparison, so any equality operator
				// overload is not used for the null check.
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}

				// Reads the backing field directly and raises no events.
				return element.descriptionPropertyStorage;
			}

			public sealed override void SetValue(SubprocessReferencesEndEventBase element, global::System.String newValue)
			{
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}

				// The current value is read through GetValue, so the null check above has already
				// run.
				var oldValue = this.GetValue(element);
			
				// String inequality compares contents, so setting "abc" over "abc" raises no
				// events. Setting null over the initial empty string does count as a change.
				if (newValue != oldValue)
				{
					// ValueChanging runs before the field is written and ValueChanged after it,
					// and both receive the old and new values. If this order were swapped,
					// listeners would see the wrong state.
					this.ValueChanging(element, oldValue, newValue);
					element.descriptionPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}

		#endregion
		#region Description Domain Property

		/// <summary>DomainProperty Id for Description.</summary>
		/// <remarks>Display name from SubprocessReferencesEndEvent/Description DomainProperty.</remarks>
		public static readonly global::System.Guid DescriptionDomainPropertyId = new global::System.Guid(0xaaf572f0, 0x274e, 0x4f0a, 0x8c, 0x16, 0xf1, 0x8e, 0xd7, 0x89, 0xb9, 0x3a);

		/// <summary>
		/// Starts as an empty string, so a new link reports "" rather than null until something
		/// assigns it.
		/// </summary>
		private string descriptionPropertyStorage = string.Empty;

		/// <summary>
		/// Description property.
		/// </summary>
		[DescriptionResource("Jalrevik.TeldeRa.SubprocessReferencesEndEvent/Description.Description", typeof (TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.SubprocessReferencesEndEvent/Description.DisplayName", typeof (TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("aaf572f0-274e-4f0a-8c16-f18ed789b93a")]
		public string Description
		{
			[DebuggerStepThrough]
			get
			{
				// The getter bypasses the handler and returns the field as it is.
				return this.descriptionPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// All writes go through the singleton handler instead of touching the field, so
				// change notifications are not skipped.
				DescriptionPropertyHandler.Instance.SetValue(this, value);
			}
		}

		#endregion

		#region Domain Property Helper class

		/// <summary>
		/// Follows the same singleton pattern as DescriptionPropertyHandler, but for the integer
		/// IdSttPetri value.
		/// </summary>
		internal sealed class IdSttPetriPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<SubprocessReferencesEndEventBase, int>
		{
			private IdSttPetriPropertyHandler() : 
					base()
			{
			}

			public static readonly IdSttPetriPropertyHandler Instance = new IdSttPetriPropertyHandler();

			public sealed override global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					// Binds this handler to IdSttPetriDomainPropertyId.
					return IdSttPetriDomainPropertyId;
				}
			}

			public sealed override global::System.Int32 GetValue(SubprocessReferencesEndEventBase element)
			{
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}

				// Returns the raw field without raising any event.
				return element.idSttPetriPropertyStorage;
			}

			public sealed override void SetValue(SubprocessReferencesEndEventBase element, global::System.Int32 newValue)
			{
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}

				var oldValue = this.GetValue(element);
			
				// Integer comparison: writing 0 over the default 0 is a no-op, while writing 5
				// over 0 raises ValueChanging(0, 5), stores 5, and then raises ValueChanged(0, 5).
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.idSttPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}

		#endregion
		#region IdSttPetri Domain Property

		/// <summary>DomainProperty Id for IdSttPetri.</summary>
		/// <remarks>Display name from SubprocessReferencesEndEvent/IdSttPetri DomainProperty.</remarks>
		public static readonly global::System.Guid IdSttPetriDomainPropertyId = new global::System.Guid(0x6d49c08b, 0x4e07, 0x429d, 0xa2, 0x98, 0x7f, 0xc5, 0xa1, 0x8e, 0x7d, 0x54);

		/// <summary>
		/// Has no initializer, so it starts at 0 on every new link.
		/// </summary>
		private int idSttPetriPropertyStorage;

		/// <summary>
		/// IdSttPetri property.
		/// </summary>
		[DescriptionResource("Jalrevik.TeldeRa.SubprocessReferencesEndEvent/IdSttPetri.Description", typeof (TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.SubprocessReferencesEndEvent/IdSttPetri.DisplayName", typeof (TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Browsable(false)]
		[DomainObjectId("6d49c08b-4e07-429d-a298-7fc5a18e7d54")]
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
				// The write is routed through the handler so that the equality check and change
				// events apply.
				IdSttPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}

		#endregion

		#region Domain Property Helper class

		/// <summary>
		/// Follows the same singleton pattern again, for the integer IdSubProPetri value.
		/// </summary>
		internal sealed class IdSubProPetriPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<SubprocessReferencesEndEventBase, int>
		{
			private IdSubProPetriPropertyHandler() : 
					base()
			{
			}

			public static readonly IdSubProPetriPropertyHandler Instance = new IdSubProPetriPropertyHandler();

			public sealed override global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					// Binds this handler to IdSubProPetriDomainPropertyId.
					return IdSubProPetriDomainPropertyId;
				}
			}

			public sealed override global::System.Int32 GetValue(SubprocessReferencesEndEventBase element)
			{
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}

				return element.idSubProPetriPropertyStorage;
			}

			public sealed override void SetValue(SubprocessReferencesEndEventBase element, global::System.Int32 newValue)
			{
				if ((object) element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}

				var oldValue = this.GetValue(element);
			
				// Equal values end the call here without raising events or writing the field.
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.idSubProPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}

		#endregion
		#region IdSubProPetri Domain Property

		/// <summary>DomainProperty Id for IdSubProPetri.</summary>
		/// <remarks>Display name from SubprocessReferencesEndEvent/IdSubProPetri DomainProperty.</remarks>
		public static readonly global::System.Guid IdSubProPetriDomainPropertyId = new global::System.Guid(0x24c3b5f1, 0x92a7, 0x492a, 0x85, 0x10, 0x2f, 0xbd, 0x37, 0x4b, 0x57, 0x91);

		/// <summary>
		/// Defaults to 0 until the setter assigns a value.
		/// </summary>
		private int idSubProPetriPropertyStorage;

		/// <summary>
		/// IdSubProPetri property.
		/// </summary>
		[DisplayNameResource("Jalrevik.TeldeRa.SubprocessReferencesEndEvent/IdSubProPetri.DisplayName", typeof (TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Jalrevik.TeldeRa.SubprocessReferencesEndEvent/IdSubProPetri.Description", typeof (TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Browsable(false)]
		[DomainObjectId("24c3b5f1-92a7-492a-8510-2fbd374b5791")]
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
				// The write goes through the handler, like the other two properties.
				IdSubProPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}

		#endregion
		#region SubprocessReferencesEndEvent Domain Relationship

		/// <summary>
		/// Returns the link connected to an "Subprocess" element via "SubprocessReferencesEndEvent" link.
		/// </summary>
		[DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.SubprocessReferencesEndEvent GetLinkToEndEvent(global::Jalrevik.TeldeRa.Subprocess subprocessInstance)
		{
			// Gathers the links in which subprocessInstance plays the Subprocess role.
			var links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<SubprocessReferencesEndEvent>(subprocessInstance, SubprocessDomainRoleId);
			// Returns null when there are no links. When there are several, only the one at index
			// 0 is returned, which matches the ZeroOne multiplicity declared on this role.
			return links.Count == 0 ? null : links[0];
		}

		/// <summary>
		/// Returns link(s) connected to a "EndEvent" element via "SubprocessReferencesEndEvent" link.
		/// </summary>
		[DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.SubprocessReferencesEndEvent> GetLinksToSubprocess(global::Jalrevik.TeldeRa.EndEvent endEventInstance)
		{
			// The EndEvent role is ZeroMany, so this returns every link that targets the element;
			// the collection is empty when there are none.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<SubprocessReferencesEndEvent>(endEventInstance, EndEventDomainRoleId);
		}

		/// <summary>
		/// Returns link(s) between a "Subprocess" element and a "EndEvent" element via "SubprocessReferencesEndEvent" link.
		/// </summary>
		[DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.SubprocessReferencesEndEvent> GetLinks(global::Jalrevik.TeldeRa.Subprocess source, global::Jalrevik.TeldeRa.EndEvent target)
		{
			// Collects the matches from the source side, so the number of links scanned is the
			// number of links on source, not on target.
			var targetLinks = new global::System.Collections.Generic.List<global::Jalrevik.TeldeRa.SubprocessReferencesEndEvent>();
			var sourceLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<SubprocessReferencesEndEvent>(source, SubprocessDomainRoleId);
			foreach(var link in sourceLinks)
			{
			   // target must be non-null because Equals is called on it. Each link's EndEvent is
			   // compared with the target, and every link whose end equals it is kept.
			   if (target.Equals(link.EndEvent))
			   {
			      targetLinks.Add(link);
			   }
			}

			// The result is wrapped as read-only; it is an empty collection, not null, when
			// nothing matches.
			return targetLinks.AsReadOnly();
		}

		/// <summary>
		/// Returns the first link between a "Subprocess" element and a "EndEvent" element via "SubprocessReferencesEndEvent" link.
		/// </summary>
		[DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.SubprocessReferencesEndEvent GetLink(global::Jalrevik.TeldeRa.Subprocess source, global::Jalrevik.TeldeRa.EndEvent target)
		{
			// Scans the same source-side links as GetLinks but stops at the first match.
			var sourceLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<SubprocessReferencesEndEvent>(source, SubprocessDomainRoleId);
			foreach(var link in sourceLinks)
			{
			   // As in GetLinks, a null target throws here because Equals is called on it.
			   if (target.Equals(link.EndEvent))
			   {
			      return link;
			   }
			}

			// Reached only when no link from source ends at target.
			return null;
		}

		#endregion
	}
	#endregion
}
