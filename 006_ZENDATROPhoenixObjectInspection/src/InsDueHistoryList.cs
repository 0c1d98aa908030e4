using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// This is a typed holder for InsDueHistory records. It keeps insertion order and uses the same
    /// null-skipping Add and null-returning indexer as the other record lists.
    /// </summary>
    public class InsDueHistoryList
    {
        /// <summary>
        /// Generic collection to hold the InsDueHistory objects.
        /// </summary>
        public List<InsDueHistory> objInsDueHistoryList;
        /// <summary>
        /// Constructor which initializes the generic collection object
        /// </summary>
        public InsDueHistoryList()
        {
            // The inner list is created once here, so Count is 0 and the indexer returns null on a
            // new instance.
            this.objInsDueHistoryList = new List<InsDueHistory>();
        }
        /// <summary>
        /// Shows the number of row items in the InsDueHistoryList
        /// </summary>
        public int Count
        {
            get
            {
                return objInsDueHistoryList.Count;
            }
        }
        /// <summary>
        /// To add the row items in InsDueHistoryList
        /// </summary>
        /// <param name="objInsDueHistory"></param>
        public void Add(InsDueHistory objInsDueHistory)
        {
            try
            {
                // A null history record is skipped and never stored. A duplicate reference is
                // stored again.
                if (objInsDueHistory != null)
                {
                    objInsDueHistoryList.Add(objInsDueHistory);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Overloading the [] operator to return a particular InsDueHistory object in the collection
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public InsDueHistory this[int index]
        {
            get
            {
                // An index below 0, or at or past Count, returns null instead of throwing. With
                // two records, index 2 gives null.
                if (Count == -1 || index < 0 || index >= objInsDueHistoryList.Count)
                {
                    return null;
                }
                else
                {
                    return objInsDueHistoryList[index];
                }
            }
        }
    }
}
