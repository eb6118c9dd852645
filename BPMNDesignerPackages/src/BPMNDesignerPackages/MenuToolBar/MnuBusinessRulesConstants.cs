/*
 * Holds one command id and its command-set GUID, as a string and as a Guid parsed from it.
 */
using System;
namespace BPMNDesignerPackages.MenuToolBar
{
    static class MnuBusinessRulesConstants
    {
        public const uint cmdidMnuBusinessRules = 0x1018;
        public const string guidMnuBusinessRulesString = "7AA27181-810E-4D12-A026-1FE24EB458E3";

        public static readonly Guid guidMnuBusinessRules = new Guid(guidMnuBusinessRulesString);
    };
}
