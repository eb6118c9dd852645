namespace Jalrevik.TeldeRa
{
	using System;
	using System.Diagnostics;
	using System.CodeDom.Compiler;
	using System.Xml;
	using System.Collections.Generic;
	using Microsoft.VisualStudio.Modeling;

	#region PoolsHasDesignerBPMNElementsSerializer

	/// <summary>
	/// 'PoolsHasDesignerBPMNElements' domain relationship XML serializer.
	/// </summary>
	public class PoolsHasDesignerBPMNElementsSerializer : DomainRelationshipXmlSerializer
	{
		#region Member variables.

		/// <summary>
		/// Collection of subtypes of this relationship.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// Collection of monikers for subtypes of this relationship.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion

		#region Constructors.

		/// <summary>
		/// 'PoolsHasDesignerBPMNElements' domain relationship XML serializer constructor.
		/// </summary>
		public PoolsHasDesignerBPMNElementsSerializer()
		{
		}

		#endregion

		#region Overridden virtual methods.

		/// <summary>
		/// Returns the name of the xml tag that encloses this element during serialization.
		/// </summary>
		#pragma warning disable 109
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get 
			{
				// This tag must match the element name in existing model files, or saved links
				// will no longer be recognised when read. Subtype serializers are matched against
				// their own tags in the lookup tables below.
				return @"poolsHasDesignerBPMNElements";
			}
		}
		#pragma warning restore 109

		/// <summary>
		/// This relationship has no moniker tag; always returns <c>string.Empty</c>.
		/// </summary>
		/// <returns><c>string.Empty</c></returns>
		#pragma warning disable 109
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}
		#pragma warning restore 109

		/// <summary>
		/// This relationship has no moniker attribute; always returns <c>string.Empty</c>.
		/// </summary>
		/// <returns><c>string.Empty</c></returns>
		#pragma warning disable 109
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}
		#pragma warning restore 109

		/// <summary>
		/// <para>Deserializes properties represented as attributes.</para>
		/// <para>Deserializes roles played by this element.</para>
		/// <para>Deserializes child elements.</para>
		/// </summary>
		/// <param name="serializationContext">An instance of the <see cref="SerializationContext"/> class that is used to serialize model elements.</param>
		/// <param name="element">Element to read data into.</param>
		/// <param name="reader">Reader to read data from.</param>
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

			// Read attributes.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// If reading the attributes failed, the children are not read, but the skip after this
			// block still runs, so the reader always leaves this element.
			if (!serializationContext.Result.Failed)
			{
				// Read inner xml.
				if (!reader.IsEmptyElement)
				{
					// Skip past EndElement of begin tag.
					SerializationUtilities.SkipToFirstChild(reader);

					// Read TargetRolePlayer.
					this.ReadTargetRolePlayer(serializationContext, element, reader);

					// ReadElements reads nothing here, so after the target player every remaining
					// child element falls through to the unexpected-element report below and is
					// skipped. The loop stops on failure, at end of input, or at the first
					// non-element node such as the end tag.
					while ((!serializationContext.Result.Failed) && (!reader.EOF) && (reader.NodeType == XmlNodeType.Element))
					{
						// Read elements.
						this.ReadElements(serializationContext, element, reader);
						if (serializationContext.Result.Failed || reader.EOF)
						{
							break;
						}

						if (reader.NodeType == XmlNodeType.Element)
						{
							// Unexpected Xml element encountered (unexpected element is reported here).
							TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);

							// Advance.
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// A self-closing element has no child to act as the pool's element, so the
					// link is reported as dangling and left without a target player.
					TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "PoolsHasDesignerBPMNElements");
				}
			}

			// Advance reader past 'poolsHasDesignerBPMNElements' end tag.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Deserializes TargetRolePlayer (target role is expected to have single player).
		/// Notes:	The first element found is deserialized as relationship target.
		///			Unrecognized elements before it are reported and skipped.
		/// </summary>
		/// <param name="serializationContext">An instance of the <see cref="SerializationContext"/> class that is used to serialize model elements.</param>
		/// <param name="element">Element to read data into.</param>
		/// <param name="reader">Reader to read data from.</param>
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

			// Try to deserialize TargetRolePlayer first (expected single player).
			ModelElement player = null;
			// The base element serializer's TryCreateInstance is expected to match both its own
			// tag and the tags of its subtypes, so any concrete element kind can be created here.
			DomainClassXmlSerializer derivedTypeSerializer = serializationContext.Directory.GetSerializer(DesignerBPMNElement.DomainClassId);
			// Elements that no element serializer recognises are reported and skipped one by one.
			// The break below stops at the first recognised player, so at most one target is read.
			// Any later elements go back to the loop in Read.
			while (!serializationContext.Result.Failed && (!reader.EOF) && (reader.NodeType == XmlNodeType.Element))
			{
				// Deserialize and put into model.
				player = derivedTypeSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				if (player != null)
				{
					// The role player is attached to the link before its contents are read, so the
					// player is already linked while its own serializer runs.
					DomainRoleInfo.SetRolePlayer(element as ElementLink, PoolsHasDesignerBPMNElements.DesignerBPMNElementDomainRoleId, player);

					// Read contents of player.
					DomainClassXmlSerializer playerSerializer = serializationContext.Directory.GetSerializer(((DomainObjectInfo)player.GetDomainClass()).Id);
					playerSerializer.Read(serializationContext, player, reader);
					break;
				}
				else
				{
					// Unrecognized Xml element encountered (report here).
					TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);

					// Advance.
					SerializationUtilities.Skip(reader);
				}
			}

			// Report dangling link.
			if (player == null)
			{
				// This is also reached when the loop ends on failure or at end of input before any
				// player was created.
				TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "PoolsHasDesignerBPMNElements");
			}
		}

		/// <summary>
		/// Deserializes properties as attributes.
		/// </summary>
		/// <param name="serializationContext">An instance of the <see cref="SerializationContext"/> class that is used to serialize model elements.</param>
		/// <param name="element">Element to read data into.</param>
		/// <param name="reader">Reader to read data from.</param>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}

		/// <summary>
		/// Deserializes child elements.
		/// </summary>
		/// <param name="serializationContext">An instance of the <see cref="SerializationContext"/> class that is used to serialize model elements.</param>
		/// <param name="element">Element to read data into.</param>
		/// <param name="reader">Reader to read data from.</param>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}

		/// <summary>
		/// Tries to create an instance of this relationship, or of a derived one, from the current xml element.
		/// </summary>
		/// <param name="serializationContext">An instance of the <see cref="SerializationContext"/> class that is used to serialize model elements.</param>
		/// <param name="reader">Reader to read data from.</param>
		/// <param name="partition">Partition to deserialize into.</param>
		/// <returns>A <see cref="ModelElement"/> instance, or null.</returns>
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

			// Accepts this relationship's own tag as well as subtype tags.
			return this.InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// Tries to create an instance of a relationship derived from this one from the current xml element.
		/// </summary>
		/// <param name="serializationContext">An instance of the <see cref="SerializationContext"/> class that is used to serialize model elements.</param>
		/// <param name="reader">Reader to read data from.</param>
		/// <param name="partition">Partition to deserialize into.</param>
		/// <returns>An <see cref="ElementLink"/> instance, or null.</returns>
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

			// The result is cast to ElementLink, and null is returned when nothing matched.
			return this.InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}

		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement element = null;

			if ((!serializationContext.Result.Failed) && (!reader.EOF) && (reader.NodeType == XmlNodeType.Element))
			{
				// Get the tag name.
				string thisTag = reader.LocalName;

				// With derivedTypesOnly set, this relationship's own tag is not matched, so only
				// subtype tags can produce an instance. TryCreateDerivedInstance depends on this.
				if (!derivedTypesOnly && string.Compare(thisTag, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Check to see if the current xml node is of derived type.
					if (this.derivedClasses == null)
					{
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedClassInfo = null;
					// An unknown tag yields null rather than an error, so the caller decides how
					// to report it.
					if (this.derivedClasses.TryGetValue(thisTag, out derivedClassInfo) && (derivedClassInfo != null))
					{
						PoolsHasDesignerBPMNElementsSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as PoolsHasDesignerBPMNElementsSerializer;
						element = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return element;
		}

		/// <summary>
		/// Creates and returns an instance of <see cref="PoolsHasDesignerBPMNElements" />.
		/// </summary>
		/// <param name="serializationContext">An instance of the <see cref="SerializationContext"/> class that is used to serialize model elements.</param>
		/// <param name="reader">Reader to read data from.</param>
		/// <param name="partition">Partition to deserialize into.</param>
		/// <returns>A <see cref="ModelElement"/> instance.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Both roles start as placeholders. ReadTargetRolePlayer fills the element role; this
			// class never sets the pools role.
			return new PoolsHasDesignerBPMNElements(partition, RoleAssignment.CreatePlaceholderRoleAssignment(PoolsHasDesignerBPMNElements.PoolsDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(PoolsHasDesignerBPMNElements.DesignerBPMNElementDomainRoleId));
		}

		/// <summary>
		/// Creates and returns a dictionary of subtypes of a <c>domainRelationship</c>.
		/// </summary>
		/// <param name="serializationContext">An instance of the <see cref="SerializationContext"/> class that is used to serialize model elements.</param>
		/// <param name="domainDataDirectory">An instance of the <see cref="DomainDataDirectory"/> class that is used to store metadata about the domain models.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Tags are compared with the current culture, the same comparison used against
			// XmlTagName above.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo thisDomainClass = domainDataDirectory.GetDomainClass(PoolsHasDesignerBPMNElements.DomainClassId);

			// Register the xml tag of each concrete subtype.
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = thisDomainClass.AllDescendants; 
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo derivedDomainClass in derivedDomainClasses)
				{
					Type concreteClass = derivedDomainClass.ImplementationClass;
					// Abstract subtypes cannot be instantiated, so their tags are not registered.
					if (!concreteClass.IsAbstract)
					{
						DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id);
						if (derivedClassSerializer != null)
						{
							string derivedXmlTagName = derivedClassSerializer.XmlTagName;
							// Subtypes without a tag cannot be matched from the file, so they are
							// left out.
							if (!string.IsNullOrEmpty(derivedXmlTagName))
							{
								// Dictionary.Add throws if two concrete subtypes report the same
								// tag.
								this.derivedClasses.Add(derivedXmlTagName, derivedDomainClass);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Tries to create a moniker for this relationship, or for a derived one, from the current xml element.
		/// </summary>
		/// <param name="serializationContext">An instance of the <see cref="SerializationContext"/> class that is used to serialize model elements.</param>
		/// <param name="reader">Reader to read data from.</param>
		/// <param name="sourceRolePlayer">Role player of source role.</param>
		/// <param name="relDomainClassId">Domain class of relationships to create monikers for.</param>
		/// <param name="partition">Partition to deserialize into.</param>
		/// <returns>A <see cref="Moniker"/> instance, or null.</returns>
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

			Moniker data = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Get the tag name.
				string thisTag = reader.LocalName;

				// MonikerTagName is always empty and an element node's local name is never empty,
				// so this comparison does not match. Only subtype moniker tags found in the table
				// below can produce a moniker.
				if (string.Compare(thisTag, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					data = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Check to see if the current xml node is of derived type.
					if (this.derivedClassMonikers == null)
					{
						// This table is built lazily, once per instance, and kept apart from the
						// tag table because moniker tags and element tags are registered under
						// different names.
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo derivedClassInfo = null;
					if (this.derivedClassMonikers.TryGetValue(thisTag, out derivedClassInfo) && (derivedClassInfo != null))
					{
						PoolsHasDesignerBPMNElementsSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as PoolsHasDesignerBPMNElementsSerializer;
						data = derivedClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return data;
		}

		/// <summary>
		/// Monikers are not supported for this relationship.
		/// </summary>
		/// <param name="serializationContext">An instance of the <see cref="SerializationContext"/> class that is used to serialize model elements.</param>
		/// <param name="reader">Reader to read data from.</param>
		/// <param name="sourceRolePlayer">Role player of source role.</param>
		/// <param name="relDomainClassId">Domain class of relationships to create monikers for.</param>
		/// <param name="partition">Partition to deserialize into.</param>
		/// <returns>A <see cref="Moniker"/> instance.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Monikers for this relationship are never created; any path that reaches this method
			// throws.
			throw (new NotSupportedException());
		}

		/// <summary>
		/// Creates and returns a dictionary of moniker element names of subtypes of a <c>domainRelationship</c>.
		/// </summary>
		/// <param name="serializationContext">An instance of the <see cref="SerializationContext"/> class that is used to serialize model elements.</param>
		/// <param name="domainDataDirectory">An instance of the <see cref="DomainDataDirectory"/> class that is used to store metadata about the domain models.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo thisDomainClass = domainDataDirectory.GetDomainClass(PoolsHasDesignerBPMNElements.DomainClassId);

			// Register the moniker tag of each subtype.
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = thisDomainClass.AllDescendants;
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo derivedDomainClass in derivedDomainClasses)
				{
					DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id);
					if (derivedClassSerializer != null)
					{
						string derivedMonikerTagName = derivedClassSerializer.MonikerTagName;
						// Subtypes with no moniker tag, such as this relationship itself, are not
						// registered.
						if (!string.IsNullOrEmpty(derivedMonikerTagName))
						{
							// Add throws if two subtypes share a moniker tag.
							this.derivedClassMonikers.Add(derivedMonikerTagName, derivedDomainClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Reports that this relationship cannot be written as a moniker.
		/// </summary>
		/// <param name="serializationContext">An instance of the <see cref="SerializationContext"/> class that is used to serialize model elements.</param>
		/// <param name="element">Element to write data from.</param>
		/// <param name="writer">Writer to write data to.</param>
		/// <param name="sourceRolePlayer">Role player of source role.</param>
		/// <param name="relSerializer">Serializer to use when serializing monikers for relationships.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Report error and do not serialize.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "PoolsHasDesignerBPMNElements");
		}

		/// <summary>
		/// This relationship cannot be written at root level.
		/// </summary>
		/// <param name="serializationContext">An instance of the <see cref="SerializationContext"/> class that is used to serialize model elements.</param>
		/// <param name="element">Element to write data from.</param>
		/// <param name="writer">Writer to write data to.</param>
		/// <param name="rootElementSettings">Settings used to serialize the element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// The link is written only nested under its pool, never as a root element, so a
			// root-level write throws.
			throw (new NotSupportedException());
		}

		/// <summary>
		/// Writes properties as attributes.
		/// </summary>
		/// <param name="serializationContext">An instance of the <see cref="SerializationContext"/> class that is used to serialize model elements.</param>
		/// <param name="element">Element to read data from.</param>
		/// <param name="writer">Writer to save data to.</param>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}

		/// <summary>
		/// Writes child elements.
		/// </summary>
		/// <param name="serializationContext">An instance of the <see cref="SerializationContext"/> class that is used to serialize model elements.</param>
		/// <param name="element">Element to read data from.</param>
		/// <param name="writer">Writer to save data to.</param>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}

		/// <summary>
		/// Calculates the qualified name of a <c>PoolsHasDesignerBPMNElements</c> instance from its pool.
		/// </summary>
		/// <param name="directory">An instance of the <see cref="DomainXmlSerializerDirectory"/> class that is used to serialize model elements.</param>
		/// <param name="element">Element to calculate qualified name for.</param>
		/// <returns>Qualified name, or <c>string.Empty</c>.</returns>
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

			// Determine which representation has to be written.
			PoolsHasDesignerBPMNElements link = element as PoolsHasDesignerBPMNElements;
			// The qualified name is the pool's qualified name, taken from the pool's own
			// serializer. The link has no name of its own.
			ModelElement targetRolePlayerOfRelationship = link.Pools;
			if (targetRolePlayerOfRelationship != null)
			{
				DomainClassXmlSerializer targetRolePlayerSerializer = directory.GetSerializer(((DomainObjectInfo)targetRolePlayerOfRelationship.GetDomainClass()).Id);
				return targetRolePlayerSerializer.CalculateQualifiedName(directory, targetRolePlayerOfRelationship);
			}
			// When no pool is set, the result is empty rather than an exception.
			return string.Empty;
		}

		/// <summary>
		/// <para>Returns the qualifier to write for this relationship when writing an incoming moniker reference</para>
		/// </summary>
		/// <param name="directory">The directory within which the serializer will be used.</param>
		/// <param name="element">Element to get the qualifier for.</param>
		/// <returns></returns>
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

			// Determine which representation has to be written.
			PoolsHasDesignerBPMNElements link = element as PoolsHasDesignerBPMNElements;
			// The moniker qualifier likewise comes from the pool's serializer, and is empty when
			// there is no pool.
			ModelElement targetRolePlayerOfRelationship = link.Pools;
			if (targetRolePlayerOfRelationship != null)
			{
				DomainClassXmlSerializer targetRolePlayerSerializer = directory.GetSerializer(((DomainObjectInfo)targetRolePlayerOfRelationship.GetDomainClass()).Id);
				return targetRolePlayerSerializer.GetMonikerQualifier(directory, targetRolePlayerOfRelationship);
			}
			return string.Empty;
		}

		/// <summary>
		/// Controls the type of IDs that are serialized for this object (if any).
		/// </summary>
		public override bool SerializesId
		{
			get 
			{ 
				// No id attribute is written for this link, which matches it never being
				// referenced by moniker.
				return false;
			}
		}
	
		/// <summary>
		/// Controls the output of Xml element name when serializing this object.
		/// </summary>
		public override bool UsesFullForm
		{
			get 
			{
				// The short form is used when writing, so the element name is not expanded into
				// its full form.
				return false;
			}
		}

		#endregion
	}

	#endregion
}
