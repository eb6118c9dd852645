namespace Jalrevik.TeldeRa
{
	#region Using Directives

	using Microsoft.VisualStudio.Modeling;
	using System;
	using System.Xml;
	using System.Collections.Generic;
	using System.Globalization;

	#endregion Using Directives

	#region ActivitiesReferencesSubproActivitySerializerBase
	/// <summary>
	/// The base for an XmlSerializer class that deserializes relationships of type ActivitiesReferencesSubproActivity.
	/// </summary>
	public abstract class ActivitiesReferencesSubproActivitySerializerBase : DomainRelationshipXmlSerializer
	{
		#region Constructors

		/// <summary>
		/// Creates an ActivitiesReferencesSubproActivity serializer.
		/// </summary>
		protected ActivitiesReferencesSubproActivitySerializerBase()
		{
		}

		#endregion Constructors

		#region Custom Document ELement Type

		/// <inheritdoc/>
		public override string XmlTagName { [System.Diagnostics.DebuggerStepThrough] get { return "activitiesReferencesSubproActivity"; } }

		#endregion Custom Document ELement Type

		#region Moniker Element Type

		/// <inheritdoc/>
		public override string MonikerTagName { [System.Diagnostics.DebuggerStepThrough] get { return string.Empty; } }

		#endregion Moniker Element Type

		#region Custom Attribute

		/// <inheritdoc/>
		public override string MonikerAttributeName { [System.Diagnostics.DebuggerStepThrough] get { return string.Empty; } }

		#endregion Custom Attribute

		#region ReadMethods

		/// <inheritdoc/>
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

			// Read any properties from the attributes on the element.
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			// If we found the attributes, keep reading.
			if (!serializationContext.Result.Failed)
			{
				// A self-closing element cannot contain the role player's moniker, so the link
				// would have no target and is reported as dangling.
				if (!reader.IsEmptyElement)
				{
					// Skip the relationship element tag.
					SerializationUtilities.SkipToFirstChild(reader);

					// Read elements associated with the first role.
					ReadTargetRolePlayer(serializationContext, element, reader);

					// Loop through the child elements.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						// Continue reading to other elements.
						ReadElements(serializationContext, element, reader);

						// Encountered something in the file which we can't process.  This indicates the file stream is invalid.
						if ((!serializationContext.Result.Failed && !reader.EOF) && reader.NodeType == XmlNodeType.Element)
						{
							TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ActivitiesReferencesSubproActivity");
				}
			}

			// Runs on every path, including failure and empty elements, so the reader always ends
			// past this relationship element and the caller resumes at the next sibling.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads the elements for the target roleplayer and its properties.
		/// </summary>
		/// <param name="serializationContext">The context for the current serialization event.</param>
		/// <param name="element">The ActivitiesReferencesSubproActivity element (link)</param>
		/// <param name="reader">The reader.</param>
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

			// Test for the xml element the role player
			Moniker moniker = null;

			DomainClassXmlSerializer subprocessBaseSerializer = serializationContext.Directory.GetSerializer(SubprocessBase.DomainClassId);

			// Unrecognised children before the first valid moniker are reported and skipped. Only
			// the first moniker is used. Children after it are left to the loop in Read.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// The Moniker call is part of the interface because of the need to
				// support derived types. So restrict the search to the allowed types.
				moniker = subprocessBaseSerializer.TryCreateMonikerInstance(serializationContext, reader, ((ActivitiesReferencesSubproActivity)element).ActSubpro, ActivitiesReferencesSubproActivityBase.DomainClassId, element.Partition);
				// Null means this child is not a tag any SubprocessBase-derived serializer accepts
				// as a moniker for this link type.
				if (moniker != null)
				{
					ElementLink link = element as ElementLink;
					// Only the moniker is recorded here. The SubproActivity role stays a
					// placeholder until the moniker is resolved, which is why resolution can reach
					// other files.
					DomainRoleInfo.SetRolePlayerMoniker(link, ActivitiesReferencesSubproActivityBase.SubproActivityDomainRoleId, moniker);
					// The moniker element must be consumed before breaking, or Read's loop would
					// see it again as an unexpected element.
					SerializationUtilities.Skip(reader);
					break;
				}
				else
				{
					TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader);
				}
			}

			// Was a moniker found
			if (moniker == null)
			{
				TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ActivitiesReferencesSubproActivity");
			}
		}

		/// <summary>
		/// Reads the custom serialized properties from attributes.
		/// </summary>
		/// <param name="serializationContext">The context for the current serialization event.</param>
		/// <param name="element">The element which we,re deserializing.</param>
		/// <param name="reader">The XmlReader being used to read the attributes.</param>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			ActivitiesReferencesSubproActivity relationship = element as ActivitiesReferencesSubproActivity;

			// Get the description.
			if (!serializationContext.Result.Failed)
			{
				// Get value of description
				string valueAsString = reader.GetAttribute((@"description"));
				// A missing attribute leaves the property at whatever value it already held. It is
				// not reset.
				if (valueAsString != null)
				{
					string value;
					// There was value, so try and converting it to a suitable type.
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(valueAsString), out value))
					{
						relationship.Description = value;
					}
					else
					{
						// Failed to convert, let the user know.
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "description", typeof(string), valueAsString);

					}
				}
			}

			// Get the idSttPetri.
			if (!serializationContext.Result.Failed)
			{
				// Get value of idSttPetri
				string valueAsString = reader.GetAttribute((@"idSttPetri"));
				if (valueAsString != null)
				{
					int value;
					// There was value, so try and converting it to a suitable type.
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(valueAsString), out value))
					{
						relationship.IdSttPetri = value;
					}
					else
					{
						// Failed to convert, let the user know.
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSttPetri", typeof(int), valueAsString);

					}
				}
			}

			// Get the idSubProPetri.
			if (!serializationContext.Result.Failed)
			{
				// Get value of idSubProPetri
				string valueAsString = reader.GetAttribute((@"idSubProPetri"));
				if (valueAsString != null)
				{
					int value;
					// There was value, so try and converting it to a suitable type.
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(valueAsString), out value))
					{
						relationship.IdSubProPetri = value;
					}
					else
					{
						// Failed to convert, let the user know.
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSubProPetri", typeof(int), valueAsString);

					}
				}
			}

		}

		/// <summary>
		/// Used for reading any child XML elements from the passed in element,
		/// all elements should create their own serializers and override this
		/// method.
		/// </summary>
		/// <param name="serializationContext">The context for the current serialization event.</param>
		/// <param name="element">The element which we're deserializing.</param>
		/// <param name="reader">The XmlReader being used to read the element.</param>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}

		#endregion ReadMethods

		#region InstanceMethods

		/// <inheritdoc/>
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

		/// <inheritdoc/>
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

		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement instance = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string xmlTagName = reader.LocalName;
				// With derivedTypesOnly set, the own tag is never matched, so only subclasses of
				// this link are created.
				if (!derivedTypesOnly && string.Compare(xmlTagName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					instance = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Search the concrete derived types for a match.
					if (derivedClasses == null)
					{
						// Build the table
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					// Search for a match
					DomainClassInfo instanceType = null;
					// The lookup table is built once per serializer instance and reused. A tag
					// with no entry yields null rather than an error, leaving the caller to report
					// it.
					if (derivedClasses.TryGetValue(xmlTagName, out instanceType) && instanceType != null)
					{
						ActivitiesReferencesSubproActivitySerializerBase instanceSerializer = serializationContext.Directory.GetSerializer(instanceType.Id) as ActivitiesReferencesSubproActivitySerializerBase;
						instance = instanceSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return instance;
		}

		/// <inheritdoc/>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Both roles start as placeholders because at creation time neither end is known.
			// ActSubpro comes from the enclosing element and SubproActivity from the moniker read
			// later.
			return new ActivitiesReferencesSubproActivity(partition,
				RoleAssignment.CreatePlaceholderRoleAssignment(ActivitiesReferencesSubproActivityBase.ActSubproDomainRoleId),
				RoleAssignment.CreatePlaceholderRoleAssignment(ActivitiesReferencesSubproActivityBase.SubproActivityDomainRoleId));
		}

		#region Derived Classes

		private Dictionary<string, DomainClassInfo> derivedClasses = null;

		// This method constructs the look up table.
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Uses the same current-culture comparison as the tag checks, so a lookup here agrees
			// with the direct tag match.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseType = domainDataDirectory.GetDomainClass(ActivitiesReferencesSubproActivityBase.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> list = baseType.AllDescendants;
			if (list != null)
			{
				foreach (DomainClassInfo descendant in list)
				{
					Type type = descendant.ImplementationClass;
					// Abstract descendants are left out because no instance of them could be
					// created from a tag.
					if (!(type.IsAbstract))
					{
						// We have a concrete type, test to see if it is of the correct type
						DomainClassXmlSerializer typeSerializer = serializationContext.Directory.GetSerializer(descendant.Id);
						if (typeSerializer != null)
						{
							string tag = typeSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(tag))
							{
								// Dictionary.Add throws if two concrete descendants declare the
								// same tag, so tags must be unique across the hierarchy.
								derivedClasses.Add(tag, descendant);
							}
						}
					}
				}
			}
		}

		#endregion Derived Classes
		#endregion InstanceMethods

		#region MonikerMethods

		/// <inheritdoc/>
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
				string xmlTagName = reader.LocalName;
				// MonikerTagName is empty for this type, and an element's local name never is. So
				// for this class a match comes only from a derived serializer's table, and the
				// base CreateMonikerInstance, which throws, is not reached through this path.
				if (string.Compare(xmlTagName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Search the concrete derived types in the monikers table
					if (derivedClassMonikers == null)
					{
						// Build the table.  Just like the other table, but look for serializers that derive from this one
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					// Search for a match
					DomainClassInfo instanceType = null;
					if (derivedClassMonikers.TryGetValue(xmlTagName, out instanceType) && instanceType != null)
					{
						ActivitiesReferencesSubproActivitySerializerBase instanceSerializer = serializationContext.Directory.GetSerializer(instanceType.Id) as ActivitiesReferencesSubproActivitySerializerBase;
						moniker = instanceSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return moniker;
		}

		/// <inheritdoc/>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			throw new NotSupportedException();
		}

		#region Derived Class Monikers

		private Dictionary<string, DomainClassInfo> derivedClassMonikers = null;

		// This method constructs the look up table.
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseType = domainDataDirectory.GetDomainClass(ActivitiesReferencesSubproActivityBase.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> list = baseType.AllDescendants;
			if (list != null)
			{
				foreach (DomainClassInfo descendant in list)
				{
					// We have a concrete type, test to see if it is of the correct type
					DomainClassXmlSerializer typeSerializer = serializationContext.Directory.GetSerializer(descendant.Id);

					if (typeSerializer != null)
					{
						string tag = typeSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tag))
						{
							// Unlike the instance table, abstract descendants are included here.
							// Duplicate moniker tags would throw just the same.
							derivedClassMonikers.Add(tag, descendant);
						}
					}
				}
			}
		}
		#endregion Derived Class Monikers
		#endregion MonikerMethods

		#region WriteMethods

		/// <inheritdoc/>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Links of this type are never written as monikers. An attempt records an error in the
			// context instead of writing anything.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ActivitiesReferencesSubproActivity");
		}

		/// <inheritdoc/>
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

			// Write the element containing the source name
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// The namespace is written only when one is configured; otherwise the element is
				// unqualified.
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}


			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				// Version.ToString(4) throws ArgumentException unless all four version components
				// are set.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// Write any properties as attributes
			WritePropertiesAsAttributes(serializationContext, element, writer);

			#region ActSubprocess
			// Cast the element to its strong type
			ActivitiesReferencesSubproActivity relationship = element as ActivitiesReferencesSubproActivity;

			// Get the target (or source) for the role
			ModelElement targetElement = relationship.SubproActivity;

			// Being class
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer((targetElement.GetDomainClass()).Id);

			// Call the interface to write the moniker for the target object.
			targetSerializer.WriteMoniker(serializationContext, targetElement, writer, relationship.ActSubpro, this);

			// If successful then serialize the element
			if (!serializationContext.Result.Failed)
			{
				// Child elements are skipped once writing the moniker has failed, so no partial
				// content follows a failed reference.
				WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();

			#endregion ActSubprocess
		}

		/// <summary>
		/// Writes any properties it has as attributes.
		/// </summary>
		/// <param name="serializationContext">The context for the current serialization event.</param>
		/// <param name="element">The element to serialize.</param>
		/// <param name="writer">The XmlWriter being used to write the element.</param>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Cast the element to its strong type
			ActivitiesReferencesSubproActivity relationship = element as ActivitiesReferencesSubproActivity;

			// Write the value of the description as an attribute or element
			if (!serializationContext.Result.Failed)
			{
				// Get attribute
				string attributeValueAsString = relationship.Description;

				if (!serializationContext.Result.Failed)
				{
					// Write it as an attribute if it exists
					if (!string.IsNullOrEmpty(attributeValueAsString))
					{
				 		writer.WriteAttributeString("description", attributeValueAsString);
				 
					}
				}
			}

			// Write the value of the idSttPetri as an attribute or element
			if (!serializationContext.Result.Failed)
			{
				int value = relationship.IdSttPetri;
				// To string that can throw here.
				string attributeValueAsString = SerializationUtilities.GetString<int>(serializationContext, value);

				// GetString records conversion failures in the context rather than throwing, hence
				// the second check before writing.
				if (!serializationContext.Result.Failed)
				{
					// Write if conditions are met
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(attributeValueAsString,"0") != 0)
					{
						writer.WriteAttributeString("idSttPetri", attributeValueAsString);
				 	}
				}
			}

			// Write the value of the idSubProPetri as an attribute or element
			if (!serializationContext.Result.Failed)
			{
				int value = relationship.IdSubProPetri;
				// To string that can throw here.
				string attributeValueAsString = SerializationUtilities.GetString<int>(serializationContext, value);

				if (!serializationContext.Result.Failed)
				{
					// Write if conditions are met
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(attributeValueAsString,"0") != 0)
					{
						writer.WriteAttributeString("idSubProPetri", attributeValueAsString);
				 	}
				}
			}

		}

		/// <summary>
		/// Writes any child elements.
		/// </summary>
		/// <param name="serializationContext">The context for the current serialization event.</param>
		/// <param name="element">The element to serialize.</param>
		/// <param name="writer">The XmlWriter being used to write the element.</param>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}

		#endregion WriteMethods

		#region QualifiedNameMethods

		/// <inheritdoc/>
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

			// Cast the element to its strong type.
			ActivitiesReferencesSubproActivity relationship = element as ActivitiesReferencesSubproActivity;
			// The link's qualified name is taken from its ActSubpro end. It is empty while that
			// role is still unassigned, as during loading.
			ModelElement targetElement = relationship.ActSubpro;

			// Relationship roles are not always assigned.
			if (targetElement != null)
			{
				DomainClassXmlSerializer targetSerializer = directory.GetSerializer((targetElement.GetDomainClass()).Id);
				return targetSerializer.CalculateQualifiedName(directory, targetElement);
			}
			return string.Empty;
		}

		/// <inheritdoc/>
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
			// Cast the element to its strong type.
			ActivitiesReferencesSubproActivity relationship = element as ActivitiesReferencesSubproActivity;
			// The qualifier likewise comes from the ActSubpro end, so links share the container of
			// the activity that owns them.
			ModelElement targetElement = relationship.ActSubpro;
			// Relationship roles are not always assigned.
			if (targetElement != null)
			{
				DomainClassXmlSerializer targetSerializer = directory.GetSerializer((targetElement.GetDomainClass()).Id);
				return targetSerializer.GetMonikerQualifier(directory, targetElement);
			}
			// Relationship roles are not always assigned.
			return string.Empty;
		}
		/// <inheritdoc/>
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
			// An empty moniker string is rejected with the same exception as null.
			if (string.IsNullOrEmpty(monikerString))
			{
				throw new ArgumentNullException("monikerString");
			}
			if (store == null)
			{
				throw new ArgumentNullException("store");
			}

			MonikerKey key = null;

			// A fully qualified moniker is used as-is, which is what lets a reference point into
			// another model file.
			if (SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				// handle fully qual name
				key = new MonikerKey(monikerString, ActivitiesReferencesSubproActivityBase.DomainClassId, domainClassId, store);
			}
			else
			{
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer((sourceElement.GetDomainClass()).Id);
				string monikerQualifier = serializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// A relative moniker is resolved against the qualifier of the element that holds
				// the reference. Qualifier "Model" and moniker "Sub1" give the key "Model/Sub1".
				// This must stay the inverse of the shortening in SerializeReference.
				key = new MonikerKey(string.Format(CultureInfo.CurrentCulture, "{0}/{1}", monikerQualifier, monikerString), ActivitiesReferencesSubproActivityBase.DomainClassId, domainClassId, store);
			}

			return new Moniker(key, store);
		}

		/// <inheritdoc/>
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

			// Get the directory
			DomainXmlSerializerDirectory directory = serializationContext.Directory;
			DomainClassXmlSerializer serializer = directory.GetSerializer((targetElement.GetDomainClass()).Id);
			string monikerString = serializer.CalculateQualifiedName(serializationContext.Directory, targetElement);
			// The target's own serializer supplies both the full name and its qualifier, so the
			// prefix removed by Substring is known to match.
			string monikerQualifier = serializer.GetMonikerQualifier(serializationContext.Directory, targetElement);

			// Is the source in the same partition, the root might be in the same file but any subpart might not be
			if (!string.IsNullOrEmpty(monikerQualifier))
			{
				DomainClassXmlSerializer linkedElementsSerializer = serializationContext.Directory.GetSerializer((sourceElement.GetDomainClass()).Id);
				string container = linkedElementsSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);

				// Shortening only happens when source and target share a qualifier, i.e. the same
				// container. Otherwise the full name is written so it can be resolved from
				// elsewhere.
				if (string.Compare(monikerQualifier, container, StringComparison.CurrentCulture) == 0)
				{
					// Same namespace, serialize shortened moniker form
					string shortenedMoniker = monikerString.Substring(monikerQualifier.Length + 1);
					if (!SimpleMonikerResolver.IsFullyQualified(shortenedMoniker))
					{
						monikerString = shortenedMoniker;
					}
				}
			}
			return monikerString;
		}
		#endregion QualifiedNameMethods

		#region SerializerPropertyMethods

		/// <inheritdoc/>
		public override bool SerializesId { get { return false; } }
		/// <inheritdoc/>
		public override bool UsesFullForm { get { return true; } }

		#endregion SerializerPropertyMethods
	}
	#endregion ActivitiesReferencesSubproActivitySerializerBase
	#region ActivitiesReferencesSubproActivitySerializer
	/// <summary>
	/// Serializer for ActivitiesReferencesSubproActivity.
	/// </summary>
	public class ActivitiesReferencesSubproActivitySerializer : ActivitiesReferencesSubproActivitySerializerBase
	{
		#region Constructors

		/// <summary>
		/// Creates an ActivitiesReferencesSubproActivity serializer.
		/// </summary>
		public ActivitiesReferencesSubproActivitySerializer()
			: base()
		{
		}

		#endregion Constructors
	}
	#endregion ActivitiesReferencesSubproActivitySerializer
}
