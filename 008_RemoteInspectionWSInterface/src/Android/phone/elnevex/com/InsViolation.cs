#pragma warning disable 1591

namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public partial class InsViolation {
        
        private short abateDaysField;
        
        private System.DateTime abateDttmField;
        
        private string actRequiredField;
        
        private decimal addPenaltyAmtField;
        
        private System.DateTime appDttmField;
        
        private long appPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long createdPFIDField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private string floorField;
        
        private System.DateTime insDttmField;
        
        private long insDueIDField;
        
        private long insNoField;
        
        private long insPFIDField;
        
        private long insPFID1Field;
        
        private int insSysTypeField;
        
        private string insTypeField;
        
        private long violCodeIDField;
        
        private short isAbatedField;
        
        private short isAppReqField;
        
        private short isApprovedField;
        
        private short isDailyField;
        
        private short isInspectedField;
        
        private int jurisIDField;
        
        private System.DateTime modifiedDttmField;
        
        private long modifiedPFIDField;
        
        private decimal penaltyAmtField;
        
        private string reasonField;
        
        private decimal recAmtField;
        
        private long refIDField;
        
        private long regIDField;
        
        private short seqNoField;
        
        private short violSeqNoField;
        
        private string textField;
        
        private long violationIDField;
        
        private long actionIDField;
        
        private string violCodeField;
        
        private string violDescrField;
        
        private string violLocationField;
        
        private long violSectIDField;
        
        private string categoryField;
        
        private string actionPrintField;
        
        private short isRecurringField;
        
        private short isPrintViolDescrField;
        
        private string violLocationDescrField;
        
        private long floorIDField;
        
        private System.Nullable<short> isImminentHazardField;
        
        private System.Nullable<short> isPremVacatedField;
        
        private System.Nullable<short> isPremClosedField;
        
        private System.Nullable<short> isPremRemovedField;
        
        private string iHRemovedField;
        
        private System.DateTime iHDeadLineDateField;
        
        private string iHDeadLineTimeField;
        
        private System.Nullable<short> isTimeExtField;
        
        private System.DateTime timeExtDttmField;
        
        private string severityField;
        
        private long checkListIDField;
        
        private short isManualField;
        
        private char cModeField;
        
        /// <remarks/>
        public short AbateDays {
            get {
                return this.abateDaysField;
            }
            set {
                this.abateDaysField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime AbateDttm {
            get {
                return this.abateDttmField;
            }
            set {
                this.abateDttmField = value;
            }
        }
        
        /// <remarks/>
        public string ActRequired {
            get {
                return this.actRequiredField;
            }
            set {
                this.actRequiredField = value;
            }
        }
        
        /// <remarks/>
        public decimal AddPenaltyAmt {
            get {
                return this.addPenaltyAmtField;
            }
            set {
                this.addPenaltyAmtField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime AppDttm {
            get {
                return this.appDttmField;
            }
            set {
                this.appDttmField = value;
            }
        }
        
        /// <remarks/>
        public long AppPFID {
            get {
                return this.appPFIDField;
            }
            set {
                this.appPFIDField = value;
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
        public long CreatedPFID {
            get {
                return this.createdPFIDField;
            }
            set {
                this.createdPFIDField = value;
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
        public string Floor {
            get {
                return this.floorField;
            }
            set {
                this.floorField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime InsDttm {
            get {
                return this.insDttmField;
            }
            set {
                this.insDttmField = value;
            }
        }
        
        /// <remarks/>
        public long InsDueID {
            get {
                return this.insDueIDField;
            }
            set {
                this.insDueIDField = value;
            }
        }
        
        /// <remarks/>
        public long InsNo {
            get {
                return this.insNoField;
            }
            set {
                this.insNoField = value;
            }
        }
        
        /// <remarks/>
        public long InsPFID {
            get {
                return this.insPFIDField;
            }
            set {
                this.insPFIDField = value;
            }
        }
        
        /// <remarks/>
        public long InsPFID1 {
            get {
                return this.insPFID1Field;
            }
            set {
                this.insPFID1Field = value;
            }
        }
        
        /// <remarks/>
        public int InsSysType {
            get {
                return this.insSysTypeField;
            }
            set {
                this.insSysTypeField = value;
            }
        }
        
        /// <remarks/>
        public string InsType {
            get {
                return this.insTypeField;
            }
            set {
                this.insTypeField = value;
            }
        }
        
        /// <remarks/>
        public long ViolCodeID {
            get {
                return this.violCodeIDField;
            }
            set {
                this.violCodeIDField = value;
            }
        }
        
        /// <remarks/>
        public short IsAbated {
            get {
                return this.isAbatedField;
            }
            set {
                this.isAbatedField = value;
            }
        }
        
        /// <remarks/>
        public short IsAppReq {
            get {
                return this.isAppReqField;
            }
            set {
                this.isAppReqField = value;
            }
        }
        
        /// <remarks/>
        public short IsApproved {
            get {
                return this.isApprovedField;
            }
            set {
                this.isApprovedField = value;
            }
        }
        
        /// <remarks/>
        public short IsDaily {
            get {
                return this.isDailyField;
            }
            set {
                this.isDailyField = value;
            }
        }
        
        /// <remarks/>
        public short IsInspected {
            get {
                return this.isInspectedField;
            }
            set {
                this.isInspectedField = value;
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
        public System.DateTime ModifiedDttm {
            get {
                return this.modifiedDttmField;
            }
            set {
                this.modifiedDttmField = value;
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
        public decimal PenaltyAmt {
            get {
                return this.penaltyAmtField;
            }
            set {
                this.penaltyAmtField = value;
            }
        }
        
        /// <remarks/>
        public string Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        /// <remarks/>
        public decimal RecAmt {
            get {
                return this.recAmtField;
            }
            set {
                this.recAmtField = value;
            }
        }
        
        /// <remarks/>
        public long RefID {
            get {
                return this.refIDField;
            }
            set {
                this.refIDField = value;
            }
        }
        
        /// <remarks/>
        public long RegID {
            get {
                return this.regIDField;
            }
            set {
                this.regIDField = value;
            }
        }
        
        /// <remarks/>
        public short SeqNo {
            get {
                return this.seqNoField;
            }
            set {
                this.seqNoField = value;
            }
        }
        
        /// <remarks/>
        public short ViolSeqNo {
            get {
                return this.violSeqNoField;
            }
            set {
                this.violSeqNoField = value;
            }
        }
        
        /// <remarks/>
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        /// <remarks/>
        public long ViolationID {
            get {
                return this.violationIDField;
            }
            set {
                this.violationIDField = value;
            }
        }
        
        /// <remarks/>
        public long ActionID {
            get {
                return this.actionIDField;
            }
            set {
                this.actionIDField = value;
            }
        }
        
        /// <remarks/>
        public string ViolCode {
            get {
                return this.violCodeField;
            }
            set {
                this.violCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ViolDescr {
            get {
                return this.violDescrField;
            }
            set {
                this.violDescrField = value;
            }
        }
        
        /// <remarks/>
        public string ViolLocation {
            get {
                return this.violLocationField;
            }
            set {
                this.violLocationField = value;
            }
        }
        
        /// <remarks/>
        public long ViolSectID {
            get {
                return this.violSectIDField;
            }
            set {
                this.violSectIDField = value;
            }
        }
        
        /// <remarks/>
        public string Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <remarks/>
        public string ActionPrint {
            get {
                return this.actionPrintField;
            }
            set {
                this.actionPrintField = value;
            }
        }
        
        /// <remarks/>
        public short IsRecurring {
            get {
                return this.isRecurringField;
            }
            set {
                this.isRecurringField = value;
            }
        }
        
        /// <remarks/>
        public short IsPrintViolDescr {
            get {
                return this.isPrintViolDescrField;
            }
            set {
                this.isPrintViolDescrField = value;
            }
        }
        
        /// <remarks/>
        public string ViolLocationDescr {
            get {
                return this.violLocationDescrField;
            }
            set {
                this.violLocationDescrField = value;
            }
        }
        
        /// <remarks/>
        public long FloorID {
            get {
                return this.floorIDField;
            }
            set {
                this.floorIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<short> IsImminentHazard {
            get {
                return this.isImminentHazardField;
            }
            set {
                this.isImminentHazardField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<short> IsPremVacated {
            get {
                return this.isPremVacatedField;
            }
            set {
                this.isPremVacatedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<short> IsPremClosed {
            get {
                return this.isPremClosedField;
            }
            set {
                this.isPremClosedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<short> IsPremRemoved {
            get {
                return this.isPremRemovedField;
            }
            set {
                this.isPremRemovedField = value;
            }
        }
        
        /// <remarks/>
        public string IHRemoved {
            get {
                return this.iHRemovedField;
            }
            set {
                this.iHRemovedField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime IHDeadLineDate {
            get {
                return this.iHDeadLineDateField;
            }
            set {
                this.iHDeadLineDateField = value;
            }
        }
        
        /// <remarks/>
        public string IHDeadLineTime {
            get {
                return this.iHDeadLineTimeField;
            }
            set {
                this.iHDeadLineTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<short> IsTimeExt {
            get {
                return this.isTimeExtField;
            }
            set {
                this.isTimeExtField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TimeExtDttm {
            get {
                return this.timeExtDttmField;
            }
            set {
                this.timeExtDttmField = value;
            }
        }
        
        /// <remarks/>
        public string Severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
            }
        }
        
        /// <remarks/>
        public long CheckListID {
            get {
                return this.checkListIDField;
            }
            set {
                this.checkListIDField = value;
            }
        }
        
        /// <remarks/>
        public short IsManual {
            get {
                return this.isManualField;
            }
            set {
                this.isManualField = value;
            }
        }
        
        /// <remarks/>
        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
    }
}

#pragma warning restore 1591
