/*
 * Pairs a display name with a numeric rule type id.
 */
namespace BusinessRules.Classes
{
    public class RuleTypeComboItem
    {
        public string Name { get; set; }
        public int TypeId { get; set; }
    }
}
