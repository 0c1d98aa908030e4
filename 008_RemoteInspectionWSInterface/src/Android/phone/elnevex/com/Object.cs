namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class InsPermit {
        
        private long permitDtlIDField;
        
        private long regNoField;
        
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
        
        private string permitTypeField;
        
        private string insPFIDCodeField;
        
        private string appPFIDCodeField;
        
        private int iPageNoField;
        
        private int iPageSizeField;
        
        private long permitNoFrmField;
        
        private long permitNoToField;
        
        private long regNoFrmField;
        
        private long regNoToField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private bool soundlikeField;
        
        private bool alphaField;
        
        private short closedPermitField;
        
        private string notesField;
        
        private bool includeNotesField;
        
        private string rptExistsField;
        
        private string _ApplicantNameField;
        
        private string _ApplicantAddrField;
        
        private string _PhoneNoField;
        
        private decimal latitudeField;
        
        private decimal longitudeField;
        
        private string _PermitInsTypeField;
        
        private string _KBlockField;
        
        private string _lotField;
        
        private string _CRItemDescField;
        
        private string _CSZField;
        
        private string _InsPermitCloseAmtField;
        
        private long _QaFormtypeIDField;
        
        private long qaFormtypeIDField;
        
        private string insPermitCloseAmtField;

        private string cRItemDescField;
        
        private string cSZField;
        
        private string lotField;

        private string kBlockField;

        private string permitInsTypeField;
        
        private string phoneNoField;
        
        private string applicantAddrField;
        
        private string applicantNameField;
        
        private long permitIDField;
        
        private long regIDField;
        
        private int jurisIDField;
        
        private long nameIDField;
        
        private long permitTypeIDField;
        
        private decimal quantityField;
        
        private System.DateTime effectDttmField;
        
        private System.DateTime expireDttmField;
        
        private short isInsReqField;
        
        private string municField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private long createdPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private long streetIDField;
        
        private string locationField;
        
        private string premiseField;
        
        private string aptNoField;
        
        private string accountNoField;
        
        private long itemCodeIDField;
        
        public long PermitDtlID {
            get {
                return this.permitDtlIDField;
            }
            set {
                this.permitDtlIDField = value;
            }
        }
        
        public long RegNo {
            get {
                return this.regNoField;
            }
            set {
                this.regNoField = value;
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
        
        public string PermitType {
            get {
                return this.permitTypeField;
            }
            set {
                this.permitTypeField = value;
            }
        }
        
        public string InsPFIDCode {
            get {
                return this.insPFIDCodeField;
            }
            set {
                this.insPFIDCodeField = value;
            }
        }
        
        public string AppPFIDCode {
            get {
                return this.appPFIDCodeField;
            }
            set {
                this.appPFIDCodeField = value;
            }
        }
        
        public int iPageNo {
            get {
                return this.iPageNoField;
            }
            set {
                this.iPageNoField = value;
            }
        }
        
        public int iPageSize {
            get {
                return this.iPageSizeField;
            }
            set {
                this.iPageSizeField = value;
            }
        }
        
        public long PermitNoFrm {
            get {
                return this.permitNoFrmField;
            }
            set {
                this.permitNoFrmField = value;
            }
        }
        
        public long PermitNoTo {
            get {
                return this.permitNoToField;
            }
            set {
                this.permitNoToField = value;
            }
        }
        
        public long RegNoFrm {
            get {
                return this.regNoFrmField;
            }
            set {
                this.regNoFrmField = value;
            }
        }
        
        public long RegNoTo {
            get {
                return this.regNoToField;
            }
            set {
                this.regNoToField = value;
            }
        }
        
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        public bool Soundlike {
            get {
                return this.soundlikeField;
            }
            set {
                this.soundlikeField = value;
            }
        }
        
        public bool Alpha {
            get {
                return this.alphaField;
            }
            set {
                this.alphaField = value;
            }
        }
        
        public short ClosedPermit {
            get {
                return this.closedPermitField;
            }
            set {
                this.closedPermitField = value;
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
        
        public bool IncludeNotes {
            get {
                return this.includeNotesField;
            }
            set {
                this.includeNotesField = value;
            }
        }
        
        public string RptExists {
            get {
                return this.rptExistsField;
            }
            set {
                this.rptExistsField = value;
            }
        }
        
        public string _ApplicantName {
            get {
                return this._ApplicantNameField;
            }
            set {
                this._ApplicantNameField = value;
            }
        }
        
        public string _ApplicantAddr {
            get {
                return this._ApplicantAddrField;
            }
            set {
                this._ApplicantAddrField = value;
            }
        }
        
        public string _PhoneNo {
            get {
                return this._PhoneNoField;
            }
            set {
                this._PhoneNoField = value;
            }
        }
        
        public decimal Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        public decimal Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        public string _PermitInsType {
            get {
                return this._PermitInsTypeField;
            }
            set {
                this._PermitInsTypeField = value;
            }
        }
        
        public string _KBlock {
            get {
                return this._KBlockField;
            }
            set {
                this._KBlockField = value;
            }
        }
        
        public string _lot {
            get {
                return this._lotField;
            }
            set {
                this._lotField = value;
            }
        }
        
        public string _CRItemDesc {
            get {
                return this._CRItemDescField;
            }
            set {
                this._CRItemDescField = value;
            }
        }
        
        public string _CSZ {
            get {
                return this._CSZField;
            }
            set {
                this._CSZField = value;
            }
        }
        
        public string _InsPermitCloseAmt {
            get {
                return this._InsPermitCloseAmtField;
            }
            set {
                this._InsPermitCloseAmtField = value;
            }
        }
        
        public long _QaFormtypeID {
            get {
                return this._QaFormtypeIDField;
            }
            set {
                this._QaFormtypeIDField = value;
            }
        }
        
        public long QaFormtypeID {
            get {
                return this.qaFormtypeIDField;
            }
            set {
                this.qaFormtypeIDField = value;
            }
        }
        
        public string InsPermitCloseAmt {
            get {
                return this.insPermitCloseAmtField;
            }
            set {
                this.insPermitCloseAmtField = value;
            }
        }
        
        public string CRItemDesc {
            get {
                return this.cRItemDescField;
            }
            set {
                this.cRItemDescField = value;
            }
        }
        
        public string CSZ {
            get {
                return this.cSZField;
            }
            set {
                this.cSZField = value;
            }
        }
        
        public string lot {
            get {
                return this.lotField;
            }
            set {
                this.lotField = value;
            }
        }
        
        public string KBlock {
            get {
                return this.kBlockField;
            }
            set {
                this.kBlockField = value;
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
        
        public string PhoneNo {
            get {
                return this.phoneNoField;
            }
            set {
                this.phoneNoField = value;
            }
        }
        
        public string ApplicantAddr {
            get {
                return this.applicantAddrField;
            }
            set {
                this.applicantAddrField = value;
            }
        }
        
        public string ApplicantName {
            get {
                return this.applicantNameField;
            }
            set {
                this.applicantNameField = value;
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
        
        public long NameID {
            get {
                return this.nameIDField;
            }
            set {
                this.nameIDField = value;
            }
        }
        
        public long PermitTypeID {
            get {
                return this.permitTypeIDField;
            }
            set {
                this.permitTypeIDField = value;
            }
        }
        
        public decimal Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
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
        
        public short IsInsReq {
            get {
                return this.isInsReqField;
            }
            set {
                this.isInsReqField = value;
            }
        }
        
        public string Munic {
            get {
                return this.municField;
            }
            set {
                this.municField = value;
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
        
        public string Custom2 {
            get {
                return this.custom2Field;
            }
            set {
                this.custom2Field = value;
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
        
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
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
        
        public string AccountNo {
            get {
                return this.accountNoField;
            }
            set {
                this.accountNoField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class SystemCollection {
        
        private long kPIIDField;
        
        private System.DateTime nextInsDttmField;
        
        private System.DateTime createdDttmField;
        
        private string insCycleField;
        
        private string otherMonthField;
        
        private string insTypeField;
        
        private string manualField;
        
        public long KPIID {
            get {
                return this.kPIIDField;
            }
            set {
                this.kPIIDField = value;
            }
        }
        
        public System.DateTime NextInsDttm {
            get {
                return this.nextInsDttmField;
            }
            set {
                this.nextInsDttmField = value;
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
        
        public string InsCycle {
            get {
                return this.insCycleField;
            }
            set {
                this.insCycleField = value;
            }
        }
        
        public string OtherMonth {
            get {
                return this.otherMonthField;
            }
            set {
                this.otherMonthField = value;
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
        
        public string Manual {
            get {
                return this.manualField;
            }
            set {
                this.manualField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class GcRangeMJ {
        
        private string cModeField;
        
        private string addrRemarksField;
        
        private string runticketField;
        
        private bool isFireGEOField;
        
        private GcTrackList objTrackListField;
        
        private GcMutualAidList objMutualAidListField;
        
        private GCBorderPZList objGCBorderPZListField;
        
        private long rangeMJIDField;
        
        private long rangeIDField;
        
        private int jurisIDField;
        
        private string patrolAreaField;
        
        private string subZoneField;
        
        private long uraCardField;
        
        private string geoXField;
        
        private string geoYField;
        
        private string altGeoXField;
        
        private string altGeoYField;
        
        private string trackNoField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private string custom3Field;
        
        private int productIDField;
        
        private string fixPropUseField;
        
        private string radioFreqField;
        
        private string distField;
        
        private string subDistField;
        
        private string gCModifierField;
        
        private long fRCField;
        
        private string civilDistField;
        
        private short isOutOfJurisField;
        
        private short isActiveField;
        
        private System.DateTime inActiveDttmField;
        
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
        
        public string AddrRemarks {
            get {
                return this.addrRemarksField;
            }
            set {
                this.addrRemarksField = value;
            }
        }
        
        public string Runticket {
            get {
                return this.runticketField;
            }
            set {
                this.runticketField = value;
            }
        }
        
        public bool IsFireGEO {
            get {
                return this.isFireGEOField;
            }
            set {
                this.isFireGEOField = value;
            }
        }
        
        public GcTrackList objTrackList {
            get {
                return this.objTrackListField;
            }
            set {
                this.objTrackListField = value;
            }
        }
        
        public GcMutualAidList objMutualAidList {
            get {
                return this.objMutualAidListField;
            }
            set {
                this.objMutualAidListField = value;
            }
        }
        
        public GCBorderPZList objGCBorderPZList {
            get {
                return this.objGCBorderPZListField;
            }
            set {
                this.objGCBorderPZListField = value;
            }
        }
        
        public long RangeMJID {
            get {
                return this.rangeMJIDField;
            }
            set {
                this.rangeMJIDField = value;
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
        
        public string PatrolArea {
            get {
                return this.patrolAreaField;
            }
            set {
                this.patrolAreaField = value;
            }
        }
        
        public string SubZone {
            get {
                return this.subZoneField;
            }
            set {
                this.subZoneField = value;
            }
        }
        
        public long UraCard {
            get {
                return this.uraCardField;
            }
            set {
                this.uraCardField = value;
            }
        }
        
        public string GeoX {
            get {
                return this.geoXField;
            }
            set {
                this.geoXField = value;
            }
        }
        
        public string GeoY {
            get {
                return this.geoYField;
            }
            set {
                this.geoYField = value;
            }
        }
        
        public string AltGeoX {
            get {
                return this.altGeoXField;
            }
            set {
                this.altGeoXField = value;
            }
        }
        
        public string AltGeoY {
            get {
                return this.altGeoYField;
            }
            set {
                this.altGeoYField = value;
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
        
        public int ProductID {
            get {
                return this.productIDField;
            }
            set {
                this.productIDField = value;
            }
        }
        
        public string FixPropUse {
            get {
                return this.fixPropUseField;
            }
            set {
                this.fixPropUseField = value;
            }
        }
        
        public string RadioFreq {
            get {
                return this.radioFreqField;
            }
            set {
                this.radioFreqField = value;
            }
        }
        
        public string Dist {
            get {
                return this.distField;
            }
            set {
                this.distField = value;
            }
        }
        
        public string SubDist {
            get {
                return this.subDistField;
            }
            set {
                this.subDistField = value;
            }
        }
        
        public string GCModifier {
            get {
                return this.gCModifierField;
            }
            set {
                this.gCModifierField = value;
            }
        }
        
        public long FRC {
            get {
                return this.fRCField;
            }
            set {
                this.fRCField = value;
            }
        }
        
        public string CivilDist {
            get {
                return this.civilDistField;
            }
            set {
                this.civilDistField = value;
            }
        }
        
        public short IsOutOfJuris {
            get {
                return this.isOutOfJurisField;
            }
            set {
                this.isOutOfJurisField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class GcMutualAidList {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class GCBorderPZList {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class ZENDATROImageStore {
        
        private char cModeField;
        
        private long imgIDField;
        
        private short refTypeField;
        
        private long refIDField;
        
        private short refSeqNoField;
        
        private string imgTypeField;
        
        private System.DateTime imageDttmField;
        
        private string imageFileNameField;
        
        private byte[] imageDataField;
        
        private byte[] thumbnailImageDataField;
        
        private int jurisIDField;
        
        private short isActiveField;
        
        private long assocIDField;
        
        private long terminalIDField;
        
        private string xRef1Field;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private short isAssocMainField;
        
        private string sMTField;
        
        private string barCodeField;
        
        private long queueIDField;
        
        private long rEFID1Field;
        
        private short isDeleteField;
        
        private short isActiveBookingImgField;
        
        private string imgOwnerField;
        
        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        public long ImgID {
            get {
                return this.imgIDField;
            }
            set {
                this.imgIDField = value;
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
        
        public short RefSeqNo {
            get {
                return this.refSeqNoField;
            }
            set {
                this.refSeqNoField = value;
            }
        }
        
        public string ImgType {
            get {
                return this.imgTypeField;
            }
            set {
                this.imgTypeField = value;
            }
        }
        
        public System.DateTime ImageDttm {
            get {
                return this.imageDttmField;
            }
            set {
                this.imageDttmField = value;
            }
        }
        
        public string ImageFileName {
            get {
                return this.imageFileNameField;
            }
            set {
                this.imageFileNameField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ThumbnailImageData {
            get {
                return this.thumbnailImageDataField;
            }
            set {
                this.thumbnailImageDataField = value;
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
        
        public short IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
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
        
        public long TerminalID {
            get {
                return this.terminalIDField;
            }
            set {
                this.terminalIDField = value;
            }
        }
        
        public string XRef1 {
            get {
                return this.xRef1Field;
            }
            set {
                this.xRef1Field = value;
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
        
        public short IsAssocMain {
            get {
                return this.isAssocMainField;
            }
            set {
                this.isAssocMainField = value;
            }
        }
        
        public string SMT {
            get {
                return this.sMTField;
            }
            set {
                this.sMTField = value;
            }
        }
        
        public string BarCode {
            get {
                return this.barCodeField;
            }
            set {
                this.barCodeField = value;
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
        
        public long REFID1 {
            get {
                return this.rEFID1Field;
            }
            set {
                this.rEFID1Field = value;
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
        
        public short IsActiveBookingImg {
            get {
                return this.isActiveBookingImgField;
            }
            set {
                this.isActiveBookingImgField = value;
            }
        }
        
        public string ImgOwner {
            get {
                return this.imgOwnerField;
            }
            set {
                this.imgOwnerField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class InspectionGCContactData {
        
        private GcContacts[] listGcContactsField;
        
        private PhoneNumber[] listPhoneNumberField;
        
        private GcContRelation[] listGcContRelationField;
        
        public GcContacts[] ListGcContacts {
            get {
                return this.listGcContactsField;
            }
            set {
                this.listGcContactsField = value;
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
        
        public GcContRelation[] ListGcContRelation {
            get {
                return this.listGcContRelationField;
            }
            set {
                this.listGcContRelationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class InsResultPacket {
        
        private bool isUploadedStatusField;
        
        private string belriniaSessionIDField;
        
        private string[] violationIDListField;
        
        private string sInsRptFileField;
        
        private string sEmailResultField;
        
        private string hydrantNoField;
        
        private bool securityScreenIDField;
        
        private long regIDField;
        
        private long regNoField;
        
        private long insHistoryIDField;
        
        private int totalDueCountField;
        
        private int uploadedDueCountField;
        
        private int skippedDueCountField;
        
        private long hydrantIDField;
        
        public bool IsUploadedStatus {
            get {
                return this.isUploadedStatusField;
            }
            set {
                this.isUploadedStatusField = value;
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
        
        public string[] ViolationIDList {
            get {
                return this.violationIDListField;
            }
            set {
                this.violationIDListField = value;
            }
        }
        
        public string sInsRptFile {
            get {
                return this.sInsRptFileField;
            }
            set {
                this.sInsRptFileField = value;
            }
        }
        
        public string sEmailResult {
            get {
                return this.sEmailResultField;
            }
            set {
                this.sEmailResultField = value;
            }
        }
        
        public string HydrantNo {
            get {
                return this.hydrantNoField;
            }
            set {
                this.hydrantNoField = value;
            }
        }
        
        public bool SecurityScreenID {
            get {
                return this.securityScreenIDField;
            }
            set {
                this.securityScreenIDField = value;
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
        
        public long RegNo {
            get {
                return this.regNoField;
            }
            set {
                this.regNoField = value;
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
        
        public int TotalDueCount {
            get {
                return this.totalDueCountField;
            }
            set {
                this.totalDueCountField = value;
            }
        }
        
        public int UploadedDueCount {
            get {
                return this.uploadedDueCountField;
            }
            set {
                this.uploadedDueCountField = value;
            }
        }
        
        public int SkippedDueCount {
            get {
                return this.skippedDueCountField;
            }
            set {
                this.skippedDueCountField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class BelriniaSearchWebParam {
        
        private string[] insZonesField;
        
        private string[] insTypesField;
        
        private short insDatetypeField;
        
        private System.DateTime startDttmField;
        
        private System.DateTime endDttmField;
        
        private long unitIDField;
        
        private long loginPfidField;
        
        private int jurisIDField;
        
        private string insGroupField;
        
        public string[] InsZones {
            get {
                return this.insZonesField;
            }
            set {
                this.insZonesField = value;
            }
        }
        
        public string[] InsTypes {
            get {
                return this.insTypesField;
            }
            set {
                this.insTypesField = value;
            }
        }
        
        public short InsDatetype {
            get {
                return this.insDatetypeField;
            }
            set {
                this.insDatetypeField = value;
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
        
        public long UnitID {
            get {
                return this.unitIDField;
            }
            set {
                this.unitIDField = value;
            }
        }
        
        public long loginPfid {
            get {
                return this.loginPfidField;
            }
            set {
                this.loginPfidField = value;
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
        
        public string InsGroup {
            get {
                return this.insGroupField;
            }
            set {
                this.insGroupField = value;
            }
        }
    }
}
