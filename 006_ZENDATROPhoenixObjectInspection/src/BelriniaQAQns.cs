/*
 * Carries one BelriniaQAQns row as a plain settable object, plus two public fields, ChoicePrompt
 * and QnPromptID, that sit outside the property-and-IsNull scheme. The constructor sets every
 * private field to a sentinel: MinValue for numbers and dates, and null for strings. Each IsNull
 * property compares its field against that sentinel, and for strings it treats an empty string as
 * unset too. The class does no lookups and no checks between its values; QAFormID and QASectionID
 * are just stored numbers, and callers decide how rows relate.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class BelriniaQAQns
    {
        #region Table BelriniaQAQns

        #region Variables
        long _QnID;
        int _JurisID;
        long _QAFormID;
        /// <summary>
        /// _QnNumber is an int whose sentinel is Int32.MinValue (-2147483648), while the Int16
        /// sequence and flag fields use -32768. A number of 0 or -1 is stored as a real value.
        /// </summary>
        int _QnNumber;
        string _Qn;
        Int16 _AnsType;
        Int16 _IsRequired;
        Int16 _IsAllowMultiple;
        Int16 _QnSortSeq;
        Int16 _IsHide;
        long _QASectionID;
        string _QnDisplayAs;
        long _CreatedPFID;
        DateTime _CreatedDttm;
        long _ModifiedPFID;
        DateTime _ModifiedDttm;
        string _Txt;
        /// <summary>
        /// ChoicePrompt is a public field rather than a property, so it has no IsNull check, and
        /// the constructor leaves it at the language default, null.
        /// </summary>
        public string ChoicePrompt;
        /// <summary>
        /// QnPromptID gets its sentinel from this initializer, which runs before the constructor
        /// body. No IsNull property covers it, so callers compare it to long.MinValue directly.
        /// </summary>
        public long QnPromptID = long.MinValue;
        #endregion

        /// <summary>
        /// Default constructor for BelriniaQAQns Class
        /// </summary>
        public BelriniaQAQns()
        {
            // Resets each private field so every IsNull property returns true on a new instance.
            // The public fields ChoicePrompt and QnPromptID keep the values given by their own
            // declarations.
            _QnID = long.MinValue;
            _JurisID = int.MinValue;
            _QAFormID = long.MinValue;
            _QnNumber = Int32.MinValue;
            _Qn = null;
            _AnsType = Int16.MinValue;
            _IsRequired = Int16.MinValue;
            _IsAllowMultiple = Int16.MinValue;
            _QnSortSeq = Int16.MinValue;
            _IsHide = Int16.MinValue;
            _QASectionID = long.MinValue;
            _QnDisplayAs = null;
            _CreatedPFID = long.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = long.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _Txt = null;
        }


        /// <summary>
        /// Property for QnID
        /// </summary>
        public long QnID
        {
            get
            {
                return (_QnID);
            }
            set
            {
                _QnID = value;
            }

        }

        /// <summary>
        /// Property for QnIDIsNull
        /// </summary>
        public bool QnIDIsNull
        {
            get
            {
                // QnID = 0 gives false here, so 0 counts as a usable id; only QnID = long.MinValue
                // brings back true.
                return (_QnID == long.MinValue);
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
                // The int sentinel here is -2147483648, not the long sentinel used by the id
                // fields around it.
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
                // Any stored form id other than long.MinValue reads as set, whether or not such a
                // form exists.
                return (_QAFormID == long.MinValue);
            }
        }
        /// <summary>
        /// Property for QnNumber
        /// </summary>
        public int QnNumber
        {
            get
            {
                return (_QnNumber);
            }
            set
            {
                _QnNumber = value;
            }

        }

        /// <summary>
        /// Property for QnNumberIsNull
        /// </summary>
        public bool QnNumberIsNull
        {
            get
            {
                // Tests against Int32.MinValue, matching the int type of _QnNumber; QnNumber = 0
                // reads as set.
                return (_QnNumber == Int32.MinValue);
            }
        }
        /// <summary>
        /// Property for Qn
        /// </summary>
        public string Qn
        {
            get
            {
                return (_Qn);
            }
            set
            {
                _Qn = value;
            }

        }

        /// <summary>
        /// Property for QnIsNull
        /// </summary>
        public bool QnIsNull
        {
            get
            {
                // True for null or ""; a question text of " " has Length 1 and reads as set.
                return (_Qn == null || _Qn == null || _Qn.Length <= 0);
            }
        }
        /// <summary>
        /// Property for AnsType
        /// </summary>
        public Int16 AnsType
        {
            get
            {
                return (_AnsType);
            }
            set
            {
                _AnsType = value;
            }

        }

        /// <summary>
        /// Property for AnsTypeIsNull
        /// </summary>
        public bool AnsTypeIsNull
        {
            get
            {
                // Only -32768 counts as unset; every other AnsType value, including 0, reads as
                // assigned.
                return (_AnsType == Int16.MinValue);
            }
        }
        /// <summary>
        /// Property for IsRequired
        /// </summary>
        public Int16 IsRequired
        {
            get
            {
                return (_IsRequired);
            }
            set
            {
                _IsRequired = value;
            }

        }

        /// <summary>
        /// Property for IsRequiredIsNull
        /// </summary>
        public bool IsRequiredIsNull
        {
            get
            {
                // IsRequired has three readable states: -32768 (unset, true here), 0 and any other
                // number (both false here).
                return (_IsRequired == Int16.MinValue);
            }
        }
        /// <summary>
        /// Property for IsAllowMultiple
        /// </summary>
        public Int16 IsAllowMultiple
        {
            get
            {
                return (_IsAllowMultiple);
            }
            set
            {
                _IsAllowMultiple = value;
            }

        }

        /// <summary>
        /// Property for IsAllowMultipleIsNull
        /// </summary>
        public bool IsAllowMultipleIsNull
        {
            get
            {
                // Reports only whether a value was assigned, not what that value is.
                return (_IsAllowMultiple == Int16.MinValue);
            }
        }
        /// <summary>
        /// Property for QnSortSeq
        /// </summary>
        public Int16 QnSortSeq
        {
            get
            {
                return (_QnSortSeq);
            }
            set
            {
                _QnSortSeq = value;
            }

        }

        /// <summary>
        /// Property for QnSortSeqIsNull
        /// </summary>
        public bool QnSortSeqIsNull
        {
            get
            {
                // QnSortSeq = 0 or a negative value other than -32768 reads as set, so sorting
                // code sees it as a real position.
                return (_QnSortSeq == Int16.MinValue);
            }
        }
        /// <summary>
        /// Property for IsHide
        /// </summary>
        public Int16 IsHide
        {
            get
            {
                return (_IsHide);
            }
            set
            {
                _IsHide = value;
            }

        }

        /// <summary>
        /// Property for IsHideIsNull
        /// </summary>
        public bool IsHideIsNull
        {
            get
            {
                // Returns true until IsHide is assigned, and again after IsHide = Int16.MinValue.
                return (_IsHide == Int16.MinValue);
            }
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
                // The section id is stored independently of QAFormID; this check looks at
                // _QASectionID alone.
                return (_QASectionID == long.MinValue);
            }
        }
        /// <summary>
        /// Property for QnDisplayAs
        /// </summary>
        public string QnDisplayAs
        {
            get
            {
                return (_QnDisplayAs);
            }
            set
            {
                _QnDisplayAs = value;
            }

        }

        /// <summary>
        /// Property for QnDisplayAsIsNull
        /// </summary>
        public bool QnDisplayAsIsNull
        {
            get
            {
                // Same null-or-empty rule as QnIsNull, applied to _QnDisplayAs.
                return (_QnDisplayAs == null || _QnDisplayAs == null || _QnDisplayAs.Length <= 0);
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
                // Checks only the sentinel; CreatedPFID = 0 reads as set.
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
                // Only exactly DateTime.MinValue counts as unset; a value one tick later reads as
                // set.
                return (_CreatedDttm == DateTime.MinValue);
            }
        }
        /// <summary>
        /// Property for ModifiedPFID
        /// </summary>
        public long ModifiedPFID
        {
            get
            {
                return (_ModifiedPFID);
            }
            set
            {
                _ModifiedPFID = value;
            }

        }

        /// <summary>
        /// Property for ModifiedPFIDIsNull
        /// </summary>
        public bool ModifiedPFIDIsNull
        {
            get
            {
                // Same sentinel rule as CreatedPFIDIsNull, applied to _ModifiedPFID.
                return (_ModifiedPFID == long.MinValue);
            }
        }
        /// <summary>
        /// Property for ModifiedDttm
        /// </summary>
        public DateTime ModifiedDttm
        {
            get
            {
                return (_ModifiedDttm);
            }
            set
            {
                _ModifiedDttm = value;
            }

        }

        /// <summary>
        /// Property for ModifiedDttmIsNull
        /// </summary>
        public bool ModifiedDttmIsNull
        {
            get
            {
                // Reads true on a new instance until ModifiedDttm is assigned.
                return (_ModifiedDttm == DateTime.MinValue);
            }
        }
        /// <summary>
        /// Property for Txt
        /// </summary>
        public string Txt
        {
            get
            {
                return (_Txt);
            }
            set
            {
                _Txt = value;
            }

        }

        /// <summary>
        /// Property for TxtIsNull
        /// </summary>
        public bool TxtIsNull
        {
            get
            {
                // Txt = "" and Txt = null both read as unset here.
                return (_Txt == null || _Txt == null || _Txt.Length <= 0);
            }
        }
        #endregion Table
    }
}
