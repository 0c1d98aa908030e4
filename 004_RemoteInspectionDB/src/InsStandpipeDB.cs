/*
 * Maps InsStandpipe objects to and from the InsStandpipe table through the DALUtil data layer. The
 * write methods build a DALParamList of column and value pairs, most with the object's matching
 * IsNull flag, and hand it to DALUtil Insert or Update. Update, DeviceUpdate and Delete target one
 * row through a DALWhereList on StandpipeID. The read methods build SQL text, open a cursor and
 * copy columns into new InsStandpipe objects by ordinal position, so each SELECT's column order
 * and its GetValue indexes must stay in step. Some methods take the caller's DALUtil by ref, while
 * Select, GetSquenceNo and the one-argument SelectAllStandpipeList create their own; each data
 * method rethrows whatever it catches.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;

using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object;
using ZENDATRO.Global.Helper;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
	/// <summary>
	/// Holds no fields, so one instance can serve any number of calls in any order; all state lives
	/// in the DALUtil that is passed in or created per call, and in the InsStandpipe objects
	/// themselves.
	/// </summary>
	public class InsStandpipeDB
	{


        /// <summary>
        /// Does nothing, and no other method depends on setup done here.
        /// </summary>
        public InsStandpipeDB()
        {

        }

        #region Insert
        /// <summary>
        /// Inserts a row to the InsStandpipe table
        /// </summary>        
        /// <param name="objInsStandpipe">
        /// InsStandpipe the InsStandpipe Data Object
        /// </param>
        public void Insert(ref DALUtil objDAL, InsStandpipe objInsStandpipe)
        {
            try
            {
                // Collects the column values for one new row. Each name given to Add is an
                // InsStandpipe column name, and most calls also pass the object's IsNull flag for
                // that property, which DALUtil receives together with the value. StandpipeID is
                // used exactly as it already stands on the object: unlike DeviceInsert, nothing
                // here generates a key, so the caller has to set one first.
                DALParamList objParams = new DALParamList();


                objParams.Add("StandpipeID", objInsStandpipe.StandpipeID, objInsStandpipe.StandpipeIDIsNull);
                objParams.Add("RegID", objInsStandpipe.RegID, objInsStandpipe.RegIDIsNull);
                objParams.Add("JurisID", objInsStandpipe.JurisID, objInsStandpipe.JurisIDIsNull);
                // SeqNo is written as supplied; GetSquenceNo further down reads the highest SeqNo
                // already stored for a RegID.
                objParams.Add("SeqNo", objInsStandpipe.SeqNo, objInsStandpipe.SeqNoIsNull);
                objParams.Add("FireDept", objInsStandpipe.FireDept, objInsStandpipe.FireDeptIsNull);
                objParams.Add("HoseConn", objInsStandpipe.HoseConn, objInsStandpipe.HoseConnIsNull);
                objParams.Add("MinOprPres", objInsStandpipe.MinOprPres, objInsStandpipe.MinOprPresIsNull);
                objParams.Add("ThreadType", objInsStandpipe.ThreadType, objInsStandpipe.ThreadTypeIsNull);
                // The flag for the StandpipeType column is read from the property
                // StanpipeTypeIsNull, and the same pairing appears in DeviceInsert, Update and
                // DeviceUpdate.
                objParams.Add("StandpipeType", objInsStandpipe.StandpipeType, objInsStandpipe.StanpipeTypeIsNull);
                objParams.Add("SuperType", objInsStandpipe.SuperType, objInsStandpipe.SuperTypeIsNull);
                objParams.Add("SystemClass", objInsStandpipe.SystemClass, objInsStandpipe.SystemClassIsNull);
                objParams.Add("IsBackFlow", objInsStandpipe.IsBackFlow, objInsStandpipe.IsBackFlowIsNull);
                objParams.Add("IsPressure", objInsStandpipe.IsPressure, objInsStandpipe.IsPressureIsNull);
                objParams.Add("IsValve", objInsStandpipe.IsValve, objInsStandpipe.IsValveIsNull);
                objParams.Add("ValveLocation", objInsStandpipe.ValveLocation, objInsStandpipe.ValveLocationIsNull);
                // Date columns pass DALDBType.DateTime as an extra argument, so the data layer is
                // told the value is a date; the columns without a date carry no type argument.
                objParams.Add("HydroTestDttm", objInsStandpipe.HydroTestDttm, objInsStandpipe.HydroTestDttmIsNull, DALDBType.DateTime);
                objParams.Add("FlowTestDttm", objInsStandpipe.FlowTestDttm, objInsStandpipe.FlowTestDttmIsNull, DALDBType.DateTime);
                // The two PFID columns are added without an IsNull flag, so the object's values go
                // in as they are.
                objParams.Add("CreatedPFID", objInsStandpipe.CreatedPFID);
                // Both audit times come from two separate reads of the local clock at the moment
                // of the call, not from any date held on the object. The two stamps can therefore
                // differ by a tiny amount on a new row.
                objParams.Add("CreatedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add("ModifiedPFID", objInsStandpipe.ModifiedPFID);
                objParams.Add("ModifiedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add("Custom1", objInsStandpipe.Custom1, objInsStandpipe.Custom1IsNull);
                objParams.Add("Custom2", objInsStandpipe.Custom2, objInsStandpipe.Custom2IsNull);
                objParams.Add("LastInsDttm", objInsStandpipe.LastInsDttm, objInsStandpipe.LastInsDttmIsNull, DALDBType.DateTime);
                objParams.Add("NextInsDttm", objInsStandpipe.NextInsDttm, objInsStandpipe.NextInsDttmIsNull, DALDBType.DateTime);
                objParams.Add("IsInsReq", objInsStandpipe.IsInsReq, objInsStandpipe.IsInsReqIsNull);
                objParams.Add("IsDeleted", objInsStandpipe.IsDeleted, objInsStandpipe.IsDeletedIsNull);
                objParams.Add("InsCycle", objInsStandpipe.InsCycle, objInsStandpipe.InsCycleIsNull);
                objParams.Add("BaseMonth", objInsStandpipe.BaseMonth, objInsStandpipe.BaseMonthIsNull);
                // The object's IsDeviceDB property is written to the column named DeviceDB; the
                // read methods map that column back into IsDeviceDB.
                objParams.Add("DeviceDB", objInsStandpipe.IsDeviceDB, objInsStandpipe.IsDeviceDBIsNull);
                objParams.Add("IsTestRecords", objInsStandpipe.IsTestRecords, objInsStandpipe.IsTestRecordsIsNull);
                objParams.Add("IsFDCConnection", objInsStandpipe.IsFDCConnection, objInsStandpipe.IsFDCConnectionIsNull);
                objParams.Add("BaseMonth",objInsStandpipe.BaseMonth, objInsStandpipe.BaseMonthIsNull);
                // Runs one insert into InsStandpipe through the caller's DALUtil. Because that
                // object is passed by ref and shared, the insert goes through the same data layer
                // instance as the caller's other calls.
                objDAL.Insert("InsStandpipe", objParams);
            }
            catch (ZENDATROException ZENDATROLocExcep)
            {
                // Both catch blocks throw the caught exception object again, so callers receive
                // the same ZENDATROException or other exception that arose inside the try.
                throw ZENDATROLocExcep;
            }
            catch (Exception Excep)
            {
                throw Excep;
            }
        }

        /// <summary>
        /// Inserts a new row exactly like Insert, column for column, except that the StandpipeID is
        /// generated here before any parameter is built.
        /// </summary>
        public void DeviceInsert(ref DALUtil objDAL, InsStandpipe objInsStandpipe)
        {
            try
            {
                DALParamList objParams = new DALParamList();

               
                // Asks ZENDATROCounter for a new ID, keyed by the standpipe's JurisID and run on
                // the same DALUtil, and stores it on the object. Since the object is a reference,
                // the caller can read the new StandpipeID after the call returns. The property is
                // already changed if the later insert throws.
                objInsStandpipe.StandpipeID = ZENDATROCounter.GetCounterID(objInsStandpipe.JurisID, ref objDAL);
                objParams.Add("StandpipeID", objInsStandpipe.StandpipeID, objInsStandpipe.StandpipeIDIsNull);
                objParams.Add("RegID", objInsStandpipe.RegID, objInsStandpipe.RegIDIsNull);
                objParams.Add("JurisID", objInsStandpipe.JurisID, objInsStandpipe.JurisIDIsNull);
                objParams.Add("SeqNo", objInsStandpipe.SeqNo, objInsStandpipe.SeqNoIsNull);
                objParams.Add("FireDept", objInsStandpipe.FireDept, objInsStandpipe.FireDeptIsNull);
                objParams.Add("HoseConn", objInsStandpipe.HoseConn, objInsStandpipe.HoseConnIsNull);
                objParams.Add("MinOprPres", objInsStandpipe.MinOprPres, objInsStandpipe.MinOprPresIsNull);
                objParams.Add("ThreadType", objInsStandpipe.ThreadType, objInsStandpipe.ThreadTypeIsNull);
                objParams.Add("StandpipeType", objInsStandpipe.StandpipeType, objInsStandpipe.StanpipeTypeIsNull);
                objParams.Add("SuperType", objInsStandpipe.SuperType, objInsStandpipe.SuperTypeIsNull);
                objParams.Add("SystemClass", objInsStandpipe.SystemClass, objInsStandpipe.SystemClassIsNull);
                objParams.Add("IsBackFlow", objInsStandpipe.IsBackFlow, objInsStandpipe.IsBackFlowIsNull);
                objParams.Add("IsPressure", objInsStandpipe.IsPressure, objInsStandpipe.IsPressureIsNull);
                objParams.Add("IsValve", objInsStandpipe.IsValve, objInsStandpipe.IsValveIsNull);
                objParams.Add("ValveLocation", objInsStandpipe.ValveLocation, objInsStandpipe.ValveLocationIsNull);
                objParams.Add("HydroTestDttm", objInsStandpipe.HydroTestDttm, objInsStandpipe.HydroTestDttmIsNull, DALDBType.DateTime);
                objParams.Add("FlowTestDttm", objInsStandpipe.FlowTestDttm, objInsStandpipe.FlowTestDttmIsNull, DALDBType.DateTime);
                objParams.Add("CreatedPFID", objInsStandpipe.CreatedPFID);
                // As in Insert, both audit times come from DateTime.Now instead of from the
                // object.
                objParams.Add("CreatedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add("ModifiedPFID", objInsStandpipe.ModifiedPFID);
                objParams.Add("ModifiedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add("Custom1", objInsStandpipe.Custom1, objInsStandpipe.Custom1IsNull);
                objParams.Add("Custom2", objInsStandpipe.Custom2, objInsStandpipe.Custom2IsNull);
                objParams.Add("LastInsDttm", objInsStandpipe.LastInsDttm, objInsStandpipe.LastInsDttmIsNull, DALDBType.DateTime);
                objParams.Add("NextInsDttm", objInsStandpipe.NextInsDttm, objInsStandpipe.NextInsDttmIsNull, DALDBType.DateTime);
                objParams.Add("IsInsReq", objInsStandpipe.IsInsReq, objInsStandpipe.IsInsReqIsNull);
                objParams.Add("IsDeleted", objInsStandpipe.IsDeleted, objInsStandpipe.IsDeletedIsNull);
                objParams.Add("InsCycle", objInsStandpipe.InsCycle, objInsStandpipe.InsCycleIsNull);
                objParams.Add("BaseMonth", objInsStandpipe.BaseMonth, objInsStandpipe.BaseMonthIsNull);
                objParams.Add("DeviceDB", objInsStandpipe.IsDeviceDB, objInsStandpipe.IsDeviceDBIsNull);
                objParams.Add("IsTestRecords", objInsStandpipe.IsTestRecords, objInsStandpipe.IsTestRecordsIsNull);
                objParams.Add("IsFDCConnection", objInsStandpipe.IsFDCConnection, objInsStandpipe.IsFDCConnectionIsNull);
                objParams.Add("BaseMonth", objInsStandpipe.BaseMonth, objInsStandpipe.BaseMonthIsNull);
                // Writes the row with the generated StandpipeID on the caller's DALUtil.
                objDAL.Insert("InsStandpipe", objParams);
            }
            catch (ZENDATROException ZENDATROLocExcep)
            {
                throw ZENDATROLocExcep;
            }
            catch (Exception Excep)
            {
                throw Excep;
            }
        }
        #endregion

        #region Update
        /// <summary>
        /// Updates a row in the InsStandpipe table.
        /// </summary>        
        /// <param name="objInsStandpipe">
        /// InsStandpipe the InsStandpipe Data Object        
        /// </param>
        public void Update(ref DALUtil objDAL, InsStandpipe objInsStandpipe)
        {
            try
            {

                // Builds the SET list for an update by key. CreatedPFID and CreatedDttm are not in
                // it, so the creation stamp written by Insert or DeviceInsert keeps its stored
                // value.
                DALParamList objParams = new DALParamList();

                // StandpipeID is both set here and used in the WHERE filter with the same value,
                // so the key column is written back unchanged.
                objParams.Add("StandpipeID", objInsStandpipe.StandpipeID, objInsStandpipe.StandpipeIDIsNull);
                objParams.Add("RegID", objInsStandpipe.RegID, objInsStandpipe.RegIDIsNull);
                objParams.Add("JurisID", objInsStandpipe.JurisID, objInsStandpipe.JurisIDIsNull);
                objParams.Add("SeqNo", objInsStandpipe.SeqNo, objInsStandpipe.SeqNoIsNull);
                objParams.Add("FireDept", objInsStandpipe.FireDept, objInsStandpipe.FireDeptIsNull);
                objParams.Add("HoseConn", objInsStandpipe.HoseConn, objInsStandpipe.HoseConnIsNull);
                objParams.Add("MinOprPres", objInsStandpipe.MinOprPres, objInsStandpipe.MinOprPresIsNull);
                objParams.Add("ThreadType", objInsStandpipe.ThreadType, objInsStandpipe.ThreadTypeIsNull);
                objParams.Add("StandpipeType", objInsStandpipe.StandpipeType, objInsStandpipe.StanpipeTypeIsNull);
                objParams.Add("SuperType", objInsStandpipe.SuperType, objInsStandpipe.SuperTypeIsNull);
                objParams.Add("SystemClass", objInsStandpipe.SystemClass, objInsStandpipe.SystemClassIsNull);
                objParams.Add("IsBackFlow", objInsStandpipe.IsBackFlow, objInsStandpipe.IsBackFlowIsNull);
                objParams.Add("IsPressure", objInsStandpipe.IsPressure, objInsStandpipe.IsPressureIsNull);
                objParams.Add("IsValve", objInsStandpipe.IsValve, objInsStandpipe.IsValveIsNull);
                objParams.Add("ValveLocation", objInsStandpipe.ValveLocation, objInsStandpipe.ValveLocationIsNull);
                objParams.Add("HydroTestDttm", objInsStandpipe.HydroTestDttm, objInsStandpipe.HydroTestDttmIsNull, DALDBType.DateTime);
                objParams.Add("FlowTestDttm", objInsStandpipe.FlowTestDttm, objInsStandpipe.FlowTestDttmIsNull, DALDBType.DateTime);
                objParams.Add("ModifiedPFID", objInsStandpipe.ModifiedPFID);
                // ModifiedDttm is refreshed from the local clock on every update, whatever date
                // the object holds.
                objParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add("Custom1", objInsStandpipe.Custom1, objInsStandpipe.Custom1IsNull);
                objParams.Add("Custom2", objInsStandpipe.Custom2, objInsStandpipe.Custom2IsNull);
                objParams.Add("LastInsDttm", objInsStandpipe.LastInsDttm, objInsStandpipe.LastInsDttmIsNull, DALDBType.DateTime);
                // Update writes NextInsDttm from the object; DeviceUpdate leaves that column out.
                // The two paths differ in whether a stored NextInsDttm can change.
                objParams.Add("NextInsDttm", objInsStandpipe.NextInsDttm, objInsStandpipe.NextInsDttmIsNull, DALDBType.DateTime);
                objParams.Add("IsInsReq", objInsStandpipe.IsInsReq, objInsStandpipe.IsInsReqIsNull);
                objParams.Add("IsDeleted", objInsStandpipe.IsDeleted, objInsStandpipe.IsDeletedIsNull);
                objParams.Add("DeviceDB", objInsStandpipe.IsDeviceDB, objInsStandpipe.IsDeviceDBIsNull);
                objParams.Add("InsCycle", objInsStandpipe.InsCycle, objInsStandpipe.InsCycleIsNull);
                objParams.Add("IsTestRecords", objInsStandpipe.IsTestRecords, objInsStandpipe.IsTestRecordsIsNull);
                objParams.Add("IsFDCConnection", objInsStandpipe.IsFDCConnection, objInsStandpipe.IsFDCConnectionIsNull);
                objParams.Add("BaseMonth", objInsStandpipe.BaseMonth, objInsStandpipe.BaseMonthIsNull);

                // Limits the update to rows whose StandpipeID equals the object's, so the object
                // must carry the key of a stored row for anything to change.
                DALWhereList objWhere = new DALWhereList();
                objWhere.Add("StandpipeID", Operator.EQ, objInsStandpipe.StandpipeID);


                // Runs on the caller's DALUtil; nothing here looks at how many rows were affected.
                objDAL.Update("InsStandpipe", objParams, objWhere);


            }
            catch (ZENDATROException ZENDATROLocExcep)
            {
                // Send the original exception up the chain of command
                throw ZENDATROLocExcep;
            }
            catch (Exception Excep)
            {
                throw Excep;
            }
        }

        /// <summary>
        /// Updates by StandpipeID like Update but with a narrower SET list. StandpipeID is not
        /// written at all, and NextInsDttm is not written, so that column keeps whatever value is
        /// already stored.
        /// </summary>
        public void DeviceUpdate(ref DALUtil objDAL, InsStandpipe objInsStandpipe)
        {
            try
            {
                DALParamList objParams = new DALParamList();
                
                // The SET list starts at RegID; the key appears only in the WHERE filter below.
                objParams.Add("RegID", objInsStandpipe.RegID, objInsStandpipe.RegIDIsNull);
                objParams.Add("JurisID", objInsStandpipe.JurisID, objInsStandpipe.JurisIDIsNull);
                objParams.Add("SeqNo", objInsStandpipe.SeqNo, objInsStandpipe.SeqNoIsNull);
                objParams.Add("FireDept", objInsStandpipe.FireDept, objInsStandpipe.FireDeptIsNull);
                objParams.Add("HoseConn", objInsStandpipe.HoseConn, objInsStandpipe.HoseConnIsNull);
                objParams.Add("MinOprPres", objInsStandpipe.MinOprPres, objInsStandpipe.MinOprPresIsNull);
                objParams.Add("ThreadType", objInsStandpipe.ThreadType, objInsStandpipe.ThreadTypeIsNull);
                objParams.Add("StandpipeType", objInsStandpipe.StandpipeType, objInsStandpipe.StanpipeTypeIsNull);
                objParams.Add("SuperType", objInsStandpipe.SuperType, objInsStandpipe.SuperTypeIsNull);
                objParams.Add("SystemClass", objInsStandpipe.SystemClass, objInsStandpipe.SystemClassIsNull);
                objParams.Add("IsBackFlow", objInsStandpipe.IsBackFlow, objInsStandpipe.IsBackFlowIsNull);
                objParams.Add("IsPressure", objInsStandpipe.IsPressure, objInsStandpipe.IsPressureIsNull);
                objParams.Add("IsValve", objInsStandpipe.IsValve, objInsStandpipe.IsValveIsNull);
                objParams.Add("ValveLocation", objInsStandpipe.ValveLocation, objInsStandpipe.ValveLocationIsNull);
                objParams.Add("HydroTestDttm", objInsStandpipe.HydroTestDttm, objInsStandpipe.HydroTestDttmIsNull, DALDBType.DateTime);
                objParams.Add("FlowTestDttm", objInsStandpipe.FlowTestDttm, objInsStandpipe.FlowTestDttmIsNull, DALDBType.DateTime);
                objParams.Add("ModifiedPFID", objInsStandpipe.ModifiedPFID);
                objParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add("Custom1", objInsStandpipe.Custom1, objInsStandpipe.Custom1IsNull);
                objParams.Add("Custom2", objInsStandpipe.Custom2, objInsStandpipe.Custom2IsNull);
                objParams.Add("LastInsDttm", objInsStandpipe.LastInsDttm, objInsStandpipe.LastInsDttmIsNull, DALDBType.DateTime);
                objParams.Add("IsDeleted", objInsStandpipe.IsDeleted, objInsStandpipe.IsDeletedIsNull);
                objParams.Add("DeviceDB", objInsStandpipe.IsDeviceDB, objInsStandpipe.IsDeviceDBIsNull);
                objParams.Add("IsInsReq", objInsStandpipe.IsInsReq, objInsStandpipe.IsInsReqIsNull);
                objParams.Add("InsCycle", objInsStandpipe.InsCycle, objInsStandpipe.InsCycleIsNull);
                objParams.Add("BaseMonth", objInsStandpipe.BaseMonth, objInsStandpipe.BaseMonthIsNull);
                objParams.Add("IsTestRecords", objInsStandpipe.IsTestRecords, objInsStandpipe.IsTestRecordsIsNull);
                objParams.Add("IsFDCConnection", objInsStandpipe.IsFDCConnection, objInsStandpipe.IsFDCConnectionIsNull);

                DALWhereList objWhere = new DALWhereList();
                // Same single-key filter as Update: only rows whose StandpipeID equals the
                // object's are touched.
                objWhere.Add("StandpipeID", Operator.EQ, objInsStandpipe.StandpipeID);


                objDAL.Update("InsStandpipe", objParams, objWhere);


            }
            catch (ZENDATROException ZENDATROLocExcep)
            {
                // Send the original exception up the chain of command
                throw ZENDATROLocExcep;
            }
            catch (Exception Excep)
            {
                throw Excep;
            }
        }
        #endregion

        #region Delete

        /// <summary>
        /// Removes the row with the given StandpipeID from the table itself. This is separate from
        /// the IsDeleted column that the insert and update methods write.
        /// </summary>
        public void Delete(ref DALUtil objDAL, Int64 StandpipeID)
        {
            try
            {
                DALWhereList objWhere = new DALWhereList();

                // The filter is on StandpipeID alone, so no RegID or JurisID check limits the
                // delete.
                objWhere.Add("StandpipeID", Operator.EQ, StandpipeID);

                objDAL.Delete("InsStandpipe", objWhere);
            }
            catch (ZENDATROException devEx)
            {
                throw devEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Empties the whole InsStandpipe table through the caller's DALUtil. No filter applies on
        /// RegID, JurisID or any other column.
        /// </summary>
        public void DeleteAll(ref DALUtil objDAL)
        {
            try
            {
                // This overload of Delete takes complete SQL text instead of a table name and a
                // where list.
                objDAL.Delete("Delete from InsStandpipe");
            }
            catch (ZENDATROException devEx)
            {
                throw devEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Select

        /// <summary>
        /// Gets a InsStandpipe based on the primary key
        /// <seealso cref="InsStandpipe"/>
        /// </summary>
        /// <param name="StandpipeID">StandpipeID</param>
        /// <returns>
        /// Returns a populated InsStandpipe object with all the columns in the DB Select
        /// If no rows found returns null
        /// </returns>
        public InsStandpipe Select(Int64 StandpipeID)
        {
            StringBuilder sbSql = null;

            // Builds the query with a fixed column order. The reader below reads positions 0 to
            // 29, so adding, removing or moving a column here means shifting every later GetValue
            // index to match. JurisID is qualified with ISP because each joined CODED row also
            // carries a JurisID.
            sbSql = new StringBuilder("SELECT" + "\t" +
                                   "StandpipeID, RegID, ISP.JurisID, ISP.SeqNo, FireDept, HoseConn, MinOprPres, LastInsDttm , IsInsReq , " +
                                   "ThreadType,SystemClass, IsBackFlow, IsPressure, IsValve, ValveLocation, "
                                  + "c.Description MinOprPresDesc,StandpipeType,SuperType,c1.Description ThreadTypeDesc,c2.Description SystemClassDesc ,InsCycle,C3.Description InsCycleDesc,ISP.BaseMonth , C4.Description BaseMonthDesc ,c5.Description StandpipeTypeDesc,c6.Description SuperTypeDesc, ISP.DeviceDB , ISP.NextInsDttm,IsTestRecords,IsFDCConnection ");

            sbSql.Append(" FROM InsStandpipe ISP ");
            // Each CODED join looks up a description for one code column. The trimmed stored value
            // must equal the trimmed codevalue, the codeid picks the list, and the CODED JurisID
            // must equal the standpipe's own. Because the joins are LEFT OUTER, a standpipe with a
            // blank or unmatched code is still returned, and only that description comes back
            // empty. Example: a ThreadType stored as 'A1 ' matches a codevalue of 'A1' once both
            // are trimmed.
            sbSql.Append("LEFT OUTER JOIN CODED c5 on trim(c5.codevalue) = trim(ISP.StandpipeType) and c5.codeid = 4934 and c5.JurisID = ISP.JurisID ");
            sbSql.Append("LEFT OUTER JOIN CODED c6 on trim(c6.codevalue) = trim(ISP.SuperType) and c6.codeid = 2519 and c6.JurisID = ISP.JurisID ");
            sbSql.Append("LEFT OUTER JOIN CODED c on trim(c.codevalue) = trim(ISP.MinOprPres) and c.codeid = 4910 and c.JurisID = ISP.JurisID ");
            sbSql.Append("LEFT OUTER JOIN CODED c1 on trim(c1.codevalue) = trim(ISP.ThreadType) and c1.codeID = 4902 and c1.JurisID = ISP.JurisID ");
            sbSql.Append("LEFT OUTER JOIN CODED c2 on trim(c2.codevalue) = trim(ISP.SystemClass) and c2.codeid = 4903 and c2.JurisID = ISP.JurisID ");

            // InsCycle and BaseMonth use the same pattern, with the join conditions written in a
            // different order.
            sbSql.Append(" LEFT OUTER JOIN Coded C3 on C3.CodeID=2657 and trim(C3.CodeValue)=trim(ISP.InsCycle) and ISP.JurisID =C3.JurisID ");
            sbSql.Append(" LEFT OUTER JOIN Coded C4 on C4.CodeID=2510 and trim(C4.CodeValue)=trim(ISP.BaseMonth) and ISP.JurisID =C4.JurisID ");

            // The key is joined into the text as its decimal digits, so the query carries no
            // parameters.
            sbSql.Append("WHERE ISP.StandpipeID = " + StandpipeID);

            IDataReader readerRes = null;
            InsStandpipe objInsStandpipe = null;

            try
            {
                // Creates its own DALUtil, so unlike the methods that take one by ref, a caller
                // cannot hand in its own data layer instance.
                DALUtil ObjDAL = new DALUtil();
                readerRes = ObjDAL.GetCursor(sbSql.ToString());

                if (readerRes != null)
                {
                    // Reads at most one row; any further rows the query returns are never looked
                    // at.
                    if (readerRes.Read())
                    {
                        objInsStandpipe = new InsStandpipe();
                        // Each column is copied only when DALUtil.IsValueNull returns true for its
                        // value; otherwise the property keeps the default that a new InsStandpipe
                        // starts with. Numeric columns go through Convert, so a stored numeric 3
                        // becomes the Int16 3 whatever numeric type the provider returns. Text
                        // columns go through ToString.
                        if (DALUtil.IsValueNull(readerRes.GetValue(0)))
                            objInsStandpipe.StandpipeID = Convert.ToInt64(readerRes.GetValue(0));
                        if (DALUtil.IsValueNull(readerRes.GetValue(1)))
                            objInsStandpipe.RegID = Convert.ToInt64(readerRes.GetValue(1));
                        if (DALUtil.IsValueNull(readerRes.GetValue(2)))
                            objInsStandpipe.JurisID = Convert.ToInt32(readerRes.GetValue(2));
                        if (DALUtil.IsValueNull(readerRes.GetValue(3)))
                            objInsStandpipe.SeqNo = Convert.ToInt16(readerRes.GetValue(3));
                        if (DALUtil.IsValueNull(readerRes.GetValue(4)))
                            objInsStandpipe.FireDept = readerRes.GetValue(4).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(5)))
                            objInsStandpipe.HoseConn = readerRes.GetValue(5).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(6)))
                            objInsStandpipe.MinOprPres = readerRes.GetValue(6).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(7)))
                            objInsStandpipe.LastInsDttm = Convert.ToDateTime(readerRes.GetValue(7));
                        if (DALUtil.IsValueNull(readerRes.GetValue(8)))
                            objInsStandpipe.IsInsReq = Convert.ToInt16(readerRes.GetValue(8));
                        if (DALUtil.IsValueNull(readerRes.GetValue(9)))
                            objInsStandpipe.ThreadType = readerRes.GetValue(9).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(10)))
                            objInsStandpipe.SystemClass = readerRes.GetValue(10).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(11)))
                            objInsStandpipe.IsBackFlow = Convert.ToInt16(readerRes.GetValue(11));
                        if (DALUtil.IsValueNull(readerRes.GetValue(12)))
                            objInsStandpipe.IsPressure = Convert.ToInt16(readerRes.GetValue(12));
                        if (DALUtil.IsValueNull(readerRes.GetValue(13)))
                            objInsStandpipe.IsValve = Convert.ToInt16(readerRes.GetValue(13));
                        if (DALUtil.IsValueNull(readerRes.GetValue(14)))
                            objInsStandpipe.ValveLocation = readerRes.GetValue(14).ToString();

                        // Positions 15 to 29 mix stored columns with CODED descriptions. Positions
                        // 15, 18, 19, 21, 23, 24 and 25 are descriptions; the rest are stored
                        // standpipe columns.
                        if (DALUtil.IsValueNull(readerRes.GetValue(15)))
                            objInsStandpipe.MinOprPresDesc = readerRes.GetValue(15).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(16)))
                            objInsStandpipe.StandpipeType = readerRes.GetValue(16).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(17)))
                            objInsStandpipe.SuperType = readerRes.GetValue(17).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(18)))
                            objInsStandpipe.ThreadTypeDesc = readerRes.GetValue(18).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(19)))
                            objInsStandpipe.SystemClassDesc = readerRes.GetValue(19).ToString();

                        if (DALUtil.IsValueNull(readerRes.GetValue(20)))
                            objInsStandpipe.InsCycle = readerRes.GetValue(20).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(21)))
                            objInsStandpipe.InsCycleDesc = readerRes.GetValue(21).ToString();

                        // BaseMonth is read back as a 16-bit number, even though the join above
                        // compares it to codevalue as trimmed text.
                        if (DALUtil.IsValueNull(readerRes.GetValue(22)))
                            objInsStandpipe.BaseMonth = Convert.ToInt16(readerRes.GetValue(22));
                        if (DALUtil.IsValueNull(readerRes.GetValue(23)))
                            objInsStandpipe.BaseMonthDesc = readerRes.GetValue(23).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(24)))
                            objInsStandpipe.StandpipeTypeDesc = readerRes.GetValue(24).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(25)))
                            objInsStandpipe.SuperTypeDesc = readerRes.GetValue(25).ToString();
                        // Column 26 is the DeviceDB column, copied into IsDeviceDB to mirror how
                        // the insert and update methods write it.
                        if (DALUtil.IsValueNull(readerRes.GetValue(26)))
                            objInsStandpipe.IsDeviceDB = Convert.ToInt16(readerRes.GetValue(26));
                        if (DALUtil.IsValueNull(readerRes.GetValue(27)))
                            objInsStandpipe.NextInsDttm = Convert.ToDateTime(readerRes.GetValue(27));
                        if (DALUtil.IsValueNull(readerRes.GetValue(28)))
                            objInsStandpipe.IsTestRecords = Convert.ToInt16(readerRes.GetValue(28));

                        if (DALUtil.IsValueNull(readerRes.GetValue(29)))
                            objInsStandpipe.IsFDCConnection = Convert.ToInt16(readerRes.GetValue(29));

                    }
                }
                // The reader is closed here only when the DALUtil reports UseGlobalConnection and
                // the reader is still open; otherwise this method does not close it.
                if (ObjDAL.UseGlobalConnection && ((!readerRes.IsClosed)))
                    readerRes.Close();

            }

            catch (ZENDATROException ZENDATROLocExcep)
            {
                // Send the original exception up the chain of command
                throw ZENDATROLocExcep;
            }
            catch (Exception Excep)
            {
                throw Excep;
            }
            finally
            {
                sbSql = null;
            }
            // Returns null when the cursor is null or has no row. Otherwise it returns one object
            // filled from the first row.
            return objInsStandpipe;
        }//End of the Select overload function

        /// <summary>
        /// Gets a InsStandpipeList based on RegID and JurisID
        /// </summary>
        /// <param name="RegID">RegID</param>
        /// <returns>
        /// Returns a populated InsStandpipeList object with all the columns in the DB Select
        /// If no rows found returns null
        /// </returns>

        public InsStandpipeList SelectAllStandpipeList(ref DALUtil objDAL, Int64 RegID, int JurisID)
        {
            // Loads all standpipes for one RegID within one JurisID through the caller's DALUtil.
            // It returns null only when GetCursor gives back null; a query that matches no rows
            // yields an empty list.
            InsStandpipeList objInsStandpipeList = null;
            IDataReader readerRes = null;
            // Uses the same columns, joins and positions as Select. DISTINCT makes rows that are
            // identical across all thirty columns appear once, and ORDER BY ISP.SeqNo sorts the
            // list from the lowest sequence number. RegID and JurisID are joined into the text as
            // numbers.
            StringBuilder sbSql = new StringBuilder("SELECT distinct StandpipeID, RegID, ISP.JurisID, ISP.SeqNo, FireDept, HoseConn, MinOprPres, LastInsDttm , IsInsReq , ThreadType,SystemClass, IsBackFlow, IsPressure, IsValve, ValveLocation, c.Description MinOprPresDesc,StandpipeType,SuperType,c1.Description ThreadTypeDesc,c2.Description SystemClassDesc ,InsCycle,C3.Description InsCycleDesc,ISP.BaseMonth , C4.Description BaseMonthDesc ,c5.Description StandpipeTypeDesc,c6.Description SuperTypeDesc, ISP.DeviceDB , ISP.NextInsDttm ,IsTestRecords,IsFDCConnection FROM InsStandpipe ISP LEFT OUTER JOIN CODED c5 on trim(c5.codevalue) = trim(ISP.StandpipeType) and c5.codeid=4934 and c5.JurisID = ISP.JurisID LEFT OUTER JOIN CODED c6 on trim(c6.codevalue) = trim(ISP.SuperType) and c6.codeid=2519 and c6.JurisID = ISP.JurisID LEFT OUTER JOIN CODED c on trim(c.codevalue) = trim(ISP.MinOprPres) and c.codeid = 4910 and c.JurisID = ISP.JurisID LEFT OUTER JOIN CODED c1 on trim(c1.codevalue) = trim(ISP.ThreadType) and c1.codeID = 4902 and c1.JurisID = ISP.JurisID LEFT OUTER JOIN CODED c2 on trim(c2.codevalue) = trim(ISP.SystemClass) and c2.codeid = 4903 and c2.JurisID = ISP.JurisID  LEFT OUTER JOIN Coded C3 on C3.CodeID=2657 and trim(C3.CodeValue)=trim(ISP.InsCycle) and ISP.JurisID =C3.JurisID  LEFT OUTER JOIN Coded C4 on C4.CodeID=2510 and trim(C4.CodeValue)=trim(ISP.BaseMonth) and ISP.JurisID =C4.JurisID " +
                                    "WHERE ISP.RegID = " + RegID + " AND ISP.JurisID = " + JurisID.ToString() + "  ORDER BY ISP.SeqNo ");

            InsStandpipe objInsStandpipe = null;

            try
            {
                
                readerRes = objDAL.GetCursor(sbSql.ToString());

                objInsStandpipeList = null;
                if (readerRes != null)
                {
                    // The list is created before any row is read, which is why an empty match
                    // gives an empty InsStandpipeList rather than null.
                    objInsStandpipeList = new InsStandpipeList();

                    while (readerRes.Read())
                    {
                        // Builds a new object for every row, so a property whose check does not
                        // pass keeps its default and never carries over a value from the previous
                        // row.
                        objInsStandpipe = new InsStandpipe();
                        if (DALUtil.IsValueNull(readerRes.GetValue(0)))
                            objInsStandpipe.StandpipeID = Convert.ToInt64(readerRes.GetValue(0));
                        if (DALUtil.IsValueNull(readerRes.GetValue(1)))
                            objInsStandpipe.RegID = Convert.ToInt64(readerRes.GetValue(1));
                        if (DALUtil.IsValueNull(readerRes.GetValue(2)))
                            objInsStandpipe.JurisID = Convert.ToInt32(readerRes.GetValue(2));
                        if (DALUtil.IsValueNull(readerRes.GetValue(3)))
                            objInsStandpipe.SeqNo = Convert.ToInt16(readerRes.GetValue(3));
                        if (DALUtil.IsValueNull(readerRes.GetValue(4)))
                            objInsStandpipe.FireDept = readerRes.GetValue(4).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(5)))
                            objInsStandpipe.HoseConn = readerRes.GetValue(5).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(6)))
                            objInsStandpipe.MinOprPres = readerRes.GetValue(6).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(7)))
                            objInsStandpipe.LastInsDttm = Convert.ToDateTime(readerRes.GetValue(7));
                        if (DALUtil.IsValueNull(readerRes.GetValue(8)))
                            objInsStandpipe.IsInsReq = Convert.ToInt16(readerRes.GetValue(8));
                        if (DALUtil.IsValueNull(readerRes.GetValue(9)))
                            objInsStandpipe.ThreadType = readerRes.GetValue(9).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(10)))
                            objInsStandpipe.SystemClass = readerRes.GetValue(10).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(11)))
                            objInsStandpipe.IsBackFlow = Convert.ToInt16(readerRes.GetValue(11));
                        if (DALUtil.IsValueNull(readerRes.GetValue(12)))
                            objInsStandpipe.IsPressure = Convert.ToInt16(readerRes.GetValue(12));
                        if (DALUtil.IsValueNull(readerRes.GetValue(13)))
                            objInsStandpipe.IsValve = Convert.ToInt16(readerRes.GetValue(13));
                        if (DALUtil.IsValueNull(readerRes.GetValue(14)))
                            objInsStandpipe.ValveLocation = readerRes.GetValue(14).ToString();

                        if (DALUtil.IsValueNull(readerRes.GetValue(15)))
                            objInsStandpipe.MinOprPresDesc = readerRes.GetValue(15).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(16)))
                            objInsStandpipe.StandpipeType = readerRes.GetValue(16).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(17)))
                            objInsStandpipe.SuperType = readerRes.GetValue(17).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(18)))
                            objInsStandpipe.ThreadTypeDesc = readerRes.GetValue(18).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(19)))
                            objInsStandpipe.SystemClassDesc = readerRes.GetValue(19).ToString();

                        if (DALUtil.IsValueNull(readerRes.GetValue(20)))
                            objInsStandpipe.InsCycle = readerRes.GetValue(20).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(21)))
                            objInsStandpipe.InsCycleDesc = readerRes.GetValue(21).ToString();

                        if (DALUtil.IsValueNull(readerRes.GetValue(22)))
                            objInsStandpipe.BaseMonth = Convert.ToInt16(readerRes.GetValue(22));
                        if (DALUtil.IsValueNull(readerRes.GetValue(23)))
                            objInsStandpipe.BaseMonthDesc = readerRes.GetValue(23).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(24)))
                            objInsStandpipe.StandpipeTypeDesc = readerRes.GetValue(24).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(25)))
                            objInsStandpipe.SuperTypeDesc = readerRes.GetValue(25).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(26)))
                            objInsStandpipe.IsDeviceDB = Convert.ToInt16(readerRes.GetValue(26));
                        if (DALUtil.IsValueNull(readerRes.GetValue(27)))
                            objInsStandpipe.NextInsDttm = Convert.ToDateTime(readerRes.GetValue(27));
                       
                        if (DALUtil.IsValueNull(readerRes.GetValue(28)))
                            objInsStandpipe.IsTestRecords = Convert.ToInt16(readerRes.GetValue(28));
                        if (DALUtil.IsValueNull(readerRes.GetValue(29)))
                            objInsStandpipe.IsFDCConnection = Convert.ToInt16(readerRes.GetValue(29));

                        // Rows are added in reader order, which the ORDER BY makes SeqNo order;
                        // the order of rows with equal SeqNo is left to the database.
                        objInsStandpipeList.Add(objInsStandpipe);
                    }
                }
                // Closes the reader under the same condition as Select. This method never closes
                // the caller's DALUtil.
                if (objDAL.UseGlobalConnection && ((!readerRes.IsClosed)))
                    readerRes.Close();

            }

            catch (ZENDATROException ZENDATROLocExcep)
            {
                // Send the original exception up the chain of command
                throw ZENDATROLocExcep;
            }
            catch (Exception Excep)
            {
                throw Excep;
            }
            finally
            {
                sbSql = null;
                // Only drops the local reference; setting it to null does not close the reader.
                readerRes = null;
            }
            return objInsStandpipeList;
        }//End of the SelectAllStandpipeList function


        /// <summary>
        /// Returns the largest SeqNo stored for a RegID, across every row for it regardless of
        /// JurisID, DeviceDB or IsDeleted. It returns 0 when nothing is copied from the result.
        /// Example: rows with SeqNo 1, 2 and 5 give 5, and a RegID with a single row of SeqNo 3
        /// gives 3.
        /// </summary>
        public int GetSquenceNo(Int64 RegID)
        {
            // Creates its own DALUtil, as Select does.
            DALUtil DAL = new DALUtil();
            int SquenceNo = 0;            

            StringBuilder sbSql = null;
            IDataReader readerRes = null;

            try
            {
                sbSql = new StringBuilder("SELECT" + "\t" +
                                      "Max(SeqNo) FROM InsStandpipe WHERE RegID =" + RegID);

                readerRes = DAL.GetCursor(sbSql.ToString());

                // MAX with no GROUP BY yields one row even when no rows match, so Read normally
                // succeeds. The value in that row then decides, through the check below, whether
                // SquenceNo moves off 0.
                if (readerRes != null && readerRes.Read())
                {
                    // Convert.ToInt32 accepts whatever numeric type the provider returns for MAX,
                    // as long as the value fits in an int.
                    if (DALUtil.IsValueNull(readerRes.GetValue(0)))
                        SquenceNo = Convert.ToInt32(readerRes.GetValue(0));
                }

                if (DAL.UseGlobalConnection && ((!readerRes.IsClosed)))
                    readerRes.Close();

            }
            catch (ZENDATROException ZENDATROLocExcep)
            {
                // Send the original exception up the chain of command
                throw ZENDATROLocExcep;
            }
            catch (Exception Excep)
            {
                throw Excep;
            }
            finally
            {
                sbSql = null;
                readerRes = null;
            }

            // The result is an int, while the readers above store each SeqNo as Int16.
            return SquenceNo;
        }//End of the GetSquenceNo function


        /// <summary>
        /// Loads the standpipes of one RegID whose DeviceDB is above zero. There is no JurisID
        /// filter, no CODED join and no ORDER BY, so the descriptions and NextInsDttm stay unset
        /// and the list comes back in whatever order the database returns. It returns null only
        /// when GetCursor returns null.
        /// </summary>
        public List<InsStandpipe> SelectAllStandpipeList(Int64 RegID)
        {
            // Creates its own DALUtil, unlike the overload above, which uses the caller's.
            DALUtil DAL = new DALUtil();
            List< InsStandpipe> FDPList = null;
            IDataReader readerRes = null;
            InsStandpipe objInsStandpipe = null;

            StringBuilder sbSql = null;
            try
            {
                // This query has its own column order, 0 to 21, which differs from the joined
                // queries: InsCycle sits at 15 here instead of 20. Index blocks therefore cannot
                // be copied between this reader and the others.
                sbSql = new StringBuilder(" SELECT" + "\t" +
                                      "StandpipeID, RegID, JurisID, SeqNo, FireDept, HoseConn, MinOprPres, LastInsDttm , IsInsReq ," +
                                      " ThreadType, SystemClass, IsBackFlow, IsPressure, IsValve, ValveLocation, " +
                                      " InsCycle , DeviceDB ,BaseMonth,StandpipeType,SuperType,IsTestRecords,IsFDCConnection  FROM InsStandpipe " +
                                      " WHERE RegID = " + RegID + " AND DeviceDB >0 ");

                readerRes = DAL.GetCursor(sbSql.ToString());

                FDPList = null;
                if (readerRes != null)
                {
                    // The list is created before the loop, so no matching rows gives an empty
                    // list.
                    FDPList = new List<InsStandpipe>();

                    while (readerRes.Read())
                    {
                        objInsStandpipe = new InsStandpipe();
                        if (DALUtil.IsValueNull(readerRes.GetValue(0)))
                            objInsStandpipe.StandpipeID = Convert.ToInt64(readerRes.GetValue(0));
                        if (DALUtil.IsValueNull(readerRes.GetValue(1)))
                            objInsStandpipe.RegID = Convert.ToInt64(readerRes.GetValue(1));
                        if (DALUtil.IsValueNull(readerRes.GetValue(2)))
                            objInsStandpipe.JurisID = Convert.ToInt32(readerRes.GetValue(2));
                        if (DALUtil.IsValueNull(readerRes.GetValue(3)))
                            objInsStandpipe.SeqNo = Convert.ToInt16(readerRes.GetValue(3));
                        if (DALUtil.IsValueNull(readerRes.GetValue(4)))
                            objInsStandpipe.FireDept = readerRes.GetValue(4).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(5)))
                            objInsStandpipe.HoseConn = readerRes.GetValue(5).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(6)))
                            objInsStandpipe.MinOprPres = readerRes.GetValue(6).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(7)))
                            objInsStandpipe.LastInsDttm = Convert.ToDateTime(readerRes.GetValue(7));
                        if (DALUtil.IsValueNull(readerRes.GetValue(8)))
                            objInsStandpipe.IsInsReq = Convert.ToInt16(readerRes.GetValue(8));
                        if (DALUtil.IsValueNull(readerRes.GetValue(9)))
                            objInsStandpipe.ThreadType = readerRes.GetValue(9).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(10)))
                            objInsStandpipe.SystemClass = readerRes.GetValue(10).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(11)))
                            objInsStandpipe.IsBackFlow = Convert.ToInt16(readerRes.GetValue(11));
                        if (DALUtil.IsValueNull(readerRes.GetValue(12)))
                            objInsStandpipe.IsPressure = Convert.ToInt16(readerRes.GetValue(12));
                        if (DALUtil.IsValueNull(readerRes.GetValue(13)))
                            objInsStandpipe.IsValve = Convert.ToInt16(readerRes.GetValue(13));
                        if (DALUtil.IsValueNull(readerRes.GetValue(14)))
                            objInsStandpipe.ValveLocation = readerRes.GetValue(14).ToString();

                        // InsCycle stays text here, matching how the joined queries read it.
                        if (DALUtil.IsValueNull(readerRes.GetValue(15)))
                            objInsStandpipe.InsCycle = readerRes.GetValue(15).ToString();
                        // Unlike the other readers, columns 16, 17, 20 and 21 use GetInt16, which
                        // reads the value as a 16-bit integer rather than converting it. These
                        // four columns therefore rely on the provider returning exactly that type.
                        if (DALUtil.IsValueNull(readerRes.GetValue(16)))
                            objInsStandpipe.IsDeviceDB = readerRes.GetInt16(16);
                        if (DALUtil.IsValueNull(readerRes.GetValue(17)))
                            objInsStandpipe.BaseMonth = readerRes.GetInt16(17);
                        if (DALUtil.IsValueNull(readerRes.GetValue(18)))
                            objInsStandpipe.StandpipeType = readerRes.GetValue(18).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(19)))
                            objInsStandpipe.SuperType = readerRes.GetValue(19).ToString();
                        if (DALUtil.IsValueNull(readerRes.GetValue(20)))
                            objInsStandpipe.IsTestRecords = readerRes.GetInt16(20);
                        if (DALUtil.IsValueNull(readerRes.GetValue(21)))
                            objInsStandpipe.IsFDCConnection = readerRes.GetInt16(21);

                        // No description fields are set on these objects, since the query has no
                        // CODED joins.
                        FDPList.Add(objInsStandpipe);
                    }
                }
                // Closes the reader under the same UseGlobalConnection condition as the other
                // readers.
                if (DAL.UseGlobalConnection && ((!readerRes.IsClosed)))
                    readerRes.Close();

            }

            catch (ZENDATROException ZENDATROLocExcep)
            {
                // Send the original exception up the chain of command
                throw ZENDATROLocExcep;
            }
            catch (Exception Excep)
            {
                throw Excep;
            }
            finally
            {
                sbSql = null;
                readerRes = null;
            }


            // A list of plain InsStandpipe objects, not an InsStandpipeList as in the overload
            // that filters by JurisID.
            return FDPList;
        }//End of the SelectAllStandpipeList function

        #endregion

    }//End of class
}
