using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// InsElevList object for ORMapping.
    /// </summary>
    public class InsElevList
    {
        /// <summary>
        /// Generic collection to hold the InsElevator objects.
        /// </summary>
        public List<InsElevator> objInsElevList;
        /// <summary>
        /// Constructor which initializes the generic collection object
        /// </summary>
        public InsElevList()
        {
            // The inner list is created once here, so a new instance has Count 0 and the indexer
            // returns null.
            this.objInsElevList = new List<InsElevator>();
        }
        /// <summary>
        /// Shows the number of row items in the InsElevList
        /// </summary>
        public int Count
        {
            get
            {
                return objInsElevList.Count;
            }
        }
        /// <summary>
        /// To add the row items in InsElevList
        /// </summary>
        /// <param name="objInsElevator"></param>
        public void Add(InsElevator objInsElevator)
        {
            try
            {
                // A null lift record is skipped. Adding the same record twice stores it twice.
                if (objInsElevator != null)
                {
                    objInsElevList.Add(objInsElevator);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Overloading the [] operator to return a particular InsElevator object in the collection
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public InsElevator this[int index]
        {
            get
            {
                // An out-of-range index returns null instead of throwing. With one lift, any index
                // other than 0 gives null.
                if (Count == -1 || index < 0 || index >= objInsElevList.Count)
                {
                    return null;
                }
                else
                {
                    // This returns the stored reference, so changes made through it affect the
                    // record held in the list.
                    return objInsElevList[index];
                }
            }
        }
    }
}
