/*
 * Holds one event record using the same MinValue/null unset convention as the other records in
 * this namespace. Private fields are exposed through property pairs: a value property and an
 * IsNull property. Ref1, EventType1, objFireEventDtlList, iPageSize and iPageNo are plain public
 * fields outside that convention. Detail rows go in a FireEventDtlList, and each FireEventDtl
 * carries an EventID, but nothing here sets that ID or keeps the two in step.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class FireEvent
    {
        private Int64 _EventID;
        private Int32 _JurisID;
        private DateTime _EventDttm;
        private DateTime _EventToDttm;
        private Int64 _StationID;
        private String _Shift;
        private String _EventType;
        private Int64 _CreatedPFID;
        private DateTime _CreatedDttm;
        private Int64 _ModifiedPFID;
        private DateTime _ModifiedDttm;
        private String _Custom1;

        private Int64 _RefID;
        private String _RefType;
        private String _Summary;
        private Int16 _IsDeviceDB;

        /// <summary>
        /// The constructor never touches these public fields. Both arrays and objFireEventDtlList
        /// start null, so callers must create them before use.
        /// </summary>
        public String[] Ref1;
        public String[] EventType1;
        public FireEventDtlList objFireEventDtlList;
        public int iPageSize;
        /// <summary>
        /// iPageNo starts at 1 while iPageSize starts at 0. Neither has an IsNull property or a
        /// range check.
        /// </summary>
        public int iPageNo=1;

        /// <summary>
        /// Sets each of the 16 private fields to its unset marker so every IsNull property starts
        /// true. The public fields keep their declaration values.
        /// </summary>
        public FireEvent()
        {
            _EventID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _EventDttm = DateTime.MinValue;
            _EventToDttm = DateTime.MinValue;
            _StationID = Int64.MinValue;
            _Shift = null;
            _EventType = null;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _Custom1 = null;
            _RefID = Int64.MinValue;
            _RefType = null;
            _Summary = null;
            _IsDeviceDB = Int16.MinValue;
        }

        /// <summary>
        /// Any Int16 is stored. Only -32768 reads as unset, so 0 is a real value.
        /// </summary>
        public Int16 IsDeviceDB
        {
            get { return _IsDeviceDB; }
            set { _IsDeviceDB = value; }
        }
        public Boolean IsDeviceDBIsNull
        {
            get { return (_IsDeviceDB == Int16.MinValue); }
        }

        public Int64 EventID
        {
            get { return _EventID; }
            set { _EventID = value; }
        }
        public Boolean EventIDIsNull
        {
            get
            {
                return (_EventID == Int64.MinValue);
            }
        }

        public Int32 JurisID
        {
            get { return _JurisID; }
            set { _JurisID = value; }
        }
        public Boolean JurisIDIsNull
        {
            get
            {
                return (_JurisID == Int32.MinValue);
            }
        }

        public DateTime EventDttm
        {
            get { return _EventDttm; }
            set { _EventDttm = value; }
        }
        public Boolean EventDttmIsNull
        {
            get
            {
                return (_EventDttm == DateTime.MinValue);
            }
        }

        /// <summary>
        /// No check ties EventToDttm to EventDttm. An end before the start is stored as given, and
        /// either time can be unset on its own.
        /// </summary>
        public DateTime EventToDttm
        {
            get { return _EventToDttm; }
            set { _EventToDttm = value; }
        }
        public Boolean EventToDttmIsNull
        {
            get
            {
                return (_EventToDttm == DateTime.MinValue);
            }
        }

        public Int64 StationID
        {
            get { return _StationID; }
            set { _StationID = value; }
        }
        public Boolean StationIDIsNull
        {
            get
            {
                return (_StationID == Int64.MinValue);
            }
        }

        public String Shift
        {
            get { return _Shift; }
            set { _Shift = value; }
        }
        public Boolean ShiftIsNull
        {
            get
            {
                // Null and "" count as unset. A value of spaces has length above zero and reads as
                // set.
                return ((_Shift == null) || ((_Shift != null) && (_Shift.Length <= 0)));
            }
        }

        public String EventType
        {
            get { return _EventType; }
            set { _EventType = value; }
        }
        public Boolean EventTypeIsNull
        {
            get
            {
                return ((_EventType == null) || ((_EventType != null) && (_EventType.Length <= 0)));
            }
        }

        public Int64 CreatedPFID
        {
            get { return _CreatedPFID; }
            set { _CreatedPFID = value; }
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
            get { return _CreatedDttm; }
            set { _CreatedDttm = value; }
        }
        public Boolean CreatedDttmIsNull
        {
            get
            {
                return (_CreatedDttm == DateTime.MinValue);
            }
        }

        public Int64 ModifiedPFID
        {
            get { return _ModifiedPFID; }
            set { _ModifiedPFID = value; }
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
            get { return _ModifiedDttm; }
            set { _ModifiedDttm = value; }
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
            get { return _Custom1; }
            set { _Custom1 = value; }
        }
        public Boolean Custom1IsNull
        {
            get
            {
                return ((_Custom1 == null) || ((_Custom1 != null) && (_Custom1.Length <= 0)));
            }
        }

        /// <summary>
        /// RefID and RefType are set and checked separately, so one can read present while the
        /// other reads unset.
        /// </summary>
        public Int64 RefID
        {
            get { return _RefID; }
            set { _RefID = value; }
        }
        public Boolean RefIDIsNull
        {
            get
            {
                return (_RefID == Int64.MinValue);
            }
        }

        public String RefType
        {
            get { return _RefType; }
            set { _RefType = value; }
        }
        public Boolean RefTypeIsNull
        {
            get
            {
                return ((_RefType == null) || ((_RefType != null) && (_RefType.Length <= 0)));
            }
        }

        public String Summary
        {
            get { return _Summary; }
            set { _Summary = value; }
        }
        public Boolean SummaryIsNull
        {
            get
            {
                // Whitespace-only text counts as a set summary, because only null or zero length
                // read as unset.
                return ((_Summary == null) || ((_Summary != null) && (_Summary.Length <= 0)));
            }
        }
    }
}
