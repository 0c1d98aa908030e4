/*
 * Models a single generator record as private fields behind get/set properties, each paired with a
 * read-only IsNull property, and gathers such records in the InsGeneratorList wrapper. Missing
 * values are encoded with sentinels instead of nullable types: integer fields start at their own
 * type's MinValue, DateTime fields at DateTime.MinValue and strings at null. Every IsNull property
 * compares its field with that sentinel, and the string checks also treat a zero-length string as
 * unset. The constructor sets those sentinels, so a new object reports each backed field as unset
 * until a setter stores a value. InsGeneratorList holds the records in a List, ignores null on Add
 * and answers an out-of-range index with null.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// Setters store whatever they are given without checks, so the sentinel is the only marker of
    /// a missing value. Assigning Int64.MinValue to GeneratorID makes GeneratorIDIsNull true again,
    /// so no field can hold its sentinel as a genuine value.
    /// </summary>
    public class InsGenerator
    {
        /// <summary>
        /// Public field outside the sentinel scheme: the constructor leaves it alone, so it starts
        /// as null by the language default, has no IsNull companion and is read and written
        /// directly.
        /// </summary>
        public string BaseMonthDesc;

        private long _GeneratorID;
        private long _RegID;
        private int _JurisID;
        private short _SeqNo;
        /// <summary>
        /// Manufacturer and ManufactureDesc are separate strings; setting one leaves the other and
        /// its IsNull result untouched, so both must be assigned when both are needed.
        /// </summary>
        private string _Manufacturer;
        private string _ModelNbr;
        private string _Engine;
        private string _Voltage;
        private string _FuelType;
        private string _Power;
        private string _Enclosure;
        private string _Location;
        private string _Notes;
        private short _IsInsReq;
        private string _InsCycle;
        private short _BaseMonth;
        private DateTime _NextInsDttm;
        private DateTime _LastInsDttm;
        private long _CreatedPFID;
        private DateTime _CreatedDttm;
        private long _ModifiedPFID;
        private DateTime _ModifiedDttm;
        private string _Custom1;
        private string _Custom2;
        private short _IsDeleted;
        private string _OtherMonth;
        private string _ManufactureDesc;
        private string _InsCycleDesc;
        private string _FuelDesc;
        private string _EnclosureDesc;
        private short _IsTestRecords;
        private short _IsDeviceDB;
        /// <summary>
        /// Public field set to 'C' when an object is created; it has no property wrapper or IsNull
        /// check, so any caller may overwrite it directly.
        /// </summary>
        public char cMode = 'C';

        /// <summary>
        /// Puts every private field into its unset state. Example: after new InsGenerator(), SeqNo
        /// is -32768 and SeqNoIsNull is true, NextInsDttm is DateTime.MinValue and
        /// NextInsDttmIsNull is true, and Manufacturer is null so ManufacturerIsNull is true. An
        /// integer field left out of this list would start at 0, which its IsNull check would
        /// report as a real value.
        /// </summary>
        public InsGenerator()
        {
            _GeneratorID = Int64.MinValue;
            _RegID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _SeqNo = Int16.MinValue;
            _Manufacturer = null;
            _ModelNbr = null;
            _Engine = null;
            _Voltage = null;
            _FuelType = null;
            _Power = null;
            _Enclosure = null;
            _Location = null;
            _Notes = null;
            _IsInsReq = Int16.MinValue;
            _InsCycle = null;
            _BaseMonth = Int16.MinValue;
            _NextInsDttm = DateTime.MinValue;
            _LastInsDttm = DateTime.MinValue;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _Custom1 = null;
            _Custom2 = null;
            _IsDeleted = Int16.MinValue;
            _OtherMonth = null;
            _ManufactureDesc = null;
            _InsCycleDesc = null;
            _FuelDesc = null;
            _EnclosureDesc = null;
            _IsDeviceDB = Int16.MinValue;
            _IsTestRecords = Int16.MinValue;
        }

        public string FuelDesc
        {
            get
            {
                return _FuelDesc;
            }
            set
            {
                _FuelDesc = value;
            }
        }

        /// <summary>
        /// Treats both null and a zero-length string as unset. Example: FuelDesc = "" gives true,
        /// while FuelDesc = " " gives false because the single space has length 1 and nothing is
        /// trimmed. The same rule holds for every string IsNull check in this class.
        /// </summary>
        public bool FuelDescDescIsNull
        {
            get
            {
                if (_FuelDesc == null)
                    return true;

                if (_FuelDesc == null || _FuelDesc.Length <= 0)
                    return true;

                return false;
            }
        }

        public string EnclosureDesc
        {
            get
            {
                return _EnclosureDesc;
            }
            set
            {
                _EnclosureDesc = value;
            }
        }

        public bool EnclosureDescDescIsNull
        {
            get
            {
                if (_EnclosureDesc == null)
                    return true;

                if (_EnclosureDesc == null || _EnclosureDesc.Length <= 0)
                    return true;

                return false;
            }
        }

        public string InsCycleDesc
        {
            get
            {
                return _InsCycleDesc;
            }
            set
            {
                _InsCycleDesc = value;
            }
        }

        public bool InsCycleDescIsNull
        {
            get
            {
                if (_InsCycleDesc == null)
                    return true;

                if (_InsCycleDesc == null || _InsCycleDesc.Length <= 0)
                    return true;

                return false;
            }
        }

        public long GeneratorID
        {
            get
            {
                return _GeneratorID;
            }
            set
            {
                _GeneratorID = value;
            }
        }

        /// <summary>
        /// Only the exact sentinel counts as missing: GeneratorID values of 0 or -1 report false,
        /// and only Int64.MinValue (-9223372036854775808) reports true.
        /// </summary>
        public bool GeneratorIDIsNull
        {
            get
            {
                if (_GeneratorID == Int64.MinValue)
                    return true;

                return false;
            }
        }
        public long RegID
        {
            get
            {
                return _RegID;
            }
            set
            {
                _RegID = value;
            }
        }

        /// <summary>
        /// RegID uses the same Int64.MinValue sentinel as GeneratorID, so a RegID of 0 is treated
        /// as a stored value.
        /// </summary>
        public bool RegIDIsNull
        {
            get
            {
                if (_RegID == Int64.MinValue)
                    return true;

                return false;
            }
        }
        /// <summary>
        /// JurisID is an int, so its sentinel is Int32.MinValue (-2147483648) rather than the Int64
        /// value used by the long IDs, and JurisIDIsNull compares against that int value.
        /// </summary>
        public int JurisID
        {
            get
            {
                return _JurisID;
            }
            set
            {
                _JurisID = value;
            }
        }

        public bool JurisIDIsNull
        {
            get
            {
                if (_JurisID == Int32.MinValue)
                    return true;

                return false;
            }
        }
        public short SeqNo
        {
            get
            {
                return _SeqNo;
            }
            set
            {
                _SeqNo = value;
            }
        }

        /// <summary>
        /// SeqNo is a short whose sentinel is Int16.MinValue (-32768), leaving -32767 through 32767
        /// as storable values that report false.
        /// </summary>
        public bool SeqNoIsNull
        {
            get
            {
                if (_SeqNo == Int16.MinValue)
                    return true;

                return false;
            }
        }
        public string Manufacturer
        {
            get
            {
                return _Manufacturer;
            }
            set
            {
                _Manufacturer = value;
            }
        }

        public bool ManufacturerIsNull
        {
            get
            {
                if (_Manufacturer == null)
                    return true;

                if (_Manufacturer == null || _Manufacturer.Length <= 0)
                    return true;

                return false;
            }
        }
        public string ModelNbr
        {
            get
            {
                return _ModelNbr;
            }
            set
            {
                _ModelNbr = value;
            }
        }

        public bool ModelNbrIsNull
        {
            get
            {
                if (_ModelNbr == null)
                    return true;

                if (_ModelNbr == null || _ModelNbr.Length <= 0)
                    return true;

                return false;
            }
        }
        public string Engine
        {
            get
            {
                return _Engine;
            }
            set
            {
                _Engine = value;
            }
        }

        public bool EngineIsNull
        {
            get
            {
                if (_Engine == null)
                    return true;

                if (_Engine == null || _Engine.Length <= 0)
                    return true;

                return false;
            }
        }
        public string Voltage
        {
            get
            {
                return _Voltage;
            }
            set
            {
                _Voltage = value;
            }
        }

        public bool VoltageIsNull
        {
            get
            {
                if (_Voltage == null)
                    return true;

                if (_Voltage == null || _Voltage.Length <= 0)
                    return true;

                return false;
            }
        }
        public string FuelType
        {
            get
            {
                return _FuelType;
            }
            set
            {
                _FuelType = value;
            }
        }

        public bool FuelTypeIsNull
        {
            get
            {
                if (_FuelType == null)
                    return true;

                if (_FuelType == null || _FuelType.Length <= 0)
                    return true;

                return false;
            }
        }
        public string Power
        {
            get
            {
                return _Power;
            }
            set
            {
                _Power = value;
            }
        }

        public bool PowerIsNull
        {
            get
            {
                if (_Power == null)
                    return true;

                if (_Power == null || _Power.Length <= 0)
                    return true;

                return false;
            }
        }
        public string Enclosure
        {
            get
            {
                return _Enclosure;
            }
            set
            {
                _Enclosure = value;
            }
        }

        public bool EnclosureIsNull
        {
            get
            {
                if (_Enclosure == null)
                    return true;

                if (_Enclosure == null || _Enclosure.Length <= 0)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Short field with two states visible to this class: the sentinel -32768 means unset, and
        /// any other stored value, including 0, reads as set through IsTestRecordsIsNull.
        /// </summary>
        public short IsTestRecords
        {
            get
            {
                return _IsTestRecords;
            }
            set
            {
                _IsTestRecords = value;
            }
        }

        public bool IsTestRecordsIsNull
        {
            get
            {
                if (_IsTestRecords == Int16.MinValue)
                    return true;

                return false;
            }
        }

        public string Location
        {
            get
            {
                return _Location;
            }
            set
            {
                _Location = value;
            }
        }

        public bool LocationIsNull
        {
            get
            {
                if (_Location == null)
                    return true;

                if (_Location == null || _Location.Length <= 0)
                    return true;

                return false;
            }
        }
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                _Notes = value;
            }
        }

        public bool NotesIsNull
        {
            get
            {
                if (_Notes == null)
                    return true;

                if (_Notes == null || _Notes.Length <= 0)
                    return true;

                return false;
            }
        }
        public short IsInsReq
        {
            get
            {
                return _IsInsReq;
            }
            set
            {
                _IsInsReq = value;
            }
        }

        public bool IsInsReqIsNull
        {
            get
            {
                if (_IsInsReq == Int16.MinValue)
                    return true;

                return false;
            }
        }
        /// <summary>
        /// InsCycle and InsCycleDesc are independent strings with their own IsNull checks; storing
        /// one does not fill in the other.
        /// </summary>
        public string InsCycle
        {
            get
            {
                return _InsCycle;
            }
            set
            {
                _InsCycle = value;
            }
        }

        public bool InsCycleIsNull
        {
            get
            {
                if (_InsCycle == null)
                    return true;

                if (_InsCycle == null || _InsCycle.Length <= 0)
                    return true;

                return false;
            }
        }
        /// <summary>
        /// BaseMonth is a short with the -32768 sentinel; any other value is stored without a range
        /// check, and the public BaseMonthDesc string is not updated when it changes.
        /// </summary>
        public short BaseMonth
        {
            get
            {
                return _BaseMonth;
            }
            set
            {
                _BaseMonth = value;
            }
        }

        public bool BaseMonthIsNull
        {
            get
            {
                if (_BaseMonth == Int16.MinValue)
                    return true;

                return false;
            }
        }
        public DateTime NextInsDttm
        {
            get
            {
                return _NextInsDttm;
            }
            set
            {
                _NextInsDttm = value;
            }
        }

        /// <summary>
        /// DateTime fields use DateTime.MinValue as the sentinel, and because default(DateTime)
        /// equals DateTime.MinValue, assigning an uninitialized DateTime makes NextInsDttmIsNull
        /// true.
        /// </summary>
        public bool NextInsDttmIsNull
        {
            get
            {
                if (_NextInsDttm == DateTime.MinValue)
                    return true;

                return false;
            }
        }
        public DateTime LastInsDttm
        {
            get
            {
                return _LastInsDttm;
            }
            set
            {
                _LastInsDttm = value;
            }
        }

        /// <summary>
        /// LastInsDttm and NextInsDttm are stored independently; setting one neither changes nor
        /// checks the other.
        /// </summary>
        public bool LastInsDttmIsNull
        {
            get
            {
                if (_LastInsDttm == DateTime.MinValue)
                    return true;

                return false;
            }
        }
        /// <summary>
        /// CreatedPFID, CreatedDttm, ModifiedPFID and ModifiedDttm are plain stored values; nothing
        /// in this class fills them in, so they stay at their sentinels until a caller sets them.
        /// </summary>
        public long CreatedPFID
        {
            get
            {
                return _CreatedPFID;
            }
            set
            {
                _CreatedPFID = value;
            }
        }

        public bool CreatedPFIDIsNull
        {
            get
            {
                if (_CreatedPFID == Int64.MinValue)
                    return true;

                return false;
            }
        }
        public DateTime CreatedDttm
        {
            get
            {
                return _CreatedDttm;
            }
            set
            {
                _CreatedDttm = value;
            }
        }

        public bool CreatedDttmIsNull
        {
            get
            {
                if (_CreatedDttm == DateTime.MinValue)
                    return true;

                return false;
            }
        }
        public long ModifiedPFID
        {
            get
            {
                return _ModifiedPFID;
            }
            set
            {
                _ModifiedPFID = value;
            }
        }

        public bool ModifiedPFIDIsNull
        {
            get
            {
                if (_ModifiedPFID == Int64.MinValue)
                    return true;

                return false;
            }
        }
        public DateTime ModifiedDttm
        {
            get
            {
                return _ModifiedDttm;
            }
            set
            {
                _ModifiedDttm = value;
            }
        }

        public bool ModifiedDttmIsNull
        {
            get
            {
                if (_ModifiedDttm == DateTime.MinValue)
                    return true;

                return false;
            }
        }
        /// <summary>
        /// Custom1 and Custom2 follow the string rule: null or "" reads as unset, any other text as
        /// set.
        /// </summary>
        public string Custom1
        {
            get
            {
                return _Custom1;
            }
            set
            {
                _Custom1 = value;
            }
        }

        public bool Custom1IsNull
        {
            get
            {
                if (_Custom1 == null)
                    return true;

                if (_Custom1 == null || _Custom1.Length <= 0)
                    return true;

                return false;
            }
        }
        public string Custom2
        {
            get
            {
                return _Custom2;
            }
            set
            {
                _Custom2 = value;
            }
        }

        public bool Custom2IsNull
        {
            get
            {
                if (_Custom2 == null)
                    return true;

                if (_Custom2 == null || _Custom2.Length <= 0)
                    return true;

                return false;
            }
        }
        /// <summary>
        /// IsDeleted is a short stored as given; its IsNull check separates never set (-32768) from
        /// any stored value, so code reading it should test IsDeletedIsNull before interpreting the
        /// number.
        /// </summary>
        public short IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                _IsDeleted = value;
            }
        }

        public bool IsDeletedIsNull
        {
            get
            {
                if (_IsDeleted == Int16.MinValue)
                    return true;

                return false;
            }
        }
        /// <summary>
        /// OtherMonth is a string, unlike the short BaseMonth, and follows the null-or-empty rule
        /// for OtherMonthIsNull.
        /// </summary>
        public string OtherMonth
        {
            get
            {
                return _OtherMonth;
            }
            set
            {
                _OtherMonth = value;
            }
        }

        public bool OtherMonthIsNull
        {
            get
            {
                if (_OtherMonth == null)
                    return true;

                if (_OtherMonth == null || _OtherMonth.Length <= 0)
                    return true;

                return false;
            }
        }
        public string ManufactureDesc
        {
            get
            {
                return _ManufactureDesc;
            }
            set
            {
                _ManufactureDesc = value;
            }
        }

        public bool ManufactureDescIsNull
        {
            get
            {
                if (_ManufactureDesc == null)
                    return true;

                if (_ManufactureDesc == null || _ManufactureDesc.Length <= 0)
                    return true;

                return false;
            }
        }
        public short IsDeviceDB
        {
            get
            {
                return _IsDeviceDB;
            }
            set
            {
                _IsDeviceDB = value;
            }
        }

        /// <summary>
        /// Like the other short fields, IsDeviceDB reports unset only for -32768.
        /// </summary>
        public bool IsDeviceDBIsNull
        {
            get
            {
                if (_IsDeviceDB == Int16.MinValue)
                    return true;

                return false;
            }
        }
    }

    /// <summary>
    /// Wraps a List&lt;InsGenerator&gt;. The list field is public, so items placed into it directly
    /// skip the null filter in Add, and the indexer can then return a stored null.
    /// </summary>
    public class InsGeneratorList
    {
        public List<InsGenerator> objInsGeneratorList;

        /// <summary>
        /// Creates the list here, so Count is 0 and the indexer returns null for every index right
        /// after construction.
        /// </summary>
        public InsGeneratorList()
        {
            objInsGeneratorList = new List<InsGenerator>();
        }

        /// <summary>
        /// Reads the wrapped list's Count directly, so it also counts items added straight to the
        /// public list.
        /// </summary>
        public int Count
        {
            get
            {
                return objInsGeneratorList.Count;
            }
        }

        /// <summary>
        /// A null argument is ignored and Count stays the same; for example, Add(null) on an empty
        /// list leaves Count at 0, while Add(x) then makes Count 1 with x at index 0.
        /// </summary>
        public void Add(InsGenerator objInsGenerator)
        {
            try
            {
                if (objInsGenerator != null)
                {
                    objInsGeneratorList.Add(objInsGenerator);
                }
            }
            catch (Exception obe)
            {
            }
        }

        /// <summary>
        /// Read-only indexer that returns null instead of throwing for an index outside the list.
        /// Example with two items: this[0] and this[1] return them, while this[2] and this[-1]
        /// return null, so callers must check the result.
        /// </summary>
        public InsGenerator this[int index]
        {
            get
            {
                if (Count == -1 || index < 0 || index >= objInsGeneratorList.Count)
                {
                    return null;
                }
                else
                {
                    return objInsGeneratorList[index];
                }
            }
        }
    }
}
