namespace Jalrevik.TeldeRa.XPDL {
    using System.CodeDom;
    using System;
    using System.Data;
    using System.Xml;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ActivityStartMode {
        
        /// <remarks/>
        Automatic,
        
        /// <remarks/>
        Manual,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ActivityFinishMode {
        
        /// <remarks/>
        Automatic,
        
        /// <remarks/>
        Manual,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ActivityStatus {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Ready,
        
        /// <remarks/>
        Active,
        
        /// <remarks/>
        Cancelled,
        
        /// <remarks/>
        Aborting,
        
        /// <remarks/>
        Aborted,
        
        /// <remarks/>
        Completing,
        
        /// <remarks/>
        Completed,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum IntermediateEventTrigger {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Message,
        
        /// <remarks/>
        Timer,
        
        /// <remarks/>
        Error,
        
        /// <remarks/>
        Cancel,
        
        /// <remarks/>
        Conditional,
        
        /// <remarks/>
        Link,
        
        /// <remarks/>
        Signal,
        
        /// <remarks/>
        Compensation,
        
        /// <remarks/>
        Multiple,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum EndEventResult {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Message,
        
        /// <remarks/>
        Error,
        
        /// <remarks/>
        Cancel,
        
        /// <remarks/>
        Compensation,
        
        /// <remarks/>
        Signal,
        
        /// <remarks/>
        Terminate,
        
        /// <remarks/>
        Multiple,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum EndEventImplementation {
        
        /// <remarks/>
        WebService,
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        Unspecified,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum IntermediateEventImplementation {
        
        /// <remarks/>
        WebService,
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        Unspecified,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2002/XPDL1.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum BasicTypeType1 {
        
        /// <remarks/>
        STRING,
        
        /// <remarks/>
        FLOAT,
        
        /// <remarks/>
        INTEGER,
        
        /// <remarks/>
        REFERENCE,
        
        /// <remarks/>
        DATETIME,
        
        /// <remarks/>
        BOOLEAN,
        
        /// <remarks/>
        PERFORMER,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum BasicTypeType {
        
        /// <remarks/>
        STRING,
        
        /// <remarks/>
        FLOAT,
        
        /// <remarks/>
        INTEGER,
        
        /// <remarks/>
        REFERENCE,
        
        /// <remarks/>
        DATETIME,
        
        /// <remarks/>
        DATE,
        
        /// <remarks/>
        TIME,
        
        /// <remarks/>
        BOOLEAN,
        
        /// <remarks/>
        PERFORMER,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IncludeInSchema=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ItemChoiceType {
        
        /// <remarks/>
        TimeCycle,
        
        /// <remarks/>
        TimeDate,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2002/XPDL1.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum FormalParameterMode {
        
        /// <remarks/>
        IN,
        
        /// <remarks/>
        OUT,
        
        /// <remarks/>
        INOUT,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2002/XPDL1.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum DataFieldIsArray {
        
        /// <remarks/>
        TRUE,
        
        /// <remarks/>
        FALSE,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2002/XPDL1.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ParticipantTypeType1 {
        
        /// <remarks/>
        RESOURCE_SET,
        
        /// <remarks/>
        RESOURCE,
        
        /// <remarks/>
        ROLE,
        
        /// <remarks/>
        ORGANIZATIONAL_UNIT,
        
        /// <remarks/>
        HUMAN,
        
        /// <remarks/>
        SYSTEM,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ParticipantTypeType {
        
        /// <remarks/>
        RESOURCE_SET,
        
        /// <remarks/>
        RESOURCE,
        
        /// <remarks/>
        ROLE,
        
        /// <remarks/>
        ORGANIZATIONAL_UNIT,
        
        /// <remarks/>
        HUMAN,
        
        /// <remarks/>
        SYSTEM,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2002/XPDL1.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ConditionType1 {
        
        /// <remarks/>
        CONDITION,
        
        /// <remarks/>
        OTHERWISE,
        
        /// <remarks/>
        EXCEPTION,
        
        /// <remarks/>
        DEFAULTEXCEPTION,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ConditionType {
        
        /// <remarks/>
        CONDITION,
        
        /// <remarks/>
        OTHERWISE,
        
        /// <remarks/>
        EXCEPTION,
        
        /// <remarks/>
        DEFAULTEXCEPTION,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2002/XPDL1.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ConformanceClassGraphConformance1 {
        
        /// <remarks/>
        FULL_BLOCKED,
        
        /// <remarks/>
        LOOP_BLOCKED,
        
        /// <remarks/>
        NON_BLOCKED,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ConformanceClassBPMNModelPortabilityConformance {
        
        /// <remarks/>
        NONE,
        
        /// <remarks/>
        SIMPLE,
        
        /// <remarks/>
        STANDARD,
        
        /// <remarks/>
        COMPLETE,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ConformanceClassGraphConformance {
        
        /// <remarks/>
        FULL_BLOCKED,
        
        /// <remarks/>
        LOOP_BLOCKED,
        
        /// <remarks/>
        NON_BLOCKED,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2002/XPDL1.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum DeadlineExecution {
        
        /// <remarks/>
        ASYNCHR,
        
        /// <remarks/>
        SYNCHR,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum DeadlineExecution1 {
        
        /// <remarks/>
        ASYNCHR,
        
        /// <remarks/>
        SYNCHR,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2002/XPDL1.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ProcessHeaderDurationUnit1 {
        
        /// <remarks/>
        Y,
        
        /// <remarks/>
        M,
        
        /// <remarks/>
        D,
        
        /// <remarks/>
        h,
        
        /// <remarks/>
        m,
        
        /// <remarks/>
        s,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ProcessHeaderDurationUnit {
        
        /// <remarks/>
        Y,
        
        /// <remarks/>
        M,
        
        /// <remarks/>
        D,
        
        /// <remarks/>
        h,
        
        /// <remarks/>
        m,
        
        /// <remarks/>
        s,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2002/XPDL1.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum JoinType1 {
        
        /// <remarks/>
        AND,
        
        /// <remarks/>
        XOR,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum JoinType {
        
        /// <remarks/>
        XOR,
        
        /// <remarks/>
        Exclusive,
        
        /// <remarks/>
        OR,
        
        /// <remarks/>
        Inclusive,
        
        /// <remarks/>
        Complex,
        
        /// <remarks/>
        AND,
        
        /// <remarks/>
        Parallel,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum BlockActivityView {
        
        /// <remarks/>
        COLLAPSED,
        
        /// <remarks/>
        EXPANDED,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum JoinExclusiveType {
        
        /// <remarks/>
        Data,
        
        /// <remarks/>
        Event,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ProcessTypeProcessType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Private,
        
        /// <remarks/>
        Abstract,
        
        /// <remarks/>
        Collaboration,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ProcessTypeAccessLevel {
        
        /// <remarks/>
        PUBLIC,
        
        /// <remarks/>
        PRIVATE,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ProcessTypeAdHocOrdering {
        
        /// <remarks/>
        Sequential,
        
        /// <remarks/>
        Parallel,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum AssociationAssociationDirection {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        To,
        
        /// <remarks/>
        From,
        
        /// <remarks/>
        Both,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum PoolOrientation {
        
        /// <remarks/>
        HORIZONTAL,
        
        /// <remarks/>
        VERTICAL,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum LoopLoopType {
        
        /// <remarks/>
        Standard,
        
        /// <remarks/>
        MultiInstance,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum LoopStandardTestTime {
        
        /// <remarks/>
        Before,
        
        /// <remarks/>
        After,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum LoopMultiInstanceMI_FlowCondition {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        One,
        
        /// <remarks/>
        All,
        
        /// <remarks/>
        Complex,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum LoopMultiInstanceMI_Ordering {
        
        /// <remarks/>
        Sequential,
        
        /// <remarks/>
        Parallel,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ActivitySetAdHocOrdering {
        
        /// <remarks/>
        Sequential,
        
        /// <remarks/>
        Parallel,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.wfmc.org/2002/XPDL1.0", IncludeInSchema=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ItemChoiceType1 {
        
        /// <remarks/>
        ArrayType,
        
        /// <remarks/>
        BasicType,
        
        /// <remarks/>
        DeclaredType,
        
        /// <remarks/>
        EnumerationType,
        
        /// <remarks/>
        ExternalReference,
        
        /// <remarks/>
        ListType,
        
        /// <remarks/>
        RecordType,
        
        /// <remarks/>
        SchemaType,
        
        /// <remarks/>
        UnionType,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum DataMappingDirection {
        
        /// <remarks/>
        IN,
        
        /// <remarks/>
        OUT,
        
        /// <remarks/>
        INOUT,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum AssignmentAssignTime {
        
        /// <remarks/>
        Start,
        
        /// <remarks/>
        End,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum FormalParameterMode1 {
        
        /// <remarks/>
        IN,
        
        /// <remarks/>
        OUT,
        
        /// <remarks/>
        INOUT,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum EndPointEndPointType {
        
        /// <remarks/>
        WSDL,
        
        /// <remarks/>
        Service,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ArtifactArtifactType {
        
        /// <remarks/>
        DataObject,
        
        /// <remarks/>
        Group,
        
        /// <remarks/>
        Annotation,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum IconSHAPE {
        
        /// <remarks/>
        RoundRectangle,
        
        /// <remarks/>
        Rectangle,
        
        /// <remarks/>
        Ellipse,
        
        /// <remarks/>
        Diamond,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Ellipse")]
        Ellipse1,

        /// <remarks/>
        UpTriangle,

        /// <remarks/>
        DownTriangle
    }
}
