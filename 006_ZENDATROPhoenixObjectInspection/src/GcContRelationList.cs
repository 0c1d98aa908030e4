/*
 * Wraps a private List of GcContRelation and exposes only Count, an Add that skips null arguments,
 * and a read-only indexer that returns null instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
     public class GcContRelationList
    {
        private List<GcContRelation> objGcContRelationList;
        public GcContRelationList()
        {
            objGcContRelationList = new List<GcContRelation>();
        }
        public int Count
        {
            get { return objGcContRelationList.Count; }
        }

        /// <summary>
        /// A null argument is ignored, and any exception from the add is caught and discarded, so
        /// this call never reports failure.
        /// </summary>
        public void Add(GcContRelation objGcContRelation)
        {
            try
            {
                if (objGcContRelation != null)
                {
                    objGcContRelationList.Add(objGcContRelation);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// An index below 0, or one equal to or past Count, returns null; for example, index 2 on a
        /// list of 2 gives null, so callers must check the result.
        /// </summary>
        public GcContRelation this[int index]
        {
            get
            {
                if (Count == -1 || index < 0 || index >= objGcContRelationList.Count)
                    return null;
                else
                    return objGcContRelationList[index];
            }
        }
    }
}
