namespace Jalrevik.TeldeRa
{
	#region Serializer class
	/// <summary>
	/// Synopsis: Serializes a code represented model into its logical XML format.
	/// Description: Serializes a code represented model into its logical XML format.
	/// </summary>
	public abstract class ActivityComShapeSerializerBase : Microsoft.VisualStudio.Modeling.Diagrams.NodeShapeSerializer
	{
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		#region Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		protected ActivityComShapeSerializerBase()
		{
		}
		#endregion

		#region Serialization
		#region Constants
		/// <summary>
		/// The XML tag of this class.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "activityComShape";
			}
		}
		/// <summary>
		/// The XML tag that monikerizes (or serializes) instances of this class.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "activityComShapeMoniker";
			}
		}
		/// <summary>
		/// Name of moniker attribute.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "Id";
			}
		}
		#endregion
		#region Serialize methods
		/// <summary>
		/// Deserializes an XmlReader into a DomainModel.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext that provides services and state information by which the serializer methods can serialize the given element and report any errors.</param>
		/// <param name="element">The ModelElement instance of ModelElement defined by the current DomainClass for the XmlReader.</param>
		/// <param name="reader">The XmlReader to be read.</param>
		/// <remarks>Cannot return an ElementGroup: elements group results must be added to the ElementGroupPrototype parameter that is a property of the SerializationContext</remarks>
		/// <exception cref="System.ArgumentNullException">serializationContext == null || element == null || reader == null</exception>
		public override void Read(
			Microsoft.VisualStudio.Modeling.SerializationContext serializationContext,
			Microsoft.VisualStudio.Modeling.ModelElement element,
			System.Xml.XmlReader reader)
		{
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			// An empty element such as <activityComShape ... /> has no children and no end tag, so
			// the child loop is skipped entirely. Once the context has failed, nothing more is
			// read.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// Should be positioned on the element tag, move to the first child element (if there is one)
				Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
				// Each ReadElements call must either consume the child elements it knows or leave
				// the reader on one it does not know. An unknown child is reported and skipped, so
				// every pass makes progress and the loop cannot spin on the same element.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					// VSTHRD200: Use "Async" suffix for async methods, specifically the base class method here.
					#pragma warning disable VSTHRD200
					ReadElements(serializationContext, element, reader);
					#pragma warning restore VSTHRD200
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}

			// This runs on every path, including empty elements and failed reads. It moves the
			// reader past this element's end tag so the caller resumes at the next sibling.
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}


		/// <summary>
		/// Deserializes attributes as properties.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext that provides services and state information by which the serializer methods can serialize the given element and report any errors.</param>
		/// <param name="element">The ModelElement instance of ModelElement defined by the current DomainClass for the XmlReader.</param>
		/// <param name="reader">The XmlReader to be read.</param>
		/// <exception cref="System.ArgumentNullException">serializationContext == null</exception>
		/// <exception cref="System.ArgumentNullException">element == null</exception>
		/// <exception cref="System.ArgumentNullException">reader == null</exception>
		protected override void ReadPropertiesFromAttributes(
			Microsoft.VisualStudio.Modeling.SerializationContext serializationContext,
			Microsoft.VisualStudio.Modeling.ModelElement element,
			System.Xml.XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// The as-cast gives null for an element that is not an ActivityComShape. The property
			// accesses below then throw, so callers must pass elements of this class or a
			// subclass.
			ActivityComShape thisElement = element as ActivityComShape;

			// FillColor attribute
			if (!serializationContext.Result.Failed)
			{
				string fillColorValue = reader.GetAttribute("fillColor");
				// An absent attribute leaves the property at its default.
				if (fillColorValue != null)
				{
					System.Drawing.Color value;
					// Text that cannot be converted to a Color is reported as ignored, and
					// FillColor keeps its current value. The load does not fail.
					if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<System.Drawing.Color>(Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(fillColorValue), out value))
					{
						thisElement.FillColor = value;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "fillColor", typeof(System.Drawing.Color), fillColorValue);
					}
				}
			}
			// OutlineColor attribute
			if (!serializationContext.Result.Failed)
			{
				string outlineColorValue = reader.GetAttribute("outlineColor");
				if (outlineColorValue != null)
				{
					System.Drawing.Color value;
					if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<System.Drawing.Color>(Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(outlineColorValue), out value))
					{
						thisElement.OutlineColor = value;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "outlineColor", typeof(System.Drawing.Color), outlineColorValue);
					}
				}
			}
		}

		/// <summary>
		/// Override try to create since we want to potentially create a custom object.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext that provides services and state information by which the serializer methods can serialize the given element and report any errors.</param>
		/// <param name="reader">The XmlReader to be read.</param>
		/// <param name="partition">The partition to create the element in.</param>
		/// <returns>Can return null</returns>
		/// <exception cref="System.ArgumentNullException">serializationContext == null</exception>
		/// <exception cref="System.ArgumentNullException">reader == null</exception>
		/// <exception cref="System.ArgumentNullException">partition == null</exception>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(
			Microsoft.VisualStudio.Modeling.SerializationContext serializationContext,
			System.Xml.XmlReader reader,
			Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			if (partition == null)
			{
				throw new System.ArgumentNullException("partition");
			}

			Microsoft.VisualStudio.Modeling.ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				// Only an exact match on this class's own tag is created here. Tags of derived
				// classes are sent to their own serializers.
				if (string.Compare(tagName, XmlTagName, System.StringComparison.CurrentCulture) == 0)
				{
#pragma warning disable VSTHRD200
					element = CreateInstance(serializationContext, reader, partition);
#pragma warning restore VSTHRD200
				}
				else
				{
					// Need to dynamically iterate through serializers to get class type of XmlTagName
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					Microsoft.VisualStudio.Modeling.DomainClassInfo matchingInfo = null;
					// Only tags of concrete descendants with a registered serializer are in the
					// table. An unknown tag leaves element null, and the caller treats that as
					// "not this serializer's element".
					if (derivedClasses.TryGetValue(tagName, out matchingInfo) && matchingInfo != null)
					{
						// The cast assumes every serializer registered for a descendant class
						// derives from this base. A serializer that does not would give null here
						// and fail on the next line.
						ActivityComShapeSerializerBase runtimeSerializer = serializationContext.Directory.GetSerializer(matchingInfo.Id) as ActivityComShapeSerializerBase;
#pragma warning disable VSTHRD200
						element = runtimeSerializer.CreateInstance(serializationContext, reader, partition);
#pragma warning restore VSTHRD200
					}
				}
			}
			return element;
		}

		/// <summary>
		/// Override create instance to generate an ID (if one is not already specified)
		/// </summary>
		/// <param name="serializationContext">The SerializationContext that provides services and state information by which the serializer methods can serialize the given element and report any errors.</param>
		/// <param name="reader">The XmlReader to be read.</param>
		/// <param name="partition">The partition to create the element in.</param>
		/// <returns>An instance of the model element.</returns>
		/// <exception cref="Microsoft.VisualStudio.Modeling.SerializationMessagesException">Guid is the wrong format or version.</exception>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(
			Microsoft.VisualStudio.Modeling.SerializationContext serializationContext,
			System.Xml.XmlReader reader,
			Microsoft.VisualStudio.Modeling.Partition partition)
		{
			string guidAsStr = reader.GetAttribute("Id");
			try
			{
			System.Guid guid;
			// A missing or empty Id is not an error. A fresh Guid is made and a MissingId message
			// is recorded, so the shape still loads, but it gets a new identity on every load.
			if (string.IsNullOrEmpty(guidAsStr))
			{
				guid = System.Guid.NewGuid();
				TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, guid);
			}
			else
			{
				// The Guid constructor throws FormatException for malformed text and
				// OverflowException for out-of-range hex values. Both are caught below and turned
				// into an InvalidPropertyValue message instead of an exception.
				guid = new System.Guid(guidAsStr);
			}
			return new ActivityComShape(
				partition,
				new Microsoft.VisualStudio.Modeling.PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, guid)
			);
			}
			catch (System.ArgumentNullException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), guidAsStr);
			}
			catch (System.FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), guidAsStr);
			}
			catch (System.OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), guidAsStr);
			}
			// This is reached only after a caught parse error. A null result tells the caller no
			// element was created.
			return null;
		}

		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// The tag comparisons here use the current culture, matching the string.Compare calls
			// that decide whether a tag belongs to this class itself.
			derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ActivityComShapeBase.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo in allDescendants)
				{
					System.Type modelClass = derivedClassInfo.ImplementationClass;
					// Abstract classes cannot be instantiated from XML, so they get no entry in
					// the element table. The moniker table does not apply this filter, because a
					// reference may name any descendant.
					if (!modelClass.IsAbstract)
					{
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
						if (serializer != null)
						{
							string tagName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(tagName))
							{
								// Dictionary.Add throws ArgumentException if two descendant
								// serializers report the same tag name. Tag names must therefore
								// be unique across the hierarchy.
								derivedClasses.Add(tagName, derivedClassInfo);
							}
						}
					}
				}
			}
		}
		#region Moniker serialization
		/// <summary>
		/// Deserializes a moniker xml into an actual moniker for the model element it was intended to represent.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext that provides services and state information by which the serializer methods can serialize the given element and report any errors.</param>
		/// <param name="reader">The XmlReader to be read.</param>
		/// <param name="sourceRolePlayer">The ModelElement to take the moniker of if none is found in the reader.</param>
		/// <param name="relDomainClassId">The element's DomainClass GUID.</param>
		/// <param name="partition">The Partition containing the monikerized element.</param>
		/// <returns>A Moniker for the given element.</returns>
		/// <exception cref="System.ArgumentNullException"> serializationContext == null || reader == null || sourceRolePlayer == null || partition == null</exception>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(
			Microsoft.VisualStudio.Modeling.SerializationContext serializationContext,
			System.Xml.XmlReader reader,
			Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer,
			System.Guid relDomainClassId,
			Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			if (sourceRolePlayer == null)
			{
				throw new System.ArgumentNullException("sourceRolePlayer");
			}
			if (partition == null)
			{
				throw new System.ArgumentNullException("partition");
			}

			Microsoft.VisualStudio.Modeling.Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				// Only an exact match on this class's own moniker tag is handled here. Other tags
				// are looked up in the descendant table.
				if (string.Compare(tagName, MonikerTagName, System.StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Need to dynamically iterate through serializers to get class type of MonikerTagName
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					Microsoft.VisualStudio.Modeling.DomainClassInfo matchingInfo = null;
					if (derivedClassMonikers.TryGetValue(tagName, out matchingInfo) && matchingInfo != null)
					{
						ActivityComShapeSerializerBase runtimeSerializer = serializationContext.Directory.GetSerializer(matchingInfo.Id) as ActivityComShapeSerializerBase;
						moniker = runtimeSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Deserializes a moniker xml into an actual moniker for the model element it was intended to represent.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext that provides services and state information by which the serializer methods can serialize the given element and report any errors.</param>
		/// <param name="reader">The XmlReader to be read.</param>
		/// <param name="sourceRolePlayer">The ModelElement to take the moniker of if none is found in the reader.</param>
		/// <param name="relDomainClassId">The element's DomainClass GUID.</param>
		/// <param name="partition">The Partition containing the monikerized element.</param>
		/// <returns>A Moniker for the given element.</returns>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(
			Microsoft.VisualStudio.Modeling.SerializationContext serializationContext,
			System.Xml.XmlReader reader,
			Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer,
			System.Guid relDomainClassId,
			Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The Id attribute holds the Guid in "D" form, for example
			// 3f2504e0-4f89-11d3-9a0c-0305e82c3301, as written by WriteMoniker through
			// CalculateQualifiedName.
			string qualifier = Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			// A reference without an Id is reported and yields no moniker rather than an
			// exception.
			if (string.IsNullOrEmpty(qualifier))
			{
				TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}

			try
			{
				System.Guid guid = new System.Guid(qualifier);
				// The qualifier is re-formatted to the canonical "D" form so it compares equal to
				// the form written out, whatever Guid spelling the file used. For example,
				// "{3F2504E0-...}" becomes "3f2504e0-...".
				qualifier = guid.ToString("D", System.Globalization.CultureInfo.CurrentCulture);

				Microsoft.VisualStudio.Modeling.Moniker moniker =
					new Microsoft.VisualStudio.Modeling.Moniker(
					new Microsoft.VisualStudio.Modeling.MonikerKey(qualifier, relDomainClassId, ActivityComShapeBase.DomainClassId, partition.Store),
					partition.Store);
				// Location, line and column are recorded so that an unresolved reference can be
				// reported at its place in the file. The line info exists only when the reader
				// implements IXmlLineInfo.
				moniker.Location = serializationContext.Location;
				System.Xml.IXmlLineInfo lineInfo = reader as System.Xml.IXmlLineInfo;
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (System.FormatException)
			{
				// The unparsed original text is reported, since the assignment to qualifier only
				// happens when the parse succeeds.
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), qualifier);
				return null;
			}
			catch (System.OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), qualifier);
				return null;
			}
		}
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ActivityComShapeBase.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo in allDescendants)
				{
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (serializer != null)
					{
						string tagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tagName))
						{
							// Two descendants with the same moniker tag would make Add throw here,
							// as in the element table.
							derivedClassMonikers.Add(tagName, derivedClassInfo);
						}
					}
				}
			}
		}
		#endregion // Moniker serialization
		#region Write methods
		/// <summary>
		/// Serializes an existing monikerized ModelElement into one of its DomainModel's monikers.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext that provides services and state information by which the serializer methods can serialize the given element and report any errors.</param>
		/// <param name="element">The ModelElement instance of ModelElement defined by the current DomainClass to write</param>
		/// <param name="writer">The XmlWriter to place the serialized moniker.</param>
		/// <param name="sourceRolePlayer">The source element whose serialization triggered the serialization of element. If element is serialized as a child element within a
		/// composition relationship, sourceRolePlayer will be the parent element whose serializer initiated the serialization; if element is serialized as part of an element group, sourceRolePlayer is the
		/// element that initiated the serialization; if element is being serialized as a root element, the parameter value will be null.</param>
		/// <param name="relSerializer">
		/// The DomainRelationshipXmlSerializer that is used to serialize a relationship or null.
		/// If element is being serialized as the source via a relSerializer,
		/// element is allowed to write the entire element and all its related elements (both through
		/// serialized and unserialized relationships).
		/// </param>
		/// <exception cref="System.ArgumentNullException"> serializationContext == null || element == null || writer == null || sourceRolePlayer == null || relSerializer == null </exception>
		public override void WriteMoniker(
			Microsoft.VisualStudio.Modeling.SerializationContext serializationContext,
			Microsoft.VisualStudio.Modeling.ModelElement element,
			System.Xml.XmlWriter writer,
			Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer,
			Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new System.ArgumentNullException("writer");
			}
			if (sourceRolePlayer == null)
			{
				throw new System.ArgumentNullException("sourceRolePlayer");
			}
			if (relSerializer == null)
			{
				throw new System.ArgumentNullException("relSerializer");
			}
			// Qualified name of element will be id in string format
			string mkrQual = CalculateQualifiedName(serializationContext.Directory, element);
			// A reference is written as an empty element carrying only the Id, for example
			// <activityComShapeMoniker Id="3f2504e0-..." />.
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, mkrQual);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Serializes a ModelElement into an XML moniker.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext that provides services and state information by which the serializer methods can serialize the given element and report any errors.</param>
		/// <param name="element">The ModelElement instance of ModelElement defined by the current DomainClass for the ModelElement.</param>
		/// <param name="writer">The XmlWriter to place the serialized ModelElement.</param>
		/// <exception cref="System.ArgumentNullException">serializationContext == null || element == null || writer == null</exception>
		/// <exception cref="System.ArgumentException">rootElementSettings != null and writer depth is not 0.</exception>
		public override void Write(
			Microsoft.VisualStudio.Modeling.SerializationContext serializationContext,
			Microsoft.VisualStudio.Modeling.ModelElement element,
			System.Xml.XmlWriter writer,
			Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new System.ArgumentNullException("writer");
			}

			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// Only a root element carries the schema namespace. Nested shapes are written
				// without one.
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			// The Id is always written in "D" form, which both CreateInstance and
			// CreateMonikerInstance can parse back.
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));

			WritePropertiesAsAttributes(serializationContext, element, writer);
			// Child elements are skipped once the attributes have reported a failure. The end tag
			// is still written so the XML stays well-formed.
			if (!serializationContext.Result.Failed)
			{
				// VSTHRD200: Use "Async" suffix for async methods, specifically the base class method here.
#pragma warning disable VSTHRD200
				WriteElements(serializationContext, element, writer);
#pragma warning restore VSTHRD200
			}

			writer.WriteEndElement();
		}


		/// <summary>
		/// Serializes attributes as properties.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext that provides services and state information by which the serializer methods can serialize the given element and report any errors.</param>
		/// <param name="element">The ModelElement instance of ModelElement defined by the current DomainClass for the XmlWriter.</param>
		/// <param name="writer">The XmlWriter in which to store the xml.</param>
		/// <exception cref="System.ArgumentNullException">serializationContext == null</exception>
		/// <exception cref="System.ArgumentNullException">element == null</exception>
		/// <exception cref="System.ArgumentNullException">writer == null</exception>
		protected override void WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			ActivityComShape thisElement = element as ActivityComShape;

			// Write FillColor attribute
			if (!serializationContext.Result.Failed)
			{
				System.Drawing.Color value = thisElement.FillColor;
				string str = Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString(serializationContext, value);
				// GetString may record a failure in the context. In that case the attribute is
				// left out rather than written with a bad value.
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("fillColor", str);
				}
			}
			// Write OutlineColor attribute
			if (!serializationContext.Result.Failed)
			{
				System.Drawing.Color value = thisElement.OutlineColor;
				string str = Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString(serializationContext, value);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("outlineColor", str);
				}
			}
		}
		/// <summary>
		/// This method returns the qualified name of the element using the element's guid.
		/// </summary>
		/// <param name="directory">DomainModel list to use if the domain classes that need
		/// to be serialized are from another model</param>
		/// <param name="element">element that will be serialized and needs a moniker qualifier</param>
		/// <returns>moniker qualifier</returns>
		/// <exception cref="System.ArgumentNullException">directory == null || element == null</exception>
		public override string CalculateQualifiedName(
			Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory,
			Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}

			ActivityComShape thisElement = element as ActivityComShape;

			// The qualified name is the element's Guid in "D" form, which matches the form
			// CreateMonikerInstance normalizes to on reading.
			return thisElement.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Returns the qualifier that will be put onto the moniker if it is different then the default moniker being serialized with the element.
		/// </summary>
		/// <param name="directory">DomainModel list to use if the domain classes that need
		/// to be serialized are from another model</param>
		/// <param name="element">element that will be serialized and needs a moniker qualifier</param>
		/// <returns>moniker qualifier</returns>
		/// <exception cref="System.ArgumentNullException">directory == null || element == null</exception>
		public override string GetMonikerQualifier(
			Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory,
			Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}

			// Monikers of this class need no extra qualifier, because the Guid alone identifies
			// the element.
			return string.Empty;
		}
		#endregion // Write methods
		#endregion // Serialize methods
		#endregion // Serialization
	}
	/// <summary>
	/// Synopsis: Serializes a code represented model into its logical XML format.
	/// Description: Serializes a code represented model into its logical XML format.
	/// </summary>
	public class ActivityComShapeSerializer : ActivityComShapeSerializerBase
	{
		#region With no factory registered. Not DSL specific
		/// <summary>
		/// Constructor.
		/// </summary>
		public ActivityComShapeSerializer()
		{
		}
		#endregion
	}
	#endregion
}
