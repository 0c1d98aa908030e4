using System;
using System.Collections.Generic;


namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// This class holds a collection of InsAtrium objects.
    /// </summary>
    public class InsAtriumList
    {
        /// <summary>
        /// This field is public, so items added straight to it skip the null filter in Add and
        /// still show in Count.
        /// </summary>
        public List<InsAtrium> objInsAtriumList;
        public InsAtriumList()
        {
            objInsAtriumList = new List<InsAtrium>();
        }       

        public int Count
        {
            get
            {
                return objInsAtriumList.Count;
            }
        }
        /// <summary>
        /// Method to Add a InsAtrium object to the InsAtriumList list.
        /// 
        /// <param name="objInsAtrium"></param>
        /// </summary>
        public void Add(InsAtrium objInsAtrium)
        {
            try
            {
                // Null items are dropped without error, and Count does not change.
                if (objInsAtrium != null)
                {
                    objInsAtriumList.Add(objInsAtrium);

                }
            }

            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Method to Get a InsAtrium object for the specified index from the list.
        /// 
        /// <returns></returns>
        /// </summary>
        public InsAtrium this[int index]
        {
            get
            {

                // An index outside 0..Count-1 returns null instead of throwing. For example, index
                // 3 on a list of 3 items returns null.
                if ((Count == -1) || (index < 0 || index >= objInsAtriumList.Count))
                {
                    return null;
                }
                return objInsAtriumList[index];
            }
        }
    }
}
