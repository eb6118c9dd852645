/*
 * Builds the Languages block for a process from two Language entries, English with Default 0 and
 * Spanish with Default 1, both described by the process name. One BPEngineLanguage instance is
 * reused. Each GetPetriLanguagesNode call reads the properties current at that moment, so
 * resetting them between the two calls is enough.
 */
using System;
using System.Xml;

namespace Jalrevik.TeldeRa.Parser
{

	public class BPEngineLanguages
	{
		/// <summary>
		/// Función que genera el bloque XML de idiomas con el nombre del proceso
		/// </summary>
		public string GetBPEngineLanguages(string pszProcessName)  
		{
            XmlDocument oXmlDocPetriLanguages = new XmlDocument();
            BPEngineLanguage oBPEngineLanguage = new BPEngineLanguage();
           
			try
			{
                oXmlDocPetriLanguages.LoadXml("<Languages></Languages>");

                oBPEngineLanguage.Petri_LanguageId = "English";
                oBPEngineLanguage.Petri_Description = pszProcessName;
                oBPEngineLanguage.Petri_Default = 0;
                // Appending through InnerXml reparses the content, so the escaped CDATA markers
                // stay as text until the replacements in the return turn them into real CDATA
                // sections.
                oXmlDocPetriLanguages.SelectSingleNode("//Languages").InnerXml += oBPEngineLanguage.GetPetriLanguagesNode().OuterXml;

                oBPEngineLanguage.Petri_LanguageId = "Spanish";
                oBPEngineLanguage.Petri_Description = pszProcessName;
                oBPEngineLanguage.Petri_Default = 1;
                oXmlDocPetriLanguages.SelectSingleNode("//Languages").InnerXml += oBPEngineLanguage.GetPetriLanguagesNode().OuterXml;

                return oXmlDocPetriLanguages.OuterXml.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;lt;", "<").Replace("&amp;gt;", ">");
			}
            catch (Exception)
			{
                return "";
			}
			finally
			{
                oXmlDocPetriLanguages = null;
                oBPEngineLanguage = null;
			}
		}
	}
}
