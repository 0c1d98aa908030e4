/*
 * Holds one standpipe record as plain mutable state. Each value sits in a private field behind a
 * get/set property, paired with an ...IsNull property that reports whether the value is unset.
 * Unset is marked by a sentinel rather than a nullable type: MinValue for integers and DateTime,
 * and null for strings. The constructor assigns that sentinel to every private field. The string
 * IsNull checks treat an empty string like null. The class does no validation, conversion or
 * lookup, so code and description pairs such as ThreadType and ThreadTypeDesc are stored side by
 * side and must each be filled by the caller.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	public class InsStandpipe
    {
		#region Fields
        /// <summary>
        /// Numeric and DateTime fields below hold their type's MinValue when unset. That value is
        /// reserved, so a genuine value equal to it, such as Int64.MinValue as an ID, would read as
        /// unset through the matching IsNull property.
        /// </summary>
        long _StandpipeID ;
        long _RegID ;
        int _JurisID ;
        short _SeqNo ;
        string _FireDept;
        string _HoseConn;
        string _MinOprPres;
        string _ThreadType;
        string _SystemClass;
        /// <summary>
        /// These three flags are shorts rather than bools so that Int16.MinValue (-32768) can mark
        /// them unset. The class places no limit on which other values they carry.
        /// </summary>
        short _IsBackFlow ;
        short _IsPressure ;
        short _IsValve ;
        string _ValveLocation;
        DateTime _HydroTestDttm ;
        DateTime _FlowTestDttm ;
        long _CreatedPFID ;
        DateTime _CreatedDttm ;
        long _ModifiedPFID ;
        DateTime _ModifiedDttm ;
        string _Custom1;
        string _Custom2;
        string _StandpipeType;
        string _StandpipeTypeDesc;
        string _SuperType;
        string _SuperTypeDesc;
        /// <summary>
        /// cMode is public and the constructor does not set it, so a new instance holds the default
        /// char '\0' until a caller assigns one. No IsNull property covers it.
        /// </summary>
        public char cMode;
        string _MinOprPresDesc;
        string _ThreadTypeDesc;
        string _SystemClassDesc;
        /// <summary>
        /// These string fields are kept apart from the short flags _IsBackFlow, _IsPressure and
        /// _IsValve, and nothing in the class keeps the two forms in step.
        /// </summary>
        string _BackFlow;
        string _Pressure;
        string _Valve;

        /// <summary>
        /// Comments and BaseMonthDesc below are public fields with no property and no IsNull check.
        /// They start as null and sit outside the sentinel scheme.
        /// </summary>
        public String Comments;
        /// <summary>
        /// Fields from here down back the properties in the new fields region and follow the same
        /// sentinel convention as the fields above.
        /// </summary>
        DateTime _LastInsDttm;
        DateTime _NextInsDttm;
        short _IsInsReq;
        short _IsDeleted;
        short _IsDeviceDB;
        string _InsCycleDesc;
        string _InsCycle;
        /// <summary>
        /// _BaseMonth is a short whose unset marker is Int16.MinValue. The class does not check it
        /// against any month range, and it is stored apart from the string _OtherMonth.
        /// </summary>
        short _BaseMonth;
        string _OtherMonth;
        public String BaseMonthDesc;
        short _IsTestRecords;
        short _IsFDCConnection;

		#endregion
		/// <summary>
		/// Puts every private field into its unset state, so each IsNull property returns true on a
		/// fresh instance until the matching setter stores a real value.
		/// </summary>
		public InsStandpipe()
		{			

            _StandpipeID = Int64.MinValue;
            _RegID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _SeqNo = Int16.MinValue;
            _FireDept=null;
            _HoseConn=null;
            _MinOprPres=null;
            _ThreadType=null;
            _SystemClass=null;
            _IsBackFlow = Int16.MinValue;
            _IsPressure = Int16.MinValue;
            _IsValve = Int16.MinValue;
            _ValveLocation=null;
            _HydroTestDttm = DateTime.MinValue;
            _FlowTestDttm  = DateTime.MinValue;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _Custom1=null;
            _Custom2=null;
            _MinOprPresDesc = null;
            _ThreadTypeDesc = null;
            _SystemClassDesc = null;
            _BackFlow = null;
            _Pressure = null;
            _Valve = null;
            _LastInsDttm = DateTime.MinValue;
            _NextInsDttm = DateTime.MinValue;
            _IsInsReq = Int16.MinValue;
            _IsDeleted = Int16.MinValue;
            _IsDeviceDB = Int16.MinValue;
            _InsCycle = null;
            _InsCycleDesc = null;
            _BaseMonth = Int16.MinValue;
            _OtherMonth = null;
            _StandpipeType = null;
            _StandpipeTypeDesc = null;
            _SuperType = null;
            _SuperTypeDesc = null;
            _IsTestRecords = Int16.MinValue;
            _IsFDCConnection = Int16.MinValue;

		}

        /// <summary>
        /// Setters store the value exactly as given. Assigning the sentinel (null, an empty string
        /// or MinValue) is how a caller returns a value to the unset state.
        /// </summary>
        public string InsCycleDesc
        {
            get { return this._InsCycleDesc; }
            set { this._InsCycleDesc = value; }
        }
        /// <summary>
        /// String IsNull properties return true for both null and an empty string. With
        /// _InsCycleDesc = "" the length test makes this true, and with "A" it is false. The null
        /// tests are evaluated first, so Length is never read on a null reference.
        /// </summary>
        public Boolean InsCycleDescIsNull
        {
            get { return (this._InsCycleDesc == null || this._InsCycleDesc == null || (this._InsCycleDesc.Length == 0)); }
        }

        /// <summary>
        /// Short flag whose unset marker is Int16.MinValue. IsDeviceDBIsNull compares for exact
        /// equality, so 0 and every other value count as set.
        /// </summary>
        public Int16 IsDeviceDB
        {
            get { return this._IsDeviceDB; }
            set { this._IsDeviceDB = value; }
        }
        public Boolean IsDeviceDBIsNull
        {
            get { return (this._IsDeviceDB == Int16.MinValue); }
        }


        /// <summary>
        /// Identifier properties use Int64.MinValue as unset, so a fresh object reports StandpipeID
        /// as -9223372036854775808. Check StandpipeIDIsNull before treating StandpipeID as a stored
        /// key.
        /// </summary>
        public Int64 StandpipeID
        {
            get { return this._StandpipeID; }
            set { this._StandpipeID = value; }
        }
        public Boolean StandpipeIDIsNull
        {
            get { return (this._StandpipeID == Int64.MinValue); }
        }

        public Int64 RegID
        {
            get { return this._RegID; }
            set { this._RegID = value; }
        }
        public Boolean RegIDIsNull
        {
            get { return (this._RegID == Int64.MinValue); }
        }

        /// <summary>
        /// JurisID is an int, so its sentinel is Int32.MinValue rather than Int64.MinValue. The
        /// comparison in JurisIDIsNull has to match the field's own type for the check to work.
        /// </summary>
        public Int32 JurisID
        {
            get { return this._JurisID; }
            set { this._JurisID = value; }
        }
        public Boolean JurisIDIsNull
        {
            get { return (this._JurisID == Int32.MinValue); }
        }

        /// <summary>
        /// SeqNo is a short, so its unset marker is Int16.MinValue (-32768) and real values are
        /// limited to the Int16 range.
        /// </summary>
        public Int16 SeqNo
        {
            get { return this._SeqNo; }
            set { this._SeqNo = value; }
        }
        public Boolean SeqNoIsNull
        {
            get { return (this._SeqNo == Int16.MinValue); }
        }

        /// <summary>
        /// String properties have no length or format rules; any string, including whitespace, is
        /// stored and counts as set unless it is null or empty.
        /// </summary>
        public String FireDept
        {
            get { return this._FireDept; }
            set { this._FireDept = value; }
        }
        public Boolean FireDeptIsNull
        {
            get { return (this._FireDept == null || this._FireDept == null || (this._FireDept.Length == 0)); }
        }

        public String HoseConn
        {
            get { return this._HoseConn; }
            set { this._HoseConn = value; }
        }
        public Boolean HoseConnIsNull
        {
            get { return (this._HoseConn == null || this._HoseConn == null || (this._HoseConn.Length == 0)); }
        }

        public String MinOprPres
        {
            get { return this._MinOprPres; }
            set { this._MinOprPres = value; }
        }
        public Boolean MinOprPresIsNull
        {
            get { return (this._MinOprPres == null || this._MinOprPres == null || (this._MinOprPres.Length == 0)); }
        }

        public String ThreadType
        {
            get { return this._ThreadType; }
            set { this._ThreadType = value; }
        }
        public Boolean ThreadTypeIsNull
        {
            get { return (this._ThreadType == null || this._ThreadType == null || (this._ThreadType.Length == 0)); }
        }


        /// <summary>
        /// The companion check for this property is named StanpipeTypeIsNull. It tests
        /// _StandpipeType for null or empty in the same way as the other string checks.
        /// </summary>
        public string StandpipeType
        {
            get { return this._StandpipeType; }
            set { this._StandpipeType = value; }
        }
        public Boolean StanpipeTypeIsNull
        {
            get { return (this._StandpipeType == null || this._StandpipeType == null || (this._StandpipeType.Length == 0)); }
        }


        public string SuperType
        {
            get { return this._SuperType; }
            set { this._SuperType = value; }
        }
        public Boolean SuperTypeIsNull
        {
            get { return (this._SuperType == null || this._SuperType == null || (this._SuperType.Length == 0)); }
        }

        /// <summary>
        /// SuperTypeDesc is stored independently of SuperType; setting one never changes the other.
        /// </summary>
        public string SuperTypeDesc
        {
            get { return this._SuperTypeDesc; }
            set { this._SuperTypeDesc = value; }
        }
        public Boolean SuperTypeDescIsNull
        {
            get { return (this._SuperTypeDesc == null || this._SuperTypeDesc == null || (this._SuperTypeDesc.Length == 0)); }
        }
        public String SystemClass
        {
            get { return this._SystemClass; }
            set { this._SystemClass = value; }
        }
        public Boolean SystemClassIsNull
        {
            get { return (this._SystemClass == null || this._SystemClass == null || (this._SystemClass.Length == 0)); }
        }

        /// <summary>
        /// short and Int16 are the same type, so IsBackFlow behaves exactly like IsPressure and
        /// IsValve and shares their Int16.MinValue sentinel.
        /// </summary>
        public short IsBackFlow
        {
            get { return this._IsBackFlow; }
            set { this._IsBackFlow = value; }
        }
        public Boolean IsBackFlowIsNull
        {
            get { return (this._IsBackFlow == Int16.MinValue); }
        }

        public Int16 IsPressure
        {
            get { return this._IsPressure; }
            set { this._IsPressure = value; }
        }
        public Boolean IsPressureIsNull
        {
            get { return (this._IsPressure == Int16.MinValue); }
        }

        public Int16 IsValve
        {
            get { return this._IsValve; }
            set { this._IsValve = value; }
        }
        public Boolean IsValveIsNull
        {
            get { return (this._IsValve == Int16.MinValue); }
        }

        public String ValveLocation
        {
            get { return this._ValveLocation; }
            set { this._ValveLocation = value; }
        }
        public Boolean ValveLocationIsNull
        {
            get { return (this._ValveLocation == null || this._ValveLocation == null || (this._ValveLocation.Length == 0)); }
        }

        /// <summary>
        /// DateTime properties treat DateTime.MinValue as unset. HydroTestDttmIsNull compares for
        /// exact equality, so any other moment, even one tick later, counts as set.
        /// </summary>
        public DateTime HydroTestDttm
        {
            get { return this._HydroTestDttm; }
            set { this._HydroTestDttm = value; }
        }
        public Boolean HydroTestDttmIsNull
        {
            get { return (this._HydroTestDttm == DateTime.MinValue); }
        }

        public DateTime FlowTestDttm
        {
            get { return this._FlowTestDttm; }
            set { this._FlowTestDttm = value; }
        }
        public Boolean FlowTestDttmIsNull
        {
            get { return (this._FlowTestDttm == DateTime.MinValue); }
        }

        /// <summary>
        /// Created and modified audit values are plain stored values. The class never stamps them
        /// itself, so they stay at their sentinels until a caller sets them.
        /// </summary>
        public Int64 CreatedPFID
        {
            get { return this._CreatedPFID; }
            set { this._CreatedPFID = value; }
        }
        public Boolean CreatedPFIDIsNull
        {
            get { return (this._CreatedPFID == Int64.MinValue); }
        }

        public DateTime CreatedDttm
        {
            get { return this._CreatedDttm; }
            set { this._CreatedDttm = value; }
        }
        public Boolean CreatedDttmIsNull
        {
            get { return (this._CreatedDttm == DateTime.MinValue); }
        }


        /// <summary>
        /// IsTestRecords and IsFDCConnection follow the short flag pattern, with Int16.MinValue as
        /// the unset marker.
        /// </summary>
        public Int16 IsTestRecords
        {
            get { return this._IsTestRecords; }
            set { this._IsTestRecords = value; }
        }
        public Boolean IsTestRecordsIsNull
        {
            get { return (this._IsTestRecords == Int16.MinValue); }
        }
        public Int16 IsFDCConnection
        {
            get { return this._IsFDCConnection; }
            set { this._IsFDCConnection = value; }
        }
        public Boolean IsFDCConnectionIsNull
        {
            get { return (this._IsFDCConnection == Int16.MinValue); }
        }
        /// <summary>
        /// ModifiedPFID and ModifiedDttm are independent of the Created pair; updating one pair
        /// leaves the other untouched.
        /// </summary>
        public Int64 ModifiedPFID
        {
            get { return this._ModifiedPFID; }
            set { this._ModifiedPFID = value; }
        }
        public Boolean ModifiedPFIDIsNull
        {
            get { return (this._ModifiedPFID == Int64.MinValue); }
        }

        public DateTime ModifiedDttm
        {
            get { return this._ModifiedDttm; }
            set { this._ModifiedDttm = value; }
        }
        public Boolean ModifiedDttmIsNull
        {
            get { return (this._ModifiedDttm == DateTime.MinValue); }
        }


        /// <summary>
        /// Custom1 and Custom2 carry no meaning inside the class. They are free strings with the
        /// null-or-empty unset rule.
        /// </summary>
        public String Custom1
        {
            get { return this._Custom1; }
            set { this._Custom1 = value; }
        }
        public Boolean Custom1IsNull
        {
            get { return (this._Custom1 == null || this._Custom1 == null || (this._Custom1.Length == 0)); }
        }

        public String Custom2
        {
            get { return this._Custom2; }
            set { this._Custom2 = value; }
        }
        public Boolean Custom2IsNull
        {
            get { return (this._Custom2 == null || this._Custom2 == null || (this._Custom2.Length == 0)); }
        }

        /// <summary>
        /// Description strings such as MinOprPresDesc are never derived from their code fields, so
        /// a description can be set while its code is unset, or the reverse.
        /// </summary>
        public String MinOprPresDesc
        {
            get { return this._MinOprPresDesc; }
            set { this._MinOprPresDesc = value; }
        }
        public Boolean MinOprPresDescIsNull
        {
            get { return (this._MinOprPresDesc == null || this._MinOprPresDesc == null || (this._MinOprPresDesc.Length == 0)); }
        }

        public String ThreadTypeDesc
        {
            get { return this._ThreadTypeDesc; }
            set { this._ThreadTypeDesc = value; }
        }

        public Boolean ThreadTypeDescIsNull
        {
            get { return (this._ThreadTypeDesc == null || this._ThreadTypeDesc == null || (this._ThreadTypeDesc.Length == 0)); }
        }

        public String StandpipeTypeDesc
        {
            get { return this._StandpipeTypeDesc; }
            set { this._StandpipeTypeDesc = value; }
        }
        public Boolean StandpipeTypeDescIsNull
        {
            get { return (this._StandpipeTypeDesc == null || this._StandpipeTypeDesc == null || (this._StandpipeTypeDesc.Length == 0)); }
        }

        public String SystemClassDesc
        {
            get { return this._SystemClassDesc; }
            set { this._SystemClassDesc = value; }
        }
        public Boolean SystemClassDescIsNull
        {
            get { return (this._SystemClassDesc == null || this._SystemClassDesc == null || (this._SystemClassDesc.Length == 0)); }
        }

        /// <summary>
        /// BackFlow, Pressure and Valve are the string counterparts of the short flags above. Each
        /// has its own IsNull check, which tests for null or empty.
        /// </summary>
        public String BackFlow
        {
            get { return this._BackFlow; }
            set { this._BackFlow = value; }
        }
        public Boolean BackFlowIsNull
        {
            get { return (this._BackFlow == null || this._BackFlow == null || (this._BackFlow.Length == 0)); }
        }

        public String Pressure
        {
            get { return this._Pressure; }
            set { this._Pressure = value; }
        }
        public Boolean PressureIsNull
        {
            get { return (this._Pressure == null || this._Pressure == null || (this._Pressure.Length == 0)); }
        }


        public String Valve
        {
            get { return this._Valve; }
            set { this._Valve = value; }
        }
        public Boolean ValveIsNull
        {
            get { return (this._Valve == null || this._Valve == null || (this._Valve.Length == 0)); }
        }

        #region new fields
        /// <summary>
        /// LastInsDttm and NextInsDttm are stored independently. The class computes neither from
        /// the other, from InsCycle or from BaseMonth.
        /// </summary>
        public DateTime LastInsDttm
        {
            get { return this._LastInsDttm; }
            set { this._LastInsDttm = value; }
        }
        public Boolean LastInsDttmIsNull
        {
            get { return (this._LastInsDttm == DateTime.MinValue); }
        }
        public DateTime NextInsDttm
        {
            get { return this._NextInsDttm; }
            set { this._NextInsDttm = value; }
        }
        public Boolean NextInsDttmIsNull
        {
            get { return (this._NextInsDttm == DateTime.MinValue); }
        }
        /// <summary>
        /// IsInsReq uses Int16.MinValue as unset. Any other value, including 0, makes
        /// IsInsReqIsNull false.
        /// </summary>
        public Int16 IsInsReq
        {
            get { return this._IsInsReq; }
            set { this._IsInsReq = value; }
        }
        public Boolean IsInsReqIsNull
        {
            get { return (this._IsInsReq == Int16.MinValue); }
        }

        /// <summary>
        /// IsDeleted is a stored short flag only. Setting it does not affect any other field or how
        /// the object behaves.
        /// </summary>
        public Int16 IsDeleted
        {
            get { return this._IsDeleted; }
            set { this._IsDeleted = value; }
        }
        public Boolean IsDeletedIsNull
        {
            get { return (this._IsDeleted == Int16.MinValue); }
        }
        /// <summary>
        /// InsCycle and InsCycleDesc are separate strings, and neither is derived from the other.
        /// </summary>
        public string InsCycle
        {
            get { return this._InsCycle; }
            set { this._InsCycle = value; }
        }
        public Boolean InsCycleIsNull
        {
            get { return (this._InsCycle == null || this._InsCycle == null || (this._InsCycle.Length == 0)); }
        }

        /// <summary>
        /// BaseMonth is a short with the Int16.MinValue sentinel, while the related OtherMonth is a
        /// string with the null-or-empty rule.
        /// </summary>
        public short BaseMonth
        {
            get { return this._BaseMonth; }
            set { this._BaseMonth = value; }
        }
        public Boolean BaseMonthIsNull
        {
            get { return (this._BaseMonth == Int16.MinValue); }
        }
        public string OtherMonth
        {
            get { return this._OtherMonth; }
            set { this._OtherMonth = value; }
        }
        public Boolean OtherMonthIsNull
        {
            get { return (this._OtherMonth == null || this._OtherMonth == null || (this._OtherMonth.Length == 0)); }
        }
        #endregion


    }
}
