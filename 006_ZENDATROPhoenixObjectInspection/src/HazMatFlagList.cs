/*
 * Wraps a List<GcHazMatFlag> that callers can reach only through Add, Count and a read-only
 * indexer. Items keep insertion order and nothing removes them. Null items are dropped on Add, and
 * an out-of-range index yields null instead of an exception.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
        public class HazMatFlagList
        {
                /// <summary>
                /// Private, so Add is the only way in and its null check always applies.
                /// </summary>
                private List<GcHazMatFlag> objHazMatFlagList;

                public HazMatFlagList()
                {
                        objHazMatFlagList = new List<GcHazMatFlag>();
                }

                public void Add(GcHazMatFlag objGcHazMatFlag)
                {
                        try
                        {
                                // A null argument is ignored silently, so Count does not change;
                                // any exception from the add is swallowed with no signal to the
                                // caller.
                                if (objGcHazMatFlag != null)
                                {
                                        objHazMatFlagList.Add(objGcHazMatFlag);
                                }
                        }
                        catch (Exception) { }
                }

                public GcHazMatFlag this[int index]
                {
                        get
                        {
                                // List.Count is never negative, so the bounds test decides: on a
                                // list of 3, index 3 or -1 returns null rather than throwing.
                                if (Count == -1 || index < 0 || index >= objHazMatFlagList.Count)
                                {
                                        return null;
                                }
                                return objHazMatFlagList[index];
                        }
                }

                public int Count
                {
                        get
                        {
                                return objHazMatFlagList.Count;
                        }
                }
        }
}
