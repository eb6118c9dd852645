using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Windows.Forms.Design;
using System.Xml;
using System.Xml.Schema;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Validation;


namespace Jalrevik.TeldeRa
{
	#region TeldeRaDiagram serializer class

	/// <summary>
	/// Serializes/deserializes TeldeRaDiagram instances.
	/// </summary>
	public abstract class TeldeRaDiagramSerializerBase : DiagramSerializer
	{
		/// <summary>
		/// Both tables map an XML tag name to a derived domain class. Each is built once on first
		/// need and then reused for the life of this serializer instance.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		
		#region Schema validation
		
		/// <summary>
		/// Invoked when the root element is read.
		/// </summary>
		/// <param name="serializationContext">Serialization context, indicating the directory being used to map tag names to serializers, and the place to store serialization messages.</param>
		/// <param name="element">The element being deserialized.</param>
		/// <param name="reader">The reader to read data from.</param>
		/// <param name="schemaResolver">Object containing the schema resolution information that was available to the reader.</param>
		/// <remarks>If <paramref name="schemaResolver"/> is non-empty, the element
		///  and any children are read using a validating reader, 
		///  so that any validation errors will be reported at read time. 
		///  If schemaResolver is empty, the current element has presumably already been schema-validated, 
		///  but child elements will be validated by the validating reader as they are read.
		/// </remarks>
		public override void ReadRootElement(SerializationContext serializationContext, ModelElement element, XmlReader reader, Microsoft.VisualStudio.Modeling.ISchemaResolver schemaResolver)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			
			// The version check runs first, on the root element, before any validating reader
			// wraps it. A mismatch only records a message, so loading goes on unless that message
			// marks the result as failed.
			CheckVersion(serializationContext, reader);
			
			// If the version check or any earlier step failed the context, nothing is read and the
			// element keeps only what it was created with.
			if (!serializationContext.Result.Failed)
			{
				if (schemaResolver != null)
				{
					// The root element's namespace selects the schema. A file written without a
					// SchemaTargetNamespace has no namespace and goes straight to the unvalidated
					// read at the end.
					string targetNamespace = reader.NamespaceURI;
					if (!String.IsNullOrEmpty(targetNamespace))
					{
						IList<string> mappedPaths = schemaResolver.ResolveSchema(targetNamespace);
						if (mappedPaths != null && mappedPaths.Count > 0)
						{
							// When several schema paths map to one namespace, the first path is
							// used and an ambiguity message is reported; loading is not stopped
							// for this.
							if (mappedPaths.Count > 1)
							{
								TeldeRaSerializationBehaviorSerializationMessages.AmbiguousSchema(serializationContext, reader, targetNamespace, mappedPaths[0]);
							}
							
							// Sharing the reader's name table lets the schema set and the
							// validating reader compare names atomised by the same table.
							XmlSchemaSet schemas = new XmlSchemaSet(reader.NameTable);
							schemas.Add(targetNamespace, mappedPaths[0]);
							
							XmlReaderSettings settings = new XmlReaderSettings();
							// Auto conformance is needed because the wrapped reader is already
							// positioned on the root element inside a document, not at the
							// document's start.
							settings.ConformanceLevel = ConformanceLevel.Auto;
							settings.ValidationType = ValidationType.Schema;
							settings.Schemas = schemas;
							
							TeldeRaSerializationBehaviorSchemaValidationCallback callback =
								new TeldeRaSerializationBehaviorSchemaValidationCallback(serializationContext);
								
							settings.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(callback.Handler);
							
							using (XmlReader validatingReader = XmlReader.Create(reader, settings))
							{
								// The callback reports messages against the validating reader's
								// current position. It is set before Read so that even the first
								// validation event has a reader to point at.
								callback.Reader = validatingReader;
								
								Read(serializationContext, element, validatingReader);
							}
							// Returning here keeps the element from being read a second time
							// through the plain reader below.
							return;
						}
						// A namespace with no mapped schema is reported, and the file is then read
						// without validation.
						TeldeRaSerializationBehaviorSerializationMessages.NoSchema(serializationContext, reader, targetNamespace);
					}
				}
				// Reached when there is no resolver, the root has no namespace, or no schema was
				// found; child elements are then read without schema checks.
				Read(serializationContext, element, reader);
			}
		}
		
		/// <summary>
		/// Verifies that the dslVersion attribute matches the ISA version.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The XmlReader positioned at the dslVersion attribute.</param>
		protected virtual void CheckVersion(SerializationContext serializationContext, XmlReader reader)
		{
			Version version = new Version("1.0.0.0");
			
			string dslVersion = reader.GetAttribute("dslVersion");
			// A missing dslVersion attribute is accepted without any message; only a value that is
			// present gets checked.
			if (dslVersion != null)
			{
				try
				{
					Version dslAssemblyVersion = new Version(dslVersion);
					if (dslAssemblyVersion != version)
					{
						TeldeRaSerializationBehaviorSerializationMessages.VersionMismatch(serializationContext, reader, version, dslAssemblyVersion);
					}
				}
				catch (ArgumentException)
				{
					// ArgumentException covers fewer than two parts or a negative part,
					// FormatException a non-numeric part, and OverflowException a part beyond
					// Int32. All three report the same invalid-value message.
					TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "dslVersion", typeof(Version), dslVersion);
				}
				catch (FormatException)
				{
					TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "dslVersion", typeof(Version), dslVersion);
				}
				catch (OverflowException)
				{
					TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "dslVersion", typeof(Version), dslVersion);
				}
			}
		}
		#endregion
		
		/// <summary>
		/// WriteRootElement
		/// </summary>
		/// <param name="serializationContext">serializationContext</param>
		/// <param name="element">element</param>
		/// <param name="writer">writer</param>
		public override void WriteRootElement(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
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
			RootElementSettings settings = new RootElementSettings();
			settings.Version = new Version("1.0.0.0");
			Write(serializationContext, element, writer, settings);
		}
		
		/// <summary>
		/// Gets the name of the element serialized by this serializer.
		/// </summary>
		/// <value>Returns "minimalLanguageDiagram".</value>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "minimalLanguageDiagram";
			}
		}
		
		/// <summary>
		/// Gets MonikerTagName
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return String.Empty;
			}
		}
		
		/// <summary>
		/// Gets MonikerAttributeName
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return String.Empty;
			}
		}

		/// <summary>
		/// Reads the XML data for the attributes of the current <paramref name="element"/>, using the specified <paramref name="reader"/>, and populates the contents of the element.
		/// </summary>
		/// <param name="serializationContext">Serialization context, indicating the directory being used to map tag names to serializers, and the place to store serialization messages.</param>
		/// <param name="element">The element containing the data to be read.</param>
		/// <param name="reader">The reader to read the data from.</param>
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
			
			// Attributes must be read while the reader still sits on the start tag; moving to the
			// children loses them.
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			//Read nested elements.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// ReadElements consumes the children it recognises. Any element still under the
				// reader afterwards is unexpected, so it is reported and skipped, which also keeps
				// the loop moving forward.
				SerializationUtilities.SkipToFirstChild(reader);
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					ReadElements(serializationContext, element, reader);
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						// Skip unrecognized Xml
						SerializationUtilities.Skip(reader);
					}
				}
			}
			
			// Skip past the closing tag of the element.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// 
		/// If the current XmlReader Element is supported by this serializer, then create
		/// an in-memory ModelElement.
		/// 
		/// This may return null, this occurs if the element being read is not supported for
		/// direct creation by this serializer, e.g. abstract base types cannot be created, and
		/// it may not be available on the schema type switch. If this occurs then the serialization
		/// process will try another serializer.
		/// 
		/// </summary>
		/// <param name="serializationContext">Serialization context, indicating the directory being used to map tag names to serializers, and the place to store serialization messages.</param>
		/// <param name="reader">The reader to read data from.</param>
		/// <param name="partition">The partition in which to create the instance.</param>
		/// <returns>ModelElement, the instantiated element. may return null.</returns>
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
			
			ModelElement element = null;
			
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				
				// Uses the current culture's comparison, the same rule as the lookup table's
				// comparer, so both agree on what counts as a match.
				if (String.Compare(localName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{				
					// We can always create a root element
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{					
					// Otherwise, check if the reader is on a derived element
					// or complex property value of this root element.
					
					// Lazily populate the set of derived class element names
					if (derivedClasses == null)
					{
						// Built on the first tag that is not this serializer's own, then reused
						// for every later lookup.
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
		
					DomainClassInfo deriveddc = null;
					if (derivedClasses.TryGetValue(localName, out deriveddc))
					{
						Debug.Assert(deriveddc != null);						
						TeldeRaDiagramSerializerBase s
							= serializationContext.Directory.GetSerializer(deriveddc.Id) as TeldeRaDiagramSerializerBase;

						// The derived class's serializer creates the instance, so the element gets
						// the derived type rather than TeldeRaDiagram.
						element = s.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			
			return element;
		}
		
		// Create an in-memory TeldeRaDiagram element as a return value for TryCreateInstance.
		// This may be overriden in derived serializers to support instantiating one
		// of a set of derived types: e.g. different ModelElement types for the same XML element,
		// because of different values of an xsi:type attribute.
		// Only derived serializer classes should call this method directly.
		
		/// <summary>
		/// CreateInstance
		/// </summary>
		/// <param name="serializationContext">serializationContext</param>
		/// <param name="reader">reader</param>
		/// <param name="partition">partition</param>
		/// <returns>ModelElement</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return new TeldeRaDiagram(partition);
		}
		
		// Construct a lookup table that maps Xml tag names
		// to TeldeRaDiagram serializer instances.
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Add throws ArgumentException if two non-abstract descendants report the same tag
			// name.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			
			DomainClassInfo dci = domainDataDirectory.GetDomainClass(TeldeRaDiagram.DomainClassId);
			
			ReadOnlyCollection<DomainClassInfo> allDescendants = dci.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo descendant in allDescendants)
				{
					// Skip abstract classes
					Type type = descendant.ImplementationClass;
					// Abstract classes cannot be instantiated, so they get no entry and their tag
					// falls through to another serializer.
					if (type.IsAbstract)
					{
						continue;
					}
			
					// Add this element tag name to the derived class lookup table
					DomainClassXmlSerializer s = serializationContext.Directory.GetSerializer(descendant.Id);
					if (s != null)
					{
						string tagName = s.XmlTagName;
						if (!String.IsNullOrEmpty(tagName))
						{
							derivedClasses.Add(tagName, descendant);
						}
					}
				}
			}
		}

		#region Monikers

		/// <summary>
		/// 
		/// If the current XmlReader Element is supported by this serializer, then create
		/// an in-memory Moniker.
		/// 
		/// This may return null, this occurs if the element being read is not supported for
		/// direct creation by this serializer, e.g. abstract base types cannot be created, and
		/// it may not be available on the schema type switch. If this occurs then the serialization
		/// process will try another serializer.
		/// 
		/// </summary>
		/// <param name="serializationContext">Serialization context, indicating the directory being used to map tag names to serializers, and the place to store serialization messages.</param>
		/// <param name="reader">The reader to read data from.</param>
		/// <param name="sourceRolePlayer">The source role player to which the instance is connected.</param>
		/// <param name="relDomainClassId">The domain relationship to which this Moniker corresponds.</param>
		/// <param name="partition">The partition in which to create the instance.</param>
		/// <returns>Moniker, the instantiated moniker. may return null.</returns>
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
				string localName = reader.LocalName;
				
				// MonikerTagName is empty for this class and an element's local name never is, so
				// only tags listed in the derived moniker table can produce a moniker here.
				if (String.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{				
					// We can always create a root element
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{					
					// Otherwise, check if the reader is on a derived element
					// or complex property value of this root element.
					
					// Lazily populate the set of derived class element names
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
		
					DomainClassInfo deriveddc = null;
					if (derivedClassMonikers.TryGetValue(localName, out deriveddc))
					{
						Debug.Assert(deriveddc != null);						
						TeldeRaDiagramSerializerBase s
							= serializationContext.Directory.GetSerializer(deriveddc.Id) as TeldeRaDiagramSerializerBase;

						moniker = s.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
						
			return moniker;
		}
		
		// Create an in-memory Moniker element as a return value for TryCreateMonikerInstance.
		// Derived serializer classes should call this method directly.
		
		/// <summary>
		/// CreateMonikerInstance
		/// </summary>
		/// <param name="serializationContext">serializationContext</param>
		/// <param name="reader">reader</param>
		/// <param name="sourceRolePlayer">sourceRolePlayer</param>
		/// <param name="relDomainClassId">relDomainClassId</param>
		/// <param name="partition">partition</param>
		/// <returns>Moniker</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// This class has no moniker form; any call that reaches here fails.
			throw new NotSupportedException();
		}
		
		// Construct a lookup table that maps Xml tag names
		// to TeldeRaDiagram serializer instances.
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			
			DomainClassInfo dci = domainDataDirectory.GetDomainClass(TeldeRaDiagram.DomainClassId);
			
			ReadOnlyCollection<DomainClassInfo> allDescendants = dci.AllDescendants;
			if (allDescendants != null)
			{
				// Unlike the element table, abstract descendants are not skipped here; entries are
				// added only for descendants with a non-empty moniker tag.
				foreach (DomainClassInfo descendant in allDescendants)
				{			
					// Add this element tag name to the derived class lookup table
					DomainClassXmlSerializer s = serializationContext.Directory.GetSerializer(descendant.Id);
					if (s != null)
					{
						string tagName = s.MonikerTagName;
						if (!String.IsNullOrEmpty(tagName))
						{
							derivedClassMonikers.Add(tagName, descendant);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Writes a 'pointer' to an element that should not be written at this time.
		/// </summary>
		/// <param name="serializationContext">Serialization context, indicating the directory being used to map tag names to serializers, and the place to store serialization messages.</param>
		/// <param name="element">The element that is to be monikerized.</param>
		/// <param name="writer">The writer to write the data to.</param>
		/// <param name="sourceRolePlayer">The source RolePlayer for the MetaRelationship to which the monikerized element participates.</param>
		/// <param name="relSerializer">The serializer for the MetaRelationship to which the monikerized element participates.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// A diagram is never written as a reference; a message is recorded in the context and
			// nothing is written.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "TeldeRaDiagram");
		}
		
		#endregion
		
		/// <summary>
		/// Writes the XML data for the specified <paramref name="element"/>, using the specified <paramref name="writer"/>.
		/// </summary>
		/// <param name="serializationContext">Serialization context, indicating the directory being used to map tag names to serializers, and the place to store serialization messages.</param>
		/// <param name="element">The element to be written.</param>
		/// <param name="writer">The writer to write the data to.</param>
		/// <param name="rootElementSettings">Information about emitting the root element for the serialization pass. This can be null if root element information is not being emitted.</param>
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
			
			// The namespace is emitted only when the settings supply one; on load, ReadRootElement
			// uses that namespace to look up the schema.
			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			
			WritePropertiesAsAttributes(serializationContext, element, writer);

			// write nested elements
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			
			writer.WriteEndElement();
		}

        /// <summary>
        /// Returns the value of the CalculateQualifiedName attribute of the element type being serialized.
        /// </summary>
        /// <returns>The qualified name of the element to serialize it properly in a given context.</returns>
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

            TeldeRaDiagram embeddingElement = element as TeldeRaDiagram;
            // The qualified name comes from the serializer of the element that embeds this
            // diagram. A diagram with no embedding element yields an empty string.
            ModelElement root = DomainClassInfo.FindEmbeddingElement(embeddingElement);
            if (root != null)
            {
                DomainClassXmlSerializer rootSerializer = directory.GetSerializer(root.GetDomainClass().Id);
                return rootSerializer.CalculateQualifiedName(directory, root);
            }
            return string.Empty;
        }

        /// <summary>
        /// Return the Moniker Qualifier of the element type being serialized.
        /// </summary>
        /// <returns>This always appends the first embedding highest up the embedding tree with the moniker qualifier if the element is embedded.</returns>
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
            TeldeRaDiagram embeddingElement = element as TeldeRaDiagram;
            // Same rule as CalculateQualifiedName: the embedding element's serializer supplies the
            // qualifier, and an unembedded diagram gives an empty string.
            ModelElement root = DomainClassInfo.FindEmbeddingElement(embeddingElement);
            if (root != null)
            {
                DomainClassXmlSerializer rootSerializer = directory.GetSerializer(root.GetDomainClass().Id);
                return rootSerializer.GetMonikerQualifier(directory, root);
            }
            return string.Empty;
        }

		#region SchemaValidationCallback class
		
		/// <summary>
		/// Turns each schema validation event into a message in the serialization context. It never
		/// throws, so the read decides for itself whether to continue.
		/// </summary>
		private sealed class TeldeRaSerializationBehaviorSchemaValidationCallback
		{
			private SerializationContext serializationContext;
			private XmlReader reader;
			
			internal TeldeRaSerializationBehaviorSchemaValidationCallback(SerializationContext serializationContext)
			{
				this.serializationContext = serializationContext;
			}
		
			internal XmlReader Reader 
			{
				[DebuggerStepThrough]
				set { reader = value; }
			}

			internal void Handler(object sender, System.Xml.Schema.ValidationEventArgs e)
			{
				// Without a context there is nowhere to record the message, so the event is
				// dropped.
				if (serializationContext != null)
				{
					TeldeRaSerializationBehaviorSerializationMessages.SchemaValidationError(serializationContext, reader, e.Message);
				}
			}
		}

		#endregion
	}

#endregion
}
