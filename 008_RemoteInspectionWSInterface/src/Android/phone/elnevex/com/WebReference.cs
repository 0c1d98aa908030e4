namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class InsPenalty {
        
        private string penaltyNotesField;
        
        private System.DateTime reInspectionDateField;
        
        private System.DateTime abateByDateField;
        
        private decimal itemQtyField;
        
        private long regIDField;
        
        private long nameIDField;
        
        private long invoiceIDField;
        
        private long itemCodeIDField;
        
        private long itemCodeIDinitField;
        
        private long itemCodeIDaddField;
        
        private string itemDescrField;
        
        private long invoiceDtlIDField;
        
        private int jurisIDField;
        
        private short isDedicatedField;
        
        private short refTypeField;
        
        private string penaltyTypeField;
        
        private string penaltySeqField;
        
        private string notesField;
        
        private System.DateTime penaltyStopDttmField;
        
        private decimal basePenaltyAmtField;
        
        private decimal compensatoryAmtField;
        
        private decimal dedicatedAmtField;
        
        private long refIDField;
        
        private long invoiceTypeIDField;
        
        private System.DateTime insStartDttmField;
        
        public string PenaltyNotes {
            get {
                return this.penaltyNotesField;
            }
            set {
                this.penaltyNotesField = value;
            }
        }
        
        public System.DateTime ReInspectionDate {
            get {
                return this.reInspectionDateField;
            }
            set {
                this.reInspectionDateField = value;
            }
        }
        
        public System.DateTime AbateByDate {
            get {
                return this.abateByDateField;
            }
            set {
                this.abateByDateField = value;
            }
        }
        
        public decimal ItemQty {
            get {
                return this.itemQtyField;
            }
            set {
                this.itemQtyField = value;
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
        
        public long NameID {
            get {
                return this.nameIDField;
            }
            set {
                this.nameIDField = value;
            }
        }
        
        public long InvoiceID {
            get {
                return this.invoiceIDField;
            }
            set {
                this.invoiceIDField = value;
            }
        }
        
        public long ItemCodeID {
            get {
                return this.itemCodeIDField;
            }
            set {
                this.itemCodeIDField = value;
            }
        }
        
        public long ItemCodeIDinit {
            get {
                return this.itemCodeIDinitField;
            }
            set {
                this.itemCodeIDinitField = value;
            }
        }
        
        public long ItemCodeIDadd {
            get {
                return this.itemCodeIDaddField;
            }
            set {
                this.itemCodeIDaddField = value;
            }
        }
        
        public string ItemDescr {
            get {
                return this.itemDescrField;
            }
            set {
                this.itemDescrField = value;
            }
        }
        
        public long InvoiceDtlID {
            get {
                return this.invoiceDtlIDField;
            }
            set {
                this.invoiceDtlIDField = value;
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
        
        public short IsDedicated {
            get {
                return this.isDedicatedField;
            }
            set {
                this.isDedicatedField = value;
            }
        }
        
        public short RefType {
            get {
                return this.refTypeField;
            }
            set {
                this.refTypeField = value;
            }
        }
        
        public string PenaltyType {
            get {
                return this.penaltyTypeField;
            }
            set {
                this.penaltyTypeField = value;
            }
        }
        
        public string PenaltySeq {
            get {
                return this.penaltySeqField;
            }
            set {
                this.penaltySeqField = value;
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
        
        public System.DateTime PenaltyStopDttm {
            get {
                return this.penaltyStopDttmField;
            }
            set {
                this.penaltyStopDttmField = value;
            }
        }
        
        public decimal BasePenaltyAmt {
            get {
                return this.basePenaltyAmtField;
            }
            set {
                this.basePenaltyAmtField = value;
            }
        }
        
        public decimal CompensatoryAmt {
            get {
                return this.compensatoryAmtField;
            }
            set {
                this.compensatoryAmtField = value;
            }
        }
        
        public decimal DedicatedAmt {
            get {
                return this.dedicatedAmtField;
            }
            set {
                this.dedicatedAmtField = value;
            }
        }
        
        public long RefID {
            get {
                return this.refIDField;
            }
            set {
                this.refIDField = value;
            }
        }
        
        public long InvoiceTypeID {
            get {
                return this.invoiceTypeIDField;
            }
            set {
                this.invoiceTypeIDField = value;
            }
        }
        
        public System.DateTime InsStartDttm {
            get {
                return this.insStartDttmField;
            }
            set {
                this.insStartDttmField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class InsAction {
        
        private long actionIDField;
        
        private int jurisIDField;
        
        private string categoryField;
        
        private string actionDescrField;
        
        private string actionPrintField;
        
        private short sortSeqNoField;
        
        private short isActiveField;
        
        private System.DateTime inActiveDttmField;
        
        private long violCodeIDField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string stateField;
        
        public long ActionID {
            get {
                return this.actionIDField;
            }
            set {
                this.actionIDField = value;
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
        
        public string Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        public string ActionDescr {
            get {
                return this.actionDescrField;
            }
            set {
                this.actionDescrField = value;
            }
        }
        
        public string ActionPrint {
            get {
                return this.actionPrintField;
            }
            set {
                this.actionPrintField = value;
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
        
        public long ViolCodeID {
            get {
                return this.violCodeIDField;
            }
            set {
                this.violCodeIDField = value;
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
        
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class GcTrack {
        
        private string cModeField;
        
        private System.Nullable<long> gcAddrIDField;
        
        private long gcTrackIDField;
        
        private long rangeIDField;
        
        private int jurisIDField;
        
        private string trackNoField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private int productIDField;
        
        private string belriniaQueeCallFlagField;
        
        private short isDeleteField;
        
        private long belriniaQueeIdField;
        
        public string cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> GcAddrID {
            get {
                return this.gcAddrIDField;
            }
            set {
                this.gcAddrIDField = value;
            }
        }
        
        public long GcTrackID {
            get {
                return this.gcTrackIDField;
            }
            set {
                this.gcTrackIDField = value;
            }
        }
        
        public long RangeID {
            get {
                return this.rangeIDField;
            }
            set {
                this.rangeIDField = value;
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
        
        public string TrackNo {
            get {
                return this.trackNoField;
            }
            set {
                this.trackNoField = value;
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
        
        public int ProductID {
            get {
                return this.productIDField;
            }
            set {
                this.productIDField = value;
            }
        }
        
        public string BelriniaQueeCallFlag {
            get {
                return this.belriniaQueeCallFlagField;
            }
            set {
                this.belriniaQueeCallFlagField = value;
            }
        }
        
        public short IsDelete {
            get {
                return this.isDeleteField;
            }
            set {
                this.isDeleteField = value;
            }
        }
        
        public long BelriniaQueeId {
            get {
                return this.belriniaQueeIdField;
            }
            set {
                this.belriniaQueeIdField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class InsFee {
        
        private char cModeField;
        
        private InsFeeItem[] listInsFeeItemField;
        
        private InsFeeTrigger[] listInsFeeTriggerField;
        
        private string[] triggerCodesField;
        
        private long feeIDField;
        
        private int jurisIDField;
        
        private long regIDField;
        
        private long invoiceTypeIDField;
        
        private string insCycleField;
        
        private short baseMonthField;
        
        private int minInvoiceDaysField;
        
        private long sendToIDField;
        
        private long lastInvoiceIDField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private System.DateTime modifiedDttmField;
        
        private long modifiedPFIDField;
        
        private decimal amountField;
        
        private System.DateTime lastBaseMonthInvoiceDateField;
        
        private System.DateTime lastInvoiceDttmField;
        
        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        public InsFeeItem[] ListInsFeeItem {
            get {
                return this.listInsFeeItemField;
            }
            set {
                this.listInsFeeItemField = value;
            }
        }
        
        public InsFeeTrigger[] ListInsFeeTrigger {
            get {
                return this.listInsFeeTriggerField;
            }
            set {
                this.listInsFeeTriggerField = value;
            }
        }
        
        public string[] TriggerCodes {
            get {
                return this.triggerCodesField;
            }
            set {
                this.triggerCodesField = value;
            }
        }
        
        public long FeeID {
            get {
                return this.feeIDField;
            }
            set {
                this.feeIDField = value;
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
        
        public long RegID {
            get {
                return this.regIDField;
            }
            set {
                this.regIDField = value;
            }
        }
        
        public long InvoiceTypeID {
            get {
                return this.invoiceTypeIDField;
            }
            set {
                this.invoiceTypeIDField = value;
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
        
        public short BaseMonth {
            get {
                return this.baseMonthField;
            }
            set {
                this.baseMonthField = value;
            }
        }
        
        public int MinInvoiceDays {
            get {
                return this.minInvoiceDaysField;
            }
            set {
                this.minInvoiceDaysField = value;
            }
        }
        
        public long SendToID {
            get {
                return this.sendToIDField;
            }
            set {
                this.sendToIDField = value;
            }
        }
        
        public long LastInvoiceID {
            get {
                return this.lastInvoiceIDField;
            }
            set {
                this.lastInvoiceIDField = value;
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
        
        public System.DateTime ModifiedDttm {
            get {
                return this.modifiedDttmField;
            }
            set {
                this.modifiedDttmField = value;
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
        
        public decimal Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        public System.DateTime LastBaseMonthInvoiceDate {
            get {
                return this.lastBaseMonthInvoiceDateField;
            }
            set {
                this.lastBaseMonthInvoiceDateField = value;
            }
        }
        
        public System.DateTime LastInvoiceDttm {
            get {
                return this.lastInvoiceDttmField;
            }
            set {
                this.lastInvoiceDttmField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class InsFeeItem {
        
        private char cModeField;
        
        private long feeItemIDField;
        
        private int jurisIDField;
        
        private long feeIDField;
        
        private long itemCodeIDField;
        
        private string itemCodeField;
        
        private string itemDescrField;
        
        private decimal itemQtyField;
        
        private decimal itemRateField;
        
        private decimal itemAmtField;
        
        private string notesField;
        
        private short isPrintNotesField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private System.DateTime modifiedDttmField;
        
        private long modifiedPFIDField;
        
        private long itemCodeDtlIDField;
        
        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        public long FeeItemID {
            get {
                return this.feeItemIDField;
            }
            set {
                this.feeItemIDField = value;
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
        
        public long FeeID {
            get {
                return this.feeIDField;
            }
            set {
                this.feeIDField = value;
            }
        }
        
        public long ItemCodeID {
            get {
                return this.itemCodeIDField;
            }
            set {
                this.itemCodeIDField = value;
            }
        }
        
        public string ItemCode {
            get {
                return this.itemCodeField;
            }
            set {
                this.itemCodeField = value;
            }
        }
        
        public string ItemDescr {
            get {
                return this.itemDescrField;
            }
            set {
                this.itemDescrField = value;
            }
        }
        
        public decimal ItemQty {
            get {
                return this.itemQtyField;
            }
            set {
                this.itemQtyField = value;
            }
        }
        
        public decimal ItemRate {
            get {
                return this.itemRateField;
            }
            set {
                this.itemRateField = value;
            }
        }
        
        public decimal ItemAmt {
            get {
                return this.itemAmtField;
            }
            set {
                this.itemAmtField = value;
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
        
        public short IsPrintNotes {
            get {
                return this.isPrintNotesField;
            }
            set {
                this.isPrintNotesField = value;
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
        
        public System.DateTime ModifiedDttm {
            get {
                return this.modifiedDttmField;
            }
            set {
                this.modifiedDttmField = value;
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
        
        public long ItemCodeDtlID {
            get {
                return this.itemCodeDtlIDField;
            }
            set {
                this.itemCodeDtlIDField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class InsFeeTrigger {
        
        private long feeTriggerIDField;
        
        private long feeIDField;
        
        private int jurisIDField;
        
        private string triggerCodeField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        public long FeeTriggerID {
            get {
                return this.feeTriggerIDField;
            }
            set {
                this.feeTriggerIDField = value;
            }
        }
        
        public long FeeID {
            get {
                return this.feeIDField;
            }
            set {
                this.feeIDField = value;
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
        
        public string TriggerCode {
            get {
                return this.triggerCodeField;
            }
            set {
                this.triggerCodeField = value;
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
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class InsDue {
        
        private short notAssingedDueIsLatestField;
        
        private string reqComplaintField;
        
        private long insDueIDField;
        
        private long regIDField;
        
        private int jurisIDField;
        
        private string insTypeField;
        
        private long refIDField;
        
        private short isInspectedField;
        
        private System.DateTime insDueDttmField;
        
        private long insTimeIDField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private System.DateTime downloadedDttmField;
        
        private string custom1Field;
        
        private long assignedPFIDField;
        
        private long insHistoryIDField;
        
        private short isInsReqField;
        
        private string insSysTypeField;
        
        private string insCycleField;
        
        private long permitDtlIDField;
        
        private long lockedPFIDField;
        
        private string pFNameField;
        
        private long permitInspectionIDField;
        
        private short isLatestField;
        
        private short isManualField;
        
        private short isPrimeField;
        
        private short isInsCancelledField;
        
        public short NotAssingedDueIsLatest {
            get {
                return this.notAssingedDueIsLatestField;
            }
            set {
                this.notAssingedDueIsLatestField = value;
            }
        }
        
        public string ReqComplaint {
            get {
                return this.reqComplaintField;
            }
            set {
                this.reqComplaintField = value;
            }
        }
        
        public long InsDueID {
            get {
                return this.insDueIDField;
            }
            set {
                this.insDueIDField = value;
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
        
        public string InsType {
            get {
                return this.insTypeField;
            }
            set {
                this.insTypeField = value;
            }
        }
        
        public long RefID {
            get {
                return this.refIDField;
            }
            set {
                this.refIDField = value;
            }
        }
        
        public short IsInspected {
            get {
                return this.isInspectedField;
            }
            set {
                this.isInspectedField = value;
            }
        }
        
        public System.DateTime InsDueDttm {
            get {
                return this.insDueDttmField;
            }
            set {
                this.insDueDttmField = value;
            }
        }
        
        public long InsTimeID {
            get {
                return this.insTimeIDField;
            }
            set {
                this.insTimeIDField = value;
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
        
        public System.DateTime DownloadedDttm {
            get {
                return this.downloadedDttmField;
            }
            set {
                this.downloadedDttmField = value;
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
        
        public long AssignedPFID {
            get {
                return this.assignedPFIDField;
            }
            set {
                this.assignedPFIDField = value;
            }
        }
        
        public long InsHistoryID {
            get {
                return this.insHistoryIDField;
            }
            set {
                this.insHistoryIDField = value;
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
        
        public string InsSysType {
            get {
                return this.insSysTypeField;
            }
            set {
                this.insSysTypeField = value;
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
        
        public long PermitDtlID {
            get {
                return this.permitDtlIDField;
            }
            set {
                this.permitDtlIDField = value;
            }
        }
        
        public long LockedPFID {
            get {
                return this.lockedPFIDField;
            }
            set {
                this.lockedPFIDField = value;
            }
        }
        
        public string PFName {
            get {
                return this.pFNameField;
            }
            set {
                this.pFNameField = value;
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
        
        public short IsLatest {
            get {
                return this.isLatestField;
            }
            set {
                this.isLatestField = value;
            }
        }
        
        public short IsManual {
            get {
                return this.isManualField;
            }
            set {
                this.isManualField = value;
            }
        }
        
        public short IsPrime {
            get {
                return this.isPrimeField;
            }
            set {
                this.isPrimeField = value;
            }
        }
        
        public short IsInsCancelled {
            get {
                return this.isInsCancelledField;
            }
            set {
                this.isInsCancelledField = value;
            }
        }
    }
}
