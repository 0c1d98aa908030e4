/*
 * Holds one sprinkler record as plain mutable fields, where an unset value is stored as a marker
 * rather than as a nullable type: the smallest value of the integer type, DateTime.MinValue, or
 * null for strings. The constructor writes those markers into every private field. The ...IsNull
 * properties test for them, so callers learn whether a value is present by asking the IsNull
 * property instead of comparing it themselves. String IsNull checks also count an empty string as
 * unset. A few public fields sit outside this scheme: they have no IsNull check, and the
 * constructor gives them no marker.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	public class InsSprinkler
	{
		#region properties
		/// <summary>
		/// Integer fields default to their type's MinValue. A real stored value equal to that
		/// minimum, here -9223372036854775808, therefore cannot be told apart from "unset" through
		/// SprinklerIDIsNull.
		/// </summary>
		private Int64 _SprinklerID;
		private Int64 _RegID;
		private Int32 _JurisID;
		/// <summary>
		/// _SeqNo is 16-bit. Int16.MinValue (-32768) is reserved as its unset marker, which leaves
		/// -32767 to 32767 as values that read as set.
		/// </summary>
		private Int16 _SeqNo;
		private String _SprinkType;
		/// <summary>
		/// Flag-like fields are Int16 rather than bool so they can hold a third, unset state. Any
		/// value other than Int16.MinValue, such as 0 or 1, reads as set, while Int16.MinValue
		/// makes IsBackflowIsNull true.
		/// </summary>
		private Int16 _IsBackflow;
		private String _DFCLocation;
		private String _AreaProt;
		private String _ValveLocation;
		private String _SuperType;
		private Int64 _CompanyID;
		/// <summary>
		/// Date fields use DateTime.MinValue as their unset marker, so a DateTime left at its
		/// default value also counts as unset through the matching IsNull property.
		/// </summary>
		private DateTime _InsDttm;
		private DateTime _TripTestDttm;
		private DateTime _FlowTestDttm;
		private DateTime _StaticTestDttm;
		private DateTime _IntPipeTestDttm;
		private DateTime _AntiTestDttm;
		private Int64 _CreatedPFID;
		private DateTime _CreatedDttm;
		private Int64 _ModifiedPFID;
		private DateTime _ModifiedDttm;
		private String _Custom1;
		private String _Custom2;
		/// <summary>
		/// cMode is a public field with no property and no IsNull check. The constructor leaves it
		/// at the char default '\0'.
		/// </summary>
		public char cMode; // Not in dao class
		/// <summary>
		/// The ...Desc fields hold text beside the coded fields. Nothing in this class fills them
		/// from SprinkType, SuperType or CompanyID, so callers must set them separately and keep
		/// them in step.
		/// </summary>
		private String _SprinkTypeDesc;
		private String _SuperTypeDesc;
		private String _CompanyIDDesc;
		private String _Preventor;  // For grid display
		private DateTime _LastInsDttm; // for display purposes
		private DateTime _NextInsDttm;  // for display purposes

		private Int16 _IsInsReq;
		private Int16 _IsDeleted;
		private String _Comments;
		private Int16 _IsDeviceDB;
		private String _InsCycle;
		private String _InsCycleDesc;

		private Int16 _BaseMonth;
		private String _OtherMonth;
		private Int16 _IsFull;  // Spray system
		private Int16 _IsSpraybooth;
		private Int16 _IsBasement;
		private Int16 _IsTestRecords;
		
		/// <summary>
		/// BaseMonthDesc and CompanyCode are public fields the constructor does not touch. They
		/// start as null and have no IsNull property.
		/// </summary>
		public String BaseMonthDesc; // Not in dao class
		public String CompanyCode; // Not in dao class
		
		#endregion properties

		/// <summary>
		/// Gives every private field its unset marker, so a fresh instance returns true from every
		/// IsNull property until a setter stores a real value. The public fields are left at
		/// language defaults.
		/// </summary>
		public InsSprinkler()
		{
			this._SprinklerID = Int64.MinValue;
			this._RegID = Int64.MinValue;
			this._JurisID = Int32.MinValue;
			this._SeqNo = Int16.MinValue;
			this._SprinkType = null;
			this._IsBackflow = Int16.MinValue;
			this._DFCLocation = null;
			this._AreaProt = null;
			this._ValveLocation = null;
			this._SuperType = null;
			this._CompanyID = Int64.MinValue;
			this._InsDttm = DateTime.MinValue;
			this._TripTestDttm = DateTime.MinValue;
			this._FlowTestDttm = DateTime.MinValue;
			this._StaticTestDttm = DateTime.MinValue;
			this._IntPipeTestDttm = DateTime.MinValue;
			this._AntiTestDttm = DateTime.MinValue;
			this._CreatedPFID = Int64.MinValue;
			this._CreatedDttm = DateTime.MinValue;
			this._ModifiedPFID = Int64.MinValue;
			this._ModifiedDttm = DateTime.MinValue;
			this._Custom1 = null;
			this._Custom2 = null;

			this._SprinkTypeDesc = null;
			this._SuperTypeDesc = null;
			this._CompanyIDDesc = null;

			this._Preventor = null;

			this._LastInsDttm = DateTime.MinValue;
			this._NextInsDttm = DateTime.MinValue;
			
			this._IsInsReq = Int16.MinValue;
			this._IsDeleted = Int16.MinValue;
			this._Comments = null;
			this._IsDeviceDB = Int16.MinValue;

			this._InsCycle = null;
			this._InsCycleDesc = null;

			this._BaseMonth = Int16.MinValue;
			this._OtherMonth = null;

			// These four are assigned in a different order from their declarations, which has no
			// effect because each assignment is independent.
			this._IsTestRecords = Int16.MinValue;
			this._IsFull = Int16.MinValue;
			this._IsBasement = Int16.MinValue;
			this._IsSpraybooth = Int16.MinValue;
		}
		#region Properties (47) 

		/// <summary>
		/// Setters store the value unchanged, with no range or null checks. Assigning the marker
		/// value directly, such as null or Int16.MinValue, is how a field is marked unset again.
		/// </summary>
		public String InsCycleDesc
		{
			get { return _InsCycleDesc; }
			set { _InsCycleDesc = value; }
		}
		/// <summary>
		/// String IsNull checks return true for null and for an empty string. InsCycleDesc = ""
		/// therefore reads as unset, while a single space (length 1) reads as set.
		/// </summary>
		public bool InsCycleDescIsNull { get { return ((_InsCycleDesc == null) || (_InsCycleDesc != null && _InsCycleDesc.Length <= 0)); } }

		public String InsCycle
		{
			get { return _InsCycle; }
			set { _InsCycle = value; }
		}
		public bool InsCycleIsNull { get { return ((_InsCycle == null) || (_InsCycle != null && _InsCycle.Length <= 0)); } }

		
		/// <summary>
		/// The IsNull checks for IsTestRecords, IsFull, IsBasement and IsSpraybooth are grouped
		/// after IsDeviceDB rather than placed next to each property.
		/// </summary>
		public Int16 IsTestRecords
		{
			get { return _IsTestRecords; }
			set { _IsTestRecords = value; }
		}
		

		public Int16 IsFull
		{
			get { return _IsFull; }
			set { _IsFull = value; }
		}
		

		public Int16 IsBasement
		{
			get { return _IsBasement; }
			set { _IsBasement = value; }
		}
		

		public Int16 IsSpraybooth
		{
			get { return _IsSpraybooth; }
			set { _IsSpraybooth = value; }
		}
		

		public Int16 IsDeviceDB
		{
			get { return _IsDeviceDB; }
			set { _IsDeviceDB = value; }
		}
		/// <summary>
		/// These compare against Int16.MinValue only, so a flag holding 0 reports false here,
		/// meaning set, not unset.
		/// </summary>
		public bool IsDeviceDBIsNull { get { return (_IsDeviceDB == Int16.MinValue); } }
		public bool IsFullIsNull { get { return (_IsFull == Int16.MinValue); } }
		public bool IsTestRecordsIsNull { get { return (_IsTestRecords == Int16.MinValue); } }
		public bool IsBasementIsNull { get { return (_IsBasement == Int16.MinValue); } }
		public bool IsSprayboothIsNull { get { return (_IsSpraybooth == Int16.MinValue); } }
		public Int64 SprinklerID
		{
			get { return _SprinklerID; }
			set { _SprinklerID = value; }
		}
		public bool SprinklerIDIsNull { get { return (_SprinklerID == Int64.MinValue); } }

		public Int64 RegID
		{
			get { return _RegID; }
			set { _RegID = value; }
		}
		public bool RegIDIsNull { get { return (_RegID == Int64.MinValue); } }

		public Int32 JurisID
		{
			get { return _JurisID; }
			set { _JurisID = value; }
		}
		/// <summary>
		/// JurisID is 32-bit, so its marker is Int32.MinValue rather than the Int64 marker used by
		/// the other ID fields. Copying it into an Int64 would not keep the unset meaning.
		/// </summary>
		public bool JurisIDIsNull { get { return (_JurisID == Int32.MinValue); } }

		public Int16 SeqNo
		{
			get { return _SeqNo; }
			set { _SeqNo = value; }
		}
		public bool SeqNoIsNull { get { return (_SeqNo == Int16.MinValue); } }

		public String SprinkType
		{
			get { return _SprinkType; }
			set { _SprinkType = value; }
		}
		public bool SprinkTypeIsNull { get { return ((_SprinkType == null) || (_SprinkType != null && _SprinkType.Length <= 0)); } }

		public Int16 IsBackflow
		{
			get { return _IsBackflow; }
			set { _IsBackflow = value; }
		}
		public bool IsBackflowIsNull { get { return (_IsBackflow == Int16.MinValue); } }

		public String DFCLocation
		{
			get { return _DFCLocation; }
			set { _DFCLocation = value; }
		}
		public bool DFCLocationIsNull { get { return ((_DFCLocation == null) || (_DFCLocation != null && _DFCLocation.Length <= 0)); } }

		public String AreaProt
		{
			get { return _AreaProt; }
			set { _AreaProt = value; }
		}
		public bool AreaProtIsNull { get { return ((_AreaProt == null) || (_AreaProt != null && _AreaProt.Length <= 0)); } }

		public String ValveLocation
		{
			get { return _ValveLocation; }
			set { _ValveLocation = value; }
		}
		public bool ValveLocationIsNull { get { return ((_ValveLocation == null) || (_ValveLocation != null && _ValveLocation.Length <= 0)); } }

		public String SuperType
		{
			get { return _SuperType; }
			set { _SuperType = value; }
		}
		public bool SuperTypeIsNull { get { return ((_SuperType == null) || (_SuperType != null && _SuperType.Length <= 0)); } }

		public Int64 CompanyID
		{
			get { return _CompanyID; }
			set { _CompanyID = value; }
		}
		public bool CompanyIDIsNull { get { return (_CompanyID == Int64.MinValue); } }

		public DateTime InsDttm
		{
			get { return _InsDttm; }
			set { _InsDttm = value; }
		}
		/// <summary>
		/// InsDttmIsNull tests exact equality, so only DateTime.MinValue itself counts as unset; a
		/// value one tick later reads as set.
		/// </summary>
		public bool InsDttmIsNull { get { return (_InsDttm == DateTime.MinValue); } }

		public DateTime TripTestDttm
		{
			get { return _TripTestDttm; }
			set { _TripTestDttm = value; }
		}
		public bool TripTestDttmIsNull { get { return (_TripTestDttm == DateTime.MinValue); } }

		public DateTime FlowTestDttm
		{
			get { return _FlowTestDttm; }
			set { _FlowTestDttm = value; }
		}
		public bool FlowTestDttmIsNull { get { return (_FlowTestDttm == DateTime.MinValue); } }

		public DateTime StaticTestDttm
		{
			get { return _StaticTestDttm; }
			set { _StaticTestDttm = value; }
		}
		public bool StaticTestDttmIsNull { get { return (_StaticTestDttm == DateTime.MinValue); } }

		public DateTime IntPipeTestDttm
		{
			get { return _IntPipeTestDttm; }
			set { _IntPipeTestDttm = value; }
		}
		public bool IntPipeTestDttmIsNull { get { return (_IntPipeTestDttm == DateTime.MinValue); } }

		public DateTime AntiTestDttm
		{
			get { return _AntiTestDttm; }
			set { _AntiTestDttm = value; }
		}
		public bool AntiTestDttmIsNull { get { return (_AntiTestDttm == DateTime.MinValue); } }

		public Int64 CreatedPFID
		{
			get { return _CreatedPFID; }
			set { _CreatedPFID = value; }
		}
		/// <summary>
		/// The Created and Modified pairs are independent. Setting ModifiedDttm changes neither
		/// ModifiedPFID nor the Created values, so callers update each one themselves.
		/// </summary>
		public bool CreatedPFIDIsNull { get { return (_CreatedPFID == Int64.MinValue); } }

		public DateTime CreatedDttm
		{
			get { return _CreatedDttm; }
			set { _CreatedDttm = value; }
		}
		public bool CreatedDttmIsNull { get { return (_CreatedDttm == DateTime.MinValue); } }

		public Int64 ModifiedPFID
		{
			get { return _ModifiedPFID; }
			set { _ModifiedPFID = value; }
		}
		public bool ModifiedPFIDIsNull { get { return (_ModifiedPFID == Int64.MinValue); } }

		public DateTime ModifiedDttm
		{
			get { return _ModifiedDttm; }
			set { _ModifiedDttm = value; }
		}
		public bool ModifiedDttmIsNull { get { return (_ModifiedDttm == DateTime.MinValue); } }

		public String Custom1
		{
			get { return _Custom1; }
			set { _Custom1 = value; }
		}
		public bool Custom1IsNull { get { return ((_Custom1 == null) || (_Custom1 != null && _Custom1.Length <= 0)); } }

		public String Custom2
		{
			get { return _Custom2; }
			set { _Custom2 = value; }
		}
		public bool Custom2IsNull { get { return ((_Custom2 == null) || (_Custom2 != null && _Custom2.Length <= 0)); } }

		public String SprinkTypeDesc
		{
			get { return _SprinkTypeDesc; }
			set { _SprinkTypeDesc = value; }
		}
		public bool SprinkTypeDescIsNull { get { return ((_SprinkTypeDesc == null) || (_SprinkTypeDesc != null && _SprinkTypeDesc.Length <= 0)); } }

		public String SuperTypeDesc
		{
			get { return _SuperTypeDesc; }
			set { _SuperTypeDesc = value; }
		}
		public bool SuperTypeDescIsNull { get { return ((_SuperTypeDesc == null) || (_SuperTypeDesc != null && _SuperTypeDesc.Length <= 0)); } }

		public String CompanyIDDesc
		{
			get { return _CompanyIDDesc; }
			set { _CompanyIDDesc = value; }
		}
		public bool CompanyIDDescIsNull { get { return ((_CompanyIDDesc == null) || (_CompanyIDDesc != null && _CompanyIDDesc.Length <= 0)); } }

		public String Preventor
		{
			get { return _Preventor; }
			set { _Preventor = value; }
		}
		public bool PreventorIsNull { get { return ((_Preventor == null) || (_Preventor != null && _Preventor.Length <= 0)); } }

		/// <summary>
		/// LastInsDttm and NextInsDttm are stored values only. NextInsDttm is not worked out here
		/// from LastInsDttm, InsCycle or BaseMonth.
		/// </summary>
		public DateTime LastInsDttm
		{
			get { return _LastInsDttm; }
			set { _LastInsDttm = value; }
		}
		public bool LastInsDttmIsNull { get { return (_LastInsDttm == DateTime.MinValue); } }

		public DateTime NextInsDttm
		{
			get { return _NextInsDttm; }
			set { _NextInsDttm = value; }
		}
		public bool NextInsDttmIsNull { get { return (_NextInsDttm == DateTime.MinValue); } }

		public Int16 IsInsReq
		{
			get { return _IsInsReq; }
			set { _IsInsReq = value; }
		}
		public bool IsInsReqIsNull { get { return (_IsInsReq == Int16.MinValue); } }

		public Int16 IsDeleted
		{
			get { return _IsDeleted; }
			set { _IsDeleted = value; }
		}
		public bool IsDeletedIsNull { get { return (_IsDeleted == Int16.MinValue); } }

		public String Comments
		{
			get { return _Comments; }
			set { _Comments = value; }
		}
		public bool CommentsIsNull { get { return ((_Comments == null) || (_Comments != null && _Comments.Length <= 0)); } }

		/// <summary>
		/// BaseMonth is a raw Int16 with no month range check, and changing it does not update
		/// BaseMonthDesc.
		/// </summary>
		public Int16 BaseMonth
		{
			get { return _BaseMonth; }
			set { _BaseMonth = value; }
		}
		public bool BaseMonthIsNull { get { return (_BaseMonth == Int16.MinValue); } }

		/// <summary>
		/// OtherMonth is free text. It follows the same null-or-empty rule as the other string
		/// fields.
		/// </summary>
		public String OtherMonth
		{
			get { return _OtherMonth; }
			set { _OtherMonth = value; }
		}
		public bool OtherMonthIsNull { get { return ((_OtherMonth == null) || (_OtherMonth != null && _OtherMonth.Length <= 0)); } }

		#endregion Properties 
	}
}
