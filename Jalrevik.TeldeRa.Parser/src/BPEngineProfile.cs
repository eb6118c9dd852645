/*
 * Turns an HTML-encoded Participants document into a string of Profile elements, one per
 * Participant. GetPetriProfiles decodes and parses the input. For each participant it joins the Id
 * in CDATA, a documentation block from GenNodesDocAndExtDoc, the menu tree from GenNodeMenuItems
 * and an empty Entities element. GenNodeMenuItems walks nested MenuItems recursively, fills each
 * ActId through GetIdActivity, and expands compressed Filters through RemoveFullPathNode.
 * PetriActivity must hold the activities XML before any menu item with an Activity is processed.
 * Helpers rethrow their errors, and GetPetriProfiles turns any exception into an empty string.
 */
using System;
using System.Web;
using System.Xml;
using Elrevio.LorneZa.Helpers.Compression;

namespace Jalrevik.TeldeRa.Parser
{
    /// <summary>
    /// This variant of the profile builder differs in two ways: it reads Definition as inner
    /// XML, and expands compressed menu filters. Any failure in GetPetriProfiles yields "".
    /// </summary>
    public class BPEngineProfile
    {
        /// <summary>
        /// Activities XML that GetIdActivity searches, with Activities/Activity elements that carry
        /// Guid and ActId children.
        /// </summary>
        private string m_szActivity;

        public string PetriActivity
        {
            get { return m_szActivity; }
            set { m_szActivity = value; }
        }

        public string GetPetriProfiles(string pszParticipants)
        {
            XmlDocument xmlDoc = new XmlDocument();
            string szProfiles = string.Empty;

            try
            {
                // The input arrives entity-encoded, so it is decoded before parsing, for example
                // "&lt;Participants&gt;" becomes "<Participants>".
                xmlDoc.LoadXml(HttpUtility.HtmlDecode(pszParticipants));
                foreach (XmlNode participant in xmlDoc.SelectNodes("Participants/Participant"))
                {
                    szProfiles += "<Profile>";
                    // Id, Documentation and Definition must all exist, because a missing one gives
                    // a null node and an exception, which ends in "". Definition is read as
                    // InnerXml, so a CDATA wrapper reaches GenNodeMenuItems intact and is stripped
                    // there.
                    szProfiles += "<PrfId><![CDATA[" + participant.SelectSingleNode("Id").InnerText + "]]></PrfId>" +
                    GenNodesDocAndExtDoc(participant.SelectSingleNode("Documentation").OuterXml) +
                    GenNodeMenuItems(participant.SelectSingleNode("Definition").InnerXml) +
                    "<Entities/>";
                    szProfiles += "</Profile>";
                }

                // The assembled string is decoded once more, so entity references left in the
                // built text become literal characters.
                return HttpUtility.HtmlDecode(szProfiles);
            }
            catch (Exception)
            { return ""; }
            finally
            { xmlDoc = null; }
        }

        /// <summary>
        /// Copies LanguageId, Description and Default from each Language and then appends a fixed
        /// ExtendedDocumentation block. LoadXml runs before the try block, so a parse error goes
        /// straight to the caller.
        /// </summary>
        private string GenNodesDocAndExtDoc(string pszDocumentation)
        {
            string szGeNodesDocAndExtDoc = string.Empty;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(pszDocumentation);
            try
            {
                szGeNodesDocAndExtDoc = "<Documentation><Languages>";
                foreach (XmlNode language in xmlDoc.SelectNodes("Documentation/Languages/Language"))
                {
                    // LanguageId and Description are wrapped in CDATA, but Default is copied as
                    // bare text.
                    szGeNodesDocAndExtDoc += "<Language><LanguageId><![CDATA[" + language.SelectSingleNode("LanguageId").InnerText + "]]></LanguageId><Description><![CDATA[" + language.SelectSingleNode("Description").InnerText + "]]></Description><Default>" + language.SelectSingleNode("Default").InnerText + "</Default></Language>";
                }
                szGeNodesDocAndExtDoc += "</Languages></Documentation>";

                // Constant block, added whatever the input holds.
                szGeNodesDocAndExtDoc += "<ExtendedDocumentation><ExtDoc><Name><![CDATA[Extended]]></Name><Documentation><Languages/></Documentation></ExtDoc></ExtendedDocumentation>";

                xmlDoc = null;

                return szGeNodesDocAndExtDoc;
            }
            catch
            {
                throw;
            }
            finally
            {
                xmlDoc = null;
            }
        }


        private string GenNodeMenuItems(string pNodeDefinition)
        {
            XmlDocument xmlDoc;
            string szNodeMenuItem = string.Empty;

            try
            {
                // An empty definition or an empty CDATA section produces "<MenuItems/>" without
                // any parsing.
                if (pNodeDefinition != "" & pNodeDefinition != "<![CDATA[]]>")
                {
                    xmlDoc = new XmlDocument();

                    if (pNodeDefinition.StartsWith("<![CDATA["))
                    {
                        // Removes the 9-character "<![CDATA[" prefix and the 3-character "]]>"
                        // suffix. For example, "<![CDATA[<MenuItems/>]]>" (24 characters) becomes
                        // Substring(9, 12), which is "<MenuItems/>".
                        pNodeDefinition = pNodeDefinition.Substring(9, pNodeDefinition.Length - 12);
                    }
                    xmlDoc.LoadXml(pNodeDefinition);

                    foreach (XmlNode menuItem in xmlDoc.SelectNodes("MenuItems/MenuItem"))
                    {
                        // Every MenuItem needs an Activity child, because a missing one throws on
                        // this line and on the RemoveChild below.
                        if (menuItem.SelectSingleNode("Activity").InnerText != "")
                        {
                            // Receives "" when no activity in PetriActivity matches the Guid.
                            menuItem.SelectSingleNode("BusinessProcessProperties/ActId").InnerText = GetIdActivity(menuItem.SelectSingleNode("Activity/ActivityGuid").InnerText).ToString();
                        }
                        // Activity is removed whether or not it was used, so the output never
                        // carries it.
                        menuItem.RemoveChild(menuItem.SelectSingleNode("Activity"));
                        //Agregado: correccion de filtros
                        if (menuItem.SelectSingleNode("BusinessProcessProperties/Filters").InnerText != "")
                        {
                            // Filters are decompressed, and both single-escaped and double-escaped
                            // angle brackets are turned into markup. RemoveFullPathNode then drops
                            // FullPath. The result is assigned as InnerText, so it is escaped
                            // again when serialized.
                            menuItem.SelectSingleNode("BusinessProcessProperties/Filters").InnerText = RemoveFullPathNode(CompressionHelper.Decompress(menuItem.SelectSingleNode("BusinessProcessProperties/Filters").InnerText).Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;lt;", "<").Replace("&amp;gt;", ">"));
                            szNodeMenuItem = menuItem.OuterXml; 
                        }//fin agregado
                        
                        // A MenuItem without a MenuItems child throws here, so even leaf items
                        // need an empty MenuItems element.
                        if (menuItem.SelectSingleNode("MenuItems").ChildNodes.Count > 0)
                        {
                            XmlDocument xmlSubDoc = new XmlDocument();
                            // The nested subtree is serialized, unescaped and processed by the
                            // same method. Its input starts with "<MenuItems", so the CDATA branch
                            // is skipped. The result is parsed again only to copy its inner XML
                            // back.
                            xmlSubDoc.LoadXml(GenNodeMenuItems(menuItem.SelectSingleNode("MenuItems").OuterXml.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;lt;", "<").Replace("&amp;gt;", ">")));
                            menuItem.SelectSingleNode("MenuItems").InnerXml = xmlSubDoc.SelectSingleNode("MenuItems").InnerXml;
                        }
                    }

                    szNodeMenuItem = xmlDoc.InnerXml;
                }
                else
                { szNodeMenuItem = "<MenuItems/>"; }

                return szNodeMenuItem;
            }
            catch
            {
                throw;
            }
            finally 
            { xmlDoc = null; }
        }

        /// <summary>
        /// Parses PetriActivity again on every call and returns the ActId of the activity whose
        /// Guid equals the argument, or "" when none matches.
        /// </summary>
        private string GetIdActivity(string pActivityGuid)
        {

            XmlDocument oXmlActivities;
            string szIdActivity = "";

            try
            {
                oXmlActivities = new XmlDocument();
                oXmlActivities.LoadXml(this.PetriActivity);

                if (oXmlActivities.SelectSingleNode("Activities/Activity[Guid='" + pActivityGuid + "']/ActId") != null)
                {
                    szIdActivity = oXmlActivities.SelectSingleNode("Activities/Activity[Guid='" + pActivityGuid + "']/ActId").InnerText;
                }

                return szIdActivity;
            }
            catch
            {throw;}
            finally
            { oXmlActivities = null; }
        }

        /// <summary>
        /// Se recibe el Nodo filtro completo y se recorre eliminado el nodo de FullPath antes de hacer la compresion 
        /// de los filtros de la tarea
        /// </summary>
        private string RemoveFullPathNode(string FiltersNode)
        {
            // Wrapping the fragment in a Filters root lets several sibling Filter elements parse
            // as one document. The returned string is the bare Filter elements without this
            // wrapper.
            string szSourceXML = "<Filters>" + FiltersNode + "</Filters>";
            XmlDocument oXmlSource = new XmlDocument();
            oXmlSource.LoadXml(szSourceXML);
            String filtros = String.Empty;
            foreach (XmlNode GeneralNode in oXmlSource.SelectNodes("//Filter"))
            {
                if (GeneralNode.SelectSingleNode("FullPath") != null)
                {
                    GeneralNode.RemoveChild(GeneralNode.SelectSingleNode("FullPath"));
                }
                filtros += GeneralNode.OuterXml;
            }
            return filtros;
        }
    }
}
