#region Using directives


#endregion

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// RefType enumaration for the kinds of references
	/// </summary>
	public enum RefType:short
	{
		/// <summary>
		/// Backed by short, with explicit values. The members are not in ascending order, so depend
		/// on the numbers rather than the declaration order.
		/// </summary>
		Inspection = 3,
		Permit = 2,
		Penalty = 3,
		Alarms		= 4,
		EMS			= 5,
		ByInspection = 6,
		Violation   = 7			
	}
}
