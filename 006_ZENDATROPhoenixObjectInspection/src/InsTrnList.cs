/*
 * Wraps a private List<InsTrn> with a Count, an Add that skips null and an indexer that returns
 * null for a bad index instead of throwing.
 */
using System;
using System.Collections.Generic;
namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsTrnList
    {
        /// <summary>
        /// The list is private, so Add is the only way to put items in, and null items never get
        /// in.
        /// </summary>
        private List<InsTrn> objInsTrnList = null;
        public InsTrnList()
        {
            objInsTrnList = new List<InsTrn>();
        }

        public Int32 Count
        {
            get
            {
                return objInsTrnList.Count;
            }
        }

        /// <summary>
        /// A null argument is ignored, and any exception raised while adding is caught and
        /// discarded.
        /// </summary>
        public void Add(InsTrn objInsTrn)
        {
            try
            {
                if (objInsTrn != null)
                {
                    objInsTrnList.Add(objInsTrn);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// With Count 1, index 0 returns the item, while 1 or -1 returns null.
        /// </summary>
        public InsTrn this[int index]
        {
            get
            {
                if (this.Count == -1)
                {
                    return null;
                }
                else
                {
                    if (index < 0 || index >= objInsTrnList.Count)
                        return null;
                    else
                        return (objInsTrnList[index]);
                }
            }
        }
    }
}
