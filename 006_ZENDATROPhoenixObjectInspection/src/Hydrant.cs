/*
 * Holds one hydrant record as a flat set of typed fields, each exposed through a plain get/set
 * property with no validation. Every property except the three trailing public fields has a
 * matching "IsNull" property that reports whether the value still equals its "unset" marker. The
 * constructor writes those markers to every backing field. Numbers and dates use their type's
 * MinValue as the marker. Strings count as unset when they are null or empty. Callers must test
 * the IsNull companion before trusting a value, because an unset number reads back as a very large
 * negative value rather than failing.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// Nothing here computes or cross-checks values, so related fields such as test dates, flows
    /// and permit dates stay exactly as the caller sets them.
    /// </summary>
    public class Hydrant
    {
        /// <summary>
        /// Every numeric field uses its type's MinValue to mean "no value". A real value equal to
        /// MinValue can't be told apart from unset: after HydrantID = Int64.MinValue,
        /// HydrantIDIsNull returns true.
        /// </summary>
        private long _HydrantID;
        private int _JurisID;
        private string _HydrantNbr;
        private string _GridNbr;
        /// <summary>
        /// These flag-like fields are shorts, not bools, so besides a set value they carry a third
        /// "unset" state, Int16.MinValue. Any other number, including 0, counts as present.
        /// </summary>
        private short _IsAvailable;
        private string _Location;
        private long _StreeID;
        private long _IntStreeID;
        private short _IntSeqNo;
        private string _Premise;
        private string _AptNo;
        /// <summary>
        /// For decimals the marker is Decimal.MinValue, not zero. A default decimal of 0 therefore
        /// counts as a real value, so a Latitude of 0 reports LatitudeIsNull as false.
        /// </summary>
        private decimal _Distance;
        private decimal _Longitude;
        private decimal _Latitude;
        private short _IsMarker;
        /// <summary>
        /// For dates the marker is DateTime.MinValue, which is also default(DateTime). A DateTime
        /// left at its default, or assigned one, reads as unset.
        /// </summary>
        private DateTime _InstallDttm;
        private DateTime _PermitFrmDttm;
        private DateTime _PermitToDttm;
        private string _UtilityComp;
        private string _UtilityCompDesc;
        private string _AltWater;
        private string _AltWaterDesc;
        private short _IsRestrict;
        private short _IsPrivate;
        private string _ThreadSize;
        /// <summary>
        /// Flow is an int with an Int32.MinValue marker. CalculatedFlow, MeasureFlow and AvailFlow
        /// further down are decimals with their own markers, and the class keeps the two kinds of
        /// flow independent.
        /// </summary>
        private int _Flow;
        private string _Class;
        private string _ClassDesc;
        private string _StaticPres;
        private string _ResidPres;
        private string _PitotPres;
        private string _MainSize;
        private string _OutletSize;
        private string _Model;
        private string _ModelDesc;
        private string _Color;
        private string _ColorDesc;
        private DateTime _PaintDttm;
        private string _ValveLoc;
        private string _InspectZone;
        private short _BaseMonth;
        private decimal _RegAmt;
        private string _TestCycle;
        private DateTime _TestDttm;
        private DateTime _NextTestDttm;
        private long _CreatedPFID;
        private DateTime _CreatedDttm;
        private long _ModifiedPFID;
        private DateTime _ModifiedDttm;
        private string _Custom1;
        private string _Custom2;
        private string _NextHydrantNbr;
        private string _LastHydrantNbr;
        private string _OtherMonth;
        private long _RegID;
        private long _HydrantRegNo;
        private short _IsInsReq;
        private string _XRef1;
        private short _ISDryHydrant;
        private long _UtilityCompanyID;
        private short _IsService;
        private string _Reason;
        private string _CrossStreet;
        private string _OrificeType;
        private string _OrificeTypeDesc;
        private decimal _OutletSize1;
        private decimal _OutletSize2;
        private decimal _Coefficient;
        private decimal _CalculatedFlow;
        private decimal _MeasureFlow;
        private decimal _AvailFlow;
        private long _HydrantTestID;
        private short _IsDeviceDB;
        private string _Comments;
        private string _InspectZoneDesc;

        #region Constructor
        /// <summary>
        /// Sets every backing field to its unset marker so that each IsNull companion returns true
        /// on a new instance. A new field must be given its marker here; otherwise its IsNull check
        /// compares against a default it never holds (0 for numbers) and reports a value as
        /// present.
        /// </summary>
        public Hydrant()
        {
            // Int64.MinValue here must match the value HydrantIDIsNull compares against, or a
            // fresh object would report an ID.
            this._HydrantID = Int64.MinValue;
            this._JurisID = int.MinValue;
            // Strings start as null. Their IsNull checks also accept the empty string, so "" and
            // null are treated the same.
            this._HydrantNbr = null;
            this._GridNbr = null;
            this._IsAvailable = Int16.MinValue;
            this._Location = null;
            this._StreeID = Int64.MinValue;
            this._IntStreeID = Int64.MinValue;
            this._IntSeqNo = Int16.MinValue;
            this._Premise = null;
            this._AptNo = null;
            this._Distance = Decimal.MinValue;
            this._Longitude = Decimal.MinValue;
            this._Latitude = Decimal.MinValue;
            this._IsMarker = Int16.MinValue;
            this._InstallDttm = DateTime.MinValue;
            this._PermitFrmDttm = DateTime.MinValue;
            this._PermitToDttm = DateTime.MinValue;
            this._UtilityComp = null;
            this._UtilityCompDesc = null;
            this._AltWater = null;
            this._AltWaterDesc = null;
            this._IsRestrict = Int16.MinValue;
            this._IsPrivate = Int16.MinValue;
            this._ThreadSize = null;
            this._Flow = Int32.MinValue;
            this._Class = null;
            this._ClassDesc = null;
            this._StaticPres = null;
            this._ResidPres = null;
            this._PitotPres = null;
            this._MainSize = null;
            this._OutletSize = null;
            this._Model = null;
            this._ModelDesc = null;
            this._Color = null;
            this._ColorDesc = null;
            this._PaintDttm = DateTime.MinValue;
            this._ValveLoc = null;
            this._InspectZone = null;
            this._BaseMonth = Int16.MinValue;
            this._RegAmt = Decimal.MinValue;
            this._TestCycle = null;
            this._TestDttm = DateTime.MinValue;
            this._NextTestDttm = DateTime.MinValue;
            this._CreatedPFID = Int64.MinValue;
            this._CreatedDttm = DateTime.MinValue;
            this._ModifiedPFID = Int64.MinValue;
            this._ModifiedDttm = DateTime.MinValue;
            this._Custom1 = null;
            this._Custom2 = null;
            this._NextHydrantNbr = null;
            this._LastHydrantNbr = null;
            this._OtherMonth = null;
            this._RegID = Int64.MinValue;
            this._HydrantRegNo = Int64.MinValue;
            this._IsInsReq = Int16.MinValue;
            this._XRef1 = null;
            this._ISDryHydrant = Int16.MinValue;
            this._UtilityCompanyID = Int64.MinValue;
            this._IsService = Int16.MinValue;
            this._Reason = null;
            this._CrossStreet = null;
            this._OrificeType = null;
            this._OrificeTypeDesc = null;
            this._OutletSize1 = Decimal.MinValue;
            this._OutletSize2 = Decimal.MinValue;
            this._Coefficient = Decimal.MinValue;
            this._CalculatedFlow = Decimal.MinValue;
            this._MeasureFlow = Decimal.MinValue;
            this._AvailFlow = Decimal.MinValue;
            this._HydrantTestID = Int64.MinValue;
            this._IsDeviceDB = Int16.MinValue;
            this._Comments = null;
            this._InspectZoneDesc = null;
        }
        #endregion

        #region Conforming Properties
        public long HydrantID
        {
            get { return _HydrantID; }
            set { _HydrantID = value; }
        }

        /// <summary>
        /// True only while the ID still holds Int64.MinValue. Zero or a negative ID such as -1
        /// counts as a set value.
        /// </summary>
        public bool HydrantIDIsNull
        {
            get { return _HydrantID == Int64.MinValue; }
        }


        public int JurisID
        {
            get { return _JurisID; }
            set { _JurisID = value; }
        }

        public bool JurisIDIsNull
        {
            get { return _JurisID == Int32.MinValue; }
        }


        public string HydrantNbr
        {
            get { return _HydrantNbr; }
            set { _HydrantNbr = value; }
        }

        /// <summary>
        /// The null test runs first, so the Length check never touches a null reference. Both null
        /// and "" return true, but " " (one space, Length 1) returns false.
        /// </summary>
        public bool HydrantNbrIsNull
        {
            get { return _HydrantNbr == null || _HydrantNbr.Length == 0; }
        }


        public string GridNbr
        {
            get { return _GridNbr; }
            set { _GridNbr = value; }
        }

        public bool GridNbrIsNull
        {
            get { return _GridNbr == null || _GridNbr.Length == 0; }
        }


        public short IsAvailable
        {
            get { return _IsAvailable; }
            set { _IsAvailable = value; }
        }

        /// <summary>
        /// Only Int16.MinValue counts as unset. A flag value of 0 makes this false, so "unset" and
        /// "set to 0" stay distinct.
        /// </summary>
        public bool IsAvailableIsNull
        {
            get { return _IsAvailable == Int16.MinValue; }
        }


        public string Location
        {
            get { return _Location; }
            set { _Location = value; }
        }

        public bool LocationIsNull
        {
            get { return _Location == null || _Location.Length == 0; }
        }


        public long StreeID
        {
            get { return _StreeID; }
            set { _StreeID = value; }
        }

        public bool StreeIDIsNull
        {
            get { return _StreeID == Int64.MinValue; }
        }


        public long IntStreeID
        {
            get { return _IntStreeID; }
            set { _IntStreeID = value; }
        }

        public bool IntStreeIDIsNull
        {
            get { return _IntStreeID == Int64.MinValue; }
        }


        public short IntSeqNo
        {
            get { return _IntSeqNo; }
            set { _IntSeqNo = value; }
        }

        public bool IntSeqNoIsNull
        {
            get { return _IntSeqNo == Int16.MinValue; }
        }


        public string Premise
        {
            get { return _Premise; }
            set { _Premise = value; }
        }

        public bool PremiseIsNull
        {
            get { return _Premise == null || _Premise.Length == 0; }
        }


        public string AptNo
        {
            get { return _AptNo; }
            set { _AptNo = value; }
        }

        public bool AptNoIsNull
        {
            get { return _AptNo == null || _AptNo.Length == 0; }
        }
        

        public decimal Distance
        {
            get { return _Distance; }
            set { _Distance = value; }
        }

        /// <summary>
        /// Compares with Decimal.MinValue exactly, so 0 and negative distances count as present.
        /// </summary>
        public bool DistanceIsNull
        {
            get { return _Distance == Decimal.MinValue; }
        }


        public decimal Longitude
        {
            get { return _Longitude; }
            set { _Longitude = value; }
        }

        /// <summary>
        /// Longitude and Latitude are checked separately. One can be unset while the other is set,
        /// and no range check is applied to either.
        /// </summary>
        public bool LongitudeIsNull
        {
            get { return _Longitude == Decimal.MinValue; }
        }


        public decimal Latitude
        {
            get { return _Latitude; }
            set { _Latitude = value; }
        }

        public bool LatitudeIsNull
        {
            get { return _Latitude == Decimal.MinValue; }
        }


        public short IsMarker
        {
            get { return _IsMarker; }
            set { _IsMarker = value; }
        }

        public bool IsMarkerIsNull
        {
            get { return _IsMarker == Int16.MinValue; }
        }


        public DateTime InstallDttm
        {
            get { return _InstallDttm; }
            set { _InstallDttm = value; }
        }

        /// <summary>
        /// True for a DateTime equal to DateTime.MinValue in any DateTimeKind, because DateTime
        /// equality compares ticks only.
        /// </summary>
        public bool InstallDttmIsNull
        {
            get { return _InstallDttm == DateTime.MinValue; }
        }


        public DateTime PermitFrmDttm
        {
            get { return _PermitFrmDttm; }
            set { _PermitFrmDttm = value; }
        }

        /// <summary>
        /// The permit start and end are stored independently. Nothing enforces that PermitFrmDttm
        /// precedes PermitToDttm, and either can be unset while the other is set.
        /// </summary>
        public bool PermitFrmDttmIsNull
        {
            get { return _PermitFrmDttm == DateTime.MinValue; }
        }


        public DateTime PermitToDttm
        {
            get { return _PermitToDttm; }
            set { _PermitToDttm = value; }
        }

        public bool PermitToDttmIsNull
        {
            get { return _PermitToDttm == DateTime.MinValue; }
        }


        public string UtilityComp
        {
            get { return _UtilityComp; }
            set { _UtilityComp = value; }
        }

        public bool UtilityCompIsNull
        {
            get { return _UtilityComp == null || _UtilityComp.Length == 0; }
        }


        public string UtilityCompDesc
        {
            get { return _UtilityCompDesc; }
            set { _UtilityCompDesc = value; }
        }

        public bool UtilityCompDescIsNull
        {
            get { return _UtilityCompDesc == null || _UtilityCompDesc.Length == 0; }
        }


        public string AltWater
        {
            get { return _AltWater; }
            set { _AltWater = value; }
        }

        public bool AltWaterIsNull
        {
            get { return _AltWater == null || _AltWater.Length == 0; }
        }


        public string AltWaterDesc
        {
            get { return _AltWaterDesc; }
            set { _AltWaterDesc = value; }
        }

        public bool AltWaterDescIsNull
        {
            get { return _AltWaterDesc == null || _AltWaterDesc.Length == 0; }
        }


        public short IsRestrict
        {
            get { return _IsRestrict; }
            set { _IsRestrict = value; }
        }

        public bool IsRestrictIsNull
        {
            get { return _IsRestrict == Int16.MinValue; }
        }


        public short IsPrivate
        {
            get { return _IsPrivate; }
            set { _IsPrivate = value; }
        }

        public bool IsPrivateIsNull
        {
            get { return _IsPrivate == Int16.MinValue; }
        }


        public string ThreadSize
        {
            get { return _ThreadSize; }
            set { _ThreadSize = value; }
        }

        public bool ThreadSizeIsNull
        {
            get { return _ThreadSize == null || _ThreadSize.Length == 0; }
        }


        /// <summary>
        /// Stored as a whole number with no unit conversion. Only Int32.MinValue marks it as unset,
        /// so a Flow of 0 reports FlowIsNull as false.
        /// </summary>
        public int Flow
        {
            get { return _Flow; }
            set { _Flow = value; }
        }

        public bool FlowIsNull
        {
            get { return _Flow == Int32.MinValue; }
        }


        public string Class
        {
            get { return _Class; }
            set { _Class = value; }
        }

        public bool ClassIsNull
        {
            get { return _Class == null || _Class.Length == 0; }
        }


        public string ClassDesc
        {
            get { return _ClassDesc; }
            set { _ClassDesc = value; }
        }

        public bool ClassDescIsNull
        {
            get { return _ClassDesc == null || _ClassDesc.Length == 0; }
        }


        /// <summary>
        /// The three pressure readings are kept as strings, not numbers, so the class never parses
        /// them. Their IsNull checks only test for null or empty text: a value like "N/A" counts as
        /// present.
        /// </summary>
        public string StaticPres
        {
            get { return _StaticPres; }
            set { _StaticPres = value; }
        }

        public bool StaticPresIsNull
        {
            get { return _StaticPres == null || _StaticPres.Length == 0; }
        }


        public string ResidPres
        {
            get { return _ResidPres; }
            set { _ResidPres = value; }
        }

        public bool ResidPresIsNull
        {
            get { return _ResidPres == null || _ResidPres.Length == 0; }
        }


        public string PitotPres
        {
            get { return _PitotPres; }
            set { _PitotPres = value; }
        }

        public bool PitotPresIsNull
        {
            get { return _PitotPres == null || _PitotPres.Length == 0; }
        }


        public string MainSize
        {
            get { return _MainSize; }
            set { _MainSize = value; }
        }

        public bool MainSizeIsNull
        {
            get { return _MainSize == null || _MainSize.Length == 0; }
        }


        public string OutletSize
        {
            get { return _OutletSize; }
            set { _OutletSize = value; }
        }

        public bool OutletSizeIsNull
        {
            get { return _OutletSize == null || _OutletSize.Length == 0; }
        }


        public string Model
        {
            get { return _Model; }
            set { _Model = value; }
        }

        public bool ModelIsNull
        {
            get { return _Model == null || _Model.Length == 0; }
        }


        public string ModelDesc
        {
            get { return _ModelDesc; }
            set { _ModelDesc = value; }
        }

        public bool ModelDescIsNull
        {
            get { return _ModelDesc == null || _ModelDesc.Length == 0; }
        }


        public string Color
        {
            get { return _Color; }
            set { _Color = value; }
        }

        public bool ColorIsNull
        {
            get { return _Color == null || _Color.Length == 0; }
        }


        public string ColorDesc
        {
            get { return _ColorDesc; }
            set { _ColorDesc = value; }
        }

        public bool ColorDescIsNull
        {
            get { return _ColorDesc == null || _ColorDesc.Length == 0; }
        }


        public DateTime PaintDttm
        {
            get { return _PaintDttm; }
            set { _PaintDttm = value; }
        }

        public bool PaintDttmIsNull
        {
            get { return _PaintDttm == DateTime.MinValue; }
        }


        public string ValveLoc
        {
            get { return _ValveLoc; }
            set { _ValveLoc = value; }
        }

        public bool ValveLocIsNull
        {
            get { return _ValveLoc == null || _ValveLoc.Length == 0; }
        }


        public string InspectZone
        {
            get { return _InspectZone; }
            set { _InspectZone = value; }
        }

        public bool InspectZoneIsNull
        {
            get { return _InspectZone == null || _InspectZone.Length == 0; }
        }


        public short BaseMonth
        {
            get { return _BaseMonth; }
            set { _BaseMonth = value; }
        }

        public bool BaseMonthIsNull
        {
            get { return _BaseMonth == Int16.MinValue; }
        }


        /// <summary>
        /// Only Decimal.MinValue marks the amount as unset. A zero amount is a present value.
        /// </summary>
        public decimal RegAmt
        {
            get { return _RegAmt; }
            set { _RegAmt = value; }
        }

        public bool RegAmtIsNull
        {
            get { return _RegAmt == Decimal.MinValue; }
        }


        public string TestCycle
        {
            get { return _TestCycle; }
            set { _TestCycle = value; }
        }

        public bool TestCycleIsNull
        {
            get { return _TestCycle == null || _TestCycle.Length == 0; }
        }


        public DateTime TestDttm
        {
            get { return _TestDttm; }
            set { _TestDttm = value; }
        }

        public bool TestDttmIsNull
        {
            get { return _TestDttm == DateTime.MinValue; }
        }


        /// <summary>
        /// NextTestDttm is not derived from TestDttm or TestCycle here. Changing one leaves the
        /// others untouched, so the caller must keep them consistent.
        /// </summary>
        public DateTime NextTestDttm
        {
            get { return _NextTestDttm; }
            set { _NextTestDttm = value; }
        }

        public bool NextTestDttmIsNull
        {
            get { return _NextTestDttm == DateTime.MinValue; }
        }


        /// <summary>
        /// The created and modified IDs and timestamps are plain storage. No setter stamps the
        /// current time or user on assignment.
        /// </summary>
        public long CreatedPFID
        {
            get { return _CreatedPFID; }
            set { _CreatedPFID = value; }
        }

        public bool CreatedPFIDIsNull
        {
            get { return _CreatedPFID == Int64.MinValue; }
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
            get { return _ModifiedPFID == Int64.MinValue; }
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
            get { return _Custom1 == null || _Custom1.Length == 0; }
        }


        public string Custom2
        {
            get { return _Custom2; }
            set { _Custom2 = value; }
        }

        public bool Custom2IsNull
        {
            get { return _Custom2 == null || _Custom2.Length == 0; }
        }


        /// <summary>
        /// Next and last hydrant numbers are stored as text only. The class doesn't resolve them to
        /// other Hydrant objects or check that they exist.
        /// </summary>
        public string NextHydrantNbr
        {
            get { return _NextHydrantNbr; }
            set { _NextHydrantNbr = value; }
        }

        public bool NextHydrantNbrIsNull
        {
            get { return _NextHydrantNbr == null || _NextHydrantNbr.Length == 0; }
        }


        public string LastHydrantNbr
        {
            get { return _LastHydrantNbr; }
            set { _LastHydrantNbr = value; }
        }

        public bool LastHydrantNbrIsNull
        {
            get { return _LastHydrantNbr == null || _LastHydrantNbr.Length == 0; }
        }


        public string OtherMonth
        {
            get { return _OtherMonth; }
            set { _OtherMonth = value; }
        }

        public bool OtherMonthIsNull
        {
            get { return _OtherMonth == null || _OtherMonth.Length == 0; }
        }


        public long RegID
        {
            get { return _RegID; }
            set { _RegID = value; }
        }

        public bool RegIDIsNull
        {
            get { return _RegID == Int64.MinValue; }
        }


        public long HydrantRegNo
        {
            get { return _HydrantRegNo; }
            set { _HydrantRegNo = value; }
        }

        public bool HydrantRegNoIsNull
        {
            get { return _HydrantRegNo == Int64.MinValue; }
        }


        public short IsInsReq
        {
            get { return _IsInsReq; }
            set { _IsInsReq = value; }
        }

        public bool IsInsReqIsNull
        {
            get { return _IsInsReq == Int16.MinValue; }
        }


        public string XRef1
        {
            get { return _XRef1; }
            set { _XRef1 = value; }
        }

        public bool XRef1IsNull
        {
            get { return _XRef1 == null || _XRef1.Length == 0; }
        }


        public short ISDryHydrant
        {
            get { return _ISDryHydrant; }
            set { _ISDryHydrant = value; }
        }

        public bool ISDryHydrantIsNull
        {
            get { return _ISDryHydrant == Int16.MinValue; }
        }


        public long UtilityCompanyID
        {
            get { return _UtilityCompanyID; }
            set { _UtilityCompanyID = value; }
        }

        public bool UtilityCompanyIDIsNull
        {
            get { return _UtilityCompanyID == Int64.MinValue; }
        }


        public short IsService
        {
            get { return _IsService; }
            set { _IsService = value; }
        }

        public bool IsServiceIsNull
        {
            get { return _IsService == Int16.MinValue; }
        }


        public string Reason
        {
            get { return _Reason; }
            set { _Reason = value; }
        }

        public bool ReasonIsNull
        {
            get { return _Reason == null || _Reason.Length == 0; }
        }


        public string CrossStreet
        {
            get { return _CrossStreet; }
            set { _CrossStreet = value; }
        }

        public bool CrossStreetIsNull
        {
            get { return _CrossStreet == null || _CrossStreet.Length == 0; }
        }

        public string OrificeType
        {
            get { return _OrificeType; }
            set { _OrificeType = value; }
        }

        public bool OrificeTypeIsNull
        {
            get { return _OrificeType == null || _OrificeType.Length == 0; }
        }


        public string OrificeTypeDesc
        {
            get { return _OrificeTypeDesc; }
            set { _OrificeTypeDesc = value; }
        }

        public bool OrificeTypeDescIsNull
        {
            get { return _OrificeTypeDesc == null || _OrificeTypeDesc.Length == 0; }
        }


        /// <summary>
        /// OutletSize1 and OutletSize2 are decimals with a Decimal.MinValue marker, while the
        /// OutletSize property above is a string with a null-or-empty check. The three aren't
        /// linked.
        /// </summary>
        public decimal OutletSize1
        {
            get { return _OutletSize1; }
            set { _OutletSize1 = value; }
        }

        public bool OutletSize1IsNull
        {
            get { return _OutletSize1 == Decimal.MinValue; }
        }


        public decimal OutletSize2
        {
            get { return _OutletSize2; }
            set { _OutletSize2 = value; }
        }

        public bool OutletSize2IsNull
        {
            get { return _OutletSize2 == Decimal.MinValue; }
        }


        public decimal Coefficient
        {
            get { return _Coefficient; }
            set { _Coefficient = value; }
        }

        public bool CoefficientIsNull
        {
            get { return _Coefficient == Decimal.MinValue; }
        }


        /// <summary>
        /// Calculated, measured and available flows are stored as given. Nothing here derives them
        /// from Coefficient, OutletSize1 or OutletSize2, so updating an input leaves these
        /// unchanged.
        /// </summary>
        public decimal CalculatedFlow
        {
            get { return _CalculatedFlow; }
            set { _CalculatedFlow = value; }
        }

        public bool CalculatedFlowIsNull
        {
            get { return _CalculatedFlow == Decimal.MinValue; }
        }


        public decimal MeasureFlow
        {
            get { return _MeasureFlow; }
            set { _MeasureFlow = value; }
        }

        public bool MeasureFlowIsNull
        {
            get { return _MeasureFlow == Decimal.MinValue; }
        }


        public decimal AvailFlow
        {
            get { return _AvailFlow; }
            set { _AvailFlow = value; }
        }

        public bool AvailFlowIsNull
        {
            get { return _AvailFlow == Decimal.MinValue; }
        }


        public short IsDeviceDB
        {
            get { return _IsDeviceDB; }
            set { _IsDeviceDB = value; }
        }

        public bool IsDeviceDBIsNull
        {
            get { return _IsDeviceDB == Int16.MinValue; }
        }


        public long HydrantTestID
        {
            get { return _HydrantTestID; }
            set { _HydrantTestID = value; }
        }

        public bool HydrantTestIDIsNull
        {
            get { return _HydrantTestID == Int64.MinValue; }
        }


        public string Comments
        {
            get { return _Comments; }
            set { _Comments = value; }
        }

        public bool CommentsIsNull
        {
            get { return _Comments == null || _Comments.Length == 0; }
        }


        public string InspectZoneDesc
        {
            get { return _InspectZoneDesc; }
            set { _InspectZoneDesc = value; }
        }

        /// <summary>
        /// Same null-or-empty test as the other string checks, exposed as InspectZoneDescNull
        /// without the "Is" used by its siblings. Callers must use this exact name.
        /// </summary>
        public bool InspectZoneDescNull
        {
            get { return _InspectZoneDesc == null || _InspectZoneDesc.Length == 0; }
        }
        #endregion
        /// <summary>
        /// This public field has no unset marker or IsNull companion, and the constructor doesn't
        /// assign it, so it stays null until a caller sets it.
        /// </summary>
        public InsDue objInsDue;
        /// <summary>
        /// ActivityType and ActivityTypeDesc are public fields, not properties. The constructor
        /// doesn't touch them, so they start as null, and only a null check tells whether they were
        /// filled.
        /// </summary>
        public string ActivityType;
        public string ActivityTypeDesc;
    }
}
