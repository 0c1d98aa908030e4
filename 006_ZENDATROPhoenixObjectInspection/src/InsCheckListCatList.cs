using System;
using System.Collections.Generic;


namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// This class holds a collection of InsCheckListCat objects.
    /// </summary>
    public class InsCheckListCatList
    {
        /// <summary>
        /// The list is private, so Add is the only way items enter and the list never holds null.
        /// </summary>
        private List<InsCheckListCat> InsCheckListCatListdtl;
        public InsCheckListCatList()
        {
            InsCheckListCatListdtl = new List<InsCheckListCat>();
        }

        public int Count
        {
            get
            {
                return InsCheckListCatListdtl.Count;
            }
        }
        /// <summary>
        /// Method to Add a InsCheckListCat object to the InsCheckListCatList list.
        /// 
        /// <param name="objInsCheckListCat"></param>
        /// </summary>
        public void Add(InsCheckListCat objInsCheckListCat)
        {
            try
            {
                // A null argument is ignored without error, and Count stays the same.
                if (objInsCheckListCat != null)
                {
                    InsCheckListCatListdtl.Add(objInsCheckListCat);

                }
            }

            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Method to Get a InsCheckListCat object for the specified index from the list.
        /// 
        /// <returns></returns>
        /// </summary>
        public InsCheckListCat this[int index]
        {
            get
            {

                // Out-of-range indexes, including negatives, return null rather than throwing. For
                // example, index 5 on a list of 5 items returns null.
                if ((Count == -1) || (index < 0 || index >= InsCheckListCatListdtl.Count))
                {
                    return null;
                }
                return InsCheckListCatListdtl[index];
            }
        }
    }
}
