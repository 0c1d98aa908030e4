/*
 * Carries search criteria as a mutable set of values, using the same unset markers as the record
 * classes: MinValue for integers, decimals and DateTime, and null for strings. The constructor
 * sets those markers, and the ...IsNull properties report whether a criterion was supplied; an
 * empty string also counts as absent. Public Boolean switches and the OrderBY and IsReport strings
 * sit beside these without IsNull checks. A new instance starts with Alpha true and every other
 * switch false.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	public class InsSrchQry
	{
		#region properties


		private Int32 _JurisID;
		private DateTime _InsFromDueDttm;
		private DateTime _InsToDueDttm;
		private String _InsZone;
		private Int64 _InsPFID;
		private Int16 _BaseMonth;
		private String _InsCycle;
		private String _District;
		private String _InsType;
		/// <summary>
		/// _InsType1 is an array kept alongside the single-string _InsType. It has no IsNull check,
		/// so callers inspect its entries directly.
		/// </summary>
		private String[] _InsType1;
		private String _RegNoFrm;
		private String _RegNoTo;
		private String _Location;
		private Int64 _StreetID;
		private String _Premise;
		private String _AptNo;
		private String _FirstName;
		private String _LastName;
		private Int64 _ViolCodeID;
		private String _ViolSectCode;
		private String _Descr;
		private String _ActRequired;
		/// <summary>
		/// Money criteria use Decimal.MinValue as the unset marker, so 0 is a real amount:
		/// PenaltyAmt = 0 makes PenaltyAmtIsNull false.
		/// </summary>
		private Decimal _PenaltyAmt;
		private Decimal _DollerAmt;
		private String _Relation;
		private Int16 _IsDaily;

		public String OrderBY; // not in DAO class
		public String IsReport; // not in DAO class

		public Boolean Soundlike;  // For query string for InsZoneComplList
		public Boolean Alpha; // for query string for InsZoneComplList 

		public Boolean PastIns; // for query string ActiveInsRegComplList 
		public Boolean Fixed; // for query string ActiveInsRegComplList 
		public Boolean InsDue; // query string for AptScheduleComplList
		public Boolean InsHistory; // query string for InsHistory
		public Boolean OrderType;
		/// <summary>
		/// IsHydrant and IsHydrantHist are not assigned in the constructor, so they start false as
		/// bool defaults.
		/// </summary>
		public Boolean IsHydrant;  // ActiveInspecComplList
		public Boolean IsHydrantHist;  //  InsHistoryComplList
		/// <summary>
		/// Declared without an access modifier, so it is private and reached only through the
		/// IsDeviceDB property.
		/// </summary>
		Int16 _IsDeviceDB;
		#endregion Properties 

		/// <summary>
		/// Marks every private criterion unset, so every IsNull property returns true on a new
		/// instance until a caller sets a value. Alpha is the one switch that starts true.
		/// </summary>
		public InsSrchQry()
		{
			_JurisID = Int32.MinValue;
			_InsFromDueDttm = DateTime.MinValue;
			_InsToDueDttm = DateTime.MinValue;
			_InsZone = null;
			_InsPFID = Int64.MinValue;
			_BaseMonth = Int16.MinValue;
			_InsCycle = null;
			_District = null;
			_InsType = null;
			_RegNoFrm = null;
			_RegNoTo = null;
			_Location = null;
			_StreetID = Int64.MinValue;
			_Premise = null;
			_AptNo = null;
			_FirstName = null;
			_LastName = null;
			_ViolSectCode = null;
			_ViolCodeID = Int64.MinValue;
			_Descr = null;
			_ActRequired = null;
			_PenaltyAmt = Decimal.MinValue;
			_DollerAmt = Decimal.MinValue;
			_Relation = null;
			_IsDaily = Int16.MinValue;

			OrderBY = null;

			IsReport = null;
			this.Alpha = true;
			this.Soundlike = false;
			this.PastIns = false;
			this.Fixed = false;
			this.InsDue = false;
			this.InsHistory = false;
			this.OrderType = false;
			// Starts as an 11-slot array with every entry null. On a new instance InsType1[0] is
			// null, and InsType1[11] throws IndexOutOfRangeException.
			_InsType1 = new string[11];
			_IsDeviceDB = Int16.MinValue;
		}
		#region Properties (28) 

		/// <summary>
		/// The setter replaces the array reference itself. A caller can assign an array of any
		/// length, or null, and later reads return that same array instead of the 11-slot default.
		/// </summary>
		public String[] InsType1
		{
			get { return _InsType1; }
			set { _InsType1 = value; }
		}


		public Int16 IsDeviceDB
		{
			get { return _IsDeviceDB; }
			set { _IsDeviceDB = value; }
		}
		public bool IsDeviceDBIsNull { get { return (_IsDeviceDB == Int16.MinValue); } }
		public Int32 JurisID
		{
			get { return _JurisID; }
			set { _JurisID = value; }
		}
		public bool JurisIDIsNull { get { return (_JurisID == Int32.MinValue); } }

		/// <summary>
		/// The due-date range uses two independent markers, so either end can be set alone. Nothing
		/// here checks that InsFromDueDttm comes before InsToDueDttm.
		/// </summary>
		public DateTime InsFromDueDttm
		{
			get { return _InsFromDueDttm; }
			set { _InsFromDueDttm = value; }
		}
		public bool InsFromDueDttmIsNull { get { return (_InsFromDueDttm == DateTime.MinValue); } }

		public DateTime InsToDueDttm
		{
			get { return _InsToDueDttm; }
			set { _InsToDueDttm = value; }
		}
		public bool InsToDueDttmIsNull { get { return (_InsToDueDttm == DateTime.MinValue); } }

		public String InsZone
		{
			get { return _InsZone; }
			set { _InsZone = value; }
		}
		public bool InsZoneIsNull { get { return ((_InsZone == null) || (_InsZone != null && _InsZone.Length <= 0)); } }

		public Int64 InsPFID
		{
			get { return _InsPFID; }
			set { _InsPFID = value; }
		}
		public bool InsPFIDIsNull { get { return (_InsPFID == Int64.MinValue); } }

		public Int16 BaseMonth
		{
			get { return _BaseMonth; }
			set { _BaseMonth = value; }
		}
		public bool BaseMonthIsNull { get { return (_BaseMonth == Int16.MinValue); } }

		public String InsCycle
		{
			get { return _InsCycle; }
			set { _InsCycle = value; }
		}
		public bool InsCycleIsNull { get { return ((_InsCycle == null) || (_InsCycle != null && _InsCycle.Length <= 0)); } }

		public String District
		{
			get { return _District; }
			set { _District = value; }
		}
		public bool DistrictIsNull { get { return ((_District == null) || (_District != null && _District.Length <= 0)); } }

		public String InsType
		{
			get { return _InsType; }
			set { _InsType = value; }
		}
		public bool InsTypeIsNull { get { return ((_InsType == null) || (_InsType != null && _InsType.Length <= 0)); } }

		/// <summary>
		/// RegNoFrm and RegNoTo are independent strings. Either may be left null or empty, and that
		/// end then reads as unset.
		/// </summary>
		public String RegNoFrm
		{
			get { return _RegNoFrm; }
			set { _RegNoFrm = value; }
		}
		public bool RegNoFrmIsNull { get { return ((_RegNoFrm == null) || (_RegNoFrm != null && _RegNoFrm.Length <= 0)); } }

		public String RegNoTo
		{
			get { return _RegNoTo; }
			set { _RegNoTo = value; }
		}
		public bool RegNoToIsNull { get { return ((_RegNoTo == null) || (_RegNoTo != null && _RegNoTo.Length <= 0)); } }

		public String Location
		{
			get { return _Location; }
			set { _Location = value; }
		}
		public bool LocationIsNull { get { return ((_Location == null) || (_Location != null && _Location.Length <= 0)); } }

		public Int64 StreetID
		{
			get { return _StreetID; }
			set { _StreetID = value; }
		}
		public bool StreetIDIsNull { get { return (_StreetID == Int64.MinValue); } }

		public String Premise
		{
			get { return _Premise; }
			set { _Premise = value; }
		}
		public bool PremiseIsNull { get { return ((_Premise == null) || (_Premise != null && _Premise.Length <= 0)); } }

		public String AptNo
		{
			get { return _AptNo; }
			set { _AptNo = value; }
		}
		public bool AptNoIsNull { get { return ((_AptNo == null) || (_AptNo != null && _AptNo.Length <= 0)); } }

		/// <summary>
		/// Name criteria follow the null-or-empty rule: FirstName = "" gives FirstNameIsNull true,
		/// the same as never setting it.
		/// </summary>
		public String FirstName
		{
			get { return _FirstName; }
			set { _FirstName = value; }
		}
		public bool FirstNameIsNull { get { return ((_FirstName == null) || (_FirstName != null && _FirstName.Length <= 0)); } }

		public String LastName
		{
			get { return _LastName; }
			set { _LastName = value; }
		}
		public bool LastNameIsNull { get { return ((_LastName == null) || (_LastName != null && _LastName.Length <= 0)); } }

		public String ViolSectCode
		{
			get { return _ViolSectCode; }
			set { _ViolSectCode = value; }
		}
		public bool ViolSectCodeIsNull { get { return ((_ViolSectCode == null) || (_ViolSectCode != null && _ViolSectCode.Length <= 0)); } }

		/// <summary>
		/// ViolCodeID is unset at Int64.MinValue and is separate from the text ViolSectCode. Both
		/// can be set at once, and neither changes the other.
		/// </summary>
		public Int64 ViolCodeID
		{
			get { return _ViolCodeID; }
			set { _ViolCodeID = value; }
		}
		public bool ViolCodeIDIsNull { get { return (_ViolCodeID == Int64.MinValue); } }

		public String Descr
		{
			get { return _Descr; }
			set { _Descr = value; }
		}
		public bool DescrIsNull { get { return ((_Descr == null) || (_Descr != null && _Descr.Length <= 0)); } }

		public String Relation
		{
			get { return _Relation; }
			set { _Relation = value; }
		}
		public bool RelationIsNull { get { return ((_Relation == null) || (_Relation != null && _Relation.Length <= 0)); } }

		public String ActRequired
		{
			get { return _ActRequired; }
			set { _ActRequired = value; }
		}
		public bool ActRequiredIsNull { get { return ((_ActRequired == null) || (_ActRequired != null && _ActRequired.Length <= 0)); } }

		public Decimal PenaltyAmt
		{
			get { return _PenaltyAmt; }
			set { _PenaltyAmt = value; }
		}
		public bool PenaltyAmtIsNull { get { return (_PenaltyAmt == Decimal.MinValue); } }

		public Decimal DollerAmt
		{
			get { return _DollerAmt; }
			set { _DollerAmt = value; }
		}
		public bool DollerAmtIsNull { get { return (_DollerAmt == Decimal.MinValue); } }

		/// <summary>
		/// IsDaily is a three-state Int16 like IsDeviceDB. Int16.MinValue means unset, and any
		/// other value, such as 0, is a supplied criterion.
		/// </summary>
		public Int16 IsDaily
		{
			get { return _IsDaily; }
			set { _IsDaily = value; }
		}
		public bool IsDailyIsNull { get { return (_IsDaily == Int16.MinValue); } }

		#endregion Properties 
	}
}
