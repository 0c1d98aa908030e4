using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// InsDueList object for ORMapping.
    /// </summary>
    public class InsDueList
    {
        /// <summary>
        /// Generic collection to hold the InsDue objects.
        /// </summary>
        public List<InsDue> objInsDueList;
        /// <summary>
        /// Constructor which initializes the generic collection object
        /// </summary>
        public InsDueList()
        {
            // The list is created here and never reassigned by this class, so Count, Add and the
            // indexer can use it without a null check. The field is public, though, and a caller
            // that replaces it with null would make Count and the indexer throw.
            this.objInsDueList = new List<InsDue>();
        }
        /// <summary>
        /// Shows the number of row items in the InsDueList
        /// </summary>
        public int Count
        {
            get
            {
                return objInsDueList.Count;
            }
        }
        /// <summary>
        /// To add the row items in InsDueList
        /// </summary>
        /// <param name="objInsDue"></param>
        public void Add(InsDue objInsDue)
        {
            try
            {
                // A null record is dropped without error, so Count only grows for real records.
                // Adding the same record twice stores it twice.
                if (objInsDue != null)
                {
                    objInsDueList.Add(objInsDue);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Overloading the [] operator to return a particular InsDue object in the collection
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public InsDue this[int index]
        {
            get
            {
                // An out-of-range index returns null instead of throwing. With three records,
                // index 3 or -1 gives null, so callers must check the result before using it.
                if (Count == -1 || index < 0 || index >= objInsDueList.Count)
                {
                    return null;
                }
                else
                {
                    return objInsDueList[index];
                }
            }
        }
    }
}
