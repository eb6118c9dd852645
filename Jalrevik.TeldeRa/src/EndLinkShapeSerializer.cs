namespace Jalrevik.TeldeRa
{

	#region EndLinkShapeSerializerBase
	/// <summary>
	/// EndLinkShapeSerializerBase serializer
	/// </summary>
	public abstract class EndLinkShapeSerializerBase : Microsoft.VisualStudio.Modeling.Diagrams.ImageShapeSerializer
	{
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		#region Constructor
		/// <summary>
		/// EndLinkShapeSerializerBase serializer
		/// </summary>
		protected EndLinkShapeSerializerBase()
			: base()
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// Suggested name of the XML tag that should be used to serialize instances of this class.
		/// <para>Gets the suggested name of the XML tag that should be used to serialize instances 
		/// of this class. This name will be used to locate the XmlSerializer for any element that 
		/// needs to be serialized.</para>
		/// </summary>
		/// <value>The default serializer retrieves the tag name from the custom attribute. If there
		/// is no attribute, then we return the base class tag name as the default.</value>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "endLinkShape"; }
		}
		
		/// <summary>
		/// Suggested name of the XML tag that should be used to serialize instances of this class as
		/// a monikers.
		/// <para>Gets the suggested name of the XML tag that should be used to serialize instances 
		/// of this class as monikers. This name will be used to locate the XmlSerializer for any 
		/// element that needs to be serialized in a moniker.</para>
		/// </summary>
		/// <value>The tag name.</value>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "endLinkShapeMoniker"; }
		}
		
		/// <summary>
		/// Name of the attribute used when this class is a source of a relationship and it is
		/// serialized as a moniker.
		/// <para>Returns the strings that can uniquely identify the element when it is the source of
		/// relationship.</para>
		/// </summary>
		/// <value>The moniker attribute name.</value>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "Id"; }
		}
		#endregion

		#region Read Methods
		/// <summary>
		/// Reads one element from a stream
		/// </summary>
		/// <param name="serializationContext">Object encapsulating information about the failure context and also provides access to
		/// store and transaction.</param>
		/// <param name="element">An element to read</param>
		/// <param name="reader">The <see cref="System.Xml.XmlReader">XmlReader</see> used to read the model.</param>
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
			#region Read all properties serialized as XmlAttributes
			// Attributes have to be read before SkipToFirstChild moves the reader off the start
			// tag.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			#endregion
			#region Read all properties serialized as XmlElements
			// Process all nested elements.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{			
				// Enters the first child; the loop then reads child elements in sequence until the
				// parent's end tag, EOF or a failure.
				Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					// ReadElements consumes the elements it recognises; whatever element is still
					// current afterwards is unknown to this shape.
					ReadElements(serializationContext, element, reader);			
					// If we didn't read our element or any derived classes, read and skip it.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						// An unknown element is reported and skipped rather than failing the load,
						// so files with extra elements still open.
						TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}			
				}
			}
			#endregion			
		
			// Moves the reader past this element's end tag so that the caller resumes at the next
			// sibling.
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}
		#endregion
	
		#region TryCreateInstance Methods
		/// <summary>
		/// Check to see if this element should be serialized using this instance of a serializer. If
		/// the serializer should be used and it does not exist it is created. If it has already been
		/// created, it is overwritten with the new instance that was created using this creation method.
		/// </summary>
		/// <param name="serializationContext">Object encapsulating information about the failure context and
		/// also provides access to the store and transaction</param>
		/// <param name="reader">The <see cref="System.Xml.XmlReader">XmlReader</see> used to read the model.</param>
		/// <param name="partition">The partition</param>
		/// <returns>ModelElement to create</returns>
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
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string elementName = reader.LocalName;

				// Is this the XmlTagName we expected?
				if (string.Compare(elementName, XmlTagName, System.StringComparison.CurrentCulture) == 0)
				{
					// Same name, so create an instance using current serializer.
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					/* The current element is not of a type that can be handled by current serializer, check to see if one of the
					 * derived classes can handle it. The derived class serializers have unique XmlTagNames, which enables 
					 * deserializing the right type.
					 */
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					
					Microsoft.VisualStudio.Modeling.DomainClassInfo classInfo = null;
					// A tag that matches no registered descendant leaves element null, so the
					// caller decides what to do with an unrecognised element; the lookup is case-
					// and culture-sensitive because the table uses StringComparer.CurrentCulture.
					if (derivedClasses.TryGetValue(elementName, out classInfo) && classInfo != null)
					{
						// Found one, so switch over to that serializer
						EndLinkShapeSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(classInfo.Id) as EndLinkShapeSerializerBase;
						// The cast assumes every descendant's serializer derives from
						// EndLinkShapeSerializerBase; if it does not, derivedSerializer is null
						// and this line throws NullReferenceException.
						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}

				}
			}

			return element;
		}


		/// <summary>
		/// Creates an instance of the current type.
		/// </summary>
		/// <param name="serializationContext">Object encapsulating information about the failure context and
		/// also provides access to the store and transaction</param>
		/// <param name="reader">The XmlReader used to read the model.</param>
		/// <param name="partition">The partition</param>
		/// <returns>ModelElement to create</returns>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			string id = reader.GetAttribute("Id");
			try
			{
				System.Guid guid;
				// A missing or empty Id does not fail the load: a fresh Guid is generated and a
				// MissingId message is reported, so the shape loads but any moniker in the file
				// that pointed at it will no longer resolve.
				if (string.IsNullOrEmpty(id))
				{
					guid = System.Guid.NewGuid();
					TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, guid);
				}
				else
				{
					// Malformed text lands in the FormatException or OverflowException handlers
					// below, which report InvalidPropertyValue and make this method return null
					// instead of throwing.
					guid = new System.Guid(id);
				}

				// The Id is passed as a property assignment at construction so the new element
				// keeps the identifier from the file, which lets monikers written elsewhere
				// resolve to it.
				return new EndLinkShape(partition, new Microsoft.VisualStudio.Modeling.PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, guid));
			}
			catch (System.ArgumentNullException)
			{
				TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), id);
			}
			catch (System.FormatException)
			{
				TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), id);
			}
			catch (System.OverflowException)
			{
				TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), id);
			}

			// Fail to create, return null
			return null;
		}

		#region ConstructDerivedClassesLookupTable
		/// <summary>
		/// Iterates over the hierarchy of the EndLinkShape, building a dictionary containing the
		/// XmlTag name and it's associated DomainClassInfo.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// The table is built once per serializer instance, on the first tag that is not this
			// class's own, and reused afterwards; descendants registered later are not picked up.
			derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo baseClassInfo = domainDataDirectory.GetDomainClass(EndLinkShapeBase.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> descendantClasses = baseClassInfo.AllDescendants;
			if (descendantClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo in descendantClasses)
				{
					System.Type implementationClass = domainClassInfo.ImplementationClass;
					// If we have a non-abstract class, we need to serialize it
					if (!implementationClass.IsAbstract)
					{
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id);
						if (derivedSerializer != null)
						{
							string derivedXmlTagName = derivedSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(derivedXmlTagName))
							{
								// Dictionary.Add throws ArgumentException if two descendants'
								// serializers report the same XmlTagName, so tag names must be
								// unique across the hierarchy.
								this.derivedClasses.Add(derivedXmlTagName, domainClassInfo);
							}

						}
					}
				}
			}
		}
		#endregion
		#endregion

		
		#region TryCreateMonikerInstance
		/// <summary>
		/// Create a EndLinkShape instance from a moniker during deserialization.
		/// </summary>
		/// <param name="serializationContext">Object encapsulating information about the failure context and
		/// also provides access to the store and transaction</param>
		/// <param name="reader">The XmlReader used to read the model.</param>
		/// <returns>EndLinkShape instance</returns>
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
			Microsoft.VisualStudio.Modeling.Moniker monikerInstance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
			
				// Check to see if the moniker is of type specified by current serializer
				if (string.Compare(elementName, MonikerTagName, System.StringComparison.CurrentCulture) == 0)
				{
					// Same name, so create an instance using current serializer.
					monikerInstance = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					/* The current element is not of a type that can be handled by current serializer, check to see if one of the
					 * derived classes can handle it. The derived class serializers have unique XmlTagNames, which enables 
					 * deserializing the right type.
					 */
					if (derivedClassMonikers == null)
					{
						// Built lazily like the element table, but it is a separate table because
						// moniker tags differ from element tags.
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					Microsoft.VisualStudio.Modeling.DomainClassInfo classInfo = null;
					if (derivedClassMonikers.TryGetValue(elementName, out classInfo) && classInfo != null)
					{
						// Found one, so switch over to that serializer
						EndLinkShapeSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(classInfo.Id) as EndLinkShapeSerializerBase;
						// The same cast assumption as in TryCreateInstance applies here: a
						// descendant serializer of another type gives a null reference.
						monikerInstance = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return monikerInstance;
		}
			

		/// <summary>
		/// Creates an instance of the current type.
		/// </summary>
		/// <param name="serializationContext">Object encapsulating information about the failure context and
		/// also provides access to the store and transaction</param>
		/// <param name="reader">The XmlReader used to read the model.</param>
		/// <returns>EndLinkShape instance</returns>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{

			// The attribute is unescaped before parsing, which reverses the escaping applied when
			// it was written.
			string monikerString = Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			if (string.IsNullOrEmpty(monikerString))
			{			
				// Missing moniker attribute
				TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;	
			}

			try
			{
				System.Guid id = new System.Guid(monikerString);
				// Re-formatting with "D" normalises the text, for example braces or upper case, to
				// the same 36-character hyphenated form that Write and CalculateQualifiedName
				// produce, so moniker keys match element ids exactly.
				monikerString = id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);

				// The key pairs the Id with the relationship and with EndLinkShape's domain class,
				// so the same Guid used in another relationship gives a separate moniker.
				Microsoft.VisualStudio.Modeling.Moniker moniker = new Microsoft.VisualStudio.Modeling.Moniker(new Microsoft.VisualStudio.Modeling.MonikerKey(monikerString, 
				                                                                                                                relDomainClassId, 
				                                                                                                                EndLinkShapeBase.DomainClassId,
                                                                                                                        partition.Store),
				                                                          partition.Store);
				// Location, line and column are recorded so that an unresolved moniker can be
				// reported against its place in the file; line information is only there when the
				// reader implements IXmlLineInfo.
				moniker.Location = serializationContext.Location;
			
				System.Xml.IXmlLineInfo lineInfo = reader as System.Xml.IXmlLineInfo;
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (System.FormatException)
			{
				TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), monikerString);
				return null;
			}
			catch (System.OverflowException)
			{
				TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), monikerString);
				return null;
			}
		}
		#region ConstructDerivedClassMonikersLookupTable
		/// <summary>
		/// Iterates over the hierarchy of the EndLinkShape, building a dictionary containing the
		/// XmlTag name and it's associated DomainClassInfo, for monikers.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo baseClassInfo = domainDataDirectory.GetDomainClass(EndLinkShapeBase.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses = baseClassInfo.AllDescendants;
			if (derivedClasses != null)
			{
				// Unlike the element table, abstract descendants are included here, because a
				// moniker can refer to an element through an abstract type.
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo in derivedClasses)
				{
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id);
					if (derivedSerializer != null)
					{
						string derivedMonikerTagName = derivedSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedMonikerTagName))
						{
							// Duplicate MonikerTagName values among descendants make Add throw
							// ArgumentException.
							derivedClassMonikers.Add(derivedMonikerTagName, domainClassInfo);
						}

					}
				}
			}
		}
		#endregion
		#endregion

		
		#region Write Methods
		/// <summary>
		/// Writes a moniker of the element.
		/// </summary>
		/// <param name="serializationContext">Object encapsulating information about the failure context and
		/// also provides access to the store and transaction</param>
		/// <param name="element">The element to serialize.</param>
		/// <param name="writer">An XmlTextWriter which writes the output XML file.</param>
		/// <param name="sourceElement">Source element of the relationship to whose its serializer we
		/// are redirecting this call.</param>
		/// <param name="relSerializer">The serializer of relationship being serialized.</param>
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
			
			string str = CalculateQualifiedName(serializationContext.Directory, element);

			writer.WriteStartElement(MonikerTagName);
			// The attribute holds the bare Guid from CalculateQualifiedName; CreateMonikerInstance
			// parses it back with the same "D" normalisation.
			writer.WriteAttributeString(MonikerAttributeName, str);
			writer.WriteEndElement();
		}
			

		/// <summary>
		/// Write instances of XmlTagName to the given XmlWriter
		/// </summary>
		/// <param name="serializationContext">Object encapsulating information about the failure context and
		/// also provides access to the store and transaction</param>
		/// <param name="element">The element to serialize.</param>
		/// <param name="writer">An XmlTextWriter which writes the output XML file.</param>
		/// <param name="rootElementSettings">RootElement level settings used by the current serializer</param>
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
			
			// Write the RootClass name
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// The namespace is written only when the shape is serialized as a root element
				// that has a target namespace; nested shapes inherit it from their parent.
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}

			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				// ToString(4) always writes all four version parts, for example 1.0.0.0.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			// The Id is written in "D" form so that CreateInstance reads it back as the same Guid
			// and monikers produced by CalculateQualifiedName match it.
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));

			
			#region Write all properties as XmlAttributes
			WritePropertiesAsAttributes(serializationContext, element, writer);
			#endregion
			#region Write all properties as XmlElements
			// Child elements are skipped once the context has failed, but the end tag is still
			// written so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			#endregion // Write all properties as XmlElements
			writer.WriteEndElement();
		}
			

		/// <summary>
		/// Calculates the qualifying name of the element, relative to the current element. Override
		/// base implementation to check for any elements with that name in the parent element, saved as a moniker
		/// earlier during the serialization process.
		/// </summary>
		/// <param name="directory">The DomainXmlSerializerDirectory.</param>
		/// <param name="element">The element to serialize.</param>
		/// <returns>The full qualifying name (as a string) of the element, relative to the current
		/// serialized element.</returns>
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

			// An element that is not an EndLinkShape makes instance null and the next line throws
			// NullReferenceException; callers must pass only EndLinkShape elements.
			EndLinkShape instance = element as EndLinkShape;
			return instance.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}
			
		/// <summary>
		/// Gets the qualifying name of the element to serialize, relative to the parent element 
		/// has been serialized.
		/// </summary>
		/// <param name="directory">The DomainXmlSerializerDirectory.</param>
		/// <param name="element">The element to serialize.</param>
		/// <returns>The full qualifying name (as a string) of the element, relative to the parent
		/// element being serialized.</returns>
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
			// The moniker is the globally unique Id alone, so no parent qualifier is needed to
			// resolve it.
			return string.Empty;
		} 
		#endregion // Write Methods
	}
	#endregion

#region EndLinkShapeSerializer
	/// <summary>
	/// EndLinkShapeSerializer serializer
	/// </summary>
    public class EndLinkShapeSerializer : EndLinkShapeSerializerBase
	{

		#region Constructor
		/// <summary>
		/// EndLinkShapeSerializer serializer
		/// </summary>
		public EndLinkShapeSerializer()
			: base()
		{
		}
		#endregion	
	}
	#endregion
}
