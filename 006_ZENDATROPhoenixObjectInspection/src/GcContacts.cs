/*
 * Stores one contact record (identifiers, address, name parts, personal details, phone and email
 * values, audit stamps and short or text flags) together with several collections for the
 * contact's phone numbers and relations. Each scalar has a get/set property and an IsNull check
 * that treats MinValue for numbers and dates, or a null or empty string, as missing. The
 * constructor puts most fields at those sentinels, so most checks are true on a new object. Phone
 * and relation data can sit in more than one member, and nothing in this class keeps those members
 * in step.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
     public class GcContacts
    {
        #region Private Variables
        /// <summary>
        /// Each private field below pairs with a property of the same name. Their missing markers
        /// are the ones the constructor assigns.
        /// </summary>
        private long _GCContactID;
        private string _NameID;
        private int _JurisID;
        private long _StreetID;
        private string _Premise;
        private string _AptNo;        
        private int _ProductID;
        private short _RefType;
        private long _RefID;
        private string _Relation;
        private string _RelationDescription;
        private short _OrderNo;
        private string _NameTitle;
        private string _FirstName;
        private string _MiddleName;
        private string _LastName;
        private string _NameSuffix;
        private string _FullName;
        private long _NameStreetID;
        private string _NamePremisNo;
        private string _NameAptNo;
        private string _NameAddress1;
        private string _NameAddress2;
        private string _NameCity;
        private string _NameState;
        private string _NameZip;
        private DateTime _DOBDttm;
        private string _Gender;
        private string _Race;
        private string _Email;
        private short _IsRcvEmail;
        private string _Notes;
        /// <summary>
        /// _IsActive is a string here, unlike the short used in GCPhoneNumber, so its missing test
        /// is null or empty rather than a MinValue comparison.
        /// </summary>
        private string _IsActive;
        private DateTime _InActiveDttm;
        private long _CreatedPFID;
        private DateTime _CreatedDttm;
        private long _ModifiedPFID;
        private DateTime _ModifiedDttm;
        private string _Custom1;        
        private string _IsTALDAVEL;
        private string _NameTypeID;        
        private short _IsNotShared;
        /// <summary>
        /// The constructor does not set _IsKGIS and no IsNull companion exists for it, so it starts
        /// as null.
        /// </summary>
        private string _IsKGIS;
        private short _IsPrimaryContact;
        private string _SSNo;        
        private short _IsPaper;
        private string _PhoneNbr;        
        private string _AltPhoneNbr;
        private short _IsDeviceDB;
        private short _IsNoticeID;
        private Int64 _RegID;
        /// <summary>
        /// The constructor does not set _Comments either, so Comments starts as null and
        /// CommentsIsNull is true.
        /// </summary>
        private string _Comments;
        private DateTime _VerifiedDttm;
        private long _VerifiedBy;
        
        #endregion

        #region Constructors
        /// <summary>
        /// Field initialisers run before this body, so assignments here override them.
        /// ListGcContRelationList is built by its initialiser and then set back to null, and cMode
        /// gets 'C' twice with the same result.
        /// </summary>
        public GcContacts()
        {
            _GCContactID = Int64.MinValue;
            _NameID = null;
            _JurisID = Int32.MinValue;
            _StreetID = Int64.MinValue;
            _Premise = string.Empty;
            _AptNo = string.Empty;            
            _ProductID = Int32.MinValue;
            _RefType = Int16.MinValue;
            _RefID = Int64.MinValue;
            _Relation = string.Empty;
            _RelationDescription = string.Empty;
            _OrderNo = Int16.MinValue;
            _IsNotShared = Int16.MinValue;
            _NameTitle = string.Empty;
            _FirstName = string.Empty;
            _MiddleName = string.Empty;
            _LastName = string.Empty;
            _NameSuffix = string.Empty;
            _FullName = string.Empty;
            _NameStreetID = Int64.MinValue;
            _NamePremisNo = string.Empty;
            _NameAptNo = string.Empty;
            _NameAddress1 = string.Empty;
            _NameAddress2 = string.Empty;
            _NameCity = string.Empty;
            _NameState = string.Empty;
            _NameZip = string.Empty;
            _DOBDttm = DateTime.MinValue;
            _Gender = string.Empty;
            _Race = string.Empty;
            _Email = string.Empty;
            _IsRcvEmail = Int16.MinValue;
            _Notes = string.Empty;
            _IsActive = string.Empty;
            _InActiveDttm = DateTime.MinValue;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _Custom1 = string.Empty;            
            _IsTALDAVEL = string.Empty;
            cMode = 'C';
            _IsPrimaryContact = Int16.MinValue;
            _SSNo = string.Empty;            
            _IsPaper = Int16.MinValue;
            _PhoneNbr = string.Empty;            
            _AltPhoneNbr = string.Empty;            
            _IsDeviceDB = Int16.MinValue;
            _RegID = Int64.MinValue;
            
            // _NoticeMailTo is set to empty here and to null a few lines later, so its net
            // starting value is null. NoticeMailToIsNull reports true either way.
            _NoticeMailTo = string.Empty;
                        
            // Both wrapper collections are null once construction ends. Any code that adds to
            // ListPhoneNumber or ListGcContRelationList has to create them first, or it will hit a
            // null reference.
            ListPhoneNumber = null;
            ListGcContRelationList = null;
            _NoticeMailTo = null;
            _IsNoticeID = Int16.MinValue;
            _VerifiedDttm = DateTime.MinValue;
            _VerifiedBy = Int64.MinValue;
            
             // _NameTypeID starts as null, not empty; NameTypeIDIsNull treats the two the same.
             _NameTypeID = null;
        }
        #endregion

        #region Public Variables
        
        /// <summary>
        /// The constructor sets this to null, and it has no initialiser, so it stays null until a
        /// caller assigns one.
        /// </summary>
        public PhoneNumberList ListPhoneNumber;

        /// <summary>
        /// The initialiser creates an empty wrapper, but the constructor body then replaces it with
        /// null.
        /// </summary>
        public GcContRelationList ListGcContRelationList = new GcContRelationList();
        public char cMode = 'C';

        /// <summary>
        /// Array form of the relations; it has no initialiser and the constructor leaves it alone,
        /// so it starts null.
        /// </summary>
        public GcContRelation[] GcContactRelationList;

        /// <summary>
        /// Created empty by its initialiser and untouched by the constructor, so it is ready for
        /// Add on a new object.
        /// </summary>
        public List<GCPhoneNumber> GcPhoneNoList = new List<GCPhoneNumber>();

        /// <summary>
        /// Created empty and left alone by the constructor. Although its name matches the
        /// GcContRelationList wrapper type, it is a plain List of GcContRelation.
        /// </summary>
        public List<GcContRelation> GcContRelationList = new List<GcContRelation>();

        /// <summary>
        /// Public backing field for NoticeMailTo, so callers can set it directly or through the
        /// property and reach the same value.
        /// </summary>
        public string _NoticeMailTo;
        #endregion

        #region Public Properties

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

        public bool CommentsIsNull
        {
            get
            {
                // Null or zero length counts as missing, which matches string.IsNullOrEmpty, so a
                // value of " " is treated as present.
                return (_Comments == null || (_Comments != null && _Comments.ToString().Length <= 0));
            }
        }
        public Int64 GCContactID
        {
            get { return _GCContactID; }
            set { _GCContactID = value; }
        }
        /// <summary>
        /// The missing checks in this class use mixed names (IsXNull, XIsNull, XNull); each one
        /// still compares its field against the sentinel the constructor assigns.
        /// </summary>
        public bool IsGCContactIDNull
        {
            get { return _GCContactID == Int64.MinValue; }
        }
        public string NameID
        {
            get { return _NameID; }
            set { _NameID = value; }
        }
        public bool NameIDNull
        {
            get { return string.IsNullOrEmpty(_NameID); }
        }
        public int JurisID
        {
            get { return _JurisID; }
            set { _JurisID = value; }
        }
        public bool IsJurisIDNull
        {
            get { return _JurisID == Int32.MinValue; }
        }
        public long StreetID
        {
            get { return _StreetID; }
            set { _StreetID = value; }
        }
        public bool IsStreetIDNull
        {
            // long.MinValue is the same value as the Int64.MinValue that the constructor stores.
            get { return _StreetID == long.MinValue; }
        }
        public string Premise
        {
            get { return _Premise; }
            set { _Premise = value; }
        }

        public bool IsPremiseNull
        {
            get { return string.IsNullOrEmpty(_Premise); }
        }
        public string AptNo
        {
            get { return _AptNo; }
            set { _AptNo = value; }
        }

        public bool IsAptNoNull
        {
            get { return string.IsNullOrEmpty(_AptNo); }
        }
  
        public string NoticeMailTo
        {
            get { return _NoticeMailTo; }
            set { _NoticeMailTo = value; }
        }
        public bool NoticeMailToIsNull
        {
            get { return string.IsNullOrEmpty(_NoticeMailTo); }
        }
        public int ProductID
        {
            get { return _ProductID; }
            set { _ProductID = value; }
        }
        public bool IsProductIDNull
        {
            get { return _ProductID == Int32.MinValue; }
        }
        public short RefType
        {
            get { return _RefType; }
            set { _RefType = value; }
        }
        public bool IsRefTypeNull
        {
            get { return _RefType == Int16.MinValue; }
        }
        public long RefID
        {
            get { return _RefID; }
            set { _RefID = value; }
        }
        public bool IsRefIDNull
        {
            get { return _RefID == long.MinValue; }
        }
        public string Relation
        {
            get { return _Relation; }
            set { _Relation = value; }
        }
        public bool IsRelationNull
        {
            get { return string.IsNullOrEmpty(_Relation); }
        }
        public string RelationDescription
        {
            get { return _RelationDescription; }
            set { _RelationDescription = value; }
        }
        public bool IsRelationDescriptionNull
        {
            get { return string.IsNullOrEmpty(_RelationDescription); }
        }
        public short OrderNo
        {
            get { return _OrderNo; }
            set { _OrderNo = value; }
        }
        public bool IsOrderNoNull
        {
            get { return _OrderNo == Int16.MinValue; }
        }

        /// <summary>
        /// No matching IsNull check exists, so callers must compare against null or empty
        /// themselves.
        /// </summary>
        public string IsKGIS
        {
            get { return _IsKGIS; }
            set { _IsKGIS = value; }
        }
        /// <summary>
        /// Starts at Int16.MinValue, which IsNotSharedNull reports as missing; any other value, 0
        /// included, counts as set.
        /// </summary>
        public short IsNotShared
        {
            get { return _IsNotShared; }
            set { _IsNotShared = value; }
        }
        public bool IsNotSharedNull
        {
            get { return _IsNotShared == Int16.MinValue; }
        }
        public string NameTitle
        {
            get { return _NameTitle; }
            set { _NameTitle = value; }
        }
        public bool IsNameTitleNull
        {
            get { return string.IsNullOrEmpty(_NameTitle); }
        }
        public string FirstName
        {
            get { return _FirstName; }
            set { _FirstName = value; }
        }
        public bool IsFirstNameNull
        {
            get { return string.IsNullOrEmpty(_FirstName); }
        }
        public string MiddleName
        {
            get { return _MiddleName; }
            set { _MiddleName = value; }
        }
        public bool IsMiddleNameNull
        {
            get { return string.IsNullOrEmpty(_MiddleName); }
        }
        public string LastName
        {
            get { return _LastName; }
            set { _LastName = value; }
        }
        public bool IsLastNameNull
        {
            get { return string.IsNullOrEmpty(_LastName); }
        }
        public string NameSuffix
        {
            get { return _NameSuffix; }
            set { _NameSuffix = value; }
        }
        public bool IsNameSuffixNull
        {
            get { return string.IsNullOrEmpty(_NameSuffix); }
        }
        public string FullName
        {
            get { return _FullName; }
            set { _FullName = value; }
        }
        public bool IsFullNameNull
        {
            // Reads through the FullName property instead of the field; the getter returns the
            // field unchanged, so the result is the same. IsEmailNull does likewise.
            get { return string.IsNullOrEmpty(FullName); }
        }
        public long NameStreetID
        {
            get { return _NameStreetID; }
            set { _NameStreetID = value; }
        }
        public bool IsNameStreetIDNull
        {
            get { return _NameStreetID == long.MinValue; }
        }
        public string NamePremisNo
        {
            get { return _NamePremisNo; }
            set { _NamePremisNo = value; }
        }
        public bool IsNamePremisNoNull
        {
            get { return string.IsNullOrEmpty(_NamePremisNo); }
        }
        public string NameAptNo
        {
            get { return _NameAptNo; }
            set { _NameAptNo = value; }
        }
        public bool IsNameAptNoNull
        {
            get { return string.IsNullOrEmpty(_NameAptNo); }
        }
        public string NameAddress1
        {
            get { return _NameAddress1; }
            set { _NameAddress1 = value; }
        }
        public bool IsNameAddress1Null
        {
            get { return string.IsNullOrEmpty(_NameAddress1); }
        }
        public string NameAddress2
        {
            get { return _NameAddress2; }
            set { _NameAddress2 = value; }
        }
        public bool IsNameAddress2Null
        {
            get { return string.IsNullOrEmpty(_NameAddress2); }
        }
        public string NameCity
        {
            get { return _NameCity; }
            set { _NameCity = value; }
        }
        public bool IsNameCityNull
        {
            get { return string.IsNullOrEmpty(_NameCity); }
        }
        public string NameState
        {
            get { return _NameState; }
            set { _NameState = value; }
        }
        public bool IsNameStateNull
        {
            get { return string.IsNullOrEmpty(_NameState); }
        }
        public string NameZip
        {
            get { return _NameZip; }
            set { _NameZip = value; }
        }
        public bool IsNameZipNull
        {
            get { return string.IsNullOrEmpty(_NameZip); }
        }
        public DateTime DOBDttm
        {
            get { return _DOBDttm; }
            set { _DOBDttm = value; }
        }
        /// <summary>
        /// DOBDttm starts at DateTime.MinValue, which is also default(DateTime), so a birth date
        /// that was never assigned reads as missing.
        /// </summary>
        public bool IsDOBDttmNull
        {
            get { return _DOBDttm == DateTime.MinValue; }
        }
        public string Gender
        {
            get { return _Gender; }
            set { _Gender = value; }
        }
        public bool IsGenderNull
        {
            get { return string.IsNullOrEmpty(_Gender); }
        }
        public string Race
        {
            get { return _Race; }
            set { _Race = value; }
        }
        public bool IsRaceNull
        {
            get { return string.IsNullOrEmpty(_Race); }
        }
        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        public bool IsEmailNull
        {
            get { return string.IsNullOrEmpty(Email); }
        }
        public short IsRcvEmail
        {
            get { return _IsRcvEmail; }
            set { _IsRcvEmail = value; }
        }
        public bool IsRecEmailNull
        {
            // Named IsRecEmailNull, yet it tests _IsRcvEmail against short.MinValue, the value the
            // constructor assigns.
            get { return _IsRcvEmail == short.MinValue; }
        }
        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; }
        }
        public bool IsNotesNull
        {
            get { return string.IsNullOrEmpty(_Notes); }
        }
        public string IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }
        public bool IsIsActiveNull
        {
            // Because IsActive is text, only null or "" count as missing; any non-empty text such
            // as "0" counts as set.
            get { return string.IsNullOrEmpty(_IsActive); }
        }
        public DateTime InActiveDttm
        {
            get { return _InActiveDttm; }
            set { _InActiveDttm = value; }
        }
        public bool IsInActiveDttmNull
        {
            get { return _InActiveDttm == DateTime.MinValue; }
        }
        public long CreatedPFID
        {
            get { return _CreatedPFID; }
            set { _CreatedPFID = value; }
        }
        public bool IsCreatedPFIDNull
        {
            // The created and modified ID and time fields all start at their sentinels, so each of
            // their checks is true until the record is stamped.
            get { return _CreatedPFID == long.MinValue; }
        }
        public DateTime CreatedDttm
        {
            get { return _CreatedDttm; }
            set { _CreatedDttm = value; }
        }
        public bool IsCreatedDttmNull
        {
            get { return _CreatedDttm == DateTime.MinValue; }
        }

        public long ModifiedPFID
        {
            get { return _ModifiedPFID; }
            set { _ModifiedPFID = value; }
        }
        public bool IsModifiedPFIDNull
        {
            get { return _ModifiedPFID == long.MinValue; }
        }
        public DateTime ModifiedDttm
        {
            get { return _ModifiedDttm; }
            set { _ModifiedDttm = value; }
        }
        public bool IsModifiedDttmNull
        {
            get { return _ModifiedDttm == DateTime.MinValue; }
        }
        public string Custom1
        {
            get { return _Custom1; }
            set { _Custom1 = value; }
        }
        public bool IsCustom1Null
        {
            get { return string.IsNullOrEmpty(_Custom1); }
        }
        /// <summary>
        /// Text flag. IsTALDAVELNull is true for null or empty.
        /// </summary>
        public string IsTALDAVEL
        {
            get { return _IsTALDAVEL; }
            set { _IsTALDAVEL = value; }
        }

        public bool IsTALDAVELNull
        {
            get { return string.IsNullOrEmpty(_IsTALDAVEL); }
        }
        public short IsPrimaryContact
        {
            get { return _IsPrimaryContact; }
            set { _IsPrimaryContact = value; }
        }
        public bool IsPrimaryContactNull
        {
            // Starts at Int16.MinValue, so this is true on a new object until a flag value is
            // assigned.
            get { return _IsPrimaryContact == Int16.MinValue; }
        }
        public string SSNo
        {
            get { return _SSNo; }
            set { _SSNo = value; }
        }

        public bool SSNoIsNull
        {
            get { return string.IsNullOrEmpty(_SSNo); }
        }
        public short IsPaper
        {
            get { return _IsPaper; }
            set { _IsPaper = value; }
        }
        public bool IsPaperNull
        {
            get { return _IsPaper == Int16.MinValue; }
        }
       
        /// <summary>
        /// Auto-property with no backing field or IsNull check; it defaults to false and the
        /// constructor does not set it.
        /// </summary>
        public bool IsReplacePrimaryCont { get; set; }
        /// <summary>
        /// PhoneNbr and AltPhoneNbr are single strings kept apart from the phone collections;
        /// setting them neither adds to nor reads from GcPhoneNoList or ListPhoneNumber.
        /// </summary>
        public string PhoneNbr
        {
            get { return _PhoneNbr; }
            set { _PhoneNbr = value; }
        }

        public bool PhoneNbrIsNull
        {
            get { return string.IsNullOrEmpty(_PhoneNbr); }
        }
        public string AltPhoneNbr
        {
            get { return _AltPhoneNbr; }
            set { _AltPhoneNbr = value; }
        }

        public bool AltPhoneNbrIsNull
        {
            get { return string.IsNullOrEmpty(_AltPhoneNbr); }
        }
        public DateTime VerifiedDttm
        {
            get { return _VerifiedDttm; }
            set { _VerifiedDttm = value; }
        }

        public bool VerifiedDttmIsNull
        {
            // VerifiedDttm starts at DateTime.MinValue, so this is true until a verification time
            // is stored.
            get { return _VerifiedDttm == DateTime.MinValue; }
        }

        public long VerifiedBy
        {
            get { return _VerifiedBy; }
            set { _VerifiedBy = value; }
        }

        public bool VerifiedByNull
        {
            get { return _VerifiedBy == long.MinValue; }
        }

        public short IsDeviceDB
        {
            get { return _IsDeviceDB; }
            set { _IsDeviceDB = value; }
        }
        public bool IsDeviceDBNull
        {
            get { return _IsDeviceDB == Int16.MinValue; }
        }
        /// <summary>
        /// Tested by IsNoticeIDBNull, and starts at Int16.MinValue, so it reads as missing until
        /// set.
        /// </summary>
        public short IsNoticeID
        {
            get { return _IsNoticeID; }
            set { _IsNoticeID = value; }
        }
        public bool IsNoticeIDBNull
        {
            get { return _IsNoticeID == Int16.MinValue; }
        }
        public Int64 RegID
        {
            get { return _RegID; }
            set { _RegID = value; }
        }
        public bool IsRegIDNull
        {
            // RegID starts at Int64.MinValue, so a new contact reports no RegID.
            get { return _RegID == Int64.MinValue; }
        }
        public string NameTypeID
        {
            get { return _NameTypeID; }
            set { _NameTypeID = value; }
        }
        public bool NameTypeIDIsNull
        {
            get { return (_NameTypeID == null || (_NameTypeID != null && _NameTypeID.ToString().Length <= 0)); }
        }

        #endregion
    }
}
