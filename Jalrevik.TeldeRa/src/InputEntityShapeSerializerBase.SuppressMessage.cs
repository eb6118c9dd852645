namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Base serializer class for InputEntityShape.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated code.")]
	public abstract partial class InputEntityShapeSerializerBase
	{
	}
}
