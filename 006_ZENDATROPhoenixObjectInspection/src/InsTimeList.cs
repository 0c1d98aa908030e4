/*
 * Wraps a private List<InsTime> with a Count, an Add that skips null and an indexer that returns
 * null for a bad index instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{

    public class InsTimeList
    {
        /// <summary>
        /// The list is private, so Add is the only way to put items in, and null items never get
        /// in.
        /// </summary>
        private List<InsTime> objInsTimeList = null;
        public InsTimeList()
        {
            objInsTimeList = new List<InsTime>();
        }

        public Int32 Count
        {
            get
            {
                return objInsTimeList.Count;
            }
        }

        /// <summary>
        /// A null argument is ignored, and any exception raised while adding is caught and
        /// discarded.
        /// </summary>
        public void Add(InsTime objInsTime)
        {
            try
            {
                if (objInsTime != null)
                {
                    objInsTimeList.Add(objInsTime);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// With Count 2, index 1 returns the second item, while 2 or -1 returns null.
        /// </summary>
        public InsTime this[int index]
        {
            get
            {
                if (this.Count == -1)
                {
                    return null;
                }
                else
                {
                    if (index < 0 || index >= objInsTimeList.Count)
                        return null;
                    else
                        return (objInsTimeList[index]);
                }
            }
        }
    }
}
