using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// InsDueHistory object for ORMapping.
    /// </summary>
    public class InsDueHistory
    {
        #region Properties

        /// <summary>
        /// Every value-type field below uses its type's MinValue to mean "not set", which stands
        /// for a database NULL. A real value equal to MinValue would read as not set.
        /// </summary>
        private Int64 _InsDueHistID;
        private Int64 _InsHistoryID;
        private Int32 _JurisID;
        private Int64 _RefID;
        private Int64 _InsDueID;
        private Int64 _RegID;
        /// <summary>
        /// This field is public, so code can write it directly without going through InsDueDttm.
        /// Both share the same storage, and InsDueDttmIsNull reports on it either way.
        /// </summary>
        public DateTime _InsDueDttm;
        private DateTime _InspectedDttm;
        private Int16 _IsNoEntry;
        private Int16 _IsInspected;
        private string _InsCycle;
        private Int32 _InsSysType;
        private string _InsType;
        private long _PermitDtlID;
        /// <summary>
        /// InspectionNotes is a plain public field with no "not set" check. It starts as null and
        /// callers must handle that themselves.
        /// </summary>
        public string InspectionNotes;
        private Int16 _IsDeviceDB;
        #endregion
        #region Constructor

        /// <summary>
        /// Constructor which initializes private variables.
        /// </summary>
        public InsDueHistory()
        {
            // The constructor puts every field into its "not set" state, so a new record reports
            // IsNull true for all of them until a value is assigned.
            _InsDueHistID = Int64.MinValue;
            _InsHistoryID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _RefID = Int64.MinValue;
            _InsDueID = Int64.MinValue;
            // Strings start as null. Their IsNull checks treat null and an empty string the same
            // way.
            _InsType = null;
            _RegID = Int64.MinValue;
            _PermitDtlID = Int64.MinValue;
            // DateTime.MinValue marks a date as not set, so a record built here has no due date
            // until one is assigned.
            _InsDueDttm = DateTime.MinValue;
            _InspectedDttm = DateTime.MinValue;
            // Int16.MinValue is -32768. Flag columns stored as smallint can only hold real values
            // above that.
            _IsNoEntry = Int16.MinValue;
            _IsInspected = Int16.MinValue;
            _InsCycle = null;
            _InsSysType = Int32.MinValue;
            _IsDeviceDB = Int16.MinValue;
        }
        #endregion

         /// <summary>
        /// Getting or Setting the IsDeviceDB  
        /// </summary>
        /// <remarks>
        /// Column 'IsDeviceDB' is of type 'smallint'. 
        /// </remarks>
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
        /// Getting IsDeviceDB  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool IsDeviceDBIsNull
        {
            get
            {
                // This is true only while IsDeviceDB still holds Int16.MinValue. Any other value,
                // including 0, counts as set.
                return _IsDeviceDB == Int16.MinValue;
            }
        }

        #region Getters and Setters

        /// <summary>
        /// Getting or Setting the InsDueHistID  
        /// </summary>
        /// <remarks>
        /// Column 'InsDueHistID' is of type 'bigint'. 
        /// </remarks>
        public Int64 InsDueHistID
        {
            get
            {
                return _InsDueHistID;
            }
            set
            {
                _InsDueHistID = value;
            }
        }

        /// <summary>
        /// Getting InsDueHistID  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool InsDueHistIDIsNull
        {
            get
            {
                // The ID counts as set once it is any value other than Int64.MinValue, so 0 and
                // negative IDs still count as set.
                return _InsDueHistID == Int64.MinValue;
            }
        }


        /// <summary>
        /// Getting or Setting the InsHistoryID  
        /// </summary>
        /// <remarks>
        /// Column 'InsHistoryID' is of type 'bigint'. 
        /// </remarks>
        public Int64 InsHistoryID
        {
            get
            {
                return _InsHistoryID;
            }
            set
            {
                _InsHistoryID = value;
            }
        }

        /// <summary>
        /// Getting InsHistoryID  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool InsHistoryIDIsNull
        {
            get
            {
                return _InsHistoryID == Int64.MinValue;
            }
        }


        /// <summary>
        /// Getting or Setting the JurisID  
        /// </summary>
        /// <remarks>
        /// Column 'JurisID' is of type 'int'. 
        /// </remarks>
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
        /// Getting JurisID  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool JurisIDIsNull
        {
            get
            {
                // The int column uses Int32.MinValue as its marker, not Int64.MinValue. Each check
                // must compare against its own field's type.
                return _JurisID == Int32.MinValue;
            }
        }


        /// <summary>
        /// Getting or Setting the RefID  
        /// </summary>
        /// <remarks>
        /// Column 'RefID' is of type 'bigint'. 
        /// </remarks>
        public Int64 RefID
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

        /// <summary>
        /// Getting RefID  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool RefIDIsNull
        {
            get
            {
                return _RefID == Int64.MinValue;
            }
        }


        /// <summary>
        /// Getting or Setting the InsDueID  
        /// </summary>
        /// <remarks>
        /// Column 'InsDueID' is of type 'bigint'. 
        /// </remarks>
        public Int64 InsDueID
        {
            get
            {
                return _InsDueID;
            }
            set
            {
                _InsDueID = value;
            }
        }

        /// <summary>
        /// Getting InsDueID  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool InsDueIDIsNull
        {
            get
            {
                // InsDueID is not set until a value other than Int64.MinValue is assigned.
                return _InsDueID == Int64.MinValue;
            }
        }


        /// <summary>
        /// Getting or Setting the InsType  
        /// </summary>
        /// <remarks>
        /// Column 'InsType' is of type 'nvarchar'. 
        /// </remarks>
        public string InsType
        {
            get
            {
                return _InsType;
            }
            set
            {
                _InsType = value;
            }
        }

        /// <summary>
        /// Getting InsType  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool InsTypeIsNull
        {
            get
            {
                // A null string and a zero-length string are both reported as not set. A string of
                // only spaces counts as set.
                return ((_InsType == null) || (_InsType != null && _InsType.Length == 0));
            }
        }


        /// <summary>
        /// Getting or Setting the RegID  
        /// </summary>
        /// <remarks>
        /// Column 'RegID' is of type 'bigint'. 
        /// </remarks>
        public Int64 RegID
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
        /// Getting RegID  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool RegIDIsNull
        {
            get
            {
                // RegID is not set until a value other than Int64.MinValue is assigned.
                return _RegID == Int64.MinValue;
            }
        }


        /// <summary>
        /// Getting or Setting the PermitDtlID  
        /// </summary>
        /// <remarks>
        /// Column 'PermitDtlID' is of type 'bigint'. 
        /// </remarks>
        public Int64 PermitDtlID
        {
            get
            {
                return _PermitDtlID;
            }
            set
            {
                _PermitDtlID = value;
            }
        }

        /// <summary>
        /// Getting PermitDtlID  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool PermitDtlIDIsNull
        {
            get
            {
                // PermitDtlID is declared long, which is the same type as Int64, so Int64.MinValue
                // is its marker.
                return _PermitDtlID == Int64.MinValue;
            }
        }


        /// <summary>
        /// Getting or Setting the InsDueDttm  
        /// </summary>
        /// <remarks>
        /// Column 'InsDueDttm' is of type 'datetime'. 
        /// </remarks>
        public DateTime InsDueDttm
        {
            get
            {
                return _InsDueDttm;
            }
            set
            {
                _InsDueDttm = value;
            }
        }

        /// <summary>
        /// Getting InsDueDttm  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool InsDueDttmIsNull
        {
            get
            {
                // Only an exact DateTime.MinValue counts as not set. A default(DateTime) has the
                // same value and also reads as not set.
                return _InsDueDttm == DateTime.MinValue;
            }
        }


        /// <summary>
        /// Getting or Setting the InspectedDttm  
        /// </summary>
        /// <remarks>
        /// Column 'InspectedDttm' is of type 'datetime'. 
        /// </remarks>
        public DateTime InspectedDttm
        {
            get
            {
                return _InspectedDttm;
            }
            set
            {
                _InspectedDttm = value;
            }
        }

        /// <summary>
        /// Getting InspectedDttm  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool InspectedDttmIsNull
        {
            get
            {
                // An inspected date left at DateTime.MinValue reports as not set. Comparing it
                // with other dates without this check would treat it as the earliest possible
                // date.
                return _InspectedDttm == DateTime.MinValue;
            }
        }


        /// <summary>
        /// Getting or Setting the IsNoEntry  
        /// </summary>
        /// <remarks>
        /// Column 'IsNoEntry' is of type 'smallint'. 
        /// </remarks>
        public Int16 IsNoEntry
        {
            get
            {
                return _IsNoEntry;
            }
            set
            {
                _IsNoEntry = value;
            }
        }

        /// <summary>
        /// Getting IsNoEntry  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool IsNoEntryIsNull
        {
            get
            {
                // The IsNoEntry flag counts as set for any value other than Int16.MinValue, so 0
                // means a stored false, not "not set".
                return _IsNoEntry == Int16.MinValue;
            }
        }


        /// <summary>
        /// Getting or Setting the IsInspected  
        /// </summary>
        /// <remarks>
        /// Column 'IsInspected' is of type 'smallint'. 
        /// </remarks>
        public Int16 IsInspected
        {
            get
            {
                return _IsInspected;
            }
            set
            {
                _IsInspected = value;
            }
        }

        /// <summary>
        /// Getting IsInspected  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool IsInspectedIsNull
        {
            get
            {
                // IsInspected follows the same rule. A value of 0 is a stored false, and only
                // Int16.MinValue means not set.
                return _IsInspected == Int16.MinValue;
            }
        }


        /// <summary>
        /// Getting or Setting the InsCycle  
        /// </summary>
        /// <remarks>
        /// Column 'InsCycle' is of type 'nvarchar'. 
        /// </remarks>
        public string InsCycle
        {
            get
            {
                return _InsCycle;
            }
            set
            {
                _InsCycle = value;
            }
        }

        /// <summary>
        /// Getting InsCycle  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool InsCycleIsNull
        {
            get
            {
                // InsCycle is not set when it is null or an empty string. Whitespace alone still
                // counts as set.
                return ((_InsCycle == null) || (_InsCycle != null && _InsCycle.Length == 0));
            }
        }


        /// <summary>
        /// Getting or Setting the InsSysType  
        /// </summary>
        /// <remarks>
        /// Column 'InsSysType' is of type 'int'. 
        /// </remarks>
        public Int32 InsSysType
        {
            get
            {
                return _InsSysType;
            }
            set
            {
                _InsSysType = value;
            }
        }

        /// <summary>
        /// Getting InsSysType  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool InsSysTypeIsNull
        {
            get
            {
                // InsSysType counts as set for any value other than Int32.MinValue, so 0 is a
                // valid stored type.
                return _InsSysType == Int32.MinValue;
            }
        }
        #endregion
    }
}
