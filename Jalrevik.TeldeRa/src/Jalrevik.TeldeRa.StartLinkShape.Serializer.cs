using System;
using System.Xml;
using System.Diagnostics;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Serializer for StartLinkShape.
	/// </summary>
	/// <remarks>
	/// This class implements default and non-default serialization at the 'diagram' and 'moniker' levels. Any changes made to this serializer
	/// may be overwritten by regeneration. However, any non-generated code has been preserved as is. Custom serialization at the 'diagram'
	/// level may be added by defining WRITE_4348a714fb184f2f83f0469f33f9f0e9 for write, READ_4348a714fb184f2f83f0469f33f9f0e9 for read or
	/// RECONFIGURE_4348a714fb184f2f83f0469f33f9f0e9 for reconfiguration. Custom serialization code for a 'moniker' should be placed inside the
	/// StartLinkShapeSerializer partial class in a separate *.cs file.
	/// </remarks>
	public abstract class StartLinkShapeSerializerBase : ImageShapeSerializer
    {
        #region MyRegion
        /// <summary>
        /// These are caches mapping XML tag names and moniker tag names to derived domain classes.
        /// They stay null until first needed.
        /// </summary>
        Dictionary<string, DomainClassInfo> derivedClasses;
		Dictionary<string, DomainClassInfo> derivedClassMonikers;
        #endregion
		/// <summary>
		/// Constructs the serializer.
		/// </summary>
		protected StartLinkShapeSerializerBase()
		{
		}

		#region Type format methods.

		/// <summary>
		/// Gets the name of the main XML tag for a StartLinkShape.
		/// </summary>
		/// <value>'startLinkShape'.</value>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "startLinkShape";
			}
		}

		/// <summary>
		/// Gets the name of the tag for a StartLinkShape moniker.
		/// </summary>
		/// <value>'startLinkShapeMoniker'.</value>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "startLinkShapeMoniker";
			}
		}

		/// <summary>
		/// Gets the name of the attribute to use for the ID moniker attribute.
		/// </summary>
		/// <value>'Id'.</value>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return "Id";
			}
		}

		#endregion

		#region Mandatory read methods.

		#region Type format methods.

		/// <summary>
		/// Reads data in for the class hierarchy starting at StartLinkShapeBase.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element.</param>
		/// <param name="reader">Xml reader.</param>
		/// <exception cref="ArgumentNullException">serializationContext is null or element is null or reader is null.</exception>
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

			// Attributes are read before any child elements. A failure here stops child reading
			// but still reaches the final Skip.
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Check that the reader and serialization context have not failed.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// This moves the reader from the start tag onto the first child node, so the loop
				// below begins at a child element.
				SerializationUtilities.SkipToFirstChild(reader);

				// The loop ends on failure, at end of input, or when the reader reaches a
				// non-element node such as this element's end tag.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					// Let the base class read the data.
					ReadElements(serializationContext, element, reader);

					// ReadElements consumes only the child elements it recognises. If the reader
					// is still on an element afterwards, that child is unknown, so it is reported
					// and skipped. Without the Skip, the loop would keep stopping on the same
					// element and never end.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}

			// Skip always runs, even after a failure or an empty element. It moves the reader past
			// this element's end tag so the caller continues at the next sibling and not inside
			// this element.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Creates a new instance of the model element class in the specified partition.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="partition">Partition.</param>
		/// <returns>A created model element instance.</returns>
		/// <exception cref="ArgumentNullException">serializationContext is null or reader is null or partition is null.</exception>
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

			ModelElement result = null;

			// Nothing is created after an earlier failure, at end of input, or when the reader is
			// not on an element. In those cases null is returned.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				String tagName = reader.LocalName;

				// An exact match with this serializer's own tag creates a StartLinkShape directly,
				// without consulting the derived-class table.
				if (String.Compare(tagName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					// The derived class is the same as the class associated with this serializer -> Call the base class.
					result = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The derived class is different from the class associated with this serializer
					// -> Construct the class<->DomainClassInfo lookup table if not already done.
					if (derivedClasses == null)
					{
						// The table is built once per serializer instance, on the first tag that
						// is not this serializer's own, and is reused afterwards.
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					// Create an instance of the derived class.
					DomainClassInfo classInfo = null;
					// Tag names with no entry in the table leave the result null, so
					// TryCreateInstance returns null for elements it does not recognise.
					if (derivedClasses.TryGetValue(tagName, out classInfo) && classInfo != null)
					{
						StartLinkShapeSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(classInfo.Id) as StartLinkShapeSerializerBase;
						result = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Creates a new instance of the model element class in the specified partition.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="partition">Partition.</param>
		/// <returns>A created model element instance.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			String attributeValue = reader.GetAttribute("Id");

			try
			{
				Guid id;

				// A missing or empty Id does not fail the load. A fresh Guid is generated and the
				// substitution is reported, so the shape gets a new identity each time the file is
				// read.
				if (string.IsNullOrEmpty(attributeValue))
				{
					id = Guid.NewGuid();
					TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// A malformed value throws FormatException or OverflowException. That is
					// caught below, reported as an invalid Id, and the method returns null in
					// place of a shape.
					id = new Guid(attributeValue);
				}

				return new StartLinkShape(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
			}
			catch (ArgumentNullException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), attributeValue);
			}
			catch (FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), attributeValue);
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), attributeValue);
			}

			return null;
		}

		/// <summary>
		/// Constructs the class->DomainClassInfo lookup table.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">Domain data directory.</param>
		/// <exception cref="InvalidOperationException">Provided data is invalid.</exception>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Keys are compared with the current culture, the same way TryCreateInstance compares
			// its own tag name.
			derivedClasses = new Dictionary<String, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(StartLinkShapeBase.DomainClassId);

			if (classInfo.AllDescendants != null)
			{
				// Add all the possible classes to the class->DomainClassInfo lookup table.
				foreach (DomainClassInfo derivedClassInfo in classInfo.AllDescendants)
				{
					Type implementationClass = derivedClassInfo.ImplementationClass;
	
					// Abstract classes are left out because no instance of them can be created
					// from a tag.
					if (!implementationClass.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
						if (serializer != null)
						{
							String serializerTagName = serializer.XmlTagName;
							// Serializers with a null or empty tag name are skipped, so such
							// classes can never be matched by tag.
							if (!string.IsNullOrEmpty(serializerTagName))
							{
								// Dictionary.Add throws ArgumentException if two derived
								// serializers report the same tag name.
								derivedClasses.Add(serializerTagName, derivedClassInfo);
							}
						}
					}
				}

			}
		}
	
		/// <summary>
		/// Attempts to create a moniker instance from the reader's current state.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="sourceRolePlayer">A moniker's source role model element.</param>
		/// <param name="relDomainClassId">The class ID for the moniker's incoming relationship.</param>
		/// <param name="partition">Partition.</param>
		/// <returns>The deserialized moniker instance, if deserialization succeeds. Otherwise, null.</returns>
		/// <exception cref="ArgumentNullException">serializationContext is null or reader is null or sourceRolePlayer is null or partition is null.</exception>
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

			Moniker result = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				String tagName = reader.LocalName;

				// An exact match with this serializer's moniker tag builds the moniker directly.
				// Other tags are looked up among derived classes.
				if (String.Compare(tagName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					// The derived class is the same as the class associated with this serializer -> Call the base class.
					result = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// The derived class is different from the class associated with this serializer
					// -> Construct the class<->DomainClassInfo lookup table if not already done.
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					// Create an instance of the derived moniker.
					DomainClassInfo classInfo = null;
					// A tag not found in the moniker table leaves the result null.
					if (derivedClassMonikers.TryGetValue(tagName, out classInfo) && classInfo != null)
					{
						StartLinkShapeSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(classInfo.Id) as StartLinkShapeSerializerBase;
						result = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Creates a moniker instance from the reader's current state.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="sourceRolePlayer">A moniker's source role model element.</param>
		/// <param name="relDomainClassId">The class ID for the moniker's incoming relationship.</param>
		/// <param name="partition">Partition.</param>
		/// <returns>A moniker instance.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// The attribute is unescaped before parsing, so it can be compared with the element's
			// Id.
			String monikerAttribute = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));

			// A missing or empty attribute is reported, and no moniker is created.
			if (string.IsNullOrEmpty(monikerAttribute))
			{
				TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}

			try
			{ 
				// Call ToString() to normalize the Guid.
				Guid monikerAttributeGuid = new Guid(monikerAttribute);
				// Any Guid format the constructor accepts is rewritten in the "D" form (32 hex
				// digits in hyphenated groups, without braces). For example, "{0A1B...}" and
				// "0a1b..." both become the same key. That key then matches the string
				// CalculateQualifiedName writes, so monikers resolve against the element's Id.
				monikerAttribute = monikerAttributeGuid.ToString("D", CultureInfo.CurrentCulture);

				Moniker moniker = new Moniker(new MonikerKey(monikerAttribute, relDomainClassId, StartLinkShapeBase.DomainClassId, partition.Store), partition.Store);
				moniker.Location = serializationContext.Location;

				// Line and column are set only when the reader exposes position information.
				// Otherwise they stay at their defaults.
				IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
				if (xmlLineInfo != null)
				{
					moniker.Line = xmlLineInfo.LineNumber;
					moniker.Column = xmlLineInfo.LinePosition;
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

		/// <summary>
		/// Constructs the class->DomainClassInfo lookup table for monikers.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">Domain data directory.</param>
		/// <exception cref="InvalidOperationException">Provided data is invalid.</exception>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<String, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(StartLinkShapeBase.DomainClassId);

			// This table, unlike the element table, also includes abstract descendants, because a
			// moniker only refers to an element and does not create one.
			if (classInfo.AllDescendants != null)
			{
				// Add all the possible classes to the class->DomainClassInfo lookup table.
				foreach (DomainClassInfo derivedClassInfo in classInfo.AllDescendants)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (serializer != null)
					{
						String serializerMonikerTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(serializerMonikerTagName))
						{
							// Add throws ArgumentException if two descendants share a moniker tag
							// name.
							derivedClassMonikers.Add(serializerMonikerTagName, derivedClassInfo);
						}
					}
				}
			}
		}

		#endregion

		#endregion

		#region Mandatory write methods.

		#region Moniker format methods.

		/// <summary>
		/// Writes moniker under the relationship element's existing XmlWriter state.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element.</param>
		/// <param name="writer">Xml writer.</param>
		/// <param name="sourceRolePlayer">A moniker's source role model element.</param>
		/// <param name="relSerializer">Relationship serializer.</param>
		/// <exception cref="ArgumentNullException">serializationContext is null or element is null or writer is null or sourceRolePlayer is null or relSerializer is null.</exception>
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

			// The moniker's Id attribute carries the element's Guid in "D" form, matching the key
			// CreateMonikerInstance builds when reading.
			String monikerQualifier = CalculateQualifiedName(serializationContext.Directory, element);
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, monikerQualifier);
			writer.WriteEndElement();
		}

		#endregion

		#region Type format methods.

		/// <summary>
		/// Writes the moniker-identified elements for the class hierarchy starting at StartLinkShapeBase. This method is not
		/// final and is expected to be overridden by custom serializers.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element.</param>
		/// <param name="writer">Xml writer.</param>
		/// <param name="rootElementSettings">Root element settings.</param>
		/// <exception cref="ArgumentNullException">serializationContext is null or element is null or writer is null.</exception>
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

			// The namespace is used only when one is supplied and non-empty. Otherwise the element
			// is written without a namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
            {
                writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
            }
            else
            {
                writer.WriteStartElement(XmlTagName);
            }

			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// The Id is written in "D" form, the same attribute and format that CreateInstance
			// parses and CreateMonikerInstance normalises to.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

			WritePropertiesAsAttributes(serializationContext, element, writer);

			// Child elements are written only if writing the attributes did not fail. The end
			// element is still written, so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();
		}

		/// <summary>
		/// Calculates the qualified name from a model element.
		/// </summary>
		/// <param name="directory">Directory.</param>
		/// <param name="element">Model element.</param>
		/// <returns>Qualified name used for serialization.</returns>
		/// <exception cref="ArgumentNullException">directory is null or element is null.</exception>
		public override String CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

            StartLinkShape additionalClass = element as StartLinkShape;
            return additionalClass.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Gets the moniker qualifier from a model element.
		/// </summary>
		/// <param name="directory">Directory.</param>
		/// <param name="element">Model element.</param>
		/// <returns>Qualifer of the moniker to use; return String.Empty to indicate nothing additional.</returns>
		/// <exception cref="ArgumentNullException">directory is null or element is null.</exception>
		/// <exception cref="InvalidOperationException">Provided data is invalid.</exception>
		public override String GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			// An empty string means the moniker needs no qualifier beyond the Id.
			return string.Empty;
		}

		#endregion

		#endregion
	}

	#region StartLinkShapeSerializer

	/// <summary>
	/// Serializer for StartLinkShape.
	/// </summary>
	/// <remarks>
	/// This serializer can be safely regenerated without affecting active custom serialization code.
	/// </remarks>
	public class StartLinkShapeSerializer : StartLinkShapeSerializerBase
	{
	}

	#endregion
}
