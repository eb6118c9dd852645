/*
 * Declares three parser enumerations for activity events, entity kinds and diagram shape kinds,
 * each numbered explicitly from zero.
 */
namespace TeldeRa.Parser
{
    public enum ActivityEvents 
    {
        EventRule = 0,
        EventScript=1,
        Ambos=2,
        Ninguno=3,
        EsAutomatica=4
    }

    /// <summary>
    /// Shares its name with Jalrevik.TeldeRa.EntityType but has different members and values.
    /// </summary>
    public enum EntityType
    {
        /// <summary>
        /// Explicit values keep each member's number fixed even if the members are reordered.
        /// </summary>
        Activity = 0,
        Initial_Activity = 1,
        Subprocess = 2,
        State = 3,
        Organizational_Frame = 4,
        Common_Link = 5,
        Refined_Activity=6,
        InputEntity=7,
        OutputEntity=8
    }

    public enum ShapeDSLType
    {
        /// <summary>
        /// This numbering is separate from EntityType's: Subprocess is 8 here but 2 there.
        /// </summary>
        Activities = 0,
        StartNormal = 1,
        StartLink=2,
        EndTerminate =3,
        EndLink=4,
        ConditionAND = 5,
        ConditionOR = 6,
        Pool = 7,
        Subprocess=8,
        Input=9,
        OutPut=10
    }
}
