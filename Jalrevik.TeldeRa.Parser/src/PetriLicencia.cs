/*
 * Appends a License element under the existing /BPDefinition root and fills it with Petri_License.
 * The same document is returned, and on any exception it is returned unchanged or with an empty
 * License.
 */
using System;
using System.Xml;
using System.Web;
using Jalrevik.TeldeRa.Parser;

namespace Jalrevik.TeldeRa.Parser
{
    public class PetriLicencia
    {
        private const string const_License = "LICENSE_KEY_PLACEHOLDER";

        private string m_License = const_License;

        /// <summary>
        /// Propiedad que obtiene el valor de BPDefinition/License
        /// </summary>
        public string Petri_License
        {
            get { return m_License; }
            set { m_License = value; }
        }

        public XmlDocument GetPetriLicense(XmlDocument oXmlDocPetriDefinition)
        {
            try
            {
                oXmlDocPetriDefinition.SelectSingleNode("/BPDefinition").AppendChild(
                 oXmlDocPetriDefinition.CreateNode(System.Xml.XmlNodeType.Element, "License", ""));

                    // Assigned through InnerXml, so the value is parsed as markup. Text containing
                    // a bare "<" or "&" throws and leaves License empty.
                    oXmlDocPetriDefinition.SelectSingleNode("//BPDefinition/License").InnerXml = Petri_License;

                return oXmlDocPetriDefinition;
            }
            catch (Exception)
            {
                return oXmlDocPetriDefinition;
            }


        }
    }
}
