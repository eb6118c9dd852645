/*
 * Holds a process's comments, author and synchronization XML, and writes them into a Petri
 * definition document as a Properties element under
 * /BPDefinition/JalrevikBPEngine/BusinessProcess. The name attribute of the PBPX document's last
 * child becomes a Description built from two language entries rendered by BPEngineLanguage. Any
 * exception is swallowed and the same document is returned, possibly with only part of Properties
 * added.
 */
using System;
using System.Xml;
using System.Web;

namespace Jalrevik.TeldeRa.Parser
{
    public class BPEngineProperties
    {
        private string m_Comments = "";
        private string m_Author = "";
        private string m_Synchronize = "";

        public string Petri_Comments
        {
            get { return m_Comments; }
            set { m_Comments = value; }
        }

        public string Petri_Author
        {
            get { return m_Author; }
            set { m_Author = value; }
        }

        /// <summary>
        /// Inner XML of Synchronize (the process's ServersInfo).
        /// </summary>
        public string Petri_Synchronize
        {
            get { return m_Synchronize; }
            set { m_Synchronize = value; }
        }

        /// <summary>
        /// Adds BusinessProcess/Properties with Comments, Author, Synchronize and the process name as Description.
        /// </summary>
        public XmlDocument GetBPEngineProperties(XmlDocument oXmlDocPetriDefinition, XmlDocument oXmlDocPBPX)
        {
            try
            {
                XmlNode oProperties = oXmlDocPetriDefinition.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess").AppendChild(oXmlDocPetriDefinition.CreateNode(XmlNodeType.Element, "Properties", ""));
                oProperties.AppendChild(oXmlDocPetriDefinition.CreateNode(XmlNodeType.Element, "Comments", "")).InnerText = "<![CDATA[" + Petri_Comments + "]]>";
                oProperties.AppendChild(oXmlDocPetriDefinition.CreateNode(XmlNodeType.Element, "Author", "")).InnerText = "<![CDATA[" + Petri_Author + "]]>";
                // Synchronize is parsed as markup through InnerXml, so Petri_Synchronize must be a
                // well-formed fragment; otherwise the exception ends the method with Comments and
                // Author already appended.
                oProperties.AppendChild(oXmlDocPetriDefinition.CreateNode(XmlNodeType.Element, "Synchronize", "")).InnerXml = Petri_Synchronize;

                string szName = "";
                // A missing name attribute leaves the name empty instead of failing; a document
                // with no child at all throws and lands in the catch.
                if (oXmlDocPBPX.LastChild.Attributes["name"] != null)
                {
                    szName = oXmlDocPBPX.LastChild.Attributes["name"].Value;
                }
                // One BPEngineLanguage object is reused: the Spanish entry with Default 1 is
                // rendered first, then LanguageId and Default change and the English entry with
                // Default 0 is rendered, both carrying the process name as description.
                BPEngineLanguage oPetriLanguage = new BPEngineLanguage();
                oPetriLanguage.Petri_LanguageId = "Spanish";
                oPetriLanguage.Petri_Description = szName;
                oPetriLanguage.Petri_Default = 1;
                // HtmlDecode turns entities in the rendered XML back into characters before the
                // two pieces are concatenated.
                string szDescription = HttpUtility.HtmlDecode(oPetriLanguage.GetPetriLanguagesNode().OuterXml);
                oPetriLanguage.Petri_LanguageId = "English";
                oPetriLanguage.Petri_Default = 0;
                szDescription = szDescription + HttpUtility.HtmlDecode(oPetriLanguage.GetPetriLanguagesNode().OuterXml);
                // Both entries are parsed as XML inside one Languages root, so a decoded & or <
                // from the name makes this throw, and the Description is then not added.
                oProperties.AppendChild(oXmlDocPetriDefinition.CreateNode(XmlNodeType.Element, "Description", "")).InnerXml = "<Languages>" + szDescription + "</Languages>";

                return oXmlDocPetriDefinition;
            }
            catch (Exception)
            {
                return oXmlDocPetriDefinition;
            }
        }
    }
}
