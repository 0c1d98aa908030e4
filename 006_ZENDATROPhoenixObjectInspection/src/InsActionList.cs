/*
 * Keeps InsAction objects in a public List. Add skips null arguments, and the indexer returns
 * null, rather than throwing, for an index below zero or at or past Count.
 */
using System;
using System.Collections.Generic;
namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsActionList
    {
        /// <summary>
        /// Items added straight to this public list are not filtered for null the way Add filters
        /// them.
        /// </summary>
        public List<InsAction> objInsActionList;
        public InsActionList()
        {
            objInsActionList = new List<InsAction>();

        }
        public int Count
        {
            get
            {
                return objInsActionList.Count;
            }
        }
        public void Add(InsAction objInsAction)
        {
            try
            {
                if (objInsAction != null)
                {
                    objInsActionList.Add(objInsAction);
                }

            }
            catch (Exception ex)
            {
            }
        }
        public InsAction this[int index]
        {
            get
            {
                if (Count == -1 || (index) < 0 || (index) >= (objInsActionList.Count))
                {
                    return null;
                }
                return (objInsActionList[index]);
            }
        }
    }
}
