/*
 * XML-serializable classes for a <BusinessRules> document: each <BusinessRule> holds a code, name,
 * description, priority, type, enabled flag and a list of conditions.
 */
namespace JALREVIK.BPMSuite.Common.Entities.DesignerBusinessRules
{
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public partial class BusinessRules
    {
        [XmlElement("BusinessRule")]
        public BusinessRulesBusinessRule[] BusinessRule { get; set; }
    }

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public partial class BusinessRulesBusinessRule
    {
        /// <summary>
        /// Serialized under the lowercase element name &lt;code&gt;; Code below is a read-only
        /// alias that XmlSerializer ignores.
        /// </summary>
        public int code { get; set; }
        [XmlIgnore]
        public int Code { get { return this.code; } }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Priority { get; set; }
        public int Type { get; set; }
        public bool Enabled { get; set; }
        /// <summary>
        /// Each condition is its own &lt;Conditions&gt; element directly under
        /// &lt;BusinessRule&gt;, with no wrapper.
        /// </summary>
        [XmlElement("Conditions")]
        public BusinessRulesBusinessRuleConditions[] Conditions { get; set; }
    }

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public partial class BusinessRulesBusinessRuleConditions
    {
        /// <summary>
        /// Element names follow these property names exactly, so renaming them changes the XML
        /// format.
        /// </summary>
        public string atrName { get; set; }
        public string brcondicion { get; set; }
        public string broperator { get; set; }
        public string brvalue { get; set; }
    }
}
