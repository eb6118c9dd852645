using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Globalization;
using System.Collections.ObjectModel;
using Microsoft.VisualStudio.Modeling;
using System.Xml;
using System.Windows.Forms;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Serializer for SubprocessReferencesActivities.
	/// </summary>
	public abstract class SubprocessReferencesActivitiesSerializerBase : DomainRelationshipXmlSerializer
	{
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Default constructor.
		/// </summary>
		protected SubprocessReferencesActivitiesSerializerBase()
		{
		}

		/// <summary>
		/// Tag name used to serialize an instance of SubprocessReferencesActivities. Defaults to the domain class name.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return @"subprocessReferencesActivities"; }
		}

		/// <summary>
		/// Tag name used to serialize a moniker that represents an instance of SubprocessReferencesActivities.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return String.Empty; }
		}

		/// <summary>
		/// Attribute name used to serialize a moniker that represents an instance of SubprocessReferencesActivities.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return String.Empty; }
		}

		/// <summary>
		/// Serializes the state of an instance from an XML element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Instance of the class being serialized. Must be an instance of the class for which this object is a serializer.</param>
		/// <param name="reader">The XmlReader containing the XML to deserialize.</param>
		/// <exception cref="ArgumentNullException">Any of the parameters is null.</exception>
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
			// Properties come from the attributes of the start element, so they must be read
			// before the reader moves to the first child.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					// The first child must be the moniker of the target Activities role player;
					// further children are handed to ReadElements afterwards.
					SerializationUtilities.SkipToFirstChild(reader);
					this.ReadTargetRolePlayer(serializationContext, element, reader);
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						this.ReadElements(serializationContext, element, reader);
						// ReadElements consumes nothing here, so any remaining child element is
						// reported as unexpected and skipped to keep the loop moving.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// An empty element carries no target moniker, so the link cannot be connected
					// to its Activities end.
					TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "SubprocessReferencesActivities");
				}
			}
			// Consumes the end tag (or the empty element) so the caller's reader sits on the next
			// sibling, whether or not reading failed.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Deserializes the target end of a relationship from XML.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Instance of the relationship class being serialized. Must be an instance of the class for which this object is a serializer.</param>
		/// <param name="reader">The XmlReader containing the XML to deserialize.</param>
		/// <exception cref="ArgumentNullException">Any of the parameters is null.</exception>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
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
			Moniker targetMoniker = null;
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(Activities.DomainClassId);
			// Elements that cannot be turned into an Activities moniker are reported and skipped
			// until one succeeds; only the first valid moniker is used.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// The Subprocess end is passed as the source role player, so it must already be
				// assigned on the link before this call.
				targetMoniker = targetSerializer.TryCreateMonikerInstance(serializationContext, reader, ((SubprocessReferencesActivities)(element)).Subprocess, Jalrevik.TeldeRa.SubprocessReferencesActivities.DomainClassId, element.Partition);
				if (targetMoniker != null)
				{
					DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, Jalrevik.TeldeRa.SubprocessReferencesActivities.ActivitiesDomainRoleId, targetMoniker);
					SerializationUtilities.Skip(reader);
					break;
				}
				else
				{
					TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader);
				}
			}
			// Reached when no child produced a moniker, including when the loop stopped because of
			// an earlier failure or end of input.
			if (targetMoniker == null)
			{
				TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "SubprocessReferencesActivities");
			}
		}

		/// <summary>
		/// Deserializes the properties of the instance being deserialized from XML.
		/// By default this method deserializes the properties using the XmlAttribute behavior.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Instance of the class being serialized. Must be an instance of the class for which this object is a serializer.</param>
		/// <param name="reader">The XmlReader containing the XML to deserialize.</param>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			SubprocessReferencesActivities relationshipInstance = element as SubprocessReferencesActivities;

			#region Description
			if (!serializationContext.Result.Failed)
			{
				String description = reader.GetAttribute("description");
				// A missing attribute leaves the property at its current value; an unparseable one
				// is reported and ignored, not treated as a failure.
				if (description != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(description), out value))
						relationshipInstance.Description = value;
					else
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "description", typeof(string), description);
				}
			}
			#endregion // Description

			#region IdSttPetri
			if (!serializationContext.Result.Failed)
			{
				String idSttPetri = reader.GetAttribute("idSttPetri");
				if (idSttPetri != null)
				{
					int value;
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(idSttPetri), out value))
						relationshipInstance.IdSttPetri = value;
					else
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSttPetri", typeof(int), idSttPetri);
				}
			}
			#endregion // IdSttPetri

			#region IdSubProPetri
			if (!serializationContext.Result.Failed)
			{
				String idSubProPetri = reader.GetAttribute("idSubProPetri");
				if (idSubProPetri != null)
				{
					int value;
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(idSubProPetri), out value))
						relationshipInstance.IdSubProPetri = value;
					else
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSubProPetri", typeof(int), idSubProPetri);
				}
			}
			#endregion // IdSubProPetri
		}

		/// <summary>
		/// Deserializes the elements of the instance being deserialized from XML.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Instance of the class being serialized. Must be an instance of the class for which this object is a serializer.</param>
		/// <param name="reader">The XmlReader containing the XML to deserialize.</param>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}

		/// <summary>
		/// Create an instance of the class for which this object is a serializer, using the values of the base state, owner and property attributes.
		/// This method also accepts derived types.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">The XmlReader containing the XML to deserialize.</param>
		/// <param name="partition">Partition in which to create.</param>
		/// <exception cref="ArgumentNullException">Any of the parameters is null.</exception>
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
			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// Create an instance of some specific derived relationship class for which this object is a serializer, using the values of the base state, owner and property attributes.
		/// This method does not accept non-derived types. The XmlTagName of this serializer will be translated to the actual derived type that this method can serialize
		/// using the domain model's derived class to XmlTagName mapping.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">The XmlReader containing the XML to deserialize.</param>
		/// <param name="partition">Partition in which to create.</param>
		/// <exception cref="ArgumentNullException">Any of the parameters is null.</exception>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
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
			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}

		/// <summary>
		/// Marker method that separates the public shared functionality from the LinkClasses specific stuff
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">The XmlReader containing the XML to deserialize.</param>
		/// <param name="partition">Partition in which to create.</param>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string name = reader.LocalName;
				// In the derived-only mode the base tag is never accepted, even when it matches,
				// so TryCreateDerivedInstance returns null for a plain
				// subprocessReferencesActivities element.
				if (!derivedTypesOnly && String.Compare(name, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					DomainClassInfo derivedClass;
					// Only tag names of non-abstract descendants with a non-empty XmlTagName are
					// in the table, so an unknown tag leaves element null and the caller decides
					// how to report it.
					if (derivedClasses.TryGetValue(name, out derivedClass) && (derivedClass != null))
					{
						// The serializer registered for a derived class is expected to derive from
						// this base; if it does not, the cast yields null and the next line
						// throws.
						SubprocessReferencesActivitiesSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as SubprocessReferencesActivitiesSerializerBase;
						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

		/// <summary>
		/// Create an instance of the relationship class for which this object is a serializer. If your serializer does more than just
		/// create an instance, implement TryCreateInstance instead.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">The XmlReader to deserialize from.</param>
		/// <param name="partition">Partition in which to create.</param>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return new SubprocessReferencesActivities(partition, new RoleAssignment[] {
				RoleAssignment.CreatePlaceholderRoleAssignment(SubprocessReferencesActivities.SubprocessDomainRoleId),
				RoleAssignment.CreatePlaceholderRoleAssignment(SubprocessReferencesActivities.ActivitiesDomainRoleId) });
		}

		/// <summary>
		/// Constructs a hash table for derived class lookups.
		/// This uses the name of the class as it appears in the XML as the key, and the ClassInfo as the value.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">The domain data directory for this store.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Keys use a current-culture comparer, matching the CurrentCulture comparisons against
			// reader.LocalName in the lookup methods.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo subprocessReferencesActivitiesClass = domainDataDirectory.GetDomainClass(SubprocessReferencesActivities.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedClassInfos = subprocessReferencesActivitiesClass.AllDescendants;
			if (derivedClassInfos != null)
			{
				foreach (DomainClassInfo derivedClass in derivedClassInfos)
				{
					Type t = derivedClass.ImplementationClass;
					if (!t.IsAbstract)
					{
						DomainClassXmlSerializer xmlSer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (xmlSer != null)
						{
							string name = xmlSer.XmlTagName;
							if (!String.IsNullOrEmpty(name))
							{
								// Dictionary.Add throws if two concrete descendants share an
								// XmlTagName, so tag names must be unique across the hierarchy.
								derivedClasses.Add(name, derivedClass);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Create a moniker that represents an instance of the class for which this object is a serializer.
		/// This method also accepts derived types.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">The XmlReader containing the XML to deserialize.</param>
		/// <param name="sourceRolePlayer">The role player for the source role played by the other side of this instance.</param>
		/// <param name="relDomainClassId">The domain class ID identifying the role player domain class type expected by the deserializer.</param>
		/// <param name="partition">Partition in which to create.</param>
		/// <exception cref="ArgumentNullException">Any of the parameters is null.</exception>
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
				string name = reader.LocalName;
				// MonikerTagName is empty here, and an element's LocalName is never empty, so in
				// practice this branch does not match and only derived moniker tags are resolved.
				if (String.Compare(name, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition) as Moniker;
				}
				else
				{
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					DomainClassInfo derivedClass;
					if (derivedClassMonikers.TryGetValue(name, out derivedClass) && (derivedClass != null))
					{
						SubprocessReferencesActivitiesSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as SubprocessReferencesActivitiesSerializerBase;
						moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Create a moniker that represents an instance of the relationship class for which this object is a serializer. If your serializer does more than just
		/// create an instance, implement TryCreateMoniker instead.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">The XmlReader to deserialize from.</param>
		/// <param name="sourceRolePlayer">The role player for the source role played by the other side of this instance.</param>
		/// <param name="relDomainClassId">The domain class ID identifying the role player domain class type expected by the deserializer.</param>
		/// <param name="partition">Partition in which to create.</param>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Links of this relationship are not referenced by moniker; reaching this through a
			// matching tag throws rather than building a reference.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Constructs a hash table for derived class lookups for monikers.
		/// This uses the name of the class as it appears in the XML as the key, and the ClassInfo as the value.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">The domain data directory for this store.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string,DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(SubprocessReferencesActivities.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedClassInfos = domainClass.AllDescendants;
			if (derivedClassInfos != null)
			{
				foreach (DomainClassInfo derivedClass in derivedClassInfos)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						string name = serializer.MonikerTagName;
						if (!String.IsNullOrEmpty(name))
						{
							// As with the instance table, two descendants sharing a MonikerTagName
							// make Add throw while the table is being built.
							derivedClassMonikers.Add(name, derivedClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes a reference to the given instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">The XmlWriter to write to.</param>
		/// <param name="sourceRolePlayer">The source role player specifying the collection that this element should be serialized under.</param>
		/// <param name="relSerializer">The serializer that called this method.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Writing a reference to this link only reports an error through the serialization
			// messages and writes nothing.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "SubprocessReferencesActivities");
		}

		/// <summary>
		/// Write the given instance out to the given XmlWriter.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The instance to serialize.</param>
		/// <param name="writer">XmlWriter for writing the serialization.</param>
		/// <param name="rootElementSettings">Any settings needed to write root XML element for the serialized element.</param>
		/// <exception cref="ArgumentNullException">Any of the parameters is null.</exception>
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
			// The schema namespace and dslVersion are written only when this link is the root of
			// the document being saved.
			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				// ToString(4) writes all four version parts, for example 1.0.0.0.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			SubprocessReferencesActivities link = element as SubprocessReferencesActivities;
			// The target end is written as a moniker, not as a nested element, with the Subprocess
			// end given as the source for relative naming.
			ModelElement targetRolePlayer = link.Activities;
			DomainClassXmlSerializer targetRolePlayerSerializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
			targetRolePlayerSerializer.WriteMoniker(serializationContext, targetRolePlayer, writer, link.Subprocess, this);
			if (!serializationContext.Result.Failed)
				this.WriteElements(serializationContext, element, writer);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Serializes the properties of the instance being serialized as XML attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Instance of the class being serialized. Must be an instance of the class for which this object is a serializer.</param>
		/// <param name="writer">XmlWriter for writing the serialization.</param>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			SubprocessReferencesActivities relationshipInstance = element as SubprocessReferencesActivities;

			#region Description
			if (!serializationContext.Result.Failed)
			{
				// A null or empty description writes no attribute, so on read the property keeps
				// its default.
				string description = relationshipInstance.Description;				if (!serializationContext.Result.Failed && !String.IsNullOrEmpty(description))
				{
					writer.WriteAttributeString("description", description);
				}
			}
			#endregion // Description

			#region IdSttPetri
			if (!serializationContext.Result.Failed)
			{
				int idSttPetriValue = relationshipInstance.IdSttPetri;
				string idSttPetri = SerializationUtilities.GetString(serializationContext, idSttPetriValue);
				if (!serializationContext.Result.Failed)
				{
					// A value of 0 is omitted unless optional defaults are requested; on read a
					// missing idSttPetri leaves the property unchanged, so 0 must remain its
					// default for this to round-trip.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(idSttPetri, "0") != 0)
						writer.WriteAttributeString("idSttPetri", idSttPetri);
				}
			}
			#endregion // IdSttPetri

			#region IdSubProPetri
			if (!serializationContext.Result.Failed)
			{
				int idSubProPetriValue = relationshipInstance.IdSubProPetri;
				string idSubProPetri = SerializationUtilities.GetString(serializationContext, idSubProPetriValue);
				if (!serializationContext.Result.Failed)
				{
					// Unlike idSttPetri, this attribute is written even when its value is 0.
					writer.WriteAttributeString("idSubProPetri", idSubProPetri);
				}
			}
			#endregion // IdSubProPetri
		}

		/// <summary>
		/// Serializes the elements of the instance being serialized.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Instance of the class being serialized. Must be an instance of the class for which this object is a serializer.</param>
		/// <param name="writer">XmlWriter for writing the serialization.</param>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}

		/// <summary>
		/// Calculates the name that should be used for an element in its parents DomainClassXmlCollection<> for
		/// serialization using the target's identifier. This text will appear in the idRef attribute.
		/// </summary>
		/// <param name="directory">The directory providing access to associated serializers.</param>
		/// <param name="element">The target element for serialization.</param>
		/// <exception cref="ArgumentNullException">Any of the parameters is null.</exception>
		/// <returns>The calculated idRef text.</returns>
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
			SubprocessReferencesActivities link = element as SubprocessReferencesActivities;
			// The qualified name of the link is that of its Subprocess end; a link without one
			// yields an empty string.
			ModelElement targetRolePlayer = link.Subprocess;
			if (targetRolePlayer != null)
			{
				DomainClassXmlSerializer targetRolePlayerSerializer = directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
				string name = targetRolePlayerSerializer.CalculateQualifiedName(directory, targetRolePlayer);
				return name;
			}
			return string.Empty;
		}

		/// <summary>
		/// A qualifier for always using fully qualified names. Empty means full qualified names are always required.
		/// </summary>
		/// <param name="directory">XML serializer directory.</param>
		/// <param name="element">Model element being monikerized.</param>
		/// <exception cref="ArgumentNullException">Any of the parameters is null.</exception>
		/// <returns>String that, if all ancestors always write the same qualifier, says that fully qualfied names are always required.
		/// Empty (the default) says that full qualified names are always required or not required depending on the roots IsFullyQualified property value.</returns>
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
			SubprocessReferencesActivities link = element as SubprocessReferencesActivities;
			// The qualifier is taken from the Subprocess end, so the link shares its naming scope.
			ModelElement targetRolePlayer = link.Subprocess;
			if (targetRolePlayer != null)
			{
				DomainClassXmlSerializer targetRolePlayerSerializer = directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
				return targetRolePlayerSerializer.GetMonikerQualifier(directory, targetRolePlayer);
			}
			return string.Empty;
		}

		/// <summary>
		/// Creates a moniker for an element resolves a reference using the name of that element that came from attributes, and resolved relative to the serializer's monikerResolver.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="sourceElement">The element containing the reference of this serializer's type.</param>
		/// <param name="domainClassId">The DomainClassId for the referenced element.</param>
		/// <param name="monikerString">The moniker string representing the reference.</param>
		/// <param name="store">The Store containing the serialized data.</param>
		/// <returns>Moniker referencing the element.</returns>
		/// <exception cref="ArgumentNullException">Any of the parameters is null, or monikerString is an empty string.</exception>
		public override Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (sourceElement == null)
			{
				throw new ArgumentNullException("sourceElement");
			}
			if (String.IsNullOrEmpty(monikerString))
			{
				throw new ArgumentNullException("monikerString");
			}
			if (store == null)
			{
				throw new ArgumentNullException("store");
			}
			MonikerKey moniker = null;
			// Fully qualified strings are used as given; otherwise the source element's qualifier
			// is prefixed, for example qualifier "Q" and name "A" give "Q/A".
			if (SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				moniker = new MonikerKey(monikerString, SubprocessReferencesActivities.DomainClassId, domainClassId, store);
			}
			else
			{
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string targetQualifier = serializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				moniker = new MonikerKey(string.Format(CultureInfo.CurrentCulture, "{0}/{1}", targetQualifier, monikerString), SubprocessReferencesActivities.DomainClassId, domainClassId, store);
			}
			return new Moniker(moniker, store);
		}

		/// <summary>
		/// Serialize the reference that this object serializes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="sourceElement">The element containing the reference of this serializer's type.</param>
		/// <param name="targetElement">The element to serialize, referring to a target of the type returned by GetReferencedDomainClass.</param>
		/// <exception cref="ArgumentNullException">Any of the parameters is null.</exception>
		/// <returns>The serialized reference-only form of the link in string form.</returns>
		public override string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (sourceElement == null)
			{
				throw new ArgumentNullException("sourceElement");
			}
			if (targetElement == null)
			{
				throw new ArgumentNullException("targetElement");
			}
			DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			string targetQualifiedName = serializer.CalculateQualifiedName(serializationContext.Directory, targetElement);
			string targetMonikerQualifier = serializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			// A relative name is written only when target and source share the same non-empty
			// qualifier.
			if (!string.IsNullOrEmpty(targetMonikerQualifier))
			{
				serializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string sourceMonikerQualifier = serializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				if (String.Compare(targetMonikerQualifier, sourceMonikerQualifier, StringComparison.CurrentCulture) == 0)
				{
					// Drops the qualifier and its separating slash, so "Q/A" with qualifier "Q"
					// becomes "A"; the qualified name must start with the qualifier and a slash or
					// Substring throws.
					string relativeName = targetQualifiedName.Substring(targetMonikerQualifier.Length + 1);
					// If the shortened name would still look fully qualified, the full name is
					// kept so reading it back cannot misresolve it.
					if (!SimpleMonikerResolver.IsFullyQualified(relativeName))
						targetQualifiedName = relativeName;
				}
			}
			return targetQualifiedName;
		}

		/// <summary>
		/// Flag to indicate if this original serializer serializes the element's id.
		/// </summary>
		public override bool SerializesId
		{
			// Links are written without an id attribute, so they are identified only by their role
			// players on load.
			get { return false; }
		}

		/// <summary>
		/// Flag to indicate if this serializer uses full moniker format if it is the root element during deserialization.
		/// </summary>
		public override bool UsesFullForm
		{
			get { return true; }
		}
	}

	/// <summary>
	/// XmlSerializationBehavior class for SubprocessReferencesActivities.
	/// </summary>
	public class SubprocessReferencesActivitiesSerializer : SubprocessReferencesActivitiesSerializerBase
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public SubprocessReferencesActivitiesSerializer()
		{
		}
	}
}
