/*
 * Wraps a private List of CRItemCode that only grows through Add. A null item is skipped, and the
 * same object added twice is held twice.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class CRItemCodeList
    {
        List<CRItemCode> objCRItemCodeList;

        public CRItemCodeList()
        {
            objCRItemCodeList = new List<CRItemCode>();
        }

        public int Count
        {
            get
            {
                return (objCRItemCodeList.Count);
            }
        }

        public void Add(CRItemCode objCRItemCode)
        {
            try
            {
                if (objCRItemCode != null)
                {
                    objCRItemCodeList.Add(objCRItemCode);
                }
            }
            catch (Exception ex)
            {
            }
        }

        public CRItemCode this[int index]
        {
            get
            {
                // Returns null for any index outside 0..Count-1, for example -1 or Count itself.
                // Because nulls are never stored, null always means out of range.
                if ((Count == -1) || (index < 0) || (index >= objCRItemCodeList.Count))
                {
                    return (null);
                }
                return (objCRItemCodeList[index]);
            }
        }
    }
}
