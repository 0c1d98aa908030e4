#region Directives
using System;
using System.Collections.Generic;
#endregion

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// Wraps a list of InsPermit. The list is created in the constructor and is public, so callers
    /// may also change it directly, which skips the null filter in Add.
    /// </summary>
    public class InsPermitList
    {
        #region Variables
        public List<InsPermit>	objInsPermitList;
        #endregion

        #region Constructor & Destructor
        public InsPermitList()
            : base()
        {
            objInsPermitList = new List<InsPermit>();
        }
        #endregion

        #region Properties
        public int Count
        {
            get { return objInsPermitList.Count; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Adds an InsPermit object to the object collection.
        /// </summary>
        /// <param name="objInsPermit">InsPermit object that is to be added to object collection.</param>
        public void Add(InsPermit objInsPermit)
        {
            // Null permits are skipped, so they never appear in Count or through the indexer. Any
            // exception raised while adding is caught and ignored.
            try
            {
                if (objInsPermit != null)
                {
                    objInsPermitList.Add(objInsPermit);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Retrieves an InsPermit object at specified index.
        /// </summary>
        public InsPermit this[int index]
        {
            // An out-of-range index returns null instead of throwing, so callers must check for
            // null. For example, index 3 on a list of three permits returns null.
            get
            {
                if (Count == -1 || index < 0 || index >= objInsPermitList.Count)
                {
                    return null;
                }
                return objInsPermitList[index];
            }
        }
        #endregion
    }
}
