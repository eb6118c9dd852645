using System;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Jalrevik.TeldeRa
{
    /// <summary>
	/// Activity Type
	/// </summary>
	[CLSCompliant(true)]
	public enum ActivityType
	{
		/// <summary>
		/// Normaal 
		/// </summary>
		[DescriptionResource("Jalrevik.TeldeRa.ActivityType/Normal.Description", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		Normal,

		/// <summary>
		/// Automatico
		/// </summary>
		[DescriptionResource("Jalrevik.TeldeRa.ActivityType/Automatic.Description", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		Automatic
	}
}
