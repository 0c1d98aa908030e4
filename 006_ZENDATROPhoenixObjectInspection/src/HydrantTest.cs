/*
 * Carries one hydrant test record as private fields, each exposed through a plain get/set property
 * and paired with a read-only IsNull property that says whether the value is still unset. The
 * constructor writes an unset marker into every field: MinValue for the long, int, short, decimal
 * and DateTime fields, and null for the strings. Each IsNull property tests for that same marker,
 * and a string also counts as unset when it is empty, so the constructor and the checks must stay
 * in step. Setters store what they are given without checks or conversion, and the class holds no
 * logic beyond this.
 */
using System;
namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class HydrantTest
    {

        /// <summary>
        /// Starts at long.MinValue, which HydrantTestIDIsNull treats as no ID. An ID whose real
        /// value is long.MinValue therefore cannot be told apart from an unset one, and the same
        /// holds for the other long, int and short fields below.
        /// </summary>
        private long _HydrantTestID;

        private int _JurisID;

        private long _HydrantID;

        private string _ActivityType;

        private string _ActivityTypeDesc;

        /// <summary>
        /// The start and end of the activity are kept as two separate values. Nothing in this class
        /// checks that the from time is not after the to time, or that either is set when the other
        /// is.
        /// </summary>
        private DateTime _ActivityFromDttm;

        private DateTime _ActivityToDttm;

        private long _ActivityPFID;

        private DateTime _NextDueDttm;

        /// <summary>
        /// The static, residual and pitot pressure readings are held as text, so setting them does
        /// no parsing or range check. A reading of "0" counts as set, while "" counts as unset.
        /// </summary>
        private string _StaticPres;

        private string _ResidPres;

        private string _PitotPres;

        private string _Color;

        private string _ColorDesc;

        /// <summary>
        /// Custom1 to Custom10 are ten free string slots with no meaning fixed by this class. Each
        /// follows the same null-or-empty rule as the other strings.
        /// </summary>
        private string _Custom1;

        private string _Custom2;

        private string _Custom3;

        private string _Custom4;

        private string _Custom5;

        private string _Custom6;

        private string _Custom7;

        private string _Custom8;

        private string _Custom9;

        private string _Custom10;

        private long _CreatedPFID;

        private DateTime _CreatedDttm;

        private long _ModifiedPFID;

        private DateTime _ModifiedDttm;

        /// <summary>
        /// The three flow figures use decimal.MinValue, not zero, as the unset marker. A measured
        /// flow of 0 is kept as a real reading, and its IsNull property returns false.
        /// </summary>
        private decimal _MeasureFlow;

        private decimal _CalculatedFlow;

        private decimal _AvailFlow;

        private string _Location;

        /// <summary>
        /// Kept as short instead of bool, which leaves room for short.MinValue as the unset marker.
        /// Any other number, 0 included, reads as set for IsDeviceDBIsNull.
        /// </summary>
        private short _IsDeviceDB;

        private short _IsFPB;

        private string _TestNotes;

        /// <summary>
        /// Writes the unset marker into each field, so every IsNull property of a fresh object
        /// returns true. A numeric field added later but left out here would start at 0, which its
        /// IsNull check reads as a real value. A DateTime field left out would still read as unset,
        /// because its default is DateTime.MinValue.
        /// </summary>
        public HydrantTest()
        {

            this._HydrantTestID = long.MinValue;

            this._JurisID = int.MinValue;

            this._HydrantID = long.MinValue;

            this._ActivityType = null;

            this._ActivityTypeDesc = null;

            this._ActivityFromDttm = DateTime.MinValue;

            this._ActivityToDttm = DateTime.MinValue;

            this._ActivityPFID = long.MinValue;

            this._NextDueDttm = DateTime.MinValue;

            this._StaticPres = null;

            this._ResidPres = null;

            this._PitotPres = null;

            this._Color = null;

            this._ColorDesc = null;

            this._Custom1 = null;

            this._Custom2 = null;

            this._Custom3 = null;

            this._Custom4 = null;

            this._Custom5 = null;

            this._Custom6 = null;

            this._Custom7 = null;

            this._Custom8 = null;

            this._Custom9 = null;

            this._Custom10 = null;

            this._CreatedPFID = long.MinValue;

            this._CreatedDttm = DateTime.MinValue;

            this._ModifiedPFID = long.MinValue;

            this._ModifiedDttm = DateTime.MinValue;

            this._MeasureFlow = decimal.MinValue;

            this._CalculatedFlow = decimal.MinValue;

            this._AvailFlow = decimal.MinValue;

            this._IsDeviceDB = short.MinValue;

            this._IsFPB = short.MinValue;

            this._Location = null;

            this._TestNotes = null;
        }

        /// <summary>
        /// Until assigned, this returns long.MinValue (-9223372036854775808) rather than failing.
        /// Callers that skip HydrantTestIDIsNull get that number as if it were an ID.
        /// </summary>
        public long HydrantTestID
        {
            get { return this._HydrantTestID; }
            set { this._HydrantTestID = value; }
        }

        /// <summary>
        /// True only while the value equals long.MinValue. After HydrantTestID = 0, or after any
        /// negative ID other than long.MinValue, it returns false.
        /// </summary>
        public bool HydrantTestIDIsNull
        {
            get { return this._HydrantTestID == long.MinValue; }
        }

        public int JurisID
        {
            get { return this._JurisID; }
            set { this._JurisID = value; }
        }

        public bool JurisIDIsNull
        {
            get { return this._JurisID == int.MinValue; }
        }

        public long HydrantID
        {
            get { return this._HydrantID; }
            set { this._HydrantID = value; }
        }

        public bool HydrantIDIsNull
        {
            get { return this._HydrantID == long.MinValue; }
        }

        public string ActivityType
        {
            get { return this._ActivityType; }
            set { this._ActivityType = value; }
        }

        public bool ActivityTypeIsNull
        {
            // True for null or a zero-length string. Only Length is checked, so whitespace counts
            // as set: "" gives true and " " gives false.
            get { return (this._ActivityType == null || (this._ActivityType != null && !(this._ActivityType.Length > 0))); }
        }

        public string ActivityTypeDesc
        {
            get { return this._ActivityTypeDesc; }
            set { this._ActivityTypeDesc = value; }
        }

        public bool ActivityTypeDescIsNull
        {
            get { return (this._ActivityTypeDesc == null || (this._ActivityTypeDesc != null && !(this._ActivityTypeDesc.Length > 0))); }
        }

        public DateTime ActivityFromDttm
        {
            get { return this._ActivityFromDttm; }
            set { this._ActivityFromDttm = value; }
        }

        public bool ActivityFromDttmIsNull
        {
            // Compares with DateTime.MinValue, which is also default(DateTime). A DateTime that
            // was never assigned elsewhere and then copied in here also reads as unset.
            get { return this._ActivityFromDttm == DateTime.MinValue; }
        }

        public DateTime ActivityToDttm
        {
            get { return this._ActivityToDttm; }
            set { this._ActivityToDttm = value; }
        }

        public bool ActivityToDttmIsNull
        {
            get { return this._ActivityToDttm == DateTime.MinValue; }
        }

        public long ActivityPFID
        {
            get { return this._ActivityPFID; }
            set { this._ActivityPFID = value; }
        }

        public bool ActivityPFIDIsNull
        {
            get { return this._ActivityPFID == long.MinValue; }
        }

        /// <summary>
        /// Stored exactly as given; this class does not derive the next due date from the activity
        /// dates.
        /// </summary>
        public DateTime NextDueDttm
        {
            get { return this._NextDueDttm; }
            set { this._NextDueDttm = value; }
        }

        public bool NextDueDttmIsNull
        {
            get { return this._NextDueDttm == DateTime.MinValue; }
        }

        public string StaticPres
        {
            get { return this._StaticPres; }
            set { this._StaticPres = value; }
        }

        public bool StaticPresIsNull
        {
            get { return (this._StaticPres == null || (this._StaticPres != null && !(this._StaticPres.Length > 0))); }
        }

        public string ResidPres
        {
            get { return this._ResidPres; }
            set { this._ResidPres = value; }
        }

        public bool ResidPresIsNull
        {
            get { return (this._ResidPres == null || (this._ResidPres != null && !(this._ResidPres.Length > 0))); }
        }

        public string PitotPres
        {
            get { return this._PitotPres; }
            set { this._PitotPres = value; }
        }

        public bool PitotPresIsNull
        {
            get { return (this._PitotPres == null || (this._PitotPres != null && !(this._PitotPres.Length > 0))); }
        }

        public string Color
        {
            get { return this._Color; }
            set { this._Color = value; }
        }

        public bool ColorIsNull
        {
            get { return (this._Color == null || (this._Color != null && !(this._Color.Length > 0))); }
        }

        public string ColorDesc
        {
            get { return this._ColorDesc; }
            set { this._ColorDesc = value; }
        }

        public bool ColorDescIsNull
        {
            get { return (this._ColorDesc == null || (this._ColorDesc != null && !(this._ColorDesc.Length > 0))); }
        }

        public string Custom1
        {
            get { return this._Custom1; }
            set { this._Custom1 = value; }
        }

        public bool Custom1IsNull
        {
            get { return (this._Custom1 == null || (this._Custom1 != null && !(this._Custom1.Length > 0))); }
        }

        public string Custom2
        {
            get { return this._Custom2; }
            set { this._Custom2 = value; }
        }

        public bool Custom2IsNull
        {
            get { return (this._Custom2 == null || (this._Custom2 != null && !(this._Custom2.Length > 0))); }
        }

        public string Custom3
        {
            get { return this._Custom3; }
            set { this._Custom3 = value; }
        }

        public bool Custom3IsNull
        {
            get { return (this._Custom3 == null || (this._Custom3 != null && !(this._Custom3.Length > 0))); }
        }

        public string Custom4
        {
            get { return this._Custom4; }
            set { this._Custom4 = value; }
        }

        public bool Custom4IsNull
        {
            get { return (this._Custom4 == null || (this._Custom4 != null && !(this._Custom4.Length > 0))); }
        }

        public string Custom5
        {
            get { return this._Custom5; }
            set { this._Custom5 = value; }
        }

        public bool Custom5IsNull
        {
            get { return (this._Custom5 == null || (this._Custom5 != null && !(this._Custom5.Length > 0))); }
        }

        public string Custom6
        {
            get { return this._Custom6; }
            set { this._Custom6 = value; }
        }

        public bool Custom6IsNull
        {
            get { return (this._Custom6 == null || (this._Custom6 != null && !(this._Custom6.Length > 0))); }
        }

        public string Custom7
        {
            get { return this._Custom7; }
            set { this._Custom7 = value; }
        }

        public bool Custom7IsNull
        {
            get { return (this._Custom7 == null || (this._Custom7 != null && !(this._Custom7.Length > 0))); }
        }

        public string Custom8
        {
            get { return this._Custom8; }
            set { this._Custom8 = value; }
        }

        public bool Custom8IsNull
        {
            get { return (this._Custom8 == null || (this._Custom8 != null && !(this._Custom8.Length > 0))); }
        }

        public string Custom9
        {
            get { return this._Custom9; }
            set { this._Custom9 = value; }
        }

        public bool Custom9IsNull
        {
            get { return (this._Custom9 == null || (this._Custom9 != null && !(this._Custom9.Length > 0))); }
        }

        public string Custom10
        {
            get { return this._Custom10; }
            set { this._Custom10 = value; }
        }

        public bool Custom10IsNull
        {
            get { return (this._Custom10 == null || (this._Custom10 != null && !(this._Custom10.Length > 0))); }
        }

        public long CreatedPFID
        {
            get { return this._CreatedPFID; }
            set { this._CreatedPFID = value; }
        }

        public bool CreatedPFIDIsNull
        {
            // CreatedPFID and ModifiedPFID, like ActivityPFID, are plain longs with the
            // long.MinValue marker. The class does not fill them, or the created and modified
            // dates, on its own.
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

        public decimal MeasureFlow
        {
            get { return this._MeasureFlow; }
            set { this._MeasureFlow = value; }
        }

        public bool MeasureFlowIsNull
        {
            // Example: after MeasureFlow = 0m this returns false; only decimal.MinValue, the
            // constructor's marker, gives true.
            get { return this._MeasureFlow == decimal.MinValue; }
        }

        /// <summary>
        /// Kept separately from MeasureFlow and AvailFlow. No property here computes one flow from
        /// the others, so each must be set by the caller.
        /// </summary>
        public decimal CalculatedFlow
        {
            get { return this._CalculatedFlow; }
            set { this._CalculatedFlow = value; }
        }

        public bool CalculatedFlowIsNull
        {
            get { return this._CalculatedFlow == decimal.MinValue; }
        }

        public decimal AvailFlow
        {
            get { return this._AvailFlow; }
            set { this._AvailFlow = value; }
        }

        public bool AvailFlowIsNull
        {
            get { return this._AvailFlow == decimal.MinValue; }
        }

        /// <summary>
        /// Assigning short.MinValue here turns IsDeviceDBIsNull back to true, which is the only way
        /// to clear a numeric value through its property. The same applies to the other non-string
        /// properties.
        /// </summary>
        public short IsDeviceDB
        {
            get { return this._IsDeviceDB; }
            set { this._IsDeviceDB = value; }
        }
        public short IsFPB
        {
            get { return this._IsFPB; }
            set { this._IsFPB = value; }
        }
        public bool IsFPBIsNull
        {
            get { return this._IsFPB == short.MinValue; }
        }
        public bool IsDeviceDBIsNull
        {
            get { return this._IsDeviceDB == short.MinValue; }
        }
        /// <summary>
        /// Setting either null or "" makes LocationIsNull true, so a caller can clear a string with
        /// either value.
        /// </summary>
        public string Location
        {
            get { return this._Location; }
            set { this._Location = value; }
        }

        public bool LocationIsNull
        {
            get { return (this._Location == null || (this._Location != null && !(this._Location.Length > 0))); }
        }

        public string TestNotes
        {
            get { return this._TestNotes; }
            set { this._TestNotes = value; }
        }

        public bool TestNotesIsNull
        {
            get { return (this._TestNotes == null || (this._TestNotes != null && !(this._TestNotes.Length > 0))); }
        }
       

    }


}
