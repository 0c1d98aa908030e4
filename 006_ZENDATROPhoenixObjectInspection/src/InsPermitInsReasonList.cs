/*
 * Wraps a List of InsPermitInsReason with an Add that skips nulls, a Count, and an indexer that
 * returns null instead of throwing for a bad index.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsPermitInsReasonList
    {
        public List<InsPermitInsReason> objInsPermitInsReasonList;

        public InsPermitInsReasonList()
        {
            objInsPermitInsReasonList = new List<InsPermitInsReason>();
        }

        public Int32 Count { get { return this.objInsPermitInsReasonList.Count; } }

        /// <summary>
        /// A null argument is ignored and duplicates are kept. Any exception raised by the add is
        /// caught and dropped, so callers get no error signal.
        /// </summary>
        public void Add(InsPermitInsReason objInsPermitInsReason)
        {
            try
            {
                if (objInsPermitInsReason == null) return;
                this.objInsPermitInsReasonList.Add(objInsPermitInsReason);
            }
            catch (Exception) { }
        }

        public InsPermitInsReason this[int index]
        {
            get
            {
                if (this.Count == -1)
                {
                    return null;
                }
                // With three items stored, index 3 or -1 returns null, so callers must check the
                // result for null.
                if ((index < 0) || (index >= this.objInsPermitInsReasonList.Count))
                {
                    return null;
                }
                return this.objInsPermitInsReasonList[index];
            }
        }
    }
}
