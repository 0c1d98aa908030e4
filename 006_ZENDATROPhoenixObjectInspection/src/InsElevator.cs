using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// InsElevator object for ORMapping.
    /// </summary>
    public class InsElevator
    {
        #region Properties

        /// <summary>
        /// Value-type fields use their type's MinValue as the "not set" marker. String fields use
        /// null, and their checks also treat an empty string as not set.
        /// </summary>
        private Int64 _ElevatorID;
        private Int64 _RegID;
        private Int32 _JurisID;
        private Int16 _SeqNo;
        private string _ElevLocation;
        private string _SprinkType;
        private DateTime _InsLastDttm;
        private Int16 _IsStandBy;
        private Int16 _IsRecall;
        private string _ElevRegNbr;
        private string _KeyInfo;
        private string _SprinkSystem;
        private Int64 _ElevRoomID;
        private Int64 _CreatedPFID;
        private DateTime _CreatedDttm;
        private Int64 _ModifiedPFID;
        private DateTime _ModifiedDttm;
        private string _Custom1;
        private string _Custom2;
        private string _SprinkDesc;
        private string _ElevRoomDesc;
        private string _Comments;
        private string _sRecall;
        private string _SBPower;
        private string _SprinkSystemDesc;
        private Int16 _IsDeviceDB;
        /// <summary>
        /// _Notes is a public field, so it can be changed without going through Notes. NotesIsNull
        /// reads this same field.
        /// </summary>
        public string _Notes;
        /// <summary>
        /// cMode is a public char that starts as 'C' for every new record. The constructor does not
        /// change it.
        /// </summary>
        public char cMode='C';
        #endregion
        #region Constructor

        /// <summary>
        /// Constructor which initializes private variables.
        /// </summary>
        public InsElevator()
        {
            // The constructor puts every field into its "not set" state. A new record reports true
            // from all its IsNull checks until values are assigned.
            _ElevatorID = Int64.MinValue;
            _RegID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            // SeqNo starts at Int16.MinValue, which is -32768, so a real sequence number is any
            // other smallint value.
            _SeqNo = Int16.MinValue;
            _ElevLocation = null;
            _SprinkType = null;
            // DateTime.MinValue marks the last inspection date as not set.
            _InsLastDttm = DateTime.MinValue;
            // The standby and recall flags both start at Int16.MinValue. A stored 0 is therefore
            // different from a flag that was never set.
            _IsStandBy = Int16.MinValue;
            _IsRecall = Int16.MinValue;
            _ElevRegNbr = null;
            _KeyInfo = null;
            _SprinkSystem = null;
            // ElevRoomID starts at the Int64.MinValue marker, so a lift with no linked room
            // reports ElevRoomIDIsNull true.
            _ElevRoomID = Int64.MinValue;
            // The created and modified person IDs and dates start not set and stay that way until
            // a value is assigned.
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _Custom1 = null;
            _Custom2 = null;
            // _Notes is reset to null here even though it is public. Each new record starts with
            // no notes.
            _Notes = null;
            _SprinkDesc = null;
            _ElevRoomDesc = null;
            _Comments = null;
            _sRecall = null;
            _SBPower = null;
            _SprinkSystemDesc = null;
            // IsDeviceDB starts not set, like the other smallint flags.
            _IsDeviceDB = Int16.MinValue;
        }
        #endregion

        #region Getters and Setters

        /// <summary>
        /// Getting or Setting the ElevatorID  
        /// </summary>
        /// <remarks>
        /// Column 'ElevatorID' is of type 'bigint'. 
        /// </remarks>
        public Int64 ElevatorID
        {
            get
            {
                return _ElevatorID;
            }
            set
            {
                _ElevatorID = value;
            }
        }

        /// <summary>
        /// Getting ElevatorID  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool ElevatorIDIsNull
        {
            get
            {
                // Any ID other than Int64.MinValue counts as set, including 0 and negative
                // numbers.
                return _ElevatorID == Int64.MinValue;
            }
        }
        /// <summary>
        /// Gets or Sets the value of the SprinkDesc property.
        /// </summary>
        public string SprinkDesc
        {
            // The three description strings have no IsNull check in this class. Callers must test
            // them for null or empty themselves.
            get
            {
                return _SprinkDesc;
            }
            set
            {
                _SprinkDesc = value;
            }
        }

        /// <summary>
        /// Gets or Sets the value of the SprinkSystemDesc property.
        /// </summary>
        public string SprinkSystemDesc
        {
            get
            {
                return _SprinkSystemDesc;
            }
            set
            {
                _SprinkSystemDesc = value;
            }
        }

        /// <summary>
        /// Gets or Sets the value of the ElevRoomDesc property.
        /// </summary>
        public string ElevRoomDesc
        {
            get
            {
                return _ElevRoomDesc;
            }
            set
            {
                _ElevRoomDesc = value;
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
                // SeqNo counts as set for any value other than Int16.MinValue, including 0.
                return _SeqNo == Int16.MinValue;
            }
        }


        /// <summary>
        /// Getting or Setting the ElevLocation  
        /// </summary>
        /// <remarks>
        /// Column 'ElevLocation' is of type 'varchar'. 
        /// </remarks>
        public string ElevLocation
        {
            get
            {
                return _ElevLocation;
            }
            set
            {
                _ElevLocation = value;
            }
        }

        /// <summary>
        /// Getting ElevLocation  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool ElevLocationIsNull
        {
            get
            {
                // ElevLocation is not set when it is null or has zero length. A string of spaces
                // counts as set.
                return ((_ElevLocation == null) || (_ElevLocation != null && _ElevLocation.Length == 0));
            }
        }


        /// <summary>
        /// Getting or Setting the SprinkType  
        /// </summary>
        /// <remarks>
        /// Column 'SprinkType' is of type 'varchar'. 
        /// </remarks>
        public string SprinkType
        {
            get
            {
                return _SprinkType;
            }
            set
            {
                _SprinkType = value;
            }
        }

        /// <summary>
        /// Getting SprinkType  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool SprinkTypeIsNull
        {
            get
            {
                // SprinkType is not set when it is null or has zero length.
                return ((_SprinkType == null) || (_SprinkType != null && _SprinkType.Length == 0));
            }
        }


        /// <summary>
        /// Getting or Setting the InsLastDttm  
        /// </summary>
        /// <remarks>
        /// Column 'InsLastDttm' is of type 'datetime'. 
        /// </remarks>
        public DateTime InsLastDttm
        {
            get
            {
                return _InsLastDttm;
            }
            set
            {
                _InsLastDttm = value;
            }
        }

        /// <summary>
        /// Getting InsLastDttm  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool InsLastDttmIsNull
        {
            get
            {
                // Only an exact DateTime.MinValue counts as not set, so a default DateTime also
                // reads as not set.
                return _InsLastDttm == DateTime.MinValue;
            }
        }


        /// <summary>
        /// Getting or Setting the IsStandBy  
        /// </summary>
        /// <remarks>
        /// Column 'IsStandBy' is of type 'smallint'. 
        /// </remarks>
        public Int16 IsStandBy
        {
            get
            {
                return _IsStandBy;
            }
            set
            {
                _IsStandBy = value;
            }
        }

        /// <summary>
        /// Getting IsStandBy  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool IsStandByIsNull
        {
            get
            {
                // A standby value of 0 is a stored value. Only Int16.MinValue means not set.
                return _IsStandBy == Int16.MinValue;
            }
        }


        /// <summary>
        /// Getting or Setting the IsRecall  
        /// </summary>
        /// <remarks>
        /// Column 'IsRecall' is of type 'smallint'. 
        /// </remarks>
        public Int16 IsRecall
        {
            get
            {
                return _IsRecall;
            }
            set
            {
                _IsRecall = value;
            }
        }

        /// <summary>
        /// Getting IsRecall  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool IsRecallIsNull
        {
            get
            {
                // A recall value of 0 is a stored value. Only Int16.MinValue means not set.
                return _IsRecall == Int16.MinValue;
            }
        }


        /// <summary>
        /// Getting or Setting the ElevRegNbr  
        /// </summary>
        /// <remarks>
        /// Column 'ElevRegNbr' is of type 'varchar'. 
        /// </remarks>
        public string ElevRegNbr
        {
            get
            {
                return _ElevRegNbr;
            }
            set
            {
                _ElevRegNbr = value;
            }
        }

        /// <summary>
        /// Getting ElevRegNbr  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool ElevRegNbrIsNull
        {
            get
            {
                // ElevRegNbr is not set when it is null or empty. It is not trimmed first.
                return ((_ElevRegNbr == null) || (_ElevRegNbr != null && _ElevRegNbr.Length == 0));
            }
        }


        /// <summary>
        /// Getting or Setting the KeyInfo  
        /// </summary>
        /// <remarks>
        /// Column 'KeyInfo' is of type 'varchar'. 
        /// </remarks>
        public string KeyInfo
        {
            get
            {
                return _KeyInfo;
            }
            set
            {
                _KeyInfo = value;
            }
        }

        /// <summary>
        /// Getting KeyInfo  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool KeyInfoIsNull
        {
            get
            {
                // KeyInfo is not set when it is null or empty.
                return ((_KeyInfo == null) || (_KeyInfo != null && _KeyInfo.Length == 0));
            }
        }


        /// <summary>
        /// Getting or Setting the SprinkSystem  
        /// </summary>
        /// <remarks>
        /// Column 'SprinkSystem' is of type 'varchar'. 
        /// </remarks>
        public string SprinkSystem
        {
            get
            {
                return _SprinkSystem;
            }
            set
            {
                _SprinkSystem = value;
            }
        }

        /// <summary>
        /// Getting SprinkSystem  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool SprinkSystemIsNull
        {
            get
            {
                // SprinkSystem is not set when it is null or empty.
                return ((_SprinkSystem == null) || (_SprinkSystem != null && _SprinkSystem.Length == 0));
            }
        }


        /// <summary>
        /// Getting or Setting the ElevRoomID  
        /// </summary>
        /// <remarks>
        /// Column 'ElevRoomID' is of type 'bigint'. 
        /// </remarks>
        public Int64 ElevRoomID
        {
            get
            {
                return _ElevRoomID;
            }
            set
            {
                _ElevRoomID = value;
            }
        }

        /// <summary>
        /// Getting ElevRoomID  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool ElevRoomIDIsNull
        {
            get
            {
                // ElevRoomID is not set until an ID other than Int64.MinValue is assigned.
                return _ElevRoomID == Int64.MinValue;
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
        /// Getting or Setting the sRecall  
        /// </summary>
        public string sRecall
        {
            get
            {
                return _sRecall;
            }
            set
            {
                _sRecall = value;
            }
        }

        /// <summary>
        /// Getting sRecall  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool sRecallIsNull
        {
            get
            {
                // sRecall is a string held apart from the Int16 IsRecall, and each has its own
                // "not set" check.
                return ((_sRecall == null) || (_sRecall != null && _sRecall.Length == 0));
            }
        }


        /// <summary>
        /// Getting or Setting the SBPower  
        /// </summary>
        public string SBPower
        {
            get
            {
                return _SBPower;
            }
            set
            {
                _SBPower = value;
            }
        }

        /// <summary>
        /// Getting SBPower  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool SBPowerIsNull
        {
            get
            {
                // SBPower is a string held apart from the Int16 IsStandBy. Null or empty means not
                // set.
                return ((_SBPower == null) || (_SBPower != null && _SBPower.Length == 0));
            }
        }


        /// <summary>
        /// Getting or Setting the Comments  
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
        /// Getting or Setting the Notes  
        /// </summary>
        /// <remarks>
        /// Column 'Notes' is of type 'nvarchar'. 
        /// </remarks>
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                _Notes = value;
            }
        }

        /// <summary>
        /// Getting Notes  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool NotesIsNull
        {
            get
            {
                // Notes reads the public _Notes field, so a direct write to that field shows up
                // here too.
                return ((_Notes == null) || (_Notes != null && _Notes.Length == 0));
            }
        }
 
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

        #endregion
    }
}
