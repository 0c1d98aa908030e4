/*
 * Maps InsAlarm objects to and from the InsAlarm table through the DALUtil data layer. Insert and
 * DeviceInsert build a DALParamList of column values and IsNull flags and pass it to
 * DALUtil.Insert. The two update methods do the same and add a DALWhereList keyed on AlarmID,
 * while Delete and DeleteAll remove one alarm's rows or every row. The read methods build SQL
 * text, walk an IDataReader by column ordinal and fill InsAlarm objects; two of them join code and
 * vendor tables for display descriptions. The class keeps no state: the write methods and one list
 * query use the caller's DALUtil, while Select, GetSquenceNo and the RegID-only list create their
 * own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Belrinia.Global.Device.DAL;
using System.Data;
using Belrinia.Global.Device;
using ZENDATRO.Phoenix.Object.Inspection;
using ZENDATRO.Global.Helper;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Every method here either builds parameter lists for the DAL or reads columns by position, so
    /// column names and ordinals must stay in step with the InsAlarm table and with each SELECT
    /// list.
    /// </summary>
    public class InsAlarmDB
    {
        /// <summary>
        /// The class has no fields, so one instance can serve any number of calls.
        /// </summary>
        public InsAlarmDB()
        {
        }

        #region "Insert"

        /// <summary>
        /// Writes one new row using the AlarmID already on objInsAlarm, so the caller must supply
        /// the key; DeviceInsert draws a new key instead. It uses the DALUtil passed by the caller
        /// rather than creating one.
        /// </summary>
        public void Insert(ref DALUtil objDAL, InsAlarm objInsAlarm)
        {
            // Collects column values for the insert; each Add names an InsAlarm column.
            DALParamList paramList = new DALParamList();

            try
            {
                // Each Add pairs a property with its IsNull flag, so the DAL gets both the value
                // and whether the object marks it null. AlarmID, RegID, JurisID and SeqNo are
                // written only on insert; neither update method includes them.
                paramList.Add("AlarmID", objInsAlarm.AlarmID, objInsAlarm.AlarmIDIsNull);
                paramList.Add("RegID", objInsAlarm.RegID, objInsAlarm.RegIDIsNull);
                // JurisID also scopes the JurisID list query and every code join, so an alarm
                // stored under one jurisdiction is not returned by that query for another.
                paramList.Add("JurisID", objInsAlarm.JurisID, objInsAlarm.JurisIDIsNull);
                // SeqNo sets the order of alarms within a registration in the JurisID list query,
                // and GetSquenceNo reports its current maximum.
                paramList.Add("SeqNo", objInsAlarm.SeqNo, objInsAlarm.SeqNoIsNull);
                paramList.Add("AlarmType", objInsAlarm.AlarmType, objInsAlarm.AlarmTypeIsNull);
                paramList.Add("SuperType", objInsAlarm.SuperType, objInsAlarm.SuperTypeIsNull);
                paramList.Add("CompanyID", objInsAlarm.CompanyID, objInsAlarm.CompanyIDIsNull);
                paramList.Add("MainPanel", objInsAlarm.MainPanel, objInsAlarm.MainPanelIsNull);
                paramList.Add("IsAnnuc", objInsAlarm.IsAnnuc, objInsAlarm.IsAnnucIsNull);
                paramList.Add("AnnucLocation", objInsAlarm.AnnucLocation, objInsAlarm.AnnucLocationIsNull);
                paramList.Add("CoverageArea", objInsAlarm.CoverageArea, objInsAlarm.CoverageAreaIsNull);
                // Date columns pass DALDBType.DateTime, so the parameter carries an explicit date
                // type.
                paramList.Add("LastTestDttm", objInsAlarm.LastTestDttm, objInsAlarm.LastTestDttmIsNull, DALDBType.DateTime);
                // The PFID columns are added without an IsNull flag, so whatever the object holds
                // is sent as is.
                paramList.Add("CreatedPFID", objInsAlarm.CreatedPFID);
                // Both timestamps come from DateTime.Now, the local time of the machine running
                // this code, not from objInsAlarm. A new row therefore starts with CreatedDttm and
                // ModifiedDttm equal up to the ticks between the two calls.
                paramList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                paramList.Add("ModifiedPFID", objInsAlarm.ModifiedPFID);
                paramList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                paramList.Add("Custom1", objInsAlarm.Custom1, objInsAlarm.Custom1IsNull);
                paramList.Add("Custom2", objInsAlarm.Custom2, objInsAlarm.Custom2IsNull);
                paramList.Add("LastInsDttm", objInsAlarm.LastInsDttm, objInsAlarm.LastInsDttmIsNull, DALDBType.DateTime);
                paramList.Add("NextInsDttm", objInsAlarm.NextInsDttm, objInsAlarm.NextInsDttmIsNull, DALDBType.DateTime);
                paramList.Add("IsInsReq", objInsAlarm.IsInsReq, objInsAlarm.IsInsReqIsNull);
                paramList.Add("IsDeleted", objInsAlarm.IsDeleted, objInsAlarm.IsDeletedIsNull);
                paramList.Add("BaseMonth", objInsAlarm.BaseMonth, objInsAlarm.BaseMonthIsNull);
                paramList.Add("InsCycle", objInsAlarm.InsCycle, objInsAlarm.InsCycleIsNull);
                paramList.Add("OtherMonth", objInsAlarm.OtherMonth, objInsAlarm.OtherMonthIsNull);
                // Column and property names differ here: Notes is filled from Comments, and
                // CompanyIDDesc from ACompanyDescr. On reading, Comments comes back from Notes,
                // but ACompanyDescr is filled from the joined AName.FullName, not from
                // CompanyIDDesc.
                paramList.Add("Notes", objInsAlarm.Comments, objInsAlarm.CommentsIsNull);
                paramList.Add("CompanyIDDesc", objInsAlarm.ACompanyDescr, objInsAlarm.ACompanyDescrIsNull);
                paramList.Add("IsTestRecords", objInsAlarm.IsTestRecords, objInsAlarm.IsTestRecordsIsNull);
                // DeviceDB is filled from IsDeviceDB. The RegID-only SelectAllAlarmByList returns
                // only rows where this column is above zero.
                paramList.Add("DeviceDB", objInsAlarm.IsDeviceDB, objInsAlarm.IsDeviceDBIsNull);

                // The parameter names above are the InsAlarm column names handed to the DAL
                // together with the table name.
                objDAL.Insert("InsAlarm", paramList);
            }
            catch (ZENDATROException ex)
            {
                // Both handlers rethrow, so every error reaches the caller, and the finally block
                // still runs on the way out.
                throw ex;
            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {


                // Clearing these locals affects only this method's copies. The caller's InsAlarm
                // reference is untouched because objInsAlarm is not passed by ref.
                paramList = null;
                objInsAlarm = null;
            }
        }
        /// <summary>
        /// Like Insert, but the AlarmID comes from ZENDATROCounter rather than from the caller.
        /// </summary>
        public void DeviceInsert(ref DALUtil objDAL, InsAlarm objInsAlarm)
        {
            DALParamList paramList = new DALParamList();

            try
            {
                // The counter value is written back onto objInsAlarm before any parameter is
                // built. The AlarmID parameter and the caller's object therefore both carry the
                // new key, because InsAlarm is a reference type. The value is drawn with the
                // alarm's JurisID on the caller's DALUtil, and if GetCounterID throws, no insert
                // is attempted.
                objInsAlarm.AlarmID = ZENDATROCounter.GetCounterID(objInsAlarm.JurisID, ref objDAL);
                // From here the columns are Insert's set, listed in a different order.
                paramList.Add("AlarmID", objInsAlarm.AlarmID, objInsAlarm.AlarmIDIsNull);
                paramList.Add("RegID", objInsAlarm.RegID, objInsAlarm.RegIDIsNull);
                paramList.Add("JurisID", objInsAlarm.JurisID, objInsAlarm.JurisIDIsNull);
                paramList.Add("SeqNo", objInsAlarm.SeqNo, objInsAlarm.SeqNoIsNull);
                paramList.Add("AlarmType", objInsAlarm.AlarmType, objInsAlarm.AlarmTypeIsNull);
                paramList.Add("SuperType", objInsAlarm.SuperType, objInsAlarm.SuperTypeIsNull);
                paramList.Add("CompanyID", objInsAlarm.CompanyID, objInsAlarm.CompanyIDIsNull);
                paramList.Add("MainPanel", objInsAlarm.MainPanel, objInsAlarm.MainPanelIsNull);
                paramList.Add("IsAnnuc", objInsAlarm.IsAnnuc, objInsAlarm.IsAnnucIsNull);
                paramList.Add("AnnucLocation", objInsAlarm.AnnucLocation, objInsAlarm.AnnucLocationIsNull);
                paramList.Add("CoverageArea", objInsAlarm.CoverageArea, objInsAlarm.CoverageAreaIsNull);
                paramList.Add("LastTestDttm", objInsAlarm.LastTestDttm, objInsAlarm.LastTestDttmIsNull, DALDBType.DateTime);
                paramList.Add("CreatedPFID", objInsAlarm.CreatedPFID);
                paramList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                paramList.Add("ModifiedPFID", objInsAlarm.ModifiedPFID);
                paramList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                paramList.Add("Custom1", objInsAlarm.Custom1, objInsAlarm.Custom1IsNull);
                paramList.Add("Custom2", objInsAlarm.Custom2, objInsAlarm.Custom2IsNull);
                paramList.Add("LastInsDttm", objInsAlarm.LastInsDttm, objInsAlarm.LastInsDttmIsNull, DALDBType.DateTime);
                paramList.Add("NextInsDttm", objInsAlarm.NextInsDttm, objInsAlarm.NextInsDttmIsNull, DALDBType.DateTime);
                paramList.Add("IsInsReq", objInsAlarm.IsInsReq, objInsAlarm.IsInsReqIsNull);
                paramList.Add("IsDeleted", objInsAlarm.IsDeleted, objInsAlarm.IsDeletedIsNull);
                paramList.Add("BaseMonth", objInsAlarm.BaseMonth, objInsAlarm.BaseMonthIsNull);
                paramList.Add("InsCycle", objInsAlarm.InsCycle, objInsAlarm.InsCycleIsNull);
                paramList.Add("OtherMonth", objInsAlarm.OtherMonth, objInsAlarm.OtherMonthIsNull);
                paramList.Add("Notes", objInsAlarm.Comments, objInsAlarm.CommentsIsNull);
                paramList.Add("CompanyIDDesc", objInsAlarm.ACompanyDescr, objInsAlarm.ACompanyDescrIsNull);
                paramList.Add("DeviceDB", objInsAlarm.IsDeviceDB, objInsAlarm.IsDeviceDBIsNull);
                paramList.Add("IsTestRecords", objInsAlarm.IsTestRecords, objInsAlarm.IsTestRecordsIsNull);
                paramList.Add("BaseMonth", objInsAlarm.BaseMonth, objInsAlarm.BaseMonthIsNull);

                // Runs on the same DALUtil that supplied the counter value.
                objDAL.Insert("InsAlarm", paramList);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {


                paramList = null;
                objInsAlarm = null;
            }
        }
        #endregion "Insert"

        #region "Update"

        /// <summary>
        /// Rewrites the non-key columns of the row whose AlarmID matches objInsAlarm.AlarmID.
        /// Because AlarmID, RegID, JurisID and SeqNo are not in the list, an update cannot move an
        /// alarm to another registration or jurisdiction, or change its sequence. Every listed
        /// property is sent together with its IsNull flag, so the caller should load the full
        /// object before changing it.
        /// </summary>
        public void Update(ref DALUtil objDAL, InsAlarm objInsAlarm)
        {
            DALParamList paramList = new DALParamList();
            // Only AlarmID goes into the filter, so every row carrying that AlarmID receives these
            // values.
            DALWhereList whereList = new DALWhereList();

            try
            {
                paramList.Add("AlarmType", objInsAlarm.AlarmType, objInsAlarm.AlarmTypeIsNull);
                paramList.Add("SuperType", objInsAlarm.SuperType, objInsAlarm.SuperTypeIsNull);
                paramList.Add("CompanyID", objInsAlarm.CompanyID, objInsAlarm.CompanyIDIsNull);
                paramList.Add("MainPanel", objInsAlarm.MainPanel, objInsAlarm.MainPanelIsNull);
                paramList.Add("IsAnnuc", objInsAlarm.IsAnnuc, objInsAlarm.IsAnnucIsNull);
                paramList.Add("AnnucLocation", objInsAlarm.AnnucLocation, objInsAlarm.AnnucLocationIsNull);
                paramList.Add("CoverageArea", objInsAlarm.CoverageArea, objInsAlarm.CoverageAreaIsNull);
                paramList.Add("LastTestDttm", objInsAlarm.LastTestDttm, objInsAlarm.LastTestDttmIsNull, DALDBType.DateTime);
                paramList.Add("CreatedPFID", objInsAlarm.CreatedPFID);
                paramList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                paramList.Add("ModifiedPFID", objInsAlarm.ModifiedPFID);
                // ModifiedDttm is stamped with DateTime.Now on every update, whatever the object
                // holds.
                paramList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                paramList.Add("Custom1", objInsAlarm.Custom1, objInsAlarm.Custom1IsNull);
                paramList.Add("Custom2", objInsAlarm.Custom2, objInsAlarm.Custom2IsNull);
                paramList.Add("LastInsDttm", objInsAlarm.LastInsDttm, objInsAlarm.LastInsDttmIsNull, DALDBType.DateTime);
                paramList.Add("NextInsDttm", objInsAlarm.NextInsDttm, objInsAlarm.NextInsDttmIsNull, DALDBType.DateTime);
                paramList.Add("IsInsReq", objInsAlarm.IsInsReq, objInsAlarm.IsInsReqIsNull);
                paramList.Add("IsDeleted", objInsAlarm.IsDeleted, objInsAlarm.IsDeletedIsNull);
                paramList.Add("BaseMonth", objInsAlarm.BaseMonth, objInsAlarm.BaseMonthIsNull);
                paramList.Add("InsCycle", objInsAlarm.InsCycle, objInsAlarm.InsCycleIsNull);
                paramList.Add("OtherMonth", objInsAlarm.OtherMonth, objInsAlarm.OtherMonthIsNull);
                paramList.Add("Notes", objInsAlarm.Comments, objInsAlarm.CommentsIsNull);
                paramList.Add("CompanyIDDesc", objInsAlarm.ACompanyDescr, objInsAlarm.ACompanyDescrIsNull);
                paramList.Add("DeviceDB", objInsAlarm.IsDeviceDB, objInsAlarm.IsDeviceDBIsNull);
                paramList.Add("IsTestRecords", objInsAlarm.IsTestRecords, objInsAlarm.IsTestRecordsIsNull);
                paramList.Add("BaseMonth", objInsAlarm.BaseMonth, objInsAlarm.BaseMonthIsNull);

                // The filter uses the AlarmID taken from the object, and the update does not
                // change that property.
                whereList.Add("AlarmID", Operator.EQ, objInsAlarm.AlarmID);

                // Runs on the caller's DALUtil, like Insert.
                objDAL.Update("InsAlarm", paramList, whereList);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {


                paramList = null;
                objInsAlarm = null;
            }
        }

        /// <summary>
        /// Uses the same filter and nearly the same columns as Update, but NextInsDttm is not
        /// written. A device update therefore keeps the stored next-inspection date, while
        /// LastTestDttm and LastInsDttm are still overwritten from the object.
        /// </summary>
        public void DeviceUpdate(ref DALUtil objDAL, InsAlarm objInsAlarm)
        {
            DALParamList paramList = new DALParamList();
            DALWhereList whereList = new DALWhereList();

            try
            {
                paramList.Add("AlarmType", objInsAlarm.AlarmType, objInsAlarm.AlarmTypeIsNull);
                paramList.Add("SuperType", objInsAlarm.SuperType, objInsAlarm.SuperTypeIsNull);
                paramList.Add("CompanyID", objInsAlarm.CompanyID, objInsAlarm.CompanyIDIsNull);
                paramList.Add("MainPanel", objInsAlarm.MainPanel, objInsAlarm.MainPanelIsNull);
                paramList.Add("IsAnnuc", objInsAlarm.IsAnnuc, objInsAlarm.IsAnnucIsNull);
                paramList.Add("AnnucLocation", objInsAlarm.AnnucLocation, objInsAlarm.AnnucLocationIsNull);
                paramList.Add("CoverageArea", objInsAlarm.CoverageArea, objInsAlarm.CoverageAreaIsNull);
                // The columns are Update's set minus NextInsDttm, with the remaining date columns
                // moved toward the end.
                paramList.Add("CreatedPFID", objInsAlarm.CreatedPFID);
                paramList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                paramList.Add("ModifiedPFID", objInsAlarm.ModifiedPFID);
                paramList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                paramList.Add("Custom1", objInsAlarm.Custom1, objInsAlarm.Custom1IsNull);
                paramList.Add("Custom2", objInsAlarm.Custom2, objInsAlarm.Custom2IsNull);
                paramList.Add("IsInsReq", objInsAlarm.IsInsReq, objInsAlarm.IsInsReqIsNull);
                paramList.Add("IsDeleted", objInsAlarm.IsDeleted, objInsAlarm.IsDeletedIsNull);
                paramList.Add("BaseMonth", objInsAlarm.BaseMonth, objInsAlarm.BaseMonthIsNull);
                paramList.Add("InsCycle", objInsAlarm.InsCycle, objInsAlarm.InsCycleIsNull);
                paramList.Add("OtherMonth", objInsAlarm.OtherMonth, objInsAlarm.OtherMonthIsNull);
                paramList.Add("Notes", objInsAlarm.Comments, objInsAlarm.CommentsIsNull);
                paramList.Add("CompanyIDDesc", objInsAlarm.ACompanyDescr, objInsAlarm.ACompanyDescrIsNull);
                paramList.Add("LastTestDttm", objInsAlarm.LastTestDttm, objInsAlarm.LastTestDttmIsNull, DALDBType.DateTime);
                paramList.Add("LastInsDttm", objInsAlarm.LastInsDttm, objInsAlarm.LastInsDttmIsNull, DALDBType.DateTime);
                paramList.Add("DeviceDB", objInsAlarm.IsDeviceDB, objInsAlarm.IsDeviceDBIsNull);
                paramList.Add("IsTestRecords", objInsAlarm.IsTestRecords, objInsAlarm.IsTestRecordsIsNull);
                paramList.Add("BaseMonth", objInsAlarm.BaseMonth, objInsAlarm.BaseMonthIsNull);

                // As in Update, AlarmID is the only filter.
                whereList.Add("AlarmID", Operator.EQ, objInsAlarm.AlarmID);

                objDAL.Update("InsAlarm", paramList, whereList);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {


                paramList = null;
                // This finally also clears whereList, which Update's does not. Either way, only
                // locals are affected.
                whereList = null;
                objInsAlarm = null;
            }
        }

        #endregion "Update"

        #region "Delete"

        /// <summary>
        /// Removes the rows whose AlarmID equals the given value, on the caller's DALUtil. No other
        /// table is touched here, so rows elsewhere that carry this AlarmID stay as they are.
        /// </summary>
        public void Delete(ref DALUtil objDAL, Int64 AlarmID)
        {
            DALWhereList whereList = new DALWhereList();

            try
            {
                whereList.Add("AlarmID", Operator.EQ, AlarmID);

                objDAL.Delete("InsAlarm", whereList);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                whereList = null;
                // AlarmID is a by-value parameter, so resetting it to Int64.MinValue has no effect
                // outside this method.
                AlarmID = Int64.MinValue;
            }
        }
        /// <summary>
        /// Empties the InsAlarm table across every registration and jurisdiction, because the
        /// statement has no WHERE clause. It uses the Delete overload that takes SQL text instead
        /// of a table name and a where list.
        /// </summary>
        public void DeleteAll(ref DALUtil objDAL)
        {
            try
            {
                // The SQL text is passed unchanged to the DAL, so nothing here limits which rows
                // are removed.
                objDAL.Delete("Delete from InsAlarm");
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
        #endregion "Delete"

        #region "Get"

        /// <summary>
        /// Loads one alarm with its display descriptions. It returns null when the reader is null
        /// or the query yields no row. It creates its own DALUtil, so it can be called without one.
        /// </summary>
        public InsAlarm Select(Int64 AlarmID)
        {
            StringBuilder sSQL = null;
            IDataReader reader = null;
            InsAlarm objInsAlarm = null;

            try
            {
                // The SELECT list order fixes the ordinals read below: 0 to 15 are InsAlarm
                // columns, 16 to 21 come from the joins, and 22 to 24 are InsAlarm again, so
                // adding a column in the middle shifts every later ordinal. LEFT OUTER JOINs keep
                // the alarm when no code or vendor row matches, leaving the description columns
                // NULL. Each Coded join is narrowed by a fixed CodeID and the alarm's JurisID.
                // AlarmType, InsCycle and BaseMonth are compared after trim, while SuperType is
                // not. AName is limited to SeqNo = 0, and the vendor is matched on CompanyID =
                // NameID.
                sSQL = new StringBuilder(" SELECT IA.AlarmID, IA.RegID, IA.JurisID, IA.SeqNo, IA.AlarmType, IA.SuperType, IA.CompanyID, IA.MainPanel, IA.IsAnnuc, IA.AnnucLocation, IA.CoverageArea,IA.IsInsReq, IA.InsCycle,IA.BaseMonth,  IA.LastInsDttm , IA.Notes , c.Description AlarmTypeDesc ,c1.Description SuperTypeDesc, C2.Description CycleDesc , C3.Description BaseMonthdesc ,  AN.FullName ,NV.BusinessID ,IA.DeviceDB ,IA.NextInsDttm,IsTestRecords " +
               " FROM  InsAlarm IA  LEFT OUTER JOIN coded c on trim(c.codevalue) = trim(IA.AlarmType) and c.CodeID = 4506 and c.JurisID = IA.JurisID" +
               " LEFT OUTER JOIN coded c1 on c1.codevalue = IA.SuperType and c1.CodeID = 2519 and c1.JurisID = IA.JurisID" +
               " LEFT OUTER JOIN Coded C2 on C2.CodeID=2657 and trim(C2.CodeValue)=trim(IA.InsCycle) and IA.JurisID =C2.JurisID " +
               " LEFT OUTER JOIN Coded C3 on C3.CodeID=2510 and trim(C3.CodeValue)=trim(IA.BaseMonth) and IA.JurisID =C3.JurisID " +
               " LEFT OUTER JOIN Namevendor NV on IA.CompanyID = NV.NameID and IA.JurisID = NV.JurisID" +
               " LEFT OUTER JOIN AName AN on AN.NameID = NV.NameID and NV.JurisID = An.JurisID and AN.SeqNo = 0 WHERE AlarmID =" + AlarmID.ToString());
                
                // This DALUtil is created for this call only.
                DALUtil objDAL = new DALUtil();
                reader = objDAL.GetCursor(sSQL.ToString());
                if (reader != null)
                {
                    // Only the first row is read. With AlarmID as the only filter, any further
                    // rows would come from duplicate keys or from a join matching more than one
                    // row.
                    if (reader.Read())
                    {
                        objInsAlarm = new InsAlarm();

                        // Each column is copied only when DALUtil.IsValueNull returns true for it;
                        // otherwise the property keeps its default from new InsAlarm().
                        if (DALUtil.IsValueNull(reader.GetValue(0)))
                        {
                            objInsAlarm.AlarmID = Convert.ToInt64(reader.GetValue(0));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(1)))
                        {
                            objInsAlarm.RegID = Convert.ToInt64(reader.GetValue(1));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(2)))
                        {
                            objInsAlarm.JurisID = Convert.ToInt32(reader.GetValue(2));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(3)))
                        {
                            // Convert.ToInt16 throws OverflowException for values outside -32768
                            // to 32767, so a SeqNo of 40000, for example, fails the whole call.
                            objInsAlarm.SeqNo = Convert.ToInt16(reader.GetValue(3));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(4)))
                        {
                            objInsAlarm.AlarmType = reader.GetValue(4).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(5)))
                        {
                            objInsAlarm.SuperType = reader.GetValue(5).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(6)))
                        {
                            objInsAlarm.CompanyID = Convert.ToInt64(reader.GetValue(6));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(7)))
                        {
                            objInsAlarm.MainPanel = reader.GetValue(7).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(8)))
                        {
                            objInsAlarm.IsAnnuc = Convert.ToInt16(reader.GetValue(8));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(9)))
                        {
                            objInsAlarm.AnnucLocation = reader.GetValue(9).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(10)))
                        {
                            objInsAlarm.CoverageArea = reader.GetValue(10).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(11)))
                        {
                            objInsAlarm.IsInsReq = Convert.ToInt16(reader.GetValue(11));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(12)))
                        {
                            objInsAlarm.InsCycle = reader.GetValue(12).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(13)))
                        {
                            // BaseMonth is converted to Int16, while InsCycle beside it stays a
                            // string.
                            objInsAlarm.BaseMonth = Convert.ToInt16(reader.GetValue(13));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(14)))
                        {
                            objInsAlarm.LastInsDttm = Convert.ToDateTime(reader.GetValue(14));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(15)))
                        {
                            objInsAlarm.Comments = reader.GetValue(15).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(16)))
                        {
                            // The description columns are read with GetString, which expects a
                            // string column; the trailing ToString returns the same text.
                            objInsAlarm.TypeDescr = reader.GetString(16).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(17)))
                        {
                            objInsAlarm.STypeDescr = reader.GetString(17).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(18)))
                        {
                            objInsAlarm.InsCycleDesc = reader.GetValue(18).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(19)))
                        {
                            objInsAlarm.BaseMonthDesc = reader.GetValue(19).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(20)))
                        {
                            // AName.FullName fills ACompanyDescr and NameVendor.BusinessID fills
                            // ACompanyCode. These two properties therefore come from the vendor
                            // tables, not from the CompanyIDDesc column written on insert.
                            objInsAlarm.ACompanyDescr = reader.GetValue(20).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(21)))
                        {
                            objInsAlarm.ACompanyCode = reader.GetValue(21).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(22)))
                        {
                            objInsAlarm.IsDeviceDB = Convert.ToInt16(reader.GetValue(22));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(23)))
                        {
                            objInsAlarm.NextInsDttm = Convert.ToDateTime(reader.GetValue(23));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(24)))
                        {
                            objInsAlarm.IsTestRecords = Convert.ToInt16(reader.GetValue(24));
                        }

                    }
                }
                // The reader is closed here only when the DALUtil reports UseGlobalConnection and
                // the reader is still open.
                if (objDAL.UseGlobalConnection && !reader.IsClosed)
                {
                    reader.Close();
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
            finally
            {
                sSQL = null;
            }
            // The result is null when no row was read, so callers must check it before use.
            return objInsAlarm;
        }

        /// <summary>
        /// Lists every alarm for one registration in one jurisdiction, ordered by SeqNo, with the
        /// same joined descriptions as Select. It runs on the caller's DALUtil. The result is null
        /// only when the reader is null; an empty list means no rows matched.
        /// </summary>
        public InsAlarmList SelectAllAlarmByList(ref DALUtil objDAL, Int64 RegID, int JurisID)
        {
            StringBuilder sSQL = null;
            InsAlarm objAlarm = null;
            IDataReader reader = null;
            InsAlarmList objColl = null;
            try
            {
                // Uses the same column list and ordinals as Select, with DISTINCT added. Rows that
                // come out identical after the joins collapse to one, but two Coded rows with
                // different descriptions for one alarm would still yield two entries for that
                // alarm.
                sSQL = new StringBuilder(" SELECT distinct IA.AlarmID, IA.RegID, IA.JurisID, IA.SeqNo, IA.AlarmType, IA.SuperType, IA.CompanyID, IA.MainPanel, IA.IsAnnuc, IA.AnnucLocation, IA.CoverageArea,IA.IsInsReq, IA.InsCycle,IA.BaseMonth,  IA.LastInsDttm , IA.Notes , c.Description AlarmTypeDesc ,c1.Description SuperTypeDesc, C2.Description CycleDesc , C3.Description BaseMonthdesc ,  AN.FullName ,NV.BusinessID ,IA.DeviceDB , IA.NextInsDttm,IsTestRecords" +
                    "  FROM  InsAlarm IA  LEFT OUTER JOIN coded c on trim(c.codevalue) = trim(IA.AlarmType) and c.CodeID = 4506 and c.JurisID = IA.JurisID LEFT OUTER JOIN coded c1 on c1.codevalue = IA.SuperType and c1.CodeID = 2519 and c1.JurisID = IA.JurisID LEFT OUTER JOIN Coded C2 on C2.CodeID=2657 and trim(C2.CodeValue)=trim(IA.InsCycle) and IA.JurisID =C2.JurisID  LEFT OUTER JOIN Coded C3 on C3.CodeID=2510 and trim(C3.CodeValue)=trim(IA.BaseMonth) and IA.JurisID =C3.JurisID  LEFT OUTER JOIN Namevendor NV on IA.CompanyID = NV.NameID and IA.JurisID = NV.JurisID LEFT OUTER JOIN AName AN on AN.NameID = NV.NameID and NV.JurisID = An.JurisID and AN.SeqNo = 0 WHERE IA.RegID =" + RegID.ToString() + " AND IA.JurisID = " + JurisID.ToString()
                    + " ORDER BY IA.SeqNo");

                // This uses the DALUtil passed in; unlike Select, this method does not create one.
                reader = objDAL.GetCursor(sSQL.ToString());
                if (reader != null)
                {
                    objColl = new InsAlarmList();
                    // A new InsAlarm is built for each row, so no values carry over between rows;
                    // fields whose column fails the IsValueNull test keep their defaults.
                    while (reader.Read())
                    {
                        objAlarm = new InsAlarm();

                        if (DALUtil.IsValueNull(reader.GetValue(0)))
                        {
                            objAlarm.AlarmID = Convert.ToInt64(reader.GetValue(0));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(1)))
                        {
                            objAlarm.RegID = Convert.ToInt64(reader.GetValue(1));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(2)))
                        {
                            objAlarm.JurisID = Convert.ToInt32(reader.GetValue(2));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(3)))
                        {
                            objAlarm.SeqNo = Convert.ToInt16(reader.GetValue(3));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(4)))
                        {
                            objAlarm.AlarmType = reader.GetValue(4).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(5)))
                        {
                            objAlarm.SuperType = reader.GetValue(5).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(6)))
                        {
                            objAlarm.CompanyID = Convert.ToInt64(reader.GetValue(6));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(7)))
                        {
                            objAlarm.MainPanel = reader.GetValue(7).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(8)))
                        {
                            objAlarm.IsAnnuc = Convert.ToInt16(reader.GetValue(8));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(9)))
                        {
                            objAlarm.AnnucLocation = reader.GetValue(9).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(10)))
                        {
                            objAlarm.CoverageArea = reader.GetValue(10).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(11)))
                        {
                            objAlarm.IsInsReq = Convert.ToInt16(reader.GetValue(11));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(12)))
                        {
                            objAlarm.InsCycle = reader.GetValue(12).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(13)))
                        {
                            // BaseMonth is read as Int16 here, at ordinal 13, as in Select.
                            objAlarm.BaseMonth = Convert.ToInt16(reader.GetValue(13)); 
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(14)))
                        {
                            objAlarm.LastInsDttm = Convert.ToDateTime(reader.GetValue(14));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(15)))
                        {
                            objAlarm.Comments = reader.GetValue(15).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(16)))
                        {
                            objAlarm.TypeDescr = reader.GetString(16).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(17)))
                        {
                            objAlarm.STypeDescr = reader.GetString(17).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(18)))
                        {
                            objAlarm.InsCycleDesc = reader.GetValue(18).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(19)))
                        {
                            objAlarm.BaseMonthDesc = reader.GetValue(19).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(20)))
                        {
                            objAlarm.ACompanyDescr = reader.GetValue(20).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(21)))
                        {
                            objAlarm.ACompanyCode = reader.GetValue(21).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(22)))
                        {
                            objAlarm.IsDeviceDB = Convert.ToInt16(reader.GetValue(22));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(23)))
                        {
                            objAlarm.NextInsDttm = Convert.ToDateTime(reader.GetValue(23));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(24)))
                        {
                            objAlarm.IsTestRecords = Convert.ToInt16(reader.GetValue(24));
                        }
                        // Rows are added in reader order, which the ORDER BY makes ascending
                        // SeqNo; for example, SeqNo 5, 1 and 2 in storage come back as 1, 2, 5.
                        objColl.Add(objAlarm);
                    }

                }
                // The same close condition as in Select: the reader is closed only for a global
                // connection and only if still open.
                if (objDAL.UseGlobalConnection && !reader.IsClosed)
                {
                    reader.Close();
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
            finally
            {
                sSQL = null;
            }
            

            return objColl;
        }

        /// <summary>
        /// Returns the highest SeqNo stored for a registration. Only RegID is filtered, so the
        /// maximum spans all jurisdictions; for example, rows with SeqNo 1, 2 and 5 give 5. Sqno
        /// stays 0 when the reader is null, no row is read, or the value fails the IsValueNull
        /// test. It creates its own DALUtil.
        /// </summary>
        public int GetSquenceNo(Int64 RegID)
        { 
            DALUtil objDAL = new DALUtil();
            int Sqno = 0;
            IDataReader reader = null;
            StringBuilder sSQL = null;
            try
            {
                sSQL = new StringBuilder("SELECT Max(SeqNo) FROM InsAlarm WHERE RegID =" + RegID.ToString());
                reader = objDAL.GetCursor(sSQL.ToString());
                if (reader != null) 
                {
                    // An aggregate without GROUP BY yields a single row, so one Read is enough.
                    if (reader.Read())
                    {
                        if (DALUtil.IsValueNull(reader.GetValue(0)))
                        {
                            // Convert.ToInt32 widens the stored value, so an Int16 SeqNo fits
                            // without loss.
                            Sqno = Convert.ToInt32(reader.GetValue(0));
                        }

                    }
                }

                if (objDAL.UseGlobalConnection && !reader.IsClosed)
                {
                    reader.Close();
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
            finally
            {
                sSQL = null;
            }
            return Sqno;
        }

        /// <summary>
        /// Lists only the alarms of a registration whose DeviceDB is above zero, reading the bare
        /// InsAlarm table with no joins. Description properties therefore stay unset and
        /// NextInsDttm is not loaded. With no ORDER BY, rows come in whatever order the database
        /// returns. This overload creates its own DALUtil and returns List&lt;InsAlarm&gt; rather
        /// than InsAlarmList.
        /// </summary>
        public List<InsAlarm> SelectAllAlarmByList(Int64 RegID)
        {
            List<InsAlarm> listInsAlarm = null;
            StringBuilder sSQL = null;
            InsAlarm objAlarm = null;
            IDataReader reader = null;

            try
            {
                // The ordinals differ from the joined queries: 13 is LastInsDttm, 14 DeviceDB, 15
                // BaseMonth, 16 Notes and 17 IsTestRecords. The reads below must follow this list,
                // not the one in Select.
                sSQL = new StringBuilder(" SELECT AlarmID, RegID, JurisID, SeqNo, AlarmType, SuperType, CompanyID, MainPanel, IsAnnuc, AnnucLocation, CoverageArea, IsInsReq, InsCycle, LastInsDttm , DeviceDB,BaseMonth,Notes,IsTestRecords " +
                   " FROM  InsAlarm  WHERE RegID = " + RegID.ToString() + " AND DeviceDB > 0 ");

                DALUtil objDAL = new DALUtil();
                listInsAlarm = null;
                // This query runs on the DALUtil created just above, not on any caller's.
                reader = objDAL.GetCursor(sSQL.ToString());
                if (reader != null)
                {
                    // An empty list is returned when no rows match; the result is null only when
                    // the reader itself is null.
                    listInsAlarm = new List<InsAlarm>();
                    while (reader.Read())
                    {
                        objAlarm = new InsAlarm();

                        if (DALUtil.IsValueNull(reader.GetValue(0)))
                        {
                            objAlarm.AlarmID = Convert.ToInt64(reader.GetValue(0));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(1)))
                        {
                            objAlarm.RegID = Convert.ToInt64(reader.GetValue(1));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(2)))
                        {
                            objAlarm.JurisID = Convert.ToInt32(reader.GetValue(2));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(3)))
                        {
                            objAlarm.SeqNo = Convert.ToInt16(reader.GetValue(3));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(4)))
                        {
                            objAlarm.AlarmType = reader.GetValue(4).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(5)))
                        {
                            objAlarm.SuperType = reader.GetValue(5).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(6)))
                        {
                            objAlarm.CompanyID = Convert.ToInt64(reader.GetValue(6));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(7)))
                        {
                            objAlarm.MainPanel = reader.GetValue(7).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(8)))
                        {
                            objAlarm.IsAnnuc = Convert.ToInt16(reader.GetValue(8));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(9)))
                        {
                            objAlarm.AnnucLocation = reader.GetValue(9).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(10)))
                        {
                            objAlarm.CoverageArea = reader.GetValue(10).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(11)))
                        {
                            // IsInsReq and InsCycle use the typed getters GetInt16 and GetString,
                            // which expect the column's provider type to match. The joined queries
                            // use Convert instead, which accepts any convertible value.
                            objAlarm.IsInsReq = reader.GetInt16(11);
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(12)))
                        {
                            objAlarm.InsCycle = reader.GetString(12);
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(13)))
                        {
                            // LastInsDttm sits at ordinal 13 here, where the joined queries read
                            // BaseMonth.
                            objAlarm.LastInsDttm = Convert.ToDateTime(reader.GetValue(13));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(14)))
                        {
                            objAlarm.IsDeviceDB = Convert.ToInt16(reader.GetValue(14));
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(15)))
                        {
                            // BaseMonth sits at ordinal 15 here, not 13 as in the joined queries.
                            objAlarm.BaseMonth = Convert.ToInt16(reader.GetValue(15)); 
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(16)))
                        {
                            // Notes is read into Comments, matching the mapping used on insert and
                            // update.
                            objAlarm.Comments = reader.GetValue(16).ToString();
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(17)))
                        {
                            objAlarm.IsTestRecords = Convert.ToInt16(reader.GetValue(17));
                        }
                        listInsAlarm.Add(objAlarm);
                    }

                }
                if (objDAL.UseGlobalConnection && !reader.IsClosed)
                {
                    reader.Close();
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
            finally
            {
                sSQL = null;
                // Clearing objAlarm does not affect the result, because each added object is still
                // referenced by listInsAlarm.
                objAlarm = null;
            }
            return listInsAlarm;
        }

        #endregion "Get"
    }
}
