using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace Jalrevik.TeldeRa 
{
	/// <summary>
	/// Provides read and write methods for serializing instances of <see cref="Subprocess"/>.
	/// </summary>
	public abstract class SubprocessSerializerBase : DesignerBPMNElementSerializer
	{
		/// <summary>
		/// The dictionary of available classes derived from
		/// Subprocess, keyed by their XML element names in the
		/// serialization payload.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		
		/// <summary>
		/// The dictionary of available classes derived from Subprocess,
		/// keyed by their XML element names for monikers in the
		/// serialization payload.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		
		/// <summary>
		/// Prevents a default instance of the <see cref="SubprocessSerializerBase"/> class from being created.
		/// </summary>
		protected SubprocessSerializerBase()
		{
		}
		
		#region Member overrides
		
		/// <summary>
		/// Retrieves the tag that will used to identify the instance being serialized.
		/// </summary>
		/// <value>
		/// The parsing tag which will be used to identify the instance being serialized.
		/// </value>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				// This tag is checked before the derived lookup, so each derived serializer needs
				// a tag of its own.
				return "subprocess";
			}
		}
		
		/// <summary>
		/// Retrieves the tag that will used to identify monikers for instances of this
		/// class during serialization.
		/// </summary>
		/// <value>
		/// The parsing tag which will be used to identify monikers for instances
		/// of this class during serialization.
		/// </value>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				// Moniker elements use a separate tag from full elements, so a reference is not
				// read as a new Subprocess.
				return "subprocessMoniker";
			}
		}
		
		/// <summary>
		/// Retrieves the name of the attribute that will be used to identify a moniker
		/// of this element during serialization.
		/// </summary>
		/// <value>
		/// The name of the attribute which identifies a moniker that points to this
		/// element during serialization.
		/// </value>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				// The moniker attribute has the same name as the element's own Id attribute, and
				// both carry the GUID in "D" form.
				return "Id";
			}
		}
		
		/// <summary>
		/// Reads the attributes, properties and nested elements from the supplied
		///  reader populating the supplied element.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to populate.</param>
		/// <param name="reader">The reader supplying the serialized data.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Whatever happens inside, the final Skip moves the reader past this element. The
			// caller can then continue with the next sibling even after unexpected children or a
			// failure.
			if(serializationContext == null)
            {
                throw new ArgumentNullException("serializationContext");
            }
            if(element == null)
            {
                throw new ArgumentNullException("element");
            }
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // Read properties from attributes
            // If no failure occurred and it's not an empty element
            //    Skip to the first child
            //    While no failure occurred and the reader is at an element
            //    Read the next set of elements
            //    If an element is still left, report it as unexpected
            //    and skip the element
            // Skip to the end of the current element
            
			ReadPropertiesFromAttributes(serializationContext, element, reader);
            // Attributes are read first because GetAttribute only works while the reader is on the
            // start element. An empty element has no children and no end tag, so child reading is
            // skipped for it.
            if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
            {
            	SerializationUtilities.SkipToFirstChild(reader);
                // ReadElements stops at the first child it does not recognise. That child is
                // reported and skipped, and the loop runs again so that known elements after it
                // are still read. The loop ends at the parent's end tag, at end of input, or on
                // the first failure.
                while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
                {
               		ReadElements(serializationContext, element, reader);
                	if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
                	{
                    	TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                        SerializationUtilities.Skip(reader);
                    }
                }
            }
            SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Reads the supplied attributes in the current element (if any) populating
		/// the supplied properties of the supplied element.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to populate with any properties read from attributes.</param>
		/// <param name="reader">The reader supplying the serialized data.</param>
		///   <devdoc>
		///     <para>
		/// The base implementation invokes the property handlers of the base serializer.
		///     </para>
		///   </devdoc>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// [Process base class properties first]
            // Subprocess
			// If there are more properties to read
			// [Read the attribute 'hasConnectionsRemoved']
			// If successfully read the attribute (ignoring errors etc.)
			// [Unescape the attribute's value]
			// If the value is in the correct format then set the property
			// [Else log information that the property was ignored]
			
		    base.ReadPropertiesFromAttributes(serializationContext, element, reader);
            Subprocess subprocess = element as Subprocess;
            // A failure while reading base attributes stops this class's attribute from being
            // read.
            if (!serializationContext.Result.Failed)
            {
                #region hasConnectionsRemoved
                // A missing attribute leaves HasConnectionsRemoved unchanged. A present value is
                // unescaped before it is parsed.
                string value = reader.GetAttribute("hasConnectionsRemoved");
                if (value != null)
                {
                    bool propHasConnectionsRemoved;
                    if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(value), out propHasConnectionsRemoved))
                    {
                        subprocess.HasConnectionsRemoved = propHasConnectionsRemoved;
                    }
                    else
                    {
                        // A value that does not parse as bool is reported, and the property keeps
                        // its current value.
                        TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "hasConnectionsRemoved", typeof(bool), value);
                    }
                }
                #endregion

            }

		}
		
		/// <summary>
		/// Reads the child elements of this element and its ancestors populating the supplied element.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to populate with its ancestors and child
		/// elements.</param>
		/// <param name="reader">The reader supplying the serialized data.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// [Process base class elements first]
			// Subprocess
			// [If any failure occurs or no more elements to read, exit]
			// Read the conditions, activities, endEvent and targetSubprocess child elements
		    
            base.ReadElements(serializationContext, element, reader);
            Subprocess subprocess = element as Subprocess;
            // The base may have consumed every child or recorded a failure. This guard keeps the
            // reader from being pushed past the parent's end tag.
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                ReadChildElements(serializationContext, subprocess, reader);
            }
		}
		
		/// <summary>
		/// Reads the child elements of this element and its ancestors populating the supplied element.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to populate with its ancestors and child
		/// elements.</param>
		/// <param name="reader">The reader supplying the serialized data.</param>
		private static void ReadChildElements(SerializationContext serializationContext, Subprocess element, XmlReader reader)
		{
			// [If any failure occurs, abort]
			// [If no more elements to read, exit]
            // Skip over any XML text nodes or end element markers
            
            // conditions
            // If we've found the end of an empty element
			//	Skip past it and continue
			// Else
            // We expect to find a child element that
            // be read by the SubprocessReferencesConditionsInstance serializer
            // Skip past the start element marker
            // Call the serializer and read the SubprocessReferencesConditionsInstance links
            // Skip over any XML text nodes or end element markers
            
            // activities
            // If we've found the end of an empty element
			//	Skip past it and continue
			// Else
            // We expect to find a child element that
            // be read by the SubprocessReferencesActivitiesInstance serializer
            // Skip past the start element marker
            // Call the serializer and read the SubprocessReferencesActivitiesInstance links
            // Skip over any XML text nodes or end element markers
            
            // endEvent
            // If we've found the end of an empty element
			//	Skip past it and continue
			// Else
            // We expect to find a child element that
            // be read by the SubprocessReferencesEndEventInstance serializer
            // Skip past the start element marker
            // Call the serializer and read the SubprocessReferencesEndEventInstance links
            // Skip over any XML text nodes or end element markers
            
            // targetSubprocess
            // If we've found the end of an empty element
			//	Skip past it and continue
			// Else
            // We expect to find a child element that
            // be read by the SubprocessReferencesTargetSubprocessInstance serializer
            // Skip past the start element marker
            // Call the serializer and read the SubprocessReferencesTargetSubprocessInstance links
            // Skip over any XML text nodes or end element markers
		    while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                // Wrappers may appear in any order, and each is handled on its own. The first
                // unknown name ends this method, leaving that element for Read to report and skip.
                switch (reader.LocalName)
                {
                	case "conditions":
                        // If we've found the end of an empty element
                        //	Skip past it and continue
                        if (reader.IsEmptyElement)
                        {
                        	// An empty wrapper such as <conditions /> means there is no link. It
                        	// is skipped and the loop reads the next sibling.
                        	SerializationUtilities.Skip(reader);
                            continue;
                        }
                        
                        // We expect to find a child element that
                        // be read by the SubprocessReferencesConditionsInstance serializer
                        // Skip past the start element marker
                        SerializationUtilities.SkipToFirstChild(reader);
                        // Call the serializer and read the SubprocessReferencesConditionsInstance links
                        ReadSubprocessReferencesConditionsInstance(serializationContext, element, reader);
                        // Skip over any XML text nodes or end element markers
                        SerializationUtilities.Skip(reader);
                        break;
                    
                    case "activities":
                        // If we've found the end of an empty element
                        //	Skip past it and continue
                        if (reader.IsEmptyElement)
                        {
                        	SerializationUtilities.Skip(reader);
                            continue;
                        }
                        
                        // We expect to find a child element that
                        // be read by the SubprocessReferencesActivitiesInstance serializer
                        // Skip past the start element marker
                        SerializationUtilities.SkipToFirstChild(reader);
                        // Call the serializer and read the SubprocessReferencesActivitiesInstance links
                        ReadSubprocessReferencesActivitiesInstance(serializationContext, element, reader);
                        // Skip over any XML text nodes or end element markers
                        SerializationUtilities.Skip(reader);
                        break;
                    
                    case "endEvent":
                        // If we've found the end of an empty element
                        //	Skip past it and continue
                        if (reader.IsEmptyElement)
                        {
                        	SerializationUtilities.Skip(reader);
                            continue;
                        }
                        
                        // We expect to find a child element that
                        // be read by the SubprocessReferencesEndEventInstance serializer
                        // Skip past the start element marker
                        SerializationUtilities.SkipToFirstChild(reader);
                        // Call the serializer and read the SubprocessReferencesEndEventInstance links
                        ReadSubprocessReferencesEndEventInstance(serializationContext, element, reader);
                        // Skip over any XML text nodes or end element markers
                        SerializationUtilities.Skip(reader);
                        break;
                    
                    case "targetSubprocess":
                        // If we've found the end of an empty element
                        //	Skip past it and continue
                        if (reader.IsEmptyElement)
                        {
                        	SerializationUtilities.Skip(reader);
                            continue;
                        }
                        
                        // We expect to find a child element that
                        // be read by the SubprocessReferencesTargetSubprocessInstance serializer
                        // Skip past the start element marker
                        SerializationUtilities.SkipToFirstChild(reader);
                        // Call the serializer and read the SubprocessReferencesTargetSubprocessInstance links
                        ReadSubprocessReferencesTargetSubprocessInstance(serializationContext, element, reader);
                        // Skip over any XML text nodes or end element markers
                        SerializationUtilities.Skip(reader);
                        break;
                    
                    default:
                        return;
                }
             }
		}
		
		#region applied to the "conditions" child element
		/// <summary>
		/// Reads at most one SubprocessReferencesConditions link from inside a "conditions"
		/// wrapper. The reader must already be at the wrapper's first child. On return it is past
		/// the link or moniker that was used, or past every child if none matched.
		/// </summary>
		private static void ReadSubprocessReferencesConditionsInstance(SerializationContext serializationContext, Subprocess element, XmlReader reader)
        {
            // [If the link already exists]
            // 		Skip past it and exit
            // 
            // [While no failure occurred and the next node is an XML element]
            // Use the serializer for the SubprocessReferencesConditions relationship to create a "link" to this element
            // If we found an instance of the right type of link
            // 	Set its role players
            // 	Use the serializer for this instance's ClassId to deserialize it and exit
            //
            // Else create monikers as appropriate
            // The serializer may have returned a moniker to the right type of link
            // 	In this case we use it to create our own link and exit
            // 
            // Otherwise skip past the element
			
        	if (Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<SubprocessReferencesConditions>(element, SubprocessReferencesConditionsBase.SubprocessDomainRoleId).Count > 0)
			{
			    // If this subprocess already has a conditions link, the child is skipped rather
			    // than read. A repeated "conditions" wrapper therefore cannot add a second link.
			    SerializationUtilities.Skip(reader);
                return;
			}

            // Each pass tries the current sibling first as a full link element and then as a
            // moniker. An element that is neither is skipped, and the loop moves on until it
            // reaches a non-element node or a failure.
            while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                // Use the serializer for the SubprocessReferencesConditionsInstance relationship to create a "link" to this element
                DomainClassXmlSerializer linkSerializer = serializationContext.Directory.GetSerializer(SubprocessReferencesConditionsBase.DomainClassId);
                SubprocessReferencesConditions newLink = linkSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as SubprocessReferencesConditions;
                if (newLink != null)
                {
                    // The subprocess role is assigned before the link's own serializer reads the
                    // content, so that serializer sees the link with this end already in place.
                    // The serializer is looked up by the link's actual domain class, which may be
                    // a subclass of the relationship.
                    DomainRoleInfo.SetRolePlayer(newLink, SubprocessReferencesConditions.SubprocessDomainRoleId, element);
                    DomainClassXmlSerializer otherSerializer = serializationContext.Directory.GetSerializer(newLink.GetDomainClass().Id);
                    otherSerializer.Read(serializationContext, newLink, reader);
                    // Only the first link inside the wrapper is read. Any further siblings inside
                    // it are left for the caller's Skip.
                    return;
                }
                else
                {
                    // Note that the reader has not yet been moved beyond the parent element
                    // Create monikers as appropriate
                    DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(Conditions.DomainClassId);
			        // The moniker is parsed by the serializer of the target class, so the moniker
			        // tag must be one that class or one of its descendants recognises. Null here
			        // means the element was not a moniker either.
			        Moniker newMoniker = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, SubprocessReferencesConditionsBase.DomainClassId, element.Partition);
                    // Alternatively, the serializer may have returned a moniker to the right type of link
                    if (newMoniker != null)
                    {
                        // A bare moniker is accepted but reported, because Write always produces
                        // the full form with the link element around it. The link is still
                        // created, with the moniker as its other end, so the reference is resolved
                        // later by Id.
                        TeldeRaSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(SubprocessReferencesConditions));
                        SubprocessReferencesConditions link = new SubprocessReferencesConditions(element.Partition, new RoleAssignment(SubprocessReferencesConditionsBase.SubprocessDomainRoleId, element), new RoleAssignment(SubprocessReferencesConditionsBase.ConditionsDomainRoleId, newMoniker));

                        // Skip past the moniker
                        SerializationUtilities.Skip(reader);
                        return;
                    }
                    else
                    {
                        // Skip past the element
                        SerializationUtilities.Skip(reader);
                    }
			    }
            }

		}
		#endregion
		#region applied to the "activities" child element
		/// <summary>
		/// Same rules as ReadSubprocessReferencesConditionsInstance, for the single
		/// SubprocessReferencesActivities link inside an "activities" wrapper. The moniker form is
		/// parsed through the ActivitiesBase serializer.
		/// </summary>
		private static void ReadSubprocessReferencesActivitiesInstance(SerializationContext serializationContext, Subprocess element, XmlReader reader)
        {
            // [If the link already exists]
            // 		Skip past it and exit
            // 
            // [While no failure occurred and the next node is an XML element]
            // Use the serializer for the SubprocessReferencesActivities relationship to create a "link" to this element
            // If we found an instance of the right type of link
            // 	Set its role players
            // 	Use the serializer for this instance's ClassId to deserialize it and exit
            //
            // Else create monikers as appropriate
            // The serializer may have returned a moniker to the right type of link
            // 	In this case we use it to create our own link and exit
            // 
            // Otherwise skip past the element
			
        	if (Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<SubprocessReferencesActivities>(element, SubprocessReferencesActivitiesBase.SubprocessDomainRoleId).Count > 0)
			{
			    // An existing activities link means this wrapper is skipped unread, keeping at
			    // most one such link per subprocess.
			    SerializationUtilities.Skip(reader);
                return;
			}

            while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                // Use the serializer for the SubprocessReferencesActivitiesInstance relationship to create a "link" to this element
                DomainClassXmlSerializer linkSerializer = serializationContext.Directory.GetSerializer(SubprocessReferencesActivitiesBase.DomainClassId);
                SubprocessReferencesActivities newLink = linkSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as SubprocessReferencesActivities;
                if (newLink != null)
                {
                    DomainRoleInfo.SetRolePlayer(newLink, SubprocessReferencesActivities.SubprocessDomainRoleId, element);
                    DomainClassXmlSerializer otherSerializer = serializationContext.Directory.GetSerializer(newLink.GetDomainClass().Id);
                    otherSerializer.Read(serializationContext, newLink, reader);
                    return;
                }
                else
                {
                    // Note that the reader has not yet been moved beyond the parent element
                    // Create monikers as appropriate
                    DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(ActivitiesBase.DomainClassId);
			        Moniker newMoniker = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, SubprocessReferencesActivitiesBase.DomainClassId, element.Partition);
                    // Alternatively, the serializer may have returned a moniker to the right type of link
                    if (newMoniker != null)
                    {
                        TeldeRaSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(SubprocessReferencesActivities));
                        SubprocessReferencesActivities link = new SubprocessReferencesActivities(element.Partition, new RoleAssignment(SubprocessReferencesActivitiesBase.SubprocessDomainRoleId, element), new RoleAssignment(SubprocessReferencesActivitiesBase.ActivitiesDomainRoleId, newMoniker));

                        // Skip past the moniker
                        SerializationUtilities.Skip(reader);
                        return;
                    }
                    else
                    {
                        // Skip past the element
                        SerializationUtilities.Skip(reader);
                    }
			    }
            }

		}
		#endregion
		#region applied to the "endEvent" child element
		/// <summary>
		/// Same rules for "endEvent": at most one SubprocessReferencesEndEvent link per subprocess,
		/// and a moniker is parsed through the EndEvent serializer.
		/// </summary>
		private static void ReadSubprocessReferencesEndEventInstance(SerializationContext serializationContext, Subprocess element, XmlReader reader)
        {
            // [If the link already exists]
            // 		Skip past it and exit
            // 
            // [While no failure occurred and the next node is an XML element]
            // Use the serializer for the SubprocessReferencesEndEvent relationship to create a "link" to this element
            // If we found an instance of the right type of link
            // 	Set its role players
            // 	Use the serializer for this instance's ClassId to deserialize it and exit
            //
            // Else create monikers as appropriate
            // The serializer may have returned a moniker to the right type of link
            // 	In this case we use it to create our own link and exit
            // 
            // Otherwise skip past the element
			
        	if (Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<SubprocessReferencesEndEvent>(element, SubprocessReferencesEndEventBase.SubprocessDomainRoleId).Count > 0)
			{
			    SerializationUtilities.Skip(reader);
                return;
			}

            while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                // Use the serializer for the SubprocessReferencesEndEventInstance relationship to create a "link" to this element
                DomainClassXmlSerializer linkSerializer = serializationContext.Directory.GetSerializer(SubprocessReferencesEndEventBase.DomainClassId);
                SubprocessReferencesEndEvent newLink = linkSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as SubprocessReferencesEndEvent;
                if (newLink != null)
                {
                    DomainRoleInfo.SetRolePlayer(newLink, SubprocessReferencesEndEventBase.SubprocessDomainRoleId, element);
                    DomainClassXmlSerializer otherSerializer = serializationContext.Directory.GetSerializer(newLink.GetDomainClass().Id);
                    otherSerializer.Read(serializationContext, newLink, reader);
                    return;
                }
                else
                {
                    // Note that the reader has not yet been moved beyond the parent element
                    // Create monikers as appropriate
                    DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(EndEvent.DomainClassId);
			        Moniker newMoniker = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, SubprocessReferencesEndEventBase.DomainClassId, element.Partition);
                    // Alternatively, the serializer may have returned a moniker to the right type of link
                    if (newMoniker != null)
                    {
                        TeldeRaSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(SubprocessReferencesEndEvent));
                        SubprocessReferencesEndEvent link = new SubprocessReferencesEndEvent(element.Partition, new RoleAssignment(SubprocessReferencesEndEventBase.SubprocessDomainRoleId, element), new RoleAssignment(SubprocessReferencesEndEventBase.EndEventDomainRoleId, newMoniker));

                        // Skip past the moniker
                        SerializationUtilities.Skip(reader);
                        return;
                    }
                    else
                    {
                        // Skip past the element
                        SerializationUtilities.Skip(reader);
                    }
			    }
            }
		}
		#endregion
		#region applied to the "targetSubprocess" child element
		/// <summary>
		/// Same rules for "targetSubprocess", except that this subprocess plays the source role.
		/// The moniker is parsed through the SubprocessBase serializer, so it names another
		/// Subprocess.
		/// </summary>
		private static void ReadSubprocessReferencesTargetSubprocessInstance(SerializationContext serializationContext, Subprocess element, XmlReader reader)
        {
            // [If the link already exists]
            // 		Skip past it and exit
            // 
            // [While no failure occurred and the next node is an XML element]
            // Use the serializer for the SubprocessReferencesTargetSubprocess relationship to create a "link" to this element
            // If we found an instance of the right type of link
            // 	Set its role players
            // 	Use the serializer for this instance's ClassId to deserialize it and exit
            //
            // Else create monikers as appropriate
            // The serializer may have returned a moniker to the right type of link
            // 	In this case we use it to create our own link and exit
            // 
            // Otherwise skip past the element
			
        	if (Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<SubprocessReferencesTargetSubprocess>(element, SubprocessReferencesTargetSubprocessBase.SourceSubprocessDomainRoleId).Count > 0)
			{
			    SerializationUtilities.Skip(reader);
                return;
			}

            while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                // Use the serializer for the SubprocessReferencesTargetSubprocessInstance relationship to create a "link" to this element
                DomainClassXmlSerializer linkSerializer = serializationContext.Directory.GetSerializer(SubprocessReferencesTargetSubprocessBase.DomainClassId);
                SubprocessReferencesTargetSubprocess newLink = linkSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as SubprocessReferencesTargetSubprocess;
                if (newLink != null)
                {
                    // This subprocess fills the source role here; the other end of the link is the
                    // target subprocess.
                    DomainRoleInfo.SetRolePlayer(newLink, SubprocessReferencesTargetSubprocess.SourceSubprocessDomainRoleId, element);
                    DomainClassXmlSerializer otherSerializer = serializationContext.Directory.GetSerializer(newLink.GetDomainClass().Id);
                    otherSerializer.Read(serializationContext, newLink, reader);
                    return;
                }
                else
                {
                    // Note that the reader has not yet been moved beyond the parent element
                    // Create monikers as appropriate
                    DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(SubprocessBase.DomainClassId);
			        // The target is itself a Subprocess, so this moniker goes through the same
			        // TryCreateMonikerInstance logic as below, including the derived moniker tags.
			        Moniker newMoniker = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, SubprocessReferencesTargetSubprocessBase.DomainClassId, element.Partition);
                    // Alternatively, the serializer may have returned a moniker to the right type of link
                    if (newMoniker != null)
                    {
                        TeldeRaSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(SubprocessReferencesTargetSubprocess));
                        SubprocessReferencesTargetSubprocess link = new SubprocessReferencesTargetSubprocess(element.Partition, new RoleAssignment(SubprocessReferencesTargetSubprocessBase.SourceSubprocessDomainRoleId, element), new RoleAssignment(SubprocessReferencesTargetSubprocessBase.TargetSubprocessDomainRoleId, newMoniker));

                        // Skip past the moniker
                        SerializationUtilities.Skip(reader);
                        return;
                    }
                    else
                    {
                        // Skip past the element
                        SerializationUtilities.Skip(reader);
                    }
			    }
            }
		}
		#endregion
		
		/// <summary>
		/// Attempts to create an instance of the class or one of its subclasses
		/// based on the node at the current reader position.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The reader supplying the serialized data.</param>
		/// <param name="partition">The partition used to create new element.</param>
		/// <returns>
		/// The new instance or a null reference if unable to create an instance.
		/// </returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
    		 // [If any failure occurs, abort]
            // [If the end of the XML data hasn't been reached and the next element is an XML element node]
            // Initialise result as null
            // Get element name (local)
            // If the element name matches the XmlTagName for the class being serialized, then
            //      Create an instance of that class using that serializer
            //     Else
            //      [If subclass lookup table is not been constructed] Construct lookup table of subclassed elements supported by this serializer
            //      Test if the element is one of the available derived classes
            //      If the element does match a subclass,
            //          Get the serializer for this subclass
            //          Use this serializer to create the instance

            if (serializationContext == null)
            {
                // Returns null, without throwing, when a failure is already recorded, when the
                // reader is not on an element, or when the tag matches neither this class nor a
                // known descendant.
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

            ModelElement result = null;
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string localName = reader.LocalName;
                // The exact tag is checked before the lookup table. A descendant whose serializer
                // reused "subprocess" would therefore be created here as a plain Subprocess and
                // never reached through the table. The comparison uses current-culture rules, the
                // same as the table's key comparer.
                if (String.Compare(localName, XmlTagName, StringComparison.CurrentCulture) == 0)
                {
                    result = CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    // The table is built once per serializer instance, from the directory of the
                    // first partition that reaches this point, and is never rebuilt.
                    if (derivedClasses == null)
                    {
                        ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    DomainClassInfo derivedDomainClass = null;
                    if (derivedClasses.TryGetValue(localName, out derivedDomainClass) && derivedDomainClass != null)
                    {
                        // The descendant's own serializer creates the instance, so the element
                        // gets the derived class and that serializer's Id handling.
                        SubprocessSerializerBase serializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id) as SubprocessSerializerBase;
                        result = serializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
            }
            return result;
		}
		
		/// <summary>
		/// Creates a new instance of the class that is represented by this serializer.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The reader supplying the serialized data.</param>
		/// <param name="partition">The partition used to create the new element.</param>
		/// <returns>
		///   The new instance or a null reference if unable to create an instance.
		/// </returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
		        // [Read attribute data for 'id' value (as a GUID)]
            // [If the attribute does not exist or the value read is an empty string]
            // [Report a missing Id failure]
            // [Generate a new unique id]
            // [If the attribute was read but is not in a valid GUID format]
            // [Report failed conversion]
            // [If the id is valid]
            // [Create an instance of the domain class using the partition passing in the id as a property assignment]            
		    // Otherwise return null to indicate that the instance has not been created

            // Read attribute data for 'id' value (as a GUID)
            string text = reader.GetAttribute("Id");
            // The element is created with the Id from the file so that monikers holding this Id
            // resolve to it. A missing or empty Id is not fatal: a fresh GUID is generated and the
            // gap is reported. An Id that is present but is not a GUID is reported, and no element
            // is created.
            try
            {
                Guid id;
                if (string.IsNullOrEmpty(text))
                {
                    // Attribute is required
                    // Placeholder object not validated, so we generate a new GUID and report the missing value
                    id = Guid.NewGuid();
                    // Reported after generation so the message can carry the new Id.
                    TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
                }
                else
                {
                    // Accepts any form the Guid constructor takes, such as hyphenated, braced, or
                    // 32 plain hex digits. A FormatException or OverflowException from it is
                    // caught below and turned into a message and a null result.
                    id = new Guid(text);
                }
                return new Subprocess(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
            }
            // If the attribute value is not a valid Guid, report an error, returning null
            catch (ArgumentNullException)
            {
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), text);
            }
            catch (FormatException)
            {
                TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), text);
            }
            catch (OverflowException)
            {
                TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), text);
            }
            // Otherwise return null to indicate that the instance has not been created
            return null;
		}
		
		/// <summary>
		/// Constructs an association of element names and classes based
		/// at the current class down through its sub-classes.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="domainDataDirectory">The domain data directory.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// [Create new set of associations]
            // [Base domain class = this instance's class]
            // [Get list of current class's descendants]
            // [Foreach subclass]
            // [If the subclass can be instantiated,]
            // [Get a reference to the element serializer for the subclass]
            // [If the serializer exists]
            // [Get the subclass's element name specified by the serializer]
            // [If the subclass has an element name]
            // [Add an association in the lookup table]
            derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            // Descendants are always taken from SubprocessBase.DomainClassId, whichever derived
            // serializer runs this. Every instance therefore builds a table covering the same set
            // of classes.
            DomainClassInfo baseDomainClass = domainDataDirectory.GetDomainClass(SubprocessBase.DomainClassId);
            System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> subclasses = baseDomainClass.AllDescendants;
            if (subclasses != null)
            {
                foreach (DomainClassInfo derivedClass in subclasses)
                {
                    // Abstract classes cannot be instantiated, so they get no tag entry here.
                    if (!derivedClass.ImplementationClass.IsAbstract)
                    {
                        DomainClassXmlSerializer innerSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
                        if (innerSerializer != null)
                        {
                            string innerXmlTagName = innerSerializer.XmlTagName;
                            if (!string.IsNullOrEmpty(innerXmlTagName))
                            {
                                // Add throws ArgumentException if two descendants' serializers
                                // report the same tag. Descendants with no serializer or no tag
                                // are left out, so they cannot be created through this serializer.
                                derivedClasses.Add(innerXmlTagName, derivedClass);
                            }
                        }
                    }
                }
            }
		}
		
		/// <summary>
		/// Attempts to create a moniker instance based on the node at the current reader position.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The reader supplying the serialized data.</param>
		/// <param name="sourceRolePlayer">The element that points to the moniker to be created.</param>
		/// <param name="relDomainClassId">The id of the relationship that uses this moniker.</param>
		/// <param name="partition">The partition to use to create the moniker.</param>
		/// <returns>
		///   The moniker instance which was created or a null reference if no instance can be created.
		/// </returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{

			       // [If any failure occurs, abort]
            // [If the end of the XML data hasn't been reached and the next element is an XML element node]
            // Initialise result as null
            // Get element name (local)
            // If the element name matches the MonikerTagName for the class being serialized, then
            //      Create a moniker of this class using this serializer
            //     Else
            //      [If subclass lookup table is not been constructed] construct lookup table of subclassed elements supported by this serializer
            //      Test if the element is one of the available derived classes
            //      If the element does match a subclass,
            //          Get the serializer for this subclass
            //          Use this serializer to create the moniker of the subclass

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

            Moniker result = null;
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string localName = reader.LocalName;
                // MonikerTagName is matched here, not XmlTagName. A descendant is therefore found
                // under a different key than in TryCreateInstance.
                if (String.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0)
                {
                    result = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    // Built once per serializer instance, like derivedClasses, and never rebuilt.
                    if (derivedClassMonikers == null)
                    {
                        ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    DomainClassInfo derivedDomainClass = null;
                    if (derivedClassMonikers.TryGetValue(localName, out derivedDomainClass) && derivedDomainClass != null)
                    {
                        SubprocessSerializerBase serializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id) as SubprocessSerializerBase;
                        result = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }
            return result;
		}
		
		/// <summary>
		/// Creates a new moniker instance based on the reader state.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The reader supplying the serialized data.</param>
		/// <param name="sourceRolePlayer">The element that points to the moniker to be created.</param>
		/// <param name="relDomainClassId">The id of the relationship that uses this moniker.</param>
		/// <param name="partition">The partition to use when creating the moniker.</param>
		/// <returns>A new moniker instance or a null reference if no instance can be created.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// [Read attribute data for qualified element name from this serializer's specified moniker attribute name]
            // [If the attribute does not exist or the value read is an empty string]
            // [Return null to indicate that the moniker has not been created]
            // 
            // [Attempt to convert the value to a GUID]
            // [If the attribute was read but is read in an invalid guid format]
            // [Report a failed conversion to the requested type]
            // [Return null to indicate that the moniker has not been created]
            // 
            // [Convert GUID to canonical format string]
            // [Create a new moniker which is returned]
            string reference = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
            // A missing or empty reference is reported and yields null. Unlike CreateInstance, no
            // GUID is made up, because a moniker must point at an existing Id.
            if (string.IsNullOrEmpty(reference))
            {
				// Attribute is required
				TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
            }
			try
			{
			    Guid id = new Guid(reference);
				    // Normalizes the Id to the "D" form so the moniker key matches the Id that
				    // Write and CalculateQualifiedName emit in the same form. For example,
				    // "{0F8FAD5B-D9CB-469F-A165-70867728950E}" becomes
				    // "0f8fad5b-d9cb-469f-a165-70867728950e", because the "D" form is lowercase,
				    // hyphenated and has no braces.
				    reference = id.ToString("D", CultureInfo.CurrentCulture);
                     // The key pairs the normalized Id with the relationship id and
                     // SubprocessBase's class id. The class id is the same even when the moniker
                     // tag belonged to a descendant.
                     Moniker newMoniker = new Moniker(new MonikerKey(reference, relDomainClassId, SubprocessBase.DomainClassId, partition.Store), partition.Store);
                     // Location, line and column are copied onto the moniker for messages about
                     // it. Line and column stay unset when the reader does not implement
                     // IXmlLineInfo.
                     newMoniker.Location = serializationContext.Location;
					IXmlLineInfo lineInfo = reader as IXmlLineInfo;
                    if(lineInfo != null)
                    {
                        newMoniker.Line = lineInfo.LineNumber;
                        newMoniker.Column = lineInfo.LinePosition;
                    }
                    return newMoniker;
			}
			catch (FormatException)
			{
				// Invalid Guid
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), reference);
				return null;
			}
			catch (OverflowException)
			{
				// Invalid Guid
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), reference);
				return null;
			}
		}
		
		/// <summary>
		/// Constructs an association of element moniker names and classes based 
		/// at the current class down through its sub-classes.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="domainDataDirectory">The domain data directory.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
            
			// [Create new set of associations]
            // [Base domain class = this instance's class]
            // [Get list of current class's descendants]
            // [Foreach subclass]
            // [Get a reference to the element serializer for the subclass]
            // [If the serializer exists]
            // [Get the subclass's moniker element name specified by the serializer]
            // [If the subclass has a moniker element name]
            // [Add an association in the lookup table]
            derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo baseDomainClass = domainDataDirectory.GetDomainClass(SubprocessBase.DomainClassId);
            System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> subclasses = baseDomainClass.AllDescendants;
            if (subclasses != null)
            {
                // Unlike the instance table, abstract descendants are not filtered out here. Add
                // throws ArgumentException on a duplicate moniker tag.
                foreach (DomainClassInfo derivedClass in subclasses)
                {
                    DomainClassXmlSerializer innerSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
                    if (innerSerializer != null)
                    {
                        string innerMonikerElementName = innerSerializer.MonikerTagName;
                        if (!string.IsNullOrEmpty(innerMonikerElementName))
                        {
                            derivedClassMonikers.Add(innerMonikerElementName, derivedClass);
                        }
                    }
                }
            }
		}
		
		/// <summary>
		/// Writes a moniker reference to the specified element to the XML stream.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element for which a moniker reference is to be created.</param>
		/// <param name="writer">The writer used to serialize the data.</param>
		/// <param name="sourceRolePlayer">The element that points to the moniker.</param>
		/// <param name="relSerializer">The relationship serializer.</param>
		/// <devdoc>
		///   <para>
		/// This implementation never outputs a qualified name.
		///   </para>
		/// </devdoc>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// [Compute the qualified name of the element]
            // [Start a new moniker element]
            // [Write a new qualified name attribute on the moniker with the computed qualified name value]
            // Close the element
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
            if (sourceRolePlayer == null)
            {
                throw new ArgumentNullException("sourceRolePlayer");
            }
            if (relSerializer == null)
            {
                throw new ArgumentNullException("relSerializer");
            }
            // The attribute holds the bare Id in "D" form, the same form CreateMonikerInstance
            // normalizes to, so a written moniker reads back to the same key. No qualifier is
            // written.
            string qualifiedName = CalculateQualifiedName(serializationContext.Directory, element);
            writer.WriteStartElement(this.MonikerTagName);
            writer.WriteAttributeString(this.MonikerAttributeName, qualifiedName);
            writer.WriteEndElement();
		}
		
		/// <summary>
		/// Writes the serialization data for the supplied element to the supplied stream.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to be serialized.</param>
		/// <param name="writer">The writer used to serialize the data.</param>
		/// <param name="rootElementSettings">The settings that control the creation of the root element.</param>
		/// <devdoc>
		///   <para>
		/// This implementation invokes the serializers for the child and properties of the
		/// supplied element.
		///   </para>
		/// </devdoc>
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
            

			// [If the root element settings was intialized]
            // [Start an element within the target namespace for the schema]
            // [Else]
            // [Start an element with no namespace specified]
            // [Add optional version attribute]
            // Add id attribute
            // Write the attributes as properties
            // If there are no errors writing properties
            // Write child elements
            // Close the element

            if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
            {
                // The schema namespace is applied only when the settings supply one; otherwise the
                // element has no namespace.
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
			// writing out id first gives a major optimization in XmlReader.GetAttribute
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			WritePropertiesAsAttributes(serializationContext, element, writer);
            // Child elements are not written once writing attributes has failed.
            if (!serializationContext.Result.Failed)
            {
                WriteElements(serializationContext, element, writer);
            }
            // Written even after a failure, so the start tag above is always closed.
            writer.WriteEndElement();

		}
		
		/// <summary>
		/// Writes the supplied attributes of this element and its ancestors to the supplied stream.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to serialize as properties.</param>
		/// <param name="writer">The writer used to serialize the data.</param>
		///   <devdoc>
		///     <para>
		/// The base implementation invokes the property handlers of the base serializer.
		///     </para>
		///   </devdoc>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// [Write base class attributes first]
            // [Process 'HasConnectionsRemoved' property]
            // [Compute the value of the property as a string]
            // If there are no failures from calculating the string from the property value
            // If the optional flag is set or the property value is a non-default value
            // Write the attribute
		    
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
            // Base attributes are written first, and a failure there stops this class's attribute
            // from being written.
            Subprocess subprocess = element as Subprocess;
            if (!serializationContext.Result.Failed)
            {
		        // Process 'HasConnectionsRemoved' property
                bool value = subprocess.HasConnectionsRemoved;
                // A failure while converting the value also stops the attribute from being
                // written.
                string stringValue = SerializationUtilities.GetString(serializationContext, value);
                if (!serializationContext.Result.Failed)
                {

                	// The attribute is left out when the value serializes as "false", unless the
                	// context asks for default values to be written. Reading treats a missing
                	// attribute as "leave HasConnectionsRemoved as it is", so the omission
                	// round-trips only while the property's default is false.
                	if (serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(stringValue, "false") != 0)
                    {
                    	writer.WriteAttributeString("hasConnectionsRemoved", stringValue);
                    }
                }
            }

		}
		
		/// <summary>
		/// Writes the child elements of this element and its ancestors to the supplied stream.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to serialize elements for.</param>
		/// <param name="writer">The writer used to serialize the data.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// [Write base class elements first]
            // Subprocess
            // If no problems occurred
            // Write the conditions, activities, endEvent and targetSubprocess child elements
            base.WriteElements(serializationContext, element, writer);
            Subprocess subprocess = element as Subprocess;
            if (!serializationContext.Result.Failed)
            {
                WriteChildElements(serializationContext, subprocess, writer);
            }

		}
		
		/// <summary>
		/// Writes the child elements of this element and its ancestors to the supplied stream.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to serialize elements for.</param>
		/// <param name="writer">The writer used to serialize the data.</param>
		private static void WriteChildElements(SerializationContext serializationContext, Subprocess element, XmlWriter writer)
		{
            // Process conditions
            // [Get reference to the SubprocessReferencesConditionsInstance to write out]
            // If there are no failures and the specified child exists
            // Write a section start tag
            // Get the serializer for the link in the SubprocessReferencesConditionsInstance collection
            // Serialize the SubprocessReferencesConditionsInstance relationship
            // Write section end tag
            // Process activities
            // [Get reference to the SubprocessReferencesActivitiesInstance to write out]
            // If there are no failures and the specified child exists
            // Write a section start tag
            // Get the serializer for the link in the SubprocessReferencesActivitiesInstance collection
            // Serialize the SubprocessReferencesActivitiesInstance relationship
            // Write section end tag
            // Process endEvent
            // [Get reference to the SubprocessReferencesEndEventInstance to write out]
            // If there are no failures and the specified child exists
            // Write a section start tag
            // Get the serializer for the link in the SubprocessReferencesEndEventInstance collection
            // Serialize the SubprocessReferencesEndEventInstance relationship
            // Write section end tag
            // Process targetSubprocess
            // [Get reference to the SubprocessReferencesTargetSubprocessInstance to write out]
            // If there are no failures and the specified child exists
            // Write a section start tag
            // Get the serializer for the link in the SubprocessReferencesTargetSubprocessInstance collection
            // Serialize the SubprocessReferencesTargetSubprocessInstance relationship
            // Write section end tag

                // Process conditions
                SubprocessReferencesConditions subprocessReferencesConditionsInstance = SubprocessReferencesConditionsBase.GetLinkToConditions(element);
                // Each wrapper is written only when its link exists, and an absent wrapper reads
                // back as no link. Wrappers are written in the order conditions, activities,
                // endEvent, targetSubprocess, but the reader accepts them in any order. After the
                // first failure no further wrapper is started.
                if (!serializationContext.Result.Failed && subprocessReferencesConditionsInstance != null)
                {
					writer.WriteStartElement("conditions");
                    // Get the serializer
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(subprocessReferencesConditionsInstance.GetDomainClass().Id);
                    // The serializer is chosen by the link's actual class, matching how the reader
                    // picks it by the link's domain class.
                    serializer.Write(serializationContext, subprocessReferencesConditionsInstance, writer);

					writer.WriteEndElement();
                	
                }
                // Process activities
                SubprocessReferencesActivities subprocessReferencesActivitiesInstance = SubprocessReferencesActivitiesBase.GetLinkToActivities(element);
                if (!serializationContext.Result.Failed && subprocessReferencesActivitiesInstance != null)
                {
					writer.WriteStartElement("activities");
                    // Get the serializer
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(subprocessReferencesActivitiesInstance.GetDomainClass().Id);
                    serializer.Write(serializationContext, subprocessReferencesActivitiesInstance, writer);

					writer.WriteEndElement();
                	
                }
                // Process endEvent
                SubprocessReferencesEndEvent subprocessReferencesEndEventInstance = SubprocessReferencesEndEventBase.GetLinkToEndEvent(element);
                if (!serializationContext.Result.Failed && subprocessReferencesEndEventInstance != null)
                {
					writer.WriteStartElement("endEvent");
                    // Get the serializer
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(subprocessReferencesEndEventInstance.GetDomainClass().Id);
                    serializer.Write(serializationContext, subprocessReferencesEndEventInstance, writer);

					writer.WriteEndElement();
                	
                }
                // Process targetSubprocess
                SubprocessReferencesTargetSubprocess subprocessReferencesTargetSubprocessInstance = SubprocessReferencesTargetSubprocessBase.GetLinkToTargetSubprocess(element);
                if (!serializationContext.Result.Failed && subprocessReferencesTargetSubprocessInstance != null)
                {
					writer.WriteStartElement("targetSubprocess");
                    // Get the serializer
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(subprocessReferencesTargetSubprocessInstance.GetDomainClass().Id);
                    serializer.Write(serializationContext, subprocessReferencesTargetSubprocessInstance, writer);

					writer.WriteEndElement();
                	
                }

		}
		
		/// <summary>
		/// Generates a qualified name for an element using the model schema namespace.
		/// </summary>
		/// <param name="directory">The domain data directory to use when searching for components.</param>
		/// <param name="element">The element for which a qualified name is to be created.</param>
		/// <returns>
		/// The Id in canonical format for the element.
		/// </returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
		    // [If the supplied directory is not set]
            // [Throw a ArgumentNullException exception]
            // [If the supplied element is not set]
            // [Throw a ArgumentNullException exception]
			if(directory == null)
            {
                throw new ArgumentNullException("directory");
            }
            if(element == null)
            {
                throw new ArgumentNullException("element");
            }
            // Convert the id to its canonical string representation
            Subprocess instanceElement = element as Subprocess;
            // Only the element's Id is used; the directory is checked for null but plays no
            // further part.
            return instanceElement.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		
		/// <summary>
		/// A directory qualifier used to ensure that monikers can be quickly resolved
		/// in complex multi-file models.
		/// </summary>
		/// <param name="directory">The domain data directory to use when searching for components.</param>
		/// <param name="element">The element being referenced.</param>
		/// <returns>
		///   Always returns <see cref="String.Empty"/>.
		/// </returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
		    // [If the supplied directory is not set]
            // [Throw a ArgumentNullException exception]
            // [If the supplied element is not set]
            // [Throw a ArgumentNullException exception]
			if(directory == null)
            {
                // Monikers for Subprocess carry no qualifier, so they resolve by Id alone.
                throw new ArgumentNullException("directory");
            }
            if(element == null)
            {
                throw new ArgumentNullException("element");
            }
            // Return no moniker qualifier
            return string.Empty;
		}

		#endregion
	}
}
