/*
 * Builds a standalone Language element from the two properties. It has a LanguageId child and a
 * Default child, each holding its value in a CDATA section. The element is built in a scratch
 * document and returned as a clone, so callers receive a node tied to that scratch document.
 */
using System;
using System.Xml;
using System.Web;
using Jalrevik.TeldeRa.Parser;

namespace Jalrevik.TeldeRa.Parser
{
    public class PetriLanguages
    {
        private string m_LanguageId = "";

        #region "Propiedad que obtiene el valor de PetriLanguages/Languages/Language/LanguageId"

        public string Petri_LanguageId
        {
            get { return m_LanguageId; }
            set { m_LanguageId = value; }
        }

        #endregion

        #region "Constantes para las 'PetriLanguages/Languages/Language'

        /// <summary>
        /// Elemento PetriLanguages/Languages/Language/LanguageId
        /// </summary>
        private const string const_LanguageId = "LanguageId";

        /// <summary>
        /// Elemento PetriLanguages/Languages/Language/Default
        /// </summary>
        private const string const_Default = "Default";

        #endregion

        /// <summary>
        /// Written out as decimal text, so 1 becomes "&lt;![CDATA[1]]&gt;". It is 0 when never set.
        /// </summary>
        private int m_Default;

        /// <summary>
        /// Propiedad que obtiene el valor de PetriLanguages/Languages/Language/Default
        /// </summary>
        public int Petri_Default
        {
            get { return m_Default; }
            set { m_Default = value; }
        }

        public XmlNode GetPetriLanguagesNode()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            try
            {

                // The scratch root is the element that is finally returned.
                doc.LoadXml("<Language></Language>");


                doc.SelectSingleNode("//Language").AppendChild(
                     doc.CreateNode(System.Xml.XmlNodeType.Element, const_LanguageId, "")
                     ).AppendChild(doc.CreateCDataSection(Petri_LanguageId));
                doc.SelectSingleNode("//Language").AppendChild(
                     doc.CreateNode(System.Xml.XmlNodeType.Element, const_Default, "")
                     ).AppendChild(doc.CreateCDataSection(Petri_Default.ToString()));

                // Clone makes a deep copy that keeps the scratch document as its owner, so
                // inserting it into another document needs ImportNode.
                return doc.SelectSingleNode("//Language").Clone();
            }
            catch (Exception)
            {
                // On failure, whatever children were already appended are returned.
                return doc.SelectSingleNode("//Language").Clone();

            }
            finally
            {
                doc = null;
            }

        }
    }
}
