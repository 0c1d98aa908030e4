namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public partial class InsOther {
        
        private char cModeField;
        
        private short isCookProtTestRecField;
        
        private short isCookingProtectedField;
        
        private short isTestRecordsField;
        
        private long otherIDField;
        
        private long regIDField;
        
        private int jurisIDField;
        
        private short seqNoField;
        
        private string otherTypeField;
        
        private System.DateTime testDttmField;
        
        private string otherLocationField;
        
        private long testCompanyIDField;
        
        private long maintCompanyIDField;
        
        private string commentsField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private string companyDescrField;
        
        private string typeDescrField;
        
        private System.DateTime lastInsDttmField;
        
        private System.DateTime nextInsDttmField;
        
        private short isInsReqField;
        
        private short isDeletedField;
        
        private string insCycleField;
        
        private string previousInsCycleField;
        
        private short baseMonthField;
        
        private string otherMonthField;
        
        private string insTypeField;
        
        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        public short IsCookProtTestRec {
            get {
                return this.isCookProtTestRecField;
            }
            set {
                this.isCookProtTestRecField = value;
            }
        }
        
        public short IsCookingProtected {
            get {
                return this.isCookingProtectedField;
            }
            set {
                this.isCookingProtectedField = value;
            }
        }
        
        public short IsTestRecords {
            get {
                return this.isTestRecordsField;
            }
            set {
                this.isTestRecordsField = value;
            }
        }
        
        public long OtherID {
            get {
                return this.otherIDField;
            }
            set {
                this.otherIDField = value;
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
        
        public short SeqNo {
            get {
                return this.seqNoField;
            }
            set {
                this.seqNoField = value;
            }
        }
        
        public string OtherType {
            get {
                return this.otherTypeField;
            }
            set {
                this.otherTypeField = value;
            }
        }
        
        public System.DateTime TestDttm {
            get {
                return this.testDttmField;
            }
            set {
                this.testDttmField = value;
            }
        }
        
        public string OtherLocation {
            get {
                return this.otherLocationField;
            }
            set {
                this.otherLocationField = value;
            }
        }
        
        public long TestCompanyID {
            get {
                return this.testCompanyIDField;
            }
            set {
                this.testCompanyIDField = value;
            }
        }
        
        public long MaintCompanyID {
            get {
                return this.maintCompanyIDField;
            }
            set {
                this.maintCompanyIDField = value;
            }
        }
        
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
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
        
        public string Custom2 {
            get {
                return this.custom2Field;
            }
            set {
                this.custom2Field = value;
            }
        }
        
        public string CompanyDescr {
            get {
                return this.companyDescrField;
            }
            set {
                this.companyDescrField = value;
            }
        }
        
        public string TypeDescr {
            get {
                return this.typeDescrField;
            }
            set {
                this.typeDescrField = value;
            }
        }
        
        public System.DateTime LastInsDttm {
            get {
                return this.lastInsDttmField;
            }
            set {
                this.lastInsDttmField = value;
            }
        }
        
        public System.DateTime NextInsDttm {
            get {
                return this.nextInsDttmField;
            }
            set {
                this.nextInsDttmField = value;
            }
        }
        
        public short IsInsReq {
            get {
                return this.isInsReqField;
            }
            set {
                this.isInsReqField = value;
            }
        }
        
        public short IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
            }
        }
        
        public string InsCycle {
            get {
                return this.insCycleField;
            }
            set {
                this.insCycleField = value;
            }
        }
        
        public string PreviousInsCycle {
            get {
                return this.previousInsCycleField;
            }
            set {
                this.previousInsCycleField = value;
            }
        }
        
        public short BaseMonth {
            get {
                return this.baseMonthField;
            }
            set {
                this.baseMonthField = value;
            }
        }
        
        public string OtherMonth {
            get {
                return this.otherMonthField;
            }
            set {
                this.otherMonthField = value;
            }
        }
        
        public string InsType {
            get {
                return this.insTypeField;
            }
            set {
                this.insTypeField = value;
            }
        }
    }
}
