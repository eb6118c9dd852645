#pragma warning disable 1591

namespace TeldeRa {
	/// <summary>
	/// Metaclass for ResourceStructures.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class ResourceStructures {
		
		private ResourceStructure[] resourceStructureField;

		/// <summary>
		/// Mapped as a repeating element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ResourceStructure")]
		public global::TeldeRa.ResourceStructure[] ResourceStructure {
			get {
				return this.resourceStructureField;
			}
			set {
				this.resourceStructureField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for ResourceStructure.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class ResourceStructure {
		
		private object structureIdField;
		
		private string descriptionField;
		
		private string keyField;
		
		private global::TeldeRa.Resources resourcesField;
		
		private global::TeldeRa.ResourceStructures resourceStructuresField;

		public object StructureId {
			get {
				return this.structureIdField;
			}
			set {
				this.structureIdField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
		public string Description {
			get {
				return this.descriptionField;
			}
			set {
				this.descriptionField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
		public string Key {
			get {
				return this.keyField;
			}
			set {
				this.keyField = value;
			}
		}
		
		public global::TeldeRa.Resources Resources {
			get {
				return this.resourcesField;
			}
			set {
				this.resourcesField = value;
			}
		}
		
		public global::TeldeRa.ResourceStructures ResourceStructures {
			get {
				return this.resourceStructuresField;
			}
			set {
				this.resourceStructuresField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for BusinessProcessProperties.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class BusinessProcessProperties {
		
		private string commentsField;
		
		private string authorField;
		
		private global::TeldeRa.BusinessProcessPropertiesSynchronize synchronizeField;
		
		private global::TeldeRa.Description descriptionField;
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
		public string Comments {
			get {
				return this.commentsField;
			}
			set {
				this.commentsField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
		public string Author {
			get {
				return this.authorField;
			}
			set {
				this.authorField = value;
			}
		}
		
		public global::TeldeRa.BusinessProcessPropertiesSynchronize Synchronize {
			get {
				return this.synchronizeField;
			}
			set {
				this.synchronizeField = value;
			}
		}
		
		public global::TeldeRa.Description Description {
			get {
				return this.descriptionField;
			}
			set {
				this.descriptionField = value;
			}
		}
	}
			
	/// <summary>
	/// Metaclass for BusinessProcessPropertiesSynchronize.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class BusinessProcessPropertiesSynchronize {
		
		private global::TeldeRa.BusinessProcessPropertiesSynchronizeServers serversField;

		public global::TeldeRa.BusinessProcessPropertiesSynchronizeServers Servers {
			get {
				return this.serversField;
			}
			set {
				this.serversField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for BusinessProcessPropertiesSynchronizeServers.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class BusinessProcessPropertiesSynchronizeServers {
		
		private global::TeldeRa.Server[] serverField;

		/// <summary>
		/// Mapped as a repeating element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Server")]
		public global::TeldeRa.Server[] Server {
			get {
				return this.serverField;
			}
			set {
				this.serverField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for Server.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class Server {
		
		private string serverIdField;
		
		private long pngIdField;
		
		private global::TeldeRa.User userField;
		
		private long versionIdField;
		
		private global::TeldeRa.ServerLastUpdate lastUpdateField;
		
		private global::TeldeRa.ServerOrganizations organizationsField;
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
		public string ServerId {
			get {
				return this.serverIdField;
			}
			set {
				this.serverIdField = value;
			}
		}
		
		public long PngId {
			get {
				return this.pngIdField;
			}
			set {
				this.pngIdField = value;
			}
		}
		
		public global::TeldeRa.User User {
			get {
				return this.userField;
			}
			set {
				this.userField = value;
			}
		}
		
		public long VersionId {
			get {
				return this.versionIdField;
			}
			set {
				this.versionIdField = value;
			}
		}
		
		public global::TeldeRa.ServerLastUpdate LastUpdate {
			get {
				return this.lastUpdateField;
			}
			set {
				this.lastUpdateField = value;
			}
		}
		
		public global::TeldeRa.ServerOrganizations Organizations {
			get {
				return this.organizationsField;
			}
			set {
				this.organizationsField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for User.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class User {
		
		private string usrIdField;
		
		private string firstNameField;
		
		private string lastNameField;
		
		private object genderField;

		private object eMailField;
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
		public string UsrId {
			get {
				return this.usrIdField;
			}
			set {
				this.usrIdField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
		public string FirstName {
			get {
				return this.firstNameField;
			}
			set {
				this.firstNameField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
		public string LastName {
			get {
				return this.lastNameField;
			}
			set {
				this.lastNameField = value;
			}
		}
		
		public object Gender {
			get {
				return this.genderField;
			}
			set {
				this.genderField = value;
			}
		}

		public object EMail {
			get {
				return this.eMailField;
			}
			set {
				this.eMailField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for ServerLastUpdate.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class ServerLastUpdate {
		
		private object dateValueField;

		private object timeValueField;
		
		public object DateValue {
			get {
				return this.dateValueField;
			}
			set {
				this.dateValueField = value;
			}
		}
		
		public object TimeValue {
			get {
				return this.timeValueField;
			}
			set {
				this.timeValueField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for ServerOrganizations.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class ServerOrganizations {
		
		private global::TeldeRa.Organization organizationField;
		
		public global::TeldeRa.Organization Organization {
			get {
				return this.organizationField;
			}
			set {
				this.organizationField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for Organization.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class Organization {
		
		private object orgIdField;
		
		private object uOIdField;
		
		private object orgDescriptionField;
		
		private global::TeldeRa.OrganizationProfiles profilesField;

		public object OrgId {
			get {
				return this.orgIdField;
			}
			set {
				this.orgIdField = value;
			}
		}
		
		public object UOId {
			get {
				return this.uOIdField;
			}
			set {
				this.uOIdField = value;
			}
		}
		
		public object OrgDescription {
			get {
				return this.orgDescriptionField;
			}
			set {
				this.orgDescriptionField = value;
			}
		}
		
		public global::TeldeRa.OrganizationProfiles Profiles {
			get {
				return this.profilesField;
			}
			set {
				this.profilesField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for OrganizationProfiles.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class OrganizationProfiles {
		
		private global::TeldeRa.Profile profileField;
		
		public global::TeldeRa.Profile Profile {
			get {
				return this.profileField;
			}
			set {
				this.profileField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for Profile.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class Profile {
		
		private long prfIdField;
		
		private global::TeldeRa.Documentation documentationField;
		
		private global::TeldeRa.MenuItems menuItemsField;
		
		private global::TeldeRa.ProfileEntities entitiesField;

		private global::TeldeRa.ExtendedDocumentation extendedDocumentationField;
		
		public long PrfId {
			get {
				return this.prfIdField;
			}
			set {
				this.prfIdField = value;
			}
		}
		
		public global::TeldeRa.Documentation Documentation {
			get {
				return this.documentationField;
			}
			set {
				this.documentationField = value;
			}
		}
		
		public global::TeldeRa.MenuItems MenuItems {
			get {
				return this.menuItemsField;
			}
			set {
				this.menuItemsField = value;
			}
		}
		
		public global::TeldeRa.ProfileEntities Entities {
			get {
				return this.entitiesField;
			}
			set {
				this.entitiesField = value;
			}
		}

		public global::TeldeRa.ExtendedDocumentation ExtendedDocumentation {
			get {
				return this.extendedDocumentationField;
			}
			set {
				this.extendedDocumentationField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for MenuItems.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class MenuItems {
		
		private global::TeldeRa.MenuItem[] menuItemField;

		/// <summary>
		/// Mapped as a repeating element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("MenuItem")]
		public global::TeldeRa.MenuItem[] MenuItem {
			get {
				return this.menuItemField;
			}
			set {
				this.menuItemField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for MenuItem.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class MenuItem {
		
		private long menuItemIdField;
		
		private string keyField;
		
		private string typeField;
		
		private global::TeldeRa.Description descriptionField;
		
		private global::TeldeRa.MenuItemBusinessProcessProperties businessProcessPropertiesField;

		private global::TeldeRa.MenuItems menuItemsField;
		
		public long MenuItemId {
			get {
				return this.menuItemIdField;
			}
			set {
				this.menuItemIdField = value;
			}
		}
		
		public string Key {
			get {
				return this.keyField;
			}
			set {
				this.keyField = value;
			}
		}
		
		public string Type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
		
		public global::TeldeRa.Description Description {
			get {
				return this.descriptionField;
			}
			set {
				this.descriptionField = value;
			}
		}
		
		public global::TeldeRa.MenuItemBusinessProcessProperties BusinessProcessProperties {
			get {
				return this.businessProcessPropertiesField;
			}
			set {
				this.businessProcessPropertiesField = value;
			}
		}
		
		public global::TeldeRa.MenuItems MenuItems {
			get {
				return this.menuItemsField;
			}
			set {
				this.menuItemsField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for MenuItemBusinessProcessProperties.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class MenuItemBusinessProcessProperties {
		
		private long subProIdField;
		
		private long actIdField;
		
		private global::TeldeRa.MenuItemBusinessProcessPropertiesFilters filtersField;
		
		private global::TeldeRa.Functions functionsField;
		
		public long SubProId {
			get {
				return this.subProIdField;
			}
			set {
				this.subProIdField = value;
			}
		}
		
		public long ActId {
			get {
				return this.actIdField;
			}
			set {
				this.actIdField = value;
			}
		}
		
		public global::TeldeRa.MenuItemBusinessProcessPropertiesFilters Filters {
			get {
				return this.filtersField;
			}
			set {
				this.filtersField = value;
			}
		}
		
		public global::TeldeRa.Functions Functions {
			get {
				return this.functionsField;
			}
			set {
				this.functionsField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for MenuItemBusinessProcessPropertiesFilters.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class MenuItemBusinessProcessPropertiesFilters {
		
		private global::TeldeRa.Filter[] filterField;

		/// <summary>
		/// Mapped as a repeating element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Filter")]
		public global::TeldeRa.Filter[] Filter {
			get {
				return this.filterField;
			}
			set {
				this.filterField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for Filter.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class Filter {
		
		private long filterIdField;
		
		private string atrIdField;
		
		private string atrValueField;
		
		private string evalTypeField;
		
		public long FilterId {
			get {
				return this.filterIdField;
			}
			set {
				this.filterIdField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
		public string AtrId {
			get {
				return this.atrIdField;
			}
			set {
				this.atrIdField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
		public string AtrValue {
			get {
				return this.atrValueField;
			}
			set {
				this.atrValueField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
		public string EvalType {
			get {
				return this.evalTypeField;
			}
			set {
				this.evalTypeField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for ProfileEntities.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class ProfileEntities {
		
		private global::TeldeRa.ProfileEntitiesEntity[] entityField;

		/// <summary>
		/// Mapped as a repeating element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Entity")]
		public global::TeldeRa.ProfileEntitiesEntity[] Entity {
			get {
				return this.entityField;
			}
			set {
				this.entityField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for ProfileEntitiesEntity.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class ProfileEntitiesEntity {
		
		private string typeField;
		
		private long netIdField;
		
		private long entityIdField;
		
		private long subNetIdField;
		
		private global::TeldeRa.Rights rightsField;
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
		public string Type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
		
		public long NetId {
			get {
				return this.netIdField;
			}
			set {
				this.netIdField = value;
			}
		}
		
		public long EntityId {
			get {
				return this.entityIdField;
			}
			set {
				this.entityIdField = value;
			}
		}
		
		public long SubNetId {
			get {
				return this.subNetIdField;
			}
			set {
				this.subNetIdField = value;
			}
		}
		
		public global::TeldeRa.Rights Rights {
			get {
				return this.rightsField;
			}
			set {
				this.rightsField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for Rights.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class Rights {
		
		private global::TeldeRa.Right[] rightField;

		/// <summary>
		/// Mapped as a repeating element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Right")]
		public global::TeldeRa.Right[] Right {
			get {
				return this.rightField;
			}
			set {
				this.rightField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for Right.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class Right {
		
		private string typeField;
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
		public string Type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for ExtendedDocumentation.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class ExtendedDocumentation {
		
		private global::TeldeRa.ExtendedDocumentationExtDoc[] extDocField;
		
		/// <summary>
		/// Mapped as a repeating element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ExtDoc")]
		public global::TeldeRa.ExtendedDocumentationExtDoc[] ExtDoc {
			get {
				return this.extDocField;
			}
			set {
				this.extDocField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for ExtendedDocumentationExtDoc.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class ExtendedDocumentationExtDoc {
		
		private object nameField;
		
		private global::TeldeRa.Documentation documentationField;
		
		public object Name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
		
		public global::TeldeRa.Documentation Documentation {
			get {
				return this.documentationField;
			}
			set {
				this.documentationField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for BusinessProcessAttributes.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class BusinessProcessAttributes {
		
		private global::TeldeRa.Attribute[] attributeField;

		/// <summary>
		/// Mapped as a repeating element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Attribute")]
		public global::TeldeRa.Attribute[] Attribute {
			get {
				return this.attributeField;
			}
			set {
				this.attributeField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for Attribute.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class Attribute {
		
		private string atrIdField;

		private object atrDataTypeField;
		
		private global::TeldeRa.Description descriptionField;
		
		private string atrInitialValueField;
		
		private global::TeldeRa.AttributeAtrInitialExtendedValue atrInitialExtendedValueField;
		
		private global::TeldeRa.Documentation documentationField;
		
		private global::TeldeRa.ExtendedDocumentation extendedDocumentationField;
		
		private global::TeldeRa.AttributeSetActivities setActivitiesField;
		
		private global::TeldeRa.ExtendedPropertiesGroups extendedPropertiesGroupsField;
		
		private long saveLogField;
		
		private object visibleFilterInboxField;
		
		public string AtrId {
			get {
				return this.atrIdField;
			}
			set {
				this.atrIdField = value;
			}
		}
		
		public object AtrDataType {
			get {
				return this.atrDataTypeField;
			}
			set {
				this.atrDataTypeField = value;
			}
		}
		
		public global::TeldeRa.Description Description {
			get {
				return this.descriptionField;
			}
			set {
				this.descriptionField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
		public string AtrInitialValue {
			get {
				return this.atrInitialValueField;
			}
			set {
				this.atrInitialValueField = value;
			}
		}
		
		public global::TeldeRa.AttributeAtrInitialExtendedValue AtrInitialExtendedValue {
			get {
				return this.atrInitialExtendedValueField;
			}
			set {
				this.atrInitialExtendedValueField = value;
			}
		}
		
		public global::TeldeRa.Documentation Documentation {
			get {
				return this.documentationField;
			}
			set {
				this.documentationField = value;
			}
		}
		
		public global::TeldeRa.ExtendedDocumentation ExtendedDocumentation {
			get {
				return this.extendedDocumentationField;
			}
			set {
				this.extendedDocumentationField = value;
			}
		}
		
		public global::TeldeRa.AttributeSetActivities SetActivities {
			get {
				return this.setActivitiesField;
			}
			set {
				this.setActivitiesField = value;
			}
		}
		
		public global::TeldeRa.ExtendedPropertiesGroups ExtendedPropertiesGroups {
			get {
				return this.extendedPropertiesGroupsField;
			}
			set {
				this.extendedPropertiesGroupsField = value;
			}
		}
		
		public long SaveLog {
			get {
				return this.saveLogField;
			}
			set {
				this.saveLogField = value;
			}
		}
		
		public object VisibleFilterInbox {
			get {
				return this.visibleFilterInboxField;
			}
			set {
				this.visibleFilterInboxField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for AttributeAtrInitialExtendedValue.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class AttributeAtrInitialExtendedValue {
		
		private string contentTypeField;
		
		private byte[] dataField;
		
		private string fileNameField;
		
		public string ContentType {
			get {
				return this.contentTypeField;
			}
			set {
				this.contentTypeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
		public byte[] Data {
			get {
				return this.dataField;
			}
			set {
				this.dataField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
		public string FileName {
			get {
				return this.fileNameField;
			}
			set {
				this.fileNameField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for AttributeSetActivities.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class AttributeSetActivities {
		
		private global::TeldeRa.AttributeSetActivitiesActivity[] activityField;

		/// <summary>
		/// Mapped as a repeating element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Activity")]
		public global::TeldeRa.AttributeSetActivitiesActivity[] Activity {
			get {
				return this.activityField;
			}
			set {
				this.activityField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for AttributeSetActivitiesActivity.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class AttributeSetActivitiesActivity {
		
		private object actIdField;
		
		public object ActId {
			get {
				return this.actIdField;
			}
			set {
				this.actIdField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for BusinessProcessProfiles.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class BusinessProcessProfiles {
		
		private global::TeldeRa.Profile[] profileField;

		/// <summary>
		/// Mapped as a repeating element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Profile")]
		public global::TeldeRa.Profile[] Profile {
			get {
				return this.profileField;
			}
			set {
				this.profileField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for BPDefinitionProperties.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class BPDefinitionProperties {
		
		private string entitiesPatternPathField;
		
		private string behaviorPatternPathField;
		
		private string netPatternPathField;
		
		private string fileNameField;
		
		private string versionField;
		
		public BPDefinitionProperties() {
			this.versionField = "2001.102";
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
		public string EntitiesPatternPath {
			get {
				return this.entitiesPatternPathField;
			}
			set {
				this.entitiesPatternPathField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
		public string BehaviorPatternPath {
			get {
				return this.behaviorPatternPathField;
			}
			set {
				this.behaviorPatternPathField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
		public string NetPatternPath {
			get {
				return this.netPatternPathField;
			}
			set {
				this.netPatternPathField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
		public string FileName {
			get {
				return this.fileNameField;
			}
			set {
				this.fileNameField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
		public string Version {
			get {
				return this.versionField;
			}
			set {
				this.versionField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for JalrevikBPGraph.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class JalrevikBPGraph {
		
		private global::TeldeRa.JalrevikBPGraphNets netsField;
		
		private long lastNetIdField;
		
		public global::TeldeRa.JalrevikBPGraphNets Nets {
			get {
				return this.netsField;
			}
			set {
				this.netsField = value;
			}
		}
		
		public long LastNetId {
			get {
				return this.lastNetIdField;
			}
			set {
				this.lastNetIdField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for JalrevikBPGraphNets.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class JalrevikBPGraphNets {
		
		private global::TeldeRa.Net[] netField;

		/// <summary>
		/// Mapped as a repeating element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Net")]
		public global::TeldeRa.Net[] Net {
			get {
				return this.netField;
			}
			set {
				this.netField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for Net.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class Net {
		
		private long netIdField;
		
		private string descriptionField;
		
		private global::TeldeRa.NetProperties propertiesField;
		
		private global::TeldeRa.NetEntities entitiesField;
		
		private long lastEntityIdField;
		
		private global::TeldeRa.Documentation documentationField;
		
		private global::TeldeRa.ExtendedDocumentation extendedDocumentationField;
		
		private long netParentIdField;
		
		public long NetId {
			get {
				return this.netIdField;
			}
			set {
				this.netIdField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
		public string Description {
			get {
				return this.descriptionField;
			}
			set {
				this.descriptionField = value;
			}
		}
		
		public global::TeldeRa.NetProperties Properties {
			get {
				return this.propertiesField;
			}
			set {
				this.propertiesField = value;
			}
		}
		
		public global::TeldeRa.NetEntities Entities {
			get {
				return this.entitiesField;
			}
			set {
				this.entitiesField = value;
			}
		}
		
		public long LastEntityId {
			get {
				return this.lastEntityIdField;
			}
			set {
				this.lastEntityIdField = value;
			}
		}
		
		public global::TeldeRa.Documentation Documentation {
			get {
				return this.documentationField;
			}
			set {
				this.documentationField = value;
			}
		}
		
		public global::TeldeRa.ExtendedDocumentation ExtendedDocumentation {
			get {
				return this.extendedDocumentationField;
			}
			set {
				this.extendedDocumentationField = value;
			}
		}
		
		public long NetParentId {
			get {
				return this.netParentIdField;
			}
			set {
				this.netParentIdField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for NetProperties.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class NetProperties {
		
		private string[] backColorField;
		
		private string[] gridColorField;
		
		private long[] gridSizeField;
		
		private long[] gridStyleField;
		
		private long[] zoomLevelField;
		
		private long[] showGridField;
		
		private long[] snapToGridField;
		
		private byte[][] graphicField;
		
		/// <summary>
		/// Mapped as a repeating element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("BackColor")]
		public string[] BackColor {
			get {
				return this.backColorField;
			}
			set {
				this.backColorField = value;
			}
		}
		
		/// <summary>
		/// Mapped as a repeating element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("GridColor")]
		public string[] GridColor {
			get {
				return this.gridColorField;
			}
			set {
				this.gridColorField = value;
			}
		}
		
		/// <summary>
		/// Mapped as a repeating element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("GridSize")]
		public long[] GridSize {
			get {
				return this.gridSizeField;
			}
			set {
				this.gridSizeField = value;
			}
		}
		
		/// <summary>
		/// Mapped as a repeating element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("GridStyle")]
		public long[] GridStyle {
			get {
				return this.gridStyleField;
			}
			set {
				this.gridStyleField = value;
			}
		}
		
		/// <summary>
		/// Mapped as a repeating element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ZoomLevel")]
		public long[] ZoomLevel {
			get {
				return this.zoomLevelField;
			}
			set {
				this.zoomLevelField = value;
			}
		}
		
		/// <summary>
		/// Mapped as a repeating element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ShowGrid")]
		public long[] ShowGrid {
			get {
				return this.showGridField;
			}
			set {
				this.showGridField = value;
			}
		}
		
		/// <summary>
		/// Mapped as a repeating element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("SnapToGrid")]
		public long[] SnapToGrid {
			get {
				return this.snapToGridField;
			}
			set {
				this.snapToGridField = value;
			}
		}
		
		/// <summary>
		/// Mapped as a repeating element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Graphic", DataType="base64Binary")]
		public byte[][] Graphic {
			get {
				return this.graphicField;
			}
			set {
				this.graphicField = value;
			}
		}
	}
	
	/// <summary>
	/// Metaclass for NetEntities.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	public class NetEntities {
		
		private global::TeldeRa.Entity[] entityField;

		/// <summary>
		/// Mapped as a repeating element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Entity")]
		public global::TeldeRa.Entity[] Entity {
			get {
				return this.entityField;
			}
			set {
				this.entityField = value;
			}
		}
	}
}
#pragma warning restore 1591
