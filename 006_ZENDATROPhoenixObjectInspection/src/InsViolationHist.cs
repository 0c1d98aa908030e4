/*
 * Carries one violation-history record as a property bag with sentinel-based null tracking, plus a
 * list wrapper that gathers such records. Numeric and DateTime fields start at their MinValue, the
 * three money fields start at the most negative decimal, and strings start as null or empty. Each
 * ...IsNull property compares its field against that same sentinel, or for strings checks for null
 * or zero length. A few members are nullable types exposed as public fields instead, and the two
 * nullable DateTime fields are read through non-nullable properties that cast them.
 * InsViolationHistList collects records, drops null additions and answers out-of-range indexes
 * with null.
 */
using System;
using System.Collections.Generic;


namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// Properties copy values in and out of their backing fields without checks, so the only
    /// contract is the sentinel that each IsNull property tests. A caller who stores a value equal
    /// to that sentinel gets a field that reads as unset.
    /// </summary>
    public class InsViolationHist
    {
        private long _InsViolHistID;
        private long _InsHistoryID;
        private long _RegID;
        private int _JurisID;
        private short _SeqNo;
        private short _ViolSeqNo;
        private string _ViolLocation;
        private string _Floor;
        private long _ViolSectID;
        private string _ActRequired;
        private short _IsAbated;
        private DateTime _AbateDttm;
        /// <summary>
        /// new decimal(-1, -1, -1, true, 0) sets all 96 mantissa bits with a negative sign and
        /// scale 0, which equals decimal.MinValue. It marks the amount as unset, the way MinValue
        /// does for the other numeric fields, and the constructor assigns the same value again.
        /// </summary>
        private decimal _PenaltyAmt = new decimal(-1, -1, -1, true, 0);
        private decimal _AddPenaltyAmt = new decimal(-1, -1, -1, true, 0);
        private decimal _RecAmt = new decimal(-1, -1, -1, true, 0);
        private string _Reason;
        private short _IsDaily;
        private short _AbateDays;
        private short _IsInspected;
        private long _InsPFID;
        private DateTime _InsDttm;
        private short _IsAppReq;
        private short _IsApproved;
        private long _AppPFID;
        private DateTime _AppDttm;
        private long _CreatedPFID;
        private DateTime _CreatedDttm;
        private long _ModifiedPFID;
        private DateTime _ModifiedDttm;
        private string _Custom1;
        private string _Custom2;
        private long _InsNo;
        private string _InsType;
        private long _RefID;
        private long _InsDueID;
        private long _ViolCodeID;
        private long _ViolationID;
        private int _InsSysType;
        private long _CheckListID;
        private long _ActionID;
        private string _Category;
        private string _ActionPrint;
        private long _FloorID;
        private string _ViolCode;
        private string _ViolDescr;
        private string _ViolLocationDescr;
        private short _IsVoid;
        private short _IsPrintViolDescr;
        private short _IsRecurring;
        private short _IsDeviceDB;
        /// <summary>
        /// Declared ahead of the other members but handled the same way: the constructor sets
        /// short.MinValue, and IsDeviceDBIsNull reports that value as unset.
        /// </summary>
        public short IsDeviceDB
        {
            get { return this._IsDeviceDB; }
            set { this._IsDeviceDB = value; }
        }
        public long InsViolHistID
        {
            get { return this._InsViolHistID; }
            set { this._InsViolHistID = value; }
        }

        public bool IsDeviceDBIsNull
        {
            get { return this._IsDeviceDB == short.MinValue; }
        }
        public bool InsViolHistIDIsNull
        {
            get { return this._InsViolHistID == long.MinValue; }
        }

        public long InsHistoryID
        {
            get { return this._InsHistoryID; }
            set { this._InsHistoryID = value; }
        }

        public bool InsHistoryIDIsNull
        {
            get { return this._InsHistoryID == long.MinValue; }
        }

        public long RegID
        {
            get { return this._RegID; }
            set { this._RegID = value; }
        }

        public bool RegIDIsNull
        {
            get { return this._RegID == long.MinValue; }
        }

        /// <summary>
        /// JurisID and InsSysType are ints, so their unset marker is int.MinValue rather than the
        /// long.MinValue used by the ID fields.
        /// </summary>
        public int JurisID
        {
            get { return this._JurisID; }
            set { this._JurisID = value; }
        }

        public bool JurisIDIsNull
        {
            get { return this._JurisID == int.MinValue; }
        }

        public short SeqNo
        {
            get { return this._SeqNo; }
            set { this._SeqNo = value; }
        }

        public bool SeqNoIsNull
        {
            get { return this._SeqNo == short.MinValue; }
        }

        public short ViolSeqNo
        {
            get { return this._ViolSeqNo; }
            set { this._ViolSeqNo = value; }
        }

        public bool ViolSeqNoIsNull
        {
            get { return this._ViolSeqNo == short.MinValue; }
        }

        public string ViolLocation
        {
            get { return this._ViolLocation; }
            set { this._ViolLocation = value; }
        }

        /// <summary>
        /// Empty counts as unset just like null: ViolLocation = "" returns true and "A" returns
        /// false. Whitespace is not trimmed, so " " reads as set.
        /// </summary>
        public bool ViolLocationIsNull
        {
            get { return this._ViolLocation == null || this._ViolLocation == null || this._ViolLocation.Length <= 0; }
        }

        public string Floor
        {
            get { return this._Floor; }
            set { this._Floor = value; }
        }

        public bool FloorIsNull
        {
            get { return this._Floor == null || this._Floor == null || this._Floor.Length <= 0; }
        }

        public long ViolSectID
        {
            get { return this._ViolSectID; }
            set { this._ViolSectID = value; }
        }

        public bool ViolSectIDIsNull
        {
            get { return this._ViolSectID == long.MinValue; }
        }

        public string ActRequired
        {
            get { return this._ActRequired; }
            set { this._ActRequired = value; }
        }

        public bool ActRequiredIsNull
        {
            get { return this._ActRequired == null || this._ActRequired == null || this._ActRequired.Length <= 0; }
        }

        /// <summary>
        /// Like the other Is... flag properties, IsAbated is a short rather than a bool. Besides
        /// whatever values callers store, it can hold short.MinValue, which IsAbatedIsNull reports
        /// as unset.
        /// </summary>
        public short IsAbated
        {
            get { return this._IsAbated; }
            set { this._IsAbated = value; }
        }

        public bool IsAbatedIsNull
        {
            get { return this._IsAbated == short.MinValue; }
        }

        public DateTime AbateDttm
        {
            get { return this._AbateDttm; }
            set { this._AbateDttm = value; }
        }

        public bool AbateDttmIsNull
        {
            get { return this._AbateDttm == DateTime.MinValue; }
        }

        public decimal PenaltyAmt
        {
            get { return this._PenaltyAmt; }
            set { this._PenaltyAmt = value; }
        }

        /// <summary>
        /// Compares against the same all-bits negative decimal the field starts with. An amount of
        /// 0 is a real value and reads as not null, so a zero penalty stays distinct from an unset
        /// one.
        /// </summary>
        public bool PenaltyAmtIsNull
        {
            get { return this._PenaltyAmt == new decimal(-1, -1, -1, true, 0); }
        }

        public decimal AddPenaltyAmt
        {
            get { return this._AddPenaltyAmt; }
            set { this._AddPenaltyAmt = value; }
        }

        public bool AddPenaltyAmtIsNull
        {
            get { return this._AddPenaltyAmt == new decimal(-1, -1, -1, true, 0); }
        }

        public decimal RecAmt
        {
            get { return this._RecAmt; }
            set { this._RecAmt = value; }
        }

        public bool RecAmtIsNull
        {
            get { return this._RecAmt == new decimal(-1, -1, -1, true, 0); }
        }

        public string Reason
        {
            get { return this._Reason; }
            set { this._Reason = value; }
        }

        public bool ReasonIsNull
        {
            get { return this._Reason == null || this._Reason == null || this._Reason.Length <= 0; }
        }

        public short IsDaily
        {
            get { return this._IsDaily; }
            set { this._IsDaily = value; }
        }

        public bool IsDailyIsNull
        {
            get { return this._IsDaily == short.MinValue; }
        }

        /// <summary>
        /// As a short, AbateDays holds at most 32767. Only short.MinValue counts as unset, so any
        /// other negative value reads as set.
        /// </summary>
        public short AbateDays
        {
            get { return this._AbateDays; }
            set { this._AbateDays = value; }
        }

        public bool AbateDaysIsNull
        {
            get { return this._AbateDays == short.MinValue; }
        }

        public short IsInspected
        {
            get { return this._IsInspected; }
            set { this._IsInspected = value; }
        }

        public bool IsInspectedIsNull
        {
            get { return this._IsInspected == short.MinValue; }
        }

        public long InsPFID
        {
            get { return this._InsPFID; }
            set { this._InsPFID = value; }
        }

        public bool InsPFIDIsNull
        {
            get { return this._InsPFID == long.MinValue; }
        }

        public DateTime InsDttm
        {
            get { return this._InsDttm; }
            set { this._InsDttm = value; }
        }

        /// <summary>
        /// A DateTime field that was never assigned equals DateTime.MinValue, so it reads as unset
        /// here even without the constructor's explicit assignment.
        /// </summary>
        public bool InsDttmIsNull
        {
            get { return this._InsDttm == DateTime.MinValue; }
        }

        public short IsAppReq
        {
            get { return this._IsAppReq; }
            set { this._IsAppReq = value; }
        }

        public bool IsAppReqIsNull
        {
            get { return this._IsAppReq == short.MinValue; }
        }

        public short IsApproved
        {
            get { return this._IsApproved; }
            set { this._IsApproved = value; }
        }

        public bool IsApprovedIsNull
        {
            get { return this._IsApproved == short.MinValue; }
        }

        public long AppPFID
        {
            get { return this._AppPFID; }
            set { this._AppPFID = value; }
        }

        public bool AppPFIDIsNull
        {
            get { return this._AppPFID == long.MinValue; }
        }

        public DateTime AppDttm
        {
            get { return this._AppDttm; }
            set { this._AppDttm = value; }
        }

        public bool AppDttmIsNull
        {
            get { return this._AppDttm == DateTime.MinValue; }
        }

        public long CreatedPFID
        {
            get { return this._CreatedPFID; }
            set { this._CreatedPFID = value; }
        }

        public bool CreatedPFIDIsNull
        {
            get { return this._CreatedPFID == long.MinValue; }
        }

        public DateTime CreatedDttm
        {
            get { return this._CreatedDttm; }
            set { this._CreatedDttm = value; }
        }

        public bool CreatedDttmIsNull
        {
            get { return this._CreatedDttm == DateTime.MinValue; }
        }

        public long ModifiedPFID
        {
            get { return this._ModifiedPFID; }
            set { this._ModifiedPFID = value; }
        }

        public bool ModifiedPFIDIsNull
        {
            get { return this._ModifiedPFID == long.MinValue; }
        }

        public DateTime ModifiedDttm
        {
            get { return this._ModifiedDttm; }
            set { this._ModifiedDttm = value; }
        }

        public bool ModifiedDttmIsNull
        {
            get { return this._ModifiedDttm == DateTime.MinValue; }
        }

        public string Custom1
        {
            get { return this._Custom1; }
            set { this._Custom1 = value; }
        }

        public bool Custom1IsNull
        {
            get { return this._Custom1 == null || this._Custom1 == null || this._Custom1.Length <= 0; }
        }

        public string Custom2
        {
            get { return this._Custom2; }
            set { this._Custom2 = value; }
        }

        public bool Custom2IsNull
        {
            get { return this._Custom2 == null || this._Custom2 == null || this._Custom2.Length <= 0; }
        }

        public long InsNo
        {
            get { return this._InsNo; }
            set { this._InsNo = value; }
        }

        public bool InsNoIsNull
        {
            get { return this._InsNo == long.MinValue; }
        }

        public string InsType
        {
            get { return this._InsType; }
            set { this._InsType = value; }
        }

        public bool InsTypeIsNull
        {
            get { return this._InsType == null || this._InsType == null || this._InsType.Length <= 0; }
        }

        public long RefID
        {
            get { return this._RefID; }
            set { this._RefID = value; }
        }

        public bool RefIDIsNull
        {
            get { return this._RefID == long.MinValue; }
        }

        public long InsDueID
        {
            get { return this._InsDueID; }
            set { this._InsDueID = value; }
        }

        public bool InsDueIDIsNull
        {
            get { return this._InsDueID == long.MinValue; }
        }

        public long ViolCodeID
        {
            get { return this._ViolCodeID; }
            set { this._ViolCodeID = value; }
        }

        public bool ViolCodeIDIsNull
        {
            get { return this._ViolCodeID == long.MinValue; }
        }

        public long ViolationID
        {
            get { return this._ViolationID; }
            set { this._ViolationID = value; }
        }

        public bool ViolationIDIsNull
        {
            get { return this._ViolationID == long.MinValue; }
        }

        public int InsSysType
        {
            get { return this._InsSysType; }
            set { this._InsSysType = value; }
        }

        public bool InsSysTypeIsNull
        {
            get { return this._InsSysType == int.MinValue; }
        }

        public long CheckListID
        {
            get { return this._CheckListID; }
            set { this._CheckListID = value; }
        }

        public bool CheckListIDIsNull
        {
            get { return this._CheckListID == long.MinValue; }
        }

        public long ActionID
        {
            get { return this._ActionID; }
            set { this._ActionID = value; }
        }

        public bool ActionIDIsNull
        {
            get { return this._ActionID == long.MinValue; }
        }

        public string Category
        {
            get { return this._Category; }
            set { this._Category = value; }
        }

        public bool CategoryIsNull
        {
            get { return this._Category == null || this._Category == null || this._Category.Length <= 0; }
        }

        public string ActionPrint
        {
            get { return this._ActionPrint; }
            set { this._ActionPrint = value; }
        }

        public bool ActionPrintIsNull
        {
            get { return this._ActionPrint == null || this._ActionPrint == null || this._ActionPrint.Length <= 0; }
        }

        public long FloorID
        {
            get { return this._FloorID; }
            set { this._FloorID = value; }
        }

        public bool FloorIDIsNull
        {
            get { return this._FloorID == long.MinValue; }
        }

        public string ViolCode
        {
            get { return this._ViolCode; }
            set { this._ViolCode = value; }
        }

        public bool ViolCodeIsNull
        {
            get { return this._ViolCode == null || this._ViolCode == null || this._ViolCode.Length <= 0; }
        }

        public string ViolDescr
        {
            get { return this._ViolDescr; }
            set { this._ViolDescr = value; }
        }

        public bool ViolDescrIsNull
        {
            get { return this._ViolDescr == null || this._ViolDescr == null || this._ViolDescr.Length <= 0; }
        }

        public string ViolLocationDescr
        {
            get { return this._ViolLocationDescr; }
            set { this._ViolLocationDescr = value; }
        }

        public bool ViolLocationDescrIsNull
        {
            get { return this._ViolLocationDescr == null || this._ViolLocationDescr == null || this._ViolLocationDescr.Length <= 0; }
        }

        public short IsVoid
        {
            get { return this._IsVoid; }
            set { this._IsVoid = value; }
        }

        public bool IsVoidIsNull
        {
            get { return this._IsVoid == short.MinValue; }
        }

        public short IsPrintViolDescr
        {
            get { return this._IsPrintViolDescr; }
            set { this._IsPrintViolDescr = value; }
        }

        public bool IsPrintViolDescrIsNull
        {
            get { return this._IsPrintViolDescr == short.MinValue; }
        }

        public short IsRecurring
        {
            get { return this._IsRecurring; }
            set { this._IsRecurring = value; }
        }

        public bool IsRecurringIsNull
        {
            get { return this._IsRecurring == short.MinValue; }
        }


        /// <summary>
        /// These four flags are public nullable shorts with no IsNull companion. The constructor
        /// sets them to short.MinValue, so a check for unset has to test both for null (after an
        /// explicit null assignment) and for short.MinValue.
        /// </summary>
        public short? IsImminentHazard;

        public short? IsPremVacated;

        public short? IsPremClosed;
        public short? IsPremRemoved;



        /// <summary>
        /// Read and written only through the IHRemoved property, whose IsNull check treats null and
        /// "" alike.
        /// </summary>
        private string _IHRemoved;
        /// <summary>
        /// Public and nullable, so it can be set to null directly, bypassing the IHDeadLineDate
        /// property, whose setter only accepts a non-null DateTime.
        /// </summary>
        public DateTime? _IHDeadLineDate;
        private string _IHDeadLineTime;
        /// <summary>
        /// The constructor never assigns IsTimeExt, so unlike the flags above it starts as null
        /// rather than short.MinValue.
        /// </summary>
        public short? IsTimeExt;

        /// <summary>
        /// Same arrangement as _IHDeadLineDate: a public nullable field behind the non-nullable
        /// TimeExtDttm property.
        /// </summary>
        public DateTime? _TimeExtDttm;
        /// <summary>
        /// These four strings start as string.Empty rather than null, set both by initializer and
        /// by constructor. Their IsNull properties still report true, because zero length counts as
        /// unset.
        /// </summary>
        private string _Severity = string.Empty;
        private string _ViolCodeDesc = string.Empty;
        private string _InsTypeDesc = string.Empty;
        private string _SeverityDesc = string.Empty;

        /// <summary>
        /// Resets every field to its unset sentinel so that each IsNull property returns true on a
        /// new record. IsTimeExt is the one member left at its language default of null.
        /// </summary>
        public InsViolationHist()
        {
            this._InsViolHistID = long.MinValue;
            this._InsHistoryID = long.MinValue;
            this._RegID = long.MinValue;
            this._JurisID = int.MinValue;
            this._SeqNo = short.MinValue;
            this._ViolSeqNo = short.MinValue;
            this._ViolLocation = null;
            this._Floor = null;
            this._ViolSectID = long.MinValue;
            this._ActRequired = null;
            this._IsAbated = short.MinValue;
            this._AbateDttm = DateTime.MinValue;
            // The money fields are set again to the same most-negative decimal that their
            // initializers already assigned.
            this._PenaltyAmt = new decimal(-1, -1, -1, true, 0);
            this._AddPenaltyAmt = new decimal(-1, -1, -1, true, 0);
            this._RecAmt = new decimal(-1, -1, -1, true, 0);
            this._Reason = null;
            this._IsDaily = short.MinValue;
            this._AbateDays = short.MinValue;
            this._IsInspected = short.MinValue;
            this._InsPFID = long.MinValue;
            this._InsDttm = DateTime.MinValue;
            this._IsAppReq = short.MinValue;
            this._IsApproved = short.MinValue;
            this._AppPFID = long.MinValue;
            this._AppDttm = DateTime.MinValue;
            this._CreatedPFID = long.MinValue;
            this._CreatedDttm = DateTime.MinValue;
            this._ModifiedPFID = long.MinValue;
            this._ModifiedDttm = DateTime.MinValue;
            this._Custom1 = null;
            this._Custom2 = null;
            this._InsNo = long.MinValue;
            this._InsType = null;
            this._RefID = long.MinValue;
            this._InsDueID = long.MinValue;
            this._ViolCodeID = long.MinValue;
            this._ViolationID = long.MinValue;
            this._InsSysType = int.MinValue;
            this._CheckListID = long.MinValue;
            this._ActionID = long.MinValue;
            this._Category = null;
            this._ActionPrint = null;
            this._FloorID = long.MinValue;
            this._ViolCode = null;
            this._ViolDescr = null;
            this._ViolLocationDescr = null;
            this._IsVoid = short.MinValue;
            this._IsPrintViolDescr = short.MinValue;
            this._IsRecurring = short.MinValue;
            // These nullable flags get short.MinValue rather than null, so on a fresh record
            // HasValue is true even though the value still means unset.
            this.IsImminentHazard = short.MinValue;
            this.IsPremVacated = short.MinValue;
            this.IsPremClosed = short.MinValue;
            this.IsPremRemoved = short.MinValue;
            this._IHRemoved = null;
            // The nullable dates also start at DateTime.MinValue instead of null, which keeps the
            // casting getters IHDeadLineDate and TimeExtDttm from throwing on a new record.
            this._IHDeadLineDate = DateTime.MinValue;
            this._IHDeadLineTime = null;
            this._TimeExtDttm = DateTime.MinValue;
            this._Severity = string.Empty;
            this._IsDeviceDB = short.MinValue;
            this._ViolCodeDesc = string.Empty;
            this._InsTypeDesc = string.Empty;
            this._SeverityDesc = string.Empty;
            // _IsManual is declared further down the class; declaration order does not affect this
            // assignment.
            this._IsManual = short.MinValue;
        }


        public string IHRemoved
        {
            get { return this._IHRemoved; }
            set { this._IHRemoved = value; }
        }

        public bool IHRemovedIsNull
        {
            get { return this._IHRemoved == null || this._IHRemoved == null || this._IHRemoved.Length <= 0; }
        }

        public string IHDeadLineTime
        {
            get { return this._IHDeadLineTime; }
            set { this._IHDeadLineTime = value; }
        }

        public bool IHDeadLineTimeIsNull
        {
            get { return this._IHDeadLineTime == null || this._IHDeadLineTime == null || this._IHDeadLineTime.Length <= 0; }
        }

        /// <summary>
        /// The getter casts the nullable field to DateTime, which throws InvalidOperationException
        /// if _IHDeadLineDate has been set to null through the public field. The setter always
        /// stores a non-null value.
        /// </summary>
        public DateTime IHDeadLineDate
        {
            get { return (DateTime)this._IHDeadLineDate; }
            set { this._IHDeadLineDate = value; }
        }

        /// <summary>
        /// Uses lifted comparison: a null field does not equal DateTime.MinValue. So this returns
        /// false when _IHDeadLineDate is null and true only for the MinValue sentinel.
        /// </summary>
        public bool IHDeadLineDateIsNull
        {
            get { return this._IHDeadLineDate == DateTime.MinValue; }
        }



        /// <summary>
        /// Same cast and the same null behavior as IHDeadLineDate, applied to _TimeExtDttm.
        /// </summary>
        public DateTime TimeExtDttm
        {
            get { return (DateTime)this._TimeExtDttm; }
            set { this._TimeExtDttm = value; }
        }

        /// <summary>
        /// Like IHDeadLineDateIsNull, this is true only for the MinValue sentinel and false for a
        /// null field.
        /// </summary>
        public bool TimeExtDttmIsNull
        {
            get { return this._TimeExtDttm == DateTime.MinValue; }
        }

        public string Severity
        {
            get { return this._Severity; }
            set { this._Severity = value; }
        }

        /// <summary>
        /// A new record has Severity equal to string.Empty, so this reports true until a non-empty
        /// string is assigned.
        /// </summary>
        public bool SeverityIsNull
        {
            get { return this._Severity == null || this._Severity == null || this._Severity.Length <= 0; }
        }

        public string ViolCodeDesc
        {
            get { return this._ViolCodeDesc; }
            set { this._ViolCodeDesc = value; }
        }

        public bool ViolCodeDescIsNull
        {
            get { return this._ViolCodeDesc == null || this._ViolCodeDesc == null || this._ViolCodeDesc.Length <= 0; }
        }

        public string InsTypeDesc
        {
            get { return this._InsTypeDesc; }
            set { this._InsTypeDesc = value; }
        }

        public bool InsTypeDescIsNull
        {
            get { return this._InsTypeDesc == null || this._InsTypeDesc == null || this._InsTypeDesc.Length <= 0; }
        }

        public string SeverityDesc
        {
            get { return this._SeverityDesc; }
            set { this._SeverityDesc = value; }
        }

        public bool SeverityDescIsNull
        {
            get { return this._SeverityDesc == null || this._SeverityDesc == null || this._SeverityDesc.Length <= 0; }
        }

        /// <summary>
        /// Declared after the constructor but still assigned short.MinValue there, so
        /// IsManualIsNull starts out true.
        /// </summary>
        private short _IsManual;
        public short IsManual
        {
            get { return this._IsManual; }
            set { this._IsManual = value; }
        }

        public bool IsManualIsNull
        {
            get { return this._IsManual == short.MinValue; }
        }

    }

    /// <summary>
    /// Unlike InsViolBookList, this wrapper carries [Serializable], which lets runtime serializers
    /// that require the attribute accept the wrapper type.
    /// </summary>
    [Serializable()]
    public class InsViolationHistList
    {
        /// <summary>
        /// The list is a public field, so items added through it directly skip the null check in
        /// Add and may include null.
        /// </summary>
        public List<InsViolationHist> objInsViolationHistList;

        public InsViolationHistList()
        {
            objInsViolationHistList = new List<InsViolationHist>();
        }
        public int Count
        {
            get { return objInsViolationHistList.Count; }
        }

        /// <summary>
        /// Null records are ignored, so Count reflects only non-null records added through this
        /// method.
        /// </summary>
        public void Add(InsViolationHist objInsViolationHist)
        {
            try
            {
                if (objInsViolationHist != null)
                    objInsViolationHistList.Add(objInsViolationHist);
            }
            catch (Exception)
            {

            }
        }

        public InsViolationHist this[int index]
        {
            get
            {
                if (Count == -1) return null;

                // Returns null for any index outside 0..Count-1: with two items, index 2 gives
                // null rather than an ArgumentOutOfRangeException.
                if (index < 0 || index >= objInsViolationHistList.Count)
                    return null;
                else
                    return objInsViolationHistList[index];
            }
        }
    }
}
