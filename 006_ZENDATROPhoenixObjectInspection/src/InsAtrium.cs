using System;
namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    ///  This Object used for the Atrium Table.
    /// </summary>
    public class InsAtrium
    {
        /// <summary>
        /// Every new instance starts with 'C'. Nothing in this class reads or changes it, so any
        /// meaning it has comes from callers.
        /// </summary>
        public char  cMode='C';

        private long _AtriumID;
        private long _RegID;
        private int _JurisID;
        private Int16 _SeqNo;
        private string _AtriumLoction;
        private string _Comments;
        private long _CreatedPFID;
        private DateTime _CreatedDttm;
        private long _ModifiedPFID;
        private DateTime _ModifiedDttm;
        private string _Custom1;
        private string _Custom2;
        private Int16 _IsDeviceDB;
        /// <summary>
        /// Each number starts at its type's MinValue, each date at DateTime.MinValue and each
        /// string at null. The ...IsNull properties below test for exactly these values, so a
        /// stored value equal to the minimum reads as "no value".
        /// </summary>
        public InsAtrium( )
        {
            // For example, an AtriumID left at Int64.MinValue reports AtriumIDIsNull true. An
            // AtriumID of 0 is a real value and reports false.
            _AtriumID = Int64.MinValue;
            _RegID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _SeqNo = Int16.MinValue;
            _AtriumLoction = null;
            _Comments = null;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _Custom1 = null;
            _Custom2 = null;
            _IsDeviceDB = Int16.MinValue;


        }
        /// <summary>
        /// Gets and Sets the IsDeviceDB
        /// </summary>
        public Int16 IsDeviceDB
        {
            get
            {
                return _IsDeviceDB;
            }
            set
            {
                // Setters store any value without checks. Assigning the MinValue again makes the
                // field read as null.
                _IsDeviceDB = value;
            }
        }
        /// <summary>
        /// Returns true if IsDeviceDB is null, false if IsDeviceDB is not null
        /// </summary>
        public bool IsDeviceDBIsNull
        {
            get
            {
                // An IsDeviceDB of 0 or 1 counts as set. Only Int16.MinValue (-32768) reads as
                // null.
                return (_IsDeviceDB == Int16.MinValue);
            }
        }

        /// <summary>
        /// Gets and Sets the AtriumID
        /// </summary>
        public long AtriumID
        {
            get
            {
                return _AtriumID;
            }
            set
            {
                _AtriumID = value;
            }
        }

        /// <summary>
        /// Returns true if AtriumID is null, false if AtriumID is not null
        /// </summary>
        public bool AtriumIDIsNull
        {
            get
            {
                return (_AtriumID == Int64.MinValue);
            }
        }

        /// <summary>
        /// Gets and Sets the RegID
        /// </summary>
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
        /// Returns true if RegID is null, false if RegID is not null
        /// </summary>
        public bool RegIDIsNull
        {
            get
            {
                return (_RegID == Int64.MinValue);
            }
        }

        /// <summary>
        /// Gets and Sets the JurisID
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


        /// <summary>
        /// Returns true if JurisID is null, false if JurisID is not null
        /// </summary>
        public bool JurisIDIsNull
        {
            get
            {
                return (_JurisID == Int32.MinValue);
            }
        }

        /// <summary>
        /// Gets and Sets the SeqNo
        /// </summary>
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

        /// <summary>
        /// Returns true if SeqNo is null, false if SeqNo is not null
        /// </summary>
        public bool SeqNoIsNull
        {
            get
            {
                return (_SeqNo == Int16.MinValue);
            }
        }

        /// <summary>
        /// Gets and Sets the AtriumLoction
        /// </summary>
        public string AtriumLoction
        {
            get
            {
                return _AtriumLoction;
            }
            set
            {
                _AtriumLoction = value;
            }
        }

        /// <summary>
        /// Returns true if AtriumLoction is null, false if AtriumLoction is not null
        /// </summary>
        public bool AtriumLoctionIsNull
        {
            get
            {
                // Null returns true here. The next line then returns true only for "", so an empty
                // location also counts as null. A single space has length 1 and counts as set.
                if (_AtriumLoction == null) return true;

                return ((_AtriumLoction == null) || (_AtriumLoction.Length > 0)) ? false : true;
            }
        }

        /// <summary>
        /// Gets and Sets the Comments
        /// </summary>
        public string Comments
        {
            get
            {
                return _Comments;
            }
            set
            {
                _Comments = value;
            }
        }


        /// <summary>
        /// Returns true if Comments is null, false if Comments is not null
        /// </summary>
        public bool CommentsIsNull
        {
            get
            {
                // Same rule as AtriumLoctionIsNull: null or "" report true, and any string of
                // length 1 or more reports false.
                if (_Comments == null) return true;
                return ((_Comments.Length > 0) || (_Comments == null)) ? false : true;

            }
        }

        /// <summary>
        /// Gets and Sets the CreatedPFID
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


        /// <summary>
        /// Returns true if CreatedPFID is null, false if CreatedPFID is not null
        /// </summary>
        public bool CreatedPFIDIsNull
        {
            get
            {
                return (_CreatedPFID == Int64.MinValue);
            }
        }

        /// <summary>
        /// Gets and Sets the CreatedDttm
        /// </summary>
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
        /// Returns true if CreatedDttm is null, false if CreatedDttm is not null
        /// </summary>
        public bool CreatedDttmIsNull
        {
            get
            {
                // default(DateTime) equals DateTime.MinValue, so an unassigned DateTime copied in
                // also reports null.
                return (_CreatedDttm == DateTime.MinValue);
            }
        }

        /// <summary>
        /// Gets and Sets the ModifiedPFID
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


        /// <summary>
        /// Returns true if ModifiedPFID is null, false if ModifiedPFID is not null
        /// </summary>
        public bool ModifiedPFIDIsNull
        {
            get
            {
                return (_ModifiedPFID == Int64.MinValue);
            }
        }

        /// <summary>
        /// Gets and Sets the ModifiedDttm
        /// </summary>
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


        /// <summary>
        /// Returns true if ModifiedDttm is null, false if ModifiedDttm is not null
        /// </summary>
        public bool ModifiedDttmIsNull
        {
            get
            {
                return (_ModifiedDttm == DateTime.MinValue);
            }
        }

        /// <summary>
        /// Gets and Sets the Custom1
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

        /// <summary>
        /// Returns true if Custom1 is null, false if Custom1 is not null
        /// </summary>
        public bool Custom1IsNull
        {
            get
            {
                // Null or "" report true. Any non-empty Custom1 reports false.
                if (_Custom1 == null) return true;
                return ((_Custom1.Length > 0) || (_Custom1 == null)) ? false : true;

            }
        }

        /// <summary>
        /// Gets and Sets the Custom2
        /// </summary>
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


        /// <summary>
        /// Returns true if Custom2 is null, false if Custom2 is not null
        /// </summary>
        public bool Custom2IsNull
        {
            get
            {
                // Null or "" report true. Any non-empty Custom2 reports false.
                if (_Custom2 == null) return true;
                return ((_Custom2.Length > 0) || (_Custom2 == null)) ? false : true;

            }
        }

    }
}
