using System.ComponentModel;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Jalrevik.TeldeRa
{
	#region ConditionsReferencesSubproConditions domain relationship class
	/// <summary>
	/// The GUID in DomainObjectId must match DomainClassId below, because the store identifies this
	/// relationship by that id. Changing either one alone breaks lookup of the relationship in
	/// serialized models and in the domain model's reflection data.
	/// </summary>
	[DomainObjectId("c20a343c-eded-4910-9437-8c1ec446b7c8")]
	[System.CLSCompliant(true)]
	[DescriptionResource(@"Jalrevik.TeldeRa.ConditionsReferencesSubproConditions.Description", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
	[DisplayNameResource(@"Jalrevik.TeldeRa.ConditionsReferencesSubproConditions.DisplayName", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
	[DomainRelationship]
	public abstract class ConditionsReferencesSubproConditionsBase : ElementLink
	{
		#region Property storage
		/// <summary>
		/// Backing fields are written only through the nested property handlers, so changes go
		/// through ValueChanging and ValueChanged. Assigning a field directly would skip change
		/// notification and the store's undo and redo tracking.
		/// </summary>
		private int idSttPetriPropertyStorage;
		private int idSubProPetriPropertyStorage;
		/// <summary>
		/// Starts as an empty string rather than null, so a new link reads back a non-null
		/// Description. The setter still accepts null, because SetValue does no null check on the
		/// value.
		/// </summary>
		private string descriptionPropertyStorage = string.Empty;
		#endregion
		/// <summary>
		/// Initializes a new instance of <see cref="ConditionsReferencesSubproConditions"/>.
		/// </summary>
		/// <param name="partition">
		/// The <see cref="Partition"/> where the <see cref="ElementLink"/> will be created.
		/// </param>
		/// <param name="roleAssignments">
		/// An <see cref="T:RoleAssignment[]"/> explicitly specifying one or more (up to the number
		/// of roles in the relationship) role players for the new relationship.
		/// <para>May be <c>null</c>.</para>
		/// </param>
		/// <param name="propertyAssignments">
		/// A <see cref="T:PropertyAssignment[]"/> explicitly specifying one or more property values
		/// for the new relationship. May be <c>null</c>.
		/// </param>
		protected ConditionsReferencesSubproConditionsBase(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments) : 
				base(partition, roleAssignments, propertyAssignments)
		{
		}
		#region Role properties
		/// <summary>
		/// Conditions element
		/// </summary>
		[Browsable(false)]
		[DisplayNameResource(@"Jalrevik.TeldeRa.ConditionsReferencesSubproConditions/ConditionSubpro.DisplayName", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource(@"Jalrevik.TeldeRa.ConditionsReferencesSubproConditions/ConditionSubpro.Description", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("c187fe5d-1039-419c-b416-9150d0df470f")]
		[DomainRole(DomainRoleOrder.Source, PropertyName="SubproConditions", PropertyDisplayNameKey="Jalrevik.TeldeRa.ConditionsReferencesSubproConditions/ConditionSubpro.P" +
			"ropertyDisplayName", Multiplicity=Multiplicity.ZeroMany)]
		public virtual global::Jalrevik.TeldeRa.Conditions ConditionSubpro
		{
			[DebuggerStepThrough]
			get
			{
				// The role player is read through the store by role id, not from a field. The
				// result can be null when no element is assigned to this role.
				return ((global::Jalrevik.TeldeRa.Conditions)(DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions.ConditionSubproDomainRoleId)));
			}
			[DebuggerStepThrough]
			set
			{
				// Setting the role player through DomainRoleInfo lets the store update both ends
				// of the link. Passing null is left to the modeling library to accept or reject.
				DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions.ConditionSubproDomainRoleId, value);
			}
		}
		/// <summary>
		/// Helper method for accessing the <see cref="global::Jalrevik.TeldeRa.Conditions"/> instances linked to the indicated <see cref="global::Jalrevik.TeldeRa.Subprocess"/> instance, which plays the "SubproCondition" role.
		/// </summary>
		/// <param name="element">
		/// The <see cref="global::Jalrevik.TeldeRa.Subprocess"/> instance playing the role.
		/// </param>
		/// <returns>
		/// LinkedElementCollection&lt;Conditions&gt; of "ConditionSubpro" domain role player instances.
		/// </returns>
		[DebuggerStepThrough()]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Conditions> GetConditionSubpro(global::Jalrevik.TeldeRa.Subprocess element)
		{
			// The collection is built on the Subprocess side, keyed by
			// SubproConditionDomainRoleId, and yields the opposite players, which are Conditions.
			// Swapping the role id here would return the wrong end.
			return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Conditions>(element, ConditionsReferencesSubproConditions.SubproConditionDomainRoleId);
		}
		/// <summary>
		/// SubproCondition element
		/// </summary>
		[DisplayNameResource(@"Jalrevik.TeldeRa.ConditionsReferencesSubproConditions/SubproCondition.DisplayName", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource(@"Jalrevik.TeldeRa.ConditionsReferencesSubproConditions/SubproCondition.Description", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("b4ecbdea-dd4d-4de2-84ba-131f03754929")]
		[DomainRole(DomainRoleOrder.Target, PropertyName="ConditionSubpro", PropertyDisplayNameKey="Jalrevik.TeldeRa.ConditionsReferencesSubproConditions/SubproConditio" +
			"n.PropertyDisplayName", Multiplicity=Multiplicity.ZeroMany)]
		public virtual global::Jalrevik.TeldeRa.Subprocess SubproCondition
		{
			[DebuggerStepThrough]
			get
			{
				// The cast relies on the target role being declared for Subprocess. A player of
				// another type would throw InvalidCastException.
				return ((global::Jalrevik.TeldeRa.Subprocess)(DomainRoleInfo.GetRolePlayer(this, global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions.SubproConditionDomainRoleId)));
			}
			[DebuggerStepThrough]
			set
			{
				DomainRoleInfo.SetRolePlayer(this, global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions.SubproConditionDomainRoleId, value);
			}
		}
		/// <summary>
		/// Helper method for accessing the <see cref="global::Jalrevik.TeldeRa.Subprocess"/> instances linked to the indicated <see cref="global::Jalrevik.TeldeRa.Conditions"/> instance, which plays the "ConditionSubpro" role.
		/// </summary>
		/// <param name="element">
		/// The <see cref="global::Jalrevik.TeldeRa.Conditions"/> instance playing the role.
		/// </param>
		/// <returns>
		/// LinkedElementCollection&lt;Subprocess&gt; of "SubproCondition" domain role player instances.
		/// </returns>
		[DebuggerStepThrough()]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Subprocess> GetSubproConditions(global::Jalrevik.TeldeRa.Conditions element)
		{
			// Mirror of GetConditionSubpro: the collection starts from the Conditions element,
			// keyed by its own role id, and returns the linked Subprocess elements.
			return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Subprocess>(element, ConditionsReferencesSubproConditions.ConditionSubproDomainRoleId);
		}
		#endregion
		#region Properties
		/// <summary>
		/// Description of the link.
		/// </summary>
		[DomainObjectId("c181cd7c-b5d0-45ef-964a-fe97d7f08c6a")]
		[DisplayNameResource(@"Jalrevik.TeldeRa.ConditionsReferencesSubproConditions/Description.DisplayName", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource(@"Jalrevik.TeldeRa.ConditionsReferencesSubproConditions/Description.Description", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		public string Description
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return this.descriptionPropertyStorage;
			}
			[System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// The setter goes through the handler instead of the field, so equal values are
				// ignored and real changes raise change events.
				global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditionsBase.DescriptionPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Hidden from the property grid by Browsable(false), so it can be set only from code or
		/// through serialization.
		/// </summary>
		[DomainObjectId("076c9451-9d24-43df-8884-dc2433ecace7")]
		[DisplayNameResource(@"Jalrevik.TeldeRa.ConditionsReferencesSubproConditions/IdSttPetri.DisplayName", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource(@"Jalrevik.TeldeRa.ConditionsReferencesSubproConditions/IdSttPetri.Description", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		[Browsable(false)]
		public int IdSttPetri
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return this.idSttPetriPropertyStorage;
			}
			[System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// The handler ignores a value equal to the current one. For example, setting 5
				// when the value is already 5 raises no events.
				global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditionsBase.IdSttPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Hidden from the property grid like IdSttPetri. It has its own domain property id, so the
		/// two values are tracked separately.
		/// </summary>
		[DomainObjectId("f43b468d-d8b8-4595-9682-ad49dbf6f431")]
		[DisplayNameResource(@"Jalrevik.TeldeRa.ConditionsReferencesSubproConditions/IdSubProPetri.DisplayName", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource(@"Jalrevik.TeldeRa.ConditionsReferencesSubproConditions/IdSubProPetri.Description", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), @"TeldeRa.GeneratedCode.DomainModelResx")]
		[Browsable(false)]
		public int IdSubProPetri
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return this.idSubProPetriPropertyStorage;
			}
			[System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Goes through the handler so the store sees the change, the same as the other
				// property setters.
				global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditionsBase.IdSubProPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region Public static Get Links methods
		/// <summary>
		/// Helper method for accessing <see cref="global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions"/> instances for which the indicated <see cref="global::Jalrevik.TeldeRa.Conditions"/> instance plays the "ConditionSubpro" domain role.
		/// </summary>
		/// <param name="conditionSubproInstance">The <see cref="global::Jalrevik.TeldeRa.Conditions"/> instance playing the "conditionSubpro" domain role.</param>
		/// <returns>
		/// ReadOnlyCollection of <see cref="global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions"/> instances for which the
		/// indicated <see cref="global::Jalrevik.TeldeRa.Conditions"/> instance plays the "ConditionSubpro" domain role.
		/// </returns>
		[DebuggerStepThrough()]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions> GetLinksToSubproConditions(global::Jalrevik.TeldeRa.Conditions conditionSubproInstance)
		{
			// Returns link objects, not role players, so callers can read each link's Description
			// and Id values. The result is empty when the Conditions element has no such links.
			return DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions>(conditionSubproInstance, global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions.ConditionSubproDomainRoleId);
		}
		/// <summary>
		/// Helper method for accessing <see cref="global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions"/> instances for which the indicated <see cref="global::Jalrevik.TeldeRa.Subprocess"/> instance plays the "SubproCondition" domain role.
		/// </summary>
		/// <param name="subproConditionInstance">The <see cref="global::Jalrevik.TeldeRa.Subprocess"/> instance playing the "subproCondition" domain role.</param>
		/// <returns>
		/// ReadOnlyCollection of <see cref="global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions"/> instances for which the
		/// indicated <see cref="global::Jalrevik.TeldeRa.Subprocess"/> instance plays the "SubproCondition" domain role.
		/// </returns>
		[DebuggerStepThrough()]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions> GetLinksToConditionSubpro(global::Jalrevik.TeldeRa.Subprocess subproConditionInstance)
		{
			// Same as GetLinksToSubproConditions but starts from the target end, using the
			// SubproCondition role id.
			return DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions>(subproConditionInstance, global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions.SubproConditionDomainRoleId);
		}
		/// <summary>
		/// Helper method for accessing all <see cref="ConditionsReferencesSubproConditions"/> instances for which the indicated instances play the
		/// source and target roles.
		/// </summary>
		/// <param name="source">An instance of <see cref="global::Jalrevik.TeldeRa.Conditions"/> playing the role of source.</param>
		/// <param name="target">An instance of <see cref="global::Jalrevik.TeldeRa.Subprocess"/> playing the role of target.</param>
		/// <returns>
		/// ReadOnlyCollection of matching <see cref="ConditionsReferencesSubproConditions"/> instances.
		/// </returns>
		[DebuggerStepThrough()]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions> GetLinks(global::Jalrevik.TeldeRa.Conditions source, global::Jalrevik.TeldeRa.Subprocess target)
		{
			// Multiplicity is ZeroMany on both roles, so the same pair can be linked more than
			// once. That is why every match is collected here.
			global::System.Collections.Generic.List<global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions> links = new global::System.Collections.Generic.List<global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions>();
			// Only the source's links are scanned, so the cost grows with the number of links on
			// source, not on target. A null source is left to DomainRoleInfo.
			global::System.Collections.Generic.IList<global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions> tmpLinks = DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions>(source, global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions.ConditionSubproDomainRoleId);
			foreach (global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions tmpLink in tmpLinks)
			{
				// The comparison is called on target, so a null target throws
				// NullReferenceException as soon as source has at least one link. With no links,
				// the method returns an empty collection.
				if (target.Equals(tmpLink.SubproCondition))
				{
					links.Add(tmpLink);
				}
			}
			// Wrapping the list as read-only keeps callers from changing the returned list. It
			// does not affect the links in the store.
			return (links.AsReadOnly());
		}
		/// <summary>
		/// Helper method for accessing a <see cref="ConditionsReferencesSubproConditions"/> instance for which the indicated instances play the
		/// source and target roles.
		/// </summary>
		/// <param name="source">An instance of <see cref="global::Jalrevik.TeldeRa.Conditions"/> playing the role of source.</param>
		/// <param name="target">An instance of <see cref="global::Jalrevik.TeldeRa.Subprocess"/> playing the role of target.</param>
		/// <returns>
		/// Matching <see cref="ConditionsReferencesSubproConditions"/> instance or null.
		/// </returns>
		[DebuggerStepThrough()]
		public static global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions GetLink(global::Jalrevik.TeldeRa.Conditions source, global::Jalrevik.TeldeRa.Subprocess target)
		{
			// Scans the same links as GetLinks but stops at the first match. When duplicate links
			// exist, which one comes back depends on the order the store returns them.
			global::System.Collections.Generic.IList<global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions> links = DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions>(source, global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions.ConditionSubproDomainRoleId);
			foreach (global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions tmpLink in links)
			{
				// A null target throws here, as in GetLinks, but only when source has at least one
				// link.
				if (target.Equals(tmpLink.SubproCondition))
				{
					return tmpLink;
				}
			}
			// Returned when no link joins the pair, including when source has no links of this
			// type at all.
			return null;
		}
		#endregion
		#region Domain Class Id
		/// <summary>
		/// ConditionsReferencesSubproConditions domain class id.
		/// </summary>
		public readonly static global::System.Guid DomainClassId = new global::System.Guid(0xC20A343C, 0xEDED, 0x4910, 0x94, 0x37, 0x8C, 0x1E, 0xC4, 0x46, 0xB7, 0xC8);
		#endregion
		#region Domain Role Ids
		/// <summary>
		/// ConditionSubpro domain role id.
		/// </summary>
		public readonly static global::System.Guid ConditionSubproDomainRoleId = new global::System.Guid(0xC187FE5D, 0x1039, 0x419c, 0xB4, 0x16, 0x91, 0x50, 0xD0, 0xDF, 0x47, 0x0F);
		/// <summary>
		/// SubproCondition domain role id.
		/// </summary>
		public readonly static global::System.Guid SubproConditionDomainRoleId = new global::System.Guid(0xB4ECBDEA, 0xDD4D, 0x4DE2, 0x84, 0xBA, 0x13, 0x1F, 0x03, 0x75, 0x49, 0x29);
		#endregion
		#region Domain Property Ids
		/// <summary>
		/// Description domain property id.
		/// </summary>
		public readonly static global::System.Guid DescriptionDomainPropertyId = new global::System.Guid(0xC181CD7C, 0xB5D0, 0x45ef, 0x96, 0x4A, 0xFE, 0x97, 0xD7, 0xF0, 0x8C, 0x6A);
		/// <summary>
		/// IdSttPetri domain property id.
		/// </summary>
		public readonly static global::System.Guid IdSttPetriDomainPropertyId = new global::System.Guid(0x076C9451, 0x9D24, 0x43df, 0x88, 0x84, 0xDC, 0x24, 0x33, 0xEC, 0xAC, 0xE7);
		/// <summary>
		/// IdSubProPetri domain property id.
		/// </summary>
		public readonly static global::System.Guid IdSubProPetriDomainPropertyId = new global::System.Guid(0xF43B468D, 0xD8B8, 0x4595, 0x96, 0x82, 0xAD, 0x49, 0xDB, 0xF6, 0xF4, 0x31);
		#endregion
		#region Description property handler
		/// <summary>
		/// ConditionsReferencesSubproConditionsBase domain property code generated property handler.
		/// </summary>
		internal sealed class DescriptionPropertyHandler : Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ConditionsReferencesSubproConditionsBase, global::System.String>
		{
			/// <summary>
			/// The private constructor keeps the handler a single shared instance, reached through
			/// Instance.
			/// </summary>
			private DescriptionPropertyHandler()
			{
			}
			
			/// <summary>
			/// DomainPropertyId for ConditionsReferencesSubproConditionsBase.Description
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditionsBase.DescriptionDomainPropertyId;
				}
			}
			/// <summary>
			/// Standard value handler get accessor
			/// </summary>
			public sealed override global::System.String GetValue(ConditionsReferencesSubproConditionsBase element)
			{
				// Rejects null before reading storage, so misuse throws ArgumentNullException
				// instead of NullReferenceException.
				if ((element == null))
				{
					throw new global::System.ArgumentNullException(@"element");
				}
				return element.descriptionPropertyStorage;
			}
			/// <summary>
			/// Standard value handler set accessor. Does not set values on aggregated or mergedin elements. Does not trigger rules.
			/// </summary>
			public sealed override void SetValue(ConditionsReferencesSubproConditionsBase element, global::System.String newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException(@"element");
				}
				global::System.String oldValue = this.GetValue(element);
				// String inequality compares content, so assigning an equal string is a no-op.
				// Going from null to an empty string, or back, still counts as a change.
				if ((newValue != oldValue))
				{
					// ValueChanging must run before the field changes and ValueChanged after it,
					// so the store can record the old and new values. Reordering these would
					// misreport the change.
					this.ValueChanging(element, oldValue, newValue);
					element.descriptionPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// Static field which provides access to the value handler instance
			/// </summary>
			public readonly static DescriptionPropertyHandler Instance = new DescriptionPropertyHandler();
		}
		#endregion
		#region IdSttPetri property handler
		/// <summary>
		/// ConditionsReferencesSubproConditionsBase domain property code generated property handler.
		/// </summary>
		internal sealed class IdSttPetriPropertyHandler : Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ConditionsReferencesSubproConditionsBase, global::System.Int32>
		{
			private IdSttPetriPropertyHandler()
			{
			}
			
			/// <summary>
			/// DomainPropertyId for ConditionsReferencesSubproConditionsBase.IdSttPetri
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditionsBase.IdSttPetriDomainPropertyId;
				}
			}
			/// <summary>
			/// Standard value handler get accessor
			/// </summary>
			public sealed override global::System.Int32 GetValue(ConditionsReferencesSubproConditionsBase element)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException(@"element");
				}
				return element.idSttPetriPropertyStorage;
			}
			/// <summary>
			/// Standard value handler set accessor. Does not set values on aggregated or mergedin elements. Does not trigger rules.
			/// </summary>
			public sealed override void SetValue(ConditionsReferencesSubproConditionsBase element, global::System.Int32 newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException(@"element");
				}
				global::System.Int32 oldValue = this.GetValue(element);
				// When the value is unchanged, nothing is written and no events fire, which avoids
				// empty entries in the undo history.
				if ((newValue != oldValue))
				{
					// The events are ordered around the write the same way as for Description.
					this.ValueChanging(element, oldValue, newValue);
					element.idSttPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// Static field which provides access to the value handler instance
			/// </summary>
			public readonly static IdSttPetriPropertyHandler Instance = new IdSttPetriPropertyHandler();
		}
		#endregion
		#region IdSubProPetri property handler
		/// <summary>
		/// ConditionsReferencesSubproConditionsBase domain property code generated property handler.
		/// </summary>
		internal sealed class IdSubProPetriPropertyHandler : Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ConditionsReferencesSubproConditionsBase, global::System.Int32>
		{
			private IdSubProPetriPropertyHandler()
			{
			}
			
			/// <summary>
			/// DomainPropertyId for ConditionsReferencesSubproConditionsBase.IdSubProPetri
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditionsBase.IdSubProPetriDomainPropertyId;
				}
			}
			/// <summary>
			/// Standard value handler get accessor
			/// </summary>
			public sealed override global::System.Int32 GetValue(ConditionsReferencesSubproConditionsBase element)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException(@"element");
				}
				return element.idSubProPetriPropertyStorage;
			}
			/// <summary>
			/// Standard value handler set accessor. Does not set values on aggregated or mergedin elements. Does not trigger rules.
			/// </summary>
			public sealed override void SetValue(ConditionsReferencesSubproConditionsBase element, global::System.Int32 newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException(@"element");
				}
				global::System.Int32 oldValue = this.GetValue(element);
				// The same equality short-circuit and event order as the other two handlers.
				if ((newValue != oldValue))
				{
					this.ValueChanging(element, oldValue, newValue);
					element.idSubProPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// Static field which provides access to the value handler instance
			/// </summary>
			public readonly static IdSubProPetriPropertyHandler Instance = new IdSubProPetriPropertyHandler();
		}
		#endregion
	}
	#endregion
}
