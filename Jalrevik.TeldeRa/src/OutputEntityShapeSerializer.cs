namespace Jalrevik.TeldeRa
{
	
	
	public class OutputEntityShapeSerializer : global::Microsoft.VisualStudio.Modeling.Diagrams.ImageShapeSerializer
	{
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="OutputEntityShapeSerializer"/> class.
		/// </summary>
		public OutputEntityShapeSerializer()
		{
		}
		
		/// <summary>
		/// Gets the name of the XML element or attribute that represents the element in a ModelStore instance document.
		/// </summary>
		/// <value>
		/// The XML tag.
		/// </value>
		/// <remarks>
		/// This is also used by derived classes to calculate derived class XML tags.
		/// </remarks>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Changing this tag makes files saved with the old tag unreadable by
				// TryCreateInstance, which matches on it exactly.
				return "outputEntityShape";
			}
		}
		
		/// <summary>
		/// Gets the name of the XML element or attribute that represents the element in a ModelStore instance document.
		/// </summary>
		/// <value>
		/// The moniker tag.
		/// </value>
		/// <remarks>
		/// This is also used by derived classes to calculate derived class Moniker tags.
		/// </remarks>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Moniker elements in saved files are matched against this tag name; renaming it
				// breaks existing references.
				return "outputEntityShapeMoniker";
			}
		}
		
		/// <summary>
		/// Gets the name of the Moniker XML attribute.
		/// </summary>
		/// <value>
		/// The moniker attribute.
		/// </value>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Used both when writing and when reading monikers, so changing it alters the
				// saved reference format.
				return "Id";
			}
		}
		
		/// <summary>
		/// Deserializes from reader to element.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The model element.</param>
		/// <param name="reader">The reader.</param>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			if ((serializationContext == null))
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if ((element == null))
			{
				throw new global::System.ArgumentNullException("element");
			}
			if ((reader == null))
			{
				throw new global::System.ArgumentNullException("reader");
			}
			// Attributes are read first; any failure they record stops the child loop below, but
			// the final Skip still runs so the reader leaves this element.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// Check for read errors in Attributes
			if ((serializationContext.Result.Failed == false))
			{
				// Check to see if the current node has children
				if ((reader.IsEmptyElement == false))
				{
					// Skip the current node
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					// Read the children (start with the current node)
					// until the EOF or the reader is back at same depth.
					while (((serializationContext.Result.Failed == false) 
								&& ((reader.EOF == false) 
								&& (reader.NodeType == global::System.Xml.XmlNodeType.Element))))
					{
						// Defer to our base implementation that reads elements
						// This is done in a helper method so that derived class
						// serializers can re-use all the elements from their
						// base classes.
						this.ReadElements(serializationContext, element, reader);
						// ReadElements returns still on an Element only when it did not consume
						// it, so the element is unknown here; it is reported and skipped so later
						// children can still surface their own errors.
						if (((serializationContext.Result.Failed == false) 
									&& ((reader.EOF == false) 
									&& (reader.NodeType == global::System.Xml.XmlNodeType.Element))))
						{
							// Fall-through case of SerializeElement
							global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// We could long short-circuit here by calling SerializationUtilities.Skip, but
							// we'd miss surfacing other error messages that will arise -- it's worth it
							// to keep working through the children until we reach EOF.
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			// We're now positioned on the end tag -- skip it.
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Attempt to create an instance of the model element from the reader.
		/// </summary>
		/// <returns>The created element instance if matching an element type supplied in readerContext.</returns>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The reader.</param>
		/// <param name="partition">The partition.</param>
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if ((serializationContext == null))
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if ((reader == null))
			{
				throw new global::System.ArgumentNullException("reader");
			}
			if ((partition == null))
			{
				throw new global::System.ArgumentNullException("partition");
			}
			global::Microsoft.VisualStudio.Modeling.ModelElement retVal = null;
			// Check to insure that reading didn't break
			if (((serializationContext.Result.Failed == false) 
						&& ((reader.EOF == false) 
						&& (reader.NodeType == global::System.Xml.XmlNodeType.Element))))
			{
				string nameAttribute = reader.LocalName;
				// Tag comparison is culture-sensitive and case-sensitive; the derived-class
				// dictionaries use the same CurrentCulture comparer so both lookups agree.
				if ((string.Compare(nameAttribute, this.XmlTagName, global::System.StringComparison.CurrentCulture) == 0))
				{
					// It's our XML.  Go ahead and create it.
					retVal = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Check for a derived class, which may or may not have an XmlTagName
					if ((this.derivedClasses == null))
					{
						// Walk the derived types and build the lookup table
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo = null;
					// Only serializers found in the lookup table reach here; the table holds XML
					// tag names of concrete descendants, each with a registered serializer. If the
					// registered serializer is not an OutputEntityShapeSerializer, the "as" cast
					// yields null and the next line throws NullReferenceException.
					if (this.derivedClasses.TryGetValue(nameAttribute, out derivedClassInfo))
					{
						global::Jalrevik.TeldeRa.OutputEntityShapeSerializer derivedSerializer = (serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as global::Jalrevik.TeldeRa.OutputEntityShapeSerializer);
						retVal = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			// Null means the current node is neither this tag nor a known derived tag, or reading
			// has already failed; the caller can then try another serializer.
			return retVal;
		}
		
		/// <summary>
		/// Creates the instance of the element.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The reader.</param>
		/// <param name="partition">The partition.</param>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Check for the Id attribute
			string idAttribute = reader.GetAttribute("Id");
			try
			{
				global::System.Guid idPropAttributeValue;
				// A missing or empty Id does not fail the read: a fresh Guid is generated and
				// MissingId is reported, so loading continues with a new identity that references
				// to the old Id will not match.
				if (string.IsNullOrEmpty(idAttribute))
				{
					idPropAttributeValue = global::System.Guid.NewGuid();
					global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, idPropAttributeValue);
				}
				else
				{
					// The Guid constructor throws FormatException for a malformed string such as
					// "abc"; the catches below turn that into an InvalidPropertyValue message and
					// a null result instead of an exception.
					idPropAttributeValue = new global::System.Guid(idAttribute);
				}
				OutputEntityShape createdElement = new OutputEntityShape(partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] {
								new global::Microsoft.VisualStudio.Modeling.PropertyAssignment(global::Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, idPropAttributeValue)});
				return createdElement;
			}
			catch (global::System.ArgumentNullException)
			{
				global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idAttribute);
			}
			catch (global::System.FormatException)
			{
				global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idAttribute);
			}
			catch (global::System.OverflowException)
			{
				global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idAttribute);
			}
			// Reached only after one of the catches has reported the bad Id; callers must handle a
			// null element.
			return null;
		}
		
		/// <summary>
		/// Constructs the derived classes lookup table.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="domainDataDirectory">The domain data directory.</param>
		private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			this.derivedClasses = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(global::Jalrevik.TeldeRa.OutputEntityShape.DomainClassId);
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> allDerivedClasses = classInfo.AllDescendants;
			if ((allDerivedClasses != null))
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo in allDerivedClasses)
				{
					// Only concrete derived classes can be instantiated.
					global::System.Type derivedClassImplType = derivedClassInfo.ImplementationClass;
					// Abstract descendants are left out because CreateInstance could not construct
					// them; the moniker table below keeps them, since a reference may name an
					// abstract type.
					if ((derivedClassImplType.IsAbstract == false))
					{
						// Check if the derived class has a serializer which is
						// suitable for serializing it.
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
						if ((derivedClassSerializer != null))
						{
							string serializedClassName = derivedClassSerializer.XmlTagName;
							if (string.IsNullOrEmpty(serializedClassName) == false)
							{
								// Dictionary.Add throws ArgumentException if two descendants share
								// an XML tag name under current-culture comparison, so every
								// derived class needs a distinct tag.
								this.derivedClasses.Add(serializedClassName, derivedClassInfo);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Attempt to create a Moniker from the reader.
		/// </summary>
		/// <returns>
		/// The created <see cref="Moniker"/> instance, if the current element in the reader can be deserialized by this instance; otherwise null.
		/// </returns>
		/// <param name="serializationContext">The context used for the deserialization operation.</param>
		/// <param name="reader">An <see cref="XmlReader"/> for reading the serialized element data.</param>
		/// <param name="sourceRolePlayer">The source role player of the relationship to which the moniker will be passed.</param>
		/// <param name="relDomainClassId">The <see cref="Guid"/> of the <see cref="DomainClassInfo">relationship domain class</see> to which the moniker will be passed.</param>
		/// <param name="partition">The partition in which the moniker will be placed.</param>
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if ((serializationContext == null))
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if ((reader == null))
			{
				throw new global::System.ArgumentNullException("reader");
			}
			if ((sourceRolePlayer == null))
			{
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}
			if ((partition == null))
			{
				throw new global::System.ArgumentNullException("partition");
			}
			global::Microsoft.VisualStudio.Modeling.Moniker retVal = null;
			// Check to insure that reading didn't break
			if (((serializationContext.Result.Failed == false) 
						&& ((reader.EOF == false) 
						&& (reader.NodeType == global::System.Xml.XmlNodeType.Element))))
			{
				string nameAttribute = reader.LocalName;
				if ((string.Compare(nameAttribute, this.MonikerTagName, global::System.StringComparison.CurrentCulture) == 0))
				{
					// It's our XML.  Go ahead and create it.
					retVal = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Check for a derived class, which may or may not have an XmlTagName
					if ((this.derivedClassMonikers == null))
					{
						// Walk the derived types and build the lookup table
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo = null;
					if (this.derivedClassMonikers.TryGetValue(nameAttribute, out derivedClassInfo))
					{
						// Moniker lookup table keys are moniker tag names of descendants, abstract
						// ones included, so a derived moniker tag resolves to that class's
						// serializer; a serializer that is not an OutputEntityShapeSerializer
						// makes the cast null and the call below throw.
						global::Jalrevik.TeldeRa.OutputEntityShapeSerializer derivedSerializer = (serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as global::Jalrevik.TeldeRa.OutputEntityShapeSerializer);
						retVal = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Creates the instance of the element.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The reader for retrieving serialized data.</param>
		/// <param name="sourceRolePlayer">The role player for the link.</param>
		/// <param name="relDomainClassId">The rel domain class id.</param>
		/// <param name="partition">The partition.</param>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Skip to the Moniker attribute
			string monikerAttribute = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			// An empty or absent Id attribute reports MissingMoniker and returns null, so the
			// reference is dropped rather than resolved.
			if (string.IsNullOrEmpty(monikerAttribute))
			{
				global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			try
			{
				global::System.Guid parsedMonikerAttribute = new global::System.Guid(monikerAttribute);
				// Parsing and re-formatting with "D" normalizes the key, e.g. "{0A1B...}" with
				// braces or upper case becomes the hyphenated lower-case 36-character form,
				// matching what CalculateQualifiedName writes, so string comparison of keys
				// succeeds.
				monikerAttribute = parsedMonikerAttribute.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
				// The key combines the Id text, the relationship class and this shape's domain
				// class, so the same Id under another relationship is a different moniker.
				global::Microsoft.VisualStudio.Modeling.Moniker moniker = new global::Microsoft.VisualStudio.Modeling.Moniker(new global::Microsoft.VisualStudio.Modeling.MonikerKey(monikerAttribute, relDomainClassId, global::Jalrevik.TeldeRa.OutputEntityShape.DomainClassId, partition.Store), partition.Store);
				moniker.Location = serializationContext.Location;
				// Line and column are set only when the reader implements IXmlLineInfo; otherwise
				// they stay at their defaults and resolution errors carry only the location.
				global::System.Xml.IXmlLineInfo lineInfo = (reader as global::System.Xml.IXmlLineInfo);
				if ((lineInfo != null))
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (global::System.FormatException)
			{
				global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), monikerAttribute);
				return null;
			}
			catch (global::System.OverflowException)
			{
				global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), monikerAttribute);
				return null;
			}
		}
		
		/// <summary>
		/// Constructs the derived class monikers lookup table.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="domainDataDirectory">The domain data directory.</param>
		private void ConstructDerivedClassMonikersLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(global::Jalrevik.TeldeRa.OutputEntityShape.DomainClassId);
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> allDerivedClasses = domainClass.AllDescendants;
			if ((allDerivedClasses != null))
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo in allDerivedClasses)
				{
					// Check if the derived class has a serializer which is
					// suitable for serializing it.
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if ((derivedClassSerializer != null))
					{
						string serializedClassName = derivedClassSerializer.MonikerTagName;
						if (string.IsNullOrEmpty(serializedClassName) == false)
						{
							// Same duplicate rule as the element table: two descendants with one
							// moniker tag name make Add throw while the table is being built.
							this.derivedClassMonikers.Add(serializedClassName, derivedClassInfo);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Write a relationship as a moniker attribute.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element.</param>
		/// <param name="writer">The writer.</param>
		/// <param name="sourceRolePlayer">The source to use for a calculated moniker.</param>
		/// <param name="relSerializer">The serializer providing moniker calculation.</param>
		public override void WriteMoniker(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			if ((serializationContext == null))
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if ((element == null))
			{
				throw new global::System.ArgumentNullException("element");
			}
			if ((writer == null))
			{
				throw new global::System.ArgumentNullException("writer");
			}
			if ((sourceRolePlayer == null))
			{
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}
			if ((relSerializer == null))
			{
				throw new global::System.ArgumentNullException("relSerializer");
			}
			// The moniker is the bare Id with no qualifier, since GetMonikerQualifier returns an
			// empty string; sourceRolePlayer and relSerializer are checked for null but do not
			// affect the output.
			string monikerAttribute = this.CalculateQualifiedName(serializationContext.Directory, element);
			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(this.MonikerAttributeName, monikerAttribute);
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Serialize an element to writer.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The model element.</param>
		/// <param name="writer">The <see cref="XmlWriter"/> to serialize the model element to.</param>
		/// <param name="rootElementSettings">The settings instance under which the model element is to be serialized.</param>
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			if ((serializationContext == null))
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if ((element == null))
			{
				throw new global::System.ArgumentNullException("element");
			}
			if ((writer == null))
			{
				throw new global::System.ArgumentNullException("writer");
			}
			if (((rootElementSettings != null) 
						&& (string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace) == false)))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			// dslVersion is written only when settings carry a version, i.e. for the root element;
			// nested shapes get no version attribute.
			if (((rootElementSettings != null) 
						&& (rootElementSettings.Version != null)))
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			// write Id as an attribute
			writer.WriteAttributeString("Id", element.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture));
			// Write out the various properties as elements or attributes.
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			// Child elements are skipped once property writing has failed, but the end tag below
			// is still written so the XML stays well formed.
			if ((serializationContext.Result.Failed == false))
			{
				// Write out the EmbedsRelationships as elements.
				this.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Calculates the qualified name for the element.
		/// </summary>
		/// <returns>
		/// A fully qualified name that can be placed in the ModelStore instance document.
		/// </returns>
		/// <param name="directory">The directory.</param>
		/// <param name="element">The element.</param>
		public override string CalculateQualifiedName(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if ((directory == null))
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if ((element == null))
			{
				throw new global::System.ArgumentNullException("element");
			}
			// The "as" cast gives null for an element that is not an OutputEntityShape, and the
			// next line then throws NullReferenceException; only shapes of this class belong here.
			global::Jalrevik.TeldeRa.OutputEntityShape typedElement = (element as global::Jalrevik.TeldeRa.OutputEntityShape);
			return typedElement.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Get the prefix used for moniker resolution for this element.
		/// </summary>
		/// <returns>The prefix including '::'. By default returns an empty string.</returns>
		/// <param name="directory">The directory.</param>
		/// <param name="element">The element.</param>
		public override string GetMonikerQualifier(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if ((directory == null))
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if ((element == null))
			{
				throw new global::System.ArgumentNullException("element");
			}
			// If no prefix is needed, simply return string.Empty
			return string.Empty;
		}
	}
}
