namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public partial class InsStandpipe {
        
        private char cModeField;
        
        private string commentsField;
        
        private string standpipeTypeField;
        
        private short isFDCConnectionField;
        
        private string superTypeField;
        
        private short isTestRecordsField;
        
        private long standpipeIDField;
        
        private long regIDField;
        
        private int jurisIDField;
        
        private short seqNoField;
        
        private string fireDeptField;
        
        private string hoseConnField;
        
        private string minOprPresField;
        
        private string threadTypeField;
        
        private string systemClassField;
        
        private short isBackFlowField;
        
        private short isPressureField;
        
        private short isValveField;
        
        private string valveLocationField;
        
        private System.DateTime hydroTestDttmField;
        
        private System.DateTime flowTestDttmField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private string minOprPresDescField;
        
        private string threadTypeDescField;
        
        private string systemClassDescField;
        
        private string backFlowField;
        
        private string pressureField;
        
        private string valveField;
        
        private System.DateTime lastInsDttmField;
        
        private System.DateTime nextInsDttmField;
        
        private short isInsReqField;
        
        private short isDeletedField;
        
        private string insCycleField;
        
        private string previousInsCycleField;
        
        private short baseMonthField;
        
        private string otherMonthField;
        
        private long companyIDField;
        
        private string companyIDDescField;
        
        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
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
        
        public string StandpipeType {
            get {
                return this.standpipeTypeField;
            }
            set {
                this.standpipeTypeField = value;
            }
        }
        
        public short IsFDCConnection {
            get {
                return this.isFDCConnectionField;
            }
            set {
                this.isFDCConnectionField = value;
            }
        }
        
        public string SuperType {
            get {
                return this.superTypeField;
            }
            set {
                this.superTypeField = value;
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
        
        public long StandpipeID {
            get {
                return this.standpipeIDField;
            }
            set {
                this.standpipeIDField = value;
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
        
        public string FireDept {
            get {
                return this.fireDeptField;
            }
            set {
                this.fireDeptField = value;
            }
        }
        
        public string HoseConn {
            get {
                return this.hoseConnField;
            }
            set {
                this.hoseConnField = value;
            }
        }
        
        public string MinOprPres {
            get {
                return this.minOprPresField;
            }
            set {
                this.minOprPresField = value;
            }
        }
        
        public string ThreadType {
            get {
                return this.threadTypeField;
            }
            set {
                this.threadTypeField = value;
            }
        }
        
        public string SystemClass {
            get {
                return this.systemClassField;
            }
            set {
                this.systemClassField = value;
            }
        }
        
        public short IsBackFlow {
            get {
                return this.isBackFlowField;
            }
            set {
                this.isBackFlowField = value;
            }
        }
        
        public short IsPressure {
            get {
                return this.isPressureField;
            }
            set {
                this.isPressureField = value;
            }
        }
        
        public short IsValve {
            get {
                return this.isValveField;
            }
            set {
                this.isValveField = value;
            }
        }
        
        public string ValveLocation {
            get {
                return this.valveLocationField;
            }
            set {
                this.valveLocationField = value;
            }
        }
        
        public System.DateTime HydroTestDttm {
            get {
                return this.hydroTestDttmField;
            }
            set {
                this.hydroTestDttmField = value;
            }
        }
        
        public System.DateTime FlowTestDttm {
            get {
                return this.flowTestDttmField;
            }
            set {
                this.flowTestDttmField = value;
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
        
        public string MinOprPresDesc {
            get {
                return this.minOprPresDescField;
            }
            set {
                this.minOprPresDescField = value;
            }
        }
        
        public string ThreadTypeDesc {
            get {
                return this.threadTypeDescField;
            }
            set {
                this.threadTypeDescField = value;
            }
        }
        
        public string SystemClassDesc {
            get {
                return this.systemClassDescField;
            }
            set {
                this.systemClassDescField = value;
            }
        }
        
        public string BackFlow {
            get {
                return this.backFlowField;
            }
            set {
                this.backFlowField = value;
            }
        }
        
        public string Pressure {
            get {
                return this.pressureField;
            }
            set {
                this.pressureField = value;
            }
        }
        
        public string Valve {
            get {
                return this.valveField;
            }
            set {
                this.valveField = value;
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
        
        public long CompanyID {
            get {
                return this.companyIDField;
            }
            set {
                this.companyIDField = value;
            }
        }
        
        public string CompanyIDDesc {
            get {
                return this.companyIDDescField;
            }
            set {
                this.companyIDDescField = value;
            }
        }
    }
}
