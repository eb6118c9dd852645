/*
 * Defines an abstract modeling domain class for start events, derived from DesignerBPMNElement and
 * tagged with a fixed domain class id. Its three properties keep no fields of their own. Each
 * getter and setter goes through the store's relationship data, keyed by the start-event role id
 * of one relationship class, so the links live in the store with the rest of the model. Changes
 * made through the setters therefore act on the store like any other model edit.
 */
namespace Jalrevik.TeldeRa
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing.Design;
	using System.Windows.Forms.Design;
	using System.Windows.Forms;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Validation;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	
	/// <summary>
	/// Abstract domain class for start events.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.StartEvent.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.StartEvent.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("2c1454ca-124a-463e-94d8-ade75c07f18e")]
	public abstract class StartEvent : DesignerBPMNElement
	{
		#region Type descriptor
		
		/// <summary>
		/// StartEvent domain class id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x2c1454ca, 0x124a, 0x463e, 0x94, 0xd8, 0xad, 0xe7, 0x5c, 0x7, 0xf1, 0x8e);
		
		#endregion
		#region Constructor, domain events
		/// <summary>
		/// StartEvent domain class constructor.
		/// </summary>
		protected StartEvent(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Domain properties
		/// <summary>
		/// Gets the one-to-one linked element relationship with EndEvent over StartEventReferencesEndEvent.
		/// </summary>
		public virtual global::Jalrevik.TeldeRa.EndEvent EndEvent
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Looks up the element linked through the StartEventReferencesEndEvent role. The
				// "as" cast gives null when nothing is linked or when the linked element is not an
				// EndEvent, so callers must check for null.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Jalrevik.TeldeRa.StartEventReferencesEndEvent.StartEventDomainRoleId) as global::Jalrevik.TeldeRa.EndEvent;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writes the link through the store rather than a field, so it needs an open store
				// transaction, as any model change does. Using the same role id as the getter
				// keeps reads and writes on one relationship.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Jalrevik.TeldeRa.StartEventReferencesEndEvent.StartEventDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets the one-to-one linked element relationship with Activities over StartEventReferencesActivitiesBase.
		/// </summary>
		public virtual global::Jalrevik.TeldeRa.Activities Activities
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Uses the same lookup pattern, but over the StartEventReferencesActivitiesBase
				// role. A linked element that is not Activities reads back as null.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Jalrevik.TeldeRa.StartEventReferencesActivitiesBase.StartEventDomainRoleId) as global::Jalrevik.TeldeRa.Activities;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Uses the same role id as the getter above, so a value set here is what that
				// getter returns.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Jalrevik.TeldeRa.StartEventReferencesActivitiesBase.StartEventDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets the one-to-one linked element relationship with Conditions over StartEventReferencesConditions.
		/// </summary>
		public virtual global::Jalrevik.TeldeRa.Conditions Conditions
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads through the StartEventReferencesConditions role. Null means no Conditions
				// element is linked.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Jalrevik.TeldeRa.StartEventReferencesConditions.StartEventDomainRoleId) as global::Jalrevik.TeldeRa.Conditions;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writing here changes only the Conditions link. The EndEvent and Activities links
				// use separate relationships and are left untouched.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Jalrevik.TeldeRa.StartEventReferencesConditions.StartEventDomainRoleId, value);
			}
		}
		#endregion
	}
}
