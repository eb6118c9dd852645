/*
 * Holds one command id and one GUID, with the GUID kept both as text and as a Guid parsed from
 * that text.
 */
using System;

namespace BPMNDesignerPackages.Activation
{
    static class ProductActivationConstants
    {
        public const uint cmdidProductActivation = 0xe90;

        public const string guidProductActivationString = "00987E70-F175-40F1-9561-38805D30EEB0";

        public static readonly Guid guidProductActivation = new Guid(guidProductActivationString);
    };
}
