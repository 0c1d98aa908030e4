namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class InsLockbox {
        
        private char cModeField;
        
        private long insLockboxIDField;
        
        private long regIDField;
        
        private int jurisIDField;
        
        private short seqNoField;
        
        private string lockBoxField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private string manufacturerField;
        
        private string manufacturerDescField;
        
        private string lockBoxTypeField;

        private string typeDescField;

        private short isAlarmedField;

        private string serialNbrField;

        private System.DateTime installedDttmField;

        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        public long InsLockboxID {
            get {
                return this.insLockboxIDField;
            }
            set {
                this.insLockboxIDField = value;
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
        
        public string LockBox {
            get {
                return this.lockBoxField;
            }
            set {
                this.lockBoxField = value;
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
        
        public string Manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        public string ManufacturerDesc {
            get {
                return this.manufacturerDescField;
            }
            set {
                this.manufacturerDescField = value;
            }
        }
        
        public string LockBoxType {
            get {
                return this.lockBoxTypeField;
            }
            set {
                this.lockBoxTypeField = value;
            }
        }
        
        public string TypeDesc {
            get {
                return this.typeDescField;
            }
            set {
                this.typeDescField = value;
            }
        }
        
        public short IsAlarmed {
            get {
                return this.isAlarmedField;
            }
            set {
                this.isAlarmedField = value;
            }
        }
        
        public string SerialNbr {
            get {
                return this.serialNbrField;
            }
            set {
                this.serialNbrField = value;
            }
        }
        
        public System.DateTime InstalledDttm {
            get {
                return this.installedDttmField;
            }
            set {
                this.installedDttmField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class InsAtrium {
        
        private char cModeField;
        
        private long atriumIDField;
        
        private long regIDField;
        
        private int jurisIDField;
        
        private short seqNoField;
        
        private string atriumLoctionField;
        
        private string commentsField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        public long AtriumID {
            get {
                return this.atriumIDField;
            }
            set {
                this.atriumIDField = value;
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
        
        public string AtriumLoction {
            get {
                return this.atriumLoctionField;
            }
            set {
                this.atriumLoctionField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class InsFloor {
        
        private char cModeField;
        
        private int lengthField;
        
        private int widthField;
        
        private int heightField;
        
        private int fireFlowGPMField;
        
        private int expAField;
        
        private int expBField;
        
        private int expCField;
        
        private int expDField;
        
        private int totalGPMField;
        
        private long floorIDField;
        
        private long regIDField;
        
        private int jurisIDField;
        
        private short sortSeqNoField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private string floorCodeField;
        
        private int sqFeetField;
        
        private short isIncludeTotalField;
        
        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        public int Length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        public int Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        public int Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        public int FireFlowGPM {
            get {
                return this.fireFlowGPMField;
            }
            set {
                this.fireFlowGPMField = value;
            }
        }
        
        public int ExpA {
            get {
                return this.expAField;
            }
            set {
                this.expAField = value;
            }
        }
        
        public int ExpB {
            get {
                return this.expBField;
            }
            set {
                this.expBField = value;
            }
        }
        
        public int ExpC {
            get {
                return this.expCField;
            }
            set {
                this.expCField = value;
            }
        }
        
        public int ExpD {
            get {
                return this.expDField;
            }
            set {
                this.expDField = value;
            }
        }
        
        public int TotalGPM {
            get {
                return this.totalGPMField;
            }
            set {
                this.totalGPMField = value;
            }
        }
        
        public long FloorID {
            get {
                return this.floorIDField;
            }
            set {
                this.floorIDField = value;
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
        
        public short SortSeqNo {
            get {
                return this.sortSeqNoField;
            }
            set {
                this.sortSeqNoField = value;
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
        
        public string FloorCode {
            get {
                return this.floorCodeField;
            }
            set {
                this.floorCodeField = value;
            }
        }
        
        public int SqFeet {
            get {
                return this.sqFeetField;
            }
            set {
                this.sqFeetField = value;
            }
        }
        
        public short IsIncludeTotal {
            get {
                return this.isIncludeTotalField;
            }
            set {
                this.isIncludeTotalField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class InsUtility {
        
        private char cModeField;
        
        private long utilityIDField;
        
        private long regIDField;
        
        private int jurisIDField;
        
        private short seqNoField;
        
        private string utilityTypeField;
        
        private long companyIDField;
        
        private string commentsField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private string typeDescrField;
        
        private string sCompanyDescrField;
        
        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        public long UtilityID {
            get {
                return this.utilityIDField;
            }
            set {
                this.utilityIDField = value;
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
        
        public string UtilityType {
            get {
                return this.utilityTypeField;
            }
            set {
                this.utilityTypeField = value;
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
        
        public string TypeDescr {
            get {
                return this.typeDescrField;
            }
            set {
                this.typeDescrField = value;
            }
        }
        
        public string SCompanyDescr {
            get {
                return this.sCompanyDescrField;
            }
            set {
                this.sCompanyDescrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class InsAlarm {
        
        private char cModeField;
        
        private string _TypeDescrField;
        
        private string _ACompanyDescrField;
        
        private string _STypeDescrField;
        
        private string _AnnucField;
        
        private short isTestRecordsField;
        
        private short isDeletedField;
        
        private short isInsReqField;
        
        private System.DateTime nextInsDttmField;
        
        private System.DateTime lastInsDttmField;
        
        private string annucField;
        
        private string sTypeDescrField;
        
        private string aCompanyDescrField;
        
        private string typeDescrField;
        
        private long alarmIDField;
        
        private long regIDField;
        
        private int jurisIDField;
        
        private short seqNoField;
        
        private string alarmTypeField;
        
        private string superTypeField;
        
        private long companyIDField;
        
        private string mainPanelField;
        
        private short isAnnucField;
        
        private string annucLocationField;
        
        private string coverageAreaField;
        
        private System.DateTime lastTestDttmField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private string insCycleField;
        
        private string previousInsCycleField;
        
        private short baseMonthField;
        
        private string otherMonthField;
        
        private string commentsField;
        
        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        public string _TypeDescr {
            get {
                return this._TypeDescrField;
            }
            set {
                this._TypeDescrField = value;
            }
        }
        
        public string _ACompanyDescr {
            get {
                return this._ACompanyDescrField;
            }
            set {
                this._ACompanyDescrField = value;
            }
        }
        
        public string _STypeDescr {
            get {
                return this._STypeDescrField;
            }
            set {
                this._STypeDescrField = value;
            }
        }
        
        public string _Annuc {
            get {
                return this._AnnucField;
            }
            set {
                this._AnnucField = value;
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
        
        public short IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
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
        
        public string Annuc {
            get {
                return this.annucField;
            }
            set {
                this.annucField = value;
            }
        }
        
        public string STypeDescr {
            get {
                return this.sTypeDescrField;
            }
            set {
                this.sTypeDescrField = value;
            }
        }
        
        public string ACompanyDescr {
            get {
                return this.aCompanyDescrField;
            }
            set {
                this.aCompanyDescrField = value;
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
        
        public long AlarmID {
            get {
                return this.alarmIDField;
            }
            set {
                this.alarmIDField = value;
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
        
        public string AlarmType {
            get {
                return this.alarmTypeField;
            }
            set {
                this.alarmTypeField = value;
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
        
        public long CompanyID {
            get {
                return this.companyIDField;
            }
            set {
                this.companyIDField = value;
            }
        }
        
        public string MainPanel {
            get {
                return this.mainPanelField;
            }
            set {
                this.mainPanelField = value;
            }
        }
        
        public short IsAnnuc {
            get {
                return this.isAnnucField;
            }
            set {
                this.isAnnucField = value;
            }
        }
        
        public string AnnucLocation {
            get {
                return this.annucLocationField;
            }
            set {
                this.annucLocationField = value;
            }
        }
        
        public string CoverageArea {
            get {
                return this.coverageAreaField;
            }
            set {
                this.coverageAreaField = value;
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
        
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class InsHood {
        
        private char cModeField;
        
        private short isTestRecordsField;
        
        private long hoodIDField;
        
        private long regIDField;
        
        private int jurisIDField;
        
        private short seqNoField;
        
        private string hoodTypeField;
        
        private System.DateTime testDttmField;
        
        private string hoodLocationField;
        
        private long companyIDField;
        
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
        
        public long HoodID {
            get {
                return this.hoodIDField;
            }
            set {
                this.hoodIDField = value;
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
        
        public string HoodType {
            get {
                return this.hoodTypeField;
            }
            set {
                this.hoodTypeField = value;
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
        
        public string HoodLocation {
            get {
                return this.hoodLocationField;
            }
            set {
                this.hoodLocationField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class InsSprinkler {
        
        private char cModeField;
        
        private short isFDCConnectionField;
        
        private short isTestRecordsField;
        
        private short isSprayBoothField;
        
        private short isBasementField;
        
        private short isFullField;
        
        private long sprinklerIDField;
        
        private long regIDField;
        
        private int jurisIDField;
        
        private short seqNoField;
        
        private string sprinkTypeField;
        
        private short isBackflowField;
        
        private string dFCLocationField;
        
        private string areaProtField;
        
        private string valveLocationField;
        
        private string superTypeField;
        
        private long companyIDField;
        
        private System.DateTime insDttmField;
        
        private System.DateTime tripTestDttmField;
        
        private System.DateTime flowTestDttmField;
        
        private System.DateTime staticTestDttmField;
        
        private System.DateTime intPipeTestDttmField;
        
        private System.DateTime antiTestDttmField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private string sprinkTypeDescField;
        
        private string superTypeDescField;
        
        private string companyIDDescField;
        
        private string preventorField;
        
        private System.DateTime lastInsDttmField;
        
        private System.DateTime nextInsDttmField;
        
        private short isInsReqField;
        
        private short isDeletedField;
        
        private string commentsField;
        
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
        
        public short IsFDCConnection {
            get {
                return this.isFDCConnectionField;
            }
            set {
                this.isFDCConnectionField = value;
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
        
        public short IsSprayBooth {
            get {
                return this.isSprayBoothField;
            }
            set {
                this.isSprayBoothField = value;
            }
        }
        
        public short IsBasement {
            get {
                return this.isBasementField;
            }
            set {
                this.isBasementField = value;
            }
        }
        
        public short IsFull {
            get {
                return this.isFullField;
            }
            set {
                this.isFullField = value;
            }
        }
        
        public long SprinklerID {
            get {
                return this.sprinklerIDField;
            }
            set {
                this.sprinklerIDField = value;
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
        
        public string SprinkType {
            get {
                return this.sprinkTypeField;
            }
            set {
                this.sprinkTypeField = value;
            }
        }
        
        public short IsBackflow {
            get {
                return this.isBackflowField;
            }
            set {
                this.isBackflowField = value;
            }
        }
        
        public string DFCLocation {
            get {
                return this.dFCLocationField;
            }
            set {
                this.dFCLocationField = value;
            }
        }
        
        public string AreaProt {
            get {
                return this.areaProtField;
            }
            set {
                this.areaProtField = value;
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
        
        public string SuperType {
            get {
                return this.superTypeField;
            }
            set {
                this.superTypeField = value;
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
        
        public System.DateTime InsDttm {
            get {
                return this.insDttmField;
            }
            set {
                this.insDttmField = value;
            }
        }
        
        public System.DateTime TripTestDttm {
            get {
                return this.tripTestDttmField;
            }
            set {
                this.tripTestDttmField = value;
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
        
        public System.DateTime StaticTestDttm {
            get {
                return this.staticTestDttmField;
            }
            set {
                this.staticTestDttmField = value;
            }
        }
        
        public System.DateTime IntPipeTestDttm {
            get {
                return this.intPipeTestDttmField;
            }
            set {
                this.intPipeTestDttmField = value;
            }
        }
        
        public System.DateTime AntiTestDttm {
            get {
                return this.antiTestDttmField;
            }
            set {
                this.antiTestDttmField = value;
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
        
        public string SprinkTypeDesc {
            get {
                return this.sprinkTypeDescField;
            }
            set {
                this.sprinkTypeDescField = value;
            }
        }
        
        public string SuperTypeDesc {
            get {
                return this.superTypeDescField;
            }
            set {
                this.superTypeDescField = value;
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
        
        public string Preventor {
            get {
                return this.preventorField;
            }
            set {
                this.preventorField = value;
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
        
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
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
