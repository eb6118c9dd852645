/*
 * Serializes cnnConditionToAct link shapes to and from XML elements tagged "cnnConditionToAct",
 * storing the Color, DashStyle and Thickness properties as attributes and leaving role players to
 * the base link-shape serializer. Reading goes through TryCreateInstance to pick the class that
 * matches the tag, then Read fills the attributes and child elements. Writing goes through Write,
 * which opens the tag, adds attributes and then child elements. Every step checks
 * serializationContext.Result.Failed, so once any step records a failure the later steps are
 * skipped. Monikers are not supported: this serializer cannot write them and cannot create them
 * directly.
 */
using System;
using System.Collections.Generic;

namespace Jalrevik.TeldeRa
{
	public class cnnConditionToActSerializer : Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShapeSerializer
	{
		/// <summary>
		/// Maps the XML tag of each non-abstract descendant class of cnnConditionToAct to its class
		/// info. TryCreateInstance fills it on its first miss, and it is then kept for the life of
		/// this serializer instance. It uses the same culture-sensitive comparison as
		/// String.Compare in TryCreateInstance.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps descendant moniker tags to class info in the same way for TryCreateMonikerInstance,
		/// which fills it lazily on its first miss.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// This tag is written by Write and is also matched by TryCreateInstance when it decides
		/// whether to create this exact class.
		/// </summary>
		public override string XmlTagName
		{ 
			[System.Diagnostics.DebuggerStepThrough] 
			get { return "cnnConditionToAct"; } 
		}
		/// <summary>
		/// Empty, so this class defines no moniker element of its own.
		/// </summary>
		public override string MonikerTagName
		{ 
			[System.Diagnostics.DebuggerStepThrough] 
			get { return string.Empty; } 
		}
		public override string MonikerAttributeName
		{ 
			[System.Diagnostics.DebuggerStepThrough] 
			get { return string.Empty; } 
		}
		
		/// <summary>
		/// Called to read attributes of an element.
		/// </summary>
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}

			// Attributes have to be read while the reader still sits on the start tag, before it
			// moves to any children.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// An empty element such as <cnnConditionToAct color="Red"/> has no children, so the
			// loop is skipped entirely.
			if (serializationContext.Result.Failed == false && !reader.IsEmptyElement)
			{
				Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
				// Each pass gives the base class the first chance to consume role-player elements.
				// Anything still sitting on an element afterwards is treated as unknown.
				while (serializationContext.Result.Failed == false && reader.EOF == false && reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					base.ReadElements(serializationContext, element, reader);
					
					if ((serializationContext.Result.Failed == false) && (reader.EOF == false && reader.NodeType == System.Xml.XmlNodeType.Element))
					{
						// Report Warning indicating the element is unknown and will be ignored
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);

						// Skip this element
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}
			// Moves the reader past this element's end, or past the empty element itself, so the
			// caller resumes at the next sibling.
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}
		
		protected override void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			// The base class reads its own attributes first. A failure there stops every attribute
			// below from being read.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			cnnConditionToAct instance = element as cnnConditionToAct;
			// Each attribute is handled on its own. A missing attribute leaves the property as it
			// is. A value that does not parse raises a warning and also leaves the property as it
			// is.
			if (serializationContext.Result.Failed == false)
			{
				System.String color;
				color = reader.GetAttribute("color");
				if (color != null)
				{
					System.Drawing.Color colorAsColor;
					// The text is unescaped before parsing, so an XML-escaped value is converted
					// from its plain form.
					if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<System.Drawing.Color>(Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(color), out colorAsColor))
					{
						instance.Color = colorAsColor;
					}
					else
					{
						// Report Warning indicating the attribute value will be ignored
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "color", typeof(System.Drawing.Color), color);
					}
				}
			}
			if (serializationContext.Result.Failed == false)
			{
				System.String dashStyle;
				dashStyle = reader.GetAttribute("dashStyle");
				if (dashStyle != null)
				{
					System.Drawing.Drawing2D.DashStyle dashStyleAsDashStyle;
					if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<System.Drawing.Drawing2D.DashStyle>(Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(dashStyle), out dashStyleAsDashStyle))
					{
						instance.DashStyle = dashStyleAsDashStyle;
					}
					else
					{
						// Report Warning indicating the attribute value will be ignored
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "dashStyle", typeof(System.Drawing.Drawing2D.DashStyle), dashStyle);
					}
				}
			}
			if (serializationContext.Result.Failed == false)
			{
				System.String thickness;
				thickness = reader.GetAttribute("thickness");
				if (thickness != null)
				{
					System.Single thicknessAsSingle;
					// For example, thickness="abc" fails to parse as a Single.
					// IgnoredPropertyValue is then called with "thickness", typeof(Single) and
					// "abc", and Thickness keeps its current value.
					if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<System.Single>(Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(thickness), out thicknessAsSingle))
					{
						instance.Thickness = thicknessAsSingle;
					}
					else
					{
						// Report Warning indicating the attribute value will be ignored
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "thickness", typeof(System.Single), thickness);
					}
				}
			}
		}

		/// <summary>
		/// Called to create an appropriate instance based on the xml data.
		/// </summary>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			
			if (partition == null)
			{
				throw new System.ArgumentNullException("partition");
			}

			Microsoft.VisualStudio.Modeling.ModelElement instance = null;
			if (serializationContext.Result.Failed == false && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				System.String elementName = reader.LocalName;
				// Only an exact match with this class's own tag creates this class directly. Any
				// other tag is looked up among the descendant classes.
				if (System.String.Compare(elementName, XmlTagName, System.StringComparison.CurrentCulture) == 0)
				{
					// Create the appropriate ModelElement instance
					instance = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built only once, on the first tag that does not match.
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = null;
					// A tag that is neither this class's own nor a known descendant's leaves
					// instance null, which tells the caller this serializer did not recognise the
					// element.
					if (derivedClasses.TryGetValue(elementName, out domainClass) && domainClass != null)
					{
						// Creation is handed to the descendant's own registered serializer, so the
						// subclass builds its own instance type.
						Jalrevik.TeldeRa.cnnConditionToActSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as cnnConditionToActSerializer;
						instance = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return instance;
		}
		
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			return new Jalrevik.TeldeRa.cnnConditionToAct(partition);
		}

		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// The comparer matches the CurrentCulture comparison used in TryCreateInstance, so a
			// lookup treats tags the same way the direct check does.
			derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(Jalrevik.TeldeRa.cnnConditionToAct.DomainClassId);
			// AllDescendants covers every level of derivation below cnnConditionToAct, not just
			// the direct subclasses.
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> derivations = domainClass.AllDescendants;
			if (derivations != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in derivations)
				{
					System.Type classType = derivedClass.ImplementationClass;
					// Abstract classes are left out because nothing can be created for them.
					if (!classType.IsAbstract)
					{
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (serializer != null)
						{
							string elementName = serializer.XmlTagName;
							// A descendant whose serializer reports an empty tag is skipped, since
							// it could never match an element name.
							if (!String.IsNullOrEmpty(elementName))
							{
								// If two descendant serializers report the same tag, Add throws
								// ArgumentException.
								derivedClasses.Add(elementName, derivedClass);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Called to create a moniker instance using information supplied by the moniker reader.
		/// </summary>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			
			if (sourceRolePlayer == null)
			{
				throw new System.ArgumentNullException("sourceRolePlayer");
			}
			
			if (partition == null)
			{
				throw new System.ArgumentNullException("partition");
			}

			Microsoft.VisualStudio.Modeling.Moniker instance = null;
			if (serializationContext.Result.Failed == false && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				System.String elementName = reader.LocalName;
				// An element's local name is not empty, so this branch does not match the empty
				// MonikerTagName above. Monikers are therefore resolved only through the
				// descendant table.
				if (System.String.Compare(elementName, MonikerTagName, System.StringComparison.CurrentCulture) == 0)
				{
					// Create the appropriate ModelElement instance
					instance = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
					{
						// Built once, on the first moniker lookup.
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = null;
					if (derivedClassMonikers.TryGetValue(elementName, out domainClass) && domainClass != null)
					{
						Jalrevik.TeldeRa.cnnConditionToActSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as cnnConditionToActSerializer;
						// Only a descendant serializer can produce a moniker here, because this
						// class's own CreateMonikerInstance throws.
						instance = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return instance;
		}
		
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Any direct attempt to create a moniker for this class fails with
			// NotSupportedException.
			throw new System.NotSupportedException();
			
		}

		/// <summary>
		/// This mirrors the element table but keys on MonikerTagName. Unlike the element table, it
		/// does not filter out abstract classes.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(Jalrevik.TeldeRa.cnnConditionToAct.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> derivations = domainClass.AllDescendants;
			if (derivations != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in derivations)
				{
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						string elementName = serializer.MonikerTagName;
						if (!String.IsNullOrEmpty(elementName))
						{
							derivedClassMonikers.Add(elementName, derivedClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Called to write the moniker for a specific element.
		/// </summary>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			// Report Error indicating Moniker element could not be written
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "cnnConditionToAct");
		}

		/// <summary>
		/// Called to write an xml instance representing the element.
		/// </summary>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			
			if (writer == null)
			{
				throw new System.ArgumentNullException("writer");
			}

			// Write the main element tag
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}

			// Write the version if required
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// Write properties as attributes
			WritePropertiesAsAttributes(serializationContext, element, writer);

			// Write rolepayers as elements
			if (serializationContext.Result.Failed == false)
			{
				base.WriteElements(serializationContext, element, writer);
			}

			// The end tag is written even after a failure, so the start tag opened above is always
			// matched.
			writer.WriteEndElement();
		}

		protected override void WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			// Base attributes come first. After that, each property below is converted and written
			// only if no failure has been recorded so far.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			cnnConditionToAct instance = element as cnnConditionToAct;
			if (serializationContext.Result.Failed == false)
			{
				System.Drawing.Color color;
				color = instance.Color;
				// GetString takes the context, so a conversion problem is recorded there. The
				// following Failed check then stops this attribute from being written.
				System.String colorAsString = Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<System.Drawing.Color>(serializationContext, color);
				if (serializationContext.Result.Failed == false)
				{
					writer.WriteAttributeString("color", colorAsString);
				}
			}
			if (serializationContext.Result.Failed == false)
			{
				System.Drawing.Drawing2D.DashStyle dashStyle;
				dashStyle = instance.DashStyle;
				System.String dashStyleAsString = Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<System.Drawing.Drawing2D.DashStyle>(serializationContext, dashStyle);
				if (serializationContext.Result.Failed == false)
				{
					writer.WriteAttributeString("dashStyle", dashStyleAsString);
				}
			}
			if (serializationContext.Result.Failed == false)
			{
				System.Single thickness;
				thickness = instance.Thickness;
				// The Single is converted to text through the same utility as the other
				// properties. That lets ReadPropertiesFromAttributes parse it back with
				// TryGetValue<Single>.
				System.String thicknessAsString = Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<System.Single>(serializationContext, thickness);
				if (serializationContext.Result.Failed == false)
				{
					writer.WriteAttributeString("thickness", thicknessAsString);
				}
			}
		}

		/// <summary>
		/// Given an ModelElement, this method will return the string representing the name of the element
		/// </summary>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{ 
			if (directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}
			
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}

			cnnConditionToAct instance = element as cnnConditionToAct;
			// The link takes the qualified name of the element that embeds it. The call is
			// delegated to that element's serializer, which may in turn delegate further up the
			// embedding chain.
			Microsoft.VisualStudio.Modeling.ModelElement embeddingElement = Microsoft.VisualStudio.Modeling.DomainClassInfo.FindEmbeddingElement(instance);
			if (embeddingElement != null)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer embeddingElementSerializer = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
				return embeddingElementSerializer.CalculateQualifiedName(directory, embeddingElement);
			}
			// An element with no embedding parent gets an empty name.
			return System.String.Empty;
		}
		
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}
			
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			
			cnnConditionToAct instance = element as cnnConditionToAct;
			// The qualifier is found the same way as the qualified name, by walking to the
			// embedding element and asking its serializer. An element with no embedding parent
			// gets an empty qualifier.
			Microsoft.VisualStudio.Modeling.ModelElement embeddingElement = Microsoft.VisualStudio.Modeling.DomainClassInfo.FindEmbeddingElement(instance);
			if (embeddingElement != null)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer embeddingElementSerializer = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
				return embeddingElementSerializer.GetMonikerQualifier(directory, embeddingElement);
			}
			return System.String.Empty;
		}

	}
}
