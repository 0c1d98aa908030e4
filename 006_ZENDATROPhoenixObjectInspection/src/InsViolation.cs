/*
 * Holds one row of the InsViolation table as private fields behind plain get/set properties, with
 * no validation and no logic beyond the null checks. The constructor puts every field into an
 * "unset" state: numeric and DateTime fields get their type's MinValue, while strings and nullable
 * fields get null. Most properties have a companion ...IsNull property that compares the field
 * against that sentinel, or for strings tests null or empty, so callers can ask whether a column
 * holds a value without knowing the sentinel. Assigning a value equal to the sentinel makes the
 * column read as unset again.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// Table InsViolation
	/// </summary>
	public class InsViolation
	{
		#region Private Variables
		/// <summary>
		/// Each numeric and DateTime field here uses its type's MinValue to mean "no value", so a
		/// real value equal to MinValue cannot be told apart from an unset column. Only _IsTimeExt
		/// and _TimeExtDttm are nullable, and their checks accept both null and MinValue.
		/// </summary>
		private short _AbateDays;
		private DateTime _AbateDttm;
		private string _ActRequired;
		private long _ActionID;
		private string _ActionPrint;
		private decimal _AddPenaltyAmt;
		private DateTime _AppDttm;
		private long _AppPFID;
		private string _Category;
		private string _CategoryDescr;
		private long _CheckListID;
		private string _City;
		private DateTime _CreatedDttm;
		private long _CreatedPFID;
		private string _Custom1;
		private string _Custom2;
		private string _Floor;
		private string _FloorDescr;
		private long _FloorID;
		private DateTime _IHDeadLineDate;
		private string _IHDeadLineTime;
		private string _IHRemoved;
		private DateTime _InsDttm;
		private long _InsDueID;
		private long _InsNo;
		private long _InsPFID;
		private long _InsPFID1;
		private int _InsSysType;
		private string _InsType;
		private short _IsAbated;
		private short _IsAppReq;
		private short _IsApproved;
		private short _IsDaily;
		private short _IsDeviceDB;
		private short _IsImminentHazard;
		private short _IsInspected;
		private short _IsManual;
		private short _IsPremClosed;
		private short _IsPremRemoved;
		private short _IsPremVacated;
		private short _IsPrintViolDescr;
		private short _IsRecurring;
		/// <summary>
		/// Nullable short, so it has two unset states: null and Int16.MinValue. IsIsTimeExtIsNull
		/// treats both as unset.
		/// </summary>
		private short? _IsTimeExt;
		private short _IsVoid;
		private int _JurisID;
		private DateTime _ModifiedDttm;
		private long _ModifiedPFID;
		private decimal _PenaltyAmt;
		private string _Reason;
		private decimal _RecAmt;
		private long _RefID;
		private long _RegID;
		private short _SeqNo;
		private string _SeverityCode;
		private string _SeverityDesc;
		private string _TempStroageForImage;
		private string _Text;
		/// <summary>
		/// Nullable DateTime with the same double meaning: null and DateTime.MinValue both count as
		/// unset in TimeExtDttmIsNull.
		/// </summary>
		private DateTime? _TimeExtDttm;
		private string _ViolCode;
		private string _ViolCodeDescr;
		private long _ViolCodeID;
		private string _ViolDescr;
		private string _ViolLocation;
		private string _ViolLocationDescr;
		private long _ViolSectID;
		private short _ViolSeqNo;
		private long _ViolationID;
		#endregion

		#region Constructors
		/// <summary>
		/// Every field is set here, so a fresh object reports every IsNull property as true. For
		/// example, new InsViolation().AbateDaysIsNull is true, becomes false after AbateDays = 5,
		/// and turns true again if AbateDays is set to Int16.MinValue.
		/// </summary>
		public InsViolation()
		{
			_AbateDays = System.Int16.MinValue;
			_AbateDttm = System.DateTime.MinValue;
			// Strings start as null, but their IsNull checks also return true for an empty string.
			// An empty value and an unset value therefore look the same to callers.
			_ActRequired = null;
			_ActionID = Int64.MinValue;
			_ActionPrint = null;
			// Decimal amounts use Decimal.MinValue as the unset marker, so negative amounts are
			// otherwise stored and read normally.
			_AddPenaltyAmt = Decimal.MinValue;
			_AppDttm = System.DateTime.MinValue;
			_AppPFID = Int64.MinValue;
			_Category = null;
			_CategoryDescr = null;
			_CheckListID = Int64.MinValue;
			_City = null;
			_CreatedDttm = System.DateTime.MinValue;
			_CreatedPFID = Int64.MinValue;
			_Custom1 = null;
			_Custom2 = null;
			_Floor = null;
			_FloorDescr = null;
			_FloorID = Int64.MinValue;
			_IHDeadLineDate = System.DateTime.MinValue;
			_IHDeadLineTime = null;
			_IHRemoved = null;
			_InsDttm = System.DateTime.MinValue;
			_InsDueID = Int64.MinValue;
			_InsNo = Int64.MinValue;
			_InsPFID = Int64.MinValue;
			_InsPFID1 = Int64.MinValue;
			// _InsSysType and _JurisID are int fields, so their sentinel is Int32.MinValue, not
			// the Int16.MinValue used by the short flags.
			_InsSysType = Int32.MinValue;
			_InsType = null;
			_IsAbated = System.Int16.MinValue;
			_IsAppReq = System.Int16.MinValue;
			_IsApproved = System.Int16.MinValue;
			_IsDaily = System.Int16.MinValue;
			_IsDeviceDB = System.Int16.MinValue;
			_IsImminentHazard = System.Int16.MinValue;
			_IsInspected = System.Int16.MinValue;
			_IsManual = System.Int16.MinValue;
			_IsPremClosed = System.Int16.MinValue;
			_IsPremRemoved = System.Int16.MinValue;
			_IsPremVacated = System.Int16.MinValue;
			_IsPrintViolDescr = System.Int16.MinValue;
			_IsRecurring = System.Int16.MinValue;
			// Unlike the other short flags, IsTimeExt starts as null rather than Int16.MinValue.
			// Both states still read as unset.
			_IsTimeExt = null;
			_IsVoid = System.Int16.MinValue;
			_JurisID = Int32.MinValue;
			_ModifiedDttm = System.DateTime.MinValue;
			_ModifiedPFID = Int64.MinValue;
			_PenaltyAmt = Decimal.MinValue;
			_Reason = null;
			_RecAmt = Decimal.MinValue;
			_RefID = Int64.MinValue;
			_RegID = Int64.MinValue;
			_SeqNo = System.Int16.MinValue;
			_SeverityCode = null;
			_SeverityDesc = null;
			_TempStroageForImage = null;
			_Text = null;
			_TimeExtDttm = null;
			_ViolCode = null;
			_ViolCodeDescr = null;
			_ViolCodeID = Int64.MinValue;
			_ViolDescr = null;
			_ViolLocation = null;
			_ViolLocationDescr = null;
			_ViolSectID = Int64.MinValue;
			_ViolSeqNo = System.Int16.MinValue;
			_ViolationID = Int64.MinValue;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Accessors store and return the value unchanged. Any short is accepted, including
		/// negatives and the sentinel itself.
		/// </summary>
		public short AbateDays
		{
			get{return _AbateDays;}
			set{_AbateDays=value;}
		}

		/// <summary>
		/// Sentinel check pattern used by every numeric and DateTime IsNull property. It is true
		/// only while the field equals its type's MinValue, whether left from the constructor or
		/// assigned explicitly.
		/// </summary>
		public bool AbateDaysIsNull
		{
			get{return (_AbateDays==System.Int16.MinValue);}
		}

		public DateTime AbateDttm
		{
			get{return _AbateDttm;}
			set{_AbateDttm=value;}
		}

		public bool AbateDttmIsNull
		{
			get{return (_AbateDttm==System.DateTime.MinValue);}
		}

		public string ActRequired
		{
			get{return _ActRequired;}
			set{_ActRequired=value;}
		}

		public bool ActRequiredIsNull
		{
			// String check pattern. It is true for null or for a zero-length string. A string of
			// only spaces has nonzero length, so it counts as set.
			get{return (_ActRequired==null||_ActRequired.Length==0);}
		}

		public long ActionID
		{
			get{return _ActionID;}
			set{_ActionID=value;}
		}

		public bool ActionIDIsNull
		{
			get{return (_ActionID==Int64.MinValue);}
		}

		public string ActionPrint
		{
			get{return _ActionPrint;}
			set{_ActionPrint=value;}
		}

		public bool ActionPrintIsNull
		{
			get{return (_ActionPrint==null||_ActionPrint.Length==0);}
		}

		public decimal AddPenaltyAmt
		{
			get{return _AddPenaltyAmt;}
			set{_AddPenaltyAmt=value;}
		}

		public bool AddPenaltyAmtIsNull
		{
			get{return (_AddPenaltyAmt==Decimal.MinValue);}
		}

		public DateTime AppDttm
		{
			get{return _AppDttm;}
			set{_AppDttm=value;}
		}

		public bool AppDttmIsNull
		{
			get{return (_AppDttm==System.DateTime.MinValue);}
		}

		public long AppPFID
		{
			get{return _AppPFID;}
			set{_AppPFID=value;}
		}

		public bool AppPFIDIsNull
		{
			get{return (_AppPFID==Int64.MinValue);}
		}

		public string Category
		{
			get{return _Category;}
			set{_Category=value;}
		}

		public bool CategoryIsNull
		{
			get{return (_Category==null||_Category.Length==0);}
		}

		/// <summary>
		/// CategoryDescr has no IsNull companion, so callers read it directly and compare against
		/// null themselves.
		/// </summary>
		public string CategoryDescr
		{
			get{return _CategoryDescr;}
			set{_CategoryDescr=value;}
		}

		public long CheckListID
		{
			get{return _CheckListID;}
			set{_CheckListID=value;}
		}

		public bool CheckListIDIsNull
		{
			get{return (_CheckListID==Int64.MinValue);}
		}

		/// <summary>
		/// City, like CategoryDescr, is exposed without an IsNull check and starts as null.
		/// </summary>
		public string City
		{
			get{return _City;}
			set{_City=value;}
		}

		/// <summary>
		/// CreatedDttm and CreatedPFID have no IsNull companions. An unset value comes back as
		/// DateTime.MinValue or Int64.MinValue, and callers must compare against those themselves.
		/// </summary>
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
			get{return (_Custom1==null||_Custom1.Length==0);}
		}

		public string Custom2
		{
			get{return _Custom2;}
			set{_Custom2=value;}
		}

		public bool Custom2IsNull
		{
			get{return (_Custom2==null||_Custom2.Length==0);}
		}

		public string Floor
		{
			get{return _Floor;}
			set{_Floor=value;}
		}

		public bool FloorIsNull
		{
			get{return (_Floor==null||_Floor.Length==0);}
		}

		public string FloorDescr
		{
			get{return _FloorDescr;}
			set{_FloorDescr=value;}
		}

		public long FloorID
		{
			get{return _FloorID;}
			set{_FloorID=value;}
		}

		public bool FloorIDIsNull
		{
			get{return (_FloorID==Int64.MinValue);}
		}

		public DateTime IHDeadLineDate
		{
			get{return _IHDeadLineDate;}
			set{_IHDeadLineDate=value;}
		}

		public bool IHDeadLineDateIsNull
		{
			get{return (_IHDeadLineDate==System.DateTime.MinValue);}
		}

		public string IHDeadLineTime
		{
			get{return _IHDeadLineTime;}
			set{_IHDeadLineTime=value;}
		}

		public bool IHDeadLineTimeIsNull
		{
			get{return (_IHDeadLineTime==null||_IHDeadLineTime.Length==0);}
		}

		public string IHRemoved
		{
			get{return _IHRemoved;}
			set{_IHRemoved=value;}
		}

		public bool IHRemovedIsNull
		{
			get{return (_IHRemoved==null||_IHRemoved.Length==0);}
		}

		public DateTime InsDttm
		{
			get{return _InsDttm;}
			set{_InsDttm=value;}
		}

		public bool InsDttmIsNull
		{
			get{return (_InsDttm==System.DateTime.MinValue);}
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

		public long InsNo
		{
			get{return _InsNo;}
			set{_InsNo=value;}
		}

		public bool InsNoIsNull
		{
			get{return (_InsNo==Int64.MinValue);}
		}

		public long InsPFID
		{
			get{return _InsPFID;}
			set{_InsPFID=value;}
		}

		public bool InsPFIDIsNull
		{
			get{return (_InsPFID==Int64.MinValue);}
		}

		/// <summary>
		/// InsPFID1 is a separate field from InsPFID with its own sentinel. Setting one leaves the
		/// other unchanged.
		/// </summary>
		public long InsPFID1
		{
			get{return _InsPFID1;}
			set{_InsPFID1=value;}
		}

		public bool InsPFID1IsNull
		{
			get{return (_InsPFID1==Int64.MinValue);}
		}

		public int InsSysType
		{
			get{return _InsSysType;}
			set{_InsSysType=value;}
		}

		public bool InsSysTypeIsNull
		{
			get{return (_InsSysType==Int32.MinValue);}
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

		public short IsAbated
		{
			get{return _IsAbated;}
			set{_IsAbated=value;}
		}

		public bool IsAbatedIsNull
		{
			get{return (_IsAbated==System.Int16.MinValue);}
		}

		public short IsAppReq
		{
			get{return _IsAppReq;}
			set{_IsAppReq=value;}
		}

		public bool IsAppReqIsNull
		{
			get{return (_IsAppReq==System.Int16.MinValue);}
		}

		public short IsApproved
		{
			get{return _IsApproved;}
			set{_IsApproved=value;}
		}

		public bool IsApprovedIsNull
		{
			get{return (_IsApproved==System.Int16.MinValue);}
		}

		public short IsDaily
		{
			get{return _IsDaily;}
			set{_IsDaily=value;}
		}

		public bool IsDailyIsNull
		{
			get{return (_IsDaily==System.Int16.MinValue);}
		}

		/// <summary>
		/// enumDeviceDB is backed by short, so its members cast directly into this field. The unset
		/// value Int16.MinValue matches none of those members.
		/// </summary>
		public short IsDeviceDB
		{
			get{return _IsDeviceDB;}
			set{_IsDeviceDB=value;}
		}

		public bool IsDeviceDBIsNull
		{
			get{return (_IsDeviceDB==System.Int16.MinValue);}
		}

		public short IsImminentHazard
		{
			get{return _IsImminentHazard;}
			set{_IsImminentHazard=value;}
		}

		public bool IsImminentHazardIsNull
		{
			get{return (_IsImminentHazard==System.Int16.MinValue);}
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

		public short IsManual
		{
			get{return _IsManual;}
			set{_IsManual=value;}
		}

		public bool IsManualIsNull
		{
			get{return (_IsManual==System.Int16.MinValue);}
		}

		public short IsPremClosed
		{
			get{return _IsPremClosed;}
			set{_IsPremClosed=value;}
		}

		public bool IsPremClosedIsNull
		{
			get{return (_IsPremClosed==System.Int16.MinValue);}
		}

		public short IsPremRemoved
		{
			get{return _IsPremRemoved;}
			set{_IsPremRemoved=value;}
		}

		public bool IsPremRemovedIsNull
		{
			get{return (_IsPremRemoved==System.Int16.MinValue);}
		}

		public short IsPremVacated
		{
			get{return _IsPremVacated;}
			set{_IsPremVacated=value;}
		}

		public bool IsPremVacatedIsNull
		{
			get{return (_IsPremVacated==System.Int16.MinValue);}
		}

		public short IsPrintViolDescr
		{
			get{return _IsPrintViolDescr;}
			set{_IsPrintViolDescr=value;}
		}

		public bool IsPrintViolDescrIsNull
		{
			get{return (_IsPrintViolDescr==System.Int16.MinValue);}
		}

		public short IsRecurring
		{
			get{return _IsRecurring;}
			set{_IsRecurring=value;}
		}

		public bool IsRecurringIsNull
		{
			get{return (_IsRecurring==System.Int16.MinValue);}
		}

		/// <summary>
		/// Exposes the nullable field as is. Its unset check is IsIsTimeExtIsNull near the end of
		/// the class, not a property named after this one.
		/// </summary>
		public short? IsTimeExt
		{
			get{return _IsTimeExt;}
			set{_IsTimeExt=value;}
		}

		public short IsVoid
		{
			get{return _IsVoid;}
			set{_IsVoid=value;}
		}

		public bool IsVoidIsNull
		{
			get{return (_IsVoid==System.Int16.MinValue);}
		}

		public int JurisID
		{
			get{return _JurisID;}
			set{_JurisID=value;}
		}

		public bool JurisIDIsNull
		{
			get{return (_JurisID==Int32.MinValue);}
		}

		/// <summary>
		/// ModifiedDttm and ModifiedPFID, like the Created pair, return their sentinel raw when
		/// unset and have no IsNull companion.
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

		public decimal PenaltyAmt
		{
			get{return _PenaltyAmt;}
			set{_PenaltyAmt=value;}
		}

		public bool PenaltyAmtIsNull
		{
			get{return (_PenaltyAmt==Decimal.MinValue);}
		}

		public string Reason
		{
			get{return _Reason;}
			set{_Reason=value;}
		}

		public bool ReasonIsNull
		{
			get{return (_Reason==null||_Reason.Length==0);}
		}

		public decimal RecAmt
		{
			get{return _RecAmt;}
			set{_RecAmt=value;}
		}

		public bool RecAmtIsNull
		{
			get{return (_RecAmt==Decimal.MinValue);}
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

		public short SeqNo
		{
			get{return _SeqNo;}
			set{_SeqNo=value;}
		}

		public bool SeqNoIsNull
		{
			get{return (_SeqNo==System.Int16.MinValue);}
		}

		public string SeverityCode
		{
			get{return _SeverityCode;}
			set{_SeverityCode=value;}
		}

		public bool SeverityCodeIsNull
		{
			get{return (_SeverityCode==null||_SeverityCode.Length==0);}
		}

		/// <summary>
		/// SeverityDesc has no IsNull check, unlike SeverityCode, and starts as null.
		/// </summary>
		public string SeverityDesc
		{
			get{return _SeverityDesc;}
			set{_SeverityDesc=value;}
		}

		/// <summary>
		/// Stored and returned as is, with no IsNull companion. Its initial value is null.
		/// </summary>
		public string TempStroageForImage
		{
			get{return _TempStroageForImage;}
			set{_TempStroageForImage=value;}
		}

		/// <summary>
		/// Text is exposed without an IsNull check. Callers test it against null or empty directly.
		/// </summary>
		public string Text
		{
			get{return _Text;}
			set{_Text=value;}
		}

		/// <summary>
		/// Nullable DateTime returned unchanged, so callers may get null, DateTime.MinValue, or a
		/// real date.
		/// </summary>
		public DateTime? TimeExtDttm
		{
			get{return _TimeExtDttm;}
			set{_TimeExtDttm=value;}
		}

		/// <summary>
		/// True when the field is null or equals DateTime.MinValue. For example, both TimeExtDttm =
		/// null and TimeExtDttm = DateTime.MinValue make this return true, while any other date
		/// makes it false.
		/// </summary>
		public bool TimeExtDttmIsNull
		{
			get{return (_TimeExtDttm==null||_TimeExtDttm==System.DateTime.MinValue);}
		}

		public string ViolCode
		{
			get{return _ViolCode;}
			set{_ViolCode=value;}
		}

		public bool ViolCodeIsNull
		{
			get{return (_ViolCode==null||_ViolCode.Length==0);}
		}

		/// <summary>
		/// ViolCodeDescr has no IsNull companion, while ViolCode, ViolDescr and ViolLocationDescr
		/// each do.
		/// </summary>
		public string ViolCodeDescr
		{
			get{return _ViolCodeDescr;}
			set{_ViolCodeDescr=value;}
		}

		public long ViolCodeID
		{
			get{return _ViolCodeID;}
			set{_ViolCodeID=value;}
		}

		public bool ViolCodeIDIsNull
		{
			get{return (_ViolCodeID==Int64.MinValue);}
		}

		public string ViolDescr
		{
			get{return _ViolDescr;}
			set{_ViolDescr=value;}
		}

		public bool ViolDescrIsNull
		{
			get{return (_ViolDescr==null||_ViolDescr.Length==0);}
		}

		public string ViolLocation
		{
			get{return _ViolLocation;}
			set{_ViolLocation=value;}
		}

		public bool ViolLocationIsNull
		{
			get{return (_ViolLocation==null||_ViolLocation.Length==0);}
		}

		public string ViolLocationDescr
		{
			get{return _ViolLocationDescr;}
			set{_ViolLocationDescr=value;}
		}

		public bool ViolLocationDescrIsNull
		{
			get{return (_ViolLocationDescr==null||_ViolLocationDescr.Length==0);}
		}

		public long ViolSectID
		{
			get{return _ViolSectID;}
			set{_ViolSectID=value;}
		}

		public bool ViolSectIDIsNull
		{
			get{return (_ViolSectID==Int64.MinValue);}
		}

		public short ViolSeqNo
		{
			get{return _ViolSeqNo;}
			set{_ViolSeqNo=value;}
		}

		public bool ViolSeqNoIsNull
		{
			get{return (_ViolSeqNo==System.Int16.MinValue);}
		}

		/// <summary>
		/// ViolationID stays Int64.MinValue until a value is assigned, so ViolationIDIsNull lets
		/// callers tell an object that has no stored id yet from one that has.
		/// </summary>
		public long ViolationID
		{
			get{return _ViolationID;}
			set{_ViolationID=value;}
		}

		public bool ViolationIDIsNull
		{
			get{return (_ViolationID==Int64.MinValue);}
		}

		/// <summary>
		/// Null check for IsTimeExt, combining its two unset states. IsTimeExt = 0 or 1 gives
		/// false, while null or Int16.MinValue gives true.
		/// </summary>
		public bool IsIsTimeExtIsNull
		{
			get{return (_IsTimeExt==null||_IsTimeExt==System.Int16.MinValue);}
		}
		
		#endregion
	}
}
