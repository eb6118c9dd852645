/*
 * Holds the eleven text values of one process attribute and turns them into a standalone Attribute
 * XML fragment. The setters only store values. Nothing is built until GetBPEngineAttribute runs.
 * Each call creates a fresh document, appends one child element per value in a fixed order, fills
 * in their text and returns the serialized markup with escaped angle brackets restored. Because
 * the document is rebuilt every time, properties may be set in any order and the method may be
 * called repeatedly. Any exception yields an empty string instead of a fragment.
 */
using System;
using System.Xml;

namespace Jalrevik.TeldeRa.Parser
{

	/// <summary>
	/// Instances are plain value holders with no links to other parser objects, so one instance can
	/// serve several attributes by resetting its properties between calls.
	/// </summary>
	public class BPEngineAttribute
	{
		/// <summary>
		/// Every field starts as an empty string, so a value that is never assigned still produces
		/// its element in the output, only with no text.
		/// </summary>
		private string m_AtrId = "";
		private string m_AtrInitialValue = "";
		private string m_AtrInitialExtendedValue = "";
		private string m_ExtendedDocumentation = "";
		private string m_SetActivities = "";
		private string m_ExtendedPropertiesGroups = "";
		private string m_SaveLog = "";
		private string m_VisibleFilterInbox = "";

		private string m_AtrDataType = "";
		private string m_Description = "";
		private string m_Documentation = "";

        /// <summary>
        /// The properties pass values through with no validation or trimming.
        /// </summary>
        public string Petri_AtrId
        {
            get
            {
                return m_AtrId;
            }
            set
            {
                m_AtrId = value;
            }
        }
        public string Petri_AtrInitialValue
        {
            get
            {
                return m_AtrInitialValue;
            }
            set
            {
                m_AtrInitialValue = value;
            }
        }
        public string Petri_AtrInitialExtendedValue
        {
            get
            {
                return m_AtrInitialExtendedValue;
            }
            set
            {
                m_AtrInitialExtendedValue = value;
            }
        }
        public string Petri_ExtendedDocumentation
        {
            get
            {
                return m_ExtendedDocumentation;
            }
            set
            {
                m_ExtendedDocumentation = value;
            }
        }
        public string Petri_SetActivities
        {
            get
            {
                return m_SetActivities;
            }
            set
            {
                m_SetActivities = value;
            }
        }
        public string Petri_ExtendedPropertiesGroups
        {
            get
            {
                return m_ExtendedPropertiesGroups;
            }
            set
            {
                m_ExtendedPropertiesGroups = value;
            }
        }
        public string Petri_SaveLog
        {
            get
            {
                return m_SaveLog;
            }
            set
            {
                m_SaveLog = value;
            }
        }
        public string Petri_VisibleFilterInbox
        {
            get
            {
                return m_VisibleFilterInbox;
            }
            set
            {
                m_VisibleFilterInbox = value;
            }
        }

        public string Petri_AtrDataType
        {
            get
            {
                return m_AtrDataType;
            }
            set
            {
                m_AtrDataType = value;
            }
        }
        public string Petri_Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                m_Description = value;
            }
        }
        public string Petri_Documentation
        {
            get
            {
                return m_Documentation;
            }
            set
            {
                m_Documentation = value;
            }
        }


        /// <summary>
		/// Función que parsea los parámetros de entrada generados por el Designer del tipo Atributo a un XML 
		/// </summary>
		public string GetBPEngineAttribute()  
		{  
            // A new document on each call keeps calls independent. The finally block only drops
            // this local reference and does not affect the string already computed for return.
            XmlDocument oXmlDocPetriAttribute = new XmlDocument();
			try
			{

                // Every append below looks the root up again by the absolute path /Attribute,
                // which works because this fixed document has exactly one such element.
                oXmlDocPetriAttribute.LoadXml("<Attribute></Attribute>");

                // The append order here fixes the output order: AtrId, AtrDataType, Description,
                // AtrInitialValue, AtrInitialExtendedValue, Documentation, ExtendedDocumentation,
                // SetActivities, ExtendedPropertiesGroups, SaveLog, VisibleFilterInbox.
                // Declaration order plays no part.
                oXmlDocPetriAttribute.SelectSingleNode("/Attribute").AppendChild(oXmlDocPetriAttribute.CreateNode(XmlNodeType.Element, "AtrId", ""));
                oXmlDocPetriAttribute.SelectSingleNode("/Attribute").AppendChild(oXmlDocPetriAttribute.CreateNode(XmlNodeType.Element, "AtrDataType", ""));
                oXmlDocPetriAttribute.SelectSingleNode("/Attribute").AppendChild(oXmlDocPetriAttribute.CreateNode(XmlNodeType.Element, "Description", ""));
                oXmlDocPetriAttribute.SelectSingleNode("/Attribute").AppendChild(oXmlDocPetriAttribute.CreateNode(XmlNodeType.Element, "AtrInitialValue", ""));
                oXmlDocPetriAttribute.SelectSingleNode("/Attribute").AppendChild(oXmlDocPetriAttribute.CreateNode(XmlNodeType.Element, "AtrInitialExtendedValue", ""));
                oXmlDocPetriAttribute.SelectSingleNode("/Attribute").AppendChild(oXmlDocPetriAttribute.CreateNode(XmlNodeType.Element, "Documentation", ""));
                oXmlDocPetriAttribute.SelectSingleNode("/Attribute").AppendChild(oXmlDocPetriAttribute.CreateNode(XmlNodeType.Element, "ExtendedDocumentation", ""));                                               
                oXmlDocPetriAttribute.SelectSingleNode("/Attribute").AppendChild(oXmlDocPetriAttribute.CreateNode(XmlNodeType.Element, "SetActivities", ""));
                oXmlDocPetriAttribute.SelectSingleNode("/Attribute").AppendChild(oXmlDocPetriAttribute.CreateNode(XmlNodeType.Element, "ExtendedPropertiesGroups", ""));
                oXmlDocPetriAttribute.SelectSingleNode("/Attribute").AppendChild(oXmlDocPetriAttribute.CreateNode(XmlNodeType.Element, "SaveLog", ""));
                oXmlDocPetriAttribute.SelectSingleNode("/Attribute").AppendChild(oXmlDocPetriAttribute.CreateNode(XmlNodeType.Element, "VisibleFilterInbox", ""));

                // Text is filled only after all elements exist, and each path matches one element
                // because each name was appended once. InnerText escapes the value: a Description
                // of "&lt;b&gt;" serializes as "&amp;lt;b&amp;gt;", and the replacements in the
                // return turn it into "<b>".
                oXmlDocPetriAttribute.SelectSingleNode("//Attribute/AtrId").InnerText = Petri_AtrId;
                oXmlDocPetriAttribute.SelectSingleNode("//Attribute/AtrDataType").InnerText = Petri_AtrDataType;
                oXmlDocPetriAttribute.SelectSingleNode("//Attribute/Description").InnerText = Petri_Description;
                oXmlDocPetriAttribute.SelectSingleNode("//Attribute/AtrInitialValue").InnerText = Petri_AtrInitialValue;
                oXmlDocPetriAttribute.SelectSingleNode("//Attribute/AtrInitialExtendedValue").InnerText = Petri_AtrInitialExtendedValue;
                oXmlDocPetriAttribute.SelectSingleNode("//Attribute/Documentation").InnerText = Petri_Documentation;
                // A value that already holds "&amp;" serializes as "&amp;amp;", and the last
                // replacement in the return brings it back to "&".
                oXmlDocPetriAttribute.SelectSingleNode("//Attribute/ExtendedDocumentation").InnerText = Petri_ExtendedDocumentation;
                oXmlDocPetriAttribute.SelectSingleNode("//Attribute/SetActivities").InnerText = Petri_SetActivities;
                oXmlDocPetriAttribute.SelectSingleNode("//Attribute/ExtendedPropertiesGroups").InnerText = Petri_ExtendedPropertiesGroups;
                oXmlDocPetriAttribute.SelectSingleNode("//Attribute/SaveLog").InnerText = Petri_SaveLog;
                oXmlDocPetriAttribute.SelectSingleNode("//Attribute/VisibleFilterInbox").InnerText = Petri_VisibleFilterInbox;

                // Undoes the escaping InnerText applied so embedded markup is emitted as real
                // tags; the "&amp;" forms cover values that arrived already escaped once, such as
                // the text of a description's CDATA. A literal "<" in a plain field also comes
                // out unescaped.
                return oXmlDocPetriAttribute.OuterXml.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;lt;", "<").Replace("&amp;gt;", ">").Replace("&amp;amp;", "&");
			}
            catch (Exception)
			{
                // An empty string marks failure. A successful result always begins with the
                // Attribute element, so callers can tell the two apart.
                return "";
			}
			finally
			{
                oXmlDocPetriAttribute = null;
			}
		}
	}
}
