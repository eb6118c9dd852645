/*
 * Defines a public subclass that adds nothing to ActivitiesSerializerBase except an explicit
 * parameterless constructor.
 */
namespace Jalrevik.TeldeRa
{
    using System.Drawing.Design;
    using System.Xml.Serialization;

    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Diagrams;

	public class ActivitiesSerializer : ActivitiesSerializerBase
	{
		/// <summary>
		/// Empty body, so construction only runs the base constructor.
		/// </summary>
		public ActivitiesSerializer()
		{
		}
	}
}
