/*
 * Holds one BelriniaQAAnsMaster row keyed by AnsMasterID, which BelriniaQAAns rows point at
 * through their own AnsMasterID. It records QAFormID, RepositoryID, RefID, OffPFID, an entry time,
 * Reason, ScoreTotal, lock settings and created and modified stamps. Fields start at sentinels and
 * have IsNull flags, except the public isDeviceDB field, which starts at 0. ScoreTotal is stored
 * as given and is not computed from any answers.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public partial class BelriniaQAAnsMaster
    {
        private long _AnsMasterID;
        private int _JurisID;
        private long _QAFormID;
        private Int32 _RepositoryID;
        private long _RefID;
        private long _OffPFID;
        private DateTime _EntDttm;
        private String _Reason;
        private decimal _ScoreTotal;
        private Int16 _IsLockOnSave;
        private long _LockedPFID;
        private DateTime _LockedDttm;
        private long _CreatedPFID;
        private DateTime _CreatedDttm;
        private long _ModifiedPFID;
        private DateTime _ModifiedDttm;
        /// <summary>
        /// A public field outside the sentinel scheme: the constructor never assigns it, so it
        /// starts at 0 and has no IsNull flag.
        /// </summary>
        public Int16 isDeviceDB;

        /// <summary>
        /// Gives each private field its unset marker so that the IsNull flags start out true.
        /// isDeviceDB is left at 0.
        /// </summary>
        public BelriniaQAAnsMaster()
        {
            _AnsMasterID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _QAFormID = Int64.MinValue;
            _RepositoryID = Int32.MinValue;
            _RefID = Int64.MinValue;
            _OffPFID = Int64.MinValue;
            _EntDttm = DateTime.MinValue;
            _Reason = null;
            _ScoreTotal = Decimal.MinValue;
            _IsLockOnSave = Int16.MinValue;
            _LockedPFID = Int64.MinValue;
            _LockedDttm = DateTime.MinValue;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
        }

        /// <summary>
        /// BelriniaQAAns.AnsMasterID values must match this key; the setter accepts any value, and
        /// Int64.MinValue makes it read as unset.
        /// </summary>
        public long AnsMasterID
        {
            get
            {
                return _AnsMasterID;
            }
            set
            {
                _AnsMasterID = value;
            }
        }
        public Boolean AnsMasterIDIsNull
        {
            get
            {
                return (_AnsMasterID == Int64.MinValue);
            }
        }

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

        public long QAFormID
        {
            get
            {
                return _QAFormID;
            }
            set
            {
                _QAFormID = value;
            }
        }
        public Boolean QAFormIDIsNull
        {
            get
            {
                return (_QAFormID == Int64.MinValue);
            }
        }

        /// <summary>
        /// Int32, unlike the Int64 IDs around it, so its unset marker is Int32.MinValue
        /// (-2147483648).
        /// </summary>
        public Int32 RepositoryID
        {
            get
            {
                return _RepositoryID;
            }
            set
            {
                _RepositoryID = value;
            }
        }
        public Boolean RepositoryIDIsNull
        {
            get
            {
                return (_RepositoryID == Int32.MinValue);
            }
        }

        public long RefID
        {
            get
            {
                return _RefID;
            }
            set
            {
                _RefID = value;
            }
        }
        public Boolean RefIDIsNull
        {
            get
            {
                return (_RefID == Int64.MinValue);
            }
        }

        public long OffPFID
        {
            get
            {
                return _OffPFID;
            }
            set
            {
                _OffPFID = value;
            }
        }
        public Boolean OffPFIDIsNull
        {
            get
            {
                return (_OffPFID == Int64.MinValue);
            }
        }

        /// <summary>
        /// True-unset only at DateTime.MinValue. Any other moment, including DateTime.MinValue plus
        /// one tick, counts as set.
        /// </summary>
        public DateTime EntDttm
        {
            get
            {
                return _EntDttm;
            }
            set
            {
                _EntDttm = value;
            }
        }
        public Boolean EntDttmIsNull
        {
            get
            {
                return (_EntDttm == DateTime.MinValue);
            }
        }

        public String Reason
        {
            get
            {
                return _Reason;
            }
            set
            {
                _Reason = value;
            }
        }
        public Boolean ReasonIsNull
        {
            get
            {
                // True for null or a zero-length string; the null test returns first, so the
                // second expression decides on length alone.
                if (_Reason == null)
                    return true;
                else
                    return (_Reason == null || (_Reason.Length <= 0));
            }
        }

        /// <summary>
        /// Decimal.MinValue marks the total as unset, so a score of 0 or below still counts as set.
        /// Nothing here sums answer values into it.
        /// </summary>
        public decimal ScoreTotal
        {
            get
            {
                return _ScoreTotal;
            }
            set
            {
                _ScoreTotal = value;
            }
        }
        public Boolean ScoreTotalIsNull
        {
            get
            {
                return (_ScoreTotal == Decimal.MinValue);
            }
        }

        /// <summary>
        /// Int16 flag with Int16.MinValue as unset. This object only stores the flag and never sets
        /// LockedPFID or LockedDttm from it.
        /// </summary>
        public Int16 IsLockOnSave
        {
            get
            {
                return _IsLockOnSave;
            }
            set
            {
                _IsLockOnSave = value;
            }
        }
        public Boolean IsLockOnSaveIsNull
        {
            get
            {
                return (_IsLockOnSave == Int16.MinValue);
            }
        }

        /// <summary>
        /// LockedPFID and LockedDttm are a pair, but each has its own IsNull flag and neither is
        /// filled from the other.
        /// </summary>
        public long LockedPFID
        {
            get
            {
                return _LockedPFID;
            }
            set
            {
                _LockedPFID = value;
            }
        }
        public Boolean LockedPFIDIsNull
        {
            get
            {
                return (_LockedPFID == Int64.MinValue);
            }
        }

        public DateTime LockedDttm
        {
            get
            {
                return _LockedDttm;
            }
            set
            {
                _LockedDttm = value;
            }
        }
        public Boolean LockedDttmIsNull
        {
            get
            {
                return (_LockedDttm == DateTime.MinValue);
            }
        }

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
        public Boolean CreatedDttmIsNull
        {
            get
            {
                return (_CreatedDttm == DateTime.MinValue);
            }
        }

        /// <summary>
        /// Not updated when other properties change; callers set ModifiedPFID and ModifiedDttm
        /// themselves.
        /// </summary>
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
        public Boolean ModifiedPFIDIsNull
        {
            get
            {
                return (_ModifiedPFID == Int64.MinValue);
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
        public Boolean ModifiedDttmIsNull
        {
            get
            {
                return (_ModifiedDttm == DateTime.MinValue);
            }
        }
    }
}
