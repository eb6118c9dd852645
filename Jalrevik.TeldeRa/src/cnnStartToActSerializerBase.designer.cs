namespace Jalrevik.TeldeRa
{
	public abstract class cnnStartToActSerializerBase : global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShapeSerializer
	{
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		protected cnnStartToActSerializerBase()
		{
		}
		/// <summary>
		/// Gets the XML serialization tag for domain class cnnStartToAct.
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return @"cnnStartToAct"; }
		}
		/// <summary>
		/// Gets the XML serialization tag for moniker of domain class cnnStartToAct.
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return string.Empty; }
		}
		/// <summary>
		/// Gets the XML serialization attribute name for Moniker of domain class cnnStartToAct.
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return string.Empty; }
		}
		#region Read support
		/// <summary>
		/// Reads an instance of the domain class <see cref="global::Jalrevik.TeldeRa.cnnStartToAct"/>.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">An instance of <see cref="global::Jalrevik.TeldeRa.cnnStartToAct"/> to populate with the information in the reader.</param>
        /// <param name="reader">An <see cref="global::System.Xml.XmlReader"/> positioned at the element to read.</param>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					while (
						!serializationContext.Result.Failed &&
                        !reader.EOF &&
                        reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						base.ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
						{
							global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}
		/// <summary>
		/// Reads properties for <see cref="global::Jalrevik.TeldeRa.cnnStartToAct" /> from attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">An instance of <see cref="global::Jalrevik.TeldeRa.cnnStartToAct" /> to populate with the information in the reader.</param>
		/// <param name="reader">An <see cref="global::System.Xml.XmlReader" /> positioned at the element to read.</param>
		protected override void ReadPropertiesFromAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
            global::Jalrevik.TeldeRa.cnnStartToAct instanceOfcnnStartToAct = element as global::Jalrevik.TeldeRa.cnnStartToAct;
			if (!serializationContext.Result.Failed)
			{
				string value = reader.GetAttribute(@"color");
				if (value != null)
				{
					global::System.Drawing.Color valueOfcolor;
					if (global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(value), out valueOfcolor))
					{
						instanceOfcnnStartToAct.Color = (global::System.Drawing.Color)valueOfcolor;
					}
					else
					{
						global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"color", typeof(global::System.Drawing.Color), value);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string value = reader.GetAttribute(@"dashStyle");
				if (value != null)
				{
					global::System.Drawing.Drawing2D.DashStyle valueOfdashStyle;
					if (global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(value), out valueOfdashStyle))
					{
						instanceOfcnnStartToAct.DashStyle = (global::System.Drawing.Drawing2D.DashStyle)valueOfdashStyle;
					}
					else
					{
						global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"dashStyle", typeof(global::System.Drawing.Drawing2D.DashStyle), value);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string value = reader.GetAttribute(@"thickness");
				if (value != null)
				{
					float valueOfthickness;
					if (global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(value), out valueOfthickness))
					{
						instanceOfcnnStartToAct.Thickness = (float)valueOfthickness;
					}
					else
					{
						global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"thickness", typeof(float), value);
					}
				}
			}
		}
		/// <summary>
		/// Attempts to create an instance of the domain class <see cref="global::Jalrevik.TeldeRa.cnnStartToAct" /> subclasses.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">An <see cref="global::System.Xml.XmlReader" /> positioned at the element to read.</param>
		/// <param name="partition">The <see cref="global::Microsoft.VisualStudio.Modeling.Partition" /> in which the new instance will reside.</param>
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			if (partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}
			global::Microsoft.VisualStudio.Modeling.ModelElement typeInstance = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string typeName = reader.LocalName;

				if (global::System.String.Compare(typeName, this.XmlTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					typeInstance = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Construct derived classes list if not already created.
					if (this.derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					// Get domain class info for type indicated by tag.
					if (derivedClasses.TryGetValue(typeName, out derivedClass) && derivedClass != null)
					{
						// Get XML serializers for the derived class
						global::Jalrevik.TeldeRa.cnnStartToActSerializerBase derivedClassSerializer = serializationContext.Directory.GetSerializer(((global::Microsoft.VisualStudio.Modeling.DomainObjectInfo)(derivedClass)).Id) as global::Jalrevik.TeldeRa.cnnStartToActSerializerBase;
						// Create an instance of the derived class using the XML serializer for the derived class
						typeInstance = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}

			}
			return typeInstance;
		}

		/// <summary>
		/// Creates an instance of the domain class <see cref="global::Jalrevik.TeldeRa.cnnStartToAct" />.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">An <see cref="global::System.Xml.XmlReader" /> positioned at the element to read.</param>
		/// <param name="partition">The <see cref="global::Microsoft.VisualStudio.Modeling.Partition" /> in which the new instance will reside.</param>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			return new global::Jalrevik.TeldeRa.cnnStartToAct(partition);
		}
		private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			this.derivedClasses = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo type = domainDataDirectory.GetDomainClass(global::Jalrevik.TeldeRa.cnnStartToAct.DomainClassId);
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> descendants = type.AllDescendants;
			if (descendants != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in descendants)
				{
					global::System.Type realization = derivedClass.ImplementationClass;
					if (!realization.IsAbstract)
					{
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(((global::Microsoft.VisualStudio.Modeling.DomainObjectInfo)(derivedClass)).Id);
						if (derivedClassSerializer != null)
						{
							string derivedXmlTagName = derivedClassSerializer.XmlTagName;
							if (!global::System.String.IsNullOrEmpty(derivedXmlTagName))
							{
								derivedClasses.Add(derivedXmlTagName, derivedClass);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Attempts to create an instance of the moniker existing in a serialized document of moniker type.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">An <see cref="global::System.Xml.XmlReader" /> positioned at the element to read.</param>
		/// <param name="sourceRolePlayer">The source role player for the new instance.</param>
		/// <param name="relDomainClassId">The domain relationship class id for the role being assigned.</param>
		/// <param name="partition">The partition to create the instance in.</param>
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			if (sourceRolePlayer == null)
			{
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}
			if (partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}
			global::Microsoft.VisualStudio.Modeling.Moniker moniker = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string monikerXmlTag = reader.LocalName;

				if (global::System.String.Compare(monikerXmlTag, this.MonikerTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Construct derived monikers list if not already created.
					if (this.derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedMonikerClass = null;
					// Get domain class info for moniker indicated by tag.
					if (derivedClassMonikers.TryGetValue(monikerXmlTag, out derivedMonikerClass) && derivedMonikerClass != null)
					{
						// Get XML monikerSerializer for the derived moniker
						global::Jalrevik.TeldeRa.cnnStartToActSerializerBase derivedMonikerSerializer = serializationContext.Directory.GetSerializer(derivedMonikerClass.Id) as global::Jalrevik.TeldeRa.cnnStartToActSerializerBase;
						// Create an instance of the derived moniker using the XML monikerSerializer for the derived class
						moniker = derivedMonikerSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}

			}
			return moniker;
		}
		/// <summary>
		/// Attempts to create an instance of the moniker existing in a serialized document of moniker type.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">An <see cref="global::System.Xml.XmlReader" /> positioned at the element to read.</param>
		/// <param name="sourceRolePlayer">The source role player for the new instance.</param>
		/// <param name="relDomainClassId">The domain relationship class id for the role being assigned.</param>
		/// <param name="partition">The partition to create the instance in.</param>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			throw new global::System.NotSupportedException();
		}
		private void ConstructDerivedClassMonikersLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo type = domainDataDirectory.GetDomainClass(global::Jalrevik.TeldeRa.cnnStartToAct.DomainClassId);
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> descendants = type.AllDescendants;
			if (descendants != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in descendants)
				{
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(((global::Microsoft.VisualStudio.Modeling.DomainObjectInfo)(derivedClass)).Id);
					if (derivedClassSerializer != null)
					{
						string monikerTagName = derivedClassSerializer.MonikerTagName;
						if (!global::System.String.IsNullOrEmpty(monikerTagName))
						{
							this.derivedClassMonikers.Add(monikerTagName, derivedClass);
						}
					}
				}
			}
		}
		#endregion

		#region Write support
		/// <summary>
		/// Writes a moniker that identifies an instance of <see cref="global::Jalrevik.TeldeRa.cnnStartToAct"/>.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">A <see cref="global::Jalrevik.TeldeRa.cnnStartToAct"/> that contains the data to be written.</param>
        /// <param name="writer">An <see cref="global::System.Xml.XmlWriter"/> pointing to a location at which the moniker is to be written.</param>
		/// <param name="sourceRolePlayer">A <see cref="Microsoft.VisualStudio.Modeling.ModelElement" /> which is the source role player for the relationship to write the moniker for.</param>
		/// <param name="relSerializer">An <see cref="global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer"/> which serializes the relationship that should use this moniker as its opposite role player.</param>
		public override void WriteMoniker(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, @"cnnStartToAct");
		}
		/// <summary>
		/// Writes an instance of <see cref="global::Jalrevik.TeldeRa.cnnStartToAct"/>.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">An instance of <see cref="global::Jalrevik.TeldeRa.cnnStartToAct"/> to write.</param>
        /// <param name="writer">An <see cref="global::System.Xml.XmlWriter"/> to write to.</param>
		/// <param name="rootElementSettings">Indicates whether the instance is rooted, and if so the schema and version for the XML serialization.</param>
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new global::System.ArgumentNullException("writer");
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
				writer.WriteAttributeString(@"dslVersion", rootElementSettings.Version.ToString(4));
			}
			WritePropertiesAsAttributes(serializationContext, element, writer);
			if (!serializationContext.Result.Failed)
			{
				base.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		/// <summary>
		/// Write properties as attributes for <see cref="global::Jalrevik.TeldeRa.cnnStartToAct" />.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The instance of <see cref="global::Jalrevik.TeldeRa.cnnStartToAct" /> to write.</param>
        /// <param name="writer">An <see cref="global::System.Xml.XmlWriter" /> to write to.</param>
		protected override void WritePropertiesAsAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			global::Jalrevik.TeldeRa.cnnStartToAct instanceOfcnnStartToAct = element as global::Jalrevik.TeldeRa.cnnStartToAct;
			if (!serializationContext.Result.Failed)
			{
				global::System.Drawing.Color value = (global::System.Drawing.Color)instanceOfcnnStartToAct.Color;
				string serializedValue = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString(serializationContext, value);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString(@"color", serializedValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				global::System.Drawing.Drawing2D.DashStyle value = (global::System.Drawing.Drawing2D.DashStyle)instanceOfcnnStartToAct.DashStyle;
				string serializedValue = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString(serializationContext, value);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString(@"dashStyle", serializedValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				float value = (float)instanceOfcnnStartToAct.Thickness;
				string serializedValue = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString(serializationContext, value);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString(@"thickness", serializedValue);
				}
			}
		}
		#endregion

		#region Utility methods
		/// <summary>
		/// Calculates the fully qualified name associated with this element subject to being ahead or behind other instances in the same partition.
		/// </summary>
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">The element.</param>
		public override string CalculateQualifiedName(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			global::Jalrevik.TeldeRa.cnnStartToAct domainElement = element as global::Jalrevik.TeldeRa.cnnStartToAct;
			global::Microsoft.VisualStudio.Modeling.ModelElement embeddingElement = global::Microsoft.VisualStudio.Modeling.DomainClassInfo.FindEmbeddingElement(domainElement);
			// This element is embedded by another element with an Id attribute, so let that embedding element provide the qualifier
			if (embeddingElement != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = directory.GetSerializer(((global::Microsoft.VisualStudio.Modeling.DomainObjectInfo)(embeddingElement.GetDomainClass())).Id);
				return serializer.CalculateQualifiedName(directory, embeddingElement);
			}
			return string.Empty;
		}
		/// <summary>
		/// Calculates the string value of the moniker attribute for this moniker.
		/// </summary>
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">The element.</param>
		public override string GetMonikerQualifier(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			global::Jalrevik.TeldeRa.cnnStartToAct domainElement = element as global::Jalrevik.TeldeRa.cnnStartToAct;
			global::Microsoft.VisualStudio.Modeling.ModelElement embeddingElement = global::Microsoft.VisualStudio.Modeling.DomainClassInfo.FindEmbeddingElement(domainElement);
			// This element is embedded by another element with an Id attribute, so let that embedding element provide the qualifier
			if (embeddingElement != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = directory.GetSerializer(((global::Microsoft.VisualStudio.Modeling.DomainObjectInfo)(embeddingElement.GetDomainClass())).Id);
				return serializer.GetMonikerQualifier(directory, embeddingElement);
			}
			return string.Empty;
		}
		#endregion

	}
}
