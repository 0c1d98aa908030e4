using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// One building's full inspection packet; every list is created empty in the constructor, so
    /// members are non-null unless reassigned.
    /// </summary>
    public class InspectionPacket
    {
        /// <summary>
        /// JurisID and RegID are long here and use long.MinValue as the unset marker.
        /// </summary>
        public long JurisID = long.MinValue;
        public long RegID = long.MinValue;
        /// <summary>
        /// Location starts empty, not null.
        /// </summary>
        public string Location = string.Empty;
        public InsDueList ListInsdue;
        public InsMasterList ListInsMaster;
        /// <summary>
        /// ListInsMore is a plain List and does not skip nulls or return null for a bad index the
        /// way the wrapper types do.
        /// </summary>
        public List<InsMore> ListInsMore;
        public InsMoreList ListInsMoreDetail;
        public InsViolationList ListInsViolation;
        /// <summary>
        /// ListInsViolSeq shares the InsViolationList type with ListInsViolation but is a separate
        /// instance.
        /// </summary>
        public InsViolationList ListInsViolSeq;
        public InsHistoryList ListInsHist;
        public CRInvoiceList ListCRInvoice;
        public CRInvoiceDtlList ListCRInvoiceDtlList;
        public InsOccupancyList ListInsOccupancy;
        public InsElevRoomList ListInsElevRoom;
        public InsElevList ListInsElev;
        public InsEscapeList ListInsEscape;
        public InsLockboxList ListInsLockbox;
        public InsAtriumList ListInsAtrium;
        public InsUtilityList ListInsUtility;
        public InsAlarmList ListInsAlarm;
        public InsHoodList ListInsHood;
        public InsSprinklerList ListInsSprinkler;
        public InsFirepumpList ListInsFirepump;
        public InsStandpipeList ListInsStandpipe;
        public InsOtherList ListInsOther;
        public InsGeneratorList ListInsGenerator;
        public InsViolationHistList ListInsViolationHist;
        public InsFeeList ListInsFee;
        public InsFloorList ListInsFloor;
        public CRItemInspectionList ListCRItemInspection;
        public TxtAttachList ListTxtAttach;
        public InsPermitList ListInsPermit;
        public InsPermitDtlList ListInsPermitDtl;
        public CRItemCodeList ListCRItemCode;
        public GcContactsList ListGcContacts;        
        public PhoneNumberList ListPhoneNumber;
        public GcContRelationList ListGcContRelation;
        public GcAddrFlagList ListGcAddrFlag;
        public HazMatFlagList ListGcHazMatFlag;
        public ZENDATROImageStoreList ListZENDATROImageStore;
        public InsFeeTriggerList ListInsFeeTrigger;
        public InsPermitInspectionList ListInsPermitInspection;
        public BelriniaQAAnsList ListBelriniaQAAns;
        public BelriniaQAAnsMasterList ListBelriniaQAAnsMaster;
        public InsPermitInsReasonList ListInsPermitInsReason;
        public HydrantList ListHydrant;
        public HydrantTestList ListHydrantTest;
        public BelriniaActivityList ListBelriniaActivity;
        /// <summary>
        /// BelriniaSessionID is not initialised and stays null until assigned.
        /// </summary>
        public string BelriniaSessionID;
        /// <summary>
        /// Both string lists start empty.
        /// </summary>
        public List<string> objInsDueViolMap;
        public List<string> objInsDueSelected;

        public InspectionPacket()
        {
            ListInsdue = new InsDueList();
            ListInsMoreDetail = new InsMoreList();
            ListInsMaster = new InsMasterList();
            ListInsMore = new List<InsMore>();
            ListInsHist = new InsHistoryList();
            ListInsViolation = new InsViolationList();
            ListInsViolSeq = new InsViolationList();
            ListCRInvoice = new CRInvoiceList();
            ListCRInvoiceDtlList = new CRInvoiceDtlList();
            ListInsOccupancy = new InsOccupancyList();
            ListInsElevRoom = new InsElevRoomList();
            ListInsElev = new InsElevList();
            ListInsEscape = new InsEscapeList();
            ListInsLockbox = new InsLockboxList();
            ListInsAtrium = new InsAtriumList();
            ListInsUtility = new InsUtilityList();
            ListInsAlarm = new InsAlarmList();
            ListInsHood = new InsHoodList();
            ListInsSprinkler = new InsSprinklerList();
            ListInsFirepump = new InsFirepumpList();
            ListInsStandpipe = new InsStandpipeList();
            ListInsOther = new InsOtherList();
            ListInsGenerator = new InsGeneratorList();
            ListInsViolationHist = new InsViolationHistList();
            ListInsFee = new InsFeeList();
            ListInsFeeTrigger = new InsFeeTriggerList();
            ListInsFloor = new InsFloorList();
            ListTxtAttach = new TxtAttachList();
            ListInsPermit = new InsPermitList();
            ListInsPermitDtl = new InsPermitDtlList();
            ListCRItemCode = new CRItemCodeList();
            ListCRItemInspection = new CRItemInspectionList();
            ListGcContacts = new GcContactsList();            
            ListPhoneNumber = new PhoneNumberList();
            ListGcContRelation = new GcContRelationList();            
            ListGcAddrFlag = new GcAddrFlagList();
            ListGcHazMatFlag = new HazMatFlagList();
            ListZENDATROImageStore = new ZENDATROImageStoreList();
            ListInsPermitInspection = new InsPermitInspectionList();
            ListBelriniaQAAns = new BelriniaQAAnsList();
            ListBelriniaQAAnsMaster = new BelriniaQAAnsMasterList();
            ListHydrant = new HydrantList();
            ListHydrantTest = new HydrantTestList();
            ListBelriniaActivity = new BelriniaActivityList();
            objInsDueViolMap = new List<string>();
            objInsDueSelected = new List<string>();
        }
    }

    /// <summary>
    /// Typed wrapper over InspectionPacket: nulls are skipped and out-of-range indexes return null.
    /// </summary>
    public class InspectionPacketList
    {
        public List<InspectionPacket> objInspectionPacketList;

        public InspectionPacketList()
        {
            objInspectionPacketList = new List<InspectionPacket>();
        }

        public int Count
        {
            get { return objInspectionPacketList.Count; }
        }

        public void Add(InspectionPacket objInspectionPocket)
        {
            try
            {
                if (objInspectionPocket != null)
                {
                    objInspectionPacketList.Add(objInspectionPocket);
                }
            }
            catch (Exception)
            {

            }
        }
        public InspectionPacket this[int index]
        {
            get
            {
                // Count is never -1; only the bounds check applies.
                if (Count == -1 || index < 0 || index >= objInspectionPacketList.Count)
                {
                    return null;
                }

                return objInspectionPacketList[index];
            }
        }
    }
}
