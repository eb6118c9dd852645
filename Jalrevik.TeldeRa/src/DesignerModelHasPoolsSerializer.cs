using System;
using System.Collections.Generic;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Serializer for DesignerModelHasPools
	/// </summary>
	public class DesignerModelHasPoolsSerializer : DomainRelationshipXmlSerializer
	{
		#region Constructor
	
		/// <summary>
		/// DesignerModelHasPoolsSerializer Constructor
		/// </summary>
		public DesignerModelHasPoolsSerializer()
		{
		}
		
		#endregion

		#region TagName overrides

		/// <summary>
		/// Gets the Xml tag name of the relationship.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return @"designerModelHasPools";
			}
		}

		/// <summary>
		/// Gets the Xml tag name of the moniker.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets the name of the attribute used to store a moniker.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return string.Empty;
			}
		}
		#endregion

		#region Read methods

		/// <summary>
		/// Reads a DesignerModelHasPools instance from the Xml
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Uninitialized element. Read properties and add to the store.</param>
		/// <param name="reader">Xml source</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Validate arguments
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
			#endregion
			
			// Read attributes
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			// Once an earlier step has failed, children are not read, but the closing Skip below
			// still runs.
			if (!serializationContext.Result.Failed)
			{
				// Read elements
				if (!reader.IsEmptyElement)
				{
					// The role player must come first among the children; properties from
					// ReadElements and any unknown elements follow it.
					SerializationUtilities.SkipToFirstChild(reader);
					
					// Deserialize the role player.
					ReadTargetRolePlayer(serializationContext, element, reader);
					
					// Each round reads known child elements, then skips one unknown element so the
					// loop always advances. It stops at the end tag, at end of input or on
					// failure.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						// Read and create child elements.
						ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							// Read unrecognized element.
							TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// An empty element carries no target role player, so the link cannot be
					// completed and is reported as dangling.
					TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "DesignerModelHasPools");
				}
			}
			
			// Runs on every path, including a failed read or an empty element, so the reader
			// always moves past this relationship element and the caller's loop sees the next
			// sibling rather than the same tag again.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads the target role player of the element. Override in order to deserialize a different role player than
		/// the target type specified by the DSL Definition.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element where the role player will be set.</param>
		/// <param name="reader">XmlReader.</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Validate arguments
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
			#endregion

			// Read role player
			ModelElement rolePlayer = null;
			DomainClassXmlSerializer rolePlayerSerializer = serializationContext.Directory.GetSerializer(PoolsBase.DomainClassId);
			// Element children that no Pools serializer can create are reported and skipped until
			// one is accepted. The first accepted element becomes the role player and the rest are
			// left to the caller.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				rolePlayer = rolePlayerSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				if (rolePlayer != null)
				{
					// The link is attached to the pool before the pool's content is read, so
					// anything read afterwards already sees the pool linked to this relationship.
					DomainRoleInfo.SetRolePlayer(element as ElementLink, DesignerModelHasPools.PoolsDomainRoleId, rolePlayer);
					
					// Deserialize
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(rolePlayer.GetDomainClass().Id);
					serializer.Read(serializationContext, rolePlayer, reader);
					// Only one role player is taken; serializer.Read has already moved the reader
					// past the pool element.
					break;
				}
				else
				{
					// Read unrecognized element.
					TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader);
				}
			}
			// Also reached when the failure flag or the end of input stops the loop before any
			// element is accepted.
			if (rolePlayer == null)
			{
				TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "DesignerModelHasPools");
			}
		}
		/// <summary>
		/// Reads DesignerModelHasPools properties which are serialized as XmlAttributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">DesignerModelHasPools instance to which the deserialized attribute values will be applied.</param>
		/// <param name="reader">Xml source</param>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}
		
		/// <summary>
		/// Reads DesignerModelHasPools child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">DesignerModelHasPools instance to which the deserialized child elements will be applied</param>
		/// <param name="reader">Xml source</param>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}
		
		/// <summary>
		/// Attempts to create an instance of Jalrevik.TeldeRa.DesignerModelHasPools and read its properties from XML.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">Xml source</param>
		/// <param name="partition">Partition</param>
		/// <returns>The instance of Jalrevik.TeldeRa.DesignerModelHasPools that was read from XML.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Validate arguments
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
			#endregion
			
			// False allows this relationship's own tag as well as the tags of its derived classes.
			return this.InternalTryCreateInstance(serializationContext, reader, partition, false);
		}
		
		/// <summary>
		/// Attempts to create an instance of type derived from Jalrevik.TeldeRa.DesignerModelHasPools and read its properties from XML.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">Xml source</param>
		/// <param name="partition">Partition</param>
		/// <returns>The instance of type derived from Jalrevik.TeldeRa.DesignerModelHasPools that was read from XML.</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Validate arguments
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
			#endregion
			
			// True matches derived-class tags only, never this relationship's own tag.
			return this.InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}
		
		/// <summary>
		/// Lazily built map from XML tag to non-abstract derived class. Built once per serializer
		/// instance from the first partition's directory and reused after that.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement element = null;
			
			// Null is returned when the reader is not on an element or the read has already
			// failed; nothing is consumed.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tag = reader.LocalName;
					
				// The tag comparison is culture-sensitive and case-sensitive, as is the
				// derived-class table below.
				if (!derivedTypesOnly && string.Compare(tag, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					if (this.derivedClasses == null)
					{
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo serializingClassInfo;
					// An unknown tag gives null so the caller can report it. A derived class is
					// expected to have a serializer of this type; the cast is used as it stands.
					if (this.derivedClasses.TryGetValue(tag, out serializingClassInfo) && serializingClassInfo != null)
					{
						DesignerModelHasPoolsSerializer serializer = serializationContext.Directory.GetSerializer(serializingClassInfo.Id) as DesignerModelHasPoolsSerializer;
						element = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return element;
		}

		/// <summary>
		/// Creates an instance of the specified class. Usually you do not need to override this method because
		/// each class should be associated with a concrete XML handling class that knows precisely how to create that class.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">Xml reader</param>
		/// <param name="partition">Partition</param>
		/// <returns>newly created instance of specified class</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Both roles start as placeholders. Read later sets the pool role, and the owning
			// model's serializer is expected to set the other one.
			return new DesignerModelHasPools(partition, RoleAssignment.CreatePlaceholderRoleAssignment(DesignerModelHasPools.DesignerModelDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(DesignerModelHasPools.PoolsDomainRoleId));
		}
	
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Add throws on a duplicate key, so two non-abstract descendants with the same tag
			// stop the table from being built.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(DesignerModelHasPools.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedClassInfos = domainClassInfo.AllDescendants;

			if (derivedClassInfos != null)
			{
				foreach (DomainClassInfo derivedClassInfo in derivedClassInfos)
				{
					System.Type derivedClassType = derivedClassInfo.ImplementationClass;
					// Abstract classes are left out because they cannot be created from XML.
					if (!derivedClassType.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
						if (serializer != null)
						{
							string tagName = serializer.XmlTagName;
							// Serializers with an empty tag, like this one's moniker tag, are left
							// out so they never match.
							if (!string.IsNullOrEmpty(tagName))
							{
								this.derivedClasses.Add(tagName, derivedClassInfo);
							}
						}
					}
				}
			}
		}
		#endregion

		#region Moniker overrides
		/// <summary>
		/// Attempts to create an instance of Jalrevik.TeldeRa.DesignerModelHasPools and read
		/// its properties from XML without knowing the name of the relationship in advance.
		/// Uses the name of the first child node to determine the relationship to instantiate.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="sourceRolePlayer">The source role player to which the moniker will be serialized.</param>
		/// <param name="relDomainClassId">The Guid of the relationship that is to be instantiated.</param>
		/// <param name="partition">Partition</param>
		/// <returns>Returns the instance of the relationship that was read from XML if successful. Returns null otherwise.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			#region Validate arguments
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
			#endregion
			
			Moniker moniker = null;

            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string tag = reader.LocalName;
    
                // MonikerTagName is empty, and an XML element's local name is never empty, so this
                // branch does not match here; matching runs through the derived-class table.
                if (string.Compare(tag, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
                {
                    // CreateMonikerInstance throws NotSupportedException here, so reaching it with
                    // this class's own serializer fails the read.
                    moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    if (this.derivedClassMonikers == null)
                    {
                        this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    }

                    DomainClassInfo serializingClassInfo;
                    if (this.derivedClassMonikers.TryGetValue(tag, out serializingClassInfo) && serializingClassInfo != null)
                    {
                        DesignerModelHasPoolsSerializer serializer = serializationContext.Directory.GetSerializer(serializingClassInfo.Id) as DesignerModelHasPoolsSerializer;
                        moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }
			
			return moniker;
		}
		
		/// <summary>
		/// Create an instance of the specified moniker. Usually you do not need to
		/// override this method because each class should be associated with a
		/// concrete XML handling class that knows precisely how to create that class.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">Xml reader</param>
		/// <param name="sourceRolePlayer">The source role player to which the moniker will be serialized.</param>
		/// <param name="relDomainClassId">The Guid of the relationship that is to be instantiated.</param>
		/// <param name="partition">Partition</param>
		/// <returns>newly created instance of specified class</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Lazily built map from moniker tag to derived class, built once in the same way as
		/// derivedClasses. Abstract classes are not excluded, since only tags are needed.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(DesignerModelHasPools.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedClassInfos = domainClassInfo.AllDescendants;

			if (derivedClassInfos != null)
			{
				foreach (DomainClassInfo derivedClassInfo in derivedClassInfos)
				{
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
                    if (serializer != null) 
					{
						string tagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tagName))
						{
							this.derivedClassMonikers.Add(tagName, derivedClassInfo);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Writes the an already-serialized moniker Xml as an attribute of the source role player.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element to be monikerized, or null.</param>
		/// <param name="writer">Xml output.</param>
		/// <param name="sourceRolePlayer">The source role player of the element to be serialized.</param>
		/// <param name="relSerializer">Relationship serializer.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// This relationship is not written as a moniker. The message is recorded in the
			// context and nothing is written.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "DesignerModelHasPools");
		}

		#endregion
		
		#region Write overrides
		
		/// <summary>
		/// Writes the relationship Xml definition to an XML file.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element to write</param>
		/// <param name="writer">Xml output</param>
		/// <param name="rootElementSettings">Root element settings object to correctly generate the root XML elements.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// The link is not written through this serializer, so calling Write directly fails.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Writes DesignerModelHasPools properties as XmlAttributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">The serialized DesignerModelHasPools instance</param>
		/// <param name="writer">Xml output</param>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}
		
		/// <summary>
		/// Writes DesignerModelHasPools child elements
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">The serialized DesignerModelHasPools instance</param>
		/// <param name="writer">Xml output</param>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}
		

		#endregion

		#region QualifiedName methods
		/// <summary>
		/// Calculates the qualified name for an element.
		/// </summary>
		/// <param name="directory">Xml schema serializer directory.</param>
		/// <param name="element">Element to calculate the qualified name for.</param>
		/// <returns>Qualified name string used by Xml serializers.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Validate arguments
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			#endregion
			
			// The cast assumes element is a DesignerModelHasPools; any other type gives null and
			// the next line throws.
			DesignerModelHasPools relInstance = element as DesignerModelHasPools;
			ModelElement sourceRolePlayer = relInstance.DesignerModel as ModelElement;
			// A link with no model attached gives an empty name instead of throwing.
			if (sourceRolePlayer != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(sourceRolePlayer.GetDomainClass().Id);
				// The name is taken from the owning model, so the link has no name of its own.
				return serializer.CalculateQualifiedName(directory, sourceRolePlayer);
			}

			return string.Empty;
		}

		/// <summary>
		/// Gets the qualifier of a monikerized element.
		/// </summary>
		/// <param name="directory">Xml schema serializer directory.</param>
		/// <param name="element">The element being monikerized.</param>
		/// <returns>Full moniker with qualifier and resolver.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Validate arguments
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			#endregion

			DesignerModelHasPools relInstance = element as DesignerModelHasPools;
			ModelElement sourceRolePlayer = relInstance.DesignerModel as ModelElement;
			if (sourceRolePlayer != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(sourceRolePlayer.GetDomainClass().Id);
				// The qualifier also comes from the owning model, which keeps it consistent with
				// CalculateQualifiedName.
				return serializer.GetMonikerQualifier(directory, sourceRolePlayer);
			}

			return string.Empty;
		}
		#endregion
		
		#region Special Cases
		/// <summary>
		/// No Id attribute is written or expected for this link.
		/// </summary>
		public override bool SerializesId { get { return false; } }

		/// <summary>
		/// False selects the short form, in which the pool element sits directly inside the
		/// relationship element.
		/// </summary>
		public override bool UsesFullForm { get { return false; } }
		#endregion
	}
}
