/*
 * Reads and writes rows of the InsFirepump table through the DALUtil data-access layer, mapping
 * each row to and from an InsFirepump object. Insert, DeviceInsert, Update, DeviceUpdate, Delete,
 * DeleteAll and the three-argument SelectAllFirepumpList work on a DALUtil the caller passes by
 * ref, so several calls can run on the same DALUtil instance. Select, GetSquenceNo and the
 * one-argument SelectAllFirepumpList create their own DALUtil. The read methods build SQL text and
 * copy reader columns into properties by fixed column position, so a SELECT list and its GetValue
 * indexes must always be changed together.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object;
using ZENDATRO.Global.Helper;
using Belrinia.Global.Device;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Stateless mapper between InsFirepump objects and the InsFirepump table. Each method builds
    /// its own parameter, where or SQL objects, so nothing carries over between calls.
    /// </summary>
    public class InsFirepumpDB
    {

        /// <summary>
        /// Nothing is initialised here because the class has no fields, so one instance can serve
        /// any number of calls.
        /// </summary>
        public InsFirepumpDB()
        {

        }

        /// <summary>
        /// Inserts one row built from objInsFirepump on the caller's DALUtil. The FirepumpID
        /// already on the object is written as is, so the caller must assign it before calling.
        /// DeviceInsert is the variant that draws a new ID itself.
        /// </summary>
        public void Insert(ref DALUtil objDAL, InsFirepump objInsFirepump)
        {

            // Each Add pairs a column name with a value and, for most columns, the object's
            // matching IsNull flag. That flag is passed to DALParamList alongside the value.
            DALParamList objInParams = new DALParamList();
            try
            {
                // FirepumpID is not generated here. A duplicate or unset ID reaches objDAL.Insert
                // unchanged.
                objInParams.Add("FirepumpID", objInsFirepump.FirepumpID, objInsFirepump.FirepumpIDIsNull);
                objInParams.Add("RegID", objInsFirepump.RegID, objInsFirepump.RegIDIsNull);
                objInParams.Add("JurisID", objInsFirepump.JurisID, objInsFirepump.JurisIDIsNull);
                objInParams.Add("SeqNo", objInsFirepump.SeqNo, objInsFirepump.SeqNoIsNull);
                objInParams.Add("LastTestDttm", objInsFirepump.LastTestDttm, objInsFirepump.LastTestDttmIsNull, DALDBType.DateTime);
                objInParams.Add("PumpLocation", objInsFirepump.PumpLocation, objInsFirepump.PumpLocationIsNull);
                objInParams.Add("HeadPressure", objInsFirepump.HeadPressure, objInsFirepump.HeadPressureIsNull);
                objInParams.Add("RatedCap", objInsFirepump.RatedCap, objInsFirepump.RatedCapIsNull);
                objInParams.Add("PowerSource", objInsFirepump.PowerSource, objInsFirepump.PowerSourceIsNull);
                objInParams.Add("CompanyID", objInsFirepump.CompanyID, objInsFirepump.CompanyIDIsNull);
                // The CompanyIDDesc column takes its value from Companydescr but its flag from
                // CompanyIDIsNull. The description therefore follows the CompanyID flag rather
                // than having a flag of its own.
                objInParams.Add("CompanyIDDesc", objInsFirepump.Companydescr, objInsFirepump.CompanyIDIsNull);
                objInParams.Add("Comments", objInsFirepump.Comments, objInsFirepump.CommentsIsNull);
                // CreatedPFID and ModifiedPFID are added without an IsNull flag, unlike most other
                // columns, so their current values are always passed.
                objInParams.Add("CreatedPFID", objInsFirepump.CreatedPFID);
                // Both audit timestamps come from the process's local clock via DateTime.Now, not
                // from the object. The two separate calls can differ by a few ticks.
                objInParams.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objInParams.Add("ModifiedPFID", objInsFirepump.ModifiedPFID);
                objInParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objInParams.Add("Custom1", objInsFirepump.Custom1, objInsFirepump.Custom1IsNull);
                objInParams.Add("Custom2", objInsFirepump.Custom2, objInsFirepump.Custom2IsNull);
                objInParams.Add("LastInsDttm", objInsFirepump.LastInsDttm, objInsFirepump.LastInsDttmIsNull, DALDBType.DateTime);
                objInParams.Add("NextInsDttm", objInsFirepump.NextInsDttm, objInsFirepump.NextInsDttmIsNull, DALDBType.DateTime);
                objInParams.Add("IsInsReq", objInsFirepump.IsInsReq, objInsFirepump.IsInsReqIsNull);
                objInParams.Add("IsDeleted", objInsFirepump.IsDeleted, objInsFirepump.IsDeletedIsNull);
                objInParams.Add("BaseMonth", objInsFirepump.BaseMonth, objInsFirepump.BaseMonthIsNull);
                objInParams.Add("InsCycle", objInsFirepump.InsCycle, objInsFirepump.InsCycleIsNull);
                objInParams.Add("DeviceDB", objInsFirepump.IsDeviceDB, objInsFirepump.IsDeviceDBIsNull);
                objInParams.Add("IsTestRecords", objInsFirepump.IsTestRecords, objInsFirepump.IsTestRecordsIsNull);
                // The insert only runs after all parameters are added. An exception from any
                // property read above skips it entirely.
                objDAL.Insert("InsFirepump", objInParams);
            }
            catch (ZENDATROException kpEx)
            {
                // Both catch blocks rethrow the caught exception, so callers see the same
                // exception types this method received.
                throw kpEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Only this method's local references are cleared. The caller's InsFirepump object
                // and its values are untouched.
                objInParams = null;
                objInsFirepump = null;
            }

        }

        /// <summary>
        /// Inserts a row like Insert, but first replaces FirepumpID with a newly issued counter
        /// value. Apart from that, it writes the same column set, with the Add calls in a slightly
        /// different order.
        /// </summary>
        public void DeviceInsert(ref DALUtil objDAL, InsFirepump objInsFirepump)
        {

            DALParamList objInParams = new DALParamList();
            try
            {
                // The counter is keyed by the record's JurisID and runs on the same DALUtil as the
                // insert. Because InsFirepump is a reference type, the caller's object keeps the
                // new FirepumpID after return, even though the finally block nulls the local. The
                // ID is stored on the object before the insert, so a failed insert still leaves
                // the new ID on the caller's object.
                objInsFirepump.FirepumpID = ZENDATROCounter.GetCounterID(objInsFirepump.JurisID, ref objDAL);
                // The FirepumpIDIsNull flag is still read from the object after the counter
                // assignment.
                objInParams.Add("FirepumpID", objInsFirepump.FirepumpID, objInsFirepump.FirepumpIDIsNull);
                objInParams.Add("RegID", objInsFirepump.RegID, objInsFirepump.RegIDIsNull);
                objInParams.Add("JurisID", objInsFirepump.JurisID, objInsFirepump.JurisIDIsNull);
                objInParams.Add("SeqNo", objInsFirepump.SeqNo, objInsFirepump.SeqNoIsNull);
                objInParams.Add("LastTestDttm", objInsFirepump.LastTestDttm, objInsFirepump.LastTestDttmIsNull, DALDBType.DateTime);
                objInParams.Add("PumpLocation", objInsFirepump.PumpLocation, objInsFirepump.PumpLocationIsNull);
                objInParams.Add("HeadPressure", objInsFirepump.HeadPressure, objInsFirepump.HeadPressureIsNull);
                objInParams.Add("RatedCap", objInsFirepump.RatedCap, objInsFirepump.RatedCapIsNull);
                objInParams.Add("PowerSource", objInsFirepump.PowerSource, objInsFirepump.PowerSourceIsNull);
                objInParams.Add("CompanyID", objInsFirepump.CompanyID, objInsFirepump.CompanyIDIsNull);
                objInParams.Add("CompanyIDDesc", objInsFirepump.Companydescr, objInsFirepump.CompanyIDIsNull);
                objInParams.Add("Comments", objInsFirepump.Comments, objInsFirepump.CommentsIsNull);
                objInParams.Add("CreatedPFID", objInsFirepump.CreatedPFID);
                objInParams.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objInParams.Add("ModifiedPFID", objInsFirepump.ModifiedPFID);
                objInParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objInParams.Add("Custom1", objInsFirepump.Custom1, objInsFirepump.Custom1IsNull);
                objInParams.Add("Custom2", objInsFirepump.Custom2, objInsFirepump.Custom2IsNull);
                objInParams.Add("LastInsDttm", objInsFirepump.LastInsDttm, objInsFirepump.LastInsDttmIsNull, DALDBType.DateTime);
                objInParams.Add("NextInsDttm", objInsFirepump.NextInsDttm, objInsFirepump.NextInsDttmIsNull, DALDBType.DateTime);
                objInParams.Add("IsInsReq", objInsFirepump.IsInsReq, objInsFirepump.IsInsReqIsNull);
                objInParams.Add("IsDeleted", objInsFirepump.IsDeleted, objInsFirepump.IsDeletedIsNull);
                objInParams.Add("InsCycle", objInsFirepump.InsCycle, objInsFirepump.InsCycleIsNull);
                objInParams.Add("BaseMonth", objInsFirepump.BaseMonth, objInsFirepump.BaseMonthIsNull);
                objInParams.Add("IsTestRecords", objInsFirepump.IsTestRecords, objInsFirepump.IsTestRecordsIsNull);
                objInParams.Add("DeviceDB", objInsFirepump.IsDeviceDB, objInsFirepump.IsDeviceDBIsNull);
                // A failure here leaves the counter value already drawn at the top of the method.
                objDAL.Insert("InsFirepump", objInParams);
            }
            catch (ZENDATROException kpEx)
            {
                throw kpEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInParams = null;
                objInsFirepump = null;
            }

        }


        /// <summary>
        /// Updates the row whose FirepumpID matches the object's, writing only the columns added
        /// below. RegID, JurisID, SeqNo, CreatedPFID, CreatedDttm and CompanyIDDesc are not in the
        /// list, so they keep their stored values.
        /// </summary>
        public void Update(ref DALUtil objDAL, InsFirepump objInsFirepump)
        {

            DALParamList objInParams = new DALParamList();
            DALWhereList objWhere = new DALWhereList();
            try
            {
                // Every listed column is overwritten, including those whose IsNull flag is set.
                // Callers must load all of these properties, not just the ones they mean to
                // change.
                objInParams.Add("LastTestDttm", objInsFirepump.LastTestDttm, objInsFirepump.LastTestDttmIsNull, DALDBType.DateTime);
                objInParams.Add("PumpLocation", objInsFirepump.PumpLocation, objInsFirepump.PumpLocationIsNull);
                objInParams.Add("HeadPressure", objInsFirepump.HeadPressure, objInsFirepump.HeadPressureIsNull);
                objInParams.Add("RatedCap", objInsFirepump.RatedCap, objInsFirepump.RatedCapIsNull);
                objInParams.Add("PowerSource", objInsFirepump.PowerSource, objInsFirepump.PowerSourceIsNull);
                objInParams.Add("CompanyID", objInsFirepump.CompanyID, objInsFirepump.CompanyIDIsNull);
                objInParams.Add("Comments", objInsFirepump.Comments, objInsFirepump.CommentsIsNull);
                objInParams.Add("ModifiedPFID", objInsFirepump.ModifiedPFID);
                // Only the modification stamp is refreshed. The creation stamp written at insert
                // time stays as it was.
                objInParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objInParams.Add("Custom1", objInsFirepump.Custom1, objInsFirepump.Custom1IsNull);
                objInParams.Add("Custom2", objInsFirepump.Custom2, objInsFirepump.Custom2IsNull);
                objInParams.Add("LastInsDttm", objInsFirepump.LastInsDttm, objInsFirepump.LastInsDttmIsNull, DALDBType.DateTime);
                objInParams.Add("NextInsDttm", objInsFirepump.NextInsDttm, objInsFirepump.NextInsDttmIsNull, DALDBType.DateTime);
                objInParams.Add("IsInsReq", objInsFirepump.IsInsReq, objInsFirepump.IsInsReqIsNull);
                objInParams.Add("IsDeleted", objInsFirepump.IsDeleted, objInsFirepump.IsDeletedIsNull);
                objInParams.Add("DeviceDB", objInsFirepump.IsDeviceDB, objInsFirepump.IsDeviceDBIsNull);
                objInParams.Add("InsCycle", objInsFirepump.InsCycle, objInsFirepump.InsCycleIsNull);
                objInParams.Add("BaseMonth", objInsFirepump.BaseMonth, objInsFirepump.BaseMonthIsNull);
                objInParams.Add("IsTestRecords", objInsFirepump.IsTestRecords, objInsFirepump.IsTestRecordsIsNull);
                // The row key comes from the object's FirepumpID. No IsNull flag is consulted for
                // it.
                objWhere.Add("FirepumpID", Operator.EQ, objInsFirepump.FirepumpID);

                // The where list restricts the update to rows with this FirepumpID.
                objDAL.Update("InsFirepump", objInParams, objWhere);
            }
            catch (ZENDATROException kpEx)
            {
                throw kpEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsFirepump = null;
                objInParams = null;
                objWhere = null;
            }
        }


        /// <summary>
        /// Same key and column set as Update, except that Custom1 and Custom2 are not written.
        /// Those two columns therefore keep whatever values the table already holds.
        /// </summary>
        public void DeviceUpdate(ref DALUtil objDAL, InsFirepump objInsFirepump)
        {

            DALParamList objInParams = new DALParamList();
            DALWhereList objWhere = new DALWhereList();
            try
            {

                // Column order differs from Update, but the same names are sent except for the two
                // custom columns.
                objInParams.Add("PumpLocation", objInsFirepump.PumpLocation, objInsFirepump.PumpLocationIsNull);
                objInParams.Add("HeadPressure", objInsFirepump.HeadPressure, objInsFirepump.HeadPressureIsNull);
                objInParams.Add("RatedCap", objInsFirepump.RatedCap, objInsFirepump.RatedCapIsNull);
                objInParams.Add("PowerSource", objInsFirepump.PowerSource, objInsFirepump.PowerSourceIsNull);
                objInParams.Add("CompanyID", objInsFirepump.CompanyID, objInsFirepump.CompanyIDIsNull);
                objInParams.Add("Comments", objInsFirepump.Comments, objInsFirepump.CommentsIsNull);
                objInParams.Add("ModifiedPFID", objInsFirepump.ModifiedPFID);
                // ModifiedDttm is restamped with the local clock here too.
                objInParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objInParams.Add("IsDeleted", objInsFirepump.IsDeleted, objInsFirepump.IsDeletedIsNull);
                objInParams.Add("LastTestDttm", objInsFirepump.LastTestDttm, objInsFirepump.LastTestDttmIsNull, DALDBType.DateTime);
                objInParams.Add("LastInsDttm", objInsFirepump.LastInsDttm, objInsFirepump.LastInsDttmIsNull, DALDBType.DateTime);
                objInParams.Add("NextInsDttm", objInsFirepump.NextInsDttm, objInsFirepump.NextInsDttmIsNull, DALDBType.DateTime);
                objInParams.Add("InsCycle", objInsFirepump.InsCycle, objInsFirepump.InsCycleIsNull);
                objInParams.Add("BaseMonth", objInsFirepump.BaseMonth, objInsFirepump.BaseMonthIsNull);
                objInParams.Add("IsInsReq", objInsFirepump.IsInsReq, objInsFirepump.IsInsReqIsNull);
                objInParams.Add("DeviceDB", objInsFirepump.IsDeviceDB, objInsFirepump.IsDeviceDBIsNull);
                objInParams.Add("IsTestRecords", objInsFirepump.IsTestRecords, objInsFirepump.IsTestRecordsIsNull);
                // FirepumpID selects the row. Like Update, the other key columns are not changed.
                objWhere.Add("FirepumpID", Operator.EQ, objInsFirepump.FirepumpID);

                objDAL.Update("InsFirepump", objInParams, objWhere);
            }
            catch (ZENDATROException kpEx)
            {
                throw kpEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsFirepump = null;
                objInParams = null;
                objWhere = null;
            }
        }


        /// <summary>
        /// Physically removes the rows whose FirepumpID equals the argument. This is separate from
        /// the IsDeleted column that Insert and Update write, which leaves the row in place.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long FirepumpID)
        {
            try
            {
                DALWhereList objWhere = new DALWhereList();
                // Equality on FirepumpID is the only condition, so at most the rows carrying that
                // ID are removed.
                objWhere.Add("FirepumpID", Operator.EQ, FirepumpID);
                objDAL.Delete("InsFirepump", objWhere);
            }
            catch (ZENDATROException kpEx)
            {
                throw kpEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Removes every row of InsFirepump, with no RegID, JurisID or other filter. Unlike Delete,
        /// it passes a complete SQL statement to objDAL.Delete instead of a table name and where
        /// list.
        /// </summary>
        public void DeleteAll(ref DALUtil objDAL)
        {
            try
            {
                objDAL.Delete("Delete from InsFirepump");
            }
            catch (ZENDATROException kpEx)
            {
                throw kpEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads one firepump by ID, together with description text from lookup tables. Returns
        /// null when no row matches. Runs on a DALUtil created inside the method rather than one
        /// supplied by the caller.
        /// </summary>
        public InsFirepump Select(long FirepumpID)
        {
            StringBuilder sbSQL = null;
            sbSQL = new StringBuilder("");
            // The SELECT list yields 25 columns, indexes 0 to 24, read by position below. For
            // example, index 12 is HeadPressureDesc and index 24 is LastTestDttm. Inserting a
            // column shifts every later index.
            sbSQL.Append("SELECT FirepumpID, RegID, IFP.JurisID, IFP.SeqNo, LastInsDttm, PumpLocation, IsInsReq, HeadPressure,");
            sbSQL.Append("	RatedCap, PowerSource, CompanyID, Comments, c.Description HeadPressureDesc, c1.Description RatedCapDesc, c2.Description PowerSourceDesc, ");
            sbSQL.Append(" AN.FullName CompanyIDDesc,NV.BusinessID CompanyIDCode ,InsCycle,C3.Description InsCycleDesc,BaseMonth,c4.Description BaseMonthDesc, IFP.DeviceDB , NextInsDttm,IsTestRecords, LastTestDttm ");
            sbSQL.Append(" FROM InsFirepump IFP ");
            // Each coded join matches the trimmed code value against the trimmed pump column, a
            // fixed CodeID and the same JurisID, so descriptions are looked up per jurisdiction.
            // As LEFT joins, they keep the pump row when no code matches, and the description
            // column is then null.
            sbSQL.Append(" LEFT OUTER JOIN coded c on trim(c.codevalue) = trim(IFP.HeadPressure) and c.CodeID = 4905 and c.JurisID = IFP.JurisID ");
            sbSQL.Append(" LEFT OUTER JOIN coded c1 on trim(c1.codevalue) = trim(IFP.RatedCap) and c1.CodeID = 4906 and c1.JurisID = IFP.JurisID ");
            sbSQL.Append(" LEFT OUTER JOIN coded c2 on trim(c2.codevalue)= trim(IFP.PowerSource) and c2.CodeID = 4907 and c2.JurisID = IFP.JurisID ");
            // The company name is reached in two steps: CompanyID to Namevendor.NameID within the
            // jurisdiction, then to AName. AName is limited to SeqNo 0 so one name row is joined
            // per vendor.
            sbSQL.Append(" LEFT OUTER JOIN Namevendor NV on IFP.CompanyID = NV.NameID and IFP.JurisID = NV.JurisID");
            sbSQL.Append(" LEFT OUTER JOIN AName AN on AN.NameID = NV.NameID and NV.JurisID = An.JurisID and AN.SeqNo = 0");
            // InsCycle and BaseMonth get their descriptions the same way as the three pump codes,
            // each from its own CodeID.
            sbSQL.Append(" LEFT OUTER JOIN Coded C3 on C3.CodeID=2657 and trim(C3.CodeValue)=trim(IFP.InsCycle) and IFP.JurisID =C3.JurisID ");
            sbSQL.Append(" LEFT OUTER JOIN Coded C4 on C4.CodeID=2510 and trim(C4.CodeValue)=trim(IFP.BaseMonth) and IFP.JurisID =C4.JurisID ");
            sbSQL.Append(" WHERE FirepumpID =");
            // FirepumpID is a long, so it is appended as plain digits into the WHERE clause.
            sbSQL.Append(FirepumpID);
            IDataReader dr = null;
            InsFirepump objInsFirepump = null;

            try
            {
                // A fresh DALUtil is used here, independent of any DALUtil a caller holds for
                // writes.
                DALUtil objDAL = new DALUtil();
                dr = objDAL.GetCursor(sbSQL.ToString());

                if (dr != null)
                {
                    // Only the first row is read. If the query returns nothing, objInsFirepump
                    // stays null and null is returned.
                    if (dr.Read())
                    {
                        objInsFirepump = new InsFirepump();
                        // Each property is assigned only when DALUtil.IsValueNull returns true for
                        // that column. Otherwise the property keeps whatever value a new
                        // InsFirepump starts with.
                        if (DALUtil.IsValueNull(dr.GetValue(0)))
                            objInsFirepump.FirepumpID = Convert.ToInt64(dr.GetValue(0));
                        if (DALUtil.IsValueNull(dr.GetValue(1)))
                            objInsFirepump.RegID = Convert.ToInt64(dr.GetValue(1));
                        if (DALUtil.IsValueNull(dr.GetValue(2)))
                            objInsFirepump.JurisID = Convert.ToInt32(dr.GetValue(2));
                        if (DALUtil.IsValueNull(dr.GetValue(3)))
                            objInsFirepump.SeqNo = Convert.ToInt16(dr.GetValue(3));
                        if (DALUtil.IsValueNull(dr.GetValue(4)))
                            objInsFirepump.LastInsDttm = Convert.ToDateTime(dr.GetValue(4));
                        if (DALUtil.IsValueNull(dr.GetValue(5)))
                            objInsFirepump.PumpLocation = dr.GetString(5);
                        if (DALUtil.IsValueNull(dr.GetValue(6)))
                            objInsFirepump.IsInsReq = Convert.ToInt16(dr.GetValue(6));
                        if (DALUtil.IsValueNull(dr.GetValue(7)))
                            objInsFirepump.HeadPressure = dr.GetValue(7).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(8)))
                            objInsFirepump.RatedCap = dr.GetValue(8).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(9)))
                            objInsFirepump.PowerSource = dr.GetValue(9).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(10)))
                            objInsFirepump.CompanyID = Convert.ToInt64(dr.GetValue(10));
                        if (DALUtil.IsValueNull(dr.GetValue(11)))
                            objInsFirepump.Comments = dr.GetValue(11).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(12)))
                            objInsFirepump.Headdescr = dr.GetValue(12).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(13)))
                            objInsFirepump.Rateddescr = dr.GetValue(13).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(14)))
                            objInsFirepump.Sourcedescr = dr.GetValue(14).ToString();
                        // Companydescr comes from the AName FullName column, aliased
                        // CompanyIDDesc. CompanyCode comes from the Namevendor BusinessID.
                        if (DALUtil.IsValueNull(dr.GetValue(15)))
                            objInsFirepump.Companydescr = dr.GetValue(15).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(16)))
                            objInsFirepump.CompanyCode = dr.GetValue(16).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(17)))
                            objInsFirepump.InsCycle = dr.GetValue(17).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(18)))
                            objInsFirepump.InsCycleDesc = dr.GetValue(18).ToString();
                        // BaseMonth is converted to a 16-bit integer here, even though the join
                        // above compares it as trimmed text.
                        if (DALUtil.IsValueNull(dr.GetValue(19)))
                            objInsFirepump.BaseMonth = Convert.ToInt16(dr.GetValue(19));
                        if (DALUtil.IsValueNull(dr.GetValue(20)))
                            objInsFirepump.BaseMonthDescr = dr.GetValue(20).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(21)))
                            objInsFirepump.IsDeviceDB = Convert.ToInt16(dr.GetValue(21));
                        if (DALUtil.IsValueNull(dr.GetValue(22)))
                            objInsFirepump.NextInsDttm = Convert.ToDateTime(dr.GetValue(22));
                        if (DALUtil.IsValueNull(dr.GetValue(23)))
                            objInsFirepump.IsTestRecords = Convert.ToInt16(dr.GetValue(23));
                        if (DALUtil.IsValueNull(dr.GetValue(24)))
                            objInsFirepump.LastTestDttm = Convert.ToDateTime(dr.GetValue(24));

                    }
                }
                // The reader is closed here only when the DALUtil reports UseGlobalConnection.
                // Otherwise it is left as GetCursor returned it.
                if (objDAL.UseGlobalConnection && !dr.IsClosed)
                    dr.Close();
            }
            catch (ZENDATROException kpEx)
            {
                throw kpEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Only the SQL builder is released in finally. The reader is handled before the
                // return path.
                sbSQL = null;
            }
            return objInsFirepump;
        }

        /// <summary>
        /// Lists all firepumps for one RegID within one jurisdiction, with the same lookup
        /// descriptions and column positions as Select. Runs on the caller's DALUtil. Returns an
        /// empty list when nothing matches, and null only if GetCursor returns null.
        /// </summary>
        public InsFirepumpList SelectAllFirepumpList(ref DALUtil objDAL, long RegID, int JurisID)
        {
            InsFirepumpList objColInsFirepump = null;
            IDataReader dr = null;

            InsFirepump objInsFirepump = null;
            StringBuilder sbSQL = null;


            try
            {
                sbSQL = new StringBuilder("");
                // DISTINCT removes rows that come out identical across all 25 selected columns.
                // For example, two joined AName rows with the same values collapse into one entry.
                sbSQL.Append("SELECT distinct FirepumpID, RegID, IFP.JurisID, IFP.SeqNo, LastInsDttm, PumpLocation, IsInsReq, HeadPressure,");
                sbSQL.Append("	RatedCap, PowerSource, CompanyID, Comments, c.Description HeadPressureDesc, c1.Description RatedCapDesc, c2.Description PowerSourceDesc, ");
                sbSQL.Append(" AN.FullName CompanyIDDesc,NV.BusinessID CompanyIDCode ,InsCycle,C3.Description InsCycleDesc,BaseMonth,c4.Description BaseMonthDesc, IFP.DeviceDB , NextInsDttm ,IsTestRecords, LastTestDttm ");
                sbSQL.Append(" FROM InsFirepump IFP ");
                sbSQL.Append(" LEFT OUTER JOIN coded c on trim(c.codevalue) = trim(IFP.HeadPressure) and c.CodeID = 4905 and c.JurisID = IFP.JurisID ");
                sbSQL.Append(" LEFT OUTER JOIN coded c1 on trim(c1.codevalue) = trim(IFP.RatedCap) and c1.CodeID = 4906 and c1.JurisID = IFP.JurisID ");
                sbSQL.Append(" LEFT OUTER JOIN coded c2 on trim(c2.codevalue)= trim(IFP.PowerSource) and c2.CodeID = 4907 and c2.JurisID = IFP.JurisID ");
                sbSQL.Append(" LEFT OUTER JOIN Namevendor NV on IFP.CompanyID = NV.NameID and IFP.JurisID = NV.JurisID");
                sbSQL.Append(" LEFT OUTER JOIN AName AN on AN.NameID = NV.NameID and NV.JurisID = An.JurisID and AN.SeqNo = 0");
                sbSQL.Append(" LEFT OUTER JOIN Coded C3 on C3.CodeID=2657 and trim(C3.CodeValue)=trim(IFP.InsCycle) and IFP.JurisID =C3.JurisID ");
                sbSQL.Append(" LEFT OUTER JOIN Coded C4 on C4.CodeID=2510 and trim(C4.CodeValue)=trim(IFP.BaseMonth) and IFP.JurisID =C4.JurisID ");
                // Both filters apply: a matching RegID in another jurisdiction is excluded.
                sbSQL.Append(" WHERE RegID =");
                sbSQL.Append(RegID);
                sbSQL.Append(" AND IFP.JurisID = ");
                sbSQL.Append(JurisID);
                // List order follows SeqNo, so position in the returned list reflects each pump's
                // sequence number.
                sbSQL.Append("  ORDER BY IFP.SeqNo ");
                dr = objDAL.GetCursor(sbSQL.ToString());
                if (dr != null)
                {
                    // The list is created before the first Read, so a query with no rows yields an
                    // empty list rather than null.
                    objColInsFirepump = new InsFirepumpList();
                    while (dr.Read())
                    {
                        // A new object is created for every row, so each list entry is
                        // independent.
                        objInsFirepump = new InsFirepump();
                        if (DALUtil.IsValueNull(dr.GetValue(0)))
                            objInsFirepump.FirepumpID = Convert.ToInt64(dr.GetValue(0));
                        if (DALUtil.IsValueNull(dr.GetValue(1)))
                            objInsFirepump.RegID = Convert.ToInt64(dr.GetValue(1));
                        if (DALUtil.IsValueNull(dr.GetValue(2)))
                            objInsFirepump.JurisID = Convert.ToInt32(dr.GetValue(2));
                        if (DALUtil.IsValueNull(dr.GetValue(3)))
                            objInsFirepump.SeqNo = Convert.ToInt16(dr.GetValue(3));
                        if (DALUtil.IsValueNull(dr.GetValue(4)))
                            objInsFirepump.LastInsDttm = Convert.ToDateTime(dr.GetValue(4));
                        if (DALUtil.IsValueNull(dr.GetValue(5)))
                            objInsFirepump.PumpLocation = dr.GetString(5);
                        if (DALUtil.IsValueNull(dr.GetValue(6)))
                            objInsFirepump.IsInsReq = Convert.ToInt16(dr.GetValue(6));
                        if (DALUtil.IsValueNull(dr.GetValue(7)))
                            objInsFirepump.HeadPressure = dr.GetValue(7).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(8)))
                            objInsFirepump.RatedCap = dr.GetValue(8).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(9)))
                            objInsFirepump.PowerSource = dr.GetValue(9).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(10)))
                            objInsFirepump.CompanyID = Convert.ToInt64(dr.GetValue(10));
                        if (DALUtil.IsValueNull(dr.GetValue(11)))
                            objInsFirepump.Comments = dr.GetValue(11).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(12)))
                            objInsFirepump.Headdescr = dr.GetValue(12).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(13)))
                            objInsFirepump.Rateddescr = dr.GetValue(13).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(14)))
                            objInsFirepump.Sourcedescr = dr.GetValue(14).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(15)))
                            objInsFirepump.Companydescr = dr.GetValue(15).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(16)))
                            objInsFirepump.CompanyCode = dr.GetValue(16).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(17)))
                            objInsFirepump.InsCycle = dr.GetValue(17).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(18)))
                            objInsFirepump.InsCycleDesc = dr.GetValue(18).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(19)))
                            objInsFirepump.BaseMonth = Convert.ToInt16(dr.GetValue(19));
                        if (DALUtil.IsValueNull(dr.GetValue(20)))
                            objInsFirepump.BaseMonthDescr = dr.GetValue(20).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(21)))
                            objInsFirepump.IsDeviceDB = Convert.ToInt16(dr.GetValue(21));
                        if (DALUtil.IsValueNull(dr.GetValue(22)))
                            objInsFirepump.NextInsDttm = Convert.ToDateTime(dr.GetValue(22));
                        if (DALUtil.IsValueNull(dr.GetValue(23)))
                            objInsFirepump.IsTestRecords = Convert.ToInt16(dr.GetValue(23));
                        if (DALUtil.IsValueNull(dr.GetValue(24)))
                            objInsFirepump.LastTestDttm = Convert.ToDateTime(dr.GetValue(24));
                        // Every row read is added, including rows whose IsDeleted column is set.
                        // No filtering on that column happens here.
                        objColInsFirepump.Add(objInsFirepump);
                    }
                }
            }
            catch (ZENDATROException kpEx)
            {
                throw kpEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                sbSQL = null;
                // Unlike Select, the reader is closed in finally and checked for null, so the
                // close also runs when a conversion above throws.
                if (objDAL.UseGlobalConnection && dr != null && !dr.IsClosed)
                    dr.Close();
            }
            return (objColInsFirepump);
        }



        /// <summary>
        /// Returns the highest SeqNo stored for RegID, or 0 when no value is taken from the reader.
        /// For example, stored sequence numbers 1, 2 and 5 give 5. The method returns the current
        /// maximum and does not add one to it.
        /// </summary>
        public int GetSquenceNo(long RegID)
        {
            DALUtil objDAL = new DALUtil();
            // noRec starts at 0 and is replaced only when the guard below accepts the column.
            int noRec = 0;
            IDataReader dr = null;
            StringBuilder sbSQL = null;
            try
            {
                sbSQL = new StringBuilder("");
                // MAX is taken over RegID alone, with no JurisID condition, unlike the list query
                // that filters on both.
                sbSQL.Append("SELECT	Max(SeqNo) FROM InsFirepump WHERE RegID =");
                sbSQL.Append(RegID);
                dr = objDAL.GetCursor(sbSQL.ToString());
                // An aggregate query returns one row even when RegID has no firepumps, and its
                // value is then null.
                if ((dr != null) && dr.Read())
                {
                    InsUtility objInsUtility = new InsUtility();
                    if (DALUtil.IsValueNull(dr.GetValue(0)))
                        noRec = Convert.ToInt32(dr.GetValue(0));
                }
                // The reader is closed only under UseGlobalConnection, as in Select.
                if (objDAL.UseGlobalConnection && !dr.IsClosed)
                    dr.Close();
            }
            catch (ZENDATROException kpEx)
            {
                throw kpEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                sbSQL = null;
            }
            return noRec;
        }


        /// <summary>
        /// Lists the firepumps of one RegID that have a positive DeviceDB value. Reads plain table
        /// columns without any lookup joins, so the description properties are left unset. Uses its
        /// own DALUtil, and column positions differ from the joined queries.
        /// </summary>
        public List<InsFirepump> SelectAllFirepumpList(long RegID)
        {
            DALUtil objDAL = new DALUtil();
            List<InsFirepump> listInsFirepump = null;
            IDataReader dr = null;

            InsFirepump objInsFirepump = null;
            StringBuilder sbSQL = null;


            try
            {
                sbSQL = new StringBuilder("");
                // The SELECT list yields 16 columns, indexes 0 to 15. Note that index 12 is
                // InsCycle here, not HeadPressureDesc as in the joined queries.
                sbSQL.Append(" SELECT FirepumpID, RegID, JurisID, SeqNo, LastInsDttm, PumpLocation, IsInsReq, ");
                sbSQL.Append("  HeadPressure, RatedCap, PowerSource, CompanyID, Comments, ");
                sbSQL.Append(" InsCycle, DeviceDB ,BaseMonth,IsTestRecords FROM InsFirepump ");
                sbSQL.Append(" WHERE RegID =");
                sbSQL.Append(RegID);
                // Rows with DeviceDB of 0, negative or null fail this comparison and are excluded.
                sbSQL.Append(" AND DeviceDB > 0 ");

                dr = objDAL.GetCursor(sbSQL.ToString());
                if (dr != null)
                {
                    // As in the other list method, an empty list is returned when no rows match.
                    listInsFirepump = new List<InsFirepump>();
                    while (dr.Read())
                    {
                        objInsFirepump = new InsFirepump();
                        if (DALUtil.IsValueNull(dr.GetValue(0)))
                            objInsFirepump.FirepumpID = Convert.ToInt64(dr.GetValue(0));
                        if (DALUtil.IsValueNull(dr.GetValue(1)))
                            objInsFirepump.RegID = Convert.ToInt64(dr.GetValue(1));
                        if (DALUtil.IsValueNull(dr.GetValue(2)))
                            objInsFirepump.JurisID = Convert.ToInt32(dr.GetValue(2));
                        if (DALUtil.IsValueNull(dr.GetValue(3)))
                            objInsFirepump.SeqNo = Convert.ToInt16(dr.GetValue(3));
                        if (DALUtil.IsValueNull(dr.GetValue(4)))
                            objInsFirepump.LastTestDttm = Convert.ToDateTime(dr.GetValue(4));
                        if (DALUtil.IsValueNull(dr.GetValue(4)))
                            objInsFirepump.LastInsDttm = Convert.ToDateTime(dr.GetValue(4));
                        if (DALUtil.IsValueNull(dr.GetValue(5)))
                            objInsFirepump.PumpLocation = dr.GetString(5);
                        if (DALUtil.IsValueNull(dr.GetValue(6)))
                            objInsFirepump.IsInsReq = Convert.ToInt16(dr.GetValue(6));
                        if (DALUtil.IsValueNull(dr.GetValue(7)))
                            objInsFirepump.HeadPressure = dr.GetValue(7).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(8)))
                            objInsFirepump.RatedCap = dr.GetValue(8).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(9)))
                            objInsFirepump.PowerSource = dr.GetValue(9).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(10)))
                            objInsFirepump.CompanyID = Convert.ToInt64(dr.GetValue(10));
                        if (DALUtil.IsValueNull(dr.GetValue(11)))
                            objInsFirepump.Comments = dr.GetValue(11).ToString();
                        // InsCycle is parsed as an integer and kept only when it is 0 or more. For
                        // example, "12" is stored and "-1" is skipped. A value that is not numeric
                        // makes int.Parse throw, and that exception leaves the method through the
                        // catch blocks.
                        if (DALUtil.IsValueNull(dr.GetValue(12)) && int.Parse(dr.GetString(12)) >= 0)
                            objInsFirepump.InsCycle = dr.GetString(12);
                        // DeviceDB, BaseMonth and IsTestRecords are read with GetInt16, which
                        // expects the provider to return a 16-bit integer for these columns.
                        if (DALUtil.IsValueNull(dr.GetValue(13)))
                            objInsFirepump.IsDeviceDB = dr.GetInt16(13);
                        if (DALUtil.IsValueNull(dr.GetValue(14)))
                            objInsFirepump.BaseMonth = dr.GetInt16(14);
                        if (DALUtil.IsValueNull(dr.GetValue(15)))
                            objInsFirepump.IsTestRecords = dr.GetInt16(15);
                        listInsFirepump.Add(objInsFirepump);
                    }
                }
                // The reader is closed only under UseGlobalConnection, after the loop finishes.
                if (objDAL.UseGlobalConnection && !dr.IsClosed)
                    dr.Close();
            }
            catch (ZENDATROException kpEx)
            {
                throw kpEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                sbSQL = null;
                // Clearing this local does not affect the objects already added to the list.
                objInsFirepump = null;
            }
            // The returned list holds one new InsFirepump per row read, in the order the database
            // returned them, since no ORDER BY is given.
            return listInsFirepump;
        }
        
    }
}
