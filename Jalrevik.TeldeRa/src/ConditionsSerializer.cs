/*
 * Reads and writes the XML form of Conditions elements and their five outgoing reference
 * relationships in a Visual Studio DSL store, but never creates, writes or monikerizes a bare
 * Conditions itself. On load, TryCreateInstance and TryCreateMonikerInstance match the current tag
 * against lookup tables of descendant classes, built lazily and kept per instance, and hand
 * creation to the matching descendant's serializer. Properties come from the fixed,
 * arrowDescription and rulesStates attributes. Child wrapper elements are turned into
 * relationships, in full form or moniker form. On save, the same three attributes are written,
 * then one wrapper element for each relationship kind that has links, and most steps stop once
 * serializationContext.Result.Failed is set.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using Jalrevik.TeldeRa;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Serializer ConditionsSerializer for DomainClass Conditions.
	/// </summary>
	public class ConditionsSerializer : DesignerBPMNElementSerializer
	{
		/// <summary>
		/// Cache mapping XML tag names to the non-abstract descendants of Conditions whose
		/// serializer has a non-empty XmlTagName. It stays null until the first TryCreateInstance
		/// builds it, and is then reused for the life of this serializer instance.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Cache mapping moniker tag names to descendants of Conditions whose serializer has a
		/// non-empty MonikerTagName, abstract ones included. It stays null until the first
		/// TryCreateMonikerInstance builds it.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

	#region Constructor, domain class properties
		/// <summary>
		/// Serializer ConditionsSerializer for DomainClass Conditions.
		/// Constructor.
		/// </summary>
		public ConditionsSerializer()
		{
		}

		/// <summary>
		/// Returns string.Empty. <see cref="DomainClassXmlSerializer.XmlTagName"/>.
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// An empty tag means this class never names an XML element of its own.
				// ConstructDerivedClassesLookupTable skips empty names, so only descendants with
				// real tags can ever be matched.
				return string.Empty;
			}
		}
		/// <summary>
		/// Returns string.Empty. <see cref="DomainClassXmlSerializer.MonikerTagName"/>.
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Empty as well, so ConstructDerivedClassMonikersLookupTable likewise never adds
				// this class under a moniker tag.
				return string.Empty;
			}
		}
		/// <summary>
		/// Returns string.Empty. <see cref="DomainClassXmlSerializer.MonikerAttributeName"/>.
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Empty; WriteMoniker below reports that Conditions cannot be monikerized and does
				// not use an attribute name.
				return string.Empty;
			}
		}
	#endregion
	#region Read support
		/// <summary>
		/// Throws NotSupportedException.
		/// <see cref="DomainClassXmlSerializer.Read"/>.
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// A Conditions element is never read directly through this serializer. The protected
			// read steps below run only for subclasses whose own Read calls into them.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Read properties given as XmlText or XmlEntityReference.
		/// </summary>
		/// <remarks>
		/// See <see cref="DomainClassXmlSerializer.ReadPropertiesFromAttributes"/>.
		/// </remarks>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Base attributes are read first, so a failure they record makes every property block
			// below skip.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			Conditions conditions = element as Conditions;

			// property Fixed of element Conditions
			if (!serializationContext.Result.Failed)
			{
				// A missing attribute gives null and leaves Fixed untouched, so the element keeps
				// whatever value it held when created.
				string unescapedXmlStringValue = reader.GetAttribute("fixed");
				if (unescapedXmlStringValue != null)
				{
					// The raw attribute text goes through UnescapeXmlString before TryGetValue
					// converts it to the string property type.
					string escapedStringValue = SerializationUtilities.UnescapeXmlString(unescapedXmlStringValue);
					string fixedPropertyValue;
					bool parsedFixedPropertyValue = SerializationUtilities.TryGetValue(escapedStringValue, out fixedPropertyValue);
					if (parsedFixedPropertyValue)
					{
						conditions.Fixed = fixedPropertyValue;
					}
					else
					{
						// When TryGetValue rejects the text, Fixed is left unchanged and the
						// original attribute text is reported through IgnoredPropertyValue; the
						// next property block still runs if no failure was recorded.
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "fixed", typeof(string), unescapedXmlStringValue);
					}
				}
			}

			// property ArrowDescription of element Conditions
			if (!serializationContext.Result.Failed)
			{
				// Same pattern as fixed: an absent attribute means no change, and a value
				// TryGetValue rejects is reported and not assigned.
				string unescapedXmlStringValue = reader.GetAttribute("arrowDescription");
				if (unescapedXmlStringValue != null)
				{
					string escapedStringValue = SerializationUtilities.UnescapeXmlString(unescapedXmlStringValue);
					string arrowDescriptionPropertyValue;
					bool parsedArrowDescriptionPropertyValue = SerializationUtilities.TryGetValue(escapedStringValue, out arrowDescriptionPropertyValue);
					if (parsedArrowDescriptionPropertyValue)
					{
						conditions.ArrowDescription = arrowDescriptionPropertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "arrowDescription", typeof(string), unescapedXmlStringValue);
					}
				}
			}

			// property RulesStates of element Conditions
			if (!serializationContext.Result.Failed)
			{
				// WritePropertiesAsAttributes omits rulesStates when the value is null or empty,
				// so its absence here simply leaves RulesStates as the new element holds it.
				string unescapedXmlStringValue = reader.GetAttribute("rulesStates");
				if (unescapedXmlStringValue != null)
				{
					string escapedStringValue = SerializationUtilities.UnescapeXmlString(unescapedXmlStringValue);
					string rulesStatesPropertyValue;
					bool parsedRulesStatesPropertyValue = SerializationUtilities.TryGetValue(escapedStringValue, out rulesStatesPropertyValue);
					if (parsedRulesStatesPropertyValue)
					{
						conditions.RulesStates = rulesStatesPropertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "rulesStates", typeof(string), unescapedXmlStringValue);
					}
				}
			}
		}

		/// <summary>
		/// Read children elements.
		/// </summary>
		/// <remarks>
		/// See <see cref="DomainClassXmlSerializer.ReadElements"/>.
		/// </remarks>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Base child elements are read first; after that the reader is expected to sit on the
			// first relationship wrapper, if there is one.
			base.ReadElements(serializationContext, element, reader);

			Conditions conditions = element as Conditions;
			if (!serializationContext.Result.Failed)
			{
				// At EOF or on an end tag, as for a Conditions element with no further children,
				// no relationship wrappers are read.
				if (!reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					ReadChildElements(serializationContext, conditions, reader);
				}
			}
		}

		/// <summary>
		/// Read child element ConditionsReferencesActivities xmlRoleName Activities.
		/// Read child element ConditionsReferencesEndEvents xmlRoleName endEvents.
		/// Read child element ConditionsReferencesCondition xmlRoleName targetCondition.
		/// Read child element ConditionsReferencesSubproConditions xmlRoleName subproConditions.
		/// Read child element ConditionsReferencesOutputEntities xmlRoleName outputEntities.
		/// </summary>
		private static void ReadChildElements(SerializationContext serializationContext, Conditions element, XmlReader reader)
		{
			// Handles consecutive sibling elements until the reader leaves element content,
			// reaches EOF, or a failure is recorded. Wrappers may come in any order and more than
			// once, because each matched case loops back for the next sibling.
			while (!serializationContext.Result.Failed)
			{
				if (reader.EOF || reader.NodeType != XmlNodeType.Element)
				{
					break;
				}

				// Matching uses the local name only, so a namespace prefix does not affect it, and
				// the case must match exactly.
				switch (reader.LocalName)
				{
					case @"Activities":
						// An empty wrapper such as <Activities/> holds no links and is just
						// stepped over.
						if (reader.IsEmptyElement)
						{
							SerializationUtilities.Skip(reader);
						}
						else
						{
							// Steps into the wrapper so the instance reader starts at its first
							// child element.
							SerializationUtilities.SkipToFirstChild(reader);
							ReadConditionsReferencesActivitiesInstances(serializationContext, element, reader);
							// The instance reader stops on the wrapper's end tag; this Skip moves
							// past it to the next sibling.
							SerializationUtilities.Skip(reader);
						}
						break;
					case @"endEvents":
						if (reader.IsEmptyElement)
						{
							SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadConditionsReferencesEndEventsInstances(serializationContext, element, reader);
							SerializationUtilities.Skip(reader);
						}
						break;
					case @"targetCondition":
						if (reader.IsEmptyElement)
						{
							SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadConditionsReferencesConditionInstances(serializationContext, element, reader);
							SerializationUtilities.Skip(reader);
						}
						break;
					case @"subproConditions":
						if (reader.IsEmptyElement)
						{
							SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadConditionsReferencesSubproConditionsInstances(serializationContext, element, reader);
							SerializationUtilities.Skip(reader);
						}
						break;
					case @"outputEntities":
						if (reader.IsEmptyElement)
						{
							SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadConditionsReferencesOutputEntitiesInstances(serializationContext, element, reader);
							SerializationUtilities.Skip(reader);
						}
						break;
					// An unrecognized tag ends child reading with the reader still on that
					// element, so this method consumes none of the unknown content.
					default:
						return;
				}
			}
		}

		/// <summary>
		/// Reads each child of an Activities wrapper as one ConditionsReferencesActivities link
		/// from this element. It tries full form first, then a moniker, and otherwise skips the
		/// child; the other four Read...Instances methods follow the same shape.
		/// </summary>
		private static void ReadConditionsReferencesActivitiesInstances(SerializationContext serializationContext, Conditions element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed)
			{
				if (reader.EOF || reader.NodeType != XmlNodeType.Element)
				{
					break;
				}

				// The relationship serializer is found by domain class id. The as cast below
				// yields null both when TryCreateInstance returns null and when it returns an
				// element of another type.
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(ConditionsReferencesActivities.DomainClassId);
				ConditionsReferencesActivities createdRelationship = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as ConditionsReferencesActivities;
				if (createdRelationship != null)
				{
					// set the source role player
					DomainRoleInfo.SetRolePlayer(createdRelationship, ConditionsReferencesActivities.ConditionDomainRoleId, element);

					// recursively deserialize the target role player
					DomainClassXmlSerializer targetSerializer =
						serializationContext.Directory.GetSerializer(createdRelationship.GetDomainClass().Id);
					// The source role is set before Read, so the link is already attached to this
					// Conditions. The serializer of the link's actual domain class, which may be a
					// subclass, then reads the rest of the link, including its target role player.
					targetSerializer.Read(serializationContext, createdRelationship, reader);
				}
				else
				{
					// try reading the moniker for the target role player
					DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(ActivitiesBase.DomainClassId);
					// Fallback for a bare reference: the target class's serializer tries to read
					// the child as a moniker for this relationship, with this element as the
					// source role player.
					Moniker monikerCreatedElement = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, ConditionsReferencesActivities.DomainClassId, element.Partition);
					if (monikerCreatedElement != null)
					{
						// we deserialized a moniker
						TeldeRaSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(ConditionsReferencesActivities));

						// create the relationship
						new ConditionsReferencesActivities(
							element.Partition,
							new RoleAssignment(ConditionsReferencesActivities.ConditionDomainRoleId, element),
							new RoleAssignment(ConditionsReferencesActivities.ActivititeDomainRoleId, monikerCreatedElement)
						);
						// The moniker form is accepted but reported through
						// ExpectingFullFormRelationship. The link is then built with the moniker
						// element in the target role, and Skip moves past the child.
						SerializationUtilities.Skip(reader);
					}
					else
					{
						// A child that is neither a full-form link nor a moniker is skipped
						// without any message, and the loop goes on to the next sibling.
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		/// <summary>
		/// Same full form, then moniker, then skip sequence for endEvents children, creating
		/// ConditionsReferencesEndEvents links.
		/// </summary>
		private static void ReadConditionsReferencesEndEventsInstances(SerializationContext serializationContext, Conditions element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed)
			{
				if (reader.EOF || reader.NodeType != XmlNodeType.Element)
				{
					break;
				}

				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(ConditionsReferencesEndEvents.DomainClassId);
				ConditionsReferencesEndEvents createdRelationship = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as ConditionsReferencesEndEvents;
				if (createdRelationship != null)
				{
					// set the source role player
					DomainRoleInfo.SetRolePlayer(createdRelationship, ConditionsReferencesEndEvents.ConditionsDomainRoleId, element);

					// recursively deserialize the target role player
					DomainClassXmlSerializer targetSerializer =
						serializationContext.Directory.GetSerializer(createdRelationship.GetDomainClass().Id);
					targetSerializer.Read(serializationContext, createdRelationship, reader);
				}
				else
				{
					// try reading the moniker for the target role player
					DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(EndEvent.DomainClassId);
					// The moniker fallback targets EndEvent, and the created link uses
					// ConditionsDomainRoleId and EndEventDomainRoleId.
					Moniker monikerCreatedElement = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, ConditionsReferencesEndEvents.DomainClassId, element.Partition);
					if (monikerCreatedElement != null)
					{
						// we deserialized a moniker
						TeldeRaSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(ConditionsReferencesEndEvents));

						// create the relationship
						new ConditionsReferencesEndEvents(
							element.Partition,
							new RoleAssignment(ConditionsReferencesEndEvents.ConditionsDomainRoleId, element),
							new RoleAssignment(ConditionsReferencesEndEvents.EndEventDomainRoleId, monikerCreatedElement)
						);
						SerializationUtilities.Skip(reader);
					}
					else
					{
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		/// <summary>
		/// Reads targetCondition children into ConditionsReferencesCondition links. The serializer
		/// is looked up by the base relationship id, but only an instance of the derived type
		/// survives the as cast.
		/// </summary>
		private static void ReadConditionsReferencesConditionInstances(SerializationContext serializationContext, Conditions element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed)
			{
				if (reader.EOF || reader.NodeType != XmlNodeType.Element)
				{
					break;
				}

				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(ConditionsReferencesConditionBase.DomainClassId);
				ConditionsReferencesCondition createdRelationship = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as ConditionsReferencesCondition;
				if (createdRelationship != null)
				{
					// set the source role player
					DomainRoleInfo.SetRolePlayer(createdRelationship, ConditionsReferencesConditionBase.SourceConditionsDomainRoleId, element);

					// recursively deserialize the target role player
					DomainClassXmlSerializer targetSerializer =
						serializationContext.Directory.GetSerializer(createdRelationship.GetDomainClass().Id);
					targetSerializer.Read(serializationContext, createdRelationship, reader);
				}
				else
				{
					// try reading the moniker for the target role player
					DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(Conditions.DomainClassId);
					// Here the moniker serializer is the one registered for Conditions. If the
					// directory maps it to a ConditionsSerializer, this call reaches
					// TryCreateMonikerInstance below, which matches the tag against
					// derivedClassMonikers.
					Moniker monikerCreatedElement = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, ConditionsReferencesConditionBase.DomainClassId, element.Partition);
					if (monikerCreatedElement != null)
					{
						// we deserialized a moniker
						TeldeRaSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(ConditionsReferencesCondition));

						// create the relationship
						new ConditionsReferencesCondition(
							element.Partition,
							new RoleAssignment(ConditionsReferencesConditionBase.SourceConditionsDomainRoleId, element),
							new RoleAssignment(ConditionsReferencesConditionBase.TargetConditionsDomainRoleId, monikerCreatedElement)
						);
						SerializationUtilities.Skip(reader);
					}
					else
					{
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		/// <summary>
		/// Reads subproConditions children. The moniker fallback targets SubprocessBase and links
		/// through ConditionSubproDomainRoleId and SubproConditionDomainRoleId.
		/// </summary>
		private static void ReadConditionsReferencesSubproConditionsInstances(SerializationContext serializationContext, Conditions element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed)
			{
				if (reader.EOF || reader.NodeType != XmlNodeType.Element)
				{
					break;
				}

				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(ConditionsReferencesSubproConditionsBase.DomainClassId);
				ConditionsReferencesSubproConditions createdRelationship = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as ConditionsReferencesSubproConditions;
				if (createdRelationship != null)
				{
					// set the source role player
					DomainRoleInfo.SetRolePlayer(createdRelationship, ConditionsReferencesSubproConditionsBase.ConditionSubproDomainRoleId, element);

					// recursively deserialize the target role player
					DomainClassXmlSerializer targetSerializer =
						serializationContext.Directory.GetSerializer(createdRelationship.GetDomainClass().Id);
					targetSerializer.Read(serializationContext, createdRelationship, reader);
				}
				else
				{
					// try reading the moniker for the target role player
					DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(SubprocessBase.DomainClassId);
					Moniker monikerCreatedElement = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, ConditionsReferencesSubproConditionsBase.DomainClassId, element.Partition);
					if (monikerCreatedElement != null)
					{
						// we deserialized a moniker
						TeldeRaSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(ConditionsReferencesSubproConditions));

						// create the relationship
						new ConditionsReferencesSubproConditions(
							element.Partition,
							new RoleAssignment(ConditionsReferencesSubproConditionsBase.ConditionSubproDomainRoleId, element),
							new RoleAssignment(ConditionsReferencesSubproConditionsBase.SubproConditionDomainRoleId, monikerCreatedElement)
						);
						SerializationUtilities.Skip(reader);
					}
					else
					{
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		/// <summary>
		/// Reads outputEntities children into ConditionsReferencesOutputEntities links, with
		/// OutputEntity as the moniker target class.
		/// </summary>
		private static void ReadConditionsReferencesOutputEntitiesInstances(SerializationContext serializationContext, Conditions element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed)
			{
				if (reader.EOF || reader.NodeType != XmlNodeType.Element)
				{
					break;
				}

				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(ConditionsReferencesOutputEntities.DomainClassId);
				ConditionsReferencesOutputEntities createdRelationship = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as ConditionsReferencesOutputEntities;
				if (createdRelationship != null)
				{
					// set the source role player
					DomainRoleInfo.SetRolePlayer(createdRelationship, ConditionsReferencesOutputEntities.ConditionsDomainRoleId, element);

					// recursively deserialize the target role player
					DomainClassXmlSerializer targetSerializer =
						serializationContext.Directory.GetSerializer(createdRelationship.GetDomainClass().Id);
					targetSerializer.Read(serializationContext, createdRelationship, reader);
				}
				else
				{
					// try reading the moniker for the target role player
					DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(OutputEntity.DomainClassId);
					Moniker monikerCreatedElement = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, ConditionsReferencesOutputEntities.DomainClassId, element.Partition);
					if (monikerCreatedElement != null)
					{
						// we deserialized a moniker
						TeldeRaSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(ConditionsReferencesOutputEntities));

						// create the relationship
						new ConditionsReferencesOutputEntities(
							element.Partition,
							new RoleAssignment(ConditionsReferencesOutputEntities.ConditionsDomainRoleId, element),
							new RoleAssignment(ConditionsReferencesOutputEntities.OutputEntityDomainRoleId, monikerCreatedElement)
						);
						SerializationUtilities.Skip(reader);
					}
					else
					{
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		/// <summary>
		/// Try to create an elment of this domain class or a derived one.
		/// </summary>
		/// <remarks>
		/// See <see cref="DomainClassXmlSerializer.TryCreateInstance"/>.
		/// </remarks>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// The argument checks throw ArgumentNullException before any state changes, including
			// the lazy table build.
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

			// Null is returned when a failure is already recorded, when the reader is not on an
			// element, or when the tag is not in the table.
			ModelElement createdElement = null;
			if (!serializationContext.Result.Failed)
			{
				if (!reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					string tagName = reader.LocalName;
					// The table is built once per serializer instance, from the
					// DomainDataDirectory of the partition passed on the first call.
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo domainClass = null;
					// Example: if a non-abstract descendant's serializer reports XmlTagName T, a
					// reader on <T> finds that descendant here. No tag ever maps to Conditions
					// itself, because empty names were never added.
					if (derivedClasses.TryGetValue(tagName, out domainClass))
					{
						if (domainClass != null)
						{
							// Creation is handed to the descendant's serializer, and its
							// CreateInstance override builds the element. The result of the as
							// cast is used without a null check, so that serializer has to derive
							// from ConditionsSerializer.
							ConditionsSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConditionsSerializer;
							createdElement = serializer.CreateInstance(serializationContext, reader, partition);
						}
					}
				}
			}
			return createdElement;
		}

		/// <summary>
		/// Create an elment of this domain class.
		/// Throws NotSupportedException.
		/// </summary>
		/// <remarks>
		/// See <see cref="DomainClassXmlSerializer.CreateInstance"/>.
		/// </remarks>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// A bare Conditions is never created; TryCreateInstance always delegates to a
			// descendant's serializer instead.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Fills derivedClasses from the descendants of Conditions in the domain model, keyed by
		/// each serializer's XmlTagName. Keys compare with StringComparer.CurrentCulture, so
		/// matching is case-sensitive.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// construct a lookup table that maps element (XMLTag) names to a domain class info
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(Conditions.DomainClassId);
			// AllDescendants includes indirect subclasses, so a class two levels down is found
			// under its own tag.
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = rootDomainClass.AllDescendants;
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo derivedDomainClass in derivedDomainClasses)
				{
					// we only want instantiable classes
					Type implementationClass = derivedDomainClass.ImplementationClass;
					// Abstract implementation classes are left out, because no instance of them
					// can be created.
					if (!implementationClass.IsAbstract)
					{
						DomainClassXmlSerializer derivedDomainClassSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id);
						if (derivedDomainClassSerializer != null)
						{
							string elementName = derivedDomainClassSerializer.XmlTagName;
							// Descendants whose serializer has no tag name are left out.
							if (!string.IsNullOrEmpty(elementName))
							{
								// Dictionary.Add throws ArgumentException if two descendants
								// report the same tag.
								derivedClasses.Add(elementName, derivedDomainClass);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Try to create a moniker of this domain class or a derived one.
		/// </summary>
		/// <remarks>
		/// See <see cref="DomainClassXmlSerializer.TryCreateMonikerInstance"/>.
		/// </remarks>
        public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            // Same null checks as TryCreateInstance, plus sourceRolePlayer, which is passed on to
            // the descendant's CreateMonikerInstance.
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

            Moniker createdMoniker = null;
            if (!serializationContext.Result.Failed)
            {
                if (!reader.EOF && reader.NodeType == XmlNodeType.Element)
                {
                    string tagName = reader.LocalName;
                    // Built once per instance on the first call, separately from derivedClasses.
                    if (derivedClassMonikers == null)
                    {
                        ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    DomainClassInfo domainClass = null;
                    // A matched moniker tag hands creation to that descendant's serializer.
                    // Otherwise null is returned, and the Read...Instances callers above then skip
                    // the child.
                    if (derivedClassMonikers.TryGetValue(tagName, out domainClass))
                    {
                        if (domainClass != null)
                        {
                            // As in TryCreateInstance, the result of the cast is used without a
                            // null check, so the descendant's serializer has to be a
                            // ConditionsSerializer.
                            ConditionsSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConditionsSerializer;
                            createdMoniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                        }
                    }
                }
            }
            return createdMoniker;
        }

		/// <summary>
		/// Create a moniker of this domain class.
		/// Throws NotSupportedException.
		/// </summary>
		/// <remarks>
		/// See <see cref="DomainClassXmlSerializer.CreateMonikerInstance"/>.
		/// </remarks>
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            // No moniker is built for a bare Conditions; TryCreateMonikerInstance delegates to
            // descendants.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Fills derivedClassMonikers keyed by MonikerTagName. Unlike the element table, abstract
        /// descendants are included when their serializer has a moniker tag.
        /// </summary>
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            // construct a lookup table that maps element (XMLTag) names to a domain class info
            derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

            DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(Conditions.DomainClassId);
            System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = rootDomainClass.AllDescendants;
            if (derivedDomainClasses != null)
            {
                foreach (DomainClassInfo derivedDomainClass in derivedDomainClasses)
                {
                    DomainClassXmlSerializer derivedDomainClassSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id);
                    if (derivedDomainClassSerializer != null)
                    {
                        string monikerName = derivedDomainClassSerializer.MonikerTagName;
                        if (!string.IsNullOrEmpty(monikerName))
                        {
                            // Add throws ArgumentException on a duplicate moniker tag, and lookups
                            // use a current-culture, case-sensitive comparison.
                            derivedClassMonikers.Add(monikerName, derivedDomainClass);
                        }
                    }
                }
            }
        }
	#endregion

		#region Write support
		/// <summary>
		/// Write moniker for element=Conditions.
		/// </summary>
		/// <remarks>
		/// See <see cref="DomainClassXmlSerializer.WriteMoniker"/>.
		/// </remarks>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Nothing is written; the call only records the CannotMonikerizeElement message, so
			// this serializer never produces a moniker reference to a Conditions.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "Conditions");
		}

		/// <summary>
		/// Throws NotSupportedException.
		/// <see cref="DomainClassXmlSerializer.Write"/>.
		/// </summary>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// A Conditions is not written through this serializer. The protected write steps below
			// run only when a subclass's own Write calls into them.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Write properties as attributes.
		/// </summary>
		/// <remarks>
		/// See <see cref="DomainClassXmlSerializer.WritePropertiesAsAttributes"/>.
		/// </remarks>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Base attributes are written first, and these three follow in the order fixed,
			// arrowDescription, rulesStates.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			Conditions conditions = element as Conditions;

			// property Fixed of element Conditions
			if (!serializationContext.Result.Failed)
			{
				string stringValueFixed = conditions.Fixed;

				// A null Fixed writes no attribute at all, whatever the write options are.
				if (!serializationContext.Result.Failed && stringValueFixed != null)
				{
					// Example: with WriteOptionalPropertiesWithDefaultValue off, a Fixed of "N" is
					// omitted and "Y" is written as fixed="Y". The comparison is ordinal, so "n"
					// counts as different and is written.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(stringValueFixed, "N") != 0)
					{
						writer.WriteAttributeString("fixed", stringValueFixed);
					}
				}
			}

			// property ArrowDescription of element Conditions
			if (!serializationContext.Result.Failed)
			{
				string stringValueArrowDescription = conditions.ArrowDescription;

				if (!serializationContext.Result.Failed)
				{
					// Both null and empty omit the attribute, so on reload an empty
					// ArrowDescription and an absent one cannot be told apart.
					if (!string.IsNullOrEmpty(stringValueArrowDescription))
					{
						writer.WriteAttributeString("arrowDescription", stringValueArrowDescription);
					}
				}
			}

			// property RulesStates of element Conditions
			if (!serializationContext.Result.Failed)
			{
				string stringValueRulesStates = conditions.RulesStates;

				if (!serializationContext.Result.Failed)
				{
					// Same rule as arrowDescription: only non-empty RulesStates text reaches the
					// output.
					if (!string.IsNullOrEmpty(stringValueRulesStates))
					{
						writer.WriteAttributeString("rulesStates", stringValueRulesStates);
					}
				}
			}
		}

		/// <summary>
		/// Write children elements.
		/// </summary>
		/// <remarks>
		/// See <see cref="DomainClassXmlSerializer.WriteElements"/>.
		/// </remarks>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Base children are written first, matching ReadElements, which reads base children
			// before the relationship wrappers.
			base.WriteElements(serializationContext, element, writer);

			Conditions conditions = element as Conditions;
			if (!serializationContext.Result.Failed)
			{
				// Wrappers are written in the order Activities, endEvents, targetCondition,
				// subproConditions, outputEntities; ReadChildElements accepts them in any order.
				WriteChildElements(serializationContext, conditions, writer);
			}
		}

		/// <summary>
		/// Write element using role=Activities.
		/// </summary>
		/// <remarks>
		/// See <see cref="DomainClassXmlSerializer.WriteElements"/>.
		/// </remarks>
		private static void WriteChildElements(SerializationContext serializationContext, Conditions element, XmlWriter writer)
		{
			// child relationship ConditionsReferencesActivities / conditions
			System.Collections.ObjectModel.ReadOnlyCollection<ConditionsReferencesActivities> allLinksToActivities = ConditionsReferencesActivities.GetLinksToActivities(element);
			// A wrapper is written only when at least one link exists, so an element with no
			// Activities links gets no empty Activities tag.
			if (!serializationContext.Result.Failed && allLinksToActivities.Count > 0)
			{
				writer.WriteStartElement("Activities");
				foreach (ConditionsReferencesActivities linkInstance in allLinksToActivities)
				{
					// Breaking out mid-list still reaches WriteEndElement, so the wrapper is
					// closed even after a link write records a failure.
					if (serializationContext.Result.Failed)
					{
						break;
					}

					// Each link is written by the serializer for its actual domain class, so a
					// subclass of the relationship is written in its own format.
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(linkInstance.GetDomainClass().Id);
					serializer.Write(serializationContext, linkInstance, writer);
				}
				writer.WriteEndElement();
			}

			// child relationship ConditionsReferencesEndEvents / conditions
			System.Collections.ObjectModel.ReadOnlyCollection<ConditionsReferencesEndEvents> allLinksToEndEvents = ConditionsReferencesEndEvents.GetLinksToEndEvents(element);
			if (!serializationContext.Result.Failed && allLinksToEndEvents.Count > 0)
			{
				writer.WriteStartElement("endEvents");
				foreach (ConditionsReferencesEndEvents linkInstance in allLinksToEndEvents)
				{
					if (serializationContext.Result.Failed)
					{
						break;
					}

					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(linkInstance.GetDomainClass().Id);
					serializer.Write(serializationContext, linkInstance, writer);
				}
				writer.WriteEndElement();
			}

			// child relationship ConditionsReferencesCondition / conditions
			System.Collections.ObjectModel.ReadOnlyCollection<ConditionsReferencesCondition> allLinksToTargetCondition = ConditionsReferencesConditionBase.GetLinksToTargetCondition(element);
			// targetCondition links are fetched through ConditionsReferencesConditionBase but
			// typed as ConditionsReferencesCondition, the same type the reader creates.
			if (!serializationContext.Result.Failed && allLinksToTargetCondition.Count > 0)
			{
				writer.WriteStartElement("targetCondition");
				foreach (ConditionsReferencesCondition linkInstance in allLinksToTargetCondition)
				{
					if (serializationContext.Result.Failed)
					{
						break;
					}

					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(linkInstance.GetDomainClass().Id);
					serializer.Write(serializationContext, linkInstance, writer);
				}
				writer.WriteEndElement();
			}

			// child relationship ConditionsReferencesSubproConditions / condition
			System.Collections.ObjectModel.ReadOnlyCollection<ConditionsReferencesSubproConditions> allLinksToSubproConditions = ConditionsReferencesSubproConditionsBase.GetLinksToSubproConditions(element);
			if (!serializationContext.Result.Failed && allLinksToSubproConditions.Count > 0)
			{
				writer.WriteStartElement("subproConditions");
				foreach (ConditionsReferencesSubproConditions linkInstance in allLinksToSubproConditions)
				{
					if (serializationContext.Result.Failed)
					{
						break;
					}

					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(linkInstance.GetDomainClass().Id);
					serializer.Write(serializationContext, linkInstance, writer);
				}
				writer.WriteEndElement();
			}

			// child relationship ConditionsReferencesOutputEntities / conditions
			System.Collections.ObjectModel.ReadOnlyCollection<ConditionsReferencesOutputEntities> allLinksToOutputEntities = ConditionsReferencesOutputEntities.GetLinksToOutputEntities(element);
			if (!serializationContext.Result.Failed && allLinksToOutputEntities.Count > 0)
			{
				writer.WriteStartElement("outputEntities");
				foreach (ConditionsReferencesOutputEntities linkInstance in allLinksToOutputEntities)
				{
					if (serializationContext.Result.Failed)
					{
						break;
					}

					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(linkInstance.GetDomainClass().Id);
					serializer.Write(serializationContext, linkInstance, writer);
				}
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Get XML part of the qualified name.
		/// </summary>
		/// <remarks>
		/// See <see cref="DomainClassXmlSerializer.CalculateQualifiedName"/>.
		/// </remarks>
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

			Conditions conditions = element as Conditions;
			// The qualified name comes entirely from the embedding chain: the parent's serializer
			// computes it, and it may in turn ask its own parent.
			ModelElement embeddingParent = DomainClassInfo.FindEmbeddingElement(conditions);
			if (embeddingParent != null)
			{
				DomainClassXmlSerializer embeddingParentSerializer = directory.GetSerializer(embeddingParent.GetDomainClass().Id);
				return embeddingParentSerializer.CalculateQualifiedName(directory, embeddingParent);
			}

			// An element with no embedding parent gets an empty qualified name.
			return string.Empty;
		}

		/// <summary>
		/// Get XML part of the qualified name.
		/// </summary>
		/// <remarks>
		/// See <see cref="DomainClassXmlSerializer.GetMonikerQualifier"/>.
		/// </remarks>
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

			Conditions conditions = element as Conditions;
			// The moniker qualifier is likewise taken from the embedding parent's serializer.
			ModelElement embeddingParent = DomainClassInfo.FindEmbeddingElement(conditions);
			if (embeddingParent != null)
			{
				DomainClassXmlSerializer embeddingParentSerializer = directory.GetSerializer(embeddingParent.GetDomainClass().Id);
				return embeddingParentSerializer.GetMonikerQualifier(directory, embeddingParent);
			}

			// An element with no embedding parent gets an empty qualifier.
			return string.Empty;
		}
		#endregion
	}
}
