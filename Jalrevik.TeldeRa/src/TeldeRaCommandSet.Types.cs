using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows;

using EnvDTE;

using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Diagrams.GraphObject;
using Microsoft.VisualStudio.Modeling.Shell;
using Microsoft.VisualStudio.ComponentModelHost;

using Jalrevik.TeldeRa.XPDL;


namespace Jalrevik.TeldeRa
{
    /// <summary> This class provides command handling for the commands of TeldeRa </summary>
    internal partial class TeldeRaCommandSet : TeldeRaCommandSetBase
    {
        /// <summary> Tipos de alineación de shapes </summary>
        private enum TipoAlineacion
        {
            /// <summary>
            /// The numeric values are fixed explicitly, so keep them if they are stored or compared
            /// as integers.
            /// </summary>
            Top = 0,
            Bottom = 1,
            Left = 2,
            Right = 3,
            Middle = 4,
            Center = 5,
        }

        /// <summary> Delegado para informar el resultado de la importación </summary>
        private delegate void UpdateResultDelegate(string message, frmImportXpdl.ResultIcon po_resIcon);
    }
}
