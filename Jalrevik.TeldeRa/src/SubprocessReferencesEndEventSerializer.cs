using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
namespace Jalrevik.TeldeRa
	{
		/// <summary>
		/// DomainModel SubprocessReferencesEndEvent
		/// Relationship: SubprocessReferencesEndEvent
		/// </summary>
		#region SubprocessReferencesEndEventSerializerBase
				
		#region SubprocessReferencesEndEventSerializerBase Class
		/// <summary>
		/// Serializer class for SubprocessReferencesEndEvent
		/// </summary>
		public abstract class SubprocessReferencesEndEventSerializerBase : DomainRelationshipXmlSerializer
		{
		
			/// <summary>
			/// Dictionary mapping xml tag names to domain classes.
			/// </summary>
			private Dictionary<string,DomainClassInfo> derivedClasses;
			/// <summary>
			/// Dictionary mapping moniker tag names to domain classes.
			/// </summary>
			private Dictionary<string,DomainClassInfo> derivedClassMonikers;
			/// <summary>
			/// Constructs a serializer that serializes a SubprocessReferencesEndEvent.
			/// </summary>
			protected SubprocessReferencesEndEventSerializerBase() : base() {}
		
			/// <summary>
			/// Gets the tag name of this element.
			/// </summary>
			public override string XmlTagName
			{
				[DebuggerStepThrough]
				get { return "subprocessReferencesEndEvent"; }
			}

			
		
			/// <summary>
			/// Gets the tag name of the moniker element.
			/// </summary>
			public override string MonikerTagName
			{
				[DebuggerStepThrough]
				get { return string.Empty; }
			}

			/// <summary>
			/// Gets the name of the moniker attribute.
			/// </summary>
			public override string MonikerAttributeName
			{
				[DebuggerStepThrough]
				get { return string.Empty; }
			}

			
			
			/// <summary>
			/// Reads the subprocessReferencesEndEvent element. 
			/// </summary>
			/// <param name="serializationContext">Serialization context.</param>
			/// <param name="element">Element instance.</param>
			/// <param name="reader">Xml reader.</param>
			/// <exception cref="ArgumentNullException"><paramref id="serializationContext"/> is <see langword="null"/> or <paramref id="element"/> is <see langword="null"/> or <paramref id="reader"/> is <see langword="null"/>.</exception>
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
				
				// Attributes are read before any child element, so description and the two ids are
				// set even when the target end event turns out to be missing or dangling.
				ReadPropertiesFromAttributes(serializationContext, element, reader);
				if (!serializationContext.Result.Failed)
				{
					// read the content of the element including all child elements
					if (!reader.IsEmptyElement)
					{
						SerializationUtilities.SkipToFirstChild(reader);
					
						// The target role player must be the first child; only after it is
						// consumed are any further children handed to ReadElements.
						this.ReadTargetRolePlayer( serializationContext,  element, reader);
						while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							this.ReadElements( serializationContext, element, reader);
							if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
							{
								// ReadElements reads nothing here, so every child after the end
								// event reference lands in this branch and is reported and skipped
								// one at a time; without the Skip the loop would never advance.
								TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
								SerializationUtilities.Skip(reader);
							}
						}
					}
					else
					{
						// An empty element carries no end event child at all, so the link is
						// reported as dangling; only a message is raised, nothing is thrown, and
						// the link stays with its placeholder end role.
						TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "SubprocessReferencesEndEvent");
					}
				}
				// The final Skip moves the reader past this element's end tag whatever branch ran,
				// so the caller's loop resumes on the next sibling; removing it would make the
				// caller re-read this element's content.
				SerializationUtilities.Skip(reader);
			}
			
			/// <summary>
			/// Reads the child element that defines the target role player.
			/// </summary>
			/// <param name="serializationContext">Serialization context.</param>
			/// <param name="element">Element instance.</param>
			/// <param name="reader">Xml reader</param>
			/// <exception cref="ArgumentNullException"><paramref id="serializationContext"/> is <see langword="null"/> or <paramref id="element"/> is <see langword="null"/> or <paramref id="reader"/> is <see langword="null"/>.</exception>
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
				
				Moniker monikerTarget = null;
				
				DomainClassXmlSerializer endEventSerializer = serializationContext.Directory.GetSerializer(EndEvent.DomainClassId);
				// Children are tried in order until one yields a moniker; each child that cannot
				// be read as an end event reference is reported and skipped, so stray elements
				// before the reference do not stop the read.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					// The subprocess is passed as the source role player so a relative moniker can
					// be qualified against it; this cast assumes element is always a
					// SubprocessReferencesEndEvent.
					monikerTarget = endEventSerializer.TryCreateMonikerInstance(serializationContext, reader, ((SubprocessReferencesEndEvent)element).Subprocess, SubprocessReferencesEndEventBase.DomainClassId, element.Partition);
					if (monikerTarget != null)
					{
						// Only the end event role gets a moniker here; it is resolved to the real
						// element later, so a reference to an end event defined further on in the
						// file still works.
						DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, SubprocessReferencesEndEventBase.EndEventDomainRoleId, monikerTarget);
						// The Skip before break consumes the referencing child itself, leaving the
						// reader on the next sibling for Read's loop; the Skip below is reached
						// only on the failed path.
						SerializationUtilities.Skip(reader);
						break;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					}
					SerializationUtilities.Skip(reader);
				}
				
				//
				// check dangling relationship
				//
				if (monikerTarget == null)
				{
					// Reported, not thrown, so loading continues and the file can be repaired in
					// the designer.
					TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "SubprocessReferencesEndEvent");
				}
			}
			
			
			
			/// <summary>
			/// Reads the properties of the element.
			/// </summary>
			/// <param name="serializationContext">Serialization context.</param>
			/// <param name="element">Element instance.</param>
			/// <param name="reader">Xml reader</param>
			/// <exception cref="InvalidOperationException">Property attribute values are not well-formed XML.</exception>
			protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
			{
				// Assumes the element is this relationship; any other type would make
				// targetElement null and fail on the first present attribute.
				SubprocessReferencesEndEvent targetElement = element as SubprocessReferencesEndEvent;
				// Property Description
				if (!serializationContext.Result.Failed)
				{
					string propValue = reader.GetAttribute("description");
					// An absent attribute leaves the property at whatever value the new link
					// already holds, so files written without a default id still load.
					if (propValue != null)
					{
						string value;
						if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(propValue), out value))
						{
							targetElement.Description = value;
						}
						else
						{
							// A value that does not convert is ignored with a warning rather than
							// failing the load; the property keeps its current value.
							TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "description", typeof(string), propValue);
						}
					}
				}
				// Property IdSttPetri
				if (!serializationContext.Result.Failed)
				{
					string propValue = reader.GetAttribute("idSttPetri");
					if (propValue != null)
					{
						int value;
						// TryGetValue rejects text that is not a valid Int32, for example "abc" or
						// "3000000000", which then falls to the ignored-value message.
						if (SerializationUtilities.TryGetValue<Int32>(SerializationUtilities.UnescapeXmlString(propValue), out value))
						{
							targetElement.IdSttPetri = value;
						}
						else
						{
							TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSttPetri", typeof(Int32), propValue);
						}
					}
				}
				// Property IdSubProPetri
				if (!serializationContext.Result.Failed)
				{
					string propValue = reader.GetAttribute("idSubProPetri");
					if (propValue != null)
					{
						int value;
						if (SerializationUtilities.TryGetValue<Int32>(SerializationUtilities.UnescapeXmlString(propValue), out value))
						{
							targetElement.IdSubProPetri = value;
						}
						else
						{
							TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSubProPetri", typeof(Int32), propValue);
						}
					}
				}
			}

		

			
			/// <summary>
			/// Reads all child elements.
			/// </summary>
			/// <param name="serializationContext">Serialization context.</param>
			/// <param name="element">Element instance.</param>
			/// <param name="reader">Xml reader</param>
			protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
			{
			}
			
			
			
			
			
			
			
			
			
			/// <summary>
			/// Attempts to create an instance of type SubprocessReferencesEndEvent or a derived type.
			/// </summary>
			/// <param name="serializationContext">Serialization context.</param>
			/// <param name="reader">XmlReader</param>
			/// <param name="partition">Partition where the instance will reside.</param>
			/// <exception cref="ArgumentNullException"><paramref id="serializationContext"/> is <see langword="null"/> or <paramref id="reader"/> is <see langword="null"/> or <paramref id="partition"/> is <see langword="null"/>.</exception>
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
				return this.InternalTryCreateInstance(serializationContext, reader, partition, false);
			}
			
			/// <summary>
			/// Attempts to create an instance of a type derived from SubprocessReferencesEndEvent.
			/// </summary>
			/// <param name="serializationContext">Serialization context.</param>
			/// <param name="reader">XmlReader</param>
			/// <param name="partition">Partition where the instance will reside.</param>
			/// <exception cref="ArgumentNullException"><paramref id="serializationContext"/> is <see langword="null"/> or <paramref id="reader"/> is <see langword="null"/> or <paramref id="partition"/> is <see langword="null"/>.</exception>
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
				return this.InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
			}

			/// <summary>
			/// Attempts to create an instance of a type derived from or of type SubprocessReferencesEndEvent.
			/// </summary>
			/// <param name="serializationContext">Serialization context.</param>
			/// <param name="reader">XmlReader</param>
			/// <param name="partition">Partition where the instance will reside.</param>
			/// <param name="derivedTypesOnly">if set to <see langword="true"/> do not test for the base class.</param>
			private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
			{
				ModelElement element = null;
				if (!serializationContext.Result.Failed)
				{
					if (!reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						string tagName = reader.LocalName;
						// The comparison uses the current culture, as does the lookup dictionary
						// below, so tag matching follows the culture of the running thread.
						if (!derivedTypesOnly && string.Compare(tagName, XmlTagName, StringComparison.CurrentCulture) == 0)
						{
							element = this.CreateInstance(serializationContext, reader, partition);
						}
						else
						{
							//
							// Populate lookup table if necessary
							//
							if (derivedClasses == null)
							{
								ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
							}
							DomainClassInfo derivedClassInfo = null;
							// An unknown tag gives a null element, which tells the caller this
							// serializer does not handle that element.
							if (derivedClasses.TryGetValue(tagName, out derivedClassInfo) && derivedClassInfo != null)
							{
								// Only derived classes whose serializers derive from this base can
								// be dispatched here; another serializer type would make the cast
								// return null.
								SubprocessReferencesEndEventSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(((DomainObjectInfo)derivedClassInfo).Id) as SubprocessReferencesEndEventSerializerBase; // cast here is safe since this method is generated for my domain class type
								element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
							}
						}
					}
				}
				return element;
			}

			/// <summary>
			/// Creates an instance of the SubprocessReferencesEndEvent class.
			 /// </summary>
			/// <param name="serializationContext">Serialization context.</param>
			/// <param name="reader">XmlReader</param>
			/// <param name="partition">Partition where the instance will reside.</param>
			protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
			{
				// Both roles start as placeholders; the end event placeholder is replaced by the
				// moniker set in ReadTargetRolePlayer, and the subprocess role is filled by the
				// enclosing reader.
				return new SubprocessReferencesEndEvent(partition, new RoleAssignment[]{RoleAssignment.CreatePlaceholderRoleAssignment(SubprocessReferencesEndEventBase.SubprocessDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(SubprocessReferencesEndEventBase.EndEventDomainRoleId)});
			}
			
			/// <summary>
			/// Constructs a hashtable mapping tag names to domain classes.
			/// </summary>
			/// <param name="serializationContext">Serialization context.</param>
			/// <param name="domainDataDirectory">Domain data directory.</param>
			[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
			private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
			{
				this.derivedClasses = new Dictionary<string,DomainClassInfo>(StringComparer.CurrentCulture);
				DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(SubprocessReferencesEndEventBase.DomainClassId);
				ReadOnlyCollection<DomainClassInfo> derivedClasses = domainClass.AllDescendants;
				
				if (derivedClasses != null)
				{
					foreach (DomainClassInfo derivedDomainClass in derivedClasses)
					{
						Type derivedType = derivedDomainClass.ImplementationClass;
						// Abstract derived classes are skipped because no instance of them can be
						// created from a tag.
						if (!derivedType.IsAbstract)
						{
							//
							// Get tag name for the derived class by retrieving the serializer.
							// The resulting serializer may be null due to the restricted availability mode.
							//
							DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(((DomainObjectInfo)derivedDomainClass).Id);
							if (derivedSerializer != null)
							{
								string tagName = derivedSerializer.XmlTagName;
								// Serializers with no tag name cannot be matched against the XML
								// and are left out of the table.
								if (!string.IsNullOrEmpty(tagName))
								{
									// Add throws if two concrete descendants share a tag name.
									this.derivedClasses.Add(tagName, derivedDomainClass);
								}
							}
						}
					}
				}
				
			}
			
			#region Monikers
			
			/// <summary>
			/// Attempts to create an instance of type SubprocessReferencesEndEvent or a derived type.
			/// </summary>
			/// <param name="serializationContext">Serialization context.</param>
			/// <param name="reader">XmlReader</param>
			/// <param name="sourceRolePlayer">Source role player of instance to be created.</param>
			/// <param name="relDomainClassId">Relationship to be created.</param>
			/// <param name="partition">Partition where the instance will reside.</param>
			/// <exception cref="ArgumentNullException"><paramref id="serializationContext"/> is <see langword="null"/> or <paramref id="reader"/> is <see langword="null"/> or <paramref id="partition"/> is <see langword="null"/>.</exception>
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
				if (!serializationContext.Result.Failed)
				{
					if (!reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						string tagName = reader.LocalName;
						// MonikerTagName is empty here, and the reader's LocalName is never empty
						// on an element node, so this branch is effectively not taken and only
						// derived moniker tags are looked up.
						if (string.Compare(tagName, MonikerTagName, StringComparison.CurrentCulture) == 0)
						{
							moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
						else
						{
							//
							// Populate lookup table if necessary
							//
							if(null == derivedClassMonikers)
							{
								ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
							}
							DomainClassInfo derivedClassInfo = null;
							if (derivedClassMonikers.TryGetValue(tagName, out derivedClassInfo) && derivedClassInfo != null)
							{
								SubprocessReferencesEndEventSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(((DomainObjectInfo)derivedClassInfo).Id) as SubprocessReferencesEndEventSerializerBase; // cast here is safe since this method is generated for my domain class type
								moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
							}
						}
					}
				}
				return moniker;
			}
			
			/// <summary>
			/// Creates an instance of Moniker class.
			/// </summary>
			/// <param name="serializationContext">Serialization context.</param>
			/// <param name="reader">XmlReader</param>
			/// <param name="sourceRolePlayer">Source role player of instance to be created.</param>
			/// <param name="relDomainClassId">Relationship to be created.</param>
			/// <param name="partition">Partition where the instance will reside.</param>
			protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
			{
				// This relationship has no moniker form of its own; only derived serializers that
				// override this can create one.
				throw new NotSupportedException();
			}

			/// <summary>
			/// Constructs a hashtable mapping tag names to domain classes.
			/// </summary>
			/// <param name="serializationContext">Serialization context.</param>
			/// <param name="domainDataDirectory">Domain data directory.</param>
			[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
			private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
			{
				derivedClassMonikers = new Dictionary<string,DomainClassInfo>(StringComparer.CurrentCulture);
				DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(SubprocessReferencesEndEventBase.DomainClassId);
				ReadOnlyCollection<DomainClassInfo> derivedClasses = domainClass.AllDescendants;
				
				if (derivedClasses != null)
				{
					foreach (DomainClassInfo derivedDomainClass in derivedClasses)
					{
						//
						// Get tag name for the derived class by retrieving the serializer.
						// The resulting serializer may be null due to the restricted availability mode.
						//
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(((DomainObjectInfo)derivedDomainClass).Id);
						if (derivedSerializer != null)
						{
							string tagName = derivedSerializer.MonikerTagName;
							if (!string.IsNullOrEmpty(tagName))
							{
								// Only descendants with a non-empty moniker tag are listed, so
								// with no such descendants every moniker read here returns null.
								this.derivedClassMonikers.Add(tagName, derivedDomainClass);
							}
						}
					}
				}
			}
			
			/// <summary>
			/// Writes a moniker.
			/// </summary>
			/// <param name="serializationContext">Serialization context.</param>
			/// <param name="element">Element instance.</param>
			/// <param name="writer">Xml writer.</param>
			/// <param name="sourceRolePlayer">Source role player of the relationship.</param>
			/// <param name="relSerializer">Serializer surrogate for this relationship</param>
			public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
			{
				// Links of this kind are always written in full form and never by reference, so a
				// request to monikerize one is reported as an error message.
				TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "SubprocessReferencesEndEvent");
			}
			#endregion
		
			/// <summary>
			/// Writes the element
			/// </summary>
			/// <param name="serializationContext">Serialization context.</param>
			/// <param name="element">Element instance.</param>
			/// <param name="writer">Xml writer</param>
			/// <param name="rootElementSettings">Root level element settings</param>
			/// <exception cref="ArgumentNullException"><paramref id="serializationContext"/> is <see langword="null"/> or <paramref id="element"/> is <see langword="null"/> or <paramref id="writer"/> is <see langword="null"/>.</exception>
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
				
				//
				// Write element tag name
				//
				if ((rootElementSettings != null) && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
				{
					// The target namespace is used only when root settings supply a non-empty one;
					// otherwise the tag is written without a namespace.
					writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				}
				else
				{
					writer.WriteStartElement(XmlTagName);
				}
				// version info for the root element
				if (rootElementSettings != null && rootElementSettings.Version != null)
				{
					writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4)); // revision and build
				}
			
				//
				// Write properties as xml attributes
				//
				WritePropertiesAsAttributes(serializationContext, element, writer);
				
				//
				// Write any roles that need to be serialized as xml elements
				//
				{
					// The end event is assumed present; a link without one would make target null
					// and fail when its class is looked up.
					SubprocessReferencesEndEvent domainElement = element as SubprocessReferencesEndEvent;
					// element representing the target role
					ModelElement target = domainElement.EndEvent;
					DomainClassXmlSerializer endEventSerializer = serializationContext.Directory.GetSerializer(((DomainObjectInfo)target.GetDomainClass()).Id);
					// The end event's own serializer writes the reference, passing the subprocess
					// as source so the moniker can be shortened relative to it.
					endEventSerializer.WriteMoniker(serializationContext, target, writer, domainElement.Subprocess, this);
				}
				// Child elements are skipped after a failure, but the end tag is still written so
				// the document stays well formed.
				if (!serializationContext.Result.Failed)
				{
					WriteElements(serializationContext, element, writer);
				}
				// end element
				writer.WriteEndElement();
			}
			
				
			/// <summary>
			/// Writes bond properties as xml attributes
			/// </summary>
			/// <param name="serializationContext">Serialization context.</param>
			/// <param name="element">Element instance.</param>
			/// <param name="writer">Xml writer</param>
			protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
			{
				SubprocessReferencesEndEvent targetElement = element as SubprocessReferencesEndEvent;
				// Property Description
				if (!serializationContext.Result.Failed)
				{
					string value = targetElement.Description;
					// An empty or null description writes no attribute; on reading, the missing
					// attribute leaves the description unset.
					if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(value))
					{
						writer.WriteAttributeString("description", value);
					}
				}
				// Property IdSttPetri
				if (!serializationContext.Result.Failed)
				{
					int value = targetElement.IdSttPetri;
					string text = SerializationUtilities.GetString<Int32>(serializationContext, value);
					if (!serializationContext.Result.Failed)
					{
						// An id of 0 is omitted unless optional defaults are requested; reading
						// then leaves the id at the new link's value, which must also be 0 for
						// round trips to hold.
						if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(text,"0") != 0)
						{
							writer.WriteAttributeString("idSttPetri", text);
						}
					}
				}
				// Property IdSubProPetri
				if (!serializationContext.Result.Failed)
				{
					int value = targetElement.IdSubProPetri;
					string text = SerializationUtilities.GetString<Int32>(serializationContext, value);
					if (!serializationContext.Result.Failed)
					{
						// Unlike the other id, this one is always written, even when it is 0.
						writer.WriteAttributeString("idSubProPetri", text);
					}
				}
			}

		

			
			/// <summary>
			/// Writes child elements
			/// </summary>
			/// <param name="serializationContext">Serialization context.</param>
			/// <param name="element">Element instance.</param>
			/// <param name="writer">Xml writer</param>
			protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
			{
			}

			
			
			
			
			/// <summary>
			/// Calculates the fully qualified name of a domain model element.
			/// </summary>
			/// <param name="directory">Serializer directory.</param>
			/// <param name="element">Domain model element.</param>
			/// <exception cref="ArgumentNullException"><paramref id="directory"/> is <see langword="null"/> or <paramref id="element"/> is <see langword="null"/> .</exception>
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
				
				SubprocessReferencesEndEvent instance = element as SubprocessReferencesEndEvent;
				// The link's qualified name is the one of its subprocess; with no subprocess the
				// result is the empty string.
				ModelElement referenced = instance.Subprocess;
				if (referenced != null)
				{
					DomainClassXmlSerializer serializer = directory.GetSerializer(((DomainObjectInfo)referenced.GetDomainClass()).Id);
					return serializer.CalculateQualifiedName(directory, referenced);
				}
				return string.Empty;
			}
			
			/// <summary>
			/// Gets the qualifier portion of a moniker for an element. 
			/// </summary>
			/// <param name="directory">Serializer directory.</param>
			/// <param name="element">Element instance.</param>
			/// <exception cref="ArgumentNullException"><paramref id="directory"/> is <see langword="null"/> or <paramref id="element"/> is <see langword="null"/>.</exception>
			/// <returns>Qualifier portion of the canonical generalized moniker for the given element.</returns>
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
				
				SubprocessReferencesEndEvent instance = element as SubprocessReferencesEndEvent;
				ModelElement referenced = instance.Subprocess;
				// The qualifier comes from the subprocess, so the link shares its model file
				// qualifier; without a subprocess it is empty.
				if (referenced != null)
				{
					DomainClassXmlSerializer serializer = directory.GetSerializer(((DomainObjectInfo)referenced.GetDomainClass()).Id);
					return serializer.GetMonikerQualifier(directory, referenced);
				}
				return string.Empty;
			}
			
			/// <summary>
			/// Creates a moniker that refers to an element and serialize it into a moniker attribute.
			/// </summary>
			/// <param name="serializationContext">Serialization context.</param>
			/// <param name="sourceElement">Source element for which the reference is created.</param>
			/// <param name="domainClassId">Role target element's class Id.</param>
			/// <param name="monikerString">Role target element's moniker or name</param>
			/// <param name="store">Store where the moniker is created in.</param>
			/// <exception cref="ArgumentNullException"><paramref id="serializationContext"/> is <see langword="null"/> or <paramref id="sourceElement"/> is <see langword="null"/> or <paramref id="monikerString"/> is <see langword="null"/> or <paramref id="store"/> is <see langword="null"/></exception>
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
				// An empty string is rejected too, with ArgumentNullException, because the
				// reference must name some element.
				if (string.IsNullOrEmpty(monikerString))	// moniker string should not be empty, since it is the required attribute of this role in XML
				{
					throw new ArgumentNullException("monikerString");
				}
				if (store == null)
				{
					throw new ArgumentNullException("store");
				}
				
				MonikerKey key = null;
				// A fully qualified moniker is used as given; otherwise it is prefixed with the
				// source's qualifier, for example qualifier "M" and name "E1" give "M/E1".
				if (SimpleMonikerResolver.IsFullyQualified(monikerString))
				{
					key = new MonikerKey(monikerString, SubprocessReferencesEndEventBase.DomainClassId, domainClassId, store);
				}
				else
				{
					DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(((DomainObjectInfo)sourceElement.GetDomainClass()).Id);
					String qualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
					key = new MonikerKey(string.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifier, monikerString), SubprocessReferencesEndEventBase.DomainClassId, domainClassId, store);
				}
				return new Moniker(key, store);
			}
			
			/// <summary>
			/// Formulates and returns the reference (serialization) to the specified targetElement.
			/// </summary>
			/// <param name="serializationContext">Serialization context.</param>
			/// <param name="sourceElement">the source element from which the reference was requested</param>
			/// <param name="targetElement">the requested element for which a reference should be returned</param>
			/// <exception cref="ArgumentNullException"><paramref id="serializationContext"/> is <see langword="null"/> or <paramref id="sourceElement"/> is <see langword="null"/> or <paramref id="targetElement"/> is <see langword="null"/> </exception>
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
				
				DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(((DomainObjectInfo)targetElement.GetDomainClass()).Id);
				string qualifiedName = targetSerializer.CalculateQualifiedName(serializationContext.Directory, targetElement);
				string qualifier = targetSerializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
				
				// if the source and target are in the same model file, we can skip the model qualifier
				if (!string.IsNullOrEmpty(qualifier))
				{
					DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(((DomainObjectInfo)sourceElement.GetDomainClass()).Id);
					string sourceQualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
					// When source and target share a qualifier, the prefix and the separating
					// slash are dropped, for example "M/E1" with qualifier "M" becomes "E1".
					if (string.Compare(qualifier, sourceQualifier, StringComparison.CurrentCulture) == 0)
					{
						// Assumes the qualified name starts with the qualifier and a one-character
						// separator; a shorter name would make Substring throw.
						string localName = qualifiedName.Substring(qualifier.Length + 1);
						// The short form is kept only if it does not itself look fully qualified,
						// so reading it back cannot mistake it for a full moniker.
						if (!SimpleMonikerResolver.IsFullyQualified(localName))
						{
							qualifiedName = localName;
						}
					}
				}
				return qualifiedName;
			}

		#region Schema Generation

		/// <summary>
		/// Gets whether the element id is serialized.
		/// </summary>
		public override bool SerializesId { get { return false; } }
		
		/// <summary>
		/// Gets whether the full form is used for this relationship.
		/// </summary>
		public override bool UsesFullForm { get { return true; } }
		#endregion
		}
		#endregion
		#endregion


		#region Concrete serializer

		#region SubprocessReferencesEndEventSerializer Class
		/// <summary>
		/// Serializer class for SubprocessReferencesEndEvent
		/// </summary>
		public partial class SubprocessReferencesEndEventSerializer : SubprocessReferencesEndEventSerializerBase
		{
			/// <summary>
			/// Constructs a serializer that serializes a SubprocessReferencesEndEvent.
			/// </summary>
			public SubprocessReferencesEndEventSerializer() : base()
			{}
			
		}
		#endregion
		#endregion
	}
