namespace Jalrevik.TeldeRa.XPDL {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute("Package", Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class PackageType {
        
        private PackageHeader packageHeaderField;
        
        private ExternalPackages externalPackagesField;
        
        private Participants participantsField;
        
        private DataFields dataFieldsField;
        
        private Pools poolsField;
        
        private WorkflowProcesses workflowProcessesField;
        
        private ExtendedAttribute1[] extendedAttributesField;
        
        private string idField;
        
        private string nameField;
        
        /// <remarks/>
        public PackageHeader PackageHeader {
            get {
                return this.packageHeaderField;
            }
            set {
                this.packageHeaderField = value;
            }
        }
        
        /// <remarks/>
        public ExternalPackages ExternalPackages {
            get {
                return this.externalPackagesField;
            }
            set {
                this.externalPackagesField = value;
            }
        }
        
        /// <remarks/>
        public Participants Participants {
            get {
                return this.participantsField;
            }
            set {
                this.participantsField = value;
            }
        }
        
        /// <remarks/>
        public DataFields DataFields {
            get {
                return this.dataFieldsField;
            }
            set {
                this.dataFieldsField = value;
            }
        }
        
        /// <remarks/>
        public Pools Pools {
            get {
                return this.poolsField;
            }
            set {
                this.poolsField = value;
            }
        }
        
        /// <remarks/>
        public WorkflowProcesses WorkflowProcesses {
            get {
                return this.workflowProcessesField;
            }
            set {
                this.workflowProcessesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ExtendedAttribute", IsNullable=false)]
        public ExtendedAttribute1[] ExtendedAttributes {
            get {
                return this.extendedAttributesField;
            }
            set {
                this.extendedAttributesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class PackageHeader {
        
        private XPDLVersion xPDLVersionField;
        
        private Vendor vendorField;
        
        private Created createdField;
        
        /// <remarks/>
        public XPDLVersion XPDLVersion {
            get {
                return this.xPDLVersionField;
            }
            set {
                this.xPDLVersionField = value;
            }
        }
        
        /// <remarks/>
        public Vendor Vendor {
            get {
                return this.vendorField;
            }
            set {
                this.vendorField = value;
            }
        }
        
        /// <remarks/>
        public Created Created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class XPDLVersion {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class Vendor {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class Created {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class ExternalPackages {
        
        private ExternalPackage[] externalPackageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ExternalPackage")]
        public ExternalPackage[] ExternalPackage {
            get {
                return this.externalPackageField;
            }
            set {
                this.externalPackageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class ExternalPackage {
        
        private ExtendedAttribute1[] extendedAttributesField;
        
        private string hrefField;
        
        private string idField;
        
        private string nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ExtendedAttribute", IsNullable=false)]
        public ExtendedAttribute1[] ExtendedAttributes {
            get {
                return this.extendedAttributesField;
            }
            set {
                this.extendedAttributesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string href {
            get {
                return this.hrefField;
            }
            set {
                this.hrefField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class Participants {
        
        private Participant[] participantField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Participant")]
        public Participant[] Participant {
            get {
                return this.participantField;
            }
            set {
                this.participantField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class Participant {
        
        private Description descriptionField;
        
        private ExtendedAttribute1[] extendedAttributesField;
        
        private string idField;
        
        private string nameField;
        
        /// <remarks/>
        public Description Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ExtendedAttribute", IsNullable=false)]
        public ExtendedAttribute1[] ExtendedAttributes {
            get {
                return this.extendedAttributesField;
            }
            set {
                this.extendedAttributesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class DataFields {
        
        private DataField[] dataFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DataField")]
        public DataField[] DataField {
            get {
                return this.dataFieldField;
            }
            set {
                this.dataFieldField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class DataField {
        
        private DataType1 dataTypeField;
        
        private Description descriptionField;
        
        private ExtendedAttribute1[] extendedAttributesField;
        
        private string idField;
        
        private string nameField;
        
        /// <remarks/>
        public DataType1 DataType {
            get {
                return this.dataTypeField;
            }
            set {
                this.dataTypeField = value;
            }
        }
        
        /// <remarks/>
        public Description Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ExtendedAttribute", IsNullable=false)]
        public ExtendedAttribute1[] ExtendedAttributes {
            get {
                return this.extendedAttributesField;
            }
            set {
                this.extendedAttributesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    public partial class DataType1 {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BasicType", typeof(BasicType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class BasicType {
        
        private BasicTypeType typeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BasicTypeType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class Description {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class Documentation {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class Object {
        
        private Documentation documentationField;
        
        private string idField;
        
        /// <remarks/>
        public Documentation Documentation {
            get {
                return this.documentationField;
            }
            set {
                this.documentationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class Pools {
        
        private Pool[] poolField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Pool")]
        public Pool[] Pool {
            get {
                return this.poolField;
            }
            set {
                this.poolField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class Pool {
        
        private Lanes lanesField;
        
        private NodeGraphicsInfos nodeGraphicsInfosField;
        
        private string idField;
        
        private string nameField;
        
        private string processField;
        
        private bool boundaryVisibleField;
        
        /// <remarks/>
        public Lanes Lanes {
            get {
                return this.lanesField;
            }
            set {
                this.lanesField = value;
            }
        }
        
        /// <remarks/>
        public NodeGraphicsInfos NodeGraphicsInfos {
            get {
                return this.nodeGraphicsInfosField;
            }
            set {
                this.nodeGraphicsInfosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Process {
            get {
                return this.processField;
            }
            set {
                this.processField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool BoundaryVisible {
            get {
                return this.boundaryVisibleField;
            }
            set {
                this.boundaryVisibleField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class Lanes {
        
        private Lane[] laneField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Lane")]
        public Lane[] Lane {
            get {
                return this.laneField;
            }
            set {
                this.laneField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class Lane {
        
        private Object objectField;
        
        private NodeGraphicsInfos nodeGraphicsInfosField;
        
        private Performers performersField;
        
        private string idField;
        
        private string nameField;
        
        /// <remarks/>
        public Object Object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
        
        /// <remarks/>
        public NodeGraphicsInfos NodeGraphicsInfos {
            get {
                return this.nodeGraphicsInfosField;
            }
            set {
                this.nodeGraphicsInfosField = value;
            }
        }
        
        /// <remarks/>
        public Performers Performers {
            get {
                return this.performersField;
            }
            set {
                this.performersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class Performers {
        
        private Performer[] performerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Performer")]
        public Performer[] Performer {
            get {
                return this.performerField;
            }
            set {
                this.performerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class Performer {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class NodeGraphicsInfos {
        
        private NodeGraphicsInfo[] nodeGraphicsInfoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NodeGraphicsInfo")]
        public NodeGraphicsInfo[] NodeGraphicsInfo {
            get {
                return this.nodeGraphicsInfoField;
            }
            set {
                this.nodeGraphicsInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class NodeGraphicsInfo {
        
        private Coordinates coordinatesField;
        
        private string toolIdField;
        
        private double heightField;
        
        private bool heightSpecifiedField;
        
        private double widthField;
        
        private bool widthSpecifiedField;
        
        private string borderColorField;
        
        private string fillColorField;
        
        private string laneIdField;
        
        /// <remarks/>
        public Coordinates Coordinates {
            get {
                return this.coordinatesField;
            }
            set {
                this.coordinatesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolId {
            get {
                return this.toolIdField;
            }
            set {
                this.toolIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HeightSpecified {
            get {
                return this.heightSpecifiedField;
            }
            set {
                this.heightSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WidthSpecified {
            get {
                return this.widthSpecifiedField;
            }
            set {
                this.widthSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BorderColor {
            get {
                return this.borderColorField;
            }
            set {
                this.borderColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FillColor {
            get {
                return this.fillColorField;
            }
            set {
                this.fillColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LaneId {
            get {
                return this.laneIdField;
            }
            set {
                this.laneIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class Coordinates {
        
        private double xCoordinateField;
        
        private bool xCoordinateSpecifiedField;
        
        private double yCoordinateField;
        
        private bool yCoordinateSpecifiedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double XCoordinate {
            get {
                return this.xCoordinateField;
            }
            set {
                this.xCoordinateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool XCoordinateSpecified {
            get {
                return this.xCoordinateSpecifiedField;
            }
            set {
                this.xCoordinateSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double YCoordinate {
            get {
                return this.yCoordinateField;
            }
            set {
                this.yCoordinateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool YCoordinateSpecified {
            get {
                return this.yCoordinateSpecifiedField;
            }
            set {
                this.yCoordinateSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class WorkflowProcesses {
        
        private ProcessType[] workflowProcessField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WorkflowProcess")]
        public ProcessType[] WorkflowProcess {
            get {
                return this.workflowProcessField;
            }
            set {
                this.workflowProcessField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    public partial class ProcessType {
        
        private object[] itemsField;
        
        private Activities activitiesField;
        
        private Transitions transitionsField;
        
        private ExtendedAttribute1[] extendedAttributesField;
        
        private string idField;
        
        private string nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DataFields", typeof(DataFields))]
        [System.Xml.Serialization.XmlElementAttribute("Participants", typeof(Participants))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        public Activities Activities {
            get {
                return this.activitiesField;
            }
            set {
                this.activitiesField = value;
            }
        }
        
        /// <remarks/>
        public Transitions Transitions {
            get {
                return this.transitionsField;
            }
            set {
                this.transitionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ExtendedAttribute", IsNullable=false)]
        public ExtendedAttribute1[] ExtendedAttributes {
            get {
                return this.extendedAttributesField;
            }
            set {
                this.extendedAttributesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class Activities {
        
        private Activity[] activityField;
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class Activity {
        
        private Description descriptionField;
        
        private object itemField;
        
        private Performers performersField;
        
        private ExtendedAttribute1[] extendedAttributesField;
        
        private NodeGraphicsInfos nodeGraphicsInfosField;
        
        private string idField;
        
        private string nameField;
        
        /// <remarks/>
        public Description Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Event", typeof(Event))]
        [System.Xml.Serialization.XmlElementAttribute("Implementation", typeof(Implementation))]
        [System.Xml.Serialization.XmlElementAttribute("Route", typeof(Route))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        public Performers Performers {
            get {
                return this.performersField;
            }
            set {
                this.performersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ExtendedAttribute", IsNullable=false)]
        public ExtendedAttribute1[] ExtendedAttributes {
            get {
                return this.extendedAttributesField;
            }
            set {
                this.extendedAttributesField = value;
            }
        }
        
        /// <remarks/>
        public NodeGraphicsInfos NodeGraphicsInfos {
            get {
                return this.nodeGraphicsInfosField;
            }
            set {
                this.nodeGraphicsInfosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class Event {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EndEvent", typeof(EndEvent))]
        [System.Xml.Serialization.XmlElementAttribute("IntermediateEvent", typeof(IntermediateEvent))]
        [System.Xml.Serialization.XmlElementAttribute("StartEvent", typeof(StartEvent))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class StartEvent {
        
        private string triggerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Trigger {
            get {
                return this.triggerField;
            }
            set {
                this.triggerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class EndEvent {
        
        private EndEventResult resultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EndEventResult Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class IntermediateEvent {
        
        private object itemField;
        
        private IntermediateEventTrigger triggerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TriggerResultLink", typeof(TriggerResultLink))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public IntermediateEventTrigger Trigger {
            get {
                return this.triggerField;
            }
            set {
                this.triggerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class TriggerResultLink {
        
        private TriggerResultLinkCatchThrow catchThrowField;
        
        private string nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TriggerResultLinkCatchThrow CatchThrow {
            get {
                return this.catchThrowField;
            }
            set {
                this.catchThrowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class Route {
        
        private RouteGatewayType gatewayTypeField;
        
        public Route() {
            this.gatewayTypeField = RouteGatewayType.Exclusive;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(RouteGatewayType.Exclusive)]
        public RouteGatewayType GatewayType {
            get {
                return this.gatewayTypeField;
            }
            set {
                this.gatewayTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class Implementation {
        
        private object[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SubFlow", typeof(SubFlow))]
        [System.Xml.Serialization.XmlElementAttribute("Task", typeof(Task))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class Task {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TaskScript", typeof(TaskScript))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class TaskScript {
        
        private ExpressionType scriptField;
        
        /// <remarks/>
        public ExpressionType Script {
            get {
                return this.scriptField;
            }
            set {
                this.scriptField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    public partial class ExpressionType {
        
        private string[] textField;
        
        private string scriptGrammarField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string ScriptGrammar {
            get {
                return this.scriptGrammarField;
            }
            set {
                this.scriptGrammarField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class SubFlow {
        
        private string idField;
        
        private string packageRefField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PackageRef {
            get {
                return this.packageRefField;
            }
            set {
                this.packageRefField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class Transitions {
        
        private Transition[] transitionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Transition")]
        public Transition[] Transition {
            get {
                return this.transitionField;
            }
            set {
                this.transitionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
    public partial class Transition {
        
        private Description descriptionField;
        
        private string idField;
        
        private string fromField;
        
        private string toField;
        
        private string nameField;
        
        /// <remarks/>
        public Description Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string From {
            get {
                return this.fromField;
            }
            set {
                this.fromField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string To {
            get {
                return this.toField;
            }
            set {
                this.toField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    public partial class ExtendedAttribute1 {
        
        private System.Xml.XmlElement[] itemsField;
        
        private string nameField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum RouteGatewayType {
        
        /// <remarks/>
        XOR,
        
        /// <remarks/>
        OR,
        
        /// <remarks/>
        Complex,
        
        /// <remarks/>
        AND,
        
        /// <remarks/>
        Exclusive,
        
        /// <remarks/>
        Inclusive,
        
        /// <remarks/>
        Parallel,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.wfmc.org/2008/XPDL2.1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum TriggerResultLinkCatchThrow {
        
        /// <remarks/>
        CATCH,
        
        /// <remarks/>
        THROW,
    }
}
