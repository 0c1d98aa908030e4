using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// Table InsViolation
	/// </summary>
	public class InsViolation
	{
		#region Private Variables
		#endregion

		#region Constructors
		public InsViolation()
		{
		}
		#endregion

		#region Public Properties
		#endregion
	}
}
