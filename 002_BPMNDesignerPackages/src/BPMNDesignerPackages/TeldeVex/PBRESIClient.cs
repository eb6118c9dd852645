namespace BPMNDesignerPackages.TeldeVex {
    using BriteNex.TeldeVex;

    public class PBRESIClient : System.ServiceModel.ClientBase<IPBRESI>, IPBRESI {

        public PBRESIClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public string InvokeESB(string request) {
            return base.Channel.InvokeESB(request);
        }

        public RequestResponseBase Invoke(RequestResponseBase request) {
            return base.Channel.Invoke(request);
        }

        public InvokeResponse Invoke(InvokeRequest request) {
            return (InvokeResponse)base.Channel.Invoke(request);
        }

        public BusinessProcessBPMNAddResponse BusinessProcessBPMNAdd(BusinessProcessBPMNAddRequest request) {
            return base.Channel.BusinessProcessBPMNAdd(request);
        }
    }
}
