/*
 * Holds one reason record tied to a permit inspection, with each field starting at a sentinel that
 * its paired IsNull property tests. Numeric keys use their type's MinValue, dates use
 * DateTime.MinValue and strings use null. Callers set values through the properties and read the
 * IsNull flags to tell unset fields from real ones.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsPermitInsReason
    {
        private Int64 _PermitInsReasonID;
        private Int64 _PermitInspectionID;
        private Int32 _JurisID;
        private String _Reason;
        private String _Notes;
        private Int64 _CreatedPFID;
        private DateTime _CreatedDttm;
        private Int64 _ModifiedPFID;
        private DateTime _ModifiedDttm;
        private String _Custom1;
        private Int16 _IsDeviceDB;

        /// <summary>
        /// Public field outside the sentinel scheme: it has no IsNull companion, the constructor
        /// does not assign it, and it starts null.
        /// </summary>
        public String ReasonDesc;

        /// <summary>
        /// Puts every backing field at its "no value" sentinel, so a newly built object reports
        /// true from each IsNull property. A stored value equal to the sentinel, such as
        /// Int64.MinValue for an ID, cannot be told apart from unset.
        /// </summary>
        public InsPermitInsReason()
        {
            _PermitInsReasonID = Int64.MinValue;
            _PermitInspectionID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _Reason = null;
            _Notes = null;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _Custom1 = null;
            _IsDeviceDB = Int16.MinValue;
        }

        public Int64 PermitInsReasonID
        {
            get { return _PermitInsReasonID; }
            set { _PermitInsReasonID = value; }
        }

        public bool PermitInsReasonIDIsNull
        {
            // True only for the exact sentinel, so 0 or a negative ID such as -1 counts as set.
            get { return this._PermitInsReasonID == Int64.MinValue; }
        }

        public Int64 PermitInspectionID
        {
            get { return _PermitInspectionID; }
            set { _PermitInspectionID = value; }
        }

        public bool PermitInspectionIDIsNull
        {
            get { return this._PermitInspectionID == Int64.MinValue; }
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

        public String Reason
        {
            get { return _Reason; }
            set { _Reason = value; }
        }

        public bool ReasonIsNull
        {
            // Null and the empty string both count as unset. For "" the length is 0, so !(0 > 0)
            // is true, while a single space has length 1 and reports false.
            get { return this._Reason == null || (this._Reason == null || !(this._Reason.Length > 0)); }
        }

        public String Notes
        {
            get { return _Notes; }
            set { _Notes = value; }
        }

        public bool NotesIsNull
        {
            get { return this._Notes == null || (this._Notes == null || !(this._Notes.Length > 0)); }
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
            // DateTime.MinValue is also default(DateTime), so a date copied from an unassigned
            // DateTime reads as unset here.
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

        public Int16 IsDeviceDB
        {
            get { return _IsDeviceDB; }
            set { _IsDeviceDB = value; }
        }

        public bool IsDeviceDBIsNull
        {
            // Only Int16.MinValue (-32768) means unset, so a stored 0 counts as a real value.
            get { return this._IsDeviceDB == Int16.MinValue; }
        }
    }
}
