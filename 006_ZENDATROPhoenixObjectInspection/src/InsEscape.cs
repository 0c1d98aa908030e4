using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// This record holds one fire escape. Value-type fields use their type's MinValue to mean not
    /// set, and strings use null or empty.
    /// </summary>
    public class InsEscape
    {
        #region Properties

        private Int64 _EscapeID;
        private Int64 _RegID;
        private Int32 _JurisID;
        private Int16 _SeqNo;
        private string _EscapeType;
        private string _EscapeLoc;
        private DateTime _LastInsDttm;
        private string _Comments;
        private Int64 _CreatedPFID;
        private DateTime _CreatedDttm;
        private Int64 _ModifiedPFID;
        private DateTime _ModifiedDttm;
        private string _Custom1;
        private string _Custom2;
        private string _TypeDesc;
        private Int64 _CompanyID;
        /// <summary>
        /// _CompanyCode is a public field, so it can be changed without going through CompanyCode.
        /// Both share the same storage.
        /// </summary>
        public string _CompanyCode;
        private string _CompanyIDDesc;
        private string _InsCycle;
        private string _InsCycleDesc;
        private Int16 _IsDeviceDB;
        /// <summary>
        /// cMode starts as 'C' for every new escape.
        /// </summary>
        public char cMode='C';
        #endregion
        #region Constructor

        /// <summary>
        /// Constructor which initializes private variables.
        /// </summary>
        public InsEscape()
        {
            // The constructor puts every field into its "not set" state, so each IsNull check
            // reports true on a new escape.
            _EscapeID = Int64.MinValue;
            _RegID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _SeqNo = Int16.MinValue;
            _EscapeType = null;
            _EscapeLoc = null;
            // LastInsDttm starts at DateTime.MinValue, which marks the last inspection date as not
            // set.
            _LastInsDttm = DateTime.MinValue;
            _Comments = null;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _Custom1 = null;
            _Custom2 = null;
            _TypeDesc = null;
            _InsCycle = null;
            _IsDeviceDB = Int16.MinValue;
            _InsCycleDesc = null;
            // CompanyID starts at Int64.MinValue, so an escape with no company reports
            // CompanyIDIsNull true.
            _CompanyID = Int64.MinValue;
            _CompanyIDDesc = null;
            // The public _CompanyCode field is reset to null here as well.
            _CompanyCode = null;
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
                // IsDeviceDB is not set only while it equals Int16.MinValue.
                return _IsDeviceDB == Int16.MinValue;
            }
        }

        #region Getters and Setters

        /// <summary>
        /// Getting or Setting the EscapeID  
        /// </summary>
        /// <remarks>
        /// Column 'EscapeID' is of type 'bigint'. 
        /// </remarks>
        public Int64 EscapeID
        {
            get
            {
                return _EscapeID;
            }
            set
            {
                _EscapeID = value;
            }
        }

        /// <summary>
        /// Getting EscapeID  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool EscapeIDIsNull
        {
            get
            {
                // EscapeID counts as set for any value other than Int64.MinValue, including 0.
                return _EscapeID == Int64.MinValue;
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
                // RegID counts as set for any value other than Int64.MinValue.
                return _RegID == Int64.MinValue;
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
                // JurisID is an int, so its marker is Int32.MinValue.
                return _JurisID == Int32.MinValue;
            }
        }


        /// <summary>
        /// Getting or Setting the SeqNo  
        /// </summary>
        /// <remarks>
        /// Column 'SeqNo' is of type 'smallint'. 
        /// </remarks>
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
        /// Getting SeqNo  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool SeqNoIsNull
        {
            get
            {
                // SeqNo is not set only while it equals Int16.MinValue.
                return _SeqNo == Int16.MinValue;
            }
        }


        /// <summary>
        /// Getting or Setting the EscapeType  
        /// </summary>
        /// <remarks>
        /// Column 'EscapeType' is of type 'varchar'. 
        /// </remarks>
        public string EscapeType
        {
            get
            {
                return _EscapeType;
            }
            set
            {
                _EscapeType = value;
            }
        }

        /// <summary>
        /// Getting EscapeType  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool EscapeTypeIsNull
        {
            get
            {
                // EscapeType is not set when it is null or empty. A string of only spaces counts
                // as set.
                return ((_EscapeType == null) || (_EscapeType != null && _EscapeType.Length == 0));
            }
        }


        /// <summary>
        /// Getting or Setting the EscapeLoc  
        /// </summary>
        /// <remarks>
        /// Column 'EscapeLoc' is of type 'varchar'. 
        /// </remarks>
        public string EscapeLoc
        {
            get
            {
                return _EscapeLoc;
            }
            set
            {
                _EscapeLoc = value;
            }
        }

        /// <summary>
        /// Getting EscapeLoc  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool EscapeLocIsNull
        {
            get
            {
                // EscapeLoc is not set when it is null or empty.
                return ((_EscapeLoc == null) || (_EscapeLoc != null && _EscapeLoc.Length == 0));
            }
        }


        /// <summary>
        /// Getting or Setting the LastInsDttm  
        /// </summary>
        /// <remarks>
        /// Column 'LastInsDttm' is of type 'smalldatetime'. 
        /// </remarks>
        public DateTime LastInsDttm
        {
            get
            {
                return _LastInsDttm;
            }
            set
            {
                _LastInsDttm = value;
            }
        }

        /// <summary>
        /// Getting LastInsDttm  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool LastInsDttmIsNull
        {
            get
            {
                // LastInsDttm left at DateTime.MinValue reads as not set. A default DateTime has
                // the same value and also reads as not set.
                return _LastInsDttm == DateTime.MinValue;
            }
        }


        /// <summary>
        /// Getting or Setting the Comments  
        /// </summary>
        /// <remarks>
        /// Column 'Comments' is of type 'varchar'. 
        /// </remarks>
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
        /// Getting Comments  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool CommentsIsNull
        {
            get
            {
                // Comments is not set when it is null or empty.
                return ((_Comments == null) || (_Comments != null && _Comments.Length == 0));
            }
        }


        /// <summary>
        /// Getting or Setting the CreatedPFID  
        /// </summary>
        /// <remarks>
        /// Column 'CreatedPFID' is of type 'bigint'. 
        /// </remarks>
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
        /// Getting CreatedPFID  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool CreatedPFIDIsNull
        {
            get
            {
                // CreatedPFID is not set until a value other than Int64.MinValue is assigned.
                return _CreatedPFID == Int64.MinValue;
            }
        }


        /// <summary>
        /// Getting or Setting the CreatedDttm  
        /// </summary>
        /// <remarks>
        /// Column 'CreatedDttm' is of type 'datetime'. 
        /// </remarks>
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
        /// Getting CreatedDttm  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool CreatedDttmIsNull
        {
            get
            {
                // CreatedDttm left at DateTime.MinValue reads as not set.
                return _CreatedDttm == DateTime.MinValue;
            }
        }


        /// <summary>
        /// Getting or Setting the ModifiedPFID  
        /// </summary>
        /// <remarks>
        /// Column 'ModifiedPFID' is of type 'bigint'. 
        /// </remarks>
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
        /// Getting ModifiedPFID  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool ModifiedPFIDIsNull
        {
            get
            {
                // ModifiedPFID is not set until a value other than Int64.MinValue is assigned.
                return _ModifiedPFID == Int64.MinValue;
            }
        }


        /// <summary>
        /// Getting or Setting the ModifiedDttm  
        /// </summary>
        /// <remarks>
        /// Column 'ModifiedDttm' is of type 'datetime'. 
        /// </remarks>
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
        /// Getting ModifiedDttm  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool ModifiedDttmIsNull
        {
            get
            {
                // ModifiedDttm left at DateTime.MinValue reads as not set.
                return _ModifiedDttm == DateTime.MinValue;
            }
        }


        /// <summary>
        /// Getting or Setting the Custom1  
        /// </summary>
        /// <remarks>
        /// Column 'Custom1' is of type 'varchar'. 
        /// </remarks>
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
        /// Getting Custom1  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool Custom1IsNull
        {
            get
            {
                // Custom1 is not set when it is null or empty.
                return ((_Custom1 == null) || (_Custom1 != null && _Custom1.Length == 0));
            }
        }


        /// <summary>
        /// Getting or Setting the Custom2  
        /// </summary>
        /// <remarks>
        /// Column 'Custom2' is of type 'varchar'. 
        /// </remarks>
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
        /// Getting Custom2  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool Custom2IsNull
        {
            get
            {
                // Custom2 is not set when it is null or empty.
                return ((_Custom2 == null) || (_Custom2 != null && _Custom2.Length == 0));
            }
        }


        /// <summary>
        /// Getting or Setting the TypeDesc  
        /// </summary>
        /// <remarks>
        /// Column 'EscapeTypeDesc' is of type 'varchar'. 
        /// </remarks>
        public string TypeDesc
        {
            get
            {
                return _TypeDesc;
            }
            set
            {
                _TypeDesc = value;
            }
        }

        /// <summary>
        /// Getting TypeDesc  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool TypeDescIsNull
        {
            get
            {
                // TypeDesc is not set when it is null or empty.
                return ((_TypeDesc == null) || (_TypeDesc != null && _TypeDesc.Length == 0));
            }
        }

        /// <summary>
        /// Getting or Setting the InsCycle  
        /// </summary>
        /// <remarks>
        /// Column 'InsCycle' is of type 'varchar'. 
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
                // InsCycle is not set when it is null or empty.
                return ((_InsCycle == null) || (_InsCycle != null && _InsCycle.Length == 0));
            }
        }

        /// <summary>
        /// Getting or Setting the InsCycleDesc  
        /// </summary>
        public string InsCycleDesc
        {
            get
            {
                return _InsCycleDesc;
            }
            set
            {
                _InsCycleDesc = value;
            }
        }

        /// <summary>
        /// Getting InsCycleDesc  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool InsCycleDescIsNull
        {
            get
            {
                // InsCycleDesc is not set when it is null or empty.
                return ((_InsCycleDesc == null) || (_InsCycleDesc != null && _InsCycleDesc.Length == 0));
            }
        }

        /// <summary>
        /// Getting or Setting the CompanyID  
        /// </summary>
        /// <remarks>
        /// Column 'CompanyID' is of type 'bigint'. 
        /// </remarks>
        public Int64 CompanyID
        {
            get
            {
                return _CompanyID;
            }
            set
            {
                _CompanyID = value;
            }
        }

        /// <summary>
        /// Getting CompanyID  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool CompanyIDIsNull
        {
            get
            {
                // CompanyID counts as set for any value other than Int64.MinValue.
                return _CompanyID == Int64.MinValue;
            }
        }


        /// <summary>
        /// Getting or Setting the CompanyCode  
        /// </summary>
        /// <remarks>
        /// Column 'CompanyCode' is of type 'varchar'. 
        /// </remarks>
        public string CompanyCode
        {
            get
            {
                return _CompanyCode;
            }
            set
            {
                _CompanyCode = value;
            }
        }

        /// <summary>
        /// Getting CompanyCode  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool MaintanceCompanyIsNull
        {
            get
            {
                // MaintanceCompanyIsNull reports on CompanyCode. It reads the public _CompanyCode
                // field, so a direct write to that field shows up here.
                return ((_CompanyCode == null) || (_CompanyCode != null && _CompanyCode.Length == 0));
            }
        }

        /// <summary>
        /// Getting or Setting the CompanyIDDesc  
        /// </summary>
        public string CompanyIDDesc
        {
            get
            {
                return _CompanyIDDesc;
            }
            set
            {
                _CompanyIDDesc = value;
            }
        }

        /// <summary>
        /// Getting CompanyIDDesc  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool CompanyIDDescIsNull
        {
            get
            {
                // CompanyIDDesc is not set when it is null or empty.
                return ((_CompanyIDDesc == null) || (_CompanyIDDesc != null && _CompanyIDDesc.Length == 0));
            }
        }
        #endregion
    }
}
