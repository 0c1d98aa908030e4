/*
 * Carries one unit record as a flat set of get/set properties over private fields, each with a
 * matching read-only ...IsNull flag. The constructor sets every field to an unset marker: long,
 * int and short fields get their own type's MinValue, DateTime fields get DateTime.MinValue and
 * strings get null. The IsNull getters compare against exactly those markers, and the string
 * getters also treat the empty string as unset. This lets a caller tell assigned values from
 * unassigned ones without nullable types. Setters store values as given, with no checks.
 */
using System;


namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class Unitc
    {
        /// <summary>
        /// Numeric fields here are sized per column as long, int or short, and each one's unset
        /// marker is the MinValue of its own type, so the marker values differ from field to field.
        /// </summary>
        private long _UnitID;

        private int _JurisID;

        private string _UnitType;

        private string _UnitRef;

        /// <summary>
        /// Flags such as this one are shorts, not bools, which leaves room for an unset state at
        /// -32768 next to any set values; the class itself does not limit a flag to 0 or 1.
        /// </summary>
        private short _IsActive;

        private DateTime _InActiveDttm;

        private long _Off1PFID;

        private long _Off2PFID;

        private string _PatrolArea;

        private short _ProductID;

        private short _MPCStatus;

        private short _IsOnCall;

        private string _Cmt;

        private long _OnCallOffID;

        private string _CurrentLoc;

        private short _IsTrackable;

        private short _IsAvailable;

        private short _IsAcknowledged;

        private short _IsPrimeUnit;

        private short _IsOnSite;

        private string _Disposition;

        private short _UnitStatus;

        private short _LastSysCC;

        private string _LastUserCC;

        private DateTime _LastTrnDttm;

        private short _AlertTm;

        private long _IncidentID;

        private int _SBJurisID;

        private int _DPJurisID;

        private DateTime _DPDttm;

        private string _CFSCode;

        private short _ShowOnStatus;

        private short _IsDisabled;

        private DateTime _OutOfServDttm;

        private DateTime _ExpDttm;

        private long _UnitVehID;

        private string _VPD;

        private short _IsNewInfo;

        private string _NormalFreq;

        private string _CurrentFreq;

        private string _DefRoute;

        private string _CurrentRoute;

        private string _FireDistrict;

        private long _FireStationID;

        private string _Battalion;

        private string _NfirsRptType;

        private long _FillForUnitID;

        private long _FillByUnitID;

        private short _DispSortOrder;

        private short _IsAssignment;

        private string _FillInRespose;

        private string _CrossMan;

        private string _CrossManFlag;

        private long _CrossManUnitID;

        private short _AlertOK;

        private long _CreatedPFID;

        private DateTime _CreatedDttm;

        private long _ModifiedPFID;

        private DateTime _ModifiedDttm;

        private string _Custom1;

        private string _Custom2;

        private string _Agency;

        private int _Ideal;

        private int _MinLevel;

        private int _RunShort;

        private string _WDAgroup;

        private long _EMSAgencyID;

        private string _UnitCallSign;

        private string _ApparType;

        private string _Xref1;

        /// <summary>
        /// Without this body the runtime defaults would leave numeric fields at 0, and their IsNull
        /// getters would report them as set; only strings (null) and dates (DateTime.MinValue)
        /// would already read as unset.
        /// </summary>
        public Unitc()
        {
            _UnitID = long.MinValue;
            _JurisID = Int32.MinValue;
            _UnitType = null;
            _UnitRef = null;
            _IsActive = Int16.MinValue;
            _InActiveDttm = DateTime.MinValue;
            _Off1PFID = long.MinValue;
            _Off2PFID = long.MinValue;
            _PatrolArea = null;
            _ProductID = Int16.MinValue;
            _MPCStatus = Int16.MinValue;
            _IsOnCall = Int16.MinValue;
            _Cmt = null;
            _OnCallOffID = long.MinValue;
            _CurrentLoc = null;
            _IsTrackable = Int16.MinValue;
            _IsAvailable = Int16.MinValue;
            _IsAcknowledged = Int16.MinValue;
            _IsPrimeUnit = Int16.MinValue;
            _IsOnSite = Int16.MinValue;
            _Disposition = null;
            _UnitStatus = Int16.MinValue;
            _LastSysCC = Int16.MinValue;
            _LastUserCC = null;
            _LastTrnDttm = DateTime.MinValue;
            _AlertTm = Int16.MinValue;
            _IncidentID = long.MinValue;
            _SBJurisID = Int32.MinValue;
            _DPJurisID = Int32.MinValue;
            _DPDttm = DateTime.MinValue;
            _CFSCode = null;
            _ShowOnStatus = Int16.MinValue;
            _IsDisabled = Int16.MinValue;
            _OutOfServDttm = DateTime.MinValue;
            _ExpDttm = DateTime.MinValue;
            _UnitVehID = long.MinValue;
            _VPD = null;
            _IsNewInfo = Int16.MinValue;
            _NormalFreq = null;
            _CurrentFreq = null;
            _DefRoute = null;
            _CurrentRoute = null;
            _FireDistrict = null;
            _FireStationID = long.MinValue;
            _Battalion = null;
            _NfirsRptType = null;
            _FillForUnitID = long.MinValue;
            _FillByUnitID = long.MinValue;
            _DispSortOrder = Int16.MinValue;
            _IsAssignment = Int16.MinValue;
            _FillInRespose = null;
            _CrossMan = null;
            _CrossManFlag = null;
            _CrossManUnitID = long.MinValue;
            _AlertOK = Int16.MinValue;
            _CreatedPFID = long.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = long.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _Custom1 = null;
            _Custom2 = null;
            _Agency = null;
            _Ideal = Int32.MinValue;
            _MinLevel = Int32.MinValue;
            _RunShort = Int32.MinValue;
            _WDAgroup = null;
            _EMSAgencyID = long.MinValue;
            _UnitCallSign = null;
            _ApparType = null;
            _Xref1 = null;
        }

        public long UnitID
        {
            get { return _UnitID; }
            set { _UnitID = value; }
        }
        
        /// <summary>
        /// Example: a new Unitc has UnitID = long.MinValue, so this is true. After UnitID = 1001 it
        /// is false, and setting long.MinValue again makes it true.
        /// </summary>
        public bool UnitIDIsNull
        {
            get { return _UnitID == long.MinValue; }
        }
        
        public int JurisID
        {
            get { return _JurisID; }
            set { _JurisID = value; }
        }
        
        /// <summary>
        /// JurisID = 0 counts as set, since only Int32.MinValue (-2147483648) reads as unset; a
        /// caller that wants 0 to mean absent has to check for that separately.
        /// </summary>
        public bool JurisIDIsNull
        {
            get { return _JurisID == Int32.MinValue; }
        }
        
        public string UnitType
        {
            get { return _UnitType; }
            set { _UnitType = value; }
        }
        
        public bool UnitTypeIsNull
        {
            // Null and "" are treated alike: UnitType = "" gives true, while UnitType = " " gives
            // false because its Length is 1 and nothing is trimmed before the test.
            get { return (_UnitType == null || (_UnitType != null && _UnitType.Length <= 0)); }
        }
        
        public string UnitRef
        {
            get { return _UnitRef; }
            set { _UnitRef = value; }
        }
        
        public bool UnitRefIsNull
        {
            get { return (_UnitRef == null || (_UnitRef != null && _UnitRef.Length <= 0)); }
        }
        
        public short IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }
        
        public bool IsActiveIsNull
        {
            // IsActive = 0 reads as set, not null; only Int16.MinValue (-32768) makes this true,
            // so a stored 0 and an unassigned flag stay distinguishable.
            get { return _IsActive == Int16.MinValue; }
        }
        
        public DateTime InActiveDttm
        {
            get { return _InActiveDttm; }
            set { _InActiveDttm = value; }
        }
        
        public bool InActiveDttmIsNull
        {
            // Date fields have no separate flag. DateTime equality compares ticks and ignores
            // Kind, so DateTime.MinValue of any Kind reads as unset here.
            get { return _InActiveDttm == DateTime.MinValue; }
        }
        
        public long Off1PFID
        {
            get { return _Off1PFID; }
            set { _Off1PFID = value; }
        }
        
        public bool Off1PFIDIsNull
        {
            // Off1PFID and Off2PFID are separate longs with separate flags, so setting one leaves
            // the other's unset state untouched.
            get { return _Off1PFID == long.MinValue; }
        }
        
        public long Off2PFID
        {
            get { return _Off2PFID; }
            set { _Off2PFID = value; }
        }
        
        public bool Off2PFIDIsNull
        {
            get { return _Off2PFID == long.MinValue; }
        }
        
        public string PatrolArea
        {
            get { return _PatrolArea; }
            set { _PatrolArea = value; }
        }
        
        public bool PatrolAreaIsNull
        {
            // PatrolArea is tested exactly as it was set, with no trimming or case folding before
            // or during the check.
            get { return (_PatrolArea == null || (_PatrolArea != null && _PatrolArea.Length <= 0)); }
        }
        
        public short ProductID
        {
            get { return _ProductID; }
            set { _ProductID = value; }
        }
        
        public bool ProductIDIsNull
        {
            // Because ProductID is a short, set values range from -32767 to 32767; -32768 is taken
            // by the unset marker.
            get { return _ProductID == Int16.MinValue; }
        }
        
        public short MPCStatus
        {
            get { return _MPCStatus; }
            set { _MPCStatus = value; }
        }
        
        public bool MPCStatusIsNull
        {
            get { return _MPCStatus == Int16.MinValue; }
        }
        
        public short IsOnCall
        {
            get { return _IsOnCall; }
            set { _IsOnCall = value; }
        }
        
        public bool IsOnCallIsNull
        {
            get { return _IsOnCall == Int16.MinValue; }
        }
        
        public string Cmt
        {
            get { return _Cmt; }
            set { _Cmt = value; }
        }
        
        public bool CmtIsNull
        {
            // Cmt = null and Cmt = string.Empty both return true. Reading Cmt afterwards still
            // returns whichever of the two was stored, because the getter does not normalise it.
            get { return (_Cmt == null || (_Cmt != null && _Cmt.Length <= 0)); }
        }
        
        public long OnCallOffID
        {
            get { return _OnCallOffID; }
            set { _OnCallOffID = value; }
        }
        
        public bool OnCallOffIDIsNull
        {
            // OnCallOffID is a long, unlike IsOnCall, so a fresh object holds -9223372036854775808
            // here rather than -32768.
            get { return _OnCallOffID == long.MinValue; }
        }
        
        public string CurrentLoc
        {
            get { return _CurrentLoc; }
            set { _CurrentLoc = value; }
        }
        
        public bool CurrentLocIsNull
        {
            get { return (_CurrentLoc == null || (_CurrentLoc != null && _CurrentLoc.Length <= 0)); }
        }
        
        public short IsTrackable
        {
            get { return _IsTrackable; }
            set { _IsTrackable = value; }
        }
        
        public bool IsTrackableIsNull
        {
            get { return _IsTrackable == Int16.MinValue; }
        }
        
        public short IsAvailable
        {
            get { return _IsAvailable; }
            set { _IsAvailable = value; }
        }
        
        public bool IsAvailableIsNull
        {
            // IsAvailable, IsAcknowledged, IsPrimeUnit and IsOnSite follow the same short-flag
            // rule. For example, IsAvailable = 1 gives false here, and IsAvailable =
            // Int16.MinValue gives true.
            get { return _IsAvailable == Int16.MinValue; }
        }
        
        public short IsAcknowledged
        {
            get { return _IsAcknowledged; }
            set { _IsAcknowledged = value; }
        }
        
        public bool IsAcknowledgedIsNull
        {
            get { return _IsAcknowledged == Int16.MinValue; }
        }
        
        public short IsPrimeUnit
        {
            get { return _IsPrimeUnit; }
            set { _IsPrimeUnit = value; }
        }
        
        public bool IsPrimeUnitIsNull
        {
            get { return _IsPrimeUnit == Int16.MinValue; }
        }
        
        public short IsOnSite
        {
            get { return _IsOnSite; }
            set { _IsOnSite = value; }
        }
        
        public bool IsOnSiteIsNull
        {
            get { return _IsOnSite == Int16.MinValue; }
        }
        
        public string Disposition
        {
            get { return _Disposition; }
            set { _Disposition = value; }
        }
        
        public bool DispositionIsNull
        {
            // Disposition is plain text, so a one-character value such as "0" has Length 1 and
            // reads as set.
            get { return (_Disposition == null || (_Disposition != null && _Disposition.Length <= 0)); }
        }
        
        public short UnitStatus
        {
            get { return _UnitStatus; }
            set { _UnitStatus = value; }
        }
        
        public bool UnitStatusIsNull
        {
            // No enum in this class ties UnitStatus to named values; any short other than -32768
            // is accepted and reported as set.
            get { return _UnitStatus == Int16.MinValue; }
        }
        
        public short LastSysCC
        {
            get { return _LastSysCC; }
            set { _LastSysCC = value; }
        }
        
        public bool LastSysCCIsNull
        {
            // LastSysCC is a short and LastUserCC is a string, so they use different tests: the
            // first compares to -32768, while the second checks for null or empty.
            get { return _LastSysCC == Int16.MinValue; }
        }
        
        public string LastUserCC
        {
            get { return _LastUserCC; }
            set { _LastUserCC = value; }
        }
        
        public bool LastUserCCIsNull
        {
            get { return (_LastUserCC == null || (_LastUserCC != null && _LastUserCC.Length <= 0)); }
        }
        
        public DateTime LastTrnDttm
        {
            get { return _LastTrnDttm; }
            set { _LastTrnDttm = value; }
        }
        
        public bool LastTrnDttmIsNull
        {
            // LastTrnDttm stays at DateTime.MinValue until a setter runs, so a caller should check
            // this flag rather than rely on the date alone.
            get { return _LastTrnDttm == DateTime.MinValue; }
        }
        
        public short AlertTm
        {
            get { return _AlertTm; }
            set { _AlertTm = value; }
        }
        
        public bool AlertTmIsNull
        {
            // As a short, AlertTm can hold at most 32767; the unset marker -32768 sits at the
            // bottom of that range.
            get { return _AlertTm == Int16.MinValue; }
        }
        
        public long IncidentID
        {
            get { return _IncidentID; }
            set { _IncidentID = value; }
        }
        
        public bool IncidentIDIsNull
        {
            // IncidentID = 0 is a set value; only long.MinValue makes this true.
            get { return _IncidentID == long.MinValue; }
        }
        
        public int SBJurisID
        {
            get { return _SBJurisID; }
            set { _SBJurisID = value; }
        }
        
        public bool SBJurisIDIsNull
        {
            // SBJurisID and DPJurisID are independent ints next to JurisID. Each has its own flag
            // and its own Int32.MinValue marker, so setting one leaves the others reading unset.
            get { return _SBJurisID == Int32.MinValue; }
        }
        
        public int DPJurisID
        {
            get { return _DPJurisID; }
            set { _DPJurisID = value; }
        }
        
        public bool DPJurisIDIsNull
        {
            get { return _DPJurisID == Int32.MinValue; }
        }
        
        public DateTime DPDttm
        {
            get { return _DPDttm; }
            set { _DPDttm = value; }
        }
        
        public bool DPDttmIsNull
        {
            // DPDttm holds whatever DateTime is assigned, including its Kind; only tick equality
            // with DateTime.MinValue makes this true.
            get { return _DPDttm == DateTime.MinValue; }
        }
        
        public string CFSCode
        {
            get { return _CFSCode; }
            set { _CFSCode = value; }
        }
        
        public bool CFSCodeIsNull
        {
            // Setting CFSCode = "" and never assigning it give the same true result, so this flag
            // cannot tell an explicit empty code from an absent one.
            get { return (_CFSCode == null || (_CFSCode != null && _CFSCode.Length <= 0)); }
        }

        public short ShowOnStatus
        {
            get { return _ShowOnStatus; }
            set { _ShowOnStatus = value; }
        }

        public bool ShowOnStatusIsNull
        {
            // ShowOnStatus and IsDisabled are shorts like the Is... flags, so 0 reads as set and
            // only -32768 reads as unset.
            get { return _ShowOnStatus == Int16.MinValue; }
        }

        public short IsDisabled
        {
            get { return _IsDisabled; }
            set { _IsDisabled = value; }
        }

        public bool IsDisabledIsNull
        {
            get { return _IsDisabled == Int16.MinValue; }
        }

        public DateTime OutOfServDttm
        {
            get { return _OutOfServDttm; }
            set { _OutOfServDttm = value; }
        }

        public bool OutOfServDttmIsNull
        {
            // OutOfServDttm and ExpDttm are separate dates; each reads unset until it is assigned
            // a value other than DateTime.MinValue.
            get { return _OutOfServDttm == DateTime.MinValue; }
        }

        public DateTime ExpDttm
        {
            get { return _ExpDttm; }
            set { _ExpDttm = value; }
        }

        public bool ExpDttmIsNull
        {
            get { return _ExpDttm == DateTime.MinValue; }
        }

        public long UnitVehID
        {
            get { return _UnitVehID; }
            set { _UnitVehID = value; }
        }

        public bool UnitVehIDIsNull
        {
            // UnitVehID = -1 reads as set; negative ids other than long.MinValue are not filtered
            // out.
            get { return _UnitVehID == long.MinValue; }
        }

        public string VPD
        {
            get { return _VPD; }
            set { _VPD = value; }
        }

        public bool VPDIsNull
        {
            // VPD follows the string rule: null or Length 0 gives true, and anything with one or
            // more characters gives false.
            get { return (_VPD == null || (_VPD != null && _VPD.Length <= 0)); }
        }

        public short IsNewInfo
        {
            get { return _IsNewInfo; }
            set { _IsNewInfo = value; }
        }

        public bool IsNewInfoIsNull
        {
            // IsNewInfo is independent of every other field; no setter in this class changes it
            // when another property is set.
            get { return _IsNewInfo == Int16.MinValue; }
        }

        public string NormalFreq
        {
            get { return _NormalFreq; }
            set { _NormalFreq = value; }
        }

        public bool NormalFreqIsNull
        {
            // NormalFreq and CurrentFreq are held separately, so changing CurrentFreq leaves
            // NormalFreq and its flag as they were.
            get { return (_NormalFreq == null || (_NormalFreq != null && _NormalFreq.Length <= 0)); }
        }

        public string CurrentFreq
        {
            get { return _CurrentFreq; }
            set { _CurrentFreq = value; }
        }

        public bool CurrentFreqIsNull
        {
            get { return (_CurrentFreq == null || (_CurrentFreq != null && _CurrentFreq.Length <= 0)); }
        }

        public string DefRoute
        {
            get { return _DefRoute; }
            set { _DefRoute = value; }
        }

        public bool DefRouteIsNull
        {
            get { return (_DefRoute == null || (_DefRoute != null && _DefRoute.Length <= 0)); }
        }

        public string CurrentRoute
        {
            get { return _CurrentRoute; }
            set { _CurrentRoute = value; }
        }

        public bool CurrentRouteIsNull
        {
            // DefRoute and CurrentRoute work the same way: each string is tested on its own for
            // null or zero length.
            get { return (_CurrentRoute == null || (_CurrentRoute != null && _CurrentRoute.Length <= 0)); }
        }

        public string FireDistrict
        {
            get { return _FireDistrict; }
            set { _FireDistrict = value; }
        }

        public bool FireDistrictIsNull
        {
            get { return (_FireDistrict == null || (_FireDistrict != null && _FireDistrict.Length <= 0)); }
        }

        public long FireStationID
        {
            get { return _FireStationID; }
            set { _FireStationID = value; }
        }

        public bool FireStationIDIsNull
        {
            // FireStationID is a long with the long.MinValue marker, while FireDistrict and
            // Battalion beside it are strings tested for null or empty.
            get { return _FireStationID == long.MinValue; }
        }

        public string Battalion
        {
            get { return _Battalion; }
            set { _Battalion = value; }
        }

        public bool BattalionIsNull
        {
            get { return (_Battalion == null || (_Battalion != null && _Battalion.Length <= 0)); }
        }

        public string NfirsRptType
        {
            get { return _NfirsRptType; }
            set { _NfirsRptType = value; }
        }

        public bool NfirsRptTypeIsNull
        {
            get { return (_NfirsRptType == null || (_NfirsRptType != null && _NfirsRptType.Length <= 0)); }
        }

        public long FillForUnitID
        {
            get { return _FillForUnitID; }
            set { _FillForUnitID = value; }
        }

        public bool FillForUnitIDIsNull
        {
            // FillForUnitID and FillByUnitID are separate longs; nothing here keeps them
            // consistent with each other or with UnitID.
            get { return _FillForUnitID == long.MinValue; }
        }

        public long FillByUnitID
        {
            get { return _FillByUnitID; }
            set { _FillByUnitID = value; }
        }

        public bool FillByUnitIDIsNull
        {
            get { return _FillByUnitID == long.MinValue; }
        }

        public short DispSortOrder
        {
            get { return _DispSortOrder; }
            set { _DispSortOrder = value; }
        }

        public bool DispSortOrderIsNull
        {
            // Set values of DispSortOrder run from -32767 upward, and an unset one holds -32768,
            // so it falls below every set value if callers sort on the raw field.
            get { return _DispSortOrder == Int16.MinValue; }
        }

        public short IsAssignment
        {
            get { return _IsAssignment; }
            set { _IsAssignment = value; }
        }

        public bool IsAssignmentIsNull
        {
            get { return _IsAssignment == Int16.MinValue; }
        }

        public string FillInRespose
        {
            get { return _FillInRespose; }
            set { _FillInRespose = value; }
        }

        public bool FillInResposeIsNull
        {
            get { return (_FillInRespose == null || (_FillInRespose != null && _FillInRespose.Length <= 0)); }
        }

        public string CrossMan
        {
            get { return _CrossMan; }
            set { _CrossMan = value; }
        }

        public bool CrossManIsNull
        {
            get { return (_CrossMan == null || (_CrossMan != null && _CrossMan.Length <= 0)); }
        }

        public string CrossManFlag
        {
            get { return _CrossManFlag; }
            set { _CrossManFlag = value; }
        }

        public bool CrossManFlagIsNull
        {
            // CrossManFlag is a string, not a short flag like the Is... members, so "" reads as
            // unset while "0" reads as set.
            get { return (_CrossManFlag == null || (_CrossManFlag != null && _CrossManFlag.Length <= 0)); }
        }

        public long CrossManUnitID
        {
            get { return _CrossManUnitID; }
            set { _CrossManUnitID = value; }
        }

        public bool CrossManUnitIDIsNull
        {
            // CrossManUnitID is a long id with the long.MinValue marker, kept separate from the
            // two CrossMan strings.
            get { return _CrossManUnitID == long.MinValue; }
        }

        public short AlertOK
        {
            get { return _AlertOK; }
            set { _AlertOK = value; }
        }

        public bool AlertOKIsNull
        {
            // AlertOK is a short, so AlertOK = 0 gives false here.
            get { return _AlertOK == Int16.MinValue; }
        }

        public long CreatedPFID
        {
            get { return _CreatedPFID; }
            set { _CreatedPFID = value; }
        }

        public bool CreatedPFIDIsNull
        {
            // CreatedPFID, CreatedDttm, ModifiedPFID and ModifiedDttm are plain settable values;
            // nothing in this class stamps them when another property changes.
            get { return _CreatedPFID == long.MinValue; }
        }
        
        public DateTime CreatedDttm
        {
            get { return _CreatedDttm; }
            set { _CreatedDttm = value; }
        }
        
        public bool CreatedDttmIsNull
        {
            get { return _CreatedDttm == DateTime.MinValue; }
        }
        
        public long ModifiedPFID
        {
            get { return _ModifiedPFID; }
            set { _ModifiedPFID = value; }
        }
        
        public bool ModifiedPFIDIsNull
        {
            get { return _ModifiedPFID == long.MinValue; }
        }
        
        public DateTime ModifiedDttm
        {
            get { return _ModifiedDttm; }
            set { _ModifiedDttm = value; }
        }
        
        public bool ModifiedDttmIsNull
        {
            get { return _ModifiedDttm == DateTime.MinValue; }
        }
        
        public string Custom1
        {
            get { return _Custom1; }
            set { _Custom1 = value; }
        }
        
        public bool Custom1IsNull
        {
            get { return (_Custom1 == null || (_Custom1 != null && _Custom1.Length <= 0)); }
        }
        
        public string Custom2
        {
            get { return _Custom2; }
            set { _Custom2 = value; }
        }
        
        public bool Custom2IsNull
        {
            get { return (_Custom2 == null || (_Custom2 != null && _Custom2.Length <= 0)); }
        }

        public string Agency
        {
            get { return _Agency; }
            set { _Agency = value; }
        }

        public bool AgencyIsNull
        {
            get { return (_Agency == null || (_Agency != null && _Agency.Length <= 0)); }
        }

        public int Ideal
        {
            get { return _Ideal; }
            set { _Ideal = value; }
        }

        public bool IdealIsNull
        {
            // Ideal, MinLevel and RunShort are ints with Int32.MinValue markers. The class does no
            // arithmetic between them, so it enforces no relation such as MinLevel <= Ideal.
            get { return _Ideal == Int32.MinValue; }
        }

        public int MinLevel
        {
            get { return _MinLevel; }
            set { _MinLevel = value; }
        }

        public bool MinLevelIsNull
        {
            get { return _MinLevel == Int32.MinValue; }
        }

        public int RunShort
        {
            get { return _RunShort; }
            set { _RunShort = value; }
        }

        public bool RunShortIsNull
        {
            get { return _RunShort == Int32.MinValue; }
        }

        public string WDAgroup
        {
            get { return _WDAgroup; }
            set { _WDAgroup = value; }
        }

        public bool WDAgroupIsNull
        {
            get { return (_WDAgroup == null || (_WDAgroup != null && _WDAgroup.Length <= 0)); }
        }

        public long EMSAgencyID
        {
            get { return _EMSAgencyID; }
            set { _EMSAgencyID = value; }
        }

        public bool EMSAgencyIDIsNull
        {
            // EMSAgencyID is a long id and Agency is a string, and each carries its own unset
            // test.
            get { return _EMSAgencyID == long.MinValue; }
        }

        public string UnitCallSign
        {
            get { return _UnitCallSign; }
            set { _UnitCallSign = value; }
        }

        public bool UnitCallSignIsNull
        {
            // UnitCallSign and UnitRef are separate strings; setting one does not fill in the
            // other.
            get { return (_UnitCallSign == null || (_UnitCallSign != null && _UnitCallSign.Length <= 0)); }
        }

        public string ApparType
        {
            get { return _ApparType; }
            set { _ApparType = value; }
        }

        public bool ApparTypeIsNull
        {
            get { return (_ApparType == null || (_ApparType != null && _ApparType.Length <= 0)); }
        }

        public string Xref1
        {
            get { return _Xref1; }
            set { _Xref1 = value; }
        }

        public bool Xref1IsNull
        {
            // As with the other string flags, Xref1 = "" and an unassigned Xref1 both return true.
            get { return (_Xref1 == null || (_Xref1 != null && _Xref1.Length <= 0)); }
        }        
    }
}
