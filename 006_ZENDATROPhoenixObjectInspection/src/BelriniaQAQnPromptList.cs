using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// C#.Net class for table BelriniaQAQnPrompt.
    /// </summary>
    public class BelriniaQAQnPromptList
    {
        /// <summary>
        /// Unlike the sibling lists, this field is private, so Add is the only way in and nulls can
        /// never be stored.
        /// </summary>
        List<BelriniaQAQnPrompt> objBelriniaQAQnPromptList; 

        /// <summary>
        /// Default Constructor
        /// </summary>
        public BelriniaQAQnPromptList()
		{
			objBelriniaQAQnPromptList = new List<BelriniaQAQnPrompt>();
		}

		/// <summary>
		/// Property for BelriniaQAQnPromptList Count
		/// </summary>
		public int Count
		{
			get
			{
				return objBelriniaQAQnPromptList.Count;
			}
		}

        /// <summary>
        /// Property for BelriniaQAQnPromptList Add
        /// </summary>
        public void Add(BelriniaQAQnPrompt objBelriniaQAQnPrompt)
		{
			try
			{
				// Null prompts are ignored.
				if(objBelriniaQAQnPrompt != null)
				{
					objBelriniaQAQnPromptList.Add(objBelriniaQAQnPrompt);
				}
			}
			catch(Exception)
			{
			}
		}

        /// <summary>
        /// Property for BelriniaQAQnPrompt Value Based on Index
        /// </summary>
        public BelriniaQAQnPrompt this[int index]
		{
			get 
			{
				// Out-of-range indexes return null rather than throwing.
				if(Count == -1 || index < 0 || index >= objBelriniaQAQnPromptList.Count)
				{
					return null;
				}
				return objBelriniaQAQnPromptList[index];
			}
		}
	}//End of BelriniaQAQnPromptList
}
