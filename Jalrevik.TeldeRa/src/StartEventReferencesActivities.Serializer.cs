using System;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Xml;
using System.Collections.Generic;


#pragma warning disable 1591
#pragma warning disable 1587

namespace Jalrevik.TeldeRa
{
	#region StartEventReferencesActivitiesSerializerBase

	/// <summary>
	/// Serializer base class for the StartEventReferencesActivities element
	/// </summary>
	public abstract class StartEventReferencesActivitiesSerializerBase : Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer
	{
		/// <summary>
		/// Lookup table containing one entry for each instantiable derived domain class. Key is serialized element tag name, value is corresponding domain class info.
		/// The table is constructed on first access; if the serialization context contains a custom domain data directory this serializer will see those custom derived classes;
		/// otherwise it will see only the derived classes in the current DSL extension.
		/// </summary>
		private Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		/// <summary>
		/// Lookup table containing one entry for each instantiable derived domain class. Key is serialized moniker tag name, value is corresponding domain class info.
		/// The table is constructed on first access; if the serialization context contains a custom domain data directory this serializer will see those custom derived classes;
		/// otherwise it will see only the derived classes in the current DSL extension.
		/// </summary>
		private Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Constructor
		/// </summary>
		protected StartEventReferencesActivitiesSerializerBase()
		{
		}

		#region XmlTagName
		/// <summary>
		/// Returns the tag name used for "StartEventReferencesActivities" Xml element
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "startEventReferencesActivities";
			}
		}
		#endregion
		#region MonikerTagName
		/// <summary>
		/// Returns the tag name used for "StartEventReferencesActivities" Xml element monikers
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}
		#endregion
		#region MonikerAttributeName
		/// <summary>
		/// Returns the name of the attribute which holds the Moniker for the "StartEventReferencesActivities" Xml element
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}
		#endregion
		
		#region Read
		/// <summary>
		/// Overridden; see DomainRelationshipXmlSerializer.
		/// </summary>
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, XmlReader reader)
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

			// Attributes must be read before moving to the children, because the reader can only
			// see attributes while it is positioned on the start tag.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				// A self-closing link element has no child that could name the target activity, so
				// it can only be reported as dangling.
				if (!reader.IsEmptyElement)
				{
					// Advance XmlReader to the first child node, skipping over all whitespace.
					Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

					// The target must be read first. Any later child elements are handed to
					// ReadElements, and whatever that leaves unread is treated as unexpected.
					ReadTargetRolePlayer(serializationContext, element, reader);
					// Each pass either reads through ReadElements or skips one unexpected element,
					// so the loop always advances and stops at the end tag, at end of file, or on
					// failure.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed)
						{
							// If execution reaches this point, we have encountered an unexpected node as a child of element;
							// so, ignore it and move on.  (PreserveXmlWhitespace influences only how we load this unknown node;
							// XmlWhitespace is always preserved when saving the file.)
							if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
							{
								TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
								Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
							}
						}
					}
				}
				else
				{
					TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "StartEventReferencesActivities");
				}
			}
			// Move to next node after </element>
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// This method looks for target role player whose element tag should look like:
		///    <domainClass>
		///		  <moniker Id="G1"/>
		/// </summary>
		protected virtual void ReadTargetRolePlayer(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, XmlReader reader)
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

			Microsoft.VisualStudio.Modeling.Moniker targetMoniker = null;
			Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer targetRolePlayerSerializer = serializationContext.Directory.GetSerializer(TeldeRa.ActivitiesBase.DomainClassId);

			// If our read position is at a valid XmlTag, then continue with parsing, else exit.                        
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Each child element is offered to the serializer of the activities class, with
				// the start event as the source. The first child that yields a moniker is taken as
				// the target, and any children before it are reported and skipped.
				targetMoniker = targetRolePlayerSerializer.TryCreateMonikerInstance(serializationContext, reader, (Microsoft.VisualStudio.Modeling.ModelElement)((StartEventReferencesActivities)element).StartEvent, StartEventReferencesActivitiesBase.DomainClassId, element.Partition);
				if (targetMoniker != null)  // if we have a target, set the RolePlayer property and break
				{
					// The target is stored as a moniker, not as an element, so it can be resolved
					// after the whole file is loaded, even when the activity appears later in the
					// document.
					Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayerMoniker(element as Microsoft.VisualStudio.Modeling.ElementLink, StartEventReferencesActivitiesBase.ActivitiesDomainRoleId, targetMoniker);

					// The moniker element is skipped only after its moniker has been built, so the
					// reader moves past the consumed tag before the caller reads more children.
					Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);

					break;
				}
				else // unexpected Xml element?  Log a warning and move on
				{
					TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				}
			}
			// A link with no readable target is reported as dangling. The caller continues reading
			// instead of stopping here.
			if (targetMoniker == null)
			{
				TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "StartEventReferencesActivities");
			}
		}

		/// <summary>
		/// This method reads property value from XmlAttribute
		/// </summary>
		protected virtual void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, XmlReader reader)
		{
			StartEventReferencesActivities instance = element as StartEventReferencesActivities;

			if (!serializationContext.Result.Failed)
			{
				string xmlPropertyValue = reader.GetAttribute(@"description");
				if (xmlPropertyValue != null)
				{
					string value;
					// A value that does not convert is only reported, and the property keeps its
					// current value.
					if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<string>(Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(xmlPropertyValue), out value)) 
					{
						instance.Description = value;
					}
					else  // ignored invalid value; optional Xml attribute
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"description", typeof(string), xmlPropertyValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string xmlPropertyValue = reader.GetAttribute(@"idSttPetri");
				if (xmlPropertyValue != null)
				{
					int value;
					// A value that is not a valid int, for example one out of Int32 range, is
					// reported and ignored instead of failing the load.
					if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<int>(Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(xmlPropertyValue), out value)) 
					{
						instance.IdSttPetri = value;
					}
					else  // ignored invalid value; optional Xml attribute
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"idSttPetri", typeof(int), xmlPropertyValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string xmlPropertyValue = reader.GetAttribute(@"idSubProPetri");
				if (xmlPropertyValue != null)
				{
					int value;
					if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<int>(Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(xmlPropertyValue), out value)) 
					{
						instance.IdSubProPetri = value;
					}
					else  // ignored invalid value; optional Xml attribute
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"idSubProPetri", typeof(int), xmlPropertyValue);
					}
				}
			}
		}

		/// <summary>
		/// This method reads elements within StartEventReferencesActivities element one by one.
		/// </summary>
		protected virtual void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, XmlReader reader)
		{
		}
		#endregion

		#region TryCreateInstance
		/// <summary>
		/// Overridden; see DomainRelationshipXmlSerializer.
		/// </summary>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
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
		#endregion
		#region TryCreateDerivedInstance
		/// <summary>
		/// Logic for finding or constructing a derived element of the correct type based on a serialized element tag name.
		/// This method is meant to be called by derived DomainRelationshipXmlSerializers.
		/// </summary>
		/// <param name="serializationContext">Serialization context for the current serialization operation. This context's Result may be added to or assigned a higher severity.</param>
		/// <param name="reader">XmlReader positioned at the element whose element type is to be determined.</param>
		/// <param name="partition">The document partition into which a new element will be placed.</param>
		/// <returns>An element of a type derived from the expected type of this serializer, or null if a suitable type could not be found.</returns>
		public override Microsoft.VisualStudio.Modeling.ElementLink TryCreateDerivedInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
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

			return InternalTryCreateInstance(serializationContext, reader, partition, true) as Microsoft.VisualStudio.Modeling.ElementLink;
		}
		#endregion
		#region InternalTryCreateInstance
		/// <summary>
		/// Worker method implementing logic for TryCreateInstance and TryCreateDerivedInstance.
		/// </summary>
		/// <param name="serializationContext">Serialization context for the current serialization operation. This context's Result may be added to or assigned a higher severity.</param>
		/// <param name="reader">XmlReader positioned at the element whose element type is to be determined.</param>
		/// <param name="partition">The document partition into which a new element will be placed.</param>
		/// <param name="derivedTypesOnly">Specifies whether to permit creation of instances of exactly the type expected by this serializer,
		/// or to require that instances must be of a type derived from the expected type.</param>
		/// <returns>An element of the expected type of this serializer or a derived type, or null if a suitable type could not be found.</returns>
		private Microsoft.VisualStudio.Modeling.ModelElement InternalTryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition, bool derivedTypesOnly)
		{
			Microsoft.VisualStudio.Modeling.ModelElement newElement = null;

			// Request creation of an element of the expected type only if expected type is instantiable or TryCreateDerivedInstance has been called.
			// If expected type is not instantiable and TryCreateInstance has been called, then we will fall through to the code below and
			// check for derived classes that this serializer could possibly create.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				// The exact tag creates this class directly. TryCreateDerivedInstance passes true
				// so that it never creates the base type, only subclasses found through the lookup
				// table.
				if (!derivedTypesOnly && String.Compare(tagName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					// Short-cut if we see our exact tag name. School us if we're wrong.
					newElement = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// First-time init of lookup table
					if (derivedClasses == null)
					{
						// The table is built once, from the directory of the first partition seen,
						// and is reused for every later call on this serializer instance.
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					// Is this an element for which we could be the serializer? Add this check because
					// we may come across tags that have been muddied by a previously ignored unknown element.
					Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo = null;
					// Tags that are not in the table leave the result as null, which tells the
					// caller that this serializer cannot read that element.
					if (derivedClasses.TryGetValue(tagName, out derivedClassInfo) && derivedClassInfo != null)
					{
						// note that soundness of this operation relies on XSD specifying that tag names in the document instance must specify the name of a derived
						// class, not the name the type that the parent tag contains. This is why we can't get a serializer from reader.GetAttribute("d4p1:type"), which returns a type name.
						StartEventReferencesActivitiesSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as StartEventReferencesActivitiesSerializerBase;
						newElement = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newElement;
		}

		/// <summary>
		/// Creates an instance of StartEventReferencesActivities.
		/// </summary>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Both role players start as placeholders. The start event is filled in by the caller,
			// and the activities end is filled in later from the moniker that ReadTargetRolePlayer
			// sets.
			return new StartEventReferencesActivities(partition, Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(StartEventReferencesActivitiesBase.StartEventDomainRoleId), Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(StartEventReferencesActivitiesBase.ActivitiesDomainRoleId));
		}
		#endregion
		#region ConstructDerivedClassesLookupTable
        /// <summary>
        /// Construct look-up table for derived domain classes. Key is serialized element tag name, value is domain class info.
        /// Only instantiable classes are included in this table.
        /// </summary>
        private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
        {
            // Keys are compared using current-culture rules, which matches how
            // InternalTryCreateInstance compares the exact tag.
            derivedClasses = new Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(StringComparer.CurrentCulture);

            Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(StartEventReferencesActivitiesBase.DomainClassId);
            System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDescendants = domainClassInfo.AllDescendants;
            if (allDescendants != null)
            {
                foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo in allDescendants)
                {
                    Type derivedType = derivedClassInfo.ImplementationClass;
                    // Abstract classes are left out because no instance of them can be created
                    // from a tag.
                    if (!derivedType.IsAbstract)
                    {
                        Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
                        if (derivedSerializer != null)
                        {
                            string tagName = derivedSerializer.XmlTagName;
                            // Classes whose serializer has no tag name are left out. Add throws on
                            // a duplicate tag name, so two concrete descendants must not share
                            // one.
                            if (!String.IsNullOrEmpty(tagName))
                            {
                                derivedClasses.Add(tagName, derivedClassInfo);
                            }
                        }
                    }
                }
            }
        }
		#endregion
		
		#region TryCreateMonikerInstance
		/// <summary>
		/// Overridden; see DomainRelationshipXmlSerializer.
		/// </summary>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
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

			Microsoft.VisualStudio.Modeling.Moniker newMoniker = null;
			// Request creation of element of only expected type; TryCreateMonikerInstance will not be called for derived types.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				if (String.Compare(tagName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					// Short-cut if we see our exact tag name. School us if we're wrong.
					newMoniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// First-time init of lookup table
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					// Is this an element for which we could be the serializer? Add this check because
					// we may come across tags that have been muddied by a previously ignored unknown element.
					Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo = null;
					if (derivedClassMonikers.TryGetValue(tagName, out derivedClassInfo) && derivedClassInfo != null)
					{
						// note that soundness of this operation relies on XSD specifying that tag names in the document instance must specify the name of a derived
						// class, not the name the type that the parent tag contains. This is why we can't get a serializer from reader.GetAttribute("d4p1:type"), which returns a type name.
						StartEventReferencesActivitiesSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as StartEventReferencesActivitiesSerializerBase;
						newMoniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return newMoniker;
		}

		/// <summary>
		/// Creates an instance of StartEventReferencesActivities.
		/// </summary>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// This relationship is never written as a moniker, because WriteMoniker only reports
			// that it cannot be, so no moniker of this type is built on reading.
			throw new NotSupportedException();
		}
		#endregion
		#region ConstructDerivedClassMonikersLookupTable
        /// <summary>
        /// Construct look-up table for derived domain classes. Key is serialized moniker tag name, value is domain class info.
        /// Only instantiable classes are included in this table.
        /// </summary>
        private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
        {
            derivedClassMonikers = new Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(StringComparer.CurrentCulture);

            Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(StartEventReferencesActivitiesBase.DomainClassId);
            System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDescendants = domainClassInfo.AllDescendants;
            if (allDescendants != null)
            {
				// Unlike the element table, abstract classes are not filtered here. Only the
				// moniker tag name decides whether a class is included.
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo in allDescendants)
				{
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (derivedSerializer != null)
					{
						string monikerTagName = derivedSerializer.MonikerTagName;
						if (!String.IsNullOrEmpty(monikerTagName))
						{
							derivedClassMonikers.Add(monikerTagName, derivedClassInfo);
						}
					}
				}
            }
        }
		#endregion
		
		#region WriteMoniker
		/// <summary>
		/// Signals to caller that StartEventReferencesActivities are never monikerized.
		/// </summary>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			// Nothing is written. The failure is recorded through the serialization context
			// instead.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "StartEventReferencesActivities");
		}
		#endregion
		#region Write
		
		/// <summary>
		/// Overridden; see DomainRelationshipXmlSerializer.
		/// </summary>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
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

			// The schema namespace is applied only when this link is written as the root of a
			// document.
			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			else
				writer.WriteStartElement(XmlTagName);
			// When writing the root element we also serialize DslVersion.
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			
			// Attributes must be written before any child content, because an XmlWriter cannot add
			// attributes once element content has started.
			WritePropertiesAsAttributes(serializationContext, element, writer);

			StartEventReferencesActivities instance = element as StartEventReferencesActivities;
			// Only the target end is written here, as a moniker in the element content. The start
			// event end is implied by where the link sits in the document.
			Microsoft.VisualStudio.Modeling.ModelElement targetElement = instance.Activities;
			Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			// write the the Moniker of the target roleplayer as element content
			targetSerializer.WriteMoniker(serializationContext, targetElement, writer, instance.StartEvent, this);

			// Further child elements are written only when nothing has failed, but the end tag is
			// always written so the XML stays well-formed.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);	
			}	
			writer.WriteEndElement();
		}

		/// <summary>
		/// This method writes properties of an element as Xml Attributes
		/// </summary>
		protected virtual void WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, XmlWriter writer)
		{
			StartEventReferencesActivities instance = element as StartEventReferencesActivities;

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instance.@Description;
				// An empty description is not written at all, so it reads back as an absent
				// attribute, and the property keeps its value from creation.
				if (!serializationContext.Result.Failed && !String.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("description", propertyValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				int propertyValue = instance.@IdSttPetri;
				string serializedValue = Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{	
					// A value that serializes to "0" is omitted unless defaults are requested.
					// When reading, an absent attribute leaves the property untouched.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(serializedValue, "0") != 0)
						writer.WriteAttributeString("idSttPetri", serializedValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				int propertyValue = instance.@IdSubProPetri;
				string serializedValue = Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{	
					// The same rule applies as for idSttPetri: "0" is written only when
					// WriteOptionalPropertiesWithDefaultValue is set.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(serializedValue, "0") != 0)
						writer.WriteAttributeString("idSubProPetri", serializedValue);
				}
			}
		}

		/// <summary>
		/// This method writes StartEventReferencesActivities element's elements
		/// </summary>
		protected virtual void WriteElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, XmlWriter writer)
		{
		}
		#endregion

		#region CalculateQualifiedName
		/// <summary>
		/// Overridden; see DomainRelationshipXmlSerializer.
		/// </summary>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			StartEventReferencesActivities instance = element as StartEventReferencesActivities;
			Microsoft.VisualStudio.Modeling.ModelElement targetRolePlayer = instance.StartEvent;
			// The name is taken from the start event end. A link without one gets an empty name.
			if(targetRolePlayer != null)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer targetSerializer = directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
				return targetSerializer.CalculateQualifiedName(directory, targetRolePlayer);
			}
			return string.Empty;
		}
		#endregion

		#region GetMonikerQualifier
		/// <summary>
		/// Overridden; see DomainRelationshipXmlSerializer.
		/// </summary>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			StartEventReferencesActivities instance = element as StartEventReferencesActivities;
			Microsoft.VisualStudio.Modeling.ModelElement targetRolePlayer = instance.StartEvent;
			// The qualifier also comes from the start event, so links share their source's scope.
			if(targetRolePlayer != null)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer targetSerializer = directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
				return targetSerializer.GetMonikerQualifier(directory, targetRolePlayer);
			}
			return string.Empty;
		}
		#endregion
		#region MonikerizeReference


		/// <summary>
		/// Overridden; see DomainRelationshipXmlSerializer.
		/// </summary>
		public override Microsoft.VisualStudio.Modeling.Moniker MonikerizeReference(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement sourceElement, Guid domainClassId, string monikerString, Microsoft.VisualStudio.Modeling.Store store)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (sourceElement == null)
			{
				throw new ArgumentNullException("sourceElement");
			}
			// An empty moniker string is rejected together with null, because there would be
			// nothing to resolve.
			if (string.IsNullOrEmpty(monikerString))
			{
				throw new ArgumentNullException("monikerString");
			}
			if (store == null)
			{
				throw new ArgumentNullException("store");
			}

			Microsoft.VisualStudio.Modeling.MonikerKey monikerKey = null;
			// A fully qualified string is used as given. Otherwise the source element's qualifier
			// is prefixed with a slash, which reverses the shortening done in SerializeReference.
			if (Microsoft.VisualStudio.Modeling.SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				monikerKey = new Microsoft.VisualStudio.Modeling.MonikerKey(monikerString, StartEventReferencesActivitiesBase.DomainClassId, domainClassId, store);
			}
			else
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string qualifier = serializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				monikerKey = new Microsoft.VisualStudio.Modeling.MonikerKey(string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}/{1}", qualifier, monikerString), StartEventReferencesActivitiesBase.DomainClassId, domainClassId, store);
			}
			return new Microsoft.VisualStudio.Modeling.Moniker(monikerKey, store);
		}
		#endregion
		#region SerializeReference


		/// <summary>
		/// Overridden; see DomainRelationshipXmlSerializer.
		/// </summary>
		public override string SerializeReference(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement sourceElement, Microsoft.VisualStudio.Modeling.ModelElement targetElement)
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

			Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			string targetQualifiedName = targetSerializer.CalculateQualifiedName(serializationContext.Directory, targetElement);
			// Compress reference, if appropriate
			string targetQualifier = targetSerializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			if (!String.IsNullOrEmpty(targetQualifier))
			{
				// Only compress if source and target are in the same qualifier scope
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string sourceQualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// Shortening is allowed only when source and target share a qualifier scope,
				// because on reading, MonikerizeReference puts the source's own qualifier back in
				// front.
				if (String.Compare(targetQualifier, sourceQualifier, StringComparison.CurrentCulture) == 0)
				{
					// Only compress if resulting compressed reference is not ambiguous
					string compressedName = targetQualifiedName.Substring(targetQualifier.Length + 1);
					// A shortened name that still looks fully qualified would be read back as a
					// full path, not relative to the qualifier, so the full name is kept in that
					// case.
					if (!Microsoft.VisualStudio.Modeling.SimpleMonikerResolver.IsFullyQualified(compressedName))
					{
						targetQualifiedName = compressedName;
					}
				}
			}
			return targetQualifiedName;
		}
		#endregion

		#region SerializesId
		/// <summary>
		/// Overridden; see DomainRelationshipXmlSerializer.
		/// </summary>
		public override bool SerializesId
		{
			get
			{
				// Links of this type do not write their own Id attribute.
				return false;
			}
		}
		#endregion
		#region UsesFullForm
		/// <summary>
		/// Overridden; see DomainRelationshipXmlSerializer.
		/// </summary>
		public override bool UsesFullForm
		{
			get
			{
				// Links are always written as a full element that holds the target moniker.
				return true;
			}
		}
		#endregion

	}
	#endregion

	#region StartEventReferencesActivitiesSerializer

	/// <summary>
	/// Serializer class for the StartEventReferencesActivities element
	/// </summary>
	public class StartEventReferencesActivitiesSerializer : StartEventReferencesActivitiesSerializerBase
	{
	}
	#endregion
}

#pragma warning restore 1591
#pragma warning restore 1587
