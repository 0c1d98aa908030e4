/*
 * Wraps a List of Unitc in the same way as the other list classes. Records go in through Add,
 * which drops a null argument, and come out by position through the indexer.
 */
using System;
using System.Collections.Generic;


namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class UnitcList
    {
        public List<Unitc> objUnitcList;
        
        public UnitcList()
        {
            objUnitcList = new List<Unitc>();
        }

        /* To Get Record Count. */
        public int Count
        {
            get { return (objUnitcList.Count); }
        }

        /* Add New Record Into List. */
        public void Add(Unitc objUnitc)
        {
            try
            {
                if (objUnitc != null)
                {
                    objUnitcList.Add(objUnitc);
                }
            }
            catch (Exception)
            {
               
            }
        }
        
        /// <summary>
        /// Get The Records Position Wise.
        /// </summary>
        public Unitc this[int index]
        {
            get
            {
                // A position outside 0 to Count-1 yields null instead of an
                // ArgumentOutOfRangeException, so callers must test the result; for an empty list
                // every index returns null.
                if (Count == -1 || index < 0 || index >= objUnitcList.Count)
                {
                    return null;
                }

                return (objUnitcList[index]);
            }
        }
    }
}
