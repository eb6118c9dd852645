/*
 * Builds a detached Panel XML fragment for one panel from a fixed template. PanelId and State are
 * filled from the two properties, while dock style and floating position and size stay 0. The node
 * is cloned from a throwaway document, so callers must import it before appending it to their own
 * document.
 */
using System;
using System.Xml;

namespace Jalrevik.TeldeRa.Parser
{
    public class PetriPanel
    {
        private string m_PanelId = "";
        private int m_State = 0;

        public string Petri_PanelId
        {
            get { return m_PanelId; }
            set { m_PanelId = value; }
        }

        public int Petri_State
        {
            get { return m_State; }
            set { m_State = value; }
        }

        public XmlNode GetPetriPanelNode()
        {
            XmlDocument oXmlDocPetriPanel = new XmlDocument();
            try
            {
                oXmlDocPetriPanel.LoadXml("<Panel><PanelId/><State/><DockStyle>0</DockStyle><FloatingLeft>0</FloatingLeft><FloatingTop>0</FloatingTop><FloatingHeight>0</FloatingHeight><FloatingWidth>0</FloatingWidth></Panel>");
                oXmlDocPetriPanel.SelectSingleNode("//PanelId").InnerText = "<![CDATA[" + Petri_PanelId + "]]>";
                oXmlDocPetriPanel.SelectSingleNode("//State").InnerText = Petri_State.ToString();
                return oXmlDocPetriPanel.SelectSingleNode("//Panel").Clone();
            }
            catch (Exception)
            {
                // On failure, returns the template with whatever fields were filled before the
                // error.
                return oXmlDocPetriPanel.SelectSingleNode("//Panel").Clone();
            }
            finally
            {
                oXmlDocPetriPanel = null;
            }
        }
    }
}
