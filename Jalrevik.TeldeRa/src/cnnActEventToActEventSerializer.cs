namespace Jalrevik.TeldeRa {
	using System.Diagnostics;
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Xml;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	using Jalrevik.TeldeRa;
	
	
	/// <summary>
	/// Serializes cnnActEventToActEvents.
	/// </summary>
	public class cnnActEventToActEventSerializer : BinaryLinkShapeSerializer {
		
		private Dictionary<string, DomainClassInfo> derivedClasses;

		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Initializes a new instance of the <see cref="cnnActEventToActEventSerializer"/> class.
		/// </summary>
		public cnnActEventToActEventSerializer() {
		}
		
		/// <summary>
		/// Gets the name of the XML tag under which this class of object is serialized.
		/// </summary>
		public override string XmlTagName {
			[DebuggerStepThrough()]
			get {
				return "cnnActEventToActEvent";
			}
		}
		
		/// <summary>
		/// Declares the name of the Xml Tag used as a Moniker. Clear the property if
		/// the element does not implement IMonikerProvider.
		/// </summary>
		public override string MonikerTagName {
			[DebuggerStepThrough()]
			get {
				return string.Empty;
			}
		}
		
		/// <summary>
		/// Declares the name of the Xml Attribute used as a Moniker. Clear the property
		/// if the element does not implement IMonikerProvider.
		/// </summary>
		public override string MonikerAttributeName {
			[DebuggerStepThrough()]
			get {
				return string.Empty;
			}
		}

		/// <summary>
		/// Reads the serialized form of <paramref name="element"/> from the provided
		/// <paramref name="reader"/>, deserializing the element's data members and
		/// applying them to <paramref name="element" />. This function is called only in
		/// roots in which <c>element</c> is the root element. For other roots, or for
		/// roots in which there are other root elements in addition to
		/// <c>element</c>, the framework will invoke ReadElements, ReadNestedElements, and
		/// ReadMoniker methods for each element.
		/// </summary>
		/// <param name="serializationContext">The serialization context information for this
		/// serialization operation.</param>
		/// <param name="element">The element to initialize with serialized data. <paramref
		/// name="element"/> is an instance of this class, as returned by the XML
		/// deserialization configuration's GetElementFromType.</param>
		/// <param name="reader">The XmlReader from which to retrieve <paramref
		/// name="element"/>'s serialized members.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader) {
			#region Check for nulls.
			// =====================
			if (serializationContext == null) {
				throw (new ArgumentNullException("serializationContext"));
			}
			if (element == null) {
				throw (new ArgumentNullException("element"));
			}
			if (reader == null) {
				throw (new ArgumentNullException("reader"));
			}
			#endregion
			
			// Read properties that are serialized as attributes.
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Attribute reading can set Result.Failed, for example when the base serializer
			// rejects a value. Child elements are then not read, but the final Skip below still
			// runs so the reader ends past this element.
			if (!serializationContext.Result.Failed) {
				// For a self-closing tag there are no children, and SkipToFirstChild must not be
				// called because it would move into the next sibling's content.
				if (!reader.IsEmptyElement) {
					SerializationUtilities.SkipToFirstChild(reader);
					// Each pass lets ReadElements consume whatever children it recognises. The
					// loop stops once the reader reaches the end tag or something other than an
					// element, or once reading fails.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
						this.ReadElements(serializationContext, element, reader);
						// If ReadElements returns while still on an element, that element was not
						// recognised. It is reported and skipped so the loop always advances;
						// without the skip the same element would be seen again on every pass.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
							TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			
			// Skip to the same depth as when we started.
			SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Reads the properties of the current element from the XML. The current element
		/// must be the element whose properties to read.
		/// </summary>
		/// <param name="serializationContext">The serialization context information for this
		/// serialization operation.</param>
		/// <param name="element">The element to initialize with serialized data.</param>
		/// <param name="reader">The XmlReader from which to read the element's
		/// properties.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader) {
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// Read is only reached with an instance from this serializer's CreateInstance, so the
			// cast is expected to succeed. The null checks in the callers do not cover a
			// mismatched element type.
			cnnActEventToActEvent castedElement = element as cnnActEventToActEvent;
			if (!serializationContext.Result.Failed) {
				// A missing attribute leaves the property at the value it already has, so older
				// files without this attribute still load.
				string serializedValue = reader.GetAttribute("color");
				if (serializedValue != null) {
					Color value;
					// An unreadable value only adds a warning and leaves the property unchanged.
					// The file keeps loading, and Result.Failed is not set by this path.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(serializedValue), out value)) {
						castedElement.Color = value;
					}
					else {
						// The raw attribute text is reported, not the unescaped text, so the
						// message matches what appears in the file.
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "color", typeof(Color), serializedValue);
					}
				}
			}
			// The three attributes are read independently, so a bad color does not stop dashStyle
			// or thickness from being read. Only a hard failure in the context stops the remaining
			// ones.
			if (!serializationContext.Result.Failed) {
				string serializedValue = reader.GetAttribute("dashStyle");
				if (serializedValue != null) {
					DashStyle value;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(serializedValue), out value)) {
						castedElement.DashStyle = value;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "dashStyle", typeof(DashStyle), serializedValue);
					}
				}
			}
			if (!serializationContext.Result.Failed) {
				string serializedValue = reader.GetAttribute("thickness");
				if (serializedValue != null) {
					float value;
					// The value is parsed as float. Values that do not parse go to the warning
					// branch below. A parsed value such as zero or a negative number is applied
					// without any range check.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(serializedValue), out value)) {
						castedElement.Thickness = value;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "thickness", typeof(float), serializedValue);
					}
				}
			}
		}

		/// <summary>
		/// Attempts to create a new instance of an element from the serialized data pointed
		/// to by the provided <paramref name="reader"/>, within the provided <paramref
		/// name="partition"/>. If successful, the method returns an instance of the element
		/// class; otherwise, the method returns a null reference (<c>Nothing</c> in Visual
		/// Basic).
		/// </summary>
		/// <param name="serializationContext">The serialization context information for this
		/// serialization operation.</param>
		/// <param name="reader">The XmlReader from which to retrieve the element's serialized
		/// data.</param>
		/// <param name="partition">The partition in which the new instance will reside.</param>
		/// <returns>An instance of the element being deserialized if deserialization
		/// succeeds; otherwise, <c>null</c>.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) {
			#region Check for nulls.
			// =====================
			if (serializationContext == null) {
				throw (new ArgumentNullException("serializationContext"));
			}
			if (reader == null) {
				throw (new ArgumentNullException("reader"));
			}
			if (partition == null) {
				throw (new ArgumentNullException("partition"));
			}
			#endregion
			
			ModelElement instance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
				string localName = reader.LocalName;
				// The tag match is exact and case-sensitive under the current culture, so an
				// element named "CnnActEventToActEvent" is not treated as this class.
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0) {
					instance = CreateInstance(serializationContext, reader, partition);
				}
				else {
					// The derived-class table is built on first use and then cached on this
					// serializer instance. Later lookups in the same instance do not see domain
					// classes or serializers registered after that first call.
					if (derivedClasses == null) {
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo info = null;
					// An unknown tag returns null rather than throwing, which lets the caller try
					// other serializers or report the element itself.
					if (derivedClasses.TryGetValue(localName, out info) && info != null) {
						// The serializer registered for a derived class is assumed to derive from
						// this serializer type. Otherwise the cast yields null and the next line
						// throws.
						cnnActEventToActEventSerializer serializer = serializationContext.Directory.GetSerializer(info.Id) as cnnActEventToActEventSerializer;
						instance = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return instance;
		}
		
		/// <summary>
		/// Creates an instance of cnnActEventToActEvent on the basis of the provided
		/// <paramref name="reader"/>.
		/// </summary>
		/// <param name="serializationContext">The serialization context information for this
		/// serialization operation.</param>
		/// <param name="reader">The XmlReader from which to retrieve the element's serialized
		/// data.</param>
		/// <param name="partition">The partition to create the new element in.</param>
		/// <returns>A new instance of the cnnActEventToActEvent class.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) {
			return new cnnActEventToActEvent(partition);
		}
		
		/// <summary>
		/// Constructs the derived classes lookup table.
		/// </summary>
		/// <param name="serializationContext">The serialization context information for this
		/// serialization operation.</param>
		/// <param name="domainDataDirectory">The domain data directory.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory) {
			// The comparer uses the same culture-sensitive ordinal rules as the string.Compare in
			// TryCreateInstance, so lookups here behave the same as the direct tag match.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootInfo = domainDataDirectory.GetDomainClass(cnnActEventToActEvent.DomainClassId);
			// AllDescendants covers the whole subtree, not just immediate subclasses, so a tag for
			// a derived class at any depth resolves here.
			ReadOnlyCollection<DomainClassInfo> descendants = rootInfo.AllDescendants;
			if (descendants != null) {
				foreach (DomainClassInfo subInfo in descendants) {
					Type implementationClass = subInfo.ImplementationClass;
					// Abstract classes are left out because CreateInstance would have nothing
					// concrete to construct for them.
					if (!implementationClass.IsAbstract) {
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(subInfo.Id);
						if (serializer != null) {
							string xmlTagName = serializer.XmlTagName;
							// Classes whose serializer has no tag name cannot be matched by tag,
							// so they are left out.
							if (!string.IsNullOrEmpty(xmlTagName)) {
								// Add throws if two descendants share a tag name, so tag names
								// must be unique across the subtree.
								derivedClasses.Add(xmlTagName, subInfo);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Attempts to create a new instance of a moniker from the serialized data pointed
		/// to by the provided <paramref name="reader"/>, within the provided <paramref
		/// name="partition"/> and with the given <paramref name="relDomainClassId"/>. If
		/// successful, the method returns an instance of the moniker class; otherwise, the
		/// method returns a null reference (<c>Nothing</c> in Visual Basic).
		/// </summary>
		/// <param name="serializationContext">The serialization context information for this
		/// serialization operation.</param>
		/// <param name="reader">The XmlReader from which to retrieve the moniker's serialized
		/// data.</param>
		/// <param name="sourceRolePlayer">The model element that will play the other role of
		/// the relationship. If the relationship class family has got two
		/// different role players' classes, this is dependent on <paramref
		/// name="relDomainClassId"/> i.e. if the <paramref name="relDomainClassId"/>
		/// refers to a relationship class whose roles' class are different from that
		/// of this element, we expect the deserializer to give us an object which
		/// IsMonikerTargetElement. But if they are the same classes, we can check the
		/// flags on the object returned from GetElement(string) to determine if
		/// IsMonikerTargetElement should be true or false. I think it would be hacky if
		/// I try do the checking here. After all we do not know whether we are
		/// trying to serialize the source element of the target element when the
		/// roles are from the same class. We expect the deserializer to get the
		/// correct target element, since it is the only one that would know whether
		/// we are serializing the source element or the target element when the
		/// roles are from the same class.</param>
		/// <param name="relDomainClassId">The ID of the relationship type for which role player
		/// ('target role') is to be deserialized.</param>
		/// <param name="partition">The partition in which the new moniker instance will
		/// reside.</param>
		/// <returns>An instance of the moniker being deserialized if deserialization succeeds;
		/// otherwise, <c>null</c>.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition) {
			#region Check for nulls.
			// =====================
			if (serializationContext == null) {
				throw (new ArgumentNullException("serializationContext"));
			}
			if (reader == null) {
				throw (new ArgumentNullException("reader"));
			}
			if (sourceRolePlayer == null) {
				throw (new ArgumentNullException("sourceRolePlayer"));
			}
			if (partition == null) {
				throw (new ArgumentNullException("partition"));
			}
			#endregion
			
			Moniker instance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
				string localName = reader.LocalName;
				// MonikerTagName is empty here, so this branch is taken only for an element with
				// an empty local name. In practice the lookup table below decides.
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0) {
					instance = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else {
					// This table is built lazily and cached per instance, in the same way as
					// derivedClasses.
					if (derivedClassMonikers == null) {
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo info = null;
					if (derivedClassMonikers.TryGetValue(localName, out info) && info != null) {
						cnnActEventToActEventSerializer serializer = serializationContext.Directory.GetSerializer(info.Id) as cnnActEventToActEventSerializer;
						instance = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return instance;
		}
		
		/// <summary>
		/// Creates an instance of moniker for element target role for the given element on
		/// the basis of the provided <paramref name="reader"/>.
		/// </summary>
		/// <param name="serializationContext">The serialization context information for this
		/// serialization operation.</param>
		/// <param name="reader">The XmlReader from which to retrieve the enclosing moniker's
		/// serialized data.</param>
		/// <param name="sourceRolePlayer">The model element that will play the other role of
		/// the relationship. If the relationship class family has got two
		/// different role players' classes, this is dependent on <paramref
		/// name="relDomainClassId"/> i.e. if the <paramref name="relDomainClassId"/>
		/// refers to a relationship class whose roles' class are different from that
		/// of this element, we expect the deserializer to give us an object which
		/// IsMonikerTargetElement. But if they are the same classes, we can check the
		/// flags on the object returned from GetElement(string) to determine if
		/// IsMonikerTargetElement should be true or false. I think it would be hacky if
		/// I try do the checking here. After all we do not know whether we are
		/// trying to serialize the source element of the target element when the
		/// roles are from the same class. We expect the deserializer to get the
		/// correct target element, since it is the only one that would know whether
		/// we are serializing the source element or the target element when the
		/// roles are from the same class.</param>
		/// <param name="relDomainClassId">The id of the relationship type for which role player
		/// ('target role') is to be deserialized.</param>
		/// <returns>A new instance of the moniker class of the enclosing moniker for element
		/// target role.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition) {
			// This connector has no moniker form, so nothing can refer to it by name. Any path
			// that reaches here ends in an exception.
			throw new NotSupportedException();
		}
		
		/// <summary>
		/// Constructs the derived class monikers lookup table.
		/// </summary>
		/// <param name="serializationContext">The serialization context information for this
		/// serialization operation.</param>
		/// <param name="domainDataDirectory">The domain data directory.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory) {
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootInfo = domainDataDirectory.GetDomainClass(cnnActEventToActEvent.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> descendants = rootInfo.AllDescendants;
			if (descendants != null) {
				foreach (DomainClassInfo subInfo in descendants) {
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(subInfo.Id);
					if (serializer != null) {
						string monikerTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName)) {
							// Only descendants that declare a non-empty moniker tag are added.
							// Duplicate moniker tags make Add throw.
							derivedClassMonikers.Add(monikerTagName, subInfo);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes this instance's serialized form to the XmlWriter pointed to by
		/// <paramref name="writer"/>.
		/// </summary>
		/// <param name="serializationContext">The serialization context information for this
		/// serialization operation.</param>
		/// <param name="element">The element containing data to serialize.</param>
		/// <param name="sourceRolePlayer">The model element that will play the other role of
		/// the relationship. If the relationship class family has got two
		/// different role players' classes, this is dependent on <paramref
		/// name="relSerializer"/> i.e. if the <paramref name="relSerializer"/>
		/// refers to a relationship class whose roles' class are different from that
		/// of this element, we probably do not expect this method to be called. But
		/// if they are the same classes, we must to check the flags to determine if
		/// IsMonikerTargetElement should be true or false. This is difficult, and
		/// normally we would expect the relSerializer to know which one this method
		/// should be serializing.</param>
		/// <param name="relSerializer">Serializer for the relationship for which role player
		/// ('target role') is to be serialized.</param>
		/// <param name="writer">The <see cref="XmlWriter"/> to which to write this
		/// instance's serialized form.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer) {
			// This reports through the serialization context instead of throwing and writes
			// nothing, so the rest of the file can still be saved.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "cnnActEventToActEvent");
		}

		/// <summary>
		/// Writes the serialized form of this instance's fields to the XmlWriter pointed to
		/// by <paramref name="writer"/>.
		/// </summary>
		/// <param name="serializationContext">The serialization context information for this
		/// serialization operation.</param>
		/// <param name="element">The element containing data to serialize.</param>
		/// <param name="writer">The <see cref="XmlWriter"/> to which to write this
		/// instance's serialized form.</param>
		/// <param name="rootElementSettings">Base version of the domain model. Not null if
		/// <paramref name="element"/> is a top level element in the file, or null if
		/// <paramref name="element"/> is a child of another element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings) {
			#region Check for nulls.
			// =====================
			if (serializationContext == null) {
				throw (new ArgumentNullException("serializationContext"));
			}
			if (element == null) {
				throw (new ArgumentNullException("element"));
			}
			if (writer == null) {
				throw (new ArgumentNullException("writer"));
			}
			#endregion
			
			// The namespace and the dslVersion attribute are written only when this connector is a
			// top-level element of the file. A nested connector inherits the namespace of its
			// parent element.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace)) {
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else {
				writer.WriteStartElement(this.XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null) {
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// Write the properties of the body element that are serialized as attributes.
			WritePropertiesAsAttributes(serializationContext, element, writer);

			// If writing the attributes failed, child elements are skipped. WriteEndElement still
			// runs so the XML stays well formed.
			if (!serializationContext.Result.Failed) {
				WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes this instance's properties that are serialized as attributes to the given
		/// XML writer.
		/// </summary>
		/// <param name="serializationContext">The serialization context information for this
		/// serialization operation.</param>
		/// <param name="element">The element containing data to serialize.</param>
		/// <param name="writer">The <see cref="XmlWriter"/> to which to write this
		/// instance's serialized form.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer) {
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			cnnActEventToActEvent castedElement = element as cnnActEventToActEvent;
			// Each attribute is written only if converting it to text did not fail. A failed
			// conversion leaves that attribute out entirely rather than writing an empty one.
			if (!serializationContext.Result.Failed) {
				Color value = castedElement.Color;
				string serializedValue = SerializationUtilities.GetString(serializationContext, value);
				if (!serializationContext.Result.Failed) {
					writer.WriteAttributeString("color", serializedValue);
				}
			}
			if (!serializationContext.Result.Failed) {
				DashStyle value = castedElement.DashStyle;
				string serializedValue = SerializationUtilities.GetString(serializationContext, value);
				if (!serializationContext.Result.Failed) {
					writer.WriteAttributeString("dashStyle", serializedValue);
				}
			}
			if (!serializationContext.Result.Failed) {
				float value = castedElement.Thickness;
				// The float is written as text. Reading it back goes through
				// SerializationUtilities.TryGetValue, so writing and reading must use matching
				// number formats.
				string serializedValue = SerializationUtilities.GetString(serializationContext, value);
				if (!serializationContext.Result.Failed) {
					writer.WriteAttributeString("thickness", serializedValue);
				}
			}
		}

		/// <summary>
		/// Returns the fully qualified name of the provided element for the purpose of
		/// resolvable XPath.
		/// </summary>
		/// <param name="directory">The directory from which to search for serializer
		/// implementations.</param>
		/// <param name="element">An element for which the moniker qualifier is being
		/// requested.</param>
		/// <returns>The moniker qualifier string.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element) {
			#region Check for nulls.
			// =====================
			if (directory == null) {
				throw (new ArgumentNullException("directory"));
			}
			if (element == null) {
				throw (new ArgumentNullException("element"));
			}
			#endregion
			
			#region Code to get the correct embedding element to calculate ancestor's qualifier.
			// =================================================================================
			cnnActEventToActEvent castedElement = element as cnnActEventToActEvent;
			ModelElement embeddingElement;
			// This connector has no name of its own, so its qualified name is taken from the
			// element that embeds it.
			embeddingElement = DomainClassInfo.FindEmbeddingElement(castedElement);
			// When the connector is not embedded, an empty string is returned. This is also the
			// result when the element is not a cnnActEventToActEvent.
			if (embeddingElement != null) {
				// The embedding element's serializer is found by its domain class. If no
				// serializer is registered for that class, the next call fails on null.
				DomainClassXmlSerializer embeddingSerializer = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
				return embeddingSerializer.CalculateQualifiedName(directory, embeddingElement);
			}
			#endregion
			
			return string.Empty;
		}
		
		/// <summary>
		/// Gets the moniker qualifier for the specified element.
		/// </summary>
		/// <param name="directory">The directory from which to search for serializer
		/// implementations.</param>
		/// <param name="element">An element for which we need a qualifier in order to create
		/// an unambiguous Moniker for it.</param>
		/// <returns>The moniker qualifier string.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element) {
			#region Check for nulls.
			// =====================
			if (directory == null) {
				throw (new ArgumentNullException("directory"));
			}
			if (element == null) {
				throw (new ArgumentNullException("element"));
			}
			#endregion
			
			#region Code to get the correct embedding element to calculate ancestor's qualifier.
			// =================================================================================
			cnnActEventToActEvent castedElement = element as cnnActEventToActEvent;
			ModelElement embeddingElement;
			// The moniker qualifier comes from the embedding element, in the same way as the
			// qualified name above, so both resolve through the same ancestor.
			embeddingElement = DomainClassInfo.FindEmbeddingElement(castedElement);
			if (embeddingElement != null) {
				DomainClassXmlSerializer embeddingSerializer = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
				return embeddingSerializer.GetMonikerQualifier(directory, embeddingElement);
			}
			#endregion
			
			return string.Empty;
		}
	}
}
