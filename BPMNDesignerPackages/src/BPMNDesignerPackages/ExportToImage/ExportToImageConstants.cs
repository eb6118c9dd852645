/*
 * Holds one command id and its command-set GUID, with the Guid field parsed from the string
 * constant.
 */
using System;

namespace BPMNDesignerPackages.ExportToImage
{
    static class ExportToImageConstants
    {
        public const uint cmdidExportToImage = 0x1019;
        public const string guidExportToImageString = "6B5AFFFF-3250-4ED6-8DDC-F821950E7757";

        public static readonly Guid guidExportToImage = new Guid(guidExportToImageString);
    };
}
