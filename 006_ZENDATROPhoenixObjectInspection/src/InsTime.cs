/*
 * Holds one inspection time entry as mutable state. Each private field sits behind a get/set
 * property with a matching ...IsNull check. The constructor sets every private field to a
 * sentinel: MinValue for numbers and DateTime, and null for strings. The string checks also treat
 * an empty string as unset. Two public members, InspectionNotes and _InsDueDttm, can be reached
 * directly without going through a property.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsTime
    {
		#region Fields
        long _InsTimeID ;
        long _InsDueID ;
        int _JurisID ;
        string _InsStatus;
        long _InsPFID ;
        DateTime _InsBeginDttm ;
        DateTime _InsEndDttm ;
        /// <summary>
        /// _TotalMin is an Int16, so it holds at most 32767. The class stores whatever is assigned
        /// and does not work it out from the begin and end times.
        /// </summary>
        Int16 _TotalMin ;
        long _CreatedPFID ;
        DateTime _CreatedDttm ;
        string _Custom1;
        long _FireStationID ;
        string _InsType;
		long _RegID;
		long _PermitDtlID;
        /// <summary>
        /// InspectionNotes is a public field with no property or IsNull check. It starts as null.
        /// </summary>
        public String InspectionNotes;
        /// <summary>
        /// _InsDueDttm is public, so it can be read or written both directly and through
        /// InsDueDttm. Both routes use the same storage, and DateTime.MinValue still means unset.
        /// </summary>
        public DateTime _InsDueDttm;
        Int16 _IsDeviceDB;

		#endregion
		/// <summary>
		/// Sets every field to its unset sentinel, so each IsNull property returns true on a new
		/// instance.
		/// </summary>
		public InsTime()
		{
            _InsTimeID = Int64.MinValue;
			_InsDueID = Int64.MinValue;
			_JurisID = Int32.MinValue;
			_InsStatus = null;
			_InsPFID = Int64.MinValue;
			_InsBeginDttm = DateTime.MinValue;
			_InsEndDttm = DateTime.MinValue;
			_TotalMin = Int16.MinValue;
			_CreatedPFID = Int64.MinValue;
			_CreatedDttm = DateTime.MinValue;
			_Custom1 = null;
			_FireStationID = Int64.MinValue;
			_InsType = null;
			_RegID = Int64.MinValue;
			_PermitDtlID = Int64.MinValue;
            _InsDueDttm = DateTime.MinValue;
            _IsDeviceDB = Int16.MinValue;

		}

        public Int16 IsDeviceDB
        {
            get { return this._IsDeviceDB; }
            set { this._IsDeviceDB = value; }
        }
        public Boolean IsDeviceDBIsNull
        {
            get { return (this._IsDeviceDB == Int16.MinValue); }
        }

        /// <summary>
        /// IDs use Int64.MinValue as the unset marker, so a fresh InsTimeID reads as
        /// -9223372036854775808 until it is assigned.
        /// </summary>
        public Int64 InsTimeID
        {
            get { return this._InsTimeID; }
            set { this._InsTimeID = value; }
        }
        public Boolean InsTimeIDIsNull
        {
            get { return (this._InsTimeID == Int64.MinValue); }
        }

        public Int64 InsDueID
        {
            get { return this._InsDueID; }
            set { this._InsDueID = value; }
        }
        public Boolean InsDueIDIsNull
        {
            get { return (this._InsDueID == Int64.MinValue); }
        }

        public Int32 JurisID
        {
            get { return this._JurisID; }
            set { this._JurisID = value; }
        }
        public Boolean JurisIDIsNull
        {
            get { return (this._JurisID == Int32.MinValue); }
        }

        /// <summary>
        /// InsStatus is free text; InsStatusIsNull is true for both null and "".
        /// </summary>
        public String InsStatus
        {
            get { return this._InsStatus; }
            set { this._InsStatus = value; }
        }
        public Boolean InsStatusIsNull
        {
            get { return (this._InsStatus == null || this._InsStatus == null || (this._InsStatus.Length == 0)); }
        }

        public Int64 InsPFID
        {
            get { return this._InsPFID; }
            set { this._InsPFID = value; }
        }
        public Boolean InsPFIDIsNull
        {
            get { return (this._InsPFID == Int64.MinValue); }
        }

        /// <summary>
        /// InsBeginDttm and InsEndDttm are set independently. No order between them is enforced,
        /// and neither one updates TotalMin.
        /// </summary>
        public DateTime InsBeginDttm
        {
            get { return this._InsBeginDttm; }
            set { this._InsBeginDttm = value; }
        }
        public Boolean InsBeginDttmIsNull
        {
            get { return (this._InsBeginDttm == DateTime.MinValue); }
        }

        public DateTime InsEndDttm
        {
            get { return this._InsEndDttm; }
            set { this._InsEndDttm = value; }
        }
        public Boolean InsEndDttmIsNull
        {
            get { return (this._InsEndDttm == DateTime.MinValue); }
        }

        /// <summary>
        /// Int16.MinValue (-32768) marks TotalMin as unset. A stored value is not checked against
        /// InsBeginDttm or InsEndDttm.
        /// </summary>
        public Int16 TotalMin
        {
            get { return this._TotalMin; }
            set { this._TotalMin = value; }
        }
        public Boolean TotalMinIsNull
        {
            get { return (this._TotalMin == Int16.MinValue); }
        }

        public Int64 CreatedPFID
        {
            get { return this._CreatedPFID; }
            set { this._CreatedPFID = value; }
        }
        public Boolean CreatedPFIDIsNull
        {
            get { return (this._CreatedPFID == Int64.MinValue); }
        }

        public DateTime CreatedDttm
        {
            get { return this._CreatedDttm; }
            set { this._CreatedDttm = value; }
        }
        public Boolean CreatedDttmIsNull
        {
            get { return (this._CreatedDttm == DateTime.MinValue); }
        }

        public String Custom1
        {
            get { return this._Custom1; }
            set { this._Custom1 = value; }
        }
        public Boolean Custom1IsNull
        {
            get { return (this._Custom1 == null || this._Custom1 == null || (this._Custom1.Length == 0)); }
        }

        public Int64 FireStationID
        {
            get { return this._FireStationID; }
            set { this._FireStationID = value; }
        }
        public Boolean FireStationIDIsNull
        {
            get { return (this._FireStationID == Int64.MinValue); }
        }

        public String InsType
        {
            get { return this._InsType; }
            set { this._InsType = value; }
        }
        public Boolean InsTypeIsNull
        {
            get { return (this._InsType == null || this._InsType == null || (this._InsType.Length == 0)); }
        }

		/// <summary>
		/// RegID and PermitDtlID are declared long, which is the same type as Int64, so they share
		/// the Int64.MinValue sentinel.
		/// </summary>
		public long RegID
        {
            get { return this._RegID; }
            set { this._RegID = value; }
        }
		public Boolean RegIDIsNull
        {
            get { return (this._RegID == Int64.MinValue); }
        }

		public long PermitDtlID
        {
            get { return this._PermitDtlID; }
            set { this._PermitDtlID = value; }
        }
		public Boolean PermitDtlIDIsNull
        {
            get { return (this._PermitDtlID == Int64.MinValue); }
        }

        /// <summary>
        /// Reads and writes the public _InsDueDttm field, so changes made directly to that field
        /// show up here.
        /// </summary>
        public DateTime InsDueDttm
        {
            get { return this._InsDueDttm; }
            set { this._InsDueDttm = value; }
        }

        public Boolean InsDueDttmIsNull
        {
            get { return (this._InsDueDttm == DateTime.MinValue); }
        }
        
    }
}
