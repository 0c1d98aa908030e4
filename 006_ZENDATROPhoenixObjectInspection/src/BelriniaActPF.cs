/*
 * Holds one BelriniaActPF record as mutable fields. The record is keyed by BelriniaActPFID and
 * tied to an activity by BelriniaActivityID, and it carries hours, credits, pay scale, status,
 * time window, location IDs and two Int16 flags. Every field starts at a sentinel instead of a
 * real value: the MinValue of its numeric or DateTime type, or null for strings. Each property has
 * a read-only IsNull companion that compares the field with that sentinel, so callers can tell
 * "not set" from a real value without nullable types. No member checks ranges or consistency
 * between fields.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class BelriniaActPF
    {
        private long _BelriniaActPFID;
        private long _BelriniaActivityID;
        private long _PFID;
        private long _CreatedPFID;
        private DateTime _CreatedDttm;
        private int _HoursWrk;
        private decimal _Credits;
        private int _HoursPaid;
        private String _PayScale;
        private String _PFActivity;
        private String _PFStatus;
        private DateTime _StartTime;
        private DateTime _EndTime;
        private String _IncludeRes;
        private Int16 _IsInspection;
        private int _JurisID;
        private long _StationID;
        private long _UnitID;
        private Int16 _IsDeviceDB;

        /// <summary>
        /// Puts every field into its unset state: numbers and dates get their type's MinValue and
        /// strings get null. Without this step the numeric fields would start at 0, and the IsNull
        /// checks would read 0 as a real value.
        /// </summary>
        public BelriniaActPF()
        {
            _BelriniaActPFID = Int64.MinValue;
            _BelriniaActivityID = Int64.MinValue;
            _PFID = Int64.MinValue;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _HoursWrk = Int32.MinValue;
            // Credits uses Decimal.MinValue (about -7.9e28) as its unset marker, so credits of 0
            // or below still count as set.
            _Credits = Decimal.MinValue;
            _HoursPaid = Int32.MinValue;
            _PayScale = null;
            _PFActivity = null;
            _PFStatus = null;
            _StartTime = DateTime.MinValue;
            _EndTime = DateTime.MinValue;
            _IncludeRes = null;
            _IsInspection = Int16.MinValue;
            _JurisID = Int32.MinValue;
            _StationID = Int64.MinValue;
            _UnitID = Int64.MinValue;
            _IsDeviceDB = Int16.MinValue;

        }

        /// <summary>
        /// The setter stores any value without checks. Assigning Int64.MinValue returns the ID to
        /// the unset state, and BelriniaActPFIDIsNull becomes true again.
        /// </summary>
        public long BelriniaActPFID
        {
            get
            {
                return _BelriniaActPFID;
            }
            set
            {
                _BelriniaActPFID = value;
            }
        }
        /// <summary>
        /// True only while the field equals Int64.MinValue (-9223372036854775808). An ID of 0 or -1
        /// counts as set.
        /// </summary>
        public Boolean BelriniaActPFIDIsNull
        {
            get
            {
                return (_BelriniaActPFID == Int64.MinValue);
            }
        }

        /// <summary>
        /// Holds only the numeric ID of the related activity, not an activity object, so any lookup
        /// by this ID is up to the caller.
        /// </summary>
        public long BelriniaActivityID
        {
            get
            {
                return _BelriniaActivityID;
            }
            set
            {
                _BelriniaActivityID = value;
            }
        }
        public Boolean BelriniaActivityIDIsNull
        {
            get
            {
                return (_BelriniaActivityID == Int64.MinValue);
            }
        }

        public long PFID
        {
            get
            {
                return _PFID;
            }
            set
            {
                _PFID = value;
            }
        }
        public Boolean PFIDIsNull
        {
            get
            {
                return (_PFID == Int64.MinValue);
            }
        }

        /// <summary>
        /// Separate from PFID; setting one never changes the other.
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
        public Boolean CreatedPFIDIsNull
        {
            get
            {
                return (_CreatedPFID == Int64.MinValue);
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
        /// <summary>
        /// DateTime equality compares ticks only, so this is true for DateTime.MinValue of any Kind
        /// and false for any later moment.
        /// </summary>
        public Boolean CreatedDttmIsNull
        {
            get
            {
                return (_CreatedDttm == DateTime.MinValue);
            }
        }

        /// <summary>
        /// Stored as a whole number. Int32.MinValue (-2147483648) means unset, while 0 hours counts
        /// as set.
        /// </summary>
        public int HoursWrk
        {
            get
            {
                return _HoursWrk;
            }
            set
            {
                _HoursWrk = value;
            }
        }
        public Boolean HoursWrkIsNull
        {
            get
            {
                return (_HoursWrk == Int32.MinValue);
            }
        }

        public decimal Credits
        {
            get
            {
                return _Credits;
            }
            set
            {
                _Credits = value;
            }
        }
        public Boolean CreditsIsNull
        {
            get
            {
                return (_Credits == Decimal.MinValue);
            }
        }

        /// <summary>
        /// Independent of HoursWrk; nothing here compares HoursPaid with HoursWrk.
        /// </summary>
        public int HoursPaid
        {
            get
            {
                return _HoursPaid;
            }
            set
            {
                _HoursPaid = value;
            }
        }
        public Boolean HoursPaidIsNull
        {
            get
            {
                return (_HoursPaid == Int32.MinValue);
            }
        }

        public String PayScale
        {
            get
            {
                return _PayScale;
            }
            set
            {
                _PayScale = value;
            }
        }
        public Boolean PayScaleIsNull
        {
            get
            {
                // True for null or a zero-length string. The first test already returns on null,
                // so the second expression decides on length alone. A string of spaces counts as
                // set.
                if (_PayScale == null)
                    return true;
                else
                    return (_PayScale == null || (_PayScale.Length <= 0));
            }
        }

        public String PFActivity
        {
            get
            {
                return _PFActivity;
            }
            set
            {
                _PFActivity = value;
            }
        }
        public Boolean PFActivityIsNull
        {
            get
            {
                // Same null-or-empty rule as PayScaleIsNull; whitespace counts as set.
                if (_PFActivity == null)
                    return true;
                else
                    return (_PFActivity == null || (_PFActivity.Length <= 0));
            }
        }

        public String PFStatus
        {
            get
            {
                return _PFStatus;
            }
            set
            {
                _PFStatus = value;
            }
        }
        public Boolean PFStatusIsNull
        {
            get
            {
                // Same null-or-empty rule as PayScaleIsNull.
                if (_PFStatus == null)
                    return true;
                else
                    return (_PFStatus == null || (_PFStatus.Length <= 0));
            }
        }

        /// <summary>
        /// No order is enforced between StartTime and EndTime, and either may be unset while the
        /// other is set. A caller computing a duration must check both IsNull flags first.
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                return _StartTime;
            }
            set
            {
                _StartTime = value;
            }
        }
        public Boolean StartTimeIsNull
        {
            get
            {
                return (_StartTime == DateTime.MinValue);
            }
        }

        public DateTime EndTime
        {
            get
            {
                return _EndTime;
            }
            set
            {
                _EndTime = value;
            }
        }
        public Boolean EndTimeIsNull
        {
            get
            {
                return (_EndTime == DateTime.MinValue);
            }
        }

        public String IncludeRes
        {
            get
            {
                return _IncludeRes;
            }
            set
            {
                _IncludeRes = value;
            }
        }
        public Boolean IncludeResIsNull
        {
            get
            {
                // Same null-or-empty rule as PayScaleIsNull.
                if (_IncludeRes == null)
                    return true;
                else
                    return (_IncludeRes == null || (_IncludeRes.Length <= 0));
            }
        }

        /// <summary>
        /// As an Int16 this field has an unset state at Int16.MinValue (-32768) alongside whatever
        /// values callers store. Any other value passes through unchanged.
        /// </summary>
        public Int16 IsInspection
        {
            get
            {
                return _IsInspection;
            }
            set
            {
                _IsInspection = value;
            }
        }
        public Boolean IsInspectionIsNull
        {
            get
            {
                return (_IsInspection == Int16.MinValue);
            }
        }

        /// <summary>
        /// Int32, unlike the Int64 IDs around it, so its unset marker is Int32.MinValue.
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
        public Boolean JurisIDIsNull
        {
            get
            {
                return (_JurisID == Int32.MinValue);
            }
        }

        /// <summary>
        /// StationID and UnitID are separate IDs with their own unset markers; neither is derived
        /// from the other.
        /// </summary>
        public long StationID
        {
            get
            {
                return _StationID;
            }
            set
            {
                _StationID = value;
            }
        }
        public Boolean StationIDIsNull
        {
            get
            {
                return (_StationID == Int64.MinValue);
            }
        }

        public long UnitID
        {
            get
            {
                return _UnitID;
            }
            set
            {
                _UnitID = value;
            }
        }
        public Boolean UnitIDIsNull
        {
            get
            {
                return (_UnitID == Int64.MinValue);
            }
        }

        /// <summary>
        /// Starts at Int16.MinValue here, while the public isDeviceDB fields on BelriniaQAAns and
        /// BelriniaQAAnsMaster start at 0.
        /// </summary>
        public Int16 IsDeviceDB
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
        public Boolean IsDeviceDBIsNull
        {
            get
            {
                return (_IsDeviceDB == Int16.MinValue);
            }
        }
    }
}
