/*
 * XML-serializable classes for a named filter whose documentation lists processes, each process's
 * elements (id and type), and profile ids.
 */
namespace JALREVIK.BPMSuite.Common.Entities.DesignerFilters
{
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public partial class FiltersFilter
    {
        public string Name { get; set; }
        /// <summary>
        /// Repeated &lt;Documentation&gt; elements with no wrapper; the nested arrays below follow
        /// the same layout.
        /// </summary>
        [XmlElement("Documentation")]
        public FiltersFilterDocumentation[] Documentation { get; set; }
    }

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public partial class FiltersFilterDocumentation
    {
        /// <summary>
        /// Processes and profiles appear as repeated &lt;Process&gt; and &lt;Profiles&gt; children.
        /// </summary>
        [XmlElement("Process")]
        public FiltersFilterDocumentationProcess[] Process { get; set; }
        [XmlElement("Profiles")]
        public FiltersFilterDocumentationProfiles[] Profiles { get; set; }
    }

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public partial class FiltersFilterDocumentationProcess
    {
        /// <summary>
        /// Each element is a repeated &lt;Elements&gt; child carrying only an id and a type.
        /// </summary>
        [XmlElement("Elements")]
        public FiltersFilterDocumentationProcessElements[] Elements { get; set; }
    }

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public partial class FiltersFilterDocumentationProcessElements
    {
        public string Id { get; set; }
        public string Type { get; set; }
    }

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public partial class FiltersFilterDocumentationProfiles
    {
        public string IdProfile { get; set; }
    }
}
