/*
 * XML-serializable classes for a <Profiles> document. Each profile has an id, its menu definition
 * as an XML string, and per-language documentation; ucProfiles builds and reads these objects.
 */
namespace JALREVIK.BPMSuite.Common.Entities.DesignerProfiles
{
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public partial class Profiles
    {
        /// <summary>
        /// Profiles appear as repeated &lt;Profile&gt; children directly under the root.
        /// </summary>
        [XmlElement("Profile")]
        public ProfilesProfile[] Items { get; set; }
    }

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public partial class ProfilesProfile
    {
        public string ProfId { get; set; }
        /// <summary>
        /// Holds the menu XML as text. ucProfiles writes it and accepts it back with or without a
        /// CDATA wrapper.
        /// </summary>
        public string ProfXmlDefinition { get; set; }
        public ProfilesProfileDocumentation Documentation { get; set; }
    }

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public partial class ProfilesProfileDocumentation
    {
        /// <summary>
        /// Languages serialize as &lt;Language&gt; items inside a &lt;Languages&gt; element.
        /// </summary>
        [XmlArrayItem("Language", IsNullable = false)]
        public ProfilesProfileDocumentationLanguage[] Languages { get; set; }
    }

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public partial class ProfilesProfileDocumentationLanguage
    {
        public string IdLanguage { get; set; }
        /// <summary>
        /// ucProfiles creates Spanish with 1 and English with 0, and parses the value as an
        /// integer.
        /// </summary>
        public int Default { get; set; }
        public string Description { get; set; }
    }
}
