/*
 * Carries one permit inspection's request, schedule, assignment, result and audit fields, each
 * paired with an IsNull flag that tests the sentinel set in the constructor. Numbers use their
 * type's MinValue, dates use DateTime.MinValue and strings use null, and the string flags also
 * treat "" as unset. Reason records can be attached through two members: a plain List that the
 * constructor creates empty, and an InsPermitInsReasonList wrapper that the constructor leaves
 * null. A few members fall outside the sentinel scheme, such as the calendar flag and the
 * representative fields.
 */
using System;
using System.Collections.Generic;
namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsPermitInspection
    {
        private Int64 _PermitInspectionID;
        private Int64 _PermitID;
        private Int32 _JurisID;
        private Int16 _SeqNo;
        private Int16 _IsNew;
        private Int16 _IsFinal;
        private DateTime _ReqForDttm;
        private DateTime _ReqOnDttm;
        private String _ReqName;
        private DateTime _ScheduledDttm;
        private Int64 _AssignedPFID;
        private Int64 _PerformedPFID;
        private DateTime _StartDttm;
        private DateTime _EndDttm;
        /// <summary>
        /// Stored as a String rather than a DateTime, so its unset test is null-or-empty instead of
        /// DateTime.MinValue, and this class does no parsing of it.
        /// </summary>
        private String _ReInsDttm;
        private Int16 _IsPass;
        private String _Notes;
        private DateTime _CreatedDttm;
        private Int64 _ModifiedPFID;
        private Int64 _CreatedPFID;
        private DateTime _ModifiedDttm;
        private String _Custom1;
        private String _InsName;
        private String _Reason;
        private String _InsZone;
        private Int16 _IsDeviceDB;
        private String _InspectorName;

        /// <summary>
        /// RepresSignature and RepresName are public fields with no IsNull companions, and both
        /// start null.
        /// </summary>
        public String RepresSignature;
        public String RepresName;
        /// <summary>
        /// Created empty by the constructor, so items can be added to it straight away.
        /// </summary>
        public List<InsPermitInsReason> objInspermitInsreasonList;
        /// <summary>
        /// Not created by the constructor, so it stays null until a caller assigns one. It is
        /// separate from objInspermitInsreasonList, and this class does not keep the two in step.
        /// </summary>
        public InsPermitInsReasonList ListInsPermitInsReason;

        /// <summary>
        /// Sets every sentinel-backed field so that each IsNull flag reports true on a new object.
        /// _SchduleDttmTo is declared further down but is still set here, because field order does
        /// not affect assignments in a constructor. _IsCalendar is not assigned, so it starts at 0.
        /// </summary>
        public InsPermitInspection()
        {
            _PermitInspectionID = Int64.MinValue;
            _PermitID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _SeqNo = Int16.MinValue;
            _IsNew = Int16.MinValue;
            _IsFinal = Int16.MinValue;
            _ReqForDttm = DateTime.MinValue;
            _ReqOnDttm = DateTime.MinValue;
            _ReqName = null;
            _ScheduledDttm = DateTime.MinValue;
            _AssignedPFID = Int64.MinValue;
            _PerformedPFID = Int64.MinValue;
            _StartDttm = DateTime.MinValue;
            _ReInsDttm = null;
            _EndDttm = DateTime.MinValue;
            _IsPass = Int16.MinValue;
            _Notes = null;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _CreatedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _Custom1 = null;
            _InsName = null;
            _Reason = null;
            _InsZone = null;
            _InspectorName = null;
            _IsDeviceDB = Int16.MinValue;
            objInspermitInsreasonList = new List<InsPermitInsReason>();
            _SchduleDttmTo = DateTime.MinValue;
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

        public Int64 PermitID
        {
            get { return _PermitID; }
            set { _PermitID = value; }
        }
        /// <summary>
        /// The constructor never assigns this field, so a new object has IsCalendar 0 and
        /// IsCalendarIsNull false, unlike the other flags. It reads as unset only after a caller
        /// stores Int16.MinValue.
        /// </summary>
        private Int16 _IsCalendar;
        public Int16 IsCalendar
        {
            get { return _IsCalendar; }
            set { _IsCalendar = value; }
        }

        public bool IsCalendarIsNull
        {
            get { return _IsCalendar == Int16.MinValue; }
        }
        /// <summary>
        /// Starts at DateTime.MinValue from the constructor. This class enforces no ordering
        /// between it and ScheduledDttm.
        /// </summary>
        private DateTime _SchduleDttmTo;
        public DateTime SchduleDttmTo
        {
            get { return _SchduleDttmTo; }
            set { _SchduleDttmTo = value; }
        }

        public bool SchduleDttmToIsNull
        {
            get { return this._SchduleDttmTo == DateTime.MinValue; }
        }

        public bool PermitIDIsNull
        {
            get { return this._PermitID == Int64.MinValue; }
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

        public Int16 SeqNo
        {
            get { return _SeqNo; }
            set { _SeqNo = value; }
        }

        public bool SeqNoIsNull
        {
            // Only Int16.MinValue (-32768) means unset, so a sequence number of 0 counts as set.
            get { return _SeqNo == Int16.MinValue; }
        }

        public Int16 IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        public bool IsNewIsNull
        {
            // IsNew, IsFinal and IsPass are Int16 rather than bool, so each can hold the unset
            // sentinel as well as any stored value. Code that reads them as yes/no should check
            // the matching IsNull flag first.
            get { return this._IsNew == Int16.MinValue; }
        }

        public Int16 IsFinal
        {
            get { return _IsFinal; }
            set { _IsFinal = value; }
        }

        public bool IsFinalIsNull
        {
            get { return this._IsFinal == Int16.MinValue; }
        }

        public DateTime ReqForDttm
        {
            get { return _ReqForDttm; }
            set { _ReqForDttm = value; }
        }

        public bool ReqForDttmIsNull
        {
            get { return this._ReqForDttm == DateTime.MinValue; }
        }

        public DateTime ReqOnDttm
        {
            get { return _ReqOnDttm; }
            set { _ReqOnDttm = value; }
        }

        public bool ReqOnDttmIsNull
        {
            get { return this._ReqOnDttm == DateTime.MinValue; }
        }

        public String ReqName
        {
            get { return _ReqName; }
            set { _ReqName = value; }
        }

        public bool ReqNameIsNull
        {
            // Null and "" both count as unset. For "" the length is 0, so !(0 > 0) is true, while
            // " " has length 1 and counts as set.
            get { return this._ReqName == null || (this._ReqName == null || !(this._ReqName.Length > 0)); }
        }

        public DateTime ScheduledDttm
        {
            get { return _ScheduledDttm; }
            set { _ScheduledDttm = value; }
        }

        public bool ScheduledDttmIsNull
        {
            get { return this._ScheduledDttm == DateTime.MinValue; }
        }

        public Int64 AssignedPFID
        {
            get { return _AssignedPFID; }
            set { _AssignedPFID = value; }
        }

        public bool AssignedPFIDIsNull
        {
            // AssignedPFID and PerformedPFID are stored independently, so either can be set while
            // the other remains Int64.MinValue.
            get { return this._AssignedPFID == Int64.MinValue; }
        }

        public Int64 PerformedPFID
        {
            get { return _PerformedPFID; }
            set { _PerformedPFID = value; }
        }

        public bool PerformedPFIDIsNull
        {
            get { return this._PerformedPFID == Int64.MinValue; }
        }

        public DateTime StartDttm
        {
            get { return _StartDttm; }
            set { _StartDttm = value; }
        }

        public bool StartDttmIsNull
        {
            // Each date is tested alone against DateTime.MinValue, and this class does not check
            // that StartDttm comes before EndDttm.
            get { return this._StartDttm == DateTime.MinValue; }
        }

        public DateTime EndDttm
        {
            get { return _EndDttm; }
            set { _EndDttm = value; }
        }

        public bool EndDttmIsNull
        {
            get { return this._EndDttm == DateTime.MinValue; }
        }

        public String ReInsDttm
        {
            get { return _ReInsDttm; }
            set { _ReInsDttm = value; }
        }

        public bool ReInsDttmIsNull
        {
            // A string such as "0" or " " counts as set, because only null or zero length reports
            // true.
            get { return this._ReInsDttm == null || (this._ReInsDttm == null || !(this._ReInsDttm.Length > 0)); }
        }

        public Int16 IsPass
        {
            get { return _IsPass; }
            set { _IsPass = value; }
        }

        public bool IsPassIsNull
        {
            get { return this._IsPass == Int16.MinValue; }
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

        public Int64 CreatedPFID
        {
            get { return _CreatedPFID; }
            set { _CreatedPFID = value; }
        }

        public bool CreatedPFIDIsNull
        {
            get { return this._CreatedPFID == Int64.MinValue; }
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

        public String InsName
        {
            get { return _InsName; }
            set { _InsName = value; }
        }

        public bool InsNameIsNull
        {
            get { return this._InsName == null || (this._InsName == null || !(this._InsName.Length > 0)); }
        }

        public String Reason
        {
            get { return _Reason; }
            set { _Reason = value; }
        }

        public bool ReasonIsNull
        {
            get { return this._Reason == null || (this._Reason == null || !(this._Reason.Length > 0)); }
        }

        public String InsZone
        {
            get { return _InsZone; }
            set { _InsZone = value; }
        }

        public bool InsZoneIsNull
        {
            get { return this._InsZone == null || (this._InsZone == null || !(this._InsZone.Length > 0)); }
        }

        public Int16 IsDeviceDB
        {
            get { return _IsDeviceDB; }
            set { _IsDeviceDB = value; }
        }

        public bool IsDeviceDBIsNull
        {
            get { return this._IsDeviceDB == Int16.MinValue; }
        }

        /// <summary>
        /// Has no IsNull companion, so callers must test it for null or empty themselves.
        /// </summary>
        public String InspectorName
        {
            get { return _InspectorName; }
            set { _InspectorName = value; }
        }
    }
}
