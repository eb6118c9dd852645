using System;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.IO;
using System.Resources;
using System.Collections.Generic; 
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Shell;
using Microsoft.Win32;
using Microsoft.VisualStudio.Modeling.Design;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.ComponentModelHost;
namespace Jalrevik.TeldeRa
{
    /// <summary> This class implements the package exposed by this assembly. </summary>
    /// <remarks>
    /// <para>
    /// Registration attributes for the package.
    /// </para>
    /// </remarks>
    [ProvideEditorFactory(typeof(TeldeRaEditorFactory), 103, TrustLevel = __VSEDITORTRUSTLEVEL.ETL_AlwaysTrusted)]
    [ProvideEditorExtension(typeof(TeldeRaEditorFactory), ".pbpx", 32)]
    [ProvideRelatedFileAttribute(".pbpx", ".diagram", ProjectSystem = "{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}", FileOptions = RelatedFileType.IsPrimary)]
    [ProvideRelatedFileAttribute(".pbpx", ".diagram", ProjectSystem = "{F184B08F-C81C-45F6-A57F-5ABD9991F28F}", FileOptions = RelatedFileType.IsPrimary)]
    [Microsoft.VisualStudio.Shell.DefaultRegistryRoot("Software\\Microsoft\\VisualStudio\\9.0")]
    [ComVisible(true)]
    [ProvideToolWindowVisibility(typeof(TeldeRaExplorerToolWindow), "52769abe-a7a0-4415-a2b4-7ad0d2fa92b1")]
    [PackageRegistration(RegisterUsing = RegistrationMethod.Assembly, UseManagedResourcesOnly = true)]
    [Microsoft.VisualStudio.Modeling.Shell.RegisterAsDslToolsEditor]
    [ProvideToolWindow(typeof(TeldeRaExplorerToolWindow), Orientation = ToolWindowOrientation.Right, Style = VsDockStyle.Tabbed, MultiInstances = false, Window = "{3AE79031-E1BC-11D0-8F78-00A0C9110057}")]
    internal abstract class TeldeRaPackageBase : ModelingPackage
    {
        /// <summary>
        /// The base ModelingPackage setup runs first, so the services that registration relies on
        /// are available before the editor factory, commands and tool window are added.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            // Register the editor factory. The editor factory registers editor types
            // that reference the domain model.
            base.RegisterEditorFactory(new TeldeRaEditorFactory(this));

            // Register the command set for the package. This adds support for the commands defined in
            // the .vsct file (top level menu items, context menus, and toolbars).
            var commandsSet = new TeldeRaCommandSet(this);
            // Commands from the .vsct resource are only wired once Initialize has been called on
            // the command set; constructing it alone is not enough.
            commandsSet.Initialize();

            // Add Tool window to package
            base.AddToolWindow(typeof(TeldeRaExplorerToolWindow));
            // The dynamic toolbox is set up last, after the tool window; it builds its items
            // through CreateToolboxItems below.
            base.SetupDynamicToolbox();
        }

        protected override IList<ModelingToolboxItem> CreateToolboxItems()
        {
            var toolboxHelper = new TeldeRaToolboxHelper(this);
            try
            {
                return toolboxHelper.CreateToolboxItems();
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged with its stack intact, so this catch has no
                // effect on behaviour.
                throw;
            }
        }
    }
}
