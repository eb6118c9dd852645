/*
 * Reads and writes ConditionOR model elements as XML, and reads and writes moniker elements that
 * refer to them by GUID. Read takes the attributes first, then loops over the child elements.
 * TryCreateInstance and TryCreateMonikerInstance pick a handler from the element's local name:
 * either this serializer, or the serializer of a descendant domain class found through a tag-name
 * lookup table. Each lookup table is built on first need and kept for the serializer's lifetime.
 * Write emits the tag, an optional namespace and version, the Id, the properties and the children.
 * WriteMoniker emits the same GUID form that CreateMonikerInstance normalizes to.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing.Design;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Jalrevik.TeldeRa
{
	public class ConditionORSerializer : ConditionsSerializer
	{
		/// <summary>
		/// Maps the XML tag names of non-abstract descendants of ConditionOR to their domain class.
		/// It stays null until TryCreateInstance first sees a tag other than XmlTagName, and is
		/// then filled once and reused.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps the moniker tag names of descendants of ConditionOR to their domain class. Unlike
		/// derivedClasses, abstract descendants are included. It is filled once, on the first
		/// unmatched moniker tag.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#region Constructor, domain-specific identity
		/// <summary>
		/// ConditionORSerializer Constructor
		/// </summary>
		public ConditionORSerializer()
		{
		}
		/// <summary>
		/// Gets XML serialization information for this class
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return @"conditionOR"; }
		}
		/// <summary>
		/// Gets XML serialization information for Moniker elements
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return @"conditionORMoniker"; }
		}
		/// <summary>
		/// Gets XML serialization information for Moniker elements
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return @"Id"; }
		}
		#endregion

		#region Serialize ConditionOR
		/// <summary>
		/// ConditionORSerializer Read method
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			if (element == null) { throw new ArgumentNullException("element"); }
			if (reader == null) { throw new ArgumentNullException("reader"); }
			// Attributes are read while the reader still sits on the start tag, before it moves to
			// any child.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// A self-closing element such as <conditionOR Id="..."/> has no children, so only the
			// final Skip runs.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);
				// ReadElements consumes the children it recognizes. If it stops on another
				// element, that element is reported and skipped so the loop advances rather than
				// revisiting the same node.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					ReadElements(serializationContext, element, reader);
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
			// Moves past this element's end (or past the empty element) so the caller continues at
			// the next sibling.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Returns an instance of the class this Serializer handles, if the current snippet represents this class, or an instance of an appropriate serializer for this snippet.
		/// </summary>
		/// <returns>An instance of the class this.TryCreateInstance handles, if the current snippet represents this class, or an instance of an appropriate serializer for this snippet.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			if (reader == null) { throw new ArgumentNullException("reader"); }
			if (partition == null) { throw new ArgumentNullException("partition"); }
			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string xmlTag = reader.LocalName;
				// An exact tag match creates a ConditionOR here. Any other tag may belong to a
				// subclass and goes to the lookup table.
				if (string.Compare(xmlTag, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedClass = null;
					// An unknown tag leaves element null, which tells the caller that this snippet
					// is not a ConditionOR or one of its subclasses.
					if (derivedClasses.TryGetValue(xmlTag, out derivedClass) && derivedClass != null)
					{
						// Delegates to the subclass's registered serializer, so its own
						// CreateInstance builds the subclass type.
						ConditionORSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ConditionORSerializer;
						element = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

		/// <summary>
		/// Creates a new instance of the class targeted by this Serializer.
		/// </summary>
		/// <returns>A new instance of the class targeted by this Serializer.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// The Id attribute is read raw here. Unlike the moniker path, it is not unescaped
			// first.
			String idStr = reader.GetAttribute("Id");
			try
			{
				Guid idValue;
				// A missing or empty Id does not stop loading. A fresh GUID is generated, a
				// missing-id message is recorded, and the element is still created.
				if (string.IsNullOrEmpty(idStr))
				{
					idValue = Guid.NewGuid();
					TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, idValue);
				}
				else
				{
					// A malformed value such as "abc" throws FormatException, which is caught
					// below, reported as an invalid Id, and leads to null.
					idValue = new Guid(idStr);
				}
				// The parsed GUID becomes the element's identity through the Id property
				// assignment, which is what monikers written by CalculateQualifiedName refer to.
				return new ConditionOR(partition,
					new PropertyAssignment(ElementFactory.IdPropertyAssignment, idValue));
			}
			catch (ArgumentNullException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idStr);
			}
			catch (FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idStr);
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idStr);
			}
			// Reached only after one of the handlers above has reported an invalid Id, so the
			// caller gets null and no element.
			return null;
		}

		/// <summary>
		/// Fills derivedClasses from every descendant of ConditionOR that has a registered
		/// serializer with a non-empty tag name.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ConditionOR.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDerivedTypes = domainClass.AllDescendants;
			if (allDerivedTypes != null)
			{
				foreach (DomainClassInfo subclass in allDerivedTypes)
				{
					Type implClass=subclass.ImplementationClass;
					// Abstract subclasses cannot be instantiated, so no tag is recorded for them
					// and their tags fall through as unknown.
					if (!(implClass.IsAbstract))
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(subclass.Id);
						if (serializer != null)
						{
							string subclassTagName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(subclassTagName))
							{
								// Dictionary.Add throws on a repeated key, so this requires each
								// concrete subclass serializer to use a distinct tag name.
								derivedClasses.Add(subclassTagName, subclass);
							}
						}
					}
					// Skip over abstract classes
				}
			}
		}
		#endregion

		#region Serialize ConditionORMoniker
		/// <summary>
		/// ConditionORSerializer TryCreateMonikerInstance method
		/// </summary>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			if (reader == null) { throw new ArgumentNullException("reader"); }
			if (sourceRolePlayer == null) { throw new ArgumentNullException("sourceRolePlayer"); }
			if (partition == null) { throw new ArgumentNullException("partition"); }
			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string xmlTag = reader.LocalName;
				// An exact moniker tag match is handled here. Other tags are looked up among the
				// subclass moniker tags.
				if (string.Compare(xmlTag, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedClassMoniker = null;
					// An unmatched tag leaves moniker null for the caller.
					if (derivedClassMonikers.TryGetValue(xmlTag, out derivedClassMoniker) && derivedClassMoniker != null)
					{
						ConditionORSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassMoniker.Id) as ConditionORSerializer;
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// ConditionORSerializer CreateMonikerInstance method
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// The attribute value is XML-unescaped before parsing. A missing or empty value is
			// reported as a missing moniker, and no moniker is produced.
			string idStr = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			if (string.IsNullOrEmpty(idStr))
			{
				TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			try
			{
				Guid idValue = new Guid(idStr);
				// Re-formats the GUID into "D" form, for example 8-4-4-4-12 hex groups with
				// hyphens. A reference written with braces or no hyphens then yields the same key
				// string that WriteMoniker and CalculateQualifiedName produce.
				idStr = idValue.ToString("D", CultureInfo.CurrentCulture);
				// The key combines the normalized id, the relationship class passed in, and the
				// ConditionOR class id, within this partition's store.
				Moniker moniker = new Moniker(new MonikerKey(idStr, relDomainClassId, ConditionOR.DomainClassId, partition.Store), partition.Store);
				moniker.Location = serializationContext.Location;
				// Line and column are copied only when the reader exposes them, so messages about
				// this reference can point at its position in the file.
				IXmlLineInfo readerAsLineInfo = reader as IXmlLineInfo;
				if (readerAsLineInfo != null)
				{
					moniker.Line = readerAsLineInfo.LineNumber;
					moniker.Column = readerAsLineInfo.LinePosition;
				}
				return moniker;
			}
			catch (FormatException)
			{
				// idStr is not reassigned when parsing fails, so the message shows the value as
				// read, after unescaping.
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), idStr);
				return null;
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), idStr);
				return null;
			}
		}

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ConditionOR.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDerivedTypes = domainClass.AllDescendants;
			if (allDerivedTypes != null)
			{
				foreach (DomainClassInfo subclass in allDerivedTypes)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(subclass.Id);
					if (serializer != null)
					{
						string subclassMonikerTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(subclassMonikerTagName))
						{
							derivedClassMonikers.Add(subclassMonikerTagName, subclass);
						}
					}
				}
			}
		}
		#endregion

		#region Write ConditionOR
		/// <summary>
		/// ConditionORSerializer WriteMoniker method
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			if (element == null) { throw new ArgumentNullException("element"); }
			if (writer == null) { throw new ArgumentNullException("writer"); }
			if (sourceRolePlayer == null) { throw new ArgumentNullException("sourceRolePlayer"); }
			if (relSerializer == null) { throw new ArgumentNullException("relSerializer"); }
			// The reference text is the element's GUID in "D" form, as CalculateQualifiedName
			// builds it.
			string str = CalculateQualifiedName(serializationContext.Directory, element);
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, str);
			writer.WriteEndElement();
		}

		/// <summary>
		/// ConditionORSerializer Write method
		/// </summary>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			if (element == null) { throw new ArgumentNullException("element"); }
			if (writer == null) { throw new ArgumentNullException("writer"); }

			// write root element start+namespace
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// A namespace is attached to the start tag only when the settings give a non-empty
				// target namespace; otherwise the tag is written without one.
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}

			// write version
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				// Version.ToString(4) writes all four components, for example 1.0.0.0.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// write identifier
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

			// write properties as attributes
			WritePropertiesAsAttributes(serializationContext, element, writer);

			// write all elements
			if (!serializationContext.Result.Failed)
			{
				// Children are written only if writing the properties left no failure. The end tag
				// below is written either way, so the element is always closed.
				WriteElements(serializationContext, element, writer);
			}

			// end of element
			writer.WriteEndElement();
		}
		#endregion

		#region DomainXmlSerializer methods
		/// <summary>
		/// Returns unqualified or qualified name to use in ",ref"-field in XML serialization
		/// </summary>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null) { throw new ArgumentNullException("directory"); }
			if (element == null) { throw new ArgumentNullException("element"); }
			// The qualified name is just the GUID in "D" form, with no qualifier, which matches
			// GetMonikerQualifier returning an empty string.
			ConditionOR semanticElement = element as ConditionOR;
			return semanticElement.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		/// <summary>
		/// Returns the qualifier for monikers in the file.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null) { throw new ArgumentNullException("directory"); }
			if (element == null) { throw new ArgumentNullException("element"); }
			// The qualifier is the same empty string for any element.
			return string.Empty;
		}
		#endregion
	}
}
