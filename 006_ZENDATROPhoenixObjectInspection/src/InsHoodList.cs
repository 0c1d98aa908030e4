using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{	
	/// <summary>
	/// This class is used to store list of InsHood records at any given point of time.
	/// Does not represents a database table. It's stored in memory
	/// </summary>
	public class InsHoodList
	{
		#region Private Variables
		/// <summary>
		/// The list is public, so callers can add items directly, including null entries that Add
		/// would have skipped.
		/// </summary>
		public List <InsHood> objInsHoodList;
		#endregion

		#region Constructors
		public InsHoodList()
		{
			objInsHoodList = new List <InsHood> ();
		}
		#endregion

		#region Public Properties

		public int Count
		{
			get
			{
				return objInsHoodList.Count;
			}
		}
		#endregion

		#region Public Methods
		public void Add(InsHood objInsHood)
		{
			try
			{
				// Null entries are dropped without any error, so Count can end up lower than the
				// number of Add calls.
				if(objInsHood!=null)
					objInsHoodList.Add(objInsHood);
			}
			catch(Exception)
			{
			}
		}
		#endregion

		#region Public Indexers
		public InsHood this[int index]
		{
			get
			{
				// Out-of-range indexes return null rather than throwing; Count is never -1, so
				// that test never matches.
				if(Count==-1 || index <0 || index >= objInsHoodList.Count)
				{
					return null;
				}
				else
				{
					return objInsHoodList[index];
				}
			}
		}
		#endregion
	}
}
