namespace BPMNDesignerPackages.TeldeVex {
    using System;
    using BriteNex.TeldeVex;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TeldeVex.IPBRESI")]
    public interface IPBRESI {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPBRESI/InvokeESB", ReplyAction="http://tempuri.org/IPBRESI/InvokeESBResponse")]
        string InvokeESB(string request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPBRESI/Invoke", ReplyAction="http://tempuri.org/IPBRESI/InvokeResponse")]
        RequestResponseBase Invoke(RequestResponseBase request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPBRESI/BusinessProcessBPMNAdd", ReplyAction="http://tempuri.org/IPBRESI/BusinessProcessBPMNAddResponse")]
        BusinessProcessBPMNAddResponse BusinessProcessBPMNAdd(BusinessProcessBPMNAddRequest request);
    }
}
