/*
 * Holds InsOther records in a public list, with a Count property, an Add that skips null, and an
 * indexer that returns null outside 0..Count-1 instead of throwing.
 */
using System;
using System.Collections.Generic;
    namespace ZENDATRO.Phoenix.Object.Inspection
    {
        public class InsOtherList
        {
            /// <summary>
            /// This list is public, so items added to it directly bypass the null check in Add.
            /// </summary>
            public List<InsOther> objInsOtherList;

            public InsOtherList()
            {
                objInsOtherList = new List<InsOther>();
            }

            public int Count
            {
                get { return objInsOtherList.Count; }
            }

            public void Add(InsOther objInsOther)
            {
                try
                {
                    if (objInsOther != null)
                    {
                        objInsOtherList.Add(objInsOther);
                    }
                }
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// With two items, indexes 0 and 1 return them, while 2 or -1 returns null.
            /// </summary>
            public InsOther this[int index]
            {
                get
                {
                    if (Count == -1 || index < 0 || index >= objInsOtherList.Count)
                    {
                        return null;
                    }
                    return objInsOtherList[index];
                }
            }
        }
    }
