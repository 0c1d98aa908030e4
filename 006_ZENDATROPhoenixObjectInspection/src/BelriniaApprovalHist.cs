/*
 * Stores one BelriniaApprovalHist row as sentinel-initialised fields with IsNull flags, in the
 * same way as BelriniaApproval: MinValue for numbers and dates, null for strings. The constructor
 * of BelriniaApproval creates one of these for its objBelriniaApprovalHist field, and the
 * ApprovalID held here is set independently of that parent. The rejection values sit beside the
 * creator stamps, the Svr fields, a PFID and an IsSystem flag, with no rule tying them together.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// One history entry for an approval, such as a rejection with its code, time, comments and
    /// supervisor placement. ApprovalID links it to its BelriniaApproval.
    /// </summary>
    public class BelriniaApprovalHist
    {
        private long _ApprovalHistID;
        private long _ApprovalID;
        private int _JurisID;
        private String _RecType;
        private Int16 _RejCount;
        private String _RejCode;
        private DateTime _RejDttm;
        private String _RejComments;
        private long _CreatedPFID;
        private DateTime _CreatedDttm;
        private long _SvrPFID;
        private String _SvrDiv;
        private String _SvrSec;
        private String _SvrSquad;
        private long _PFID;
        private Int16 _IsSystem;

        /// <summary>
        /// Gives every field its unset marker; without this, the numeric fields would start at 0
        /// and their IsNull checks would report them as set.
        /// </summary>
        public BelriniaApprovalHist()
        {
            _ApprovalHistID = Int64.MinValue;
            _ApprovalID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _RecType = null;
            // The rejection count stored on this entry uses the same Int16.MinValue empty marker
            // as BelriniaApproval.RejCount.
            _RejCount = Int16.MinValue;
            _RejCode = null;
            _RejDttm = DateTime.MinValue;
            _RejComments = null;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _SvrPFID = Int64.MinValue;
            _SvrDiv = null;
            _SvrSec = null;
            _SvrSquad = null;
            _PFID = Int64.MinValue;
            _IsSystem = Int16.MinValue;
        }

        /// <summary>
        /// Own key of the history row, separate from ApprovalID; setting Int64.MinValue makes
        /// ApprovalHistIDIsNull true.
        /// </summary>
        public long ApprovalHistID
        {
            get
            {
                return _ApprovalHistID;
            }
            set
            {
                _ApprovalHistID = value;
            }
        }
        public Boolean ApprovalHistIDIsNull
        {
            get
            {
                return (_ApprovalHistID == Int64.MinValue);
            }
        }

        /// <summary>
        /// The only link back to the parent approval. BelriniaApproval.objBelriniaApprovalHist
        /// gives the other direction, and only callers keep the two consistent.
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

        /// <summary>
        /// Int32 like BelriniaApproval.JurisID, so Int32.MinValue (-2147483648) is its unset
        /// marker.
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
        /// Free text; nothing here limits RecType to particular values.
        /// </summary>
        public String RecType
        {
            get
            {
                return _RecType;
            }
            set
            {
                _RecType = value;
            }
        }
        public Boolean RecTypeIsNull
        {
            get
            {
                // True for null or a zero-length string; the null test returns first, so the
                // second expression decides on length alone.
                if (_RecType == null)
                    return true;
                else
                    return (_RecType == null || (_RecType.Length <= 0));
            }
        }

        /// <summary>
        /// A fresh entry reads as unset, not as 0. A caller copying a count from
        /// BelriniaApproval.RejCount copies -32768 too if that one is unset.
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
        /// Stored separately from RejComments and RejDttm; none of the three is set from the
        /// others.
        /// </summary>
        public String RejCode
        {
            get
            {
                return _RejCode;
            }
            set
            {
                _RejCode = value;
            }
        }
        public Boolean RejCodeIsNull
        {
            get
            {
                // Same null-or-empty rule as RecTypeIsNull.
                if (_RejCode == null)
                    return true;
                else
                    return (_RejCode == null || (_RejCode.Length <= 0));
            }
        }

        public DateTime RejDttm
        {
            get
            {
                return _RejDttm;
            }
            set
            {
                _RejDttm = value;
            }
        }
        /// <summary>
        /// True only for DateTime.MinValue; ticks are compared regardless of Kind.
        /// </summary>
        public Boolean RejDttmIsNull
        {
            get
            {
                return (_RejDttm == DateTime.MinValue);
            }
        }

        public String RejComments
        {
            get
            {
                return _RejComments;
            }
            set
            {
                _RejComments = value;
            }
        }
        public Boolean RejCommentsIsNull
        {
            get
            {
                // Same null-or-empty rule as RecTypeIsNull; a comment of spaces counts as set.
                if (_RejComments == null)
                    return true;
                else
                    return (_RejComments == null || (_RejComments.Length <= 0));
            }
        }

        /// <summary>
        /// CreatedPFID and CreatedDttm form a pair, but each has its own IsNull flag and neither is
        /// filled from the other.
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
        public Boolean CreatedDttmIsNull
        {
            get
            {
                return (_CreatedDttm == DateTime.MinValue);
            }
        }

        /// <summary>
        /// SvrPFID, SvrDiv, SvrSec and SvrSquad match the fields on BelriniaApproval by name, but
        /// nothing copies them across.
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
                // Same null-or-empty rule as RecTypeIsNull.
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
                if (_SvrSquad == null)
                    return true;
                else
                    return (_SvrSquad == null || (_SvrSquad.Length <= 0));
            }
        }

        /// <summary>
        /// A separate ID from CreatedPFID and SvrPFID; setting it changes neither of them.
        /// </summary>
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
        /// Int16 flag whose unset marker is Int16.MinValue; other values are stored as given.
        /// </summary>
        public Int16 IsSystem
        {
            get
            {
                return _IsSystem;
            }
            set
            {
                _IsSystem = value;
            }
        }
        public Boolean IsSystemIsNull
        {
            get
            {
                return (_IsSystem == Int16.MinValue);
            }
        }
    }
}
