/*
 * Stores one BelriniaQASection row as settable fields with IsNull companions, carrying FormNbr,
 * FormName and FormVersion strings alongside the section's own columns. The constructor places
 * every private field in its sentinel state, and each IsNull property tests for that state,
 * counting empty strings as unset. The public cMode character starts as 'C' from its initializer
 * and is not read or changed anywhere in this class.
 */
using System;


namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// Table BelriniaQASection
    /// </summary>
    public class BelriniaQASection
    {
        #region Table BelriniaQASectionn

        #region variables
        long _QASectionID;
        int _JurisID;
        long _QAFormID;
        string _SectionName;
        Int16 _SectionSortSeq;
        long _CreatedPFID;
        DateTime _CreatedDttm;
        string _FormVersion;
        string _FormNbr;
        string _FormName;
        /// <summary>
        /// cMode is set by its initializer rather than the constructor, so it is 'C' on each new
        /// instance until a caller changes it. As a public field it accepts any char.
        /// </summary>
        public char cMode = 'C';

        #endregion
        /// <summary>
        /// Default Constructor
        /// </summary>
        public BelriniaQASection()
        {
            // Puts every private field at its sentinel, so the IsNull properties start out true.
            _QASectionID = long.MinValue;
            _JurisID = int.MinValue;
            _QAFormID = long.MinValue;
            _SectionName = null;
            _SectionSortSeq = Int16.MinValue;
            _CreatedPFID = long.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _FormVersion = null;
            _FormNbr = null;
            _FormName = null;
        }

        /// <summary>
        /// Property for QASectionID
        /// </summary>
        public long QASectionID
        {
            get
            {
                return (_QASectionID);
            }
            set
            {
                _QASectionID = value;
            }

        }

        /// <summary>
        /// Property for QASectionIDIsNull
        /// </summary>
        public bool QASectionIDIsNull
        {
            get
            {
                // QASectionID = 0 reads as set; only long.MinValue reads as absent.
                return (_QASectionID == long.MinValue);
            }
        }
        /// <summary>
        /// Property for JurisID
        /// </summary>
        public int JurisID
        {
            get
            {
                return (_JurisID);
            }
            set
            {
                _JurisID = value;
            }

        }

        /// <summary>
        /// Property for JurisIDIsNull
        /// </summary>
        public bool JurisIDIsNull
        {
            get
            {
                // Uses the int sentinel -2147483648 because _JurisID is an int, unlike the long id
                // fields.
                return (_JurisID == int.MinValue);
            }
        }
        /// <summary>
        /// Property for QAFormID
        /// </summary>
        public long QAFormID
        {
            get
            {
                return (_QAFormID);
            }
            set
            {
                _QAFormID = value;
            }

        }

        /// <summary>
        /// Property for QAFormIDIsNull
        /// </summary>
        public bool QAFormIDIsNull
        {
            get
            {
                // Checks _QAFormID alone; nothing ties it to FormNbr or FormName.
                return (_QAFormID == long.MinValue);
            }
        }
        /// <summary>
        /// Property for SectionName
        /// </summary>
        public string SectionName
        {
            get
            {
                return (_SectionName);
            }
            set
            {
                _SectionName = value;
            }

        }

        /// <summary>
        /// Property for SectionNameIsNull
        /// </summary>
        public bool SectionNameIsNull
        {
            get
            {
                // True for null and ""; a name made only of spaces has a nonzero Length and reads
                // as set.
                return (_SectionName == null || _SectionName == null || _SectionName.Length <= 0);
            }
        }
        /// <summary>
        /// Property for SectionSortSeq
        /// </summary>
        public Int16 SectionSortSeq
        {
            get
            {
                return (_SectionSortSeq);
            }
            set
            {
                _SectionSortSeq = value;
            }

        }

        /// <summary>
        /// Property for SectionSortSeqIsNull
        /// </summary>
        public bool SectionSortSeqIsNull
        {
            get
            {
                // The Int16 sentinel is -32768, so SectionSortSeq = 0 is a real position and reads
                // as set.
                return (_SectionSortSeq == Int16.MinValue);
            }
        }
        /// <summary>
        /// Property for CreatedPFID
        /// </summary>
        public long CreatedPFID
        {
            get
            {
                return (_CreatedPFID);
            }
            set
            {
                _CreatedPFID = value;
            }

        }

        /// <summary>
        /// Property for CreatedPFIDIsNull
        /// </summary>
        public bool CreatedPFIDIsNull
        {
            get
            {
                // CreatedPFID = 0 reads as set; only long.MinValue reads as unset.
                return (_CreatedPFID == long.MinValue);
            }
        }
        /// <summary>
        /// Property for CreatedDttm
        /// </summary>
        public DateTime CreatedDttm
        {
            get
            {
                return (_CreatedDttm);
            }
            set
            {
                _CreatedDttm = value;
            }

        }

        /// <summary>
        /// Property for CreatedDttmIsNull
        /// </summary>
        public bool CreatedDttmIsNull
        {
            get
            {
                // Only exactly DateTime.MinValue reads as unset; Kind is ignored in the
                // comparison.
                return (_CreatedDttm == DateTime.MinValue);
            }
        }
        /// <summary>
        /// Property for FormNbr
        /// </summary>
        public string  FormNbr
        {
            get
            {
                return (_FormNbr);
            }
            set
            {
                _FormNbr = value;
            }

        }

        /// <summary>
        /// Property for FormNbrIsNull
        /// </summary>
        public bool  FormNbrIsNull
        {
            get
            {
                // FormNbr = "" and FormNbr = null both report unset.
                return (_FormNbr == null || _FormNbr == null || _FormNbr.Length <= 0);
            }
        }
        /// <summary>
        /// Property for FormName
        /// </summary>
        public string FormName
        {
            get
            {
                return (_FormName);
            }
            set
            {
                _FormName = value;
            }

        }

        /// <summary>
        /// Property for FormNameIsNull
        /// </summary>
        public bool FormNameIsNull
        {
            get
            {
                // Same null-or-empty rule as FormNbrIsNull, applied to _FormName.
                return (_FormName == null || _FormName == null || _FormName.Length <= 0);
            }
        }
        /// <summary>
        /// Property for FormVersion
        /// </summary>
        public string  FormVersion
        {
            get
            {
                // Returns the stored string unchanged, null until a caller assigns it, since the
                // constructor resets it to null.
                return (_FormVersion);
            }
            set
            {
                _FormVersion = value;
            }

        }
        #endregion Table
    }//End of BelriniaQASection
}
