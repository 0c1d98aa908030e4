using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// C#.Net class for table BelriniaQAQnPromptCtrl.
    /// </summary>
    [Serializable]
    public class BelriniaQAQnPromptCtrlList
    {
        /// <summary>
        /// Marked Serializable, but the element type carries no such attribute. The list field is
        /// public.
        /// </summary>
        public List<BelriniaQAQnPromptCtrl> objBelriniaQAQnPromptCtrlList; 

        /// <summary>
        /// Default Constructor
        /// </summary>
        public BelriniaQAQnPromptCtrlList()
		{
			objBelriniaQAQnPromptCtrlList = new List<BelriniaQAQnPromptCtrl>();
		}

		/// <summary>
		/// Property for BelriniaQAQnPromptCtrlList Count
		/// </summary>
		public int Count
		{
			get
			{
                return objBelriniaQAQnPromptCtrlList.Count;
			}
		}

        /// <summary>
        /// Property for BelriniaQAQnPromptCtrlList Add
        /// </summary>
        public void Add(BelriniaQAQnPromptCtrl objBelriniaQAQnPromptCtrl)
		{
			try
			{
				// Null rules are skipped without error.
				if(objBelriniaQAQnPromptCtrl != null)
				{
					objBelriniaQAQnPromptCtrlList.Add(objBelriniaQAQnPromptCtrl);
				}
			}
			catch(Exception)
			{
			}
		}

        /// <summary>
        /// Property for BelriniaQAQnPromptCtrl Value Based on Index
        /// </summary>
        public BelriniaQAQnPromptCtrl this[int index]
		{
			get 
			{
				// The index is bounds-checked and returns null when out of range. The -1 test
				// never matches.
				if(Count == -1 || index < 0 || index >= objBelriniaQAQnPromptCtrlList.Count)
				{
					return null;
				}
                return objBelriniaQAQnPromptCtrlList[index];
            }
		}
	}//End of BelriniaQAQnPromptCtrlList
}
