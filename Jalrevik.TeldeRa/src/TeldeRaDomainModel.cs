/*
 * Registers the TeldeRa language with the modeling store and builds its objects. Tables list every
 * element, relationship, diagram, connector, shape and rule type, each domain property with its id
 * and handler, and the two roles of each relationship, all supplied to the base DomainModel
 * through sealed overrides. CreateElement and CreateElementLink turn a requested Type into a new
 * instance through two static Type-to-number maps, built on first use, and a switch over those
 * numbers. A shared ResourceManager supplies localized text, copy and delete requests get cached
 * filter chains, and two static helpers switch three diagram rules on or off in a store.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel.Design;
using System.Resources;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Domain Model for the TeldeRa language.
	/// </summary>
	[DomainObjectId("c3a1fd3f-39e7-45d4-a20d-8b3e403569e2")]
	[CLSCompliant(true)]
	[DisplayNameResource("Jalrevik.TeldeRa.TeldeRaDomainModel.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Jalrevik.TeldeRa.TeldeRaDomainModel.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	public class TeldeRaDomainModel : DomainModel
	{
		#region Constructor

		/// <summary>
		/// Passes the store and DomainModelId to the base DomainModel. The id is the same string as
		/// the DomainObjectId attribute on the class, so the two must change together. Nothing else
		/// is set up here: the type, property and role tables are built by the overrides below each
		/// time they are asked for, and the two factory maps stay null until the first
		/// CreateElement or CreateElementLink call from any instance.
		/// </summary>
		public TeldeRaDomainModel(global::Microsoft.VisualStudio.Modeling.Store store)
			: base(store, DomainModelId)
		{
		}

		#endregion

		#region Domain model reflection

		/// <summary>
		/// Lists every CLR type that belongs to the language, in a fixed grouping: DesignerModel
		/// through OutputEntity, then the relationship classes from StartEventReferencesEndEvent to
		/// ConditionsReferencesOutputEntities, then TeldeRaDiagram, the cnn connector classes,
		/// PoolSwin through EventInterMSG, and finally the three rule classes. Because the override
		/// is sealed, a subclass of this domain model cannot add or remove types here; the list is
		/// the single place where the language's types are named for the base class.
		/// </summary>
		protected sealed override Type[] GetGeneratedDomainModelTypes()
		{
			// A new array is built on every call, so a caller that changes the returned array does
			// not affect later calls. A type listed here is not yet creatable: it also needs an
			// entry in createElementMap or createElementLinkMap and a matching switch case. The
			// last three entries are the same rule types that EnableDiagramRules and
			// DisableDiagramRules switch, so renaming one of them means editing all three places.
			return new Type[] {
				typeof(global::Jalrevik.TeldeRa.DesignerModel),
				typeof(global::Jalrevik.TeldeRa.DesignerBPMNElement),
				typeof(global::Jalrevik.TeldeRa.StartEvent),
				typeof(global::Jalrevik.TeldeRa.EndEvent),
				typeof(global::Jalrevik.TeldeRa.Activities),
				typeof(global::Jalrevik.TeldeRa.Conditions),
				typeof(global::Jalrevik.TeldeRa.StartNormal),
				typeof(global::Jalrevik.TeldeRa.StartLink),
				typeof(global::Jalrevik.TeldeRa.EndLink),
				typeof(global::Jalrevik.TeldeRa.EndTerminate),
				typeof(global::Jalrevik.TeldeRa.ConditionAND),
				typeof(global::Jalrevik.TeldeRa.ConditionOR),
				typeof(global::Jalrevik.TeldeRa.Pools),
				typeof(global::Jalrevik.TeldeRa.ActivityEvent),
				typeof(global::Jalrevik.TeldeRa.EventIntermediateRULE),
				typeof(global::Jalrevik.TeldeRa.EventIntermediateMSG),
				typeof(global::Jalrevik.TeldeRa.EventIntermediateMAIL),
				typeof(global::Jalrevik.TeldeRa.Subprocess),
				typeof(global::Jalrevik.TeldeRa.InputEntity),
				typeof(global::Jalrevik.TeldeRa.OutputEntity),
				typeof(global::Jalrevik.TeldeRa.StartEventReferencesEndEvent),
				typeof(global::Jalrevik.TeldeRa.StartEventReferencesActivities),
				typeof(global::Jalrevik.TeldeRa.StartEventReferencesConditions),
				typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesConditions),
				typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities),
				typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent),
				typeof(global::Jalrevik.TeldeRa.ConditionsReferencesActivities),
				typeof(global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents),
				typeof(global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents),
				typeof(global::Jalrevik.TeldeRa.DesignerModelHasPools),
				typeof(global::Jalrevik.TeldeRa.PoolsHasDesignerBPMNElements),
				typeof(global::Jalrevik.TeldeRa.PoolsHasEndEvents),
				typeof(global::Jalrevik.TeldeRa.ConditionsReferencesCondition),
				typeof(global::Jalrevik.TeldeRa.SubprocessReferencesConditions),
				typeof(global::Jalrevik.TeldeRa.SubprocessReferencesActivities),
				typeof(global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions),
				typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity),
				typeof(global::Jalrevik.TeldeRa.SubprocessReferencesEndEvent),
				typeof(global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess),
				typeof(global::Jalrevik.TeldeRa.InputEntityReferencesActivities),
				typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity),
				typeof(global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities),
				typeof(global::Jalrevik.TeldeRa.TeldeRaDiagram),
				typeof(global::Jalrevik.TeldeRa.cnnStartToEnd),
				typeof(global::Jalrevik.TeldeRa.cnnStartToAct),
				typeof(global::Jalrevik.TeldeRa.cnnStartToConditions),
				typeof(global::Jalrevik.TeldeRa.cnnActToAct),
				typeof(global::Jalrevik.TeldeRa.cnnActToEnd),
				typeof(global::Jalrevik.TeldeRa.cnnActToConditions),
				typeof(global::Jalrevik.TeldeRa.cnnConditionToAct),
				typeof(global::Jalrevik.TeldeRa.cnnConditionToEnd),
				typeof(global::Jalrevik.TeldeRa.cnnActEventToActEvent),
				typeof(global::Jalrevik.TeldeRa.CnnConditionToCondition),
				typeof(global::Jalrevik.TeldeRa.cnnSubproToCondition),
				typeof(global::Jalrevik.TeldeRa.cnnSubproToActivity),
				typeof(global::Jalrevik.TeldeRa.cnnActivityToSubpro),
				typeof(global::Jalrevik.TeldeRa.cnnConditionToSubpro),
				typeof(global::Jalrevik.TeldeRa.cnnSubproToEnd),
				typeof(global::Jalrevik.TeldeRa.cnnSubproToSubpro),
				typeof(global::Jalrevik.TeldeRa.cnnInputEntityToActivity),
				typeof(global::Jalrevik.TeldeRa.cnnActivityToOutputEntity),
				typeof(global::Jalrevik.TeldeRa.cnnSubprocess),
				typeof(global::Jalrevik.TeldeRa.cnnConditionToOutputEntity),
				typeof(global::Jalrevik.TeldeRa.PoolSwin),
				typeof(global::Jalrevik.TeldeRa.ActivityComShape),
				typeof(global::Jalrevik.TeldeRa.ActivityFlowShape),
				typeof(global::Jalrevik.TeldeRa.SubprocessShape),
				typeof(global::Jalrevik.TeldeRa.ANDShape),
				typeof(global::Jalrevik.TeldeRa.ORShape),
				typeof(global::Jalrevik.TeldeRa.StartNormalShape),
				typeof(global::Jalrevik.TeldeRa.StartLinkShape),
				typeof(global::Jalrevik.TeldeRa.EndLinkShape),
				typeof(global::Jalrevik.TeldeRa.EndTerminateShape),
				typeof(global::Jalrevik.TeldeRa.InputEntityShape),
				typeof(global::Jalrevik.TeldeRa.OutputEntityShape),
				typeof(global::Jalrevik.TeldeRa.ActivityEventComponente),
				typeof(global::Jalrevik.TeldeRa.EventInterRULE),
				typeof(global::Jalrevik.TeldeRa.EventInterMSG),
				typeof(global::Jalrevik.TeldeRa.FixUpDiagram),
				typeof(global::Jalrevik.TeldeRa.DecoratorPropertyChanged),
				typeof(global::Jalrevik.TeldeRa.ConnectorRolePlayerChanged),
			};
		}
		#region Domain Property reflection

		/// <summary>
		/// Describes each domain property as one entry: the owning type, the property name, the id
		/// constant and the handler type that reads and writes the value. For some owners, such as
		/// DesignerModel, Activities, Pools, Subprocess, several relationships, several connectors
		/// and the shapes, the id and handler are taken from a class with a Base suffix; for
		/// others, such as DesignerBPMNElement, EndEvent, Conditions, EndLink and ActivityEvent,
		/// from the class itself. Each entry has to name the class that actually declares the
		/// constant and handler, or it will not compile.
		/// </summary>
		protected sealed override DomainMemberInfo[] GetGeneratedDomainProperties()
		{
			// Entries are grouped by owner in the order of GetGeneratedDomainModelTypes. Every
			// relationship that has entries carries Description, IdSttPetri and IdSubProPetri, and
			// ConditionsReferencesCondition adds SourceOrId, TargetOrId and IdActPetri. Connectors
			// carry Color, DashStyle and Thickness, but cnnSubproToCondition, cnnSubproToActivity,
			// cnnActivityToSubpro, cnnConditionToSubpro, cnnSubproToEnd and cnnSubproToSubpro have
			// no entries. StartEvent, StartNormal and the four relationships named with Has also
			// have none. Names are used exactly as written, so EndEvent's entry is insideCondition
			// while DesignerBPMNElement's is InsideCondition.
			return new DomainMemberInfo[]
			{
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerModel),
					"Documentation",
					DesignerModelBase.DocumentationDomainPropertyId,
					typeof(DesignerModelBase.DocumentationPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerModel),
					"Properties",
					DesignerModelBase.PropertiesDomainPropertyId,
					typeof(DesignerModelBase.PropertiesPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerModel),
					"Participants",
					DesignerModelBase.ParticipantsDomainPropertyId,
					typeof(DesignerModelBase.ParticipantsPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerModel),
					"Extended",
					DesignerModelBase.ExtendedDomainPropertyId,
					typeof(DesignerModelBase.ExtendedPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerModel),
					"Version",
					DesignerModelBase.VersionDomainPropertyId,
					typeof(DesignerModelBase.VersionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerModel),
					"Type",
					DesignerModelBase.TypeDomainPropertyId,
					typeof(DesignerModelBase.TypePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerModel),
					"Name",
					DesignerModelBase.NameDomainPropertyId,
					typeof(DesignerModelBase.NamePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerModel),
					"Attributes",
					DesignerModelBase.AttributesDomainPropertyId,
					typeof(DesignerModelBase.AttributesPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerModel),
					"HasStartLink",
					DesignerModelBase.HasStartLinkDomainPropertyId,
					typeof(DesignerModelBase.HasStartLinkPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerModel),
					"StyleDocument",
					DesignerModelBase.StyleDocumentDomainPropertyId,
					typeof(DesignerModelBase.StyleDocumentPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerModel),
					"PBPScheme",
					DesignerModelBase.PBPSchemeDomainPropertyId,
					typeof(DesignerModelBase.PBPSchemePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerModel),
					"XPDLSheme",
					DesignerModelBase.XPDLShemeDomainPropertyId,
					typeof(DesignerModelBase.XPDLShemePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerModel),
					"ServersInfo",
					DesignerModelBase.ServersInfoDomainPropertyId,
					typeof(DesignerModelBase.ServersInfoPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerModel),
					"BRulesStates",
					DesignerModelBase.BRulesStatesDomainPropertyId,
					typeof(DesignerModelBase.BRulesStatesPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerModel),
					"StartLinksSubPro",
					DesignerModelBase.StartLinksSubProDomainPropertyId,
					typeof(DesignerModelBase.StartLinksSubProPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerModel),
					"IdLastElement",
					DesignerModelBase.IdLastElementDomainPropertyId,
					typeof(DesignerModelBase.IdLastElementPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerModel),
					"SaveImage",
					DesignerModelBase.SaveImageDomainPropertyId,
					typeof(DesignerModelBase.SaveImagePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerModel),
					"SaveWithOutParser",
					DesignerModelBase.SaveWithOutParserDomainPropertyId,
					typeof(DesignerModelBase.SaveWithOutParserPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerModel),
					"SubprocessId",
					DesignerModelBase.SubprocessIdDomainPropertyId,
					typeof(DesignerModelBase.SubprocessIdPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerModel),
					"SubprocessParentId",
					DesignerModelBase.SubprocessParentIdDomainPropertyId,
					typeof(DesignerModelBase.SubprocessParentIdPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerModel),
					"ParentLevel",
					DesignerModelBase.ParentLevelDomainPropertyId,
					typeof(DesignerModelBase.ParentLevelPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerBPMNElement),
					"Identity",
					DesignerBPMNElement.IdentityDomainPropertyId,
					typeof(DesignerBPMNElement.IdentityPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerBPMNElement),
					"Name",
					DesignerBPMNElement.NameDomainPropertyId,
					typeof(DesignerBPMNElement.NamePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerBPMNElement),
					"Description",
					DesignerBPMNElement.DescriptionDomainPropertyId,
					typeof(DesignerBPMNElement.DescriptionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerBPMNElement),
					"Documentation",
					DesignerBPMNElement.DocumentationDomainPropertyId,
					typeof(DesignerBPMNElement.DocumentationPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerBPMNElement),
					"Rules",
					DesignerBPMNElement.RulesDomainPropertyId,
					typeof(DesignerBPMNElement.RulesPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerBPMNElement),
					"Connectors",
					DesignerBPMNElement.ConnectorsDomainPropertyId,
					typeof(DesignerBPMNElement.ConnectorsPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerBPMNElement),
					"Extended",
					DesignerBPMNElement.ExtendedDomainPropertyId,
					typeof(DesignerBPMNElement.ExtendedPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerBPMNElement),
					"PreviousId",
					DesignerBPMNElement.PreviousIdDomainPropertyId,
					typeof(DesignerBPMNElement.PreviousIdPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerBPMNElement),
					"NextId",
					DesignerBPMNElement.NextIdDomainPropertyId,
					typeof(DesignerBPMNElement.NextIdPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerBPMNElement),
					"InsDescription",
					DesignerBPMNElement.InsDescriptionDomainPropertyId,
					typeof(DesignerBPMNElement.InsDescriptionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerBPMNElement),
					"InsideCondition",
					DesignerBPMNElement.InsideConditionDomainPropertyId,
					typeof(DesignerBPMNElement.InsideConditionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerBPMNElement),
					"AndGuid",
					DesignerBPMNElement.AndGuidDomainPropertyId,
					typeof(DesignerBPMNElement.AndGuidPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerBPMNElement),
					"InOutProperty",
					DesignerBPMNElement.InOutPropertyDomainPropertyId,
					typeof(DesignerBPMNElement.InOutPropertyPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerBPMNElement),
					"Ciclo",
					DesignerBPMNElement.CicloDomainPropertyId,
					typeof(DesignerBPMNElement.CicloPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerBPMNElement),
					"IdActPetri",
					DesignerBPMNElement.IdActPetriDomainPropertyId,
					typeof(DesignerBPMNElement.IdActPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerBPMNElement),
					"IdSttPetri",
					DesignerBPMNElement.IdSttPetriDomainPropertyId,
					typeof(DesignerBPMNElement.IdSttPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerBPMNElement),
					"IdSubProPetri",
					DesignerBPMNElement.IdSubProPetriDomainPropertyId,
					typeof(DesignerBPMNElement.IdSubProPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerBPMNElement),
					"InputOutputIdSubprocess",
					DesignerBPMNElement.InputOutputIdSubprocessDomainPropertyId,
					typeof(DesignerBPMNElement.InputOutputIdSubprocessPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.EndEvent),
					"Name",
					EndEvent.NameDomainPropertyId,
					typeof(EndEvent.NamePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.EndEvent),
					"Description",
					EndEvent.DescriptionDomainPropertyId,
					typeof(EndEvent.DescriptionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.EndEvent),
					"Documentation",
					EndEvent.DocumentationDomainPropertyId,
					typeof(EndEvent.DocumentationPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.EndEvent),
					"Extended",
					EndEvent.ExtendedDomainPropertyId,
					typeof(EndEvent.ExtendedPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.EndEvent),
					"PreviousId",
					EndEvent.PreviousIdDomainPropertyId,
					typeof(EndEvent.PreviousIdPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.EndEvent),
					"NextId",
					EndEvent.NextIdDomainPropertyId,
					typeof(EndEvent.NextIdPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.EndEvent),
					"Identity",
					EndEvent.IdentityDomainPropertyId,
					typeof(EndEvent.IdentityPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.EndEvent),
					"IdActPetri",
					EndEvent.IdActPetriDomainPropertyId,
					typeof(EndEvent.IdActPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.EndEvent),
					"IdSttPetri",
					EndEvent.IdSttPetriDomainPropertyId,
					typeof(EndEvent.IdSttPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.EndEvent),
					"IdSubProPetri",
					EndEvent.IdSubProPetriDomainPropertyId,
					typeof(EndEvent.IdSubProPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.EndEvent),
					"IdActAutoPetri",
					EndEvent.IdActAutoPetriDomainPropertyId,
					typeof(EndEvent.IdActAutoPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.EndEvent),
					"AndGuid",
					EndEvent.AndGuidDomainPropertyId,
					typeof(EndEvent.AndGuidPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.EndEvent),
					"insideCondition",
					EndEvent.insideConditionDomainPropertyId,
					typeof(EndEvent.insideConditionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.Activities),
					"Type",
					ActivitiesBase.TypeDomainPropertyId,
					typeof(ActivitiesBase.TypePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.Activities),
					"ActivityInit",
					ActivitiesBase.ActivityInitDomainPropertyId,
					typeof(ActivitiesBase.ActivityInitPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.Activities),
					"WWFLaunch",
					ActivitiesBase.WWFLaunchDomainPropertyId,
					typeof(ActivitiesBase.WWFLaunchPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.Activities),
					"ScriptTaskDispatchers",
					ActivitiesBase.ScriptTaskDispatchersDomainPropertyId,
					typeof(ActivitiesBase.ScriptTaskDispatchersPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.Conditions),
					"Fixed",
					Conditions.FixedDomainPropertyId,
					typeof(Conditions.FixedPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.Conditions),
					"ArrowDescription",
					Conditions.ArrowDescriptionDomainPropertyId,
					typeof(Conditions.ArrowDescriptionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.Conditions),
					"RulesStates",
					Conditions.RulesStatesDomainPropertyId,
					typeof(Conditions.RulesStatesPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.EndLink),
					"LinkProcessData",
					EndLink.LinkProcessDataDomainPropertyId,
					typeof(EndLink.LinkProcessDataPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.EndLink),
					"ActualConfig",
					EndLink.ActualConfigDomainPropertyId,
					typeof(EndLink.ActualConfigPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.Pools),
					"Document",
					PoolsBase.DocumentDomainPropertyId,
					typeof(PoolsBase.DocumentPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivityEvent),
					"Type",
					ActivityEvent.TypeDomainPropertyId,
					typeof(ActivityEvent.TypePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivityEvent),
					"Documentation",
					ActivityEvent.DocumentationDomainPropertyId,
					typeof(ActivityEvent.DocumentationPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivityEvent),
					"PreviousId",
					ActivityEvent.PreviousIdDomainPropertyId,
					typeof(ActivityEvent.PreviousIdPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivityEvent),
					"NextId",
					ActivityEvent.NextIdDomainPropertyId,
					typeof(ActivityEvent.NextIdPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivityEvent),
					"Identity",
					ActivityEvent.IdentityDomainPropertyId,
					typeof(ActivityEvent.IdentityPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivityEvent),
					"Name",
					ActivityEvent.NameDomainPropertyId,
					typeof(ActivityEvent.NamePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivityEvent),
					"EventDefinition",
					ActivityEvent.EventDefinitionDomainPropertyId,
					typeof(ActivityEvent.EventDefinitionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivityEvent),
					"Description",
					ActivityEvent.DescriptionDomainPropertyId,
					typeof(ActivityEvent.DescriptionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivityEvent),
					"IdActPetri",
					ActivityEvent.IdActPetriDomainPropertyId,
					typeof(ActivityEvent.IdActPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.Subprocess),
					"HasConnectionsRemoved",
					SubprocessBase.HasConnectionsRemovedDomainPropertyId,
					typeof(SubprocessBase.HasConnectionsRemovedPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.StartEventReferencesEndEvent),
					"Description",
					StartEventReferencesEndEvent.DescriptionDomainPropertyId,
					typeof(StartEventReferencesEndEvent.DescriptionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.StartEventReferencesEndEvent),
					"IdSttPetri",
					StartEventReferencesEndEvent.IdSttPetriDomainPropertyId,
					typeof(StartEventReferencesEndEvent.IdSttPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.StartEventReferencesEndEvent),
					"IdSubProPetri",
					StartEventReferencesEndEvent.IdSubProPetriDomainPropertyId,
					typeof(StartEventReferencesEndEvent.IdSubProPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.StartEventReferencesActivities),
					"Description",
					StartEventReferencesActivitiesBase.DescriptionDomainPropertyId,
					typeof(StartEventReferencesActivitiesBase.DescriptionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.StartEventReferencesActivities),
					"IdSttPetri",
					StartEventReferencesActivitiesBase.IdSttPetriDomainPropertyId,
					typeof(StartEventReferencesActivitiesBase.IdSttPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.StartEventReferencesActivities),
					"IdSubProPetri",
					StartEventReferencesActivitiesBase.IdSubProPetriDomainPropertyId,
					typeof(StartEventReferencesActivitiesBase.IdSubProPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.StartEventReferencesConditions),
					"Description",
					StartEventReferencesConditions.DescriptionDomainPropertyId,
					typeof(StartEventReferencesConditions.DescriptionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.StartEventReferencesConditions),
					"IdSttPetri",
					StartEventReferencesConditions.IdSttPetriDomainPropertyId,
					typeof(StartEventReferencesConditions.IdSttPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.StartEventReferencesConditions),
					"IdSubProPetri",
					StartEventReferencesConditions.IdSubProPetriDomainPropertyId,
					typeof(StartEventReferencesConditions.IdSubProPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesConditions),
					"Description",
					ActivitiesReferencesConditions.DescriptionDomainPropertyId,
					typeof(ActivitiesReferencesConditions.DescriptionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesConditions),
					"IdSttPetri",
					ActivitiesReferencesConditions.IdSttPetriDomainPropertyId,
					typeof(ActivitiesReferencesConditions.IdSttPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesConditions),
					"IdSubProPetri",
					ActivitiesReferencesConditions.IdSubProPetriDomainPropertyId,
					typeof(ActivitiesReferencesConditions.IdSubProPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities),
					"Description",
					ActivitiesReferencesTargetActivities.DescriptionDomainPropertyId,
					typeof(ActivitiesReferencesTargetActivities.DescriptionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities),
					"IdSttPetri",
					ActivitiesReferencesTargetActivities.IdSttPetriDomainPropertyId,
					typeof(ActivitiesReferencesTargetActivities.IdSttPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities),
					"IdSubProPetri",
					ActivitiesReferencesTargetActivities.IdSubProPetriDomainPropertyId,
					typeof(ActivitiesReferencesTargetActivities.IdSubProPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent),
					"Description",
					ActivitiesReferencesEndEvent.DescriptionDomainPropertyId,
					typeof(ActivitiesReferencesEndEvent.DescriptionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent),
					"IdSttPetri",
					ActivitiesReferencesEndEvent.IdSttPetriDomainPropertyId,
					typeof(ActivitiesReferencesEndEvent.IdSttPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent),
					"IdSubProPetri",
					ActivitiesReferencesEndEvent.IdSubProPetriDomainPropertyId,
					typeof(ActivitiesReferencesEndEvent.IdSubProPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesActivities),
					"Description",
					ConditionsReferencesActivities.DescriptionDomainPropertyId,
					typeof(ConditionsReferencesActivities.DescriptionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesActivities),
					"IdSttPetri",
					ConditionsReferencesActivities.IdSttPetriDomainPropertyId,
					typeof(ConditionsReferencesActivities.IdSttPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesActivities),
					"IdSubProPetri",
					ConditionsReferencesActivities.IdSubProPetriDomainPropertyId,
					typeof(ConditionsReferencesActivities.IdSubProPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents),
					"Description",
					ConditionsReferencesEndEvents.DescriptionDomainPropertyId,
					typeof(ConditionsReferencesEndEvents.DescriptionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents),
					"IdSttPetri",
					ConditionsReferencesEndEvents.IdSttPetriDomainPropertyId,
					typeof(ConditionsReferencesEndEvents.IdSttPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents),
					"IdSubProPetri",
					ConditionsReferencesEndEvents.IdSubProPetriDomainPropertyId,
					typeof(ConditionsReferencesEndEvents.IdSubProPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesCondition),
					"Description",
					ConditionsReferencesConditionBase.DescriptionDomainPropertyId,
					typeof(ConditionsReferencesConditionBase.DescriptionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesCondition),
					"IdSttPetri",
					ConditionsReferencesConditionBase.IdSttPetriDomainPropertyId,
					typeof(ConditionsReferencesConditionBase.IdSttPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesCondition),
					"IdSubProPetri",
					ConditionsReferencesConditionBase.IdSubProPetriDomainPropertyId,
					typeof(ConditionsReferencesConditionBase.IdSubProPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesCondition),
					"SourceOrId",
					ConditionsReferencesConditionBase.SourceOrIdDomainPropertyId,
					typeof(ConditionsReferencesConditionBase.SourceOrIdPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesCondition),
					"TargetOrId",
					ConditionsReferencesConditionBase.TargetOrIdDomainPropertyId,
					typeof(ConditionsReferencesConditionBase.TargetOrIdPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesCondition),
					"IdActPetri",
					ConditionsReferencesConditionBase.IdActPetriDomainPropertyId,
					typeof(ConditionsReferencesConditionBase.IdActPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.SubprocessReferencesConditions),
					"Description",
					SubprocessReferencesConditionsBase.DescriptionDomainPropertyId,
					typeof(SubprocessReferencesConditionsBase.DescriptionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.SubprocessReferencesConditions),
					"IdSttPetri",
					SubprocessReferencesConditionsBase.IdSttPetriDomainPropertyId,
					typeof(SubprocessReferencesConditionsBase.IdSttPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.SubprocessReferencesConditions),
					"IdSubProPetri",
					SubprocessReferencesConditionsBase.IdSubProPetriDomainPropertyId,
					typeof(SubprocessReferencesConditionsBase.IdSubProPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.SubprocessReferencesActivities),
					"Description",
					SubprocessReferencesActivitiesBase.DescriptionDomainPropertyId,
					typeof(SubprocessReferencesActivitiesBase.DescriptionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.SubprocessReferencesActivities),
					"IdSttPetri",
					SubprocessReferencesActivitiesBase.IdSttPetriDomainPropertyId,
					typeof(SubprocessReferencesActivitiesBase.IdSttPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.SubprocessReferencesActivities),
					"IdSubProPetri",
					SubprocessReferencesActivitiesBase.IdSubProPetriDomainPropertyId,
					typeof(SubprocessReferencesActivitiesBase.IdSubProPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions),
					"Description",
					ConditionsReferencesSubproConditionsBase.DescriptionDomainPropertyId,
					typeof(ConditionsReferencesSubproConditionsBase.DescriptionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions),
					"IdSttPetri",
					ConditionsReferencesSubproConditionsBase.IdSttPetriDomainPropertyId,
					typeof(ConditionsReferencesSubproConditionsBase.IdSttPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions),
					"IdSubProPetri",
					ConditionsReferencesSubproConditionsBase.IdSubProPetriDomainPropertyId,
					typeof(ConditionsReferencesSubproConditionsBase.IdSubProPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity),
					"Description",
					ActivitiesReferencesSubproActivityBase.DescriptionDomainPropertyId,
					typeof(ActivitiesReferencesSubproActivityBase.DescriptionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity),
					"IdSttPetri",
					ActivitiesReferencesSubproActivityBase.IdSttPetriDomainPropertyId,
					typeof(ActivitiesReferencesSubproActivityBase.IdSttPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity),
					"IdSubProPetri",
					ActivitiesReferencesSubproActivityBase.IdSubProPetriDomainPropertyId,
					typeof(ActivitiesReferencesSubproActivityBase.IdSubProPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.SubprocessReferencesEndEvent),
					"Description",
					SubprocessReferencesEndEventBase.DescriptionDomainPropertyId,
					typeof(SubprocessReferencesEndEventBase.DescriptionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.SubprocessReferencesEndEvent),
					"IdSttPetri",
					SubprocessReferencesEndEventBase.IdSttPetriDomainPropertyId,
					typeof(SubprocessReferencesEndEventBase.IdSttPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.SubprocessReferencesEndEvent),
					"IdSubProPetri",
					SubprocessReferencesEndEventBase.IdSubProPetriDomainPropertyId,
					typeof(SubprocessReferencesEndEventBase.IdSubProPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess),
					"Description",
					SubprocessReferencesTargetSubprocessBase.DescriptionDomainPropertyId,
					typeof(SubprocessReferencesTargetSubprocessBase.DescriptionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess),
					"IdSttPetri",
					SubprocessReferencesTargetSubprocessBase.IdSttPetriDomainPropertyId,
					typeof(SubprocessReferencesTargetSubprocessBase.IdSttPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess),
					"IdSubProPetri",
					SubprocessReferencesTargetSubprocessBase.IdSubProPetriDomainPropertyId,
					typeof(SubprocessReferencesTargetSubprocessBase.IdSubProPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.InputEntityReferencesActivities),
					"Description",
					InputEntityReferencesActivitiesBase.DescriptionDomainPropertyId,
					typeof(InputEntityReferencesActivitiesBase.DescriptionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.InputEntityReferencesActivities),
					"IdSttPetri",
					InputEntityReferencesActivitiesBase.IdSttPetriDomainPropertyId,
					typeof(InputEntityReferencesActivitiesBase.IdSttPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.InputEntityReferencesActivities),
					"IdSubProPetri",
					InputEntityReferencesActivitiesBase.IdSubProPetriDomainPropertyId,
					typeof(InputEntityReferencesActivitiesBase.IdSubProPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity),
					"Description",
					ActivitiesReferencesOutputEntity.DescriptionDomainPropertyId,
					typeof(ActivitiesReferencesOutputEntity.DescriptionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity),
					"IdSttPetri",
					ActivitiesReferencesOutputEntity.IdSttPetriDomainPropertyId,
					typeof(ActivitiesReferencesOutputEntity.IdSttPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity),
					"IdSubProPetri",
					ActivitiesReferencesOutputEntity.IdSubProPetriDomainPropertyId,
					typeof(ActivitiesReferencesOutputEntity.IdSubProPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities),
					"Description",
					ConditionsReferencesOutputEntities.DescriptionDomainPropertyId,
					typeof(ConditionsReferencesOutputEntities.DescriptionPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities),
					"IdSttPetri",
					ConditionsReferencesOutputEntities.IdSttPetriDomainPropertyId,
					typeof(ConditionsReferencesOutputEntities.IdSttPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities),
					"IdSubProPetri",
					ConditionsReferencesOutputEntities.IdSubProPetriDomainPropertyId,
					typeof(ConditionsReferencesOutputEntities.IdSubProPetriPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnStartToEnd),
					"Color",
					cnnStartToEnd.ColorDomainPropertyId,
					typeof(cnnStartToEnd.ColorPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnStartToEnd),
					"DashStyle",
					cnnStartToEnd.DashStyleDomainPropertyId,
					typeof(cnnStartToEnd.DashStylePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnStartToEnd),
					"Thickness",
					cnnStartToEnd.ThicknessDomainPropertyId,
					typeof(cnnStartToEnd.ThicknessPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnStartToAct),
					"Color",
					cnnStartToActBase.ColorDomainPropertyId,
					typeof(cnnStartToActBase.ColorPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnStartToAct),
					"DashStyle",
					cnnStartToActBase.DashStyleDomainPropertyId,
					typeof(cnnStartToActBase.DashStylePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnStartToAct),
					"Thickness",
					cnnStartToActBase.ThicknessDomainPropertyId,
					typeof(cnnStartToActBase.ThicknessPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnStartToConditions),
					"Color",
					cnnStartToConditionsBase.ColorDomainPropertyId,
					typeof(cnnStartToConditionsBase.ColorPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnStartToConditions),
					"DashStyle",
					cnnStartToConditionsBase.DashStyleDomainPropertyId,
					typeof(cnnStartToConditionsBase.DashStylePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnStartToConditions),
					"Thickness",
					cnnStartToConditionsBase.ThicknessDomainPropertyId,
					typeof(cnnStartToConditionsBase.ThicknessPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnActToAct),
					"Color",
					cnnActToActBase.ColorDomainPropertyId,
					typeof(cnnActToActBase.ColorPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnActToAct),
					"DashStyle",
					cnnActToActBase.DashStyleDomainPropertyId,
					typeof(cnnActToActBase.DashStylePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnActToAct),
					"Thickness",
					cnnActToActBase.ThicknessDomainPropertyId,
					typeof(cnnActToActBase.ThicknessPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnActToEnd),
					"Color",
					cnnActToEnd.ColorDomainPropertyId,
					typeof(cnnActToEnd.ColorPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnActToEnd),
					"DashStyle",
					cnnActToEnd.DashStyleDomainPropertyId,
					typeof(cnnActToEnd.DashStylePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnActToEnd),
					"Thickness",
					cnnActToEnd.ThicknessDomainPropertyId,
					typeof(cnnActToEnd.ThicknessPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnActToConditions),
					"Color",
					cnnActToConditions.ColorDomainPropertyId,
					typeof(cnnActToConditions.ColorPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnActToConditions),
					"DashStyle",
					cnnActToConditions.DashStyleDomainPropertyId,
					typeof(cnnActToConditions.DashStylePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnActToConditions),
					"Thickness",
					cnnActToConditions.ThicknessDomainPropertyId,
					typeof(cnnActToConditions.ThicknessPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnConditionToAct),
					"Color",
					cnnConditionToAct.ColorDomainPropertyId,
					typeof(cnnConditionToAct.ColorPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnConditionToAct),
					"DashStyle",
					cnnConditionToAct.DashStyleDomainPropertyId,
					typeof(cnnConditionToAct.DashStylePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnConditionToAct),
					"Thickness",
					cnnConditionToAct.ThicknessDomainPropertyId,
					typeof(cnnConditionToAct.ThicknessPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnConditionToEnd),
					"Color",
					cnnConditionToEnd.ColorDomainPropertyId,
					typeof(cnnConditionToEnd.ColorPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnConditionToEnd),
					"DashStyle",
					cnnConditionToEnd.DashStyleDomainPropertyId,
					typeof(cnnConditionToEnd.DashStylePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnConditionToEnd),
					"Thickness",
					cnnConditionToEnd.ThicknessDomainPropertyId,
					typeof(cnnConditionToEnd.ThicknessPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnActEventToActEvent),
					"Color",
					cnnActEventToActEvent.ColorDomainPropertyId,
					typeof(cnnActEventToActEvent.ColorPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnActEventToActEvent),
					"DashStyle",
					cnnActEventToActEvent.DashStyleDomainPropertyId,
					typeof(cnnActEventToActEvent.DashStylePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnActEventToActEvent),
					"Thickness",
					cnnActEventToActEvent.ThicknessDomainPropertyId,
					typeof(cnnActEventToActEvent.ThicknessPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.CnnConditionToCondition),
					"Color",
					CnnConditionToConditionBase.ColorDomainPropertyId,
					typeof(CnnConditionToConditionBase.ColorPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.CnnConditionToCondition),
					"DashStyle",
					CnnConditionToConditionBase.DashStyleDomainPropertyId,
					typeof(CnnConditionToConditionBase.DashStylePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.CnnConditionToCondition),
					"Thickness",
					CnnConditionToConditionBase.ThicknessDomainPropertyId,
					typeof(CnnConditionToConditionBase.ThicknessPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnInputEntityToActivity),
					"Color",
					cnnInputEntityToActivityBase.ColorDomainPropertyId,
					typeof(cnnInputEntityToActivityBase.ColorPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnInputEntityToActivity),
					"DashStyle",
					cnnInputEntityToActivityBase.DashStyleDomainPropertyId,
					typeof(cnnInputEntityToActivityBase.DashStylePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnInputEntityToActivity),
					"Thickness",
					cnnInputEntityToActivityBase.ThicknessDomainPropertyId,
					typeof(cnnInputEntityToActivityBase.ThicknessPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnActivityToOutputEntity),
					"Color",
					cnnActivityToOutputEntityBase.ColorDomainPropertyId,
					typeof(cnnActivityToOutputEntityBase.ColorPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnActivityToOutputEntity),
					"DashStyle",
					cnnActivityToOutputEntityBase.DashStyleDomainPropertyId,
					typeof(cnnActivityToOutputEntityBase.DashStylePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnActivityToOutputEntity),
					"Thickness",
					cnnActivityToOutputEntityBase.ThicknessDomainPropertyId,
					typeof(cnnActivityToOutputEntityBase.ThicknessPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnSubprocess),
					"Color",
					cnnSubprocessBase.ColorDomainPropertyId,
					typeof(cnnSubprocessBase.ColorPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnSubprocess),
					"DashStyle",
					cnnSubprocessBase.DashStyleDomainPropertyId,
					typeof(cnnSubprocessBase.DashStylePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnSubprocess),
					"Thickness",
					cnnSubprocessBase.ThicknessDomainPropertyId,
					typeof(cnnSubprocessBase.ThicknessPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnConditionToOutputEntity),
					"Color",
					cnnConditionToOutputEntity.ColorDomainPropertyId,
					typeof(cnnConditionToOutputEntity.ColorPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnConditionToOutputEntity),
					"DashStyle",
					cnnConditionToOutputEntity.DashStyleDomainPropertyId,
					typeof(cnnConditionToOutputEntity.DashStylePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.cnnConditionToOutputEntity),
					"Thickness",
					cnnConditionToOutputEntity.ThicknessDomainPropertyId,
					typeof(cnnConditionToOutputEntity.ThicknessPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivityComShape),
					"FillColor",
					ActivityComShapeBase.FillColorDomainPropertyId,
					typeof(ActivityComShapeBase.FillColorPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivityComShape),
					"OutlineColor",
					ActivityComShapeBase.OutlineColorDomainPropertyId,
					typeof(ActivityComShapeBase.OutlineColorPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivityFlowShape),
					"FillColor",
					ActivityFlowShapeBase.FillColorDomainPropertyId,
					typeof(ActivityFlowShapeBase.FillColorPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivityFlowShape),
					"OutlineColor",
					ActivityFlowShapeBase.OutlineColorDomainPropertyId,
					typeof(ActivityFlowShapeBase.OutlineColorPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.SubprocessShape),
					"FillColor",
					SubprocessShapeBase.FillColorDomainPropertyId,
					typeof(SubprocessShapeBase.FillColorPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.SubprocessShape),
					"OutlineColor",
					SubprocessShapeBase.OutlineColorDomainPropertyId,
					typeof(SubprocessShapeBase.OutlineColorPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivityEventComponente),
					"OutlineColor",
					ActivityEventComponente.OutlineColorDomainPropertyId,
					typeof(ActivityEventComponente.OutlineColorPropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivityEventComponente),
					"OutlineDashStyle",
					ActivityEventComponente.OutlineDashStyleDomainPropertyId,
					typeof(ActivityEventComponente.OutlineDashStylePropertyHandler)),
				new DomainMemberInfo(
					typeof(global::Jalrevik.TeldeRa.ActivityEventComponente),
					"OutlineThickness",
					ActivityEventComponente.OutlineThicknessDomainPropertyId,
					typeof(ActivityEventComponente.OutlineThicknessPropertyHandler)),
			};
		}
		#endregion

		#region Domain Role reflection

		/// <summary>
		/// Names the two role players of every relationship. Each relationship type from
		/// StartEventReferencesEndEvent to ConditionsReferencesOutputEntities has exactly two
		/// entries, and each entry pairs a role name with its DomainRoleId constant. Role names are
		/// used exactly as written, for example Condition and Activitite for
		/// ConditionsReferencesActivities, SourceActivities and TargetActivities for
		/// ActivitiesReferencesTargetActivities, and ConditionSubpro and SubproCondition for
		/// ConditionsReferencesSubproConditions.
		/// </summary>
		protected sealed override DomainRolePlayerInfo[] GetGeneratedDomainRoles()
		{
			// The 22 relationships appear in the same order as in createElementLinkMap, so map
			// number n lines up with entries 2n and 2n+1 here. For example, number 9,
			// DesignerModelHasPools, is entries 18 and 19, with the roles DesignerModel and Pools.
			// No code relies on this alignment, but it makes the two lists easy to compare. A new
			// relationship needs its pair of entries here, a map number and a switch case in
			// CreateElementLink.
			return new DomainRolePlayerInfo[]
			{
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.StartEventReferencesEndEvent),
					"StartEvent",
					StartEventReferencesEndEvent.StartEventDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.StartEventReferencesEndEvent),
					"EndEvent",
					StartEventReferencesEndEvent.EndEventDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.StartEventReferencesActivities),
					"StartEvent",
					StartEventReferencesActivitiesBase.StartEventDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.StartEventReferencesActivities),
					"Activities",
					StartEventReferencesActivitiesBase.ActivitiesDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.StartEventReferencesConditions),
					"StartEvent",
					StartEventReferencesConditions.StartEventDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.StartEventReferencesConditions),
					"Conditions",
					StartEventReferencesConditions.ConditionsDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesConditions),
					"Activities",
					ActivitiesReferencesConditions.ActivitiesDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesConditions),
					"Conditions",
					ActivitiesReferencesConditions.ConditionsDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities),
					"SourceActivities",
					ActivitiesReferencesTargetActivities.SourceActivitiesDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities),
					"TargetActivities",
					ActivitiesReferencesTargetActivities.TargetActivitiesDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent),
					"Activities",
					ActivitiesReferencesEndEvent.ActivitiesDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent),
					"EndEvent",
					ActivitiesReferencesEndEvent.EndEventDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesActivities),
					"Condition",
					ConditionsReferencesActivities.ConditionDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesActivities),
					"Activitite",
					ConditionsReferencesActivities.ActivititeDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents),
					"Conditions",
					ConditionsReferencesEndEvents.ConditionsDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents),
					"EndEvent",
					ConditionsReferencesEndEvents.EndEventDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents),
					"Activities",
					ActivitiesHasActivityEvents.ActivitiesDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents),
					"ActivityEvent",
					ActivitiesHasActivityEvents.ActivityEventDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerModelHasPools),
					"DesignerModel",
					DesignerModelHasPools.DesignerModelDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.DesignerModelHasPools),
					"Pools",
					DesignerModelHasPools.PoolsDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.PoolsHasDesignerBPMNElements),
					"Pools",
					PoolsHasDesignerBPMNElements.PoolsDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.PoolsHasDesignerBPMNElements),
					"DesignerBPMNElement",
					PoolsHasDesignerBPMNElements.DesignerBPMNElementDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.PoolsHasEndEvents),
					"Pools",
					PoolsHasEndEvents.PoolsDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.PoolsHasEndEvents),
					"EndEvent",
					PoolsHasEndEvents.EndEventDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesCondition),
					"SourceConditions",
					ConditionsReferencesConditionBase.SourceConditionsDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesCondition),
					"TargetConditions",
					ConditionsReferencesConditionBase.TargetConditionsDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.SubprocessReferencesConditions),
					"Subprocess",
					SubprocessReferencesConditionsBase.SubprocessDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.SubprocessReferencesConditions),
					"Conditions",
					SubprocessReferencesConditionsBase.ConditionsDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.SubprocessReferencesActivities),
					"Subprocess",
					SubprocessReferencesActivitiesBase.SubprocessDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.SubprocessReferencesActivities),
					"Activities",
					SubprocessReferencesActivitiesBase.ActivitiesDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions),
					"ConditionSubpro",
					ConditionsReferencesSubproConditionsBase.ConditionSubproDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions),
					"SubproCondition",
					ConditionsReferencesSubproConditionsBase.SubproConditionDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity),
					"ActSubpro",
					ActivitiesReferencesSubproActivityBase.ActSubproDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity),
					"SubproActivity",
					ActivitiesReferencesSubproActivityBase.SubproActivityDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.SubprocessReferencesEndEvent),
					"Subprocess",
					SubprocessReferencesEndEventBase.SubprocessDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.SubprocessReferencesEndEvent),
					"EndEvent",
					SubprocessReferencesEndEventBase.EndEventDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess),
					"SourceSubprocess",
					SubprocessReferencesTargetSubprocessBase.SourceSubprocessDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess),
					"TargetSubprocess",
					SubprocessReferencesTargetSubprocessBase.TargetSubprocessDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.InputEntityReferencesActivities),
					"InputEntity",
					InputEntityReferencesActivitiesBase.InputEntityDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.InputEntityReferencesActivities),
					"Activities",
					InputEntityReferencesActivitiesBase.ActivitiesDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity),
					"Activities",
					ActivitiesReferencesOutputEntity.ActivitiesDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity),
					"OutputEntity",
					ActivitiesReferencesOutputEntity.OutputEntityDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities),
					"Conditions",
					ConditionsReferencesOutputEntities.ConditionsDomainRoleId),
				new DomainRolePlayerInfo(
					typeof(global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities),
					"OutputEntity",
					ConditionsReferencesOutputEntities.OutputEntityDomainRoleId),
			};
		}
		#endregion
		#region Factory methods

		/// <summary>
		/// Creates plain model elements, the diagram, connectors and shapes. It maps elementType to
		/// a fixed number, then constructs that exact class with the given partition and property
		/// assignments. The lookup uses the exact Type, so a subclass, a relationship class or any
		/// type missing from the map is rejected rather than matched to a base.
		/// DesignerBPMNElement, StartEvent, EndEvent, Conditions, ActivityEvent,
		/// ActivityEventComponente and the rule classes appear in GetGeneratedDomainModelTypes but
		/// have no number here, so this method cannot create them.
		/// </summary>
		public sealed override ModelElement CreateElement(Partition partition, Type elementType, PropertyAssignment[] propertyAssignments)
		{
			// Only elementType is checked up front. A null key would make the dictionary lookup
			// throw in any case, but this check reports the correct parameter name. partition and
			// propertyAssignments are passed on without any check.
			if (elementType == null) throw new ArgumentNullException("elementType");
			// The map is static, so the first call from any instance, for any store, fills it and
			// every later call reuses it.
			if (createElementMap == null)
			{
				// Initial capacity 56 leaves room for the 50 entries added below, so filling the
				// map does not make it resize.
				createElementMap = new Dictionary<Type, int>(56);
				// Numbers 0 to 14 cover DesignerModel through OutputEntity. Each number must equal
				// the case label below that constructs the same class; the numbers have no meaning
				// beyond that pairing.
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.DesignerModel), 0);
				// Activities is 1. ActivityEvent, which Activities is tied to through
				// ActivitiesHasActivityEvents, has no number and cannot be built by this method.
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.Activities), 1);
				// StartNormal and StartLink take 2 and 3. StartEvent, which plays a role in three
				// relationships, is not a key here.
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.StartNormal), 2);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.StartLink), 3);
				// EndLink and EndTerminate take 4 and 5. EndEvent, which has property entries of
				// its own above, has no number.
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.EndLink), 4);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.EndTerminate), 5);
				// ConditionAND and ConditionOR take 6 and 7. Conditions, whose Fixed,
				// ArrowDescription and RulesStates properties are described above, is not a key.
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.ConditionAND), 6);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.ConditionOR), 7);
				// Pools is 8. The DesignerModelHasPools link between a model and its pools is
				// created through CreateElementLink, not here.
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.Pools), 8);
				// The three intermediate event classes take 9, 10 and 11, in the same order as in
				// the type list.
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.EventIntermediateRULE), 9);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.EventIntermediateMSG), 10);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.EventIntermediateMAIL), 11);
				// Subprocess is 12. Its HasConnectionsRemoved property is registered through
				// SubprocessBase in the property table.
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.Subprocess), 12);
				// InputEntity and OutputEntity, at 13 and 14, close the model element range.
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.InputEntity), 13);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.OutputEntity), 14);
				// 15 is TeldeRaDiagram. The diagram is created through the same method and the
				// same switch as model elements.
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.TeldeRaDiagram), 15);
				// 16 to 35 are the cnn connector classes, in the same order as in
				// GetGeneratedDomainModelTypes.
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.cnnStartToEnd), 16);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.cnnStartToAct), 17);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.cnnStartToConditions), 18);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.cnnActToAct), 19);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.cnnActToEnd), 20);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.cnnActToConditions), 21);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.cnnConditionToAct), 22);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.cnnConditionToEnd), 23);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.cnnActEventToActEvent), 24);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.CnnConditionToCondition), 25);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.cnnSubproToCondition), 26);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.cnnSubproToActivity), 27);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.cnnActivityToSubpro), 28);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.cnnConditionToSubpro), 29);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.cnnSubproToEnd), 30);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.cnnSubproToSubpro), 31);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.cnnInputEntityToActivity), 32);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.cnnActivityToOutputEntity), 33);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.cnnSubprocess), 34);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.cnnConditionToOutputEntity), 35);
				// 36 to 49 cover PoolSwin and the classes listed after it. ActivityEventComponente
				// from the type list is left out, so it has no number.
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.PoolSwin), 36);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.ActivityComShape), 37);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.ActivityFlowShape), 38);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.SubprocessShape), 39);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.ANDShape), 40);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.ORShape), 41);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.StartNormalShape), 42);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.StartLinkShape), 43);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.EndLinkShape), 44);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.EndTerminateShape), 45);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.InputEntityShape), 46);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.OutputEntityShape), 47);
				// EventInterRULE and EventInterMSG take the last two numbers. A new creatable
				// class would take 50, and it would need a case 50 in the switch below.
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.EventInterRULE), 48);
				createElementMap.Add(typeof(global::Jalrevik.TeldeRa.EventInterMSG), 49);
			}
			// index receives the map's number for elementType. It only chooses the switch case.
			int index;
			// For example, typeof(StartEvent) is not a key, so TryGetValue returns false and the
			// method throws before anything is constructed.
			if (!createElementMap.TryGetValue(elementType, out index))
			{
				// The only format argument is the rejected type's short Name, without its
				// namespace, for example "StartEvent".
				object[] args = new object[] { elementType.Name };
				// The template is read from the resource key UnrecognizedElementType through
				// SingletonResourceManager and formatted with CurrentCulture. If that key is
				// absent from the resources named by ResourceBaseName, GetString returns null and
				// string.Format throws ArgumentNullException instead of the intended message.
				string message = string.Format(CultureInfo.CurrentCulture, SingletonResourceManager.GetString("UnrecognizedElementType"), args);
				// The ArgumentException names elementType as the bad parameter. At this point
				// nothing has been added to the partition.
				throw new ArgumentException(message, "elementType");
			}
			// Each case constructs exactly one class. Cases and map numbers are kept in step by
			// hand.
			switch (index)
			{
				// For example, CreateElement(p, typeof(DesignerModel), pa) finds 0 and returns a
				// new DesignerModel built in partition p with assignments pa.
				case 0:
					return new global::Jalrevik.TeldeRa.DesignerModel(partition, propertyAssignments);
				case 1:
					return new global::Jalrevik.TeldeRa.Activities(partition, propertyAssignments);
				case 2:
					return new global::Jalrevik.TeldeRa.StartNormal(partition, propertyAssignments);
				case 3:
					return new global::Jalrevik.TeldeRa.StartLink(partition, propertyAssignments);
				case 4:
					return new global::Jalrevik.TeldeRa.EndLink(partition, propertyAssignments);
				case 5:
					return new global::Jalrevik.TeldeRa.EndTerminate(partition, propertyAssignments);
				// ConditionAND at 6, like every case here, passes partition and
				// propertyAssignments to the class's constructor unchanged.
				case 6:
					return new global::Jalrevik.TeldeRa.ConditionAND(partition, propertyAssignments);
				case 7:
					return new global::Jalrevik.TeldeRa.ConditionOR(partition, propertyAssignments);
				case 8:
					return new global::Jalrevik.TeldeRa.Pools(partition, propertyAssignments);
				case 9:
					return new global::Jalrevik.TeldeRa.EventIntermediateRULE(partition, propertyAssignments);
				case 10:
					return new global::Jalrevik.TeldeRa.EventIntermediateMSG(partition, propertyAssignments);
				case 11:
					return new global::Jalrevik.TeldeRa.EventIntermediateMAIL(partition, propertyAssignments);
				// Subprocess at 12 is built the same way. Its links to conditions, activities, end
				// events and other subprocesses are separate relationships created through
				// CreateElementLink.
				case 12:
					return new global::Jalrevik.TeldeRa.Subprocess(partition, propertyAssignments);
				case 13:
					return new global::Jalrevik.TeldeRa.InputEntity(partition, propertyAssignments);
				case 14:
					return new global::Jalrevik.TeldeRa.OutputEntity(partition, propertyAssignments);
				// The diagram receives the same two arguments as any model element.
				case 15:
					return new global::Jalrevik.TeldeRa.TeldeRaDiagram(partition, propertyAssignments);
				// Connectors from here to case 35 are constructed with property assignments only.
				// Unlike CreateElementLink, no role assignments are passed to them.
				case 16:
					return new global::Jalrevik.TeldeRa.cnnStartToEnd(partition, propertyAssignments);
				case 17:
					return new global::Jalrevik.TeldeRa.cnnStartToAct(partition, propertyAssignments);
				case 18:
					return new global::Jalrevik.TeldeRa.cnnStartToConditions(partition, propertyAssignments);
				case 19:
					return new global::Jalrevik.TeldeRa.cnnActToAct(partition, propertyAssignments);
				case 20:
					return new global::Jalrevik.TeldeRa.cnnActToEnd(partition, propertyAssignments);
				case 21:
					return new global::Jalrevik.TeldeRa.cnnActToConditions(partition, propertyAssignments);
				case 22:
					return new global::Jalrevik.TeldeRa.cnnConditionToAct(partition, propertyAssignments);
				case 23:
					return new global::Jalrevik.TeldeRa.cnnConditionToEnd(partition, propertyAssignments);
				case 24:
					return new global::Jalrevik.TeldeRa.cnnActEventToActEvent(partition, propertyAssignments);
				case 25:
					return new global::Jalrevik.TeldeRa.CnnConditionToCondition(partition, propertyAssignments);
				case 26:
					return new global::Jalrevik.TeldeRa.cnnSubproToCondition(partition, propertyAssignments);
				case 27:
					return new global::Jalrevik.TeldeRa.cnnSubproToActivity(partition, propertyAssignments);
				case 28:
					return new global::Jalrevik.TeldeRa.cnnActivityToSubpro(partition, propertyAssignments);
				case 29:
					return new global::Jalrevik.TeldeRa.cnnConditionToSubpro(partition, propertyAssignments);
				case 30:
					return new global::Jalrevik.TeldeRa.cnnSubproToEnd(partition, propertyAssignments);
				case 31:
					return new global::Jalrevik.TeldeRa.cnnSubproToSubpro(partition, propertyAssignments);
				case 32:
					return new global::Jalrevik.TeldeRa.cnnInputEntityToActivity(partition, propertyAssignments);
				case 33:
					return new global::Jalrevik.TeldeRa.cnnActivityToOutputEntity(partition, propertyAssignments);
				case 34:
					return new global::Jalrevik.TeldeRa.cnnSubprocess(partition, propertyAssignments);
				case 35:
					return new global::Jalrevik.TeldeRa.cnnConditionToOutputEntity(partition, propertyAssignments);
				// Cases 36 to 49 build PoolSwin and the classes listed after it.
				case 36:
					return new global::Jalrevik.TeldeRa.PoolSwin(partition, propertyAssignments);
				case 37:
					return new global::Jalrevik.TeldeRa.ActivityComShape(partition, propertyAssignments);
				case 38:
					return new global::Jalrevik.TeldeRa.ActivityFlowShape(partition, propertyAssignments);
				case 39:
					return new global::Jalrevik.TeldeRa.SubprocessShape(partition, propertyAssignments);
				case 40:
					return new global::Jalrevik.TeldeRa.ANDShape(partition, propertyAssignments);
				case 41:
					return new global::Jalrevik.TeldeRa.ORShape(partition, propertyAssignments);
				case 42:
					return new global::Jalrevik.TeldeRa.StartNormalShape(partition, propertyAssignments);
				case 43:
					return new global::Jalrevik.TeldeRa.StartLinkShape(partition, propertyAssignments);
				case 44:
					return new global::Jalrevik.TeldeRa.EndLinkShape(partition, propertyAssignments);
				case 45:
					return new global::Jalrevik.TeldeRa.EndTerminateShape(partition, propertyAssignments);
				case 46:
					return new global::Jalrevik.TeldeRa.InputEntityShape(partition, propertyAssignments);
				case 47:
					return new global::Jalrevik.TeldeRa.OutputEntityShape(partition, propertyAssignments);
				// EventInterRULE at 48 and EventInterMSG at 49 are the last cases, matching the
				// last map entries.
				case 48:
					return new global::Jalrevik.TeldeRa.EventInterRULE(partition, propertyAssignments);
				case 49:
					return new global::Jalrevik.TeldeRa.EventInterMSG(partition, propertyAssignments);
				// A map number that has no case of its own ends here, and the caller gets null
				// rather than an exception.
				default:
					return null;
			}
		}
		/// <summary>
		/// Creates relationship instances. It works like CreateElement, but with its own map of the
		/// 22 relationship types, and it passes roleAssignments, which name the role players, to
		/// each constructor. A relationship type passed to CreateElement, or an element type passed
		/// here, is not a key in the map that method consults, so it throws ArgumentException.
		/// </summary>
		public sealed override ElementLink CreateElementLink(Partition partition, Type elementLinkType, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
		{
			// Both null checks run before the map is touched, so a null argument fails even on the
			// very first call, without building the map.
			if (elementLinkType == null) throw new ArgumentNullException("elementLinkType");
			// roleAssignments must not be null. propertyAssignments is passed on unchecked, and
			// every relationship constructor receives both arrays.
			if (roleAssignments == null) throw new ArgumentNullException("roleAssignments");
			// Built once on first use and kept in a static field, as createElementMap is.
			if (createElementLinkMap == null)
			{
				// Capacity 22 equals the number of entries added below.
				createElementLinkMap = new Dictionary<Type, int>(22);
				// Numbers follow the relationship order of GetGeneratedDomainModelTypes and of the
				// role table: StartEventReferencesEndEvent is 0 and
				// ConditionsReferencesOutputEntities is 21.
				createElementLinkMap.Add(typeof(global::Jalrevik.TeldeRa.StartEventReferencesEndEvent), 0);
				createElementLinkMap.Add(typeof(global::Jalrevik.TeldeRa.StartEventReferencesActivities), 1);
				createElementLinkMap.Add(typeof(global::Jalrevik.TeldeRa.StartEventReferencesConditions), 2);
				createElementLinkMap.Add(typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesConditions), 3);
				// ActivitiesReferencesTargetActivities at 4 joins two Activities roles, named
				// SourceActivities and TargetActivities in the role table.
				createElementLinkMap.Add(typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities), 4);
				createElementLinkMap.Add(typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent), 5);
				createElementLinkMap.Add(typeof(global::Jalrevik.TeldeRa.ConditionsReferencesActivities), 6);
				createElementLinkMap.Add(typeof(global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents), 7);
				createElementLinkMap.Add(typeof(global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents), 8);
				// Numbers 8 to 11 are the four relationships named with Has:
				// ActivitiesHasActivityEvents, DesignerModelHasPools, PoolsHasDesignerBPMNElements
				// and PoolsHasEndEvents. None of them has entries in the property table.
				createElementLinkMap.Add(typeof(global::Jalrevik.TeldeRa.DesignerModelHasPools), 9);
				createElementLinkMap.Add(typeof(global::Jalrevik.TeldeRa.PoolsHasDesignerBPMNElements), 10);
				createElementLinkMap.Add(typeof(global::Jalrevik.TeldeRa.PoolsHasEndEvents), 11);
				// ConditionsReferencesCondition at 12 uses the roles SourceConditions and
				// TargetConditions and is the relationship with the extra SourceOrId, TargetOrId
				// and IdActPetri properties.
				createElementLinkMap.Add(typeof(global::Jalrevik.TeldeRa.ConditionsReferencesCondition), 12);
				createElementLinkMap.Add(typeof(global::Jalrevik.TeldeRa.SubprocessReferencesConditions), 13);
				createElementLinkMap.Add(typeof(global::Jalrevik.TeldeRa.SubprocessReferencesActivities), 14);
				createElementLinkMap.Add(typeof(global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions), 15);
				createElementLinkMap.Add(typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity), 16);
				createElementLinkMap.Add(typeof(global::Jalrevik.TeldeRa.SubprocessReferencesEndEvent), 17);
				// SubprocessReferencesTargetSubprocess at 18 uses the roles SourceSubprocess and
				// TargetSubprocess.
				createElementLinkMap.Add(typeof(global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess), 18);
				createElementLinkMap.Add(typeof(global::Jalrevik.TeldeRa.InputEntityReferencesActivities), 19);
				createElementLinkMap.Add(typeof(global::Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity), 20);
				createElementLinkMap.Add(typeof(global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities), 21);
			}
			// As in CreateElement, index only chooses the switch case.
			int index;
			// For example, typeof(cnnActToAct) is key 19 in createElementMap but not a key here,
			// so this lookup returns false and the call throws.
			if (!createElementLinkMap.TryGetValue(elementLinkType, out index))
			{
				// Only the link type's short Name goes into the message.
				object[] args = new object[] { elementLinkType.Name };
				// Uses the key UnrecognizedElementLinkType, which is separate from the element
				// key, so both keys have to exist in the resources for either message to format.
				string message = string.Format(CultureInfo.CurrentCulture, SingletonResourceManager.GetString("UnrecognizedElementLinkType"), args);
				throw new ArgumentException(message, "elementLinkType");
			}
			// Cases 0 to 21 match the map numbers one for one.
			switch (index)
			{
				// For example, index 0 builds StartEventReferencesEndEvent in the given partition
				// from the role and property assignments exactly as passed in.
				case 0:
					return new global::Jalrevik.TeldeRa.StartEventReferencesEndEvent(partition, roleAssignments, propertyAssignments);
				case 1:
					return new global::Jalrevik.TeldeRa.StartEventReferencesActivities(partition, roleAssignments, propertyAssignments);
				case 2:
					return new global::Jalrevik.TeldeRa.StartEventReferencesConditions(partition, roleAssignments, propertyAssignments);
				case 3:
					return new global::Jalrevik.TeldeRa.ActivitiesReferencesConditions(partition, roleAssignments, propertyAssignments);
				case 4:
					return new global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities(partition, roleAssignments, propertyAssignments);
				case 5:
					return new global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent(partition, roleAssignments, propertyAssignments);
				case 6:
					return new global::Jalrevik.TeldeRa.ConditionsReferencesActivities(partition, roleAssignments, propertyAssignments);
				case 7:
					return new global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents(partition, roleAssignments, propertyAssignments);
				// ActivitiesHasActivityEvents at 8 is built the same way as the Reference
				// relationships; the switch treats all relationships alike.
				case 8:
					return new global::Jalrevik.TeldeRa.ActivitiesHasActivityEvents(partition, roleAssignments, propertyAssignments);
				case 9:
					return new global::Jalrevik.TeldeRa.DesignerModelHasPools(partition, roleAssignments, propertyAssignments);
				case 10:
					return new global::Jalrevik.TeldeRa.PoolsHasDesignerBPMNElements(partition, roleAssignments, propertyAssignments);
				case 11:
					return new global::Jalrevik.TeldeRa.PoolsHasEndEvents(partition, roleAssignments, propertyAssignments);
				case 12:
					// ConditionsReferencesCondition is built here like the others; its extra
					// properties come only from propertyAssignments, if the caller supplies them.
					return new global::Jalrevik.TeldeRa.ConditionsReferencesCondition(partition, roleAssignments, propertyAssignments);
				case 13:
					return new global::Jalrevik.TeldeRa.SubprocessReferencesConditions(partition, roleAssignments, propertyAssignments);
				case 14:
					return new global::Jalrevik.TeldeRa.SubprocessReferencesActivities(partition, roleAssignments, propertyAssignments);
				case 15:
					return new global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions(partition, roleAssignments, propertyAssignments);
				case 16:
					return new global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity(partition, roleAssignments, propertyAssignments);
				case 17:
					return new global::Jalrevik.TeldeRa.SubprocessReferencesEndEvent(partition, roleAssignments, propertyAssignments);
				case 18:
					return new global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess(partition, roleAssignments, propertyAssignments);
				case 19:
					return new global::Jalrevik.TeldeRa.InputEntityReferencesActivities(partition, roleAssignments, propertyAssignments);
				case 20:
					return new global::Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity(partition, roleAssignments, propertyAssignments);
				case 21:
					return new global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities(partition, roleAssignments, propertyAssignments);
				// As in CreateElement, a map number without a case returns null.
				default:
					return null;
			}
		}
		#endregion
		#region Factory context and maps

		/// <summary>
		/// Both maps are static, so they are shared by every TeldeRaDomainModel instance and every
		/// store in the process. They are filled once and never cleared.
		/// </summary>
		private static Dictionary<Type, int> createElementMap;
		/// <summary>
		/// Its keys are relationship types only. Element, diagram, connector and shape types are
		/// keys of createElementMap, and no type is a key of both maps.
		/// </summary>
		private static Dictionary<Type, int> createElementLinkMap;
		#endregion

		#endregion

		#region ResourceManager property

		/// <summary>
		/// Returns the same static manager as SingletonResourceManager, so every TeldeRaDomainModel
		/// instance shares one source of localized strings.
		/// </summary>
		public override global::System.Resources.ResourceManager ResourceManager
		{
			// DebuggerStepThrough makes the debugger step over this getter instead of into it.
			[DebuggerStepThrough]
			get
			{
				// Reading this property creates the shared manager on first use, through
				// SingletonResourceManager.
				return SingletonResourceManager;
			}
		}

		#endregion
		/// <summary>
		/// The GUID that represents this domain model.
		/// </summary>
		public static readonly Guid DomainModelId = new Guid("c3a1fd3f-39e7-45d4-a20d-8b3e403569e2");

		/// <summary>
		/// The base name of the string resources for this domain model.
		/// </summary>
		public const string ResourceBaseName = "TeldeRa.GeneratedCode.DomainModelResx";

		/// <summary>
		/// Gets the <see cref="ResourceManager"/> that manages the string resources for this domain model.
		/// </summary>
		public static global::System.Resources.ResourceManager SingletonResourceManager
		{
			[DebuggerStepThrough]
			get
			{
				// The manager is created on the first read. After that, the cached instance is
				// returned to every caller, for every store.
				if (resourceManager == null)
				{
					// Strings are looked up under ResourceBaseName in the assembly that contains
					// TeldeRaDomainModel. The DisplayNameResource and DescriptionResource
					// attributes on the class name the same base string, so renaming it means
					// changing all three.
					resourceManager = new global::System.Resources.ResourceManager(ResourceBaseName, typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel).Assembly);
				}
				return resourceManager;
			}
		}
		/// <summary>
		/// Backing field for SingletonResourceManager. It is null until the first read and is never
		/// reset.
		/// </summary>
		private static global::System.Resources.ResourceManager resourceManager;

		#region Copy/Remove Closures

		/// <summary>
		/// Copy and delete requests get this model's chained filters; any other ClosureType goes to
		/// the base DomainModel. rootElements is used only in that fallback, so for copy and delete
		/// the same static filter is returned whatever elements are selected.
		/// </summary>
		public override IElementVisitorFilter GetClosureFilter(ClosureType type, ICollection<ModelElement> rootElements)
		{
			switch (type)
			{
				// Returns the cached copy chain, which is built on the first copy request.
				case ClosureType.CopyClosure:
					return TeldeRaDomainModel.CopyClosure;
				// Delete requests likewise get one cached chain, built by DeleteClosure on first
				// use.
				case ClosureType.DeleteClosure:
					return TeldeRaDomainModel.DeleteClosure;
				default:
					// Any other closure type keeps the base behaviour and receives rootElements.
					return base.GetClosureFilter(type, rootElements);
			}
		}
		/// <summary>
		/// Builds one filter chain for copy operations on first use and caches it. The chain is
		/// static, so all instances and stores share it.
		/// </summary>
		private static IElementVisitorFilter CopyClosure
		{
			get
			{
				// The chain is built only while copyClosure is still null; later reads return the
				// cached chain.
				if (copyClosure == null)
				{
		// The chain holds TeldeRaCopyClosure first and CoreDesignSurfaceCopyClosure second, so the
		// language's own copy rules and the design-surface copy rules are both consulted.
		ChainingElementVisitorFilter closures = new ChainingElementVisitorFilter();
		closures.AddFilter(new TeldeRaCopyClosure());
		closures.AddFilter(new CoreDesignSurfaceCopyClosure());
					// The field is assigned only after both filters have been added, so the filter
					// objects are created once per process.
					copyClosure = closures;
				}
				return copyClosure;
			}
		}
		/// <summary>
		/// Backing field for DeleteClosure. It holds the delete chain despite its name, and it
		/// stays null until the first delete request.
		/// </summary>
		private static IElementVisitorFilter removeClosure;
		/// <summary>
		/// Mirrors CopyClosure with the delete filters, TeldeRaDeleteClosure followed by
		/// CoreDesignSurfaceDeleteClosure. The chain is built once and shared.
		/// </summary>
		private static IElementVisitorFilter DeleteClosure
		{
			get
			{
				// This test reads removeClosure; no field here is named after the DeleteClosure
				// property.
				if (removeClosure == null)
				{
					ChainingElementVisitorFilter closures = new ChainingElementVisitorFilter();
					closures.AddFilter(new TeldeRaDeleteClosure());
					closures.AddFilter(new CoreDesignSurfaceDeleteClosure());
					removeClosure = closures;
				}
				return removeClosure;
			}
		}
		/// <summary>
		/// Backing field for CopyClosure, declared after its property. It is null until the first
		/// copy request.
		/// </summary>
		private static IElementVisitorFilter copyClosure;
		/// <summary>
		/// EnableDiagramRules Method. Calling this method instead of EnableRules is
		/// required in cases where the rules are to be executed for elements in a diagram.
		/// Certain rules, such as those on shape elements and connectors, are not enabled
		/// by default because they depend on the existence of a presentation layer and
		/// would otherwise fail if the presentation layer does not exist in a
		/// document/store.
		/// </summary>
		/// <param name="store">Store containing the model.</param>
		/// <exception cref="ArgumentNullException">Store is null.</exception>
		public static void EnableDiagramRules(Store store)
		{
			// A null store is rejected before its RuleManager is read.
			if (store == null)
				throw new ArgumentNullException("store");

			// All three calls go to this store's own RuleManager, so rules in other stores are not
			// affected.
			RuleManager ruleManager = store.RuleManager;
		// These are the three rule types listed last in GetGeneratedDomainModelTypes. This helper
		// only switches them on in the given store.
		ruleManager.EnableRule(typeof(global::Jalrevik.TeldeRa.FixUpDiagram));
		ruleManager.EnableRule(typeof(global::Jalrevik.TeldeRa.DecoratorPropertyChanged));
		ruleManager.EnableRule(typeof(global::Jalrevik.TeldeRa.ConnectorRolePlayerChanged));
		}
		
		/// <summary>
		/// DisableDiagramRules Method. Calling this method instead of DisableRules is
		/// required in cases where the rules are to be executed for elements
		/// in a diagram. Certain rules, such as those on shape elements and
		/// connectors, are not enabled by default because they depend on the
		/// existence of a presentation layer and would otherwise fail if the
		/// presentation layer does not exist in a document/store.
		/// </summary>
		/// <param name="store">Store containing the model.</param>
		/// <exception cref="ArgumentNullException">Store is null.</exception>
		public static void DisableDiagramRules(Store store)
		{
			// Same null check as EnableDiagramRules; nothing is disabled when store is null.
			if (store == null)
				throw new ArgumentNullException("store");

			// Only this store's RuleManager is changed.
			RuleManager ruleManager = store.RuleManager;
		// Disables exactly the three rules that EnableDiagramRules enables, in the same order. A
		// rule added to one helper must be added to the other.
		ruleManager.DisableRule(typeof(global::Jalrevik.TeldeRa.FixUpDiagram));
		ruleManager.DisableRule(typeof(global::Jalrevik.TeldeRa.DecoratorPropertyChanged));
		ruleManager.DisableRule(typeof(global::Jalrevik.TeldeRa.ConnectorRolePlayerChanged));
		}
		#endregion
	}
}
