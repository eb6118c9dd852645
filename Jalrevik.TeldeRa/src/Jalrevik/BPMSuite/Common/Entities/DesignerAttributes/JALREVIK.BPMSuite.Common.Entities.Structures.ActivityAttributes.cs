namespace JALREVIK.BPMSuite.Common.Entities.DesignerAttributes
{
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ActivityAttributes {
        
        private ActivityAttributesAttribute[] attributeField;
        
        [System.Xml.Serialization.XmlElementAttribute("Attribute")]
        public ActivityAttributesAttribute[] Attribute {
            get {
                return this.attributeField;
            }
            set {
                this.attributeField = value;
            }
        }
    }

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ActivityAttributesAttribute {
        
        private object atrIdField;
        
        public object AtrId {
            get {
                return this.atrIdField;
            }
            set {
                this.atrIdField = value;
            }
        }
    }
}
