/*
 * XML-serializable classes for a <Functions> document whose <Function> elements each describe a
 * function with string fields only.
 */
namespace JALREVIK.BPMSuite.Common.Entities.DesignerConnectors
{
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public partial class Functions
    {
        /// <summary>
        /// Items appear as repeated &lt;Function&gt; children directly under the root.
        /// </summary>
        [XmlElement("Function")]
        public FunctionsFunction[] Items { get; set; }
    }

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public partial class FunctionsFunction
    {
        public string Id { get; set; }
        public string Description { get; set; }
        public string TypeId { get; set; }
        public string Category { get; set; }
        public string Version { get; set; }
        public string Remarks { get; set; }
        public string TipoVertical { get; set; }
    }
}
