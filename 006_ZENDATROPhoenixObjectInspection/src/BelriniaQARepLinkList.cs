using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
	/// C#.Net class for table BelriniaQARepLink.
	/// </summary>
	public class BelriniaQARepLinkList
	{
		/// <summary>
		/// An untyped ArrayList, so the indexer below has to cast. The field is private, so every
		/// entry goes through Add and is never null.
		/// </summary>
		System.Collections.ArrayList  objBelriniaQARepLinkList;  
		/// <summary>
		/// Default Constructor
		/// </summary>
		public BelriniaQARepLinkList()
		{
			objBelriniaQARepLinkList = new System.Collections.ArrayList();	
		}
		/// <summary>
		/// Property for BelriniaQARepLinkList Count
		/// </summary>
		public int Count
		{
			get
			{
				return objBelriniaQARepLinkList.Count;
			}
		}
		/// <summary>
		/// Method for BelriniaQARepLinkList Add
		/// </summary>
		public void Add(BelriniaQARepLink objBelriniaQARepLink)
		{
			try
			{
				if(objBelriniaQARepLink!=null)
				{
					// Null links are skipped.
					objBelriniaQARepLinkList.Add(objBelriniaQARepLink);
				}
			}
			catch(Exception)
			{
			}
		}

        /// <summary>
        /// Method for BelriniaQARepLink Value Based on Index
        /// </summary>
        public BelriniaQARepLink this[int index]
		{
			get 
			{
				// Out-of-range indexes return null. Count is never -1.
				if(Count == -1 || index < 0 || index >= objBelriniaQARepLinkList.Count)
				{
					return null;
				}
                // The cast always succeeds because Add accepts only BelriniaQARepLink.
                return (BelriniaQARepLink)objBelriniaQARepLinkList[index];
            }
		}
	}//End of BelriniaQARepLinkList
}
