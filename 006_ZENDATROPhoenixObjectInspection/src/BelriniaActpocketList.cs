/*
 * Keeps BelriniaActPocket objects in insertion order behind a private ArrayList, with Count and a
 * read-only indexer as the only ways to read them.
 */
using System;
using System.Collections;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// Holds BelriniaActPocket entries in an untyped ArrayList. Items go in only through Add, so each
    /// stored item is a BelriniaActPocket.
    /// </summary>
    [Serializable()]
    public  class BelriniaActPocketList
    {
        /// <summary>
        /// Private, unlike the List fields in BelriniaActPFList and BelriniaQAAnsList, so no caller
        /// can reach the ArrayList directly.
        /// </summary>
        private ArrayList objBelriniaActPocketList;

        public BelriniaActPocketList()
        {
            objBelriniaActPocketList = new ArrayList();
        }

        public int Count
        {
            get { return objBelriniaActPocketList.Count; }
        }

        /// <summary>
        /// Duplicates are kept, and null is skipped without any signal to the caller.
        /// </summary>
        public void Add(BelriniaActPocket objBelriniaActPocket)
        {
            try
            {
                if (objBelriniaActPocket != null)
                {
                    objBelriniaActPocketList.Add(objBelriniaActPocket);
                }
            }
            catch (Exception ex)
            { }
        }

        public BelriniaActPocket this[int index]
        {
            get
            {
                if (Count == -1)
                    return null;
                if (index < 0 || index >= objBelriniaActPocketList.Count)
                    return null;

                // The ArrayList returns object, so the item is cast back. With two items, index 1
                // returns the second one and index 2 returns null before any cast is tried.
                return (BelriniaActPocket)objBelriniaActPocketList[index];
            }
        }
    }
}
