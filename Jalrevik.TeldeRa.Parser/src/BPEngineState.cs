/*
 * Builds the State and SubProcess blocks of a process definition from values set beforehand on the
 * Stt_ and Spro_ properties. Two methods append those blocks, as reparsed markup, to the States
 * and SubProcesses sections of a definition document passed in by the caller. They differ only in
 * which flag value adds the subprocess. SetPetriActivitiesRelations then links an element number
 * into the neighbouring activities, found by the Guids listed in a node's nextId and previousId
 * attributes. The two Get*Node methods return detached clones instead of touching a definition.
 * Every method swallows exceptions, so a definition may come back partly modified.
 */
using System;
using System.Xml;

namespace Jalrevik.TeldeRa.Parser
{

	/// <summary>
	/// Carries one state and the subprocess that may accompany it, and appends their XML blocks
	/// into a process definition document passed in by the caller.
	/// </summary>
	public class BPEngineState
	{
		/// <summary>
		/// Every int field starts at 0 and every string at an empty string. A method called before
		/// any property is set still fills each element, with "0" for the ids and empty content
		/// elsewhere, apart from the simulation and language defaults.
		/// </summary>
		int m_PetriCountElements = 0;
		int m_StateSubProId = 0;
		int m_StateSttId = 0;
		string m_StateConditions = "";
		string m_StateExtendedPropertiesGroups = "";
		string m_StateDescription = "";
		string m_StateSimulation = "";
		string m_StateSttType = "";
		string m_StateGuid = "";
		/// <summary>
		/// The Spro_ fields feed only the SubProcess block and the Stt_ fields only the State
		/// block, so one instance can describe a state and its subprocess at the same time.
		/// </summary>
		int m_SproSubProId = 0;
		string m_SproActivities = "";
		string m_SproStates = "";
		string m_SproExtendedPropertiesGroups = "";
		string m_SproSubProcessStateId = "";
		string m_SproDescription = "";
		string m_SubProGuid = "";




        public int PetriCountElements
        {
            get
            {
                return m_PetriCountElements;
            }
            set
            {
                m_PetriCountElements = value;
            }
        }

        /// <summary>
        /// Written with ToString into the SubProId element of the State block, beside the state's
        /// own SttId.
        /// </summary>
        public int Stt_SubProId
        {
            get
            {
                return m_StateSubProId;
            }
            set
            {
                m_StateSubProId = value;
            }
        }
        public int Stt_SttId
        {
            get
            {
                return m_StateSttId;
            }
            set
            {
                m_StateSttId = value;
            }
        }
        public string Stt_Conditions
        {
            get
            {
                return m_StateConditions;
            }
            set
            {
                m_StateConditions = value;
            }
        }
        public string Stt_ExtendedPropertiesGroups
        {
            get
            {
                return m_StateExtendedPropertiesGroups;
            }
            set
            {
                m_StateExtendedPropertiesGroups = value;
            }
        }
        public string Stt_Description
        {
            get
            {
                return m_StateDescription;
            }
            set
            {
                m_StateDescription = value;
            }
        }
        public string Stt_Simulation
        {
            get
            {
                return m_StateSimulation;
            }
            set
            {
                m_StateSimulation = value;
            }
        }
        public string Stt_SttType
        {
            get
            {
                return m_StateSttType;
            }
            set
            {
                m_StateSttType = value;
            }
        }
        public string Stt_SttGuid
        {
            get
            {
                return m_StateGuid;
            }
            set
            {
                m_StateGuid = value;
            }
        }

        public int Spro_SubProId
        {
            get
            {
                return m_SproSubProId;
            }
            set
            {
                m_SproSubProId = value;
            }
        }
        /// <summary>
        /// Spro_Activities and Spro_States are set as InnerXml, so each must be a well-formed
        /// fragment, or empty, or the subprocess part of the calling method fails.
        /// </summary>
        public string Spro_Activities
        {
            get
            {
                return m_SproActivities;
            }
            set
            {
                m_SproActivities = value;
            }
        }
        public string Spro_States
        {
            get
            {
                return m_SproStates;
            }
            set
            {
                m_SproStates = value;
            }
        }
        public string Spro_ExtendedPropertiesGroups
        {
            get
            {
                return m_SproExtendedPropertiesGroups;
            }
            set
            {
                m_SproExtendedPropertiesGroups = value;
            }
        }
        public string Spro_SubProcessStateId
        {
            get
            {
                return m_SproSubProcessStateId;
            }
            set
            {
                m_SproSubProcessStateId = value;
            }
        }
        /// <summary>
        /// Expected to hold Language elements without their Languages wrapper. The builders add the
        /// wrapper, and treat an empty value or exactly "&lt;Languages/&gt;" as a request for the
        /// two default languages.
        /// </summary>
        public string Spro_Description
        {
            get
            {
                return m_SproDescription;
            }
            set
            {
                m_SproDescription = value;
            }
        }
        public string Spro_Guid
        {
            get
            {
                return m_SubProGuid;
            }
            set
            {
                m_SubProGuid = value;
            }
        }

         


		/// <summary>
        /// Añade el bloque XML correspondiente a un estado al XML enviado como parámetro amb la línia del procés del PETRI
		/// </summary>
        public XmlDocument GetPetriStateSubProcessNode(XmlNode oNodeElementoCiclo, XmlDocument oXmlDocPetriDefinition, int piPetriElemento, string szSttType, int piCreateSubprocess)  
		{
            // Both working documents are scratch space; only their OuterXml text reaches the
            // caller's definition, never the nodes themselves.
            XmlDocument oXmlDocPetriState = new XmlDocument();
			XmlDocument oXmlDocPetriSubProcess = new XmlDocument(); //esto lo metemos en el XML antes de la Línea de Proceso
			// Created up front but used only when the subprocess description has to be defaulted.
			BPEngineLanguage oXmlLanguage = new BPEngineLanguage();

			try
			{
                // The template keeps every child element so the SelectSingleNode calls below never
                // return null.
                oXmlDocPetriState.LoadXml("<State><SubProId></SubProId><SttId></SttId><Conditions></Conditions><ExtendedPropertiesGroups>\r\n                                          </ExtendedPropertiesGroups><Description></Description><Simulation></Simulation><Guid></Guid><SttType></SttType></State>");
                // The ids go in as decimal text, so a state left with the default 0 renders as
                // SttId 0.
                oXmlDocPetriState.SelectSingleNode("//SubProId").InnerText = Stt_SubProId.ToString();
                oXmlDocPetriState.SelectSingleNode("//SttId").InnerText = Stt_SttId.ToString();
                // Conditions and Description take InnerXml, so those values must be well-formed
                // XML fragments or the whole method falls into the catch.
                oXmlDocPetriState.SelectSingleNode("//Conditions").InnerXml = Stt_Conditions;
                // InnerText escapes any markup in this value; the Replace calls on the append line
                // turn "&lt;" and "&gt;" back into real tags, while a bare "&" stays escaped as
                // "&amp;".
                oXmlDocPetriState.SelectSingleNode("//ExtendedPropertiesGroups").InnerText = Stt_ExtendedPropertiesGroups;
                oXmlDocPetriState.SelectSingleNode("//Description").InnerXml = Stt_Description;

                // An empty Stt_Simulation gets a default capacity and cost block: quantity 0.0,
                // load 100, cost 0.0, unit time 0.
                if (Stt_Simulation != "")
                {
                    // A non-empty value replaces the Simulation content completely, so it must
                    // carry its own Capacity and Cost elements if they are wanted.
                    oXmlDocPetriState.SelectSingleNode("State/Simulation").InnerXml = Stt_Simulation;
                }
                else
                {
                    oXmlDocPetriState.SelectSingleNode("State/Simulation").InnerXml = "<Capacity>\r\n\t\t\t\t\t\t\t                                                    <Quantity xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0.0</Quantity>\r\n\t\t\t\t\t\t\t                                                    <Load xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">100</Load>\r\n\t\t\t\t\t\t                                                    </Capacity>\r\n\t\t\t\t\t\t                                                    <Cost>\r\n\t\t\t\t\t\t\t                                                    <Value xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0.0</Value>\r\n\t\t\t\t\t\t\t                                                    <UnitTime>0</UnitTime>\r\n\t\t\t\t\t\t                                                    </Cost>";
                }

                // Guid is the value SetPetriActivitiesRelations matches on in Activity elements,
                // so it should match the Guid the designer uses in its link attributes.
                oXmlDocPetriState.SelectSingleNode("//Guid").InnerText = Stt_SttGuid;
                oXmlDocPetriState.SelectSingleNode("//SttType").InnerText = Stt_SttType;

                // Appending through InnerXml += reparses the whole States section each call, so
                // malformed content from earlier appends makes every later append fail.
                oXmlDocPetriDefinition.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States").InnerXml += oXmlDocPetriState.OuterXml.Replace("&lt;", "<").Replace("&gt;", ">");

				//Se comprueba antes la presencia del subproceso
				if (piCreateSubprocess == 0)
				{
                    // The subprocess block is built only when the flag is 0. By this point the
                    // State block is already in the definition, so a failure from here on leaves a
                    // State without its SubProcess.
                    oXmlDocPetriSubProcess.LoadXml("<SubProcess><SubProId></SubProId><Activities></Activities><States></States><ExtendedPropertiesGroups>\r\n                                          </ExtendedPropertiesGroups><SubProcessStateId></SubProcessStateId><Description></Description><Guid></Guid></SubProcess>");
                    oXmlDocPetriSubProcess.SelectSingleNode("//SubProId").InnerText = Spro_SubProId.ToString();
                    // InnerXml here, unlike ExtendedPropertiesGroups and SubProcessStateId below,
                    // which take their values as text.
                    oXmlDocPetriSubProcess.SelectSingleNode("//Activities").InnerXml = Spro_Activities;
                    oXmlDocPetriSubProcess.SelectSingleNode("//States").InnerXml = Spro_States;
                    oXmlDocPetriSubProcess.SelectSingleNode("//ExtendedPropertiesGroups").InnerText = Spro_ExtendedPropertiesGroups;
                    oXmlDocPetriSubProcess.SelectSingleNode("//SubProcessStateId").InnerText = Spro_SubProcessStateId;

                    //Valores por defecto
                    if ((Spro_Description == "") || (Spro_Description == "<Languages/>"))
                    {
                        // Defaults: a Spanish entry with Default 1 comes first and an English
                        // entry with Default 0 second, both with the description "OR".
                        oXmlLanguage.Petri_LanguageId = "Spanish";
                        oXmlLanguage.Petri_Description = "OR";
                        oXmlLanguage.Petri_Default = 1;
                        // This assigns the property itself, so the generated list stays on the
                        // object; a later call on the same instance finds a non-empty value and
                        // reuses it instead of rebuilding the defaults.
                        Spro_Description = oXmlLanguage.GetPetriLanguagesNode().OuterXml.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;lt;", "<").Replace("&amp;gt;", ">");

                        oXmlLanguage.Petri_LanguageId = "English";
                        oXmlLanguage.Petri_Description = "OR";
                        oXmlLanguage.Petri_Default = 0;
                        // The second entry is concatenated after the first, giving two sibling
                        // Language elements that the wrapper line below encloses.
                        Spro_Description += oXmlLanguage.GetPetriLanguagesNode().OuterXml.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;lt;", "<").Replace("&amp;gt;", ">");
                        oXmlLanguage = null;
                    }

                    // Spro_Description is a list of Language elements and gets its Languages
                    // wrapper added here.
                    oXmlDocPetriSubProcess.SelectSingleNode("//Description").InnerXml = "<Languages>" + Spro_Description + "</Languages>";
                    oXmlDocPetriSubProcess.SelectSingleNode("//Guid").InnerText = Spro_Guid;

					// Same unescape-and-reparse append as for States; anything malformed in the
					// subprocess text makes this assignment throw and lands in the catch.
					oXmlDocPetriDefinition.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses").InnerXml += oXmlDocPetriSubProcess.OuterXml.Replace("&lt;", "<").Replace("&gt;", ">");
				}
                
				// The returned document is the same instance the caller passed in, modified in
				// place; callers may ignore the return value.
				return oXmlDocPetriDefinition;
			}
            catch (Exception)
			{
				// Whatever was appended before the exception stays in the caller's document, so a
				// returned definition is no sign of success.
				return oXmlDocPetriDefinition;
			}
			finally
			{
                // Clearing the locals does not affect the returned definition, which belongs to
                // the caller.
                oXmlDocPetriState = null;
				oXmlDocPetriSubProcess = null;
				oXmlLanguage = null;
			}
		}


        /// <summary>
        /// Modifica el XML del Petri=Definición de manera que se añadan los estados y subprocesos del flujo nuevo en la sección
        /// del Petri correspondiente
        /// </summary>
        public XmlDocument SetPetriActivitiesRelations(XmlNode oNodeElementoCiclo, XmlDocument oXmlDocPetriDefinition, int piPetriElemento, int piIsState, string pszLastState)
        {
            XmlDocument dXmlDocPetriDefinition = new XmlDocument();
  
            // Link attributes hold elements separated by '^', each with fields separated by '|'.
            // Field 0 is the element type and field 2 its Guid.
            char[] separadorElementos = { '^' };
            char[] separadorCampos = { '|' };
            string[] szElementos;
            string[] szCampos;

            
            try
            {
                // From here both names point at the caller's document, so every edit below lands
                // directly in it and both return paths give back the same instance.
                dXmlDocPetriDefinition = oXmlDocPetriDefinition;

                // Revisar los enlaces consecutivos posteriores al flujo, si en los enlaces anexos se encuentra
                // el elemento de carga, lo añade
                if (oNodeElementoCiclo.Attributes["nextId"] != null)
                {
                    // Example: "activities|3|A1^states|4|S2" splits into two elements. Only the
                    // first is an activity, so only the Activity whose Guid is A1 is looked up;
                    // the states element is skipped.
                    szElementos = oNodeElementoCiclo.Attributes["nextId"].Value.ToString().Split(separadorElementos);

                    foreach (string szNextId in szElementos)
                    {
                        // An "activities" element with fewer than three fields makes szCampos[2]
                        // throw. That ends the whole method in the catch, skipping the remaining
                        // next links and all previous links.
                        szCampos = szNextId.Split(separadorCampos);

                        //Si el elemento es una actividad, busca la actividad correspondiente y añade al elemento de salida el índice del elemento correspondiente
                        if (szCampos[0] == "activities")
                        {
                            // A Guid containing a single quote breaks this XPath and lands in the
                            // catch.
                            if (oXmlDocPetriDefinition.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szCampos[2] + "']") != null)
                            {
                                // pszLastState is appended as text to PreStates of each following
                                // activity; repeated calls add it again, with no check for
                                // duplicates.
                                oXmlDocPetriDefinition.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szCampos[2] + "']/PreStates").InnerText += pszLastState;
                            }
                        }
                    }
                }
                    

                // Revisar los enlaces consecutivos anteriores al flujo, si en los enlaces anexos se encuentra
                // el elemento de carga, lo añade
                if (oNodeElementoCiclo.Attributes["previousId"] != null)
                {
                    // The same parsing as for nextId, but here the listed activities come before
                    // this element, so it is recorded among their following states or
                    // subprocesses.
                    szElementos = oNodeElementoCiclo.Attributes["previousId"].Value.ToString().Split(separadorElementos);

                    foreach (string szPreviousId in szElementos)
                    {
                        szCampos = szPreviousId.Split(separadorCampos);

                        //Si el elemento es una actividad, busca la actividad correspondiente y añade al elemento de salida el índice del elemento correspondiente
                        if (szCampos[0] == "activities")
                        {
                            // piIsState 1 records the element as a following State of the earlier
                            // activity; any other value records it as a following SubProcess.
                            if (piIsState == 1)
                            {
                                // The XPath requires a BPDefinition ancestor above
                                // JalrevikBPEngine. If the definition lacks it, no activity is
                                // found and no link is added, with no error.
                                if (oXmlDocPetriDefinition.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szCampos[2] + "']") != null)
                                {
                                    // Appended as InnerText, so this markup is stored escaped
                                    // inside PosStates and only becomes tags where the caller
                                    // later unescapes the document.
                                    oXmlDocPetriDefinition.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szCampos[2] + "']/PosStates").InnerText += "<State><SttId>" + piPetriElemento + "</SttId></State>";
                                }
                            }
                            else
                            {
                                if (oXmlDocPetriDefinition.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szCampos[2] + "']") != null)
                                {
                                    // Same escaped-text append as for PosStates. With
                                    // piPetriElemento 7 this adds the text
                                    // "<SubProcess><SubProId>7</SubProId></SubProcess>", and
                                    // calling again adds a second copy.
                                    oXmlDocPetriDefinition.SelectSingleNode("//BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + szCampos[2] + "']/PosSubProcesses").InnerText += "<SubProcess><SubProId>" + piPetriElemento + "</SubProId></SubProcess>";
                                }
                            }

                        }
                    }
                }

                // Returns the caller's document, because of the assignment at the top of the try.
                return dXmlDocPetriDefinition;
            }
            catch (Exception)
            {
                // On failure, links added before the exception remain in the document, since it is
                // modified in place.
                return oXmlDocPetriDefinition;
            }
            finally
            {
                // Nulls only the local reference; the document itself, already chosen as the
                // return value, is untouched.
                dXmlDocPetriDefinition = null;
            }
        }


		/// <summary>
        /// Añade el bloque XML correspondiente a un estado al XML enviado como parámetro amb la línia del procés del PETRI em cas de flujo AND
		/// </summary>
        public XmlDocument GetPetriStateSubProcessNodeFromAND(XmlNode oNodeElementoCiclo, XmlDocument oXmlDocPetriDefinition, int piPetriElemento, string szSttType, int piCreateSubprocess)
		{
            // The State part matches GetPetriStateSubProcessNode step for step; only the
            // subprocess condition differs.
            XmlDocument oXmlDocPetriState = new XmlDocument();
			XmlDocument oXmlDocPetriSubProcess = new XmlDocument(); //esto lo metemos en el XML antes de la Línea de Proceso
			BPEngineLanguage oXmlLanguage = new BPEngineLanguage();

			try
			{
                // Same State template and field order as the other builder, so both emit
                // identically shaped State blocks.
                oXmlDocPetriState.LoadXml("<State><SubProId></SubProId><SttId></SttId><Conditions></Conditions><ExtendedPropertiesGroups>\r\n                                          </ExtendedPropertiesGroups><Description></Description><Simulation></Simulation><Guid></Guid><SttType></SttType></State>");
                oXmlDocPetriState.SelectSingleNode("//SubProId").InnerText = Stt_SubProId.ToString();
                oXmlDocPetriState.SelectSingleNode("//SttId").InnerText = Stt_SttId.ToString();
                oXmlDocPetriState.SelectSingleNode("//Conditions").InnerXml = Stt_Conditions;
                oXmlDocPetriState.SelectSingleNode("//ExtendedPropertiesGroups").InnerText = Stt_ExtendedPropertiesGroups;
                oXmlDocPetriState.SelectSingleNode("//Description").InnerXml = Stt_Description;

                if (Stt_Simulation != "")
                {
                    oXmlDocPetriState.SelectSingleNode("State/Simulation").InnerXml = Stt_Simulation;
                }
                else
                {
                    oXmlDocPetriState.SelectSingleNode("State/Simulation").InnerXml = "<Capacity>\r\n\t\t\t\t\t\t\t                                                    <Quantity xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0.0</Quantity>\r\n\t\t\t\t\t\t\t                                                    <Load xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">100</Load>\r\n\t\t\t\t\t\t                                                    </Capacity>\r\n\t\t\t\t\t\t                                                    <Cost>\r\n\t\t\t\t\t\t\t                                                    <Value xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0.0</Value>\r\n\t\t\t\t\t\t\t                                                    <UnitTime>0</UnitTime>\r\n\t\t\t\t\t\t                                                    </Cost>";
                }

                oXmlDocPetriState.SelectSingleNode("//Guid").InnerText = Stt_SttGuid;
                oXmlDocPetriState.SelectSingleNode("//SttType").InnerText = Stt_SttType;

                // Appended before the subprocess check, so the State is present whether or not a
                // subprocess follows.
                oXmlDocPetriDefinition.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/States").InnerXml += oXmlDocPetriState.OuterXml.Replace("&lt;", "<").Replace("&gt;", ">");
                    


				//Se comprueba antes la presencia del subproceso
				if (piCreateSubprocess == 1)
				{

                    // Here the subprocess is built when the flag is 1, the opposite of the value
                    // GetPetriStateSubProcessNode tests for, so the same flag value gives
                    // different results in the two methods.
                    oXmlDocPetriSubProcess.LoadXml("<SubProcess><SubProId></SubProId><Activities></Activities><States></States><ExtendedPropertiesGroups>\r\n                                          </ExtendedPropertiesGroups><SubProcessStateId></SubProcessStateId><Description></Description><Guid></Guid></SubProcess>");
                    oXmlDocPetriSubProcess.SelectSingleNode("//SubProId").InnerText = Spro_SubProId.ToString();
                    oXmlDocPetriSubProcess.SelectSingleNode("//Activities").InnerXml = Spro_Activities;
                    oXmlDocPetriSubProcess.SelectSingleNode("//States").InnerXml = Spro_States;
                    oXmlDocPetriSubProcess.SelectSingleNode("//ExtendedPropertiesGroups").InnerText = Spro_ExtendedPropertiesGroups;
                    oXmlDocPetriSubProcess.SelectSingleNode("//SubProcessStateId").InnerText = Spro_SubProcessStateId;

                    //Valores por defecto
                    if ((Spro_Description == "") || (Spro_Description == "<Languages/>"))
                    {
                        oXmlLanguage.Petri_LanguageId = "Spanish";
                        oXmlLanguage.Petri_Description = "OR";
                        oXmlLanguage.Petri_Default = 1;
                        // As in the other builder, the defaults are written back into
                        // Spro_Description and persist on the instance.
                        Spro_Description = oXmlLanguage.GetPetriLanguagesNode().OuterXml.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;lt;", "<").Replace("&amp;gt;", ">");

                        oXmlLanguage.Petri_LanguageId = "English";
                        oXmlLanguage.Petri_Description = "OR";
                        oXmlLanguage.Petri_Default = 0;
                        Spro_Description += oXmlLanguage.GetPetriLanguagesNode().OuterXml.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;lt;", "<").Replace("&amp;gt;", ">");
                        oXmlLanguage = null;
                    }

                    oXmlDocPetriSubProcess.SelectSingleNode("//Description").InnerXml = "<Languages>" + Spro_Description + "</Languages>";
                    oXmlDocPetriSubProcess.SelectSingleNode("//Guid").InnerText = Spro_Guid;

                    // The SubProcess text is reparsed together with the existing SubProcesses
                    // content; a failure leaves the State above already appended.
                    oXmlDocPetriDefinition.SelectSingleNode("//JalrevikBPEngine/BusinessProcess/SubProcesses").InnerXml += oXmlDocPetriSubProcess.OuterXml.Replace("&lt;", "<").Replace("&gt;", ">");

                }

				return oXmlDocPetriDefinition;
			}
            catch (Exception)
			{
				return oXmlDocPetriDefinition;
			}
			finally
			{
                oXmlDocPetriState = null;
				oXmlDocPetriSubProcess = null;
				oXmlLanguage = null;
			}
		}



		/// <summary>
		/// Obtiene el nodo XML de un estado para el PETRI
		/// </summary>
		public XmlNode GetPetriStateNode()  
		{
            // Builds the same State content as the builders but returns it as a node instead of
            // appending it to a definition.
            XmlDocument oXmlDocPetriState = new XmlDocument();

			try 
			{
                // Self-closing elements replace the open/close template of the builders; the
                // element order is the same.
                oXmlDocPetriState.LoadXml("<State><SubProId/><SttId/><Conditions/><ExtendedPropertiesGroups/>\r\n                                          <Description/><Simulation/><Guid/><SttType/></State>");                
                oXmlDocPetriState.SelectSingleNode("//SubProId").InnerText = Stt_SubProId.ToString();
                oXmlDocPetriState.SelectSingleNode("//SttId").InnerText = Stt_SttId.ToString();
                // Conditions and Description again take InnerXml, so malformed values send the
                // method to the catch with the node partly filled.
                oXmlDocPetriState.SelectSingleNode("//Conditions").InnerXml = Stt_Conditions;
                oXmlDocPetriState.SelectSingleNode("//ExtendedPropertiesGroups").InnerText = Stt_ExtendedPropertiesGroups;
                oXmlDocPetriState.SelectSingleNode("//Description").InnerXml = Stt_Description;

                if (Stt_Simulation != "")
                {
                    oXmlDocPetriState.SelectSingleNode("State/Simulation").InnerXml = Stt_Simulation;
                }
                else
                {
                    // Same default capacity and cost block as the builders use when no simulation
                    // is given.
                    oXmlDocPetriState.SelectSingleNode("State/Simulation").InnerXml = "<Capacity>\r\n\t\t\t\t\t\t\t                                                    <Quantity xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0.0</Quantity>\r\n\t\t\t\t\t\t\t                                                    <Load xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">100</Load>\r\n\t\t\t\t\t\t                                                    </Capacity>\r\n\t\t\t\t\t\t                                                    <Cost>\r\n\t\t\t\t\t\t\t                                                    <Value xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0.0</Value>\r\n\t\t\t\t\t\t\t                                                    <UnitTime>0</UnitTime>\r\n\t\t\t\t\t\t                                                    </Cost>";
                }

                oXmlDocPetriState.SelectSingleNode("//Guid").InnerText = Stt_SttGuid;
                oXmlDocPetriState.SelectSingleNode("//SttType").InnerText = Stt_SttType;

				// Clone is a deep copy whose OwnerDocument is this local document, so a caller
				// must import it with ImportNode before appending it to another document.
				return oXmlDocPetriState.SelectSingleNode("//State").Clone();
			}
            catch (Exception)
			{
                // If filling fails the partly filled node is still returned; if the template
                // itself failed to load, this line throws out of the method.
                return oXmlDocPetriState.SelectSingleNode("//State").Clone();
			}
			finally
			{
                oXmlDocPetriState = null;
			}
		}


		/// <summary>
		/// Obtiene el nodo XML de un subproceso para el PETRI
		/// </summary>
		public XmlNode GetPetriSubProcessNode()  
		{
			// Unlike the builders, the language helper is created only inside the default branch.
			XmlDocument oXmlDocSubProcess = new XmlDocument();
			BPEngineLanguage oXmlLanguage;

			try 
			{
                // Same child order as the builders' SubProcess template, in self-closing form.
                oXmlDocSubProcess.LoadXml("<SubProcess><SubProId/><Activities/><States/><ExtendedPropertiesGroups/>\r\n                                          <SubProcessStateId/><Description/><Guid/></SubProcess>");                
                // SubProId is written as decimal text, 0 when unset.
                oXmlDocSubProcess.SelectSingleNode("//SubProId").InnerText = Spro_SubProId.ToString();
                oXmlDocSubProcess.SelectSingleNode("//Activities").InnerXml = Spro_Activities;
                oXmlDocSubProcess.SelectSingleNode("//States").InnerXml = Spro_States;
                oXmlDocSubProcess.SelectSingleNode("//ExtendedPropertiesGroups").InnerText = Spro_ExtendedPropertiesGroups;
                oXmlDocSubProcess.SelectSingleNode("//SubProcessStateId").InnerText = Spro_SubProcessStateId;

                //Valores por defecto
                if ((Spro_Description == "") || (Spro_Description == "<Languages/>"))
                {
                    // The defaults are built only for an empty value or exactly "<Languages/>";
                    // any other text, even whitespace, is used as it is.
                    oXmlLanguage = new BPEngineLanguage();
                    oXmlLanguage.Petri_LanguageId = "Spanish";
                    oXmlLanguage.Petri_Description = "OR";
                    oXmlLanguage.Petri_Default = 1;
                    // Overwrites the Spro_Description property, so the default list persists on
                    // the instance for later calls.
                    Spro_Description = oXmlLanguage.GetPetriLanguagesNode().OuterXml.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;lt;", "<").Replace("&amp;gt;", ">");

                    oXmlLanguage.Petri_LanguageId = "English";
                    oXmlLanguage.Petri_Description = "OR";
                    oXmlLanguage.Petri_Default = 0;
                    Spro_Description += oXmlLanguage.GetPetriLanguagesNode().OuterXml.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;lt;", "<").Replace("&amp;gt;", ">");
                    oXmlLanguage = null;
                }

                // The wrapper is added here, so a Spro_Description that already contains a
                // Languages element ends up nested inside a second one.
                oXmlDocSubProcess.SelectSingleNode("//Description").InnerXml = "<Languages>" + Spro_Description + "</Languages>";
                oXmlDocSubProcess.SelectSingleNode("//Guid").InnerText = Spro_Guid;
				// Returns a deep copy detached from the local document's tree; later changes to
				// this instance's properties do not alter a node already returned.
				return oXmlDocSubProcess.SelectSingleNode("//SubProcess").Clone();
			}
            catch (Exception)
			{
                // After a successful LoadXml this returns whatever was filled before the
                // exception, for example an empty Description; if the template itself failed to
                // load, this line throws out of the method.
                return oXmlDocSubProcess.SelectSingleNode("//SubProcess").Clone();
			}
			finally
			{
                oXmlDocSubProcess = null;
			}
		}
	}
}
