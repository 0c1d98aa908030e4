/*
 * Holds one inspection setting for an item code, tied to it by ItemCodeID value. It carries a
 * PermitInsType string, InsDueDays and ReInspectDays counts, and audit fields. Every field starts
 * at its unset marker (MinValue, or null for strings), and each has an IsNull property that
 * compares against it. The day counts are plain Int16 values; nothing here turns them into dates.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class CRItemInspection
    {
        private Int64 _ItemInsID;
        private Int32 _JurisID;
        private Int64 _ItemCodeID;
        private String _PermitInsType;
        private Int16 _InsDueDays;
        private Int64 _CreatedPFID;
        private DateTime _CreatedDttm;
        private Int64 _ModifiedPFID;
        private DateTime _ModifiedDttm;
        private String _Custom1;
        private Int16 _ReInspectDays;

        /// <summary>
        /// Puts all 11 fields into their unset state so each IsNull property starts true.
        /// </summary>
        public CRItemInspection()
        {
            _ItemInsID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _ItemCodeID = Int64.MinValue;
            _PermitInsType = null;
            _InsDueDays = Int16.MinValue;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _Custom1 = null;
            _ReInspectDays = Int16.MinValue;
        }
        public Int64 ItemInsID
        {
            get
            {
                return _ItemInsID;
            }
            set
            {
                _ItemInsID = value;
            }
        }
        public Boolean ItemInsIDIsNull
        {
            get
            {
                return (_ItemInsID == Int64.MinValue);
            }
        }

        public Int32 JurisID
        {
            get
            {
                return _JurisID;
            }
            set
            {
                _JurisID = value;
            }
        }
        public Boolean JurisIDIsNull
        {
            get
            {
                return (_JurisID == Int32.MinValue);
            }
        }

        public Int64 ItemCodeID
        {
            get
            {
                return _ItemCodeID;
            }
            set
            {
                _ItemCodeID = value;
            }
        }
        public Boolean ItemCodeIDIsNull
        {
            get
            {
                // The link to an item code exists only as this number. No lookup or check against
                // a CRItemCode happens here.
                return (_ItemCodeID == Int64.MinValue);
            }
        }

        public String PermitInsType
        {
            get
            {
                return _PermitInsType;
            }
            set
            {
                _PermitInsType = value;
            }
        }
        public Boolean PermitInsTypeIsNull
        {
            get
            {
                // Null and "" both count as unset. Any other text, including spaces, reads as set,
                // and no allowed list of types is checked.
                return ((_PermitInsType == null) || ((_PermitInsType != null) && (_PermitInsType.Length <= 0)));
            }
        }

        /// <summary>
        /// An Int16 covers -32768..32767. Only -32768 means unset, so a count of 0 or a negative
        /// count reads as set.
        /// </summary>
        public Int16 InsDueDays
        {
            get
            {
                return _InsDueDays;
            }
            set
            {
                _InsDueDays = value;
            }
        }
        public Boolean InsDueDaysIsNull
        {
            get
            {
                return (_InsDueDays == Int16.MinValue);
            }
        }

        public Int64 CreatedPFID
        {
            get
            {
                return _CreatedPFID;
            }
            set
            {
                _CreatedPFID = value;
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
            get
            {
                return _CreatedDttm;
            }
            set
            {
                _CreatedDttm = value;
            }
        }
        public Boolean CreatedDttmIsNull
        {
            get
            {
                // Only DateTime.MinValue reads as unset, whatever its Kind, since equality
                // compares ticks.
                return (_CreatedDttm == DateTime.MinValue);
            }
        }

        public Int64 ModifiedPFID
        {
            get
            {
                return _ModifiedPFID;
            }
            set
            {
                _ModifiedPFID = value;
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
            get
            {
                return _ModifiedDttm;
            }
            set
            {
                _ModifiedDttm = value;
            }
        }
        public Boolean ModifiedDttmIsNull
        {
            get
            {
                return (_ModifiedDttm == DateTime.MinValue);
            }
        }

        public String Custom1
        {
            get
            {
                return _Custom1;
            }
            set
            {
                _Custom1 = value;
            }
        }
        public Boolean Custom1IsNull
        {
            get
            {
                return ((_Custom1 == null) || ((_Custom1 != null) && (_Custom1.Length <= 0)));
            }
        }

        /// <summary>
        /// ReInspectDays is independent of InsDueDays; no relation between the two is checked.
        /// </summary>
        public Int16 ReInspectDays
        {
            get { return _ReInspectDays; }
            set { _ReInspectDays = value; }
        }

        public Boolean ReInspectDaysIsNull
        {
            get
            {
                // Depends on the constructor assigning Int16.MinValue. Without that assignment the
                // field would start at 0 and read as set.
                return (_ReInspectDays == Int16.MinValue);
            }
        }
    }
}
