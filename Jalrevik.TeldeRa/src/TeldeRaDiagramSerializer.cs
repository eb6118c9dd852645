using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Serializer for TeldeRaDiagramSerializer
	/// </summary>
	public class TeldeRaDiagramSerializer : TeldeRaDiagramSerializerBase
	{
		
	}
}
