/*
 * Converts a PBPX process definition, given as an XML string, into an XPDL 2.0 package string.
 * ConvertPBPXToXPDL first writes the activity, start, end and gateway nodes into the sbXPDL
 * fragment. It then builds transitions: GetTransitionNode and GetTransitionNodeCondition reparse
 * that fragment to map node Guids to numeric Ids, and for gateways they rewrite it with split or
 * join restrictions. CountActivities is the shared counter behind all generated activity and
 * transition Ids. Participants and data fields come from the ProcessProfiles and ProcessAttributes
 * XML strings, which are set before conversion, and activity coordinates come from two static
 * counters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace Jalrevik.TeldeRa.Parser
{
    public class ParserXPDL
    {
        /// <summary>
        /// Holds the &lt;Activities&gt; fragment. Once it is closed, the transition helpers reparse
        /// it and replace its contents with the reserialized document, which may have been updated.
        /// </summary>
        private StringBuilder sbXPDL = new StringBuilder();
        /// <summary>
        /// Receives the whole package; ConvertPBPXToXPDL appends to it and returns its text.
        /// </summary>
        private StringBuilder sbXPDLResult = new StringBuilder();
        /// <summary>
        /// Starts as the highest numeric identity of the activities nodes. It then counts up to
        /// give each generated start, end and gateway activity, and each transition, the next free
        /// Id. Example: identities 3 and 7 leave it at 7, so the first startNormal node gets Id 8.
        /// </summary>
        private int CountActivities;
        /// <summary>
        /// XML text whose first top-level node has one child per profile; GetParticipantsFromPBPX
        /// turns each child into a ROLE participant.
        /// </summary>
        private string strProcessProfiles = "";
        /// <summary>
        /// XML text whose first top-level node has children carrying Id and DataType elements, read
        /// by GetDataFieldsFromPBPX.
        /// </summary>
        private string strProcessAttributes = "";

        /// <summary>
        /// Join marks a gateway whose inOutProperty is OUT; Split is the default for every other
        /// gateway.
        /// </summary>
        private enum TransitionRestriction { Join = 1, Split = 2 };
        /// <summary>
        /// Appended as the BasicType Type of a data field; StringBuilder writes the member's name,
        /// not its number.
        /// </summary>
        private enum TipoDato { STRING, FLOAT, DATE }

        public string ProcessProfiles
        {
            get { return strProcessProfiles; }
            set { strProcessProfiles = value; }
        }

        public string ProcessAttributes
        {
            get { return strProcessAttributes; }
            set { strProcessAttributes = value; }
        }

        public string ConvertPBPXToXPDL(string pszPbpx)
        {
            
            XmlDocument oXML = new XmlDocument();
            // With no resolver, external resources referenced by the input are not fetched while
            // loading.
            oXML.XmlResolver = null;
            string szId = "";
            string szName = "";
            string szType = "";
            string szTagName = "";


            //objeto de lectura
            oXML.LoadXml(pszPbpx);

            //desde este punto se lee cada uno de los nodos para obtener los activaties, los hijos de activities y las condiciones AND y OR

            #region CONVERT TO XPDL

            sbXPDL.Append("<Activities>");

            // Regular activities keep their own identity attribute as Id, so this loop runs before
            // any generated Id is handed out. Nodes without identity are skipped. Any exception,
            // such as a non-numeric identity or a missing Id attribute, drops only that node,
            // because the append is its last step.
            foreach (XmlNode oNodo in oXML.GetElementsByTagName("activities"))
            {
                try
                {
                    if (oNodo.Attributes["identity"] != null)
                    {
                        szId = oNodo.Attributes["identity"].Value.ToString();

                        if (Int32.Parse(oNodo.Attributes["identity"].Value) > CountActivities)
                        {
                            CountActivities = Int32.Parse(oNodo.Attributes["identity"].Value);
                        }

                        if (oNodo.Attributes["name"] != null)
                        {
                            szName = oNodo.Attributes["name"].Value.ToString();
                        }

                        if (oNodo.Attributes["type"] != null)
                        {
                            szType = oNodo.Attributes["type"].Value.ToString();
                        }

                        // The node's type attribute goes in the start mode slot. "Normal" gives
                        // StartMode Manual, "Automatic" gives Automatic, and any other non-empty
                        // value gives no StartMode attribute.
                        sbXPDL.Append(GetActivityNode(szId, szName, oNodo.Attributes["Id"].Value.ToString(), "normal", szType));
                    }
                }
                catch
                {
                }
            }

            //Se leen estos nodos y su secuencia predefinida de ejecución (activities-startNormal-startLink-startTimer)
            for (int i = 0; i < 3; i++)
            {
                if (i == 0)
                {
                    szTagName = "startNormal";
                }
                else if (i == 1)
                {
                    szTagName = "startLink";
                }
                else
                {
                    szTagName = "startTimer";
                }

                // Start nodes get generated Ids that continue from CountActivities; their own
                // identity value is only tested for presence.
                foreach (XmlNode oNodo in oXML.GetElementsByTagName(szTagName))
                {
                    try
                    {
                        if (oNodo.Attributes["identity"] != null)
                        {
                            szId = (CountActivities + 1).ToString();
                            CountActivities++;

                            if (oNodo.Attributes["name"] != null)
                            {
                                szName = oNodo.Attributes["name"].Value.ToString();
                            }

                            // szTagName passes in the slot for the type, so the event markup
                            // matches the tag name. No start mode is given.
                            sbXPDL.Append(GetActivityNode(szId, szName, oNodo.Attributes["Id"].Value.ToString(), szTagName));
                        }
                    }
                    catch
                    {
                    }
                }
            }

            for (int i = 0; i < 2; i++)
            {
                if (i == 0)
                {
                    szTagName = "endLink";
                }
                else
                {
                    szTagName = "endTerminate";
                }

                // End nodes need no identity attribute; each one gets the next generated Id.
                foreach (XmlNode oNodo in oXML.GetElementsByTagName(szTagName))
                {
                    try
                    {
                        szId = (CountActivities + 1).ToString();
                        CountActivities++;

                        if (oNodo.Attributes["name"] != null)
                        {
                            szName = oNodo.Attributes["name"].Value.ToString();
                        }

                        sbXPDL.Append(GetActivityNode(szId, szName, oNodo.Attributes["Id"].Value.ToString(), szTagName));
                    }
                    catch
                    {
                    }
                }
            }

            //Activities for condition node OR and node AND for decisions
            //Representa al nodo condición del tipo OR
            foreach (XmlNode oNodo in oXML.GetElementsByTagName("conditionOR"))
            {
                // Unlike the loops above, a failure here propagates out of the conversion.
                try
                {
                    if (oNodo.Attributes["identity"] != null)
                    {
                        szId = (CountActivities + 1).ToString();
                        CountActivities++;

                        if (oNodo.Attributes["name"] != null)
                        {
                            szName = oNodo.Attributes["name"].Value.ToString();
                        }

                        // OR gateways become XOR routes with an empty TransitionRestrictions
                        // element that GetTransitionNodeCondition later fills.
                        sbXPDL.Append(GetActivityNode(szId, szName, oNodo.Attributes["Id"].Value.ToString(), "OR"));
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }

            //Representa al nodo condición del tipo AND
            foreach (XmlNode oNodo in oXML.GetElementsByTagName("conditionAND"))
            {
                try
                {
                    if (oNodo.Attributes["identity"] != null)
                    {
                        szId = (CountActivities + 1).ToString();
                        CountActivities++;

                        if (oNodo.Attributes["name"] != null)
                        {
                            szName = oNodo.Attributes["name"].Value.ToString();
                        }

                        sbXPDL.Append(GetActivityNode(szId, szName, oNodo.Attributes["Id"].Value.ToString(), "AND"));
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }

            // The fragment is closed before any transition is built because the transition helpers
            // load sbXPDL with LoadXml, which needs one complete root element.
            sbXPDL.Append("</Activities>");

            //XPDL Transitions
            StringBuilder sbTransitions = new StringBuilder();
            sbTransitions.Append("<Transitions>");

            // Transitions are built only after all activities exist, so every target Guid in
            // nextId can be looked up. End nodes are not scanned here, so they get no outgoing
            // transitions.
            foreach (XmlNode oNodo in oXML.GetElementsByTagName("activities"))
            {
                try
                {
                    // A node that has identity but no nextId adds no transition.
                    if (oNodo.Attributes["identity"] != null && oNodo.Attributes["nextId"] != null)
                    {
                        //To,From
                        sbTransitions.Append(GetTransitionNode(oNodo.Attributes["nextId"].Value.ToString(), oNodo.Attributes["Id"].Value.ToString()));
                    }
                }
                catch
                {
                }
            }

            for (int i = 0; i < 3; i++)
            {
                if (i == 0)
                {
                    szTagName = "startNormal";
                }
                else if (i == 1)
                {
                    szTagName = "startLink";
                }
                else
                {
                    szTagName = "startTimer";
                }

                foreach (XmlNode oNodo in oXML.GetElementsByTagName(szTagName))
                {
                    try
                    {
                        if (oNodo.Attributes["identity"] != null && oNodo.Attributes["nextId"] != null)
                        {
                            //To,From
                            sbTransitions.Append(GetTransitionNode(oNodo.Attributes["nextId"].Value.ToString(), oNodo.Attributes["Id"].Value.ToString()));
                        }
                    }
                    catch
                    {
                    }
                }
            }

            //Este tipo de request son dueños de los requests de fork y son guardados en el XPDL desde estos nodos
            foreach (XmlNode oNodo in oXML.GetElementsByTagName("conditionOR"))
            {
                try
                {
                    if (oNodo.Attributes["identity"] != null && oNodo.Attributes["nextId"] != null)
                    {
                        TransitionRestriction oRestriction = TransitionRestriction.Split;

                        // Only an inOutProperty of exactly OUT makes the gateway a join; a missing
                        // attribute or any other value keeps it a split.
                        if (oNodo.Attributes["inOutProperty"] != null && oNodo.Attributes["inOutProperty"].Value.ToString() == "OUT")
                        {
                            oRestriction = TransitionRestriction.Join;
                        }

                        //To,From
                        sbTransitions.Append(GetTransitionNodeCondition(oNodo.Attributes["nextId"].Value.ToString(), oNodo.Attributes["Id"].Value.ToString(), "OR", oRestriction));
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }

            foreach (XmlNode oNodo in oXML.GetElementsByTagName("conditionAND"))
            {
                try
                {
                    if (oNodo.Attributes["identity"] != null && oNodo.Attributes["nextId"] != null)
                    {
                        TransitionRestriction oRestriction = TransitionRestriction.Split;

                        if (oNodo.Attributes["inOutProperty"] != null && oNodo.Attributes["inOutProperty"].Value.ToString() == "OUT")
                        {
                            oRestriction = TransitionRestriction.Join;
                        }

                        //To,From
                        sbTransitions.Append(GetTransitionNodeCondition(oNodo.Attributes["nextId"].Value.ToString(), oNodo.Attributes["Id"].Value.ToString(), "AND", oRestriction));
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }

            sbTransitions.Append("</Transitions>");
            #endregion

            #region XML_XPDL
            // Each conversion gets a new random Guid as the package Id.
            sbXPDLResult.Append("<Package Id=\"" + System.Guid.NewGuid().ToString() + "\">");
            sbXPDLResult.Append(GetPackageHeaderFromPBPX());
            sbXPDLResult.Append("<TypeDeclarations />");
            sbXPDLResult.Append(GetParticipantsFromPBPX(oXML));
            sbXPDLResult.Append(GetPoolsFromPBPX(oXML));
            sbXPDLResult.Append("<WorkflowProcesses>");
            // LastChild is the document's last top-level node, which is the root element when
            // nothing follows it. Its escaped name attribute names the process; without one, the
            // fixed name is used.
            if (oXML.LastChild.Attributes["name"] != null)
            {
                sbXPDLResult.Append("<WorkflowProcess Id=\"1\" Name=\"" + System.Security.SecurityElement.Escape(oXML.LastChild.Attributes["name"].Value.ToString()) + "\">");
            }
            else
            {
                sbXPDLResult.Append("<WorkflowProcess Id=\"1\" Name=\"Business Process 1\">");
            }
            // The "s" format writes a culture-independent sortable date and time, unlike the short
            // date in the package header.
            sbXPDLResult.Append("<ProcessHeader><Created>" + System.DateTime.Now.ToString("s") + "</Created></ProcessHeader>");
            sbXPDLResult.Append(GetDataFieldsFromPBPX(oXML));
            // sbXPDL is read only now, after the transition helpers have written the gateway
            // restrictions into it.
            sbXPDLResult.Append(sbXPDL.ToString());
            sbXPDLResult.Append(sbTransitions.ToString());
            sbXPDLResult.Append("</WorkflowProcess>");
            sbXPDLResult.Append("</WorkflowProcesses>");


            sbXPDLResult.Append(@"<ExtendedAttributes>
		                            <ExtendedAttribute Name=""CreatedBy"" Value=""Jalrevik Designer""/>
		                            <ExtendedAttribute Name=""Version"" Value=""6.0.0""/>
		                            <ExtendedAttribute Name=""Build"" Value=""0001""/>
	                              </ExtendedAttributes>");
            sbXPDLResult.Append("</Package>");
            oXML = null;
            return sbXPDLResult.ToString();
            #endregion
        }

        /// <summary>
        /// Builds an activity without a StartMode attribute.
        /// </summary>
        private string GetActivityNode(string pszId, string pszName, string szGuid, string szType)
        {
            return GetActivityNode(pszId, pszName, szGuid, szType, "");
        }

        /// <summary>
        /// Serializes one Activity element with the escaped name, an optional StartMode, a
        /// type-specific body, the source Guid and graphics coordinates from the static counters.
        /// The Guid is stored as the ActivityGuid extended attribute that GetIdByGuid later
        /// searches for.
        /// </summary>
        private string GetActivityNode(string pszId, string pszName, string szGuid, string szType, string szStartMode)
        {
            StringBuilder sbAct = new StringBuilder();
            string szActivityTag = "";

            if (string.IsNullOrEmpty(szStartMode))
            {
                sbAct.Append("<Activity Id=\"" + pszId + "\" Name=\"" + System.Security.SecurityElement.Escape(pszName) + "\"  >");
            }
            else
            {
                szActivityTag = "<Activity Id=\"" + pszId + "\" Name=\"" + System.Security.SecurityElement.Escape(pszName) + "\"";
                // Only "Normal" and "Automatic" add an attribute, and "Normal" is written as
                // Manual.
                switch (szStartMode)
                {
                    case "Normal":
                        szActivityTag += " StartMode=\"Manual\" ";

                        break;
                    case "Automatic":
                        szActivityTag += " StartMode=\"Automatic\" ";
                        break;
                }

                szActivityTag += ">";

                sbAct.Append(szActivityTag);
            }

            // An unknown type adds no body, leaving only the extended attributes and graphics
            // info.
            switch (szType)
            {
                case "normal":
                    sbAct.Append("<Implementation><No /></Implementation>");
                    break;

                case "endLink":
                    sbAct.Append("<Event>");
                    sbAct.Append("<IntermediateEvent Trigger=\"Link\"></IntermediateEvent>");
                    sbAct.Append("</Event>");
                    break;

                case "endTerminate":
                    sbAct.Append("<Event>");
                    sbAct.Append(@"<EndEvent Result=""None""></EndEvent>");
                    sbAct.Append("</Event>");
                    break;

                case "startLink":
                    sbAct.Append("<Event>");
                    sbAct.Append("<IntermediateEvent Trigger=\"Link\"><TriggerResultLink CatchThrow=\"CATCH\" Name=\"0\"/></IntermediateEvent>");
                    sbAct.Append("</Event>");
                    break;

                case "startNormal":
                    sbAct.Append("<Event>");
                    sbAct.Append(@"<StartEvent Trigger=""None""/>");
                    sbAct.Append("</Event>");
                    break;

                case "startTimer":
                    sbAct.Append("<Event>");
                    sbAct.Append(@"<StartEvent Trigger=""Timer""/>");
                    sbAct.Append("</Event>");
                    break;

                // This empty TransitionRestrictions is the node that GetTransitionNodeCondition
                // selects and overwrites, so gateways need it.
                case "OR":
                    sbAct.Append("<Route GatewayType=\"XOR\" MarkerVisible=\"true\"/>");
                    sbAct.Append("<TransitionRestrictions></TransitionRestrictions>");
                    break;

                case "AND":
                    sbAct.Append("<Route GatewayType=\"AND\" MarkerVisible=\"true\"/>");
                    sbAct.Append("<TransitionRestrictions></TransitionRestrictions>");
                    break;
            }

            sbAct.Append("<ExtendedAttributes>");
            // GetIdByGuid compares this value exactly with the Guids taken from nextId, so it is
            // written unchanged.
            sbAct.Append("  <ExtendedAttribute Name=\"ActivityGuid\" Value=\"" + szGuid + "\"></ExtendedAttribute>");
            sbAct.Append("</ExtendedAttributes>");

            sbAct.Append("<NodeGraphicsInfos>");
            sbAct.Append("  <NodeGraphicsInfo Height=\"7\" IsVisible=\"true\" Shape=\"\" ToolId=\"Designer\" Width=\"7\">");
            sbAct.Append("    <Coordinates XCoordinate=\"" + xCoor + "\" YCoordinate=\"" + yCoor + "\"/>");
            sbAct.Append("   </NodeGraphicsInfo>");
            sbAct.Append("</NodeGraphicsInfos>");


            sbAct.Append("</Activity>");

            // The counters are static, so every instance and conversion shares them. The first
            // activity ever built sits at (2,2) and the next at (4,4), and a later conversion
            // continues from where the last one stopped.
            xCoor = xCoor + 2;
            yCoor = yCoor + 2;

            return sbAct.ToString();
        }

        /// <summary>
        /// szIdFrom is the source activity and szIdTo the target.
        /// </summary>
        private String GetTransitionNode(string pszNextId, string pszGuid)
        {
            // Reparses the current activities fragment so Guids can be turned into activity Ids;
            // sbXPDL must already be a closed <Activities> element.
            XmlDocument oXML = new XmlDocument();
            StringBuilder sbTransition = new StringBuilder();

            try
            {
                oXML.LoadXml(sbXPDL.ToString());

                string szIdFrom = GetIdByGuid(oXML, pszGuid);
                string szIdTo = "";

                // nextId holds targets separated by '^'. Each target is split on '|', with the
                // target Guid in the third part, and an entry whose first part is empty is
                // skipped. Example: "a|b|G1^c|d|G2" yields two transitions, to the activities
                // whose Guids are G1 and G2, and an empty nextId yields none.
                foreach (string szIdNext in pszNextId.Split('^'))
                {
                    string[] szIdNextParts = szIdNext.Split('|');

                    if (szIdNextParts[0] != "")
                    {
                        // An unmatched Guid gives an empty To. An entry with a non-empty first
                        // part but fewer than three parts throws IndexOutOfRangeException, which
                        // is rethrown to the caller.
                        szIdTo = GetIdByGuid(oXML, szIdNextParts[2]);
                        // Transition Ids continue from CountActivities, so they do not collide
                        // with the activity Ids of this conversion.
                        sbTransition.Append("<Transition Id=\"" + (CountActivities + 1).ToString() + "\" From=\"" + szIdFrom + "\" To=\"" + szIdTo + "\" >");

                        sbTransition.Append("<ConnectorGraphicsInfos>");
                        sbTransition.Append("  <ConnectorGraphicsInfo IsVisible=\"true\" Style=\"BentConnector\" ToolId=\"Designer\">");

                        sbTransition.Append("  </ConnectorGraphicsInfo>");
                        sbTransition.Append("</ConnectorGraphicsInfos>");
                        sbTransition.Append("</Transition>");

                        CountActivities++;
                    }
                }

                // Nothing in oXML changed here, so the rewrite only leaves sbXPDL in the form
                // LoadXml and OuterXml serialize.
                sbXPDL.Remove(0, sbXPDL.Length);
                sbXPDL.Append(oXML.OuterXml);
                oXML = null;
            }
            catch (Exception)
            {
                throw;
            }

            return sbTransition.ToString();
        }

        /// <summary>
        /// Works like GetTransitionNode but for a gateway. OR transitions get an empty CONDITION
        /// element, and the gateway's TransitionRestrictions in sbXPDL gets a join, or, for a
        /// split, a list of the new transition Ids. Example: an OR split with two targets and
        /// CountActivities at 12 emits transitions 13 and 14 and writes a XOR Split whose
        /// TransitionRefs are 13 and 14.
        /// </summary>
        private String GetTransitionNodeCondition(string pszNextId, string pszGuid, string pszType, TransitionRestriction pTransitionRes)
        {
            XmlDocument oXML = new XmlDocument();
            StringBuilder sbTransition = new StringBuilder();
            StringBuilder sbTransitionRefs = new StringBuilder();

            try
            {
                oXML.LoadXml(sbXPDL.ToString());

                string szIdFrom = GetIdByGuid(oXML, pszGuid);
                string szIdTo = "";

                foreach (string szIdNext in pszNextId.Split('^'))
                {
                    string[] szIdNextParts = szIdNext.Split('|');

                    if (szIdNextParts[0] != "")
                    {
                        szIdTo = GetIdByGuid(oXML, szIdNextParts[2]);
                        sbTransition.Append("<Transition Id=\"" + (CountActivities + 1).ToString() + "\" From=\"" + szIdFrom + "\" To=\"" + szIdTo + "\" >");

                        if (pszType == "OR")
                        {
                            sbTransition.Append("<Condition Type=\"CONDITION\"></Condition>");
                        }

                        sbTransition.Append("<ConnectorGraphicsInfos>");
                        sbTransition.Append("  <ConnectorGraphicsInfo IsVisible=\"true\" Style=\"BentConnector\" ToolId=\"Designer\">");

                        sbTransition.Append("  </ConnectorGraphicsInfo>");
                        sbTransition.Append("</ConnectorGraphicsInfos>");
                        sbTransition.Append("</Transition>");

                        // The ref uses the same CountActivities+1 value as the transition above,
                        // so the increment must come after both.
                        sbTransitionRefs.Append("<TransitionRef Id=\"" + (CountActivities + 1).ToString() + "\"/>");
                        CountActivities++;
                    }
                }

                if (pszType == "OR")
                {
                    // A join records only the gateway type; the collected refs are used only for
                    // splits.
                    if (pTransitionRes == TransitionRestriction.Join)
                    {
                        // If szIdFrom is "" because the Guid was not found, the XPath is invalid and
                        // throws. That error is rethrown to the caller.
                        oXML.SelectSingleNode("/Activities/Activity[@Id=" + szIdFrom + "]/TransitionRestrictions").InnerXml = @"<TransitionRestriction><Join Type=""XOR""/></TransitionRestriction>";
                    }
                    else
                    {
                        oXML.SelectSingleNode("/Activities/Activity[@Id=" + szIdFrom + "]/TransitionRestrictions").InnerXml = @"<TransitionRestriction><Split Type=""XOR""><TransitionRefs>" + sbTransitionRefs.ToString() + "</TransitionRefs></Split></TransitionRestriction>";
                    }
                }
                else
                {
                    if (pTransitionRes == TransitionRestriction.Join)
                    {
                        oXML.SelectSingleNode("/Activities/Activity[@Id=" + szIdFrom + "]/TransitionRestrictions").InnerXml = @"<TransitionRestriction><Join Type=""AND""/></TransitionRestriction>";
                    }
                    else
                    {
                        oXML.SelectSingleNode("/Activities/Activity[@Id=" + szIdFrom + "]/TransitionRestrictions").InnerXml = @"<TransitionRestriction><Split Type=""AND""><TransitionRefs>" + sbTransitionRefs.ToString() + "</TransitionRefs></Split></TransitionRestriction>";
                    }
                }

                // Writing the modified document back is what keeps the restriction in sbXPDL,
                // which later gateways and the final package read.
                sbXPDL.Remove(0, sbXPDL.Length);
                sbXPDL.Append(oXML.OuterXml);
                oXML = null;
                sbTransitionRefs = null;
            }
            catch (Exception)
            {
                throw;
            }

            return sbTransition.ToString();
        }

        /// <summary>
        /// Returns the Id of the first Activity whose ActivityGuid extended attribute equals
        /// pszGuid exactly, or an empty string when none does. Activities without that attribute
        /// are passed over.
        /// </summary>
        private string GetIdByGuid(XmlDocument poXml, string pszGuid)
        {
            string szId = "";
            try
            {

                XmlNode oNodoExtended;

                // como los nodos estan en memoria, no importa si varios hijos tienen el mismo padre
                XmlNodeList locatedNodes = poXml.SelectNodes("//Activity");

                foreach (XmlNode oNodo in locatedNodes)
                {
                    oNodoExtended = oNodo.SelectSingleNode("ExtendedAttributes/ExtendedAttribute[@Name=\"ActivityGuid\"]");

                    if (oNodoExtended != null)
                    {
                        if (oNodoExtended.Attributes["Value"].Value.ToString().Equals(pszGuid))
                        {
                            szId = oNodo.Attributes["Id"].Value.ToString();
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return szId;
        }

        /// <summary>
        /// Reads ProcessAttributes and makes each child of its first top-level node a DataField
        /// with IsArray false. DataType "0" is STRING with an empty initial value, "1" is FLOAT
        /// starting at 0.0, and "2" is DATE with an empty value. Any exception, including an empty
        /// or unparsable ProcessAttributes, returns &lt;DataFields /&gt;.
        /// </summary>
        private string GetDataFieldsFromPBPX(XmlDocument pDocument)
        {
            StringBuilder oDfBuilder = new StringBuilder();
            XmlDocument xmlDocFrom = new XmlDocument();
            xmlDocFrom.XmlResolver = null;
            
            try
            {
                xmlDocFrom.LoadXml(ProcessAttributes);
                // A first top-level node with no children gives an empty DataFields element.
                if (xmlDocFrom.ChildNodes[0].ChildNodes.Count == 0)
                {
                    oDfBuilder.Append("<DataFields/>");
                }
                else
                {
                    
                    oDfBuilder.Append("<DataFields>");
                    foreach (XmlNode oNode in xmlDocFrom.ChildNodes[0])
                    {
                        oDfBuilder.Append("<DataField Id=\"");
                        oDfBuilder.Append(oNode.SelectSingleNode("Id").ChildNodes[0].Value);
                        oDfBuilder.Append("\" ");
                        oDfBuilder.Append("IsArray=\"false\"><DataType><BasicType Type=\"");
                        switch (oNode.SelectSingleNode("DataType").ChildNodes[0].Value.ToString())
                        {
                            case "0":
                                oDfBuilder.Append(TipoDato.STRING);
                                oDfBuilder.Append("\"/></DataType><InitialValue>");
                                oDfBuilder.Append("");
                                oDfBuilder.Append("</InitialValue></DataField>");
                                break;
                            case "1":
                                oDfBuilder.Append(TipoDato.FLOAT);
                                oDfBuilder.Append("\"/></DataType><InitialValue>");
                                oDfBuilder.Append("0.0");
                                oDfBuilder.Append("</InitialValue></DataField>");
                                break;
                            case "2":
                                oDfBuilder.Append(TipoDato.DATE);
                                oDfBuilder.Append("\"/></DataType><InitialValue>");
                                oDfBuilder.Append("");
                                oDfBuilder.Append("</InitialValue></DataField>");
                                break;
                            default:
                                break;
                        }
                    }
                    oDfBuilder.Append("</DataFields>");

                }
            }
            catch (Exception)
            {
                return "<DataFields />";
            }

            return oDfBuilder.ToString();
        }

        /// <summary>
        /// Reads ProcessProfiles and turns each child of its first top-level node into a ROLE
        /// participant, numbered 1, 2, 3 in document order and named by the escaped text of its Id
        /// element. No children gives &lt;Participants/&gt;. Any exception, such as an empty string
        /// or a child without Id, gives &lt;Participants /&gt;.
        /// </summary>
        private string GetParticipantsFromPBPX(XmlDocument pDocument)
        {
            StringBuilder oParticipantsBuilder = new StringBuilder();
            XmlDocument xmlDocFrom = new XmlDocument();
            xmlDocFrom.XmlResolver = null;
            int idCount = 1;


            try
            {
                xmlDocFrom.LoadXml(ProcessProfiles);
                if (xmlDocFrom.ChildNodes[0].ChildNodes.Count == 0)
                {
                    oParticipantsBuilder.Append("<Participants/>");
                }
                else
                {
                    
                    oParticipantsBuilder.Append("<Participants>");
                    foreach (XmlNode oNode in xmlDocFrom.ChildNodes[0])
                    {
                        oParticipantsBuilder.Append("<Participant Id=\"");
                        oParticipantsBuilder.Append(idCount.ToString());
                        oParticipantsBuilder.Append("\" ");
                        oParticipantsBuilder.Append("Name=\"");
                        oParticipantsBuilder.Append(System.Security.SecurityElement.Escape(oNode.SelectSingleNode("Id").ChildNodes[0].Value.ToString()));
                        oParticipantsBuilder.Append("\">");
                        oParticipantsBuilder.Append("<ParticipantType Type=\"ROLE\"/>");
                        oParticipantsBuilder.Append("</Participant>");
                        idCount++;
                    }
                    oParticipantsBuilder.Append("</Participants>");
                }

            }
            catch (Exception)
            {
                return "<Participants />";
            }

            

            return oParticipantsBuilder.ToString();
        }

        /// <summary>
        /// Builds a fixed header declaring XPDL 2.0. The creation date uses the current culture's
        /// short date format, so its text varies with culture.
        /// </summary>
        private string GetPackageHeaderFromPBPX()
        {
            StringBuilder oPackBuilder = new StringBuilder();
            oPackBuilder.Append("<PackageHeader>");
            oPackBuilder.Append("<XPDLVersion>2.0</XPDLVersion>");
            oPackBuilder.Append("<Vendor>Jalrevik</Vendor>");
            oPackBuilder.Append("<Created>");
            oPackBuilder.Append(DateTime.Now.ToShortDateString());
            oPackBuilder.Append("</Created>");
            oPackBuilder.Append("</PackageHeader>");

            return oPackBuilder.ToString();


        }

        /// <summary>
        /// Builds a single Pool from the document element's Id and name attributes, with one Lane
        /// for each pools element that has an Id; a lane without a name gets an empty Name. If
        /// anything throws, the partial text is discarded and &lt;Pools /&gt; is returned.
        /// </summary>
        private string GetPoolsFromPBPX(XmlDocument pDocument)
        {
            string szGuid = "";
            string szName = "";
            StringBuilder sbPoolBuilder = new StringBuilder();

            try
            {
                sbPoolBuilder.Append("<Pools>");
                XmlNode oNode = pDocument.DocumentElement;

                if (oNode != null)
                {
                    // A missing attribute leaves the matching Id or Name empty.
                    if (oNode.Attributes["Id"] != null)
                    {
                        szGuid = oNode.Attributes["Id"].Value;
                    }
                    if (oNode.Attributes["name"] != null)
                    {
                        szName = oNode.Attributes["name"].Value;
                    }
                }

                sbPoolBuilder.Append("<Pool Id=\"" + szGuid + "\" Name=\"" + System.Security.SecurityElement.Escape(szName) + "\" BoundaryVisible=\"false\" >");
                sbPoolBuilder.Append("<Lanes>");
                foreach (XmlNode lane in pDocument.GetElementsByTagName("pools"))
                {
                    if (lane.Attributes["Id"] != null)
                    {
                        sbPoolBuilder.Append("<Lane Id=\"" + lane.Attributes["Id"].Value + "\" Name=\"" + (lane.Attributes["name"] != null ? System.Security.SecurityElement.Escape(lane.Attributes["name"].Value) : "") + "\"/>");
                    }

                }

                sbPoolBuilder.Append("</Lanes>");
                sbPoolBuilder.Append("</Pool>");


                sbPoolBuilder.Append("</Pools>");
            }
            catch
            {
                sbPoolBuilder.Length = 0;
                sbPoolBuilder.Append("<Pools />");
            }
            return sbPoolBuilder.ToString();

        }

        /// <summary>
        /// Shared by all instances; GetActivityNode reads both and advances each by 2 per activity.
        /// </summary>
        private static int xCoor = 2;
        private static int yCoor = 2;
    }
}
