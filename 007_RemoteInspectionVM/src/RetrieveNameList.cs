/*
 * Wraps a list of RetrieveName entries with Add and Remove that ignore null, a bounds-checked
 * read-only indexer and a case-insensitive mail lookup. Callers fill the list through Add, then
 * read entries by position with Count and the indexer, or test membership with ExistsMailId.
 */
using System;
using System.Collections.Generic;

namespace RemoteInspection.VM
{
    public class RetrieveNameList
    {
        public List<RetrieveName> objRetrieveNameList;
        public RetrieveNameList()
        {
            objRetrieveNameList = new List<RetrieveName>();
        }
        public void Add(RetrieveName objContactNameID)
        {
            try
            {
                // A null entry is skipped without error.
                if (objContactNameID != null)
                {
                    objRetrieveNameList.Add(objContactNameID);
                }
            }
            catch (Exception ex)
            {

            }
        }

        public void Remove(RetrieveName objContactNameID)
        {
            try
            {
                if (objContactNameID != null)
                {
                    // Removes only the first entry equal by reference and does nothing if it is
                    // absent.
                    objRetrieveNameList.Remove(objContactNameID);
                }
            }
            catch (Exception ex)
            {

            }
        }

        public int Count { get { return objRetrieveNameList.Count; } }

        public RetrieveName this[int index]
        {

            get
            {
                // An out-of-range index returns null instead of throwing: with three entries,
                // index 3 or -1 gives null.
                if (this.Count == -1 || index < 0 || index >= objRetrieveNameList.Count)
                {
                    return null; //this... is returning null to indicate that index is greater tha return type is RetrieveName
                }
                return objRetrieveNameList[index]; //Calling Index of List<RetrieveName> not Collection
            }
        }

        public bool ExistsMailId(String NameID)
        {
            bool x = false;
            for (int i = 0; i < objRetrieveNameList.Count; i++)
            {
                // Both sides are upper-cased, so "a@x" matches "A@X"; the loop stops at the first
                // match, and an empty list returns false.
                if(objRetrieveNameList[i].MailID.ToUpper() == NameID.ToUpper())
                {
                    x = true;
                    break;
                }
                else
                {
                    x = false;
                }
            }
            return x;
            
        }
    }
}
