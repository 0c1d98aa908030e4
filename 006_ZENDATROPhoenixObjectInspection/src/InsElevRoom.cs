using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// This record holds one machine room. Value-type fields use their type's MinValue to mean not
    /// set, and strings use null or empty.
    /// </summary>
    public class InsElevRoom
    {
        #region Properties

        private Int64 _ElevRoomID;
        private Int64 _RegID;
        private Int32 _JurisID;
        private Int16 _SeqNo;
        private string _RoomLocation;
        private string _KeyLocation;
        private Int64 _CreatedPFID;
        private DateTime _CreatedDttm;
        private Int64 _ModifiedPFID;
        private DateTime _ModifiedDttm;
        private string _Custom1;
        private string _Custom2;
        private Int16 _IsDeviceDB;
        /// <summary>
        /// cMode starts as 'C' for every new room. The constructor leaves it as is.
        /// </summary>
        public char cMode='C';
        #endregion
        #region Constructor

        /// <summary>
        /// Constructor which initializes private variables.
        /// </summary>
        public InsElevRoom()
        {
            // The constructor puts every field into its "not set" state, so each IsNull check
            // reports true on a new room.
            _ElevRoomID = Int64.MinValue;
            _RegID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            // SeqNo starts at Int16.MinValue, which is -32768.
            _SeqNo = Int16.MinValue;
            _RoomLocation = null;
            _KeyLocation = null;
            _CreatedPFID = Int64.MinValue;
            // The created and modified dates start at DateTime.MinValue, which marks them as not
            // set.
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _Custom1 = null;
            _Custom2 = null;
            // IsDeviceDB starts at Int16.MinValue, the "not set" marker for smallint fields.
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
                // IsDeviceDB counts as set for any value other than Int16.MinValue, including 0.
                return _IsDeviceDB == Int16.MinValue;
            }
        }

        #region Getters and Setters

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
                // ElevRoomID counts as set for any value other than Int64.MinValue.
                return _ElevRoomID == Int64.MinValue;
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
        /// Getting or Setting the RoomLocation  
        /// </summary>
        /// <remarks>
        /// Column 'RoomLocation' is of type 'varchar'. 
        /// </remarks>
        public string RoomLocation
        {
            get
            {
                return _RoomLocation;
            }
            set
            {
                _RoomLocation = value;
            }
        }

        /// <summary>
        /// Getting RoomLocation  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool RoomLocationIsNull
        {
            get
            {
                // RoomLocation is not set when it is null or has zero length. A string of only
                // spaces counts as set.
                return ((_RoomLocation == null) || (_RoomLocation != null && _RoomLocation.Length == 0));
            }
        }


        /// <summary>
        /// Getting or Setting the KeyLocation  
        /// </summary>
        /// <remarks>
        /// Column 'KeyLocation' is of type 'varchar'. 
        /// </remarks>
        public string KeyLocation
        {
            get
            {
                return _KeyLocation;
            }
            set
            {
                _KeyLocation = value;
            }
        }

        /// <summary>
        /// Getting KeyLocation  
        /// Used internally to check if the value is equal to constant or it is DB Null
        /// </summary>
        public bool KeyLocationIsNull
        {
            get
            {
                // KeyLocation is not set when it is null or empty.
                return ((_KeyLocation == null) || (_KeyLocation != null && _KeyLocation.Length == 0));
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
        #endregion
    }
}
