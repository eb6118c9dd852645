namespace Jalrevik.TeldeRa
{
    partial class DesignerBPMNElement
    {
        /// <summary>
        /// Element types whose names are passed to GetNewLastIdentity.
        /// </summary>
        public enum enmGetElement
        {
            Activity,
            ConditionOR,
            ConditionAND,
            EndLink,
            EndTerminate
        }
    }
}
