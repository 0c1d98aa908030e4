/*
 * Carries one inspection master record as a flat set of private fields, each exposed through a
 * get/set property that does no checking or conversion. Missing values use a marker for each type
 * instead of nullable types: null for strings, Int16, Int32 or Int64 MinValue for whole numbers,
 * Decimal.MinValue for the one amount and DateTime.MinValue for dates. GcAddrID is the exception:
 * it uses long? and null. The constructor puts every field on its marker, and the IsNull
 * companions read the marker back as a bool. objInsMoreList is a separate public field and is not
 * set here.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// Table InsMaster
	/// </summary>
	public class InsMaster
	{
		#region Private Variables
		/// <summary>
		/// Many fields come in pairs such as BOCAGroup and BOCAGroupDesc or Heating and
		/// HeatingDesc. The class keeps no link between them, so a setter changes only its own
		/// field, and none of the Desc members has an IsNull check.
		/// </summary>
		private string _AdditionalDetails;
		private string _AptNo;
		private string _BOCAGroup;
		private string _BOCAGroupDesc;
		private string _BaseAptNo;
		private string _BaseLocation;
		/// <summary>
		/// BaseMonth is a short whose empty mark is Int16.MinValue (-32768), so 0 is a stored
		/// value, not an empty one; BaseMonthDesc next to it is free text and is not derived from
		/// it.
		/// </summary>
		private short _BaseMonth;
		private string _BaseMonthDesc;
		private string _BasePrefix;
		private string _BasePremise;
		/// <summary>
		/// BaseStreetID and StreetID are separate longs, as are the Base address strings and their
		/// plain twins such as BasePremise and Premise. Setting the street leaves the base street
		/// as it was.
		/// </summary>
		private long _BaseStreetID;
		private string _BaseStreetName;
		private string _BaseSuffix;
		private string _BearingWalls;
		private string _BearingWallsDesc;
		private string _BuildStatus;
		private string _BuildingStatus;
		private string _BuildingStatusDesc;
		private string _BusinessName;
		private string _Ceiling;
		private string _CeilingDesc;
		private long _CheckListID;
		private string _City;
		private string _Comments;
		private string _Complex;
		private string _ComplexDesc;
		private string _Const;
		private string _ConstDesc;
		/// <summary>
		/// ConstYear is a short, so it holds values up to 32767; Int16.MinValue is reserved as its
		/// empty mark.
		/// </summary>
		private short _ConstYear;
		private long _ContactGroupID;
		private string _ContactName;
		private DateTime _CreatedDttm;
		private long _CreatedPFID;
		private string _Custom1;
		private string _Custom2;
		private string _Dist;
		private string _DistrictDesc;
		private string _EgressLighting;
		private string _ElectWiringDesc;
		private string _Electric;
		private string _ElectricDesc;
		private string _ElectricalWiring;
		private short _Enclosed;
		private string _EntryPoints;
		private string _ExitDoors;
		private string _Exits;
		private string _FireWalls;
		private string _FirstName;
		private string _FixPropUse;
		private string _FloorConstruction;
		private string _FloorConstructionDesc;
		private int _FootprintSize;
		/// <summary>
		/// This is the only nullable field. Unset means null, not a MinValue marker, and there is
		/// no GcAddrIDIsNull, so test HasValue instead.
		/// </summary>
		private long? _GcAddrID;
		private string _Heating;
		private string _HeatingDesc;
		private int _Height;
		private string _HoursOfOperation;
		/// <summary>
		/// ImgID, CheckListID and RangeID are long ids whose checks compare with Int64.MinValue
		/// alone, so 0 or any other negative number counts as a stored id.
		/// </summary>
		private long _ImgID;
		private string _InsCycle;
		private string _InsCycleDesc;
		private string _InsGroup;
		private string _InsGroupDesc;
		private short _InsOrder;
		private string _InsZone;
		private string _InsZoneDesc;
		private DateTime _InspectedDttm;
		private short _IsAddressFlag;
		private short _IsApt;
		private short _IsAttic;
		private short _IsBasement;
		private short _IsCopyAttachment;
		private short _IsCopyContact;
		private short _IsCopyFees;
		private short _IsCopyHazmat;
		private int _IsCriticalFlag;
		private short _IsDeviceDB;
		private short _IsEmailNotice;
		private short _IsEmergencyLights;
		private short _IsExitSigns;
		private short _IsExpA;
		private short _IsExpB;
		private short _IsExpC;
		private short _IsExpD;
		private short _IsExtinguishers;
		private short _IsFPB;
		private short _IsGenInvoice;
		private short _IsHazmatFlag;
		private short _IsParentBill;
		private short _IsRegClosed;
		private short _IsRoofHatches;
		private short _IsSeasonal;
		private short _IsShowBaseAddr;
		private short _IsSkylights;
		private short _IsTenantOccupied;
		private short _IsZoneUpdate;
		/// <summary>
		/// JurisID is an int, so its empty mark is Int32.MinValue, unlike the long ids around it.
		/// </summary>
		private int _JurisID;
		private string _KBlock;
		private string _LHUCode;
		private string _LHUCodeDesc;
		private string _LandUse;
		private string _LandUseDesc;
		private DateTime _LastInsDttm;
		private string _LastName;
		private string _Latitude;
		/// <summary>
		/// _Length is this record's own int value and has nothing to do with a string length. Its
		/// empty mark is Int32.MinValue, like Width and Height.
		/// </summary>
		private int _Length;
		private string _LicenseNbr;
		private string _Location;
		private string _Longitude;
		private string _Lot;
		private string _MixedUse;
		private string _MixedUseDesc;
		private DateTime _ModifiedDttm;
		private long _ModifiedPFID;
		private string _Municipality;
		private string _MunicipalityDesc;
		private long _NameID;
		private string _NameType;
		/// <summary>
		/// Declared as System.DateTime, which is the same type as the DateTime used by the other
		/// date fields, so it follows the same MinValue rule.
		/// </summary>
		private System.DateTime _NextDueDttm;
		private DateTime _NextInsDttm;
		/// <summary>
		/// NoOfFloors and Stairwells are shorts, so their range tops out at 32767 and -32768 means
		/// empty.
		/// </summary>
		private short _NoOfFloors;
		private long _NoticeToID;
		private string _OccupancyNameType;
		private long _OldRegID;
		private string _OtherMonth;
		private string _OwnerType;
		private string _OwnerTypeDesc;
		private long _ParentNameID;
		private long _ParentRegID;
		private string _ParentRegName;
		private string _ParentRegNbr;
		private string _PhoneExtn;
		private string _PhoneNumber;
		private string _PhoneType;
		private string _Prefix;
		private string _Premise;
		private string _PropUse;
		private string _PropUseDesc;
		private long _RangeID;
		/// <summary>
		/// RegAmt is the one decimal field; its empty mark is Decimal.MinValue, so an amount of 0m
		/// reads as present.
		/// </summary>
		private decimal _RegAmt;
		private string _RegCloseReason;
		private short _RegClosed;
		private DateTime _RegClosedDttm;
		private DateTime _RegDttm;
		private long _RegID;
		private string _RegNbr;
		private long _RegNo;
		private string _RoofCover;
		private string _RoofCoverDesc;
		private int _SqFeet;
		private short _Stairwells;
		private string _State;
		private string _StateRegNbr;
		private int _StoriesAbove;
		private int _StoriesBelow;
		private string _StoriesLocation;
		private long _StreetID;
		private string _StreetName;
		private string _StreetSuffix;
		private string _StreetType;
		private string _SubDist;
		/// <summary>
		/// TotalBalance is kept as text, so its check looks at the string, not at a number; "0" and
		/// "0.00" both count as present.
		/// </summary>
		private string _TotalBalance;
		private int _TotalGPM;
		private int _TotalSqFeet;
		private string _TrusessTypeDesc;
		private string _Truss;
		private string _TrussFloorDesc;
		private string _TrussRoof;
		private string _TrussRoofDesc;
		private string _TrussType;
		private string _ValidCO;
		private string _ValidCODesc;
		private DateTime _ValidCODttm;
		private int _Width;
		private string _XRef1;
		private string _XRef2;
		private string _Zip;
		/// <summary>
		/// The constructor does not assign this public field, so it stays null until a caller sets
		/// it; readers must check for null first.
		/// </summary>
		public InsMoreList objInsMoreList;
		#endregion

		#region Constructors
		/// <summary>
		/// Every field is set to its empty mark here, in one place. A field added to the class but
		/// not to this list would start at the language default instead, and for numbers that
		/// default 0 does not match the MinValue the IsNull checks test for, so a new record would
		/// wrongly read as filled in.
		/// </summary>
		public InsMaster()
		{
			_AdditionalDetails = null;
			_AptNo = null;
			_BOCAGroup = null;
			_BOCAGroupDesc = null;
			_BaseAptNo = null;
			_BaseLocation = null;
			_BaseMonth = System.Int16.MinValue;
			_BaseMonthDesc = null;
			_BasePrefix = null;
			_BasePremise = null;
			_BaseStreetID = Int64.MinValue;
			_BaseStreetName = null;
			_BaseSuffix = null;
			_BearingWalls = null;
			_BearingWallsDesc = null;
			_BuildStatus = null;
			_BuildingStatus = null;
			_BuildingStatusDesc = null;
			_BusinessName = null;
			_Ceiling = null;
			_CeilingDesc = null;
			_CheckListID = Int64.MinValue;
			_City = null;
			_Comments = null;
			_Complex = null;
			_ComplexDesc = null;
			_Const = null;
			_ConstDesc = null;
			_ConstYear = System.Int16.MinValue;
			_ContactGroupID = Int64.MinValue;
			_ContactName = null;
			_CreatedDttm = System.DateTime.MinValue;
			_CreatedPFID = Int64.MinValue;
			_Custom1 = null;
			_Custom2 = null;
			_Dist = null;
			_DistrictDesc = null;
			_EgressLighting = null;
			_ElectWiringDesc = null;
			_Electric = null;
			_ElectricDesc = null;
			_ElectricalWiring = null;
			_Enclosed = System.Int16.MinValue;
			_EntryPoints = null;
			_ExitDoors = null;
			_Exits = null;
			_FireWalls = null;
			_FirstName = null;
			_FixPropUse = null;
			_FloorConstruction = null;
			_FloorConstructionDesc = null;
			_FootprintSize = Int32.MinValue;
			// Nullable long, so null rather than Int64.MinValue stands for empty here.
			_GcAddrID = null;
			_Heating = null;
			_HeatingDesc = null;
			_Height = Int32.MinValue;
			_HoursOfOperation = null;
			_ImgID = Int64.MinValue;
			_InsCycle = null;
			_InsCycleDesc = null;
			_InsGroup = null;
			_InsGroupDesc = null;
			_InsOrder = System.Int16.MinValue;
			_InsZone = null;
			_InsZoneDesc = null;
			_InspectedDttm = System.DateTime.MinValue;
			_IsAddressFlag = System.Int16.MinValue;
			_IsApt = System.Int16.MinValue;
			_IsAttic = System.Int16.MinValue;
			_IsBasement = System.Int16.MinValue;
			_IsCopyAttachment = System.Int16.MinValue;
			_IsCopyContact = System.Int16.MinValue;
			_IsCopyFees = System.Int16.MinValue;
			_IsCopyHazmat = System.Int16.MinValue;
			_IsCriticalFlag = Int32.MinValue;
			_IsDeviceDB = System.Int16.MinValue;
			_IsEmailNotice = System.Int16.MinValue;
			_IsEmergencyLights = System.Int16.MinValue;
			_IsExitSigns = System.Int16.MinValue;
			_IsExpA = System.Int16.MinValue;
			_IsExpB = System.Int16.MinValue;
			_IsExpC = System.Int16.MinValue;
			_IsExpD = System.Int16.MinValue;
			_IsExtinguishers = System.Int16.MinValue;
			_IsFPB = System.Int16.MinValue;
			_IsGenInvoice = System.Int16.MinValue;
			_IsHazmatFlag = System.Int16.MinValue;
			_IsParentBill = System.Int16.MinValue;
			_IsRegClosed = System.Int16.MinValue;
			_IsRoofHatches = System.Int16.MinValue;
			_IsSeasonal = System.Int16.MinValue;
			_IsShowBaseAddr = System.Int16.MinValue;
			_IsSkylights = System.Int16.MinValue;
			_IsTenantOccupied = System.Int16.MinValue;
			_IsZoneUpdate = System.Int16.MinValue;
			_JurisID = Int32.MinValue;
			_KBlock = null;
			_LHUCode = null;
			_LHUCodeDesc = null;
			_LandUse = null;
			_LandUseDesc = null;
			_LastInsDttm = System.DateTime.MinValue;
			_LastName = null;
			_Latitude = null;
			_Length = Int32.MinValue;
			_LicenseNbr = null;
			_Location = null;
			_Longitude = null;
			_Lot = null;
			_MixedUse = null;
			_MixedUseDesc = null;
			_ModifiedDttm = System.DateTime.MinValue;
			_ModifiedPFID = Int64.MinValue;
			_Municipality = null;
			_MunicipalityDesc = null;
			_NameID = Int64.MinValue;
			_NameType = null;
			_NextDueDttm = System.DateTime.MinValue;
			_NextInsDttm = System.DateTime.MinValue;
			_NoOfFloors = System.Int16.MinValue;
			_NoticeToID = Int64.MinValue;
			_OccupancyNameType = null;
			_OldRegID = Int64.MinValue;
			_OtherMonth = null;
			_OwnerType = null;
			_OwnerTypeDesc = null;
			_ParentNameID = Int64.MinValue;
			_ParentRegID = Int64.MinValue;
			_ParentRegName = null;
			_ParentRegNbr = null;
			_PhoneExtn = null;
			_PhoneNumber = null;
			_PhoneType = null;
			_Prefix = null;
			_Premise = null;
			_PropUse = null;
			_PropUseDesc = null;
			_RangeID = Int64.MinValue;
			// Decimal.MinValue is -79228162514264337593543950335; RegAmtIsNull tests for exactly
			// this value.
			_RegAmt = Decimal.MinValue;
			_RegCloseReason = null;
			_RegClosed = System.Int16.MinValue;
			_RegClosedDttm = System.DateTime.MinValue;
			_RegDttm = System.DateTime.MinValue;
			_RegID = Int64.MinValue;
			_RegNbr = null;
			_RegNo = Int64.MinValue;
			_RoofCover = null;
			_RoofCoverDesc = null;
			_SqFeet = Int32.MinValue;
			_Stairwells = System.Int16.MinValue;
			_State = null;
			_StateRegNbr = null;
			_StoriesAbove = Int32.MinValue;
			_StoriesBelow = Int32.MinValue;
			_StoriesLocation = null;
			_StreetID = Int64.MinValue;
			_StreetName = null;
			_StreetSuffix = null;
			_StreetType = null;
			_SubDist = null;
			_TotalBalance = null;
			_TotalGPM = Int32.MinValue;
			_TotalSqFeet = Int32.MinValue;
			_TrusessTypeDesc = null;
			_Truss = null;
			_TrussFloorDesc = null;
			_TrussRoof = null;
			_TrussRoofDesc = null;
			_TrussType = null;
			_ValidCO = null;
			_ValidCODesc = null;
			_ValidCODttm = System.DateTime.MinValue;
			_Width = Int32.MinValue;
			_XRef1 = null;
			_XRef2 = null;
			_Zip = null;
		}
		#endregion

		#region Public Properties
		public string AdditionalDetails
		{
			get{return _AdditionalDetails;}
			set{_AdditionalDetails=value;}
		}

		/// <summary>
		/// The null test comes first so that Length is never read on null. A string counts as empty
		/// only when it is null or has Length 0, so AdditionalDetails "" gives true, while " " and
		/// "n/a" give false.
		/// </summary>
		public bool AdditionalDetailsIsNull
		{
			get{return (_AdditionalDetails==null||_AdditionalDetails.Length==0);}
		}

		public string AptNo
		{
			get{return _AptNo;}
			set{_AptNo=value;}
		}

		public bool AptNoIsNull
		{
			get{return (_AptNo==null||_AptNo.Length==0);}
		}

		public string BOCAGroup
		{
			get{return _BOCAGroup;}
			set{_BOCAGroup=value;}
		}

		public bool BOCAGroupIsNull
		{
			get{return (_BOCAGroup==null||_BOCAGroup.Length==0);}
		}

		public string BOCAGroupDesc
		{
			get{return _BOCAGroupDesc;}
			set{_BOCAGroupDesc=value;}
		}

		public string BaseAptNo
		{
			get{return _BaseAptNo;}
			set{_BaseAptNo=value;}
		}

		public bool BaseAptNoIsNull
		{
			get{return (_BaseAptNo==null||_BaseAptNo.Length==0);}
		}

		public string BaseLocation
		{
			get{return _BaseLocation;}
			set{_BaseLocation=value;}
		}

		public short BaseMonth
		{
			get{return _BaseMonth;}
			set{_BaseMonth=value;}
		}

		/// <summary>
		/// Numeric checks compare with the exact marker: BaseMonth 0 gives false, and an untouched
		/// record gives true.
		/// </summary>
		public bool BaseMonthIsNull
		{
			get{return (_BaseMonth==System.Int16.MinValue);}
		}

		public string BaseMonthDesc
		{
			get{return _BaseMonthDesc;}
			set{_BaseMonthDesc=value;}
		}

		public string BasePrefix
		{
			get{return _BasePrefix;}
			set{_BasePrefix=value;}
		}

		public bool BasePrefixIsNull
		{
			get{return (_BasePrefix==null||_BasePrefix.Length==0);}
		}

		public string BasePremise
		{
			get{return _BasePremise;}
			set{_BasePremise=value;}
		}

		public bool BasePremiseIsNull
		{
			get{return (_BasePremise==null||_BasePremise.Length==0);}
		}

		public long BaseStreetID
		{
			get{return _BaseStreetID;}
			set{_BaseStreetID=value;}
		}

		public bool BaseStreetIDIsNull
		{
			// Id checks compare only with Int64.MinValue, so an id of 0, or a negative id other
			// than the marker, still counts as set.
			get{return (_BaseStreetID==Int64.MinValue);}
		}

		public string BaseStreetName
		{
			get{return _BaseStreetName;}
			set{_BaseStreetName=value;}
		}

		public bool BaseStreetNameIsNull
		{
			get{return (_BaseStreetName==null||_BaseStreetName.Length==0);}
		}

		public string BaseSuffix
		{
			get{return _BaseSuffix;}
			set{_BaseSuffix=value;}
		}

		public bool BaseSuffixIsNull
		{
			get{return (_BaseSuffix==null||_BaseSuffix.Length==0);}
		}

		public string BearingWalls
		{
			get{return _BearingWalls;}
			set{_BearingWalls=value;}
		}

		public bool BearingWallsIsNull
		{
			get{return (_BearingWalls==null||_BearingWalls.Length==0);}
		}

		public string BearingWallsDesc
		{
			get{return _BearingWallsDesc;}
			set{_BearingWallsDesc=value;}
		}

		/// <summary>
		/// BuildStatus and BuildingStatus are separate fields with separate checks; writing one
		/// never updates the other.
		/// </summary>
		public string BuildStatus
		{
			get{return _BuildStatus;}
			set{_BuildStatus=value;}
		}

		public bool BuildStatusIsNull
		{
			get{return (_BuildStatus==null||_BuildStatus.Length==0);}
		}

		public string BuildingStatus
		{
			get{return _BuildingStatus;}
			set{_BuildingStatus=value;}
		}

		public bool BuildingStatusIsNull
		{
			get{return (_BuildingStatus==null||_BuildingStatus.Length==0);}
		}

		public string BuildingStatusDesc
		{
			get{return _BuildingStatusDesc;}
			set{_BuildingStatusDesc=value;}
		}

		/// <summary>
		/// BusinessName has no IsNull companion; callers test it for null or empty themselves.
		/// </summary>
		public string BusinessName
		{
			get{return _BusinessName;}
			set{_BusinessName=value;}
		}

		public string Ceiling
		{
			get{return _Ceiling;}
			set{_Ceiling=value;}
		}

		public bool CeilingIsNull
		{
			get{return (_Ceiling==null||_Ceiling.Length==0);}
		}

		public string CeilingDesc
		{
			get{return _CeilingDesc;}
			set{_CeilingDesc=value;}
		}

		public long CheckListID
		{
			get{return _CheckListID;}
			set{_CheckListID=value;}
		}

		/// <summary>
		/// True only at Int64.MinValue; CheckListID 0 reads as present.
		/// </summary>
		public bool CheckListIDIsNull
		{
			get{return (_CheckListID==Int64.MinValue);}
		}

		public string City
		{
			get{return _City;}
			set{_City=value;}
		}

		public bool CityIsNull
		{
			get{return (_City==null||_City.Length==0);}
		}

		public string Comments
		{
			get{return _Comments;}
			set{_Comments=value;}
		}

		public bool CommentsIsNull
		{
			get{return (_Comments==null||_Comments.Length==0);}
		}

		public string Complex
		{
			get{return _Complex;}
			set{_Complex=value;}
		}

		public bool ComplexIsNull
		{
			get{return (_Complex==null||_Complex.Length==0);}
		}

		public string ComplexDesc
		{
			get{return _ComplexDesc;}
			set{_ComplexDesc=value;}
		}

		public string Const
		{
			get{return _Const;}
			set{_Const=value;}
		}

		public bool ConstIsNull
		{
			get{return (_Const==null||_Const.Length==0);}
		}

		public string ConstDesc
		{
			get{return _ConstDesc;}
			set{_ConstDesc=value;}
		}

		public short ConstYear
		{
			get{return _ConstYear;}
			set{_ConstYear=value;}
		}

		public bool ConstYearIsNull
		{
			get{return (_ConstYear==System.Int16.MinValue);}
		}

		/// <summary>
		/// ContactGroupID, ContactName, CreatedDttm and CreatedPFID come without checks, so a
		/// caller reading them must compare with Int64.MinValue, null or DateTime.MinValue
		/// directly.
		/// </summary>
		public long ContactGroupID
		{
			get{return _ContactGroupID;}
			set{_ContactGroupID=value;}
		}

		public string ContactName
		{
			get{return _ContactName;}
			set{_ContactName=value;}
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

		public string Dist
		{
			get{return _Dist;}
			set{_Dist=value;}
		}

		public bool DistIsNull
		{
			get{return (_Dist==null||_Dist.Length==0);}
		}

		public string DistrictDesc
		{
			get{return _DistrictDesc;}
			set{_DistrictDesc=value;}
		}

		public string EgressLighting
		{
			get{return _EgressLighting;}
			set{_EgressLighting=value;}
		}

		public bool EgressLightingIsNull
		{
			get{return (_EgressLighting==null||_EgressLighting.Length==0);}
		}

		public string ElectWiringDesc
		{
			get{return _ElectWiringDesc;}
			set{_ElectWiringDesc=value;}
		}

		public string Electric
		{
			get{return _Electric;}
			set{_Electric=value;}
		}

		public bool ElectricIsNull
		{
			get{return (_Electric==null||_Electric.Length==0);}
		}

		public string ElectricDesc
		{
			get{return _ElectricDesc;}
			set{_ElectricDesc=value;}
		}

		public string ElectricalWiring
		{
			get{return _ElectricalWiring;}
			set{_ElectricalWiring=value;}
		}

		public bool ElectricalWiringIsNull
		{
			get{return (_ElectricalWiring==null||_ElectricalWiring.Length==0);}
		}

		public short Enclosed
		{
			get{return _Enclosed;}
			set{_Enclosed=value;}
		}

		public bool EnclosedIsNull
		{
			get{return (_Enclosed==System.Int16.MinValue);}
		}

		public string EntryPoints
		{
			get{return _EntryPoints;}
			set{_EntryPoints=value;}
		}

		public bool EntryPointsIsNull
		{
			get{return (_EntryPoints==null||_EntryPoints.Length==0);}
		}

		public string ExitDoors
		{
			get{return _ExitDoors;}
			set{_ExitDoors=value;}
		}

		public bool ExitDoorsIsNull
		{
			get{return (_ExitDoors==null||_ExitDoors.Length==0);}
		}

		public string Exits
		{
			get{return _Exits;}
			set{_Exits=value;}
		}

		public bool ExitsIsNull
		{
			get{return (_Exits==null||_Exits.Length==0);}
		}

		public string FireWalls
		{
			get{return _FireWalls;}
			set{_FireWalls=value;}
		}

		public bool FireWallsIsNull
		{
			get{return (_FireWalls==null||_FireWalls.Length==0);}
		}

		/// <summary>
		/// FirstName and LastName have no checks either; both start null, and neither is combined
		/// into ContactName here.
		/// </summary>
		public string FirstName
		{
			get{return _FirstName;}
			set{_FirstName=value;}
		}

		public string FixPropUse
		{
			get{return _FixPropUse;}
			set{_FixPropUse=value;}
		}

		public bool FixPropUseIsNull
		{
			get{return (_FixPropUse==null||_FixPropUse.Length==0);}
		}

		public string FloorConstruction
		{
			get{return _FloorConstruction;}
			set{_FloorConstruction=value;}
		}

		public bool FloorConstructionIsNull
		{
			get{return (_FloorConstruction==null||_FloorConstruction.Length==0);}
		}

		public string FloorConstructionDesc
		{
			get{return _FloorConstructionDesc;}
			set{_FloorConstructionDesc=value;}
		}

		public int FootprintSize
		{
			get{return _FootprintSize;}
			set{_FootprintSize=value;}
		}

		/// <summary>
		/// FootprintSize, Height, Length, Width, SqFeet and TotalSqFeet are int, so their empty
		/// mark is Int32.MinValue (-2147483648). FootprintSize 0 gives false here.
		/// </summary>
		public bool FootprintSizeIsNull
		{
			get{return (_FootprintSize==Int32.MinValue);}
		}

		/// <summary>
		/// Returns the nullable value unchanged; callers use HasValue or compare with null, because
		/// no MinValue check applies to it.
		/// </summary>
		public long? GcAddrID
		{
			get{return _GcAddrID;}
			set{_GcAddrID=value;}
		}

		public string Heating
		{
			get{return _Heating;}
			set{_Heating=value;}
		}

		public bool HeatingIsNull
		{
			get{return (_Heating==null||_Heating.Length==0);}
		}

		public string HeatingDesc
		{
			get{return _HeatingDesc;}
			set{_HeatingDesc=value;}
		}

		public int Height
		{
			get{return _Height;}
			set{_Height=value;}
		}

		public bool HeightIsNull
		{
			get{return (_Height==Int32.MinValue);}
		}

		public string HoursOfOperation
		{
			get{return _HoursOfOperation;}
			set{_HoursOfOperation=value;}
		}

		public bool HoursOfOperationIsNull
		{
			get{return (_HoursOfOperation==null||_HoursOfOperation.Length==0);}
		}

		public long ImgID
		{
			get{return _ImgID;}
			set{_ImgID=value;}
		}

		public bool ImgIDIsNull
		{
			get{return (_ImgID==Int64.MinValue);}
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

		public string InsCycleDesc
		{
			get{return _InsCycleDesc;}
			set{_InsCycleDesc=value;}
		}

		public string InsGroup
		{
			get{return _InsGroup;}
			set{_InsGroup=value;}
		}

		public bool InsGroupIsNull
		{
			get{return (_InsGroup==null||_InsGroup.Length==0);}
		}

		public string InsGroupDesc
		{
			get{return _InsGroupDesc;}
			set{_InsGroupDesc=value;}
		}

		/// <summary>
		/// InsOrder is a short. An untouched record holds -32768, so sorting ascending on it
		/// without InsOrderIsNull puts the unset records first.
		/// </summary>
		public short InsOrder
		{
			get{return _InsOrder;}
			set{_InsOrder=value;}
		}

		public bool InsOrderIsNull
		{
			get{return (_InsOrder==System.Int16.MinValue);}
		}

		public string InsZone
		{
			get{return _InsZone;}
			set{_InsZone=value;}
		}

		public bool InsZoneIsNull
		{
			get{return (_InsZone==null||_InsZone.Length==0);}
		}

		public string InsZoneDesc
		{
			get{return _InsZoneDesc;}
			set{_InsZoneDesc=value;}
		}

		public DateTime InspectedDttm
		{
			get{return _InspectedDttm;}
			set{_InspectedDttm=value;}
		}

		public bool InspectedDttmIsNull
		{
			// Date checks compare with DateTime.MinValue. DateTime equality compares ticks only,
			// so the Kind of the stored value does not change the result.
			get{return (_InspectedDttm==System.DateTime.MinValue);}
		}

		public short IsAddressFlag
		{
			get{return _IsAddressFlag;}
			set{_IsAddressFlag=value;}
		}

		public bool IsAddressFlagIsNull
		{
			get{return (_IsAddressFlag==System.Int16.MinValue);}
		}

		public short IsApt
		{
			get{return _IsApt;}
			set{_IsApt=value;}
		}

		public bool IsAptIsNull
		{
			get{return (_IsApt==System.Int16.MinValue);}
		}

		public short IsAttic
		{
			get{return _IsAttic;}
			set{_IsAttic=value;}
		}

		public bool IsAtticIsNull
		{
			get{return (_IsAttic==System.Int16.MinValue);}
		}

		public short IsBasement
		{
			get{return _IsBasement;}
			set{_IsBasement=value;}
		}

		public bool IsBasementIsNull
		{
			get{return (_IsBasement==System.Int16.MinValue);}
		}

		/// <summary>
		/// The four IsCopy flags have no checks. A record left at its defaults holds -32768 in
		/// each, which a test such as == 0 or == 1 treats as neither.
		/// </summary>
		public short IsCopyAttachment
		{
			get{return _IsCopyAttachment;}
			set{_IsCopyAttachment=value;}
		}

		public short IsCopyContact
		{
			get{return _IsCopyContact;}
			set{_IsCopyContact=value;}
		}

		public short IsCopyFees
		{
			get{return _IsCopyFees;}
			set{_IsCopyFees=value;}
		}

		public short IsCopyHazmat
		{
			get{return _IsCopyHazmat;}
			set{_IsCopyHazmat=value;}
		}

		public int IsCriticalFlag
		{
			get{return _IsCriticalFlag;}
			set{_IsCriticalFlag=value;}
		}

		public bool IsCriticalFlagIsNull
		{
			// IsCriticalFlag is int, unlike the short flags around it, so this check uses
			// Int32.MinValue.
			get{return (_IsCriticalFlag==Int32.MinValue);}
		}

		public short IsDeviceDB
		{
			get{return _IsDeviceDB;}
			set{_IsDeviceDB=value;}
		}

		/// <summary>
		/// IsDeviceDB holds short values, so members of enumDeviceDB, which is based on short, cast
		/// straight in; true here means none was stored.
		/// </summary>
		public bool IsDeviceDBIsNull
		{
			get{return (_IsDeviceDB==System.Int16.MinValue);}
		}

		public short IsEmailNotice
		{
			get{return _IsEmailNotice;}
			set{_IsEmailNotice=value;}
		}

		public bool IsEmailNoticeIsNull
		{
			get{return (_IsEmailNotice==System.Int16.MinValue);}
		}

		public short IsEmergencyLights
		{
			get{return _IsEmergencyLights;}
			set{_IsEmergencyLights=value;}
		}

		public bool IsEmergencyLightsIsNull
		{
			get{return (_IsEmergencyLights==System.Int16.MinValue);}
		}

		public short IsExitSigns
		{
			get{return _IsExitSigns;}
			set{_IsExitSigns=value;}
		}

		public bool IsExitSignsIsNull
		{
			get{return (_IsExitSigns==System.Int16.MinValue);}
		}

		public short IsExpA
		{
			get{return _IsExpA;}
			set{_IsExpA=value;}
		}

		public bool IsExpAIsNull
		{
			// The four IsExp flags each have their own check, and none is set from another.
			get{return (_IsExpA==System.Int16.MinValue);}
		}

		public short IsExpB
		{
			get{return _IsExpB;}
			set{_IsExpB=value;}
		}

		public bool IsExpBIsNull
		{
			get{return (_IsExpB==System.Int16.MinValue);}
		}

		public short IsExpC
		{
			get{return _IsExpC;}
			set{_IsExpC=value;}
		}

		public bool IsExpCIsNull
		{
			get{return (_IsExpC==System.Int16.MinValue);}
		}

		public short IsExpD
		{
			get{return _IsExpD;}
			set{_IsExpD=value;}
		}

		public bool IsExpDIsNull
		{
			get{return (_IsExpD==System.Int16.MinValue);}
		}

		public short IsExtinguishers
		{
			get{return _IsExtinguishers;}
			set{_IsExtinguishers=value;}
		}

		public bool IsExtinguishersIsNull
		{
			get{return (_IsExtinguishers==System.Int16.MinValue);}
		}

		public short IsFPB
		{
			get{return _IsFPB;}
			set{_IsFPB=value;}
		}

		public bool IsFPBIsNull
		{
			get{return (_IsFPB==System.Int16.MinValue);}
		}

		/// <summary>
		/// IsGenInvoice has no check; compare it with Int16.MinValue to tell an unset flag from a
		/// stored value.
		/// </summary>
		public short IsGenInvoice
		{
			get{return _IsGenInvoice;}
			set{_IsGenInvoice=value;}
		}

		public short IsHazmatFlag
		{
			get{return _IsHazmatFlag;}
			set{_IsHazmatFlag=value;}
		}

		public bool IsHazmatFlagIsNull
		{
			get{return (_IsHazmatFlag==System.Int16.MinValue);}
		}

		public short IsParentBill
		{
			get{return _IsParentBill;}
			set{_IsParentBill=value;}
		}

		public bool IsParentBillIsNull
		{
			get{return (_IsParentBill==System.Int16.MinValue);}
		}

		/// <summary>
		/// IsRegClosed and RegClosed are two independent short fields. Only IsRegClosed has a
		/// check, and setting either leaves the other as it was.
		/// </summary>
		public short IsRegClosed
		{
			get{return _IsRegClosed;}
			set{_IsRegClosed=value;}
		}

		public bool IsRegClosedIsNull
		{
			get{return (_IsRegClosed==System.Int16.MinValue);}
		}

		public short IsRoofHatches
		{
			get{return _IsRoofHatches;}
			set{_IsRoofHatches=value;}
		}

		public bool IsRoofHatchesIsNull
		{
			get{return (_IsRoofHatches==System.Int16.MinValue);}
		}

		public short IsSeasonal
		{
			get{return _IsSeasonal;}
			set{_IsSeasonal=value;}
		}

		public bool IsSeasonalIsNull
		{
			get{return (_IsSeasonal==System.Int16.MinValue);}
		}

		public short IsShowBaseAddr
		{
			get{return _IsShowBaseAddr;}
			set{_IsShowBaseAddr=value;}
		}

		public bool IsShowBaseAddrIsNull
		{
			get{return (_IsShowBaseAddr==System.Int16.MinValue);}
		}

		public short IsSkylights
		{
			get{return _IsSkylights;}
			set{_IsSkylights=value;}
		}

		public bool IsSkylightsIsNull
		{
			get{return (_IsSkylights==System.Int16.MinValue);}
		}

		public short IsTenantOccupied
		{
			get{return _IsTenantOccupied;}
			set{_IsTenantOccupied=value;}
		}

		public bool IsTenantOccupiedIsNull
		{
			get{return (_IsTenantOccupied==System.Int16.MinValue);}
		}

		public short IsZoneUpdate
		{
			get{return _IsZoneUpdate;}
			set{_IsZoneUpdate=value;}
		}

		public bool IsZoneUpdateIsNull
		{
			get{return (_IsZoneUpdate==System.Int16.MinValue);}
		}

		public int JurisID
		{
			get{return _JurisID;}
			set{_JurisID=value;}
		}

		/// <summary>
		/// Compares with Int32.MinValue because JurisID is int; using Int64.MinValue would never
		/// match.
		/// </summary>
		public bool JurisIDIsNull
		{
			get{return (_JurisID==Int32.MinValue);}
		}

		public string KBlock
		{
			get{return _KBlock;}
			set{_KBlock=value;}
		}

		public bool KBlockIsNull
		{
			get{return (_KBlock==null||_KBlock.Length==0);}
		}

		public string LHUCode
		{
			get{return _LHUCode;}
			set{_LHUCode=value;}
		}

		public bool LHUCodeIsNull
		{
			get{return (_LHUCode==null||_LHUCode.Length==0);}
		}

		public string LHUCodeDesc
		{
			get{return _LHUCodeDesc;}
			set{_LHUCodeDesc=value;}
		}

		public string LandUse
		{
			get{return _LandUse;}
			set{_LandUse=value;}
		}

		public bool LandUseIsNull
		{
			get{return (_LandUse==null||_LandUse.Length==0);}
		}

		public string LandUseDesc
		{
			get{return _LandUseDesc;}
			set{_LandUseDesc=value;}
		}

		public DateTime LastInsDttm
		{
			get{return _LastInsDttm;}
			set{_LastInsDttm=value;}
		}

		/// <summary>
		/// LastInsDttm, InspectedDttm, NextDueDttm and NextInsDttm each have their own check, and
		/// none is derived from another here.
		/// </summary>
		public bool LastInsDttmIsNull
		{
			get{return (_LastInsDttm==System.DateTime.MinValue);}
		}

		public string LastName
		{
			get{return _LastName;}
			set{_LastName=value;}
		}

		public string Latitude
		{
			get{return _Latitude;}
			set{_Latitude=value;}
		}

		public bool LatitudeIsNull
		{
			get{return (_Latitude==null||_Latitude.Length==0);}
		}

		/// <summary>
		/// A property named Length that returns this record's int; it is unrelated to the string
		/// Length used inside the IsNull checks.
		/// </summary>
		public int Length
		{
			get{return _Length;}
			set{_Length=value;}
		}

		public bool LengthIsNull
		{
			get{return (_Length==Int32.MinValue);}
		}

		public string LicenseNbr
		{
			get{return _LicenseNbr;}
			set{_LicenseNbr=value;}
		}

		public bool LicenseNbrIsNull
		{
			get{return (_LicenseNbr==null||_LicenseNbr.Length==0);}
		}

		public string Location
		{
			get{return _Location;}
			set{_Location=value;}
		}

		public bool LocationIsNull
		{
			get{return (_Location==null||_Location.Length==0);}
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

		public string Lot
		{
			get{return _Lot;}
			set{_Lot=value;}
		}

		public bool LotIsNull
		{
			get{return (_Lot==null||_Lot.Length==0);}
		}

		public string MixedUse
		{
			get{return _MixedUse;}
			set{_MixedUse=value;}
		}

		public bool MixedUseIsNull
		{
			get{return (_MixedUse==null||_MixedUse.Length==0);}
		}

		public string MixedUseDesc
		{
			get{return _MixedUseDesc;}
			set{_MixedUseDesc=value;}
		}

		/// <summary>
		/// ModifiedDttm and ModifiedPFID have no checks and are not updated by any setter here; the
		/// caller must write them.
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

		public string Municipality
		{
			get{return _Municipality;}
			set{_Municipality=value;}
		}

		public bool MunicipalityIsNull
		{
			get{return (_Municipality==null||_Municipality.Length==0);}
		}

		public string MunicipalityDesc
		{
			get{return _MunicipalityDesc;}
			set{_MunicipalityDesc=value;}
		}

		public long NameID
		{
			get{return _NameID;}
			set{_NameID=value;}
		}

		/// <summary>
		/// True only at Int64.MinValue, so NameID 0 reads as present; ParentNameID next to it has
		/// no check.
		/// </summary>
		public bool NameIDIsNull
		{
			get{return (_NameID==Int64.MinValue);}
		}

		public string NameType
		{
			get{return _NameType;}
			set{_NameType=value;}
		}

		public System.DateTime NextDueDttm
		{
			get{return _NextDueDttm;}
			set{_NextDueDttm=value;}
		}

		public bool NextDueDttmIsNull
		{
			get{return (_NextDueDttm==System.DateTime.MinValue);}
		}

		/// <summary>
		/// NextInsDttm is independent of NextDueDttm; assigning one leaves the other untouched.
		/// </summary>
		public DateTime NextInsDttm
		{
			get{return _NextInsDttm;}
			set{_NextInsDttm=value;}
		}

		public bool NextInsDttmIsNull
		{
			get{return (_NextInsDttm==System.DateTime.MinValue);}
		}

		public short NoOfFloors
		{
			get{return _NoOfFloors;}
			set{_NoOfFloors=value;}
		}

		public bool NoOfFloorsIsNull
		{
			get{return (_NoOfFloors==System.Int16.MinValue);}
		}

		public long NoticeToID
		{
			get{return _NoticeToID;}
			set{_NoticeToID=value;}
		}

		public bool NoticeToIDIsNull
		{
			get{return (_NoticeToID==Int64.MinValue);}
		}

		public string OccupancyNameType
		{
			get{return _OccupancyNameType;}
			set{_OccupancyNameType=value;}
		}

		/// <summary>
		/// OldRegID has no check and starts at Int64.MinValue; RegID does not read it.
		/// </summary>
		public long OldRegID
		{
			get{return _OldRegID;}
			set{_OldRegID=value;}
		}

		public string OtherMonth
		{
			get{return _OtherMonth;}
			set{_OtherMonth=value;}
		}

		public bool OtherMonthIsNull
		{
			get{return (_OtherMonth==null||_OtherMonth.Length==0);}
		}

		public string OwnerType
		{
			get{return _OwnerType;}
			set{_OwnerType=value;}
		}

		public bool OwnerTypeIsNull
		{
			get{return (_OwnerType==null||_OwnerType.Length==0);}
		}

		public string OwnerTypeDesc
		{
			get{return _OwnerTypeDesc;}
			set{_OwnerTypeDesc=value;}
		}

		public long ParentNameID
		{
			get{return _ParentNameID;}
			set{_ParentNameID=value;}
		}

		public long ParentRegID
		{
			get{return _ParentRegID;}
			set{_ParentRegID=value;}
		}

		/// <summary>
		/// ParentRegID has a check while ParentRegName and ParentRegNbr do not, and nothing ties
		/// the three together.
		/// </summary>
		public bool ParentRegIDIsNull
		{
			get{return (_ParentRegID==Int64.MinValue);}
		}

		public string ParentRegName
		{
			get{return _ParentRegName;}
			set{_ParentRegName=value;}
		}

		public string ParentRegNbr
		{
			get{return _ParentRegNbr;}
			set{_ParentRegNbr=value;}
		}

		/// <summary>
		/// PhoneExtn, PhoneNumber and PhoneType carry no checks and start null.
		/// </summary>
		public string PhoneExtn
		{
			get{return _PhoneExtn;}
			set{_PhoneExtn=value;}
		}

		public string PhoneNumber
		{
			get{return _PhoneNumber;}
			set{_PhoneNumber=value;}
		}

		public string PhoneType
		{
			get{return _PhoneType;}
			set{_PhoneType=value;}
		}

		public string Prefix
		{
			get{return _Prefix;}
			set{_Prefix=value;}
		}

		public bool PrefixIsNull
		{
			get{return (_Prefix==null||_Prefix.Length==0);}
		}

		public string Premise
		{
			get{return _Premise;}
			set{_Premise=value;}
		}

		public bool PremiseIsNull
		{
			get{return (_Premise==null||_Premise.Length==0);}
		}

		public string PropUse
		{
			get{return _PropUse;}
			set{_PropUse=value;}
		}

		public bool PropUseIsNull
		{
			get{return (_PropUse==null||_PropUse.Length==0);}
		}

		public string PropUseDesc
		{
			get{return _PropUseDesc;}
			set{_PropUseDesc=value;}
		}

		public long RangeID
		{
			get{return _RangeID;}
			set{_RangeID=value;}
		}

		public bool RangeIDIsNull
		{
			get{return (_RangeID==Int64.MinValue);}
		}

		public decimal RegAmt
		{
			get{return _RegAmt;}
			set{_RegAmt=value;}
		}

		/// <summary>
		/// True only while RegAmt holds Decimal.MinValue; 0m, or any negative amount greater than
		/// it, reads as set.
		/// </summary>
		public bool RegAmtIsNull
		{
			get{return (_RegAmt==Decimal.MinValue);}
		}

		public string RegCloseReason
		{
			get{return _RegCloseReason;}
			set{_RegCloseReason=value;}
		}

		public bool RegCloseReasonIsNull
		{
			get{return (_RegCloseReason==null||_RegCloseReason.Length==0);}
		}

		public short RegClosed
		{
			get{return _RegClosed;}
			set{_RegClosed=value;}
		}

		/// <summary>
		/// RegClosedDttm is kept apart from RegClosed and IsRegClosed; nothing here sets the date
		/// when a flag changes.
		/// </summary>
		public DateTime RegClosedDttm
		{
			get{return _RegClosedDttm;}
			set{_RegClosedDttm=value;}
		}

		public bool RegClosedDttmIsNull
		{
			get{return (_RegClosedDttm==System.DateTime.MinValue);}
		}

		public DateTime RegDttm
		{
			get{return _RegDttm;}
			set{_RegDttm=value;}
		}

		public bool RegDttmIsNull
		{
			get{return (_RegDttm==System.DateTime.MinValue);}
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

		public string RegNbr
		{
			get{return _RegNbr;}
			set{_RegNbr=value;}
		}

		public bool RegNbrIsNull
		{
			get{return (_RegNbr==null||_RegNbr.Length==0);}
		}

		/// <summary>
		/// RegNo is a long, RegNbr a string and RegID another long. Each has its own check, and
		/// none is copied into the others.
		/// </summary>
		public long RegNo
		{
			get{return _RegNo;}
			set{_RegNo=value;}
		}

		public bool RegNoIsNull
		{
			get{return (_RegNo==Int64.MinValue);}
		}

		public string RoofCover
		{
			get{return _RoofCover;}
			set{_RoofCover=value;}
		}

		public bool RoofCoverIsNull
		{
			get{return (_RoofCover==null||_RoofCover.Length==0);}
		}

		public string RoofCoverDesc
		{
			get{return _RoofCoverDesc;}
			set{_RoofCoverDesc=value;}
		}

		/// <summary>
		/// SqFeet and TotalSqFeet are independent; TotalSqFeet is not computed from SqFeet, Length
		/// or Width.
		/// </summary>
		public int SqFeet
		{
			get{return _SqFeet;}
			set{_SqFeet=value;}
		}

		public bool SqFeetIsNull
		{
			get{return (_SqFeet==Int32.MinValue);}
		}

		public short Stairwells
		{
			get{return _Stairwells;}
			set{_Stairwells=value;}
		}

		public bool StairwellsIsNull
		{
			get{return (_Stairwells==System.Int16.MinValue);}
		}

		public string State
		{
			get{return _State;}
			set{_State=value;}
		}

		public bool StateIsNull
		{
			get{return (_State==null||_State.Length==0);}
		}

		public string StateRegNbr
		{
			get{return _StateRegNbr;}
			set{_StateRegNbr=value;}
		}

		public bool StateRegNbrIsNull
		{
			get{return (_StateRegNbr==null||_StateRegNbr.Length==0);}
		}

		/// <summary>
		/// StoriesAbove and StoriesBelow are int counts with Int32.MinValue as empty, while
		/// NoOfFloors is a short with Int16.MinValue, so the three checks use different markers.
		/// </summary>
		public int StoriesAbove
		{
			get{return _StoriesAbove;}
			set{_StoriesAbove=value;}
		}

		public bool StoriesAboveIsNull
		{
			get{return (_StoriesAbove==Int32.MinValue);}
		}

		public int StoriesBelow
		{
			get{return _StoriesBelow;}
			set{_StoriesBelow=value;}
		}

		public bool StoriesBelowIsNull
		{
			get{return (_StoriesBelow==Int32.MinValue);}
		}

		public string StoriesLocation
		{
			get{return _StoriesLocation;}
			set{_StoriesLocation=value;}
		}

		public bool StoriesLocationIsNull
		{
			get{return (_StoriesLocation==null||_StoriesLocation.Length==0);}
		}

		public long StreetID
		{
			get{return _StreetID;}
			set{_StreetID=value;}
		}

		public bool StreetIDIsNull
		{
			get{return (_StreetID==Int64.MinValue);}
		}

		public string StreetName
		{
			get{return _StreetName;}
			set{_StreetName=value;}
		}

		public bool StreetNameIsNull
		{
			get{return (_StreetName==null||_StreetName.Length==0);}
		}

		public string StreetSuffix
		{
			get{return _StreetSuffix;}
			set{_StreetSuffix=value;}
		}

		public bool StreetSuffixIsNull
		{
			get{return (_StreetSuffix==null||_StreetSuffix.Length==0);}
		}

		public string StreetType
		{
			get{return _StreetType;}
			set{_StreetType=value;}
		}

		public bool StreetTypeIsNull
		{
			get{return (_StreetType==null||_StreetType.Length==0);}
		}

		public string SubDist
		{
			get{return _SubDist;}
			set{_SubDist=value;}
		}

		public bool SubDistIsNull
		{
			get{return (_SubDist==null||_SubDist.Length==0);}
		}

		public string TotalBalance
		{
			get{return _TotalBalance;}
			set{_TotalBalance=value;}
		}

		/// <summary>
		/// This is a check on text only: "0" is present, while "" and null are empty. No number is
		/// parsed.
		/// </summary>
		public bool TotalBalanceIsNull
		{
			get{return (_TotalBalance==null||_TotalBalance.Length==0);}
		}

		/// <summary>
		/// TotalGPM is an int with Int32.MinValue as empty, so 0 is a stored total.
		/// </summary>
		public int TotalGPM
		{
			get{return _TotalGPM;}
			set{_TotalGPM=value;}
		}

		public bool TotalGPMIsNull
		{
			get{return (_TotalGPM==Int32.MinValue);}
		}

		public int TotalSqFeet
		{
			get{return _TotalSqFeet;}
			set{_TotalSqFeet=value;}
		}

		public bool TotalSqFeetIsNull
		{
			get{return (_TotalSqFeet==Int32.MinValue);}
		}

		/// <summary>
		/// The name is spelled TrusessTypeDesc; it has no check and is independent of TrussType.
		/// </summary>
		public string TrusessTypeDesc
		{
			get{return _TrusessTypeDesc;}
			set{_TrusessTypeDesc=value;}
		}

		public string Truss
		{
			get{return _Truss;}
			set{_Truss=value;}
		}

		public bool TrussIsNull
		{
			get{return (_Truss==null||_Truss.Length==0);}
		}

		public string TrussFloorDesc
		{
			get{return _TrussFloorDesc;}
			set{_TrussFloorDesc=value;}
		}

		public string TrussRoof
		{
			get{return _TrussRoof;}
			set{_TrussRoof=value;}
		}

		public bool TrussRoofIsNull
		{
			get{return (_TrussRoof==null||_TrussRoof.Length==0);}
		}

		public string TrussRoofDesc
		{
			get{return _TrussRoofDesc;}
			set{_TrussRoofDesc=value;}
		}

		public string TrussType
		{
			get{return _TrussType;}
			set{_TrussType=value;}
		}

		public bool TrussTypeIsNull
		{
			get{return (_TrussType==null||_TrussType.Length==0);}
		}

		public string ValidCO
		{
			get{return _ValidCO;}
			set{_ValidCO=value;}
		}

		public bool ValidCOIsNull
		{
			get{return (_ValidCO==null||_ValidCO.Length==0);}
		}

		public string ValidCODesc
		{
			get{return _ValidCODesc;}
			set{_ValidCODesc=value;}
		}

		/// <summary>
		/// ValidCODttm has its own check, separate from ValidCO and ValidCODesc.
		/// </summary>
		public DateTime ValidCODttm
		{
			get{return _ValidCODttm;}
			set{_ValidCODttm=value;}
		}

		public bool ValidCODttmIsNull
		{
			get{return (_ValidCODttm==System.DateTime.MinValue);}
		}

		public int Width
		{
			get{return _Width;}
			set{_Width=value;}
		}

		public bool WidthIsNull
		{
			get{return (_Width==Int32.MinValue);}
		}

		/// <summary>
		/// XRef1 and XRef2 are free strings with their own checks; "" and null both count as empty.
		/// </summary>
		public string XRef1
		{
			get{return _XRef1;}
			set{_XRef1=value;}
		}

		public bool XRef1IsNull
		{
			get{return (_XRef1==null||_XRef1.Length==0);}
		}

		public string XRef2
		{
			get{return _XRef2;}
			set{_XRef2=value;}
		}

		public bool XRef2IsNull
		{
			get{return (_XRef2==null||_XRef2.Length==0);}
		}

		public string Zip
		{
			get{return _Zip;}
			set{_Zip=value;}
		}

		/// <summary>
		/// Like the other string checks, this tests Length only, so a Zip made of spaces counts as
		/// present.
		/// </summary>
		public bool ZipIsNull
		{
			get{return (_Zip==null||_Zip.Length==0);}
		}
		#endregion
	}
}
