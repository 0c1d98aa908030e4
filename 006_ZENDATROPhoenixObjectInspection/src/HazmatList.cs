/*
 * Same wrapper pattern as HazMatFlagList but for HazMat items: Add drops nulls, Count reports the
 * size, and the indexer returns null for an out-of-range index.
 */
using System;
using System.Collections.Generic;


namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class HazmatList
    {
        /// <summary>
        /// This list is public, so callers adding through it directly skip the null check in Add
        /// and can place null entries.
        /// </summary>
        public List<HazMat> objHazmatList;

        public HazmatList()
        {
            objHazmatList = new List<HazMat>();
        }
        public int Count
        {
            get
            {
                return objHazmatList.Count;
            }
        }

        public void Add(HazMat objHazMat)
        {
            try
            {
                if (objHazMat != null)
                {
                    objHazmatList.Add(objHazMat);
                }
            }
            catch (Exception) { }
        }

        public HazMat this[int index]
        {
            get
            {
                // For example, with 2 items index 2 returns null; a null can also come back for an
                // in-range index if one was added through the public list.
                if (Count == -1 || index < 0 || index >= objHazmatList.Count)
                {
                    return null;
                }
                return objHazmatList[index];
            }
        }
    }
}
