/*
 * Holds filter data with no logic: two tag strings and an XmlDocument of inbox filters, each set
 * and read directly by callers.
 */
using System.Windows.Forms;
using System.Xml;
using System.Resources;

using EnvDTE;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using JALREVIK.BPMSuite.Common.Entities.DesignerDocumentation;
using JALREVIK.BPMSuite.Common.Entities.DesignerBusinessRules;

using JALREVIK.BPMSuite.Common.Entities.DesignerFilters;

namespace Bravenia.LorneZa.CommonControls
{
    public class ucfilters
    {

        public string NodeTag { get; set; }
        public XmlDocument InboxFilters { get; set; }
        public string NodeTagActId { get; set; }
    }
}
