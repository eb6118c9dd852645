/*
 * Reads and writes Activities model elements as XML for the Microsoft.VisualStudio.Modeling
 * serialization framework. Reading enters at Read, which takes the element's attributes through
 * ReadPropertiesFromAttributes and then its nested wrapper elements through ReadElements and
 * ReadChildElements. Each wrapper is handed to a helper that builds one relationship link or, for
 * activityEvents, any number of embedded events. Writing mirrors this: Write emits the tag, Id and
 * attributes, and WriteChildElements emits the same wrapper names. TryCreateInstance and
 * TryCreateMonikerInstance fall back to lazily built, per-instance tables that map tag names of
 * descendant classes to their serializers, and most steps check serializationContext.Result.Failed
 * before adding more content.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace Jalrevik.TeldeRa
{
	#region Serializer Base
	/// <summary>
	/// The XML serializer for the Activities domain class.
	/// </summary>
	public abstract class ActivitiesSerializerBase : DesignerBPMNElementSerializer
	{
		#region Type-specific
		/// <summary>
		/// Implements IDomainModelXmlSerializer.XmlTagName
		/// </summary>
		public override string XmlTagName { get { return "activities"; } }

		/// <summary>
		/// Implements DomainClassXmlSerializer.MonikerTagName
		/// </summary>
		public override string MonikerTagName { get { return "activitiesMoniker"; } }

		/// <summary>
		/// Implements DomainClassXmlSerializer.MonikerAttributeName
		/// </summary>
		public override string MonikerAttributeName { get { return "Id"; } }
		#endregion Type-specific

		#region Read methods
		/// <summary>
		/// Implements DomainClassXmlSerializer.Read()
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Arguments are checked before anything is read, so a null context, element or reader
			// throws ArgumentNullException instead of being recorded as a serialization failure.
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

			// Attributes are read while the reader is still on the start tag, because
			// XmlReader.GetAttribute only sees the attributes of the current element.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// A failure while reading attributes stops here, and a self-closing element has no
			// children to read; in both cases control falls through to the final Skip.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// Moves the reader from the start tag onto the first child element, so the loop
				// below sees child elements directly.
				SerializationUtilities.SkipToFirstChild(reader);
				// read the child elements until either there is a failure or the reader can't read any more
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					// ReadElements returns when ReadChildElements meets a tag it does not
					// recognise; the check below reports and skips that tag and the loop calls
					// ReadElements again. For example, children conditions, extra, endEvent give:
					// conditions read, extra reported and skipped, then a second ReadElements call
					// reads endEvent.
					ReadElements(serializationContext, element, reader);

					// if ReadElements() complete and there is another element then it is unexpected
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						// The message is raised before the skip, while the reader is still
						// positioned on the unexpected tag it describes.
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						// Skipping the unknown tag lets the outer loop continue with the next
						// sibling instead of stopping the whole read.
						SerializationUtilities.Skip(reader);
					}
				}
			}

			// Moves past this element's end tag, or past the element itself when it was empty,
			// leaving the reader on the next sibling; callers that loop over sibling elements
			// depend on this position.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Implements DomainClassXmlSerializer.ReadPropertiesFromAttributes()
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Base attributes are read first; each attribute below is then read only if no failure
			// has been recorded so far.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			Activities instance = element as Activities;
			if (!serializationContext.Result.Failed)
			{
				// An absent attribute gives null and leaves Type untouched, so a file without it
				// keeps the value the new element was created with.
				string xmlValue = reader.GetAttribute("type");
				if (xmlValue != null)
				{
					ActivityType value;
					// The raw text is unescaped before conversion; text that does not map to an
					// ActivityType value is reported through IgnoredPropertyValue and the property
					// keeps its current value instead of ending the read.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlValue), out value))
					{
						instance.Type = value;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "type", typeof(ActivityType), xmlValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// The writer omits activityInit when it equals "N" unless optional defaults are
				// forced, so an absent attribute here normally means that value and ActivityInit
				// keeps whatever the new element was created with.
				string xmlValue = reader.GetAttribute("activityInit");
				if (xmlValue != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlValue), out value))
					{
						instance.ActivityInit = value;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "activityInit", typeof(string), xmlValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// wWFLaunch goes through the bool overload of TryGetValue; text it cannot convert
				// is reported and ignored rather than being taken as false.
				string xmlValue = reader.GetAttribute("wWFLaunch");
				if (xmlValue != null)
				{
					bool value;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlValue), out value))
					{
						instance.WWFLaunch = value;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "wWFLaunch", typeof(bool), xmlValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// The writer drops this attribute for both null and empty values, so a saved file
				// cannot tell those two apart, and an absent attribute leaves
				// ScriptTaskDispatchers as created.
				string xmlValue = reader.GetAttribute("scriptTaskDispatchers");
				if (xmlValue != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlValue), out value))
					{
						instance.ScriptTaskDispatchers = value;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "scriptTaskDispatchers", typeof(string), xmlValue);
					}
				}
			}
		}

		/// <summary>
		/// Implements DomainModelXmlSerializer.ReadElements()
		/// </summary>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Child elements handled by the base serializer are read before the ones specific to
			// Activities.
			base.ReadElements(serializationContext, element, reader);

			// Inside here, the reader is positioned at the first contained element inside the
			// enclosing element, or on the closing tag of the enclosing element. Note that if
			// the enclosing element is empty, this method won't be called.
			Activities instance = element as Activities;
			// ReadChildElements is entered only while the reader sits on an element; on an end tag
			// or at end of file there is nothing for it to read.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				ReadChildElements(serializationContext, instance, reader);
			}
		}
		/// <summary>
		/// Reads the wrapper elements named in the switch in any order and any number of times,
		/// until it meets a tag it does not know, which it leaves for the caller. Each known
		/// wrapper is handled alike: an empty one is skipped; a non-empty one is entered, its
		/// content passed to the matching helper, and Skip then moves past the wrapper so the next
		/// sibling becomes current. A repeated single-link wrapper reaches its helper again, which
		/// adds nothing because a link already exists.
		/// </summary>
		private static void ReadChildElements(SerializationContext serializationContext, Activities element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Matching uses LocalName, so a namespace prefix on the tag does not change which
				// case is taken.
				switch (reader.LocalName)
				{
					case "conditions":
					{
						if (!reader.IsEmptyElement)
						{
							SerializationUtilities.SkipToFirstChild(reader);
							// The helper consumes the relationship content; the Skip that follows
							// moves past the rest of the conditions wrapper.
							ReadActivitiesReferencesConditionsInstance(serializationContext, element, reader);
							SerializationUtilities.Skip(reader);
						}
						else
						{
							// A self-closing wrapper carries no link, so it is stepped over and no
							// relationship is created.
							SerializationUtilities.Skip(reader);
						}
						break;
					}
					case "targetActivities":
					{
						if (!reader.IsEmptyElement)
						{
							SerializationUtilities.SkipToFirstChild(reader);
							// Same enter, read, skip sequence as conditions, for the target
							// activity link.
							ReadActivitiesReferencesTargetActivitiesInstance(serializationContext, element, reader);
							SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.Skip(reader);
						}
						break;
					}
					case "endEvent":
					{
						if (!reader.IsEmptyElement)
						{
							SerializationUtilities.SkipToFirstChild(reader);
							// Same sequence for the end event link.
							ReadActivitiesReferencesEndEventInstance(serializationContext, element, reader);
							SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.Skip(reader);
						}
						break;
					}
					case "activityEvents":
					{
						if (!reader.IsEmptyElement)
						{
							SerializationUtilities.SkipToFirstChild(reader);
							// This helper reads every child of the wrapper, unlike the single-link
							// helpers used by the other cases.
							ReadActivitiesHasActivityEventsInstances(serializationContext, element, reader);
							SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.Skip(reader);
						}
						break;
					}
					case "subproActivity":
					{
						if (!reader.IsEmptyElement)
						{
							SerializationUtilities.SkipToFirstChild(reader);
							// Same sequence for the subprocess link.
							ReadActivitiesReferencesSubproActivityInstance(serializationContext, element, reader);
							SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.Skip(reader);
						}
						break;
					}
					case "outputEntity":
					{
						if (!reader.IsEmptyElement)
						{
							SerializationUtilities.SkipToFirstChild(reader);
							// Same sequence for the output entity link.
							ReadActivitiesReferencesOutputEntityInstance(serializationContext, element, reader);
							SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.Skip(reader);
						}
						break;
					}
					default:
					{
						// An unknown tag ends this method without being consumed, so Read can
						// report it as unexpected and skip it.
						return;
					}
				}
			}
		}
		/// <summary>
		/// Reads the content of a conditions wrapper into at most one
		/// ActivitiesReferencesConditions link. Two forms are accepted: a full relationship element
		/// read by the relationship's own serializer, or a bare Conditions moniker from which the
		/// link is created directly after an ExpectingFullFormRelationship message. The first child
		/// matching either form ends the method; children matching neither are skipped one at a
		/// time.
		/// </summary>
		private static void ReadActivitiesReferencesConditionsInstance(SerializationContext serializationContext, Activities element, XmlReader reader)
		{
			// Only one link is allowed; if one has already been loaded, ignore this content.
			if (DomainRoleInfo.GetElementLinks<ActivitiesReferencesConditions>(element, ActivitiesReferencesConditions.ActivitiesDomainRoleId).Count > 0)
			{
				// An existing link wins: the current child is skipped and no second link is added
				// for this element.
				SerializationUtilities.Skip(reader);
				return;
			}

			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				#region Create Relationship
				// The full relationship form is tried first; a null result from TryCreateInstance
				// moves the attempt on to the moniker form.
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(ActivitiesReferencesConditions.DomainClassId);
				// The link is created in the same partition as the element so both live in one
				// store partition.
				ActivitiesReferencesConditions rel = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as ActivitiesReferencesConditions;
				if (rel != null)
				{
					// Assign the known role player
					DomainRoleInfo.SetRolePlayer(rel, ActivitiesReferencesConditions.ActivitiesDomainRoleId, element);

					// The serializer is fetched again for the link's actual domain class, so a
					// link of a derived relationship class is read by its own serializer.
					serializer = serializationContext.Directory.GetSerializer(rel.GetDomainClass().Id);
					serializer.Read(serializationContext, rel, reader);
					// Returning after one link means later children inside the same wrapper are
					// not read by this method.
					return;
				}
				#endregion // Create Relationship

				#region Create Target Instance
				serializer = serializationContext.Directory.GetSerializer(Conditions.DomainClassId);
				// The Conditions serializer turns a moniker tag into a Moniker that names the
				// target, or returns null when the current tag is not one it recognises.
				Moniker targetMoniker = serializer.TryCreateMonikerInstance(serializationContext, reader, element, ActivitiesReferencesConditions.DomainClassId, element.Partition);
				if (targetMoniker != null)
				{
					// The short moniker form is accepted but reported, because WriteChildElements
					// always writes this link in full relationship form.
					TeldeRaSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(ActivitiesReferencesConditions));

					// Create a full instance of the relationship
					new ActivitiesReferencesConditions(element.Partition, new RoleAssignment(ActivitiesReferencesConditions.ActivitiesDomainRoleId, element), new RoleAssignment(ActivitiesReferencesConditions.ConditionsDomainRoleId, targetMoniker));

					// The link is built from the moniker alone, holding the moniker in the
					// Conditions role, so the moniker element itself only needs to be stepped
					// over.
					SerializationUtilities.Skip(reader);
					return;
				}
				#endregion // Create Target Instance

				// Unable to determine how to deserialize, skip this element
				SerializationUtilities.Skip(reader);
			}
		}

		/// <summary>
		/// Reads at most one ActivitiesReferencesTargetActivities link with this element in the
		/// SourceActivities role, trying the full relationship form first and a moniker resolved
		/// through the ActivitiesBase serializer second.
		/// </summary>
		private static void ReadActivitiesReferencesTargetActivitiesInstance(SerializationContext serializationContext, Activities element, XmlReader reader)
		{
			// Only one link is allowed; if one has already been loaded, ignore this content.
			if (DomainRoleInfo.GetElementLinks<ActivitiesReferencesTargetActivities>(element, ActivitiesReferencesTargetActivities.SourceActivitiesDomainRoleId).Count > 0)
			{
				// A link already exists for the SourceActivities role, so this child is skipped
				// and the existing link kept.
				SerializationUtilities.Skip(reader);
				return;
			}

			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				#region Create Relationship
				// Full relationship form first; null means the current tag is not a relationship
				// tag this serializer can build.
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(ActivitiesReferencesTargetActivities.DomainClassId);
				ActivitiesReferencesTargetActivities rel = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as ActivitiesReferencesTargetActivities;
				if (rel != null)
				{
					// Assign the known role player
					DomainRoleInfo.SetRolePlayer(rel, ActivitiesReferencesTargetActivities.SourceActivitiesDomainRoleId, element);

					// Dispatches to the serializer of the link's actual class before reading its
					// content.
					serializer = serializationContext.Directory.GetSerializer(rel.GetDomainClass().Id);
					serializer.Read(serializationContext, rel, reader);
					// One link only; reading stops at the first match.
					return;
				}
				#endregion // Create Relationship

				#region Create Target Instance
				// The target role player is resolved through the serializer registered for
				// ActivitiesBase, whose moniker tag lookup decides which tags are accepted.
				serializer = serializationContext.Directory.GetSerializer(ActivitiesBase.DomainClassId);
				Moniker targetMoniker = serializer.TryCreateMonikerInstance(serializationContext, reader, element, ActivitiesReferencesTargetActivities.DomainClassId, element.Partition);
				if (targetMoniker != null)
				{
					// Moniker form accepted with a message, since the writer emits this link in
					// full form.
					TeldeRaSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(ActivitiesReferencesTargetActivities));

					// Create a full instance of the relationship
					new ActivitiesReferencesTargetActivities(element.Partition, new RoleAssignment(ActivitiesReferencesTargetActivities.SourceActivitiesDomainRoleId, element), new RoleAssignment(ActivitiesReferencesTargetActivities.TargetActivitiesDomainRoleId, targetMoniker));

					// The moniker carries all needed data, so its element is skipped once the link
					// exists.
					SerializationUtilities.Skip(reader);
					return;
				}
				#endregion // Create Target Instance

				// Unable to determine how to deserialize, skip this element
				SerializationUtilities.Skip(reader);
			}
		}

		/// <summary>
		/// Reads at most one ActivitiesReferencesEndEvent link, with this element in the Activities
		/// role and an EndEvent moniker as the fallback form.
		/// </summary>
		private static void ReadActivitiesReferencesEndEventInstance(SerializationContext serializationContext, Activities element, XmlReader reader)
		{
			// Only one link is allowed; if one has already been loaded, ignore this content.
			if (DomainRoleInfo.GetElementLinks<ActivitiesReferencesEndEvent>(element, ActivitiesReferencesEndEvent.ActivitiesDomainRoleId).Count > 0)
			{
				// An existing end event link keeps priority; this child is skipped without a
				// message.
				SerializationUtilities.Skip(reader);
				return;
			}

			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				#region Create Relationship
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(ActivitiesReferencesEndEvent.DomainClassId);
				// Null here means the tag is not the relationship form, and the EndEvent moniker
				// form is tried below.
				ActivitiesReferencesEndEvent rel = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as ActivitiesReferencesEndEvent;
				if (rel != null)
				{
					// Assign the known role player
					DomainRoleInfo.SetRolePlayer(rel, ActivitiesReferencesEndEvent.ActivitiesDomainRoleId, element);

					// Derived relationship classes are read by their own serializer, found through
					// the link's domain class.
					serializer = serializationContext.Directory.GetSerializer(rel.GetDomainClass().Id);
					serializer.Read(serializationContext, rel, reader);
					return;
				}
				#endregion // Create Relationship

				#region Create Target Instance
				serializer = serializationContext.Directory.GetSerializer(EndEvent.DomainClassId);
				// The EndEvent serializer decides whether the current tag is one of its moniker
				// tags.
				Moniker targetMoniker = serializer.TryCreateMonikerInstance(serializationContext, reader, element, ActivitiesReferencesEndEvent.DomainClassId, element.Partition);
				if (targetMoniker != null)
				{
					// The moniker form is tolerated but reported as not the expected full form.
					TeldeRaSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(ActivitiesReferencesEndEvent));

					// Create a full instance of the relationship
					new ActivitiesReferencesEndEvent(element.Partition, new RoleAssignment(ActivitiesReferencesEndEvent.ActivitiesDomainRoleId, element), new RoleAssignment(ActivitiesReferencesEndEvent.EndEventDomainRoleId, targetMoniker));

					// The link now holds the moniker in the EndEvent role; the moniker element has
					// nothing further to read.
					SerializationUtilities.Skip(reader);
					return;
				}
				#endregion // Create Target Instance

				// Unable to determine how to deserialize, skip this element
				SerializationUtilities.Skip(reader);
			}
		}

		/// <summary>
		/// Unlike the single-link readers, this loop reads every child of the activityEvents
		/// wrapper and embeds one event per child. The short form, a nested event element, is added
		/// to element.ActivityEvents; the full form is a relationship element, accepted only when
		/// the registered serializer is a DomainRelationshipXmlSerializer. A full-form link of
		/// exactly ActivitiesHasActivityEvents is reported as expecting the short form, matching
		/// WriteChildElements, which writes only derived relationship types in full.
		/// </summary>
		private static void ReadActivitiesHasActivityEventsInstances(SerializationContext serializationContext, Activities element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				#region Create Relationship
				// Short form: the child element itself is nested directly.
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(ActivityEvent.DomainClassId);
				// Null here means the current tag is not an event tag, which sends the attempt on
				// to the full relationship form.
				ActivityEvent target = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as ActivityEvent;
				if (target != null)
				{
					// The event is embedded in this element before its content is read, so it
					// already has its parent when its own serializer runs.
					element.ActivityEvents.Add(target);

					serializer = serializationContext.Directory.GetSerializer(target.GetDomainClass().Id);
					// The event is read by the serializer of its actual domain class, which may
					// differ from the ActivityEvent serializer that created it.
					serializer.Read(serializationContext, target, reader);
					// continue rather than return keeps reading sibling events inside the same
					// wrapper.
					continue;
				}
				else
				{
					// Check for a fully qualified relationship instance
					Type relationshipType = typeof(ActivitiesHasActivityEvents);
					serializer = serializationContext.Directory.GetSerializer(ActivitiesHasActivityEvents.DomainClassId);
					// The relationship form is attempted only when a relationship serializer is
					// registered; otherwise the child falls through to the Skip below.
					if (serializer is DomainRelationshipXmlSerializer)
					{
						ActivitiesHasActivityEvents rel = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as ActivitiesHasActivityEvents;
						if (rel != null)
						{
							// Only the exact base relationship type triggers the message; derived
							// relationship types are expected in full form because the short form
							// cannot name the link class.
							if (rel.GetType() == relationshipType)
							{
								TeldeRaSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, typeof(ActivitiesHasActivityEvents));
							}

							// Assign the known role player
							DomainRoleInfo.SetRolePlayer(rel, ActivitiesHasActivityEvents.ActivitiesDomainRoleId, element);

							// The link's own serializer reads its content, including the event
							// side when written in full form.
							serializer = serializationContext.Directory.GetSerializer(rel.GetDomainClass().Id);
							serializer.Read(serializationContext, rel, reader);
							// Continues with the next sibling so several full-form events can
							// follow each other.
							continue;
						}
					}
				}
				#endregion // Create Relationship

				// Unable to determine how to deserialize, skip this element
				SerializationUtilities.Skip(reader);
			}
		}

		/// <summary>
		/// Reads at most one ActivitiesReferencesSubproActivity link with this element in the
		/// ActSubpro role; the fallback moniker is resolved through the SubprocessBase serializer.
		/// </summary>
		private static void ReadActivitiesReferencesSubproActivityInstance(SerializationContext serializationContext, Activities element, XmlReader reader)
		{
			// Only one link is allowed; if one has already been loaded, ignore this content.
			if (DomainRoleInfo.GetElementLinks<ActivitiesReferencesSubproActivity>(element, ActivitiesReferencesSubproActivity.ActSubproDomainRoleId).Count > 0)
			{
				// A second subprocess link is not added; the current child is skipped.
				SerializationUtilities.Skip(reader);
				return;
			}

			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				#region Create Relationship
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(ActivitiesReferencesSubproActivity.DomainClassId);
				// Full relationship form first, as for the other single-link readers.
				ActivitiesReferencesSubproActivity rel = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as ActivitiesReferencesSubproActivity;
				if (rel != null)
				{
					// Assign the known role player
					DomainRoleInfo.SetRolePlayer(rel, ActivitiesReferencesSubproActivity.ActSubproDomainRoleId, element);

					// Reads the link with the serializer of its actual class.
					serializer = serializationContext.Directory.GetSerializer(rel.GetDomainClass().Id);
					serializer.Read(serializationContext, rel, reader);
					return;
				}
				#endregion // Create Relationship

				#region Create Target Instance
				serializer = serializationContext.Directory.GetSerializer(SubprocessBase.DomainClassId);
				// Moniker fallback, resolved through the SubprocessBase serializer's moniker tags.
				Moniker targetMoniker = serializer.TryCreateMonikerInstance(serializationContext, reader, element, ActivitiesReferencesSubproActivity.DomainClassId, element.Partition);
				if (targetMoniker != null)
				{
					// Accepted with a message, because the writer uses the full form for this
					// link.
					TeldeRaSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(ActivitiesReferencesSubproActivity));

					// Create a full instance of the relationship
					new ActivitiesReferencesSubproActivity(element.Partition, new RoleAssignment(ActivitiesReferencesSubproActivity.ActSubproDomainRoleId, element), new RoleAssignment(ActivitiesReferencesSubproActivity.SubproActivityDomainRoleId, targetMoniker));

					// The link holds the moniker in the SubproActivity role; the moniker element
					// is then stepped over.
					SerializationUtilities.Skip(reader);
					return;
				}
				#endregion // Create Target Instance

				// Unable to determine how to deserialize, skip this element
				SerializationUtilities.Skip(reader);
			}
		}

		/// <summary>
		/// Reads at most one ActivitiesReferencesOutputEntity link with this element in the
		/// Activities role and an OutputEntity moniker as the fallback.
		/// </summary>
		private static void ReadActivitiesReferencesOutputEntityInstance(SerializationContext serializationContext, Activities element, XmlReader reader)
		{
			// Only one link is allowed; if one has already been loaded, ignore this content.
			if (DomainRoleInfo.GetElementLinks<ActivitiesReferencesOutputEntity>(element, ActivitiesReferencesOutputEntity.ActivitiesDomainRoleId).Count > 0)
			{
				// An existing output entity link keeps priority and this child is skipped.
				SerializationUtilities.Skip(reader);
				return;
			}

			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				#region Create Relationship
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(ActivitiesReferencesOutputEntity.DomainClassId);
				// Full relationship form first; null moves on to the moniker form.
				ActivitiesReferencesOutputEntity rel = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as ActivitiesReferencesOutputEntity;
				if (rel != null)
				{
					// Assign the known role player
					DomainRoleInfo.SetRolePlayer(rel, ActivitiesReferencesOutputEntity.ActivitiesDomainRoleId, element);

					// Reads the link with the serializer of its actual class.
					serializer = serializationContext.Directory.GetSerializer(rel.GetDomainClass().Id);
					serializer.Read(serializationContext, rel, reader);
					return;
				}
				#endregion // Create Relationship

				#region Create Target Instance
				serializer = serializationContext.Directory.GetSerializer(OutputEntity.DomainClassId);
				// The OutputEntity serializer decides whether the current tag is one of its
				// moniker tags.
				Moniker targetMoniker = serializer.TryCreateMonikerInstance(serializationContext, reader, element, ActivitiesReferencesOutputEntity.DomainClassId, element.Partition);
				if (targetMoniker != null)
				{
					// Moniker form accepted with a message, since WriteChildElements emits the
					// full form.
					TeldeRaSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(ActivitiesReferencesOutputEntity));

					// Create a full instance of the relationship
					new ActivitiesReferencesOutputEntity(element.Partition, new RoleAssignment(ActivitiesReferencesOutputEntity.ActivitiesDomainRoleId, element), new RoleAssignment(ActivitiesReferencesOutputEntity.OutputEntityDomainRoleId, targetMoniker));

					// The moniker alone defines the link, so the moniker element is skipped after
					// the link is made.
					SerializationUtilities.Skip(reader);
					return;
				}
				#endregion // Create Target Instance

				// Unable to determine how to deserialize, skip this element
				SerializationUtilities.Skip(reader);
			}
		}

		/// <summary>
		/// Implements DomainClassXmlSerializer.TryCreateInstance()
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


			// Null is returned when a failure is recorded, the reader is not on an element, or the
			// tag matches neither this class nor any tabled descendant; callers then try another
			// form or skip the element.
			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// An exact match on this serializer's own tag, compared with
				// StringComparison.CurrentCulture, creates an Activities element here.
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					// A proper element, just create the instance
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// There are multiple XML serializers that are accepting elements
					// from this serializer. Create a element based on the XML tag name.

					// First, construct a lookup table linking XML tag names to element types.
					if (this.derivedClasses == null)
					{
						// The table is built once, on the first tag that is not this serializer's
						// own, and then reused for the lifetime of this serializer instance.
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo domainClass = null;
					// A tag found in the table is passed to that descendant's serializer, which
					// only creates the element; reading its attributes and children is left to the
					// caller.
					if (this.derivedClasses.TryGetValue(localName, out domainClass) && domainClass != null)
					{
						// Use the appropriate serializer to create and read the element, and serialize properties
						ActivitiesSerializerBase serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ActivitiesSerializerBase;
						element = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return element;
		}

		/// <summary>
		/// Implements DomainClassXmlSerializer.CreateInstance()
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// The Id attribute is the one Write puts on every Activities start tag.
			string idString = reader.GetAttribute("Id");
			try
			{
				Guid id;
				// A missing or empty Id gets a fresh Guid, reported through MissingId, so the
				// element still loads but with a new identity.
				if (string.IsNullOrEmpty(idString))
				{
					id = Guid.NewGuid();
					TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// new Guid accepts the usual text forms, such as 32 hex digits with or without
					// hyphens or braces; any other text throws FormatException, which is handled
					// below.
					id = new Guid(idString);
				}

				// The Id is given as a property assignment so the element is created with that
				// identity instead of a generated one.
				return new Activities(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
			}
			catch (ArgumentNullException)
			{
				// Each parse failure is reported through InvalidPropertyValue and ends in a null
				// result rather than an exception escaping to the caller.
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idString);
			}
			catch (FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idString);
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idString);
			}

			// Reached only after one of the catch blocks, telling the caller no element was
			// created.
			return null;
		}

		/// <summary>
		/// Lookup table from XML tag names of derived classes to their domain class info.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses = null;

		/// <summary>
		/// Construct a temporary XML tag name -> DomainClassInfo lookup table.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// StringComparer.CurrentCulture makes lookups match tags the same way as the
			// culture-sensitive comparison in TryCreateInstance.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// Only go through serializers if this class has any descendants.
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ActivitiesBase.DomainClassId);
			// Every descendant of ActivitiesBase in the given domain data directory is considered,
			// not only direct subclasses.
			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo derivedDomainClass in allDescendants)
				{
					// Only process if it's a concrete class. We cannot serialize abstract element tags.
					Type domainImplementationClass = derivedDomainClass.ImplementationClass;
					// Abstract implementation classes cannot be instantiated, so they get no entry
					// and their tags are never matched for element creation.
					if (!domainImplementationClass.IsAbstract)
					{
						// Only process if the serializer exists.
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id);
						// Descendants without a registered serializer are left out, so their tags
						// lead to a null result in TryCreateInstance.
						if (serializer != null)
						{
							// Only add if this element actually defines an XML tag.
							string xmlTagName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								// Dictionary.Add throws ArgumentException if two descendants
								// report the same tag name.
								this.derivedClasses.Add(xmlTagName, derivedDomainClass);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Implements DomainClassXmlSerializer.TryCreateMonikerInstance()
		/// </summary>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer,
			Guid relDomainClassId, Partition partition)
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

			// Mirrors TryCreateInstance for moniker tags: an exact activitiesMoniker tag is parsed
			// here, other tags go through the derived moniker table, and null means no moniker
			// could be made.
			Moniker result = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// Moniker tags are compared with the culture-sensitive rule used for element tags.
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					// A proper element, just create the instance
					result = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// There are multiple XML serializers that are accepting elements
					// from this serializer. Create a element based on the XML tag name.

					// First, construct a lookup table linking XML tag names to element types.
					if (this.derivedClassMonikers == null)
					{
						// Built lazily once per serializer instance, separately from the element
						// tag table, and reused afterwards.
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo domainClass = null;
					// A tag missing from the table leaves result null, and the calling reader
					// skips that child.
					if (this.derivedClassMonikers.TryGetValue(localName, out domainClass) && domainClass != null)
					{
						// Use the appropriate serializer to create and read the element, and serialize properties
						ActivitiesSerializerBase serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ActivitiesSerializerBase;
						// The descendant's own CreateMonikerInstance runs, using that serializer's
						// moniker attribute name.
						result = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Implements DomainClassXmlSerializer.CreateMonikerInstance()
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer,
			Guid relDomainClassId, Partition partition)
		{
			// The moniker attribute holds the target's Id; for the activitiesMoniker tag written
			// by WriteMoniker this reads its Id attribute and unescapes it before parsing.
			string qualifiedName = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			if (string.IsNullOrEmpty(qualifiedName))
			{
				// A missing or empty value is reported through MissingMoniker and no moniker is
				// created, so the calling reader moves on.
				TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			string monikerId;
			try
			{
				// Parsing and reformatting with "D" normalises the key: braced, unhyphenated or
				// upper-case input becomes the lowercase 36-character hyphenated form that
				// CalculateQualifiedName produces for the target element.
				Guid id = new Guid(qualifiedName);
				monikerId = id.ToString("D", CultureInfo.CurrentCulture);
				// The key combines the normalised Id with the relationship class and
				// ActivitiesBase as the target class, within this partition's store.
				Moniker moniker = new Moniker(new MonikerKey(monikerId, relDomainClassId, ActivitiesBase.DomainClassId, partition.Store), partition.Store);
				// Location, line and column are stored on the moniker so it records where in the
				// file it was read; line details are set only when the reader implements
				// IXmlLineInfo.
				moniker.Location = serializationContext.Location;
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}

				return moniker;
			}
			catch (FormatException)
			{
				// Text that is not a valid Guid is reported with the attribute name and yields no
				// moniker.
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), qualifiedName);
				return null;
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), qualifiedName);
				return null;
			}
		}

		/// <summary>
		/// Lookup table from moniker tag names of derived classes to their domain class info.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers = null;

		/// <summary>
		/// Construct a temporary XML tag name -> DomainClassInfo lookup table.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// Only go through serializers if this class has any descendants.
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ActivitiesBase.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo derivedDomainClass in allDescendants)
				{
					// Only process if the serializer exists.
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id);
					if (serializer != null)
					{
						// Only add if this element actually defines a moniker tag name.
						string monikerTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							this.derivedClassMonikers.Add(monikerTagName, derivedDomainClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Implements DomainClassXmlSerializer.WriteMoniker()
		/// </summary>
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
			// sourceRolePlayer and relSerializer must not be null, although the written moniker
			// does not depend on them.
			if (relSerializer == null)
			{
				throw new ArgumentNullException("relSerializer");
			}

			// The qualified name is the element's Id in "D" form, so the written moniker parses
			// back through CreateMonikerInstance to the same key text.
			string qualifiedName = CalculateQualifiedName(serializationContext.Directory, element);
			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}

		#endregion // Read methods

		#region Write methods

		/// <summary>
		/// Implements DomainClassXmlSerializer.Write()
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

			// The start tag gets a namespace only when root settings carry a non-empty target
			// namespace; otherwise it is written without one.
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
			// The Id is written on each Activities tag in "D" form, the text CreateInstance parses
			// back on read.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

			// Attributes must be written before WriteElements, because an XmlWriter cannot add
			// attributes to a start tag once child content follows.
			WritePropertiesAsAttributes(serializationContext, element, writer);
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}

			// The end tag is written even after a failure, keeping the writer's element nesting
			// balanced.
			writer.WriteEndElement();
		}

		/// <summary>
		/// Implements DomainModelXmlSerializer.WritePropertiesAsAttributes()
		/// </summary>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Base attributes come first, matching the order ReadPropertiesFromAttributes uses on
			// read.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			Activities instance = element as Activities;
			if (!serializationContext.Result.Failed)
			{
				// Type is written on each save that has not failed, including its default value.
				ActivityType value = instance.Type;
				string stringValue = SerializationUtilities.GetString<ActivityType>(serializationContext, value);
				// Checked again because GetString can record a failure; the attribute is written
				// only if it did not.
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("type", stringValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string value = instance.ActivityInit;
				string stringValue;
				if (!serializationContext.Result.Failed && value != null)
				{
					// activityInit is left out when it equals "N" by ordinal comparison, unless
					// WriteOptionalPropertiesWithDefaultValue is set, and a null value is never
					// written. For example "N" with the option off writes nothing, while "Y"
					// writes activityInit="Y".
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(value, "N") != 0)
					{
						stringValue = value;
						writer.WriteAttributeString("activityInit", stringValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				bool value = instance.WWFLaunch;
				// Converted through GetString and written only if that conversion recorded no
				// failure, so false is written as well as true.
				string stringValue = SerializationUtilities.GetString<bool>(serializationContext, value);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("wWFLaunch", stringValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string value = instance.ScriptTaskDispatchers;
				string stringValue;
				// Null and empty values are both left out, with no option that forces them to be
				// written.
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(value))
				{
					stringValue = value;
					writer.WriteAttributeString("scriptTaskDispatchers", stringValue);
				}
			}
		}

		/// <summary>
		/// Implements DomainModelXmlSerializer.WriteElements()
		/// </summary>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Base child elements are written before those of Activities, matching the read order.
			base.WriteElements(serializationContext, element, writer);

			Activities instance = element as Activities;
			if (!serializationContext.Result.Failed)
			{
				WriteChildElements(serializationContext, instance, writer);
			}
		}
		/// <summary>
		/// Writes each single link inside a wrapper named after its role, plus the activityEvents
		/// wrapper, in the fixed order conditions, targetActivities, endEvent, activityEvents,
		/// subproActivity, outputEntity; the reader accepts them in any order. Single links go
		/// through their relationship serializer in full form, the form the reference readers try
		/// first. A missing link or a recorded failure leaves that wrapper out.
		/// </summary>
		private static void WriteChildElements(SerializationContext serializationContext, Activities element, XmlWriter writer)
		{
			#region conditions element
			// GetLinkToConditions yields the one link or null, and the wrapper is written only for
			// an existing link.
			ActivitiesReferencesConditions conditionsLink = ActivitiesReferencesConditions.GetLinkToConditions(element);
			if (!serializationContext.Result.Failed && conditionsLink != null)
			{
				writer.WriteStartElement("conditions");

				// The serializer of the link's actual class is used, so derived relationship
				// classes write their own content.
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(conditionsLink.GetDomainClass().Id);
				serializer.Write(serializationContext, conditionsLink, writer);

				writer.WriteEndElement();
			}
			#endregion // conditions element
			#region targetActivities element
			// Same wrapper pattern for the target activity link.
			ActivitiesReferencesTargetActivities targetActivitiesLink = ActivitiesReferencesTargetActivities.GetLinkToTargetActivities(element);
			if (!serializationContext.Result.Failed && targetActivitiesLink != null)
			{
				writer.WriteStartElement("targetActivities");

				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(targetActivitiesLink.GetDomainClass().Id);
				serializer.Write(serializationContext, targetActivitiesLink, writer);

				writer.WriteEndElement();
			}
			#endregion // targetActivities element
			#region endEvent element
			// Same wrapper pattern for the end event link.
			ActivitiesReferencesEndEvent endEventLink = ActivitiesReferencesEndEvent.GetLinkToEndEvent(element);
			if (!serializationContext.Result.Failed && endEventLink != null)
			{
				writer.WriteStartElement("endEvent");

				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(endEventLink.GetDomainClass().Id);
				serializer.Write(serializationContext, endEventLink, writer);

				writer.WriteEndElement();
			}
			#endregion // endEvent element
			#region activityEvents elements
			ReadOnlyCollection<ActivitiesHasActivityEvents> relationships = ActivitiesHasActivityEvents.GetLinksToActivityEvents(element);
			// An element with no events gets no activityEvents wrapper at all.
			if (!serializationContext.Result.Failed && relationships.Count > 0)
			{
				writer.WriteStartElement("activityEvents");

				Type relationshipType = typeof(ActivitiesHasActivityEvents);
				foreach (ActivitiesHasActivityEvents relationship in relationships)
				{
					// A failure mid-loop stops writing further events, but the wrapper is still
					// closed below.
					if (serializationContext.Result.Failed)
					{
						break;
					}

					// Derived relationship types are written in full so their class survives;
					// exact ActivitiesHasActivityEvents links write only the event, which the
					// reader re-links in short form.
					if (relationship.GetType() != relationshipType)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(relationship.GetDomainClass().Id);
						serializer.Write(serializationContext, relationship, writer);
					}
					else
					{
						// Write out the child without creating a fully qualified relationship.
						ModelElement child = relationship.ActivityEvent;
						// The event is written by the serializer of its actual domain class.
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(child.GetDomainClass().Id);
						serializer.Write(serializationContext, child, writer);
					}
				}

				writer.WriteEndElement();
			}
			#endregion // activityEvents elements
			#region subproActivity element
			// Same wrapper pattern for the subprocess link.
			ActivitiesReferencesSubproActivity subproActivityLink = ActivitiesReferencesSubproActivity.GetLinkToSubproActivity(element);
			if (!serializationContext.Result.Failed && subproActivityLink != null)
			{
				writer.WriteStartElement("subproActivity");

				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(subproActivityLink.GetDomainClass().Id);
				serializer.Write(serializationContext, subproActivityLink, writer);

				writer.WriteEndElement();
			}
			#endregion // subproActivity element
			#region outputEntity element
			// Same wrapper pattern for the output entity link.
			ActivitiesReferencesOutputEntity outputEntityLink = ActivitiesReferencesOutputEntity.GetLinkToOutputEntity(element);
			if (!serializationContext.Result.Failed && outputEntityLink != null)
			{
				writer.WriteStartElement("outputEntity");

				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(outputEntityLink.GetDomainClass().Id);
				serializer.Write(serializationContext, outputEntityLink, writer);

				writer.WriteEndElement();
			}
			#endregion // outputEntity element
		}
		#endregion // Write methods

		#region Extension methods
		/// <summary>
		/// Implements DomainClassXmlSerializer.CalculateQualifiedName()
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

			Activities instance = element as Activities;

			// The qualified name is the Id in "D" form, the lowercase hyphenated text that moniker
			// Ids are normalised to on read, so written monikers and read keys agree.
			return instance.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		/// <summary>
		/// Implements DomainClassXmlSerializer.GetMonikerQualifier()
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

			// No qualifier is added, so a moniker is identified by the element's Id alone.
			return string.Empty;
		}
		#endregion // Extension methods
	}
	#endregion // Serializer Base
}
