#region NameSpaceRegion
#endregion

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// Enum for QARefType
	/// </summary> 
	public enum QARefType: short
	{		
		/// <summary>
		/// Backed by short. Stored or cast values must fit that type.
		/// </summary>
		Course = 1,		
		Document = 2
	}
}
