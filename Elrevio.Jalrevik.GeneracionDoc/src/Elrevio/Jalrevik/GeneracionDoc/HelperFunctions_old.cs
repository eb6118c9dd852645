/*
 * Declares one public class that has no members.
 */
namespace Elrevio.Jalrevik.GeneracionDoc
{
    /// <summary>
    /// Instances hold no state and expose only inherited object methods.
    /// </summary>
    public class HelperFunctions_old
    {
    }
}
