using System;
using System.Collections.Generic;


namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// Wraps a list of answer rows. Add silently drops null items, and the indexer returns null
	/// rather than throwing when the index is out of range.
	/// </summary>
	public class BelriniaQAAnsMasterList
	{
		/// <summary>
		/// The field is public, so callers can add nulls directly and skip the null filter in Add.
		/// </summary>
		public List<BelriniaQAAnsMaster> objBelriniaQAAnsMasterList;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public BelriniaQAAnsMasterList()
		{
            objBelriniaQAAnsMasterList = new List<BelriniaQAAnsMaster>();
        }

        /// <summary>
        /// BelriniaQAAnsMasterList Count
        /// </summary>
        public int Count
		{
			get
			{
                return objBelriniaQAAnsMasterList.Count;
            }
		}

        /// <summary>
        /// BelriniaQAAnsMasterList Add
        /// </summary>
        /// <param name="objBelriniaQAAnsMaster"></param>
        public void Add(BelriniaQAAnsMaster objBelriniaQAAnsMaster)
		{
			try
			{
				// A null answer is ignored rather than stored, so Count counts only the non-null
				// items that were added.
				if(objBelriniaQAAnsMaster != null)
				{
					objBelriniaQAAnsMasterList.Add(objBelriniaQAAnsMaster);
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Returns Value of BelriniaQAAnsMaster Based on Index
		/// </summary>
		public BelriniaQAAnsMaster this[int index]
		{
			get 
			{
				// List.Count is never negative, so the -1 test never matches. Only the range
				// checks decide the result: with 3 items, index 3 or -1 returns null.
				if(Count == -1 || index < 0 || index >= objBelriniaQAAnsMasterList.Count)
				{
					return null;
				}
                return objBelriniaQAAnsMasterList[index];
            }
		}
	}//End of BelriniaQAAnsMasterList	
}
