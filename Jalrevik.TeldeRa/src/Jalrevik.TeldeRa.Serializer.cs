namespace Jalrevik.TeldeRa
{
	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Linq;
	using System.IO;
	using System.Windows.Forms;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling.Shell;
	
	#region Connection to subprocess

	/// <summary>
	/// Serializer for the condition-to-subprocess connector, written under the tag
	/// cnnConditionToSubpro. It has no moniker tag, so it is never read or written as a reference.
	/// </summary>
	public abstract class cnnConditionToSubproSerializerBase : cnnSubprocessSerializer
	{
		#region Constructor

		protected cnnConditionToSubproSerializerBase()
		{
		}

		#endregion

		#region XmlTagName accessor for cnnConditionToSubproSerializer

		/// <summary>
		/// This member returns the xml tag name of the provided class.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return @"cnnConditionToSubpro"; }
		}

		#endregion

		#region MonikerTagName accessor for cnnConditionToSubproMonikerHelper

		/// <summary>
		/// This member returns the xml tag name of the 'cnnConditionToSubproMonikerHelper' moniker class.
		/// </summary>
		public override string MonikerTagName
		{
			// An empty moniker tag means this class contributes no moniker of its own.
			[System.Diagnostics.DebuggerStepThrough]
			get { return String.Empty; }
		}

		#endregion

		#region MonikerAttributeName accessor for .

		/// <summary>
		/// This member returns the xml attribute name of the '' moniker role.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return String.Empty; }
		}

		#endregion

		#region Read overrides
	
		/// <summary>
		/// This method returns an initialized element of the DomainClass that this
		/// serializer (or the derived serializer) is providing serialization for. 
		/// The reader is positioned at the element at least enough to read any attributes that are 'EmbedsStart'.  
		/// When this method is complete the reader must be positioned at the end of the element or at the start of the next significant element (for derived types).
		/// </summary>
		/// <param name="serializationContext">If necessary, reports an error using TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement if we encounter an unexpected
		/// XML element.</param>
		/// <param name="element">The element to initialize from XML.</param>
		/// <param name="reader">The reader to read the Xml from.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Check Parameters

			if(serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if(element == null)
			{
				throw new ArgumentNullException("element");
			}
			if(reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			#endregion

			// Attributes are read first, while the reader is still on the start tag, because
			// moving to the children leaves the attributes behind.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			// REVIEW: Why do we have to check for !serializationContext.Result.Failed? Because if we recover from an error in the last iteration of the following loop, we will have to read the element end and there's no harm in doing that again.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// Moves the reader from the start tag onto the first child element, so
				// ReadElements sees the embedded content.
				SerializationUtilities.SkipToFirstChild(reader);
	
				// The loop runs while child elements remain, and stops at the first error or at
				// the parent's end tag.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					this.ReadElements(serializationContext, element, reader);
					
					// If ReadElements leaves the reader on an element, that child was not
					// consumed. It is reported as unexpected and skipped so the loop keeps moving
					// instead of stopping on the same node.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}

			// move to the end of the element.
			SerializationUtilities.Skip(reader);
		}

		#endregion

		#region TryCreateInstance overrides

		/// <summary>
		/// This method identifies the element to deserialize and TryCreateInstance then
		/// either returns the deserialized element or null. This method is called on the serializer registered
		/// for this element's XmlElementName. TryCreateInstance will take care of examining the XML 
		/// for the type and if it has type information and this serializer is not for that type it will
		/// look up the serializer for the type and delegate the call to it.
		/// </summary>
		/// <param name="serializationContext">If necessary, reports an error via TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement if it encounters
		/// an unexpected XML element.</param>
		/// <param name="reader">The XML reader. The reader should be positioned at the opening tag of the element or a containing element (rolealias).</param>
		/// <param name="partition">The containing partition</param>
		/// <returns>A partially initialized element.  The attributes and embedded elements will be deserialized.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Check Parameters

			if(serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if(reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			if(partition == null)
			{
				throw new ArgumentNullException("partition");
			}

			#endregion

			ModelElement modelElement = null;

			// Nothing is created once an earlier error has marked the result failed, or when the
			// reader is not on an element start.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				// Only an exact, case-sensitive match with this class's own tag creates the base
				// connector; any other tag is looked up among the derived classes.
				if (String.Compare(elementName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					modelElement = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The derived-class table is built once, on the first tag that is not this
					// class's own, and then reused for every later element this serializer
					// instance reads.
					if (this.derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedDomainClass = null;
					// An unknown tag leaves modelElement null, which tells the caller that this
					// serializer does not recognise the element.
					if (this.derivedClasses.TryGetValue(elementName, out derivedDomainClass))
					{
						if (derivedDomainClass != null)
						{
							// The derived class's registered serializer is asked to create the
							// instance, so the derived type is created and not the base connector.
							cnnConditionToSubproSerializerBase serializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id) as cnnConditionToSubproSerializerBase;

							modelElement = serializer.CreateInstance(serializationContext, reader, partition);
						}
					}
				}
			}

			return modelElement;
		}

		/// <summary>
		/// Instantiates the class.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The reader being used by the serialization for this element, it can be used to examine attributes.</param>
		/// <param name="partition">The partition into which the element is being deserialized.</param>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Always creates the base connector in the given partition. Derived types are created
			// by their own serializers through TryCreateInstance.
			return new cnnConditionToSubpro(partition);
		}
		
		#endregion

		#region Member Data

		Dictionary<string, DomainClassInfo> derivedClasses;
		Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion

		/// <summary>
		/// Initializes the lookup tables.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="domainDataDirectory">The domain data directory.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// The table is keyed with the same culture-sensitive comparison that TryCreateInstance
			// uses for its own tag, so lookups for base and derived tags follow one rule.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(cnnConditionToSubproBase.DomainClassId);

			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo derivedClass in allDescendants)
				{
					Type derivedType = derivedClass.ImplementationClass;

					// Make sure we don't add abstract types to this lookup table.
					// We want to error out in those cases instead.
					if (derivedType.IsAbstract)
						continue;

					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (derivedSerializer != null)
					{
						string elementName = derivedSerializer.XmlTagName;
						// Descendants whose serializer has no tag name cannot be matched against
						// XML, so they are not entered.
						if (!String.IsNullOrEmpty(elementName))
						{
							// Dictionary.Add throws ArgumentException if two non-abstract
							// descendants share the same tag name, so each derived serializer must
							// use a tag that is unique within this hierarchy.
							this.derivedClasses.Add(elementName, derivedClass);
						}
					}
				}
			}
		}

		#region TryCreateMonikerInstance overrides

		/// <summary>
		/// This method identifies the moniker to deserialize and returns the deserialized
		/// moniker or null. This method is called on the serializer registered
		/// for this element's XmlElementName. 
		/// TryCreateMonikerInstance will take care of examining the XML 
		/// for the type and if it has type information and this serializer is not for that type it will
		/// look up the serializer for the type and delegate the call to it.
		/// </summary>
		/// <param name="serializationContext">If necessary, reports an error using TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement if it encounters
		/// an unexpected XML element.</param>
		/// <param name="reader">The XML reader. The reader should be positioned at the opening tag of the Moniker or a containing element (rolealias).</param>
		/// <param name="sourceRolePlayer">The source role player.</param>
		/// <param name="relDomainClassId">The DomainClass Id for the Relationship that connects the role player to the element being monikerized.</param>
		/// <param name="partition">The containing partition.</param>
		/// <returns>A Moniker.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			#region Check Parameters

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

			#endregion

			Moniker moniker = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				// MonikerTagName is empty here, and an element's local name is never empty, so a
				// moniker is resolved only through the derived-class table.
				if (String.Compare(elementName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// As with derivedClasses, this table is built lazily on first use and kept for
					// the life of the serializer.
					if (this.derivedClassMonikers == null)
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedDomainClass = null;
					if (this.derivedClassMonikers.TryGetValue(elementName, out derivedDomainClass))
					{
						if (derivedDomainClass != null)
						{
							cnnConditionToSubproSerializerBase serializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id) as cnnConditionToSubproSerializerBase;
							moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
					}
				}
			}

			return moniker;
		}

		/// <summary>
		/// Creates a new Moniker instance from XML.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The reader used for serialization.</param>
		/// <param name="sourceRolePlayer">The role player where the moniker is being serialized from.</param>
		/// <param name="relDomainClassId">Id of the relationship containing this moniker.</param>
		/// <param name="partition">The partition into which the element is being deserialized.</param>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// This class has no Monikers, so just throw an exception.
			throw new NotSupportedException();
		}

		#endregion

		/// <summary>
		/// Initializes the lookup tables.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="domainDataDirectory">The domain data directory.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(cnnConditionToSubproBase.DomainClassId);

			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo derivedClass in allDescendants)
				{
					// Unlike the element table, abstract descendants are not skipped here; only a
					// non-empty moniker tag name decides whether an entry is added.
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (derivedSerializer != null)
					{
						string monikerTagName = derivedSerializer.MonikerTagName;
						if (!String.IsNullOrEmpty(monikerTagName))
						{
							// A duplicate moniker tag name among descendants makes Add throw
							// ArgumentException.
							this.derivedClassMonikers.Add(monikerTagName, derivedClass);
						}
					}
				}
			}
		}

		#region WriteMoniker overrides

		/// <summary>
		/// This method serializes this element out as a Moniker (ie. partial reference to another element), given the an XmlWriter to write the moniker to. 
		/// It is the responsibility of the serializer to ensure in this call that no child serializer are invoked,  this call should only generate a moniker for 
		/// the provided element.  If the source role player should not also be monikerized then this method should throw an exception.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to serialize.</param>
		/// <param name="writer">The XmlWriter to serialize to.</param>
		/// <param name="sourceRolePlayer">The source ModelElement of the relationship to serialize.</param>
		/// <param name="relSerializer">The relationship serializer.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// This connector is never written as a reference. Asking for one records an error in
			// the context and writes nothing to the writer.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "cnnConditionToSubpro");
		}

		#endregion

		#region Write overrides

		/// <summary>
		/// This method serializes this element out as XML, given the object to serialize and and XmlWriter to write it to.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to serialize.</param>
		/// <param name="writer">The XmlWriter to serialize to.</param>
		/// <param name="rootElementSettings">Root element settings, e.g. the root element should include namespace definitions and these namespace definitions should be included in the RootElementName.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#region Check Parameters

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

			#endregion

			// The element is written in the schema namespace only when a non-empty target
			// namespace is supplied; otherwise it is written without a namespace.
			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			if(rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// Properties must be written as attributes before any child element, because XmlWriter
			// allows attributes only while the start tag is still open.
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Child elements are skipped once attribute writing has failed, but the end tag below
			// is still written so the XML stays balanced.
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}
			
			writer.WriteEndElement();
		}

		#endregion

		#region Qualified Name

		/// <summary>
		/// Calculate a qualified name for the element.
		/// </summary>
		/// <param name="directory">Used to access serializers for dependency elements.</param>
		/// <param name="element">Element that this serializer is initializing.</param>
		/// <returns>The domain qualified name of the element..</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check Parameters

			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			#endregion

			cnnConditionToSubpro domainElement = element as cnnConditionToSubpro;
			// The connector takes the qualified name of the element that embeds it. If there is no
			// embedding element, the name is empty.
			ModelElement qualifier = DomainClassInfo.FindEmbeddingElement(domainElement);

			if (qualifier != null)
			{
				DomainClassXmlSerializer qualifierSerializer = directory.GetSerializer(qualifier.GetDomainClass().Id);
				// The embedding element's own serializer computes the name, so qualification
				// follows the embedding chain upward.
				return qualifierSerializer.CalculateQualifiedName(directory, qualifier);
			}
			return String.Empty;
		}
		
		/// <summary>
		/// Calculate a qualified name for the element.
		/// </summary>
		/// <param name="directory">Used to access serializers for dependency elements.</param>
		/// <param name="element">Element that this serializer is initializing.</param>
		/// <returns>The domain qualified name of the element..</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check Parameters

			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			#endregion

			cnnConditionToSubpro domainElement = element as cnnConditionToSubpro;
			// The moniker qualifier is likewise borrowed from the embedding element, or is empty
			// when there is none.
			ModelElement qualifier = DomainClassInfo.FindEmbeddingElement(domainElement);

			if (qualifier != null)
			{
				DomainClassXmlSerializer qualifierSerializer = directory.GetSerializer(qualifier.GetDomainClass().Id);
				return qualifierSerializer.GetMonikerQualifier(directory, qualifier);
			}
			return String.Empty;
		}
		#endregion
	}

	#endregion

	#region Concrete serializer extension for TeldeRaSerializer

	/// <summary>
	/// Serializes and deserializes instances of the class.
	/// </summary>
	public class cnnConditionToSubproSerializer : cnnConditionToSubproSerializerBase
	{
	}

	#endregion

	#region Connection to End


	/// <summary>
	/// This method converts elements to and from Xml for purposes of serialization and deserialization.
	/// Implements serializer with the XmlTagName "cnnSubproToEnd" and the monikerTagName "" 
	/// that serializes the 'JALREVIK.BPMSuite.Common.Entities.Designer' domain class cnnSubproToEnd/cnnSubproToEndMonikerHelper.
	/// </summary>
	public abstract class cnnSubproToEndSerializerBase : cnnSubprocessSerializer
	{
		#region Constructor

		/// <summary>
		/// Initializes the class.
		/// </summary>
		protected cnnSubproToEndSerializerBase()
		{
		}

		#endregion

		#region XmlTagName accessor for cnnSubproToEndSerializer

		/// <summary>
		/// This member returns the xml tag name of the provided class.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return @"cnnSubproToEnd"; }
		}

		#endregion

		#region MonikerTagName accessor for cnnSubproToEndMonikerHelper

		/// <summary>
		/// This member returns the xml tag name of the 'cnnSubproToEndMonikerHelper' moniker class.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return String.Empty; }
		}

		#endregion

		#region MonikerAttributeName accessor for .

		/// <summary>
		/// This member returns the xml attribute name of the '' moniker role.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return String.Empty; }
		}

		#endregion

		#region Read overrides
	
		/// <summary>
		/// This method returns an initialized element of the DomainClass that this
		/// serializer (or the derived serializer) is providing serialization for. 
		/// The reader is positioned at the element at least enough to read any attributes that are 'EmbedsStart'.  
		/// When this method is complete the reader must be positioned at the end of the element or at the start of the next significant element (for derived types).
		/// </summary>
		/// <param name="serializationContext">If necessary, reports an error using TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement if we encounter an unexpected
		/// XML element.</param>
		/// <param name="element">The element to initialize from XML.</param>
		/// <param name="reader">The reader to read the Xml from.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Check Parameters

			if(serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if(element == null)
			{
				throw new ArgumentNullException("element");
			}
			if(reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			#endregion

			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			// REVIEW: Why do we have to check for !serializationContext.Result.Failed? Because if we recover from an error in the last iteration of the following loop, we will have to read the element end and there's no harm in doing that again.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// Moves from the start tag to the first child element, after the attributes have
				// been read.
				SerializationUtilities.SkipToFirstChild(reader);
	
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					this.ReadElements(serializationContext, element, reader);
					
					// A child left unconsumed by ReadElements is reported and skipped so the loop
					// advances.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}

			// move to the end of the element.
			SerializationUtilities.Skip(reader);
		}

		#endregion

		#region TryCreateInstance overrides

		/// <summary>
		/// This method identifies the element to deserialize and TryCreateInstance then
		/// either returns the deserialized element or null. This method is called on the serializer registered
		/// for this element's XmlElementName. TryCreateInstance will take care of examining the XML 
		/// for the type and if it has type information and this serializer is not for that type it will
		/// look up the serializer for the type and delegate the call to it.
		/// </summary>
		/// <param name="serializationContext">If necessary, reports an error via TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement if it encounters
		/// an unexpected XML element.</param>
		/// <param name="reader">The XML reader. The reader should be positioned at the opening tag of the element or a containing element (rolealias).</param>
		/// <param name="partition">The containing partition</param>
		/// <returns>A partially initialized element.  The attributes and embedded elements will be deserialized.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Check Parameters

			if(serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if(reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			if(partition == null)
			{
				throw new ArgumentNullException("partition");
			}

			#endregion

			ModelElement modelElement = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				// Only an exact, case-sensitive match with this class's tag creates the base
				// connector.
				if (String.Compare(elementName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					modelElement = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The derived-class table is built on the first unrecognised tag and reused
					// for every later element.
					if (this.derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedDomainClass = null;
					if (this.derivedClasses.TryGetValue(elementName, out derivedDomainClass))
					{
						if (derivedDomainClass != null)
						{
							// Creation is delegated to the serializer registered for the derived
							// class, so the derived type is created.
							cnnSubproToEndSerializerBase serializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id) as cnnSubproToEndSerializerBase;

							modelElement = serializer.CreateInstance(serializationContext, reader, partition);
						}
					}
				}
			}

			return modelElement;
		}

		/// <summary>
		/// Instantiates the class.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The reader being used by the serialization for this element, it can be used to examine attributes.</param>
		/// <param name="partition">The partition into which the element is being deserialized.</param>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Creates only the base connector. Derived tags are routed to their own serializers.
			return new cnnSubproToEnd(partition);
		}
		
		#endregion

		#region Member Data

		Dictionary<string, DomainClassInfo> derivedClasses;
		Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion

		/// <summary>
		/// Initializes the lookup tables.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="domainDataDirectory">The domain data directory.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(cnnSubproToEndBase.DomainClassId);

			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo derivedClass in allDescendants)
				{
					Type derivedType = derivedClass.ImplementationClass;

					// Make sure we don't add abstract types to this lookup table.
					// We want to error out in those cases instead.
					if (derivedType.IsAbstract)
						continue;

					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (derivedSerializer != null)
					{
						string elementName = derivedSerializer.XmlTagName;
						if (!String.IsNullOrEmpty(elementName))
						{
							// Tag names must be unique among non-abstract descendants, or Add
							// throws ArgumentException.
							this.derivedClasses.Add(elementName, derivedClass);
						}
					}
				}
			}
		}

		#region TryCreateMonikerInstance overrides

		/// <summary>
		/// This method identifies the moniker to deserialize and returns the deserialized
		/// moniker or null. This method is called on the serializer registered
		/// for this element's XmlElementName. 
		/// TryCreateMonikerInstance will take care of examining the XML 
		/// for the type and if it has type information and this serializer is not for that type it will
		/// look up the serializer for the type and delegate the call to it.
		/// </summary>
		/// <param name="serializationContext">If necessary, reports an error using TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement if it encounters
		/// an unexpected XML element.</param>
		/// <param name="reader">The XML reader. The reader should be positioned at the opening tag of the Moniker or a containing element (rolealias).</param>
		/// <param name="sourceRolePlayer">The source role player.</param>
		/// <param name="relDomainClassId">The DomainClass Id for the Relationship that connects the role player to the element being monikerized.</param>
		/// <param name="partition">The containing partition.</param>
		/// <returns>A Moniker.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			#region Check Parameters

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

			#endregion

			Moniker moniker = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				// With an empty MonikerTagName this comparison cannot match an element, so
				// resolution depends on the derived-moniker table.
				if (String.Compare(elementName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (this.derivedClassMonikers == null)
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedDomainClass = null;
					if (this.derivedClassMonikers.TryGetValue(elementName, out derivedDomainClass))
					{
						if (derivedDomainClass != null)
						{
							cnnSubproToEndSerializerBase serializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id) as cnnSubproToEndSerializerBase;
							moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
					}
				}
			}

			return moniker;
		}

		/// <summary>
		/// Creates a new Moniker instance from XML.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The reader used for serialization.</param>
		/// <param name="sourceRolePlayer">The role player where the moniker is being serialized from.</param>
		/// <param name="relDomainClassId">Id of the relationship containing this moniker.</param>
		/// <param name="partition">The partition into which the element is being deserialized.</param>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// This class has no Monikers, so just throw an exception.
			throw new NotSupportedException();
		}

		#endregion

		/// <summary>
		/// Initializes the lookup tables.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="domainDataDirectory">The domain data directory.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(cnnSubproToEndBase.DomainClassId);

			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo derivedClass in allDescendants)
				{
					// Abstract descendants are included here whenever they have a non-empty
					// moniker tag.
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (derivedSerializer != null)
					{
						string monikerTagName = derivedSerializer.MonikerTagName;
						if (!String.IsNullOrEmpty(monikerTagName))
						{
							this.derivedClassMonikers.Add(monikerTagName, derivedClass);
						}
					}
				}
			}
		}

		#region WriteMoniker overrides

		/// <summary>
		/// This method serializes this element out as a Moniker (ie. partial reference to another element), given the an XmlWriter to write the moniker to. 
		/// It is the responsibility of the serializer to ensure in this call that no child serializer are invoked,  this call should only generate a moniker for 
		/// the provided element.  If the source role player should not also be monikerized then this method should throw an exception.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to serialize.</param>
		/// <param name="writer">The XmlWriter to serialize to.</param>
		/// <param name="sourceRolePlayer">The source ModelElement of the relationship to serialize.</param>
		/// <param name="relSerializer">The relationship serializer.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Records an error instead of writing a reference, because this connector has no
			// moniker form.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "cnnSubproToEnd");
		}

		#endregion

		#region Write overrides

		/// <summary>
		/// This method serializes this element out as XML, given the object to serialize and and XmlWriter to write it to.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to serialize.</param>
		/// <param name="writer">The XmlWriter to serialize to.</param>
		/// <param name="rootElementSettings">Root element settings, e.g. the root element should include namespace definitions and these namespace definitions should be included in the RootElementName.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#region Check Parameters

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

			#endregion

			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			if(rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// Attributes must be written before child elements while the start tag is still open.
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Children are skipped after a failure, but the end tag is still written to keep the
			// XML balanced.
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}
			
			writer.WriteEndElement();
		}

		#endregion

		#region Qualified Name

		/// <summary>
		/// Calculate a qualified name for the element.
		/// </summary>
		/// <param name="directory">Used to access serializers for dependency elements.</param>
		/// <param name="element">Element that this serializer is initializing.</param>
		/// <returns>The domain qualified name of the element..</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check Parameters

			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			#endregion

			cnnSubproToEnd domainElement = element as cnnSubproToEnd;
			// The qualified name comes from the embedding element, or is empty when none exists.
			ModelElement qualifier = DomainClassInfo.FindEmbeddingElement(domainElement);

			if (qualifier != null)
			{
				DomainClassXmlSerializer qualifierSerializer = directory.GetSerializer(qualifier.GetDomainClass().Id);
				return qualifierSerializer.CalculateQualifiedName(directory, qualifier);
			}
			return String.Empty;
		}
		
		/// <summary>
		/// Calculate a qualified name for the element.
		/// </summary>
		/// <param name="directory">Used to access serializers for dependency elements.</param>
		/// <param name="element">Element that this serializer is initializing.</param>
		/// <returns>The domain qualified name of the element..</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check Parameters

			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			#endregion

			cnnSubproToEnd domainElement = element as cnnSubproToEnd;
			ModelElement qualifier = DomainClassInfo.FindEmbeddingElement(domainElement);

			if (qualifier != null)
			{
				DomainClassXmlSerializer qualifierSerializer = directory.GetSerializer(qualifier.GetDomainClass().Id);
				return qualifierSerializer.GetMonikerQualifier(directory, qualifier);
			}
			return String.Empty;
		}
		#endregion
	}

	#endregion

	#region Concrete serializer extension for TeldeRaSerializer

	/// <summary>
	/// Serializes and deserializes instances of the class.
	/// </summary>
	public class cnnSubproToEndSerializer : cnnSubproToEndSerializerBase
	{
	}

	#endregion

}
