namespace Jalrevik.TeldeRa
{
	#region Relationship class
	/// <summary>
	/// An instance of this class represents a ActivitiesReferencesEndEvent relationship.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("8860e106-9209-43d3-93be-e7856c442e38")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute()]
	[global::System.CLSCompliant(true)]
	public class ActivitiesReferencesEndEvent : Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain class Id
		
		/// <summary>
		/// ActivitiesReferencesEndEvent domain class Id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x8860e106, 0x9209, 0x43d3, 0x93, 0xbe, 0xe7, 0x85, 0x6c, 0x44, 0x2e, 0x38);
		
		/// <summary>
		/// ActivitiesReferencesEndEvent relationship constructor.
		/// </summary>
		public ActivitiesReferencesEndEvent(Activities source, EndEvent target)
			: base((source != null) ? source.Partition : null, new Microsoft.VisualStudio.Modeling.RoleAssignment(global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.ActivitiesDomainRoleId, source), new Microsoft.VisualStudio.Modeling.RoleAssignment(global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.EndEventDomainRoleId, target))
		{
		}
		
		/// <summary>
		/// Creates an instance of ActivitiesReferencesEndEvent and wires it up to supplied role players.
		/// </summary>
		public ActivitiesReferencesEndEvent(Microsoft.VisualStudio.Modeling.Store store, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base((store != null) ? store.DefaultPartition : null, roleAssignments)
		{
		}
		
		/// <summary>
		/// Creates an instance of ActivitiesReferencesEndEvent and wires it up to supplied properties and role players.
		/// </summary>
		public ActivitiesReferencesEndEvent(Microsoft.VisualStudio.Modeling.Store store, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base((store != null) ? store.DefaultPartition : null, roleAssignments, propertyAssignments)
		{
		}
		
		/// <summary>
		/// Creates an instance of ActivitiesReferencesEndEvent and wires it up to supplied role players.
		/// </summary>
		public ActivitiesReferencesEndEvent(Microsoft.VisualStudio.Modeling.Partition partition, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments)
		{
		}
		
		/// <summary>
		/// Creates an instance of ActivitiesReferencesEndEvent and wires it up to supplied properties and role players.
		/// </summary>
		public ActivitiesReferencesEndEvent(Microsoft.VisualStudio.Modeling.Partition partition, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region Domain role Ids
		
		/// <summary>
		/// Role(DomainRoleOrder = 0) Source role Id for ActivitiesReferencesEndEvent domain relationship.
		/// </summary>
		public static readonly System.Guid ActivitiesDomainRoleId = new System.Guid(0xa772dbe2, 0xa28f, 0x4682, 0xba, 0x79, 0xe6, 0x55, 0xe2, 0xa2, 0x46, 0x4a);
		
		/// <summary>
		/// Role(DomainRoleOrder = 1) Target role Id for ActivitiesReferencesEndEvent domain relationship.
		/// </summary>
		public static readonly System.Guid EndEventDomainRoleId = new System.Guid(0x5c3be8ae, 0xc3df, 0x4523, 0xae, 0x19, 0x03, 0x9a, 0x2c, 0xcf, 0xe6, 0xea);
		#endregion
		#region Domain roles
		
		#region Activities domain role

		/// <summary>
		/// This property returns a linked element that plays role of 'Activities' role.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.ActivitiesReferencesEndEvent/Activities.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[System.ComponentModel.Browsable(false)]
		[Microsoft.VisualStudio.Modeling.DomainRoleAttribute(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName = "EndEvent", PropertyDisplayNameKey = "Jalrevik.TeldeRa.ActivitiesReferencesEndEvent/Activities.PropertyDisplayName", Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.ActivitiesReferencesEndEvent/Activities.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("a772dbe2-a28f-4682-ba79-e655e2a2464a")]
		public virtual Activities Activities
		{
			// The role player is read from the store on each call rather than from a field here,
			// so it always reflects the current link.
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return (Activities)Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.ActivitiesDomainRoleId); }
			[global::System.Diagnostics.DebuggerStepThrough]
			set { Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.ActivitiesDomainRoleId, value); }
		}

		/// <summary>
		/// Returns the elements that play the 'Activities' role for the supplied EndEvent element.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static Microsoft.VisualStudio.Modeling.LinkedElementCollection<Activities> GetActivity(EndEvent element)
		{
			// This goes from the EndEvent side, whose role is ZeroMany, so one end event may be
			// reached by many Activities elements.
			return new Microsoft.VisualStudio.Modeling.LinkedElementCollection<Activities>(element, global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.EndEventDomainRoleId);
		}
		#endregion
		#region EndEvent domain role

		/// <summary>
		/// This property returns a linked element that plays role of 'EndEvent' role.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.ActivitiesReferencesEndEvent/EndEvent.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[System.ComponentModel.Browsable(false)]
		[Microsoft.VisualStudio.Modeling.DomainRoleAttribute(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName = "Activity", PropertyDisplayNameKey = "Jalrevik.TeldeRa.ActivitiesReferencesEndEvent/EndEvent.PropertyDisplayName", Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.ActivitiesReferencesEndEvent/EndEvent.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("5c3be8ae-c3df-4523-ae19-039a2ccfe6ea")]
		public virtual EndEvent EndEvent
		{
			// The role player is read from the store on each call rather than from a field here,
			// so it always reflects the current link.
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return (EndEvent)Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.EndEventDomainRoleId); }
			[global::System.Diagnostics.DebuggerStepThrough]
			set { Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.EndEventDomainRoleId, value); }
		}

		/// <summary>
		/// Returns the linked element that plays role of 'EndEvent' role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static EndEvent GetEndEvent(Activities element)
		{
			// The "as" cast yields null when the element has no linked EndEvent.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.ActivitiesDomainRoleId) as EndEvent;
		}
		
		/// <summary>
		/// Sets the linked element that plays role of 'EndEvent' role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetEndEvent(Activities element, EndEvent newEndEvent)
		{
			// Because the source role is ZeroOne, setting a new EndEvent replaces any existing
			// link from this element rather than adding a second one.
			Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.ActivitiesDomainRoleId, newEndEvent);
		}
		#endregion
		#endregion
		#region Domain Properties
		
		#region Description domain property

		/// <summary>
		/// Description Domain Property Id.
		/// </summary>
		public static readonly global::System.Guid DescriptionDomainPropertyId = new global::System.Guid(0x2222ca4b, 0x1d8d, 0x4b09, 0x8b, 0xa4, 0x70, 0xbd, 0x2, 0x6f, 0x5, 0x83);

		/// <summary>
		/// DomainProperty Description.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.ActivitiesReferencesEndEvent/Description.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.ActivitiesReferencesEndEvent/Description.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("2222ca4b-1d8d-4b09-8ba4-70bd026f0583")]
		public string Description
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return descriptionPropertyStorage; }
			// The setter goes through the shared handler so that change notifications are raised.
			// Writing the backing field directly would skip them.
			[global::System.Diagnostics.DebuggerStepThrough]
			set { global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.DescriptionPropertyHandler.Instance.SetValue(this, value); }
		}
		/// <summary>
		/// Starts as an empty string, so a new link never reports null unless null is assigned
		/// explicitly.
		/// </summary>
		private string descriptionPropertyStorage = "";

		/// <summary>
		/// DomainProperty Description value handler.
		/// </summary>
		/// <remarks>
		/// The class is designed to handle all instances of the type, 
		/// rather than being specific to one instance.
		/// </remarks>
		internal sealed class DescriptionPropertyHandler : Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ActivitiesReferencesEndEvent, string>
		{
			/// <summary>
			/// The private constructor leaves the static Instance as the only handler object, and
			/// that one object serves every link.
			/// </summary>
			private DescriptionPropertyHandler()
			{
			}
			
			/// <summary>
			/// This ties the handler to the Description property id, which is how the framework
			/// matches notifications to the property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.DescriptionDomainPropertyId; }
			}
			
			public sealed override string GetValue(ActivitiesReferencesEndEvent element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.descriptionPropertyStorage;
			}
			
			public sealed override void SetValue(ActivitiesReferencesEndEvent element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Assigning a value equal to the current one does nothing and raises no
				// notifications.
				if (newValue != oldValue)
				{
					// ValueChanging runs before the store is written, so its handlers still see
					// the old value. ValueChanged runs only after the new value is in place.
					this.ValueChanging(element, oldValue, newValue);
					element.descriptionPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			/// <summary>
			/// Static instance field.
			/// </summary>
			public static readonly DescriptionPropertyHandler Instance = new DescriptionPropertyHandler();
		}
		#endregion
		#region IdSttPetri domain property

		/// <summary>
		/// IdSttPetri Domain Property Id.
		/// </summary>
		public static readonly global::System.Guid IdSttPetriDomainPropertyId = new global::System.Guid(0xbf5e6c2b, 0xb563, 0x4ae2, 0x94, 0xde, 0x6a, 0xe6, 0x20, 0xea, 0x86, 0xa5);

		/// <summary>
		/// DomainProperty IdSttPetri.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.ActivitiesReferencesEndEvent/IdSttPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.ActivitiesReferencesEndEvent/IdSttPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("bf5e6c2b-b563-4ae2-94de-6ae620ea86a5")]
		public int IdSttPetri
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return idSttPetriPropertyStorage; }
			// The setter goes through the shared handler so that change notifications are raised.
			// Writing the backing field directly would skip them.
			[global::System.Diagnostics.DebuggerStepThrough]
			set { global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.IdSttPetriPropertyHandler.Instance.SetValue(this, value); }
		}
		/// <summary>
		/// Starts at 0 until it is assigned.
		/// </summary>
		private int idSttPetriPropertyStorage;

		/// <summary>
		/// DomainProperty IdSttPetri value handler.
		/// </summary>
		/// <remarks>
		/// The class is designed to handle all instances of the type, 
		/// rather than being specific to one instance.
		/// </remarks>
		internal sealed class IdSttPetriPropertyHandler : Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ActivitiesReferencesEndEvent, int>
		{
			/// <summary>
			/// The private constructor leaves the static Instance as the only handler object, and
			/// that one object serves every link.
			/// </summary>
			private IdSttPetriPropertyHandler()
			{
			}
			
			/// <summary>
			/// This ties the handler to the IdSttPetri property id, which is how the framework
			/// matches notifications to the property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.IdSttPetriDomainPropertyId; }
			}
			
			public sealed override int GetValue(ActivitiesReferencesEndEvent element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.idSttPetriPropertyStorage;
			}
			
			public sealed override void SetValue(ActivitiesReferencesEndEvent element, int newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				int oldValue = GetValue(element);
				// Assigning a value equal to the current one does nothing and raises no
				// notifications.
				if (newValue != oldValue)
				{
					// ValueChanging runs before the store is written, so its handlers still see
					// the old value. ValueChanged runs only after the new value is in place.
					this.ValueChanging(element, oldValue, newValue);
					element.idSttPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			/// <summary>
			/// Static instance field.
			/// </summary>
			public static readonly IdSttPetriPropertyHandler Instance = new IdSttPetriPropertyHandler();
		}
		#endregion
		#region IdSubProPetri domain property

		/// <summary>
		/// IdSubProPetri Domain Property Id.
		/// </summary>
		public static readonly global::System.Guid IdSubProPetriDomainPropertyId = new global::System.Guid(0x5359ecb8, 0x8ae3, 0x436d, 0xb6, 0x89, 0x5a, 0xcc, 0x34, 0x46, 0x8e, 0x76);

		/// <summary>
		/// DomainProperty IdSubProPetri.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.ActivitiesReferencesEndEvent/IdSubProPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.ActivitiesReferencesEndEvent/IdSubProPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("5359ecb8-8ae3-436d-b689-5acc34468e76")]
		public int IdSubProPetri
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return idSubProPetriPropertyStorage; }
			// The setter goes through the shared handler so that change notifications are raised.
			// Writing the backing field directly would skip them.
			[global::System.Diagnostics.DebuggerStepThrough]
			set { global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.IdSubProPetriPropertyHandler.Instance.SetValue(this, value); }
		}
		/// <summary>
		/// Starts at 0 until it is assigned.
		/// </summary>
		private int idSubProPetriPropertyStorage;

		/// <summary>
		/// DomainProperty IdSubProPetri value handler.
		/// </summary>
		/// <remarks>
		/// The class is designed to handle all instances of the type, 
		/// rather than being specific to one instance.
		/// </remarks>
		internal sealed class IdSubProPetriPropertyHandler : Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ActivitiesReferencesEndEvent, int>
		{
			/// <summary>
			/// The private constructor leaves the static Instance as the only handler object, and
			/// that one object serves every link.
			/// </summary>
			private IdSubProPetriPropertyHandler()
			{
			}
			
			/// <summary>
			/// This ties the handler to the IdSubProPetri property id, which is how the framework
			/// matches notifications to the property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.IdSubProPetriDomainPropertyId; }
			}
			
			public sealed override int GetValue(ActivitiesReferencesEndEvent element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.idSubProPetriPropertyStorage;
			}
			
			public sealed override void SetValue(ActivitiesReferencesEndEvent element, int newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				int oldValue = GetValue(element);
				// Assigning a value equal to the current one does nothing and raises no
				// notifications.
				if (newValue != oldValue)
				{
					// ValueChanging runs before the store is written, so its handlers still see
					// the old value. ValueChanged runs only after the new value is in place.
					this.ValueChanging(element, oldValue, newValue);
					element.idSubProPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			/// <summary>
			/// Static instance field.
			/// </summary>
			public static readonly IdSubProPetriPropertyHandler Instance = new IdSubProPetriPropertyHandler();
		}
		#endregion
		#endregion
		#region Custom static methods
		
		/// <summary>
		/// Returns the link instance of ActivitiesReferencesEndEvent relationship for which the supplied activitiesInstance is playing
		/// Activities role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static ActivitiesReferencesEndEvent GetLinkToEndEvent(Activities activitiesInstance)
		{
			global::System.Collections.Generic.IList<global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent>(activitiesInstance, global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.ActivitiesDomainRoleId);
			// The Activities role is declared ZeroOne, so an Activities element has at most one
			// such link and taking the first entry is enough. Returns null when the element has no
			// link.
			return (links.Count > 0) ? links[0] : null;
		}
		
		/// <summary>
		/// Returns collection of ActivitiesReferencesEndEvent links for which the supplied endEventInstance is playing
		/// EndEvent role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent> GetLinksToActivity(EndEvent endEventInstance)
		{
			// The EndEvent side is ZeroMany, so this may return several links, or none.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent>(endEventInstance, global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.EndEventDomainRoleId);
		}
		
		/// <summary>
		/// Returns collection of ActivitiesReferencesEndEvent links connecting the specified instances of Activities and EndEvent.
		/// </summary>
		/// <param name="source">Instance of Activities to use as source in the connection.</param>
		/// <param name="target">Instance of EndEvent to use as target in the connection.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent> GetLinks(Activities source, EndEvent target)
		{
			global::System.Collections.Generic.List<global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent> linksList = new global::System.Collections.Generic.List<global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent>();
			// Links are gathered from the source side because that side has at most one link, so
			// this list holds zero or one entries.
			global::System.Collections.Generic.IList<ActivitiesReferencesEndEvent> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent>(source, global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.ActivitiesDomainRoleId);
			foreach (global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent link in links)
			{
				// target must not be null, because Equals is called on it. A null EndEvent on a
				// link simply fails to match.
				if (target.Equals(link.EndEvent))
				{
					linksList.Add(link);
				}
			}
			// The caller gets a read-only view of a new list, so it cannot change the result. The
			// view is empty when nothing matches.
			return linksList.AsReadOnly();
		}
		
		/// <summary>
		/// Returns instance of ActivitiesReferencesEndEvent link connecting the specified instances of Activities and EndEvent.
		/// </summary>
		/// <param name="source">Instance of Activities to use as source in the connection.</param>
		/// <param name="target">Instance of EndEvent to use as target in the connection.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent GetLink(Activities source, EndEvent target)
		{
			global::System.Collections.Generic.IList<ActivitiesReferencesEndEvent> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent>(source, global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.ActivitiesDomainRoleId);
			foreach (global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent link in links)
			{
				// target must not be null, because Equals is called on it. The first matching link
				// is returned.
				if (target.Equals(link.EndEvent))
				{
					return link;
				}
			}
			// Null means no link joins this source to this target.
			return null;
		}
		#endregion
	}
	#endregion
}
