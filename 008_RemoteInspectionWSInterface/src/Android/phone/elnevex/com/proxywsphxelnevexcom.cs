namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public partial class CRItemCodeDtl {
        
        private char cModeField;
        
        private int _CSDCMACDaysField;
        
        private long itemCodeDtlIDField;
        
        private int jurisIDField;
        
        private long itemCodeIDField;
        
        private int itemFromField;
        
        private int itemToField;
        
        private decimal itemAmtField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string itemCodeField;
        
        private string itemDescrField;
        
        private string oldItemDescrField;
        
        private int cSDCMACDaysField;
        
        private decimal oldItemAmtField;
        
        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        public int _CSDCMACDays {
            get {
                return this._CSDCMACDaysField;
            }
            set {
                this._CSDCMACDaysField = value;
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
        
        public int JurisID {
            get {
                return this.jurisIDField;
            }
            set {
                this.jurisIDField = value;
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
        
        public int ItemFrom {
            get {
                return this.itemFromField;
            }
            set {
                this.itemFromField = value;
            }
        }
        
        public int ItemTo {
            get {
                return this.itemToField;
            }
            set {
                this.itemToField = value;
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
        
        public string OldItemDescr {
            get {
                return this.oldItemDescrField;
            }
            set {
                this.oldItemDescrField = value;
            }
        }
        
        public int CSDCMACDays {
            get {
                return this.cSDCMACDaysField;
            }
            set {
                this.cSDCMACDaysField = value;
            }
        }
        
        public decimal OldItemAmt {
            get {
                return this.oldItemAmtField;
            }
            set {
                this.oldItemAmtField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public partial class CRItemInspection {
        
        private char cModeField;
        
        private CRItemInspection[] objCRItemInspectionField;
        
        private long itemInsIDField;
        
        private int jurisIDField;
        
        private long itemCodeIDField;
        
        private string permitInsTypeField;
        
        private short insDueDaysField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private short reInspectDaysField;
        
        public char CMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        public CRItemInspection[] objCRItemInspection {
            get {
                return this.objCRItemInspectionField;
            }
            set {
                this.objCRItemInspectionField = value;
            }
        }
        
        public long ItemInsID {
            get {
                return this.itemInsIDField;
            }
            set {
                this.itemInsIDField = value;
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
        
        public long ItemCodeID {
            get {
                return this.itemCodeIDField;
            }
            set {
                this.itemCodeIDField = value;
            }
        }
        
        public string PermitInsType {
            get {
                return this.permitInsTypeField;
            }
            set {
                this.permitInsTypeField = value;
            }
        }
        
        public short InsDueDays {
            get {
                return this.insDueDaysField;
            }
            set {
                this.insDueDaysField = value;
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
        
        public short ReInspectDays {
            get {
                return this.reInspectDaysField;
            }
            set {
                this.reInspectDaysField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public partial class CRItemCode {
        
        private CRItemInspection[] objCRItemInspectionField;
        
        private System.Nullable<long> qAFormTypeID2Field;
        
        private long qAFormIDField;
        
        private long qAFormTypeIDField;
        
        private long itemCodeIDField;
        
        private short isPermitField;
        
        private string invoiceClassIDField;
        
        private long invoiceTypeIDField;
        
        private int jurisIDField;
        
        private string itemCodeField;
        
        private string itemDescrField;
        
        private string oldItemDescrField;
        
        private decimal itemAmtField;
        
        private string itemNotesField;
        
        private short isInsReqField;
        
        private short isPlatReqField;
        
        private string accountNbrField;
        
        private short daysField;
        
        private long templateIDField;
        
        private short isActiveField;
        
        private System.DateTime inActiveDttmField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private CRItemCodeDtl[] cRItemCodeDtlField;
        
        private short isRegReqField;
        
        private short isApprovalReqField;
        
        private short isPrintReportField;
        
        private short isPublicField;
        
        private short isSystemField;
        
        private short registrationFeeUpdateFlagField;
        
        private decimal oldItemAmtField;
        
        public CRItemInspection[] objCRItemInspection {
            get {
                return this.objCRItemInspectionField;
            }
            set {
                this.objCRItemInspectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> QAFormTypeID2 {
            get {
                return this.qAFormTypeID2Field;
            }
            set {
                this.qAFormTypeID2Field = value;
            }
        }
        
        public long QAFormID {
            get {
                return this.qAFormIDField;
            }
            set {
                this.qAFormIDField = value;
            }
        }
        
        public long QAFormTypeID {
            get {
                return this.qAFormTypeIDField;
            }
            set {
                this.qAFormTypeIDField = value;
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
        
        public short IsPermit {
            get {
                return this.isPermitField;
            }
            set {
                this.isPermitField = value;
            }
        }
        
        public string InvoiceClassID {
            get {
                return this.invoiceClassIDField;
            }
            set {
                this.invoiceClassIDField = value;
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
        
        public int JurisID {
            get {
                return this.jurisIDField;
            }
            set {
                this.jurisIDField = value;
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
        
        public string OldItemDescr {
            get {
                return this.oldItemDescrField;
            }
            set {
                this.oldItemDescrField = value;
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
        
        public string ItemNotes {
            get {
                return this.itemNotesField;
            }
            set {
                this.itemNotesField = value;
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
        
        public short IsPlatReq {
            get {
                return this.isPlatReqField;
            }
            set {
                this.isPlatReqField = value;
            }
        }
        
        public string AccountNbr {
            get {
                return this.accountNbrField;
            }
            set {
                this.accountNbrField = value;
            }
        }
        
        public short Days {
            get {
                return this.daysField;
            }
            set {
                this.daysField = value;
            }
        }
        
        public long TemplateID {
            get {
                return this.templateIDField;
            }
            set {
                this.templateIDField = value;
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
        
        public CRItemCodeDtl[] CRItemCodeDtl {
            get {
                return this.cRItemCodeDtlField;
            }
            set {
                this.cRItemCodeDtlField = value;
            }
        }
        
        public short IsRegReq {
            get {
                return this.isRegReqField;
            }
            set {
                this.isRegReqField = value;
            }
        }
        
        public short IsApprovalReq {
            get {
                return this.isApprovalReqField;
            }
            set {
                this.isApprovalReqField = value;
            }
        }
        
        public short IsPrintReport {
            get {
                return this.isPrintReportField;
            }
            set {
                this.isPrintReportField = value;
            }
        }
        
        public short IsPublic {
            get {
                return this.isPublicField;
            }
            set {
                this.isPublicField = value;
            }
        }
        
        public short IsSystem {
            get {
                return this.isSystemField;
            }
            set {
                this.isSystemField = value;
            }
        }
        
        public short RegistrationFeeUpdateFlag {
            get {
                return this.registrationFeeUpdateFlagField;
            }
            set {
                this.registrationFeeUpdateFlagField = value;
            }
        }
        
        public decimal OldItemAmt {
            get {
                return this.oldItemAmtField;
            }
            set {
                this.oldItemAmtField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public partial class InsPermitDtl {
        
        private string permitStatusField;
        
        private long permitDtlIDField;
        
        private long permitIDField;
        
        private int jurisIDField;
        
        private long permitNoField;
        
        private decimal permitAmtField;
        
        private decimal recAmtField;
        
        private short isGroupUptField;
        
        private short isInspectedField;
        
        private long insPFIDField;
        
        private System.DateTime insDttmField;
        
        private short isAppReqField;
        
        private short isApprovedField;
        
        private long appPFIDField;
        
        private System.DateTime appDttmField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private byte[] appRptDataField;
        
        private System.DateTime effectDttmField;
        
        private System.DateTime expireDttmField;
        
        private short isPrintNotesField;
        
        private System.DateTime insCompletedDttmField;
        
        public string PermitStatus {
            get {
                return this.permitStatusField;
            }
            set {
                this.permitStatusField = value;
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
        
        public long PermitNo {
            get {
                return this.permitNoField;
            }
            set {
                this.permitNoField = value;
            }
        }
        
        public decimal PermitAmt {
            get {
                return this.permitAmtField;
            }
            set {
                this.permitAmtField = value;
            }
        }
        
        public decimal RecAmt {
            get {
                return this.recAmtField;
            }
            set {
                this.recAmtField = value;
            }
        }
        
        public short IsGroupUpt {
            get {
                return this.isGroupUptField;
            }
            set {
                this.isGroupUptField = value;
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
        
        public long InsPFID {
            get {
                return this.insPFIDField;
            }
            set {
                this.insPFIDField = value;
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
        
        public short IsAppReq {
            get {
                return this.isAppReqField;
            }
            set {
                this.isAppReqField = value;
            }
        }
        
        public short IsApproved {
            get {
                return this.isApprovedField;
            }
            set {
                this.isApprovedField = value;
            }
        }
        
        public long AppPFID {
            get {
                return this.appPFIDField;
            }
            set {
                this.appPFIDField = value;
            }
        }
        
        public System.DateTime AppDttm {
            get {
                return this.appDttmField;
            }
            set {
                this.appDttmField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] AppRptData {
            get {
                return this.appRptDataField;
            }
            set {
                this.appRptDataField = value;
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
        
        public System.DateTime ExpireDttm {
            get {
                return this.expireDttmField;
            }
            set {
                this.expireDttmField = value;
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
        
        public System.DateTime InsCompletedDttm {
            get {
                return this.insCompletedDttmField;
            }
            set {
                this.insCompletedDttmField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public partial class BelriniaPrintQue {
        
        private int iPageNoField;
        
        private int iGridPageSizeField;
        
        private BelriniaBatchMode batchModeField;
        
        private long belriniaPrintQueIDField;
        
        private int jurisIDField;
        
        private short exportTypeField;
        
        private short refTypeField;
        
        private long refIDField;
        
        private int screenIDField;
        
        private long templateIDField;
        
        private short isPrintField;
        
        private short isEmailField;
        
        private string modifiedEmailDataField;
        
        private string sentToField;
        
        private string notesField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private byte[] imageDataField;
        
        private string formNameField;
        
        private string saveCopyField;
        
        public int iPageNo {
            get {
                return this.iPageNoField;
            }
            set {
                this.iPageNoField = value;
            }
        }
        
        public int iGridPageSize {
            get {
                return this.iGridPageSizeField;
            }
            set {
                this.iGridPageSizeField = value;
            }
        }
        
        public BelriniaBatchMode BatchMode {
            get {
                return this.batchModeField;
            }
            set {
                this.batchModeField = value;
            }
        }
        
        public long BelriniaPrintQueID {
            get {
                return this.belriniaPrintQueIDField;
            }
            set {
                this.belriniaPrintQueIDField = value;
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
        
        public short ExportType {
            get {
                return this.exportTypeField;
            }
            set {
                this.exportTypeField = value;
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
        
        public long RefID {
            get {
                return this.refIDField;
            }
            set {
                this.refIDField = value;
            }
        }
        
        public int ScreenID {
            get {
                return this.screenIDField;
            }
            set {
                this.screenIDField = value;
            }
        }
        
        public long TemplateID {
            get {
                return this.templateIDField;
            }
            set {
                this.templateIDField = value;
            }
        }
        
        public short IsPrint {
            get {
                return this.isPrintField;
            }
            set {
                this.isPrintField = value;
            }
        }
        
        public short IsEmail {
            get {
                return this.isEmailField;
            }
            set {
                this.isEmailField = value;
            }
        }
        
        public string ModifiedEmailData {
            get {
                return this.modifiedEmailDataField;
            }
            set {
                this.modifiedEmailDataField = value;
            }
        }
        
        public string SentTo {
            get {
                return this.sentToField;
            }
            set {
                this.sentToField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ImageData {
            get {
                return this.imageDataField;
            }
            set {
                this.imageDataField = value;
            }
        }
        
        public string FormName {
            get {
                return this.formNameField;
            }
            set {
                this.formNameField = value;
            }
        }
        
        public string SaveCopy {
            get {
                return this.saveCopyField;
            }
            set {
                this.saveCopyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public partial class CRInvoiceSendTo {
        
        private long sendToIDField;
        
        private int jurisIDField;
        
        private long invoiceIDField;
        
        private long nameIDField;
        
        private string fullNameField;
        
        private string addressField;
        
        private string cityField;
        
        private string stateField;
        
        private string zipField;
        
        private string invoiceMemoField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        public long SendToID {
            get {
                return this.sendToIDField;
            }
            set {
                this.sendToIDField = value;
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
        
        public long InvoiceID {
            get {
                return this.invoiceIDField;
            }
            set {
                this.invoiceIDField = value;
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
        
        public string FullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        public string Zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
            }
        }
        
        public string InvoiceMemo {
            get {
                return this.invoiceMemoField;
            }
            set {
                this.invoiceMemoField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public partial class CRInvoice {
        
        private char cModeField;
        
        private CRInvoiceSendTo cRInvoiceSendtToField;
        
        private CRInvoiceDtl[] objCRInvoiceDtllistField;
        
        private BelriniaPrintQue objBelriniaPrintQueField;
        
        private long linkAccountIDField;
        
        private long invoiceDtlIDField;
        
        private long regIDField;
        
        private long nameIDField;
        
        private System.DateTime penaltyStopDttmField;
        
        private string penaltyTypeField;
        
        private string penaltySeqField;
        
        private decimal basePenaltyAmtField;
        
        private decimal compensatoryAmtField;
        
        private decimal dedicatedAmtField;
        
        private long invoiceIDField;
        
        private short jurisIDField;
        
        private string invoiceClassField;
        
        private long invoiceNoField;
        
        private long invoiceTypeIDField;
        
        private long billingContactIdField;
        
        private string invoiceNoPrefixField;
        
        private string invoiceTypeField;
        
        private long accountIDField;
        
        private short refTypeField;
        
        private long refIDField;
        
        private string accountNameField;
        
        private long templateIDField;
        
        private string notesField;
        
        private System.DateTime invoiceDttmField;
        
        private System.DateTime originalDueDttmField;
        
        private System.DateTime dueDttmField;
        
        private System.DateTime noticeDttmField;
        
        private decimal totalAmtField;
        
        private decimal paidAmtField;
        
        private short isDedicatedField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private short toBePrintedField;
        
        private short toBeEmailedField;
        
        private short isVoidField;
        
        public char CMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        public CRInvoiceSendTo CRInvoiceSendtTo {
            get {
                return this.cRInvoiceSendtToField;
            }
            set {
                this.cRInvoiceSendtToField = value;
            }
        }
        
        public CRInvoiceDtl[] objCRInvoiceDtllist {
            get {
                return this.objCRInvoiceDtllistField;
            }
            set {
                this.objCRInvoiceDtllistField = value;
            }
        }
        
        public BelriniaPrintQue objBelriniaPrintQue {
            get {
                return this.objBelriniaPrintQueField;
            }
            set {
                this.objBelriniaPrintQueField = value;
            }
        }
        
        public long LinkAccountID {
            get {
                return this.linkAccountIDField;
            }
            set {
                this.linkAccountIDField = value;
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
        
        public System.DateTime PenaltyStopDttm {
            get {
                return this.penaltyStopDttmField;
            }
            set {
                this.penaltyStopDttmField = value;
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
        
        public long InvoiceID {
            get {
                return this.invoiceIDField;
            }
            set {
                this.invoiceIDField = value;
            }
        }
        
        public short JurisID {
            get {
                return this.jurisIDField;
            }
            set {
                this.jurisIDField = value;
            }
        }
        
        public string InvoiceClass {
            get {
                return this.invoiceClassField;
            }
            set {
                this.invoiceClassField = value;
            }
        }
        
        public long InvoiceNo {
            get {
                return this.invoiceNoField;
            }
            set {
                this.invoiceNoField = value;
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
        
        public long BillingContactId {
            get {
                return this.billingContactIdField;
            }
            set {
                this.billingContactIdField = value;
            }
        }
        
        public string InvoiceNoPrefix {
            get {
                return this.invoiceNoPrefixField;
            }
            set {
                this.invoiceNoPrefixField = value;
            }
        }
        
        public string InvoiceType {
            get {
                return this.invoiceTypeField;
            }
            set {
                this.invoiceTypeField = value;
            }
        }
        
        public long AccountID {
            get {
                return this.accountIDField;
            }
            set {
                this.accountIDField = value;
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
        
        public long RefID {
            get {
                return this.refIDField;
            }
            set {
                this.refIDField = value;
            }
        }
        
        public string AccountName {
            get {
                return this.accountNameField;
            }
            set {
                this.accountNameField = value;
            }
        }
        
        public long TemplateID {
            get {
                return this.templateIDField;
            }
            set {
                this.templateIDField = value;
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
        
        public System.DateTime InvoiceDttm {
            get {
                return this.invoiceDttmField;
            }
            set {
                this.invoiceDttmField = value;
            }
        }
        
        public System.DateTime OriginalDueDttm {
            get {
                return this.originalDueDttmField;
            }
            set {
                this.originalDueDttmField = value;
            }
        }
        
        public System.DateTime DueDttm {
            get {
                return this.dueDttmField;
            }
            set {
                this.dueDttmField = value;
            }
        }
        
        public System.DateTime NoticeDttm {
            get {
                return this.noticeDttmField;
            }
            set {
                this.noticeDttmField = value;
            }
        }
        
        public decimal TotalAmt {
            get {
                return this.totalAmtField;
            }
            set {
                this.totalAmtField = value;
            }
        }
        
        public decimal PaidAmt {
            get {
                return this.paidAmtField;
            }
            set {
                this.paidAmtField = value;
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
        
        public short ToBePrinted {
            get {
                return this.toBePrintedField;
            }
            set {
                this.toBePrintedField = value;
            }
        }
        
        public short ToBeEmailed {
            get {
                return this.toBeEmailedField;
            }
            set {
                this.toBeEmailedField = value;
            }
        }
        
        public short IsVoid {
            get {
                return this.isVoidField;
            }
            set {
                this.isVoidField = value;
            }
        }
    }
}
