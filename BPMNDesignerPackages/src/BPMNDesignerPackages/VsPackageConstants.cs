/*
 * Holds the package GUID, as a string and as a Guid parsed from it once at type initialization,
 * plus eight consecutive command ids from 0x0100 through 0x0107.
 */
using System;

namespace BPMNDesignerPackages
{
    static class VsPackageConstants
    {
        public const string guidVsJalrevikPackageDesignerString = "8eef4054-7e3e-4c19-806e-a1941f669b12";
        public static readonly Guid guidVsJalrevikPackageDesigner = new Guid(guidVsJalrevikPackageDesignerString);

        public const uint cmdidCmdServerExplorer = 0x0100;
        public const uint cmdidSynchronization = 0x0101;
        public const uint cmdidCmdProfiles = 0x0102;
        public const uint cmdidCmdAttributes = 0x0103;
        public const uint cmdidCmdDocumentation = 0x0104;
        public const uint cmdidCmdBRules = 0x0105;
        public const uint cmdidCmdProcessManager = 0x0106;
        public const uint cmdidCmdCreateDocumentation = 0x0107;
    };
}
