namespace Jalrevik.TeldeRa
{
	#region ActivitiesBase

	/// <summary>
	/// Domain class Activities.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("06d2b960-da48-4f59-b180-94175b28149b")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.Activities.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.Activities.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public abstract class ActivitiesBase : global::Jalrevik.TeldeRa.DesignerBPMNElement
	{
		#region Constructors, domain class Id

		/// <summary>
		/// Activities domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x06d2b960, 0xda48, 0x4f59, 0xb1, 0x80, 0x94, 0x17, 0x5b, 0x28, 0x14, 0x9b);

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		protected ActivitiesBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion

		#region Type domain property code

		/// <summary>
		/// DomainProperty TypeDomainPropertyId
		/// </summary>
		public static readonly global::System.Guid TypeDomainPropertyId = new global::System.Guid(0x22669c3b, 0x1a53, 0x4396, 0x8d, 0xe3, 0xee, 0x46, 0x02, 0x4c, 0xf8, 0x16);

		/// <summary>
		/// Storage for Type
		/// </summary>
		private global::Jalrevik.TeldeRa.ActivityType typePropertyStorage;

		/// <summary>
		/// Gets or sets the value of Type domain property.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.Activities/Type.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("22669c3b-1a53-4396-8de3-ee46024cf816")]
		[global::System.ComponentModel.Browsable(false)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.Activities/Type.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public global::Jalrevik.TeldeRa.ActivityType Type
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return typePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The setter goes through the handler so that ValueChanging and ValueChanged run
				// and the store sees the change. Writing typePropertyStorage directly would skip
				// both.
				TypePropertyHandler.Instance.SetValue(this, value);
			}
		}

		#region ActivitiesBase.TypePropertyHandler

		/// <summary>
		/// TypeDomainPropertyHandler
		/// </summary>
		internal sealed class TypePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Jalrevik.TeldeRa.ActivitiesBase, global::Jalrevik.TeldeRa.ActivityType>
		{
			/// <summary>
			/// The constructor is private so that Instance is the only handler; every setter on
			/// this class uses it.
			/// </summary>
			private TypePropertyHandler()
			{
			}
			/// <summary>
			/// Returns TypeDomainPropertyId
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return global::Jalrevik.TeldeRa.ActivitiesBase.TypeDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets value of Type property.
			/// </summary>
			/// <param name="element">Element to get value from.</param>
			/// <returns>Property value.</returns>
			public sealed override global::Jalrevik.TeldeRa.ActivityType GetValue(global::Jalrevik.TeldeRa.ActivitiesBase element)
			{
				// A null element throws here rather than failing on field access, so the error
				// names the argument.
				if(element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.typePropertyStorage;
			}

			/// <summary>
			/// Sets new value of Type property.
			/// </summary>
			/// <param name="element">Element to set value for.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(global::Jalrevik.TeldeRa.ActivitiesBase element, global::Jalrevik.TeldeRa.ActivityType newValue)
			{
				if(element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The old value is read through GetValue so the null check and the read stay in
				// one place.
				global::Jalrevik.TeldeRa.ActivityType oldValue = GetValue(element);
				// An unchanged value returns at once, so setting the same kind again raises no
				// change events.
				if(newValue != oldValue)
				{
					// ValueChanging runs while the field still holds the old value. ValueChanged
					// runs only after the store write, so listeners on each side see a consistent
					// element.
					ValueChanging(element, oldValue, newValue);
					element.typePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Singleton instance of the handler. Can be used to override default handler logic in certain scenarios.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.ActivitiesBase.TypePropertyHandler Instance = new global::Jalrevik.TeldeRa.ActivitiesBase.TypePropertyHandler();
		}
		#endregion

		#endregion


		#region ActivityInit domain property code

		/// <summary>
		/// DomainProperty ActivityInitDomainPropertyId
		/// </summary>
		public static readonly global::System.Guid ActivityInitDomainPropertyId = new global::System.Guid(0x60b88c0f, 0x855c, 0x4d56, 0xbe, 0x9b, 0x60, 0xf7, 0xe7, 0xe2, 0xb9, 0x3f);

		/// <summary>
		/// Storage for ActivityInit
		/// </summary>
		private string activityInitPropertyStorage = "N";

		/// <summary>
		/// Gets or sets the value of ActivityInit domain property.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.Activities/ActivityInit.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("60b88c0f-855c-4d56-be9b-60f7e7e2b93f")]
		[global::System.ComponentModel.DefaultValue("N")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.Activities/ActivityInit.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public string ActivityInit
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return activityInitPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// This goes through the handler for the same reason as Type, so that the store
				// sees the change and its events run.
				ActivityInitPropertyHandler.Instance.SetValue(this, value);
			}
		}

		#region ActivitiesBase.ActivityInitPropertyHandler

		/// <summary>
		/// ActivityInitDomainPropertyHandler
		/// </summary>
		internal sealed class ActivityInitPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Jalrevik.TeldeRa.ActivitiesBase, string>
		{
			/// <summary>
			/// The constructor is private so that Instance is the only handler for ActivityInit.
			/// </summary>
			private ActivityInitPropertyHandler()
			{
			}
			/// <summary>
			/// Returns ActivityInitDomainPropertyId
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return global::Jalrevik.TeldeRa.ActivitiesBase.ActivityInitDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets value of ActivityInit property.
			/// </summary>
			/// <param name="element">Element to get value from.</param>
			/// <returns>Property value.</returns>
			public sealed override string GetValue(global::Jalrevik.TeldeRa.ActivitiesBase element)
			{
				if(element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.activityInitPropertyStorage;
			}

			/// <summary>
			/// Sets new value of ActivityInit property.
			/// </summary>
			/// <param name="element">Element to set value for.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(global::Jalrevik.TeldeRa.ActivitiesBase element, string newValue)
			{
				if(element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// String != compares by value, so assigning an equal string from another instance
				// raises no events. Null against "N" counts as a change.
				if(newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					// A null value is stored as given; nothing here turns it back into "N".
					element.activityInitPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Singleton instance of the handler. Can be used to override default handler logic in certain scenarios.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.ActivitiesBase.ActivityInitPropertyHandler Instance = new global::Jalrevik.TeldeRa.ActivitiesBase.ActivityInitPropertyHandler();
		}
		#endregion

		#endregion


		#region WWFLaunch domain property code

		/// <summary>
		/// DomainProperty WWFLaunchDomainPropertyId
		/// </summary>
		public static readonly global::System.Guid WWFLaunchDomainPropertyId = new global::System.Guid(0x7603d5c1, 0xba18, 0x4f89, 0x93, 0xf1, 0x00, 0xc5, 0x66, 0xc9, 0x78, 0xa2);

		/// <summary>
		/// Storage for WWFLaunch
		/// </summary>
		private bool wWFLaunchPropertyStorage;

		/// <summary>
		/// Gets or sets the value of WWFLaunch domain property.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.Activities/WWFLaunch.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("7603d5c1-ba18-4f89-93f1-00c566c978a2")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.Activities/WWFLaunch.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public bool WWFLaunch
		{
			// The default is false, the bool default, because the storage field has no
			// initializer.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return wWFLaunchPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// This goes through the handler so that change events and the store see the flag
				// change.
				WWFLaunchPropertyHandler.Instance.SetValue(this, value);
			}
		}

		#region ActivitiesBase.WWFLaunchPropertyHandler

		/// <summary>
		/// WWFLaunchDomainPropertyHandler
		/// </summary>
		internal sealed class WWFLaunchPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Jalrevik.TeldeRa.ActivitiesBase, bool>
		{
			/// <summary>
			/// The constructor is private so that Instance is the only handler for WWFLaunch.
			/// </summary>
			private WWFLaunchPropertyHandler()
			{
			}
			/// <summary>
			/// Returns WWFLaunchDomainPropertyId
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return global::Jalrevik.TeldeRa.ActivitiesBase.WWFLaunchDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets value of WWFLaunch property.
			/// </summary>
			/// <param name="element">Element to get value from.</param>
			/// <returns>Property value.</returns>
			public sealed override bool GetValue(global::Jalrevik.TeldeRa.ActivitiesBase element)
			{
				if(element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.wWFLaunchPropertyStorage;
			}

			/// <summary>
			/// Sets new value of WWFLaunch property.
			/// </summary>
			/// <param name="element">Element to set value for.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(global::Jalrevik.TeldeRa.ActivitiesBase element, bool newValue)
			{
				if(element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				bool oldValue = GetValue(element);
				// Setting the flag to its current value does nothing.
				if(newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.wWFLaunchPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Singleton instance of the handler. Can be used to override default handler logic in certain scenarios.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.ActivitiesBase.WWFLaunchPropertyHandler Instance = new global::Jalrevik.TeldeRa.ActivitiesBase.WWFLaunchPropertyHandler();
		}
		#endregion

		#endregion


		#region ScriptTaskDispatchers domain property code

		/// <summary>
		/// DomainProperty ScriptTaskDispatchersDomainPropertyId
		/// </summary>
		public static readonly global::System.Guid ScriptTaskDispatchersDomainPropertyId = new global::System.Guid(0x846426c7, 0x6011, 0x4e2a, 0xa2, 0xb8, 0x37, 0x96, 0xfb, 0xc2, 0x29, 0x1e);

		/// <summary>
		/// Storage for ScriptTaskDispatchers
		/// </summary>
		private string scriptTaskDispatchersPropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of ScriptTaskDispatchers domain property.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("846426c7-6011-4e2a-a2b8-3796fbc2291e")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.Activities/ScriptTaskDispatchers.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.Activities/ScriptTaskDispatchers.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public string ScriptTaskDispatchers
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return scriptTaskDispatchersPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// This goes through the handler for change events, like the other properties.
				ScriptTaskDispatchersPropertyHandler.Instance.SetValue(this, value);
			}
		}

		#region ActivitiesBase.ScriptTaskDispatchersPropertyHandler

		/// <summary>
		/// ScriptTaskDispatchersDomainPropertyHandler
		/// </summary>
		internal sealed class ScriptTaskDispatchersPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Jalrevik.TeldeRa.ActivitiesBase, string>
		{
			/// <summary>
			/// The constructor is private so that Instance is the only handler for
			/// ScriptTaskDispatchers.
			/// </summary>
			private ScriptTaskDispatchersPropertyHandler()
			{
			}
			/// <summary>
			/// Returns ScriptTaskDispatchersDomainPropertyId
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return global::Jalrevik.TeldeRa.ActivitiesBase.ScriptTaskDispatchersDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets value of ScriptTaskDispatchers property.
			/// </summary>
			/// <param name="element">Element to get value from.</param>
			/// <returns>Property value.</returns>
			public sealed override string GetValue(global::Jalrevik.TeldeRa.ActivitiesBase element)
			{
				if(element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.scriptTaskDispatchersPropertyStorage;
			}

			/// <summary>
			/// Sets new value of ScriptTaskDispatchers property.
			/// </summary>
			/// <param name="element">Element to set value for.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(global::Jalrevik.TeldeRa.ActivitiesBase element, string newValue)
			{
				if(element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Equal strings skip the events. Assigning null over the empty default counts as a
				// change and stores null.
				if(newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.scriptTaskDispatchersPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Singleton instance of the handler. Can be used to override default handler logic in certain scenarios.
			/// </summary>
			public static readonly global::Jalrevik.TeldeRa.ActivitiesBase.ScriptTaskDispatchersPropertyHandler Instance = new global::Jalrevik.TeldeRa.ActivitiesBase.ScriptTaskDispatchersPropertyHandler();
		}
		#endregion

		#endregion

		#region Role properties

		/// <summary>
		/// DomainClassMapping Activities.StartEvents to StartEvent.StartEventReferencesActivitiesBase
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.StartEvent> StartEvents
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Each get builds a new collection that is a live view of the
				// StartEventReferencesActivitiesBase links seen from the activity's role. Adding
				// or removing items creates or deletes links, and an activity with no links gives
				// an empty collection, never null.
				return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.StartEvent>(this, global::Jalrevik.TeldeRa.StartEventReferencesActivitiesBase.ActivitiesDomainRoleId);
			}
		}

		/// <summary>
		/// DomainClassMapping Activities.Conditions to Conditions.ActivitiesReferencesConditions
		/// </summary>
		public virtual global::Jalrevik.TeldeRa.Conditions Conditions
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This returns null when no ActivitiesReferencesConditions link exists. The "as"
				// cast also gives null if the linked element is not a Conditions.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Jalrevik.TeldeRa.ActivitiesReferencesConditions.ActivitiesDomainRoleId) as global::Jalrevik.TeldeRa.Conditions;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting replaces the existing link from this role. Setting null removes it.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Jalrevik.TeldeRa.ActivitiesReferencesConditions.ActivitiesDomainRoleId, value);
			}
		}

		/// <summary>
		/// DomainClassMapping Activities.TargetActivities to Activities.ActivitiesReferencesTargetActivities
		/// </summary>
		public virtual global::Jalrevik.TeldeRa.Activities TargetActivities
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// TargetActivities and SourceActivity are the two ends of the same
				// ActivitiesReferencesTargetActivities relationship. This activity, on the source
				// role, points to at most one target.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities.SourceActivitiesDomainRoleId) as global::Jalrevik.TeldeRa.Activities;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning a target relinks this activity as source. Null removes its outgoing
				// link.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities.SourceActivitiesDomainRoleId, value);
			}
		}

		/// <summary>
		/// DomainClassMapping Activities.SourceActivity to Activities.ActivitiesReferencesTargetActivities
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Activities> SourceActivity
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// These are the activities whose TargetActivities is this one, read from the
				// target role. Many may point to the same activity.
				return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Activities>(this, global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities.TargetActivitiesDomainRoleId);
			}
		}

		/// <summary>
		/// DomainClassMapping Activities.EndEvent to EndEvent.ActivitiesReferencesEndEvent
		/// </summary>
		public virtual global::Jalrevik.TeldeRa.EndEvent EndEvent
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This returns null when the activity has no ActivitiesReferencesEndEvent link.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.ActivitiesDomainRoleId) as global::Jalrevik.TeldeRa.EndEvent;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning replaces the current end event link, and null clears it.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.ActivitiesDomainRoleId, value);
			}
		}

		/// <summary>
		/// DomainClassMapping Activities.Condition to Conditions.ConditionsReferencesActivities
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Conditions> Condition
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This reads ConditionsReferencesActivities from the activity's role. It is a
				// different relationship from the single Conditions property above, which uses
				// ActivitiesReferencesConditions.
				return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Conditions>(this, global::Jalrevik.TeldeRa.ConditionsReferencesActivities.ActivititeDomainRoleId);
			}
		}

		/// <summary>
		/// DomainClassMapping Activities.ActivityEvents to ActivityEvent.ActivitiesHasActivityEvents
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.ActivityEvent> ActivityEvents
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This live collection holds the activity events linked by
				// ActivitiesHasActivityEvents, the same links that MergeRelate adds and
				// MergeDisconnect deletes.
				return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.ActivityEvent>(this, global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents.ActivitiesDomainRoleId);
			}
		}

		/// <summary>
		/// DomainClassMapping Activities.Subprocess to Subprocess.SubprocessReferencesActivitiesBase
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Subprocess> Subprocess
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// These subprocesses link through SubprocessReferencesActivitiesBase. That
				// relationship is separate from the single SubproActivity link below.
				return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Subprocess>(this, global::Jalrevik.TeldeRa.SubprocessReferencesActivitiesBase.ActivitiesDomainRoleId);
			}
		}

		/// <summary>
		/// DomainClassMapping Activities.SubproActivity to Subprocess.ActivitiesReferencesSubproActivityBase
		/// </summary>
		public virtual global::Jalrevik.TeldeRa.Subprocess SubproActivity
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This reads through ActivitiesReferencesSubproActivityBase on the ActSubpro role.
				// It returns null when there is no link.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivityBase.ActSubproDomainRoleId) as global::Jalrevik.TeldeRa.Subprocess;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning null here removes the subprocess link.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivityBase.ActSubproDomainRoleId, value);
			}
		}

		/// <summary>
		/// DomainClassMapping Activities.InputEntities to InputEntity.InputEntityReferencesActivitiesBase
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.InputEntity> InputEntities
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This live view of InputEntityReferencesActivitiesBase links is empty, never
				// null, when there are no links.
				return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.InputEntity>(this, global::Jalrevik.TeldeRa.InputEntityReferencesActivitiesBase.ActivitiesDomainRoleId);
			}
		}

		/// <summary>
		/// DomainClassMapping Activities.OutputEntity to OutputEntity.ActivitiesReferencesOutputEntity
		/// </summary>
		public virtual global::Jalrevik.TeldeRa.OutputEntity OutputEntity
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This returns null when no output entity is linked.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity.ActivitiesDomainRoleId) as global::Jalrevik.TeldeRa.OutputEntity;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// This replaces or, with null, removes the single output entity link.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity.ActivitiesDomainRoleId, value);
			}
		}

		#endregion

		#region ElementGroupPrototype merge code

		/// <summary>
		/// Returns true if an element group prototype whose root is an activity event can be merged into this element.
		/// </summary>
		/// <param name="rootElement">Root element of the prototype.</param>
		/// <param name="elementGroupPrototype">Prototype being merged.</param>
		protected override bool CanMerge(global::Microsoft.VisualStudio.Modeling.ProtoElementBase rootElement, global::Microsoft.VisualStudio.Modeling.ElementGroupPrototype elementGroupPrototype)
		{
			// A null prototype throws, while a null root is allowed and goes to the base class.
			if (elementGroupPrototype == null)
			{
				throw new global::System.ArgumentNullException("elementGroupPrototype");
			}

			// A null root skips the activity event check and leaves the decision to the base
			// class. Only a null prototype throws.
			if (rootElement != null)
			{
				// The class info is looked up from the root's DomainClassId in this partition's
				// directory, because a prototype holds only ids, not live elements.
				global::Microsoft.VisualStudio.Modeling.DomainClassInfo rootElementDomainInfo = this.Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);
				// This accepts any prototype whose root class IsDerivedFrom ActivityEvent, so
				// classes derived from ActivityEvent can merge too. That keeps it in step with
				// MergeRelate, whose "as ActivityEvent" cast accepts the same set.
				if (rootElementDomainInfo.IsDerivedFrom(global::Jalrevik.TeldeRa.ActivityEvent.DomainClassId))
				{
					return true;
				}
			}
			// Anything other than an activity event root goes to the base class, which decides for
			// this element's other merge rules.
			return base.CanMerge(rootElement, elementGroupPrototype);
		}

		/// <summary>
		/// Links a merged activity event to this element.
		/// </summary>
		/// <param name="sourceElement">Element being merged.</param>
		/// <param name="elementGroup">Group of elements being merged.</param>
		protected override void MergeRelate(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement, global::Microsoft.VisualStudio.Modeling.ElementGroup elementGroup)
		{
			// A null source throws before any cast, so the error names the argument.
			if (sourceElement == null)
			{
				throw new global::System.ArgumentNullException("sourceElement");
			}

			global::Jalrevik.TeldeRa.ActivityEvent sourceActivityEvent = sourceElement as global::Jalrevik.TeldeRa.ActivityEvent;
			if (sourceActivityEvent != null)
			{
				// Adding to the collection creates an ActivitiesHasActivityEvents link. This is
				// the link that MergeDisconnect later finds and deletes.
				this.ActivityEvents.Add(sourceActivityEvent);
				// Return here so the base class does not relate the same activity event a second
				// time.
				return;
			}

			// Any element that is not an activity event is left for the base class to relate or
			// reject.
			base.MergeRelate(sourceElement, elementGroup);
		}

		/// <summary>
		/// Removes the links between an activity event and this element.
		/// </summary>
		/// <param name="sourceElement">Element being disconnected.</param>
		protected override void MergeDisconnect(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement)
		{
			// A null source throws, as in MergeRelate.
			if (sourceElement == null)
			{
				throw new global::System.ArgumentNullException("sourceElement");
			}

			global::Jalrevik.TeldeRa.ActivityEvent sourceActivityEvent = sourceElement as global::Jalrevik.TeldeRa.ActivityEvent;
			if (sourceActivityEvent != null)
			{
				// The cast to Activities is needed because GetLinks takes the concrete Activities
				// class. ActivitiesBase is abstract, and Activities is the class shown deriving
				// from it.
				foreach (global::Microsoft.VisualStudio.Modeling.ElementLink link in global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents.GetLinks((global::Jalrevik.TeldeRa.Activities)this, sourceActivityEvent))
				{
					// Both role ids are passed so that the delete does not propagate to either
					// end. Only the link goes; the activity and the activity event both stay in
					// the store.
					link.Delete(global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents.ActivitiesDomainRoleId, global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents.ActivityEventDomainRoleId);
				}
				// Return here so that base.MergeDisconnect never also handles an element this
				// class has already unlinked.
				return;
			}

			// Elements that are not activity events are disconnected by the base class.
			base.MergeDisconnect(sourceElement);
		}

		#endregion
	}

	#endregion // ActivitiesBase
}
