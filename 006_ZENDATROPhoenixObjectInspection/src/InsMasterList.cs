/*
 * Wraps a List<InsMaster> with a Count property, an Add that drops null arguments, and an indexer
 * that returns null instead of throwing when the index is out of range.
 */
using System;
using System.Collections.Generic;
    namespace ZENDATRO.Phoenix.Object.Inspection
    {
        public class InsMasterList
        {
            /// <summary>
            /// This list is public, so items added to it directly skip the null check in Add.
            /// </summary>
            public List<InsMaster> objInsMasterList;

            public InsMasterList()
            {
                objInsMasterList = new List<InsMaster>();
            }

            public int Count
            {
                get { return objInsMasterList.Count; }
            }

            public void Add(InsMaster objInsMaster)
            {
                try
                {
                    if (objInsMaster != null)
                    {
                        objInsMasterList.Add(objInsMaster);
                    }
                }
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// In a three-item list, index 2 returns the third item, while index 3 or -1 returns
            /// null.
            /// </summary>
            public InsMaster this[int index]
            {
                get
                {
                    if (Count == -1 || index < 0 || index >= objInsMasterList.Count)
                    {
                        return null;
                    }
                    return objInsMasterList[index];
                }
            }
        }
    }
