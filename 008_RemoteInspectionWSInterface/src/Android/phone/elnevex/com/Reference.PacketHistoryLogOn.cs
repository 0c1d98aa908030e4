namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class InspectionPacket {
        
        private InsDue[] listInsdueField;
        
        private InsMaster[] listInsMasterField;
        
        private InsMore[] listInsMoreField;
        
        private InsViolation[] listInsViolationField;
        
        private InsViolation[] listInsViolSeqField;
        
        private InsHistory[] listInsHistField;
        
        private CRInvoice[] listCRInvoiceField;
        
        private CRInvoiceDtl[] listCRInvoiceDtlField;
        
        private InsOther[] listInsOtherField;
        
        private InsSprinkler[] listInsSprinklerField;
        
        private InsAlarm[] listInsAlarmField;
        
        private InsFloor[] listInsFloorField;
        
        private InsElevator[] listInsElevatorField;
        
        private InsElevRoom[] listInsElevRoomField;
        
        private InsAtrium[] listInsAtriumField;
        
        private InsEscape[] listInsEscapeField;
        
        private InsLockbox[] listInsLockboxField;
        
        private InsOccupancy[] listInsOccupancyField;
        
        private InsFirepump[] listInsFirepumpField;
        
        private InsGenerator[] listInsGeneratorField;
        
        private InsHood[] listInsHoodField;
        
        private InsUtility[] listInsUtilityField;
        
        private InsFee[] listInsFeeField;
        
        private InsStandpipe[] listInsStandpipeField;
        
        private TxtAttach[] listTxtAttachField;
        
        private GcContacts[] listGcContactsField;
        
        private InsPermit[] listInsPermitField;
        
        private InsPermitDtl[] listInsPermitDtlField;
        
        private CRItemCode[] listCRItemCodeField;
        
        private CRItemCodeDtl[] listCRItemCodeDtlField;
        
        private CRItemInspection[] listCRItemInspectionField;
        
        private PhoneNumber[] listPhoneNumberField;
        
        private GcHazMatFlag[] listHazMatFlagRemarksField;
        
        private GcHazMatFlag[] listHazMatFlagChemicalField;
        
        private GcAddrFlag[] listGcAddrFlagField;
        
        private ZENDATROImageStore[] listZENDATROImageStoreField;
        
        private InsFeeTrigger[] listInsFeeTriggerField;
        
        private string belriniaSessionIDField;
        
        private InsPermitInspection[] listInsPermitInspectionField;
        
        private BelriniaQAAnsMaster[] listBelriniaQAAnsMasterField;
        
        private BelriniaQAAns[] listBelriniaQAAnsListField;
        
        private GcContRelation[] listGcContRelationField;
        
        private InsPermitInsReason[] listInsPermitInsReasonField;
        
        private Hydrant[] listHydrantField;
        
        private HydrantTest[] listHydrantTestField;
        
        private string dBNameListField;
        
        private string[] objViolDueMapforDeviceField;
        
        private string[] objSelectedInsDueforDeviceField;
        
        public InsDue[] ListInsdue {
            get {
                return this.listInsdueField;
            }
            set {
                this.listInsdueField = value;
            }
        }

        public InsMaster[] ListInsMaster {
            get {
                return this.listInsMasterField;
            }
            set {
                this.listInsMasterField = value;
            }
        }

        public InsMore[] ListInsMore {
            get {
                return this.listInsMoreField;
            }
            set {
                this.listInsMoreField = value;
            }
        }

        public InsViolation[] ListInsViolation {
            get {
                return this.listInsViolationField;
            }
            set {
                this.listInsViolationField = value;
            }
        }

        public InsViolation[] ListInsViolSeq {
            get {
                return this.listInsViolSeqField;
            }
            set {
                this.listInsViolSeqField = value;
            }
        }

        public InsHistory[] ListInsHist {
            get {
                return this.listInsHistField;
            }
            set {
                this.listInsHistField = value;
            }
        }

        public CRInvoice[] ListCRInvoice {
            get {
                return this.listCRInvoiceField;
            }
            set {
                this.listCRInvoiceField = value;
            }
        }

        public CRInvoiceDtl[] ListCRInvoiceDtl {
            get {
                return this.listCRInvoiceDtlField;
            }
            set {
                this.listCRInvoiceDtlField = value;
            }
        }

        public InsOther[] ListInsOther {
            get {
                return this.listInsOtherField;
            }
            set {
                this.listInsOtherField = value;
            }
        }

        public InsSprinkler[] ListInsSprinkler {
            get {
                return this.listInsSprinklerField;
            }
            set {
                this.listInsSprinklerField = value;
            }
        }

        public InsAlarm[] ListInsAlarm {
            get {
                return this.listInsAlarmField;
            }
            set {
                this.listInsAlarmField = value;
            }
        }

        public InsFloor[] ListInsFloor {
            get {
                return this.listInsFloorField;
            }
            set {
                this.listInsFloorField = value;
            }
        }

        public InsElevator[] ListInsElevator {
            get {
                return this.listInsElevatorField;
            }
            set {
                this.listInsElevatorField = value;
            }
        }

        public InsElevRoom[] ListInsElevRoom {
            get {
                return this.listInsElevRoomField;
            }
            set {
                this.listInsElevRoomField = value;
            }
        }

        public InsAtrium[] ListInsAtrium {
            get {
                return this.listInsAtriumField;
            }
            set {
                this.listInsAtriumField = value;
            }
        }

        public InsEscape[] ListInsEscape {
            get {
                return this.listInsEscapeField;
            }
            set {
                this.listInsEscapeField = value;
            }
        }

        public InsLockbox[] ListInsLockbox {
            get {
                return this.listInsLockboxField;
            }
            set {
                this.listInsLockboxField = value;
            }
        }

        public InsOccupancy[] ListInsOccupancy {
            get {
                return this.listInsOccupancyField;
            }
            set {
                this.listInsOccupancyField = value;
            }
        }

        public InsFirepump[] ListInsFirepump {
            get {
                return this.listInsFirepumpField;
            }
            set {
                this.listInsFirepumpField = value;
            }
        }

        public InsGenerator[] ListInsGenerator {
            get {
                return this.listInsGeneratorField;
            }
            set {
                this.listInsGeneratorField = value;
            }
        }

        public InsHood[] ListInsHood {
            get {
                return this.listInsHoodField;
            }
            set {
                this.listInsHoodField = value;
            }
        }

        public InsUtility[] ListInsUtility {
            get {
                return this.listInsUtilityField;
            }
            set {
                this.listInsUtilityField = value;
            }
        }

        public InsFee[] ListInsFee {
            get {
                return this.listInsFeeField;
            }
            set {
                this.listInsFeeField = value;
            }
        }

        public InsStandpipe[] ListInsStandpipe {
            get {
                return this.listInsStandpipeField;
            }
            set {
                this.listInsStandpipeField = value;
            }
        }

        public TxtAttach[] ListTxtAttach {
            get {
                return this.listTxtAttachField;
            }
            set {
                this.listTxtAttachField = value;
            }
        }

        public GcContacts[] ListGcContacts {
            get {
                return this.listGcContactsField;
            }
            set {
                this.listGcContactsField = value;
            }
        }

        public InsPermit[] ListInsPermit {
            get {
                return this.listInsPermitField;
            }
            set {
                this.listInsPermitField = value;
            }
        }

        public InsPermitDtl[] ListInsPermitDtl {
            get {
                return this.listInsPermitDtlField;
            }
            set {
                this.listInsPermitDtlField = value;
            }
        }

        public CRItemCode[] ListCRItemCode {
            get {
                return this.listCRItemCodeField;
            }
            set {
                this.listCRItemCodeField = value;
            }
        }

        public CRItemCodeDtl[] ListCRItemCodeDtl {
            get {
                return this.listCRItemCodeDtlField;
            }
            set {
                this.listCRItemCodeDtlField = value;
            }
        }

        public CRItemInspection[] ListCRItemInspection {
            get {
                return this.listCRItemInspectionField;
            }
            set {
                this.listCRItemInspectionField = value;
            }
        }

        public PhoneNumber[] ListPhoneNumber {
            get {
                return this.listPhoneNumberField;
            }
            set {
                this.listPhoneNumberField = value;
            }
        }

        public GcHazMatFlag[] ListHazMatFlagRemarks {
            get {
                return this.listHazMatFlagRemarksField;
            }
            set {
                this.listHazMatFlagRemarksField = value;
            }
        }

        public GcHazMatFlag[] ListHazMatFlagChemical {
            get {
                return this.listHazMatFlagChemicalField;
            }
            set {
                this.listHazMatFlagChemicalField = value;
            }
        }

        public GcAddrFlag[] ListGcAddrFlag {
            get {
                return this.listGcAddrFlagField;
            }
            set {
                this.listGcAddrFlagField = value;
            }
        }

        public ZENDATROImageStore[] ListZENDATROImageStore {
            get {
                return this.listZENDATROImageStoreField;
            }
            set {
                this.listZENDATROImageStoreField = value;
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

        public string BelriniaSessionID {
            get {
                return this.belriniaSessionIDField;
            }
            set {
                this.belriniaSessionIDField = value;
            }
        }

        public InsPermitInspection[] ListInsPermitInspection {
            get {
                return this.listInsPermitInspectionField;
            }
            set {
                this.listInsPermitInspectionField = value;
            }
        }

        public BelriniaQAAnsMaster[] ListBelriniaQAAnsMaster {
            get {
                return this.listBelriniaQAAnsMasterField;
            }
            set {
                this.listBelriniaQAAnsMasterField = value;
            }
        }

        public BelriniaQAAns[] ListBelriniaQAAnsList {
            get {
                return this.listBelriniaQAAnsListField;
            }
            set {
                this.listBelriniaQAAnsListField = value;
            }
        }

        public GcContRelation[] ListGcContRelation {
            get {
                return this.listGcContRelationField;
            }
            set {
                this.listGcContRelationField = value;
            }
        }

        public InsPermitInsReason[] ListInsPermitInsReason {
            get {
                return this.listInsPermitInsReasonField;
            }
            set {
                this.listInsPermitInsReasonField = value;
            }
        }

        public Hydrant[] ListHydrant {
            get {
                return this.listHydrantField;
            }
            set {
                this.listHydrantField = value;
            }
        }

        public HydrantTest[] ListHydrantTest {
            get {
                return this.listHydrantTestField;
            }
            set {
                this.listHydrantTestField = value;
            }
        }

        public string DBNameList {
            get {
                return this.dBNameListField;
            }
            set {
                this.dBNameListField = value;
            }
        }

        public string[] objViolDueMapforDevice {
            get {
                return this.objViolDueMapforDeviceField;
            }
            set {
                this.objViolDueMapforDeviceField = value;
            }
        }

        public string[] objSelectedInsDueforDevice {
            get {
                return this.objSelectedInsDueforDeviceField;
            }
            set {
                this.objSelectedInsDueforDeviceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class InsInspector {
        
        private string cModeField;
        
        private string nameField;
        
        private bool isBatchUpdateField;
        
        private long inspectorIDField;
        
        private long insHistoryIDField;
        
        private int jurisIDField;
        
        private long pFIDField;
        
        private short seqNoField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;

        public string CMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }

        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        public bool IsBatchUpdate {
            get {
                return this.isBatchUpdateField;
            }
            set {
                this.isBatchUpdateField = value;
            }
        }

        public long InspectorID {
            get {
                return this.inspectorIDField;
            }
            set {
                this.inspectorIDField = value;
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

        public int JurisID {
            get {
                return this.jurisIDField;
            }
            set {
                this.jurisIDField = value;
            }
        }

        public long PFID {
            get {
                return this.pFIDField;
            }
            set {
                this.pFIDField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class InsHistory {
        
        private long _RemoteInsHistoryIDField;
        
        private long _RefIDField;
        
        private InsInspector[] listInsInspectorField;
        
        private decimal startLatitudeField;
        
        private decimal startLongitudeField;
        
        private decimal endLatitudeField;
        
        private decimal endLongitudeField;
        
        private string typeField;
        
        private string statusField;
        
        private string inspectorField;
        
        private long insHistoryIDField;
        
        private int jurisIDField;
        
        private long regIDField;
        
        private long insPFIDField;
        
        private long insPFID1Field;
        
        private long fireStationIDField;
        
        private System.DateTime insBeginDttmField;
        
        private System.DateTime insEndDttmField;
        
        private System.DateTime reInsDttmField;
        
        private short totalMinField;
        
        private short isNoEntryField;
        
        private short isManualField;
        
        private string insTypeField;
        
        private string insCycleField;
        
        private string buildStatusField;
        
        private short isFPBField;
        
        private short isAllowSelfField;
        
        private short isPrintCodeField;
        
        private long noticeToIDField;
        
        private short isGenInvoiceField;
        
        private short isNoViolationField;
        
        private short isBatchPrintField;
        
        private string remarksField;
        
        private short isPrintRemarksField;
        
        private byte[] represSignatureField;
        
        private string represNameField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private string custom1Field;
        
        private short isLatestField;
        
        private string insStatusField;
        
        private int insSysTypeField;
        
        private string locationField;
        
        private long nameIDField;
        
        private string cityField;
        
        private string stateField;
        
        private string zipField;
        
        private long insNoField;
        
        private string pFNameField;
        
        private long refIDField;
        
        private short isCnvHistoryField;
        
        private string txtFPBField;
        
        private short isInsCancelledField;

        public long _RemoteInsHistoryID {
            get {
                return this._RemoteInsHistoryIDField;
            }
            set {
                this._RemoteInsHistoryIDField = value;
            }
        }

        public long _RefID {
            get {
                return this._RefIDField;
            }
            set {
                this._RefIDField = value;
            }
        }

        public InsInspector[] ListInsInspector {
            get {
                return this.listInsInspectorField;
            }
            set {
                this.listInsInspectorField = value;
            }
        }

        public decimal StartLatitude {
            get {
                return this.startLatitudeField;
            }
            set {
                this.startLatitudeField = value;
            }
        }

        public decimal StartLongitude {
            get {
                return this.startLongitudeField;
            }
            set {
                this.startLongitudeField = value;
            }
        }

        public decimal EndLatitude {
            get {
                return this.endLatitudeField;
            }
            set {
                this.endLatitudeField = value;
            }
        }

        public decimal EndLongitude {
            get {
                return this.endLongitudeField;
            }
            set {
                this.endLongitudeField = value;
            }
        }

        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        public string Inspector {
            get {
                return this.inspectorField;
            }
            set {
                this.inspectorField = value;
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

        public long InsPFID {
            get {
                return this.insPFIDField;
            }
            set {
                this.insPFIDField = value;
            }
        }

        public long InsPFID1 {
            get {
                return this.insPFID1Field;
            }
            set {
                this.insPFID1Field = value;
            }
        }

        public long FireStationID {
            get {
                return this.fireStationIDField;
            }
            set {
                this.fireStationIDField = value;
            }
        }

        public System.DateTime InsBeginDttm {
            get {
                return this.insBeginDttmField;
            }
            set {
                this.insBeginDttmField = value;
            }
        }

        public System.DateTime InsEndDttm {
            get {
                return this.insEndDttmField;
            }
            set {
                this.insEndDttmField = value;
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

        public short TotalMin {
            get {
                return this.totalMinField;
            }
            set {
                this.totalMinField = value;
            }
        }

        public short IsNoEntry {
            get {
                return this.isNoEntryField;
            }
            set {
                this.isNoEntryField = value;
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

        public string InsType {
            get {
                return this.insTypeField;
            }
            set {
                this.insTypeField = value;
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

        public string BuildStatus {
            get {
                return this.buildStatusField;
            }
            set {
                this.buildStatusField = value;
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

        public short IsAllowSelf {
            get {
                return this.isAllowSelfField;
            }
            set {
                this.isAllowSelfField = value;
            }
        }

        public short IsPrintCode {
            get {
                return this.isPrintCodeField;
            }
            set {
                this.isPrintCodeField = value;
            }
        }

        public long NoticeToID {
            get {
                return this.noticeToIDField;
            }
            set {
                this.noticeToIDField = value;
            }
        }

        public short IsGenInvoice {
            get {
                return this.isGenInvoiceField;
            }
            set {
                this.isGenInvoiceField = value;
            }
        }

        public short IsNoViolation {
            get {
                return this.isNoViolationField;
            }
            set {
                this.isNoViolationField = value;
            }
        }

        public short IsBatchPrint {
            get {
                return this.isBatchPrintField;
            }
            set {
                this.isBatchPrintField = value;
            }
        }

        public string Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }

        public short IsPrintRemarks {
            get {
                return this.isPrintRemarksField;
            }
            set {
                this.isPrintRemarksField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] RepresSignature {
            get {
                return this.represSignatureField;
            }
            set {
                this.represSignatureField = value;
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

        public string Custom1 {
            get {
                return this.custom1Field;
            }
            set {
                this.custom1Field = value;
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

        public string InsStatus {
            get {
                return this.insStatusField;
            }
            set {
                this.insStatusField = value;
            }
        }

        public int InsSysType {
            get {
                return this.insSysTypeField;
            }
            set {
                this.insSysTypeField = value;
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

        public long NameID {
            get {
                return this.nameIDField;
            }
            set {
                this.nameIDField = value;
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

        public long InsNo {
            get {
                return this.insNoField;
            }
            set {
                this.insNoField = value;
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

        public long RefID {
            get {
                return this.refIDField;
            }
            set {
                this.refIDField = value;
            }
        }

        public short IsCnvHistory {
            get {
                return this.isCnvHistoryField;
            }
            set {
                this.isCnvHistoryField = value;
            }
        }

        public string txtFPB {
            get {
                return this.txtFPBField;
            }
            set {
                this.txtFPBField = value;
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class LogOnResponse {
        
        private Terminal objTerminalField;
        
        private string sSessionIDField;
        
        private string sSessionInfoIDField;
        
        private string sTerminalIDField;
        
        private string sClientIPField;
        
        private int iClientPortField;
        
        private int iJurisIDField;
        
        private bool gMultiJurisField;
        
        private bool gIsDispatchInTakeCallField;
        
        private long pFIDField;
        
        private string sPFCodeField;
        
        private string rMSBaseURLField;
        
        private string fireRMSBaseURLField;
        
        private string sPFDivisionField;
        
        private string sPFSectionField;
        
        private string sPFSquadField;
        
        private string sCADServerField;
        
        private string sPFRankField;
        
        private string sPFFullNameField;
        
        private bool bTempPasswordField;
        
        private bool bPasswordExpiredField;
        
        private System.DateTime bPasswordExpiredDateField;
        
        private bool bPasswordExpiredDaysAlertField;
        
        private long iPasswordExpiredAlertDaysField;
        
        private string sCJISContentField;
        
        private int iPasswordMinLengthField;
        
        private int iIdenticalPasswordField;
        
        private string confiuredRMSBaseURLField;
        
        private string confiuredFireRMSBaseURLField;
        
        private string cADIconsURLField;
        
        private bool isSignalRField;
        
        private string signalRSvcURLField;
        
        private string sHazmaturlField;
        
        private int authenticationCodeField;
        
        private short authExpirySecField;
        
        private int productIDField;
        
        private bool enable2FAField;
        
        private string cADMajorRlsVerField;
        
        private string cADRlsVerField;
        
        private string[] cADLicenseIDLstField;
        
        private int iAuthenticateModeField;
        
        private string sAuthenticateMsgField;
        
        public Terminal objTerminal {
            get {
                return this.objTerminalField;
            }
            set {
                this.objTerminalField = value;
            }
        }
        
        public string sSessionID {
            get {
                return this.sSessionIDField;
            }
            set {
                this.sSessionIDField = value;
            }
        }
        
        public string sSessionInfoID {
            get {
                return this.sSessionInfoIDField;
            }
            set {
                this.sSessionInfoIDField = value;
            }
        }
        
        public string sTerminalID {
            get {
                return this.sTerminalIDField;
            }
            set {
                this.sTerminalIDField = value;
            }
        }
        
        public string sClientIP {
            get {
                return this.sClientIPField;
            }
            set {
                this.sClientIPField = value;
            }
        }
        
        public int iClientPort {
            get {
                return this.iClientPortField;
            }
            set {
                this.iClientPortField = value;
            }
        }
        
        public int iJurisID {
            get {
                return this.iJurisIDField;
            }
            set {
                this.iJurisIDField = value;
            }
        }
        
        public bool gMultiJuris {
            get {
                return this.gMultiJurisField;
            }
            set {
                this.gMultiJurisField = value;
            }
        }
        
        public bool gIsDispatchInTakeCall {
            get {
                return this.gIsDispatchInTakeCallField;
            }
            set {
                this.gIsDispatchInTakeCallField = value;
            }
        }
        
        public long PFID {
            get {
                return this.pFIDField;
            }
            set {
                this.pFIDField = value;
            }
        }
        
        public string sPFCode {
            get {
                return this.sPFCodeField;
            }
            set {
                this.sPFCodeField = value;
            }
        }
        
        public string RMSBaseURL {
            get {
                return this.rMSBaseURLField;
            }
            set {
                this.rMSBaseURLField = value;
            }
        }
        
        public string FireRMSBaseURL {
            get {
                return this.fireRMSBaseURLField;
            }
            set {
                this.fireRMSBaseURLField = value;
            }
        }
        
        public string sPFDivision {
            get {
                return this.sPFDivisionField;
            }
            set {
                this.sPFDivisionField = value;
            }
        }
        
        public string sPFSection {
            get {
                return this.sPFSectionField;
            }
            set {
                this.sPFSectionField = value;
            }
        }
        
        public string sPFSquad {
            get {
                return this.sPFSquadField;
            }
            set {
                this.sPFSquadField = value;
            }
        }
        
        public string sCADServer {
            get {
                return this.sCADServerField;
            }
            set {
                this.sCADServerField = value;
            }
        }
        
        public string sPFRank {
            get {
                return this.sPFRankField;
            }
            set {
                this.sPFRankField = value;
            }
        }
        
        public string sPFFullName {
            get {
                return this.sPFFullNameField;
            }
            set {
                this.sPFFullNameField = value;
            }
        }
        
        public bool bTempPassword {
            get {
                return this.bTempPasswordField;
            }
            set {
                this.bTempPasswordField = value;
            }
        }
        
        public bool bPasswordExpired {
            get {
                return this.bPasswordExpiredField;
            }
            set {
                this.bPasswordExpiredField = value;
            }
        }
        
        public System.DateTime bPasswordExpiredDate {
            get {
                return this.bPasswordExpiredDateField;
            }
            set {
                this.bPasswordExpiredDateField = value;
            }
        }
        
        public bool bPasswordExpiredDaysAlert {
            get {
                return this.bPasswordExpiredDaysAlertField;
            }
            set {
                this.bPasswordExpiredDaysAlertField = value;
            }
        }
        
        public long iPasswordExpiredAlertDays {
            get {
                return this.iPasswordExpiredAlertDaysField;
            }
            set {
                this.iPasswordExpiredAlertDaysField = value;
            }
        }
        
        public string sCJISContent {
            get {
                return this.sCJISContentField;
            }
            set {
                this.sCJISContentField = value;
            }
        }
        
        public int iPasswordMinLength {
            get {
                return this.iPasswordMinLengthField;
            }
            set {
                this.iPasswordMinLengthField = value;
            }
        }
        
        public int iIdenticalPassword {
            get {
                return this.iIdenticalPasswordField;
            }
            set {
                this.iIdenticalPasswordField = value;
            }
        }
        
        public string ConfiuredRMSBaseURL {
            get {
                return this.confiuredRMSBaseURLField;
            }
            set {
                this.confiuredRMSBaseURLField = value;
            }
        }
        
        public string ConfiuredFireRMSBaseURL {
            get {
                return this.confiuredFireRMSBaseURLField;
            }
            set {
                this.confiuredFireRMSBaseURLField = value;
            }
        }
        
        public string CADIconsURL {
            get {
                return this.cADIconsURLField;
            }
            set {
                this.cADIconsURLField = value;
            }
        }
        
        public bool IsSignalR {
            get {
                return this.isSignalRField;
            }
            set {
                this.isSignalRField = value;
            }
        }
        
        public string SignalRSvcURL {
            get {
                return this.signalRSvcURLField;
            }
            set {
                this.signalRSvcURLField = value;
            }
        }
        
        public string sHazmaturl {
            get {
                return this.sHazmaturlField;
            }
            set {
                this.sHazmaturlField = value;
            }
        }
        
        public int AuthenticationCode {
            get {
                return this.authenticationCodeField;
            }
            set {
                this.authenticationCodeField = value;
            }
        }
        
        public short AuthExpirySec {
            get {
                return this.authExpirySecField;
            }
            set {
                this.authExpirySecField = value;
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
        
        public bool Enable2FA {
            get {
                return this.enable2FAField;
            }
            set {
                this.enable2FAField = value;
            }
        }
        
        public string CADMajorRlsVer {
            get {
                return this.cADMajorRlsVerField;
            }
            set {
                this.cADMajorRlsVerField = value;
            }
        }
        
        public string CADRlsVer {
            get {
                return this.cADRlsVerField;
            }
            set {
                this.cADRlsVerField = value;
            }
        }
        
        public string[] CADLicenseIDLst {
            get {
                return this.cADLicenseIDLstField;
            }
            set {
                this.cADLicenseIDLstField = value;
            }
        }
        
        public int iAuthenticateMode {
            get {
                return this.iAuthenticateModeField;
            }
            set {
                this.iAuthenticateModeField = value;
            }
        }
        
        public string sAuthenticateMsg {
            get {
                return this.sAuthenticateMsgField;
            }
            set {
                this.sAuthenticateMsgField = value;
            }
        }
    }
}
