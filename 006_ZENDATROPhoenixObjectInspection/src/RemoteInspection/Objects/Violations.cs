namespace RemoteInspection.Objects
{
	/// <summary>
	/// Violations holder that CodedVM creates before each coded list fetch.
	/// </summary>
	public class Violations
	{
	}
}
