/*
 * Collects PhoneNumber objects in a private list reached only through Count, Add and the indexer,
 * so entries can be appended and read but not removed or replaced.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class PhoneNumberList
    {
        #region Properties and Indexer

        //===== PhoneList =====
        private List<PhoneNumber> objPhoneNumberList;
        #endregion

        public PhoneNumberList()
        {
            objPhoneNumberList = new List<PhoneNumber>();
        }

        public Int32 Count
        {
            get
            {
                return objPhoneNumberList.Count;
            }
        }

        public void Add(PhoneNumber objPhoneNumber)
        {
            try
            {
                if (objPhoneNumber != null)
                {
                    objPhoneNumberList.Add(objPhoneNumber);
                }
            }
            catch (Exception) { /* nothing */ }
        }

        public PhoneNumber this[int index]
        {
            get
            {
                // Add never stores null, so a null result means the index was outside 0 to
                // Count-1; for example, with 2 items, index 2 returns null.
                if (Count == -1 || index < 0 || index >= objPhoneNumberList.Count)
                {
                    return null;
                }
                else
                {
                    return objPhoneNumberList[index];
                }
            }
        }
    }
}
