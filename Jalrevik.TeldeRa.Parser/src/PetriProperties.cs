/*
 * Collects six string values through properties and writes each one as a CDATA-wrapped child
 * element under /BPDefinition/Properties of a document the caller passes in. Callers set the
 * properties first, because GetPetriProperties reads them only when it runs. The method changes
 * the given document in place and returns that same instance, not a copy. Errors are caught inside
 * the method and never reach the caller.
 */
using System;

namespace Jalrevik.TeldeRa.Parser
{
    /// <summary>
    /// Holds the six values written under /BPDefinition/Properties. Each one defaults to an empty
    /// string.
    /// </summary>
    public class PetriProperties
    {
        /// <summary>
        /// These fields back the Petri_ properties. An unset value gives an empty section, for
        /// example &lt;Version&gt;&lt;![CDATA[]]&gt;&lt;/Version&gt;.
        /// </summary>
        private string m_EntitiesPatternPath = "";
        private string m_BehaviorPatternPath = "";
        private string m_NetPatternPath = "";
        private string m_FileName = "";
        private string m_Version = "";
        private string m_VersionBis = "";

        #region "Propiedad que obtiene el valor de PetriProperties/EntitiesPatternPath"

        /// <summary>
        /// The setter stores any string without checks, and the stored value is later written out
        /// exactly as it is held.
        /// </summary>
        public string Petri_EntitiesPatternPath
        {
            get { return m_EntitiesPatternPath; }
            set { m_EntitiesPatternPath = value; }
        }

        #endregion

        #region "Propiedad que obtiene el valor de PetriProperties/BehaviorPatternPath"

        public string Petri_BehaviorPatternPath
        {
            get { return m_BehaviorPatternPath; }
            set { m_BehaviorPatternPath = value; }
        }

        #endregion

        #region "Propiedad que obtiene el valor de PetriProperties/NetPatternPath"

        public string Petri_NetPatternPath
        {
            get { return m_NetPatternPath; }
            set { m_NetPatternPath = value; }
        }

        #endregion

        #region "Propiedad que obtiene el valor de PetriProperties/FileName"

        /// <summary>
        /// FileName is copied as given. Nothing checks that it is a valid name or path.
        /// </summary>
        public string Petri_FileName
        {
            get { return m_FileName; }
            set { m_FileName = value; }
        }

        #endregion

        #region "Propiedad que obtiene el valor de PetriProperties/Version"

        /// <summary>
        /// Version is kept as text, so a value such as 2.1 or beta is written unchanged.
        /// </summary>
        public string Petri_Version
        {
            get { return m_Version; }
            set { m_Version = value; }
        }

        #endregion

        #region "Propiedad que obtiene el valor de PetriProperties/VersionBis"

        public string Petri_VersionBis
        {
            get { return m_VersionBis; }
            set { m_VersionBis = value; }
        }

        #endregion

        #region "Constantes para las Properties"

        /// <summary>
        /// These are the element names created under Properties, and their order below is the order
        /// they appear in the output.
        /// </summary>
        private const string const_EntitiesPatternPath = "EntitiesPatternPath";
        private const string const_BehaviorPatternPath = "BehaviorPatternPath";
        private const string const_NetPatternPath = "NetPatternPath";
        private const string const_FileName = "FileName";
        private const string const_Version = "Version";
        private const string const_VersionBis = "VersionBis";

        #endregion

        /// <summary>
        /// Asigna al nodo padre '/BPDefinition/Properties' el valor de cada Property (EntitiesPatternPath, etc.)
        /// </summary>
        /// <param name="XmlDocPetriDefinition">Documento XML cuyo nodo Properties se cargara.</param>
        /// <returns>Documento Petri cargado.</returns>
        public System.Xml.XmlDocument GetPetriProperties(System.Xml.XmlDocument XmlDocPetriDefinition)
        {
            // If /BPDefinition/Properties is missing, SelectSingleNode returns null. The first
            // AppendChild then throws a NullReferenceException, which the catch below handles, so
            // nothing is appended.
            try
            {
                // Each call appends new elements. Calling it twice on the same document gives
                // duplicate properties. /BPDefinition/Properties must already exist.
                XmlDocPetriDefinition.SelectSingleNode("/BPDefinition/Properties").AppendChild(
                    XmlDocPetriDefinition.CreateNode(System.Xml.XmlNodeType.Element, const_EntitiesPatternPath, "")
                    ).AppendChild(XmlDocPetriDefinition.CreateCDataSection(Petri_EntitiesPatternPath));
                // Because each value sits in a CDATA section, text such as C:\a&b<c is kept as
                // written, with no entity escaping.
                XmlDocPetriDefinition.SelectSingleNode("/BPDefinition/Properties").AppendChild(
                    XmlDocPetriDefinition.CreateNode(System.Xml.XmlNodeType.Element, const_BehaviorPatternPath, "")
                    ).AppendChild(XmlDocPetriDefinition.CreateCDataSection(Petri_BehaviorPatternPath));
                XmlDocPetriDefinition.SelectSingleNode("/BPDefinition/Properties").AppendChild(
                    XmlDocPetriDefinition.CreateNode(System.Xml.XmlNodeType.Element, const_NetPatternPath, "")
                    ).AppendChild(XmlDocPetriDefinition.CreateCDataSection(Petri_NetPatternPath));
                XmlDocPetriDefinition.SelectSingleNode("/BPDefinition/Properties").AppendChild(
                    XmlDocPetriDefinition.CreateNode(System.Xml.XmlNodeType.Element, const_FileName, "")
                    ).AppendChild(XmlDocPetriDefinition.CreateCDataSection(Petri_FileName));
                XmlDocPetriDefinition.SelectSingleNode("/BPDefinition/Properties").AppendChild(
                    XmlDocPetriDefinition.CreateNode(System.Xml.XmlNodeType.Element, const_Version, "")
                    ).AppendChild(XmlDocPetriDefinition.CreateCDataSection(Petri_Version));
                // AppendChild adds at the end, so after a full run the six new elements follow any
                // children Properties already had, in the order of the constants.
                XmlDocPetriDefinition.SelectSingleNode("/BPDefinition/Properties").AppendChild(
                    XmlDocPetriDefinition.CreateNode(System.Xml.XmlNodeType.Element, const_VersionBis, "")
                    ).AppendChild(XmlDocPetriDefinition.CreateCDataSection(Petri_VersionBis));

                return XmlDocPetriDefinition;
            }
            catch (Exception)
            {
                // Any failure returns the document as it stands, which may hold only some of the
                // properties.
                return XmlDocPetriDefinition;
            }
        }

    }
}
