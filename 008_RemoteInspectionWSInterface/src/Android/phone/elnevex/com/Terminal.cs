namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class Terminal {
        
        private bool blnTerminalDummyField;
        
        private bool blnInitializedField;
        
        private bool blnIsFireField;
        
        private bool isPoliceOnlyField;
        
        private System.Data.DataSet objTermIntField;
        
        private long queueIDField;
        
        private short isDeleteField;
        
        private string zetronDeviceField;
        
        private long terminalIDField;
        
        private int jurisIDField;
        
        private string terminalNameField;
        
        private string descriptionField;
        
        private string locationField;
        
        private string deviceNameField;
        
        private string iPAddrField;
        
        private int listenPortField;
        
        private short isActiveField;
        
        private System.DateTime inActiveDttmField;
        
        private short isCadField;
        
        private short isPrimaryField;
        
        private string e911PositionField;
        
        private string nCICOriField;
        
        private string nCICPSNField;
        
        private string nCICWksNameField;
        
        private short isRcvUnSolField;
        
        private short isRcvUndelField;
        
        private short isPolDispatchField;
        
        private short isPolRcvCallField;
        
        private short isFireDispatchField;
        
        private short isFireRcvCallField;
        
        private short isEMSDispatchField;
        
        private short isEMSRcvCallField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private string defaultPrinterField;
        
        private short isPolACDField;
        
        private short isFireACDField;
        
        private short isEMSACDField;
        
        private string barCodePrinterField;
        
        private string identixLocField;
        
        private string receiptPrtField;
        
        private string validPrtField;
        
        private int productIDField;
        
        private short isFingerprintField;
        
        private string pOSMaxCharField;
        
        private short isOtherRcvCallField;
        
        private string defBookmarkField;
        
        private string checkPrinterPrtField;
        
        private string terminalTypeField;
        
        private string deviceTypeField;
        
        private string deviceIDField;

        private string sWDANotifyAddrField;

        public bool blnTerminalDummy {
            get {
                return this.blnTerminalDummyField;
            }
            set {
                this.blnTerminalDummyField = value;
            }
        }
        
        public bool blnInitialized {
            get {
                return this.blnInitializedField;
            }
            set {
                this.blnInitializedField = value;
            }
        }
        
        public bool blnIsFire {
            get {
                return this.blnIsFireField;
            }
            set {
                this.blnIsFireField = value;
            }
        }
        
        public bool isPoliceOnly {
            get {
                return this.isPoliceOnlyField;
            }
            set {
                this.isPoliceOnlyField = value;
            }
        }
        
        public System.Data.DataSet objTermInt {
            get {
                return this.objTermIntField;
            }
            set {
                this.objTermIntField = value;
            }
        }
        
        public long QueueID {
            get {
                return this.queueIDField;
            }
            set {
                this.queueIDField = value;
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
        
        public string ZetronDevice {
            get {
                return this.zetronDeviceField;
            }
            set {
                this.zetronDeviceField = value;
            }
        }
        
        public long TerminalID {
            get {
                return this.terminalIDField;
            }
            set {
                this.terminalIDField = value;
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
        
        public string TerminalName {
            get {
                return this.terminalNameField;
            }
            set {
                this.terminalNameField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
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
        
        public string DeviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
            }
        }
        
        public string IPAddr {
            get {
                return this.iPAddrField;
            }
            set {
                this.iPAddrField = value;
            }
        }
        
        public int ListenPort {
            get {
                return this.listenPortField;
            }
            set {
                this.listenPortField = value;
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
        
        public short IsCad {
            get {
                return this.isCadField;
            }
            set {
                this.isCadField = value;
            }
        }
        
        public short IsPrimary {
            get {
                return this.isPrimaryField;
            }
            set {
                this.isPrimaryField = value;
            }
        }
        
        public string e911Position {
            get {
                return this.e911PositionField;
            }
            set {
                this.e911PositionField = value;
            }
        }
        
        public string NCICOri {
            get {
                return this.nCICOriField;
            }
            set {
                this.nCICOriField = value;
            }
        }
        
        public string NCICPSN {
            get {
                return this.nCICPSNField;
            }
            set {
                this.nCICPSNField = value;
            }
        }
        
        public string NCICWksName {
            get {
                return this.nCICWksNameField;
            }
            set {
                this.nCICWksNameField = value;
            }
        }
        
        public short IsRcvUnSol {
            get {
                return this.isRcvUnSolField;
            }
            set {
                this.isRcvUnSolField = value;
            }
        }
        
        public short IsRcvUndel {
            get {
                return this.isRcvUndelField;
            }
            set {
                this.isRcvUndelField = value;
            }
        }
        
        public short IsPolDispatch {
            get {
                return this.isPolDispatchField;
            }
            set {
                this.isPolDispatchField = value;
            }
        }
        
        public short IsPolRcvCall {
            get {
                return this.isPolRcvCallField;
            }
            set {
                this.isPolRcvCallField = value;
            }
        }
        
        public short IsFireDispatch {
            get {
                return this.isFireDispatchField;
            }
            set {
                this.isFireDispatchField = value;
            }
        }
        
        public short IsFireRcvCall {
            get {
                return this.isFireRcvCallField;
            }
            set {
                this.isFireRcvCallField = value;
            }
        }
        
        public short IsEMSDispatch {
            get {
                return this.isEMSDispatchField;
            }
            set {
                this.isEMSDispatchField = value;
            }
        }
        
        public short IsEMSRcvCall {
            get {
                return this.isEMSRcvCallField;
            }
            set {
                this.isEMSRcvCallField = value;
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
        
        public string DefaultPrinter {
            get {
                return this.defaultPrinterField;
            }
            set {
                this.defaultPrinterField = value;
            }
        }
        
        public short IsPolACD {
            get {
                return this.isPolACDField;
            }
            set {
                this.isPolACDField = value;
            }
        }
        
        public short IsFireACD {
            get {
                return this.isFireACDField;
            }
            set {
                this.isFireACDField = value;
            }
        }
        
        public short IsEMSACD {
            get {
                return this.isEMSACDField;
            }
            set {
                this.isEMSACDField = value;
            }
        }
        
        public string BarCodePrinter {
            get {
                return this.barCodePrinterField;
            }
            set {
                this.barCodePrinterField = value;
            }
        }
        
        public string IdentixLoc {
            get {
                return this.identixLocField;
            }
            set {
                this.identixLocField = value;
            }
        }
        
        public string ReceiptPrt {
            get {
                return this.receiptPrtField;
            }
            set {
                this.receiptPrtField = value;
            }
        }
        
        public string ValidPrt {
            get {
                return this.validPrtField;
            }
            set {
                this.validPrtField = value;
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
        
        public short IsFingerprint {
            get {
                return this.isFingerprintField;
            }
            set {
                this.isFingerprintField = value;
            }
        }
        
        public string POSMaxChar {
            get {
                return this.pOSMaxCharField;
            }
            set {
                this.pOSMaxCharField = value;
            }
        }
        
        public short IsOtherRcvCall {
            get {
                return this.isOtherRcvCallField;
            }
            set {
                this.isOtherRcvCallField = value;
            }
        }
        
        public string DefBookmark {
            get {
                return this.defBookmarkField;
            }
            set {
                this.defBookmarkField = value;
            }
        }
        
        public string CheckPrinterPrt {
            get {
                return this.checkPrinterPrtField;
            }
            set {
                this.checkPrinterPrtField = value;
            }
        }
        
        public string TerminalType {
            get {
                return this.terminalTypeField;
            }
            set {
                this.terminalTypeField = value;
            }
        }
        
        public string DeviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
        
        public string DeviceID {
            get {
                return this.deviceIDField;
            }
            set {
                this.deviceIDField = value;
            }
        }

        public string SWDANotifyAddr
        {
            get
            {
                return this.sWDANotifyAddrField;
            }
            set
            {
                this.sWDANotifyAddrField = value;
            }
        }
    }
}
