/*
 * Keeps one package identifier both as text and as a parsed Guid.
 */
using System;

namespace BPMNDesignerPlatform
{
    static class VsPackageConstants
    {
        public const string guidVsPackagePkgString = "352f082b-ba15-4d54-bb2f-21210758295a";
        /// <summary>
        /// Parsed once from the string constant, so the two forms match.
        /// </summary>
        public static readonly Guid guidVsPackagePkg = new Guid(guidVsPackagePkgString);
    }
}
