/*
 * Reads and writes a connector link between two conditions as one XML element, with its color,
 * dash style and thickness stored as attributes after those the base link-shape serializer
 * handles. On load, TryCreateInstance creates the element when the tag matches this class's own
 * tag. Otherwise it builds a tag-to-class table once, from the serializers of descendant domain
 * classes, and hands creation to the matching derived serializer. Read then fills attributes and
 * child elements in place, and Write emits the same layout in the same order. These links cannot
 * be referenced by moniker, so moniker creation fails and WriteMoniker only reports an error.
 */
#pragma warning disable 1591

namespace Jalrevik.TeldeRa
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Drawing;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	
	public abstract class CnnConditionToConditionSerializerBase : BinaryLinkShapeSerializer
	{
		/// <summary>
		/// Maps a derived serializer's XmlTagName to its domain class. It stays null until
		/// TryCreateInstance first sees a tag that is not this class's own, and it is then reused
		/// for the life of this serializer instance.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps a derived serializer's MonikerTagName to its domain class, built lazily by
		/// TryCreateMonikerInstance in the same way as derivedClasses.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		
		protected CnnConditionToConditionSerializerBase()
		{
		}
		
		/// <summary>
		/// Used as the element name in Write and matched against the reader's local name in
		/// TryCreateInstance, so changing it breaks loading of files written with the old name.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "cnnConditionToCondition";
			}
		}
		
		/// <summary>
		/// Empty, so ConstructDerivedClassMonikersLookupTable never registers this class, and the
		/// comparison in TryCreateMonikerInstance only succeeds for an element whose local name is
		/// empty.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}
		
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}
		
		/// <summary>
		/// Expects the reader to be positioned on the start tag of this link's element, and leaves
		/// it after that element whether or not the content was understood.
		/// </summary>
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
			// read attributes
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// read child elements
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);
				// ReadElements consumes any child elements it recognises. When an element is still
				// current after that call, it is reported and skipped so the loop moves on instead
				// of stopping at the first unknown child.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					this.ReadElements(serializationContext, element, reader);
					
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
			// Moves past the closing tag, or past the whole element when it was empty, so the
			// caller's reader continues at the next sibling.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Each attribute is handled on its own. A missing attribute leaves the property at its
		/// current value, and an unparsable one is reported through IgnoredPropertyValue and also
		/// left unchanged. For example, thickness="abc" fails TryGetValue&lt;float&gt;, a message
		/// is logged, and Thickness keeps its value. Once the context result has failed, the
		/// remaining attributes are not read.
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			CnnConditionToCondition targetElement = element as CnnConditionToCondition;
			// check for cancellation or error
			if (!serializationContext.Result.Failed)
			{
				// color
				string colorAttr = reader.GetAttribute("color");
				if(colorAttr != null)
				{
					Color colorValue;
					// The raw attribute text is unescaped before parsing, so the same escaping
					// applied on write is reversed here.
					if(SerializationUtilities.TryGetValue<Color>(SerializationUtilities.UnescapeXmlString(colorAttr), out colorValue))
					{
						targetElement.Color = colorValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "color", typeof(Color), colorAttr);
					}
				}
			}
			// check for cancellation or error
			if (!serializationContext.Result.Failed)
			{
				// dashStyle
				string dashStyleAttr = reader.GetAttribute("dashStyle");
				if(dashStyleAttr != null)
				{
					System.Drawing.Drawing2D.DashStyle dashStyleValue;
					if(SerializationUtilities.TryGetValue<System.Drawing.Drawing2D.DashStyle>(SerializationUtilities.UnescapeXmlString(dashStyleAttr), out dashStyleValue))
					{
						targetElement.DashStyle = dashStyleValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "dashStyle", typeof(System.Drawing.Drawing2D.DashStyle), dashStyleAttr);
					}
				}
			}
			// check for cancellation or error
			if (!serializationContext.Result.Failed)
			{
				// thickness
				string thicknessAttr = reader.GetAttribute("thickness");
				if(thicknessAttr != null)
				{
					float thicknessValue;
					if(SerializationUtilities.TryGetValue<float>(SerializationUtilities.UnescapeXmlString(thicknessAttr), out thicknessValue))
					{
						targetElement.Thickness = thicknessValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "thickness", typeof(float), thicknessAttr);
					}
				}
			}
		}
		
		/// <summary>
		/// Returns null when the context has already failed, when the reader is not on an element,
		/// or when the tag matches neither this class nor any registered derived class, so callers
		/// can try other serializers.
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
			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				// The comparison is culture-sensitive and case-sensitive, the same rule the lookup
				// dictionaries use.
				if (string.Compare(tagName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// build dictionary for derived class Xml tag name lookup
					if (this.derivedClasses == null)
					{
						// Built here rather than in the constructor because it needs the
						// partition's DomainDataDirectory and the serializer directory from the
						// context.
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedDomainClass = null;
					if (this.derivedClasses.TryGetValue(tagName, out derivedDomainClass)
						&& derivedDomainClass != null)
					{
						// found derived serializer, dispatch to it
						CnnConditionToConditionSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id) as CnnConditionToConditionSerializerBase;
						// The derived serializer's CreateInstance makes the concrete element;
						// reading its content is left to a later Read call.
						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}
		[SuppressMessage("Microsoft.Build.CommonTasks.StyleCop.CSharp.DocumentationRules", "SA1611:ElementParametersMustBeDocumented", Justification="Generated file.")]
		[SuppressMessage("Microsoft.Build.CommonTasks.StyleCop.CSharp.DocumentationRules", "SA1615:ElementReturnValueMustBeDocumented", Justification="Generated file.")]
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Creates an empty link in the given partition. Its properties are filled afterwards
			// by Read.
			return new CnnConditionToCondition(partition);
		}

		/// <summary>
		/// Walks every descendant of the base condition-to-condition domain class, skips abstract
		/// implementation classes and those without a serializer or tag name, and records the rest
		/// by XML tag. Dictionary.Add throws if two descendants share the same tag name.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseDomainClass = domainDataDirectory.GetDomainClass(CnnConditionToConditionBase.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDerivedClasses = baseDomainClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo derivedClass in allDerivedClasses)
				{
					Type derivedClassImplementationClass = derivedClass.ImplementationClass;
					if (!derivedClassImplementationClass.IsAbstract)
					{
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (derivedSerializer != null)
						{
							string derivedClassXmlTagName = derivedSerializer.XmlTagName;
							if (!String.IsNullOrEmpty(derivedClassXmlTagName))
							{
								this.derivedClasses.Add(derivedClassXmlTagName, derivedClass);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Mirrors TryCreateInstance for moniker elements, using MonikerTagName and the
		/// derivedClassMonikers table, and returns null in the same cases.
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
			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				if (string.Compare(tagName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// build dictionary for derived Moniker Xml tag name lookup
					if (this.derivedClassMonikers == null)
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedDomainClass = null;
					if (this.derivedClassMonikers.TryGetValue(tagName, out derivedDomainClass)
						&& derivedDomainClass != null)
					{
						// found derived serializer, dispatch to it
						CnnConditionToConditionSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id) as CnnConditionToConditionSerializerBase;
						moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}
		[SuppressMessage("Microsoft.Build.CommonTasks.StyleCop.CSharp.DocumentationRules", "SA1611:ElementParametersMustBeDocumented", Justification="Generated file.")]
		[SuppressMessage("Microsoft.Build.CommonTasks.StyleCop.CSharp.DocumentationRules", "SA1615:ElementReturnValueMustBeDocumented", Justification="Generated file.")]
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Monikers of this link type are not supported, so reaching this method always throws.
			throw new NotSupportedException();
		}
		/// <summary>
		/// Unlike the instance table, this one does not skip abstract classes; any descendant whose
		/// serializer has a non-empty MonikerTagName is registered, and duplicate tags make Add
		/// throw.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseDomainClass = domainDataDirectory.GetDomainClass(CnnConditionToConditionBase.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDerivedClasses = baseDomainClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo derivedClass in allDerivedClasses)
				{
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (derivedSerializer != null)
					{
						string derivedClassMonikerXmlTagName = derivedSerializer.MonikerTagName;
						if (!String.IsNullOrEmpty(derivedClassMonikerXmlTagName))
						{
							this.derivedClassMonikers.Add(derivedClassMonikerXmlTagName, derivedClass);
						}
					}
				}
			}
		}
		[SuppressMessage("Microsoft.Build.CommonTasks.StyleCop.CSharp.DocumentationRules", "SA1611:ElementParametersMustBeDocumented", Justification="Generated file.")]
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Writes nothing to the writer; the error is recorded in the serialization context
			// instead.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "CnnConditionToCondition");
		}
		/// <summary>
		/// Writes the start tag in the schema target namespace when one is set, then attributes,
		/// then child elements, then the end tag. The end tag is written even after a failure so
		/// the XML stays well formed.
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
			if(rootElementSettings != null
				&& !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			if(rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4)); // major, minor, build, revision
			}
			this.WritePropertiesAsAttributes(serializationContext, element, writer);			
			if (!serializationContext.Result.Failed)
			{
				// Child elements are skipped once attribute writing has failed, but the element is
				// still closed below.
				this.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Writes color, dashStyle and thickness after the base attributes, in the same order Read
		/// checks them. A value whose string conversion fails the context is not written, and no
		/// later attribute is written either.
		/// </summary>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			CnnConditionToCondition sourceElement = element as CnnConditionToCondition;
			// check for cancellation or error
			if (!serializationContext.Result.Failed)
			{
				// color
				Color colorValuePropValue = sourceElement.Color;
				string colorValuePropString = SerializationUtilities.GetString<Color>(serializationContext, colorValuePropValue);
				if(!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("color", colorValuePropString);
				}
			}
			// check for cancellation or error
			if (!serializationContext.Result.Failed)
			{
				// dashStyle
				System.Drawing.Drawing2D.DashStyle dashStyleValuePropValue = sourceElement.DashStyle;
				string dashStyleValuePropString = SerializationUtilities.GetString<System.Drawing.Drawing2D.DashStyle>(serializationContext, dashStyleValuePropValue);
				if(!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("dashStyle", dashStyleValuePropString);
				}
			}
			// check for cancellation or error
			if (!serializationContext.Result.Failed)
			{
				// thickness
				float thicknessValuePropValue = sourceElement.Thickness;
				string thicknessValuePropString = SerializationUtilities.GetString<float>(serializationContext, thicknessValuePropValue);
				if(!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("thickness", thicknessValuePropString);
				}
			}
		}
		
		/// <summary>
		/// An embedded link takes its qualified name from whatever embeds it, asking that element's
		/// serializer. The call may climb the embedding chain until an element provides a name, and
		/// it returns an empty string when there is no embedding element.
		/// </summary>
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
			CnnConditionToCondition element_cast = element as CnnConditionToCondition;
			ModelElement embeddingElement = DomainClassInfo.FindEmbeddingElement(element_cast);
			if (embeddingElement != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
				return serializer.CalculateQualifiedName(directory, embeddingElement);
			}
			
			return string.Empty;
		}
		
		/// <summary>
		/// Resolves the moniker qualifier the same way, through the embedding element's serializer,
		/// and returns an empty string for an element that is not embedded.
		/// </summary>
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
			CnnConditionToCondition element_cast = element as CnnConditionToCondition;
			ModelElement embeddingElement = DomainClassInfo.FindEmbeddingElement(element_cast);
			if (embeddingElement != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
				return serializer.GetMonikerQualifier(directory, embeddingElement);
			}
			
			return string.Empty;
		}
	}
	
	/// <summary>
	/// Adds nothing to the base behaviour. It is the concrete type that can be instantiated, while
	/// the base class holds all the reading and writing logic.
	/// </summary>
	public class CnnConditionToConditionSerializer : CnnConditionToConditionSerializerBase
	{
		public CnnConditionToConditionSerializer()
		{
		}
	}
}
#pragma warning restore 1591
