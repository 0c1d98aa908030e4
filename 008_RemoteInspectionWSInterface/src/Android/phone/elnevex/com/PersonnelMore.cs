namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public partial class PersonnelMore {
        
        private char cModeField;
        
        private long pFIDField;
        
        private string recTypeField;
        
        private decimal seqNoField;
        
        private decimal oldSeqNoField;
        
        private short isActiveField;
        
        private int jurisIDField;
        
        private string phoneTypeField;
        
        private string phoneNoField;
        
        private string extensionField;
        
        private string remarksField;
        
        private string skillField;
        
        private string specialPayField;
        
        private System.DateTime salaryDtField;
        
        private decimal hourlyRateField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string deviceAddressField;
        
        private System.DateTime effectDttmField;
        
        private short isExpiredField;
        
        private short isRcvTxtField;
        
        private string raceField;
        
        private string dLTypeField;
        
        private string fieldStudyField;
        
        private string foreignLangField;
        
        private int eMSServiceYearField;
        
        private System.DateTime documentDttmField;
        
        private System.DateTime expiryDttmField;
        
        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        public long PFID {
            get {
                return this.pFIDField;
            }
            set {
                this.pFIDField = value;
            }
        }
        
        public string RecType {
            get {
                return this.recTypeField;
            }
            set {
                this.recTypeField = value;
            }
        }
        
        public decimal SeqNo {
            get {
                return this.seqNoField;
            }
            set {
                this.seqNoField = value;
            }
        }
        
        public decimal OldSeqNo {
            get {
                return this.oldSeqNoField;
            }
            set {
                this.oldSeqNoField = value;
            }
        }
        
        public short IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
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
        
        public string PhoneType {
            get {
                return this.phoneTypeField;
            }
            set {
                this.phoneTypeField = value;
            }
        }
        
        public string PhoneNo {
            get {
                return this.phoneNoField;
            }
            set {
                this.phoneNoField = value;
            }
        }
        
        public string Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        public string Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
        
        public string Skill {
            get {
                return this.skillField;
            }
            set {
                this.skillField = value;
            }
        }
        
        public string SpecialPay {
            get {
                return this.specialPayField;
            }
            set {
                this.specialPayField = value;
            }
        }
        
        public System.DateTime SalaryDt {
            get {
                return this.salaryDtField;
            }
            set {
                this.salaryDtField = value;
            }
        }
        
        public decimal HourlyRate {
            get {
                return this.hourlyRateField;
            }
            set {
                this.hourlyRateField = value;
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
        
        public string DeviceAddress {
            get {
                return this.deviceAddressField;
            }
            set {
                this.deviceAddressField = value;
            }
        }
        
        public System.DateTime EffectDttm {
            get {
                return this.effectDttmField;
            }
            set {
                this.effectDttmField = value;
            }
        }
        
        public short IsExpired {
            get {
                return this.isExpiredField;
            }
            set {
                this.isExpiredField = value;
            }
        }
        
        public short IsRcvTxt {
            get {
                return this.isRcvTxtField;
            }
            set {
                this.isRcvTxtField = value;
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
        
        public string DLType {
            get {
                return this.dLTypeField;
            }
            set {
                this.dLTypeField = value;
            }
        }
        
        public string FieldStudy {
            get {
                return this.fieldStudyField;
            }
            set {
                this.fieldStudyField = value;
            }
        }
        
        public string ForeignLang {
            get {
                return this.foreignLangField;
            }
            set {
                this.foreignLangField = value;
            }
        }
        
        public int EMSServiceYear {
            get {
                return this.eMSServiceYearField;
            }
            set {
                this.eMSServiceYearField = value;
            }
        }
        
        public System.DateTime DocumentDttm {
            get {
                return this.documentDttmField;
            }
            set {
                this.documentDttmField = value;
            }
        }
        
        public System.DateTime ExpiryDttm {
            get {
                return this.expiryDttmField;
            }
            set {
                this.expiryDttmField = value;
            }
        }
    }
}
