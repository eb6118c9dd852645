namespace Jalrevik.TeldeRa
{
	using System.Diagnostics;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;

	/// <summary>
	/// Serialization behavior for .TeldeRaDiagram
	/// </summary>
	public sealed class TeldeRaSerializationBehavior : TeldeRaSerializationBehaviorBase
	{
        /// <summary>
        /// Holds the one shared instance; it stays null until Instance is first read, and is then
        /// created and reused.
        /// </summary>
        private static TeldeRaSerializationBehavior instance;
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public static new TeldeRaSerializationBehavior Instance
		{
			get
			{
                if (instance == null)
                {
                    instance = new TeldeRaSerializationBehavior();
                }
				return instance;
			}
		}

		/// <summary>
		/// Private, so outside code can get an instance only through Instance.
		/// </summary>
		private TeldeRaSerializationBehavior()
        {
		}
    }
}
