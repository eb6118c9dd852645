// Stand-in for the TeldeVex service's WCF contract (IPBRESI and its data contracts), as its clients in 009 and 002 call it.
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace TeldeVex
{
    [ServiceContract(Name = "IPBRESI")]
    public interface IPBRESI
    {
        [OperationContract(Action = "http://tempuri.org/IPBRESI/Invoke", ReplyAction = "http://tempuri.org/IPBRESI/InvokeResponse")]
        RequestResponseBase Invoke(RequestResponseBase request);

        [OperationContract(Action = "http://tempuri.org/IPBRESI/BusinessProcessBPMNAdd", ReplyAction = "http://tempuri.org/IPBRESI/BusinessProcessBPMNAddResponse")]
        BusinessProcessBPMNAddResponse BusinessProcessBPMNAdd(BusinessProcessBPMNAddRequest request);
    }

    [DataContract(Namespace = Ns.Value)]
    [KnownType(typeof(InvokeRequest))]
    [KnownType(typeof(InvokeResponse))]
    public class RequestResponseBase : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public string MethodName { get; set; }
    }

    [DataContract(Namespace = Ns.Value)]
    public class InvokeRequest : RequestResponseBase
    {
        [DataMember] public string ParamList { get; set; }
    }

    [DataContract(Namespace = Ns.Value)]
    public class InvokeResponse : RequestResponseBase
    {
        [DataMember] public string Result { get; set; }
        [DataMember] public string ResultType { get; set; }
    }

    [DataContract(Namespace = Ns.Value)]
    public class BusinessProcessBPMNAddRequest : RequestResponseBase
    {
        [DataMember] public int PngId { get; set; }
        [DataMember] public int VersionId { get; set; }
        [DataMember] public List<BusinessProcessBPMNDefinition> SubProcesses { get; set; }
    }

    [DataContract(Namespace = Ns.Value)]
    public class BusinessProcessBPMNAddResponse : RequestResponseBase
    {
    }

    [DataContract(Namespace = Ns.Value)]
    public class BusinessProcessBPMNDefinition
    {
        [DataMember] public string NetId { get; set; }
        [DataMember] public string ParentNetId { get; set; }
        [DataMember] public string PbpxDefinition { get; set; }
        [DataMember] public string PbpxDefinitionDiag { get; set; }
        [DataMember] public string ProcessName { get; set; }
        [DataMember] public string StartLinks { get; set; }
        [DataMember] public int LevelNet { get; set; }
    }

    static class Ns
    {
        public const string Value = "http://schemas.datacontract.org/2004/07/JALREVIK.BPMSuite.Designer.Services.JalrevikDBPMNServ";
    }
}
