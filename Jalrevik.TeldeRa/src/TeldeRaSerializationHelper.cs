/*
 * Provides one shared instance of the serialization helper, created on first access through the
 * Instance property, since the private constructor leaves that getter as the only way to obtain
 * one.
 */
namespace Jalrevik.TeldeRa {
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.Security.Cryptography;
	using System.Security.Cryptography.X509Certificates;
	using System.Xml.Schema;
	using System.Xml.Serialization;

	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Immutability;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Validation;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	using Microsoft.VisualStudio.Shell;
	using Microsoft.Win32;
	using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;

	/// <summary>
	/// DomainModel SerializationHelper
	/// </summary>
	public sealed class TeldeRaSerializationHelper : TeldeRaSerializationHelperBase
	{
		/// <summary>
		/// Backing field for Instance; it stays null until the getter first runs, then holds the
		/// same object for every later call.
		/// </summary>
		private static TeldeRaSerializationHelper instance;

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		private TeldeRaSerializationHelper()
		{
		}
		#endregion

		/// <summary>
		/// Singleton instance of the serialization helper
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public static TeldeRaSerializationHelper Instance
		{
			// The debugger steps over this getter instead of into it.
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				if (TeldeRaSerializationHelper.instance == null)
				{
					// Reached only on the first call, while no instance exists yet.
					TeldeRaSerializationHelper.instance = new TeldeRaSerializationHelper();
				}
				return TeldeRaSerializationHelper.instance;
			}
		}

	}
}
