/*
 * Turns one workflow activity's settings into an `Activity` XML element, and finds the largest
 * `ActId` in a block of activity XML. Callers set the fields through the `Act_` properties, then
 * call `GetPetriActivity`. That method fills a fixed element template from the fields and returns
 * a detached copy of the element. An empty `Simulation` or `Due` value is replaced with a built-in
 * default block. `Act_GetLastActId` reads no instance state; it only parses the string it is
 * given.
 */
using System;
using System.Xml;

namespace Jalrevik.TeldeRa.Parser
{
    /// <summary>
    /// Summary description for BPEngineActivities
    /// </summary>
    public class BPEngineActivities
    {
        #region Campos
        /// <summary>
        /// The integer fields reach the XML through `ToString`, so they always come out as a
        /// number. `m_SubProId` and `m_actId` start at 0 until a caller sets them.
        /// </summary>
        int m_SubProId;
        int m_actId;
        /// <summary>
        /// If a caller never sets these defaults, `GetPetriActivity` writes them unchanged:
        /// `Priority` 3, `Type` "N" and `DefaultDueTime` "0".
        /// </summary>
        int m_Priority = 3;
        string m_Type = "N";
        /// <summary>
        /// This is the only string field without an initializer, so it stays null until
        /// `Act_ExecutionType` is set. Every other string field starts as a string value.
        /// </summary>
        string m_ExecutionType;
        string m_DefaultDueTime = "0";
        string m_PreStates = "";
        string m_PosStates = "";
        string m_PosSubProcesses = "";
        string m_Events = "";
        /// <summary>
        /// For `m_Simulation` and `m_Due`, the empty string is the signal to use a default:
        /// `GetPetriActivity` writes its built-in block instead of an empty element.
        /// </summary>
        string m_Simulation = "";
        string m_ExtendedPropertiesGroups = "";
        string m_Attributes = "";
        string m_Due = "";
        string m_InBoxConfig = "";
        string m_DeepView = "";
        string m_InsDescription = "";
        string m_InsAttributes = "";
        string m_Description = "";
        string m_NextElem = "";
        string m_PreviousId = "";
        string m_Guid = "";
        string m_GuidState = "";
        #endregion
        #region Propiedades
        /// <summary>
        /// The properties below are plain pass-throughs with no checks. Whatever is stored reaches
        /// the output element as it is, in the order the template lists it.
        /// </summary>
        public int Act_SubProId
        {
            get { return m_SubProId; }
            set { m_SubProId = value; }
        }
        public int Act_ActId
        {
            get { return m_actId; }
            set { m_actId = value; }
        }
        public int Act_Priority
        {
            get { return m_Priority; }
            set { m_Priority = value; }
        }
        public string Act_Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }
        public string Act_ExecutionType
        {
            get { return m_ExecutionType; }
            set { m_ExecutionType = value; }
        }
        public string Act_DefaultDueTime
        {
            get { return m_DefaultDueTime; }
            set { m_DefaultDueTime = value; }
        }
        public string Act_PreStates
        {
            get { return m_PreStates; }
            set { m_PreStates = value; }
        }
        public string Act_PosStates
        {
            get { return m_PosStates; }
            set { m_PosStates = value; }
        }
        public string Act_PosSubProcesses
        {
            get { return m_PosSubProcesses; }
            set { m_PosSubProcesses = value; }
        }
        public string Act_Events
        {
            get { return m_Events; }
            set { m_Events = value; }
        }
        /// <summary>
        /// Only the exact empty string selects the default simulation block. Any other value,
        /// including whitespace, is written instead.
        /// </summary>
        public string Act_Simulation
        {
            get { return m_Simulation; }
            set { m_Simulation = value; }
        }
        public string Act_ExtendedPropertiesGroups
        {
            get { return m_ExtendedPropertiesGroups; }
            set { m_ExtendedPropertiesGroups = value; }
        }
        public string Act_Attributes
        {
            get { return m_Attributes; }
            set { m_Attributes = value; }
        }
        /// <summary>
        /// As with `Act_Simulation`, only "" selects the default due-time block in
        /// `GetPetriActivity`.
        /// </summary>
        public string Act_Due
        {
            get { return m_Due; }
            set { m_Due = value; }
        }
        public string Act_InBoxConfig
        {
            get { return m_InBoxConfig; }
            set { m_InBoxConfig = value; }
        }
        public string Act_DeepView
        {
            get { return m_DeepView; }
            set { m_DeepView = value; }
        }
        public string Act_InsDescription
        {
            get { return m_InsDescription; }
            set { m_InsDescription = value; }
        }
        public string Act_InsAttributes
        {
            get { return m_InsAttributes; }
            set { m_InsAttributes = value; }
        }
        public string Act_Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }
        public string Act_NextElem
        {
            get { return m_NextElem; }
            set { m_NextElem = value; }
        }
        public string Act_PreviousId
        {
            get { return m_PreviousId; }
            set { m_PreviousId = value; }
        }
        public string Act_Guid
        {
            get { return m_Guid; }
            set { m_Guid = value; }
        }
        public string Act_GuidState
        {
            get { return m_GuidState; }
            set { m_GuidState = value; }
        }
        #endregion
        /// <summary>
        /// Método que obtiene el último actId del en el que estamos en una subasimilación.
        /// Entramos con la raíz de las actividades y obtenemos largest(actId)
        /// </summary>
        public int Act_GetLastActId(string pszActivititesNodes)
        {
            // Because the running maximum starts at 0, the result is 0 for empty input, for XML
            // with no `Activity` elements, or when every `ActId` is zero or negative. For `ActId`
            // values 4, 9 and 7, the maximum moves 0 → 4 → 9 and then stays 9.
            int nUltimoActId = 0;
            XmlDocument XmlDoc = new XmlDocument();
            // Only the exact empty string skips parsing. Any other text goes to `LoadXml`, which
            // throws an `XmlException` if it is not well-formed XML.
            if (pszActivititesNodes != "")
            {
                // The whole string must be a single well-formed document with one root. A list of
                // sibling `Activity` elements therefore needs a wrapping root element.
                XmlDoc.LoadXml(pszActivititesNodes);

                // SelectNodes uses a descendant path, so "//Activity" matches Activity elements at
                // any depth, the root included.
                foreach (XmlNode oXmlActivity in XmlDoc.SelectNodes("//Activity"))
                {
                    // Each matched `Activity` must have a direct `ActId` child holding an integer.
                    // Without that child, `SelectSingleNode` returns null and the call throws
                    // `NullReferenceException`; non-numeric text makes `int.Parse` throw
                    // `FormatException`. The value is parsed a second time only when it beats the
                    // current maximum.
                    if (int.Parse(oXmlActivity.SelectSingleNode("ActId").InnerText) > nUltimoActId)
                    {
                        nUltimoActId = int.Parse(oXmlActivity.SelectSingleNode("ActId").InnerText);
                    }
                }
            }
            // Clearing the local changes nothing for the caller. The result is a plain int taken
            // from the document before this line.
            XmlDoc = null;
            return nUltimoActId;
        }

        /// <summary>
        /// Builds a new `Activity` element from the current field values. Each child element of the
        /// template receives one field as text. The method returns a deep copy of the element, and
        /// leaves the object's state untouched.
        /// </summary>
        public XmlNode GetPetriActivity()
        {
            // A new document is created on every call, so repeated calls return independent nodes.
            // Later changes to the properties do not affect nodes returned earlier.
            var XmlDoc = new XmlDocument();
            XmlNode retVal; 
            // `LoadXml` drops the whitespace-only runs between the template's elements, because
            // `PreserveWhitespace` is false by default. Each field name appears only once in the
            // template, so every `"//Name"` lookup below finds exactly that one element.
            try
            {

                //Creamos un a plantilla base tal y como va a quedar el PWF
                XmlDoc.LoadXml("<Activity><SubProId></SubProId><ActId></ActId><Priority></Priority><Type></Type><ExecutionType></ExecutionType>   " +
                                      "<DefaultDueTime></DefaultDueTime><PreStates></PreStates><PosStates></PosStates><PosSubProcesses></PosSubProcesses><Events></Events>   " +
                                      "<Simulation></Simulation><ExtendedPropertiesGroups></ExtendedPropertiesGroups><Attributes></Attributes><Due></Due><InBoxConfig></InBoxConfig>   " +
                                      "<DeepView></DeepView><InsDescription></InsDescription><InsAttributes></InsAttributes><Description></Description><NextElem></NextElem>       " +
                                      "<PreviousId></PreviousId><Guid></Guid><GuidState></GuidState>       " +
                                     "</Activity>");
                //Rellenamos los campos con los valores que hemos obtenido en el otro nodo
                XmlDoc.SelectSingleNode("//SubProId").InnerText = this.Act_SubProId.ToString();
                // Numeric fields are written in the current culture's integer format, with no
                // padding.
                XmlDoc.SelectSingleNode("//ActId").InnerText = this.Act_ActId.ToString();
                XmlDoc.SelectSingleNode("//Priority").InnerText = this.Act_Priority.ToString();
                XmlDoc.SelectSingleNode("//Type").InnerText = this.Act_Type;
                XmlDoc.SelectSingleNode("//ExecutionType").InnerText = this.Act_ExecutionType;
                // `ToString` on a string returns the same string, so these lines copy the field
                // text as it is.
                XmlDoc.SelectSingleNode("//DefaultDueTime").InnerText = this.Act_DefaultDueTime.ToString();
                XmlDoc.SelectSingleNode("//PreStates").InnerText = this.Act_PreStates.ToString();
                XmlDoc.SelectSingleNode("//PosStates").InnerText = this.Act_PosStates.ToString();
                XmlDoc.SelectSingleNode("//PosSubProcesses").InnerText = this.Act_PosSubProcesses.ToString();
                // Assigning `InnerText` replaces an element's children with a single text node.
                // Any markup in the value, including the default `Simulation` and `Due` blocks, is
                // therefore stored as escaped text, not as child elements. The `//Priority` and
                // `//Type` lookups can't hit the nested tags for that reason, and the reordering
                // of these assignments is harmless.
                XmlDoc.SelectSingleNode("//Events").InnerText = this.Act_Events;

                //Tal y como se instalan las actividades, aunque están en blanco, en
                //Simulation devuelven datos por defecto, con lo que obligamos a poner los datos por defecto
                if (this.Act_Simulation != "")
                    XmlDoc.SelectSingleNode("//Simulation").InnerText = this.Act_Simulation;
                else
                    XmlDoc.SelectSingleNode("//Simulation").InnerText = "<General>" +
							                    "<Priority>1</Priority>" +
							                    "<GetTokensMethod>1</GetTokensMethod>" +
							                    "<UnitTime>0</UnitTime>" +
							                    "<ErrorLevel>0</ErrorLevel>" +
							                    "<Execution>" +
								                    "<Schedule>" +
									                    "<Type>0</Type>" +
									                    "<Daily>" +
										                    "<Every>1</Every>" +
										                    "<From>0</From>" +
										                    "<To>999988425925926</To>" +
									                    "</Daily>" +
									                    "<Weekly>" +
										                    "<Every>1</Every>" +
										                    "<Days />" +
									                    "</Weekly>" +
									                    "<Monthly>" +
										                    "<Every>1</Every>" +
										                    "<Type />" +
										                    "<Fixed>" +
											                    "<DayOrder />" +
											                    "<DayWeek />" +
											                    "<From />" +
											                    "<To />" +
										                    "</Fixed>" +
										                    "<Variable>" +
											                    "<Days />" +
										                    "</Variable>" +
									                    "</Monthly>" +
									                    "<Yearly>" +
										                    "<Every>1</Every>" +
										                    "<Days />" +
									                    "</Yearly>" +
									                    "<FixedDates />" +
								                    "</Schedule>" +
							                    "</Execution>" +
							                    "<Distributions>" +
								                        "<Type>0</Type>" +
								                        "<Fixed>" +
									                            "<MeanValue xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0.01</MeanValue>" +
								                            "</Fixed>" +
								                            "<Normal>" +
									                            "<MeanValue xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0.01</MeanValue>" +
									                            "<StandardDeviationValue xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0.0</StandardDeviationValue>" +
								                            "</Normal>" +
								                            "<Uniform>" +
									                            "<MinValue xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0.01</MinValue>" +
									                            "<MaxValue xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0.01</MaxValue>" +
								                            "</Uniform>" +
								                            "<Exponential>" +
									                            "<MeanValue xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0.01</MeanValue>" +
								                            "</Exponential>" +
							                            "</Distributions>" +
						                            "</General>" +
						                            "<Cost>" +
							                            "<StartUp>" +
								                            "<Duration>" +
									                            "<UnitTime>0</UnitTime>" +
									                            "<Value xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0</Value>" +
								                            "</Duration>" +
								                            "<Amount>" +
									                            "<Value xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0</Value>" +
								                            "</Amount>" +
							                            "</StartUp>" +
							                            "<Processing>" +
								                            "<Duration>" +
									                            "<UnitTime>0</UnitTime>" +
									                            "<Distributions>" +
										                            "<Type>0</Type>" +
										                            "<Fixed>" +
											                            "<MeanValue xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0.01</MeanValue>" +
										                            "</Fixed>" +
										                            "<Normal>" +
											                            "<MeanValue xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0.01</MeanValue>" +
											                            "<StandardDeviationValue xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0.0</StandardDeviationValue>" +
										                            "</Normal>" +
										                            "<Uniform>" +
											                            "<MinValue xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0.01</MinValue>" +
											                            "<MaxValue xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0.01</MaxValue>" +
										                            "</Uniform>" +
										                            "<Exponential>" +
											                            "<MeanValue xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0.01</MeanValue>" +
										                            "</Exponential>" +
									                            "</Distributions>" +
								                            "</Duration>" +
								                            "<Amount>" +
									                            "<Value xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0</Value>" +
								                            "</Amount>" +
							                            "</Processing>" +
							                            "<Others>" +
								                            "<Duration>" +
									                            "<UnitTime>0</UnitTime>" +
									                            "<Value xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0</Value>" +
								                            "</Duration>" +
								                            "<Amount>" +
									                            "<Value xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0</Value>" +
								                            "</Amount>" +
							                            "</Others>" +
							                            "<Materials>" +
								                            "<Amount>" +
									                            "<Value xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"float\">0</Value>" +
								                            "</Amount>" +
							                            "</Materials>" +
						                            "</Cost>" +
						                            "<ResourcesAssigned />";

                // Empty values here produce empty elements; unlike `Simulation` and `Due`, these
                // fields have no substitute default.
                XmlDoc.SelectSingleNode("//ExtendedPropertiesGroups").InnerText = this.Act_ExtendedPropertiesGroups;
                // `Attributes` is filled after `Simulation` on purpose only in template order. The
                // lookups are independent, so the order of these assignments does not affect the
                // output.
                XmlDoc.SelectSingleNode("//Attributes").InnerText = this.Act_Attributes;

                //Tal y como se instalan las actividades, aunque están en blanco, en
                //Due devuelven datos por defecto, con lo que obligamos a poner los datos por defecto
                if (this.Act_Due != "")
                    XmlDoc.SelectSingleNode("//Due").InnerText = this.Act_Due;
                else
                    XmlDoc.SelectSingleNode("//Due").InnerText = "<DueTime>0</DueTime>" +
						                                                "<UnitDueTime>0</UnitDueTime>" +
						                                                "<WorkDays />" +
						                                                "<StartTime>" +
							                                            "<DateValue />" +
							                                            "<TimeValue />" +
						                                                "</StartTime>";

                // By this point `Due` holds either the caller's text or the default due-time block
                // as escaped text. The remaining fields are copied as they are.
                XmlDoc.SelectSingleNode("//InBoxConfig").InnerText = this.Act_InBoxConfig;
                XmlDoc.SelectSingleNode("//DeepView").InnerText = this.Act_DeepView;
                XmlDoc.SelectSingleNode("//InsDescription").InnerText = this.Act_InsDescription;
                XmlDoc.SelectSingleNode("//InsAttributes").InnerText = this.Act_InsAttributes;
                XmlDoc.SelectSingleNode("//Description").InnerText = this.Act_Description;
                XmlDoc.SelectSingleNode("//NextElem").InnerText = this.Act_NextElem;
                XmlDoc.SelectSingleNode("//PreviousId").InnerText = this.Act_PreviousId;
                // `Guid` and `GuidState` are written as plain strings. No format check or
                // generation happens here, so an unset object produces empty elements.
                XmlDoc.SelectSingleNode("//Guid").InnerText = this.Act_Guid;
                XmlDoc.SelectSingleNode("//GuidState").InnerText = this.Act_GuidState;
                // `Clone` on an element makes a deep copy, so all filled children come with it.
                // The copy has no parent, but its `OwnerDocument` is still the template document,
                // so a caller must import it before appending it to another `XmlDocument`.
                retVal = XmlDoc.SelectSingleNode("//Activity").Clone();
            }
            catch (Exception)
            {
                // Using bare `throw` passes the original exception, with its stack trace, to the
                // caller unchanged. A failed call therefore returns no partial node.
                throw;
            }
            finally
            {
                // This runs on both success and failure. It only clears the local reference,
                // because the returned clone still refers to its owner document.
                XmlDoc = null;
            }
            // `retVal` is assigned on every path that reaches this line, since any failure before
            // the `Clone` leaves through the rethrow.
            return retVal;
        }
    }
}
