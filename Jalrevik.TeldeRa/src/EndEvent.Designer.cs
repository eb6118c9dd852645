namespace Jalrevik.TeldeRa
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using MSDesignSurface = global::Microsoft.VisualStudio.Modeling.Diagrams.DesignSurface;

	/// <summary>
	/// The 'EndEvent' metaclass.
	/// </summary>
	[DebuggerDisplay("{GetType().Name,nq} (Name = {namePropertyStorage})")]
	[CLSCompliant(true)]
	[DomainObjectId("9e5b9a80-0cbe-4701-ac5d-f92dc46b433f")]
	[DisplayNameResource("Jalrevik.TeldeRa.EndEvent.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Jalrevik.TeldeRa.EndEvent.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	public abstract class EndEvent : ModelElement
	{
		#region Fields
		private int identityPropertyStorage;
		private int idActPetriPropertyStorage;
		private int idSttPetriPropertyStorage;
		private int idSubProPetriPropertyStorage;
		private int idActAutoPetriPropertyStorage;
		private string namePropertyStorage = string.Empty;
		private string descriptionPropertyStorage = string.Empty;
		private string documentationPropertyStorage = string.Empty;
		private string extendedPropertyStorage = string.Empty;
		private string previousIdPropertyStorage = string.Empty;
		private string nextIdPropertyStorage = string.Empty;
		private string andGuidPropertyStorage = "0";
		private string insideConditionPropertyStorage = string.Empty;
		#endregion

		#region DomainClassId
		/// <summary>
		/// EndEvent domain class Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x9e5b9a80, 0x0cbe, 0x4701, 0xac, 0x5d, 0xf9, 0x2d, 0xc4, 0x6b, 0x43, 0x3f);
		#endregion

		#region Constructor, domain properties

		#region EndEvent(Partition, PropertyAssignment[])
		/// <summary>
		/// EndEvent domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where instance will be created.</param>
		/// <param name="propertyAssignments">New instance property assignments.</param>
		protected EndEvent(Partition partition, params PropertyAssignment[] propertyAssignments) : 
				base(partition, propertyAssignments)
		{
		}
		#endregion

		#region Properties

		/// <summary>
		/// Domain property 'Name'.
		/// </summary>
		[DescriptionResource("Jalrevik.TeldeRa.EndEvent/Name.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.EndEvent/Name.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("ec84b371-0e2e-4e1d-a040-8bc2744401e4")]
		[ElementName]
		public string Name
		{
			[DebuggerStepThrough]
			get { return this.namePropertyStorage; }
			[DebuggerStepThrough]
			set { NamePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Domain property 'Description'.
		/// </summary>
		[Browsable(false)]
		[DescriptionResource("Jalrevik.TeldeRa.EndEvent/Description.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.EndEvent/Description.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("008a568b-9ddd-4c42-900c-d32ada614010")]
		public string Description
		{
			[DebuggerStepThrough]
			get { return this.descriptionPropertyStorage; }
			[DebuggerStepThrough]
			set { DescriptionPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Domain property 'Documentation'.
		/// </summary>
		[Browsable(false)]
		[DescriptionResource("Jalrevik.TeldeRa.EndEvent/Documentation.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.EndEvent/Documentation.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("fc497ec6-5d4a-4cd4-8ecd-19c10e153168")]
		public string Documentation
		{
			[DebuggerStepThrough]
			get { return this.documentationPropertyStorage; }
			[DebuggerStepThrough]
			set { DocumentationPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Domain property 'Extended'.
		/// </summary>
		[Browsable(false)]
		[DescriptionResource("Jalrevik.TeldeRa.EndEvent/Extended.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.EndEvent/Extended.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("d7078915-36df-4e98-baa2-864eac34da66")]
		public string Extended
		{
			[DebuggerStepThrough]
			get { return this.extendedPropertyStorage; }
			[DebuggerStepThrough]
			set { ExtendedPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Domain property 'PreviousId'.
		/// </summary>
		[Browsable(false)]
		[DescriptionResource("Jalrevik.TeldeRa.EndEvent/PreviousId.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.EndEvent/PreviousId.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("ef2259e3-7748-471e-a3d3-8b95e773741f")]
		public string PreviousId
		{
			[DebuggerStepThrough]
			get { return this.previousIdPropertyStorage; }
			[DebuggerStepThrough]
			set { PreviousIdPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Domain property 'NextId'.
		/// </summary>
		[Browsable(false)]
		[DescriptionResource("Jalrevik.TeldeRa.EndEvent/NextId.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.EndEvent/NextId.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("c6c38659-f335-462a-aff5-a6ed568b0e0d")]
		public string NextId
		{
			[DebuggerStepThrough]
			get { return this.nextIdPropertyStorage; }
			[DebuggerStepThrough]
			set { NextIdPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Domain property 'Identity'.
		/// </summary>
		[Browsable(false)]
		[DescriptionResource("Jalrevik.TeldeRa.EndEvent/Identity.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.EndEvent/Identity.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("15b71c17-f7b9-4047-b932-d71046734163")]
		public int Identity
		{
			[DebuggerStepThrough]
			get { return this.identityPropertyStorage; }
			[DebuggerStepThrough]
			set { IdentityPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Domain property 'IdActPetri'.
		/// </summary>
		[Browsable(false)]
		[DescriptionResource("Jalrevik.TeldeRa.EndEvent/IdActPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.EndEvent/IdActPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("f594d4e3-d96d-4df6-bcb3-16f49f0d1246")]
		public int IdActPetri
		{
			[DebuggerStepThrough]
			get { return this.idActPetriPropertyStorage; }
			[DebuggerStepThrough]
			set { IdActPetriPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Domain property 'IdSttPetri'.
		/// </summary>
		[Browsable(false)]
		[DescriptionResource("Jalrevik.TeldeRa.EndEvent/IdSttPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.EndEvent/IdSttPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("650d0315-9e1b-4e8a-bc0a-4332ffe85def")]
		public int IdSttPetri
		{
			[DebuggerStepThrough]
			get { return this.idSttPetriPropertyStorage; }
			[DebuggerStepThrough]
			set { IdSttPetriPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Domain property 'IdSubProPetri'.
		/// </summary>
		[Browsable(false)]
		[DescriptionResource("Jalrevik.TeldeRa.EndEvent/IdSubProPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.EndEvent/IdSubProPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("ec876440-0c22-4df0-9d57-445bc7bde5aa")]
		public int IdSubProPetri
		{
			[DebuggerStepThrough]
			get { return this.idSubProPetriPropertyStorage; }
			[DebuggerStepThrough]
			set { IdSubProPetriPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Domain property 'IdActAutoPetri'.
		/// </summary>
		[Browsable(false)]
		[DescriptionResource("Jalrevik.TeldeRa.EndEvent/IdActAutoPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.EndEvent/IdActAutoPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("fe51a061-7868-4003-89f0-370caf0e7321")]
		public int IdActAutoPetri
		{
			[DebuggerStepThrough]
			get { return this.idActAutoPetriPropertyStorage; }
			[DebuggerStepThrough]
			set { IdActAutoPetriPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Domain property 'AndGuid'.
		/// </summary>
		[Browsable(false)]
		[DescriptionResource("Jalrevik.TeldeRa.EndEvent/AndGuid.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.EndEvent/AndGuid.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("284b2103-028a-4568-b26f-cd83c9774495")]
		[DefaultValue("0")]
		public string AndGuid
		{
			[DebuggerStepThrough]
			get { return this.andGuidPropertyStorage; }
			[DebuggerStepThrough]
			set { AndGuidPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Domain property 'insideCondition'.
		/// </summary>
		[Browsable(false)]
		[DescriptionResource("Jalrevik.TeldeRa.EndEvent/insideCondition.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.EndEvent/insideCondition.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("b82f1d02-92bc-43ef-a0d5-b101b23b3c85")]
		public string insideCondition
		{
			[DebuggerStepThrough]
			get { return this.insideConditionPropertyStorage; }
			[DebuggerStepThrough]
			set { insideConditionPropertyHandler.Instance.SetValue(this, value); }
		}

		#endregion

		#endregion

		#region Relationship properties
		/// <summary>
		/// Gets collection of 'StartEvents' role in 'StartEventReferencesEndEvent' relationship.
		/// </summary>
		public virtual LinkedElementCollection<global::Jalrevik.TeldeRa.StartEvent> StartEvents
		{
			[DebuggerStepThrough]
			get { return new LinkedElementCollection<global::Jalrevik.TeldeRa.StartEvent>(this, StartEventReferencesEndEvent.EndEventDomainRoleId); }
		}

		/// <summary>
		/// Gets collection of 'Activity' role in 'ActivitiesReferencesEndEvent' relationship.
		/// </summary>
		public virtual LinkedElementCollection<global::Jalrevik.TeldeRa.Activities> Activity
		{
			[DebuggerStepThrough]
			get { return new LinkedElementCollection<global::Jalrevik.TeldeRa.Activities>(this, ActivitiesReferencesEndEvent.EndEventDomainRoleId); }
		}

		/// <summary>
		/// Gets collection of 'Condition' role in 'ConditionsReferencesEndEvents' relationship.
		/// </summary>
		public virtual LinkedElementCollection<global::Jalrevik.TeldeRa.Conditions> Condition
		{
			[DebuggerStepThrough]
			get { return new LinkedElementCollection<global::Jalrevik.TeldeRa.Conditions>(this, ConditionsReferencesEndEvents.EndEventDomainRoleId); }
		}

		/// <summary>
		/// Gets or sets linked 'Pools' which plays 'Pools' role in 'PoolsHasEndEvents' relationship.
		/// </summary>
		public virtual global::Jalrevik.TeldeRa.Pools Pools
		{
			[DebuggerStepThrough]
			get { return DomainRoleInfo.GetLinkedElement(this, PoolsHasEndEvents.EndEventDomainRoleId) as global::Jalrevik.TeldeRa.Pools; }
			[DebuggerStepThrough]
			set { DomainRoleInfo.SetLinkedElement(this, PoolsHasEndEvents.EndEventDomainRoleId, value); }
		}

		/// <summary>
		/// Gets collection of 'Subprocess' role in 'SubprocessReferencesEndEventBase' relationship.
		/// </summary>
		public virtual LinkedElementCollection<global::Jalrevik.TeldeRa.Subprocess> Subprocess
		{
			[DebuggerStepThrough]
			get { return new LinkedElementCollection<global::Jalrevik.TeldeRa.Subprocess>(this, SubprocessReferencesEndEventBase.EndEventDomainRoleId); }
		}
		#endregion

		#region Endpoints collections
		#endregion

		#region Domain property handlers
		#region NameDomainPropertyId
		/// <summary>
		/// Dispatches events during the change of value of the 'Name' domain property.
		/// </summary>
		public static readonly Guid NameDomainPropertyId = new Guid(0xec84b371, 0xe2e, 0x4e1d, 0xa0, 0x40, 0x8b, 0xc2, 0x74, 0x44, 0x1, 0xe4);
		internal sealed class NamePropertyHandler : DomainPropertyValueHandler<EndEvent, string>
		{
			private NamePropertyHandler()
			{
			}

			/// <summary>
			/// Gets 'Name' domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get { return NameDomainPropertyId; }
			}

			#region GetValue
			/// <summary>
			/// Gets current value of the 'Name' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <returns>Current value.</returns>
			public sealed override string GetValue(EndEvent element)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				return element.namePropertyStorage;
			}
			#endregion

			#region SetValue
			/// <summary>
			/// Sets new value of the 'Name' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <param name="newValue">New value.</param>
			public sealed override void SetValue(EndEvent element, string newValue)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				string oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.namePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion

			#region ValueChanged

			#region OnValueChanged
			/// <summary>
			/// Called after 'Name' domain property value changed.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <param name="oldValue">Old property value.</param>
			/// <param name="newValue">New property value.</param>
			protected override void OnValueChanged(EndEvent element, string oldValue, string newValue)
			{
				Store store = new Store();

				if (store.TransactionManager.CurrentTransaction != null)
				{
					store.TransactionManager.CurrentTransaction.Commit();
					store.UndoManager.UndoState = UndoState.Disabled;
				}

				store.TransactionManager.BeginTransaction(" ");
				try
				{
					element.Name = DesignerBPMNValidator.ReplaceValidName(newValue);
				}
				catch (Exception)
				{
					store.TransactionManager.CurrentTransaction.Commit();
					throw;
				}
				store.TransactionManager.CurrentTransaction.Commit();
				store = null;
			}
			#endregion
			#region OnValueChanging
			/// <summary>
			/// Called before 'Name' domain property value changed.
			/// Validate value changing.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <param name="oldValue">Old property value.</param>
			/// <param name="newValue">New property value.</param>
			protected override void OnValueChanging(EndEvent element, string oldValue, string newValue)
			{
				if (!DesignerBPMNValidator.IsValidName(newValue))
				{
					System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
					System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
					System.Windows.Forms.MessageBox.Show(global::TeldeRa.Properties.Resource.zSpecialCharacter.ToString(), "Jalrevik Designer Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
					return;
				}
				base.OnValueChanging(element, oldValue, newValue);
			}
			#endregion
			#endregion

			/// <summary>
			/// Singleton property handler instance.
			/// </summary>
			public static readonly NamePropertyHandler Instance = new NamePropertyHandler();

		}
		#endregion
		#region DescriptionDomainPropertyId
		/// <summary>
		/// Dispatches events during the change of value of the 'Description' domain property.
		/// </summary>
		public static readonly Guid DescriptionDomainPropertyId = new Guid(0x8a568b, 0x9ddd, 0x4c42, 0x90, 0xc, 0xd3, 0x2a, 0xda, 0x61, 0x40, 0x10);
		internal sealed class DescriptionPropertyHandler : DomainPropertyValueHandler<EndEvent, string>
		{
			private DescriptionPropertyHandler()
			{
			}

			/// <summary>
			/// Gets 'Description' domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get { return DescriptionDomainPropertyId; }
			}

			#region GetValue
			/// <summary>
			/// Gets current value of the 'Description' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <returns>Current value.</returns>
			public sealed override string GetValue(EndEvent element)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				return element.descriptionPropertyStorage;
			}
			#endregion

			#region SetValue
			/// <summary>
			/// Sets new value of the 'Description' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <param name="newValue">New value.</param>
			public sealed override void SetValue(EndEvent element, string newValue)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				string oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.descriptionPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion

			#region ValueChanged

			#endregion

			/// <summary>
			/// Singleton property handler instance.
			/// </summary>
			public static readonly DescriptionPropertyHandler Instance = new DescriptionPropertyHandler();

		}
		#endregion
		#region DocumentationDomainPropertyId
		/// <summary>
		/// Dispatches events during the change of value of the 'Documentation' domain property.
		/// </summary>
		public static readonly Guid DocumentationDomainPropertyId = new Guid(0xfc497ec6, 0x5d4a, 0x4cd4, 0x8e, 0xcd, 0x19, 0xc1, 0xe, 0x15, 0x31, 0x68);
		internal sealed class DocumentationPropertyHandler : DomainPropertyValueHandler<EndEvent, string>
		{
			private DocumentationPropertyHandler()
			{
			}

			/// <summary>
			/// Gets 'Documentation' domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get { return DocumentationDomainPropertyId; }
			}

			#region GetValue
			/// <summary>
			/// Gets current value of the 'Documentation' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <returns>Current value.</returns>
			public sealed override string GetValue(EndEvent element)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				return element.documentationPropertyStorage;
			}
			#endregion

			#region SetValue
			/// <summary>
			/// Sets new value of the 'Documentation' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <param name="newValue">New value.</param>
			public sealed override void SetValue(EndEvent element, string newValue)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				string oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.documentationPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion

			#region ValueChanged

			#endregion

			/// <summary>
			/// Singleton property handler instance.
			/// </summary>
			public static readonly DocumentationPropertyHandler Instance = new DocumentationPropertyHandler();

		}
		#endregion
		#region ExtendedDomainPropertyId
		/// <summary>
		/// Dispatches events during the change of value of the 'Extended' domain property.
		/// </summary>
		public static readonly Guid ExtendedDomainPropertyId = new Guid(0xd7078915, 0x36df, 0x4e98, 0xba, 0xa2, 0x86, 0x4e, 0xac, 0x34, 0xda, 0x66);
		internal sealed class ExtendedPropertyHandler : DomainPropertyValueHandler<EndEvent, string>
		{
			private ExtendedPropertyHandler()
			{
			}

			/// <summary>
			/// Gets 'Extended' domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get { return ExtendedDomainPropertyId; }
			}

			#region GetValue
			/// <summary>
			/// Gets current value of the 'Extended' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <returns>Current value.</returns>
			public sealed override string GetValue(EndEvent element)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				return element.extendedPropertyStorage;
			}
			#endregion

			#region SetValue
			/// <summary>
			/// Sets new value of the 'Extended' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <param name="newValue">New value.</param>
			public sealed override void SetValue(EndEvent element, string newValue)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				string oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.extendedPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion

			#region ValueChanged

			#endregion

			/// <summary>
			/// Singleton property handler instance.
			/// </summary>
			public static readonly ExtendedPropertyHandler Instance = new ExtendedPropertyHandler();

		}
		#endregion
		#region PreviousIdDomainPropertyId
		/// <summary>
		/// Dispatches events during the change of value of the 'PreviousId' domain property.
		/// </summary>
		public static readonly Guid PreviousIdDomainPropertyId = new Guid(0xef2259e3, 0x7748, 0x471e, 0xa3, 0xd3, 0x8b, 0x95, 0xe7, 0x73, 0x74, 0x1f);
		internal sealed class PreviousIdPropertyHandler : DomainPropertyValueHandler<EndEvent, string>
		{
			private PreviousIdPropertyHandler()
			{
			}

			/// <summary>
			/// Gets 'PreviousId' domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get { return PreviousIdDomainPropertyId; }
			}

			#region GetValue
			/// <summary>
			/// Gets current value of the 'PreviousId' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <returns>Current value.</returns>
			public sealed override string GetValue(EndEvent element)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				return element.previousIdPropertyStorage;
			}
			#endregion

			#region SetValue
			/// <summary>
			/// Sets new value of the 'PreviousId' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <param name="newValue">New value.</param>
			public sealed override void SetValue(EndEvent element, string newValue)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				string oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.previousIdPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion

			#region ValueChanged

			#endregion

			/// <summary>
			/// Singleton property handler instance.
			/// </summary>
			public static readonly PreviousIdPropertyHandler Instance = new PreviousIdPropertyHandler();

		}
		#endregion
		#region NextIdDomainPropertyId
		/// <summary>
		/// Dispatches events during the change of value of the 'NextId' domain property.
		/// </summary>
		public static readonly Guid NextIdDomainPropertyId = new Guid(0xc6c38659, 0xf335, 0x462a, 0xaf, 0xf5, 0xa6, 0xed, 0x56, 0x8b, 0xe, 0xd);
		internal sealed class NextIdPropertyHandler : DomainPropertyValueHandler<EndEvent, string>
		{
			private NextIdPropertyHandler()
			{
			}

			/// <summary>
			/// Gets 'NextId' domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get { return NextIdDomainPropertyId; }
			}

			#region GetValue
			/// <summary>
			/// Gets current value of the 'NextId' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <returns>Current value.</returns>
			public sealed override string GetValue(EndEvent element)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				return element.nextIdPropertyStorage;
			}
			#endregion

			#region SetValue
			/// <summary>
			/// Sets new value of the 'NextId' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <param name="newValue">New value.</param>
			public sealed override void SetValue(EndEvent element, string newValue)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				string oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.nextIdPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion

			#region ValueChanged

			#endregion

			/// <summary>
			/// Singleton property handler instance.
			/// </summary>
			public static readonly NextIdPropertyHandler Instance = new NextIdPropertyHandler();

		}
		#endregion
		#region IdentityDomainPropertyId
		/// <summary>
		/// Dispatches events during the change of value of the 'Identity' domain property.
		/// </summary>
		public static readonly Guid IdentityDomainPropertyId = new Guid(0x15b71c17, 0xf7b9, 0x4047, 0xb9, 0x32, 0xd7, 0x10, 0x46, 0x73, 0x41, 0x63);
		internal sealed class IdentityPropertyHandler : DomainPropertyValueHandler<EndEvent, int>
		{
			private IdentityPropertyHandler()
			{
			}

			/// <summary>
			/// Gets 'Identity' domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get { return IdentityDomainPropertyId; }
			}

			#region GetValue
			/// <summary>
			/// Gets current value of the 'Identity' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <returns>Current value.</returns>
			public sealed override int GetValue(EndEvent element)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				return element.identityPropertyStorage;
			}
			#endregion

			#region SetValue
			/// <summary>
			/// Sets new value of the 'Identity' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <param name="newValue">New value.</param>
			public sealed override void SetValue(EndEvent element, int newValue)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				int oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.identityPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion

			#region ValueChanged

			#endregion

			/// <summary>
			/// Singleton property handler instance.
			/// </summary>
			public static readonly IdentityPropertyHandler Instance = new IdentityPropertyHandler();

		}
		#endregion
		#region IdActPetriDomainPropertyId
		/// <summary>
		/// Dispatches events during the change of value of the 'IdActPetri' domain property.
		/// </summary>
		public static readonly Guid IdActPetriDomainPropertyId = new Guid(0xf594d4e3, 0xd96d, 0x4df6, 0xbc, 0xb3, 0x16, 0xf4, 0x9f, 0xd, 0x12, 0x46);
		internal sealed class IdActPetriPropertyHandler : DomainPropertyValueHandler<EndEvent, int>
		{
			private IdActPetriPropertyHandler()
			{
			}

			/// <summary>
			/// Gets 'IdActPetri' domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get { return IdActPetriDomainPropertyId; }
			}

			#region GetValue
			/// <summary>
			/// Gets current value of the 'IdActPetri' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <returns>Current value.</returns>
			public sealed override int GetValue(EndEvent element)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				return element.idActPetriPropertyStorage;
			}
			#endregion

			#region SetValue
			/// <summary>
			/// Sets new value of the 'IdActPetri' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <param name="newValue">New value.</param>
			public sealed override void SetValue(EndEvent element, int newValue)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				int oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.idActPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion

			#region ValueChanged

			#endregion

			/// <summary>
			/// Singleton property handler instance.
			/// </summary>
			public static readonly IdActPetriPropertyHandler Instance = new IdActPetriPropertyHandler();

		}
		#endregion
		#region IdSttPetriDomainPropertyId
		/// <summary>
		/// Dispatches events during the change of value of the 'IdSttPetri' domain property.
		/// </summary>
		public static readonly Guid IdSttPetriDomainPropertyId = new Guid(0x650d0315, 0x9e1b, 0x4e8a, 0xbc, 0xa, 0x43, 0x32, 0xff, 0xe8, 0x5d, 0xef);
		internal sealed class IdSttPetriPropertyHandler : DomainPropertyValueHandler<EndEvent, int>
		{
			private IdSttPetriPropertyHandler()
			{
			}

			/// <summary>
			/// Gets 'IdSttPetri' domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get { return IdSttPetriDomainPropertyId; }
			}

			#region GetValue
			/// <summary>
			/// Gets current value of the 'IdSttPetri' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <returns>Current value.</returns>
			public sealed override int GetValue(EndEvent element)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				return element.idSttPetriPropertyStorage;
			}
			#endregion

			#region SetValue
			/// <summary>
			/// Sets new value of the 'IdSttPetri' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <param name="newValue">New value.</param>
			public sealed override void SetValue(EndEvent element, int newValue)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				int oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.idSttPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion

			#region ValueChanged

			#endregion

			/// <summary>
			/// Singleton property handler instance.
			/// </summary>
			public static readonly IdSttPetriPropertyHandler Instance = new IdSttPetriPropertyHandler();

		}
		#endregion
		#region IdSubProPetriDomainPropertyId
		/// <summary>
		/// Dispatches events during the change of value of the 'IdSubProPetri' domain property.
		/// </summary>
		public static readonly Guid IdSubProPetriDomainPropertyId = new Guid(0xec876440, 0xc22, 0x4df0, 0x9d, 0x57, 0x44, 0x5b, 0xc7, 0xbd, 0xe5, 0xaa);
		internal sealed class IdSubProPetriPropertyHandler : DomainPropertyValueHandler<EndEvent, int>
		{
			private IdSubProPetriPropertyHandler()
			{
			}

			/// <summary>
			/// Gets 'IdSubProPetri' domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get { return IdSubProPetriDomainPropertyId; }
			}

			#region GetValue
			/// <summary>
			/// Gets current value of the 'IdSubProPetri' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <returns>Current value.</returns>
			public sealed override int GetValue(EndEvent element)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				return element.idSubProPetriPropertyStorage;
			}
			#endregion

			#region SetValue
			/// <summary>
			/// Sets new value of the 'IdSubProPetri' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <param name="newValue">New value.</param>
			public sealed override void SetValue(EndEvent element, int newValue)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				int oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.idSubProPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion

			#region ValueChanged

			#endregion

			/// <summary>
			/// Singleton property handler instance.
			/// </summary>
			public static readonly IdSubProPetriPropertyHandler Instance = new IdSubProPetriPropertyHandler();

		}
		#endregion
		#region IdActAutoPetriDomainPropertyId
		/// <summary>
		/// Dispatches events during the change of value of the 'IdActAutoPetri' domain property.
		/// </summary>
		public static readonly Guid IdActAutoPetriDomainPropertyId = new Guid(0xfe51a061, 0x7868, 0x4003, 0x89, 0xf0, 0x37, 0xc, 0xaf, 0xe, 0x73, 0x21);
		internal sealed class IdActAutoPetriPropertyHandler : DomainPropertyValueHandler<EndEvent, int>
		{
			private IdActAutoPetriPropertyHandler()
			{
			}

			/// <summary>
			/// Gets 'IdActAutoPetri' domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get { return IdActAutoPetriDomainPropertyId; }
			}

			#region GetValue
			/// <summary>
			/// Gets current value of the 'IdActAutoPetri' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <returns>Current value.</returns>
			public sealed override int GetValue(EndEvent element)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				return element.idActAutoPetriPropertyStorage;
			}
			#endregion

			#region SetValue
			/// <summary>
			/// Sets new value of the 'IdActAutoPetri' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <param name="newValue">New value.</param>
			public sealed override void SetValue(EndEvent element, int newValue)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				int oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.idActAutoPetriPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion

			#region ValueChanged

			#endregion

			/// <summary>
			/// Singleton property handler instance.
			/// </summary>
			public static readonly IdActAutoPetriPropertyHandler Instance = new IdActAutoPetriPropertyHandler();

		}
		#endregion
		#region AndGuidDomainPropertyId
		/// <summary>
		/// Dispatches events during the change of value of the 'AndGuid' domain property.
		/// </summary>
		public static readonly Guid AndGuidDomainPropertyId = new Guid(0x284b2103, 0x28a, 0x4568, 0xb2, 0x6f, 0xcd, 0x83, 0xc9, 0x77, 0x44, 0x95);
		internal sealed class AndGuidPropertyHandler : DomainPropertyValueHandler<EndEvent, string>
		{
			private AndGuidPropertyHandler()
			{
			}

			/// <summary>
			/// Gets 'AndGuid' domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get { return AndGuidDomainPropertyId; }
			}

			#region GetValue
			/// <summary>
			/// Gets current value of the 'AndGuid' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <returns>Current value.</returns>
			public sealed override string GetValue(EndEvent element)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				return element.andGuidPropertyStorage;
			}
			#endregion

			#region SetValue
			/// <summary>
			/// Sets new value of the 'AndGuid' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <param name="newValue">New value.</param>
			public sealed override void SetValue(EndEvent element, string newValue)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				string oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.andGuidPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion

			#region ValueChanged

			#endregion

			/// <summary>
			/// Singleton property handler instance.
			/// </summary>
			public static readonly AndGuidPropertyHandler Instance = new AndGuidPropertyHandler();

		}
		#endregion
		#region insideConditionDomainPropertyId
		/// <summary>
		/// Dispatches events during the change of value of the 'insideCondition' domain property.
		/// </summary>
		public static readonly Guid insideConditionDomainPropertyId = new Guid(0xb82f1d02, 0x92bc, 0x43ef, 0xa0, 0xd5, 0xb1, 0x1, 0xb2, 0x3b, 0x3c, 0x85);
		internal sealed class insideConditionPropertyHandler : DomainPropertyValueHandler<EndEvent, string>
		{
			private insideConditionPropertyHandler()
			{
			}

			/// <summary>
			/// Gets 'insideCondition' domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get { return insideConditionDomainPropertyId; }
			}

			#region GetValue
			/// <summary>
			/// Gets current value of the 'insideCondition' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <returns>Current value.</returns>
			public sealed override string GetValue(EndEvent element)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				return element.insideConditionPropertyStorage;
			}
			#endregion

			#region SetValue
			/// <summary>
			/// Sets new value of the 'insideCondition' domain property.
			/// </summary>
			/// <param name="element">EndEvent instance.</param>
			/// <param name="newValue">New value.</param>
			public sealed override void SetValue(EndEvent element, string newValue)
			{
				if (ReferenceEquals(element, null))
					throw new ArgumentNullException("element");

				string oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.insideConditionPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion

			#region ValueChanged

			#endregion

			/// <summary>
			/// Singleton property handler instance.
			/// </summary>
			public static readonly insideConditionPropertyHandler Instance = new insideConditionPropertyHandler();

		}
		#endregion
		#endregion
	}
}
