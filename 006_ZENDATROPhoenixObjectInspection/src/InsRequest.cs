/*
 * Describes a request through private fields whose sentinel defaults back properties with IsNull
 * flags. Beside them, public fields carry notes, names, an address and a date range without that
 * scheme. The constructor sets only the private fields, so the public strings start null and the
 * public dates start at default(DateTime).
 */
using System;
namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsRequest
    {
        private Int64 _RequestID;

        private Int64 _RegID;

        private Int32 _JurisID;

        private Int64 _ReqNo;

        private Int64 _ReqNameID;

        private DateTime _ReqDttm;

        private String _ReqType;

        private Int64 _InsPFID;

        private DateTime _InsDttm;

        private Int64 _AssignPFID;

        private DateTime _InsDueDttm;

        private Int64 _CreatedPFID;

        private DateTime _CreatedDttm;

        private Int64 _ModifiedPFID;

        private DateTime _ModifiedDttm;

        private String _Custom1;

        private String _Custom2;

        /// <summary>
        /// The public fields from here down to MName are not assigned by the constructor, so each
        /// string starts null and has no IsNull helper.
        /// </summary>
        public String Notes;

        public String NameType;

        public String LastName;

        public String FirstName;

        /// <summary>
        /// DateRange is a String kept beside StartDate and EndDate, and this class neither derives
        /// one from the others nor keeps them consistent.
        /// </summary>
        public String DateRange;

        /// <summary>
        /// An unassigned StartDate or EndDate equals default(DateTime), which is DateTime.MinValue,
        /// so it matches the sentinel the private date fields use for unset.
        /// </summary>
        public DateTime StartDate;

        public DateTime EndDate;

        public String Addr;

        /// <summary>
        /// FName, LName and MName are separate from FirstName and LastName, and this class does not
        /// copy values between the two sets.
        /// </summary>
        public String FName;

        public String LName ;

        public String MName;

        /// <summary>
        /// RegNo is a String here but an Int64 in InsReport and InsResultPacket, so its unset test
        /// is null-or-empty rather than a MinValue comparison.
        /// </summary>
        private String _RegNo;

        private Int16 _IsDeviceDB;

        /// <summary>
        /// Sets each private field to its sentinel so that every IsNull property reports true on a
        /// new object, while the public fields keep the language defaults.
        /// </summary>
        public InsRequest()
        {
            _RequestID = Int64.MinValue;
            _RegID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _ReqNo = Int64.MinValue;
            _ReqNameID = Int64.MinValue;
            _ReqDttm = DateTime.MinValue;
            _ReqType = null;
            _InsPFID = Int64.MinValue;
            _InsDttm = DateTime.MinValue;
            _AssignPFID = Int64.MinValue;
            _InsDueDttm = DateTime.MinValue;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _Custom1 = null;
            _Custom2 = null;
            _RegNo = null;
            _IsDeviceDB = Int16.MinValue;
        }

        public Int16 IsDeviceDB
        {
            get { return _IsDeviceDB; }
            set { _IsDeviceDB = value; }
        }

        public bool IsDeviceDBIsNull
        {
            // Only Int16.MinValue means unset, so 0 is a stored value.
            get { return this._IsDeviceDB == Int16.MinValue; }
        }


        public Int64 RequestID
        {
            get { return _RequestID; }
            set { _RequestID = value; }
        }

        public bool RequestIDIsNull
        {
            get { return this._RequestID == Int64.MinValue; }
        }

        public Int64 RegID
        {
            get { return _RegID; }
            set { _RegID = value; }
        }

        public bool RegIDIsNull
        {
            get { return this._RegID == Int64.MinValue; }
        }

        public Int32 JurisID
        {
            get { return _JurisID; }
            set { _JurisID = value; }
        }

        public bool JurisIDIsNull
        {
            get { return this._JurisID == Int32.MinValue; }
        }

        public Int64 ReqNo
        {
            get { return _ReqNo; }
            set { _ReqNo = value; }
        }

        public bool ReqNoIsNull
        {
            get { return this._ReqNo == Int64.MinValue; }
        }

        public Int64 ReqNameID
        {
            get { return _ReqNameID; }
            set { _ReqNameID = value; }
        }

        public bool ReqNameIDIsNull
        {
            get { return this._ReqNameID == Int64.MinValue; }
        }

        public DateTime ReqDttm
        {
            get { return _ReqDttm; }
            set { _ReqDttm = value; }
        }

        public bool ReqDttmIsNull
        {
            get { return this._ReqDttm == DateTime.MinValue; }
        }

        public String ReqType
        {
            get { return _ReqType; }
            set { _ReqType = value; }
        }

        public bool ReqTypeIsNull
        {
            // For "" the length is 0 and the result is true, while any non-empty type string
            // reports false.
            get { return this._ReqType == null || (this._ReqType == null || !(this._ReqType.Length > 0)); }
        }

        public Int64 InsPFID
        {
            get { return _InsPFID; }
            set { _InsPFID = value; }
        }

        public bool InsPFIDIsNull
        {
            get { return this._InsPFID == Int64.MinValue; }
        }

        public DateTime InsDttm
        {
            get { return _InsDttm; }
            set { _InsDttm = value; }
        }

        public bool InsDttmIsNull
        {
            get { return this._InsDttm == DateTime.MinValue; }
        }

        public Int64 AssignPFID
        {
            get { return _AssignPFID; }
            set { _AssignPFID = value; }
        }

        public bool AssignPFIDIsNull
        {
            // InsPFID and AssignPFID are kept separately, so either can be set while the other
            // stays at Int64.MinValue.
            get { return this._AssignPFID == Int64.MinValue; }
        }

        public DateTime InsDueDttm
        {
            get { return _InsDueDttm; }
            set { _InsDueDttm = value; }
        }

        public bool InsDueDttmIsNull
        {
            get { return this._InsDueDttm == DateTime.MinValue; }
        }

        public Int64 CreatedPFID
        {
            get { return _CreatedPFID; }
            set { _CreatedPFID = value; }
        }

        public bool CreatedPFIDIsNull
        {
            get { return this._CreatedPFID == Int64.MinValue; }
        }

        public DateTime CreatedDttm
        {
            get { return _CreatedDttm; }
            set { _CreatedDttm = value; }
        }

        public bool CreatedDttmIsNull
        {
            get { return this._CreatedDttm == DateTime.MinValue; }
        }

        public Int64 ModifiedPFID
        {
            get { return _ModifiedPFID; }
            set { _ModifiedPFID = value; }
        }

        public bool ModifiedPFIDIsNull
        {
            get { return this._ModifiedPFID == Int64.MinValue; }
        }

        public DateTime ModifiedDttm
        {
            get { return _ModifiedDttm; }
            set { _ModifiedDttm = value; }
        }

        public bool ModifiedDttmIsNull
        {
            get { return this._ModifiedDttm == DateTime.MinValue; }
        }

        public String Custom1
        {
            get { return _Custom1; }
            set { _Custom1 = value; }
        }

        public bool Custom1IsNull
        {
            get { return this._Custom1 == null || (this._Custom1 == null || !(this._Custom1.Length > 0)); }
        }

        public String Custom2
        {
            get { return _Custom2; }
            set { _Custom2 = value; }
        }

        public bool Custom2IsNull
        {
            get { return this._Custom2 == null || (this._Custom2 == null || !(this._Custom2.Length > 0)); }
        }

        public String RegNo
        {
            get { return _RegNo; }
            set { _RegNo = value; }
        }

        public bool RegNoIsNull
        {
            // A RegNo of "0" counts as set, because only null or an empty string reports true.
            get { return this._RegNo == null || (this._RegNo == null || !(this._RegNo.Length > 0)); }
        }

    }
}
