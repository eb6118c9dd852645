using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Xml;
namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// The XML serializer for PoolSwin.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "Generated code.")]
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]	
	public abstract class PoolSwinSerializerBase : SwimlaneShapeSerializer
	{
		/// <summary>
		/// A look-up table containing derived classes of PoolSwin.
		/// </summary>
		Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// A look-up table containing derived classes' monikers of PoolSwin.
		/// </summary>
		Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Try to create an instance of the current class.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader object.</param>
		/// <param name="partition">Partition object.</param>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Generated code.")]
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (null == serializationContext)
			{
				throw new ArgumentNullException("serializationContext");
			}
			
			if (null == reader)
			{
				throw new ArgumentNullException("reader");
			}
			
			if (null == partition)
			{
				throw new ArgumentNullException("partition");
			}

            ModelElement element = null;
			if (false == serializationContext.Result.Failed && false == reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string fullName = reader.LocalName;
				// The exact own tag is tried first; only other tags fall through to the descendant
				// table.
				if (StringComparer.CurrentCulture.Compare(fullName, this.XmlTagName) == 0)
				{
					// This calls the virtual CreateInstance, so a descendant serializer overriding
					// it takes over creation for the base tag too.
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					if (null == derivedClasses)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo domainClass;
					if (derivedClasses.TryGetValue(fullName, out domainClass) && null != domainClass)
					{
						// The cast assumes every descendant's serializer derives from
						// PoolSwinSerializerBase; otherwise it yields null and the next call
						// throws.
						PoolSwinSerializerBase serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as PoolSwinSerializerBase;

						element = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}		
			
            return element;
		}
		
		/// <summary>
		/// Construct a lookup table which can be used to quickly find derived classes.	
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Current-culture comparison is used for tag lookup, matching the comparison used for
			// the own tag above.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo thisInfo = domainDataDirectory.GetDomainClass(PoolSwinBase.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> subClasses = thisInfo.AllDescendants;
			if (null != subClasses)
			{
				foreach (DomainClassInfo subClass in subClasses)
				{
					Type type = subClass.ImplementationClass;
					if (!type.IsAbstract)
					{
						DomainClassXmlSerializer subClassSerializer = serializationContext.Directory.GetSerializer(subClass.Id);
						if (null != subClassSerializer)
						{
							string subClassTag = subClassSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(subClassTag))
							{
								// Add throws if two concrete descendants share a tag, so tags must
								// be unique across the hierarchy.
								derivedClasses.Add(subClassTag, subClass);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Attempt to instantiate a moniker with the same type as this serializer and read in monikers data by XML attributes and elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader object.</param>
		/// <param name="sourceRolePlayer">The model element that acts as a source role player to the relationship that is serialized.</param>
		/// <param name="relDomainClassId">The global identifier of the domain relationship that is serialized.</param>
		/// <param name="partition">Partition object.</param>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Generated code.")]
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			if (null == serializationContext)
			{
				throw new ArgumentNullException("serializationContext");
			}
			
			if (null == reader)
			{
				throw new ArgumentNullException("reader");
			}
			
			if (null == sourceRolePlayer)
			{
				throw new ArgumentNullException("sourceRolePlayer");
			}
			
			if (null == partition)
			{
				throw new ArgumentNullException("partition");
			}

            Moniker moniker = null;
			if (false == serializationContext.Result.Failed && false == reader.EOF && XmlNodeType.Element == reader.NodeType)
			{
				string fullName = reader.LocalName;
				// The own moniker tag is checked before the descendant table, mirroring
				// TryCreateInstance.
				if (StringComparer.CurrentCulture.Compare(fullName, this.MonikerTagName) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (null == derivedClassMonikers)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo domainClass;
					if (derivedClassMonikers.TryGetValue(fullName, out domainClass) && null != domainClass)
					{
						PoolSwinSerializerBase serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as PoolSwinSerializerBase;

						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			
			return moniker;
		}

		/// <summary>
		/// Construct a lookup table which can be used to quickly find derived classes' monikers.	
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo thisInfo = domainDataDirectory.GetDomainClass(PoolSwinBase.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> subClasses = thisInfo.AllDescendants;
			if (null != subClasses)
			{
				foreach (DomainClassInfo subClass in subClasses)
				{
					DomainClassXmlSerializer subClassSerializer = serializationContext.Directory.GetSerializer(subClass.Id);
					if (null != subClassSerializer)
					{
						string subClassMonikerTag = subClassSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(subClassMonikerTag))
						{
							// Add throws on duplicate moniker tags among descendants.
							derivedClassMonikers.Add(subClassMonikerTag, subClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Write the moniker given an element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The ModelElement object to be moniklized.</param>
		/// <param name="writer">XmlWriter object.</param>
		/// <param name="sourceRolePlayer">The model element that acts as a source role player to the relationship that is serialized.</param>
		/// <param name="relSerializer">DomainRelationshipXmlSerializer object.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			if (null == serializationContext)
			{
				throw new ArgumentNullException("serializationContext");
			}
			
			if (null == element)
			{
				throw new ArgumentNullException("element");
			}
			
			if (null == writer)
			{
				throw new ArgumentNullException("writer");
			}

			if (null == sourceRolePlayer)
			{
				throw new ArgumentNullException("sourceRolePlayer");
			}

			if (null == relSerializer)
			{
				throw new ArgumentNullException("relSerializer");
			}

			// The moniker key is the same string CalculateQualifiedName gives, so reading it back
			// must accept the "D" GUID form.
			string monikerKey = this.CalculateQualifiedName(serializationContext.Directory, element);

			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(this.MonikerAttributeName, monikerKey);
			writer.WriteEndElement();

		}

		/// <summary>
		/// Write an element to XML
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement object that describes the root element.</param>
		/// <param name="writer">XmlWriter object.</param>
		/// <param name="rootElementSettings">Root element settings.</param>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Generated code.")]
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (null == serializationContext)
			{
				throw new ArgumentNullException("serializationContext");
			}
			
			if (null == element)
			{
				throw new ArgumentNullException("element");
			}
			
			if (null == writer)
			{
				throw new ArgumentNullException("writer");
			}

			// start element
			if (null != rootElementSettings && false == string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// The schema namespace is applied only when writing as a root element with a
				// non-empty target namespace.
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			
			if (null != rootElementSettings && rootElementSettings.Version != null)
			{
				// The version is written with all four components, for example 1.0.0.0.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			
			// write Id as attribute
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

			// write attributes
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			// write child elements
			if (false == serializationContext.Result.Failed)
			{
				// Child elements are skipped once attribute writing has failed, but the end
				// element is still written so the XML stays balanced.
				base.WriteElements(serializationContext, element, writer);
			}

			// end element
			writer.WriteEndElement();
		}

		/// <summary>
		/// Calculate the qualified name used when an instance of this element is serialized.
		/// </summary>
		/// <param name="directory">A collection of serializers to be searched.</param>
		/// <param name="element">The element that is going to be seralized.</param>
		/// <returns>The calculated qualified name as a string.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (null == directory)
			{
				throw new ArgumentNullException("directory");
			}
			if (null == element)
			{
				throw new ArgumentNullException("element");
			}
			// The cast assumes element is a PoolSwin; any other type yields null and the next line
			// throws.
			PoolSwin instance = element as PoolSwin;
			//no property found in the domain model to become a part of the qualified name
			return instance.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		
		/// <summary>
		/// Get the moniker qualifier.
		/// </summary>
		/// <param name="directory">A collection of serializers to be searched.</param>
		/// <param name="element">The element that to be deseralized from its moniker.</param>
		/// <returns>The moniker qualifier as a string.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (null == directory)
			{
				throw new ArgumentNullException("directory");
			}
			if (null == element)
			{
				throw new ArgumentNullException("element");
			}
			// PoolSwin could not be participating in a relationship (to another model element) that requires monikerization,
			// Returns String.Empty as a placeholder.
			return string.Empty;
		}

		/// <summary>
		/// Read an instance based on the class to be serialized from XML.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement object that describes the root element.</param>
		/// <param name="reader">XmlReader object.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (null == serializationContext)
			{
				throw new ArgumentNullException("serializationContext");
			}
			
			if (null == element)
			{
				throw new ArgumentNullException("element");
			}
			
			if (null == reader)
			{
				throw new ArgumentNullException("reader");
			}

			// read XML attributes
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// An empty element has no children, so the child loop is skipped and only the final
			// skip advances past it.
			if (false == serializationContext.Result.Failed && false == reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);

				// Each pass lets the base class consume known children; anything it leaves on an
				// element start is reported and skipped, so one unknown child does not stop the
				// load.
				while (false == serializationContext.Result.Failed && false == reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					// read XML child elements
					base.ReadElements(serializationContext, element, reader);

					// catch mismatched XML element and skip
					if (false == serializationContext.Result.Failed && false == reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						// we are not expected to read any elements
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}

			// The reader always ends past this element, whether or not reading failed, so the
			// caller's position stays consistent.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Read an instance based on the class to be serialized from XML.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader object.</param>
		/// <param name="partition">Partition object.</param>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// retrieve Id from reader
			string id = reader.GetAttribute("Id");
			try
			{
				Guid ownId;
				// A missing id does not fail the load: a fresh GUID is generated and a MissingId
				// message records it.
				if (string.IsNullOrEmpty(id))
				{
					ownId = Guid.NewGuid();
					TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, ownId);
				}
				else
				{
					ownId = new Guid(id);
				}
				return new PoolSwin(partition,
							new PropertyAssignment(ElementFactory.IdPropertyAssignment, ownId));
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
			// Any id that cannot be parsed is reported and null is returned, so the element is not
			// created.
			return null;
		}

		/// <summary>
		/// Read a moniker of this class from XML.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader object.</param>
		/// <param name="sourceRolePlayer">The model element that acts as a source role player to the relationship that is serialized.</param>
		/// <param name="relDomainClassId">The global identifier of the domain relationship that is serialized.</param>
		/// <param name="partition">Partition object.</param>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string monikerKey = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			if (string.IsNullOrEmpty(monikerKey))
			{
				TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			try
			{
				Guid id = new Guid(monikerKey);
				// The key is normalised to the "D" GUID form so it matches the string written by
				// WriteMoniker.
				monikerKey = id.ToString("D", CultureInfo.CurrentCulture);
				// The moniker targets PoolSwinBase.DomainClassId, so it can resolve to any element
				// of that class or its descendants.
				Moniker moniker = new Moniker(new MonikerKey(monikerKey, relDomainClassId, PoolSwinBase.DomainClassId, partition.Store), partition.Store);
				moniker.Location = serializationContext.Location;
				IXmlLineInfo info = reader as IXmlLineInfo;
				if (null != info)
				{
					moniker.Line = info.LineNumber;
					moniker.Column = info.LinePosition;
				}
				return moniker;
			}
			catch (FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerKey);
				return null;
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerKey);
				return null;
			}
		}
		
		/// <summary>
		/// Gets a name for the XML element that this serializer describes.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "poolSwin"; }
		}

		/// <summary>
		/// Gets a name for the moniker element that this serializer describes.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return "poolSwinMoniker"; }
		}		
		
		/// <summary>
		/// Gets a name for the element to be monikerized.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return "Id"; }
		}		
	}
}
