using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System.Globalization;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// A contract class for StartNormalSerializer.
	/// It's usefull for Serialization classes that are inherited from this one to adhere to this standard.
	/// </summary>
	public class StartNormalSerializer : StartEventSerializer
	{
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Constructor for the serializer
		/// </summary>
		public StartNormalSerializer()
		{
		}

		#region XmlTagName Property

		/// <summary>
		/// An XML element name for this serializer.  Used when a domain class does not serialize
		/// itself as an attribute.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "startNormal"; }
		}

		/// <summary>
		/// An XML element name for this serializer when the object is serialized as a moniker.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return "startNormalMoniker"; }
		}

		#endregion

		#region MonikerAttributeName Property

		/// <summary>
		/// An XML attribute name for this serializer's moniker property.  Used when a domain class serializes
		/// itself as an element, rather than as an attribute.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return "Id"; }
		}

		#endregion

		#region Deserialization

		/// <summary>
		/// Reads an element from Xml and assigns it to domain model.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element to be loaded.</param>
		/// <param name="reader">XmlReader instance used for loading.</param>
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

			// Attributes come before children, and a failure while reading them skips the children
			// entirely.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// An element model (such as the one we're trying to create) can be empty in which case no inner xml exists.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// position the reader on the first child element
				SerializationUtilities.SkipToFirstChild(reader);

				// loop through all child elements
				while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
				{
					this.ReadElements(serializationContext, element, reader);
					// When ReadElements returns still on an element, nothing consumed it, so it is
					// reported and skipped; without the skip the loop would spin on the same node.
					if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
					{
						// we can get here if the current element was supposed to handle reading it's own subtree, but it didn't do
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						// Skipping moves past the whole unknown subtree, so reading carries on
						// with the next sibling.
						SerializationUtilities.Skip(reader);
					}
				}
			}

			// Read the end tag (either our own, or it got eaten by an embedded content model)
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Tries to create an instance of the StartNormal type based on the current state of the supplied
		/// XmlReader instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader instance used for loading.</param>
		/// <param name="partition">Partition to which the new instance should be added to.</param>
		/// <returns>Newly created model element instance or null if an instance could not be created.</returns>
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

			// Only try to create an instance if the node type of the current state of the
			// XmlReader instance corresponds to some object.
			if (!serializationContext.Result.Failed && (!reader.EOF) && (reader.NodeType == XmlNodeType.Element))
			{
				string localName = reader.LocalName;

				// First check the node pointed to by the XmlReader instance matches
				// the "normal" element name associated with this serializer.
				if (0 == string.Compare(localName, XmlTagName, StringComparison.CurrentCulture))
				{
					// If the element name matches, create the instance as usual.
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// otherwise, try replacement element names. Construct the look-up table in our local storage if
					// it is not yet constructed.  Note that we do it on demand, as we don't have a way to hook up to 
					// DomainDataDirectory at the right moment.
					if (null == this.derivedClasses)
					{
						// Built once on the first unmatched tag and then reused for every later
						// call on this serializer, so subclasses registered after that first call
						// are never picked up.
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedClassInfo = null;
					// A tag that is not in the table, or maps to a null entry, leaves element
					// null, so the caller sees that this serializer could not create the shape and
					// the reader stays on the same element.
					if ((this.derivedClasses.TryGetValue(localName, out derivedClassInfo)) &&
						(null != derivedClassInfo))
					{
						// Every entry in the table comes from a descendant of StartNormal, so its
						// serializer is expected to derive from this class; if it does not, the
						// as-cast below yields null.
						Debug.Assert(serializationContext.Directory.GetSerializer(derivedClassInfo.Id) is StartNormalSerializer, "Must be inherited from this one.");
						StartNormalSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as StartNormalSerializer;
						// The derived serializer's CreateInstance runs instead of this one, so the
						// new element gets the subclass type and not StartNormal.
						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return element;
		}

		/// <summary>
		/// Creates an instance of the model element for this serializer.  This method is
		/// guaranteed to be overridden in all derived classes.
		/// </summary>
		/// <param name="serializationContext">The serialization context object</param>
		/// <param name="reader">The XML reader object</param>
		/// <param name="partition">The partition object</param>
		/// <returns>The create model element instance.  If this method fails, it returns
		/// null.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string stringValue = reader.GetAttribute("Id");
			try
			{
				Guid id;
				// A missing or empty Id does not fail the load: a fresh Guid is made and the new
				// value is reported, so the shape loads but gets a different identity on each load
				// until the file is saved again.
				if (string.IsNullOrEmpty(stringValue))
				{
					id = Guid.NewGuid();
					TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// Accepted layouts include both "8e19a367-d2cb-43e9-a494-81b085c4209f" and the
					// braced form; any other text throws FormatException and is reported below.
					id = new Guid(stringValue);
				}

				// The saved Id is passed in as the element's identity at construction, so monikers
				// that other elements wrote with this Id resolve to this instance.
				return new StartNormal(partition,
					new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
			}
			catch (ArgumentNullException)
			{
				// This gets thrown if we don't supply the right arguments to the constructor or DSL framework. Should not happen.
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), stringValue);
			}
			catch (FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), stringValue);
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), stringValue);
			}

			// Reached only after an error has been reported, so callers see null together with a
			// message in the serialization result.
			return null;
		}


		/// <summary>
		/// Construct a hash table that maps a class' xmlTagName (CASE SENSITIVE!) to the DomainClassInfo object 
		/// for that domain class.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">Domain data directory to obtain the domain info from.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, 
			DomainDataDirectory domainDataDirectory)
		{
			// Keys compare with the current culture, the same way the direct tag check above
			// compares, so a tag matches here under the same rules it would match there.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootDomainClassInfo = domainDataDirectory.GetDomainClass(StartNormal.DomainClassId);

			if (rootDomainClassInfo.AllDescendants != null)
			{
				foreach (DomainClassInfo subclass in rootDomainClassInfo.AllDescendants)
				{
					// Abstract subclasses are left out because no instance of them can be created,
					// so a tag naming one falls through to a null result.
					if (!subclass.ImplementationClass.IsAbstract)
					{
						DomainClassXmlSerializer subclassSerializer = serializationContext.Directory.GetSerializer(subclass.Id);
						if (null != subclassSerializer)
						{
							string subclassXmlTag = subclassSerializer.XmlTagName; // this returns something like "elem1" - case sensitive!
							if (!string.IsNullOrEmpty(subclassXmlTag))
							{
								// Add throws if two concrete subclasses report the same tag, so
								// each derived serializer needs its own XmlTagName.
								this.derivedClasses.Add(subclassXmlTag, subclass);
							}
						}
					}
				}
			}
		}

		#endregion

		#region Monikers

		/// <summary>
		/// Tries to create a moniker of the StartNormal type based on the current state of the supplied
		/// XmlReader instance.
		/// </summary>
		/// <param name="serializationContext">The serialization context object.</param>
		/// <param name="reader">The XML reader object.</param>
		/// <param name="sourceRolePlayer">The model element on which to build the moniker.</param>
		/// <param name="relDomainClassId">A Guid object that represents the relationship that the new moniker
		/// will be a role player in.</param>
		/// <param name="partition">The partition that owns the new moniker.</param>
		/// <returns>The newly created moniker instance or null if no such instance was created (i.e. serializers 
		/// whose model element does not support monikers.).</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext,
			XmlReader reader,
			ModelElement sourceRolePlayer,
			Guid relDomainClassId,
			Partition partition)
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

			Moniker newMoniker = null;

			// Only try to create a moniker if the node type of the current state of the
			// XmlReader instance corresponds to some object.
			if (!serializationContext.Result.Failed && (!reader.EOF) && (reader.NodeType == XmlNodeType.Element))
			{
				string localName = reader.LocalName;

				// First check the node pointed to by the XmlReader instance matches
				// the "normal" element name associated with this serializer.
				if (0 == string.Compare(localName, MonikerTagName, StringComparison.CurrentCulture))
				{
					// If the element name matches, create the instance as usual.
					newMoniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// otherwise, try replacement element names. Construct the look-up table in our local storage if
					// it is not yet constructed.  Note that we do it on demand, as we don't have a way to hook up to 
					// DomainDataDirectory at the right moment.
					if (null == this.derivedClassMonikers)
					{
						// Built once and reused, just like the element-tag table.
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedClassInfo = null;
					// Tags are looked up among the moniker tag names of descendants, a table kept
					// apart from the element-tag table.
					if ((this.derivedClassMonikers.TryGetValue(localName, out derivedClassInfo)) &&
						(null != derivedClassInfo))
					{
						Debug.Assert(serializationContext.Directory.GetSerializer(derivedClassInfo.Id) is StartNormalSerializer, "Must be inherited from this one.");
						StartNormalSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as StartNormalSerializer;
						// The derived serializer builds the moniker, so the key carries the
						// subclass's DomainClassId.
						newMoniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return newMoniker;
		}

		/// <summary>
		/// Creates an instance of this serializer's moniker.  This method is
		/// guaranteed to be overridden in all derived classes to prevent
		/// a contract class moniker from being used as a DSL class' moniker.
		/// </summary>
		/// <param name="serializationContext">The serialization context object to use.</param>
		/// <param name="reader">The XML reader object to use.</param>
		/// <param name="sourceRolePlayer">The instance to moniker to create.</param>
		/// <param name="relDomainClassId">A Guid object that represents the relationship that the new moniker
		/// will be a role player in.</param>
		/// <param name="partition">The partition that owns the new moniker.</param>
		/// <returns>The model element's moniker.  If this method returns null,
		/// the serializer's model element should not support monikers.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext,
			XmlReader reader,
			ModelElement sourceRolePlayer,
			Guid relDomainClassId,
			Partition partition)
		{
			// A missing attribute gives null here, which the empty check below catches and reports
			// as a missing moniker.
			string qualifiedNameOfModelElement = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			if (string.IsNullOrEmpty(qualifiedNameOfModelElement))
			{
				// Didn't have a required field
				TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}

			try
			{
				// Morph guid strings to a standardized representation.  Otherwise, if the user writes "{8e19a367-d2cb-43E9-a494-81b085c4209f}" not "{8e19a367-d2cb-43e9-a494-81b085c4209f}", we'll raise false event notifications
				Guid tempId = new Guid(qualifiedNameOfModelElement);
				// The "D" form is lowercase and has no braces, so
				// "{8E19A367-D2CB-43E9-A494-81B085C4209F}" becomes
				// "8e19a367-d2cb-43e9-a494-81b085c4209f" and matches the Id that Write and
				// CalculateQualifiedName produce.
				qualifiedNameOfModelElement = tempId.ToString("D", CultureInfo.CurrentCulture);

				// Create the moniker, specifying the unique ID, its relationship
				// and role player.
				Moniker newMoniker = new Moniker(new MonikerKey(
					qualifiedNameOfModelElement,
					relDomainClassId,
					StartNormal.DomainClassId,
					partition.Store), partition.Store);

				// Setup some location stuff for error reporting.
				newMoniker.Location = serializationContext.Location;
				// Line and column are set only when the reader can report them; otherwise the
				// moniker carries just the file location.
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (null != lineInfo)
				{
					newMoniker.Line = lineInfo.LineNumber;
					newMoniker.Column = lineInfo.LinePosition;
				}

				return newMoniker;
			}
			catch (FormatException)
			{
				// Reports the text as read from the attribute, because the assignment above runs
				// only after parsing succeeds.
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), qualifiedNameOfModelElement);
				return null;
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), qualifiedNameOfModelElement);
				return null;
			}
		}


		/// <summary>
		/// Construct a hash table that maps monikers' xmlTag (CASE SENSITIVE!) to the moniker info object 
		/// for each descendant
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">Domain data directory to obtain the domain info from.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, 
			DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootDomainClassInfo = domainDataDirectory.GetDomainClass(StartNormal.DomainClassId);

			if (rootDomainClassInfo.AllDescendants != null)
			{
				foreach (DomainClassInfo subclass in rootDomainClassInfo.AllDescendants)
				{
					// Unlike the element table, abstract descendants are kept here, because a
					// reference may name any descendant type even when that type cannot be created
					// directly.
					DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(subclass.Id);
					if (null != monikerSerializer)
					{
						string subclassMonikerTag = monikerSerializer.MonikerTagName; // this returns something like "elem1" - case sensitive!
						if (!string.IsNullOrEmpty(subclassMonikerTag))
						{
							// Add throws when two descendants report the same moniker tag, so
							// those tags must differ.
							this.derivedClassMonikers.Add(subclassMonikerTag, subclass);
						}
					}
				}
			}
		}


		/// <summary>
		/// Writes the specified model element out as a moniker reference.
		/// </summary>
		/// <param name="serializationContext">The serialization context object.</param>
		/// <param name="element">The model element to write as a moniker reference.</param>
		/// <param name="writer">The XML writer object.</param>
		/// <param name="sourceRolePlayer">The source model element for this model element.</param>
		/// <param name="relSerializer">The DomainRelationship that connects these model elements.</param>
		public override void WriteMoniker(SerializationContext serializationContext,
			ModelElement element,
			XmlWriter writer,
			ModelElement sourceRolePlayer,
			DomainRelationshipXmlSerializer relSerializer)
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

			// The reference is written as the element's Guid in "D" form, which is the same form
			// CreateMonikerInstance turns incoming references into, so written references resolve
			// on reload.
			string qualifiedName = this.CalculateQualifiedName(serializationContext.Directory, element);
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}
		#endregion

		#region Serialization

		/// <summary>
		/// Writes model element to Xml representation.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element to be serialized.</param>
		/// <param name="writer">XmlWriter instance used for serialization.</param>
		/// <param name="rootElementSettings">Default settings, used if the serializer needs to write the root element.</param>
		public override void Write(SerializationContext serializationContext,
			ModelElement element,
			XmlWriter writer,
			RootElementSettings rootElementSettings)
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

			// The namespace is written only when the settings name one; otherwise the element has
			// none.
			if ((null != rootElementSettings) && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			if ((null != rootElementSettings) && (null != rootElementSettings.Version))
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			// Written in the same "D" form that CreateInstance reads back, so the identity is kept
			// across a save and reload.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Serialize any children can only embedded
			if (!serializationContext.Result.Failed)
			{
				// Child elements are skipped once writing the attributes has failed, but the end
				// tag is still written so the XML stays balanced.
				this.WriteElements(serializationContext, element, writer);
			}

			// Write the end tag.
			writer.WriteEndElement();
		}

		/// <summary>
		/// Calculate the full path of a given StartNormal.  We want a
		/// path based on the root element name and id (because it must
		/// be unique).  By default, our backslash will be turned into
		/// %5C, which is unacceptable.  We'll use the unescaped path ("Id").
		/// </summary>
		/// <param name="directory">The DomainXmlSerializerDirectory object to use.</param>
		/// <param name="element">The ModelElement object to use.</param>
		/// <returns>The fully calculated qualified name.</returns>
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

			StartNormal startNormal = element as StartNormal;
			// The qualified name is only the Id, with no path or root name, so it needs no
			// escaping and must be unique on its own.
			return startNormal.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Return the monikerQualifier of the given ModelElement,
		/// based on all parents.  This method is only called on
		/// ModelElements which are named references to other files,
		/// but which do not mark the start and end of the named
		/// subgraph themselves.  For example, a CatalogReference
		/// element which refers to a file moniker will return the
		/// file defining the subgraph as its monikerQualifier.
		/// The default is to return the empty string.
		/// </summary>
		/// <param name="directory">The DomainXmlSerializerDirectory object to use.</param>
		/// <param name="element">ModelElement to return moniker for.</param>
		/// <returns>string</returns>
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

			// Always empty, so references to this shape carry no qualifier.
			return string.Empty;
		}

		#endregion
	}
}
