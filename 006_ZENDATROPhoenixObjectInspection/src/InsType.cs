/*
 * Lists inspection kinds as numbered values starting at one.
 */
#region Namespace
#endregion

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// Enum for InsType
	/// </summary> 
	public enum InsType
	{		
		/// <summary>
		/// Later members count up by one, so System is 14.
		/// </summary>
		Annual = 1,		
		SemiAnnual,		
		Quarterly,		
		Month,		
		Other,		
		ReInspection,		
		Permit,		
		Hydrant,		
		RequestorComplaint,		
		Registeration,		
		Violation,		
		NoEntry,		
		NoViolation,		
		System
	}
}
