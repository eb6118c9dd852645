namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Serializer DomainClassXmlSerializer for DomainClass Subprocess
	/// </summary>
	public class SubprocessSerializer : SubprocessSerializerBase
	{
		/// <summary>
		/// SubprocessSerializer Constructor
		/// </summary>
		public SubprocessSerializer()
			: base()
		{
		}
	}

	/// <summary>
	/// Serializer DomainClassXmlSerializer for DomainClass InputEntity.
	/// </summary>
	public class InputEntitySerializer : global::Jalrevik.TeldeRa.DesignerBPMNElementSerializer
	{
		/// <summary>
		/// Table containing all direct derived classes.
		/// Key is tag name, value is domain class.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string,global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;

		/// <summary>
		/// Table containing all direct derived classes.
		/// Key is moniker tag name, value is domain class.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string,global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		
		/// <summary>
		/// InputEntitySerializer Constructor
		/// </summary>
		public InputEntitySerializer()
			: base()
		{
		}

		/// <summary>
		/// Name of the Xml tag when this element is serialized.
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get 
			{
				return "inputEntity";
			}
		}

		/// <summary>
		/// Name of the element in a moniker.
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get 
			{
				return "inputEntityMoniker";
			}
		}

		/// <summary>
		/// Name of the Xml attribute containing the qualifier, if any, of the moniker.
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get 
			{
				return "Id";
			}
		}

		/// <summary>
		/// Overridable method to actually read element.
		/// Calls base.Read implicitly. 
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element being serialized.</param>
		/// <param name="reader">XmlReader from where to read.</param>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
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
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// Read properties which are in tags.
			// Read elements.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// Step inside the element so the loop sees its children; the closing Skip below
				// then leaves the element whatever happened inside.
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
				while (!serializationContext.Result.Failed
					&& !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)	// Is there a child element to process?
				{
					// ReadElements consumes only the child tags it recognises and leaves the
					// reader on the first one it does not.
					this.ReadElements(serializationContext, element, reader);
					if (!serializationContext.Result.Failed && !reader.EOF
						&& reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						// A child element still sitting here was not consumed by ReadElements, so
						// it is reported as unexpected.
						global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						// Skipping the unrecognised element is what moves the reader forward;
						// without it the loop would read the same tag forever.
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);	//	Prevent Infinite loop
					}
				}
			}
			// Always runs, even after a failure or for an empty element, so the caller resumes at
			// the next sibling of this element.
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);	// move to the next tag, outside of the class
		}
		/// <summary>
		/// Read child element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element being serialized.</param>
		/// <param name="reader">XmlReader from where to read.</param>
		protected override void ReadElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			// The base class reads its own children first, so the activities link is only looked
			// for after them.
			base.ReadElements(serializationContext, element, reader);
			// Null if the element is not an InputEntity; ReadChildElements then receives null.
			global::Jalrevik.TeldeRa.InputEntity classInstance = element as global::Jalrevik.TeldeRa.InputEntity;
			// Read child elements.
			if (!serializationContext.Result.Failed && !reader.EOF
				&& reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				// Only one child tag is examined per call; the loop in Read calls back here until
				// no known tag is left.
				InputEntitySerializer.ReadChildElements(serializationContext, classInstance, reader);
			}
		}
		/// <summary>
		/// Read child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The top level element.</param>
		/// <param name="reader">XmlReader from where to read.</param>
		private static void ReadChildElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Jalrevik.TeldeRa.InputEntity element, global::System.Xml.XmlReader reader)
		{
			if (!serializationContext.Result.Failed
				&& !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)// Is there a child element to process?
			{
				// Tag names are compared case-sensitively with the current culture; any other tag
				// is left for the caller to flag.
				if (string.Compare(reader.LocalName, "activities", global::System.StringComparison.CurrentCulture) == 0)
				{
					// An empty activities tag creates no link; it is skipped so the reader moves
					// past it.
					if (reader.IsEmptyElement)
					{
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						return;
					}
					// Move onto the link element nested inside activities.
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);			
					InputEntitySerializer.ReadInputEntityReferencesActivitiesInstance(serializationContext, element, reader);
					// Leaves the activities wrapper, including any extra link elements inside it,
					// which are never read.
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				}
			}
		}
		/// <summary>
		/// Try and create and read child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The top level element.</param>
		/// <param name="reader">XmlReader from where to read.</param>
		private static void ReadInputEntityReferencesActivitiesInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Jalrevik.TeldeRa.InputEntity element, global::System.Xml.XmlReader reader)
		{
			// Consume the single <activities> element. Ignore multiple elements.
			if (global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Jalrevik.TeldeRa.InputEntityReferencesActivities>(element, global::Jalrevik.TeldeRa.InputEntityReferencesActivities.InputEntityDomainRoleId).Count > 0)
			{
				// The element already has a link, so a second activities block is discarded rather
				// than adding another link.
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				return;
			}
			// Tries each nested element in turn until one yields a link; unrecognised elements are
			// skipped.
			while (!serializationContext.Result.Failed
				&& !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)	// Is there a child element to process?
			{
				// Looked up inside the loop each time, although the result does not change.
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(global::Jalrevik.TeldeRa.InputEntityReferencesActivities.DomainClassId);
				// Non-null only when the tag is the full link form or a tag of a derived link
				// class.
				global::Jalrevik.TeldeRa.InputEntityReferencesActivities childInstance = serializer.TryCreateInstance(serializationContext, reader, element.Partition ) as global::Jalrevik.TeldeRa.InputEntityReferencesActivities;
				if (childInstance != null)
				{
					// Establish role InputEntityReferencesActivities.InputEntity <==> 
					//				InputEntityReferencesActivities.Activities
					// Create new instance of container class for this role in order to set role player.
					global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(childInstance, global::Jalrevik.TeldeRa.InputEntityReferencesActivities.InputEntityDomainRoleId, element);
					// Read the child element unto the role player
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer1 = serializationContext.Directory.GetSerializer(childInstance.GetDomainClass().Id);
					// The role player is set before the link's own content is read, so its reader
					// sees a connected link.
					serializer1.Read(serializationContext, childInstance, reader);
					// Only the first link is read; any following elements are left to the Skip in
					// ReadChildElements.
					break;
				}
				else
				{
					// TryCreateInstance failed because we didn't have an instance.
					// If we have a moniker, we have a buggy serialization.
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer1 = serializationContext.Directory.GetSerializer(global::Jalrevik.TeldeRa.Activities.DomainClassId);
					// A bare moniker where the full link form was expected is still accepted, but
					// it is reported below.
					global::Microsoft.VisualStudio.Modeling.Moniker moniker = serializer1.TryCreateMonikerInstance(serializationContext, reader, element, global::Jalrevik.TeldeRa.InputEntityReferencesActivities.DomainClassId, element.Partition) as global::Microsoft.VisualStudio.Modeling.Moniker;
					if (moniker != null)
					{
						// This is a warning; the link is still built from the moniker and resolved
						// later.
						global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(global::Jalrevik.TeldeRa.InputEntityReferencesActivities));
						// Creating the link with its role assignments attaches it to the
						// partition; the new object is not kept here.
						new global::Jalrevik.TeldeRa.InputEntityReferencesActivities(element.Partition,
							new global::Microsoft.VisualStudio.Modeling.RoleAssignment[]
							{
								new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Jalrevik.TeldeRa.InputEntityReferencesActivities.InputEntityDomainRoleId, element),
								new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Jalrevik.TeldeRa.InputEntityReferencesActivities.ActivitiesDomainRoleId, moniker)
							});
						// Moves past the moniker tag, which has no content to read.
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						break;
					}
					else
					{
						// Consume and ignore broken serialization
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			} //	while

		}
		/// <summary>
		/// Overridable method to actually try and create instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader from where to read.</param>
		/// <param name="partition">Partition in which the instance will be created.</param>
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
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
			// deal with polymorphism here.
			global::Microsoft.VisualStudio.Modeling.ModelElement element = null;
			// Returns null if reading has already failed, the input has ended or the reader is not
			// on a start tag.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)	// Is there a child element to process?
			{
				string localName = reader.LocalName;
				// Uses the exact tag name of this class; other names go through the derived-class
				// table below.
				if (string.Compare(localName, this.XmlTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// We didn't find the tag name, so we'll have to look through the derived
					// classes to find out whether one of those classes has this tag name instead.
					// In many cases we'll find the tag name here, but we may also encounter unknown tags
					// that will be flagged as such in the caller.
					if (this.derivedClasses == null)
					{
						// Built lazily on first use and then cached for this serializer instance.
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo subtypeInfo;
					// A tag found in neither place leaves element null, and the caller reports it.
					if (this.derivedClasses.TryGetValue(localName, out subtypeInfo) && subtypeInfo != null)
					{
						// Derived serializers are assumed to extend InputEntitySerializer;
						// anything else would make this cast yield null.
						Jalrevik.TeldeRa.InputEntitySerializer derivedSerializer = serializationContext.Directory.GetSerializer(subtypeInfo.Id) as Jalrevik.TeldeRa.InputEntitySerializer;
						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}
		/// <summary>
		/// Create an instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader from where to read.</param>
		/// <param name="partition">Partition in which the instance will be created.</param>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Null when the attribute is absent; an empty value is treated the same way.
			string idString = reader.GetAttribute("Id");
			try
			{
				System.Guid id;
				if (string.IsNullOrEmpty(idString))
				{
					// A missing Id gets a new random Guid so the element can still be created; a
					// message records the replacement.
					id = System.Guid.NewGuid();
					global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// Throws FormatException or OverflowException on text that is not a Guid;
					// these are caught below.
					id = new System.Guid(idString);
				}
				// The element is created with the Id read from the file, so links that point to it
				// by Id still resolve.
				return new global::Jalrevik.TeldeRa.InputEntity(
					partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment(global::Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, id));
			}
			catch (System.ArgumentNullException)
			{
				// Each failure is reported as an invalid Id value and falls through to return
				// null, so no element is created.
				global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idString);
			}
			catch (System.FormatException)
			{
				global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idString);
			}
			catch (System.OverflowException)
			{
				global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idString);
			}
			// Reached only after one of the catches above has reported the problem.
			return null;
		}
		/// <summary>
		/// Key is tag name for this domain class.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Keys compare with the current culture, matching the comparison used in
			// TryCreateInstance.
			this.derivedClasses = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassBase = domainDataDirectory.GetDomainClass(global::Jalrevik.TeldeRa.InputEntity.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> allDerivedClasses = domainClassBase.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass in allDerivedClasses)
				{
					System.Type implClass = domainClass.ImplementationClass;
					// Abstract classes are never written as elements, so their tags are not
					// registered.
					if (!implClass.IsAbstract)
					{
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id);
						if (derivedSerializer != null)
						{
							string tagName = derivedSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(tagName))
							{
								// Add throws if two derived serializers declare the same tag name.
								this.derivedClasses.Add(tagName, domainClass);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Overridable method to actually try and create instance of moniker
		/// for elements which don't know their target until all elements have been created.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader from where to read.</param>
		/// <param name="sourceRolePlayer">The element to which this element is related.</param>
		/// <param name="relDomainClassId">The domain class id from which the domain relation is derived.</param>
		/// <param name="partition">Partition in which the instance will be created .</param>
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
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
			// deal with polymorphism here.
			global::Microsoft.VisualStudio.Modeling.Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)	// Is there a child element to process?
			{
				string localName = reader.LocalName;
				// Moniker tags are matched separately from the element tags because they use their
				// own names.
				if (string.Compare(localName, this.MonikerTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// We didn't find the tag name, so we'll have to look through the derived
					// classes to find out whether one of those classes has this tag name instead.
					// In many cases we'll find the tag name here, but we may also encounter unknown tags that
					// will be flagged as such in the caller.
					if (this.derivedClassMonikers == null)
					{
						// Built lazily on first use and cached, as the element table is.
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo subtypeInfo;
					if (this.derivedClassMonikers.TryGetValue(localName, out subtypeInfo) && subtypeInfo != null)
					{
						Jalrevik.TeldeRa.InputEntitySerializer derivedSerializer = serializationContext.Directory.GetSerializer(subtypeInfo.Id) as Jalrevik.TeldeRa.InputEntitySerializer;
						moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}
		/// <summary>
		/// Create a moniker instance from the metaclasses set.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader from where to read.</param>
		/// <param name="sourceRolePlayer">The element to which this element is related.</param>
		/// <param name="relDomainClassId">The domain class id from which the domain relation is derived.</param>
		/// <param name="partition">Partition in which the instance will be created.</param>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Unescaped before parsing, since the writer may have escaped the attribute text.
			string monikerAttribute = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			// A missing or empty qualifier is reported and yields no moniker, so no link is made.
			if (string.IsNullOrEmpty(monikerAttribute))
			{
				global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			try
			{
				System.Guid resultGuid = new System.Guid( monikerAttribute );
				// Normalises to the hyphenated "D" form, so different spellings of one Guid give
				// the same key; for example an upper-case, braced Guid is stored as lower-case
				// hyphenated text.
				monikerAttribute = resultGuid.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
				// The key combines the Id with the relationship and target class, and is resolved
				// once all elements exist.
				global::Microsoft.VisualStudio.Modeling.Moniker moniker =
					new global::Microsoft.VisualStudio.Modeling.Moniker(
						new global::Microsoft.VisualStudio.Modeling.MonikerKey(monikerAttribute, relDomainClassId, global::Jalrevik.TeldeRa.InputEntity.DomainClassId, partition.Store), partition.Store);
				// Location, line and column are kept so that a moniker that cannot be resolved can
				// be reported against the right spot in the file.
				moniker.Location = serializationContext.Location;
				global::System.Xml.IXmlLineInfo lineInfo = reader as global::System.Xml.IXmlLineInfo;
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (System.FormatException)
			{
				// The raw text is reported as the invalid value, and the result is null so no link
				// is made.
				global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), monikerAttribute);
				return null;
			}
			catch (System.OverflowException)
			{
				global::Jalrevik.TeldeRa.TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), monikerAttribute);
				return null;
			}
		}
		/// <summary>
		/// Key is tag name for this domain class.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Unlike the element table, abstract classes are included here, because a moniker may
			// refer to any subtype.
			this.derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassBase = domainDataDirectory.GetDomainClass(global::Jalrevik.TeldeRa.InputEntity.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> allDerivedClasses = domainClassBase.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass in allDerivedClasses)
				{
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id);
					if (derivedSerializer != null)
					{
						string tagName = derivedSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tagName))
						{
							// Add throws if two derived serializers share a moniker tag name.
							this.derivedClassMonikers.Add(tagName, domainClass);
						}
					}
				}
			}
		}
		/// <summary>
		/// Writes out the moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">XmlWriter to write to.</param>
		/// <param name="sourceRolePlayer">The element to which this element is related.</param>
		/// <param name="relSerializer">The serializer for the relationship that this element is to become part of.</param>
		public override void WriteMoniker(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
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
			if (sourceRolePlayer == null)
			{
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}
			if (relSerializer == null)
			{
				throw new global::System.ArgumentNullException("relSerializer");
			}
			// Writes the "D" form of the element Id, which CreateMonikerInstance reads back.
			string monikerAttributeString =

				this.CalculateQualifiedName(serializationContext.Directory, element);
			// An empty element carrying only the Id attribute; the reader skips it after taking
			// the attribute.
			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(this.MonikerAttributeName, monikerAttributeString);
			writer.WriteEndElement();
		}
		/// <summary>
		/// Overrridable method to actually serialize element.
		/// Calls base.Write implicitly.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">XmlWriter to write to.</param>
		/// <param name="rootElementSettings">Root xml settings. Null for non-EmbeddingStart documents.</param>
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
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
			// Write our content
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// The schema namespace is applied only when this element is the document root and
				// a namespace is set.
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString( 4 ) );
			}
			// The Id is written before the other attributes and is the value CreateInstance reads
			// back.
			writer.WriteAttributeString(
				"Id",
				element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			if (!serializationContext.Result.Failed)
			{
				// Child elements are skipped once writing has failed, but the end tag is still
				// written below.
				this.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">XmlWriter to write to.</param>
		protected override void WriteElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{			
			base.WriteElements(serializationContext, element, writer);
			global::Jalrevik.TeldeRa.InputEntity classInstance = element as global::Jalrevik.TeldeRa.InputEntity;
			if (!serializationContext.Result.Failed)
			{
				// classInstance is null if the element is not an InputEntity.
				InputEntitySerializer.WriteChildElements(serializationContext, classInstance, writer);
			}
		}
		/// <summary>
		/// Write child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">XmlWriter to write to.</param>
		private static void WriteChildElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Jalrevik.TeldeRa.InputEntity element, global::System.Xml.XmlWriter writer)
		{
			// At most one link is written, which matches the reader accepting only one.
			global::Jalrevik.TeldeRa.InputEntityReferencesActivities childLink = global::Jalrevik.TeldeRa.InputEntityReferencesActivities.GetLinkToActivities(element);
			// With no link, no activities wrapper is written; the reader treats the two cases the
			// same way.
			if (!serializationContext.Result.Failed && childLink != null)
			{
				writer.WriteStartElement("activities");
				// The serializer is chosen by the link's runtime class, so derived link types
				// write their own form.
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(childLink.GetDomainClass().Id);
				serializer.Write(serializationContext, childLink, writer);
				writer.WriteEndElement();
			}
		}
		/// <summary>
		/// Calculates qualified name for the moniker
		/// </summary>
		/// <param name="directory">Domain XML serializer directory.</param>
		/// <param name="element">Element to be serialized.</param>
		/// <returns>Qualifying attribute value.</returns>
		public override string CalculateQualifiedName(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			global::Jalrevik.TeldeRa.InputEntity classInstance = element as global::Jalrevik.TeldeRa.InputEntity;
			// Throws NullReferenceException if the element is not an InputEntity.
			return classInstance.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}
		/// <summary>
		/// Returns the value of the moniker qualifier.
		/// </summary>
		/// <param name="directory">Domain XML serializer directory.</param>
		/// <param name="element">Element to be serialized.</param>
		/// <returns>Qualifying attribute value.</returns>
		public override string GetMonikerQualifier(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			// Always empty; monikers for this class are identified by Id alone.
			return string.Empty;
		}
	}
}
