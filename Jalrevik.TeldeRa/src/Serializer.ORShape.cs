/*
 * Reads and writes ORShape diagram elements as XML through the Visual Studio modeling
 * serialization framework. Loading runs through TryCreateInstance, which creates an ORShape when
 * the tag is "oRShape" and otherwise hands off to the serializer of a matching descendant class;
 * Read then fills the new element's attributes and child elements. Moniker handling follows the
 * same pattern: a moniker element is turned into a Moniker keyed by a normalized Guid string, and
 * WriteMoniker writes that same Guid back. Problems are reported through serializationContext and
 * its Result rather than thrown. Two tag-to-class lookup tables are built on first use and kept
 * for the life of the serializer instance.
 */
using System;
using System.Diagnostics;
using System.Xml;
using System.Collections.Generic;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System.Diagnostics.CodeAnalysis;
namespace Jalrevik.TeldeRa
{
	public abstract class ORShapeSerializerBase : ImageShapeSerializer
	{
		/// <summary>
		/// Maps the XML tag name of each non-abstract ORShapeBase descendant that has a serializer
		/// to its class info; stays null until TryCreateInstance first meets a tag other than
		/// XmlTagName.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Like derivedClasses but keyed by moniker tag names, and abstract descendants are not
		/// filtered out when it is built.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				// TryCreateInstance compares incoming tags against this exact string,
				// case-sensitively, so an element spelled differently is not read as an ORShape.
				return "oRShape";
			}
		}
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "oRShapeMoniker";
			}
		}	
		
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				// On write, the attribute value is the element Id in Guid "D" format; on read, it
				// is parsed back as a Guid.
				return "Id";
			}
		}
		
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
			
			// Attributes are read first because the reader is still positioned on the start tag;
			// SkipToFirstChild moves past it.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// A self-closing <oRShape .../> has no children and no separate end tag, so the child
			// loop is skipped entirely.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
                // Skip 'oRShape' element
				SerializationUtilities.SkipToFirstChild(reader);
				
				// The loop ends on the first non-element node, normally the closing tag, or on EOF
				// or failure.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					ReadElements(serializationContext, element, reader);
					
					// Anything ReadElements leaves behind is an element it did not recognize. It
					// is reported and skipped so that the next pass starts on a different node
					// instead of the same one.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
							TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							
							// Skip 'ORShape' subtree
							SerializationUtilities.Skip(reader);
					}
				}
			}
			
			// Skip 'ORShape' element
			SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Returns null when the reader is not on an element, when an earlier step failed, or when
		/// the tag matches neither this class nor any registered descendant. For example, "oRShape"
		/// goes to this CreateInstance, while a descendant's tag goes to that descendant's
		/// serializer.
		/// </summary>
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

			ModelElement newElement = null;
            // Create the ORShape element iff the XML element is ORShape.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				if (string.Compare(elementName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					newElement = CreateInstance(serializationContext, reader, partition);
				}
				else // Search for descendant class XML elements
				{
					// The table is built only the first time a non-matching tag is seen and is
					// then reused for later lookups.
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					
					DomainClassInfo derivedClass = null;
					if (derivedClasses.TryGetValue(elementName, out derivedClass))
					{
						if (derivedClass != null)
						{
							// Create the derived element appropriately and carry on serialization.
							ORShapeSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ORShapeSerializerBase;
							newElement = derivedSerializer.CreateInstance(serializationContext, reader, partition);
						}
					}
				}
			}

			return newElement;
		}
		
		/// <summary>
		/// An empty or missing Id is replaced with a new Guid and reported through MissingId, so
		/// loading can go on. A malformed Id such as "xyz" makes the Guid constructor throw
		/// FormatException; that is reported as an invalid Id value and null is returned.
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string id = reader.GetAttribute("Id");
			try
			{
				Guid guid = Guid.Empty;
				if (string.IsNullOrEmpty(id))
				{
					// Generate a new id to continue serialization.
					guid = Guid.NewGuid();
					TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, guid);
				}
				else
				{
					guid = new Guid(id);
				}
			
				// The parsed Guid becomes the element's Id. Monikers written for this shape carry
				// the same Guid string.
				return new ORShape(partition,
					new PropertyAssignment(ElementFactory.IdPropertyAssignment, guid));
			}
			catch (ArgumentNullException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
			}
			catch (FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
			}
			return null;
		}
		
		/// <summary>
		/// Starts from the ORShapeBase class info and walks all its descendants. Abstract classes,
		/// classes with no registered serializer and empty tag names are skipped. Dictionary.Add
		/// throws if two descendants share a tag name.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Initialize the derived classes lookup table.
			derivedClasses  = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseClass = domainDataDirectory.GetDomainClass(ORShapeBase.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDerivedClasses = baseClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo classInfo in allDerivedClasses)
				{
					Type classType = classInfo.ImplementationClass;
					if (!classType.IsAbstract)
					{
						DomainClassXmlSerializer xmlSerializer = serializationContext.Directory.GetSerializer(classInfo.Id);
						if (xmlSerializer != null)
						{
							string tagName = xmlSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(tagName))
							{
								derivedClasses.Add(tagName, classInfo);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Moniker counterpart of TryCreateInstance. It matches against MonikerTagName and uses the
		/// derivedClassMonikers table, returning null under the same conditions.
		/// </summary>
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

			Moniker newElement = null;
			// Create the ORShape Moniker instance iff the XML element is ORShape Moniker.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				if (string.Compare(elementName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					newElement = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else // Search for descendant class XML Moniker elements
				{
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					
					DomainClassInfo derivedClass = null;
					if (derivedClassMonikers.TryGetValue(elementName, out derivedClass))
					{
						if (derivedClass != null)
						{
							// Create the derived element appropriately and carry on serialization.
							ORShapeSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ORShapeSerializerBase;
							newElement = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
					}
				}
			}

			return newElement;
		}

		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// The attribute is unescaped before parsing. A missing or empty value is reported and
			// yields null.
			string monikerValue = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			if (string.IsNullOrEmpty(monikerValue))
			{
				TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			try
			{
				// Reformatting as "D" gives lowercase, hyphenated text without braces. Both
				// "{AB...}" and "ab..." therefore produce the same key, in the same format that
				// CalculateQualifiedName writes.
				Guid guid = new Guid(monikerValue);
				// Normalize input-Guid to a standard format.
				monikerValue = guid.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
			
				// The key combines the Id text, the relationship class Id and the ORShapeBase
				// class Id in the partition's store.
				Moniker moniker = new Moniker(new MonikerKey(monikerValue, relDomainClassId, ORShapeBase.DomainClassId, partition.Store), partition.Store);

				// Source location, line and column are stored on the moniker; line and column are
				// set only when the reader implements IXmlLineInfo.
				moniker.Location = serializationContext.Location;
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
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerValue);
				return null;
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerValue);
				return null;
			}
		}
		
		/// <summary>
		/// Same walk as ConstructDerivedClassesLookupTable, but without the IsAbstract filter. A
		/// duplicate moniker tag makes Add throw.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Initialize the derived class moniker lookup table.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseClass = domainDataDirectory.GetDomainClass(ORShapeBase.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDerivedClasses = baseClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo classInfo in allDerivedClasses)
				{
					DomainClassXmlSerializer xmlSerializer = serializationContext.Directory.GetSerializer(classInfo.Id);
					if (xmlSerializer != null)
					{
						string tagName = xmlSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tagName))
						{
							derivedClassMonikers.Add(tagName, classInfo);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Writes &lt;oRShapeMoniker Id="..."/&gt; using CalculateQualifiedName, so the written
		/// value is the "D"-format Id that CreateMonikerInstance normalizes to when reading.
		/// sourceRolePlayer and relSerializer are checked for null but not otherwise used.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Generated code.")]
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

			string qualifiedName = CalculateQualifiedName(serializationContext.Directory, element);			
			
			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(this.MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}

		/// <summary>
		/// The order is: start tag (with a namespace when one is given), optional dslVersion, Id,
		/// remaining attributes, then child elements. Attributes must all come before
		/// WriteElements, since XmlWriter cannot add attributes once child content has been
		/// written.
		/// </summary>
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
				// Version.ToString(4) throws ArgumentException unless all four version components
				// are defined.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// Write Id attribute
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));
			
			WritePropertiesAsAttributes(serializationContext, element, writer);
			
			// Child elements are skipped once an attribute write has marked the result as failed.
			if (!serializationContext.Result.Failed)
			{
 				WriteElements(serializationContext, element, writer);
			}
			// The end tag is written even after a failure, so the element is always closed.
			writer.WriteEndElement();
		}

		/// <summary>
		/// Gives the element Id as lowercase "D"-format Guid text, which is the moniker value
		/// written by WriteMoniker. The element is cast with "as" to ORShape before its Id is read.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Generated code.")]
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
			ORShape shape = element as ORShape;
			return shape.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}
		
		/// <summary>
		/// Returns an empty qualifier, so the Id alone identifies an ORShape moniker.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Generated code.")]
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
			return string.Empty;
		}

	}
	
	/// <summary>
	/// Handles the serialization of ORShape instances.
	/// </summary>
	public class ORShapeSerializer : ORShapeSerializerBase
	{
	}
}
