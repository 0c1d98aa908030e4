/*
 * Gives fixed integer codes to named tables and lookups, with related names kept in nearby number
 * ranges.
 */
namespace RemoteInspection.DB
{
    /// <summary>
    /// Every member has an explicit value, so adding or reordering members leaves the others'
    /// numbers unchanged; editing a number changes it for every user of that member.
    /// </summary>
    public enum TableID
    {
        /// <summary>
        /// Values rise strictly from 100 to 998 with no repeats, so each number maps back to at
        /// most one name.
        /// </summary>
        Juris = 100,
        PersonnelFire = 108,
        Supervisor = 109,
        Personnel = 110,
        PersonnelMore = 111,
        RolesAllowed = 112,

        PFAllowCode = 113,
        /// <summary>
        /// Gaps such as 114 and 119 have no name: Enum.IsDefined returns false for them, and
        /// casting such an int still yields a TableID with no name.
        /// </summary>
        PFGuest = 115,
        PFFacility = 116,
        PFInstructor = 117,
        PFCourse = 118,

        // Custom TableID for Coded
        Coded = 120,
        PFTour = 121,
        PFTime = 122,
        PFRotation = 123,
        PFShift = 124,

        UnitPosition = 125,
        ScheduleUnit = 126,

        //Custom table ID used in screen Repository and ScreenFrmRepository
        Repository = 131,
        ScreenRepository = 132,
        FormRepository = 133,
        LinkScreen = 134,

        //Custom table id for calendar name
        ZENDATROCalendarName = 135,
        ScreenFrmRepository = 136,
        ModuleRepository = 137,


        KRole = 140,
        ExtKRole = 141,

        Station = 150,

        Message = 160,

        TxtMaster = 170,

        FireTxtMaster = 172,
        MsgReview = 180,

        PhoneBook = 185,

        SchEvent = 186,
        ScheduleCase = 187,
        SchResource = 188,

        Terminal = 190,
        DispatchRoutes = 191,
        CADCustomizeName = 192,

        GcLog = 270,

        ORI = 280,
        Zip = 290,

        NameRef = 300,
        RptNameRef = 305,

        CRMVendor = 351,

        BelriniaQASection = 376,
        BelriniaQAQns = 377,
        CodedType = 378,
        BelriniaQARepLink = 379,
        BelriniaQA = 380,

        JMSBuilding = 399,
        JMSBuildFloorLookup = 400,
        JMSBuildPod = 401,
        JMSBuildPodLookUp = 402,
        JMSBuildCellLookUp = 403,
        VisitorLogCameraConfig = 404,
        JMSHoldingCell = 405,
        ConseqCharge = 406,

        JMSBuildFloor = 407,
        JMSBuildPodLookUp4Floor = 408,
        /// <summary>
        /// Values 410 to 414 are unused, so the next member starts at 415.
        /// </summary>
        FreeContainerID = 409,
        JMSRlsType = 415,
        FrcClsBking = 416,

        JMSChrgDocType = 450,
        JMSChrgDispo = 451,
        JMSSubCategory = 452,
        JMSActivityType = 453,
        JMSCategory = 454,

        HouseCheck = 475,

        Complaint = 476,

        JCMItem = 480,
        JCMItemForStack = 481,
        JCMBilling = 482,
        JCMMedia = 483,
        JCMFundAccounts = 484,

        CFSCode = 500,
        /// <summary>
        /// CFSClass sits between the CFS codes and Disposition, so a member added near this range
        /// needs a free number that keeps the ascending order.
        /// </summary>
        CADCFSAndBoth = 502,
        CADCFSCode = 504,
        MgmtCFSAndBoth = 506,
        MgmtCFSCode = 508,

        CFSClass = 510,

        Disposition = 520,
        Charge = 530,

        KPIXMLMst = 535,
        KPIXMLMstNonRoot = 536,
        KPIXMLMstBlank = 537,
        KPIXMLDataTbl = 538,
        KPIXMLTblDisp = 539,

        Unitc = 540,

        CADTrigger = 545,

        UcrCode = 550,

        CADDisposition = 560,
        CBEDisposition = 564,
        NIBRS = 570,
        ChargeNibrs = 571,

        NCICCode = 575,

        AlCompany = 580,
        WarrantType = 590,
        AlType = 600,

        CADSysCC = 601,
        CADUserCC = 602,


        CFSLor = 610,

        GCNpa = 620,

        VehicleMM = 630,

        TowVendor = 640,

        Vehicle = 641,

        UCRDispoAdult = 642,
        UCRDispoJuvenile = 643,

        ORCOffense = 644,

        ChargeModifier = 645,
        BookingMainCharge = 646,
        ORCChargeOH = 647,
        OrdinanceOH = 648,

        Municipality = 650,
        Courts = 651,
        CrtRegCode = 652,

        ZENDATROTable = 653,
        ZENDATROSection = 654,
        ZENDATROQuery = 655,
        ZENDATROAllTables = 656,
        ZENDATROColumns = 657,
        ZENDATROSelecCol = 658,
        ZENDATROQryAction = 659,
        ZENDATROUserQuery = 660,

        RefundToCourt = 661,
        RefundToOtherAgency = 662,

        CMCode = 700,

        MgmtDisposition = 720,

        MgmtDispositionClose = 740,

        InterviewRoomCameraConfig = 744,
        InterviewRoomCameraConfigLookUp = 745,

        PropNCIC = 750,
        PropLocation = 751,
        PropAuditDtl = 752,

        PawnDealer = 760,
        PawnCustomer = 770,

        JMSDoctor = 780,

        JMSDentalDoctor = 781,
        MedicalFlag = 782,

        JmsOffense = 783,

        JFMIncSanction = 784,

        FireRA = 801,
        FireStationAllJuris = 802,

        FireStation = 803,
        FireStationName = 804,

        FireRunAssign = 805,

        HazMat = 810,
        IncHazMat = 811,

        FireCFS = 821,
        FireUnit = 823,
        FireUnitAllJuris = 824,

        FIncUnitRptPFExp = 825,

        EMSAgency = 835,
        EMSEquipConfig = 836,
        EMSCrew = 837,
        EMSMisCharges = 838,
        EMSTransportCharges = 839,
        EMSAdditionalCharges = 840,
        EMSFacility = 841,
        EMSMillageConfig = 842,

        InvStorageLocation = 843,
        InvUPC = 844,
        InventoryNo = 845,

        EMSRespondUnit = 846,
        EMSPriorAid = 847,
        EMSTransported = 848,
        EMSButtonType = 849,

        InsElevRoom = 850,
        InsPermitType = 851,
        InsViolCode = 852,
        InsViolSect = 853,
        InsCycle = 854,
        InsHydViolCode = 855,
        InsType = 856,
        InsCheckList = 857,
        EMSState = 861,
        EMSCounty = 862,
        EMSCensusTract = 863,
        EMSZip = 864,

        EMSAgencyProcedures = 865,
        EMSAgencyMedications = 866,
        EMSProtocols = 867,
        EMSColumnName = 868,

        CubeConfigName = 871,
        CubeName = 872,
        SrchConfigInq = 873,

        NfHazmatMaster = 881,

        CvlPaperType = 901,
        CvlDistrictCode = 902,
        CvlServiceAction = 903,
        CvlCCAPClass = 904,
        /// <summary>
        /// Enum.Parse is case-sensitive by default, so this lower-case name does not match the name
        /// "CvlServiceArea" unless the parse ignores case.
        /// </summary>
        cvlservicearea = 905,

        TRCustomer = 950,
        TRVendor = 951,

        /// <summary>
        /// The underscore is part of the name, so ToString returns TR_MJCustomer exactly as
        /// written.
        /// </summary>
        TR_MJCustomer = 952,

        TRCustContact = 954,
        TRItemMaster = 960,
        TRKB = 990,
        TRTrack = 991,

        ReportedBy = 992,

        TRRelease = 993,
        TrackNo = 994,
        TREmployee = 995,
        /// <summary>
        /// Tr_Document and Tr_ProjPhase use the "Tr_" spelling, unlike the "TR" members above, so
        /// name-based lookups must use this exact case and underscore.
        /// </summary>
        Tr_Document = 996,

        Tr_ProjPhase = 997,
        /// <summary>
        /// Last member, at 998; values up to 999 still fit the three-digit pattern of this list.
        /// </summary>
        Tr_ActCustomer = 998
    }
}
