// Stand-in for the TeldeVex server: the BPDSynchronization calls of the designer's PxyService (002).
using System.Collections.Generic;

namespace TeldeVex
{
    public partial class TeldeVexService
    {
        public BusinessProcessBPMNAddResponse BusinessProcessBPMNAdd(BusinessProcessBPMNAddRequest request)
        {
            return new BusinessProcessBPMNAddResponse { MethodName = request.MethodName };
        }

        private string Designer(string pszMethod, Dictionary<string, string> p)
        {
            return null;
        }
    }
}
