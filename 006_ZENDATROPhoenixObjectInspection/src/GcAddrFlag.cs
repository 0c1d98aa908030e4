/*
 * Holds one address-flag record as settable properties, with paging and mode fields, plus a list
 * wrapper that collects such records. Number and date fields start at their type's MinValue, and
 * each IsNull property reports whether that marker is still there; string fields count as null
 * when they are null or empty. Callers build a GcAddrFlag, set the values they need, add it to
 * GcAddrFlagList and read items back by position. A position outside the list gives null.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class GcAddrFlag
    {
        /// <summary>
        /// iPageNo, iPageSize and cMode are plain public fields outside the marker scheme. They
        /// start at 1, 0 and 'C' and have no IsNull check, so 0 here is an ordinary value.
        /// </summary>
        public int iPageNo = 1;
        public int iPageSize;
        public char cMode = 'C';
        private Int64 _AddrFlagID;
        private Int32 _JurisID;
        private String _GeoX;
        private String _GeoY;
        private Int64 _TextID;
        private DateTime _DelDttm;
        private DateTime _BegDttm;
        private String _GcType;
        private Int64 _StreetID;
        private Int64 _IntStreetID;
        private Int16 _IntSeqNo;
        private String _Premise;
        private String _AptNo;
        private String _BegAptNo;
        private String _EndAptNo;
        private String _FrmPremiseL;
        private String _ToPremiseL;
        private String _FrmPremiseR;
        private String _ToPremiseR;
        private Int64 _CreatedPFID;
        private DateTime _CreatedDttm;
        private Int64 _ModifiedPFID;
        private DateTime _ModifiedDttm;
        /// <summary>
        /// Remarks is a public field with no IsNull property, and the constructor does not touch
        /// it, so it starts as null by language default.
        /// </summary>
        public String Remarks;

        private String _Custom1;
        private String _Custom2;
        /// <summary>
        /// _DisplayCond and _DespCondition are separate fields behind DisplayCond and
        /// DispCondition, so a value written through one property is not seen through the other.
        /// </summary>
        private String _DisplayCond;
        private Int32 _ProductID;
        private Int16 _IsShared;
        private Int16 _IsCritical;
        private String _Identifier;
        private Int16 _SortOrder;
        private String _TextName;
        private String _Txt;
        private String _Description;
        private String _DespCondition;
        private Int16 _IsDeviceDB;
        private Int64 _RegID;

        /// <summary>
        /// Int64 with Int64.MinValue as the unset marker; RegID = 0 reads as a set value.
        /// </summary>
        public Int64 RegID
        {
            get { return _RegID; }
            set { _RegID = value; }
        }

        public Boolean RegIDIsNull
        {
            get { return (_RegID == Int64.MinValue); }
        }

        public String DispCondition
        {
            get { return _DespCondition; }
            set { _DespCondition = value; }
        }

        /// <summary>
        /// True when the value behind DispCondition is null or empty. DisplayCondIsNull checks the
        /// other field and can give a different answer.
        /// </summary>
        public Boolean DispConditionIsNull
        {
            get { return ((_DespCondition == null) || (_DespCondition == null) || !(_DespCondition.Length > 0)); }
        }

        public String Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public Boolean DescriptionIsNull
        {
            get { return ((_Description == null) || (_Description == null) || !(_Description.Length > 0)); }
        }

        public String Txt
        {
            get { return _Txt; }
            set { _Txt = value; }
        }

        public Boolean TxtIsNull
        {
            get { return ((_Txt == null) || (_Txt == null) || !(_Txt.Length > 0)); }
        }

        public String TextName
        {
            get { return _TextName; }
            set { _TextName = value; }
        }

        public Boolean TextNameIsNull
        {
            get { return ((_TextName == null) || (_TextName == null) || !(_TextName.Length > 0)); }
        }

        /// <summary>
        /// Int16 spans -32768 to 32767, and -32768 is reserved as the unset marker.
        /// </summary>
        public Int16 SortOrder
        {
            get { return _SortOrder; }
            set { _SortOrder = value; }
        }

        public Boolean SortOrderIsNull
        {
            get { return (_SortOrder == Int16.MinValue); }
        }

        /// <summary>
        /// Resets each marker-based field to its no-value state, so every IsNull property reports
        /// true on a new object. The paging fields keep their initializers, and Remarks stays null.
        /// </summary>
        public GcAddrFlag()
        {
            _AddrFlagID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _GeoX = null;
            _GeoY = null;
            _TextID = Int64.MinValue;
            _DelDttm = DateTime.MinValue;
            _BegDttm = DateTime.MinValue;
            _GcType = null;
            _StreetID = Int64.MinValue;
            _IntStreetID = Int64.MinValue;
            _IntSeqNo = Int16.MinValue;
            _Premise = null;
            _AptNo = null;
            _BegAptNo = null;
            _EndAptNo = null;
            _FrmPremiseL = null;
            _ToPremiseL = null;
            _FrmPremiseR = null;
            _ToPremiseR = null;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _Custom1 = null;
            _Custom2 = null;
            _DisplayCond = null;
            _ProductID = Int32.MinValue;
            _IsShared = Int16.MinValue;
            _IsCritical = Int16.MinValue;
            _SortOrder = Int16.MinValue;
            _Identifier = null;
            _TextName = null;
            _Txt = null;
            _Description = null;
            _DespCondition = null;
            _IsDeviceDB = Int16.MinValue;
            _RegID = Int64.MinValue;
        }

        public Int64 AddrFlagID
        {
            get { return _AddrFlagID; }
            set { _AddrFlagID = value; }
        }

        public Boolean AddrFlagIDIsNull
        {
            get { return (_AddrFlagID == Int64.MinValue); }
        }

        public Int32 JurisID
        {
            get { return _JurisID; }
            set { _JurisID = value; }
        }

        public Boolean JurisIDIsNull
        {
            get { return (_JurisID == Int32.MinValue); }
        }

        /// <summary>
        /// Coordinates are kept as strings, with no parsing or format check. GeoXIsNull only tells
        /// empty from non-empty, so "0" counts as set.
        /// </summary>
        public String GeoX
        {
            get { return _GeoX; }
            set { _GeoX = value; }
        }

        public Boolean GeoXIsNull
        {
            get { return ((_GeoX == null) || (_GeoX == null) || !(_GeoX.Length > 0)); }
        }

        public String GeoY
        {
            get { return _GeoY; }
            set { _GeoY = value; }
        }

        public Boolean GeoYIsNull
        {
            get { return ((_GeoY == null) || (_GeoY == null) || !(_GeoY.Length > 0)); }
        }

        public Int64 TextID
        {
            get { return _TextID; }
            set { _TextID = value; }
        }

        public Boolean TextIDIsNull
        {
            get { return (_TextID == Int64.MinValue); }
        }

        /// <summary>
        /// Clearing this date means assigning DateTime.MinValue; DelDttmIsNull then reports true.
        /// </summary>
        public DateTime DelDttm
        {
            get { return _DelDttm; }
            set { _DelDttm = value; }
        }

        public Boolean DelDttmIsNull
        {
            get { return (_DelDttm == DateTime.MinValue); }
        }

        /// <summary>
        /// BegDttm and DelDttm are set independently, and each setter accepts any DateTime.
        /// </summary>
        public DateTime BegDttm
        {
            get { return _BegDttm; }
            set { _BegDttm = value; }
        }

        public Boolean BegDttmIsNull
        {
            get { return (_BegDttm == DateTime.MinValue); }
        }

        public String GcType
        {
            get { return _GcType; }
            set { _GcType = value; }
        }

        public Boolean GcTypeIsNull
        {
            get { return ((_GcType == null) || (_GcType == null) || !(_GcType.Length > 0)); }
        }

        public Int64 StreetID
        {
            get { return _StreetID; }
            set { _StreetID = value; }
        }

        public Boolean StreetIDIsNull
        {
            get { return (_StreetID == Int64.MinValue); }
        }

        public Int64 IntStreetID
        {
            get { return _IntStreetID; }
            set { _IntStreetID = value; }
        }

        public Boolean IntStreetIDIsNull
        {
            get { return (_IntStreetID == Int64.MinValue); }
        }

        /// <summary>
        /// Int16 with Int16.MinValue as the marker; IntSeqNo = 0 is a set value.
        /// </summary>
        public Int16 IntSeqNo
        {
            get { return _IntSeqNo; }
            set { _IntSeqNo = value; }
        }

        public Boolean IntSeqNoIsNull
        {
            get { return (_IntSeqNo == Int16.MinValue); }
        }

        public String Premise
        {
            get { return _Premise; }
            set { _Premise = value; }
        }

        public Boolean PremiseIsNull
        {
            get { return ((_Premise == null) || (_Premise == null) || !(_Premise.Length > 0)); }
        }

        public String AptNo
        {
            get { return _AptNo; }
            set { _AptNo = value; }
        }

        public Boolean AptNoIsNull
        {
            get { return ((_AptNo == null) || (_AptNo == null) || !(_AptNo.Length > 0)); }
        }

        /// <summary>
        /// The apartment bounds are strings stored as given. Each has its own IsNull check, so one
        /// bound can be set while the other is unset.
        /// </summary>
        public String BegAptNo
        {
            get { return _BegAptNo; }
            set { _BegAptNo = value; }
        }

        public Boolean BegAptNoIsNull
        {
            get { return ((_BegAptNo == null) || (_BegAptNo == null) || !(_BegAptNo.Length > 0)); }
        }

        public String EndAptNo
        {
            get { return _EndAptNo; }
            set { _EndAptNo = value; }
        }

        public Boolean EndAptNoIsNull
        {
            get { return ((_EndAptNo == null) || (_EndAptNo == null) || !(_EndAptNo.Length > 0)); }
        }

        /// <summary>
        /// The four premise bounds for the L and R sides are independent strings, and each IsNull
        /// check looks only at its own field.
        /// </summary>
        public String FrmPremiseL
        {
            get { return _FrmPremiseL; }
            set { _FrmPremiseL = value; }
        }

        public Boolean FrmPremiseLIsNull
        {
            get { return ((_FrmPremiseL == null) || (_FrmPremiseL == null) || !(_FrmPremiseL.Length > 0)); }
        }

        public String ToPremiseL
        {
            get { return _ToPremiseL; }
            set { _ToPremiseL = value; }
        }

        public Boolean ToPremiseLIsNull
        {
            get { return ((_ToPremiseL == null) || (_ToPremiseL == null) || !(_ToPremiseL.Length > 0)); }
        }

        public String FrmPremiseR
        {
            get { return _FrmPremiseR; }
            set { _FrmPremiseR = value; }
        }

        public Boolean FrmPremiseRIsNull
        {
            get { return ((_FrmPremiseR == null) || (_FrmPremiseR == null) || !(_FrmPremiseR.Length > 0)); }
        }

        public String ToPremiseR
        {
            get { return _ToPremiseR; }
            set { _ToPremiseR = value; }
        }

        public Boolean ToPremiseRIsNull
        {
            get { return ((_ToPremiseR == null) || (_ToPremiseR == null) || !(_ToPremiseR.Length > 0)); }
        }

        public Int64 CreatedPFID
        {
            get { return _CreatedPFID; }
            set { _CreatedPFID = value; }
        }

        public Boolean CreatedPFIDIsNull
        {
            get { return (_CreatedPFID == Int64.MinValue); }
        }

        public DateTime CreatedDttm
        {
            get { return _CreatedDttm; }
            set { _CreatedDttm = value; }
        }

        public Boolean CreatedDttmIsNull
        {
            get { return (_CreatedDttm == DateTime.MinValue); }
        }

        public Int64 ModifiedPFID
        {
            get { return _ModifiedPFID; }
            set { _ModifiedPFID = value; }
        }

        public Boolean ModifiedPFIDIsNull
        {
            get { return (_ModifiedPFID == Int64.MinValue); }
        }

        public DateTime ModifiedDttm
        {
            get { return _ModifiedDttm; }
            set { _ModifiedDttm = value; }
        }

        public Boolean ModifiedDttmIsNull
        {
            get { return (_ModifiedDttm == DateTime.MinValue); }
        }


        public String Custom1
        {
            get { return _Custom1; }
            set { _Custom1 = value; }
        }

        public Boolean Custom1IsNull
        {
            get { return ((_Custom1 == null) || (_Custom1 == null) || !(_Custom1.Length > 0)); }
        }

        public String Custom2
        {
            get { return _Custom2; }
            set { _Custom2 = value; }
        }

        public Boolean Custom2IsNull
        {
            get { return ((_Custom2 == null) || (_Custom2 == null) || !(_Custom2.Length > 0)); }
        }

        public String DisplayCond
        {
            get { return _DisplayCond; }
            set { _DisplayCond = value; }
        }

        public Boolean DisplayCondIsNull
        {
            get { return ((_DisplayCond == null) || (_DisplayCond == null) || !(_DisplayCond.Length > 0)); }
        }


        /// <summary>
        /// Int32 with Int32.MinValue as its marker, unlike the Int64 identifiers in this class, so
        /// its checks must use the Int32 constant.
        /// </summary>
        public Int32 ProductID
        {
            get { return _ProductID; }
            set { _ProductID = value; }
        }

        public Boolean ProductIDIsNull
        {
            get { return (_ProductID == Int32.MinValue); }
        }

        public Int16 IsShared
        {
            get { return _IsShared; }
            set { _IsShared = value; }
        }

        public Boolean IsSharedIsNull
        {
            get { return (_IsShared == Int16.MinValue); }
        }

        public Int16 IsCritical
        {
            get { return _IsCritical; }
            set { _IsCritical = value; }
        }

        public Boolean IsCriticalIsNull
        {
            get { return (_IsCritical == Int16.MinValue); }
        }

        public String Identifier
        {
            get { return _Identifier; }
            set { _Identifier = value; }
        }

        public Boolean IdentifierIsNull
        {
            get { return ((_Identifier == null) || (_Identifier == null) || !(_Identifier.Length > 0)); }
        }

        public Int16 IsDeviceDB
        {
            get { return _IsDeviceDB; }
            set { _IsDeviceDB = value; }
        }

        public Boolean IsDeviceDBIsNull
        {
            get { return (_IsDeviceDB == Int16.MinValue); }
        }
    }

    public class GcAddrFlagList
    {
        /// <summary>
        /// The list is private, so items can enter only through Add, and a null can never be
        /// stored. A null from the indexer therefore always means a position outside the list.
        /// </summary>
        private List<GcAddrFlag> objGcAddrFlagList;

        /// <summary>
        /// Creates the inner list at once, so Count and the indexer work on a new instance without
        /// a null check.
        /// </summary>
        public GcAddrFlagList()
        {
            objGcAddrFlagList = new List<GcAddrFlag>();
        }


        public int Count
        {
            get { return objGcAddrFlagList.Count; }
        }

        /// <summary>
        /// A null argument is skipped, so Add(null) leaves Count unchanged.
        /// </summary>
        public void Add(GcAddrFlag objGcAddrFlag)
        {
            try
            {
                if (objGcAddrFlag != null)
                {
                    objGcAddrFlagList.Add(objGcAddrFlag);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Read-only access by position that gives null instead of throwing when the position is
        /// outside the list.
        /// </summary>
        public GcAddrFlag this[int index]
        {
            get
            {
                if (Count == -1) return null;
                // Negative positions give null; this[-1] returns null even when the list has
                // items.
                if (index < 0) return null;
                // Positions at or past the end give null. With two items, this[1] returns the
                // second item and this[2] returns null.
                return (index >= objGcAddrFlagList.Count) ? null : this.objGcAddrFlagList[index];
            }
        }
    }
}
