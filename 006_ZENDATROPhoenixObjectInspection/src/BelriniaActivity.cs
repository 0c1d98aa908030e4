/*
 * Holds one activity record as a flat set of typed fields, where an unset value is marked by a
 * sentinel: MinValue for numeric and DateTime fields, and null for strings. The constructor writes
 * these sentinels, plus 4 for RecType. Most properties have a paired read-only IsNull flag that
 * compares against the same sentinel, and for strings it also counts the empty string as unset.
 * Setters store whatever they are given without checks. Two child objects and a mode character
 * travel with each instance as public fields.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// The class has no logic beyond the sentinel checks, and no field is read to set another, so
    /// callers must fill each field on their own.
    /// </summary>
    public class BelriniaActivity
    {
        #region Properties and Indexer

        /// <summary>
        /// Each Int64 ID field below uses Int64.MinValue as its unset marker rather than 0, so an
        /// ID of 0 still counts as a real, set value.
        /// </summary>
        private Int64 _BelriniaActivityID;
        private Int32 _JurisID;
        private Int64 _ActivityNo;
        private Int64 _ReportedPFID;
        private DateTime _EntryDttm;
        /// <summary>
        /// String fields use null as unset, and their IsNull properties also treat an empty string
        /// as unset, so those checks cannot tell null and empty apart.
        /// </summary>
        private string _ActivityStatus;
        private Int64 _VehID;
        private Int64 _JMBuildID;
        private Int64 _JMFloorID;
        private Int64 _JMPodID;
        private Int64 _JMCellID;
        private Int64 _StationID;
        private string _Category;
        private string _SubCategory;
        private string _ActivityType;
        private DateTime _ActivityDttm;
        private string _Priority;
        private string _Subject;
        private DateTime _DueDttm;
        private string _RefType;
        private string _RefNbr;
        private DateTime _CompletedDttm;
        /// <summary>
        /// Decimal fields (this one and _Quantity) mark unset with decimal.MinValue, because a
        /// decimal cannot hold null.
        /// </summary>
        private decimal _CurMileage;
        private Int32 _Hours;
        /// <summary>
        /// Int16 fields like this one use Int16.MinValue (-32768) as unset. No range such as 0/1 is
        /// enforced, so any other short is stored as given.
        /// </summary>
        private Int16 _IsCms;
        private string _Custom1;
        private string _Custom2;
        private Int64 _CreatedPFID;
        private DateTime _CreatedDttm;
        private Int64 _ModifiedPFID;
        private DateTime _ModifiedDttm;
        private Int64 _UnitID;
        private Int64 _RefID;
        /// <summary>
        /// Unlike the other private fields, this one starts at 4 rather than a sentinel, and the
        /// constructor sets it to 4 again, so a new instance already reports RecTypeIsNull as
        /// false.
        /// </summary>
        private Int16 _RecType = 4;
        private Int16 _IsAllDays;
        private Int16 _IsCalendar;
        private Int64 _AssignedToPFID;
        private DateTime _ActivityToDttm;
        private string _Division;
        private string _Sections;
        private string _Squad;
        private string _ProgName;
        private decimal _Quantity;
        private string _LocName;
        /// <summary>
        /// Stored as an Int64, not a string, and unset when it equals Int64.MinValue, the same rule
        /// as the ID fields.
        /// </summary>
        private Int64 _ContactName;
        private string _ContactInfo;
        private Int32 _AdultsCnt;
        private Int32 _ChildCnt;
        private Int32 _MaintainHrs;
        private Int16 _IsSchAllDays;
        private DateTime _SchFrmDttm;
        private DateTime _SchToDttm;
        private Int64 _ResourceID;
        private Int16 _IsActive;
        /// <summary>
        /// This field and the three after it have no IsNull companion, so callers must test them
        /// for null or empty themselves.
        /// </summary>
        private string _ActivityDesc;
        private string _CategoryDesc;
        private string _UnitDesc;
        private string _Fleet;
        private Int16 _IsDeviceDB;

        /// <summary>
        /// Both child objects are public fields that the constructor creates once per instance, so
        /// each activity owns separate instances that callers fill in place; nothing stops a caller
        /// from assigning null to them.
        /// </summary>
        public BelriniaActPFList objBelriniaActPFList;
        public BelriniaApproval objBelriniaApproval;
        /// <summary>
        /// Initialized here rather than in the constructor, and nothing in this class reads or
        /// changes it.
        /// </summary>
        public char cMode = 'A';        // Mode: A = Add; M = Modify

        //===== WebInspActiveComEvtApprove =====
        private Int16 _ApprovalRequest;

        //===== Wn_inspComEvalBelrinia =====
        private Int32 _ScreenID;
        #endregion
        
        /// <summary>
        /// Every field gets its unset sentinel so the IsNull checks start out true. Without this,
        /// value-type fields would default to 0; for example, JurisIDIsNull would be false on a
        /// blank object because 0 is not Int32.MinValue. Strings are set to null, which is already
        /// their default.
        /// </summary>
        public BelriniaActivity()
        {
            _BelriniaActivityID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _ActivityNo = Int64.MinValue;
            _ReportedPFID = Int64.MinValue;
            _EntryDttm = DateTime.MinValue;
            _ActivityStatus = null;
            _VehID = Int64.MinValue;
            _JMBuildID = Int64.MinValue;
            _JMFloorID = Int64.MinValue;
            _JMPodID = Int64.MinValue;
            _JMCellID = Int64.MinValue;
            _StationID = Int64.MinValue;
            _Category = null;
            _SubCategory = null;
            _ActivityType = null;
            _ActivityDttm = DateTime.MinValue;
            _Priority = null;
            _Subject = null;
            _DueDttm = DateTime.MinValue;
            _RefType = null;
            _RefNbr = null;
            _CompletedDttm = DateTime.MinValue;
            _CurMileage = decimal.MinValue;
            _Hours = Int32.MinValue;
            _IsCms = Int16.MinValue;
            _Custom1 = null;
            _Custom2 = null;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _UnitID = Int64.MinValue;
            _RefID = Int64.MinValue;
            // This assignment runs after the field initializer, so changing only the initializer
            // would have no effect on the starting RecType.
            _RecType = 4;
            _IsAllDays = Int16.MinValue;
            _IsCalendar = Int16.MinValue;
            _AssignedToPFID = Int64.MinValue;
            _ActivityToDttm = DateTime.MinValue;
            _Division = null;
            _Sections = null;
            _Squad = null;
            _ProgName = null;
            _Quantity = decimal.MinValue;
            _LocName = null;
            _ContactName = Int64.MinValue;
            _ContactInfo = null;
            _AdultsCnt = Int32.MinValue;
            _ChildCnt = Int32.MinValue;
            _MaintainHrs = Int32.MinValue;
            _IsSchAllDays = Int16.MinValue;
            _SchFrmDttm = DateTime.MinValue;
            _SchToDttm = DateTime.MinValue;
            _ResourceID = Int64.MinValue;
            _IsActive = Int16.MinValue;
            _ActivityDesc = null;
            _CategoryDesc = null;
            _UnitDesc = null;
            _Fleet = null;
            _IsDeviceDB = Int16.MinValue;

            // Both children are built here, so objBelriniaActPFList and objBelriniaApproval are
            // non-null on every new instance unless a caller replaces them.
            objBelriniaActPFList = new BelriniaActPFList();
            objBelriniaApproval = new BelriniaApproval();
            // _ApprovalRequest and _ScreenID follow the same MinValue convention as the fields
            // above.
            _ApprovalRequest = Int16.MinValue;

            _ScreenID = Int32.MinValue;
        }

        /// <summary>
        /// Setters across the class store the value unchanged with no validation. Writing the
        /// sentinel itself (Int64.MinValue here) makes the matching IsNull report true again, which
        /// is how a field is cleared.
        /// </summary>
        public Int64 BelriniaActivityID
        {
            set
            {
                _BelriniaActivityID = value;
            }
            get
            {
                return _BelriniaActivityID;
            }
        }
        /// <summary>
        /// Example: a new object gives true; after BelriniaActivityID = 0 it gives false, because
        /// only Int64.MinValue counts as unset.
        /// </summary>
        public Boolean BelriniaActivityIDIsNull
        {
            get
            {
                return (_BelriniaActivityID == Int64.MinValue);
            }
        }

        public Int32 JurisID
        {
            set
            {
                _JurisID = value;
            }
            get
            {
                return _JurisID;
            }
        }
        public Boolean JurisIDIsNull
        {
            get
            {
                return (_JurisID == Int32.MinValue);
            }
        }

        public Int64 ActivityNo
        {
            set
            {
                _ActivityNo = value;
            }
            get
            {
                return _ActivityNo;
            }
        }
        public Boolean ActivityNoIsNull
        {
            get
            {
                return (_ActivityNo == Int64.MinValue);
            }
        }

        public Int64 ReportedPFID
        {
            set
            {
                _ReportedPFID = value;
            }
            get
            {
                return _ReportedPFID;
            }
        }
        public Boolean ReportedPFIDIsNull
        {
            get
            {
                return (_ReportedPFID == Int64.MinValue);
            }
        }

        /// <summary>
        /// DateTime fields use DateTime.MinValue as unset. DateTime equality compares ticks only
        /// and ignores Kind, so a MinValue of any Kind still reads as unset in the IsNull check
        /// below.
        /// </summary>
        public DateTime EntryDttm
        {
            set
            {
                _EntryDttm = value;
            }
            get
            {
                return _EntryDttm;
            }
        }
        public Boolean EntryDttmIsNull
        {
            get
            {
                return (_EntryDttm == DateTime.MinValue);
            }
        }

        public string ActivityStatus
        {
            set
            {
                _ActivityStatus = value;
            }
            get
            {
                return _ActivityStatus;
            }
        }
        /// <summary>
        /// Behaves like string.IsNullOrEmpty: null or "" give true, while " " (length 1) gives
        /// false, so whitespace-only text counts as set.
        /// </summary>
        public Boolean ActivityStatusIsNull
        {
            get
            {
                return (_ActivityStatus == null || (_ActivityStatus != null && _ActivityStatus.Length <= 0));
            }
        }

        public Int64 VehID
        {
            set
            {
                _VehID = value;
            }
            get
            {
                return _VehID;
            }
        }
        public Boolean VehIDIsNull
        {
            get
            {
                return (_VehID == Int64.MinValue);
            }
        }

        public Int64 JMBuildID
        {
            set
            {
                _JMBuildID = value;
            }
            get
            {
                return _JMBuildID;
            }
        }
        public Boolean JMBuildIDIsNull
        {
            get
            {
                return (_JMBuildID == Int64.MinValue);
            }
        }

        public Int64 JMFloorID
        {
            set
            {
                _JMFloorID = value;
            }
            get
            {
                return _JMFloorID;
            }
        }
        public Boolean JMFloorIDIsNull
        {
            get
            {
                return (_JMFloorID == Int64.MinValue);
            }
        }

        public Int64 JMPodID
        {
            set
            {
                _JMPodID = value;
            }
            get
            {
                return _JMPodID;
            }
        }
        public Boolean JMPodIDIsNull
        {
            get
            {
                return (_JMPodID == Int64.MinValue);
            }
        }

        public Int64 JMCellID
        {
            set
            {
                _JMCellID = value;
            }
            get
            {
                return _JMCellID;
            }
        }
        public Boolean JMCellIDIsNull
        {
            get
            {
                return (_JMCellID == Int64.MinValue);
            }
        }

        public Int64 StationID
        {
            set
            {
                _StationID = value;
            }
            get
            {
                return _StationID;
            }
        }
        public Boolean StationIDIsNull
        {
            get
            {
                return (_StationID == Int64.MinValue);
            }
        }

        public string Category
        {
            set
            {
                _Category = value;
            }
            get
            {
                return _Category;
            }
        }
        public Boolean CategoryIsNull
        {
            get
            {
                return (_Category == null || (_Category != null && _Category.Length <= 0));
            }
        }

        public string SubCategory
        {
            set
            {
                _SubCategory = value;
            }
            get
            {
                return _SubCategory;
            }
        }
        public Boolean SubCategoryIsNull
        {
            get
            {
                return (_SubCategory == null || (_SubCategory != null && _SubCategory.Length <= 0));
            }
        }

        public string ActivityType
        {
            set
            {
                _ActivityType = value;
            }
            get
            {
                return _ActivityType;
            }
        }
        public Boolean ActivityTypeIsNull
        {
            get
            {
                return (_ActivityType == null || (_ActivityType != null && _ActivityType.Length <= 0));
            }
        }

        public DateTime ActivityDttm
        {
            set
            {
                _ActivityDttm = value;
            }
            get
            {
                return _ActivityDttm;
            }
        }
        public Boolean ActivityDttmIsNull
        {
            get
            {
                return (_ActivityDttm == DateTime.MinValue);
            }
        }

        public string Priority
        {
            set
            {
                _Priority = value;
            }
            get
            {
                return _Priority;
            }
        }
        public Boolean PriorityIsNull
        {
            get
            {
                return (_Priority == null || (_Priority != null && _Priority.Length <= 0));
            }
        }

        public string Subject
        {
            set
            {
                _Subject = value;
            }
            get
            {
                return _Subject;
            }
        }
        public Boolean SubjectIsNull
        {
            get
            {
                return (_Subject == null || (_Subject != null && _Subject.Length <= 0));
            }
        }

        public DateTime DueDttm
        {
            set
            {
                _DueDttm = value;
            }
            get
            {
                return _DueDttm;
            }
        }
        public Boolean DueDttmIsNull
        {
            get
            {
                return (_DueDttm == DateTime.MinValue);
            }
        }

        public string RefType
        {
            set
            {
                _RefType = value;
            }
            get
            {
                return _RefType;
            }
        }
        public Boolean RefTypeIsNull
        {
            get
            {
                return (_RefType == null || (_RefType != null && _RefType.Length <= 0));
            }
        }

        public string RefNbr
        {
            set
            {
                _RefNbr = value;
            }
            get
            {
                return _RefNbr;
            }
        }
        public Boolean RefNbrIsNull
        {
            get
            {
                return (_RefNbr == null || (_RefNbr != null && _RefNbr.Length <= 0));
            }
        }

        public DateTime CompletedDttm
        {
            set
            {
                _CompletedDttm = value;
            }
            get
            {
                return _CompletedDttm;
            }
        }
        public Boolean CompletedDttmIsNull
        {
            get
            {
                return (_CompletedDttm == DateTime.MinValue);
            }
        }

        public decimal CurMileage
        {
            set
            {
                _CurMileage = value;
            }
            get
            {
                return _CurMileage;
            }
        }
        /// <summary>
        /// The comparison is by numeric value, so only decimal.MinValue itself reads as unset; 0 or
        /// any other negative value counts as set.
        /// </summary>
        public Boolean CurMileageIsNull
        {
            get
            {
                return (_CurMileage == decimal.MinValue);
            }
        }

        public Int32 Hours
        {
            set
            {
                _Hours = value;
            }
            get
            {
                return _Hours;
            }
        }
        public Boolean HoursIsNull
        {
            get
            {
                return (_Hours == Int32.MinValue);
            }
        }

        public Int16 IsCms
        {
            set
            {
                _IsCms = value;
            }
            get
            {
                return _IsCms;
            }
        }
        /// <summary>
        /// True only for -32768, so a flag explicitly stored as 0 can be told apart from one never
        /// set.
        /// </summary>
        public Boolean IsCmsIsNull
        {
            get
            {
                return (_IsCms == Int16.MinValue);
            }
        }

        public string Custom1
        {
            set
            {
                _Custom1 = value;
            }
            get
            {
                return _Custom1;
            }
        }
        public Boolean Custom1IsNull
        {
            get
            {
                return (_Custom1 == null || (_Custom1 != null && _Custom1.Length <= 0));
            }
        }

        public string Custom2
        {
            set
            {
                _Custom2 = value;
            }
            get
            {
                return _Custom2;
            }
        }
        public Boolean Custom2IsNull
        {
            get
            {
                return (_Custom2 == null || (_Custom2 != null && _Custom2.Length <= 0));
            }
        }

        public Int64 CreatedPFID
        {
            set
            {
                _CreatedPFID = value;
            }
            get
            {
                return _CreatedPFID;
            }
        }
        public Boolean CreatedPFIDIsNull
        {
            get
            {
                return (_CreatedPFID == Int64.MinValue);
            }
        }

        public DateTime CreatedDttm
        {
            set
            {
                _CreatedDttm = value;
            }
            get
            {
                return _CreatedDttm;
            }
        }
        public Boolean CreatedDttmIsNull
        {
            get
            {
                return (_CreatedDttm == DateTime.MinValue);
            }
        }

        public Int64 ModifiedPFID
        {
            set
            {
                _ModifiedPFID = value;
            }
            get
            {
                return _ModifiedPFID;
            }
        }
        public Boolean ModifiedPFIDIsNull
        {
            get
            {
                return (_ModifiedPFID == Int64.MinValue);
            }
        }

        public DateTime ModifiedDttm
        {
            set
            {
                _ModifiedDttm = value;
            }
            get
            {
                return _ModifiedDttm;
            }
        }
        public Boolean ModifiedDttmIsNull
        {
            get
            {
                return (_ModifiedDttm == DateTime.MinValue);
            }
        }

        public Int64 UnitID
        {
            set
            {
                _UnitID = value;
            }
            get
            {
                return _UnitID;
            }
        }
        public Boolean UnitIDIsNull
        {
            get
            {
                return (_UnitID == Int64.MinValue);
            }
        }

        public Int64 RefID
        {
            set
            {
                _RefID = value;
            }
            get
            {
                return _RefID;
            }
        }
        public Boolean RefIDIsNull
        {
            get
            {
                return (_RefID == Int64.MinValue);
            }
        }

        /// <summary>
        /// Assigning Int16.MinValue is the only way to make RecTypeIsNull true, because
        /// construction always leaves this at 4.
        /// </summary>
        public Int16 RecType
        {
            set
            {
                _RecType = value;
            }
            get
            {
                return _RecType;
            }
        }
        public Boolean RecTypeIsNull
        {
            get
            {
                return (_RecType == Int16.MinValue);
            }
        }

        public Int16 IsAllDays
        {
            set
            {
                _IsAllDays = value;
            }
            get
            {
                return _IsAllDays;
            }
        }
        public Boolean IsAllDaysIsNull
        {
            get
            {
                return (_IsAllDays == Int16.MinValue);
            }
        }

        public Int16 IsCalendar
        {
            set
            {
                _IsCalendar = value;
            }
            get
            {
                return _IsCalendar;
            }
        }
        public Boolean IsCalendarIsNull
        {
            get
            {
                return (_IsCalendar == Int16.MinValue);
            }
        }

        public Int64 AssignedToPFID
        {
            set
            {
                _AssignedToPFID = value;
            }
            get
            {
                return _AssignedToPFID;
            }
        }
        public Boolean AssignedToPFIDIsNull
        {
            get
            {
                return (_AssignedToPFID == Int64.MinValue);
            }
        }

        /// <summary>
        /// The class never compares this with ActivityDttm, so any pair of values is stored as
        /// given.
        /// </summary>
        public DateTime ActivityToDttm
        {
            set
            {
                _ActivityToDttm = value;
            }
            get
            {
                return _ActivityToDttm;
            }
        }
        public Boolean ActivityToDttmIsNull
        {
            get
            {
                return (_ActivityToDttm == DateTime.MinValue);
            }
        }

        public string Division
        {
            set
            {
                _Division = value;
            }
            get
            {
                return _Division;
            }
        }
        public Boolean DivisionIsNull
        {
            get
            {
                return (_Division == null || (_Division != null && _Division.Length <= 0));
            }
        }

        public string Sections
        {
            set
            {
                _Sections = value;
            }
            get
            {
                return _Sections;
            }
        }
        public Boolean SectionsIsNull
        {
            get
            {
                return (_Sections == null || (_Sections != null && _Sections.Length <= 0));
            }
        }

        public string Squad
        {
            set
            {
                _Squad = value;
            }
            get
            {
                return _Squad;
            }
        }
        public Boolean SquadIsNull
        {
            get
            {
                return (_Squad == null || (_Squad != null && _Squad.Length <= 0));
            }
        }

        public string ProgName
        {
            set
            {
                _ProgName = value;
            }
            get
            {
                return _ProgName;
            }
        }
        public Boolean ProgNameIsNull
        {
            get
            {
                return (_ProgName == null || (_ProgName != null && _ProgName.Length <= 0));
            }
        }

        public decimal Quantity
        {
            set
            {
                _Quantity = value;
            }
            get
            {
                return _Quantity;
            }
        }
        public Boolean QuantityIsNull
        {
            get
            {
                return (_Quantity == decimal.MinValue);
            }
        }

        public string LocName
        {
            set
            {
                _LocName = value;
            }
            get
            {
                return _LocName;
            }
        }
        public Boolean LocNameIsNull
        {
            get
            {
                return (_LocName == null || (_LocName != null && _LocName.Length <= 0));
            }
        }

        public Int64 ContactName
        {
            set
            {
                _ContactName = value;
            }
            get
            {
                return _ContactName;
            }
        }
        public Boolean ContactNameIsNull
        {
            get
            {
                return (_ContactName == Int64.MinValue);
            }
        }

        public string ContactInfo
        {
            set
            {
                _ContactInfo = value;
            }
            get
            {
                return _ContactInfo;
            }
        }
        public Boolean ContactInfoIsNull
        {
            get
            {
                return (_ContactInfo == null || (_ContactInfo != null && _ContactInfo.Length <= 0));
            }
        }

        public Int32 AdultsCnt
        {
            set
            {
                _AdultsCnt = value;
            }
            get
            {
                return _AdultsCnt;
            }
        }
        /// <summary>
        /// Counts use Int32.MinValue as unset, so 0 adults is a real, set value. Negative counts
        /// other than the sentinel are not rejected.
        /// </summary>
        public Boolean AdultsCntIsNull
        {
            get
            {
                return (_AdultsCnt == Int32.MinValue);
            }
        }

        public Int32 ChildCnt
        {
            set
            {
                _ChildCnt = value;
            }
            get
            {
                return _ChildCnt;
            }
        }
        public Boolean ChildCntIsNull
        {
            get
            {
                return (_ChildCnt == Int32.MinValue);
            }
        }

        public Int32 MaintainHrs
        {
            set
            {
                _MaintainHrs = value;
            }
            get
            {
                return _MaintainHrs;
            }
        }
        public Boolean MaintainHrsIsNull
        {
            get
            {
                return (_MaintainHrs == Int32.MinValue);
            }
        }

        public Int16 IsSchAllDays
        {
            set
            {
                _IsSchAllDays = value;
            }
            get
            {
                return _IsSchAllDays;
            }
        }
        public Boolean IsSchAllDaysIsNull
        {
            get
            {
                return (_IsSchAllDays == Int16.MinValue);
            }
        }

        /// <summary>
        /// SchFrmDttm and SchToDttm are set and checked separately. Nothing here makes sure both
        /// are set together, or compares them.
        /// </summary>
        public DateTime SchFrmDttm
        {
            set
            {
                _SchFrmDttm = value;
            }
            get
            {
                return _SchFrmDttm;
            }
        }
        public Boolean SchFrmDttmIsNull
        {
            get
            {
                return (_SchFrmDttm == DateTime.MinValue);
            }
        }

        public DateTime SchToDttm
        {
            set
            {
                _SchToDttm = value;
            }
            get
            {
                return _SchToDttm;
            }
        }
        public Boolean SchToDttmIsNull
        {
            get
            {
                return (_SchToDttm == DateTime.MinValue);
            }
        }

        public Int64 ResourceID
        {
            set
            {
                _ResourceID = value;
            }
            get
            {
                return _ResourceID;
            }
        }
        public Boolean ResourceIDIsNull
        {
            get
            {
                return (_ResourceID == Int64.MinValue);
            }
        }

        /// <summary>
        /// The IsNull check for IsActive sits further down, after ScreenIDIsNull, and uses
        /// Int16.MinValue like the other Int16 fields.
        /// </summary>
        public Int16 IsActive
        {
            set
            {
                _IsActive = value;
            }
            get
            {
                return _IsActive;
            }
        }

        /// <summary>
        /// Like the other Int16 values, any short is accepted and only -32768 reads as unset.
        /// </summary>
        public Int16 ApprovalRequest
        {
            set
            {
                _ApprovalRequest = value;
            }
            get
            {
                return _ApprovalRequest;
            }
        }
        public Boolean ApprovalRequestIsNull
        {
            get
            {
                return (_ApprovalRequest == Int16.MinValue);
            }
        }

        /// <summary>
        /// This is an Int32 whose unset marker is Int32.MinValue, not the Int64 sentinel used by
        /// the ID fields, so a manual check must use the MinValue of the matching type.
        /// </summary>
        public Int32 ScreenID
        {
            set
            {
                _ScreenID = value;
            }
            get
            {
                return _ScreenID;
            }
        }
        public Boolean ScreenIDIsNull
        {
            get
            {
                return (_ScreenID == Int32.MinValue);
            }
        }

        /// <summary>
        /// True only while _IsActive still holds Int16.MinValue; an explicit 0 counts as set.
        /// </summary>
        public Boolean IsActiveIsNull
        {
            get
            {
                return (_IsActive == Int16.MinValue);
            }
        }

        /// <summary>
        /// Returns null on a new instance. An empty string set here is returned as is, since no
        /// IsNull logic applies to it.
        /// </summary>
        public string ActivityDesc
        {
            set
            {
                _ActivityDesc = value;
            }
            get
            {
                return _ActivityDesc;
            }
        }

        public string CategoryDesc
        {
            set
            {
                _CategoryDesc = value;
            }
            get
            {
                return _CategoryDesc;
            }
        }

        public string UnitDesc
        {
            set
            {
                _UnitDesc = value;
            }
            get
            {
                return _UnitDesc;
            }
        }

        /// <summary>
        /// Like ActivityDesc, CategoryDesc and UnitDesc, this passes values straight through with
        /// no emptiness check.
        /// </summary>
        public string Fleet
        {
            set
            {
                _Fleet = value;
            }
            get
            {
                return _Fleet;
            }
        }

        /// <summary>
        /// Starts at Int16.MinValue, so IsDeviceDBIsNull stays true until a value is assigned.
        /// </summary>
        public Int16 IsDeviceDB
        {
            set
            {
                _IsDeviceDB = value;
            }
            get
            {
                return _IsDeviceDB;
            }
        }
        public Boolean IsDeviceDBIsNull
        {
            get
            {
                return (_IsDeviceDB == Int16.MinValue);
            }
        }
    }
}
