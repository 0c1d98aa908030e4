#region Using directives


#endregion

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// PayStatus enumaration for the payment state
	/// </summary>
	public enum PayStatus
	{
		/// <summary>
		/// Values start at 1, so a zero PayStatus matches no defined state.
		/// </summary>
		Paid = 1,
		Partial = 2,
		NotPaid = 3,
	}
}
