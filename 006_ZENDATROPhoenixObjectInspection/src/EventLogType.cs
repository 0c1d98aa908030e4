#region Using directives


#endregion

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// EventLogType enumaration which can be used to get appropriate event logs
	/// based on types
	/// </summary>
	public enum EventLogType
	{
		/// <summary>
		/// Numbering starts at 1, so default(EventLogType), which is 0, matches no member.
		/// </summary>
		Incidents = 1,
		InspectionsPerformed = 2,
		Registrations = 3,
		LogEvents = 4,
		Training = 5,
	}
}
