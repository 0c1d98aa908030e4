namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class InsPermitInspection {
        
        private InsPermitInsReason[] objListInsPermitInsReasonField;
        
        private long permitInspectionIDField;
        
        private long permitIDField;
        
        private int jurisIDField;
        
        private short seqNoField;
        
        private short isNewField;
        
        private short isFinalField;
        
        private System.DateTime reqForDttmField;
        
        private System.DateTime reqOnDttmField;
        
        private string reqNameField;
        
        private System.DateTime scheduledDttmField;
        
        private long assignedPFIDField;
        
        private long performedPFIDField;
        
        private System.DateTime startDttmField;
        
        private System.DateTime endDttmField;
        
        private short isPassField;
        
        private string notesField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private long createdPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string startNewField;
        
        private string inspectionNameField;
        
        private string viewSeqNoField;
        
        private string reasonField;
        
        private string insZoneField;
        
        private System.DateTime reInsDttmField;
        
        private string represNameField;
        
        private short isCalendarField;
        
        private System.DateTime schduleDttmToField;
        
        public InsPermitInsReason[] objListInsPermitInsReason {
            get {
                return this.objListInsPermitInsReasonField;
            }
            set {
                this.objListInsPermitInsReasonField = value;
            }
        }
        
        public long PermitInspectionID {
            get {
                return this.permitInspectionIDField;
            }
            set {
                this.permitInspectionIDField = value;
            }
        }
        
        public long PermitID {
            get {
                return this.permitIDField;
            }
            set {
                this.permitIDField = value;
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
        
        public short IsNew {
            get {
                return this.isNewField;
            }
            set {
                this.isNewField = value;
            }
        }
        
        public short IsFinal {
            get {
                return this.isFinalField;
            }
            set {
                this.isFinalField = value;
            }
        }
        
        public System.DateTime ReqForDttm {
            get {
                return this.reqForDttmField;
            }
            set {
                this.reqForDttmField = value;
            }
        }
        
        public System.DateTime ReqOnDttm {
            get {
                return this.reqOnDttmField;
            }
            set {
                this.reqOnDttmField = value;
            }
        }
        
        public string ReqName {
            get {
                return this.reqNameField;
            }
            set {
                this.reqNameField = value;
            }
        }
        
        public System.DateTime ScheduledDttm {
            get {
                return this.scheduledDttmField;
            }
            set {
                this.scheduledDttmField = value;
            }
        }
        
        public long AssignedPFID {
            get {
                return this.assignedPFIDField;
            }
            set {
                this.assignedPFIDField = value;
            }
        }
        
        public long PerformedPFID {
            get {
                return this.performedPFIDField;
            }
            set {
                this.performedPFIDField = value;
            }
        }
        
        public System.DateTime StartDttm {
            get {
                return this.startDttmField;
            }
            set {
                this.startDttmField = value;
            }
        }
        
        public System.DateTime EndDttm {
            get {
                return this.endDttmField;
            }
            set {
                this.endDttmField = value;
            }
        }
        
        public short IsPass {
            get {
                return this.isPassField;
            }
            set {
                this.isPassField = value;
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
        
        public long CreatedPFID {
            get {
                return this.createdPFIDField;
            }
            set {
                this.createdPFIDField = value;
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
        
        public string StartNew {
            get {
                return this.startNewField;
            }
            set {
                this.startNewField = value;
            }
        }
        
        public string InspectionName {
            get {
                return this.inspectionNameField;
            }
            set {
                this.inspectionNameField = value;
            }
        }
        
        public string ViewSeqNo {
            get {
                return this.viewSeqNoField;
            }
            set {
                this.viewSeqNoField = value;
            }
        }
        
        public string Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        public string InsZone {
            get {
                return this.insZoneField;
            }
            set {
                this.insZoneField = value;
            }
        }
        
        public System.DateTime ReInsDttm {
            get {
                return this.reInsDttmField;
            }
            set {
                this.reInsDttmField = value;
            }
        }
        
        public string RepresName {
            get {
                return this.represNameField;
            }
            set {
                this.represNameField = value;
            }
        }
        
        public short IsCalendar {
            get {
                return this.isCalendarField;
            }
            set {
                this.isCalendarField = value;
            }
        }
        
        public System.DateTime SchduleDttmTo {
            get {
                return this.schduleDttmToField;
            }
            set {
                this.schduleDttmToField = value;
            }
        }
    }
}
