namespace Jalrevik.TeldeRa
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using Microsoft.VisualStudio.Modeling;

	/// <summary>
	/// Class to serialize/deserialize cnnActivityToOutputEntity instances
	/// </summary>
	public abstract class cnnActivityToOutputEntitySerializerBase
		: Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShapeSerializer
	{
		#region Fields

		// Table of tagNames to DomainClassInfo for the cnnActivityToOutputEntity and its subclasses
		private Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		private Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		#endregion // Fields

		#region Constructor

		/// <summary>
		/// cnnActivityToOutputEntitySerializerBase constructor
		/// </summary>
		protected cnnActivityToOutputEntitySerializerBase()
			: base()
		{
		}

		#endregion // Constructor

		#region Methods

		#region Instance Serialization Methods

		/// <summary>
		/// Gets the XML tag name of the element being read. This allows polymorphic classes to
		/// determine the concrete class to be constructed with a call to TryCreateInstance.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "cnnActivityToOutputEntity";
			}
		}

		#endregion // Instance Serialization Methods

		#region Moniker Serialization Methods

		/// <summary>
		/// Gets the tag name used to moniker-ize instances of this element.
		/// This is typically the same as the XmlTagName.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Empty means this class defines no moniker tag of its own; derived serializers
				// that support monikers must override this and CreateMonikerInstance.
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets the attribute name used to moniker-ize cross-file references to instances of this element.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}
		#endregion // Moniker Serialization Methods

		#region Read Methods

		/// <summary>
		/// Reads the serialized representation of an element in order to construct its model representation.
		/// </summary>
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

			// Read the properties
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Stop processing if we have already failed.
			if (!serializationContext.Result.Failed)
			{
				// Determine if this element is an empty element
				if (!reader.IsEmptyElement)
				{
					// Read to child element
					SerializationUtilities.SkipToFirstChild(reader);

					// Start processing children
					while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
					{
						// Delegate to base
						this.ReadElements(serializationContext, element, reader);

						// If the base did not read anything, we will end up in an infinite loop.
						// This line is guarded with a failure check, because if we failed then we believe we
						// might have not progressed in the reader and still be pointing at the same element.
						// If that is the case, the failure will be reported and we should skip things here.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							// Log element unexpected
							TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// Reached only when ReadElements left the reader on an element it did
							// not consume; skipping it guarantees forward progress so the loop
							// cannot spin forever on the same element.
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}

			// Move to the next element
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads the properties from the XML serialized form.
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// The cast yields null for a non-matching element, and the property setters below
			// would then throw, so callers must pass a cnnActivityToOutputEntity.
			global::Jalrevik.TeldeRa.cnnActivityToOutputEntity instanceElement = element as global::Jalrevik.TeldeRa.cnnActivityToOutputEntity;
			// Each attribute is read only while the context has not failed, so one failure stops
			// every later attribute from being applied.
			if (!serializationContext.Result.Failed)
			{
				string value = reader.GetAttribute("color");
				// A missing attribute leaves the property at its current value rather than
				// resetting it.
				if (value != null)
				{
					System.Drawing.Color serializedValue;
					// The attribute text is unescaped before parsing, mirroring the escaping done
					// when it was written.
					if (SerializationUtilities.TryGetValue<System.Drawing.Color>(SerializationUtilities.UnescapeXmlString(value), out serializedValue))
					{
						instanceElement.Color = serializedValue;
					}
					else
					{
						// An unparsable value is reported and ignored, so the element keeps its
						// previous colour and reading goes on.
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "color", typeof(System.Drawing.Color), value);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string value = reader.GetAttribute("dashStyle");
				if (value != null)
				{
					System.Drawing.Drawing2D.DashStyle serializedValue;
					if (SerializationUtilities.TryGetValue<System.Drawing.Drawing2D.DashStyle>(SerializationUtilities.UnescapeXmlString(value), out serializedValue))
					{
						instanceElement.DashStyle = serializedValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "dashStyle", typeof(System.Drawing.Drawing2D.DashStyle), value);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string value = reader.GetAttribute("thickness");
				if (value != null)
				{
					float serializedValue;
					// Parsing goes through the shared helper, so the accepted number format is
					// whatever that helper uses for float.
					if (SerializationUtilities.TryGetValue<float>(SerializationUtilities.UnescapeXmlString(value), out serializedValue))
					{
						instanceElement.Thickness = serializedValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "thickness", typeof(float), value);
					}
				}
			}
		}

		/// <summary>
		/// Creates an instance of the concrete cnnActivityToOutputEntity class represented by the XML.
		/// </summary>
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

			// Stays null when the context has already failed or the reader is not on an element,
			// so nothing is created in those cases.
			ModelElement newElement = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string xmlTagName = reader.LocalName;

				// If this falls our boundary case, we will construct the type given by the serializer
				if (String.Compare(xmlTagName, XmlTagName, StringComparison.CurrentCulture) == 0) 
				{
					// An exact match on this class's tag builds the element directly, without
					// building the derived-class table.
					newElement = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// See if the XML tagname is the tagname of any the inherited
					// serializers of this class.

					// The Serializer will currently not create instances for any classes other than
					// the serializer's boundary class or its descendants.
					// Search for an existing serializer of a derived class, 
					// The table is created once.

					if (derivedClasses == null)
					{
						// Built lazily on the first unrecognised tag and kept for the serializer's
						// lifetime, so later reads reuse the table even if the domain directory
						// changes.
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo info = null;
					// A tag that matches neither this class nor a concrete descendant leaves
					// newElement null, which tells the caller the element is not of this type.
					if (derivedClasses.TryGetValue(xmlTagName, out info) && info != null)
					{
						// We found a serializer for a derived class of this XML tag
						// Delegate the construction of the type to that serializer.
						cnnActivityToOutputEntitySerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(info.Id) as cnnActivityToOutputEntitySerializerBase;
						// The lookup table only holds descendants whose serializer was found, but
						// the cast to this base type can still yield null if that serializer
						// derives from another class.
						newElement = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newElement;
		}

		/// <summary>
		/// Creates an instance of the cnnActivityToOutputEntity class represented by the XML.
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Always creates the base connector type; derived classes reach their own type through
			// their own serializer's override.
			return new global::Jalrevik.TeldeRa.cnnActivityToOutputEntity(partition);
		}

		/// <summary>
		/// Constructs a lookup table of element Xml tagNames and DomainClassInfos
		/// of this class and all of its derived classes.  This should only be called
		/// when it is determined that XML other than the cnnActivityToOutputEntity was encountered.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Tags are compared with the current culture, matching the String.Compare used against
			// XmlTagName in TryCreateInstance.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo boundaryClass = domainDataDirectory.GetDomainClass(global::Jalrevik.TeldeRa.cnnActivityToOutputEntity.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> descendantInfos = boundaryClass.AllDescendants;
			if (descendantInfos != null)
			{
				foreach (DomainClassInfo descendantInfo in descendantInfos)
				{
					// Only add an entry for the concrete classes
					Type derivedConcreteClass = descendantInfo.ImplementationClass;
					// Abstract descendants are skipped because no instance of them can be
					// constructed from XML.
					if (!derivedConcreteClass.IsAbstract)
					{
						// Get the serializer for a particular XML tag name
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(descendantInfo.Id);
						if (derivedSerializer != null)
						{
							// Get the associated XML tag name
							string derivedXmlTagName = derivedSerializer.XmlTagName;
							if (!String.IsNullOrEmpty(derivedXmlTagName))
							{
								// Add throws if two concrete descendants declare the same tag
								// name, so tag names must be unique across the hierarchy.
								derivedClasses.Add(derivedXmlTagName, descendantInfo);
							}
						}
					}
				}
			}
		}

		#endregion

		#region Moniker Serialization Methods

		/// <summary>
		/// Creates an instance of the concrete cnnActivityToOutputEntity class represented by the Xml.
		/// </summary>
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

			Moniker moniker = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string xmlTagName = reader.LocalName;

				// MonikerTagName is empty for this class, so a real element's local name never
				// matches here and every moniker tag is looked up in the derived-class table
				// instead.
				if (String.Compare(xmlTagName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo info = null;
					if (derivedClassMonikers.TryGetValue(xmlTagName, out info) && info != null)
					{
						// We found a serializer for a derived class of this XML tag
						// Delegate the construction of the moniker to that serializer.
						cnnActivityToOutputEntitySerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(info.Id) as cnnActivityToOutputEntitySerializerBase;
						moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Creates an instance of the cnnActivityToOutputEntity class represented by the XML.
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// This method must be implemented by subclasses that own their own moniker tag (ie they specialize MonikerTagName).
			throw new NotSupportedException();
		}

		/// <summary>
		/// Constructs a lookup table mapping moniker Xml tagNames and DomainClasses
		/// of those cnnActivityToOutputEntity classes whose monikers are handled by this serializer.
		/// This method should only be called when it is determined that an
		/// unexpected moniker XML tagName is encountered.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo boundaryClass = domainDataDirectory.GetDomainClass(global::Jalrevik.TeldeRa.cnnActivityToOutputEntity.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> descendantInfos = boundaryClass.AllDescendants;
			if (descendantInfos != null)
			{
				foreach (DomainClassInfo descendantInfo in descendantInfos)
				{
					// Get the serializer for a particular XML tag name
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(descendantInfo.Id);
					if (derivedSerializer != null)
					{
						// Get the associated XML tag name
						string derivedMonikerTagName = derivedSerializer.MonikerTagName;
						// Descendants that keep an empty moniker tag are left out, so only
						// subclasses that override MonikerTagName can be resolved by tag.
						if (!String.IsNullOrEmpty(derivedMonikerTagName))
						{
							derivedClassMonikers.Add(derivedMonikerTagName, descendantInfo);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the moniker of this cnnActivityToOutputEntity implementation.
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Instances of this connector cannot be referenced by moniker; writing one only
			// reports a serialization message and emits no XML.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "cnnActivityToOutputEntity");
		}

		#endregion // Moniker Serialization Methods

		#region Write Methods

		/// <summary>
		/// Writes the serialized XML representation of the cnnActivityToOutputEntity instance.
		/// </summary>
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

			// Write the serialized XML representation of the instance
			// Write the open tag
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// A non-empty target namespace from the root settings places the element in that
				// namespace; otherwise it is written with no namespace.
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			// Write the root element serialization information
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// Write the properties
			WritePropertiesAsAttributes(serializationContext, element, writer);

			// Ensure serialization did not fail
			if (!serializationContext.Result.Failed)
			{
				// Write children

				// This this will go to the next virtual method immplementation in the inheritance
				// chain which will write the element out
				this.WriteElements(serializationContext, element, writer);
			}

			// Write the close tag
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the properties of the element, which are emitted as xml attributes.
		/// </summary>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			// As in reading, the cast must succeed or the property reads below throw.
			global::Jalrevik.TeldeRa.cnnActivityToOutputEntity instanceElement = element as global::Jalrevik.TeldeRa.cnnActivityToOutputEntity;
			if (!serializationContext.Result.Failed)
			{
				var value = instanceElement.Color;
				string serializedValue = SerializationUtilities.GetString<System.Drawing.Color>(serializationContext, value);
				// GetString may record a failure for a value it cannot convert; the attribute is
				// then left out instead of being written with a bad string.
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("color", serializedValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				var value = instanceElement.DashStyle;
				string serializedValue = SerializationUtilities.GetString<System.Drawing.Drawing2D.DashStyle>(serializationContext, value);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("dashStyle", serializedValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				var value = instanceElement.Thickness;
				// Thickness is written through the same helper that reads it back, so the text
				// round-trips through SerializationUtilities.
				string serializedValue = SerializationUtilities.GetString<float>(serializationContext, value);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("thickness", serializedValue);
				}
			}
		}

		#endregion

		#region Implementation of ModelElementXmlSerializerWithInfo members

		/// <summary>
		/// Calculates the qualified name of the model element that is a moniker.
		/// </summary>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			global::Jalrevik.TeldeRa.cnnActivityToOutputEntity instanceElement = element as global::Jalrevik.TeldeRa.cnnActivityToOutputEntity;

			// Use the qualified name of the source of the relationship.
				ModelElement embeddingElement = DomainClassInfo.FindEmbeddingElement(instanceElement);
				if (embeddingElement != null)
				{
					DomainClassXmlSerializer serializer = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
					return serializer.CalculateQualifiedName(directory, embeddingElement);
				}

			return string.Empty;
		}

		/// <summary>
		/// Calculates the qualifier portion of the moniker for the given element or empty string
		/// for element types that do not have any qualifiers.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			global::Jalrevik.TeldeRa.cnnActivityToOutputEntity instanceElement = element as global::Jalrevik.TeldeRa.cnnActivityToOutputEntity;

			// Use the moniker qualifier of the source of the relationship.
			ModelElement embeddingElement = DomainClassInfo.FindEmbeddingElement(instanceElement);
			if (embeddingElement != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
				return serializer.GetMonikerQualifier(directory, embeddingElement);
			}

			return string.Empty;
		}

		#endregion
		#endregion // Methods
	} // End Serializer_BaseGen Class

	/// <summary>
	/// This class handles the serialization of cnnActivityToOutputEntity
	/// </summary>
	public class cnnActivityToOutputEntitySerializer
		: cnnActivityToOutputEntitySerializerBase
	{
		#region Constructor

		/// <summary>
        /// cnnActivityToOutputEntitySerializer constructor
		/// </summary>
		public cnnActivityToOutputEntitySerializer()
			: base() 
		{
		}
		#endregion
	} // End class
} // End namespace
