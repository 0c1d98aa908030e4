/*
 * Wraps a List of InsPermitInspection with an Add that skips nulls, a Count, and an indexer that
 * returns null for an out-of-range index. It also holds a separate reason list that none of these
 * members use.
 */
using System;
using System.Collections.Generic;
namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsPermitInspectionList
    {
        /// <summary>
        /// Created empty by the constructor and reached only through the field, since Count, Add
        /// and the indexer never read it.
        /// </summary>
        public List<InsPermitInsReason> objInsPermitInsReasonList;
        public List<InsPermitInspection> objInsPermitInspectionList;
        public InsPermitInspectionList()
        {
            objInsPermitInsReasonList = new List<InsPermitInsReason>();
            objInsPermitInspectionList = new List<InsPermitInspection>();
        }
        public Int32 Count { get { return this.objInsPermitInspectionList.Count; } }

        /// <summary>
        /// Null arguments are skipped and any exception is swallowed, so a failed add leaves the
        /// list unchanged without reporting an error.
        /// </summary>
        public void Add(InsPermitInspection objInsPermitInspection)
        {
            try
            {
                if (objInsPermitInspection == null) return;
                this.objInsPermitInspectionList.Add(objInsPermitInspection);

            }
            catch (Exception) { }
        }
        public InsPermitInspection this[int index]
        {
            get
            {
                if (this.Count == -1)
                {
                    return null;
                }
                // Any index outside 0 to Count-1 yields null. For example, on an empty list even
                // index 0 returns null.
                if (((index < 0) || (index >= this.objInsPermitInspectionList.Count)))
                {
                    return null;
                }
                return this.objInsPermitInspectionList[index];
            }
        }
    }
}
