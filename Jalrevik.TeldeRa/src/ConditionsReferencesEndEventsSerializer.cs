/*
 * Reads and writes one kind of model relationship link, which joins a Conditions element to an
 * EndEvent element, as an XML element whose attributes hold a description and two integer ids.
 * When loading, TryCreateInstance creates an empty link with placeholder roles. Read then fills
 * its attributes and attaches an EndEvent moniker taken from the first child element that the
 * EndEvent serializer recognizes. When saving, Write emits the same attributes and asks the
 * EndEvent's own serializer to write its moniker inside the link element. Two lookup tables,
 * mapping XML tag names to derived relationship classes, are built on first use and cached in the
 * serializer instance. Qualified names and moniker qualifiers are taken from the Conditions end of
 * the link.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;

using Microsoft.VisualStudio.Modeling;


namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Serializer for ConditionsReferencesEndEvents links; every read step checks
	/// serializationContext.Result.Failed and stops doing work once an earlier step has failed.
	/// </summary>
	public class ConditionsReferencesEndEventsSerializer : DomainRelationshipXmlSerializer
	{
		/// <summary>
		/// Maps the XmlTagName of each non-abstract descendant class to its class info; null until
		/// InternalTryCreateInstance first needs it, then kept for the life of this instance.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps each descendant's non-empty MonikerTagName to its class info; null until
		/// TryCreateMonikerInstance first needs it.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		public ConditionsReferencesEndEventsSerializer()
		{
		}

		public override string XmlTagName { [DebuggerStepThrough] get { return "conditionsReferencesEndEvents"; } }

		/// <summary>
		/// Empty, so links of this class have no moniker element of their own; a local element name
		/// is never empty, so TryCreateMonikerInstance can only match through the derived-moniker
		/// table.
		/// </summary>
		public override string MonikerTagName { [DebuggerStepThrough] get { return string.Empty; } }

		public override string MonikerAttributeName { [DebuggerStepThrough] get { return string.Empty; } }

		/// <summary>
		/// Reads attributes first, then, if the element has content, the EndEvent moniker and any
		/// further child elements. An empty element such as &lt;conditionsReferencesEndEvents
		/// description="x"/&gt; cannot carry a target and is reported as a dangling relationship.
		/// The final Skip moves the reader past this element whether or not reading failed, so the
		/// caller continues at the next sibling.
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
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

			// Call ReadPropertiesFromAttributes() method to read the properties serialized as attributes
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					// Skip to the first child
					SerializationUtilities.SkipToFirstChild(reader);

					// Call ReadTargetRolePlayer() method to read the target role player
					ReadTargetRolePlayer(serializationContext, element, reader);

					// ReadElements reads nothing in this class, so any element still here is
					// reported and skipped one at a time until a non-element node, end of file or
					// failure ends the loop.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
						{
							TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader); // Skip the unexpected element
						}
					}	// while
				}	// if (!reader.IsEmptyElement)
				else
				{
					// The target role player will not exist, complain
					TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConditionsReferencesEndEvents");
				}
			}

			// Skip to the end (before we read the next element)
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Walks the child elements in order, asking the EndEvent serializer to turn each into a
		/// moniker, with the link's Conditions end as the source role player. The first child that
		/// yields a moniker becomes the EndEvent role's moniker and ends the search. Children
		/// before it are reported as unexpected and skipped. If no child yields a moniker, a
		/// dangling-relationship message is raised.
		/// </summary>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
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

		    Moniker targetRolePlayerMoniker = null;
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(EndEvent.DomainClassId);

			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				targetRolePlayerMoniker = targetSerializer.TryCreateMonikerInstance(serializationContext,
																					reader,
																					((ConditionsReferencesEndEvents)element).Conditions,
																					ConditionsReferencesEndEvents.DomainClassId,
																					element.Partition);
		    	if (targetRolePlayerMoniker != null)
				{
					// Only a moniker is stored here; the EndEvent role keeps its placeholder until
					// the moniker is resolved to a real element.
					DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, ConditionsReferencesEndEvents.EndEventDomainRoleId, targetRolePlayerMoniker);

					// Skip tp the end of the element
					SerializationUtilities.Skip(reader);
					break;
				}	// if (targetRolePlayerMoniker != null)
				else
				{
					TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader); // Skip the unexpected element
				}
			}

			if (targetRolePlayerMoniker == null)
			{
				// The target role player will not exist, complain
				TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConditionsReferencesEndEvents");
			}
		}

		/// <summary>
		/// Each attribute is optional: when it is absent the property keeps whatever value it
		/// already has. A value that cannot be converted, such as idSttPetri="abc", is reported as
		/// ignored and leaves the property unchanged, while idSttPetri="42" sets IdSttPetri to 42.
		/// Each block runs only if nothing before it has failed.
		/// </summary>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			ConditionsReferencesEndEvents relationship = element as ConditionsReferencesEndEvents;

			if (!serializationContext.Result.Failed)
			{
				string strDescription = reader.GetAttribute("description");
				if (strDescription != null)
				{
					string description;
					// The raw text is XML-unescaped before conversion, mirroring the escaping
					// applied when it was written.
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(strDescription), out description))
					{
						relationship.Description = description;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(
							serializationContext,
							reader,
							"description",
							typeof(string),
							strDescription);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string strIdSttPetri = reader.GetAttribute("idSttPetri");
				if (strIdSttPetri != null)
				{
					int idSttPetri;
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(strIdSttPetri), out idSttPetri))
					{
						relationship.IdSttPetri = idSttPetri;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(
							serializationContext,
							reader,
							"idSttPetri",
							typeof(int),
							strIdSttPetri);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string strIdSubProPetri = reader.GetAttribute("idSubProPetri");
				if (strIdSubProPetri != null)
				{
					int idSubProPetri;
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(strIdSubProPetri), out idSubProPetri))
					{
						relationship.IdSubProPetri = idSubProPetri;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(
							serializationContext,
							reader,
							"idSubProPetri",
							typeof(int),
							strIdSubProPetri);
					}
				}
			}
		}

		/// <summary>
		/// Hook for subclasses to read child elements after the target moniker; this class has
		/// none, which is why Read treats every remaining element as unexpected.
		/// </summary>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
		}

		/// <summary>
		/// Accepts this class's own tag or the tag of any registered non-abstract descendant;
		/// returns null when the current node is not an element or no tag matches.
		/// </summary>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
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
		/// Same lookup as TryCreateInstance but ignores this class's own tag, so only descendant
		/// link types are created.
		/// </summary>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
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
		/// The tag comparison uses the current culture and is case-sensitive. A matching descendant
		/// is created by that descendant's own serializer, looked up by class id and cast to this
		/// serializer type.
		/// </summary>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement result = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string elementLocalName = reader.LocalName;

				// First check the XML tag of the current DomainClass
				if (!derivedTypesOnly && string.Compare(elementLocalName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					result = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo domainClassInfo = null;
					if (derivedClasses.TryGetValue(elementLocalName, out domainClassInfo) && domainClassInfo != null)
					{
						ConditionsReferencesEndEventsSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as ConditionsReferencesEndEventsSerializer;
						result = domainClassSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Both role players start as placeholders; the link is only complete once Read has
		/// supplied the EndEvent moniker and the Conditions end has been set by whoever reads the
		/// link.
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
			return new ConditionsReferencesEndEvents(partition,
				RoleAssignment.CreatePlaceholderRoleAssignment(ConditionsReferencesEndEvents.ConditionsDomainRoleId),
				RoleAssignment.CreatePlaceholderRoleAssignment(ConditionsReferencesEndEvents.EndEventDomainRoleId)
				);
			}

		/// <summary>
		/// Abstract descendants are left out because they can never be instantiated, and
		/// descendants without a serializer or tag name are left out because no tag could select
		/// them. Dictionary.Add throws ArgumentException if two descendants share a tag name.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ConditionsReferencesEndEvents.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedClassList = domainClass.AllDescendants;
			if (derivedClassList != null)
			{
				foreach (DomainClassInfo derivedClass in derivedClassList)
				{
					// Only add non-abstract classes to the table; we will never create an instance of an abstract class, so
					// it could not validly appear in the XML
					Type implementationClass = derivedClass.ImplementationClass;
					if (!implementationClass.IsAbstract)
					{
						DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (domainClassSerializer != null)
						{
							string qualifiedName = domainClassSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(qualifiedName))
							{
								derivedClasses.Add(qualifiedName, derivedClass);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns a moniker for a reference to a link of this class or a descendant, or null when
		/// the current node is not an element or its tag is unknown.
		/// </summary>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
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

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string qualifiedName = reader.LocalName;

				// First check whether the XML tag denotes a moniker
				if (string.Compare(qualifiedName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					result = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// The XML tag was not for a Conditions Reference
					// Need to look it up with a derived class defined for it.
					// First check to see if hashtable for derivedClassesForMonikers needs to be constructed
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo domainClassInfo = null;
					if (derivedClassMonikers.TryGetValue(qualifiedName, out domainClassInfo) && domainClassInfo != null)
					{
						// If found, get the appropriate serializer and branch off to the other method
						ConditionsReferencesEndEventsSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as ConditionsReferencesEndEventsSerializer;
						result = domainClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Throws rather than returning null because a null moniker would hide the
		/// dangling-relationship error that the caller reports; descendants that support monikers
		/// must override this.
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// It is not a good idea to return null from CreateMonikerInstance, that suppreses the dangling relationship errors, so we do not give a default implementation
			throw new NotSupportedException();
		}

		/// <summary>
		/// Unlike the instance table, abstract descendants are kept here, since only the moniker
		/// tag name decides membership; duplicate moniker tag names make Add throw.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ConditionsReferencesEndEvents.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedClassList = domainClass.AllDescendants;
			if (derivedClassList != null)
			{
				foreach (DomainClassInfo derivedClass in derivedClassList)
				{
					DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (domainClassSerializer != null)
					{
						string monikerTagName = domainClassSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							derivedClassMonikers.Add(monikerTagName, derivedClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// The link element carries no id attribute, so links of this class cannot be the target of
		/// a moniker.
		/// </summary>
		public override bool SerializesId { get { return false; } }

		public override bool UsesFullForm { get { return true; } }

		/// <summary>
		/// Writing a reference to one of these links is not supported; the call only records an
		/// error in the serialization context.
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConditionsReferencesEndEvents");
		}

		public override void Write(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, RootElementSettings rootElementSettings)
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

			// Write out the start tag
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				// Write out element itself
				writer.WriteStartElement(this.XmlTagName);
			}

			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				// Write out the DSL version number
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			ConditionsReferencesEndEvents relationship = element as ConditionsReferencesEndEvents;
			ModelElement targetRolePlayer = relationship.EndEvent;
			// The lookup uses the role player's runtime domain class, so an EndEvent descendant is
			// written by its own serializer.
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
			targetSerializer.WriteMoniker(serializationContext, targetRolePlayer, writer, relationship.Conditions, this);

			// Write out the child elements of this XML element
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}

			// Write out the end tag
			writer.WriteEndElement();
		}

		/// <summary>
		/// A null or empty description writes no attribute. Integer ids are written unless their
		/// text equals the default "0", for example IdSttPetri 0 is omitted and 7 is written as
		/// idSttPetri="7", unless the context asks for optional properties to be written even at
		/// their default value.
		/// </summary>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
		{
			ConditionsReferencesEndEvents relationship = element as ConditionsReferencesEndEvents;

			if (!serializationContext.Result.Failed)
			{
				string description = relationship.Description;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(description))
				{
					writer.WriteAttributeString("description", description);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				int idSttPetri = relationship.IdSttPetri;

				// Null checks are not needed for primitive types
				string strIdSttPetri = SerializationUtilities.GetString<int>(serializationContext, idSttPetri);
				// Converting the value can itself record a failure in the context, so the result
				// is checked again before the attribute is written.
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(strIdSttPetri, "0") != 0)
					{
						writer.WriteAttributeString("idSttPetri", strIdSttPetri);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				int idSubProPetri = relationship.IdSubProPetri;

				// Null checks are not needed for primitive types
				string strIdSubProPetri = SerializationUtilities.GetString<int>(serializationContext, idSubProPetri);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(strIdSubProPetri, "0") != 0)
					{
						writer.WriteAttributeString("idSubProPetri", strIdSubProPetri);
					}
				}
			}
		}
		/// <summary>
		/// Hook for subclasses to write child elements after the target moniker; this class writes
		/// none.
		/// </summary>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
		{
		}

		/// <summary>
		/// A link has no name of its own; its qualified name is the qualified name of its
		/// Conditions element, or empty when that end is not set.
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

			ConditionsReferencesEndEvents relationship = element as ConditionsReferencesEndEvents;
			ModelElement targetRolePlayer = relationship.Conditions;
			if (targetRolePlayer != null)
			{
				DomainClassXmlSerializer targetSerializer = directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
				return targetSerializer.CalculateQualifiedName(directory, targetRolePlayer);
			}
			return string.Empty;
		}

		/// <summary>
		/// Delegates to the serializer of the Conditions element's actual class, or returns empty
		/// when the link has no Conditions element.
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

			ConditionsReferencesEndEvents relationship = element as ConditionsReferencesEndEvents;
			ModelElement targetRolePlayer = relationship.Conditions;
			if (targetRolePlayer != null)
			{
				DomainClassXmlSerializer targetSerializer = directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
				return targetSerializer.GetMonikerQualifier(directory, targetRolePlayer);
			}
			return string.Empty;
		}

		/// <summary>
		/// A fully qualified moniker string is used as given. Otherwise it is prefixed with the
		/// source element's qualifier and a slash, so with qualifier "Model1" and moniker "Cond"
		/// the key becomes "Model1/Cond". The key records this link class and the requested domain
		/// class. An empty string is rejected with ArgumentNullException just as null is.
		/// </summary>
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
			if (string.IsNullOrEmpty(monikerString))
			{
				throw new ArgumentNullException("monikerString");
			}
			if (store == null)
			{
				throw new ArgumentNullException("store");
			}

			MonikerKey monikerKey = null;
			if (SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				monikerKey = new MonikerKey(monikerString, ConditionsReferencesEndEvents.DomainClassId, domainClassId, store);
			}
			else
			{
				// Qualify the moniker with the moniker qualifier of the source element
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string sourceMonikerQualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				monikerKey = new MonikerKey(string.Format(CultureInfo.CurrentCulture, "{0}/{1}", sourceMonikerQualifier, monikerString),
					ConditionsReferencesEndEvents.DomainClassId,
					domainClassId,
					store);
			}

			return new Moniker(monikerKey, store);
		}

		/// <summary>
		/// Produces the text that MonikerizeReference can turn back into a moniker: the target's
		/// full qualified name, shortened when the source and target share a moniker qualifier.
		/// </summary>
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

			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			string qualifiedName = targetSerializer.CalculateQualifiedName(serializationContext.Directory, targetElement);

			// Next we need to calculate the moniker qualifier of the target
			string targetMonikerQualifier = targetSerializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			if (!string.IsNullOrEmpty(targetMonikerQualifier))
			{
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string sourceMonikerQualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);

				// If both the source and target have the same moniker qualifier, then we strip it off of the qualifiedName in order to shorten the
				// reference and make the file more readable
				if (string.Compare(targetMonikerQualifier, sourceMonikerQualifier, StringComparison.CurrentCulture) == 0)
				{
					// Drops the qualifier and the one character after it, matching the "{0}/{1}"
					// form; for example "Model1/Cond" with qualifier "Model1" becomes "Cond".
					string targetMonikerUnqualifiedName = qualifiedName.Substring(targetMonikerQualifier.Length + 1);

					// Only strip off the moniker qualifier if the name is not fully-qualified after it is removed.
					if (!SimpleMonikerResolver.IsFullyQualified(targetMonikerUnqualifiedName))
					{
						qualifiedName = targetMonikerUnqualifiedName;
					}
				}	// if Monikers are same
			}

			return qualifiedName;
		}
	}
}
