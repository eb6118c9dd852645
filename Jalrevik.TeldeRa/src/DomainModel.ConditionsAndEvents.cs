namespace Jalrevik.TeldeRa
{
	using System;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;

	#region Conditions
	/// <summary>
	/// DomainClass Jalrevik.TeldeRa.Conditions.
	/// </summary>
	[DisplayNameResource("Jalrevik.TeldeRa.Conditions.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Jalrevik.TeldeRa.Conditions.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[DomainObjectId("250189eb-e400-481b-b969-03e93934e914")]
	public abstract class Conditions : DesignerBPMNElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Domain class Jalrevik.TeldeRa.Conditions.
		/// </summary>
		/// <param name="partition">Partition where new instance should be created.</param>
		/// <param name="propertyAssignments">List of domain property id - value pairs to set once element is initialized.</param>
		protected Conditions(Partition partition, PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// Domain class Id for Jalrevik.TeldeRa.Conditions.
		/// </summary>
		public static readonly new Guid DomainClassId = new Guid(0x250189eb, 0xe400, 0x481b, 0xb9, 0x69, 0x3, 0xe9, 0x39, 0x34, 0xe9, 0x14);
		#endregion
		#region Fixed domain property code

		/// <summary>
		/// Domain Property Fixed
		/// Description for Jalrevik.TeldeRa.Conditions.Fixed
		/// </summary>
		[global::System.ComponentModel.DefaultValue(@"N")]
		[DescriptionResource("Jalrevik.TeldeRa.Conditions/Fixed.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.Conditions/Fixed.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[DomainObjectId("58689fc1-8aa3-4bea-8cc4-ab066978cd14")]
		public string Fixed
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads return the field directly, with no handler call and no notification.
				return this.fixedPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The setter hands off to the handler instead of writing fixedPropertyStorage
				// directly, so the comparison and change notifications always run.
				FixedPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// DomainProperty Id for Fixed.
		/// </summary>
		public static readonly Guid FixedDomainPropertyId = new Guid(0x58689fc1, 0x8aa3, 0x4bea, 0x8c, 0xc4, 0xab, 0x6, 0x69, 0x78, 0xcd, 0x14);
		/// <summary>
		/// The "N" default must stay equal to the DefaultValue attribute on Fixed; if they differ,
		/// a new element and its declared default disagree.
		/// </summary>
		private string fixedPropertyStorage = @"N";

		/// <summary>
		/// Handles value change for Fixed.
		/// </summary>
		internal sealed class FixedPropertyHandler : DomainPropertyValueHandler<Conditions, string>
		{
			/// <summary>
			/// The constructor is private, so Instance is the only handler object and every Fixed
			/// change goes through it.
			/// </summary>
			private FixedPropertyHandler()
			{
			}

			/// <summary>
			/// DomainProperty Id for Fixed.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This must return the same Guid as the DomainObjectId on Fixed, since the
					// handler is matched to its property by this id.
					return FixedDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the value for Fixed.
			/// </summary>
			/// <param name="element">Jalrevik.TeldeRa.Conditions instance to get Fixed value for.</param>
			/// <returns>Fixed value.</returns>
			public sealed override string GetValue(Conditions element)
			{
				// A null element is rejected before its storage field is touched.
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				return element.fixedPropertyStorage;
			}

			/// <summary>
			/// Sets new value for Fixed.
			/// </summary>
			/// <param name="element">Jalrevik.TeldeRa.Conditions instance to set Fixed value for.</param>
			/// <param name="newValue">new Fixed value.</param>
			public sealed override void SetValue(Conditions element, string newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				// The old value is read through GetValue rather than the field, so it goes through
				// the same null check and storage as any other read.
				string oldValue = GetValue(element);
				// The != on strings compares contents, so assigning an equal string raises no
				// events. Null counts as different from the empty default, so setting null on a
				// fresh element does raise them.
				if (newValue != oldValue)
				{
					// ValueChanging runs before the field is written and ValueChanged after, so
					// listeners see the old value first and then the new one. Writing the field
					// outside this pair would change the value without any notification.
					this.ValueChanging(element, oldValue, newValue);
					// This is the only place the stored Fixed value changes after construction.
					// The property setter routes through this handler so the change is always
					// bracketed by the two notifications.
					element.fixedPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Singleton-like instance of FixedPropertyHandler.
			/// </summary>
			public static readonly FixedPropertyHandler Instance = new FixedPropertyHandler();
		}
		#endregion

		#region ArrowDescription domain property code

		/// <summary>
		/// Name of the Description of the Arrow
		/// Description for Jalrevik.TeldeRa.Conditions.ArrowDescription
		/// </summary>
		[DomainObjectId("9b50a02e-6b28-463f-8f36-234968f50555")]
		[global::System.ComponentModel.Browsable(false)]
		[DescriptionResource("Jalrevik.TeldeRa.Conditions/ArrowDescription.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.Conditions/ArrowDescription.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public string ArrowDescription
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.arrowDescriptionPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assignment goes through the handler so the equality check and notifications
				// apply.
				ArrowDescriptionPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// DomainProperty Id for ArrowDescription.
		/// </summary>
		public static readonly Guid ArrowDescriptionDomainPropertyId = new Guid(0x9b50a02e, 0x6b28, 0x463f, 0x8f, 0x36, 0x23, 0x49, 0x68, 0xf5, 0x5, 0x55);
		/// <summary>
		/// The empty string default means a new element is never null here until null is assigned
		/// explicitly.
		/// </summary>
		private string arrowDescriptionPropertyStorage = string.Empty;

		/// <summary>
		/// Handles value change for ArrowDescription.
		/// </summary>
		internal sealed class ArrowDescriptionPropertyHandler : DomainPropertyValueHandler<Conditions, string>
		{
			private ArrowDescriptionPropertyHandler()
			{
			}

			/// <summary>
			/// DomainProperty Id for ArrowDescription.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This must match the DomainObjectId on ArrowDescription.
					return ArrowDescriptionDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the value for ArrowDescription.
			/// </summary>
			/// <param name="element">Jalrevik.TeldeRa.Conditions instance to get ArrowDescription value for.</param>
			/// <returns>ArrowDescription value.</returns>
			public sealed override string GetValue(Conditions element)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				return element.arrowDescriptionPropertyStorage;
			}

			/// <summary>
			/// Sets new value for ArrowDescription.
			/// </summary>
			/// <param name="element">Jalrevik.TeldeRa.Conditions instance to set ArrowDescription value for.</param>
			/// <param name="newValue">new ArrowDescription value.</param>
			public sealed override void SetValue(Conditions element, string newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// The default is string.Empty, so assigning null to a new element counts as a
				// change and is notified.
				if (newValue != oldValue)
				{
					// As with Fixed, ValueChanging comes before the write and ValueChanged after,
					// and nothing is raised when the new string equals the old one.
					this.ValueChanging(element, oldValue, newValue);
					element.arrowDescriptionPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Singleton-like instance of ArrowDescriptionPropertyHandler.
			/// </summary>
			public static readonly ArrowDescriptionPropertyHandler Instance = new ArrowDescriptionPropertyHandler();
		}
		#endregion

		#region RulesStates domain property code

		/// <summary>
		/// Guarda el identificador de sistema del estado activo.
		/// Description for Jalrevik.TeldeRa.Conditions.RulesStates
		/// </summary>
		[DomainObjectId("89108ac3-5c4a-4000-922d-1df6e1f6caa3")]
		[global::System.ComponentModel.Browsable(false)]
		[DescriptionResource("Jalrevik.TeldeRa.Conditions/RulesStates.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.Conditions/RulesStates.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public string RulesStates
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.rulesStatesPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// This routes through the handler rather than setting rulesStatesPropertyStorage
				// directly.
				RulesStatesPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// DomainProperty Id for RulesStates.
		/// </summary>
		public static readonly Guid RulesStatesDomainPropertyId = new Guid(0x89108ac3, 0x5c4a, 0x4000, 0x92, 0x2d, 0x1d, 0xf6, 0xe1, 0xf6, 0xca, 0xa3);
		/// <summary>
		/// The default is the empty string, not null.
		/// </summary>
		private string rulesStatesPropertyStorage = string.Empty;

		/// <summary>
		/// Handles value change for RulesStates.
		/// </summary>
		internal sealed class RulesStatesPropertyHandler : DomainPropertyValueHandler<Conditions, string>
		{
			private RulesStatesPropertyHandler()
			{
			}

			/// <summary>
			/// DomainProperty Id for RulesStates.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This must match the DomainObjectId on RulesStates.
					return RulesStatesDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the value for RulesStates.
			/// </summary>
			/// <param name="element">Jalrevik.TeldeRa.Conditions instance to get RulesStates value for.</param>
			/// <returns>RulesStates value.</returns>
			public sealed override string GetValue(Conditions element)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				return element.rulesStatesPropertyStorage;
			}

			/// <summary>
			/// Sets new value for RulesStates.
			/// </summary>
			/// <param name="element">Jalrevik.TeldeRa.Conditions instance to set RulesStates value for.</param>
			/// <param name="newValue">new RulesStates value.</param>
			public sealed override void SetValue(Conditions element, string newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Null and the empty default compare as different, so null is stored and notified
				// like any other value.
				if (newValue != oldValue)
				{
					// The notification order is the same as for the other properties: changing,
					// then write, then changed. An equal value is skipped.
					this.ValueChanging(element, oldValue, newValue);
					element.rulesStatesPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Singleton-like instance of RulesStatesPropertyHandler.
			/// </summary>
			public static readonly RulesStatesPropertyHandler Instance = new RulesStatesPropertyHandler();
		}
		#endregion

		#region Relationship Accessors

		/// <summary>
		/// RelDoc domain relationship code
		/// Proporciona el acceso a la relacion entre los Eventos de Inicio y los Condiciones
		/// </summary>
		public virtual LinkedElementCollection<Jalrevik.TeldeRa.StartEvent> StartEvents
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Each access builds a new collection over the StartEventReferencesConditions
				// links where this element plays the Conditions role. It reflects the current
				// links rather than a stored copy.
				return new LinkedElementCollection<Jalrevik.TeldeRa.StartEvent>(this, StartEventReferencesConditions.ConditionsDomainRoleId);
			}
		}

		/// <summary>
		/// RelDoc domain relationship code
		/// Proporciona el acceso a la relacion entre las Actividades y las Condiciones
		/// </summary>
		public virtual LinkedElementCollection<Activities> Activity
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Activity and Activities use two different relationships. Here this element is
				// the Conditions end of ActivitiesReferencesConditions.
				return new LinkedElementCollection<Activities>(this, ActivitiesReferencesConditions.ConditionsDomainRoleId);
			}
		}

		/// <summary>
		/// RelDoc domain relationship code
		/// Proporciona el acceso a la relacion entre el flujo del proceso (Condiciones) con las Actividades
		/// </summary>
		public virtual LinkedElementCollection<Activities> Activities
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Here this element is the Condition end of ConditionsReferencesActivities, the
				// opposite direction from Activity.
				return new LinkedElementCollection<Activities>(this, ConditionsReferencesActivities.ConditionDomainRoleId);
			}
		}

		/// <summary>
		/// RelDoc domain relationship code
		/// Proporciona el acceso a la relacion entre el flujo del proceso (Condiciones) con los eventos finales
		/// </summary>
		public virtual LinkedElementCollection<Jalrevik.TeldeRa.EndEvent> EndEvents
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This lists the end events linked to this element through
				// ConditionsReferencesEndEvents.
				return new LinkedElementCollection<Jalrevik.TeldeRa.EndEvent>(this, ConditionsReferencesEndEvents.ConditionsDomainRoleId);
			}
		}

		/// <summary>
		/// RelDoc domain relationship code
		/// Proporciona el acceso a la relacion entre los flujos del proceso (Condiciones)
		/// </summary>
		public virtual LinkedElementCollection<Jalrevik.TeldeRa.Conditions> TargetCondition
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The role id is SourceConditions because this element is the source of the link.
				// The collection therefore yields the conditions at the other end, the targets.
				return new LinkedElementCollection<Jalrevik.TeldeRa.Conditions>(this, ConditionsReferencesConditionBase.SourceConditionsDomainRoleId);
			}
		}

		/// <summary>
		/// RelDoc domain relationship code
		/// Proporciona el acceso a la relacion entre los flujos del proceso (Condiciones)
		/// </summary>
		public virtual LinkedElementCollection<Jalrevik.TeldeRa.Conditions> SourceCondition
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This is the mirror of TargetCondition. This element is the target, so the
				// collection yields its source conditions through the same relationship.
				return new LinkedElementCollection<Jalrevik.TeldeRa.Conditions>(this, ConditionsReferencesConditionBase.TargetConditionsDomainRoleId);
			}
		}

		/// <summary>
		/// RelDoc domain relationship code
		/// Proporciona el acceso a la relacion entre las Condiciones y los Subproceso
		/// </summary>
		public virtual LinkedElementCollection<Jalrevik.TeldeRa.Subprocess> Subprocess
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This lists the subprocesses linked through SubprocessReferencesConditionsBase,
				// with this element in the Conditions role.
				return new LinkedElementCollection<Jalrevik.TeldeRa.Subprocess>(this, SubprocessReferencesConditionsBase.ConditionsDomainRoleId);
			}
		}

		/// <summary>
		/// RelDoc domain relationship code
		/// Proporciona el acceso a la relacion recursiva en Subprocesos
		/// </summary>
		public virtual LinkedElementCollection<Jalrevik.TeldeRa.Subprocess> SubproConditions
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This is a different relationship from Subprocess. Here this element plays the
				// ConditionSubpro role of ConditionsReferencesSubproConditionsBase.
				return new LinkedElementCollection<Jalrevik.TeldeRa.Subprocess>(this, ConditionsReferencesSubproConditionsBase.ConditionSubproDomainRoleId);
			}
		}

		/// <summary>
		/// RelDoc domain relationship code
		/// Proporciona el acceso a la relacion entre los Salidas Ilimitadas del Limitador por Grupos y las Condiciones
		/// </summary>
		public virtual LinkedElementCollection<Jalrevik.TeldeRa.OutputEntity> OutputEntities
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This lists the output entities linked through
				// ConditionsReferencesOutputEntities, with this element in the Conditions role.
				return new LinkedElementCollection<Jalrevik.TeldeRa.OutputEntity>(this, ConditionsReferencesOutputEntities.ConditionsDomainRoleId);
			}
		}
		#endregion
	}
	#endregion

	#region StartNormal
	/// <summary>
	/// DomainClass Jalrevik.TeldeRa.StartNormal.
	/// Un evento inicial "StartNormal" acepta un disparador "Trigger" el cuál identifica la causa del evento inicial, y este es visualmente descriptible por un símbolo teclado,  remitente, lupa, reloj, directriz de aplicación de reglas, condicional, señal, multiinstancia o enlace.
	/// De acuerdo con la causa, cada "StartNormal" tiene conocimiento de cuándo un proceso debe disparar el inicio.
	/// </summary>
	[DisplayNameResource("Jalrevik.TeldeRa.StartNormal.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Jalrevik.TeldeRa.StartNormal.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[DomainObjectId("f9f3c706-5dfd-4087-8a9b-75ac00a67557")]
	public class StartNormal : Jalrevik.TeldeRa.StartEvent
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Domain class Jalrevik.TeldeRa.StartNormal.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id - value pairs to set once element is initialized.</param>
		public StartNormal(Store store, params PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}

		/// <summary>
		/// Domain class Jalrevik.TeldeRa.StartNormal.
		/// </summary>
		/// <param name="partition">Partition where new instance should be created.</param>
		/// <param name="propertyAssignments">List of domain property id - value pairs to set once element is initialized.</param>
		public StartNormal(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// Domain class Id for Jalrevik.TeldeRa.StartNormal.
		/// </summary>
		public static readonly new Guid DomainClassId = new Guid(0xf9f3c706, 0x5dfd, 0x4087, 0x8a, 0x9b, 0x75, 0xac, 0x0, 0xa6, 0x75, 0x57);
		#endregion

	}
	#endregion

	#region StartLink
	/// <summary>
	/// DomainClass Jalrevik.TeldeRa.StartLink.
	/// </summary>
	[DomainObjectId("57fd29b7-8cbb-4d1f-8f0d-ee9e894b0523")]
	[DisplayNameResource("Jalrevik.TeldeRa.StartLink.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Jalrevik.TeldeRa.StartLink.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class StartLink : Jalrevik.TeldeRa.StartEvent
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Domain class Jalrevik.TeldeRa.StartLink.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id - value pairs to set once element is initialized.</param>
		public StartLink(Store store, params PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}

		/// <summary>
		/// Domain class Jalrevik.TeldeRa.StartLink.
		/// </summary>
		/// <param name="partition">Partition where new instance should be created.</param>
		/// <param name="propertyAssignments">List of domain property id - value pairs to set once element is initialized.</param>
		public StartLink(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// Domain class Id for Jalrevik.TeldeRa.StartLink.
		/// </summary>
		public static readonly new Guid DomainClassId = new Guid(0x57fd29b7, 0x8cbb, 0x4d1f, 0x8f, 0xd, 0xee, 0x9e, 0x89, 0x4b, 0x5, 0x23);
		#endregion

	}
	#endregion

	#region EndLink
	/// <summary>
	/// DomainClass Jalrevik.TeldeRa.EndLink.
	/// </summary>
	[DisplayNameResource("Jalrevik.TeldeRa.EndLink.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Jalrevik.TeldeRa.EndLink.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[DomainObjectId("ec83521f-0656-4da8-ae79-3473047315b8")]
	public class EndLink : Jalrevik.TeldeRa.EndEvent
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Domain class Jalrevik.TeldeRa.EndLink.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id - value pairs to set once element is initialized.</param>
		public EndLink(Store store, params PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}

		/// <summary>
		/// Domain class Jalrevik.TeldeRa.EndLink.
		/// </summary>
		/// <param name="partition">Partition where new instance should be created.</param>
		/// <param name="propertyAssignments">List of domain property id - value pairs to set once element is initialized.</param>
		public EndLink(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// Domain class Id for Jalrevik.TeldeRa.EndLink.
		/// </summary>
		public static readonly new Guid DomainClassId = new Guid(0xec83521f, 0x656, 0x4da8, 0xae, 0x79, 0x34, 0x73, 0x4, 0x73, 0x15, 0xb8);
		#endregion
		#region LinkProcessData domain property code

		/// <summary>
		/// Entidad que guarda la información del objeto para el codigo en el procedimiento MAGIC de Jalrevik.
		/// Description for Jalrevik.TeldeRa.EndLink.LinkProcessData
		/// </summary>
		[DomainObjectId("c3e47219-9616-437a-8868-11ba50476e2b")]
		[DescriptionResource("Jalrevik.TeldeRa.EndLink/LinkProcessData.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.EndLink/LinkProcessData.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public string LinkProcessData
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.linkProcessDataPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The assignment goes through the handler so the change is notified.
				LinkProcessDataPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// DomainProperty Id for LinkProcessData.
		/// </summary>
		public static readonly Guid LinkProcessDataDomainPropertyId = new Guid(0xc3e47219, 0x9616, 0x437a, 0x88, 0x68, 0x11, 0xba, 0x50, 0x47, 0x6e, 0x2b);
		/// <summary>
		/// The empty string default must stay consistent with how a new EndLink is expected to read
		/// before anything is assigned.
		/// </summary>
		private string linkProcessDataPropertyStorage = string.Empty;

		/// <summary>
		/// Handles value change for LinkProcessData.
		/// </summary>
		internal sealed class LinkProcessDataPropertyHandler : DomainPropertyValueHandler<EndLink, string>
		{
			private LinkProcessDataPropertyHandler()
			{
			}

			/// <summary>
			/// DomainProperty Id for LinkProcessData.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This must match the DomainObjectId on LinkProcessData.
					return LinkProcessDataDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the value for LinkProcessData.
			/// </summary>
			/// <param name="element">Jalrevik.TeldeRa.EndLink instance to get LinkProcessData value for.</param>
			/// <returns>LinkProcessData value.</returns>
			public sealed override string GetValue(EndLink element)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				return element.linkProcessDataPropertyStorage;
			}

			/// <summary>
			/// Sets new value for LinkProcessData.
			/// </summary>
			/// <param name="element">Jalrevik.TeldeRa.EndLink instance to set LinkProcessData value for.</param>
			/// <param name="newValue">new LinkProcessData value.</param>
			public sealed override void SetValue(EndLink element, string newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Two strings with the same characters compare equal here, so re-assigning
				// identical text raises nothing.
				if (newValue != oldValue)
				{
					// Notification order and the equal-value skip are the same as in Conditions.
					// Null versus the empty default counts as a change.
					this.ValueChanging(element, oldValue, newValue);
					element.linkProcessDataPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Singleton-like instance of LinkProcessDataPropertyHandler.
			/// </summary>
			public static readonly LinkProcessDataPropertyHandler Instance = new LinkProcessDataPropertyHandler();
		}
		#endregion

		#region ActualConfig domain property code

		/// <summary>
		/// En esta propiedad se guarda la configuracíon del Objeto
		/// Description for Jalrevik.TeldeRa.EndLink.ActualConfig
		/// </summary>
		[DomainObjectId("43ab40ff-c137-46c5-af23-cb6cb9209aa2")]
		[DescriptionResource("Jalrevik.TeldeRa.EndLink/ActualConfig.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Jalrevik.TeldeRa.EndLink/ActualConfig.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public string ActualConfig
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.actualConfigPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// This routes through the handler rather than writing actualConfigPropertyStorage
				// directly.
				ActualConfigPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// DomainProperty Id for ActualConfig.
		/// </summary>
		public static readonly Guid ActualConfigDomainPropertyId = new Guid(0x43ab40ff, 0xc137, 0x46c5, 0xaf, 0x23, 0xcb, 0x6c, 0xb9, 0x20, 0x9a, 0xa2);
		/// <summary>
		/// The default is the empty string, not null.
		/// </summary>
		private string actualConfigPropertyStorage = string.Empty;

		/// <summary>
		/// Handles value change for ActualConfig.
		/// </summary>
		internal sealed class ActualConfigPropertyHandler : DomainPropertyValueHandler<EndLink, string>
		{
			private ActualConfigPropertyHandler()
			{
			}

			/// <summary>
			/// DomainProperty Id for ActualConfig.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This must match the DomainObjectId on ActualConfig.
					return ActualConfigDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the value for ActualConfig.
			/// </summary>
			/// <param name="element">Jalrevik.TeldeRa.EndLink instance to get ActualConfig value for.</param>
			/// <returns>ActualConfig value.</returns>
			public sealed override string GetValue(EndLink element)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				return element.actualConfigPropertyStorage;
			}

			/// <summary>
			/// Sets new value for ActualConfig.
			/// </summary>
			/// <param name="element">Jalrevik.TeldeRa.EndLink instance to set ActualConfig value for.</param>
			/// <param name="newValue">new ActualConfig value.</param>
			public sealed override void SetValue(EndLink element, string newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Null differs from the empty default, so assigning null is stored and notified.
				if (newValue != oldValue)
				{
					// The changing notification comes before the write and changed comes after.
					// Nothing happens when the value is unchanged.
					this.ValueChanging(element, oldValue, newValue);
					element.actualConfigPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Singleton-like instance of ActualConfigPropertyHandler.
			/// </summary>
			public static readonly ActualConfigPropertyHandler Instance = new ActualConfigPropertyHandler();
		}
		#endregion

	}
	#endregion

	#region EndTerminate
	/// <summary>
	/// DomainClass Jalrevik.TeldeRa.EndTerminate.
	/// </summary>
	[DescriptionResource("Jalrevik.TeldeRa.EndTerminate.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DisplayNameResource("Jalrevik.TeldeRa.EndTerminate.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DomainObjectId("98586d5e-fc4f-415f-a653-9cf533e82d52")]
	[global::System.CLSCompliant(true)]
	public class EndTerminate : Jalrevik.TeldeRa.EndEvent
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Domain class Jalrevik.TeldeRa.EndTerminate.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id - value pairs to set once element is initialized.</param>
		public EndTerminate(Store store, params PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}

		/// <summary>
		/// Domain class Jalrevik.TeldeRa.EndTerminate.
		/// </summary>
		/// <param name="partition">Partition where new instance should be created.</param>
		/// <param name="propertyAssignments">List of domain property id - value pairs to set once element is initialized.</param>
		public EndTerminate(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// Domain class Id for Jalrevik.TeldeRa.EndTerminate.
		/// </summary>
		public static readonly new Guid DomainClassId = new Guid(0x98586d5e, 0xfc4f, 0x415f, 0xa6, 0x53, 0x9c, 0xf5, 0x33, 0xe8, 0x2d, 0x52);
		#endregion

	}
	#endregion

	#region ConditionAND
	/// <summary>
	/// DomainClass Jalrevik.TeldeRa.ConditionAND.
	/// Este objeto evalua 2 condiciones. Si ambas condiciones cumplen, se va por la condicion verdadera
	/// </summary>
	[global::System.CLSCompliant(true)]
	[DisplayNameResource("Jalrevik.TeldeRa.ConditionAND.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DomainObjectId("b130238f-b76a-4f2a-9c56-bb6bbe56cad2")]
	[DescriptionResource("Jalrevik.TeldeRa.ConditionAND.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	public class ConditionAND : Conditions
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Domain class Jalrevik.TeldeRa.ConditionAND.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id - value pairs to set once element is initialized.</param>
		public ConditionAND(Store store, params PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}

		/// <summary>
		/// Domain class Jalrevik.TeldeRa.ConditionAND.
		/// </summary>
		/// <param name="partition">Partition where new instance should be created.</param>
		/// <param name="propertyAssignments">List of domain property id - value pairs to set once element is initialized.</param>
		public ConditionAND(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// Domain class Id for Jalrevik.TeldeRa.ConditionAND.
		/// </summary>
		public static readonly new Guid DomainClassId = new Guid(0xb130238f, 0xb76a, 0x4f2a, 0x9c, 0x56, 0xbb, 0x6b, 0xbe, 0x56, 0xca, 0xd2);
		#endregion

	}
	#endregion

	#region ConditionOR
	/// <summary>
	/// DomainClass Jalrevik.TeldeRa.ConditionOR.
	/// </summary>
	[global::System.CLSCompliant(true)]
	[DescriptionResource("Jalrevik.TeldeRa.ConditionOR.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DomainObjectId("63464867-bdd0-4dcc-ba3c-7a1f655fe937")]
	[DisplayNameResource("Jalrevik.TeldeRa.ConditionOR.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	public class ConditionOR : Conditions
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Domain class Jalrevik.TeldeRa.ConditionOR.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id - value pairs to set once element is initialized.</param>
		public ConditionOR(Store store, params PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}

		/// <summary>
		/// Domain class Jalrevik.TeldeRa.ConditionOR.
		/// </summary>
		/// <param name="partition">Partition where new instance should be created.</param>
		/// <param name="propertyAssignments">List of domain property id - value pairs to set once element is initialized.</param>
		public ConditionOR(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// Domain class Id for Jalrevik.TeldeRa.ConditionOR.
		/// </summary>
		public static readonly new Guid DomainClassId = new Guid(0x63464867, 0xbdd0, 0x4dcc, 0xba, 0x3c, 0x7a, 0x1f, 0x65, 0x5f, 0xe9, 0x37);
		#endregion

	}
	#endregion

}
