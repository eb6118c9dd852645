using System;
using System.CodeDom.Compiler;
using TeldeRa.Parser;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;
using System.Windows.Forms;

namespace Jalrevik.TeldeRa
{
	[CLSCompliant(true)]
    partial class BpmModel
	{
	}
}
