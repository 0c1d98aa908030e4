namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public partial class InsGenerator {
        
        private char cModeField;
        
        private short isTestRecordsField;
        
        private long generatorIDField;
        
        private long regIDField;
        
        private int jurisIDField;
        
        private short seqNoField;
        
        private string manufacturerField;
        
        private string modelNbrField;
        
        private string engineField;
        
        private string voltageField;
        
        private string fuelTypeField;
        
        private string powerField;
        
        private string enclosureField;
        
        private string locationField;
        
        private string notesField;
        
        private short isInsReqField;
        
        private string insCycleField;
        
        private string previousInsCycleField;
        
        private short baseMonthField;
        
        private System.DateTime nextInsDttmField;
        
        private System.DateTime lastInsDttmField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private short isDeletedField;
        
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
        
        public long GeneratorID {
            get {
                return this.generatorIDField;
            }
            set {
                this.generatorIDField = value;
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
        
        public string Manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        public string ModelNbr {
            get {
                return this.modelNbrField;
            }
            set {
                this.modelNbrField = value;
            }
        }
        
        public string Engine {
            get {
                return this.engineField;
            }
            set {
                this.engineField = value;
            }
        }
        
        public string Voltage {
            get {
                return this.voltageField;
            }
            set {
                this.voltageField = value;
            }
        }
        
        public string FuelType {
            get {
                return this.fuelTypeField;
            }
            set {
                this.fuelTypeField = value;
            }
        }
        
        public string Power {
            get {
                return this.powerField;
            }
            set {
                this.powerField = value;
            }
        }
        
        public string Enclosure {
            get {
                return this.enclosureField;
            }
            set {
                this.enclosureField = value;
            }
        }
        
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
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
        
        public short IsInsReq {
            get {
                return this.isInsReqField;
            }
            set {
                this.isInsReqField = value;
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
        
        public System.DateTime NextInsDttm {
            get {
                return this.nextInsDttmField;
            }
            set {
                this.nextInsDttmField = value;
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
        
        public short IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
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
