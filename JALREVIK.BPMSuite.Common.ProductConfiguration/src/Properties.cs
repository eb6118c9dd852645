/*
 * Defines a culture name and its English description as string constants.
 */
namespace JALREVIK.BPMSuite.Common.ProductConfiguration
{
    public class Properties
    {
        public const string CONST_CULTURE = "es-ES";
        public const string CONST_CULTUREDESCRIPTION = "Spanish";
    }
}
