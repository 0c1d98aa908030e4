/*
 * Wraps a private List of CRItemCodeDtl. Add skips null rows and keeps duplicates, and the indexer
 * returns null instead of throwing for a bad index.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class CRItemCodeDtlList
    {
        List<CRItemCodeDtl> objCRItemCodeDtlList;

        public CRItemCodeDtlList()
        {
            objCRItemCodeDtlList = new List<CRItemCodeDtl>();
        }

        public int Count
        {
            get
            {
                return (objCRItemCodeDtlList.Count);
            }
        }

        public void Add(CRItemCodeDtl objCRItemCodeDtl)
        {
            try
            {
                if (objCRItemCodeDtl != null)
                {
                    objCRItemCodeDtlList.Add(objCRItemCodeDtl);
                }
            }
            catch (Exception ex)
            {
            }
        }

        public CRItemCodeDtl this[int index]
        {
            get
            {
                // Add never stores null, so a null result here always means the index was outside
                // 0..Count-1. With 3 rows, indexes -1 and 3 both give null.
                if ((Count == -1) || (index < 0) || (index >= objCRItemCodeDtlList.Count))
                {
                    return (null);
                }
                return (objCRItemCodeDtlList[index]);
            }
        }
    }
}
