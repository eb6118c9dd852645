namespace Jalrevik.TeldeRa
{
	#region PoolsBase class
	/// <summary>
	/// DomainClass PoolsBase.
	/// </summary>
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("78e15bb2-a990-4d83-9ba8-f833be351a17")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.Pools.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.Pools.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	public abstract class PoolsBase : DesignerBPMNElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// PoolsBase domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x78e15bb2, 0xa990, 0x4d83, 0x9b, 0xa8, 0xf8, 0x33, 0xbe, 0x35, 0x1a, 0x17);
		
		/// <summary>
		/// Initializes a new instance of <see cref="PoolsBase"/>.
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once element is created.</param>
		protected PoolsBase(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition,  propertyAssignments)
		{
		}
		#endregion
		#region Domain properties

		/// <summary>
		/// DomainProperty Id for Document
		/// </summary>
		public static readonly global::System.Guid DocumentDomainPropertyId = new global::System.Guid(0x2ecfddc0, 0x4ad6, 0x4808, 0xaf, 0x39, 0xf7, 0x48, 0x7d, 0x8e, 0x39, 0x77);
		
		/// <summary>
		/// Dedicated storage for DomainProperty Document.
		/// Do not use this field directly - instead, use the Document property to get or set the property value and use the SetDocumentValue method to set the value with property value modification support.
		/// </summary>
		private string documentPropertyStorage = string.Empty;
		
		/// <summary>
		/// Gets or sets the value of DomainProperty Document
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("2ecfddc0-4ad6-4808-af39-f7487d8e3977")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.Pools/Document.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.Pools/Document.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public string Document
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Starts as an empty string, not null, until a value is set.
				return this.documentPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writes go through the handler so the change events fire; assigning the storage
				// field directly would skip them.
				global::Jalrevik.TeldeRa.PoolsBase.DocumentPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// DomainProperty Instance Adapter Class for Document
		/// 
		/// </summary>
		internal sealed class DocumentPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<PoolsBase, string>
		{
			/// <summary>
			/// Private constructor. Use Instance property to get an instance of this class.
			/// </summary>
			private DocumentPropertyHandler()
				: base()
			{
			}
			
			/// <summary>
			/// Gets an instance of the <see cref="DocumentPropertyHandler" /> class.
			/// </summary>
			public static readonly DocumentPropertyHandler Instance = new DocumentPropertyHandler();
			
			/// <summary>
			/// Returns the DomainPropertyId for Document
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must return the same Guid as DocumentDomainPropertyId, which also matches
					// the DomainObjectId attribute on Document; changing one means changing all
					// three.
					return PoolsBase.DocumentDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets the value of the Document property on the specified element.
			/// </summary>
			/// <param name="element">Instance of <see cref = "PoolsBase" /> containing the property to get.</param>
			public sealed override string GetValue(PoolsBase element)
			{
				// Null is rejected before the field is read, giving ArgumentNullException instead
				// of NullReferenceException.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.documentPropertyStorage;
			}
			
			
			/// <summary>
			/// Sets the value of the Document property on the specified element.
			/// </summary>
			/// <param name="element">Instance of <see cref = "PoolsBase" /> on which to set the property.</param>
			/// <param name="newValue">New value to set</param>
			public sealed override void SetValue(PoolsBase element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Reads through GetValue so the old value comes from the same storage field that
				// is written below.
				string oldValue = this.GetValue(element);
				// Equal strings (value comparison) return without raising change events, so
				// setting the same text records no change.
				if (newValue != oldValue)
				{
					// ValueChanging must run before the field is written and ValueChanged after,
					// so handlers see the old value first and the new one second.
					base.ValueChanging(element, oldValue, newValue);
					element.documentPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region Infrastructure

		#endregion
		#region Handlers

		#endregion
		#region Child/Parent Role Accessor Methods
		/// <summary>
		/// Gets or sets the linked element for the Pools role of the target BinaryLink instance.
		/// Use Add/Remove methods to modify the collection of BinaryLink instances for a given role.
		/// </summary>
		public virtual global::Jalrevik.TeldeRa.DesignerModel DesignerMod
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns null when no DesignerModelHasPools link exists, because the result is
				// cast with as.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, 		global::Jalrevik.TeldeRa.DesignerModelHasPools.PoolsDomainRoleId) as global::Jalrevik.TeldeRa.DesignerModel;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Replaces the DesignerModelHasPools link for this pool with one to the given
				// model.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, 		global::Jalrevik.TeldeRa.DesignerModelHasPools.PoolsDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets the linked element collection for the target side of BinaryLink instances in the Pools role.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.DesignerBPMNElement> DesignerBPMNElements
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// A new collection object is built on every call, but it is a view over the
				// PoolsHasDesignerBPMNElements links, so adding or removing through it changes the
				// links.
				return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.DesignerBPMNElement>(	this, 		global::Jalrevik.TeldeRa.PoolsHasDesignerBPMNElements.PoolsDomainRoleId	);
			}
		}
		
		/// <summary>
		/// Gets the linked element collection for the target side of BinaryLink instances in the Pools role.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.EndEvent> EndEvents
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// A new collection object is built on every call, but it is a view over the
				// PoolsHasEndEvents links, so adding or removing through it changes the links.
				return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.EndEvent>(	this, 		global::Jalrevik.TeldeRa.PoolsHasEndEvents.PoolsDomainRoleId	);
			}
		}
		#endregion
		#region Merge/Duplicate support

		
		/// <summary>
		/// Determines whether the specified model element can be merged with this element.
		/// </summary>
		/// <remarks>
		/// This method is intended to be called during the paste merge operation. It
		/// returns true if the the specified model element can be merged with this
		/// element's merge prototype.  A merge prototype represents a version of this element that can be
		/// merged with another model element.
		/// </remarks>
		/// <param name="rootElement">The root prototype element that represents the same <see cref="System.Type"/> as our element.</param>
		/// <param name="elementGroupPrototype">The element group that contains information to determine whether our can merge with the group.</param>
		/// <returns>true if the objects can be merged, otherwise false.</returns>
		protected override bool CanMerge(global::Microsoft.VisualStudio.Modeling.ProtoElementBase rootElement, global::Microsoft.VisualStudio.Modeling.ElementGroupPrototype elementGroupPrototype)
		{
			// A null group is always an error, even when rootElement is also null.
			if (elementGroupPrototype == null)
			{
				throw new global::System.ArgumentNullException("elementGroupPrototype");
			}
	
			// A null root element skips the type checks and leaves the answer to the base class;
			// only a null group is rejected outright.
			if (rootElement != null)
			{
				// The root element's class is looked up by Id in this pool's partition, so derived
				// classes are accepted through IsDerivedFrom.
				global::Microsoft.VisualStudio.Modeling.DomainClassInfo elementMergeClassInfo = this.Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);
				// Support merging EndEvent or a type derived from EndEvent
				if (elementMergeClassInfo.IsDerivedFrom(global::Jalrevik.TeldeRa.EndEvent.DomainClassId))
				{
					return true;
				}
				// Support merging DesignerBPMNElement or a type derived from DesignerBPMNElement
				if (elementMergeClassInfo.IsDerivedFrom(global::Jalrevik.TeldeRa.DesignerBPMNElement.DomainClassId))
				{
					return true;
				}
				
			}
			// Reached only when the root element is null or matches neither type.
			return base.CanMerge(rootElement, elementGroupPrototype);
		}
		
		/// <summary>
		/// Establishes appropriate relationships when merging this type of model element.
		/// </summary>
		/// <param name="sourceElement">The source model element to get the relationships from.</param>
		/// <param name="elementGroup">Group containing target single elements.</param>
		protected override void MergeRelate(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement, global::Microsoft.VisualStudio.Modeling.ElementGroup elementGroup)
		{
			if (sourceElement == null)
			{
				throw new global::System.ArgumentNullException("sourceElement");
			}
	
			// The EndEvent case wins and returns early, so an element matching both types is added
			// to EndEvents only and never to DesignerBPMNElements.
			global::Jalrevik.TeldeRa.EndEvent sourceAsEndEvent = sourceElement as global::Jalrevik.TeldeRa.EndEvent;
			if (sourceAsEndEvent != null)
			{
				// Adding to the collection creates the PoolsHasEndEvents link.
				this.EndEvents.Add(sourceAsEndEvent);
				return;
			}
			global::Jalrevik.TeldeRa.DesignerBPMNElement sourceAsDesignerBPMNElement = sourceElement as global::Jalrevik.TeldeRa.DesignerBPMNElement;
			if (sourceAsDesignerBPMNElement != null)
			{
				// Adding to the collection creates the PoolsHasDesignerBPMNElements link.
				this.DesignerBPMNElements.Add(sourceAsDesignerBPMNElement);
				return;
			}
	
			// Elements of neither type are left to the base class, matching the fallback in
			// CanMerge.
			base.MergeRelate(sourceElement, elementGroup);
		}
	
		
		
		/// <summary>
		/// Disconnects an element that is being merged from all connections.
		/// </summary>
		/// <param name="sourceElement">Element being merged</param>
		protected override void MergeDisconnect(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement)
		{
			if (sourceElement == null)
			{
				throw new global::System.ArgumentNullException("sourceElement");
			}
	
			// Same test order as MergeRelate, so the links removed here are the same kind of links
			// MergeRelate created.
			global::Jalrevik.TeldeRa.EndEvent sourceAsEndEvent = sourceElement as global::Jalrevik.TeldeRa.EndEvent;
			if (sourceAsEndEvent != null)
			{
				// Delete all instances of PoolsHasEndEvents
				global::System.Collections.Generic.IList<global::Jalrevik.TeldeRa.PoolsHasEndEvents> links = global::Jalrevik.TeldeRa.PoolsHasEndEvents.GetLinks((global::Jalrevik.TeldeRa.Pools)this, sourceAsEndEvent);
				foreach (global::Microsoft.VisualStudio.Modeling.ElementLink link in links)
				{
					// Passing both role ids deletes the link from the pool side and the end event
					// side.
					link.Delete(global::Jalrevik.TeldeRa.PoolsHasEndEvents.PoolsDomainRoleId, global::Jalrevik.TeldeRa.PoolsHasEndEvents.EndEventDomainRoleId);
				}
				return;
			}
			global::Jalrevik.TeldeRa.DesignerBPMNElement sourceAsDesignerBPMNElement = sourceElement as global::Jalrevik.TeldeRa.DesignerBPMNElement;
			if (sourceAsDesignerBPMNElement != null)
			{
				// Delete all instances of PoolsHasDesignerBPMNElements
				global::System.Collections.Generic.IList<global::Jalrevik.TeldeRa.PoolsHasDesignerBPMNElements> links = global::Jalrevik.TeldeRa.PoolsHasDesignerBPMNElements.GetLinks((global::Jalrevik.TeldeRa.Pools)this, sourceAsDesignerBPMNElement);
				foreach (global::Microsoft.VisualStudio.Modeling.ElementLink link in links)
				{
					// Passing both role ids deletes the link from the pool side and the element
					// side.
					link.Delete(global::Jalrevik.TeldeRa.PoolsHasDesignerBPMNElements.PoolsDomainRoleId, global::Jalrevik.TeldeRa.PoolsHasDesignerBPMNElements.DesignerBPMNElementDomainRoleId);
				}
				return;
			}
	
			// Elements of neither type are left to the base class, matching the fallback in
			// MergeRelate.
			base.MergeDisconnect(sourceElement);
		}
		#endregion
	}
	#endregion
	#region Pools class
	/// <summary>
	/// DomainClass Pools.
	/// </summary>
	[global::System.CLSCompliant(true)]
	public class Pools : PoolsBase
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of <see cref="Pools"/>.
		/// </summary>
		/// <param name="store">Store where new element is created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once element is created.</param>
		public Pools(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of <see cref="Pools"/>.
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once element is created.</param>
		public Pools(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition,  propertyAssignments)
		{
		}
		#endregion
	}
	#endregion
}
