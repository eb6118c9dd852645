using System;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// StartTimer Type
	/// </summary>
	[CLSCompliant(true)]
    public enum StartTypeEnumeration
	{
		/// <summary>
		/// Timer
		/// </summary>
        [DescriptionResource("Jalrevik.TeldeRa.StartTypeEnumeration/Timer.Description", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		Timer = 1,

		/// <summary>
		///  Normal
		/// </summary>
        [DescriptionResource("Jalrevik.TeldeRa.StartTypeEnumeration/Normal.Description", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		Normal = 0,

		/// <summary>
		///  Link
		/// </summary>
        [DescriptionResource("Jalrevik.TeldeRa.StartTypeEnumeration/Link.Description", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		Link = 2
    }
}
