namespace RemoteInspection.Objects
{
	/// <summary>
	/// Hazards holder that CodedVM keeps beside its coded lists.
	/// </summary>
	public class Hazards
	{
	}
}
