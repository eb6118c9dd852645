using Microsoft.VisualStudio.Modeling;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// ConditionsReferencesSubproConditions relationship XML serialization helper.
	/// </summary>
	public class ConditionsReferencesSubproConditionsSerializer : ConditionsReferencesSubproConditionsSerializerBase
	{
		/// <summary>
		/// ConditionsReferencesSubproConditions relationship serializer constructor.
		/// </summary> 
		public ConditionsReferencesSubproConditionsSerializer()
			: base()
		{
		}
	}
}
