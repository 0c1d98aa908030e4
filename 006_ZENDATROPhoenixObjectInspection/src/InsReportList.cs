/*
 * Wraps a List of InsReport with an Add that ignores nulls and swallows exceptions, a Count, and
 * an indexer that returns null for any index outside 0 to Count-1.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsReportList
    {
        public List<InsReport> objInsReportList;

        public InsReportList()
        {
            objInsReportList = new List<InsReport>();
        }

        public Int32 Count { get { return this.objInsReportList.Count; } }

        public void Add(InsReport objInsReport)
        {
            try
            {
                if (objInsReport == null) return;
                this.objInsReportList.Add(objInsReport);

            }
            catch (Exception) { }
        }

        public InsReport this[int index]
        {
            get
            {
                if (this.Count == -1)
                {
                    return null;
                }
                // With two reports stored, indexes 0 and 1 return items, while 2 or -1 return
                // null.
                if (((index < 0) || (index >= this.objInsReportList.Count)))
                {
                    return null;
                }
                return this.objInsReportList[index];
            }
        }
    }
}
