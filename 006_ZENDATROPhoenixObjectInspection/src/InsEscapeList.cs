using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// This is a typed holder for InsEscape records. It keeps insertion order, skips nulls on Add
    /// and returns null for a bad index.
    /// </summary>
    public class InsEscapeList
    {
        /// <summary>
        /// Generic collection to hold the InsEscape objects.
        /// </summary>
        public List<InsEscape> objInsEscapeList;
        /// <summary>
        /// Constructor which initializes the generic collection object
        /// </summary>
        public InsEscapeList()
        {
            // The inner list is created once here, so a new instance starts empty with Count 0.
            this.objInsEscapeList = new List<InsEscape>();
        }
        /// <summary>
        /// Shows the number of row items in the InsEscapeList
        /// </summary>
        public int Count
        {
            get
            {
                return objInsEscapeList.Count;
            }
        }
        /// <summary>
        /// To add the row items in InsEscapeList
        /// </summary>
        /// <param name="objInsEscape"></param>
        public void Add(InsEscape objInsEscape)
        {
            try
            {
                // A null escape is skipped. Adding the same escape twice stores it twice.
                if (objInsEscape != null)
                {
                    objInsEscapeList.Add(objInsEscape);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Overloading the [] operator to return a particular InsEscape object in the collection
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public InsEscape this[int index]
        {
            get
            {
                // An out-of-range index returns null instead of throwing. With four escapes, index
                // 4 gives null.
                if (Count == -1 || index < 0 || index >= objInsEscapeList.Count)
                {
                    return null;
                }
                else
                {
                    return objInsEscapeList[index];
                }
            }
        }
    }
}
