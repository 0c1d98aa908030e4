using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// Data Access Interface for InsMaster
	/// </summary>
	/// <remarks>
	/// This interface should have Insert, Delete and Select method. 
	/// Insert method is used to Insert an object in data source. 
	/// Delete method is used to Delete data in data source. 
	/// Select method is used to Select an object from data source.
	/// </remarks>
	public interface IInsMaster
	{
		/// <summary>
		/// Whole records are inserted, while Delete and Select work by RegID alone.
		/// </summary>
		void Insert(InsMaster objInsMaster);
		void Delete(Int64 RegID);
		InsMaster Select(Int64 RegID);
	}
}
