namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class GcContacts {
        
        private char cModeField;

        private GcContRelationList objGcContRelationListField;
        
        private GCPhoneNumber[] gcPhoneNoListField;
        
        private GcContRelation[] gcContRelationListField;
        
        private System.DateTime verifiedDttmField;
        
        private long verifiedByField;
        
        private long gCContactIDField;
        
        private long regIDField;
        
        private int jurisIDField;
        
        private long streetIDField;
        
        private string premiseField;
        
        private string aptNoField;

        private int productIDField;

        private short refTypeField;
        
        private long refIDField;

        private string relationField;
        
        private string relationDescriptionField;

        private short orderNoField;

        private short isNotSharedField;

        private string nameTitleField;
        
        private string firstNameField;
        
        private string middleNameField;
        
        private string lastNameField;
        
        private string nameSuffixField;
        
        private string fullNameField;
        
        private long nameStreetIDField;
        
        private string namePremisNoField;
        
        private string nameAptNoField;
        
        private string nameAddress1Field;
        
        private string nameAddress2Field;
        
        private string nameCityField;
        
        private string nameStateField;
        
        private string nameZipField;
        
        private System.DateTime dOBDttmField;
        
        private string genderField;
        
        private string raceField;
        
        private string emailField;

        private short isRcvEmailField;

        private string notesField;
        
        private string isActiveField;
        
        private System.DateTime inActiveDttmField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string isKGISField;

        private short isPrimaryContactField;

        private string sSNoField;

        private short isPaperField;

        private bool isReplacePrimaryContField;
        
        private string phoneNbrField;
        
        private string altPhoneNbrField;
        
        private string nameIdField;
        
        private string nameTypeIdField;
        
        private long contactGroupDtlIDField;

        private short isNoticeIDField;
        
        private string belriniaQueeCallFlagField;

        private short isDeleteField;

        private long belriniaQueeIdField;

        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }

        public GcContRelationList objGcContRelationList {
            get {
                return this.objGcContRelationListField;
            }
            set {
                this.objGcContRelationListField = value;
            }
        }
        
        public GCPhoneNumber[] GcPhoneNoList {
            get {
                return this.gcPhoneNoListField;
            }
            set {
                this.gcPhoneNoListField = value;
            }
        }
        
        public GcContRelation[] GcContRelationList {
            get {
                return this.gcContRelationListField;
            }
            set {
                this.gcContRelationListField = value;
            }
        }
        
        public System.DateTime VerifiedDttm {
            get {
                return this.verifiedDttmField;
            }
            set {
                this.verifiedDttmField = value;
            }
        }
        
        public long VerifiedBy {
            get {
                return this.verifiedByField;
            }
            set {
                this.verifiedByField = value;
            }
        }
        
        public long GCContactID {
            get {
                return this.gCContactIDField;
            }
            set {
                this.gCContactIDField = value;
            }
        }
        
        public long RegID {
            get {
                return this.regIDField;
            }
            set {
                this.regIDField = value;
            }
        }
        
        public int JurisID {
            get {
                return this.jurisIDField;
            }
            set {
                this.jurisIDField = value;
            }
        }
        
        public long StreetID {
            get {
                return this.streetIDField;
            }
            set {
                this.streetIDField = value;
            }
        }
        
        public string Premise {
            get {
                return this.premiseField;
            }
            set {
                this.premiseField = value;
            }
        }
        
        public string AptNo {
            get {
                return this.aptNoField;
            }
            set {
                this.aptNoField = value;
            }
        }

        public int ProductID {
            get {
                return this.productIDField;
            }
            set {
                this.productIDField = value;
            }
        }

        public short RefType {
            get {
                return this.refTypeField;
            }
            set {
                this.refTypeField = value;
            }
        }
        
        public long RefID {
            get {
                return this.refIDField;
            }
            set {
                this.refIDField = value;
            }
        }
        
        public string Relation {
            get {
                return this.relationField;
            }
            set {
                this.relationField = value;
            }
        }
        
        public string RelationDescription {
            get {
                return this.relationDescriptionField;
            }
            set {
                this.relationDescriptionField = value;
            }
        }

        public short OrderNo {
            get {
                return this.orderNoField;
            }
            set {
                this.orderNoField = value;
            }
        }

        public short IsNotShared {
            get {
                return this.isNotSharedField;
            }
            set {
                this.isNotSharedField = value;
            }
        }
        
        public string NameTitle {
            get {
                return this.nameTitleField;
            }
            set {
                this.nameTitleField = value;
            }
        }
        
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        public string MiddleName {
            get {
                return this.middleNameField;
            }
            set {
                this.middleNameField = value;
            }
        }
        
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        public string NameSuffix {
            get {
                return this.nameSuffixField;
            }
            set {
                this.nameSuffixField = value;
            }
        }
        
        public string FullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        public long NameStreetID {
            get {
                return this.nameStreetIDField;
            }
            set {
                this.nameStreetIDField = value;
            }
        }
        
        public string NamePremisNo {
            get {
                return this.namePremisNoField;
            }
            set {
                this.namePremisNoField = value;
            }
        }
        
        public string NameAptNo {
            get {
                return this.nameAptNoField;
            }
            set {
                this.nameAptNoField = value;
            }
        }
        
        public string NameAddress1 {
            get {
                return this.nameAddress1Field;
            }
            set {
                this.nameAddress1Field = value;
            }
        }
        
        public string NameAddress2 {
            get {
                return this.nameAddress2Field;
            }
            set {
                this.nameAddress2Field = value;
            }
        }
        
        public string NameCity {
            get {
                return this.nameCityField;
            }
            set {
                this.nameCityField = value;
            }
        }
        
        public string NameState {
            get {
                return this.nameStateField;
            }
            set {
                this.nameStateField = value;
            }
        }
        
        public string NameZip {
            get {
                return this.nameZipField;
            }
            set {
                this.nameZipField = value;
            }
        }
        
        public System.DateTime DOBDttm {
            get {
                return this.dOBDttmField;
            }
            set {
                this.dOBDttmField = value;
            }
        }
        
        public string Gender {
            get {
                return this.genderField;
            }
            set {
                this.genderField = value;
            }
        }
        
        public string Race {
            get {
                return this.raceField;
            }
            set {
                this.raceField = value;
            }
        }
        
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }

        public short IsRcvEmail {
            get {
                return this.isRcvEmailField;
            }
            set {
                this.isRcvEmailField = value;
            }
        }
        
        public string Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        public string IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        public System.DateTime InActiveDttm {
            get {
                return this.inActiveDttmField;
            }
            set {
                this.inActiveDttmField = value;
            }
        }
        
        public long CreatedPFID {
            get {
                return this.createdPFIDField;
            }
            set {
                this.createdPFIDField = value;
            }
        }
        
        public System.DateTime CreatedDttm {
            get {
                return this.createdDttmField;
            }
            set {
                this.createdDttmField = value;
            }
        }
        
        public long ModifiedPFID {
            get {
                return this.modifiedPFIDField;
            }
            set {
                this.modifiedPFIDField = value;
            }
        }
        
        public System.DateTime ModifiedDttm {
            get {
                return this.modifiedDttmField;
            }
            set {
                this.modifiedDttmField = value;
            }
        }
        
        public string Custom1 {
            get {
                return this.custom1Field;
            }
            set {
                this.custom1Field = value;
            }
        }
        
        public string IsKGIS {
            get {
                return this.isKGISField;
            }
            set {
                this.isKGISField = value;
            }
        }

        public short IsPrimaryContact {
            get {
                return this.isPrimaryContactField;
            }
            set {
                this.isPrimaryContactField = value;
            }
        }

        public string SSNo {
            get {
                return this.sSNoField;
            }
            set {
                this.sSNoField = value;
            }
        }

        public short IsPaper {
            get {
                return this.isPaperField;
            }
            set {
                this.isPaperField = value;
            }
        }

        public bool IsReplacePrimaryCont {
            get {
                return this.isReplacePrimaryContField;
            }
            set {
                this.isReplacePrimaryContField = value;
            }
        }

        public string PhoneNbr {
            get {
                return this.phoneNbrField;
            }
            set {
                this.phoneNbrField = value;
            }
        }
        
        public string AltPhoneNbr {
            get {
                return this.altPhoneNbrField;
            }
            set {
                this.altPhoneNbrField = value;
            }
        }
        
        public string NameId {
            get {
                return this.nameIdField;
            }
            set {
                this.nameIdField = value;
            }
        }
        
        public string NameTypeId {
            get {
                return this.nameTypeIdField;
            }
            set {
                this.nameTypeIdField = value;
            }
        }
        
        public long ContactGroupDtlID {
            get {
                return this.contactGroupDtlIDField;
            }
            set {
                this.contactGroupDtlIDField = value;
            }
        }

        public short IsNoticeID {
            get {
                return this.isNoticeIDField;
            }
            set {
                this.isNoticeIDField = value;
            }
        }
        
        public string BelriniaQueeCallFlag {
            get {
                return this.belriniaQueeCallFlagField;
            }
            set {
                this.belriniaQueeCallFlagField = value;
            }
        }

        public short IsDelete {
            get {
                return this.isDeleteField;
            }
            set {
                this.isDeleteField = value;
            }
        }

        public long BelriniaQueeId {
            get {
                return this.belriniaQueeIdField;
            }
            set {
                this.belriniaQueeIdField = value;
            }
        }
    }
}
