using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    ///  This Object used for CheckList Table.
    /// </summary>
    public class InsCheckList
    {
        /// <summary>
        /// These are plain fields with no "no value" state. Both start false.
        /// </summary>
        public bool InactiveCheckList;
        public bool InactiveAction;

        /// <summary>
        /// These start as string.Empty, not null, unlike the private string fields below.
        /// </summary>
        public string NewCheckListName = string.Empty;
        public string CMode = string.Empty;
        

        private Int64 _CheckListID;
        private Int32 _JurisID;
        private string _CheckListName;
        private string _ListDescr;
        private Int16 _SortSeqNo;
        private Int16 _IsActive;
        private DateTime _InActiveDttm;
        private Int64 _CreatedPFID;
        private DateTime _CreatedDttm;
        private Int64 _ModifiedPFID;
        private DateTime _ModifiedDttm;
        private Int16 _IsDeviceDB;


        /// <summary>
        /// Numbers start at their type's MinValue, dates at DateTime.MinValue and the private
        /// strings at null. The matching ...IsNull properties treat exactly these values as "no
        /// value".
        /// </summary>
        public InsCheckList()
        {
            _CheckListID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _CheckListName = null;
            _ListDescr = null;
            _SortSeqNo = Int16.MinValue;
            _IsActive = Int16.MinValue;
            _InActiveDttm = DateTime.MinValue;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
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
        /// Gets and Sets the CheckListID
        /// </summary>
        public Int64 CheckListID
        {
            get
            {
                return _CheckListID;
            }
            set
            {
                _CheckListID = value;
            }
        }

        /// <summary>
        /// Returns true if CheckListID is null, false if CheckListID is not null
        /// </summary>
        public bool CheckListIDIsNull
        {
            get
            {
                // A CheckListID of 0 is a real value here. Only Int64.MinValue reports null.
                return (_CheckListID == Int64.MinValue);
            }
        }

        /// <summary>
        /// Gets and Sets the JurisID
        /// </summary>
        public Int32 JurisID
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
        /// Gets and Sets the CheckListName
        /// </summary>
        public string CheckListName
        {
            get
            {
                return _CheckListName;
            }
            set
            {
                _CheckListName = value;
            }
        }

        /// <summary>
        /// Returns true if CheckListName is null, false if CheckListName is not null
        /// </summary>
        public bool CheckListNameIsNull
        {
            get
            {
                // Null returns true. The next line returns true only for "", so an empty name also
                // counts as null, while "  " (length 2) does not.
                if (_CheckListName == null) return true;

                return ((_CheckListName == null) || (_CheckListName.Length > 0)) ? false : true;
            }
        }

        /// <summary>
        /// Gets and Sets the ListDescr
        /// </summary>
        public string ListDescr
        {
            get
            {
                return _ListDescr;
            }
            set
            {
                _ListDescr = value;
            }
        }

        /// <summary>
        /// Returns true if ListDescr is null, false if ListDescr is not null
        /// </summary>
        public bool ListDescrIsNull
        {
            get
            {
                // Same rule as CheckListNameIsNull: null or "" report true.
                if (_ListDescr == null) return true;

                return ((_ListDescr == null) || (_ListDescr.Length > 0)) ? false : true;
            }
        }

        /// <summary>
        /// Gets and Sets the SortSeqNo
        /// </summary>
        public Int16 SortSeqNo
        {
            get
            {
                return _SortSeqNo;
            }
            set
            {
                _SortSeqNo = value;
            }
        }

        /// <summary>
        /// Returns true if SortSeqNo is null, false if SortSeqNo is not null
        /// </summary>
        public bool SortSeqNoIsNull
        {
            get
            {
                // -32768 always reads as unset, so it cannot serve as a real sort position.
                return (_SortSeqNo == Int16.MinValue);
            }
        }

        /// <summary>
        /// Gets and Sets the IsActive
        /// </summary>
        public Int16 IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                _IsActive = value;
            }
        }

        /// <summary>
        /// Returns true if IsActive is null, false if IsActive is not null
        /// </summary>
        public bool IsActiveIsNull
        {
            get
            {
                // IsActive is a number, not a bool. This property only tells whether it was set,
                // not whether the record is active.
                return (_IsActive == Int16.MinValue);
            }
        }

        /// <summary>
        /// Gets and Sets the InActiveDttm
        /// </summary>
        public DateTime InActiveDttm
        {
            get
            {
                return _InActiveDttm;
            }
            set
            {
                _InActiveDttm = value;
            }
        }


        /// <summary>
        /// Returns true if InActiveDttm is null, false if InActiveDttm is not null
        /// </summary>
        public bool InActiveDttmIsNull
        {
            get
            {
                // default(DateTime) equals DateTime.MinValue, so an unassigned DateTime copied in
                // also reports null.
                return (_InActiveDttm == DateTime.MinValue);
            }
        }

        /// <summary>
        /// Gets and Sets the CreatedPFID
        /// </summary>
        public Int64 CreatedPFID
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
                // A CreatedDttm equal to DateTime.MinValue reads as not yet recorded.
                return (_CreatedDttm == DateTime.MinValue);
            }
        }

        /// <summary>
        /// Gets and Sets the ModifiedPFID
        /// </summary>
        public Int64 ModifiedPFID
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

    }
}
