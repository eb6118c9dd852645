/*
 * Defines the data contracts for a request that adds BPMN subprocess definitions to a version, and
 * for its response, which adds no members of its own. The contract names and namespace are fixed
 * so the serialized XML matches the service. Members carry no explicit Name, so renaming a
 * property renames its XML element.
 */
namespace BPMNDesignerPackages.TeldeVex {
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using BriteNex.TeldeVex;

    [DataContract(Name="BusinessProcessBPMNDefinition", Namespace="http://schemas.datacontract.org/2004/07/JALREVIK.BPMSuite.Designer.Services.JalrevikDBPMNServ")]
    public class BusinessProcessBPMNDefinition {
        [DataMember] public string NetId { get; set; }
        [DataMember] public string ParentNetId { get; set; }
        [DataMember] public string PbpxDefinition { get; set; }
        [DataMember] public string PbpxDefinitionDiag { get; set; }
        [DataMember] public string ProcessName { get; set; }
        [DataMember] public string StartLinks { get; set; }
        [DataMember] public int LevelNet { get; set; }
    }

    [DataContract(Name="BusinessProcessBPMNAddRequest", Namespace="http://schemas.datacontract.org/2004/07/JALREVIK.BPMSuite.Designer.Services.JalrevikDBPMNServ")]
    public class BusinessProcessBPMNAddRequest : RequestResponseBase {
        [DataMember] public int PngId { get; set; }
        [DataMember] public int VersionId { get; set; }
        /// <summary>
        /// A null list is still serialized, as a nil element, rather than omitted.
        /// </summary>
        [DataMember] public List<BusinessProcessBPMNDefinition> SubProcesses { get; set; }
    }

    [DataContract(Name="BusinessProcessBPMNAddResponse", Namespace="http://schemas.datacontract.org/2004/07/JALREVIK.BPMSuite.Designer.Services.JalrevikDBPMNServ")]
    public class BusinessProcessBPMNAddResponse : RequestResponseBase {
    }
}
