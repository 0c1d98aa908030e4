/*
 * Wraps a List<InsOccupancy> with a Count property, an Add that drops null arguments, and an
 * indexer that returns null for any index outside 0..Count-1.
 */
using System;
using System.Collections.Generic;
    namespace ZENDATRO.Phoenix.Object.Inspection
    {
        public class InsOccupancyList
        {
            public List<InsOccupancy> objInsOccuList;

            public InsOccupancyList()
            {
                objInsOccuList = new List<InsOccupancy>();
            }

            public int Count
            {
                get { return objInsOccuList.Count; }
            }

            /// <summary>
            /// Null arguments are dropped without error, so Count rises only for non-null items.
            /// </summary>
            public void Add(InsOccupancy objInsOccupancy)
            {
                try
                {
                    if (objInsOccupancy != null)
                    {
                        objInsOccuList.Add(objInsOccupancy);
                    }
                }
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// In an empty list every index returns null, including 0.
            /// </summary>
            public InsOccupancy this[int index]
            {
                get
                {
                    if (Count == -1 || index < 0 || index >= objInsOccuList.Count)
                    {
                        return null;
                    }
                    return objInsOccuList[index];
                }
            }
        }
    }
