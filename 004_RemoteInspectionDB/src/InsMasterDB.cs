/*
 * Inserts, updates and deletes inspection registration rows in the InsMaster table and their extra
 * code rows in the InsMore table, and clears the InsUtility table. Each method copies fields from
 * a business object into a DALParamList, builds a DALWhereList key filter, or does both. It then
 * hands them with a table name to the caller's DALUtil, which does the database work. The class
 * keeps no state between calls: the DALUtil passed by reference is the only shared object. Any
 * exception is caught and rethrown to the caller.
 */
namespace RemoteInspection.DB
{
    using ZENDATRO.Phoenix.Object.Inspection;
    using Belrinia.Global.Device;
    using System;

    public partial class InsMasterDB
    {
        /// <summary>
        /// Writes one new InsMaster row from objInsMaster in a single objDAL.Insert call. Most
        /// columns are added with three arguments: column name, the object's value and the object's
        /// matching IsNull flag, so the DAL receives both the value and whether it counts as null.
        /// RegID comes from the object and no key is generated here, so the caller must set it
        /// first. The creation and modification timestamps come from the local clock, not from the
        /// object.
        /// </summary>
        public void Insert(ref Belrinia.Global.Device.DAL.DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.InsMaster objInsMaster)
        {
            // Declared outside the try block so the finally block can reach it whether the insert
            // succeeds or throws.
            Belrinia.Global.Device.DAL.DALParamList item = null;
            try
            {
                item = new Belrinia.Global.Device.DAL.DALParamList();
                // RegID is taken as given; unlike DeviceInsertLHUCode, this method has no counter
                // step, so a negative or unset RegID is written unchanged.
                item.Add("RegID", objInsMaster.RegID, objInsMaster.RegIDIsNull);
                item.Add("JurisID", objInsMaster.JurisID, objInsMaster.JurisIDIsNull);
                item.Add("RegNo", objInsMaster.RegNo, objInsMaster.RegNoIsNull);
                item.Add("RegNbr", objInsMaster.RegNbr, objInsMaster.RegNbrIsNull);
                item.Add("BuildStatus", objInsMaster.BuildStatus, objInsMaster.BuildStatusIsNull);
                // Date columns pass DALDBType.DateTime so the DAL stores them as dates. NextDueDttm
                // and ValidCODttm further down are added without that type.
                item.Add("RegDttm", objInsMaster.RegDttm, objInsMaster.RegDttmIsNull, Belrinia.Global.Device.DAL.DALDBType.DateTime);
                item.Add("Location", objInsMaster.Location, objInsMaster.LocationIsNull);
                item.Add("NameID", objInsMaster.NameID, objInsMaster.NameIDIsNull);
                item.Add("InsZone", objInsMaster.InsZone, objInsMaster.InsZoneIsNull);
                item.Add("LastInsDttm", objInsMaster.LastInsDttm, objInsMaster.LastInsDttmIsNull, Belrinia.Global.Device.DAL.DALDBType.DateTime);
                item.Add("NextInsDttm", objInsMaster.NextInsDttm, objInsMaster.NextInsDttmIsNull, Belrinia.Global.Device.DAL.DALDBType.DateTime);
                item.Add("RegAmt", objInsMaster.RegAmt, objInsMaster.RegAmtIsNull);
                item.Add("InsCycle", objInsMaster.InsCycle, objInsMaster.InsCycleIsNull);
                item.Add("BaseMonth", objInsMaster.BaseMonth, objInsMaster.BaseMonthIsNull);
                item.Add("LicenseNbr", objInsMaster.LicenseNbr, objInsMaster.LicenseNbrIsNull);
                item.Add("StateRegNbr", objInsMaster.StateRegNbr, objInsMaster.StateRegNbrIsNull);
                item.Add("LandUse", objInsMaster.LandUse, objInsMaster.LandUseIsNull);
                item.Add("LHUCode", objInsMaster.LHUCode, objInsMaster.LHUCodeIsNull);
                item.Add("PropUse", objInsMaster.PropUse, objInsMaster.PropUseIsNull);
                item.Add("Complex", objInsMaster.Complex, objInsMaster.ComplexIsNull);
                item.Add("MixedUse", objInsMaster.MixedUse, objInsMaster.MixedUseIsNull);
                item.Add("FixPropUse", objInsMaster.FixPropUse, objInsMaster.FixPropUseIsNull);
                item.Add("Const", objInsMaster.Const, objInsMaster.ConstIsNull);
                item.Add("ConstYear", objInsMaster.ConstYear, objInsMaster.ConstYearIsNull);
                item.Add("RoofCover", objInsMaster.RoofCover, objInsMaster.RoofCoverIsNull);
                item.Add("Truss", objInsMaster.Truss, objInsMaster.TrussIsNull);
                item.Add("Height", objInsMaster.Height, objInsMaster.HeightIsNull);
                item.Add("FootprintSize", objInsMaster.FootprintSize, objInsMaster.FootprintSizeIsNull);
                item.Add("TotalSqFeet", objInsMaster.TotalSqFeet, objInsMaster.TotalSqFeetIsNull);
                item.Add("SqFeet", objInsMaster.SqFeet, objInsMaster.SqFeetIsNull);
                item.Add("StoriesAbove", objInsMaster.StoriesAbove, objInsMaster.StoriesAboveIsNull);
                item.Add("StoriesBelow", objInsMaster.StoriesBelow, objInsMaster.StoriesBelowIsNull);
                item.Add("Exits", objInsMaster.Exits, objInsMaster.ExitsIsNull);
                item.Add("Comments", objInsMaster.Comments, objInsMaster.CommentsIsNull);
                item.Add("Stairwells", objInsMaster.Stairwells, objInsMaster.StairwellsIsNull);
                item.Add("IsSkylights", objInsMaster.IsSkylights, objInsMaster.IsSkylightsIsNull);
                item.Add("Enclosed", objInsMaster.Enclosed, objInsMaster.EnclosedIsNull);
                item.Add("IsApt", objInsMaster.IsApt, objInsMaster.IsAptIsNull);
                // CreatedPFID and ModifiedPFID use the two-argument Add with no IsNull flag, so
                // they are always sent with whatever value the object holds.
                item.Add("CreatedPFID", objInsMaster.CreatedPFID);
                // Both timestamps read DateTime.Now separately, one Add call after another, so
                // CreatedDttm and ModifiedDttm can differ by the time between the two calls. Any
                // date already on the object is ignored. This overload takes the value, the DAL
                // type, then 0.
                item.Add("CreatedDttm", DateTime.Now, Belrinia.Global.Device.DAL.DALDBType.DateTime, 0);
                item.Add("ModifiedPFID", objInsMaster.ModifiedPFID);
                item.Add("ModifiedDttm", DateTime.Now, Belrinia.Global.Device.DAL.DALDBType.DateTime, 0);
                item.Add("Custom1", objInsMaster.Custom1, objInsMaster.Custom1IsNull);
                item.Add("Custom2", objInsMaster.Custom2, objInsMaster.Custom2IsNull);
                item.Add("IsEmailNotice", objInsMaster.IsEmailNotice, objInsMaster.IsEmailNoticeIsNull);
                item.Add("Dist", objInsMaster.Dist, objInsMaster.DistIsNull);
                item.Add("SubDist", objInsMaster.SubDist, objInsMaster.SubDistIsNull);
                item.Add("OtherMonth", objInsMaster.OtherMonth, objInsMaster.OtherMonthIsNull);
                item.Add("XRef1", objInsMaster.XRef1, objInsMaster.XRef1IsNull);
                item.Add("XRef2", objInsMaster.XRef2, objInsMaster.XRef2IsNull);
                // InspectedDttm comes after the other date columns but is still added with
                // DALDBType.DateTime, like RegDttm, LastInsDttm, NextInsDttm and RegClosedDttm.
                item.Add("InspectedDttm", objInsMaster.InspectedDttm, objInsMaster.InspectedDttmIsNull, Belrinia.Global.Device.DAL.DALDBType.DateTime);
                item.Add("TrussRoof", objInsMaster.TrussRoof, objInsMaster.TrussRoofIsNull);
                item.Add("City", objInsMaster.City, objInsMaster.CityIsNull);
                item.Add("State", objInsMaster.State, objInsMaster.StateIsNull);
                item.Add("Zip", objInsMaster.Zip, objInsMaster.ZipIsNull);
                item.Add("StoriesLocation", objInsMaster.StoriesLocation, objInsMaster.StoriesLocationIsNull);
                item.Add("RangeID", objInsMaster.RangeID, objInsMaster.RangeIDIsNull);
                item.Add("IsZoneUpdate", objInsMaster.IsZoneUpdate, objInsMaster.IsZoneUpdateIsNull);
                item.Add("InsGroup", objInsMaster.InsGroup, objInsMaster.InsGroupIsNull);
                item.Add("InsOrder", objInsMaster.InsOrder, objInsMaster.InsOrderIsNull);
                item.Add("IsFPB", objInsMaster.IsFPB, objInsMaster.IsFPBIsNull);
                item.Add("CheckListID", objInsMaster.CheckListID, objInsMaster.CheckListIDIsNull);
                item.Add("ParentRegID", objInsMaster.ParentRegID, objInsMaster.ParentRegIDIsNull);
                item.Add("IsRegClosed", objInsMaster.IsRegClosed, objInsMaster.IsRegClosedIsNull);
                item.Add("RegCloseReason", objInsMaster.RegCloseReason, objInsMaster.RegCloseReasonIsNull);
                item.Add("NoticeToID", objInsMaster.NoticeToID, objInsMaster.NoticeToIDIsNull);
                item.Add("KBlock", objInsMaster.KBlock, objInsMaster.KBlockIsNull);
                item.Add("Lot", objInsMaster.Lot, objInsMaster.LotIsNull);
                item.Add("OwnerType", objInsMaster.OwnerType, objInsMaster.OwnerTypeIsNull);
                item.Add("BearingWalls", objInsMaster.BearingWalls, objInsMaster.BearingWallsIsNull);
                item.Add("Ceiling", objInsMaster.Ceiling, objInsMaster.CeilingIsNull);
                item.Add("IsTenantOccupied", objInsMaster.IsTenantOccupied, objInsMaster.IsTenantOccupiedIsNull);
                item.Add("Length", objInsMaster.Length, objInsMaster.LengthIsNull);
                item.Add("Width", objInsMaster.Width, objInsMaster.WidthIsNull);
                item.Add("IsAttic", objInsMaster.IsAttic, objInsMaster.IsAtticIsNull);
                item.Add("ElectricalWiring", objInsMaster.ElectricalWiring, objInsMaster.ElectricalWiringIsNull);
                item.Add("EntryPoints", objInsMaster.EntryPoints, objInsMaster.EntryPointsIsNull);
                item.Add("EgressLighting", objInsMaster.EgressLighting, objInsMaster.EgressLightingIsNull);
                item.Add("FireWalls", objInsMaster.FireWalls, objInsMaster.FireWallsIsNull);
                item.Add("IsSeasonal", objInsMaster.IsSeasonal, objInsMaster.IsSeasonalIsNull);
                item.Add("FloorConstruction", objInsMaster.FloorConstruction, objInsMaster.FloorConstructionIsNull);
                item.Add("BOCAGroup", objInsMaster.BOCAGroup, objInsMaster.BOCAGroupIsNull);
                item.Add("RegClosedDttm", objInsMaster.RegClosedDttm, objInsMaster.RegClosedDttmIsNull, Belrinia.Global.Device.DAL.DALDBType.DateTime);
                item.Add("AdditionalDetails", objInsMaster.AdditionalDetails, objInsMaster.AdditionalDetailsIsNull);
                item.Add("ExitDoors", objInsMaster.ExitDoors, objInsMaster.ExitDoorsIsNull);
                item.Add("TotalGPM", objInsMaster.TotalGPM, objInsMaster.TotalGPMIsNull);
                item.Add("IsParentBill", objInsMaster.IsParentBill, objInsMaster.IsParentBillIsNull);
                item.Add("IsExpA", objInsMaster.IsExpA, objInsMaster.IsExpAIsNull);
                item.Add("IsExpB", objInsMaster.IsExpB, objInsMaster.IsExpBIsNull);
                item.Add("IsExpC", objInsMaster.IsExpC, objInsMaster.IsExpCIsNull);
                item.Add("IsExpD", objInsMaster.IsExpD, objInsMaster.IsExpDIsNull);
                item.Add("Municipality", objInsMaster.Municipality, objInsMaster.MunicipalityIsNull);
                item.Add("IsShowBaseAddr", objInsMaster.IsShowBaseAddr, objInsMaster.IsShowBaseAddrIsNull);
                item.Add("Latitude", objInsMaster.Latitude, objInsMaster.LatitudeIsNull);
                item.Add("Longitude", objInsMaster.Longitude, objInsMaster.LongitudeIsNull);
                item.Add("HoursOfOperation", objInsMaster.HoursOfOperation, objInsMaster.HoursOfOperationIsNull);
                item.Add("TrussType", objInsMaster.TrussType, objInsMaster.TrussTypeIsNull);
                // BusinessName and, two lines down, GcAddrID are added without an IsNull flag, so
                // the object's value is always sent for them.
                item.Add("BusinessName", objInsMaster.BusinessName);
                item.Add("ImgID", objInsMaster.ImgID, objInsMaster.ImgIDIsNull);
                item.Add("GcAddrID", objInsMaster.GcAddrID);
                item.Add("NextDueDttm", objInsMaster.NextDueDttm, objInsMaster.NextDueDttmIsNull);
                item.Add("TotalBalance", objInsMaster.TotalBalance, objInsMaster.TotalBalanceIsNull);
                item.Add("NoOfFloors", objInsMaster.NoOfFloors, objInsMaster.NoOfFloorsIsNull);
                item.Add("Electric", objInsMaster.Electric, objInsMaster.ElectricIsNull);
                item.Add("Heating", objInsMaster.Heating, objInsMaster.HeatingIsNull);
                item.Add("IsExitSigns", objInsMaster.IsExitSigns, objInsMaster.IsExitSignsIsNull);
                item.Add("IsBasement", objInsMaster.IsBasement, objInsMaster.IsBasementIsNull);
                item.Add("IsEmergencyLights", objInsMaster.IsEmergencyLights, objInsMaster.IsEmergencyLightsIsNull);
                item.Add("IsRoofHatches", objInsMaster.IsRoofHatches, objInsMaster.IsRoofHatchesIsNull);
                item.Add("IsExtinguishers", objInsMaster.IsExtinguishers, objInsMaster.IsExtinguishersIsNull);
                item.Add("ValidCO", objInsMaster.ValidCO, objInsMaster.ValidCOIsNull);
                item.Add("ValidCODttm", objInsMaster.ValidCODttm, objInsMaster.ValidCODttmIsNull);
                item.Add("StreetID", objInsMaster.StreetID, objInsMaster.StreetIDIsNull);
                item.Add("StreetName", objInsMaster.StreetName, objInsMaster.StreetNameIsNull);
                item.Add("StreetType", objInsMaster.StreetType, objInsMaster.StreetTypeIsNull);
                item.Add("Prefix", objInsMaster.Prefix, objInsMaster.PrefixIsNull);
                item.Add("StreetSuffix", objInsMaster.StreetSuffix, objInsMaster.StreetSuffixIsNull);
                item.Add("Premise", objInsMaster.Premise, objInsMaster.PremiseIsNull);
                item.Add("AptNo", objInsMaster.AptNo, objInsMaster.AptNoIsNull);
                item.Add("BaseStreetID", objInsMaster.BaseStreetID, objInsMaster.BaseStreetIDIsNull);
                item.Add("BaseStreetName", objInsMaster.BaseStreetName, objInsMaster.BaseStreetNameIsNull);
                item.Add("BasePrefix", objInsMaster.BasePrefix, objInsMaster.BasePrefixIsNull);
                item.Add("BaseSuffix", objInsMaster.BaseSuffix, objInsMaster.BaseSuffixIsNull);
                item.Add("BasePremise", objInsMaster.BasePremise, objInsMaster.BasePremiseIsNull);
                item.Add("BaseAptNo", objInsMaster.BaseAptNo, objInsMaster.BaseAptNoIsNull);
                // Three column names here differ from their property names: IsAddressFlags comes
                // from IsAddressFlag, IsHazmatFlags from IsHazmatFlag, and DeviceDB from
                // IsDeviceDB. Renaming a property or a column must keep this mapping by hand.
                item.Add("IsAddressFlags", objInsMaster.IsAddressFlag, objInsMaster.IsAddressFlagIsNull);
                item.Add("IsHazmatFlags", objInsMaster.IsHazmatFlag, objInsMaster.IsHazmatFlagIsNull);
                item.Add("IsCriticalFlag", objInsMaster.IsCriticalFlag, objInsMaster.IsCriticalFlagIsNull);
                item.Add("DeviceDB", objInsMaster.IsDeviceDB, objInsMaster.IsDeviceDBIsNull);
                // All columns added above go into one insert on InsMaster. Nothing is returned, so
                // any generated value must be read back by the caller.
                objDAL.Insert("InsMaster", item);
            }
            catch (Belrinia.Global.Device.ZENDATROException ZENDATROEx)
            {
                // The ZENDATROException handler must come before the general Exception handler,
                // because C# rejects a specific catch that follows a broader one. Both handlers
                // rethrow, so the caller sees the failure.
                throw ZENDATROEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Clearing the local reference runs on success and on failure alike. The list is
                // not otherwise released here.
                item = null;
            }
        }

        /// <summary>
        /// Inserts one InsMore row, a code and value linked to a reference record, using the
        /// InsMoreID already on objInsMore. Unlike DeviceInsertLHUCode, a negative InsMoreID is
        /// inserted as it stands and no counter is fetched. The parameter list is created before
        /// the try block, so the finally block always has a list to clear.
        /// </summary>
        public void InsertLHUCode(ref Belrinia.Global.Device.DAL.DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.InsMore objInsMore)
        {
            Belrinia.Global.Device.DAL.DALParamList item = new Belrinia.Global.Device.DAL.DALParamList();
            try
            {               
                // The key comes straight from the object, so the caller must assign InsMoreID
                // before calling this method.
                item.Add("InsMoreID", objInsMore.InsMoreID, objInsMore.InsMoreIDIsNull);
                // RefID links this InsMore row to the record it belongs to; SeqNo, CodeID and
                // CodeValue below describe the code stored against it.
                item.Add("RefID", objInsMore.RefID, objInsMore.RefIDIsNull);
                item.Add("JurisID", objInsMore.JurisID, objInsMore.JurisIDIsNull);
                item.Add("TransType", objInsMore.TransType, objInsMore.TransTypeIsNull);
                item.Add("FormType", objInsMore.FormType, objInsMore.FormTypeIsNull);
                item.Add("SeqNo", objInsMore.SeqNo, objInsMore.SeqNoIsNull);
                item.Add("CodeID", objInsMore.CodeID, objInsMore.CodeIDIsNull);
                item.Add("CodeValue", objInsMore.CodeValue, objInsMore.CodeValueIsNull);
                // RefMoreID is filled from RefID and RefIDIsNull, the same source as the RefID
                // column, so both columns get the same value and null state.
                item.Add("RefMoreID", objInsMore.RefID, objInsMore.RefIDIsNull);

                // Only the PFIDs come from the object; as in Insert, CreatedDttm and ModifiedDttm
                // are read from DateTime.Now when each Add runs.
                item.Add("CreatedPFID", objInsMore.CreatedPFID);
                item.Add("CreatedDttm", DateTime.Now, Belrinia.Global.Device.DAL.DALDBType.DateTime, 0);
                item.Add("ModifiedPFID", objInsMore.ModifiedPFID);
                item.Add("ModifiedDttm", DateTime.Now, Belrinia.Global.Device.DAL.DALDBType.DateTime, 0);

                item.Add("Custom1", objInsMore.Custom1, objInsMore.Custom1IsNull);
                // The DeviceDB column takes its value from the IsDeviceDB property. It is added
                // between Custom1 and Custom2, and the same order is used in DeviceInsertLHUCode.
                item.Add("DeviceDB", objInsMore.IsDeviceDB, objInsMore.IsDeviceDBIsNull);
                item.Add("Custom2", objInsMore.Custom2, objInsMore.Custom2IsNull);
                // One insert into InsMore carries every column added above.
                objDAL.Insert("InsMore", item);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                item = null;
            }
        }

        /// <summary>
        /// Inserts an InsMore row with the same columns as InsertLHUCode. Before building the
        /// parameters it assigns a key from the counter helper when InsMoreID is negative, and that
        /// key is written back onto objInsMore. The counter call uses the same DALUtil as the
        /// insert, so both go through the caller's DAL object.
        /// </summary>
        public void DeviceInsertLHUCode(ref Belrinia.Global.Device.DAL.DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.InsMore objInsMore)
        {
            Belrinia.Global.Device.DAL.DALParamList item = null;
            try
            {
                item = new Belrinia.Global.Device.DAL.DALParamList();

                // Only a negative ID triggers the counter. For example, InsMoreID -1 is replaced
                // by the result of GetCounterID for the record's JurisID. An ID of 0 or 25 is not
                // below zero, so it is kept and inserted as is.
                if (objInsMore.InsMoreID < 0)
                {
                    // objDAL is passed on by reference, matching this method's own parameter, so
                    // the counter lookup runs through the caller's DAL object.
                    objInsMore.InsMoreID = ZENDATRO.Global.Helper.ZENDATROCounter.GetCounterID(objInsMore.JurisID, ref objDAL);
                }

                // This must come after the counter step so the insert sends the newly assigned key
                // rather than the negative placeholder.
                item.Add("InsMoreID", objInsMore.InsMoreID, objInsMore.InsMoreIDIsNull);
                item.Add("RefID", objInsMore.RefID, objInsMore.RefIDIsNull);
                item.Add("JurisID", objInsMore.JurisID, objInsMore.JurisIDIsNull);
                item.Add("TransType", objInsMore.TransType, objInsMore.TransTypeIsNull);
                item.Add("FormType", objInsMore.FormType, objInsMore.FormTypeIsNull);
                item.Add("SeqNo", objInsMore.SeqNo, objInsMore.SeqNoIsNull);
                item.Add("CodeID", objInsMore.CodeID, objInsMore.CodeIDIsNull);
                item.Add("CodeValue", objInsMore.CodeValue, objInsMore.CodeValueIsNull);
                // As in InsertLHUCode, RefMoreID is filled from RefID and RefIDIsNull, so it
                // matches the RefID column.
                item.Add("RefMoreID", objInsMore.RefID, objInsMore.RefIDIsNull);

                item.Add("CreatedPFID", objInsMore.CreatedPFID);
                // The timestamps come from the local clock at insert time, one DateTime.Now read
                // for each column.
                item.Add("CreatedDttm", DateTime.Now, Belrinia.Global.Device.DAL.DALDBType.DateTime, 0);
                item.Add("ModifiedPFID", objInsMore.ModifiedPFID);
                item.Add("ModifiedDttm", DateTime.Now, Belrinia.Global.Device.DAL.DALDBType.DateTime, 0);

                item.Add("Custom1", objInsMore.Custom1, objInsMore.Custom1IsNull);
                item.Add("DeviceDB", objInsMore.IsDeviceDB, objInsMore.IsDeviceDBIsNull);
                item.Add("Custom2", objInsMore.Custom2, objInsMore.Custom2IsNull);
                // The insert runs only after the key step, so a failing counter call throws before
                // any InsMore row is written.
                objDAL.Insert("InsMore", item);
            }
            catch (Belrinia.Global.Device.ZENDATROException ZENDATROEx)
            {
                throw ZENDATROEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                item = null;
            }
        }

        /// <summary>
        /// Rewrites the existing InsMaster row whose RegID matches objInsMaster.RegID. Only the
        /// columns added to item are set. Columns that Insert writes but this method does not add
        /// are left out of the statement, including CreatedPFID, CreatedDttm, BusinessName,
        /// GcAddrID, Latitude, Longitude, the street-name parts, the Base address fields and the
        /// flag columns. The row is not read back first.
        /// </summary>
        public void Update(ref Belrinia.Global.Device.DAL.DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.InsMaster objInsMaster)
        {
            Belrinia.Global.Device.DAL.DALParamList item = null;
            Belrinia.Global.Device.DAL.DALWhereList list2 = null;
            try
            {
                item = new Belrinia.Global.Device.DAL.DALParamList();
                // RegID is both set and used as the filter with the same value, so the update
                // never moves the row to another key.
                item.Add("RegID", objInsMaster.RegID, objInsMaster.RegIDIsNull);
                item.Add("JurisID", objInsMaster.JurisID, objInsMaster.JurisIDIsNull);
                item.Add("RegNo", objInsMaster.RegNo, objInsMaster.RegNoIsNull);
                item.Add("RegNbr", objInsMaster.RegNbr, objInsMaster.RegNbrIsNull);
                item.Add("BuildStatus", objInsMaster.BuildStatus, objInsMaster.BuildStatusIsNull);
                item.Add("RegDttm", objInsMaster.RegDttm, objInsMaster.RegDttmIsNull, Belrinia.Global.Device.DAL.DALDBType.DateTime);
                item.Add("Location", objInsMaster.Location, objInsMaster.LocationIsNull);
               
                // Of the address parts, only StreetID, Premise and AptNo are updated. StreetName,
                // StreetType, Prefix, StreetSuffix and the Base fields keep their stored values.
                item.Add("StreetID", objInsMaster.StreetID, objInsMaster.StreetIDIsNull);
                item.Add("Premise", objInsMaster.Premise, objInsMaster.PremiseIsNull);
                item.Add("AptNo", objInsMaster.AptNo, objInsMaster.AptNoIsNull);

                item.Add("NameID", objInsMaster.NameID, objInsMaster.NameIDIsNull);
                item.Add("InsZone", objInsMaster.InsZone, objInsMaster.InsZoneIsNull);
                item.Add("LastInsDttm", objInsMaster.LastInsDttm, objInsMaster.LastInsDttmIsNull, Belrinia.Global.Device.DAL.DALDBType.DateTime);
                item.Add("NextInsDttm", objInsMaster.NextInsDttm, objInsMaster.NextInsDttmIsNull, Belrinia.Global.Device.DAL.DALDBType.DateTime);
                // InspectedDttm is placed here with the other date columns and typed as DateTime.
                // Its value and IsNull flag come from the object, as for the other columns.
                item.Add("InspectedDttm", objInsMaster.InspectedDttm, objInsMaster.InspectedDttmIsNull, Belrinia.Global.Device.DAL.DALDBType.DateTime);
                item.Add("RegAmt", objInsMaster.RegAmt, objInsMaster.RegAmtIsNull);
                item.Add("InsCycle", objInsMaster.InsCycle, objInsMaster.InsCycleIsNull);
                item.Add("BaseMonth", objInsMaster.BaseMonth, objInsMaster.BaseMonthIsNull);
                item.Add("LicenseNbr", objInsMaster.LicenseNbr, objInsMaster.LicenseNbrIsNull);
                item.Add("StateRegNbr", objInsMaster.StateRegNbr, objInsMaster.StateRegNbrIsNull);
                item.Add("LandUse", objInsMaster.LandUse, objInsMaster.LandUseIsNull);
                item.Add("LHUCode", objInsMaster.LHUCode, objInsMaster.LHUCodeIsNull);
                item.Add("PropUse", objInsMaster.PropUse, objInsMaster.PropUseIsNull);
                item.Add("Complex", objInsMaster.Complex, objInsMaster.ComplexIsNull);
                item.Add("MixedUse", objInsMaster.MixedUse, objInsMaster.MixedUseIsNull);
                item.Add("FixPropUse", objInsMaster.FixPropUse, objInsMaster.FixPropUseIsNull);
                item.Add("Const", objInsMaster.Const, objInsMaster.ConstIsNull);
                item.Add("ConstYear", objInsMaster.ConstYear, objInsMaster.ConstYearIsNull);
                item.Add("RoofCover", objInsMaster.RoofCover, objInsMaster.RoofCoverIsNull);
                item.Add("Truss", objInsMaster.Truss, objInsMaster.TrussIsNull);
                item.Add("TrussRoof", objInsMaster.TrussRoof, objInsMaster.TrussRoofIsNull);
                item.Add("Height", objInsMaster.Height, objInsMaster.HeightIsNull);
                item.Add("FootprintSize", objInsMaster.FootprintSize, objInsMaster.FootprintSizeIsNull);
                item.Add("TotalSqFeet", objInsMaster.TotalSqFeet, objInsMaster.TotalSqFeetIsNull);
                item.Add("SqFeet", objInsMaster.SqFeet, objInsMaster.SqFeetIsNull);
                item.Add("StoriesAbove", objInsMaster.StoriesAbove, objInsMaster.StoriesAboveIsNull);
                item.Add("StoriesBelow", objInsMaster.StoriesBelow, objInsMaster.StoriesBelowIsNull);
                item.Add("StoriesLocation", objInsMaster.StoriesLocation, objInsMaster.StoriesLocationIsNull);
                item.Add("Exits", objInsMaster.Exits, objInsMaster.ExitsIsNull);
                item.Add("Comments", objInsMaster.Comments, objInsMaster.CommentsIsNull);
                item.Add("Stairwells", objInsMaster.Stairwells, objInsMaster.StairwellsIsNull);
                item.Add("IsSkylights", objInsMaster.IsSkylights, objInsMaster.IsSkylightsIsNull);
                item.Add("Enclosed", objInsMaster.Enclosed, objInsMaster.EnclosedIsNull);
                item.Add("IsApt", objInsMaster.IsApt, objInsMaster.IsAptIsNull);
                // Only the modification audit columns are written on update. ModifiedDttm is the
                // local clock at the time of the call, and the creation columns are not touched.
                item.Add("ModifiedPFID", objInsMaster.ModifiedPFID);
                item.Add("ModifiedDttm", DateTime.Now, Belrinia.Global.Device.DAL.DALDBType.DateTime, 0);
                item.Add("Custom1", objInsMaster.Custom1, objInsMaster.Custom1IsNull);
                item.Add("Custom2", objInsMaster.Custom2, objInsMaster.Custom2IsNull);
                item.Add("IsEmailNotice", objInsMaster.IsEmailNotice, objInsMaster.IsEmailNoticeIsNull);
                item.Add("Dist", objInsMaster.Dist, objInsMaster.DistIsNull);
                item.Add("SubDist", objInsMaster.SubDist, objInsMaster.SubDistIsNull);
                item.Add("OtherMonth", objInsMaster.OtherMonth, objInsMaster.OtherMonthIsNull);
                item.Add("RangeID", objInsMaster.RangeID, objInsMaster.RangeIDIsNull);
                item.Add("City", objInsMaster.City, objInsMaster.CityIsNull);
                item.Add("State", objInsMaster.State, objInsMaster.StateIsNull);
                item.Add("Zip", objInsMaster.Zip, objInsMaster.ZipIsNull);
                // ImgID is updated here, but columns such as NextDueDttm, TotalBalance and
                // ValidCODttm, which Insert writes, are not in this list.
                item.Add("ImgID", objInsMaster.ImgID, objInsMaster.ImgIDIsNull); 
                item.Add("IsZoneUpdate", objInsMaster.IsZoneUpdate, objInsMaster.IsZoneUpdateIsNull);
                item.Add("NoOfFloors", objInsMaster.NoOfFloors, objInsMaster.NoOfFloorsIsNull);
                item.Add("Electric", objInsMaster.Electric, objInsMaster.ElectricIsNull);
                item.Add("Heating", objInsMaster.Heating, objInsMaster.HeatingIsNull);
                item.Add("IsExitSigns", objInsMaster.IsExitSigns, objInsMaster.IsExitSignsIsNull);
                item.Add("IsBasement", objInsMaster.IsBasement, objInsMaster.IsBasementIsNull);
                item.Add("IsEmergencyLights", objInsMaster.IsEmergencyLights, objInsMaster.IsEmergencyLightsIsNull);
                item.Add("IsRoofHatches", objInsMaster.IsRoofHatches, objInsMaster.IsRoofHatchesIsNull);
                item.Add("IsExtinguishers", objInsMaster.IsExtinguishers, objInsMaster.IsExtinguishersIsNull);
                item.Add("ValidCO", objInsMaster.ValidCO, objInsMaster.ValidCOIsNull);
                // The filter has a single condition, RegID equals the object's RegID, so every row
                // with that RegID receives the values above.
                list2 = new Belrinia.Global.Device.DAL.DALWhereList();
                list2.Add("RegID", Belrinia.Global.Device.DAL.Operator.EQ, objInsMaster.RegID);
                // One update statement on InsMaster carries the full set list and the RegID
                // filter.
                objDAL.Update("InsMaster", item, list2);
            }
            catch (Belrinia.Global.Device.ZENDATROException ZENDATROEx)
            {
                throw ZENDATROEx;
            }
            catch (Exception ex)
            {
                throw ex; 
            }
            finally
            {
                item = null;
            }
        }

        /// <summary>
        /// Writes the due date from an InsDue object onto an InsMaster row. objInsDue.InsDueDttm
        /// goes into the NextInsDttm column, and the row is chosen by matching RegID against
        /// objInsDue.RefID. For example, an InsDue with RefID 1200 and InsDueDttm set changes
        /// NextInsDttm on the InsMaster row with RegID 1200. JurisID is also overwritten from the
        /// InsDue object.
        /// </summary>
        public void NextDueDate(ref Belrinia.Global.Device.DAL.DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.InsDue objInsDue)
        {
            Belrinia.Global.Device.DAL.DALParamList item = new Belrinia.Global.Device.DAL.DALParamList();
            Belrinia.Global.Device.DAL.DALWhereList list2 = new Belrinia.Global.Device.DAL.DALWhereList();
            try
            {
                item.Add("JurisID", objInsDue.JurisID, objInsDue.JurisIDIsNull);
                // The source property and the target column have different names, InsDueDttm and
                // NextInsDttm. The value is typed as DateTime, the same way Insert and Update
                // write NextInsDttm.
                item.Add("NextInsDttm", objInsDue.InsDueDttm, objInsDue.InsDueDttmIsNull, Belrinia.Global.Device.DAL.DALDBType.DateTime);
                // InsDue's RefID is the value matched against InsMaster's RegID; no other
                // condition limits the update.
                list2.Add("RegID", Belrinia.Global.Device.DAL.Operator.EQ, objInsDue.RefID);
                objDAL.Update("InsMaster", item, list2);
            }
            catch (Belrinia.Global.Device.ZENDATROException ZENDATROEx)
            {
                throw ZENDATROEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                item = null;
            }
        }

        /// <summary>
        /// Deletes the InsMaster rows whose RegID equals the given value. InsMore rows are not
        /// deleted by this method, so any linked InsMore rows must be removed separately, for
        /// example with DeleteLHUID.
        /// </summary>
        public void Delete(ref Belrinia.Global.Device.DAL.DALUtil objDAL, long RegID)
        {
            Belrinia.Global.Device.DAL.DALWhereList list = new Belrinia.Global.Device.DAL.DALWhereList();
            try
            {
                list.Add("RegID", Belrinia.Global.Device.DAL.Operator.EQ, RegID);
                // The delete uses only the table name and the RegID filter; no column values are
                // sent.
                objDAL.Delete("InsMaster", list);
            }
            catch (Belrinia.Global.Device.ZENDATROException ZENDATROEx)
            {
                throw ZENDATROEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                list = null;
            }
        }

        /// <summary>
        /// Deletes InsMore rows whose InsMoreID equals LHUID. The where list is created inside the
        /// try block, and there is no finally block to clear it.
        /// </summary>
        public void DeleteLHUID(ref Belrinia.Global.Device.DAL.DALUtil objDAL, long LHUID)
        {
            try
            {
                Belrinia.Global.Device.DAL.DALWhereList list = new Belrinia.Global.Device.DAL.DALWhereList();
                // The filter compares the InsMoreID column with the LHUID argument, so the caller
                // passes an InsMore key here, not a RegID.
                list.Add("InsMoreID", Belrinia.Global.Device.DAL.Operator.EQ, LHUID);
                objDAL.Delete("InsMore", list);
            }
            catch (Belrinia.Global.Device.ZENDATROException ZENDATROEx)
            {
                throw ZENDATROEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }  
        

        /// <summary>
        /// Deletes every row of the InsUtility table, not InsMaster. It passes a fixed SQL string
        /// to the string overload of objDAL.Delete, so no where list or parameters are involved.
        /// </summary>
        public void DeleteAll(ref Belrinia.Global.Device.DAL.DALUtil objDAL)
        {

            try
            {
                // The statement has no where clause, so the call empties the table in one step.
                string sql = "Delete from InsUtility";
                objDAL.Delete(sql);
            }
            
            catch (Belrinia.Global.Device.ZENDATROException ZENDATROEx)
            {
                // The exception is rethrown to the caller; there is no finally block, because this
                // method builds no parameter list.
                throw ZENDATROEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
          
        }
    }
}
