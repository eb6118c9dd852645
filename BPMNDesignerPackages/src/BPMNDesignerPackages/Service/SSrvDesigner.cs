/*
 * Declares no members; it carries only the GUID given by its attribute.
 */
using System.Runtime.InteropServices;

namespace BPMNDesignerPackages.Service
{
    [Guid("0FF22820-BD0C-4679-97D1-2564AE93F436")]
    public interface SSrvDesigner
    {
    }
}
