namespace Jalrevik.TeldeRa
{
	using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Diagnostics;
	using System.Drawing.Design;
	using System.Windows.Forms.Design;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	

	#region Relationship type base

	/// <summary>
	/// SubprocessReferencesTargetSubprocess relationship. (Base type for SubprocessReferencesTargetSubprocess).
	/// </summary>
	[CLSCompliant(true)]
	[DomainObjectId("46a01a8a-f22e-4699-9747-061e4c21e27f")]
	[DisplayNameResource("Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DomainRelationshipAttribute()]
	public abstract class SubprocessReferencesTargetSubprocessBase : ElementLink
	{
		#region Constructor

		/// <summary>
		/// SubprocessReferencesTargetSubprocess relationship. (Constructor for SubprocessReferencesTargetSubprocess)
		/// </summary>
		protected SubprocessReferencesTargetSubprocessBase(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		#endregion

		#region Domain Role SourceSubprocess

		/// <summary>
		/// DomainRole 'SourceSubprocess'. 
		/// </summary>
		/// <remarks>
		/// <para>Domain Relationship SubprocessReferencesTargetSubprocess.SourceSubprocess</para>
		/// <para>Source role of the relationship 'Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess'</para>
		/// </remarks>
		[DomainObjectId("6249cf09-d1b7-4d04-80e4-f9eb45c881cf")]
		[DisplayNameResource("Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess/SourceSubprocess.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Browsable(false)]
		[DescriptionResource("Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess/SourceSubprocess.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Source, PropertyName = "TargetSubprocess", PropertyDisplayNameKey = "Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess/SourceSubprocess.PropertyDisplayName", Multiplicity = Multiplicity.ZeroOne)]
		public virtual global::Jalrevik.TeldeRa.Subprocess SourceSubprocess
		{
			[DebuggerStepThrough()]
			get
			{
				// The role player is stored in the link under this role id, so the cast holds as
				// long as only Subprocess instances are assigned to the role.
				return (global::Jalrevik.TeldeRa.Subprocess)DomainRoleInfo.GetRolePlayer(this, SourceSubprocessDomainRoleId);
			}
			[DebuggerStepThrough()]
			set
			{
				// Setting the role player moves this link to a different source subprocess while
				// keeping its property values.
				DomainRoleInfo.SetRolePlayer(this, SourceSubprocessDomainRoleId, value);
			}
		}
		/// <summary>
		/// GetLinkToTargetSubprocess returns the element of type <see cref="SubprocessReferencesTargetSubprocess"/>
		/// that is linked to a given element in the SourceSubprocess
		/// domain role. 
		/// </summary>
		/// <param name="sourceSubprocessInstance">The element to search for in the SourceSubprocess role.</param>
		/// <returns>
		/// The SubprocessReferencesTargetSubprocess object that is linked
		/// to the specified element.
		/// </returns>
		[DebuggerStepThrough()]
		public static global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess GetLinkToTargetSubprocess(global::Jalrevik.TeldeRa.Subprocess sourceSubprocessInstance)
		{
			IList<global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess> links = DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess>(sourceSubprocessInstance, global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess.SourceSubprocessDomainRoleId);
			// The SourceSubprocess role is declared ZeroOne in the TargetSubprocess role
			// attribute, so a source has at most one outgoing link; taking the first entry is
			// therefore the whole answer, and an unlinked source yields null instead of an
			// exception.
			return (links.Count == 0? null: links[0]);
		}

		/// <summary>
		/// GetSourceSubprocess enumerates all elements of type <see cref="Subprocess"/>
		/// that are linked to a given element in the TargetSubprocess
		/// domain role.
		/// </summary>
		/// <param name="element">The element to search for in the TargetSubprocess role.</param>
		/// <returns>A LinkedElementCollection linked to a given element in the TargetSubprocess domain role-</returns>
		[DebuggerStepThrough()]
		public static LinkedElementCollection<global::Jalrevik.TeldeRa.Subprocess> GetSourceSubprocess(global::Jalrevik.TeldeRa.Subprocess element)
		{
			// The collection is built over the TargetSubprocess role of element, so it lists every
			// subprocess whose link points at element; the role is ZeroMany, so the result may
			// hold many entries or none.
			return new LinkedElementCollection<global::Jalrevik.TeldeRa.Subprocess>(element, global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess.TargetSubprocessDomainRoleId);
		}

		/// <summary>
		/// GetLinksToSourceSubprocess enumerates all elements of type <see cref="SubprocessReferencesTargetSubprocess"/>
		/// that are linked to a given element in the TargetSubprocess
		/// domain role.
		/// </summary>
		/// <param name="targetSubprocessInstance">The element to search for in the TargetSubprocess role.</param>
		/// <returns>The links in which the specified element plays the TargetSubprocess role.</returns>
		[DebuggerStepThrough()]
		public static ReadOnlyCollection<global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess> GetLinksToSourceSubprocess(global::Jalrevik.TeldeRa.Subprocess targetSubprocessInstance)
		{
			// Returns the link objects themselves rather than their sources, so callers can read
			// Description and the identifiers of each incoming link.
			return DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess>(targetSubprocessInstance, global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess.TargetSubprocessDomainRoleId);
		}
		#endregion

		#region Domain Role TargetSubprocess

		/// <summary>
		/// DomainRole 'TargetSubprocess'. 
		/// </summary>
		/// <remarks>
		/// <para>Domain Relationship SubprocessReferencesTargetSubprocess.TargetSubprocess</para>
		/// <para>Target role of the relationship 'Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess'</para>
		/// </remarks>
		[DomainObjectId("8a9a3b9f-655e-4332-87ce-adb599623c08")]
		[DisplayNameResource("Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess/TargetSubprocess.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Browsable(false)]
		[DescriptionResource("Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess/TargetSubprocess.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Target, PropertyName = "SourceSubprocess", PropertyDisplayNameKey = "Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess/TargetSubprocess.PropertyDisplayName", Multiplicity = Multiplicity.ZeroMany)]
		public virtual global::Jalrevik.TeldeRa.Subprocess TargetSubprocess
		{
			[DebuggerStepThrough()]
			get
			{
				// Read from the link under the TargetSubprocess role id; the cast expects a
				// Subprocess as role player.
				return (global::Jalrevik.TeldeRa.Subprocess)DomainRoleInfo.GetRolePlayer(this, TargetSubprocessDomainRoleId);
			}
			[DebuggerStepThrough()]
			set
			{
				// Reassigns the target end of this existing link while Description and both
				// identifiers stay as they are.
				DomainRoleInfo.SetRolePlayer(this, TargetSubprocessDomainRoleId, value);
			}
		}
		/// <summary>
		/// GetTargetSubprocess returns the element of type <see cref="Subprocess"/>
		/// that is linked to a given element in the SourceSubprocess
		/// domain role.
		/// </summary>
		/// <param name="element">The element to search for in the SourceSubprocess role.</param>
		/// <returns>The Subprocess object that is linked to the specified element.</returns>
		[DebuggerStepThrough()]
		public static Subprocess GetTargetSubprocess(Subprocess element)
		{
			// Follows the SourceSubprocess role of element to the single subprocess on the other
			// end; the as cast gives null when element has no outgoing link.
			return DomainRoleInfo.GetLinkedElement(element, global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess.SourceSubprocessDomainRoleId) as global::Jalrevik.TeldeRa.Subprocess;
		}
		/// <summary>
		/// SetTargetSubprocess links an element to a given element in the SourceSubprocess
		/// domain role.
		/// </summary>
		/// <param name="element">The element playing the SourceSubprocess role.</param>
		/// <param name="newTargetSubprocess">The element to be linked.</param>
		[DebuggerStepThrough()]
		public static void SetTargetSubprocess(global::Jalrevik.TeldeRa.Subprocess element, global::Jalrevik.TeldeRa.Subprocess newTargetSubprocess)
		{
			// Works on the SourceSubprocess role of element, so it replaces element's one outgoing
			// target and leaves incoming links alone.
			DomainRoleInfo.SetLinkedElement(element, global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess.SourceSubprocessDomainRoleId, newTargetSubprocess);
		}
		#endregion

		#region Description domain property code

		/// <summary>
		/// Gets or sets the value of the Description property.
		/// Description of the link.
		/// </summary>
		[DomainObjectId("b4977bf9-18d2-47dd-9761-af81efc3bc90")]
		[DescriptionResource("Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess/Description.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess/Description.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public string Description
		{
			[DebuggerStepThrough()]
			get
			{
				return descriptionPropertyStorage;
			}
			[DebuggerStepThrough()]
			set
			{
				// The setter goes through the handler rather than writing the field, so change
				// events and the equality check apply; the getter reads the field directly and
				// skips them.
				DescriptionPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Starts as an empty string rather than null, so a fresh link compares unequal to a null
		/// assignment and such a set does raise change events.
		/// </summary>
		private string descriptionPropertyStorage = string.Empty;
		/// <summary>
		/// DomainProperty Id for Description.
		/// Description of the link.
		/// </summary>
		public static readonly Guid DescriptionDomainPropertyId = new Guid(0xb4977bf9, 0x18d2, 0x47dd, 0x97, 0x61, 0xaf, 0x81, 0xef, 0xc3, 0xbc, 0x90);

		/// <summary>
		/// Value handler for the Description domain property.
		/// </summary>
		internal sealed class DescriptionPropertyHandler : DomainPropertyValueHandler<SubprocessReferencesTargetSubprocessBase, string>
		{
			#region private constructor

			/// <summary>
			/// The private constructor keeps Instance as the only handler, which the Description
			/// setter relies on.
			/// </summary>
			private DescriptionPropertyHandler()
			{
			}

			#endregion

			/// <summary>
			/// Gets the singleton instance of this class.
			/// </summary>
			public static readonly DescriptionPropertyHandler Instance = new DescriptionPropertyHandler();

			/// <summary>
			/// Returns the domain property identifier of this value handler instance.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough()]
				get
				{
					// Must return the same Guid as the DomainObjectId on Description, or the store
					// would attribute changes to a different property.
					return DescriptionDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value of the property Description.
			/// Description of the link.
			/// </summary>
			/// <param name="element">Element instance, must not be null (Nothing in Visual Basic).</param>
			/// <returns>The current value of the property.</returns>
			public sealed override string GetValue(SubprocessReferencesTargetSubprocessBase element)
			{
				// A null element throws rather than returning a default, so the handler never
				// reads storage of a missing link.
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				return element.descriptionPropertyStorage;
			}

			/// <summary>
			/// Sets a new value for the property Description.
			/// Description of the link.
			/// </summary>
			/// <param name="element">Element instance, must not be null (Nothing in Visual Basic).</param>
			/// <param name="newValue">The new value to set.</param>
			public sealed override void SetValue(SubprocessReferencesTargetSubprocessBase element, string newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				// The old value is read through GetValue so that the comparison and both events
				// use the same value as the getter.
				string oldValue = GetValue(element);
				// The change events fire only when the value differs; assigning the same string
				// again raises no ValueChanging or ValueChanged and leaves the store untouched, so
				// rules and undo see nothing.
				if (newValue != oldValue)
				{
					// ValueChanging runs before the field is written and ValueChanged after it, so
					// handlers of the first see the old value in storage and handlers of the
					// second the new one; swapping these lines would break that order.
					ValueChanging(element, oldValue, newValue);
					element.descriptionPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

		}
		#endregion
		#region IdSttPetri domain property code

		/// <summary>
		/// Gets or sets the value of the IdSttPetri property.
		/// Id of the Petri statement where the subprocess begins.
		/// </summary>
		[DomainObjectId("d29d8517-50e1-45aa-9aa2-e21caea1e24b")]
		[Browsable(false)]
		[DescriptionResource("Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess/IdSttPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess/IdSttPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public int IdSttPetri
		{
			[DebuggerStepThrough()]
			get
			{
				return idSttPetriPropertyStorage;
			}
			[DebuggerStepThrough()]
			set
			{
				// Routed through the handler so that change events fire; writing
				// idSttPetriPropertyStorage directly would bypass them.
				IdSttPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// No initializer, so a new link holds 0 until a value is assigned.
		/// </summary>
		private int idSttPetriPropertyStorage;
		/// <summary>
		/// DomainProperty Id for IdSttPetri.
		/// Id of the Petri statement where the subprocess begins.
		/// </summary>
		public static readonly Guid IdSttPetriDomainPropertyId = new Guid(0xd29d8517, 0x50e1, 0x45aa, 0x9a, 0xa2, 0xe2, 0x1c, 0xae, 0xa1, 0xe2, 0x4b);

		/// <summary>
		/// Value handler for the IdSttPetri domain property.
		/// </summary>
		internal sealed class IdSttPetriPropertyHandler : DomainPropertyValueHandler<SubprocessReferencesTargetSubprocessBase, int>
		{
			#region private constructor

			/// <summary>
			/// The private constructor keeps Instance as the only handler for IdSttPetri.
			/// </summary>
			private IdSttPetriPropertyHandler()
			{
			}

			#endregion

			/// <summary>
			/// Gets the singleton instance of this class.
			/// </summary>
			public static readonly IdSttPetriPropertyHandler Instance = new IdSttPetriPropertyHandler();

			/// <summary>
			/// Returns the domain property identifier of this value handler instance.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough()]
				get
				{
					// Must match the DomainObjectId of IdSttPetri so events reach the right
					// property.
					return IdSttPetriDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value of the property IdSttPetri.
			/// Id of the Petri statement where the subprocess begins.
			/// </summary>
			/// <param name="element">Element instance, must not be null (Nothing in Visual Basic).</param>
			/// <returns>The current value of the property.</returns>
			public sealed override int GetValue(SubprocessReferencesTargetSubprocessBase element)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				return element.idSttPetriPropertyStorage;
			}

			/// <summary>
			/// Sets a new value for the property IdSttPetri.
			/// Id of the Petri statement where the subprocess begins.
			/// </summary>
			/// <param name="element">Element instance, must not be null (Nothing in Visual Basic).</param>
			/// <param name="newValue">The new value to set.</param>
			public sealed override void SetValue(SubprocessReferencesTargetSubprocessBase element, int newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				int oldValue = GetValue(element);
				// Equal integers raise no change events, so setting 0 on a fresh link, whose field
				// starts at 0, records nothing.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.idSttPetriPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

		}
		#endregion
		#region IdSubProPetri domain property code

		/// <summary>
		/// Gets or sets the value of the IdSubProPetri property.
		/// Subprocess identifier.
		/// </summary>
		[DomainObjectId("89915934-0ab6-4c23-b269-50252d258a31")]
		[Browsable(false)]
		[DescriptionResource("Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess/IdSubProPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess/IdSubProPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public int IdSubProPetri
		{
			[DebuggerStepThrough()]
			get
			{
				return idSubProPetriPropertyStorage;
			}
			[DebuggerStepThrough()]
			set
			{
				// Routed through the handler so that change events fire; writing
				// idSubProPetriPropertyStorage directly would bypass them.
				IdSubProPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// No initializer, so a new link holds 0 until a value is assigned.
		/// </summary>
		private int idSubProPetriPropertyStorage;
		/// <summary>
		/// DomainProperty Id for IdSubProPetri.
		/// Subprocess identifier.
		/// </summary>
		public static readonly Guid IdSubProPetriDomainPropertyId = new Guid(0x89915934, 0x0ab6, 0x4c23, 0xb2, 0x69, 0x50, 0x25, 0x2d, 0x25, 0x8a, 0x31);

		/// <summary>
		/// Value handler for the IdSubProPetri domain property.
		/// </summary>
		internal sealed class IdSubProPetriPropertyHandler : DomainPropertyValueHandler<SubprocessReferencesTargetSubprocessBase, int>
		{
			#region private constructor

			/// <summary>
			/// The private constructor keeps Instance as the only handler for IdSubProPetri.
			/// </summary>
			private IdSubProPetriPropertyHandler()
			{
			}

			#endregion

			/// <summary>
			/// Gets the singleton instance of this class.
			/// </summary>
			public static readonly IdSubProPetriPropertyHandler Instance = new IdSubProPetriPropertyHandler();

			/// <summary>
			/// Returns the domain property identifier of this value handler instance.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough()]
				get
				{
					// Must match the DomainObjectId of IdSubProPetri so events reach the right
					// property.
					return IdSubProPetriDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value of the property IdSubProPetri.
			/// Subprocess identifier.
			/// </summary>
			/// <param name="element">Element instance, must not be null (Nothing in Visual Basic).</param>
			/// <returns>The current value of the property.</returns>
			public sealed override int GetValue(SubprocessReferencesTargetSubprocessBase element)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				return element.idSubProPetriPropertyStorage;
			}

			/// <summary>
			/// Sets a new value for the property IdSubProPetri.
			/// Subprocess identifier.
			/// </summary>
			/// <param name="element">Element instance, must not be null (Nothing in Visual Basic).</param>
			/// <param name="newValue">The new value to set.</param>
			public sealed override void SetValue(SubprocessReferencesTargetSubprocessBase element, int newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				int oldValue = GetValue(element);
				// Same rule as for IdSttPetri: only a real change of the integer raises events,
				// and a new link starts at 0.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.idSubProPetriPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

		}
		#endregion

		#region Link accessors

		/// <summary>
		/// Gets all links between the specified source and target elements.
		/// </summary>
		/// <param name="source">The element playing the SourceSubprocess role.</param>
		/// <param name="target">The element playing the TargetSubprocess role.</param>
		/// <returns>The links from source to target.</returns>
		[DebuggerStepThrough()]
		public static ReadOnlyCollection<global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess> GetLinks(global::Jalrevik.TeldeRa.Subprocess source, global::Jalrevik.TeldeRa.Subprocess target)
		{
			// The result is gathered into a new list and wrapped read only, so callers cannot
			// change it and later link changes do not alter it.
			List<global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess> outLinks = new List<global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess>();
			// Only links where source plays the SourceSubprocess role are scanned, so a link in
			// which source is the target is never returned, even when the same two subprocesses
			// are linked the other way.
			IList<global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess> links = DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess>(source, global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess.SourceSubprocessDomainRoleId);
			foreach (global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess link in links)
			{
				// Equals is called on target, so a null target throws here whenever the source has
				// any links; with no links the loop never runs and an empty collection comes back.
				if (target.Equals(link.TargetSubprocess))
				{
					outLinks.Add(link);
				}
			}
			// An empty read-only collection, never null, is returned when no links match.
			return outLinks.AsReadOnly();
		}

		/// <summary>
		/// Gets the first link between the specified source and target elements.
		/// </summary>
		/// <param name="source">The element playing the SourceSubprocess role.</param>
		/// <param name="target">The element playing the TargetSubprocess role.</param>
		/// <returns>The link from source to target, or null if there is none.</returns>
		[DebuggerStepThrough()]
		public static global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess GetLink(global::Jalrevik.TeldeRa.Subprocess source, global::Jalrevik.TeldeRa.Subprocess target)
		{
			IList<global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess> links = DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess>(source, global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess.SourceSubprocessDomainRoleId);
			foreach (global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess link in links)
			{
				// As in GetLinks, a null target throws only when the source has at least one link;
				// a source with no links returns null without touching target.
				if (target.Equals(link.TargetSubprocess))
				{
					return link;
				}
			}
			return null;
		}

		#endregion

		#region Domain Model Reflection

		/// <summary>
		/// DomainClass Id for SubprocessReferencesTargetSubprocess.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x46a01a8a, 0xf22e, 0x4699, 0x97, 0x47, 0x06, 0x1e, 0x4c, 0x21, 0xe2, 0x7f);
		/// <summary>
		/// DomainRole 'SourceSubprocess' for SubprocessReferencesTargetSubprocess
		/// </summary>
		public static readonly Guid SourceSubprocessDomainRoleId = new Guid(0x6249cf09, 0xd1b7, 0x4d04, 0x80, 0xe4, 0xf9, 0xeb, 0x45, 0xc8, 0x81, 0xcf);
		/// <summary>
		/// DomainRole 'TargetSubprocess' for SubprocessReferencesTargetSubprocess
		/// </summary>
		public static readonly Guid TargetSubprocessDomainRoleId = new Guid(0x8a9a3b9f, 0x655e, 0x4332, 0x87, 0xce, 0xad, 0xb5, 0x99, 0x62, 0x3c, 0x08);


		#endregion
	}

	#endregion
}
