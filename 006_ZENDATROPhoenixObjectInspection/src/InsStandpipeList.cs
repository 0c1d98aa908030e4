/*
 * Wraps a List<InsStandpipe> with a Count, an Add that skips null and an indexer that returns null
 * for a bad index instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsStandpipeList
    {
        /// <summary>
        /// This field is public, so callers can reach the list directly and bypass the null filter
        /// in Add.
        /// </summary>
        public List<InsStandpipe> objInsStandpipeList = null;
        public InsStandpipeList()
        {
            objInsStandpipeList = new List<InsStandpipe>();
        }

        public Int32 Count
        {
            get
            {
                return objInsStandpipeList.Count;
            }
        }

        /// <summary>
        /// A null argument is ignored, and any exception raised while adding is caught and
        /// discarded, so Count grows only for non-null items.
        /// </summary>
        public void Add(InsStandpipe objInsStandpipe)
        {
            try
            {
                if (objInsStandpipe != null)
                {
                    objInsStandpipeList.Add(objInsStandpipe);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// With Count 3, indexes 0 to 2 return items, while -1 or 3 return null.
        /// </summary>
        public InsStandpipe this[int index]
        {
            get
            {
                if (this.Count == -1)
                {
                    return null;
                }
                else
                {
                    if (index < 0 || index >= objInsStandpipeList.Count)
                        return null;
                    else
                        return (objInsStandpipeList[index]);
                }
            }
        }
    }
}
