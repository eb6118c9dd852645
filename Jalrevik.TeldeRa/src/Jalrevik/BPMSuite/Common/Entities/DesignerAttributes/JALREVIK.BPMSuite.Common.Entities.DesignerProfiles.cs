using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace JALREVIK.BPMSuite.Common.Entities.DesignerAttributes
{
	[XmlRoot(Namespace = "", IsNullable = false)]
    [XmlType(AnonymousType = true)]
    [Serializable()]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public class Functions
    {
        [XmlElement("Function")]
        public Function Function
        {
            get;
            set;
        }
    }
    [XmlRoot(Namespace = "", IsNullable = false)]
    [XmlType(AnonymousType = true)]
    [Serializable()]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public class Function
    {

        private FunctionProperties propertiesField;

        private FunctionPackage packageField;

        private object imageField;

        private FunctionDefinition definitionField;

        public FunctionProperties Properties
        {
            get
            {
                return this.propertiesField;
            }
            set
            {
                this.propertiesField = value;
            }
        }

        public FunctionPackage Package
        {
            get
            {
                return this.packageField;
            }
            set
            {
                this.packageField = value;
            }
        }

        public object Image
        {
            get
            {
                return this.imageField;
            }
            set
            {
                this.imageField = value;
            }
        }

        public FunctionDefinition Definition
        {
            get
            {
                return this.definitionField;
            }
            set
            {
                this.definitionField = value;
            }
        }
    }

    [XmlType(AnonymousType = true)]
    [Serializable()]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public class FunctionProperties
    {

        private object idField;

        private FunctionPropertiesDescription descriptionField;

        private object typeIdField;

        private object remarksField;

        private object versionField;

        private object categoryField;

        private long defaultField;

        public FunctionProperties()
        {
            this.defaultField = ((long)(0));
        }

        public object Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public FunctionPropertiesDescription Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        public object TypeId
        {
            get
            {
                return this.typeIdField;
            }
            set
            {
                this.typeIdField = value;
            }
        }

        public object Remarks
        {
            get
            {
                return this.remarksField;
            }
            set
            {
                this.remarksField = value;
            }
        }

        public object Version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        public object Category
        {
            get
            {
                return this.categoryField;
            }
            set
            {
                this.categoryField = value;
            }
        }

        public long Default
        {
            get
            {
                return this.defaultField;
            }
            set
            {
                this.defaultField = value;
            }
        }
    }

    [XmlType(AnonymousType = true)]
    [Serializable()]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public class FunctionPropertiesDescription
    {
    }

    [XmlType(AnonymousType = true)]
    [Serializable()]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public class FunctionPackage
    {

        private object[] pkgIdField;

        [XmlElement("PkgId")]
        public object[] PkgId
        {
            get
            {
                return this.pkgIdField;
            }
            set
            {
                this.pkgIdField = value;
            }
        }
    }

    [XmlType(AnonymousType = true)]
    [Serializable()]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public class FunctionDefinition
    {
    }
}
