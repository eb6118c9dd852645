/*
 * Defines the abstract base of a domain relationship that links an Activities element (source role
 * ActSubpro) to a Subprocess (target role SubproActivity), and that carries three properties of
 * its own: Description, IdSttPetri and IdSubProPetri. Role accessors and static search helpers all
 * go through DomainRoleInfo, keyed by the static role GUIDs, so links are read and changed in the
 * modeling store rather than in fields. Each property keeps its value in a private field that only
 * its nested singleton handler reads and writes. A handler's SetValue compares old and new values
 * and raises ValueChanging and ValueChanged around the write only when they differ.
 */
namespace Jalrevik.TeldeRa
{
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;

	#region Domain Relationships

	/// <summary>
	/// DomainRelationship ActivitiesReferencesSubproActivity.
	/// </summary>
	[DomainObjectId("a9fe8fd4-be5e-4b6e-ba98-893073f4b304")]
	[DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DomainRelationship]
	[global::System.CLSCompliant(true)]
	public abstract class ActivitiesReferencesSubproActivityBase : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Storage and constructor

		/// <summary>
		/// Backing value for IdSttPetri; starts at 0 and is written only by
		/// IdSttPetriPropertyHandler.SetValue.
		/// </summary>
		private int idSttPetriPropertyStorage;
		/// <summary>
		/// Backing value for IdSubProPetri; starts at 0 and is written only by
		/// IdSubProPetriPropertyHandler.SetValue.
		/// </summary>
		private int idSubProPetriPropertyStorage;
		/// <summary>
		/// Backing value for Description; it starts as an empty string, so a new link reads "" and
		/// not null until something sets it.
		/// </summary>
		private string descriptionPropertyStorage = string.Empty;

		/// <summary>
		/// Initializes the relationship in the given partition.
		/// </summary>
		protected ActivitiesReferencesSubproActivityBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		#endregion
		#region Domain roles

		/// <summary>
		/// DomainRole ActSubpro.
		/// </summary>
		[DomainObjectId("f06f62cd-58a5-4482-b234-fed9af8032f7")]
		[DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity/ActSubpro.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity/ActSubpro.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Source, PropertyName="SubproActivity", PropertyDisplayNameKey="Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity/ActSubpro.PropertyDisplayName", Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[global::System.ComponentModel.Browsable(false)]
		public virtual global::Jalrevik.TeldeRa.Activities ActSubpro
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// GetRolePlayer returns the element that plays the ActSubpro role on this link;
				// the explicit cast throws if that player is not an Activities.
				return (global::Jalrevik.TeldeRa.Activities)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity.ActSubproDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Swaps the source role player on this existing link through the store instead of
				// creating a new link.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity.ActSubproDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets a LinkedElementCollection of ActSubpro instances.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Activities> GetActSubpro(global::Jalrevik.TeldeRa.Subprocess element)
		{
			// Built from the Subprocess and the SubproActivity role it plays, so the collection
			// holds the Activities elements at the other end of this relationship's links, and
			// many of them may link to one Subprocess.
			return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<Activities>(element, global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity.SubproActivityDomainRoleId);
		}

		/// <summary>
		/// DomainRole SubproActivity.
		/// </summary>
		[DomainObjectId("157dce0c-8199-4f9d-a5c1-819851e9a0bf")]
		[DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity/SubproActivity.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity/SubproActivity.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Target, PropertyName="ActSubpro", PropertyDisplayNameKey="Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity/SubproActivity.PropertyDisplayName", Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		public virtual global::Jalrevik.TeldeRa.Subprocess SubproActivity
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Same lookup as ActSubpro but with the target role id; the cast throws if the
				// player is not a Subprocess.
				return (global::Jalrevik.TeldeRa.Subprocess)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity.SubproActivityDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Replaces the target role player on this link, leaving the source in place.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity.SubproActivityDomainRoleId, value);
			}
		}

		/// <summary>
		/// Opposite accessor for ActSubpro within SubproActivity.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.Subprocess GetSubproActivity(global::Jalrevik.TeldeRa.Activities element)
		{
			// Starts from the Activities side and follows the ActSubpro role to the single element
			// on the other end; "as" gives null when there is no link or the element is not a
			// Subprocess.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity.ActSubproDomainRoleId) as global::Jalrevik.TeldeRa.Subprocess;
		}

		/// <summary>
		/// Opposite setter for ActSubpro within SubproActivity.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetSubproActivity(global::Jalrevik.TeldeRa.Activities element, global::Jalrevik.TeldeRa.Subprocess newSubproActivity)
		{
			// Lets the store set the Subprocess linked to this Activities, so callers do not build
			// or delete link instances themselves.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity.ActSubproDomainRoleId, newSubproActivity);
		}

		#endregion
		#region Domain properties

		/// <summary>
		/// Description for ActivitiesReferencesSubproActivity.Description
		/// </summary>
		[DomainObjectId("3a52b72e-b9db-4a6a-be2f-24226cd46ed2")]
		[DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity/Description.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity/Description.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public string Description
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The value does not come from the field directly but from the handler singleton,
				// so every read takes the same path.
				return global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivityBase.DescriptionPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Goes through the handler so an equal value is ignored and a new one raises
				// change notifications around the store write.
				global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivityBase.DescriptionPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// IdSttPetri for ActivitiesReferencesSubproActivity.IdSttPetri
		/// </summary>
		[DomainObjectId("eed49be5-fd8d-4b56-aa26-e989de7ea7cb")]
		[DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity/IdSttPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity/IdSttPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public int IdSttPetri
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns 0 on a link whose IdSttPetri was never set, the default of the backing
				// field.
				return global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivityBase.IdSttPetriPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting the value it already holds is a no-op; for example, writing 5 twice
				// raises notifications only the first time.
				global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivityBase.IdSttPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// IdSubProPetri for ActivitiesReferencesSubproActivity.IdSubProPetri
		/// </summary>
		[DomainObjectId("f963b91c-8f70-44f1-b3e7-6cd024d2f80f")]
		[DescriptionResource("Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity/IdSubProPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity/IdSubProPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public int IdSubProPetri
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns 0 until a value is set, since the backing field starts at its default.
				return global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivityBase.IdSubProPetriPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Like IdSttPetri, a change from 0 to 7 raises ValueChanging and ValueChanged with
				// old 0 and new 7, while writing 7 again does nothing.
				global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivityBase.IdSubProPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region Collection search methods

		/// <summary>
		/// Searches the ActSubpro opposite domain role for links
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity GetLinkToSubproActivity(global::Jalrevik.TeldeRa.Activities actSubproInstance)
		{
			// Collects every link of this relationship in which the given Activities plays the
			// source role.
			global::System.Collections.Generic.IList<global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity> linksToList = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<ActivitiesReferencesSubproActivity>(actSubproInstance, global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity.ActSubproDomainRoleId);
			// An empty list maps to null; otherwise only the first link is returned and any
			// further links are ignored.
			return (linksToList.Count == 0) ? null : linksToList[0];
		}

		/// <summary>
		/// Searches the SubproActivity opposite domain role for links
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity> GetLinksToActSubpro(global::Jalrevik.TeldeRa.Subprocess subproActivityInstance)
		{
			// Returns the links seen from the Subprocess side; the list may hold many links, one
			// for each linking Activities.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<ActivitiesReferencesSubproActivity>(subproActivityInstance, global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity.SubproActivityDomainRoleId);
		}

		/// <summary>
		/// Searches for links between given source and target instances.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity> GetLinks(global::Jalrevik.TeldeRa.Activities source, global::Jalrevik.TeldeRa.Subprocess target)
		{
			// Results gather here so the caller receives only the links whose target matches.
			global::System.Collections.Generic.List<ActivitiesReferencesSubproActivity> foundLinks = new global::System.Collections.Generic.List<ActivitiesReferencesSubproActivity>();
			// Starts from the source's links only, so the target is tested link by link rather
			// than searched on its own.
			global::System.Collections.Generic.IList<ActivitiesReferencesSubproActivity> linksToList = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<ActivitiesReferencesSubproActivity>(source, global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity.ActSubproDomainRoleId);
			foreach (ActivitiesReferencesSubproActivity linkInstance in linksToList)
			{
				// Equals is called on target, so target must not be null whenever the source has
				// at least one link; a link whose SubproActivity is null simply does not match.
				if (target.Equals(linkInstance.SubproActivity))
				{
					foundLinks.Add(linkInstance);
				}
			} // end of foreach (ActivitiesReferencesSubproActivity linkInstance in linksToList)
			// Wrapped as read-only so callers can't change the result list; when nothing matches
			// the collection is empty, not null.
			return foundLinks.AsReadOnly();
		}

		/// <summary>
		/// Searches for link between given source and target instances.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity GetLink(global::Jalrevik.TeldeRa.Activities source, global::Jalrevik.TeldeRa.Subprocess target)
		{
			// Same source-side scan as GetLinks, but it stops at the first match instead of
			// collecting all of them.
			global::System.Collections.Generic.IList<ActivitiesReferencesSubproActivity> linksToList = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<ActivitiesReferencesSubproActivity>(source, global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity.ActSubproDomainRoleId);
			foreach (ActivitiesReferencesSubproActivity linkInstance in linksToList)
			{
				// As in GetLinks, target must not be null when the source has links.
				if (target.Equals(linkInstance.SubproActivity))
				{
					// Returns the first matching link in store order; any later duplicates between
					// the same pair are not reported.
					return linkInstance;
				}
			}
			// Reached when the source has no links or none points to this target.
			return null;
		}
		#endregion
		#region Static domain information

		/// <summary>
		/// Returns domain id for ActivitiesReferencesSubproActivity.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xa9fe8fd4, 0xbe5e, 0x4b6e, 0xba, 0x98, 0x89, 0x30, 0x73, 0xf4, 0xb3, 0x04);

		/// <summary>
		/// Returns id for property ActSubpro.
		/// </summary>
		public static readonly global::System.Guid ActSubproDomainRoleId = new global::System.Guid(0xf06f62cd, 0x58a5, 0x4482, 0xb2, 0x34, 0xfe, 0xd9, 0xaf, 0x80, 0x32, 0xf7);

		/// <summary>
		/// Returns id for property SubproActivity.
		/// </summary>
		public static readonly global::System.Guid SubproActivityDomainRoleId = new global::System.Guid(0x157dce0c, 0x8199, 0x4f9d, 0xa5, 0xc1, 0x81, 0x98, 0x51, 0xe9, 0xa0, 0xbf);

		/// <summary>
		/// Returns id for property Description.
		/// </summary>
		public static readonly global::System.Guid DescriptionDomainPropertyId = new global::System.Guid(0x3a52b72e, 0xb9db, 0x4a6a, 0xbe, 0x2f, 0x24, 0x22, 0x6c, 0xd4, 0x6e, 0xd2);

		/// <summary>
		/// Returns id for property IdSttPetri.
		/// </summary>
		public static readonly global::System.Guid IdSttPetriDomainPropertyId = new global::System.Guid(0xeed49be5, 0xfd8d, 0x4b56, 0xaa, 0x26, 0xe9, 0x89, 0xde, 0x7e, 0xa7, 0xcb);

		/// <summary>
		/// Returns id for property IdSubProPetri.
		/// </summary>
		public static readonly global::System.Guid IdSubProPetriDomainPropertyId = new global::System.Guid(0xf963b91c, 0x8f70, 0x44f1, 0xb3, 0xe7, 0x6c, 0xd0, 0x24, 0xd2, 0xf8, 0x0f);
		#endregion
		#region Property Handler classes

		#region DescriptionPropertyHandler

		/// <summary>
		/// DomainPropertyValueHandler for DescriptionPropertyHandler.
		/// </summary>
		internal sealed class DescriptionPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ActivitiesReferencesSubproActivityBase, string>
		{
			/// <summary>
			/// Private so that the static Instance field is the only handler of this type; all
			/// reads and writes share it.
			/// </summary>
			private DescriptionPropertyHandler()
			{
			}

			/// <summary>
			/// Gets the singleton instance of this property handler.
			/// </summary>
			public static readonly DescriptionPropertyHandler Instance = new DescriptionPropertyHandler();

			/// <summary>
			/// Gets the DomainProperty id associated with this property handler.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Ties this handler to the Description property GUID, which the store uses to
					// identify the property in change notifications.
					return global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity.DescriptionDomainPropertyId;
				}
			}

			/// <summary>
			/// Called to get the current value for the Description property.
			/// </summary>
			public sealed override string GetValue(ActivitiesReferencesSubproActivityBase element)
			{
				// A null element is rejected before the private field is reached.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Reads the private field directly; nested classes can reach private members of
				// their containing type.
				return element.descriptionPropertyStorage;
			}

			/// <summary>
			/// Called to set the current value for the Description property.
			/// </summary>
			public sealed override void SetValue(ActivitiesReferencesSubproActivityBase element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Reads through GetValue so the old value used for comparison is the one a caller
				// would see.
				string oldValue = GetValue(element);
				// String != compares contents, so assigning an equal but separate string raises
				// nothing, while setting null on a fresh link differs from "" and counts as a
				// change.
				if (newValue != oldValue)
				{
					// Raised before the field changes so listeners can still see the old value on
					// the element.
					ValueChanging(element, oldValue, newValue);
					// The write sits between the two notifications; moving it outside would let
					// listeners see a state that does not match the reported change.
					element.descriptionPropertyStorage = newValue;
					// Raised after the write with both old and new values, so a change from "" to
					// "x" reports old "" and new "x".
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion

		#region IdSttPetriPropertyHandler

		/// <summary>
		/// DomainPropertyValueHandler for IdSttPetriPropertyHandler.
		/// </summary>
		internal sealed class IdSttPetriPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ActivitiesReferencesSubproActivityBase, int>
		{
			/// <summary>
			/// Private so that only the static Instance exists and every IdSttPetri access uses it.
			/// </summary>
			private IdSttPetriPropertyHandler()
			{
			}

			/// <summary>
			/// Gets the singleton instance of this property handler.
			/// </summary>
			public static readonly IdSttPetriPropertyHandler Instance = new IdSttPetriPropertyHandler();

			/// <summary>
			/// Gets the DomainProperty id associated with this property handler.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Links the handler to the IdSttPetri GUID for store change tracking.
					return global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity.IdSttPetriDomainPropertyId;
				}
			}

			/// <summary>
			/// Called to get the current value for the IdSttPetri property.
			/// </summary>
			public sealed override int GetValue(ActivitiesReferencesSubproActivityBase element)
			{
				// Same null guard as the other handlers; no default value is returned for a
				// missing element.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the field's current value, 0 if it was never set.
				return element.idSttPetriPropertyStorage;
			}

			/// <summary>
			/// Called to set the current value for the IdSttPetri property.
			/// </summary>
			public sealed override void SetValue(ActivitiesReferencesSubproActivityBase element, int newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The old value is needed both for the equality test and as the first value passed
				// to the notifications.
				int oldValue = GetValue(element);
				// Integer comparison; for example, changing 3 to 3 skips everything below, while 3
				// to 4 runs all three steps.
				if (newValue != oldValue)
				{
					// Notifies before the write so the element still holds the old value.
					ValueChanging(element, oldValue, newValue);
					// The only place that writes the IdSttPetri field.
					element.idSttPetriPropertyStorage = newValue;
					// Notifies after the write with old and new values, such as 3 and 4.
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion

		#region IdSubProPetriPropertyHandler

		/// <summary>
		/// DomainPropertyValueHandler for IdSubProPetriPropertyHandler.
		/// </summary>
		internal sealed class IdSubProPetriPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ActivitiesReferencesSubproActivityBase, int>
		{
			/// <summary>
			/// Private so that the shared Instance is the single handler for IdSubProPetri.
			/// </summary>
			private IdSubProPetriPropertyHandler()
			{
			}

			/// <summary>
			/// Gets the singleton instance of this property handler.
			/// </summary>
			public static readonly IdSubProPetriPropertyHandler Instance = new IdSubProPetriPropertyHandler();

			/// <summary>
			/// Gets the DomainProperty id associated with this property handler.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Links the handler to the IdSubProPetri GUID that the store uses to name the
					// property.
					return global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity.IdSubProPetriDomainPropertyId;
				}
			}

			/// <summary>
			/// Called to get the current value for the IdSubProPetri property.
			/// </summary>
			public sealed override int GetValue(ActivitiesReferencesSubproActivityBase element)
			{
				// A null element throws instead of returning 0.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Reads the backing field, 0 until first set.
				return element.idSubProPetriPropertyStorage;
			}

			/// <summary>
			/// Called to set the current value for the IdSubProPetri property.
			/// </summary>
			public sealed override void SetValue(ActivitiesReferencesSubproActivityBase element, int newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The old value is captured before any write so that both notifications carry it.
				int oldValue = GetValue(element);
				// Equal values return early, so repeated writes of the same number cause no store
				// activity.
				if (newValue != oldValue)
				{
					// Announces the change while the field still holds the old value.
					ValueChanging(element, oldValue, newValue);
					// The only place that writes the IdSubProPetri field.
					element.idSubProPetriPropertyStorage = newValue;
					// Announces the finished change, for example old 0 and new 2.
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#endregion
	}
	#endregion
}
