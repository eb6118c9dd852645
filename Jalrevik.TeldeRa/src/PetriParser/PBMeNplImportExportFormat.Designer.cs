namespace Jalrevik.TeldeRa.PetriParser {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProfileEntities {
        private ProfileEntitiesEntity[] entityField;
        
        [System.Xml.Serialization.XmlElementAttribute("Entity")]
        public ProfileEntitiesEntity[] Entity {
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
    public partial class ProfileEntitiesEntity {
        
        private string typeField;
        
        private long netIdField;
        
        private long entityIdField;
        
        private long subNetIdField;
        
        private Rights rightsField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public long NetId {
            get {
                return this.netIdField;
            }
            set {
                this.netIdField = value;
            }
        }
        
        public long EntityId {
            get {
                return this.entityIdField;
            }
            set {
                this.entityIdField = value;
            }
        }
        
        public long SubNetId {
            get {
                return this.subNetIdField;
            }
            set {
                this.subNetIdField = value;
            }
        }
        
        public Rights Rights {
            get {
                return this.rightsField;
            }
            set {
                this.rightsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Rights {
        
        private Right[] rightField;
        
        [System.Xml.Serialization.XmlElementAttribute("Right")]
        public Right[] Right {
            get {
                return this.rightField;
            }
            set {
                this.rightField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Right {
        
        private string typeField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ExtendedDocumentation {
        
        private ExtendedDocumentationExtDoc[] extDocField;
        
        [System.Xml.Serialization.XmlElementAttribute("ExtDoc")]
        public ExtendedDocumentationExtDoc[] ExtDoc {
            get {
                return this.extDocField;
            }
            set {
                this.extDocField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ExtendedDocumentationExtDoc {
        private object nameField;
        
        private Documentation documentationField;

        private System.Xml.XmlNode cDataNameField;
        public System.Xml.XmlNode Name {
            get {
                return this.cDataNameField;
            }
            set {
                this.cDataNameField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string NameByString
        {
            get
            {
                return cDataNameField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataNameField = dom.CreateCDataSection(value);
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BusinessProcessAttributes {
        
        private Attribute[] attributeField;
        
        [System.Xml.Serialization.XmlElementAttribute("Attribute")]
        public Attribute[] Attribute {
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
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Attribute {
        
        private string atrIdField;
        
        private object atrDataTypeField;
        
        private Description descriptionField;
        
        private string atrInitialValueField;
        
        private AttributeAtrInitialExtendedValue atrInitialExtendedValueField;
        
        private Documentation documentationField;
        
        private ExtendedDocumentation extendedDocumentationField;
        
        private AttributeSetActivities setActivitiesField;
        
        private ExtendedPropertiesGroups extendedPropertiesGroupsField;
        
        private long saveLogField;
        
        private object visibleFilterInboxField;
        
        public string AtrId {
            get {
                return this.atrIdField;
            }
            set {
                this.atrIdField = value;
            }
        }
        
        public object AtrDataType {
            get {
                return this.atrDataTypeField;
            }
            set {
                this.atrDataTypeField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string AtrInitialValue {
            get {
                return this.atrInitialValueField;
            }
            set {
                this.atrInitialValueField = value;
            }
        }
        
        public AttributeAtrInitialExtendedValue AtrInitialExtendedValue {
            get {
                return this.atrInitialExtendedValueField;
            }
            set {
                this.atrInitialExtendedValueField = value;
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
        
        public ExtendedDocumentation ExtendedDocumentation {
            get {
                return this.extendedDocumentationField;
            }
            set {
                this.extendedDocumentationField = value;
            }
        }
        
        public AttributeSetActivities SetActivities {
            get {
                return this.setActivitiesField;
            }
            set {
                this.setActivitiesField = value;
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
        
        public long SaveLog {
            get {
                return this.saveLogField;
            }
            set {
                this.saveLogField = value;
            }
        }
        
        public object VisibleFilterInbox {
            get {
                return this.visibleFilterInboxField;
            }
            set {
                this.visibleFilterInboxField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AttributeAtrInitialExtendedValue {
        
        private string contentTypeField;
        
        private byte[] dataField;
        
        private string fileNameField;
        
        public string ContentType {
            get {
                return this.contentTypeField;
            }
            set {
                this.contentTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AttributeSetActivities {
        
        private AttributeSetActivitiesActivity[] activityField;
        
        [System.Xml.Serialization.XmlElementAttribute("Activity")]
        public AttributeSetActivitiesActivity[] Activity {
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
    public partial class AttributeSetActivitiesActivity {
        
        private object actIdField;
        
        public object ActId {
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
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BusinessProcessProfiles {
        
        private Profile[] profileField;
        
        [System.Xml.Serialization.XmlElementAttribute("Profile")]
        public Profile[] Profile {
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
    public partial class BPDefinitionProperties {
        
        private string entitiesPatternPathField;

        private System.Xml.XmlNode cDataentitiesPatternPathField;
        
        private string behaviorPatternPathField;

        private System.Xml.XmlNode cDatabehaviorPatternPathField;
        
        private string netPatternPathField;

        private System.Xml.XmlNode cDatanetPatternPathField;
        
        private string fileNameField;

        private System.Xml.XmlNode cDatafileNameField;

        private string versionField;

        private System.Xml.XmlNode cDataVersionField;

        private string versionBisField;

        private System.Xml.XmlNode cDataVersionBisField;

        public BPDefinitionProperties() {
            this.versionField = "2001.102";
        }

        public System.Xml.XmlNode EntitiesPatternPath {
            get {
                return this.cDataentitiesPatternPathField;
            }
            set {
                this.cDataentitiesPatternPathField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string EntitiesPatternPathByString
        {
            get
            {
                return cDataentitiesPatternPathField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataentitiesPatternPathField = dom.CreateCDataSection(value);
            }
        }
        
        public System.Xml.XmlNode BehaviorPatternPath {
            get {
                return this.cDatabehaviorPatternPathField;
            }
            set {
                this.cDatabehaviorPatternPathField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string BehaviorPatternPathByString
        {
            get
            {
                return cDatabehaviorPatternPathField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDatabehaviorPatternPathField = dom.CreateCDataSection(value);
            }
        }
        
        public System.Xml.XmlNode NetPatternPath {
            get {
                return this.cDatanetPatternPathField;
            }
            set {
                this.cDatanetPatternPathField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string NetPatternPathByString
        {
            get
            {
                return cDatanetPatternPathField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDatanetPatternPathField = dom.CreateCDataSection(value);
            }
        }
        
        public System.Xml.XmlNode FileName {
            get {
                return this.cDatafileNameField;
            }
            set {
                this.cDatafileNameField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string FileNameByString
        {
            get
            {
                return cDatafileNameField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDatafileNameField = dom.CreateCDataSection(value);
            }
        }

        public System.Xml.XmlNode Version {
            get {
                return this.cDataVersionField;
            }
            set {
                this.cDataVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string VersionByString
        {
            get
            {
                return cDataVersionField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataVersionField = dom.CreateCDataSection(value);
            }
        }

        public System.Xml.XmlNode VersionBis {
            get {
                return this.cDataVersionBisField;
            }
            set {
                this.cDataVersionBisField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string VersionBisByString
        {
            get
            {
                return cDataVersionBisField.Value;
            }
            set
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                cDataVersionBisField = dom.CreateCDataSection(value);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class JalrevikBPGraph {
        
        private JalrevikBPGraphNets netsField;
        
        private long lastNetIdField;
        
        public JalrevikBPGraphNets Nets {
            get {
                return this.netsField;
            }
            set {
                this.netsField = value;
            }
        }
        
        public long LastNetId {
            get {
                return this.lastNetIdField;
            }
            set {
                this.lastNetIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class JalrevikBPGraphNets {
        
        private Net[] netField;
        
        [System.Xml.Serialization.XmlElementAttribute("Net")]
        public Net[] Net {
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
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Net {
        
        private long netIdField;

        private string descriptionField;
        
        private NetProperties propertiesField;
        
        private NetEntities entitiesField;
        
        private long lastEntityIdField;
        
        private Documentation documentationField;
        
        private ExtendedDocumentation extendedDocumentationField;
        
        private long netParentIdField;

        private System.Xml.XmlNode cDataDescriptionField;
        
        public long NetId {
            get {
                return this.netIdField;
            }
            set {
                this.netIdField = value;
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
                
        public NetProperties Properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
            }
        }
        
        public NetEntities Entities {
            get {
                return this.entitiesField;
            }
            set {
                this.entitiesField = value;
            }
        }
        
        public long LastEntityId {
            get {
                return this.lastEntityIdField;
            }
            set {
                this.lastEntityIdField = value;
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
        
        public ExtendedDocumentation ExtendedDocumentation {
            get {
                return this.extendedDocumentationField;
            }
            set {
                this.extendedDocumentationField = value;
            }
        }
        
        public long NetParentId {
            get {
                return this.netParentIdField;
            }
            set {
                this.netParentIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class NetProperties {
        
        private string[] backColorField;
        
        private string[] gridColorField;
        
        private long[] gridSizeField;
        
        private long[] gridStyleField;
        
        private long[] zoomLevelField;
        
        private long[] showGridField;
        
        private long[] snapToGridField;
        
        private byte[][] graphicField;
        
        [System.Xml.Serialization.XmlElementAttribute("BackColor")]
        public string[] BackColor {
            get {
                return this.backColorField;
            }
            set {
                this.backColorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GridColor")]
        public string[] GridColor {
            get {
                return this.gridColorField;
            }
            set {
                this.gridColorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GridSize")]
        public long[] GridSize {
            get {
                return this.gridSizeField;
            }
            set {
                this.gridSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GridStyle")]
        public long[] GridStyle {
            get {
                return this.gridStyleField;
            }
            set {
                this.gridStyleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ZoomLevel")]
        public long[] ZoomLevel {
            get {
                return this.zoomLevelField;
            }
            set {
                this.zoomLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ShowGrid")]
        public long[] ShowGrid {
            get {
                return this.showGridField;
            }
            set {
                this.showGridField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SnapToGrid")]
        public long[] SnapToGrid {
            get {
                return this.snapToGridField;
            }
            set {
                this.snapToGridField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Graphic", DataType="base64Binary")]
        public byte[][] Graphic {
            get {
                return this.graphicField;
            }
            set {
                this.graphicField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class NetEntities {
        
        private Entity[] entityField;
        
        [System.Xml.Serialization.XmlElementAttribute("Entity")]
        public Entity[] Entity {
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
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Entity {
        
        private long entityIdField;
        
        private EntityProperties propertiesField;
        
        private string typeField;
        
        private long subNetIdField;
        
        private EntityOutLinks outLinksField;
        
        private Documentation documentationField;
        
        private ExtendedDocumentation extendedDocumentationField;
        
        private long entityParentIdField;
        
        private long subProIdField;
        
        private long actIdField;
        
        private long sttIdField;
        
        private long markField;
        
        public long EntityId {
            get {
                return this.entityIdField;
            }
            set {
                this.entityIdField = value;
            }
        }
        
        public EntityProperties Properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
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
        
        public long SubNetId {
            get {
                return this.subNetIdField;
            }
            set {
                this.subNetIdField = value;
            }
        }
        
        public EntityOutLinks OutLinks {
            get {
                return this.outLinksField;
            }
            set {
                this.outLinksField = value;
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
        
        public ExtendedDocumentation ExtendedDocumentation {
            get {
                return this.extendedDocumentationField;
            }
            set {
                this.extendedDocumentationField = value;
            }
        }
        
        public long EntityParentId {
            get {
                return this.entityParentIdField;
            }
            set {
                this.entityParentIdField = value;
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
        
        public long ActId {
            get {
                return this.actIdField;
            }
            set {
                this.actIdField = value;
            }
        }
        
        public long SttId {
            get {
                return this.sttIdField;
            }
            set {
                this.sttIdField = value;
            }
        }
        
        public long Mark {
            get {
                return this.markField;
            }
            set {
                this.markField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EntityProperties {
        
        private long indexField;
        
        private long coordXField;
        
        private long coordYField;
        
        private long heightField;
        
        private long widthField;
        
        private long shapeField;
        
        private string fillColorField;
        
        private long autoSizeField;
        
        private long transparentField;
        
        private long sizeableField;
        
        private Description descriptionField;
        
        private string startUpTextField;
        
        private long showTextField;
        
        private string toolTipField;
        
        private long aligmentField;
        
        private string fontField;
        
        private long fontSizeField;
        
        private long fontBoldField;
        
        private long fontItalicField;
        
        private long fontUnderlineField;
        
        private string fontColorField;
        
        private string drawColorField;
        
        private long drawWidthField;
        
        private long drawStyleField;
        
        private long orientationField;
        
        private long picturePositionField;
        
        private byte[] graphicEntityField;

        public EntityProperties()
        {
            this.showTextField = ((long)(1));
        }

        public long Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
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
        
        public long Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        public long Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        public long Shape {
            get {
                return this.shapeField;
            }
            set {
                this.shapeField = value;
            }
        }
        
        public string FillColor {
            get {
                return this.fillColorField;
            }
            set {
                this.fillColorField = value;
            }
        }
        
        public long AutoSize {
            get {
                return this.autoSizeField;
            }
            set {
                this.autoSizeField = value;
            }
        }
        
        public long Transparent {
            get {
                return this.transparentField;
            }
            set {
                this.transparentField = value;
            }
        }
        
        public long Sizeable {
            get {
                return this.sizeableField;
            }
            set {
                this.sizeableField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string StartUpText {
            get {
                return this.startUpTextField;
            }
            set {
                this.startUpTextField = value;
            }
        }
        
        public long ShowText {
            get {
                return this.showTextField;
            }
            set {
                this.showTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ToolTip {
            get {
                return this.toolTipField;
            }
            set {
                this.toolTipField = value;
            }
        }
        
        public long Aligment {
            get {
                return this.aligmentField;
            }
            set {
                this.aligmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Font {
            get {
                return this.fontField;
            }
            set {
                this.fontField = value;
            }
        }
        
        public long FontSize {
            get {
                return this.fontSizeField;
            }
            set {
                this.fontSizeField = value;
            }
        }
        
        public long FontBold {
            get {
                return this.fontBoldField;
            }
            set {
                this.fontBoldField = value;
            }
        }
        
        public long FontItalic {
            get {
                return this.fontItalicField;
            }
            set {
                this.fontItalicField = value;
            }
        }
        
        public long FontUnderline {
            get {
                return this.fontUnderlineField;
            }
            set {
                this.fontUnderlineField = value;
            }
        }
        
        public string FontColor {
            get {
                return this.fontColorField;
            }
            set {
                this.fontColorField = value;
            }
        }
        
        public string DrawColor {
            get {
                return this.drawColorField;
            }
            set {
                this.drawColorField = value;
            }
        }
        
        public long DrawWidth {
            get {
                return this.drawWidthField;
            }
            set {
                this.drawWidthField = value;
            }
        }
        
        public long DrawStyle {
            get {
                return this.drawStyleField;
            }
            set {
                this.drawStyleField = value;
            }
        }
        
        public long Orientation {
            get {
                return this.orientationField;
            }
            set {
                this.orientationField = value;
            }
        }
        
        public long PicturePosition {
            get {
                return this.picturePositionField;
            }
            set {
                this.picturePositionField = value;
            }
        }
        
        public byte[] GraphicEntity {
            get {
                return this.graphicEntityField;
            }
            set {
                this.graphicEntityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EntityOutLinks {
        
        private Link[] linkField;
        
        [System.Xml.Serialization.XmlElementAttribute("Link")]
        public Link[] Link {
            get {
                return this.linkField;
            }
            set {
                this.linkField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Link {
        
        private string typeField;
        
        private long linkIdField;
        
        private LinkProperties propertiesField;
        
        private long entityDstIdField;
        
        private LinkDocumentation documentationField;
        
        private ExtendedDocumentation extendedDocumentationField;
        
        private LinkExtraPoints extraPointsField;
        
        private long sttIdField;
        
        private long conditionIdField;
        
        public Link() {
            this.sttIdField = ((long)(0));
            this.conditionIdField = ((long)(0));
        }
        
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public long LinkId {
            get {
                return this.linkIdField;
            }
            set {
                this.linkIdField = value;
            }
        }
        
        public LinkProperties Properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
            }
        }
        
        public long EntityDstId {
            get {
                return this.entityDstIdField;
            }
            set {
                this.entityDstIdField = value;
            }
        }
        
        public LinkDocumentation Documentation {
            get {
                return this.documentationField;
            }
            set {
                this.documentationField = value;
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
        
        public LinkExtraPoints ExtraPoints {
            get {
                return this.extraPointsField;
            }
            set {
                this.extraPointsField = value;
            }
        }
        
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
    public partial class LinkProperties {
        
        private long linkStyleField;
        
        private Description descriptionField;
        
        private long showTextField;
        
        private string toolTipField;
        
        private string fontField;
        
        private long fontSizeField;
        
        private long fontBoldField;
        
        private long fontItalicField;
        
        private long fontUnderlineField;
        
        private string fontColorField;
        
        private long drawStyleField;
        
        private long drawWidthField;
        
        private string drawColorField;

        public LinkProperties()
        {
            this.showTextField = ((long)(1));
        }
        
        public long LinkStyle {
            get {
                return this.linkStyleField;
            }
            set {
                this.linkStyleField = value;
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
        
        public long ShowText {
            get {
                return this.showTextField;
            }
            set {
                this.showTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ToolTip {
            get {
                return this.toolTipField;
            }
            set {
                this.toolTipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Font {
            get {
                return this.fontField;
            }
            set {
                this.fontField = value;
            }
        }
        
        public long FontSize {
            get {
                return this.fontSizeField;
            }
            set {
                this.fontSizeField = value;
            }
        }
        
        public long FontBold {
            get {
                return this.fontBoldField;
            }
            set {
                this.fontBoldField = value;
            }
        }
        
        public long FontItalic {
            get {
                return this.fontItalicField;
            }
            set {
                this.fontItalicField = value;
            }
        }
        
        public long FontUnderline {
            get {
                return this.fontUnderlineField;
            }
            set {
                this.fontUnderlineField = value;
            }
        }
        
        public string FontColor {
            get {
                return this.fontColorField;
            }
            set {
                this.fontColorField = value;
            }
        }
        
        public long DrawStyle {
            get {
                return this.drawStyleField;
            }
            set {
                this.drawStyleField = value;
            }
        }
        
        public long DrawWidth {
            get {
                return this.drawWidthField;
            }
            set {
                this.drawWidthField = value;
            }
        }
        
        public string DrawColor {
            get {
                return this.drawColorField;
            }
            set {
                this.drawColorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LinkDocumentation {
        
        private object languagesField;
        
        private string defaultLanguageIdField;
        
        public object Languages {
            get {
                return this.languagesField;
            }
            set {
                this.languagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string DefaultLanguageId {
            get {
                return this.defaultLanguageIdField;
            }
            set {
                this.defaultLanguageIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LinkExtraPoints {
        
        private ExtraPoint[] extraPointField;
        
        [System.Xml.Serialization.XmlElementAttribute("ExtraPoint")]
        public ExtraPoint[] ExtraPoint {
            get {
                return this.extraPointField;
            }
            set {
                this.extraPointField = value;
            }
        }
    }
}
