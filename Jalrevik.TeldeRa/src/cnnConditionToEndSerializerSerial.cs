using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

// Domain-specific serializer for the Jalrevik.TeldeRa/TeldeRa/cnnConditionToEnd DomainClass
namespace Jalrevik.TeldeRa
{ 
	partial class cnnConditionToEndSerializer
	{
		/// <summary>
		/// Deserialize an element instance of class Jalrevik.TeldeRa/TeldeRa/cnnConditionToEnd 
		/// </summary>
		/// <param name="serializationContext">
		/// The SerializationContext instance for the serialization process.
		/// Contains serialization configuration and output collection mechanism.
		/// May be queried for serialization directory and previously defined monikers.
		/// </param>
		/// <param name="element">Element instance being read.</param>
		/// <param name="reader">Reader providing input during serialization process.</param>
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			if (element == null) throw new System.ArgumentNullException("element");
			if (reader == null) throw new ArgumentNullException("reader");
			// Attributes have to be read while the reader is still on the start tag, before it
			// moves into the children.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// An empty element like <cnnConditionToEnd/> has no children, so child processing is
			// skipped and only the final Skip runs.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					// ReadElements consumes the children it recognises. Anything still sitting on
					// an element afterwards is unknown: it is reported and skipped, and the loop
					// goes on rather than stopping the load.
					ReadElements(serializationContext, element, reader);
					// Read out any trailing elements from inheritance and exit
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
			// Read off the rest of this element
			SerializationUtilities.Skip(reader);
			return;
		}

		/// <summary>
		/// Read the properties of this element as attributes
		/// </summary>
		protected override void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			Jalrevik.TeldeRa.cnnConditionToEnd instance = element as Jalrevik.TeldeRa.cnnConditionToEnd;
			// color attribute Jalrevik.TeldeRa.cnnConditionToEnd.Color
			if (!serializationContext.Result.Failed)
			{
				string colorValue = reader.GetAttribute("color");
				// A missing attribute leaves the property at its default. A value that cannot be
				// parsed is reported as ignored and also leaves the default, so the load does not
				// fail.
				if (colorValue != null)
				{
					System.Drawing.Color colorValueAsColor;
					// The raw attribute text is unescaped before parsing, to mirror the string
					// that was written on save.
					if (SerializationUtilities.TryGetValue<System.Drawing.Color>(SerializationUtilities.UnescapeXmlString(colorValue), out colorValueAsColor))
					{
						instance.Color = colorValueAsColor;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "color", typeof(System.Drawing.Color), colorValue);
					}
				}
			}
			
			// dashStyle attribute Jalrevik.TeldeRa.cnnConditionToEnd.DashStyle
			if (!serializationContext.Result.Failed)
			{
				string dashStyleValue = reader.GetAttribute("dashStyle");
				if (dashStyleValue != null)
				{
					System.Drawing.Drawing2D.DashStyle dashStyleValueAsDashStyle;
					if (SerializationUtilities.TryGetValue<System.Drawing.Drawing2D.DashStyle>(SerializationUtilities.UnescapeXmlString(dashStyleValue), out dashStyleValueAsDashStyle))
					{
						instance.DashStyle = dashStyleValueAsDashStyle;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "dashStyle", typeof(System.Drawing.Drawing2D.DashStyle), dashStyleValue);
					}
				}
			}
			
			// thickness attribute Jalrevik.TeldeRa.cnnConditionToEnd.Thickness
			if (!serializationContext.Result.Failed)
			{
				string thicknessValue = reader.GetAttribute("thickness");
				if (thicknessValue != null)
				{
					System.Single thicknessValueAsSingle;
					if (SerializationUtilities.TryGetValue<System.Single>(SerializationUtilities.UnescapeXmlString(thicknessValue), out thicknessValueAsSingle))
					{
						instance.Thickness = thicknessValueAsSingle;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "thickness", typeof(System.Single), thicknessValue);
					}
				}
			}
			
		}

		/// <summary>
		/// Try to create an instance of an element. Will return null if an
		/// instance of this element could not be created or if an instance of the
		/// given element cannot be created with this serializer (for example because
		/// the element's XmlTagName does not match).
		/// </summary>
		/// <param name="serializationContext">
		/// The SerializationContext instance for the (de)serialization process.
		/// Contains (de)serialization configuration and output collection mechanism.
		/// May be queried for (de)serialization directory and previously defined monikers.
		/// </param>
		/// <param name="reader">XmlReader with current position at the start of the element.
		/// Is not null.
		/// </param>
		/// <param name="partition">Partition in which to create the element.</param>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			if (reader == null) throw new ArgumentNullException("reader");
			if (partition == null) throw new ArgumentNullException("partition");
			Microsoft.VisualStudio.Modeling.ModelElement newInstance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// The tag comparison is ordinal-insensitive only in the culture sense and stays
				// case-sensitive; the same culture comparer is used for the derived-class table
				// below.
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					newInstance = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The derived-class table is built lazily on the first unmatched tag, then
					// cached for the life of this serializer instance.
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo elementClassInfo;
					// Unknown tags find no entry, so null is returned and the caller decides what
					// to do. A found entry is handed to that subclass's own serializer so the
					// correct derived connector type is created.
					if (derivedClasses.TryGetValue(localName, out elementClassInfo)
						&& elementClassInfo != null)
					{
						cnnConditionToEndSerializer actualElementSerializer = serializationContext.Directory.GetSerializer(elementClassInfo.Id) as cnnConditionToEndSerializer;
						// The cast to this serializer type yields null if the registered
						// serializer is of a different type, and the call would then throw.
						newInstance = actualElementSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newInstance;
		}

		/// <summary>
		/// Create an instance of this element. This method is
		/// called to create a new instance of the element and return it
		/// to the serialization code. This class must implement this method,
		/// typically by call 'new Element(partition)'.
		/// This method would not normally be the override point for custom
		/// serialization adapter code - see TryCreateInstance, Read, 
		/// ReadPropertiesFromAttributes and ReadElements, which are the main
		/// points for custom serialization adapter code.
		/// </summary>
		/// <param name="serializationContext">
		/// The SerializationContext instance for the deserialization process.
		/// Contains deserialization configuration and output collection mechanism.
		/// May be queried for deserialization directory and previously defined monikers.
		/// </param>
		/// <param name="reader">XmlReader with current position at the start of the element.
		/// Is not null.
		/// </param>
		/// <param name="partition">
		/// Partition in which the new element instance should be created.
		/// </param>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The new instance is created without reading anything; its properties are filled in
			// later by Read.
			return new cnnConditionToEnd(partition);
		}

		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Only non-abstract descendants with a registered serializer and a non-empty tag get
			// an entry. Add throws if two descendants share a tag.
			derivedClasses = new Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(Jalrevik.TeldeRa.cnnConditionToEnd.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedClassesArray = domainClassInfo.AllDescendants;
			if (derivedClassesArray != null)
			{
				foreach (DomainClassInfo derivedClassInfo in derivedClassesArray)
				{
					// Does our Serializer Directory have a name serializer for this derived class Id? If not, then this
					// class can't be serialized with this serializer.
					System.Type derivedClassType = derivedClassInfo.ImplementationClass;
					if (!derivedClassType.IsAbstract)
					{
						DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
						if (derivedClassSerializer != null)
						{
							string xmlTagName = derivedClassSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								derivedClasses.Add(xmlTagName, derivedClassInfo);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Try to create an instance of a moniker. Will return null if an
		/// instance of this element could not be created or if an instance of the
		/// given element cannot be created with this serializer (for example because
		/// the element's MonikerTagName does not match).
		/// </summary>
		/// <param name="serializationContext">
		/// The SerializationContext instance for the deserialization process.
		/// Contains deserialization configuration and output collection mechanism.
		/// May be queried for deserialization directory and previously defined monikers.
		/// </param>
		/// <param name="reader">
		/// XmlReader with current position at the start of the moniker.
		/// Is not null.
		/// May have MonikerAttributeName attribute
		/// </param>
		/// <param name="sourceRolePlayer">
		/// The ModelElement at the source end of the relationship containing this moniker
		/// </param>
		/// <param name="relDomainClassId">
		/// The relationship polymorphic domain class that contains this element tag
		/// </param>
		/// <param name="partition">Partition in which to create the element.</param>
		/// <returns>Microsoft.VisualStudio.Modeling.Moniker.</returns>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			if (reader == null) throw new ArgumentNullException("reader");
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			if (partition == null) throw new ArgumentNullException("partition");
			Microsoft.VisualStudio.Modeling.Moniker newMonikerInstance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// MonikerTagName is empty here, and the reader is on an element with a non-empty
				// local name, so this branch never matches for this class; only derived-class tags
				// can produce a moniker.
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					newMonikerInstance = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (this.derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo monikerClassInfo;
					if (derivedClassMonikers.TryGetValue(localName, out monikerClassInfo)
						&& monikerClassInfo != null)
					{
						cnnConditionToEndSerializer actualMonikerSerializer = serializationContext.Directory.GetSerializer(monikerClassInfo.Id) as cnnConditionToEndSerializer;
						newMonikerInstance = actualMonikerSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return newMonikerInstance;
		}

		/// <summary>
		/// Create an instance of this moniker. This method is
		/// called to create a new instance of the moniker and return it
		/// to the serialization code.
		/// This method would not normally be the override point for custom
		/// serialization adapter code - see TryCreateMonikerInstance and 
		/// ReadPropertiesFromAttributes, which are the main points for custom serialization adapter code.
		/// WARNING: Must be overridden if this class or any derived class supports monikers
		/// </summary>
		/// <param name="serializationContext">
		/// The SerializationContext instance for the deserialization process.
		/// Contains deserialization configuration and output collection mechanism.
		/// May be queried for deserialization directory and previously defined monikers.
		/// </param>
		/// <param name="reader">
		/// XmlReader with current position at the start of the element, with the reader positioned on the attribute holding the key, if any
		/// </param>
		/// <param name="sourceRolePlayer">
		/// The ModelElement at the source end of the relationship containing this moniker
		/// </param>
		/// <param name="relDomainClassId">
		/// The relationship polymorphic domain class that contains this element tag
		/// </param>
		/// <param name="partition">
		/// Partition in which the new element instance should be created.
		/// </param>
		/// <returns>Microsoft.VisualStudio.Modeling.Moniker.</returns>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// This class cannot be referenced by a moniker, matching its empty MonikerTagName and
			// the report in WriteMoniker.
			throw new NotSupportedException();
		}

		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// An entry is added only for a descendant whose serializer declares a non-empty
			// moniker tag. Unlike the element table, abstract classes are not filtered out here.
			derivedClassMonikers = new Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(Jalrevik.TeldeRa.cnnConditionToEnd.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedClassesArray = domainClassInfo.AllDescendants;
			if (derivedClassesArray != null)
			{
				foreach (DomainClassInfo derivedClassInfo in derivedClassesArray)
				{
					// Does our Serializer Directory have a name serializer for this derived class Id? If not, then this
					// class can't be serialized with this serializer.
					DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (derivedClassSerializer != null)
					{
						string monikerTagName = derivedClassSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							derivedClassMonikers.Add(monikerTagName, derivedClassInfo);
						}
					}
				}
			}
		}

		/// <summary>
		/// This element cannot be referenced by a moniker; writing one only reports that.
		/// </summary>
		/// <param name="serializationContext">
		/// The SerializationContext instance for the deserialization process.
		/// Contains serialization configuration and output collection mechanism.
		/// May be queried for serialization directory and previously defined monikers.
		/// </param>
		/// <param name="element">
		/// The ModelElement instance to get the moniker from
		/// </param>
		/// <param name="writer">
		/// XmlWriter with current position at the end of the position where the moniker is to be written
		/// </param>
		/// <param name="sourceRolePlayer">
		/// The ModelElement at the source end of the relationship containing this moniker
		/// </param>
		/// <param name="relSerializer">
		///	PluginDomainRelationshipXmlSerializer for the containing relationship
		///	Can be used to find the serializer of the containing relationship class
		/// </param>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			// Nothing is written to the XML; only a serialization message is recorded, so
			// references to this connector are not saved.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "cnnConditionToEnd");
		}

		/// <summary>
		/// Return the fully qualified name of element.
		/// Default is to combine plugin qualifier with unqualified name.
		/// Typically will not be overridden.
		/// </summary>
		/// <param name="directory">The directory.</param>
		/// <param name="element">
		/// The ModelElement instance to get the qualified name from
		/// </param>
		/// <returns>
		/// The fully qualified name for the element, intended to roundtrip and avoid collision with names produced by other plugins
		/// </returns>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null) throw new ArgumentNullException("directory");
			if (element == null) throw new ArgumentNullException("element");

			string qualifiedName;
			Jalrevik.TeldeRa.cnnConditionToEnd theElement = element as Jalrevik.TeldeRa.cnnConditionToEnd;
			// The connector has no name of its own, so it takes the qualified name of its
			// embedding parent, or an empty string when it is not embedded.
			ModelElement linkedElement = DomainClassInfo.FindEmbeddingElement(theElement);
			if (null != linkedElement)
			{
				DomainClassXmlSerializer linkedSerializer = directory.GetSerializer(linkedElement.GetDomainClass().Id);
				qualifiedName = linkedSerializer.CalculateQualifiedName(directory, linkedElement);
			}
			else
			{
				qualifiedName = string.Empty;
			}
			return qualifiedName;
		}

		/// <summary>
		/// Get moniker prefix for a moniker defined in an external file
		/// </summary>
		/// <param name="directory">The directory.</param>
		/// <param name="element">The element.</param>
		/// <returns>System.String.</returns>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null) throw new ArgumentNullException("directory");
			if (element == null) throw new ArgumentNullException("element");

			string qualifier;
			Jalrevik.TeldeRa.cnnConditionToEnd theElement = element as Jalrevik.TeldeRa.cnnConditionToEnd;
			// The qualifier comes from the embedding parent in the same way, and is empty when the
			// connector has no parent.
			ModelElement linkedElement = DomainClassInfo.FindEmbeddingElement(theElement);
			if (null != linkedElement)
			{
				DomainClassXmlSerializer linkedSerializer = directory.GetSerializer(linkedElement.GetDomainClass().Id);
				qualifier = linkedSerializer.GetMonikerQualifier(directory, linkedElement);
			}
			else
			{
				qualifier = string.Empty;
			}
			return qualifier;
		}

		private Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		private Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
	}
}
