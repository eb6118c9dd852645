using System;
using Microsoft.VisualStudio.Modeling;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Xml;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// ConditionsReferencesSubproConditions relationship serialization helper
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
	public abstract class ConditionsReferencesSubproConditionsSerializerBase : DomainRelationshipXmlSerializer 
	{
		#region Private members
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion

		#region Constructor
		/// <summary>
		/// ConditionsReferencesSubproConditionsSerializerBase constructor 
		/// </summary>
		protected ConditionsReferencesSubproConditionsSerializerBase()
			: base()
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// Tag name of XML elements that this serializer understands.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "conditionsReferencesSubproConditions"; }
		}

		/// <summary>
		/// Tag name of XML moniker elements that represent instances of ConditionsReferencesSubproConditions. Monikers are used when an element references a model element in another model.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Attribute name of XML moniker elements that refer to instances of ConditionsReferencesSubproConditions. Monikers are used when an element references a model element in another model.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return string.Empty; }
		}
		#endregion
	
		#region Read methods
		/// <summary>
		/// Reads the XML and initializes the specified element.
		/// </summary>
		/// <param name="serializationContext">Serialization context for collecting serialization messages.</param>
		/// <param name="element">The element to be initialized.</param>
		/// <param name="reader">The XmlReader to be read.</param>
		/// <exception cref="ArgumentNullException">Thrown when serializationContext, element or reader is null.</exception>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "ReadPropertiesFromAttributes checks if serializationContext is valid")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "ReadTargetRolePlayer checks if serializationContext is valid")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "ReadElements checks if serializationContext is valid")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "serializationContext is checked for null")]
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Validate arguments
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

			// Attributes are read before the reader moves, since the attribute values belong to
			// the start tag and are no longer reachable once SkipToFirstChild has advanced to a
			// child node.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// Every later step is guarded by Result.Failed, so an error recorded while reading
			// attributes stops all child processing, yet the element is still skipped below.
			if (!serializationContext.Result.Failed)
			{
				// A self-closing element has no child that can name the subprocess condition, so
				// the link cannot be pointed at a target and is reported as dangling rather than
				// read.
				if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);
					// The target role player must come first among the children; ReadElements only
					// sees what remains after the first accepted moniker element.
					ReadTargetRolePlayer(serializationContext, element, reader);
					
					// Any element left over after ReadElements is reported and skipped one at a
					// time, so unknown children produce messages without ending the read early.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
						  TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConditionsReferencesSubproConditions");
				}
			}
			// This skip runs on every path, success or failure, so the reader always leaves
			// positioned after this relationship element and the caller's loop can continue.
			SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Reads the target role player of an element.
		/// </summary>
		/// <param name="serializationContext">Serialization context for collecting serialization messages.</param>
		/// <param name="element">The element for which to set the target role player.</param>
		/// <param name="reader">The XmlReader to be read.</param>
		/// <exception cref="ArgumentNullException">Thrown when serializationContext, element or reader is null.</exception>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public.methods", Justification = "serializationContext is checked for null because reader is accessed multiple times.")]
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Validate arguments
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

			Moniker targetMoniker = null;
			// The target is always looked up through the SubprocessBase serializer, so a moniker
			// element is accepted only if that serializer, or one for a derived class, recognises
			// its tag.
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(SubprocessBase.DomainClassId);
			// Elements before the first recognised moniker are reported as unexpected and skipped;
			// the loop ends at the first accepted moniker, at a non-element node, or at end of
			// input.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// The target role player is set to a moniker that is resolved later.
				targetMoniker = targetSerializer.TryCreateMonikerInstance(serializationContext, reader, ((ConditionsReferencesSubproConditions)(element)).ConditionSubpro, ConditionsReferencesSubproConditions.DomainClassId, element.Partition);
				if (targetMoniker != null)
				{
					// Only a moniker is set here, not a real element; the subprocess condition
					// stays unresolved until moniker resolution runs after the whole file has been
					// read.
					DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, ConditionsReferencesSubproConditions.SubproConditionDomainRoleId, targetMoniker);
					// The moniker element is consumed here, so the reader is left on whatever
					// sibling follows it, which the loop in Read then treats as a further child.
					SerializationUtilities.Skip(reader);
					break;
				}
				else
				{
					TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader);
				}
			}
			// A null moniker means the loop ran out of elements, or stopped on a failure, without
			// finding any reference, so the link has no target and is reported as dangling.
			if (targetMoniker == null)
			{
				TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConditionsReferencesSubproConditions");
			}
		}

		/// <summary>
		/// Reads the XML attributes and initializes domain properties and source role players of the specified element.
		/// </summary>
		/// <param name="serializationContext">Serialization context for collecting serialization messages.</param>
		/// <param name="element">The element.</param>
		/// <param name="reader">The XmlReader to be read.</param>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// The element is cast with "as" and used without a null check, so this method relies
			// on being handed a ConditionsReferencesSubproConditions.
			ConditionsReferencesSubproConditions instance = element as ConditionsReferencesSubproConditions;
			if (!serializationContext.Result.Failed)
			{
				// A missing attribute leaves Description at its current value, so an absent
				// description is not the same as one that fails to parse.
				string strDescription = reader.GetAttribute("description");
				if (strDescription != null)
				{
					string tmpDescriptionVal;
					// The value is unescaped before conversion, which mirrors how the writer
					// escapes it; a value that cannot be converted is reported and the property is
					// left as it was.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(strDescription), out tmpDescriptionVal))
					{
						instance.Description = tmpDescriptionVal;
					}
					else
					{
					  TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "description", typeof(string), strDescription);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
			string strIdSttPetri = reader.GetAttribute("idSttPetri");
			if (strIdSttPetri != null)
			{
				int tmpIdSttPetriVal;
				// The id is parsed as an int; text outside the int range or not numeric is
				// reported through IgnoredPropertyValue and the property keeps its prior value.
				if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(strIdSttPetri), out tmpIdSttPetriVal))
				{
					instance.IdSttPetri = tmpIdSttPetriVal;
				}
				else
				{
				  TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSttPetri", typeof(int), strIdSttPetri);
				}
		  }
      }
      if (!serializationContext.Result.Failed)
      {
      string strIdSubProPetri = reader.GetAttribute("idSubProPetri");
      if (strIdSubProPetri != null)
      {
        int tmpIdSubProPetriVal;
        // The same rule applies to this id: absent means unchanged, and unparseable text is
        // reported and ignored rather than failing the whole read.
        if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(strIdSubProPetri), out tmpIdSubProPetriVal))
        {
          instance.IdSubProPetri = tmpIdSubProPetriVal;
        }
        else
        {
          TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSubProPetri", typeof(int), strIdSubProPetri);
        }
      }
      }
		}

		/// <summary>
		/// Reads child XML elements and initializes appropriate instances, if the serializer handles the child element.
		/// </summary>
		/// <param name="serializationContext">Serialization context for collecting serialization messages.</param>
		/// <param name="element">The element.</param>
		/// <param name="reader">The XmlReader to be read.</param>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}
		#endregion

		#region Create methods
		/// <summary>
		/// Attempts to create an element link that represents the current element being serialized.
		/// </summary>
		/// <param name="serializationContext">Serialization context for collecting serialization messages.</param>
		/// <param name="reader">An XmlReader that provides information about the element being serialized.</param> 
		/// <param name="partition">The partition in which to create the new instance, if this serializer handles the current element.</param> 
		/// <returns>An element link that represents the current element being serialized. Returns null if the serializer cannot handle the element.</returns>
		/// <exception cref="ArgumentNullException">Thrown when serializationContext, reader or partition is null.</exception> 
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Validate arguments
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

			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// This method is the same as TryCreateInstance except that it does not create instances of the class being serialized; it only creates instances 
		/// of a derived class found in the XML as the pending XML element.
		/// </summary>
		/// <param name="serializationContext">Serialization context for collecting serialization messages.</param>
		/// <param name="reader">An XmlReader that provides information about the element being serialized.</param>
		/// <param name="partition">The partition in which to create the new instance, if a derived class of ConditionsReferencesSubproConditions is handled by this serializer serializes the current element.</param>
		/// <returns>A ConditionsReferencesSubproConditions instance. Returns null if no ConditionsReferencesSubproConditions instances are handled by this serializer.</returns>
		/// <exception cref="ArgumentNullException">Thrown when serializationContext, reader or partition is null.</exception>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Validate arguments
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

			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}

		/// <summary>
		/// Create an instance of the passed in parameters. If derived types only is true, then create an instance of the derived type
		/// found in the XML, otherwise create an instance of the type associated with this serializer.
		/// </summary>
		/// <param name="serializationContext">Serialization context for collecting serialization messages.</param>
		/// <param name="reader">The XmlReader to be read.</param>
		/// <param name="partition">Partition in which instances are to be created.</param>
		/// <param name="derivedTypesOnly">If true, indicates that only instances of the derived type should be created, otherwise instances of the type this serializer represents.</param>
		/// <returns>ModelElement The newly created instance if successful, null otherwise.</returns>
		[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible", Justification = "Generated code.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "ConstructDerivedClassesLookupTable checks if serializationContext, serializer and partition are valid")]
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement newInstance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				// The tag is compared with the current culture, so a match depends on the culture
				// in which the document is loaded, not on a fixed ordinal comparison.
				if (!derivedTypesOnly && string.Compare(tagName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					// For the exact tag the link is created with placeholder role players, which
					// are filled in later from the attributes and the target moniker.
					newInstance = CreateInstance(serializationContext,reader, partition);
				}
				else
				{
					// The derived tag table is built lazily on first use and cached for the
					// lifetime of this serializer, so domain classes registered afterwards are
					// never added.
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedClassIterator = null;
					// An unknown tag returns null rather than an error, which tells the caller
					// that this serializer does not handle the element.
					if (derivedClasses.TryGetValue(tagName, out derivedClassIterator) && derivedClassIterator != null)
					{
						// The derived serializer is cast to this base type; it is used without a
						// null check, so every derived class entered in the table is expected to
						// have a serializer of this family.
						ConditionsReferencesSubproConditionsSerializerBase serializer = serializationContext.Directory.GetSerializer(derivedClassIterator.Id) as ConditionsReferencesSubproConditionsSerializerBase;
						newInstance = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newInstance;
		}

		/// <summary>
		/// Create a new instance of the ConditionsReferencesSubproConditions element.
		/// </summary>
		/// <param name="serializationContext">Serialization context for collecting serialization messages.</param>
		/// <param name="reader">An XmlReader that provides information about the element being serialized.</param>
		/// <param name="partition">Partition in which the new instance is to be created.</param>
		/// <returns>ModelElement that was created.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Both role players start as placeholders: the source is set by the caller that owns
			// the link, and the target only once the moniker read in ReadTargetRolePlayer is
			// resolved.
			return new ConditionsReferencesSubproConditions(partition,
                RoleAssignment.CreatePlaceholderRoleAssignment(ConditionsReferencesSubproConditions.ConditionSubproDomainRoleId),
                RoleAssignment.CreatePlaceholderRoleAssignment(ConditionsReferencesSubproConditions.SubproConditionDomainRoleId));
		}

		/// <summary>
		/// Constructs a mapping between XML element names and serializers.
		/// </summary>
		/// <param name="serializationContext">Serialization context for collecting serialization messages.</param>
		/// <param name="domainDataDirectory">The domain data directory used to determine derived classes.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Abstract descendants are skipped, as are those whose serializer is missing or has an
			// empty tag, because none of them can be created from an XML element.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo thisDomainClass = domainDataDirectory.GetDomainClass(ConditionsReferencesSubproConditions.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDerivedClasses = thisDomainClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo derivedClass in allDerivedClasses)
				{
					Type implementationClass = derivedClass.ImplementationClass;
					if (!implementationClass.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (serializer != null)
						{
							string xmlTagName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								// Add throws on a duplicate key, so two concrete descendants
								// sharing one XML tag would make this table fail to build.
								derivedClasses.Add(xmlTagName, derivedClass);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Attempts to create a moniker instance that represents the specified moniker element.
		/// </summary>
		/// <param name="serializationContext">Serialization context for collecting serialization messages.</param>
		/// <param name="reader">An XmlReader that provides information about the element being serialized.</param>
		/// <param name="sourceRolePlayer">The element that is the source of the relationship in which the current element being serialized is involved.</param>
		/// <param name="relDomainClassId">The DomainClassId representing the metadata for the relationship in which the current element being serialized is involved.</param>
		/// <param name="partition">The partition in which to create the new instance, if this serializer handles the current element.</param>
		/// <returns>A moniker instance that represents the current element being serialized. Returns null if the serializer cannot handle the element.</returns>
		/// <exception cref="ArgumentNullException">Thrown when serializationContext, reader, sourceRolePlayer or partition is null.</exception>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Validate arguments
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

			Moniker newMoniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				// MonikerTagName is empty for this relationship, and a real element's local name
				// is never empty, so in practice only a derived class's moniker tag can match
				// here.
				if (string.Compare(tagName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					newMoniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);

				}
				else 
				{ 
					// This table is built separately from the creation table because it keys on
					// moniker tags, which may differ from element tags, and it does not filter out
					// abstract classes.
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedClassIterator = null;
					if (derivedClassMonikers.TryGetValue(tagName, out derivedClassIterator) && derivedClassIterator != null)
					{
						ConditionsReferencesSubproConditionsSerializerBase serializer = serializationContext.Directory.GetSerializer(derivedClassIterator.Id) as ConditionsReferencesSubproConditionsSerializerBase;
						newMoniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return newMoniker;
		}

		/// <summary>
		/// Create a moniker instance associated with the current element in the XmlReader.
		/// </summary>
		/// <param name="serializationContext">Serialization context for collecting serialization messages.</param>
		/// <param name="reader">The XmlReader to be read.</param>
		/// <param name="sourceRolePlayer">The source of the relationship for which to return the target element.</param>
		/// <param name="relDomainClassId">The DomainClassId representing the metadata for the relationship being serialized.</param>
		/// <param name="partition">Partition in which the new instance is to be created.</param>
		/// <returns>Moniker that was created.</returns>
		/// <exception cref="NotSupportedException">This method should be called only for derived classes that override it.</exception>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
		  // This relationship has no moniker form of its own; only a derived serializer that
		  // overrides this method can create a moniker.
		  throw new NotSupportedException();
		}

		/// <summary>
		/// Constructs a mapping between XML element moniker names and serializers.
		/// </summary>
		/// <param name="serializationContext">The serialization context in which to record messages.</param>
		/// <param name="domainDataDirectory">The domain data directory used to determine derived classes.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Classes whose MonikerTagName is empty are left out, so with this base's empty
			// moniker tag only derived classes that define their own tag end up in the table.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo thisDomainClass = domainDataDirectory.GetDomainClass(ConditionsReferencesSubproConditions.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDerivedClasses = thisDomainClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo derivedClass in allDerivedClasses)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						string xmlTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(xmlTagName))
						{
							derivedClassMonikers.Add(xmlTagName, derivedClass);
						}
					}
				}
			}
		}
		#endregion

		#region Write methods
		/// <summary>
		/// Writes a moniker for the ConditionsReferencesSubproConditions currently being serialized.
		/// </summary>
		/// <param name="serializationContext">Serialization context for collecting serialization messages.</param>
		/// <param name="element">The element being serialized.</param>
		/// <param name="writer">The XmlWriter to which to write the moniker.</param>
		/// <param name="sourceRolePlayer">The source role player for element, if it is a link; otherwise, null.</param>
		/// <param name="relSerializer">Serializer that called this serializer and requested that a moniker be written.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "serializationContext is checked for null when used.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "element is checked for null when used.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "writer is checked for null when used.")]
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
            // Disallow monikers in this relationship.
            TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConditionsReferencesSubproConditions");
		}

		/// <summary>
		/// Write the current element to the XML file.
		/// </summary>
		/// <param name="serializationContext">Serialization context for collecting serialization messages.</param>
		/// <param name="element">The element to write.</param>
		/// <param name="writer">The XmlWriter to which to write output.</param>
		/// <param name="rootElementSettings">Reference to settings that apply to the element being serialized.</param>
		/// <exception cref="ArgumentNullException">Thrown when serializationContext, element or writer is null.</exception>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "serializationContext is checked for null when used.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "element is checked for null when used.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "writer is checked for null when used.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "WriteMoniker checks if target role player and serializer are valid")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "serializationContext and writer are checked for null")]
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// Validate arguments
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

			// The namespace is written only when root settings supply a non-empty one; otherwise
			// the element goes out without a namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			WritePropertiesAsAttributes(serializationContext, element, writer);
			ConditionsReferencesSubproConditions instance = element as ConditionsReferencesSubproConditions;

			// Element needs to be resolved because we do not use moniker qualifier to set it.
			ModelElement targetRolePlayer = instance.SubproCondition;
			DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
      // The target is written as a moniker through its own serializer, with the source subprocess
      // as context, so the reference can be qualified relative to that source when read back.
      serializer.WriteMoniker(serializationContext, targetRolePlayer, writer, instance.ConditionSubpro, this);
			// Child elements are written only if writing the moniker did not fail, but the end tag
			// is always written so the output stays well formed.
			if(!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the XML attributes and the properties of the specified element.
		/// </summary>
		/// <param name="serializationContext">Serialization context for collecting serialization messages.</param>
		/// <param name="element">The element to write.</param>
		/// <param name="writer">The XmlWriter to which to write output.</param>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			ConditionsReferencesSubproConditions instance = element as ConditionsReferencesSubproConditions;
			if (!serializationContext.Result.Failed)
			{
				string strDescription = instance.Description;
				// An empty description is not written; on reading, the absent attribute then
				// leaves Description unchanged rather than setting an empty string.
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(strDescription))
				{
					writer.WriteAttributeString("description", strDescription);
				}
			}
		  if (!serializationContext.Result.Failed)
		  {
		  int valueIdSttPetri = instance.IdSttPetri;
		  string strIdSttPetri = SerializationUtilities.GetString(serializationContext, valueIdSttPetri);
		  if (!serializationContext.Result.Failed)
		  {
				// An id of 0 is dropped unless optional defaults are requested, which assumes 0 is
				// the default value that a freshly created link already holds when the file is
				// read back.
				if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(strIdSttPetri, "0") != 0)
				{
				writer.WriteAttributeString("idSttPetri", strIdSttPetri);
					}
				
			}
		  }
      if (!serializationContext.Result.Failed)
      {
      int valueIdSubProPetri = instance.IdSubProPetri;
      string strIdSubProPetri = SerializationUtilities.GetString(serializationContext, valueIdSubProPetri);
      if (!serializationContext.Result.Failed)
      {
        // Unlike the other id, this value is always written, even when it is 0.
        writer.WriteAttributeString("idSubProPetri", strIdSubProPetri);
      }
      }
		}

		/// <summary>
		/// Writes child XML elements for the specified element.
		/// </summary>
		/// <param name="serializationContext">Serialization context for collecting serialization messages.</param>
		/// <param name="element">The element to write.</param>
		/// <param name="writer">The XmlWriter to which to write output.</param>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}
		#endregion

		#region QualifiedName/Moniker methods
		/// <summary>
		/// Returns an XML Qualified Name for referenced element.
		/// </summary>
		/// <param name="directory">The DomainXmlSerializerDirectory used to resolve additional serializers as needed.</param>
		/// <param name="element">The model element being serialized.</param>
		/// <returns>The qualified name as it should appear in the file.</returns>
		/// <exception cref="ArgumentNullException">Thrown when directory or element is null.</exception>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "Null check.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "Null check.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "ConditionsReferencesSubproConditionsSerializerBase validates that serializer is not null")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "directory can not be null")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "element can not be null")]
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			// Validate arguments
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			ConditionsReferencesSubproConditions instance = element as ConditionsReferencesSubproConditions;

			// Both name methods qualify the link through its source role player, ConditionSubpro,
			// and give an empty string when no source is attached.
			ModelElement targetRolePlayer = instance.ConditionSubpro;
			if (targetRolePlayer != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
				return serializer.CalculateQualifiedName(directory, targetRolePlayer);
			}
			return string.Empty;
		}

		/// <summary>
		/// Returns a moniker qualifier for referenced element. 
		/// </summary>
		/// <param name="directory">The DomainXmlSerializerDirectory used to resolve additional serializers as needed.</param>
		/// <param name="element">The model element being serialized.</param>
		/// <returns>The moniker qualifier as it should appear in the file.</returns>
		/// <exception cref="ArgumentNullException">Thrown when directory or element is null.</exception>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "Null check.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "Null check.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "ConditionsReferencesSubproConditionsSerializerBase validates that serializer is not null")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "directory can not be null")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "element can not be null")]
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			// Validate arguments
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			ConditionsReferencesSubproConditions instance = element as ConditionsReferencesSubproConditions;

			ModelElement targetRolePlayer = instance.ConditionSubpro;
			if (targetRolePlayer != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
				return serializer.GetMonikerQualifier(directory, targetRolePlayer);
			}
			return string.Empty;
		}

		/// <summary>
		/// Converts a moniker string to an actual moniker pointing to the location of the element being referenced.
		/// </summary>
		/// <param name="serializationContext">Serialization context for collecting serialization messages.</param>
		/// <param name="sourceElement">The element in which the text is stored that represents the moniker.</param>
		/// <param name="domainClassId">The metaclass of the element to be resolved.</param>
		/// <param name="monikerString">The moniker as it appears in the file.</param>
		/// <param name="store">The store in which the Moniker is being created.</param>
		/// <returns>A new actual, updated moniker.</returns>
		/// <exception cref="ArgumentNullException">Thrown when serializationContext, sourceElement, monikerString or store is null.</exception>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "Null check.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "Null check.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "serializationContext can not be null")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "store can not be null")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "sourceElement can not be null")]
		public override Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store)
		{
			// Validate arguments
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (sourceElement == null)
			{
				throw new ArgumentNullException("sourceElement");
			}
			// An empty moniker string is rejected along with null, and both are reported as
			// ArgumentNullException.
			if (string.IsNullOrEmpty(monikerString))
			{
				throw new ArgumentNullException("monikerString");
			}
			if (store == null)
			{
				throw new ArgumentNullException("store");
			}

			MonikerKey key = null;
			// A fully qualified moniker is kept as it is; a relative one is prefixed with the
			// source element's qualifier, so qualifier "Q" and moniker "M" give the key "Q/M".
			if (SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				// If the given string is already a fully qualified moniker, we use that as is. 
				key = new MonikerKey(monikerString, ConditionsReferencesSubproConditions.DomainClassId, domainClassId, store);
			}
			else
			{
				// Otherwise we need to compute a fully qualified moniker using the source element.
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string qualifier = serializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				key = new MonikerKey(string.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifier, monikerString), ConditionsReferencesSubproConditions.DomainClassId, domainClassId, store);
			}
			return new Moniker(key, store);
		}

		/// <summary>
		/// Converts a model element to a string that represents its target location.
		/// </summary>
		/// <param name="serializationContext">Serialization context for collecting serialization messages.</param>
		/// <param name="sourceElement">The element for which we need the URI.</param>
		/// <param name="targetElement">The element to which to serialize a reference.</param>
		/// <returns>The qualified name of the target element.</returns>
		/// <exception cref="ArgumentNullException">Thrown when serializationContext, sourceElement or targetElement is null.</exception>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "Null check.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "Null check.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "ConditionsReferencesSubproConditionsSerializerBase validates that serializer is not null")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "serializationContext can not be null")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "sourceElement can not be null")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "targetElement can not be null")]
		public override string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (sourceElement == null)
			{
				throw new ArgumentNullException("sourceElement");
			}
			if (targetElement == null)
			{
				throw new ArgumentNullException("targetElement");
			}

			// If the targetElement's qualified name is a full moniker and if the source 
			// and target monikers are in the same file only use the qualified name 
			// relative to that file.         
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			string targetQualifiedName = targetSerializer.CalculateQualifiedName(serializationContext.Directory, targetElement);
			string targetMonikerQualifier = targetSerializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			if (!string.IsNullOrEmpty(targetMonikerQualifier))
			{
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string sourceMonikerQualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// When source and target share a qualifier, the qualifier and its "/" separator
				// are removed, so the name is written relative to the file they both live in.
				if (string.Compare(targetMonikerQualifier, sourceMonikerQualifier, StringComparison.CurrentCulture) == 0)
				{
					// Substring assumes the qualified name starts with the qualifier followed by
					// one separator; for example "Q/M" with qualifier "Q" leaves "M".
					string monikerlessQualifiedName = targetQualifiedName.Substring(targetMonikerQualifier.Length + 1);
					// The shortened name is used only if it no longer looks fully qualified, so
					// that on reading it is prefixed with the qualifier again and not taken as
					// absolute.
					if (!SimpleMonikerResolver.IsFullyQualified(monikerlessQualifiedName))
					{
						targetQualifiedName = monikerlessQualifiedName;
					}

				}
			}
			return targetQualifiedName;
		}

		/// <summary>
		/// Ids of ConditionsReferencesSubproConditions instances are not serialized.
		/// </summary>
		public override bool SerializesId
		{
			// No id attribute is written, so links are identified on reading only through their
			// source and target, never through a stored id.
			get { return false; }
		}

		/// <summary>
		/// Monikers for this element use the full form.
		/// </summary>
		public override bool UsesFullForm
		{
			get { return true; }
		}
		#endregion
	}
}
