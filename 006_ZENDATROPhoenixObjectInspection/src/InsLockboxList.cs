using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{	
	/// <summary>
	/// This class is used to store list of InsLockbox records at any given point of time.
	/// Does not represents a database table. It's stored in memory
	/// </summary>
	public class InsLockboxList
	{
		#region Private Variables
		/// <summary>
		/// The list is public, so code that adds to it directly skips the null filtering in Add.
		/// </summary>
		public List <InsLockbox> objInsLockboxList;
		#endregion

		#region Constructors
		public InsLockboxList()
		{
			objInsLockboxList = new List <InsLockbox> ();
		}
		#endregion

		#region Public Properties

		public int Count
		{
			get
			{
				return objInsLockboxList.Count;
			}
		}
		#endregion

		#region Public Methods
		public void Add(InsLockbox objInsLockbox)
		{
			try
			{
				// Null lockboxes are dropped without any error.
				if(objInsLockbox!=null)
					objInsLockboxList.Add(objInsLockbox);
			}
			catch(Exception)
			{
			}
		}
		#endregion

		#region Public Indexers
		public InsLockbox this[int index]
		{
			get
			{
				// Out-of-range indexes return null instead of throwing; Count is never -1, so that
				// test never matches.
				if(Count==-1 || index <0 || index >= objInsLockboxList.Count)
				{
					return null;
				}
				else
				{
					return objInsLockboxList[index];
				}
			}
		}
		#endregion
	}
}
