using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// C#.Net class for table BelriniaQAQns.
    /// </summary>
    public class BelriniaQAQnsList
    {
        /// <summary>
        /// The list field is public, so callers can bypass the null filter in Add.
        /// </summary>
        public List<BelriniaQAQns> objBelriniaQAQnsList; 

        /// <summary>
        /// Default Constructor
        /// </summary>
        public BelriniaQAQnsList()
		{
			objBelriniaQAQnsList = new List<BelriniaQAQns>();
		}

		/// <summary>
		/// Property for BelriniaQAQnsList Count
		/// </summary>
		public int Count
		{
			get
			{
                return objBelriniaQAQnsList.Count;
			}
		}

        /// <summary>
        /// Property for BelriniaQAQnsList Add
        /// </summary>
        public void Add(BelriniaQAQns objBelriniaQAQns)
		{
			try
			{
				if(objBelriniaQAQns != null)
				{
					// Only non-null questions are stored.
					objBelriniaQAQnsList.Add(objBelriniaQAQns);
				}
			}
			catch(Exception)
			{
			}
		}

        /// <summary>
        /// Property for BelriniaQAQns Value Based on Index
        /// </summary>
        public BelriniaQAQns this[int index]
		{
			get 
			{
				// Out-of-range indexes return null. The Count == -1 test never matches.
				if(Count == -1 || index < 0 || index >= objBelriniaQAQnsList.Count)
				{
					return null;
				}
                return objBelriniaQAQnsList[index];
            }
		}
	}//End of BelriniaQAQnsList
}
