using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Shell;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.ComponentModelHost;

namespace Jalrevik.TeldeRa
{
    /// <summary>  Implementation of TeldeRaExplorerToolWindow, a model explorer for TeldeRa </summary>
    internal abstract class TeldeRaExplorerToolWindowBase : ModelExplorerToolWindow
    {
        /// <summary>
        /// The constructor is protected because only the concrete tool window class creates
        /// instances.
        /// </summary>
        protected TeldeRaExplorerToolWindowBase(IServiceProvider serviceProvider) : base(serviceProvider)
        {
        }
        /// <summary> Gets the title of the ToolWindow. </summary>
        public override string WindowTitle
        {
            get
            {
                // The title is taken from the domain model's resources each time it is read, so it
                // follows the UI culture.
                ResourceManager resourceManager = TeldeRaDomainModel.SingletonResourceManager;
                return resourceManager.GetString("ModelExplorerTitle");
            }
        }
        /// <summary> Image strip resource (accessed by package). </summary>
        protected override int BitmapResource { get { return 104; } }
        /// <summary> Image index within strip. </summary>
        protected override int BitmapIndex { get { return 0; } }
        /// <summary> Specify the treeview control to launch </summary>
        protected override global::Microsoft.VisualStudio.Modeling.Shell.ModelExplorerTreeContainer CreateTreeContainer()
        {
            // Any customisation of the tree goes in the returned TeldeRaExplorer, not in this
            // window class.
            return new TeldeRaExplorer(this);
        }
        /// <summary> Called when the selection changes. Updates the F1help with the element's help keyword. </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            // Dynamic help is optional. When no help keyword helper exists, or nothing is
            // selected, or the keyword is empty, no F1 context is added.
            if (TeldeRaHelpKeywordHelper.Instance != null)
            {
                ModelElement element = PrimarySelection as ModelElement;
                if (element != null)
                {
                    string keyword = TeldeRaHelpKeywordHelper.Instance.GetHelpKeyword(element);
                    if (!string.IsNullOrEmpty(keyword) && SelectionHelpService != null)
                    {
                        // Contribute a Dynamic Help context attribute 
                        // with an F1Label element containing keyword text.
                        SelectionHelpService.AddContextAttribute(string.Empty, keyword, System.ComponentModel.Design.HelpKeywordType.F1Keyword);
                    }
                }
            }
        }
       
    }
}
