/*
 * Maps one InsDueHistory object to and from a row of the InsDueHistory table through the DAL
 * helper. Insert, Update and Delete take the caller's DALUtil by ref, so they run on whatever
 * connection or transaction that caller holds. Select instead builds its own DALUtil. Insert first
 * draws a new key from ZENDATROCounter for the record's jurisdiction and writes it back into the
 * object, so the caller can read the new ID after the call. Update and Delete find the row by
 * InsDueHistID alone.
 */
using System;
using System.Text;
using System.Data;

using ZENDATRO.Phoenix.Object.Inspection;

using DALUtil = Belrinia.Global.Device.DAL.DALUtil;
using DALParamList = Belrinia.Global.Device.DAL.DALParamList;
using DALWhereList = Belrinia.Global.Device.DAL.DALWhereList;
using Operator = Belrinia.Global.Device.DAL.Operator;
using ZENDATROException = Belrinia.Global.Device.ZENDATROException;

using ZENDATRO.Global.Helper;

namespace RemoteInspection.DB {
    public class InsDueHistoryDB {
        #region IMPLEMENTATION OF INSERT, UPDATE, DELETE and SELECT

        #region InsDueHistoryDB - Constructors
        public InsDueHistoryDB() {
        }
        #endregion
        #region Insert - Method
        public void Insert(ref DALUtil objDAL, InsDueHistory objInsDueHistory) {
            try {
                DALParamList objParamList = new DALParamList();

                // The counter is looked up by JurisID, so JurisID must be set before calling
                // Insert. Any InsDueHistID already on the object is overwritten, and the key is
                // assigned before the parameter list uses it.
                objInsDueHistory.InsDueHistID = ZENDATROCounter.GetCounterID(objInsDueHistory.JurisID, ref objDAL);
                // Each field is added together with its own IsNull flag. The column names here
                // must stay in step with Update and with the column list in Select.
                objParamList.Add("InsDueHistID", objInsDueHistory.InsDueHistID, objInsDueHistory.InsDueHistIDIsNull);
                objParamList.Add("InsHistoryID", objInsDueHistory.InsHistoryID, objInsDueHistory.InsHistoryIDIsNull);
                objParamList.Add("RefID", objInsDueHistory.RefID, objInsDueHistory.RefIDIsNull);
                objParamList.Add("InsDueID", objInsDueHistory.InsDueID, objInsDueHistory.InsDueIDIsNull);
                objParamList.Add("RegID", objInsDueHistory.RegID, objInsDueHistory.RegIDIsNull);
                objParamList.Add("JurisID", objInsDueHistory.JurisID, objInsDueHistory.JurisIDIsNull);
                objParamList.Add("InspectedDttm", objInsDueHistory.InspectedDttm, objInsDueHistory.InspectedDttmIsNull);
                objParamList.Add("IsNoEntry", objInsDueHistory.IsNoEntry, objInsDueHistory.IsNoEntryIsNull);
                objParamList.Add("IsInspected", objInsDueHistory.IsInspected, objInsDueHistory.IsInspectedIsNull);
                objParamList.Add("InsCycle", objInsDueHistory.InsCycle, objInsDueHistory.InsCycleIsNull);
                objParamList.Add("InsSysType", objInsDueHistory.InsSysType, objInsDueHistory.InsSysTypeIsNull);
                // The table name is a literal repeated in all four methods, so renaming the table
                // means changing each one.
                objDAL.Insert("InsDueHistory", objParamList);
            }
            catch (ZENDATROException e) {
                // Both handlers rethrow the error unchanged. No rollback happens here; that is
                // left to whoever owns objDAL.
                throw e;
            }
            catch (Exception e) {
                throw e;
            }
        }
        #endregion
        #region Update - Method
        public void Update(ref DALUtil objDAL, InsDueHistory objInsDueHistory) {
            try {
                DALParamList objParamList = new DALParamList();

                // Every column is written, not only the changed ones, and that includes the key
                // itself. The object should therefore hold the whole current row, for example one
                // loaded through Select, before it is edited and passed here.
                objParamList.Add("InsDueHistID", objInsDueHistory.InsDueHistID, objInsDueHistory.InsDueHistIDIsNull);
                objParamList.Add("InsHistoryID", objInsDueHistory.InsHistoryID, objInsDueHistory.InsHistoryIDIsNull);
                objParamList.Add("RefID", objInsDueHistory.RefID, objInsDueHistory.RefIDIsNull);
                objParamList.Add("InsDueID", objInsDueHistory.InsDueID, objInsDueHistory.InsDueIDIsNull);
                objParamList.Add("RegID", objInsDueHistory.RegID, objInsDueHistory.RegIDIsNull);
                objParamList.Add("JurisID", objInsDueHistory.JurisID, objInsDueHistory.JurisIDIsNull);
                objParamList.Add("InspectedDttm", objInsDueHistory.InspectedDttm, objInsDueHistory.InspectedDttmIsNull);
                objParamList.Add("IsNoEntry", objInsDueHistory.IsNoEntry, objInsDueHistory.IsNoEntryIsNull);
                objParamList.Add("IsInspected", objInsDueHistory.IsInspected, objInsDueHistory.IsInspectedIsNull);
                objParamList.Add("InsCycle", objInsDueHistory.InsCycle, objInsDueHistory.InsCycleIsNull);
                objParamList.Add("InsSysType", objInsDueHistory.InsSysType, objInsDueHistory.InsSysTypeIsNull);

                DALWhereList objWhereList = new DALWhereList(); ;
                // The row is matched only on the key, so the other fields in the object play no
                // part in choosing which row changes.
                objWhereList.Add("InsDueHistID", Operator.EQ, objInsDueHistory.InsDueHistID);
                objDAL.Update("InsDueHistory", objParamList, objWhereList);
            }
            catch (ZENDATROException e) {
                throw e;
            }
            catch (Exception e) {
                throw e;
            }
        }
        #endregion
        #region Delete - Method
        /// <summary>
        /// Only the key is needed here; no object is loaded or checked before the delete is issued.
        /// </summary>
        public void Delete(ref DALUtil objDAL, Int64 InsDueHistID) {
            try {
                DALWhereList objWhereList = new DALWhereList();
                objWhereList.Add("InsDueHistID", Operator.EQ, InsDueHistID);
                objDAL.Delete("InsDueHistory", objWhereList);
            }
            catch (ZENDATROException e) {
                throw e;
            }
            catch (Exception e) {
                throw e;
            }
        }
        #endregion
        #region Select - Method
        /// <summary>
        /// Select creates its own DALUtil rather than taking one by ref. Because of that, it does
        /// not read through a transaction the caller may have open.
        /// </summary>
        public InsDueHistory Select(Int64 InsDueHistID) {

            // The order of this list fixes the ordinals 0 to 10 read below. A new column should be
            // appended at the end and read at ordinal 11, so the existing indexes keep pointing at
            // the right fields.
            string strColumns = "InsDueHistID, "
                                    + "InsHistoryID, "
                                    + "RefID, "
                                    + "InsDueID, "
                                    + "RegID, "
                                    + "JurisID, "
                                    + "InspectedDttm, "
                                    + "IsNoEntry, "
                                    + "IsInspected, "
                                    + "InsCycle, "
                                    + "InsSysType";

            IDataReader objReader = null;
            InsDueHistory objInsDueHistory = null;
            try {
                DALUtil objDAL = new DALUtil();

                DALWhereList objWhereList = new DALWhereList();
                objWhereList.Add("InsDueHistID", Operator.EQ, InsDueHistID);
                objReader = objDAL.GetCursor("InsDueHistory", strColumns, objWhereList);

                if (objReader != null) {
                    // Only the first row is read, which fits a lookup on the unique key. When no
                    // row matches, objInsDueHistory stays null.
                    if (objReader.Read()) {
                        objInsDueHistory = new InsDueHistory();
                        // A database null is skipped, which leaves the property at whatever value
                        // a new InsDueHistory starts with.
                        if (!objReader.IsDBNull(0)) {
                            objInsDueHistory.InsDueHistID = objReader.GetInt64(0);
                        }
                        if (!objReader.IsDBNull(1)) {
                            objInsDueHistory.InsHistoryID = objReader.GetInt64(1);
                        }
                        if (!objReader.IsDBNull(2)) {
                            objInsDueHistory.RefID = objReader.GetInt64(2);
                        }
                        if (!objReader.IsDBNull(3)) {
                            objInsDueHistory.InsDueID = objReader.GetInt64(3);
                        }
                        if (!objReader.IsDBNull(4)) {
                            objInsDueHistory.RegID = objReader.GetInt64(4);
                        }
                        if (!objReader.IsDBNull(5)) {
                            // Each typed getter has to match its column's stored type. JurisID and
                            // InsSysType are read as Int32, IsNoEntry and IsInspected as Int16,
                            // and InsCycle as a string. A mismatch throws at runtime rather than
                            // converting the value.
                            objInsDueHistory.JurisID = objReader.GetInt32(5);
                        }
                        if (!objReader.IsDBNull(6)) {
                            objInsDueHistory.InspectedDttm = objReader.GetDateTime(6);
                        }
                        if (!objReader.IsDBNull(7)) {
                            objInsDueHistory.IsNoEntry = objReader.GetInt16(7);
                        }
                        if (!objReader.IsDBNull(8)) {
                            objInsDueHistory.IsInspected = objReader.GetInt16(8);
                        }
                        if (!objReader.IsDBNull(9)) {
                            objInsDueHistory.InsCycle = objReader.GetString(9);
                        }
                        if (!objReader.IsDBNull(10)) {
                            objInsDueHistory.InsSysType = objReader.GetInt32(10);
                        }
                    }
                }
                // The reader is closed here, before the method returns.
                if (!objReader.IsClosed) {
                    objReader.Close();
                }
            }
            catch (ZENDATROException e) {
                throw e;
            }
            catch (Exception e) {
                throw e;
            }
            // The caller gets null when no row has this InsDueHistID, so callers should check the
            // result before using it.
            return objInsDueHistory;
        }
        #endregion

        #endregion

        #region OVERRIDE CLASSES

        #endregion
    }
}
