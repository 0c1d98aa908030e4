#pragma warning disable 1591

namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public partial class InsMaster {
        
        private long regIDField;
        
        private int jurisIDField;
        
        private long regNoField;
        
        private string regNbrField;
        
        private string buildStatusField;
        
        private System.DateTime regDttmField;
        
        private string locationField;
        
        private long streetIDField;
        
        private string premiseField;
        
        private string aptNoField;
        
        private long nameIDField;
        
        private string insZoneField;
        
        private System.DateTime lastInsDttmField;
        
        private System.DateTime nextInsDttmField;
        
        private decimal regAmtField;
        
        private string insCycleField;
        
        private short baseMonthField;
        
        private string licenseNbrField;
        
        private string stateRegNbrField;
        
        private string landUseField;
        
        private string lHUCodeField;
        
        private string propUseField;
        
        private string complexField;
        
        private string mixedUseField;
        
        private string fixPropUseField;
        
        private string constField;
        
        private short constYearField;
        
        private string roofCoverField;
        
        private string trussField;
        
        private int heightField;
        
        private int footprintSizeField;
        
        private int totalSqFeetField;
        
        private int storiesAboveField;
        
        private int storiesBelowField;
        
        private string exitsField;
        
        private string commentsField;
        
        private short stairwellsField;
        
        private short isSkylightsField;
        
        private short enclosedField;
        
        private short isAptField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private short isEmailNoticeField;
        
        private string distField;
        
        private string subDistField;
        
        private string otherMonthField;
        
        private string xRef1Field;
        
        private string xRef2Field;
        
        private System.DateTime inspectedDttmField;
        
        private string trussRoofField;
        
        private string cityField;
        
        private string stateField;
        
        private string zipField;
        
        private string storiesLocationField;
        
        private long rangeIDField;
        
        private short isZoneUpdateField;
        
        private string insGroupField;
        
        private short insOrderField;
        
        private short isFPBField;
        
        private long checkListIDField;
        
        private long parentRegIDField;
        
        private short isRegClosedField;
        
        private string regCloseReasonField;
        
        private long noticeToIDField;
        
        private string kBlockField;
        
        private string lotField;
        
        private string ownerTypeField;
        
        private string bearingWallsField;
        
        private string ceilingField;
        
        private short isTenantOccupiedField;
        
        private int lengthField;
        
        private int widthField;
        
        private short isAtticField;
        
        private string electricalWiringField;
        
        private string entryPointsField;
        
        private string egressLightingField;
        
        private string fireWallsField;
        
        private short isSeasonalField;
        
        private string floorConstructionField;
        
        private string bOCAGroupField;
        
        private System.DateTime regClosedDttmField;
        
        private string additionalDetailsField;
        
        private string exitDoorsField;
        
        private int totalGPMField;
        
        private short isParentBillField;
        
        private short isExpAField;
        
        private short isExpBField;
        
        private short isExpCField;
        
        private short isExpDField;
        
        private string municipalityField;
        
        private short isShowBaseAddrField;
        
        private decimal latitudeField;
        
        private decimal longitudeField;
        
        private string hoursOfOperationField;
        
        private string trussTypeField;
        
        private System.DateTime nextDueDttmField;
        
        private System.Nullable<long> gcAddrIDField;
        
        private short noOfFloorsField;
        
        private string electricField;
        
        private string heatingField;
        
        private short isExitSignsField;
        
        private short isBasementField;
        
        private short isEmergencyLightsField;
        
        private short isRoofHatchesField;
        
        private short isExtinguishersField;
        
        private string validCOField;
        
        private System.DateTime validCODttmField;
        
        private short isCopyContactField;
        
        private short isCopyAttachmentField;
        
        private short isCopyFeesField;
        
        private short isCopyHazmatField;
        
        private short regClosedField;
        
        private long oldRegIDField;
        
        private string lastNameField;
        
        private string firstNameField;
        
        private string businessNameField;
        
        private long contactGroupIDField;
        
        private string deviceNametypeField;
        
        private string occupancyNametypeField;
        
        private string phoneNbrField;
        
        private string phoneTypeField;
        
        private string extensionField;
        
        private long baseStreetIDField;
        
        private string basePremiseField;
        
        private string baseAptNoField;
        
        private string baseStreetNameField;
        
        private InsMoreList objInsMoreListField;
        
        private long imgIDField;
        
        private string totalBalanceField;
        
        private string prefixField;
        
        private string streetNameField;
        
        private string streetTypeField;
        
        private string streetSuffixField;
        
        private string basePrefixField;
        
        private string baseSuffixField;
        
        private short isHazmatFlagsField;
        
        private short isAddressFlagsField;
        
        private int isCriticalFlagField;
        
        /// <remarks/>
        public long RegID {
            get {
                return this.regIDField;
            }
            set {
                this.regIDField = value;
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
        public long RegNo {
            get {
                return this.regNoField;
            }
            set {
                this.regNoField = value;
            }
        }
        
        /// <remarks/>
        public string RegNbr {
            get {
                return this.regNbrField;
            }
            set {
                this.regNbrField = value;
            }
        }
        
        /// <remarks/>
        public string BuildStatus {
            get {
                return this.buildStatusField;
            }
            set {
                this.buildStatusField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime RegDttm {
            get {
                return this.regDttmField;
            }
            set {
                this.regDttmField = value;
            }
        }
        
        /// <remarks/>
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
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
        public long NameID {
            get {
                return this.nameIDField;
            }
            set {
                this.nameIDField = value;
            }
        }
        
        /// <remarks/>
        public string InsZone {
            get {
                return this.insZoneField;
            }
            set {
                this.insZoneField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime LastInsDttm {
            get {
                return this.lastInsDttmField;
            }
            set {
                this.lastInsDttmField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime NextInsDttm {
            get {
                return this.nextInsDttmField;
            }
            set {
                this.nextInsDttmField = value;
            }
        }
        
        /// <remarks/>
        public decimal RegAmt {
            get {
                return this.regAmtField;
            }
            set {
                this.regAmtField = value;
            }
        }
        
        /// <remarks/>
        public string InsCycle {
            get {
                return this.insCycleField;
            }
            set {
                this.insCycleField = value;
            }
        }
        
        /// <remarks/>
        public short BaseMonth {
            get {
                return this.baseMonthField;
            }
            set {
                this.baseMonthField = value;
            }
        }
        
        /// <remarks/>
        public string LicenseNbr {
            get {
                return this.licenseNbrField;
            }
            set {
                this.licenseNbrField = value;
            }
        }
        
        /// <remarks/>
        public string StateRegNbr {
            get {
                return this.stateRegNbrField;
            }
            set {
                this.stateRegNbrField = value;
            }
        }
        
        /// <remarks/>
        public string LandUse {
            get {
                return this.landUseField;
            }
            set {
                this.landUseField = value;
            }
        }
        
        /// <remarks/>
        public string LHUCode {
            get {
                return this.lHUCodeField;
            }
            set {
                this.lHUCodeField = value;
            }
        }
        
        /// <remarks/>
        public string PropUse {
            get {
                return this.propUseField;
            }
            set {
                this.propUseField = value;
            }
        }
        
        /// <remarks/>
        public string Complex {
            get {
                return this.complexField;
            }
            set {
                this.complexField = value;
            }
        }
        
        /// <remarks/>
        public string MixedUse {
            get {
                return this.mixedUseField;
            }
            set {
                this.mixedUseField = value;
            }
        }
        
        /// <remarks/>
        public string FixPropUse {
            get {
                return this.fixPropUseField;
            }
            set {
                this.fixPropUseField = value;
            }
        }
        
        /// <remarks/>
        public string Const {
            get {
                return this.constField;
            }
            set {
                this.constField = value;
            }
        }
        
        /// <remarks/>
        public short ConstYear {
            get {
                return this.constYearField;
            }
            set {
                this.constYearField = value;
            }
        }
        
        /// <remarks/>
        public string RoofCover {
            get {
                return this.roofCoverField;
            }
            set {
                this.roofCoverField = value;
            }
        }
        
        /// <remarks/>
        public string Truss {
            get {
                return this.trussField;
            }
            set {
                this.trussField = value;
            }
        }
        
        /// <remarks/>
        public int Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        /// <remarks/>
        public int FootprintSize {
            get {
                return this.footprintSizeField;
            }
            set {
                this.footprintSizeField = value;
            }
        }
        
        /// <remarks/>
        public int TotalSqFeet {
            get {
                return this.totalSqFeetField;
            }
            set {
                this.totalSqFeetField = value;
            }
        }
        
        /// <remarks/>
        public int StoriesAbove {
            get {
                return this.storiesAboveField;
            }
            set {
                this.storiesAboveField = value;
            }
        }
        
        /// <remarks/>
        public int StoriesBelow {
            get {
                return this.storiesBelowField;
            }
            set {
                this.storiesBelowField = value;
            }
        }
        
        /// <remarks/>
        public string Exits {
            get {
                return this.exitsField;
            }
            set {
                this.exitsField = value;
            }
        }
        
        /// <remarks/>
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        /// <remarks/>
        public short Stairwells {
            get {
                return this.stairwellsField;
            }
            set {
                this.stairwellsField = value;
            }
        }
        
        /// <remarks/>
        public short IsSkylights {
            get {
                return this.isSkylightsField;
            }
            set {
                this.isSkylightsField = value;
            }
        }
        
        /// <remarks/>
        public short Enclosed {
            get {
                return this.enclosedField;
            }
            set {
                this.enclosedField = value;
            }
        }
        
        /// <remarks/>
        public short IsApt {
            get {
                return this.isAptField;
            }
            set {
                this.isAptField = value;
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
        public short IsEmailNotice {
            get {
                return this.isEmailNoticeField;
            }
            set {
                this.isEmailNoticeField = value;
            }
        }
        
        /// <remarks/>
        public string Dist {
            get {
                return this.distField;
            }
            set {
                this.distField = value;
            }
        }
        
        /// <remarks/>
        public string SubDist {
            get {
                return this.subDistField;
            }
            set {
                this.subDistField = value;
            }
        }
        
        /// <remarks/>
        public string OtherMonth {
            get {
                return this.otherMonthField;
            }
            set {
                this.otherMonthField = value;
            }
        }
        
        /// <remarks/>
        public string XRef1 {
            get {
                return this.xRef1Field;
            }
            set {
                this.xRef1Field = value;
            }
        }
        
        /// <remarks/>
        public string XRef2 {
            get {
                return this.xRef2Field;
            }
            set {
                this.xRef2Field = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime InspectedDttm {
            get {
                return this.inspectedDttmField;
            }
            set {
                this.inspectedDttmField = value;
            }
        }
        
        /// <remarks/>
        public string TrussRoof {
            get {
                return this.trussRoofField;
            }
            set {
                this.trussRoofField = value;
            }
        }
        
        /// <remarks/>
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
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
        public string Zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
            }
        }
        
        /// <remarks/>
        public string StoriesLocation {
            get {
                return this.storiesLocationField;
            }
            set {
                this.storiesLocationField = value;
            }
        }
        
        /// <remarks/>
        public long RangeID {
            get {
                return this.rangeIDField;
            }
            set {
                this.rangeIDField = value;
            }
        }
        
        /// <remarks/>
        public short IsZoneUpdate {
            get {
                return this.isZoneUpdateField;
            }
            set {
                this.isZoneUpdateField = value;
            }
        }
        
        /// <remarks/>
        public string InsGroup {
            get {
                return this.insGroupField;
            }
            set {
                this.insGroupField = value;
            }
        }
        
        /// <remarks/>
        public short InsOrder {
            get {
                return this.insOrderField;
            }
            set {
                this.insOrderField = value;
            }
        }
        
        /// <remarks/>
        public short IsFPB {
            get {
                return this.isFPBField;
            }
            set {
                this.isFPBField = value;
            }
        }
        
        /// <remarks/>
        public long CheckListID {
            get {
                return this.checkListIDField;
            }
            set {
                this.checkListIDField = value;
            }
        }
        
        /// <remarks/>
        public long ParentRegID {
            get {
                return this.parentRegIDField;
            }
            set {
                this.parentRegIDField = value;
            }
        }
        
        /// <remarks/>
        public short IsRegClosed {
            get {
                return this.isRegClosedField;
            }
            set {
                this.isRegClosedField = value;
            }
        }
        
        /// <remarks/>
        public string RegCloseReason {
            get {
                return this.regCloseReasonField;
            }
            set {
                this.regCloseReasonField = value;
            }
        }
        
        /// <remarks/>
        public long NoticeToID {
            get {
                return this.noticeToIDField;
            }
            set {
                this.noticeToIDField = value;
            }
        }
        
        /// <remarks/>
        public string KBlock {
            get {
                return this.kBlockField;
            }
            set {
                this.kBlockField = value;
            }
        }
        
        /// <remarks/>
        public string Lot {
            get {
                return this.lotField;
            }
            set {
                this.lotField = value;
            }
        }
        
        /// <remarks/>
        public string OwnerType {
            get {
                return this.ownerTypeField;
            }
            set {
                this.ownerTypeField = value;
            }
        }
        
        /// <remarks/>
        public string BearingWalls {
            get {
                return this.bearingWallsField;
            }
            set {
                this.bearingWallsField = value;
            }
        }
        
        /// <remarks/>
        public string Ceiling {
            get {
                return this.ceilingField;
            }
            set {
                this.ceilingField = value;
            }
        }
        
        /// <remarks/>
        public short IsTenantOccupied {
            get {
                return this.isTenantOccupiedField;
            }
            set {
                this.isTenantOccupiedField = value;
            }
        }
        
        /// <remarks/>
        public int Length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        /// <remarks/>
        public int Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        /// <remarks/>
        public short IsAttic {
            get {
                return this.isAtticField;
            }
            set {
                this.isAtticField = value;
            }
        }
        
        /// <remarks/>
        public string ElectricalWiring {
            get {
                return this.electricalWiringField;
            }
            set {
                this.electricalWiringField = value;
            }
        }
        
        /// <remarks/>
        public string EntryPoints {
            get {
                return this.entryPointsField;
            }
            set {
                this.entryPointsField = value;
            }
        }
        
        /// <remarks/>
        public string EgressLighting {
            get {
                return this.egressLightingField;
            }
            set {
                this.egressLightingField = value;
            }
        }
        
        /// <remarks/>
        public string FireWalls {
            get {
                return this.fireWallsField;
            }
            set {
                this.fireWallsField = value;
            }
        }
        
        /// <remarks/>
        public short IsSeasonal {
            get {
                return this.isSeasonalField;
            }
            set {
                this.isSeasonalField = value;
            }
        }
        
        /// <remarks/>
        public string FloorConstruction {
            get {
                return this.floorConstructionField;
            }
            set {
                this.floorConstructionField = value;
            }
        }
        
        /// <remarks/>
        public string BOCAGroup {
            get {
                return this.bOCAGroupField;
            }
            set {
                this.bOCAGroupField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime RegClosedDttm {
            get {
                return this.regClosedDttmField;
            }
            set {
                this.regClosedDttmField = value;
            }
        }
        
        /// <remarks/>
        public string AdditionalDetails {
            get {
                return this.additionalDetailsField;
            }
            set {
                this.additionalDetailsField = value;
            }
        }
        
        /// <remarks/>
        public string ExitDoors {
            get {
                return this.exitDoorsField;
            }
            set {
                this.exitDoorsField = value;
            }
        }
        
        /// <remarks/>
        public int TotalGPM {
            get {
                return this.totalGPMField;
            }
            set {
                this.totalGPMField = value;
            }
        }
        
        /// <remarks/>
        public short IsParentBill {
            get {
                return this.isParentBillField;
            }
            set {
                this.isParentBillField = value;
            }
        }
        
        /// <remarks/>
        public short IsExpA {
            get {
                return this.isExpAField;
            }
            set {
                this.isExpAField = value;
            }
        }
        
        /// <remarks/>
        public short IsExpB {
            get {
                return this.isExpBField;
            }
            set {
                this.isExpBField = value;
            }
        }
        
        /// <remarks/>
        public short IsExpC {
            get {
                return this.isExpCField;
            }
            set {
                this.isExpCField = value;
            }
        }
        
        /// <remarks/>
        public short IsExpD {
            get {
                return this.isExpDField;
            }
            set {
                this.isExpDField = value;
            }
        }
        
        /// <remarks/>
        public string Municipality {
            get {
                return this.municipalityField;
            }
            set {
                this.municipalityField = value;
            }
        }
        
        /// <remarks/>
        public short IsShowBaseAddr {
            get {
                return this.isShowBaseAddrField;
            }
            set {
                this.isShowBaseAddrField = value;
            }
        }
        
        /// <remarks/>
        public decimal Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        /// <remarks/>
        public decimal Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        /// <remarks/>
        public string HoursOfOperation {
            get {
                return this.hoursOfOperationField;
            }
            set {
                this.hoursOfOperationField = value;
            }
        }
        
        /// <remarks/>
        public string TrussType {
            get {
                return this.trussTypeField;
            }
            set {
                this.trussTypeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime NextDueDttm {
            get {
                return this.nextDueDttmField;
            }
            set {
                this.nextDueDttmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> GcAddrID {
            get {
                return this.gcAddrIDField;
            }
            set {
                this.gcAddrIDField = value;
            }
        }
        
        /// <remarks/>
        public short NoOfFloors {
            get {
                return this.noOfFloorsField;
            }
            set {
                this.noOfFloorsField = value;
            }
        }
        
        /// <remarks/>
        public string Electric {
            get {
                return this.electricField;
            }
            set {
                this.electricField = value;
            }
        }
        
        /// <remarks/>
        public string Heating {
            get {
                return this.heatingField;
            }
            set {
                this.heatingField = value;
            }
        }
        
        /// <remarks/>
        public short IsExitSigns {
            get {
                return this.isExitSignsField;
            }
            set {
                this.isExitSignsField = value;
            }
        }
        
        /// <remarks/>
        public short IsBasement {
            get {
                return this.isBasementField;
            }
            set {
                this.isBasementField = value;
            }
        }
        
        /// <remarks/>
        public short IsEmergencyLights {
            get {
                return this.isEmergencyLightsField;
            }
            set {
                this.isEmergencyLightsField = value;
            }
        }
        
        /// <remarks/>
        public short IsRoofHatches {
            get {
                return this.isRoofHatchesField;
            }
            set {
                this.isRoofHatchesField = value;
            }
        }
        
        /// <remarks/>
        public short IsExtinguishers {
            get {
                return this.isExtinguishersField;
            }
            set {
                this.isExtinguishersField = value;
            }
        }
        
        /// <remarks/>
        public string ValidCO {
            get {
                return this.validCOField;
            }
            set {
                this.validCOField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ValidCODttm {
            get {
                return this.validCODttmField;
            }
            set {
                this.validCODttmField = value;
            }
        }
        
        /// <remarks/>
        public short IsCopyContact {
            get {
                return this.isCopyContactField;
            }
            set {
                this.isCopyContactField = value;
            }
        }
        
        /// <remarks/>
        public short IsCopyAttachment {
            get {
                return this.isCopyAttachmentField;
            }
            set {
                this.isCopyAttachmentField = value;
            }
        }
        
        /// <remarks/>
        public short IsCopyFees {
            get {
                return this.isCopyFeesField;
            }
            set {
                this.isCopyFeesField = value;
            }
        }
        
        /// <remarks/>
        public short IsCopyHazmat {
            get {
                return this.isCopyHazmatField;
            }
            set {
                this.isCopyHazmatField = value;
            }
        }
        
        /// <remarks/>
        public short RegClosed {
            get {
                return this.regClosedField;
            }
            set {
                this.regClosedField = value;
            }
        }
        
        /// <remarks/>
        public long OldRegID {
            get {
                return this.oldRegIDField;
            }
            set {
                this.oldRegIDField = value;
            }
        }
        
        /// <remarks/>
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        /// <remarks/>
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        /// <remarks/>
        public string BusinessName {
            get {
                return this.businessNameField;
            }
            set {
                this.businessNameField = value;
            }
        }
        
        /// <remarks/>
        public long ContactGroupID {
            get {
                return this.contactGroupIDField;
            }
            set {
                this.contactGroupIDField = value;
            }
        }
        
        /// <remarks/>
        public string DeviceNametype {
            get {
                return this.deviceNametypeField;
            }
            set {
                this.deviceNametypeField = value;
            }
        }
        
        /// <remarks/>
        public string OccupancyNametype {
            get {
                return this.occupancyNametypeField;
            }
            set {
                this.occupancyNametypeField = value;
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
        public string PhoneType {
            get {
                return this.phoneTypeField;
            }
            set {
                this.phoneTypeField = value;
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
        public long BaseStreetID {
            get {
                return this.baseStreetIDField;
            }
            set {
                this.baseStreetIDField = value;
            }
        }
        
        /// <remarks/>
        public string BasePremise {
            get {
                return this.basePremiseField;
            }
            set {
                this.basePremiseField = value;
            }
        }
        
        /// <remarks/>
        public string BaseAptNo {
            get {
                return this.baseAptNoField;
            }
            set {
                this.baseAptNoField = value;
            }
        }
        
        /// <remarks/>
        public string BaseStreetName {
            get {
                return this.baseStreetNameField;
            }
            set {
                this.baseStreetNameField = value;
            }
        }
        
        /// <remarks/>
        public InsMoreList objInsMoreList {
            get {
                return this.objInsMoreListField;
            }
            set {
                this.objInsMoreListField = value;
            }
        }
        
        /// <remarks/>
        public long ImgID {
            get {
                return this.imgIDField;
            }
            set {
                this.imgIDField = value;
            }
        }
        
        /// <remarks/>
        public string TotalBalance {
            get {
                return this.totalBalanceField;
            }
            set {
                this.totalBalanceField = value;
            }
        }
        
        /// <remarks/>
        public string Prefix {
            get {
                return this.prefixField;
            }
            set {
                this.prefixField = value;
            }
        }
        
        /// <remarks/>
        public string StreetName {
            get {
                return this.streetNameField;
            }
            set {
                this.streetNameField = value;
            }
        }
        
        /// <remarks/>
        public string StreetType {
            get {
                return this.streetTypeField;
            }
            set {
                this.streetTypeField = value;
            }
        }
        
        /// <remarks/>
        public string StreetSuffix {
            get {
                return this.streetSuffixField;
            }
            set {
                this.streetSuffixField = value;
            }
        }
        
        /// <remarks/>
        public string BasePrefix {
            get {
                return this.basePrefixField;
            }
            set {
                this.basePrefixField = value;
            }
        }
        
        /// <remarks/>
        public string BaseSuffix {
            get {
                return this.baseSuffixField;
            }
            set {
                this.baseSuffixField = value;
            }
        }
        
        /// <remarks/>
        public short IsHazmatFlags {
            get {
                return this.isHazmatFlagsField;
            }
            set {
                this.isHazmatFlagsField = value;
            }
        }
        
        /// <remarks/>
        public short IsAddressFlags {
            get {
                return this.isAddressFlagsField;
            }
            set {
                this.isAddressFlagsField = value;
            }
        }
        
        /// <remarks/>
        public int IsCriticalFlag {
            get {
                return this.isCriticalFlagField;
            }
            set {
                this.isCriticalFlagField = value;
            }
        }
    }
}

#pragma warning restore 1591
