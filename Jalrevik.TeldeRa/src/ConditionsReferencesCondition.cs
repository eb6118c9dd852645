#pragma warning disable 1591

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// DomainRelationship ConditionsReferencesCondition.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("aadfe5a6-2173-4933-9f94-084877ce5718")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Jalrevik.TeldeRa.ConditionsReferencesCondition.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainRelationship()]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Jalrevik.TeldeRa.ConditionsReferencesCondition.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public abstract class ConditionsReferencesConditionBase : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain class Id

		/// <summary>
		/// ConditionsReferencesCondition domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xaadfe5a6, 0x2173, 0x4933, 0x9f, 0x94, 0x08, 0x48, 0x77, 0xce, 0x57, 0x18);

		/// <summary>
		/// ConditionsReferencesCondition domain class constructor.
		/// </summary>
		protected ConditionsReferencesConditionBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, roleAssignments, propertyAssignments)
		{
		}

		#endregion
		#region Domain Roles

		/// <summary>
		/// Domain Role SourceConditions
		/// Source element in the relationship.
		/// </summary>
		public static readonly global::System.Guid SourceConditionsDomainRoleId = new global::System.Guid(0x45fcbc38, 0x9ffa, 0x4a73, 0x8d, 0x66, 0xd9, 0xdb, 0x2f, 0xf5, 0xa2, 0x08);
		/// <summary>
		/// Gets the source element in the relationship.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName=@"TargetCondition", PropertyDisplayNameKey=@"Jalrevik.TeldeRa.ConditionsReferencesCondition/SourceConditions.PropertyDisplayName", Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("45fcbc38-9ffa-4a73-8d66-d9db2ff5a208")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Jalrevik.TeldeRa.ConditionsReferencesCondition/SourceConditions.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Jalrevik.TeldeRa.ConditionsReferencesCondition/SourceConditions.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		public virtual global::Jalrevik.TeldeRa.Conditions SourceConditions
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The store holds the role player as a plain model element. The cast relies on the
				// Source role being typed to Conditions. The result is null while the role is not
				// yet assigned.
				return (global::Jalrevik.TeldeRa.Conditions)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.SourceConditionsDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning through the store moves this link to the new player rather than just
				// changing a field, so the old player's link collections lose it. Store changes
				// like this one need an open transaction.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.SourceConditionsDomainRoleId, value);
			}
		}

		/// <summary>
		/// Returns link elements pointing to the given model element
		/// Gets elements related to the given model element as the target element in the relationship.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Conditions> GetSourceCondition(global::Jalrevik.TeldeRa.Conditions element)
		{
			// The role id passed here is the Target one, not Source. The collection holds the
			// conditions that reach the given element as their target, so it lists the element's
			// sources. Both role attributes also cross their names: the Source role exposes the
			// property "TargetCondition", the Target role exposes "SourceCondition". Keep the
			// pairing when renaming, or the two lookups swap.
			return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Conditions>(element, global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.TargetConditionsDomainRoleId);
		}

		/// <summary>
		/// Domain Role TargetConditions
		/// Target element in the relationship.
		/// </summary>
		public static readonly global::System.Guid TargetConditionsDomainRoleId = new global::System.Guid(0x7e8125c2, 0x900f, 0x48d4, 0xbf, 0x97, 0x93, 0x06, 0xad, 0x3e, 0x76, 0xd6);
		/// <summary>
		/// Gets the target element in the relationship.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName=@"SourceCondition", PropertyDisplayNameKey=@"Jalrevik.TeldeRa.ConditionsReferencesCondition/TargetConditions.PropertyDisplayName", Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("7e8125c2-900f-48d4-bf97-9306ad3e76d6")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Jalrevik.TeldeRa.ConditionsReferencesCondition/TargetConditions.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Jalrevik.TeldeRa.ConditionsReferencesCondition/TargetConditions.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		public virtual global::Jalrevik.TeldeRa.Conditions TargetConditions
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The same cast rule applies as for the source end. Null while the Target role is
				// unassigned.
				return (global::Jalrevik.TeldeRa.Conditions)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.TargetConditionsDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Retargeting goes through the store, so the previous target's SourceCondition
				// collection no longer holds this link afterward.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.TargetConditionsDomainRoleId, value);
			}
		}

		/// <summary>
		/// Returns link elements pointing to the given model element
		/// Gets elements related to the given model element as the source element in the relationship.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Conditions> GetTargetCondition(global::Jalrevik.TeldeRa.Conditions element)
		{
			// The Source role id is used on purpose. The collection holds every condition the
			// given element points at as a source, which matches the name GetTargetCondition. Both
			// roles are ZeroMany, so the same condition can appear more than once if several links
			// join the same pair.
			return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Conditions>(element, global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.SourceConditionsDomainRoleId);
		}

		#endregion
		#region Domain Properties

		#region Description domain property code

		/// <summary>
		/// Description domain property Id.
		/// </summary>
		public static readonly global::System.Guid DescriptionDomainPropertyId = new global::System.Guid(0xc3ffc028, 0xe82c, 0x41e0, 0xa8, 0x04, 0x52, 0xa2, 0x9c, 0xbe, 0x4e, 0xbc);

		/// <summary>
		/// Storage for Description
		/// </summary>
		private global::System.String descriptionPropertyStorage = string.Empty;

		/// <summary>
		/// Value handler for the Description domain property.
		/// </summary>
		internal sealed class DescriptionPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase, global::System.String>
		{
			/// <summary>
			/// Private Constructor.
			/// </summary>
			private DescriptionPropertyHandler() {}

			/// <summary>
			/// Singleton instance of the domain property value handler.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.DescriptionPropertyHandler Instance = new global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.DescriptionPropertyHandler();

			/// <summary>
			/// Gets ID of domain property that this handler handles.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				// This id must match the DomainObjectId on the Description property. If the two
				// disagree, the store cannot tie this handler to the property.
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return DescriptionDomainPropertyId; }
			}

			/// <summary>
			/// Gets the current value of the domain property.
			/// </summary>
			/// <param name="element">Element with the domain property.</param>
			/// <returns>Current value of the domain property.</returns>
			public sealed override global::System.String GetValue(global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase element)
			{
				// GetValue and SetValue are also reached from the store with an element argument,
				// so null is checked here and not left to the field access.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.descriptionPropertyStorage;
			}

			/// <summary>
			/// Sets the current value of the domain property.
			/// </summary>
			/// <param name="element">Element with the domain property.</param>
			/// <param name="newValue">The new value of the domain property.</param>
			public sealed override void SetValue(global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// The old value is read through GetValue and not from the field, so an override of
				// GetValue would feed the comparison too.
				global::System.String oldValue = this.GetValue(element);
				// The comparison skips the change events when the value is unchanged. Setting the
				// same text twice therefore records nothing for undo and wakes no listeners.
				// String != compares contents, and null is allowed on either side: null against
				// the empty default counts as a change.
				if (newValue != oldValue)
				{
					// Changing is raised while the old value is still stored, so handlers can read
					// it before it is replaced. Swapping this with the next line would make
					// handlers see the new value.
					this.ValueChanging(element, oldValue, newValue);
					// This is the only place the field is written. The public setter must go
					// through this handler, or no change events are raised.
					element.descriptionPropertyStorage = newValue;
					// Changed is raised only after storage is written, so listeners reading the
					// property get the new value.
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		
		/// <summary>
		/// Gets the value of the Description domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("c3ffc028-e82c-41e0-a804-52a29cbe4ebc")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Jalrevik.TeldeRa.ConditionsReferencesCondition/Description.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Jalrevik.TeldeRa.ConditionsReferencesCondition/Description.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		public string Description
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The getter reads the field directly and raises nothing, but writes always go
				// through the handler. Keep the two paths paired when adding logic.
				return descriptionPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The singleton handler is used so that every write, from code or from the
				// property grid, follows the same event path.
				global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.DescriptionPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion

		#region IdSttPetri domain property code

		/// <summary>
		/// IdSttPetri domain property Id.
		/// </summary>
		public static readonly global::System.Guid IdSttPetriDomainPropertyId = new global::System.Guid(0x4f955cc0, 0x7917, 0x4e5f, 0x9b, 0x8b, 0x33, 0xda, 0x67, 0xbd, 0xa4, 0x36);

		/// <summary>
		/// Storage for IdSttPetri
		/// </summary>
		private global::System.Int32 idSttPetriPropertyStorage;

		/// <summary>
		/// Value handler for the IdSttPetri domain property.
		/// </summary>
		internal sealed class IdSttPetriPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase, global::System.Int32>
		{
			/// <summary>
			/// Private Constructor.
			/// </summary>
			private IdSttPetriPropertyHandler() {}

			/// <summary>
			/// Singleton instance of the domain property value handler.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.IdSttPetriPropertyHandler Instance = new global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.IdSttPetriPropertyHandler();

			/// <summary>
			/// Gets ID of domain property that this handler handles.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return IdSttPetriDomainPropertyId; }
			}

			/// <summary>
			/// Gets the current value of the domain property.
			/// </summary>
			/// <param name="element">Element with the domain property.</param>
			/// <returns>Current value of the domain property.</returns>
			public sealed override global::System.Int32 GetValue(global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// Returns 0 for a link whose id was never assigned. Zero is not told apart from an
				// explicit 0.
				return element.idSttPetriPropertyStorage;
			}

			/// <summary>
			/// Sets the current value of the domain property.
			/// </summary>
			/// <param name="element">Element with the domain property.</param>
			/// <param name="newValue">The new value of the domain property.</param>
			public sealed override void SetValue(global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase element, global::System.Int32 newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Int32 oldValue = this.GetValue(element);
				// Int comparison: setting the current value raises no events. A newly created link
				// holds 0 until set.
				if (newValue != oldValue)
				{
					// Same order as for Description: Changing before the store write, Changed
					// after.
					this.ValueChanging(element, oldValue, newValue);
					element.idSttPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		
		/// <summary>
		/// Gets the value of the IdSttPetri domain property.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("4f955cc0-7917-4e5f-9b8b-33da67bda436")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Jalrevik.TeldeRa.ConditionsReferencesCondition/IdSttPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Jalrevik.TeldeRa.ConditionsReferencesCondition/IdSttPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		public int IdSttPetri
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This property is hidden from the property grid by Browsable(false), but it is
				// still stored and raises change events when set.
				return idSttPetriPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Hidden properties still go through the handler, so edits from code take part in
				// undo like visible ones.
				global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.IdSttPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion

		#region IdSubProPetri domain property code

		/// <summary>
		/// IdSubProPetri domain property Id.
		/// </summary>
		public static readonly global::System.Guid IdSubProPetriDomainPropertyId = new global::System.Guid(0x8f96dc4a, 0xb5e8, 0x48e9, 0xb8, 0x91, 0x24, 0x4c, 0x1c, 0x84, 0x1f, 0x91);

		/// <summary>
		/// Storage for IdSubProPetri
		/// </summary>
		private global::System.Int32 idSubProPetriPropertyStorage;

		/// <summary>
		/// Value handler for the IdSubProPetri domain property.
		/// </summary>
		internal sealed class IdSubProPetriPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase, global::System.Int32>
		{
			/// <summary>
			/// Private Constructor.
			/// </summary>
			private IdSubProPetriPropertyHandler() {}

			/// <summary>
			/// Singleton instance of the domain property value handler.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.IdSubProPetriPropertyHandler Instance = new global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.IdSubProPetriPropertyHandler();

			/// <summary>
			/// Gets ID of domain property that this handler handles.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return IdSubProPetriDomainPropertyId; }
			}

			/// <summary>
			/// Gets the current value of the domain property.
			/// </summary>
			/// <param name="element">Element with the domain property.</param>
			/// <returns>Current value of the domain property.</returns>
			public sealed override global::System.Int32 GetValue(global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.idSubProPetriPropertyStorage;
			}

			/// <summary>
			/// Sets the current value of the domain property.
			/// </summary>
			/// <param name="element">Element with the domain property.</param>
			/// <param name="newValue">The new value of the domain property.</param>
			public sealed override void SetValue(global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase element, global::System.Int32 newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Int32 oldValue = this.GetValue(element);
				// Unchanged values are ignored here too; only a different int raises events.
				if (newValue != oldValue)
				{
					// Changing first, then storage, then Changed; the order keeps the old value
					// readable for the first event.
					this.ValueChanging(element, oldValue, newValue);
					element.idSubProPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		
		/// <summary>
		/// Gets the value of the IdSubProPetri domain property.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("8f96dc4a-b5e8-48e9-b891-244c1c841f91")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Jalrevik.TeldeRa.ConditionsReferencesCondition/IdSubProPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Jalrevik.TeldeRa.ConditionsReferencesCondition/IdSubProPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		public int IdSubProPetri
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Defaults to 0 until set.
				return idSubProPetriPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writes must use the handler so the store sees them.
				global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.IdSubProPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion

		#region SourceOrId domain property code

		/// <summary>
		/// SourceOrId domain property Id.
		/// </summary>
		public static readonly global::System.Guid SourceOrIdDomainPropertyId = new global::System.Guid(0x1bde1a60, 0xfd5d, 0x43f1, 0xa0, 0xab, 0xc1, 0xda, 0xf9, 0x9a, 0xe2, 0xa9);

		/// <summary>
		/// Storage for SourceOrId
		/// </summary>
		private global::System.String sourceOrIdPropertyStorage = string.Empty;

		/// <summary>
		/// Value handler for the SourceOrId domain property.
		/// </summary>
		internal sealed class SourceOrIdPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase, global::System.String>
		{
			/// <summary>
			/// Private Constructor.
			/// </summary>
			private SourceOrIdPropertyHandler() {}

			/// <summary>
			/// Singleton instance of the domain property value handler.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.SourceOrIdPropertyHandler Instance = new global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.SourceOrIdPropertyHandler();

			/// <summary>
			/// Gets ID of domain property that this handler handles.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return SourceOrIdDomainPropertyId; }
			}

			/// <summary>
			/// Gets the current value of the domain property.
			/// </summary>
			/// <param name="element">Element with the domain property.</param>
			/// <returns>Current value of the domain property.</returns>
			public sealed override global::System.String GetValue(global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.sourceOrIdPropertyStorage;
			}

			/// <summary>
			/// Sets the current value of the domain property.
			/// </summary>
			/// <param name="element">Element with the domain property.</param>
			/// <param name="newValue">The new value of the domain property.</param>
			public sealed override void SetValue(global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = this.GetValue(element);
				// A null value differs from the empty default and counts as a change. After that,
				// the getter returns null instead of an empty string.
				if (newValue != oldValue)
				{
					// Same event order as the other handlers.
					this.ValueChanging(element, oldValue, newValue);
					element.sourceOrIdPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		
		/// <summary>
		/// Gets the value of the SourceOrId domain property.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("1bde1a60-fd5d-43f1-a0ab-c1daf99ae2a9")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Jalrevik.TeldeRa.ConditionsReferencesCondition/SourceOrId.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Jalrevik.TeldeRa.ConditionsReferencesCondition/SourceOrId.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		public string SourceOrId
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Starts as an empty string, never null, unless null is assigned explicitly.
				return sourceOrIdPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assignments route through the handler so change events fire.
				global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.SourceOrIdPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion

		#region TargetOrId domain property code

		/// <summary>
		/// TargetOrId domain property Id.
		/// </summary>
		public static readonly global::System.Guid TargetOrIdDomainPropertyId = new global::System.Guid(0x56d93ac7, 0x6e05, 0x4d58, 0xb2, 0xbc, 0xb9, 0xb0, 0x2e, 0xad, 0x8b, 0x64);

		/// <summary>
		/// Storage for TargetOrId
		/// </summary>
		private global::System.String targetOrIdPropertyStorage = string.Empty;

		/// <summary>
		/// Value handler for the TargetOrId domain property.
		/// </summary>
		internal sealed class TargetOrIdPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase, global::System.String>
		{
			/// <summary>
			/// Private Constructor.
			/// </summary>
			private TargetOrIdPropertyHandler() {}

			/// <summary>
			/// Singleton instance of the domain property value handler.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.TargetOrIdPropertyHandler Instance = new global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.TargetOrIdPropertyHandler();

			/// <summary>
			/// Gets ID of domain property that this handler handles.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return TargetOrIdDomainPropertyId; }
			}

			/// <summary>
			/// Gets the current value of the domain property.
			/// </summary>
			/// <param name="element">Element with the domain property.</param>
			/// <returns>Current value of the domain property.</returns>
			public sealed override global::System.String GetValue(global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.targetOrIdPropertyStorage;
			}

			/// <summary>
			/// Sets the current value of the domain property.
			/// </summary>
			/// <param name="element">Element with the domain property.</param>
			/// <param name="newValue">The new value of the domain property.</param>
			public sealed override void SetValue(global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = this.GetValue(element);
				// Text comparison, as for SourceOrId; null versus empty counts as a change.
				if (newValue != oldValue)
				{
					// Changing before the write, Changed after.
					this.ValueChanging(element, oldValue, newValue);
					element.targetOrIdPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		
		/// <summary>
		/// Gets the value of the TargetOrId domain property.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("56d93ac7-6e05-4d58-b2bc-b9b02ead8b64")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Jalrevik.TeldeRa.ConditionsReferencesCondition/TargetOrId.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Jalrevik.TeldeRa.ConditionsReferencesCondition/TargetOrId.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		public string TargetOrId
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Starts as an empty string until assigned.
				return targetOrIdPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Goes through the handler, like the other properties.
				global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.TargetOrIdPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion

		#region IdActPetri domain property code

		/// <summary>
		/// IdActPetri domain property Id.
		/// </summary>
		public static readonly global::System.Guid IdActPetriDomainPropertyId = new global::System.Guid(0x30f5cf10, 0x1e60, 0x4361, 0x9a, 0x5e, 0x47, 0x2c, 0xa8, 0x22, 0x6d, 0x56);

		/// <summary>
		/// Storage for IdActPetri
		/// </summary>
		private global::System.Int32 idActPetriPropertyStorage;

		/// <summary>
		/// Value handler for the IdActPetri domain property.
		/// </summary>
		internal sealed class IdActPetriPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase, global::System.Int32>
		{
			/// <summary>
			/// Private Constructor.
			/// </summary>
			private IdActPetriPropertyHandler() {}

			/// <summary>
			/// Singleton instance of the domain property value handler.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.IdActPetriPropertyHandler Instance = new global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.IdActPetriPropertyHandler();

			/// <summary>
			/// Gets ID of domain property that this handler handles.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return IdActPetriDomainPropertyId; }
			}

			/// <summary>
			/// Gets the current value of the domain property.
			/// </summary>
			/// <param name="element">Element with the domain property.</param>
			/// <returns>Current value of the domain property.</returns>
			public sealed override global::System.Int32 GetValue(global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.idActPetriPropertyStorage;
			}

			/// <summary>
			/// Sets the current value of the domain property.
			/// </summary>
			/// <param name="element">Element with the domain property.</param>
			/// <param name="newValue">The new value of the domain property.</param>
			public sealed override void SetValue(global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase element, global::System.Int32 newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Int32 oldValue = this.GetValue(element);
				// Unchanged ints raise no events.
				if (newValue != oldValue)
				{
					// Same Changing, write, Changed order as above.
					this.ValueChanging(element, oldValue, newValue);
					element.idActPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		
		/// <summary>
		/// Gets the value of the IdActPetri domain property.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("30f5cf10-1e60-4361-9a5e-472ca8226d56")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Jalrevik.TeldeRa.ConditionsReferencesCondition/IdActPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Jalrevik.TeldeRa.ConditionsReferencesCondition/IdActPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		public int IdActPetri
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Holds 0 until set.
				return idActPetriPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The handler path keeps this hidden property under store change tracking.
				global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.IdActPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#endregion

		#region Find link methods

		/// <summary>
		/// Returns a collection of all ConditionsReferencesCondition links where the given Conditions is the SourceConditionsInstance)
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.ConditionsReferencesCondition> GetLinksToTargetCondition(global::Jalrevik.TeldeRa.Conditions sourceConditionsInstance)
		{
			// The collection holds links, not conditions. Deleting or retargeting a link does not
			// change a collection already returned.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ConditionsReferencesCondition>(sourceConditionsInstance, global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.SourceConditionsDomainRoleId);
		}

		/// <summary>
		/// Returns a collection of all ConditionsReferencesCondition links where the given Conditions is the TargetConditionsInstance)
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.ConditionsReferencesCondition> GetLinksToSourceCondition(global::Jalrevik.TeldeRa.Conditions targetConditionsInstance)
		{
			// The Target role id gives the links whose far end is the source side. The name
			// "ToSource" describes the direction of the result, not of the argument.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ConditionsReferencesCondition>(targetConditionsInstance, global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.TargetConditionsDomainRoleId);
		}

		/// <summary>
		/// Returns a collection of all ConditionsReferencesCondition links between the given Conditions)
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.ConditionsReferencesCondition> GetLinks(global::Jalrevik.TeldeRa.Conditions source, global::Jalrevik.TeldeRa.Conditions target)
		{
			global::System.Collections.Generic.List<global::Jalrevik.TeldeRa.ConditionsReferencesCondition> retVal = new global::System.Collections.Generic.List<global::Jalrevik.TeldeRa.ConditionsReferencesCondition>();
			// Only links where the source plays the Source role are fetched. Links where the
			// source is the target are left out, so GetLinks(a, b) and GetLinks(b, a) return
			// different sets.
			global::System.Collections.Generic.IList<global::Jalrevik.TeldeRa.ConditionsReferencesCondition> tempLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ConditionsReferencesCondition>(source, global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.SourceConditionsDomainRoleId);
			foreach (global::Jalrevik.TeldeRa.ConditionsReferencesCondition currentLink in tempLinks)
			{
				// The target is the object Equals is called on, so a null target throws
				// NullReferenceException once any link exists. With no links the loop body never
				// runs, and an empty collection comes back even for a null target. A link whose
				// TargetConditions is null is simply skipped.
				if (target.Equals(currentLink.TargetConditions))
				{
					// Both roles allow many links, so duplicates between one pair are all kept, in
					// the order the store gave them. For example, two links a→b give a collection
					// of two.
					retVal.Add(currentLink);
				}
			}
			// The list is wrapped rather than copied again. Callers get a snapshot they cannot
			// change, and later link edits in the store do not show up in it.
			return retVal.AsReadOnly();
		}

		/// <summary>
		/// Returns the first link between the given Conditions, or null if there is none.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.ConditionsReferencesCondition GetLink(global::Jalrevik.TeldeRa.Conditions source, global::Jalrevik.TeldeRa.Conditions target)
		{
			global::System.Collections.Generic.IList<global::Jalrevik.TeldeRa.ConditionsReferencesCondition> tempLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ConditionsReferencesCondition>(source, global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.SourceConditionsDomainRoleId);
			foreach (global::Jalrevik.TeldeRa.ConditionsReferencesCondition currentLink in tempLinks)
			{
				// The same rules apply as in GetLinks: a null target throws once a link is seen.
				// Reversed direction is not matched.
				if (target.Equals(currentLink.TargetConditions))
				{
					// The first match wins. If several links join the pair, the others are never
					// seen here; use GetLinks to get all of them.
					return currentLink;
				}
			}
			// Null means either that the source has no outgoing links at all, or that none of them
			// ends at the target.
			return null;
		}
		#endregion
	}

	/// <summary>
	/// ConditionsReferencesCondition relationship.
	/// </summary>
	[global::System.CLSCompliant(true)]
	public class ConditionsReferencesCondition : global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase
	{
		#region Constructor

		/// <summary>
		/// ConditionsReferencesCondition domain relationship constructor.
		/// </summary>
		public ConditionsReferencesCondition(global::Jalrevik.TeldeRa.Conditions source, global::Jalrevik.TeldeRa.Conditions target)
			: 
				base(
					(source != null) ? source.Partition : null,
					new global::Microsoft.VisualStudio.Modeling.RoleAssignment[]
					{
						new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.SourceConditionsDomainRoleId, source),
						new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.TargetConditionsDomainRoleId, target)
					},
					null)
		{
		}

		/// <summary>
		/// ConditionsReferencesCondition domain relationship constructor.
		/// </summary>
		public ConditionsReferencesCondition(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: 
				base((store != null) ? store.DefaultPartition : null, roleAssignments, null)
		{
		}

		/// <summary>
		/// ConditionsReferencesCondition domain relationship constructor.
		/// </summary>
		public ConditionsReferencesCondition(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base((store != null) ? store.DefaultPartition : null, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// ConditionsReferencesCondition domain relationship constructor.
		/// </summary>
		public ConditionsReferencesCondition(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: 
				base(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// ConditionsReferencesCondition domain relationship constructor.
		/// </summary>
		public ConditionsReferencesCondition(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
	}
}
#pragma warning restore 1591
