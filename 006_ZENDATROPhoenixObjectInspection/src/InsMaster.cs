using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// Table InsMaster
	/// </summary>
	public class InsMaster
	{
		#region Private Variables
		#endregion

		#region Constructors
		public InsMaster()
		{
		}
		#endregion

		#region Public Properties
		#endregion
	}
}
