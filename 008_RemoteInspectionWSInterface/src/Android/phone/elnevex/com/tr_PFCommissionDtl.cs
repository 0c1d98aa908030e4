namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class tr_PFCommissionDtl {
        
        private string cModeField;
        
        private long pFCommissionDtlIDField;
        
        private long pFCommissionIDField;
        
        private int jurisIDField;
        
        private decimal rangeFromField;
        
        private decimal rangeToField;
        
        private decimal commissionField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        public string cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        public long PFCommissionDtlID {
            get {
                return this.pFCommissionDtlIDField;
            }
            set {
                this.pFCommissionDtlIDField = value;
            }
        }
        
        public long PFCommissionID {
            get {
                return this.pFCommissionIDField;
            }
            set {
                this.pFCommissionIDField = value;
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
        
        public decimal RangeFrom {
            get {
                return this.rangeFromField;
            }
            set {
                this.rangeFromField = value;
            }
        }
        
        public decimal RangeTo {
            get {
                return this.rangeToField;
            }
            set {
                this.rangeToField = value;
            }
        }
        
        public decimal Commission {
            get {
                return this.commissionField;
            }
            set {
                this.commissionField = value;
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
    }
}
