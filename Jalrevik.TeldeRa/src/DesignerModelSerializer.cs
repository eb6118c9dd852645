/*
 * Concrete serializer class that adds no members to its base.
 */
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;
namespace Jalrevik.TeldeRa
{
    public class DesignerModelSerializer : DesignerModelSerializerBase
    {
	}
}
