using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// Stores information about a row in the PERSONNEL table.
	/// </summary>
	public class Personnel
	{
		#region Private instance variables

		/// <summary>
		/// All fields follow the same convention: the type's minimum value, or null for strings,
		/// means unset, and each property has a matching IsNull check.
		/// </summary>
		long _PFID;
		int _ProductID;
		int _JurisID;
		string _PFCode;
		string _EmployeeNo;
		/// <summary>
		/// The short flag fields (IsActive, IsSystem, IsInterface, IsPhoneTxt, IsDeviceDB) use
		/// short.MinValue as unset, so 0 is a set value, not a missing one.
		/// </summary>
		short _IsActive;
		string _NameTitle;
		string _FirstName;
		string _MiddleName;
		string _LastName;
		string _NameSuffix;
		string _FullName;
		string _Address1;
		string _Address2;
		string _City;
		string _State;
		string _Zip;
		string _PFType;
		string _Rank;
		string _Division;
		string _Sections;
		string _Grade;
		string _Shift;
		string _Team;
		string _Squad;
		string _SSNo;
		string _DLNo;
		DateTime _HiredDttm;
		DateTime _ProbationDttm;
		DateTime _LastAppointedDttm;
		DateTime _TerminatedDttm;
		string _BadgeNo;
		DateTime _BirthDttm;
		string _BirthPlace;
		string _Married;
		string _Sex;
		string _Race;
		string _Hispanic;
		/// <summary>
		/// Height and Weight use int.MinValue as unset, so 0 counts as a recorded measurement.
		/// </summary>
		int _Height;
		int _Weight;
		string _EyeColor;
		string _HairColor;
		string _PersonalEmail;
		string _Email1;
		string _Email2;
		/// <summary>
		/// Supervisor is an int while PFID is a long. A PFID above int.MaxValue cannot be stored
		/// here without conversion.
		/// </summary>
		int _Supervisor;
		string _Seniority;
		string _SpouseName;
		string _SpouseEmployer;
		string _SpouseWorkPhone;
		string _FatherName;
		string _MakesContactName;
		string _MakesContactPhone;
		string _EmergContactName;
		string _EmergContactPhone;
		string _MedicalAlert;
		string _HospitalPreference;
		string _DoctorPreference;
		string _InsurancePlan;
		string _BloodType;
		string _Contacts;
		string _Dentures;
		string _Religion;
		string _ReligiousLeader;
		short _IsSystem;
		string _TimeZone;
		string _UserName;
		string _Password;
		DateTime _PasswordDttm;
		long _CreatedPFID;
		DateTime _CreatedDttm;
		long _ModifiedPFID;
		DateTime _ModifiedDttm;
		string _Custom1;
		string _Custom2;
		string _Custom3;
		string _Custom4;
		string _Custom5;
		short _IsInterface;
		string _Skill;
		string _SortBy;
		string _Phone1;
		string _Phone2;
		short _IsPhoneTxt;
		string _DLState;
		long _PFUnitID;
		/// <summary>
		/// These two fields are public and back the EMSLicenseNbr and EMSCertLevel properties, so a
		/// write to either the field or the property changes the same value.
		/// </summary>
		public string _EMSLicenseNbr;
		public string _EMSCertLevel;
        short _IsDeviceDB;
        string _SessionID;
        long _TerminalID;
        #endregion
        #region Constructors

        /// <summary>
        /// These two start as empty strings rather than null, have no IsNull check, and sit outside
        /// the unset-marker convention.
        /// </summary>
        public string sDBName = String.Empty;
        public string sCaller = String.Empty;
		/// <summary>
		/// Initializes a new instance of the Personnel class.
		/// </summary>
		public Personnel()
		{
			// Every field must get its sentinel here, because an IsNull property reads false if
			// its field is left at a value other than its marker.
			_PFID = long.MinValue;
			_ProductID = int.MinValue;
			_JurisID = int.MinValue;
			_PFCode = null;
			_EmployeeNo = null;
			// short.MinValue is -32768. Any flag value from the store, including 0 and 1, reads as
			// set.
			_IsActive = short.MinValue;
			_NameTitle = null;
			_FirstName = null;
			_MiddleName = null;
			_LastName = null;
			_NameSuffix = null;
			_FullName = null;
			_Address1 = null;
			_Address2 = null;
			_City = null;
			_State = null;
			_Zip = null;
			_PFType = null;
			_Rank = null;
			_Division = null;
			_Sections = null;
			_Grade = null;
			_Shift = null;
			_Team = null;
			_Squad = null;
			_SSNo = null;
			_DLNo = null;
			// Each date starts at DateTime.MinValue, the same as default(DateTime), so the IsNull
			// check holds even if this line were left out.
			_HiredDttm = DateTime.MinValue;
			_ProbationDttm = DateTime.MinValue;
			_LastAppointedDttm = DateTime.MinValue;
			_TerminatedDttm = DateTime.MinValue;
			_BadgeNo = null;
			_BirthDttm = DateTime.MinValue;
			_BirthPlace = null;
			_Married = null;
			_Sex = null;
			_Race = null;
			_Hispanic = null;
			_Height = int.MinValue;
			_Weight = int.MinValue;
			_EyeColor = null;
			_HairColor = null;
			_PersonalEmail = null;
			_Email1 = null;
			_Email2 = null;
			_Supervisor = int.MinValue;
			_Seniority = null;
			_SpouseName = null;
			_SpouseEmployer = null;
			_SpouseWorkPhone = null;
			_FatherName = null;
			_MakesContactName = null;
			_MakesContactPhone = null;
			_EmergContactName = null;
			_EmergContactPhone = null;
			_MedicalAlert = null;
			_HospitalPreference = null;
			_DoctorPreference = null;
			_InsurancePlan = null;
			_BloodType = null;
			_Contacts = null;
			_Dentures = null;
			_Religion = null;
			_ReligiousLeader = null;
			_IsSystem = short.MinValue;
			_TimeZone = null;
			_UserName = null;
			_Password = null;
			_PasswordDttm = DateTime.MinValue;
			_CreatedPFID = long.MinValue;
			_CreatedDttm = DateTime.MinValue;
			_ModifiedPFID = long.MinValue;
			_ModifiedDttm = DateTime.MinValue;
			_Custom1 = null;
			_Custom2 = null;
			_Custom3 = null;
			_Custom4 = null;
			_Custom5 = null;
			_IsInterface = short.MinValue;
			_Skill = null;
			_SortBy = null;
			_Phone1 = null;
			_Phone2 = null;
			_IsPhoneTxt = short.MinValue;
			_DLState = null;
			_PFUnitID = long.MinValue;
			// The EMS fields are assigned in a different order from their declarations, which has
			// no effect because each assignment stands alone.
			_EMSCertLevel = null;
			_EMSLicenseNbr = null;
            // These three fields are declared last and must also be set here, or IsDeviceDBIsNull
            // and TerminalIDIsNull would read false from the start.
            _IsDeviceDB = short.MinValue;
            _TerminalID = long.MinValue;
            _SessionID = null;
        }

        #endregion
        #region Public properties
        /// <summary>
        /// Gets or sets the IsDeviceDB.
        /// </summary>
        public short IsDeviceDB
        {
            get { return _IsDeviceDB; }
            set { _IsDeviceDB = value; }
        }

        /// <summary>
        /// Gets a value indicating if the IsDeviceDB is Null.
        /// </summary>
        public bool IsDeviceDBIsNull
        {
            // This is true only for short.MinValue, so a flag explicitly set to 0 counts as
            // present.
            get { return (_IsDeviceDB == short.MinValue); }
        }
        /// <summary>
        /// Gets or sets the TerminalID.
        /// </summary>
        public long TerminalID
        {
            get { return _TerminalID; }
            set { _TerminalID = value; }
        }

        /// <summary>
        /// Gets a value indicating if the TerminalID is Null.
        /// </summary>
        public bool TerminalIDIsNull
        {
            // TerminalID uses the long sentinel, the same as PFID and the other long IDs.
            get { return (_TerminalID == long.MinValue); }
        }
        /// <summary>
        /// Gets or sets the PFID.
        /// </summary>
        public long PFID
		{
			get { return _PFID; }
			set { _PFID = value; }
		}

		/// <summary>
		/// Gets a value indicating if the PFID is Null.
		/// </summary>
		public bool PFIDIsNull
		{
			// PFID is the record key, and long.MinValue must never be stored as a real PFID
			// because it would read as unset.
			get { return (_PFID == long.MinValue); }
		}

		/// <summary>
		/// Gets or sets the ProductID.
		/// </summary>
		public int ProductID
		{
			get { return _ProductID; }
			set { _ProductID = value; }
		}

		/// <summary>
		/// Gets a value indicating if the ProductID is Null.
		/// </summary>
		public bool ProductIDIsNull
		{
			get { return (_ProductID == int.MinValue); }
		}

		/// <summary>
		/// Gets or sets the JurisID.
		/// </summary>
		public int JurisID
		{
			get { return _JurisID; }
			set { _JurisID = value; }
		}

		/// <summary>
		/// Gets a value indicating if the JurisID is Null.
		/// </summary>
		public bool JurisIDIsNull
		{
			get { return (_JurisID == int.MinValue); }
		}

		/// <summary>
		/// Gets or sets the PFCode.
		/// </summary>
		public string PFCode
		{
			get { return _PFCode; }
			set { _PFCode = value; }
		}

		/// <summary>
		/// Gets a value indicating if the PFCode is Null.
		/// </summary>
		public bool PFCodeIsNull
		{
			// The string IsNull checks all treat null and empty as unset. Whitespace-only text
			// counts as set.
			get { return ((_PFCode == null) || ((_PFCode == null) || (!(_PFCode.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the EmployeeNo.
		/// </summary>
		public string EmployeeNo
		{
			get { return _EmployeeNo; }
			set { _EmployeeNo = value; }
		}

		/// <summary>
		/// Gets a value indicating if the EmployeeNo is Null.
		/// </summary>
		public bool EmployeeNoIsNull
		{
			get { return ((_EmployeeNo == null) || ((_EmployeeNo == null) || (!(_EmployeeNo.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the IsActive.
		/// </summary>
		public short IsActive
		{
			get { return _IsActive; }
			set { _IsActive = value; }
		}

		/// <summary>
		/// Gets a value indicating if the IsActive is Null.
		/// </summary>
		public bool IsActiveIsNull
		{
			// IsActive is a short, not a bool, so any value except short.MinValue counts as set,
			// whatever it means.
			get { return (_IsActive == short.MinValue); }
		}

		/// <summary>
		/// Gets or sets the NameTitle.
		/// </summary>
		public string NameTitle
		{
			get { return _NameTitle; }
			set { _NameTitle = value; }
		}

		/// <summary>
		/// Gets a value indicating if the NameTitle is Null.
		/// </summary>
		public bool NameTitleIsNull
		{
			get { return ((_NameTitle == null) || ((_NameTitle == null) || (!(_NameTitle.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the FirstName.
		/// </summary>
		public string FirstName
		{
			get { return _FirstName; }
			set { _FirstName = value; }
		}

		/// <summary>
		/// Gets a value indicating if the FirstName is Null.
		/// </summary>
		public bool FirstNameIsNull
		{
			get { return ((_FirstName == null) || ((_FirstName == null) || (!(_FirstName.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the MiddleName.
		/// </summary>
		public string MiddleName
		{
			get { return _MiddleName; }
			set { _MiddleName = value; }
		}

		/// <summary>
		/// Gets a value indicating if the MiddleName is Null.
		/// </summary>
		public bool MiddleNameIsNull
		{
			get { return ((_MiddleName == null) || ((_MiddleName == null) || (!(_MiddleName.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the LastName.
		/// </summary>
		public string LastName
		{
			get { return _LastName; }
			set { _LastName = value; }
		}

		/// <summary>
		/// Gets a value indicating if the LastName is Null.
		/// </summary>
		public bool LastNameIsNull
		{
			get { return ((_LastName == null) || ((_LastName == null) || (!(_LastName.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the NameSuffix.
		/// </summary>
		public string NameSuffix
		{
			get { return _NameSuffix; }
			set { _NameSuffix = value; }
		}

		/// <summary>
		/// Gets a value indicating if the NameSuffix is Null.
		/// </summary>
		public bool NameSuffixIsNull
		{
			get { return ((_NameSuffix == null) || ((_NameSuffix == null) || (!(_NameSuffix.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the FullName.
		/// </summary>
		public string FullName
		{
			get { return _FullName; }
			set { _FullName = value; }
		}

		/// <summary>
		/// Gets a value indicating if the FullName is Null.
		/// </summary>
		public bool FullNameIsNull
		{
			get { return ((_FullName == null) || ((_FullName == null) || (!(_FullName.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Address1.
		/// </summary>
		public string Address1
		{
			get { return _Address1; }
			set { _Address1 = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Address1 is Null.
		/// </summary>
		public bool Address1IsNull
		{
			get { return ((_Address1 == null) || ((_Address1 == null) || (!(_Address1.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Address2.
		/// </summary>
		public string Address2
		{
			get { return _Address2; }
			set { _Address2 = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Address2 is Null.
		/// </summary>
		public bool Address2IsNull
		{
			get { return ((_Address2 == null) || ((_Address2 == null) || (!(_Address2.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the City.
		/// </summary>
		public string City
		{
			get { return _City; }
			set { _City = value; }
		}

		/// <summary>
		/// Gets a value indicating if the City is Null.
		/// </summary>
		public bool CityIsNull
		{
			get { return ((_City == null) || ((_City == null) || (!(_City.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the State.
		/// </summary>
		public string State
		{
			get { return _State; }
			set { _State = value; }
		}

		/// <summary>
		/// Gets a value indicating if the State is Null.
		/// </summary>
		public bool StateIsNull
		{
			get { return ((_State == null) || ((_State == null) || (!(_State.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Zip.
		/// </summary>
		public string Zip
		{
			get { return _Zip; }
			set { _Zip = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Zip is Null.
		/// </summary>
		public bool ZipIsNull
		{
			get { return ((_Zip == null) || ((_Zip == null) || (!(_Zip.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the PFType.
		/// </summary>
		public string PFType
		{
			get { return _PFType; }
			set { _PFType = value; }
		}

		/// <summary>
		/// Gets a value indicating if the PFType is Null.
		/// </summary>
		public bool PFTypeIsNull
		{
			get { return ((_PFType == null) || ((_PFType == null) || (!(_PFType.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Rank.
		/// </summary>
		public string Rank
		{
			get { return _Rank; }
			set { _Rank = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Rank is Null.
		/// </summary>
		public bool RankIsNull
		{
			get { return ((_Rank == null) || ((_Rank == null) || (!(_Rank.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Division.
		/// </summary>
		public string Division
		{
			get { return _Division; }
			set { _Division = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Division is Null.
		/// </summary>
		public bool DivisionIsNull
		{
			get { return ((_Division == null) || ((_Division == null) || (!(_Division.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Sections.
		/// </summary>
		public string Sections
		{
			get { return _Sections; }
			set { _Sections = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Sections is Null.
		/// </summary>
		public bool SectionsIsNull
		{
			get { return ((_Sections == null) || ((_Sections == null) || (!(_Sections.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Grade.
		/// </summary>
		public string Grade
		{
			get { return _Grade; }
			set { _Grade = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Grade is Null.
		/// </summary>
		public bool GradeIsNull
		{
			get { return ((_Grade == null) || ((_Grade == null) || (!(_Grade.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Shift.
		/// </summary>
		public string Shift
		{
			get { return _Shift; }
			set { _Shift = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Shift is Null.
		/// </summary>
		public bool ShiftIsNull
		{
			get { return ((_Shift == null) || ((_Shift == null) || (!(_Shift.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Team.
		/// </summary>
		public string Team
		{
			get { return _Team; }
			set { _Team = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Team is Null.
		/// </summary>
		public bool TeamIsNull
		{
			get { return ((_Team == null) || ((_Team == null) || (!(_Team.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Squad.
		/// </summary>
		public string Squad
		{
			get { return _Squad; }
			set { _Squad = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Squad is Null.
		/// </summary>
		public bool SquadIsNull
		{
			get { return ((_Squad == null) || ((_Squad == null) || (!(_Squad.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the SSNo.
		/// </summary>
		public string SSNo
		{
			get { return _SSNo; }
			set { _SSNo = value; }
		}

		/// <summary>
		/// Gets a value indicating if the SSNo is Null.
		/// </summary>
		public bool SSNoIsNull
		{
			get { return ((_SSNo == null) || ((_SSNo == null) || (!(_SSNo.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the DLNo.
		/// </summary>
		public string DLNo
		{
			get { return _DLNo; }
			set { _DLNo = value; }
		}

		/// <summary>
		/// Gets a value indicating if the DLNo is Null.
		/// </summary>
		public bool DLNoIsNull
		{
			get { return ((_DLNo == null) || ((_DLNo == null) || (!(_DLNo.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the HiredDttm.
		/// </summary>
		public DateTime HiredDttm
		{
			get { return _HiredDttm; }
			set { _HiredDttm = value; }
		}

		/// <summary>
		/// Gets a value indicating if the HiredDttm is Null.
		/// </summary>
		public bool HiredDttmIsNull
		{
			// These date checks compare against DateTime.MinValue exactly. A time component or
			// Kind on any other value still counts as set.
			get { return (_HiredDttm == DateTime.MinValue); }
		}

		/// <summary>
		/// Gets or sets the ProbationDttm.
		/// </summary>
		public DateTime ProbationDttm
		{
			get { return _ProbationDttm; }
			set { _ProbationDttm = value; }
		}

		/// <summary>
		/// Gets a value indicating if the ProbationDttm is Null.
		/// </summary>
		public bool ProbationDttmIsNull
		{
			get { return (_ProbationDttm == DateTime.MinValue); }
		}

		/// <summary>
		/// Gets or sets the LastAppointedDttm.
		/// </summary>
		public DateTime LastAppointedDttm
		{
			get { return _LastAppointedDttm; }
			set { _LastAppointedDttm = value; }
		}

		/// <summary>
		/// Gets a value indicating if the LastAppointedDttm is Null.
		/// </summary>
		public bool LastAppointedDttmIsNull
		{
			get { return (_LastAppointedDttm == DateTime.MinValue); }
		}

		/// <summary>
		/// Gets or sets the TerminatedDttm.
		/// </summary>
		public DateTime TerminatedDttm
		{
			get { return _TerminatedDttm; }
			set { _TerminatedDttm = value; }
		}

		/// <summary>
		/// Gets a value indicating if the TerminatedDttm is Null.
		/// </summary>
		public bool TerminatedDttmIsNull
		{
			get { return (_TerminatedDttm == DateTime.MinValue); }
		}

		/// <summary>
		/// Gets or sets the BadgeNo.
		/// </summary>
		public string BadgeNo
		{
			get { return _BadgeNo; }
			set { _BadgeNo = value; }
		}

		/// <summary>
		/// Gets a value indicating if the BadgeNo is Null.
		/// </summary>
		public bool BadgeNoIsNull
		{
			get { return ((_BadgeNo == null) || ((_BadgeNo == null) || (!(_BadgeNo.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the BirthDttm.
		/// </summary>
		public DateTime BirthDttm
		{
			get { return _BirthDttm; }
			set { _BirthDttm = value; }
		}

		/// <summary>
		/// Gets a value indicating if the BirthDttm is Null.
		/// </summary>
		public bool BirthDttmIsNull
		{
			get { return (_BirthDttm == DateTime.MinValue); }
		}

		/// <summary>
		/// Gets or sets the BirthPlace.
		/// </summary>
		public string BirthPlace
		{
			get { return _BirthPlace; }
			set { _BirthPlace = value; }
		}

		/// <summary>
		/// Gets a value indicating if the BirthPlace is Null.
		/// </summary>
		public bool BirthPlaceIsNull
		{
			get { return ((_BirthPlace == null) || ((_BirthPlace == null) || (!(_BirthPlace.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Married.
		/// </summary>
		public string Married
		{
			get { return _Married; }
			set { _Married = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Married is Null.
		/// </summary>
		public bool MarriedIsNull
		{
			get { return ((_Married == null) || ((_Married == null) || (!(_Married.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Sex.
		/// </summary>
		public string Sex
		{
			get { return _Sex; }
			set { _Sex = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Sex is Null.
		/// </summary>
		public bool SexIsNull
		{
			get { return ((_Sex == null) || ((_Sex == null) || (!(_Sex.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Race.
		/// </summary>
		public string Race
		{
			get { return _Race; }
			set { _Race = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Race is Null.
		/// </summary>
		public bool RaceIsNull
		{
			get { return ((_Race == null) || ((_Race == null) || (!(_Race.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Hispanic.
		/// </summary>
		public string Hispanic
		{
			get { return _Hispanic; }
			set { _Hispanic = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Hispanic is Null.
		/// </summary>
		public bool HispanicIsNull
		{
			get { return ((_Hispanic == null) || ((_Hispanic == null) || (!(_Hispanic.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Height.
		/// </summary>
		public int Height
		{
			get { return _Height; }
			set { _Height = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Height is Null.
		/// </summary>
		public bool HeightIsNull
		{
			// A caller reading Height without checking HeightIsNull gets -2147483648 for an unset
			// value.
			get { return (_Height == int.MinValue); }
		}

		/// <summary>
		/// Gets or sets the Weight.
		/// </summary>
		public int Weight
		{
			get { return _Weight; }
			set { _Weight = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Weight is Null.
		/// </summary>
		public bool WeightIsNull
		{
			get { return (_Weight == int.MinValue); }
		}

		/// <summary>
		/// Gets or sets the EyeColor.
		/// </summary>
		public string EyeColor
		{
			get { return _EyeColor; }
			set { _EyeColor = value; }
		}

		/// <summary>
		/// Gets a value indicating if the EyeColor is Null.
		/// </summary>
		public bool EyeColorIsNull
		{
			get { return ((_EyeColor == null) || ((_EyeColor == null) || (!(_EyeColor.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the HairColor.
		/// </summary>
		public string HairColor
		{
			get { return _HairColor; }
			set { _HairColor = value; }
		}

		/// <summary>
		/// Gets a value indicating if the HairColor is Null.
		/// </summary>
		public bool HairColorIsNull
		{
			get { return ((_HairColor == null) || ((_HairColor == null) || (!(_HairColor.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the PersonalEmail.
		/// </summary>
		public string PersonalEmail
		{
			get { return _PersonalEmail; }
			set { _PersonalEmail = value; }
		}

		/// <summary>
		/// Gets a value indicating if the PersonalEmail is Null.
		/// </summary>
		public bool PersonalEmailIsNull
		{
			get { return ((_PersonalEmail == null) || ((_PersonalEmail == null) || (!(_PersonalEmail.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Email1.
		/// </summary>
		public string Email1
		{
			get { return _Email1; }
			set { _Email1 = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Email1 is Null.
		/// </summary>
		public bool Email1IsNull
		{
			get { return ((_Email1 == null) || ((_Email1 == null) || (!(_Email1.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Email2.
		/// </summary>
		public string Email2
		{
			get { return _Email2; }
			set { _Email2 = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Email2 is Null.
		/// </summary>
		public bool Email2IsNull
		{
			get { return ((_Email2 == null) || ((_Email2 == null) || (!(_Email2.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Supervisor.
		/// </summary>
		public int Supervisor
		{
			get { return _Supervisor; }
			set { _Supervisor = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Supervisor is Null.
		/// </summary>
		public bool SupervisorIsNull
		{
			// Supervisor uses int.MinValue as unset, separate from the long sentinel used by PFID.
			get { return (_Supervisor == int.MinValue); }
		}

		/// <summary>
		/// Gets or sets the Seniority.
		/// </summary>
		public string Seniority
		{
			get { return _Seniority; }
			set { _Seniority = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Seniority is Null.
		/// </summary>
		public bool SeniorityIsNull
		{
			get { return ((_Seniority == null) || ((_Seniority == null) || (!(_Seniority.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the SpouseName.
		/// </summary>
		public string SpouseName
		{
			get { return _SpouseName; }
			set { _SpouseName = value; }
		}

		/// <summary>
		/// Gets a value indicating if the SpouseName is Null.
		/// </summary>
		public bool SpouseNameIsNull
		{
			get { return ((_SpouseName == null) || ((_SpouseName == null) || (!(_SpouseName.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the SpouseEmployer.
		/// </summary>
		public string SpouseEmployer
		{
			get { return _SpouseEmployer; }
			set { _SpouseEmployer = value; }
		}

		/// <summary>
		/// Gets a value indicating if the SpouseEmployer is Null.
		/// </summary>
		public bool SpouseEmployerIsNull
		{
			get { return ((_SpouseEmployer == null) || ((_SpouseEmployer == null) || (!(_SpouseEmployer.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the SpouseWorkPhone.
		/// </summary>
		public string SpouseWorkPhone
		{
			get { return _SpouseWorkPhone; }
			set { _SpouseWorkPhone = value; }
		}

		/// <summary>
		/// Gets a value indicating if the SpouseWorkPhone is Null.
		/// </summary>
		public bool SpouseWorkPhoneIsNull
		{
			get { return ((_SpouseWorkPhone == null) || ((_SpouseWorkPhone == null) || (!(_SpouseWorkPhone.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the FatherName.
		/// </summary>
		public string FatherName
		{
			get { return _FatherName; }
			set { _FatherName = value; }
		}

		/// <summary>
		/// Gets a value indicating if the FatherName is Null.
		/// </summary>
		public bool FatherNameIsNull
		{
			get { return ((_FatherName == null) || ((_FatherName == null) || (!(_FatherName.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the MakesContactName.
		/// </summary>
		public string MakesContactName
		{
			get { return _MakesContactName; }
			set { _MakesContactName = value; }
		}

		/// <summary>
		/// Gets a value indicating if the MakesContactName is Null.
		/// </summary>
		public bool MakesContactNameIsNull
		{
			get { return ((_MakesContactName == null) || ((_MakesContactName == null) || (!(_MakesContactName.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the MakesContactPhone.
		/// </summary>
		public string MakesContactPhone
		{
			get { return _MakesContactPhone; }
			set { _MakesContactPhone = value; }
		}

		/// <summary>
		/// Gets a value indicating if the MakesContactPhone is Null.
		/// </summary>
		public bool MakesContactPhoneIsNull
		{
			get { return ((_MakesContactPhone == null) || ((_MakesContactPhone == null) || (!(_MakesContactPhone.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the EmergContactName.
		/// </summary>
		public string EmergContactName
		{
			get { return _EmergContactName; }
			set { _EmergContactName = value; }
		}

		/// <summary>
		/// Gets a value indicating if the EmergContactName is Null.
		/// </summary>
		public bool EmergContactNameIsNull
		{
			get { return ((_EmergContactName == null) || ((_EmergContactName == null) || (!(_EmergContactName.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the EmergContactPhone.
		/// </summary>
		public string EmergContactPhone
		{
			get { return _EmergContactPhone; }
			set { _EmergContactPhone = value; }
		}

		/// <summary>
		/// Gets a value indicating if the EmergContactPhone is Null.
		/// </summary>
		public bool EmergContactPhoneIsNull
		{
			get { return ((_EmergContactPhone == null) || ((_EmergContactPhone == null) || (!(_EmergContactPhone.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the MedicalAlert.
		/// </summary>
		public string MedicalAlert
		{
			get { return _MedicalAlert; }
			set { _MedicalAlert = value; }
		}

		/// <summary>
		/// Gets a value indicating if the MedicalAlert is Null.
		/// </summary>
		public bool MedicalAlertIsNull
		{
			get { return ((_MedicalAlert == null) || ((_MedicalAlert == null) || (!(_MedicalAlert.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the HospitalPreference.
		/// </summary>
		public string HospitalPreference
		{
			get { return _HospitalPreference; }
			set { _HospitalPreference = value; }
		}

		/// <summary>
		/// Gets a value indicating if the HospitalPreference is Null.
		/// </summary>
		public bool HospitalPreferenceIsNull
		{
			get { return ((_HospitalPreference == null) || ((_HospitalPreference == null) || (!(_HospitalPreference.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the DoctorPreference.
		/// </summary>
		public string DoctorPreference
		{
			get { return _DoctorPreference; }
			set { _DoctorPreference = value; }
		}

		/// <summary>
		/// Gets a value indicating if the DoctorPreference is Null.
		/// </summary>
		public bool DoctorPreferenceIsNull
		{
			get { return ((_DoctorPreference == null) || ((_DoctorPreference == null) || (!(_DoctorPreference.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the InsurancePlan.
		/// </summary>
		public string InsurancePlan
		{
			get { return _InsurancePlan; }
			set { _InsurancePlan = value; }
		}

		/// <summary>
		/// Gets a value indicating if the InsurancePlan is Null.
		/// </summary>
		public bool InsurancePlanIsNull
		{
			get { return ((_InsurancePlan == null) || ((_InsurancePlan == null) || (!(_InsurancePlan.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the BloodType.
		/// </summary>
		public string BloodType
		{
			get { return _BloodType; }
			set { _BloodType = value; }
		}

		/// <summary>
		/// Gets a value indicating if the BloodType is Null.
		/// </summary>
		public bool BloodTypeIsNull
		{
			get { return ((_BloodType == null) || ((_BloodType == null) || (!(_BloodType.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Contacts.
		/// </summary>
		public string Contacts
		{
			get { return _Contacts; }
			set { _Contacts = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Contacts is Null.
		/// </summary>
		public bool ContactsIsNull
		{
			get { return ((_Contacts == null) || ((_Contacts == null) || (!(_Contacts.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Dentures.
		/// </summary>
		public string Dentures
		{
			get { return _Dentures; }
			set { _Dentures = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Dentures is Null.
		/// </summary>
		public bool DenturesIsNull
		{
			get { return ((_Dentures == null) || ((_Dentures == null) || (!(_Dentures.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Religion.
		/// </summary>
		public string Religion
		{
			get { return _Religion; }
			set { _Religion = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Religion is Null.
		/// </summary>
		public bool ReligionIsNull
		{
			get { return ((_Religion == null) || ((_Religion == null) || (!(_Religion.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the ReligiousLeader.
		/// </summary>
		public string ReligiousLeader
		{
			get { return _ReligiousLeader; }
			set { _ReligiousLeader = value; }
		}

		/// <summary>
		/// Gets a value indicating if the ReligiousLeader is Null.
		/// </summary>
		public bool ReligiousLeaderIsNull
		{
			get { return ((_ReligiousLeader == null) || ((_ReligiousLeader == null) || (!(_ReligiousLeader.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the IsSystem.
		/// </summary>
		public short IsSystem
		{
			get { return _IsSystem; }
			set { _IsSystem = value; }
		}

		/// <summary>
		/// Gets a value indicating if the IsSystem is Null.
		/// </summary>
		public bool IsSystemIsNull
		{
			get { return (_IsSystem == short.MinValue); }
		}

		/// <summary>
		/// Gets or sets the TimeZone.
		/// </summary>
		public string TimeZone
		{
			get { return _TimeZone; }
			set { _TimeZone = value; }
		}

		/// <summary>
		/// Gets a value indicating if the TimeZone is Null.
		/// </summary>
		public bool TimeZoneIsNull
		{
			get { return ((_TimeZone == null) || ((_TimeZone == null) || (!(_TimeZone.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the UserName.
		/// </summary>
		public string UserName
		{
			get { return _UserName; }
			set { _UserName = value; }
		}

		/// <summary>
		/// Gets a value indicating if the UserName is Null.
		/// </summary>
		public bool UserNameIsNull
		{
			get { return ((_UserName == null) || ((_UserName == null) || (!(_UserName.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Password.
		/// </summary>
		public string Password
		{
			get { return _Password; }
			set { _Password = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Password is Null.
		/// </summary>
		public bool PasswordIsNull
		{
			// Password uses the same test as the other strings, so an empty string reads as unset.
			get { return ((_Password == null) || ((_Password == null) || (!(_Password.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the PasswordDttm.
		/// </summary>
		public DateTime PasswordDttm
		{
			get { return _PasswordDttm; }
			set { _PasswordDttm = value; }
		}

		/// <summary>
		/// Gets a value indicating if the PasswordDttm is Null.
		/// </summary>
		public bool PasswordDttmIsNull
		{
			// PasswordDttm is tracked apart from Password. One can be set while the other reads
			// unset.
			get { return (_PasswordDttm == DateTime.MinValue); }
		}

		/// <summary>
		/// Gets or sets the CreatedPFID.
		/// </summary>
		public long CreatedPFID
		{
			get { return _CreatedPFID; }
			set { _CreatedPFID = value; }
		}

		/// <summary>
		/// Gets a value indicating if the CreatedPFID is Null.
		/// </summary>
		public bool CreatedPFIDIsNull
		{
			// The audit IDs (CreatedPFID, ModifiedPFID) use long.MinValue as unset, the same as
			// PFID.
			get { return (_CreatedPFID == long.MinValue); }
		}

		/// <summary>
		/// Gets or sets the CreatedDttm.
		/// </summary>
		public DateTime CreatedDttm
		{
			get { return _CreatedDttm; }
			set { _CreatedDttm = value; }
		}

		/// <summary>
		/// Gets a value indicating if the CreatedDttm is Null.
		/// </summary>
		public bool CreatedDttmIsNull
		{
			get { return (_CreatedDttm == DateTime.MinValue); }
		}

		/// <summary>
		/// Gets or sets the ModifiedPFID.
		/// </summary>
		public long ModifiedPFID
		{
			get { return _ModifiedPFID; }
			set { _ModifiedPFID = value; }
		}

		/// <summary>
		/// Gets a value indicating if the ModifiedPFID is Null.
		/// </summary>
		public bool ModifiedPFIDIsNull
		{
			get { return (_ModifiedPFID == long.MinValue); }
		}

		/// <summary>
		/// Gets or sets the ModifiedDttm.
		/// </summary>
		public DateTime ModifiedDttm
		{
			get { return _ModifiedDttm; }
			set { _ModifiedDttm = value; }
		}

		/// <summary>
		/// Gets a value indicating if the ModifiedDttm is Null.
		/// </summary>
		public bool ModifiedDttmIsNull
		{
			get { return (_ModifiedDttm == DateTime.MinValue); }
		}

		/// <summary>
		/// Gets or sets the Custom1.
		/// </summary>
		public string Custom1
		{
			get { return _Custom1; }
			set { _Custom1 = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Custom1 is Null.
		/// </summary>
		public bool Custom1IsNull
		{
			get { return ((_Custom1 == null) || ((_Custom1 == null) || (!(_Custom1.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Custom2.
		/// </summary>
		public string Custom2
		{
			get { return _Custom2; }
			set { _Custom2 = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Custom2 is Null.
		/// </summary>
		public bool Custom2IsNull
		{
			get { return ((_Custom2 == null) || ((_Custom2 == null) || (!(_Custom2.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Custom3.
		/// </summary>
		public string Custom3
		{
			get { return _Custom3; }
			set { _Custom3 = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Custom3 is Null.
		/// </summary>
		public bool Custom3IsNull
		{
			get { return ((_Custom3 == null) || ((_Custom3 == null) || (!(_Custom3.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Custom4.
		/// </summary>
		public string Custom4
		{
			get { return _Custom4; }
			set { _Custom4 = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Custom4 is Null.
		/// </summary>
		public bool Custom4IsNull
		{
			get { return ((_Custom4 == null) || ((_Custom4 == null) || (!(_Custom4.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Custom5.
		/// </summary>
		public string Custom5
		{
			get { return _Custom5; }
			set { _Custom5 = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Custom5 is Null.
		/// </summary>
		public bool Custom5IsNull
		{
			get { return ((_Custom5 == null) || ((_Custom5 == null) || (!(_Custom5.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the IsInterface.
		/// </summary>
		public short IsInterface
		{
			get { return _IsInterface; }
			set { _IsInterface = value; }
		}

		/// <summary>
		/// Gets a value indicating if the IsInterface is Null.
		/// </summary>
		public bool IsInterfaceIsNull
		{
			get { return (_IsInterface == short.MinValue); }
		}

		/// <summary>
		/// Gets or sets the Skill.
		/// </summary>
		public string Skill
		{
			get { return _Skill; }
			set { _Skill = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Skill is Null.
		/// </summary>
		public bool SkillIsNull
		{
			get { return ((_Skill == null) || ((_Skill == null) || (!(_Skill.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the SortBy.
		/// </summary>
		public string SortBy
		{
			get { return _SortBy; }
			set { _SortBy = value; }
		}

		/// <summary>
		/// Gets a value indicating if the SortBy is Null.
		/// </summary>
		public bool SortByIsNull
		{
			get { return ((_SortBy == null) || ((_SortBy == null) || (!(_SortBy.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Phone1.
		/// </summary>
		public string Phone1
		{
			get { return _Phone1; }
			set { _Phone1 = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Phone1 is Null.
		/// </summary>
		public bool Phone1IsNull
		{
			get { return ((_Phone1 == null) || ((_Phone1 == null) || (!(_Phone1.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the Phone2.
		/// </summary>
		public string Phone2
		{
			get { return _Phone2; }
			set { _Phone2 = value; }
		}

		/// <summary>
		/// Gets a value indicating if the Phone2 is Null.
		/// </summary>
		public bool Phone2IsNull
		{
			get { return ((_Phone2 == null) || ((_Phone2 == null) || (!(_Phone2.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the IsPhoneTxt.
		/// </summary>
		public short IsPhoneTxt
		{
			get { return _IsPhoneTxt; }
			set { _IsPhoneTxt = value; }
		}

		/// <summary>
		/// Gets a value indicating if the IsPhoneTxt is Null.
		/// </summary>
		public bool IsPhoneTxtIsNull
		{
			// IsPhoneTxt follows the short flag rule: only short.MinValue means unset.
			get { return (_IsPhoneTxt == short.MinValue); }
		}

		/// <summary>
		/// Gets or sets the DLState.
		/// </summary>
		public string DLState
		{
			get { return _DLState; }
			set { _DLState = value; }
		}

		/// <summary>
		/// Gets a value indicating if the DLState is Null.
		/// </summary>
		public bool DLStateIsNull
		{
			get { return ((_DLState == null) || ((_DLState == null) || (!(_DLState.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the PFUnitID.
		/// </summary>
		public long PFUnitID
		{
			get { return _PFUnitID; }
			set { _PFUnitID = value; }
		}

		/// <summary>
		/// Gets a value indicating if the PFUnitID is Null.
		/// </summary>
		public bool PFUnitIDIsNull
		{
			// PFUnitID is a long ID with the long.MinValue sentinel.
			get { return (_PFUnitID == long.MinValue); }
		}
		/// <summary>
		/// SessionID is a string, so its unset marker is null, and an empty string also reads as
		/// unset.
		/// </summary>
		public string SessionID
        {
            get { return _SessionID; }
            set { _SessionID = value; }
        }

        /// <summary>
        /// Gets a value indicating if the SessionID is Null.
        /// </summary>
        public bool SessionIDIsNull
        {
            // This is true for null or empty. Whitespace counts as a session value.
            get { return ((_SessionID == null) || ((_SessionID == null) || (!(_SessionID.Length > 0)))); }
        }
        /// <summary>
        /// Gets or sets the EMSLicenseNbr.
        /// </summary>
        public string EMSLicenseNbr
		{
			// This returns the same storage as the public _EMSLicenseNbr field.
			get { return _EMSLicenseNbr; }
			set { _EMSLicenseNbr = value; }
		}

		/// <summary>
		/// Gets a value indicating if the EMSLicenseNbr is Null.
		/// </summary>
		public bool EMSLicenseNbrIsNull
		{
			// Because _EMSLicenseNbr is public, this check reflects direct writes to the field as
			// well as writes through the property.
			get { return ((_EMSLicenseNbr == null) || ((_EMSLicenseNbr == null) || (!(_EMSLicenseNbr.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the EMSCertLevel.
		/// </summary>
		public string EMSCertLevel
		{
			get { return _EMSCertLevel; }
			set { _EMSCertLevel = value; }
		}

		/// <summary>
		/// Gets a value indicating if the EMSCertLevel is Null.
		/// </summary>
		public bool EMSCertLevelIsNull
		{
			// This is true for null or empty, including a value written straight to the public
			// _EMSCertLevel field.
			get { return ((_EMSCertLevel == null) || ((_EMSCertLevel == null) || (!(_EMSCertLevel.Length > 0)))); }
		}
		#endregion
	}
}
