namespace RemoteInspection.Objects.Android
{
	/// <summary>
	/// Marker interface of the SOAP service interface class in the WS part.
	/// </summary>
	public interface ISoapService
	{
	}
}
