#region Using directives


#endregion

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// HazMatGcType enumaration for the kinds of hazardous material entries
	/// </summary>
	public enum HazMatGcType
	{
		/// <summary>
		/// Chemical is 0, so an uninitialised HazMatGcType reads as Chemical.
		/// </summary>
		Chemical	= 0,
		Remarks		= 1,
	}
}
