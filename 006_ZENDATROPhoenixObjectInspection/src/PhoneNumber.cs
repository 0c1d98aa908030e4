/*
 * Holds one phone number record as typed fields, using the same convention as the other record
 * classes here. MinValue marks an unset number or date, null marks an unset string, and each
 * IsNull check tests that marker, also treating an empty string as unset. The constructor writes
 * all markers, and setters store values unchanged without validation.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class PhoneNumber
    {
        #region Properties and Indexer

        private Int64 _PhoneID;
        private Int32 _JurisID;
        /// <summary>
        /// AssocType, AssocID and AssocSeq are stored and checked separately, and nothing here
        /// requires them to be set together.
        /// </summary>
        private string _AssocType;
        private Int64 _AssocID;
        /// <summary>
        /// Int16 fields here use -32768 (Int16.MinValue) as unset, which leaves -32767 to 32767 as
        /// storable values.
        /// </summary>
        private Int16 _AssocSeq;
        private string _PhoneType;
        /// <summary>
        /// The number is kept as a string exactly as set, with no formatting, digit check or
        /// trimming, so " " passes PhoneNbrIsNull as set.
        /// </summary>
        private string _PhoneNbr;
        private Int64 _CreatedPFID;
        private DateTime _CreatedDttm;
        private string _Extension;
        /// <summary>
        /// ProductID is an Int32 with Int32.MinValue as unset, unlike the Int64 ID fields, which
        /// use Int64.MinValue.
        /// </summary>
        private Int32 _ProductID;
        private Int16 _OrderNo;
        private string _Carrier;
        private Int16 _IsRcvTxt;
        private string _Notes;
        private Int16 _IsActive;
        private DateTime _InActiveDttm;
        private Int64 _ModifiedPFID;
        private DateTime _ModifiedDttm;
        private Int16 _IsDeviceDB;
        private string _PhoneTypeDesc;
        #endregion

        /// <summary>
        /// Setting every value field to MinValue makes each IsNull check true on a new object;
        /// otherwise a default 0 would read as a real ID or flag.
        /// </summary>
        public PhoneNumber()
        {
            _PhoneID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _AssocType = null;
            _AssocID = Int64.MinValue;
            _AssocSeq = Int16.MinValue;
            _PhoneType = null;
            _PhoneNbr = null;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _Extension = null;
            _ProductID = Int32.MinValue;
            _OrderNo = Int16.MinValue;
            _Carrier = null;
            _IsRcvTxt = Int16.MinValue;
            _Notes = null;
            _IsActive = Int16.MinValue;
            _InActiveDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _IsDeviceDB = Int16.MinValue;
            _PhoneTypeDesc = null;
        }

        public Int64 PhoneID
        {
            set
            {
                _PhoneID = value;
            }
            get
            {
                return _PhoneID;
            }
        }
        public Boolean PhoneIDIsNull
        {
            get
            {
                return (_PhoneID == Int64.MinValue);
            }
        }

        public Int32 JurisID
        {
            set
            {
                _JurisID = value;
            }
            get
            {
                return _JurisID;
            }
        }
        public Boolean JurisIDIsNull
        {
            get
            {
                return (_JurisID == Int32.MinValue);
            }
        }

        public string AssocType
        {
            set
            {
                _AssocType = value;
            }
            get
            {
                return _AssocType;
            }
        }
        public Boolean AssocTypeIsNull
        {
            get
            {
                // Example: null and "" give true, while any string of length 1 or more gives
                // false.
                return (_AssocType == null || (_AssocType != null && _AssocType.Length <= 0));
            }
        }

        public Int64 AssocID
        {
            set
            {
                _AssocID = value;
            }
            get
            {
                return _AssocID;
            }
        }
        public Boolean AssocIDIsNull
        {
            get
            {
                return (_AssocID == Int64.MinValue);
            }
        }

        public Int16 AssocSeq
        {
            set
            {
                _AssocSeq = value;
            }
            get
            {
                return _AssocSeq;
            }
        }
        public Boolean AssocSeqIsNull
        {
            get
            {
                return (_AssocSeq == Int16.MinValue);
            }
        }

        public string PhoneType
        {
            set
            {
                _PhoneType = value;
            }
            get
            {
                return _PhoneType;
            }
        }
        public Boolean PhoneTypeIsNull
        {
            get
            {
                return (_PhoneType == null || (_PhoneType != null && _PhoneType.Length <= 0));
            }
        }

        public string PhoneNbr
        {
            set
            {
                _PhoneNbr = value;
            }
            get
            {
                return _PhoneNbr;
            }
        }
        public Boolean PhoneNbrIsNull
        {
            get
            {
                return (_PhoneNbr == null || (_PhoneNbr != null && _PhoneNbr.Length <= 0));
            }
        }

        public Int64 CreatedPFID
        {
            set
            {
                _CreatedPFID = value;
            }
            get
            {
                return _CreatedPFID;
            }
        }
        public Boolean CreatedPFIDIsNull
        {
            get
            {
                return (_CreatedPFID == Int64.MinValue);
            }
        }

        public DateTime CreatedDttm
        {
            set
            {
                _CreatedDttm = value;
            }
            get
            {
                return _CreatedDttm;
            }
        }
        public Boolean CreatedDttmIsNull
        {
            get
            {
                return (_CreatedDttm == DateTime.MinValue);
            }
        }

        /// <summary>
        /// Extension is a separate string from PhoneNbr, and nothing in the class combines them.
        /// </summary>
        public string Extension
        {
            set
            {
                _Extension = value;
            }
            get
            {
                return _Extension;
            }
        }
        public Boolean ExtensionIsNull
        {
            get
            {
                return (_Extension == null || (_Extension != null && _Extension.Length <= 0));
            }
        }

        public Int32 ProductID
        {
            set
            {
                _ProductID = value;
            }
            get
            {
                return _ProductID;
            }
        }
        public Boolean ProductIDIsNull
        {
            get
            {
                return (_ProductID == Int32.MinValue);
            }
        }

        public Int16 OrderNo
        {
            set
            {
                _OrderNo = value;
            }
            get
            {
                return _OrderNo;
            }
        }
        public Boolean OrderNoIsNull
        {
            get
            {
                return (_OrderNo == Int16.MinValue);
            }
        }

        public string Carrier
        {
            set
            {
                _Carrier = value;
            }
            get
            {
                return _Carrier;
            }
        }
        public Boolean CarrierIsNull
        {
            get
            {
                return (_Carrier == null || (_Carrier != null && _Carrier.Length <= 0));
            }
        }

        /// <summary>
        /// Any value other than -32768 counts as set, including 0.
        /// </summary>
        public Int16 IsRcvTxt
        {
            set
            {
                _IsRcvTxt = value;
            }
            get
            {
                return _IsRcvTxt;
            }
        }
        public Boolean IsRcvTxtIsNull
        {
            get
            {
                return (_IsRcvTxt == Int16.MinValue);
            }
        }

        public string Notes
        {
            set
            {
                _Notes = value;
            }
            get
            {
                return _Notes;
            }
        }
        public Boolean NotesIsNull
        {
            get
            {
                return (_Notes == null || (_Notes != null && _Notes.Length <= 0));
            }
        }

        /// <summary>
        /// IsActive and InActiveDttm are independent: setting one neither changes nor checks the
        /// other.
        /// </summary>
        public Int16 IsActive
        {
            set
            {
                _IsActive = value;
            }
            get
            {
                return _IsActive;
            }
        }
        public Boolean IsActiveIsNull
        {
            get
            {
                return (_IsActive == Int16.MinValue);
            }
        }

        public DateTime InActiveDttm
        {
            set
            {
                _InActiveDttm = value;
            }
            get
            {
                return _InActiveDttm;
            }
        }
        public Boolean InActiveDttmIsNull
        {
            get
            {
                return (_InActiveDttm == DateTime.MinValue);
            }
        }

        public Int64 ModifiedPFID
        {
            set
            {
                _ModifiedPFID = value;
            }
            get
            {
                return _ModifiedPFID;
            }
        }
        public Boolean ModifiedPFIDIsNull
        {
            get
            {
                return (_ModifiedPFID == Int64.MinValue);
            }
        }

        public DateTime ModifiedDttm
        {
            set
            {
                _ModifiedDttm = value;
            }
            get
            {
                return _ModifiedDttm;
            }
        }
        public Boolean ModifiedDttmIsNull
        {
            get
            {
                return (_ModifiedDttm == DateTime.MinValue);
            }
        }

        /// <summary>
        /// Unlike the description strings in BelriniaActivity, this one has an IsNull check with
        /// the same null-or-empty rule.
        /// </summary>
        public string PhoneTypeDesc
        {
            set
            {
                _PhoneTypeDesc = value;
            }
            get
            {
                return _PhoneTypeDesc;
            }
        }
        public Boolean PhoneTypeDescIsNull
        {
            get
            {
                return (_PhoneTypeDesc == null || (_PhoneTypeDesc != null && _PhoneTypeDesc.Length <= 0));
            }
        }

        public Int16 IsDeviceDB
        {
            set
            {
                _IsDeviceDB = value;
            }
            get
            {
                return _IsDeviceDB;
            }
        }
        /// <summary>
        /// Named IsDeviceDBNull here, while BelriniaActivity names the same check IsDeviceDBIsNull,
        /// so code that handles both classes must use each name. Returns true only when _IsDeviceDB
        /// is Int16.MinValue.
        /// </summary>
        public Boolean IsDeviceDBNull
        {
            get
            {
                return (_IsDeviceDB == Int16.MinValue);
            }
        }
    }
}
