namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// DomainRelationship StartEventReferencesConditions.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("60f99b31-56a1-4047-8f0c-6b247150bf47")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesConditions.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute()]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesConditions.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class StartEventReferencesConditions : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain relationship and role properties

		/// <summary>
		/// Id of this domain relationship.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x60f99b31, 0x56a1, 0x4047, 0x8f, 0x0c, 0x6b, 0x24, 0x71, 0x50, 0xbf, 0x47);

		/// <summary>
		/// Id of the StartEvent domain role.
		/// </summary>
		public static readonly global::System.Guid StartEventDomainRoleId = new global::System.Guid(0x391ccb95, 0xa7b2, 0x4922, 0xb1, 0x23, 0x7d, 0x61, 0xe1, 0xa9, 0x28, 0x4e);

		/// <summary>
		/// Id of the Conditions domain role.
		/// </summary>
		public static readonly global::System.Guid ConditionsDomainRoleId = new global::System.Guid(0x60a8a38f, 0xee88, 0x4fc7, 0x94, 0x44, 0x73, 0x52, 0xd8, 0xb6, 0xc5, 0xc0);
		#endregion
		#region Construction

		/// <summary>
		/// Creates an instance of the class.
		/// </summary>
		/// <param name="source"><see cref="StartEvent" /></param>
		/// <param name="target"><see cref="Conditions" /></param>
		public StartEventReferencesConditions(global::Jalrevik.TeldeRa.StartEvent source, global::Jalrevik.TeldeRa.Conditions target) :
				base((global::Microsoft.VisualStudio.Modeling.Partition)((((object)source) != null) ? source.Partition : null),
				new global::Microsoft.VisualStudio.Modeling.RoleAssignment[]{ new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Jalrevik.TeldeRa.StartEventReferencesConditions.StartEventDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Jalrevik.TeldeRa.StartEventReferencesConditions.ConditionsDomainRoleId, target)},
				null)
		{
		}

		/// <summary>
		/// Creates an instance of the class.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">A list of relationship role assignments (role/player pairs) for the new link. If any are specified, they must include all roles for which <see cref="M:Microsoft.VisualStudio.Modeling.ModelElement.OnRoleAdded(Microsoft.VisualStudio.Modeling.Role)"/> requires non-default initialization. If the assignments include a role player, the player must not be a null reference (Nothing in Visual Basic).</param>
		public StartEventReferencesConditions(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) :
				this(store, roleAssignments, null)
		{
		}

		/// <summary>
		/// Creates an instance of the class.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">A list of relationship role assignments (role/player pairs) for the new link. If any are specified, they must include all roles for which <see cref="M:Microsoft.VisualStudio.Modeling.ModelElement.OnRoleAdded(Microsoft.VisualStudio.Modeling.Role)"/> requires non-default initialization. If the assignments include a role player, the player must not be a null reference (Nothing in Visual Basic).</param>
		/// <param name="propertyAssignments">A list of property assignments for the new element. If any are specified, they must include all properties for which <see cref="M:Microsoft.VisualStudio.Modeling.ModelElement.OnPropertyAssigned(Microsoft.VisualStudio.Modeling.PropertyAssignment)"/> requires non-default initialization.</param>
		public StartEventReferencesConditions(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
				base((global::Microsoft.VisualStudio.Modeling.Partition)((store != null) ? store.DefaultPartition : null), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// Creates an instance of the class.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">A list of relationship role assignments (role/player pairs) for the new link. If any are specified, they must include all roles for which <see cref="M:Microsoft.VisualStudio.Modeling.ModelElement.OnRoleAdded(Microsoft.VisualStudio.Modeling.Role)"/> requires non-default initialization. If the assignments include a role player, the player must not be a null reference (Nothing in Visual Basic).</param>
		public StartEventReferencesConditions(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) :
				this(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// Creates an instance of the class.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">A list of relationship role assignments (role/player pairs) for the new link. If any are specified, they must include all roles for which <see cref="M:Microsoft.VisualStudio.Modeling.ModelElement.OnRoleAdded(Microsoft.VisualStudio.Modeling.Role)"/> requires non-default initialization. If the assignments include a role player, the player must not be a null reference (Nothing in Visual Basic).</param>
		/// <param name="propertyAssignments">A list of property assignments for the new element. If any are specified, they must include all properties for which <see cref="M:Microsoft.VisualStudio.Modeling.ModelElement.OnPropertyAssigned(Microsoft.VisualStudio.Modeling.PropertyAssignment)"/> requires non-default initialization.</param>
		public StartEventReferencesConditions(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
				base(partition, roleAssignments, propertyAssignments)
		{
		}

		#endregion

		#region Role accessor properties
		/// <summary>
		/// The StartEvent domain role player.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesConditions/StartEvent.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("391ccb95-a7b2-4922-b123-7d61e1a9284e")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesConditions/StartEvent.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName = "Conditions", PropertyDisplayNameKey = "Jalrevik.TeldeRa.StartEventReferencesConditions/StartEvent.PropertyDisplayName", Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		public virtual global::Jalrevik.TeldeRa.StartEvent StartEvent
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the role player stored for the StartEvent role of this link, which is the
				// source end of the relationship.
				return (global::Jalrevik.TeldeRa.StartEvent)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.StartEventReferencesConditions.StartEventDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning a new value moves the source end of this existing link to a different
				// StartEvent.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.StartEventReferencesConditions.StartEventDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets a collection containing all <see cref="Jalrevik.TeldeRa.StartEvent" />
		/// that are related to a <see cref="Jalrevik.TeldeRa.Conditions" /> through a link
		/// of type <see cref="Jalrevik.TeldeRa.StartEventReferencesConditions"/>.
		/// </summary>
		/// <param name="element">Element being referenced by the instances in the returned collection.</param>
		/// <returns>A collection containing all instances related to a specified element.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.StartEvent> GetStartEvents(global::Jalrevik.TeldeRa.Conditions element)
		{
			// The collection is built against the Conditions role, so it lists every StartEvent
			// that refers to this element. That role is ZeroMany, so the collection can be empty
			// or hold many entries.
			return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.StartEvent>(element, ConditionsDomainRoleId);
		}

		/// <summary>
		/// The Conditions domain role player.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesConditions/Conditions.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("60a8a38f-ee88-4fc7-9444-7352d8b6c5c0")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesConditions/Conditions.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName = "StartEvents", PropertyDisplayNameKey = "Jalrevik.TeldeRa.StartEventReferencesConditions/Conditions.PropertyDisplayName", Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		public virtual global::Jalrevik.TeldeRa.Conditions Conditions
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the role player stored for the Conditions role of this link, which is the
				// target end of the relationship.
				return (global::Jalrevik.TeldeRa.Conditions)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.StartEventReferencesConditions.ConditionsDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning a new value moves the target end of this existing link to a different
				// Conditions.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.StartEventReferencesConditions.ConditionsDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets the related instance of <see cref="Jalrevik.TeldeRa.Conditions"/>
		/// related to a <see cref="Jalrevik.TeldeRa.StartEvent" /> through a link of type <see cref="Jalrevik.TeldeRa.StartEventReferencesConditions"/>.
		/// </summary>
		/// <param name="element">Element being referenced by the required instance.</param>
		/// <returns>The instance of the related domain element, or a null reference (Nothing in Visual Basic) if no related instance is found.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.Conditions GetConditions(global::Jalrevik.TeldeRa.StartEvent element)
		{
			// The result is null when the StartEvent has no link of this type, and the as cast
			// also yields null when the linked element is not a Conditions.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement((global::Microsoft.VisualStudio.Modeling.ModelElement)element, global::Jalrevik.TeldeRa.StartEventReferencesConditions.StartEventDomainRoleId) as global::Jalrevik.TeldeRa.Conditions;
		}

		/// <summary>
		/// Sets the <see cref="Jalrevik.TeldeRa.Conditions"/> to which a <see cref="Jalrevik.TeldeRa.StartEvent" /> is related through a link of type <see cref="Jalrevik.TeldeRa.StartEventReferencesConditions"/>.
		/// </summary>
		/// <param name="element">Element being referenced by the related element.</param>
		/// <param name="newConditions">The related <see cref="Jalrevik.TeldeRa.Conditions"/> instance, or a null reference (Nothing in Visual Basic) to disassociate from any related instance.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetConditions(global::Jalrevik.TeldeRa.StartEvent element, global::Jalrevik.TeldeRa.Conditions newConditions)
		{
			// Passing null for newConditions removes the StartEvent's link of this type instead of
			// creating a link with an empty target. The StartEvent role has multiplicity One, so
			// setting a new Conditions replaces an existing link rather than adding a second one.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement((global::Microsoft.VisualStudio.Modeling.ModelElement)element, global::Jalrevik.TeldeRa.StartEventReferencesConditions.StartEventDomainRoleId, newConditions);
		}

		#endregion
		#region Domain properties
		/// <summary>
		/// DomainProperty DescriptionDomainPropertyId.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesConditions/Description.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesConditions/Description.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("d90407f8-5bb3-4f2f-86ff-ab5132aace20")]
		public string Description
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return descriptionPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assignment goes through the handler so that change notification happens; a value
				// equal to the current one is ignored without any notification.
				global::Jalrevik.TeldeRa.StartEventReferencesConditions.DescriptionPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// The description starts as string.Empty, so a new link reads as an empty string rather
		/// than null until it is set.
		/// </summary>
		private string descriptionPropertyStorage = string.Empty;

		/// <summary>
		/// DomainProperty IdSttPetriDomainPropertyId.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesConditions/IdSttPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesConditions/IdSttPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("05a6ee33-ccc0-43b5-933d-7d1192ec4c25")]
		[global::System.ComponentModel.Browsable(false)]
		public int IdSttPetri
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return idSttPetriPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Jalrevik.TeldeRa.StartEventReferencesConditions.IdSttPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// With no initializer this starts at 0, so 0 is the value of any link whose IdSttPetri has
		/// not been assigned.
		/// </summary>
		private int idSttPetriPropertyStorage;

		/// <summary>
		/// DomainProperty IdSubProPetriDomainPropertyId.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesConditions/IdSubProPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.StartEventReferencesConditions/IdSubProPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("ec205582-d849-4318-b766-afbe16d2eb70")]
		[global::System.ComponentModel.Browsable(false)]
		public int IdSubProPetri
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return idSubProPetriPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Jalrevik.TeldeRa.StartEventReferencesConditions.IdSubProPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// With no initializer this starts at 0, so 0 is the value of any link whose IdSubProPetri
		/// has not been assigned.
		/// </summary>
		private int idSubProPetriPropertyStorage;
		#endregion
		#region DomainProperty Id definitions
		/// <summary>
		/// DomainProperty DescriptionDomainPropertyId.
		/// </summary>
		public static readonly global::System.Guid DescriptionDomainPropertyId = new global::System.Guid(0xd90407f8, 0x5bb3, 0x4f2f, 0x86, 0xff, 0xab, 0x51, 0x32, 0xaa, 0xce, 0x20);

		/// <summary>
		/// DomainProperty IdSttPetriDomainPropertyId.
		/// </summary>
		public static readonly global::System.Guid IdSttPetriDomainPropertyId = new global::System.Guid(0x05a6ee33, 0xccc0, 0x43b5, 0x93, 0x3d, 0x7d, 0x11, 0x92, 0xec, 0x4c, 0x25);

		/// <summary>
		/// DomainProperty IdSubProPetriDomainPropertyId.
		/// </summary>
		public static readonly global::System.Guid IdSubProPetriDomainPropertyId = new global::System.Guid(0xec205582, 0xd849, 0x4318, 0xb7, 0x66, 0xaf, 0xbe, 0x16, 0xd2, 0xeb, 0x70);
		#endregion

		#region Handler for property Description
		/// <summary>
		/// Each handler is a single shared instance with a private constructor, and every write to
		/// the description field goes through it so that change notification always takes place.
		/// </summary>
		internal sealed class DescriptionPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<StartEventReferencesConditions, string>
		{
			private DescriptionPropertyHandler()
			{
			}

			/// <summary>
			/// This is the only instance; the constructor is private so no other instance can be
			/// created.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.StartEventReferencesConditions.DescriptionPropertyHandler Instance = new global::Jalrevik.TeldeRa.StartEventReferencesConditions.DescriptionPropertyHandler();

			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This Id must match DescriptionDomainPropertyId and the DomainObjectId on the
					// Description property, or the value change is reported against the wrong
					// property.
					return DescriptionDomainPropertyId;
				}
			}

			public sealed override string GetValue(StartEventReferencesConditions element)
			{
				// The comparison is made through a cast to object, so an overloaded == on the
				// element type is not used. A null element is rejected before its field is read.
				if ((global::System.Object)element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.descriptionPropertyStorage;
			}

			public sealed override void SetValue(StartEventReferencesConditions element, string newValue)
			{
				// A null element is rejected before any notification is raised, so a failing call
				// leaves nothing half done.
				if ((global::System.Object)element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The old value is read through GetValue, which also guards against a null
				// element, so it is captured before any change is made.
				string oldValue = this.GetValue(element);
				// The comparison is string equality by value, so assigning an equal string raises
				// no ValueChanging or ValueChanged notification and records no change. Null and
				// string.Empty count as different values, so switching between them does notify.
				if (newValue != oldValue)
				{
					// ValueChanging runs before the field is written and ValueChanged runs after
					// it. Listeners on either side rely on this order to see the old value first
					// and the new value second.
					this.ValueChanging(element, oldValue, newValue);
					// The field is written only through this handler. Setting the field directly
					// would skip both notifications, which the public property setter never does.
					element.descriptionPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region Handler for property IdSttPetri
		internal sealed class IdSttPetriPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<StartEventReferencesConditions, int>
		{
			private IdSttPetriPropertyHandler()
			{
			}

			public static readonly global::Jalrevik.TeldeRa.StartEventReferencesConditions.IdSttPetriPropertyHandler Instance = new global::Jalrevik.TeldeRa.StartEventReferencesConditions.IdSttPetriPropertyHandler();

			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This must match the DomainObjectId on IdSttPetri so that value changes are
					// reported against the right property.
					return IdSttPetriDomainPropertyId;
				}
			}

			public sealed override int GetValue(StartEventReferencesConditions element)
			{
				if ((global::System.Object)element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.idSttPetriPropertyStorage;
			}

			public sealed override void SetValue(StartEventReferencesConditions element, int newValue)
			{
				if ((global::System.Object)element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The old value is read before the write so both notifications can report the
				// value being replaced.
				int oldValue = this.GetValue(element);
				// The value is an int and compares by value; assigning the current value raises no
				// notifications.
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					// The backing field is written only between the two notifications, so
					// listeners see the old value first and the new value afterwards.
					element.idSttPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region Handler for property IdSubProPetri
		internal sealed class IdSubProPetriPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<StartEventReferencesConditions, int>
		{
			private IdSubProPetriPropertyHandler()
			{
			}

			public static readonly global::Jalrevik.TeldeRa.StartEventReferencesConditions.IdSubProPetriPropertyHandler Instance = new global::Jalrevik.TeldeRa.StartEventReferencesConditions.IdSubProPetriPropertyHandler();

			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This must match the DomainObjectId on IdSubProPetri so that value changes
					// are reported against the right property.
					return IdSubProPetriDomainPropertyId;
				}
			}

			public sealed override int GetValue(StartEventReferencesConditions element)
			{
				if ((global::System.Object)element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.idSubProPetriPropertyStorage;
			}

			public sealed override void SetValue(StartEventReferencesConditions element, int newValue)
			{
				if ((global::System.Object)element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The old value is read before the write so both notifications can report the
				// value being replaced.
				int oldValue = this.GetValue(element);
				// The value is an int and compares by value; assigning the current value raises no
				// notifications.
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					// The backing field is written only between the two notifications, so
					// listeners see the old value first and the new value afterwards.
					element.idSubProPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion

		#region Static methods
		/// <summary>
		/// Gets the <see cref="Jalrevik.TeldeRa.StartEventReferencesConditions" /> instance, if any, that is related to the specified <see cref="Jalrevik.TeldeRa.StartEvent" /> instance through a link of type <see cref="Jalrevik.TeldeRa.StartEventReferencesConditions"/>.
		/// </summary>
		/// <param name="startEventInstance">The instance whose related links are to be evaluated.</param>
		/// <returns>The related element instance, or a null reference (Nothing in Visual Basic) if no related instance is found.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.StartEventReferencesConditions GetLinkToConditions(global::Jalrevik.TeldeRa.StartEvent startEventInstance)
		{
			// The lookup runs on the StartEvent role, because that is the side limited to a single
			// link.
			global::System.Collections.Generic.IList<global::Jalrevik.TeldeRa.StartEventReferencesConditions> links =
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.StartEventReferencesConditions>(startEventInstance, global::Jalrevik.TeldeRa.StartEventReferencesConditions.StartEventDomainRoleId);
			// The StartEvent role has multiplicity One, so at most one link is expected. Any
			// further links past the first are ignored here rather than reported.
			return (links.Count > 0) ? links[0] : null;
		}

		/// <summary>
		/// Gets a collection containing the set of <see cref="!:StartEventReferencesConditions" /> instances where each
		/// instance is related to the specified <see cref="Jalrevik.TeldeRa.Conditions" /> instance through a link of type
		/// <see cref="Jalrevik.TeldeRa.StartEventReferencesConditions"/>.
		/// </summary>
		/// <param name="conditionsInstance">The instance whose related links are to be returned.</param>
		/// <returns>A collection containing the related elements.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.StartEventReferencesConditions> GetLinksToStartEvents(global::Jalrevik.TeldeRa.Conditions conditionsInstance)
		{
			// The Conditions role is ZeroMany, so the result may be empty or hold many links, one
			// for each referring StartEvent.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.StartEventReferencesConditions>(conditionsInstance, global::Jalrevik.TeldeRa.StartEventReferencesConditions.ConditionsDomainRoleId);
		}

		/// <summary>
		/// Gets a collection containing the set of <see cref="Jalrevik.TeldeRa.StartEventReferencesConditions" /> instances where each
		/// instance is related to the specified <see cref="Jalrevik.TeldeRa.StartEvent" />  instance through a link of type
		/// <see cref="Jalrevik.TeldeRa.StartEventReferencesConditions"/>
		/// and to the specified <see cref="Jalrevik.TeldeRa.Conditions" /> instance.
		/// </summary>
		/// <param name="source">The <see cref="StartEvent" /> instance that is the source for the links to be returned.</param>
		/// <param name="target">The <see cref="Conditions" /> instance that is the target for the links to be returned.</param>
		/// <returns>A collection containing the related instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.StartEventReferencesConditions> GetLinks(global::Jalrevik.TeldeRa.StartEvent source, global::Jalrevik.TeldeRa.Conditions target)
		{
			// A fresh list is built on every call, so the returned read-only view does not follow
			// later changes to the model.
			global::System.Collections.Generic.List<global::Jalrevik.TeldeRa.StartEventReferencesConditions> filteredLinks = new global::System.Collections.Generic.List<global::Jalrevik.TeldeRa.StartEventReferencesConditions>();
			// Links are gathered from the source side only. A link whose Conditions role matches
			// but whose StartEvent is a different element is never visited, so it can never appear
			// in the result.
			global::System.Collections.Generic.IList<global::Jalrevik.TeldeRa.StartEventReferencesConditions> allLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.StartEventReferencesConditions>(source, global::Jalrevik.TeldeRa.StartEventReferencesConditions.StartEventDomainRoleId);
			foreach (global::Jalrevik.TeldeRa.StartEventReferencesConditions link in allLinks)
			{
				// target.Equals is called on the argument itself, so target must not be null or
				// this throws NullReferenceException; a null target never yields an empty result.
				// The comparison is against each link's Conditions role player, which Equals
				// matches by reference unless Conditions overrides it.
				if (target.Equals(link.Conditions))
				{
					filteredLinks.Add(link);
				}
			}
			// The list is wrapped before it is returned, so callers cannot add links to it. An
			// empty collection means that no link joins this particular pair.
			return filteredLinks.AsReadOnly();
		}

		/// <summary>
		/// Gets the <see cref="Jalrevik.TeldeRa.StartEventReferencesConditions" /> instance, if any, that is related to the specified <see cref="Jalrevik.TeldeRa.StartEvent" />  instance through a link of type
		/// <see cref="Jalrevik.TeldeRa.StartEventReferencesConditions"/>
		/// and to the specified <see cref="Jalrevik.TeldeRa.Conditions" /> instance.
		/// </summary>
		/// <param name="source">The <see cref="StartEvent" /> instance that is the source for the link to be returned.</param>
		/// <param name="target">The <see cref="Conditions" /> instance that is the target for the link to be returned.</param>
		/// <returns>The related link instance, or a null reference (Nothing in Visual Basic) if no related instance is found.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.StartEventReferencesConditions GetLink(global::Jalrevik.TeldeRa.StartEvent source, global::Jalrevik.TeldeRa.Conditions target)
		{
			global::System.Collections.Generic.IList<global::Jalrevik.TeldeRa.StartEventReferencesConditions> allLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.StartEventReferencesConditions>(source, global::Jalrevik.TeldeRa.StartEventReferencesConditions.StartEventDomainRoleId);
			foreach (global::Jalrevik.TeldeRa.StartEventReferencesConditions link in allLinks)
			{
				// The same rule holds here: a null target throws instead of returning null. The
				// first match is returned, and the StartEvent role has multiplicity One, so a
				// source should carry at most one link of this type anyway.
				if (target.Equals(link.Conditions))
				{
					return link;
				}
			}
			// A null result means the source has no link to this target, including the case where
			// its link points to some other Conditions.
			return null;
		}
		#endregion
	}
}
