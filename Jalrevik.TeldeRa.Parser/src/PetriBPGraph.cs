/*
 * Fills the JalrevikBPGraph element of a Petri definition document from a BPMN document.
 * GetPetriBPGraph reads the optional name and documentation attributes from the BPMN document's
 * last child. It passes them, with both documents, to Funciones.GetPetriBPGraphNets. It then
 * appends a Nets element holding the decoded result and a LastNetId element taken from
 * Petri_LastNetId. The Petri document passed in is changed in place and returned. On any exception
 * it is returned as it stands, which can include a Nets element without LastNetId.
 */
using System;
using System.Xml;
using System.Web;
using Jalrevik.TeldeRa.Parser;

namespace Jalrevik.TeldeRa.Parser
{
    /// <summary>
    /// Adds Nets and LastNetId under /BPDefinition/JalrevikBPGraph.
    /// </summary>
    public class PetriBPGraph
    {

        private string m_Nets = "";

        /// <summary>
        /// Propiedad que obtiene el valor de PetriBPGraph/Nets
        /// </summary>
        public string Petri_Nets
        {
            get { return m_Nets; }
            set { m_Nets = value; }
        }

        /// <summary>
        /// Starts at 1 and is written out as LastNetId unless a caller sets another value first.
        /// </summary>
        private int m_LastNetId = 1;

        /// <summary>
        /// Propiedad que obtiene el valor de PetriBPGraph/LastNetId
        /// </summary>
        public int Petri_LastNetId
        {
            get { return m_LastNetId; }
            set { m_LastNetId = value; }
        }

        /// <summary>
        /// Método que retorna el nodo PetriBPGraph de un documento.
        /// </summary>
        /// <param name="XmlDocPetriDefinition">Documento XML cuyo nodo se cargara.</param>
        /// <returns>Documento Petri cargado.</returns>
        public XmlDocument GetPetriBPGraph(XmlDocument XmlDocPetriDefinition, XmlDocument XmlDocBMPNDefinition)
        {
            Funciones oFunciones = new Funciones();
            
            try
            {
                string Name = "";
                string Documentation = "";

                // Missing attributes leave Name or Documentation as "" rather than failing.
                if (XmlDocBMPNDefinition.LastChild.Attributes["name"] != null)
                {
                    Name = XmlDocBMPNDefinition.LastChild.Attributes["name"].Value;
                }

                if (XmlDocBMPNDefinition.LastChild.Attributes["documentation"] != null)
                {
                    Documentation = XmlDocBMPNDefinition.LastChild.Attributes["documentation"].Value.ToString();
                }

                // /BPDefinition/JalrevikBPGraph must already exist, because a null here ends in
                // the catch with nothing appended. The decoded nets are set through InnerText, so
                // they are stored as escaped text rather than as child elements.
                XmlDocPetriDefinition.SelectSingleNode("/BPDefinition/JalrevikBPGraph").AppendChild(
                    XmlDocPetriDefinition.CreateNode(System.Xml.XmlNodeType.Element, "Nets", "")
                    ).InnerText = HttpUtility.HtmlDecode(oFunciones.GetPetriBPGraphNets(Name, Documentation, XmlDocBMPNDefinition, XmlDocPetriDefinition));
                        // LastNetId is appended only after Nets succeeds, so it always follows
                        // Nets inside JalrevikBPGraph.
                        XmlDocPetriDefinition.SelectSingleNode("/BPDefinition/JalrevikBPGraph").AppendChild(
                    XmlDocPetriDefinition.CreateNode(System.Xml.XmlNodeType.Element, "LastNetId", "")
                    ).InnerText = Petri_LastNetId.ToString();

                return XmlDocPetriDefinition;
            }
            catch (Exception)
            {
                return XmlDocPetriDefinition;
            }
            finally
            {
                oFunciones = null;
            }
        }
    }
}
