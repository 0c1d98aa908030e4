using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// Table InsDue
	/// </summary>
	public class InsDue
	{
		#region Private Variables
		#endregion

		#region Constructors
		public InsDue()
		{
		}
		#endregion

		#region Public Properties
		#endregion
	}
}
