namespace Jalrevik.TeldeRa {
	#region ActivitiesReferencesTargetActivities domain class
	/// <summary>
	/// A directed link between two Activities elements: the first role is the source and the second
	/// is the target. The Guids below must match the DomainObjectId attributes, since role and
	/// property lookups go by id.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("081e4090-1840-4232-8413-8db3bd278697")]
	[Microsoft.VisualStudio.Modeling.DomainRelationship]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[System.CLSCompliant(true)]
	public class ActivitiesReferencesTargetActivities : global::Microsoft.VisualStudio.Modeling.ElementLink {
		/// <summary>
		/// The id of the domain class 'TeldeRa.ActivitiesReferencesTargetActivities'.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x81e4090, 0x1840, 0x4232, 0x84, 0x13, 0x8d, 0xb3, 0xbd, 0x27, 0x86, 0x97);

		/// <summary>
		/// The 'SourceActivities' domain role id.
		/// </summary>
		public static readonly global::System.Guid SourceActivitiesDomainRoleId = new global::System.Guid(0x4f8990d4, 0x7f64, 0x45b4, 0x9b, 0x6, 0x82, 0x34, 0x8f, 0x5a, 0x7a, 0x4a);

		/// <summary>
		/// The 'TargetActivities' domain role id.
		/// </summary>
		public static readonly global::System.Guid TargetActivitiesDomainRoleId = new global::System.Guid(0x580b7a77, 0xf017, 0x432f, 0xbd, 0xa5, 0xcc, 0xf8, 0x2a, 0xe8, 0x9d, 0xa2);

		/// <summary>
		/// Initializes a new instance of <see cref="ActivitiesReferencesTargetActivities"/>.
		/// </summary>
		/// <param name="source">The <see cref="Activities"/> to reference.</param>
		/// <param name="target">The <see cref="Activities"/> to be referenced.</param>
		public ActivitiesReferencesTargetActivities(Activities source, Activities target) :
				base((source != null) ? source.Partition : null, new Microsoft.VisualStudio.Modeling.RoleAssignment[] {
						new Microsoft.VisualStudio.Modeling.RoleAssignment(SourceActivitiesDomainRoleId, source),
						new Microsoft.VisualStudio.Modeling.RoleAssignment(TargetActivitiesDomainRoleId, target)}, null) {
		}
		/// <summary>
		/// Initializes a new instance of <see cref="ActivitiesReferencesTargetActivities"/> for deserialization.
		/// </summary>
		/// <param name="store">The <see cref="global::Microsoft.VisualStudio.Modeling.Store"/> where the element is to be created.</param>
		/// <param name="roleAssignments">A list of relationship role assignments for the new link.</param>
		public ActivitiesReferencesTargetActivities(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) :
				base((store != null) ? store.DefaultPartition : null, roleAssignments, null) {
		}
		/// <summary>
		/// Initializes a new instance of <see cref="ActivitiesReferencesTargetActivities"/> for deserialization.
		/// </summary>
		/// <param name="store">The <see cref="global::Microsoft.VisualStudio.Modeling.Store"/> where the element is to be created.</param>
		/// <param name="roleAssignments">A list of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">A list of properties assignments for the new link.</param>
		public ActivitiesReferencesTargetActivities(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
				base((store != null) ? store.DefaultPartition : null, roleAssignments, propertyAssignments) {
		}
		/// <summary>
		/// Initializes a new instance of <see cref="ActivitiesReferencesTargetActivities"/> for deserialization.
		/// </summary>
		/// <param name="partition">The <see cref="global::Microsoft.VisualStudio.Modeling.Partition"/> where the element is to be created.</param>
		/// <param name="roleAssignments">A list of relationship role assignments for the new link.</param>
		public ActivitiesReferencesTargetActivities(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) :
				base(partition, roleAssignments, null) {
		}
		/// <summary>
		/// Initializes a new instance of <see cref="ActivitiesReferencesTargetActivities"/> for deserialization.
		/// </summary>
		/// <param name="partition">The <see cref="global::Microsoft.VisualStudio.Modeling.Partition"/> where the element is to be created.</param>
		/// <param name="roleAssignments">A list of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">A list of properties assignments for the new link.</param>
		public ActivitiesReferencesTargetActivities(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
				base(partition, roleAssignments, propertyAssignments) {
		}
		#region Domain Role 'SourceActivities' (GetSourceActivity)
		/// <summary>
		/// Gets or sets TeldeRa::ActivitiesReferencesTargetActivities.SourceActivities.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities/SourceActivities.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("4f8990d4-7f64-45b4-9b06-82348f5a7a4a")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities/SourceActivities.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[System.ComponentModel.Browsable(false)]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="TargetActivities", PropertyDisplayNameKey="Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities/SourceActivities.PropertyDisplayName", Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		public virtual Activities SourceActivities {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				// The getter passes SourceActivitiesDomainRoleId to fetch the activity playing the
				// source role, and the cast yields that Activities instance or null when no player
				// is set.
				return ((Activities)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities.SourceActivitiesDomainRoleId)));
			}
			[System.Diagnostics.DebuggerStepThrough]
			set {
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities.SourceActivitiesDomainRoleId, value);
			}
		}
		
		[System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<Jalrevik.TeldeRa.Activities> GetSourceActivity(Activities element) {
			// The collection is built on the target role id, so it holds the activities that link
			// to element as their target; the name and role id read crosswise on purpose, as
			// PropertyName on each role names the opposite end.
			return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<Jalrevik.TeldeRa.Activities>(element, global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities.TargetActivitiesDomainRoleId);
		}
		
		#endregion
		#region Domain Role 'TargetActivities' (GetTargetActivities/SetTargetActivities)
		/// <summary>
		/// Gets or sets TeldeRa::ActivitiesReferencesTargetActivities.TargetActivities.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities/TargetActivities.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="SourceActivity", PropertyDisplayNameKey="Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities/TargetActivities.PropertyDisplayName", Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("580b7a77-f017-432f-bda5-ccf82ae89da2")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities/TargetActivities.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[System.ComponentModel.Browsable(false)]
		public virtual Activities TargetActivities {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				return ((Activities)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities.TargetActivitiesDomainRoleId)));
			}
			[System.Diagnostics.DebuggerStepThrough]
			set {
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities.TargetActivitiesDomainRoleId, value);
			}
		}
		
		[System.Diagnostics.DebuggerStepThrough]
		public static Activities GetTargetActivities(Activities element) {
			// The lookup starts at element in the source role and returns the player at the other
			// end, so it yields the target of element's outgoing link, or null when none exists.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities.SourceActivitiesDomainRoleId) as Activities;
		}
		
		[System.Diagnostics.DebuggerStepThrough]
		public static void SetTargetActivities(Activities element, Activities newTargetActivities) {
			// Setting through the source role replaces element's single outgoing link, matching
			// the Multiplicity.One declared on SourceActivities.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities.SourceActivitiesDomainRoleId, newTargetActivities);
		}
		#endregion
		#region Description domain property code
		
		/// <summary>
		/// Description domain property's value property handling.
		/// </summary>
		internal sealed class DescriptionPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ActivitiesReferencesTargetActivities, string> {
			private DescriptionPropertyHandler() {
			}
			/// <summary>
			/// One shared instance; the private constructor blocks any other.
			/// </summary>
			public static readonly DescriptionPropertyHandler Instance = new DescriptionPropertyHandler();
			public sealed override global::System.Guid DomainPropertyId {
				[System.Diagnostics.DebuggerStepThrough]
				get {
					return DescriptionDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the value for this property.
			/// </summary>
			public sealed override string GetValue(ActivitiesReferencesTargetActivities element) {
				// The null check comes first so a missing element reports ArgumentNullException,
				// not a NullReferenceException on the field read.
				if ((element == null)) {
					throw new global::System.ArgumentNullException("element");
				}
				return element.descriptionPropertyStorage;
			}
			
			public sealed override void SetValue(ActivitiesReferencesTargetActivities element, string newValue) {
				if ((element == null)) {
					throw new global::System.ArgumentNullException("element");
				}
				// Reading through GetValue keeps the old value in the same form the handler
				// reports it.
				string oldValue = GetValue(element);
				// Assigning an equal value raises no change events; string != compares content, so
				// an equal string copy is also a no-op.
				if ((newValue != oldValue)) {
					// ValueChanging runs before the field is written and ValueChanged after, so
					// listeners see the old value first and then the new one.
					ValueChanging(element, oldValue, newValue);
					element.descriptionPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		
		/// <summary>
		/// The id of the domain property 'TeldeRa.ActivitiesReferencesTargetActivities/Description'.
		/// </summary>
		public static readonly global::System.Guid DescriptionDomainPropertyId = new global::System.Guid(0xf9f18014, 0x234d, 0x49a5, 0xa2, 0xf7, 0xa9, 0x5, 0x73, 0x30, 0xf5, 0x3d);
		
		/// <summary>
		/// Starts as an empty string rather than null, so the Description getter returns empty text
		/// for a fresh link.
		/// </summary>
		private string descriptionPropertyStorage = string.Empty;
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities/Description.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("f9f18014-234d-49a5-a2f7-a9057330f53d")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities/Description.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public string Description {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				return this.descriptionPropertyStorage;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set {
				// The setter goes through the handler so the change raises the change events;
				// writing the field directly would skip them.
				global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities.DescriptionPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region IdSttPetri domain property code
		
		/// <summary>
		/// IdSttPetri domain property's value property handling.
		/// </summary>
		internal sealed class IdSttPetriPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ActivitiesReferencesTargetActivities, int> {
			private IdSttPetriPropertyHandler() {
			}
			public static readonly IdSttPetriPropertyHandler Instance = new IdSttPetriPropertyHandler();
			public sealed override global::System.Guid DomainPropertyId {
				[System.Diagnostics.DebuggerStepThrough]
				get {
					return IdSttPetriDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the value for this property.
			/// </summary>
			public sealed override int GetValue(ActivitiesReferencesTargetActivities element) {
				if ((element == null)) {
					throw new global::System.ArgumentNullException("element");
				}
				return element.idSttPetriPropertyStorage;
			}
			
			/// <summary>
			/// The same pattern as the Description handler, for an int value.
			/// </summary>
			public sealed override void SetValue(ActivitiesReferencesTargetActivities element, int newValue) {
				if ((element == null)) {
					throw new global::System.ArgumentNullException("element");
				}
				int oldValue = GetValue(element);
				// An equal int is ignored, so setting the default 0 on a fresh link raises no
				// events.
				if ((newValue != oldValue)) {
					ValueChanging(element, oldValue, newValue);
					element.idSttPetriPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		
		/// <summary>
		/// The id of the domain property 'TeldeRa.ActivitiesReferencesTargetActivities/IdSttPetri'.
		/// </summary>
		public static readonly global::System.Guid IdSttPetriDomainPropertyId = new global::System.Guid(0x1ab56b3, 0xf406, 0x4b7b, 0xa8, 0x20, 0x54, 0xf4, 0xa2, 0x2d, 0x6d, 0x50);
		
		/// <summary>
		/// Left at the int default of 0 until set.
		/// </summary>
		private int idSttPetriPropertyStorage;
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities/IdSttPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("01ab56b3-f406-4b7b-a820-54f4a22d6d50")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities/IdSttPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[System.ComponentModel.Browsable(false)]
		public int IdSttPetri {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				return this.idSttPetriPropertyStorage;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set {
				// Routed through the handler so listeners see the change.
				global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities.IdSttPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region IdSubProPetri domain property code
		
		/// <summary>
		/// IdSubProPetri domain property's value property handling.
		/// </summary>
		internal sealed class IdSubProPetriPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ActivitiesReferencesTargetActivities, int> {
			private IdSubProPetriPropertyHandler() {
			}
			public static readonly IdSubProPetriPropertyHandler Instance = new IdSubProPetriPropertyHandler();
			public sealed override global::System.Guid DomainPropertyId {
				[System.Diagnostics.DebuggerStepThrough]
				get {
					return IdSubProPetriDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the value for this property.
			/// </summary>
			public sealed override int GetValue(ActivitiesReferencesTargetActivities element) {
				if ((element == null)) {
					throw new global::System.ArgumentNullException("element");
				}
				return element.idSubProPetriPropertyStorage;
			}
			
			public sealed override void SetValue(ActivitiesReferencesTargetActivities element, int newValue) {
				if ((element == null)) {
					throw new global::System.ArgumentNullException("element");
				}
				int oldValue = GetValue(element);
				// Equal values are skipped, so setting the current value raises no events.
				if ((newValue != oldValue)) {
					ValueChanging(element, oldValue, newValue);
					element.idSubProPetriPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		
		/// <summary>
		/// The id of the domain property 'TeldeRa.ActivitiesReferencesTargetActivities/IdSubProPetri'.
		/// </summary>
		public static readonly global::System.Guid IdSubProPetriDomainPropertyId = new global::System.Guid(0xe7ddc83f, 0xfc86, 0x486b, 0xa4, 0x9a, 0xb2, 0x6d, 0x5, 0x5c, 0xdc, 0xb);
		
		/// <summary>
		/// Left at the int default of 0 until set.
		/// </summary>
		private int idSubProPetriPropertyStorage;
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities/IdSubProPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("e7ddc83f-fc86-486b-a49a-b26d055cdc0b")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities/IdSubProPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[System.ComponentModel.Browsable(false)]
		public int IdSubProPetri {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				return this.idSubProPetriPropertyStorage;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set {
				// Routed through the handler so listeners see the change.
				global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities.IdSubProPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region Specialized static GetLink method.

		/// <summary>
		/// Gets the <see cref="ActivitiesReferencesTargetActivities"/> that associates <paramref name="sourceActivitiesInstance"/> to another activity.
		/// </summary>
		/// <param name="sourceActivitiesInstance">An instance of the <c>TeldeRa::Activities</c> domain class.</param>
		/// <returns>The <see cref="ActivitiesReferencesTargetActivities"/> instance that was found. Returns null if there is no matching element.</returns>
		[System.Diagnostics.DebuggerStepThrough]
		public static ActivitiesReferencesTargetActivities GetLinkToTargetActivities(Activities sourceActivitiesInstance)
		{
			// The query starts from the source role, so each returned link has
			// sourceActivitiesInstance as its source.
			System.Collections.Generic.IList<ActivitiesReferencesTargetActivities> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<ActivitiesReferencesTargetActivities>(sourceActivitiesInstance, ActivitiesReferencesTargetActivities.SourceActivitiesDomainRoleId);
			// With no outgoing link the result is null rather than an exception.
			if ((links.Count == 0)) {
				return null;
			}
			else {
				// Only the first link is returned; any further links from the same source are
				// ignored here.
				return links[0];
			}
		}

		/// <summary>
		/// Gets all <see cref="ActivitiesReferencesTargetActivities">links</see> that associate other activities to <paramref name="targetActivitiesInstance"/>.
		/// </summary>
		/// <param name="targetActivitiesInstance">An instance of the <c>TeldeRa::Activities</c> domain class.</param>
		/// <returns>A read-only list of <see cref="ActivitiesReferencesTargetActivities"/> instances that were found.</returns>
		[System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<ActivitiesReferencesTargetActivities> GetLinksToSourceActivity(Activities targetActivitiesInstance)
		{
			// The query runs on the target role, so every incoming link is returned; the list is
			// empty when nothing points at targetActivitiesInstance.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<ActivitiesReferencesTargetActivities>(targetActivitiesInstance, ActivitiesReferencesTargetActivities.TargetActivitiesDomainRoleId);
		}

		/// <summary>
		/// Gets all <see cref="ActivitiesReferencesTargetActivities">links</see> that associate <paramref name="source"/> to <paramref name="target"/>.
		/// </summary>
		/// <param name="source">An instance of the <c>TeldeRa::Activities</c> domain class.</param>
		/// <param name="target">An instance of the <c>TeldeRa::Activities</c> domain class.</param>
		/// <returns>A read-only list of <see cref="ActivitiesReferencesTargetActivities"/> instances that were found. Returns an empty list if there is no matching element.</returns>
		[System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<ActivitiesReferencesTargetActivities> GetLinks(Activities source, Activities target)
		{
			System.Collections.Generic.List<ActivitiesReferencesTargetActivities> returnValue = new System.Collections.Generic.List<ActivitiesReferencesTargetActivities>();
			// Only links leaving source are scanned, and each is kept when its target matches, so
			// direction matters: swapping source and target finds the reverse links.
			System.Collections.Generic.IList<ActivitiesReferencesTargetActivities> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<ActivitiesReferencesTargetActivities>(source, ActivitiesReferencesTargetActivities.SourceActivitiesDomainRoleId);
			foreach (ActivitiesReferencesTargetActivities linkInstance in links) {
				// Equals is called on target, so a null target throws NullReferenceException as
				// soon as source has at least one outgoing link.
				if (target.Equals(linkInstance.TargetActivities)) {
					returnValue.Add(linkInstance);
				}
			}
			// Duplicate links between the same pair all appear here, in the order the store
			// returns them.
			return returnValue.AsReadOnly();
		}

		/// <summary>
		/// Gets the <see cref="ActivitiesReferencesTargetActivities"/> that associates <paramref name="source"/> to <paramref name="target"/>.
		/// </summary>
		/// <param name="source">An instance of the <c>TeldeRa::Activities</c> domain class.</param>
		/// <param name="target">An instance of the <c>TeldeRa::Activities</c> domain class.</param>
		/// <returns>The <see cref="ActivitiesReferencesTargetActivities"/> instance that was found. Returns null if there is no matching element.</returns>
		[System.Diagnostics.DebuggerStepThrough]
		public static ActivitiesReferencesTargetActivities GetLink(Activities source, Activities target)
		{
			// Same scan as GetLinks, but it stops at the first match.
			System.Collections.Generic.IList<ActivitiesReferencesTargetActivities> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<ActivitiesReferencesTargetActivities>(source, ActivitiesReferencesTargetActivities.SourceActivitiesDomainRoleId);
			foreach (ActivitiesReferencesTargetActivities linkInstance in links) {
				// As in GetLinks, a null target throws once source has any outgoing link.
				if (target.Equals(linkInstance.TargetActivities)) {
					return linkInstance;
				}
			}
			// Reached when source has no outgoing link or none of them leads to target.
			return null;
		}

		#endregion

	}
	#endregion
	
}
