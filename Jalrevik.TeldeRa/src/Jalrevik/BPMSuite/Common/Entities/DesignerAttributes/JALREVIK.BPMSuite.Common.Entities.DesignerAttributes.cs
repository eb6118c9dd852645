namespace JALREVIK.BPMSuite.Common.Entities.DesignerAttributes
{
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DispatcherExtraProperties {
        
        private string executionEngineField;
        
        public string ExecutionEngine {
            get {
                return this.executionEngineField;
            }
            set {
                this.executionEngineField = value;
            }
        }
    }
}
