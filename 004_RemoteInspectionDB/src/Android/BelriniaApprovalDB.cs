/*
 * Maps an inspection approval object to and from rows of the BelriniaApproval table through the
 * DALUtil layer, with every row keyed by ApprovalID. Insert, Update, Delete and
 * DeviceUpdateApprovalLog work on a DALUtil the caller passes by ref. Select and
 * InsertDeviceApprovalActivityLog create their own DALUtil instead. The write methods build the
 * same column list from the object. An insert stamps CreatedDttm with the current time, while an
 * update writes back the CreatedDttm the object carries. The class keeps no fields, so calls share
 * no state and can be made in any order.
 */
using System;
using System.Data;
using System.Text;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;

namespace RemoteInspection.DB.Android
{
    /// <summary>
    /// Purpose : Object for Database access for BelriniaApproval.
    /// </summary>
    public class BelriniaApprovalDB
    {
        /// <summary>
        /// Constructor's Method.
        /// </summary>
        public BelriniaApprovalDB()
        {
        }

        /// <summary>
        /// Insert a new BelriniaApproval Record.
        /// </summary>
        /// <param name="objDAL">DALUtil</param>
        /// <param name="objBelriniaApproval">BelriniaApproval</param>
        public void Insert(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.BelriniaApproval objBelriniaApproval)
        {
            // The parameter list is built fresh on each call and is handed to objDAL.Insert only
            // after every column has been added. If reading a property of the object throws first,
            // no insert is attempted.
            DALParamList objParamList = new DALParamList();
            try
            {
                // Each field below is added together with the object's matching IsNull flag, and
                // both are read from the same object. Together with CreatedPFID and CreatedDttm,
                // these are the same thirty columns that Select reads back.
                objParamList.Add("ApprovalID", objBelriniaApproval.ApprovalID, objBelriniaApproval.ApprovalIDIsNull);
                objParamList.Add("JurisID", objBelriniaApproval.JurisID, objBelriniaApproval.JurisIDIsNull);
                objParamList.Add("SeqNo", objBelriniaApproval.SeqNo, objBelriniaApproval.SeqNoIsNull);
                // RefType is fourth in this list but last in Select's column text. A new column
                // must be added here by name and in Select by index, and the two orders need not
                // agree.
                objParamList.Add("RefType", objBelriniaApproval.RefType, objBelriniaApproval.RefTypeIsNull);
                objParamList.Add("RefID", objBelriniaApproval.RefID, objBelriniaApproval.RefIDIsNull);
                objParamList.Add("OffPFID", objBelriniaApproval.OffPFID, objBelriniaApproval.OffPFIDIsNull);
                objParamList.Add("RptType", objBelriniaApproval.RptType, objBelriniaApproval.RptTypeIsNull);
                objParamList.Add("RptDttm", objBelriniaApproval.RptDttm, objBelriniaApproval.RptDttmIsNull);
                objParamList.Add("RptStatus", objBelriniaApproval.RptStatus, objBelriniaApproval.RptStatusIsNull);
                objParamList.Add("StatusDttm", objBelriniaApproval.StatusDttm, objBelriniaApproval.StatusDttmIsNull);
                objParamList.Add("KeyPFID", objBelriniaApproval.KeyPFID, objBelriniaApproval.KeyPFIDIsNull);
                objParamList.Add("KeyDtm", objBelriniaApproval.KeyDtm, objBelriniaApproval.KeyDtmIsNull);
                objParamList.Add("ChgPFID", objBelriniaApproval.ChgPFID, objBelriniaApproval.ChgPFIDIsNull);
                objParamList.Add("ChgDttm", objBelriniaApproval.ChgDttm, objBelriniaApproval.ChgDttmIsNull);
                objParamList.Add("AppPFID", objBelriniaApproval.AppPFID, objBelriniaApproval.AppPFIDIsNull);
                objParamList.Add("AppDttm", objBelriniaApproval.AppDttm, objBelriniaApproval.AppDttmIsNull);
                objParamList.Add("SecondAppPFID", objBelriniaApproval.SecondAppPFID, objBelriniaApproval.SecondAppPFIDIsNull);
                objParamList.Add("SecondAppDttm", objBelriniaApproval.SecondAppDttm, objBelriniaApproval.SecondAppDttmIsNull);
                // LockPFID and LockDttm are each written with their own null flag.
                objParamList.Add("LockPFID", objBelriniaApproval.LockPFID, objBelriniaApproval.LockPFIDIsNull);
                objParamList.Add("LockDttm", objBelriniaApproval.LockDttm, objBelriniaApproval.LockDttmIsNull);
                objParamList.Add("RejCount", objBelriniaApproval.RejCount, objBelriniaApproval.RejCountIsNull);
                objParamList.Add("SvrPFID", objBelriniaApproval.SvrPFID, objBelriniaApproval.SvrPFIDIsNull);
                objParamList.Add("SvrDiv", objBelriniaApproval.SvrDiv, objBelriniaApproval.SvrDivIsNull);
                objParamList.Add("SvrSec", objBelriniaApproval.SvrSec, objBelriniaApproval.SvrSecIsNull);
                objParamList.Add("SvrSquad", objBelriniaApproval.SvrSquad, objBelriniaApproval.SvrSquadIsNull);
                objParamList.Add("CurPFID", objBelriniaApproval.CurPFID, objBelriniaApproval.CurPFIDIsNull);
                objParamList.Add("IsSign", objBelriniaApproval.IsSign, objBelriniaApproval.IsSignIsNull);
                // Select reads AppRptData back with GetValue and casts it to byte[], so the stored
                // value must come back from the database as binary for that cast to succeed.
                objParamList.Add("AppRptData", objBelriniaApproval.AppRptData, objBelriniaApproval.AppRptDataIsNull);
                // CreatedPFID is the only value added without an IsNull flag, so the object's null
                // flag for it is never consulted here.
                objParamList.Add("CreatedPFID", objBelriniaApproval.CreatedPFID);
                // CreatedDttm comes from the local clock through DateTime.Now, not from the
                // object, so any CreatedDttm the caller set is ignored on insert. Update later
                // writes the object's own value back.
                objParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                // The insert goes through the caller's DALUtil. This method neither creates that
                // instance nor discards it.
                objDAL.Insert("BelriniaApproval", objParamList);
            }
            catch (ZENDATROException ex)
            {
                // Both catch blocks rethrow the caught exception, so every failure reaches the
                // caller, and neither exception type gets handling of its own.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // These assignments clear only the method's local references. The caller's object
                // keeps its fields, and the caller's objDAL, passed by ref, is left untouched.
                objBelriniaApproval = null;
                objParamList = null;
            }
        }


        /// <summary>
        /// Update a BelriniaApproval Triggered from middleware
        /// </summary>
        /// <param name="objDAL">DALUtil</param>
        /// <param name="objBelriniaApproval">BelriniaApproval</param>
        public void Update(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.BelriniaApproval objBelriniaApproval)
        {
            // Update builds a value list and a separate where list. The value list matches Insert
            // column for column, except that CreatedDttm comes from the object.
            DALParamList objParamList = new DALParamList();
            DALWhereList objWhereList = new DALWhereList();
            try
            {
                // ApprovalID is both written and used as the filter. If a caller changes the key
                // on the object, the filter searches for the new value, so this method cannot
                // rename an existing row's key.
                objParamList.Add("ApprovalID", objBelriniaApproval.ApprovalID, objBelriniaApproval.ApprovalIDIsNull);
                objParamList.Add("JurisID", objBelriniaApproval.JurisID, objBelriniaApproval.JurisIDIsNull);
                objParamList.Add("SeqNo", objBelriniaApproval.SeqNo, objBelriniaApproval.SeqNoIsNull);
                objParamList.Add("RefType", objBelriniaApproval.RefType, objBelriniaApproval.RefTypeIsNull);
                objParamList.Add("RefID", objBelriniaApproval.RefID, objBelriniaApproval.RefIDIsNull);
                objParamList.Add("OffPFID", objBelriniaApproval.OffPFID, objBelriniaApproval.OffPFIDIsNull);
                objParamList.Add("RptType", objBelriniaApproval.RptType, objBelriniaApproval.RptTypeIsNull);
                objParamList.Add("RptDttm", objBelriniaApproval.RptDttm, objBelriniaApproval.RptDttmIsNull);
                objParamList.Add("RptStatus", objBelriniaApproval.RptStatus, objBelriniaApproval.RptStatusIsNull);
                objParamList.Add("StatusDttm", objBelriniaApproval.StatusDttm, objBelriniaApproval.StatusDttmIsNull);
                objParamList.Add("KeyPFID", objBelriniaApproval.KeyPFID, objBelriniaApproval.KeyPFIDIsNull);
                objParamList.Add("KeyDtm", objBelriniaApproval.KeyDtm, objBelriniaApproval.KeyDtmIsNull);
                objParamList.Add("ChgPFID", objBelriniaApproval.ChgPFID, objBelriniaApproval.ChgPFIDIsNull);
                objParamList.Add("ChgDttm", objBelriniaApproval.ChgDttm, objBelriniaApproval.ChgDttmIsNull);
                objParamList.Add("AppPFID", objBelriniaApproval.AppPFID, objBelriniaApproval.AppPFIDIsNull);
                objParamList.Add("AppDttm", objBelriniaApproval.AppDttm, objBelriniaApproval.AppDttmIsNull);
                objParamList.Add("SecondAppPFID", objBelriniaApproval.SecondAppPFID, objBelriniaApproval.SecondAppPFIDIsNull);
                objParamList.Add("SecondAppDttm", objBelriniaApproval.SecondAppDttm, objBelriniaApproval.SecondAppDttmIsNull);
                // LockPFID and LockDttm are each written with their own null flag, the same as in Insert.
                objParamList.Add("LockPFID", objBelriniaApproval.LockPFID, objBelriniaApproval.LockPFIDIsNull);
                objParamList.Add("LockDttm", objBelriniaApproval.LockDttm, objBelriniaApproval.LockDttmIsNull);
                objParamList.Add("RejCount", objBelriniaApproval.RejCount, objBelriniaApproval.RejCountIsNull);
                objParamList.Add("SvrPFID", objBelriniaApproval.SvrPFID, objBelriniaApproval.SvrPFIDIsNull);
                objParamList.Add("SvrDiv", objBelriniaApproval.SvrDiv, objBelriniaApproval.SvrDivIsNull);
                objParamList.Add("SvrSec", objBelriniaApproval.SvrSec, objBelriniaApproval.SvrSecIsNull);
                objParamList.Add("SvrSquad", objBelriniaApproval.SvrSquad, objBelriniaApproval.SvrSquadIsNull);
                objParamList.Add("CurPFID", objBelriniaApproval.CurPFID, objBelriniaApproval.CurPFIDIsNull);
                objParamList.Add("IsSign", objBelriniaApproval.IsSign, objBelriniaApproval.IsSignIsNull);
                objParamList.Add("AppRptData", objBelriniaApproval.AppRptData, objBelriniaApproval.AppRptDataIsNull);
                objParamList.Add("CreatedPFID", objBelriniaApproval.CreatedPFID);
                // CreatedDttm and CreatedPFID are taken from the object, so they keep the
                // creation values the object carries.
                objParamList.Add("CreatedDttm", objBelriniaApproval.CreatedDttm, DALDBType.DateTime, 0);

                // Only rows whose ApprovalID equals the object's are targeted, and every listed
                // column in them is rewritten from the object. A caller that changes a few fields
                // should start from a fully loaded object, such as one returned by Select, so the
                // other columns are written back with their current values.
                objWhereList.Add("ApprovalID", Operator.EQ, objBelriniaApproval.ApprovalID);
                objDAL.Update("BelriniaApproval", objParamList, objWhereList);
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
                // As in Insert, only local references are cleared, and the caller's object and
                // DALUtil are unaffected.
                objBelriniaApproval = null;
                objParamList = null;
                objWhereList = null;
            }
        }

        /// <summary>
        /// Delete a BelriniaApproval. This will be called by Middleware
        /// </summary>
        /// <param name="objDAL">DALUtil</param>
        /// <param name="ApprovalID">ApprovalID</param>
        public void Delete(ref DALUtil objDAL, long ApprovalID)
        {
            // Delete filters on ApprovalID alone. Whether a key that matches no row counts as an
            // error is decided by objDAL.Delete, since no check is made here.
            DALWhereList objWhereList = new DALWhereList();
            try
            {
                objWhereList.Add("ApprovalID", Operator.EQ, ApprovalID);
                objDAL.Delete("BelriniaApproval", objWhereList);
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
                // ApprovalID is a by-value parameter, so resetting it to long.MinValue does not
                // change the caller's variable.
                ApprovalID = long.MinValue;
                objWhereList = null;
            }
        }

        /// <summary>
        /// Select a BelriniaApproval based on PK
        /// </summary>
        /// <param name="ApprovalID">ApprovalID</param>
        /// <returns>BelriniaApproval</returns>
        public ZENDATRO.Phoenix.Object.Inspection.BelriniaApproval Select(long ApprovalID)
        {
            // The reads below go by position, so columns must stay
            // in this order: moving or adding one shifts every later index. RefType is listed
            // last, at index 29.
            StringBuilder sbSelect = new StringBuilder("ApprovalID , JurisID, SeqNo , RefID , OffPFID , RptType , " +
                                                       "RptDttm , RptStatus , StatusDttm , " +
                                                       "KeyPFID , KeyDtm , ChgPFID , ChgDttm , " +
                                                       "AppPFID , AppDttm , SecondAppPFID , SecondAppDttm , " +
                                                       "LockPFID , LockDttm , RejCount , SvrPFID , " +
                                                       "SvrDiv , SvrSec , SvrSquad , CurPFID , " +
                                                       "IsSign , AppRptData , CreatedPFID , CreatedDttm , RefType");

            // The reader is declared outside the try block so that the finally block can close it.
            // objBelriniaApproval stays null unless a row is read, and that null is how a caller
            // learns that no row matched.
            IDataReader reader = null;
            ZENDATRO.Phoenix.Object.Inspection.BelriniaApproval objBelriniaApproval = null;

            try
            {
                // Unlike the write methods, Select takes no DALUtil from the caller and creates
                // its own, so it can be called without one.
                DALUtil objDAL = new DALUtil();
                DALWhereList whereList = new DALWhereList();
                whereList.Add("ApprovalID", Operator.EQ, ApprovalID);
                // GetCursor receives the table name, the comma-separated column text and the
                // filter. The numbered reads below assume the reader's columns follow the order
                // written in sbSelect.
                reader = objDAL.GetCursor("BelriniaApproval", sbSelect.ToString(), whereList);

                // Only the first row is read. If GetCursor returns no reader, or the key matches
                // no row, the method returns null. Any later matching row is ignored.
                if (null != reader && reader.Read())
                {
                    objBelriniaApproval = new ZENDATRO.Phoenix.Object.Inspection.BelriniaApproval();
                    // A column is copied only when it is not DBNull, so a null column leaves that
                    // property at its value on a new object. Each typed getter must match the
                    // stored type: JurisID at index 1 is read as Int32, and SeqNo at index 2 as
                    // Int16.
                    if (!reader.IsDBNull(0)) { objBelriniaApproval.ApprovalID = reader.GetInt64(0); }
                    if (!reader.IsDBNull(1)) { objBelriniaApproval.JurisID = reader.GetInt32(1); }
                    if (!reader.IsDBNull(2)) { objBelriniaApproval.SeqNo = reader.GetInt16(2); }
                    if (!reader.IsDBNull(3)) { objBelriniaApproval.RefID = reader.GetInt64(3); }
                    if (!reader.IsDBNull(4)) { objBelriniaApproval.OffPFID = reader.GetInt64(4); }
                    // RptType, RptStatus and the three Svr division fields are read as strings,
                    // while every PFID column is read as Int64.
                    if (!reader.IsDBNull(5)) { objBelriniaApproval.RptType = reader.GetString(5); }
                    if (!reader.IsDBNull(6)) { objBelriniaApproval.RptDttm = reader.GetDateTime(6); }
                    if (!reader.IsDBNull(7)) { objBelriniaApproval.RptStatus = reader.GetString(7); }
                    if (!reader.IsDBNull(8)) { objBelriniaApproval.StatusDttm = reader.GetDateTime(8); }
                    if (!reader.IsDBNull(9)) { objBelriniaApproval.KeyPFID = reader.GetInt64(9); }
                    if (!reader.IsDBNull(10)) { objBelriniaApproval.KeyDtm = reader.GetDateTime(10); }
                    if (!reader.IsDBNull(11)) { objBelriniaApproval.ChgPFID = reader.GetInt64(11); }
                    if (!reader.IsDBNull(12)) { objBelriniaApproval.ChgDttm = reader.GetDateTime(12); }
                    if (!reader.IsDBNull(13)) { objBelriniaApproval.AppPFID = reader.GetInt64(13); }
                    if (!reader.IsDBNull(14)) { objBelriniaApproval.AppDttm = reader.GetDateTime(14); }
                    if (!reader.IsDBNull(15)) { objBelriniaApproval.SecondAppPFID = reader.GetInt64(15); }
                    if (!reader.IsDBNull(16)) { objBelriniaApproval.SecondAppDttm = reader.GetDateTime(16); }
                    if (!reader.IsDBNull(17)) { objBelriniaApproval.LockPFID = reader.GetInt64(17); }
                    if (!reader.IsDBNull(18)) { objBelriniaApproval.LockDttm = reader.GetDateTime(18); }
                    // RejCount is read with GetInt16, as are SeqNo and IsSign. If one of these
                    // columns is widened to a larger integer type, its getter here has to change
                    // as well.
                    if (!reader.IsDBNull(19)) { objBelriniaApproval.RejCount = reader.GetInt16(19); }
                    if (!reader.IsDBNull(20)) { objBelriniaApproval.SvrPFID = reader.GetInt64(20); }
                    if (!reader.IsDBNull(21)) { objBelriniaApproval.SvrDiv = reader.GetString(21); }
                    if (!reader.IsDBNull(22)) { objBelriniaApproval.SvrSec = reader.GetString(22); }
                    if (!reader.IsDBNull(23)) { objBelriniaApproval.SvrSquad = reader.GetString(23); }
                    if (!reader.IsDBNull(24)) { objBelriniaApproval.CurPFID = reader.GetInt64(24); }
                    if (!reader.IsDBNull(25)) { objBelriniaApproval.IsSign = reader.GetInt16(25); }
                    // AppRptData is fetched with GetValue and cast to byte[], so a value of any
                    // other type in this column throws InvalidCastException here, and the catch
                    // below rethrows it.
                    if (!reader.IsDBNull(26)) { objBelriniaApproval.AppRptData = (byte[])reader.GetValue(26); }
                    if (!reader.IsDBNull(27)) { objBelriniaApproval.CreatedPFID = reader.GetInt64(27); }
                    if (!reader.IsDBNull(28)) { objBelriniaApproval.CreatedDttm = reader.GetDateTime(28); }
                    // RefType is read last and as Int32, although it is the fourth entry in the
                    // insert lists. As a worked example, inserting one new column before RefType
                    // in sbSelect moves this read from index 29 to 30.
                    if (!reader.IsDBNull(29)) { objBelriniaApproval.RefType = reader.GetInt32(29); }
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
                // The reader is closed here so it is closed even when a read above fails.
                if (reader != null && !reader.IsClosed) { reader.Close(); }
                // sbSelect and ApprovalID are locals, so clearing them has no effect once the
                // method returns.
                sbSelect = null;
                ApprovalID = long.MinValue;
            }

            // The object is returned after the finally block has closed the reader, so the caller
            // gets a plain object and no open cursor from this call.
            return objBelriniaApproval;
        }


        #region DeviceBelriniaApproval
        /// <summary>
        /// Unlike Insert, this method assigns a new ApprovalID itself, writes the row on a DALUtil
        /// it creates, and returns the new key. The passed object also receives that ApprovalID, so
        /// the caller can read the key from either the object or the return value.
        /// </summary>
        public long InsertDeviceApprovalActivityLog(ZENDATRO.Phoenix.Object.Inspection.BelriniaApproval objBelriniaApproval)
        {
            // The local starts at long.MinValue. If the counter call or the insert throws, the
            // exception propagates, and no value is returned.
            long intApprovalID = long.MinValue;
            DALUtil objDAL = new DALUtil();
            DALParamList objParamList = new DALParamList();

            try
            {
                // The chained assignment stores the counter result in both the object and
                // intApprovalID, overwriting any ApprovalID the caller had set. GetCounterID
                // receives the object's JurisID and this method's objDAL by ref, and the insert
                // below uses that same objDAL.
                intApprovalID = objBelriniaApproval.ApprovalID = ZENDATRO.Global.Helper.ZENDATROCounter.GetCounterID(objBelriniaApproval.JurisID, ref objDAL);
                // From here the column list matches Insert, except that ApprovalID now holds the
                // value from the counter rather than the caller's.
                objParamList.Add("ApprovalID", objBelriniaApproval.ApprovalID, objBelriniaApproval.ApprovalIDIsNull);
                objParamList.Add("JurisID", objBelriniaApproval.JurisID, objBelriniaApproval.JurisIDIsNull);
                objParamList.Add("SeqNo", objBelriniaApproval.SeqNo, objBelriniaApproval.SeqNoIsNull);
                objParamList.Add("RefType", objBelriniaApproval.RefType, objBelriniaApproval.RefTypeIsNull);
                objParamList.Add("RefID", objBelriniaApproval.RefID, objBelriniaApproval.RefIDIsNull);
                objParamList.Add("OffPFID", objBelriniaApproval.OffPFID, objBelriniaApproval.OffPFIDIsNull);
                objParamList.Add("RptType", objBelriniaApproval.RptType, objBelriniaApproval.RptTypeIsNull);
                objParamList.Add("RptDttm", objBelriniaApproval.RptDttm, objBelriniaApproval.RptDttmIsNull);
                objParamList.Add("RptStatus", objBelriniaApproval.RptStatus, objBelriniaApproval.RptStatusIsNull);
                objParamList.Add("StatusDttm", objBelriniaApproval.StatusDttm, objBelriniaApproval.StatusDttmIsNull);
                objParamList.Add("KeyPFID", objBelriniaApproval.KeyPFID, objBelriniaApproval.KeyPFIDIsNull);
                objParamList.Add("KeyDtm", objBelriniaApproval.KeyDtm, objBelriniaApproval.KeyDtmIsNull);
                objParamList.Add("ChgPFID", objBelriniaApproval.ChgPFID, objBelriniaApproval.ChgPFIDIsNull);
                objParamList.Add("ChgDttm", objBelriniaApproval.ChgDttm, objBelriniaApproval.ChgDttmIsNull);
                objParamList.Add("AppPFID", objBelriniaApproval.AppPFID, objBelriniaApproval.AppPFIDIsNull);
                objParamList.Add("AppDttm", objBelriniaApproval.AppDttm, objBelriniaApproval.AppDttmIsNull);
                objParamList.Add("SecondAppPFID", objBelriniaApproval.SecondAppPFID, objBelriniaApproval.SecondAppPFIDIsNull);
                objParamList.Add("SecondAppDttm", objBelriniaApproval.SecondAppDttm, objBelriniaApproval.SecondAppDttmIsNull);
                // LockPFID and LockDttm are each written with their own null flag, the same as in Insert.
                objParamList.Add("LockPFID", objBelriniaApproval.LockPFID, objBelriniaApproval.LockPFIDIsNull);
                objParamList.Add("LockDttm", objBelriniaApproval.LockDttm, objBelriniaApproval.LockDttmIsNull);
                objParamList.Add("RejCount", objBelriniaApproval.RejCount, objBelriniaApproval.RejCountIsNull);
                objParamList.Add("SvrPFID", objBelriniaApproval.SvrPFID, objBelriniaApproval.SvrPFIDIsNull);
                objParamList.Add("SvrDiv", objBelriniaApproval.SvrDiv, objBelriniaApproval.SvrDivIsNull);
                objParamList.Add("SvrSec", objBelriniaApproval.SvrSec, objBelriniaApproval.SvrSecIsNull);
                objParamList.Add("SvrSquad", objBelriniaApproval.SvrSquad, objBelriniaApproval.SvrSquadIsNull);
                objParamList.Add("CurPFID", objBelriniaApproval.CurPFID, objBelriniaApproval.CurPFIDIsNull);
                objParamList.Add("IsSign", objBelriniaApproval.IsSign, objBelriniaApproval.IsSignIsNull);
                objParamList.Add("AppRptData", objBelriniaApproval.AppRptData, objBelriniaApproval.AppRptDataIsNull);
                objParamList.Add("CreatedPFID", objBelriniaApproval.CreatedPFID);
                // As in Insert, CreatedDttm is stamped with the current local time and not taken
                // from the object.
                objParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                // If this insert throws, the object already holds the new ApprovalID assigned
                // above, but the method returns no key.
                objDAL.Insert("BelriniaApproval", objParamList);
            }
            catch (ZENDATROException ex)
            {
                // Only ZENDATROException is caught and rethrown. Any other exception passes
                // through the finally block and propagates as well, so both kinds reach the
                // caller.
                throw ex;
            }
            finally
            {
                // Setting objDAL to null drops only the local reference to the instance this
                // method created.
                objParamList = null;
                objBelriniaApproval = null;
                objDAL = null;
            }

            return intApprovalID;
        }

        /// <summary>
        /// This runs the same steps as Update: every column is rewritten from the object, and the
        /// row is matched by ApprovalID, through the caller's DALUtil passed by ref.
        /// </summary>
        public void DeviceUpdateApprovalLog(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.BelriniaApproval objBelriniaApproval)
        {
            DALParamList objParamList = new DALParamList();
            DALWhereList objWhereList = new DALWhereList();
            try
            {
                objParamList.Add("ApprovalID", objBelriniaApproval.ApprovalID, objBelriniaApproval.ApprovalIDIsNull);
                objParamList.Add("JurisID", objBelriniaApproval.JurisID, objBelriniaApproval.JurisIDIsNull);
                objParamList.Add("SeqNo", objBelriniaApproval.SeqNo, objBelriniaApproval.SeqNoIsNull);
                objParamList.Add("RefType", objBelriniaApproval.RefType, objBelriniaApproval.RefTypeIsNull);
                objParamList.Add("RefID", objBelriniaApproval.RefID, objBelriniaApproval.RefIDIsNull);
                objParamList.Add("OffPFID", objBelriniaApproval.OffPFID, objBelriniaApproval.OffPFIDIsNull);
                objParamList.Add("RptType", objBelriniaApproval.RptType, objBelriniaApproval.RptTypeIsNull);
                objParamList.Add("RptDttm", objBelriniaApproval.RptDttm, objBelriniaApproval.RptDttmIsNull);
                objParamList.Add("RptStatus", objBelriniaApproval.RptStatus, objBelriniaApproval.RptStatusIsNull);
                objParamList.Add("StatusDttm", objBelriniaApproval.StatusDttm, objBelriniaApproval.StatusDttmIsNull);
                objParamList.Add("KeyPFID", objBelriniaApproval.KeyPFID, objBelriniaApproval.KeyPFIDIsNull);
                objParamList.Add("KeyDtm", objBelriniaApproval.KeyDtm, objBelriniaApproval.KeyDtmIsNull);
                objParamList.Add("ChgPFID", objBelriniaApproval.ChgPFID, objBelriniaApproval.ChgPFIDIsNull);
                objParamList.Add("ChgDttm", objBelriniaApproval.ChgDttm, objBelriniaApproval.ChgDttmIsNull);
                objParamList.Add("AppPFID", objBelriniaApproval.AppPFID, objBelriniaApproval.AppPFIDIsNull);
                objParamList.Add("AppDttm", objBelriniaApproval.AppDttm, objBelriniaApproval.AppDttmIsNull);
                objParamList.Add("SecondAppPFID", objBelriniaApproval.SecondAppPFID, objBelriniaApproval.SecondAppPFIDIsNull);
                objParamList.Add("SecondAppDttm", objBelriniaApproval.SecondAppDttm, objBelriniaApproval.SecondAppDttmIsNull);
                // LockPFID and LockDttm are each written with their own null flag, the same as in Insert.
                objParamList.Add("LockPFID", objBelriniaApproval.LockPFID, objBelriniaApproval.LockPFIDIsNull);
                objParamList.Add("LockDttm", objBelriniaApproval.LockDttm, objBelriniaApproval.LockDttmIsNull);
                objParamList.Add("RejCount", objBelriniaApproval.RejCount, objBelriniaApproval.RejCountIsNull);
                objParamList.Add("SvrPFID", objBelriniaApproval.SvrPFID, objBelriniaApproval.SvrPFIDIsNull);
                objParamList.Add("SvrDiv", objBelriniaApproval.SvrDiv, objBelriniaApproval.SvrDivIsNull);
                objParamList.Add("SvrSec", objBelriniaApproval.SvrSec, objBelriniaApproval.SvrSecIsNull);
                objParamList.Add("SvrSquad", objBelriniaApproval.SvrSquad, objBelriniaApproval.SvrSquadIsNull);
                objParamList.Add("CurPFID", objBelriniaApproval.CurPFID, objBelriniaApproval.CurPFIDIsNull);
                objParamList.Add("IsSign", objBelriniaApproval.IsSign, objBelriniaApproval.IsSignIsNull);
                objParamList.Add("AppRptData", objBelriniaApproval.AppRptData, objBelriniaApproval.AppRptDataIsNull);
                objParamList.Add("CreatedPFID", objBelriniaApproval.CreatedPFID);
                // CreatedDttm and CreatedPFID are taken from the object, the same as in Update, so
                // they keep the creation values the object carries.
                objParamList.Add("CreatedDttm", objBelriniaApproval.CreatedDttm, DALDBType.DateTime, 0);

                // As in Update, the filter uses the object's ApprovalID, so the object must carry
                // the key of an existing row, such as one assigned by
                // InsertDeviceApprovalActivityLog or read by Select.
                objWhereList.Add("ApprovalID", Operator.EQ, objBelriniaApproval.ApprovalID);
                objDAL.Update("BelriniaApproval", objParamList, objWhereList);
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
                objParamList = null;
                objWhereList = null;
                objBelriniaApproval = null;
            }
        }
        #endregion
    }
}
