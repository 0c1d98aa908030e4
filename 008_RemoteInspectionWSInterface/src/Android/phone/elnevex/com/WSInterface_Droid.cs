namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class Personnel {
        private string sDBNameField;
        
        private string sCallerField;
        
        private string _EMSLicenseNbrField;
        
        private string _EMSCertLevelField;
        
        private PersonnelMoreList objPersonnelMoreListField;
        
        private tr_PFCommission objtr_PFCommissionField;
        
        private tr_PFCommissiondtlList objtr_PFCommissionDtlLstField;
        
        private PFRFID[] objPFRFIDListField;
        
        private long queueIDField;
        
        private string multiUserExistField;
        
        private string countryField;
        
        private string highDegreeField;
        
        private string citizenshipField;
        
        private long pFIDField;

        private int productIDField;
        
        private int jurisIDField;
        
        private string pFCodeField;
        
        private string employeeNoField;
        
        private short isActiveField;
        
        private string nameTitleField;
        
        private string firstNameField;
        
        private string middleNameField;
        
        private string lastNameField;
        
        private string nameSuffixField;
        
        private string fullNameField;
        
        private string address1Field;
        
        private string address2Field;
        
        private string cityField;
        
        private string stateField;
        
        private string zipField;
        
        private string pFTypeField;
        
        private string rankField;
        
        private string divisionField;
        
        private string sectionsField;
        
        private string gradeField;
        
        private string shiftField;
        
        private string teamField;
        
        private string squadField;
        
        private string sSNoField;
        
        private string dLNoField;
        
        private System.DateTime hiredDttmField;
        
        private System.DateTime probationDttmField;
        
        private System.DateTime lastAppointedDttmField;
        
        private System.DateTime terminatedDttmField;
        
        private string badgeNoField;
        
        private System.DateTime birthDttmField;
        
        private string birthPlaceField;
        
        private string marriedField;
        
        private string sexField;
        
        private string raceField;
        
        private string hispanicField;
        
        private int heightField;
        
        private int weightField;
        
        private string eyeColorField;
        
        private string hairColorField;
        
        private string personalEmailField;
        
        private string email1Field;
        
        private string email2Field;
        
        private string email3Field;
        
        private string emailType1Field;
        
        private string emailType2Field;
        
        private string emailType3Field;
        
        private int supervisorField;
        
        private string seniorityField;
        
        private string spouseNameField;
        
        private string spouseEmployerField;
        
        private string spouseWorkPhoneField;
        
        private string fatherNameField;
        
        private string makesContactNameField;
        
        private string makesContactPhoneField;
        
        private string emergContactNameField;
        
        private string emergContactPhoneField;
        
        private string medicalAlertField;
        
        private string hospitalPreferenceField;
        
        private string doctorPreferenceField;
        
        private string insurancePlanField;
        
        private string bloodTypeField;
        
        private string contactsField;
        
        private string denturesField;
        
        private string religionField;
        
        private string religiousLeaderField;
        
        private short isSystemField;
        
        private string timeZoneField;
        
        private string userNameField;
        
        private string passwordField;
        
        private System.DateTime passwordDttmField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private string custom3Field;
        
        private string custom4Field;
        
        private string custom5Field;
        
        private short isInterfaceField;
        
        private string sordOrderField;
        
        private string skillField;
        
        private string sortByField;
        
        private string phone1Field;
        
        private string phone2Field;
        
        private short isPhoneTxtField;
        
        private string dLStateField;
        
        private long pFUnitIDField;
        
        private string eMSLicenseNbrField;
        
        private string eMSCertLevelField;
        
        private System.DateTime assignDttmField;
        
        private System.DateTime nextReviewDttmField;
        
        private long gradeIDField;
        
        private long workGroupIDField;
        
        private long pFStationIDField;
        
        private string positionsField;
        
        private string kellyDayField;
        
        private short assignTypeField;
        
        private string notesField;
        
        private long supervisorPFIDField;
        
        private System.DateTime lastReviewDttmField;
        
        private string nextReviewField;
        
        private System.DateTime physicalDttmField;
        
        private System.DateTime tetanusDttmField;
        
        private System.DateTime hepatitisDttm1Field;
        
        private System.DateTime hepatitisDttm2Field;
        
        private System.DateTime hepatitisDttm3Field;
        
        private string medicationsField;
        
        private string familyPhysicianField;
        
        private string physicianPhoneField;
        
        private string rFIDTagField;
        
        private string organDonorField;
        
        private long unitIDField;
        
        private long stationIDField;
        
        private string stationNameField;
        
        private string eMSQualField;
        
        private System.DateTime nextJobDttmField;
        
        private string tempPasswordField;
        
        private short isSendDetailsField;
        
        private System.DateTime passwordExpDtmField;
        
        private long pFGroupIDField;
        
        private string accessTokenField;
        
        private string refreshTokenField;
        
        private System.DateTime pwdExpireDttmField;
        
        private string googleUserNameField;
        
        private string googlePasswordField;
        
        private short isLockedField;
        
        private System.DateTime unlockDttmField;
        
        private short isCopyFireToPoliceField;
        
        private string costCenterField;
        
        private string earningCodeField;
        
        private string allergiesField;
        
        private long jurisSubAgencyIDField;
        
        private string aboutMeField;
        
        private string hobbiesField;
        
        private string customNameField;
        
        private int authenticationCodeField;
        
        private System.DateTime authExpDttmField;
        
        private string bandField;
        
        private System.DateTime inActiveDttmField;
        
        private string memberTypeField;
        
        private short isIAField;
        
        private string promotionSeniorityField;
        
        private short serviceYearField;
        
        private short serviceMonthField;
        
        private short serviceDateField;
        
        private string dtlPeckOrderField;
        
        private string dtlRateTypeField;
        
        private string startDttmDutyField;
        
        private string endDttmDutyField;
        
        private string eventCodeField;
        
        private short isOnDutyField;


        /// <remarks/>
        public string sDBName {
            get {
                return this.sDBNameField;
            }
            set {
                this.sDBNameField = value;
            }
        }
        
        /// <remarks/>
        public string sCaller {
            get {
                return this.sCallerField;
            }
            set {
                this.sCallerField = value;
            }
        }
        
        /// <remarks/>
        public string _EMSLicenseNbr {
            get {
                return this._EMSLicenseNbrField;
            }
            set {
                this._EMSLicenseNbrField = value;
            }
        }
        
        /// <remarks/>
        public string _EMSCertLevel {
            get {
                return this._EMSCertLevelField;
            }
            set {
                this._EMSCertLevelField = value;
            }
        }
        
        /// <remarks/>
        public PersonnelMoreList objPersonnelMoreList {
            get {
                return this.objPersonnelMoreListField;
            }
            set {
                this.objPersonnelMoreListField = value;
            }
        }
        
        /// <remarks/>
        public tr_PFCommission objtr_PFCommission {
            get {
                return this.objtr_PFCommissionField;
            }
            set {
                this.objtr_PFCommissionField = value;
            }
        }
        
        /// <remarks/>
        public tr_PFCommissiondtlList objtr_PFCommissionDtlLst {
            get {
                return this.objtr_PFCommissionDtlLstField;
            }
            set {
                this.objtr_PFCommissionDtlLstField = value;
            }
        }
        
        /// <remarks/>
        public PFRFID[] objPFRFIDList {
            get {
                return this.objPFRFIDListField;
            }
            set {
                this.objPFRFIDListField = value;
            }
        }
        
        /// <remarks/>
        public long QueueID {
            get {
                return this.queueIDField;
            }
            set {
                this.queueIDField = value;
            }
        }
        
        /// <remarks/>
        public string MultiUserExist {
            get {
                return this.multiUserExistField;
            }
            set {
                this.multiUserExistField = value;
            }
        }
        
        /// <remarks/>
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        public string HighDegree {
            get {
                return this.highDegreeField;
            }
            set {
                this.highDegreeField = value;
            }
        }
        
        /// <remarks/>
        public string Citizenship {
            get {
                return this.citizenshipField;
            }
            set {
                this.citizenshipField = value;
            }
        }
        
        /// <remarks/>
        public long PFID {
            get {
                return this.pFIDField;
            }
            set {
                this.pFIDField = value;
            }
        }
        
        /// <remarks/>
        public int ProductID {
            get {
                return this.productIDField;
            }
            set {
                this.productIDField = value;
            }
        }
        
        /// <remarks/>
        public int JurisID {
            get {
                return this.jurisIDField;
            }
            set {
                this.jurisIDField = value;
            }
        }
        
        /// <remarks/>
        public string PFCode {
            get {
                return this.pFCodeField;
            }
            set {
                this.pFCodeField = value;
            }
        }
        
        /// <remarks/>
        public string EmployeeNo {
            get {
                return this.employeeNoField;
            }
            set {
                this.employeeNoField = value;
            }
        }
        
        /// <remarks/>
        public short IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        public string NameTitle {
            get {
                return this.nameTitleField;
            }
            set {
                this.nameTitleField = value;
            }
        }
        
        /// <remarks/>
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        /// <remarks/>
        public string MiddleName {
            get {
                return this.middleNameField;
            }
            set {
                this.middleNameField = value;
            }
        }
        
        /// <remarks/>
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        /// <remarks/>
        public string NameSuffix {
            get {
                return this.nameSuffixField;
            }
            set {
                this.nameSuffixField = value;
            }
        }
        
        /// <remarks/>
        public string FullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        /// <remarks/>
        public string Address1 {
            get {
                return this.address1Field;
            }
            set {
                this.address1Field = value;
            }
        }
        
        /// <remarks/>
        public string Address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }
        
        /// <remarks/>
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        public string Zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
            }
        }
        
        /// <remarks/>
        public string PFType {
            get {
                return this.pFTypeField;
            }
            set {
                this.pFTypeField = value;
            }
        }
        
        /// <remarks/>
        public string Rank {
            get {
                return this.rankField;
            }
            set {
                this.rankField = value;
            }
        }
        
        /// <remarks/>
        public string Division {
            get {
                return this.divisionField;
            }
            set {
                this.divisionField = value;
            }
        }
        
        /// <remarks/>
        public string Sections {
            get {
                return this.sectionsField;
            }
            set {
                this.sectionsField = value;
            }
        }
        
        /// <remarks/>
        public string Grade {
            get {
                return this.gradeField;
            }
            set {
                this.gradeField = value;
            }
        }
        
        /// <remarks/>
        public string Shift {
            get {
                return this.shiftField;
            }
            set {
                this.shiftField = value;
            }
        }
        
        /// <remarks/>
        public string Team {
            get {
                return this.teamField;
            }
            set {
                this.teamField = value;
            }
        }
        
        /// <remarks/>
        public string Squad {
            get {
                return this.squadField;
            }
            set {
                this.squadField = value;
            }
        }
        
        /// <remarks/>
        public string SSNo {
            get {
                return this.sSNoField;
            }
            set {
                this.sSNoField = value;
            }
        }
        
        /// <remarks/>
        public string DLNo {
            get {
                return this.dLNoField;
            }
            set {
                this.dLNoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime HiredDttm {
            get {
                return this.hiredDttmField;
            }
            set {
                this.hiredDttmField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ProbationDttm {
            get {
                return this.probationDttmField;
            }
            set {
                this.probationDttmField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime LastAppointedDttm {
            get {
                return this.lastAppointedDttmField;
            }
            set {
                this.lastAppointedDttmField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TerminatedDttm {
            get {
                return this.terminatedDttmField;
            }
            set {
                this.terminatedDttmField = value;
            }
        }
        
        /// <remarks/>
        public string BadgeNo {
            get {
                return this.badgeNoField;
            }
            set {
                this.badgeNoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime BirthDttm {
            get {
                return this.birthDttmField;
            }
            set {
                this.birthDttmField = value;
            }
        }
        
        /// <remarks/>
        public string BirthPlace {
            get {
                return this.birthPlaceField;
            }
            set {
                this.birthPlaceField = value;
            }
        }
        
        /// <remarks/>
        public string Married {
            get {
                return this.marriedField;
            }
            set {
                this.marriedField = value;
            }
        }
        
        /// <remarks/>
        public string Sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }
        
        /// <remarks/>
        public string Race {
            get {
                return this.raceField;
            }
            set {
                this.raceField = value;
            }
        }
        
        /// <remarks/>
        public string Hispanic {
            get {
                return this.hispanicField;
            }
            set {
                this.hispanicField = value;
            }
        }
        
        /// <remarks/>
        public int Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        /// <remarks/>
        public int Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        public string EyeColor {
            get {
                return this.eyeColorField;
            }
            set {
                this.eyeColorField = value;
            }
        }
        
        /// <remarks/>
        public string HairColor {
            get {
                return this.hairColorField;
            }
            set {
                this.hairColorField = value;
            }
        }
        
        /// <remarks/>
        public string PersonalEmail {
            get {
                return this.personalEmailField;
            }
            set {
                this.personalEmailField = value;
            }
        }
        
        /// <remarks/>
        public string Email1 {
            get {
                return this.email1Field;
            }
            set {
                this.email1Field = value;
            }
        }
        
        /// <remarks/>
        public string Email2 {
            get {
                return this.email2Field;
            }
            set {
                this.email2Field = value;
            }
        }
        
        /// <remarks/>
        public string Email3 {
            get {
                return this.email3Field;
            }
            set {
                this.email3Field = value;
            }
        }
        
        /// <remarks/>
        public string EmailType1 {
            get {
                return this.emailType1Field;
            }
            set {
                this.emailType1Field = value;
            }
        }
        
        /// <remarks/>
        public string EmailType2 {
            get {
                return this.emailType2Field;
            }
            set {
                this.emailType2Field = value;
            }
        }
        
        /// <remarks/>
        public string EmailType3 {
            get {
                return this.emailType3Field;
            }
            set {
                this.emailType3Field = value;
            }
        }
        
        /// <remarks/>
        public int Supervisor {
            get {
                return this.supervisorField;
            }
            set {
                this.supervisorField = value;
            }
        }
        
        /// <remarks/>
        public string Seniority {
            get {
                return this.seniorityField;
            }
            set {
                this.seniorityField = value;
            }
        }
        
        /// <remarks/>
        public string SpouseName {
            get {
                return this.spouseNameField;
            }
            set {
                this.spouseNameField = value;
            }
        }
        
        /// <remarks/>
        public string SpouseEmployer {
            get {
                return this.spouseEmployerField;
            }
            set {
                this.spouseEmployerField = value;
            }
        }
        
        /// <remarks/>
        public string SpouseWorkPhone {
            get {
                return this.spouseWorkPhoneField;
            }
            set {
                this.spouseWorkPhoneField = value;
            }
        }
        
        /// <remarks/>
        public string FatherName {
            get {
                return this.fatherNameField;
            }
            set {
                this.fatherNameField = value;
            }
        }
        
        /// <remarks/>
        public string MakesContactName {
            get {
                return this.makesContactNameField;
            }
            set {
                this.makesContactNameField = value;
            }
        }
        
        /// <remarks/>
        public string MakesContactPhone {
            get {
                return this.makesContactPhoneField;
            }
            set {
                this.makesContactPhoneField = value;
            }
        }
        
        /// <remarks/>
        public string EmergContactName {
            get {
                return this.emergContactNameField;
            }
            set {
                this.emergContactNameField = value;
            }
        }
        
        /// <remarks/>
        public string EmergContactPhone {
            get {
                return this.emergContactPhoneField;
            }
            set {
                this.emergContactPhoneField = value;
            }
        }
        
        /// <remarks/>
        public string MedicalAlert {
            get {
                return this.medicalAlertField;
            }
            set {
                this.medicalAlertField = value;
            }
        }
        
        /// <remarks/>
        public string HospitalPreference {
            get {
                return this.hospitalPreferenceField;
            }
            set {
                this.hospitalPreferenceField = value;
            }
        }
        
        /// <remarks/>
        public string DoctorPreference {
            get {
                return this.doctorPreferenceField;
            }
            set {
                this.doctorPreferenceField = value;
            }
        }
        
        /// <remarks/>
        public string InsurancePlan {
            get {
                return this.insurancePlanField;
            }
            set {
                this.insurancePlanField = value;
            }
        }
        
        /// <remarks/>
        public string BloodType {
            get {
                return this.bloodTypeField;
            }
            set {
                this.bloodTypeField = value;
            }
        }
        
        /// <remarks/>
        public string Contacts {
            get {
                return this.contactsField;
            }
            set {
                this.contactsField = value;
            }
        }
        
        /// <remarks/>
        public string Dentures {
            get {
                return this.denturesField;
            }
            set {
                this.denturesField = value;
            }
        }
        
        /// <remarks/>
        public string Religion {
            get {
                return this.religionField;
            }
            set {
                this.religionField = value;
            }
        }
        
        /// <remarks/>
        public string ReligiousLeader {
            get {
                return this.religiousLeaderField;
            }
            set {
                this.religiousLeaderField = value;
            }
        }
        
        /// <remarks/>
        public short IsSystem {
            get {
                return this.isSystemField;
            }
            set {
                this.isSystemField = value;
            }
        }
        
        /// <remarks/>
        public string TimeZone {
            get {
                return this.timeZoneField;
            }
            set {
                this.timeZoneField = value;
            }
        }
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime PasswordDttm {
            get {
                return this.passwordDttmField;
            }
            set {
                this.passwordDttmField = value;
            }
        }
        
        /// <remarks/>
        public long CreatedPFID {
            get {
                return this.createdPFIDField;
            }
            set {
                this.createdPFIDField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime CreatedDttm {
            get {
                return this.createdDttmField;
            }
            set {
                this.createdDttmField = value;
            }
        }
        
        /// <remarks/>
        public long ModifiedPFID {
            get {
                return this.modifiedPFIDField;
            }
            set {
                this.modifiedPFIDField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ModifiedDttm {
            get {
                return this.modifiedDttmField;
            }
            set {
                this.modifiedDttmField = value;
            }
        }
        
        /// <remarks/>
        public string Custom1 {
            get {
                return this.custom1Field;
            }
            set {
                this.custom1Field = value;
            }
        }
        
        /// <remarks/>
        public string Custom2 {
            get {
                return this.custom2Field;
            }
            set {
                this.custom2Field = value;
            }
        }
        
        /// <remarks/>
        public string Custom3 {
            get {
                return this.custom3Field;
            }
            set {
                this.custom3Field = value;
            }
        }
        
        /// <remarks/>
        public string Custom4 {
            get {
                return this.custom4Field;
            }
            set {
                this.custom4Field = value;
            }
        }
        
        /// <remarks/>
        public string Custom5 {
            get {
                return this.custom5Field;
            }
            set {
                this.custom5Field = value;
            }
        }
        
        /// <remarks/>
        public short IsInterface {
            get {
                return this.isInterfaceField;
            }
            set {
                this.isInterfaceField = value;
            }
        }
        
        /// <remarks/>
        public string SordOrder {
            get {
                return this.sordOrderField;
            }
            set {
                this.sordOrderField = value;
            }
        }
        
        /// <remarks/>
        public string Skill {
            get {
                return this.skillField;
            }
            set {
                this.skillField = value;
            }
        }
        
        /// <remarks/>
        public string SortBy {
            get {
                return this.sortByField;
            }
            set {
                this.sortByField = value;
            }
        }
        
        /// <remarks/>
        public string Phone1 {
            get {
                return this.phone1Field;
            }
            set {
                this.phone1Field = value;
            }
        }
        
        /// <remarks/>
        public string Phone2 {
            get {
                return this.phone2Field;
            }
            set {
                this.phone2Field = value;
            }
        }
        
        /// <remarks/>
        public short IsPhoneTxt {
            get {
                return this.isPhoneTxtField;
            }
            set {
                this.isPhoneTxtField = value;
            }
        }
        
        /// <remarks/>
        public string DLState {
            get {
                return this.dLStateField;
            }
            set {
                this.dLStateField = value;
            }
        }
        
        /// <remarks/>
        public long PFUnitID {
            get {
                return this.pFUnitIDField;
            }
            set {
                this.pFUnitIDField = value;
            }
        }
        
        /// <remarks/>
        public string EMSLicenseNbr {
            get {
                return this.eMSLicenseNbrField;
            }
            set {
                this.eMSLicenseNbrField = value;
            }
        }
        
        /// <remarks/>
        public string EMSCertLevel {
            get {
                return this.eMSCertLevelField;
            }
            set {
                this.eMSCertLevelField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime AssignDttm {
            get {
                return this.assignDttmField;
            }
            set {
                this.assignDttmField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime NextReviewDttm {
            get {
                return this.nextReviewDttmField;
            }
            set {
                this.nextReviewDttmField = value;
            }
        }
        
        /// <remarks/>
        public long GradeID {
            get {
                return this.gradeIDField;
            }
            set {
                this.gradeIDField = value;
            }
        }
        
        /// <remarks/>
        public long WorkGroupID {
            get {
                return this.workGroupIDField;
            }
            set {
                this.workGroupIDField = value;
            }
        }
        
        /// <remarks/>
        public long PFStationID {
            get {
                return this.pFStationIDField;
            }
            set {
                this.pFStationIDField = value;
            }
        }
        
        /// <remarks/>
        public string Positions {
            get {
                return this.positionsField;
            }
            set {
                this.positionsField = value;
            }
        }
        
        /// <remarks/>
        public string KellyDay {
            get {
                return this.kellyDayField;
            }
            set {
                this.kellyDayField = value;
            }
        }
        
        /// <remarks/>
        public short AssignType {
            get {
                return this.assignTypeField;
            }
            set {
                this.assignTypeField = value;
            }
        }
        
        /// <remarks/>
        public string Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        /// <remarks/>
        public long SupervisorPFID {
            get {
                return this.supervisorPFIDField;
            }
            set {
                this.supervisorPFIDField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime LastReviewDttm {
            get {
                return this.lastReviewDttmField;
            }
            set {
                this.lastReviewDttmField = value;
            }
        }
        
        /// <remarks/>
        public string NextReview {
            get {
                return this.nextReviewField;
            }
            set {
                this.nextReviewField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime PhysicalDttm {
            get {
                return this.physicalDttmField;
            }
            set {
                this.physicalDttmField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TetanusDttm {
            get {
                return this.tetanusDttmField;
            }
            set {
                this.tetanusDttmField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime HepatitisDttm1 {
            get {
                return this.hepatitisDttm1Field;
            }
            set {
                this.hepatitisDttm1Field = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime HepatitisDttm2 {
            get {
                return this.hepatitisDttm2Field;
            }
            set {
                this.hepatitisDttm2Field = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime HepatitisDttm3 {
            get {
                return this.hepatitisDttm3Field;
            }
            set {
                this.hepatitisDttm3Field = value;
            }
        }
        
        /// <remarks/>
        public string Medications {
            get {
                return this.medicationsField;
            }
            set {
                this.medicationsField = value;
            }
        }
        
        /// <remarks/>
        public string FamilyPhysician {
            get {
                return this.familyPhysicianField;
            }
            set {
                this.familyPhysicianField = value;
            }
        }
        
        /// <remarks/>
        public string PhysicianPhone {
            get {
                return this.physicianPhoneField;
            }
            set {
                this.physicianPhoneField = value;
            }
        }
        
        /// <remarks/>
        public string RFIDTag {
            get {
                return this.rFIDTagField;
            }
            set {
                this.rFIDTagField = value;
            }
        }
        
        /// <remarks/>
        public string OrganDonor {
            get {
                return this.organDonorField;
            }
            set {
                this.organDonorField = value;
            }
        }
        
        /// <remarks/>
        public long UnitID {
            get {
                return this.unitIDField;
            }
            set {
                this.unitIDField = value;
            }
        }
        
        /// <remarks/>
        public long StationID {
            get {
                return this.stationIDField;
            }
            set {
                this.stationIDField = value;
            }
        }
        
        /// <remarks/>
        public string StationName {
            get {
                return this.stationNameField;
            }
            set {
                this.stationNameField = value;
            }
        }
        
        /// <remarks/>
        public string EMSQual {
            get {
                return this.eMSQualField;
            }
            set {
                this.eMSQualField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime NextJobDttm {
            get {
                return this.nextJobDttmField;
            }
            set {
                this.nextJobDttmField = value;
            }
        }
        
        /// <remarks/>
        public string TempPassword {
            get {
                return this.tempPasswordField;
            }
            set {
                this.tempPasswordField = value;
            }
        }
        
        /// <remarks/>
        public short IsSendDetails {
            get {
                return this.isSendDetailsField;
            }
            set {
                this.isSendDetailsField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime PasswordExpDtm {
            get {
                return this.passwordExpDtmField;
            }
            set {
                this.passwordExpDtmField = value;
            }
        }
        
        /// <remarks/>
        public long PFGroupID {
            get {
                return this.pFGroupIDField;
            }
            set {
                this.pFGroupIDField = value;
            }
        }
        
        /// <remarks/>
        public string AccessToken {
            get {
                return this.accessTokenField;
            }
            set {
                this.accessTokenField = value;
            }
        }
        
        /// <remarks/>
        public string RefreshToken {
            get {
                return this.refreshTokenField;
            }
            set {
                this.refreshTokenField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime PwdExpireDttm {
            get {
                return this.pwdExpireDttmField;
            }
            set {
                this.pwdExpireDttmField = value;
            }
        }
        
        /// <remarks/>
        public string GoogleUserName {
            get {
                return this.googleUserNameField;
            }
            set {
                this.googleUserNameField = value;
            }
        }
        
        /// <remarks/>
        public string GooglePassword {
            get {
                return this.googlePasswordField;
            }
            set {
                this.googlePasswordField = value;
            }
        }
        
        /// <remarks/>
        public short IsLocked {
            get {
                return this.isLockedField;
            }
            set {
                this.isLockedField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime UnlockDttm {
            get {
                return this.unlockDttmField;
            }
            set {
                this.unlockDttmField = value;
            }
        }
        
        /// <remarks/>
        public short IsCopyFireToPolice {
            get {
                return this.isCopyFireToPoliceField;
            }
            set {
                this.isCopyFireToPoliceField = value;
            }
        }
        
        /// <remarks/>
        public string CostCenter {
            get {
                return this.costCenterField;
            }
            set {
                this.costCenterField = value;
            }
        }
        
        /// <remarks/>
        public string EarningCode {
            get {
                return this.earningCodeField;
            }
            set {
                this.earningCodeField = value;
            }
        }
        
        /// <remarks/>
        public string Allergies {
            get {
                return this.allergiesField;
            }
            set {
                this.allergiesField = value;
            }
        }
        
        /// <remarks/>
        public long JurisSubAgencyID {
            get {
                return this.jurisSubAgencyIDField;
            }
            set {
                this.jurisSubAgencyIDField = value;
            }
        }
        
        /// <remarks/>
        public string AboutMe {
            get {
                return this.aboutMeField;
            }
            set {
                this.aboutMeField = value;
            }
        }
        
        /// <remarks/>
        public string Hobbies {
            get {
                return this.hobbiesField;
            }
            set {
                this.hobbiesField = value;
            }
        }
        
        /// <remarks/>
        public string CustomName {
            get {
                return this.customNameField;
            }
            set {
                this.customNameField = value;
            }
        }
        
        /// <remarks/>
        public int AuthenticationCode {
            get {
                return this.authenticationCodeField;
            }
            set {
                this.authenticationCodeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime AuthExpDttm {
            get {
                return this.authExpDttmField;
            }
            set {
                this.authExpDttmField = value;
            }
        }
        
        /// <remarks/>
        public string Band {
            get {
                return this.bandField;
            }
            set {
                this.bandField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime InActiveDttm {
            get {
                return this.inActiveDttmField;
            }
            set {
                this.inActiveDttmField = value;
            }
        }
        
        /// <remarks/>
        public string MemberType {
            get {
                return this.memberTypeField;
            }
            set {
                this.memberTypeField = value;
            }
        }
        
        /// <remarks/>
        public short IsIA {
            get {
                return this.isIAField;
            }
            set {
                this.isIAField = value;
            }
        }
        
        /// <remarks/>
        public string PromotionSeniority {
            get {
                return this.promotionSeniorityField;
            }
            set {
                this.promotionSeniorityField = value;
            }
        }
        
        /// <remarks/>
        public short ServiceYear {
            get {
                return this.serviceYearField;
            }
            set {
                this.serviceYearField = value;
            }
        }
        
        /// <remarks/>
        public short ServiceMonth {
            get {
                return this.serviceMonthField;
            }
            set {
                this.serviceMonthField = value;
            }
        }
        
        /// <remarks/>
        public short ServiceDate {
            get {
                return this.serviceDateField;
            }
            set {
                this.serviceDateField = value;
            }
        }
        
        /// <remarks/>
        public string DtlPeckOrder {
            get {
                return this.dtlPeckOrderField;
            }
            set {
                this.dtlPeckOrderField = value;
            }
        }
        
        /// <remarks/>
        public string DtlRateType {
            get {
                return this.dtlRateTypeField;
            }
            set {
                this.dtlRateTypeField = value;
            }
        }
        
        /// <remarks/>
        public string StartDttmDuty {
            get {
                return this.startDttmDutyField;
            }
            set {
                this.startDttmDutyField = value;
            }
        }
        
        /// <remarks/>
        public string EndDttmDuty {
            get {
                return this.endDttmDutyField;
            }
            set {
                this.endDttmDutyField = value;
            }
        }
        
        /// <remarks/>
        public string EventCode {
            get {
                return this.eventCodeField;
            }
            set {
                this.eventCodeField = value;
            }
        }
        
        /// <remarks/>
        public short IsOnDuty {
            get {
                return this.isOnDutyField;
            }
            set {
                this.isOnDutyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class CRInvoiceDtlList {
        
        private CRInvoiceDtl[] objCRInvoiceDtlListField;
        
        /// <remarks/>
        public CRInvoiceDtl[] objCRInvoiceDtlList {
            get {
                return this.objCRInvoiceDtlListField;
            }
            set {
                this.objCRInvoiceDtlListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class CRInvoiceDtl {
        
        private char cModeField;
        
        private long invoiceDtlIDField;
        
        private int jurisIDField;
        
        private long invoiceIDField;
        
        private long itemCodeIDField;

        private string itemDescrField;
        
        private decimal itemQtyField;
        
        private decimal itemRateField;
        
        private decimal itemAmtField;
        
        private string itemNotesField;
        
        private short isPrintField;
        
        private string penaltySeqField;
        
        private string penaltyTypeField;
        
        private System.DateTime penaltyStopDttmField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private long itemCodeDtlIDField;
        
        private System.DateTime invoiceDttmField;
        
        private System.DateTime originalDueDttmField;
        
        private string invoiceNoField;
        
        private short isDedicatedField;
        
        private string compAmtField;
        
        private string dediAmtField;
        
        /// <remarks/>
        public char CMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        /// <remarks/>
        public long InvoiceDtlID {
            get {
                return this.invoiceDtlIDField;
            }
            set {
                this.invoiceDtlIDField = value;
            }
        }
        
        /// <remarks/>
        public int JurisID {
            get {
                return this.jurisIDField;
            }
            set {
                this.jurisIDField = value;
            }
        }
        
        /// <remarks/>
        public long InvoiceID {
            get {
                return this.invoiceIDField;
            }
            set {
                this.invoiceIDField = value;
            }
        }
        
        /// <remarks/>
        public long ItemCodeID {
            get {
                return this.itemCodeIDField;
            }
            set {
                this.itemCodeIDField = value;
            }
        }
        
        /// <remarks/>
        public string ItemDescr {
            get {
                return this.itemDescrField;
            }
            set {
                this.itemDescrField = value;
            }
        }
        
        /// <remarks/>
        public decimal ItemQty {
            get {
                return this.itemQtyField;
            }
            set {
                this.itemQtyField = value;
            }
        }
        
        /// <remarks/>
        public decimal ItemRate {
            get {
                return this.itemRateField;
            }
            set {
                this.itemRateField = value;
            }
        }
        
        /// <remarks/>
        public decimal ItemAmt {
            get {
                return this.itemAmtField;
            }
            set {
                this.itemAmtField = value;
            }
        }
        
        /// <remarks/>
        public string ItemNotes {
            get {
                return this.itemNotesField;
            }
            set {
                this.itemNotesField = value;
            }
        }
        
        /// <remarks/>
        public short IsPrint {
            get {
                return this.isPrintField;
            }
            set {
                this.isPrintField = value;
            }
        }
        
        /// <remarks/>
        public string PenaltySeq {
            get {
                return this.penaltySeqField;
            }
            set {
                this.penaltySeqField = value;
            }
        }
        
        /// <remarks/>
        public string PenaltyType {
            get {
                return this.penaltyTypeField;
            }
            set {
                this.penaltyTypeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime PenaltyStopDttm {
            get {
                return this.penaltyStopDttmField;
            }
            set {
                this.penaltyStopDttmField = value;
            }
        }
        
        /// <remarks/>
        public long CreatedPFID {
            get {
                return this.createdPFIDField;
            }
            set {
                this.createdPFIDField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime CreatedDttm {
            get {
                return this.createdDttmField;
            }
            set {
                this.createdDttmField = value;
            }
        }
        
        /// <remarks/>
        public long ModifiedPFID {
            get {
                return this.modifiedPFIDField;
            }
            set {
                this.modifiedPFIDField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ModifiedDttm {
            get {
                return this.modifiedDttmField;
            }
            set {
                this.modifiedDttmField = value;
            }
        }
        
        /// <remarks/>
        public long ItemCodeDtlID {
            get {
                return this.itemCodeDtlIDField;
            }
            set {
                this.itemCodeDtlIDField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime InvoiceDttm {
            get {
                return this.invoiceDttmField;
            }
            set {
                this.invoiceDttmField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime OriginalDueDttm {
            get {
                return this.originalDueDttmField;
            }
            set {
                this.originalDueDttmField = value;
            }
        }
        
        /// <remarks/>
        public string InvoiceNo {
            get {
                return this.invoiceNoField;
            }
            set {
                this.invoiceNoField = value;
            }
        }
        
        /// <remarks/>
        public short IsDedicated {
            get {
                return this.isDedicatedField;
            }
            set {
                this.isDedicatedField = value;
            }
        }
        
        /// <remarks/>
        public string CompAmt {
            get {
                return this.compAmtField;
            }
            set {
                this.compAmtField = value;
            }
        }
        
        /// <remarks/>
        public string DediAmt {
            get {
                return this.dediAmtField;
            }
            set {
                this.dediAmtField = value;
            }
        }
    }
}
