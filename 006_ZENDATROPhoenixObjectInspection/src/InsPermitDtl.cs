/*
 * Carries per-permit detail values as plain storage with no behaviour beyond get and set: amounts,
 * inspection and approval flags with their PFID and Dttm companions, audit fields, and a binary
 * report payload. The constructor puts every member into an unset state, using MinValue for
 * numbers, dates and short flags and null for strings and the byte array. Each property has an
 * IsNull companion that checks for that same state. Nothing here validates the values or relates
 * them to each other.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// Object for table: InsPermitDtl
	/// </summary>
	public class InsPermitDtl
	{
		#region Public Variables
		/// <summary>
		/// Public and also exposed through AppRptData, so both routes share one array reference.
		/// Neither path copies the array, so changes to its contents are visible to every holder of
		/// that reference.
		/// </summary>
		public byte[]			_AppRptData;
		#endregion

		#region DB Buffer
		/// <summary>
		/// Backing fields for the properties below. Each gets the marker that its IsNull property
		/// tests, and the constructor and the check must stay in step.
		/// </summary>
		private long			_PermitDtlID;
		private long			_PermitID;
		private int				_JurisID;
		private long			_PermitNo;
		private decimal			_PermitAmt;
		private decimal			_RecAmt;
		private short			_IsGroupUpt;
		private short			_IsInspected;
		private long			_InsPFID;
		private DateTime		_InsDttm;
		private short			_IsAppReq;
		private short			_IsApproved;
		private long			_AppPFID;
		private DateTime		_AppDttm;
		private long			_CreatedPFID;
		private DateTime		_CreatedDttm;
		private long			_ModifiedPFID;
		private DateTime		_ModifiedDttm;
		private string			_Custom1;
		private string			_Custom2;
		private DateTime		_EffectDttm;
		private DateTime		_ExpireDttm;
		private short			_IsPrintNotes;
		private DateTime		_InsCompletedDttm;
		private short			_IsDeviceDB;
        /// <summary>
        /// Public as well as wrapped by PermitStatus, so writes through either path are seen by
        /// PermitStatusIsNull.
        /// </summary>
        public string           _PermitStatus;
		#endregion

		#region Constructor
		/// <summary>
		/// Sets every field explicitly to its unset marker. The CLR default of 0 would read as a
		/// real value and make the numeric IsNull properties return false.
		/// </summary>
		public InsPermitDtl()
		{
			_PermitDtlID		= Int64.MinValue;
			_PermitID			= Int64.MinValue;
			_JurisID			= Int32.MinValue;
			_PermitNo			= Int64.MinValue;
			// Decimal.MinValue marks an unset amount. An actual amount of 0 counts as set, while
			// Decimal.MinValue itself can never be stored as a real amount.
			_PermitAmt			= Decimal.MinValue;
			_RecAmt				= Decimal.MinValue;
			_IsGroupUpt			= Int16.MinValue;
			_IsInspected		= Int16.MinValue;
			_InsPFID			= Int64.MinValue;
			_InsDttm			= DateTime.MinValue;
			_IsAppReq			= Int16.MinValue;
			_IsApproved			= Int16.MinValue;
			_AppPFID			= Int64.MinValue;
			_AppDttm			= DateTime.MinValue;
			_CreatedPFID		= Int64.MinValue;
			_CreatedDttm		= DateTime.MinValue;
			_ModifiedPFID		= Int64.MinValue;
			_ModifiedDttm		= DateTime.MinValue;
			_Custom1			= null;
			_Custom2			= null;
			_AppRptData			= null;
			_EffectDttm			= DateTime.MinValue;
			_ExpireDttm			= DateTime.MinValue;
			_IsPrintNotes		= Int16.MinValue;
			_InsCompletedDttm	= DateTime.MinValue;
			_IsDeviceDB			= Int16.MinValue;
            _PermitStatus       = null;
			
		}
		#endregion

		#region Properties
		/// <summary>
		/// Short flags use Int16.MinValue as unset. The setter accepts any value, so assigning
		/// Int16.MinValue returns the flag to the unset state.
		/// </summary>
		public short IsDeviceDB
		{
			get { return _IsDeviceDB; }
			set	{ _IsDeviceDB = value; }
		}
		public bool IsDeviceDBIsNull
		{
			get { return _IsDeviceDB == Int16.MinValue; }
		}
		public long PermitDtlID
		{
			get { return _PermitDtlID; }
			set	{ _PermitDtlID = value; }
		}
		public bool PermitDtlIDIsNull
		{
			get { return _PermitDtlID == Int64.MinValue; }
		}
		public long PermitID
		{
			get { return _PermitID; }
			set	{ _PermitID = value; }
		}
		public bool PermitIDIsNull
		{
			get { return _PermitID == Int64.MinValue; }
		}
		/// <summary>
		/// As an int, its marker and check use Int32.MinValue, not Int64.MinValue.
		/// </summary>
		public int JurisID
		{
			get { return _JurisID; }
			set	{ _JurisID = value; }
		}
		public bool JurisIDIsNull
		{
			get { return _JurisID == Int32.MinValue; }
		}
		public long PermitNo
		{
			get { return _PermitNo; }
			set	{ _PermitNo = value; }
		}
		public bool PermitNoIsNull
		{
			get { return _PermitNo == Int64.MinValue; }
		}
		public decimal PermitAmt
		{
			get { return _PermitAmt; }
			set	{ _PermitAmt = value; }
		}
		public bool PermitAmtIsNull
		{
			get { return _PermitAmt == Decimal.MinValue; }
		}
		public decimal RecAmt
		{
			get { return _RecAmt; }
			set	{ _RecAmt = value; }
		}
		public bool RecAmtIsNull
		{
			get { return _RecAmt == Decimal.MinValue; }
		}
		public short IsGroupUpt
		{
			get { return _IsGroupUpt; }
			set	{ _IsGroupUpt = value; }
		}
		public bool IsGroupUptIsNull
		{
			get { return _IsGroupUpt == Int16.MinValue; }
		}
		public short IsInspected
		{
			get { return _IsInspected; }
			set	{ _IsInspected = value; }
		}
		public bool IsInspectedIsNull
		{
			get { return _IsInspected == Int16.MinValue; }
		}
		public long InsPFID
		{
			get { return _InsPFID; }
			set	{ _InsPFID = value; }
		}
		public bool InsPFIDIsNull
		{
			get { return _InsPFID == Int64.MinValue; }
		}
		public DateTime InsDttm
		{
			get { return _InsDttm; }
			set	{ _InsDttm = value; }
		}
		public bool InsDttmIsNull
		{
			get { return _InsDttm == DateTime.MinValue; }
		}
		public short IsAppReq
		{
			get { return _IsAppReq; }
			set	{ _IsAppReq = value; }
		}
		public bool IsAppReqIsNull
		{
			get { return _IsAppReq == Int16.MinValue; }
		}
		public short IsApproved
		{
			get { return _IsApproved; }
			set	{ _IsApproved = value; }
		}
		public bool IsApprovedIsNull
		{
			get { return _IsApproved == Int16.MinValue; }
		}
		public long AppPFID
		{
			get { return _AppPFID; }
			set	{ _AppPFID = value; }
		}
		public bool AppPFIDIsNull
		{
			get { return _AppPFID == Int64.MinValue; }
		}
		public DateTime AppDttm
		{
			get { return _AppDttm; }
			set	{ _AppDttm = value; }
		}
		public bool AppDttmIsNull
		{
			get { return _AppDttm == DateTime.MinValue; }
		}
		public long CreatedPFID
		{
			get { return _CreatedPFID; }
			set	{ _CreatedPFID = value; }
		}
		public bool CreatedPFIDIsNull
		{
			get { return _CreatedPFID == Int64.MinValue; }
		}
		public DateTime CreatedDttm
		{
			get { return _CreatedDttm; }
			set	{ _CreatedDttm = value; }
		}
		public bool CreatedDttmIsNull
		{
			get { return _CreatedDttm == DateTime.MinValue; }
		}
		public long ModifiedPFID
		{
			get { return _ModifiedPFID; }
			set	{ _ModifiedPFID = value; }
		}
		public bool ModifiedPFIDIsNull
		{
			get { return _ModifiedPFID == Int64.MinValue; }
		}
		public DateTime ModifiedDttm
		{
			get { return _ModifiedDttm; }
			set	{ _ModifiedDttm = value; }
		}
		public bool ModifiedDttmIsNull
		{
			get { return _ModifiedDttm == DateTime.MinValue; }
		}
		public string Custom1
		{
			get { return _Custom1; }
			set	{ _Custom1 = value; }
		}
		/// <summary>
		/// Null and empty both count as unset: "" yields (true &amp;&amp; false) == false, which is
		/// true.
		/// </summary>
		public bool Custom1IsNull
		{
			get { return (_Custom1 == null || (_Custom1 != null && (_Custom1.Length > 0)) == false); }
		}
		public string Custom2
		{
			get { return _Custom2; }
			set	{ _Custom2 = value; }
		}
		public bool Custom2IsNull
		{
			get { return (_Custom2 == null || (_Custom2 != null && (_Custom2.Length > 0)) == false); }
		}
		public byte[] AppRptData
		{
			get { return _AppRptData; }
			set	{ _AppRptData = value; }
		}
		/// <summary>
		/// Unlike the string checks, only null counts as unset here; an empty byte array of length
		/// 0 reports as present.
		/// </summary>
		public bool AppRptDataIsNull
		{
			get { return _AppRptData == null; }
		}
		public DateTime EffectDttm
		{
			get { return _EffectDttm; }
			set	{ _EffectDttm = value; }
		}
		public bool EffectDttmIsNull
		{
			get { return _EffectDttm == DateTime.MinValue; }
		}
		public DateTime ExpireDttm
		{
			get { return _ExpireDttm; }
			set	{ _ExpireDttm = value; }
		}
		public bool ExpireDttmIsNull
		{
			get { return _ExpireDttm == DateTime.MinValue; }
		}
		public short IsPrintNotes
		{
			get { return _IsPrintNotes; }
			set	{ _IsPrintNotes = value; }
		}
		public bool IsPrintNotesIsNull
		{
			get { return _IsPrintNotes == Int16.MinValue; }
		}
		public DateTime InsCompletedDttm
		{
			get { return _InsCompletedDttm; }
			set	{ _InsCompletedDttm = value; }
		}
		/// <summary>
		/// DateTime equality compares ticks only, so a DateTime.MinValue of any Kind reads as
		/// unset.
		/// </summary>
		public bool InsCompletedDttmIsNull
		{
			get { return _InsCompletedDttm == DateTime.MinValue; }
		}
        public string PermitStatus
        {
            get { return _PermitStatus; }
            set { _PermitStatus = value; }
        }
        /// <summary>
        /// Same null-or-empty rule as Custom1IsNull; a status made only of whitespace counts as
        /// present.
        /// </summary>
        public bool PermitStatusIsNull
        {
            get { return (_PermitStatus == null || (_PermitStatus != null && (_PermitStatus.Length > 0)) == false); }
        }
        #endregion
	}
}
