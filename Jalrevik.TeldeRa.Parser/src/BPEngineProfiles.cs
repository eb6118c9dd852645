/*
 * Adds the process profiles to a process definition document, or returns them as a string, with
 * BPEngineProfile building the profile markup itself. GetActivityProfiles is the shared step: it
 * HTML-decodes the definition's Activities markup, hands it to a new BPEngineProfile and returns
 * what GetPetriProfiles builds from the profiles text. GetBPEngineProfiles writes that result into
 * a new Profiles element, while GetBPEngineProfilesString leaves the document untouched.
 */
using System;
using System.Xml;
using System.Text;
using System.Web;

namespace Jalrevik.TeldeRa.Parser
{

	public class BPEngineProfiles
	{
		private string m_ProcessProfiles = "";

		/// <summary>
		/// Perfiles del proceso
		/// </summary>
		public string Petri_ProcessProfiles
		{
			get 
			{
				return m_ProcessProfiles;
			}
			set 
			{
				m_ProcessProfiles = value;
			}
        }

        public XmlDocument GetBPEngineProfiles(XmlDocument oXmlDocPetriDefinition)
        {
            try
            {

                // The caller's document is changed in place and the same instance is returned.
                // Without a BusinessProcess element at this path, the null lookup throws and the
                // document comes back unchanged. Each call appends another Profiles element, but
                // the next line fills the first one found.
                oXmlDocPetriDefinition.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess").AppendChild(oXmlDocPetriDefinition.CreateNode(XmlNodeType.Element, "Profiles", ""));
                // The profile text is HTML-decoded before being parsed as InnerXml;
                // GetBPEngineProfilesString returns it without this decoding.
                oXmlDocPetriDefinition.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Profiles").InnerXml = HttpUtility.HtmlDecode(this.GetActivityProfiles(Petri_ProcessProfiles, oXmlDocPetriDefinition));

                return oXmlDocPetriDefinition;
            }
            catch (Exception)
            {
                return oXmlDocPetriDefinition;
            }

        }



        public string GetBPEngineProfilesString(string szParticipants, XmlDocument oXmlDocPetriDefinition)
        {
            try
            {
                return this.GetActivityProfiles(szParticipants, oXmlDocPetriDefinition);
            }
            catch (Exception)
            {
                return "";
            }
        }

        public string GetActivityProfiles(string pszProfiles, XmlDocument oXmlDocPetriDefinition)
        {
            XmlDocument oXmlDocActivityProfiles = new XmlDocument();
            StringBuilder oStringBuilder = new StringBuilder();
            BPEngineProfile oBPEngineProfile;

            try
            {
                // An empty profiles string returns "" without reading the document. With profiles
                // present, a missing Activities element throws, and the catch returns "".
                if (pszProfiles != "")
                {
                    oBPEngineProfile = new BPEngineProfile();
                    oBPEngineProfile.PetriActivity = HttpUtility.HtmlDecode(oXmlDocPetriDefinition.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities").OuterXml);
                    return oBPEngineProfile.GetPetriProfiles(pszProfiles);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                oBPEngineProfile = null;
            }
		}
	}
}
