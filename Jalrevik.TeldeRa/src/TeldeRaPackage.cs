using System;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TextTemplating.VSHost;
using System.ComponentModel.Design;


namespace Jalrevik.TeldeRa
{
    /// <summary> This class implements the package exposed by this assembly. </summary>
    /// <remarks>
    /// <para>
    /// Registration attributes for the package.
    /// </para>
    /// </remarks>
    [ProvideMenuResource("1000.ctmenu", 10)]
    [ProvideLoadKey("Standard", "6.0", "VISUAL STUDIO PACKAGE 3", "Example Software S.A.", 5627)]
    [ProvideDirectiveProcessor(typeof(TeldeRaDirectiveProcessor), "TeldeRaDirectiveProcessor", "A directive processor that provides access to TeldeRa files")]
    [ProvideToolboxItems(1)]
    [Guid("028b6225-e1ac-41ec-9c93-883a724f5a50")]
    internal sealed class TeldeRaPackage : TeldeRaPackageBase
    {
        /// <summary> Default constructor of the package. 
        ///  Inside this method you can place any initialization code that does not require 
        ///  any Visual Studio service because at this point the package object is created but 
        ///  not sited yet inside Visual Studio environment. The place to do all the other 
        ///  initialization is the Initialize method. 
        ///</summary>
        public TeldeRaPackage()
        {
        }
    }
}
