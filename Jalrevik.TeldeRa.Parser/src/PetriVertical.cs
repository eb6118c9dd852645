/*
 * Holds the id and description of a vertical flow and writes them into a process definition as a
 * Vertical element under the BPDefinition root. The document passed in is changed in place, and
 * the same instance is returned whether or not the write succeeds.
 */
using System;
using System.Xml;
using System.Web;
using System.Xml.Serialization;
using Elrevio.LorneZa.Helpers.Compression;

namespace Jalrevik.TeldeRa.Parser
{
	public class PetriVertical
	{
		private string m_Id = "";
		private string m_Description = "";

		/// <summary>
		/// Identificador del flujo vertical
		/// </summary>
		public string Petri_Id
		{
			get 
			{
				return m_Id;
			}
			set 
			{
				m_Id = value;
			}
		}
		/// <summary>
		/// Descripción del flujo vertical
		/// </summary>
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

		/// <summary>
		/// Añade el bloque XML correspondiente a un flujo vertical
		/// </summary>
        public XmlDocument GetPetriVertical(XmlDocument oXmlDocPetriDefinition)
		{
			try
			{
                // The root must be BPDefinition, or the null lookup throws and the document is
                // returned unchanged. A second call appends another Vertical, but the paths below
                // resolve to the first one, so it gains extra children and its first Id and
                // Description are overwritten.
                oXmlDocPetriDefinition.SelectSingleNode("/BPDefinition").AppendChild(oXmlDocPetriDefinition.CreateNode(XmlNodeType.Element, "Vertical", ""));

                oXmlDocPetriDefinition.SelectSingleNode("/BPDefinition/Vertical").AppendChild(oXmlDocPetriDefinition.CreateNode(XmlNodeType.Element, "Id", ""));
                oXmlDocPetriDefinition.SelectSingleNode("/BPDefinition/Vertical").AppendChild(oXmlDocPetriDefinition.CreateNode(XmlNodeType.Element, "Description", ""));

                // InnerText leaves these values escaped, and there is no unescaping step here.
                oXmlDocPetriDefinition.SelectSingleNode("//BPDefinition/Vertical/Id").InnerText = Petri_Id;
                oXmlDocPetriDefinition.SelectSingleNode("//BPDefinition/Vertical/Description").InnerText = Petri_Description;
                
				return oXmlDocPetriDefinition;
			}
            catch (Exception)
			{
				return oXmlDocPetriDefinition;
			}
		}

	}
}
