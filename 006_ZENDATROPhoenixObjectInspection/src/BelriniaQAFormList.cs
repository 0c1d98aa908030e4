using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// C#.Net class for table BelriniaQAForm.
    /// </summary>
    public class BelriniaQAFormList
    {        
        /// <summary>
        /// The list field is public, so a caller may insert null past Add.
        /// </summary>
        public List<BelriniaQAForm> objBelriniaQAFormList; 

        /// <summary>
        /// Default Constructor
        /// </summary>
        public BelriniaQAFormList()
		{
            objBelriniaQAFormList = new List<BelriniaQAForm>();
		}

		/// <summary>
		/// Property for BelriniaQAFormList Count
		/// </summary>
		public int Count
		{
			get
			{
                return objBelriniaQAFormList.Count;
			}
		}

        /// <summary>
        /// Method for BelriniaQAFormList Add
        /// </summary>
        public void Add(BelriniaQAForm objBelriniaQAForm)
		{
			try
			{
				// Null forms are skipped, so adding one never changes Count.
				if(objBelriniaQAForm != null)
				{
					objBelriniaQAFormList.Add(objBelriniaQAForm);
				}
			}
			catch(Exception)
			{
			}
		}

        /// <summary>
        /// Property for BelriniaQAForm Value Based on Index
        /// </summary>
        public BelriniaQAForm this[int index]
		{
			get 
			{
				// Count is never -1, so an index outside 0 to Count-1 returns null. Callers must
				// check for null.
				if(Count == -1 || index < 0 || index >= objBelriniaQAFormList.Count)
				{
					return null;
				}
                // The cast is redundant because the list is already typed.
                return objBelriniaQAFormList[index];
			}
		}
	}//End of BelriniaQAFormList
}
