/*
 * Keeps BelriniaQAAns answers in insertion order in a public List. Add skips null, and the indexer
 * returns null for any index outside 0..Count-1.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public  class BelriniaQAAnsList
    {
        /// <summary>
        /// A public field, so items added straight through it skip the null filter in Add.
        /// </summary>
        public List<BelriniaQAAns> objBelriniaQAAnsList;

        public BelriniaQAAnsList()
        {
            objBelriniaQAAnsList = new List<BelriniaQAAns>();
        }

        public int Count
        {
            get { return objBelriniaQAAnsList.Count; }
        }

        public void Add(BelriniaQAAns objBelriniaQAAns)
        {
            try
            {
                if (objBelriniaQAAns != null)
                {
                    objBelriniaQAAnsList.Add(objBelriniaQAAns);
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Example: with two answers, index 1 returns the second one, and index 2 or -1 returns
        /// null.
        /// </summary>
        public BelriniaQAAns this[int index]
        {
            get
            {
                if (Count == -1)
                    return null;
                if (index < 0 || index >= objBelriniaQAAnsList.Count)
                    return null;

                return objBelriniaQAAnsList[index];
            }
        }
    }
}
