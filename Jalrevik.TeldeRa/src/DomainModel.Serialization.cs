/*
 * Reads and writes subprocess shapes as XML elements and as moniker references to them. Reading
 * starts with TryCreateInstance or TryCreateMonikerInstance, which match the current element's tag
 * and build the shape or an unresolved moniker; Read then fills the new shape from attributes and
 * child elements. Tags that name a descendant class are passed to that class's serializer, using
 * lookup tables that are built on first use and then kept. Writing emits the same tag and
 * attributes that reading expects, so a written shape can be read back. Each step checks
 * serializationContext.Result.Failed and stops once an earlier step has failed.
 */
namespace Jalrevik.TeldeRa
{
	#region Serializers
	
	/// <summary>
	/// Serializes SubprocessShape as a node shape. The two lookup tables are built lazily from the
	/// domain data directory and stay fixed for the life of the serializer instance.
	/// </summary>
	public abstract class SubprocessShapeSerializerBase : global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShapeSerializer
	{
		
		/// <summary>
		/// Maps each XML tag name to a non-abstract descendant of SubprocessShapeBase. It stays
		/// null until TryCreateInstance meets a tag other than XmlTagName.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps each moniker tag name to a descendant domain class. Unlike derivedClasses, it also
		/// takes in abstract descendants, since a moniker only refers to an element and creates
		/// none.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		protected SubprocessShapeSerializerBase()
		{
		}
		/// <summary>
		/// TryCreateInstance compares this name with the reader's local name, and Write emits it as
		/// the element tag.
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return "subprocessShape";
			}
		}
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return "subprocessShapeMoniker";
			}
		}
		/// <summary>
		/// The attribute holds the shape's Guid in both the element and the moniker form, so Write
		/// and WriteMoniker produce the same identifier text.
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return "Id";
			}
		}
		
		#region Serialization methods
		/// <summary>
		/// Expects the reader on the shape's start tag and leaves it past the matching end tag.
		/// Attributes are read first, then child elements, for as long as no error has been
		/// recorded.
		/// </summary>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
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
			// An empty element such as <subprocessShape Id="..."/> has no children to visit, so
			// only the final Skip runs.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
				// ReadElements consumes the child elements it recognises. If it stops on an
				// element it doesn't know, that element is reported and skipped, and the loop goes
				// on with the next sibling instead of giving up on the rest.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
				{
					ReadElements(serializationContext, element, reader);
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}
			// Moves past the end tag, or past the whole element if the loop ended early, so the
			// caller goes on from the next sibling.
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}
		/// <summary>
		/// Adds fillColor and outlineColor to the attributes the base node shape reads. A missing
		/// attribute leaves the shape's current value unchanged.
		/// </summary>
		protected override void ReadPropertiesFromAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			SubprocessShape instanceOfT = element as SubprocessShape;
			if (!serializationContext.Result.Failed)
			{
				string valueString = reader.GetAttribute("fillColor");
				if (valueString != null)
				{
					global::System.Drawing.Color valueOfT;
					// The value is unescaped before parsing. A value that cannot be parsed as a
					// Color is reported as ignored and the property keeps its value; this does not
					// stop the reading of the next attribute.
					if (global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(valueString), out valueOfT))
					{
						instanceOfT.FillColor = valueOfT;
					}
					else
					{
						global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "fillColor", typeof(global::System.Drawing.Color), valueString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueString = reader.GetAttribute("outlineColor");
				if (valueString != null)
				{
					global::System.Drawing.Color valueOfT;
					if (global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(valueString), out valueOfT))
					{
						instanceOfT.OutlineColor = valueOfT;
					}
					else
					{
						global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "outlineColor", typeof(global::System.Drawing.Color), valueString);
					}
				}
			}
		}
		
		#region Instantiation methods
		/// <summary>
		/// Returns null when the reader is not on an element, when a failure was recorded earlier,
		/// or when the tag matches neither this class nor any known descendant. The caller can then
		/// offer the element to another serializer.
		/// </summary>
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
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
			global::Microsoft.VisualStudio.Modeling.ModelElement instance = null;
			if (!serializationContext.Result.Failed)
			{
				if (!reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
				{
					string localName = reader.LocalName;
					// The match is exact and culture-sensitive, so a tag that differs only in
					// case, such as "SubprocessShape", is not treated as this class's tag.
					if (0 == string.Compare(localName, this.XmlTagName, global::System.StringComparison.CurrentCulture))
					{
						instance = this.CreateInstance(serializationContext, reader, partition);
					}
					else
					{
						// The table is built once and kept in the field, so later unknown tags
						// cost only a dictionary lookup.
						if (this.derivedClasses == null)
						{
							this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
						}
						global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = null;
						if (this.derivedClasses.TryGetValue(localName, out domainClass) && domainClass != null)
						{
							// Each descendant registers its own serializer derived from this base,
							// and that serializer creates the instance of the more specific class.
							global::Jalrevik.TeldeRa.SubprocessShapeSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as global::Jalrevik.TeldeRa.SubprocessShapeSerializerBase;
							instance = derivedSerializer.CreateInstance(serializationContext, reader, partition);
						}
					}
				}
			}
			return instance;
		}
		
		
		/// <summary>
		/// Creates the shape with the Guid from the Id attribute as its identity. Property values
		/// are set later by Read.
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			string attribute = reader.GetAttribute("Id");
			try
			{
				global::System.Guid id;
				// A missing or empty Id does not reject the element: a fresh Guid is generated and
				// a MissingId message is logged, so the shape is still loaded.
				if (string.IsNullOrEmpty(attribute))
				{
					id = global::System.Guid.NewGuid();
					global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// The Guid constructor throws on malformed text; for example "abc" gives a
					// FormatException. The catch blocks below log it as an invalid Id and the
					// method returns null.
					id = new global::System.Guid(attribute);
				}
				return new global::Jalrevik.TeldeRa.SubprocessShape(partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment(global::Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, id));
			}
			catch(global::System.ArgumentNullException)
			{
				global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), attribute);
			}
			catch(global::System.FormatException)
			{
				global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), attribute);
			}
			catch(global::System.OverflowException)
			{
				global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), attribute);
			}
			return null;
		}
		
		
		#region ConstructDerivedClassesLookupTable method
		/// <summary>
		/// Builds derivedClasses from every descendant of SubprocessShapeBase that has a serializer
		/// with a non-empty tag name.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			this.derivedClasses = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(global::Jalrevik.TeldeRa.SubprocessShapeBase.DomainClassId);
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo descendant in domainClass.AllDescendants)
				{
					global::System.Type implementationClass = descendant.ImplementationClass;
					// Abstract classes are left out because CreateInstance could not create them.
					if (!implementationClass.IsAbstract)
					{
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
						if (serializer != null)
						{
							string xmlTagName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								// Dictionary.Add throws if two descendants' serializers report the
								// same tag name, so tag names must be unique within this
								// hierarchy.
								this.derivedClasses.Add(xmlTagName, descendant);
							}
						}
					}
				}
			}
		}
		#endregion
		#endregion
		
		#region Moniker serialization methods
		/// <summary>
		/// Does the same tag dispatch as TryCreateInstance, but for moniker tags. The result is an
		/// unresolved Moniker that points from sourceRolePlayer, through relDomainClassId, to a
		/// shape.
		/// </summary>
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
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
			global::Microsoft.VisualStudio.Modeling.Moniker instance = null;
			if (!serializationContext.Result.Failed)
			{
				if (!reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
				{
					string localName = reader.LocalName;
					if (0 == string.Compare(localName, this.MonikerTagName, global::System.StringComparison.CurrentCulture))
					{
						instance = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
					else
					{
						if (this.derivedClassMonikers == null)
						{
							this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
						}
						global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = null;
						if (this.derivedClassMonikers.TryGetValue(localName, out domainClass) && domainClass != null)
						{
							global::Jalrevik.TeldeRa.SubprocessShapeSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as global::Jalrevik.TeldeRa.SubprocessShapeSerializerBase;
							instance = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
					}
				}
			}
			return instance;
		}
		
		
		/// <summary>
		/// Returns null and logs a message when the Id attribute is missing, empty or not a Guid.
		/// In those cases no reference is created for the relationship.
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			string attribute = reader.GetAttribute(this.MonikerAttributeName);
			attribute = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(attribute);
			if (string.IsNullOrEmpty(attribute))
			{
				global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			try
			{
				global::System.Guid id = new global::System.Guid(attribute);
				// Rewrites the Id in the hyphenated "D" form. A braced Guid or one written as 32
				// digits with no hyphens then becomes the same key text that
				// CalculateQualifiedName produces for the target shape, so the two can match when
				// the moniker is resolved.
				attribute = id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
				// The key records the relationship and the SubprocessShapeBase class, so that the
				// store can later find the target shape by its qualified name.
				global::Microsoft.VisualStudio.Modeling.Moniker instance = new global::Microsoft.VisualStudio.Modeling.Moniker(new global::Microsoft.VisualStudio.Modeling.MonikerKey(attribute, relDomainClassId, global::Jalrevik.TeldeRa.SubprocessShapeBase.DomainClassId, partition.Store), partition.Store);
				// The file location and the reader's line and column are kept on the moniker, so
				// that a failure to resolve it later can point to this element.
				instance.Location = serializationContext.Location;
				global::System.Xml.IXmlLineInfo lineInfo = reader as global::System.Xml.IXmlLineInfo;
				if (lineInfo != null)
				{
					instance.Line = lineInfo.LineNumber;
					instance.Column = lineInfo.LinePosition;
				}
				return instance;
			}
			catch(global::System.FormatException)
			{
				global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), attribute);
			}
			catch(global::System.OverflowException)
			{
				global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), attribute);
			}
			return null;
		}
		
		
		#region ConstructDerivedClassMonikersLookupTable method
		/// <summary>
		/// Builds derivedClassMonikers in the same way as ConstructDerivedClassesLookupTable, but
		/// keyed by moniker tag name and without filtering out abstract descendants. A duplicate
		/// tag name makes Dictionary.Add throw.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(global::Jalrevik.TeldeRa.SubprocessShapeBase.DomainClassId);
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo descendant in domainClass.AllDescendants)
				{
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (serializer != null)
					{
						string monikerTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							this.derivedClassMonikers.Add(monikerTagName, descendant);
						}
					}
				}
			}
		}
		#endregion
		
		
		/// <summary>
		/// Writes a reference as a single empty element, for example &lt;subprocessShapeMoniker
		/// Id="..."/&gt;, with the element's qualified name as its Id. sourceRolePlayer and
		/// relSerializer are checked for null but do not affect the output.
		/// </summary>
		public override void WriteMoniker(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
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
			string uniqueIdentifier = CalculateQualifiedName(serializationContext.Directory, element);
			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(this.MonikerAttributeName, uniqueIdentifier);
			writer.WriteEndElement();
		}
		#endregion
		
		/// <summary>
		/// Writes the shape's start tag, the dslVersion, the Id, then the other attributes and the
		/// child elements, and always closes the element, even after a failure.
		/// </summary>
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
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
			// The schema namespace is used only when root settings give a non-empty one; otherwise
			// the tag is written with no namespace.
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
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			// The Id is written in "D" form, which CreateInstance parses back into the same Guid
			// when the file is read again.
			writer.WriteAttributeString("Id", element.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture));
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			// Child elements are skipped if writing the attributes recorded a failure, but the
			// start tag is still closed below.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Writes fillColor and outlineColor after the base node shape's attributes, using the same
		/// names that ReadPropertiesFromAttributes reads.
		/// </summary>
		protected override void WritePropertiesAsAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			SubprocessShape instanceOfT = element as SubprocessShape;
			if (!serializationContext.Result.Failed)
			{
				global::System.Drawing.Color valueOfT = instanceOfT.FillColor;
				// GetString can record a failure on the context instead of returning usable text.
				// The check below then leaves the attribute out, and the outlineColor step is
				// skipped as well.
				string valueString = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<global::System.Drawing.Color>(serializationContext, valueOfT);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("fillColor", valueString);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				global::System.Drawing.Color valueOfT = instanceOfT.OutlineColor;
				string valueString = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<global::System.Drawing.Color>(serializationContext, valueOfT);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("outlineColor", valueString);
				}
			}
		}
		
		/// <summary>
		/// A shape's qualified name is its Id Guid in "D" form. This is the text WriteMoniker
		/// writes and CreateMonikerInstance rebuilds as the key.
		/// </summary>
		public override string CalculateQualifiedName(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			global::Jalrevik.TeldeRa.SubprocessShape instanceOfT = element as global::Jalrevik.TeldeRa.SubprocessShape;
			
			return instanceOfT.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
		}
		/// <summary>
		/// No qualifier is used, because the Guid alone identifies a shape.
		/// </summary>
		public override string GetMonikerQualifier(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			
			return string.Empty;
		}
		#endregion
	}
	/// <summary>
	/// Adds nothing to the base class. Instances of this type are what the serializer directory
	/// hands out for SubprocessShape.
	/// </summary>
	public class SubprocessShapeSerializer : SubprocessShapeSerializerBase
	{
		public SubprocessShapeSerializer()
		{
		}
	}
	#endregion // Serializers
}
