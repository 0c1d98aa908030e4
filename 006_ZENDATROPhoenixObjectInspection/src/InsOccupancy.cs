/*
 * Holds one occupancy record as private fields behind get/set properties, and pairs most values
 * with an IsNull property. Missing values use no database null type. Instead the constructor puts
 * a marker in every backing field: the type's MinValue for numbers and dates, and null for
 * strings. Each IsNull property compares its field with that marker, and the string checks also
 * count an empty string as missing. A value reads as missing only while it holds its marker, so
 * assigning the marker back marks the value as absent again.
 */
using System;
    namespace ZENDATRO.Phoenix.Object.Inspection
    {
        public class InsOccupancy
        {
            private long _OccupancyID;
            private long _RegID;
            private int _JurisID;
            private short _SeqNo;
            private string _Room;
            private int _Occupants;
            private long _CreatedPFID;
            private DateTime _CreatedDttm;
            private long _ModifiedPFID;
            private DateTime _ModifiedDttm;
            private string _Custom1;
            private string _Custom2;
            /// <summary>
            /// Occupants/OccupancyType, Occupants2/OccupancyType2 and Occupants3/OccupancyType3 are
            /// three separate count-and-type pairs. Nothing in the class ties a count to its type
            /// or checks the two together.
            /// </summary>
            private string _OccupancyType;
            private string _OccupancySpace;
            private int _Occupants2;
            private string _OccupancyType2;
            private int _Occupants3;
            private string _OccupancyType3;
            private short _IsDeviceDB;
            /// <summary>
            /// The constructor does not set cMode, so it starts as the default char '\0'. No
            /// property of the class reads or writes it.
            /// </summary>
            public char cMode;
            /// <summary>
            /// These four description strings are public fields with no marker handling and no
            /// IsNull property. They start as null.
            /// </summary>
            public string OccupancySpaceDesc;
            public string OccupancyTypeDesc;
            public string OccupancyType2Desc;
            public string OccupancyType3Desc;

            /// <summary>
            /// Every backing field starts at its marker, so a new instance reports true from every
            /// IsNull property, the string checks included.
            /// </summary>
            public InsOccupancy()
            {

                // Int64.MinValue is the marker for long fields, so a stored ID equal to that value
                // cannot be told apart from an unset one.
                this._OccupancyID = Int64.MinValue;
                this._RegID = Int64.MinValue;
                this._JurisID = Int32.MinValue;
                // The short fields _SeqNo and _IsDeviceDB use Int16.MinValue (-32768) as their
                // marker.
                this._SeqNo = Int16.MinValue;
                this._Room = null;
                this._Occupants = Int32.MinValue;
                this._CreatedPFID = Int64.MinValue;
                // DateTime.MinValue is the marker for both audit timestamps.
                this._CreatedDttm = DateTime.MinValue;
                this._ModifiedPFID = Int64.MinValue;
                this._ModifiedDttm = DateTime.MinValue;
                this._Custom1 = null;
                this._Custom2 = null;
                this._OccupancyType = null;
                this._OccupancySpace = null;
                this._Occupants2 = Int32.MinValue;
                this._OccupancyType2 = null;
                this._Occupants3 = Int32.MinValue;
                this._OccupancyType3 = null;
                this._IsDeviceDB = Int16.MinValue;


            }

            /// <summary>
            /// The setters do no validation. Assigning long.MinValue here makes OccupancyIDIsNull
            /// return true again.
            /// </summary>
            public long OccupancyID
            {
                get { return this._OccupancyID; }
                set { this._OccupancyID = value; }
            }

            public bool OccupancyIDIsNull
            {
                // This is true only for long.MinValue, so an OccupancyID of 0 counts as present.
                get { return this._OccupancyID == long.MinValue; }
            }

            public long RegID
            {
                get { return this._RegID; }
                set { this._RegID = value; }
            }

            public bool RegIDIsNull
            {
                get { return this._RegID == long.MinValue; }
            }

            public int JurisID
            {
                get { return this._JurisID; }
                set { this._JurisID = value; }
            }

            public bool JurisIDIsNull
            {
                get { return this._JurisID == int.MinValue; }
            }

            public short SeqNo
            {
                get { return this._SeqNo; }
                set { this._SeqNo = value; }
            }

            public bool SeqNoIsNull
            {
                get { return this._SeqNo == Int16.MinValue; }
            }

            public string Room
            {
                get { return this._Room; }
                set { this._Room = value; }
            }

            public bool RoomIsNull
            {
                // True when Room is null or an empty string, so Room = "" reads as missing. A
                // string of spaces has a length above zero and reads as present.
                get { return this._Room == null || (this._Room == null || !(this._Room.Length > 0)); }
            }

            public int Occupants
            {
                get { return this._Occupants; }
                set { this._Occupants = value; }
            }

            public bool OccupantsIsNull
            {
                // Occupants = 0 is a real count of zero and returns false here. Only int.MinValue
                // returns true.
                get { return this._Occupants == int.MinValue; }
            }

            public long CreatedPFID
            {
                get { return this._CreatedPFID; }
                set { this._CreatedPFID = value; }
            }

            public bool CreatedPFIDIsNull
            {
                get { return this._CreatedPFID == long.MinValue; }
            }

            public DateTime CreatedDttm
            {
                get { return this._CreatedDttm; }
                set { this._CreatedDttm = value; }
            }

            public bool CreatedDttmIsNull
            {
                // The check compares against DateTime.MinValue only, so any other timestamp counts
                // as set, however early it is.
                get { return this._CreatedDttm == DateTime.MinValue; }
            }

            public long ModifiedPFID
            {
                get { return this._ModifiedPFID; }
                set { this._ModifiedPFID = value; }
            }

            public bool ModifiedPFIDIsNull
            {
                get { return this._ModifiedPFID == long.MinValue; }
            }

            public DateTime ModifiedDttm
            {
                get { return this._ModifiedDttm; }
                set { this._ModifiedDttm = value; }
            }

            public bool ModifiedDttmIsNull
            {
                get { return this._ModifiedDttm == DateTime.MinValue; }
            }

            public string Custom1
            {
                get { return this._Custom1; }
                set { this._Custom1 = value; }
            }

            public bool Custom1IsNull
            {
                get { return this._Custom1 == null || (this._Custom1 == null || !(this._Custom1.Length > 0)); }
            }

            public string Custom2
            {
                get { return this._Custom2; }
                set { this._Custom2 = value; }
            }

            public bool Custom2IsNull
            {
                get { return this._Custom2 == null || (this._Custom2 == null || !(this._Custom2.Length > 0)); }
            }

            public string OccupancyType
            {
                get { return this._OccupancyType; }
                set { this._OccupancyType = value; }
            }


            public bool OccupancyTypeIsNull
            {
                // Same null-or-empty rule as RoomIsNull. The public OccupancyTypeDesc field is not
                // consulted.
                get { return this._OccupancyType == null || (this._OccupancyType == null || !(this._OccupancyType.Length > 0)); }
            }

            public string OccupancySpace
            {
                get { return this._OccupancySpace; }
                set { this._OccupancySpace = value; }
            }


            public bool OccupancySpaceIsNull
            {
                get { return this._OccupancySpace == null || (this._OccupancySpace == null || !(this._OccupancySpace.Length > 0)); }
            }


            public int Occupants2
            {
                get { return this._Occupants2; }
                set { this._Occupants2 = value; }
            }



            public bool Occupants2IsNull
            {
                // Checked independently of OccupancyType2IsNull, so a count can be present while
                // its type reads as missing, or the other way round.
                get { return this._Occupants2 == int.MinValue; }
            }

            public string OccupancyType2
            {
                get { return this._OccupancyType2; }
                set { this._OccupancyType2 = value; }
            }

            public bool OccupancyType2IsNull
            {
                get { return this._OccupancyType2 == null || (this._OccupancyType2 == null || !(this._OccupancyType2.Length > 0)); }
            }


            public int Occupants3
            {
                get { return this._Occupants3; }
                set { this._Occupants3 = value; }
            }


            public bool Occupants3IsNull
            {
                get { return this._Occupants3 == int.MinValue; }
            }

            public string OccupancyType3
            {
                get { return this._OccupancyType3; }
                set { this._OccupancyType3 = value; }
            }


            public bool OccupancyType3IsNull
            {
                get { return this._OccupancyType3 == null || (this._OccupancyType3 == null || !(this._OccupancyType3.Length > 0)); }
            }

            /// <summary>
            /// Stored as a short rather than a bool so that Int16.MinValue can mark it unset. The
            /// class puts no limit on other values.
            /// </summary>
            public short IsDeviceDB
            {
                get { return this._IsDeviceDB; }
                set { this._IsDeviceDB = value; }
            }


            public bool IsDeviceDBIsNull
            {
                // Returns true only for -32768. Both 0 and 1 read as present.
                get { return this._IsDeviceDB == Int16.MinValue; }
            }

        } // end of class InsOccupancy
    }
