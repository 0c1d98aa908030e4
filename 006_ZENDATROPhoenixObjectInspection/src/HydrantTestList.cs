/*
 * Keeps HydrantTest objects in a public List. Items are added through Add, which skips null
 * arguments, and read through an indexer that returns null for an index outside the list.
 */
using System;
using System.Collections.Generic;
namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class HydrantTestList
    {
        /// <summary>
        /// Because this field is public, items added straight to it bypass Add's null filter.
        /// </summary>
        public List<HydrantTest> objHydrantTestList;
        public HydrantTestList()
        {
            objHydrantTestList = new List<HydrantTest>();

        }
        public int Count
        {
            get
            {
                return objHydrantTestList.Count;
            }
        }
        public void Add(HydrantTest objHydrantTest)
        {
            try
            {
                if (objHydrantTest != null)
                {
                    objHydrantTestList.Add(objHydrantTest);
                }

            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Example: with two items, this[2] and this[-1] both give null instead of throwing.
        /// </summary>
        public HydrantTest this[int index]
        {
            get
            {
                if (Count == -1 || (index) < 0 || (index) >= (objHydrantTestList.Count))
                {
                    return null;
                }
                return (objHydrantTestList[index]);
            }
        }
    }
}
