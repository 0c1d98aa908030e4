/*
 * Wraps a private list of NameVendor items: Add appends non-null items, Count reports how many are
 * held, and the indexer returns the item at a position, or null when the position is outside the
 * list.
 */
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// List to hold all the NameVendor data.
	/// </summary>
	public class NameVendorList
	{
        private List<NameVendor> objVenList;

        /// <summary>
        /// Initializes a new instance of the NameVendorList class.
        /// </summary>
        public NameVendorList()
        {
            objVenList = new List<NameVendor>();
        }
        #region Public properties

        public int Count
        {
            get {
                return objVenList.Count;
            }
        }
        #endregion
        #region Methods

        public void Add(NameVendor objNameVen)
        {
            try {
                // Null arguments are dropped silently, so Count only counts real items.
                if (objNameVen != null) {
                    objVenList.Add(objNameVen);
                }

            }
            catch (System.Exception) {

        }
    }
        #endregion

        public NameVendor this[int index]
        {
            get {
                // An out-of-range index, such as 3 on a two-item list, yields null rather than
                // throwing.
                if ((Count == -1) || index < 0 || index >= objVenList.Count)
                        return null;
                return objVenList[index];
            }

        }
    }
}
