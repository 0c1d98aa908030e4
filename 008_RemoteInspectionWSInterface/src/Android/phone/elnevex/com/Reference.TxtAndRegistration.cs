namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://remoteinspection.example/")]
    public partial class FireAttachment {
        
        private long streetIDField;
        
        private string premiseField;
        
        private string aptNoField;
        
        public long StreetID {
            get {
                return this.streetIDField;
            }
            set {
                this.streetIDField = value;
            }
        }
        
        public string Premise {
            get {
                return this.premiseField;
            }
            set {
                this.premiseField = value;
            }
        }
        
        public string AptNo {
            get {
                return this.aptNoField;
            }
            set {
                this.aptNoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://remoteinspection.example/")]
    public partial class TxtMaster {
        
        private bool followUpField;
        
        private int screenIdField;
        
        private TxtAttach[] objTxtAttachListField;
        
        private FireAttachment objAttachmentField;
        
        private long queueIDField;
        
        private string emailToTitleField;
        
        private short isPrivateField;
        
        private short isCriticalFlagField;
        
        private string emailToFormatField;
        
        private string emailBccField;
        
        private string subjectField;
        
        private long txtIDField;
        
        private int jurisIDField;
        
        private int repoIDField;
        
        private short recTypeField;
        
        private long refIDField;
        
        private long stationIDField;
        
        private long unitIDField;
        
        private long pFIDField;
        
        private string textNameField;
        
        private string descriptionField;
        
        private string searchWordsField;
        
        private System.DateTime txtDttmField;
        
        private System.DateTime activeDttmField;
        
        private System.DateTime expireDttmField;
        
        private string categoryField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private short isInactiveField;
        
        private System.DateTime followUpDttmField;
        
        private string stateField;
        
        private short isSystemField;
        
        public bool FollowUp {
            get {
                return this.followUpField;
            }
            set {
                this.followUpField = value;
            }
        }
        
        public int ScreenId {
            get {
                return this.screenIdField;
            }
            set {
                this.screenIdField = value;
            }
        }
        
        public TxtAttach[] objTxtAttachList {
            get {
                return this.objTxtAttachListField;
            }
            set {
                this.objTxtAttachListField = value;
            }
        }
        
        public FireAttachment objAttachment {
            get {
                return this.objAttachmentField;
            }
            set {
                this.objAttachmentField = value;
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
        
        public string EmailToTitle {
            get {
                return this.emailToTitleField;
            }
            set {
                this.emailToTitleField = value;
            }
        }
        
        public short IsPrivate {
            get {
                return this.isPrivateField;
            }
            set {
                this.isPrivateField = value;
            }
        }
        
        public short IsCriticalFlag {
            get {
                return this.isCriticalFlagField;
            }
            set {
                this.isCriticalFlagField = value;
            }
        }
        
        public string EmailToFormat {
            get {
                return this.emailToFormatField;
            }
            set {
                this.emailToFormatField = value;
            }
        }
        
        public string EmailBcc {
            get {
                return this.emailBccField;
            }
            set {
                this.emailBccField = value;
            }
        }
        
        public string Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        public long TxtID {
            get {
                return this.txtIDField;
            }
            set {
                this.txtIDField = value;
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
        
        public int RepoID {
            get {
                return this.repoIDField;
            }
            set {
                this.repoIDField = value;
            }
        }
        
        public short RecType {
            get {
                return this.recTypeField;
            }
            set {
                this.recTypeField = value;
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
        
        public long StationID {
            get {
                return this.stationIDField;
            }
            set {
                this.stationIDField = value;
            }
        }
        
        public long UnitID {
            get {
                return this.unitIDField;
            }
            set {
                this.unitIDField = value;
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
        
        public string TextName {
            get {
                return this.textNameField;
            }
            set {
                this.textNameField = value;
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
        
        public string SearchWords {
            get {
                return this.searchWordsField;
            }
            set {
                this.searchWordsField = value;
            }
        }
        
        public System.DateTime TxtDttm {
            get {
                return this.txtDttmField;
            }
            set {
                this.txtDttmField = value;
            }
        }
        
        public System.DateTime ActiveDttm {
            get {
                return this.activeDttmField;
            }
            set {
                this.activeDttmField = value;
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
        
        public string Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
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
        
        public short IsInactive {
            get {
                return this.isInactiveField;
            }
            set {
                this.isInactiveField = value;
            }
        }
        
        public System.DateTime FollowUpDttm {
            get {
                return this.followUpDttmField;
            }
            set {
                this.followUpDttmField = value;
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
        
        public short IsSystem {
            get {
                return this.isSystemField;
            }
            set {
                this.isSystemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://remoteinspection.example/")]
    public partial class TxtAttach {
        
        private char cModeField;
        
        private long regIDField;
        
        private long txtAttachIDField;
        
        private long txtIDField;
        
        private short seqNoField;
        
        private int jurisIDField;
        
        private string fileNameField;
        
        private string categoryField;
        
        private string descriptionField;
        
        private byte[] zendatroFileField;
        
        private byte[] zendatroThumbnailFileField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string folderNameField;
        
        private short isPrivateField;
        
        private decimal fileSizeField;
        
        private long refIDField;
        
        private string categoryDescField;
        
        private long assocIDField;
        
        private int productIDField;
        
        private long queueIDField;
        
        private short isDeletedField;
        
        private string uploadUserField;
        
        private string uploadNameField;
        
        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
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
        
        public long TxtAttachID {
            get {
                return this.txtAttachIDField;
            }
            set {
                this.txtAttachIDField = value;
            }
        }
        
        public long TxtID {
            get {
                return this.txtIDField;
            }
            set {
                this.txtIDField = value;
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
        
        public int JurisID {
            get {
                return this.jurisIDField;
            }
            set {
                this.jurisIDField = value;
            }
        }
        
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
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
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ZendatroFile {
            get {
                return this.zendatroFileField;
            }
            set {
                this.zendatroFileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ZendatroThumbnailFile {
            get {
                return this.zendatroThumbnailFileField;
            }
            set {
                this.zendatroThumbnailFileField = value;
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
        
        public string FolderName {
            get {
                return this.folderNameField;
            }
            set {
                this.folderNameField = value;
            }
        }
        
        public short IsPrivate {
            get {
                return this.isPrivateField;
            }
            set {
                this.isPrivateField = value;
            }
        }
        
        public decimal FileSize {
            get {
                return this.fileSizeField;
            }
            set {
                this.fileSizeField = value;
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
        
        public string CategoryDesc {
            get {
                return this.categoryDescField;
            }
            set {
                this.categoryDescField = value;
            }
        }
        
        public long AssocID {
            get {
                return this.assocIDField;
            }
            set {
                this.assocIDField = value;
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
        
        public long QueueID {
            get {
                return this.queueIDField;
            }
            set {
                this.queueIDField = value;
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
        
        public string UploadUser {
            get {
                return this.uploadUserField;
            }
            set {
                this.uploadUserField = value;
            }
        }
        
        public string UploadName {
            get {
                return this.uploadNameField;
            }
            set {
                this.uploadNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://remoteinspection.example/")]
    public partial class InsRegistrationPacket {
        
        private InsOccupancy[] listInsOccupancyField;
        
        private InsElevRoom[] listInsElevRoomField;
        
        private InsElevator[] listInsElevatorField;
        
        private InsEscape[] listInsEscapeField;
        
        private InsLockbox[] listInsLockboxField;
        
        private InsAtrium[] listInsAtriumField;
        
        private InsFloor[] listInsFloorField;
        
        private InsUtility[] listInsUtilityField;
        
        private InsAlarm[] listInsAlarmField;
        
        private InsHood[] listInsHoodField;
        
        private InsSprinkler[] listInsSprinklerField;
        
        private InsFirepump[] listInsFirepumpField;
        
        private InsStandpipe[] listInsStandpipeField;
        
        private InsGenerator[] listInsGeneratorField;
        
        private InsOther[] listInsOtherField;
        
        private InsMaster objInsMasterField;
        
        private TxtMaster[] objTxtMasterListField;
        
        private TxtDtl[] objTxtDtlListField;
        
        private ZENDATROImageStore objZENDATROImageStoreField;
        
        private TxtAttach[] objTxtAttachListField;
        
        private GcHazMatFlag[] listHazMatFlagRemarksField;
        
        private GcHazMatFlag[] listHazMatFlagChemicalField;
        
        private GcAddrFlag[] listGcAddrFlagField;
        
        private int jurisIDField;
        
        private long regIDField;
        
        private long streetIDField;
        
        private string premiseField;
        
        private string aptNoField;
        
        public InsOccupancy[] ListInsOccupancy {
            get {
                return this.listInsOccupancyField;
            }
            set {
                this.listInsOccupancyField = value;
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
        
        public InsElevator[] ListInsElevator {
            get {
                return this.listInsElevatorField;
            }
            set {
                this.listInsElevatorField = value;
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
        
        public InsAtrium[] ListInsAtrium {
            get {
                return this.listInsAtriumField;
            }
            set {
                this.listInsAtriumField = value;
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
        
        public InsUtility[] ListInsUtility {
            get {
                return this.listInsUtilityField;
            }
            set {
                this.listInsUtilityField = value;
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
        
        public InsHood[] ListInsHood {
            get {
                return this.listInsHoodField;
            }
            set {
                this.listInsHoodField = value;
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
        
        public InsFirepump[] ListInsFirepump {
            get {
                return this.listInsFirepumpField;
            }
            set {
                this.listInsFirepumpField = value;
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
        
        public InsGenerator[] ListInsGenerator {
            get {
                return this.listInsGeneratorField;
            }
            set {
                this.listInsGeneratorField = value;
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
        
        public InsMaster objInsMaster {
            get {
                return this.objInsMasterField;
            }
            set {
                this.objInsMasterField = value;
            }
        }
        
        public TxtMaster[] objTxtMasterList {
            get {
                return this.objTxtMasterListField;
            }
            set {
                this.objTxtMasterListField = value;
            }
        }
        
        public TxtDtl[] objTxtDtlList {
            get {
                return this.objTxtDtlListField;
            }
            set {
                this.objTxtDtlListField = value;
            }
        }
        
        public ZENDATROImageStore objZENDATROImageStore {
            get {
                return this.objZENDATROImageStoreField;
            }
            set {
                this.objZENDATROImageStoreField = value;
            }
        }
        
        public TxtAttach[] objTxtAttachList {
            get {
                return this.objTxtAttachListField;
            }
            set {
                this.objTxtAttachListField = value;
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
        
        public long StreetID {
            get {
                return this.streetIDField;
            }
            set {
                this.streetIDField = value;
            }
        }
        
        public string Premise {
            get {
                return this.premiseField;
            }
            set {
                this.premiseField = value;
            }
        }
        
        public string AptNo {
            get {
                return this.aptNoField;
            }
            set {
                this.aptNoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://remoteinspection.example/")]
    public partial class InsOccupancy {
        
        private char cModeField;
        
        private long occupancyIDField;
        
        private long regIDField;
        
        private int jurisIDField;
        
        private short seqNoField;
        
        private string roomField;
        
        private int occupantsField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private string occupancyTypeField;
        
        private string occupancySpaceField;
        
        private int maxCountField;
        
        private int occupants2Field;
        
        private int occupants3Field;
        
        private string occupancyType2Field;
        
        private string occupancyType3Field;
        
        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        public long OccupancyID {
            get {
                return this.occupancyIDField;
            }
            set {
                this.occupancyIDField = value;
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
        
        public string Room {
            get {
                return this.roomField;
            }
            set {
                this.roomField = value;
            }
        }
        
        public int Occupants {
            get {
                return this.occupantsField;
            }
            set {
                this.occupantsField = value;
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
        
        public string OccupancyType {
            get {
                return this.occupancyTypeField;
            }
            set {
                this.occupancyTypeField = value;
            }
        }
        
        public string OccupancySpace {
            get {
                return this.occupancySpaceField;
            }
            set {
                this.occupancySpaceField = value;
            }
        }
        
        public int MaxCount {
            get {
                return this.maxCountField;
            }
            set {
                this.maxCountField = value;
            }
        }
        
        public int Occupants2 {
            get {
                return this.occupants2Field;
            }
            set {
                this.occupants2Field = value;
            }
        }
        
        public int Occupants3 {
            get {
                return this.occupants3Field;
            }
            set {
                this.occupants3Field = value;
            }
        }
        
        public string OccupancyType2 {
            get {
                return this.occupancyType2Field;
            }
            set {
                this.occupancyType2Field = value;
            }
        }
        
        public string OccupancyType3 {
            get {
                return this.occupancyType3Field;
            }
            set {
                this.occupancyType3Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://remoteinspection.example/")]
    public partial class InsElevRoom {
        
        private char cModeField;
        
        private long elevRoomIDField;
        
        private long regIDField;
        
        private int jurisIDField;
        
        private short seqNoField;
        
        private string roomLocationField;
        
        private string keyLocationField;
        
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
        
        public long ElevRoomID {
            get {
                return this.elevRoomIDField;
            }
            set {
                this.elevRoomIDField = value;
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
        
        public string RoomLocation {
            get {
                return this.roomLocationField;
            }
            set {
                this.roomLocationField = value;
            }
        }
        
        public string KeyLocation {
            get {
                return this.keyLocationField;
            }
            set {
                this.keyLocationField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://remoteinspection.example/")]
    public partial class InsElevator {
        
        private string notesField;
        
        private char cModeField;
        
        private string elevRoomField;
        
        private string roomLocDescField;
        
        private long elevatorIDField;
        
        private string sprinkDescField;
        
        private string sprinkSystemDescField;
        
        private string elevRoomDescField;
        
        private long regIDField;
        
        private int jurisIDField;
        
        private short seqNoField;
        
        private string elevLocationField;
        
        private string sprinkTypeField;
        
        private System.DateTime insLastDttmField;
        
        private short isStandByField;
        
        private short isRecallField;
        
        private string elevRegNbrField;
        
        private string keyInfoField;
        
        private string sprinkSystemField;
        
        private long elevRoomIDField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private string sRecallField;
        
        private string sBPowerField;

        private string commentsField;

        public string Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        public string ElevRoom {
            get {
                return this.elevRoomField;
            }
            set {
                this.elevRoomField = value;
            }
        }
        
        public string RoomLocDesc {
            get {
                return this.roomLocDescField;
            }
            set {
                this.roomLocDescField = value;
            }
        }
        
        public long ElevatorID {
            get {
                return this.elevatorIDField;
            }
            set {
                this.elevatorIDField = value;
            }
        }
        
        public string SprinkDesc {
            get {
                return this.sprinkDescField;
            }
            set {
                this.sprinkDescField = value;
            }
        }
        
        public string SprinkSystemDesc {
            get {
                return this.sprinkSystemDescField;
            }
            set {
                this.sprinkSystemDescField = value;
            }
        }
        
        public string ElevRoomDesc {
            get {
                return this.elevRoomDescField;
            }
            set {
                this.elevRoomDescField = value;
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
        
        public string ElevLocation {
            get {
                return this.elevLocationField;
            }
            set {
                this.elevLocationField = value;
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
        
        public System.DateTime InsLastDttm {
            get {
                return this.insLastDttmField;
            }
            set {
                this.insLastDttmField = value;
            }
        }
        
        public short IsStandBy {
            get {
                return this.isStandByField;
            }
            set {
                this.isStandByField = value;
            }
        }
        
        public short IsRecall {
            get {
                return this.isRecallField;
            }
            set {
                this.isRecallField = value;
            }
        }
        
        public string ElevRegNbr {
            get {
                return this.elevRegNbrField;
            }
            set {
                this.elevRegNbrField = value;
            }
        }
        
        public string KeyInfo {
            get {
                return this.keyInfoField;
            }
            set {
                this.keyInfoField = value;
            }
        }
        
        public string SprinkSystem {
            get {
                return this.sprinkSystemField;
            }
            set {
                this.sprinkSystemField = value;
            }
        }
        
        public long ElevRoomID {
            get {
                return this.elevRoomIDField;
            }
            set {
                this.elevRoomIDField = value;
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

        public string sRecall {
            get {
                return this.sRecallField;
            }
            set {
                this.sRecallField = value;
            }
        }
        
        public string SBPower {
            get {
                return this.sBPowerField;
            }
            set {
                this.sBPowerField = value;
            }
        }

        public string Comments  {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://remoteinspection.example/")]
    public partial class InsEscape {
        
        private char cModeField;
        
        private long escapeIDField;
        
        private long regIDField;
        
        private int jurisIDField;
        
        private short seqNoField;
        
        private string escapeTypeField;
        
        private string escapeLocField;
        
        private System.DateTime lastInsDttmField;
        
        private string commentsField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private string insCycleField;
        
        private long companyIDField;
        
        private string typeDescField;
        
        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        public long EscapeID {
            get {
                return this.escapeIDField;
            }
            set {
                this.escapeIDField = value;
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
        
        public string EscapeType {
            get {
                return this.escapeTypeField;
            }
            set {
                this.escapeTypeField = value;
            }
        }
        
        public string EscapeLoc {
            get {
                return this.escapeLocField;
            }
            set {
                this.escapeLocField = value;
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
        
        public string InsCycle {
            get {
                return this.insCycleField;
            }
            set {
                this.insCycleField = value;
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
        
        public string TypeDesc {
            get {
                return this.typeDescField;
            }
            set {
                this.typeDescField = value;
            }
        }
    }
}
