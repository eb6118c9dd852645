using System;
using System.Xml;
using System.Globalization;
using System.Collections.Generic;
using Microsoft.VisualStudio.Modeling;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// This is the base serializer class for the domain class 'TeldeRa.EventInterRULE'.
	/// </summary>
	public abstract class EventInterRULESerializerBase : ActivityEventComponenteSerializer
	{
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#region Constructors and Destructor

		/// <summary>
		/// Constructor
		/// </summary>
		protected EventInterRULESerializerBase()
		{
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Xml tag name of this element
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "eventInterRULE"; }
		}

		/// <summary>
		/// Xml tag name of this element's moniker
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "eventInterRULEMoniker"; }
		}

		/// <summary>
		/// Xml attribute name of the moniker that refers to this element
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "Id"; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Serializes in the element, its properties 
		/// </summary>
		/// <param name="serializationContext">Serialization context used to obtain serializers directory</param>
		/// <param name="element">Element to be serialized</param>
		/// <param name="reader">The XmlReader to read the serialization data from</param>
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

			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// An empty element has no children and no end tag, so SkipToFirstChild must not run on
			// it.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);
				while ((!serializationContext.Result.Failed) && ((!reader.EOF) && (reader.NodeType == XmlNodeType.Element)))
				{
					base.ReadElements(serializationContext, element, reader);
					// ReadElements returns on the first child it does not recognise, so an element
					// still under the reader here is unknown; it is reported and skipped so the
					// loop moves on instead of stopping on it.
					if ((!serializationContext.Result.Failed) && (!reader.EOF && (reader.NodeType == XmlNodeType.Element)))
					{
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}

			// Consumes the element's end tag, or the whole empty element, so the reader is left on
			// the next sibling for the caller.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Creates an instance of the domain class using the given directory for which this serializer is registered.
		/// This static method will be used during deserialization to get an instance for a given XmlReader.
		/// For this to work, the element to be deserialized should be a member of the same serializer directory for which this serializer is 
		/// registered. 
		/// </summary>
		/// <param name="serializationContext">The context used to obtain serializers directory</param>
		/// <param name="reader">The XmlReader to read the serialization data from</param>
		/// <param name="partition">The partition in which the created element is to be placed</param>
		/// <returns>null for a domain class that can not be instantiated, otherwise a valid instance. </returns>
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

			ModelElement rawElt = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				string name = reader.LocalName;
				if (String.Compare(name, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					rawElt = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built lazily on first use and then cached for the life of this
					// serializer, so derived serializers registered after that first lookup are
					// not seen.
					if (null == derivedClasses)
					{
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo domainClass = null;
					// A tag that is neither this class's tag nor a registered derived tag leaves
					// the result null, which tells the caller this serializer does not handle the
					// element.
					if (derivedClasses.TryGetValue(name, out domainClass) && domainClass != null)
					{
						// A derived serializer is expected to inherit from this base; if it does
						// not, the cast gives null and the next line throws
						// NullReferenceException.
						EventInterRULESerializerBase derivedClassSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as EventInterRULESerializerBase;
						rawElt = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return rawElt;
		}

		/// <summary>
		/// Creates an element instance in the specified partition
		/// </summary>
		/// <param name="serializationContext">The context used to obtain serializers directory</param>
		/// <param name="reader">The XmlReader to read the serialization data from</param>
		/// <param name="partition">The partition in which the created element is to be placed</param>
		/// <returns>Domain Class Instance</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string id = reader.GetAttribute("Id");
			try
			{
				// A missing or empty Id still yields an element with a fresh Guid, so loading goes
				// on and only a message is logged; a present but malformed Id yields no element.
				Guid elementId = string.IsNullOrEmpty(id) ? Guid.NewGuid() : new Guid(id);

				if (string.IsNullOrEmpty(id))
				{
					TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, elementId);
				}

				// Create instance if not failed
				return new EventInterRULE(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, elementId));
			}
			catch (ArgumentNullException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
			}
			catch (FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
			}
			return null;
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Tags compare with the current culture, matching how TryCreateInstance compares
			// against XmlTagName.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo thisInfo = domainDataDirectory.GetDomainClass(EventInterRULE.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> descendants = thisInfo.AllDescendants;
			if (null != descendants)
			{
				foreach (DomainClassInfo derivedClass in descendants)
				{
					// Check if the domain class can be instantiated
					Type instanceType = derivedClass.ImplementationClass;
					// Abstract descendants are left out because they cannot be instantiated from
					// XML.
					if (!instanceType.IsAbstract)
					{
						// The domain class is not an abstract class. Check if it defines a serializer
						// If no serializer is defined for the domain class, it can not be deserialized.
						DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (derivedClassSerializer != null)
						{
							string derivedClassXmlTag = derivedClassSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(derivedClassXmlTag))
							{
								// Add throws ArgumentException if two descendants report the same
								// tag name.
								this.derivedClasses.Add(derivedClassXmlTag, derivedClass);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Creates a moniker for the specified element
		/// </summary>
		/// <param name="serializationContext">The context used to obtain serializers directory</param>
		/// <param name="reader">The XmlReader to read the serialization data from</param>
		/// <param name="sourceRolePlayer">The element that needs a moniker</param>
		/// <param name="relDomainClassId">The domain class id of the relationship that will parent the moniker.</param>
		/// <param name="partition">The partition in which the created moniker is to be placed.</param>
		/// <returns>Moniker of the created element</returns>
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
				string name = reader.LocalName;
				// Moniker tags are matched like element tags: this class's own tag first, then the
				// lazily built table of derived classes.
				if (String.Compare(name, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (null == derivedClassMonikers)
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo domainClass = null;
					if (derivedClassMonikers.TryGetValue(name, out domainClass) && domainClass != null)
					{
						// As in TryCreateInstance, a derived serializer not inheriting from this
						// base makes the next call throw NullReferenceException.
						EventInterRULESerializerBase derivedMonikerClassSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as EventInterRULESerializerBase;
						moniker = derivedMonikerClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Creates a moniker instance
		/// </summary>
		/// <param name="serializationContext">Serialization context used to obtain serializers directory</param>
		/// <param name="reader">The XmlReader to read the serialization data from</param>
		/// <param name="sourceRolePlayer">The element that needs a moniker</param>
		/// <param name="relDomainClassId">The domain class id of the relationship that will parent the moniker.</param>
		/// <param name="partition">Partition in which the element is deserialized into.</param>
		/// <returns>Moniker of the created element</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string idString = reader.GetAttribute(this.MonikerAttributeName);
			// The attribute is unescaped before parsing, so an escaped Guid string is accepted.
			idString = SerializationUtilities.UnescapeXmlString(idString);
			// A missing reference is reported and yields no moniker; unlike CreateInstance, no new
			// Guid is made, since a reference must name an existing element.
			if (string.IsNullOrEmpty(idString))
			{
				TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			try
			{
				Guid monikerId = new Guid(idString);
				// The Guid is re-formatted in "D" form (32 hex digits with hyphens) so the key
				// matches the id written by CalculateQualifiedName whatever the form in the file.
				idString = monikerId.ToString("D", CultureInfo.CurrentCulture);
				Moniker moniker = new Moniker(new MonikerKey(idString, relDomainClassId, EventInterRULE.DomainClassId, partition.Store), partition.Store);
				// The file location, line and column are kept on the moniker so an unresolved
				// reference can be reported at its place in the file.
				moniker.Location = serializationContext.Location;
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), idString);
				return null;
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), idString);
				return null;
			}
		}

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Unlike the element table, abstract descendants are kept here, because a reference
			// may name a derived class's moniker tag whatever the concrete type.
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo thisInfo = domainDataDirectory.GetDomainClass(EventInterRULE.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> descendants = thisInfo.AllDescendants;
			if (null != descendants)
			{
				foreach (DomainClassInfo derivedClass in descendants)
				{
					DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);

					if (derivedClassSerializer != null)
					{
						string derivedClassMonikerXmlTag = derivedClassSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedClassMonikerXmlTag))
						{
							this.derivedClassMonikers.Add(derivedClassMonikerXmlTag, derivedClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Serializes the moniker for a given element. The serializer just needs to serialize the monikers of elements it defines. 
		/// The framework will automatically serialize the parent hierarchy.
		/// </summary>
		/// <param name="serializationContext">The context used to obtain serializers directory</param>
		/// <param name="element">The element for which the moniker needs is to be serialized. </param>
		/// <param name="writer">Xml Writer in which monikers are to be placed.</param>
		/// <param name="sourceRolePlayer">The element of the relationship to which the moniker will be connected.</param>
		/// <param name="relSerializer">The serializer that will write the relationship.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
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
			if (sourceRolePlayer == null)
			{
				throw new ArgumentNullException("sourceRolePlayer");
			}
			if (relSerializer == null)
			{
				throw new ArgumentNullException("relSerializer");
			}

			// The Id attribute holds the referenced element's Guid in "D" form, the same text
			// CreateMonikerInstance rebuilds when reading.
			string monikerAttr = this.CalculateQualifiedName(serializationContext.Directory, element);
			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(this.MonikerAttributeName, monikerAttr);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes an element and its properties as an Xml element.
		/// </summary>
		/// <param name="serializationContext">Serialization context used to obtain serializers directory</param>
		/// <param name="element">Element to be serialized</param>
		/// <param name="writer">The XmlWriter to write the serialization data to</param>
		/// <param name="rootElementSettings">RootElementSettings that are defined at root of serialized data. Null in this case</param>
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

			// The schema namespace is written only when root settings give a non-empty one;
			// otherwise the element has no namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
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

			// Write the tag's identifier.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

			base.WritePropertiesAsAttributes(serializationContext, element, writer);


			// Child elements are skipped once writing properties has failed, but the end element
			// is still written so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				base.WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();
		}

		/// <summary>
		/// Calculates the qualified name of an element, which is its id.
		/// </summary>
		/// <param name="directory">Serialization directory</param>
		/// <param name="element">Element to be considered</param>
		/// <returns>Returns the qualified name</returns>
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

			// An element not of type EventInterRULE makes the cast give null and the next line
			// throw NullReferenceException.
			EventInterRULE elt = element as EventInterRULE;
			return elt.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>		
		/// Calculate the qualifier name for the moniker.
		/// </summary>
		/// <returns>Returns the qualifier name</returns>
		/// <param name="directory">Serialization directory</param>
		/// <param name="element">Element to be considered</param>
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

			// Monikers for this class are plain Guids with no qualifier, as the moniker key is
			// built from the id alone.
			return string.Empty;
		}

		#endregion
	}

	/// <summary>
	/// Serializer for 'TeldeRa.EventInterRULE'.
	/// </summary>
	public class EventInterRULESerializer : EventInterRULESerializerBase
	{
		#region Constructors and Destructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public EventInterRULESerializer()
			: base()
		{
		}

		#endregion
	}
}
