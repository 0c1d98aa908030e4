using System;
using System.Collections.Generic;


namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// This class holds a collection of InsCheckListMapping objects.
    /// </summary>
    public class InsCheckListMappingList
    {
        /// <summary>
        /// The list is private, so Add is the only way items enter and no null entry is ever
        /// stored.
        /// </summary>
        private List<InsCheckListMapping> InsCheckListMappingListdtl;
        public InsCheckListMappingList()
        {
            InsCheckListMappingListdtl = new List<InsCheckListMapping>();
        }

        public int Count
        {
            get
            {
                return InsCheckListMappingListdtl.Count;
            }
        }
        /// <summary>
        /// Method to Add a InsCheckListMapping object to the InsCheckListMappingList list.
        /// 
        /// <param name="objInsCheckListMapping"></param>
        /// </summary>
        public void Add(InsCheckListMapping objInsCheckListMapping)
        {
            try
            {
                // Null arguments are skipped without error, leaving Count unchanged.
                if (objInsCheckListMapping != null)
                {
                    InsCheckListMappingListdtl.Add(objInsCheckListMapping);

                }
            }

            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Method to Get a InsCheckListMapping object for the specified index from the list.
        /// 
        /// <returns></returns>
        /// </summary>
        public InsCheckListMapping this[int index]
        {
            get
            {

                // This returns null for any index below 0 or at or past Count. For example, index
                // 2 on a two-item list returns null.
                if ((Count == -1) || (index < 0 || index >= InsCheckListMappingListdtl.Count))
                {
                    return null;
                }
                return InsCheckListMappingListdtl[index];
            }
        }
    }
}
