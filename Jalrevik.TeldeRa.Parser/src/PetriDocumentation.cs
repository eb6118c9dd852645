/*
 * Adds a Documentation element holding the Petri_Languages XML under the BPDefinition root of a
 * given document, changing that document in place and returning it.
 */
using System;
using System.Xml;

namespace Jalrevik.TeldeRa.Parser
{
    public class PetriDocumentation
    {
        private string m_Languages = "";

        public string Petri_Languages
        {
            get { return m_Languages; }
            set { m_Languages = value; }
        }

        public XmlDocument GetPetriDocumentation(XmlDocument XmlDocPetriDefinition)
        {
            try
            {

                // If the root is not BPDefinition, or Petri_Languages is not a well-formed XML
                // fragment, the exception is swallowed and the document is returned. In the second
                // case, the empty Documentation element stays appended.
                XmlDocPetriDefinition.SelectSingleNode("/BPDefinition").AppendChild(XmlDocPetriDefinition.CreateNode(XmlNodeType.Element, "Documentation", ""));
                XmlDocPetriDefinition.SelectSingleNode("//BPDefinition/Documentation").InnerXml = Petri_Languages;

                return XmlDocPetriDefinition;
            }
            catch (Exception)
            {
                return XmlDocPetriDefinition;
            }
        }
    }
}
