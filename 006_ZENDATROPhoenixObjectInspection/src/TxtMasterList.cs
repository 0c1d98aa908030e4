/*
 * Gathers TxtMaster records in insertion order behind a small wrapper. Add skips null arguments,
 * Count reads the inner list's size, and the indexer returns the record at a zero-based position,
 * or null when the position is negative or not below Count.
 */
using System;
using System.Collections.Generic;


namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class TxtMasterList
    {
        public List<TxtMaster> objTxtMasterList;
        
        public TxtMasterList()
        {
            objTxtMasterList = new List<TxtMaster>();
        }

        /* To Get Record Count. */
        public int Count
        {
            get { return (objTxtMasterList.Count); }
        }

        /* Add New Record Into List. */
        public void Add(TxtMaster objTxtMaster)
        {
            try
            {
                if (objTxtMaster != null)
                {
                    objTxtMasterList.Add(objTxtMaster);
                }
            }
            catch (Exception)
            {
               
            }
        }
        
        /// <summary>
        /// Get The Records Position Wise.
        /// </summary>
        public TxtMaster this[int index]
        {
            get
            {
                // Example: with two records held, indices 0 and 1 return them, while 2 or -1
                // return null.
                if (Count == -1 || index < 0 || index >= objTxtMasterList.Count)
                {
                    return null;
                }

                return (objTxtMasterList[index]);
            }
        }
    }
}
