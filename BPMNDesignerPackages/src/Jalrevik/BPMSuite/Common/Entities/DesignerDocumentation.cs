/*
 * XML-serializable classes describing documentation: processes with their elements and a list of
 * profile ids. No XmlRoot is declared here, unlike the other root classes.
 */
namespace JALREVIK.BPMSuite.Common.Entities.DesignerDocumentation
{
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public partial class DocumentationsDocumentation
    {
        /// <summary>
        /// Each process is a repeated &lt;Process&gt; element with no wrapper; profiles below
        /// follow the same layout.
        /// </summary>
        [XmlElement("Process")]
        public DocumentationsDocumentationProcess[] Process { get; set; }
        [XmlElement("Profiles")]
        public DocumentationsDocumentationProfiles[] Profiles { get; set; }
    }

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public partial class DocumentationsDocumentationProcess
    {
        public string NameProcess { get; set; }
        public string Documentation { get; set; }
        /// <summary>
        /// A process's elements appear as repeated &lt;Elements&gt; children, each one element.
        /// </summary>
        [XmlElement("Elements")]
        public DocumentationsDocumentationProcessElements[] Elements { get; set; }
    }

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public partial class DocumentationsDocumentationProcessElements
    {
        /// <summary>
        /// All element fields are plain strings, including Type.
        /// </summary>
        public string Id { get; set; }
        public string Name { get; set; }
        public string Documentation { get; set; }
        public string Type { get; set; }
    }

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public partial class DocumentationsDocumentationProfiles
    {
        public string IdProfile { get; set; }
    }
}
