/*
 * Holds one BelriniaQAAns row keyed by AnsID. It points at a question through QnID and QnPromptID
 * and carries the answer text in Txt plus a SuperCmt text. Fields start at sentinel values with
 * IsNull flags, except AnsType, which has no IsNull flag, and the public isDeviceDB field, which
 * the constructor leaves at 0. BelriniaQAAnsList and BelriniaActPocket both keep these answers in
 * lists.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// A single answer to one question prompt. AnsMasterID links it to its BelriniaQAAnsMaster answer
    /// sheet.
    /// </summary>
    public class BelriniaQAAns
    {
        private long _AnsID;
        private int _JurisID;
        private long _AnsMasterID;
        /// <summary>
        /// QnID and QnPromptID are stored independently; nothing checks that the prompt belongs to
        /// the question.
        /// </summary>
        private long _QnID;
        private long _QnPromptID;
        private String _Txt;
        private String _SuperCmt;
        private long _CreatedPFID;
        private DateTime _CreatedDttm;
        private long _ModifiedPFID;
        private DateTime _ModifiedDttm;
        private Int16 _AnsType;
        /// <summary>
        /// A public field outside the sentinel scheme: the constructor never assigns it, so it
        /// starts at 0 and has no IsNull flag. Compare BelriniaActPF.IsDeviceDB, which starts at
        /// Int16.MinValue.
        /// </summary>
        public Int16 isDeviceDB;

        /// <summary>
        /// Assigns the unset marker to every private field. isDeviceDB is left at its default of 0.
        /// </summary>
        public BelriniaQAAns()
        {
            _AnsID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _AnsMasterID = Int64.MinValue;
            _QnID = Int64.MinValue;
            _QnPromptID = Int64.MinValue;
            _Txt = null;
            _SuperCmt = null;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _AnsType = Int16.MinValue;
        }

        /// <summary>
        /// The setter stores any value; assigning Int64.MinValue makes AnsIDIsNull true again.
        /// </summary>
        public long AnsID
        {
            get
            {
                return _AnsID;
            }
            set
            {
                _AnsID = value;
            }
        }
        public Boolean AnsIDIsNull
        {
            get
            {
                return (_AnsID == Int64.MinValue);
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

        /// <summary>
        /// Must equal the AnsMasterID of the master row for the answer to belong to it; nothing
        /// here checks that the row exists.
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

        public long QnID
        {
            get
            {
                return _QnID;
            }
            set
            {
                _QnID = value;
            }
        }
        public Boolean QnIDIsNull
        {
            get
            {
                return (_QnID == Int64.MinValue);
            }
        }

        public long QnPromptID
        {
            get
            {
                return _QnPromptID;
            }
            set
            {
                _QnPromptID = value;
            }
        }
        public Boolean QnPromptIDIsNull
        {
            get
            {
                return (_QnPromptID == Int64.MinValue);
            }
        }

        /// <summary>
        /// Stored as given. TxtIsNull treats null and "" alike, so an empty answer reads as not
        /// set.
        /// </summary>
        public String Txt
        {
            get
            {
                return _Txt;
            }
            set
            {
                _Txt = value;
            }
        }
        public Boolean TxtIsNull
        {
            get
            {
                // True for null or a zero-length string; the null test returns first, so the
                // second expression decides on length alone.
                if (_Txt == null)
                    return true;
                else
                    return (_Txt == null || (_Txt.Length <= 0));
            }
        }

        /// <summary>
        /// Kept apart from Txt; changing one never touches the other.
        /// </summary>
        public String SuperCmt
        {
            get
            {
                return _SuperCmt;
            }
            set
            {
                _SuperCmt = value;
            }
        }
        public Boolean SuperCmtIsNull
        {
            get
            {
                // Same null-or-empty rule as TxtIsNull.
                if (_SuperCmt == null)
                    return true;
                else
                    return (_SuperCmt == null || (_SuperCmt.Length <= 0));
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

        /// <summary>
        /// Starts at Int16.MinValue like the flags but has no AnsTypeIsNull, so callers must
        /// compare with Int16.MinValue themselves to detect an unset type.
        /// </summary>
        public Int16 AnsType
        {
            get
            {
                return _AnsType;
            }
            set
            {
                _AnsType = value;
            }
        }
    }
}
