namespace Jalrevik.TeldeRa
{
	#region Using Directives

	using System;																// from mscorlib.dll
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Globalization;
	using System.Xml;
	using System.Xml.Schema;
	using Microsoft.VisualStudio.Modeling;										// from Microsoft.VisualStudio.Modeling.Sdk.dll

	#endregion

	/// <summary>
	/// Base serializer for the DesignerModel domain class. Reads and writes the model's
	/// root element, its attributes and its nested pools.
	/// </summary>
	public abstract class DesignerModelSerializerBase : DomainClassXmlSerializer
	{
		#region OnRead methods

		/// <summary>
		/// Deserializes the DSL root element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The object being deserialized.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="schemaResolver">Resolves the schema used to validate the document.</param>
		/// <remarks>
		/// This implements the ReadRootElement method.
		/// </remarks>
		public override void ReadRootElement(SerializationContext serializationContext, ModelElement element, XmlReader reader, ISchemaResolver schemaResolver)
		{
			// Element is not checked here because Read performs that check before it is used.
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			// Check version
			this.CheckVersion(serializationContext, reader);
			// Only continue if the version is ok
			if (!serializationContext.Result.Failed)
			{
				// Check the document using a schema
				if (schemaResolver != null)
				{
					// The root element's namespace selects the schema; a document with no
					// namespace is read without validation and without a missing-schema message.
					string targetNamespace = reader.NamespaceURI;
					if (!String.IsNullOrEmpty(targetNamespace))
					{
						IList<string> schemas = schemaResolver.ResolveSchema(targetNamespace);
						if (schemas != null && schemas.Count > 0)
						{
							// We will use the first schema in the list.
							if (schemas.Count > 1)
							{
								// Only a message is recorded here; reading continues with the
								// first schema returned.
								TeldeRaSerializationBehaviorSerializationMessages.AmbiguousSchema(serializationContext, reader,
									targetNamespace, schemas[0]);
							}
							// Set up the XML validator
							XmlSchemaSet schemaSet = new XmlSchemaSet(reader.NameTable);
							schemaSet.Add(targetNamespace, schemas[0]);
							XmlReaderSettings readerSettings = new XmlReaderSettings();
							readerSettings.ConformanceLevel = ConformanceLevel.Auto; // to support fragments
							readerSettings.ValidationType = ValidationType.Schema;
							readerSettings.Schemas = schemaSet;
							TeldeRaSerializationBehaviorSchemaValidationCallback callback = new TeldeRaSerializationBehaviorSchemaValidationCallback(serializationContext);
							readerSettings.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(callback.Handler);
							// The validating reader wraps the original one, so every node read
							// below passes through validation and each error is reported to the
							// context through the callback rather than thrown.
							using (XmlReader validatingReader = XmlReader.Create(reader, readerSettings))
							{
								// The callback gets the validating reader only after it exists, so
								// messages carry the position of that reader; until this point it
								// reports with a null reader.
								callback.Reader = validatingReader;
								this.Read(serializationContext, element, validatingReader);
							}
							// The fragment has already been read through the validating reader, so
							// falling through would read it a second time.
							return;
						}
						else
						{
							// A missing schema is only reported; the document is then read below
							// without validation.
							TeldeRaSerializationBehaviorSerializationMessages.NoSchema(serializationContext, reader, targetNamespace);

						}
					}
				}
				// Process fragment without schema validation
				this.Read(serializationContext, element, reader);
			}
		}

		/// <summary>
		/// Checks the dslVersion attribute of the current element against the expected schema version.
		/// Generally call this before deserializing the root element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader.</param>
		protected virtual void CheckVersion(SerializationContext serializationContext, XmlReader reader)
		{
			System.Version elementVersion = new System.Version("1.0.0.0");
			// Read the version at this level and report errors relative to this element
			string versionValue = reader.GetAttribute("dslVersion");
			// A missing dslVersion attribute is accepted silently and treated as the expected
			// version.
			if (versionValue != null)
			{
				try
				{
					// Check to see if the version on the element
					// is different to the expected value
					System.Version parsedVersion = new System.Version(versionValue);
					// Version compares every component, so "1.0" parses with the build and
					// revision undefined and is not equal to 1.0.0.0.
					if (parsedVersion != elementVersion)
					{
						TeldeRaSerializationBehaviorSerializationMessages.VersionMismatch(serializationContext, reader,
							elementVersion, parsedVersion);
					}
				}
				catch (ArgumentException)
				{
					// An empty or single-component string such as "1" makes the Version
					// constructor throw ArgumentException.
					TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader,
						"dslVersion",
						typeof(System.Version), versionValue);
				}
				catch (FormatException)
				{
					// Non-numeric components such as "1.x" throw FormatException.
					TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader,
						"dslVersion",
						typeof(System.Version), versionValue);
				}
				catch (OverflowException)
				{
					// A component beyond the range of Int32 throws OverflowException.
					TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader,
						"dslVersion",
						typeof(System.Version), versionValue);
				}
			}
		}
		#endregion

		#region OnWrite methods

		/// <summary>
		/// Serializes the DSL root elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The object being serialized.</param>
		/// <param name="writer">XmlWriter.</param>
		/// <remarks>
		/// This implements the WriteRootElement method.
		/// </remarks>
		public override void WriteRootElement(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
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

			// The namespace and version written here must match what CheckVersion and the schema
			// resolver expect on load, or a saved file will fail its own version check or go
			// unvalidated.
			RootElementSettings rootSettings = new RootElementSettings();
			rootSettings.SchemaTargetNamespace = "http://schemas.microsoft.com/dsltools/TeldeRa";
			rootSettings.Version = new System.Version("1.0.0.0");
			this.Write(serializationContext, element, writer, rootSettings);
		}

		#endregion
		#region Auto-generated code

		/// <summary>
		/// Both lookup tables are built lazily on first use and then kept for the life of this
		/// serializer, so domain classes registered later are not picked up.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Gets the XML tag name for this XML element 'DesignerModel'.
		/// </summary>
		public override string XmlTagName
		{ 
			[System.Diagnostics.DebuggerStepThrough]
			get { return @"designerModel"; }
		}

		/// <summary>
		/// Gets the XML tag name for this XML moniker element 'DesignerModel'.
		/// </summary>
		public override string MonikerTagName
		{ 
			[System.Diagnostics.DebuggerStepThrough]
			get { return @"designerModelMoniker"; }
		}

		/// <summary>
		/// Gets the XML tag name for the attribute that contains the moniker to this XML element 'DesignerModel'.
		/// </summary>
		public override string MonikerAttributeName
		{ 
			[System.Diagnostics.DebuggerStepThrough]
			get { return @"Id"; }
		}

		#region OnRead methods

		/// <summary>
		/// Deserializes this domain class and its nested elements from XML.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The object being deserialized.</param>
		/// <param name="reader">XmlReader.</param>
		/// <remarks>
		/// This implements the Read method.
		/// </remarks>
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

			// Attributes must be read before SkipToFirstChild moves the reader off the start tag,
			// since GetAttribute only sees the attributes of the current element.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// An empty element has no children; the final Skip below still consumes its tag.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					this.ReadElements(serializationContext, element, reader);
					// ReadElements consumes only a recognised pools element; any other element
					// left at the current position would stop the loop from advancing, so it is
					// reported and skipped.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);// Skip any nested element to recover
						SerializationUtilities.Skip(reader);
					}
				}
			}
			// Leaves the reader positioned after this element's end tag, which callers rely on
			// when reading siblings.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads the properties for this domain type from XML attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The object being deserialized.</param>
		/// <param name="reader">XmlReader.</param>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// The cast yields null for any element that is not a DesignerModel, and the property
			// assignments below would then throw.
			DesignerModel instanceOfElement = element as DesignerModel;
			// read attributes
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("documentation");
				if (attribValue != null)
				{
					string result;
					// An attribute that is present but fails conversion is reported and the
					// property keeps its current value; an absent attribute leaves it untouched
					// without any message.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attribValue), out result)) {
						instanceOfElement.Documentation = result;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "documentation", typeof(string), attribValue);// Value will not be set
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("properties");
				if (attribValue != null)
				{
					string result;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attribValue), out result)) {
						instanceOfElement.Properties = result;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "properties", typeof(string), attribValue);// Value will not be set
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("participants");
				if (attribValue != null)
				{
					string result;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attribValue), out result)) {
						instanceOfElement.Participants = result;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "participants", typeof(string), attribValue);// Value will not be set
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("extended");
				if (attribValue != null)
				{
					string result;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attribValue), out result)) {
						instanceOfElement.Extended = result;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "extended", typeof(string), attribValue);// Value will not be set
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// The writer omits version when it equals "JalrevikDesigner60", so an absent
				// attribute relies on that being the property's default.
				string attribValue = reader.GetAttribute("version");
				if (attribValue != null)
				{
					string result;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attribValue), out result)) {
						instanceOfElement.Version = result;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "version", typeof(string), attribValue);// Value will not be set
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("type");
				if (attribValue != null)
				{
					string result;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attribValue), out result)) {
						instanceOfElement.Type = result;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "type", typeof(string), attribValue);// Value will not be set
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("name");
				if (attribValue != null)
				{
					string result;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attribValue), out result)) {
						instanceOfElement.Name = result;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "name", typeof(string), attribValue);// Value will not be set
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("attributes");
				if (attribValue != null)
				{
					string result;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attribValue), out result)) {
						instanceOfElement.Attributes = result;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "attributes", typeof(string), attribValue);// Value will not be set
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// For the bool, int, long and Guid attributes below, text that does not parse as
				// that type is reported as ignored rather than failing the load.
				string attribValue = reader.GetAttribute("hasStartLink");
				if (attribValue != null)
				{
					bool result;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attribValue), out result)) {
						instanceOfElement.HasStartLink = result;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "hasStartLink", typeof(bool), attribValue);// Value will not be set
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("styleDocument");
				if (attribValue != null)
				{
					string result;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attribValue), out result)) {
						instanceOfElement.StyleDocument = result;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "styleDocument", typeof(string), attribValue);// Value will not be set
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("pBPScheme");
				if (attribValue != null)
				{
					string result;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attribValue), out result)) {
						instanceOfElement.PBPScheme = result;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "pBPScheme", typeof(string), attribValue);// Value will not be set
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("xPDLSheme");
				if (attribValue != null)
				{
					string result;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attribValue), out result)) {
						instanceOfElement.XPDLSheme = result;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "xPDLSheme", typeof(string), attribValue);// Value will not be set
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("serversInfo");
				if (attribValue != null)
				{
					string result;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attribValue), out result)) {
						instanceOfElement.ServersInfo = result;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "serversInfo", typeof(string), attribValue);// Value will not be set
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("bRulesStates");
				if (attribValue != null)
				{
					string result;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attribValue), out result)) {
						instanceOfElement.BRulesStates = result;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "bRulesStates", typeof(string), attribValue);// Value will not be set
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("startLinksSubPro");
				if (attribValue != null)
				{
					string result;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attribValue), out result)) {
						instanceOfElement.StartLinksSubPro = result;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "startLinksSubPro", typeof(string), attribValue);// Value will not be set
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// The writer omits idLastElement when it equals 1, so an absent attribute must
				// leave the property at a default of 1 for a round trip to keep its value.
				string attribValue = reader.GetAttribute("idLastElement");
				if (attribValue != null)
				{
					int result;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attribValue), out result)) {
						instanceOfElement.IdLastElement = result;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idLastElement", typeof(int), attribValue);// Value will not be set
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("saveImage");
				if (attribValue != null)
				{
					bool result;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attribValue), out result)) {
						instanceOfElement.SaveImage = result;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "saveImage", typeof(bool), attribValue);// Value will not be set
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("saveWithOutParser");
				if (attribValue != null)
				{
					bool result;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attribValue), out result)) {
						instanceOfElement.SaveWithOutParser = result;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "saveWithOutParser", typeof(bool), attribValue);// Value will not be set
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("subprocessId");
				if (attribValue != null)
				{
					Guid result;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attribValue), out result)) {
						instanceOfElement.SubprocessId = result;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "subprocessId", typeof(Guid), attribValue);// Value will not be set
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("subprocessParentId");
				if (attribValue != null)
				{
					Guid result;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attribValue), out result)) {
						instanceOfElement.SubprocessParentId = result;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "subprocessParentId", typeof(Guid), attribValue);// Value will not be set
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("parentLevel");
				if (attribValue != null)
				{
					long result;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attribValue), out result)) {
						instanceOfElement.ParentLevel = result;
					}
					else {
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "parentLevel", typeof(long), attribValue);// Value will not be set
					}
				}
			}
		}

		/// <summary>
		/// Reads the nested elements of this domain class.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The object being deserialized.</param>
		/// <param name="reader">XmlReader.</param>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			DesignerModel instanceOfElement = element as DesignerModel;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				ReadChildElements(serializationContext, instanceOfElement, reader);
			}
		}

		private static void ReadChildElements(SerializationContext serializationContext, DesignerModel element, XmlReader reader)
		{
			// The tag match is culture-sensitive and case-sensitive; an element with another name
			// is left unread for the caller to report and skip.
			if (!serializationContext.Result.Failed &&
				!reader.EOF && reader.NodeType == XmlNodeType.Element &&
				string.Compare(reader.LocalName, "pools", StringComparison.CurrentCulture) == 0)
			{
				// An empty pools element holds no pools, so it is only consumed.
				if (reader.IsEmptyElement)
				{
					SerializationUtilities.Skip(reader); 
				}
				else
				{
					SerializationUtilities.SkipToFirstChild(reader);
					ReadDesignerModelHasPoolsInstances(serializationContext, element, reader);
					// Consumes the end tag of the pools element after all its children are read.
					SerializationUtilities.Skip(reader);
				}
			}
		}

		private static void ReadDesignerModelHasPoolsInstances(SerializationContext serializationContext, DesignerModel element, XmlReader reader)
		{
			// Each child is read either as a pool written in short form or as a full-form
			// relationship link; each branch consumes exactly one element so the loop advances.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				DomainClassXmlSerializer ser = serializationContext.Directory.GetSerializer(PoolsBase.DomainClassId);
				Pools target = ser.TryCreateInstance(serializationContext, reader, element.Partition) as Pools;
				if (target != null)
				{
					// Adding to the collection creates the DesignerModelHasPools link before the
					// pool's own content is read.
					element.Pools.Add(target); // relationship fixup
					DomainClassXmlSerializer xmlSerializer = serializationContext.Directory.GetSerializer(target.GetDomainClass().Id);
					xmlSerializer.Read(serializationContext, target, reader);
				}
				else
				{
					Type expectedRelType = typeof(DesignerModelHasPools);
					DomainRelationshipXmlSerializer relSer = serializationContext.Directory.GetSerializer(DesignerModelHasPools.DomainClassId) as DomainRelationshipXmlSerializer;
					// The relationship serializer is used through an as-cast, so a serializer
					// registered with another type would leave relSer null here.
					DesignerModelHasPools link = relSer.TryCreateInstance(serializationContext, reader, element.Partition) as DesignerModelHasPools;
					if (link != null)
					{
						// Full form is expected only for derived relationship types; an exact
						// DesignerModelHasPools link in full form is still read but reported.
						if (link.GetType() == expectedRelType)
						{ // A link of exactly this relationship type should have been written in short form.
							TeldeRaSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, typeof(DesignerModelHasPools));
						}
						// The source role is set explicitly because a link created this way has
						// not yet been attached to this model.
						DomainRoleInfo.SetRolePlayer(link, DesignerModelHasPools.DesignerModelDomainRoleId, element);
						DomainClassXmlSerializer xmlSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
						xmlSerializer.Read(serializationContext, link, reader);
					}
					else
					{ // Couldn't create either element or link.
						// An element that is neither a pool nor a link is skipped without a
						// message of its own.
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}
		#endregion

		#region OnCreationMethods

		/// <summary>
		/// Creates an instance of this class or of a derived class, depending on the current XML element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="partition">Partition where the element will be created.</param>
		/// <returns>The element that was created, null otherwise.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			if (reader == null) { throw new ArgumentNullException("reader"); }
			if (partition == null) { throw new ArgumentNullException("partition"); }
			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				// An exact tag match creates this class; otherwise the tag is looked up among
				// concrete derived classes.
				if (string.Compare(tagName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{ // Create an instance for this domain class
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{ // Otherwise, try to find the correct type of some derived class to create.
					if (this.derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					DomainClassInfo derivedClassInfo = null;
					// An unknown tag leaves element null, so the caller decides how to handle it.
					if (this.derivedClasses.TryGetValue(tagName, out derivedClassInfo) && derivedClassInfo != null)
					{
						DesignerModelSerializerBase serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as DesignerModelSerializerBase;
						element = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

		/// <summary>
		/// Creates an instance of this domain class element within the given partition.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="partition">Partition where the element will be created.</param>
		/// <returns>The element that was created, null otherwise.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string idValue = reader.GetAttribute("Id");
			try
			{
				// A missing Id is replaced with a new Guid and reported, so each load of such a
				// file gives the model a different identity.
				Guid id = string.IsNullOrEmpty(idValue) ? Guid.NewGuid() : new Guid(idValue);
				if (string.IsNullOrEmpty(idValue))
				{
					TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				// The Id is assigned at construction so later monikers in the same file can
				// resolve to it.
				return new DesignerModel(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
			}
			catch (ArgumentNullException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader,
					"Id", typeof(Guid), idValue);
			}
			catch (FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader,
					"Id", typeof(Guid), idValue);
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader,
					"Id", typeof(Guid), idValue);
			}

			// Reached only after one of the catch blocks, meaning the Id text could not be turned
			// into a Guid.
			return null;
		}

		private void ConstructDerivedClassesLookupTable(
			SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{ // Construct the lookup table from the XML tag names of all concrete derived classes
			// Dictionary.Add throws if two concrete derived classes declare the same tag name.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo entryClassInfo = domainDataDirectory.GetDomainClass(DesignerModelBase.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedClassInfos = entryClassInfo.AllDescendants;
			if (derivedClassInfos != null)
			{
				foreach (DomainClassInfo derivedClassInfo in derivedClassInfos)
				{
					Type derivedClassType = derivedClassInfo.ImplementationClass;
					// Abstract classes cannot be instantiated, so they get no entry and their tag
					// falls through to a null result.
					if (!derivedClassType.IsAbstract)
					{ // Ignore abstract classes
						DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
						if (derivedClassSerializer != null)
						{
							string derivedClassXmlTagName = derivedClassSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(derivedClassXmlTagName))
							{
								this.derivedClasses.Add(derivedClassXmlTagName, derivedClassInfo);
							}
						}
					}
				}
			}
		}
		#endregion

		#region Moniker methods

		/// <summary>
		/// Tries to create an instance of this moniker class element within the given partition.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="sourceRolePlayer">The source role player for this moniker.</param>
		/// <param name="relDomainClassId">The relationship id that this moniker has a role in.</param>
		/// <param name="partition">The partition within which the new moniker element should be created.</param>
		/// <returns>The moniker instance.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader,
			ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			if (reader == null) { throw new ArgumentNullException("reader"); }
			if (sourceRolePlayer == null) { throw new ArgumentNullException("sourceRolePlayer"); }
			if (partition == null) { throw new ArgumentNullException("partition"); }
			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				if (string.Compare(tagName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{ // Create an instance for this domain class
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{ // Otherwise, try to find the moniker of some derived class to create.
					if (this.derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					DomainClassInfo derivedClassInfo = null;
					if (this.derivedClassMonikers.TryGetValue(tagName, out derivedClassInfo) && derivedClassInfo != null)
					{
						DesignerModelSerializerBase serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as DesignerModelSerializerBase;
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Creates a moniker for this domain class element within the given partition.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="sourceRolePlayer">The source role player for this moniker.</param>
		/// <param name="relDomainClassId">The relationship id that this moniker has a role in.</param>
		/// <param name="partition">The partition within which the new moniker element should be created.</param>
		/// <returns>The moniker instance.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader,
			ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Create the moniker element, get the ID...
			string idValue = SerializationUtilities.UnescapeXmlString(
				reader.GetAttribute(this.MonikerAttributeName));

			// Monikers have no fallback Id; a missing one is reported and produces no reference.
			if (string.IsNullOrEmpty(idValue))
			{
				TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			try
			{
				Guid id = new Guid(idValue);
				//normalize
				idValue = id.ToString("D", CultureInfo.CurrentCulture);
				Moniker target = new Moniker(new MonikerKey(idValue, relDomainClassId, DesignerModelBase.DomainClassId, partition.Store), partition.Store);
				// The file location and line position are stored so an unresolved reference can
				// later be reported at its source.
				target.Location = serializationContext.Location;
				// Get line info
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (lineInfo != null)
				{
					target.Line = lineInfo.LineNumber;
					target.Column = lineInfo.LinePosition;
				}
				return target;
			}
			catch (FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader,
					this.MonikerAttributeName, typeof(Guid), idValue);
				return null;
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader,
					this.MonikerAttributeName, typeof(Guid), idValue);
				return null;
			}
		}
		private void ConstructDerivedClassMonikersLookupTable(
			SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{ // Construct the lookup table from the moniker tag names of all derived classes
			// Unlike the element table, abstract classes are included here since a moniker only
			// refers to an element and creates none.
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo entryClassInfo = domainDataDirectory.GetDomainClass(DesignerModelBase.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedClassInfos = entryClassInfo.AllDescendants;
			if (derivedClassInfos != null)
			{
				foreach (DomainClassInfo derivedClassInfo in derivedClassInfos)
				{
					DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (derivedClassSerializer != null)
					{
						string derivedClassMonikerTagName = derivedClassSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedClassMonikerTagName))
						{
							this.derivedClassMonikers.Add(derivedClassMonikerTagName, derivedClassInfo);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the moniker element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">XmlWriter.</param>
		/// <param name="sourceRolePlayer">The source role player for this moniker.</param>
		/// <param name="relSerializer">The serializer for the relationship that the source role play is in.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer,
			ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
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
			if (sourceRolePlayer == null)
			{
				throw new ArgumentNullException("sourceRolePlayer");
			}
			if (relSerializer == null)
			{
				throw new ArgumentNullException("relSerializer");
			}

			// The moniker attribute holds the element's Guid in "D" format, matching the
			// normalisation in CreateMonikerInstance.
			string id = this.CalculateQualifiedName(serializationContext.Directory, element);
			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(this.MonikerAttributeName, id);
			writer.WriteEndElement();
		}
		#endregion

		#region OnWrite methods

		/// <summary>
		/// Serializes this DomainClassInfo into Xml.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">XmlWriter.</param>
		/// <param name="rootElementSettings">Settings that indicate how to write the root xml element.</param>
		/// <remarks>
		/// This implements the Write method.
		/// </remarks>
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

			// Only the root is written with a target namespace; nested uses pass null settings and
			// are written without namespace or version.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			if (rootElementSettings != null)
			{
				// Version
				if (rootElementSettings.Version != null)
				{
					writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
				}
			}

			// The Id attribute is always written so references to this model can be resolved on
			// load.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			// write properties
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Check for failure by both the write properties and write elements methods.
			if (!serializationContext.Result.Failed)
			{
				// write out nested elements...
				this.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the properties to the XmlWriter.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">XmlWriter.</param>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			DesignerModel instanceOfElement = element as DesignerModel;
			if (!serializationContext.Result.Failed)
			{
				string documentationPropValue = instanceOfElement.Documentation;
				// Empty and null strings are left out of the file; on load an absent attribute
				// leaves the property as it was, so an empty value and a default cannot be told
				// apart.
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(documentationPropValue))
				{
					writer.WriteAttributeString("documentation", documentationPropValue);
				}

			}
			if (!serializationContext.Result.Failed)
			{
				string propertiesPropValue = instanceOfElement.Properties;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertiesPropValue))
				{
					writer.WriteAttributeString("properties", propertiesPropValue);
				}

			}
			if (!serializationContext.Result.Failed)
			{
				string participantsPropValue = instanceOfElement.Participants;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(participantsPropValue))
				{
					writer.WriteAttributeString("participants", participantsPropValue);
				}

			}
			if (!serializationContext.Result.Failed)
			{
				string extendedPropValue = instanceOfElement.Extended;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(extendedPropValue))
				{
					writer.WriteAttributeString("extended", extendedPropValue);
				}

			}
			if (!serializationContext.Result.Failed)
			{
				string versionPropValue = instanceOfElement.Version;
				if (!serializationContext.Result.Failed && versionPropValue != null)
				{
					// The default version text is omitted unless the context asks for defaults,
					// whereas an empty string is still written because only null is excluded here.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(versionPropValue, "JalrevikDesigner60") != 0)
					{
						writer.WriteAttributeString("version", versionPropValue);
					}
				}

			}
			if (!serializationContext.Result.Failed)
			{
				string typePropValue = instanceOfElement.Type;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(typePropValue))
				{
					writer.WriteAttributeString("type", typePropValue);
				}

			}
			if (!serializationContext.Result.Failed)
			{
				string namePropValue = instanceOfElement.Name;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(namePropValue))
				{
					writer.WriteAttributeString("name", namePropValue);
				}

			}
			if (!serializationContext.Result.Failed)
			{
				string attributesPropValue = instanceOfElement.Attributes;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(attributesPropValue))
				{
					writer.WriteAttributeString("attributes", attributesPropValue);
				}

			}
			if (!serializationContext.Result.Failed)
			{
				// Bool, Guid and long properties are always written, even at their default values.
				bool hasStartLinkPropValue = instanceOfElement.HasStartLink; string hasStartLinkString = SerializationUtilities.GetString(serializationContext, hasStartLinkPropValue);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("hasStartLink", hasStartLinkString);
				}

			}
			if (!serializationContext.Result.Failed)
			{
				string styleDocumentPropValue = instanceOfElement.StyleDocument;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(styleDocumentPropValue))
				{
					writer.WriteAttributeString("styleDocument", styleDocumentPropValue);
				}

			}
			if (!serializationContext.Result.Failed)
			{
				string pBPSchemePropValue = instanceOfElement.PBPScheme;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(pBPSchemePropValue))
				{
					writer.WriteAttributeString("pBPScheme", pBPSchemePropValue);
				}

			}
			if (!serializationContext.Result.Failed)
			{
				string xPDLShemePropValue = instanceOfElement.XPDLSheme;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(xPDLShemePropValue))
				{
					writer.WriteAttributeString("xPDLSheme", xPDLShemePropValue);
				}

			}
			if (!serializationContext.Result.Failed)
			{
				string serversInfoPropValue = instanceOfElement.ServersInfo;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(serversInfoPropValue))
				{
					writer.WriteAttributeString("serversInfo", serversInfoPropValue);
				}

			}
			if (!serializationContext.Result.Failed)
			{
				string bRulesStatesPropValue = instanceOfElement.BRulesStates;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(bRulesStatesPropValue))
				{
					writer.WriteAttributeString("bRulesStates", bRulesStatesPropValue);
				}

			}
			if (!serializationContext.Result.Failed)
			{
				string startLinksSubProPropValue = instanceOfElement.StartLinksSubPro;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(startLinksSubProPropValue))
				{
					writer.WriteAttributeString("startLinksSubPro", startLinksSubProPropValue);
				}

			}
			if (!serializationContext.Result.Failed)
			{
				int idLastElementPropValue = instanceOfElement.IdLastElement; string idLastElementString = SerializationUtilities.GetString(serializationContext, idLastElementPropValue);
				if (!serializationContext.Result.Failed)
				{
					// Compared as text after conversion, so only the value 1 is omitted.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(idLastElementString, "1") != 0)
					{
						writer.WriteAttributeString("idLastElement", idLastElementString);
					}
				}

			}
			if (!serializationContext.Result.Failed)
			{
				bool saveImagePropValue = instanceOfElement.SaveImage; string saveImageString = SerializationUtilities.GetString(serializationContext, saveImagePropValue);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("saveImage", saveImageString);
				}

			}
			if (!serializationContext.Result.Failed)
			{
				bool saveWithOutParserPropValue = instanceOfElement.SaveWithOutParser; string saveWithOutParserString = SerializationUtilities.GetString(serializationContext, saveWithOutParserPropValue);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("saveWithOutParser", saveWithOutParserString);
				}

			}
			if (!serializationContext.Result.Failed)
			{
				Guid subprocessIdPropValue = instanceOfElement.SubprocessId; string subprocessIdString = SerializationUtilities.GetString(serializationContext, subprocessIdPropValue);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("subprocessId", subprocessIdString);
				}

			}
			if (!serializationContext.Result.Failed)
			{
				Guid subprocessParentIdPropValue = instanceOfElement.SubprocessParentId; string subprocessParentIdString = SerializationUtilities.GetString(serializationContext, subprocessParentIdPropValue);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("subprocessParentId", subprocessParentIdString);
				}

			}
			if (!serializationContext.Result.Failed)
			{
				long parentLevelPropValue = instanceOfElement.ParentLevel; string parentLevelString = SerializationUtilities.GetString(serializationContext, parentLevelPropValue);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("parentLevel", parentLevelString);
				}

			}
		}

		/// <summary>
		/// Writes the specialized elements to the XmlWriter.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">XmlWriter.</param>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			DesignerModel instanceOfElement = element as DesignerModel;
			if (!serializationContext.Result.Failed)
			{
				WriteChildElements(serializationContext, instanceOfElement, writer);
			}
		}

		private static void WriteChildElements(SerializationContext serializationContext, DesignerModel element, XmlWriter writer)
		{
			ReadOnlyCollection<DesignerModelHasPools> linksToPools = DesignerModelHasPools.GetLinksToPools(element);
			// No pools element is written when the model has no pools, which reads back as an
			// absent pools element.
			if (!serializationContext.Result.Failed && linksToPools.Count > 0)
			{
				{
					writer.WriteStartElement("pools");
					Type expectedRelType = typeof(DesignerModelHasPools);
					foreach (DesignerModelHasPools link in linksToPools)
					{
						if (serializationContext.Result.Failed)
						{
							break;
						}
						// Links of exactly DesignerModelHasPools are written in short form as the
						// pool element itself; derived link types need full form to keep their own
						// type and properties.
						if (link.GetType() != expectedRelType)
						{ // Links of a derived relationship type are written in full form.
							DomainClassXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
							relSerializer.Write(serializationContext, link, writer);
						}
						else
						{
							ModelElement target = link.Pools;
							DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(target.GetDomainClass().Id);
							serializer.Write(serializationContext, target, writer);
						}
					}
					// Written even when the loop stops early on failure, keeping the element
					// balanced.
					writer.WriteEndElement();
				}
			}
		}
		#endregion

		#region Optional methods

		/// <summary>
		/// Calculates the value of id attribute for root element or id reference for this element.
		/// </summary>
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">Element to calculate value for.</param>
		/// <returns>Qualified name.</returns>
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
			// A non-DesignerModel element makes the cast null and the Id access throw.
			DesignerModel instance = element as DesignerModel;
			return instance.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Gets the xml qualifier for the moniker that will be attached to the element. This would be
        /// a moniker alias if moniker aliases are being used.
		/// </summary>
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">Element to retrieve qualifier for.</param>
		/// <returns>Moniker qualifier.</returns>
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
			
			// No moniker alias is used, so the qualifier is always empty.
			return String.Empty;
		}
		#endregion

		#region Schema validation

		/// <summary>
		/// Reports schema validation errors to the serialization context.
		/// </summary>
		private sealed class TeldeRaSerializationBehaviorSchemaValidationCallback
		{
			private SerializationContext serializationContext;
			private XmlReader reader;

			internal TeldeRaSerializationBehaviorSchemaValidationCallback(SerializationContext serializationContext)
			{
				this.serializationContext = serializationContext;
			}

			internal XmlReader Reader
			{
				[System.Diagnostics.DebuggerStepThrough]
				set { this.reader = value; }
			}

			internal void Handler(object sender, System.Xml.Schema.ValidationEventArgs e)
			{
				// Validation errors are recorded as messages in the context instead of raised as
				// exceptions, so reading continues past them.
				if (this.serializationContext != null)
				{
					TeldeRaSerializationBehaviorSerializationMessages.SchemaValidationError(this.serializationContext, this.reader, e.Message);
				}
			}
		}
		#endregion
		#endregion // Auto-generated code
	}
}
