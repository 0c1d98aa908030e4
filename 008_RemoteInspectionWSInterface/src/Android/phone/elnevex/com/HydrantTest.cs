namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class HydrantTest {
        
        private string commentsField;
        
        private string locationField;
        
        private string hydrantNbrField;
        
        private long hydrantTestIDField;
        
        private int jurisIDField;
        
        private long hydrantIDField;
        
        private string activityTypeField;
        
        private System.DateTime activityFromDttmField;
        
        private System.DateTime activityToDttmField;
        
        private long activityPFIDField;
        
        private System.DateTime nextDueDttmField;
        
        private string staticPresField;
        
        private string residPresField;
        
        private string pitotPresField;
        
        private string colorField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private string custom3Field;
        
        private string custom4Field;
        
        private string custom5Field;
        
        private string custom6Field;
        
        private string custom7Field;
        
        private string custom8Field;
        
        private string custom9Field;
        
        private string custom10Field;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private decimal measureFlowField;
        
        private decimal calculatedFlowField;
        
        private decimal availFlowField;
        
        private short isFPBField;
        
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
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
        
        public string HydrantNbr {
            get {
                return this.hydrantNbrField;
            }
            set {
                this.hydrantNbrField = value;
            }
        }
        
        public long HydrantTestID {
            get {
                return this.hydrantTestIDField;
            }
            set {
                this.hydrantTestIDField = value;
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
        
        public long HydrantID {
            get {
                return this.hydrantIDField;
            }
            set {
                this.hydrantIDField = value;
            }
        }
        
        public string ActivityType {
            get {
                return this.activityTypeField;
            }
            set {
                this.activityTypeField = value;
            }
        }
        
        public System.DateTime ActivityFromDttm {
            get {
                return this.activityFromDttmField;
            }
            set {
                this.activityFromDttmField = value;
            }
        }
        
        public System.DateTime ActivityToDttm {
            get {
                return this.activityToDttmField;
            }
            set {
                this.activityToDttmField = value;
            }
        }
        
        public long ActivityPFID {
            get {
                return this.activityPFIDField;
            }
            set {
                this.activityPFIDField = value;
            }
        }
        
        public System.DateTime NextDueDttm {
            get {
                return this.nextDueDttmField;
            }
            set {
                this.nextDueDttmField = value;
            }
        }
        
        public string StaticPres {
            get {
                return this.staticPresField;
            }
            set {
                this.staticPresField = value;
            }
        }
        
        public string ResidPres {
            get {
                return this.residPresField;
            }
            set {
                this.residPresField = value;
            }
        }
        
        public string PitotPres {
            get {
                return this.pitotPresField;
            }
            set {
                this.pitotPresField = value;
            }
        }
        
        public string Color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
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
        
        public string Custom3 {
            get {
                return this.custom3Field;
            }
            set {
                this.custom3Field = value;
            }
        }
        
        public string Custom4 {
            get {
                return this.custom4Field;
            }
            set {
                this.custom4Field = value;
            }
        }
        
        public string Custom5 {
            get {
                return this.custom5Field;
            }
            set {
                this.custom5Field = value;
            }
        }
        
        public string Custom6 {
            get {
                return this.custom6Field;
            }
            set {
                this.custom6Field = value;
            }
        }
        
        public string Custom7 {
            get {
                return this.custom7Field;
            }
            set {
                this.custom7Field = value;
            }
        }
        
        public string Custom8 {
            get {
                return this.custom8Field;
            }
            set {
                this.custom8Field = value;
            }
        }
        
        public string Custom9 {
            get {
                return this.custom9Field;
            }
            set {
                this.custom9Field = value;
            }
        }
        
        public string Custom10 {
            get {
                return this.custom10Field;
            }
            set {
                this.custom10Field = value;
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
        
        public decimal MeasureFlow {
            get {
                return this.measureFlowField;
            }
            set {
                this.measureFlowField = value;
            }
        }
        
        public decimal CalculatedFlow {
            get {
                return this.calculatedFlowField;
            }
            set {
                this.calculatedFlowField = value;
            }
        }
        
        public decimal AvailFlow {
            get {
                return this.availFlowField;
            }
            set {
                this.availFlowField = value;
            }
        }
        
        public short IsFPB {
            get {
                return this.isFPBField;
            }
            set {
                this.isFPBField = value;
            }
        }
    }
}
