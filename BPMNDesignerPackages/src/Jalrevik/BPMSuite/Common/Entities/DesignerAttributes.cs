/*
 * XML-serializable classes for an <Attributes> document: repeated <Attribute> elements, each with
 * an id, a numeric data type, three flags and a per-language description.
 */
namespace JALREVIK.BPMSuite.Common.Entities.DesignerAttributes
{
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public partial class Attributes
    {
        /// <summary>
        /// Items appear as repeated &lt;Attribute&gt; children directly under the root, with no
        /// wrapper element.
        /// </summary>
        [XmlElement("Attribute")]
        public AttributesAttribute[] Items { get; set; }
    }

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public partial class AttributesAttribute
    {
        public string Id { get; set; }
        public int DataType { get; set; }
        public bool SaveLog { get; set; }
        public bool VisibleFilterInbox { get; set; }
        public bool OwnAttributeProcess { get; set; }
        /// <summary>
        /// Its languages serialize inside a &lt;Languages&gt; wrapper, as declared below.
        /// </summary>
        public AttributesAttributeDescription Description { get; set; }
    }

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public partial class AttributesAttributeDescription
    {
        /// <summary>
        /// Items appear as &lt;Language&gt; children inside a &lt;Languages&gt; element.
        /// </summary>
        [XmlArrayItem("Language", IsNullable = false)]
        public AttributesAttributeDescriptionLanguage[] Languages { get; set; }
    }

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public partial class AttributesAttributeDescriptionLanguage
    {
        public string IdLanguage { get; set; }
        public int Default { get; set; }
        public string Description { get; set; }
    }
}
