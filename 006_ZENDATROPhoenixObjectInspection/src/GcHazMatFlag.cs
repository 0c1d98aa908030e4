/*
 * Holds one hazardous-material flag record in memory: where it is (street IDs, premise, apartment,
 * location text and codes), what is stored there (container type, capacity, units, quantity),
 * chemical reference values copied alongside, and creation and modification audit values. Every
 * property is a plain get/set over a backing field, with no validation or conversion. Because the
 * fields use non-nullable types, "no value" is held as a sentinel: MinValue for long, int, short
 * and DateTime, and null for strings. The constructor puts every field into that state, and the
 * paired XxxIsNull properties test for it. Instances are gathered by HazMatFlagList.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// Instances are mutable and do not override equality, so two flags with identical values are
	/// still distinct objects, and HazMatFlagList keeps them by reference.
	/// </summary>
	public class GcHazMatFlag

	{

                /// <summary>
                /// Int64.MinValue here means no flag ID has been assigned yet; HazMatFlagIDIsNull
                /// checks for exactly that value, so a real ID of 0 counts as present.
                /// </summary>
                private long _HazMatFlagID;
                private int _JurisID;
                /// <summary>
                /// DateTime.MinValue is also default(DateTime), so a date assigned from an
                /// uninitialised DateTime variable reads as null through DelDttmIsNull and
                /// BegDttmIsNull.
                /// </summary>
                private DateTime _DelDttm;
                private DateTime _BegDttm;
                private string _GcType;
                private long _StreetID;
                private long _IntStreetID;
                /// <summary>
                /// The sentinel for this short is Int16.MinValue (-32768); every other short value,
                /// including 0, counts as a real sequence number.
                /// </summary>
                private short _IntSeqNo;
                private string _Premise;
                private string _AptNo;
                private string _Location;
                private long _HazMatID;
                private string _LocationCode;
                private string _DisplayCond;
                private long _CreatedPFID;
                private DateTime _CreatedDttm;
                private long _ModifiedPFID;
                private DateTime _ModifiedDttm;
                private string _Custom1;
                private string _Custom2;
                private string _ContType;
                private int _ContCapacity;
                private string _HazLocation;
                private string _HazRemarks;
                /// <summary>
                /// These fields are public and the same-named properties read and write them
                /// directly, so assigning the field has exactly the same effect as setting the
                /// property.
                /// </summary>
                public int _Quantity;
                public string _CapacityUnits;
                public string _CapacityUnitsDesc;
                private string _ContainerTypeDesc;
                private string _ContainerCapacityDesc;
                private string _ChemicalnameCode;
                private string _DotID;
                private string _ChemicalName;
                private string _ChemicalGuide;
                private string _DotGuide;
                public string _Comments;
                public string _CameoLink;
                /// <summary>
                /// Uses the Int16.MinValue sentinel like the other shorts, but its companion check
                /// is named IsDeviceDBNull rather than IsDeviceDBIsNull.
                /// </summary>
                public short _IsDeviceDB;
                /// <summary>
                /// _CASNo and _RTECSNo (like _CapacityUnitsDesc and _LocationDesc) are not assigned
                /// in the constructor, but C# starts reference fields as null, so they begin in the
                /// same unset state as the other strings.
                /// </summary>
                public string _CASNo;
                public string _RTECSNo;
                private long _RegID;
                private string _LocationDesc;
                /// <summary>
                /// Starts as 'C' on every new instance and is a public field; nothing in this class
                /// reads or changes it.
                /// </summary>
                public char cMode = 'C';

                //Constructor
                public GcHazMatFlag()
                {

                        // After the constructor, each numeric and date field holds its type's
                        // MinValue and each string is null, so every IsNull property returns true
                        // on a fresh object until a caller assigns values.
                        _HazMatFlagID = Int64.MinValue;
                        _JurisID = Int32.MinValue;
                        _DelDttm = DateTime.MinValue;
                        _BegDttm = DateTime.MinValue;
                        _GcType = null;
                        _StreetID = Int64.MinValue;
                        _IntStreetID = Int64.MinValue;
                        _IntSeqNo = Int16.MinValue;
                        _Premise = null;
                        _AptNo = null;
                        _Location = null;
                        _HazMatID = Int64.MinValue;
                        _LocationCode = null;
                        _DisplayCond = null;
                        _CreatedPFID = Int64.MinValue;
                        _CreatedDttm = DateTime.MinValue;
                        _ModifiedPFID = Int64.MinValue;
                        _ModifiedDttm = DateTime.MinValue;
                        _Custom1 = null;
                        _Custom2 = null;
                        _ContType = null;
                        _ContCapacity = Int32.MinValue;
                        _HazLocation = null;
                        _HazRemarks = null;
                        // A quantity of 0 is kept as a real value; only Int32.MinValue
                        // (-2147483648) reports through QuantityIsNull as unset.
                        _Quantity = Int32.MinValue;
                        _IsDeviceDB = Int16.MinValue;
                        _DotID = null;
                        _ChemicalName = null;
                        _ChemicalGuide = null;
                        _DotGuide = null;
                        _ChemicalnameCode = null;
                        _CameoLink = null;
                        _ContainerTypeDesc = null;
                        _ContainerCapacityDesc = null;
                        _CapacityUnits = null;
                        _RegID = Int64.MinValue;
                        _LocationDesc = null;
                                _Comments = null;
                }


                /// <summary>
                /// Plain pass-through; assigning Int64.MinValue here turns RegIDIsNull back to
                /// true.
                /// </summary>
                public long RegID
                {
                        get { return _RegID; }
                        set { _RegID = value; }
                }
                /// <summary>
                /// Compares against Int64.MinValue only, so negative IDs other than that sentinel
                /// are treated as present.
                /// </summary>
                public bool RegIDIsNull
                {
                        get { return _RegID == Int64.MinValue; }
                }
                /// <summary>
                /// Comments has a public backing field, so this property and direct writes to
                /// _Comments hit the same storage.
                /// </summary>
                public string Comments
                {
                    get { return _Comments; }
                    set { _Comments = value;}
                }
                public bool CommentsIsNull
                {
                        // True when the string is null or has zero length; for example "" gives
                        // true, while a single space has length 1 and gives false, because no
                        // trimming is done.
                        get { return (_Comments == null) || ((_Comments == null) || (_Comments.Length <= 0)); }
                }
                public string DotID
                {
                        get { return _DotID; }
                        set { _DotID = value;}
                }

                public short IsDeviceDB
                {
                        get { return _IsDeviceDB; }
                        set { _IsDeviceDB = value;}
                }
                public bool IsDeviceDBNull
                {
                        // Returns true only for Int16.MinValue; 0 and 1 both count as set values.
                        get { return _IsDeviceDB == Int16.MinValue; }
                }
        public bool DotIDIsNull
        {
            // Follows the same null-or-empty rule as the other string checks: null or "" is unset,
            // any non-empty text, even whitespace, is set.
            get { return (_DotID == null) || ((_DotID == null) || (_DotID.Length <= 0)); }
        }
                public string ChemicalName
                {
                        get { return _ChemicalName; }
                        set { _ChemicalName = value;}
                }
                /// <summary>
                /// LocationDesc and ChemicalnameCode have no IsNull companion, so callers that need
                /// an emptiness test must check for null or empty text themselves.
                /// </summary>
                public string LocationDesc
                {
                        get { return _LocationDesc; }
                        set { _LocationDesc = value;}
                }
                public bool ChemicalNameIsNull
                {
                        get { return (_ChemicalName == null) || ((_ChemicalName == null) || (_ChemicalName.Length <= 0)); }
                }
                public string ChemicalnameCode
                {
                        get { return _ChemicalnameCode; }
                        set { _ChemicalnameCode = value;}
                }
                /// <summary>
                /// Setter listed before getter; the order of accessors has no effect on behaviour.
                /// </summary>
                public string ChemicalGuide
                {
                                set { _ChemicalGuide = value;}
                                get { return _ChemicalGuide; }
                }
                public bool ChemicalGuideIsNull
                {
                        get { return (_ChemicalGuide == null) || ((_ChemicalGuide == null) || (_ChemicalGuide.Length <= 0)); }
                }
                   public string DotGuide
                {
                                set { _DotGuide = value;}
                                get { return _DotGuide; }
                }
                public bool DotGuideIsNull
                {
                        get { return (_DotGuide == null) || ((_DotGuide == null) || (_DotGuide.Length <= 0)); }
                }



                /// <summary>
                /// No uniqueness or range rule is enforced here; any long may be stored, including
                /// negative values.
                /// </summary>
                public long HazMatFlagID
                {
                    get { return _HazMatFlagID; }
                    set { _HazMatFlagID = value;}
                }
                /// <summary>
                /// Used to tell a record that has not been saved or loaded with an ID from one that
                /// has, by comparing to Int64.MinValue.
                /// </summary>
                public bool HazMatFlagIDIsNull
                {
                    get { return _HazMatFlagID == Int64.MinValue; }
                }

                public int JurisID
                {
                    get { return _JurisID; }
                    set { _JurisID = value;}
                }
                /// <summary>
                /// Same sentinel rule with Int32.MinValue; a jurisdiction ID of 0 counts as
                /// present.
                /// </summary>
                public bool JurisIDIsNull
                {
                    get { return _JurisID == Int32.MinValue; }
                }

                public DateTime DelDttm
                {
                    get { return _DelDttm; }
                    set { _DelDttm = value;}
                }
                /// <summary>
                /// True both for a date never set and for one explicitly set to DateTime.MinValue;
                /// the two cases cannot be told apart.
                /// </summary>
                public bool DelDttmIsNull
                {
                    get { return _DelDttm == DateTime.MinValue; }
                }

                public DateTime BegDttm
                {
                    get { return _BegDttm; }
                    set { _BegDttm = value;}
                }
                public bool BegDttmIsNull
                {
                    get { return _BegDttm == DateTime.MinValue; }
                }

                public string GcType
                {
                    get { return _GcType; }
                    set { _GcType = value;}
                }
                public bool GcTypeIsNull
                {
                    // GcType uses the null-or-empty rule, so setting it to "" makes GcTypeIsNull
                    // true even though a value was assigned.
                    get { return (_GcType == null) || ((_GcType == null) || (_GcType.Length <= 0)); }
                }

                public long StreetID
                {
                    get { return _StreetID; }
                    set { _StreetID = value;}
                }
                public bool StreetIDIsNull
                {
                    get { return _StreetID == Int64.MinValue; }
                }

                public long IntStreetID
                {
                    get { return _IntStreetID; }
                    set { _IntStreetID = value;}
                }
                /// <summary>
                /// Each street ID has its own sentinel check, so StreetID can be set while
                /// IntStreetID is still unset.
                /// </summary>
                public bool IntStreetIDIsNull
                {
                    get { return _IntStreetID == Int64.MinValue; }
                }

                public short IntSeqNo
                {
                    get { return _IntSeqNo; }
                    set { _IntSeqNo = value;}
                }
                /// <summary>
                /// For example, IntSeqNo = 0 gives false here; only IntSeqNo = -32768 gives true.
                /// </summary>
                public bool IntSeqNoIsNull
                {
                    get { return _IntSeqNo == Int16.MinValue; }
                }

                public string Premise
                {
                    get { return _Premise; }
                    set { _Premise = value;}
                }
                public bool PremiseIsNull
                {
                    get { return (_Premise == null) || ((_Premise == null) || (_Premise.Length <= 0)); }
                }

                public string AptNo
                {
                    get { return _AptNo; }
                    set { _AptNo = value;}
                }
                public bool AptNoIsNull
                {
                    get { return (_AptNo == null) || ((_AptNo == null) || (_AptNo.Length <= 0)); }
                }

                public string Location
                {
                        get { return _Location; }
                        set { _Location = value;}
                }
                public bool LocationIsNull
                {
                        get { return (_Location == null) || ((_Location == null) || (_Location.Length <= 0)); }
                }

                /// <summary>
                /// Same Int64.MinValue sentinel as HazMat.HazMatID; this class stores the value
                /// only and does not look up or check any HazMat record.
                /// </summary>
                public long HazMatID
                {
                    get { return _HazMatID; }
                    set { _HazMatID = value;}
                }
                public bool HazMatIDIsNull
                {
                    get { return _HazMatID == Int64.MinValue; }
                }

                public string LocationCode
                {
                    get { return _LocationCode; }
                    set { _LocationCode = value;}
                }
                public bool LocationCodeIsNull
                {
                    get { return (_LocationCode == null) || ((_LocationCode == null) || (_LocationCode.Length <= 0)); }
                }

                public string DisplayCond
                {
                    get { return _DisplayCond; }
                    set { _DisplayCond = value;}
                }
                public bool DisplayCondIsNull
                {
                    get { return (_DisplayCond == null) || ((_DisplayCond == null) || (_DisplayCond.Length <= 0)); }
                }

                /// <summary>
                /// Audit values are ordinary settable properties; nothing here fills them from the
                /// clock or a user automatically.
                /// </summary>
                public long CreatedPFID
                {
                    get { return _CreatedPFID; }
                    set { _CreatedPFID = value;}
                }
                public bool CreatedPFIDIsNull
                {
                    get { return _CreatedPFID == Int64.MinValue; }
                }

                public DateTime CreatedDttm
                {
                    get { return _CreatedDttm; }
                    set { _CreatedDttm = value;}
                }
                /// <summary>
                /// Reads true until a caller assigns a creation time other than DateTime.MinValue.
                /// </summary>
                public bool CreatedDttmIsNull
                {
                    get { return _CreatedDttm == DateTime.MinValue; }
                }

                public long ModifiedPFID
                {
                    get { return _ModifiedPFID; }
                    set { _ModifiedPFID = value;}
                }
                public bool ModifiedPFIDIsNull
                {
                    get { return _ModifiedPFID == Int64.MinValue; }
                }

                public DateTime ModifiedDttm
                {
                    get { return _ModifiedDttm; }
                    set { _ModifiedDttm = value;}
                }
                public bool ModifiedDttmIsNull
                {
                    get { return _ModifiedDttm == DateTime.MinValue; }
                }

                public string Custom1
                {
                    get { return _Custom1; }
                    set { _Custom1 = value;}
                }
                public bool Custom1IsNull
                {
                    get { return (_Custom1 == null) || ((_Custom1 == null) || (_Custom1.Length <= 0)); }
                }

                public string Custom2
                {
                    get { return _Custom2; }
                    set { _Custom2 = value;}
                }
                public bool Custom2IsNull
                {
                    get { return (_Custom2 == null) || ((_Custom2 == null) || (_Custom2.Length <= 0)); }
                }

                public string ContType
                {
                        get { return _ContType; }
                        set { _ContType = value;}
                }
                public bool ContTypeIsNull
                {
                        get { return (_ContType == null) || ((_ContType == null) || (_ContType.Length <= 0)); }
                }

                /// <summary>
                /// Capacity is an int with the Int32.MinValue sentinel; no unit conversion happens
                /// here, the units live separately in CapacityUnits.
                /// </summary>
                public int ContCapacity
                {
                        get { return _ContCapacity; }
                        set { _ContCapacity = value;}
                }
                public bool ContCapacityIsNull
                {
                        // A capacity of 0 counts as set; only Int32.MinValue counts as unset.
                        get { return _ContCapacity == Int32.MinValue; }
                }

                public string HazLocation
                {
                        get { return _HazLocation; }
                        set { _HazLocation = value;}
                }
                public bool HazLocationIsNull
                {
                        get { return (_HazLocation == null) || ((_HazLocation == null) || (_HazLocation.Length <= 0)); }
                }

                public string ContainerTypeDesc
                {
                        get { return _ContainerTypeDesc; }
                        set { _ContainerTypeDesc = value;}
                }
                public bool ContainerTypeDescIsNull
                {
                        // Description strings follow the same rule as codes: null or zero length
                        // means unset.
                        get { return (_ContainerTypeDesc == null) || ((_ContainerTypeDesc == null) || (_ContainerTypeDesc.Length <= 0)); }
                }

                public string ContainerCapacityDesc
                {
                        get { return _ContainerCapacityDesc; }
                        set { _ContainerCapacityDesc = value;}
                }
                public bool ContainerCapacityDescIsNull
                {
                        get { return (_ContainerCapacityDesc == null) || ((_ContainerCapacityDesc == null) || (_ContainerCapacityDesc.Length <= 0)); }
                }

                public string HazRemarks
                {
                        get { return _HazRemarks; }
                        set { _HazRemarks = value;}
                }
                public bool HazRemarksIsNull
                {
                    get { return (_HazRemarks == null) || ((_HazRemarks == null) || (_HazRemarks.Length <= 0)); }
                }

                /// <summary>
                /// Checks _CapacityUnits, whose property is declared further down; a null or ""
                /// unit string reports true.
                /// </summary>
                public bool CapacityUnitsIsNull
                {
                    get { return (_CapacityUnits == null) || ((_CapacityUnits == null) || (_CapacityUnits.Length <= 0)); }
                }

                public int Quantity
                {
                    get { return _Quantity; }
                    set { _Quantity = value;}
                }
                /// <summary>
                /// Lets callers distinguish "quantity not given" (Int32.MinValue) from a quantity
                /// of 0.
                /// </summary>
                public bool QuantityIsNull
                {
                    get { return _Quantity == Int32.MinValue; }
                }

                /// <summary>
                /// CameoLink, CASNo and RTECSNo have no IsNull companion in this class, unlike in
                /// HazMat, so an empty string and null are both returned as stored.
                /// </summary>
                public string CameoLink
                {
                        get { return _CameoLink; }
                        set { _CameoLink = value;}
                }

                public string CASNo
                {
                        get { return _CASNo; }
                        set { _CASNo = value;}
                }
                /// <summary>
                /// Plain pass-through to _RTECSNo, which starts null by language default since the
                /// constructor does not set it.
                /// </summary>
                public string RTECSNo
                {
                        get { return _RTECSNo; }
                        set { _RTECSNo = value;}
                }

                       /// <summary>
                       /// Accessor order is setter first; behaviour is the same as the other plain
                       /// properties.
                       /// </summary>
                       public string CapacityUnits
                {
                                set { _CapacityUnits = value;}
                                get { return _CapacityUnits; }
                }

        /// <summary>
        /// The backing field is public and never set in the constructor, so it starts null, and no
        /// IsNull companion exists for it.
        /// </summary>
        public string CapacityUnitsDesc
        {
            set { _CapacityUnitsDesc = value; }
            get { return _CapacityUnitsDesc; }
        }
	}
}
