using System;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Shell;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.ComponentModelHost;

namespace Jalrevik.TeldeRa
{
    /// <summary> This class implements the tool window exposed by this package. </summary>
    [Guid("4ff90537-379e-4912-afb7-58a6e42e978e")]
    internal class TeldeRaExplorerToolWindow : TeldeRaExplorerToolWindowBase
    {
        /// <summary> Initializes a new instance of the <see cref="TeldeRaExplorerToolWindow"/> class. </summary>
        public TeldeRaExplorerToolWindow(IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
