using System.Xml.Serialization;
using System.CodeDom.Compiler;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
namespace Jalrevik.TeldeRa
{
	/// <summary>Serializes a SubprocessReferencesConditions element.</summary>
	public class SubprocessReferencesConditionsSerializer : SubprocessReferencesConditionsSerializerBase
	{
		/// <summary>Instantiate a SubprocessReferencesConditionsSerializer object.</summary>
		public SubprocessReferencesConditionsSerializer()
		{
		}
	}
}
