/*
 * Stores one phone-number record as private fields, each exposed through a get/set property with a
 * read-only IsNull companion. A companion reports a value as missing when it holds a sentinel:
 * MinValue for integer and DateTime fields, or null or empty for strings. The setters store
 * whatever they receive without checks or conversion. A caller that wants to mark a value as
 * missing must assign that sentinel itself, and should test the IsNull property before trusting a
 * value.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class GCPhoneNumber
    {
        #region Private Variables
        private Int64 _PhoneID;
        private int _JurisID;
        private string _AssocType;
        private Int64 _AssocID;
        private short _AssocSeq;
        private string _PhoneType;
        private string _PhoneNbr;
        private Int64 _CreatedPFID;
        private DateTime _CreatedDttm;
        private Int64 _ModifiedPFID;
        private DateTime _ModifiedDttm;
        private string _Extension;
        private int _ProductID;
        /// <summary>
        /// _OrderNo is not assigned in the constructor, so it keeps the default 0 and OrderNoIsNull
        /// is false on a new instance.
        /// </summary>
        private short _OrderNo;
        private string _Carrier;
        private short _IsRcvTxt;
        private string _Notes;
        private short _IsActive;
        private DateTime _InActiveDttm;
        /// <summary>
        /// PhoneTypeDesc is a bare public field with no property or IsNull check; the constructor
        /// sets it to null.
        /// </summary>
        public string PhoneTypeDesc;
        private short _IsDeviceDB;
        #endregion

        #region Constructors
        /// <summary>
        /// Not every field starts at its sentinel, so the IsNull checks disagree on a fresh object.
        /// PhoneID, JurisID, AssocSeq, ProductID, IsRcvTxt and IsActive start at 0, and their
        /// checks are false. AssocID, the created and modified fields, InActiveDttm and IsDeviceDB
        /// start at MinValue, and their checks are true. The string fields start empty, so their
        /// checks are true.
        /// </summary>
        public GCPhoneNumber()
        {
            _PhoneID = 0;
            _JurisID = 0;
            _AssocType = string.Empty;
            _AssocID = Int64.MinValue;
            _AssocSeq = 0;
            _PhoneType = string.Empty;
            _PhoneNbr = string.Empty;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _Extension = string.Empty;
            _ProductID = 0;
            _Carrier = string.Empty;
            _IsRcvTxt = 0;
            _Notes = string.Empty;
            _IsActive = 0;
            _InActiveDttm = DateTime.MinValue;
            _IsDeviceDB = short.MinValue;
            PhoneTypeDesc = null;
        }
        #endregion

        #region Public Variables
        /// <summary>
        /// Initialised to 'C'; nothing in this class reads or changes it.
        /// </summary>
        public char cMode = 'C';
        #endregion

        #region Public Properties
        public Int64 PhoneID
        {
            get { return _PhoneID; }
            set { _PhoneID = value; }
        }
        /// <summary>
        /// Compares against Int64.MinValue, not 0, so a new object whose PhoneID is 0 is not
        /// treated as missing.
        /// </summary>
        public bool PhoneIDIsNull
        {
            get { return _PhoneID == Int64.MinValue; }
        }
        public int JurisID
        {
            get { return _JurisID; }
            set { _JurisID = value; }
        }
        public bool JurisIDIsNull
        {
            get { return _JurisID == Int32.MinValue; }
        }
        public string AssocType
        {
            get { return _AssocType; }
            set { _AssocType = value; }
        }
        /// <summary>
        /// string.IsNullOrEmpty counts both null and "" as missing, while a value of " " has length
        /// 1 and counts as present.
        /// </summary>
        public bool AssocTypeIsNull
        {
            get { return string.IsNullOrEmpty(_AssocType); }
        }
        public Int64 AssocID
        {
            get { return _AssocID; }
            set { _AssocID = value; }
        }
        public bool AssocIDIsNull
        {
            get { return _AssocID == Int64.MinValue; }
        }
        public short AssocSeq
        {
            get { return _AssocSeq; }
            set { _AssocSeq = value; }
        }
        public bool AssocSeqIsNull
        {
            get { return _AssocSeq == Int16.MinValue; }
        }
        public string PhoneType
        {
            get { return _PhoneType; }
            set { _PhoneType = value; }
        }
        public bool PhoneTypeIsNull
        {
            get { return string.IsNullOrEmpty(_PhoneType); }
        }
        public string PhoneNbr
        {
            get { return _PhoneNbr; }
            set { _PhoneNbr = value; }
        }
        public bool PhoneNbrIsNull
        {
            get { return string.IsNullOrEmpty(_PhoneNbr); }
        }
        public Int64 CreatedPFID
        {
            get { return _CreatedPFID; }
            set { _CreatedPFID = value; }
        }
        public bool CreatedPFIDIsNull
        {
            get { return _CreatedPFID == Int64.MinValue; }
        }
        public DateTime CreatedDttm
        {
            get { return _CreatedDttm; }
            set { _CreatedDttm = value; }
        }
        /// <summary>
        /// default(DateTime) equals DateTime.MinValue, so a date field that was never assigned also
        /// reports missing here.
        /// </summary>
        public bool CreatedDttmIsNull
        {
            get { return _CreatedDttm == DateTime.MinValue; }
        }
        public Int64 ModifiedPFID
        {
            get { return _ModifiedPFID; }
            set { _ModifiedPFID = value; }
        }
        public bool ModifiedPFIDIsNull
        {
            get { return _ModifiedPFID == Int64.MinValue; }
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
        public string Extension
        {
            get { return _Extension; }
            set { _Extension = value; }
        }
        public bool ExtensionIsNull
        {
            get { return string.IsNullOrEmpty(_Extension); }
        }
        public int ProductID
        {
            get { return _ProductID; }
            set { _ProductID = value; }
        }
        public bool ProductIDIsNull
        {
            get { return _ProductID == Int32.MinValue; }
        }
        public short OrderNo
        {
            get { return _OrderNo; }
            set { _OrderNo = value; }
        }
        public bool OrderNoIsNull
        {
            get { return _OrderNo == Int16.MinValue; }
        }
        public string Carrier
        {
            get { return _Carrier; }
            set { _Carrier = value; }
        }
        public bool CarrierIsNull
        {
            get { return string.IsNullOrEmpty(_Carrier); }
        }
        public short IsRcvTxt
        {
            get { return _IsRcvTxt; }
            set { _IsRcvTxt = value; }
        }
        /// <summary>
        /// The only missing value is Int16.MinValue (-32768), so a flag of 0, the constructor's
        /// starting value, counts as a real value.
        /// </summary>
        public bool IsRcvTxtIsNull
        {
            get { return _IsRcvTxt == Int16.MinValue; }
        }

        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; }
        }
        public bool NotesIsNull
        {
            get { return string.IsNullOrEmpty(_Notes); }
        }
        public short IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }
        public bool IsActiveIsNull
        {
            get { return _IsActive == Int16.MinValue; }
        }
        public DateTime InActiveDttm
        {
            get { return _InActiveDttm; }
            set { _InActiveDttm = value; }
        }
        public bool InActiveDttmIsNull
        {
            get { return _InActiveDttm == DateTime.MinValue; }
        }
        public short IsDeviceDB
        {
            get { return _IsDeviceDB; }
            set { _IsDeviceDB = value; }
        }
        /// <summary>
        /// Named IsDeviceDBNull rather than following the XIsNull pattern. It still treats
        /// short.MinValue as missing, which is the constructor's starting value, so it is true
        /// until a value is set.
        /// </summary>
        public bool IsDeviceDBNull
        {
            get { return _IsDeviceDB == Int16.MinValue; }
        }
        #endregion
    }
}
