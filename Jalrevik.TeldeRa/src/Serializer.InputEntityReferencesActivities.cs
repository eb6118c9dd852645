#pragma warning disable 1591

namespace Jalrevik.TeldeRa
{
	// Serializer class for relationship InputEntityReferencesActivities (referenceRelationship)
	/// <summary>
	/// Unfortunately, due to the inheritance nature of DomainClass serializers, we are forced to implement
	/// all methods, rather than just the abstract one. This is because someone, like UML's "Class", may have
	/// lot's of derived classes (ClassAssociation, Operation, View, Package), but elsewhere there may be a need
	/// to write out a "Class" element without using the prefix of the "Class" (But rather "Operation", for example).
	/// This decision will keep flexibility, but likely in the future can be redesigned to simplify the amount 
	/// of code in the classes which inherit from the base serializers above.
	/// </summary>
	public abstract class InputEntityReferencesActivitiesSerializerBase : Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer
	{
		/// <summary>
		/// Tables that map tagNames to a DomainClassInfo for quick lookup during deserialization.
		/// This is initialized on first use.
		/// Note that even though the DomainClassInfo object stored in this table is shared 
		/// between the different partitions and stores, the DomainClassInfo itself is initialized using the 
		/// store's DomainDataDirectory. Therefore, it is imperative to use a separate instance
		/// of this table on a per store basis.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		/// <summary>
		/// Tables that map qualifiedName to a monikerized DomainClassInfo for quick lookup during deserialization.
		/// This is initialized on first use.
		/// Note that even though the DomainClassInfo object stored in this table is shared 
		/// between the different partitions and stores, the DomainClassInfo itself is initialized using the 
		/// store's DomainDataDirectory. Therefore, it is imperative to use a separate instance
		/// of this table on a per store basis.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		/// <summary>
		/// Constructor
		/// </summary>
		protected InputEntityReferencesActivitiesSerializerBase() : base()
		{
		}
		#region Base Overrides
		/// <summary>
		/// Returns the Xml tag name for a given ModelElement
		/// </summary>
		/// <value>returns 'inputEntityReferencesActivities'</value>
		public override string XmlTagName 
		{ 
			[global::System.Diagnostics.DebuggerStepThrough] 
			get 
			{
				return "inputEntityReferencesActivities";
			} 
		}
		// some relationship serializers need to serialize some part as element. For example, To serialize MetaAttributesOwner.MetaAttributes, serializer needs to serialize
		// the target side role player as MetaAttribute element, hence needs to define moniker tag. 
		// You can define these properties to return different moniker tags. They are used in the template function TryCreateMonikeredTargetInstance
		/// <summary>
		/// Returns the Xml tag name of an element playing part of source role player.
		/// </summary>
		/// <value>returns ''</value>
		public override string MonikerTagName 
		{ 
			[global::System.Diagnostics.DebuggerStepThrough] 
			get 
			{
				return string.Empty;
			}
		}
		// You can define these properties to return different moniker attribute names. They are used in the template function TryCreateMonikeredTargetInstance
		/// <summary>
		/// Returns the name of an Xml attribute of an element playing part of source role player.
		/// </summary>
		/// <value>returns ''</value>
		public override string MonikerAttributeName
		{ 
			[global::System.Diagnostics.DebuggerStepThrough] 
			get 
			{
				return string.Empty;
			} 
		}
		/// <summary>
		///  This method initializes custom properties of the model element based on what was in the 'reader'. 
		/// </summary>
		/// <exception cref="System.ArgumentNullException">if 'serializationContext', 'element' or 'reader' paramter is null</exception>
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// Child elements are read only if attribute parsing left the context unfailed. The
			// final Skip below still runs either way.
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					// Read in the source role players if an element exists
					// These role players will only be set if the target role player hasn't been created yet.
					Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					// The first child must be the activities moniker. Any unexpected elements
					// before it are consumed inside ReadTargetRolePlayer, so the loop below only
					// sees what follows the moniker.
					ReadTargetRolePlayer(serializationContext, element, reader);

					// Loop until the link is fully read, the context has failed, or the reader
					// moves off an element. Each pass offers the element to ReadElements, which is
					// empty here, so every remaining child is reported as unexpected and skipped.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
						{
							// check if it is of any subelement
							TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// An empty element carries no activities moniker, so the link has no target
					// role player and is reported as dangling instead of being left
					// half-initialised.
					TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "InputEntityReferencesActivities");
				}
			}
			// This always runs, including after a failure or an empty element. It moves the reader
			// past the end of this link's element so the caller resumes at the next sibling.
			// Removing it would leave the reader inside the link.
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}
		/// <summary>
		/// Performs the appropriate initialization for role players when instantiating from a reader
		/// </summary>
		/// <exception cref="System.ArgumentNullException">if 'element', 'reader' or 'serializationContext' parameter is null</exception>
		protected virtual void ReadTargetRolePlayer(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			// NOTE: We can get by without calling Skip at the end of each of the if blocks because we are at least one level up from the extension elements that we should be skipping
			Microsoft.VisualStudio.Modeling.Moniker moniker = null;
			Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer childMonikerSerializer = serializationContext.Directory.GetSerializer(ActivitiesBase.DomainClassId);
			// at this point we know we have a child XML element - check if it's an Activities moniker
			while (!serializationContext.Result.Failed && (!reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element))
			{
				// The moniker is resolved relative to the link's InputEntity, so the input entity
				// role must already be assigned when this runs. It returns null when the current
				// element is not a moniker the activities serializer recognises.
				moniker = childMonikerSerializer.TryCreateMonikerInstance(serializationContext, reader, ((InputEntityReferencesActivities)element).InputEntity, InputEntityReferencesActivities.DomainClassId, element.Partition);
				if (moniker != null)
				{
					// This sets only a moniker for the activities role; the actual element is
					// bound later when monikers are resolved. It is not bound here.
					Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayerMoniker((Microsoft.VisualStudio.Modeling.ElementLink) element, InputEntityReferencesActivities.ActivitiesDomainRoleId, moniker);
					Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					// Only the first recognised moniker is taken. Any further children are left
					// for the loop in Read, which reports them as unexpected.
					break;
				}
				else
				{
					// Non-moniker elements before the moniker are reported and skipped one at a
					// time until a moniker is found or the elements run out.
					TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				}
			}
			// The moniker is still null if no child element yielded one, for example when every
			// child was unexpected or the context failed first.
			if (moniker == null)
			{
				TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "InputEntityReferencesActivities");
			}
		}
		/// <summary>
		///  This method will initialize properties of the model element based on what is in the 'reader'.
		/// </summary>
		/// <exception cref="System.ArgumentNullException">if any parameter is null</exception>
		protected virtual void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			// The cast with "as" yields null for an element of another type, and the property
			// assignments below would then throw. Callers are expected to pass an
			// InputEntityReferencesActivities.
			InputEntityReferencesActivities instanceOfInputEntityReferencesActivities = element as InputEntityReferencesActivities;
			if (!serializationContext.Result.Failed)
			{
				// A missing attribute leaves the property at its current value. A present but
				// unparsable value is reported as ignored and also leaves the property unchanged,
				// so reading continues.
				string valueString = reader.GetAttribute("description");
				if (valueString != null)
				{
					string value;
					// The raw attribute text is unescaped before parsing. The original escaped
					// text is what gets reported if parsing fails.
					if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<string>(Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(valueString), out value))
					{
						instanceOfInputEntityReferencesActivities.Description = value;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "description", typeof(string), valueString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// A missing idSttPetri attribute keeps the property as it is. Write omits this
				// attribute when its text is "0", so a missing attribute normally stands for zero.
				string valueString = reader.GetAttribute("idSttPetri");
				if (valueString != null)
				{
					int value;
					if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<int>(Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(valueString), out value))
					{
						instanceOfInputEntityReferencesActivities.IdSttPetri = value;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSttPetri", typeof(int), valueString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// Write always emits idSubProPetri, so a missing attribute here means the file was
				// produced some other way. The property then keeps its current value.
				string valueString = reader.GetAttribute("idSubProPetri");
				if (valueString != null)
				{
					int value;
					if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<int>(Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(valueString), out value))
					{
						instanceOfInputEntityReferencesActivities.IdSubProPetri = value;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSubProPetri", typeof(int), valueString);
					}
				}
			}
		}
		/// <summary>
		///  This method initializes child model elements (such as flowchart Step within Flowchart, etc.) based on what is in the 'reader'. 
		/// </summary>
		/// <exception cref="System.ArgumentNullException">if any parameter is null</exception>
		protected virtual void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
		}
		/// <summary>
		/// This function determines if this serializer is responsible for deserializing
		/// the element at the current read position, and if so, deserializes the element
		/// by constructing a ModelElement of the correct type and setting all its custom
		/// properties and relationships by calling Read on itself. It returns the deserialized
		/// ModelElement if successful.
		/// If this serializer is not applicable for the current read position it will return null
		/// </summary>
		/// <exception cref="System.ArgumentNullException">if 'serializationContext', 'reader' or 'partition' paramter is null</exception>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			if (partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}
			return this.InternalTryCreateInstance(serializationContext, reader, partition, false);
		}
		/// <summary>
		/// Tries to create an instance of a ModelElement type derived from the one handled by
		/// the current serializer.  For example, if xmlns:s="..."item(?namespace=...)
		/// and the xml element is &lt;s:MyDerivedElement&gt; will cause the serializer
		/// for the base to call this method to try to create an instance of MyDerivedElement,
		/// and if successful to call the Read method on the serializer for MyDerivedElement.
		/// If the ModelElement could not be created or the element isn't compatible with this serializer
		/// then return null.
		/// </summary>
		public override Microsoft.VisualStudio.Modeling.ElementLink TryCreateDerivedInstance
		(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, 
		global::System.Xml.XmlReader reader, 
		Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			if (partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}
			return this.InternalTryCreateInstance(serializationContext, reader, partition, true) as Microsoft.VisualStudio.Modeling.ElementLink;
		}
		private Microsoft.VisualStudio.Modeling.ModelElement InternalTryCreateInstance
		(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, 
		global::System.Xml.XmlReader reader, 
		Microsoft.VisualStudio.Modeling.Partition partition, 
		bool derivedTypesOnly)
		{
			Microsoft.VisualStudio.Modeling.ModelElement modelElement = null;
			if (!serializationContext.Result.Failed)
			{
				if (!reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
				{
					string localName = reader.LocalName;

					// Check our direct tagName first
					// For CreateDerivedInstance we should never call this, because there should never be a
					// derived instance for this type. But can't put an assert here because it would then break when a user customizes
					// this class and then uses the overriden class as a base class. In this case this file takes back over.
					if (!derivedTypesOnly && global::System.String.Compare(localName, this.XmlTagName, global::System.StringComparison.CurrentCulture) == 0)
					{
						modelElement = this.CreateInstance(serializationContext, reader, partition);
					}
					else
					{
						// Search for derived classes
						if (derivedClasses == null)
						{
							ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
						}
						Microsoft.VisualStudio.Modeling.DomainClassInfo targetDomainClassInfo = null;
						// A tag that matches neither this serializer nor any derived class leaves
						// modelElement null, which tells the caller this serializer does not
						// handle the element.
						if (derivedClasses.TryGetValue(localName, out targetDomainClassInfo))
						{
							if (targetDomainClassInfo != null)
							{
								// The "as" cast gives null if the registered serializer is not
								// derived from this base, and the next line would then throw.
								InputEntityReferencesActivitiesSerializerBase targetDomainClassSerializer = serializationContext.Directory.GetSerializer(targetDomainClassInfo.Id) as InputEntityReferencesActivitiesSerializerBase;
								modelElement = targetDomainClassSerializer.CreateInstance(serializationContext, reader, partition);
							}
						}
					}
				}
			}
			return modelElement;
		}
		/// <summary>
		/// Construct a ModelElement instance of type InputEntityReferencesActivities
		/// </summary>
		/// <exception cref="System.ArgumentNullException">if 'serializationContext', 'reader' or 'partition' parameter is null</exception>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// This relationship may not be written out. We need to create the instance using role assignments that we get from walking the object hierarchy.
			return new InputEntityReferencesActivities(partition, new Microsoft.VisualStudio.Modeling.RoleAssignment[] { Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(InputEntityReferencesActivities.InputEntityDomainRoleId),
				Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(InputEntityReferencesActivities.ActivitiesDomainRoleId) });
		}
		/// <summary>
		/// Initialialize the derivedClasses table
		/// </summary>
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Keys are compared with the current culture, matching the comparison in
			// InternalTryCreateInstance.
			derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo myDomainClass = domainDataDirectory.GetDomainClass(InputEntityReferencesActivities.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassList = myDomainClass.AllDescendants;
			if (derivedClassList != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in derivedClassList)
				{
					global::System.Type derivedClassType = derivedClass.ImplementationClass;
					// Abstract classes are skipped because no instance of them can be created from
					// a tag.
					if (!derivedClassType.IsAbstract)
					{
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (derivedClassSerializer != null)
						{
							string derivedXmlTag = derivedClassSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(derivedXmlTag))
							{
								// Dictionary.Add throws if two concrete descendants use the same
								// tag name, so derived tags must be unique.
								derivedClasses.Add(derivedXmlTag, derivedClass);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// This function determines if this serializer is responsible for deserializing
		/// the moniker element at the current read position and if so it deserializes the moniker
		/// by constructing a Moniker of correct type and setting all its custom
		/// properties and relationships by calling Read on itself. It returns the deserialized Moniker if successful.
		/// If this serializer is not applicable for the current read position it will return null
		/// </summary>
		/// <exception cref="System.ArgumentNullException">if 'serializationContext', 'reader', 'sourceRolePlayer' or 'partition' is null</exception>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance
		(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, 
		global::System.Xml.XmlReader reader, 
		Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, 
		global::System.Guid relDomainClassId, 
		Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			if (sourceRolePlayer == null)
			{
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}
			if (partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}
			Microsoft.VisualStudio.Modeling.Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// MonikerTagName is empty here, so this branch matches only an empty local name.
				// In practice lookup falls through to derived classes.
				if (global::System.String.Compare(localName, this.MonikerTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Does the XmlTag match any of our derived classes
					if (derivedClassMonikers == null)
					{
						// This table is keyed by each descendant's MonikerTagName. Unlike the
						// derivedClasses table, it does not filter out abstract classes.
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Microsoft.VisualStudio.Modeling.DomainClassInfo targetDomainClassInfo = null;
					if (derivedClassMonikers.TryGetValue(localName, out targetDomainClassInfo))
					{
						if (targetDomainClassInfo != null)
						{
							// The "as" cast gives null if the registered serializer is not derived
							// from this base, and the call below would then throw.
							InputEntityReferencesActivitiesSerializerBase targetDomainClassSerializer = serializationContext.Directory.GetSerializer(targetDomainClassInfo.Id) as InputEntityReferencesActivitiesSerializerBase;
							moniker = targetDomainClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
					}
				}
			}
			return moniker;
		}
		/// <summary>
		/// Construct a Moniker instance of type InputEntityReferencesActivities
		/// </summary>
		/// <exception cref="System.ArgumentNullException">if 'serializationContext', 'reader', 'sourceRolePlayer' or 'partition' is null</exception>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// This relationship should never need to be monikerized.
			throw new global::System.NotSupportedException();
		}
		/// <summary>
		/// Initialialize the derivedClassMonikers table
		/// </summary>
		/// <exception cref="System.ArgumentNullException">if 'serializationContext' or 'domainDataDirectory' is null</exception>
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo myDomainClass = domainDataDirectory.GetDomainClass(InputEntityReferencesActivities.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassList = myDomainClass.AllDescendants;
			if (derivedClassList != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in derivedClassList)
				{
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (derivedClassSerializer != null)
					{
						string derivedMonikerTag = derivedClassSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedMonikerTag))
						{
							// Dictionary.Add throws if two descendants share a moniker tag name.
							derivedClassMonikers.Add(derivedMonikerTag, derivedClass);
						}
					}
				}
			}
		}
		/// <summary>
		///  This method serializes references to instances of the domain class ModelElement as Monikers using Monikerize extension method
		/// Arguments:
		/// serializationContext: Use this to add errors and warnings.
		/// element:           The instance to be serialized
		/// writer:            The xml writer to write out the Xml representation
		/// sourceRolePlayer:     The source role player of the serializing relationship
		/// relSerializer:     This relationship serializer.
		/// </summary>
		/// <exception cref="System.ArgumentNullException">if any parameter is null</exception>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			// If anyone wants to support monikerizing this relationship they need to write this code.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "InputEntityReferencesActivities");
		}
		/// <summary>
		///  This method serializes properties and relationship-owned model element (e.g. for Diagram, ShapeElements serialized as child element) into the 'writer'
		/// Arguments:
		/// directory       : DomainXmlSerializerDirectory to get the serializer for the custom element types
		/// element:           The instance to be serialized
		/// writer:            The xml writer to write out the Xml representation
		/// rootElementSettings:  Namespace qualifications should be applied to these settings.
		/// </summary>
		/// <exception cref="System.ArgumentNullException">if any parameter but 'rootElementSettings' is null</exception>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new global::System.ArgumentNullException("writer");
			}
			// The namespace is written only when settings are given and carry a non-empty target
			// namespace. Otherwise the element is written without one.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			// dslVersion is written with all four version components, for example 1.0.0.0.
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			// Attributes must be written before the moniker child element, because an XmlWriter
			// cannot add attributes once element content has started.
			WritePropertiesAsAttributes(serializationContext, element, writer);
			// This assumes the element is an InputEntityReferencesActivities with an Activities
			// role player. If either is null, the lines below throw.
			InputEntityReferencesActivities instanceOfInputEntityReferencesActivities = element as InputEntityReferencesActivities;
			Microsoft.VisualStudio.Modeling.ModelElement ActivitiesRolePlayer = instanceOfInputEntityReferencesActivities.Activities;
			Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer ActivitiesMonikerSerializer = serializationContext.Directory.GetSerializer(ActivitiesRolePlayer.GetDomainClass().Id);
			// The activities serializer writes the moniker, with InputEntity passed as the source
			// so the reference can be written relative to it.
			ActivitiesMonikerSerializer.WriteMoniker(serializationContext, ActivitiesRolePlayer, writer, instanceOfInputEntityReferencesActivities.InputEntity, this);
			if (!serializationContext.Result.Failed)
			{
				// Write out the target role players if an element exists
				// These role players will be written only if the target role player isn't serialized as an external element
				WriteElements(serializationContext, element, writer);
			}
			// The end element is always written, even after a failure, so the XML stays
			// well-formed.
			writer.WriteEndElement();
		}
		/// <summary>
		///  This method serializes properties into attributes of the XML element. Derived classes should override this method and call base class first. Properties owned by base
		///  class then should be defined under an optional XML element named by the base class underneath the sub-class element.
		/// Arguments:
		/// directory       : DomainXmlSerializerDirectory to get the serializer for the custom element types
		/// element:           The instance to be serialized
		/// writer:            The xml writer to write out the Xml representation
		/// </summary>
		/// <exception cref="System.ArgumentNullException">if any parameter is null</exception>
		protected virtual void WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
			InputEntityReferencesActivities instanceOfInputEntityReferencesActivities = element as InputEntityReferencesActivities;

			// write attribute Description=string
			if (!serializationContext.Result.Failed)
			{
				string valueToWrite = instanceOfInputEntityReferencesActivities.Description;
				// A null or empty description is not written. On reading, a missing attribute
				// leaves the property unchanged, so an empty string does not round-trip as an
				// explicit value.
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(valueToWrite))
				{
					writer.WriteAttributeString("description", valueToWrite);
				}
			}

			// write attribute IdSttPetri=int
			if (!serializationContext.Result.Failed)
			{
				int valueToWrite = instanceOfInputEntityReferencesActivities.IdSttPetri;
				string valueString = Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<int>(serializationContext, valueToWrite);
				if (!serializationContext.Result.Failed)
				{
					// Zero is left out unless the context asks for default values to be written.
					// For example, IdSttPetri = 0 writes nothing, while 5 writes idSttPetri="5".
					if(serializationContext.WriteOptionalPropertiesWithDefaultValue || !string.Equals(valueString, "0", global::System.StringComparison.Ordinal))
					{
						writer.WriteAttributeString("idSttPetri", valueString);
					}
				}
			}

			// write attribute IdSubProPetri=int
			if (!serializationContext.Result.Failed)
			{
				int valueToWrite = instanceOfInputEntityReferencesActivities.IdSubProPetri;
				string valueString = Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<int>(serializationContext, valueToWrite);
				if (!serializationContext.Result.Failed)
				{
					// Unlike idSttPetri, this attribute is written even when its value is 0.
					writer.WriteAttributeString("idSubProPetri", valueString);
				}
			}
		}
		/// <summary>
		///  This method serializes child-elements. Derived classes should override this method and call base class first. This is the first place to look at when you want to
		/// customize the serialization format of a sub-class
		/// 
		/// Arguments:
		/// directory       : DomainXmlSerializerDirectory to get the serializer for the custom element types
		/// element:           The instance to be serialized
		/// writer:            The xml writer to write out the Xml representation
		/// </summary>
		/// <exception cref="System.ArgumentNullException">if any parameter is null</exception>
		protected virtual void WriteElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
		}
		#endregion /* Base Overrides */
		/// <summary>
		///      Calculate the qualified name for Xml serialization
		/// </summary>
		/// <exception cref="System.ArgumentNullException">if any parameter is null</exception>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			InputEntityReferencesActivities instanceOfInputEntityReferencesActivities = element as InputEntityReferencesActivities;
			// The qualified name of the link is the name of its InputEntity role player. A link
			// without one has an empty name.
			Microsoft.VisualStudio.Modeling.ModelElement TargetRolePlayer = instanceOfInputEntityReferencesActivities.InputEntity;
			if (TargetRolePlayer != null)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer TargetRolePlayerSerializer = directory.GetSerializer(TargetRolePlayer.GetDomainClass().Id);
				return TargetRolePlayerSerializer.CalculateQualifiedName(directory, TargetRolePlayer);
			}
			else
			{
				return string.Empty;
			}
		}
		/// <summary>
		///      GetMonikerQualifier returns qualifier to use for any monikerized elements under source role player
		/// </summary>
		/// <exception cref="System.ArgumentNullException">if any parameter is null</exception>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			InputEntityReferencesActivities instanceOfInputEntityReferencesActivities = element as InputEntityReferencesActivities;
			// The qualifier is taken from the InputEntity role player and is empty when there is
			// none.
			Microsoft.VisualStudio.Modeling.ModelElement TargetRolePlayer = instanceOfInputEntityReferencesActivities.InputEntity;
			if (TargetRolePlayer != null)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer TargetRolePlayerSerializer = directory.GetSerializer(TargetRolePlayer.GetDomainClass().Id);
				return TargetRolePlayerSerializer.GetMonikerQualifier(directory, TargetRolePlayer);
			}
			else
			{
				return string.Empty;
			}
		}
		/// <summary>
		///      MonikerizeReference takes the string described by monikerString, interprets it and constructs a corresponding Moniker.
		///      In the simple case, the Moniker constructed results from simply passing the 'monikerString'
		///      as is to the ctor of the Moniker after appropriately escaping any invalid xml characters.
		/// 
		///      In the simple case, MonikerizeReference constructs a string of form  monikerString:domainClassId:qualifyingDomainRelationshipId
		///      and escapes any invalid xml characters and passes the resultant string to the ctor of the Moniker.
		/// 
		///      A overriding class may construct this moniker string differently. For example, this class might record the type of the object
		///      whose qualified name is recorded by 'monikerString' and store it in the moniker. Registered Moniker Resolvers should be able
		///      to retrieve this object from the moniker and use it.
		/// Arguments:
		/// serializationContext: Use this to add errors and warnings.
		/// directory - DomainXmlSerializerDirectory to locate other serializers, with data if needed post-resolution
		/// monikerString - this string describes to the overriding class how construct the Moniker.
		/// store - The store in which the moniker is to be created
		/// returns a Moniker
		/// </summary>
		/// <exception cref="System.ArgumentNullException">if 'monikerString' or 'store' parameter is null.</exception>
		public override Microsoft.VisualStudio.Modeling.Moniker MonikerizeReference
		(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, 
		Microsoft.VisualStudio.Modeling.ModelElement sourceElement, 
		global::System.Guid domainClassId, 
		string monikerString, 
		Microsoft.VisualStudio.Modeling.Store store)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (sourceElement == null)
			{
				throw new global::System.ArgumentNullException("sourceElement");
			}
			// A null or empty monikerString is rejected with ArgumentNullException, even though an
			// empty string is not null.
			if (string.IsNullOrEmpty(monikerString))
			{
				throw new global::System.ArgumentNullException("monikerString");
			}
			if (store == null)
			{
				throw new global::System.ArgumentNullException("store");
			}
			Microsoft.VisualStudio.Modeling.MonikerKey monikerKey = null;
			// A fully qualified string is used as it is. Otherwise it is prefixed with the
			// source's qualifier, for example qualifier "Q" and string "A" become "Q/A".
			if (Microsoft.VisualStudio.Modeling.SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				// The existing behavior does not record the specific element domain class as the target domain class.
				// Instead it uses the role domain class, which is consumed by ResolveReferenceImplementation to set the referenced element
				monikerKey = new Microsoft.VisualStudio.Modeling.MonikerKey(monikerString, InputEntityReferencesActivities.DomainClassId, domainClassId, store);
			}
			else
			{
				// Get the source element moniker so that we can pass the full qualified name down
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string sourceMonikerQualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				monikerKey = new Microsoft.VisualStudio.Modeling.MonikerKey(string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "{0}/{1}", sourceMonikerQualifier, monikerString), InputEntityReferencesActivities.DomainClassId, domainClassId, store);
			}

			return new Microsoft.VisualStudio.Modeling.Moniker(monikerKey, store);

		}

		/// <exception cref="System.ArgumentNullException">if 'sourceElement' or 'targetElement' or 'serializationContext' parameter is null.</exception>
		public override string SerializeReference(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement sourceElement, Microsoft.VisualStudio.Modeling.ModelElement targetElement)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (sourceElement == null)
			{
				throw new global::System.ArgumentNullException("sourceElement");
			}
			if (targetElement == null)
			{
				throw new global::System.ArgumentNullException("targetElement");
			}

			Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			string targetQualifiedName = targetSerializer.CalculateQualifiedName(serializationContext.Directory, targetElement);
			string targetMonikerQualifier = targetSerializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			// The name is shortened only when the target has a qualifier equal to the source's,
			// compared by current culture.
			if (!string.IsNullOrEmpty(targetMonikerQualifier))
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string sourceMonikerQualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				if (global::System.String.Compare(targetMonikerQualifier, sourceMonikerQualifier, global::System.StringComparison.CurrentCulture) == 0)
				{
					// This strips the qualifier and the separator after it. For example, qualifier
					// "Q" and name "Q/A" give "A".
					string unqualifiedName = targetQualifiedName.Substring(targetMonikerQualifier.Length + 1);
					// The shortened form is used only if it no longer looks fully qualified.
					// Otherwise the full name is kept so the reference stays unambiguous.
					if (!Microsoft.VisualStudio.Modeling.SimpleMonikerResolver.IsFullyQualified(unqualifiedName))
					{
						targetQualifiedName = unqualifiedName;
					}
				}
			}
			return targetQualifiedName;
		}

		/// <summary>
		/// serializesId property
		/// </summary>
		public override bool SerializesId
		{
			get
			{
				// No id attribute is written for this link, so it is identified only by its place
				// and its role players.
				return false;
			}
		}
		/// <summary>
		/// usesFullForm property
		/// </summary>
		public override bool UsesFullForm
		{
			get
			{
				// Links are written in full form, as an element wrapping the role-player moniker,
				// which matches what Read expects.
				return true;
			}
		}
	}

	
	// Serializer class for relationship InputEntityReferencesActivitiesSerializer in file
	/// <summary>
	///  The serializer for relationship InputEntityReferencesActivities (serializer class: InputEntityReferencesActivitiesSerializer)
	/// </summary>
	/// <summary>
	/// The public serializer class for Xml serializer / deserializer
	/// </summary>
	public class InputEntityReferencesActivitiesSerializer : InputEntityReferencesActivitiesSerializerBase
	{
		/// <summary>
		/// constructor
		/// </summary>
		public InputEntityReferencesActivitiesSerializer() : base()
		{
		}
	}
	
}
#pragma warning restore 1591
