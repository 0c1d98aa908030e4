/*
 * Holds one violation-book row as a plain property bag and gathers such rows in a list wrapper.
 * Every non-string field starts at its type's MinValue and every string at null. Each value has a
 * companion ...IsNull property that reports whether the field still holds that sentinel, or for
 * strings whether it is null or empty, so callers can tell unset columns from real values without
 * nullable types. InsViolBookList wraps a List<InsViolBook>, skips null additions and returns null
 * instead of throwing for indexes outside the list.
 */
using System;
using System.Collections.Generic;


namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// Each property reads or writes its backing field with no validation. What counts as unset is
    /// decided only by the sentinel comparisons in the IsNull properties.
    /// </summary>
    public class InsViolBook
    {
        private long _ViolBookID;
        private int _JurisID;
        private string _BookName;
        private string _State;
        private short _SortSeqNo;
        private string _BaseCode;
        private string _ParsingHint;
        private DateTime _VersionDttm;
        private string _Version;
        private short _IsActive;
        private DateTime _InActiveDttm;
        private string _Custom1;
        private string _Custom2;
        private string _Custom3;
        private long _CreatedPFID;
        private DateTime _CreatedDttm;
        private long _ModifiedPFID;
        private DateTime _ModifiedDttm;


        /// <summary>
        /// Puts every field into its unset state so that all IsNull properties report true on a
        /// fresh instance. A numeric field left out here would start at 0, which its IsNull check
        /// treats as a real value.
        /// </summary>
        public InsViolBook()
        {
            this._ViolBookID = long.MinValue;
            this._JurisID = int.MinValue;
            this._BookName = null;
            this._State = null;
            this._SortSeqNo = short.MinValue;
            this._BaseCode = null;
            this._ParsingHint = null;
            this._VersionDttm = DateTime.MinValue;
            this._Version = null;
            this._IsActive = short.MinValue;
            this._InActiveDttm = DateTime.MinValue;
            this._Custom1 = null;
            this._Custom2 = null;
            this._Custom3 = null;
            this._CreatedPFID = long.MinValue;
            this._CreatedDttm = DateTime.MinValue;
            this._ModifiedPFID = long.MinValue;
            this._ModifiedDttm = DateTime.MinValue;
        }

        public long ViolBookID
        {
            get { return this._ViolBookID; }
            set { this._ViolBookID = value; }
        }

        /// <summary>
        /// Assigning long.MinValue through ViolBookID makes the record read as unset again, so that
        /// value cannot be stored as a real ID.
        /// </summary>
        public bool ViolBookIDIsNull
        {
            get { return this._ViolBookID == long.MinValue; }
        }

        public int JurisID
        {
            get { return this._JurisID; }
            set { this._JurisID = value; }
        }

        public bool JurisIDIsNull
        {
            get { return this._JurisID == int.MinValue; }
        }

        public string BookName
        {
            get { return this._BookName; }
            set { this._BookName = value; }
        }

        /// <summary>
        /// Strings count as unset when null or of zero length: BookName = "" gives true, while " "
        /// (length 1) gives false, because whitespace is not trimmed.
        /// </summary>
        public bool BookNameIsNull
        {
            get { return this._BookName == null || this._BookName == null || this._BookName.Length <= 0; }
        }

        public string State
        {
            get { return this._State; }
            set { this._State = value; }
        }

        public bool StateIsNull
        {
            get { return this._State == null || this._State == null || this._State.Length <= 0; }
        }

        public short SortSeqNo
        {
            get { return this._SortSeqNo; }
            set { this._SortSeqNo = value; }
        }

        public bool SortSeqNoIsNull
        {
            get { return this._SortSeqNo == short.MinValue; }
        }

        public string BaseCode
        {
            get { return this._BaseCode; }
            set { this._BaseCode = value; }
        }

        public bool BaseCodeIsNull
        {
            get { return this._BaseCode == null || this._BaseCode == null || this._BaseCode.Length <= 0; }
        }

        public string ParsingHint
        {
            get { return this._ParsingHint; }
            set { this._ParsingHint = value; }
        }

        public bool ParsingHintIsNull
        {
            get { return this._ParsingHint == null || this._ParsingHint == null || this._ParsingHint.Length <= 0; }
        }

        public DateTime VersionDttm
        {
            get { return this._VersionDttm; }
            set { this._VersionDttm = value; }
        }

        /// <summary>
        /// DateTime.MinValue is also default(DateTime), so a DateTime that was never explicitly
        /// assigned also reads as unset.
        /// </summary>
        public bool VersionDttmIsNull
        {
            get { return this._VersionDttm == DateTime.MinValue; }
        }

        public string Version
        {
            get { return this._Version; }
            set { this._Version = value; }
        }

        public bool VersionIsNull
        {
            get { return this._Version == null || this._Version == null || this._Version.Length <= 0; }
        }

        /// <summary>
        /// IsActive is a short rather than a bool. short.MinValue marks it unset, and this class
        /// attaches no meaning to any other value.
        /// </summary>
        public short IsActive
        {
            get { return this._IsActive; }
            set { this._IsActive = value; }
        }

        public bool IsActiveIsNull
        {
            get { return this._IsActive == short.MinValue; }
        }

        public DateTime InActiveDttm
        {
            get { return this._InActiveDttm; }
            set { this._InActiveDttm = value; }
        }

        public bool InActiveDttmIsNull
        {
            get { return this._InActiveDttm == DateTime.MinValue; }
        }

        public string Custom1
        {
            get { return this._Custom1; }
            set { this._Custom1 = value; }
        }

        public bool Custom1IsNull
        {
            get { return this._Custom1 == null || this._Custom1 == null || this._Custom1.Length <= 0; }
        }

        public string Custom2
        {
            get { return this._Custom2; }
            set { this._Custom2 = value; }
        }

        public bool Custom2IsNull
        {
            get { return this._Custom2 == null || this._Custom2 == null || this._Custom2.Length <= 0; }
        }

        public string Custom3
        {
            get { return this._Custom3; }
            set { this._Custom3 = value; }
        }

        public bool Custom3IsNull
        {
            get { return this._Custom3 == null || this._Custom3 == null || this._Custom3.Length <= 0; }
        }

        public long CreatedPFID
        {
            get { return this._CreatedPFID; }
            set { this._CreatedPFID = value; }
        }

        public bool CreatedPFIDIsNull
        {
            get { return this._CreatedPFID == long.MinValue; }
        }

        public DateTime CreatedDttm
        {
            get { return this._CreatedDttm; }
            set { this._CreatedDttm = value; }
        }

        public bool CreatedDttmIsNull
        {
            get { return this._CreatedDttm == DateTime.MinValue; }
        }

        public long ModifiedPFID
        {
            get { return this._ModifiedPFID; }
            set { this._ModifiedPFID = value; }
        }

        public bool ModifiedPFIDIsNull
        {
            get { return this._ModifiedPFID == long.MinValue; }
        }

        public DateTime ModifiedDttm
        {
            get { return this._ModifiedDttm; }
            set { this._ModifiedDttm = value; }
        }

        public bool ModifiedDttmIsNull
        {
            get { return this._ModifiedDttm == DateTime.MinValue; }
        }
    }



    /// <summary>
    /// Wraps a public List&lt;InsViolBook&gt;. Code that adds through the field directly bypasses
    /// the null filter in Add.
    /// </summary>
    public class InsViolBookList
    {
        public List<InsViolBook> objInsViolBookList;

        public InsViolBookList()
        {
            objInsViolBookList = new List<InsViolBook>();
        }
        public int Count
        {
            get { return objInsViolBookList.Count; }
        }

        /// <summary>
        /// Null arguments are dropped without notice, so Count grows only for non-null records
        /// passed here.
        /// </summary>
        public void Add(InsViolBook objInsViolBook)
        {
            try
            {
                if (objInsViolBook != null)
                    objInsViolBookList.Add(objInsViolBook);
            }
            catch (Exception)
            {

            }
        }

        public InsViolBook this[int index]
        {
            get
            {
                if (Count == -1) return null;

                // Out-of-range indexes yield null rather than an exception: with three items,
                // index 3 or -1 returns null, so callers must null-check the result.
                if (index < 0 || index >= objInsViolBookList.Count)
                    return null;
                else
                    return objInsViolBookList[index];
            }
        }
    }
}
