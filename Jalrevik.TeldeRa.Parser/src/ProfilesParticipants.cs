/*
 * Turns an HTML-encoded Participants document into a string of Profile elements, one per
 * Participant, each built from its Id, documentation and menu tree. Definition is read through
 * InnerText, so the XML parser has already unwrapped any CDATA before GenNodeMenuItems parses the
 * content as markup. GenNodeMenuItems recurses through nested MenuItems, replacing each Activity
 * with an ActId looked up by GetIdActivity in PetriActivity. PetriActivity must be set before any
 * menu item with an Activity is processed. Helper failures are written to the event log and to
 * BPMNLOG.txt through BPMNSaveLog and then rethrown, so GetPetriProfiles passes every error to its
 * caller.
 */
using System;
using System.Web;
using Elrevio.LorneZa.Helpers.Compression;

namespace Jalrevik.TeldeRa.Parser
{
    public class ProfilesParticipants
    {
        private string m_szActivity;

        public string PetriActivity
        {
            get { return m_szActivity; }
            set { m_szActivity = value; }
        }

        /// <summary>
        /// Built from the application base directory with every "PackagesToLoad" removed, so a host
        /// running from that folder logs in its parent.
        /// </summary>
        private string const_LogPath = AppDomain.CurrentDomain.BaseDirectory.Replace("PackagesToLoad", "") + @"\BPMNLOG.txt";
        private BPMNSaveLog oSaveLog = new BPMNSaveLog();

        public string GetPetriProfiles(string pszParticipants)
        {
            string szProfiles = string.Empty;
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // The parse sits outside any try block, so malformed input reaches the caller without
            // a log entry.
            xmlDoc.LoadXml(HttpUtility.HtmlDecode(pszParticipants));

            foreach (System.Xml.XmlNode participant in xmlDoc.SelectNodes("Participants/Participant"))
            {
                szProfiles += "<Profile>";
                // Id, Documentation and Definition are required, because a missing one throws a
                // NullReferenceException that is not logged here.
                szProfiles += "<PrfId><![CDATA[" + participant.SelectSingleNode("Id").InnerText + "]]></PrfId>" +
                GenNodesDocAndExtDoc(participant.SelectSingleNode("Documentation").OuterXml) +
                GenNodeMenuItems(participant.SelectSingleNode("Definition").InnerText) +
                "<Entities/>";
                szProfiles += "</Profile>";
            }

            // Returned as built, with no further decoding.
            return szProfiles;
        }

        private string GenNodesDocAndExtDoc(string pszDocumentation)
        {
            string szGeNodesDocAndExtDoc;
            szGeNodesDocAndExtDoc = string.Empty;

            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // A parse failure here happens before the try block and is therefore not logged.
            xmlDoc.LoadXml(pszDocumentation);

            try { 
            szGeNodesDocAndExtDoc = "<Documentation><Languages>";
            foreach (System.Xml.XmlNode language in xmlDoc.SelectNodes("Documentation/Languages/Language"))
            {
                szGeNodesDocAndExtDoc += "<Language><LanguageId><![CDATA[" + language.SelectSingleNode("LanguageId").InnerText + "]]></LanguageId><Description><![CDATA[" + language.SelectSingleNode("Description").InnerText + "]]></Description><Default>" + language.SelectSingleNode("Default").InnerText + "</Default></Language>";
            }
            szGeNodesDocAndExtDoc += "</Languages></Documentation>";

            szGeNodesDocAndExtDoc += "<ExtendedDocumentation><ExtDoc><Name><![CDATA[Extended]]></Name><Documentation><Languages/></Documentation></ExtDoc></ExtendedDocumentation>";

                xmlDoc = null;
            }
            catch (Exception ex)
            {
                // Logged under the class name "Profiles", which is the name that appears in the
                // log.
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.Parser", "Profiles", "GetNodesDocAndExtDoc", ex.Message);
                throw;
            }

            return szGeNodesDocAndExtDoc;
        }

        private string GenNodeMenuItems(string pNodeDefinition)
        {
            string szNodeMenuItem = string.Empty;

            try
            {
                // Because Definition arrives as InnerText, an empty CDATA section already shows up
                // as "" and is caught by the first test.
                if (pNodeDefinition != "" & pNodeDefinition != "<![CDATA[]]>")
                {
                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                    xmlDoc.LoadXml(pNodeDefinition);

                    foreach (System.Xml.XmlNode menuItem in xmlDoc.SelectNodes("MenuItems/MenuItem"))
                    {
                        // Activity must be present on every MenuItem, because both this line and
                        // the RemoveChild below dereference it.
                        if (menuItem.SelectSingleNode("Activity").InnerText != "")
                        {
                            menuItem.SelectSingleNode("BusinessProcessProperties/ActId").InnerText = GetIdActivity(menuItem.SelectSingleNode("Activity/ActivityGuid").InnerText).ToString();
                        }
                        // Activity is always removed, so output menu items keep only the resolved
                        // ActId.
                        menuItem.RemoveChild(menuItem.SelectSingleNode("Activity"));

                        if (menuItem.SelectSingleNode("MenuItems").ChildNodes.Count > 0)
                        {
                            System.Xml.XmlDocument xmlSubDoc = new System.Xml.XmlDocument();
                            // The nested MenuItems subtree goes through this same method. Its
                            // processed inner XML then replaces the original children, so every
                            // depth is resolved.
                            xmlSubDoc.LoadXml(GenNodeMenuItems(menuItem.SelectSingleNode("MenuItems").OuterXml));
                            menuItem.SelectSingleNode("MenuItems").InnerXml = xmlSubDoc.SelectSingleNode("MenuItems").InnerXml;
                        }
                    }

                    szNodeMenuItem = xmlDoc.InnerXml;
                }
                else
                { 
                    szNodeMenuItem = "<MenuItems/>"; 
                }

            }
            catch (Exception ex)
            {
                // An exception from a nested level is logged there and again at each enclosing
                // level as it is rethrown. A failure two levels deep therefore writes three
                // entries, and a GetIdActivity failure adds one more.
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.Parser", "Profiles", "GenNodeMenuItems", ex.Message);
                throw;
            }

            return szNodeMenuItem;
        }

        /// <summary>
        /// Parses PetriActivity again on every call and returns the ActId of the activity whose
        /// Guid matches, or "" when none does.
        /// </summary>
        private string GetIdActivity(string pActivityGuid)
        {
            
            System.Xml.XmlDocument oXmlActivities;
            string szIdActivity = "";

            try
            {
                oXmlActivities = new System.Xml.XmlDocument();
                oXmlActivities.LoadXml(this.PetriActivity);
                
                if (oXmlActivities.SelectSingleNode("Activities/Activity[Guid='" + pActivityGuid + "']/ActId") != null)
                {
                    szIdActivity = oXmlActivities.SelectSingleNode("Activities/Activity[Guid='" + pActivityGuid + "']/ActId").InnerText;
                }
                
                return szIdActivity;
            }
            catch (Exception ex)
            {
                // Parse errors in PetriActivity are logged here and again by the calling
                // GenNodeMenuItems.
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.Parser", "Profiles", "GetIdActivity", ex.Message);
                throw;
            }
        }
    }
}
