#pragma warning disable 1591

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Serializer AutoGen::ActivitiesReferencesTargetActivitiesSerializer for DomainRelationship ActivitiesReferencesTargetActivities.
	/// </summary>
	public class ActivitiesReferencesTargetActivitiesSerializer : global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer
	{
		/// <summary>
		/// Lookup of Xml element name to derived DomainClass.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;

		/// <summary>
		/// Lookup of moniker element name to derived DomainClass.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		#region Constructor
		/// <summary>
		/// ActivitiesReferencesTargetActivitiesSerializer Constructor.
		/// </summary>
		public ActivitiesReferencesTargetActivitiesSerializer()
			:
			base()
		{

		}
		#endregion // Constructor

		#region DomainXmlSerializer methods
		/// <summary>
		/// Return the name of the Xml element when this Element is stored.
		/// </summary>
		public override string XmlTagName { [global::System.Diagnostics.DebuggerStepThrough] get { return @"activitiesReferencesTargetActivities"; } }
		
		/// <summary>
		/// Return the name of the moniker element when this Element is represented in other elements
		/// that refer to it.
		/// </summary>
		public override string MonikerTagName { [global::System.Diagnostics.DebuggerStepThrough] get { return string.Empty; } }
		
		/// <summary>
		/// Return the name of the moniker attribute when this Element moniker is represent as an
		/// attribute.
		/// </summary>
		public override string MonikerAttributeName { [global::System.Diagnostics.DebuggerStepThrough] get { return string.Empty; } }
		
		/// <summary>
		/// Read the properties and role targets of this instance of DomainRelationship ActivitiesReferencesTargetActivities from its
		/// persisted state.
		/// </summary>
		/// <param name="serializationContext">Serialization context to use for reading.</param>
		/// <param name="element">Element that need to read portion of the state from its persisted Xml state.</param>
		/// <param name="reader">Xml reader to access the Xml state of the element.</param>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			#region Standard read code
			// All three arguments are required; null fails at once instead of partway through
			// reading.
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			if (element == null) throw new global::System.ArgumentNullException("element");
			if (reader == null) throw new global::System.ArgumentNullException("reader");

			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// Role and child reading happen only if the attributes were read without failure.
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					// The target role must come first among the children; only after it is
					// consumed does the loop below handle the rest.
					this.ReadTargetRolePlayer(serializationContext, element, reader);
					// Stops at the first failure, at end of input, or at a non-element node such
					// as the closing tag.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						this.ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
						{
							// ReadElements reads nothing for this relationship, so any element
							// still here is reported as unexpected and skipped. This keeps the
							// loop advancing instead of stopping at the same node.
							TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// An empty element cannot hold the target role element, so the link is
					// reported as dangling.
					TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ActivitiesReferencesTargetActivities");
				}
			}
			// Runs on every path, including failure and the empty-element case, so the reader ends
			// past this whole link element and the caller continues at the next sibling.
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
			#endregion // Standard read code
		}

		/// <summary>
		/// Read the Target role player of the relationship instance from its persisted state.
		/// </summary>
		/// <param name="serializationContext">Serialization context to use for reading.</param>
		/// <param name="element">Element that need to read portion of the state from its persisted Xml state.</param>
		/// <param name="reader">Xml reader to access the Xml state of the element.</param>
		protected virtual void ReadTargetRolePlayer(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			#region Standard read code
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			if (element == null) throw new global::System.ArgumentNullException("element");
			if (reader == null) throw new global::System.ArgumentNullException("reader");
			
			// Read in the Target role
			global::Microsoft.VisualStudio.Modeling.Moniker target = null;
			// Uses the serializer for ActivitiesBase so that a moniker for any activity type
			// derived from it can be recognised.
			global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedTargetSerializer = serializationContext.Directory.GetSerializer(ActivitiesBase.DomainClassId);
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				// The moniker is built relative to the source role player, so the source must
				// already be set on the link before the target is read.
				target = derivedTargetSerializer.TryCreateMonikerInstance(serializationContext, reader, ((ActivitiesReferencesTargetActivities)element).SourceActivities,ActivitiesReferencesTargetActivities.DomainClassId, element.Partition);
				if (target != null)
				{
					// The target is set by moniker, not by element; it is resolved later against
					// the model, so a target that does not exist shows up only at resolution.
					global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayerMoniker(element as global::Microsoft.VisualStudio.Modeling.ElementLink, ActivitiesReferencesTargetActivities.TargetActivitiesDomainRoleId, target);
					// Moves past the moniker element that was just consumed; the break takes only
					// the first matching child as the target.
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					break;
				}
				// Children before the target that are not a recognised moniker are reported and
				// skipped one at a time until a match is found.
				TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
			}

			// Still null if no child matched, if there were no element children, or if a failure
			// stopped the loop early.
			if (target == null)
			{
				TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ActivitiesReferencesTargetActivities");
			}
			#endregion // Standard read code
		}

		/// <summary>
		/// Read the properties of this instance of DomainRelationship ActivitiesReferencesTargetActivities from its persisted state
		/// embedded in Xml attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context to use for reading.</param>
		/// <param name="element">Element that need to read portion of the state from its persisted Xml state.</param>
		/// <param name="reader">Xml reader to access the Xml state of the element.</param>
		protected virtual void ReadPropertiesFromAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			#region Standard read code
			// The element is expected to be this relationship; the property setters below rely on
			// that.
			Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities instanceOfDomainRelationship = element as Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities;

			{ // Begin processing of property Description
				
					
				// Each property is read only while the context has not failed, so after one
				// failure the remaining attributes are not read.
				if (!serializationContext.Result.Failed)
				{
					// A missing attribute returns null and is skipped silently, with no message.
					string stringvalue = reader.GetAttribute(@"description");
					if (stringvalue != null)
					{
						string value;
						// The attribute text is unescaped before conversion. A value that cannot
						// be converted is logged and skipped, and the property keeps its current
						// value.
						if (global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<string>(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(stringvalue), out value))
						{
							instanceOfDomainRelationship.Description = value;
						}
						else
						{
							// Value not valid for this property. Log error and skip.
							TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "description", typeof(string), stringvalue);
						}
					}
				} // if (!serializationContext.Result.Failed)
					
					
			} // End processing of property Description
			
			{ // Begin processing of property IdSttPetri
				
					
				if (!serializationContext.Result.Failed)
				{
					string stringvalue = reader.GetAttribute(@"idSttPetri");
					if (stringvalue != null)
					{
						int value;
						// Text that is not a whole number or does not fit in an int fails here and
						// is logged as ignored instead of being assigned.
						if (global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<int>(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(stringvalue), out value))
						{
							instanceOfDomainRelationship.IdSttPetri = value;
						}
						else
						{
							// Value not valid for this property. Log error and skip.
							TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSttPetri", typeof(int), stringvalue);
						}
					}
				} // if (!serializationContext.Result.Failed)
					
					
			} // End processing of property IdSttPetri
			
			{ // Begin processing of property IdSubProPetri
				
					
				if (!serializationContext.Result.Failed)
				{
					string stringvalue = reader.GetAttribute(@"idSubProPetri");
					if (stringvalue != null)
					{
						int value;
						// Same handling as idSttPetri: only a valid int is stored; anything else
						// is logged and the property is left as it was.
						if (global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<int>(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(stringvalue), out value))
						{
							instanceOfDomainRelationship.IdSubProPetri = value;
						}
						else
						{
							// Value not valid for this property. Log error and skip.
							TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSubProPetri", typeof(int), stringvalue);
						}
					}
				} // if (!serializationContext.Result.Failed)
					
					
			} // End processing of property IdSubProPetri
			#endregion // Standard read code
		}
		
		/// <summary>
		/// Read the child nodes of this instance of DomainRelationship ActivitiesReferencesTargetActivities from its persisted state.
		/// </summary>
		/// <param name="serializationContext">Serialization context to use for reading.</param>
		/// <param name="element">Element that need to read portion of the state from its persisted Xml state.</param>
		/// <param name="reader">Xml reader to access the Xml state of the element.</param>
		protected virtual void ReadElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
		}
		
		/// <summary>
		/// Try to directly create the class mapped to this DomainClass by scanning the current Xml element.
		/// </summary>
		/// <param name="serializationContext">Serialization context to use for reading.</param>
		/// <param name="reader">Xml reader to access the Xml state of the element.</param>
		/// <param name="partition">Partition onto which the element to continue reading is to be placed.</param>
		/// <returns>
		/// Returns the element corresponding to the reader if that element correspond to this DomainClass else returns null.
		/// </returns>
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			if (reader == null) throw new global::System.ArgumentNullException("reader");
			if (partition == null) throw new global::System.ArgumentNullException("partition");

			// Passing false allows an element whose tag is exactly this relationship's tag, as
			// well as tags of derived relationships.
			return this.InternalTryCreateInstance(serializationContext, reader, partition, false /* derived types only */);
		}
		
		/// <summary>
		/// Try to create a DomainRelationship mapped to this DomainRelationship or one of its derived DomainClasses by scanning the current Xml element.
		/// </summary>
		/// <param name="serializationContext">Serialization context to use for reading.</param>
		/// <param name="reader">Xml reader to access the Xml state of the element.</param>
		/// <param name="partition">Partition onto which the link is to be placed (if a link was found).</param>
		/// <returns>Returns the created DomainRelationship or null if no DomainRelationship exists.</returns>
		public override global::Microsoft.VisualStudio.Modeling.ElementLink TryCreateDerivedInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			if (reader == null) throw new global::System.ArgumentNullException("reader");
			if (partition == null) throw new global::System.ArgumentNullException("partition");

			// Passing true skips the exact-tag check, so only tags of derived relationships create
			// a link.
			return this.InternalTryCreateInstance(serializationContext, reader, partition, true /* derived types only */) as global::Microsoft.VisualStudio.Modeling.ElementLink;
		}
		
		/// <summary>
		/// Try to directly create the class mapped to this DomainClass by scanning the current Xml element.
		/// </summary>
		/// <param name="derivedTypesOnly">
		/// If true the current element cannot be this exact class but only a derived class.
		/// For a DomainRelationship the partition will be null when this property is true.
		/// </param>
		/// <param name="serializationContext">Serialization context to use for reading.</param>
		/// <param name="reader">Xml reader to access the Xml state of the element.</param>
		/// <param name="partition">Partition onto which the element/link is to be placed.</param>
		/// <returns>
		/// Returns the element/link corresponding to the reader if that element correspond to this DomainClass else returns null.
		/// </returns>
		private global::Microsoft.VisualStudio.Modeling.ModelElement InternalTryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition, bool derivedTypesOnly)
		{
			global::Microsoft.VisualStudio.Modeling.ModelElement modelElement = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				// The comparison uses the current culture, matching the comparer of the lookup
				// table below.
				if (!derivedTypesOnly && string.Compare(elementName,
				 this.XmlTagName,
					global::System.StringComparison.CurrentCulture) == 0)
				{
					// The element is exactly the Xml tag of this relationship.
					modelElement = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built lazily on first use from this partition's directory and
					// then reused by this serializer instance.
					if (this.derivedClasses == null)
					{
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass;
					// Only tags registered for concrete derived relationships are found here; an
					// unknown tag returns null and nothing is created.
					if (this.derivedClasses.TryGetValue(elementName, out derivedClass) && derivedClass != null)
					{
						// The element corresponds to a derived DomainClass.
						ActivitiesReferencesTargetActivitiesSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ActivitiesReferencesTargetActivitiesSerializer;
						// The derived serializer creates the instance so that the link has the
						// derived class, not this one.
						modelElement = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return modelElement;
		}
		
		/// <summary>
		/// Create an instance of the DomainClass mapped to this DomainClass.
		/// </summary>
		/// <param name="serializationContext">Serialization context to use for reading.</param>
		/// <param name="reader">Xml reader to access the Xml state of the element.</param>
		/// <param name="partition">Partition onto which the element is to be placed.</param>
		/// <returns>
		/// Returns the element corresponding to this DomainClass.
		/// </returns>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Both role players start as placeholders; Read fills the target from its moniker
			// afterwards, so the link is incomplete until then.
			return new global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities(partition,
				global::Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(ActivitiesReferencesTargetActivities.SourceActivitiesDomainRoleId),
				global::Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(ActivitiesReferencesTargetActivities.TargetActivitiesDomainRoleId)
			);
		}
		
		/// <summary>
		/// Construct the dictionary of Xml element name to DomainClass based on the
		/// full set of derived classes for the current partition's domain data directory.
		/// </summary>
		/// <param name="serializationContext">Serialization context to use for reading.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory for the partition being read into.</param>
		private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Uses a current-culture comparer so that lookups agree with the tag comparison in
			// InternalTryCreateInstance.
			this.derivedClasses = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ActivitiesReferencesTargetActivities.DomainClassId);
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> domainClassDescendants = domainClass.AllDescendants;
			if (domainClassDescendants != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo descendant in domainClassDescendants)
				{
					System.Type descendantType = descendant.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be created
					// from a tag.
					if (!descendantType.IsAbstract)
					{
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(descendant.Id);
						if (derivedClassSerializer != null)
						{
							string derivedClassName = derivedClassSerializer.XmlTagName;
							// Descendants without a tag name cannot be matched and are left out.
							if (!string.IsNullOrEmpty(derivedClassName))
							{
								// Add throws if two descendants share a tag name, so tag names
								// must be unique among concrete derived relationships.
								this.derivedClasses.Add(derivedClassName, descendant);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Try to create a moniker mapped to this DomainRelationship or one of its derived DomainRelationships by scanning the current Xml element.
		/// </summary>
		/// <param name="serializationContext">Serialization context to use for reading.</param>
		/// <param name="reader">Xml reader to access the Xml state of the element.</param>
		/// <param name="sourceRolePlayer">Source role player that is to be used when constructing this relationship.</param>
		/// <param name="relDomainClassId">DomainClassId associated with the relationship.</param>
		/// <param name="partition">Partition in which this moniker will be resolved.</param>
		/// <returns>Returns the created moniker or null if no moniker exists.</returns>
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			if (reader == null) throw new global::System.ArgumentNullException("reader");
			if (sourceRolePlayer == null) throw new global::System.ArgumentNullException("sourceRolePlayer");
			if (partition == null) throw new global::System.ArgumentNullException("partition");

			global::Microsoft.VisualStudio.Modeling.Moniker monikerToReturn = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				// MonikerTagName is empty and an element's local name never is, so this branch
				// never matches here; lookup always falls through to the derived table.
				if (string.Compare(elementName,
				 this.MonikerTagName,
					global::System.StringComparison.CurrentCulture) == 0)
				{
					// The element is exactly the moniker tag of this relationship.
					monikerToReturn = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Built lazily on first use, like the element table.
					if (this.derivedClassMonikers == null)
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass;
					if (this.derivedClassMonikers.TryGetValue(elementName, out derivedClass) && derivedClass != null)
					{
						// The element corresponds to a derived DomainClass.
						ActivitiesReferencesTargetActivitiesSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ActivitiesReferencesTargetActivitiesSerializer;
						// The derived serializer builds the moniker, so the result follows that
						// class's moniker rules.
						monikerToReturn = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return monikerToReturn;
		}
		
		/// <summary>
		/// Create an instance of the Moniker mapped to this DomainRelationship.
		/// </summary>
		/// <param name="serializationContext">Serialization context to use for reading.</param>
		/// <param name="reader">Xml reader to access the Xml state of the element.</param>
		/// <param name="sourceRolePlayer">Source role player that is to be used when constructing this relationship.</param>
		/// <param name="relDomainClassId">DomainClassId associated with the relationship.</param>
		/// <param name="partition">Partition in which this moniker will be resolved.</param>
		/// <returns>
		/// Returns the moniker corresponding to this DomainRelationship.
		/// </returns>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// This is a link. Links don't have an instancelookup by id moniker. Link monikers are always directional.
			throw new global::System.NotSupportedException(); // There are no instances of links.
		}
		
		/// <summary>
		/// Construct the dictionary of Xml element name to Moniker based on the
		/// full set of derived classes for the current partition's domain data directory.
		/// </summary>
		/// <param name="serializationContext">Serialization context to use for reading.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory for the partition being read into.</param>
		private void ConstructDerivedClassMonikersLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ActivitiesReferencesTargetActivities.DomainClassId);
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> domainClassDescendants = domainClass.AllDescendants;
			if (domainClassDescendants != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo descendant in domainClassDescendants)
				{
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (derivedClassSerializer != null)
					{
						// Unlike the element table, abstract descendants are not filtered out
						// here; only an empty moniker tag excludes an entry.
						string derivedClassName = derivedClassSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedClassName))
						{
							// As with the element table, duplicate moniker tags make Add throw.
							this.derivedClassMonikers.Add(derivedClassName, descendant);
						}
					}
				}
			}
		}

		/// <summary>
		/// Links of this relationship cannot be referenced by moniker; reports that to the serialization context.
		/// </summary>
		/// <param name="serializationContext">Serialization context to use for writing.</param>
		/// <param name="element">ModelElement for which we need to write a moniker.</param>
		/// <param name="writer">Xml writer to write the state to.</param>
		/// <param name="sourceRolePlayer">Source role player that is to be used when constructing this relationship.</param>
		/// <param name="relSerializer">DomainRelationshipXmlSerializer for the linkMoniker.</param>
		public override void WriteMoniker(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			// Links of this relationship have no moniker form; the problem is reported to the
			// context and nothing is written.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, @"ActivitiesReferencesTargetActivities");
		}
		
		/// <summary>
		/// Write the instance state of the link.
		/// </summary>
		/// <param name="serializationContext">Serialization context to use for writing.</param>
		/// <param name="element">ModelElement to write out.</param>
		/// <param name="writer">Xml writer to write the state to.</param>
		/// <param name="rootElementSettings">Optional settings for writing the root Xml element (if any).</param>
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			#region Standard write code
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			if (element == null) throw new global::System.ArgumentNullException("element");
			if (writer == null) throw new global::System.ArgumentNullException("writer");

			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// A schema namespace is used only when the root settings supply a non-empty one;
				// otherwise the element is written without a namespace.
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
			    writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			
			// Attributes must be written before any child element, so properties go out before the
			// target moniker.
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities instanceOfDomainRelationship = element as Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities;

			// The target is written as a child moniker, which is what ReadTargetRolePlayer expects
			// as the first child.
			global::Microsoft.VisualStudio.Modeling.ModelElement targetRolePlayer = instanceOfDomainRelationship.TargetActivities;

			// Write out the Target role
			global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializerForTarget = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
			// The target's own serializer writes the moniker, relative to the source role player
			// and this relationship serializer.
			serializerForTarget.WriteMoniker(serializationContext, targetRolePlayer, writer, instanceOfDomainRelationship.SourceActivities, this);
			
			// Write out elements.
			if (!serializationContext.Result.Failed)
			{
				// Skipped after a failure so that no further content follows a failed moniker
				// write.
				this.WriteElements(serializationContext, element, writer);
			}
			// Closes the element on every path, including after a failure, so the XML stays well
			// formed.
			writer.WriteEndElement();
			#endregion // Standard write code
		}
		
		/// <summary>
		/// Writes properties on DomainRelationship ActivitiesReferencesTargetActivities to its persisted state.
		/// </summary>
		/// <param name="serializationContext">Serialization context to use for writing.</param>
		/// <param name="element">DomainRelationship ActivitiesReferencesTargetActivities for which state is to be written.</param>
		/// <param name="writer">Xml writer to write the state to.</param>
		protected virtual void WritePropertiesAsAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
			#region Standard write code
			// The element is expected to be this relationship; the property reads below rely on
			// that.
			Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities instanceOfDomainRelationship = element as Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities;
			{ // Begin processing of property Description
				
				{		// Start WriteValueToAttribute for property Description
					
					// Write the property only if it does not have a default value.
					if (!serializationContext.Result.Failed)
					{
						string stringValue = instanceOfDomainRelationship.Description;
						if ((null != stringValue))
						{
							// A null or empty description writes no attribute at all. On reading,
							// the missing attribute leaves Description as the new link has it.
							if (stringValue.Length != 0) // not (IsNullOrEmpty)
							{
								writer.WriteAttributeString(@"description", stringValue);
							}
						}
					}
					
				}		// End WriteValueToAttribute for property Description
				
			} // End processing of property Description
					
			{ // Begin processing of property IdSttPetri
				
				if (!serializationContext.Result.Failed)
				{		// Start WriteValueToAttribute for property IdSttPetri
					
					// Write the property only if it does not have a default value.

					int valueToWrite = instanceOfDomainRelationship.IdSttPetri;
					// Converting the value can mark the context as failed; the check below then
					// keeps a partial value from being written.
					string stringValue = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<int>(serializationContext, valueToWrite);
					if (!serializationContext.Result.Failed)
					{
						// The value is compared as text against "0", so a value of 0 is left out
						// unless the context asks for default values. For example, 0 writes
						// nothing and 7 writes idSttPetri="7". Reading skips an absent attribute,
						// so the property keeps the value the newly created link starts with.
						if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(stringValue, @"0") != 0)
						{
							writer.WriteAttributeString(@"idSttPetri", stringValue);
						}
					}
					
				}		// End WriteValueToAttribute for property IdSttPetri
				
			} // End processing of property IdSttPetri
			
			{ // Begin processing of property IdSubProPetri
				
				if (!serializationContext.Result.Failed)
				{		// Start WriteValueToAttribute for property IdSubProPetri
					
					// Write the property only if it does not have a default value.

					int valueToWrite = instanceOfDomainRelationship.IdSubProPetri;
					string stringValue = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<int>(serializationContext, valueToWrite);
					if (!serializationContext.Result.Failed)
					{
						// Same rule as idSttPetri: 0 is omitted unless default values are
						// requested, and any other value is written as its string form.
						if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(stringValue, @"0") != 0)
						{
							writer.WriteAttributeString(@"idSubProPetri", stringValue);
						}
					}
					
				}		// End WriteValueToAttribute for property IdSubProPetri
				
			} // End processing of property IdSubProPetri
			#endregion // Standard write code
		}

		/// <summary>
		/// Writes child nodes of a DomainRelationship ActivitiesReferencesTargetActivities to its persisted state.
		/// </summary>
		/// <param name="serializationContext">Serialization context to use for writing.</param>
		/// <param name="element">DomainRelationship ActivitiesReferencesTargetActivities for which elements are to be written.</param>
		/// <param name="writer">Xml writer to write the elements to.</param>
		protected virtual void WriteElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
		}
		
		/// <summary>
		/// Calculate a fully qualified name for the element (which would make it's moniker) using the directory
		/// and return that string.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory to use for obtaining serializers.</param>
		/// <param name="element">ModelElement to calculate the qualified name for.</param>
		/// <returns>Fully qualified named of the element (which would make it's moniker).</returns>
		public override string CalculateQualifiedName(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null) throw new global::System.ArgumentNullException("directory");
			if (element == null) throw new global::System.ArgumentNullException("element");

			// The element is expected to be this relationship so that its source role can be read.
			Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities instanceOfDomainRelationship = element as Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities;
			global::Microsoft.VisualStudio.Modeling.ModelElement rolePlayer;

			// The link has no name of its own; its qualified name is that of its source role
			// player.
			rolePlayer = instanceOfDomainRelationship.SourceActivities;
			if (rolePlayer != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializerForRolePlayer = directory.GetSerializer(rolePlayer.GetDomainClass().Id);
				return serializerForRolePlayer.CalculateQualifiedName(directory, rolePlayer);
			}
						// With no source role player there is nothing to qualify, so the name is
						// empty.
						return string.Empty;
		}
		
		/// <summary>
		/// Calculate the qualifier that would get used while serializing the element. This method only calculates the qualifier and doesn't
		/// check if that qualification is already defined or not.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory to use for obtaining serializers.</param>
		/// <param name="element">ModelElement to calculate the qualifier for.</param>
		/// <returns>qualifier</returns>
		public override string GetMonikerQualifier(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null) throw new global::System.ArgumentNullException("directory");
			if (element == null) throw new global::System.ArgumentNullException("element");

			Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities instanceOfDomainRelationship = element as Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities;
			global::Microsoft.VisualStudio.Modeling.ModelElement rolePlayer;

			// The qualifier is likewise taken from the source role player, and it is empty when
			// there is none.
			rolePlayer = instanceOfDomainRelationship.SourceActivities;
			if (rolePlayer != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializerForRolePlayer = directory.GetSerializer(rolePlayer.GetDomainClass().Id);
				return serializerForRolePlayer.GetMonikerQualifier(directory, rolePlayer);
			}
						return string.Empty;
		}
		
		/// <summary>
		/// Create a moniker with the serialization qualifiers for the given reference path which is mapped to targetClassId for
		/// a sourceElement. The reference path may be fully qualified. In this case, no monikerization is needed.
		/// If the monikerString is a single element (reference path) then it is monikerized based on the serialization qualifiers
		/// for the element.
		/// </summary>
		/// <param name="serializationContext">Serialization context to use for reading.</param>
		/// <param name="sourceElement">Source element to use to calculate the qualifier for the moniker.</param>
		/// <param name="domainClassId">DomainClassId whose moniker needs to be generated.</param>
		/// <param name="monikerString">Reference path which denotes the class mapped to domainClassId.</param>
		/// <param name="store">The store in which the model opened to load sourceElement resides</param>
		/// <returns>A constructed moniker for the reference path.</returns>
		public override global::Microsoft.VisualStudio.Modeling.Moniker MonikerizeReference(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext,
			global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement,
			global::System.Guid domainClassId,
			string monikerString,
			global::Microsoft.VisualStudio.Modeling.Store store
		)
		{
			#region Standard monikerize code
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			if (sourceElement == null) throw new global::System.ArgumentNullException("sourceElement");
			// An empty reference string also raises ArgumentNullException, not only a null one.
			if (string.IsNullOrEmpty(monikerString)) throw new global::System.ArgumentNullException("monikerString");
			if (store == null) throw new global::System.ArgumentNullException("store");

			global::Microsoft.VisualStudio.Modeling.MonikerKey monikerKey = null;
			// A reference that is already fully qualified is used unchanged, without prepending
			// any qualifier.
			if (global::Microsoft.VisualStudio.Modeling.SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				monikerKey = new global::Microsoft.VisualStudio.Modeling.MonikerKey(monikerString, ActivitiesReferencesTargetActivities.DomainClassId, domainClassId, store);
			}
			else
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializerForSourceElement = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string qualifier = serializerForSourceElement.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// A plain reference is prefixed with the source element's qualifier and a "/". For
				// example, qualifier "Q" and reference "X" give the key "Q/X", which is the same
				// shape SerializeReference strips off when source and target share a qualifier.
				monikerKey = new global::Microsoft.VisualStudio.Modeling.MonikerKey(string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "{0}/{1}", qualifier, monikerString), ActivitiesReferencesTargetActivities.DomainClassId, domainClassId, store);
			}

			return new global::Microsoft.VisualStudio.Modeling.Moniker(monikerKey, store);
			#endregion // Standard monikerize code
		}

		/// <summary>
		/// Convert a targetElement (which is an actual reference) to its string representation based on the serialization qualifiers (if any).
		/// </summary>
		/// <param name="serializationContext">Serialization context to use for reading.</param>
		/// <param name="sourceElement">Source element to use to calculate the qualifier for the moniker.</param>
		/// <param name="targetElement">Element reference to serialize.</param>
		/// <returns>A string which represents the reference</returns>
		public override string SerializeReference(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext,
			global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement,
			global::Microsoft.VisualStudio.Modeling.ModelElement targetElement
		)
		{
			#region Standard serialization reference code
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			if (sourceElement == null) throw new global::System.ArgumentNullException("sourceElement");
			if (targetElement == null) throw new global::System.ArgumentNullException("targetElement");

			// Calculate the fully qualified name of the target
			global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializerForTargetElement = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			// Both the full name and the qualifier come from the target's own serializer.
			string fullyQualifiedName = serializerForTargetElement.CalculateQualifiedName(serializationContext.Directory, targetElement);

			// Calculate the target's qualifier
			string qualifierTarget = serializerForTargetElement.GetMonikerQualifier(serializationContext.Directory, targetElement);

			// Calculate the source's qualifier
			if (!string.IsNullOrEmpty(qualifierTarget))
			{
				// The source's qualifier is looked up through its own class serializer, not
				// through this one.
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializerForSourceElement = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string qualifierSource = serializerForSourceElement.GetMonikerQualifier(serializationContext.Directory, sourceElement);

				// if target qualifier is same as source we can relsove target based on local schema qualifier
				if (string.Compare(qualifierTarget, qualifierSource, global::System.StringComparison.CurrentCulture) == 0)
				{
					// Drops the shared qualifier and the separator after it. For example, if the
					// qualifier is "Q" and the full name is "Q/A/B", the relative name is "A/B",
					// because "Q" is 1 character and skipping 1 + 1 characters passes the "/".
					string relativeName = fullyQualifiedName.Substring(qualifierTarget.Length+1);
					// The shortened name is used only if it no longer reads as fully qualified;
					// otherwise the full name is kept so that reading it back resolves the same
					// way.
					if (!global::Microsoft.VisualStudio.Modeling.SimpleMonikerResolver.IsFullyQualified(relativeName))
					{
						fullyQualifiedName = relativeName;
					}
				}
			}

			return fullyQualifiedName;
			#endregion // Standard serialization reference code
		}
		
		/// <summary>
		/// Effects change-tracking and Xml serialization/deserialization.
		/// When this property is true, the serializer will emit/read the role player name as an Xml attribute on the relationship.
		/// When this property is false, the serializer will emit/read the role player as an Xml child element of the relationship.
		/// </summary>
		public override bool SerializesId { get { return false; } }
		
		/// <summary>
		/// Returns true if the XmlSerializer uses the fully qualified name for this element or if the XmlSerializer
		/// uses containment to nest this element within another.
		/// </summary>
		public override bool UsesFullForm { get { return true; } }
		#endregion
	}
}
#pragma warning restore 1591
