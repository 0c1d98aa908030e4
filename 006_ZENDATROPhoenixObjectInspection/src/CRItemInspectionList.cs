/*
 * Wraps a private List of CRItemInspection. Add skips null items and keeps duplicates, and the
 * indexer returns null rather than throwing for any index outside 0..Count-1.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class CRItemInspectionList
    {
        List<CRItemInspection> objCRItemInspectionList;

        public CRItemInspectionList()
        {
            objCRItemInspectionList = new List<CRItemInspection>();
        }

        public int Count
        {
            get
            {
                return (objCRItemInspectionList.Count);
            }
        }

        public void Add(CRItemInspection objCRItemInspection)
        {
            try
            {
                if (objCRItemInspection != null)
                {
                    objCRItemInspectionList.Add(objCRItemInspection);
                }
            }
            catch (Exception ex)
            {
            }
        }

        public CRItemInspection this[int index]
        {
            get
            {
                // With 2 items, index 2 returns null and index 1 returns the second item. Null is
                // never stored, so it can only mean out of range.
                if ((Count == -1) || (index < 0) || (index >= objCRItemInspectionList.Count))
                {
                    return (null);
                }
                return (objCRItemInspectionList[index]);
            }
        }
    }

}
