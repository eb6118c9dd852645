/*
 * Builds a single list that pairs each domain class id with the serializer type used for that
 * class, and returns it as the behavior's AllSerializers. The list is held in a static field, so
 * every instance of every subclass shares it for the life of the application domain. The first
 * read of AllSerializers fills the list with 78 fixed entries and then appends whatever the
 * virtual CustomSerializerTypes returns, so a subclass extends the set by overriding that
 * property. Later reads skip the build and wrap the same list in a read-only view. The moniker
 * resolver in this namespace uses a serializer directory to look up serializers by domain class
 * id, taking their moniker tag names and qualified names while a file loads.
 */
namespace Jalrevik.TeldeRa
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Xml.Schema;
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Diagrams;
    using Microsoft.VisualStudio.Modeling.Diagrams.GraphObject;

    /// <summary>
    /// Represents the domain-specific language (DSL) serialization behavior.
    /// </summary>
    public abstract class TeldeRaSerializationBehaviorBase : DomainXmlSerializationBehavior
    {
        /// <summary>
        /// Serializer type dictionary, populated with types defined in DSL definition.
        /// </summary>
        private static List<DomainXmlSerializerDirectoryEntry> serializerTypes;

        /// <summary>
        /// Constructor.
        /// </summary>
        protected TeldeRaSerializationBehaviorBase()
        {
        }

        /// <summary>
        /// Allows subclasses to define additional serializer types. For example, by returning types defined in the parent DSL.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected virtual ReadOnlyCollection<DomainXmlSerializerDirectoryEntry> CustomSerializerTypes
        {
            // DebuggerStepThrough makes the debugger step over this getter instead of stopping
            // inside it; DebuggerBrowsable Never on the property keeps it out of debugger variable
            // windows.
            [DebuggerStepThrough]
            get
            {
                // Null here means the base type adds nothing beyond the fixed entries.
                // AllSerializers treats null as a count of zero, so overrides may return either
                // null or an empty collection to add nothing.
                return null;
            }
        }

        /// <summary>
        /// Gets a collection of serializers for this serialization behavior.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public override ReadOnlyCollection<DomainXmlSerializerDirectoryEntry> AllSerializers
        {
            // Builds the shared list on the first call and returns it on every call. Because the
            // list is static, CustomSerializerTypes is read only from whichever instance makes the
            // first call; overrides on instances that call later are never consulted.
            get
            {
                // This null test is the only guard on the build, so the list is filled exactly
                // once and never rebuilt or cleared afterwards. Every later call goes straight to
                // the return with the same contents, including the custom entries captured on the
                // first call.
                if (serializerTypes == null)
                {
                    // The virtual property is read once into a local. The count below and the
                    // AddRange at the end then work on the same collection, even if an override
                    // builds a new collection on each read.
                    ReadOnlyCollection<DomainXmlSerializerDirectoryEntry> customSerializerTypes = this.CustomSerializerTypes;
                    // Turns a null result into a count of zero. That zero keeps the capacity sum
                    // valid and stops AddRange from being called, since AddRange on a null
                    // collection would throw ArgumentNullException.
                    int customSerializerTypesCount = ((customSerializerTypes == null) ? 0 : customSerializerTypes.Count);
                	// The 78 matches the number of fixed Add calls that follow, so the capacity
                	// fits the list exactly and it never has to grow. For example, an override
                	// returning 3 entries gives a capacity of 81, and the list ends with exactly
                	// 81 items. If a fixed entry is added or removed, this constant has to change
                	// with it, or the list will either regrow or keep unused capacity.
                	serializerTypes = new List<DomainXmlSerializerDirectoryEntry>(78+customSerializerTypesCount);
                    // Each entry stores a class's DomainClassId together with a Type, not a
                    // serializer instance, so no serializer object is created here. The root model
                    // class comes first and the diagram class comes last among the fixed entries.
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DesignerModelBase.DomainClassId, typeof(DesignerModelSerializer)));
                    // Several entries use the DomainClassId of a class whose name ends in Base
                    // while naming a serializer without that suffix, as with ActivitiesBase here
                    // just below. The id is taken from whichever class declares it, and the
                    // pairing is kept exactly as written.
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DesignerBPMNElement.DomainClassId, typeof(DesignerBPMNElementSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(StartEvent.DomainClassId, typeof(StartEventSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(EndEvent.DomainClassId, typeof(EndEventSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ActivitiesBase.DomainClassId, typeof(ActivitiesSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(Conditions.DomainClassId, typeof(ConditionsSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(StartNormal.DomainClassId, typeof(StartNormalSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(StartLink.DomainClassId, typeof(StartLinkSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(EndLink.DomainClassId, typeof(EndLinkSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(EndTerminate.DomainClassId, typeof(EndTerminateSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ConditionAND.DomainClassId, typeof(ConditionANDSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ConditionOR.DomainClassId, typeof(ConditionORSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(PoolsBase.DomainClassId, typeof(PoolsSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ActivityEvent.DomainClassId, typeof(ActivityEventSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(EventIntermediateRULE.DomainClassId, typeof(EventIntermediateRULESerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(EventIntermediateMSG.DomainClassId, typeof(EventIntermediateMSGSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(EventIntermediateMAIL.DomainClassId, typeof(EventIntermediateMAILSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SubprocessBase.DomainClassId, typeof(SubprocessSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(InputEntity.DomainClassId, typeof(InputEntitySerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(OutputEntity.DomainClassId, typeof(OutputEntitySerializer)));
                    // The entries from here through the pools-to-end-events pairing all name two
                    // classes joined by References or Has. Each gets its own serializer type,
                    // separate from the serializers of the two classes it names.
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(StartEventReferencesEndEvent.DomainClassId, typeof(StartEventReferencesEndEventSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(StartEventReferencesActivitiesBase.DomainClassId, typeof(StartEventReferencesActivitiesSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(StartEventReferencesConditions.DomainClassId, typeof(StartEventReferencesConditionsSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ActivitiesReferencesConditions.DomainClassId, typeof(ActivitiesReferencesConditionsSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ActivitiesReferencesTargetActivities.DomainClassId, typeof(ActivitiesReferencesTargetActivitiesSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ActivitiesReferencesEndEvent.DomainClassId, typeof(ActivitiesReferencesEndEventSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ConditionsReferencesActivities.DomainClassId, typeof(ConditionsReferencesActivitiesSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ConditionsReferencesEndEvents.DomainClassId, typeof(ConditionsReferencesEndEventsSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ActivitiesHasActivityEvents.DomainClassId, typeof(ActivitiesHasActivityEventsSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DesignerModelHasPools.DomainClassId, typeof(DesignerModelHasPoolsSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(PoolsHasDesignerBPMNElements.DomainClassId, typeof(PoolsHasDesignerBPMNElementsSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(PoolsHasEndEvents.DomainClassId, typeof(PoolsHasEndEventsSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ConditionsReferencesConditionBase.DomainClassId, typeof(ConditionsReferencesConditionSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SubprocessReferencesConditionsBase.DomainClassId, typeof(SubprocessReferencesConditionsSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SubprocessReferencesActivitiesBase.DomainClassId, typeof(SubprocessReferencesActivitiesSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ConditionsReferencesSubproConditionsBase.DomainClassId, typeof(ConditionsReferencesSubproConditionsSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ActivitiesReferencesSubproActivityBase.DomainClassId, typeof(ActivitiesReferencesSubproActivitySerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SubprocessReferencesEndEventBase.DomainClassId, typeof(SubprocessReferencesEndEventSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SubprocessReferencesTargetSubprocessBase.DomainClassId, typeof(SubprocessReferencesTargetSubprocessSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(InputEntityReferencesActivitiesBase.DomainClassId, typeof(InputEntityReferencesActivitiesSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ActivitiesReferencesOutputEntity.DomainClassId, typeof(ActivitiesReferencesOutputEntitySerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ConditionsReferencesOutputEntities.DomainClassId, typeof(ConditionsReferencesOutputEntitiesSerializer)));
                    // The entries from here to the diagram entry name shape classes, followed by
                    // classes with the cnn prefix. They are added in the same fixed sequence on
                    // every build, so the list's order is the same across runs.
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ActivityComShapeBase.DomainClassId, typeof(ActivityComShapeSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ActivityEventComponente.DomainClassId, typeof(ActivityEventComponenteSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(PoolSwinBase.DomainClassId, typeof(PoolSwinSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(EventInterRULE.DomainClassId, typeof(EventInterRULESerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(EventInterMSG.DomainClassId, typeof(EventInterMSGSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ANDShapeBase.DomainClassId, typeof(ANDShapeSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ORShapeBase.DomainClassId, typeof(ORShapeSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(StartNormalShapeBase.DomainClassId, typeof(StartNormalShapeSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(StartLinkShapeBase.DomainClassId, typeof(StartLinkShapeSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(EndLinkShapeBase.DomainClassId, typeof(EndLinkShapeSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(EndTerminateShapeBase.DomainClassId, typeof(EndTerminateShapeSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ActivityFlowShapeBase.DomainClassId, typeof(ActivityFlowShapeSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SubprocessShapeBase.DomainClassId, typeof(SubprocessShapeSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(InputEntityShapeBase.DomainClassId, typeof(InputEntityShapeSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(OutputEntityShape.DomainClassId, typeof(OutputEntityShapeSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(cnnStartToEnd.DomainClassId, typeof(cnnStartToEndSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(cnnStartToActBase.DomainClassId, typeof(cnnStartToActSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(cnnStartToConditionsBase.DomainClassId, typeof(cnnStartToConditionsSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(cnnActToActBase.DomainClassId, typeof(cnnActToActSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(cnnActToEnd.DomainClassId, typeof(cnnActToEndSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(cnnActToConditions.DomainClassId, typeof(cnnActToConditionsSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(cnnConditionToAct.DomainClassId, typeof(cnnConditionToActSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(cnnConditionToEnd.DomainClassId, typeof(cnnConditionToEndSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(cnnActEventToActEvent.DomainClassId, typeof(cnnActEventToActEventSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(CnnConditionToConditionBase.DomainClassId, typeof(CnnConditionToConditionSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(cnnSubproToConditionBase.DomainClassId, typeof(cnnSubproToConditionSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(cnnSubproToActivityBase.DomainClassId, typeof(cnnSubproToActivitySerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(cnnActivityToSubpro.DomainClassId, typeof(cnnActivityToSubproSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(cnnConditionToSubproBase.DomainClassId, typeof(cnnConditionToSubproSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(cnnSubproToEndBase.DomainClassId, typeof(cnnSubproToEndSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(cnnSubproToSubproBase.DomainClassId, typeof(cnnSubproToSubproSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(cnnInputEntityToActivityBase.DomainClassId, typeof(cnnInputEntityToActivitySerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(cnnActivityToOutputEntityBase.DomainClassId, typeof(cnnActivityToOutputEntitySerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(cnnSubprocessBase.DomainClassId, typeof(cnnSubprocessSerializer)));
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(cnnConditionToOutputEntity.DomainClassId, typeof(cnnConditionToOutputEntitySerializer)));
                    // This is the last fixed entry and the 78th Add call, the call that the
                    // capacity constant above counts.
                    serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(TeldeRaDiagramBase.DomainClassId, typeof(TeldeRaDiagramSerializer)));
                    // A count greater than zero means the override returned a non-null, non-empty
                    // collection. Null and empty results both skip the append and leave exactly
                    // the 78 fixed entries.
                    if (customSerializerTypesCount > 0)
                    {
                        // Custom entries are appended after every fixed entry, at indices 78 and
                        // up. With 3 custom entries they sit at indices 78, 79 and 80. The
                        // collection is appended as given, with no check against ids already in
                        // the list.
                        serializerTypes.AddRange(customSerializerTypes);	
                    }
                }
                // Each call wraps the shared list in a new ReadOnlyCollection, so callers cannot
                // add or remove entries through the returned value. The wrapper is a view over the
                // static list rather than a copy, so all callers see the same entries.
                return serializerTypes.AsReadOnly();
            }
        }
    }
}
