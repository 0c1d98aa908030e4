namespace RemoteInspection.WSInterface.Android.phone.elnevex.com
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "http://ezfireremoteinspection.elnevex.com/")]
    public class BelriniaActivity
    {
        /// <remarks/>
        public BelriniaActPF objBelriniaActPF { get; set; }


        /// <remarks/>
        public string cMode { get; set; }

        /// <remarks/>
        public BelriniaActVisitorList objBelriniaActVisitorList { get; set; }

        /// <remarks/>
        public BelriniaActPartList objBelriniaActPartList { get; set; }

        /// <remarks/>
        public BelriniaActPFList objBelriniaActPFList { get; set; }

        /// <remarks/>
        public int iPageNo { get; set; }

        /// <remarks/>
        public int iGridPageSize { get; set; }

        /// <remarks/>
        public int CategoryGroupParameter { get; set; }

        /// <remarks/>
        public BelriniaActAssignedPFList objBelriniaActAssignedPFList { get; set; }

        /// <remarks/>
        public BelriniaActAssignedDivisionList objBelriniaActAssignedDivisionList { get; set; }

        /// <remarks/>
        public BelriniaActOtherAssignedPFList objBelriniaActOtherAssignedPFList { get; set; }

        /// <remarks/>
        public BelriniaActOtherAssignedDivisionList objBelriniaActOtherAssignedDivisionList { get; set; }

        /// <remarks/>
        public BelriniaOccupantInfo objBelriniaOccupantInfo { get; set; }

        /// <remarks/>
        public BelriniaDetectorInfoList objBelriniaDetectorInfoList { get; set; }

        /// <remarks/>
        public string sRecurrenceRule { get; set; }

        /// <remarks/>
        public int ProductID { get; set; }

        /// <remarks/>
        public string FleetLogType { get; set; }

        /// <remarks/>
        public bool IsPendingOnly { get; set; }

        /// <remarks/>
        public long BelriniaActivityID { get; set; }

        /// <remarks/>
        public short ApprovalRequest { get; set; }

        /// <remarks/>
        public int ScreenId { get; set; }

        /// <remarks/>
        public int JurisID { get; set; }

        /// <remarks/>
        public long ActivityNo { get; set; }

        /// <remarks/>
        public long ReportedPFID { get; set; }

        /// <remarks/>
        public System.DateTime EntryDttm { get; set; }

        /// <remarks/>
        public string ActivityStatus { get; set; }

        /// <remarks/>
        public long VehID { get; set; }

        /// <remarks/>
        public long JMBuildID { get; set; }

        /// <remarks/>
        public long JMFloorID { get; set; }

        /// <remarks/>
        public long JMPodID { get; set; }

        /// <remarks/>
        public long JMCellID { get; set; }

        /// <remarks/>
        public long StationID { get; set; }

        /// <remarks/>
        public string Category { get; set; }

        /// <remarks/>
        public string SubCategory { get; set; }

        /// <remarks/>
        public string ActivityType { get; set; }

        /// <remarks/>
        public string Custom { get; set; }

        /// <remarks/>
        public System.DateTime ActivityDttm { get; set; }

        /// <remarks/>
        public string Priority { get; set; }

        /// <remarks/>
        public string Subject { get; set; }

        /// <remarks/>
        public string LogDetail { get; set; }

        /// <remarks/>
        public System.DateTime DueDttm { get; set; }

        /// <remarks/>
        public string RefType { get; set; }

        /// <remarks/>
        public string RefNbr { get; set; }

        /// <remarks/>
        public System.DateTime CompletedDttm { get; set; }

        /// <remarks/>
        public decimal CurMileage { get; set; }

        /// <remarks/>
        public int Hours { get; set; }

        /// <remarks/>
        public int MaintainHrs { get; set; }

        /// <remarks/>
        public short IsCms { get; set; }

        /// <remarks/>
        public string Custom1 { get; set; }

        /// <remarks/>
        public string Custom2 { get; set; }

        /// <remarks/>
        public long CreatedPFID { get; set; }

        /// <remarks/>
        public System.DateTime CreatedDttm { get; set; }

        /// <remarks/>
        public long ModifiedPFID { get; set; }

        /// <remarks/>
        public System.DateTime ModifiedDttm { get; set; }

        /// <remarks/>
        public System.DateTime ActivityDttmTo { get; set; }

        /// <remarks/>
        public short AllDays { get; set; }

        /// <remarks/>
        public short ShowCal { get; set; }

        /// <remarks/>
        public long AssignedTo { get; set; }

        /// <remarks/>
        public string FollowUpBy { get; set; }

        /// <remarks/>
        public string Division { get; set; }

        /// <remarks/>
        public string Section { get; set; }

        /// <remarks/>
        public string Squad { get; set; }

        /// <remarks/>
        public string Team { get; set; }

        /// <remarks/>
        public string Shift { get; set; }

        /// <remarks/>
        public string LName { get; set; }

        /// <remarks/>
        public string FName { get; set; }

        /// <remarks/>
        public string ProgName { get; set; }

        /// <remarks/>
        public string StatusCHGTxt { get; set; }

        /// <remarks/>
        public decimal Quantity { get; set; }

        /// <remarks/>
        public string LocName { get; set; }

        /// <remarks/>
        public long ContactName { get; set; }

        /// <remarks/>
        public string ContactInfo { get; set; }

        /// <remarks/>
        public int AdultsCnt { get; set; }

        /// <remarks/>
        public int ChildCnt { get; set; }

        /// <remarks/>
        public long UnitID { get; set; }

        /// <remarks/>
        public string MultipleActivityType { get; set; }

        /// <remarks/>
        public string MultipleUnitID { get; set; }

        /// <remarks/>
        public string MultipleStationID { get; set; }

        /// <remarks/>
        public string MultipleShiftPlatoonID { get; set; }

        /// <remarks/>
        public string MultipleDistrictID { get; set; }

        /// <remarks/>
        public string AssignedPFStation { get; set; }

        /// <remarks/>
        public string AssignedShift { get; set; }

        /// <remarks/>
        public string Type { get; set; }

        /// <remarks/>
        public long RefID { get; set; }

        /// <remarks/>
        public short RecType { get; set; }

        /// <remarks/>
        public long InventoryID { get; set; }

        /// <remarks/>
        public System.DateTime SchFrmDttm { get; set; }

        /// <remarks/>
        public System.DateTime SchToDttm { get; set; }

        /// <remarks/>
        public long EvtType { get; set; }

        /// <remarks/>
        public short IsSchAllDays { get; set; }

        /// <remarks/>
        public long ResourceID { get; set; }

        /// <remarks/>
        public string Approval { get; set; }

        /// <remarks/>
        public string PFActivity { get; set; }

        /// <remarks/>
        public string PFStatus { get; set; }

        /// <remarks/>
        public bool IsTodayLog { get; set; }

        /// <remarks/>
        public string PayScale { get; set; }

        /// <remarks/>
        public string HoursWorked { get; set; }

        /// <remarks/>
        public string HoursCredits { get; set; }

        /// <remarks/>
        public string MultiplePFIDS { get; set; }

        /// <remarks/>
        public string PFID { get; set; }

        /// <remarks/>
        public short IsShowWhiteBoard { get; set; }

        /// <remarks/>
        public short IsPrivate { get; set; }

        /// <remarks/>
        public long CustID { get; set; }

        /// <remarks/>
        public long CustContactID { get; set; }

        /// <remarks/>
        public System.DateTime FollowUpByDttm { get; set; }

        /// <remarks/>
        public long CrmRefID { get; set; }

        /// <remarks/>
        public string CategoryGroup { get; set; }

        /// <remarks/>
        public short IsReportable { get; set; }

        /// <remarks/>
        public long CellConfigID { get; set; }

        /// <remarks/>
        public short IsSendNotice { get; set; }

        /// <remarks/>
        public string MultipleAssignToPFIDS { get; set; }

        /// <remarks/>
        public System.DateTime ExpireDttm { get; set; }

        /// <remarks/>
        public string Location { get; set; }

        /// <remarks/>
        public long StreetID { get; set; }

        /// <remarks/>
        public string Premise { get; set; }

        /// <remarks/>
        public string AptNo { get; set; }

        /// <remarks/>
        public long VendorID { get; set; }

        /// <remarks/>
        public decimal VendorCost { get; set; }

        /// <remarks/>
        public string Cell { get; set; }

        /// <remarks/>
        public string LocationAlt { get; set; }

        /// <remarks/>
        public System.DateTime FromDttm { get; set; }

        /// <remarks/>
        public short IsCADEvent { get; set; }

        /// <remarks/>
        public int CurrentAerialHrs { get; set; }

        /// <remarks/>
        public string TimeRangeFrom { get; set; }

        /// <remarks/>
        public string TimeRangeTo { get; set; }

        /// <remarks/>
        public string CustName { get; set; }

        /// <remarks/>
        public string PrevOrCurrentVendor { get; set; }

        /// <remarks/>
        public string Notes { get; set; }

        /// <remarks/>
        public System.DateTime FollowUp { get; set; }

        /// <remarks/>
        public long ActivityID { get; set; }

        /// <remarks/>
        public long LeadCustID { get; set; }

        /// <remarks/>
        public long BelriniaAssocID { get; set; }

        /// <remarks/>
        public long PCVendor { get; set; }

        /// <remarks/>
        public string Municipality { get; set; }
    }
}
