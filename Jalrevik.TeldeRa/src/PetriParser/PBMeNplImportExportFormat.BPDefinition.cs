namespace Jalrevik.TeldeRa.PetriParser {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BPDefinition {
        
        private BPDefinitionJalrevikBPEngine jalrevikBPEngineField;
        
        private BPDefinitionProperties propertiesField;
        
        private JalrevikBPGraph jalrevikBPGraphField;
        
        private BPDefinitionPanels panelsField;
        
        private BPDefinitionReportsFilter reportsFilterField;
        
        private BPDefinitionVertical verticalField;
        
        public BPDefinitionJalrevikBPEngine JalrevikBPEngine {
            get {
                return this.jalrevikBPEngineField;
            }
            set {
                this.jalrevikBPEngineField = value;
            }
        }
        
        public BPDefinitionProperties Properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
            }
        }
        
        public JalrevikBPGraph JalrevikBPGraph {
            get {
                return this.jalrevikBPGraphField;
            }
            set {
                this.jalrevikBPGraphField = value;
            }
        }
        
        public BPDefinitionPanels Panels {
            get {
                return this.panelsField;
            }
            set {
                this.panelsField = value;
            }
        }
        
        public BPDefinitionReportsFilter ReportsFilter {
            get {
                return this.reportsFilterField;
            }
            set {
                this.reportsFilterField = value;
            }
        }
        
        public BPDefinitionVertical Vertical {
            get {
                return this.verticalField;
            }
            set {
                this.verticalField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BPDefinitionJalrevikBPEngine {
        
        private BusinessProcess businessProcessField;
        
        public BusinessProcess BusinessProcess {
            get {
                return this.businessProcessField;
            }
            set {
                this.businessProcessField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BusinessProcess {
        
        private BusinessProcessProperties propertiesField;
        
        private BusinessProcessAttributes attributesField;
        
        private BusinessProcessProfiles profilesField;
        
        private BusinessProcessActivities activitiesField;
        
        private BusinessProcessStates statesField;
        
        private BusinessProcessSubProcesses subProcessesField;
        
        public BusinessProcessProperties Properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
            }
        }
        
        public BusinessProcessAttributes Attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }
        
        public BusinessProcessProfiles Profiles {
            get {
                return this.profilesField;
            }
            set {
                this.profilesField = value;
            }
        }
        
        public BusinessProcessActivities Activities {
            get {
                return this.activitiesField;
            }
            set {
                this.activitiesField = value;
            }
        }
        
        public BusinessProcessStates States {
            get {
                return this.statesField;
            }
            set {
                this.statesField = value;
            }
        }
        
        public BusinessProcessSubProcesses SubProcesses {
            get {
                return this.subProcessesField;
            }
            set {
                this.subProcessesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BusinessProcessProperties {
        
        private string commentsField;
        
        private string authorField;
        
        private System.Xml.XmlNode synchronizeField;
        
        private Description descriptionField;
        
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        public string Author {
            get {
                return this.authorField;
            }
            set {
                this.authorField = value;
            }
        }
        
        public System.Xml.XmlNode Synchronize {
            get {
                return this.synchronizeField;
            }
            set {
                this.synchronizeField = value;
            }
        }
        
        public Description Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BusinessProcessActivities {
        
        private Activity[] activityField;
        
        [System.Xml.Serialization.XmlElementAttribute("Activity")]
        public Activity[] Activity {
            get {
                return this.activityField;
            }
            set {
                this.activityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BusinessProcessStates {
        
        private State[] stateField;
        
        [System.Xml.Serialization.XmlElementAttribute("State")]
        public State[] State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BusinessProcessSubProcesses {
        
        private SubProcess[] subProcessField;
        
        [System.Xml.Serialization.XmlElementAttribute("SubProcess")]
        public SubProcess[] SubProcess {
            get {
                return this.subProcessField;
            }
            set {
                this.subProcessField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Activity {
        
        private long subProIdField;
        
        private long actIdField;
        
        private long priorityField;
        
        private string typeField;
        
        private string executionTypeField;
        
        private long defaultDueTimeField;
        
        private string gUIDField;
        
        private string nextElemField;
        
        private string previousIdField;
        
        private string guidStateField;
        
        private ActivityPreStates preStatesField;
        
        private ActivityPosStates posStatesField;
        
        private ActivityPosSubProcesses posSubProcessesField;
        
        private ActivityEvents eventsField;
        
        private global::JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.Simulation simulationField;
        
        private Description descriptionField;
        
        private ActivityDue dueField;
        
        private ActivityInBoxConfig inBoxConfigField;
        
        private ActivityInsAttributes insAttributesField;
        
        private ExtendedPropertiesGroups extendedPropertiesGroupsField;
        
        private DeepView deepViewField;
        
        private ActivityInsDescription insDescriptionField;
        
        private global::JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.ActivityAttributes attributesField;
        
        public long SubProId {
            get {
                return this.subProIdField;
            }
            set {
                this.subProIdField = value;
            }
        }
        
        public long ActId {
            get {
                return this.actIdField;
            }
            set {
                this.actIdField = value;
            }
        }
        
        public long Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string ExecutionType {
            get {
                return this.executionTypeField;
            }
            set {
                this.executionTypeField = value;
            }
        }
        
        public long DefaultDueTime {
            get {
                return this.defaultDueTimeField;
            }
            set {
                this.defaultDueTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Guid")]
        public string GUID {
            get {
                return this.gUIDField;
            }
            set {
                this.gUIDField = value;
            }
        }
        
        public string NextElem {
            get {
                return this.nextElemField;
            }
            set {
                this.nextElemField = value;
            }
        }
        
        public string PreviousId {
            get {
                return this.previousIdField;
            }
            set {
                this.previousIdField = value;
            }
        }
        
        public string GuidState {
            get {
                return this.guidStateField;
            }
            set {
                this.guidStateField = value;
            }
        }
        
        public ActivityPreStates PreStates {
            get {
                return this.preStatesField;
            }
            set {
                this.preStatesField = value;
            }
        }
        
        public ActivityPosStates PosStates {
            get {
                return this.posStatesField;
            }
            set {
                this.posStatesField = value;
            }
        }
        
        public ActivityPosSubProcesses PosSubProcesses {
            get {
                return this.posSubProcessesField;
            }
            set {
                this.posSubProcessesField = value;
            }
        }
        
        public ActivityEvents Events {
            get {
                return this.eventsField;
            }
            set {
                this.eventsField = value;
            }
        }
        
        public global::JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.Simulation Simulation {
            get {
                return this.simulationField;
            }
            set {
                this.simulationField = value;
            }
        }
        
        public Description Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public ActivityDue Due {
            get {
                return this.dueField;
            }
            set {
                this.dueField = value;
            }
        }
        
        public ActivityInBoxConfig InBoxConfig {
            get {
                return this.inBoxConfigField;
            }
            set {
                this.inBoxConfigField = value;
            }
        }
        
        public ActivityInsAttributes InsAttributes {
            get {
                return this.insAttributesField;
            }
            set {
                this.insAttributesField = value;
            }
        }
        
        public ExtendedPropertiesGroups ExtendedPropertiesGroups {
            get {
                return this.extendedPropertiesGroupsField;
            }
            set {
                this.extendedPropertiesGroupsField = value;
            }
        }
        
        public DeepView DeepView {
            get {
                return this.deepViewField;
            }
            set {
                this.deepViewField = value;
            }
        }
        
        public ActivityInsDescription InsDescription {
            get {
                return this.insDescriptionField;
            }
            set {
                this.insDescriptionField = value;
            }
        }
        
        public global::JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.ActivityAttributes Attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivityPreStates {
        
        private ActivityPreStatesState[] stateField;
        
        [System.Xml.Serialization.XmlElementAttribute("State")]
        public ActivityPreStatesState[] State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivityPreStatesState {
        
        private long sttIdField;
        
        private long conditionIdField;
        
        public long SttId {
            get {
                return this.sttIdField;
            }
            set {
                this.sttIdField = value;
            }
        }
        
        public long ConditionId {
            get {
                return this.conditionIdField;
            }
            set {
                this.conditionIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivityPosStates {
        
        private ActivityPosStatesState[] stateField;
        
        [System.Xml.Serialization.XmlElementAttribute("State")]
        public ActivityPosStatesState[] State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivityPosStatesState {
        
        private long sttIdField;
        
        public long SttId {
            get {
                return this.sttIdField;
            }
            set {
                this.sttIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivityPosSubProcesses {
        
        private ActivityPosSubProcessesSubProcess[] subProcessField;
        
        [System.Xml.Serialization.XmlElementAttribute("SubProcess")]
        public ActivityPosSubProcessesSubProcess[] SubProcess {
            get {
                return this.subProcessField;
            }
            set {
                this.subProcessField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivityPosSubProcessesSubProcess {
        
        private long subProIdField;
        
        public long SubProId {
            get {
                return this.subProIdField;
            }
            set {
                this.subProIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivityEvents {
        
        private Event[] eventField;
        
        [System.Xml.Serialization.XmlElementAttribute("Event")]
        public Event[] Event {
            get {
                return this.eventField;
            }
            set {
                this.eventField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Event {
        
        private System.Xml.XmlNode cDataTypeField;
        
        private DispatchersConditions dispatchersConditionsField;
        
        public System.Xml.XmlNode Type {
            get {
                return this.cDataTypeField;
            }
            set {
                this.cDataTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string TypeByString
        {
            get
            {
                return cDataTypeField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataTypeField = dom.CreateCDataSection(value);
            }
        }
        
        public DispatchersConditions DispatchersConditions {
            get {
                return this.dispatchersConditionsField;
            }
            set {
                this.dispatchersConditionsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DispatchersConditions {
        
        private DispatcherCondition[] dispatcherConditionField;
        
        [System.Xml.Serialization.XmlElementAttribute("DispatcherCondition")]
        public DispatcherCondition[] DispatcherCondition {
            get {
                return this.dispatcherConditionField;
            }
            set {
                this.dispatcherConditionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DispatcherCondition {
        
        private long conditionIdField;
        
        private Description descriptionField;
        
        private DispatcherConditionEvalCode evalCodeField;
        
        private DispatcherConditionDispatchers dispatchersField;
        
        public long ConditionId {
            get {
                return this.conditionIdField;
            }
            set {
                this.conditionIdField = value;
            }
        }
        
        public Description Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public DispatcherConditionEvalCode EvalCode {
            get {
                return this.evalCodeField;
            }
            set {
                this.evalCodeField = value;
            }
        }
        
        public DispatcherConditionDispatchers Dispatchers {
            get {
                return this.dispatchersField;
            }
            set {
                this.dispatchersField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DispatcherConditionEvalCode {
        
        private string languageField;
        
        private System.Xml.XmlNode cDataValueField;
        
        public string Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        public System.Xml.XmlNode Value {
            get {
                return this.cDataValueField;
            }
            set {
                this.cDataValueField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string ValueByString
        {
            get
            {
                return cDataValueField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataValueField = dom.CreateCDataSection(value);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DispatcherConditionDispatchers {
        
        private Dispatcher[] dispatcherField;
        
        [System.Xml.Serialization.XmlElementAttribute("Dispatcher")]
        public Dispatcher[] Dispatcher {
            get {
                return this.dispatcherField;
            }
            set {
                this.dispatcherField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Dispatcher {
        
        private System.Xml.XmlNode cDataDispatcherTypeField;
        
        private System.Xml.XmlNode cDataInterfaceTypeField;
        
        private long dispatcherIdField;
        
        private System.Xml.XmlNode cDataDescriptionField;
        
        private DispatcherFreeDefinition freeDefinitionField;
        
        private DispatcherExtraProperties extraPropertiesField;
        
        public System.Xml.XmlNode DispatcherType {
            get {
                return this.cDataDispatcherTypeField;
            }
            set {
                this.cDataDispatcherTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string DispatcherTypeByString
        {
            get
            {
                return cDataDispatcherTypeField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataDispatcherTypeField = dom.CreateCDataSection(value);
            }
        }
        
        public System.Xml.XmlNode InterfaceType {
            get {
                return this.cDataInterfaceTypeField;
            }
            set {
                this.cDataInterfaceTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string InterfaceTypeByString
        {
            get
            {
                return cDataInterfaceTypeField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataInterfaceTypeField = dom.CreateCDataSection(value);
            }
        }
        
        public long DispatcherId {
            get {
                return this.dispatcherIdField;
            }
            set {
                this.dispatcherIdField = value;
            }
        }
        
        public System.Xml.XmlNode Description {
            get {
                return this.cDataDescriptionField;
            }
            set {
                this.cDataDescriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string DescriptionByString
        {
            get
            {
                return cDataDescriptionField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataDescriptionField = dom.CreateCDataSection(value);
            }
        }
        
        public DispatcherFreeDefinition FreeDefinition {
            get {
                return this.freeDefinitionField;
            }
            set {
                this.freeDefinitionField = value;
            }
        }
        
        public DispatcherExtraProperties ExtraProperties {
            get {
                return this.extraPropertiesField;
            }
            set {
                this.extraPropertiesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DispatcherFreeDefinition {
        
        private DispatcherFreeDefinitionRobotScript robotScriptField;
        
        private DispatcherFreeDefinitionNotification notificationField;
        
        public DispatcherFreeDefinitionRobotScript RobotScript {
            get {
                return this.robotScriptField;
            }
            set {
                this.robotScriptField = value;
            }
        }
        
        public DispatcherFreeDefinitionNotification Notification {
            get {
                return this.notificationField;
            }
            set {
                this.notificationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DispatcherFreeDefinitionRobotScript {
        
        private Functions functionsField;
        
        private DispatcherFreeDefinitionRobotScriptScript scriptField;
        
        public Functions Functions {
            get {
                return this.functionsField;
            }
            set {
                this.functionsField = value;
            }
        }
        
        public DispatcherFreeDefinitionRobotScriptScript Script {
            get {
                return this.scriptField;
            }
            set {
                this.scriptField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DispatcherFreeDefinitionRobotScriptScript {
        
        private System.Xml.XmlNode cDataLanguageField;
        
        private System.Xml.XmlNode cDataEvalCodeField;
        
        public System.Xml.XmlNode Language {
            get {
                return this.cDataLanguageField;
            }
            set {
                this.cDataLanguageField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string LanguageByString
        {
            get
            {
                return cDataLanguageField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataLanguageField = dom.CreateCDataSection(value);
            }
        }
        
        public System.Xml.XmlNode EvalCode {
            get {
                return this.cDataEvalCodeField;
            }
            set {
                this.cDataEvalCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string EvalCodeByString
        {
            get
            {
                return cDataEvalCodeField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataEvalCodeField = dom.CreateCDataSection(value);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DispatcherFreeDefinitionNotification {
        
        private System.Xml.XmlNode cDataTypeField;
        
        private System.Xml.XmlNode cDataSignatureField;
        
        private System.Xml.XmlNode cDataSubjectField;
        
        private System.Xml.XmlNode cDataBodyField;
        
        private string priorityField;
        
        private System.Xml.XmlNode cDataBCCField;
        
        private System.Xml.XmlNode cDataCCField;
        
        private System.Xml.XmlNode cDataFromField;
        
        private System.Xml.XmlNode cDataToField;
        
        private string htmlField;
        
        private string attachmentsField;
        
        public System.Xml.XmlNode Type {
            get {
                return this.cDataTypeField;
            }
            set {
                this.cDataTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string TypeByString
        {
            get
            {
                return cDataTypeField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataTypeField = dom.CreateCDataSection(value);
            }
        }
        
        public System.Xml.XmlNode Signature {
            get {
                return this.cDataSignatureField;
            }
            set {
                this.cDataSignatureField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string SignatureByString
        {
            get
            {
                return cDataSignatureField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataSignatureField = dom.CreateCDataSection(value);
            }
        }
        
        public System.Xml.XmlNode Subject {
            get {
                return this.cDataSubjectField;
            }
            set {
                this.cDataSubjectField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string SubjectByString
        {
            get
            {
                return cDataSubjectField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataSubjectField = dom.CreateCDataSection(value);
            }
        }
        
        public System.Xml.XmlNode Body {
            get {
                return this.cDataBodyField;
            }
            set {
                this.cDataBodyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string BodyByString
        {
            get
            {
                return cDataBodyField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataBodyField = dom.CreateCDataSection(value);
            }
        }
        
        public string Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        public System.Xml.XmlNode BCC {
            get {
                return this.cDataBCCField;
            }
            set {
                this.cDataBCCField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string BCCByString
        {
            get
            {
                return cDataBCCField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataBCCField = dom.CreateCDataSection(value);
            }
        }
        
        public System.Xml.XmlNode CC {
            get {
                return this.cDataCCField;
            }
            set {
                this.cDataCCField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string CCByString
        {
            get
            {
                return cDataCCField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataCCField = dom.CreateCDataSection(value);
            }
        }
        
        public System.Xml.XmlNode From {
            get {
                return this.cDataFromField;
            }
            set {
                this.cDataFromField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string FromByString
        {
            get
            {
                return cDataFromField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataFromField = dom.CreateCDataSection(value);
            }
        }
        
        public System.Xml.XmlNode To {
            get {
                return this.cDataToField;
            }
            set {
                this.cDataToField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string ToByString
        {
            get
            {
                return cDataToField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataToField = dom.CreateCDataSection(value);
            }
        }
        
        public string Html {
            get {
                return this.htmlField;
            }
            set {
                this.htmlField = value;
            }
        }
        
        public string Attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DispatcherExtraProperties {
        
        private System.Xml.XmlNode cDataExecutionEngineField;
        
        public System.Xml.XmlNode ExecutionEngine {
            get {
                return this.cDataExecutionEngineField;
            }
            set {
                this.cDataExecutionEngineField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string ExecutionEngineByString
        {
            get
            {
                return cDataExecutionEngineField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataExecutionEngineField = dom.CreateCDataSection(value);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivityDue {
        
        private long dueTimeField;
        
        private long unitDueTimeField;
        
        private WorkDays workDaysField;
        
        private ActivityDueStartTime startTimeField;
        
        public long DueTime {
            get {
                return this.dueTimeField;
            }
            set {
                this.dueTimeField = value;
            }
        }
        
        public long UnitDueTime {
            get {
                return this.unitDueTimeField;
            }
            set {
                this.unitDueTimeField = value;
            }
        }
        
        public WorkDays WorkDays {
            get {
                return this.workDaysField;
            }
            set {
                this.workDaysField = value;
            }
        }
        
        public ActivityDueStartTime StartTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WorkDays {
        
        private WorkDay[] workDayField;
        
        [System.Xml.Serialization.XmlElementAttribute("WorkDay")]
        public WorkDay[] WorkDay {
            get {
                return this.workDayField;
            }
            set {
                this.workDayField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WorkDay {
        
        private string weekPositionField;
        
        private System.Xml.XmlNode cDataStartWorkTimeField;
        
        private System.Xml.XmlNode cDataEndWorkTimeField;
        
        public string WeekPosition {
            get {
                return this.weekPositionField;
            }
            set {
                this.weekPositionField = value;
            }
        }
        
        public System.Xml.XmlNode StartWorkTime {
            get {
                return this.cDataStartWorkTimeField;
            }
            set {
                this.cDataStartWorkTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string StartWorkTimeByString
        {
            get
            {
                return cDataStartWorkTimeField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataStartWorkTimeField = dom.CreateCDataSection(value);
            }
        }
        
        public System.Xml.XmlNode EndWorkTime {
            get {
                return this.cDataEndWorkTimeField;
            }
            set {
                this.cDataEndWorkTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string EndWorkTimeByString
        {
            get
            {
                return cDataEndWorkTimeField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataEndWorkTimeField = dom.CreateCDataSection(value);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivityDueStartTime {
        
        private string dateValueField;
        
        private string timeValueField;
        
        public string DateValue {
            get {
                return this.dateValueField;
            }
            set {
                this.dateValueField = value;
            }
        }
        
        public string TimeValue {
            get {
                return this.timeValueField;
            }
            set {
                this.timeValueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivityInBoxConfig {
        
        private ActivityInBoxConfigItems itemsField;
        
        public ActivityInBoxConfigItems Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivityInBoxConfigItems {
        
        private ActivityInBoxConfigItemsItem[] itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("Item")]
        public ActivityInBoxConfigItemsItem[] Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivityInBoxConfigItemsItem {
        
        private ActivityInBoxConfigItemsItemFrom fromField;
        
        private ActivityInBoxConfigItemsItemStarted startedField;
        
        private ActivityInBoxConfigItemsItemDue dueField;
        
        private ActivityInBoxConfigItemsItemInstance instanceField;
        
        private ActivityInBoxConfigItemsItemMonoInstanceBotton monoInstanceBottonField;
        
        public ActivityInBoxConfigItemsItemFrom From {
            get {
                return this.fromField;
            }
            set {
                this.fromField = value;
            }
        }
        
        public ActivityInBoxConfigItemsItemStarted Started {
            get {
                return this.startedField;
            }
            set {
                this.startedField = value;
            }
        }
        
        public ActivityInBoxConfigItemsItemDue Due {
            get {
                return this.dueField;
            }
            set {
                this.dueField = value;
            }
        }
        
        public ActivityInBoxConfigItemsItemInstance Instance {
            get {
                return this.instanceField;
            }
            set {
                this.instanceField = value;
            }
        }
        
        public ActivityInBoxConfigItemsItemMonoInstanceBotton MonoInstanceBotton {
            get {
                return this.monoInstanceBottonField;
            }
            set {
                this.monoInstanceBottonField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivityInBoxConfigItemsItemFrom {
        
        private System.Xml.XmlNode cDataVisibleField;
        
        public System.Xml.XmlNode Visible {
            get {
                return this.cDataVisibleField;
            }
            set {
                this.cDataVisibleField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string VisibleByString
        {
            get
            {
                return cDataVisibleField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataVisibleField = dom.CreateCDataSection(value);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivityInBoxConfigItemsItemStarted {
        
        private System.Xml.XmlNode cDataVisibleField;
        
        public System.Xml.XmlNode Visible {
            get {
                return this.cDataVisibleField;
            }
            set {
                this.cDataVisibleField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string VisibleByString
        {
            get
            {
                return cDataVisibleField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataVisibleField = dom.CreateCDataSection(value);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivityInBoxConfigItemsItemDue {
        
        private System.Xml.XmlNode cDataVisibleField;
        
        public System.Xml.XmlNode Visible {
            get {
                return this.cDataVisibleField;
            }
            set {
                this.cDataVisibleField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string VisibleByString
        {
            get
            {
                return cDataVisibleField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataVisibleField = dom.CreateCDataSection(value);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivityInBoxConfigItemsItemInstance {
        
        private System.Xml.XmlNode cDataVisibleField;
        
        public System.Xml.XmlNode Visible {
            get {
                return this.cDataVisibleField;
            }
            set {
                this.cDataVisibleField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string VisibleByString
        {
            get
            {
                return cDataVisibleField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataVisibleField = dom.CreateCDataSection(value);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivityInBoxConfigItemsItemMonoInstanceBotton {
        
        private System.Xml.XmlNode cDataVisibleField;
        
        public System.Xml.XmlNode Visible {
            get {
                return this.cDataVisibleField;
            }
            set {
                this.cDataVisibleField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string VisibleByString
        {
            get
            {
                return cDataVisibleField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataVisibleField = dom.CreateCDataSection(value);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivityInsAttributes {
        
        private ActivityInsAttributesAttribute attributeField;
        
        public ActivityInsAttributesAttribute Attribute {
            get {
                return this.attributeField;
            }
            set {
                this.attributeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivityInsAttributesAttribute {
        
        private string atrIdField;
        
        private Description descriptionField;
        
        public string AtrId {
            get {
                return this.atrIdField;
            }
            set {
                this.atrIdField = value;
            }
        }
        
        public Description Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivityInsDescription {
        
        private Languages languagesField;
        
        public Languages Languages {
            get {
                return this.languagesField;
            }
            set {
                this.languagesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ExtendedPropertiesGroups {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeepView {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class State {
        
        private long sttIdField;
        
        private long subProIdField;
        
        private string gUIDField;
        
        private string sttTypeField;
        
        private Description descriptionField;
        
        private ExtendedPropertiesGroups extendedPropertiesGroupsField;
        
        private StateSimulation simulationField;
        
        private StateConditions conditionsField;
        
        public long SttId {
            get {
                return this.sttIdField;
            }
            set {
                this.sttIdField = value;
            }
        }
        
        public long SubProId {
            get {
                return this.subProIdField;
            }
            set {
                this.subProIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Guid")]
        public string GUID {
            get {
                return this.gUIDField;
            }
            set {
                this.gUIDField = value;
            }
        }
        
        public string SttType {
            get {
                return this.sttTypeField;
            }
            set {
                this.sttTypeField = value;
            }
        }
        
        public Description Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public ExtendedPropertiesGroups ExtendedPropertiesGroups {
            get {
                return this.extendedPropertiesGroupsField;
            }
            set {
                this.extendedPropertiesGroupsField = value;
            }
        }
        
        public StateSimulation Simulation {
            get {
                return this.simulationField;
            }
            set {
                this.simulationField = value;
            }
        }
        
        public StateConditions Conditions {
            get {
                return this.conditionsField;
            }
            set {
                this.conditionsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class StateSimulation {
        
        private StateSimulationCapacity capacityField;
        
        private StateSimulationCost costField;
        
        public StateSimulationCapacity Capacity {
            get {
                return this.capacityField;
            }
            set {
                this.capacityField = value;
            }
        }
        
        public StateSimulationCost Cost {
            get {
                return this.costField;
            }
            set {
                this.costField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class StateSimulationCapacity {
        
        private long quantityField;
        
        private long loadField;
        
        public long Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        public long Load {
            get {
                return this.loadField;
            }
            set {
                this.loadField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class StateSimulationCost {
        
        private long valueField;
        
        private long unitTimeField;
        
        public long Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        public long UnitTime {
            get {
                return this.unitTimeField;
            }
            set {
                this.unitTimeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class StateConditions {
        
        private Condition[] conditionField;
        
        [System.Xml.Serialization.XmlElementAttribute("Condition")]
        public Condition[] Condition {
            get {
                return this.conditionField;
            }
            set {
                this.conditionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Condition {
        
        private long conditionIdField;
        
        private string elementGuidField;
        
        private ConditionEvalCode evalCodeField;
        
        private ConditionNotifyEntity notifyEntityField;
        
        private Description descriptionField;
        
        private ConditionMonoInstance monoInstanceField;
        
        private ConditionSimulation simulationField;
        
        public long ConditionId {
            get {
                return this.conditionIdField;
            }
            set {
                this.conditionIdField = value;
            }
        }
        
        public string ElementGuid {
            get {
                return this.elementGuidField;
            }
            set {
                this.elementGuidField = value;
            }
        }
        
        public ConditionEvalCode EvalCode {
            get {
                return this.evalCodeField;
            }
            set {
                this.evalCodeField = value;
            }
        }
        
        public ConditionNotifyEntity NotifyEntity {
            get {
                return this.notifyEntityField;
            }
            set {
                this.notifyEntityField = value;
            }
        }
        
        public Description Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public ConditionMonoInstance MonoInstance {
            get {
                return this.monoInstanceField;
            }
            set {
                this.monoInstanceField = value;
            }
        }
        
        public ConditionSimulation Simulation {
            get {
                return this.simulationField;
            }
            set {
                this.simulationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConditionEvalCode {
        
        private string languageField;
        
        private System.Xml.XmlNode cDataValueField;
        
        public string Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        public System.Xml.XmlNode Value {
            get {
                return this.cDataValueField;
            }
            set {
                this.cDataValueField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string ValueByString
        {
            get
            {
                return cDataValueField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataValueField = dom.CreateCDataSection(value);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConditionNotifyEntity {
        
        private string actGuidField;
        
        private long actIdField;
        
        private string typeField;
        
        public string ActGuid {
            get {
                return this.actGuidField;
            }
            set {
                this.actGuidField = value;
            }
        }
        
        public long ActId {
            get {
                return this.actIdField;
            }
            set {
                this.actIdField = value;
            }
        }
        
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConditionMonoInstance {
        
        private ConditionMonoInstanceAttributes attributesField;
        
        public ConditionMonoInstanceAttributes Attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConditionMonoInstanceAttributes {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConditionSimulation {
        
        private long executionProbabilityField;
        
        public long ExecutionProbability {
            get {
                return this.executionProbabilityField;
            }
            set {
                this.executionProbabilityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SubProcess {
        
        private long subProIdField;
        
        private object gUIDField;
        
        private long subProcessStateIdField;
        
        private Description descriptionField;
        
        private ExtendedPropertiesGroups extendedPropertiesGroupsField;
        
        private InitialState initialStateField;
        
        private string outputStateField;
        
        private SubProcessStates statesField;
        
        private SubProcessActivities activitiesField;
        
        public long SubProId {
            get {
                return this.subProIdField;
            }
            set {
                this.subProIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Guid")]
        public object GUID {
            get {
                return this.gUIDField;
            }
            set {
                this.gUIDField = value;
            }
        }
        
        public long SubProcessStateId {
            get {
                return this.subProcessStateIdField;
            }
            set {
                this.subProcessStateIdField = value;
            }
        }
        
        public Description Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public ExtendedPropertiesGroups ExtendedPropertiesGroups {
            get {
                return this.extendedPropertiesGroupsField;
            }
            set {
                this.extendedPropertiesGroupsField = value;
            }
        }
        
        public InitialState InitialState {
            get {
                return this.initialStateField;
            }
            set {
                this.initialStateField = value;
            }
        }
        
        public string OutputState {
            get {
                return this.outputStateField;
            }
            set {
                this.outputStateField = value;
            }
        }
        
        public SubProcessStates States {
            get {
                return this.statesField;
            }
            set {
                this.statesField = value;
            }
        }
        
        public SubProcessActivities Activities {
            get {
                return this.activitiesField;
            }
            set {
                this.activitiesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class InitialState {
        
        private long sttIdField;
        
        public long SttId {
            get {
                return this.sttIdField;
            }
            set {
                this.sttIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SubProcessStates {
        
        private SubProcessStatesState[] stateField;
        
        [System.Xml.Serialization.XmlElementAttribute("State")]
        public SubProcessStatesState[] State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SubProcessStatesState {
        
        private long sttIdField;
        
        private SubProcessStatesStateConditions conditionsField;
        
        public long SttId {
            get {
                return this.sttIdField;
            }
            set {
                this.sttIdField = value;
            }
        }
        
        public SubProcessStatesStateConditions Conditions {
            get {
                return this.conditionsField;
            }
            set {
                this.conditionsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SubProcessStatesStateConditions {
        
        private SubProcessStatesStateConditionsCondition[] conditionField;
        
        [System.Xml.Serialization.XmlElementAttribute("Condition")]
        public SubProcessStatesStateConditionsCondition[] Condition {
            get {
                return this.conditionField;
            }
            set {
                this.conditionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SubProcessStatesStateConditionsCondition {
        
        private long conditionIdField;
        
        public long ConditionId {
            get {
                return this.conditionIdField;
            }
            set {
                this.conditionIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SubProcessActivities {
        
        private SubProcessActivitiesActivity[] activityField;
        
        [System.Xml.Serialization.XmlElementAttribute("Activity")]
        public SubProcessActivitiesActivity[] Activity {
            get {
                return this.activityField;
            }
            set {
                this.activityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SubProcessActivitiesActivity {
        
        private long actIdField;
        
        public long ActId {
            get {
                return this.actIdField;
            }
            set {
                this.actIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Description {
        
        private Languages languagesField;
        
        public Languages Languages {
            get {
                return this.languagesField;
            }
            set {
                this.languagesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Documentation {
        
        private Languages languagesField;
        
        public Languages Languages {
            get {
                return this.languagesField;
            }
            set {
                this.languagesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Languages {
        
        private LanguagesLanguage[] languageField;
        
        [System.Xml.Serialization.XmlElementAttribute("Language")]
        public LanguagesLanguage[] Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LanguagesLanguage {
        
        private long defaultField;
        
        private System.Xml.XmlNode cDataDescriptionField;
        
        private System.Xml.XmlNode cDataLanguageIdField;
        
        public long Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
        
        public System.Xml.XmlNode Description {
            get {
                return this.cDataDescriptionField;
            }
            set {
                this.cDataDescriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string DescriptionByString
        {
            get
            {
                return cDataDescriptionField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataDescriptionField = dom.CreateCDataSection(value);
            }
        }
        
        public System.Xml.XmlNode LanguageId {
            get {
                return this.cDataLanguageIdField;
            }
            set {
                this.cDataLanguageIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string LanguageIdByString
        {
            get
            {
                return cDataLanguageIdField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataLanguageIdField = dom.CreateCDataSection(value);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Profile {
        
        private System.Xml.XmlNode cDataPrfIdField;
        
        private Documentation documentationField;
        
        private MenuItems menuItemsField;
        
        private ProfileEntities entitiesField;
        
        private ExtendedDocumentation extendedDocumentationField;
        
        public System.Xml.XmlNode PrfId {
            get {
                return this.cDataPrfIdField;
            }
            set {
                this.cDataPrfIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string PrfIdByString
        {
            get
            {
                return cDataPrfIdField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataPrfIdField = dom.CreateCDataSection(value);
            }
        }
        
        public Documentation Documentation {
            get {
                return this.documentationField;
            }
            set {
                this.documentationField = value;
            }
        }
        
        public MenuItems MenuItems {
            get {
                return this.menuItemsField;
            }
            set {
                this.menuItemsField = value;
            }
        }
        
        public ProfileEntities Entities {
            get {
                return this.entitiesField;
            }
            set {
                this.entitiesField = value;
            }
        }
        
        public ExtendedDocumentation ExtendedDocumentation {
            get {
                return this.extendedDocumentationField;
            }
            set {
                this.extendedDocumentationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MenuItems {
        
        private MenuItem[] menuItemField;
        
        [System.Xml.Serialization.XmlElementAttribute("MenuItem")]
        public MenuItem[] MenuItem {
            get {
                return this.menuItemField;
            }
            set {
                this.menuItemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MenuItem {
        
        private long menuItemIdField;
        
        private string keyField;
        
        private string typeField;
        
        private Description descriptionField;
        
        private MenuItemBusinessProcessProperties businessProcessPropertiesField;
        
        private MenuItems menuItemsField;
        
        public long MenuItemId {
            get {
                return this.menuItemIdField;
            }
            set {
                this.menuItemIdField = value;
            }
        }
        
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public Description Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public MenuItemBusinessProcessProperties BusinessProcessProperties {
            get {
                return this.businessProcessPropertiesField;
            }
            set {
                this.businessProcessPropertiesField = value;
            }
        }
        
        public MenuItems MenuItems {
            get {
                return this.menuItemsField;
            }
            set {
                this.menuItemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MenuItemBusinessProcessProperties {
        
        private long subProIdField;
        
        private long actIdField;
        
        private MenuItemBusinessProcessPropertiesFilters filtersField;
        
        private Functions functionsField;
        
        public long SubProId {
            get {
                return this.subProIdField;
            }
            set {
                this.subProIdField = value;
            }
        }
        
        public long ActId {
            get {
                return this.actIdField;
            }
            set {
                this.actIdField = value;
            }
        }
        
        public MenuItemBusinessProcessPropertiesFilters Filters {
            get {
                return this.filtersField;
            }
            set {
                this.filtersField = value;
            }
        }
        
        public Functions Functions {
            get {
                return this.functionsField;
            }
            set {
                this.functionsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MenuItemBusinessProcessPropertiesFilters {
        
        private Filter[] filterField;
        
        [System.Xml.Serialization.XmlElementAttribute("Filter")]
        public Filter[] Filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Filter {
        
        private long filterIdField;
        
        private System.Xml.XmlNode cDataAtrIdField;
        
        private string atrValueField;
        
        private System.Xml.XmlNode cDataEvalTypeField;
        
        public long FilterId {
            get {
                return this.filterIdField;
            }
            set {
                this.filterIdField = value;
            }
        }
        
        public System.Xml.XmlNode AtrId {
            get {
                return this.cDataAtrIdField;
            }
            set {
                this.cDataAtrIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string AtrIdByString
        {
            get
            {
                return cDataAtrIdField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataAtrIdField = dom.CreateCDataSection(value);
            }
        }
        
        public string AtrValue {
            get {
                return this.atrValueField;
            }
            set {
                this.atrValueField = value;
            }
        }
        
        public System.Xml.XmlNode EvalType {
            get {
                return this.cDataEvalTypeField;
            }
            set {
                this.cDataEvalTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string EvalTypeByString
        {
            get
            {
                return cDataEvalTypeField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataEvalTypeField = dom.CreateCDataSection(value);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Functions {
        
        private Function[] functionField;
        
        [System.Xml.Serialization.XmlElementAttribute("Function")]
        public Function[] Function {
            get {
                return this.functionField;
            }
            set {
                this.functionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Function {
        
        private FunctionProperties propertiesField;
        
        private FunctionPackage packageField;
        
        private object imageField;
        
        private FunctionDefinition definitionField;
        
        public FunctionProperties Properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
            }
        }
        
        public FunctionPackage Package {
            get {
                return this.packageField;
            }
            set {
                this.packageField = value;
            }
        }
        
        public object Image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
        
        public FunctionDefinition Definition {
            get {
                return this.definitionField;
            }
            set {
                this.definitionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FunctionProperties {
        
        private string idField;
        
        private string descriptionField;
        
        private string typeIdField;
        
        private string versionField;
        
        private string categoryField;
        
        private long defaultField;
        
        private string typeVerticalField;
        
        private string remarksField;
        
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string TypeId {
            get {
                return this.typeIdField;
            }
            set {
                this.typeIdField = value;
            }
        }
        
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        public string Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        public long Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
        
        public string TypeVertical {
            get {
                return this.typeVerticalField;
            }
            set {
                this.typeVerticalField = value;
            }
        }
        
        public string Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FunctionPackage {
        
        private object pkgIdField;
        
        public object PkgId {
            get {
                return this.pkgIdField;
            }
            set {
                this.pkgIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FunctionDefinition {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum Priority {
        
        /// <remarks/>
        N,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum ActivityType {
        
        /// <remarks/>
        N,
        
        /// <remarks/>
        I,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum ActivityExecutionType {
        
        /// <remarks/>
        M,
        
        /// <remarks/>
        A,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum EventType {
        
        /// <remarks/>
        Init,
        
        /// <remarks/>
        End,
        
        /// <remarks/>
        Due,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum SimulationUnitTime {
        
        /// <remarks/>
        None,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum ActivityDueType {
        
        /// <remarks/>
        None,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum EventCondition {
        
        /// <remarks/>
        Evento,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum EvalCodeLanguage {
        
        /// <remarks/>
        VBScript,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum EventDispatcherType {
        
        /// <remarks/>
        RBT,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum EventInterfaceType {
        
        /// <remarks/>
        SCRIPT,
        
        /// <remarks/>
        EXTERNALPROCESS,
    }
}
