using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// This is a typed holder for InsElevRoom records. It keeps insertion order, skips nulls on Add
    /// and returns null for a bad index.
    /// </summary>
    public class InsElevRoomList
    {
        /// <summary>
        /// Generic collection to hold the InsElevRoom objects.
        /// </summary>
        public List<InsElevRoom> objInsElevRoomList;
        /// <summary>
        /// Constructor which initializes the generic collection object
        /// </summary>
        public InsElevRoomList()
        {
            // The inner list is created once here, so a new instance starts empty with Count 0.
            this.objInsElevRoomList = new List<InsElevRoom>();
        }
        /// <summary>
        /// Shows the number of row items in the InsElevRoomList
        /// </summary>
        public int Count
        {
            get
            {
                return objInsElevRoomList.Count;
            }
        }
        /// <summary>
        /// To add the row items in InsElevRoomList
        /// </summary>
        /// <param name="objInsElevRoom"></param>
        public void Add(InsElevRoom objInsElevRoom)
        {
            try
            {
                // A null room is skipped. A duplicate reference is stored again.
                if (objInsElevRoom != null)
                {
                    objInsElevRoomList.Add(objInsElevRoom);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Overloading the [] operator to return a particular InsElevRoom object in the collection
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public InsElevRoom this[int index]
        {
            get
            {
                // An index below 0, or at or past Count, returns null instead of throwing.
                if (Count == -1 || index < 0 || index >= objInsElevRoomList.Count)
                {
                    return null;
                }
                else
                {
                    return objInsElevRoomList[index];
                }
            }
        }
    }
}
