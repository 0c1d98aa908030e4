/*
 * Holds session, terminal, client, id and email values in one settable object. The constructor
 * resets each private field to a sentinel (MinValue for numbers, null for strings) and creates an
 * empty sArrparam list. Each IsNull property reports whether its field is still at the sentinel,
 * counting empty strings as unset. IsGenReport and sArrparam are public fields outside that
 * scheme, so callers read their state directly.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// Web request parameters
    /// </summary>
    public class BelriniaWebParam
    {
        #region Table BelriniaWebParam

        #region variables
        string _sInstanceDBname;
        string _BelriniaSessionID;
        string _TerminalName;
        string _ClientIP;
        long _PfID;
        int _JurisID;
        long _LHistoryID;
        string _ToEmailIDs;
        long _RefID;
        long _ImgID;
        Int16 _RefType; //Type of File or Report
        /// <summary>
        /// IsGenReport starts false and has no IsNull companion, so an unassigned flag and an
        /// explicit false cannot be told apart.
        /// </summary>
        public bool IsGenReport = false;
        /// <summary>
        /// sArrparam is a public field: the constructor gives it an empty list, but a caller can
        /// replace it with another list or with null.
        /// </summary>
        public List<string> sArrparam;
        string _PermitNo;
        /// <summary>
        /// The initializer already sets long.MinValue before the constructor body runs, and the
        /// constructor assigns the same value again.
        /// </summary>
        long _FormID = long.MinValue;
        #endregion
        /// <summary>
        /// Default Constructor
        /// </summary>
        public BelriniaWebParam()
        {
            // Resets every private field to its sentinel, so each IsNull property returns true on
            // a new instance.
            _sInstanceDBname = null;
            _BelriniaSessionID = null;
            _TerminalName = null;
            _ClientIP = null;
            _JurisID = int.MinValue;
            _LHistoryID = long.MinValue;
            _ToEmailIDs = null;
            _RefID = long.MinValue;
            _ImgID = long.MinValue;
            _PfID = long.MinValue;
            _RefType = Int16.MinValue;
            _PermitNo = null;
            _FormID = long.MinValue;
            // Creating the list here means Count is 0 and Add can be called on a fresh instance
            // without a null check.
            sArrparam = new List<string>();
        }

        public string sInstanceDBname
        {
            get
            {
                // Returns the stored string as given, with no trimming or checks;
                // sInstanceDBnameIsNull below reports null or empty.
                return (_sInstanceDBname);
            }
            set
            {
                _sInstanceDBname = value;
            }

        }

        /// <summary>
        /// Property for sInstanceDBnameIsNull
        /// </summary>
        public bool sInstanceDBnameIsNull
        {
            get
            {
                return (_sInstanceDBname == null || _sInstanceDBname == null || _sInstanceDBname.Length <= 0);
            }
        }
        /// <summary>
        /// Property for BelriniaSessionID
        /// </summary>
        public string BelriniaSessionID
        {
            get
            {
                return (_BelriniaSessionID);
            }
            set
            {
                _BelriniaSessionID = value;
            }

        }

        /// <summary>
        /// Property for BelriniaSessionIDIsNull
        /// </summary>
        public bool BelriniaSessionIDIsNull
        {
            get
            {
                // True for null and ""; any non-empty session string reads as set, and its content
                // is not checked.
                return (_BelriniaSessionID == null || _BelriniaSessionID == null || _BelriniaSessionID.Length <= 0);
            }
        }
        /// <summary>
        /// Property for TerminalName
        /// </summary>
        public string TerminalName
        {
            get
            {
                return (_TerminalName);
            }
            set
            {
                _TerminalName = value;
            }

        }

        /// <summary>
        /// Property for TerminalNameIsNull
        /// </summary>
        public bool TerminalNameIsNull
        {
            get
            {
                return (_TerminalName == null || _TerminalName == null || _TerminalName.Length <= 0);
            }
        }
        /// <summary>
        /// Property for ClientIP
        /// </summary>
        public string ClientIP
        {
            get
            {
                return (_ClientIP);
            }
            set
            {
                _ClientIP = value;
            }

        }

        /// <summary>
        /// Property for ClientIPIsNull
        /// </summary>
        public bool ClientIPIsNull
        {
            get
            {
                // Only null and empty count as unset; the address text is not parsed or validated.
                return (_ClientIP == null || _ClientIP == null || _ClientIP.Length <= 0);
            }
        }
        /// <summary>
        /// Property for JurisID
        /// </summary>
        public int JurisID
        {
            get
            {
                return (_JurisID);
            }
            set
            {
                _JurisID = value;
            }

        }

        /// <summary>
        /// Property for JurisIDIsNull
        /// </summary>
        public bool JurisIDIsNull
        {
            get
            {
                // The int sentinel is -2147483648; JurisID = 0 reads as set.
                return (_JurisID == int.MinValue);
            }
        }
        /// <summary>
        /// Property for LHistoryID
        /// </summary>
        public long LHistoryID
        {
            get
            {
                return (_LHistoryID);
            }
            set
            {
                _LHistoryID = value;
            }

        }

        /// <summary>
        /// Property for LHistoryIDIsNull
        /// </summary>
        public bool LHistoryIDIsNull
        {
            get
            {
                // LHistoryID = 0 reads as set; only long.MinValue reads as unset.
                return (_LHistoryID == long.MinValue);
            }
        }
        /// <summary>
        /// Property for ToEmailIDs
        /// </summary>
        public string ToEmailIDs
        {
            get
            {
                return (_ToEmailIDs);
            }
            set
            {
                _ToEmailIDs = value;
            }

        }

        /// <summary>
        /// Property for ToEmailIDsIsNull
        /// </summary>
        public bool ToEmailIDsIsNull
        {
            get
            {
                // Checks only for null or empty; the contents are not parsed, so a string holding
                // only separators or spaces counts as set.
                return (_ToEmailIDs == null || _ToEmailIDs == null || _ToEmailIDs.Length <= 0);
            }
        }
        /// <summary>
        /// Property for RefID
        /// </summary>
        public long RefID
        {
            get
            {
                return (_RefID);
            }
            set
            {
                _RefID = value;
            }

        }

        /// <summary>
        /// Property for RefIDIsNull
        /// </summary>
        public bool RefIDIsNull
        {
            get
            {
                // RefID is stored independently of RefType; this check looks at _RefID alone.
                return (_RefID == long.MinValue);
            }
        }
        /// <summary>
        /// Property for ImgID
        /// </summary>
        public long ImgID
        {
            get
            {
                return (_ImgID);
            }
            set
            {
                _ImgID = value;
            }

        }

        /// <summary>
        /// Property for ImgIDIsNull
        /// </summary>
        public bool ImgIDIsNull
        {
            get
            {
                // ImgID = 0 reads as set; only long.MinValue counts as absent.
                return (_ImgID == long.MinValue);
            }
        }
        /// <summary>
        /// Property for PfID
        /// </summary>
        public long PfID
        {
            get
            {
                return (_PfID);
            }
            set
            {
                _PfID = value;
            }

        }

        /// <summary>
        /// Property for PfIDIsNull
        /// </summary>
        public bool PfIDIsNull
        {
            get
            {
                // _PfID is initialized after _RefID in the constructor, but order does not matter
                // because each field is set on its own.
                return (_PfID == long.MinValue);
            }
        }
        /// <summary>
        /// Property for RefType
        /// </summary>
        public Int16 RefType
        {
            get
            {
                return (_RefType);
            }
            set
            {
                _RefType = value;
            }

        }

        /// <summary>
        /// Property for RefTypeIsNull
        /// </summary>
        public bool RefTypeIsNull
        {
            get
            {
                // Only -32768 counts as unset; RefType = 0 reads as an assigned type.
                return (_RefType == Int16.MinValue);
            }
        }
        /// <summary>
        /// Property for PermitNo
        /// </summary>
        public string  PermitNo
        {
            get
            {
                return (_PermitNo);
            }
            set
            {
                _PermitNo = value;
            }

        }

        /// <summary>
        /// Property for PermitNoIsNull
        /// </summary>
        public bool  PermitNoIsNull
        {
            get
            {
                // PermitNo = "" and PermitNo = null both read as unset.
                return (_PermitNo == null || _PermitNo == null || _PermitNo.Length <= 0);
            }
        }

        /// <summary>
        /// Property for FormID
        /// </summary>
        public long FormID
        {
            get
            {
                return (_FormID);
            }
            set
            {
                _FormID = value;
            }

        }

        /// <summary>
        /// Property for FormIDIsNull
        /// </summary>
        public bool FormIDIsNull
        {
            get
            {
                // True on a new instance because both the initializer and the constructor store
                // long.MinValue; FormID = 0 makes it false.
                return (_FormID == long.MinValue);
            }
        }

        #endregion Table
    }
}
