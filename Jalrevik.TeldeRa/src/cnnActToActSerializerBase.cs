namespace Jalrevik.TeldeRa
{
	using System;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;

	/// <summary>
	/// Provides methods to read and write POCO for cnnActToAct.
	/// </summary>
	[CLSCompliant(false)]
	public abstract class cnnActToActSerializerBase : BinaryLinkShapeSerializer
	{
		#region Constructors.

		/// <summary>
		/// Creates an instance of the serializer class.
		/// </summary>
		protected cnnActToActSerializerBase()
		{
		}

		#endregion

		#region Top level properties.

		/// <summary>
		/// Indicates the XML tag name of the XML element used to persist this class.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "cnnActToAct"; }
		}

		/// <summary>
		/// Indicates the XML tag name of what's stored in a moniker version of this class.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Indicates the XML attribute name to use to store the moniker in the XML stream.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return string.Empty; }
		}
		
		#endregion
		
		#region Read methods for the top level XML.
		
		/// <summary>
		/// Inflates the instance of cnnActToAct to the state it was persisted.
		/// </summary>
		/// <param name="serializationContext">Serialization context for diagnostic purpose.</param>
		/// <param name="element">Instance of cnnActToAct to inflate.</param>
		/// <param name="reader">XmlReader to read the state of instance from.</param>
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

			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// An empty element has no children and no end tag, so descending into it would step
			// past this connector into the next node.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);

				// Ends at the first non-element node, which is the parent's end tag once all
				// children are consumed, and stops at once after any reported failure.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					this.ReadElements(serializationContext, element, reader);
					// ReadElements returns when it meets a tag it does not handle; reporting and
					// skipping that tag lets the loop go on with the remaining children instead of
					// ending at the first unknown one.
					if (!serializationContext.Result.Failed &&
						!reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}

			// Consumes the rest of this element, including its end tag, so the caller's reader
			// sits on the next sibling whether or not the body was read or reading failed.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads properties from the XML element's attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context for diagnostic purpose.</param>
		/// <param name="element">Instance of cnnActToAct to inflate.</param>
		/// <param name="reader">XML reader to read the state of cnnActToAct from.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// The base link-shape attributes are read first, so a failure there keeps the
			// connector's own properties from being applied.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Every attribute branch below dereferences this cast without a null check, so the
			// element passed in is expected to be a cnnActToAct.
			cnnActToAct cnnActToActInstance = element as cnnActToAct;
			// Each attribute is read only while no earlier step has failed, so one failure stops
			// the later properties from being applied.
			if (!serializationContext.Result.Failed)
			{
				String propValue = reader.GetAttribute("color");
				// A missing attribute leaves the property at whatever value the new instance
				// already holds; it is not reset.
				if (propValue != null)
				{
					System.Drawing.Color convertedValue;
					// The text is unescaped before parsing because the writer stores the converted
					// string through XmlWriter; an unparsable value is reported and skipped, and
					// reading goes on.
					if (SerializationUtilities.TryGetValue<System.Drawing.Color>(SerializationUtilities.UnescapeXmlString(propValue), out convertedValue))
					{
						cnnActToActInstance.Color = convertedValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "color", typeof(System.Drawing.Color), propValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				String propValue = reader.GetAttribute("dashStyle");
				if (propValue != null)
				{
					System.Drawing.Drawing2D.DashStyle convertedValue;
					if (SerializationUtilities.TryGetValue<System.Drawing.Drawing2D.DashStyle>(SerializationUtilities.UnescapeXmlString(propValue), out convertedValue))
					{
						cnnActToActInstance.DashStyle = convertedValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "dashStyle", typeof(System.Drawing.Drawing2D.DashStyle), propValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				String propValue = reader.GetAttribute("thickness");
				if (propValue != null)
				{
					float convertedValue;
					if (SerializationUtilities.TryGetValue<float>(SerializationUtilities.UnescapeXmlString(propValue), out convertedValue))
					{
						cnnActToActInstance.Thickness = convertedValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "thickness", typeof(System.Single), propValue);
					}
				}
			}
		}
		#endregion

		#region Read methods to create embedded instances.

		/// <summary>
		/// Tries to create an instance of cnnActToAct from XML.
		/// </summary>
		/// <param name="serializationContext">Serialization context for diagnostic purpose.</param>
		/// <param name="reader">XML reader to read from.</param>
		/// <param name="partition">Partition to create element in.</param>
		/// <returns>The model element instantiated from XML or null.</returns>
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

			ModelElement result = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;

				// The tag comparison is case-sensitive and culture-based, so "CnnActToAct" does
				// not match and falls through to the derived-class lookup.
				if (0 == string.Compare(elementName, this.XmlTagName, StringComparison.CurrentCulture))
				{
					// The correct tag name was discovered, so use this serializer to read it.
					result = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The lookup table is built lazily on first use and kept for the life of this
					// serializer, so domain classes or serializers registered later are not seen.
					if (null == derivedClasses)
					{
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedElementClass = null;
					if (derivedClasses.TryGetValue(elementName, out derivedElementClass))
					{
						if (null != derivedElementClass)
						{
							cnnActToActSerializerBase derivedXmlSerializer = serializationContext.Directory.GetSerializer(derivedElementClass.Id) as cnnActToActSerializerBase;
							// The cast is not checked; a derived class whose registered serializer
							// does not derive from cnnActToActSerializerBase would fail here with
							// a null reference.
							result = derivedXmlSerializer.CreateInstance(serializationContext, reader, partition);
						}
					}
				}
			}
			// Null means the current node is neither this tag nor a known derived tag, and the
			// caller may try another serializer.
			return result;
		}
		
		/// <summary>
		/// Creates an instance of the DomainClass.
		/// </summary>
		/// <param name="serializationContext">Serialization context for diagnostic purpose.</param>
		/// <param name="reader">XML reader to read from.</param>
		/// <param name="partition">Partition to create element in.</param>
		/// <returns>Instance of the instantiated DomainClass</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// The element is only constructed here; its properties are filled in later by Read.
			return new cnnActToAct(partition);
		}

		/// <summary>
        /// HashTable holds the hash of derived classes to serializers.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, DomainClassInfo> derivedClasses;
		
		/// <summary>
        /// Constructs the HashTable for derived class serializers.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Uses the same culture-sensitive comparer as TryCreateInstance so the lookup keys
			// match the way tags are compared there.
			derivedClasses = new System.Collections.Generic.Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo thisClassInfo = domainDataDirectory.GetDomainClass(cnnActToAct.DomainClassId);
            System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allChildren = thisClassInfo.AllDescendants;
			if (null != allChildren)
			{
				foreach (DomainClassInfo foundChildClass in allChildren)
				{
					Type domainClassInstanceType = foundChildClass.ImplementationClass;
					// Abstract classes cannot be instantiated, so they get no tag entry.
					if (!domainClassInstanceType.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(foundChildClass.Id);
						if (null != serializer)
						{
							string tag = serializer.XmlTagName;
							// Serializers with no tag are left out, since no element name could
							// ever select them.
							if (!String.IsNullOrEmpty(tag))
							{
								// Add throws if two derived classes share a tag, so derived tags
								// must be unique.
								derivedClasses.Add(tag, foundChildClass);
							}
						}
					}
				}
			}
		}
		#endregion
		#region Moniker-based read methods for embedded instances.
		#region Read methods to create instances from monikers.
		/// <summary>
		/// Tries to create a moniker of cnnActToAct from XML.
		/// </summary>
		/// <param name="serializationContext">Serialization context for diagnostic purpose.</param>
		/// <param name="reader">XML reader to read from.</param>
		/// <param name="sourceRolePlayer">The model element from which the link element is being deserialized.</param>
		/// <param name="relDomainClassId">The type of link being deserialized.</param>
		/// <param name="partition">Partition to create element in.</param>
		/// <returns>The moniker instantiated from XML or null.</returns>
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

			Moniker result = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) 
			{
				string elementName = reader.LocalName;

				// MonikerTagName is empty for this class, so a real element name never matches
				// here and control falls to the derived lookup.
				if (0 == string.Compare(elementName, this.MonikerTagName, StringComparison.CurrentCulture))
				{
					// The correct tag name was discovered, so use this serializer to read it.
					result = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Built lazily and cached the same way as the derived-class table.
					if (null == derivedClassMonikers)
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedElementClass = null;
					if (derivedClassMonikers.TryGetValue(elementName, out derivedElementClass))
					{
						if (null != derivedElementClass)
						{
							cnnActToActSerializerBase derivedXmlSerializer = serializationContext.Directory.GetSerializer(derivedElementClass.Id) as cnnActToActSerializerBase;
							result = derivedXmlSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// This method is not implemented because cnnActToActSerializer should not have embedded instances.
		/// </summary>
		/// <param name="serializationContext">Serialization context for diagnostic purpose.</param>
		/// <param name="reader">XML reader to read from.</param>
		/// <param name="sourceRolePlayer">The model element from which the link element is being deserialized.</param>
		/// <param name="relDomainClassId">The type of link being deserialized.</param>
		/// <param name="partition">Partition to create element in.</param>
		/// <returns>Instance of the instantiated Moniker</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Connectors are never referenced by moniker, so this path is never expected to be
			// reached for this class itself.
			throw new NotSupportedException();
		}

		private System.Collections.Generic.Dictionary<string, DomainClassInfo> derivedClassMonikers;
		
		/// <summary>
        /// Constructs the HashTable for derived class moniker serializers.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new System.Collections.Generic.Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo thisClassInfo = domainDataDirectory.GetDomainClass(cnnActToAct.DomainClassId);
            System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allChildren = thisClassInfo.AllDescendants;
			if (null != allChildren)
			{
				foreach (DomainClassInfo foundChildClass in allChildren)
				{
					// Unlike the element table, abstract classes are not filtered out here; they
					// only enter the table if their serializer has a non-empty moniker tag.
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(foundChildClass.Id);
					if (null != serializer)
					{
						string tag = serializer.MonikerTagName;
						if (!String.IsNullOrEmpty(tag))
						{
							derivedClassMonikers.Add(tag, foundChildClass);
						}
					}
				}
			}
		}
		#endregion
		#endregion
		
		#region Write methods for the top level XML.

		#region Moniker-based write methods.
		/// <summary>
		/// This method is implemented to prevent cnnActToAct from being monikerized.
		/// </summary>
		/// <param name="serializationContext">Serialization context for diagnostic purpose.</param>
		/// <param name="element">Instance of cnnActToAct to write from.</param>
		/// <param name="writer">XmlWriter to write the state of instance to.</param>
		/// <param name="sourceRolePlayer">The ModelElement at which this relationship is rooted.</param>
		/// <param name="relSerializer">The DomainRelationshipXmlSerializer for this relationship.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Only reports a message and writes nothing, so any reference to a connector is left
			// out of the file.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "cnnActToAct");
		}
		#endregion

		/// <summary>
		/// Writes the instance of cnnActToAct to an XML element.
		/// </summary>
		/// <param name="serializationContext">Serialization context for diagnostic purpose.</param>
		/// <param name="element">Instance of cnnActToAct to write from.</param>
		/// <param name="writer">XmlWriter to write the state of instance to.</param>
		/// <param name="rootElementSettings">The RootElementSettings for the XML document.</param>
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

			// The namespace is written only when settings supply a non-empty target namespace;
			// otherwise the element is written without one.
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
			
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			
			// Child elements are skipped after a failure, but the end element below is still
			// written so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}
			
			writer.WriteEndElement();
		}
		/// <summary>
		/// Writes properties from the cnnActToAct instance as attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context for diagnostic purpose.</param>
		/// <param name="element">Instance of cnnActToAct to write from.</param>
		/// <param name="writer">XmlWriter to write the state of instance to.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Base link-shape attributes come first, and any failure there skips the connector's
			// own attributes.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			cnnActToAct cnnActToActInstance = element as cnnActToAct;
			if (!serializationContext.Result.Failed)
			{
				System.Drawing.Color propValue = cnnActToActInstance.Color;
				string parsedString = SerializationUtilities.GetString<System.Drawing.Color>(serializationContext, propValue);
				// GetString can record a failure in the context; the attribute is written only
				// when conversion succeeded, so no partial value is emitted.
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("color", parsedString);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				System.Drawing.Drawing2D.DashStyle propValue = cnnActToActInstance.DashStyle;
				string parsedString = SerializationUtilities.GetString<System.Drawing.Drawing2D.DashStyle>(serializationContext, propValue);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("dashStyle", parsedString);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				float propValue = cnnActToActInstance.Thickness;
				string parsedString = SerializationUtilities.GetString<float>(serializationContext, propValue);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("thickness", parsedString);
				}
			}
		}

		/// <summary>
		/// Returns cnnActToAct instance's qualified name.
		/// </summary>
		/// <param name="directory">The serialization directory.</param>
		/// <param name="element">cnnActToAct instance to calculate the name for.</param>
		/// <returns>Qualified name.</returns>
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

			cnnActToAct linkInstance = element as cnnActToAct;

			// Get the embedding instance, if any.

			ModelElement embeddingInstance = DomainClassInfo.FindEmbeddingElement(linkInstance);
			// The connector takes its qualified name from the element that embeds it, if any.
			if (null != embeddingInstance)
			{
				DomainClassXmlSerializer embeddingSerializer
				  = directory.GetSerializer(embeddingInstance.GetDomainClass().Id);

				return embeddingSerializer.CalculateQualifiedName(directory, embeddingInstance); 
			}
			else
			{
				// No embedding instance so cnnActToAct does not need a qualified name.

				return string.Empty;
			}
		}

		/// <summary>
		/// Returns the qualifier to use to distinguish this element from others with the same name.
		/// </summary>
		/// <param name="directory">The serialization directory.</param>
		/// <param name="element">The element to be saved</param>
		/// <returns>Qualifier to be stored in the XML data.</returns>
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

			cnnActToAct linkInstance = element as cnnActToAct;

			// Get the embedding instance, if any.

			ModelElement embeddingInstance = DomainClassInfo.FindEmbeddingElement(linkInstance);
			// The qualifier is delegated to the embedding element the same way as the qualified
			// name.
			if (null != embeddingInstance)
			{
				DomainClassXmlSerializer embeddingSerializer = directory.GetSerializer(embeddingInstance.GetDomainClass().Id);
				return embeddingSerializer.GetMonikerQualifier(directory, embeddingInstance);
			}
			else
			{
				// No embedding instance so cnnActToAct does not need a qualified name.

				return string.Empty;
			}
		}
		#endregion
	}
}
