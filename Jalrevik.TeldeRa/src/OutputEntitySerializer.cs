namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Serializer for DomainClass OutputEntity.
	/// </summary>
	public class OutputEntitySerializer : DesignerBPMNElementSerializer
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
		/// Initializes a new instance of the OutputEntitySerializer class.
		/// </summary>
		public OutputEntitySerializer()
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
				return "outputEntity";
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
				return "outputEntityMoniker";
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

			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					this.ReadElements(serializationContext, element, reader);

					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}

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

			if (!(serializationContext.Result.Failed || reader.EOF || reader.NodeType != System.Xml.XmlNodeType.Element))
			{
				string name = reader.LocalName;

				if (string.Compare(name, this.XmlTagName, System.StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					if (this.derivedClasses == null)
					{
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = null;
					if (this.derivedClasses.TryGetValue(name, out domainClass))
					{
						if (domainClass != null)
						{
							OutputEntitySerializer derivedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as OutputEntitySerializer;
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
			string idValue = reader.GetAttribute("Id");

			try
			{
				System.Guid id;
				if (string.IsNullOrEmpty(idValue))
				{
					id = System.Guid.NewGuid();
					TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					id = new System.Guid(idValue);
				}

				return new OutputEntity(partition, new Microsoft.VisualStudio.Modeling.PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, id));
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
			this.derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo self = domainDataDirectory.GetDomainClass(OutputEntity.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses = self.AllDescendants;

			if (derivedClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derived in derivedClasses)
				{
					System.Type implementationType = derived.ImplementationClass;

					if (implementationType.IsAbstract == false)
					{
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derived.Id);
						if (!(derivedSerializer == null))
						{
							string derivedXmlTagName = derivedSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(derivedXmlTagName))
							{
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

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string name = reader.LocalName;

				if (string.Compare(name, this.MonikerTagName, System.StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (this.derivedClassMonikers == null)
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = null;
					if (this.derivedClassMonikers.TryGetValue(name, out domainClass))
					{
						if (domainClass != null)
						{
							OutputEntitySerializer derivedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as OutputEntitySerializer;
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

			if (string.IsNullOrEmpty(idValue))
			{
				TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			try
			{
				System.Guid id = new System.Guid(idValue);
				idValue = id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
				Microsoft.VisualStudio.Modeling.Moniker moniker = new Microsoft.VisualStudio.Modeling.Moniker(new Microsoft.VisualStudio.Modeling.MonikerKey(idValue, relDomainClassId, OutputEntity.DomainClassId, partition.Store), partition.Store);

				moniker.Location = serializationContext.Location;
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
			Microsoft.VisualStudio.Modeling.DomainClassInfo self = domainDataDirectory.GetDomainClass(OutputEntity.DomainClassId);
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

			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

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

			OutputEntity instance = element as OutputEntity;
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
			return string.Empty;
		}

		#endregion // Write Methods
	}
}
