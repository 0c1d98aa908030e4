using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    ///  This Object used for CheckListCat Table.
    /// </summary>
    public class InsCheckListCat
    {
        private Int64 _CheckListCatID;
        private Int64 _CheckListID;
        private Int32 _JurisID;
        private string _Description;
        private string _Category;

        private Int16 _SortSeqNo;
        private Int64 _CreatedPFID;
        private DateTime _CreatedDttm;
        private Int16 _IsDeviceDB;
        /// <summary>
        /// This public field is not set by the constructor, so it stays null until a caller assigns
        /// it.
        /// </summary>
        public Coded objCoded;


        /// <summary>
        /// FloorName has no IsNull property. Null is its only "no value" state.
        /// </summary>
        private string _FloorName;

        /// <summary>
        /// IDs, JurisID and SortSeqNo start at their type's MinValue, CreatedDttm at
        /// DateTime.MinValue, and strings at null. The ...IsNull properties test for exactly these
        /// values.
        /// </summary>
        public InsCheckListCat()
        {
            _CheckListCatID = Int64.MinValue;
            _CheckListID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _Category = null;
            _Description = null;
            _SortSeqNo = Int16.MinValue;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _IsDeviceDB = Int16.MinValue;
            _FloorName = null;

        }

        public string FloorName
        {
            get
            {
                return _FloorName;
            }
            set
            {
                _FloorName = value;
            }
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
                return (_IsDeviceDB == Int16.MinValue);
            }
        }

        /// <summary>
        /// Gets and Sets the CheckListCatID
        /// </summary>
        public Int64 CheckListCatID
        {
            get
            {
                return _CheckListCatID;
            }
            set
            {
                _CheckListCatID = value;
            }
        }

        /// <summary>
        /// Returns true if CheckListCatID is null, false if CheckListCatID is not null
        /// </summary>
        public bool CheckListCatIDIsNull
        {
            get
            {
                // Only Int64.MinValue counts as null. A CheckListCatID of 0 counts as set.
                return (_CheckListCatID == Int64.MinValue);
            }
        }

        /// <summary>
        /// Gets and Sets the Description
        /// </summary>
        public string Description
        {
            // Unlike Category, Description has no IsNull check, so callers test it for null or
            // empty directly.
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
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
        /// Gets and Sets the Category
        /// </summary>
        public string Category
        {
            get
            {
                return _Category;
            }
            set
            {
                _Category = value;
            }
        }


        /// <summary>
        /// Returns true if Category is null, false if Category is not null
        /// </summary>
        public bool CategoryIsNull
        {
            get
            {
                // Null returns true. The next line returns true only for "", so both null and an
                // empty Category read as null. A single space has length 1 and reads as set.
                if (_Category == null) return true;

                return ((_Category == null) || (_Category.Length > 0)) ? false : true;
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
                // -32768 always reads as unset, so it cannot serve as a real sort value.
                return (_SortSeqNo == Int16.MinValue);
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
                // default(DateTime) equals DateTime.MinValue, so an unassigned date also reports
                // null.
                return (_CreatedDttm == DateTime.MinValue);
            }
        }

    }
}
