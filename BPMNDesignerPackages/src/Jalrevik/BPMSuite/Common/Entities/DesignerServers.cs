/*
 * Maps an XML document whose root is Servers with repeated Server children onto objects through
 * XmlSerializer; each Server becomes one ServersServer whose string properties are read from child
 * elements of the same name.
 */
namespace JALREVIK.BPMSuite.Common.Entities.DesignerServers
{
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public partial class Servers
    {
        /// <summary>
        /// No wrapper element: each Server directly under the root adds one array item.
        /// </summary>
        [XmlElement("Server")]
        public ServersServer[] Items { get; set; }
    }

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public partial class ServersServer
    {
        public string ServerName { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Gender { get; set; }
        public string EMail { get; set; }
    }
}
