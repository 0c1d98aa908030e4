#pragma warning disable 1591

namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    using System;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GcAddrFlag {
        
        private int iPageNoField;
        
        private int iPageSizeField;
        
        private string remarksField;
        
        private char cModeField;
        
        private string remarksHtmlField;
        
        private int _ScreenIDField;
        
        private RecordStatus objRecordStatusField;
        
        private long incidentIdField;
        
        private string dispConditionField;
        
        private string descriptionField;
        
        private string txtField;
        
        private string textNameField;
        
        private short sortOrderField;
        
        private long addrFlagIDField;
        
        private int jurisIDField;
        
        private string geoXField;
        
        private string geoYField;
        
        private long textIDField;
        
        private System.DateTime delDttmField;
        
        private System.DateTime begDttmField;
        
        private string gcTypeField;
        
        private long streetIDField;
        
        private long intStreetIDField;
        
        private short intSeqNoField;
        
        private string premiseField;
        
        private string aptNoField;
        
        private string begAptNoField;
        
        private string endAptNoField;
        
        private string frmPremiseLField;
        
        private string toPremiseLField;
        
        private string frmPremiseRField;
        
        private string toPremiseRField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private string displayCondField;
        
        private int productIDField;
        
        private short isSharedField;
        
        private short isCriticalField;
        
        private string identifierField;
        
        private int screenIDField;
        
        private long latitudeField;
        
        private long longitudeField;
        
        private int isSelectedField;
        
        private short isActiveField;
        
        private string belriniaQueeCallFlagField;
        
        private short isDeleteField;
        
        private long belriniaQueeIdField;

        private long refIdField;

        /// <remarks/>
        public int iPageNo {
            get {
                return this.iPageNoField;
            }
            set {
                this.iPageNoField = value;
            }
        }
        
        /// <remarks/>
        public int iPageSize {
            get {
                return this.iPageSizeField;
            }
            set {
                this.iPageSizeField = value;
            }
        }
        
        /// <remarks/>
        public string Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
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
        
        /// <remarks/>
        public string RemarksHtml {
            get {
                return this.remarksHtmlField;
            }
            set {
                this.remarksHtmlField = value;
            }
        }
        
        /// <remarks/>
        public int _ScreenID {
            get {
                return this._ScreenIDField;
            }
            set {
                this._ScreenIDField = value;
            }
        }
        
        /// <remarks/>
        public RecordStatus objRecordStatus {
            get {
                return this.objRecordStatusField;
            }
            set {
                this.objRecordStatusField = value;
            }
        }
        
        /// <remarks/>
        public long IncidentId {
            get {
                return this.incidentIdField;
            }
            set {
                this.incidentIdField = value;
            }
        }
        
        /// <remarks/>
        public string DispCondition {
            get {
                return this.dispConditionField;
            }
            set {
                this.dispConditionField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string Txt {
            get {
                return this.txtField;
            }
            set {
                this.txtField = value;
            }
        }
        
        /// <remarks/>
        public string TextName {
            get {
                return this.textNameField;
            }
            set {
                this.textNameField = value;
            }
        }
        
        /// <remarks/>
        public short SortOrder {
            get {
                return this.sortOrderField;
            }
            set {
                this.sortOrderField = value;
            }
        }
        
        /// <remarks/>
        public long AddrFlagID {
            get {
                return this.addrFlagIDField;
            }
            set {
                this.addrFlagIDField = value;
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
        public string GeoX {
            get {
                return this.geoXField;
            }
            set {
                this.geoXField = value;
            }
        }
        
        /// <remarks/>
        public string GeoY {
            get {
                return this.geoYField;
            }
            set {
                this.geoYField = value;
            }
        }
        
        /// <remarks/>
        public long TextID {
            get {
                return this.textIDField;
            }
            set {
                this.textIDField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DelDttm {
            get {
                return this.delDttmField;
            }
            set {
                this.delDttmField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime BegDttm {
            get {
                return this.begDttmField;
            }
            set {
                this.begDttmField = value;
            }
        }
        
        /// <remarks/>
        public string GcType {
            get {
                return this.gcTypeField;
            }
            set {
                this.gcTypeField = value;
            }
        }
        
        /// <remarks/>
        public long StreetID {
            get {
                return this.streetIDField;
            }
            set {
                this.streetIDField = value;
            }
        }
        
        /// <remarks/>
        public long IntStreetID {
            get {
                return this.intStreetIDField;
            }
            set {
                this.intStreetIDField = value;
            }
        }
        
        /// <remarks/>
        public short IntSeqNo {
            get {
                return this.intSeqNoField;
            }
            set {
                this.intSeqNoField = value;
            }
        }
        
        /// <remarks/>
        public string Premise {
            get {
                return this.premiseField;
            }
            set {
                this.premiseField = value;
            }
        }
        
        /// <remarks/>
        public string AptNo {
            get {
                return this.aptNoField;
            }
            set {
                this.aptNoField = value;
            }
        }
        
        /// <remarks/>
        public string BegAptNo {
            get {
                return this.begAptNoField;
            }
            set {
                this.begAptNoField = value;
            }
        }
        
        /// <remarks/>
        public string EndAptNo {
            get {
                return this.endAptNoField;
            }
            set {
                this.endAptNoField = value;
            }
        }
        
        /// <remarks/>
        public string FrmPremiseL {
            get {
                return this.frmPremiseLField;
            }
            set {
                this.frmPremiseLField = value;
            }
        }
        
        /// <remarks/>
        public string ToPremiseL {
            get {
                return this.toPremiseLField;
            }
            set {
                this.toPremiseLField = value;
            }
        }
        
        /// <remarks/>
        public string FrmPremiseR {
            get {
                return this.frmPremiseRField;
            }
            set {
                this.frmPremiseRField = value;
            }
        }
        
        /// <remarks/>
        public string ToPremiseR {
            get {
                return this.toPremiseRField;
            }
            set {
                this.toPremiseRField = value;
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
        
        /// <remarks/>
        public string DisplayCond {
            get {
                return this.displayCondField;
            }
            set {
                this.displayCondField = value;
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
        public short IsShared {
            get {
                return this.isSharedField;
            }
            set {
                this.isSharedField = value;
            }
        }
        
        /// <remarks/>
        public short IsCritical {
            get {
                return this.isCriticalField;
            }
            set {
                this.isCriticalField = value;
            }
        }
        
        /// <remarks/>
        public string Identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
            }
        }
        
        /// <remarks/>
        public int ScreenID {
            get {
                return this.screenIDField;
            }
            set {
                this.screenIDField = value;
            }
        }
        
        /// <remarks/>
        public long Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        /// <remarks/>
        public long Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        /// <remarks/>
        public int IsSelected {
            get {
                return this.isSelectedField;
            }
            set {
                this.isSelectedField = value;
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
        public string BelriniaQueeCallFlag {
            get {
                return this.belriniaQueeCallFlagField;
            }
            set {
                this.belriniaQueeCallFlagField = value;
            }
        }
        
        /// <remarks/>
        public short IsDelete {
            get {
                return this.isDeleteField;
            }
            set {
                this.isDeleteField = value;
            }
        }
        
        /// <remarks/>
        public long BelriniaQueeId {
            get {
                return this.belriniaQueeIdField;
            }
            set {
                this.belriniaQueeIdField = value;
            }
        }
        
        /// <remarks/>
        public long RefId {
            get {
                return this.refIdField;
            }
            set {
                this.refIdField = value;
            }
        }
    }
}

#pragma warning restore 1591
