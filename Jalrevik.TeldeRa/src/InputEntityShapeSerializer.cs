namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Serializer class for InputEntityShape.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated code.")]
	public partial class InputEntityShapeSerializer : InputEntityShapeSerializerBase
	{
	}
}
