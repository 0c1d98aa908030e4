using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// List Class for InsTrnDtl table
    /// </summary>
	public class InsTrnDtlList
	{
        /// <summary>
        /// The backing list is private, so items enter only through Add, which never stores null.
        /// </summary>
        private List<InsTrnDtl> objInsTrnDtlList;

        /// <summary>
        /// Initializes Generic Object
        /// </summary>
        public InsTrnDtlList()
        {
            objInsTrnDtlList = new List<InsTrnDtl>();
        }

        /// <summary>
        /// Get Count
        /// </summary>
        /// <returns>Integer</returns>
        public int Count
        {
            get { return objInsTrnDtlList.Count; }
        }

        /// <summary>
        /// Adds an Object into Object Collection
        /// </summary>
        /// <param name="objInsTrnDtl">Single Object</param>
        public void Add(InsTrnDtl objInsTrnDtl)
        {
            try
            {
                // Null items are dropped without error, so Count reflects only the non-null
                // objects added.
                if (objInsTrnDtl != null)
                {
                    objInsTrnDtlList.Add(objInsTrnDtl);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Get IObject Class according to the index of the list
        /// </summary>
        public InsTrnDtl this[int index]
        {
            get
            {
                // An index outside 0..Count-1 returns null instead of throwing. With three items,
                // index 3 or -1 both give null.
                if (Count == -1 || index < 0 || index >= objInsTrnDtlList.Count)
                {
                    return null;
                }
                else
                {
                    return objInsTrnDtlList[index];
                }
            }
        }

    }
}
