using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Diagnostics;
using Elrevio.LorneZa.Helpers.Compression;
using System.Web;

namespace Jalrevik.TeldeRa.Parser
{
    public class PetriParser
    {
        #region Page Variables
        /// <summary>
        /// The log file is placed in the application base directory with "PackagesToLoad" removed
        /// from the path, so packages loaded from that folder log one level up.
        /// </summary>
        private string const_LogPath = AppDomain.CurrentDomain.BaseDirectory.Replace("PackagesToLoad", "")
                                              + @"\BPMNLOG.txt";
        /// <summary>
        /// Counters for generated Init, End and Due dispatcher conditions. They are updated in
        /// GetActivityEvent and are never reset by this class.
        /// </summary>
        private int CountInit = 1;
        private int CountEnd = 1;
        private int CountDue = 1;
        /// <summary>
        /// Holds the most recent non-"0" andGuid recorded by an AND gateway in either the opening
        /// or the closing branch. After every gateway, when no direct andGuid link was made, the
        /// retry step looks up the AND state with this guid and adds the last automatic activity to
        /// that state's subprocess. Because the field is only ever overwritten and never cleared,
        /// the retry can use a guid from a much earlier gateway.
        /// </summary>
        private string szCheckSttExist = "";
        /// <summary>
        /// "idActPetri^identity|" entries for every end activity. The field is kept across elements
        /// and is not cleared at the start of a conversion.
        /// </summary>
        private string szActEnd = "";
        /// <summary>
        /// "idActPetri^identity|" entries for every initial activity, kept across elements.
        /// </summary>
        private string szActStart = "";
        /// <summary>
        /// Backing field for State_ActAND. Entries are added only in the opening AND branch, and
        /// only when a subprocess was also built for that gateway.
        /// </summary>
        private string szActAND = "";        
        /// <summary>
        /// Business-rule references returned in slot 2. They are set from event rules and extended
        /// by gateway rulesStates.
        /// </summary>
        private string szbRules = "";
        /// <summary>
        /// Start links, first as "idActPetri^name^Id" and later rebuilt from the initial
        /// activities.
        /// </summary>
        private string szbStartLinks = "";
        /// <summary>
        /// Receives the first-phase start-link list ("idActPetri^name^Id") just before
        /// szbStartLinks is rebuilt. The start-link step near the end then rewrites it as
        /// "ActId^name^SubProId|" entries, and that rewritten form is returned in slot 3 of the
        /// result.
        /// </summary>
        private string m_StartLinks = "";
        /// <summary>
        /// Backing field for BusinessRule_Act_State. GetPetriDefinition clears it, and
        /// GetBrulesInEvent adds "ruleId^activityId" pairs to it, one for each event script that
        /// carries a rule Id.
        /// </summary>
        private string szBRActStt="";
        /// <summary>
        /// Mirror of szActEnd, refreshed each time an end element is read in the activity phase. It
        /// is handed to every OR gateway's condition builder before that builder runs.
        /// </summary>
        private string Stt_PetriActivityEnd="";
        /// <summary>
        /// Mirror of szActEvent. It is refreshed only when an activities element has an
        /// activityEvents child, and it is handed to each OR gateway's condition builder, so events
        /// read from start elements reach it only through the next activity that has events of its
        /// own.
        /// </summary>
        private string Stt_PetriActivityEvent = "";
        private string Stt_LastState = "";
        /// <summary>
        /// Text naming the step currently being run. Every catch block in the class writes this
        /// text, followed by the exception message, to the log, so the value is updated before each
        /// phase or element that might throw, and a log entry then shows where the conversion
        /// stopped.
        /// </summary>
        private string szLogMessage = "";
        private const string const_Activity = "Activity";
        private const string const_InitialActivity = "Initial_Activity";
        private const string const_Subprocess = "Subprocess";
        private const string const_State = "State";
        private const string const_OrganizationalFrame = "Organizational_Frame";        
        /// <summary>
        /// A single logger used by all catch blocks. They always pass const_LogPath together with
        /// the class and method name.
        /// </summary>
        private BPMNSaveLog oSaveLog = new BPMNSaveLog();
        /// <summary>
        /// Receives the running initial-activity list, the event list and the rule list while a
        /// conversion runs. It is set to null both at the end of GetPetriDefinition and in its
        /// finally block.
        /// </summary>
        private SubProcess oPetriSubProcess = new SubProcess();
        /// <summary>
        /// The four Count fields move in step at phase boundaries and once for every gateway
        /// element visited. CountStates + 1 and CountSubProcess + 1 are passed as base numbers to
        /// the condition and state builders, and CountPetriElements is written out as LastEntityId.
        /// Any new increment changes all of these outputs.
        /// </summary>
        private int CountActivities = 0;
        private int CountStates = 0;
        private int CountSubProcess = 0;
        private int CountPetriElements = 0; 
        /// <summary>
        /// Set to 1 when an activities element has at least one activityEvents child. The loop that
        /// follows reads it to decide whether the default empty events are needed, and then sets it
        /// back to 0 for the next element.
        /// </summary>
        private int PassEvent = 0;
        /// <summary>
        /// Cleared at the start of each call and set to 1 by any startLink element that has
        /// identity. When it is 1, the initial-activity pass rebuilds szbStartLinks from every Type
        /// 'I' activity, and not only from the start links.
        /// </summary>
        private int HasStartLink = 0;
        /// <summary>
        /// Set to 1 once any AND link to an enclosing subprocess is made. It is never reset inside
        /// a conversion.
        /// </summary>
        private int iCheckSttExist = 0;
        /// <summary>
        /// "activityIdentity|eventIdentity^" entries for every event read by GetActivityEvent.
        /// </summary>
        private string szActEvent = "";
        /// <summary>
        /// Backing field for ProcessProfiles. It is HTML-decoded before it is handed to the
        /// profiles builder, so the caller may pass it entity-escaped.
        /// </summary>
        private string strProcessProfiles = "";
        /// <summary>
        /// Backing field for ProcessAttributes. It is passed unchanged to the process-attributes
        /// builder after the net is complete.
        /// </summary>
        private string strProcessAttributes = "";
        /// <summary>
        /// The output definition, created fresh on each call. Several helpers return a document
        /// that replaces this reference, and reassigning InnerXml reparses it in place, so node
        /// references taken before a reparse no longer belong to the current tree.
        /// </summary>
        private XmlDocument oXmlDocPBP;
        /// <summary>
        /// The next free ActId for generated end-event connector activities. It goes up by one for
        /// each one created.
        /// </summary>
        private int iLastDSLElement = 0;
        #endregion

        #region Properties
        /// <summary>
        /// "ruleId^activityId" pairs joined by '|', collected from event scripts.
        /// </summary>
        public string BusinessRule_Act_State
        {
            // Because every event with content is read during the activity phase, the copy taken
            // into oPetriSubProcess right after that phase holds the complete rule list.
            get { return szBRActStt; }
            set { szBRActStt = value; }
        }
        
        /// <summary>
        /// ActIds of opening AND automatic activities that own a subprocess, each followed by '|'.
        /// </summary>
        public string State_ActAND
        {
            // GetPetriDefinition does not clear this list. Entries added by an earlier call on the
            // same instance stay in it unless the caller resets it.
            get { return szActAND; }
            set { szActAND = value; }
        }

        public string ProcessProfiles
        {
            // Set this before calling GetPetriDefinition. Its HTML-decoded value becomes the
            // profiles section of the output.
            get { return strProcessProfiles; }
            set { strProcessProfiles = value; }
        }

        public string ProcessAttributes
        {
            // Set this before calling GetPetriDefinition. It is handed to BPEngineAttributes after
            // the activities, states and subprocesses have been written.
            get { return strProcessAttributes; }
            set { strProcessAttributes = value; }
        }

        /// <summary>
        /// Indica el ultimo elemento de DSL generado
        /// </summary>
        public int LastDSLElement
        {
            // GetPetriDefinition advances this value once for each end-event connector it creates.
            // If it is 40 when the call starts and two connectors are made, they get ActIds 40 and
            // 41, and the property reads 42 afterwards.
            get { return iLastDSLElement; }
            set { iLastDSLElement = value; }
        }

        #endregion

        #region Process Promany To PetriNet
        /// <summary>
        /// pszPBPX is the designer package XML, and pszPath is the file location written into the
        /// graph properties. The result is a four-slot array: slot 0 holds the definition, slot 2
        /// the rule references and slot 3 the start links. Any exception is logged with the current
        /// step text and then rethrown, so a caller never receives a partly filled array.
        /// </summary>
        public string[] GetPetriDefinition(string pszPBPX, string pszPath)
        {
            // All four slots stay null until the final step of the try block fills them. Since
            // every failure rethrows, a returned array always has all four slots set.
            string[] apszReturn = new string[4];

            string szActType = "";
            string szCondition = "";
            XmlDocument oXmlTemp = new XmlDocument();            
            oXmlDocPBP = new XmlDocument();
            // These flags are reused from one gateway to the next. iInMiddle tells whether the
            // gateway being built has only a state (1) or also a subprocess (0). iInOut tells an
            // opening AND (1) from a closing one (0). iInsideCondition records whether a
            // subprocess is to be built inside the AND.
            int iInsideCondition = 0;
            int iActAutomatica = 0;
            int iInMiddle = 0;
            int iInOut = 0;
            // These are reset for each call. Other fields keep their values from earlier calls.
            HasStartLink = 0;
            szbRules = "";  
            BusinessRule_Act_State = "";

            try
            {
                //Creo el documento a generar
                oXmlDocPBP.LoadXml("<BPDefinition><JalrevikBPEngine><BusinessProcess></BusinessProcess></JalrevikBPEngine><Properties></Properties><JalrevikBPGraph></JalrevikBPGraph></BPDefinition>");
                // The package's last child must carry an "attributes" attribute. Every generated
                // activity reads it, and it is missing there, a NullReferenceException is logged
                // and rethrown.
                oXmlTemp.LoadXml(pszPBPX);

                //creo los campos de subprocesos y actividades
                szLogMessage = "creo las entradas para los subprocesos y los estados";
                // The three containers are created in this order before any activity is appended.
                // Every later phase appends into Activities, States and SubProcesses by XPath, and
                // those lookups would return null if the containers were missing.
                oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess").AppendChild(oXmlDocPBP.CreateNode(XmlNodeType.Element, "SubProcesses", ""));
                oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess").AppendChild(oXmlDocPBP.CreateNode(XmlNodeType.Element, "Activities", ""));
                oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess").AppendChild(oXmlDocPBP.CreateNode(XmlNodeType.Element, "States", ""));

                #region Activity recorrido
                szLogMessage = "recorro las actividades creadas en el designer 6.0";
                // Each pass handles one element tag, in a fixed order: normal activities, then
                // start variants, then end variants. This way links made later can find the
                // earlier activities.
                for (int p = 0; p < 6; p++)
                {
                    // The case labels are not in numeric order. Taken by p from 0 to 5, the tags
                    // read are activities, the tag string in case 1, startLink, startTimer,
                    // endTerminate, endLink, so normal activities are always created first.
                    switch (p)
                    {
                        case 1:
                            szActType = "asdfgh";
                            break;
                        case 2:
                            szActType = "startLink";
                            break;
                        case 3:
                            szActType = "startTimer";
                            break;
                        case 0:
                            szActType = "activities";
                            break;
                        case 4:
                            szActType = "endTerminate";
                            break;
                        case 5:
                            szActType = "endLink";
                            break;
                        default:
                            szActType = "";
                            break;
                    }

                    // GetElementsByTagName matches at any depth, so nested elements with the same
                    // tag are converted too.
                    foreach (XmlNode oElem in oXmlTemp.GetElementsByTagName(szActType))
                    {
                        //crea la entrada para la actividad
                        BPEngineActivities oPetriActivity = new BPEngineActivities();

                        // Elements without "identity" are skipped. Every element that has one must
                        // carry idActPetri and Id, or parsing throws.
                        if (oElem.Attributes["identity"] != null)
                        {   
                            szLogMessage = "Creacion de Actividad numero: " + oElem.Attributes["idActPetri"].Value.ToString();

                            #region Atributos de actividad
                            // Zero stands for "not yet in a subprocess". For initial activities,
                            // the pass that places them into their subprocess later overwrites
                            // SubProId with the real id.
                            oPetriActivity.Act_SubProId = 0;
                            // idActPetri is required and must be an integer. Text such as "12a"
                            // throws a FormatException, which the outer catch logs with the step
                            // text and rethrows.
                            oPetriActivity.Act_ActId = int.Parse(oElem.Attributes["idActPetri"].Value);
                            if (oElem.Attributes["activityInit"] != null)
                            {
                                if (oElem.Attributes["activityInit"].Value == "I")
                                {
                                    // Initial activities are added to szActStart as
                                    // "idActPetri^identity|", for example "3^Start|".
                                    szActStart = szActStart + oElem.Attributes["idActPetri"].Value.ToString() 
                                                            + "^" + oElem.Attributes["identity"].Value.ToString()
                                                            + "|";
                                    // The whole running list is reassigned each time, not just the
                                    // new entry, so after the activity phase the subprocess object
                                    // holds every initial activity met, for example "3^S1|8^S2|".
                                    oPetriSubProcess.PetriActivityInitial = szActStart;
                                }
                            }

                            // Both end tags add to szActEnd in the same "idActPetri^identity|"
                            // form used for initial activities. For example, end element 9 with
                            // identity E1 adds "9^E1|", which the OR condition builder receives
                            // through Stt_PetriActivityEnd.
                            if (szActType == "endTerminate" || szActType == "endLink")
                            {
                                szActEnd = szActEnd + oElem.Attributes["idActPetri"].Value.ToString()
                                                        + "^" + oElem.Attributes["identity"].Value.ToString()
                                                        + "|";
                                Stt_PetriActivityEnd = szActEnd;
                            }

                            // Every activity this class generates, whether drawn, automatic or
                            // connector, gets priority 3.
                            oPetriActivity.Act_Priority = 3;
                            // When activityInit is present but is not "I", Act_Type is not
                            // assigned here. startLink below forces "I".
                            if (oElem.Attributes["activityInit"] != null)
                            {
                                if (oElem.Attributes["activityInit"].Value == "I")
                                {
                                    oPetriActivity.Act_Type = "I";
                                }
                            }
                            else
                            {
                                // Only a missing activityInit gives "N". For example,
                                // activityInit="I" gives "I", no attribute gives "N", and
                                // activityInit="X" leaves the type unassigned.
                                oPetriActivity.Act_Type = "N";
                            }

                            // This runs after the activityInit check, so a startLink becomes an
                            // initial activity even when it carries activityInit with another
                            // value or none at all.
                            if (szActType == "startLink")
                                oPetriActivity.Act_Type = "I";

                            // Start and end elements are always automatic ("A"). A normal activity
                            // is manual ("M") only when its type is "Normal" and it is not
                            // initial.
                            if (szActType != "activities")
                            {
                                if (szActType.ToLower() == "endlink")
                                    oPetriActivity.Act_ExecutionType = "A";
                                else
                                    oPetriActivity.Act_ExecutionType = "A";
                                
                            }
                            else
                            {
                                // Every activities element must carry a type attribute, or a
                                // NullReferenceException is thrown. Only the exact value "Normal"
                                // gives a manual activity, and any other value gives "A".
                                if (oElem.Attributes["type"].Value.ToString() == "Normal")
                                    oPetriActivity.Act_ExecutionType = "M";
                                else
                                    oPetriActivity.Act_ExecutionType = "A";
                                
                                // This check runs after the type check, so an initial activity
                                // whose type is "Normal" still ends up automatic.
                                if (oElem.Attributes["activityInit"] != null)
                                {
                                    if (oElem.Attributes["activityInit"].Value == "I")
                                        oPetriActivity.Act_ExecutionType = "A";
                                }
                            }

                            oPetriActivity.Act_DefaultDueTime = "0";
                            // Pre and Pos lists start as a single space. Later phases append State
                            // and SubProcess entries to these elements after the activity has been
                            // parsed into the document, so the space simply comes before the first
                            // appended entry.
                            oPetriActivity.Act_PreStates = " ";
                            oPetriActivity.Act_PosStates = " ";
                            oPetriActivity.Act_PosSubProcesses = " ";
                            // For start elements, only the first child is checked for
                            // activityEvents. The child's XML is HTML-decoded before parsing,
                            // whereas the activities branch below passes OuterXml unchanged.
                            if (szActType == "startNormal" || szActType == "startLink" || szActType == "startTimer")
                            {
                                if (oElem.FirstChild != null)
                                {
                                    if (oElem.FirstChild.Name == "activityEvents")
                                    {
                                        // Events read here add to szActEvent but do not refresh
                                        // Stt_PetriActivityEvent or the subprocess copy. Those are
                                        // refreshed only in the activities branch.
                                        oPetriActivity.Act_Events = GetActivityEvent(HttpUtility.HtmlDecode(oElem.FirstChild.OuterXml), oElem.Attributes["identity"].Value.ToString());
                                    }
                                    else
                                    {
                                        oPetriActivity.Act_Events = GetActivityEvent("", oElem.Attributes["identity"].Value.ToString());
                                    }
                                }
                                else
                                {
                                    oPetriActivity.Act_Events = GetActivityEvent("", oElem.Attributes["identity"].Value.ToString());
                                }
                            }

                            //eventos para las activividades automaticas y manuales
                            if (szActType == "activities")
                            {
                                // When several activityEvents children exist, the last one decides
                                // the events. PassEvent is reset after each activity.
                                for (int j = 0; j < oElem.ChildNodes.Count; j++)
                                {
                                    if(oElem.ChildNodes[j].Name == "activityEvents" )
                                    {
                                        // The identity of the element, not its Id, is passed as
                                        // the parent key, so szActEvent entries look like
                                        // "A1|ev3^", and GetBrulesInEvent records rules against
                                        // the identity.
                                        oPetriActivity.Act_Events = GetActivityEvent(oElem.ChildNodes[j].OuterXml, oElem.Attributes["identity"].Value.ToString());
                                        
                                        // The whole running event list is assigned, not just this
                                        // activity's entries, so both copies always hold every
                                        // event read so far.
                                        oPetriSubProcess.PetriActivityEvent =  szActEvent ;
                                        Stt_PetriActivityEvent = szActEvent;
                                        PassEvent = 1;
                                    }
                                }
                                // With no activityEvents child, the activity still gets the three
                                // empty Init, End and Due events, so every activity's Events
                                // element has the same shape.
                                if (PassEvent == 0)
                                        oPetriActivity.Act_Events = GetActivityEvent("", oElem.Attributes["identity"].Value.ToString());
                                PassEvent = 0;
                            }

                            if (szActType == "endTerminate" || szActType == "endLink")
                            {
                                // GetActivityEndEvent ignores the parameters for endTerminate. For
                                // endLink, a missing linkProcessData leaves the Init event's
                                // dispatcher list empty, because the external-process builder
                                // returns an empty string for empty input.
                                if (oElem.Attributes["linkProcessData"] != null)
                                {
                                    oPetriActivity.Act_Events = GetActivityEndEvent(szActType, oElem.Attributes["linkProcessData"].Value.ToString());
                                }
                                else
                                {
                                    oPetriActivity.Act_Events = GetActivityEndEvent(szActType, "");
                                }
                            }

                            oPetriActivity.Act_Simulation = "";
                            oPetriActivity.Act_ExtendedPropertiesGroups = "";
                            BPEngineAttributes oPetriAttributes = new BPEngineAttributes();
                            // Every activity gets the same attribute block, built from the
                            // package-level attributes list on the last child of the source
                            // document, whatever the activity's type.
                            oPetriActivity.Act_Attributes = oPetriAttributes.GetActivityAttributes(oXmlTemp.LastChild.Attributes["attributes"].Value.ToString());
                            oPetriAttributes = null;
                            // The extended attribute is kept with its Due tags removed, so
                            // "<Due>5</Due>" becomes "5".
                            if( oElem.Attributes["extended"] != null)
                                oPetriActivity.Act_Due = oElem.Attributes["extended"].Value.Replace("<Due>","").Replace("</Due>","");
                            else
                                oPetriActivity.Act_Due = "";
                            

                            // All generated activities share this inbox layout. The From, Started,
                            // Due, Instance and MonoInstanceBotton items are all visible.
                            oPetriActivity.Act_InBoxConfig = "<Items><Item><From><Visible><![CDATA[True]]></Visible></From><Started><Visible><![CDATA[True]]></Visible></Started><Due>\r\n                                                                   <Visible><![CDATA[True]]></Visible></Due><Instance><Visible><![CDATA[True]]></Visible></Instance><MonoInstanceBotton>\r\n                                                                   <Visible><![CDATA[True]]></Visible></MonoInstanceBotton></Item></Items>";


                            oPetriActivity.Act_DeepView = "";
                            // insDescription is optional and copied as it is. Without it, the
                            // instance description is empty.
                            if (oElem.Attributes["insDescription"] != null)
                            {
                                oPetriActivity.Act_InsDescription = oElem.Attributes["insDescription"].Value.ToString();
                            }
                            else
                            {
                                oPetriActivity.Act_InsDescription = "";
                            }
                            // A fixed template with one empty attribute entry. Drawn activities
                            // get the string undecoded, while the automatic ones built later pass
                            // it through HtmlDecode first.
                            oPetriActivity.Act_InsAttributes = "<InsAttributes><Attribute><AtrId></AtrId><Description><Languages></Languages></Description></Attribute></InsAttributes>";
                            string szName = "";
                            // A missing name leaves szName empty, so both language entries below
                            // get an empty description rather than causing an error.
                            if (oElem.Attributes["name"] != null)
                            {
                                szName = oElem.Attributes["name"].Value.ToString();
                            }
                            // The name is written twice, once as the Spanish entry with Default 1
                            // and once as the English entry with Default 0.
                            oPetriActivity.Act_Description = "<Languages>";
                            BPEngineLanguage oPetriLanguage = new BPEngineLanguage();
                            oPetriLanguage.Petri_LanguageId = "Spanish";
                            oPetriLanguage.Petri_Description = szName;
                            oPetriLanguage.Petri_Default = 1;
                            // Each language node is turned into text and decoded before it is
                            // appended. The Languages wrapper is opened before the first entry and
                            // closed only after the English entry.
                            oPetriActivity.Act_Description = oPetriActivity.Act_Description + HttpUtility.HtmlDecode(oPetriLanguage.GetPetriLanguagesNode().OuterXml);
                            oPetriLanguage.Petri_LanguageId = "English";
                            oPetriLanguage.Petri_Description = szName;
                            oPetriLanguage.Petri_Default = 0;
                            oPetriActivity.Act_Description = oPetriActivity.Act_Description + HttpUtility.HtmlDecode(oPetriLanguage.GetPetriLanguagesNode().OuterXml);
                            oPetriLanguage = null;
                            oPetriActivity.Act_Description = oPetriActivity.Act_Description + "</Languages>";

                            //busca el hijo y el padre correspondiente entre actividades
                            //solo si la actividad es diferente a una final
                            if (szActType != "endTerminate" && szActType != "endLink")
                            {
                                if (oElem.Attributes["nextId"] != null)
                                {
                                    // The raw edge list is stored as it is, for example
                                    // "activities|14|g7|20|21^". The link phase reads nextId again
                                    // from the source element, not from this copy.
                                    oPetriActivity.Act_NextElem = oElem.Attributes["nextId"].Value.ToString();
                                }
                                else
                                {
                                    oPetriActivity.Act_NextElem = "";
                                }
                            }

                            if (oElem.Attributes["previousId"] != null)
                            {
                                // previousId is stored unchanged, in the same '^' and '|' record
                                // format as nextId. An empty string stands for "none".
                                oPetriActivity.Act_PreviousId = oElem.Attributes["previousId"].Value.ToString();
                            }
                            else
                            {
                                oPetriActivity.Act_PreviousId = "";
                            }

                            //agrego el guid de la actividad
                            oPetriActivity.Act_Guid = oElem.Attributes["Id"].Value.ToString();

                            // Counts only activities created from elements that have identity.
                            // Elements skipped by the identity check do not move the counter.
                            CountActivities++;
                            #endregion

                            //deja los culminadores e iniciadores de actividades
                            if (szActType.ToLower() == "startlink")
                            {
                                // The flag is set even if the start link has no name. A name-less
                                // link still adds an entry with an empty middle field.
                                HasStartLink = 1;
                                if (oElem.Attributes["name"] != null)
                                {
                                    // Start links are stored as "idActPetri^name^Id", joined by
                                    // '|'. A missing name leaves that field empty, as in "7^^g2".
                                    if (szbStartLinks == "")
                                        szbStartLinks = oElem.Attributes["idActPetri"].Value.ToString() + "^" + oElem.Attributes["name"].Value.ToString()
                                                        + "^" + oElem.Attributes["Id"].Value;
                                    else
                                        szbStartLinks = szbStartLinks + "|" + oElem.Attributes["idActPetri"].Value.ToString() + "^" + oElem.Attributes["name"].Value.ToString()
                                                        + "^" + oElem.Attributes["Id"].Value;
                                }
                                else
                                {
                                    if (szbStartLinks == "")
                                        szbStartLinks = oElem.Attributes["idActPetri"].Value.ToString() + "^^" + oElem.Attributes["Id"].Value;
                                    else
                                        szbStartLinks = szbStartLinks + "|" + oElem.Attributes["idActPetri"].Value.ToString() + "^^" + oElem.Attributes["Id"].Value;
                                }
                            }


                            //agrego la actividad al documento final
                            oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities").InnerText += HttpUtility.HtmlDecode(oPetriActivity.GetPetriActivity().OuterXml);

                        }

                        oPetriActivity = null;
                    }
                }
                #endregion

                #region Conditios recoridos para la generacion de elementos
                // Every counter advances once between phases.
                CountPetriElements++;
                CountActivities++;
                CountStates++;
                CountSubProcess++;
                szLogMessage = "recorro las condiciones AND y OR en el designer 6.0";
                // The copy is taken after all element events have been read. Every later
                // GetActivityEvent call passes an empty event string, so no rules are added after
                // this point.
                oPetriSubProcess.BusinessRule_Act_State = BusinessRule_Act_State;
                // These holders stay alive across gateway iterations. The automatic activity, the
                // AND state and the subprocess are appended after each gateway and then set to
                // null. oActNode_State keeps the last automatic activity appended, for the retry
                // that links it into an enclosing AND.
                XmlNode oActNode_Manual = null, oSttNode_Event = null, oSubNode_Event = null,oActNode_State = null;
                // OR gateways are processed first, then AND gateways. Pass 0 is OR and pass 1 is
                // AND.
                for (int p = 0; p < 2; p++)
                {
                    switch (p)
                    {
                        case 0:
                            szCondition = "conditionOR";
                            break;
                        case 1:
                            szCondition = "conditionAND";
                            break;
                        default:
                            szCondition = "";
                            break;
                    }

                    foreach (XmlNode oElem in oXmlTemp.GetElementsByTagName(szCondition))
                    {
                        // A new state object is made for every gateway element, including ones
                        // without identity. The finally block releases it and advances the
                        // counters whatever happens.
                        BPEngineState oNewState = new BPEngineState();
                        try
                        {
                            if (oElem.Attributes["identity"] != null)
                            {
                                // An OR gateway becomes an EOR state whose id is idSttPetri.
                                // Unless insideCondition contains "A", a subprocess is also built,
                                // and its id is idSubProPetri.
                                if (szCondition == "conditionOR")
                                {
                                    // '^' separates the items of nextId and previousId, and '|'
                                    // separates the fields within an item, as in
                                    // "activities|14|g7|20|21^activities|15|g8|22|23".
                                    char[] cActDelimiter = { '^' };
                                    char[] cConnDelimiter = { '|' };

                                    // idSttPetri must be an integer. The same value becomes the
                                    // state's SttId just below, so the element count and the state
                                    // id come from one attribute.
                                    oNewState.PetriCountElements = int.Parse(oElem.Attributes["idSttPetri"].Value);

                                    #region Generar el estado letra : E
                                    oNewState.Stt_SubProId = 0;

                                    //genera el nuevo estado
                                    oNewState.Stt_SttId = int.Parse(oElem.Attributes["idSttPetri"].Value);
                                    // The builder is given the current end-activity and event
                                    // lists before any condition is asked of it.
                                    BPEngineStateCondition oPetriStateCondition = new BPEngineStateCondition();
                                    oPetriStateCondition.Stt_PetriActivityEnd = Stt_PetriActivityEnd;
                                    oPetriStateCondition.Stt_PetriActivityEvent = Stt_PetriActivityEvent;

                                    // With a rules attribute, an empty "<Conditions></Conditions>"
                                    // means one always-true condition per next activity that
                                    // already exists, numbered from 1. Any other rule text is
                                    // converted by GetConditionFromRule.
                                    if (oElem.Attributes["rules"] != null)
                                    {
                                        // These builder fields are set only when the gateway has
                                        // rules. The gateway-without-rules path below uses the
                                        // builder with its defaults.
                                        oPetriStateCondition.Stt_ExecutionProbability = "";
                                        oPetriStateCondition.Stt_MonoInstance = "<Attributes/>";

                                        BPEngineLanguage oPetriLanguage = new BPEngineLanguage();
                                        oPetriLanguage.Petri_LanguageId = "Spanish";
                                        oPetriLanguage.Petri_Description = "Estado";
                                        oPetriLanguage.Petri_Default = 1;
                                        oPetriStateCondition.Stt_Description = oPetriStateCondition.Stt_Description + HttpUtility.HtmlDecode(oPetriLanguage.GetPetriLanguagesNode().OuterXml);
                                        oPetriLanguage.Petri_LanguageId = "English";
                                        oPetriLanguage.Petri_Description = const_State;
                                        oPetriLanguage.Petri_Default = 0;
                                        oPetriStateCondition.Stt_Description = oPetriStateCondition.Stt_Description + HttpUtility.HtmlDecode(oPetriLanguage.GetPetriLanguagesNode().OuterXml);
                                        oPetriStateCondition.Stt_Description = "<Languages>" + oPetriStateCondition.Stt_Description + "</Languages>";
                                        oNewState.Stt_Description = oPetriStateCondition.Stt_Description;
                                        oPetriLanguage = null;

                                        //genera la condicion del estado
                                        if (oElem.Attributes["rules"].Value != "<Conditions></Conditions>")
                                        {
                                            // CountStates + 1 is given as the base number for the
                                            // conditions generated from the rule.
                                            oNewState.Stt_Conditions = oPetriStateCondition.GetConditionFromRule(oElem.Attributes["rules"].Value, CountStates + 1);
                                        }
                                        else
                                        {
                                            // Numbering restarts at 1 for each gateway, so
                                            // ConditionIds are unique within one state only.
                                            int icondition = 1;
                                            // A gateway with rules but without nextId ends up with
                                            // no conditions at all. Stt_Conditions keeps whatever
                                            // value it started with.
                                            if (oElem.Attributes["nextId"] != null)
                                            {
                                                string[] aszTemp = oElem.Attributes["nextId"].Value.ToString().Split(cActDelimiter);
                                                foreach (string szItem in aszTemp)
                                                {
                                                    // Empty items come from a trailing or doubled '^'
                                                    // and are skipped. For example, "a^^b^" yields only
                                                    // a and b.
                                                    if (szItem != "")
                                                    {
                                                        string[] szChild = szItem.Split(cConnDelimiter);
                                                        // Each '^'-separated item of nextId or previousId is
                                                        // a '|'-separated record. Field 0 is the element
                                                        // tag, 1 the ActId used when no activity matches the
                                                        // guid, 2 the target guid, 3 the state id, and 4 the
                                                        // subprocess id. For example
                                                        // "activities|14|g7|20|21" targets guid g7, with
                                                        // state 20 and subprocess 21.
                                                        if (szChild[0].ToLower() == "activities" || szChild[0].ToLower() == "endterminate" || szChild[0].ToLower() == "endlink")
                                                        {
                                                            //evalua que exista la actividad con ese guid sino lo borra
                                                            if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/ActId") != null)
                                                            {
                                                                // Only targets whose tag is activities, endTerminate
                                                                // or endLink and whose guid already resolves to an
                                                                // ActId get a condition. A target that is another
                                                                // gateway gets none here.
                                                                oNewState.Stt_Conditions = oNewState.Stt_Conditions + HttpUtility.HtmlDecode(oPetriStateCondition.GetStringCondition(icondition
                                                                    , oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/ActId").InnerText));
                                                                // Numbering only advances for targets that resolve.
                                                                // For example, three next items where the middle
                                                                // guid is unknown give conditions 1 and 2.
                                                                icondition++;
                                                            }

                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Without a rules attribute, the whole nextId string, the
                                        // base number CountStates + 1 and the output document are
                                        // handed to GetConditionFromNode, so the conditions can
                                        // refer to activities already written.
                                        if (oElem.Attributes["nextId"] != null)
                                        {
                                            // The returned XML is decoded before it is stored, so
                                            // entity-escaped markup in the builder's output
                                            // becomes real tags in Stt_Conditions.
                                            oNewState.Stt_Conditions = HttpUtility.HtmlDecode(oPetriStateCondition.GetConditionFromNode(oElem.Attributes["nextId"].Value, CountStates + 1, oXmlDocPBP));
                                        }
                                        else
                                        {
                                            oNewState.Stt_Conditions = "";
                                        }
                                    }

                                    // The description built above is replaced here. The state ends
                                    // up with the element's description with the outer Description
                                    // wrapper removed, or with "<Languages/>".
                                    oNewState.Stt_Description = "<Languages/>";
                                    if (oElem.Attributes["description"] != null)
                                    {
                                        // For example,
                                        // "<Description><Languages><Language>…</Language></Languages></Description>"
                                        // becomes "<Languages><Language>…</Language></Languages>".
                                        // Input without that exact wrapper is kept unchanged.
                                        oNewState.Stt_Description = oElem.Attributes["description"].Value.Replace("<Description><Languages>", "<Languages>").Replace("</Languages></Description>", "</Languages>");
                                    }
                                    oNewState.Stt_ExtendedPropertiesGroups = "";
                                    oNewState.Stt_Simulation = "";

                                    // The element's Id becomes the state guid. The OR connector
                                    // phase and the end-event phase later find this state with
                                    // State[Guid=...] using the same Id.
                                    oNewState.Stt_SttGuid = oElem.Attributes["Id"].Value.ToString();
                                    // The state type marks a state produced from an OR gateway.
                                    oNewState.Stt_SttType = "EOR";

                                    szLogMessage = "Creo el estado para la condicion OR";
                                    // Set to 1 here, meaning "state only". It stays 1 unless one
                                    // of the subprocess branches below builds a subprocess and
                                    // resets it to 0.
                                    iInMiddle = 1;
                                    CountPetriElements++;
                                    #endregion

                                    #region Generar el subproceso letra : S

                                    // When insideCondition is absent or has no "A", the state gets
                                    // a subprocess and iInMiddle drops to 0, so predecessors link
                                    // to the subprocess. With "A", iInMiddle stays 1 and
                                    // predecessors link to the state directly.
                                    if (oElem.Attributes["insideCondition"] != null)
                                    {
                                        szLogMessage = "Creo el subproceso para la condicion OR";
                                        // The test is case-sensitive and looks for "A" anywhere in
                                        // the value. For example, "NA" counts as containing it, so
                                        // no subprocess is built, while "a" or "N" do get one.
                                        if (oElem.Attributes["insideCondition"].Value.ToString().IndexOf("A") == -1)
                                        {
                                            // idSubProPetri must be an integer when a subprocess
                                            // is built. Gateways that skip the subprocess never
                                            // read it.
                                            oNewState.Spro_SubProId = int.Parse(oElem.Attributes["idSubProPetri"].Value);
                                            if (oElem.Attributes["nextId"] != null)
                                            {
                                                string[] aszTemp = oElem.Attributes["nextId"].Value.ToString().Split(cActDelimiter);
                                                foreach (string szItem in aszTemp)
                                                {
                                                    if (szItem != "")
                                                    {
                                                        string[] szChild = szItem.Split(cConnDelimiter);
                                                        // Only targets tagged activities are listed in the
                                                        // subprocess. Targets that are end elements or other
                                                        // gateways are left out here.
                                                        if (szChild[0].ToLower() == "activities")
                                                        {
                                                            // Activities were appended as escaped text through
                                                            // InnerText. Decoding the whole document and
                                                            // assigning it back to InnerXml turns that text into
                                                            // real elements, so the Guid and ActId XPath lookups
                                                            // below can see them. Any lookup made before a
                                                            // reparse will not find nodes that were only
                                                            // appended as text.
                                                            oXmlDocPBP.InnerXml = HttpUtility.HtmlDecode(oXmlDocPBP.InnerXml);

                                                            if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/ActId") != null)
                                                            {
                                                                // Each resolved target becomes one Activity entry.
                                                                // For example, next items for g7 (ActId 14) and g8
                                                                // (ActId 15) give two entries, 14 and 15, in nextId
                                                                // order.
                                                                oNewState.Spro_Activities += HttpUtility.HtmlDecode("<Activity>\r\n\t\t\t\t\t\t\t                                                                                        <ActId>" + oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/ActId").InnerText + "\r\n                                                                                                                    </ActId>                                                                                                            \r\n                                                                                                               </Activity>");
                                                            }
                                                        }

                                                    }


                                                }
                                            }

                                            // The subprocess's state starts with an empty
                                            // condition list. The rebuild step near the end fills
                                            // it from the ConditionIds of the OR state.
                                            oNewState.Spro_States = HttpUtility.HtmlDecode("<State><SttId>" + oNewState.Stt_SttId
                                                + "</SttId><Conditions></Conditions></State>");
                                            oNewState.Spro_ExtendedPropertiesGroups = "";
                                            // SubProcessStateId links the subprocess to the OR
                                            // state's id. Later lookups of the form
                                            // SubProcess[SubProcessStateId=...] rely on this to go
                                            // from a state to its subprocess.
                                            oNewState.Spro_SubProcessStateId = oNewState.Stt_SttId.ToString();
                                            oNewState.Spro_Description = "<Languages/>";

                                            if (oElem.Attributes["description"] != null)
                                            {
                                                // The wrapper pair is removed entirely, so a typical
                                                // description leaves bare Language elements. The
                                                // next two replacements deal with input that had a
                                                // doubled Languages level or an empty "<Languages/>"
                                                // inside the wrapper. That empty case,
                                                // "<Description><Languages><Languages/></Languages></Description>",
                                                // reduces to "<Languages/>" here already.
                                                oNewState.Spro_Description = HttpUtility.HtmlDecode(oElem.Attributes["description"].Value.Replace("<Description><Languages>",
                                                    "").Replace("</Languages></Description>", ""));
                                                oNewState.Spro_Description = HttpUtility.HtmlDecode(oNewState.Spro_Description.Replace("<Languages><Languages>", "<Languages>").Replace("</Languages></Languages>", "</Languages>"));
                                                oNewState.Spro_Description = HttpUtility.HtmlDecode(oNewState.Spro_Description.Replace("<Languages><Languages/></Languages>", "<Languages/>"));

                                            }
                                            // Set to 0 so that predecessors point to the new
                                            // subprocess, not to the state.
                                            iInMiddle = 0;
                                        }
                                    }
                                    else
                                    {
                                        // A gateway without insideCondition is treated like one
                                        // whose value has no "A". It gets the same subprocess,
                                        // built the same way as in the branch above.
                                        oNewState.Spro_SubProId = int.Parse(oElem.Attributes["idSubProPetri"].Value);
                                        if (oElem.Attributes["nextId"] != null)
                                        {
                                            string[] aszTemp = oElem.Attributes["nextId"].Value.ToString().Split(cActDelimiter);
                                            foreach (string szItem in aszTemp)
                                            {
                                                if (szItem != "")
                                                {
                                                    string[] szChild = szItem.Split(cConnDelimiter);
                                                    if (szChild[0].ToLower() == "activities")
                                                    {
                                                        oXmlDocPBP.InnerXml = HttpUtility.HtmlDecode(oXmlDocPBP.InnerXml);
                                                        if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/ActId") != null)
                                                        {
                                                            oNewState.Spro_Activities += HttpUtility.HtmlDecode("<Activity>\r\n\t\t\t\t\t\t\t                                                                                        <ActId>" + oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/ActId").InnerText + "\r\n                                                                                                                    </ActId>                                                                                                            \r\n                                                                                                               </Activity>");
                                                        }

                                                    }
                                                }
                                            }
                                        }

                                        oNewState.Spro_States = HttpUtility.HtmlDecode("<State><SttId>" + oNewState.Stt_SttId + "</SttId><Conditions></Conditions></State>");
                                        oNewState.Spro_ExtendedPropertiesGroups = "";
                                        oNewState.Spro_SubProcessStateId = oNewState.Stt_SttId.ToString();
                                        oNewState.Spro_Description = HttpUtility.HtmlDecode("<Languages/>");
                                        if (oElem.Attributes["description"] != null)
                                        {
                                            oNewState.Spro_Description = HttpUtility.HtmlDecode(oElem.Attributes["description"].Value.Replace("<Description><Languages>", "").Replace("</Languages></Description>", ""));
                                            oNewState.Spro_Description = HttpUtility.HtmlDecode(oNewState.Spro_Description.Replace("<Languages><Languages>", "<Languages>").Replace("</Languages></Languages>", "</Languages>"));
                                            oNewState.Spro_Description = HttpUtility.HtmlDecode(oNewState.Spro_Description.Replace("<Languages><Languages/></Languages>", "<Languages/>"));
                                        }

                                        iInMiddle = 0;
                                    }
                                    // The state, and the subprocess when one was built, go into
                                    // the document here. iInMiddle tells the callee which of the
                                    // two to emit.
                                    oXmlDocPBP = oNewState.GetPetriStateSubProcessNode(oElem, oXmlDocPBP, CountSubProcess+1, "EOR", iInMiddle);
                                    #endregion

                                    szLogMessage = "grabo la relacion de los elementos de la condicion OR";
                                    char[] cActDelimiter1 = { '^' };
                                    char[] cConnDelimiter1 = { '|' };
                                    // The links from this OR state to its targets are made after
                                    // GetPetriStateSubProcessNode, so the state and its conditions
                                    // are already in the document and can be searched by SttId.
                                    if (oElem.Attributes["nextId"] != null)
                                    {
                                        string[] aszTemp = oElem.Attributes["nextId"].Value.ToString().Split(cActDelimiter1);
                                        foreach (string szItem in aszTemp)
                                        {
                                            if (szItem != "")
                                            {
                                                string[] szChild = szItem.Split(cConnDelimiter1);
                                                if (szChild[0].ToLower() == "activities")
                                                {
                                                    oXmlDocPBP.InnerXml = HttpUtility.HtmlDecode(oXmlDocPBP.InnerXml);
                                                    // Targets still missing from the document, such as
                                                    // gateways or elements converted in later phases,
                                                    // are skipped, and their PreStates stay untouched.
                                                    if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']") != null)
                                                    {
                                                        #region relaciono actividades con estados

                                                        // The default ConditionId is "1". A condition is
                                                        // matched first by ElementGuid equal to the target
                                                        // guid. If it has no ElementGuid, it is matched by a
                                                        // NotifyEntity whose ActId is the target's ActId.
                                                        string szConditionId = "1";
                                                        // Only the conditions of this gateway's own state
                                                        // are scanned. The first one that matches decides
                                                        // the ConditionId, and the loop stops there.
                                                        foreach (XmlNode oConditionNode in oXmlDocPBP.SelectNodes("//JalrevikBPEngine/BusinessProcess/States/State[SttId='" + oNewState.Stt_SttId + "']/Conditions/Condition"))
                                                        {
                                                            if (oConditionNode.SelectSingleNode("ElementGuid") != null)
                                                            {
                                                                if (oConditionNode.SelectSingleNode("ElementGuid").InnerText == szChild[2])
                                                                {
                                                                    szConditionId = oConditionNode.SelectSingleNode("ConditionId").InnerText;
                                                                    break;
                                                                }
                                                            }
                                                            else
                                                            {   
                                                                if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/ActId") != null)
                                                                {
                                                                    string szActId = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/ActId").InnerText;
                                                                    if (oConditionNode.SelectSingleNode("//Condition[NotifyEntity/ActId='" + szActId + "']") != null)
                                                                    {
                                                                        szConditionId = oConditionNode.SelectSingleNode("//Condition[NotifyEntity/ActId='" + oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/ActId").InnerText + "']/ConditionId").InnerText;
                                                                        break;
                                                                    }

                                                                }
                                                                
                                                            }
                                                        }

                                                        #endregion

                                                        // For example, if target g7 matched condition 2 of
                                                        // state 20, its PreStates gains SttId 20 with
                                                        // ConditionId 2. Without a match, the default "1" is
                                                        // used.
                                                        if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/PreStates") != null)
                                                        {
                                                            XmlNode oPreStateNode = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/PreStates");
                                                            string szNodeValue = oPreStateNode.InnerText;
                                                            oPreStateNode.InnerText = szNodeValue + HttpUtility.HtmlDecode("<State>\r\n                                                                                                                                                                                                    <SttId>"
                                                                + oNewState.Stt_SttId + "</SttId>\r\n\t\t\t\t\t\t\t                                                                                                                                                                        <ConditionId>" + szConditionId + "</ConditionId>\r\n\t\t\t\t\t\t\t\t                                                                                                                                                                 </State>");
                                                        }
                                                        // The PreStates entry above was added as text. This
                                                        // reparse makes it a real State element before the
                                                        // next target's condition lookup runs.
                                                        oXmlDocPBP.InnerXml = HttpUtility.HtmlDecode(oXmlDocPBP.InnerXml);
                                                    }


                                                }
                                            }
                                        }
                                    }


                                    // A predecessor of a gateway with no subprocess gets the state
                                    // in PosStates. Otherwise it gets the subprocess in
                                    // PosSubProcesses.
                                    if (oElem.Attributes["previousId"] != null)
                                    {
                                        string[] aszTemp = oElem.Attributes["previousId"].Value.ToString().Split(cActDelimiter1);
                                        foreach (string szItem in aszTemp)
                                        {
                                            if (szItem != "")
                                            {
                                                string[] szChild = szItem.Split(cConnDelimiter1);
                                                // iInMiddle still holds the value chosen for this
                                                // gateway by the subprocess block above: 1 when only
                                                // a state exists, 0 when a subprocess was built.
                                                if (iInMiddle == 1)
                                                {
                                                    if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']") != null)
                                                    {
                                                        oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/PosStates").InnerText +=
                                                        HttpUtility.HtmlDecode("<State><SttId>" + oNewState.Stt_SttId + "</SttId></State>");
                                                    }
                                                }
                                                else
                                                {
                                                    if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']") != null)
                                                    {
                                                        oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/PosSubProcesses").InnerText
                                                            += HttpUtility.HtmlDecode("<SubProcess><SubProId>" + oNewState.Spro_SubProId + "</SubProId></SubProcess>");
                                                    }
                                                }

                                            }
                                        }
                                    }

                                    Stt_LastState = oPetriStateCondition.Stt_PetriLastState;
                                    oPetriStateCondition = null;


                                    // rulesStates values are added with no separator, so each
                                    // value must carry its own delimiters.
                                    if (oElem.Attributes["rulesStates"] != null)
                                    {
                                        // For example, values "R1^s1|" and "R2^s2|" from two
                                        // gateways give "R1^s1|R2^s2|".
                                        szbRules = szbRules + oElem.Attributes["rulesStates"].Value;
                                    }
                                }
                                else
                                {
                                    //define si hay que generar algo dentro y fuera de la condicion
                                    iActAutomatica = 1;
                                    // An AND gateway always produces an automatic activity.
                                    // inOutProperty absent or "IN" marks an opening (split)
                                    // gateway, and any other value marks a closing (join) gateway.
                                    iInOut = 0;


                                    if (oElem.Attributes["insideCondition"] == null)
                                    {
                                        iActAutomatica = 1;
                                    }
                                    else if (oElem.Attributes["insideCondition"].Value.ToString().IndexOf("A") == -1)
                                    {
                                        iInsideCondition = 1;
                                    }
                                    else
                                    {
                                        iInsideCondition = 0;
                                    }


                                    if (oElem.Attributes["inOutProperty"] == null)
                                    {
                                        iInOut = 1;
                                    }
                                    else if (oElem.Attributes["inOutProperty"].Value == "IN")
                                    {
                                        iInOut = 1;
                                    }
                                    else
                                    {
                                        iInOut = 0;
                                    }

                                    #region Generar la actividad automatica letra : E
                                    if (iActAutomatica == 1)
                                    {
                                        szLogMessage = "grabo la actividad autmatica de la condicion AND";
                                        //graba la actividad automatica inicial
                                        BPEngineActivities oPetriActivity = new BPEngineActivities();

                                        #region Atributos de actividad
                                        oPetriActivity.Act_SubProId = 0;
                                        // The automatic activity takes the gateway's idActPetri as
                                        // its ActId, so that attribute must be present and numeric
                                        // on every AND element that has identity.
                                        oPetriActivity.Act_ActId = int.Parse(oElem.Attributes["idActPetri"].Value);

                                        oPetriActivity.Act_Priority = 3;
                                        // A gateway's automatic activity is an ordinary ("N")
                                        // activity that runs by itself ("A"). It is never initial,
                                        // so the initial-activity pass does not move it.
                                        oPetriActivity.Act_Type = "N";
                                        oPetriActivity.Act_ExecutionType = "A";                                        
                                        oPetriActivity.Act_DefaultDueTime = "0";

                                        // PosStates starts empty, while PosSubProcesses and
                                        // PreStates start as a single space. Entries are appended
                                        // to the node below before it is written.
                                        oPetriActivity.Act_PosStates = "";
                                        oPetriActivity.Act_PosSubProcesses = " ";
                                        oPetriActivity.Act_PreStates = " ";
                                        // An empty event string makes GetActivityEvent return the
                                        // three default events at once, so the Id passed as parent
                                        // key is not recorded anywhere.
                                        oPetriActivity.Act_Events = GetActivityEvent("",oElem.Attributes["Id"].Value.ToString());
                                        oPetriActivity.Act_ExtendedPropertiesGroups = "";
                                        oPetriActivity.Act_Simulation = "";
                                        BPEngineAttributes oPetriAttributes = new BPEngineAttributes();
                                        oPetriActivity.Act_Attributes = oPetriAttributes.GetActivityAttributes(oXmlTemp.LastChild.Attributes["attributes"].Value.ToString());
                                        oPetriAttributes = null;
                                        oPetriActivity.Act_Due = "";

                                        oPetriActivity.Act_DeepView = "";
                                        oPetriActivity.Act_InsDescription = "";
                                        oPetriActivity.Act_InsAttributes = HttpUtility.HtmlDecode("<InsAttributes><Attribute><AtrId></AtrId><Description><Languages></Languages></Description></Attribute></InsAttributes>");
                                        oPetriActivity.Act_InBoxConfig = HttpUtility.HtmlDecode("<Items><Item><From><Visible><![CDATA[True]]></Visible></From><Started><Visible><![CDATA[True]]></Visible></Started><Due>\r\n                                                                   <Visible><![CDATA[True]]></Visible></Due><Instance><Visible><![CDATA[True]]></Visible></Instance><MonoInstanceBotton>\r\n                                                                   <Visible><![CDATA[True]]></Visible></MonoInstanceBotton></Item></Items>");
                                        BPEngineLanguage oPetriLanguage = new BPEngineLanguage();
                                        oPetriLanguage.Petri_LanguageId = "Spanish";
                                        oPetriLanguage.Petri_Description = "Actividad Automatica para Regla AND";
                                        oPetriLanguage.Petri_Default = 1;
                                        oPetriActivity.Act_Description = oPetriActivity.Act_Description + HttpUtility.HtmlDecode(oPetriLanguage.GetPetriLanguagesNode().OuterXml);
                                        oPetriLanguage.Petri_LanguageId = "English";
                                        oPetriLanguage.Petri_Description = "Automatic Activity For AND";
                                        oPetriLanguage.Petri_Default = 0;
                                        oPetriActivity.Act_Description = oPetriActivity.Act_Description + HttpUtility.HtmlDecode(oPetriLanguage.GetPetriLanguagesNode().OuterXml);
                                        oPetriLanguage = null;
                                        // The whole Languages string is decoded here, whereas for
                                        // drawn activities only each language node is decoded.
                                        oPetriActivity.Act_Description = HttpUtility.HtmlDecode("<Languages>" + oPetriActivity.Act_Description + "</Languages>");

                                        oPetriActivity.Act_NextElem = "";
                                        oPetriActivity.Act_PreviousId = "";
                                        //agrego el guid de la actividad
                                        oPetriActivity.Act_Guid = oElem.Attributes["Id"].Value;
                                        oPetriActivity.Act_GuidState = "";
                                        // The node is built now but changed in place below
                                        // (PreStates, PosStates, PosSubProcesses, GuidState). It
                                        // is appended to Activities only when all links for this
                                        // gateway are done.
                                        oActNode_Manual = oPetriActivity.GetPetriActivity();

                                        CountPetriElements++;
                                        CountActivities++;
                                        #endregion
                                        szLogMessage = "grabo el estado de la condicion AND";
                                        #region Generar el estado letra : E
                                        oNewState.Stt_SubProId = 0;

                                        //genera el nuevo estado
                                        oNewState.Stt_SttId = int.Parse(oElem.Attributes["idSubProPetri"].Value);


                                        //genera la condicion del estado
                                        if (iInOut == 1)
                                        {
                                            BPEngineStateCondition oPetriStateCondition = new BPEngineStateCondition();
                                            oNewState.Stt_Conditions = oPetriStateCondition.GetStringCondition(1, oActNode_Manual.SelectSingleNode("//ActId").InnerText);
                                            oPetriStateCondition = null;

                                        }
                                        else
                                        {
                                            // A closing AND state starts without conditions. The
                                            // nextId loop of the closing branch appends one
                                            // condition for each following element.
                                            oNewState.Stt_Conditions = "";
                                        }

                                        // The AND state keeps the empty "<Languages/>"
                                        // description. Its subprocess gets the two-language text
                                        // below.
                                        oNewState.Stt_Description = HttpUtility.HtmlDecode("<Languages/>");
                                        oNewState.Stt_ExtendedPropertiesGroups = "";
                                        oNewState.Stt_Simulation = "";

                                        oNewState.Stt_SttGuid = oElem.Attributes["Id"].Value;
                                        oNewState.Stt_SttType = "EAND";
                                        // The state node is kept in oSttNode_Event rather than
                                        // written now. The closing branch still adds conditions to
                                        // it, and it is appended after the gateway's links are
                                        // set.
                                        oSttNode_Event = oNewState.GetPetriStateNode();
                                        iInMiddle = 1;
                                        CountPetriElements++;
                                        CountStates++;
                                        CountSubProcess++;
                                        #endregion

                                        #region Generar el subproceso letra : S
                                        szLogMessage = "grabo el subproceso de la condicion AND";
                                        //define si el subproceso debe generarse dentro de la and
                                        iInsideCondition = 0;
                                        iInOut = 0;

                                        // The subprocess is built when insideCondition is absent
                                        // or has no "A". Otherwise the automatic activity records
                                        // the andGuid in GuidState, which links it to the
                                        // enclosing AND.
                                        if (oElem.Attributes["insideCondition"] == null)
                                        {
                                            iInsideCondition = 1;
                                        }
                                        else if (oElem.Attributes["insideCondition"].Value.ToString().IndexOf("A") == -1)
                                        {
                                            iInsideCondition = 1;
                                        }
                                        else
                                        {
                                            iInsideCondition = 0;
                                        }

                                        if (oElem.Attributes["inOutProperty"] == null)
                                        {
                                            iInOut = 1;
                                        }
                                        else if (oElem.Attributes["inOutProperty"].Value == "IN")
                                        {
                                            iInOut = 1;
                                        }
                                        else
                                        {
                                            iInOut = 0;
                                        }


                                        // The subprocess shares its id with the AND state, and its
                                        // single State entry points back to that state with
                                        // condition 1.
                                        if (iInsideCondition == 1)
                                        {
                                            oNewState.Spro_SubProId = int.Parse(oElem.Attributes["idSubProPetri"].Value);
                                            // An opening gateway's subprocess starts with the
                                            // automatic activity in it. A closing gateway's
                                            // subprocess starts empty and gains each resolved next
                                            // activity in the closing nextId loop.
                                            if (iInOut == 1)
                                            {
                                                oNewState.Spro_Activities = HttpUtility.HtmlDecode("<Activity>\r\n\t\t\t\t\t\t\t                                                               <ActId>"
                                                + oActNode_Manual.SelectSingleNode("//ActId").InnerText + "</ActId>\r\n\t\t\t\t\t\t\t                                                            </Activity>");
                                            }
                                            else
                                            {
                                                oNewState.Spro_Activities = "";
                                            }

                                            // The fixed condition 1 here is a placeholder. The
                                            // rebuild step near the end replaces it with the
                                            // ConditionIds actually present on the AND state.
                                            oNewState.Spro_States = HttpUtility.HtmlDecode("<State>\r\n\t\t\t\t\t\t\t                                                            <SttId>"
                                            + oNewState.Stt_SttId + "</SttId>\r\n\t\t\t\t\t\t\t                                                            <Conditions>\r\n\t\t\t\t\t\t\t\t                                                            <Condition>\r\n\t\t\t\t\t\t\t\t\t                                                        <ConditionId>1</ConditionId>\r\n\t\t\t\t\t\t\t\t                                                        </Condition>\r\n\t\t\t\t\t\t\t                                                            </Conditions>\r\n\t\t\t\t\t\t                                                            </State>");

                                            oNewState.Spro_ExtendedPropertiesGroups = "";
                                            oNewState.Spro_SubProcessStateId = oNewState.Stt_SttId.ToString();

                                            oPetriLanguage = new BPEngineLanguage();
                                            oPetriLanguage.Petri_LanguageId = "Spanish";
                                            oPetriLanguage.Petri_Description = "Subproceso para Regla AND";
                                            oPetriLanguage.Petri_Default = 1;
                                            oNewState.Spro_Description = oNewState.Spro_Description + HttpUtility.HtmlDecode(oPetriLanguage.GetPetriLanguagesNode().OuterXml);
                                            oPetriLanguage.Petri_LanguageId = "English";
                                            oPetriLanguage.Petri_Description = "Subprocess For AND";
                                            oPetriLanguage.Petri_Default = 0;
                                            oNewState.Spro_Description = oNewState.Spro_Description + HttpUtility.HtmlDecode(oPetriLanguage.GetPetriLanguagesNode().OuterXml);
                                            oPetriLanguage = null;

                                            // The subprocess node is held in oSubNode_Event until
                                            // the gateway is complete. The closing branch checks
                                            // it to choose between PosSubProcesses and PosStates.
                                            oSubNode_Event = oNewState.GetPetriSubProcessNode();
                                            iInMiddle = 0;

                                            CountPetriElements++;
                                        }
                                        else if (oElem.Attributes["andGuid"] != null)
                                        {
                                            // GuidState is set only when no subprocess is built
                                            // and the element carries andGuid. With neither,
                                            // GuidState stays empty.
                                            oActNode_Manual.SelectSingleNode("GuidState").InnerText = oElem.Attributes["andGuid"].Value;
                                        }
                                        #endregion
                                        if (iInOut == 1)
                                        {
                                            if (iInsideCondition == 1)
                                            {
                                                // State_ActAND collects the ActIds of opening
                                                // automatic activities that own a subprocess, as
                                                // "12|15|".
                                                State_ActAND = State_ActAND + oPetriActivity.Act_ActId + "|";
                                            }
                                            szLogMessage = "grabo las relaciones de los elementos de la condicion AND de apertura";
                                            #region Pre, Pos, Condition de la actividad automatica
                                            // For example, an opening gateway with idSubProPetri
                                            // 31 and next items whose field 3 is 40 and 41 ends
                                            // with PreStates holding state 31, condition 1, and
                                            // PosStates holding states 40 and 41.
                                            oActNode_Manual.SelectSingleNode("//PreStates").InnerXml = oActNode_Manual.SelectSingleNode("//PreStates").InnerXml + HttpUtility.HtmlDecode("<State><SttId>" + oNewState.Stt_SttId + "</SttId><ConditionId>1</ConditionId></State>");
                                            // Each predecessor activity gains a link to this
                                            // gateway, pointing to the AND state when no
                                            // subprocess was built and to the subprocess when one
                                            // was.
                                            if (oElem.Attributes["previousId"] != null)
                                            {
                                                char[] cActDelimiter2 = { '^' };
                                                char[] cConnDelimiter2 = { '|' };
                                                string[] aszTemp = oElem.Attributes["previousId"].Value.ToString().Split(cActDelimiter2);
                                                foreach (string szItem in aszTemp)
                                                {
                                                    if (szItem != "")
                                                    {
                                                        string[] szChild = szItem.Split(cConnDelimiter2);
                                                        // The document is reparsed before each predecessor
                                                        // lookup, so entries appended as text by earlier
                                                        // steps are found by the Guid query.
                                                        oXmlDocPBP.InnerXml = HttpUtility.HtmlDecode(oXmlDocPBP.InnerXml);
                                                        if (oXmlDocPBP.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']") != null)
                                                        {
                                                            if (iInMiddle == 1)
                                                            {
                                                                oXmlDocPBP.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/PosStates").InnerXml = oXmlDocPBP.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/PosStates").InnerXml + HttpUtility.HtmlDecode("<State><SttId>" + oNewState.Stt_SttId + "</SttId></State>");
                                                            }
                                                            else
                                                            {
                                                                oXmlDocPBP.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/PosSubProcesses").InnerXml = oXmlDocPBP.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/PosSubProcesses").InnerXml + HttpUtility.HtmlDecode("<SubProcess><SubProId>" + oNewState.Spro_SubProId + "</SubProId></SubProcess>");
                                                            }
                                                        }
                                                    }
                                                }


                                            }

                                            //relaciona las actividades que estan dibujadas en otra condicion andad
                                            string szTempConnStt = string.Empty;
                                            string szTempConnSubd = string.Empty;
                                            //verifica si le paso el parametro de la condicion and generadad
                                            if (oElem.Attributes["andGuid"] != null)
                                            {
                                                // An andGuid of "0", or one equal to the element's
                                                // own Id, means there is no enclosing AND.
                                                if (oElem.Attributes["andGuid"].Value != "0" && oElem.Attributes["Id"].Value != oElem.Attributes["andGuid"].Value) //si lo tiene le relaciona
                                                {
                                                    // Recorded before the lookup, so it is remembered
                                                    // for the later retry even if the enclosing AND
                                                    // state does not exist yet.
                                                    szCheckSttExist = oElem.Attributes["andGuid"].Value;
                                                    // The automatic activity is added once to the
                                                    // enclosing AND's subprocess. The check on ActId
                                                    // prevents adding it twice.
                                                    if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States/State[Guid='" + oElem.Attributes["andGuid"].Value + "']/SttId") != null)
                                                    {
                                                        // The enclosing AND is found through its state guid.
                                                        // The state's SttId is then the key for finding that
                                                        // AND's subprocess through SubProcessStateId.
                                                        szTempConnStt = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States/State[Guid='" + oElem.Attributes["andGuid"].Value + "']/SttId").InnerText;
                                                        if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProcessStateId='" + szTempConnStt + "']/Activities") != null)
                                                        {
                                                            if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProcessStateId='" + szTempConnStt + "']/Activities/Activity[ActId='" + oActNode_Manual.SelectSingleNode("//ActId").InnerText + "']") == null)
                                                            {
                                                                oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProcessStateId='" + szTempConnStt + "']/Activities").InnerXml = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProcessStateId='" + szTempConnStt + "']/Activities").InnerXml + HttpUtility.HtmlDecode("<Activity>\r\n\t\t\t\t\t\t\t                                                                                                                                                                <ActId>" + oActNode_Manual.SelectSingleNode("//ActId").InnerText + "</ActId>\r\n\t\t\t\t\t\t\t                                                                                                                                                             </Activity>");
                                                            }
                                                            // Set as soon as the enclosing subprocess has an
                                                            // Activities element, whether or not the activity
                                                            // was newly added, so the retry step after this
                                                            // gateway is skipped.
                                                            iCheckSttExist = 1;
                                                        }
                                                    }
                                                }
                                            }
                                            // Each non-empty next item creates its own EAND state
                                            // and links it on both sides: the automatic activity's
                                            // PosStates and the target's PreStates.
                                            if (oElem.Attributes["nextId"] != null)
                                            {
                                                char[] cActDelimiter2 = { '^' };
                                                char[] cConnDelimiter2 = { '|' };
                                                string[] aszTemp = oElem.Attributes["nextId"].Value.ToString().Split(cActDelimiter2);
                                                foreach (string szItem in aszTemp)
                                                {
                                                    BPEngineState oLinkState = null;
                                                    if (szItem != "")
                                                    {
                                                        string[] szChild = szItem.Split(cConnDelimiter2);
                                                        oLinkState = new BPEngineState();
                                                        oLinkState.Stt_SubProId = 0;
                                                        // Each outgoing branch of an opening AND gets its
                                                        // own EAND state. The state id is field 3 and the
                                                        // guid is the target guid. The state notifies the
                                                        // target activity, or the ActId in field 1 when the
                                                        // target is not yet in the document.
                                                        oLinkState.Stt_SttId = int.Parse(szChild[3]);

                                                        //genera la condicion del estado
                                                        BPEngineStateCondition oPetriStateCondition = new BPEngineStateCondition();

                                                        // Field 1 stands in for the ActId when the target
                                                        // has not been converted yet, for example a gateway,
                                                        // so the condition still names an activity id.
                                                        if (oXmlDocPBP.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']") != null)
                                                        {
                                                            oLinkState.Stt_Conditions = HttpUtility.HtmlDecode(oPetriStateCondition.GetStringCondition(1, oXmlDocPBP.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/ActId").InnerText));
                                                        }
                                                        else
                                                        {
                                                            oLinkState.Stt_Conditions = HttpUtility.HtmlDecode(oPetriStateCondition.GetStringCondition(1, szChild[1]));
                                                        }
                                                        oPetriStateCondition = null;

                                                        oLinkState.Stt_Description = HttpUtility.HtmlDecode("<Languages/>");
                                                        oLinkState.Stt_ExtendedPropertiesGroups = "";
                                                        oLinkState.Stt_Simulation = "";

                                                        // The branch state's guid equals the target's guid.
                                                        // It is therefore distinct from the AND state's
                                                        // guid, which is the gateway Id.
                                                        oLinkState.Stt_SttGuid = szChild[2];
                                                        oLinkState.Stt_SttType = "EAND";
                                                        XmlNode oLinkStateNode = oLinkState.GetPetriStateNode();
                                                        // For example, branch states 40 and 41 leave
                                                        // PosStates as State 40 followed by State 41, in
                                                        // nextId order.
                                                        oActNode_Manual.SelectSingleNode("//PosStates").InnerXml = oActNode_Manual.SelectSingleNode("//PosStates").InnerXml + HttpUtility.HtmlDecode("<State><SttId>" + oLinkState.Stt_SttId + "</SttId></State>");
                                                        oXmlDocPBP.InnerXml = HttpUtility.HtmlDecode(oXmlDocPBP.InnerXml);
                                                        // A target that is not yet an activity in the
                                                        // document gets no PreStates entry, but its branch
                                                        // state is still written below.
                                                        if (oXmlDocPBP.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']") != null)
                                                        {
                                                            oXmlDocPBP.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/PreStates").InnerXml = oXmlDocPBP.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/PreStates").InnerXml + HttpUtility.HtmlDecode("<State><SttId>" + oLinkState.Stt_SttId + "</SttId><ConditionId>1</ConditionId></State>");
                                                        }

                                                        oXmlDocPBP.InnerXml = HttpUtility.HtmlDecode(oXmlDocPBP.InnerXml);
                                                        // Each branch state is appended to States at once,
                                                        // unlike the AND state itself, which waits until all
                                                        // of the gateway's links are done.
                                                        if (oLinkStateNode != null)
                                                        {
                                                            oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States").InnerXml = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States").InnerXml + HttpUtility.HtmlDecode(oLinkStateNode.OuterXml);
                                                            oXmlDocPBP.InnerXml = HttpUtility.HtmlDecode(oXmlDocPBP.InnerXml);
                                                        }

                                                    }

                                                    // The state counter also goes up for empty items.
                                                    CountStates++;
                                                    oLinkState = null;
                                                }
                                            }
                                            #endregion
                                        }
                                        else
                                        {
                                            szLogMessage = "grabo las relaciones de los elementos de la condicion AND de cierre";
                                            #region Pre, Pos, Condition de la actividad automatica
                                            // Each incoming branch of a closing AND gets an EAND
                                            // state whose condition notifies the automatic
                                            // activity. The state id is field 3 of the branch
                                            // record. The predecessor activity points to that
                                            // state through PosStates.
                                            if (oElem.Attributes["previousId"] != null)
                                            {
                                                char[] cActDelimiter2 = { '^' };
                                                char[] cConnDelimiter2 = { '|' };
                                                string[] aszTemp = oElem.Attributes["previousId"].Value.ToString().Split(cActDelimiter2);
                                                foreach (string szItem in aszTemp)
                                                {
                                                    BPEngineState oLinkState = null;
                                                    if (szItem != "")
                                                    {
                                                        string[] szChild = szItem.Split(cConnDelimiter2);

                                                        oLinkState = new BPEngineState();
                                                        oLinkState.Stt_SubProId = 0;
                                                        oLinkState.Stt_SttId = int.Parse(szChild[3]);

                                                        //genera la condicion del estado
                                                        BPEngineStateCondition oPetriStateCondition = new BPEngineStateCondition();

                                                        // Each incoming branch state triggers the same
                                                        // automatic activity with condition 1, so the join
                                                        // activity has one precondition for each branch.
                                                        oLinkState.Stt_Conditions = oPetriStateCondition.GetStringCondition(1, oActNode_Manual.SelectSingleNode("//ActId").InnerText);
                                                        oPetriStateCondition = null;

                                                        oLinkState.Stt_Description = HttpUtility.HtmlDecode("<Languages/>");
                                                        oLinkState.Stt_ExtendedPropertiesGroups = "";
                                                        oLinkState.Stt_Simulation = "";

                                                        oLinkState.Stt_SttGuid = szChild[2];
                                                        oLinkState.Stt_SttType = "EAND";
                                                        XmlNode oLinkStateNode = oLinkState.GetPetriStateNode();
                                                        // The entry is appended as text to the detached node
                                                        // and becomes a real element when the node's decoded
                                                        // OuterXml is written into Activities. For example,
                                                        // branches 50 and 51 give PreStates 50/1 and 51/1.
                                                        oActNode_Manual.SelectSingleNode("//PreStates").InnerText = oActNode_Manual.SelectSingleNode("//PreStates").InnerText + HttpUtility.HtmlDecode("<State><SttId>" + oLinkState.Stt_SttId + "</SttId><ConditionId>1</ConditionId></State>");
                                                        oXmlDocPBP.InnerXml = HttpUtility.HtmlDecode(oXmlDocPBP.InnerXml);

                                                        // The predecessor named by the branch record points
                                                        // to its own branch state, so each incoming path
                                                        // feeds exactly one of the join's preconditions.
                                                        if (oXmlDocPBP.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']") != null)
                                                        {
                                                            oXmlDocPBP.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/PosStates").InnerXml = oXmlDocPBP.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/PosStates").InnerXml + HttpUtility.HtmlDecode("<State><SttId>" + oLinkState.Stt_SttId + "</SttId></State>");
                                                        }
                                                        // As in the opening case, each branch state is
                                                        // written immediately, not held back with the AND
                                                        // state.
                                                        if (oLinkStateNode != null)
                                                        {
                                                            oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States").InnerXml = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States").InnerXml + HttpUtility.HtmlDecode(oLinkStateNode.OuterXml);
                                                        }

                                                    }
                                                    // These counters also advance for empty items, so a
                                                    // trailing '^' in previousId changes the numbers
                                                    // passed on later.
                                                    CountPetriElements++;
                                                    CountStates++;
                                                    oLinkState = null;
                                                }

                                                //verifico si existe el guid del andogol
                                                string szTempConnStt = string.Empty;
                                                string szTempConnSubd = string.Empty;
                                                if (oElem.Attributes["andGuid"] != null)//verifica si le paso el parametro de la condicion and generadad
                                                {
                                                    // Here only "0" means no enclosing AND. A
                                                    // self-reference is not excluded, unlike the opening
                                                    // case.
                                                    if (oElem.Attributes["andGuid"].Value != "0") //si lo tiene le relaciona
                                                    {
                                                        szCheckSttExist = oElem.Attributes["andGuid"].Value;
                                                        if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States/State[Guid='" + oElem.Attributes["andGuid"].Value + "']/SttId") != null)
                                                        {
                                                            szTempConnStt = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States/State[Guid='" + oElem.Attributes["andGuid"].Value + "']/SttId").InnerText;
                                                            if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProcessStateId='" + szTempConnStt + "']/Activities") != null)
                                                            {
                                                                if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProcessStateId='" + szTempConnStt + "']/Activities/Activity[ActId='" + oActNode_Manual.SelectSingleNode("//ActId").InnerText + "']") == null)
                                                                {
                                                                    oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProcessStateId='" + szTempConnStt + "']/Activities").InnerXml = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProcessStateId='" + szTempConnStt + "']/Activities").InnerXml + HttpUtility.HtmlDecode("<Activity>\r\n\t\t\t\t\t\t\t                                                                                                                                                                <ActId>" + oActNode_Manual.SelectSingleNode("//ActId").InnerText + "</ActId>\r\n\t\t\t\t\t\t\t                                                                                                                                                             </Activity>");
                                                                }
                                                                iCheckSttExist = 1;
                                                            }

                                                        }
                                                    }
                                                }
                                            }
                                            // After a join, control leaves through the AND state
                                            // built above. Each next element adds a condition to
                                            // that state and becomes a member of the AND's
                                            // subprocess when one exists.
                                            if (oElem.Attributes["nextId"] != null)
                                            {
                                                char[] cActDelimiter1 = { '^' };
                                                char[] cConnDelimiter1 = { '|' };
                                                string[] aszTemp = oElem.Attributes["nextId"].Value.ToString().Split(cActDelimiter1);
                                                foreach (string szItem in aszTemp)
                                                {
                                                    if (szItem != "")
                                                    {
                                                        string[] szChild = szItem.Split(cConnDelimiter1);
                                                        // After a join, the automatic activity leads to the
                                                        // subprocess when one was built for this gateway,
                                                        // and to the AND state otherwise. The state gets one
                                                        // condition per next element.
                                                        if (oSubNode_Event != null)
                                                        {
                                                            // The subprocess entry is appended once for each
                                                            // non-empty next item, not once per gateway.
                                                            oActNode_Manual.SelectSingleNode("//PosSubProcesses").InnerText = oActNode_Manual.SelectSingleNode("//PosSubProcesses").InnerText + HttpUtility.HtmlDecode("<SubProcess><SubProId>" + oNewState.Spro_SubProId + "</SubProId></SubProcess>");
                                                        }
                                                        else
                                                        {
                                                            oActNode_Manual.SelectSingleNode("//PosStates").InnerText = oActNode_Manual.SelectSingleNode("//PosStates").InnerText + HttpUtility.HtmlDecode("<State><SttId>" + oNewState.Stt_SttId + "</SttId></State>");
                                                        }

                                                        //genera la condicion del estado
                                                        BPEngineStateCondition oPetriStateCondition = new BPEngineStateCondition();
                                                        if (oXmlDocPBP.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']") != null)
                                                        {
                                                            // oSttNode_Event must be set here, which it is
                                                            // because it is always built earlier in this branch.
                                                            oSttNode_Event.SelectSingleNode("//Conditions").InnerXml = oSttNode_Event.SelectSingleNode("//Conditions").InnerXml + HttpUtility.HtmlDecode(oPetriStateCondition.GetStringCondition(1, oXmlDocPBP.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/ActId").InnerText));
                                                        }
                                                        else
                                                        {
                                                            oSttNode_Event.SelectSingleNode("//Conditions").InnerXml = oSttNode_Event.SelectSingleNode("//Conditions").InnerXml + HttpUtility.HtmlDecode(oPetriStateCondition.GetStringCondition(1, szChild[1]));
                                                        }
                                                        oPetriStateCondition = null;

                                                        if (oXmlDocPBP.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']") != null)
                                                        {
                                                            // The target waits on the AND state, whose SttId is
                                                            // read back from the held node, with condition 1.
                                                            oXmlDocPBP.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/PreStates").InnerXml = oXmlDocPBP.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/PreStates").InnerXml + HttpUtility.HtmlDecode("<State><SttId>" + oSttNode_Event.SelectSingleNode("//SttId").InnerText + "</SttId><ConditionId>1</ConditionId></State>");
                                                            if (oSubNode_Event != null)
                                                            {
                                                                // Only targets already in the document join the
                                                                // subprocess. Unconverted targets still get a
                                                                // condition above, through field 1.
                                                                oSubNode_Event.SelectSingleNode("//Activities").InnerXml = oSubNode_Event.SelectSingleNode("//Activities").InnerXml + HttpUtility.HtmlDecode("<Activity>\r\n\t\t\t\t\t\t\t                                                               <ActId>" + oXmlDocPBP.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/ActId").InnerText + "</ActId>\r\n\t\t\t\t\t\t\t                                                            </Activity>");
                                                            }
                                                        }

                                                    }
                                                }
                                            }
                                            #endregion
                                        }
                                        oPetriActivity = null;
                                    }
                                    #endregion
                                }


                                szLogMessage = "grabo las nuevos actividades, estados y subprocesos";
                                #region Agregar el nodo de la actividad al documento creado
                                // The automatic activity, subprocess and state built for this
                                // gateway are added only after all of its links are set. The node
                                // fields are then cleared so the next gateway starts empty.
                                // oActNode_State keeps the activity for the check below.
                                if (oActNode_Manual != null)
                                {
                                    // Decoding the node's OuterXml turns the entries appended to
                                    // it as text into elements once it is part of the document.
                                    oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities").InnerXml = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities").InnerXml + HttpUtility.HtmlDecode(oActNode_Manual.OuterXml);
                                    oActNode_State = oActNode_Manual;
                                    oActNode_Manual = null;
                                }

                                if (oSubNode_Event != null)
                                {
                                    // The subprocess is written before the state, so the
                                    // SubProcesses section ends up in the same order in which
                                    // gateways were processed.
                                    oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses").InnerXml = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses").InnerXml + HttpUtility.HtmlDecode(oSubNode_Event.OuterXml);
                                    oSubNode_Event = null;
                                }

                                if (oSttNode_Event != null)
                                {
                                    // For a closing gateway, this is the point where its
                                    // conditions, one per next element, enter the document.
                                    oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States").InnerXml = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States").InnerXml + HttpUtility.HtmlDecode(oSttNode_Event.OuterXml);
                                    oSttNode_Event = null;
                                }


                                // When no andGuid link was made, the link is retried with
                                // szCheckSttExist. That field keeps the last andGuid seen in any
                                // earlier element, and oActNode_State is the last automatic
                                // activity added.
                                if (iCheckSttExist == 0)
                                {
                                    string szTempConnStt = string.Empty;
                                    string szTempConnSubd = string.Empty;

                                    // The retry uses the last automatic activity appended, which
                                    // may belong to an earlier gateway when the current one is an
                                    // OR. It adds that activity only when the enclosing subprocess
                                    // does not list it yet.
                                    if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States/State[Guid='" + szCheckSttExist + "']/SttId") != null)
                                    {
                                        szTempConnStt = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States/State[Guid='" + szCheckSttExist + "']/SttId").InnerText;
                                        if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProcessStateId='" + szTempConnStt + "']/Activities") != null)
                                        {
                                            if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProcessStateId='" + szTempConnStt + "']/Activities/Activity[ActId='" + oActNode_State.SelectSingleNode("//ActId").InnerText + "']") == null)
                                            {
                                                oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProcessStateId='" + szTempConnStt + "']/Activities").InnerXml = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProcessStateId='" + szTempConnStt + "']/Activities").InnerXml + HttpUtility.HtmlDecode("<Activity>\r\n\t\t\t\t\t\t\t                                                                                                                                                                    <ActId>" + oActNode_State.SelectSingleNode("//ActId").InnerText + "</ActId>\r\n\t\t\t\t\t\t\t                                                                                                                                                         </Activity>");
                                            }
                                        }

                                    }
                                }
                                #endregion


                            }
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                        finally
                        {
                            // The state object is released even after an exception, because the
                            // catch rethrows and the loop is not resumed.
                            oNewState = null;
                            // These counters go up once for every gateway element, including
                            // skipped and failed ones. This keeps the counts in step with the
                            // number of elements visited.
                            CountPetriElements++;
                            CountStates++;
                            CountSubProcess++;
                            CountActivities++;
                        }
                    }
                    // An extra step after each gateway type, so ORs and ANDs are counted as
                    // separate blocks.
                    CountPetriElements++;
                    CountStates++;
                    CountSubProcess++;
                    CountActivities++;
                }
                
                #endregion

                #region Proceso generado de estados para las conexiones entre actividades

                szLogMessage = "creo los estados y subprocesos correspondientes a la conexion entre actividades";
                char[] cActLinkDelimiter = { '^' };
                char[] cConnLinkDelimiter = { '|' };
                // The link phase covers start and normal activities. End activities have no
                // outgoing edges.
                for (int p = 0; p < 4; p++)
                {
                    // The order differs from the first phase. The case-0 tag, startLink and
                    // startTimer come before activities, and end tags are left out.
                    switch (p)
                    {
                        case 0:
                            szActType = "asdfgh";
                            break;
                        case 1:
                            szActType = "startLink";
                            break;
                        case 2:
                            szActType = "startTimer";
                            break;
                        case 3:
                            szActType = "activities";
                            break;
                        default:
                            szActType = "";
                            break;
                    }

                    foreach (XmlNode oElem in oXmlTemp.GetElementsByTagName(szActType))
                    {
                        // Only nextId matters here. Unlike the earlier phases, there is no
                        // identity check, but the element's Id is still read to form the edge
                        // guid.
                        if (oElem.Attributes["nextId"] != null)
                        {
                            string[] aszTemp = oElem.Attributes["nextId"].Value.ToString().Split(cActLinkDelimiter);
                            foreach (string szItem in aszTemp)
                            {
                                // There is no empty-item check here. Splitting an empty item gives
                                // [""], which fails the "activities" test, so trailing '^'
                                // separators are skipped without error.
                                string[] szChild = szItem.Split(cConnLinkDelimiter);
                                // Only edges that end at an activities element become EREL states.
                                // Edges to gateways and end elements are linked by the gateway and
                                // end-event phases.
                                if (szChild[0].ToLower() == "activities")
                                {
                                    #region Generar el estado letra : E
                                    //genera el nuevo estado
                                    BPEngineState oNewState = new BPEngineState();
                                    oNewState.Stt_SubProId = 0;
                                    // Field 3 of the edge record is the state id. A missing or
                                    // non-numeric field throws, and the outer catch logs it and
                                    // rethrows.
                                    oNewState.Stt_SttId = int.Parse(szChild[3]);

                                    //genera la condicion del estado
                                    BPEngineStateCondition oPetriStateCondition = new BPEngineStateCondition();

                                    // When the target has already been converted, its real ActId
                                    // is used; otherwise field 1 is used. For example,
                                    // "activities|14|g7|20|21" with g7 holding ActId 14 notifies
                                    // 14 either way.
                                    if (oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/ActId") != null)
                                    {
                                        oNewState.Stt_Conditions = HttpUtility.HtmlDecode(oPetriStateCondition.GetStringCondition(1, oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/ActId").InnerText));
                                    }
                                    else
                                    {
                                        oNewState.Stt_Conditions = HttpUtility.HtmlDecode(oPetriStateCondition.GetStringCondition(1, szChild[1]));

                                    }
                                    oXmlDocPBP.InnerXml = HttpUtility.HtmlDecode(oXmlDocPBP.InnerXml);
                                    oPetriStateCondition = null;

                                    oNewState.Stt_Description = "<Languages/>";
                                    oNewState.Stt_ExtendedPropertiesGroups = "";
                                    oNewState.Stt_Simulation = "";

                                    // The guid combines the source element Id and the target guid,
                                    // for example "a1|g7". This makes each drawn edge a distinct
                                    // state, so the existence check below can tell whether this
                                    // edge was already linked.
                                    oNewState.Stt_SttGuid = oElem.Attributes["Id"].Value + "|" + szChild[2];
                                    oNewState.Stt_SttType = "EREL";

                                    // The gateway-phase holder is reused. It was set to null after
                                    // the last gateway, so it now holds only this edge's state.
                                    oSttNode_Event = oNewState.GetPetriStateNode();

                                    CountPetriElements++;
                                    CountStates++;
                                    #endregion

                                    #region Generar el subproceso letra : S
                                    // A subprocess is built when insideCondition is absent or has
                                    // no "A". Its id comes from field 4 of the edge record, so
                                    // that field must be numeric.
                                    if (oElem.Attributes["insideCondition"] != null)
                                    {
                                        if (oElem.Attributes["insideCondition"].Value.ToString().IndexOf("A") == -1)
                                        {
                                            // Field 4 must be an integer. For example,
                                            // "activities|14|g7|20|21" gives SubProId 21, with
                                            // SubProcessStateId "20" tying it to the edge state.
                                            oNewState.Spro_SubProId = int.Parse(szChild[4]);


                                            oXmlDocPBP.InnerXml = HttpUtility.HtmlDecode(oXmlDocPBP.InnerXml);
                                            // The subprocess lists the target activity, resolved
                                            // by guid or taken from field 1, so entering the
                                            // subprocess leads straight to that target.
                                            if (oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/ActId") != null)
                                            {
                                                oNewState.Spro_Activities = HttpUtility.HtmlDecode("<Activity>\r\n\t\t\t\t\t\t\t                                                            <ActId>"
                                                       + oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/ActId").InnerText + "</ActId>\r\n\t\t\t\t\t\t\t                                                            </Activity>");
                                            }
                                            else
                                            {
                                                oNewState.Spro_Activities = HttpUtility.HtmlDecode("<Activity>\r\n\t\t\t\t\t\t\t                                                            <ActId>"
                                                       + szChild[1] + "</ActId>\r\n\t\t\t\t\t\t\t                                                            </Activity>");
                                            }

                                            // As with the other generated subprocesses, the fixed
                                            // condition 1 is replaced in the rebuild step near the
                                            // end.
                                            oNewState.Spro_States = HttpUtility.HtmlDecode("<State>\r\n\t\t\t\t\t\t\t                                                            <SttId>"
                                            + oNewState.Stt_SttId + "</SttId>\r\n\t\t\t\t\t\t\t                                                            <Conditions>\r\n\t\t\t\t\t\t\t\t                                                            <Condition>\r\n\t\t\t\t\t\t\t\t\t                                                        <ConditionId>1</ConditionId>\r\n\t\t\t\t\t\t\t\t                                                        </Condition>\r\n\t\t\t\t\t\t\t                                                            </Conditions>\r\n\t\t\t\t\t\t                                                            </State>");

                                            oNewState.Spro_ExtendedPropertiesGroups = "";
                                            oNewState.Spro_SubProcessStateId = oNewState.Stt_SttId.ToString();
                                            oXmlDocPBP.InnerXml = HttpUtility.HtmlDecode(oXmlDocPBP.InnerXml);
                                            BPEngineLanguage oPetriLanguage = new BPEngineLanguage();
                                            oPetriLanguage.Petri_LanguageId = "Spanish";
                                            oPetriLanguage.Petri_Description = "Subproceso para relacion entre actividades";
                                            oPetriLanguage.Petri_Default = 1;
                                            oNewState.Spro_Description = oNewState.Spro_Description + HttpUtility.HtmlDecode(oPetriLanguage.GetPetriLanguagesNode().OuterXml);
                                            oPetriLanguage.Petri_LanguageId = "English";
                                            oPetriLanguage.Petri_Description = "Subprocess For Activity Relationship";
                                            oPetriLanguage.Petri_Default = 0;
                                            oNewState.Spro_Description = oNewState.Spro_Description + HttpUtility.HtmlDecode(oPetriLanguage.GetPetriLanguagesNode().OuterXml);
                                            oPetriLanguage = null;


                                            // The subprocess is held until the links are made. It
                                            // is then appended just before the edge state.
                                            oSubNode_Event = oNewState.GetPetriSubProcessNode();
                                            CountPetriElements++;
                                            CountSubProcess++;
                                        }
                                    }
                                    else
                                    {
                                        // A missing insideCondition builds the same subprocess as
                                        // a value without "A", with its id again taken from field
                                        // 4.
                                        oNewState.Spro_SubProId = int.Parse(szChild[4]);

                                        oXmlDocPBP.InnerXml = HttpUtility.HtmlDecode(oXmlDocPBP.InnerXml);
                                        if (oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/ActId") != null)
                                        {
                                            oNewState.Spro_Activities = HttpUtility.HtmlDecode("<Activity>\r\n\t\t\t\t\t\t\t                                                            <ActId>"
                                               + oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/ActId").InnerText + "</ActId>\r\n\t\t\t\t\t\t\t                                                            </Activity>");
                                        }
                                        else
                                        {
                                            oNewState.Spro_Activities = HttpUtility.HtmlDecode("<Activity>\r\n\t\t\t\t\t\t\t                                                            <ActId>"
                                               + szChild[1] + "</ActId>\r\n\t\t\t\t\t\t\t                                                            </Activity>");
                                        }

                                        oNewState.Spro_States = HttpUtility.HtmlDecode("<State>\r\n\t\t\t\t\t\t\t                                                            <SttId>"
                                        + oNewState.Stt_SttId + "</SttId>\r\n\t\t\t\t\t\t\t                                                            <Conditions>\r\n\t\t\t\t\t\t\t\t                                                            <Condition>\r\n\t\t\t\t\t\t\t\t\t                                                        <ConditionId>1</ConditionId>\r\n\t\t\t\t\t\t\t\t                                                        </Condition>\r\n\t\t\t\t\t\t\t                                                            </Conditions>\r\n\t\t\t\t\t\t                                                            </State>");

                                        oNewState.Spro_ExtendedPropertiesGroups = "";
                                        oNewState.Spro_SubProcessStateId = oNewState.Stt_SttId.ToString();
                                        oXmlDocPBP.InnerXml = HttpUtility.HtmlDecode(oXmlDocPBP.InnerXml);
                                        BPEngineLanguage oPetriLanguage = new BPEngineLanguage();
                                        oPetriLanguage.Petri_LanguageId = "Spanish";
                                        oPetriLanguage.Petri_Description = "Subproceso para relacion entre actividades";
                                        oPetriLanguage.Petri_Default = 1;
                                        oNewState.Spro_Description = oNewState.Spro_Description + HttpUtility.HtmlDecode(oPetriLanguage.GetPetriLanguagesNode().OuterXml);
                                        oPetriLanguage.Petri_LanguageId = "English";
                                        oPetriLanguage.Petri_Description = "Subprocess For Activity Relationship";
                                        oPetriLanguage.Petri_Default = 0;
                                        oNewState.Spro_Description = oNewState.Spro_Description + HttpUtility.HtmlDecode(oPetriLanguage.GetPetriLanguagesNode().OuterXml);
                                        oPetriLanguage = null;


                                        oSubNode_Event = oNewState.GetPetriSubProcessNode();
                                        CountPetriElements++;
                                        CountSubProcess++;

                                    }

                                    #endregion
                                    oXmlDocPBP.InnerXml = HttpUtility.HtmlDecode(oXmlDocPBP.InnerXml);
                                    // When a state with this edge guid already exists, the Pre and
                                    // Pos links are not added again. The state and subprocess
                                    // nodes are still appended afterwards.
                                    if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States/State[Guid='" + oNewState.Stt_SttGuid + "']") == null)
                                    {
                                        #region Pre, Pos, Condition del estado

                                        oXmlDocPBP.InnerXml = HttpUtility.HtmlDecode(oXmlDocPBP.InnerXml);
                                        // The target waits on the edge state with condition 1,
                                        // which the state's single condition supplies.
                                        if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']") != null)
                                        {
                                            oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/PreStates").InnerXml = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/PreStates").InnerXml + HttpUtility.HtmlDecode("<State><SttId>" + oNewState.Stt_SttId + "</SttId><ConditionId>1</ConditionId></State>");
                                            oXmlDocPBP.InnerXml = HttpUtility.HtmlDecode(oXmlDocPBP.InnerXml);
                                        }

                                        oXmlDocPBP.InnerXml = HttpUtility.HtmlDecode(oXmlDocPBP.InnerXml);
                                        // The source activity points to the new subprocess, or to
                                        // the state when insideCondition contains "A", matching
                                        // whether a subprocess was built above.
                                        if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + oElem.Attributes["Id"].Value + "']") != null)
                                        {
                                            if (oElem.Attributes["insideCondition"] != null)
                                            {
                                                if (oElem.Attributes["insideCondition"].Value.ToString().IndexOf("A") == -1)
                                                    oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + oElem.Attributes["Id"].Value + "']/PosSubProcesses").InnerXml = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + oElem.Attributes["Id"].Value + "']/PosSubProcesses").InnerXml + HttpUtility.HtmlDecode("<SubProcess><SubProId>" + oNewState.Spro_SubProId + "</SubProId></SubProcess>");
                                                else
                                                    oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + oElem.Attributes["Id"].Value + "']/PosStates").InnerXml = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + oElem.Attributes["Id"].Value + "']/PosStates").InnerXml + HttpUtility.HtmlDecode("<State><SttId>" + oNewState.Stt_SttId + "</SttId></State>");
                                            }
                                            else
                                            {
                                                oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + oElem.Attributes["Id"].Value + "']/PosSubProcesses").InnerXml = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + oElem.Attributes["Id"].Value + "']/PosSubProcesses").InnerXml + HttpUtility.HtmlDecode("<SubProcess><SubProId>" + oNewState.Spro_SubProId + "</SubProId></SubProcess>");

                                            }
                                            oXmlDocPBP.InnerXml = HttpUtility.HtmlDecode(oXmlDocPBP.InnerXml);
                                        }
                                        #endregion
                                    }

                                    //genera el nuevo estado
                                    if (oSubNode_Event != null)
                                    {
                                        // Subprocess and state are written even for a repeated
                                        // edge, so a repeated edge adds a second copy of both.
                                        oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses").InnerXml = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses").InnerXml + HttpUtility.HtmlDecode(oSubNode_Event.OuterXml);
                                        oSubNode_Event = null;
                                    }

                                    if (oSttNode_Event != null)
                                    {
                                        oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States").InnerXml = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States").InnerXml + HttpUtility.HtmlDecode(oSttNode_Event.OuterXml);
                                        oSttNode_Event = null;
                                    }
                                    oXmlDocPBP.InnerXml = HttpUtility.HtmlDecode(oXmlDocPBP.InnerXml);

                                }
                            }
                        }
                    }
                }

                //generar subprocesos para las conditions and y or de conexion
                foreach (XmlNode oElem in oXmlTemp.GetElementsByTagName("conditionOR"))
                {
                    char[] cActEventDelimiter = { '^' };
                    char[] cConnEventDelimiter = { '|' };
                    // Only OR gateways with both identity and nextId are checked for OR-to-OR
                    // connections. Other gateways get no connector activity in this step.
                    if (oElem.Attributes["identity"] != null && oElem.Attributes["nextId"] != null)
                    {
                        string[] aszTemp = oElem.Attributes["nextId"].Value.ToString().Split(cActEventDelimiter);
                        foreach (string szItem in aszTemp)
                        {
                            // A connector is created only where one OR gateway leads directly to
                            // another. Items naming activities or end elements are skipped here.
                            string[] szChild = szItem.Split(cConnEventDelimiter);
                            // The target record has at least six fields. Field 5 is a candidate
                            // ActId for the connector, and field 1 identifies the target OR's
                            // state.
                            if (szChild[0].ToLower() == "conditionor")
                            {
                                BPEngineActivities oPetriActivity = new BPEngineActivities();

                                #region Atributos de actividad
                                oPetriActivity.Act_SubProId = 0;
                                // The connector reuses the ActId from field 5 only when no
                                // activity already has that id. Otherwise it takes idActPetri from
                                // the first grandchild of the OR element, which must exist.
                                if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[ActId ='" + szChild[5] + "']") == null)
                                {
                                    oPetriActivity.Act_ActId = int.Parse(szChild[5]);
                                }
                                else
                                {
                                    // The fallback takes idActPetri from the first grandchild of
                                    // the OR element. An element without such a grandchild throws,
                                    // and the outer catch logs and rethrows.
                                    oPetriActivity.Act_ActId = int.Parse(oElem.FirstChild.FirstChild.Attributes["idActPetri"].Value);
                                }
                                oPetriActivity.Act_Priority = 3;
                                oPetriActivity.Act_Type = "N";
                                oPetriActivity.Act_ExecutionType = "A";
                                oPetriActivity.Act_DefaultDueTime = "0";

                                // With no insideCondition attribute, neither Pos list is set here,
                                // and both keep the values BPEngineActivities starts with.
                                if (oElem.Attributes["insideCondition"] != null)
                                {
                                    if (oElem.Attributes["insideCondition"].Value.ToString().IndexOf("A") == -1)
                                    {
                                        oPetriActivity.Act_PosStates = "";
                                        // The subprocess id is the target's field 1 plus one. For
                                        // example, szChild[1] = "30" gives SubProId 31. A
                                        // non-numeric field throws a FormatException, which the
                                        // outer catch logs and rethrows.
                                        oPetriActivity.Act_PosSubProcesses += HttpUtility.HtmlDecode("<SubProcess><SubProId>" + (int.Parse(szChild[1]) + 1) + "</SubProId></SubProcess>");
                                    }
                                    else
                                    {
                                        // In contrast to the branch above, the "A" case uses field
                                        // 1 directly. For example, "30" gives PosStates SttId 30,
                                        // where the other branch would give SubProId 31.
                                        oPetriActivity.Act_PosStates += HttpUtility.HtmlDecode("<State><SttId>" + szChild[1] + "</SttId></State>");
                                        oPetriActivity.Act_PosSubProcesses = "";
                                    }
                                }

                                // This entry is provisional: source OR state, condition 1. It is
                                // replaced below once the source state's condition for this
                                // connector is found.
                                oPetriActivity.Act_PreStates = HttpUtility.HtmlDecode("<State><SttId>" + oElem.Attributes["idSttPetri"].Value + "</SttId><ConditionId>1</ConditionId></State>");
                                // An empty event string means the connector gets the three default
                                // events, and szActEvent is not changed.
                                oPetriActivity.Act_Events = HttpUtility.HtmlDecode(GetActivityEvent("",oElem.Attributes["Id"].Value.ToString()));
                                oPetriActivity.Act_ExtendedPropertiesGroups = "";
                                oPetriActivity.Act_Simulation = "";
                                BPEngineAttributes oPetriAttributes = new BPEngineAttributes();
                                oPetriActivity.Act_Attributes = HttpUtility.HtmlDecode(oPetriAttributes.GetActivityAttributes(oXmlTemp.LastChild.Attributes["attributes"].Value.ToString()));
                                oPetriAttributes = null;
                                oPetriActivity.Act_Due = "";
                                oPetriActivity.Act_DeepView = "";
                                oPetriActivity.Act_InsDescription = "";
                                oPetriActivity.Act_InsAttributes = HttpUtility.HtmlDecode("<InsAttributes><Attribute><AtrId></AtrId><Description><Languages></Languages></Description></Attribute></InsAttributes>");
                                oPetriActivity.Act_InBoxConfig = HttpUtility.HtmlDecode("<Items><Item><From><Visible><![CDATA[True]]></Visible></From><Started><Visible><![CDATA[True]]></Visible></Started><Due>\r\n                                                                       <Visible><![CDATA[True]]></Visible></Due><Instance><Visible><![CDATA[True]]></Visible></Instance><MonoInstanceBotton>\r\n                                                                       <Visible><![CDATA[True]]></Visible></MonoInstanceBotton></Item></Items>");
                                BPEngineLanguage oPetriLanguage = new BPEngineLanguage();
                                oPetriLanguage.Petri_LanguageId = "Spanish";
                                oPetriLanguage.Petri_Description = "Actividad Automatica para conexion de elementos OR";
                                oPetriLanguage.Petri_Default = 1;
                                oPetriActivity.Act_Description = oPetriActivity.Act_Description + HttpUtility.HtmlDecode(oPetriLanguage.GetPetriLanguagesNode().OuterXml);
                                oPetriLanguage.Petri_LanguageId = "English";
                                oPetriLanguage.Petri_Description = "Automatic Activity For OR Elements";
                                oPetriLanguage.Petri_Default = 0;
                                oPetriActivity.Act_Description = oPetriActivity.Act_Description + HttpUtility.HtmlDecode(oPetriLanguage.GetPetriLanguagesNode().OuterXml);
                                oPetriActivity.Act_Description = HttpUtility.HtmlDecode("<Languages>" + oPetriActivity.Act_Description + "</Languages>");
                                // The Description wrapper is completed into
                                // Description/Languages/Language form if it was produced without
                                // Languages.
                                oPetriActivity.Act_Description = HttpUtility.HtmlDecode(oPetriActivity.Act_Description.Replace("<Description><Language>",
                                    "<Description><Languages><Language>").Replace("</Language></Description>", "</Language></Languages></Description>"));

                                oPetriLanguage = null;

                                oPetriActivity.Act_NextElem = "";
                                oPetriActivity.Act_PreviousId = "";

                                //busca el guid de la condicion and original
                                oPetriActivity.Act_Guid = System.Guid.NewGuid().ToString();
                                // GuidState records the enclosing AND, if any. The subprocess
                                // choice just below reads the same attribute again.
                                if (oElem.Attributes["andGuid"] != null)
                                {
                                    oPetriActivity.Act_GuidState = oElem.Attributes["andGuid"].Value;
                                }
                                else
                                {
                                    oPetriActivity.Act_GuidState = "";
                                }

                                //agrega la actividad al subproceso correspondiente
                                if (oElem.Attributes["andGuid"] == null)
                                {
                                    // Without andGuid, the connector joins the source OR's own
                                    // subprocess, found by idSubProPetri. If that subprocess was
                                    // never built, the connector joins none.
                                    if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProId = '" + oElem.Attributes["idSubProPetri"].Value + "']") != null)
                                    {
                                        oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProId = '" + oElem.Attributes["idSubProPetri"].Value + "']/Activities").InnerXml = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProId = '" + oElem.Attributes["idSubProPetri"].Value + "']/Activities").InnerXml + HttpUtility.HtmlDecode("<Activity><ActId>" + oPetriActivity.Act_ActId + "</ActId></Activity>");
                                    }

                                }
                                else
                                {
                                    // With andGuid, the connector joins the subprocess whose Guid
                                    // equals andGuid. If no subprocess has that guid, it is added
                                    // to none.
                                    if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[Guid = '" + oElem.Attributes["andGuid"].Value + "']") != null)
                                    {
                                        oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[Guid = '" + oElem.Attributes["andGuid"].Value + "']/Activities").InnerXml = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[Guid = '" + oElem.Attributes["andGuid"].Value + "']/Activities").InnerXml + HttpUtility.HtmlDecode("<Activity><ActId>" + oPetriActivity.Act_ActId + "</ActId></Activity>");
                                    }

                                }


                                string szConditionId = string.Empty;
                                // An OR state with no conditions gets one always-true condition,
                                // ConditionId 1, that notifies the target ActId. The next step
                                // then retargets that ActId to the new connector activity.
                                if (oXmlDocPBP.SelectNodes("//JalrevikBPEngine/BusinessProcess/States/State[Guid='" + oElem.Attributes["Id"].Value + "']/Conditions/Condition").Count == 0)
                                {
                                    oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States/State[Guid='" + oElem.Attributes["Id"].Value + "']/Conditions").InnerXml = HttpUtility.HtmlDecode("\t<Condition>\r\n\t\t\t\t\t\t\t<ElementGuid/>\r\n\t\t\t\t\t\t\t<ConditionId>1</ConditionId>\r\n\t\t\t\t\t\t\t<EvalCode Language=\"VBScript\"><![CDATA[Function EvalCondition " +
                                        "\r\n                                      EvalCondition=True\r\n                                     End Function]]></EvalCode>\r\n\t\t\t\t\t\t\t<NotifyEntity>\r\n\t\t\t\t\t\t\t\t<Type>L</Type>\r\n\t\t\t\t\t\t\t\t<ActId>" + szChild[1] +
                                        "</ActId>\r\n\t\t\t\t\t\t\t\t<ActGuid/>\r\n\t\t\t\t\t\t\t</NotifyEntity>\r\n\t\t\t\t\t\t\t<Description>\r\n\t\t\t\t\t\t\t\t<Languages/>\r\n\t\t\t\t\t\t\t</Description>\r\n\t\t\t\t\t\t\t<MonoInstance>\r\n\t\t\t\t\t\t\t\t<Attributes/>\r\n\t\t\t\t\t\t\t</MonoInstance>\r\n\t\t\t\t\t\t\t" +
                                        "<Simulation>\r\n\t\t\t\t\t\t\t\t<ExecutionProbability>0</ExecutionProbability>\r\n\t\t\t\t\t\t\t</Simulation>\r\n\t\t\t\t\t\t</Condition>");
                                }
                                // Rewriting NotifyEntity/ActId to the connector's ActId lets the
                                // lookup just below find the ConditionId used in the connector's
                                // PreStates.
                                if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States/State[Guid='" + oElem.Attributes["Id"].Value + "']/Conditions/Condition/NotifyEntity[ActId='" + szChild[1] + "']") != null)
                                {
                                    oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States/State[Guid='" + oElem.Attributes["Id"].Value + "']/Conditions/Condition/NotifyEntity[ActId='" + szChild[1] + "']").SelectSingleNode("ActId").InnerText = oPetriActivity.Act_ActId.ToString();
                                }

                                // For example, if condition 3 of the source state now notifies the
                                // connector's ActId, PreStates becomes the source state with
                                // ConditionId 3. If nothing matches, the provisional entry with
                                // condition 1 stays.
                                if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States/State[Guid='" + oElem.Attributes["Id"].Value + "']/Conditions/Condition/NotifyEntity[ActId='" + oPetriActivity.Act_ActId + "']") != null)
                                {
                                    szConditionId = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States/State[Guid='" + oElem.Attributes["Id"].Value + "']/Conditions/Condition/NotifyEntity[ActId='" + oPetriActivity.Act_ActId + "']").ParentNode.SelectSingleNode("ConditionId").InnerXml;
                                    oPetriActivity.Act_PreStates = HttpUtility.HtmlDecode("<State><SttId>" + oElem.Attributes["idSttPetri"].Value + "</SttId><ConditionId>" + szConditionId + "</ConditionId></State>");
                                }

                                // The connector is written last, after its own lists and the
                                // source state's condition have been updated, so the two agree
                                // once the next reparse runs.
                                oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities").InnerXml = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities").InnerXml + HttpUtility.HtmlDecode(oPetriActivity.GetPetriActivity().OuterXml);
                                oPetriActivity = null;
                                #endregion
                            }
                        }
                    }
                }
                #endregion

                szLogMessage = "grabo los nodos conditions de cada subproceso";
                //Arma las conditions de los subprocesos                
                oXmlDocPBP.InnerXml = HttpUtility.HtmlDecode(oXmlDocPBP.InnerXml);
                StringBuilder sbMake = new StringBuilder();                
                foreach (XmlNode oSubp in oXmlDocPBP.SelectNodes("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess"))
                {
                    if (oXmlDocPBP.SelectNodes("//JalrevikBPEngine/BusinessProcess/States/State[SttId = '" + oSubp.SelectSingleNode("//SubProcessStateId").InnerText + "']") != null)
                    {
                        int iCount = 1;
                        foreach (XmlNode oCondition in oXmlDocPBP.SelectNodes("//JalrevikBPEngine/BusinessProcess/States/State[SttId = '" + oSubp.SelectSingleNode("//SubProcessStateId").InnerText + "']/Conditions/Condition"))
                        {
                            sbMake.Append("<Condition>");
                            sbMake.Append(" <ConditionId>");
                            sbMake.Append(iCount);
                            sbMake.Append(" </ConditionId>");
                            sbMake.Append("</Condition>");
                            iCount++;
                        }

                    }
                }
                sbMake = null;

                szLogMessage = "grabo el subproceso para la actividad inicial";
                string szCheckSubpro = "0", szCheckState = "";
                // The start-link list from the first phase is kept in m_StartLinks, in the form
                // "idActPetri^name^Id". szbStartLinks is then emptied so it can be rebuilt from
                // the initial activities below.
                m_StartLinks = szbStartLinks;
                szbStartLinks = "";
                // Decode and reparse again so the initial activities and the subprocesses added by
                // the end phase are real nodes for the Type='I' query.
                oXmlDocPBP.InnerXml = HttpUtility.HtmlDecode(oXmlDocPBP.InnerXml);
                // Each initial activity is moved into the subprocess reached by its first
                // PosSubProcesses entry. Its PosStates becomes that subprocess's state and its
                // PosSubProcesses is cleared. szCheckSubpro starts at "0" and is not reset, so an
                // activity with no subprocess reuses the value from the previous one.
                foreach (XmlNode oAct in oXmlDocPBP.SelectNodes("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Type='I']"))
                {
                    // For example, an initial activity whose PosSubProcesses holds SubProId 31 is
                    // moved into subprocess 31.
                    if (oAct.SelectSingleNode("PosSubProcesses/SubProcess/SubProId") != null)
                    {
                        szCheckSubpro = oAct.SelectSingleNode("PosSubProcesses/SubProcess/SubProId").InnerText;
                    }
                    // The subprocess's SubProcessStateId becomes the activity's only PosStates
                    // entry. For example, subprocess 31 with SubProcessStateId 31 gives
                    // "<State><SttId>31</SttId></State>". If no subprocess matches, szCheckState
                    // keeps its previous value.
                    if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProId='" + szCheckSubpro + "']/SubProcessStateId") != null)
                    {
                        szCheckState = HttpUtility.HtmlDecode("<State><SttId>" + oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProId='" + szCheckSubpro + "']/SubProcessStateId").InnerText + "</SttId></State>");
                    }
                    // The activity is found again by its ActId. With duplicate ActIds, the first
                    // one in document order is changed, which need not be the node being iterated.
                    if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[ActId='" + oAct.SelectSingleNode("ActId").InnerText + "']") != null)
                    {
                        // Only the first PosSubProcesses/SubProcess is read. An initial activity
                        // that leads to several subprocesses is tied to one of them.
                        oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[ActId='" + oAct.SelectSingleNode("ActId").InnerText + "']/SubProId").InnerXml = szCheckSubpro;

                        //graba los atributos de la actividad creada en la definicion por si esta marcada para ser utilizada en un start Link
                        if (HasStartLink == 1)
                        {
                            // The name is read from the language entry with Default 1, which the
                            // activity phase fills with the element's name. An activity without
                            // that entry throws. A typical entry is "3^Start^31".
                            if (szbStartLinks == "")
                                szbStartLinks = oAct.SelectSingleNode("ActId").InnerText + "^" + oAct.SelectSingleNode("Description/Languages/Language[Default='1']/Description").InnerText
                                                        + "^" + szCheckSubpro;
                            else
                                szbStartLinks = szbStartLinks + "|" + oAct.SelectSingleNode("ActId").InnerText + "^" + oAct.SelectSingleNode("Description/Languages/Language[Default='1']/Description").InnerText
                                                        + "^" + szCheckSubpro;
                        }


                        // Existing PosStates content is replaced, not added to, so the activity's
                        // earlier state links are removed and only the subprocess's state remains.
                        oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[ActId='" + oAct.SelectSingleNode("ActId").InnerText + "']/PosStates").InnerXml = szCheckState;
                        oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[ActId='" + oAct.SelectSingleNode("ActId").InnerText + "']/PosSubProcesses").InnerXml = "";
                    }
                    // The initial activity is also listed inside the subprocess it was moved into,
                    // next to that subprocess's other members.
                    if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProId='" + szCheckSubpro + "']/Activities") != null)
                    {
                        oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProId='" + szCheckSubpro + "']/Activities").InnerXml = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProId='" + szCheckSubpro + "']/Activities").InnerXml +
                        HttpUtility.HtmlDecode("<Activity><ActId>" + oAct.SelectSingleNode("ActId").InnerText + "</ActId></Activity>");
                    }
                }
                #region Create Activities And States To be ended
                szLogMessage = "grabo el subproceso y la posible actividad automatica para las actividades finales";
                CountPetriElements++;
                CountStates++;
                CountSubProcess++;
                CountActivities++;
                // Each end element gets an END state whose id is idSttPetri and whose condition
                // notifies the end activity. It also gets a subprocess, whose id is idSubProPetri,
                // unless insideCondition contains "A". The end activity must already be in the
                // document, found by its Id.
                for (int p = 0; p < 2; p++)
                {
                    // endTerminate elements are handled before endLink elements. Each pass starts
                    // with new holders and a new connector buffer.
                    switch (p)
                    {
                        case 0:
                            szActType = "endTerminate";
                            break;
                        case 1:
                            szActType = "endLink";
                            break;
                        default:
                            szActType = "";
                            break;
                    }

                    // oSubpTemp is set to null after each element is written, so in each iteration
                    // it tells whether this end element got a subprocess.
                    XmlNode oNodeTemp = null, oSubpTemp = null;
                    // Connector activities are gathered here as raw XML and written in one step
                    // after each end element's links are made.
                    StringBuilder sbTemp = new StringBuilder();
                    int iVntCondition = 1;
                    foreach (XmlNode oElem in oXmlTemp.GetElementsByTagName(szActType))
                    {
                        //genera el nuevo estado
                        BPEngineState oNewState = new BPEngineState();
                        char[] cActEventDelimiter = { '^' };
                        char[] cConnEventDelimiter = { '|' };

                        oNewState.Stt_SubProId = 0;
                        // idSttPetri on every end element must be an integer. It becomes the END
                        // state's id.
                        oNewState.Stt_SttId = int.Parse(oElem.Attributes["idSttPetri"].Value);

                        //genera la condicion del estado
                        BPEngineStateCondition oPetriStateCondition = new BPEngineStateCondition();
                        oNewState.Stt_Conditions = HttpUtility.HtmlDecode(oPetriStateCondition.GetStringCondition(1, oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + oElem.Attributes["Id"].Value + "']/ActId").InnerText));
                        oPetriStateCondition = null;

                        oNewState.Stt_Description = HttpUtility.HtmlDecode("<Languages/>");
                        oNewState.Stt_ExtendedPropertiesGroups = "";
                        oNewState.Stt_Simulation = "";

                        // The end element's Id is used as the END state's guid, just as gateway
                        // Ids are used for their states.
                        oNewState.Stt_SttGuid = oElem.Attributes["Id"].Value;
                        oNewState.Stt_SttType = "END";

                        // The END state node is built now and appended after the links and
                        // connector activities for this element.
                        oNodeTemp = oNewState.GetPetriStateNode();
                        CountPetriElements++;
                        CountStates++;

                        // Same test as for gateways: a value containing "A" means no subprocess,
                        // and predecessors link straight to the END state.
                        if (oElem.Attributes["insideCondition"] != null)
                        {
                            if (oElem.Attributes["insideCondition"].Value.ToString().IndexOf("A") == -1)
                            {
                                oNewState.Spro_SubProId = int.Parse(oElem.Attributes["idSubProPetri"].Value);
                                // The subprocess lists only the end activity, so entering it leads
                                // directly to the end.
                                oNewState.Spro_Activities = HttpUtility.HtmlDecode("<Activity>\r\n                                                                    <ActId>" +
                                 oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + oElem.Attributes["Id"].Value + "']/ActId").InnerText +
                                                               "</ActId>\r\n                                                               </Activity>");
                                oNewState.Spro_States = HttpUtility.HtmlDecode("<State>\r\n                                                            <SttId>" + oNewState.Stt_SttId
                                            + "</SttId>\r\n\t\t\t\t\t\t\t                                <Conditions>\r\n\t\t\t\t\t\t\t\t                                <Condition>\r\n\t\t\t\t\t\t\t\t\t                                <ConditionId>1</ConditionId>\r\n\t\t\t\t\t\t\t\t                                </Condition>\r\n\t\t\t\t\t\t\t                                </Conditions>\r\n\t\t\t\t\t\t                                 </State>");
                                oNewState.Spro_ExtendedPropertiesGroups = "";
                                oNewState.Spro_SubProcessStateId = oNewState.Stt_SttId.ToString();

                                BPEngineLanguage oPetriLanguage = new BPEngineLanguage();
                                oPetriLanguage.Petri_LanguageId = "Spanish";
                                oPetriLanguage.Petri_Description = "Subproceso para la actividad Final";
                                oPetriLanguage.Petri_Default = 1;
                                oNewState.Spro_Description = oNewState.Spro_Description + HttpUtility.HtmlDecode(oPetriLanguage.GetPetriLanguagesNode().OuterXml);
                                oPetriLanguage.Petri_LanguageId = "English";
                                oPetriLanguage.Petri_Description = "Subprocess For Final Activity";
                                oPetriLanguage.Petri_Default = 0;
                                oNewState.Spro_Description = oNewState.Spro_Description + HttpUtility.HtmlDecode(oPetriLanguage.GetPetriLanguagesNode().OuterXml);
                                oPetriLanguage = null;

                                oSubpTemp = oNewState.GetPetriSubProcessNode();
                                CountPetriElements++;
                                CountSubProcess++;
                            }
                        }
                        else
                        {
                            // A missing insideCondition builds the same subprocess as a value
                            // without "A".
                            oNewState.Spro_SubProId = int.Parse(oElem.Attributes["idSubProPetri"].Value);
                            oNewState.Spro_Activities = HttpUtility.HtmlDecode("<Activity>\r\n                                                                    <ActId>" +
                             oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + oElem.Attributes["Id"].Value + "']/ActId").InnerText +
                                           "</ActId>\r\n                                                               </Activity>");
                            oNewState.Spro_States = HttpUtility.HtmlDecode("<State>\r\n                                                            <SttId>" + oNewState.Stt_SttId
                                        + "</SttId>\r\n\t\t\t\t\t\t\t                                <Conditions>\r\n\t\t\t\t\t\t\t\t                                <Condition>\r\n\t\t\t\t\t\t\t\t\t                                <ConditionId>1</ConditionId>\r\n\t\t\t\t\t\t\t\t                                </Condition>\r\n\t\t\t\t\t\t\t                                </Conditions>\r\n\t\t\t\t\t\t                                 </State>");
                            oNewState.Spro_ExtendedPropertiesGroups = "";
                            oNewState.Spro_SubProcessStateId = oNewState.Stt_SttId.ToString();


                            BPEngineLanguage oPetriLanguage = new BPEngineLanguage();
                            oPetriLanguage.Petri_LanguageId = "Spanish";
                            oPetriLanguage.Petri_Description = "Subproceso para la actividad Final";
                            oPetriLanguage.Petri_Default = 1;
                            oNewState.Spro_Description = oNewState.Spro_Description + HttpUtility.HtmlDecode(oPetriLanguage.GetPetriLanguagesNode().OuterXml);
                            oPetriLanguage.Petri_LanguageId = "English";
                            oPetriLanguage.Petri_Description = "Subprocess For Final Activity";
                            oPetriLanguage.Petri_Default = 0;
                            oNewState.Spro_Description = oNewState.Spro_Description + HttpUtility.HtmlDecode(oPetriLanguage.GetPetriLanguagesNode().OuterXml);
                            oPetriLanguage = null;

                            oSubpTemp = oNewState.GetPetriSubProcessNode();
                            CountPetriElements++;
                            CountSubProcess++;
                        }

                        // End elements without previousId still get their END state, subprocess
                        // and PreStates link, but no connector.
                        if (oElem.Attributes["previousId"] != null)
                        {
                            string[] aszTemp = oElem.Attributes["previousId"].Value.ToString().Split(cActEventDelimiter);
                            foreach (string szItem in aszTemp)
                            {
                                string[] szChild = szItem.Split(cConnEventDelimiter);
                                // An empty first field marks an empty item, for example from a
                                // trailing '^', and the item is skipped.
                                if (szChild[0] != "")
                                {
                                    // A gateway before an end element gets an automatic connector
                                    // activity between them. A plain activity before it is linked
                                    // directly to the end's subprocess or state.
                                    if (szChild[0].ToLower() == "conditionor" || szChild[0].ToLower() == "conditionand")
                                    {
                                        BPEngineActivities oPetriActivity = new BPEngineActivities();

                                        #region Atributos de actividad
                                        oPetriActivity.Act_SubProId = 0;
                                        // End-event connector activities take their ids from
                                        // LastDSLElement, which goes up by one each time. The
                                        // caller must set it above every id already used in the
                                        // package, or ActIds will repeat.
                                        oPetriActivity.Act_ActId = LastDSLElement;
                                        LastDSLElement+=1;

                                        oPetriActivity.Act_Priority = 3;
                                        oPetriActivity.Act_Type = "N";
                                        oPetriActivity.Act_ExecutionType = "A";
                                        oPetriActivity.Act_DefaultDueTime = "0";

                                        // The connector leads to the end's subprocess when one was
                                        // built, and otherwise to its END state.
                                        if (oSubpTemp != null)
                                        {
                                            oPetriActivity.Act_PosStates = "";
                                            oPetriActivity.Act_PosSubProcesses += HttpUtility.HtmlDecode("<SubProcess><SubProId>" + oNewState.Spro_SubProId + "</SubProId></SubProcess>");
                                        }
                                        else
                                        {
                                            oPetriActivity.Act_PosStates += HttpUtility.HtmlDecode("<State><SttId>" + oNewState.Stt_SttId + "</SttId></State>");
                                            oPetriActivity.Act_PosSubProcesses = "";
                                        }

                                        // The predecessor gateway's state, found by its guid, must
                                        // already exist. Otherwise the null lookup throws. This
                                        // condition-1 entry is replaced further below.
                                        oPetriActivity.Act_PreStates = HttpUtility.HtmlDecode("<State><SttId>" + oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/States/State[Guid='" + szChild[2] + "']/SttId").InnerText + "</SttId><ConditionId>1</ConditionId></State>");
                                        // An empty event string returns the default events, so the
                                        // end element's Id is not recorded in szActEvent.
                                        oPetriActivity.Act_Events = HttpUtility.HtmlDecode(GetActivityEvent("",oElem.Attributes["Id"].Value.ToString()));
                                        oPetriActivity.Act_ExtendedPropertiesGroups = "";
                                        oPetriActivity.Act_Simulation = "";

                                        BPEngineAttributes oPetriAttributes = new BPEngineAttributes();
                                        oPetriActivity.Act_Attributes = HttpUtility.HtmlDecode(oPetriAttributes.GetActivityAttributes(oXmlTemp.LastChild.Attributes["attributes"].Value.ToString()));
                                        oPetriAttributes = null;
                                        oPetriActivity.Act_Due = "";
                                        oPetriActivity.Act_DeepView = "";
                                        oPetriActivity.Act_InsDescription = "";
                                        oPetriActivity.Act_InsAttributes = HttpUtility.HtmlDecode("<InsAttributes><Attribute><AtrId></AtrId><Description><Languages></Languages></Description></Attribute></InsAttributes>");
                                        oPetriActivity.Act_InBoxConfig = HttpUtility.HtmlDecode("<Items><Item><From><Visible><![CDATA[True]]></Visible></From><Started><Visible><![CDATA[True]]></Visible></Started><Due>\r\n                                                                       <Visible><![CDATA[True]]></Visible></Due><Instance><Visible><![CDATA[True]]></Visible></Instance><MonoInstanceBotton>\r\n                                                                       <Visible><![CDATA[True]]></Visible></MonoInstanceBotton></Item></Items>");
                                        BPEngineLanguage oPetriLanguage = new BPEngineLanguage();
                                        oPetriLanguage.Petri_LanguageId = "Spanish";
                                        oPetriLanguage.Petri_Description = "Actividad Automatica para el End Event";
                                        oPetriLanguage.Petri_Default = 1;
                                        oPetriActivity.Act_Description = oPetriActivity.Act_Description + HttpUtility.HtmlDecode(oPetriLanguage.GetPetriLanguagesNode().OuterXml);
                                        oPetriLanguage.Petri_LanguageId = "English";
                                        oPetriLanguage.Petri_Description = "Automatic Activity For End Event";
                                        oPetriLanguage.Petri_Default = 0;
                                        oPetriActivity.Act_Description = oPetriActivity.Act_Description + HttpUtility.HtmlDecode(oPetriLanguage.GetPetriLanguagesNode().OuterXml);
                                        oPetriActivity.Act_Description = HttpUtility.HtmlDecode("<Languages>" + oPetriActivity.Act_Description + "</Languages>");
                                        oPetriActivity.Act_Description = HttpUtility.HtmlDecode(oPetriActivity.Act_Description.Replace("<Description><Language>",
                                            "<Description><Languages><Language>").Replace("</Language></Description>", "</Language></Languages></Description>"));
                                        oPetriLanguage = null;


                                        oPetriActivity.Act_NextElem = "";
                                        oPetriActivity.Act_PreviousId = "";

                                        //busca el guid de la condicion and original
                                        oPetriActivity.Act_Guid = System.Guid.NewGuid().ToString();
                                        // GuidState takes the end element's andGuid. This differs
                                        // from the OR connector, which takes the gateway's.
                                        if (oElem.Attributes["andGuid"] != null)
                                        {
                                            oPetriActivity.Act_GuidState = oElem.Attributes["andGuid"].Value;
                                        }
                                        else
                                        {
                                            oPetriActivity.Act_GuidState = "";
                                        }
                                        //agrego el guid de la actividad
                                        CountPetriElements++;
                                        CountActivities++;

                                        // The gateway state's condition that notified the end
                                        // activity is retargeted to the connector. For example, if
                                        // condition 2 of gateway g3 notified end ActId 9 and the
                                        // connector is ActId 40, that condition now names ActId 40
                                        // and the connector's guid.
                                        if (oXmlDocPBP.SelectSingleNode("//BusinessProcess/States/State[Guid='" + szChild[2] + "']/Conditions/Condition/NotifyEntity/ActId") != null)
                                        {
                                            // ActGuid is rewritten before ActId because both
                                            // lookups select the NotifyEntity by the end
                                            // activity's old ActId, and that value is gone once
                                            // ActId is changed.
                                            if (oXmlDocPBP.SelectSingleNode("//BusinessProcess/States/State[Guid='" + szChild[2] + "']/Conditions/Condition/NotifyEntity[ActId='" + oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + oElem.Attributes["Id"].Value + "']/ActId").InnerText + "']/ActGuid") != null)
                                            {
                                                oXmlDocPBP.SelectSingleNode("//BusinessProcess/States/State[Guid='" + szChild[2] + "']/Conditions/Condition/NotifyEntity[ActId='" + oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + oElem.Attributes["Id"].Value + "']/ActId").InnerText + "']/ActGuid").InnerText = oPetriActivity.Act_Guid.ToString();
                                            }
                                            // The end activity's ActId is looked up again here,
                                            // and the NotifyEntity is still found by the old
                                            // value, because only its ActGuid has changed so far.
                                            if (oXmlDocPBP.SelectSingleNode("//BusinessProcess/States/State[Guid='" + szChild[2] + "']/Conditions/Condition/NotifyEntity[ActId='" + oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + oElem.Attributes["Id"].Value + "']/ActId").InnerText + "']/ActId") != null)
                                            {
                                                oXmlDocPBP.SelectSingleNode("//BusinessProcess/States/State[Guid='" + szChild[2] + "']/Conditions/Condition/NotifyEntity[ActId='" + oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + oElem.Attributes["Id"].Value + "']/ActId").InnerText + "']/ActId").InnerText = oPetriActivity.Act_ActId.ToString();
                                            }
                                            // From here on, the rewritten condition is found by
                                            // the connector's new guid, since its ActId no longer
                                            // identifies the end activity.
                                            if (oXmlDocPBP.SelectSingleNode("//BusinessProcess/States/State[Guid='" + szChild[2] + "']/Conditions/Condition/NotifyEntity[ActGuid='" + oPetriActivity.Act_Guid + "']/ActId") != null)
                                            {
                                                // ElementGuid is filled only when the matched
                                                // condition already has that element. No ElementGuid
                                                // is created.
                                                if (oXmlDocPBP.SelectSingleNode("//BusinessProcess/States/State[Guid='" + szChild[2] + "']/Conditions/Condition[NotifyEntity/ActGuid='" + oPetriActivity.Act_Guid + "']/ElementGuid") != null)
                                                {
                                                    oXmlDocPBP.SelectSingleNode("//BusinessProcess/States/State[Guid='" + szChild[2] + "']/Conditions/Condition[NotifyEntity/ActGuid='" + oPetriActivity.Act_Guid + "']/ElementGuid").InnerText = oPetriActivity.Act_Guid.ToString();
                                                }
                                                // A missing or non-numeric ConditionId falls back to
                                                // 1. iVntCondition is declared once per end-tag
                                                // pass, so if no condition matches, the value left
                                                // by an earlier end element is reused.
                                                try
                                                {
                                                    iVntCondition = int.Parse(oXmlDocPBP.SelectSingleNode("//BusinessProcess/States/State[Guid='" + szChild[2] + "']/Conditions/Condition[NotifyEntity/ActGuid='" + oPetriActivity.Act_Guid + "']/ConditionId").InnerText);
                                                }
                                                catch
                                                {
                                                    iVntCondition = 1;
                                                }
                                            }


                                        }
                                        // The connector joins the subprocess whose
                                        // SubProcessStateId is the predecessor gateway's state.
                                        // The state with that guid must exist, or the inner
                                        // SelectSingleNode returns null and throws.
                                        if (oXmlDocPBP.SelectSingleNode("//BusinessProcess/SubProcesses/SubProcess[SubProcessStateId='" + oXmlDocPBP.SelectSingleNode("//BusinessProcess/States/State[Guid='" + szChild[2] + "']/SttId").InnerXml + "']/Activities") != null)
                                        {
                                            oXmlDocPBP.SelectSingleNode("//BusinessProcess/SubProcesses/SubProcess[SubProcessStateId='" + oXmlDocPBP.SelectSingleNode("//BusinessProcess/States/State[Guid='" + szChild[2] + "']/SttId").InnerXml + "']/Activities").InnerXml = oXmlDocPBP.SelectSingleNode("//BusinessProcess/SubProcesses/SubProcess[SubProcessStateId='" + oXmlDocPBP.SelectSingleNode("//BusinessProcess/States/State[Guid='" + szChild[2] + "']/SttId").InnerXml + "']/Activities").InnerXml +
                                            HttpUtility.HtmlDecode("<Activity>\r\n\t\t\t\t\t\t\t                                                                                                                                                                                                                                                        <ActId>" +
                                            oPetriActivity.Act_ActId + "</ActId>\r\n\t\t\t\t\t\t\t                                                                                                                                                                                                                                                    </Activity>");
                                        }

                                        // The provisional PreStates is replaced. In the example
                                        // above, the connector waits on g3's state with
                                        // ConditionId 2.
                                        oPetriActivity.Act_PreStates = HttpUtility.HtmlDecode("<State><SttId>" + oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/States/State[Guid='" + szChild[2] + "']/SttId").InnerText + "</SttId><ConditionId>" + iVntCondition + "</ConditionId></State>");
                                        // The connector's XML is buffered without decoding.
                                        // Decoding happens once when the buffer is written into
                                        // Activities.
                                        sbTemp.Append(oPetriActivity.GetPetriActivity().OuterXml);
                                        oPetriActivity = null;
                                        #endregion
                                    }
                                    else
                                    {
                                        // A plain predecessor such as an activity or start element
                                        // is linked straight to the end's subprocess or END state,
                                        // with no connector.
                                        if (oSubpTemp != null)
                                        {
                                            if (oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/PosSubProcesses") != null)
                                            {
                                                oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/PosSubProcesses").InnerXml = oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/PosSubProcesses").InnerXml +
                                                    HttpUtility.HtmlDecode("<SubProcess><SubProId>" + oNewState.Spro_SubProId + "</SubProId></SubProcess>");
                                            }
                                        }
                                        else
                                        {
                                            // A predecessor that is not an activity in the
                                            // document has no PosStates match and is skipped
                                            // silently.
                                            if (oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/PosStates") != null)
                                            {
                                                oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/PosStates").InnerXml = oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szChild[2] + "']/PosStates").InnerXml +
                                                    HttpUtility.HtmlDecode("<State><SttId>" + oNewState.Stt_SttId + "</SttId></State>");
                                            }
                                        }
                                    }
                                }
                            }
                            // The end activity's own PreStates gets the END state with ConditionId
                            // 1.
                            if (oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + oElem.Attributes["Id"].Value + "']/PreStates") != null)
                            {
                                // This runs once per end element, after all predecessors. Every
                                // end activity therefore ends up with exactly this END state as a
                                // precondition, added once.
                                oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + oElem.Attributes["Id"].Value + "']/PreStates").InnerXml = oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + oElem.Attributes["Id"].Value + "']/PreStates").InnerXml +
                                HttpUtility.HtmlDecode("<State><SttId>" + oNewState.Stt_SttId + "</SttId><ConditionId>1</ConditionId></State>");
                            }

                        }
                        // Connector activities for this end element are added in one step, and the
                        // buffer is then emptied for the next element.
                        if (sbTemp != null)
                        {
                            if (sbTemp.ToString() != "")
                            {
                                oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities").InnerXml = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities").InnerXml + HttpUtility.HtmlDecode(sbTemp.ToString());
                                // The buffer is emptied so that connectors of the next end element
                                // in the same pass are not written twice.
                                sbTemp.Remove(0, sbTemp.Length);
                            }
                        }


                        // The subprocess is written before the END state, so SubProcesses and
                        // States keep the order of the end elements.
                        if (oSubpTemp != null)
                        {
                            oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses").InnerXml = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses").InnerXml + HttpUtility.HtmlDecode(oSubpTemp.OuterXml);
                            oSubpTemp = null;
                        }
                        // oNodeTemp always holds this element's END state here, because it is
                        // rebuilt at the top of each iteration.
                        if (oNodeTemp != null)
                        {
                            oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States").InnerXml = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States").InnerXml + HttpUtility.HtmlDecode(oNodeTemp.OuterXml);
                        }
                        oNewState = null;
                    }
                }
                #endregion

                szLogMessage = "grabo el id de actividades dentro un AND, en s respectivo subproceso";
                string szEstado = string.Empty;
                string szElemento = string.Empty;
                string szTyperMake = string.Empty;

                // Activities and end elements that sit inside an AND are added to the subprocess
                // of the AND state named by andGuid. Each is added only once.
                for (int p = 0; p < 3; p++)
                {
                    // p runs only from 0 to 2, so each tag gets exactly one of the three cases and
                    // no default is needed.
                    switch (p)
                    {
                        case 0:
                            szTyperMake = "activities";
                            break;
                        case 1:
                            szTyperMake = "endTerminate";
                            break;
                        case 2:
                            szTyperMake = "endLink";
                            break;

                    }

                    foreach (XmlNode oElem in oXmlTemp.GetElementsByTagName(szTyperMake))
                    {
                        // Elements without identity are ignored, just as in the activity phase
                        // that created the activities.
                        if (oElem.Attributes["identity"] != null)
                        {
                            // Only elements with an andGuid other than "0" are placed. The
                            // enclosing AND state must already exist in the document, or the
                            // element is skipped.
                            if (oElem.Attributes["andGuid"] != null && oElem.Attributes["andGuid"].Value != "0")
                            {
                                if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States/State[Guid='" + oElem.Attributes["andGuid"].Value + "']/SttId") != null)
                                {

                                    szEstado = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States/State[Guid='" + oElem.Attributes["andGuid"].Value + "']/SttId").InnerText;
                                    // The activity with this element's Id must already be in the
                                    // document, or the null lookup throws.
                                    szElemento = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + oElem.Attributes["Id"].Value + "']/ActId").InnerText;
                                    // An activity already listed, for example by the gateway or
                                    // initial-activity steps, is not added a second time.
                                    if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProcessStateId='" + szEstado + "']/Activities/Activity[ActId='" + szElemento + "']") == null)
                                    {
                                        oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProcessStateId='" + szEstado + "']/Activities").InnerXml = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProcessStateId='" + szEstado + "']/Activities").InnerXml +
                                            HttpUtility.HtmlDecode("<Activity>\r\n\t\t\t\t\t\t\t                                                                                                                                                        <ActId>" + szElemento + "</ActId>\r\n\t\t\t\t\t\t\t                                                                                                                                                     </Activity>");
                                    }
                                }


                            }
                        }
                    }
                }

                szLogMessage = "Corrigo el nodo conditions de estados en el subproceso";
                // Each subprocess's state conditions are rebuilt so they list exactly the
                // ConditionIds of the state named by SubProcessStateId. A state with conditions 1
                // and 2 yields two Condition entries, with ids 1 and 2.
                foreach (XmlNode oSubp in oXmlDocPBP.SelectNodes("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess"))
                {
                    // A new builder is used for each subprocess, so the conditions of one
                    // subprocess never carry over to the next.
                    StringBuilder sbConditions = new StringBuilder();
                    // Each subprocess must have a SubProcessStateId child, or a
                    // NullReferenceException is thrown. The ConditionIds are copied in the order
                    // they appear in the state.
                    foreach (XmlNode oCondition in oXmlDocPBP.SelectNodes("//JalrevikBPEngine/BusinessProcess/States/State[SttId='" + oSubp.SelectSingleNode("SubProcessStateId").InnerText + "']/Conditions/Condition"))
                    {
                        sbConditions.Append(HttpUtility.HtmlDecode("<Condition>\r\n\t\t\t\t\t\t\t\t\t            <ConditionId>" + oCondition.SelectSingleNode("ConditionId").InnerText + "</ConditionId>\r\n\t\t\t\t\t\t\t\t                </Condition>"));
                    }
                    // Only the first State/Conditions under the subprocess is replaced. A state
                    // without conditions gives an empty Conditions element.
                    if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProId='" + oSubp.SelectSingleNode("SubProId").InnerText + "']/States/State/Conditions") != null)
                    {
                        oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProId='" + oSubp.SelectSingleNode("SubProId").InnerText + "']/States/State/Conditions").InnerXml = HttpUtility.HtmlDecode(sbConditions.ToString());
                    }

                    sbConditions = null;
                }

                szLogMessage = "agrego el subproceso en los startlinks";
                char[] cConnStartDelimiter = { '|' };
                char[] cActStartDelimiter = { '^' };
                string szStartActId = "", szStartSttId = "", szStartSubProId = "";
                if (m_StartLinks != null)
                {
                    // Each start link from the first phase yields "ActId^name^SubProId|" with a
                    // trailing '|'. The subprocess is the one whose state is the activity's first
                    // PosStates entry, so that entry and its subprocess must exist, or a null
                    // lookup throws.
                    string[] aszact = m_StartLinks.ToString().Split(cConnStartDelimiter);
                    // The field is emptied and rebuilt from the split copy, so links whose
                    // activity is not found drop out of the result.
                    m_StartLinks = "";
                    foreach (string szActTemp in aszact)
                    {
                        if (szActTemp != "")
                        {
                            // Fields are 0 = idActPetri, 1 = name, 2 = Id. Only the name and the
                            // Id are read again.
                            string[] aszConn = szActTemp.Split(cActStartDelimiter);
                            // Reparse for each start link, because the lookups by Guid and
                            // SubProcessStateId below must see everything added in earlier phases.
                            oXmlDocPBP.InnerXml = HttpUtility.HtmlDecode(oXmlDocPBP.InnerXml);
                            // The start link is found again by its element Id, which every
                            // activity keeps as its Guid.
                            if (oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + aszConn[2] + "']/ActId") != null)
                            {
                                // The initial-activity pass has reduced this activity's PosStates
                                // to its subprocess's state, so the first entry identifies that
                                // subprocess.
                                szStartSttId = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + aszConn[2] + "']/PosStates/State/SttId").InnerText;
                                // For example, state 31 with SubProcessStateId 31 and SubProId 31
                                // gives "31".
                                szStartSubProId = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses/SubProcess[SubProcessStateId='" + szStartSttId + "']/SubProId").InnerText;
                                szStartActId = oXmlDocPBP.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + aszConn[2] + "']/ActId").InnerText;
                                // The ActId comes from the document, not from field 0. For
                                // example, "7^Go^g2" with activity g2 (ActId 7) in subprocess 31
                                // becomes "7^Go^31|".
                                m_StartLinks = m_StartLinks + szStartActId + "^" + aszConn[1] + "^" + szStartSubProId + "|";
                            }
                        }
                    }
                }

                // The fixed trailing sections are added after the net is complete. Helpers that
                // return the document replace oXmlDocPBP, so their order here is the order in the
                // output.
                oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess").AppendChild(oXmlDocPBP.CreateNode(XmlNodeType.Element, "Tasks", ""));
                // These empty containers are appended after the net is complete, so they come
                // after States in BusinessProcess.
                oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess").AppendChild(oXmlDocPBP.CreateNode(XmlNodeType.Element, "Resources", ""));
                oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess").AppendChild(oXmlDocPBP.CreateNode(XmlNodeType.Element, "ResourceStructures", ""));
                oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess").AppendChild(oXmlDocPBP.CreateNode(XmlNodeType.Element, "LastEntityId", ""));
                // LastEntityId records the running element count, which includes every counter
                // step taken above.
                oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/LastEntityId").InnerXml = CountPetriElements.ToString();

                // Author and comments are fixed strings and do not depend on the package.
                BPEngineProperties oPetriProperties = new BPEngineProperties();
                oPetriProperties.Petri_Author = "Jalrevik Designer 6.0 SAVIA";
                oPetriProperties.Petri_Comments = "Business Process";
                // ServersInfo on the package's last child is optional. Without it, the
                // synchronization value is empty.
                if (oXmlTemp.LastChild.Attributes["ServersInfo"] != null)
                {
                    oPetriProperties.Petri_Synchronize = oXmlTemp.LastChild.Attributes["ServersInfo"].Value;
                }
                else
                {
                    oPetriProperties.Petri_Synchronize = "";
                }

                // The properties builder also receives the source package, and its returned
                // document replaces the output.
                oXmlDocPBP = oPetriProperties.GetBPEngineProperties(oXmlDocPBP, oXmlTemp);
                oPetriProperties = null;

                //agrego los atributos del procesos
                BPEngineAttributes oPetriAttributesProcesses = new BPEngineAttributes();
                // The caller-supplied ProcessAttributes value is used as given. The
                // BPEngineAttributes instance here is separate from the ones used for each
                // activity.
                oPetriAttributesProcesses.Petri_ProcessAttributes = strProcessAttributes;
                oXmlDocPBP = oPetriAttributesProcesses.GetBPEngineAttributes(oXmlDocPBP);
                oPetriAttributesProcesses = null;


                szLogMessage = "agrego los perfiles";
                BPEngineProfiles oPetriProfiles = new BPEngineProfiles();
                // The profiles are decoded first, so entity-escaped profiles supplied by the
                // caller arrive as markup.
                oPetriProfiles.Petri_ProcessProfiles = HttpUtility.HtmlDecode(strProcessProfiles);
                oXmlDocPBP = oPetriProfiles.GetBPEngineProfiles(oXmlDocPBP);
                oPetriProfiles = null;

                // ExtendedPropertiesGroups and Documentation are added after profiles, so the
                // output order is fixed by this sequence.
                oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess").AppendChild(oXmlDocPBP.CreateNode(XmlNodeType.Element, "ExtendedPropertiesGroups", ""));
                oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess").AppendChild(oXmlDocPBP.CreateNode(XmlNodeType.Element, "Documentation", ""));
                // The decoded documentation is set through InnerXml, so it must decode to
                // well-formed XML content. Otherwise an XmlException is logged and rethrown.
                if (oXmlTemp.LastChild.Attributes["documentation"] != null)
                {
                    oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Documentation").InnerXml = HttpUtility.HtmlDecode(oXmlTemp.LastChild.Attributes["documentation"].Value);
                }
                else
                {
                    oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Documentation").InnerXml = "";
                }
                oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess").AppendChild(oXmlDocPBP.CreateNode(XmlNodeType.Element, "ExtendedDocumentation", ""));
                // A fixed two-language block. The Spanish entry holds a minimal RTF document and
                // is the default, while the English entry is empty.
                oXmlDocPBP.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/ExtendedDocumentation").InnerXml = HttpUtility.HtmlDecode("<ExtDoc>\r\n\t\t\t\t\t    <Name><![CDATA[Extended]]></Name>" +
                                            "\r\n\t\t\t\t\t    <Documentation>\r\n\t\t\t\t\t\t    <Languages>\r\n\t\t\t\t\t\t\t    <Language>\r\n\t\t\t\t\t\t\t\t    <LanguageId><![CDATA[Spanish]]></LanguageId>" +
                                            "\r\n\t\t\t\t\t\t\t\t    <Description><![CDATA[{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang3082{\\fonttbl{\\f0\\fnil\\fcharset0 Arial;}}" +
                                            "\r\n    \\viewkind4\\uc1\\pard\\fs20 \r\n    \\par }\r\n    ]]></Description>\r\n\t\t\t\t\t\t\t\t    <Default>1</Default>\r\n\t\t\t\t\t\t\t    </Language>" +
                                            "\r\n\t\t\t\t\t\t\t    <Language>\r\n\t\t\t\t\t\t\t\t    <LanguageId><![CDATA[English]]></LanguageId>\r\n\t\t\t\t\t\t\t\t    <Description><![CDATA[]]></Description>" +
                                            "\r\n\t\t\t\t\t\t\t\t    <Default>0</Default>\r\n\t\t\t\t\t\t\t    </Language>\r\n\t\t\t\t\t\t    </Languages>\r\n\t\t\t\t\t    </Documentation>" +
                                            "\r\n\t\t\t\t    </ExtDoc>");



                //Agrega el JalrevikBPGraph
                PetriProperties oPetriPath = new PetriProperties();
                // The template folder paths are fixed literal strings, written as they are into
                // the graph properties.
                oPetriPath.Petri_EntitiesPatternPath = "C:\\Archivos de programa\\Jalrevik Technology\\Jalrevik BPMSuite\\Tools\\BPDesigner\\Templates\\Entities\\Petri";
                oPetriPath.Petri_BehaviorPatternPath = "C:\\Archivos de programa\\Jalrevik Technology\\Jalrevik BPMSuite\\Tools\\BPDesigner\\Templates\\Behavior";
                oPetriPath.Petri_NetPatternPath = "C:\\Archivos de programa\\Jalrevik Technology\\Jalrevik BPMSuite\\Tools\\BPDesigner\\Templates\\Net";

                oPetriPath.Petri_FileName = pszPath.Replace("file:///", "");
                oPetriPath.Petri_Version = "2001.104";
                oPetriPath.Petri_VersionBis = "6.0.00.000";
                oXmlDocPBP = oPetriPath.GetPetriProperties(oXmlDocPBP);
                oPetriPath = null;

                PetriBPGraph oPetriBPGraph = new PetriBPGraph();
                // The graph builder starts its net numbering at 1 and also reads the source
                // package to draw the net.
                oPetriBPGraph.Petri_LastNetId = 1;
                // The graph builder receives the source package alongside the output, and the
                // document it returns replaces the output reference.
                oXmlDocPBP = oPetriBPGraph.GetPetriBPGraph(oXmlDocPBP, oXmlTemp);
                oPetriBPGraph = null;

                //Agrega la documentacion
                PetriDocumentation oPetriDocumentation = new PetriDocumentation();
                // The documentation section starts with an empty Languages element.
                oPetriDocumentation.Petri_Languages = HttpUtility.HtmlDecode("<Languages/>");
                oXmlDocPBP = oPetriDocumentation.GetPetriDocumentation(oXmlDocPBP);
                oPetriDocumentation = null;

                // Three panels are written in this order. The documentation and trees panels have
                // state 1, and the tasks panel has state 0.
                oXmlDocPBP.SelectSingleNode("/BPDefinition").AppendChild(oXmlDocPBP.CreateNode(XmlNodeType.Element, "Panels", ""));
                PetriPanel oPetriPanel = new PetriPanel();
                oPetriPanel.Petri_PanelId = "frmDocumentation";
                oPetriPanel.Petri_State = 1;
                oXmlDocPBP.SelectSingleNode("/BPDefinition/Panels").InnerXml = oXmlDocPBP.SelectSingleNode("/BPDefinition/Panels").InnerXml + HttpUtility.HtmlDecode(oPetriPanel.GetPetriPanelNode().OuterXml);
                oPetriPanel.Petri_PanelId = "frmTrees";
                oPetriPanel.Petri_State = 1;
                oXmlDocPBP.SelectSingleNode("/BPDefinition/Panels").InnerXml = oXmlDocPBP.SelectSingleNode("/BPDefinition/Panels").InnerXml + HttpUtility.HtmlDecode(oPetriPanel.GetPetriPanelNode().OuterXml);
                oPetriPanel.Petri_PanelId = "frmTasks";
                oPetriPanel.Petri_State = 0;
                oXmlDocPBP.SelectSingleNode("/BPDefinition/Panels").InnerXml = oXmlDocPBP.SelectSingleNode("/BPDefinition/Panels").InnerXml + HttpUtility.HtmlDecode(oPetriPanel.GetPetriPanelNode().OuterXml);
                oPetriPanel = null;


                // Spanish is marked as the default language and English as the secondary one,
                // matching the order used in every description above.
                oXmlDocPBP.SelectSingleNode("/BPDefinition").AppendChild(oXmlDocPBP.CreateNode(XmlNodeType.Element, "Languages", ""));
                PetriLanguages oPetriLanguages = new PetriLanguages();
                oPetriLanguages.Petri_LanguageId = "Spanish";
                oPetriLanguages.Petri_Default = 1;
                oXmlDocPBP.SelectSingleNode("/BPDefinition/Languages").InnerXml = oXmlDocPBP.SelectSingleNode("/BPDefinition/Languages").InnerXml + HttpUtility.HtmlDecode(oPetriLanguages.GetPetriLanguagesNode().OuterXml);
                oPetriLanguages.Petri_LanguageId = "English";
                oPetriLanguages.Petri_Default = 0;
                oXmlDocPBP.SelectSingleNode("/BPDefinition/Languages").InnerXml = oXmlDocPBP.SelectSingleNode("/BPDefinition/Languages").InnerXml + HttpUtility.HtmlDecode(oPetriLanguages.GetPetriLanguagesNode().OuterXml);
                oPetriLanguages = null;

                //Agrega la License
                PetriLicencia oPetriLicense = new PetriLicencia();
                oPetriLicense.Petri_License = "LICENSE_KEY_PLACEHOLDER";
                oXmlDocPBP = oPetriLicense.GetPetriLicense(oXmlDocPBP);
                oPetriLicense = null;

                // ReportsFilter is always written empty.
                oXmlDocPBP.SelectSingleNode("/BPDefinition").AppendChild(oXmlDocPBP.CreateNode(XmlNodeType.Element, "ReportsFilter", ""));
                oXmlDocPBP.SelectSingleNode("/BPDefinition/ReportsFilter").InnerXml = "";

                // The vertical identity and description are fixed strings, added last before the
                // result is read.
                PetriVertical oPetriVertical = new PetriVertical();
                oPetriVertical.Petri_Id = "JALREVIK BPM Suite";
                oPetriVertical.Petri_Description = "JALREVIK BPM Suite Process";
                oXmlDocPBP = oPetriVertical.GetPetriVertical(oXmlDocPBP);
                oPetriVertical = null;


                // Result layout: [0] is the decoded definition XML, [1] is always empty, [2] is
                // the business-rule references, and [3] is the start links as
                // "ActId^name^SubProId|".
                apszReturn[0] = HttpUtility.HtmlDecode(oXmlDocPBP.OuterXml);
                apszReturn[1] = "";
                apszReturn[2] = szbRules;
                apszReturn[3] = m_StartLinks;
                // oPetriSubProcess is nulled here. A second call on the same instance would then
                // fail where a start activity or event writes to it, and the fields such as
                // szActStart, szActEnd and the counters keep growing across calls. Use one parser
                // per conversion.
                oPetriSubProcess = null;
                oXmlTemp = null;
                oXmlDocPBP = null;
            }
            catch (Exception oError)
            {
                // The step text in szLogMessage is written with the error to the log file, and the
                // exception is then rethrown to the caller.
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.Parser", "PetriParser", "GetPetriDefinition", szLogMessage + " " + oError.Message);
                throw;
            }
            finally
            {
                oXmlDocPBP = null;
                oXmlTemp = null;
                oPetriSubProcess = null;
            }
            // Reached only when the try block finished, so every slot of the array has been
            // filled.
            return apszReturn;
        }

        /// <summary>
        /// Builds the Init, End and Due events for an activity from its activityEvents XML. An
        /// empty string gives three events with no dispatchers. Child types eventin, eventout and
        /// eventmiddle fill Init, End and Due, and any other type is ignored.
        /// </summary>
        private string GetActivityEvent(string Events, string pszActPadre)
        {
            // These are the defaults returned for empty or failing input: each event type with an
            // empty DispatchersConditions list.
            string szEventInit = "<Event><Type><![CDATA[Init]]></Type><DispatchersConditions></DispatchersConditions></Event>";
            string szEventEnd = "<Event><Type><![CDATA[End]]></Type><DispatchersConditions></DispatchersConditions></Event>";
            string szEventDue = "<Event><Type><![CDATA[Due]]></Type><DispatchersConditions></DispatchersConditions></Event>";
            // One builder per event type lets several children of the same type join into one
            // Event. For example, two eventin children give an Init event with two
            // DispatcherCondition entries.
            StringBuilder sbLogicMiddle = new StringBuilder();
            StringBuilder sbLogicIn = new StringBuilder();
            StringBuilder sbLogicOut = new StringBuilder();

            XmlDocument oXmlEvents;
            try
            {
                if (Events == "")
                {
                    // Nothing is parsed for an empty input, so szActEvent and the rule list stay
                    // unchanged.
                    return szEventInit + szEventEnd + szEventDue;
                }

                // Malformed event XML throws here. The catch then returns the three default events
                // and writes a log entry.
                oXmlEvents = new XmlDocument();
                oXmlEvents.LoadXml(Events);

                // Every child of the root must have "type" and "identity" attributes.
                for (int i = 0; i < oXmlEvents.ChildNodes[0].ChildNodes.Count; i++)
                {
                    // The type is lower-cased before matching, so "EventIn" and "eventin" are
                    // treated the same. Any other value is ignored and adds nothing to szActEvent.
                    switch (oXmlEvents.ChildNodes[0].ChildNodes[i].Attributes["type"].Value.ToLower())
                    {
                        case "eventmiddle":
                            // An eventDefinition is copied into the event as it is, and any rule
                            // Id inside it is also recorded. Without one, a default dispatcher
                            // condition is generated.
                            if (oXmlEvents.ChildNodes[0].ChildNodes[i].Attributes["eventDefinition"] != null)
                            {
                                // The rule Id is recorded before the definition is copied, so a
                                // definition that fails rule parsing is still copied.
                                // GetBrulesInEvent logs its own errors and does not throw.
                                GetBrulesInEvent(oXmlEvents.ChildNodes[0].ChildNodes[i].Attributes["eventDefinition"].Value.ToString(),pszActPadre);
                                // The definition is inserted as raw markup, so it must already be
                                // one or more well-formed DispatcherCondition elements.
                                sbLogicMiddle.Append(oXmlEvents.ChildNodes[0].ChildNodes[i].Attributes["eventDefinition"].Value.ToString());
                            }
                            else
                            {
                                // The helper appends directly into the builder. Its return value,
                                // the builder's full text, is not needed because the event is
                                // rebuilt from the builder below.
                                MakeDispacherCondition(sbLogicMiddle, oXmlEvents.ChildNodes[0].ChildNodes[i]);
                                CountDue = CountDue + 1;
                            }
                            // Rebuilt after every matching child, so the Due event always holds
                            // every intermediate entry read so far.
                            szEventDue = "<Event><Type><![CDATA[Due]]></Type>" +
                                "<DispatchersConditions>" + sbLogicMiddle.ToString() + "</DispatchersConditions></Event>";

                            // Each event adds "parentIdentity|eventIdentity^" to szActEvent.
                            szActEvent = szActEvent + pszActPadre + "|"
                            + oXmlEvents.ChildNodes[0].ChildNodes[i].Attributes["identity"].Value + "^";
                            break;
                        // The Init event follows the same pattern and uses CountInit when no
                        // definition is present.
                        case "eventin":
                            if (oXmlEvents.ChildNodes[0].ChildNodes[i].Attributes["eventDefinition"] != null)
                            {
                                GetBrulesInEvent(oXmlEvents.ChildNodes[0].ChildNodes[i].Attributes["eventDefinition"].Value.ToString(),pszActPadre);
                                sbLogicIn.Append(oXmlEvents.ChildNodes[0].ChildNodes[i].Attributes["eventDefinition"].Value.ToString());
                            }
                            else
                            {
                                MakeDispacherCondition(sbLogicIn, oXmlEvents.ChildNodes[0].ChildNodes[i]);
                                CountInit = CountInit + 1;
                            }
                            szEventInit = "<Event><Type><![CDATA[Init]]></Type>" +
                                "<DispatchersConditions>" + sbLogicIn.ToString() + "</DispatchersConditions></Event>";
                            szActEvent = szActEvent + pszActPadre + "|"
                            + oXmlEvents.ChildNodes[0].ChildNodes[i].Attributes["identity"].Value + "^";
                            break;
                        // The End event follows the same pattern and uses CountEnd when no
                        // definition is present.
                        case "eventout":
                            if (oXmlEvents.ChildNodes[0].ChildNodes[i].Attributes["eventDefinition"] != null)
                            {
                                GetBrulesInEvent(oXmlEvents.ChildNodes[0].ChildNodes[i].Attributes["eventDefinition"].Value.ToString(),pszActPadre);
                                sbLogicOut.Append(oXmlEvents.ChildNodes[0].ChildNodes[i].Attributes["eventDefinition"].Value.ToString());
                            }
                            else
                            {
                                MakeDispacherCondition(sbLogicOut, oXmlEvents.ChildNodes[0].ChildNodes[i]);
                                CountEnd = CountEnd + 1;
                            }
                            szEventEnd = "<Event><Type><![CDATA[End]]></Type>" +
                                "<DispatchersConditions>" + sbLogicOut.ToString() + "</DispatchersConditions></Event>";
                            szActEvent = szActEvent + pszActPadre + "|"
                            + oXmlEvents.ChildNodes[0].ChildNodes[i].Attributes["identity"].Value + "^";
                            break;
                        default:
                            break;
                    }
                }

                // The result always has the order Init, End, Due, whatever order the children
                // appear in.
                return szEventInit + szEventEnd + szEventDue;
            }
            catch (Exception oError)
            {
                // On error the failure is logged, and the events built so far are returned instead
                // of rethrowing.
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.Parser", "PetriParser", "GetActivityEvent", szLogMessage + " " + oError.Message);
                // Events built before the failing child are kept. For example, if the second child
                // lacks a type attribute, the first child's Init event is still returned.
                return szEventInit + szEventEnd + szEventDue;
            }
            finally
            {
                sbLogicMiddle = null;
                sbLogicIn = null;
                sbLogicOut = null;
                oXmlEvents = null;
            }
        }

        /// <summary>
        /// Reads a business-rule Id from an event definition and records it as "ruleId^activityId".
        /// The inner text of the first child of Script/EvalCode must itself be XML containing Id.
        /// Any failure is logged and ignored.
        /// </summary>
        public void GetBrulesInEvent(string pszEvent,string pszId)
        {
            // Two separate documents are used: one for the event definition and one for the XML
            // text held inside its script.
            XmlDocument oXmlEvents = new XmlDocument();
            XmlDocument oXmlEventChild = new XmlDocument();
            try
            {
                // pszEvent must be well-formed XML. Otherwise the exception is logged and nothing
                // is recorded.
                oXmlEvents.LoadXml(pszEvent);
                // Only the first Script/EvalCode in document order is read. A definition without
                // one adds nothing.
                if (oXmlEvents.SelectSingleNode("//Script/EvalCode") != null)
                {
                    // The first child's text, usually a CDATA section, is parsed as its own
                    // document, and its first Id element anywhere in that document supplies the
                    // rule Id.
                    oXmlEventChild.LoadXml(oXmlEvents.SelectSingleNode("//Script/EvalCode").FirstChild.InnerText);
                    if (BusinessRule_Act_State == "")
                    {
                        // Pairs are joined with '|', as in "R1^g5|R2^g6". szbRules then mirrors
                        // the full list.
                        BusinessRule_Act_State = oXmlEventChild.SelectSingleNode("//Id").InnerText + "^" + pszId; 
                    }
                    else
                    {
                        BusinessRule_Act_State = BusinessRule_Act_State + "|" + oXmlEventChild.SelectSingleNode("//Id").InnerText
                            + "^" + pszId;
                    }
                    // All events with content are read in the activity phase, before the OR step
                    // appends rulesStates, so this replacement cannot discard those appended
                    // values.
                    szbRules = BusinessRule_Act_State;
                }
            }
            catch(Exception oError)
            {
                // The failure is logged and not rethrown, so a bad script only leaves its rule out
                // of the list.
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.Parser", "PetriParser", "GetBRulesInEvent", szLogMessage + " " + oError.Message);
            }
            finally
            {
                oXmlEvents = null;
                oXmlEventChild = null;
            }
        }


        /// <summary>
        /// Appends one always-true dispatcher condition to psbMake and returns the builder's whole
        /// content, not just the part appended here.
        /// </summary>
        private string MakeDispacherCondition(StringBuilder psbMake, XmlNode pXml)
        {
            try
            {
                // The condition is written straight into the caller's builder. A later failure
                // leaves any part already appended in place.
                psbMake.Append("<DispatcherCondition>");
                // Every generated condition carries ConditionId 1, so several conditions in one
                // event all share that number.
                psbMake.Append("<ConditionId>1</ConditionId>");
                if (pXml.Attributes["Documentation"] != null)
                {
                    // Documentation is inserted as raw markup, so it must already be a well-formed
                    // Description element.
                    psbMake.Append(pXml.Attributes["Documentation"].Value.ToString());
                }
                else
                {
                    psbMake.Append("<Description></Description>");
                }
                // The evaluation script always returns True, so the dispatcher runs every time the
                // event fires.
                psbMake.Append("<EvalCode Language=\"VBScript\">\r\n                                                 <![CDATA[Function EvalCondition" +
                    "\r\n\tEvalCondition=True\r\n                                                End Function]]></EvalCode>");
                // Each condition holds exactly one dispatcher, with DispatcherId 1.
                psbMake.Append("<Dispatchers><Dispatcher>");
                // Intermediate message and timer events get dispatcher type RBT, and everything
                // else gets RUL.
                if (pXml.Name == "eventIntermediateMSG" || pXml.Name == "eventIntermediateTIMER")
                {
                    psbMake.Append("<DispatcherType><![CDATA[RBT]]></DispatcherType>");
                }
                else
                {
                    psbMake.Append("<DispatcherType><![CDATA[RUL]]></DispatcherType>");
                }
                psbMake.Append("<InterfaceType><![CDATA[SCRIPT]]></InterfaceType>");
                psbMake.Append("<DispatcherId>1</DispatcherId>");
                // The child's name goes into a CDATA section, so markup characters in it are kept
                // as text.
                if (pXml.Attributes["name"] != null)
                {
                    psbMake.Append("<Description><![CDATA[" + pXml.Attributes["name"].Value.ToString() + "]]></Description>");
                }
                else
                {
                    psbMake.Append("<Description><![CDATA[]]></Description>");
                }
                // The robot script is an empty Sub Main with no functions.
                psbMake.Append("<FreeDefinition><RobotScript>\r\n                                <Script>" +
                                                 "\r\n                            \t        <Language><![CDATA[VBScript]]></Language>" +
                                                 "\r\n                            \t\t\t<EvalCode><![CDATA[Sub Main '//Don't Clear\r\nEnd Sub]]></EvalCode>\r\n                                </Script>" +
                                                 "\r\n                            \t<Functions></Functions>\r\n                               </RobotScript></FreeDefinition>");
                // The execution engine is left empty.
                psbMake.Append("<ExtraProperties><ExecutionEngine><![CDATA[]]></ExecutionEngine></ExtraProperties>");
                psbMake.Append("</Dispatcher></Dispatchers>");
                psbMake.Append("</DispatcherCondition>");

                // The builder's whole content is returned, including conditions appended by
                // earlier calls.
                return psbMake.ToString();
            }
            catch (Exception oError)
            {
                // On error the log is written and an empty string is returned, but the builder
                // keeps any text appended before the failure.
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.Parser", "PetriParser", "MakeDispacherCondition", szLogMessage + " " + oError.Message);
                return ""; 
            }
        }

        /// <summary>
        /// An endLink end activity gets an external-process dispatcher in its Init event. Any other
        /// end gets the history robot dispatcher. End and Due are always empty.
        /// </summary>
        private string GetActivityEndEvent(string pszActType, string pszParameters)
        {
            // Only the Init event depends on the end type. End and Due always have empty
            // dispatcher lists.
            string szEventInit = string.Empty;
            // Any type other than exactly "endLink" gets the history dispatcher, so the comparison
            // is case-sensitive.
            if (pszActType != "endLink")
            {
                szEventInit = "<Event><Type><![CDATA[Init]]></Type>" +
                "\r\n\t\t\t\t\t\t\t<DispatchersConditions>" + MakeDispacherConditionENDActivity() + "\r\n\t\t\t\t\t\t\t</DispatchersConditions></Event>";
            }
            else
            {
                // For endLink, the linkProcessData text is passed through. An empty value yields
                // an Init event with no dispatcher.
                szEventInit = "<Event><Type><![CDATA[Init]]></Type>" +
                "\r\n\t\t\t\t\t\t\t<DispatchersConditions>" + MakeDispacherConditionEXTERNALPROCESS(pszParameters) + "\r\n\t\t\t\t\t\t\t</DispatchersConditions></Event>";
            }
            // The End and Due events never carry a dispatcher, whatever the end type.
            string szEventEnd = "<Event><Type><![CDATA[End]]></Type>" +
               "\r\n\t\t\t\t\t\t\t<DispatchersConditions></DispatchersConditions></Event>";

            string szEventDue = "<Event><Type><![CDATA[Due]]></Type><DispatchersConditions>" +
                                        "\r\n\t\t\t\t\t\t\t</DispatchersConditions></Event>";

            return szEventInit + szEventEnd + szEventDue;
        }

        /// <summary>
        /// Builds the Init dispatcher for terminating end activities, running the fixed robot
        /// script that moves the instance to history.
        /// </summary>
        private string MakeDispacherConditionENDActivity()
        {
            // A new builder is made on each call, so every end activity gets its own copy of the
            // script.
            StringBuilder sbMake = new StringBuilder();
            try
            {
                sbMake.Append("<DispatcherCondition>");
                // ConditionId 1 with the Spanish label "Cond. 1" and an empty English label.
                sbMake.Append("<ConditionId>1</ConditionId>");
                sbMake.Append("<Description><Languages>" +
                                            "\r\n\t\t\t\t\t\t\t\t\t\t\t<Language>" +
                                            "\r\n\t\t\t\t\t\t\t\t\t\t\t\t<LanguageId><![CDATA[Spanish]]></LanguageId>" +
                                            "\r\n\t\t\t\t\t\t\t\t\t\t\t\t<Description><![CDATA[Cond. 1]]></Description>" +
                                            "\r\n\t\t\t\t\t\t\t\t\t\t\t\t<Default>1</Default>" +
                                            "\r\n\t\t\t\t\t\t\t\t\t\t\t</Language>" +
                                            "\r\n\t\t\t\t\t\t\t\t\t\t\t<Language>" +
                                            "\r\n\t\t\t\t\t\t\t\t\t\t\t\t<LanguageId><![CDATA[English]]></LanguageId>" +
                                            "\r\n\t\t\t\t\t\t\t\t\t\t\t\t<Description><![CDATA[]]></Description>" +
                                            "\r\n\t\t\t\t\t\t\t\t\t\t\t\t<Default>0</Default>" +
                                            "\r\n\t\t\t\t\t\t\t\t\t\t\t</Language>\t\t\t\t\t\t\t\t\t\t\t\r\n\t\t\t\t\t\t\t\t\t\t</Languages></Description>");
                // The condition always evaluates to True, so the dispatcher runs whenever the end
                // activity starts.
                sbMake.Append("<EvalCode Language=\"VBScript\">\r\n                                                 <![CDATA[Function EvalCondition\t\r\n                                                    EvalCondition=True\r\n                                                End Function]]></EvalCode>");
                sbMake.Append("<Dispatchers><Dispatcher>");
                // RBT dispatcher with a SCRIPT interface, matching the type given to intermediate
                // message and timer events.
                sbMake.Append("<DispatcherType><![CDATA[RBT]]></DispatcherType>");
                sbMake.Append("<InterfaceType><![CDATA[SCRIPT]]></InterfaceType>");
                sbMake.Append("<DispatcherId>1</DispatcherId>");
                sbMake.Append("<Description><![CDATA[History - Robot Script]]></Description>");
                // The fixed script reads the instance's PngInsId attribute and hands it to a
                // history engine object. No value from the package goes into it.
                sbMake.Append("<FreeDefinition><RobotScript>" +
                                                "\r\n                                <Script><Language><![CDATA[VBScript]]></Language>" +
                                                "\r\n                            \t\t\t<EvalCode><![CDATA[Sub Main '//Don't Clear\r\n'------------------------------------------------------------------------------------------" +
                                                "\r\n'-- ATENCION: Ud. no debería agregar ni modificar este código !!!\r\n'------------------------------------------------------------------------------------------" +
                                                "\r\n'-- Para q el paso a histórico de instancias funcione correctamente verifique lo siguiente:\r\n'--\r\n'-- 1- Asegúrese que EXISTE la base de datos con nombre JalrevikHistorico en el mismo " +
                                                "\r\n'--    servidor donde se encuentra la base de datos de Jalrevik.\r\n'-- 2- Asegúrese que la base de datos de Jalrevik tenga el nombre Jalrevik45.\r\n'-- 3- Si alguno de los nombres no coinciden con los anteriores, Ud. debería pedir soporte" +
                                                "\r\n'--    a Jalrevik Support para que le informen los cambios a realizar para que el paso a " +
                                                "\r\n'--    histórico funcione correctamente.\r\n'-- 4- Asegúrese que en el Service Manager se encuentra configurada la entrada History.\r\n'-------------------------" +
                                                "-----------------------------------------------------------------\r\nDim oHistory\r\nDim lngPngInsId\r\nlngPngInsId = clng(objJalrevikObpi.AttributeGetValue(TrxId, \"PngInsId\", \"\"))" +
                                                "\r\nSet oHistory = CreateObject(\"JalrevikHistory.Engine\")\r\noHistory.MoveInstanceToHistoric(lngPngInsId)" +
                                                "\r\nSet oHistory = nothing\r\n'------------------------------------------------------------------------------------------" +
                                                "\r\n'-- ATENCION: Ud. no debería agregar ni modificar este código !!!\r\n'------------------------------------------------------------------------------------------\r\nEnd Sub]]></EvalCode>\r\n                                </Script><Functions>" +
                                                "</Functions>\r\n                               </RobotScript></FreeDefinition>");
                sbMake.Append("<ExtraProperties>" +
                                            "\r\n\t\t\t\t\t\t\t\t<ExecutionEngine><![CDATA[]]></ExecutionEngine>" +
                                            "\r\n\t\t\t\t\t\t\t </ExtraProperties>");
                sbMake.Append("</Dispatcher></Dispatchers>");
                sbMake.Append("</DispatcherCondition>");
                // The same text is returned on every call, apart from nothing, since no part
                // depends on input.
                return sbMake.ToString();
            }
            catch (Exception oError)
            {
                // On error the log is written and an empty string is returned, so the Init event
                // gets no dispatcher.
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.Parser", "PetriParser", "MakeDispacherConditionENDActivity", szLogMessage + " " + oError.Message);
                return "";
            }
            finally
            {
                sbMake = null;
            }
        }

        /// <summary>
        /// Builds the external-process dispatcher script from linkProcessData. Fields 0 to 8 and 10
        /// of the '|'-separated list are placed directly into the VBScript, so the list needs at
        /// least 11 fields. Fewer fields throw an exception, which is logged, and an empty string
        /// is returned. An empty input also gives "".
        /// </summary>
        private string MakeDispacherConditionEXTERNALPROCESS(string pszParameters)
        {
            // A new builder per call. An empty parameter string leaves it empty, and that empty
            // text is returned.
            StringBuilder sbMake = new StringBuilder();
            string[] aszParameters;
            // Only an empty string skips the build. A non-empty value with fewer than 11 fields
            // reaches the indexing below and fails there.
            if (pszParameters != "")
            {
                // Field 9 is never read. Field 10 is the subprocess id, and field 8 is the
                // activity id.
                aszParameters = pszParameters.Split('|');
                try
                {
                    // All parts are appended inside the try, so a failure part way through returns
                    // an empty string rather than a partial condition.
                    sbMake.Append("<DispatcherCondition>");
                    // This condition uses ConditionId 2, while the other dispatcher builders use
                    // 1.
                    sbMake.Append("<ConditionId>2</ConditionId>");
                    sbMake.Append("<Description><Languages>" +
                                                "\r\n\t\t\t\t\t\t\t\t\t\t\t<Language>" +
                                                "\r\n\t\t\t\t\t\t\t\t\t\t\t\t<LanguageId><![CDATA[Spanish]]></LanguageId>" +
                                                "\r\n\t\t\t\t\t\t\t\t\t\t\t\t<Description><![CDATA[Cond. 1]]></Description>" +
                                                "\r\n\t\t\t\t\t\t\t\t\t\t\t\t<Default>1</Default>" +
                                                "\r\n\t\t\t\t\t\t\t\t\t\t\t</Language>" +
                                                "\r\n\t\t\t\t\t\t\t\t\t\t\t<Language>" +
                                                "\r\n\t\t\t\t\t\t\t\t\t\t\t\t<LanguageId><![CDATA[English]]></LanguageId>" +
                                                "\r\n\t\t\t\t\t\t\t\t\t\t\t\t<Description><![CDATA[Cond. 1]]></Description>" +
                                                "\r\n\t\t\t\t\t\t\t\t\t\t\t\t<Default>0</Default>" +
                                                "\r\n\t\t\t\t\t\t\t\t\t\t\t</Language>\t\t\t\t\t\t\t\t\t\t\t\r\n\t\t\t\t\t\t\t\t\t\t</Languages></Description>");
                    sbMake.Append("<EvalCode Language=\"VBScript\">\r\n                                                 <![CDATA[Function EvalCondition\r\n\tEvalCondition=True\r\nEnd Function]]></EvalCode>");
                    sbMake.Append("<Dispatchers><Dispatcher>");
                    sbMake.Append("<DispatcherType><![CDATA[RBT]]></DispatcherType>");
                    // The EXTERNALPROCESS interface marks the dispatcher as a call to another
                    // process.
                    sbMake.Append("<InterfaceType><![CDATA[EXTERNALPROCESS]]></InterfaceType>");
                    sbMake.Append("<DispatcherId>1</DispatcherId>");
                    sbMake.Append("<Description><![CDATA[External Process - Script]]></Description>");
                    // The script takes the address from field 0, the credentials and organization,
                    // unit and profile from fields 1 to 5, the process and version from 6 and 7,
                    // the activity from 8 and the subprocess from 10, and reads the running
                    // instance's process ids. It builds a ReturnData attribute through
                    // SetAttributes and calls ActivityEnd on the remote engine. A fresh Guid in
                    // "N" format (32 hex digits) is inserted each time, so each conversion yields
                    // a different script.
                    sbMake.Append("<FreeDefinition>" +
                        "\r\n                               <RobotScript>" +
                        "\r\n                                <Script>" +
                        "\r\n                            \t        <Language><![CDATA[VBScript]]></Language>" +
                        "\r\n                            \t\t\t<EvalCode><![CDATA[Sub Main()\r\n\r\n' Objects\r\nDim objEP               'As RbtExtProcess.Engine" +
                        "\r\nDim objJalrevikOBPI       'As JalrevikOBPI.Engine\r\n\r\n' Dispatcher Wizard Data\r\nDim strWsdlUrl          'As String               ' Url Soap Port" +
                        "\r\nDim strUsrId            'As String               ' User Id\r\nDim strUsrPwd           'As String               ' User Pwd" +
                        "\r\nDim strOrgId            'As String               ' Organization Id\r\nDim strUOId             'As String               ' UO Id" +
                        "\r\nDim strPrfId            'As String               ' Profile Id\r\nDim lngPngId            'As Long                 ' Business Process Id" +
                        "\r\nDim lngVersionId        'As Long                 ' Version Id\r\nDim lngSubProId         'As Long                 ' SubProcess Id" +
                        "\r\nDim lngActId            'As Long                 ' Activity Id\r\nDim lngTrxId            'As Long                 ' Transacction Id" +
                        "\r\n\r\n' Optional Data\r\nDim oNodePkg            'As MSXML2.IXMLDOMNode   ' Package Node\r\nDim lngPkgId            'As Long                 ' Package Id" +
                        "\r\nDim strLanguageId       'As String               ' Language Id\r\n\r\n' Trace Data\r\nDim blnTraceGraphicShow 'As Boolean              ' Shows Graphical Trace" +
                        "\r\nDim blnTraceTextShow    'As Boolean              ' Shows Text Trace\r\nDim lngExpiresNumber    'As Long" +
                        "\r\nDim strExpiresInterval  'As String\r\n\r\n' SOAP Proxy Settings\r\nDim blnUseProxy         'As Boolean\r\nDim blnUseSSL           'As Boolean" +
                        "\r\nDim strProxyServer      'As String\r\nDim strProxyPort        'As String\r\nDim strProxyUser        'As String\r\nDim dblTimeOut          'As Double" +
                        "\r\n\r\n' datos del contexto\r\nDim strOrgIdDestino      ' As String              ' id de la organizacion\r\nDim strUoIdDestino       ' As String" +
                        "              ' id de la uo\r\nDim strPrfIdDestino     ' As String              ' id del Profile\r\nDim strUsrIdDestino     ' As String" +
                        "              ' id del usuario\r\n\r\nDim lngPngIdDestino      ' As Long                ' id del proceso de negocios destino" +
                        "\r\nDim lngVersionIdDestino  ' As Long                ' version del proceso de negocios destino" +
                        "\r\nDim lngSubProIdDestino   ' As Long                ' subproceso de la actividad seleccionada\r\nDim lngActIdDestino      ' As Long" +
                        "                ' id de la actividad seleccionada\r\n\r\nDim lngRetPngId      ' As Long                ' id del proceso de negocios destino" +
                        "\r\nDim lngRetVersionId  ' As Long                ' version del proceso de negocios destino" +
                        "\r\nDim lngRetSubProId   ' As Long                ' subproceso de la actividad seleccionada" +
                        "\r\nDim lngRetActId      ' As Long                ' id de la actividad seleccionada\r\n\r\n\r\nDim lngInsId      ' As Long" +
                        "                ' id de la instancia activa\r\nDim lngPngInsId   ' As Long                ' pnginsid de la instancia de origen\r\nDim strGuid ' As String\r\n" +
                        "\r\n  ' ---------------------------------------------------------------\r\n  ' Get TrxId\r\n  ' ---------------------------------------------------------------" +
                        "\r\n  lngTrxId = TrxId  \r\n  ' ---------------------------------------------------------------\r\n  ' Wizard Data" +
                        "\r\n  ' ---------------------------------------------------------------\r\n  strWsdlUrl = \"" + pszParameters.Split('|')[0] + "\"" +
                        "\r\n  strUsrId = \"" + pszParameters.Split('|')[1] + "\"" +
                        "\r\n  strUsrPwd = \"" + pszParameters.Split('|')[2] + "\"" +
                        "\r\n  strOrgId = \"" + pszParameters.Split('|')[3] + "\"" +
                        "\r\n  strUOId = \"" + pszParameters.Split('|')[4] + "\"" +
                        "\r\n  strPrfId = \"" + pszParameters.Split('|')[5] + "\"" +
                        "\r\n  lngPngId = " + pszParameters.Split('|')[6] + "\r\n  lngVersionId = " + pszParameters.Split('|')[7] +
                        "\r\n  lngSubProId = " + pszParameters.Split('|')[10] + "\r\n  lngActId = " + pszParameters.Split('|')[8] +
                        "\r\n  ' ---------------------------------------------------------------" +
                        "\r\n  ' ---------------------------------------------------------------" +
                        "\r\n  ' Trace Data\r\n  ' ---------------------------------------------------------------" +
                        "\r\n  blnTraceGraphicShow = Falso\r\n  blnTraceTextShow = Falso\r\n  lngExpiresNumber = 0" +
                        "\r\n  strExpiresInterval = \"\"\r\n  ' ---------------------------------------------------------------" +
                        "\r\n  'Carlos Ruiz Inicio" +
                        "\r\n\r\n  dim objJalrevikOBPIDestino\r\n  Set objJalrevikOBPIDestino = CreateObject(\"JalrevikOBPI.Engine\")" +
                        "\r\n  " +
                        "\r\n  lngRetPngId= objJalrevikOBPIDestino.AttributeGetValue(TrxId, \"PngId\")" +
                        "\r\n  lngRetVersionId = objJalrevikOBPIDestino.AttributeGetValue(TrxId, \"VersionId\")" +
                        "\r\n  lngRetSubProId = objJalrevikOBPIDestino.AttributeGetValue(TrxId, \"SubProId\")" +
                        "\r\n  lngRetActId = objJalrevikOBPIDestino.AttributeGetValue(TrxId, \"ActId\")" +
                        "\r\n  " +
                        "\r\n  ' --------------------------------------------------------------------------" +
                        "\r\n  ' datos del proceso intero" +
                        "\r\n  ' --------------------------------------------------------------------------" +
                        "\r\n\r\n  lngPngIdDestino = " + pszParameters.Split('|')[6] +
                        "\r\n  lngVersionIdDestino = " + pszParameters.Split('|')[7] +
                        "\r\n  lngSubProIdDestino =" + pszParameters.Split('|')[10] +
                        "\r\n  lngActIdDestino = " + pszParameters.Split('|')[8] + "" +
                        "\r\n  'strGuid = \"3B275C86AEFE42D081B390B14DBA49EA\"  \r\n   strGuid = \"" +
                        Guid.NewGuid().ToString("N") + "\"  " +
                        "\r\n  " +
                        "\r\n  ' --------------------------------------------------------------------------" +
                        "\r\n  ' obtiene los datos de la instancia" +
                        "\r\n  ' --------------------------------------------------------------------------" +
                        "\r\n  lngInsId = objJalrevikOBPIDestino.AttributeGetValue(TrxId, \"InsId\")" +
                        "\r\n  lngPngInsId = objJalrevikOBPIDestino.AttributeGetValue(TrxId, \"PngInsId\")" +
                        "\r\n  " +
                        "\r\n  strUsrIdDestino = \"" + pszParameters.Split('|')[1] + "\"" +
                        "\r\n  strOrgIdDestino = \"" + pszParameters.Split('|')[3] + "\"" +
                        "\r\n  strUoIdDestino = \"" + pszParameters.Split('|')[4] + "\"" +
                        "\r\n  strPrfIdDestino = \"" + pszParameters.Split('|')[5] + "\"" +
                        "\r\n  " +
                        "\r\n  Set objJalrevikOBPI = CreateObject(\"JalrevikOBPI.Engine\")" +
                        "\r\n  Set oNodePkg = objJalrevikOBPI.PackageGetOne(lngTrxId)" +
                        "\r\n  strSetAttributes = \"\"" +
                        "\r\n  lngPkgId = 0" +
                        "\r\n  strLanguageId = \"\"" +
                        "\r\n  ' ---------------------------------------------------------------" +
                        "\r\n  ' ---------------------------------------------------------------" +
                        "\r\n  ' SOAP Proxy Settings" +
                        "\r\n  ' ---------------------------------------------------------------" +
                        "\r\n  blnUseProxy = Falso" +
                        "\r\n  blnUseSSL = Falso" +
                        "\r\n  strProxyServer = \"\"" +
                        "\r\n  strProxyPort = \"\"" +
                        "\r\n  strProxyUser = \"\"" +
                        "\r\n  strProxyPassword = \"\"" +
                        "\r\n  dblTimeOut = 0" +
                        "\r\n  ' ---------------------------------------------------------------  " +
                        "\r\n  strSetAttr = SetAttributes(lngRetPngId, lngRetVersionId, lngRetSubProId, lngRetActId, lngInsId, lngPngInsId, strGuid)" +
                        "\r\n  strSetAttributes = strSetAttr" +
                        "\r\n  ' ---------------------------------------------------------------" +
                        "\r\n  ' REMOTE End Activity" +
                        "\r\n  ' ---------------------------------------------------------------" +
                        "\r\n  Set objEP = CreateObject(\"RbtExtProcess.Engine\")" +
                        "\r\n  Call objEP.ActivityEnd(strWsdlUrl, strUsrId, strUsrPwd, strOrgId, strUOId, strPrfId, lngPngId, lngVersionId, _" +
                        "\r\n       lngSubProId, lngActId, oNodePkg, strSetAttributes, lngPkgId, strLanguageId, _" +
                        "\r\n       blnUseProxy, blnUseSSL, strProxyServer, strProxyPort, strProxyUser, strProxyPassword, dblTimeOut, _" +
                        "\r\n       blnTraceGraphicShow, blnTraceTextShow, lngExpiresNumber, strExpiresInterval)" +
                        "\r\n  Set objEP = Nothing" +
                        "\r\n  ' ---------------------------------------------------------------" +
                        "\r\n  '- Garbage Collector" +
                        "\r\n  Set objEP = Nothing" +
                        "\r\n  Set objJalrevikOBPI = Nothing" +
                        "\r\n  Set oNodePkg = Nothing" +
                        "\r\n" +
                        "\r\nEnd Sub" +
                        "\r\n" +
                        "\r\nFunction ReturnNodeMake(plngPngId, plngVersionId, plngSubProId, plngActId, plngInsId, plngPngInsId, pstrGuid)" +
                        "\r\n" +
                        "\r\nDim oNode ' As MSXML2.IXMLDOMNode" +
                        "\r\nDim oNodeAttibutes' As MSXML2.IXMLDOMNode" +
                        "\r\nDim oNodeAttibute ' As MSXML2.IXMLDOMNode" +
                        "\r\n  " +
                        "\r\nSet oNode = oXml.xmlMakeElement(\"ReturnData\")" +
                        "\r\n" +
                        "\r\n  ' crea el nodo de xml" +
                        "\r\n  oXml.xmlMakeAndAddElement oNode, \"PngId\", plngPngId" +
                        "\r\n  oXml.xmlMakeAndAddElement oNode, \"VersionId\", plngVersionId" +
                        "\r\n  oXml.xmlMakeAndAddElement oNode, \"SubProId\", plngSubProId" +
                        "\r\n  oXml.xmlMakeAndAddElement oNode, \"ActId\", plngActId" +
                        "\r\n  oXml.xmlMakeAndAddElement oNode, \"InsId\", plngInsId" +
                        "\r\n  oXml.xmlMakeAndAddElement oNode, \"PngInsId\", plngPngInsId" +
                        "\r\n  oXml.xmlMakeAndAddElement oNode, \"Guid\", pstrGuid" +
                        "\r\n" +
                        "\r\n  Set oNodeAttibutes = oXml.xmlMakeAndAddElement(oNode, \"Attibutes\")" +
                        "\r\n" +
                        "\r\n  ' retorna el nodo" +
                        "\r\n  ReturnNodeMake = oNode.xml" +
                        "\r\n" +
                        "\r\n  '- Garbage Collector - 1 Object/s found/s (6/13/2003 9:31:29 AM)" +
                        "\r\n  Set oNode = Nothing" +
                        "\r\n" +
                        "\r\nEnd Function" +
                        "\r\n" +
                        "\r\n' ------------------------------------------------------------------" +
                        "\r\n' User         : Jalrevik Fabrica" +
                        "\r\n' Description  : Setea los atributos para el proceso interno de destino" +
                        "\r\n' ------------------------------------------------------------------" +
                        "\r\nFunction SetAttributes(plngPngId, plngVersionId, plngSubProId, plngActId, plngInsId, plngPngInsId, pstrGuid)" +
                        "\r\n" +
                        "\r\nDim strSetAttr     ' As String ' seteo de atributos" +
                        "\r\nDim strAtrValue    ' As String ' valor del atributo" +
                        "\r\nDim strAtrIdSource ' As String ' id del atributo de origen" +
                        "\r\nDim strAtrIdDest   ' As String ' id del atributo de destino" +
                        "\r\n" +
                        "\r\n  ' -----------------------------------------------" +
                        "\r\n  ' Datos para el retorno de la instancia al proceso de origen" +
                        "\r\n  ' -----------------------------------------------" +
                        "\r\n  strAtrValue = ReturnNodeMake(plngPngId, plngVersionId, plngSubProId, plngActId, plngInsId, plngPngInsId, pstrGuid)" +
                        "\r\n  strSetAttr = objJalrevikObpi.AttributeSetValueEx(\"ReturnData\", \"\", strSetAttr, strAtrValue, \"\")" +
                        "\r\n  ' -----------------------------------------------" +
                        "\r\n" +
                        "\r\n  ' retorna los atributos a setear" +
                        "\r\n  SetAttributes = strSetAttr" +
                        "\r\n" +
                        "\r\nEnd Function" +
                        "\r\n" +
                        "\r\n" +
                        "\r\n" +
                        "\r\n]]></EvalCode>\r\n                                </Script>" +
                        "<Functions></Functions>\r\n                               </RobotScript></FreeDefinition>");
                    sbMake.Append("<ExtraProperties>" +
                                                "\r\n\t\t\t\t\t\t\t\t<ExecutionEngine><![CDATA[]]></ExecutionEngine>" +
                                                "\r\n\t\t\t\t\t\t\t </ExtraProperties>");
                    sbMake.Append("</Dispatcher></Dispatchers>");
                    sbMake.Append("</DispatcherCondition>");

                }
                catch (Exception oError)
                {
                    // Fewer than 11 fields raise an IndexOutOfRangeException, which is logged. An
                    // empty string is then returned, even though the builder already holds the
                    // opening parts.
                    oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.Parser", "PetriParser", "MakeDispacherConditionEXTERNALPROCESS", szLogMessage + " " + oError.Message);
                    return "";
                }
            }
            else
            {
                sbMake.Append("");
            }
            // Returns the finished dispatcher condition, or an empty string when the input was
            // empty.
            return sbMake.ToString();
        }
        #endregion

    }
}
