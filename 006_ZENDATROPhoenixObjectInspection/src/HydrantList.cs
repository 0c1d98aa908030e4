/*
 * Wraps a List of Hydrant with a null-skipping Add and an indexer that returns null, rather than
 * throwing, for an index outside the list.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class HydrantList
    {
        public List<Hydrant> objHydrantList;

        #region constructor
        public HydrantList()
        {
            objHydrantList = new List<Hydrant>();
        }
        #endregion

        #region public Methods
        public int Count
        {
            get
            {
                return objHydrantList.Count;
            }
        }

        /// <summary>
        /// A null argument is ignored, and any exception raised while adding is swallowed, so the
        /// call never fails.
        /// </summary>
        public void Add(Hydrant objHydrant)
        {
            try
            {
                if (objHydrant != null)
                {
                    objHydrantList.Add(objHydrant);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Indexer
        public Hydrant this[int index]
        {
            get
            {
                // With three items, index 3 or -1 returns null. Items added straight to the public
                // list bypass Add's null check.
                if (Count == -1 || index < 0 || index >= objHydrantList.Count)
                {
                    return null;
                }
                else
                {
                    return objHydrantList[index];
                }
            }
        }
        #endregion

    }
}
