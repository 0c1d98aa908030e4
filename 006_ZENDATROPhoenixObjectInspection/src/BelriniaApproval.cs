/*
 * Holds one BelriniaApproval record for an item named by RefType and RefID. For each of its Key,
 * Chg, App, SecondApp, Lock and Created steps it stores a PFID and a time, and it also keeps Svr
 * placement, RptType and RptStatus, a rejection count, an IsSign flag and raw AppRptData bytes.
 * Each field starts at a sentinel, MinValue for numbers and dates and null for strings and the
 * byte array, and has an IsNull flag that tests for it. The constructor also attaches an empty
 * BelriniaApprovalHist through objBelriniaApprovalHist, so every new approval starts with one
 * history object. No member copies values between the approval and that history object.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class BelriniaApproval
    {
        private long _ApprovalID;
        private int _JurisID;
        private Int16 _SeqNo;
        private Int32 _RefType;
        private long _RefID;
        private long _OffPFID;
        private String _RptType;
        private DateTime _RptDttm;
        private String _RptStatus;
        private DateTime _StatusDttm;
        private long _KeyPFID;
        private DateTime _KeyDtm;
        private long _ChgPFID;
        private DateTime _ChgDttm;
        private long _AppPFID;
        private DateTime _AppDttm;
        private long _SecondAppPFID;
        private DateTime _SecondAppDttm;
        private long _LockPFID;
        private DateTime _LockDttm;
        private Int16 _RejCount;
        private long _SvrPFID;
        private String _SvrDiv;
        private String _SvrSec;
        private String _SvrSquad;
        private long _CurPFID;
        private Int16 _IsSign;
        /// <summary>
        /// A byte array held by reference: the getter returns the stored array itself, so a caller
        /// that changes its elements changes this object's data.
        /// </summary>
        private Byte[] _AppRptData;
        private long _CreatedPFID;
        private DateTime _CreatedDttm;
        /// <summary>
        /// Public field filled by the constructor. Its own ApprovalID is a separate value and is
        /// not set from this object's ApprovalID.
        /// </summary>
        public BelriniaApprovalHist objBelriniaApprovalHist;


        /// <summary>
        /// Sets each private field to its sentinel and builds a fresh BelriniaApprovalHist, so two
        /// approvals share a history object only if a caller assigns one.
        /// </summary>
        public BelriniaApproval()
        {
            _ApprovalID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            // Int16 limits SeqNo to 32767 at most. -32768 marks it unset, and a SeqNo of 0 counts
            // as set.
            _SeqNo = Int16.MinValue;
            _RefType = Int32.MinValue;
            _RefID = Int64.MinValue;
            _OffPFID = Int64.MinValue;
            _RptType = null;
            _RptDttm = DateTime.MinValue;
            _RptStatus = null;
            _StatusDttm = DateTime.MinValue;
            _KeyPFID = Int64.MinValue;
            _KeyDtm = DateTime.MinValue;
            _ChgPFID = Int64.MinValue;
            _ChgDttm = DateTime.MinValue;
            _AppPFID = Int64.MinValue;
            _AppDttm = DateTime.MinValue;
            _SecondAppPFID = Int64.MinValue;
            _SecondAppDttm = DateTime.MinValue;
            _LockPFID = Int64.MinValue;
            _LockDttm = DateTime.MinValue;
            _RejCount = Int16.MinValue;
            _SvrPFID = Int64.MinValue;
            _SvrDiv = null;
            _SvrSec = null;
            _SvrSquad = null;
            _CurPFID = Int64.MinValue;
            _IsSign = Int16.MinValue;
            _AppRptData = null;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            objBelriniaApprovalHist = new BelriniaApprovalHist();
        }

        /// <summary>
        /// The setter stores any value. Assigning Int64.MinValue makes ApprovalIDIsNull true again.
        /// </summary>
        public long ApprovalID
        {
            get
            {
                return _ApprovalID;
            }
            set
            {
                _ApprovalID = value;
            }
        }
        public Boolean ApprovalIDIsNull
        {
            get
            {
                return (_ApprovalID == Int64.MinValue);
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

        public Int16 SeqNo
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
        public Boolean SeqNoIsNull
        {
            get
            {
                return (_SeqNo == Int16.MinValue);
            }
        }

        /// <summary>
        /// Together with RefID this names the item the approval belongs to. Nothing checks that
        /// both are set, so RefTypeIsNull and RefIDIsNull must be tested separately.
        /// </summary>
        public Int32 RefType
        {
            get
            {
                return _RefType;
            }
            set
            {
                _RefType = value;
            }
        }
        public Boolean RefTypeIsNull
        {
            get
            {
                return (_RefType == Int32.MinValue);
            }
        }

        /// <summary>
        /// Int64, while RefType is Int32, so each has its own MinValue marker.
        /// </summary>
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

        public String RptType
        {
            get
            {
                return _RptType;
            }
            set
            {
                _RptType = value;
            }
        }
        public Boolean RptTypeIsNull
        {
            get
            {
                // True for null or a zero-length string; the null test returns first, so the
                // second expression decides on length alone. A string of spaces counts as set.
                if (_RptType == null)
                    return true;
                else
                    return (_RptType == null || (_RptType.Length <= 0));
            }
        }

        public DateTime RptDttm
        {
            get
            {
                return _RptDttm;
            }
            set
            {
                _RptDttm = value;
            }
        }
        public Boolean RptDttmIsNull
        {
            get
            {
                return (_RptDttm == DateTime.MinValue);
            }
        }

        public String RptStatus
        {
            get
            {
                return _RptStatus;
            }
            set
            {
                _RptStatus = value;
            }
        }
        public Boolean RptStatusIsNull
        {
            get
            {
                // Same null-or-empty rule as RptTypeIsNull.
                if (_RptStatus == null)
                    return true;
                else
                    return (_RptStatus == null || (_RptStatus.Length <= 0));
            }
        }

        /// <summary>
        /// Independent of RptStatus: changing RptStatus does not touch StatusDttm, so callers must
        /// set both.
        /// </summary>
        public DateTime StatusDttm
        {
            get
            {
                return _StatusDttm;
            }
            set
            {
                _StatusDttm = value;
            }
        }
        public Boolean StatusDttmIsNull
        {
            get
            {
                return (_StatusDttm == DateTime.MinValue);
            }
        }

        /// <summary>
        /// KeyPFID and KeyDtm form a pair, but each has its own IsNull flag and nothing requires
        /// both to be set together. The same holds for the Chg, App, SecondApp, Lock and Created
        /// pairs below.
        /// </summary>
        public long KeyPFID
        {
            get
            {
                return _KeyPFID;
            }
            set
            {
                _KeyPFID = value;
            }
        }
        public Boolean KeyPFIDIsNull
        {
            get
            {
                return (_KeyPFID == Int64.MinValue);
            }
        }

        public DateTime KeyDtm
        {
            get
            {
                return _KeyDtm;
            }
            set
            {
                _KeyDtm = value;
            }
        }
        /// <summary>
        /// True only for DateTime.MinValue; ticks are compared regardless of Kind.
        /// </summary>
        public Boolean KeyDtmIsNull
        {
            get
            {
                return (_KeyDtm == DateTime.MinValue);
            }
        }

        public long ChgPFID
        {
            get
            {
                return _ChgPFID;
            }
            set
            {
                _ChgPFID = value;
            }
        }
        public Boolean ChgPFIDIsNull
        {
            get
            {
                return (_ChgPFID == Int64.MinValue);
            }
        }

        public DateTime ChgDttm
        {
            get
            {
                return _ChgDttm;
            }
            set
            {
                _ChgDttm = value;
            }
        }
        public Boolean ChgDttmIsNull
        {
            get
            {
                return (_ChgDttm == DateTime.MinValue);
            }
        }

        public long AppPFID
        {
            get
            {
                return _AppPFID;
            }
            set
            {
                _AppPFID = value;
            }
        }
        public Boolean AppPFIDIsNull
        {
            get
            {
                return (_AppPFID == Int64.MinValue);
            }
        }

        public DateTime AppDttm
        {
            get
            {
                return _AppDttm;
            }
            set
            {
                _AppDttm = value;
            }
        }
        public Boolean AppDttmIsNull
        {
            get
            {
                return (_AppDttm == DateTime.MinValue);
            }
        }

        /// <summary>
        /// Kept apart from AppPFID; setting one never fills or clears the other.
        /// </summary>
        public long SecondAppPFID
        {
            get
            {
                return _SecondAppPFID;
            }
            set
            {
                _SecondAppPFID = value;
            }
        }
        public Boolean SecondAppPFIDIsNull
        {
            get
            {
                return (_SecondAppPFID == Int64.MinValue);
            }
        }

        public DateTime SecondAppDttm
        {
            get
            {
                return _SecondAppDttm;
            }
            set
            {
                _SecondAppDttm = value;
            }
        }
        public Boolean SecondAppDttmIsNull
        {
            get
            {
                return (_SecondAppDttm == DateTime.MinValue);
            }
        }

        /// <summary>
        /// LockPFID and LockDttm are plain stored values. Nothing in this class sets, checks or
        /// clears them, so the lock state is only what a caller stores.
        /// </summary>
        public long LockPFID
        {
            get
            {
                return _LockPFID;
            }
            set
            {
                _LockPFID = value;
            }
        }
        public Boolean LockPFIDIsNull
        {
            get
            {
                return (_LockPFID == Int64.MinValue);
            }
        }

        public DateTime LockDttm
        {
            get
            {
                return _LockDttm;
            }
            set
            {
                _LockDttm = value;
            }
        }
        public Boolean LockDttmIsNull
        {
            get
            {
                return (_LockDttm == DateTime.MinValue);
            }
        }

        /// <summary>
        /// An Int16 counter that reads as unset on a fresh approval, not as 0. Code that increments
        /// it must first store 0, because -32768 + 1 gives -32767, which RejCountIsNull would
        /// report as set.
        /// </summary>
        public Int16 RejCount
        {
            get
            {
                return _RejCount;
            }
            set
            {
                _RejCount = value;
            }
        }
        public Boolean RejCountIsNull
        {
            get
            {
                return (_RejCount == Int16.MinValue);
            }
        }

        /// <summary>
        /// SvrPFID, SvrDiv, SvrSec and SvrSquad are stored independently; none is filled from
        /// another.
        /// </summary>
        public long SvrPFID
        {
            get
            {
                return _SvrPFID;
            }
            set
            {
                _SvrPFID = value;
            }
        }
        public Boolean SvrPFIDIsNull
        {
            get
            {
                return (_SvrPFID == Int64.MinValue);
            }
        }

        public String SvrDiv
        {
            get
            {
                return _SvrDiv;
            }
            set
            {
                _SvrDiv = value;
            }
        }
        public Boolean SvrDivIsNull
        {
            get
            {
                // True for null or a zero-length string; whitespace counts as set.
                if (_SvrDiv == null)
                    return true;
                else
                    return (_SvrDiv == null || (_SvrDiv.Length <= 0));
            }
        }

        public String SvrSec
        {
            get
            {
                return _SvrSec;
            }
            set
            {
                _SvrSec = value;
            }
        }
        public Boolean SvrSecIsNull
        {
            get
            {
                // Same null-or-empty rule as SvrDivIsNull.
                if (_SvrSec == null)
                    return true;
                else
                    return (_SvrSec == null || (_SvrSec.Length <= 0));
            }
        }

        public String SvrSquad
        {
            get
            {
                return _SvrSquad;
            }
            set
            {
                _SvrSquad = value;
            }
        }
        public Boolean SvrSquadIsNull
        {
            get
            {
                // Same null-or-empty rule as SvrDivIsNull.
                if (_SvrSquad == null)
                    return true;
                else
                    return (_SvrSquad == null || (_SvrSquad.Length <= 0));
            }
        }

        public long CurPFID
        {
            get
            {
                return _CurPFID;
            }
            set
            {
                _CurPFID = value;
            }
        }
        public Boolean CurPFIDIsNull
        {
            get
            {
                return (_CurPFID == Int64.MinValue);
            }
        }

        /// <summary>
        /// Int16 flag with Int16.MinValue as its unset marker; any other value is stored unchanged.
        /// </summary>
        public Int16 IsSign
        {
            get
            {
                return _IsSign;
            }
            set
            {
                _IsSign = value;
            }
        }
        public Boolean IsSignIsNull
        {
            get
            {
                return (_IsSign == Int16.MinValue);
            }
        }

        public Byte[] AppRptData
        {
            get
            {
                return _AppRptData;
            }
            set
            {
                _AppRptData = value;
            }
        }
        /// <summary>
        /// Reads through the AppRptData property, not the field, and is true only for null. A
        /// zero-length array counts as set, unlike the strings, where empty reads as unset.
        /// </summary>
        public Boolean AppRptDataIsNull
        {
            get
            {
                return (AppRptData == null);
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
        /// <summary>
        /// True only while CreatedDttm equals DateTime.MinValue, which the constructor sets.
        /// </summary>
        public Boolean CreatedDttmIsNull
        {
            get
            {
                return (_CreatedDttm == DateTime.MinValue);
            }
        }
    }
}
