/*
 * Wraps a list of InspectionGCContactData bundles with the same pieces as the other list classes
 * here: a Count property, an Add that skips null, and a bounds-checked indexer.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InspectionGCContactDataList
    {
        public List<InspectionGCContactData> objInspectionGCContactDataList;

        public InspectionGCContactDataList()
        {
            objInspectionGCContactDataList = new List<InspectionGCContactData>();
        }

        public int Count
        {
            get { return objInspectionGCContactDataList.Count; }
        }

        /// <summary>
        /// A null argument is ignored and leaves Count unchanged.
        /// </summary>
        public void Add(InspectionGCContactData objInspectionGCContactData)
        {
            try
            {
                if (objInspectionGCContactData != null)
                {
                    objInspectionGCContactDataList.Add(objInspectionGCContactData);
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Returns null rather than throwing for an index below 0 or at or beyond Count. In an
        /// empty list, index 0 returns null.
        /// </summary>
        public InspectionGCContactData this[int index]
        {
            get
            {
                if (Count == -1 || index < 0 || index >= objInspectionGCContactDataList.Count)
                {
                    return null;
                }

                return objInspectionGCContactDataList[index];
            }
        }
    }
}
