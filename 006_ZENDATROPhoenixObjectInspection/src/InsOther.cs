/*
 * Holds one record with a type code, a location, a test timestamp, test and maintenance company
 * IDs, comments, last and next inspection timestamps, cycle and month settings, and several short
 * flags. It uses the same marker scheme as InsOccupancy. The constructor sets every private
 * backing field to its type's MinValue or to null, and each paired IsNull property reports whether
 * that marker is still present. Description strings such as TypeDescr, CompanyDescr, InsCycleDesc,
 * BaseMonthDesc and InspectionTypeDesc are stored separately from the codes with matching names,
 * and nothing in the class derives one from the other.
 */
using System;
    namespace ZENDATRO.Phoenix.Object.Inspection
    {
        public class InsOther
        {
            private long _OtherID;
            private long _RegID;
            private int _JurisID;
            private short _SeqNo;
            private string _OtherType;
            private DateTime _TestDttm;
            private string _OtherLocation;
            /// <summary>
            /// _TestCompanyID and _MaintCompanyID are separate IDs with separate IsNull checks, so
            /// either one can be set without the other.
            /// </summary>
            private long _TestCompanyID;
            private long _MaintCompanyID;
            private string _Comments;
            private long _CreatedPFID;
            private DateTime _CreatedDttm;
            private long _ModifiedPFID;
            private DateTime _ModifiedDttm;
            private string _Custom1;
            private string _Custom2;
            /// <summary>
            /// cMode is public and the constructor does not touch it, so it starts as '\0'. No
            /// member of the class reads it.
            /// </summary>
            public char cMode;
            /// <summary>
            /// _TypeDescr is the only backed string with no IsNull property, so any missing-value
            /// test has to check the string directly.
            /// </summary>
            private string _TypeDescr;
            private string _CompanyDescr;
            /// <summary>
            /// _LastInsDttm and _NextInsDttm are independent fields. Nothing in the class computes
            /// one from the other or from the cycle settings.
            /// </summary>
            private DateTime _LastInsDttm;
            private DateTime _NextInsDttm;
            /// <summary>
            /// These flags are shorts rather than bools so that Int16.MinValue can mean unset. Any
            /// other short, 0 included, is accepted as a present value.
            /// </summary>
            private short _IsInsReq;
            private short _IsDeleted;
            private short _IsDeviceDB;

            //this is added for inspection cycle
            private string _InsCycle;
            private string _InsCycleDesc;

            //added for frequency
            private short _BaseMonth;
            /// <summary>
            /// _BaseMonth is a short and _OtherMonth a string. The class neither parses nor relates
            /// the two.
            /// </summary>
            private string _OtherMonth;
            private string _InspectionType;
            /// <summary>
            /// These three public fields have no backing field, no marker and no IsNull property.
            /// They start as null.
            /// </summary>
            public string BaseMonthDesc;
            public string InspectionTypeDesc;
            public string CompanyCode;
            /// <summary>
            /// These three flags are stored and tested separately. IsCookProtTestRec is not
            /// computed from IsCookingProtected or IsTestRecords.
            /// </summary>
            private short _IsCookingProtected;
            private short _IsTestRecords;
            private short _IsCookProtTestRec;

            /// <summary>
            /// Every private backing field is set to its marker here. The public fields cMode,
            /// BaseMonthDesc, InspectionTypeDesc and CompanyCode keep their language defaults.
            /// </summary>
            public InsOther()
            {

                this._OtherID = Int64.MinValue;
                this._RegID = Int64.MinValue;
                this._JurisID = Int32.MinValue;
                this._SeqNo = Int16.MinValue;
                this._OtherType = null;
                this._TestDttm = DateTime.MinValue;
                this._OtherLocation = null;
                this._TestCompanyID = Int64.MinValue;
                this._MaintCompanyID = Int64.MinValue;
                this._Comments = null;
                this._CreatedPFID = Int64.MinValue;
                this._CreatedDttm = DateTime.MinValue;
                this._ModifiedPFID = Int64.MinValue;
                this._ModifiedDttm = DateTime.MinValue;
                this._Custom1 = null;
                this._Custom2 = null;
                this._TypeDescr = null;
                this._CompanyDescr = null;
                this._LastInsDttm = DateTime.MinValue;
                this._NextInsDttm = DateTime.MinValue;
                this._IsInsReq = Int16.MinValue;
                this._IsDeleted = Int16.MinValue;
                this._IsDeviceDB = Int16.MinValue;
                this._InsCycle = null;
                this._InsCycleDesc = null;
                this._BaseMonth = Int16.MinValue;
                this._OtherMonth = null;
                this._InspectionType = null;
                this._IsCookingProtected = Int16.MinValue;
                this._IsTestRecords = Int16.MinValue;
                this._IsCookProtTestRec = Int16.MinValue;

            }

            public string InsCycleDesc
            {
                get { return this._InsCycleDesc; }
                set { this._InsCycleDesc = value; }
            }
            /// <summary>
            /// Null or empty reads as missing, so a description of "" is treated the same as one
            /// never assigned.
            /// </summary>
            public bool InsCycleDescIsNull
            {
                get { return this._InsCycleDesc == null || (this._InsCycleDesc == null || !(this._InsCycleDesc.Length > 0)); }
            }

            public string InsCycle
            {
                get { return this._InsCycle; }
                set { this._InsCycle = value; }
            }
            public bool InsCycleIsNull
            {
                get { return this._InsCycle == null || (this._InsCycle == null || !(this._InsCycle.Length > 0)); }
            }

            public short IsDeviceDB
            {
                get { return this._IsDeviceDB; }
                set { this._IsDeviceDB = value; }
            }
            /// <summary>
            /// Returns true only while IsDeviceDB still holds -32768.
            /// </summary>
            public bool IsDeviceDBIsNull
            {
                get { return this._IsDeviceDB == Int16.MinValue; }
            }

            public long OtherID
            {
                get { return this._OtherID; }
                set { this._OtherID = value; }
            }

            public bool OtherIDIsNull
            {
                // An OtherID of 0 is a present value. Only long.MinValue reads as missing.
                get { return this._OtherID == long.MinValue; }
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

            public string OtherType
            {
                get { return this._OtherType; }
                set { this._OtherType = value; }
            }

            public bool OtherTypeIsNull
            {
                // A type code of "" counts as missing, just as null does.
                get { return this._OtherType == null || (this._OtherType == null || !(this._OtherType.Length > 0)); }
            }

            public DateTime TestDttm
            {
                get { return this._TestDttm; }
                set { this._TestDttm = value; }
            }

            public bool TestDttmIsNull
            {
                // True only while TestDttm still holds DateTime.MinValue. Any other assigned
                // timestamp counts as present.
                get { return this._TestDttm == DateTime.MinValue; }
            }

            public string OtherLocation
            {
                get { return this._OtherLocation; }
                set { this._OtherLocation = value; }
            }

            public bool OtherLocationIsNull
            {
                get { return this._OtherLocation == null || (this._OtherLocation == null || !(this._OtherLocation.Length > 0)); }
            }

            public long TestCompanyID
            {
                get { return this._TestCompanyID; }
                set { this._TestCompanyID = value; }
            }

            public bool TestCompanyIDIsNull
            {
                // Independent of MaintCompanyIDIsNull. One company ID can read as missing while
                // the other is present.
                get { return this._TestCompanyID == long.MinValue; }
            }

            public long MaintCompanyID
            {
                get { return this._MaintCompanyID; }
                set { this._MaintCompanyID = value; }
            }

            public bool MaintCompanyIDIsNull
            {
                get { return this._MaintCompanyID == long.MinValue; }
            }

            public string Comments
            {
                get { return this._Comments; }
                set { this._Comments = value; }
            }

            public bool CommentsIsNull
            {
                // Comments made only of spaces have a length above zero and so read as present.
                get { return this._Comments == null || (this._Comments == null || !(this._Comments.Length > 0)); }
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

            public string CompanyDescr
            {
                get { return this._CompanyDescr; }
                set { this._CompanyDescr = value; }
            }

            public bool CompanyDescrIsNull
            {
                get { return this._CompanyDescr == null || (this._CompanyDescr == null || !(this._CompanyDescr.Length > 0)); }
            }

            /// <summary>
            /// Plain pass-through. Unlike the neighbouring strings, this one has no IsNull
            /// property.
            /// </summary>
            public string TypeDescr
            {
                get { return this._TypeDescr; }
                set { this._TypeDescr = value; }
            }

            public DateTime LastInsDttm
            {
                get { return this._LastInsDttm; }
                set { this._LastInsDttm = value; }
            }
            public bool LastInsDttmIsNull
            {
                // Example: a record whose LastInsDttm was never assigned keeps DateTime.MinValue,
                // so this returns true.
                get { return this._LastInsDttm == DateTime.MinValue; }
            }

            public DateTime NextInsDttm
            {
                get { return this._NextInsDttm; }
                set { this._NextInsDttm = value; }
            }
            public bool NextInsDttmIsNull
            {
                // Checked apart from LastInsDttmIsNull, so a next timestamp can be present while
                // the last one reads as missing.
                get { return this._NextInsDttm == DateTime.MinValue; }
            }

            public short IsInsReq
            {
                get { return this._IsInsReq; }
                set { this._IsInsReq = value; }
            }

            public bool IsInsReqIsNull
            {
                // Returns true only for -32768. A stored 0 reads as present.
                get { return this._IsInsReq == Int16.MinValue; }
            }
            public short IsDeleted
            {
                get { return this._IsDeleted; }
                set { this._IsDeleted = value; }
            }

            public bool IsDeletedIsNull
            {
                // Tells an unset flag apart from any stored value, including 0. It says nothing
                // about whether the record counts as deleted.
                get { return this._IsDeleted == Int16.MinValue; }
            }

            public short BaseMonth
            {
                get { return this._BaseMonth; }
                set { this._BaseMonth = value; }
            }


            public bool BaseMonthIsNull
            {
                // Only Int16.MinValue reads as missing. A value of 0, or a number outside the
                // calendar months, is accepted and reported as present.
                get { return this._BaseMonth == Int16.MinValue; }
            }

            public string OtherMonth
            {
                get { return this._OtherMonth; }
                set { this._OtherMonth = value; }
            }


            public bool OtherMonthIsNull
            {
                // Same null-or-empty rule as the other string checks. The value is not parsed.
                get { return this._OtherMonth == null || (this._OtherMonth == null || !(this._OtherMonth.Length > 0)); }
            }

            public string InspectionType
            {
                get { return this._InspectionType; }
                set { this._InspectionType = value; }
            }

            public bool InspectionTypeIsNull
            {
                get { return this._InspectionType == null || (this._InspectionType == null || !(this._InspectionType.Length > 0)); }
            }

            public short IsCookProtTestRec
            {
                get { return this._IsCookProtTestRec; }
                set { this._IsCookProtTestRec = value; }
            }

            public bool IsCookProtTestRecIsNull
            {
                // Checked independently of the other two cooking and test-record flags.
                get { return this._IsCookProtTestRec == Int16.MinValue; }
            }

            public short IsCookingProtected
            {
                get { return this._IsCookingProtected; }
                set { this._IsCookingProtected = value; }
            }



            public bool IsCookingProtectedIsNull
            {
                get { return this._IsCookingProtected == Int16.MinValue; }
            }


            public short IsTestRecords
            {
                get { return this._IsTestRecords; }
                set { this._IsTestRecords = value; }
            }


            public bool IsTestRecordsIsNull
            {
                get { return this._IsTestRecords == Int16.MinValue; }
            }


        } // end of class InsOther
    }
