namespace Jalrevik.TeldeRa {
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;
	
	
	/// <summary>
	/// Serializes and deserializes <see cref="Pools"/>
	/// </summary>
	public abstract class PoolsSerializerBase : DesignerBPMNElementSerializer {
		
		private System.Collections.Generic.Dictionary<string, DomainClassInfo> derivedClasses;
		
		private System.Collections.Generic.Dictionary<string, DomainClassInfo> derivedClassMonikers;
		
		protected PoolsSerializerBase() {
		}
		
		/// <summary>
		/// The Xml tag name for the serializer's owning class, Pools.
		/// </summary>
		public override string XmlTagName {
			[System.Diagnostics.DebuggerStepThrough()]
			get {
				return "pools";
			}
		}
		
		/// <summary>
		/// The Xml tag name for a moniker of the serializer's owning class, Pools.
		/// </summary>
		public override string MonikerTagName {
			[System.Diagnostics.DebuggerStepThrough()]
			get {
				return "poolsMoniker";
			}
		}
		
		/// <summary>
		/// The Xml attribute name for the Id of a moniker of Pools.
		/// </summary>
		public override string MonikerAttributeName {
			[System.Diagnostics.DebuggerStepThrough()]
			get {
				return "Id";
			}
		}
		
		/// <summary>
		/// Read Xml data into the store. This reads
		/// the content of <paramref name="reader"/> into <paramref name="element"/>. 
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">An element of this element class.</param>
		/// <param name="reader">An XmlReader that is positioned at an element of this element's class.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader) {
			if ((serializationContext == null)) {
				throw new System.ArgumentNullException("serializationContext");
			}
			if ((element == null)) {
				throw new System.ArgumentNullException("element");
			}
			if ((reader == null)) {
				throw new System.ArgumentNullException("reader");
			}
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// A failed context or a self-closing tag has no children to walk; the final Skip still
			// consumes the element so the caller's reader lands on the next sibling.
			if (!(serializationContext.Result.Failed || reader.IsEmptyElement)) {
				SerializationUtilities.SkipToFirstChild(reader);
				// Each pass lets the base and this class consume the child elements they
				// recognise; anything still sitting on an element afterwards is reported and
				// skipped so the loop always advances and cannot spin on an unknown tag.
				while ((!(serializationContext.Result.Failed || reader.EOF) 
							&& (reader.NodeType == System.Xml.XmlNodeType.Element))) {
					ReadElements(serializationContext, element, reader);
					if ((!(serializationContext.Result.Failed || reader.EOF) 
								&& (reader.NodeType == System.Xml.XmlNodeType.Element))) {
						// some unsupported element
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
			// Runs on every path, including failure and empty elements, so the reader always ends
			// past this element's end tag.
			SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Reads properties that have <see cref="PropertySerializerKind.Attribute"/> from the XmlReader.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">An element of this element class.</param>
		/// <param name="reader">An XmlReader that is positioned at an element of this element's class.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader) {
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// The cast yields null for an element that is not a Pools; the Document assignment
			// below relies on callers passing only Pools instances.
			Pools poolsElement = (element as Pools);
			if (!serializationContext.Result.Failed) {
				string value = reader.GetAttribute("document");
				if ((value != null)) {
					string convertedValue;
					// The attribute is unescaped before conversion; if conversion fails the value
					// is reported as ignored and Document keeps whatever it had, so one bad
					// attribute does not fail the whole read.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(value), out convertedValue)) {
						poolsElement.Document = convertedValue;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "document", typeof(string), value);
					}
				}
			}
		}
		
		/// <summary>
		/// Reads child model elements and child element links from the XmlReader.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">An element of this element class.</param>
		/// <param name="reader">An XmlReader that is positioned at an element of this element's class.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader) {
			base.ReadElements(serializationContext, element, reader);
			Pools poolsElement = (element as Pools);
			// Child reading only starts when the reader is on an element, so text or an end tag
			// left by the base leaves the loop in Read to decide what to do next.
			if ((!serializationContext.Result.Failed && (!reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element)))) {
				ReadChildElements(serializationContext, poolsElement, reader);
			}
		}
		
		/// <summary>
		/// Reads child elements from the XmlReader.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">An element of this element class.</param>
		/// <param name="reader">An XmlReader that is positioned at an element of this element's class.</param>
		private static void ReadChildElements(SerializationContext serializationContext, Pools element, System.Xml.XmlReader reader) {
			// Known collection tags are consumed in any order and any number of times; the first
			// unknown tag returns control to Read, which reports it as unexpected.
			while ((!serializationContext.Result.Failed && (!reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element)))) {
				string localName = reader.LocalName;
				if ((localName != null)) {
					if (localName == "designerBPMNElements") {
						// A self-closing collection tag holds no children, and SkipToFirstChild
						// must not be called on it.
						if (reader.IsEmptyElement) {
							SerializationUtilities.Skip(reader);
						}
						else {
							SerializationUtilities.SkipToFirstChild(reader);
							// read child elements related via PoolsHasDesignerBPMNElements
							ReadPoolsHasDesignerBPMNElementsInstances(serializationContext, element, reader);
							// Consumes the collection's end tag after its children were read,
							// leaving the reader on the next sibling.
							SerializationUtilities.Skip(reader);
						}
						continue;
					}
					else {
						if (localName == "endEvents") {
							if (reader.IsEmptyElement) {
								SerializationUtilities.Skip(reader);
							}
							else {
								SerializationUtilities.SkipToFirstChild(reader);
								// read child elements related via PoolsHasEndEvents
								ReadPoolsHasEndEventsInstances(serializationContext, element, reader);
								SerializationUtilities.Skip(reader);
							}
							continue;
						}
						else {
							return;
						}
					}
				}
				else {
					return;
				}
			}
		}
		
		/// <summary>
		/// Read child instances deserialized from the child element PoolsHasDesignerBPMNElementsInstances.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">An element of this element class.</param>
		/// <param name="reader">An XmlReader that is positioned at an element of this element's class.</param>
		private static void ReadPoolsHasDesignerBPMNElementsInstances(SerializationContext serializationContext, Pools element, System.Xml.XmlReader reader) {
			while ((!serializationContext.Result.Failed && (!reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element)))) {
				// First tries the short form, where the child element sits directly under the
				// collection tag and the link is created implicitly by adding it.
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(DesignerBPMNElement.DomainClassId);
				DesignerBPMNElement childElement = (serializer.TryCreateInstance(serializationContext, reader, element.Partition) as DesignerBPMNElement);
				if ((childElement != null)) {
					element.DesignerBPMNElements.Add(childElement);
					// The serializer is looked up again by the created instance's actual domain
					// class, so a derived element is read by its own serializer rather than the
					// base one.
					DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(childElement.GetDomainClass().Id);
					childSerializer.Read(serializationContext, childElement, reader);
					continue;
				}
				// Falls back to the long form, where the link itself is written as an element,
				// which is needed when the link carries data or is a derived relationship.
				Type expectedType = typeof(PoolsHasDesignerBPMNElements);
				DomainRelationshipXmlSerializer relSerializer = (serializationContext.Directory.GetSerializer(PoolsHasDesignerBPMNElements.DomainClassId) as DomainRelationshipXmlSerializer);
				PoolsHasDesignerBPMNElements relInstance = (relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as PoolsHasDesignerBPMNElements);
				if ((relInstance != null)) {
					// A long-form link of exactly the base relationship type is still accepted,
					// but a message notes that the short form was expected for it.
					if ((relInstance.GetType() == expectedType)) {
						TeldeRaSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, typeof(PoolsHasDesignerBPMNElements));
					}
					// The pool end is set from the enclosing element, so the XML for the link only
					// has to supply the other role player.
					DomainRoleInfo.SetRolePlayer(relInstance, PoolsHasDesignerBPMNElements.PoolsDomainRoleId, element);
					DomainClassXmlSerializer relInstanceSerializer = serializationContext.Directory.GetSerializer(relInstance.GetDomainClass().Id);
					relInstanceSerializer.Read(serializationContext, relInstance, reader);
					continue;
				}
				// An element that is neither a known child nor a known link is skipped silently,
				// keeping the loop moving.
				SerializationUtilities.Skip(reader);
			}
		}
		
		/// <summary>
		/// Read child instances deserialized from the child element PoolsHasEndEventsInstances.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">An element of this element class.</param>
		/// <param name="reader">An XmlReader that is positioned at an element of this element's class.</param>
		private static void ReadPoolsHasEndEventsInstances(SerializationContext serializationContext, Pools element, System.Xml.XmlReader reader) {
			while ((!serializationContext.Result.Failed && (!reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element)))) {
				// Mirrors the designer element reading: short-form end events first, then
				// long-form links, then skip.
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(EndEvent.DomainClassId);
				EndEvent childElement = (serializer.TryCreateInstance(serializationContext, reader, element.Partition) as EndEvent);
				if ((childElement != null)) {
					element.EndEvents.Add(childElement);
					DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(childElement.GetDomainClass().Id);
					childSerializer.Read(serializationContext, childElement, reader);
					continue;
				}
				Type expectedType = typeof(PoolsHasEndEvents);
				DomainRelationshipXmlSerializer relSerializer = (serializationContext.Directory.GetSerializer(PoolsHasEndEvents.DomainClassId) as DomainRelationshipXmlSerializer);
				PoolsHasEndEvents relInstance = (relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as PoolsHasEndEvents);
				if ((relInstance != null)) {
					if ((relInstance.GetType() == expectedType)) {
						TeldeRaSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, typeof(PoolsHasEndEvents));
					}
					// The pool end is set from the enclosing element, so the link XML only
					// supplies the end event.
					DomainRoleInfo.SetRolePlayer(relInstance, PoolsHasEndEvents.PoolsDomainRoleId, element);
					DomainClassXmlSerializer relInstanceSerializer = serializationContext.Directory.GetSerializer(relInstance.GetDomainClass().Id);
					relInstanceSerializer.Read(serializationContext, relInstance, reader);
					continue;
				}
				SerializationUtilities.Skip(reader);
			}
		}
		
		/// <summary>
		/// Try to create an instance of the class that can be serialized with this serializer.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">An XmlReader that is positioned at the start of an element that this serializer can read.</param>
		/// <param name="partition">A partition where we may create the instance.</param>
		/// <returns>The created instance, or null if this serializer cannot handle this element.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition) {
			if ((serializationContext == null)) {
				throw new System.ArgumentNullException("serializationContext");
			}
			if ((reader == null)) {
				throw new System.ArgumentNullException("reader");
			}
			if ((partition == null)) {
				throw new System.ArgumentNullException("partition");
			}
			ModelElement newInstance = null;
			if ((!serializationContext.Result.Failed && (!reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element)))) {
				string readerName = reader.LocalName;
				// The exact tag makes a Pools; any other tag is looked up among tags of
				// non-abstract derived classes so a subtype stored under its own tag is still
				// created by its own serializer.
				if ((string.Compare(readerName, this.XmlTagName, System.StringComparison.CurrentCulture) == 0)) {
					newInstance = CreateInstance(serializationContext, reader, partition);
				}
				else {
					// The lookup table is built lazily once per serializer instance and reused for
					// later reads.
					if ((this.derivedClasses == null)) {
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo subsumedClass = null;
					// An unknown tag leaves newInstance null, which tells the caller this
					// serializer does not handle the element.
					if ((this.derivedClasses.TryGetValue(readerName, out subsumedClass) && (subsumedClass != null))) {
						PoolsSerializerBase subsumedSerializer = (serializationContext.Directory.GetSerializer(subsumedClass.Id) as PoolsSerializerBase);
						newInstance = subsumedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newInstance;
		}
		
		/// <summary>
		/// Creates an instance of "pools" element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">An XmlReader that is positioned at the start of an element that this serializer can read.</param>
		/// <param name="partition">A partition where we may create the instance.</param>
		/// <returns>The created instance, or null if this serializer cannot handle this element.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition) {
			string id = reader.GetAttribute("Id");
			try {
				System.Guid guid;
				// A missing or empty Id is not fatal: a fresh Guid is generated and reported, so
				// later references to the old element cannot resolve to it.
				if (string.IsNullOrEmpty(id)) {
					guid = System.Guid.NewGuid();
					TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, guid);
				}
				else {
					// A malformed Id throws one of the exceptions below, which turn into a
					// reported invalid value and a null result instead of an exception.
					guid = new System.Guid(id);
				}
				return new Pools(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, guid));
			}
			catch (System.ArgumentNullException ) {
				// Our contract with ReadMethod() says that we return null in case of any errors
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), id);
			}
			catch (System.FormatException ) {
				// Our contract with ReadMethod() says that we return null in case of any errors
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), id);
			}
			catch (System.OverflowException ) {
				// Our contract with ReadMethod() says that we return null in case of any errors
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), id);
			}
			return null;
		}
		
		/// <summary>
		/// Construct a dictionary of all non-abstract descendents' serializers and their Xml tag names.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory) {
			// Abstract descendants are left out because no instance of them can be created from
			// XML.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo myClass = domainDataDirectory.GetDomainClass(PoolsBase.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDescendents = myClass.AllDescendants;
			if ((allDescendents != null)) {
				foreach (DomainClassInfo subsumedClass in allDescendents) {
					System.Type implClass = subsumedClass.ImplementationClass;
					if (implClass.IsAbstract) {
						continue;
					}
					DomainClassXmlSerializer subsumedSerializer = serializationContext.Directory.GetSerializer(subsumedClass.Id);
					if ((subsumedSerializer != null)) {
						string subsumedTag = subsumedSerializer.XmlTagName;
						if (!string.IsNullOrEmpty(subsumedTag)) {
							// Add throws if two descendants share a tag name, so tag names must be
							// unique across the hierarchy.
							this.derivedClasses.Add(subsumedTag, subsumedClass);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Tries to create a moniker instance from the element being read from the XmlReader.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">An XmlReader that is positioned at the start of an element that represents a moniker of this type.</param>
		/// <param name="sourceRolePlayer">Element at the source end of the relationship having this moniker.</param>
		/// <param name="relDomainClassId">The id of the relationship domain class that contains this moniker.</param>
		/// <param name="partition">A partition where we may create the instance.</param>
		/// <returns>Moniker for a Pools instance, or null if this serializer cannot handle this element.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition) {
			if ((serializationContext == null)) {
				throw new System.ArgumentNullException("serializationContext");
			}
			if ((reader == null)) {
				throw new System.ArgumentNullException("reader");
			}
			if ((sourceRolePlayer == null)) {
				throw new System.ArgumentNullException("sourceRolePlayer");
			}
			if ((partition == null)) {
				throw new System.ArgumentNullException("partition");
			}
			Moniker newMonikerInstance = null;
			if ((!serializationContext.Result.Failed && (!reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element)))) {
				string readerName = reader.LocalName;
				// Moniker tags resolve the same way as element tags: exact match first, then
				// derived classes by their moniker tag.
				if ((string.Compare(readerName, this.MonikerTagName, System.StringComparison.CurrentCulture) == 0)) {
					newMonikerInstance = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else {
					if ((this.derivedClassMonikers == null)) {
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo subsumedClass = null;
					if ((this.derivedClassMonikers.TryGetValue(readerName, out subsumedClass) && (subsumedClass != null))) {
						PoolsSerializerBase subsumedSerializer = (serializationContext.Directory.GetSerializer(subsumedClass.Id) as PoolsSerializerBase);
						newMonikerInstance = subsumedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return newMonikerInstance;
		}
		
		/// <summary>
		/// Create a moniker of Pools from the element being read from the XmlReader.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">An XmlReader that is positioned at the start of an element that represents a moniker of this type.</param>
		/// <param name="sourceRolePlayer">Element at the source end of the relationship having this moniker.</param>
		/// <param name="relDomainClassId">The id of the relationship domain class that contains this moniker.</param>
		/// <param name="partition">A partition where we may create the instance.</param>
		/// <returns>Moniker for a Pools instance, or null if this serializer cannot handle this element.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition) {
			// The moniker Id is unescaped before being parsed as a Guid; a missing one is reported
			// and yields null.
			string qualifiedName = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			if (string.IsNullOrEmpty(qualifiedName)) {
				TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			try {
				Guid value = new Guid(qualifiedName);
				// Re-formatting the parsed Guid in "D" form makes different spellings of the same
				// Guid resolve to one key, matching the form written by CalculateQualifiedName.
				qualifiedName = value.ToString("D", CultureInfo.CurrentCulture);
				Moniker moniker = new Moniker(new MonikerKey(qualifiedName, relDomainClassId, PoolsBase.DomainClassId, partition.Store), partition.Store);
				moniker.Location = serializationContext.Location;
				// Line and column are recorded only when the reader provides them, so an
				// unresolved moniker can be reported at its position in the file.
				System.Xml.IXmlLineInfo readerAsLineInfo = (reader as System.Xml.IXmlLineInfo);
				if ((readerAsLineInfo != null)) {
					moniker.Line = readerAsLineInfo.LineNumber;
					moniker.Column = readerAsLineInfo.LinePosition;
				}
				return moniker;
			}
			catch (System.FormatException ) {
				// Our contract with ReadMethod() says that we return null in case of any errors
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), qualifiedName);
				return null;
			}
			catch (OverflowException ) {
				// Our contract with ReadMethod() says that we return null in case of any errors
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), qualifiedName);
				return null;
			}
		}
		
		/// <summary>
		/// Construct a dictionary of all non-abstract descendents' serializers and their Xml tag names.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory) {
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo myClass = domainDataDirectory.GetDomainClass(PoolsBase.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDescendents = myClass.AllDescendants;
			if ((allDescendents != null)) {
				foreach (DomainClassInfo subsumedClass in allDescendents) {
					DomainClassXmlSerializer subsumedSerializer = serializationContext.Directory.GetSerializer(subsumedClass.Id);
					if ((subsumedSerializer != null)) {
						string subsumedTag = subsumedSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(subsumedTag)) {
							// Unlike the element table, abstract classes are kept here, since a
							// moniker only names an element and creates nothing.
							this.derivedClassMonikers.Add(subsumedTag, subsumedClass);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Writes a moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">An element of this element class.</param>
		/// <param name="writer">An XmlWriter that is positioned where a moniker of this element class should be written.</param>
		/// <param name="sourceRolePlayer">Element that the moniker is being written for.</param>
		/// <param name="relSerializer">The serializer for the relationship having this moniker.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer) {
			
			if ((serializationContext == null)) {
				throw new System.ArgumentNullException("serializationContext");
			}
			if ((element == null)) {
				throw new System.ArgumentNullException("element");
			}
			if ((writer == null)) {
				throw new System.ArgumentNullException("writer");
			}
			if ((sourceRolePlayer == null)) {
				throw new System.ArgumentNullException("sourceRolePlayer");
			}
			if ((relSerializer == null)) {
				throw new System.ArgumentNullException("relSerializer");
			}
			// The moniker carries the pool's Guid in "D" form, the same form CreateMonikerInstance
			// normalises to when reading.
			string qualifiedName = CalculateQualifiedName(serializationContext.Directory, element);
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Write Xml data from the store.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">An element of this element class.</param>
		/// <param name="writer">An XmlWriter that should be positioned where an element corresponding to <paramref name="element"/> is to be written by this serializer.</param>
		/// <param name="rootElementSettings">A <see cref="RootElementSettings"/> instance that defines overriddable settings for writing the root element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings) {
			if ((serializationContext == null)) {
				throw new System.ArgumentNullException("serializationContext");
			}
			if ((element == null)) {
				throw new System.ArgumentNullException("element");
			}
			if ((writer == null)) {
				throw new System.ArgumentNullException("writer");
			}
			// Only a root element gets the schema namespace and version attribute; nested pools
			// are written with the bare tag.
			if (((rootElementSettings != null) 
						&& !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))) {
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else {
				writer.WriteStartElement(this.XmlTagName);
			}
			if (((rootElementSettings != null) 
						&& (rootElementSettings.Version != null))) {
				// The version is written with all four components, for example 1.0.0.0.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			// The Id is always written so monikers elsewhere in the file can refer to this pool.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			WritePropertiesAsAttributes(serializationContext, element, writer);
			if (!serializationContext.Result.Failed) {
				WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Writes properties that map to attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">An element of this element class.</param>
		/// <param name="writer">An XmlWriter that is positioned where an element corresponding to <paramref name="element"/> is to be written by this serializer.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer) {
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			Pools instanceOfPools = (element as Pools);
			if (!serializationContext.Result.Failed) {
				string value = instanceOfPools.Document;
				// An empty or null Document is not written, so on reading it stays at the
				// element's default value.
				if ((!serializationContext.Result.Failed && !string.IsNullOrEmpty(value))) {
					writer.WriteAttributeString("document", value);
				}
			}
		}
		
		/// <summary>
		/// Write child model elements and child element links from the XmlWriter.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">An element of this element class.</param>
		/// <param name="writer">An XmlWriter that is positioned where an element corresponding to <paramref name="element"/> is to be written by this serializer.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer) {
			base.WriteElements(serializationContext, element, writer);
			Pools instanceOfPools = (element as Pools);
			if (!serializationContext.Result.Failed) {
				// Write child elements contained in relationship
				WriteChildElements(serializationContext, instanceOfPools, writer);
			}
		}
		
		/// <summary>
		/// Write child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">An element of this element class.</param>
		/// <param name="writer">An XmlWriter that is positioned where an element corresponding to <paramref name="element"/> is to be written by this serializer.</param>
		private static void WriteChildElements(SerializationContext serializationContext, Pools element, XmlWriter writer) {
			// Write elements related via "PoolsHasDesignerBPMNElements"
			System.Collections.ObjectModel.ReadOnlyCollection<PoolsHasDesignerBPMNElements> childPoolsHasDesignerBPMNElementsCollection = PoolsHasDesignerBPMNElements.GetLinksToDesignerBPMNElements(element);
			// A collection tag is written only when there is at least one link, so empty
			// collections leave no empty tags behind.
			if (!serializationContext.Result.Failed && childPoolsHasDesignerBPMNElementsCollection.Count > 0) {
				writer.WriteStartElement("designerBPMNElements");
				
				Type foldInfo = typeof(PoolsHasDesignerBPMNElements);
				foreach (PoolsHasDesignerBPMNElements childPoolsHasDesignerBPMNElementsLink in childPoolsHasDesignerBPMNElementsCollection) {
					if (serializationContext.Result.Failed) {
						break;
					}
					// Links of a derived relationship type are written in long form with their own
					// serializer; base-type links are folded into short form by writing only the
					// child element.
					if ((childPoolsHasDesignerBPMNElementsLink.GetType() != foldInfo)) {
						DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(childPoolsHasDesignerBPMNElementsLink.GetDomainClass().Id);
						childSerializer.Write(serializationContext, childPoolsHasDesignerBPMNElementsLink, writer);
					}
					else {
						ModelElement childInstance = childPoolsHasDesignerBPMNElementsLink.DesignerBPMNElement;
						DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(childInstance.GetDomainClass().Id);
						childSerializer.Write(serializationContext, childInstance, writer);
					}
				}
				writer.WriteEndElement();
			}
			// Write elements related via "PoolsHasEndEvents"
			System.Collections.ObjectModel.ReadOnlyCollection<PoolsHasEndEvents> childPoolsHasEndEventsCollection = PoolsHasEndEvents.GetLinksToEndEvents(element);
			// End events follow the same rules: no tag when empty, derived links in long form,
			// base links as the bare child element.
			if (!serializationContext.Result.Failed && childPoolsHasEndEventsCollection.Count > 0) {
				writer.WriteStartElement("endEvents");
				
				Type foldInfo = typeof(PoolsHasEndEvents);
				foreach (PoolsHasEndEvents childPoolsHasEndEventsLink in childPoolsHasEndEventsCollection) {
					if (serializationContext.Result.Failed) {
						break;
					}
					if ((childPoolsHasEndEventsLink.GetType() != foldInfo)) {
						DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(childPoolsHasEndEventsLink.GetDomainClass().Id);
						childSerializer.Write(serializationContext, childPoolsHasEndEventsLink, writer);
					}
					else {
						ModelElement childInstance = childPoolsHasEndEventsLink.EndEvent;
						DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(childInstance.GetDomainClass().Id);
						childSerializer.Write(serializationContext, childInstance, writer);
					}
				}
				writer.WriteEndElement();
			}
		}
		
		/// <summary>
		/// Calculates the qualified name used in serializing a type, which is the element's Id as a guid moniker.
		/// </summary>
		/// <param name="directory">Document directory.</param>
		/// <param name="element">An element of this element class.</param>
		/// <returns>Qualified name used in serialization.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element) {
			if ((directory == null)) {
				throw new System.ArgumentNullException("directory");
			}
			if ((element == null)) {
				throw new System.ArgumentNullException("element");
			}
			Pools pools = (element as Pools);
			return pools.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		
		/// <summary>
		/// Return non-null qualifier if element requires a qualifier when serializing
		/// itself as a moniker (for serialization as a rolePlayer of relationship element link).
		/// </summary>
		/// <param name="directory">Document directory.</param>
		/// <param name="element">Element of this element class which is getting serialized as a moniker.</param>
		/// <returns>Moniker qualifier.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element) {
			if ((directory == null)) {
				throw new System.ArgumentNullException("directory");
			}
			if ((element == null)) {
				throw new System.ArgumentNullException("element");
			}
			// Pools need no qualifier because the Guid alone identifies them.
			return string.Empty;
		}
	}
	
	/// <summary>
	/// Serializes and deserializes <see cref="Pools"/>
	/// </summary>
	public class PoolsSerializer : PoolsSerializerBase {
		
		public PoolsSerializer() {
		}
	}
}
