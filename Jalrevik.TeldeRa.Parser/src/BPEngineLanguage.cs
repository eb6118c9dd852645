/*
 * Describes one language entry and renders it as a detached Language element. The id and
 * description are written as text wrapped in CDATA markers, which the serializer escapes.
 * BPEngineLanguages unescapes that text afterwards so it becomes real CDATA sections.
 */
using System;
using System.Xml;

namespace Jalrevik.TeldeRa.Parser
{

	public class BPEngineLanguage
	{
		private string m_LanguageId = "";
		private string m_Description = "";
		private int m_Default = 0;

        public string Petri_LanguageId
        {
            get
            {
                return m_LanguageId;
            }
            set
            {
                m_LanguageId = value;
            }
        }
        public string Petri_Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                m_Description = value;
            }
        }
        public int Petri_Default
        {
            get
            {
                return m_Default;
            }
            set
            {
                m_Default = value;
            }
        }

        public XmlNode GetPetriLanguagesNode()
        {
            XmlDocument oXmlDocPetriLanguages = new XmlDocument();
            try
            {
                oXmlDocPetriLanguages.LoadXml("<Language><LanguageId/><Description/><Default/></Language>");
                // For LanguageId "English" this serializes as "&lt;![CDATA[English]]&gt;" until
                // the caller's replacements restore the markers.
                oXmlDocPetriLanguages.SelectSingleNode("//LanguageId").InnerText = "<![CDATA[" + Petri_LanguageId + "]]>";
                oXmlDocPetriLanguages.SelectSingleNode("//Description").InnerText = "<![CDATA[" + Petri_Description + "]]>";
                oXmlDocPetriLanguages.SelectSingleNode("//Default").InnerText = Petri_Default.ToString();
                // The clone has no parent, so the caller can read its OuterXml without detaching
                // anything from this document.
                return oXmlDocPetriLanguages.SelectSingleNode("//Language").Clone();

            }
            catch (Exception)
            {
                // On failure the node is still returned, holding whatever children were filled
                // before the exception.
                return oXmlDocPetriLanguages.SelectSingleNode("//Language").Clone();
            }
            finally
            {
                oXmlDocPetriLanguages = null;
            }
        }

    }
}
