/*
 * Builds the list of items offered on the designer's toolbox tab. CreateToolboxItems loads the
 * core design surface and TeldeRa domain models into a temporary store, opens a transaction and
 * calls one Add method per tool. Each Add method except the Transitions one asks
 * CreateElementToolPrototype to create an element of a domain class and capture it as the
 * prototype the item carries. The transaction is then rolled back and the store disposed, leaving
 * only the items. Titles, tooltips, bitmaps and the tab title come from the domain model's shared
 * resource manager under the current UI culture.
 */
namespace Jalrevik.TeldeRa
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.Resources;
	using System.Windows.Forms;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	using Microsoft.VisualStudio.Shell;

	/// <summary>
	/// Abstract base that keeps the service provider needed to build the temporary store.
	/// TeldeRaToolboxHelper is the concrete type. CreateToolboxItems and CreateElementToolPrototype
	/// are virtual, so a subclass can change the item set or how prototypes are made.
	/// </summary>
	public abstract class TeldeRaToolboxHelperBase
	{

		#region Public Constants

		/// <summary>
		/// Generic string used as a filter attribute on all toolbox items to display.
		/// </summary>
		public const string ToolboxFilterString = "TeldeRa.1.0";

		/// <summary>
		/// An extra filter carried only by the Transitions item, in addition to
		/// ToolboxFilterString. It is attached without a filter type, so it takes the attribute's
		/// default type rather than Require.
		/// </summary>
		public const string TransitionsFilterString = "Transitions.1.0";

		#endregion // Public Constants

		#region Constructor, Private fields

		// Reference to the service provider that will be used to create an empty store.
		private IServiceProvider sp;

		/// <summary>
		/// Constructor. Initializes instance, storing reference to service provider.
		/// </summary>
		protected TeldeRaToolboxHelperBase( IServiceProvider serviceProvider )
		{
			// A null provider is rejected here because CreateToolboxItems later builds its store
			// from it.
			if( serviceProvider == null )
			{
				throw new System.ArgumentNullException("serviceProvider");
			}
			sp = serviceProvider;
		}

		/// <summary>
		/// Accessor for provider of services.
		/// </summary>
		protected IServiceProvider ServiceProvider
		{
			get { return sp; }
		}

		#endregion // Constructor and private fields

		#region Default toolbox population

		/// <summary>
		/// Gets the string name of the tab in the toolbox where tools for this domain model are shown.
		/// You may write to a resource and store the value in manifest for localization.
		/// </summary>
		public static string DefaultToolboxTabName
		{
			get
			{
				// The same key is passed literally as the tab identifier by every Add method, so
				// renaming it here alone would split the title from the items' tab id.
				return TeldeRaDomainModel.SingletonResourceManager.GetString("Jalrevik BPMN ElementsToolboxTab", System.Globalization.CultureInfo.CurrentUICulture);
			}
		}

		/// <summary>
		/// Default implementation of provider of toolbox items which appear in toolbox.
		/// </summary>
		/// <returns>IList of ModelingToolboxItem objects.</returns>
		public virtual IList<ModelingToolboxItem> CreateToolboxItems()
		{
			// Filled by the Add methods in call order. The list outlives the store and transaction
			// below.
			List<ModelingToolboxItem> toolboxItems = new List<ModelingToolboxItem>();

			// Populate the list of toolbox items sutable for the domain model. 
			// It is necessary to create a temporary store and a transaction to rollback in order to
			// copy elements in code and get element gorup prototypes from it. 
			// There is no other way to create an element group prototype outside of a transaction.
			using (Store store = new Store(this.ServiceProvider))
			{
				ResourceManager nameSpaceResourceManager = TeldeRaDomainModel.SingletonResourceManager;
				CultureInfo nameSpaceCulture = CultureInfo.CurrentUICulture;

				// Both domain models must be loaded before any Add method runs, because the
				// prototypes are created from their domain class ids.
				store.LoadDomainModels(typeof(Microsoft.VisualStudio.Modeling.Diagrams.CoreDesignSurfaceDomainModel), typeof(Jalrevik.TeldeRa.TeldeRaDomainModel));

				// The prototype elements are created inside this transaction, since the store does
				// not allow element creation outside one.
				using (Transaction tx = store.TransactionManager.BeginTransaction("CreateToolboxItems"))
				{
					// The call order matches the positions 1 to 13 passed inside the Add methods.
					// Adding or removing a call also means updating
					// DefaultToolboxTabToolboxItemsCount.
					this.AddStartNormalToolboxItem(toolboxItems, store, nameSpaceResourceManager, nameSpaceCulture);

					this.AddStartLinkToolboxItem(toolboxItems, store, nameSpaceResourceManager, nameSpaceCulture);

					this.AddEndToolboxItem(toolboxItems, store, nameSpaceResourceManager, nameSpaceCulture);

					this.AddEndLinkToolboxItem(toolboxItems, store, nameSpaceResourceManager, nameSpaceCulture);

					this.AddActivityToolboxItem(toolboxItems, store, nameSpaceResourceManager, nameSpaceCulture);

					this.AddTaskFlowToolboxItem(toolboxItems, store, nameSpaceResourceManager, nameSpaceCulture);

					this.AddSubProcessToolboxItem(toolboxItems, store, nameSpaceResourceManager, nameSpaceCulture);

					// Unlike every other call here, this one adds an item without an element
					// prototype.
					this.AddTransitionsToolboxItem(toolboxItems, store, nameSpaceResourceManager, nameSpaceCulture);

              		this.AddEventRuleToolboxItem(toolboxItems, store, nameSpaceResourceManager, nameSpaceCulture);
					
					this.AddEventScriptToolboxItem(toolboxItems, store, nameSpaceResourceManager, nameSpaceCulture);

					this.AddAndToolboxItem(toolboxItems, store, nameSpaceResourceManager, nameSpaceCulture);

					this.AddOrToolboxItem(toolboxItems, store, nameSpaceResourceManager, nameSpaceCulture);

					this.AddSwimLaneToolboxItem(toolboxItems, store, nameSpaceResourceManager, nameSpaceCulture);			

					// Undoes the creation of the temporary elements. The prototypes already placed
					// in toolboxItems remain in the list, and the store is disposed right after.
					tx.Rollback();
				}
			}
			// Holds 13 items, in the order of the calls above.
			return toolboxItems;
		}

		#region Methods responsible for the toolbox items

		/// <summary>
		/// Every Add method follows this pattern. It passes the item id, the position on the tab,
		/// and a title and bitmap looked up by keys built from the tool name. It then passes the
		/// tab key with its localized title, a keyword, a tooltip, a prototype from
		/// CreateElementToolPrototype, and a filter that requires ToolboxFilterString.
		/// </summary>
		private void AddStartNormalToolboxItem(List<ModelingToolboxItem> toolboxItems, Store store, ResourceManager nameSpaceResourceManager, CultureInfo nameSpaceCulture)
		{
			toolboxItems.Add(
				new ModelingToolboxItem(
					"StartNormalToolboxItem",
					1,
					nameSpaceResourceManager.GetString("StartNormalToolboxItem", nameSpaceCulture),
					(Bitmap)ImageHelper.GetImage(nameSpaceResourceManager.GetObject("StartNormalToolboxBitmap", nameSpaceCulture)),
					"Jalrevik BPMN ElementsToolboxTab",
					nameSpaceResourceManager.GetString("Jalrevik BPMN ElementsToolboxTab", nameSpaceCulture),
					"StartNormal",
					nameSpaceResourceManager.GetString("StartNormalToolboxTooltip", nameSpaceCulture),
					CreateElementToolPrototype(store, StartNormal.DomainClassId),
					new ToolboxItemFilterAttribute[] { new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require) }
				)
			);
		}

		/// <summary>
		/// The prototype is a StartLink element, at position 2 after StartNormal.
		/// </summary>
		private void AddStartLinkToolboxItem(List<ModelingToolboxItem> toolboxItems, Store store, ResourceManager nameSpaceResourceManager, CultureInfo nameSpaceCulture)
		{
			toolboxItems.Add(
				new ModelingToolboxItem(
					"StartLinkToolboxItem",
					2,
					nameSpaceResourceManager.GetString("StartLinkToolboxItem", nameSpaceCulture),
					(Bitmap)ImageHelper.GetImage(nameSpaceResourceManager.GetObject("StartLinkToolboxBitmap", nameSpaceCulture)),
					"Jalrevik BPMN ElementsToolboxTab",
					nameSpaceResourceManager.GetString("Jalrevik BPMN ElementsToolboxTab", nameSpaceCulture),
					"StartLink",
					nameSpaceResourceManager.GetString("StartLinkToolboxTooltip", nameSpaceCulture),
					CreateElementToolPrototype(store, StartLink.DomainClassId),
					new ToolboxItemFilterAttribute[] { new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require) }
				)
			);
		}

		/// <summary>
		/// The keyword and resource keys say End, but the prototype is built from EndTerminate.
		/// </summary>
		private void AddEndToolboxItem(List<ModelingToolboxItem> toolboxItems, Store store, ResourceManager nameSpaceResourceManager, CultureInfo nameSpaceCulture)
		{
			toolboxItems.Add(
				new ModelingToolboxItem(
					"EndToolboxItem",
					3,
					nameSpaceResourceManager.GetString("EndToolboxItem", nameSpaceCulture),
					(Bitmap)ImageHelper.GetImage(nameSpaceResourceManager.GetObject("EndToolboxBitmap", nameSpaceCulture)),
					"Jalrevik BPMN ElementsToolboxTab",
					nameSpaceResourceManager.GetString("Jalrevik BPMN ElementsToolboxTab", nameSpaceCulture),
					"End",
					nameSpaceResourceManager.GetString("EndToolboxTooltip", nameSpaceCulture),
					CreateElementToolPrototype(store, EndTerminate.DomainClassId),
					new ToolboxItemFilterAttribute[] { new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require) }
				)
			);
		}
		
		/// <summary>
		/// The prototype is an EndLink element, at position 4.
		/// </summary>
		private void AddEndLinkToolboxItem(List<ModelingToolboxItem> toolboxItems, Store store, ResourceManager nameSpaceResourceManager, CultureInfo nameSpaceCulture)
		{
			toolboxItems.Add(
				new ModelingToolboxItem(
					"EndLinkToolboxItem",
					4,
					nameSpaceResourceManager.GetString("EndLinkToolboxItem", nameSpaceCulture),
					(Bitmap)ImageHelper.GetImage(nameSpaceResourceManager.GetObject("EndLinkToolboxBitmap", nameSpaceCulture)),
					"Jalrevik BPMN ElementsToolboxTab",
					nameSpaceResourceManager.GetString("Jalrevik BPMN ElementsToolboxTab", nameSpaceCulture),
					"EndLink",
					nameSpaceResourceManager.GetString("EndLinkToolboxTooltip", nameSpaceCulture),
					CreateElementToolPrototype(store, EndLink.DomainClassId),
					new ToolboxItemFilterAttribute[] { new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require) }
				)
			);
		}
		
		/// <summary>
		/// The prototype is built from ActivitiesBase, at position 5.
		/// </summary>
		private void AddActivityToolboxItem(List<ModelingToolboxItem> toolboxItems, Store store, ResourceManager nameSpaceResourceManager, CultureInfo nameSpaceCulture)
		{
			toolboxItems.Add(
				new ModelingToolboxItem(
					"ActivityToolboxItem",
					5,
					nameSpaceResourceManager.GetString("ActivityToolboxItem", nameSpaceCulture),
					(Bitmap)ImageHelper.GetImage(nameSpaceResourceManager.GetObject("ActivityToolboxBitmap", nameSpaceCulture)),
					"Jalrevik BPMN ElementsToolboxTab",
					nameSpaceResourceManager.GetString("Jalrevik BPMN ElementsToolboxTab", nameSpaceCulture),
					"Activity",
					nameSpaceResourceManager.GetString("ActivityToolboxTooltip", nameSpaceCulture),
					CreateElementToolPrototype(store, ActivitiesBase.DomainClassId),
					new ToolboxItemFilterAttribute[] { new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require) }
				)
			);
		}
		
		/// <summary>
		/// This item is built from ActivitiesBase, the same domain class as the Activity item. Both
		/// tools therefore create the same kind of element and differ only in title, bitmap,
		/// keyword and tooltip.
		/// </summary>
		private void AddTaskFlowToolboxItem(List<ModelingToolboxItem> toolboxItems, Store store, ResourceManager nameSpaceResourceManager, CultureInfo nameSpaceCulture)
		{
			toolboxItems.Add(
				new ModelingToolboxItem(
					"TaskFlowToolboxItem",
					6,
					nameSpaceResourceManager.GetString("TaskFlowToolboxItem", nameSpaceCulture),
					(Bitmap)ImageHelper.GetImage(nameSpaceResourceManager.GetObject("TaskFlowToolboxBitmap", nameSpaceCulture)),
					"Jalrevik BPMN ElementsToolboxTab",
					nameSpaceResourceManager.GetString("Jalrevik BPMN ElementsToolboxTab", nameSpaceCulture),
					"TaskFlow",
					nameSpaceResourceManager.GetString("TaskFlowToolboxTooltip", nameSpaceCulture),
					CreateElementToolPrototype(store, ActivitiesBase.DomainClassId),
					new ToolboxItemFilterAttribute[] { new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require) }
				)
			);
		}
		
		/// <summary>
		/// The prototype is built from SubprocessBase.
		/// </summary>
		private void AddSubProcessToolboxItem(List<ModelingToolboxItem> toolboxItems, Store store, ResourceManager nameSpaceResourceManager, CultureInfo nameSpaceCulture)
		{
			toolboxItems.Add(
				new ModelingToolboxItem(
					"SubProcessToolboxItem",
					7,
					nameSpaceResourceManager.GetString("SubProcessToolboxItem", nameSpaceCulture),
					(Bitmap)ImageHelper.GetImage(nameSpaceResourceManager.GetObject("SubProcessToolboxBitmap", nameSpaceCulture)),
					"Jalrevik BPMN ElementsToolboxTab",
					nameSpaceResourceManager.GetString("Jalrevik BPMN ElementsToolboxTab", nameSpaceCulture),
					"SubProcess",
					nameSpaceResourceManager.GetString("SubProcessToolboxTooltip", nameSpaceCulture),
					CreateElementToolPrototype(store, SubprocessBase.DomainClassId),
					new ToolboxItemFilterAttribute[] { new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require) }
				)
			);
		}
		
		/// <summary>
		/// Passes null as the prototype, so this item carries no element to create. It is also the
		/// only item with two filters: the Require filter on ToolboxFilterString and
		/// TransitionsFilterString.
		/// </summary>
		private void AddTransitionsToolboxItem(List<ModelingToolboxItem> toolboxItems, Store store, ResourceManager nameSpaceResourceManager, CultureInfo nameSpaceCulture)
		{
			toolboxItems.Add(
				new ModelingToolboxItem(
					"TransitionsToolboxItem",
					8,
					nameSpaceResourceManager.GetString("TransitionsToolboxItem", nameSpaceCulture),
					(Bitmap)ImageHelper.GetImage(nameSpaceResourceManager.GetObject("TransitionsToolboxBitmap", nameSpaceCulture)),
					"Jalrevik BPMN ElementsToolboxTab",
					nameSpaceResourceManager.GetString("Jalrevik BPMN ElementsToolboxTab", nameSpaceCulture),
					"Transitions",
					nameSpaceResourceManager.GetString("TransitionsToolboxTooltip", nameSpaceCulture),
					null,
					new ToolboxItemFilterAttribute[] { new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require), new ToolboxItemFilterAttribute(TransitionsFilterString) }
				)
			);
		}
		
		/// <summary>
		/// The prototype is an EventIntermediateRULE element.
		/// </summary>
		private void AddEventRuleToolboxItem(List<ModelingToolboxItem> toolboxItems, Store store, ResourceManager nameSpaceResourceManager, CultureInfo nameSpaceCulture)
		{
			toolboxItems.Add(
				new ModelingToolboxItem(
					"EventRuleToolboxItem",
					9,
					nameSpaceResourceManager.GetString("EventRuleToolboxItem", nameSpaceCulture),
					(Bitmap)ImageHelper.GetImage(nameSpaceResourceManager.GetObject("EventRuleToolboxBitmap", nameSpaceCulture)),
					"Jalrevik BPMN ElementsToolboxTab",
					nameSpaceResourceManager.GetString("Jalrevik BPMN ElementsToolboxTab", nameSpaceCulture),
					"EventRule",
					nameSpaceResourceManager.GetString("EventRuleToolboxTooltip", nameSpaceCulture),
					CreateElementToolPrototype(store, EventIntermediateRULE.DomainClassId),
					new ToolboxItemFilterAttribute[] { new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require) }
				)
			);
		}
		
		/// <summary>
		/// Named EventScript, but its prototype is an EventIntermediateMSG element.
		/// </summary>
		private void AddEventScriptToolboxItem(List<ModelingToolboxItem> toolboxItems, Store store, ResourceManager nameSpaceResourceManager, CultureInfo nameSpaceCulture)
		{
			toolboxItems.Add(
				new ModelingToolboxItem(
					"EventScriptToolboxItem",
					10,
					nameSpaceResourceManager.GetString("EventScriptToolboxItem", nameSpaceCulture),
					(Bitmap)ImageHelper.GetImage(nameSpaceResourceManager.GetObject("EventScriptToolboxBitmap", nameSpaceCulture)),
					"Jalrevik BPMN ElementsToolboxTab",
					nameSpaceResourceManager.GetString("Jalrevik BPMN ElementsToolboxTab", nameSpaceCulture),
					"EventScript",
					nameSpaceResourceManager.GetString("EventScriptToolboxTooltip", nameSpaceCulture),
					CreateElementToolPrototype(store, EventIntermediateMSG.DomainClassId),
					new ToolboxItemFilterAttribute[] { new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require) }
				)
			);
		}

		/// <summary>
		/// The prototype is a ConditionAND element, at position 11.
		/// </summary>
		private void AddAndToolboxItem(List<ModelingToolboxItem> toolboxItems, Store store, ResourceManager nameSpaceResourceManager, CultureInfo nameSpaceCulture)
		{
			toolboxItems.Add(
				new ModelingToolboxItem(
					"AndToolboxItem",
					11,
					nameSpaceResourceManager.GetString("AndToolboxItem", nameSpaceCulture),
					(Bitmap)ImageHelper.GetImage(nameSpaceResourceManager.GetObject("AndToolboxBitmap", nameSpaceCulture)),
					"Jalrevik BPMN ElementsToolboxTab",
					nameSpaceResourceManager.GetString("Jalrevik BPMN ElementsToolboxTab", nameSpaceCulture),
					"And",
					nameSpaceResourceManager.GetString("AndToolboxTooltip", nameSpaceCulture),
					CreateElementToolPrototype(store, ConditionAND.DomainClassId),
					new ToolboxItemFilterAttribute[] { new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require) }
				)
			);
		}
		
		/// <summary>
		/// The item id, keyword and resource keys use the uppercase OR spelling rather than the
		/// method name's casing, so resources must exist under the ORToolbox keys.
		/// </summary>
		private void AddOrToolboxItem(List<ModelingToolboxItem> toolboxItems, Store store, ResourceManager nameSpaceResourceManager, CultureInfo nameSpaceCulture)
		{
			toolboxItems.Add(
				new ModelingToolboxItem(
					"ORToolboxItem",
					12,
					nameSpaceResourceManager.GetString("ORToolboxItem", nameSpaceCulture),
					(Bitmap)ImageHelper.GetImage(nameSpaceResourceManager.GetObject("ORToolboxBitmap", nameSpaceCulture)),
					"Jalrevik BPMN ElementsToolboxTab",
					nameSpaceResourceManager.GetString("Jalrevik BPMN ElementsToolboxTab", nameSpaceCulture),
					"OR",
					nameSpaceResourceManager.GetString("ORToolboxTooltip", nameSpaceCulture),
					CreateElementToolPrototype(store, ConditionOR.DomainClassId),
					new ToolboxItemFilterAttribute[] { new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require) }
				)
			);
		}
		
		/// <summary>
		/// The swim lane tool creates a PoolsBase element and takes the last position, 13.
		/// </summary>
		private void AddSwimLaneToolboxItem(List<ModelingToolboxItem> toolboxItems, Store store, ResourceManager nameSpaceResourceManager, CultureInfo nameSpaceCulture)
		{
			toolboxItems.Add(
				new ModelingToolboxItem(
					"SwimLaneToolboxItem",
					13,
					nameSpaceResourceManager.GetString("SwimLaneToolboxItem", nameSpaceCulture),
					(Bitmap)ImageHelper.GetImage(nameSpaceResourceManager.GetObject("SwimLaneToolboxBitmap", nameSpaceCulture)),
					"Jalrevik BPMN ElementsToolboxTab",
					nameSpaceResourceManager.GetString("Jalrevik BPMN ElementsToolboxTab", nameSpaceCulture),
					"SwimLane",
					nameSpaceResourceManager.GetString("SwimLaneToolboxTooltip", nameSpaceCulture),
					CreateElementToolPrototype(store, PoolsBase.DomainClassId),
					new ToolboxItemFilterAttribute[] { new ToolboxItemFilterAttribute(ToolboxFilterString, ToolboxItemFilterType.Require) }
				)
			);
		}

		#endregion

		/// <summary>
		/// Returns default number of toolbox items on the default toolbox tab. 
		/// </summary>
		public static int DefaultToolboxTabToolboxItemsCount
		{
			get
			{
				// A fixed value equal to the number of Add calls in CreateToolboxItems. It is not
				// computed, so it must be changed by hand when tools are added or removed.
				return 13;
			}
		}

		/// <summary>
		/// Helper method which creates an instance of IElementGroupPrototype (from store) for the domain class 
		/// according to the parameter of the method. This method is usually called from call to CreateToolboxItems.
		/// </summary>
		/// <param name="domainClassId">GUID which identifies the shape or connector in the store.</param>
		/// <returns>IElementGroupPrototype</returns>
		protected virtual ElementGroupPrototype CreateElementToolPrototype(Store store, Guid domainClassId)
		{
			// domainClassId must belong to a domain model loaded in the store, and an open
			// transaction is required, which CreateToolboxItems provides.
			ModelElement element = store.ElementFactory.CreateElement(domainClassId);

			// The group is tied to the store's default partition, where the new element was
			// created.
			ElementGroup elementGroup = new ElementGroup(store.DefaultPartition);
			elementGroup.AddGraph(element, true);

			// The prototype is taken while the element still exists. The rollback in
			// CreateToolboxItems later removes the element, but the returned prototype stays with
			// its toolbox item.
			return elementGroup.CreatePrototype();
		}

		#endregion // Default toolbox population
	}

	public class TeldeRaToolboxHelper : TeldeRaToolboxHelperBase
	{

		/// <summary>
		/// A concrete helper with no additions, so every item comes from the base class.
		/// </summary>
		public TeldeRaToolboxHelper(IServiceProvider serviceProvider)
			:
			base( serviceProvider )
		{
		}
	}
}
