namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// A custom serializer for the End Terminate shape.
	/// </summary>
	public class EndTerminateSerializer : EndEventSerializer
	{
		/// <summary>
		/// The hash map of derived class serializers.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		/// <summary>
		/// The hash map of derived class monikers.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Initializes a new instance of the EndTerminateSerializer class.
		/// </summary>
		public EndTerminateSerializer()
		{
		}

		/// <summary>
		/// Gets the Xml tag name for an end of this type.
		/// </summary>
		/// <value>The xml tag name for an end of this type.</value>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "endTerminate";
			}
		}

		/// <summary>
		/// Gets the name of the Moniker element for an end of this type.
		/// </summary>
		/// <value>The name of the element.</value>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "endTerminateMoniker";
			}
		}

		/// <summary>
		/// Gets the name of the Moniker attribute for an end.
		/// </summary>
		/// <value>The name of the attribute.</value>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "Id";
			}
		}

		#region Read Methods

		/// <summary>
		/// Initializes the specified element from the specified XML data.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to be intialized.</param>
		/// <param name="reader">The XML reader from which data is read.</param>
		/// <exception cref="System.ArgumentNullException">If serializationContext is null.</exception>
		/// <exception cref="System.ArgumentNullException">If element is null.</exception>
		/// <exception cref="System.ArgumentNullException">If reader is null.</exception>
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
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

			// Read in properties and elements one after another until we reach the end tag
			// of this element.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// An empty element such as <endTerminate Id="..."/> has no children, so only its
			// attributes are read. Both paths reach the final Skip, which moves the reader past
			// this element.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// Advance read pointer to the next element
				Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

				// ReadElements consumes the child elements it recognises. The loop ends on the
				// closing tag, at end of file, or once a failure is recorded.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					this.ReadElements(serializationContext, element, reader);

					// If the reader is still on an element after ReadElements, that child was not
					// recognised. It is reported as a warning and skipped, so one unknown child
					// does not stop the rest of the element from loading.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						// Unknown element, report warning.
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						// Skip to the end of this element.
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}

			// Advance read pointer to the next element.
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Creates an instance of an element given serialized Xml data.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The XML reader from which data is read during instance creation.</param>
		/// <param name="partition">The partition to be used to create an instance.</param>
		/// <returns>An instance of an element.</returns>
		/// <exception cref="System.ArgumentNullException">If serializationContext is null.</exception>
		/// <exception cref="System.ArgumentNullException">If partition is null.</exception>
		/// <exception cref="System.ArgumentNullException">If reader is null.</exception>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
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
				throw new System.ArgumentNullException("partition");
			}

			Microsoft.VisualStudio.Modeling.ModelElement element = null;

			// A null return means "not an element of this type". This happens when loading has
			// already failed, the reader is at end of file, or the current node is not a start
			// element.
			if (!(serializationContext.Result.Failed || reader.EOF || reader.NodeType != System.Xml.XmlNodeType.Element))
			{
				string name = reader.LocalName;

				// Check if it's the first element
				if (string.Compare(name, this.XmlTagName, System.StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Derived classes
					if (this.derivedClasses == null)
					{
						// The lookup table is built on first use and kept for the life of this
						// serializer instance. Later calls reuse it without walking the class
						// hierarchy again.
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = null;
					// Tag names that are neither this type's tag nor a registered descendant's tag
					// leave element null. The caller can then try another serializer.
					if (this.derivedClasses.TryGetValue(name, out domainClass))
					{
						if (domainClass != null)
						{
							// Found our derived class. We've already read the start element.
							// Call CreateInstanceCore.
							EndTerminateSerializer derivedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as EndTerminateSerializer;
							element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
						}
					}
				}
			}
			return element;
		}

		/// <summary>
		/// Called when an element instance is created.
		/// Allows customized per-polymorphism creation of elements based on their XML tag's start element.
		/// This allows users to customize initialization of an element's properties.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The reader used during instance creation.</param>
		/// <param name="partition">The partition where elements are created.</param>
		/// <returns>The element created.</returns>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The Id attribute name here matches the one written by Write and
			// MonikerAttributeName. Renaming it on one side only would make saved files load with
			// fresh identifiers.
			string idValue = reader.GetAttribute("Id");

			try
			{
				System.Guid id;
				// A missing or empty Id does not stop loading. A new Guid is generated and a
				// warning is reported, but references written against the old identifier will then
				// not resolve to this element.
				if (string.IsNullOrEmpty(idValue))
				{
					id = System.Guid.NewGuid();
					TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// The Guid constructor accepts the usual textual forms, such as 32 hex digits
					// with or without hyphens, braces or parentheses. Anything else throws, and
					// the exception is caught below.
					id = new System.Guid(idValue);
				}

				// The identifier is assigned at creation time, so the element keeps the identity
				// from the file rather than getting a new one from the store.
				return new EndTerminate(partition, new Microsoft.VisualStudio.Modeling.PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, id));
			}
			catch (System.ArgumentNullException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idValue);
			}
			catch (System.FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idValue);
			}
			catch (System.OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idValue);
			}

			return null;
		}

		/// <summary>
		/// Construct a Xml tag name => Domain class in the cross product of element derivations.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="domainDataDirectory">The domain data lookup table.</param>
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// This comparer is the same culture-aware, case-sensitive comparison used against
			// XmlTagName in TryCreateInstance, so lookups behave like the direct tag check.
			this.derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo self = domainDataDirectory.GetDomainClass(EndTerminate.DomainClassId);
			// AllDescendants covers every level below this class, not just direct subclasses, so
			// one table serves the whole hierarchy.
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses = self.AllDescendants;

			if (derivedClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derived in derivedClasses)
				{
					System.Type implementationType = derived.ImplementationClass;

					// Dont add abstract types
					if (implementationType.IsAbstract == false)
					{
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derived.Id);
						// Descendants without a registered serializer, or with an empty tag name,
						// get no entry, so their tags fall through as unrecognised.
						if (!(derivedSerializer == null))
						{
							string derivedXmlTagName = derivedSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(derivedXmlTagName))
							{
								// Dictionary.Add throws if two descendants declare the same tag
								// name. Each descendant's XmlTagName must therefore be unique
								// within this hierarchy.
								this.derivedClasses.Add(derivedXmlTagName, derived);
							}
						}
					}
				}
			}
		}

		#endregion // Read Methods

		#region Write Methods

		/// <summary>
		/// Creates a moniker for an end Instance of this type and adds it to the supplied element
		/// mkElement.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The XML reader from which moniker data is read.</param>
		/// <param name="sourceRolePlayer">The owner of this element.</param>
		/// <param name="relDomainClassId">The relationship which defines the association between sourceRolePlayer and the end element instance.</param>
		/// <param name="partition">The partition to be used to create a moniker.</param>
		/// <returns>An instance of a moniker containing information about the end instance.</returns>
		/// <exception cref="System.ArgumentNullException">If serializationContext is null.</exception>
		/// <exception cref="System.ArgumentNullException">If reader is null.</exception>
		/// <exception cref="System.ArgumentNullException">If sourceRolePlayer is null.</exception>
		/// <exception cref="System.ArgumentNullException">If partition is null.</exception>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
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
			Microsoft.VisualStudio.Modeling.Moniker moniker = null;

			// Like TryCreateInstance, this returns null unless the reader is on a start element
			// and loading has not failed, which lets the caller try other serializers.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string name = reader.LocalName;

				// Check if it's our moniker.
				if (string.Compare(name, this.MonikerTagName, System.StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Derived classes
					if (this.derivedClassMonikers == null)
					{
						// This table is built lazily and cached, in the same way as the element
						// tag table.
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = null;
					if (this.derivedClassMonikers.TryGetValue(name, out domainClass))
					{
						if (domainClass != null)
						{
							// Found our derived class. We've already read the start element.
							// Call CreateInstanceCore.
							EndTerminateSerializer derivedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as EndTerminateSerializer;
							moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Called when a moniker instance is created.
		/// Allows customized per-polymorphism creation of cross-file relationships.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The reader used during instance creation.</param>
		/// <param name="sourceRolePlayer">The owner of the element.</param>
		/// <param name="relDomainClassId">The relationship domain class between the end element and source owner.</param>
		/// <param name="partition">The partition where elements are created.</param>
		/// <returns>The moniker created.</returns>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The attribute value is unescaped before parsing. A missing attribute and an empty
			// one are treated the same way.
			string idValue = Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));

			// With no identifier there is nothing to resolve, so a MissingMoniker error is
			// reported and null returned.
			if (string.IsNullOrEmpty(idValue))
			{
				TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			try
			{
				System.Guid id = new System.Guid(idValue);
				// The parsed Guid is rewritten in "D" form so the key matches
				// CalculateQualifiedName output whatever form the file used. For example,
				// "00112233445566778899AABBCCDDEEFF" becomes
				// "00112233-4455-6677-8899-aabbccddeeff".
				idValue = id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
				// The moniker records only the key, the relationship and the target class. The
				// element it names is looked up later by that key in the store, so a key with no
				// matching element is not detected here.
				Microsoft.VisualStudio.Modeling.Moniker moniker = new Microsoft.VisualStudio.Modeling.Moniker(new Microsoft.VisualStudio.Modeling.MonikerKey(idValue, relDomainClassId, EndTerminate.DomainClassId, partition.Store), partition.Store);

				// Update the moniker with xmlserializer location information.
				moniker.Location = serializationContext.Location;
				// Line and column are set only when the reader tracks positions, so later
				// resolution errors can point to the spot in the file.
				System.Xml.IXmlLineInfo xmlLineInfo = reader as System.Xml.IXmlLineInfo;
				if (null != xmlLineInfo)
				{
					moniker.Line = xmlLineInfo.LineNumber;
					moniker.Column = xmlLineInfo.LinePosition;
				}

				return moniker;
			}
			catch( System.FormatException )
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), idValue);
				return null;
			}
			catch( System.OverflowException )
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), idValue);
				return null;
			}
		}

		/// <summary>
		/// Construct a Xml tag name => Domain class in the cross product of element derivations for monikers.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="domainDataDirectory">The domain data lookup table.</param>
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo self = domainDataDirectory.GetDomainClass(EndTerminate.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses = self.AllDescendants;

			// Unlike the element table, this one also includes abstract descendants, keyed by
			// their MonikerTagName. Duplicate moniker tag names make Add throw.
			if (derivedClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derived in derivedClasses)
				{
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derived.Id);
					if (!(derivedSerializer == null))
					{
						string derivedXmlTagName = derivedSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedXmlTagName))
						{
							this.derivedClassMonikers.Add(derivedXmlTagName, derived);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes a moniker for an end instance of this type.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The end element instance.</param>
		/// <param name="writer">The XML writer into which ouput is written.</param>
		/// <param name="sourceRolePlayer">The owner of the element.</param>
		/// <param name="relSerializer">The relationship serializer between the end element instance and the source owner.</param>
		/// <exception cref="System.ArgumentNullException">If serializationContext is null.</exception>
		/// <exception cref="System.ArgumentNullException">If element is null.</exception>
		/// <exception cref="System.ArgumentNullException">If writer is null.</exception>
		/// <exception cref="System.ArgumentNullException">If sourceRolePlayer is null.</exception>
		/// <exception cref="System.ArgumentNullException">If relSerializer is null.</exception>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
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
			if (sourceRolePlayer == null)
			{
				throw new System.ArgumentNullException("sourceRolePlayer");
			}
			if (relSerializer == null)
			{
				throw new System.ArgumentNullException("relSerializer");
			}

			// The key written here is the element's Id in "D" form. That is exactly the form
			// CreateMonikerInstance rebuilds when reading, so saved references resolve on load.
			string elementKey = this.CalculateQualifiedName(serializationContext.Directory, element);
			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(this.MonikerAttributeName, elementKey);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes an element to XML output.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The end element instance to be serialized.</param>
		/// <param name="writer">The XML writer into which ouput is written.</param>
		/// <param name="rootElementSettings">The root element's serialization settings.</param>
		/// <exception cref="System.ArgumentNullException">If serializationContext is null.</exception>
		/// <exception cref="System.ArgumentNullException">If element is null.</exception>
		/// <exception cref="System.ArgumentNullException">If writer is null.</exception>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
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

			// If rootElementSettings is set to null, this is a secondary root element.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			// Write dslVersion to indicate the DSL version this file was generated
			// with to perform version checking during loading.
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				// Write out the full version, not Major.Minor
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// Write the member attributes
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Write the member elements
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();
		}

		/// <summary>
		/// Calculate the fully qualified name (including file locations) for this end element instance.
		/// </summary>
		/// <param name="directory">The directory lookup.</param>
		/// <param name="element">The end element instance for which we must calculate a name.</param>
		/// <returns>The fully qualified name (including file locations) for this end element instance.</returns>
		/// <exception cref="System.ArgumentNullException">If directory is null.</exception>
		/// <exception cref="System.ArgumentNullException">If element is null.</exception>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}

			// The element is expected to be an EndTerminate. The text returned is the bare
			// identifier with no file location in it.
			EndTerminate instance = element as EndTerminate;
			return instance.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Gets a moniker qualifier.
		/// </summary>
		/// <param name="directory">The directory lookup.</param>
		/// <param name="element">The end element instance for which we must get a moniker qualifier.</param>
		/// <returns>An empty string.</returns>
		/// <exception cref="System.ArgumentNullException">If directory is null.</exception>
		/// <exception cref="System.ArgumentNullException">If element is null.</exception>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			// An empty qualifier means the moniker carries nothing beyond the identifier key.
			return string.Empty;
		}

		#endregion // Write Methods
	}

	/// <summary>
	/// A custom serializer for the AND Condition shape.
	/// </summary>
	public class ConditionANDSerializer : ConditionsSerializer
	{
		/// <summary>
		/// The hash map of derived class serializers.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		/// <summary>
		/// The hash map of derived class monikers.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Initializes a new instance of the ConditionANDSerializer class.
		/// </summary>
		public ConditionANDSerializer()
		{
		}

		/// <summary>
		/// Gets the Xml tag name for an end of this type.
		/// </summary>
		/// <value>The xml tag name for an end of this type.</value>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "conditionAND";
			}
		}

		/// <summary>
		/// Gets the name of the Moniker element for an end of this type.
		/// </summary>
		/// <value>The name of the element.</value>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "conditionANDMoniker";
			}
		}

		/// <summary>
		/// Gets the name of the Moniker attribute for an end.
		/// </summary>
		/// <value>The name of the attribute.</value>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "Id";
			}
		}

		#region Read Methods

		/// <summary>
		/// Initializes the specified element from the specified XML data.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to be intialized.</param>
		/// <param name="reader">The XML reader from which data is read.</param>
		/// <exception cref="System.ArgumentNullException">If serializationContext is null.</exception>
		/// <exception cref="System.ArgumentNullException">If element is null.</exception>
		/// <exception cref="System.ArgumentNullException">If reader is null.</exception>
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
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

			// Read in properties and elements one after another until we reach the end tag
			// of this element.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// The AND condition is read the same way as the end event. An empty element reads only
			// attributes, and the final Skip always moves past the element.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// Advance read pointer to the next element
				Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

				// Known children are consumed by ReadElements. The loop stops on the closing tag,
				// at end of file, or after a failure.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					this.ReadElements(serializationContext, element, reader);

					// Unknown children are reported as warnings and skipped, so loading continues
					// with the next sibling.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						// Unknown element, report warning.
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						// Skip to the end of this element.
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}

			// Advance read pointer to the next element.
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Creates an instance of an element given serialized Xml data.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The XML reader from which data is read during instance creation.</param>
		/// <param name="partition">The partition to be used to create an instance.</param>
		/// <returns>An instance of an element.</returns>
		/// <exception cref="System.ArgumentNullException">If serializationContext is null.</exception>
		/// <exception cref="System.ArgumentNullException">If partition is null.</exception>
		/// <exception cref="System.ArgumentNullException">If reader is null.</exception>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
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
				throw new System.ArgumentNullException("partition");
			}

			Microsoft.VisualStudio.Modeling.ModelElement element = null;

			// Null means this serializer does not handle the current node, whether because of an
			// earlier failure, end of file, or a non-element node.
			if (!(serializationContext.Result.Failed || reader.EOF || reader.NodeType != System.Xml.XmlNodeType.Element))
			{
				string name = reader.LocalName;

				// Check if it's the first element
				if (string.Compare(name, this.XmlTagName, System.StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Derived classes
					if (this.derivedClasses == null)
					{
						// The descendant tag table is built once, on first use, and cached on this
						// instance.
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = null;
					if (this.derivedClasses.TryGetValue(name, out domainClass))
					{
						if (domainClass != null)
						{
							// Found our derived class. We've already read the start element.
							// Call CreateInstanceCore.
							ConditionANDSerializer derivedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConditionANDSerializer;
							element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
						}
					}
				}
			}
			return element;
		}

		/// <summary>
		/// Called when an element instance is created.
		/// Allows customized per-polymorphism creation of elements based on their XML tag's start element.
		/// This allows users to customize initialization of an element's properties.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The reader used during instance creation.</param>
		/// <param name="partition">The partition where elements are created.</param>
		/// <returns>The element created.</returns>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// "Id" must match the attribute written by Write and the MonikerAttributeName value,
			// or identities are lost on reload.
			string idValue = reader.GetAttribute("Id");

			try
			{
				System.Guid id;
				// A missing Id gives the element a new Guid and a warning. References saved
				// against the original identifier will not find it.
				if (string.IsNullOrEmpty(idValue))
				{
					id = System.Guid.NewGuid();
					TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// Text that is not a valid Guid throws, and the exception is handled by the
					// catch blocks below.
					id = new System.Guid(idValue);
				}

				return new ConditionAND(partition, new Microsoft.VisualStudio.Modeling.PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, id));
			}
			catch (System.ArgumentNullException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idValue);
			}
			catch (System.FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idValue);
			}
			catch (System.OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idValue);
			}

			return null;
		}

		/// <summary>
		/// Construct a Xml tag name => Domain class in the cross product of element derivations.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="domainDataDirectory">The domain data lookup table.</param>
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Lookups use the same comparison as the direct tag check in TryCreateInstance.
			this.derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo self = domainDataDirectory.GetDomainClass(ConditionAND.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses = self.AllDescendants;

			if (derivedClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derived in derivedClasses)
				{
					System.Type implementationType = derived.ImplementationClass;

					// Dont add abstract types
					if (implementationType.IsAbstract == false)
					{
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derived.Id);
						if (!(derivedSerializer == null))
						{
							string derivedXmlTagName = derivedSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(derivedXmlTagName))
							{
								// Add throws on duplicate tag names among the descendants, so each
								// must be unique.
								this.derivedClasses.Add(derivedXmlTagName, derived);
							}
						}
					}
				}
			}
		}

		#endregion // Read Methods

		#region Write Methods

		/// <summary>
		/// Creates a moniker for an end Instance of this type and adds it to the supplied element
		/// mkElement.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The XML reader from which moniker data is read.</param>
		/// <param name="sourceRolePlayer">The owner of this element.</param>
		/// <param name="relDomainClassId">The relationship which defines the association between sourceRolePlayer and the end element instance.</param>
		/// <param name="partition">The partition to be used to create a moniker.</param>
		/// <returns>An instance of a moniker containing information about the end instance.</returns>
		/// <exception cref="System.ArgumentNullException">If serializationContext is null.</exception>
		/// <exception cref="System.ArgumentNullException">If reader is null.</exception>
		/// <exception cref="System.ArgumentNullException">If sourceRolePlayer is null.</exception>
		/// <exception cref="System.ArgumentNullException">If partition is null.</exception>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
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
			Microsoft.VisualStudio.Modeling.Moniker moniker = null;

			// Null is returned unless the reader is on a start element and loading has not failed.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string name = reader.LocalName;

				// Check if it's our moniker.
				if (string.Compare(name, this.MonikerTagName, System.StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Derived classes
					if (this.derivedClassMonikers == null)
					{
						// The moniker tag table is built once and cached.
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = null;
					if (this.derivedClassMonikers.TryGetValue(name, out domainClass))
					{
						if (domainClass != null)
						{
							// Found our derived class. We've already read the start element.
							// Call CreateInstanceCore.
							ConditionANDSerializer derivedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConditionANDSerializer;
							moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Called when a moniker instance is created.
		/// Allows customized per-polymorphism creation of cross-file relationships.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The reader used during instance creation.</param>
		/// <param name="sourceRolePlayer">The owner of the element.</param>
		/// <param name="relDomainClassId">The relationship domain class between the end element and source owner.</param>
		/// <param name="partition">The partition where elements are created.</param>
		/// <returns>The moniker created.</returns>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			string idValue = Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));

			// A missing or empty identifier is reported as a missing moniker and yields null.
			if (string.IsNullOrEmpty(idValue))
			{
				TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			try
			{
				System.Guid id = new System.Guid(idValue);
				// The identifier is normalised to "D" form, matching what CalculateQualifiedName
				// writes. For example, "{00112233-4455-6677-8899-AABBCCDDEEFF}" becomes
				// "00112233-4455-6677-8899-aabbccddeeff".
				idValue = id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
				// The moniker holds only the key. The referenced element is found later by key,
				// and only in this partition's store.
				Microsoft.VisualStudio.Modeling.Moniker moniker = new Microsoft.VisualStudio.Modeling.Moniker(new Microsoft.VisualStudio.Modeling.MonikerKey(idValue, relDomainClassId, ConditionAND.DomainClassId, partition.Store), partition.Store);

				// Update the moniker with xmlserializer location information.
				moniker.Location = serializationContext.Location;
				// Position information is added only when the reader supports line tracking.
				System.Xml.IXmlLineInfo xmlLineInfo = reader as System.Xml.IXmlLineInfo;
				if (null != xmlLineInfo)
				{
					moniker.Line = xmlLineInfo.LineNumber;
					moniker.Column = xmlLineInfo.LinePosition;
				}

				return moniker;
			}
			catch( System.FormatException )
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), idValue);
				return null;
			}
			catch( System.OverflowException )
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), idValue);
				return null;
			}
		}

		/// <summary>
		/// Construct a Xml tag name => Domain class in the cross product of element derivations for monikers.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="domainDataDirectory">The domain data lookup table.</param>
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo self = domainDataDirectory.GetDomainClass(ConditionAND.DomainClassId);
			// Every descendant level is included, abstract ones too, keyed by moniker tag name.
			// Duplicate names make Add throw.
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses = self.AllDescendants;

			if (derivedClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derived in derivedClasses)
				{
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derived.Id);
					if (!(derivedSerializer == null))
					{
						string derivedXmlTagName = derivedSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedXmlTagName))
						{
							this.derivedClassMonikers.Add(derivedXmlTagName, derived);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes a moniker for an end instance of this type.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The end element instance.</param>
		/// <param name="writer">The XML writer into which ouput is written.</param>
		/// <param name="sourceRolePlayer">The owner of the element.</param>
		/// <param name="relSerializer">The relationship serializer between the end element instance and the source owner.</param>
		/// <exception cref="System.ArgumentNullException">If serializationContext is null.</exception>
		/// <exception cref="System.ArgumentNullException">If element is null.</exception>
		/// <exception cref="System.ArgumentNullException">If writer is null.</exception>
		/// <exception cref="System.ArgumentNullException">If sourceRolePlayer is null.</exception>
		/// <exception cref="System.ArgumentNullException">If relSerializer is null.</exception>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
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
			if (sourceRolePlayer == null)
			{
				throw new System.ArgumentNullException("sourceRolePlayer");
			}
			if (relSerializer == null)
			{
				throw new System.ArgumentNullException("relSerializer");
			}

			// The written key is the bare Id in "D" form, which the read side parses back into the
			// same moniker key.
			string elementKey = this.CalculateQualifiedName(serializationContext.Directory, element);
			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(this.MonikerAttributeName, elementKey);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes an element to XML output.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The end element instance to be serialized.</param>
		/// <param name="writer">The XML writer into which ouput is written.</param>
		/// <param name="rootElementSettings">The root element's serialization settings.</param>
		/// <exception cref="System.ArgumentNullException">If serializationContext is null.</exception>
		/// <exception cref="System.ArgumentNullException">If element is null.</exception>
		/// <exception cref="System.ArgumentNullException">If writer is null.</exception>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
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

			// If rootElementSettings is set to null, this is a secondary root element.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			// Write dslVersion to indicate the DSL version this file was generated
			// with to perform version checking during loading.
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				// Write out the full version, not Major.Minor
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// Write the member attributes
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Write the member elements
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();
		}

		/// <summary>
		/// Calculate the fully qualified name (including file locations) for this end element instance.
		/// </summary>
		/// <param name="directory">The directory lookup.</param>
		/// <param name="element">The end element instance for which we must calculate a name.</param>
		/// <returns>The fully qualified name (including file locations) for this end element instance.</returns>
		/// <exception cref="System.ArgumentNullException">If directory is null.</exception>
		/// <exception cref="System.ArgumentNullException">If element is null.</exception>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}

			// The element is expected to be a ConditionAND. Its identifier alone forms the
			// reference key.
			ConditionAND instance = element as ConditionAND;
			return instance.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Gets a moniker qualifier.
		/// </summary>
		/// <param name="directory">The directory lookup.</param>
		/// <param name="element">The end element instance for which we must get a moniker qualifier.</param>
		/// <returns>An empty string.</returns>
		/// <exception cref="System.ArgumentNullException">If directory is null.</exception>
		/// <exception cref="System.ArgumentNullException">If element is null.</exception>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			// The empty qualifier leaves the reference as the identifier alone.
			return string.Empty;
		}

		#endregion // Write Methods
	}
}
