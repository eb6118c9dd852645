/*
 * Forwards each service operation to the WCF channel, routing most of them through Call, which
 * runs the call with no SynchronizationContext on the current thread.
 */
namespace BPMNDesignerPackages.TeldeVex {
    using BriteNex.TeldeVex;

    public class PBRESIClient : System.ServiceModel.ClientBase<IPBRESI>, IPBRESI {

        public PBRESIClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public string InvokeESB(string request) {
            // Unlike the other operations, this goes straight to the channel, so it runs under the
            // caller's SynchronizationContext.
            return base.Channel.InvokeESB(request);
        }

        public RequestResponseBase Invoke(RequestResponseBase request) {
            return Call(() => base.Channel.Invoke(request));
        }

        public InvokeResponse Invoke(InvokeRequest request) {
            // The channel's Invoke returns the base type, so the cast throws InvalidCastException
            // when the reply is another RequestResponseBase type.
            return (InvokeResponse)Call(() => base.Channel.Invoke(request));
        }

        public BusinessProcessBPMNAddResponse BusinessProcessBPMNAdd(BusinessProcessBPMNAddRequest request) {
            return Call(() => base.Channel.BusinessProcessBPMNAdd(request));
        }

        // Mono's HTTP client resumes on the caller's SynchronizationContext: a UI thread blocked in a call would wait for itself.
        private static T Call<T>(System.Func<T> call) {
            System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            try {
                return call();
            }
            finally {
                // The finally restores the caller's context even when the call throws.
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            }
        }
    }
}
