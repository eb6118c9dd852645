/*
 * Holds the command ids and menu group Guids for two menu commands, each Guid parsed once from its
 * string constant into a static readonly field.
 */
using System;
namespace BPMNDesignerPackages.MenuToolBar
{
    static class MnuProcessManagerConstants
    {
        public const uint cmdidMnuProcessManager = 0x6648;
        public const string guidMnuProcessManagerString = "4972F17E-3208-4FCD-AF72-7EF89BCEA18A";

        /// <summary>
        /// Parsed when the type is initialized, so a malformed string would throw there.
        /// </summary>
        public static readonly Guid guidMnuProcessManager = new Guid(guidMnuProcessManagerString);
    };

    static class MnuDocumentacionConstants
    {
        public const uint cmdidMnuDocumentacion = 0x1017;
        public const string guidMnuDocumentacionString = "BA2BFE6F-157D-4869-9E2C-FE3EB794B878";
           
        public static readonly Guid guidMnuDocumentacion = new Guid(guidMnuDocumentacionString);
    };
}
