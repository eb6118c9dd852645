namespace Jalrevik.TeldeRa.PetriParser {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ExtraPoint {
        
        private long coordXField;
        
        private long coordYField;
        
        private long indexField;
        
        public long CoordX {
            get {
                return this.coordXField;
            }
            set {
                this.coordXField = value;
            }
        }
        
        public long CoordY {
            get {
                return this.coordYField;
            }
            set {
                this.coordYField = value;
            }
        }
        
        public long Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BPDefinitionPanels {
        
        private Panel[] panelField;
        
        [System.Xml.Serialization.XmlElementAttribute("Panel")]
        public Panel[] Panel {
            get {
                return this.panelField;
            }
            set {
                this.panelField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Panel {
        
        private string panelIdField;
        
        private long stateField;
        
        private long dockStyleField;
        
        private long floatingLeftField;
        
        private long floatingTopField;
        
        private long floatingHeightField;
        
        private long floatingWidthField;
        
        public string PanelId {
            get {
                return this.panelIdField;
            }
            set {
                this.panelIdField = value;
            }
        }
        
        public long State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        public long DockStyle {
            get {
                return this.dockStyleField;
            }
            set {
                this.dockStyleField = value;
            }
        }
        
        public long FloatingLeft {
            get {
                return this.floatingLeftField;
            }
            set {
                this.floatingLeftField = value;
            }
        }
        
        public long FloatingTop {
            get {
                return this.floatingTopField;
            }
            set {
                this.floatingTopField = value;
            }
        }
        
        public long FloatingHeight {
            get {
                return this.floatingHeightField;
            }
            set {
                this.floatingHeightField = value;
            }
        }
        
        public long FloatingWidth {
            get {
                return this.floatingWidthField;
            }
            set {
                this.floatingWidthField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BPDefinitionReportsFilter {
        
        private BPDefinitionReportsFilterReportFilter[] reportFilterField;
        
        [System.Xml.Serialization.XmlElementAttribute("ReportFilter")]
        public BPDefinitionReportsFilterReportFilter[] ReportFilter {
            get {
                return this.reportFilterField;
            }
            set {
                this.reportFilterField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BPDefinitionReportsFilterReportFilter {
        
        private object reportIdField;
        
        private object descriptionField;
        
        private BPDefinitionReportsFilterReportFilterNets netsField;
        
        private BPDefinitionReportsFilterReportFilterProfiles profilesField;
        
        public object ReportId {
            get {
                return this.reportIdField;
            }
            set {
                this.reportIdField = value;
            }
        }
        
        public object Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public BPDefinitionReportsFilterReportFilterNets Nets {
            get {
                return this.netsField;
            }
            set {
                this.netsField = value;
            }
        }
        
        public BPDefinitionReportsFilterReportFilterProfiles Profiles {
            get {
                return this.profilesField;
            }
            set {
                this.profilesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BPDefinitionReportsFilterReportFilterNets {
        
        private BPDefinitionReportsFilterReportFilterNetsNet[] netField;
        
        [System.Xml.Serialization.XmlElementAttribute("Net")]
        public BPDefinitionReportsFilterReportFilterNetsNet[] Net {
            get {
                return this.netField;
            }
            set {
                this.netField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BPDefinitionReportsFilterReportFilterNetsNet {
        
        private BPDefinitionReportsFilterReportFilterNetsNetEntities entitiesField;
        
        private object netIdField;
        
        private object orderField;
        
        public BPDefinitionReportsFilterReportFilterNetsNetEntities Entities {
            get {
                return this.entitiesField;
            }
            set {
                this.entitiesField = value;
            }
        }
        
        public object NetId {
            get {
                return this.netIdField;
            }
            set {
                this.netIdField = value;
            }
        }
        
        public object Order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BPDefinitionReportsFilterReportFilterNetsNetEntities {
        
        private BPDefinitionReportsFilterReportFilterNetsNetEntitiesEntity[] entityField;
        
        [System.Xml.Serialization.XmlElementAttribute("Entity")]
        public BPDefinitionReportsFilterReportFilterNetsNetEntitiesEntity[] Entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BPDefinitionReportsFilterReportFilterNetsNetEntitiesEntity {
        
        private object typeField;
        
        private object entityIdField;
        
        private object orderField;
        
        private object bPEntityIdField;
        
        public object Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public object EntityId {
            get {
                return this.entityIdField;
            }
            set {
                this.entityIdField = value;
            }
        }
        
        public object Order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
        
        public object BPEntityId {
            get {
                return this.bPEntityIdField;
            }
            set {
                this.bPEntityIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BPDefinitionReportsFilterReportFilterProfiles {
        
        private BPDefinitionReportsFilterReportFilterProfilesProfile[] profileField;
        
        [System.Xml.Serialization.XmlElementAttribute("Profile")]
        public BPDefinitionReportsFilterReportFilterProfilesProfile[] Profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BPDefinitionReportsFilterReportFilterProfilesProfile {
        
        private object pfrIdField;
        
        public object PfrId {
            get {
                return this.pfrIdField;
            }
            set {
                this.pfrIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BPDefinitionVertical {
        
        private object idField;
        
        private object descriptionField;
        
        public object Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public object Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
}
