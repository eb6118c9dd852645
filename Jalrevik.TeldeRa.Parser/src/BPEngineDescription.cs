/*
 * Builds XML text fragments for a process definition. BPEngineStateCondition turns rule XML, or a
 * '^'-separated list of next elements, into Condition elements. BPEngineAttributes turns an
 * attribute list into Attributes markup placed inside a definition document. Both build markup by
 * string concatenation and turn escaped entities such as &lt; and &gt; back into markup before
 * returning. Each condition method appends a State entry to the shared Stt_PetriLastState string,
 * so that summary grows across calls on the same instance and is never reset by these methods.
 * Errors inside each method are caught and returned as an empty or partial string, or as the
 * unchanged document.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.XPath;

namespace Jalrevik.TeldeRa.Parser
{
    /// <summary>
    /// Holds per-element settings that GetConditionFromRule copies into every condition it builds.
    /// It also holds two accumulating strings: Stt_PetriActivityEvent as lookup input and
    /// Stt_PetriLastState as output.
    /// </summary>
    public class BPEngineStateCondition
    {
        private string m_PetriActivityEnd = "";
        /// <summary>
        /// Expected as '^'-separated entries of the form value|key. GetConditionFromNode matches an
        /// event entry's id against key and uses value as the ActId. An entry without '|' throws
        /// inside the per-entry try, so the next-element entry being resolved is skipped.
        /// </summary>
        private string m_PetriActivityEvent = "";
        /// <summary>
        /// Each condition call appends one State element to this string, listing the ConditionIds
        /// it produced. Callers read it after the calls and must clear it themselves to start over.
        /// </summary>
        private string m_PetriLastState = "";
        private string m_Description = "";
        private string m_MonoInstance = "";
        private string m_ExecutionProbability = "";

        public string Stt_PetriActivityEnd
        {
            get { return m_PetriActivityEnd; }
            set { m_PetriActivityEnd = value; }
        }

        public string Stt_PetriActivityEvent
        {
            get { return m_PetriActivityEvent; }
            set { m_PetriActivityEvent = value; }
        }

        public string Stt_PetriLastState
        {
            get { return m_PetriLastState; }
            set { m_PetriLastState = value; }
        }

        public string Stt_Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        public string Stt_MonoInstance
        {
            get { return m_MonoInstance; }
            set { m_MonoInstance = value; }
        }


        /// <summary>
        /// Inner XML for the Simulation element. When it is left empty, GetConditionFromRule writes
        /// an ExecutionProbability of 0 instead.
        /// </summary>
        public string Stt_ExecutionProbability
        {
            get { return m_ExecutionProbability; }
            set { m_ExecutionProbability = value; }
        }

        public string GetConditionFromRule(string pszRuleValue, int piPetriElement)
        {
            XmlDocument oXmlDocRule = new XmlDocument();
            oXmlDocRule.XmlResolver = null;
            XmlNodeList oListRule = null;
            StringBuilder Conditions = new StringBuilder();
            int i = 0;
            try
            {
                oXmlDocRule.LoadXml(pszRuleValue);
                // Selects Condition elements at any depth, in document order. With none, the
                // result is an empty string, but a State with an empty Conditions list is still
                // appended.
                oListRule = oXmlDocRule.SelectNodes("//Condition");

                i = 1;
                // For piPetriElement 5 and two conditions, this adds
                // <State><SttId>5</SttId><Conditions>, then a Condition with ConditionId 1 and one
                // with 2, then the closing tags after the loop.
                Stt_PetriLastState = Stt_PetriLastState + "<State><SttId>" + piPetriElement.ToString() + "</SttId><Conditions>";
                foreach (XmlNode oConditionNode in oListRule)
                {
                    // Strips the closing tag so the Description, MonoInstance and Simulation
                    // children can be appended inside the copied element before it is closed again
                    // below. The property values go in as raw markup, not escaped text.
                    Conditions.Append(oConditionNode.OuterXml.Replace("</Condition>", ""));

                    Conditions.Append("<Description>" + Stt_Description + "</Description>");
                    Conditions.Append("<MonoInstance>" + Stt_MonoInstance + "</MonoInstance>");

                    if (Stt_ExecutionProbability != "")
                    {
                        Conditions.Append("<Simulation>" + Stt_ExecutionProbability + "</Simulation>");
                    }
                    else
                    {
                        Conditions.Append("<Simulation><ExecutionProbability>0</ExecutionProbability></Simulation>");
                    }

                    Conditions.Append("</Condition>");
                    // The id written here is the loop position only; it is not read from the
                    // rule's own Condition content.
                    Stt_PetriLastState = Stt_PetriLastState + "<Condition><ConditionId>" + i + "</ConditionId></Condition>";
                    i++;
                }
                Stt_PetriLastState = Stt_PetriLastState + "</Conditions></State>";
                oXmlDocRule = null;
                return Conditions.ToString();
            }
            catch (Exception ex)
            {
                // On a parse or XPath error the caller gets an empty string, while
                // Stt_PetriLastState keeps whatever was appended before the error.
                return "";
            }
            finally
            {
                oXmlDocRule = null;
                Conditions = null;
            }
        }
        /// <summary>
        /// Reads pszNextElement as '^'-separated entries of the form type|id|guid; the event types
        /// use type|key. It returns one generated Condition per resolved entry, using
        /// oXmlDefinition and Stt_PetriActivityEvent to find the ActId.
        /// </summary>
        public string GetConditionFromNode(string pszNextElement, int piPetriElement, XmlDocument oXmlDefinition)
        {
            StringBuilder Conditions = new StringBuilder();
            int i = 0;
            try
            {
                // i counts entries, not conditions, and advances even for entries that produce
                // nothing or fail. For "Activities|7|g1^Other|x^EndLink|9|g2" the ConditionIds are
                // therefore 1 and 3.
                i = 1;
                char[] delimiters = new char[] { '^' };
                char[] delimitersCond = new char[] { '|' };
                string[] Stts = pszNextElement.Split(delimiters);
                Stt_PetriLastState = Stt_PetriLastState + "<State><SttId>" + piPetriElement.ToString() + "</SttId><Conditions>";
                foreach (string szState in Stts)
                {
                    // A failure in one entry, such as a missing Cond[2], is swallowed so the
                    // remaining entries are still processed.
                    try
                    {   
                        string[] Cond = szState.Split(delimitersCond);
                        if (Cond[0] != "ConditionOR" || Cond[0] != "ConditionAND") 
                        {
                            switch (Cond[0].ToLower())
                            {
                                case "activities":
                                    // Reassigning InnerXml with entities unescaped turns markup
                                    // stored as escaped text into real nodes the XPath below can
                                    // reach. This changes the caller's oXmlDefinition; if the
                                    // result is not well-formed, the assignment throws and the
                                    // entry is skipped.
                                    oXmlDefinition.InnerXml = oXmlDefinition.InnerXml.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;lt;", "<").Replace("&amp;gt;", ">");
                                    // Finds the Activity whose Guid child equals Cond[2] and uses
                                    // its ActId; when none matches, Cond[1] is used as given.
                                    // Cond[2] sits inside apostrophes in the XPath, so it must not
                                    // contain one.
                                    if (oXmlDefinition.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + Cond[2] + "']/ActId") == null)
                                        Conditions.Append(GetStringCondition(i, Cond[1]));
                                    else
                                        Conditions.Append(GetStringCondition(i, oXmlDefinition.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + Cond[2] + "']/ActId").InnerText));
                                    // The line breaks and tabs inside this literal are kept in the
                                    // state string.
                                    Stt_PetriLastState = Stt_PetriLastState + "<Condition>\r\n\t\t\t\t\t\t\t\t\t            <ConditionId>" + i + "</ConditionId>\r\n\t\t\t\t\t\t\t\t                </Condition>";
                                    oXmlDefinition.InnerXml = oXmlDefinition.InnerXml.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;lt;", "<").Replace("&amp;gt;", ">");
                                    break;
                                // Link and terminate ends resolve their ActId exactly as
                                // activities do.
                                case "endlink":
                                case "endterminate":
                                    oXmlDefinition.InnerXml = oXmlDefinition.InnerXml.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;lt;", "<").Replace("&amp;gt;", ">");
                                    if (oXmlDefinition.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + Cond[2] + "']/ActId") == null)
                                        Conditions.Append(GetStringCondition(i, Cond[1]));
                                    else
                                        Conditions.Append(GetStringCondition(i, oXmlDefinition.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + Cond[2] + "']/ActId").InnerText));
                                    Stt_PetriLastState = Stt_PetriLastState + "<Condition>\r\n\t\t\t\t\t\t\t\t\t            <ConditionId>" + i + "</ConditionId>\r\n\t\t\t\t\t\t\t\t                </Condition>";
                                    oXmlDefinition.InnerXml = oXmlDefinition.InnerXml.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;lt;", "<").Replace("&amp;gt;", ">");
                                    break;
                                case "eventintermediatemsg":
                                case "eventintermediaterule":
                                case "eventintermediatetimer":
                                    // Event entries resolve through Stt_PetriActivityEvent instead
                                    // of the definition: Cond[1] is matched against each event
                                    // entry's key, and the first match supplies the ActId. With no
                                    // match nothing is appended for this entry, though i still
                                    // advances.
                                    string[] ArrPetriActivityEvent = Stt_PetriActivityEvent.Split(delimiters);

                                    foreach (string strNode in ArrPetriActivityEvent)
                                    {
                                        string[] strDocGuid;
                                        strDocGuid = strNode.Split(delimitersCond);
                                        if (Cond[1] == strDocGuid[1])
                                        {
                                            Conditions.Append(GetStringCondition(i, strDocGuid[0]));
                                            Stt_PetriLastState = Stt_PetriLastState + "<Condition>\r\n\t\t\t\t\t\t\t\t\t            <ConditionId>" + i + "</ConditionId>\r\n\t\t\t\t\t\t\t\t                </Condition>";
                                            // This break leaves only the event search, so one
                                            // entry yields at most one condition; the break after
                                            // the loop leaves the switch.
                                            break;

                                        }

                                    }
                                    break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        
                    }

                    i++;
                }
                Stt_PetriLastState = Stt_PetriLastState + "</Conditions></State>";
                return Conditions.ToString();
            }
            catch (Exception ex)
            {
                // A failure outside the per-entry handling, such as a null pszNextElement, returns
                // an empty string.
                return "";
            }
            finally
            {
                Conditions = null;
            }
        }


        /// <summary>
        /// Builds one default Condition element numbered iVuelta. It holds VBScript EvalCode that
        /// always returns True, a NotifyEntity of type L pointing at ActId szId, a two-language
        /// description and an ExecutionProbability of 0. szId is inserted into the markup as is, so
        /// it must be plain text.
        /// </summary>
        public string GetStringCondition(int iVuelta, string szId)
        {
            StringBuilder stringCondition = new StringBuilder();
            BPEngineLanguage oPetriLanguages = new BPEngineLanguage();
            try
            {
                stringCondition.Append("<Condition>");
                // ElementGuid here and ActGuid in NotifyEntity are written empty; only the
                // ConditionId and ActId carry values.
                stringCondition.Append("<ElementGuid></ElementGuid>");
                stringCondition.Append("<ConditionId>" + iVuelta + "</ConditionId>");
                stringCondition.Append("<EvalCode Language=\"VBScript\"><![CDATA[");
                stringCondition.Append(@"Function EvalCondition 
                                      EvalCondition=True
                                     End Function");
                stringCondition.Append("]]></EvalCode>");
                stringCondition.Append(@"<NotifyEntity>
								        <Type>L</Type>
								        <ActId>" + szId + @"</ActId>
                                        <ActGuid></ActGuid>
							          </NotifyEntity>");
                stringCondition.Append("<Description>");
                string pszDescription = "";
                // One BPEngineLanguage object is reused, with its properties set before each
                // GetPetriLanguagesNode call. The Spanish node, with default 1, is therefore taken
                // before the object switches to English with default 0.
                oPetriLanguages.Petri_LanguageId = "Spanish";
                oPetriLanguages.Petri_Description = "Estado";
                oPetriLanguages.Petri_Default = 1;
                // Unescaping the node text lets any markup inside the description appear as
                // elements in the combined string.
                pszDescription += oPetriLanguages.GetPetriLanguagesNode().OuterXml.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;lt;", "<").Replace("&amp;gt;", ">");
                oPetriLanguages.Petri_LanguageId = "English";
                oPetriLanguages.Petri_Description = "State";
                oPetriLanguages.Petri_Default = 0;
                pszDescription += oPetriLanguages.GetPetriLanguagesNode().OuterXml.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;lt;", "<").Replace("&amp;gt;", ">");


                stringCondition.Append("<Languages>" + pszDescription + "</Languages>");
                
                oPetriLanguages = null;

                stringCondition.Append("</Description>");
                stringCondition.Append(@"<MonoInstance><Attributes/></MonoInstance>
							          <Simulation><ExecutionProbability>0</ExecutionProbability></Simulation>
						             </Condition>");

                return stringCondition.ToString();
            }
            catch (Exception ex)
            {
                // An empty string here means the calling method appends nothing for this entry.
                return "";
            }
            finally
            {
                stringCondition = null;
                oPetriLanguages = null;
            }
        }
    }

    /// <summary>
    /// Converts the attribute list held in Petri_ProcessAttributes into Attributes markup for a
    /// process definition.
    /// </summary>
    public class BPEngineAttributes
    {
        private string m_ProcessAttributes = "";

        public string Petri_ProcessAttributes
        {
            get { return m_ProcessAttributes; }
            set { m_ProcessAttributes = value; }
        }

        
        /// <summary>
        /// Appends a new empty Attributes element under
        /// /BPDefinition/JalrevikBPEngine/BusinessProcess and fills it with markup built from
        /// Petri_ProcessAttributes. The same document object is changed in place and returned. If
        /// BusinessProcess is missing, the error is caught and the document comes back unchanged.
        /// </summary>
        public XmlDocument GetBPEngineAttributes(XmlDocument oXmlDocPetriDefinition)
        {   
            try
            {
                oXmlDocPetriDefinition.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess").AppendChild(
                oXmlDocPetriDefinition.CreateNode(XmlNodeType.Element, "Attributes","")
                );
                oXmlDocPetriDefinition.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Attributes").InnerXml = this.GetActivityAttributes(this.Petri_ProcessAttributes);
                return oXmlDocPetriDefinition;
            }
            catch (Exception ex)
            {
                return oXmlDocPetriDefinition;
            }
        }


        /// <summary>
        /// Parses pszAttributes as a root element whose children each describe one attribute, and
        /// concatenates the markup each BPEngineAttribute produces. A missing Id, Descriptions,
        /// SaveLog, VisibleFilterInbox or DataType child throws and makes the whole result an empty
        /// string.
        /// </summary>
        public string GetActivityAttributes(string pszAttributes)
        {
            XmlDocument oXmlDoc = new XmlDocument();
            oXmlDoc.XmlResolver = null;
            StringBuilder szReturn = new StringBuilder();
            BPEngineAttribute oPetriActivitiesAttribute = null;

            try
            {
                // An empty input is returned as is, so the caller's Attributes element stays
                // empty.
                if (pszAttributes == "")
                {
                    return pszAttributes;
                }
                //Loads Xml in documento
                oXmlDoc.LoadXml(pszAttributes.Replace("@", ""));
                // Every '@' is removed from the input before parsing. Each child of the document's
                // first child node is then treated as one attribute.
                int iContNodos = 0;
                //Recorre la estructura del Xml y arma la definición del Atributo
                for (iContNodos = 0; iContNodos < oXmlDoc.ChildNodes[0].ChildNodes.Count; iContNodos++)
                {
                    
                    //Crea el objeto BPEngineAttribute
                    oPetriActivitiesAttribute = new BPEngineAttribute();

                    oPetriActivitiesAttribute.Petri_AtrId = oXmlDoc.ChildNodes[0].ChildNodes[iContNodos].SelectSingleNode("Id").InnerText;

                    // Description and Documentation are built from the same Language list, so both
                    // hold identical Languages markup.
                    oPetriActivitiesAttribute.Petri_Description = GetDescriptionAtrFormat(oXmlDoc.ChildNodes[0].ChildNodes[iContNodos].SelectSingleNode("Descriptions").SelectNodes("Language"));

                    oPetriActivitiesAttribute.Petri_AtrInitialValue = "";
                    // The initial extended value is a set of empty placeholders: base64 Data,
                    // FileName and ContentType.
                    oPetriActivitiesAttribute.Petri_AtrInitialExtendedValue = @"<Data xmlns:dt=""urn:schemas-microsoft-com:datatypes"" dt:dt=""bin.base64""/>
						                                                <FileName/>
					                                	                <ContentType/>";

                    oPetriActivitiesAttribute.Petri_Documentation = GetDescriptionAtrFormat(oXmlDoc.ChildNodes[0].ChildNodes[iContNodos].SelectSingleNode("Descriptions").SelectNodes("Language"));
                    oPetriActivitiesAttribute.Petri_ExtendedDocumentation = @"<ExtDoc>
							                                                <Name><![CDATA[Extended]]></Name>
							                                                <Documentation>
								                                                <Languages/>
							                                                </Documentation>
						                                                  </ExtDoc>";

                    oPetriActivitiesAttribute.Petri_SetActivities = "";
                    oPetriActivitiesAttribute.Petri_ExtendedPropertiesGroups = "";
                    // Text replacement maps False to 0 and True to 1, so "True" becomes "1"; any
                    // other text passes through unchanged, and DataType below goes through the
                    // same mapping.
                    oPetriActivitiesAttribute.Petri_SaveLog = oXmlDoc.ChildNodes[0].ChildNodes[iContNodos].SelectSingleNode("SaveLog").InnerText.Replace("False", "0").Replace("True", "1");
                    oPetriActivitiesAttribute.Petri_VisibleFilterInbox = oXmlDoc.ChildNodes[0].ChildNodes[iContNodos].SelectSingleNode("VisibleFilterInbox").InnerText.Replace("False", "0").Replace("True", "1");
                    oPetriActivitiesAttribute.Petri_AtrDataType = oXmlDoc.ChildNodes[0].ChildNodes[iContNodos].SelectSingleNode("DataType").InnerText.Replace("False", "0").Replace("True", "1");

                    szReturn.Append(oPetriActivitiesAttribute.GetBPEngineAttribute());
                    oPetriActivitiesAttribute = null;
                }
                // Escaped entities in the combined attribute markup are turned back into tags
                // before it is set as InnerXml by the caller.
                return szReturn.ToString().Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;lt;", "<").Replace("&amp;gt;", ">");
            }
            catch (Exception ex)
            {
                return "";
            }
            finally
            {
                oXmlDoc = null;
                szReturn = null;
                oPetriActivitiesAttribute = null;
            }
        }


        /// <summary>
        /// Wraps one language node per Language entry in a Languages element; each entry needs Id
        /// and Description children. Spanish is marked as default 1 and every other language 0. On
        /// an error it returns the text built so far, without the closing tag.
        /// </summary>
        private string GetDescriptionAtrFormat(XmlNodeList pDesc)
        {
            StringBuilder szReturn = new StringBuilder();
            BPEngineLanguage oPetriLanguages;
            try
            {
                szReturn.Append("<Languages>");
                //recorrido los lenguages del XML
                foreach (XmlNode nDescIntermedio in pDesc)
                {
                    //crea el objeto Language
                    oPetriLanguages = new BPEngineLanguage();
                    oPetriLanguages.Petri_LanguageId = nDescIntermedio.SelectSingleNode("Id").InnerText;
                    oPetriLanguages.Petri_Description = nDescIntermedio.SelectSingleNode("Description").InnerText;
                    if (nDescIntermedio.SelectSingleNode("Id").InnerText == "Spanish")
                    {
                        oPetriLanguages.Petri_Default = 1;
                    }
                    else
                    {
                        oPetriLanguages.Petri_Default = 0;
                    }
                    szReturn.Append(oPetriLanguages.GetPetriLanguagesNode().OuterXml);
                    oPetriLanguages = null;
                }
                szReturn.Append("</Languages>");
                return szReturn.ToString();
            }
            catch (Exception ex)
            {
                return szReturn.ToString();
            }
            finally
            {
                szReturn = null;
                oPetriLanguages = null;
                pDesc = null;
            }
        }
    }
}
