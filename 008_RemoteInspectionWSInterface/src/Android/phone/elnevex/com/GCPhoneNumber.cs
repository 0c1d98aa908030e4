namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    using System.Xml.Serialization;
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class GCPhoneNumber {
        
        private char cModeField;
        
        private long phoneIDField;
        
        private int jurisIDField;
        
        private string assocTypeField;
        
        private long assocIDField;
        
        private short assocSeqField;
        
        private string phoneTypeField;
        
        private string phoneTypeDescField;
        
        private string phoneNbrField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string extensionField;

        private int productIDField;

        private short orderNoField;
        
        private string carrierField;

        private short isRcvTxtField;
        
        private string notesField;

        private short isActiveField;
        
        private System.DateTime inActiveDttmField;

        private short wsFlagField;

        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        public long PhoneID {
            get {
                return this.phoneIDField;
            }
            set {
                this.phoneIDField = value;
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
        
        public string AssocType {
            get {
                return this.assocTypeField;
            }
            set {
                this.assocTypeField = value;
            }
        }
        
        public long AssocID {
            get {
                return this.assocIDField;
            }
            set {
                this.assocIDField = value;
            }
        }
        
        public short AssocSeq {
            get {
                return this.assocSeqField;
            }
            set {
                this.assocSeqField = value;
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
        
        public string PhoneTypeDesc {
            get {
                return this.phoneTypeDescField;
            }
            set {
                this.phoneTypeDescField = value;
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
        
        public string Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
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

        public short OrderNo {
            get {
                return this.orderNoField;
            }
            set {
                this.orderNoField = value;
            }
        }
        
        public string Carrier {
            get {
                return this.carrierField;
            }
            set {
                this.carrierField = value;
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
        
        public string Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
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
        
        public System.DateTime InActiveDttm {
            get {
                return this.inActiveDttmField;
            }
            set {
                this.inActiveDttmField = value;
            }
        }

        public short WsFlag {
            get {
                return this.wsFlagField;
            }
            set {
                this.wsFlagField = value;
            }
        }
    }
}
