using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// C#.Net class for table BelriniaQASection.
    /// </summary>
    public class BelriniaQASectionList
    {
        /// <summary>
        /// The list field is public.
        /// </summary>
        public List<BelriniaQASection> objBelriniaQASectionList;  

        /// <summary>
        /// Default Constructor
        /// </summary>
        public BelriniaQASectionList()
		{
			objBelriniaQASectionList = new List<BelriniaQASection>();
		}

		/// <summary>
		/// Property for BelriniaQASectionList Count
		/// </summary>
		public int Count
		{
			get
			{
                return objBelriniaQASectionList.Count;
			}
		}

        /// <summary>
        /// Method for BelriniaQASectionList Add
        /// </summary>
        public void Add(BelriniaQASection objBelriniaQASection)
		{
			try
			{
				// Null sections are ignored.
				if(objBelriniaQASection != null)
				{
					objBelriniaQASectionList.Add(objBelriniaQASection);
				}
			}
			catch(Exception)
			{
			}
		}

        /// <summary>
        /// Method for BelriniaQASection Value Based on Index
        /// </summary>
        public BelriniaQASection this[int index]
		{
			get 
			{
				// Out-of-range indexes return null instead of throwing.
				if(Count == -1 || index < 0 || index >= objBelriniaQASectionList.Count)
				{
					return null;
				}
                return objBelriniaQASectionList[index];
            }
		}
	}//End of BelriniaQASectionList
}
