using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// List Class for InsViolation table
    /// </summary>
	public class InsViolationList
	{
        /// <summary>
        /// The list is a public field, so items added directly skip the null filter in Add and may
        /// include null.
        /// </summary>
        public List<InsViolation> objInsViolationList;

        /// <summary>
        /// Initializes Generic Object
        /// </summary>
        public InsViolationList()
        {
            objInsViolationList = new List<InsViolation>();
        }

        /// <summary>
        /// Get Count
        /// </summary>
        /// <returns>Integer</returns>
        public int Count
        {
            get { return objInsViolationList.Count; }
        }

        /// <summary>
        /// Adds an Object into Object Collection
        /// </summary>
        /// <param name="objInsViolation">Single Object</param>
        public void Add(InsViolation objInsViolation)
        {
            try
            {
                // Null violations are ignored without error, so Count counts only non-null objects
                // passed through Add.
                if (objInsViolation != null)
                {
                    objInsViolationList.Add(objInsViolation);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Get IObject Class according to the index of the list
        /// </summary>
        public InsViolation this[int index]
        {
            get
            {
                // An index outside 0..Count-1 returns null rather than throwing. Callers must
                // check for null before use.
                if (Count == -1 || index < 0 || index >= objInsViolationList.Count)
                {
                    return null;
                }
                else
                {
                    return objInsViolationList[index];
                }
            }
        }
    }
}
