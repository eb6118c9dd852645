using System;
using Microsoft.VisualStudio.Modeling;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;
using Microsoft.VisualStudio.Modeling.Diagrams.GraphObject;
using Microsoft.VisualStudio.Modeling.Diagrams;
namespace Jalrevik.TeldeRa
{
	#region ConditionsReferencesActivitiesSerializer
	/// <summary>
	/// Serializer class for ConditionsReferencesActivities.
	/// </summary>
	public class ConditionsReferencesActivitiesSerializer : DomainRelationshipXmlSerializer
	{
		#region Fields
		/// <summary>
		/// Lookup from XML tag name to concrete descendant class. It is built lazily on the first
		/// tag that is not this class's own.
		/// </summary>
		Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Lookup from moniker tag name to descendant class. It is built lazily on the first
		/// moniker element read.
		/// </summary>
		Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion
		#region Constructor, XmlTagName
		/// <summary>
		/// ConditionsReferencesActivitiesSerializer Constructor
		/// </summary>
		public ConditionsReferencesActivitiesSerializer()
		{
		}
		/// <summary>
		/// Gets the XmlTagName.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "conditionsReferencesActivities"; }
		}

		#endregion
		#region MonikerTagName, MonikerAttributeName
		/// <summary>
		/// Gets the MonikerTagName.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Gets the MonikerAttributeName.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return string.Empty; }
		}

		#endregion
		#region Read
		/// <summary>
		/// Reads a ConditionsReferencesActivities instance from xml.
		/// </summary>
		/// <param name="serializationContext">SerializationContext for this serialization.</param>
		/// <param name="element">ModelElement of type ConditionsReferencesActivities</param>
		/// <param name="reader">XmlReader to read from. reader.NodeType ==
		/// XmlNodeType.Element at this point.</param>
		/// <remarks>
		/// The property attributes of this instance element are read first
		/// by calling ReadPropertiesFromAttributes. Then the first child element
		/// is read as the target role player, and ReadElements reads any
		/// further elements underneath this instance element.
		///
		/// All overridable functions called on this serializer during
		/// reading can indicate an error by setting
		/// SerializationResult.Failed, in which case operations e.g.
		/// adding to the store will not be performed.		
		/// </remarks>
		public override void Read(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			if (serializationContext == null) 
				throw new ArgumentNullException("serializationContext");
			if (element == null) 
				throw new ArgumentNullException("element");
			if (reader == null) 
				throw new ArgumentNullException("reader");
			// Attributes are read before the reader moves into the element's children, because
			// they belong to the start tag.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					// The first child element must be the target moniker, because
					// ReadTargetRolePlayer reads it before ReadElements runs.
					SerializationUtilities.SkipToFirstChild(reader);
					ReadTargetRolePlayer(serializationContext, element, reader);
					// ReadElements reads nothing here, so every child after the target moniker is
					// reported as unexpected and skipped. The loop stops at the closing tag, at
					// EOF or on failure.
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
				else
				{
					// An empty element cannot hold the target moniker, so the link has no
					// Activitite and is reported as dangling.
					TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConditionsReferencesActivities");
				}
			}
			// This skip always runs, even after a failure or an empty element, so the reader ends
			// up past this link's element and the caller can go on with the next sibling.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads a target rolePlayer that was serialized as a nested element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext for this
		/// deserialization.</param>
		/// <param name="element">ModelElement that's doing the reading.</param>
		/// <param name="reader">XmlReader</param>
		/// <remarks>
		/// ReadTargetRolePlayer is called after ReadPropertiesFromAttributes
		/// and before ReadElements.
		///
		/// The first child element is the target of the reference. It is read
		/// as a moniker through the ActivitiesBase serializer; elements that
		/// are not monikers are reported and skipped.
		/// </remarks>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (serializationContext == null) 
				throw new ArgumentNullException("serializationContext");
			if (element == null) 
				throw new ArgumentNullException("element");
			if (reader == null) 
				throw new ArgumentNullException("reader");
			Moniker createdMoniker = null;
			// The target role player is an ActivitiesBase, so its serializer decides which moniker
			// elements are accepted.
			DomainClassXmlSerializer domainClassXmlSerializer = serializationContext.Directory.GetSerializer(ActivitiesBase.DomainClassId);
			while (!serializationContext.Result.Failed && (!reader.EOF && reader.NodeType == XmlNodeType.Element))
			{
				// The target is read as an ActivitiesBase moniker, with the link's Condition
				// passed as the source role player. The Condition role therefore has to be
				// assigned before Read is called, because CreateInstance only leaves a placeholder
				// for it.
				createdMoniker = domainClassXmlSerializer.TryCreateMonikerInstance(serializationContext, reader, ((ConditionsReferencesActivities)(element)).Condition, ConditionsReferencesActivities.DomainClassId, element.Partition);
				if (createdMoniker != null)
				{
					// The Activitite role receives a moniker rather than an element. The link
					// stays unresolved until the store resolves monikers, which replaces the
					// placeholder set in CreateInstance.
					DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, ConditionsReferencesActivities.ActivititeDomainRoleId, createdMoniker);
					// Only the first moniker is taken. The reader is moved past it and any later
					// children are left to the loop in Read.
					SerializationUtilities.Skip(reader);
					break;
				}
				else
				{
					TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader);
				}
			}
			// Reached with no moniker when the loop ends at EOF, at a non-element node or on
			// failure. The link is then reported as dangling.
			if (createdMoniker == null)
			{
				TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConditionsReferencesActivities");
			}
		}

		/// <summary>
		/// Reads properties as attributes into <paramref name="element"/>.
		/// </summary>
		/// <param name="serializationContext">SerializationContext for this
		/// deserialization.</param>
		/// /// <param name="element">ModelElement that's doing the reading.</param>
		/// <param name="reader">XmlReader to read from.</param>
		/// <remarks>
		/// ReadPropertiesFromAttributes is read by the default implementation of
		/// Read.
		/// Calls TryGetValue to convert each attribute value from string encoding into native format.
		///
		/// If the conversion fails, IgnoredPropertyValue is called to report the value.
		/// </remarks>
		/// <example>
		/// // Implementation for BarBase
		/// ClassID value;
		/// if (SerializationUtilities.TryGetValue&lt;ClassID&gt;(unescapedValue, out value))
		/// {
		///		// Success 
		///		instance.ConcreteProperty = value;
		/// }
		/// else
		/// {
        ///		// Error message to user.
		///		TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "value", typeof(ClassID), value);
        /// }
		/// </example>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// element must be a ConditionsReferencesActivities. Otherwise instance is null and the
			// first assignment below throws.
			ConditionsReferencesActivities instance = element as ConditionsReferencesActivities;
			// Each attribute is read only while the context has not failed, so after a failure the
			// remaining attributes are left unread. An absent attribute leaves the property at its
			// current value.
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("description");
				if (attribValue != null)
				{
					string value;
					// The value is unescaped before conversion. If conversion fails, the raw
					// attribute text is reported and the property is left unchanged.
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(attribValue), out value))
					{
						instance.Description = value;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "description", typeof(string), attribValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("idSttPetri");
				if (attribValue != null)
				{
					int value;
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(attribValue), out value))
					{
						instance.IdSttPetri = value;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSttPetri", typeof(int), attribValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("idSubProPetri");
				if (attribValue != null)
				{
					int value;
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(attribValue), out value))
					{
						instance.IdSubProPetri = value;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSubProPetri", typeof(int), attribValue);
					}
				}
			}
		}

		/// <summary>
		/// Reads any elements underneath element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext for this
		/// deserialization.</param>
		/// <param name="element">ModelElement that's doing the reading.</param>
		/// <param name="reader">XmlReader.</param>
		/// <remarks>
		/// ReadElements is called by the default Read implementation.
		/// The first child element will already have been read
		/// as the target role player of the link.
		/// </remarks>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}

		#endregion
		#region TryCreateInstance
		/// <summary>
		/// Serializer ConditionsReferencesActivities <see cref="DomainRelationshipXmlSerializer.TryCreateInstance"/>.
		/// </summary>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (serializationContext == null) 
				throw new ArgumentNullException("serializationContext");
			if (reader == null) 
				throw new ArgumentNullException("reader");
			if (partition == null) 
				throw new ArgumentNullException("partition");
			return this.InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// Serializer ConditionsReferencesActivities <see cref="DomainRelationshipXmlSerializer.TryCreateDerivedInstance"/>.
		/// </summary>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (serializationContext == null) 
				throw new ArgumentNullException("serializationContext");
			if (reader == null) 
				throw new ArgumentNullException("reader");
			if (partition == null) 
				throw new ArgumentNullException("partition");
			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}

		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement element = null;
			if (!serializationContext.Result.Failed)
			{
				if (!reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					string localName = reader.LocalName;
					// With derivedTypesOnly set, an element carrying this class's own tag is not
					// created here. Only tags registered by non-abstract descendants are accepted.
					if (!derivedTypesOnly && string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
					{
						element = CreateInstance(serializationContext, reader, partition);
					}
					else
					{
						// The table is built once per serializer instance and then reused.
						// Descendants or serializers added to the directory afterwards are not
						// seen.
						if (derivedClasses == null)
							ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
						DomainClassInfo domainClassInfo = null;
						// An unknown tag yields null rather than an error, leaving the caller to
						// decide how to report it.
						if (derivedClasses.TryGetValue(localName, out domainClassInfo) && domainClassInfo != null)
						{
							// Each descendant's serializer must derive from
							// ConditionsReferencesActivitiesSerializer. Otherwise the cast yields
							// null and the next call throws.
							ConditionsReferencesActivitiesSerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as ConditionsReferencesActivitiesSerializer;
							element = serializer.CreateInstance(serializationContext, reader, partition);
						}
					}
				}
			}
			return element;
		}

		/// <summary>
		/// Create an instance of ConditionsReferencesActivities. 
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Both roles start as placeholders. Activitite is filled in later from the moniker
			// read in ReadTargetRolePlayer.
			return new ConditionsReferencesActivities(partition, new RoleAssignment[] {RoleAssignment.CreatePlaceholderRoleAssignment(ConditionsReferencesActivities.ConditionDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(ConditionsReferencesActivities.ActivititeDomainRoleId)});
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// The comparer uses the current culture, matching the string.Compare used on the tag
			// in InternalTryCreateInstance.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseClassInfo = domainDataDirectory.GetDomainClass(ConditionsReferencesActivities.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDescendants = baseClassInfo.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo derivedClassInfo in allDescendants)
				{
					Type implementationClass = derivedClassInfo.ImplementationClass;
					// Abstract classes cannot be instantiated from a tag, so they are left out of
					// the creation table.
					if (implementationClass.IsAbstract)
						continue;
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (derivedSerializer == null) continue;
					string derivedXmlTagName = derivedSerializer.XmlTagName;
					if (!string.IsNullOrEmpty(derivedXmlTagName))
					{
						// Add throws if two descendants share the same XmlTagName.
						derivedClasses.Add(derivedXmlTagName, derivedClassInfo);
					}
				}
			}
		}

		#endregion
		#region TryCreateMonikerInstance
		/// <summary>
		/// Try to create a moniker instance of the correct derived type.
		/// </summary>
		/// <param name="serializationContext">SerializationContext for this
		/// deserialization.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="sourceRolePlayer">The rolePlayer of the relationship opposite the target role.</param>
		/// <param name="relDomainClassId">Domain class id of the relationship.</param>
		/// <param name="partition">Partition in which the moniker is to be created.</param>
		/// <returns>Returns null if the reader is not at the start of a moniker,otherwise a newly instantiated
		/// moniker.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			if (serializationContext == null) 
				throw new ArgumentNullException("serializationContext");
			if (reader == null) 
				throw new ArgumentNullException("reader");
			if (sourceRolePlayer == null) 
				throw new ArgumentNullException("sourceRolePlayer");
			if (partition == null) 
				throw new ArgumentNullException("partition");
			Moniker createdMoniker = null;
			if (!serializationContext.Result.Failed)
			{
				if (!reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					string localName = reader.LocalName;
					// MonikerTagName is empty and an XML element name never is, so this branch
					// does not match in practice. Lookup falls through to derived classes.
					// Reaching CreateMonikerInstance on this class throws NotSupportedException.
					if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
					{
						createdMoniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
					else
					{
						if (derivedClassMonikers == null)
							ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
						DomainClassInfo domainClassInfo = null;
						if (derivedClassMonikers.TryGetValue(localName, out domainClassInfo) && domainClassInfo != null)
						{
							ConditionsReferencesActivitiesSerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as ConditionsReferencesActivitiesSerializer;
							createdMoniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
					}
				}
			}
			return createdMoniker;
		}

		/// <summary>
		/// Moniker creation factory pattern.
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// This relationship has no moniker form. WriteMoniker reports CannotMonikerizeElement
			// for the same reason.
			throw new System.NotSupportedException();
		}

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseClassInfo = domainDataDirectory.GetDomainClass(ConditionsReferencesActivities.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDescendants = baseClassInfo.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo derivedClassInfo in allDescendants)
				{
					// Unlike the creation table, abstract descendants are not skipped here.
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (derivedSerializer == null) continue;
					string derivedMonikerTagName = derivedSerializer.MonikerTagName;
					// Empty moniker tag names are left out, which excludes this class's own empty
					// MonikerTagName.
					if (!string.IsNullOrEmpty(derivedMonikerTagName))
					{
						derivedClassMonikers.Add(derivedMonikerTagName, derivedClassInfo);
					}
				}
			}
		}

		#endregion
		#region Write/WriteMoniker
		/// <summary>
		/// ConditionsReferencesActivities cannot be written as a moniker; this reports
		/// the error to the serialization context.
		/// </summary>
		/// <param name="serializationContext">SerializationContext for this
		/// serialization.</param>
		/// <param name="element">ModelElement to be monikerized for reference. This will be
		/// a target of <paramref name="sourceRolePlayer"/>.</param>
		/// <param name="writer">XmlWriter to write XML to.</param>
		/// <param name="sourceRolePlayer">ModelElement we are serializing as a relationship 
		/// to a moniker. One of the declared roles of (but not necessarily the immediate parent of) this element.</param>
		/// <param name="relSerializer">Relationship we are serializing. A relationship of this DomainClass declares
		/// <paramref name="sourceRolePlayer"/> as one of its roles.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConditionsReferencesActivities");
		}

		/// <summary>
		/// Serializer ConditionsReferencesActivities Write.
		/// </summary>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (element == null)
				throw new ArgumentNullException("element");
			if (writer == null)
				throw new ArgumentNullException("writer");
			// The element goes into the schema namespace only when the settings provide a
			// non-empty one.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			else
				writer.WriteStartElement(this.XmlTagName);

			// Write DSL version number as an attribute
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// Attributes must be written before the target moniker element, because an XmlWriter
			// cannot add attributes once child content has started.
			WritePropertiesAsAttributes(serializationContext, element, writer);
			ConditionsReferencesActivities instance = element as ConditionsReferencesActivities;
			// The link must have an Activitite. A null target throws at GetDomainClass.
			ModelElement activitite = instance.Activitite;
			DomainClassXmlSerializer activititeSerializer = serializationContext.Directory.GetSerializer(activitite.GetDomainClass().Id);
			// The target is written as a moniker with Condition as the source role player,
			// mirroring ReadTargetRolePlayer.
			activititeSerializer.WriteMoniker(serializationContext, activitite, writer, instance.Condition, this);

			// WriteElements is skipped after a failure, but the end element is still written so
			// the XML stays balanced.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();
		}

		#endregion
		#region WritePropertiesAsAttributes, WriteElements
		/// <summary>
		/// Serializer ConditionsReferencesActivities WritePropertiesAsAttributes.
		/// </summary>
		/// <remarks>
		/// WritePropertiesAsAttributes method serializes
		/// this instance's properties as attributes under
		/// the new instance element.
		///
		/// The description is written only when it is not empty, and
		/// idSttPetri only when it differs from 0 or when optional properties
		/// with default values are to be written.
		/// </remarks>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			ConditionsReferencesActivities instance = element as ConditionsReferencesActivities;
			if (!serializationContext.Result.Failed)
			{
				string attribValue = instance.Description;
				// An empty or null description is not written. Reading such a file leaves
				// Description at its default.
				if (!serializationContext.Result.Failed && attribValue != null && attribValue.Length > 0)
				{
					writer.WriteAttributeString("description", attribValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				int propValue = instance.IdSttPetri;
				string propString = SerializationUtilities.GetString<int>(serializationContext, propValue);
				if (!serializationContext.Result.Failed)
				{
					// idSttPetri is omitted when its text is "0", unless the context asks for
					// properties with default values. The comparison is on the formatted string,
					// so 0 is dropped and 7 is written.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(propString, "0") != 0)
					{
						writer.WriteAttributeString("idSttPetri", propString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				int propValue = instance.IdSubProPetri;
				string propString = SerializationUtilities.GetString<int>(serializationContext, propValue);
				if (!serializationContext.Result.Failed)
				{
					// idSubProPetri is always written, including when it is 0.
					writer.WriteAttributeString("idSubProPetri", propString);
				}
			}
		}

		/// <summary>
		/// Serializer ConditionsReferencesActivities WriteElements.
		/// </summary>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}

		#endregion
		#region CalculateQualifiedName, GetMonikerQualifier, MonikerizeReference
		/// <summary>
		/// Serializer ConditionsReferencesActivities CalculateQualifiedName.
		/// </summary>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
				throw new ArgumentNullException("directory");
			if (element == null)
				throw new ArgumentNullException("element");
			ConditionsReferencesActivities instance = element as ConditionsReferencesActivities;
			ModelElement condition = instance.Condition;
			// A link without a Condition has an empty qualified name.
			if (condition != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(condition.GetDomainClass().Id);
				return serializer.CalculateQualifiedName(directory, condition);
			}
			return String.Empty;
		}

		/// <summary>
		/// Serializer ConditionsReferencesActivities GetMonikerQualifier.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
				throw new ArgumentNullException("directory");
			if (element == null)
				throw new ArgumentNullException("element");
			ConditionsReferencesActivities instance = element as ConditionsReferencesActivities;
			ModelElement condition = instance.Condition;
			// The qualifier is taken from the Condition, so a link shares its source element's
			// qualifier and is empty without one.
			if (condition != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(condition.GetDomainClass().Id);
				return serializer.GetMonikerQualifier(directory, condition);
			}
			return String.Empty;
		}

		/// <summary>
		/// Converts a serialized qualifed-name reference to a local moniker.
		/// </summary>
		/// <param name="serializationContext">SerializationContext for this
		/// deserialization.</param>
		/// <param name="sourceElement">ModelElement that includes the reference.</param>
		/// <param name="domainClassId">Target element domain class (type) Id.</param>
		/// <param name="monikerString">The qualified name of the referenced element.</param>
		/// <param name="store">The store in which the deserialization is taking place.</param>
		public override Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (sourceElement == null)
				throw new ArgumentNullException("sourceElement");
			// An empty moniker string is rejected the same way as null.
			if (string.IsNullOrEmpty(monikerString))
				throw new ArgumentNullException("monikerString");
			if (store == null)
				throw new ArgumentNullException("store");
			MonikerKey monikerKey = null;
			// A fully qualified name is used as given. Otherwise it is taken relative to the
			// source element's qualifier.
			if (SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				// Given Moniker is Fully Qualified. For a One-File Model, this may be a 
				// reference to the Model or to different file. For Multi File mode, this may be a reference only to the other file.
				monikerKey = new MonikerKey(monikerString, ConditionsReferencesActivities.DomainClassId, domainClassId, store);
			}
			else
			{
				// For a One-File model, this may be a reference only within this file.
				// For a Multi-File model, this may be a reference to the same Model file or to this file.
				// Place this element in the context of the source Element.
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string prefix = serializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// The relative name is joined to the source qualifier with a slash. For example,
				// prefix "m" and name "x" give "m/x".
				monikerKey = new MonikerKey(string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}/{1}", prefix, monikerString), ConditionsReferencesActivities.DomainClassId, domainClassId, store);
			}
			return new Moniker(monikerKey, store);
		}

		/// <summary>
		/// Serializes a reference to an element. Unlike WriteMoniker,
		/// SerializeReference is designed to be used by reference properties to
		/// monikerize references to higher-level elements that are qualified with
		/// its parent path.
		/// </summary>
		/// <param name="serializationContext">The serialization context during serialization.</param>
		/// <param name="sourceElement">The element in which the reference property is defined.</param>
		/// <param name="targetElement">The element whose class is a TargetType of the given ConditionsReferencesActivities</param>
		public override string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (sourceElement == null)
				throw new ArgumentNullException("sourceElement");
			if (targetElement == null)
				throw new ArgumentNullException("targetElement");
			DomainClassXmlSerializer targetElementSerializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			string qualifiedName = targetElementSerializer.CalculateQualifiedName(serializationContext.Directory, targetElement);
			string prefix = targetElementSerializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			// The name is shortened only when target and source share a non-empty qualifier.
			// Otherwise the full qualified name is returned.
			if (!string.IsNullOrEmpty(prefix))
			{
				DomainClassXmlSerializer sourceElementSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string sourcePrefix = sourceElementSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				if (string.Compare(prefix, sourcePrefix, System.StringComparison.CurrentCulture) == 0)
				{
					// This assumes the qualified name starts with the prefix followed by one
					// separator character. For example, "m/x/y" with prefix "m" gives "x/y". A
					// name no longer than the prefix makes Substring throw.
					string relativePath = qualifiedName.Substring(prefix.Length + 1);
					// If the remainder would still read as fully qualified, the full name is kept
					// so that it resolves to the same element.
					if (!SimpleMonikerResolver.IsFullyQualified(relativePath))
					{
						qualifiedName = relativePath;
					}
				}
			}
			return qualifiedName;
		}

		/// <summary>
		/// Property determining whether the target of this serializer supports serializing an 'id' for it.
		/// This is used by the model reference serializer to skip writing references to elements that 
		/// do not support serializing ids, and to skip resolution of references to elements instances that 
		/// do not possess identifiers.
		/// </summary>
		public override bool SerializesId
		{
			// Links of this class carry no id, so model references to them are neither written nor
			// resolved by id.
			get { return false; }
		}
		/// <summary>
		/// Comes from the DomainSerializableRelationship attribute.
		///This is 'true' if this is the default serializer for 'ConditionsReferencesActivities' and 'false' if it is an alternative serializer for this domain class.
		/// </summary>
		public override bool UsesFullForm
		{
			get { return true; }
		}
		#endregion
	}
	#endregion
}
