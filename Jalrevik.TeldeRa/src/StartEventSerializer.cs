namespace Jalrevik.TeldeRa
{
	#region Serializer for StartEvent
	/// <summary>
	/// Serializer for the abstract StartEvent class. It never reads or writes a whole element
	/// itself; it only handles the child link tags and hands everything else to the serializer of
	/// the concrete derived class.
	/// </summary>
	public class StartEventSerializer : DesignerBPMNElementSerializer
	{
		#region Fields
		/// <summary>
		/// Maps an XML tag name to the non-abstract descendant of StartEvent whose serializer uses
		/// that tag. It is filled on first use by TryCreateInstance, and the tag comparison follows
		/// the current culture.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		
		/// <summary>
		/// Maps a moniker tag name to the descendant of StartEvent whose serializer uses that tag.
		/// It is filled on first use by TryCreateMonikerInstance and can include abstract
		/// descendants.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		#endregion //Fields

		#region Constructor
		public StartEventSerializer ()
		{
		}
		#endregion

		#region Public Methods
		#region Root Methods
		
		/// <summary>
		/// Gets the XML Tag Name for serializing StartEvent.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			 get
			{
				 // An empty tag name keeps this class out of both lookup tables, because the table
				 // builders skip empty names. A bare StartEvent can therefore never be matched
				 // from XML; only derived classes can.
				 return string.Empty;
			}
		}
		
		/// <summary>
		/// Gets name of the QualifiedName Attribute for StartEvent's Moniker.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			 get
			{
				 // An empty name keeps StartEvent out of the moniker lookup table, so monikers
				 // always resolve to a derived class.
				 return string.Empty;
			}
		}
		
		/// <summary>
		/// Gets name of the MonikerName Attribute for StartEvent's Moniker.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			 get
			{
				 // Returns empty because no moniker of this class is ever read or written here.
				 return string.Empty;
			}
		}
		
		/// <summary>
		/// Deserialize from XML to generate an element of type StartEvent.
		/// </summary>
		/// <param name="serializationContext">context for reading</param>
		/// <param name="element">existing element to deserialize into (can be null)</param>
		/// <param name="reader">reader loaded at the parent tag</param>
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			// Reading a whole element is left to the derived serializers. They reach this class
			// only through ReadElements.
			throw new System.NotSupportedException();
		}
		
		/// <summary>
		/// Deserialize child tags of the current element.
		/// </summary>
		/// <param name="serializationContext">context for reading</param>
		/// <param name="element">existing element to deserialize into</param>
		/// <param name="reader">reader to load at the parent tag</param>
		protected override void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			// The base class reads its own child tags first, so the reader is left on the first
			// tag it does not recognise. The StartEvent tags must follow the base tags in the
			// file.
			base.ReadElements(serializationContext, element, reader);
			StartEvent startEvent = element as StartEvent;
			// The child tags are read only while the reader sits on an element; an end tag or end
			// of file means there are no StartEvent children. If element is not a StartEvent,
			// startEvent is null and is passed on as it is.
			if(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				ReadChildElements(serializationContext, startEvent, reader);
			}
		}
		
		/// <summary>
		/// Reads the endEvent, activities and conditions wrapper tags in any order until the first
		/// tag it does not recognise, which it leaves for the caller. A repeated wrapper is read
		/// again, but the link readers ignore it once a link exists.
		/// </summary>
		private static void ReadChildElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, StartEvent element, System.Xml.XmlReader reader)
		{
			// Each pass must move the reader forward. Every case ends in Skip, which guarantees
			// this, and the default case returns without moving.
			while(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				switch(reader.LocalName)
				{
					case "endEvent":
					{
						// An empty wrapper such as <endEvent/> holds no link and is simply stepped
						// over. Calling SkipToFirstChild on it would move past the wrapper itself.
						if(reader.IsEmptyElement)
						{
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
							break;
						}
						// The reader moves into the wrapper to reach the link tag, and the Skip
						// that follows leaves the wrapper's end tag.
						Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
						ReadStartEventReferencesEndEventInstance(serializationContext, element, reader);
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						break;
					}
					case "activities":
					{
						if(reader.IsEmptyElement)
						{
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
							break;
						}
						Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
						ReadStartEventReferencesActivitiesInstance(serializationContext, element, reader);
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						break;
					}
					case "conditions":
					{
						// This is the same handling as the other two cases, with the test
						// reversed: a non-empty wrapper is read and an empty one is skipped.
						if(!reader.IsEmptyElement)
						{
							Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
							ReadStartEventReferencesConditionsInstance(serializationContext, element, reader);
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
							break;
						}
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						break;
					}
					default:
						// An unknown tag ends the loop without being consumed, so a derived
						// serializer can read its own tags after these.
						return;
				}
			}
		}
		
		/// <summary>
		/// Deserialize a link of class StartEventReferencesEndEvent.
		/// </summary>
		/// <param name="serializationContext">context for reading</param>
		/// <param name="element">root element in which to create the Instance</param>
		/// <param name="reader">reader loaded at the parent tag</param>
		private static void ReadStartEventReferencesEndEventInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, StartEvent element, System.Xml.XmlReader reader)
		{
			// At most one end-event link is kept for each start event. If a link already exists,
			// the rest of the wrapper's contents is skipped and no second link is created.
			if(Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<StartEventReferencesEndEvent>(element, StartEventReferencesEndEvent.StartEventDomainRoleId).Count > 0)
			{
				Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				return;
			}
			// The loop tries each child tag in turn until one produces a link; tags that match
			// neither form are skipped. At most one link is created.
			while(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// This serializer is fetched again on every pass, but its value never changes
				// inside the loop.
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer subTypeSerializer = serializationContext.Directory.GetSerializer(StartEventReferencesEndEvent.DomainClassId);
				// First the full form is tried: a tag naming a concrete link class. The link is
				// created in the start event's partition.
				StartEventReferencesEndEvent link = subTypeSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as StartEventReferencesEndEvent;
				if(link != null)
				{
					// The start event is set as the source before the link's own contents are
					// read, so the concrete serializer sees a link that is already attached.
					Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(link, StartEventReferencesEndEvent.StartEventDomainRoleId, element);
					// The link is read with the serializer of its actual class, which may be
					// derived from StartEventReferencesEndEvent.
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer realSerializer = serializationContext.Directory.GetSerializer((link.GetDomainClass()).Id);
					realSerializer.Read(serializationContext, link, reader);
					break;
				}
				else
				{
					// When the tag is not a link, it is tried as a bare reference to an EndEvent.
					// The moniker is resolved later, so the target does not have to be loaded yet.
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(EndEvent.DomainClassId);
					Microsoft.VisualStudio.Modeling.Moniker moniker = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, StartEventReferencesEndEvent.DomainClassId, element.Partition);
					if(moniker != null)
					{
						// The short form is accepted but reported, because the expected form is
						// the full link tag. The link is still built from the moniker below.
						TeldeRaSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(StartEventReferencesEndEvent));
						new StartEventReferencesEndEvent(element.Partition, new Microsoft.VisualStudio.Modeling.RoleAssignment(StartEventReferencesEndEvent.StartEventDomainRoleId, element), new Microsoft.VisualStudio.Modeling.RoleAssignment(StartEventReferencesEndEvent.EndEventDomainRoleId, moniker));
						// The moniker tag is consumed here because nothing else has read it. If it
						// were left, the caller's Skip would land on the wrong node.
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						break;
					}
					else
					{
						// A tag that is neither a link nor a moniker is dropped without any
						// message, and the loop goes on to the next tag.
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}
		}
		
		/// <summary>
		/// Deserialize a link of class StartEventReferencesActivities.
		/// </summary>
		/// <param name="serializationContext">context for reading</param>
		/// <param name="element">root element in which to create the Instance</param>
		/// <param name="reader">reader loaded at the parent tag</param>
		private static void ReadStartEventReferencesActivitiesInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, StartEvent element, System.Xml.XmlReader reader)
		{
			// This follows the same one-link rule as the end-event reader, using the role id from
			// StartEventReferencesActivitiesBase.
			if(Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<StartEventReferencesActivities>(element, StartEventReferencesActivitiesBase.StartEventDomainRoleId).Count > 0)
			{
				Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				return;
			}
			while(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// The subtype lookup starts from the base link class, so any concrete descendant
				// tag can match. The cast then keeps only StartEventReferencesActivities
				// instances, and any other descendant falls through to the moniker attempt.
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer subTypeSerializer = serializationContext.Directory.GetSerializer(StartEventReferencesActivitiesBase.DomainClassId);
				StartEventReferencesActivities link = subTypeSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as StartEventReferencesActivities;
				if(link != null)
				{
					Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(link, StartEventReferencesActivitiesBase.StartEventDomainRoleId, element);
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer realSerializer = serializationContext.Directory.GetSerializer((link.GetDomainClass()).Id);
					realSerializer.Read(serializationContext, link, reader);
					break;
				}
				else
				{
					// A short-form reference resolves against ActivitiesBase, so it can point to
					// any descendant of that class.
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(ActivitiesBase.DomainClassId);
					Microsoft.VisualStudio.Modeling.Moniker moniker = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, StartEventReferencesActivitiesBase.DomainClassId, element.Partition);
					if(moniker != null)
					{
						TeldeRaSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(StartEventReferencesActivities));
						// The link is always created as StartEventReferencesActivities, whatever
						// class the moniker points to.
						new StartEventReferencesActivities(element.Partition, new Microsoft.VisualStudio.Modeling.RoleAssignment(StartEventReferencesActivitiesBase.StartEventDomainRoleId, element), new Microsoft.VisualStudio.Modeling.RoleAssignment(StartEventReferencesActivitiesBase.ActivitiesDomainRoleId, moniker));
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						break;
					}
					else
					{
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}
		}
		
		/// <summary>
		/// Deserialize a link of class StartEventReferencesConditions.
		/// </summary>
		/// <param name="serializationContext">context for reading</param>
		/// <param name="element">root element in which to create the Instance</param>
		/// <param name="reader">reader loaded at the parent tag</param>
		private static void ReadStartEventReferencesConditionsInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, StartEvent element, System.Xml.XmlReader reader)
		{
			// This uses the same one-link rule as the other two readers.
			if(Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<StartEventReferencesConditions>(element, StartEventReferencesConditions.StartEventDomainRoleId).Count > 0)
			{
				Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				return;
			}
			while(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer subTypeSerializer = serializationContext.Directory.GetSerializer(StartEventReferencesConditions.DomainClassId);
				StartEventReferencesConditions link = subTypeSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as StartEventReferencesConditions;
				if(link != null)
				{
					Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(link, StartEventReferencesConditions.StartEventDomainRoleId, element);
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer realSerializer = serializationContext.Directory.GetSerializer((link.GetDomainClass()).Id);
					realSerializer.Read(serializationContext, link, reader);
					break;
				}
				else
				{
					// A short-form reference is resolved as a Conditions element.
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(Conditions.DomainClassId);
					Microsoft.VisualStudio.Modeling.Moniker moniker = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, StartEventReferencesConditions.DomainClassId, element.Partition);
					if(moniker != null)
					{
						TeldeRaSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(StartEventReferencesConditions));
						new StartEventReferencesConditions(element.Partition, new Microsoft.VisualStudio.Modeling.RoleAssignment(StartEventReferencesConditions.StartEventDomainRoleId, element), new Microsoft.VisualStudio.Modeling.RoleAssignment(StartEventReferencesConditions.ConditionsDomainRoleId, moniker));
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						break;
					}
					else
					{
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}
		}
		#endregion

		#region Instance Methods
		/// <summary>
		/// Create StartEvent or instance of a type derived from StartEvent
		/// </summary>
		/// <param name="serializationContext">Serialization context. Must contain
		/// a <see cref="Microsoft.VisualStudio.Modeling.DomainDataDirectory"/> dictionary entry</param>
		/// <param name="reader">An <see cref="System.Xml.XmlReader"/> positioned
		/// at an element.</param>
		/// <param name="partition">Partition in which new element will be placed.
		/// Cannot be <see langword="null"/>.</param>
		/// <returns>A ModelElement that is appropriate for reading the
		/// element at the specified node. If an appropriate ModelElement
		/// cannot be created for the specified node, <see langword="null"/> is returned.</returns>
		/// <exception cref="System.ArgumentNullException"><paramref name="serializationContext"/>,
		/// <paramref name="reader"/>, or <paramref name="partition"/> is <see langword="null"/>.</exception>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if(null == serializationContext)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if(null == reader)
			{
				throw new System.ArgumentNullException("reader");
			}
			if(null == partition)
			{
				throw new System.ArgumentNullException("partition");
			}
			Microsoft.VisualStudio.Modeling.ModelElement newInstance = null;
			// Nothing is created when an earlier step has failed or when the reader is not on an
			// element; the method then returns null and the caller tries the moniker form.
			if(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				// The table is built once per serializer instance on first use. It depends on the
				// domain data directory of the first partition passed in.
				if(this.derivedClasses == null)
				{
					this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
				}
				Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass;
				// If the tag is not in the table, null is returned. Because XmlTagName is empty,
				// this is always the case when a bare StartEvent tag is read.
				if(this.derivedClasses.TryGetValue(tagName, out derivedClass) && derivedClass != null)
				{
					// Every descendant of StartEvent is expected to have a serializer that derives
					// from StartEventSerializer. Otherwise the cast gives null and the next line
					// throws.
					StartEventSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as StartEventSerializer;
					newInstance = serializer.CreateInstance(serializationContext, reader, partition);
				}
			}
			return newInstance;
		}
		
		/// <summary>
		/// Create and return a new instance of this domain class.
		/// </summary>
		/// <param name="serializationContext">Serialization context. Must contain
		/// a <see cref="Microsoft.VisualStudio.Modeling.DomainDataDirectory"/> dictionary entry</param>
		/// <param name="reader">An <see cref="System.Xml.XmlReader"/> positioned
		/// at an element.</param>
		/// <param name="partition">Partition in which new element will be placed.
		/// Cannot be <see langword="null"/>.</param>
		/// <returns>A <see cref="Microsoft.VisualStudio.Modeling.ModelElement"/> instance.</returns>
		/// <exception cref="System.ArgumentNullException"><paramref name="serializationContext"/>,
		/// <paramref name="reader"/>, or <paramref name="partition"/> is <see langword="null"/>.</exception>
		/// <remarks>Is called only from <see cref="TryCreateInstance"/>.</remarks>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The abstract class cannot be created directly; TryCreateInstance always hands
			// creation to a derived serializer.
			throw new System.NotSupportedException();
		}
		
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Dictionary.Add throws if two descendants use the same tag, so tag names must be
			// unique within this class hierarchy.
			this.derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo rootClass = domainDataDirectory.GetDomainClass(StartEvent.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDescendants = rootClass.AllDescendants;
			if(allDescendants != null)
			{
				foreach(Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in allDescendants)
				{
					System.Type implClass = derivedClass.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be
					// created.
					if(!implClass.IsAbstract)
					{
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer domainSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if(domainSerializer != null)
						{
							string tagName = domainSerializer.XmlTagName;
							if(!string.IsNullOrEmpty(tagName))
							{
								this.derivedClasses.Add(tagName, derivedClass);
							}
						}
					}
				}
			}
		}
		#endregion

		#region Moniker Methods
		/// <summary>
		/// Create an instance of a Moniker for StartEvent
		/// </summary>
		/// <param name="serializationContext">Serialization context. Must contain
		/// a <see cref="Microsoft.VisualStudio.Modeling.DomainDataDirectory"/> dictionary entry</param>
		/// <param name="reader">An <see cref="System.Xml.XmlReader"/> positioned
		/// at an element.</param>
		/// <param name="sourceRolePlayer">role player at the source side of the moniker element</param>
		/// <param name="relDomainClassId">Domain class id of the relationship containing this role</param>
		/// <param name="partition">Partition in which new element will be placed. Cannot be <see langword="null"/>.</param>
		/// <returns>A Moniker that is appropriate for reading the target at the specified node.
		/// If an appropriate Moniker cannot be created for the specified node, <see langword="null"/> is returned.</returns>
		/// <exception cref="System.ArgumentNullException"><paramref name="serializationContext"/>,
		/// <paramref name="reader"/>, <paramref name="sourceRolePlayer"/>, or <paramref name="partition"/> is <see langword="null"/>.</exception>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if(null == serializationContext)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if(null == reader)
			{
				throw new System.ArgumentNullException("reader");
			}
			if(null == sourceRolePlayer)
			{
				throw new System.ArgumentNullException("sourceRolePlayer");
			}
			if(null == partition)
			{
				throw new System.ArgumentNullException("partition");
			}
			Microsoft.VisualStudio.Modeling.Moniker newInstance = null;
			if(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				if(this.derivedClassMonikers == null)
				{
					this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
				}
				Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass;
				if(this.derivedClassMonikers.TryGetValue(tagName, out derivedClass) && derivedClass != null)
				{
					StartEventSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as StartEventSerializer;
					newInstance = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}
			return newInstance;
		}
		
		/// <summary>
		/// Create and return a new instance of this moniker class.
		/// </summary>
		/// <param name="serializationContext">Serialization context. Must contain
		/// a <see cref="Microsoft.VisualStudio.Modeling.DomainDataDirectory"/> dictionary entry</param>
		/// <param name="reader">An <see cref="System.Xml.XmlReader"/> positioned
		/// at an element.</param>
		/// <param name="sourceRolePlayer">role player at the source side of the moniker element</param>
		/// <param name="relDomainClassId">Domain class id of the relationship containing this role</param>
		/// <param name="partition">Partition in which new element will be placed.
		/// Cannot be <see langword="null"/>.</param>
		/// <returns>A <see cref="Microsoft.VisualStudio.Modeling.Moniker"/> instance.</returns>
		/// <exception cref="System.ArgumentNullException"><paramref name="serializationContext"/>,
		/// <paramref name="reader"/>, <paramref name="sourceRolePlayer"/>, or
		/// <paramref name="partition"/> is <see langword="null"/>.</exception>
		/// <remarks>Is called only from <see cref="TryCreateMonikerInstance"/>.</remarks>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			throw new System.NotSupportedException();
		}
		
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Unlike the instance table, this one does not leave out abstract classes, since a
			// moniker only names a target and creates no instance. Moniker tags must also be
			// unique, or Add throws.
			this.derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo rootClass = domainDataDirectory.GetDomainClass(StartEvent.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDescendants = rootClass.AllDescendants;
			if(allDescendants != null)
			{
				foreach(Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in allDescendants)
				{
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer domainSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if(domainSerializer != null)
					{
						string tagName = domainSerializer.MonikerTagName;
						if(!string.IsNullOrEmpty(tagName))
						{
							this.derivedClassMonikers.Add(tagName, derivedClass);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Serialize a typed moniker reference.
		/// </summary>
		/// <param name="serializationContext">context for writing</param>
		/// <param name="element">element to serialize to disk</param>
		/// <param name="writer">writer loaded at the parent tag</param>
		/// <param name="sourceRolePlayer">role player at the source side of the moniker element</param>
		/// <param name="relSerializer">serializer handling the parent relationship</param>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			// A StartEvent cannot be written as a moniker. The call only reports an error through
			// the context and writes nothing.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "StartEvent");
		}
		#endregion

		#region Full Form Methods
		/// <summary>
		/// Serialize an element of type StartEvent.
		/// </summary>
		/// <param name="serializationContext">context for writing</param>
		/// <param name="element">element to serialize to disk</param>
		/// <param name="writer">writer loaded at the parent tag</param>
		/// <param name="rootElementSettings">settings to be used while serializing root elements</param>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			// Writing a whole element is left to the derived serializers, which reach this class
			// through WriteElements.
			throw new System.NotSupportedException();
		}
		
		/// <summary>
		/// Serialize child tags of the current element.
		/// </summary>
		/// <param name="serializationContext">context for writing</param>
		/// <param name="element">element to serialize</param>
		/// <param name="writer">writer loaded at the parent tag</param>
		protected override void WriteElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			// Base tags are written before the StartEvent link tags, matching the order in which
			// ReadElements expects them.
			base.WriteElements(serializationContext, element, writer);
			StartEvent startEvent = element as StartEvent;
			if(!serializationContext.Result.Failed)
			{
				WriteChildElements(serializationContext, startEvent, writer);
			}
		}
		
		/// <summary>
		/// The wrappers are written as endEvent, then activities, then conditions. Each is written
		/// only if its link exists, and the failure check before each one stops output after the
		/// first error.
		/// </summary>
		private static void WriteChildElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, StartEvent element, System.Xml.XmlWriter writer)
		{
			StartEventReferencesEndEvent link_StartEventReferencesEndEvent = StartEventReferencesEndEvent.GetLinkToEndEvent(element);
			if(!serializationContext.Result.Failed && link_StartEventReferencesEndEvent != null)
			{
				writer.WriteStartElement("endEvent");
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer((link_StartEventReferencesEndEvent.GetDomainClass()).Id);
				// The link is written by the serializer of its actual class, so a derived link's
				// tag name and data are kept.
				serializer.Write(serializationContext, link_StartEventReferencesEndEvent, writer);
				writer.WriteEndElement();
			}
			StartEventReferencesActivities link = StartEventReferencesActivitiesBase.GetLinkToActivities(element);
			if(!serializationContext.Result.Failed && link != null)
			{
				writer.WriteStartElement("activities");
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer((link.GetDomainClass()).Id);
				serializer.Write(serializationContext, link, writer);
				writer.WriteEndElement();
			}
			StartEventReferencesConditions link_StartEventReferencesConditions = StartEventReferencesConditions.GetLinkToConditions(element);
			if(!serializationContext.Result.Failed && link_StartEventReferencesConditions != null)
			{
				writer.WriteStartElement("conditions");
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer((link_StartEventReferencesConditions.GetDomainClass()).Id);
				serializer.Write(serializationContext, link_StartEventReferencesConditions, writer);
				writer.WriteEndElement();
			}
		}
		#endregion

		#region QualifiedName Methods
		/// <summary>
		/// For a given serializer implementation and element, determine the QualifiedName of an element.
		/// </summary>
		/// <param name="directory">XmlSerializerDirectory</param>
		/// <param name="element">ModelElement of QualifiedName to be determined</param>
		/// <returns>The calculated QualifiedName.</returns>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if(directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}
			if(element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			StartEvent obj = element as StartEvent;
			Microsoft.VisualStudio.Modeling.ModelElement embeddingElement;
			// A StartEvent has no name of its own here; the qualified name is taken from the
			// element that embeds it. An element that is not embedded gives an empty name, and so
			// does an element that is not a StartEvent, because obj is then null.
			if((embeddingElement = Microsoft.VisualStudio.Modeling.DomainClassInfo.FindEmbeddingElement(obj)) != null)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = directory.GetSerializer((embeddingElement.GetDomainClass()).Id);
				return serializer.CalculateQualifiedName(directory, embeddingElement);
			}
			return string.Empty;
		}
		
		/// <summary>
		/// For a given serializer implementation and element, determine the MonikerName of an element.  
		/// </summary>
		/// <param name="directory">XmlSerializerDirectory</param>
		/// <param name="element">ModelElement of the moniker to be determined</param>
		/// <returns>The calculated MonikerName</returns>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if(directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}
			if(element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			StartEvent obj = element as StartEvent;
			Microsoft.VisualStudio.Modeling.ModelElement embeddingElement;
			// The moniker qualifier is taken from the embedding element in the same way, and is
			// empty when there is none.
			if((embeddingElement = Microsoft.VisualStudio.Modeling.DomainClassInfo.FindEmbeddingElement(obj)) != null)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = directory.GetSerializer((embeddingElement.GetDomainClass()).Id);
				return serializer.GetMonikerQualifier(directory, embeddingElement);
			}
			return string.Empty;
		}
		#endregion
		#endregion
	}
	#endregion
}
