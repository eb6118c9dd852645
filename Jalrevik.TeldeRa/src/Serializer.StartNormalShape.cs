using System;
using System.Globalization;
using Microsoft.VisualStudio.Modeling;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Factory method that creates an XML serializer for objects of type
	/// StartNormalShape.
	/// </summary>
	public abstract class StartNormalShapeSerializerBase : global::Microsoft.VisualStudio.Modeling.Diagrams.ImageShapeSerializer
	{
		/// <summary>
		/// Constructs an XML tag name for objects of type StartNormalShape.
		/// </summary>
		/// <returns>The XML tag name.</returns>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "startNormalShape";
			}
		}
		
		/// <summary>
		/// Constructs an XML tag name for StartNormalShapeMoniker.
		/// </summary>
		/// <returns>The moniker tag name.</returns>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "startNormalShapeMoniker";
			}
		}

		/// <summary>
		/// Gets the MonikerAttributeName for objects of type StartNormalShape
		/// </summary>
		/// <returns>The moniker attribute name.</returns>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "Id";
			}
		}
		
		/// <summary>
		/// Serializes property and embedded relationship attributes for this class.
		/// <para>
		/// Attribute serialization methods for embedding relationships are only invoked if one ore more
		/// attributes are encountered.
		/// </para>
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">StartNormalShape instance that is the target of deserialization.</param>
		/// <param name="reader">Xml reader positioned on first embedded relationship or child element to process.</param>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			if (serializationContext == null) {
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null) {
				throw new global::System.ArgumentNullException("element");
			}
			if (reader == null) {
				throw new global::System.ArgumentNullException("reader");
			}

			// Read property attributes
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Read past root tag
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// The element's attributes have already been consumed, so the reader moves to the
				// first child before the child elements are read.
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

				// Read child elements
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
				{
					// The base class consumes every child element it recognizes; whatever element
					// remains after it is unknown to this shape.
					base.ReadElements(serializationContext, element, reader);

					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						// An unknown child is reported and skipped instead of stopping the load,
						// so the remaining children are still read.
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}
			// This final Skip moves the reader past the closing tag, or past an empty element,
			// leaving it on the next sibling for the caller.
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Creates an instance of a model element that may be a subclass of the element 
		/// that the serializer is responsible for processing.
		/// This method is called for elements that are reached by ReferenceRelationship Role Properties that 
		/// allow different model element types to be stored in the role.
		/// <para>
		/// Developers should generally override CreateInstance instead of this method.
		/// </para>
		/// <para>
		/// This method is called after serialization accumulation passes
		/// and the current file has the correct namespace mapping context for reference resolution.
		/// </para>
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="partition">Target partition.</param>
		/// <returns>A new instance of the element being deserialized.</returns>
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null) {
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (reader == null) {
				throw new global::System.ArgumentNullException("reader");
			}
			if (partition == null) {
				throw new global::System.ArgumentNullException("partition");
			}

			global::Microsoft.VisualStudio.Modeling.ModelElement newElement = null;

			// Check for element
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string reftagName = reader.LocalName;

				// Element tag name matches class serializer
				if (string.Compare(reftagName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					// Exact match
					newElement = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Is the tag name one of the derived classes
					if (derivedClasses == null)
					{
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					if (derivedClasses.TryGetValue(reftagName, out derivedClass))
					{
						// Let's try to get serializer registered for this class
						if (derivedClass != null)
						{
							// A tag found in derivedClasses belongs to a descendant whose
							// serializer is expected to derive from this base; if it does not, the
							// cast yields null and the next line throws.
							StartNormalShapeSerializerBase derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as StartNormalShapeSerializerBase;
							// The descendant's own CreateInstance builds the element, so a derived
							// shape keeps its concrete type when reached through a role that
							// allows StartNormalShape or its subclasses.
							newElement = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
						}
					}
				}
			}

			return newElement;
		}
		
		/// <summary>
		/// Creates a new instance of a StartNormalShape instance by setting the Id property value
		/// to the explicit value provided in the Xml StartNormalShape element.
		/// <para>
		/// Developers should generally override CreationSetsId instead of this method.
		/// </para>
		/// <para>
		/// Developers may override CreateInstance for cases such as the existing instance method returns null or
		/// to create an different type that is a descendant of the xml defined type.
		/// </para>
		/// </summary>
		/// <param name="serializationContext">Read serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="partition">Target partition.</param>
		/// <returns>New StartNormalShape instance with an appropriate Id property.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// A missing or empty Id does not fail the load: a fresh Guid is generated and a
			// MissingId message is recorded, so the element is kept under a new identity.
			string idStr = reader.GetAttribute("Id");
			try
			{
				global::System.Guid newId;
				if (string.IsNullOrEmpty(idStr))
				{
					newId = global::System.Guid.NewGuid();
					TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, newId);
				}
				else
				{
					// A malformed Id falls into the catch blocks below; the failure is reported as
					// an invalid "Id" value and null is returned, so no element is created.
					newId = new global::System.Guid(idStr);
				}
				return new StartNormalShape(partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment(global::Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, newId));
			}
			catch (ArgumentNullException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idStr);
			}
			catch (FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idStr);
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idStr);
			}
			// Only the three caught parse failures reach here; the caller receives null for an
			// element that could not be created.
			return null;
		}
		
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;

		private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Keys compare with the current culture, matching the string.Compare used on tag names
			// in TryCreateInstance.
			derivedClasses = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(StringComparer.CurrentCulture);
			// AllDescendants covers indirect subclasses as well, so a tag from any level below
			// StartNormalShape can be matched.
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(global::Jalrevik.TeldeRa.StartNormalShape.DomainClassId);
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassInfos = domainClass.AllDescendants;
			if (derivedClassInfos != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in derivedClassInfos)
				{
					System.Type implementationClass = derivedClass.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be
					// created.
					if (!implementationClass.IsAbstract)
					{
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (serializer != null)
						{
							string tagName = serializer.XmlTagName;
							// Descendants with no serializer or an empty tag name cannot be
							// matched from XML and are not entered.
							if (!string.IsNullOrEmpty(tagName))
							{
								// Dictionary.Add throws if two descendants report the same tag
								// name, so tag names must be unique among the concrete
								// descendants.
								derivedClasses.Add(tagName, derivedClass);
							}
						}
					}
				}
			}
		}
		
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Creates an instance of a Moniker to be deserialized, allowing for different monikers based on
		/// xml names and schemas.
		/// <para>
		/// This method is called after serialization accumulation passes
		/// and the current file has the correct namespace mapping context for reference resolution.
		/// </para>
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="sourceRolePlayer">Optional source role player element for property null checking.</param>
		/// <param name="partition">Partition.</param>
		/// <returns>Model element instance.</returns>
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null) {
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (reader == null) {
				throw new global::System.ArgumentNullException("reader");
			}
			if (sourceRolePlayer == null) {
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}
			if (partition == null) {
				throw new global::System.ArgumentNullException("partition");
			}

			global::Microsoft.VisualStudio.Modeling.Moniker newMoniker = null;

			// Check for element
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string tagName = reader.LocalName;

				// Element tag name matches class serializer
				if (string.Compare(tagName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					// Exact match
					newMoniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Is the tag name one of the derived classes moniker
					if (derivedClassMonikers == null)
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					if (derivedClassMonikers.TryGetValue(tagName, out derivedClass))
					{
						// Let's try to get serializer registered for this class
						if (derivedClass != null)
						{
							// As with element creation, the registered serializer must derive from
							// StartNormalShapeSerializerBase, or the cast gives null and
							// CreateMonikerInstance throws.
							StartNormalShapeSerializerBase derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as StartNormalShapeSerializerBase;
							newMoniker = derivedClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
					}
				}
			}

			return newMoniker;
		}

		/// <summary>
		/// Creates a new instance of a StartNormalShape Moniker with the expected Moniker.Key having the element Id as the second
		/// segment followed by the empty string, e.g [element Id + '__'].
		/// </summary>
		/// <param name="serializationContext">Read serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="sourceRolePlayer">Optional source role player element for property null checking.</param>
		/// <param name="relDomainClassId">Relationship Id for which a moniker is being deserialized.</param>
		/// <param name="partition">Target partition.</param>
		/// <returns>New StartNormalShape Moniker instance.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The attribute value is unescaped before parsing; a missing attribute is reported as
			// a missing moniker rather than an invalid Guid.
			string id = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			if (string.IsNullOrEmpty(id))
			{
				TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			try
			{
				Guid parsedId = new Guid(id);
				// The parsed Guid is rewritten in "D" form so that any accepted spelling of the
				// Id, such as braces or upper case, yields the same moniker key as
				// CalculateQualifiedName writes.
				id = parsedId.ToString("D", CultureInfo.CurrentCulture);
				// The key pairs the normalized Id with the relationship and the
				// StartNormalShapeBase class, so a reference resolves only against an element of
				// that class under the same relationship.
				Moniker moniker = new global::Microsoft.VisualStudio.Modeling.Moniker(new global::Microsoft.VisualStudio.Modeling.MonikerKey(id, relDomainClassId, global::Jalrevik.TeldeRa.StartNormalShapeBase.DomainClassId, partition.Store), partition.Store);
				// Location, line and column travel with the moniker so that an unresolved
				// reference can be reported at its place in the file.
				moniker.Location = serializationContext.Location;
				global::System.Xml.IXmlLineInfo line = reader as global::System.Xml.IXmlLineInfo;
				if (line != null)
				{
					moniker.Line = line.LineNumber;
					moniker.Column = line.LinePosition;
				}
				return moniker;
			}
			catch (FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(global::System.Guid), id);
				return null;
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(global::System.Guid), id);
				return null;
			}
		}

		private void ConstructDerivedClassMonikersLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Unlike the element table, abstract descendants are not filtered here, since a
			// moniker only names an element and creates none.
			derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(StringComparer.CurrentCulture);
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(global::Jalrevik.TeldeRa.StartNormalShape.DomainClassId);
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassInfos = domainClass.AllDescendants;
			if (derivedClassInfos != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in derivedClassInfos)
				{
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						string monikerTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							// Add throws on duplicates, so moniker tag names must be unique among
							// descendants that have a serializer.
							derivedClassMonikers.Add(monikerTagName, derivedClass);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Called by the global serialization engine to serialize a moniker element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement to serialize.</param>
		/// <param name="writer">Output data stream.</param>
		/// <param name="sourceRolePlayer">Source role player element that contains the property being serialized.</param>
		/// <param name="relSerializer">Relationship containing the Role Property being serialized.</param>
		public override void WriteMoniker(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			if (serializationContext == null) {
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null) {
				throw new global::System.ArgumentNullException("element");
			}
			if (writer == null) {
				throw new global::System.ArgumentNullException("writer");
			}
			if (sourceRolePlayer == null) {
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}
			if (relSerializer == null) {
				throw new global::System.ArgumentNullException("relSerializer");
			}

			string qualifiedName = CalculateQualifiedName(serializationContext.Directory, element);

			// A reference is written as a separate moniker element carrying only the qualified Id,
			// and it is read back by CreateMonikerInstance.
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Serializes instance for this class.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Instance to serialize.</param>
		/// <param name="writer">An output data stream.</param>
		/// <param name="rootElementSettings">Root element settings from ISerializerLocator.</param>
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			if (serializationContext == null) {
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null) {
				throw new global::System.ArgumentNullException("element");
			}
			if (writer == null) {
				throw new global::System.ArgumentNullException("writer");
			}

			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// The schema namespace is applied only when this shape is written as a root
				// element with a target namespace; a nested shape takes the namespace of its
				// parent.
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}

			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				// The version is written with four components, for example 1.0.0.0.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// Write Id for this instance
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			
			// Write properties as attributes
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Write properties and embedding relationships as elements
			if (!serializationContext.Result.Failed)
			{
				base.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Calculates the unique qualifier for a given element. The defalt is just the Id property, but
		/// the elements can provide another implementation.
		/// </summary>
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">ModelElement being serialized.</param>
		/// <returns>Unique string name.</returns>
		public override string CalculateQualifiedName(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null) {
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null) {
				throw new global::System.ArgumentNullException("element");
			}
			// The element is expected to be a StartNormalShape; any other type gives null here and
			// throws on the next line.
			global::Jalrevik.TeldeRa.StartNormalShape simpleElement = element as global::Jalrevik.TeldeRa.StartNormalShape;
			return simpleElement.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		
		/// <summary>
		/// Calculate the unique qualifier for a moniker element
		/// </summary>
		/// <param name="directory">Serializer directory</param>
		/// <param name="element">ModelElement being serialized</param>
		/// <returns>Unique string name</returns>
		public override string GetMonikerQualifier(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null) {
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null) {
				throw new global::System.ArgumentNullException("element");
			}
			// No qualifier is added to monikers for this class, so references rely on the Id
			// alone.
			return string.Empty;
		}
	}
	
	/// <summary>
	/// Factory method that creates an XML serializer for objects of type
	/// StartNormalShape.
	/// </summary>
	public class StartNormalShapeSerializer : StartNormalShapeSerializerBase
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public StartNormalShapeSerializer() : base()
		{
		}
	}
	
}
