using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Serializer to read and write cnnActToConditions instances from and to xml.
	/// Base classes: BinaryLinkShapeSerializer.
	/// </summary>
	public class cnnActToConditionsSerializer : BinaryLinkShapeSerializer
	{
		/// <summary>
		/// Both tables are null until first needed and then stay fixed for the life of this
		/// serializer instance.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#region Constructor

		/// <summary>
		/// Serializer to read and write cnnActToConditions instances from and to xml.
		/// </summary>
		public cnnActToConditionsSerializer()
			: base()
		{
		}

		#endregion

		#region Read overrides

		/// <summary>
		/// Gets the XML element name to serialize to/deserialize from.
		/// </summary>
		public override string XmlTagName { [DebuggerStepThrough] get { return "cnnActToConditions"; } }

		/// <summary>
		/// Gets the XML element name to use when serializing an element as a moniker in a diagram moniker list.
		/// </summary>
		public override string MonikerTagName { [DebuggerStepThrough] get { return string.Empty; } }

		/// <summary>
		/// Gets the moniker XML attribute name to serialize to/deserialize from. This attribute must not be null.
		/// </summary>
		public override string MonikerAttributeName { [DebuggerStepThrough] get { return string.Empty; } }

		/// <summary>
		/// Reads the XML data to populate the model element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to serialize data in.</param>
		/// <param name="reader">XmlReader to read data from. NOTE: This reader should only be accessed in a readonly fashion. Specifically, the reader's Read method should not be called; doing so can corrupt the serialization process.</param>
		/// <exception cref="ArgumentNullException">serializationContext or element or reader is null.</exception>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			// Attributes must be read before SkipToFirstChild moves the reader off the start tag,
			// because GetAttribute only sees the attributes of the current element.
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			if (!serializationContext.Result.Failed)
			{
				// An empty element such as <cnnActToConditions/> has no children, so only the
				// final Skip runs.
				if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);
					// The loop ends on the first non-element node, such as the parent's end tag,
					// or as soon as a failure has been recorded, so one bad child stops the read
					// of the rest.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						// Read any child data
						base.ReadElements(serializationContext, element, reader);

						// The base class should have consumed all elements
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							// We didn't expect this element, so fail
							TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// Skip moves the reader past the unexpected element, so the loop
							// reaches the next sibling or the end of the children instead of
							// reporting the same element again.
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			
			// reader.Skip() won't advance if ReadPropertiesFromAttributes has already advanced the XmlReader to the next element, 
			// e.g. you are here only to read a list of child elements and no attributes. In that case we need to just move on to the next element.
			SerializationUtilities.Skip(reader);
		}

        /// <summary>
        /// Reads the XmlReader attribute data to populate the to the specified model element instance.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Element instance to deserialize data to.</param>
        /// <param name="reader">XmlReader to read data from. NOTE: This reader should only be accessed in a readonly fashion. Specifically, the reader's Read method should not be called; doing so can corrupt the serialization process.</param>
        protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            base.ReadPropertiesFromAttributes(serializationContext, element, reader);
            // If element is not a cnnActToConditions, instance is null and the first attribute
            // that is present and parses throws here.
            cnnActToConditions instance = element as cnnActToConditions;

            // Each property is read only while no failure has been recorded, so a failure in the
            // base attributes or an earlier property stops the remaining ones.
            if (!serializationContext.Result.Failed)
            {
                // Color
                string colorAsString = reader.GetAttribute("color");
                // A missing attribute keeps the property's current value. A value that cannot be
                // parsed is reported through IgnoredPropertyValue and is also not applied.
                if (colorAsString != null)
                {
                    Color colorValue;

                    if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(colorAsString), out colorValue))
                    {
                        instance.Color = colorValue;
                    }
                    else
                    {
                        TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "color", typeof(Color), colorAsString);
                    }
                }
            }
            if (!serializationContext.Result.Failed)
            {
                // DashStyle
                string dashStyleAsString = reader.GetAttribute("dashStyle");
                if (dashStyleAsString != null)
                {
                    DashStyle dashStyleValue;

                    if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(dashStyleAsString), out dashStyleValue))
                    {
                        instance.DashStyle = dashStyleValue;
                    }
                    else
                    {
                        TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "dashStyle", typeof(DashStyle), dashStyleAsString);
                    }
                }
            }
            if (!serializationContext.Result.Failed)
            {
                // Thickness
                string thicknessAsString = reader.GetAttribute("thickness");
                if (thicknessAsString != null)
                {
                    float thicknessValue;
                    // Thickness is parsed as a float. The text is XML-unescaped before parsing,
                    // and the same applies to color and dashStyle.
                    if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(thicknessAsString), out thicknessValue))
                    {
                        instance.Thickness = thicknessValue;
                    }
                    else
                    {
                        TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "thickness", typeof(float), thicknessAsString);
                    }
                }
            }
        }

		/// <summary>
		/// Create a new instance of a model element deriving from System.Type using property values read from the XML.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read the ElementInfo from. This is positioned at an element that does not represent the type.</param>
		/// <param name="partition">Partition in which the new instance will be created.</param>
		/// <returns>Derived instance.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			if (partition == null)
			{
				throw new ArgumentNullException("partition");
			}

			// Result stays null when a failure was already recorded, or when the reader is at EOF
			// or not on an element.
			ModelElement result = null;

			if (!serializationContext.Result.Failed)
			{
				// The node name is not significant, the important thing is that it represents
				// a domain model type, so we will not try to assert where this read starts.
				if (!reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					// Only the local name is compared, so namespace prefixes do not affect which
					// class is chosen.
					string nodeName = reader.LocalName;
                    // We have to check whether we are dealing with a base class instance
                    if (String.Compare(nodeName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
                    {
                        result = this.CreateInstance(serializationContext, reader, partition);
                    }
                    else
                    {
                        // We are dealing with a derived class instance
                        // Build up a lookup table if it doesn't exist yet
                        if (derivedClasses == null)
                        {
                            // The table is built once, on the first derived tag seen, and reused
                            // by every later call on this serializer instance.
                            this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                        }

                        DomainClassInfo derivedType = null;
                        // A tag name not found in the table leaves result null, so an unknown
                        // element yields no instance here rather than an error.
                        if (derivedClasses.TryGetValue(nodeName, out derivedType) && derivedType != null)
                        {
                            // Get a serializer for the derived class and call its CreateInstance method to create a new instance of
                            // the class that has the properties initialized.
                            // This allows us to create a proper derived class instance. 
                            // Without it, we could only create an instance of the most derived element we can get a serializer for.
                            cnnActToConditionsSerializer serializer = serializationContext.Directory.GetSerializer(derivedType.Id) as cnnActToConditionsSerializer;
                            // If the derived serializer is not a cnnActToConditionsSerializer, the
                            // "as" cast gives null and this call throws a NullReferenceException.
                            result = serializer.CreateInstance(serializationContext, reader, partition);
                        }
                    }
				}
			}

			return result;
		}

        /// <summary>
        /// Create a new instance of the type supported by this serializer using property values read from the XML.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">XmlReader to read the ElementInfo from. This is positioned at an element that does not represent the type.</param>
        /// <param name="partition">Partition in which the new instance will be created.</param>
        /// <returns>The new instance.</returns>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            // The new instance has only default property values. Attributes are applied later by
            // Read.
            return new cnnActToConditions(partition);
        }

        /// <summary>
        /// Builds up the lookup table that maps xml tag names to derived domain class infos.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="domainDataDirectory">DomainDataDirectory to retrieve domain information from.</param>
        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            // We are using a case-sensitive lookup, because XML is spoken.
            this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            // The root of the lookup is always cnnActToConditions itself, even when this instance
            // serves a derived class, so both tables cover the whole hierarchy.
            DomainClassInfo baseType = domainDataDirectory.GetDomainClass(cnnActToConditions.DomainClassId);

            // We iterate through all derived classes, and put all instantiable classes into the look-up table
            ReadOnlyCollection<DomainClassInfo> allDerivedClasses = baseType.AllDescendants;
            if (allDerivedClasses != null)
            {
                Type t;
                DomainClassXmlSerializer s;
                string xmlTagName;
                foreach (DomainClassInfo derivedClass in allDerivedClasses)
                {
                    t = derivedClass.ImplementationClass;
                    // Abstract classes are left out because they cannot be instantiated from XML.
                    if (!t.IsAbstract)
                    {
                        s = serializationContext.Directory.GetSerializer(derivedClass.Id);
                        if (s != null)
                        {
                            xmlTagName = s.XmlTagName;
                            if (!String.IsNullOrEmpty(xmlTagName))
                            { 
                                // Add throws on a duplicate key, so two instantiable descendants
                                // whose serializers report the same XmlTagName make the table
                                // build fail.
                                this.derivedClasses.Add(xmlTagName, derivedClass);
                            }
                        }
                    }
                }
            }
        }
		/// <summary>
		/// Create a new moniker using monikerInfo XML info and attach it to the given sourceRolePlayer.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read the MonikerInfo from. This is positioned at an element representing a moniker.</param>
		/// <param name="sourceRolePlayer">Role player that should be set for the new moniker.</param>
		/// <param name="relDomainClassId">Id of the relationship domain class, for matching child monikers to parents.</param>
		/// <param name="partition">Partition in which the new moniker will be created.</param>
		/// <returns>Instance of the moniker created. Could be a derived type instance.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			if (sourceRolePlayer == null)
			{
				throw new ArgumentNullException("sourceRolePlayer");
			}
			if (partition == null)
			{
				throw new ArgumentNullException("partition");
			}

			Moniker result = null;
			if (!serializationContext.Result.Failed)
			{
				if (!reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					string nodeName = reader.LocalName;
                    // We have to check whether we are dealing with a base class instance
                    if (String.Compare(nodeName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
                    {
                        result = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                    else
                    {
                        // We are dealing with a derived class instance
                        // Build up a lookup table if it doesn't exist yet
                        if (derivedClassMonikers == null)
                        {
                            // The moniker table is separate from the element table and is likewise
                            // built once, on first use.
                            this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                        }

                        DomainClassInfo derivedType = null;
                        if (derivedClassMonikers.TryGetValue(nodeName, out derivedType) && derivedType != null)
                        {
                            // Get a serializer for the derived class and call its CreateInstance method to create a new instance of
                            // the class that has the properties initialized.
                            // This allows us to create a proper derived class instance. 
                            // Without it, we could only create an instance of the most derived element we can get a serializer for.
                            cnnActToConditionsSerializer serializer = serializationContext.Directory.GetSerializer(derivedType.Id) as cnnActToConditionsSerializer;
                            // For a serializer of exactly this class, CreateMonikerInstance throws
                            // NotSupportedException, so this path only works when the derived
                            // serializer overrides it.
                            result = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                        }
                    }
				}
			}

			return result;
		}

        /// <summary>
        /// Create a new moniker instance of the type supported by this serializer and attach it to the given sourceRolePlayer.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">XmlReader to read the ElementInfo from. This is positioned at an element representing a moniker.</param>
        /// <param name="sourceRolePlayer">Role player that should be set for the new moniker.</param>
        /// <param name="relDomainClassId">Id of the relationship domain class, for matching child monikers to parents.</param>
        /// <param name="partition">Partition in which the new moniker will be created.</param>
        /// <returns>The new moniker instance.</returns>
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            // A link shape has no moniker
            throw new NotSupportedException();
        }

        /// <summary>
        /// Builds up the lookup table that maps xml moniker tag names to derived domain class infos.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="domainDataDirectory">DomainDataDirectory to retrieve domain information from.</param>
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            // We are using a case-sensitive lookup, because XML is spoken.
            this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo baseType = domainDataDirectory.GetDomainClass(cnnActToConditions.DomainClassId);

            // We iterate through all derived classes, and put all instantiable classes into the look-up table
            ReadOnlyCollection<DomainClassInfo> allDerivedClasses = baseType.AllDescendants;
            if (allDerivedClasses != null)
            {
                DomainClassXmlSerializer s;
                string xmlMonikerTagName;
                // Unlike the element table, abstract descendants are not filtered out here; any
                // descendant whose serializer has a non-empty moniker tag name is included.
                foreach (DomainClassInfo derivedClass in allDerivedClasses)
                {
                    s = serializationContext.Directory.GetSerializer(derivedClass.Id);
                    if (s != null)
                    {
                        xmlMonikerTagName = s.MonikerTagName;
                        if (!String.IsNullOrEmpty(xmlMonikerTagName))
                        {
                            // Add throws if two descendants report the same moniker tag name.
                            this.derivedClassMonikers.Add(xmlMonikerTagName, derivedClass);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes the given element out as an XML element. No implementation, because a link shape has no moniker.
        /// </summary>
        /// <param name="serializationContext">Serialization context for the XML serialization process.</param>
        /// <param name="element">ModelElement to be written as a moniker.</param>
        /// <param name="writer">XmlWriter to write XML data.</param>
        /// <param name="sourceRolePlayer">The source RolePlayer for the element to be written to XML.</param>
        /// <param name="relSerializer">DomainRelationshipXmlSerializer representing the owning relationship.</param>
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
        {
            // A link shape has no moniker
            TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "cnnActToConditions");
        }

		/// <summary>
		/// Writes the given element out as an XML element.
		/// </summary>
		/// <param name="serializationContext">Serialization context for the XML serialization process.</param>
		/// <param name="element">ModelElement to be written as a XML element.</param>
		/// <param name="writer">XmlWriter to write XML data.</param>
		/// <param name="rootElementSettings">Settings for writing root elements.</param>
		/// <exception cref="ArgumentNullException">serializationContext or element or writer is null.</exception>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new ArgumentNullException("writer");
			}

			// The element gets a namespace only when settings carry a non-empty target namespace.
			// Otherwise it is written with no namespace.
			if ((rootElementSettings != null) && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			if ((rootElementSettings != null) && (rootElementSettings.Version != null))
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4)); // Fixed length of 4, don't let Version.ToString truncate it
			}

			// Properties must be written as attributes before any child elements, because
			// attributes can only be written while the start tag is still open.
			WritePropertiesAsAttributes(serializationContext, element, writer);

			if (!serializationContext.Result.Failed)
			{
				// Child elements are skipped after a failure, but WriteEndElement still runs, so
				// the element is always closed.
				this.WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();
		}

        /// <summary>
        /// Writes the model element data required to recreate an instance of it as XmlWriter attributes on the current element node.
        /// Implementors should override this if they inherit from a class that implements columns, properties, or other devices.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Element to serialize data for.</param>
        /// <param name="writer">XmlWriter to write data to, guaranteed to be positioned on an element node. NOTE: This writer should only be accessed in a write-only fashion. Specifically, the writer's Write and WriteEndElement methods should not be called; doing so can corrupt the serialization process.</param>
        protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            base.WritePropertiesAsAttributes(serializationContext, element, writer);
            // The element is assumed to be a cnnActToConditions; any other type gives a null
            // instance and the property reads below throw.
            cnnActToConditions instance = element as cnnActToConditions;


            if (!serializationContext.Result.Failed)
            {
                // Color

                Color colorValue = instance.Color;
                // If conversion records a failure, the attribute is left out and later properties
                // are not written either.
                string colorAsString = SerializationUtilities.GetString<Color>(serializationContext, colorValue);
                if (!serializationContext.Result.Failed)
                {
                    // All three attributes are always written once conversion succeeds, even when
                    // they hold default values, so a round trip restores exactly what was saved.
                    writer.WriteAttributeString("color", colorAsString);
                }
            }

            if (!serializationContext.Result.Failed)
            {
                // DashStyle

                DashStyle dashStyleValue = instance.DashStyle;
                string dashStyleAsString = SerializationUtilities.GetString<DashStyle>(serializationContext, dashStyleValue);
                if (!serializationContext.Result.Failed)
                {
                    writer.WriteAttributeString("dashStyle", dashStyleAsString);
                }
            }

            if (!serializationContext.Result.Failed)
            {
                // Thickness

                float thicknessValue = instance.Thickness;
                string thicknessAsString = SerializationUtilities.GetString<float>(serializationContext, thicknessValue);
                if (!serializationContext.Result.Failed)
                {
                    writer.WriteAttributeString("thickness", thicknessAsString);
                }
            }
        }

        /// <summary>
        /// Calculates the qualified name for the given element.
        /// </summary>
        /// <param name="directory">DomainXmlSerializerDirectory to get serializer factories from.</param>
        /// <param name="element">ModelElement to calculate qualified name for.</param>
        public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            if (directory == null) throw new ArgumentNullException("directory");
            if (element == null) throw new ArgumentNullException("element");
            cnnActToConditions instance = element as cnnActToConditions;
            // if the element is an implicitly embedded element then we write the qualified name
            // from the element that embeds it
            ModelElement embedding = DomainClassInfo.FindEmbeddingElement(instance);
            if (embedding != null)
            {
                DomainClassXmlSerializer serializer = directory.GetSerializer(embedding.GetDomainClass().Id);
                return serializer.CalculateQualifiedName(directory, embedding);
            }
            return string.Empty;
        }

        /// <summary>
        /// Calculates the qualifier for the given moniker.
        /// </summary>
        /// <param name="directory">DomainXmlSerializerDirectory to get serializer factories from.</param>
        /// <param name="element">Target element to calculate moniker qualifier for.</param>
        public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            if (directory == null) throw new ArgumentNullException("directory");
            if (element == null) throw new ArgumentNullException("element");
            cnnActToConditions instance = element as cnnActToConditions;
            // if the element is an implicitly embedded element then we write the qualified name
            // from the element that embeds it
            ModelElement embedding = DomainClassInfo.FindEmbeddingElement(instance);
            if (embedding != null)
            {
                DomainClassXmlSerializer serializer = directory.GetSerializer(embedding.GetDomainClass().Id);
                return serializer.GetMonikerQualifier(directory, embedding);
            }
            return string.Empty;
        }
		#endregion
	}
}
