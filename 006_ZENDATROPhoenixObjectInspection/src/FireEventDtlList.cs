/*
 * Wraps a private List of FireEventDtl, used as FireEvent.objFireEventDtlList. Add skips null rows
 * and keeps duplicates.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class FireEventDtlList
    {
        List<FireEventDtl> objFireEventDtlList;

        public FireEventDtlList()
        {
            objFireEventDtlList = new List<FireEventDtl>();
        }

        public int Count
        {
            get
            {
                return (objFireEventDtlList.Count);
            }
        }

        public void Add(FireEventDtl objFireEventDtl)
        {
            try
            {
                if (objFireEventDtl != null)
                {
                    objFireEventDtlList.Add(objFireEventDtl);
                }
            }
            catch (Exception ex)
            {
            }
        }

        public FireEventDtl this[int index]
        {
            get
            {
                // Returns null for any index outside 0..Count-1. Because Add never stores null, a
                // null result always means out of range; with 4 rows, index 4 gives null.
                if ((Count == -1) || (index < 0) || (index >= objFireEventDtlList.Count))
                {
                    return (null);
                }
                return (objFireEventDtlList[index]);
            }
        }
    }
}
