namespace Jalrevik.TeldeRa
{
	using System;
	using System.Collections.ObjectModel;
	using System.Diagnostics;
	using System.Globalization;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	using Microsoft.VisualStudio.Modeling.Shell;
	
	/// <summary>
	/// Serializes an instance of <see cref="SubprocessReferencesTargetSubprocess"/> type.
	/// </summary>
	public abstract partial class SubprocessReferencesTargetSubprocessSerializerBase : DomainRelationshipXmlSerializer
	{
		#region Member Variables.
		private System.Collections.Generic.Dictionary<string, DomainClassInfo> derivedClasses;
		private System.Collections.Generic.Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion // Member Variables.
		
		#region Constructor.
		/// <summary>
		/// Initializes a new instance of <see cref="SubprocessReferencesTargetSubprocessSerializerBase"/> type.
		/// </summary>
		protected SubprocessReferencesTargetSubprocessSerializerBase()
			: base()
		{
		}
		#endregion // Constructor.
		#region Properties.

		/// <summary>
		/// Gets the XML tag name used to serialize this relationship.
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "subprocessReferencesTargetSubprocess"; // do not localize
			}
		}

		/// <summary>
		/// Returns an empty string as element does not support monikerization.
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Returns an empty string as element does not support monikerization.
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}

		#endregion // Properties.	
		
		#region Methods.
		#region Element Serialization.

		/// <summary>
		/// Reads an instance of <see cref="SubprocessReferencesTargetSubprocess"/> type from the serialized file.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">In-memory instance that should be populated with serialized data.</param>
		/// <param name="reader"><see cref="XmlReader"/> instance that points to serialized data.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}

			// Attributes are read first, while the reader is still on the start tag; once the
			// reader moves into child elements, GetAttribute would read from the wrong node.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				// An empty tag has no child to name the target subprocess, so the link cannot be
				// completed and is reported as dangling instead of being read.
				if (!reader.IsEmptyElement)
				{
					// Moves the reader onto the first child element; the target reference must be
					// the first recognised child, ahead of any property elements.
					SerializationUtilities.SkipToFirstChild(reader);
					ReadTargetRolePlayer(serializationContext, element, reader);

					// Any remaining children are handed to ReadElements; if it leaves the reader
					// on an element it did not consume, that element is reported and skipped so
					// the loop always advances and cannot spin on the same node.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							// Unexpected element.
							TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					} // endof while loop
				}
				else
				{
					// Handling dangling relationship.
					TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "SubprocessReferencesTargetSubprocess");
				}
			}
			// Always steps past the end of this relationship's element, including after a failure
			// or a dangling report, so the caller resumes at the next sibling.
			SerializationUtilities.Skip(reader);
		}
    
		/// <summary>
		/// Populates TargetRolePlayer role data.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">In-memory instance that should be populated with serialized data.</param>
		/// <param name="reader"><see cref="XmlReader"/> instance that points to serialized data.</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}

			// Stays null unless the loop below resolves a target; the null check after the loop
			// turns that into a dangling-relationship message, so only the first child element
			// that yields a moniker is taken as the target.
			Moniker roleMoniker = null;
			DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(global::Jalrevik.TeldeRa.SubprocessBase.DomainClassId);
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// The source role player must already be set on the link, since the target moniker
				// is built relative to it; the moniker is created against this relationship's
				// class id so the resolver knows which role to fill.
				roleMoniker = serializer.TryCreateMonikerInstance(serializationContext, reader, (ModelElement)((SubprocessReferencesTargetSubprocess)element).SourceSubprocess, SubprocessReferencesTargetSubprocessBase.DomainClassId, element.Partition);
				if (roleMoniker != null)
				{
					// The target role is set from a moniker rather than an element, so the actual
					// subprocess is bound later when monikers are resolved; until then the link
					// holds a placeholder for this role.
					DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, SubprocessReferencesTargetSubprocessBase.TargetSubprocessDomainRoleId, roleMoniker);
					// Skips past the moniker element that was just consumed, leaving the reader on
					// the next sibling for the caller's loop over child elements.
					SerializationUtilities.Skip(reader);
					break;
				}
				else
				{
					// unexpected element
					TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					// Each child that is not a recognised moniker is reported and skipped, and the
					// search continues with the next child, so stray elements before the target
					// reference do not stop the load.
					SerializationUtilities.Skip(reader);
				}
			} // endof while loop
			if (roleMoniker == null)
			{
				// dangling relationship
				TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "SubprocessReferencesTargetSubprocess");
			}
		}
    
		/// <summary>
		/// Sets value for properties serialized as attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">In-memory instance that should be populated with serialized data.</param>
		/// <param name="reader"><see cref="XmlReader"/> instance that points to serialized data.</param>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// The cast is unchecked; element is expected to be a
			// SubprocessReferencesTargetSubprocess, otherwise the property assignments below fail
			// on a null instance.
			SubprocessReferencesTargetSubprocess instance = element as SubprocessReferencesTargetSubprocess;
			if (!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("description"); // do not localize
				// A missing attribute leaves the property at its current value rather than
				// resetting it, so a file written without the attribute loads with the element's
				// default.
				if (attributeValue != null)
				{
					string propertyValue;
					// A value that cannot be parsed is reported and ignored rather than failing
					// the load, and the property keeps its previous value.
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(attributeValue), out propertyValue))
					{
						instance.Description = propertyValue;
					}
					else
					{
						// ignored invalid property value for property.
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "description", typeof(string), attributeValue);
					
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("idSttPetri"); // do not localize
				if (attributeValue != null)
				{
					int propertyValue;
					// Parsed as an int; text such as "abc" or a number too large for Int32 is
					// reported as ignored and does not stop the remaining attributes from loading.
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(attributeValue), out propertyValue))
					{
						instance.IdSttPetri = propertyValue;
					}
					else
					{
						// ignored invalid property value for property.
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSttPetri", typeof(int), attributeValue);
					
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("idSubProPetri"); // do not localize
				if (attributeValue != null)
				{
					int propertyValue;
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(attributeValue), out propertyValue))
					{
						instance.IdSubProPetri = propertyValue;
					}
					else
					{
						// ignored invalid property value for property.
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSubProPetri", typeof(int), attributeValue);
					
					}
				}
			}
		}
    
		/// <summary>
		/// Sets properties serialized as child elements of an element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">In-memory instance that should be populated with serialized data.</param>
		/// <param name="reader"><see cref="XmlReader"/> instance that points to serialized data.</param>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}

		/// <summary>
		/// Creates and reads an instance of <see cref="SubprocessReferencesTargetSubprocess"/> element from the <paramref name="reader"/>.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader"><see cref="XmlReader"/> instance that points to serialized data.</param>
		/// <param name="partition">Partition into which newly created instance should be placed.</param>
		/// <returns>A new <see cref="SubprocessReferencesTargetSubprocess"/>element.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			if (partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}

			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}
    
		/// <summary>
		/// Creates and reads an instance of <see cref="SubprocessReferencesTargetSubprocess"/> element from the <paramref name="reader"/>.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader"><see cref="XmlReader"/> instance that points to serialized data.</param>
		/// <param name="partition">Partition into which newly created instance should be placed.</param>
		/// <returns>A new <see cref="SubprocessReferencesTargetSubprocess"/>element.</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			if (partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}

			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}
    
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement newElement = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				// The base tag name only matches when base instances are allowed;
				// TryCreateDerivedInstance passes true so that only subclass tags are accepted.
				if (!derivedTypesOnly && string.Compare(elementName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					newElement = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The tag-to-class table is built lazily on first use and then reused by this
					// serializer instance for later elements.
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo classInfo = null;
					
					// An unknown tag name yields null rather than an error, leaving the caller to
					// decide how to report the element.
					if (derivedClasses.TryGetValue(elementName, out classInfo) && classInfo != null)
					{
						SubprocessReferencesTargetSubprocessSerializerBase serializer = serializationContext.Directory.GetSerializer(classInfo.Id) as SubprocessReferencesTargetSubprocessSerializerBase;
						// The subclass's own serializer creates the instance, so a derived
						// relationship gets its own type while this base keeps the tag lookup.
						newElement = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
            return newElement;
		}

		/// <summary>
		/// Creates an instance of '<see cref="SubprocessReferencesTargetSubprocess"/>' element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader"><see cref="XmlReader"/> instance that points to serialized data.</param>
		/// <param name="partition">Partition into which newly created instance should be placed.</param>
		/// <returns>A new <see cref="SubprocessReferencesTargetSubprocess"/>element.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Both roles start as placeholders; the target is filled later from the moniker read
			// in ReadTargetRolePlayer, and the source comes from the enclosing element.
			return new SubprocessReferencesTargetSubprocess(partition, new RoleAssignment[] { RoleAssignment.CreatePlaceholderRoleAssignment(global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocessBase.SourceSubprocessDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocessBase.TargetSubprocessDomainRoleId) });
		}
		#endregion // Element Serialization.

		/// <summary>
		/// Constructs derivedClasses lookup table that is used to find actual type given an xmltag name.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="domainDataDirectory">Domain Data Directory.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClasses = new System.Collections.Generic.Dictionary<string, DomainClassInfo>(System.StringComparer.CurrentCulture);

			DomainClassInfo baseClass = domainDataDirectory.GetDomainClass(SubprocessReferencesTargetSubprocessBase.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDescendants = baseClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo descendant in allDescendants)
				{
					global::System.Type implementationClass = descendant.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be created
					// from a tag.
					if (!implementationClass.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
						if (serializer != null)
						{
							string xmlTagName = serializer.XmlTagName;
							// Serializers without a tag name cannot be matched from XML, so they
							// are not added.
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								// Add throws on a duplicate key, so two concrete descendants whose
								// serializers report the same tag name would make building the
								// table fail.
								derivedClasses.Add(xmlTagName, descendant);
							}
						}
					}
				}
			}
		}

		#region Moniker & Reference Serialization.

		/// <summary>
		/// Creates and returns an instance of <see cref="Moniker"/> from the xml data located at the current <paramref name="reader"/> position.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader"><see cref="XmlReader"/> instance that points to serialized data.</param>
		/// <param name="sourceRolePlayer"><see cref="ModelElement"/> participating in the reference.</param>
		/// <param name="relDomainClassId"><see cref="Guid"/> that identifies a reference.</param>
		/// <param name="partition">Partition to use if element is cross-partition deserialized.</param>
		/// <returns>A new <see cref="SubprocessReferencesTargetSubprocess"/>element.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			if (sourceRolePlayer == null)
			{
				throw new System.ArgumentNullException("sourceRolePlayer");
			}
			if (partition == null)
			{
				throw new System.ArgumentNullException("partition");
			}

			Moniker newMoniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				// MonikerTagName is empty for this relationship, and XmlReader.LocalName of an
				// element is not empty, so this branch does not match; lookup falls to derived
				// classes that declare a moniker tag.
				if (string.Compare(elementName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					newMoniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo classInfo = null;
					if (derivedClassMonikers.TryGetValue(elementName, out classInfo) && classInfo != null)
					{
						SubprocessReferencesTargetSubprocessSerializerBase serializer = serializationContext.Directory.GetSerializer(classInfo.Id) as SubprocessReferencesTargetSubprocessSerializerBase;
						// Only descendants with a non-empty moniker tag are in this table, so an
						// element is only turned into a moniker by a subclass that supports
						// monikers.
						newMoniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return newMoniker;
		}
    
		/// <summary>
		/// Creates an instance of '<see cref="SubprocessReferencesTargetSubprocess"/>' moniker from xml data located at the current <paramref name="reader"/> position.
		/// Not supported, as this relationship cannot be monikerized.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader"><see cref="XmlReader"/> instance that points to serialized data.</param>
		/// <param name="sourceRolePlayer"><see cref="ModelElement"/> participating in the reference.</param>
		/// <param name="relDomainClassId"><see cref="Guid"/> that identifies a reference.</param>
		/// <param name="partition">Partition to use if element is cross-partition deserialized.</param>
		/// <returns>A new <see cref="SubprocessReferencesTargetSubprocess"/>element.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Reached only if a caller invokes it directly, since this relationship's own moniker
			// tag never matches a read element.
			throw new NotSupportedException();
		}
    
		/// <summary>
		/// Constructs derivedClassMonikers lookup table that is used to find actual type given an xmltag name.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="domainDataDirectory">Domain Data Directory.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new System.Collections.Generic.Dictionary<string, DomainClassInfo>(System.StringComparer.CurrentCulture);

			DomainClassInfo baseClass = domainDataDirectory.GetDomainClass(SubprocessReferencesTargetSubprocessBase.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDescendants = baseClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo descendant in allDescendants)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (serializer != null)
					{
						string monikerTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							derivedClassMonikers.Add(monikerTagName, descendant);
						}
					}
				}
			}
		}

		/// <summary>
		/// Saves an instance of <see cref="Moniker"/> type to an XML file located at the current <paramref name="writer"/> position.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The <see cref="ModelElement"/> that should be monikerized.</param>
		/// <param name="writer"><see cref="XmlWriter"/> instance that points to XML file where the <paramref name="element"/> should be written to.</param>
		/// <param name="sourceRolePlayer"><see cref="ModelElement"/> participating in the reference.</param>
		/// <param name="relSerializer"><see cref="DomainRelationshipXmlSerializer"/> that was used to serialize the reference.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// A request to write this link as a moniker is reported through the serialization
			// messages instead of writing anything.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "SubprocessReferencesTargetSubprocess");
		}
    
		/// <summary>
		/// Saves an instance of <see cref="SubprocessReferencesTargetSubprocess"/> element to an XML file located at the current <paramref name="writer"/> position.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The <see cref="ModelElement"/> that should be serialized.</param>
		/// <param name="writer"><see cref="XmlWriter"/> instance that points to XML file where the <paramref name="element"/> should be written to.</param>
		/// <param name="rootElementSettings">Settings that affect how element is serialized.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new System.ArgumentNullException("writer");
			}
			// The namespace is written only when the settings supply one; otherwise the element
			// carries no explicit namespace.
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
				// Formats the version with all four parts, for example 1.0.0.0.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			// Attributes must be written before any child element, as XmlWriter rejects attributes
			// once content has started.
			WritePropertiesAsAttributes(serializationContext, element, writer);
			SubprocessReferencesTargetSubprocess relElement = element as SubprocessReferencesTargetSubprocess;
			// The target is written as a moniker through its own class's serializer, matching what
			// ReadTargetRolePlayer expects as the first child on load.
			ModelElement targetRolePlayer = relElement.TargetSubprocess;
			DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
			serializer.WriteMoniker(serializationContext, targetRolePlayer, writer, relElement.SourceSubprocess, this);
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();
		}

		/// <summary>
		/// Sets properties serialized as attributes to an XML file.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The <see cref="ModelElement"/> that should be serialized.</param>
		/// <param name="writer"><see cref="XmlWriter"/> instance that points to XML file where the <paramref name="element"/> should be written to.</param>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			SubprocessReferencesTargetSubprocess instance = element as SubprocessReferencesTargetSubprocess;
			if (!serializationContext.Result.Failed)
			{
				string description = instance.Description;
				// An empty or null description is left out, and on read a missing attribute leaves
				// the property untouched.
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(description))
				{
					writer.WriteAttributeString("description", description);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				int idSttPetri = instance.IdSttPetri;
				string idSttPetriStringValue = SerializationUtilities.GetString<int>(serializationContext, idSttPetri);
				if (!serializationContext.Result.Failed)
				{
					// A zero id is left out unless the context asks for defaults to be written;
					// for example idSttPetri 0 writes nothing, 7 writes idSttPetri="7".
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(idSttPetriStringValue, "0") != 0)
					{
						writer.WriteAttributeString("idSttPetri", idSttPetriStringValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				int idSubProPetri = instance.IdSubProPetri;
				string idSubProPetriStringValue = SerializationUtilities.GetString<int>(serializationContext, idSubProPetri);
				if (!serializationContext.Result.Failed)
				{
					// This id is written every time, including when it is zero.
					writer.WriteAttributeString("idSubProPetri", idSubProPetriStringValue);
				}
			}
		}
    
		/// <summary>
		/// Sets properties serialized as child elements to an XML file.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The <see cref="ModelElement"/> that should be serialized.</param>
		/// <param name="writer"><see cref="XmlWriter"/> instance that points to XML file where the <paramref name="element"/> should be written to.</param>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}
    
		/// <summary>
		/// Calculates fully qualified name for <paramref name="element"/>.
		/// </summary>
		/// <param name="directory"><see cref="DomainXmlSerializerDirectory"/> which should be used to calculate qualified name.</param>
		/// <param name="element"><see cref="ModelElement"/> for which qualified name is required.</param>
		/// <returns>A fully qualified name for the specified <paramref name="element"/>.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if(directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			SubprocessReferencesTargetSubprocess relElement = element as SubprocessReferencesTargetSubprocess;
			ModelElement sourceRolePlayer = relElement.SourceSubprocess;
			// A link without a source has no name, so an empty string is returned.
			if (sourceRolePlayer != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(sourceRolePlayer.GetDomainClass().Id);
				return serializer.CalculateQualifiedName(directory, sourceRolePlayer);
			}
			return string.Empty;
		}
    
		/// <summary>
		/// Gets monikerize qualifier for <paramref name="element"/>. <see cref="GetMonikerQualifier"/> returns a string value that is used as a prefix when monikerizing an element.
		/// </summary>
		/// <param name="directory">XmlSerializer directory.</param>
		/// <param name="element"><see cref="ModelElement"/> element for which qualifier is required.</param>
		/// <returns>A qualifier used for monikerization.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if(directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			SubprocessReferencesTargetSubprocess relElement = element as SubprocessReferencesTargetSubprocess;
			ModelElement sourceRolePlayer = relElement.SourceSubprocess;
			if (sourceRolePlayer != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(sourceRolePlayer.GetDomainClass().Id);
				return serializer.GetMonikerQualifier(directory, sourceRolePlayer);
			}
			return string.Empty;
		}
    
		/// <summary>
		/// Called when paster handles a paste of a reference. It is expected to integrate the preferred qualifier into the monikerString.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="sourceElement">Source <see cref="ModelElement"/>.</param>
		/// <param name="domainClassId">Class of object pointed to by moniker string.</param>
		/// <param name="monikerString">String to be appended to moniker.</param>
		/// <param name="store">Current <see cref="Store"/>.</param>
		/// <returns>A <see cref="Moniker"/> to optionally create element.</returns>
		public override Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (sourceElement == null)
			{
				throw new System.ArgumentNullException("sourceElement");
			}
			if (string.IsNullOrEmpty(monikerString))
			{
				throw new System.ArgumentNullException("monikerString");
			}
			if (store == null)
			{
				throw new System.ArgumentNullException("store");
			}

			MonikerKey monikerKey = null;
            // A fully qualified string is used as given; otherwise it is prefixed with the
            // source's qualifier, for example qualifier "Q" and string "X" become "Q/X".
            if (SimpleMonikerResolver.IsFullyQualified(monikerString))
            {
			    monikerKey = new MonikerKey(monikerString, SubprocessReferencesTargetSubprocessBase.DomainClassId, domainClassId, store);
            }
            else
            {
               DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
               string qualifier = serializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
		       monikerKey = new MonikerKey(string.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifier, monikerString), SubprocessReferencesTargetSubprocessBase.DomainClassId, domainClassId, store);
            }
			return new Moniker(monikerKey, store);
		}
    
		/// <summary>
		/// Serializer should return string from this function if it can be used together with another serializer to author desired file format.
		/// For instance, diagram serializer can serialize model with elements that only contain moniker attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="sourceElement">Source <see cref="ModelElement"/>.</param>
		/// <param name="targetElement">Target <see cref="ModelElement"/>.</param>
		/// <returns>A <see cref="string"/> that identifies a reference.</returns>
		public override string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
		{
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if (sourceElement == null)
			{
				throw new System.ArgumentNullException("sourceElement");
			}
			if (targetElement == null)
			{
				throw new System.ArgumentNullException("targetElement");
			}

			DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			string qualifiedName = serializer.CalculateQualifiedName(serializationContext.Directory, targetElement);
			string qualifier = serializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			// The name is only shortened when target and source share a non-empty qualifier.
			if (!string.IsNullOrEmpty(qualifier))
			{
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string sourceElementQualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				if (string.Compare(qualifier, sourceElementQualifier, StringComparison.CurrentCulture) == 0)
				{
					// Drops the qualifier and the separator after it; qualifier "Q" and name "Q/X"
					// leave "X".
					string shortName = qualifiedName.Substring((qualifier.Length + 1));
					// The short form is kept only when it does not itself look fully qualified, so
					// reading it back gives the same reference.
					if (!SimpleMonikerResolver.IsFullyQualified(shortName))
					{
						qualifiedName = shortName;
					}
				}
			}
			return qualifiedName;
		}
		#endregion // Moniker & Reference Serialization.
		#endregion // Methods.
		
		#region Additional Properties.
		/// <summary>
		/// Gets a value indicating whether this class serializes Id.
		/// </summary>
		/// <value>True if this serializes Id, The default return value is false.</value>
		public override bool SerializesId { get { return false; } }
		
		/// <summary>
		/// Gets a value indicating whether this class uses the full form.
		/// </summary>
		/// <value>True if using full form. The default return value is true.</value>
		public override bool UsesFullForm { get { return true; } }
		#endregion // Additional Properties.
	}
	
	
	/// <summary>
	/// Serializes an instance of <see cref="SubprocessReferencesTargetSubprocess"/> type.
	/// </summary>
	public partial class SubprocessReferencesTargetSubprocessSerializer : SubprocessReferencesTargetSubprocessSerializerBase
	{
		/// <summary>
		/// Initializes a new instance of <see cref="SubprocessReferencesTargetSubprocessSerializer"/> type.
		/// </summary>
    	public SubprocessReferencesTargetSubprocessSerializer()
		    : base()
	    {
	    }

	}
}
