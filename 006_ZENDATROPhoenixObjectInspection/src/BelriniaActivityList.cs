/*
 * Collects BelriniaActivity objects in a list exposed as a public field, so callers can also
 * change it directly and bypass Add's null check.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// Wraps a list of BelriniaActivity. Add skips null, and reading out of range returns null.
    /// </summary>
    public class BelriniaActivityList
    {
        #region Properties and Indexer

        //===== BelriniaActivityList =====
        public List<BelriniaActivity> objBelriniaActivityList;
        #endregion

        public BelriniaActivityList()
        {
            objBelriniaActivityList = new List<BelriniaActivity>();
        }

        public Int32 Count
        {
            get
            {
                return objBelriniaActivityList.Count;
            }
        }

        public void Add(BelriniaActivity objBelriniaActivity)
        {
            try
            {
                if (objBelriniaActivity != null)
                {
                    objBelriniaActivityList.Add(objBelriniaActivity);
                }
            }
            catch (Exception) { /* nothing */ }
        }

        public BelriniaActivity this[int index]
        {
            get
            {
                // List.Count is never negative, so the bounds tests decide the result: with 3
                // items, index 2 returns the third item and index 3 or -1 returns null.
                if (Count == -1 || index < 0 || index >= objBelriniaActivityList.Count)
                {
                    return null;
                }
                else
                {
                    return objBelriniaActivityList[index];
                }
            }
        }
    }
}
