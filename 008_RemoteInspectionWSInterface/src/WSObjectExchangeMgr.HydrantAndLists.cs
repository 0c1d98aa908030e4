/*
 * Converts web service proxy objects into inspection domain objects, and a few domain flag lists
 * back into proxy objects, by copying values field by field. The list converters walk the proxy
 * array or domain list by index and pass each element to the single-item overload of
 * ConvertToDomain or ConvertToWS that matches its type, so each list's result depends on those
 * element converters. A null argument yields null throughout. The single-object converters here
 * log any exception and return null, the permit inspection list converter rethrows, and the flag
 * list converters to the web service discard the exception.
 */
using System;
using System.Collections.Generic;

using ZENDATRO.Phoenix.Object.Inspection;

using static Belrinia.Global.Device.State;


namespace RemoteInspection.WSInterface
{
    public partial class WSObjectExchangeMgr
    {
        #region Domain - WebServie Object Conversion
        /// <summary>
        /// Builds a domain Hydrant by copying each proxy property into the domain property of the
        /// same name, with two differences: the proxy's IsDryHydrant goes into ISDryHydrant, and
        /// IsDeviceDB is never read from the proxy but is always set to 0. Callers therefore get
        /// null in two cases: a null argument, or a failed copy.
        /// </summary>
        public static Hydrant ConvertToDomain(RemoteInspection.WSInterface.Android.phone.elnevex.com.Hydrant objWSHydrant)
        {
            if (objWSHydrant == null)
            {
                return null;
            }

            try
            {
                return new Hydrant()
                {
                    HydrantID = objWSHydrant.HydrantID,

                    JurisID = objWSHydrant.JurisID,
                    HydrantNbr = objWSHydrant.HydrantNbr,
                    GridNbr = objWSHydrant.GridNbr,
                    IsAvailable = objWSHydrant.IsAvailable,
                    Location = objWSHydrant.Location,
                    StreeID = objWSHydrant.StreeID,
                    IntStreeID = objWSHydrant.IntStreeID,
                    IntSeqNo = objWSHydrant.IntSeqNo,
                    Premise = objWSHydrant.Premise,
                    AptNo = objWSHydrant.AptNo,
                    Distance = objWSHydrant.Distance,
                    Longitude = objWSHydrant.Longitude,
                    Latitude = objWSHydrant.Latitude,
                    IsMarker = objWSHydrant.IsMarker,
                    InstallDttm = objWSHydrant.InstallDttm,
                    PermitFrmDttm = objWSHydrant.PermitFrmDttm,
                    PermitToDttm = objWSHydrant.PermitToDttm,
                    UtilityComp = objWSHydrant.UtilityComp,
                    AltWater = objWSHydrant.AltWater,
                    IsRestrict = objWSHydrant.IsRestrict,
                    IsPrivate = objWSHydrant.IsPrivate,
                    ThreadSize = objWSHydrant.ThreadSize,
                    Flow = objWSHydrant.Flow,
                    Class = objWSHydrant.Class,
                    StaticPres = objWSHydrant.StaticPres,
                    ResidPres = objWSHydrant.ResidPres,
                    PitotPres = objWSHydrant.PitotPres,
                    MainSize = objWSHydrant.MainSize,
                    OutletSize = objWSHydrant.OutletSize,
                    Model = objWSHydrant.Model,
                    Color = objWSHydrant.Color,
                    PaintDttm = objWSHydrant.PaintDttm,
                    ValveLoc = objWSHydrant.ValveLoc,
                    InspectZone = objWSHydrant.InspectZone,
                    BaseMonth = objWSHydrant.BaseMonth,
                    RegAmt = objWSHydrant.RegAmt,
                    TestCycle = objWSHydrant.TestCycle,
                    TestDttm = objWSHydrant.TestDttm,
                    NextTestDttm = objWSHydrant.NextTestDttm,
                    CreatedPFID = objWSHydrant.CreatedPFID,
                    CreatedDttm = objWSHydrant.CreatedDttm,
                    ModifiedPFID = objWSHydrant.ModifiedPFID,
                    ModifiedDttm = objWSHydrant.ModifiedDttm,
                    Custom1 = objWSHydrant.Custom1,
                    Custom2 = objWSHydrant.Custom2,
                    NextHydrantNbr = objWSHydrant.NextHydrantNbr,
                    LastHydrantNbr = objWSHydrant.LastHydrantNbr,
                    OtherMonth = objWSHydrant.OtherMonth,
                    RegID = objWSHydrant.RegID,
                    HydrantRegNo = objWSHydrant.HydrantRegNo,
                    IsInsReq = objWSHydrant.IsInsReq,
                    XRef1 = objWSHydrant.XRef1,
                    ISDryHydrant = objWSHydrant.IsDryHydrant,
                    UtilityCompanyID = objWSHydrant.UtilityCompanyID,
                    IsService = objWSHydrant.IsService,
                    Reason = objWSHydrant.Reason,
                    CrossStreet = objWSHydrant.CrossStreet,
                    OrificeType = objWSHydrant.OrificeType,
                    OutletSize1 = objWSHydrant.OutletSize1,
                    OutletSize2 = objWSHydrant.OutletSize2,
                    Coefficient = objWSHydrant.Coefficient,
                    CalculatedFlow = objWSHydrant.CalculatedFlow,
                    MeasureFlow = objWSHydrant.MeasureFlow,
                    AvailFlow = objWSHydrant.AvailFlow,
                    IsDeviceDB = 0,
                    Comments = objWSHydrant.Comments

                };
            }
            catch (Exception ex)
            {
                // An exception from any property getter or setter in the initializer ends up here,
                // so a partly copied hydrant is never returned.
                ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Converts the proxy's ViolationHistList array into a domain InsViolationHistList in the
        /// same order, passing each element through the single-item overload below. A null element
        /// is added as null, not skipped, and an empty array gives an empty list rather than null.
        /// </summary>
        public static InsViolationHistList ConvertToDomain(RemoteInspection.WSInterface.Android.phone.elnevex.com.InsViolationHistList objWSInsViolationHistList)
        {
            if (objWSInsViolationHistList == null)
            {
                return null;
            }

            InsViolationHistList objDomInsViolationHistList = new InsViolationHistList();
            // The inner array is read with no null check, so it must be present whenever the
            // wrapper object is. Nothing in this method catches exceptions.
            for (int Index = 0; Index < objWSInsViolationHistList.ViolationHistList.Length; Index++)
            {
                objDomInsViolationHistList.Add(ConvertToDomain(objWSInsViolationHistList.ViolationHistList[Index]));
            }

            return objDomInsViolationHistList;
        }

        /// <summary>
        /// Copies every violation history property from the proxy into a new domain
        /// InsViolationHist under the same name, with no value transformed or defaulted.
        /// </summary>
        public static InsViolationHist ConvertToDomain(RemoteInspection.WSInterface.Android.phone.elnevex.com.InsViolationHist objWSInsViolationHist)
        {
            if (objWSInsViolationHist == null)
            {
                return null;
            }

            try
            {
                return new InsViolationHist()
                {
                    AbateDays = objWSInsViolationHist.AbateDays,
                    AbateDttm = objWSInsViolationHist.AbateDttm,
                    ActionID = objWSInsViolationHist.ActionID,
                    ActionPrint = objWSInsViolationHist.ActionPrint,
                    ActRequired = objWSInsViolationHist.ActRequired,
                    AddPenaltyAmt = objWSInsViolationHist.AddPenaltyAmt,
                    AppDttm = objWSInsViolationHist.AppDttm,
                    AppPFID = objWSInsViolationHist.AppPFID,
                    Category = objWSInsViolationHist.Category,
                    CheckListID = objWSInsViolationHist.CheckListID,
                    CreatedDttm = objWSInsViolationHist.CreatedDttm,
                    CreatedPFID = objWSInsViolationHist.CreatedPFID,
                    Custom1 = objWSInsViolationHist.Custom1,
                    Custom2 = objWSInsViolationHist.Custom2,
                    Floor = objWSInsViolationHist.Floor,
                    FloorID = objWSInsViolationHist.FloorID,
                    IHDeadLineDate = objWSInsViolationHist.IHDeadLineDate,
                    IHDeadLineTime = objWSInsViolationHist.IHDeadLineTime,
                    IHRemoved = objWSInsViolationHist.IHRemoved,
                    InsDttm = objWSInsViolationHist.InsDttm,
                    InsDueID = objWSInsViolationHist.InsDueID,
                    InsHistoryID = objWSInsViolationHist.InsHistoryID,
                    InsNo = objWSInsViolationHist.InsNo,
                    InsPFID = objWSInsViolationHist.InsPFID,
                    InsSysType = objWSInsViolationHist.InsSysType,
                    InsType = objWSInsViolationHist.InsType,
                    InsViolHistID = objWSInsViolationHist.InsViolHistID,
                    IsAbated = objWSInsViolationHist.IsAbated,
                    IsAppReq = objWSInsViolationHist.IsAppReq,
                    IsApproved = objWSInsViolationHist.IsApproved,
                    IsDaily = objWSInsViolationHist.IsDaily,
                    IsImminentHazard = objWSInsViolationHist.IsImminentHazard,
                    IsInspected = objWSInsViolationHist.IsInspected,
                    IsPremClosed = objWSInsViolationHist.IsPremClosed,
                    IsPremRemoved = objWSInsViolationHist.IsPremRemoved,
                    IsPremVacated = objWSInsViolationHist.IsPremVacated,
                    IsPrintViolDescr = objWSInsViolationHist.IsPrintViolDescr,
                    IsRecurring = objWSInsViolationHist.IsRecurring,
                    IsTimeExt = objWSInsViolationHist.IsTimeExt,
                    IsVoid = objWSInsViolationHist.IsVoid,
                    JurisID = objWSInsViolationHist.JurisID,
                    ModifiedDttm = objWSInsViolationHist.ModifiedDttm,
                    ModifiedPFID = objWSInsViolationHist.ModifiedPFID,
                    PenaltyAmt = objWSInsViolationHist.PenaltyAmt,
                    Reason = objWSInsViolationHist.Reason,
                    RecAmt = objWSInsViolationHist.RecAmt,
                    RefID = objWSInsViolationHist.RefID,
                    RegID = objWSInsViolationHist.RegID,
                    SeqNo = objWSInsViolationHist.SeqNo,
                    Severity = objWSInsViolationHist.Severity,
                    TimeExtDttm = objWSInsViolationHist.TimeExtDttm,
                    ViolationID = objWSInsViolationHist.ViolationID,
                    ViolCodeID = objWSInsViolationHist.ViolCodeID,
                    ViolDescr = objWSInsViolationHist.ViolDescr,
                    ViolSectID = objWSInsViolationHist.ViolSectID,
                    ViolCode = objWSInsViolationHist.ViolCode,
                    ViolLocationDescr = objWSInsViolationHist.ViolLocationDescr
                };
            }
            catch (Exception ex)
            {
                // As with the hydrant, a failed copy is logged and becomes null. A list converter
                // calling this method then adds that null as an entry.
                ZENDATROLog.Error(ex);
                return null;
            }
        }


        /// <summary>
        /// Follows the same pattern as the violation list: objGcAddrFlagList is walked by index,
        /// and each element goes to the GcAddrFlag overload of ConvertToDomain, chosen by the
        /// element's proxy type. An empty array yields an empty domain list.
        /// </summary>
        public static GcAddrFlagList ConvertToDomain(RemoteInspection.WSInterface.Android.phone.elnevex.com.GcAddrFlagList objWSGcAddrFlagList)
        {
            if (objWSGcAddrFlagList == null)
            {
                return null;
            }

            GcAddrFlagList objDomGcAddrFlagList = new GcAddrFlagList();
            // The inner array has no null check of its own, so a wrapper without an array fails
            // here rather than returning an empty list.
            for (int index = 0; index < objWSGcAddrFlagList.objGcAddrFlagList.Length; index++)
            {
                objDomGcAddrFlagList.Add(ConvertToDomain(objWSGcAddrFlagList.objGcAddrFlagList[index]));
            }

            return objDomGcAddrFlagList;
        }


        /// <summary>
        ///  Get list of HazMat  
        /// </summary>
        /// <param name="objWSHazMatFlagList">HazMat Flag List</param>
        /// <returns>HazMat Flag List</returns>
        public static HazMatFlagList ConvertToDomain(RemoteInspection.WSInterface.Android.phone.elnevex.com.HazMatFlagList objWSHazMatFlagList)
        {
            // Whatever the HazMat flag element overload returns, null included, is appended in
            // array order, giving one domain entry per proxy entry.
            if (objWSHazMatFlagList == null)
            {
                return null;
            }

            HazMatFlagList objDomHazMatFlagList = new HazMatFlagList();
            for (int index = 0; index < objWSHazMatFlagList.objHazMatFlagList.Length; index++)
            {
                objDomHazMatFlagList.Add(ConvertToDomain(objWSHazMatFlagList.objHazMatFlagList[index]));
            }

            return objDomHazMatFlagList;
        }
        #endregion //Domain - WebServie Object Conversion

        #region Domain - WebServie HazMtTFlag Object Conversion

        /// <summary>
        /// Method To Convert Domain Object To WebService Object
        /// </summary>
        /// <param name="objHazMatFlagList">HazMatFlagList - Domain type List of HazMatFlag</param>
        /// <returns>HazMatFlagList of WebService object</returns>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.HazMatFlagList ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.HazMatFlagList objHazMatFlagList)
        {
            // A null domain list maps to null. A non-null but empty list maps to a proxy wrapper
            // whose objHazMatFlagList is not assigned by this method.
            if (objHazMatFlagList == null)
                return null;

            //Declare WebService Object
            RemoteInspection.WSInterface.Android.phone.elnevex.com.HazMatFlagList objWSHazMatFlagList = new RemoteInspection.WSInterface.Android.phone.elnevex.com.HazMatFlagList();

            //Check Domain Object and Domain Object Collection
            if (objHazMatFlagList != null && objHazMatFlagList.Count > 0)
            {
                //Declare WebService Collection Object
                RemoteInspection.WSInterface.Android.phone.elnevex.com.GcHazMatFlag[] objWSHazMatFlagCollection = new RemoteInspection.WSInterface.Android.phone.elnevex.com.GcHazMatFlag[objHazMatFlagList.Count];
                // The proxy array is sized to Count up front and attached to the wrapper only
                // after every element has converted. If any conversion throws, the exception is
                // discarded and the returned wrapper gets no array from this call.
                try
                {
                    for (int i = 0; i < objHazMatFlagList.Count; i++)
                    {

                        //Convert Domain object to WebService object 
                        objWSHazMatFlagCollection[i] = ConvertToWS(objHazMatFlagList[i]);
                    }

                    //Assign To Collection Object
                    objWSHazMatFlagList.objHazMatFlagList = objWSHazMatFlagCollection;

                }
                catch (Exception objException)
                {


                }
            }

            return objWSHazMatFlagList;
        }

        /// <summary>
        /// Method To Convert Domain Object To WebService Object
        /// </summary>
        /// <param name="objGcAddrFlagList">GcAddrFlagList - Domain type List of GcAddrFlag</param>
        /// <returns>GcAddrFlagList of WebService object</returns>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.GcAddrFlagList ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.GcAddrFlagList objGcAddrFlagList)
        {
            // Mirrors the HazMat version. Null in gives null out, and an empty list gives a proxy
            // wrapper whose objGcAddrFlagList is not assigned by this method.
            if (objGcAddrFlagList == null)
                return null;

            RemoteInspection.WSInterface.Android.phone.elnevex.com.GcAddrFlagList objWSGcAddrflagList = new RemoteInspection.WSInterface.Android.phone.elnevex.com.GcAddrFlagList();
            if (objGcAddrFlagList != null && objGcAddrFlagList.Count > 0)
            {

                RemoteInspection.WSInterface.Android.phone.elnevex.com.GcAddrFlag[] objWSGcAddrFlagCollection = new RemoteInspection.WSInterface.Android.phone.elnevex.com.GcAddrFlag[objGcAddrFlagList.Count];

                // The array is assigned only once the loop has finished. A failure in any
                // element's ConvertToWS therefore leaves the wrapper without an array, and the
                // exception is not passed to the caller.
                try
                {
                    for (int i = 0; i < objGcAddrFlagList.Count; i++)
                    {
                        objWSGcAddrFlagCollection[i] = ConvertToWS(objGcAddrFlagList[i]);
                    }

                    objWSGcAddrflagList.objGcAddrFlagList = objWSGcAddrFlagCollection;

                }
                catch (Exception objException)
                {
                }
            }

            return objWSGcAddrflagList;
        }
        #endregion //Domain - WebServie HazMtTFlag Object Conversion



        /// <summary>
        /// Method To Convert WebService Object To Domain Object
        /// </summary>
        /// <param name="objWSCRInvoiceDtlList">List Of CRInvoice - WebService Object</param>
        /// <returns>List Of CRInvoice - Domain Object</returns>
        public static CRInvoiceDtlList ConvertToDomain(RemoteInspection.WSInterface.Android.phone.elnevex.com.CRInvoiceDtlList objWSCRInvoiceDtlList)
        {
            if (objWSCRInvoiceDtlList == null)
                return null;

            CRInvoiceDtlList objDomCRInvoiceDtlList = new CRInvoiceDtlList();

            // Each invoice detail is converted by its single-item overload and appended in order.
            // The inner objCRInvoiceDtlList array is read without a null check, and an empty array
            // gives an empty list.
            for (int Index = 0; Index < objWSCRInvoiceDtlList.objCRInvoiceDtlList.Length; Index++)
            {
                objDomCRInvoiceDtlList.Add(ConvertToDomain(objWSCRInvoiceDtlList.objCRInvoiceDtlList[Index]));
            }

            return objDomCRInvoiceDtlList;
        }

        /// <summary>
        /// Unlike the other list converters, this one takes a bare proxy array rather than a
        /// wrapper. It returns null for both a null array and an empty one, so only a non-empty
        /// array produces a list.
        /// </summary>
        public static InsPermitInspectionList ConvertToDomain(RemoteInspection.WSInterface.Android.phone.elnevex.com.InsPermitInspection[] objWSInsPermitInspectionList)
        {
            if (objWSInsPermitInspectionList == null)
            {
                return null;
            }

            try
            {
                InsPermitInspectionList objDomInsPermitInspectionList = null;
                if (objWSInsPermitInspectionList != null && objWSInsPermitInspectionList.Length > 0)
                {
                    objDomInsPermitInspectionList = new InsPermitInspectionList();
                    for (int Index = 0; Index < objWSInsPermitInspectionList.Length; Index++)
                    {
                        // Each permit inspection is converted by its single-item overload, and its
                        // result is added even if it is null.
                        objDomInsPermitInspectionList.Add(ConvertToDomain(objWSInsPermitInspectionList[Index]));
                    }
                }
                return objDomInsPermitInspectionList;
            }
            catch (Exception ex)
            {
                // Exceptions from element conversion go back to the caller instead of being
                // logged, so a failure here surfaces rather than yielding null.
                throw ex;
            }
        }

        /// <summary>
        /// Method To Convert WS Object To Domain Object
        /// </summary>
        /// <param name="objWSInsResultPacket">WS Object - ValidateAddressResults</param>
        /// <returns>Domain Object - ValidateAddressResults</returns>
        public static ValidateAddressResults ConvertToDomain(RemoteInspection.WSInterface.Android.phone.elnevex.com.ValidateAddressResults objWSInsResultPacket)
        {
            if (objWSInsResultPacket == null)
            {
                return null;
            }

            try
            {
                // Each of the ten string fields is normalised so that a null or empty proxy value
                // becomes an empty string, which means none of them is null on the returned
                // object. Several fields are renamed on the way: RangeId to RangeID, OccupancyName
                // to OccuName, InspectionZone to InsZone, BaseMonth to InsBaseMonth and Aptno to
                // AptNo.
                ValidateAddressResults objDomResultPacket = new ValidateAddressResults();
                objDomResultPacket.StreetId = !string.IsNullOrEmpty(objWSInsResultPacket.StreetId) ? objWSInsResultPacket.StreetId : "";
                objDomResultPacket.RangeID = !string.IsNullOrEmpty(objWSInsResultPacket.RangeId) ? objWSInsResultPacket.RangeId : "";
                objDomResultPacket.IsRegClosed = !string.IsNullOrEmpty(objWSInsResultPacket.IsRegClosed) ? objWSInsResultPacket.IsRegClosed : "";
                objDomResultPacket.IsRegExists = !string.IsNullOrEmpty(objWSInsResultPacket.IsRegExists) ? objWSInsResultPacket.IsRegExists : "";
                objDomResultPacket.OccuName = !string.IsNullOrEmpty(objWSInsResultPacket.OccupancyName) ? objWSInsResultPacket.OccupancyName : "";
                objDomResultPacket.InsZone = !string.IsNullOrEmpty(objWSInsResultPacket.InspectionZone) ? objWSInsResultPacket.InspectionZone : "";
                objDomResultPacket.InsCycle = !string.IsNullOrEmpty(objWSInsResultPacket.InsCycle) ? objWSInsResultPacket.InsCycle : "";
                objDomResultPacket.InsBaseMonth = !string.IsNullOrEmpty(objWSInsResultPacket.BaseMonth) ? objWSInsResultPacket.BaseMonth : "";
                objDomResultPacket.Premise = !string.IsNullOrEmpty(objWSInsResultPacket.Premise) ? objWSInsResultPacket.Premise : "";
                objDomResultPacket.AptNo = !string.IsNullOrEmpty(objWSInsResultPacket.Aptno) ? objWSInsResultPacket.Aptno : "";
                // Only a positive OldRegId is kept, and zero or a negative value is replaced with
                // Int64.MinValue. For example, 42 stays 42, while 0 or -5 becomes Int64.MinValue.
                objDomResultPacket.OldRegID = objWSInsResultPacket.OldRegId > 0 ? objWSInsResultPacket.OldRegId : Int64.MinValue;
                // The contacts object is converted by its own overload before the relations are
                // handled. The block below writes into the object that call returns, so it relies
                // on that overload returning an object whenever the proxy contacts are non-null.
                objDomResultPacket.objGcContacts = ConvertToDomain(objWSInsResultPacket.objGcContacts);

                // Relations are copied only when the result packet carries a contacts object with
                // a non-empty relation list.
                if (objWSInsResultPacket.objGcContacts != null && objWSInsResultPacket.objGcContacts.GcContRelationList != null && objWSInsResultPacket.objGcContacts.GcContRelationList.Length > 0)
                {
                    int Count = objWSInsResultPacket.objGcContacts.GcContRelationList.Length;
                    // The relations are first converted into an array sized to the proxy relation
                    // count. For example, a proxy list of 3 gives an array of length 3, filled at
                    // indexes 0 to 2.
                    objDomResultPacket.objGcContacts.GcContactRelationList = new GcContRelation[Count];

                    for (int i = 0; i < Count; i++)
                    {
                        objDomResultPacket.objGcContacts.GcContactRelationList[i] = ConvertToDomain(objWSInsResultPacket.objGcContacts.GcContRelationList[i]);
                        // The same converted relation is also appended to GcContRelationList, so
                        // that list receives the relations in proxy order.
                        objDomResultPacket.objGcContacts.GcContRelationList.Add(objDomResultPacket.objGcContacts.GcContactRelationList[i]);
                    }
                    // The array is cleared once the loop ends, so on the returned object only
                    // GcContRelationList carries the converted relations.
                    objDomResultPacket.objGcContacts.GcContactRelationList = null;
                }
                
                return objDomResultPacket;
            }
            catch (Exception ex)
            {
                // A failure anywhere in the field copy, the contact conversion or the relation
                // loop is logged, and the whole result is discarded as null instead of being
                // returned half filled.
                ZENDATROLog.Error(ex);
                return null;
            }
        }
    }
}
