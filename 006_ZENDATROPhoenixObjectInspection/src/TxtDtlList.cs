/*
 * Keeps TxtDtl records in insertion order: Add appends any non-null record, Count reports how many
 * are held, and the indexer reads by zero-based position. A position outside 0 to Count-1 returns
 * null instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class TxtDtlList
    {
        /// <summary>
        /// This list is public, so callers can add or remove items through it directly, and items
        /// added that way skip the null filter in Add.
        /// </summary>
        public List<TxtDtl> objTxtDtlList;
        
        public TxtDtlList()
        {
            objTxtDtlList = new List<TxtDtl>();
        }

        /* To Get Record Count. */
        public int Count
        {
            get { return (objTxtDtlList.Count); }
        }

        /* Add New Record Into List. */
        public void Add(TxtDtl objInsTxtDtl)
        {
            try
            {
                if (objInsTxtDtl != null)
                {
                    objTxtDtlList.Add(objInsTxtDtl);
                }
            }
            catch (Exception)
            {
               
            }
        }

        /// <summary>
        /// Get The Records Position Wise.
        /// </summary>
        public TxtDtl this[int index]
        {
            get
            {
                if (Count == -1 || index < 0 || index >= objTxtDtlList.Count)
                {
                    return null;
                }

                return (objTxtDtlList[index]);
            }
        }

    }
}
