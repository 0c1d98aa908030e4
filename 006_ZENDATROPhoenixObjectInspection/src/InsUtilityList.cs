using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// List Class for InsUtility table
    /// </summary>
	public class InsUtilityList
	{
        /// <summary>
        /// The list is a public field, so callers can add to it directly and bypass the null check
        /// in Add.
        /// </summary>
        public List<InsUtility> objInsUtilityList;

        /// <summary>
        /// Initializes Generic Object
        /// </summary>
        public InsUtilityList()
        {
            objInsUtilityList = new List<InsUtility>();
        }

        /// <summary>
        /// Get Count
        /// </summary>
        /// <returns>Integer</returns>
        public int Count
        {
            get { return objInsUtilityList.Count; }
        }

        /// <summary>
        /// Adds an Object into Object Collection
        /// </summary>
        /// <param name="objInsUtility">Single Object</param>
        public void Add(InsUtility objInsUtility)
        {
            try
            {
                // Null items are ignored, so Count counts only non-null utilities passed through
                // Add.
                if (objInsUtility != null)
                {
                    objInsUtilityList.Add(objInsUtility);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Get IObject Class according to the index of the list
        /// </summary>
        public InsUtility this[int index]
        {
            get
            {
                // An out-of-range index returns null instead of throwing. With two items, index 2
                // or -1 gives null.
                if (Count == -1 || index < 0 || index >= objInsUtilityList.Count)
                {
                    return null;
                }
                else
                {
                    return objInsUtilityList[index];
                }
            }
        }
    }
}
