/*
 * Maps rows of the InsHistory table to and from InsHistory objects. Writers either fill a
 * DALParamList with one entry per column, each paired with that property's IsNull flag, and hand
 * it to DALUtil.Insert or Update, or they build SQL text by concatenation and send it to Execute
 * or Update. Readers open a cursor, copy columns by position into new InsHistory objects and
 * return one object, an InsHistoryList or a single value. Methods taking ref DALUtil run on the
 * caller's instance; the rest create their own. The IsLatest flag is shared state: some methods
 * clear or set it, and several readers filter on IsLatest = 1.
 */
using System;
using System.Text;
using System.Data;
using ZENDATRO.Global.Helper;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;


namespace RemoteInspection.DB
 {
    /// <summary>
    /// Declares no fields, so an instance carries nothing between calls and any instance can serve
    /// any method; every result comes only from the arguments and the database.
    /// </summary>
    public class InsHistoryDB
    {
        public InsHistoryDB()
        {
        }

        /// <summary>
        /// Prepares a string for a single-quoted SQL literal by doubling each single quote, so it's
        /// becomes it''s and the statement still parses. Only string values go through it; numbers
        /// and dates are placed in SQL text with ToString.
        /// </summary>
        private static string SqlText(string value)
        {
            // A null value becomes an empty string, so a column written through this helper gets
            // '' rather than NULL.
            if (value == null)
                return "";
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Adds one row to InsHistory from the object's properties, using the InsHistoryID already
        /// set on the object; unlike InsertInProgressIns it fetches no new ID, so the caller
        /// supplies it. RefID, ReInsDttm and IsInsCancelled are not in the list, so the insert
        /// leaves those columns to whatever the table gives an omitted column.
        /// </summary>
        public void Insert(ref DALUtil objDAL, InsHistory objInsHistory)
        {
            DALParamList oPL = null;

            try {
                oPL = new DALParamList();
                // Each Add passes a value together with its IsNull flag, so DALParamList receives
                // both for every column rather than the value alone.
                oPL.Add("InsHistoryID", objInsHistory.InsHistoryID, objInsHistory.InsHistoryIDIsNull);
                oPL.Add("RegID", objInsHistory.RegID, objInsHistory.RegIDIsNull);
                oPL.Add("JurisID", objInsHistory.JurisID, objInsHistory.JurisIDIsNull);
                oPL.Add("InsPFID", objInsHistory.InsPFID, objInsHistory.InsPFIDIsNull);
                // CreatedDttm goes in without a DALDBType, while the two inspection times below
                // carry an explicit one.
                oPL.Add("CreatedDttm", objInsHistory.CreatedDttm, objInsHistory.CreatedDttmIsNull);
                oPL.Add("CreatedPFID", objInsHistory.CreatedPFID, objInsHistory.CreatedPFIDIsNull);
                oPL.Add("FireStationID", objInsHistory.FireStationID, objInsHistory.FireStationIDIsNull);

                // InsBeginDttm and InsEndDttm are the only parameters in this list given
                // DALDBType.DateTime.
                oPL.Add("InsBeginDttm", objInsHistory.InsBeginDttm, objInsHistory.InsBeginDttmIsNull, DALDBType.DateTime);
                oPL.Add("InsEndDttm", objInsHistory.InsEndDttm, objInsHistory.InsEndDttmIsNull, DALDBType.DateTime);

                oPL.Add("TotalMin", objInsHistory.TotalMin, objInsHistory.TotalMinIsNull);
                oPL.Add("IsNoViolation", objInsHistory.IsNoViolation, objInsHistory.IsNoViolationIsNull);
                oPL.Add("IsNoEntry", objInsHistory.IsNoEntry, objInsHistory.IsNoEntryIsNull);
                oPL.Add("IsLatest", objInsHistory.IsLatest, objInsHistory.IsLatestIsNull);
                oPL.Add("InsStatus", objInsHistory.InsStatus, objInsHistory.InsStatusIsNull);
                oPL.Add("Custom1", objInsHistory.Custom1, objInsHistory.Custom1IsNull);
                oPL.Add("InsPFID1", objInsHistory.InsPFID1, objInsHistory.InsPFID1IsNull);
                oPL.Add("NameID", objInsHistory.NameID, objInsHistory.NameIDIsNull);
                oPL.Add("InsSysType", objInsHistory.InsSysType, objInsHistory.InsSysTypeIsNull);
                oPL.Add("Location", objInsHistory.Location, objInsHistory.LocationIsNull);
                oPL.Add("City", objInsHistory.City, objInsHistory.CityIsNull);
                oPL.Add("State", objInsHistory.State, objInsHistory.StateIsNull);
                oPL.Add("Zip", objInsHistory.Zip, objInsHistory.ZipIsNull);
                oPL.Add("IsAllowSelf", objInsHistory.IsAllowSelf, objInsHistory.IsAllowSelfIsNull);
                oPL.Add("IsFPB", objInsHistory.IsFPB, objInsHistory.IsFPBIsNull);
                oPL.Add("IsManual", objInsHistory.IsManual, objInsHistory.IsManualIsNull);
                oPL.Add("Remarks", objInsHistory.Remarks, objInsHistory.RemarksIsNull);
                oPL.Add("InsCycle", objInsHistory.InsCycle, objInsHistory.InsCycleIsNull);
                oPL.Add("InsType", objInsHistory.InsType, objInsHistory.InsSysTypeIsNull);
                oPL.Add("BuildStatus", objInsHistory.BuildStatus, objInsHistory.BuildStatusIsNull);
                oPL.Add("IsPrintCode", objInsHistory.IsPrintCode, objInsHistory.IsPrintCodeIsNull);
                oPL.Add("NoticeToID", objInsHistory.NoticeToID, objInsHistory.NoticeToIDIsNull);
                oPL.Add("IsGenInvoice", objInsHistory.IsGenInvoice, objInsHistory.IsGenInvoiceIsNull);
                oPL.Add("IsBatchPrint", objInsHistory.IsBatchPrint, objInsHistory.IsBatchPrintIsNull);
                oPL.Add("IsPrintRemarks", objInsHistory.IsPrintRemarks, objInsHistory.IsPrintRemarksIsNull);
                oPL.Add("RepresSignature", objInsHistory.RepresSignature, objInsHistory.RepresSignatureIsNull);
                oPL.Add("RepresName", objInsHistory.RepresName, objInsHistory.RepresNameIsNull);
                oPL.Add("StartLatitude", objInsHistory.StartLatitude, objInsHistory.StartLatitudeIsNull);
                oPL.Add("StartLongitude", objInsHistory.StartLongitude, objInsHistory.StartLongitudeIsNull);
                oPL.Add("EndLatitude", objInsHistory.EndLatitude, objInsHistory.EndLatitudeIsNull);
                oPL.Add("EndLongitude", objInsHistory.EndLongitude, objInsHistory.EndLongitudeIsNull);
                // The column is DeviceDB while the property is IsDeviceDB; Update,
                // InsertInProgressIns and UpdateDoneInspectionHist use the same pairing, and the
                // readers copy DeviceDB back into IsDeviceDB.
                oPL.Add("DeviceDB", objInsHistory.IsDeviceDB, objInsHistory.IsDeviceDBIsNull);

                // The insert runs through the caller's DALUtil, so it uses whatever connection
                // that instance holds; no commit or close is called here.
                objDAL.Insert("InsHistory", oPL);
            } catch (ZENDATROException objEx) {
                // Both catch blocks only rethrow, so every failure, including one from DALUtil,
                // reaches the caller.
                throw objEx;
            }
            catch (Exception ex) {
                throw ex;
            }
            finally {
                // Clearing oPL only drops the local list; it has no effect on the row already
                // sent.
                oPL = null;
            }
        }

        /// <summary>
        /// Stores a new in-progress inspection: it takes the next counter value for the object's
        /// JurisID as InsHistoryID, writes the row through the caller's DALUtil and returns that
        /// ID. If the insert throws after the counter call, the exception propagates and no ID is
        /// returned, although the object's InsHistoryID already holds the fetched counter value.
        /// </summary>
        public long InsertInProgressIns(ref DALUtil objDAL, InsHistory objInsHistory, short Is2018)
        {
            DALParamList oPL = null;
            try {
                oPL = new DALParamList();
                // BuildStatus is trimmed only when it is not null; " A " is stored as "A", and the
                // trimmed value also stays on the caller's object.
                if (objInsHistory.BuildStatus != null)
                { objInsHistory.BuildStatus = objInsHistory.BuildStatus.Trim(); }
                // The new InsHistoryID comes from ZENDATROCounter for this JurisID, using the same
                // DALUtil. The caller's object is updated in place, so the caller sees the new ID
                // even though the local reference is cleared in finally.
                objInsHistory.InsHistoryID = ZENDATROCounter.GetCounterID(objInsHistory.JurisID, ref objDAL);
                // The ID just fetched is the first parameter, so the stored key always equals the
                // value returned below. objDAL is passed by ref to the counter call, which lets
                // that call replace the caller's DALUtil reference before the insert uses it.
                oPL.Add("InsHistoryID", objInsHistory.InsHistoryID, objInsHistory.InsHistoryIDIsNull);
                oPL.Add("RegID", objInsHistory.RegID, objInsHistory.RegIDIsNull);
                oPL.Add("JurisID", objInsHistory.JurisID, objInsHistory.JurisIDIsNull);
                oPL.Add("InsPFID", objInsHistory.InsPFID, objInsHistory.InsPFIDIsNull);
                oPL.Add("CreatedDttm", objInsHistory.CreatedDttm, objInsHistory.CreatedDttmIsNull);
                oPL.Add("CreatedPFID", objInsHistory.CreatedPFID, objInsHistory.CreatedPFIDIsNull);
                oPL.Add("FireStationID", objInsHistory.FireStationID, objInsHistory.FireStationIDIsNull);
                oPL.Add("InsBeginDttm", objInsHistory.InsBeginDttm, objInsHistory.InsBeginDttmIsNull, DALDBType.DateTime);
                oPL.Add("InsEndDttm", objInsHistory.InsEndDttm, objInsHistory.InsEndDttmIsNull, DALDBType.DateTime);
                oPL.Add("TotalMin", objInsHistory.TotalMin, objInsHistory.TotalMinIsNull);
                oPL.Add("IsNoViolation", objInsHistory.IsNoViolation, objInsHistory.IsNoViolationIsNull);
                oPL.Add("IsNoEntry", objInsHistory.IsNoEntry, objInsHistory.IsNoEntryIsNull);
                oPL.Add("IsLatest", objInsHistory.IsLatest, objInsHistory.IsLatestIsNull);
                oPL.Add("InsStatus", objInsHistory.InsStatus, objInsHistory.InsStatusIsNull);
                oPL.Add("Custom1", objInsHistory.Custom1, objInsHistory.Custom1IsNull);
                oPL.Add("InsPFID1", objInsHistory.InsPFID1, objInsHistory.InsPFID1IsNull);
                oPL.Add("NameID", objInsHistory.NameID, objInsHistory.NameIDIsNull);
                oPL.Add("InsSysType", objInsHistory.InsSysType, objInsHistory.InsSysTypeIsNull);
                oPL.Add("Location", objInsHistory.Location, objInsHistory.LocationIsNull);
                oPL.Add("City", objInsHistory.City, objInsHistory.CityIsNull);
                oPL.Add("State", objInsHistory.State, objInsHistory.StateIsNull);
                oPL.Add("Zip", objInsHistory.Zip, objInsHistory.ZipIsNull);
                oPL.Add("IsAllowSelf", objInsHistory.IsAllowSelf, objInsHistory.IsAllowSelfIsNull);
                oPL.Add("IsFPB", objInsHistory.IsFPB, objInsHistory.IsFPBIsNull);
                oPL.Add("IsManual", objInsHistory.IsManual, objInsHistory.IsManualIsNull);
                oPL.Add("Remarks", objInsHistory.Remarks, objInsHistory.RemarksIsNull);
                oPL.Add("InsCycle", objInsHistory.InsCycle, objInsHistory.InsCycleIsNull);
                oPL.Add("InsType", objInsHistory.InsType, objInsHistory.InsTypeIsNull);
                oPL.Add("BuildStatus", objInsHistory.BuildStatus, objInsHistory.BuildStatusIsNull);
                oPL.Add("IsPrintCode", objInsHistory.IsPrintCode, objInsHistory.IsPrintCodeIsNull);
                oPL.Add("NoticeToID", objInsHistory.NoticeToID, objInsHistory.NoticeToIDIsNull);
                oPL.Add("IsGenInvoice", objInsHistory.IsGenInvoice, objInsHistory.IsGenInvoiceIsNull);
                oPL.Add("IsBatchPrint", objInsHistory.IsBatchPrint, objInsHistory.IsBatchPrintIsNull);
                oPL.Add("IsPrintRemarks", objInsHistory.IsPrintRemarks, objInsHistory.IsPrintRemarksIsNull);
                oPL.Add("RepresSignature", objInsHistory.RepresSignature, objInsHistory.RepresSignatureIsNull);
                oPL.Add("RepresName", objInsHistory.RepresName, objInsHistory.RepresNameIsNull);
                oPL.Add("StartLatitude", objInsHistory.StartLatitude, objInsHistory.StartLatitudeIsNull);
                oPL.Add("StartLongitude", objInsHistory.StartLongitude, objInsHistory.StartLongitudeIsNull);
                oPL.Add("EndLatitude", objInsHistory.EndLatitude, objInsHistory.EndLatitudeIsNull);
                oPL.Add("EndLongitude", objInsHistory.EndLongitude, objInsHistory.EndLongitudeIsNull);
                // RefID and ReInsDttm are written here but not by Insert or Update, so of the
                // inserts in this class only this one stores them.
                oPL.Add("RefID", objInsHistory.RefID, objInsHistory.RefIDIsNull);
                oPL.Add("ReInsDttm", objInsHistory.ReInsDttm, objInsHistory.ReInsDttmIsNull);
                // Only the value 1 adds IsInsCancelled; with 0 or any other value the parameter
                // list is one entry shorter and the column is not part of the insert.
                if (Is2018 == 1)
                oPL.Add("IsInsCancelled", objInsHistory.IsInsCancelled, objInsHistory.IsInsCancelledIsNull);

                oPL.Add("DeviceDB", objInsHistory.IsDeviceDB, objInsHistory.IsDeviceDBIsNull);

                // The insert goes through the same DALUtil the counter call used, which keeps the
                // ID fetch and the write on one instance.
                objDAL.Insert("InsHistory", oPL);

                // The return value is taken before the finally block runs, so nulling the locals
                // there does not change what the caller receives.
                return objInsHistory.InsHistoryID;

            }
            catch (ZENDATROException objEx) {
                throw objEx;
            }
            catch (Exception ex) {
                throw ex;
            }
            finally {
                oPL = null;
                objInsHistory = null;
            }
        }

        /// <summary>
        /// Rewrites the listed columns of the row whose InsHistoryID equals the object's
        /// InsHistoryID, through the caller's DALUtil. Every listed column is sent on each call, so
        /// values are written as they stand on the object; loading the row first with Select gives
        /// the object the stored values. RefID, ReInsDttm and IsInsCancelled are not listed, so
        /// those columns keep what is stored.
        /// </summary>
        public void Update(ref DALUtil objDAL, InsHistory objInsHistory)
        {
            DALParamList oPL = null;
            DALWhereList oWL = null;

            try {
                oPL = new DALParamList();
                // InsHistoryID is in the SET list as well; since the WHERE clause matches the same
                // value, the key is written back unchanged.
                oPL.Add("InsHistoryID", objInsHistory.InsHistoryID, objInsHistory.InsHistoryIDIsNull);
                oPL.Add("RegID", objInsHistory.RegID, objInsHistory.RegIDIsNull);
                oPL.Add("JurisID", objInsHistory.JurisID, objInsHistory.JurisIDIsNull);
                oPL.Add("InsPFID", objInsHistory.InsPFID, objInsHistory.InsPFIDIsNull);
                oPL.Add("CreatedDttm", objInsHistory.CreatedDttm, objInsHistory.CreatedDttmIsNull);
                oPL.Add("CreatedPFID", objInsHistory.CreatedPFID, objInsHistory.CreatedPFIDIsNull);
                oPL.Add("FireStationID", objInsHistory.FireStationID, objInsHistory.FireStationIDIsNull);

                oPL.Add("InsBeginDttm", objInsHistory.InsBeginDttm, objInsHistory.InsBeginDttmIsNull, DALDBType.DateTime);
                oPL.Add("InsEndDttm", objInsHistory.InsEndDttm, objInsHistory.InsEndDttmIsNull, DALDBType.DateTime);

                oPL.Add("TotalMin", objInsHistory.TotalMin, objInsHistory.TotalMinIsNull);
                oPL.Add("IsNoViolation", objInsHistory.IsNoViolation, objInsHistory.IsNoViolationIsNull);
                oPL.Add("IsNoEntry", objInsHistory.IsNoEntry, objInsHistory.IsNoEntryIsNull);
                oPL.Add("IsLatest", objInsHistory.IsLatest, objInsHistory.IsLatestIsNull);
                oPL.Add("InsStatus", objInsHistory.InsStatus, objInsHistory.InsStatusIsNull);
                oPL.Add("Custom1", objInsHistory.Custom1, objInsHistory.Custom1IsNull);
                oPL.Add("InsPFID1", objInsHistory.InsPFID1, objInsHistory.InsPFID1IsNull);
                oPL.Add("NameID", objInsHistory.NameID, objInsHistory.NameIDIsNull);
                oPL.Add("InsSysType", objInsHistory.InsSysType, objInsHistory.InsSysTypeIsNull);
                oPL.Add("Location", objInsHistory.Location, objInsHistory.LocationIsNull);
                oPL.Add("City", objInsHistory.City, objInsHistory.CityIsNull);
                oPL.Add("State", objInsHistory.State, objInsHistory.StateIsNull);
                oPL.Add("Zip", objInsHistory.Zip, objInsHistory.ZipIsNull);
                oPL.Add("IsAllowSelf", objInsHistory.IsAllowSelf, objInsHistory.IsAllowSelfIsNull);
                oPL.Add("IsFPB", objInsHistory.IsFPB, objInsHistory.IsFPBIsNull);
                oPL.Add("IsManual", objInsHistory.IsManual, objInsHistory.IsManualIsNull);
                oPL.Add("Remarks", objInsHistory.Remarks, objInsHistory.RemarksIsNull);
                oPL.Add("InsCycle", objInsHistory.InsCycle, objInsHistory.InsCycleIsNull);
                oPL.Add("InsType", objInsHistory.InsType, objInsHistory.InsSysTypeIsNull);
                oPL.Add("BuildStatus", objInsHistory.BuildStatus, objInsHistory.BuildStatusIsNull);
                oPL.Add("IsPrintCode", objInsHistory.IsPrintCode, objInsHistory.IsPrintCodeIsNull);
                oPL.Add("NoticeToID", objInsHistory.NoticeToID, objInsHistory.NoticeToIDIsNull);
                oPL.Add("IsGenInvoice", objInsHistory.IsGenInvoice, objInsHistory.IsGenInvoiceIsNull);
                oPL.Add("IsBatchPrint", objInsHistory.IsBatchPrint, objInsHistory.IsBatchPrintIsNull);
                oPL.Add("IsPrintRemarks", objInsHistory.IsPrintRemarks, objInsHistory.IsPrintRemarksIsNull);
                oPL.Add("RepresSignature", objInsHistory.RepresSignature, objInsHistory.RepresSignatureIsNull);
                oPL.Add("RepresName", objInsHistory.RepresName, objInsHistory.RepresNameIsNull);
                oPL.Add("StartLatitude", objInsHistory.StartLatitude, objInsHistory.StartLatitudeIsNull);
                oPL.Add("StartLongitude", objInsHistory.StartLongitude, objInsHistory.StartLongitudeIsNull);
                oPL.Add("EndLatitude", objInsHistory.EndLatitude, objInsHistory.EndLatitudeIsNull);
                oPL.Add("EndLongitude", objInsHistory.EndLongitude, objInsHistory.EndLongitudeIsNull);
                oPL.Add("DeviceDB", objInsHistory.IsDeviceDB, objInsHistory.IsDeviceDBIsNull);
                // The WHERE list has one condition on InsHistoryID, so only rows with that value
                // are touched.
                oWL = new DALWhereList();
                oWL.Add("InsHistoryID", Operator.EQ, objInsHistory.InsHistoryID);
                // The method does not look at how many rows changed; an InsHistoryID with no row
                // passes without an error from this code.
                objDAL.Update("InsHistory", oPL, oWL);

            } catch (ZENDATROException objEx) {
                throw objEx;
            }
            catch (Exception ex) {
                throw ex;
            }
            finally {
                oWL = null;
                oPL = null;

            }
        }



        /// <summary>
        /// Removes the InsHistory row with the given InsHistoryID through the caller's DALUtil.
        /// </summary>
        public void Delete(ref DALUtil objDAL, Int64 InsHistoryID)
        {
            DALWhereList objWhereList = null;
            try
            {
                objWhereList = new DALWhereList();
                objWhereList.Add("InsHistoryID", Operator.EQ, InsHistoryID);
                // The affected row count is not checked, so an unknown ID returns normally.
                objDAL.Delete("InsHistory", objWhereList);
            }
            catch (ZENDATROException objEx) {
                throw objEx;
            }
            catch (Exception ex) {
                throw ex;
            }
            finally {
                objWhereList = null;
            }
        }


        /// <summary>
        /// Loads one row by InsHistoryID into a new InsHistory, or returns null when the cursor is
        /// null or yields no row. It opens its own DALUtil rather than using one a caller passes to
        /// the write methods.
        /// </summary>
        public InsHistory Select(Int64 InsHistoryID)
        {



            System.Text.StringBuilder objSB = null;
            DALWhereList objDALWhereList = null;

            // The order of this list fixes the reader indexes below: InsHistoryID is 0,
            // CreatedDttm 5, Custom1 6, ReInsDttm 26, DeviceDB 37 and IsInsCancelled 38. Adding or
            // moving a column here means renumbering every GetValue and typed getter that follows.
            objSB = new StringBuilder("InsHistoryID, RegID, JurisID, InsPFID, CreatedPFID, CreatedDttm, Custom1, " +
                                       "FireStationID, InsBeginDttm, InsEndDttm, TotalMin, IsNoViolation, IsNoEntry, " +
                                       "IsLatest, InsStatus, InsPFID1, NameID, InsSysType, Location, City, State, Zip, " +
                                       "IsAllowSelf, IsFPB, IsManual, Remarks, ReInsDttm, InsCycle, InsType, BuildStatus," +
                                       "IsPrintCode, NoticeToID,IsGenInvoice,IsBatchPrint,IsPrintRemarks,RepresSignature,RepresName,DeviceDB,IsInsCancelled ");
            IDataReader objDR = null;
            InsHistory objInsHistory = null;
            try
            {
                // A fresh DALUtil per call means no DALUtil argument is needed, and the reader's
                // closing below depends on this instance's UseGlobalConnection.
                DALUtil objDALUtil = new DALUtil();
                objDALWhereList = new DALWhereList();
                objDALWhereList.Add("InsHistoryID", Operator.EQ, InsHistoryID);
                // GetCursor takes the table name, the column list and the WHERE list as separate
                // arguments, so the string above holds bare column names with no SELECT or FROM.
                objDR = objDALUtil.GetCursor("InsHistory", objSB.ToString(), objDALWhereList);
                // Only the first row is read. When nothing matches, objInsHistory stays null and
                // that null is returned.
                if (((objDR != null)) && ((objDR.Read())))
                {
                    objInsHistory = new InsHistory();
                    // A column is copied only when DALUtil.IsValueNull returns true for its raw
                    // value; otherwise the property keeps the default a new InsHistory gives it.
                    // Every cursor reader in this class uses this same guard before each column.
                    if (DALUtil.IsValueNull(objDR.GetValue(0)))
                        objInsHistory.InsHistoryID = objDR.GetInt64(0);
                    if (DALUtil.IsValueNull(objDR.GetValue(1)))
                        objInsHistory.RegID = objDR.GetInt64(1);
                    if (DALUtil.IsValueNull(objDR.GetValue(2)))
                        objInsHistory.JurisID = objDR.GetInt32(2);
                    if (DALUtil.IsValueNull(objDR.GetValue(3)))
                        objInsHistory.InsPFID = objDR.GetInt64(3);
                    if (DALUtil.IsValueNull(objDR.GetValue(4)))
                        objInsHistory.CreatedPFID = objDR.GetInt64(4);
                    // Date columns are read with GetValue and Convert.ToDateTime instead of
                    // GetDateTime, so any value type Convert can turn into a DateTime is accepted.
                    if (DALUtil.IsValueNull(objDR.GetValue(5)))
                        objInsHistory.CreatedDttm = Convert.ToDateTime(objDR.GetValue(5));
                    if (DALUtil.IsValueNull(objDR.GetValue(6)))
                        objInsHistory.Custom1 = objDR.GetString(6);
                    if (DALUtil.IsValueNull(objDR.GetValue(7)))
                        objInsHistory.FireStationID = objDR.GetInt64(7);
                    if (DALUtil.IsValueNull(objDR.GetValue(8)))
                        objInsHistory.InsBeginDttm = Convert.ToDateTime(objDR.GetValue(8));
                    if (DALUtil.IsValueNull(objDR.GetValue(9)))
                        objInsHistory.InsEndDttm = Convert.ToDateTime(objDR.GetValue(9));
                    // TotalMin and the flag columns are read with GetInt16, so the provider has to
                    // return them as 16-bit integers; the typed getter throws for another type.
                    if (DALUtil.IsValueNull(objDR.GetValue(10)))
                        objInsHistory.TotalMin = objDR.GetInt16(10);
                    if (DALUtil.IsValueNull(objDR.GetValue(11)))
                        objInsHistory.IsNoViolation = objDR.GetInt16(11);
                    if (DALUtil.IsValueNull(objDR.GetValue(12)))
                        objInsHistory.IsNoEntry = objDR.GetInt16(12);
                    if (DALUtil.IsValueNull(objDR.GetValue(13)))
                        objInsHistory.IsLatest = objDR.GetInt16(13);
                    if (DALUtil.IsValueNull(objDR.GetValue(14)))
                        objInsHistory.InsStatus = objDR.GetString(14);
                    if (DALUtil.IsValueNull(objDR.GetValue(15)))
                        objInsHistory.InsPFID1 = objDR.GetInt64(15);
                    if (DALUtil.IsValueNull(objDR.GetValue(16)))
                        objInsHistory.NameID = objDR.GetInt64(16);
                    if (DALUtil.IsValueNull(objDR.GetValue(17)))
                        objInsHistory.InsSysType = objDR.GetInt32(17);
                    if (DALUtil.IsValueNull(objDR.GetValue(18)))
                        objInsHistory.Location = objDR.GetString(18);
                    if (DALUtil.IsValueNull(objDR.GetValue(19)))
                        objInsHistory.City = objDR.GetString(19);
                    if (DALUtil.IsValueNull(objDR.GetValue(20)))
                        objInsHistory.State = objDR.GetString(20);
                    if (DALUtil.IsValueNull(objDR.GetValue(21)))
                        objInsHistory.Zip = objDR.GetString(21);
                    if (DALUtil.IsValueNull(objDR.GetValue(22)))
                        objInsHistory.IsAllowSelf = objDR.GetInt16(22);
                    if (DALUtil.IsValueNull(objDR.GetValue(23)))
                        objInsHistory.IsFPB = objDR.GetInt16(23);
                    if (DALUtil.IsValueNull(objDR.GetValue(24)))
                        objInsHistory.IsManual = objDR.GetInt16(24);
                    if (DALUtil.IsValueNull(objDR.GetValue(25)))
                        objInsHistory.Remarks = objDR.GetString(25);
                    if (DALUtil.IsValueNull(objDR.GetValue(26)))
                        objInsHistory.ReInsDttm = Convert.ToDateTime(objDR.GetValue(26));
                    if (DALUtil.IsValueNull(objDR.GetValue(27)))
                        objInsHistory.InsCycle = objDR.GetString(27);
                    if (DALUtil.IsValueNull(objDR.GetValue(28)))
                        objInsHistory.InsType = objDR.GetString(28);
                    if (DALUtil.IsValueNull(objDR.GetValue(29)))
                        objInsHistory.BuildStatus = objDR.GetString(29);
                    if (DALUtil.IsValueNull(objDR.GetValue(30)))
                        objInsHistory.IsPrintCode = objDR.GetInt16(30);
                    if (DALUtil.IsValueNull(objDR.GetValue(31)))
                        objInsHistory.NoticeToID = objDR.GetInt64(31);
                    if (DALUtil.IsValueNull(objDR.GetValue(32)))
                        objInsHistory.IsGenInvoice = objDR.GetInt16(32);
                    if (DALUtil.IsValueNull(objDR.GetValue(33)))
                        objInsHistory.IsBatchPrint = objDR.GetInt16(33);
                    if (DALUtil.IsValueNull(objDR.GetValue(34)))
                        objInsHistory.IsPrintRemarks = objDR.GetInt16(34);
                    if (DALUtil.IsValueNull(objDR.GetValue(35)))
                        objInsHistory.RepresSignature = objDR.GetString(35);
                    if (DALUtil.IsValueNull(objDR.GetValue(36)))
                        objInsHistory.RepresName = objDR.GetString(36);
                    if (DALUtil.IsValueNull(objDR.GetValue(37)))
                        objInsHistory.IsDeviceDB = objDR.GetInt16(37);
                    // IsInsCancelled, index 38, is read here; SelectHistoryByRegID uses the same
                    // list without it.
                    if (DALUtil.IsValueNull(objDR.GetValue(38)))
                        objInsHistory.IsInsCancelled = objDR.GetInt16(38);


                }
                // The reader is closed only when this DALUtil reports UseGlobalConnection;
                // otherwise it is left as GetCursor returned it.
                if ((objDALUtil.UseGlobalConnection) && (!objDR.IsClosed))
                    objDR.Close();

            }
            catch (ZENDATROException objEx) {
                throw objEx;
            }
            catch (Exception ex) {
                throw ex;
            }
            finally {
                objDALWhereList = null;
                objSB = null;
            }

            return objInsHistory;
        }
                
        /// <summary>
        /// Returns the first row flagged IsLatest = 1 for the given RegID and JurisID, with a
        /// shorter column set than Select, or null when no row matches. Fields outside this list,
        /// such as Remarks or BuildStatus, stay at their defaults on the returned object.
        /// </summary>
        public InsHistory SelectLatestHist(Int64 RegID, Int32 JurisID)
        {
            System.Text.StringBuilder objSB = new StringBuilder("InsHistoryID, JurisID, RegID, InsPFID, FireStationID, InsBeginDttm, InsEndDttm, " +
                                                                "TotalMin, IsNoViolation, IsNoEntry, InsStatus, CreatedPFID, CreatedDttm, Custom1, " +
                                                                "IsLatest, InsPFID1, InsSysType, NameID,Location,City, State, Zip ");
            IDataReader objDR = null;
            InsHistory objInsHistory = null;
            DALWhereList objDALWhereList = null;
            DALUtil objDALUtil = new DALUtil();
            try
            {
                objDALWhereList = new DALWhereList();
                objDALWhereList.Add("RegID", Operator.EQ, RegID);
                objDALWhereList.Add("JurisID", Operator.EQ, JurisID);
                // With all three conditions, a RegID with a latest row in jurisdictions 3 and 5
                // yields only the row for the JurisID asked for; if several rows for that pair are
                // flagged, whichever the cursor delivers first is returned.
                objDALWhereList.Add("IsLatest", Operator.EQ, 1);

                objDR = objDALUtil.GetCursor("InsHistory", objSB.ToString(), objDALWhereList);

                if (((objDR != null)) && ((objDR.Read())))
                {
                    objInsHistory = new InsHistory();
                    if (DALUtil.IsValueNull(objDR.GetValue(0)))
                        objInsHistory.InsHistoryID = objDR.GetInt64(0);
                    if (DALUtil.IsValueNull(objDR.GetValue(1)))
                        objInsHistory.JurisID = objDR.GetInt32(1);
                    if (DALUtil.IsValueNull(objDR.GetValue(2)))
                        objInsHistory.RegID = objDR.GetInt64(2);
                    if (DALUtil.IsValueNull(objDR.GetValue(3)))
                        objInsHistory.InsPFID = objDR.GetInt64(3);
                    if (DALUtil.IsValueNull(objDR.GetValue(4)))
                        objInsHistory.FireStationID = objDR.GetInt64(4);

                    // Here the value is fetched with GetDateTime before Convert.ToDateTime, so the
                    // provider has to return a DateTime for this column; Select reads the same
                    // column through GetValue.
                    if (DALUtil.IsValueNull(objDR.GetValue(5)))
                        objInsHistory.InsBeginDttm = Convert.ToDateTime(objDR.GetDateTime(5));
                    if (DALUtil.IsValueNull(objDR.GetValue(6)))
                        objInsHistory.InsEndDttm = Convert.ToDateTime(objDR.GetDateTime(6));

                    if (DALUtil.IsValueNull(objDR.GetValue(7)))
                        objInsHistory.TotalMin = objDR.GetInt16(7);
                    if (DALUtil.IsValueNull(objDR.GetValue(8)))
                        objInsHistory.IsNoViolation = objDR.GetInt16(8);
                    if (DALUtil.IsValueNull(objDR.GetValue(9)))
                        objInsHistory.IsNoEntry = objDR.GetInt16(9);
                    if (DALUtil.IsValueNull(objDR.GetValue(10)))
                        objInsHistory.InsStatus = objDR.GetString(10);

                    // Indexes follow this method's own select list, where Custom1 is 13 and
                    // IsLatest 14, unlike Select where Custom1 is 6; code copied between readers
                    // needs its indexes rechecked.
                    if (DALUtil.IsValueNull(objDR.GetValue(13)))
                        objInsHistory.Custom1 = objDR.GetString(13);
                    if (DALUtil.IsValueNull(objDR.GetValue(14)))
                        objInsHistory.IsLatest = objDR.GetInt16(14);
                    if (DALUtil.IsValueNull(objDR.GetValue(15)))
                        objInsHistory.InsPFID1 = objDR.GetInt64(15);
                    if (DALUtil.IsValueNull(objDR.GetValue(16)))
                        objInsHistory.InsSysType = objDR.GetInt32(16);
                    if (DALUtil.IsValueNull(objDR.GetValue(17)))
                        objInsHistory.NameID = objDR.GetInt64(17);
                    if (DALUtil.IsValueNull(objDR.GetValue(18)))
                        objInsHistory.Location = objDR.GetString(18);
                    if (DALUtil.IsValueNull(objDR.GetValue(19)))
                        objInsHistory.City = objDR.GetString(19);
                    if (DALUtil.IsValueNull(objDR.GetValue(20)))
                        objInsHistory.State = objDR.GetString(20);
                    if (DALUtil.IsValueNull(objDR.GetValue(21)))
                        objInsHistory.Zip = objDR.GetString(21);
                }
                if ((objDALUtil.UseGlobalConnection) && (!objDR.IsClosed))
                    objDR.Close();

            }
            catch (ZENDATROException objEx) {
                throw objEx;
            }
            catch (Exception ex) {
                throw ex;
            }
            finally {
                objDALWhereList = null;
                objSB = null;
            }

            return (objInsHistory);
        }

        /// <summary>
        /// Returns the InsHistoryID of the row flagged IsLatest = 1 for a RegID and JurisID through
        /// a scalar query, or 0 when nothing is found or anything fails. It uses its own DALUtil.
        /// </summary>
        public long GetLatestHistoryID(Int64 regID, Int64 JurisID)
        {
            System.Text.StringBuilder objSB = null;
            try
            {
                DALUtil objDALUtil = new DALUtil();
                // The numbers are placed into the SQL text with ToString; for regID 12 and JurisID
                // 3 the statement reads select InsHistoryID from InsHistory where RegId =12 and
                // JurisID = 3 and IsLatest = 1.
                objSB = new StringBuilder("select InsHistoryID from InsHistory where RegId =" + regID.ToString()
                                            + " and JurisID = " + JurisID.ToString() + " and IsLatest = 1");
                // GetUniq returns a single value as object, and a null result skips the cast and
                // ends at the final return of 0.
                object objResult = objDALUtil.GetUniq(objSB.ToString());

                if (objResult != null)
                {
                    // This is an unboxing cast, so it succeeds only when GetUniq hands back a
                    // boxed Int64; any other boxed type, or DBNull, throws, and the empty catch
                    // turns that into a return of 0.
                    return (Int64)objResult;
                }

            }
            catch (Exception)
            {
            }
            finally
            {
                objSB = null;
            }
            // Reached when GetUniq returns null or when the try block throws, since the catch
            // swallows every exception; a missing row and a failure both give 0.
            return 0;
        }

        /// <summary>
        /// Same lookup as GetLatestHistoryID but keyed on RefID instead of RegID, with 0 returned
        /// when no row is found, when the result is not a boxed Int64 or when any exception occurs.
        /// </summary>
        public long GetPermitLatestHistoryID(Int64 RefID, Int64 JurisID)
        {
            System.Text.StringBuilder objSB = null;
            try
            {
                DALUtil objDALUtil = new DALUtil();
                // For RefID 77 and JurisID 3 the statement ends where RefID =77 and JurisID = 3
                // and IsLatest = 1.
                objSB = new StringBuilder("select InsHistoryID from InsHistory where RefID =" + RefID.ToString()
                                            + " and JurisID = " + JurisID.ToString() + " and IsLatest = 1");
                object objResult = objDALUtil.GetUniq(objSB.ToString());

                if (objResult != null)
                {
                    return (Int64)objResult;
                }

            }
            catch (Exception)
            {
            }
            finally
            {
                objSB = null;
            }
            return 0;
        }

        /// <summary>
        /// Despite its name, the WHERE list also requires IsLatest = 1, so the list holds only rows
        /// flagged latest for that RegID and JurisID, not the full history. The reader is opened on
        /// a DALUtil created here.
        /// </summary>
        public InsHistoryList SelectHistoryByRegID(Int64 RegID, Int64 JurisID)
        {
            System.Text.StringBuilder objSB = null;

            DALUtil objDALUtil = new DALUtil();
            DALWhereList objDALWhereList = new DALWhereList();
            InsHistoryList objInsHistoryList = null;

            IDataReader objDR = null;
            InsHistory objInsHistory = null;
            try
            {
                // Same columns and order as Select without IsInsCancelled, so indexes run from 0
                // to 37 and line up with Select's.
                objSB = new StringBuilder("InsHistoryID, RegID, JurisID, InsPFID, CreatedPFID, CreatedDttm, Custom1, " +
                                       "FireStationID, InsBeginDttm, InsEndDttm, TotalMin, IsNoViolation, IsNoEntry, " +
                                       "IsLatest, InsStatus, InsPFID1, NameID, InsSysType, Location, City, State, Zip, " +
                                       "IsAllowSelf, IsFPB, IsManual, Remarks, ReInsDttm, InsCycle, InsType, BuildStatus," +
                                       "IsPrintCode, NoticeToID,IsGenInvoice,IsBatchPrint,IsPrintRemarks,RepresSignature,RepresName,DeviceDB");

                objDALWhereList.Add("RegID", Operator.EQ, RegID);
                objDALWhereList.Add("JurisID", Operator.EQ, JurisID);
                // The three conditions are combined in one DALWhereList, which GetCursor receives
                // alongside the table name and the columns.
                objDALWhereList.Add("IsLatest", Operator.EQ, 1);
                objDR = objDALUtil.GetCursor("InsHistory", objSB.ToString(), objDALWhereList);


                // A null cursor makes the method return null, while a cursor with no rows returns
                // an empty list, so callers need to handle both.
                if (objDR != null)
                {
                    objInsHistoryList = new InsHistoryList();
                    while (objDR.Read())
                    {
                        objInsHistory = new InsHistory();
                        if (DALUtil.IsValueNull(objDR.GetValue(0)))
                            objInsHistory.InsHistoryID = objDR.GetInt64(0);
                        if (DALUtil.IsValueNull(objDR.GetValue(1)))
                            objInsHistory.RegID = objDR.GetInt64(1);
                        if (DALUtil.IsValueNull(objDR.GetValue(2)))
                            objInsHistory.JurisID = objDR.GetInt32(2);
                        if (DALUtil.IsValueNull(objDR.GetValue(3)))
                            objInsHistory.InsPFID = objDR.GetInt64(3);
                        if (DALUtil.IsValueNull(objDR.GetValue(4)))
                            objInsHistory.CreatedPFID = objDR.GetInt64(4);
                        if (DALUtil.IsValueNull(objDR.GetValue(5)))
                            objInsHistory.CreatedDttm = Convert.ToDateTime(objDR.GetValue(5));
                        if (DALUtil.IsValueNull(objDR.GetValue(6)))
                            objInsHistory.Custom1 = objDR.GetString(6);
                        if (DALUtil.IsValueNull(objDR.GetValue(7)))
                            objInsHistory.FireStationID = objDR.GetInt64(7);
                        if (DALUtil.IsValueNull(objDR.GetValue(8)))
                            objInsHistory.InsBeginDttm = Convert.ToDateTime(objDR.GetValue(8));
                        if (DALUtil.IsValueNull(objDR.GetValue(9)))
                            objInsHistory.InsEndDttm = Convert.ToDateTime(objDR.GetValue(9));
                        if (DALUtil.IsValueNull(objDR.GetValue(10)))
                            objInsHistory.TotalMin = objDR.GetInt16(10);
                        if (DALUtil.IsValueNull(objDR.GetValue(11)))
                            objInsHistory.IsNoViolation = objDR.GetInt16(11);
                        if (DALUtil.IsValueNull(objDR.GetValue(12)))
                            objInsHistory.IsNoEntry = objDR.GetInt16(12);
                        if (DALUtil.IsValueNull(objDR.GetValue(13)))
                            objInsHistory.IsLatest = objDR.GetInt16(13);
                        if (DALUtil.IsValueNull(objDR.GetValue(14)))
                            objInsHistory.InsStatus = objDR.GetString(14);
                        if (DALUtil.IsValueNull(objDR.GetValue(15)))
                            objInsHistory.InsPFID1 = objDR.GetInt64(15);
                        if (DALUtil.IsValueNull(objDR.GetValue(16)))
                            objInsHistory.NameID = objDR.GetInt64(16);
                        if (DALUtil.IsValueNull(objDR.GetValue(17)))
                            objInsHistory.InsSysType = objDR.GetInt32(17);
                        if (DALUtil.IsValueNull(objDR.GetValue(18)))
                            objInsHistory.Location = objDR.GetString(18);
                        if (DALUtil.IsValueNull(objDR.GetValue(19)))
                            objInsHistory.City = objDR.GetString(19);
                        if (DALUtil.IsValueNull(objDR.GetValue(20)))
                            objInsHistory.State = objDR.GetString(20);
                        if (DALUtil.IsValueNull(objDR.GetValue(21)))
                            objInsHistory.Zip = objDR.GetString(21);
                        if (DALUtil.IsValueNull(objDR.GetValue(22)))
                            objInsHistory.IsAllowSelf = objDR.GetInt16(22);
                        if (DALUtil.IsValueNull(objDR.GetValue(23)))
                            objInsHistory.IsFPB = objDR.GetInt16(23);
                        if (DALUtil.IsValueNull(objDR.GetValue(24)))
                            objInsHistory.IsManual = objDR.GetInt16(24);
                        if (DALUtil.IsValueNull(objDR.GetValue(25)))
                            objInsHistory.Remarks = objDR.GetString(25);
                        if (DALUtil.IsValueNull(objDR.GetValue(26)))
                            objInsHistory.ReInsDttm = Convert.ToDateTime(objDR.GetValue(26));
                        if (DALUtil.IsValueNull(objDR.GetValue(27)))
                            objInsHistory.InsCycle = objDR.GetString(27);
                        if (DALUtil.IsValueNull(objDR.GetValue(28)))
                            objInsHistory.InsType = objDR.GetString(28);
                        if (DALUtil.IsValueNull(objDR.GetValue(29)))
                            objInsHistory.BuildStatus = objDR.GetString(29);
                        if (DALUtil.IsValueNull(objDR.GetValue(30)))
                            objInsHistory.IsPrintCode = objDR.GetInt16(30);
                        if (DALUtil.IsValueNull(objDR.GetValue(31)))
                            objInsHistory.NoticeToID = objDR.GetInt64(31);
                        if (DALUtil.IsValueNull(objDR.GetValue(32)))
                            objInsHistory.IsGenInvoice = objDR.GetInt16(32);
                        if (DALUtil.IsValueNull(objDR.GetValue(33)))
                            objInsHistory.IsBatchPrint = objDR.GetInt16(33);
                        if (DALUtil.IsValueNull(objDR.GetValue(34)))
                            objInsHistory.IsPrintRemarks = objDR.GetInt16(34);
                        if (DALUtil.IsValueNull(objDR.GetValue(35)))
                            objInsHistory.RepresSignature = objDR.GetString(35);
                        if (DALUtil.IsValueNull(objDR.GetValue(36)))
                            objInsHistory.RepresName = objDR.GetString(36);
                        if (DALUtil.IsValueNull(objDR.GetValue(37)))
                            objInsHistory.IsDeviceDB = objDR.GetInt16(37);
                        // A new InsHistory is created for each row before this Add, so every list
                        // entry is a separate object.
                        objInsHistoryList.Add(objInsHistory);
                    }
                }

                // As in Select, the reader is closed only when the DALUtil reports
                // UseGlobalConnection.
                if ((objDALUtil.UseGlobalConnection) && (!objDR.IsClosed))
                    objDR.Close();

            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsHistory = null;
                objSB = null;
            }

            return (objInsHistoryList);

        }

        /// <summary>
        /// Sets IsLatest = 1 on the row whose InsHistoryID column equals the value passed in. The
        /// argument is compared with InsHistoryID, not with RegID.
        /// </summary>
        public void UpdateHistoryIDToLatest(Int64 HistoryID)
        {
            // Opens its own DALUtil, so this flag change does not go through a DALUtil the caller
            // uses for other writes; it sets the flag without clearing IsLatest on any other row.
            DALUtil objDALUtil = new DALUtil();
            System.Text.StringBuilder objSB = null;
            try
            {
                // For HistoryID 45 the statement is Update InsHistory set IsLatest = 1 Where
                // InsHistoryID = 45; the trailing empty string adds nothing.
                objSB = new StringBuilder("Update InsHistory set IsLatest = 1 Where InsHistoryID = " + HistoryID.ToString() + "");
                // The raw SQL text goes to DALUtil.Update, the string overload, rather than the
                // parameter-list form used by Update above.
                objDALUtil.Update(objSB.ToString());
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objSB = null;
            }
        }

        /// <summary>
        /// Clears IsLatest on every InsHistory row of the RegID, across all JurisID and InsSysType
        /// values, using its own DALUtil. For RegID 12 with rows 40, 41 and 42, all three end with
        /// IsLatest = 0, so one row has to be flagged again before the latest-row readers find
        /// anything.
        /// </summary>
        public void UpdateIsLatest(Int64 RegID)
        {
            DALUtil objDALUtil = new DALUtil();
            System.Text.StringBuilder objSB = null;
            try
            {
                // There is no JurisID or InsSysType condition, so the RegID alone decides which
                // rows are cleared.
                objSB = new StringBuilder("Update InsHistory set IsLatest = 0 Where RegID = " + RegID.ToString() + "");
                // This statement is sent with Execute, while UpdateHistoryIDToLatest sends a
                // similar one with Update; both take raw SQL text.
                objDALUtil.Execute(objSB.ToString());
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objSB = null;
            }
        }

        /// <summary>
        /// Fills NameID on the RegID's rows that have none yet, using its own DALUtil.
        /// </summary>
        public void UpdateNameID(Int64 RegID, Int64 NameID)
        {
            DALUtil objDALUtil = new DALUtil();
            System.Text.StringBuilder objSB = null;

            try
            {
                // Rows that already carry a NameID are left alone: with NameID 900 on RegID 12, a
                // row holding 500 keeps 500 and a row holding NULL becomes 900.
                objSB = new StringBuilder("UPDATE InsHistory SET NameID = "
                                        + NameID.ToString() + " WHERE RegID = "
                                        + RegID.ToString() + " AND NameID IS NULL ");

                objDALUtil.Update(objSB.ToString());

            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objSB = null;
            }
        }

        /// <summary>
        /// Back-fills NameID on InsHistory rows that lack one, across all RegIDs, from InsMaster
        /// rows with the same RegID, using its own DALUtil.
        /// </summary>
        public void HistoryNameUpdate()
        {
            DALUtil objDALUtil = new DALUtil();
            System.Text.StringBuilder objSB = null;

            try
            {
                // Rows are picked by IH.NameID IS NULL and given IM.NameID from the InsMaster row
                // joined on RegID; with a left outer join, a row with no InsMaster match receives
                // a NULL, so it still lacks a NameID after the update.
                objSB = new StringBuilder(" UPDATE InsHistory"
	                                    + " SET NameID = IM.NameID "
	                                    + " FROM InsHistory IH "
	                                    + " LEFT OUTER JOIN InsMaster IM"
	                                    + " ON IM.RegID = IH.RegID "
	                                    + " WHERE IH.NameID IS NULL "
                                        );

                objDALUtil.Update(objSB.ToString());

            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objSB = null;
            }
        }

        /// <summary>
        /// Sets IsLatest = 1 on the RegID's row whose creation time is the latest within the given
        /// InsSysType, through the caller's DALUtil. It does not clear the flag on other rows.
        /// </summary>
        public void UpdateLatest(ref DALUtil objDAL, Int64 RegID, Int32 iInsSysType)
        {
            System.Text.StringBuilder objSB = null;

            try
            {
                // The inner query finds the largest CreatedDttm among the RegID's rows of that
                // InsSysType; the middle query picks the RegID's row with that time, and the
                // update flags it. For rows 40 (type 1, at T1), 41 (type 2, at T2) and 42 (type 1,
                // at T3) with T1 < T2 < T3, type 1 gives T3 and row 42 is flagged. The middle
                // query matches on RegID and time only, not on InsSysType; with no rows of that
                // type the maximum is NULL and nothing is flagged.
                objSB = new StringBuilder("update InsHistory set IsLatest = 1 where InsHistoryID = ( "
                                        + "select InsHistoryID  from InsHistory where  RegID = " + RegID.ToString()
                                        + " and CreatedDttm = ( "
                                        + "select   max(CreatedDttm)  from InsHistory where  RegID = " + RegID.ToString()
                                        + " and InsSysType = " + iInsSysType.ToString() + ")) "
                                        );

                // Sent through the caller's DALUtil, unlike UpdateHistoryIDToLatest, which creates
                // its own.
                objDAL.Update(objSB.ToString());

            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up the RegID of one history row, limited to the JurisID, through the caller's
        /// DALUtil; returns 0 when GetUniq gives null.
        /// </summary>
        public Int64 GetRegID(ref DALUtil objDAL, Int32 JurisID, Int64 InsHistoryID)
        {
            System.Text.StringBuilder objSB = null;
            Int64 iRegID = 0;

            try
            {
                // InsHistoryID is written as a quoted literal while JurisID is not, so the
                // database compares the ID column with a string it converts; a row with that ID
                // under a different JurisID gives no result.
                objSB = new StringBuilder("select RegID from InsHistory where InsHistoryID = '" + InsHistoryID.ToString()
                                            + "' AND JurisID = " + JurisID.ToString());
                Object objResult = objDAL.GetUniq(objSB.ToString());

                if (objResult != null) {
                    // The result goes through ToString and Convert.ToInt64, so any numeric type
                    // GetUniq returns is accepted, unlike the unboxing cast in GetLatestHistoryID;
                    // a DBNull would give an empty string, and Convert.ToInt64 throws on that.
                    iRegID = Convert.ToInt64(objResult.ToString());
                }

            }
            catch (ZENDATROException objEx) {
                throw objEx;
            }
            catch (Exception ex) {
                throw ex;
            }
            finally {
                objSB = null;
            }

            return iRegID;
        }

        /// <summary>
        /// Writes the closing fields of an inspection to the row with the object's InsHistoryID,
        /// through the caller's DALUtil. Only these eleven columns change; start time, type,
        /// building status and the other columns stay as stored.
        /// </summary>
        public void UpdateDoneInspectionHist(ref DALUtil objDAL, InsHistory objInsHistory)
        {
            DALParamList objParamList = new DALParamList();
            try
            {
                // InsEndDttm goes in without the DALDBType.DateTime that Insert and Update give
                // it.
                objParamList.Add("InsEndDttm", objInsHistory.InsEndDttm, objInsHistory.InsEndDttmIsNull);
                objParamList.Add("InsStatus", objInsHistory.InsStatus, objInsHistory.InsStatusIsNull);
                objParamList.Add("TotalMin", objInsHistory.TotalMin, objInsHistory.TotalMinIsNull);
                objParamList.Add("IsNoViolation", objInsHistory.IsNoViolation, objInsHistory.IsNoViolationIsNull);
                objParamList.Add("Remarks", objInsHistory.Remarks, objInsHistory.RemarksIsNull);
                objParamList.Add("IsPrintRemarks", objInsHistory.IsPrintRemarks, objInsHistory.IsPrintRemarksIsNull);
                objParamList.Add("IsLatest", objInsHistory.IsLatest, objInsHistory.IsLatestIsNull);
                objParamList.Add("ReInsDttm", objInsHistory.ReInsDttm, objInsHistory.ReInsDttmIsNull);
                objParamList.Add("DeviceDB", objInsHistory.IsDeviceDB, objInsHistory.IsDeviceDBIsNull);
                objParamList.Add("EndLatitude", objInsHistory.EndLatitude, objInsHistory.EndLatitudeIsNull);
                objParamList.Add("EndLongitude", objInsHistory.EndLongitude, objInsHistory.EndLongitudeIsNull);
                // The WHERE list holds only InsHistoryID, so the object's InsHistoryID must
                // already be set; its other identifying fields are not used.
                DALWhereList objWhereList = new DALWhereList();
                objWhereList.Add("InsHistoryID", Operator.EQ, objInsHistory.InsHistoryID);
                // The SET and WHERE lists are passed separately, the same form Update uses for the
                // whole row.
                objDAL.Update("InsHistory", objParamList, objWhereList);

            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
            }

        }

        /// <summary>
        /// Stores the representative's name and signature and the IsFPB flag on one history row
        /// through the caller's DALUtil.
        /// </summary>
        public void UpdateOwnerSign(ref DALUtil objDAL, InsHistory objInsHistory)
        {
            System.Text.StringBuilder objSB = null;
            try
            {
                // Strings pass through SqlText, so a name of it's is sent as 'it''s' and a null
                // name or signature is stored as an empty string. IsFPB and InsHistoryID are
                // numbers yet sit inside quotes, so the database converts the quoted text to the
                // column type.
                objSB = new StringBuilder("update InsHistory set RepresName = '" + SqlText(objInsHistory.RepresName)
                                        + "' , RepresSignature = '" + SqlText(objInsHistory.RepresSignature)
                                        + "' , IsFPB = '" + objInsHistory.IsFPB.ToString()
                                        + "' where InsHistoryID = '" + objInsHistory.InsHistoryID.ToString() + "' ");

                // Execute receives the whole statement as text; no parameter list is involved.
                objDAL.Execute(objSB.ToString());

            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objSB = null;
            }
        }

        /// <summary>
        /// Same as UpdateOwnerSign without the signature: it sets RepresName and IsFPB only, so a
        /// stored RepresSignature is kept.
        /// </summary>
        public void UpdateHistory(ref DALUtil objDAL, InsHistory objInsHistory)
        {
            System.Text.StringBuilder objSB = null;
            try
            {
                objSB = new StringBuilder("update InsHistory set RepresName = '" + SqlText(objInsHistory.RepresName)
                                        + "' , IsFPB = '" + objInsHistory.IsFPB.ToString()
                                        + "' where InsHistoryID = '" + objInsHistory.InsHistoryID.ToString() + "' ");

                // Runs on the caller's DALUtil like the other update-by-text methods that take ref
                // DALUtil.
                objDAL.Execute(objSB.ToString());

            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objSB = null;
            }
        }

        /// <summary>
        /// Returns every InsHistory row for the RegID whose DeviceDB is 1, in ascending
        /// InsHistoryID order, with the widest column set in this class, coordinates and
        /// IsInsCancelled included. The list is created before the query, so an empty list, not
        /// null, comes back when nothing matches or the cursor is null.
        /// </summary>
        public InsHistoryList GetInspectionCompletedHistList(Int64 RegID)
        {
            DALUtil objDALUtil = new DALUtil();

            IDataReader objDR = null;
            System.Text.StringBuilder objSB = null;
            InsHistoryList objList = new InsHistoryList();
            InsHistory objObj = new InsHistory();

            try
            {
                // RegID is compared as a quoted string and there is no JurisID filter; the ORDER
                // BY sorts IDs 42, 40 and 41 into a list of 40, 41, 42.
                objSB = new StringBuilder("Select InsHistoryID, JurisID, RegID, InsPFID, FireStationID, InsBeginDttm, InsEndDttm, " + "TotalMin, IsNoViolation, IsNoEntry, InsStatus, CreatedPFID, CreatedDttm, Custom1, " + "IsLatest, InsPFID1, InsSysType, NameID,Location,City, State, Zip, " + "IsAllowSelf,IsFPB,IsManual,Remarks,ReInsDttm,InsCycle,InsType,BuildStatus,IsPrintCode,NoticeToID,IsGenInvoice,IsBatchPrint,IsPrintRemarks,RepresSignature,RepresName,StartLatitude,StartLongitude,EndLatitude,EndLongitude,IsInsCancelled" +
                                " from InsHistory where DeviceDB=1 and  RegID='" + RegID.ToString()+"'"+
                                " order by InsHistoryID asc");

                objDR = objDALUtil.GetCursor(objSB.ToString());
                if (objDR != null)
                {
                    while (objDR.Read())
                    {
                        // Each row gets its own new object, which is added to the list at the end
                        // of the loop body.
                        objObj = new InsHistory();
                        if (DALUtil.IsValueNull(objDR.GetValue(0)))
                            objObj.InsHistoryID = objDR.GetInt64(0);
                        if (DALUtil.IsValueNull(objDR.GetValue(1)))
                            objObj.JurisID = objDR.GetInt32(1);
                        if (DALUtil.IsValueNull(objDR.GetValue(2)))
                            objObj.RegID = objDR.GetInt64(2);
                        if (DALUtil.IsValueNull(objDR.GetValue(3)))
                            objObj.InsPFID = objDR.GetInt64(3);
                        if (DALUtil.IsValueNull(objDR.GetValue(4)))
                            objObj.FireStationID = objDR.GetInt64(4);
                        if (DALUtil.IsValueNull(objDR.GetValue(5)))
                            objObj.InsBeginDttm = Convert.ToDateTime(objDR.GetValue(5));
                        if (DALUtil.IsValueNull(objDR.GetValue(6)))
                            objObj.InsEndDttm = Convert.ToDateTime(objDR.GetValue(6));
                        if (DALUtil.IsValueNull(objDR.GetValue(7)))
                            objObj.TotalMin = objDR.GetInt16(7);
                        if (DALUtil.IsValueNull(objDR.GetValue(8)))
                            objObj.IsNoViolation = objDR.GetInt16(8);
                        if (DALUtil.IsValueNull(objDR.GetValue(9)))
                            objObj.IsNoEntry = objDR.GetInt16(9);
                        // This select list puts InsStatus at 10, CreatedPFID at 11 and CreatedDttm
                        // at 12, so these indexes differ from Select's even for the same fields.
                        if (DALUtil.IsValueNull(objDR.GetValue(10)))
                            objObj.InsStatus = objDR.GetString(10);
                        if (DALUtil.IsValueNull(objDR.GetValue(11)))
                            objObj.CreatedPFID = objDR.GetInt64(11);
                        if (DALUtil.IsValueNull(objDR.GetValue(12)))
                             objObj.CreatedDttm = Convert.ToDateTime(objDR.GetValue(12));
                        if (DALUtil.IsValueNull(objDR.GetValue(13)))
                            objObj.Custom1 = objDR.GetString(13);
                        if (DALUtil.IsValueNull(objDR.GetValue(14)))
                            objObj.IsLatest = objDR.GetInt16(14);
                        if (DALUtil.IsValueNull(objDR.GetValue(15)))
                            objObj.InsPFID1 = objDR.GetInt64(15);
                        if (DALUtil.IsValueNull(objDR.GetValue(16)))
                            objObj.InsSysType = objDR.GetInt32(16);
                        if (DALUtil.IsValueNull(objDR.GetValue(17)))
                            objObj.NameID = objDR.GetInt64(17);
                        if (DALUtil.IsValueNull(objDR.GetValue(18)))
                            objObj.Location = objDR.GetString(18);
                        if (DALUtil.IsValueNull(objDR.GetValue(19)))
                            objObj.City = objDR.GetString(19);
                        if (DALUtil.IsValueNull(objDR.GetValue(20)))
                            objObj.State = objDR.GetString(20);
                        if (DALUtil.IsValueNull(objDR.GetValue(21)))
                            objObj.Zip = objDR.GetString(21);
                        if (DALUtil.IsValueNull(objDR.GetValue(22)))
                            objObj.IsAllowSelf = objDR.GetInt16(22);
                        if (DALUtil.IsValueNull(objDR.GetValue(23)))
                            objObj.IsFPB = objDR.GetInt16(23);
                        if (DALUtil.IsValueNull(objDR.GetValue(24)))
                            objObj.IsManual = objDR.GetInt16(24);
                        if (DALUtil.IsValueNull(objDR.GetValue(25)))
                            objObj.Remarks = objDR.GetString(25);
                        if (DALUtil.IsValueNull(objDR.GetValue(26)))
                            objObj.ReInsDttm = Convert.ToDateTime(objDR.GetValue(26));
                        if (DALUtil.IsValueNull(objDR.GetValue(27)))
                            objObj.InsCycle = objDR.GetString(27);
                        if (DALUtil.IsValueNull(objDR.GetValue(28)))
                            objObj.InsType = objDR.GetString(28);
                        if (DALUtil.IsValueNull(objDR.GetValue(29)))
                            objObj.BuildStatus = objDR.GetString(29);
                        if (DALUtil.IsValueNull(objDR.GetValue(30)))
                            objObj.IsPrintCode = objDR.GetInt16(30);
                        // NoticeToID is read with GetInt64, as in the other readers of this
                        // column.
                        if (DALUtil.IsValueNull(objDR.GetValue(31)))
                            objObj.NoticeToID = objDR.GetInt64(31);
                        if (DALUtil.IsValueNull(objDR.GetValue(32)))
                            objObj.IsGenInvoice = objDR.GetInt16(32);
                        if (DALUtil.IsValueNull(objDR.GetValue(33)))
                            objObj.IsBatchPrint = objDR.GetInt16(33);
                        if (DALUtil.IsValueNull(objDR.GetValue(34)))
                            objObj.IsPrintRemarks = objDR.GetInt16(34);
                        if (DALUtil.IsValueNull(objDR.GetValue(35)))
                            objObj.RepresSignature = objDR.GetString(35);
                        if (DALUtil.IsValueNull(objDR.GetValue(36)))
                            objObj.RepresName = objDR.GetString(36);
                        // The four coordinate columns, indexes 37 to 40, are read with GetString,
                        // so the provider has to return them as text for the typed getter to
                        // succeed.
                        if (DALUtil.IsValueNull(objDR.GetValue(37)))
            objObj.StartLatitude = objDR.GetString(37);
                        if (DALUtil.IsValueNull(objDR.GetValue(38)))
            objObj.StartLongitude = objDR.GetString(38);
                        if (DALUtil.IsValueNull(objDR.GetValue(39)))
            objObj.EndLatitude = objDR.GetString(39);
                        if (DALUtil.IsValueNull(objDR.GetValue(40)))
            objObj.EndLongitude = objDR.GetString(40);
                        // IsInsCancelled is the last column, index 41;
                        // GetInspectionCompletedHistList16 runs the same query without it.
                        if (DALUtil.IsValueNull(objDR.GetValue(41)))
            objObj.IsInsCancelled = objDR.GetInt16(41);
                      



                        objList.Add(objObj);
                    }
                }
                // The reader is closed only when the DALUtil reports UseGlobalConnection.
                if ((objDALUtil.UseGlobalConnection) && (!objDR.IsClosed))
                    objDR.Close();
            }
            catch (ZENDATROException objEx)
            {
                // Both catch blocks log the exception through ZENDATROLog.Debug with the first
                // argument Login before rethrowing; no other method in this class logs.
                Belrinia.Global.Device.State.ZENDATROLog.Debug("Login", objEx);
                throw objEx;
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Debug("Login", ex);
                throw ex;
            }
            finally
            {
                objSB = null;
                objObj = null;
            }

            return objList;
        }

        /// <summary>
        /// Returns the same rows in the same order as GetInspectionCompletedHistList, but its
        /// column list stops at EndLongitude, so IsInsCancelled is never read and stays at its
        /// default on each object. Failures are rethrown without logging.
        /// </summary>
        public InsHistoryList GetInspectionCompletedHistList16(Int64 RegID)
        {
            DALUtil objDALUtil = new DALUtil();

            IDataReader objDR = null;
            System.Text.StringBuilder objSB = null;
            InsHistoryList objList = new InsHistoryList();
            InsHistory objObj = new InsHistory();

            try
            {
                // Indexes 0 to 40 match GetInspectionCompletedHistList exactly, so the two loops
                // can be compared line for line.
                objSB = new StringBuilder("Select InsHistoryID, JurisID, RegID, InsPFID, FireStationID, InsBeginDttm, InsEndDttm, " + "TotalMin, IsNoViolation, IsNoEntry, InsStatus, CreatedPFID, CreatedDttm, Custom1, " + "IsLatest, InsPFID1, InsSysType, NameID,Location,City, State, Zip, " + "IsAllowSelf,IsFPB,IsManual,Remarks,ReInsDttm,InsCycle,InsType,BuildStatus,IsPrintCode,NoticeToID,IsGenInvoice,IsBatchPrint,IsPrintRemarks,RepresSignature,RepresName,StartLatitude,StartLongitude,EndLatitude,EndLongitude" +
                                " from InsHistory where DeviceDB=1 and  RegID='" + RegID.ToString() + "'" +
                                " order by InsHistoryID asc");

                objDR = objDALUtil.GetCursor(objSB.ToString());
                if (objDR != null)
                {
                    while (objDR.Read())
                    {
                        objObj = new InsHistory();
                        if (DALUtil.IsValueNull(objDR.GetValue(0)))
                            objObj.InsHistoryID = objDR.GetInt64(0);
                        if (DALUtil.IsValueNull(objDR.GetValue(1)))
                            objObj.JurisID = objDR.GetInt32(1);
                        if (DALUtil.IsValueNull(objDR.GetValue(2)))
                            objObj.RegID = objDR.GetInt64(2);
                        if (DALUtil.IsValueNull(objDR.GetValue(3)))
                            objObj.InsPFID = objDR.GetInt64(3);
                        if (DALUtil.IsValueNull(objDR.GetValue(4)))
                            objObj.FireStationID = objDR.GetInt64(4);
                        if (DALUtil.IsValueNull(objDR.GetValue(5)))
                            objObj.InsBeginDttm = Convert.ToDateTime(objDR.GetValue(5));
                        if (DALUtil.IsValueNull(objDR.GetValue(6)))
                            objObj.InsEndDttm = Convert.ToDateTime(objDR.GetValue(6));
                        if (DALUtil.IsValueNull(objDR.GetValue(7)))
                            objObj.TotalMin = objDR.GetInt16(7);
                        if (DALUtil.IsValueNull(objDR.GetValue(8)))
                            objObj.IsNoViolation = objDR.GetInt16(8);
                        if (DALUtil.IsValueNull(objDR.GetValue(9)))
                            objObj.IsNoEntry = objDR.GetInt16(9);
                        if (DALUtil.IsValueNull(objDR.GetValue(10)))
                            objObj.InsStatus = objDR.GetString(10);
                        if (DALUtil.IsValueNull(objDR.GetValue(11)))
                            objObj.CreatedPFID = objDR.GetInt64(11);
                        if (DALUtil.IsValueNull(objDR.GetValue(12)))
                            objObj.CreatedDttm = Convert.ToDateTime(objDR.GetValue(12));
                        if (DALUtil.IsValueNull(objDR.GetValue(13)))
                            objObj.Custom1 = objDR.GetString(13);
                        if (DALUtil.IsValueNull(objDR.GetValue(14)))
                            objObj.IsLatest = objDR.GetInt16(14);
                        if (DALUtil.IsValueNull(objDR.GetValue(15)))
                            objObj.InsPFID1 = objDR.GetInt64(15);
                        if (DALUtil.IsValueNull(objDR.GetValue(16)))
                            objObj.InsSysType = objDR.GetInt32(16);
                        if (DALUtil.IsValueNull(objDR.GetValue(17)))
                            objObj.NameID = objDR.GetInt64(17);
                        if (DALUtil.IsValueNull(objDR.GetValue(18)))
                            objObj.Location = objDR.GetString(18);
                        if (DALUtil.IsValueNull(objDR.GetValue(19)))
                            objObj.City = objDR.GetString(19);
                        if (DALUtil.IsValueNull(objDR.GetValue(20)))
                            objObj.State = objDR.GetString(20);
                        if (DALUtil.IsValueNull(objDR.GetValue(21)))
                            objObj.Zip = objDR.GetString(21);
                        if (DALUtil.IsValueNull(objDR.GetValue(22)))
                            objObj.IsAllowSelf = objDR.GetInt16(22);
                        if (DALUtil.IsValueNull(objDR.GetValue(23)))
                            objObj.IsFPB = objDR.GetInt16(23);
                        if (DALUtil.IsValueNull(objDR.GetValue(24)))
                            objObj.IsManual = objDR.GetInt16(24);
                        if (DALUtil.IsValueNull(objDR.GetValue(25)))
                            objObj.Remarks = objDR.GetString(25);
                        if (DALUtil.IsValueNull(objDR.GetValue(26)))
                            objObj.ReInsDttm = Convert.ToDateTime(objDR.GetValue(26));
                        if (DALUtil.IsValueNull(objDR.GetValue(27)))
                            objObj.InsCycle = objDR.GetString(27);
                        if (DALUtil.IsValueNull(objDR.GetValue(28)))
                            objObj.InsType = objDR.GetString(28);
                        if (DALUtil.IsValueNull(objDR.GetValue(29)))
                            objObj.BuildStatus = objDR.GetString(29);
                        if (DALUtil.IsValueNull(objDR.GetValue(30)))
                            objObj.IsPrintCode = objDR.GetInt16(30);
                        if (DALUtil.IsValueNull(objDR.GetValue(31)))
                            objObj.NoticeToID = objDR.GetInt64(31);
                        if (DALUtil.IsValueNull(objDR.GetValue(32)))
                            objObj.IsGenInvoice = objDR.GetInt16(32);
                        if (DALUtil.IsValueNull(objDR.GetValue(33)))
                            objObj.IsBatchPrint = objDR.GetInt16(33);
                        if (DALUtil.IsValueNull(objDR.GetValue(34)))
                            objObj.IsPrintRemarks = objDR.GetInt16(34);
                        if (DALUtil.IsValueNull(objDR.GetValue(35)))
                            objObj.RepresSignature = objDR.GetString(35);
                        if (DALUtil.IsValueNull(objDR.GetValue(36)))
                            objObj.RepresName = objDR.GetString(36);
                        if (DALUtil.IsValueNull(objDR.GetValue(37)))
                            objObj.StartLatitude = objDR.GetString(37);
                        if (DALUtil.IsValueNull(objDR.GetValue(38)))
                            objObj.StartLongitude = objDR.GetString(38);
                        if (DALUtil.IsValueNull(objDR.GetValue(39)))
                            objObj.EndLatitude = objDR.GetString(39);
                        if (DALUtil.IsValueNull(objDR.GetValue(40)))
                            objObj.EndLongitude = objDR.GetString(40);
                            
                        objList.Add(objObj);
                    }
                }
                // As in the other list readers, the close is tied to UseGlobalConnection.
                if ((objDALUtil.UseGlobalConnection) && (!objDR.IsClosed))
                    objDR.Close();
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objSB = null;
                objObj = null;
            }

            return objList;
        }

        /// <summary>
        /// Returns rows for a RefID with DeviceDB = 1, reading RefID back at index 37 in place of
        /// the coordinate columns. The list is created up front, so it is empty rather than null
        /// when nothing matches.
        /// </summary>
        public InsHistoryList GetCompletedPermitInspectionHistList(Int64 RefID)
        {
            DALUtil objDALUtil = new DALUtil();

            IDataReader objDR = null;
            System.Text.StringBuilder objSB = null;
            InsHistoryList objList = new InsHistoryList();
            InsHistory objObj = new InsHistory();

            try
            {
                // RefID is quoted, there is no JurisID filter and no ORDER BY, so the list follows
                // whatever order the database returns.
                objSB = new StringBuilder("Select InsHistoryID, JurisID, RegID, InsPFID, FireStationID, InsBeginDttm, InsEndDttm, " + "TotalMin, IsNoViolation, IsNoEntry, InsStatus, CreatedPFID, CreatedDttm, Custom1, " + "IsLatest, InsPFID1, InsSysType, NameID,Location,City, State, Zip, " + "IsAllowSelf,IsFPB,IsManual,Remarks,ReInsDttm,InsCycle,InsType,BuildStatus,IsPrintCode,NoticeToID,IsGenInvoice,IsBatchPrint,IsPrintRemarks,RepresSignature,RepresName, RefID" +
                                " from InsHistory where DeviceDB=1 and  RefID='" + RefID.ToString() + "'");

                objDR = objDALUtil.GetCursor(objSB.ToString());
                if (objDR != null)
                {
                    while (objDR.Read())
                    {
                        objObj = new InsHistory();
                        if (DALUtil.IsValueNull(objDR.GetValue(0)))
                            objObj.InsHistoryID = objDR.GetInt64(0);
                        if (DALUtil.IsValueNull(objDR.GetValue(1)))
                            objObj.JurisID = objDR.GetInt32(1);
                        if (DALUtil.IsValueNull(objDR.GetValue(2)))
                            objObj.RegID = objDR.GetInt64(2);
                        if (DALUtil.IsValueNull(objDR.GetValue(3)))
                            objObj.InsPFID = objDR.GetInt64(3);
                        if (DALUtil.IsValueNull(objDR.GetValue(4)))
                            objObj.FireStationID = objDR.GetInt64(4);
                        if (DALUtil.IsValueNull(objDR.GetValue(5)))
                            objObj.InsBeginDttm = Convert.ToDateTime(objDR.GetValue(5));
                        if (DALUtil.IsValueNull(objDR.GetValue(6)))
                            objObj.InsEndDttm = Convert.ToDateTime(objDR.GetValue(6));
                        if (DALUtil.IsValueNull(objDR.GetValue(7)))
                            objObj.TotalMin = objDR.GetInt16(7);
                        if (DALUtil.IsValueNull(objDR.GetValue(8)))
                            objObj.IsNoViolation = objDR.GetInt16(8);
                        if (DALUtil.IsValueNull(objDR.GetValue(9)))
                            objObj.IsNoEntry = objDR.GetInt16(9);
                        if (DALUtil.IsValueNull(objDR.GetValue(10)))
                            objObj.InsStatus = objDR.GetString(10);
                        if (DALUtil.IsValueNull(objDR.GetValue(11)))
                            objObj.CreatedPFID = objDR.GetInt64(11);
                        if (DALUtil.IsValueNull(objDR.GetValue(12)))
                            objObj.CreatedDttm = Convert.ToDateTime(objDR.GetValue(12));
                        if (DALUtil.IsValueNull(objDR.GetValue(13)))
                            objObj.Custom1 = objDR.GetString(13);
                        if (DALUtil.IsValueNull(objDR.GetValue(14)))
                            objObj.IsLatest = objDR.GetInt16(14);
                        if (DALUtil.IsValueNull(objDR.GetValue(15)))
                            objObj.InsPFID1 = objDR.GetInt64(15);
                        if (DALUtil.IsValueNull(objDR.GetValue(16)))
                            objObj.InsSysType = objDR.GetInt32(16);
                        if (DALUtil.IsValueNull(objDR.GetValue(17)))
                            objObj.NameID = objDR.GetInt64(17);
                        if (DALUtil.IsValueNull(objDR.GetValue(18)))
                            objObj.Location = objDR.GetString(18);
                        if (DALUtil.IsValueNull(objDR.GetValue(19)))
                            objObj.City = objDR.GetString(19);
                        if (DALUtil.IsValueNull(objDR.GetValue(20)))
                            objObj.State = objDR.GetString(20);
                        if (DALUtil.IsValueNull(objDR.GetValue(21)))
                            objObj.Zip = objDR.GetString(21);
                        if (DALUtil.IsValueNull(objDR.GetValue(22)))
                            objObj.IsAllowSelf = objDR.GetInt16(22);
                        if (DALUtil.IsValueNull(objDR.GetValue(23)))
                            objObj.IsFPB = objDR.GetInt16(23);
                        if (DALUtil.IsValueNull(objDR.GetValue(24)))
                            objObj.IsManual = objDR.GetInt16(24);
                        if (DALUtil.IsValueNull(objDR.GetValue(25)))
                            objObj.Remarks = objDR.GetString(25);
                        if (DALUtil.IsValueNull(objDR.GetValue(26)))
                            objObj.ReInsDttm = Convert.ToDateTime(objDR.GetValue(26));
                        if (DALUtil.IsValueNull(objDR.GetValue(27)))
                            objObj.InsCycle = objDR.GetString(27);
                        if (DALUtil.IsValueNull(objDR.GetValue(28)))
                            objObj.InsType = objDR.GetString(28);
                        if (DALUtil.IsValueNull(objDR.GetValue(29)))
                            objObj.BuildStatus = objDR.GetString(29);
                        if (DALUtil.IsValueNull(objDR.GetValue(30)))
                            objObj.IsPrintCode = objDR.GetInt16(30);
                        if (DALUtil.IsValueNull(objDR.GetValue(31)))
                            objObj.NoticeToID = objDR.GetInt64(31);
                        if (DALUtil.IsValueNull(objDR.GetValue(32)))
                            objObj.IsGenInvoice = objDR.GetInt16(32);
                        if (DALUtil.IsValueNull(objDR.GetValue(33)))
                            objObj.IsBatchPrint = objDR.GetInt16(33);
                        if (DALUtil.IsValueNull(objDR.GetValue(34)))
                            objObj.IsPrintRemarks = objDR.GetInt16(34);
                        if (DALUtil.IsValueNull(objDR.GetValue(35)))
                            objObj.RepresSignature = objDR.GetString(35);
                        if (DALUtil.IsValueNull(objDR.GetValue(36)))
                            objObj.RepresName = objDR.GetString(36);
                         // RefID is the last column, index 37; this reader copies no latitude,
                         // longitude or IsInsCancelled values.
                         if (DALUtil.IsValueNull(objDR.GetValue(37)))
                            objObj.RefID = objDR.GetInt64(37);

                             
                        objList.Add(objObj);
                    }
                }
                if ((objDALUtil.UseGlobalConnection) && (!objDR.IsClosed))
                    objDR.Close();
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objSB = null;
                objObj = null;
            }

            return objList;
        }

        /// <summary>
        /// Returns DeviceDB = 1 history rows whose RefID matches a HydrantTest row with the given
        /// HydrantID. The column set and indexes are the same as
        /// GetCompletedPermitInspectionHistList.
        /// </summary>
        public InsHistoryList GetCompletedHydrantInspectionHistList(Int64 RefID)
        {
            DALUtil objDALUtil = new DALUtil();

            IDataReader objDR = null;
            System.Text.StringBuilder objSB = null;
            InsHistoryList objList = new InsHistoryList();
            // Starts as null and gets a new InsHistory for each row inside the loop.
            InsHistory objObj = null;

            try
            {
                // The inner join keeps only history rows with a HydrantTest match and repeats a
                // history row once per matching HydrantTest row: if hydrant 7 has three
                // HydrantTest rows and one InsHistory row with RefID 7, the list holds that
                // history three times, as separate objects.
                objSB = new StringBuilder("Select IH.InsHistoryID, IH.JurisID, IH.RegID, IH.InsPFID, IH.FireStationID, IH.InsBeginDttm, IH.InsEndDttm, " + "IH.TotalMin, IH.IsNoViolation, IH.IsNoEntry, IH.InsStatus, IH.CreatedPFID, IH.CreatedDttm, IH.Custom1, " + "IH.IsLatest, IH.InsPFID1, IH.InsSysType, IH.NameID,IH.Location,IH.City, IH.State, IH.Zip, " + "IH.IsAllowSelf,IH.IsFPB,IH.IsManual,IH.Remarks,IH.ReInsDttm,IH.InsCycle,IH.InsType,IH.BuildStatus,IH.IsPrintCode,IH.NoticeToID,IH.IsGenInvoice,IH.IsBatchPrint,IH.IsPrintRemarks,IH.RepresSignature,IH.RepresName, IH.RefID" +
                                " from InsHistory IH inner join HydrantTest HT on IH.RefID = HT.HydrantID " + " where IH.DeviceDB=1 and  HT.HydrantID='" + RefID.ToString() + "'");

                objDR = objDALUtil.GetCursor(objSB.ToString());
                if (objDR != null)
                {
                    while (objDR.Read())
                    {
                        objObj = new InsHistory();
                        if (DALUtil.IsValueNull(objDR.GetValue(0)))
                            objObj.InsHistoryID = objDR.GetInt64(0);
                        if (DALUtil.IsValueNull(objDR.GetValue(1)))
                            objObj.JurisID = objDR.GetInt32(1);
                        if (DALUtil.IsValueNull(objDR.GetValue(2)))
                            objObj.RegID = objDR.GetInt64(2);
                        if (DALUtil.IsValueNull(objDR.GetValue(3)))
                            objObj.InsPFID = objDR.GetInt64(3);
                        if (DALUtil.IsValueNull(objDR.GetValue(4)))
                            objObj.FireStationID = objDR.GetInt64(4);
                        if (DALUtil.IsValueNull(objDR.GetValue(5)))
                            objObj.InsBeginDttm = Convert.ToDateTime(objDR.GetValue(5));
                        if (DALUtil.IsValueNull(objDR.GetValue(6)))
                            objObj.InsEndDttm = Convert.ToDateTime(objDR.GetValue(6));
                        if (DALUtil.IsValueNull(objDR.GetValue(7)))
                            objObj.TotalMin = objDR.GetInt16(7);
                        if (DALUtil.IsValueNull(objDR.GetValue(8)))
                            objObj.IsNoViolation = objDR.GetInt16(8);
                        if (DALUtil.IsValueNull(objDR.GetValue(9)))
                            objObj.IsNoEntry = objDR.GetInt16(9);
                        if (DALUtil.IsValueNull(objDR.GetValue(10)))
                            objObj.InsStatus = objDR.GetString(10);
                        if (DALUtil.IsValueNull(objDR.GetValue(11)))
                            objObj.CreatedPFID = objDR.GetInt64(11);
                        if (DALUtil.IsValueNull(objDR.GetValue(12)))
                            objObj.CreatedDttm = Convert.ToDateTime(objDR.GetValue(12));
                        if (DALUtil.IsValueNull(objDR.GetValue(13)))
                            objObj.Custom1 = objDR.GetString(13);
                        if (DALUtil.IsValueNull(objDR.GetValue(14)))
                            objObj.IsLatest = objDR.GetInt16(14);
                        if (DALUtil.IsValueNull(objDR.GetValue(15)))
                            objObj.InsPFID1 = objDR.GetInt64(15);
                        if (DALUtil.IsValueNull(objDR.GetValue(16)))
                            objObj.InsSysType = objDR.GetInt32(16);
                        if (DALUtil.IsValueNull(objDR.GetValue(17)))
                            objObj.NameID = objDR.GetInt64(17);
                        if (DALUtil.IsValueNull(objDR.GetValue(18)))
                            objObj.Location = objDR.GetString(18);
                        if (DALUtil.IsValueNull(objDR.GetValue(19)))
                            objObj.City = objDR.GetString(19);
                        if (DALUtil.IsValueNull(objDR.GetValue(20)))
                            objObj.State = objDR.GetString(20);
                        if (DALUtil.IsValueNull(objDR.GetValue(21)))
                            objObj.Zip = objDR.GetString(21);
                        if (DALUtil.IsValueNull(objDR.GetValue(22)))
                            objObj.IsAllowSelf = objDR.GetInt16(22);
                        if (DALUtil.IsValueNull(objDR.GetValue(23)))
                            objObj.IsFPB = objDR.GetInt16(23);
                        if (DALUtil.IsValueNull(objDR.GetValue(24)))
                            objObj.IsManual = objDR.GetInt16(24);
                        if (DALUtil.IsValueNull(objDR.GetValue(25)))
                            objObj.Remarks = objDR.GetString(25);
                        if (DALUtil.IsValueNull(objDR.GetValue(26)))
                            objObj.ReInsDttm = Convert.ToDateTime(objDR.GetValue(26));
                        if (DALUtil.IsValueNull(objDR.GetValue(27)))
                            objObj.InsCycle = objDR.GetString(27);
                        if (DALUtil.IsValueNull(objDR.GetValue(28)))
                            objObj.InsType = objDR.GetString(28);
                        if (DALUtil.IsValueNull(objDR.GetValue(29)))
                            objObj.BuildStatus = objDR.GetString(29);
                        if (DALUtil.IsValueNull(objDR.GetValue(30)))
                            objObj.IsPrintCode = objDR.GetInt16(30);
                        // This reader uses GetInt64 for NoticeToID, as do the registration and
                        // permit lists.
                        if (DALUtil.IsValueNull(objDR.GetValue(31)))
                            objObj.NoticeToID = objDR.GetInt64(31);
                        if (DALUtil.IsValueNull(objDR.GetValue(32)))
                            objObj.IsGenInvoice = objDR.GetInt16(32);
                        if (DALUtil.IsValueNull(objDR.GetValue(33)))
                            objObj.IsBatchPrint = objDR.GetInt16(33);
                        if (DALUtil.IsValueNull(objDR.GetValue(34)))
                            objObj.IsPrintRemarks = objDR.GetInt16(34);
                        if (DALUtil.IsValueNull(objDR.GetValue(35)))
                            objObj.RepresSignature = objDR.GetString(35);
                        if (DALUtil.IsValueNull(objDR.GetValue(36)))
                            objObj.RepresName = objDR.GetString(36);
                        if (DALUtil.IsValueNull(objDR.GetValue(37)))
                            objObj.RefID = objDR.GetInt64(37);


                        objList.Add(objObj);
                    }
                }
                // The reader is closed only when the DALUtil reports UseGlobalConnection.
                if ((objDALUtil.UseGlobalConnection) && (!objDR.IsClosed))
                    objDR.Close();
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objSB = null;
                objObj = null;
            }

            return objList;
        }

        /// <summary>
        /// Returns the InsHistoryID from the first row found for the RegID and JurisID, or 0 when
        /// there is none, through the caller's DALUtil.
        /// </summary>
        public Int64 GetInprogressHistoryID(ref DALUtil objDAL, Int32 JurisID, Int64 RegID)
        {
            Int64 HistroyID = 0;
            try
            {
                IDataReader objDR = null;
                InsHistory objInsHistory = new InsHistory();
                string strSQL = "";

                strSQL = "select InsHistoryID from InsHistory where ";
                // There is no IsLatest, status or ORDER BY condition, so with several rows for the
                // pair the ID returned depends on the order the database delivers them.
                strSQL += "RegID = '" + RegID.ToString() + "' AND JurisID = " + JurisID.ToString();
                objDR = objDAL.GetCursor(strSQL);
                if (objDR != null)
                {
                    // Only the first row is read; any later rows for the same pair are ignored.
                    if (objDR.Read())
                    {
                        if (DALUtil.IsValueNull(objDR.GetValue(0)))
                            HistroyID = objDR.GetInt64(0);
                    }
                }
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            // The initial 0 is returned when the cursor is null, has no row or the guard does not
            // copy the value.
            return HistroyID;
        }

        /// <summary>
        /// Returns the IsInsCancelled value of one history row within a JurisID, or 0 when there is
        /// no such row or the guard does not copy it. The value is read with GetInt16.
        /// </summary>
        public Int16 GetCancelledHistoryID(ref DALUtil objDAL, Int32 JurisID, long InsHistoryID)
        {
            Int16 IsInsCancelled = 0;
            try
            {
                IDataReader objDR = null;
                InsHistory objInsHistory = new InsHistory();
                string strSQL = "";

                strSQL = "select IsInsCancelled from InsHistory where ";
                // InsHistoryID is quoted and JurisID is not; a row with the right ID under another
                // JurisID gives 0.
                strSQL += "InsHistoryID = '" + InsHistoryID.ToString() + "' AND JurisID = " + JurisID.ToString();
                objDR = objDAL.GetCursor(strSQL);
                if (objDR != null) {
                    if (objDR.Read()) {
                        if (DALUtil.IsValueNull(objDR.GetValue(0)))
                            IsInsCancelled = objDR.GetInt16(0);
                    }
                }
            }
            catch (ZENDATROException objZENDATROException) {
                throw objZENDATROException;
            }
            catch (Exception Ex) {
                throw Ex;
            }
            return IsInsCancelled;
        }

        /// <summary>
        /// Loads the RegID's latest history row that is not a no-entry visit and whose InsStatus is
        /// not '0', together with two code descriptions, through the caller's DALUtil; returns null
        /// when no row qualifies. JurisID limits only the two code joins; the history rows are not
        /// filtered by JurisID.
        /// </summary>
        public InsHistory GetDoneRInprogHistoryID(ref DALUtil objDAL, Int32 JurisID, Int64 RegID)
        {
            System.Text.StringBuilder objSB = null;
            IDataReader objDR = null;
            InsHistory objInsHistory = null;
            InsFeeDB objInsFeeDB = null;

            try
            {
                // BuildStatus and InsType are matched to Coded.Codevalue after trimming both
                // sides, each within its own CodeId, '2518' and '2911', and the given JurisID.
                // Both joins are left outer, so a history row with no matching code is still
                // returned, with a null description.
                objSB = new StringBuilder("Select IH.InsHistoryID, IH.RegID, IH.JurisID, IH.InsPFID, IH.CreatedPFID, IH.CreatedDttm, C.Description "
                                            +", IH.FireStationID, IH.InsBeginDttm, IH.InsEndDttm, IH.TotalMin, IH.IsNoViolation, IH.IsNoEntry, IH.IsLatest, IH.InsStatus, IH.InsPFID1, IH.NameID, IH.InsSysType, IH.Location, IH.City, IH.State, IH.Zip, IH.IsAllowSelf, IH.IsFPB, IH.IsManual, IH.Remarks, IH.ReInsDttm, IH.InsCycle, IH.InsType, IH.BuildStatus, IH.IsPrintCode, IH.NoticeToID, IH.IsGenInvoice, IH.IsBatchPrint, IH.IsPrintRemarks, IH.RepresSignature, IH.RepresName,IH.DeviceDB , C1.Description "

                                            +" From InsHistory IH "
                                            +" left outer join Coded C on trim(C.Codevalue) = trim(IH.BuildStatus) "
                                            +" AND C.CodeId = '2518' And  C.JurisID = " + JurisID.ToString()
                                            +" left outer join Coded C1 on trim(C1.Codevalue) = trim(IH.InsType) "
                                            +" AND C1.CodeId = '2911' And  C1.JurisID = " + JurisID.ToString()
                                            +" Where IH.IsLatest = 1 And IH.IsNoEntry = '0' "
                                            +" And IH.InsStatus != '0' And IH.RegID = " + RegID.ToString()

                                         );

                objDR = objDAL.GetCursor(objSB.ToString());
                // Only the first qualifying row is read; others are ignored.
                if ((objDR != null) && (objDR.Read()))
                {
                    objInsHistory = new InsHistory();
                    if (DALUtil.IsValueNull(objDR.GetValue(0)))
                        objInsHistory.InsHistoryID = objDR.GetInt64(0);
                    if (DALUtil.IsValueNull(objDR.GetValue(1)))
                        objInsHistory.RegID = objDR.GetInt64(1);
                    if (DALUtil.IsValueNull(objDR.GetValue(2)))
                        objInsHistory.JurisID = objDR.GetInt32(2);
                    if (DALUtil.IsValueNull(objDR.GetValue(3)))
                        objInsHistory.InsPFID = objDR.GetInt64(3);
                    if (DALUtil.IsValueNull(objDR.GetValue(4)))
                        objInsHistory.CreatedPFID = objDR.GetInt64(4);
                    if (DALUtil.IsValueNull(objDR.GetValue(5)))
                        objInsHistory.CreatedDttm = Convert.ToDateTime(objDR.GetValue(5));
                    // Column 6 is the BuildStatus description from the first code join, not the
                    // stored Custom1 column, so the returned Custom1 holds that description.
                    if (DALUtil.IsValueNull(objDR.GetValue(6)))
                        objInsHistory.Custom1 = objDR.GetString(6);
                    if (DALUtil.IsValueNull(objDR.GetValue(7)))
                        objInsHistory.FireStationID = objDR.GetInt64(7);
                    if (DALUtil.IsValueNull(objDR.GetValue(8)))
                        objInsHistory.InsBeginDttm = Convert.ToDateTime(objDR.GetValue(8));
                    if (DALUtil.IsValueNull(objDR.GetValue(9)))
                        objInsHistory.InsEndDttm = Convert.ToDateTime(objDR.GetValue(9));
                    if (DALUtil.IsValueNull(objDR.GetValue(10)))
                        objInsHistory.TotalMin = objDR.GetInt16(10);
                    if (DALUtil.IsValueNull(objDR.GetValue(11)))
                        objInsHistory.IsNoViolation = objDR.GetInt16(11);
                    if (DALUtil.IsValueNull(objDR.GetValue(12)))
                        objInsHistory.IsNoEntry = objDR.GetInt16(12);
                    if (DALUtil.IsValueNull(objDR.GetValue(13)))
                        objInsHistory.IsLatest = objDR.GetInt16(13);
                    if (DALUtil.IsValueNull(objDR.GetValue(14)))
                        objInsHistory.InsStatus = objDR.GetString(14);
                    if (DALUtil.IsValueNull(objDR.GetValue(15)))
                        objInsHistory.InsPFID1 = objDR.GetInt64(15);
                    if (DALUtil.IsValueNull(objDR.GetValue(16)))
                        objInsHistory.NameID = objDR.GetInt64(16);
                    if (DALUtil.IsValueNull(objDR.GetValue(17)))
                        objInsHistory.InsSysType = objDR.GetInt32(17);
                    if (DALUtil.IsValueNull(objDR.GetValue(18)))
                        objInsHistory.Location = objDR.GetString(18);
                    if (DALUtil.IsValueNull(objDR.GetValue(19)))
                        objInsHistory.City = objDR.GetString(19);
                    if (DALUtil.IsValueNull(objDR.GetValue(20)))
                        objInsHistory.State = objDR.GetString(20);
                    if (DALUtil.IsValueNull(objDR.GetValue(21)))
                        objInsHistory.Zip = objDR.GetString(21);
                    if (DALUtil.IsValueNull(objDR.GetValue(22)))
                        objInsHistory.IsAllowSelf = objDR.GetInt16(22);
                    if (DALUtil.IsValueNull(objDR.GetValue(23)))
                        objInsHistory.IsFPB = objDR.GetInt16(23);
                    if (DALUtil.IsValueNull(objDR.GetValue(24)))
                        objInsHistory.IsManual = objDR.GetInt16(24);
                    if (DALUtil.IsValueNull(objDR.GetValue(25)))
                        objInsHistory.Remarks = objDR.GetString(25);
                    if (DALUtil.IsValueNull(objDR.GetValue(26)))
                        objInsHistory.ReInsDttm = Convert.ToDateTime(objDR.GetValue(26));
                    if (DALUtil.IsValueNull(objDR.GetValue(27)))
                        objInsHistory.InsCycle = objDR.GetString(27);
                    if (DALUtil.IsValueNull(objDR.GetValue(28)))
                        objInsHistory.InsType = objDR.GetString(28);
                    if (DALUtil.IsValueNull(objDR.GetValue(29)))
                        objInsHistory.BuildStatus = objDR.GetString(29);
                    if (DALUtil.IsValueNull(objDR.GetValue(30)))
                        objInsHistory.IsPrintCode = objDR.GetInt16(30);
                    if (DALUtil.IsValueNull(objDR.GetValue(31)))
                        objInsHistory.NoticeToID = objDR.GetInt64(31);
                    if (DALUtil.IsValueNull(objDR.GetValue(32)))
                        objInsHistory.IsGenInvoice = objDR.GetInt16(32);
                    if (DALUtil.IsValueNull(objDR.GetValue(33)))
                        objInsHistory.IsBatchPrint = objDR.GetInt16(33);
                    if (DALUtil.IsValueNull(objDR.GetValue(34)))
                        objInsHistory.IsPrintRemarks = objDR.GetInt16(34);
                    if (DALUtil.IsValueNull(objDR.GetValue(35)))
                        objInsHistory.RepresSignature = objDR.GetString(35);
                    if (DALUtil.IsValueNull(objDR.GetValue(36)))
                        objInsHistory.RepresName = objDR.GetString(36);
                    if (DALUtil.IsValueNull(objDR.GetValue(37)))
                        objInsHistory.IsDeviceDB = objDR.GetInt16(37);
                    // The last column is the InsType description from the second code join, copied
                    // into InsTypeDesc.
                    if (DALUtil.IsValueNull(objDR.GetValue(38)))
                        objInsHistory.InsTypeDesc = objDR.GetString(38);

                    // Only manual inspections, IsManual equal to 1, call InsFeeDB.IsAvailableType
                    // with the RegID and InsType and keep its result in IsGenInvoiceTypeEnabled;
                    // for other rows that property keeps its default. The call receives no DALUtil
                    // from here.
                    if (objInsHistory.IsManual == 1)
                    {
                        objInsFeeDB = new InsFeeDB();
                        objInsHistory.IsGenInvoiceTypeEnabled = objInsFeeDB.IsAvailableType(objInsHistory.RegID, objInsHistory.InsType);

                    }

                }

            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objSB = null;
            }

            return objInsHistory;
        }

        /// <summary>
        /// Writes the start-of-inspection fields to one history row through the caller's DALUtil,
        /// from SQL text with every value in quotes.
        /// </summary>
        public void UpdateDoneRInprogIns(ref DALUtil objDAL, InsHistory objInsHistory)
        {
            System.Text.StringBuilder objSB = null;
            try
            {
                // InsBeginDttm becomes text through DateTime.ToString(), which follows the current
                // culture's date format, so the database has to read that format. Numeric fields
                // are quoted and converted by the database, and strings pass through SqlText, so a
                // null BuildStatus, InsStatus, InsType or coordinate is stored as an empty string
                // rather than NULL.
                objSB = new StringBuilder("update InsHistory set InsPFID1 ='" + objInsHistory.InsPFID1.ToString()
                                        + "' , FireStationID = '" + objInsHistory.FireStationID.ToString()
                                        + "' , InsBeginDttm = '" + objInsHistory.InsBeginDttm.ToString()
                                        + "' , IsManual = '" + objInsHistory.IsManual.ToString()
                                        + "' , IsGenInvoice = '" + objInsHistory.IsGenInvoice.ToString()
                                        + "' , IsPrintCode = '" + objInsHistory.IsPrintCode.ToString()
                                        + "' , BuildStatus = '" + SqlText(objInsHistory.BuildStatus)
                                        + "' , InsStatus = '" + SqlText(objInsHistory.InsStatus)
                                        + "' , IsLatest = '" + objInsHistory.IsLatest.ToString()
                                        + "' , InsType = '" + SqlText(objInsHistory.InsType)
                                        + "' , StartLatitude = '" + SqlText(objInsHistory.StartLatitude)
                                        + "' , StartLongitude = '" + SqlText(objInsHistory.StartLongitude)

                                        + "' where InsHistoryID = '" + objInsHistory.InsHistoryID.ToString() + "' ");
                // The whole statement is sent at once; only InsHistoryID selects the row.
                objDAL.Execute(objSB.ToString());

            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objSB = null;
            }
        }

        /// <summary>
        /// Stores only RepresName and RepresSignature on one history row, leaving IsFPB as stored,
        /// unlike UpdateOwnerSign.
        /// </summary>
        public void UpdateDonePermitHistory(ref DALUtil objDAL, InsHistory objInsHistory)
        {
            System.Text.StringBuilder objSB = null;
            try
            {
                objSB = new StringBuilder("update InsHistory set RepresName = '" + SqlText(objInsHistory.RepresName)
                                        + "' , RepresSignature = '" + SqlText(objInsHistory.RepresSignature)
                                        + "' where InsHistoryID = '" + objInsHistory.InsHistoryID.ToString() + "' ");

                // Runs on the caller's DALUtil; null name or signature becomes an empty string
                // through SqlText.
                objDAL.Execute(objSB.ToString());

            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objSB = null;
                // Clearing objInsHistory drops only this method's reference; the caller's object
                // is unchanged.
                objInsHistory = null;


            }
        }

        /// <summary>
        /// Flags as latest the RegID's highest InsHistoryID among rows with isNoEntry = 0, through
        /// the caller's DALUtil. It sets the flag without clearing it on other rows; UpdateIsLatest
        /// is the method here that clears it for a RegID.
        /// </summary>
        public void RevertHistoryID(ref DALUtil objDAL, Int64 RegID)
        {
            System.Text.StringBuilder objSB = null;
            try
            {
                IDataReader objDR = null;
                Int64 InsHistoryID = 0;
                // For rows 40, 41 and 42 where 42 has isNoEntry = 1 and the others 0, MAX gives 41
                // and row 41 is flagged. The highest ID decides, not the latest CreatedDttm as in
                // UpdateLatest.
                objSB = new StringBuilder("select MAX(InsHistoryID) from InsHistory Where RegID = " + RegID.ToString() + " And isNoEntry = 0");
                objDR = objDAL.GetCursor(objSB.ToString());

                if ((objDR != null) && (objDR.Read()))
                {
                    // MAX over no matching rows still returns one row holding NULL, so the cursor
                    // does yield a row and InsHistoryID stays 0 unless the guard copies a value.
                    if (DALUtil.IsValueNull(objDR.GetValue(0)))
                        InsHistoryID = objDR.GetInt64(0);
                }
                // An InsHistoryID of 0 means nothing was found, so no update is sent.
                if (InsHistoryID != 0)
                {
                    objSB = new StringBuilder("update InsHistory set Islatest = 1 Where InsHistoryID = " + InsHistoryID.ToString());
                    // The second statement replaces objSB and runs on the same DALUtil as the
                    // lookup.
                    objDAL.Execute(objSB.ToString());
                }
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objSB = null;
            }
        }

        /// <summary>
        /// Reads the remarks, print-remarks flag, reinspection time and inspection type of one
        /// history row through the caller's DALUtil.
        /// </summary>
        public InsHistory GetInsDataForPerformInsScreen(ref DALUtil objDAL, Int64 HistroyID)
        {
            System.Text.StringBuilder objSB = null;
            IDataReader objDR = null;
            // Starts with an empty object, so when no row matches an InsHistory with default
            // values comes back rather than null; callers cannot test for null to detect a missing
            // row.
            InsHistory objInsHistory = new InsHistory();

            try
            {
                objSB = new StringBuilder("Select InsHistoryID, Remarks ,IsPrintRemarks ,ReInsDttm , InsType " +
                                " from InsHistory where InsHistoryID='" + HistroyID.ToString() + "'");
                objDR = objDAL.GetCursor(objSB.ToString());

                if ((objDR != null) && (objDR.Read()))
                {
                    objInsHistory = new InsHistory();
                    if (DALUtil.IsValueNull(objDR.GetValue(0)))
                        objInsHistory.InsHistoryID = objDR.GetInt64(0);
                    if (DALUtil.IsValueNull(objDR.GetValue(1)))
                        objInsHistory.Remarks = objDR.GetString(1);
                    if (DALUtil.IsValueNull(objDR.GetValue(2)))
                        objInsHistory.IsPrintRemarks = objDR.GetInt16(2);
                    if (DALUtil.IsValueNull(objDR.GetValue(3)))
                        objInsHistory.ReInsDttm = Convert.ToDateTime(objDR.GetValue(3));
                    if (DALUtil.IsValueNull(objDR.GetValue(4)))
                        objInsHistory.InsType = objDR.GetString(4);
                }
                // The reader is closed only when the caller's DALUtil reports UseGlobalConnection.
                if ((objDAL.UseGlobalConnection) && (!objDR.IsClosed))
                    objDR.Close();

            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objSB = null;
            }

            return objInsHistory;

        }


        public InsHistory GetInsDataForInsResultScreen(ref DALUtil objDAL, Int64 HistroyID)
        {
            System.Text.StringBuilder objSB = null;
            IDataReader objDR = null;
            // As in GetInsDataForPerformInsScreen, an empty object is returned when no row
            // matches.
            InsHistory objInsHistory = new InsHistory();

            try
            {
                // Reads IsFPB, the representative's signature and name, and RefID for one
                // InsHistoryID, given as a quoted literal.
                objSB = new StringBuilder("Select InsHistoryID, IsFPB , RepresSignature,RepresName,RefID " +
                                " from InsHistory where InsHistoryID='" + HistroyID.ToString() + "'");
                objDR = objDAL.GetCursor(objSB.ToString());

                // Only the first row is read, and each column is copied under the same guard as
                // elsewhere.
                if ((objDR != null) && (objDR.Read()))
                {
                    objInsHistory = new InsHistory();
                    if (DALUtil.IsValueNull(objDR.GetValue(0)))
                        objInsHistory.InsHistoryID = objDR.GetInt64(0);
                    if (DALUtil.IsValueNull(objDR.GetValue(1)))
                        objInsHistory.IsFPB = objDR.GetInt16(1);
                    if (DALUtil.IsValueNull(objDR.GetValue(2)))
                        objInsHistory.RepresSignature = objDR.GetString(2);
                    if (DALUtil.IsValueNull(objDR.GetValue(3)))
                        objInsHistory.RepresName = objDR.GetString(3);
                    if (DALUtil.IsValueNull(objDR.GetValue(4)))
                        objInsHistory.RefID = objDR.GetInt64(4);
                }
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objSB = null;
            }

            return objInsHistory;

        }

        /// <summary>
        /// Returns the InsType of the first IsLatest = 1 row for the RegID, through the caller's
        /// DALUtil, or null when no such row exists or its InsType is not copied. No JurisID or
        /// InsSysType condition applies, so a RegID flagged latest under several of them yields
        /// whichever row the database returns first.
        /// </summary>
        public string GetSelectedInspectionType(ref DALUtil objDAL, Int64 RegID)
        {
            System.Text.StringBuilder objSB = null;
            IDataReader cursor = null;
            string insType = null;
            InsHistory objInsHistory = new InsHistory();

            try
            {
                objSB = new StringBuilder(" Select InsType from InsHistory where RegID ='" + RegID.ToString() +
                                 "' and IsLatest = 1");

                cursor = objDAL.GetCursor(objSB.ToString());

                // Only the first row is read; insType keeps its null start value when there is
                // none.
                if ((cursor != null) && (cursor.Read()))
                {
                    objInsHistory = new InsHistory();
                    if (DALUtil.IsValueNull(cursor.GetValue(0)))
                        insType = cursor.GetString(0);
                }
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objSB = null;
            }

            // The result is null when nothing was found, unlike the ID lookups, which return 0.
            return insType;
        }



    }
}
