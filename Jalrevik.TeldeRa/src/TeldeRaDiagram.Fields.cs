/*
 * Adds a static counter field and a static helper that reads an activity's identifier to the
 * designer diagram.
 */
using Jalrevik.TeldeRa.PetriParser;

namespace Jalrevik.TeldeRa
{
    /// <summary>
    /// Designer diagram class.
    /// </summary>
    public partial class TeldeRaDiagram : TeldeRaDiagramBase
    {
        /// <summary>
        /// Static, so every diagram instance shares one value, starting at zero.
        /// </summary>
        private static int iLoadPofilesAtributes = 0;
        private static long GetActivityId(Activity activity) { return activity.ActId; }

        #region "Variables"
        #endregion

    }
}
