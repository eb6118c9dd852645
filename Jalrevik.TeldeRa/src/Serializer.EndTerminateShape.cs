using System;
using System.CodeDom.Compiler;
using System.Globalization;
using System.Xml;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Collections.ObjectModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Modeling.Validation;
using Microsoft.VisualStudio.TextTemplating;
namespace Jalrevik.TeldeRa
{
	#region EndTerminateShapeSerializerBase class
	/// <summary>
	/// EndTerminateShapeSerializerBase
	/// </summary>
	public abstract class EndTerminateShapeSerializerBase : ImageShapeSerializer
	{
		/// <summary>
		/// Maps element tag names of non-abstract descendant classes to their domain class. It is
		/// filled on first use.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps moniker tag names of all descendant classes, abstract ones included, to their
		/// domain class. It is kept separate because moniker tags differ from element tags.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#region Constructor
		/// <summary>
		/// EndTerminateShapeSerializerBase
		/// </summary>
		protected EndTerminateShapeSerializerBase()
			: base()
		{
		}
		#endregion
		#region DomainClassXmlSerializer members
		#region XmlTagName property
		/// <summary>
		/// Gets the XML tag name for this element serializer.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This tag name is the one written to and matched against files. Changing it stops
				// existing files from loading.
				return "endTerminateShape";
			}
		}
		#endregion
		#region MonikerTagName property
		/// <summary>
		/// Gets the XML tag name for serializing monikers of this element.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Moniker elements in saved files are matched against this name.
				return "endTerminateShapeMoniker";
			}
		}
		#endregion
		#region MonikerAttributeName property
		/// <summary>
		/// Gets the XML attribute name for a moniker of this element.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The moniker attribute name is also the attribute Write uses for the element's
				// own Id.
				return "Id";
			}
		}
		#endregion
		#region Read methods
		#region Read method
		/// <summary>
		/// Reads the element from the specified XmlReader starting at the current position.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext to track the errors occurred during serialization. The context also provides access to the Store that holds the elements.</param>
		/// <param name="element">A ModelElement where the serialized representation should be deserialized into. The element is compatible with the CLR class handled by this serializer.</param>
		/// <param name="reader">An XmlReader to read the element from.</param>
		/// <remarks>Derived serializers should call the base implementation first and use the resulting element for further customizations.</remarks>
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
			// Attributes are read while the reader still sits on the start tag. Once
			// SkipToFirstChild moves it, they can no longer be reached.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);
				// The loop stops at the first non-element node, at the end of the input, or as
				// soon as any error has been recorded in the context.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					ReadElements(serializationContext, element, reader);
					// If ReadElements left the reader on an element, nothing recognised it. It is
					// reported and skipped so the loop moves forward instead of seeing the same
					// element again forever.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
			// Skip runs on every path, including an empty element, a failed read or a loop that
			// stopped early, so the reader always ends past this element's end tag and the caller
			// resumes at the next sibling.
			SerializationUtilities.Skip(reader);
		}
		#endregion
		#region TryCreateInstance methods
		#region TryCreateInstance method
		/// <summary>
		/// Deserializes the serialized element in the passed in XmlReader into a newly created model element instance and returns that instance.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext to track the errors occurred during serialization. The context also provides access to the Store that holds the elements.</param>
		/// <param name="reader">An XmlReader to read the element from.</param>
		/// <param name="partition">A Partition where the deserialized representation should be stored.</param>
		/// <remarks>This implementation tries to identify the instantiating serializer by 
		/// looking up a serializer that can produce the specific type, as indicated by 
		/// the current tag of the XmlReader. If no such serializer is found, the 
		/// serializer itself instantiates the element.</remarks>
		/// <returns>The deserialized representation or a null reference if an error occurred during parsing.</returns>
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
			ModelElement element = null;
			// Creation is attempted only when no error is recorded yet and the reader sits on an
			// element start.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				// The comparison is culture-sensitive, and the lookup tables use the same culture
				// comparer.
				if (String.Compare(tagName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built on the first tag that differs from XmlTagName and is then
					// kept for the life of this serializer instance. Later lookups reuse it.
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo element2DerivedFrom = null;
					// A tag that matches neither this serializer nor any descendant leaves element
					// null, and no message is logged here.
					if (derivedClasses.TryGetValue(tagName, out element2DerivedFrom))
					{
						if (element2DerivedFrom != null) // Element to be created is a sub-class of this element.
						{
							// Creation goes to the descendant's own serializer so the new element
							// gets the most derived type that the tag names.
							EndTerminateShapeSerializerBase serializer = serializationContext.Directory.GetSerializer(element2DerivedFrom.Id) as EndTerminateShapeSerializerBase;
							element = serializer.CreateInstance(serializationContext, reader, partition);
						}							
					}
				}
			}
			return element;
		}
		#endregion
		#region CreateInstance method
		/// <summary>
		/// Creates an instance according to the given XmlReader.
		/// </summary>
		/// <param name="serializationContext">The serializationContext.</param>
		/// <param name="reader">The reader.</param>
		/// <param name="partition">The partition.</param>
		/// <returns>an instance of the element</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// The attribute name matches the "Id" written by Write and returned by
			// MonikerAttributeName.
			string idString = reader.GetAttribute("Id");
			try
			{
				Guid id;
				// A missing or empty Id does not stop loading. A fresh Guid is generated and a
				// MissingId message is logged with that Guid, so references written against the
				// old identity will not find this element.
				if (String.IsNullOrEmpty(idString))
				{
					id = Guid.NewGuid();
					TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
					
				}
				else
				{
					// new Guid accepts the usual hex formats with or without braces or hyphens.
					// Any other text throws FormatException, which is logged below.
					id = new Guid(idString);
				}
				return new EndTerminateShape(partition,
					new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
			}
			catch (ArgumentNullException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idString);
			}
			catch (FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idString);
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idString);
			}
			// Null is returned only after an InvalidPropertyValue message has been recorded.
			return null;
		}
		#endregion
		#region HashTable for derived classes
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(EndTerminateShapeBase.DomainClassId);
			
			
			ReadOnlyCollection<DomainClassInfo> descendants = domainClass.AllDescendants;
			if (descendants != null)
			{
				foreach(DomainClassInfo derivedClass in descendants)
				{
					Type implType = derivedClass.ImplementationClass;
					
					// This entry is for the base class, it does not represent a xml tag
					if (implType.IsAbstract)
					{
						continue;
					}
					DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (domainClassSerializer != null)
					{
						string tag = domainClassSerializer.XmlTagName;
						// some extensions might not add this ability
						if (!string.IsNullOrEmpty(tag))
						{
							// Dictionary.Add throws ArgumentException if two descendant
							// serializers report the same tag.
							derivedClasses.Add(tag, derivedClass);
						}
					}
				}
			}
		}
		
		#endregion
		#endregion
		#endregion
		#region TryCreateMonikerInstance methods
		#region TryCreateMonikerInstance method
		/// <summary>
		/// Tries to read in a moniker only from the stream.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The reader.</param>
		/// <param name="sourceRolePlayer">The source role player.</param>
		/// <param name="relDomainClassId">The rel domain class id.</param>
		/// <param name="partition">The partition.</param>
		/// <returns>a new moniker for this element or null if there was an error.</returns>
		/// <remarks>This implementation tries to identify the monikering serializer by 
		/// looking up a serializer that can produce the specific type, as indicated by 
		/// the current tag of the XmlReader. If no such serializer is found, the 
		/// serializer itself instantiates the moniker.</remarks>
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
			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				// Only a tag that equals this serializer's own moniker tag is handled here
				// directly. Other tags go through the descendant table.
				if (String.Compare(tagName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo element2DerivedFrom = null;
					// A moniker tag that is not in the table leaves the result null.
					if (derivedClassMonikers.TryGetValue(tagName, out element2DerivedFrom))
					{
						if (element2DerivedFrom != null) // Element to be created is a sub-class of this element.
						{
							EndTerminateShapeSerializerBase serializer = serializationContext.Directory.GetSerializer(element2DerivedFrom.Id) as EndTerminateShapeSerializerBase;
							moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}							
					}
				}
			}
			return moniker;
		}
		#endregion
		#region CreateMonikerInstance method
		/// <summary>
		/// Creates a moniker instance according to the given XmlReader.
		/// </summary>
		/// <param name="serializationContext">The serializationContext.</param>
		/// <param name="reader">The reader.</param>
		/// <param name="sourceRolePlayer">The sourceRolePlayer.</param>
		/// <param name="relDomainClassId">The relDomainClassId.</param>
		/// <param name="partition">The partition.</param>
		/// <returns>a moniker instance</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string monikerAttribute = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			// An absent attribute and an empty one are both treated as a missing moniker.
			if (string.IsNullOrEmpty(monikerAttribute))
			{
				TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			try
			{
				Guid monikerGuid = new Guid(monikerAttribute);
				// The moniker is rewritten in "D" form, 36 characters with lowercase hex and
				// hyphens and no braces. A braced or uppercase Id in the file then yields the same
				// key that CalculateQualifiedName and Write produce for the element.
				monikerAttribute = monikerGuid.ToString("D", CultureInfo.CurrentCulture);
			
				// The key always uses EndTerminateShapeBase's class id, even when a derived
				// serializer builds it, so derived shapes share one Id space with this shape when
				// references are resolved.
				Moniker moniker = new Moniker(new MonikerKey(monikerAttribute, relDomainClassId, EndTerminateShapeBase.DomainClassId, partition.Store), partition.Store);
				moniker.Location = serializationContext.Location;
				
				// Line and column are recorded only if the reader can supply them, so a moniker
				// that later fails to resolve can be reported at its place in the file.
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerAttribute);
				return null;
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerAttribute);
				return null;
			}
		}
		#endregion
		#region HashTable for derived classes
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(EndTerminateShapeBase.DomainClassId);
			
			
			ReadOnlyCollection<DomainClassInfo> descendants = domainClass.AllDescendants;
			if (descendants != null)
			{
				foreach(DomainClassInfo derivedClass in descendants)
				{
					DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (domainClassSerializer != null)
					{
						string tag = domainClassSerializer.MonikerTagName;
						// some extensions might not add this ability
						if (!string.IsNullOrEmpty(tag))
						{
							// As above, a duplicate moniker tag makes Add throw.
							derivedClassMonikers.Add(tag, derivedClass);
						}
					}
				}
			}
		}
		
		#endregion
		#endregion
		#endregion
		#region Write methods
		#region WriteMoniker method
		/// <summary>
		/// Writes a moniker for a model element to the specified XmlWriter starting at the current position.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext to track the errors occurred during serialization. The context also provides access to the Store that holds the elements.</param>
		/// <param name="element">A ModelElement to write to the XmlWriter as a moniker.</param>
		/// <param name="writer">An XmlWriter to use for serialization.</param>
		/// <param name="sourceRolePlayer">The source roleplayer of the relationship that relates the model element to its parent (i.e., the direct owner).</param>
		/// <param name="relSerializer">The serializer instance for the relationship type that relates the element to its parent.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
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
			if (sourceRolePlayer == null)
			{
				throw new ArgumentNullException("sourceRolePlayer");
			}
			if (relSerializer == null)
			{
				throw new ArgumentNullException("relSerializer");
			}
			// The qualified name is the element's Guid in "D" form, so it matches the Id attribute
			// that Write emits.
			string monikerAttribute = CalculateQualifiedName(serializationContext.Directory, element);
			// Start the element
			writer.WriteStartElement(MonikerTagName);
			
			// Write out the moniker attribute
			writer.WriteAttributeString(MonikerAttributeName, monikerAttribute);
			// End the element
			writer.WriteEndElement();
		}
		#endregion
		#region Write method
		/// <summary>
		/// Writes the element to the specified XmlWriter starting at the current position.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext to track the errors occurred during serialization. The context also provides access to the Store that holds the elements.</param>
		/// <param name="element">A ModelElement to write to the XmlWriter.</param>
		/// <param name="writer">An XmlWriter to use for serialization.</param>
		/// <param name="rootElementSettings">A settings object containing various items you may need when serializing root (top-level) elements.</param>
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
			// Start the xml element
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// A namespace is written only when root settings supply one. Nested elements are
				// written without one.
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			
			// If serializing multiple roots, create the version attribute of the xml element
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			
			// Write element identifier attribute
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			
			// Attributes must be written before any child content. XmlWriter does not accept
			// attributes after child elements have started.
			WritePropertiesAsAttributes(serializationContext, element, writer);
			// After a failed property write the children are skipped, but the end tag is still
			// written so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			// This closes whichever start element was opened above, with or without a namespace.
			writer.WriteEndElement();
		}
		#endregion
		#endregion
		#region CalculateQualifiedName method
		/// <summary>
		/// Calculates a fully qualified name for the element.
		/// </summary>
		/// <param name="directory">The directory to query type serializers from.</param>
		/// <param name="element">The element to calculate the qualified name for.</param>
		/// <returns>The element's fully qualified name.</returns>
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
			EndTerminateShape modelElement = element as EndTerminateShape;
			// The "D" format here must stay the same as the format used in Write and
			// CreateMonikerInstance, or monikers will not match the ids they refer to.
			return modelElement.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		#endregion
		#region GetMonikerQualifier method
		/// <summary>
		/// MonikerQualifier references are not supported.
		/// </summary>
		/// <param name="directory">The directory.</param>
		/// <param name="element">The element.</param>
		/// <returns>Always returns an empty string as this serialization does not support monikers as roots.</returns>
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
			// An empty qualifier means monikers are not scoped by any qualifier.
			return string.Empty;
		}
		#endregion
	}
	#endregion
	#region EndTerminateShapeSerializer class
	/// <summary>
	/// EndTerminateShapeSerializer
	/// </summary>
	public class EndTerminateShapeSerializer : EndTerminateShapeSerializerBase
	{
		#region Constructor
		/// <summary>
		/// EndTerminateShapeSerializer
		/// </summary>
		public EndTerminateShapeSerializer()
			: base()
		{
		}
		#endregion
	}
	#endregion
}
