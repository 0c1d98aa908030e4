/*
 * Keeps BelriniaActPF records in insertion order in a public List and exposes Count plus a
 * read-only indexer over it.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// Wrapper around a list of BelriniaActPF. Null entries are dropped on Add, and out-of-range reads
    /// return null instead of throwing.
    /// </summary>
    public class BelriniaActPFList
    {
        /// <summary>
        /// A public field, so callers can add, remove or insert through it directly, which skips
        /// the null filter in Add.
        /// </summary>
        public List<BelriniaActPF> objBelriniaActPFList;

        public BelriniaActPFList()
        {
            objBelriniaActPFList = new List<BelriniaActPF>();
        }

        public int Count
        {
            get { return objBelriniaActPFList.Count; }
        }

        /// <summary>
        /// Duplicates are kept: adding the same instance twice stores two references to it.
        /// </summary>
        public void Add(BelriniaActPF objBelriniaActPF)
        {
            try
            {
                if (objBelriniaActPF != null)
                {
                    objBelriniaActPFList.Add(objBelriniaActPF);
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Example: with three items, index 2 returns the last one, and index 3 or -1 returns null.
        /// </summary>
        public BelriniaActPF this[int index]
        {
            get
            {
                if (Count == -1)
                    return null;
                if (index < 0 || index >= objBelriniaActPFList.Count)
                    return null;

                return objBelriniaActPFList[index];
            }
        }
    }
}
