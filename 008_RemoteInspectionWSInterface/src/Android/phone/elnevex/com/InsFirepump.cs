namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public partial class InsFirepump {
        
        private char cModeField;
        
        private short isTestRecordsField;
        
        private long firepumpIDField;
        
        private long regIDField;
        
        private int jurisIDField;
        
        private short seqNoField;
        
        private System.DateTime lastTestDttmField;
        
        private string pumpLocationField;
        
        private string headPressureField;
        
        private string ratedCapField;
        
        private string powerSourceField;
        
        private long companyIDField;
        
        private string commentsField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private string headdescrField;
        
        private string sourcedescrField;
        
        private string companydescrField;
        
        private string rateddescrField;
        
        private System.DateTime lastInsDttmField;
        
        private System.DateTime nextInsDttmField;
        
        private short isInsReqField;
        
        private short isDeletedField;
        
        private string insCycleField;
        
        private string previousInsCycleField;
        
        private short baseMonthField;
        
        private string otherMonthField;
        
        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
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
        
        public long FirepumpID {
            get {
                return this.firepumpIDField;
            }
            set {
                this.firepumpIDField = value;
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
        
        public System.DateTime LastTestDttm {
            get {
                return this.lastTestDttmField;
            }
            set {
                this.lastTestDttmField = value;
            }
        }
        
        public string PumpLocation {
            get {
                return this.pumpLocationField;
            }
            set {
                this.pumpLocationField = value;
            }
        }
        
        public string HeadPressure {
            get {
                return this.headPressureField;
            }
            set {
                this.headPressureField = value;
            }
        }
        
        public string RatedCap {
            get {
                return this.ratedCapField;
            }
            set {
                this.ratedCapField = value;
            }
        }
        
        public string PowerSource {
            get {
                return this.powerSourceField;
            }
            set {
                this.powerSourceField = value;
            }
        }
        
        public long CompanyID {
            get {
                return this.companyIDField;
            }
            set {
                this.companyIDField = value;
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
        
        public string Headdescr {
            get {
                return this.headdescrField;
            }
            set {
                this.headdescrField = value;
            }
        }
        
        public string Sourcedescr {
            get {
                return this.sourcedescrField;
            }
            set {
                this.sourcedescrField = value;
            }
        }
        
        public string Companydescr {
            get {
                return this.companydescrField;
            }
            set {
                this.companydescrField = value;
            }
        }
        
        public string Rateddescr {
            get {
                return this.rateddescrField;
            }
            set {
                this.rateddescrField = value;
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
    }
}
