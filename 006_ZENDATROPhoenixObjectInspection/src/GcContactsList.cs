/*
 * Wraps a public List of GcContacts with Count, an Add that skips null arguments, and a read-only
 * indexer that returns null when the index is out of range. It also carries public fields for a
 * registered contact ID and for phone and relation lists, which the constructor leaves unset.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class GcContactsList
    {
        /// <summary>
        /// Starts at Int64.MinValue, the same missing marker the contact classes use.
        /// </summary>
        public Int64 RegisteredGCContactID = Int64.MinValue;
        
        /// <summary>
        /// Public, so callers can add to it directly and bypass the null check in Add.
        /// </summary>
        public List<GcContacts> objGcContactsList;
        
        /// <summary>
        /// This field and objGcContRelationList are not created by the constructor, so both start
        /// null.
        /// </summary>
        public PhoneNumberList objPhoneNumberList;
        
        public GcContRelationList objGcContRelationList;
        public GcContactsList()
        {
            objGcContactsList = new List<GcContacts>();
        }
        public int Count
        {
            get { return objGcContactsList.Count; }
        }

        /// <summary>
        /// Null arguments are skipped, and any exception during the add is swallowed.
        /// </summary>
        public void Add(GcContacts objGcContacts)
        {
            try
            {
                if (objGcContacts != null)
                {
                    objGcContactsList.Add(objGcContacts);
                }
            }
            catch (Exception)
            {
            }


        }

        public GcContacts this[int index]
        {
            get
            {
                // Returns null for any index below 0 or at or past Count; for example, index 3 on
                // a list of 3 gives null.
                if (Count == -1 || index < 0 || index >= objGcContactsList.Count)
                    return null;
                else
                    return objGcContactsList[index];
            }
        }
    }
}
