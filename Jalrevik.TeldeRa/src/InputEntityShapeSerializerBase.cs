using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDiagrams = global::Microsoft.VisualStudio.Modeling.Diagrams;
namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// InputEntityShape serializer base class.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated code.")]
	public abstract partial class InputEntityShapeSerializerBase : global::Microsoft.VisualStudio.Modeling.Diagrams.ImageShapeSerializer
	{
		/// <summary>
		/// Lookup table used when searching for deserializers for derived classes
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		
		/// <summary>
		/// Lookup table used when searching for deserializers for derived classes
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		
		/// <summary>
		/// Gets the name of the serializer's Xml tag.
		/// </summary>
		/// <value>The tag name.</value>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "inputEntityShape";
			}
		}
		/// <summary>
		/// Gets the name of the serializer's Xml moniker tag.
		/// </summary>
		/// <value>The tag name.</value>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "inputEntityShapeMoniker";
			}
		}
		
		/// <summary>
		/// Gets the name of the moniker attribute in the Xml (if any).
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "Id";
			}
		}
		/// <summary>
		/// Reads this instance.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to serialize.</param>
		/// <param name="reader">The XML reader.</param>
		public override void Read(DslModeling::SerializationContext serializationContext, DslModeling::ModelElement element, global::System.Xml.XmlReader reader)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// An empty element such as <inputEntityShape Id="..."/> has no children, and stepping
			// into it would move the reader past its own end into the parent's content.
			if (!(serializationContext.Result.Failed || reader.IsEmptyElement))
			{
				DslModeling::SerializationUtilities.SkipToFirstChild(reader);
				// The loop stops on the first non-element node or once the context has failed, so
				// one error ends reading of the remaining children instead of reporting a cascade.
				while (!(serializationContext.Result.Failed || reader.EOF || (reader.NodeType != global::System.Xml.XmlNodeType.Element)))
				{
					this.ReadElements(serializationContext, element, reader);
					// ReadElements returns with the reader still on an element only if it did not
					// recognise it; reporting and skipping that element is what keeps the loop
					// moving, otherwise it would spin on the same node forever.
					if (!(serializationContext.Result.Failed || reader.EOF || (reader.NodeType != global::System.Xml.XmlNodeType.Element)))
					{
						// Report error for unexpected element
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						DslModeling::SerializationUtilities.Skip(reader);
					}
				}
			}
			// Always runs, on both the empty and non-empty paths, so the reader leaves this
			// element's end tag and the caller's loop resumes at the next sibling; without it the
			// caller would re-read this element's children.
			DslModeling::SerializationUtilities.Skip(reader);
		}
		/// <summary>
		/// Tries to create an instance of the serializer.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="partition">Partition into which new model element will be loaded.</param>
		/// <returns>The instance.</returns>
		public override DslModeling::ModelElement TryCreateInstance(DslModeling::SerializationContext serializationContext, global::System.Xml.XmlReader reader, DslModeling::Partition partition)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			if (partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}
			DslModeling::ModelElement result = null;
			if (!(serializationContext.Result.Failed || reader.EOF || (reader.NodeType != global::System.Xml.XmlNodeType.Element)))
			{
				string name = reader.LocalName;
				if (string.Compare(name, this.XmlTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					result = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built lazily on first use and then reused by this serializer
					// instance, so domain classes or serializers registered afterwards are never
					// seen.
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DslModeling::DomainClassInfo derivedClassInfo = null;
					// A tag absent from the table, or mapped to null, leaves the result null so
					// the caller can try a different serializer; it is not treated as an error
					// here.
					if (derivedClasses.TryGetValue(name, out derivedClassInfo) && (derivedClassInfo != null))
					{
						InputEntityShapeSerializerBase derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as InputEntityShapeSerializerBase;
						// Relies on every registered serializer of a derived shape class deriving
						// from this base; if one did not, the cast yields null and this call
						// throws a NullReferenceException.
						result = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Creates an instance of the serializer.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="partition">Partition into which new model element will be loaded.</param>
		/// <returns>The instance.</returns>
		protected override DslModeling::ModelElement CreateInstance(DslModeling::SerializationContext serializationContext, global::System.Xml.XmlReader reader, DslModeling::Partition partition)
		{
			// Find the Id, which is an attribute on the root element
			string idAsString = reader.GetAttribute("Id");
			try
			{
				global::System.Guid id;
				// A null or empty Id is treated the same way; other malformed text reaches the
				// Guid constructor and ends in the catch blocks, which return null so no element
				// is created.
				if (string.IsNullOrEmpty(idAsString))
				{
					// Id is missing so create a new guid and report an error. We still need to create
					// the instance because other errors wouldn't be detected unless we continue.
					// No id signals to the post-deserialization fixup pass that this element was
					// badly loaded, so we can skip it there.
					id = global::System.Guid.NewGuid();
					TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// Accepts any format the Guid constructor parses, for example with or without
					// braces; Write always emits the hyphenated "D" form.
					id = new global::System.Guid(idAsString);
				}
				return new InputEntityShape(
					partition,
					new DslModeling::PropertyAssignment(DslModeling::ElementFactory.IdPropertyAssignment, id));
			}
			catch (global::System.ArgumentNullException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idAsString);
			}
			catch (global::System.FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idAsString);
			}
			catch (global::System.OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idAsString);
			}
			return null;
		}
		
		/// <summary>
		/// Constructs the lookup table of derived classes.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(DslModeling::SerializationContext serializationContext, DslModeling::DomainDataDirectory domainDataDirectory)
		{
			derivedClasses = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			DslModeling::DomainClassInfo baseClassInfo = domainDataDirectory.GetDomainClass(InputEntityShapeBase.DomainClassId);
			global::System.Collections.ObjectModel.ReadOnlyCollection<DslModeling::DomainClassInfo> allDerived = baseClassInfo.AllDescendants;
			if (allDerived != null)
			{
				foreach (DslModeling::DomainClassInfo info in allDerived)
				{
					global::System.Type implClass = info.ImplementationClass;
					// Abstract classes cannot be instantiated, so only concrete descendants can be
					// found by element tag; the moniker table below keeps abstract ones too, since
					// a moniker only refers to an element and creates none.
					if (!implClass.IsAbstract)
					{
						DslModeling::DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(info.Id);
						if (serializer != null)
						{
							string serializerTagName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(serializerTagName))
							{
								// Dictionary.Add throws ArgumentException when two descendant
								// serializers report the same tag name, so tag names must be
								// unique across the hierarchy.
								derivedClasses.Add(serializerTagName, info);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Tries to create an instance of a moniker.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The XML reader.</param>
		/// <param name="sourceRolePlayer">The source role player.</param>
		/// <param name="relDomainClassId">Relationship domain class id.</param>
		/// <param name="partition">The partition.</param>
		/// <returns>New moniker reference.</returns>
		public override DslModeling::Moniker TryCreateMonikerInstance(DslModeling::SerializationContext serializationContext, global::System.Xml.XmlReader reader, DslModeling::ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, DslModeling::Partition partition)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			if (sourceRolePlayer == null)
			{
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}
			if (partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}
			DslModeling::Moniker result = null;
			if (!(serializationContext.Result.Failed || reader.EOF || (reader.NodeType != global::System.Xml.XmlNodeType.Element)))
			{
				string name = reader.LocalName;
				if (string.Compare(name, this.MonikerTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					result = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DslModeling::DomainClassInfo derivedClassInfo = null;
					if (derivedClassMonikers.TryGetValue(name, out derivedClassInfo) && (derivedClassInfo != null))
					{
						InputEntityShapeSerializerBase derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as InputEntityShapeSerializerBase;
						result = derivedClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Creates an instance of a moniker.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The XML reader.</param>
		/// <param name="sourceRolePlayer">The source role player.</param>
		/// <param name="relDomainClassId">Relationship domain class id.</param>
		/// <param name="partition">The partition.</param>
		/// <returns>New moniker reference.</returns>
		protected override DslModeling::Moniker CreateMonikerInstance(DslModeling::SerializationContext serializationContext, global::System.Xml.XmlReader reader, DslModeling::ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, DslModeling::Partition partition)
		{
			// Calculate the moniker value = "Id".
			string monikerValue = DslModeling::SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			// Here, unlike CreateInstance, a missing value creates no placeholder: nothing is
			// returned, since a reference with no target cannot be resolved later.
			if (string.IsNullOrEmpty(monikerValue))
			{
				// No moniker so report error and ignore this element.
				TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			try
			{
				// Convert the input string to a Guid
				// and convert it back to a string after parsing.
				// This validates the value and puts it into D case format.
				global::System.Guid id = new global::System.Guid(monikerValue);
				// Normalising means "{A...}" and "a..." both yield the same key text, so the
				// moniker matches the "D"-formatted Id that Write and CalculateQualifiedName
				// produce.
				monikerValue = id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
				// The key combines the id, the relationship and this shape's domain class, so
				// equal ids under different relationships stay distinct monikers to resolve.
				DslModeling::Moniker moniker = new DslModeling::Moniker(
					new DslModeling::MonikerKey(
						monikerValue,
						relDomainClassId,
						InputEntityShapeBase.DomainClassId,
						partition.Store), partition.Store);
				moniker.Location = serializationContext.Location;
				// Not every XmlReader exposes line information; without it Line and Column keep
				// their defaults and error messages lose their position.
				global::System.Xml.IXmlLineInfo lineInfo = reader as global::System.Xml.IXmlLineInfo;
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (global::System.FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), monikerValue);
				return null;
			}
			catch (global::System.OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), monikerValue);
				return null;
			}
		}

		/// <summary>
		/// Constructs the lookup table of derived classes.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(DslModeling::SerializationContext serializationContext, DslModeling::DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			DslModeling::DomainClassInfo baseClassInfo = domainDataDirectory.GetDomainClass(InputEntityShapeBase.DomainClassId);
			global::System.Collections.ObjectModel.ReadOnlyCollection<DslModeling::DomainClassInfo> allDerived = baseClassInfo.AllDescendants;
			if (allDerived != null)
			{
				foreach (DslModeling::DomainClassInfo info in allDerived)
				{
					DslModeling::DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(info.Id);
					if (serializer != null)
					{
						string serializerTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(serializerTagName))
						{
							derivedClassMonikers.Add(serializerTagName, info);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the moniker for passed element.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element.</param>
		/// <param name="writer">The XML writer.</param>
		/// <param name="sourceRolePlayer">New model element.</param>
		/// <param name="relSerializer">Relationship serializer.</param>
		public override void WriteMoniker(DslModeling::SerializationContext serializationContext, DslModeling::ModelElement element, global::System.Xml.XmlWriter writer, DslModeling::ModelElement sourceRolePlayer, DslModeling::DomainRelationshipXmlSerializer relSerializer)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new global::System.ArgumentNullException("writer");
			}
			if (sourceRolePlayer == null)
			{
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}
			if (relSerializer == null)
			{
				throw new global::System.ArgumentNullException("relSerializer");
			}

			// The moniker text must be the same "D"-format Id that Write puts on the shape,
			// otherwise a written reference would not resolve on reload.
			string qualifiedName = this.CalculateQualifiedName(serializationContext.Directory, element);
			writer.WriteStartElement(this.MonikerTagName);
			// MonikerAttributeName and the attribute read in CreateInstance are both "Id", so a
			// reference and the element it points to use the same attribute name.
			writer.WriteAttributeString(this.MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}
		/// <summary>
		/// Writes the passed element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The element.</param>
		/// <param name="writer">The XML writer.</param>
		/// <param name="rootElementSettings">The root element settings.</param>
		public override void Write(DslModeling::SerializationContext serializationContext, DslModeling::ModelElement element, global::System.Xml.XmlWriter writer, DslModeling::RootElementSettings rootElementSettings)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new global::System.ArgumentNullException("writer");
			}
			if ((rootElementSettings != null) && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			// Version.ToString(4) throws when the version was built with fewer than four
			// components, for example new Version(1, 0).
			if ((rootElementSettings != null) && (rootElementSettings.Version != null))
			{
				// Attributes must be written before WriteElements opens any child element, since
				// XmlWriter cannot add attributes to an element once it has content.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			writer.WriteAttributeString("Id", element.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture));
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			// Child elements are left out once writing properties has failed, but the end element
			// is still written so the output stays well-formed XML.
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		/// <summary>
		/// Calculates the qualified name.
		/// </summary>
		/// <param name="directory">The directory.</param>
		/// <param name="element">The element.</param>
		/// <returns>The qualified name (the element Id).</returns>
		public override string CalculateQualifiedName(DslModeling::DomainXmlSerializerDirectory directory, DslModeling::ModelElement element)
		{
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			// Assumes the element is an InputEntityShape; any other type makes instance null and
			// the next line throws.
			InputEntityShape instance = element as InputEntityShape;
			return instance.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
		}
		/// <summary>
		/// Returns an Xml segment which should be used to seed the qualifier of any child monikers (if required).
		/// </summary>
		/// <param name="directory">The directory.</param>
		/// <param name="element">The element.</param>
		/// <returns>Empty string by default. Otherwise the element's qualifier.</returns>
		public override string GetMonikerQualifier(DslModeling::DomainXmlSerializerDirectory directory, DslModeling::ModelElement element)
		{
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			// An empty qualifier means monikers of child elements get no prefix from this shape,
			// since its Id alone is unique.
			return string.Empty;
		}
	}
}
