namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class InsMoreList {
        
        private InsMore[] objInsMoreListField;
        
        /// <remarks/>
        public InsMore[] objInsMoreList {
            get {
                return this.objInsMoreListField;
            }
            set {
                this.objInsMoreListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class InsMore {
        
        private long insMoreIDField;
        
        private long refIDField;
        
        private int jurisIDField;
        
        private string transTypeField;
        
        private string formTypeField;
        
        private short seqNoField;

        private int codeIDField;

        private string codeValueField;

        private long refMoreIDField;

        private long createdPFIDField;

        private System.DateTime createdDttmField;

        private long modifiedPFIDField;

        private System.DateTime modifiedDttmField;

        private string custom1Field;

        private string custom2Field;
        
        /// <remarks/>
        public long InsMoreID {
            get {
                return this.insMoreIDField;
            }
            set {
                this.insMoreIDField = value;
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
        public int JurisID {
            get {
                return this.jurisIDField;
            }
            set {
                this.jurisIDField = value;
            }
        }
        
        /// <remarks/>
        public string TransType {
            get {
                return this.transTypeField;
            }
            set {
                this.transTypeField = value;
            }
        }
        
        /// <remarks/>
        public string FormType {
            get {
                return this.formTypeField;
            }
            set {
                this.formTypeField = value;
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
        public int CodeID {
            get {
                return this.codeIDField;
            }
            set {
                this.codeIDField = value;
            }
        }

        /// <remarks/>
        public string CodeValue {
            get {
                return this.codeValueField;
            }
            set {
                this.codeValueField = value;
            }
        }

        /// <remarks/>
        public long RefMoreID {
            get {
                return this.refMoreIDField;
            }
            set {
                this.refMoreIDField = value;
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
        public System.DateTime CreatedDttm {
            get {
                return this.createdDttmField;
            }
            set {
                this.createdDttmField = value;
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
        public System.DateTime ModifiedDttm {
            get {
                return this.modifiedDttmField;
            }
            set {
                this.modifiedDttmField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class GcTrackList {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class PhoneNumber {
        private char cModeField;
        
        private System.DateTime inActiveDttmField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private int productIDField;
        
        private long phoneIDField;
        
        private int jurisIDField;
        
        private string assocTypeField;
        
        private long assocIDField;
        
        private short assocSeqField;
        
        private string phoneTypeField;
        
        private string phoneNbrField;
        
        private string extensionField;
        
        private string carrierField;
        
        private short isRcvTxtField;
        
        private short orderNoField;
        
        private string notesField;
        
        private short isActiveField;

        /// <remarks/>
        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime InActiveDttm {
            get {
                return this.inActiveDttmField;
            }
            set {
                this.inActiveDttmField = value;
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
        public System.DateTime CreatedDttm {
            get {
                return this.createdDttmField;
            }
            set {
                this.createdDttmField = value;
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
        public System.DateTime ModifiedDttm {
            get {
                return this.modifiedDttmField;
            }
            set {
                this.modifiedDttmField = value;
            }
        }
        
        /// <remarks/>
        public int ProductID {
            get {
                return this.productIDField;
            }
            set {
                this.productIDField = value;
            }
        }
        
        /// <remarks/>
        public long PhoneID {
            get {
                return this.phoneIDField;
            }
            set {
                this.phoneIDField = value;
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
        public string AssocType {
            get {
                return this.assocTypeField;
            }
            set {
                this.assocTypeField = value;
            }
        }
        
        /// <remarks/>
        public long AssocID {
            get {
                return this.assocIDField;
            }
            set {
                this.assocIDField = value;
            }
        }
        
        /// <remarks/>
        public short AssocSeq {
            get {
                return this.assocSeqField;
            }
            set {
                this.assocSeqField = value;
            }
        }
        
        /// <remarks/>
        public string PhoneType {
            get {
                return this.phoneTypeField;
            }
            set {
                this.phoneTypeField = value;
            }
        }
        
        /// <remarks/>
        public string PhoneNbr {
            get {
                return this.phoneNbrField;
            }
            set {
                this.phoneNbrField = value;
            }
        }
        
        /// <remarks/>
        public string Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        /// <remarks/>
        public string Carrier {
            get {
                return this.carrierField;
            }
            set {
                this.carrierField = value;
            }
        }
        
        /// <remarks/>
        public short IsRcvTxt {
            get {
                return this.isRcvTxtField;
            }
            set {
                this.isRcvTxtField = value;
            }
        }
        
        /// <remarks/>
        public short OrderNo {
            get {
                return this.orderNoField;
            }
            set {
                this.orderNoField = value;
            }
        }
        
        /// <remarks/>
        public string Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        /// <remarks/>
        public short IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class InsViolCode {
        
        private long violCodeIDField;
        
        private long parentIDField;
        
        private short seqNoField;
        
        private short levelField;
        
        private int jurisIDField;
        
        private string violCodeField;
        
        private string descrField;
        
        private short retroField;
        
        private short maintananceField;
        
        private short isActiveField;
        
        private System.DateTime inActiveDttmField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private decimal penaltyAmtField;
        
        private decimal addPenaltyAmtField;
        
        private short isDailyField;
        
        private short abateDaysField;
        
        private short isHydrantField;
        
        private string stateField;
        
        private string sectionCodeField;
        
        private string sectionDescrField;
        
        private string actRequiredField;
        
        private string noticeTxtField;
        
        private string priorityField;
        
        private string articleField;
        
        private string divisionField;
        
        private short pageNoField;
        
        private string custom2Field;
        
        private string custom3Field;
        
        private string codeDescriptionField;
        
        private string codeValueField;
        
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
        public long ParentID {
            get {
                return this.parentIDField;
            }
            set {
                this.parentIDField = value;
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
        public short Level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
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
        public string ViolCode {
            get {
                return this.violCodeField;
            }
            set {
                this.violCodeField = value;
            }
        }
        
        /// <remarks/>
        public string Descr {
            get {
                return this.descrField;
            }
            set {
                this.descrField = value;
            }
        }
        
        /// <remarks/>
        public short Retro {
            get {
                return this.retroField;
            }
            set {
                this.retroField = value;
            }
        }
        
        /// <remarks/>
        public short Maintanance {
            get {
                return this.maintananceField;
            }
            set {
                this.maintananceField = value;
            }
        }
        
        /// <remarks/>
        public short IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime InActiveDttm {
            get {
                return this.inActiveDttmField;
            }
            set {
                this.inActiveDttmField = value;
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
        public System.DateTime CreatedDttm {
            get {
                return this.createdDttmField;
            }
            set {
                this.createdDttmField = value;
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
        public System.DateTime ModifiedDttm {
            get {
                return this.modifiedDttmField;
            }
            set {
                this.modifiedDttmField = value;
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
        public decimal PenaltyAmt {
            get {
                return this.penaltyAmtField;
            }
            set {
                this.penaltyAmtField = value;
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
        public short IsDaily {
            get {
                return this.isDailyField;
            }
            set {
                this.isDailyField = value;
            }
        }
        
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
        public short IsHydrant {
            get {
                return this.isHydrantField;
            }
            set {
                this.isHydrantField = value;
            }
        }
        
        /// <remarks/>
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        public string SectionCode {
            get {
                return this.sectionCodeField;
            }
            set {
                this.sectionCodeField = value;
            }
        }
        
        /// <remarks/>
        public string SectionDescr {
            get {
                return this.sectionDescrField;
            }
            set {
                this.sectionDescrField = value;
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
        public string NoticeTxt {
            get {
                return this.noticeTxtField;
            }
            set {
                this.noticeTxtField = value;
            }
        }
        
        /// <remarks/>
        public string Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        /// <remarks/>
        public string Article {
            get {
                return this.articleField;
            }
            set {
                this.articleField = value;
            }
        }
        
        /// <remarks/>
        public string Division {
            get {
                return this.divisionField;
            }
            set {
                this.divisionField = value;
            }
        }
        
        /// <remarks/>
        public short PageNo {
            get {
                return this.pageNoField;
            }
            set {
                this.pageNoField = value;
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
        public string Custom3 {
            get {
                return this.custom3Field;
            }
            set {
                this.custom3Field = value;
            }
        }
        
        /// <remarks/>
        public string CodeDescription {
            get {
                return this.codeDescriptionField;
            }
            set {
                this.codeDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string CodeValue {
            get {
                return this.codeValueField;
            }
            set {
                this.codeValueField = value;
            }
        }
    }
}
