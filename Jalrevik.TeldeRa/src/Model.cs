namespace Jalrevik.TeldeRa
{
	#region SubprocessReferencesConditions

	/// <summary>
	/// Base class for links of class SubprocessReferencesConditions.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute()]
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("93cab004-0cd3-4507-92a1-2b8da42b7b65")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesConditions.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesConditions.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public abstract class SubprocessReferencesConditionsBase : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain class Id

		/// <summary>
		/// SubprocessReferencesConditions domain class id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new System.Guid(0x93cab004, 0xcd3, 0x4507, 0x92, 0xa1, 0x2b, 0x8d, 0xa4, 0x2b, 0x7b, 0x65);

		/// <summary>
		/// SubprocessReferencesConditions domain role id.
		/// </summary>
		public static readonly global::System.Guid SubprocessDomainRoleId = new System.Guid(0x894f6542, 0x6a88, 0x4498, 0xaf, 0x9a, 0x71, 0x03, 0x03, 0x56, 0x82, 0x4f);

		/// <summary>
		/// SubprocessReferencesConditions domain role id.
		/// </summary>
		public static readonly global::System.Guid ConditionsDomainRoleId = new System.Guid(0x49484365, 0x33fc, 0x42a8, 0xb3, 0x99, 0xb4, 0x49, 0xe4, 0x27, 0x45, 0xc4);

		/// <summary>
		/// SubprocessReferencesConditions domain property id.
		/// </summary>
		public static readonly global::System.Guid DescriptionDomainPropertyId = new System.Guid(0x308af919, 0x43b6, 0x4d55, 0xb7, 0x49, 0x3e, 0xf5, 0xe2, 0xe2, 0x2b, 0xcf);

		/// <summary>
		/// SubprocessReferencesConditions domain property id.
		/// </summary>
		public static readonly global::System.Guid IdSttPetriDomainPropertyId = new System.Guid(0x52ebaec8, 0x748b, 0x4e16, 0xb5, 0x7d, 0x13, 0xb8, 0x61, 0x83, 0x69, 0xa5);

		/// <summary>
		/// SubprocessReferencesConditions domain property id.
		/// </summary>
		public static readonly global::System.Guid IdSubProPetriDomainPropertyId = new System.Guid(0x23f7cf3, 0xa5db, 0x44dd, 0x8a, 0xf9, 0x2b, 0x17, 0x87, 0x91, 0xfd, 0xea);

		/// <summary>
		/// Initializes a new instance of <see cref="SubprocessReferencesConditionsBase"/>.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="roleAssignments">List of relationships in which the new instance should participate, and their opposite role players.</param>
		/// <param name="propertyAssignments">List of properties and their values for the new instance.</param>
		protected SubprocessReferencesConditionsBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion

		#region Subprocess domain role

		/// <summary>
		/// Source role of link.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainRoleAttribute(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName = @"Conditions", PropertyDisplayNameKey = @"Jalrevik.TeldeRa.SubprocessReferencesConditions/Subprocess.PropertyDisplayName", Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("894f6542-6a88-4498-af9a-71030356824f")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesConditions/Subprocess.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesConditions/Subprocess.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public virtual global::Jalrevik.TeldeRa.Subprocess Subprocess
		{	
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The role id selects which end of this link is read. SubprocessDomainRoleId is
				// the source end.
				return ((global::Jalrevik.TeldeRa.Subprocess)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, SubprocessDomainRoleId)));
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The source player is changed through the store rather than a field, so the
				// change goes through the modeling framework.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, SubprocessDomainRoleId, value);
			}

		}

		/// <summary>
		/// Helper function to provide access to a related domain role collection in the opposite direction through SubprocessReferencesConditions.Subprocess.
		/// </summary>
		/// <param name="element">The element for which to retrieve the Subprocess instances.</param>
		/// <returns>The set of Subprocess instances related to the given Conditions instance.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Subprocess> GetSubprocess(global::Jalrevik.TeldeRa.Conditions element)
		{
			// Keyed on the Conditions role, so this yields every Subprocess that points at the
			// given Conditions. A new collection object is built on each call.
			return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Subprocess>(element, Jalrevik.TeldeRa.SubprocessReferencesConditions.ConditionsDomainRoleId);
		}
		#endregion

		#region Conditions domain role

		/// <summary>
		/// Target role of link.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainRoleAttribute(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName = @"Subprocess", PropertyDisplayNameKey = @"Jalrevik.TeldeRa.SubprocessReferencesConditions/Conditions.PropertyDisplayName", Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("49484365-33fc-42a8-b399-b449e42745c4")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesConditions/Conditions.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesConditions/Conditions.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public virtual global::Jalrevik.TeldeRa.Conditions Conditions
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// ConditionsDomainRoleId selects the target end of the link.
				return ((global::Jalrevik.TeldeRa.Conditions)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, ConditionsDomainRoleId)));
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The target player is changed through the store, the same way as the source.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, ConditionsDomainRoleId, value);
			}

		}

		/// <summary>
		/// Helper function to provide access to a related domain role instance in the opposite direction through SubprocessReferencesConditions.Conditions.
		/// </summary>
		/// <param name="element">The Subprocess element for which to retrieve the Conditions instance.</param>
		/// <returns>The Conditions instance related to the given Subprocess instance.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.Conditions GetConditions(global::Jalrevik.TeldeRa.Subprocess element)
		{
			// Starts from the subprocess end. The "as" cast yields null both when no link exists
			// and when the linked element is not a Conditions.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, Jalrevik.TeldeRa.SubprocessReferencesConditions.SubprocessDomainRoleId) as global::Jalrevik.TeldeRa.Conditions;
		}

		/// <summary>
		/// Helper function to provide access to a related domain role instance in the opposite direction through SubprocessReferencesConditions.Conditions.
		/// </summary>
		/// <param name="element">The Subprocess element for which to set the Conditions instance.</param>
		/// <param name="newConditions">New Conditions instance related to the given Subprocess instance.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetConditions(global::Jalrevik.TeldeRa.Subprocess element, global::Jalrevik.TeldeRa.Conditions newConditions)
		{
			// Sets the Conditions player reached from the subprocess end. The role is ZeroOne, so
			// a subprocess keeps at most one such Conditions.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, Jalrevik.TeldeRa.SubprocessReferencesConditions.SubprocessDomainRoleId, newConditions);
		}
		#endregion

		#region Description domain property

		/// <summary>
		/// Gets or sets Description domain property value for this instance.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("308af919-43b6-4d55-b749-3ef5e2e22bcf")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesConditions/Description.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesConditions/Description.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public global::System.String Description
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the backing field directly. Writes go through the handler so that change
				// notifications are raised.
				return this.descriptionPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting goes through the shared handler instead of the field, so the framework
				// sees the change.
				global::Jalrevik.TeldeRa.SubprocessReferencesConditionsBase.DescriptionPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Starts as an empty string rather than null, so a new link reads "" until a caller
		/// assigns a value. The setter does not reject null, so null can still be stored later.
		/// </summary>
		private global::System.String descriptionPropertyStorage = string.Empty;

		internal sealed class DescriptionPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Jalrevik.TeldeRa.SubprocessReferencesConditionsBase, global::System.String>
		{
			/// <summary>
			/// The private constructor means Instance is the only handler that exists.
			/// </summary>
			private DescriptionPropertyHandler()
				: base()
			{}

			/// <summary>
			/// There is one handler instance shared by all links, and it keeps no per-link state.
			/// </summary>
			public static readonly DescriptionPropertyHandler Instance = new DescriptionPropertyHandler();

			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Links this handler to the Description property id declared on the base
					// class.
					return Jalrevik.TeldeRa.SubprocessReferencesConditions.DescriptionDomainPropertyId;
				}
			}
			public sealed override global::System.String GetValue(global::Jalrevik.TeldeRa.SubprocessReferencesConditionsBase element)
			{
				if(element == null)
				{
					// A null element is rejected before any storage is touched.
					throw new global::System.ArgumentNullException("element");
				}
				return element.descriptionPropertyStorage;
			}
			public sealed override void SetValue(global::Jalrevik.TeldeRa.SubprocessReferencesConditionsBase element, global::System.String newValue)
			{
				if(element == null)
				{
					// A null element is rejected before the old value is read or notifications
					// run.
					throw new global::System.ArgumentNullException("element");
				}
				// The current value is read through GetValue so that the comparison uses the
				// stored field.
				global::System.String oldValue = GetValue(element);
				// Assigning the value already stored does nothing and raises no change
				// notifications. String comparison here is by value, not by reference.
				if(newValue != oldValue)
				{
					// ValueChanging runs before the field is written and ValueChanged runs after
					// it, so handlers see the old value first and the new one second. Reordering
					// these lines would give handlers a field that already holds the new value.
					ValueChanging(element, oldValue, newValue);
					element.descriptionPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion

		#region IdSttPetri domain property

		/// <summary>
		/// Gets or sets IdSttPetri domain property value for this instance.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("52ebaec8-748b-4e16-b57d-13b8618369a5")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesConditions/IdSttPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesConditions/IdSttPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Int32 IdSttPetri
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.idSttPetriPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Routed through the handler so the change is observed by the framework.
				global::Jalrevik.TeldeRa.SubprocessReferencesConditionsBase.IdSttPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Defaults to 0 until assigned, and 0 is not distinguished from an assigned 0.
		/// </summary>
		private global::System.Int32 idSttPetriPropertyStorage;

		internal sealed class IdSttPetriPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Jalrevik.TeldeRa.SubprocessReferencesConditionsBase, global::System.Int32>
		{
			private IdSttPetriPropertyHandler()
				: base()
			{}

			public static readonly IdSttPetriPropertyHandler Instance = new IdSttPetriPropertyHandler();

			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Links this handler to the IdSttPetri property id.
					return Jalrevik.TeldeRa.SubprocessReferencesConditions.IdSttPetriDomainPropertyId;
				}
			}
			public sealed override global::System.Int32 GetValue(global::Jalrevik.TeldeRa.SubprocessReferencesConditionsBase element)
			{
				if(element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.idSttPetriPropertyStorage;
			}
			public sealed override void SetValue(global::Jalrevik.TeldeRa.SubprocessReferencesConditionsBase element, global::System.Int32 newValue)
			{
				if(element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The old value is captured for both the comparison and the notifications.
				global::System.Int32 oldValue = GetValue(element);
				// An unchanged integer raises no change notifications, the same rule as for
				// Description.
				if(newValue != oldValue)
				{
					// The notification order matches Description: the old value is still stored
					// while ValueChanging runs.
					ValueChanging(element, oldValue, newValue);
					element.idSttPetriPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion

		#region IdSubProPetri domain property

		/// <summary>
		/// Gets or sets IdSubProPetri domain property value for this instance.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("023f7cf3-a5db-44dd-8af9-2b178791fdea")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesConditions/IdSubProPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.SubprocessReferencesConditions/IdSubProPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Int32 IdSubProPetri
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.idSubProPetriPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Routed through the handler, the same as the other properties.
				global::Jalrevik.TeldeRa.SubprocessReferencesConditionsBase.IdSubProPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Defaults to 0, like IdSttPetri.
		/// </summary>
		private global::System.Int32 idSubProPetriPropertyStorage;

		internal sealed class IdSubProPetriPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Jalrevik.TeldeRa.SubprocessReferencesConditionsBase, global::System.Int32>
		{
			private IdSubProPetriPropertyHandler()
				: base()
			{}

			public static readonly IdSubProPetriPropertyHandler Instance = new IdSubProPetriPropertyHandler();

			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Links this handler to the IdSubProPetri property id.
					return Jalrevik.TeldeRa.SubprocessReferencesConditions.IdSubProPetriDomainPropertyId;
				}
			}
			public sealed override global::System.Int32 GetValue(global::Jalrevik.TeldeRa.SubprocessReferencesConditionsBase element)
			{
				if(element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.idSubProPetriPropertyStorage;
			}
			public sealed override void SetValue(global::Jalrevik.TeldeRa.SubprocessReferencesConditionsBase element, global::System.Int32 newValue)
			{
				if(element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The old value is captured before anything is overwritten.
				global::System.Int32 oldValue = GetValue(element);
				// Writing the same number again raises no notifications.
				if(newValue != oldValue)
				{
					// The old value stays in storage until ValueChanging returns.
					ValueChanging(element, oldValue, newValue);
					element.idSubProPetriPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion

		#region Link finder methods
		
		/// <summary>
		/// Helper function to access related domain role instance in the opposite direction through SubprocessReferencesConditions.Subprocess.
		/// </summary>
		/// <param name="subprocessInstance">Subprocess instance that is at the source end of the link to be found.</param>
		/// <returns>SubprocessReferencesConditions instance of link to be found, or null if not found.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.SubprocessReferencesConditions GetLinkToConditions(global::Jalrevik.TeldeRa.Subprocess subprocessInstance)
		{
			// Looked up from the subprocess end, which is the end limited to one link.
			global::System.Collections.Generic.IList<global::Jalrevik.TeldeRa.SubprocessReferencesConditions> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.SubprocessReferencesConditions>(subprocessInstance, Jalrevik.TeldeRa.SubprocessReferencesConditions.SubprocessDomainRoleId);
			// The Subprocess role has ZeroOne multiplicity, so a subprocess holds at most one such
			// link. This returns that link, or null when the subprocess has none.
			if (links.Count == 0) return null;
			return links[0];
		}

		/// <summary>
		/// Helper function to access links in the opposite direction through SubprocessReferencesConditions.Conditions.
		/// </summary>
		/// <param name="conditionsInstance">Conditions instance at target end of links to be found.</param>
		/// <returns>A read-only set of SubprocessReferencesConditions links to be found.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.SubprocessReferencesConditions> GetLinksToSubprocess(global::Jalrevik.TeldeRa.Conditions conditionsInstance)
		{
			// Keyed on the Conditions end, so this can return many links, since many subprocesses
			// may reference one set of conditions.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.SubprocessReferencesConditions>(conditionsInstance, Jalrevik.TeldeRa.SubprocessReferencesConditions.ConditionsDomainRoleId);
		}

		/// <summary>
		/// Finds SubprocessReferencesConditions links between two instances.
		/// </summary>
		/// <param name="source">Subprocess instance.</param>
		/// <param name="target">Conditions instance.</param>
		/// <returns>Read-only set of found links.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.SubprocessReferencesConditions> GetLinks(global::Jalrevik.TeldeRa.Subprocess source, global::Jalrevik.TeldeRa.Conditions target)
		{
			global::System.Collections.Generic.List<global::Jalrevik.TeldeRa.SubprocessReferencesConditions> returnValue = new System.Collections.Generic.List<global::Jalrevik.TeldeRa.SubprocessReferencesConditions>();
			global::System.Collections.Generic.IList<global::Jalrevik.TeldeRa.SubprocessReferencesConditions> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.SubprocessReferencesConditions>(source, Jalrevik.TeldeRa.SubprocessReferencesConditions.SubprocessDomainRoleId);
			// The target's Equals is called, so target must not be null. Links are compared
			// against each link's current Conditions player.
			foreach (global::Jalrevik.TeldeRa.SubprocessReferencesConditions link in links)
				if (target.Equals(link.Conditions))
					returnValue.Add(link);
				// When nothing matches, this returns an empty read-only list, never null.
				return returnValue.AsReadOnly();
		}

		/// <summary>
		/// Finds SubprocessReferencesConditions link between two instances.
		/// </summary>
		/// <param name="source">Subprocess instance.</param>
		/// <param name="target">Conditions instance.</param>
		/// <returns>Link instance, or null if not found.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.SubprocessReferencesConditions GetLink(global::Jalrevik.TeldeRa.Subprocess source, global::Jalrevik.TeldeRa.Conditions target)
		{
			global::System.Collections.Generic.IList<global::Jalrevik.TeldeRa.SubprocessReferencesConditions> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.SubprocessReferencesConditions>(source, Jalrevik.TeldeRa.SubprocessReferencesConditions.SubprocessDomainRoleId);
			// Returns the first matching link in store order, or null when none matches. target
			// must not be null.
			foreach (global::Jalrevik.TeldeRa.SubprocessReferencesConditions link in links)
				if(target.Equals(link.Conditions))
					return link;
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Defines link of domain class SubprocessReferencesConditions
	/// </summary>
	[global::System.CLSCompliant(true)]
	public class SubprocessReferencesConditions : global::Jalrevik.TeldeRa.SubprocessReferencesConditionsBase
	{
		#region Constructor

		/// <summary>
		/// SubprocessReferencesConditions links must always be created between two instances.
		/// </summary>
		public SubprocessReferencesConditions(global::Jalrevik.TeldeRa.Subprocess source, global::Jalrevik.TeldeRa.Conditions target)
			: 
				base((source != null) ? source.Partition : null, new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(Jalrevik.TeldeRa.SubprocessReferencesConditions.SubprocessDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(Jalrevik.TeldeRa.SubprocessReferencesConditions.ConditionsDomainRoleId, target) }, null)
		{
		}
		/// <summary>
		/// SubprocessReferencesConditions links must be created between two instances.
		/// </summary>
		public SubprocessReferencesConditions(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: 
				base((store != null) ? store.DefaultPartition : null, roleAssignments, null)
		{
		}

		/// <summary>
		/// SubprocessReferencesConditions links must be created between two instances.
		/// </summary>
		public SubprocessReferencesConditions(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base((store != null) ? store.DefaultPartition : null, roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// SubprocessReferencesConditions links must be created between two instances.
		/// </summary>
		public SubprocessReferencesConditions(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: 
				base(partition, roleAssignments, null)
		{
		}
		/// <summary>
		/// SubprocessReferencesConditions links must be created between two instances.
		/// </summary>
		public SubprocessReferencesConditions(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
	}
	#endregion
}
