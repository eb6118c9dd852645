/*
 * Reads and writes one relationship link between an activities element and an output entity as a
 * single XML element, through the modeling framework's serializer directory. Reading runs Read,
 * then ReadPropertiesFromAttributes for the description, idSttPetri and idSubProPetri attributes,
 * then ReadTargetRolePlayer. ReadTargetRolePlayer asks the output entity's serializer for a
 * moniker and sets it as the target role. Writing mirrors this order: start tag, attributes, then
 * the target's moniker written by the target's own serializer. Instance and moniker creation match
 * the current tag against this class's tag or against lookup tables of descendant classes, built
 * lazily and cached. Most steps check serializationContext.Result.Failed and add no more data once
 * a failure is recorded.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Jalrevik.TeldeRa
{
	#region ActivitiesReferencesOutputEntitySerializer
	#region ActivitiesReferencesOutputEntitySerializer Class

	/// <summary>
	/// Serializer for the link class. Derived link serializers are reached through the directory
	/// and cast back to this type, so they share the creation and moniker dispatch defined here.
	/// </summary>
	public class ActivitiesReferencesOutputEntitySerializer : Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer
	{
		#region Constants and Fields
		/// <summary>
		/// Maps XML tag names of non-abstract descendant domain classes to their class info. It
		/// stays null until the first InternalTryCreateInstance call whose tag is not this class's
		/// own, then it is built once and reused by this serializer instance.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps moniker tag names of descendant classes to their class info. It is built lazily by
		/// TryCreateMonikerInstance and, unlike derivedClasses, abstract descendants are not
		/// filtered out.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		#endregion

		#region Constructor, Destructor, Finalizer

		public ActivitiesReferencesOutputEntitySerializer()
		{
		}

		#endregion

		#region Properties, Indexers

		/// <summary>
		/// Used both for the start tag in Write and for matching reader.LocalName in
		/// InternalTryCreateInstance, so changing it stops existing files from being recognised.
		/// </summary>
		public override System.String XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "activitiesReferencesOutputEntity"; }
		}

		/// <summary>
		/// A descendant whose serializer returns null or empty here is left out of
		/// derivedClassMonikers.
		/// </summary>
		public override System.String MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return string.Empty; }
		}

		public override System.String MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return string.Empty; }
		}

		#endregion

		#region Methods

		#region Serialization Methods
		#region Reader Methods

		/// <summary>
		/// Expects the reader on the link's start element. It reads the attributes, then the target
		/// moniker as the first child, and leaves the reader past the whole element. For example,
		/// &lt;activitiesReferencesOutputEntity idSttPetri="3"&gt;&lt;…target
		/// moniker…/&gt;&lt;/activitiesReferencesOutputEntity&gt; sets IdSttPetri to 3 and the
		/// target role.
		/// </summary>
		public override void Read(SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, XmlReader reader)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");

			if (element == null)
				throw new ArgumentNullException("element");

			if (reader == null)
				throw new ArgumentNullException("reader");

			//// Read properties from the xml attributes.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// If attribute reading recorded a failure, the children are not read, but the final
			// Skip still moves past the element.
			if (!serializationContext.Result.Failed)
			{
				//// Read the child context elements.
				if (!reader.IsEmptyElement)
				{
					//// Skip to the next child element skipping insignificant whitespace.
					SerializationUtilities.SkipToFirstChild(reader);

					//// Read the Target Role Player.
					this.ReadTargetRolePlayer(serializationContext, element, reader);

					// After the target, any remaining child element goes to ReadElements, which
					// reads nothing in this class. Each such element is therefore reported as
					// unexpected and skipped, and that skip advances the reader so the loop cannot
					// stay on the same node.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						//// Read the child elements in the child context.
						//// Use the symmetrical Write on serialization.
						this.ReadElements(serializationContext, element, reader);
						// Continue re-tests the loop condition, so the loop ends on a failure, at
						// EOF, or at a non-element node such as the closing tag.
						if (serializationContext.Result.Failed || reader.EOF || reader.NodeType != XmlNodeType.Element)
							continue;

						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
				else
				{
					// A self-closing link element has no child to carry the target moniker, so the
					// link cannot get its target role.
					TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ActivitiesReferencesOutputEntity");
				}
			}
			// Runs on every path, so the caller's reader always ends up after this link element.
			SerializationUtilities.Skip(reader);
		}
		/// <summary>
		/// Walks sibling elements until the output entity serializer turns one into a moniker. The
		/// link's Activities element is passed as the source role player, together with the link's
		/// class id. Elements that yield no moniker are reported and skipped. The first match sets
		/// the target role, its element is skipped, and the loop breaks.
		/// </summary>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, XmlReader reader)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");

			if (element == null)
				throw new ArgumentNullException("element");

			if (reader == null)
				throw new ArgumentNullException("reader");

			Microsoft.VisualStudio.Modeling.Moniker outputEntityMoniker = null;

			// Get the Domain Class Serializer for the Role Element to be read.
			Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer childDomainClassSerializer = serializationContext.Directory.GetSerializer(OutputEntity.DomainClassId);

			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Returns null when the current element is not a moniker tag that serializer
				// recognises, which sends control to the reporting branch.
				outputEntityMoniker = childDomainClassSerializer.TryCreateMonikerInstance(serializationContext, reader, ((ActivitiesReferencesOutputEntity)element).Activities, ActivitiesReferencesOutputEntity.DomainClassId, element.Partition);

				// The target role is set from a moniker, not from a loaded element; CreateInstance
				// left it as a placeholder until now.
				if (outputEntityMoniker != null)
				{
					// Set the Target Role Player Moniker.
					Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayerMoniker((object)element as Microsoft.VisualStudio.Modeling.ElementLink, ActivitiesReferencesOutputEntity.OutputEntityDomainRoleId, outputEntityMoniker);
					// Skip to the end element.
					SerializationUtilities.Skip(reader);
					break;
				}
				else
				{
					TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader);
				}
			}

			// Reached with no moniker when there were no child elements, when every child was
			// rejected, or when the loop stopped on a failure.
			if (outputEntityMoniker == null)
			{
				// Report error on dangling relationship.
				TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ActivitiesReferencesOutputEntity");
			}
		}
		/// <summary>
		/// Reads each attribute only if no failure has been recorded yet. An absent attribute
		/// leaves its property at the value it had on construction. The raw attribute text is
		/// unescaped with UnescapeXmlString before TryGetValue converts it. A value that does not
		/// convert is reported through IgnoredPropertyValue with its raw text, and the property is
		/// not set.
		/// </summary>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, XmlReader reader)
		{
			ActivitiesReferencesOutputEntity instanceOfThisElement = element as ActivitiesReferencesOutputEntity;

			if (!serializationContext.Result.Failed)
			{
				string sVariableToReadLocalString = reader.GetAttribute("description");

				if (sVariableToReadLocalString != null)
				{
					string variableToRead;

					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(sVariableToReadLocalString), out variableToRead))
					{
						instanceOfThisElement.Description = variableToRead;
					}
					else
					{
						// Log Message: Xml format is invalid.
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "description", typeof(System.String), sVariableToReadLocalString);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string sVariableToReadLocalString = reader.GetAttribute("idSttPetri");

				if (sVariableToReadLocalString != null)
				{
					int variableToRead;

					// For example, idSttPetri="12" converts to 12 and is stored, while
					// idSttPetri="abc" fails TryGetValue and is reported with type Int32.
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(sVariableToReadLocalString), out variableToRead))
					{
						instanceOfThisElement.IdSttPetri = variableToRead;
					}
					else
					{
						// Log Message: Xml format is invalid.
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSttPetri", typeof(System.Int32), sVariableToReadLocalString);
					}
				}
			}

			// The same check-then-read pattern as the blocks above, written with early returns
			// because this is the last attribute.
			if (serializationContext.Result.Failed)
				return;

			string sVariablToRead = reader.GetAttribute("idSubProPetri");

			if (sVariablToRead == null)
				return;

			int subProPetriValue = 0;

			if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(sVariablToRead), out subProPetriValue))
				instanceOfThisElement.IdSubProPetri = subProPetriValue;
			else
				// Log Message: Xml format is invalid.
				TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSubProPetri", typeof(System.Int32), sVariablToRead);
		}

		/// <summary>
		/// Reads nothing, so Read treats every child after the target as unexpected. It is the
		/// virtual hook a derived serializer can override, paired with WriteElements.
		/// </summary>
		protected virtual void ReadElements(SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, XmlReader reader)
		{
		}
		#endregion

		#region Element Factory Methods

		/// <summary>
		/// Returns null when the context has failed, the reader is not on an element, or the tag
		/// matches neither this class nor a known descendant.
		/// </summary>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
            if (serializationContext == null)
                throw new ArgumentNullException("serializationContext");

            if (reader == null)
                throw new ArgumentNullException("reader");

            if (partition == null)
                throw new ArgumentNullException("partition");

            //// Create an instance only if the reader has correct XML element and Domain Class.
			return this.InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// Passes derivedTypesOnly true, so this class's own tag is ignored and only a descendant's
		/// serializer can create the element. The result is null if what was created is not an
		/// ElementLink.
		/// </summary>
		public override Microsoft.VisualStudio.Modeling.ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
            if (serializationContext == null)
                throw new ArgumentNullException("serializationContext");

            if (reader == null)
                throw new ArgumentNullException("reader");

            if (partition == null)
                throw new ArgumentNullException("partition");

			//// Create an instance only if the reader has a correct XML element but not the Domain Class.
			return this.InternalTryCreateInstance(serializationContext, reader, partition, true) as Microsoft.VisualStudio.Modeling.ElementLink;
		}

		/// <summary>
		/// Tags are compared with the current culture. For example, LocalName
		/// "activitiesReferencesOutputEntity" with derivedTypesOnly false goes straight to
		/// CreateInstance. Any other name is looked up in derivedClasses and handed to the
		/// serializer registered for that descendant class.
		/// </summary>
		private Microsoft.VisualStudio.Modeling.ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition, bool derivedTypesOnly)
		{
			Microsoft.VisualStudio.Modeling.ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string currentNode = reader.LocalName;
				if (!derivedTypesOnly && string.Compare(currentNode, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Built from the partition's domain data directory the first time an unmatched
					// tag is seen, then reused for later elements.
					if (derivedClasses == null)
					{
						// Construct an efficient look up table for derived classes as this is the first time an instance is created.
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Microsoft.VisualStudio.Modeling.DomainClassInfo derivedDomainClass = null;
					// An unknown tag, or one mapped to null, leaves element null for the caller to
					// handle.
					if (derivedClasses.TryGetValue(currentNode, out derivedDomainClass) && derivedDomainClass != null)
					{
						// The serializer is fetched by the descendant's class id, so that class's
						// own CreateInstance decides the concrete type that is built.
						ActivitiesReferencesOutputEntitySerializer serializer = serializationContext.Directory.GetSerializer(((Microsoft.VisualStudio.Modeling.DomainObjectInfo)(derivedDomainClass)).Id) as ActivitiesReferencesOutputEntitySerializer;
						element = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

		/// <summary>
		/// Both role players start as placeholder assignments. ReadTargetRolePlayer later fills
		/// only the output entity role, with a moniker, and ReadPropertiesFromAttributes sets the
		/// attributes after this returns.
		/// </summary>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			return new ActivitiesReferencesOutputEntity(partition,
				Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(ActivitiesReferencesOutputEntity.ActivitiesDomainRoleId),
				Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(ActivitiesReferencesOutputEntity.OutputEntityDomainRoleId));
		}

		/// <summary>
		/// Walks every descendant of the link's domain class. It skips abstract implementation
		/// classes, classes with no registered serializer, and serializers with no tag name.
		/// Dictionary.Add throws if two descendants report the same tag, so tag names must be
		/// unique among descendants. Keys use the current-culture comparer, matching the comparison
		/// in InternalTryCreateInstance.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			this.derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ActivitiesReferencesOutputEntity.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> descendantDomainClasses = domainClass.AllDescendants;
			if (descendantDomainClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo descendantDomainClass in descendantDomainClasses)
				{
					Type implementationClass = descendantDomainClass.ImplementationClass;
					if (implementationClass.IsAbstract)
						continue;
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(((Microsoft.VisualStudio.Modeling.DomainObjectInfo)(descendantDomainClass)).Id);
					if (serializer == null)
						continue;
					string tagName = serializer.XmlTagName;
					if (String.IsNullOrEmpty(tagName))
						continue;
					derivedClasses.Add(tagName, descendantDomainClass);
				}
			}
		}
		#endregion
		#endregion

		#region SerializationMethods
		#region Moniker Methods

		/// <summary>
		/// Uses the same dispatch as InternalTryCreateInstance, but keyed on moniker tag names and
		/// calling CreateMonikerInstance. It returns null when the context has failed, the reader
		/// is not on an element, or nothing matches.
		/// </summary>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader,  Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
            if (serializationContext == null)
                throw new ArgumentNullException("serializationContext");

            if (reader == null)
                throw new ArgumentNullException("reader");

            if (sourceRolePlayer == null)
                throw new ArgumentNullException("sourceRolePlayer");

            if (partition == null)
                throw new ArgumentNullException("partition");

            Microsoft.VisualStudio.Modeling.Moniker moniker = null;
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string currentNode = reader.LocalName;
                if (string.Compare(currentNode, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
                {
                    moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    // Built on the first tag that does not match this class's moniker tag, then
                    // kept for later calls.
                    if (derivedClassMonikers == null)
                    {
                        // Construct an efficient look up table for derived classes as this is the first time an instance is created.
                        this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    Microsoft.VisualStudio.Modeling.DomainClassInfo derivedDomainClass = null;
                    if (derivedClassMonikers.TryGetValue(currentNode, out derivedDomainClass) && derivedDomainClass != null)
                    {
                        ActivitiesReferencesOutputEntitySerializer serializer = serializationContext.Directory.GetSerializer(((Microsoft.VisualStudio.Modeling.DomainObjectInfo)(derivedDomainClass)).Id) as ActivitiesReferencesOutputEntitySerializer;
                        moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }
            return moniker;
		}

		/// <summary>
		/// Any path that reaches here ends in NotSupportedException, including a tag matched in
		/// TryCreateMonikerInstance or a derived serializer that does not override this method.
		/// </summary>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Relationship doesn't have any Moniker attribute. 
			// Instances are all tag based as they don't have identity.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Same walk as ConstructDerivedClassesLookupTable, except that abstract descendants are
		/// not skipped and the key is MonikerTagName. A duplicate moniker tag among descendants
		/// makes Add throw.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ActivitiesReferencesOutputEntity.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> descendantDomainClasses = domainClass.AllDescendants;
			if (descendantDomainClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo descendantDomainClass in descendantDomainClasses)
				{
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(((Microsoft.VisualStudio.Modeling.DomainObjectInfo)(descendantDomainClass)).Id);
					if (serializer == null)
						continue;
					string tagName = serializer.MonikerTagName;
					if (String.IsNullOrEmpty(tagName))
						continue;
					derivedClassMonikers.Add(tagName, descendantDomainClass);
				}
			}
		}
		#endregion
		#region Writer Methods

		/// <summary>
		/// Writes no XML and only reports CannotMonikerizeElement to the context, so nothing can
		/// refer to this link by moniker.
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ActivitiesReferencesOutputEntity");
		}

		public override void Write(SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");

			if (element == null)
				throw new ArgumentNullException("element");

			if (writer == null)
				throw new ArgumentNullException("writer");

			//// Write the xml element representing the relationship element.
			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			else
				writer.WriteStartElement(this.XmlTagName);

			//// Write the dslVersion attribute only to the root element.
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			//// Write the properties as xml attributes.
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			ActivitiesReferencesOutputEntity relationship = element as ActivitiesReferencesOutputEntity;

			//// TargetRolePlayer

			Microsoft.VisualStudio.Modeling.ModelElement childElement = (Microsoft.VisualStudio.Modeling.ModelElement)relationship.OutputEntity;
			// The serializer is looked up by the target's actual domain class, so a derived output
			// entity type writes its own moniker form. Activities and this serializer are passed
			// along so that serializer can decide how to qualify the reference.
			Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer childElementSerializer = serializationContext.Directory.GetSerializer(((Microsoft.VisualStudio.Modeling.DomainObjectInfo)(childElement.GetDomainClass())).Id);

			childElementSerializer.WriteMoniker(serializationContext, childElement, writer, relationship.Activities, this);


			// The end element is written even after a failure, so the XML stays balanced.
			if (!serializationContext.Result.Failed)
				//// Write the child elements.
				this.WriteElements(serializationContext, element, writer);

			//// Write the end element.
			writer.WriteEndElement();
		}

		/// <summary>
		/// Omits description when it is null or empty. Each integer is written only if its
		/// serialized text is not "0", unless WriteOptionalPropertiesWithDefaultValue is set. For
		/// example, IdSttPetri 0 writes nothing and Read then leaves the default, while 5 writes
		/// idSttPetri="5". Each step is skipped once a failure is recorded, including a failure
		/// from GetString itself.
		/// </summary>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, XmlWriter writer)
		{
			ActivitiesReferencesOutputEntity relationship = element as ActivitiesReferencesOutputEntity;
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
				int variableToWrite = relationship.IdSttPetri;
				string serializedIdSttPetri = SerializationUtilities.GetString<int>(serializationContext, variableToWrite);

				if (!serializationContext.Result.Failed)
				{
					// The default test compares the serialized string ordinally with "0", not the
					// integer value.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(serializedIdSttPetri,"0") != 0)
					{
						writer.WriteAttributeString("idSttPetri", serializedIdSttPetri);
					}
				}
			}

			if (serializationContext.Result.Failed)
				return;

			int idSubProPetri = relationship.IdSubProPetri;
			string serializedIdSubProPetri = SerializationUtilities.GetString<int>(serializationContext, idSubProPetri);

			if (serializationContext.Result.Failed)
				return;

			if (serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(serializedIdSubProPetri, "0") != 0)
				writer.WriteAttributeString("idSubProPetri", serializedIdSubProPetri);
		}

		/// <summary>
		/// Writes nothing; it is the counterpart of ReadElements for serializers that add child
		/// elements.
		/// </summary>
		protected virtual void WriteElements(SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, XmlWriter writer)
		{
		}
		#endregion

		#region Qualifier Methods

		/// <summary>
		/// A link's qualified name is the qualified name of its Activities source, computed by that
		/// element's own serializer. With no source it is the empty string.
		/// </summary>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
				throw new ArgumentNullException("directory");

			if (element == null)
				throw new ArgumentNullException("element");

			ActivitiesReferencesOutputEntity relationship = element as ActivitiesReferencesOutputEntity;
			Microsoft.VisualStudio.Modeling.ModelElement childElement = (Microsoft.VisualStudio.Modeling.ModelElement)relationship.Activities;

			if (childElement != null)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer childElementSerializer = directory.GetSerializer(((Microsoft.VisualStudio.Modeling.DomainObjectInfo)(childElement.GetDomainClass())).Id);
				return childElementSerializer.CalculateQualifiedName(directory, childElement);
			}
			return string.Empty;
		}


		/// <summary>
		/// Delegates to the Activities source in the same way, returning that element's moniker
		/// qualifier, or empty when there is no source.
		/// </summary>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
				throw new ArgumentNullException("directory");

			if (element == null)
				throw new ArgumentNullException("element");

			ActivitiesReferencesOutputEntity relationship = element as ActivitiesReferencesOutputEntity;
			Microsoft.VisualStudio.Modeling.ModelElement childElement = (Microsoft.VisualStudio.Modeling.ModelElement)relationship.Activities;

			if (childElement != null)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer childElementSerializer = directory.GetSerializer(((Microsoft.VisualStudio.Modeling.DomainObjectInfo)(childElement.GetDomainClass())).Id);
				return childElementSerializer.GetMonikerQualifier(directory, childElement);
			}
			return string.Empty;
		}

		/// <summary>
		/// Builds a moniker key for the link's class from a reference string. A fully qualified
		/// string is used as it is. Otherwise the source element's qualifier is prefixed with a
		/// slash, so qualifier "Q" and reference "x" give "Q/x". An empty reference throws
		/// ArgumentNullException, like a null one.
		/// </summary>
		public override Microsoft.VisualStudio.Modeling.Moniker MonikerizeReference(SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement sourceElement, Guid domainClassId, string monikerString, Microsoft.VisualStudio.Modeling.Store store)
		{
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");

			if (sourceElement == null)
				throw new System.ArgumentNullException("sourceElement");

			if (string.IsNullOrEmpty(monikerString))
				throw new System.ArgumentNullException("monikerString");

			if (store == null)
				throw new System.ArgumentNullException("store");

			Microsoft.VisualStudio.Modeling.MonikerKey key = null;

			if (SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				key = new Microsoft.VisualStudio.Modeling.MonikerKey(monikerString, ActivitiesReferencesOutputEntity.DomainClassId, domainClassId, store);
			}
			else
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer targetDomainClassSerializer = serializationContext.Directory.GetSerializer(((Microsoft.VisualStudio.Modeling.DomainObjectInfo)(sourceElement.GetDomainClass())).Id);
				string qualifier = targetDomainClassSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				key = new Microsoft.VisualStudio.Modeling.MonikerKey(string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}/{1}", qualifier, monikerString), ActivitiesReferencesOutputEntity.DomainClassId, domainClassId, store);
			}
			return new Microsoft.VisualStudio.Modeling.Moniker(key, store);
		}
		/// <summary>
		/// The inverse of MonikerizeReference: takes the target's qualified name and shortens it
		/// when source and target share a qualifier. For example, target name "Q/x" with qualifier
		/// "Q", and a source whose qualifier is also "Q", becomes "x". With different or empty
		/// qualifiers the full name is returned.
		/// </summary>
		public override string SerializeReference(SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement sourceElement, Microsoft.VisualStudio.Modeling.ModelElement targetElement)
		{
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");

			if (sourceElement == null)
				throw new System.ArgumentNullException("sourceElement");

			if (targetElement == null)
				throw new System.ArgumentNullException("targetElement");

			Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer targetDomainClassSerializer = serializationContext.Directory.GetSerializer(((Microsoft.VisualStudio.Modeling.DomainObjectInfo)(targetElement.GetDomainClass())).Id);
			string monikerString = targetDomainClassSerializer.CalculateQualifiedName(serializationContext.Directory, targetElement);
			string targetQualifier = targetDomainClassSerializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			if (!String.IsNullOrEmpty(targetQualifier))
			{
				// Can the qualifier be omitted ?
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer sourceDomainClassSerializer = serializationContext.Directory.GetSerializer(((Microsoft.VisualStudio.Modeling.DomainObjectInfo)(sourceElement.GetDomainClass())).Id);

				if (String.Compare(targetQualifier, sourceDomainClassSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement), StringComparison.CurrentCulture) == 0)
				{
					// Length + 1 drops the qualifier and the one separator after it, matching the
					// "{0}/{1}" form that MonikerizeReference rebuilds. If the shortened text
					// would still count as fully qualified, the full name is kept so it reads back
					// the same way.
					string localMonikerString = monikerString.Substring(targetQualifier.Length + 1);
					//Target and source are in the same document and identifier doesn't have to be qualified.
					if (!SimpleMonikerResolver.IsFullyQualified(localMonikerString))
					{
						monikerString = localMonikerString;
					}
				}
			}
			return monikerString;
		}
		/// <summary>
		/// Links are written without an Id attribute; they are identified only by where their tag
		/// sits.
		/// </summary>
		public override bool SerializesId
		{
			get { return false; }
		}

		/// <summary>
		/// Reports that the link is written in full form, as its own element with the target
		/// moniker nested inside, which is the shape Write produces.
		/// </summary>
		public override bool UsesFullForm
		{
			get { return true; }
		}

		#endregion
		#endregion
		#endregion
	}

	#endregion
	#endregion
}
