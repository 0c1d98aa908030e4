/*
 * Keeps InsViolCode records in a private List, so callers reach them only through Add, Remove,
 * Count and the indexer. Add and Remove ignore null, and the indexer returns null instead of
 * throwing when the index is out of range.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsViolCodeList
    {
        private List<InsViolCode> objInsViolCodeList;
        public InsViolCodeList()
        {
            objInsViolCodeList = new List<InsViolCode>();
        }
        public int Count
        {
            get { return this.objInsViolCodeList.Count; }
        }
        public void Add(InsViolCode objInsViolCode)
        {
            try
            {
                if (objInsViolCode != null)
                {
                     objInsViolCodeList.Add(objInsViolCode);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// InsViolCode does not override Equals, so List.Remove matches by reference and drops only
        /// the first occurrence. Removing an object that is not in the list leaves the list
        /// unchanged.
        /// </summary>
        public void Remove(InsViolCode objInsViolCode)
        {
            try
            {
                if (objInsViolCode != null)
                {
                    objInsViolCodeList.Remove(objInsViolCode);
                }
            }
            catch (Exception)
            {
            }
        }
        public InsViolCode this[int index]
        {
            get
            {
                if (Count == -1 || index < 0 || index >= objInsViolCodeList.Count)
                {
                    return null;
                }
                return objInsViolCodeList[index];
            }
        }
    }
}
