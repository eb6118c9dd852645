namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// DomainRelationship ActivitiesReferencesConditions.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesConditions.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesConditions.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainRelationship]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("6bf70162-e7d9-4311-8856-5a17a93c268e")]
	[global::System.CLSCompliant(true)]
	public class ActivitiesReferencesConditions : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain role player properties
		
		/// <summary>
		/// DomainRelationship ActivitiesReferencesConditions.
		/// </summary>
		public ActivitiesReferencesConditions(Activities source, Conditions target)
			: base((source != null) ? source.Partition : null, new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(ActivitiesReferencesConditions.ActivitiesDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(ActivitiesReferencesConditions.ConditionsDomainRoleId, target) }, null)
		{
		}
		#region ActivitiesReferencesConditions Constructor methods

		/// <summary>
		/// ActivitiesReferencesConditions Constructor
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">A list of domain role to model element(s) to be assigned on creation. Use <see cref="R:Microsoft.VisualStudio.Modeling.RoleAssignment"/> class for providing the list of role assignments.</param>
		public ActivitiesReferencesConditions(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this((store != null) ? store.DefaultPartition : null, roleAssignments, null)
		{
		}

		/// <summary>
		/// ActivitiesReferencesConditions Constructor which sets properties.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">A list of domain role to model element(s) to be assigned on creation. Use <see cref="R:Microsoft.VisualStudio.Modeling.RoleAssignment"/> class for providing the list of role assignments.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the element is created.</param>
		public ActivitiesReferencesConditions(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null) ? store.DefaultPartition : null, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// ActivitiesReferencesConditions Constructor which takes a partition where the element is to be created.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">A list of domain role to model element(s) to be assigned on creation. Use <see cref="R:Microsoft.VisualStudio.Modeling.RoleAssignment"/> class for providing the list of role assignments.</param>
		public ActivitiesReferencesConditions(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// ActivitiesReferencesConditions Constructor which takes a partition where the element is to be created and which sets properties.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">A list of domain role to model element(s) to be assigned on creation. Use <see cref="R:Microsoft.VisualStudio.Modeling.RoleAssignment"/> class for providing the list of role assignments.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the element is created.</param>
		public ActivitiesReferencesConditions(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		
		#region Domain Role 'Activities'
		/// <summary>
		/// Domain role which identifies the ModelTask having the referenced conditions.
		/// DomainRole ActivitiesReferencesConditions.Activities
		/// Description for Jalrevik.TeldeRa.ActivitiesReferencesConditions/Activities.Description
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName = "Conditions", PropertyDisplayNameKey = "Jalrevik.TeldeRa.ActivitiesReferencesConditions/Activities.PropertyDisplayName", Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesConditions/Activities.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesConditions/Activities.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("0a25dd4a-1d1c-486b-8f7d-9d8216534442")]
		[global::System.ComponentModel.Browsable(false)]
		public virtual global::Jalrevik.TeldeRa.Activities Activities
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
			    // The role player is read from the store by role id and is not cached in the link,
			    // so the value always reflects the store's current state.
			    return (global::Jalrevik.TeldeRa.Activities) global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, ActivitiesReferencesConditions.ActivitiesDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
			    // Setting a role player rewires this link in the store, so it needs an open
			    // transaction like any other model change.
			    global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, ActivitiesReferencesConditions.ActivitiesDomainRoleId, value);
			}
		}

		/// <summary>
		/// Linked element collection for DomainRole ActivitiesReferencesConditions.Activities.
		/// Returns a collection containing the target element and empty if no target element exists.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Activities> GetActivity(global::Jalrevik.TeldeRa.Conditions element)
		{
			// The collection is keyed on the Conditions role of element, so it lists every
			// activity that references this Conditions element. It can hold many entries.
			return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Activities>(element, ActivitiesReferencesConditions.ConditionsDomainRoleId);
		}
		#endregion

		#region Domain Role 'Conditions'
		/// <summary>
		/// Domain role which identifies conditions in the referencing ModelTask.
		/// DomainRole ActivitiesReferencesConditions.Conditions
		/// Description for Jalrevik.TeldeRa.ActivitiesReferencesConditions/Conditions.Description
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName = "Activity", PropertyDisplayNameKey = "Jalrevik.TeldeRa.ActivitiesReferencesConditions/Conditions.PropertyDisplayName", Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesConditions/Conditions.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesConditions/Conditions.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("0ec84b91-8db3-49d0-b06a-2d2b30d320ac")]
		[global::System.ComponentModel.Browsable(false)]
		public virtual global::Jalrevik.TeldeRa.Conditions Conditions
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
			    // The role player is read from the store by role id, so it reflects the link's
			    // current target.
			    return (global::Jalrevik.TeldeRa.Conditions) global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, ActivitiesReferencesConditions.ConditionsDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
			    // Changing the target rewires the link in the store and must happen inside a
			    // transaction.
			    global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, ActivitiesReferencesConditions.ConditionsDomainRoleId, value);
			}
		}

		/// <summary>
		/// Role Playing element for DomainRole ActivitiesReferencesConditions.Conditions.
		/// Returns related element if it is non-null and an instance of <see cref="T:Jalrevik.TeldeRa.Conditions"/> otherwise returns null.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.Conditions GetConditions(global::Jalrevik.TeldeRa.Activities element)
		{
			// The "as" cast turns a linked element of another type into null, so null means either
			// no link or a role player that is not a Conditions.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, ActivitiesReferencesConditions.ActivitiesDomainRoleId) as global::Jalrevik.TeldeRa.Conditions;
		}

		/// <summary>
		/// Helper method to set for DomainRole ActivitiesReferencesConditions.Conditions.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetConditions(global::Jalrevik.TeldeRa.Activities element, global::Jalrevik.TeldeRa.Conditions newConditions)
		{
			// This goes through the store, so it must run inside an open store transaction.
			// Because the Activities side is ZeroOne, setting a new value replaces the activity's
			// existing link instead of adding a second one.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, ActivitiesReferencesConditions.ActivitiesDomainRoleId, newConditions);
		}
		#endregion
		#endregion

		#region Properties
		#region Description
		/// <summary>
		/// Conditions description
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("9702b719-4d1b-4ae5-b305-f4f7523ade66")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesConditions/Description.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesConditions/Description.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public string Description
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.descriptionPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The value is routed through the handler instead of being written to the field
				// directly, so the store raises change events and records the change for undo.
				// Writing descriptionPropertyStorage directly would bypass both.
				global::Jalrevik.TeldeRa.ActivitiesReferencesConditions.DescriptionPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// The field starts as an empty string rather than null, so a newly created link reads as
		/// "" until a value is set.
		/// </summary>
		private string descriptionPropertyStorage = string.Empty;
		#endregion
		
		#region IdSttPetri
		/// <summary>
		/// Start step ID.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("45410af2-ef78-484d-ab1f-0fc736341a2f")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesConditions/IdSttPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesConditions/IdSttPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public int IdSttPetri
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.idSttPetriPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The value goes through the handler so the store sees and records the change. A
				// direct field write would not be undoable and would not notify listeners.
				global::Jalrevik.TeldeRa.ActivitiesReferencesConditions.IdSttPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// This field defaults to 0 until a value is assigned.
		/// </summary>
		private int idSttPetriPropertyStorage;
		#endregion
		
		#region IdSubProPetri
		/// <summary>
		/// ID of the sub-process referenced by the ModelTask with the conditions.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("07b934ea-882a-4d22-a6f8-bedf18c691b1")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesConditions/IdSubProPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesConditions/IdSubProPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public int IdSubProPetri
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.idSubProPetriPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The value goes through the handler for the same reason as IdSttPetri: change
				// notification and undo.
				global::Jalrevik.TeldeRa.ActivitiesReferencesConditions.IdSubProPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// This field defaults to 0 until a value is assigned.
		/// </summary>
		private int idSubProPetriPropertyStorage;
		#endregion
		#endregion

		#region Methods
		#region DomainRelationship ActivitiesReferencesConditions Domain Specific Finder Methods
		/// <summary>
		/// Gets related linked element for domain property 'ActivitiesReferencesConditions.Activities'.
		/// </summary>
		/// <param name="activitiesInstance"><see cref="T:Jalrevik.TeldeRa.Activities"/> element used for getting to linked element.</param>
		/// <returns><see cref="T:Jalrevik.TeldeRa.ActivitiesReferencesConditions"/></returns>
		[global::System.Diagnostics.DebuggerStepThrough]
        public static ActivitiesReferencesConditions GetLinkToConditions(global::Jalrevik.TeldeRa.Activities activitiesInstance)
        {
        	// Only the first link is returned. The Activities role is declared ZeroOne, so an
        	// activity normally holds at most one link to a Conditions element, and any further
        	// links would be ignored here.
        	System.Collections.Generic.IList<ActivitiesReferencesConditions> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<ActivitiesReferencesConditions>(activitiesInstance, ActivitiesReferencesConditions.ActivitiesDomainRoleId);
        	// An activity with no link gives null rather than an exception, so callers must check
        	// for null before using the result.
        	if (links.Count == 0)
        		return null;
        	else
        		return links[0];
        }

		/// <summary>
		/// Gets related links ReadOnlyCollection<<see cref="T:Jalrevik.TeldeRa.ActivitiesReferencesConditions"/>> for domain property 'ActivitiesReferencesConditions.Activities'.
		/// </summary>
		/// <param name="conditionsInstance"><see cref="T:Jalrevik.TeldeRa.Conditions"/> as a DomainRoleInstance instance used for getting to linked element.</param>
		/// <returns><see cref="T:Jalrevik.TeldeRa.ActivitiesReferencesConditions"/></returns>
		[global::System.Diagnostics.DebuggerStepThrough]
        public static System.Collections.ObjectModel.ReadOnlyCollection<ActivitiesReferencesConditions> GetLinksToActivity(global::Jalrevik.TeldeRa.Conditions conditionsInstance)
        {
        	// Conditions is the ZeroMany side, so one Conditions element can be referenced by many
        	// activities. This returns every such link and may be empty.
        	return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<ActivitiesReferencesConditions>(conditionsInstance, ActivitiesReferencesConditions.ConditionsDomainRoleId);
        }

		/// <summary>
		/// Returns a list of all links between two model elements for DomainRelationship ActivitiesReferencesConditions.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static System.Collections.ObjectModel.ReadOnlyCollection<ActivitiesReferencesConditions> GetLinks(global::Jalrevik.TeldeRa.Activities source, global::Jalrevik.TeldeRa.Conditions target)
		{
			System.Collections.Generic.List<ActivitiesReferencesConditions> linkList = new System.Collections.Generic.List<ActivitiesReferencesConditions>();
			System.Collections.Generic.IList<ActivitiesReferencesConditions> all = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<ActivitiesReferencesConditions>(source, ActivitiesReferencesConditions.ActivitiesDomainRoleId);
			foreach (ActivitiesReferencesConditions element in all)
			{
				// The call is made on target, so a null target throws NullReferenceException as
				// soon as source has at least one link. With no links the loop body never runs and
				// an empty collection is returned even for a null target.
				if (target.Equals(element.Conditions))
					linkList.Add(element);
			}
			return new System.Collections.ObjectModel.ReadOnlyCollection<ActivitiesReferencesConditions>(linkList);
		}
		

		/// <summary>
		/// Returns a specific link instance of DomainRelationship ActivitiesReferencesConditions.
		/// </summary>
		/// <param name="source">Role instance to be used for getting related links.</param>
		/// <param name="target">Role playing instance to be used for identifying a specific link instance from list of related links.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
        public static ActivitiesReferencesConditions GetLink(global::Jalrevik.TeldeRa.Activities source, global::Jalrevik.TeldeRa.Conditions target)
        {
        	System.Collections.Generic.IList<ActivitiesReferencesConditions> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<ActivitiesReferencesConditions>(source, ActivitiesReferencesConditions.ActivitiesDomainRoleId);
			foreach (ActivitiesReferencesConditions element in links)
			{
				// The same rule applies here: a null target throws only when source has links.
				// Otherwise the first link whose Conditions equals target is returned, in the
				// order GetElementLinks gives.
				if (target.Equals(element.Conditions))
					return element;
			}
			// No matching link, or no links at all, gives null.
			return null;
        }
		#endregion
		#endregion

		#region Domain model reflection
		/// <summary>
		/// Domain Class ActivitiesReferencesConditions Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x6bf70162, 0xe7d9, 0x4311, 0x88, 0x56, 0x5a, 0x17, 0xa9, 0x3c, 0x26, 0x8e);

		/// <summary>
		/// Domain Role ActivitiesReferencesConditions.Activities Id.
		/// </summary>
		public static readonly global::System.Guid ActivitiesDomainRoleId = new global::System.Guid(0xa25dd4a, 0x1d1c, 0x486b, 0x8f, 0x7d, 0x9d, 0x82, 0x16, 0x53, 0x44, 0x42);
		
		/// <summary>
		/// Domain Role ActivitiesReferencesConditions.Conditions Id.
		/// </summary>
		public static readonly global::System.Guid ConditionsDomainRoleId = new global::System.Guid(0xec84b91, 0x8db3, 0x49d0, 0xb0, 0x6a, 0x2d, 0x2b, 0x30, 0xd3, 0x20, 0xac);
		
		/// <summary>
		/// Domain Property ActivitiesReferencesConditions.Description Id.
		/// </summary>
		public static readonly global::System.Guid DescriptionDomainPropertyId = new global::System.Guid(0x9702b719, 0x4d1b, 0x4ae5, 0xb3, 0x5, 0xf4, 0xf7, 0x52, 0x3a, 0xde, 0x66);
		
		/// <summary>
		/// Domain Property ActivitiesReferencesConditions.IdSttPetri Id.
		/// </summary>
		public static readonly global::System.Guid IdSttPetriDomainPropertyId = new global::System.Guid(0x45410af2, 0xef78, 0x484d, 0xab, 0x1f, 0xf, 0xc7, 0x36, 0x34, 0x1a, 0x2f);
		
		/// <summary>
		/// Domain Property ActivitiesReferencesConditions.IdSubProPetri Id.
		/// </summary>
		public static readonly global::System.Guid IdSubProPetriDomainPropertyId = new global::System.Guid(0x7b934ea, 0x882a, 0x4d22, 0xa6, 0xf8, 0xbe, 0xdf, 0x18, 0xc6, 0x91, 0xb1);
		#endregion

		#region Domain Property Value Handlers
		#pragma warning disable 0169 // remove csharp compiler warning 0169

		#region DescriptionPropertyHandler

		/// <summary>
		/// DomainProperty ActivitiesReferencesConditions.Description Value Handler.
		/// This class handles get and set calls for the property.
		/// </summary>
		internal sealed class DescriptionPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ActivitiesReferencesConditions, string>
		{
			/// <summary>
			/// Private constructor for singleton.
			/// </summary>
			private DescriptionPropertyHandler()
			{}
		
			/// <summary>
			/// DomainProperty ActivitiesReferencesConditions.Description Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId 
			{
				// The id returned here must match the DomainObjectId on Description, or the store
				// would route the change to the wrong property.
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return ActivitiesReferencesConditions.DescriptionDomainPropertyId; }
			}

			/// <summary>
			/// ActivitiesReferencesConditions.Description Value Handler.
			/// This method handles getting value out of the model element.
			/// </summary>
			/// <param name="element">ActivitiesReferencesConditions instance.</param>
			/// <returns>Returns the value of ActivitiesReferencesConditions.Description.</returns>
			public sealed override string GetValue(ActivitiesReferencesConditions element)
			{
				// A null element is rejected with ArgumentNullException instead of a
				// NullReferenceException.
				if(element == null) throw new global::System.ArgumentNullException("element");
				return element.descriptionPropertyStorage;
			}

			/// <summary>
			/// ActivitiesReferencesConditions.Description Value Handler.
			/// This method handles setting value of ActivitiesReferencesConditions.Description property on the model element.
			/// </summary>
			/// <param name="element">ActivitiesReferencesConditions instance.</param>
			/// <param name="newValue">new ActivitiesReferencesConditions.Description value.</param>
			public sealed override void SetValue(ActivitiesReferencesConditions element, string newValue)
			{
				// A null element is rejected before any value is read or notification is raised.
				if(element == null) throw new global::System.ArgumentNullException("element");

				// The current value is read first so that assigning an equal value does nothing.
				// This prevents an empty change event and an empty undo record.
				string oldValue = this.GetValue(element);
				// String inequality here compares content, so a different instance holding the
				// same text does not count as a change. Null and "" are treated as different
				// values.
				if (newValue != oldValue)
				{
					// ValueChanging must be called before the field is written and ValueChanged
					// after it, so that listeners see the old and new values in the correct order.
					// Reordering these calls would break change tracking.
					this.ValueChanging(element, oldValue, newValue);
					element.descriptionPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			/// <summary>
			/// This is the single shared handler. The private constructor ensures this field is the
			/// only instance.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.ActivitiesReferencesConditions.DescriptionPropertyHandler Instance = new global::Jalrevik.TeldeRa.ActivitiesReferencesConditions.DescriptionPropertyHandler();
		}

		#endregion

		#region IdSttPetriPropertyHandler

		/// <summary>
		/// DomainProperty ActivitiesReferencesConditions.IdSttPetri Value Handler.
		/// This class handles get and set calls for the property.
		/// </summary>
		internal sealed class IdSttPetriPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ActivitiesReferencesConditions, int>
		{
			/// <summary>
			/// Private constructor for singleton.
			/// </summary>
			private IdSttPetriPropertyHandler()
			{}
		
			/// <summary>
			/// DomainProperty ActivitiesReferencesConditions.IdSttPetri Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId 
			{
				// The id returned here must match the DomainObjectId on IdSttPetri.
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return ActivitiesReferencesConditions.IdSttPetriDomainPropertyId; }
			}

			/// <summary>
			/// ActivitiesReferencesConditions.IdSttPetri Value Handler.
			/// This method handles getting value out of the model element.
			/// </summary>
			/// <param name="element">ActivitiesReferencesConditions instance.</param>
			/// <returns>Returns the value of ActivitiesReferencesConditions.IdSttPetri.</returns>
			public sealed override int GetValue(ActivitiesReferencesConditions element)
			{
				// A null element is rejected with ArgumentNullException.
				if(element == null) throw new global::System.ArgumentNullException("element");
				return element.idSttPetriPropertyStorage;
			}

			/// <summary>
			/// ActivitiesReferencesConditions.IdSttPetri Value Handler.
			/// This method handles setting value of ActivitiesReferencesConditions.IdSttPetri property on the model element.
			/// </summary>
			/// <param name="element">ActivitiesReferencesConditions instance.</param>
			/// <param name="newValue">new ActivitiesReferencesConditions.IdSttPetri value.</param>
			public sealed override void SetValue(ActivitiesReferencesConditions element, int newValue)
			{
				// A null element is rejected before any value is read or notification is raised.
				if(element == null) throw new global::System.ArgumentNullException("element");

				// Reading the old value first lets an equal value skip notification entirely.
				int oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					// Notification comes before and after the write, in that order, so the store
					// can record old and new values.
					this.ValueChanging(element, oldValue, newValue);
					element.idSttPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			/// <summary>
			/// This is the single shared handler for IdSttPetri, and the private constructor keeps
			/// it the only one.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.ActivitiesReferencesConditions.IdSttPetriPropertyHandler Instance = new global::Jalrevik.TeldeRa.ActivitiesReferencesConditions.IdSttPetriPropertyHandler();
		}

		#endregion

		#region IdSubProPetriPropertyHandler

		/// <summary>
		/// DomainProperty ActivitiesReferencesConditions.IdSubProPetri Value Handler.
		/// This class handles get and set calls for the property.
		/// </summary>
		internal sealed class IdSubProPetriPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ActivitiesReferencesConditions, int>
		{
			/// <summary>
			/// Private constructor for singleton.
			/// </summary>
			private IdSubProPetriPropertyHandler()
			{}
		
			/// <summary>
			/// DomainProperty ActivitiesReferencesConditions.IdSubProPetri Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId 
			{
				// The id returned here must match the DomainObjectId on IdSubProPetri.
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return ActivitiesReferencesConditions.IdSubProPetriDomainPropertyId; }
			}

			/// <summary>
			/// ActivitiesReferencesConditions.IdSubProPetri Value Handler.
			/// This method handles getting value out of the model element.
			/// </summary>
			/// <param name="element">ActivitiesReferencesConditions instance.</param>
			/// <returns>Returns the value of ActivitiesReferencesConditions.IdSubProPetri.</returns>
			public sealed override int GetValue(ActivitiesReferencesConditions element)
			{
				// A null element is rejected with ArgumentNullException.
				if(element == null) throw new global::System.ArgumentNullException("element");
				return element.idSubProPetriPropertyStorage;
			}

			/// <summary>
			/// ActivitiesReferencesConditions.IdSubProPetri Value Handler.
			/// This method handles setting value of ActivitiesReferencesConditions.IdSubProPetri property on the model element.
			/// </summary>
			/// <param name="element">ActivitiesReferencesConditions instance.</param>
			/// <param name="newValue">new ActivitiesReferencesConditions.IdSubProPetri value.</param>
			public sealed override void SetValue(ActivitiesReferencesConditions element, int newValue)
			{
				// A null element is rejected before any value is read or notification is raised.
				if(element == null) throw new global::System.ArgumentNullException("element");

				// Reading the old value first lets an equal value skip notification entirely.
				int oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					// The same order applies here: ValueChanging, then the write, then
					// ValueChanged.
					this.ValueChanging(element, oldValue, newValue);
					element.idSubProPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			/// <summary>
			/// This is the single shared handler for IdSubProPetri, and the private constructor
			/// keeps it the only one.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.ActivitiesReferencesConditions.IdSubProPetriPropertyHandler Instance = new global::Jalrevik.TeldeRa.ActivitiesReferencesConditions.IdSubProPetriPropertyHandler();
		}

		#endregion

		#pragma warning restore 0169 // restore csharp compiler warning 0169
		#endregion
	}
}
