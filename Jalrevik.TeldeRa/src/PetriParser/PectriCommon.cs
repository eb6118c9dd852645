/*
 * Turns multilingual description and documentation XML into Spanish and English language entries,
 * converts objects to and from XML strings with XmlSerializer, prepares a BPDefinition graph by
 * nulling identifying fields, and finds the highest numeric id in a BusinessProcess. The two
 * language parsers are independent copies of the same logic: both load the text into an
 * XmlDocument, try three element layouts per language in a fixed order, and fall back to an empty
 * entry. Spanish is always added before English, so callers get exactly two entries in that order.
 * None of the methods keeps state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Xml;

namespace Jalrevik.TeldeRa.PetriParser
{
    /// <summary>
    /// Stateless helpers; every member is static and works only on its arguments.
    /// </summary>
    public static class PectriCommon
    {
        /// <summary>
        /// Carga un nodo de descripción a partir de una descripción pasada como parámetro.
        /// Este nodo es único y completamente parseado.
        /// </summary>
        /// <param name="pActivityDescription"></param>
        /// <returns></returns>
        public static Description GetDescriptionNode(string pActivityDescription, string pActivityName)
        {
            // The returned Description always holds exactly two LanguagesLanguage entries, Spanish
            // first, unless LoadXml or a Default parse throws first.
            Description _Description = new Description();
            _Description.Languages = new Languages();
            List<LanguagesLanguage> _Languages = new List<LanguagesLanguage>();

            // With no description text, the activity name stands in for both languages, with
            // Spanish marked as the default (1) and English as 0.
            if (string.IsNullOrEmpty(pActivityDescription))
            {
                _Languages.Add(new LanguagesLanguage { Default = 1, DescriptionByString = pActivityName, LanguageIdByString = "Spanish" });
                _Languages.Add(new LanguagesLanguage { Default = 0, DescriptionByString = pActivityName, LanguageIdByString = "English" });
            }
            else
            {
                // LoadXml throws XmlException on malformed text, so a non-empty description must
                // be well-formed XML, such as the wrapped Description/Languages string the shape
                // click handlers store.
                XmlDocument _XmlDescription = new XmlDocument();
                _XmlDescription.LoadXml(pActivityDescription);

                //Parseo de la descripción en caso de que tenga una configuración
                //correcta de lenguajes.
                //Verificación del idioma Español.
                if (_XmlDescription.SelectSingleNode("//Languages/Language[LanguageId = 'Spanish']") != null)
                {
                    // First layout: a Language element under Languages, keyed by a LanguageId
                    // child. The matched element must also have a Default child holding an
                    // integer, otherwise the parse throws. For example, Language with LanguageId
                    // Spanish, Default 1 and Description Hola yields (1, "Hola", Spanish).
                    _Languages.Add(new LanguagesLanguage
                    {
                        Default = long.Parse(_XmlDescription.SelectSingleNode("//Languages/Language[LanguageId = 'Spanish']/Default").InnerText),
                        DescriptionByString = _XmlDescription.SelectSingleNode("//Languages/Language[LanguageId='Spanish']/Description").InnerText,
                        LanguageIdByString ="Spanish"
                    });
                }
                else if (_XmlDescription.SelectSingleNode("//Languages/Language[IdLanguage = 'Spanish']") != null)
                {
                    // Second layout has the same shape as the first, except that the key child is
                    // named IdLanguage instead of LanguageId.
                    _Languages.Add(new LanguagesLanguage
                    {
                        Default = long.Parse(_XmlDescription.SelectSingleNode("//Languages/Language[IdLanguage = 'Spanish']/Default").InnerText),
                        DescriptionByString = _XmlDescription.SelectSingleNode("//Languages/Language[IdLanguage='Spanish']/Description").InnerText,
                        LanguageIdByString="Spanish"
                    });
                }
                else if (_XmlDescription.SelectSingleNode("//Language[Id = 'Spanish']") != null)
                {
                    // Third layout: a Language keyed by an Id child, matched anywhere in the
                    // document even without a Languages parent. It carries no Default child, so
                    // Spanish is forced to default 1.
                    _Languages.Add(new LanguagesLanguage
                    {
                        Default = 1,
                        DescriptionByString = _XmlDescription.SelectSingleNode("//Language[Id='Spanish']/Description").InnerText,
                        LanguageIdByString="Spanish"                        
                    });
                }
                else
                {
                    // Spanish is not found in any layout, so the entry is kept with empty text
                    // rather than omitted, which keeps the two-entry shape.
                    _Languages.Add(new LanguagesLanguage
                    {
                        Default = 1,
                        DescriptionByString = "",
                        LanguageIdByString = "Spanish"
                    });
                }

                //Verificación del idioma Ingles.
                if (_XmlDescription.SelectSingleNode("//Languages/Language[LanguageId = 'English']") != null)
                {
                    // The English chain repeats the three layouts in the same order and is
                    // evaluated independently of which Spanish layout matched. A document may
                    // therefore mix layouts across the two languages.
                    _Languages.Add(new LanguagesLanguage
                    {
                        Default = long.Parse(_XmlDescription.SelectSingleNode("//Languages/Language[LanguageId='English']/Default").InnerText),
                        DescriptionByString = _XmlDescription.SelectSingleNode("//Languages/Language[LanguageId='English']/Description").InnerText,
                        LanguageIdByString="English"
                    });
                }
                else if (_XmlDescription.SelectSingleNode("//Languages/Language[IdLanguage = 'English']") != null)
                {
                    _Languages.Add(new LanguagesLanguage
                    {
                        Default = long.Parse(_XmlDescription.SelectSingleNode("//Languages/Language[IdLanguage='English']/Default").InnerText),
                        DescriptionByString = _XmlDescription.SelectSingleNode("//Languages/Language[IdLanguage='English']/Description").InnerText,
                        LanguageIdByString="English"
                    });
                }
                else if (_XmlDescription.SelectSingleNode("//Language[Id = 'English']") != null)
                {
                    // In the Id layout English is forced to default 0, mirroring the forced 1 for
                    // Spanish.
                    _Languages.Add(new LanguagesLanguage
                    {
                        Default = 0,
                        LanguageIdByString = "English",
                        DescriptionByString = _XmlDescription.SelectSingleNode("//Language[Id='English']/Description").InnerText
                    });
                }
                else
                {
                    // If the input only had Spanish, English ends up here with empty text and
                    // default 0. The result is then still two entries.
                    _Languages.Add(new LanguagesLanguage
                    {
                        Default = 0,
                        DescriptionByString = "",
                        LanguageIdByString="English"
                    });
                }
                _XmlDescription = null;
            }
            // The list becomes the array that the serializable Languages node exposes as its
            // Language member.
            _Description.Languages.Language = _Languages.ToArray();
            _Languages = null;
            return _Description;
        }
        /// <summary>
        /// Carga un nodo de documentación a partir de una descripción pasada como parámetro.
        /// Este nodo es único y completamente parseado.
        /// </summary>
        /// <param name="pDocumentation"></param>
        /// <returns></returns>
        public static List<LanguagesLanguage> GetDocumentationNode(string pDocumentation)
        {
            // Same parsing as GetDescriptionNode, but the result is returned as a bare list
            // instead of being wrapped in a Description.
            List<LanguagesLanguage> _Languages = new List<LanguagesLanguage>();

            // Unlike the description parser, empty documentation has no name to fall back on, so
            // both languages get empty text with the same 1/0 defaults.
            if (string.IsNullOrEmpty(pDocumentation))
            {
				_Languages.Add(new LanguagesLanguage { Default = 1, DescriptionByString = "", LanguageIdByString = "Spanish" });
                _Languages.Add(new LanguagesLanguage { Default = 0, DescriptionByString = "", LanguageIdByString = "English" });
            }
            else
            {
                // Malformed documentation text makes LoadXml throw, and the exception reaches the
                // caller.
                XmlDocument _XmlDescription = new XmlDocument();
                _XmlDescription.LoadXml(pDocumentation);

                //Parseo de la descripción en caso de que tenga una configuración
                //correcta de lenguajes.
                //Verificación del idioma Español.
                if (_XmlDescription.SelectSingleNode("//Languages/Language[LanguageId = 'Spanish']") != null)
                {
                    _Languages.Add(new LanguagesLanguage
                    {
                        Default = long.Parse(_XmlDescription.SelectSingleNode("//Languages/Language[LanguageId = 'Spanish']/Default").InnerText),
                        DescriptionByString = _XmlDescription.SelectSingleNode("//Languages/Language[LanguageId='Spanish']/Description").InnerText,
                        LanguageIdByString="Spanish"
                    });
                }
                else if (_XmlDescription.SelectSingleNode("//Languages/Language[IdLanguage = 'Spanish']") != null)
                {
                    _Languages.Add(new LanguagesLanguage
                    {
                        Default = long.Parse(_XmlDescription.SelectSingleNode("//Languages/Language[IdLanguage = 'Spanish']/Default").InnerText),
                        DescriptionByString = _XmlDescription.SelectSingleNode("//Languages/Language[IdLanguage='Spanish']/Description").InnerText,
                        LanguageIdByString="Spanish"
                    });
                }
                else if (_XmlDescription.SelectSingleNode("//Language[Id = 'Spanish']") != null)
                {
                    // Id layout: Default is fixed at 1 because this form has no Default child to
                    // read.
                    _Languages.Add(new LanguagesLanguage
                    {
                        Default = 1,
                        DescriptionByString = _XmlDescription.SelectSingleNode("//Language[Id='Spanish']/Description").InnerText,
                        LanguageIdByString="Spanish"
                    });
                }
                else
                {
                    _Languages.Add(new LanguagesLanguage
                    {
                        Default = 1,
                        DescriptionByString = "",
                        LanguageIdByString="Spanish"
                    });
                }

                //Verificación del idioma Ingles.
                if (_XmlDescription.SelectSingleNode("//Languages/Language[LanguageId = 'English']") != null)
                {
                    _Languages.Add(new LanguagesLanguage
                    {
                        Default = long.Parse(_XmlDescription.SelectSingleNode("//Languages/Language[LanguageId='English']/Default").InnerText),
                        DescriptionByString = _XmlDescription.SelectSingleNode("//Languages/Language[LanguageId='English']/Description").InnerText,
                        LanguageIdByString="English"
                    });
                }
                else if (_XmlDescription.SelectSingleNode("//Languages/Language[IdLanguage = 'English']") != null)
                {
                    _Languages.Add(new LanguagesLanguage
                    {
                        Default = long.Parse(_XmlDescription.SelectSingleNode("//Languages/Language[IdLanguage='English']/Default").InnerText),
                        DescriptionByString = _XmlDescription.SelectSingleNode("//Languages/Language[IdLanguage='English']/Description").InnerText,
                        LanguageIdByString="English"
                    });
                }
                else if (_XmlDescription.SelectSingleNode("//Language[Id = 'English']") != null)
                {
                    _Languages.Add(new LanguagesLanguage
                    {
                        Default = 0,
                        DescriptionByString = _XmlDescription.SelectSingleNode("//Language[Id='English']/Description").InnerText,
                        LanguageIdByString = "English"
                    });
                }
                else
                {
                    _Languages.Add(new LanguagesLanguage
                    {
                        Default = 0,
                        DescriptionByString = "",
                        LanguageIdByString="English"
                    });
                }

                _XmlDescription = null;
            }
            // The list always has two entries, Spanish at index 0 and English at index 1.
            return _Languages;
        }


        /// <summary>
        /// To Serialize from XML String and attain the desired object.
        /// </summary>
        /// <param name="poTypeToDeserialize"></param>
        /// <param name="poxmlString"></param>
        public static object DeSerializeFromXMLString(Type poTypeToDeserialize, string poxmlString)
        {
            // The string is encoded as UTF-8 bytes so XmlSerializer can read it as a stream. The
            // caller must cast the returned object to the requested type.
            byte[] xmlstrbuff = Encoding.UTF8.GetBytes(poxmlString);
            MemoryStream _XMLMemoryStream = new MemoryStream(xmlstrbuff);
            // The element names in the XML must match what XmlSerializer expects for
            // poTypeToDeserialize, or Deserialize throws InvalidOperationException.
            XmlSerializer _XmlSerializer = new XmlSerializer(poTypeToDeserialize);
            return _XmlSerializer.Deserialize(_XMLMemoryStream);
        }

        /// <summary>
        /// Serializa un objeto en un XML string.
        /// </summary>
        /// <param name="poObjectToSerialize"></param>
        public static string SerializeToXMLString(object poObjectToSerialize)
        {
            MemoryStream _XMLMemoryStream = new MemoryStream();
            // The serializer is built from the runtime type rather than a declared type, so
            // derived objects serialize with their own members. A null argument throws at GetType.
            XmlSerializer _XmlSerializer = new XmlSerializer(poObjectToSerialize.GetType());
            _XmlSerializer.Serialize(_XMLMemoryStream, poObjectToSerialize);            
            // The bytes written to the stream are decoded back as UTF-8 to produce the returned
            // string.
            return Encoding.UTF8.GetString(_XMLMemoryStream.ToArray());
        }

        /// <summary>
        /// Returns twelve fixed text fragments: the XML declaration, the xsi and xsd namespace
        /// declarations, an xsi string-type attribute, and eight guid-type attribute pairs numbered
        /// q1 to q8.
        /// </summary>
        public static string[] GetUnwantedTagsAndAttributes()
        {
            return (new String[]{                
                "<?xml version=\"1.0\"?>",
                " xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"",
                " xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"",
                "xsi:type=\"xsd:string\"" ,
                "xmlns:q1=\"http://microsoft.com/wsdl/types/\" xsi:type=\"q1:guid\"",
                "xmlns:q2=\"http://microsoft.com/wsdl/types/\" xsi:type=\"q2:guid\"",
                "xmlns:q3=\"http://microsoft.com/wsdl/types/\" xsi:type=\"q3:guid\"",
                "xmlns:q4=\"http://microsoft.com/wsdl/types/\" xsi:type=\"q4:guid\"",
                "xmlns:q5=\"http://microsoft.com/wsdl/types/\" xsi:type=\"q5:guid\"",
                "xmlns:q6=\"http://microsoft.com/wsdl/types/\" xsi:type=\"q6:guid\"",
                "xmlns:q7=\"http://microsoft.com/wsdl/types/\" xsi:type=\"q7:guid\"",
                "xmlns:q8=\"http://microsoft.com/wsdl/types/\" xsi:type=\"q8:guid\""                
            });
        }
        /// <summary>
        /// Walks activities, sub-processes and states and sets their identifying and linking fields
        /// to null. Only the inner arrays are null-checked: the Activities, SubProcesses and States
        /// containers must exist, and each State needs a Conditions array whose items each carry a
        /// NotifyEntity.
        /// </summary>
        public static void EraseUnwantedNodes(ref BPDefinition pBD)
        {
            //Activities
            if (pBD.JalrevikBPEngine.BusinessProcess.Activities.Activity != null)
            {
                // ToList copies the array into a list only so that ForEach with an anonymous
                // delegate can be used on it.
                pBD.JalrevikBPEngine.BusinessProcess.Activities.Activity.ToList().ForEach(delegate(Activity _Activity)
                {
                    // Clears the GUID plus the next-element, previous-id and state-guid links for
                    // each activity.
                    _Activity.GUID = null;
                    _Activity.NextElem = null;
                    _Activity.PreviousId = null; 
                    _Activity.GuidState = null;
                });
            }

            if (pBD.JalrevikBPEngine.BusinessProcess.SubProcesses.SubProcess != null)
            {
                pBD.JalrevikBPEngine.BusinessProcess.SubProcesses.SubProcess.ToList().ForEach(delegate(SubProcess _SubProcess)
                {
                    // For sub-processes, only the GUID is cleared.
                    _SubProcess.GUID = null;
                });
            }

            if (pBD.JalrevikBPEngine.BusinessProcess.States.State != null)
            {
                // For each state, clears the GUID and SttType, then the element guid and notified
                // activity guid of every one of its conditions.
                pBD.JalrevikBPEngine.BusinessProcess.States.State.ToList().ForEach(delegate(State _State)
                {
                    _State.GUID = null;
                    _State.SttType = null;

                    _State.Conditions.Condition.ToList().ForEach(delegate(Condition _Condition)
                    {
                        _Condition.ElementGuid = null;
                        _Condition.NotifyEntity.ActGuid = null;
                    });                    
                });
            }

        }

        /// <summary>
        /// Obtiene el mayor número de los id's en el nivel actual, entre los actId, subproId y SttId.
        /// </summary>
        /// <param name="oBusinessProcess"></param>
        /// <returns></returns>
        public static long GetLastIdElement(BusinessProcess oBusinessProcess)
        {
            //Se inicializa con cero para que por lo menos haya un elemento a guardar..
            long _LastId = 0;            
          
            //Se crea una lista de actividades y se guardan en la colección
            if (oBusinessProcess.Activities != null)
            {
                // Both the container and its array are checked, so a missing Activities, States or
                // SubProcesses section is skipped instead of throwing.
                if (oBusinessProcess.Activities.Activity != null)
                {
                    List<Activity> Atividades = oBusinessProcess.Activities.Activity.ToList();

                    Atividades.ForEach(delegate(Activity _Act)
                    {
                        // A strict greater-than keeps the first maximum found. Ties between kinds
                        // make no difference because only the value is returned.
                        if (_Act.ActId > _LastId)
                            _LastId = _Act.ActId;
                    });
                }
            }
            if (oBusinessProcess.States != null)
            {
                if (oBusinessProcess.States.State != null)
                {
                    List<State> Stts = oBusinessProcess.States.State.ToList();

                    Stts.ForEach(delegate(State _Stt)
                    {
                        if (_Stt.SttId > _LastId)
                            _LastId = _Stt.SttId;
                    });
                }
            }
            if (oBusinessProcess.SubProcesses != null)
            {
                if (oBusinessProcess.SubProcesses.SubProcess != null)
                {
                    List<SubProcess> SubProces = oBusinessProcess.SubProcesses.SubProcess.ToList();

                    SubProces.ForEach(delegate(SubProcess _SubPro)
                    {
                        if (_SubPro.SubProId > _LastId)
                        {
                            _LastId = _SubPro.SubProId;
                        }
                    });
                }
            }

            // Returns 0 when the process has no activities, states or sub-processes at all.
            return _LastId;
        }         

    }
}
