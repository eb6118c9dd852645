/*
 * Turns a BPMN editor definition and an engine process definition into one XML string that
 * describes a net of entities. GetPetriBPGraphNets writes the Net envelope, its fixed properties
 * and its documentation, and asks GenNodeEntities for the Entities block. GenNodeEntities walks
 * each pool and the two child lists under it, numbering entities in order and building each one
 * from the GenNode* helpers. GetActivityId links each non-pool entity to an activity or subprocess
 * id in the engine definition by Guid. The whole result is built by string concatenation rather
 * than an XML writer, so inserted text is copied in unescaped. Helpers rethrow their exceptions,
 * and GetPetriBPGraphNets turns any failure into an empty-string result.
 */
using System;
using System.Xml;

namespace Jalrevik.TeldeRa.Parser
{
    /// <summary>
    /// Holds no instance state apart from constants, so an instance can serve repeated calls with
    /// nothing carried over between them.
    /// </summary>
    public class Funciones
    {
        /// <summary>
        /// Activity, Initial_Activity, Subprocess and Organizational_Frame are the values
        /// GenNodeType can write into an entity's Type element, and the downstream format must
        /// recognise these exact spellings.
        /// </summary>
        const string const_Activity = "Activity";
        const string const_InitialActivity = "Initial_Activity";
        const string const_Subprocess = "Subprocess";
        const string const_State = "State";
        const string const_OrganizationalFrame = "Organizational_Frame";




        /// <summary>
        /// Returns the complete Net element for one process as a string, or an empty string if any
        /// step throws, including exceptions rethrown by the entity helpers. pszProcessName goes
        /// into the Net description, pszProcessDoc supplies the net documentation,
        /// oXmlBPMNDEfinition supplies the pools and their nodes, and oXmlPetriDefinition supplies
        /// the ActId/SubProId values matched by Guid.
        /// </summary>
        public string GetPetriBPGraphNets(string pszProcessName, string pszProcessDoc, XmlDocument oXmlBPMNDEfinition, XmlDocument oXmlPetriDefinition)
        {
            // Only the Net envelope is built with a StringBuilder. The Entities block arrives as
            // one finished string from GenNodeEntities and is appended in a single call.
            System.Text.StringBuilder sbNodes = new System.Text.StringBuilder();
            // Holds the process documentation that is parsed below. Its default-language
            // description is later copied into the net's Documentation element.
            XmlDocument oXmlDoc = new XmlDocument();
            // The new document created here is replaced at once by the caller's document in the
            // try block, so only the caller's definition is ever read.
            XmlDocument oXmlBPMNDefDescription = new XmlDocument();           

            try
            {

                // The entity walk reads the first child of this document's second child node as
                // the pools container. A document with fewer child nodes yields a null from the
                // indexer, the following ChildNodes access throws, and the method returns "".
                oXmlBPMNDefDescription = oXmlBPMNDEfinition;

                // Only the exact empty string selects the built-in default description. Any other
                // value must be well-formed XML, or LoadXml throws and the whole method returns
                // "".
                if (pszProcessDoc != "")
                {
                    // The parsed document must contain a Description/Languages/Language entry
                    // whose Default is '1'. If it does not, the SelectSingleNode used for the net
                    // documentation returns null, reading its InnerText throws, and the result is
                    // "".
                    oXmlDoc.LoadXml(pszProcessDoc);
                }
                else
                {
                    // The fallback document has a single English language entry marked Default 1,
                    // so the later default-language lookup always succeeds on this path and copies
                    // the RTF text it holds.
                    oXmlDoc.LoadXml("<Description><Languages><Language>\r\n\t\t\t\t\t\t                                <LanguageId><![CDATA[English]]></LanguageId>\r\n\t\t\t\t\t\t                                <Description><![CDATA[{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang3082{\\fonttbl{\\f0\\fnil\\fcharset0 Arial;}}\r\n                                \\viewkind4\\uc1\\pard\\fs20 \r\n                                \\par }\r\n                                ]]></Description>\r\n\t\t\t\t\t\t                                <Default>1</Default></Language></Languages></Description>");
                }

                //Net
                sbNodes.Append("<Net>");
                // The root net always gets id 1, and NetParentId below gives it parent 0. Entity ids are
                // numbered separately, starting at 1 in GenNodeEntities.
                sbNodes.Append("   <NetId>1</NetId>");
                // The process name is placed inside CDATA unchanged, so the net's description
                // shows it exactly as passed, with no escaping applied.
                sbNodes.Append("   <Description><![CDATA[" + pszProcessName + "]]></Description>");
                // Display properties for the net are fixed here. Nothing from either input
                // definition affects grid, zoom or colour, and the Graphic element is left empty.
                sbNodes.Append("   <Properties>\r\n\t\t\t\t                                <BackColor>FFFFFF</BackColor>\r\n\t\t\t\t                                <GridColor>0</GridColor>\r\n\t\t\t\t                                <GridSize>255</GridSize>\r\n\t\t\t\t                                <GridStyle>0</GridStyle>\r\n\t\t\t\t                                <ZoomLevel>90</ZoomLevel>\r\n\t\t\t\t                                <ShowGrid>1</ShowGrid>\r\n\t\t\t\t                                <SnapToGrid>0</SnapToGrid>\r\n\t\t\t\t                                <Graphic xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"bin.base64\"></Graphic>\r\n                                              </Properties>");
                //Generar todos los nodos para el current node
                sbNodes.Append(GenNodeEntities(oXmlBPMNDefDescription.ChildNodes[1].ChildNodes[0],
                   oXmlPetriDefinition.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess")));
                // LastEntityId is written empty rather than set to the highest id GenNodeEntities
                // assigned. After it comes the Documentation block, whose Spanish default entry
                // takes the default-language text of the process document with a trailing space
                // added, followed by a fixed English RTF entry marked non-default.
                sbNodes.Append("<LastEntityId></LastEntityId>");


                //Documentacion del net
                sbNodes.Append("<Documentation>\r\n\t\t\t\t                                <Languages>\r\n\t\t\t\t\t                                <Language>\r\n\t\t\t\t\t\t                                <LanguageId><![CDATA[Spanish]]></LanguageId>\r\n\t\t\t\t\t\t                                <Description><![CDATA[" + oXmlDoc.SelectSingleNode("Description/Languages/Language[Default ='1']/Description").InnerText + " ]]></Description>\r\n\t\t\t\t\t\t                                <Default>1</Default>\r\n\t\t\t\t\t                                </Language>\r\n\t\t\t\t\t                                <Language>\r\n\t\t\t\t\t\t                                <LanguageId><![CDATA[English]]></LanguageId>\r\n\t\t\t\t\t\t                                <Description><![CDATA[{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang3082{\\fonttbl{\\f0\\fnil\\fcharset0 Arial;}}\r\n                                \\viewkind4\\uc1\\pard\\fs20 \r\n                                \\par }\r\n                                ]]></Description>\r\n\t\t\t\t\t\t                                <Default>0</Default>\r\n\t\t\t\t\t                                </Language>\r\n\t\t\t\t                                </Languages>\r\n\t\t\t                                </Documentation>");
                // The net's extended documentation is a fixed template with placeholder RTF in
                // both languages. Unlike the Documentation block, it never draws on the process
                // document.
                sbNodes.Append("<ExtendedDocumentation>\r\n\t\t\t\t                                        <ExtDoc>\r\n\t\t\t\t\t                                        <Name><![CDATA[Extended]]></Name>\r\n\t\t\t\t\t                                        <Documentation>\r\n\t\t\t\t\t\t                                        <Languages>\r\n\t\t\t\t\t\t\t                                        <Language>\r\n\t\t\t\t\t\t\t\t                                        <LanguageId><![CDATA[Spanish]]></LanguageId>\r\n\t\t\t\t\t\t\t\t                                        <Description><![CDATA[{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang3082{\\fonttbl{\\f0\\fnil\\fcharset0 Arial;}}\r\n                                        \\viewkind4\\uc1\\pard\\fs20 \r\n                                        \\par }\r\n                                        ]]></Description>\r\n\t\t\t\t\t\t\t\t                                        <Default>1</Default>\r\n\t\t\t\t\t\t\t                                        </Language>\r\n\t\t\t\t\t\t\t                                        <Language>\r\n\t\t\t\t\t\t\t\t                                        <LanguageId><![CDATA[English]]></LanguageId>\r\n\t\t\t\t\t\t\t\t                                        <Description><![CDATA[{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang3082{\\fonttbl{\\f0\\fnil\\fcharset0 Arial;}}\r\n                                        \\viewkind4\\uc1\\pard\\fs20 \r\n                                        \\par }]]></Description>\r\n\t\t\t\t\t\t\t\t                                        <Default>0</Default>\r\n\t\t\t\t\t\t\t                                        </Language>\r\n\t\t\t\t\t\t                                        </Languages>\r\n\t\t\t\t\t                                        </Documentation>\r\n\t\t\t\t                                        </ExtDoc>\r\n\t\t\t                                        </ExtendedDocumentation>");
                //IdPadre de Red Raiz=0
                sbNodes.Append("<NetParentId>0</NetParentId>");
                // The closing tag comes after NetParentId, so every child element of the net,
                // entities included, is built before the string is returned.
                sbNodes.Append("</Net>");
                oXmlDoc = null;
                // This is reached only if the entity walk and the documentation lookup both
                // succeeded, so a non-empty return means a complete Net element was built.
                return sbNodes.ToString();
            }
            catch (Exception)
            {
                // No exception reaches the caller. A missing Id attribute, a missing
                // default-language description, malformed process XML or a too-shallow BPMN
                // document all end here, so callers must treat "" as the failure signal.
                return "";
            }
            finally
            {
                sbNodes = null;
                oXmlDoc = null;
                oXmlBPMNDefDescription = null;
            }
        }

        /// <summary>
        /// Generar contenido del XML con toda la informacion de los nodos (lugares y transiciones)
        /// </summary>
        /// <param name="pNodePool">Nodo de pools del XML del Editor BPMND</param>
        /// <param name="pPbPBusinessProcess">Nodo BusinessProcess de la definicion del motor</param>
        /// <returns></returns>
        private string GenNodeEntities(XmlNode pNodePool, XmlNode pPbPBusinessProcess)
        {
            // Builds the Entities block as one string. Each child of pNodePool becomes a pool
            // entity, followed by entities for the nodes in the pool's first and second child
            // lists, all numbered in a single running sequence. pPbPBusinessProcess may be null,
            // in which case every ActId comes out as "0".
            string szGenNodeEntityReturn = string.Empty;
            // Numbering starts at 1, so the first pool is entity 1 and its nodes follow from 2.
            int iEntityIDTemp = 1;
            // Holds the pool currently being expanded. Both inner loops read its first and second
            // child lists.
            XmlNode xnPool;

            try
            {

                // If pNodePool is null, or it has no children, the result is just the empty pair
                // "<Entities></Entities>".
                szGenNodeEntityReturn = "<Entities>";

                if (pNodePool != null)
                {
                    // Every child of the container is treated as a pool, with no check on its
                    // name. A child named something other than pools still gets an entity, with
                    // whatever type GenNodeType gives that name, and an empty Type when the name
                    // is unknown.
                    foreach (XmlNode oNodeEntity in pNodePool)
                    {

                        // The loop variable is copied so that the inner loops and the id
                        // bookkeeping after them all refer to the same pool node.
                        xnPool = oNodeEntity;
                       
                        #region La cadena que representa a cada nodo
                        // The pool's own entity always has ActId 0, because no engine lookup is
                        // done for pools. Its single out link is a placeholder with an empty
                        // LinkId, EntityDstId 0 and two zero extra points, so no real connections
                        // between entities are written.
                        szGenNodeEntityReturn = szGenNodeEntityReturn + "<Entity><EntityId>" + iEntityIDTemp + "</EntityId>"
                            + GenNodeProperties()
                            + GenNodeType(xnPool.Name, xnPool)
                            + "<SubNetId>0</SubNetId>" +
                            "<OutLinks>\r\n\t\t\t\t\t\t\t                                <Link>\r\n\t\t\t\t\t\t\t\t                                <Type>Common_Link</Type>" +
                            "\r\n\t\t\t\t\t\t\t\t                                <LinkId></LinkId>" +
                            "\r\n\t\t\t\t\t\t\t\t                                <Properties>" +
                            "\r\n\t\t\t\t\t\t\t\t\t                                <LinkStyle>1</LinkStyle>" +
                            "\r\n\t\t\t\t\t\t\t\t\t                                <Description>" +
                            "\r\n\t\t\t\t\t\t\t\t\t\t                                <Languages>" +
                            "\r\n\t\t\t\t\t\t\t\t\t\t\t                                <Language>" +
                            "\r\n\t\t\t\t\t\t\t\t\t\t\t\t                                <LanguageId><![CDATA[English]]></LanguageId>" +
                            "\r\n\t\t\t\t\t\t\t\t\t\t\t\t                                <Description><![CDATA[]]></Description>" +
                            "\r\n\t\t\t\t\t\t\t\t\t\t\t\t                                <Default>1</Default>" +
                            "\r\n\t\t\t\t\t\t\t\t\t\t\t                                </Language>" +
                            "\r\n\t\t\t\t\t\t\t\t\t\t                                </Languages>" +
                            "\r\n\t\t\t\t\t\t\t\t\t                                </Description>" +
                            "\r\n\t\t\t\t\t\t\t\t\t                                <ShowText>1</ShowText>" +
                            "\r\n\t\t\t\t\t\t\t\t\t                                <ToolTip><![CDATA[]]></ToolTip>" +
                            "\r\n\t\t\t\t\t\t\t\t\t                                <Font><![CDATA[Arial]]></Font>" +
                            "\r\n\t\t\t\t\t\t\t\t\t                                <FontSize>8</FontSize>" +
                            "\r\n\t\t\t\t\t\t\t\t\t                                <FontBold>0</FontBold>" +
                            "\r\n\t\t\t\t\t\t\t\t\t                                <FontItalic>0</FontItalic>" +
                            "\r\n\t\t\t\t\t\t\t\t\t                                <FontUnderline>0</FontUnderline>" +
                            "\r\n\t\t\t\t\t\t\t\t\t                                <FontColor>0</FontColor>" +
                            "\r\n\t\t\t\t\t\t\t\t\t                                <DrawStyle>0</DrawStyle>" +
                            "\r\n\t\t\t\t\t\t\t\t\t                                <DrawWidth>1</DrawWidth>" +
                            "\r\n\t\t\t\t\t\t\t\t\t                                <DrawColor>0</DrawColor>" +
                            "\r\n\t\t\t\t\t\t\t\t                                </Properties>" +
                            "\r\n\t\t\t\t\t\t\t\t                                <EntityDstId>0</EntityDstId>" +
                            "\r\n\t\t\t\t\t\t\t\t                                <SttId>0</SttId>" +
                            "\r\n\t\t\t\t\t\t\t\t                                <ConditionId>0</ConditionId>" +
                            "\r\n\t\t\t\t\t\t\t\t                                <Documentation>" +
                            "\r\n\t\t\t\t\t\t\t\t\t                                <Languages/>" +
                            "\r\n\t\t\t\t\t\t\t\t                                </Documentation>" +
                            "\r\n\t\t\t\t\t\t\t\t                                <ExtendedDocumentation>" +
                            "\r\n\t\t\t\t\t\t\t\t\t                                <ExtDoc>" +
                            "\r\n\t\t\t\t\t\t\t\t\t\t                                <Name><![CDATA[Extended]]></Name>" +
                            "\r\n\t\t\t\t\t\t\t\t\t\t                                <Documentation>" +
                            "\r\n\t\t\t\t\t\t\t\t\t\t\t                                <Languages/>" +
                            "\r\n\t\t\t\t\t\t\t\t\t\t                                </Documentation>" +
                            "\r\n\t\t\t\t\t\t\t\t\t                                </ExtDoc>" +
                            "\r\n\t\t\t\t\t\t\t\t                                </ExtendedDocumentation>" +
                            "\r\n\t\t\t\t\t\t\t\t                                <ExtraPoints>" +
                            "\r\n\t\t\t\t\t\t\t\t\t                                <ExtraPoint>" +
                            "\r\n\t\t\t\t\t\t\t\t\t\t                                <CoordX>0</CoordX>" +
                            "\r\n\t\t\t\t\t\t\t\t\t\t                                <CoordY>0</CoordY>" +
                            "\r\n\t\t\t\t\t\t\t\t\t\t                                <Index>0</Index>" +
                            "\r\n\t\t\t\t\t\t\t\t\t                                </ExtraPoint>" +
                            "\r\n\t\t\t\t\t\t\t\t\t                                <ExtraPoint>" +
                            "\r\n\t\t\t\t\t\t\t\t\t\t                                <CoordX>0</CoordX>" +
                            "\r\n\t\t\t\t\t\t\t\t\t\t                                <CoordY>0</CoordY>" +
                            "\r\n\t\t\t\t\t\t\t\t\t\t                                <Index>1</Index>" +
                            "\r\n\t\t\t\t\t\t\t\t\t                                </ExtraPoint>" +
                            "\r\n\t\t\t\t\t\t\t\t                                </ExtraPoints>" +
                            "\r\n\t\t\t\t\t\t\t                                </Link>" +
                            "\r\n\t\t\t\t\t\t                                </OutLinks>"
                            + GenNodeDocumentation(xnPool)
                            + GenNodeExtendedDocumentation()
                            + "<EntityParentId>0</EntityParentId><SubProId /><ActId>0</ActId><SttId>0</SttId><Mark>0</Mark></Entity>";

                        #endregion

                        // The XmlNodeList indexer returns null for an index past the end. A pool
                        // with no children therefore skips this loop, and a pool with exactly one
                        // child skips the second-list loop further down.
                        if (xnPool.ChildNodes[0] != null)
                        {
                            foreach (XmlNode oNode1 in xnPool.ChildNodes[0])
                            {
                                // Start nodes (startnormal, startlink, starttimer, matched
                                // case-insensitively) get no entity and use no id. For example,
                                // with children startNormal, task A and task B, the pool keeps 1,
                                // A gets 2 and B gets 3.
                                if(oNode1.Name.ToLower()!="startnormal" && oNode1.Name.ToLower()!="startlink" && oNode1.Name.ToLower()!="starttimer")
                                {

                                // The counter is raised before the entity is written, so the first
                                // kept node gets the id just after the pool's id.
                                iEntityIDTemp = iEntityIDTemp + 1;

                                #region La cadena que representa a cada nodo
                                // Every kept node must carry an Id attribute, because its value is
                                // read directly as the Guid for GetActivityId. If the attribute is
                                // missing, the read throws, the exception is rethrown, and
                                // GetPetriBPGraphNets returns "".
                                szGenNodeEntityReturn = szGenNodeEntityReturn + "<Entity><EntityId>" + iEntityIDTemp + "</EntityId>"
                                    + GenNodeProperties()
                                    + GenNodeType(oNode1.Name, oNode1)
                                    + "<SubNetId>0</SubNetId>" +
                                    "<OutLinks>\r\n\t\t\t\t\t\t\t                                <Link>\r\n\t\t\t\t\t\t\t\t                                <Type>Common_Link</Type>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                <LinkId></LinkId>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                <Properties>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <LinkStyle>1</LinkStyle>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <Description>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t                                <Languages>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t\t                                <Language>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t\t\t                                <LanguageId><![CDATA[English]]></LanguageId>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t\t\t                                <Description><![CDATA[]]></Description>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t\t\t                                <Default>1</Default>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t\t                                </Language>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t                                </Languages>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                </Description>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <ShowText>1</ShowText>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <ToolTip><![CDATA[]]></ToolTip>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <Font><![CDATA[Arial]]></Font>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <FontSize>8</FontSize>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <FontBold>0</FontBold>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <FontItalic>0</FontItalic>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <FontUnderline>0</FontUnderline>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <FontColor>0</FontColor>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <DrawStyle>0</DrawStyle>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <DrawWidth>1</DrawWidth>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <DrawColor>0</DrawColor>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                </Properties>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                <EntityDstId>0</EntityDstId>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                <SttId>0</SttId>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                <ConditionId>0</ConditionId>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                <Documentation>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <Languages/>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                </Documentation>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                <ExtendedDocumentation>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <ExtDoc>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t                                <Name><![CDATA[Extended]]></Name>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t                                <Documentation>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t\t                                <Languages/>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t                                </Documentation>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                </ExtDoc>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                </ExtendedDocumentation>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                <ExtraPoints>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <ExtraPoint>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t                                <CoordX>0</CoordX>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t                                <CoordY>0</CoordY>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t                                <Index>0</Index>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                </ExtraPoint>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <ExtraPoint>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t                                <CoordX>0</CoordX>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t                                <CoordY>0</CoordY>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t                                <Index>1</Index>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                </ExtraPoint>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                </ExtraPoints>" +
                                    "\r\n\t\t\t\t\t\t\t                                </Link>" +
                                    "\r\n\t\t\t\t\t\t                                </OutLinks>"
                                    + GenNodeDocumentation(oNode1)
                                    + GenNodeExtendedDocumentation()
                                    + "<EntityParentId>0</EntityParentId><SubProId /><ActId>" + this.GetActivityId(pPbPBusinessProcess, oNode1.Attributes["Id"].Value) + "</ActId><SttId>0</SttId><Mark>0</Mark></Entity>";

                                #endregion
                            }
                        }
                    }


                        // The second child list follows the same rules as the first, and its
                        // numbering continues from the last id used in the first list instead of
                        // restarting.
                        if (xnPool.ChildNodes[1] != null)
                        {
                            foreach (XmlNode oNode2 in xnPool.ChildNodes[1])
                            {
                                // The same three start-node names are excluded here, so start
                                // nodes in either list are dropped the same way.
                                if (oNode2.Name.ToLower()!="startnormal" && oNode2.Name.ToLower()!="startlink" && oNode2.Name.ToLower()!="starttimer")
                                {
                                // Raising the counter before writing keeps the second-list ids
                                // contiguous with the first-list ids. For example, if the first
                                // list ended at 3, this list starts at 4.
                                iEntityIDTemp = iEntityIDTemp + 1;

                                #region La cadena que representa a cada nodo
                                // This is built the same way as the first-list entity, with ActId
                                // again looked up by the node's Id attribute in the engine
                                // definition.
                                szGenNodeEntityReturn = szGenNodeEntityReturn + "<Entity><EntityId>" + iEntityIDTemp + "</EntityId>"
                                    + GenNodeProperties()
                                    + GenNodeType(oNode2.Name, oNode2)
                                    + "<SubNetId>0</SubNetId>" +
                                    "<OutLinks>\r\n\t\t\t\t\t\t\t                                <Link>\r\n\t\t\t\t\t\t\t\t                                <Type>Common_Link</Type>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                <LinkId></LinkId>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                <Properties>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <LinkStyle>1</LinkStyle>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <Description>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t                                <Languages>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t\t                                <Language>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t\t\t                                <LanguageId><![CDATA[English]]></LanguageId>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t\t\t                                <Description><![CDATA[]]></Description>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t\t\t                                <Default>1</Default>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t\t                                </Language>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t                                </Languages>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                </Description>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <ShowText>1</ShowText>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <ToolTip><![CDATA[]]></ToolTip>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <Font><![CDATA[Arial]]></Font>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <FontSize>8</FontSize>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <FontBold>0</FontBold>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <FontItalic>0</FontItalic>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <FontUnderline>0</FontUnderline>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <FontColor>0</FontColor>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <DrawStyle>0</DrawStyle>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <DrawWidth>1</DrawWidth>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <DrawColor>0</DrawColor>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                </Properties>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                <EntityDstId>0</EntityDstId>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                <SttId>0</SttId>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                <ConditionId>0</ConditionId>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                <Documentation>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <Languages/>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                </Documentation>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                <ExtendedDocumentation>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <ExtDoc>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t                                <Name><![CDATA[Extended]]></Name>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t                                <Documentation>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t\t                                <Languages/>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t                                </Documentation>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                </ExtDoc>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                </ExtendedDocumentation>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                <ExtraPoints>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <ExtraPoint>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t                                <CoordX>0</CoordX>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t                                <CoordY>0</CoordY>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t                                <Index>0</Index>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                </ExtraPoint>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                <ExtraPoint>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t                                <CoordX>0</CoordX>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t                                <CoordY>0</CoordY>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t                                <Index>1</Index>" +
                                    "\r\n\t\t\t\t\t\t\t\t\t                                </ExtraPoint>" +
                                    "\r\n\t\t\t\t\t\t\t\t                                </ExtraPoints>" +
                                    "\r\n\t\t\t\t\t\t\t                                </Link>" +
                                    "\r\n\t\t\t\t\t\t                                </OutLinks>"
                                    + GenNodeDocumentation(oNode2)
                                    + GenNodeExtendedDocumentation()
                                    + "<EntityParentId>0</EntityParentId><SubProId /><ActId>" + this.GetActivityId(pPbPBusinessProcess, oNode2.Attributes["Id"].Value) + "</ActId><SttId>0</SttId><Mark>0</Mark></Entity>";
                                #endregion
                            }
                        }
                        }



                        // After a pool's last node, this step moves the counter past that node's
                        // id so the next pool gets a fresh id. For example, pool 1 with nodes 2
                        // and 3 leaves the counter at 4, and the next pool becomes entity 4.
                        // Without it, the next pool would reuse id 3.
                        iEntityIDTemp = iEntityIDTemp + 1;
                    }
                }
                // The closing tag is added only after all pools are processed. On an exception
                // nothing partial is returned, because the rethrow skips this line.
                szGenNodeEntityReturn = szGenNodeEntityReturn + "</Entities>";

                // The caller inserts this string between the net properties and LastEntityId.
                return szGenNodeEntityReturn;
            }
            catch
            {
                // The exception is rethrown unchanged, so the failure surfaces as
                // GetPetriBPGraphNets returning "".
                throw;
            }

        }

        /// <summary>
        /// Generar la etiqueta Properties para el XML del PbE
        /// </summary>
        /// <returns>Etiqueta de propiedades Properties del PbE</returns>
        private string GenNodeProperties()
        {
            try
            {
                // Every entity gets this identical template. Position, size, colour and font
                // placeholders are empty, the Spanish description is marked default, and the
                // English one is not, so no layout information from the BPMN editor is carried
                // over.
                return "<Properties><Index/><CoordX/><CoordY/><Height/><Width/><Shape/><FillColor/><AutoSize/><Transparent/><Sizeable/><Description><Languages><Language><LanguageId><![CDATA[English]]></LanguageId><Description><![CDATA[]]></Description><Default>0</Default></Language><Language><LanguageId><![CDATA[Spanish]]></LanguageId><Description><![CDATA[]]></Description><Default>1</Default></Language></Languages></Description><StartUpText><![CDATA[]]></StartUpText><ShowText/><ToolTip><![CDATA[]]></ToolTip><Aligment/><Font><![CDATA[]]></Font><FontSize/><FontBold/><FontItalic/><FontUnderline/><FontColor/><DrawColor/><DrawWidth/><DrawStyle/><Orientation/><PicturePosition/></Properties>";

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Generar la sección type del XML del PbE
        /// </summary>
        /// <param name="pBPMNType">Nombre del tipo de nodo del XML del editor BPMND</param>
        /// <param name="oNode">El nodo del XML del Editor BPMND</param>
        /// <returns></returns>
        private string GenNodeType(string pBPMNType, XmlNode oNode)
        {
            // Stays empty when the name matches no case below, so an unknown node name yields
            // "<Type></Type>" instead of an exception.
            string szNodeTransType = string.Empty;

            try
            {
                // The name is lowercased before matching, so "Activities" and "ACTIVITIES" both
                // match. Any new case label must be written in lowercase to ever match.
                switch (pBPMNType.ToLower())
                {
                    // Activities, both end kinds and all three event kinds are grouped here, so
                    // each becomes either Activity or Initial_Activity depending only on
                    // activityInit.
                    case "activities":
                    case "endterminate":
                    case "endlink":
                    case "event":
                    case "eventintermediaterule":
                    case "eventintermediatemsg":
                        // Only an activityInit value of exactly "I" marks an initial activity. A
                        // lowercase "i", any other value, or a missing attribute all give
                        // Activity.
                        if (oNode.Attributes["activityInit"] != null)
                        {
                            if (oNode.Attributes["activityInit"].Value == "I")
                            {                                
                                szNodeTransType = const_InitialActivity;
                            }
                            else
                            {
                                szNodeTransType = const_Activity;
                            }
                        }
                        else
                        {                            
                            szNodeTransType = const_Activity;
                        }
                        break;

                    // Both AND and OR conditions map to the same Subprocess type, so the output
                    // does not record which kind of condition it was.
                    case "conditionand":
                    case "conditionor":                       
                        szNodeTransType = const_Subprocess;
                        break;

                    // This is the case that pool containers reach when called from GenNodeEntities
                    // with a pool element named pools.
                    case "pools":
                        szNodeTransType = const_OrganizationalFrame;
                        break;

                }


                // The chosen name is written inside a Type element. Callers concatenate this
                // directly into the entity string.
                return "<Type>" + szNodeTransType + "</Type>";
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Generar la sección de documentación extendida de cada nodo del XML del PbE
        /// </summary>
        /// <returns></returns>
        private string GenNodeExtendedDocumentation()
        {
            try
            {

                // This fixed block has an empty Languages list. It differs from the richer
                // extended-documentation template written inside each out link above.
                return "<ExtendedDocumentation><ExtDoc><Name><![CDATA[Extended]]></Name><Documentation><Languages/></Documentation></ExtDoc></ExtendedDocumentation>";
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Generar la documentación (descriptiva) del nodo 
        /// </summary>
        /// <param name="pNodeWithDocumentation">Nodo proveniente de BPMND</param>
        /// <returns>Tag XML con la documentación</returns>
        private string GenNodeDocumentation(XmlNode pNodeWithDocumentation)
        {
            // The result always has the Documentation wrapper, whether or not the node carries a
            // documentation attribute.
            string szReturnDoc = string.Empty;

            try
            {
                szReturnDoc = "<Documentation>";
                // Nodes without a documentation attribute get an empty
                // "<Documentation></Documentation>" element.
                if (pNodeWithDocumentation.Attributes["documentation"] != null)
                {
                    // The attribute value is inserted as raw markup, not escaped. The two Replace
                    // calls remove an outer Description wrapper, so
                    // "<Description><Languages>…</Languages></Description>" becomes
                    // "<Languages>…</Languages>" inside Documentation. The match is exact and
                    // case-sensitive, so any other spelling or spacing of the wrapper is left in
                    // place.
                    szReturnDoc = szReturnDoc + pNodeWithDocumentation.Attributes["documentation"].Value.Replace("<Description><Languages>", "<Languages>").Replace("</Languages></Description>", "</Languages>");

                }


                szReturnDoc = szReturnDoc + "</Documentation>";

                // The result has the shape "<Documentation>…</Documentation>", placed after the
                // entity's OutLinks and before its extended documentation.
                return szReturnDoc;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Obtener el ActId del nodo actual
        /// </summary>
        /// <param name="pPbPBusinessProcess">Nodo BusinessProcess de la definicion del motor</param>
        /// <param name="pGuidActivity">Guid del Nodo</param>
        /// <returns></returns>
        private string GetActivityId(XmlNode pPbPBusinessProcess, string pGuidActivity)
        {
            // "0" is returned whenever the engine definition is absent or the Guid matches neither
            // a subprocess nor an activity. This is the same value pools receive.
            string szActivityId = "0";

            // The subprocess lookup runs first and the activity lookup second. When a Guid matches
            // both, the second assignment overwrites the first, so ActId takes precedence over
            // SubProId.
            try
            {
                //Si existe el proceso de negocio
                if (pPbPBusinessProcess != null)
                {
                    //Si el nodo es un SP
                    if (pPbPBusinessProcess.SelectSingleNode("SubProcesses/SubProcess[Guid='" + pGuidActivity + "']/SubProId") != null)
                        szActivityId = pPbPBusinessProcess.SelectSingleNode("SubProcesses/SubProcess[Guid='" + pGuidActivity + "']/SubProId").InnerText;

                    //Si el nodo es una activity
                    if (pPbPBusinessProcess.SelectSingleNode("Activities/Activity[Guid='" + pGuidActivity + "']/ActId") != null)
                        szActivityId = pPbPBusinessProcess.SelectSingleNode("Activities/Activity[Guid='" + pGuidActivity + "']/ActId").InnerText;
                }

                // As a worked case, a Guid that matches only a SubProcess whose SubProId is 7
                // returns "7". If an Activity with ActId 12 also has that Guid, "12" is returned
                // instead.
                return szActivityId;
            }
            catch
            {
                // The exception is rethrown unchanged to GenNodeEntities and then on to
                // GetPetriBPGraphNets, which turns it into an empty-string result.
                throw;
            }
        }

    }
}
