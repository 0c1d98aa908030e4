/*
 * Holds one due inspection as flat fields behind get/set properties that do no checking. Missing
 * values use a marker for each type instead of nullable types: null for strings, Int64.MinValue
 * for long, Int32.MinValue for int, Int16.MinValue for short and DateTime.MinValue for dates. The
 * constructor starts every field on its marker and the IsNull properties read the marker back as a
 * bool, so writing a marker through a setter empties a field again. objInsPermit is a public field
 * outside that scheme and starts null.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// Table InsDue
	/// </summary>
	public class InsDue
	{
		#region Private Variables
		/// <summary>
		/// Ids are long and count as empty only at Int64.MinValue, so an id of 0 reads as present;
		/// AssignedPFIDIsNull is false for 0 and true for a new object.
		/// </summary>
		private long _AssignedPFID;
		private string _BusinessName;
		private DateTime _CreatedDttm;
		private long _CreatedPFID;
		private string _Custom1;
		private string _Description;
		private string _FireDeptName;
		private string _FireStationDesc;
		private long _FireStationID;
		private string _FireStationIDRef;
		/// <summary>
		/// InsCycle and InsCycleDescription are independent strings; only InsCycle has a check, and
		/// setting one leaves the other as it was.
		/// </summary>
		private string _InsCycle;
		private string _InsCycleDescription;
		private DateTime _InsDueDttm;
		private long _InsDueID;
		private string _InsGroupDesc;
		private long _InsHistoryID;
		private string _InsStatus;
		private string _InsSysType;
		private string _InsType;
		private string _InsZone;
		private string _InsZoneDesc;
		private string _InspctonTypeVal;
		/// <summary>
		/// The short flags start at Int16.MinValue (-32768), not 0, so a fresh row holds neither 0
		/// nor 1. Check the IsNull property, where one exists, before reading a flag as false.
		/// </summary>
		private short _IsAddressFlag;
		/// <summary>
		/// IsCriticalFlag and JurisID are int, so their empty mark is Int32.MinValue (-2147483648)
		/// rather than the short one. IsCriticalFlag has no check of its own here.
		/// </summary>
		private int _IsCriticalFlag;
		private short _IsDeviceDB;
		private short _IsHazmatFlag;
		private short _IsInsCancelled;
		private short _IsInsReq;
		private short _IsInspected;
		private short _IsLatest;
		private short _IsManual;
		private short _IsNoEntry;
		private int _JurisID;
		private DateTime _LastInsDttm;
		private string _Latitude;
		private string _LicenseNo;
		private string _Location;
		private string _Longitude;
		private DateTime _ModifiedDttm;
		private long _ModifiedPFID;
		private short _NotAssignedDueIsLatest;
		private long _PermitInspectionID;
		private DateTime _PermitInspectionReqOnDttm;
		private long _RefID;
		private long _RegID;
		private long _RegNo;
		private string _ReqComplaint;
		private long _RptHistoryID;
		private string _StateRegNo;
		private long _StreetID;
		/// <summary>
		/// The constructor does not assign it, so it stays null until a caller sets it; no IsNull
		/// property covers it.
		/// </summary>
		public InsPermit objInsPermit;
		#endregion

		#region Constructors
		/// <summary>
		/// Every backing field is set here. A field added later but left out would start at the
		/// language default, and a numeric 0 does not match the MinValue that the IsNull checks
		/// test for.
		/// </summary>
		public InsDue()
		{
			_AssignedPFID = Int64.MinValue;
			_BusinessName = null;
			_CreatedDttm = System.DateTime.MinValue;
			_CreatedPFID = Int64.MinValue;
			_Custom1 = null;
			_Description = null;
			_FireDeptName = null;
			_FireStationDesc = null;
			_FireStationID = Int64.MinValue;
			_FireStationIDRef = null;
			_InsCycle = null;
			_InsCycleDescription = null;
			_InsDueDttm = System.DateTime.MinValue;
			_InsDueID = Int64.MinValue;
			_InsGroupDesc = null;
			_InsHistoryID = Int64.MinValue;
			_InsStatus = null;
			_InsSysType = null;
			_InsType = null;
			_InsZone = null;
			_InsZoneDesc = null;
			_InspctonTypeVal = null;
			_IsAddressFlag = System.Int16.MinValue;
			_IsCriticalFlag = Int32.MinValue;
			_IsDeviceDB = System.Int16.MinValue;
			_IsHazmatFlag = System.Int16.MinValue;
			_IsInsCancelled = System.Int16.MinValue;
			_IsInsReq = System.Int16.MinValue;
			_IsInspected = System.Int16.MinValue;
			_IsLatest = System.Int16.MinValue;
			_IsManual = System.Int16.MinValue;
			_IsNoEntry = System.Int16.MinValue;
			_JurisID = Int32.MinValue;
			_LastInsDttm = System.DateTime.MinValue;
			_Latitude = null;
			_LicenseNo = null;
			_Location = null;
			_Longitude = null;
			_ModifiedDttm = System.DateTime.MinValue;
			_ModifiedPFID = Int64.MinValue;
			_NotAssignedDueIsLatest = System.Int16.MinValue;
			_PermitInspectionID = Int64.MinValue;
			_PermitInspectionReqOnDttm = System.DateTime.MinValue;
			_RefID = Int64.MinValue;
			_RegID = Int64.MinValue;
			_RegNo = Int64.MinValue;
			_ReqComplaint = null;
			_RptHistoryID = Int64.MinValue;
			_StateRegNo = null;
			_StreetID = Int64.MinValue;
		}
		#endregion

		#region Public Properties
		public long AssignedPFID
		{
			get{return _AssignedPFID;}
			set{_AssignedPFID=value;}
		}

		public bool AssignedPFIDIsNull
		{
			get{return (_AssignedPFID==Int64.MinValue);}
		}

		/// <summary>
		/// BusinessName and Description carry no emptiness check; callers test them for null or ""
		/// themselves.
		/// </summary>
		public string BusinessName
		{
			get{return _BusinessName;}
			set{_BusinessName=value;}
		}

		public DateTime CreatedDttm
		{
			get{return _CreatedDttm;}
			set{_CreatedDttm=value;}
		}

		public long CreatedPFID
		{
			get{return _CreatedPFID;}
			set{_CreatedPFID=value;}
		}

		public string Custom1
		{
			get{return _Custom1;}
			set{_Custom1=value;}
		}

		public bool Custom1IsNull
		{
			// String checks count null and "" as empty through Length, so " " counts as present;
			// e.g. Custom1 "" gives true and "A" gives false.
			get{return (_Custom1==null||_Custom1.Length==0);}
		}

		public string Description
		{
			get{return _Description;}
			set{_Description=value;}
		}

		public string FireDeptName
		{
			get{return _FireDeptName;}
			set{_FireDeptName=value;}
		}

		public string FireStationDesc
		{
			get{return _FireStationDesc;}
			set{_FireStationDesc=value;}
		}

		public long FireStationID
		{
			get{return _FireStationID;}
			set{_FireStationID=value;}
		}

		public string FireStationIDRef
		{
			get{return _FireStationIDRef;}
			set{_FireStationIDRef=value;}
		}

		public string InsCycle
		{
			get{return _InsCycle;}
			set{_InsCycle=value;}
		}

		public bool InsCycleIsNull
		{
			get{return (_InsCycle==null||_InsCycle.Length==0);}
		}

		public string InsCycleDescription
		{
			get{return _InsCycleDescription;}
			set{_InsCycleDescription=value;}
		}

		public DateTime InsDueDttm
		{
			get{return _InsDueDttm;}
			set{_InsDueDttm=value;}
		}

		public bool InsDueDttmIsNull
		{
			// DateTime equality compares ticks and ignores Kind, so only DateTime.MinValue, of any
			// Kind, reads as unset; LastInsDttm has no such check here.
			get{return (_InsDueDttm==System.DateTime.MinValue);}
		}

		public long InsDueID
		{
			get{return _InsDueID;}
			set{_InsDueID=value;}
		}

		public bool InsDueIDIsNull
		{
			get{return (_InsDueID==Int64.MinValue);}
		}

		public string InsGroupDesc
		{
			get{return _InsGroupDesc;}
			set{_InsGroupDesc=value;}
		}

		public long InsHistoryID
		{
			get{return _InsHistoryID;}
			set{_InsHistoryID=value;}
		}

		public string InsStatus
		{
			get{return _InsStatus;}
			set{_InsStatus=value;}
		}

		public string InsSysType
		{
			get{return _InsSysType;}
			set{_InsSysType=value;}
		}

		public bool InsSysTypeIsNull
		{
			get{return (_InsSysType==null||_InsSysType.Length==0);}
		}

		public string InsType
		{
			get{return _InsType;}
			set{_InsType=value;}
		}

		public bool InsTypeIsNull
		{
			get{return (_InsType==null||_InsType.Length==0);}
		}

		public string InsZone
		{
			get{return _InsZone;}
			set{_InsZone=value;}
		}

		public string InsZoneDesc
		{
			get{return _InsZoneDesc;}
			set{_InsZoneDesc=value;}
		}

		public string InspctonTypeVal
		{
			get{return _InspctonTypeVal;}
			set{_InspctonTypeVal=value;}
		}

		/// <summary>
		/// IsAddressFlag, IsHazmatFlag and IsNoEntry have no check here; compare them with
		/// Int16.MinValue to tell an unset flag from a stored one.
		/// </summary>
		public short IsAddressFlag
		{
			get{return _IsAddressFlag;}
			set{_IsAddressFlag=value;}
		}

		public int IsCriticalFlag
		{
			get{return _IsCriticalFlag;}
			set{_IsCriticalFlag=value;}
		}

		public short IsDeviceDB
		{
			get{return _IsDeviceDB;}
			set{_IsDeviceDB=value;}
		}

		/// <summary>
		/// enumDeviceDB is based on short, so its values cast straight into IsDeviceDB; a row never
		/// given a value reports true here.
		/// </summary>
		public bool IsDeviceDBIsNull
		{
			get{return (_IsDeviceDB==System.Int16.MinValue);}
		}

		public short IsHazmatFlag
		{
			get{return _IsHazmatFlag;}
			set{_IsHazmatFlag=value;}
		}

		public short IsInsCancelled
		{
			get{return _IsInsCancelled;}
			set{_IsInsCancelled=value;}
		}

		public bool IsInsCancelledIsNull
		{
			get{return (_IsInsCancelled==System.Int16.MinValue);}
		}

		public short IsInsReq
		{
			get{return _IsInsReq;}
			set{_IsInsReq=value;}
		}

		public bool IsInsReqIsNull
		{
			get{return (_IsInsReq==System.Int16.MinValue);}
		}

		public short IsInspected
		{
			get{return _IsInspected;}
			set{_IsInspected=value;}
		}

		public bool IsInspectedIsNull
		{
			get{return (_IsInspected==System.Int16.MinValue);}
		}

		public short IsLatest
		{
			get{return _IsLatest;}
			set{_IsLatest=value;}
		}

		public bool IsLatestIsNull
		{
			get{return (_IsLatest==System.Int16.MinValue);}
		}

		public short IsManual
		{
			get{return _IsManual;}
			set{_IsManual=value;}
		}

		public bool IsManualIsNull
		{
			get{return (_IsManual==System.Int16.MinValue);}
		}

		public short IsNoEntry
		{
			get{return _IsNoEntry;}
			set{_IsNoEntry=value;}
		}

		/// <summary>
		/// JurisID is the only int id here, so JurisIDIsNull tests Int32.MinValue, not
		/// Int64.MinValue.
		/// </summary>
		public int JurisID
		{
			get{return _JurisID;}
			set{_JurisID=value;}
		}

		public bool JurisIDIsNull
		{
			get{return (_JurisID==Int32.MinValue);}
		}

		public DateTime LastInsDttm
		{
			get{return _LastInsDttm;}
			set{_LastInsDttm=value;}
		}

		public string Latitude
		{
			get{return _Latitude;}
			set{_Latitude=value;}
		}

		/// <summary>
		/// Latitude and Longitude are text, so their checks look for missing text only; nothing is
		/// parsed and "abc" reads as present.
		/// </summary>
		public bool LatitudeIsNull
		{
			get{return (_Latitude==null||_Latitude.Length==0);}
		}

		public string LicenseNo
		{
			get{return _LicenseNo;}
			set{_LicenseNo=value;}
		}

		public string Location
		{
			get{return _Location;}
			set{_Location=value;}
		}

		public string Longitude
		{
			get{return _Longitude;}
			set{_Longitude=value;}
		}

		public bool LongitudeIsNull
		{
			get{return (_Longitude==null||_Longitude.Length==0);}
		}

		/// <summary>
		/// ModifiedDttm, ModifiedPFID, CreatedDttm and CreatedPFID have no checks and start at
		/// their markers.
		/// </summary>
		public DateTime ModifiedDttm
		{
			get{return _ModifiedDttm;}
			set{_ModifiedDttm=value;}
		}

		public long ModifiedPFID
		{
			get{return _ModifiedPFID;}
			set{_ModifiedPFID=value;}
		}

		/// <summary>
		/// NotAssignedDueIsLatest and IsLatest are separate shorts with separate checks; setting
		/// one never changes the other.
		/// </summary>
		public short NotAssignedDueIsLatest
		{
			get{return _NotAssignedDueIsLatest;}
			set{_NotAssignedDueIsLatest=value;}
		}

		public bool NotAssignedDueIsLatestIsNull
		{
			get{return (_NotAssignedDueIsLatest==System.Int16.MinValue);}
		}

		/// <summary>
		/// PermitInspectionID and PermitInspectionReqOnDttm have no checks; a new object holds
		/// Int64.MinValue and DateTime.MinValue in them.
		/// </summary>
		public long PermitInspectionID
		{
			get{return _PermitInspectionID;}
			set{_PermitInspectionID=value;}
		}

		public DateTime PermitInspectionReqOnDttm
		{
			get{return _PermitInspectionReqOnDttm;}
			set{_PermitInspectionReqOnDttm=value;}
		}

		public long RefID
		{
			get{return _RefID;}
			set{_RefID=value;}
		}

		public bool RefIDIsNull
		{
			get{return (_RefID==Int64.MinValue);}
		}

		public long RegID
		{
			get{return _RegID;}
			set{_RegID=value;}
		}

		public bool RegIDIsNull
		{
			get{return (_RegID==Int64.MinValue);}
		}

		/// <summary>
		/// RegNo is a long with no check of its own, separate from RegID, which has one.
		/// </summary>
		public long RegNo
		{
			get{return _RegNo;}
			set{_RegNo=value;}
		}

		public string ReqComplaint
		{
			get{return _ReqComplaint;}
			set{_ReqComplaint=value;}
		}

		public bool ReqComplaintIsNull
		{
			get{return (_ReqComplaint==null||_ReqComplaint.Length==0);}
		}

		public long RptHistoryID
		{
			get{return _RptHistoryID;}
			set{_RptHistoryID=value;}
		}

		/// <summary>
		/// StateRegNo and LicenseNo are plain strings with no checks; both start null.
		/// </summary>
		public string StateRegNo
		{
			get{return _StateRegNo;}
			set{_StateRegNo=value;}
		}

		public long StreetID
		{
			get{return _StreetID;}
			set{_StreetID=value;}
		}

		/// <summary>
		/// Named InsHistoryIDNull, without the Is that the other checks carry; like them, it tests
		/// InsHistoryID against Int64.MinValue.
		/// </summary>
		public bool InsHistoryIDNull
		{
			get{return (_InsHistoryID==Int64.MinValue);}
		}
		
		#endregion
	}
}
