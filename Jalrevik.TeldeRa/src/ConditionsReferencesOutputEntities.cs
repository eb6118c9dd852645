namespace Jalrevik.TeldeRa
{
	#region ConditionsReferencesOutputEntities domain class

	/// <summary>
	/// </summary>
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainObjectId("a5517451-5e4e-430f-a508-ca3acc109bad")]
	[Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute()]
	[global::System.CLSCompliant(true)]
	public class ConditionsReferencesOutputEntities : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructors, domain class Id

		/// <summary>
		/// ConditionsReferencesOutputEntities domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0xa5517451, 0x5e4e, 0x430f, 0xa5, 0x08, 0xca, 0x3a, 0xcc, 0x10, 0x9b, 0xad);

		/// <summary>
		/// </summary>
		/// <param name="source"></param>
		/// <param name="target"></param>
		public ConditionsReferencesOutputEntities(global::Jalrevik.TeldeRa.Conditions source, global::Jalrevik.TeldeRa.OutputEntity target)
			:
				base((source != null ? source.Partition : null), new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.ConditionsDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.OutputEntityDomainRoleId, target) }, null)
		{
		}
		/// <summary>
		/// constructor which takes role players and property assignments
		/// </summary>
		/// <param name="store">Store where the element is to be created</param>
		/// <param name="roleAssignments">List of advanced role player assignments (use CreateAdvanced() static method to create parameter)</param>
		public ConditionsReferencesOutputEntities(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			:
				base((store != null ? store.DefaultPartition : null), roleAssignments, null)
		{
		}
		/// <summary>
		/// Internal constructor which takes role players and property assignment list. This is used by the generated code.
		/// </summary>
		/// <param name="store">Store where the element is to be created</param>
		/// <param name="roleAssignments">List of role player assignments for the new ConditionsReferencesOutputEntities.</param>
		/// <param name="propertyAssignments">List of property assignments for the new ConditionsReferencesOutputEntities.</param>
		public ConditionsReferencesOutputEntities(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			:
				base((store != null ? store.DefaultPartition : null), roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// constructor which takes role players and property assignments
		/// </summary>
		/// <param name="partition">Partition where the element is to be created</param>
		/// <param name="roleAssignments">List of advanced role player assignments (use CreateAdvanced() static method to create parameter)</param>
		public ConditionsReferencesOutputEntities(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			:
				base(partition, roleAssignments, null)
		{
		}
		/// <summary>
		/// Internal constructor which takes role players and property assignment list. This is used by the generated code.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created</param>
		/// <param name="roleAssignments">List of role player assignments for the new ConditionsReferencesOutputEntities.</param>
		/// <param name="propertyAssignments">List of property assignments for the new ConditionsReferencesOutputEntities.</param>
		public ConditionsReferencesOutputEntities(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			:
				base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region Domain roles
		#region Conditions domain role

		/// <summary>
		/// Conditions domain role Id.
		/// </summary>
		public static readonly global::System.Guid ConditionsDomainRoleId = new global::System.Guid(0x738c3b4b, 0xd8b5, 0x4c57, 0x91, 0xd8, 0x73, 0xce, 0x09, 0x61, 0xf5, 0x04);

		/// <summary>
		/// DomainRole Conditions. 
		/// </summary>
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.ConditionsReferencesOutputEntities/Conditions.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.ConditionsReferencesOutputEntities/Conditions.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("738c3b4b-d8b5-4c57-91d8-73ce0961f504")]
		[Microsoft.VisualStudio.Modeling.DomainRoleAttribute(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="OutputEntities", PropertyDisplayNameKey="Jalrevik.TeldeRa.ConditionsReferencesOutputEntities/Conditions.PropertyDisplayName", Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		public virtual global::Jalrevik.TeldeRa.Conditions Conditions
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns null while no Conditions role player is set, and the cast fails if the
				// player is not a Conditions element.
				return ((global::Jalrevik.TeldeRa.Conditions)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.ConditionsDomainRoleId)));
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Replaces the Conditions end of this existing link in place, so the link keeps
				// its own identity, Description and ids instead of being deleted and recreated.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.ConditionsDomainRoleId, value);
			}
		}

		/// <summary>
		/// GetLinkCollection for the role. 
		/// Static method on ConditionsReferencesOutputEntities for fast access to the link collections for this role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Conditions> GetCondition(global::Jalrevik.TeldeRa.OutputEntity element)
		{
			// The collection is keyed on the OutputEntity role id, because the link is read from
			// the OutputEntity side to reach the Conditions on the opposite end. Swapping the role
			// id here would return the wrong end.
			return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Conditions>(element, global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.OutputEntityDomainRoleId);
		}
		#endregion
		#region OutputEntity domain role

		/// <summary>
		/// OutputEntity domain role Id.
		/// </summary>
		public static readonly global::System.Guid OutputEntityDomainRoleId = new global::System.Guid(0x0f4e579c, 0x6678, 0x4b98, 0xbc, 0x18, 0x2d, 0x77, 0xcc, 0x03, 0xdf, 0x15);

		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.ConditionsReferencesOutputEntities/OutputEntity.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.ConditionsReferencesOutputEntities/OutputEntity.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("0f4e579c-6678-4b98-bc18-2d77cc03df15")]
		[Microsoft.VisualStudio.Modeling.DomainRoleAttribute(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="Condition", PropertyDisplayNameKey="Jalrevik.TeldeRa.ConditionsReferencesOutputEntities/OutputEntity.PropertyDisplayName", Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		public virtual global::Jalrevik.TeldeRa.OutputEntity OutputEntity
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns null while no OutputEntity role player is set, and the cast fails if the
				// player is not an OutputEntity.
				return ((global::Jalrevik.TeldeRa.OutputEntity)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.OutputEntityDomainRoleId)));
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Changes the OutputEntity end of this existing link in place, so the link keeps
				// its Description and its two ids.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.OutputEntityDomainRoleId, value);
			}
		}

		/// <summary>
		/// GetLinkCollection for the role. 
		/// Static method on ConditionsReferencesOutputEntities for fast access to the link collections for this role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.OutputEntity> GetOutputEntities(global::Jalrevik.TeldeRa.Conditions element)
		{
			// The collection is keyed on the Conditions role id, because the link is read from the
			// Conditions side to reach the OutputEntity elements on the opposite end.
			return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.OutputEntity>(element, global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.ConditionsDomainRoleId);
		}

		#endregion
		#endregion
		#region Properties
		#region Description domain property

		/// <summary>
		/// Description domain property Id.
		/// </summary>
		public static readonly global::System.Guid DescriptionDomainPropertyId = new global::System.Guid(0x64d08d0b, 0xe0ea, 0x4e48, 0xb4, 0x72, 0x74, 0xcc, 0x55, 0xa7, 0x95, 0x9f);

		/// <summary>
		/// Starts as an empty string, not null, so a new link reads back "" until a description is
		/// assigned.
		/// </summary>
		private string descriptionPropertyStorage = string.Empty;

		/// <summary>
		/// Description value handler for the 'Description' DomainProperty.
		/// </summary>
		internal sealed class DescriptionPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities, string>
		{
			private DescriptionPropertyHandler()
				: base()
			{
			}

			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.DescriptionDomainPropertyId;
				}
			}

			/// <summary>
			/// This is the raw read used by the Description accessor and by SetValue. It bypasses
			/// change notification.
			/// </summary>
			public sealed override string GetValue(global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Reads the backing field directly. Only SetValue below writes it, so that writes
				// stay inside the change events.
				return element.descriptionPropertyStorage;
			}

			public sealed override void SetValue(global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Reads the old value through GetValue so that the same storage is compared and
				// then reported to the change events.
				string oldValue = this.GetValue(element);
				// Assigning an equal string does nothing: no events are raised and no change is
				// recorded. The comparison is by string value, and null differs from "".
				if ((newValue != oldValue))
				{
					// ValueChanging must run before the field is written and ValueChanged after
					// it, so the store records the old and new values in that order. Writing the
					// field first, or skipping either call, leaves listeners with a wrong old
					// value.
					this.ValueChanging(element, oldValue, newValue);
					element.descriptionPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Get a reference to this value handler instance
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.DescriptionPropertyHandler Instance = new global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.DescriptionPropertyHandler();
		}

		#region Public DomainProperty accessor
		/// <summary>
		/// Description accessor
		/// </summary>
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.ConditionsReferencesOutputEntities/Description.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.ConditionsReferencesOutputEntities/Description.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("64d08d0b-e0ea-4e48-b472-74cc55a7959f")]
		public string Description
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.DescriptionPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.DescriptionPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#endregion
		#region IdSttPetri domain property

		/// <summary>
		/// IdSttPetri domain property Id.
		/// </summary>
		public static readonly global::System.Guid IdSttPetriDomainPropertyId = new global::System.Guid(0xcec933c8, 0x25ca, 0x40aa, 0xb2, 0xe2, 0xd0, 0x36, 0x62, 0xbd, 0x90, 0x97);

		/// <summary>
		/// Defaults to 0 on a new link until an id is assigned. The property is hidden from the
		/// property grid by Browsable(false).
		/// </summary>
		private int idSttPetriPropertyStorage;

		/// <summary>
		/// IdSttPetri value handler for the 'IdSttPetri' DomainProperty.
		/// </summary>
		internal sealed class IdSttPetriPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities, int>
		{
			private IdSttPetriPropertyHandler()
				: base()
			{
			}

			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.IdSttPetriDomainPropertyId;
				}
			}

			/// <summary>
			/// This is the raw read of the stored id, with no change notification.
			/// </summary>
			public sealed override int GetValue(global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.idSttPetriPropertyStorage;
			}

			public sealed override void SetValue(global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities element, int newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Reads the current id through GetValue so that the compared value is the one the
				// change events report as old.
				int oldValue = this.GetValue(element);
				// Writing the same id again is a no-op, so no events are raised.
				if ((newValue != oldValue))
				{
					// The write must stay between ValueChanging and ValueChanged, so both
					// notifications see the correct old and new ids.
					this.ValueChanging(element, oldValue, newValue);
					element.idSttPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Get a reference to this value handler instance
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.IdSttPetriPropertyHandler Instance = new global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.IdSttPetriPropertyHandler();
		}

		#region Public DomainProperty accessor
		/// <summary>
		/// IdSttPetri accessor
		/// </summary>
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.ConditionsReferencesOutputEntities/IdSttPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.ConditionsReferencesOutputEntities/IdSttPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("cec933c8-25ca-40aa-b2e2-d03662bd9097")]
		public int IdSttPetri
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.IdSttPetriPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.IdSttPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#endregion
		#region IdSubProPetri domain property

		/// <summary>
		/// IdSubProPetri domain property Id.
		/// </summary>
		public static readonly global::System.Guid IdSubProPetriDomainPropertyId = new global::System.Guid(0x69c0052d, 0x23bf, 0x4656, 0xb0, 0x6f, 0xfa, 0xd7, 0xbb, 0xdd, 0x44, 0x8d);

		/// <summary>
		/// Defaults to 0 on a new link. Like IdSttPetri, this property is hidden from the property
		/// grid.
		/// </summary>
		private int idSubProPetriPropertyStorage;

		/// <summary>
		/// IdSubProPetri value handler for the 'IdSubProPetri' DomainProperty.
		/// </summary>
		internal sealed class IdSubProPetriPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities, int>
		{
			private IdSubProPetriPropertyHandler()
				: base()
			{
			}

			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.IdSubProPetriDomainPropertyId;
				}
			}

			/// <summary>
			/// This is the raw read of the stored id, with no change notification.
			/// </summary>
			public sealed override int GetValue(global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.idSubProPetriPropertyStorage;
			}

			public sealed override void SetValue(global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities element, int newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Reads the current id through GetValue before comparing, so the old value passed
				// to the events matches storage.
				int oldValue = this.GetValue(element);
				// Writing the same id again is a no-op, so no events are raised.
				if ((newValue != oldValue))
				{
					// The field is written only between ValueChanging and ValueChanged, which
					// keeps the change record consistent.
					this.ValueChanging(element, oldValue, newValue);
					element.idSubProPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Get a reference to this value handler instance
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.IdSubProPetriPropertyHandler Instance = new global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.IdSubProPetriPropertyHandler();
		}

		#region Public DomainProperty accessor
		/// <summary>
		/// IdSubProPetri accessor
		/// </summary>
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.ConditionsReferencesOutputEntities/IdSubProPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.ConditionsReferencesOutputEntities/IdSubProPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("69c0052d-23bf-4656-b06f-fad7bbdd448d")]
		public int IdSubProPetri
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.IdSubProPetriPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.IdSubProPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#endregion
		#region Get links static methods

		/// <summary>
		/// Returns all instances of ConditionsReferencesOutputEntities that are links between the provided Conditions and any OutputEntity.
		/// </summary>
		/// <param name="conditionsInstance">Instance of Conditions</param>
		/// <returns>Read-only collection of ConditionsReferencesOutputEntities links between the provided Conditions and any OutputEntity</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities> GetLinksToOutputEntities(global::Jalrevik.TeldeRa.Conditions conditionsInstance)
		{
			// Returns every link whose Conditions end is the given instance. Both role
			// multiplicities are ZeroMany, so the result may be empty or hold several links.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities>(conditionsInstance, global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.ConditionsDomainRoleId);
		}

		/// <summary>
		/// Returns all instances of ConditionsReferencesOutputEntities that are links between the provided OutputEntity and any Conditions.
		/// </summary>
		/// <param name="outputEntityInstance">Instance of OutputEntity</param>
		/// <returns>Read-only collection of ConditionsReferencesOutputEntities links between the provided OutputEntity and any Conditions</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities> GetLinksToCondition(global::Jalrevik.TeldeRa.OutputEntity outputEntityInstance)
		{
			// Returns every link whose OutputEntity end is the given instance, read through the
			// OutputEntity role id.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities>(outputEntityInstance, global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.OutputEntityDomainRoleId);
		}

		/// <summary>
		/// Returns all instances of ConditionsReferencesOutputEntities that are links between the provided Conditions and OutputEntity.
		/// </summary>
		/// <param name="source">Instance of Conditions</param>
		/// <param name="target">Instance of OutputEntity</param>
		/// <returns>Read-only collection of ConditionsReferencesOutputEntities links between the provided Conditions and OutputEntity</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities> GetLinks(global::Jalrevik.TeldeRa.Conditions source, global::Jalrevik.TeldeRa.OutputEntity target)
		{
			global::System.Collections.Generic.List<global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities> result = new global::System.Collections.Generic.List<global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities>();
			// Walks only the links starting at source, then filters them by target, instead of
			// scanning all links in the store.
			global::System.Collections.Generic.IList<global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities> linksToTargets = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities>(source, global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.ConditionsDomainRoleId);
			// The count is taken once before the loop. The list must not gain or lose links while
			// it is walked.
			int count = linksToTargets.Count;
			for (int i = 0; i < count; ++i)
			{
				// The Equals call is made on target, so a null target throws here once source has
				// any link. Several links between the same pair are all kept.
				if (target.Equals(linksToTargets[i].OutputEntity))
				{
					result.Add(linksToTargets[i]);
				}
			}
			// The caller gets a read-only wrapper over a new list, so it cannot add or remove
			// links through the result.
			return result.AsReadOnly();
		}

		/// <summary>
		/// Returns the instance of ConditionsReferencesOutputEntities link that links the provided Conditions and OutputEntity. Null if not found.
		/// </summary>
		/// <param name="source">Instance of Conditions</param>
		/// <param name="target">Instance of OutputEntity</param>
		/// <returns>Instance of ConditionsReferencesOutputEntities link between the provided Conditions and OutputEntity.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities GetLink(global::Jalrevik.TeldeRa.Conditions source, global::Jalrevik.TeldeRa.OutputEntity target)
		{
			// Looks only at the links starting at source and stops at the first match.
			global::System.Collections.Generic.IList<global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities> linksToTargets = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities>(source, global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.ConditionsDomainRoleId);
			int count = linksToTargets.Count;
			for (int i = 0; i < count; ++i)
			{
				// Same test as in GetLinks: a null target throws if source has any link. When
				// duplicate links exist, the earliest in role order is returned.
				if (target.Equals(linksToTargets[i].OutputEntity))
				{
					return linksToTargets[i];
				}
			}
			// Returns null when source has no link to target, including when source has no links
			// at all.
			return null;
		}
		#endregion
		#endregion
	}
	#endregion

	#region Shapes
	#region ORShapeBase

	/// <summary>
	/// Base shape for OR nodes: an image shape that shows a Name label below it and a design icon
	/// at its top right.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.ORShape.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.ORShape.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainObjectId("05a17ea9-7140-4490-a0c4-082bbb7058d5")]
	[global::System.CLSCompliant(true)]
	public abstract class ORShapeBase : global::Microsoft.VisualStudio.Modeling.Diagrams.ImageShape
	{
		#region Shape Fields and Decorators

		/// <summary>
		/// The style set, fields and decorators are static, so every OR shape instance shares one
		/// copy, built on first use.
		/// </summary>
		private static global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;
		private static global::System.EventHandler decoratorsInitialized;

		/// <summary>
		/// Built lazily on first access. The check-then-assign is not locked, so concurrent first
		/// calls may each build a set, and the last one stored wins.
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				if ((classStyleSet == null))
				{
					classStyleSet = this.CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}

		/// <summary>
		/// Create a List containing all the ShapeFields for this shape.
		/// </summary>
		/// <returns>List of ShapeFields</returns>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// The field list is created once, through CreateShapeFields, which calls
				// InitializeShapeFields, and is then reused by all OR shapes.
				if ((shapeFields == null))
				{
					shapeFields = this.CreateShapeFields();
				}
				return shapeFields;
			}
		}

		/// <summary>
		/// Event invoked after InitializeDecorators() has been called.
		/// </summary>
		public static event global::System.EventHandler DecoratorsInitialized
		{
			// The add and remove accessors are Synchronized, so subscribers added from different
			// threads are not lost. Because the event is static, that lock is taken on the type.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				decoratorsInitialized += value;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				decoratorsInitialized -= value;
			}
		}

		/// <summary>
		/// Create a List containing all the Decorators for this shape.
		/// </summary>
		/// <returns>List of Decorators</returns>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> Decorators
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Decorators are created once for the class. DecoratorsInitialized fires only on
				// that first build, so a handler added later never sees the event.
				if ((decorators == null))
				{
					decorators = this.CreateDecorators();
					if ((decoratorsInitialized != null))
					{
						// The sender is the first shape to request the decorators, not a specific
						// shape tied to the shared list.
						decoratorsInitialized(this, global::System.EventArgs.Empty);
					}
				}
				return decorators;
			}
		}

		/// <summary>
		/// Find a decorator in this shape.
		/// </summary>
		/// <returns>the Decorator, or null if not found.</returns>
		public static global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindORShapeDecorator(string decoratorName)
		{
			// Returns null until some OR shape has read Decorators, because the shared list does
			// not exist before then.
			if ((decorators == null))
			{
				return null;
			}
			return global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(decorators, decoratorName);
		}

		/// <summary>
		/// Event handlers ORShape.OnInitialize
		/// </summary>
		public override void OnInitialize()
		{
			// The base initialization runs first, so the shape exists before any decorator
			// configures it as a host.
			base.OnInitialize();
			// Foreach field that requires a host shape,
			// call its ConfigureHostShape method to configure the host
			foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator d in this.Decorators)
			{
				if (d.RequiresHost)
				{
					// Only decorators that need a host shape are configured. Here both the label
					// and the icon are ShapeDecorators on this shape.
					d.ConfigureHostShape(this);
				}
			}
		}

		/// <summary>
		/// Initialize shape with the resources
		/// </summary>
		/// <param name="classStyleSet">StyleSet instance to configure resource on.</param>
		[global::System.Diagnostics.DebuggerStepThrough()]
		protected override void InitializeResources(global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet)
		{
			// The base styles are set first, then only the outline pen is overridden. Calling the
			// base last would discard the override.
			base.InitializeResources(classStyleSet);
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings tempPen = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			// The width is in diagram world units (inches in this SDK), so the outline stays very
			// thin at normal zoom.
			tempPen.Width = 0.00125f;
			classStyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ShapeOutline, tempPen);
		}

		[global::System.Diagnostics.DebuggerStepThrough()]
		protected override void InitializeShapeFields(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields)
		{
			// No fields are added beyond those of the base class. The Name and IconDiseño fields
			// are built with their decorators instead.
			base.InitializeShapeFields(shapeFields);
		}

		/// <summary>
		/// Initialize shape with the supplied decorators 
		/// </summary>
		/// <param name="shapeFields">List of ShapeFields which may be used to construct Decorators.</param>
		/// <param name="decorators">List of Decorators.</param>
		[global::System.Diagnostics.DebuggerStepThrough()]
		protected override void InitializeDecorators(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields, global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators)
		{
			// Let base class perform initialization first.
			base.InitializeDecorators(shapeFields, decorators);
			// Initialize Decorators and ShapeFields
			global::Microsoft.VisualStudio.Modeling.Diagrams.TextField nameField = new global::Microsoft.VisualStudio.Modeling.Diagrams.TextField("Name");
			// The default text comes from the domain model's resources, so the label shows
			// localized text before a name is set.
			nameField.DefaultText = global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager.GetString("ORShapeNameDefaultText");
			nameField.DefaultFocusable = true;
			nameField.DefaultAutoSize = true;
			// The minimum sizes keep an empty label from shrinking to nothing, so it can still be
			// clicked for editing.
			nameField.AnchoringBehavior.MinimumHeightInLines = 1;
			nameField.AnchoringBehavior.MinimumWidthInCharacters = 1;
			// The label is marked invisible to accessibility tools.
			nameField.DefaultAccessibleState = global::System.Windows.Forms.AccessibleStates.Invisible;
			// OuterBottomCenter with an empty offset places the label just below the shape's
			// outline, centred.
			global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator nameDecorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(nameField, global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecoratorPosition.OuterBottomCenter, global::Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);
			decorators.Add(nameDecorator);
			// The field name is used as a lookup key by FindORShapeDecorator, so it must stay
			// spelled exactly as it is.
			global::Microsoft.VisualStudio.Modeling.Diagrams.ImageField designIconField = new global::Microsoft.VisualStudio.Modeling.Diagrams.ImageField("IconDiseño");
			designIconField.DefaultImage = global::Microsoft.VisualStudio.Modeling.Diagrams.ImageHelper.GetImage(global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager.GetObject("ORShapeIconDiseñoDefaultImage"));
			// OuterTopRight places the icon just outside the shape's top-right corner, with no
			// extra offset.
			global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator designIconDecorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(designIconField, global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecoratorPosition.OuterTopRight, global::Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);
			decorators.Add(designIconDecorator);
		}

		/// <summary>
		/// Notification that this element's geometry has changed.
		/// </summary>
		public override void OnBoundsFixup(global::Microsoft.VisualStudio.Modeling.Diagrams.BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup)
		{
			base.OnBoundsFixup(fixupState, iteration, createdDuringViewFixup);
			// Hosts are repositioned only on the first fixup pass. Later iterations of the same
			// fixup skip this work.
			if ((iteration == 0))
			{
				// Foreach field that requires a host shape,
				// call its RepositionHostShape method to reposition the host
				foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator d in this.Decorators)
				{
					if (d.RequiresHost)
					{
						// Moves each hosted decorator to follow this shape's new bounds.
						d.RepositionHostShape(d.GetHostShape(this));
					}
				}
			}
		}

		/// <summary>
		/// Image of this shape, read from the resources.
		/// </summary>
		protected override global::System.Drawing.Image Image
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				global::System.Resources.ResourceManager resourceManager = global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager;
				// The image is fetched from the resource manager on every read, not cached in a
				// field.
				return global::Microsoft.VisualStudio.Modeling.Diagrams.ImageHelper.GetImage(resourceManager.GetObject("ORShapeImage"));
			}
		}


		#endregion
		/// <summary>
		/// protected constructor for derived shapes
		/// </summary>
		/// <param name="partition">partition to create this shape in</param>
		/// <param name="propertyAssignments">A list of property assignments that gets assigned when the new instance is created, as an optimization for avoiding UI updates</param>
		[global::System.Diagnostics.DebuggerStepThrough()]
		protected ORShapeBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			:
				base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// ORShape domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x05a17ea9, 0x7140, 0x4490, 0xa0, 0xc4, 0x08, 0x2b, 0xbb, 0x70, 0x58, 0xd5);

	}

	#endregion
	#endregion
}
