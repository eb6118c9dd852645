using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Shell;
namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Serializer for the &quot;TeldeRa/ConditionsReferencesConditionSerializer&quot; relationship.
	/// </summary>
	public class ConditionsReferencesConditionSerializer : ConditionsReferencesConditionSerializerBase
	{
	}
}
