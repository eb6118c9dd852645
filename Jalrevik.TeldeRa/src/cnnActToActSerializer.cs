namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Serializer for cnnActToAct.
	/// </summary>
	public class cnnActToActSerializer : cnnActToActSerializerBase
	{
		/// <summary>
		/// Creates an instance of the serializer class.
		/// </summary>
		public cnnActToActSerializer()
		{
		}
	}
}
