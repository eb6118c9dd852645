using Microsoft.VisualStudio.Modeling;
using System.Diagnostics.CodeAnalysis;
namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// The XML serializer for PoolSwin.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "Generated code.")]
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]	
	public class PoolSwinSerializer : PoolSwinSerializerBase
	{
	}
}
