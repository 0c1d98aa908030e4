/*
 * Holds one BelriniaQAForm row as a mutable object in which each value property is paired with a
 * read-only IsNull check. The constructor puts every private field into a sentinel state: the
 * type's MinValue for numbers and dates, and null for strings. Each IsNull property reports
 * whether its field still holds that sentinel, and for strings it also treats an empty string as
 * unset. Nothing validates or links the properties, so callers may set them in any order and must
 * test the IsNull companion before treating a value as real.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
   /// <summary>
    /// Table BelriniaQAForm
    /// </summary>
    public class BelriniaQAForm
    {
        /// <summary>
        /// Numeric fields use their type's MinValue as the no-value marker, so long.MinValue
        /// (-9223372036854775808) cannot be stored here as a real id. Assigning it makes
        /// QAFormIDIsNull return true.
        /// </summary>
        long _QAFormID;
        int _JurisID;
        long _QAFormTypeID;
        string _FormVersion;
        /// <summary>
        /// DateTime fields use DateTime.MinValue, midnight on 1 January of year 1, as the empty
        /// marker. That value equals default(DateTime), so a new instance and one explicitly set to
        /// the default read the same.
        /// </summary>
        DateTime _ActiveAsOfDttm;
        string _Notes;
        /// <summary>
        /// The Int16 fields are stored as numbers rather than bool, so each has more than two
        /// states: Int16.MinValue (-32768) means unset, and any other assigned value, including 0,
        /// counts as set.
        /// </summary>
        Int16 _IsLocked;
        Int16 _IsScore;
        Int16 _IsGetResponse;
        Int16 _IsShowReason;
        long _CreatedPFID;
        DateTime _CreatedDttm;
        long _ModifiedPFID;
        DateTime _ModifiedDttm;
        Int16 _IsCreateNew;
        string _FormNewVersion;
        /// <summary>
        /// _Mode, like the other string fields, starts null, and its IsNull check treats an empty
        /// string as unset too.
        /// </summary>
        string _Mode;
        Int16 _IsLockOnSave;
        Int16 _IsMultiple;
        Int16 _IsShared;
        string _FormName;
        string _FormNbr;

        /// <summary>
        /// BelriniaQAForm
        /// </summary>
        public BelriniaQAForm()
        {
            // Resets every field to its sentinel, so every IsNull property returns true on a fresh
            // instance. A numeric field not reset here would start at the language default 0, and
            // its IsNull check would report that 0 as a real value.
            _QAFormID = long.MinValue;
            _JurisID = int.MinValue;
            _QAFormTypeID = long.MinValue;
            _FormVersion = null;
            _ActiveAsOfDttm = DateTime.MinValue;
            _Notes = null;
            _IsLocked = Int16.MinValue;
            _IsScore = Int16.MinValue;
            _IsGetResponse = Int16.MinValue;
            _IsShowReason = Int16.MinValue;
            _CreatedPFID = long.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = long.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _IsCreateNew = Int16.MinValue;
            _FormNewVersion = null;
            _Mode = null;
            _IsLockOnSave = Int16.MinValue;
            _IsMultiple = Int16.MinValue;
            _IsShared = Int16.MinValue;
            _FormName = null;
            _FormNbr = null;

        }
        /// <summary>
        /// FormName
        /// </summary>
        public string FormName
        {
            get
            {
                // Returns the stored string unchanged, which is null until a caller assigns it.
                return (_FormName);
            }
            set
            {
                _FormName = value;
            }

        }

        /// <summary>
        /// FormNbr
        /// </summary>
        public string FormNbr
        {
            get
            {
                // Returns the stored string unchanged; the setter below does no trimming or format
                // check, so any string, including null, passes through.
                return (_FormNbr);
            }
            set
            {
                _FormNbr = value;
            }

        }
        /// <summary>
        /// IsLockOnSave
        /// </summary>
        public Int16 IsLockOnSave
        {
            get
            {
                return (_IsLockOnSave);
            }
            set
            {
                _IsLockOnSave = value;
            }

        }

        /// <summary>
        /// IsLockOnSaveIsNull
        /// </summary>
        public bool IsLockOnSaveIsNull
        {
            get
            {
                // Traced: after construction _IsLockOnSave is -32768, so this returns true. After
                // IsLockOnSave = 0 it returns false. After IsLockOnSave = Int16.MinValue it
                // returns true again, so assigning the sentinel is how a caller clears the value.
                return (_IsLockOnSave == Int16.MinValue);
            }
        }
        /// <summary>
        /// Mode
        /// </summary>
        public string Mode
        {
            get
            {
                return (_Mode);
            }
            set
            {
                _Mode = value;
            }

        }

        /// <summary>
        /// ModeIsNull
        /// </summary>
        public bool ModeIsNull
        {
            get
            {
                // True for null and for "" (Length 0). A string of spaces such as " " has Length 1
                // and counts as set.
                return (_Mode == null || _Mode == null || _Mode.Length <= 0);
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
                // No validation: any long is stored as given, including 0 and negatives. Only
                // long.MinValue changes what QAFormIDIsNull reports.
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
                return (_QAFormID == long.MinValue);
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
                // The int sentinel is int.MinValue (-2147483648), which differs from the long and
                // Int16 sentinels used by the other id and flag fields.
                return (_JurisID == int.MinValue);
            }
        }
        /// <summary>
        /// Property for QAFormTypeID
        /// </summary>
        public long QAFormTypeID
        {
            get
            {
                return (_QAFormTypeID);
            }
            set
            {
                _QAFormTypeID = value;
            }

        }

        /// <summary>
        /// Property for QAFormTypeIDIsNull
        /// </summary>
        public bool QAFormTypeIDIsNull
        {
            get
            {
                // QAFormTypeID = 0 gives false here, so from this class's view 0 is a usable value
                // and only long.MinValue means absent.
                return (_QAFormTypeID == long.MinValue);
            }
        }
        /// <summary>
        /// Property for FormVersion
        /// </summary>
        public string FormVersion
        {
            get
            {
                return (_FormVersion);
            }
            set
            {
                _FormVersion = value;
            }

        }

        /// <summary>
        /// Property for FormVersionIsNull
        /// </summary>
        public bool FormVersionIsNull
        {
            get
            {
                // Uses the same null-or-empty rule as ModeIsNull, so FormVersion = "" and
                // FormVersion = null both read as unset.
                return (_FormVersion == null || _FormVersion == null || _FormVersion.Length <= 0);
            }
        }
        /// <summary>
        /// Property for ActiveAsOfDttm
        /// </summary>
        public DateTime ActiveAsOfDttm
        {
            get
            {
                return (_ActiveAsOfDttm);
            }
            set
            {
                _ActiveAsOfDttm = value;
            }

        }

        /// <summary>
        /// Property for ActiveAsOfDttmIsNull
        /// </summary>
        public bool ActiveAsOfDttmIsNull
        {
            get
            {
                // DateTime equality compares ticks and ignores Kind, so DateTime.MinValue tagged
                // Utc or Local still reads as unset, while a value even one tick later reads as
                // set.
                return (_ActiveAsOfDttm == DateTime.MinValue);
            }
        }
        /// <summary>
        /// Property for Notes
        /// </summary>
        public string Notes
        {
            get
            {
                return (_Notes);
            }
            set
            {
                _Notes = value;
            }

        }

        /// <summary>
        /// Property for NotesIsNull
        /// </summary>
        public bool NotesIsNull
        {
            get
            {
                // Notes = "" therefore reports unset, the same as never assigning Notes.
                return (_Notes == null || _Notes == null || _Notes.Length <= 0);
            }
        }
        /// <summary>
        /// Property for IsLocked
        /// </summary>
        public Int16 IsLocked
        {
            get
            {
                return (_IsLocked);
            }
            set
            {
                _IsLocked = value;
            }

        }

        /// <summary>
        /// Property for IsLockedIsNull
        /// </summary>
        public bool IsLockedIsNull
        {
            get
            {
                // A caller that needs a yes/no reading must check this first, because IsLocked
                // returns -32768 while unset and that number is not 0.
                return (_IsLocked == Int16.MinValue);
            }
        }
        /// <summary>
        /// Property for IsScore
        /// </summary>
        public Int16 IsScore
        {
            get
            {
                return (_IsScore);
            }
            set
            {
                _IsScore = value;
            }

        }

        /// <summary>
        /// Property for IsScoreIsNull
        /// </summary>
        public bool IsScoreIsNull
        {
            get
            {
                // Same three-way reading as the other Int16 flags: true while -32768, false for 0,
                // 1 or any other assigned value.
                return (_IsScore == Int16.MinValue);
            }
        }
        /// <summary>
        /// Property for IsMultiple
        /// </summary>
        public Int16 IsMultiple
        {
            get
            {
                return (_IsMultiple);
            }
            set
            {
                _IsMultiple = value;
            }

        }

        /// <summary>
        /// Property for IsMultipleIsNull
        /// </summary>
        public bool IsMultipleIsNull
        {
            get
            {
                // Checks only the sentinel; any assigned number, including negatives other than
                // -32768, reads as set.
                return (_IsMultiple == Int16.MinValue);
            }
        }
        /// <summary>
        /// Property for IsGetResponse
        /// </summary>
        public Int16 IsGetResponse
        {
            get
            {
                return (_IsGetResponse);
            }
            set
            {
                _IsGetResponse = value;
            }

        }

        /// <summary>
        /// Property for IsGetResponseIsNull
        /// </summary>
        public bool IsGetResponseIsNull
        {
            get
            {
                // Becomes true again if a caller assigns Int16.MinValue to IsGetResponse.
                return (_IsGetResponse == Int16.MinValue);
            }
        }
        /// <summary>
        /// Property for IsShowReason
        /// </summary>
        public Int16 IsShowReason
        {
            get
            {
                return (_IsShowReason);
            }
            set
            {
                _IsShowReason = value;
            }

        }

        /// <summary>
        /// Property for IsShowReasonIsNull
        /// </summary>
        public bool IsShowReasonIsNull
        {
            get
            {
                // A fresh instance returns true here until IsShowReason is assigned.
                return (_IsShowReason == Int16.MinValue);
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
                // Compares against long.MinValue only; CreatedPFID = 0 reads as set.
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
                // A freshly built instance reports true here until CreatedDttm is assigned.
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
                // ModifiedDttm and CreatedDttm are independent; nothing here keeps one later than
                // the other.
                return (_ModifiedDttm == DateTime.MinValue);
            }
        }
        /// <summary>
        /// Property for IsCreateNew
        /// </summary>
        public Int16 IsCreateNew
        {
            get
            {
                return (_IsCreateNew);
            }
            set
            {
                _IsCreateNew = value;
            }

        }

        /// <summary>
        /// Property for IsCreateNewIsNull
        /// </summary>
        public bool IsCreateNewIsNull
        {
            get
            {
                // As with the other Int16 flags, unset and 0 differ: a new instance returns true
                // here, and IsCreateNew = 0 makes it false.
                return (_IsCreateNew == Int16.MinValue);
            }
        }
        /// <summary>
        /// Property for FormNewVersion
        /// </summary>
        public string FormNewVersion
        {
            get
            {
                return (_FormNewVersion);
            }
            set
            {
                _FormNewVersion = value;
            }

        }

        /// <summary>
        /// Property for FormNewVersionIsNull
        /// </summary>
        public bool FormNewVersionIsNull
        {
            get
            {
                // FormNewVersion and FormVersion are stored separately and never compared, so both
                // can hold any strings at the same time.
                return (_FormNewVersion == null || _FormNewVersion == null || _FormNewVersion.Length <= 0);
            }
        }

        /// <summary>
        /// Property for IsShared
        /// </summary>
        public Int16 IsShared
        {
            get
            {
                return (_IsShared);
            }
            set
            {
                _IsShared = value;
            }

        }

        /// <summary>
        /// Property for IsSharedIsNull
        /// </summary>
        public bool IsSharedIsNull
        {
            get
            {
                // Traced: new instance gives -32768, so true; after IsShared = 1 it gives false.
                return (_IsShared == Int16.MinValue);
            }
        }
    }//End of class BelriniaQAForm
}
