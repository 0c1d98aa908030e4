namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class Hydrant {
        
        private string commentsField;
        
        private string remarksField;
        
        private long insDueIDField;
        
        private string insTypeField;
        
        private System.DateTime _LastInsDttmField;
        
        private System.DateTime _NextInsDttmField;
        
        private long insHistoryIDField;
        
        private long assignedPFIDField;
        
        private System.DateTime insBeginDttmField;
        
        private System.DateTime insEndDttmField;
        
        private HydrantTest[] objHydrantTestListField;
        
        private bool tabSpecField;
        
        private bool tabActField;
        
        private bool tabRemarkField;
        
        private char cModeField;
        
        private string srchLocationTypeField;
        
        private string srchStartPremiseField;
        
        private string srchStreetNameField;
        
        private string srchAptnoField;
        
        private string srchEndPremiseField;
        
        private string srchPremiseTypeField;
        
        private string srchIntersection1Field;
        
        private string srchIntersection2Field;
        
        private string srchCommonNameField;
        
        private long srchStreetIDField;
        
        private long srchIntStreetIDField;
        
        private long queueIDField;
        
        private short isDeleteField;
        
        private RecordStatus objRecordStatusField;
        
        private long hydrantIDField;
        
        private int jurisIDField;
        
        private string hydrantNbrField;
        
        private string gridNbrField;
        
        private short isAvailableField;
        
        private short isFPBField;
        
        private string locationField;
        
        private long streeIDField;
        
        private long intStreeIDField;
        
        private short intSeqNoField;
        
        private string premiseField;
        
        private string aptNoField;
        
        private decimal distanceField;
        
        private decimal longitudeField;
        
        private decimal latitudeField;
        
        private short isMarkerField;
        
        private System.DateTime installDttmField;
        
        private System.DateTime permitFrmDttmField;
        
        private System.DateTime permitToDttmField;
        
        private string utilityCompField;
        
        private string altWaterField;
        
        private short isRestrictField;
        
        private short isPrivateField;
        
        private string threadSizeField;
        
        private int flowField;
        
        private string classField;
        
        private string staticPresField;
        
        private string residPresField;
        
        private string pitotPresField;
        
        private string mainSizeField;
        
        private string outletSizeField;
        
        private string modelField;
        
        private string colorField;
        
        private System.DateTime paintDttmField;
        
        private string valveLocField;
        
        private string inspectZoneField;
        
        private short baseMonthField;
        
        private decimal regAmtField;
        
        private string testCycleField;
        
        private System.DateTime testDttmField;
        
        private System.DateTime nextTestDttmField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private string nextHydrantNbrField;
        
        private string lastHydrantNbrField;
        
        private long regIDField;
        
        private string otherMonthField;
        
        private System.DateTime insDueDttmField;
        
        private short isInspectedField;
        
        private short isInsReqField;
        
        private long hydrantRegNoField;
        
        private System.DateTime lastInsDttmField;
        
        private System.DateTime nextInsDttmField;
        
        private string xRef1Field;
        
        private short isDryHydrantField;
        
        private long utilityCompanyIDField;
        
        private short isServiceField;
        
        private string reasonField;
        
        private string crossStreetField;
        
        private string orificeTypeField;
        
        private decimal outletSize1Field;
        
        private decimal outletSize2Field;
        
        private decimal coefficientField;
        
        private decimal calculatedFlowField;
        
        private decimal measureFlowField;
        
        private decimal availFlowField;
        
        private string activityTypeField;
        
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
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
        
        public long InsDueID {
            get {
                return this.insDueIDField;
            }
            set {
                this.insDueIDField = value;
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
        
        public System.DateTime _LastInsDttm {
            get {
                return this._LastInsDttmField;
            }
            set {
                this._LastInsDttmField = value;
            }
        }
        
        public System.DateTime _NextInsDttm {
            get {
                return this._NextInsDttmField;
            }
            set {
                this._NextInsDttmField = value;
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
        
        public long AssignedPFID {
            get {
                return this.assignedPFIDField;
            }
            set {
                this.assignedPFIDField = value;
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
        
        public HydrantTest[] objHydrantTestList {
            get {
                return this.objHydrantTestListField;
            }
            set {
                this.objHydrantTestListField = value;
            }
        }
        
        public bool TabSpec {
            get {
                return this.tabSpecField;
            }
            set {
                this.tabSpecField = value;
            }
        }
        
        public bool TabAct {
            get {
                return this.tabActField;
            }
            set {
                this.tabActField = value;
            }
        }
        
        public bool TabRemark {
            get {
                return this.tabRemarkField;
            }
            set {
                this.tabRemarkField = value;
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
        
        public string SrchLocationType {
            get {
                return this.srchLocationTypeField;
            }
            set {
                this.srchLocationTypeField = value;
            }
        }
        
        public string SrchStartPremise {
            get {
                return this.srchStartPremiseField;
            }
            set {
                this.srchStartPremiseField = value;
            }
        }
        
        public string SrchStreetName {
            get {
                return this.srchStreetNameField;
            }
            set {
                this.srchStreetNameField = value;
            }
        }
        
        public string SrchAptno {
            get {
                return this.srchAptnoField;
            }
            set {
                this.srchAptnoField = value;
            }
        }
        
        public string SrchEndPremise {
            get {
                return this.srchEndPremiseField;
            }
            set {
                this.srchEndPremiseField = value;
            }
        }
        
        public string SrchPremiseType {
            get {
                return this.srchPremiseTypeField;
            }
            set {
                this.srchPremiseTypeField = value;
            }
        }
        
        public string SrchIntersection1 {
            get {
                return this.srchIntersection1Field;
            }
            set {
                this.srchIntersection1Field = value;
            }
        }
        
        public string SrchIntersection2 {
            get {
                return this.srchIntersection2Field;
            }
            set {
                this.srchIntersection2Field = value;
            }
        }
        
        public string SrchCommonName {
            get {
                return this.srchCommonNameField;
            }
            set {
                this.srchCommonNameField = value;
            }
        }
        
        public long SrchStreetID {
            get {
                return this.srchStreetIDField;
            }
            set {
                this.srchStreetIDField = value;
            }
        }
        
        public long SrchIntStreetID {
            get {
                return this.srchIntStreetIDField;
            }
            set {
                this.srchIntStreetIDField = value;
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
        
        public RecordStatus objRecordStatus {
            get {
                return this.objRecordStatusField;
            }
            set {
                this.objRecordStatusField = value;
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
        
        public int JurisID {
            get {
                return this.jurisIDField;
            }
            set {
                this.jurisIDField = value;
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
        
        public string GridNbr {
            get {
                return this.gridNbrField;
            }
            set {
                this.gridNbrField = value;
            }
        }
        
        public short IsAvailable {
            get {
                return this.isAvailableField;
            }
            set {
                this.isAvailableField = value;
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
        
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        public long StreeID {
            get {
                return this.streeIDField;
            }
            set {
                this.streeIDField = value;
            }
        }
        
        public long IntStreeID {
            get {
                return this.intStreeIDField;
            }
            set {
                this.intStreeIDField = value;
            }
        }
        
        public short IntSeqNo {
            get {
                return this.intSeqNoField;
            }
            set {
                this.intSeqNoField = value;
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
        
        public decimal Distance {
            get {
                return this.distanceField;
            }
            set {
                this.distanceField = value;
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
        
        public decimal Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        public short IsMarker {
            get {
                return this.isMarkerField;
            }
            set {
                this.isMarkerField = value;
            }
        }
        
        public System.DateTime InstallDttm {
            get {
                return this.installDttmField;
            }
            set {
                this.installDttmField = value;
            }
        }
        
        public System.DateTime PermitFrmDttm {
            get {
                return this.permitFrmDttmField;
            }
            set {
                this.permitFrmDttmField = value;
            }
        }
        
        public System.DateTime PermitToDttm {
            get {
                return this.permitToDttmField;
            }
            set {
                this.permitToDttmField = value;
            }
        }
        
        public string UtilityComp {
            get {
                return this.utilityCompField;
            }
            set {
                this.utilityCompField = value;
            }
        }
        
        public string AltWater {
            get {
                return this.altWaterField;
            }
            set {
                this.altWaterField = value;
            }
        }
        
        public short IsRestrict {
            get {
                return this.isRestrictField;
            }
            set {
                this.isRestrictField = value;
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
        
        public string ThreadSize {
            get {
                return this.threadSizeField;
            }
            set {
                this.threadSizeField = value;
            }
        }
        
        public int Flow {
            get {
                return this.flowField;
            }
            set {
                this.flowField = value;
            }
        }
        
        public string Class {
            get {
                return this.classField;
            }
            set {
                this.classField = value;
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
        
        public string MainSize {
            get {
                return this.mainSizeField;
            }
            set {
                this.mainSizeField = value;
            }
        }
        
        public string OutletSize {
            get {
                return this.outletSizeField;
            }
            set {
                this.outletSizeField = value;
            }
        }
        
        public string Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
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
        
        public System.DateTime PaintDttm {
            get {
                return this.paintDttmField;
            }
            set {
                this.paintDttmField = value;
            }
        }
        
        public string ValveLoc {
            get {
                return this.valveLocField;
            }
            set {
                this.valveLocField = value;
            }
        }
        
        public string InspectZone {
            get {
                return this.inspectZoneField;
            }
            set {
                this.inspectZoneField = value;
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
        
        public decimal RegAmt {
            get {
                return this.regAmtField;
            }
            set {
                this.regAmtField = value;
            }
        }
        
        public string TestCycle {
            get {
                return this.testCycleField;
            }
            set {
                this.testCycleField = value;
            }
        }
        
        public System.DateTime TestDttm {
            get {
                return this.testDttmField;
            }
            set {
                this.testDttmField = value;
            }
        }
        
        public System.DateTime NextTestDttm {
            get {
                return this.nextTestDttmField;
            }
            set {
                this.nextTestDttmField = value;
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
        
        public string NextHydrantNbr {
            get {
                return this.nextHydrantNbrField;
            }
            set {
                this.nextHydrantNbrField = value;
            }
        }
        
        public string LastHydrantNbr {
            get {
                return this.lastHydrantNbrField;
            }
            set {
                this.lastHydrantNbrField = value;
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
        
        public string OtherMonth {
            get {
                return this.otherMonthField;
            }
            set {
                this.otherMonthField = value;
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
        
        public short IsInspected {
            get {
                return this.isInspectedField;
            }
            set {
                this.isInspectedField = value;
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
        
        public long HydrantRegNo {
            get {
                return this.hydrantRegNoField;
            }
            set {
                this.hydrantRegNoField = value;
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
        
        public System.DateTime NextInsDttm {
            get {
                return this.nextInsDttmField;
            }
            set {
                this.nextInsDttmField = value;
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
        
        public short IsDryHydrant {
            get {
                return this.isDryHydrantField;
            }
            set {
                this.isDryHydrantField = value;
            }
        }
        
        public long UtilityCompanyID {
            get {
                return this.utilityCompanyIDField;
            }
            set {
                this.utilityCompanyIDField = value;
            }
        }
        
        public short IsService {
            get {
                return this.isServiceField;
            }
            set {
                this.isServiceField = value;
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
        
        public string CrossStreet {
            get {
                return this.crossStreetField;
            }
            set {
                this.crossStreetField = value;
            }
        }
        
        public string OrificeType {
            get {
                return this.orificeTypeField;
            }
            set {
                this.orificeTypeField = value;
            }
        }
        
        public decimal OutletSize1 {
            get {
                return this.outletSize1Field;
            }
            set {
                this.outletSize1Field = value;
            }
        }
        
        public decimal OutletSize2 {
            get {
                return this.outletSize2Field;
            }
            set {
                this.outletSize2Field = value;
            }
        }
        
        public decimal Coefficient {
            get {
                return this.coefficientField;
            }
            set {
                this.coefficientField = value;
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
        
        public decimal MeasureFlow {
            get {
                return this.measureFlowField;
            }
            set {
                this.measureFlowField = value;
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
        
        public string ActivityType {
            get {
                return this.activityTypeField;
            }
            set {
                this.activityTypeField = value;
            }
        }
    }
}
