/*
 * WCF service contract with two request/reply operations, one exchanging strings and one
 * exchanging RequestResponseBase objects; ConfigurationName ties it to client endpoint
 * configuration.
 */
namespace BriteNex.TeldeVex
{
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "TeldeVex.IPBRESI")]
    public interface IPBRESI
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IPBRESI/InvokeESB", ReplyAction = "http://tempuri.org/IPBRESI/InvokeESBResponse")]
        string InvokeESB(string request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IPBRESI/Invoke", ReplyAction = "http://tempuri.org/IPBRESI/InvokeResponse")]
        RequestResponseBase Invoke(RequestResponseBase request);
    }
}
