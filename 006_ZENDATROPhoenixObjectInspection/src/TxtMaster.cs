/*
 * Holds one text record as get/set properties over private fields, and each property is paired
 * with a read-only ...IsNull flag. The constructor puts every field into an unset state: numeric
 * fields get their own type's MinValue, dates get DateTime.MinValue and strings get null. Each
 * IsNull getter tests for that state, so a caller can tell a value that was never assigned from a
 * real one without nullable types. Setters store values as given with no checks, so assigning the
 * marker itself makes a field read as unset again.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class TxtMaster
    {
        /// <summary>
        /// The enum is backed by short, so an explicit cast fits it into the short RecType
        /// property; (short)RecordType.Registration is 24.
        /// </summary>
        public enum RecordType : short
        {
            Registration = 24
        }

        /// <summary>
        /// Each numeric field's unset marker follows its own width: long fields use long.MinValue,
        /// int fields Int32.MinValue and short fields Int16.MinValue.
        /// </summary>
        private long _TxtID;

        private int _JurisID;

        private short _RecType;

        private long _RefID;

        private long _StationID;

        private long _UnitID;

        private long _PFID;

        private string _TextName;

        private string _Description;

        private string _SearchWords;

        private DateTime _TxtDttm;

        private DateTime _ActiveDttm;

        private DateTime _ExpireDttm;

        private string _Category;

        private long _CreatedPFID;

        private DateTime _CreatedDttm;

        private long _ModifiedPFID;

        private DateTime _ModifiedDttm;

        private string _Custom1;

        private string _Custom2;

        private int _ScreenID;

        private long _AssocID;

        private short _IsSystem;

        private int _IsCriticalFlag;

        private short _IsDeviceDB;

        /// <summary>
        /// Without this body the runtime defaults would leave numeric fields at 0, and their IsNull
        /// getters would report them as set; only strings (null) and dates (DateTime.MinValue)
        /// would already read as unset. No assignment reads another field, so their order does not
        /// matter.
        /// </summary>
        public TxtMaster()
        {
            _TxtID = long.MinValue;
            _JurisID = Int32.MinValue;
            _RecType = Int16.MinValue;
            _RefID = long.MinValue;
            _StationID = long.MinValue;
            _UnitID = long.MinValue;
            _PFID = long.MinValue;
            _TextName = null;
            _Description = null;
            _SearchWords = null;
            _TxtDttm = DateTime.MinValue;
            _ActiveDttm = DateTime.MinValue;
            _ExpireDttm = DateTime.MinValue;
            _Category = null;
            _CreatedPFID = long.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = long.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _Custom1 = null;
            _Custom2 = null;
            _ScreenID = Int32.MinValue;
            _AssocID = long.MinValue;
            _IsSystem = Int16.MinValue;
            _IsDeviceDB = Int16.MinValue;
            _IsCriticalFlag = Int32.MinValue;
        }

        public long TxtID
        {
            get { return _TxtID; }
            set { _TxtID = value; }
        }
        
        /// <summary>
        /// Example: on a fresh object this is true because _TxtID holds long.MinValue
        /// (-9223372036854775808). After TxtID = 42 it is false, and assigning long.MinValue back
        /// makes it true again.
        /// </summary>
        public bool TxtIDIsNull
        {
            get { return _TxtID == long.MinValue; }
        }
        
        public int JurisID
        {
            get { return _JurisID; }
            set { _JurisID = value; }
        }
        
        /// <summary>
        /// The int marker is -2147483648, so JurisID = 0 or -1 counts as a set value; only
        /// Int32.MinValue reads as unset.
        /// </summary>
        public bool JurisIDIsNull
        {
            get { return _JurisID == Int32.MinValue; }
        }
        
        public short RecType
        {
            get { return _RecType; }
            set { _RecType = value; }
        }
        
        /// <summary>
        /// This is unset only when RecType equals -32768 (Int16.MinValue); any other short,
        /// including 0 or 24, reads as set.
        /// </summary>
        public bool RecTypeIsNull
        {
            get { return _RecType == Int16.MinValue; }
        }
        
        public long RefID
        {
            get { return _RefID; }
            set { _RefID = value; }
        }
        
        public bool RefIDIsNull
        {
            get { return _RefID == long.MinValue; }
        }
        
        public long StationID
        {
            get { return _StationID; }
            set { _StationID = value; }
        }
        
        public bool StationIDIsNull
        {
            get { return _StationID == long.MinValue; }
        }
        
        public long UnitID
        {
            get { return _UnitID; }
            set { _UnitID = value; }
        }
        
        public bool UnitIDIsNull
        {
            get { return _UnitID == long.MinValue; }
        }
        
        public long PFID
        {
            get { return _PFID; }
            set { _PFID = value; }
        }
        
        public bool PFIDIsNull
        {
            get { return _PFID == long.MinValue; }
        }
        
        public string TextName
        {
            get { return _TextName; }
            set { _TextName = value; }
        }
        
        public bool TextNameIsNull
        {
            // Returns true for null and for the empty string, since Length <= 0 holds only at 0. A
            // string of spaces such as " " has Length 1 and reads as set, because nothing is
            // trimmed.
            get { return (_TextName == null || (_TextName != null && _TextName.Length <= 0)); }
        }
        
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        
        public bool DescriptionIsNull
        {
            get { return (_Description == null || (_Description != null && _Description.Length <= 0)); }
        }
        
        public string SearchWords
        {
            get { return _SearchWords; }
            set { _SearchWords = value; }
        }
        
        public bool SearchWordsIsNull
        {
            get { return (_SearchWords == null || (_SearchWords != null && _SearchWords.Length <= 0)); }
        }
        
        public DateTime TxtDttm
        {
            get { return _TxtDttm; }
            set { _TxtDttm = value; }
        }
        
        public bool TxtDttmIsNull
        {
            // DateTime equality compares ticks only and ignores Kind, so a DateTime.MinValue of
            // any Kind reads as unset.
            get { return _TxtDttm == DateTime.MinValue; }
        }
        
        public DateTime ActiveDttm
        {
            get { return _ActiveDttm; }
            set { _ActiveDttm = value; }
        }
        
        public bool ActiveDttmIsNull
        {
            get { return _ActiveDttm == DateTime.MinValue; }
        }
        
        public DateTime ExpireDttm
        {
            get { return _ExpireDttm; }
            set { _ExpireDttm = value; }
        }
        
        public bool ExpireDttmIsNull
        {
            // A caller reading ExpireDttm without checking this flag first gets DateTime.MinValue
            // back, not an exception.
            get { return _ExpireDttm == DateTime.MinValue; }
        }
        
        public string Category
        {
            get { return _Category; }
            set { _Category = value; }
        }
        
        public bool CategoryIsNull
        {
            get { return (_Category == null || (_Category != null && _Category.Length <= 0)); }
        }
        
        public long CreatedPFID
        {
            get { return _CreatedPFID; }
            set { _CreatedPFID = value; }
        }
        
        public bool CreatedPFIDIsNull
        {
            get { return _CreatedPFID == long.MinValue; }
        }
        
        public DateTime CreatedDttm
        {
            get { return _CreatedDttm; }
            set { _CreatedDttm = value; }
        }
        
        public bool CreatedDttmIsNull
        {
            get { return _CreatedDttm == DateTime.MinValue; }
        }
        
        public long ModifiedPFID
        {
            get { return _ModifiedPFID; }
            set { _ModifiedPFID = value; }
        }
        
        public bool ModifiedPFIDIsNull
        {
            get { return _ModifiedPFID == long.MinValue; }
        }
        
        public DateTime ModifiedDttm
        {
            get { return _ModifiedDttm; }
            set { _ModifiedDttm = value; }
        }
        
        public bool ModifiedDttmIsNull
        {
            get { return _ModifiedDttm == DateTime.MinValue; }
        }
        
        public string Custom1
        {
            get { return _Custom1; }
            set { _Custom1 = value; }
        }
        
        public bool Custom1IsNull
        {
            get { return (_Custom1 == null || (_Custom1 != null && _Custom1.Length <= 0)); }
        }
        
        public string Custom2
        {
            get { return _Custom2; }
            set { _Custom2 = value; }
        }
        
        public bool Custom2IsNull
        {
            get { return (_Custom2 == null || (_Custom2 != null && _Custom2.Length <= 0)); }
        }
        
        public int ScreenID
        {
            get { return _ScreenID; }
            set { _ScreenID = value; }
        }
        
        public bool ScreenIDIsNull
        {
            get { return _ScreenID == Int32.MinValue; }
        }
        
        public long AssocID
        {
            get { return _AssocID; }
            set { _AssocID = value; }
        }
        
        public bool AssocIDIsNull
        {
            get { return _AssocID == long.MinValue; }
        }
        
        public short IsSystem
        {
            get { return _IsSystem; }
            set { _IsSystem = value; }
        }
        
        /// <summary>
        /// IsSystem is stored as a short rather than a bool, so besides whatever set values callers
        /// use it has an unset state at -32768.
        /// </summary>
        public bool IsSystemIsNull
        {
            get { return _IsSystem == Int16.MinValue; }
        }

        /// <summary>
        /// Unlike the short IsSystem and IsDeviceDB, this is an int, so its unset test compares
        /// against Int32.MinValue; assigning -32768 here counts as a set value.
        /// </summary>
        public int IsCriticalFlag
        {
            get { return _IsCriticalFlag; }
            set { _IsCriticalFlag = value; }
        }

        public bool IsCriticalFlagIsNull
        {
            get { return _IsCriticalFlag == Int32.MinValue; }
        }

        public short IsDeviceDB
        {
            get { return _IsDeviceDB; }
            set { _IsDeviceDB = value; }
        }

        /// <summary>
        /// Every IsNull getter in this class only reads its own field, so calling them in any order
        /// or repeatedly has no side effects.
        /// </summary>
        public bool IsDeviceDBIsNull
        {
            get { return _IsDeviceDB == Int16.MinValue; }
        }
    }
}    
