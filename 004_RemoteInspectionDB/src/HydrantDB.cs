/*
 * Reads and writes rows of the Hydrant table, and reads related InsDue, HydrantTest, Coded,
 * Namevendor and AName rows, moving data between database rows and Hydrant objects through the
 * DALUtil helper. Write methods take the caller's DALUtil by reference and build a DALParamList of
 * named column values, each paired with the object's matching IsNull flag, plus a DALWhereList
 * keyed on HydrantID. Read methods create their own DALUtil, open a cursor, and copy each column
 * by its position into a Hydrant. They close the reader only when that DALUtil reports a global
 * connection. Most queries are assembled as SQLite text, using GLOB and LIMIT … OFFSET, with
 * string inputs passed through EscapeSqlValue and list pages fixed at 100 rows. The position of
 * every column in a SELECT list must stay in step with the index numbers its reader code uses.
 */
using System;
using System.Text;
using System.Data;
using ZENDATRO.Global.Helper;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
namespace RemoteInspection.DB
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of calls. Every method depends only on
    /// its arguments and on the DALUtil it is given or creates.
    /// </summary>
    public class HydrantDB
    {
        /// <summary>
        /// Does nothing, because there is no state to set up.
        /// </summary>
        public HydrantDB()
        {

        }
        /// <summary>
        /// Inserts one Hydrant row from objHydrant using the caller's DALUtil, so the write goes
        /// through whatever connection that object holds and can share it with other calls made on
        /// the same instance. Unlike DeviceInsert, the HydrantID must already be set on the object
        /// because no key is generated here. DeviceDB is not written by this method.
        /// </summary>
        public void Insert(ref DALUtil objDAL, Hydrant objHydrant)
        {
            try
            {
                // The names added here are column names handed to the DAL, not positions. Unlike
                // the SELECT lists further down, their order is not tied to any reader index. Each
                // value travels with the object's own IsNull flag for that field.
                DALParamList lstParams = new DALParamList();
                lstParams.Add("HydrantID", objHydrant.HydrantID, objHydrant.HydrantIDIsNull);
                lstParams.Add("JurisID", objHydrant.JurisID, objHydrant.JurisIDIsNull);
                lstParams.Add("HydrantNbr", objHydrant.HydrantNbr, objHydrant.HydrantNbrIsNull);
                lstParams.Add("GridNbr", objHydrant.GridNbr, objHydrant.GridNbrIsNull);
                lstParams.Add("IsAvailable", objHydrant.IsAvailable, objHydrant.IsAvailableIsNull);
                lstParams.Add("Location", objHydrant.Location, objHydrant.LocationIsNull);
                // The spellings StreeID, IntStreeID and ISDryHydrant are column names used in the
                // same form in every parameter list and SELECT list in this class. Renaming one
                // means changing all of those places together.
                lstParams.Add("StreeID", objHydrant.StreeID, objHydrant.StreeIDIsNull);
                lstParams.Add("IntStreeID", objHydrant.IntStreeID, objHydrant.IntStreeIDIsNull);
                lstParams.Add("IntSeqNo", objHydrant.IntSeqNo, objHydrant.IntSeqNoIsNull);
                lstParams.Add("Premise", objHydrant.Premise, objHydrant.PremiseIsNull);
                lstParams.Add("AptNo", objHydrant.AptNo, objHydrant.AptNoIsNull);
                lstParams.Add("Distance", objHydrant.Distance, objHydrant.DistanceIsNull);
                lstParams.Add("Longitude", objHydrant.Longitude, objHydrant.LongitudeIsNull);
                lstParams.Add("Latitude", objHydrant.Latitude, objHydrant.LatitudeIsNull);
                lstParams.Add("IsMarker", objHydrant.IsMarker, objHydrant.IsMarkerIsNull);
                // Date fields are added with an explicit DALDBType.DateTime as well as the value
                // and the IsNull flag. Non-date fields leave the type to the DAL.
                lstParams.Add("InstallDttm", objHydrant.InstallDttm, objHydrant.InstallDttmIsNull, DALDBType.DateTime);
                lstParams.Add("PermitFrmDttm", objHydrant.PermitFrmDttm, objHydrant.PermitFrmDttmIsNull, DALDBType.DateTime);
                lstParams.Add("PermitToDttm", objHydrant.PermitToDttm, objHydrant.PermitToDttmIsNull, DALDBType.DateTime);
                lstParams.Add("UtilityComp", objHydrant.UtilityComp, objHydrant.UtilityCompIsNull);
                lstParams.Add("AltWater", objHydrant.AltWater, objHydrant.AltWaterIsNull);
                lstParams.Add("IsRestrict", objHydrant.IsRestrict, objHydrant.IsRestrictIsNull);
                lstParams.Add("IsPrivate", objHydrant.IsPrivate, objHydrant.IsPrivateIsNull);
                lstParams.Add("ThreadSize", objHydrant.ThreadSize, objHydrant.ThreadSizeIsNull);
                lstParams.Add("Flow", objHydrant.Flow, objHydrant.FlowIsNull);
                lstParams.Add("Class", objHydrant.Class, objHydrant.ClassIsNull);
                lstParams.Add("StaticPres", objHydrant.StaticPres, objHydrant.StaticPresIsNull);
                lstParams.Add("ResidPres", objHydrant.ResidPres, objHydrant.ResidPresIsNull);
                lstParams.Add("PitotPres", objHydrant.PitotPres, objHydrant.PitotPresIsNull);
                lstParams.Add("MainSize", objHydrant.MainSize, objHydrant.MainSizeIsNull);
                lstParams.Add("OutletSize", objHydrant.OutletSize, objHydrant.OutletSizeIsNull);
                lstParams.Add("Model", objHydrant.Model, objHydrant.ModelIsNull);
                lstParams.Add("Color", objHydrant.Color, objHydrant.ColorIsNull);
                lstParams.Add("PaintDttm", objHydrant.PaintDttm, objHydrant.PaintDttmIsNull, DALDBType.DateTime);
                lstParams.Add("ValveLoc", objHydrant.ValveLoc, objHydrant.ValveLocIsNull);
                lstParams.Add("InspectZone", objHydrant.InspectZone, objHydrant.InspectZoneIsNull);
                lstParams.Add("BaseMonth", objHydrant.BaseMonth, objHydrant.BaseMonthIsNull);
                lstParams.Add("RegAmt", objHydrant.RegAmt, objHydrant.RegAmtIsNull);
                lstParams.Add("TestCycle", objHydrant.TestCycle, objHydrant.TestCycleIsNull);
                lstParams.Add("TestDttm", objHydrant.TestDttm, objHydrant.TestDttmIsNull, DALDBType.DateTime);
                lstParams.Add("NextTestDttm", objHydrant.NextTestDttm, objHydrant.NextTestDttmIsNull, DALDBType.DateTime);
                // CreatedPFID and ModifiedPFID come from the object. Only the two timestamps
                // around them are generated here.
                lstParams.Add("CreatedPFID", objHydrant.CreatedPFID, objHydrant.CreatedPFIDIsNull);
                // CreatedDttm and ModifiedDttm ignore what the object carries and take the local
                // clock at insert time, each through its own DateTime.Now call. They use an Add
                // overload that has no IsNull flag, so these two columns are always in the list.
                lstParams.Add("CreatedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
                lstParams.Add("ModifiedPFID", objHydrant.ModifiedPFID, objHydrant.ModifiedPFIDIsNull);
                lstParams.Add("ModifiedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
                lstParams.Add("Custom1", objHydrant.Custom1, objHydrant.Custom1IsNull);
                lstParams.Add("Custom2", objHydrant.Custom2, objHydrant.Custom2IsNull);
                lstParams.Add("NextHydrantNbr", objHydrant.NextHydrantNbr, objHydrant.NextHydrantNbrIsNull);
                lstParams.Add("LastHydrantNbr", objHydrant.LastHydrantNbr, objHydrant.LastHydrantNbrIsNull);
                lstParams.Add("OtherMonth", objHydrant.OtherMonth, objHydrant.OtherMonthIsNull);
                lstParams.Add("RegID", objHydrant.RegID, objHydrant.RegIDIsNull);
                lstParams.Add("HydrantRegNo", objHydrant.HydrantRegNo, objHydrant.HydrantRegNoIsNull);
                lstParams.Add("IsInsReq", objHydrant.IsInsReq, objHydrant.IsInsReqIsNull);
                lstParams.Add("XRef1", objHydrant.XRef1, objHydrant.XRef1IsNull);
                lstParams.Add("ISDryHydrant", objHydrant.ISDryHydrant, objHydrant.ISDryHydrantIsNull);
                lstParams.Add("UtilityCompanyID", objHydrant.UtilityCompanyID, objHydrant.UtilityCompanyIDIsNull);
                lstParams.Add("IsService", objHydrant.IsService, objHydrant.IsServiceIsNull);
                lstParams.Add("Reason", objHydrant.Reason, objHydrant.ReasonIsNull);
                lstParams.Add("CrossStreet", objHydrant.CrossStreet, objHydrant.CrossStreetIsNull);
                lstParams.Add("OrificeType", objHydrant.OrificeType, objHydrant.OrificeTypeIsNull);
                lstParams.Add("OutletSize1", objHydrant.OutletSize1, objHydrant.OutletSize1IsNull);
                lstParams.Add("OutletSize2", objHydrant.OutletSize2, objHydrant.OutletSize2IsNull);
                lstParams.Add("Coefficient", objHydrant.Coefficient, objHydrant.CoefficientIsNull);
                lstParams.Add("CalculatedFlow", objHydrant.CalculatedFlow, objHydrant.CalculatedFlowIsNull);
                lstParams.Add("MeasureFlow", objHydrant.MeasureFlow, objHydrant.MeasureFlowIsNull);
                lstParams.Add("AvailFlow", objHydrant.AvailFlow, objHydrant.AvailFlowIsNull);
                lstParams.Add("Comments", objHydrant.Comments, objHydrant.CommentsIsNull);
                
                // A single call writes every collected column. Any failure raised by the DAL lands
                // in the catch blocks below.
                objDAL.Insert("Hydrant", lstParams);
            }
            catch (ZENDATROException ex)
            {
                // Both handlers rethrow the caught exception, so the caller sees DAL failures
                // directly. Nothing written earlier through the same DALUtil is undone by this
                // method.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Overwrites the Hydrant row whose HydrantID equals objHydrant.HydrantID with the object's
        /// field values. JurisID, HydrantID, CreatedPFID, CreatedDttm and Comments are not in the
        /// SET list, so those columns keep their stored values. DeviceDB is written from the
        /// IsDeviceDB property.
        /// </summary>
        public void Update(ref DALUtil objDAL, Hydrant objHydrant)
        {
            try
            {
                DALParamList lstParams = new DALParamList();
                // Every listed column is sent on each call, whether it was set or not, paired with
                // its IsNull flag. There is no partial update, so the object should carry the
                // current value of any field the caller does not mean to change, for example by
                // starting from a Hydrant returned by Select.
                lstParams.Add("HydrantNbr", objHydrant.HydrantNbr, objHydrant.HydrantNbrIsNull);
                lstParams.Add("GridNbr", objHydrant.GridNbr, objHydrant.GridNbrIsNull);
                lstParams.Add("IsAvailable", objHydrant.IsAvailable, objHydrant.IsAvailableIsNull);
                lstParams.Add("Location", objHydrant.Location, objHydrant.LocationIsNull);
                lstParams.Add("StreeID", objHydrant.StreeID, objHydrant.StreeIDIsNull);
                lstParams.Add("IntStreeID", objHydrant.IntStreeID, objHydrant.IntStreeIDIsNull);
                lstParams.Add("IntSeqNo", objHydrant.IntSeqNo, objHydrant.IntSeqNoIsNull);
                lstParams.Add("Premise", objHydrant.Premise, objHydrant.PremiseIsNull);
                lstParams.Add("AptNo", objHydrant.AptNo, objHydrant.AptNoIsNull);
                lstParams.Add("Distance", objHydrant.Distance, objHydrant.DistanceIsNull);
                lstParams.Add("Longitude", objHydrant.Longitude, objHydrant.LongitudeIsNull);
                lstParams.Add("Latitude", objHydrant.Latitude, objHydrant.LatitudeIsNull);
                lstParams.Add("IsMarker", objHydrant.IsMarker, objHydrant.IsMarkerIsNull);
                lstParams.Add("InstallDttm", objHydrant.InstallDttm, objHydrant.InstallDttmIsNull, DALDBType.DateTime);
                lstParams.Add("PermitFrmDttm", objHydrant.PermitFrmDttm, objHydrant.PermitFrmDttmIsNull, DALDBType.DateTime);
                lstParams.Add("PermitToDttm", objHydrant.PermitToDttm, objHydrant.PermitToDttmIsNull, DALDBType.DateTime);
                lstParams.Add("UtilityComp", objHydrant.UtilityComp, objHydrant.UtilityCompIsNull);
                lstParams.Add("AltWater", objHydrant.AltWater, objHydrant.AltWaterIsNull);
                lstParams.Add("IsRestrict", objHydrant.IsRestrict, objHydrant.IsRestrictIsNull);
                lstParams.Add("IsPrivate", objHydrant.IsPrivate, objHydrant.IsPrivateIsNull);
                lstParams.Add("ThreadSize", objHydrant.ThreadSize, objHydrant.ThreadSizeIsNull);
                lstParams.Add("Flow", objHydrant.Flow, objHydrant.FlowIsNull);
                lstParams.Add("Class", objHydrant.Class, objHydrant.ClassIsNull);
                lstParams.Add("StaticPres", objHydrant.StaticPres, objHydrant.StaticPresIsNull);
                lstParams.Add("ResidPres", objHydrant.ResidPres, objHydrant.ResidPresIsNull);
                lstParams.Add("PitotPres", objHydrant.PitotPres, objHydrant.PitotPresIsNull);
                lstParams.Add("MainSize", objHydrant.MainSize, objHydrant.MainSizeIsNull);
                lstParams.Add("OutletSize", objHydrant.OutletSize, objHydrant.OutletSizeIsNull);
                lstParams.Add("Model", objHydrant.Model, objHydrant.ModelIsNull);
                lstParams.Add("Color", objHydrant.Color, objHydrant.ColorIsNull);
                lstParams.Add("PaintDttm", objHydrant.PaintDttm, objHydrant.PaintDttmIsNull, DALDBType.DateTime);
                lstParams.Add("ValveLoc", objHydrant.ValveLoc, objHydrant.ValveLocIsNull);
                lstParams.Add("InspectZone", objHydrant.InspectZone, objHydrant.InspectZoneIsNull);
                lstParams.Add("BaseMonth", objHydrant.BaseMonth, objHydrant.BaseMonthIsNull);
                lstParams.Add("RegAmt", objHydrant.RegAmt, objHydrant.RegAmtIsNull);
                lstParams.Add("TestCycle", objHydrant.TestCycle, objHydrant.TestCycleIsNull);
                lstParams.Add("TestDttm", objHydrant.TestDttm, objHydrant.TestDttmIsNull, DALDBType.DateTime);
                lstParams.Add("NextTestDttm", objHydrant.NextTestDttm, objHydrant.NextTestDttmIsNull, DALDBType.DateTime);
                lstParams.Add("ModifiedPFID", objHydrant.ModifiedPFID, objHydrant.ModifiedPFIDIsNull);
                // ModifiedDttm is stamped from the local clock. The object's own ModifiedDttm is
                // not used.
                lstParams.Add("ModifiedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
                lstParams.Add("Custom1", objHydrant.Custom1, objHydrant.Custom1IsNull);
                lstParams.Add("Custom2", objHydrant.Custom2, objHydrant.Custom2IsNull);
                lstParams.Add("NextHydrantNbr", objHydrant.NextHydrantNbr, objHydrant.NextHydrantNbrIsNull);
                lstParams.Add("LastHydrantNbr", objHydrant.LastHydrantNbr, objHydrant.LastHydrantNbrIsNull);
                lstParams.Add("OtherMonth", objHydrant.OtherMonth, objHydrant.OtherMonthIsNull);
                lstParams.Add("RegID", objHydrant.RegID, objHydrant.RegIDIsNull);
                lstParams.Add("HydrantRegNo", objHydrant.HydrantRegNo, objHydrant.HydrantRegNoIsNull);
                lstParams.Add("IsInsReq", objHydrant.IsInsReq, objHydrant.IsInsReqIsNull);
                lstParams.Add("XRef1", objHydrant.XRef1, objHydrant.XRef1IsNull);
                lstParams.Add("ISDryHydrant", objHydrant.ISDryHydrant, objHydrant.ISDryHydrantIsNull);
                lstParams.Add("UtilityCompanyID", objHydrant.UtilityCompanyID, objHydrant.UtilityCompanyIDIsNull);
                lstParams.Add("IsService", objHydrant.IsService, objHydrant.IsServiceIsNull);
                lstParams.Add("Reason", objHydrant.Reason, objHydrant.ReasonIsNull);
                lstParams.Add("CrossStreet", objHydrant.CrossStreet, objHydrant.CrossStreetIsNull);
                lstParams.Add("OrificeType", objHydrant.OrificeType, objHydrant.OrificeTypeIsNull);
                lstParams.Add("OutletSize1", objHydrant.OutletSize1, objHydrant.OutletSize1IsNull);
                lstParams.Add("OutletSize2", objHydrant.OutletSize2, objHydrant.OutletSize2IsNull);
                lstParams.Add("Coefficient", objHydrant.Coefficient, objHydrant.CoefficientIsNull);
                lstParams.Add("CalculatedFlow", objHydrant.CalculatedFlow, objHydrant.CalculatedFlowIsNull);
                lstParams.Add("MeasureFlow", objHydrant.MeasureFlow, objHydrant.MeasureFlowIsNull);
                lstParams.Add("AvailFlow", objHydrant.AvailFlow, objHydrant.AvailFlowIsNull);
                // The table column is DeviceDB while the object property is IsDeviceDB. The list
                // queries below filter on this column: 1 or 2 in GetCompletedHydrantList, 1 in
                // GetAddHydrantList and in DeleteDeviceHydrant.
                lstParams.Add("DeviceDB", objHydrant.IsDeviceDB, objHydrant.IsDeviceDBIsNull);
                
                // The WHERE list holds only the HydrantID equality, so at most the row with that
                // key changes. A HydrantID that has no row does not lead this method to create
                // one.
                DALWhereList lstWhere = new DALWhereList();
                lstWhere.Add("HydrantID", Operator.EQ, objHydrant.HydrantID);

                objDAL.Update("Hydrant", lstParams, lstWhere);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes the Hydrant row with the given HydrantID through the caller's DALUtil, whatever
        /// its DeviceDB value. DeleteDeviceHydrant is the variant that only removes rows with
        /// DeviceDB = 1 and opens its own DALUtil.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long HydrantID)
        {
            try
            {

                DALWhereList lstWhere = new DALWhereList();
                lstWhere.Add("HydrantID", Operator.EQ, HydrantID);

                objDAL.Delete("Hydrant", lstWhere);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads one Hydrant by key through DALUtil's table, columns and where form of GetCursor,
        /// on a DALUtil it creates itself rather than one from the caller. It returns null when the
        /// cursor is null or yields no row. Otherwise it returns a Hydrant filled from the 65
        /// columns in sColumns; DeviceDB and Comments are not in that list and so stay unset.
        /// </summary>
        public Hydrant Select(long HydrantID)
        {
            // The order of this list fixes the reader indexes below: HydrantID is 0, JurisID is 1
            // and AvailFlow is 64. Inserting a column in the middle shifts every later index, and
            // the typed getters would then read the wrong column.
            string sColumns = "HydrantID, JurisID, HydrantNbr, GridNbr, IsAvailable, Location, StreeID, IntStreeID, IntSeqNo, Premise, AptNo, Distance, Longitude, Latitude, IsMarker, InstallDttm, PermitFrmDttm, PermitToDttm, UtilityComp, AltWater, IsRestrict, IsPrivate, ThreadSize, Flow, Class, StaticPres, ResidPres, PitotPres, MainSize, OutletSize, Model, Color, PaintDttm, ValveLoc, InspectZone, BaseMonth, RegAmt, TestCycle, TestDttm, NextTestDttm, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2, NextHydrantNbr, LastHydrantNbr, OtherMonth, RegID, HydrantRegNo, IsInsReq, XRef1, ISDryHydrant, UtilityCompanyID, IsService, Reason, CrossStreet, OrificeType, OutletSize1, OutletSize2, Coefficient, CalculatedFlow, MeasureFlow, AvailFlow";
            IDataReader dr = null;
            Hydrant objHydrant = null;
            try
            {
                // A new DALUtil is made on every call, independent of any instance a caller might
                // be using for writes.
                DALUtil objDAL = new DALUtil();
                
                DALWhereList lstWhere = new DALWhereList();
                lstWhere.Add("HydrantID", Operator.EQ, HydrantID);

                // The key is supplied through lstWhere instead of being spliced into SQL text by
                // this code, unlike the hand-built queries later in the class.
                dr = objDAL.GetCursor("Hydrant", sColumns, lstWhere);
                if (dr != null)
                {
                    // Only the first row is read. Any further rows the cursor might return are
                    // ignored.
                    if (dr.Read())
                    {
                        objHydrant = new Hydrant();
                        // Each column is copied only when IsDBNull is false, so a NULL column
                        // leaves the property at whatever value a new Hydrant starts with. The
                        // getter must match the stored type: column 0 uses GetInt64 while column 1
                        // uses GetInt32.
                        if (!dr.IsDBNull(0))
                        {
                            objHydrant.HydrantID = dr.GetInt64(0);
                        }
                        if (!dr.IsDBNull(1))
                        {
                            objHydrant.JurisID = dr.GetInt32(1);
                        }
                        if (!dr.IsDBNull(2))
                        {
                            objHydrant.HydrantNbr = dr.GetString(2);
                        }
                        if (!dr.IsDBNull(3))
                        {
                            objHydrant.GridNbr = dr.GetString(3);
                        }
                        if (!dr.IsDBNull(4))
                        {
                            // Flag-like and small-number columns are read as Int16: IsAvailable,
                            // IntSeqNo, IsMarker, IsRestrict, IsPrivate, BaseMonth, IsInsReq,
                            // ISDryHydrant and IsService.
                            objHydrant.IsAvailable = dr.GetInt16(4);
                        }
                        if (!dr.IsDBNull(5))
                        {
                            objHydrant.Location = dr.GetString(5);
                        }
                        if (!dr.IsDBNull(6))
                        {
                            objHydrant.StreeID = dr.GetInt64(6);
                        }
                        if (!dr.IsDBNull(7))
                        {
                            objHydrant.IntStreeID = dr.GetInt64(7);
                        }
                        if (!dr.IsDBNull(8))
                        {
                            objHydrant.IntSeqNo = dr.GetInt16(8);
                        }
                        if (!dr.IsDBNull(9))
                        {
                            objHydrant.Premise = dr.GetString(9);
                        }
                        if (!dr.IsDBNull(10))
                        {
                            objHydrant.AptNo = dr.GetString(10);
                        }
                        if (!dr.IsDBNull(11))
                        {
                            objHydrant.Distance = dr.GetDecimal(11);
                        }
                        if (!dr.IsDBNull(12))
                        {
                            objHydrant.Longitude = dr.GetDecimal(12);
                        }
                        if (!dr.IsDBNull(13))
                        {
                            objHydrant.Latitude = dr.GetDecimal(13);
                        }
                        if (!dr.IsDBNull(14))
                        {
                            objHydrant.IsMarker = dr.GetInt16(14);
                        }
                        if (!dr.IsDBNull(15))
                        {
                            // Date columns in this method are read with GetDateTime directly. The
                            // list methods instead parse them through Convert.ToDateTime on the
                            // raw value.
                            objHydrant.InstallDttm = dr.GetDateTime(15);
                        }
                        if (!dr.IsDBNull(16))
                        {
                            objHydrant.PermitFrmDttm = dr.GetDateTime(16);
                        }
                        if (!dr.IsDBNull(17))
                        {
                            objHydrant.PermitToDttm = dr.GetDateTime(17);
                        }
                        if (!dr.IsDBNull(18))
                        {
                            objHydrant.UtilityComp = dr.GetString(18);
                        }
                        if (!dr.IsDBNull(19))
                        {
                            objHydrant.AltWater = dr.GetString(19);
                        }
                        if (!dr.IsDBNull(20))
                        {
                            objHydrant.IsRestrict = dr.GetInt16(20);
                        }
                        if (!dr.IsDBNull(21))
                        {
                            objHydrant.IsPrivate = dr.GetInt16(21);
                        }
                        if (!dr.IsDBNull(22))
                        {
                            objHydrant.ThreadSize = dr.GetString(22);
                        }
                        if (!dr.IsDBNull(23))
                        {
                            objHydrant.Flow = dr.GetInt32(23);
                        }
                        if (!dr.IsDBNull(24))
                        {
                            objHydrant.Class = dr.GetString(24);
                        }
                        if (!dr.IsDBNull(25))
                        {
                            // StaticPres, ResidPres and PitotPres are held as strings, unlike the
                            // integer Flow before them. GetHydrantGraphListvalue hands these same
                            // strings out without converting them.
                            objHydrant.StaticPres = dr.GetString(25);
                        }
                        if (!dr.IsDBNull(26))
                        {
                            objHydrant.ResidPres = dr.GetString(26);
                        }
                        if (!dr.IsDBNull(27))
                        {
                            objHydrant.PitotPres = dr.GetString(27);
                        }
                        if (!dr.IsDBNull(28))
                        {
                            objHydrant.MainSize = dr.GetString(28);
                        }
                        if (!dr.IsDBNull(29))
                        {
                            objHydrant.OutletSize = dr.GetString(29);
                        }
                        if (!dr.IsDBNull(30))
                        {
                            objHydrant.Model = dr.GetString(30);
                        }
                        if (!dr.IsDBNull(31))
                        {
                            objHydrant.Color = dr.GetString(31);
                        }
                        if (!dr.IsDBNull(32))
                        {
                            objHydrant.PaintDttm = dr.GetDateTime(32);
                        }
                        if (!dr.IsDBNull(33))
                        {
                            objHydrant.ValveLoc = dr.GetString(33);
                        }
                        if (!dr.IsDBNull(34))
                        {
                            objHydrant.InspectZone = dr.GetString(34);
                        }
                        if (!dr.IsDBNull(35))
                        {
                            objHydrant.BaseMonth = dr.GetInt16(35);
                        }
                        if (!dr.IsDBNull(36))
                        {
                            objHydrant.RegAmt = dr.GetDecimal(36);
                        }
                        if (!dr.IsDBNull(37))
                        {
                            objHydrant.TestCycle = dr.GetString(37);
                        }
                        if (!dr.IsDBNull(38))
                        {
                            objHydrant.TestDttm = dr.GetDateTime(38);
                        }
                        if (!dr.IsDBNull(39))
                        {
                            objHydrant.NextTestDttm = dr.GetDateTime(39);
                        }
                        if (!dr.IsDBNull(40))
                        {
                            objHydrant.CreatedPFID = dr.GetInt64(40);
                        }
                        if (!dr.IsDBNull(41))
                        {
                            // For rows written through this class, CreatedDttm and ModifiedDttm
                            // read back here are the clock values stamped at write time, not
                            // whatever the caller had set on the object.
                            objHydrant.CreatedDttm = dr.GetDateTime(41);
                        }
                        if (!dr.IsDBNull(42))
                        {
                            objHydrant.ModifiedPFID = dr.GetInt64(42);
                        }
                        if (!dr.IsDBNull(43))
                        {
                            objHydrant.ModifiedDttm = dr.GetDateTime(43);
                        }
                        if (!dr.IsDBNull(44))
                        {
                            objHydrant.Custom1 = dr.GetString(44);
                        }
                        if (!dr.IsDBNull(45))
                        {
                            objHydrant.Custom2 = dr.GetString(45);
                        }
                        if (!dr.IsDBNull(46))
                        {
                            objHydrant.NextHydrantNbr = dr.GetString(46);
                        }
                        if (!dr.IsDBNull(47))
                        {
                            objHydrant.LastHydrantNbr = dr.GetString(47);
                        }
                        if (!dr.IsDBNull(48))
                        {
                            objHydrant.OtherMonth = dr.GetString(48);
                        }
                        if (!dr.IsDBNull(49))
                        {
                            objHydrant.RegID = dr.GetInt64(49);
                        }
                        if (!dr.IsDBNull(50))
                        {
                            objHydrant.HydrantRegNo = dr.GetInt64(50);
                        }
                        if (!dr.IsDBNull(51))
                        {
                            objHydrant.IsInsReq = dr.GetInt16(51);
                        }
                        if (!dr.IsDBNull(52))
                        {
                            objHydrant.XRef1 = dr.GetString(52);
                        }
                        if (!dr.IsDBNull(53))
                        {
                            objHydrant.ISDryHydrant = dr.GetInt16(53);
                        }
                        if (!dr.IsDBNull(54))
                        {
                            objHydrant.UtilityCompanyID = dr.GetInt64(54);
                        }
                        if (!dr.IsDBNull(55))
                        {
                            objHydrant.IsService = dr.GetInt16(55);
                        }
                        if (!dr.IsDBNull(56))
                        {
                            objHydrant.Reason = dr.GetString(56);
                        }
                        if (!dr.IsDBNull(57))
                        {
                            objHydrant.CrossStreet = dr.GetString(57);
                        }
                        if (!dr.IsDBNull(58))
                        {
                            objHydrant.OrificeType = dr.GetString(58);
                        }
                        if (!dr.IsDBNull(59))
                        {
                            // OutletSize1 and OutletSize2 are decimals, separate from the string
                            // OutletSize read at column 29.
                            objHydrant.OutletSize1 = dr.GetDecimal(59);
                        }
                        if (!dr.IsDBNull(60))
                        {
                            objHydrant.OutletSize2 = dr.GetDecimal(60);
                        }
                        if (!dr.IsDBNull(61))
                        {
                            objHydrant.Coefficient = dr.GetDecimal(61);
                        }
                        if (!dr.IsDBNull(62))
                        {
                            objHydrant.CalculatedFlow = dr.GetDecimal(62);
                        }
                        if (!dr.IsDBNull(63))
                        {
                            objHydrant.MeasureFlow = dr.GetDecimal(63);
                        }
                        if (!dr.IsDBNull(64))
                        {
                            objHydrant.AvailFlow = dr.GetDecimal(64);
                        }
                    }
                }
                // The reader is closed only when DALUtil reports a global connection. Otherwise
                // this method leaves it as it is.
                if (objDAL.UseGlobalConnection && !dr.IsClosed)
                {
                    dr.Close();
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // objHydrant stays null unless a row was actually read.
            return objHydrant;
        }


        /// <summary>
        /// Updates the row keyed by objHydrant.HydrantID like Update does, but with a different set
        /// of columns. HydrantNbr, StreeID, IntStreeID, IntSeqNo, Premise and AptNo are left out,
        /// so those stored values survive. Comments is written here in addition to DeviceDB. Every
        /// other listed field is still sent with its IsNull flag, set or not.
        /// </summary>
        public void DeviceUpdate(ref DALUtil objDAL, Hydrant objHydrant)
        {
            try
            {
                DALParamList lstParams = new DALParamList();
                lstParams.Add("GridNbr", objHydrant.GridNbr, objHydrant.GridNbrIsNull);
                lstParams.Add("IsAvailable", objHydrant.IsAvailable, objHydrant.IsAvailableIsNull);
                lstParams.Add("Location", objHydrant.Location, objHydrant.LocationIsNull);
                lstParams.Add("Distance", objHydrant.Distance, objHydrant.DistanceIsNull);
                lstParams.Add("Longitude", objHydrant.Longitude, objHydrant.LongitudeIsNull);
                lstParams.Add("Latitude", objHydrant.Latitude, objHydrant.LatitudeIsNull);
                lstParams.Add("IsMarker", objHydrant.IsMarker, objHydrant.IsMarkerIsNull);
                lstParams.Add("InstallDttm", objHydrant.InstallDttm, objHydrant.InstallDttmIsNull, DALDBType.DateTime);
                lstParams.Add("PermitFrmDttm", objHydrant.PermitFrmDttm, objHydrant.PermitFrmDttmIsNull, DALDBType.DateTime);
                lstParams.Add("PermitToDttm", objHydrant.PermitToDttm, objHydrant.PermitToDttmIsNull, DALDBType.DateTime);
                lstParams.Add("UtilityComp", objHydrant.UtilityComp, objHydrant.UtilityCompIsNull);
                lstParams.Add("AltWater", objHydrant.AltWater, objHydrant.AltWaterIsNull);
                lstParams.Add("IsRestrict", objHydrant.IsRestrict, objHydrant.IsRestrictIsNull);
                lstParams.Add("IsPrivate", objHydrant.IsPrivate, objHydrant.IsPrivateIsNull);
                lstParams.Add("ThreadSize", objHydrant.ThreadSize, objHydrant.ThreadSizeIsNull);
                lstParams.Add("Flow", objHydrant.Flow, objHydrant.FlowIsNull);
                lstParams.Add("Class", objHydrant.Class, objHydrant.ClassIsNull);
                lstParams.Add("StaticPres", objHydrant.StaticPres, objHydrant.StaticPresIsNull);
                lstParams.Add("ResidPres", objHydrant.ResidPres, objHydrant.ResidPresIsNull);
                lstParams.Add("PitotPres", objHydrant.PitotPres, objHydrant.PitotPresIsNull);
                lstParams.Add("MainSize", objHydrant.MainSize, objHydrant.MainSizeIsNull);
                lstParams.Add("OutletSize", objHydrant.OutletSize, objHydrant.OutletSizeIsNull);
                lstParams.Add("Model", objHydrant.Model, objHydrant.ModelIsNull);
                lstParams.Add("Color", objHydrant.Color, objHydrant.ColorIsNull);
                lstParams.Add("PaintDttm", objHydrant.PaintDttm, objHydrant.PaintDttmIsNull, DALDBType.DateTime);
                lstParams.Add("ValveLoc", objHydrant.ValveLoc, objHydrant.ValveLocIsNull);
                lstParams.Add("InspectZone", objHydrant.InspectZone, objHydrant.InspectZoneIsNull);
                lstParams.Add("BaseMonth", objHydrant.BaseMonth, objHydrant.BaseMonthIsNull);
                lstParams.Add("RegAmt", objHydrant.RegAmt, objHydrant.RegAmtIsNull);
                lstParams.Add("TestCycle", objHydrant.TestCycle, objHydrant.TestCycleIsNull);
                lstParams.Add("TestDttm", objHydrant.TestDttm, objHydrant.TestDttmIsNull, DALDBType.DateTime);
                lstParams.Add("NextTestDttm", objHydrant.NextTestDttm, objHydrant.NextTestDttmIsNull, DALDBType.DateTime);
                lstParams.Add("ModifiedPFID", objHydrant.ModifiedPFID, objHydrant.ModifiedPFIDIsNull);
                // ModifiedDttm again comes from the local clock, not from the object.
                lstParams.Add("ModifiedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
                lstParams.Add("Custom1", objHydrant.Custom1, objHydrant.Custom1IsNull);
                lstParams.Add("Custom2", objHydrant.Custom2, objHydrant.Custom2IsNull);
                lstParams.Add("NextHydrantNbr", objHydrant.NextHydrantNbr, objHydrant.NextHydrantNbrIsNull);
                lstParams.Add("LastHydrantNbr", objHydrant.LastHydrantNbr, objHydrant.LastHydrantNbrIsNull);
                lstParams.Add("OtherMonth", objHydrant.OtherMonth, objHydrant.OtherMonthIsNull);
                lstParams.Add("RegID", objHydrant.RegID, objHydrant.RegIDIsNull);
                lstParams.Add("HydrantRegNo", objHydrant.HydrantRegNo, objHydrant.HydrantRegNoIsNull);
                lstParams.Add("IsInsReq", objHydrant.IsInsReq, objHydrant.IsInsReqIsNull);
                lstParams.Add("XRef1", objHydrant.XRef1, objHydrant.XRef1IsNull);
                lstParams.Add("ISDryHydrant", objHydrant.ISDryHydrant, objHydrant.ISDryHydrantIsNull);
                lstParams.Add("UtilityCompanyID", objHydrant.UtilityCompanyID, objHydrant.UtilityCompanyIDIsNull);
                lstParams.Add("IsService", objHydrant.IsService, objHydrant.IsServiceIsNull);
                lstParams.Add("Reason", objHydrant.Reason, objHydrant.ReasonIsNull);
                lstParams.Add("CrossStreet", objHydrant.CrossStreet, objHydrant.CrossStreetIsNull);
                lstParams.Add("OrificeType", objHydrant.OrificeType, objHydrant.OrificeTypeIsNull);
                lstParams.Add("OutletSize1", objHydrant.OutletSize1, objHydrant.OutletSize1IsNull);
                lstParams.Add("OutletSize2", objHydrant.OutletSize2, objHydrant.OutletSize2IsNull);
                lstParams.Add("Coefficient", objHydrant.Coefficient, objHydrant.CoefficientIsNull);
                lstParams.Add("CalculatedFlow", objHydrant.CalculatedFlow, objHydrant.CalculatedFlowIsNull);
                lstParams.Add("MeasureFlow", objHydrant.MeasureFlow, objHydrant.MeasureFlowIsNull);
                lstParams.Add("AvailFlow", objHydrant.AvailFlow, objHydrant.AvailFlowIsNull);
                lstParams.Add("DeviceDB", objHydrant.IsDeviceDB, objHydrant.IsDeviceDBIsNull);
                lstParams.Add("Comments", objHydrant.Comments, objHydrant.CommentsIsNull);
                DALWhereList lstWhere = new DALWhereList();
                lstWhere.Add("HydrantID", Operator.EQ, objHydrant.HydrantID);

                objDAL.Update("Hydrant", lstParams, lstWhere);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Copies five test results from a HydrantTest object onto the Hydrant row whose HydrantID
        /// equals the test's HydrantID: StaticPres, ResidPres, PitotPres, Color and MeasureFlow.
        /// Unlike Update and DeviceUpdate, it does not touch ModifiedDttm or ModifiedPFID, and all
        /// other Hydrant columns keep their values.
        /// </summary>
        public void UpdateHydrantInsResult(ref DALUtil objDAL, HydrantTest objHydrantTest)
        {
            try
            {
                DALParamList lstParams = new DALParamList();
                lstParams.Add("StaticPres", objHydrantTest.StaticPres, objHydrantTest.StaticPresIsNull);
                lstParams.Add("ResidPres", objHydrantTest.ResidPres, objHydrantTest.ResidPresIsNull);
                lstParams.Add("PitotPres", objHydrantTest.PitotPres, objHydrantTest.PitotPresIsNull);
                lstParams.Add("Color", objHydrantTest.Color, objHydrantTest.ColorIsNull);
                lstParams.Add("MeasureFlow", objHydrantTest.MeasureFlow, objHydrantTest.MeasureFlowIsNull);
                DALWhereList lstWhere = new DALWhereList();
                // The row is chosen by the test's HydrantID, not by any HydrantTest key. Every
                // call for the same hydrant therefore writes the same row, and the last call's
                // values remain.
                lstWhere.Add("HydrantID", Operator.EQ, objHydrantTest.HydrantID);

                objDAL.Update("Hydrant", lstParams, lstWhere);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //Query to get the whole list of Hydrnats which are present in the Device DB during Details page load.

        public HydrantList GetCompletedHydrantList(long HydrantID)
        {
            // Opens its own DALUtil, so this read shares no connection object with a caller. The
            // result is null if the cursor is null, empty if no row with this HydrantID has
            // DeviceDB 1 or 2, and otherwise holds one Hydrant per row in reader order.
            DALUtil objDAL = new DALUtil();
            IDataReader IRead = null;
            HydrantList objHydrantList = null;
            Hydrant objHydrants = null;
            string strSQL = string.Empty;

            // HydrantID is a long, so its ToString() puts an integer literal into the SQL; for
            // example 1042 gives "HydrantID = 1042". The SELECT list is Select's 65 columns
            // followed by DeviceDB at 65 and Comments at 66.
            strSQL = "select HydrantID, JurisID, HydrantNbr, GridNbr, IsAvailable, Location, StreeID, IntStreeID, IntSeqNo, Premise, AptNo, Distance, Longitude, Latitude, IsMarker, InstallDttm, PermitFrmDttm, PermitToDttm, UtilityComp, AltWater, IsRestrict, IsPrivate, ThreadSize, Flow, Class, StaticPres, ResidPres, PitotPres, MainSize, OutletSize, Model, Color, PaintDttm, ValveLoc, InspectZone, BaseMonth, RegAmt, TestCycle, TestDttm, NextTestDttm, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2, NextHydrantNbr, LastHydrantNbr, OtherMonth, RegID, HydrantRegNo, IsInsReq, XRef1, ISDryHydrant, UtilityCompanyID, IsService, Reason, CrossStreet, OrificeType, OutletSize1, OutletSize2, Coefficient, CalculatedFlow, MeasureFlow, AvailFlow,DeviceDB,Comments from Hydrant where DeviceDB in(1,2) and HydrantID = " + HydrantID.ToString();
            try
            {
                // This overload of GetCursor takes a complete SQL statement instead of the table,
                // columns and where pieces used by Select.
                IRead = objDAL.GetCursor(strSQL);
                if (IRead != null)
                {
                    objHydrantList = new HydrantList();
                    while (IRead.Read())
                    {
                        objHydrants = new Hydrant();
                        // Here a column is copied only when DALUtil.IsValueNull returns true for
                        // the raw value from GetValue. That helper, not IDataReader.IsDBNull as in
                        // Select, decides which columns are taken.
                        if (DALUtil.IsValueNull(IRead.GetValue(0)))
                        {
                            objHydrants.HydrantID = IRead.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(1)))
                        {
                            objHydrants.JurisID = IRead.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(2)))
                        {
                            objHydrants.HydrantNbr = IRead.GetString(2);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(3)))
                        {
                            objHydrants.GridNbr = IRead.GetString(3);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(4)))
                        {
                            objHydrants.IsAvailable = IRead.GetInt16(4);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(5)))
                        {
                            objHydrants.Location = IRead.GetString(5);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(6)))
                        {
                            objHydrants.StreeID = IRead.GetInt64(6);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(7)))
                        {
                            objHydrants.IntStreeID = IRead.GetInt64(7);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(8)))
                        {
                            objHydrants.IntSeqNo = IRead.GetInt16(8);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(9)))
                        {
                            objHydrants.Premise = IRead.GetString(9);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(10)))
                        {
                            objHydrants.AptNo = IRead.GetString(10);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(11)))
                        {
                            objHydrants.Distance = IRead.GetDecimal(11);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(12)))
                        {
                            objHydrants.Longitude = IRead.GetDecimal(12);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(13)))
                        {
                            objHydrants.Latitude = IRead.GetDecimal(13);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(14)))
                        {
                            objHydrants.IsMarker = IRead.GetInt16(14);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(15)))
                        {
                            // Dates go through Convert.ToDateTime on the raw object rather than
                            // GetDateTime. A value the provider returns either as a DateTime or as
                            // a date string parsable in the current culture ends up as a DateTime.
                            // Text that does not parse raises a FormatException, which the catch
                            // below rethrows.
                            objHydrants.InstallDttm = Convert.ToDateTime(IRead.GetValue(15));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(16)))
                        {
                            objHydrants.PermitFrmDttm = Convert.ToDateTime(IRead.GetValue(16));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(17)))
                        {
                            objHydrants.PermitToDttm = Convert.ToDateTime(IRead.GetValue(17));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(18)))
                        {
                            objHydrants.UtilityComp = IRead.GetString(18);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(19)))
                        {
                            objHydrants.AltWater = IRead.GetString(19);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(20)))
                        {
                            objHydrants.IsRestrict = IRead.GetInt16(20);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(21)))
                        {
                            objHydrants.IsPrivate = IRead.GetInt16(21);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(22)))
                        {
                            objHydrants.ThreadSize = IRead.GetString(22);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(23)))
                        {
                            objHydrants.Flow = IRead.GetInt32(23);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(24)))
                        {
                            objHydrants.Class = IRead.GetString(24);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(25)))
                        {
                            objHydrants.StaticPres = IRead.GetString(25);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(26)))
                        {
                            objHydrants.ResidPres = IRead.GetString(26);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(27)))
                        {
                            objHydrants.PitotPres = IRead.GetString(27);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(28)))
                        {
                            objHydrants.MainSize = IRead.GetString(28);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(29)))
                        {
                            objHydrants.OutletSize = IRead.GetString(29);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(30)))
                        {
                            objHydrants.Model = IRead.GetString(30);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(31)))
                        {
                            objHydrants.Color = IRead.GetString(31);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(32)))
                        {
                            objHydrants.PaintDttm = Convert.ToDateTime(IRead.GetValue(32));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(33)))
                        {
                            objHydrants.ValveLoc = IRead.GetString(33);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(34)))
                        {
                            objHydrants.InspectZone = IRead.GetString(34);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(35)))
                        {
                            objHydrants.BaseMonth = IRead.GetInt16(35);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(36)))
                        {
                            objHydrants.RegAmt = IRead.GetDecimal(36);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(37)))
                        {
                            objHydrants.TestCycle = IRead.GetString(37);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(38)))
                        {
                            objHydrants.TestDttm = Convert.ToDateTime(IRead.GetValue(38));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(39)))
                        {
                            objHydrants.NextTestDttm = Convert.ToDateTime(IRead.GetValue(39));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(40)))
                        {
                            objHydrants.CreatedPFID = IRead.GetInt64(40);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(41)))
                        {
                            objHydrants.CreatedDttm = Convert.ToDateTime(IRead.GetValue(41));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(42)))
                        {
                            objHydrants.ModifiedPFID = IRead.GetInt64(42);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(43)))
                        {
                            objHydrants.ModifiedDttm = Convert.ToDateTime(IRead.GetValue(43));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(44)))
                        {
                            objHydrants.Custom1 = IRead.GetString(44);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(45)))
                        {
                            objHydrants.Custom2 = IRead.GetString(45);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(46)))
                        {
                            objHydrants.NextHydrantNbr = IRead.GetString(46);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(47)))
                        {
                            objHydrants.LastHydrantNbr = IRead.GetString(47);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(48)))
                        {
                            objHydrants.OtherMonth = IRead.GetString(48);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(49)))
                        {
                            objHydrants.RegID = IRead.GetInt64(49);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(50)))
                        {
                            objHydrants.HydrantRegNo = IRead.GetInt64(50);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(51)))
                        {
                            objHydrants.IsInsReq = IRead.GetInt16(51);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(52)))
                        {
                            objHydrants.XRef1 = IRead.GetString(52);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(53)))
                        {
                            objHydrants.ISDryHydrant = IRead.GetInt16(53);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(54)))
                        {
                            objHydrants.UtilityCompanyID = IRead.GetInt64(54);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(55)))
                        {
                            objHydrants.IsService = IRead.GetInt16(55);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(56)))
                        {
                            objHydrants.Reason = IRead.GetString(56);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(57)))
                        {
                            objHydrants.CrossStreet = IRead.GetString(57);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(58)))
                        {
                            objHydrants.OrificeType = IRead.GetString(58);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(59)))
                        {
                            objHydrants.OutletSize1 = IRead.GetDecimal(59);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(60)))
                        {
                            objHydrants.OutletSize2 = IRead.GetDecimal(60);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(61)))
                        {
                            objHydrants.Coefficient = IRead.GetDecimal(61);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(62)))
                        {
                            objHydrants.CalculatedFlow = IRead.GetDecimal(62);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(63)))
                        {
                            objHydrants.MeasureFlow = IRead.GetDecimal(63);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(64)))
                        {
                            objHydrants.AvailFlow = IRead.GetDecimal(64);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(65)))
                        {
                            // DeviceDB is read as Int16 into IsDeviceDB, the same property Update
                            // and DeviceUpdate write back to the DeviceDB column.
                            objHydrants.IsDeviceDB = IRead.GetInt16(65);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(66)))
                        {
                            objHydrants.Comments = IRead.GetString(66);
                        }

                        // The object is added only after all its columns are read. A conversion
                        // failure in any column ends the whole call through the catch, and no list
                        // is returned.
                        objHydrantList.Add(objHydrants);
                    }
                }
                if (objDAL.UseGlobalConnection && !IRead.IsClosed)
                {
                    IRead.Close();
                }
            }
            catch (Exception ex)
            {
                // Only a general catch is present. Exceptions of the DAL's own type also derive
                // from Exception and are rethrown here the same way.
                throw ex;
            }

            // Null when GetCursor returned null; otherwise a list, possibly empty.
            return objHydrantList;
        }


        /// <summary>
        /// this function is used to get the Hydrant added on the device by Hydrant ID.
        /// </summary>
        /// <param name="HydrantID"></param>
        /// <returns></returns>
        public HydrantList GetAddHydrantList(long HydrantID)
        {
            // Works exactly like GetCompletedHydrantList except that the filter admits DeviceDB =
            // 1 only.
            DALUtil objDAL = new DALUtil();
            IDataReader IRead = null;
            HydrantList objHydrantList = null;
            Hydrant objHydrants = null;
            string strSQL = string.Empty;

            // "in(1)" matches DeviceDB = 1 alone. For example, a hydrant whose DeviceDB is 2
            // appears in GetCompletedHydrantList's result but gives an empty list here.
            strSQL = "select HydrantID, JurisID, HydrantNbr, GridNbr, IsAvailable, Location, StreeID, IntStreeID, IntSeqNo, Premise, AptNo, Distance, Longitude, Latitude, IsMarker, InstallDttm, PermitFrmDttm, PermitToDttm, UtilityComp, AltWater, IsRestrict, IsPrivate, ThreadSize, Flow, Class, StaticPres, ResidPres, PitotPres, MainSize, OutletSize, Model, Color, PaintDttm, ValveLoc, InspectZone, BaseMonth, RegAmt, TestCycle, TestDttm, NextTestDttm, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2, NextHydrantNbr, LastHydrantNbr, OtherMonth, RegID, HydrantRegNo, IsInsReq, XRef1, ISDryHydrant, UtilityCompanyID, IsService, Reason, CrossStreet, OrificeType, OutletSize1, OutletSize2, Coefficient, CalculatedFlow, MeasureFlow, AvailFlow,DeviceDB,Comments from Hydrant where DeviceDB in(1) and HydrantID = " + HydrantID.ToString();
            try
            {
                IRead = objDAL.GetCursor(strSQL);
                if (IRead != null)
                {
                    objHydrantList = new HydrantList();
                    while (IRead.Read())
                    {
                        objHydrants = new Hydrant();
                        if (DALUtil.IsValueNull(IRead.GetValue(0)))
                        {
                            objHydrants.HydrantID = IRead.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(1)))
                        {
                            objHydrants.JurisID = IRead.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(2)))
                        {
                            objHydrants.HydrantNbr = IRead.GetString(2);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(3)))
                        {
                            objHydrants.GridNbr = IRead.GetString(3);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(4)))
                        {
                            objHydrants.IsAvailable = IRead.GetInt16(4);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(5)))
                        {
                            objHydrants.Location = IRead.GetString(5);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(6)))
                        {
                            objHydrants.StreeID = IRead.GetInt64(6);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(7)))
                        {
                            objHydrants.IntStreeID = IRead.GetInt64(7);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(8)))
                        {
                            objHydrants.IntSeqNo = IRead.GetInt16(8);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(9)))
                        {
                            objHydrants.Premise = IRead.GetString(9);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(10)))
                        {
                            objHydrants.AptNo = IRead.GetString(10);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(11)))
                        {
                            objHydrants.Distance = IRead.GetDecimal(11);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(12)))
                        {
                            objHydrants.Longitude = IRead.GetDecimal(12);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(13)))
                        {
                            objHydrants.Latitude = IRead.GetDecimal(13);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(14)))
                        {
                            objHydrants.IsMarker = IRead.GetInt16(14);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(15)))
                        {
                            objHydrants.InstallDttm = Convert.ToDateTime(IRead.GetValue(15));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(16)))
                        {
                            objHydrants.PermitFrmDttm = Convert.ToDateTime(IRead.GetValue(16));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(17)))
                        {
                            objHydrants.PermitToDttm = Convert.ToDateTime(IRead.GetValue(17));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(18)))
                        {
                            objHydrants.UtilityComp = IRead.GetString(18);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(19)))
                        {
                            objHydrants.AltWater = IRead.GetString(19);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(20)))
                        {
                            objHydrants.IsRestrict = IRead.GetInt16(20);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(21)))
                        {
                            objHydrants.IsPrivate = IRead.GetInt16(21);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(22)))
                        {
                            objHydrants.ThreadSize = IRead.GetString(22);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(23)))
                        {
                            objHydrants.Flow = IRead.GetInt32(23);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(24)))
                        {
                            objHydrants.Class = IRead.GetString(24);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(25)))
                        {
                            objHydrants.StaticPres = IRead.GetString(25);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(26)))
                        {
                            objHydrants.ResidPres = IRead.GetString(26);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(27)))
                        {
                            objHydrants.PitotPres = IRead.GetString(27);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(28)))
                        {
                            objHydrants.MainSize = IRead.GetString(28);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(29)))
                        {
                            objHydrants.OutletSize = IRead.GetString(29);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(30)))
                        {
                            objHydrants.Model = IRead.GetString(30);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(31)))
                        {
                            objHydrants.Color = IRead.GetString(31);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(32)))
                        {
                            objHydrants.PaintDttm = Convert.ToDateTime(IRead.GetValue(32));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(33)))
                        {
                            objHydrants.ValveLoc = IRead.GetString(33);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(34)))
                        {
                            objHydrants.InspectZone = IRead.GetString(34);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(35)))
                        {
                            objHydrants.BaseMonth = IRead.GetInt16(35);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(36)))
                        {
                            objHydrants.RegAmt = IRead.GetDecimal(36);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(37)))
                        {
                            objHydrants.TestCycle = IRead.GetString(37);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(38)))
                        {
                            objHydrants.TestDttm = Convert.ToDateTime(IRead.GetValue(38));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(39)))
                        {
                            objHydrants.NextTestDttm = Convert.ToDateTime(IRead.GetValue(39));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(40)))
                        {
                            objHydrants.CreatedPFID = IRead.GetInt64(40);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(41)))
                        {
                            objHydrants.CreatedDttm = Convert.ToDateTime(IRead.GetValue(41));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(42)))
                        {
                            objHydrants.ModifiedPFID = IRead.GetInt64(42);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(43)))
                        {
                            objHydrants.ModifiedDttm = Convert.ToDateTime(IRead.GetValue(43));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(44)))
                        {
                            objHydrants.Custom1 = IRead.GetString(44);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(45)))
                        {
                            objHydrants.Custom2 = IRead.GetString(45);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(46)))
                        {
                            objHydrants.NextHydrantNbr = IRead.GetString(46);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(47)))
                        {
                            objHydrants.LastHydrantNbr = IRead.GetString(47);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(48)))
                        {
                            objHydrants.OtherMonth = IRead.GetString(48);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(49)))
                        {
                            objHydrants.RegID = IRead.GetInt64(49);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(50)))
                        {
                            objHydrants.HydrantRegNo = IRead.GetInt64(50);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(51)))
                        {
                            objHydrants.IsInsReq = IRead.GetInt16(51);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(52)))
                        {
                            objHydrants.XRef1 = IRead.GetString(52);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(53)))
                        {
                            objHydrants.ISDryHydrant = IRead.GetInt16(53);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(54)))
                        {
                            objHydrants.UtilityCompanyID = IRead.GetInt64(54);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(55)))
                        {
                            objHydrants.IsService = IRead.GetInt16(55);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(56)))
                        {
                            objHydrants.Reason = IRead.GetString(56);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(57)))
                        {
                            objHydrants.CrossStreet = IRead.GetString(57);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(58)))
                        {
                            objHydrants.OrificeType = IRead.GetString(58);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(59)))
                        {
                            objHydrants.OutletSize1 = IRead.GetDecimal(59);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(60)))
                        {
                            objHydrants.OutletSize2 = IRead.GetDecimal(60);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(61)))
                        {
                            objHydrants.Coefficient = IRead.GetDecimal(61);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(62)))
                        {
                            objHydrants.CalculatedFlow = IRead.GetDecimal(62);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(63)))
                        {
                            objHydrants.MeasureFlow = IRead.GetDecimal(63);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(64)))
                        {
                            objHydrants.AvailFlow = IRead.GetDecimal(64);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(65)))
                        {
                            objHydrants.IsDeviceDB = IRead.GetInt16(65);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(66)))
                        {
                            objHydrants.Comments = IRead.GetString(66);
                        }

                        objHydrantList.Add(objHydrants);
                    }
                }
                if (objDAL.UseGlobalConnection && !IRead.IsClosed)
                {
                    IRead.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objHydrantList;
        }
        /// <summary>
        /// this function is used to get a page of Hydrants.
        /// </summary>
        /// <param name="iJurisID"></param>
        /// <param name="CurrentIndex"></param>
        /// <returns></returns>
        public HydrantList GetAllHydrant(int iJurisID, int CurrentIndex)
        {
            // Returns one page of up to 100 hydrants with eight columns filled plus three
            // looked-up descriptions. The query has no WHERE clause, so rows of every JurisID come
            // back, and each row's own JurisID drives its description lookups.
            DALUtil objDAL = new DALUtil();
            IDataReader IRead = null;
            HydrantList objHydrantList = null;
            Hydrant objedit = null;

            StringBuilder sbSQL = null;

            // The ORDER BY sorts hydrant numbers made only of digits and dots as numbers, and all
            // others as text; GLOB '*[^0-9.]*' is true when the trimmed value contains any other
            // character. For '9', '10' and 'A3', the first two are cast to 9.0 and 10.0 and sort
            // numerically, 9 before 10. SQLite places numeric values before text, so 'A3' follows
            // them.
            sbSQL = new StringBuilder("select HT.HydrantID, HT.HydrantNbr, HT.Location, HT.Class,HT.Model,HT.InspectZone,HT.DeviceDB,HT.JurisID from hydrant HT  order by CASE WHEN trim(HT.HydrantNbr) GLOB '*[^0-9.]*' THEN trim(HT.HydrantNbr) ELSE cast(trim(HT.HydrantNbr) AS real) END");


            try
            {

                // CurrentIndex is a row offset, not a page number: 0 gives rows 1–100 and 100
                // gives rows 101–200. To step through whole pages, pass multiples of 100.
                IRead = objDAL.GetCursor(sbSQL.ToString() + " LIMIT 100 OFFSET " + CurrentIndex.ToString());
                if (IRead != null)
                {
                    objHydrantList = new HydrantList();
                    while (IRead.Read())
                    {
                        // Only columns 0 to 7 are read; all other Hydrant properties keep their
                        // initial values.
                        objedit = new Hydrant();

                        if (DALUtil.IsValueNull(IRead.GetValue(0)))
                        {
                            objedit.HydrantID = IRead.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(1)))
                        {
                            objedit.HydrantNbr = IRead.GetString(1);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(2)))
                        {
                            objedit.Location = IRead.GetString(2);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(3)))
                        {
                            objedit.Class = IRead.GetString(3);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(4)))
                        {
                            objedit.Model = IRead.GetString(4);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(5)))
                        {
                            objedit.InspectZone = IRead.GetString(5);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(6)))
                        {
                            objedit.IsDeviceDB = IRead.GetInt16(6);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(7)))
                        {
                            objedit.JurisID = IRead.GetInt32(7);
                        }
                        // For each row, up to three more queries run through the same objDAL while
                        // this reader is still open, so a full page can issue as many as 300
                        // lookups. An empty or null code gives "" without any query. A code with
                        // no matching Coded row gives null from GetHydrantCodedDescription.
                        objedit.ClassDesc = !string.IsNullOrEmpty(objedit.Class) ? GetHydrantCodedDescription(ref objDAL, CONSTANTS.CONST_CODED_HYDRANT_CLASS, objedit.Class, objedit.JurisID) : "";
                        objedit.ModelDesc = !string.IsNullOrEmpty(objedit.Model) ? GetHydrantCodedDescription(ref objDAL, CONSTANTS.CONST_CODED_HYDRANT_MODEL, objedit.Model, objedit.JurisID) : "";
                        objedit.InspectZoneDesc = !string.IsNullOrEmpty(objedit.InspectZone) ? GetHydrantCodedDescription(ref objDAL, CONSTANTS.CONST_CODED_HYDRANT_ZONE, objedit.InspectZone, objedit.JurisID) : "";
                      
                        objHydrantList.Add(objedit);
                    }
                }

                if (objDAL.UseGlobalConnection && !IRead.IsClosed)
                {
                    IRead.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objHydrantList;
        }

        /// <summary>
        /// Looks up the Description of one code in the Coded table by CodeID, JurisID and
        /// CodeValue, comparing CodeValue after trimming both sides. It returns the first matching
        /// row's description, null when the cursor is null or no row matches, and an empty string
        /// when a row exists but DALUtil.IsValueNull returns false for its value.
        /// </summary>
        public string GetHydrantCodedDescription(ref DALUtil objDAL, String CodeID, string CodeValue, int JurisID)
        {
            IDataReader Iread = null;
            string strDescription = null;
            CodedList CodeList = new CodedList();
            StringBuilder strSQL = new StringBuilder();

            try
            {
                // CodeID and CodeValue go through EscapeSqlValue, so any quote in them is doubled
                // inside the literal. JurisID is an int and is written quoted; for example 7 gives
                // "JurisID= '7'". With CodeValue " A1 " the test becomes trim(CodeValue) = trim('
                // A1 '), which matches a stored 'A1'.
                strSQL.Append("select Description from Coded where CodeID= '" + EscapeSqlValue(CodeID) + "' and JurisID= '" + JurisID + "' and trim(CodeValue) = trim('" + EscapeSqlValue(CodeValue) + "')");
                Iread = objDAL.GetCursor(strSQL.ToString());
                if (Iread != null)
                {
                    if (Iread.Read())
                    {
                        if (DALUtil.IsValueNull(Iread.GetValue(0)))
                        {
                            strDescription = Iread.GetString(0);
                        }
                        else
                        {
                            strDescription = string.Empty;
                        }
                    }
                }
                // The return inside try captures strDescription as it is at this point.
                return strDescription;
            }
            catch (Exception)
            {
                // "throw;" rethrows the caught exception with its original stack trace.
                throw;
            }
            finally
            {

                // The finally block runs after the return value has already been taken, so
                // clearing strDescription here does not change what the caller receives. JurisID
                // is a by-value parameter, so resetting it to int.MinValue affects only this
                // method's copy.
                strSQL = null;
                strDescription = null;
                JurisID = int.MinValue;
            }

        }

        /// <summary>
        /// Counts distinct RefID values among InsDue rows not marked inspected, across all
        /// jurisdictions; other queries here join RefID to Hydrant.HydrantID. Several open rows for
        /// one RefID count once: two due rows for RefID 5 and one for RefID 8 give 2. Returns 0
        /// when no value is read.
        /// </summary>
        public int GetHydrantInspectionCount()
        {
            DALUtil objDAL = new DALUtil();
            IDataReader IRead = null;
            int DBCount = 0;

            //Retrieving Total DB Count
            try
            {
                // A NULL IsInspected makes "!= 1" unknown in SQL, so such rows are not counted.
                string strQuery = "select count(Distinct RefID) from Insdue where IsInspected != 1";
                IRead = objDAL.GetCursor(strQuery);
                if (IRead != null)
                {
                    if (IRead.Read())
                    {
                        if (DALUtil.IsValueNull(IRead.GetValue(0)))
                        {
                            DBCount = IRead.GetInt32(0);
                        }
                    }
                }
                if (objDAL.UseGlobalConnection && !IRead.IsClosed)
                {
                    IRead.Close();
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return DBCount;
        }

        /// <summary>
        /// Counts every Hydrant row with no JurisID condition in the SQL, which matches the
        /// unfiltered page query of GetAllHydrant. Pages are this count divided by 100, rounded up:
        /// 250 rows give offsets 0, 100 and 200. int.MinValue is returned when no count is read, so
        /// a caller can tell that apart from a real zero.
        /// </summary>
        public int GetAllHydrantCount(int iJurisID)
        {
            DALUtil objDAL = new DALUtil();
            IDataReader IRead = null;

            int icount = int.MinValue;

            StringBuilder sbSQL = null;

            try
            {

                sbSQL = new StringBuilder("select Count(*)  from hydrant HT ");

                IRead = objDAL.GetCursor(sbSQL.ToString());
                if (IRead != null)
                {
                    if (IRead.Read())
                    {
                        if (DALUtil.IsValueNull(IRead.GetValue(0)))
                        {
                            icount = IRead.GetInt32(0);
                        }
                    }
                }
                if (objDAL.UseGlobalConnection && !IRead.IsClosed)
                {
                    IRead.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return icount;
        }

        /// <summary>
        /// With IsInspected true, counts all Hydrant rows of the jurisdiction. With false, counts
        /// distinct RefID values in that jurisdiction's InsDue rows whose IsInspected is not 1,
        /// which is GetHydrantInspectionCount's figure limited to one JurisID. int.MinValue means
        /// no count was read.
        /// </summary>
        public int GetHydrantCount(int iJurisID, bool IsInspected)
        {
            DALUtil objDAL = new DALUtil();
            IDataReader IRead = null;
            int icount = int.MinValue;
            string strSQL = string.Empty;

            try
            {

                if (IsInspected)
                {
                    // The jurisdiction is compared against a quoted literal; for example 12 gives
                    // JurisID='12'.
                    strSQL = "SELECT Count(*) MaxCount FROM Hydrant where JurisID='" + iJurisID.ToString() + "'";
                }
                else
                {
                    // Count(Distinct RefID) counts each hydrant reference once, however many open
                    // InsDue rows it has.
                    strSQL = "SELECT Count(Distinct RefID) from Insdue where IsInspected != 1 and JurisID='" + iJurisID.ToString() + "'";
                }
                IRead = objDAL.GetCursor(strSQL);
                if (IRead != null)
                {
                    if (IRead.Read())
                    {
                        if (DALUtil.IsValueNull(IRead.GetValue(0)))
                        {
                            icount = IRead.GetInt32(0);
                        }
                    }
                }
                if (objDAL.UseGlobalConnection && !IRead.IsClosed)
                {
                    IRead.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return icount;
        }

        /// <summary>
        /// Reads a short header set of fields for one hydrant plus the model description joined
        /// from Coded. It returns null only when the cursor is null; if no row matches, an empty
        /// Hydrant comes back. If several rows return, for example when more than one Coded row
        /// matches the model, each overwrites the same object and the last row's values remain.
        /// </summary>
        public Hydrant GetHydrantHeaderDetails(long HydrantID)
        {
            DALUtil objDAL = new DALUtil();
            IDataReader IRead = null;
            Hydrant objHydrants = null;
            try
            {
                string strSQL = string.Empty;

                // The left outer join keeps the hydrant even when no Coded row matches, in which
                // case ModelDesc at column 12 is NULL. The Coded row must share the hydrant's
                // JurisID and have the CodeID from CONSTANTS.CONST_CODED_HYDRANT_MODEL, and both
                // code values are trimmed before comparing.
                strSQL = "select HydrantID, HT.JurisID, HydrantNbr, GridNbr, IsAvailable, Location, IsMarker,InstallDttm,IsRestrict, IsPrivate, ThreadSize,Model,CD.Description ModelDesc,HT.ISDryHydrant,HT.IsService   from Hydrant HT left outer join Coded CD on trim(CD.codevalue) = trim(HT.Model) and CD.Codeid = '" + CONSTANTS.CONST_CODED_HYDRANT_MODEL + "' and CD.JurisID = HT.JurisId Where HT.HydrantID = " + HydrantID.ToString();
                // The inner catch rethrows to the outer one, which rethrows again; together they
                // pass any exception to the caller.
                try
                {
                    IRead = objDAL.GetCursor(strSQL);
                    if (IRead != null)
                    {
                        objHydrants = new Hydrant();
                        while (IRead.Read())
                        {
                            if (DALUtil.IsValueNull(IRead.GetValue(0)))
                            {
                                objHydrants.HydrantID = IRead.GetInt64(0);
                            }
                            if (DALUtil.IsValueNull(IRead.GetValue(1)))
                            {
                                objHydrants.JurisID = IRead.GetInt32(1);
                            }
                            if (DALUtil.IsValueNull(IRead.GetValue(2)))
                            {
                                objHydrants.HydrantNbr = IRead.GetString(2);
                            }
                            if (DALUtil.IsValueNull(IRead.GetValue(3)))
                            {
                                objHydrants.GridNbr = IRead.GetString(3);
                            }
                            if (DALUtil.IsValueNull(IRead.GetValue(4)))
                            {
                                objHydrants.IsAvailable = IRead.GetInt16(4);
                            }
                            if (DALUtil.IsValueNull(IRead.GetValue(5)))
                            {
                                objHydrants.Location = IRead.GetString(5);
                            }

                            if (DALUtil.IsValueNull(IRead.GetValue(6)))
                            {
                                objHydrants.IsMarker = IRead.GetInt16(6);
                            }
                            if (DALUtil.IsValueNull(IRead.GetValue(7)))
                            {
                                // InstallDttm is fetched with GetString and then parsed, so this
                                // path expects the column to come back as text that
                                // Convert.ToDateTime can read in the current culture.
                                objHydrants.InstallDttm = Convert.ToDateTime(IRead.GetString(7));
                            }
                            if (DALUtil.IsValueNull(IRead.GetValue(8)))
                            {
                                objHydrants.IsRestrict = IRead.GetInt16(8);
                            }
                            if (DALUtil.IsValueNull(IRead.GetValue(9)))
                            {
                                objHydrants.IsPrivate = IRead.GetInt16(9);
                            }
                            if (DALUtil.IsValueNull(IRead.GetValue(10)))
                            {
                                objHydrants.ThreadSize = IRead.GetString(10);
                            }
                            if (DALUtil.IsValueNull(IRead.GetValue(11)))
                            {
                                objHydrants.Model = IRead.GetString(11);
                            }

                            // ModelDesc comes from the joined Coded row. It stays unset when the
                            // model code has no description for this jurisdiction.
                            if (DALUtil.IsValueNull(IRead.GetValue(12)))
                            {
                                objHydrants.ModelDesc = IRead.GetString(12);
                            }

                            if (DALUtil.IsValueNull(IRead.GetValue(13)))
                            {
                                objHydrants.ISDryHydrant = IRead.GetInt16(13);
                            }

                            if (DALUtil.IsValueNull(IRead.GetValue(14)))
                            {
                                objHydrants.IsService = IRead.GetInt16(14);
                            }
                        }
                    }
                    if (objDAL.UseGlobalConnection && !IRead.IsClosed)
                    {
                        IRead.Close();
                    }

                }
                catch (Exception ex)
                {
                    throw ex;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objHydrants;
        }


        /// <summary>
        /// Insert record into the hydrant table with a new counter ID and return that ID
        /// </summary>
        public long DeviceInsert(ref DALUtil objDAL, Hydrant objHydrant)
        {

            try
            {
                DALParamList lstParams = new DALParamList();
                // The key comes from GetCounterID for the hydrant's JurisID, through the same
                // objDAL. It is written back onto objHydrant before the parameter list reads it,
                // replacing any HydrantID the object already had. The caller's object keeps this
                // new ID even if the insert below then fails.
                objHydrant.HydrantID = ZENDATROCounter.GetCounterID(objHydrant.JurisID, ref objDAL);
                lstParams.Add("HydrantID", objHydrant.HydrantID, objHydrant.HydrantIDIsNull);
                lstParams.Add("JurisID", objHydrant.JurisID, objHydrant.JurisIDIsNull);
                lstParams.Add("HydrantNbr", objHydrant.HydrantNbr, objHydrant.HydrantNbrIsNull);
                lstParams.Add("GridNbr", objHydrant.GridNbr, objHydrant.GridNbrIsNull);
                lstParams.Add("IsAvailable", objHydrant.IsAvailable, objHydrant.IsAvailableIsNull);
                lstParams.Add("Location", objHydrant.Location, objHydrant.LocationIsNull);
                lstParams.Add("StreeID", objHydrant.StreeID, objHydrant.StreeIDIsNull);
                lstParams.Add("IntStreeID", objHydrant.IntStreeID, objHydrant.IntStreeIDIsNull);
                lstParams.Add("IntSeqNo", objHydrant.IntSeqNo, objHydrant.IntSeqNoIsNull);
                lstParams.Add("Premise", objHydrant.Premise, objHydrant.PremiseIsNull);
                lstParams.Add("AptNo", objHydrant.AptNo, objHydrant.AptNoIsNull);
                lstParams.Add("Distance", objHydrant.Distance, objHydrant.DistanceIsNull);
                lstParams.Add("Longitude", objHydrant.Longitude, objHydrant.LongitudeIsNull);
                lstParams.Add("Latitude", objHydrant.Latitude, objHydrant.LatitudeIsNull);
                lstParams.Add("IsMarker", objHydrant.IsMarker, objHydrant.IsMarkerIsNull);
                lstParams.Add("InstallDttm", objHydrant.InstallDttm, objHydrant.InstallDttmIsNull, DALDBType.DateTime);
                lstParams.Add("PermitFrmDttm", objHydrant.PermitFrmDttm, objHydrant.PermitFrmDttmIsNull, DALDBType.DateTime);
                lstParams.Add("PermitToDttm", objHydrant.PermitToDttm, objHydrant.PermitToDttmIsNull, DALDBType.DateTime);
                lstParams.Add("UtilityComp", objHydrant.UtilityComp, objHydrant.UtilityCompIsNull);
                lstParams.Add("AltWater", objHydrant.AltWater, objHydrant.AltWaterIsNull);
                lstParams.Add("IsRestrict", objHydrant.IsRestrict, objHydrant.IsRestrictIsNull);
                lstParams.Add("IsPrivate", objHydrant.IsPrivate, objHydrant.IsPrivateIsNull);
                lstParams.Add("ThreadSize", objHydrant.ThreadSize, objHydrant.ThreadSizeIsNull);
                lstParams.Add("Flow", objHydrant.Flow, objHydrant.FlowIsNull);
                lstParams.Add("Class", objHydrant.Class, objHydrant.ClassIsNull);
                lstParams.Add("StaticPres", objHydrant.StaticPres, objHydrant.StaticPresIsNull);
                lstParams.Add("ResidPres", objHydrant.ResidPres, objHydrant.ResidPresIsNull);
                lstParams.Add("PitotPres", objHydrant.PitotPres, objHydrant.PitotPresIsNull);
                lstParams.Add("MainSize", objHydrant.MainSize, objHydrant.MainSizeIsNull);
                lstParams.Add("OutletSize", objHydrant.OutletSize, objHydrant.OutletSizeIsNull);
                lstParams.Add("Model", objHydrant.Model, objHydrant.ModelIsNull);
                lstParams.Add("Color", objHydrant.Color, objHydrant.ColorIsNull);
                lstParams.Add("PaintDttm", objHydrant.PaintDttm, objHydrant.PaintDttmIsNull, DALDBType.DateTime);
                lstParams.Add("ValveLoc", objHydrant.ValveLoc, objHydrant.ValveLocIsNull);
                lstParams.Add("InspectZone", objHydrant.InspectZone, objHydrant.InspectZoneIsNull);
                lstParams.Add("BaseMonth", objHydrant.BaseMonth, objHydrant.BaseMonthIsNull);
                lstParams.Add("RegAmt", objHydrant.RegAmt, objHydrant.RegAmtIsNull);
                lstParams.Add("TestCycle", objHydrant.TestCycle, objHydrant.TestCycleIsNull);
                lstParams.Add("TestDttm", objHydrant.TestDttm, objHydrant.TestDttmIsNull, DALDBType.DateTime);
                lstParams.Add("NextTestDttm", objHydrant.NextTestDttm, objHydrant.NextTestDttmIsNull, DALDBType.DateTime);
                lstParams.Add("CreatedPFID", objHydrant.CreatedPFID, objHydrant.CreatedPFIDIsNull);
                // CreatedDttm and ModifiedDttm come from the local clock, as in Insert.
                lstParams.Add("CreatedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
                lstParams.Add("ModifiedPFID", objHydrant.ModifiedPFID, objHydrant.ModifiedPFIDIsNull);
                lstParams.Add("ModifiedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
                lstParams.Add("Custom1", objHydrant.Custom1, objHydrant.Custom1IsNull);
                lstParams.Add("Custom2", objHydrant.Custom2, objHydrant.Custom2IsNull);
                lstParams.Add("NextHydrantNbr", objHydrant.NextHydrantNbr, objHydrant.NextHydrantNbrIsNull);
                lstParams.Add("LastHydrantNbr", objHydrant.LastHydrantNbr, objHydrant.LastHydrantNbrIsNull);
                lstParams.Add("OtherMonth", objHydrant.OtherMonth, objHydrant.OtherMonthIsNull);
                lstParams.Add("RegID", objHydrant.RegID, objHydrant.RegIDIsNull);
                lstParams.Add("HydrantRegNo", objHydrant.HydrantRegNo, objHydrant.HydrantRegNoIsNull);
                lstParams.Add("IsInsReq", objHydrant.IsInsReq, objHydrant.IsInsReqIsNull);
                lstParams.Add("XRef1", objHydrant.XRef1, objHydrant.XRef1IsNull);
                lstParams.Add("ISDryHydrant", objHydrant.ISDryHydrant, objHydrant.ISDryHydrantIsNull);
                lstParams.Add("UtilityCompanyID", objHydrant.UtilityCompanyID, objHydrant.UtilityCompanyIDIsNull);
                lstParams.Add("IsService", objHydrant.IsService, objHydrant.IsServiceIsNull);
                lstParams.Add("Reason", objHydrant.Reason, objHydrant.ReasonIsNull);
                lstParams.Add("CrossStreet", objHydrant.CrossStreet, objHydrant.CrossStreetIsNull);
                lstParams.Add("OrificeType", objHydrant.OrificeType, objHydrant.OrificeTypeIsNull);
                lstParams.Add("OutletSize1", objHydrant.OutletSize1, objHydrant.OutletSize1IsNull);
                lstParams.Add("OutletSize2", objHydrant.OutletSize2, objHydrant.OutletSize2IsNull);
                lstParams.Add("Coefficient", objHydrant.Coefficient, objHydrant.CoefficientIsNull);
                lstParams.Add("CalculatedFlow", objHydrant.CalculatedFlow, objHydrant.CalculatedFlowIsNull);
                lstParams.Add("MeasureFlow", objHydrant.MeasureFlow, objHydrant.MeasureFlowIsNull);
                lstParams.Add("AvailFlow", objHydrant.AvailFlow, objHydrant.AvailFlowIsNull);
                // Unlike Insert, this method writes DeviceDB and Comments.
                lstParams.Add("DeviceDB", objHydrant.IsDeviceDB, objHydrant.IsDeviceDBIsNull);
                lstParams.Add("Comments", objHydrant.Comments, objHydrant.CommentsIsNull);
                objDAL.Insert("Hydrant", lstParams);
                // Returns the generated key; the same value is also left in objHydrant.HydrantID.
                return objHydrant.HydrantID;
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// this function is used to get the Hydrant Details By Hydrant ID.
        /// </summary>
        /// <param name="HydrantID"></param>
        /// <returns></returns>
        public Hydrant GetHydrantValuesByHydrantID(long HydrantID)
        {
            // Loads every Hydrant column for one key, together with five coded descriptions, a
            // utility company name and a utility company code. It returns null only when the
            // cursor is null, and an empty Hydrant when no row matches. If the joins produce
            // several rows, the object ends up with the last row's values.
            DALUtil objDAL = new DALUtil();
            IDataReader IRead = null;
            Hydrant objHydrants = null;
            string strSQL = string.Empty;

            // Each left outer join adds values without dropping the hydrant when nothing matches.
            // Coded rows with CodeID '2106', '3079', '3077', '4503' and '4015', matched on trimmed
            // Class, OrificeType, Color, AltWater and Model, give columns 66 to 70. AName with
            // SeqNo = 0 gives FullName at 71, Comments is 72, and Namevendor matched on
            // UtilityCompanyID gives BusinessID at 73.
            strSQL = "select HD.HydrantID, HD.JurisID, HD.HydrantNbr, HD.GridNbr, HD.IsAvailable, HD.Location, HD.StreeID, HD.IntStreeID, HD.IntSeqNo, HD.Premise, HD.AptNo, HD.Distance, HD.Longitude, HD.Latitude, HD.IsMarker, HD.InstallDttm, HD.PermitFrmDttm, HD.PermitToDttm, HD.UtilityComp, HD.AltWater, HD.IsRestrict, HD.IsPrivate, HD.ThreadSize, HD.Flow, HD.Class, HD.StaticPres, HD.ResidPres, HD.PitotPres, HD.MainSize, HD.OutletSize, HD.Model, HD.Color, HD.PaintDttm, HD.ValveLoc, HD.InspectZone, HD.BaseMonth, HD.RegAmt, HD.TestCycle, HD.TestDttm, HD.NextTestDttm, HD.CreatedPFID, HD.CreatedDttm, HD.ModifiedPFID, HD.ModifiedDttm, HD.Custom1, HD.Custom2, HD.NextHydrantNbr, HD.LastHydrantNbr, HD.OtherMonth, HD.RegID, HD.HydrantRegNo, HD.IsInsReq, HD.XRef1, HD.ISDryHydrant, HD.UtilityCompanyID, HD.IsService, HD.Reason, HD.CrossStreet, HD.OrificeType, HD.OutletSize1, HD.OutletSize2, HD.Coefficient, HD.CalculatedFlow, HD.MeasureFlow, HD.AvailFlow,HD.DeviceDB,CD.Description ClassDesc,CD1.Description OrificeTypeDesc,CD2.Description ColorDesc,CD3.Description AltWaterDesc,  CD4.Description ModelDesc,AN.FullName ServiceCompDesc,Comments,NV.BusinessID SCompanyCode  from Hydrant HD  left outer join Coded CD on trim(CD.codevalue) = trim(HD.Class) and CD.Codeid = '2106' and CD.JurisID = HD.JurisId  left outer join Coded CD1 on trim(CD1.codevalue) = trim(HD.OrificeType) and CD1.Codeid = '3079' and CD1.JurisID = HD.JurisId left outer join Coded CD2 on trim(CD2.codevalue) = trim(HD.Color) and CD2.Codeid = '3077' and CD2.JurisID = HD.JurisId left outer join Coded CD3 on trim(CD3.codevalue) = trim(HD.AltWater) and CD3.Codeid = '4503' and CD3.JurisID = HD.JurisId left outer join Coded CD4 on trim(CD4.codevalue) = trim(HD.Model) and CD4.Codeid = '4015' and CD4.JurisID = HD.JurisId  LEFT OUTER JOIN Namevendor NV on HD.UtilityCompanyID = NV.NameID and HD.JurisID = NV.JurisID LEFT OUTER JOIN AName AN on AN.NameID = NV.NameID and NV.JurisID = An.JurisID and AN.SeqNo = 0  where  HD.HydrantID = " + HydrantID.ToString();
            try
            {
                IRead = objDAL.GetCursor(strSQL);
                if (IRead != null)
                {
                    // The object is created before any row is read. That is why a HydrantID with
                    // no row yields an empty Hydrant rather than null.
                    objHydrants = new Hydrant();
                    while (IRead.Read())
                    {
                        if (DALUtil.IsValueNull(IRead.GetValue(0)))
                        {
                            objHydrants.HydrantID = IRead.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(1)))
                        {
                            objHydrants.JurisID = IRead.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(2)))
                        {
                            objHydrants.HydrantNbr = IRead.GetString(2);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(3)))
                        {
                            objHydrants.GridNbr = IRead.GetString(3);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(4)))
                        {
                            objHydrants.IsAvailable = IRead.GetInt16(4);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(5)))
                        {
                            objHydrants.Location = IRead.GetString(5);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(6)))
                        {
                            objHydrants.StreeID = IRead.GetInt64(6);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(7)))
                        {
                            objHydrants.IntStreeID = IRead.GetInt64(7);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(8)))
                        {
                            objHydrants.IntSeqNo = IRead.GetInt16(8);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(9)))
                        {
                            objHydrants.Premise = IRead.GetString(9);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(10)))
                        {
                            objHydrants.AptNo = IRead.GetString(10);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(11)))
                        {
                            objHydrants.Distance = IRead.GetDecimal(11);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(12)))
                        {
                            objHydrants.Longitude = IRead.GetDecimal(12);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(13)))
                        {
                            objHydrants.Latitude = IRead.GetDecimal(13);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(14)))
                        {
                            objHydrants.IsMarker = IRead.GetInt16(14);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(15)))
                        {
                            // Dates in this method are fetched with GetString before parsing,
                            // unlike the Convert.ToDateTime(GetValue(...)) form used by the list
                            // methods, so they expect text from the provider.
                            objHydrants.InstallDttm = Convert.ToDateTime(IRead.GetString(15));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(16)))
                        {
                            objHydrants.PermitFrmDttm = Convert.ToDateTime(IRead.GetString(16));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(17)))
                        {
                            objHydrants.PermitToDttm = Convert.ToDateTime(IRead.GetString(17));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(18)))
                        {
                            objHydrants.UtilityComp = IRead.GetString(18);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(19)))
                        {
                            objHydrants.AltWater = IRead.GetString(19);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(20)))
                        {
                            objHydrants.IsRestrict = IRead.GetInt16(20);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(21)))
                        {
                            objHydrants.IsPrivate = IRead.GetInt16(21);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(22)))
                        {
                            objHydrants.ThreadSize = IRead.GetString(22);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(23)))
                        {
                            objHydrants.Flow = IRead.GetInt32(23);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(24)))
                        {
                            objHydrants.Class = IRead.GetString(24);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(25)))
                        {
                            objHydrants.StaticPres = IRead.GetString(25);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(26)))
                        {
                            objHydrants.ResidPres = IRead.GetString(26);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(27)))
                        {
                            objHydrants.PitotPres = IRead.GetString(27);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(28)))
                        {
                            objHydrants.MainSize = IRead.GetString(28);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(29)))
                        {
                            objHydrants.OutletSize = IRead.GetString(29);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(30)))
                        {
                            objHydrants.Model = IRead.GetString(30);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(31)))
                        {
                            objHydrants.Color = IRead.GetString(31);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(32)))
                        {
                            objHydrants.PaintDttm = Convert.ToDateTime(IRead.GetString(32));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(33)))
                        {
                            objHydrants.ValveLoc = IRead.GetString(33);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(34)))
                        {
                            objHydrants.InspectZone = IRead.GetString(34);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(35)))
                        {
                            objHydrants.BaseMonth = IRead.GetInt16(35);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(36)))
                        {
                            objHydrants.RegAmt = IRead.GetDecimal(36);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(37)))
                        {
                            objHydrants.TestCycle = IRead.GetString(37);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(38)))
                        {
                            objHydrants.TestDttm = Convert.ToDateTime(IRead.GetString(38));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(39)))
                        {
                            objHydrants.NextTestDttm = Convert.ToDateTime(IRead.GetString(39));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(40)))
                        {
                            objHydrants.CreatedPFID = IRead.GetInt64(40);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(41)))
                        {
                            objHydrants.CreatedDttm = Convert.ToDateTime(IRead.GetString(41));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(42)))
                        {
                            objHydrants.ModifiedPFID = IRead.GetInt64(42);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(43)))
                        {
                            objHydrants.ModifiedDttm = Convert.ToDateTime(IRead.GetString(43));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(44)))
                        {
                            objHydrants.Custom1 = IRead.GetString(44);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(45)))
                        {
                            objHydrants.Custom2 = IRead.GetString(45);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(46)))
                        {
                            objHydrants.NextHydrantNbr = IRead.GetString(46);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(47)))
                        {
                            objHydrants.LastHydrantNbr = IRead.GetString(47);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(48)))
                        {
                            objHydrants.OtherMonth = IRead.GetString(48);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(49)))
                        {
                            objHydrants.RegID = IRead.GetInt64(49);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(50)))
                        {
                            objHydrants.HydrantRegNo = IRead.GetInt64(50);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(51)))
                        {
                            objHydrants.IsInsReq = IRead.GetInt16(51);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(52)))
                        {
                            objHydrants.XRef1 = IRead.GetString(52);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(53)))
                        {
                            objHydrants.ISDryHydrant = IRead.GetInt16(53);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(54)))
                        {
                            objHydrants.UtilityCompanyID = IRead.GetInt64(54);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(55)))
                        {
                            objHydrants.IsService = IRead.GetInt16(55);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(56)))
                        {
                            objHydrants.Reason = IRead.GetString(56);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(57)))
                        {
                            objHydrants.CrossStreet = IRead.GetString(57);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(58)))
                        {
                            objHydrants.OrificeType = IRead.GetString(58);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(59)))
                        {
                            objHydrants.OutletSize1 = IRead.GetDecimal(59);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(60)))
                        {
                            objHydrants.OutletSize2 = IRead.GetDecimal(60);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(61)))
                        {
                            objHydrants.Coefficient = IRead.GetDecimal(61);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(62)))
                        {
                            objHydrants.CalculatedFlow = IRead.GetDecimal(62);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(63)))
                        {
                            objHydrants.MeasureFlow = IRead.GetDecimal(63);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(64)))
                        {
                            objHydrants.AvailFlow = IRead.GetDecimal(64);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(65)))
                        {
                            objHydrants.IsDeviceDB = IRead.GetInt16(65);
                        }
                        // The descriptions at 66 to 70 are NULL when their code has no Coded row
                        // for the hydrant's jurisdiction, and the matching Desc property then
                        // stays unset.
                        if (DALUtil.IsValueNull(IRead.GetValue(66)))
                        {
                            objHydrants.ClassDesc = IRead.GetString(66);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(67)))
                        {
                            objHydrants.OrificeTypeDesc = IRead.GetString(67);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(68)))
                        {
                            objHydrants.ColorDesc = IRead.GetString(68);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(69)))
                        {
                            objHydrants.AltWaterDesc = IRead.GetString(69);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(70)))
                        {
                            objHydrants.ModelDesc = IRead.GetString(70);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(71)))
                        {
                            // The AName FullName, aliased ServiceCompDesc in the SQL, goes into
                            // UtilityCompDesc.
                            objHydrants.UtilityCompDesc = IRead.GetString(71);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(72)))
                        {
                            objHydrants.Comments = IRead.GetString(72);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(73)))
                        {
                            // Namevendor.BusinessID replaces the UtilityComp value copied from
                            // column 18 whenever it is present. When the vendor join finds
                            // nothing, the stored UtilityComp text remains.
                            objHydrants.UtilityComp = IRead.GetString(73);
                        }
                    }
                }
                if (objDAL.UseGlobalConnection && !IRead.IsClosed)
                {
                    IRead.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objHydrants;
        }

        public Hydrant GetupdatedHydrantList(long HydrantID)
        {
            // Reads only latitude, longitude, location, DeviceDB and hydrant number for one
            // hydrant, returned as a single Hydrant. A non-null cursor always yields an object: a
            // blank one when no row matches, because the first new Hydrant is replaced only once a
            // row is read.
            DALUtil objDAL = new DALUtil();
            IDataReader IRead = null;
            Hydrant objHydrants = null;
            try
            {
                // HydrantID is compared with a quoted literal, for example HydrantID='1042'.
                string strSQL = "SELECT Latitude,longitude,Location,DeviceDB,HydrantNbr FROM hydrant where HydrantID='" + HydrantID.ToString() + "'";
                IRead = objDAL.GetCursor(strSQL);
                if (IRead != null)
                {
                    objHydrants = new Hydrant();
                    if (IRead.Read())
                    {
                        objHydrants = new Hydrant();

                        if (DALUtil.IsValueNull(IRead.GetValue(0)))
                        {
                            objHydrants.Latitude = IRead.GetDecimal(0);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(1)))
                        {
                            objHydrants.Longitude = IRead.GetDecimal(1);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(2)))
                        {
                            objHydrants.Location = IRead.GetString(2);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(3)))
                        {
                            objHydrants.IsDeviceDB = IRead.GetInt16(3);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(4)))
                        {
                            objHydrants.HydrantNbr = IRead.GetString(4);
                        }
                    }
                }
                if (objDAL.UseGlobalConnection && !IRead.IsClosed)
                {
                    IRead.Close();
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objHydrants;
        }
        /// <summary>
        /// Writes latitude, longitude and DeviceDB for one hydrant through the caller's DALUtil,
        /// leaving ModifiedDttm and every other column as they were. The numbers are turned into
        /// text with ToString() and quoted. In a culture with a dot decimal separator, lat 40.5,
        /// lon -74.25, flag 1 and hydrant 1042 give Latitude = '40.5', Longitude = '-74.25',
        /// DeviceDB = '1' where HydrantID = '1042'.
        /// </summary>
        public void UpdateHydrantLocation(ref DALUtil objDAL, long HydrantID, double lat, double lon, short IsDeviceDB)
        {
            string strSQL = null;
            try
            {

                strSQL = "update Hydrant set Latitude = '" + lat.ToString() + "' , Longitude = '" + lon.ToString() + "' , DeviceDB = '" + IsDeviceDB.ToString() + "' where HydrantID = '" + HydrantID.ToString() + "' ";
                objDAL.Update(strSQL);


            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        // To delete Hydrant from device db

        public void DeleteDeviceHydrant(long HydrantID)
        {
            // Deletes the hydrant only if its DeviceDB is 1, using a fresh DALUtil rather than a
            // caller's. A row with any other DeviceDB value, or no row at all, leaves the table
            // unchanged.
            DALUtil objDAL = new DALUtil();
            try
            {
                // The DeviceDB test sits inside the same DELETE statement, so the check and the
                // removal happen in one statement.
                objDAL.Delete("Delete from Hydrant where DeviceDB = 1 and HydrantID = " + HydrantID.ToString());
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Builds a filtered, sorted page of up to 100 hydrants of one jurisdiction, with class,
        /// model and zone descriptions joined in. Each string filter applies only when non-empty.
        /// Each of the three flags filters at one value only: IsAvailable at 0, IsPrivate at 1 and
        /// IsDryHydrant at 1. Any other value, such as IsAvailable 1, adds no condition for that
        /// flag.
        /// </summary>
        public HydrantList FilterHydrant(int iJurisID, string HydrantNbr, short IsAvailable, string watergrid, short IsPrivate, string HydrantClass, string Size, string Location, string InspectZone, short IsDryHydrant, string Model, string MainSize, int Index, string Orderby)
        {
            DALUtil objDAL = new DALUtil();
            IDataReader IRead = null;
            HydrantList objHydrantList = null;
            Hydrant objHydrants = null;

            // sWhere starts empty and each active filter appends a clause beginning with " And".
            // With no filter active, the query keeps only the JurisID condition.
            string sWhere = "";

            StringBuilder sbSQL = null;

            string OrderbyQuery = string.Empty;

            // Text filters become substring matches with LIKE '%value%' after EscapeSqlValue;
            // HydrantNbr "12" matches '12', 'A12' and '120'. Class, InspectZone and Model use
            // exact equality after trimming instead.
            if (!string.IsNullOrEmpty(HydrantNbr))
            {
                sWhere = sWhere + " And lower(trim(HydrantNbr)) like trim('%" + EscapeSqlValue(HydrantNbr) + "%')";
            }
            // 0 is the only value that filters. Both sides are trimmed, which compares them as
            // text, so a stored 0 matches '0'.
            if (IsAvailable == 0)
            {
                sWhere = sWhere + " And lower(trim(IsAvailable)) = trim('" + IsAvailable.ToString() + "')";
            }
            if (!string.IsNullOrEmpty(watergrid))
            {
                sWhere = sWhere + " And trim(GridNbr) like trim('%" + EscapeSqlValue(watergrid) + "%')";
            }
            // Rows are kept only when IsPrivate is 1. Any other argument value applies no
            // IsPrivate condition at all.
            if (IsPrivate == 1)
            {
                sWhere = sWhere + " And trim(IsPrivate) = trim('" + IsPrivate.ToString() + "')";
            }
            if (!string.IsNullOrEmpty(HydrantClass))
            {
                sWhere = sWhere + " And trim(Class) = trim('" + EscapeSqlValue(HydrantClass) + "')";
            }
            if (!string.IsNullOrEmpty(Size))
            {
                sWhere = sWhere + " And trim(OutletSize) like trim('%" + EscapeSqlValue(Size) + "%')";
            }
            if (!string.IsNullOrEmpty(Location))
            {
                sWhere = sWhere + " And lower(trim(Location)) like trim('%" + EscapeSqlValue(Location) + "%')";
            }
            if (!string.IsNullOrEmpty(InspectZone))
            {
                sWhere = sWhere + " And trim(InspectZone)  = trim('" + EscapeSqlValue(InspectZone) + "')";
            }
            if (IsDryHydrant == 1)
            {
                sWhere = sWhere + " And trim(ISDryHydrant) = trim('" + IsDryHydrant.ToString() + "')";
            }
            if (!string.IsNullOrEmpty(Model))
            {
                sWhere = sWhere + " And trim(Model) = trim('" + EscapeSqlValue(Model) + "')";
            }
            if (!string.IsNullOrEmpty(MainSize))
            {
                sWhere = sWhere + " And trim(MainSize) like trim('%" + EscapeSqlValue(MainSize) + "%')";
            }
            // The sort text comes from GetOrderByQuery, and a null or empty result falls back to
            // HT.HydrantNbr ascending. This statement defines only the HT, CD, CD1 and CD2
            // aliases, so only sort texts built on those fit it.
            OrderbyQuery = GetOrderByQuery(Orderby);
            // The SELECT list is the 65 Hydrant columns in Select's order (0–64), followed by the
            // class, model and zone descriptions at 65, 66 and 67. The sWhere clauses are appended
            // directly after the JurisID test.
            sbSQL = new StringBuilder("select HT.HydrantID, HT.JurisID, HT.HydrantNbr, HT.GridNbr,  HT.IsAvailable, HT.Location, HT.StreeID, HT.IntStreeID, HT.IntSeqNo, HT.Premise, HT.AptNo, HT.Distance, HT.Longitude, HT.Latitude, HT.IsMarker, HT.InstallDttm, HT.PermitFrmDttm, HT.PermitToDttm, HT.UtilityComp, HT.AltWater, HT.IsRestrict, HT.IsPrivate, HT.ThreadSize, HT.Flow, HT.Class, HT.StaticPres, HT.ResidPres, HT.PitotPres, HT.MainSize, HT.OutletSize, HT.Model, HT.Color, HT.PaintDttm, HT.ValveLoc, HT.InspectZone, HT.BaseMonth, HT.RegAmt, HT.TestCycle, HT.TestDttm, HT.NextTestDttm, HT.CreatedPFID, HT.CreatedDttm,HT.ModifiedPFID, HT.ModifiedDttm, HT.Custom1, HT.Custom2, HT.NextHydrantNbr, HT.LastHydrantNbr, HT.OtherMonth, HT.RegID, HT.HydrantRegNo, HT.IsInsReq, HT.XRef1, HT.ISDryHydrant, HT.UtilityCompanyID, HT.IsService, HT.Reason, HT.CrossStreet, HT.OrificeType, HT.OutletSize1, HT.OutletSize2, HT.Coefficient, HT.CalculatedFlow, HT.MeasureFlow, HT.AvailFlow,CD.Description ClassDesc,CD1.Description ModelDesc,CD2.Description ZoneDesc from Hydrant HT left outer join Coded CD on trim(CD.codevalue) = trim(HT.Class) and CD.Codeid = '2106' and CD.JurisID = HT.JurisId left outer join Coded CD1 on trim(CD1.codevalue) = trim(HT.Model) and CD1.Codeid = '4015' and CD1.JurisID = HT.JurisId  left outer join Coded CD2 on trim(CD2.codevalue) = trim(HT.InspectZone) and CD2.Codeid = '3081' and CD2.JurisID = HT.JurisId  Where HT.JurisID=" + iJurisID.ToString() + sWhere);


            try
            {
                if (!string.IsNullOrEmpty(OrderbyQuery))
                {
                    sbSQL.Append(" order by " + OrderbyQuery + " LIMIT 100 OFFSET " + Index.ToString());
                }
                else
                {
                    // The default order is plain HydrantNbr ascending, without the GLOB numeric
                    // cast that GetAllHydrant and SelectDueHydrantInspection apply.
                    sbSQL.Append(" order by HT.HydrantNbr asc LIMIT 100 OFFSET " + Index.ToString());
                }
                IRead = objDAL.GetCursor(sbSQL.ToString());
                if (IRead != null)
                {
                    objHydrantList = new HydrantList();
                    while (IRead.Read())
                    {
                        objHydrants = new Hydrant();

                        if (DALUtil.IsValueNull(IRead.GetValue(0)))
                        {
                            objHydrants.HydrantID = IRead.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(1)))
                        {
                            objHydrants.JurisID = IRead.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(2)))
                        {
                            objHydrants.HydrantNbr = IRead.GetString(2);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(3)))
                        {
                            objHydrants.GridNbr = IRead.GetString(3);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(4)))
                        {
                            objHydrants.IsAvailable = IRead.GetInt16(4);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(5)))
                        {
                            objHydrants.Location = IRead.GetString(5);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(6)))
                        {
                            objHydrants.StreeID = IRead.GetInt64(6);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(7)))
                        {
                            objHydrants.IntStreeID = IRead.GetInt64(7);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(8)))
                        {
                            objHydrants.IntSeqNo = IRead.GetInt16(8);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(9)))
                        {
                            objHydrants.Premise = IRead.GetString(9);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(10)))
                        {
                            objHydrants.AptNo = IRead.GetString(10);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(11)))
                        {
                            objHydrants.Distance = IRead.GetDecimal(11);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(12)))
                        {
                            objHydrants.Longitude = IRead.GetDecimal(12);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(13)))
                        {
                            objHydrants.Latitude = IRead.GetDecimal(13);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(14)))
                        {
                            objHydrants.IsMarker = IRead.GetInt16(14);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(15)))
                        {
                            objHydrants.InstallDttm = Convert.ToDateTime(IRead.GetValue(15));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(16)))
                        {
                            objHydrants.PermitFrmDttm = Convert.ToDateTime(IRead.GetValue(16));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(17)))
                        {
                            objHydrants.PermitToDttm = Convert.ToDateTime(IRead.GetValue(17));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(18)))
                        {
                            objHydrants.UtilityComp = IRead.GetString(18);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(19)))
                        {
                            objHydrants.AltWater = IRead.GetString(19);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(20)))
                        {
                            objHydrants.IsRestrict = IRead.GetInt16(20);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(21)))
                        {
                            objHydrants.IsPrivate = IRead.GetInt16(21);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(22)))
                        {
                            objHydrants.ThreadSize = IRead.GetString(22);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(23)))
                        {
                            objHydrants.Flow = IRead.GetInt32(23);
                        }
                        // Columns 24 (Class), 30 (Model) and 34 (InspectZone) are not copied on
                        // this path. The matching description properties are filled from columns
                        // 65 to 67 instead.
                        if (DALUtil.IsValueNull(IRead.GetValue(25)))
                        {
                            objHydrants.StaticPres = IRead.GetString(25);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(26)))
                        {
                            objHydrants.ResidPres = IRead.GetString(26);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(27)))
                        {
                            objHydrants.PitotPres = IRead.GetString(27);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(28)))
                        {
                            objHydrants.MainSize = IRead.GetString(28);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(29)))
                        {
                            objHydrants.OutletSize = IRead.GetString(29);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(31)))
                        {
                            objHydrants.Color = IRead.GetString(31);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(32)))
                        {
                            objHydrants.PaintDttm = Convert.ToDateTime(IRead.GetValue(32));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(33)))
                        {
                            objHydrants.ValveLoc = IRead.GetString(33);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(35)))
                        {
                            objHydrants.BaseMonth = IRead.GetInt16(35);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(36)))
                        {
                            objHydrants.RegAmt = IRead.GetDecimal(36);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(37)))
                        {
                            objHydrants.TestCycle = IRead.GetString(37);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(38)))
                        {
                            objHydrants.TestDttm = Convert.ToDateTime(IRead.GetValue(38));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(39)))
                        {
                            objHydrants.NextTestDttm = Convert.ToDateTime(IRead.GetValue(39));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(40)))
                        {
                            objHydrants.CreatedPFID = IRead.GetInt64(40);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(41)))
                        {
                            objHydrants.CreatedDttm = Convert.ToDateTime(IRead.GetValue(41));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(42)))
                        {
                            objHydrants.ModifiedPFID = IRead.GetInt64(42);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(43)))
                        {
                            objHydrants.ModifiedDttm = Convert.ToDateTime(IRead.GetValue(43));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(44)))
                        {
                            objHydrants.Custom1 = IRead.GetString(44);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(45)))
                        {
                            objHydrants.Custom2 = IRead.GetString(45);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(46)))
                        {
                            objHydrants.NextHydrantNbr = IRead.GetString(46);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(47)))
                        {
                            objHydrants.LastHydrantNbr = IRead.GetString(47);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(48)))
                        {
                            objHydrants.OtherMonth = IRead.GetString(48);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(49)))
                        {
                            objHydrants.RegID = IRead.GetInt64(49);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(50)))
                        {
                            objHydrants.HydrantRegNo = IRead.GetInt64(50);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(51)))
                        {
                            objHydrants.IsInsReq = IRead.GetInt16(51);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(52)))
                        {
                            objHydrants.XRef1 = IRead.GetString(52);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(53)))
                        {
                            objHydrants.ISDryHydrant = IRead.GetInt16(53);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(54)))
                        {
                            objHydrants.UtilityCompanyID = IRead.GetInt64(54);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(55)))
                        {
                            objHydrants.IsService = IRead.GetInt16(55);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(56)))
                        {
                            objHydrants.Reason = IRead.GetString(56);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(57)))
                        {
                            objHydrants.CrossStreet = IRead.GetString(57);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(58)))
                        {
                            objHydrants.OrificeType = IRead.GetString(58);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(59)))
                        {
                            objHydrants.OutletSize1 = IRead.GetDecimal(59);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(60)))
                        {
                            objHydrants.OutletSize2 = IRead.GetDecimal(60);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(61)))
                        {
                            objHydrants.Coefficient = IRead.GetDecimal(61);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(62)))
                        {
                            objHydrants.CalculatedFlow = IRead.GetDecimal(62);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(63)))
                        {
                            objHydrants.MeasureFlow = IRead.GetDecimal(63);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(64)))
                        {
                            objHydrants.AvailFlow = IRead.GetDecimal(64);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(65)))
                        {
                            objHydrants.ClassDesc = IRead.GetString(65);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(66)))
                        {
                            objHydrants.ModelDesc = IRead.GetString(66);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(67)))
                        {
                            objHydrants.InspectZoneDesc = IRead.GetString(67);
                        }

                        
                        // Each row becomes one Hydrant, so the list holds at most 100.
                        objHydrantList.Add(objHydrants);
                    }
                }
                if (objDAL.UseGlobalConnection && !IRead.IsClosed)
                {
                    IRead.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objHydrantList;

        }

        /// <summary>
        /// Returns a page of up to 100 open inspections, meaning InsDue rows whose IsInspected is
        /// not 1, joined to their hydrants and narrowed by the same optional filters as
        /// FilterHydrant. Here the HydrantNbr, Class, Location, InspectZone and Model tests
        /// lower-case both sides. There is no jurisdiction condition in the WHERE clause.
        /// </summary>
        public HydrantList FilterHydrantDueInspection(int iJurisID, string HydrantNbr, short IsAvailable, string watergrid, short IsPrivate, string HydrantClass, string Size, string Location, string InspectZone, short IsDryHydrant, string Model, string MainSize, int Index, string Orderby, bool IsFilterForDueIns)
        {
            DALUtil objDAL = new DALUtil();
            IDataReader IRead = null;
            HydrantList objHydrantList = null;


            string sWhere = "";
            string OrderbyQuery = null;
            StringBuilder sbSQL = null;

            if (!string.IsNullOrEmpty(HydrantNbr))
            {
                sWhere = sWhere + " And lower(trim(HydrantNbr)) like lower(trim('%" + EscapeSqlValue(HydrantNbr) + "%'))";
            }
            // The flag rules match FilterHydrant: IsAvailable filters only at 0, and IsPrivate and
            // IsDryHydrant only at 1.
            if (IsAvailable == 0)
            {
                sWhere = sWhere + " And trim(IsAvailable) = trim('" + IsAvailable.ToString() + "')";
            }
            if (!string.IsNullOrEmpty(watergrid))
            {
                sWhere = sWhere + " And trim(GridNbr) like trim('%" + EscapeSqlValue(watergrid) + "%')";
            }
            if (IsPrivate == 1)
            {
                sWhere = sWhere + " And trim(IsPrivate) = trim('" + IsPrivate.ToString() + "')";
            }
            if (!string.IsNullOrEmpty(HydrantClass))
            {
                sWhere = sWhere + " And lower(trim(Class)) = lower(trim('" + EscapeSqlValue(HydrantClass) + "'))";
            }
            if (!string.IsNullOrEmpty(Size))
            {
                sWhere = sWhere + " And trim(OutletSize) like trim('%" + EscapeSqlValue(Size) + "%')";
            }
            if (!string.IsNullOrEmpty(Location))
            {
                sWhere = sWhere + " And lower(trim(Location)) like lower(trim('%" + EscapeSqlValue(Location) + "%'))";
            }
            if (!string.IsNullOrEmpty(InspectZone))
            {
                sWhere = sWhere + " And lower(trim(InspectZone))  = lower(trim('" + EscapeSqlValue(InspectZone) + "'))";
            }
            if (IsDryHydrant == 1)
            {
                sWhere = sWhere + " And trim(ISDryHydrant) = trim('" + IsDryHydrant.ToString() + "')";
            }
            if (!string.IsNullOrEmpty(Model))
            {
                sWhere = sWhere + " And lower(trim(Model)) = lower(trim('" + EscapeSqlValue(Model) + "'))";
            }
            if (!string.IsNullOrEmpty(MainSize))
            {
                sWhere = sWhere + " And trim(MainSize) like trim('%" + EscapeSqlValue(MainSize) + "%')";
            }
            OrderbyQuery = GetOrderByQuery(Orderby);
            // Column positions across the three pieces are: 0–7 hydrant fields, 8 InsdueID, 9
            // JurisID, 10 inspection type description, 11 IsInspected, 12 InsDueDttm, 13
            // HydrantNbr, 14 Location, 15 zone description, 16 model description. Then come 17
            // AssignedPFID, 18–19 premise and apartment, 20–21 latitude and longitude, 22 Flow, 23
            // OrificeType, 24 MainSize, 25 InspectZone, 26 HydrantTestID and 27 activity
            // description.
            sbSQL = new StringBuilder("select HT.HydrantID,HT.GridNbr,HT.IsAvailable,HT.IsPrivate,HT.Class, HT.OutletSize,HT.ISDryHydrant,HT.MainSize,ID.InsdueID,ID.JurisID,C.Description as InsType, ID.IsInspected, ID.InsDueDttm,HT.HydrantNbr, HT.Location, CD.Description as zone,CD1. Description as Model ");

                sbSQL.Append(" , ID.AssignedPFID, HT.Premise As HTPremise, HT.AptNo As HTAptNo, HT.Latitude,HT.Longitude,HT.Flow,HT.OrificeType,Ht.MainSize, HT.InspectZone,HTST.HydrantTestID,CD3.Description ActivityTypeDesc from InsDue ID ");
                sbSQL.Append("  inner Join Hydrant HT On HT.HydrantID=ID.RefID and HT.JurisID=ID.JurisID");
                sbSQL.Append(" Left Outer Join Coded CD  On trim(HT.InspectZone) = trim(CD.CodeValue) And HT.JurisID = CD.jurisID And CD.CodeID = " + CONSTANTS.CONST_CODED_HYDRANT_ZONE + " ");
                // Each InsDue row joins to every HydrantTest row of its hydrant whose trimmed
                // ActivityType is '37', so one due inspection can appear more than once in a page.
                // CD3 then describes that test's ActivityType.
                sbSQL.Append(" Left Outer Join HydrantTest HTST on HTST.HydrantID = HT.HydrantID and HTST.JurisID = HT.JurisID and trim(ActivityType) = '37' ");
                sbSQL.Append(" Left Outer Join Coded CD2 on trim(HT.Class) = trim(CD2.CodeValue) And HT.JurisID = CD2.JurisID And CD2.CodeID = 2106");
                sbSQL.Append(" Left Outer Join Coded CD1 on trim(HT.Model) = trim(CD1.CodeValue) And HT.JurisID = CD1.JurisID And CD1.CodeID = " + CONSTANTS.CONST_CODED_HYDRANT_MODEL + "");
                sbSQL.Append(" left outer Join Coded C On  ID.InsType = C.CodeValue and C.CodeID=2911 and C.JurisID =  ID.Jurisid ");
                sbSQL.Append(" Left Outer Join Coded CD3 on trim( HTST.ActivityType) = trim(CD3.CodeValue) And HTST.JurisID = CD3.JurisID And CD3.CodeID = 5126 ");
                // The fixed condition is ID.IsInspected != 1, and sWhere's clauses follow it.
                // Their column names are unqualified, so they resolve to Hydrant only while no
                // other joined table has a column with the same name.
                sbSQL.Append("    where ID.IsInspected != 1 " + sWhere);



            try
            {
                Hydrant objedit = null;
                if (!string.IsNullOrEmpty(OrderbyQuery))
                {
                    sbSQL.Append(" order by " + OrderbyQuery + " LIMIT 100 OFFSET " + Index.ToString());
                }
                else
                {
                    sbSQL.Append(" order by HT.HydrantNbr asc LIMIT 100 OFFSET " + Index.ToString());
                }
                IRead = objDAL.GetCursor(sbSQL.ToString());
                if (IRead != null)
                {
                    objHydrantList = new HydrantList();
                    while (IRead.Read())
                    {
                        objedit = new Hydrant();
                        // Each entry gets its own InsDue object before any column is read, so
                        // objInsDue is always set on a returned item, even when its columns are
                        // NULL.
                        objedit.objInsDue = new InsDue();
                        if (DALUtil.IsValueNull(IRead.GetValue(0)))
                        {
                            objedit.HydrantID = IRead.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(1)))
                        {
                            objedit.GridNbr = IRead.GetString(1);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(2)))
                        {
                            objedit.IsAvailable = IRead.GetInt16(2);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(3)))
                        {
                            objedit.IsPrivate = IRead.GetInt16(3);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(4)))
                        {
                            objedit.Class = IRead.GetString(4);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(5)))
                        {
                            objedit.OutletSize = IRead.GetString(5);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(6)))
                        {
                            objedit.ISDryHydrant = IRead.GetInt16(6);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(7)))
                        {
                            objedit.MainSize = IRead.GetString(7);
                        }

                        // objInsDue.InsType receives the Coded description of the inspection type
                        // from column 10, not the stored code.
                        if (DALUtil.IsValueNull(IRead.GetValue(10)))
                        {
                            objedit.objInsDue.InsType = IRead.GetString(10);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(12)))
                        {
                            // The due date is parsed with Convert.ToDateTime from the raw value.
                            objedit.objInsDue.InsDueDttm = Convert.ToDateTime(IRead.GetValue(12));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(13)))
                        {
                            objedit.HydrantNbr = IRead.GetString(13);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(14)))
                        {
                            objedit.Location = IRead.GetString(14);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(15)))
                        {
                            // InspectZone and Model receive the joined description texts from
                            // columns 15 and 16, not the hydrant's stored codes.
                            objedit.InspectZone = IRead.GetString(15);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(16)))
                        {
                            objedit.Model = IRead.GetString(16);
                        }

                        if (DALUtil.IsValueNull(IRead.GetValue(20)))
                        {
                            objedit.Latitude = IRead.GetDecimal(20);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(21)))
                        {
                            objedit.Longitude = IRead.GetDecimal(21);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(27)))
                        {
                            objedit.ActivityTypeDesc = IRead.GetString(27);
                        }


                        objHydrantList.Add(objedit);
                    }
                }
                if (objDAL.UseGlobalConnection && !IRead.IsClosed)
                {
                    IRead.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objHydrantList;
        }
        /// <summary>
        /// Maps a sort label to an ORDER BY expression that callers paste into their SQL. Known
        /// labels return fixed text, and a null label returns ascending due date. Any other label,
        /// including "", returns null, which both filter methods turn into HT.HydrantNbr ascending.
        /// The texts refer to the aliases HT, ID, CD1 and CD3, so each fits only a statement that
        /// defines them; ID and CD3 appear only in FilterHydrantDueInspection.
        /// </summary>
        public string GetOrderByQuery(string OrderBy)
        {
            try
            {
                string Query = null;
                switch (OrderBy)
                {
                    case "Hydrant#":
                        // Sorts HydrantNbr as stored, with no numeric cast.
                        Query = "HT.HydrantNbr asc";
                        break;
                    case "Hydrant Class":
                        // Class, Activity Type and Model sort descending; all other labels sort
                        // ascending.
                        Query = "trim(HT.Class) desc";
                        break;
                    case "Address":
                        // Sorts by the first non-null of StreetName, Prefix, StreetSuffix, Premise
                        // and AptNo, falling back to Location. A StreetName made only of digits
                        // and dots is cast to a number by the same GLOB test as GetAllHydrant, so
                        // '9' sorts before '10'. The expression reads HT.StreetName, HT.Prefix and
                        // HT.StreetSuffix, so the calling query's HT table must provide those
                        // columns.
                        Query = " Case When HT.StreetName IS Not Null ";
                        Query += " Then CASE WHEN trim(HT.StreetName) GLOB '*[^0-9.]*' THEN Trim(HT.StreetName) ELSE cast(Trim(HT.StreetName) AS Real) END  ";
                        Query += "  When HT.Prefix IS Not Null ";
                        Query += " Then trim(HT.Prefix) ";
                        Query += "  When HT.StreetSuffix IS Not Null ";
                        Query += " Then trim(HT.StreetSuffix) ";
                        Query += "  When HT.Premise IS Not Null ";
                        Query += " Then trim(HT.Premise) ";
                        Query += "  When HT.AptNo IS Not Null ";
                        Query += " Then trim(HT.AptNo) ";
                        Query += " Else trim(HT.Location) ";
                        Query += " End asc  ";
                        break;
                    case "Inspection Due Date":
                        // This label needs the ID alias for InsDue in the calling query.
                        Query = "ID.InsDueDttm asc";
                        break;
                    case "Inspection Zone":
                        Query = "trim(HT.InspectZone) asc";
                        break;
                    case "Activity Type":
                        // CD3 is the activity-type description join built in
                        // FilterHydrantDueInspection.
                        Query = "trim(CD3.Description) desc";
                        break;
                    case "Model": //Added for sortby by model 
                        // CD1 is the model description join in both FilterHydrant and
                        // FilterHydrantDueInspection.
                        Query = "trim(CD1.Description) desc";
                        break;
                    case null:
                        // A switch on a string can match null directly. The lower-case alias "id"
                        // here still refers to ID, because SQLite matches identifiers without
                        // regard to case.
                        Query = "id.InsDueDttm asc";
                        break;
                    default:
                        // Unknown labels leave Query null.
                        break;
                }
                return Query;
            }
            catch (Exception ex)
            {
                // Any exception becomes null, which callers treat as the default HydrantNbr sort.
                return null;
            }
        }

        
    


        /// <summary>
        /// this function is used to get the value to populate the graphs in the Calculation page.
        /// </summary>
        /// <param name="HydrantID"></param>
        /// <returns></returns>
        public HydrantList GetHydrantGraphListvalue(long HydrantID)
        {
            // Returns the rows for this HydrantID whose ResidPres is not NULL, each carrying the
            // pressures, coefficient and outlet size. A hydrant without a residual pressure gives
            // an empty list, and a null cursor gives null.
            DALUtil objDAL = new DALUtil();
            IDataReader IRead = null;
            HydrantList objHydrantList = null;
            Hydrant objHydrants = null;
            try
            {
                // Reading goes by position, so the Residual alias does not matter: 0 is static
                // pressure, 1 pitot, 2 coefficient, 3 outlet size and 4 residual pressure.
                string strSQL = "Select HD.StaticPres,HD.PitotPres,HD.Coefficient,HD.OutletSize, HD.ResidPres Residual From Hydrant HD Where HD.HydrantID= '" + HydrantID.ToString() + "' And HD.ResidPres IS Not Null";

                IRead = objDAL.GetCursor(strSQL);
                if (IRead != null)
                {
                    objHydrantList = new HydrantList();
                    while (IRead.Read())
                    {
                        objHydrants = new Hydrant();

                        if (DALUtil.IsValueNull(IRead.GetValue(0)))
                        {
                            objHydrants.StaticPres = IRead.GetString(0);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(1)))
                        {
                            objHydrants.PitotPres = IRead.GetString(1);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(2)))
                        {
                            // Coefficient is fetched as text and converted with Convert.ToDecimal
                            // in the current culture. For example, '0.90' becomes 0.90m where the
                            // decimal separator is a dot.
                            objHydrants.Coefficient = Convert.ToDecimal(IRead.GetString(2));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(3)))
                        {
                            objHydrants.OutletSize = IRead.GetString(3);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(4)))
                        {
                            objHydrants.ResidPres = IRead.GetString(4);
                        }
                        objHydrantList.Add(objHydrants);
                    }
                }
                if (objDAL.UseGlobalConnection && !IRead.IsClosed)
                {
                    IRead.Close();
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objHydrantList;
        }
        /// <summary>
        /// Returns up to 100 open inspections of one jurisdiction with their hydrants, in the same
        /// digits-as-numbers hydrant order as GetAllHydrant. Each entry is a Hydrant whose
        /// objInsDue holds the inspection's key, jurisdiction, type description, status, due date
        /// and assigned PFID.
        /// </summary>
        public HydrantList SelectDueHydrantInspection(int iJurisID, int CurrentIndex)
        {
            DALUtil objDAL = new DALUtil();
            IDataReader IRead = null;
            HydrantList objHydrantList = null;
            Hydrant objHydrants = null;
            
            StringBuilder sbSQL = null;
            
            // The columns are: 0 HydrantID, 1–5 InsDue key, jurisdiction, type description,
            // IsInspected and due date, 6 HydrantNbr, 7 Location, 8 zone description, 9 model
            // description, 10 AssignedPFID, 11–12 premise and apartment, 13–14 latitude and
            // longitude. Then 15 Flow, 16 OrificeType, 17 MainSize, 18 InspectZone, 19
            // HydrantTestID and 20 class description. The jurisdiction test compares trimmed text,
            // for example trim(HT.JurisID) = trim(7).
            sbSQL = new StringBuilder("select HT.HydrantID, ID.InsdueID, ID.JurisID, C.Description as InsType, ID.IsInspected, ID.InsDueDttm, HT.HydrantNbr, HT.Location, CD.Description as zone,CD1.Description as Model  , ID.AssignedPFID, HT.Premise As HTPremise, HT.AptNo As HTAptNo, HT.Latitude,HT.Longitude,HT.Flow,HT.OrificeType,Ht.MainSize, HT.InspectZone,HTST.HydrantTestID,CD2.Description ClassDesc from InsDue ID   inner Join Hydrant HT On HT.HydrantID=ID.RefID and HT.JurisID=ID.JurisID Left Outer Join Coded CD  On trim(HT.InspectZone) = trim(CD.CodeValue) And HT.JurisID = CD.jurisID And CD.CodeID = " + CONSTANTS.CONST_CODED_HYDRANT_ZONE + "  Left Outer Join HydrantTest HTST on HTST.HydrantID = HT.HydrantID and HTST.JurisID = HT.JurisID and trim(ActivityType) = '37'  Left Outer Join Coded CD1 on trim(HT.Model) = trim(CD1.CodeValue) And HT.JurisID = CD1.JurisID And CD1.CodeID = " + CONSTANTS.CONST_CODED_HYDRANT_MODEL + " left outer Join Coded C On  ID.InsType = C.CodeValue and C.CodeID=2911 and C.JurisID =  ID.Jurisid  left outer join Coded CD2 on trim(CD2.codevalue) = trim(HT.Class) and CD2.Codeid = '2106' and CD2.JurisID = HT.JurisId	where ID.IsInspected != 1 and trim(HT.JurisID) = trim(" + iJurisID.ToString() + ") ORDER BY CASE WHEN trim(HT.HydrantNbr) GLOB '*[^0-9.]*' THEN trim(HT.HydrantNbr) ELSE cast(HT.HydrantNbr AS real) END LIMIT 100 OFFSET " + CurrentIndex.ToString());
            try
            {
                IRead = objDAL.GetCursor(sbSQL.ToString());
                if (IRead != null)
                {
                    objHydrantList = new HydrantList();
                    while (IRead.Read())
                    {
                        objHydrants = new Hydrant();
                        // objInsDue is set on every entry before its columns are read.
                        objHydrants.objInsDue = new InsDue();
                        if (DALUtil.IsValueNull(IRead.GetValue(0)))
                        {
                            objHydrants.HydrantID = IRead.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(1)))
                        {
                            objHydrants.objInsDue.InsDueID = IRead.GetInt64(1);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(2)))
                        {
                            objHydrants.objInsDue.JurisID = IRead.GetInt32(2);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(3)))
                        {
                            objHydrants.objInsDue.InsType = IRead.GetString(3);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(4)))
                        {
                            objHydrants.objInsDue.IsInspected = IRead.GetInt16(4);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(5)))
                        {
                            objHydrants.objInsDue.InsDueDttm = Convert.ToDateTime(IRead.GetValue(5));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(6)))
                        {
                            // HydrantNbr goes through Convert.ToString(GetValue(...)) instead of
                            // GetString, so a numeric value from the provider is accepted as well
                            // as text.
                            objHydrants.HydrantNbr = Convert.ToString(IRead.GetValue(6));
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(7)))
                        {
                            objHydrants.Location = IRead.GetString(7);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(8)))
                        {
                            // Zone and model come back only as descriptions, in InspectZoneDesc
                            // and ModelDesc; the raw codes are not set on this path.
                            objHydrants.InspectZoneDesc = IRead.GetString(8);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(9)))
                        {
                            objHydrants.ModelDesc = IRead.GetString(9);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(10))) //Added for Assigned PFID
                        {
                            objHydrants.objInsDue.AssignedPFID = IRead.GetInt64(10);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(11))) //Added for Premise
                        {
                            objHydrants.Premise = IRead.GetString(11);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(12))) //Added for AptNO
                        {
                            objHydrants.AptNo = IRead.GetString(12);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(13)))
                        {
                            objHydrants.Latitude = IRead.GetDecimal(13);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(14)))
                        {
                            objHydrants.Longitude = IRead.GetDecimal(14);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(15)))
                        {
                            objHydrants.Flow = IRead.GetInt32(15);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(16)))
                        {
                            objHydrants.OrificeType = IRead.GetString(16);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(17)))
                        {
                            objHydrants.MainSize = IRead.GetString(17);
                        }
                        // HydrantTestID comes from the left-joined HydrantTest row, so it is NULL
                        // in the result when the hydrant has no test with ActivityType '37'.
                        if (DALUtil.IsValueNull(IRead.GetValue(19)))
                        {
                            objHydrants.HydrantTestID = IRead.GetInt64(19);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(20)))
                        {
                            objHydrants.ClassDesc = IRead.GetString(20);
                        }

                        objHydrantList.Add(objHydrants);
                    }
                }
                if (objDAL.UseGlobalConnection && !IRead.IsClosed)
                {
                    IRead.Close();
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objHydrantList;
        }
        public HydrantList SelectDoneHydrantInspection()
        {
            // Lists every hydrant that has at least one HydrantTest row, one entry per test,
            // across all jurisdictions and without paging. A caught exception of the DAL's own
            // type is rethrown. Any other exception is dropped, and the method returns whatever
            // list existed at that point: null, or the entries read so far.
            DALUtil objDAL = new DALUtil();
            HydrantList objHydrantList = null;
            IDataReader IRead = null;
            Hydrant objHydrants = null;
            // The inner join leaves out hydrants with no test. The columns are: 0 HydrantID, 1
            // HydrantNbr, 2 Location, 3 zone description, 4 model description, 5–6 premise and
            // apartment, 7–8 latitude and longitude, 9 Flow, 10 OrificeType, 11 HydrantTestID, 12
            // ActivityType, 13 activity description and 14 class description.
            StringBuilder sbSQL = new StringBuilder("select HT.HydrantID,HT.HydrantNbr, HT.Location, CD. Description as zone,CD1. Description as Model  , HT.Premise As HTPremise, HT.AptNo As HTAptNo,  HT.Latitude,HT.Longitude,HT.Flow,HT.OrificeType,HTST.HydrantTestID , HTST.ActivityType, CD2. Description ActivityTypeDesc, CD4.Description ClassDesc from Hydrant HT  inner Join HydrantTest HTST on HTST.HydrantID = HT.HydrantID and HTST.JurisID = HT.JurisID  Left Outer Join Coded CD  On trim(HT.InspectZone) = trim(CD.CodeValue) And HT.JurisID = CD.jurisID And CD.CodeID = " + CONSTANTS.CONST_CODED_HYDRANT_ZONE + "  Left Outer Join Coded CD1 on trim(HT.Model) = trim(CD1.CodeValue) And HT.JurisID = CD1.JurisID And CD1.CodeID = " + CONSTANTS.CONST_CODED_HYDRANT_MODEL + "  Left Outer Join Coded CD2 on trim( HTST.ActivityType) = trim(CD2.CodeValue) And HTST.JurisID = CD2.JurisID And CD2.CodeID = 5126  Left Outer Join Coded CD3 on trim( CD2.Miscellaneous) = trim(CD3.CodeValue) And CD2.JurisID = CD3.JurisID And CD3.CodeID = 5124  left outer join Coded CD4 on trim(CD4.codevalue) = trim(HT.Class) and CD4.Codeid = '2106' and CD4.JurisID = HT.JurisId");

            try
            {
                IRead = objDAL.GetCursor(sbSQL.ToString());
                if (IRead != null)
                {
                    objHydrantList = new HydrantList();
                    while (IRead.Read())
                    {
                        objHydrants = new Hydrant();
                        if (DALUtil.IsValueNull(IRead.GetValue(0)))
                        {
                            objHydrants.HydrantID = IRead.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(1)))
                        {
                            objHydrants.HydrantNbr = IRead.GetString(1);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(2)))
                        {
                            objHydrants.Location = IRead.GetString(2);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(3)))
                        {
                            // InspectZone receives the zone description from column 3 and Model
                            // the model description from column 4, so on this path these
                            // properties hold display text.
                            objHydrants.InspectZone = IRead.GetString(3);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(4)))
                        {
                            objHydrants.Model = IRead.GetString(4);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(5)))
                        {
                            objHydrants.Premise = IRead.GetString(5);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(6)))
                        {
                            objHydrants.AptNo = IRead.GetString(6);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(7)))
                        {
                            objHydrants.Latitude = IRead.GetDecimal(7);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(8)))
                        {
                            objHydrants.Longitude = IRead.GetDecimal(8);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(9)))
                        {
                            objHydrants.Flow = IRead.GetInt32(9);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(10)))
                        {
                            objHydrants.OrificeType = IRead.GetString(10);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(11)))
                        {
                            objHydrants.HydrantTestID = IRead.GetInt64(11);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(12)))
                        {
                            // ActivityType holds the raw test code, while ActivityTypeDesc on the
                            // next column holds its description.
                            objHydrants.ActivityType = IRead.GetString(12);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(13)))
                        {
                            objHydrants.ActivityTypeDesc = IRead.GetString(13);
                        }
                        if (DALUtil.IsValueNull(IRead.GetValue(14)))
                        {
                            // Class receives the class description from CD4, not the stored class
                            // code.
                            objHydrants.Class = IRead.GetString(14);
                        }

                        objHydrantList.Add(objHydrants);
                    }
                }
                if (objDAL.UseGlobalConnection && !IRead.IsClosed)
                {
                    IRead.Close();
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
            }

            // Null when the cursor was null, or when an exception of another type occurred before
            // the list was created.
            return objHydrantList;
        }
        /// <summary>
        /// Counts the rows SelectDueHydrantInspection pages through for the same jurisdiction,
        /// using identical InsDue, Hydrant and HydrantTest joins and filter, without the Coded
        /// lookups. A total of 230 means pages at offsets 0, 100 and 200. Returns 0 when nothing is
        /// read.
        /// </summary>
        public int GetAllHydrantInspectionCount(int iJurisID)
        {
            DALUtil objDAL = new DALUtil();
            IDataReader IRead = null;

            int icount = 0;

            StringBuilder sbSQL = null;

            try
            {

                sbSQL = new StringBuilder("select Count(*) from InsDue ID ");
                sbSQL.Append("  inner Join Hydrant HT On HT.HydrantID=ID.RefID and HT.JurisID=ID.JurisID");
                // The HydrantTest join is kept so that a due inspection matched by several tests
                // with ActivityType '37' is counted once per match, as it appears in the list.
                sbSQL.Append(" Left Outer Join HydrantTest HTST on HTST.HydrantID = HT.HydrantID and HTST.JurisID = HT.JurisID and trim(ActivityType) = '37' ");
                sbSQL.Append(" where ID.IsInspected != 1 and trim(HT.JurisID) = trim(" + iJurisID.ToString() + ")");

                IRead = objDAL.GetCursor(sbSQL.ToString());
                if (IRead != null)
                {
                    if (IRead.Read())
                    {
                        if (DALUtil.IsValueNull(IRead.GetValue(0)))
                        {
                            icount = IRead.GetInt32(0);
                        }
                    }
                }
                if (objDAL.UseGlobalConnection && !IRead.IsClosed)
                {
                    IRead.Close();
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return icount;
        }
        public int GetDoneHydrantInspection()
        {
            // Counts Hydrant-to-HydrantTest matches across all jurisdictions. This equals the
            // number of entries SelectDoneHydrantInspection produces when each of its Coded
            // lookups matches at most once. Returns 0 when nothing is read.
            DALUtil objDAL = new DALUtil();
            IDataReader IRead = null;
            int DBCount = 0;

            //Retrieving Total DB Count
            StringBuilder sbSQL = new StringBuilder("select Count(*) from Hydrant HT  inner Join HydrantTest HTST on HTST.HydrantID = HT.HydrantID and HTST.JurisID = HT.JurisID ");
            try
            {
                IRead = objDAL.GetCursor(sbSQL.ToString());
                if (IRead != null)
                {
                    if (IRead.Read())
                    {
                        if (DALUtil.IsValueNull(IRead.GetValue(0)))
                        {
                            DBCount = IRead.GetInt32(0);
                        }

                    }
                }
                if (objDAL.UseGlobalConnection && !IRead.IsClosed)
                {
                    IRead.Close();
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return DBCount;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: Main's St
        /// becomes Main''s St, which the database reads back as Main's St. Null stays null, and
        /// concatenating null into a query string adds nothing, giving an empty literal ''. Only
        /// quotes change, so % and _ inside a LIKE filter still act as wildcards.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }

}
