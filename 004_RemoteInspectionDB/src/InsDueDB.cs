/*
 * Writes inspection-due records to the InsDue and InsDueTemp tables, keeps the ViolationDueMap
 * table that links a registration to its dues, and reads those links back. The insert and update
 * methods copy InsDue properties into a DALParamList of column, value and null-flag entries and
 * hand it to the caller's DALUtil; updates also build a DALWhereList keyed on InsDueID or RefID.
 * The methods differ mainly in which columns they send and which table they target. The two map
 * writers replace a registration's ViolationDueMap rows by deleting them and then sending one
 * multi-row INSERT built as SQL text, and the two selectors read them back through a DALUtil they
 * create themselves. Every method rethrows any exception it catches and clears its locals in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
    public partial class InsDueDB
    {
        /// <summary>
        /// Nothing is initialized, and the methods shown keep no state between calls, so any
        /// instance can be reused.
        /// </summary>
        public InsDueDB()
        { }

        #region "Add"
        /// <summary>
        /// This method inserts InsDue record in database.
        /// </summary>
        /// <param name="objDAL">DALUtil instance</param>
        /// <param name="objInsDue">InsDue instance</param>
        public void Insert(ref DALUtil objDAL, InsDue objInsDue)
        {
            // Declared outside the try so that finally can clear it even when building the list
            // throws.
            DALParamList objParamList = null;
            try
            {

                // Each Add pairs a column with a value and that property's IsNull flag; the flag
                // decides whether the value or a database null is written.
                objParamList = new DALParamList();
                objParamList.Add("InsDueID", objInsDue.InsDueID, objInsDue.InsDueIDIsNull);
                objParamList.Add("RegID", objInsDue.RegID, objInsDue.RegIDIsNull);
                objParamList.Add("JurisID", objInsDue.JurisID, objInsDue.JurisIDIsNull);
                objParamList.Add("InsType", objInsDue.InsType, objInsDue.InsTypeIsNull);
                objParamList.Add("RefID", objInsDue.RefID, objInsDue.RefIDIsNull);
                objParamList.Add("IsInspected", objInsDue.IsInspected, objInsDue.IsInspectedIsNull);
                // InsDueDttm is the only column here given an explicit DateTime type alongside its
                // null flag.
                objParamList.Add("InsDueDttm", objInsDue.InsDueDttm, objInsDue.InsDueDttmIsNull, DALDBType.DateTime);
                // CreatedPFID and ModifiedPFID are added without a null flag, so their values are
                // always sent as they are.
                objParamList.Add("CreatedPFID", objInsDue.CreatedPFID);
                // CreatedDttm and ModifiedDttm come from the local clock, not from the object, and
                // DateTime.Now is read separately for each, so the two can differ by a few ticks.
                objParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("ModifiedPFID", objInsDue.ModifiedPFID);
                objParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("Custom1", objInsDue.Custom1, objInsDue.Custom1IsNull);
                objParamList.Add("AssignedPFID", objInsDue.AssignedPFID, objInsDue.AssignedPFIDIsNull);
                objParamList.Add("InsSysType", objInsDue.InsSysType, objInsDue.InsSysTypeIsNull);
                objParamList.Add("IsInsReq", objInsDue.IsInsReq, objInsDue.IsInsReqIsNull);
                objParamList.Add("InsCycle", objInsDue.InsCycle, objInsDue.InsCycleIsNull);
                objParamList.Add("ReqComplaint", objInsDue.ReqComplaint, objInsDue.ReqComplaintIsNull);
                objParamList.Add("IsManual", objInsDue.IsManual, objInsDue.IsManualIsNull);
                objParamList.Add("IsLatest", objInsDue.IsLatest, objInsDue.IsLatestIsNull);
                // The NotAssignedDue column takes its value from the NotAssignedDueIsLatest
                // property, and DeviceDB below takes IsDeviceDB; the column names do not match the
                // property names.
                objParamList.Add("NotAssignedDue", objInsDue.NotAssignedDueIsLatest, objInsDue.NotAssignedDueIsLatestIsNull);
                objParamList.Add("DeviceDB", objInsDue.IsDeviceDB, objInsDue.IsDeviceDBIsNull);
                // The row is written to InsDue through the caller's DALUtil, which is passed by
                // ref but never reassigned here.
                objDAL.Insert("InsDue", objParamList);

            }
            catch (ZENDATROException objEx)
            {
                // Both catch blocks rethrow, so no failure is swallowed and the caller decides how
                // to handle it.
                throw objEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                // Setting objInsDue to null clears only this method's parameter; the caller's
                // InsDue object is left untouched.
                objParamList = null;
                objInsDue = null;
            }
        }

        /// <summary>
        /// Sends the same columns as Insert except IsManual, IsLatest and NotAssignedDue, which are
        /// left to whatever the table supplies when they are omitted.
        /// </summary>
        public void Insert16(ref DALUtil objDAL, InsDue objInsDue)
        {
            DALParamList objParamList = null;
            try
            {

                objParamList = new DALParamList();
                objParamList.Add("InsDueID", objInsDue.InsDueID, objInsDue.InsDueIDIsNull);
                objParamList.Add("RegID", objInsDue.RegID, objInsDue.RegIDIsNull);
                objParamList.Add("JurisID", objInsDue.JurisID, objInsDue.JurisIDIsNull);
                objParamList.Add("InsType", objInsDue.InsType, objInsDue.InsTypeIsNull);
                objParamList.Add("RefID", objInsDue.RefID, objInsDue.RefIDIsNull);
                objParamList.Add("IsInspected", objInsDue.IsInspected, objInsDue.IsInspectedIsNull);
                objParamList.Add("InsDueDttm", objInsDue.InsDueDttm, objInsDue.InsDueDttmIsNull, DALDBType.DateTime);
                objParamList.Add("CreatedPFID", objInsDue.CreatedPFID);
                objParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("ModifiedPFID", objInsDue.ModifiedPFID);
                objParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("Custom1", objInsDue.Custom1, objInsDue.Custom1IsNull);
                objParamList.Add("AssignedPFID", objInsDue.AssignedPFID, objInsDue.AssignedPFIDIsNull);
                objParamList.Add("InsSysType", objInsDue.InsSysType, objInsDue.InsSysTypeIsNull);
                objParamList.Add("IsInsReq", objInsDue.IsInsReq, objInsDue.IsInsReqIsNull);
                objParamList.Add("InsCycle", objInsDue.InsCycle, objInsDue.InsCycleIsNull);
                objParamList.Add("ReqComplaint", objInsDue.ReqComplaint, objInsDue.ReqComplaintIsNull);
                // DeviceDB follows ReqComplaint directly here, which is the point where this
                // column list diverges from Insert.
                objParamList.Add("DeviceDB", objInsDue.IsDeviceDB, objInsDue.IsDeviceDBIsNull);
                objDAL.Insert("InsDue", objParamList);

            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objParamList = null;
                objInsDue = null;
            }
        }


        /// <summary>
        /// Sends Insert's column list plus InsHistoryID, and writes to InsDueTemp instead of
        /// InsDue.
        /// </summary>
        public void InsertInsDueTemp(ref DALUtil objDAL, InsDue objInsDue)
        {
            DALParamList objParamList = null;
            try
            {

                objParamList = new DALParamList();
                objParamList.Add("InsDueID", objInsDue.InsDueID, objInsDue.InsDueIDIsNull);
                objParamList.Add("RegID", objInsDue.RegID, objInsDue.RegIDIsNull);
                objParamList.Add("JurisID", objInsDue.JurisID, objInsDue.JurisIDIsNull);
                objParamList.Add("InsType", objInsDue.InsType, objInsDue.InsTypeIsNull);
                objParamList.Add("RefID", objInsDue.RefID, objInsDue.RefIDIsNull);
                objParamList.Add("IsInspected", objInsDue.IsInspected, objInsDue.IsInspectedIsNull);
                objParamList.Add("InsDueDttm", objInsDue.InsDueDttm, objInsDue.InsDueDttmIsNull, DALDBType.DateTime);
                objParamList.Add("CreatedPFID", objInsDue.CreatedPFID);
                objParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("ModifiedPFID", objInsDue.ModifiedPFID);
                objParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("Custom1", objInsDue.Custom1, objInsDue.Custom1IsNull);
                objParamList.Add("AssignedPFID", objInsDue.AssignedPFID, objInsDue.AssignedPFIDIsNull);
                objParamList.Add("InsSysType", objInsDue.InsSysType, objInsDue.InsSysTypeIsNull);
                objParamList.Add("IsInsReq", objInsDue.IsInsReq, objInsDue.IsInsReqIsNull);
                objParamList.Add("InsCycle", objInsDue.InsCycle, objInsDue.InsCycleIsNull);
                objParamList.Add("ReqComplaint", objInsDue.ReqComplaint, objInsDue.ReqComplaintIsNull);
                objParamList.Add("IsManual", objInsDue.IsManual, objInsDue.IsManualIsNull);
                objParamList.Add("IsLatest", objInsDue.IsLatest, objInsDue.IsLatestIsNull);
                objParamList.Add("NotAssignedDue", objInsDue.NotAssignedDueIsLatest, objInsDue.NotAssignedDueIsLatestIsNull);
                // The null flag for InsHistoryID is the property InsHistoryIDNull, not the IsNull
                // form the other columns use.
                objParamList.Add("InsHistoryID", objInsDue.InsHistoryID, objInsDue.InsHistoryIDNull);
                objParamList.Add("DeviceDB", objInsDue.IsDeviceDB, objInsDue.IsDeviceDBIsNull);
                // Only the table name separates this write from Insert, so both tables must accept
                // InsHistoryID for the two paths to stay compatible.
                objDAL.Insert("InsDueTemp", objParamList);

            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objParamList = null;
                objInsDue = null;
            }
        }


        #endregion "Add"

        #region "Edit"
        /// <summary>
        /// This method edits InsDue record in database.
        /// </summary>
        /// <param name="objDAL">DALUtil instance</param>
        /// <param name="objInsDue">InsDue instance</param>
        public void Update16(ref DALUtil objDAL, InsDue objInsDue)
        {
            // Updates an existing InsDue row without touching CreatedPFID, CreatedDttm,
            // ReqComplaint, IsManual, IsLatest or NotAssignedDue, so those keep their stored
            // values.
            DALParamList objParamList = null;
            DALWhereList objWhereList = null;
            try
            {
                objParamList = new DALParamList();
                // InsDueID is both written and used as the key below, so the row keeps its own id
                // as long as the object is unchanged.
                objParamList.Add("InsDueID", objInsDue.InsDueID, objInsDue.InsDueIDIsNull);
                objParamList.Add("RegID", objInsDue.RegID, objInsDue.RegIDIsNull);
                objParamList.Add("JurisID", objInsDue.JurisID, objInsDue.JurisIDIsNull);
                objParamList.Add("InsType", objInsDue.InsType, objInsDue.InsTypeIsNull);
                objParamList.Add("RefID", objInsDue.RefID, objInsDue.RefIDIsNull);
                objParamList.Add("IsInspected", objInsDue.IsInspected, objInsDue.IsInspectedIsNull);
                objParamList.Add("InsDueDttm", objInsDue.InsDueDttm, objInsDue.InsDueDttmIsNull, DALDBType.DateTime);
                objParamList.Add("ModifiedPFID", objInsDue.ModifiedPFID);
                // Only ModifiedDttm is restamped on update; the creation timestamp set by Insert
                // is preserved.
                objParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("Custom1", objInsDue.Custom1, objInsDue.Custom1IsNull);
                objParamList.Add("AssignedPFID", objInsDue.AssignedPFID, objInsDue.AssignedPFIDIsNull);
                objParamList.Add("InsSysType", objInsDue.InsSysType, objInsDue.InsSysTypeIsNull);
                objParamList.Add("IsInsReq", objInsDue.IsInsReq, objInsDue.IsInsReqIsNull);
                objParamList.Add("InsCycle", objInsDue.InsCycle, objInsDue.InsCycleIsNull);
                objParamList.Add("DeviceDB", objInsDue.IsDeviceDB, objInsDue.IsDeviceDBIsNull);
                objParamList.Add("InsHistoryID", objInsDue.InsHistoryID, objInsDue.InsHistoryIDNull);

                // The WHERE clause matches InsDueID for equality only, so at most the row or rows
                // with that id change; an id with no match updates nothing.
                objWhereList = new DALWhereList();
                objWhereList.Add("InsDueID", Operator.EQ, objInsDue.InsDueID);

                objDAL.Update("InsDue", objParamList, objWhereList);
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objWhereList = null;
                objParamList = null;
                objInsDue = null;
            }
        }

        /// <summary>
        /// Updates InsDue with Update16's columns plus IsManual, IsLatest, NotAssignedDue and
        /// IsInsCancelled.
        /// </summary>
        public void Update(ref DALUtil objDAL, InsDue objInsDue)
        {
            DALParamList objParamList = null;
            DALWhereList objWhereList = null;
            try
            {
                objParamList = new DALParamList();
                // Normalizes IsInsCancelled on the caller's object before it is written: 1 stays 1
                // and any other value, for example 2 or -1, becomes 0. The caller sees this change
                // after the call.
                objInsDue.IsInsCancelled = (objInsDue.IsInsCancelled == 1) ? Convert.ToInt16(1) : Convert.ToInt16(0);
                objParamList.Add("InsDueID", objInsDue.InsDueID, objInsDue.InsDueIDIsNull);
                objParamList.Add("RegID", objInsDue.RegID, objInsDue.RegIDIsNull);
                objParamList.Add("JurisID", objInsDue.JurisID, objInsDue.JurisIDIsNull);
                objParamList.Add("InsType", objInsDue.InsType, objInsDue.InsTypeIsNull);
                objParamList.Add("RefID", objInsDue.RefID, objInsDue.RefIDIsNull);
                objParamList.Add("IsInspected", objInsDue.IsInspected, objInsDue.IsInspectedIsNull);
                objParamList.Add("InsDueDttm", objInsDue.InsDueDttm, objInsDue.InsDueDttmIsNull, DALDBType.DateTime);
                objParamList.Add("ModifiedPFID", objInsDue.ModifiedPFID);
                objParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("Custom1", objInsDue.Custom1, objInsDue.Custom1IsNull);
                objParamList.Add("AssignedPFID", objInsDue.AssignedPFID, objInsDue.AssignedPFIDIsNull);
                objParamList.Add("InsSysType", objInsDue.InsSysType, objInsDue.InsSysTypeIsNull);
                objParamList.Add("IsInsReq", objInsDue.IsInsReq, objInsDue.IsInsReqIsNull);
                objParamList.Add("IsManual", objInsDue.IsManual, objInsDue.IsManualIsNull);
                objParamList.Add("IsLatest", objInsDue.IsLatest, objInsDue.IsLatestIsNull);
                objParamList.Add("InsCycle", objInsDue.InsCycle, objInsDue.InsCycleIsNull);
                objParamList.Add("DeviceDB", objInsDue.IsDeviceDB, objInsDue.IsDeviceDBIsNull);
                objParamList.Add("InsHistoryID", objInsDue.InsHistoryID, objInsDue.InsHistoryIDNull);
                objParamList.Add("NotAssignedDue", objInsDue.NotAssignedDueIsLatest, objInsDue.NotAssignedDueIsLatestIsNull);
                // IsInsCancelled still carries its own null flag, so if that flag is set a null is
                // written despite the normalization above.
                objParamList.Add("IsInsCancelled", objInsDue.IsInsCancelled, objInsDue.IsInsCancelledIsNull);
                objWhereList = new DALWhereList();
                objWhereList.Add("InsDueID", Operator.EQ, objInsDue.InsDueID);

                objDAL.Update("InsDue", objParamList, objWhereList);
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objWhereList = null;
                objParamList = null;
                objInsDue = null;
            }
        }

        /// <summary>
        /// Mirrors Update column for column except IsInsCancelled, and writes to InsDueTemp keyed
        /// on InsDueID.
        /// </summary>
        public void UpdateTempDue(ref DALUtil objDAL, InsDue objInsDue)
        {
            DALParamList objParamList = null;
            DALWhereList objWhereList = null;
            try
            {
                objParamList = new DALParamList();
                objParamList.Add("InsDueID", objInsDue.InsDueID, objInsDue.InsDueIDIsNull);
                objParamList.Add("RegID", objInsDue.RegID, objInsDue.RegIDIsNull);
                objParamList.Add("JurisID", objInsDue.JurisID, objInsDue.JurisIDIsNull);
                objParamList.Add("InsType", objInsDue.InsType, objInsDue.InsTypeIsNull);
                objParamList.Add("RefID", objInsDue.RefID, objInsDue.RefIDIsNull);
                objParamList.Add("IsInspected", objInsDue.IsInspected, objInsDue.IsInspectedIsNull);
                objParamList.Add("InsDueDttm", objInsDue.InsDueDttm, objInsDue.InsDueDttmIsNull, DALDBType.DateTime);
                objParamList.Add("ModifiedPFID", objInsDue.ModifiedPFID);
                objParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("Custom1", objInsDue.Custom1, objInsDue.Custom1IsNull);
                objParamList.Add("AssignedPFID", objInsDue.AssignedPFID, objInsDue.AssignedPFIDIsNull);
                objParamList.Add("InsSysType", objInsDue.InsSysType, objInsDue.InsSysTypeIsNull);
                objParamList.Add("IsInsReq", objInsDue.IsInsReq, objInsDue.IsInsReqIsNull);
                objParamList.Add("IsManual", objInsDue.IsManual, objInsDue.IsManualIsNull);
                objParamList.Add("IsLatest", objInsDue.IsLatest, objInsDue.IsLatestIsNull);
                objParamList.Add("InsCycle", objInsDue.InsCycle, objInsDue.InsCycleIsNull);
                objParamList.Add("DeviceDB", objInsDue.IsDeviceDB, objInsDue.IsDeviceDBIsNull);
                objParamList.Add("InsHistoryID", objInsDue.InsHistoryID, objInsDue.InsHistoryIDNull);
                objParamList.Add("NotAssignedDue", objInsDue.NotAssignedDueIsLatest, objInsDue.NotAssignedDueIsLatestIsNull);
                objWhereList = new DALWhereList();
                objWhereList.Add("InsDueID", Operator.EQ, objInsDue.InsDueID);

                // Targets InsDueTemp, so rows written by InsertInsDueTemp are updated here rather
                // than through Update.
                objDAL.Update("InsDueTemp", objParamList, objWhereList);
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objWhereList = null;
                objParamList = null;
                objInsDue = null;
            }
        }

        /// <summary>
        /// Sets ImgID on the Insmaster table, not on InsDue, for every row whose RegID matches.
        /// </summary>
        public void UpdateImgID(ref DALUtil objDAL, long RegID, long ImgID)
        {
            StringBuilder objSQl = null;
            try
            {
                // Both ids are longs, so ToString gives plain digits and no quoting is needed;
                // RegID 42 and ImgID 7 give "Update Insmaster set ImgID = 7 where RegID = 42".
                objSQl = new StringBuilder("Update Insmaster set ImgID = " + ImgID.ToString() + " where RegID = " + RegID.ToString());
                objDAL.Update(objSQl.ToString());
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objSQl = null;
            }
        }
        #endregion "Edit"

        /// <summary>
        /// sets the violated Due of an Inspection
        /// </summary>
        public void InsertViolDueMap(ref DALUtil objDAL, InsDueList objInsDueList, long RegisID)
        {
            // Replaces a registration's ViolationDueMap rows with the dues in objInsDueList,
            // leaving out dues whose InsType is "11".
            string sSql = null;
            string RegID = null;
            string InsDueID = null;
            string InsType = null;
            string rowValue = null;
            string multiplerow = null;
            string sqlDelete = null;

            try
            {
                // Every existing map row for RegisID is removed first, so the list passed in
                // becomes the complete set for that registration.
                sqlDelete = "delete from ViolationDueMap where regid=" + RegisID.ToString();

                // The delete runs before the list is checked, so a null or empty list, or one
                // holding only type "11" dues, leaves the registration with no map rows.
                objDAL.Execute(sqlDelete);

                if (objInsDueList != null)
                {
                    for (int i = 0; i < objInsDueList.Count; i++)
                    {
                        // A due with a null InsType is not equal to "11", so it is kept and
                        // written with an empty InsType.
                        if (objInsDueList[i].InsType != "11")
                        {
                            // Each row uses the due's own RegID rather than RegisID, so a due from
                            // another registration is inserted under its own id and is not removed
                            // by the delete above.
                            RegID = objInsDueList[i].RegID.ToString();
                            InsDueID = objInsDueList[i].InsDueID.ToString();
                            // A null InsType becomes empty, and each single quote is doubled so
                            // the value stays inside its SQL string literal: O'X becomes O''X.
                            InsType = (objInsDueList[i].InsType ?? string.Empty).Replace("'", "''");
                            // Builds one VALUES tuple with the two numeric ids unquoted and
                            // InsType quoted; RegID 5, InsDueID 10 and InsType "2" give
                            // (5,10,'2').
                            rowValue = "(" + RegID + "," + InsDueID + ",'" + InsType + "')";
                            // Tuples are joined with a trailing comma; the first pass concatenates
                            // onto a null string, which C# treats as empty.
                            multiplerow = multiplerow + rowValue + ",";
                            RegID = "";
                            InsDueID = "";
                            InsType = "";
                            rowValue = "";
                        }
                    }
                }
                // Drops the final comma: "(5,10,'2'),(5,11,'3')," becomes "(5,10,'2'),(5,11,'3')".
                // When nothing was collected, the result is an empty string instead.
                multiplerow = !string.IsNullOrEmpty(multiplerow) ? multiplerow.Remove(multiplerow.Length - 1) : "";
                if (!string.IsNullOrEmpty(multiplerow))
                {
                    // All tuples go into a single INSERT statement, so the rows are added in one
                    // call rather than one call per due.
                    sSql = "insert into ViolationDueMap(regid,insdueid,instype) values" + multiplerow;
                    objDAL.Execute(sSql);
                }

            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }

            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                sSql = null;
                RegID = null;
                InsDueID = null;
                InsType = null;
                rowValue = null;
                multiplerow = null;
                sqlDelete = null;
                // Resetting the parameter affects only this method's copy, since the long was
                // passed by value.
                RegisID = long.MinValue;
            }

        }

        /// <summary>
        /// Inserts the InsDue selected from the backup due list
        /// </summary>
        public void InsertInsDueSelected(ref DALUtil objDAL, InsDueList objInsDueList, long RegisID)
        {
            // Same delete-then-insert replacement as InsertViolDueMap, but every due in the list
            // is written with no InsType filter.
            string sSql = null;
            string RegID = null;
            string InsDueID = null;
            string InsType = null;
            string rowValue = null;
            string multiplerow = null;
            string sqlDelete = null;

            try
            {
                // This targets the same ViolationDueMap rows as InsertViolDueMap, so whichever of
                // the two runs last decides the stored set.
                sqlDelete = "delete from ViolationDueMap where regid=" + RegisID.ToString();

                objDAL.Execute(sqlDelete);

                if (objInsDueList != null)
                {
                    // Unlike InsertViolDueMap, no InsType is skipped here, so type "11" dues are
                    // written too.
                    for (int i = 0; i < objInsDueList.Count; i++)
                    {
                        RegID = objInsDueList[i].RegID.ToString();
                        InsDueID = objInsDueList[i].InsDueID.ToString();
                        // Quote doubling and null handling match InsertViolDueMap: a null InsType
                        // is written as an empty string literal.
                        InsType = (objInsDueList[i].InsType ?? string.Empty).Replace("'", "''");
                        rowValue = "(" + RegID + "," + InsDueID + ",'" + InsType + "')";
                        multiplerow = multiplerow + rowValue + ",";
                        RegID = "";
                        InsDueID = "";
                        InsType = "";
                        rowValue = "";
                    }
                }
                // Removes the trailing comma, or yields an empty string when the list produced no
                // tuples, so no INSERT is sent.
                multiplerow = !string.IsNullOrEmpty(multiplerow) ? multiplerow.Remove(multiplerow.Length - 1) : "";
                if (!string.IsNullOrEmpty(multiplerow))
                {
                    sSql = "insert into ViolationDueMap(regid,insdueid,instype) values" + multiplerow;
                    objDAL.Execute(sSql);
                }

            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }

            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                sSql = null;
                RegID = null;
                InsDueID = null;
                InsType = null;
                rowValue = null;
                multiplerow = null;
                sqlDelete = null;
                RegisID = long.MinValue;
            }

        }


        /// <summary>
        ///   Selects the violated Due of an Inspection
        /// </summary>
        /// <returns>Collection of the violated Due</returns>

        public InsDueList SelectViolDueMap(long RegID)
        {
            //Perform the GetCursor and load the data onto the entity.
            DALUtil objDAL = new DALUtil();
            // Stays null when GetCursor returns no reader, so callers can receive null instead of
            // an empty list.
            InsDueList objInsDueList = null;
            System.Data.IDataReader objReader = null;
            StringBuilder objSQl = null;
            InsDue objIDue = null;
            try
            {
                // Reads the ViolationDueMap rows written by InsertViolDueMap or
                // InsertInsDueSelected for one registration.
                objSQl = new StringBuilder("select regid,insdueid,instype from ViolationDueMap where regid=" + RegID.ToString());

                objReader = objDAL.GetCursor(objSQl.ToString());

                // A reader with no rows still yields an empty, non-null list.
                if (objReader != null)
                {
                    objInsDueList = new InsDueList();
                    while (objReader.Read())
                    {
                        objIDue = new InsDue();
                        // Columns are read by ordinal 0, 1 and 2 in the order of the SELECT list,
                        // so reordering that list changes which property each value lands in.
                        if (DALUtil.IsValueNull(objReader.GetValue(0)))
                        {
                            objIDue.RegID = objReader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(1)))
                        {
                            objIDue.InsDueID = objReader.GetInt64(1);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(2)))
                        {
                            objIDue.InsType = objReader.GetString(2);
                        }


                        // Each row becomes a new InsDue holding only RegID, InsDueID and InsType;
                        // all other properties keep their defaults.
                        objInsDueList.Add(objIDue);
                    }


                }

                // Close the reader if it is still open, otherwise it stays in the background and holds memory.
                if (objDAL.UseGlobalConnection)
                {
                    // The reader is closed here only when the DALUtil uses a global connection;
                    // otherwise it is returned still open.
                    if (!objReader.IsClosed)
                    {
                        objReader.Close();
                    }
                }
                // Returning from inside try still runs finally, which clears only locals and the
                // by-value RegID, so the returned list is unaffected.
                return objInsDueList;
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objIDue = null;
                objSQl = null;
                RegID = long.MinValue;
            }
        }

        /// <summary>
        ///  Selects the InsDue selected from the backup due list
        /// </summary>
        /// <returns>Collection of the selected Backup Due</returns>

        public InsDueList SelectInsDueSelected(long RegID)
        {
            //Perform the GetCursor and load the data onto the entity.
            DALUtil objDAL = new DALUtil();
            // The query and mapping match SelectViolDueMap exactly; the two methods return the
            // same rows for the same RegID.
            InsDueList objInsDueList = null;
            System.Data.IDataReader objReader = null;
            StringBuilder objSQl = null;
            InsDue objIDue = null;
            try
            {
                // Reads the same ViolationDueMap rows by registration id, whichever of the two
                // insert methods wrote them.
                objSQl = new StringBuilder("select regid,insdueid,instype from ViolationDueMap where regid=" + RegID.ToString());

                objReader = objDAL.GetCursor(objSQl.ToString());

                if (objReader != null)
                {
                    objInsDueList = new InsDueList();
                    while (objReader.Read())
                    {
                        objIDue = new InsDue();
                        // The same ordinal mapping applies: 0 is regid, 1 is insdueid and 2 is
                        // instype.
                        if (DALUtil.IsValueNull(objReader.GetValue(0)))
                        {
                            objIDue.RegID = objReader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(1)))
                        {
                            objIDue.InsDueID = objReader.GetInt64(1);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(2)))
                        {
                            objIDue.InsType = objReader.GetString(2);
                        }


                        objInsDueList.Add(objIDue);
                    }


                }

                // Close the reader if it is still open, otherwise it stays in the background and holds memory.
                if (objDAL.UseGlobalConnection)
                {
                    if (!objReader.IsClosed)
                    {
                        objReader.Close();
                    }
                }
                // Returns null when no reader was obtained, and an empty list when the query
                // matched no rows.
                return objInsDueList;
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objIDue = null;
                objSQl = null;
                RegID = long.MinValue;
            }
        }

        /// <summary>
        /// Updates only InsDueID, RefID, AssignedPFID and ModifiedDttm on the row with the given
        /// InsDueID, leaving every other column unchanged.
        /// </summary>
        public void UpdatePFID(ref DALUtil objDAL, InsDue objInsDue)
        {
            DALParamList objParamList = null;
            DALWhereList objWhereList = null;
            try
            {
                objParamList = new DALParamList();
                objParamList.Add("InsDueID", objInsDue.InsDueID, objInsDue.InsDueIDIsNull);
                objParamList.Add("RefID", objInsDue.RefID, objInsDue.RefIDIsNull);
                objParamList.Add("AssignedPFID", objInsDue.AssignedPFID, objInsDue.AssignedPFIDIsNull);
                // ModifiedDttm is restamped but ModifiedPFID is not sent, so the last modifier
                // recorded on the row is left as it was.
                objParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objWhereList = new DALWhereList();
                objWhereList.Add("InsDueID", Operator.EQ, objInsDue.InsDueID);

                objDAL.Update("InsDue", objParamList, objWhereList);
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objParamList = null;
                objWhereList = null;
                objInsDue = null;
            }
        }

        /// <summary>
        /// Reassigns AssignedPFID on every InsDue row whose RefID matches, which can be many dues
        /// at once or none.
        /// </summary>
        public void UpdatePermitPFID(ref DALUtil objDAL, long PFID, long RefID)
        {
            DALParamList objParamList;
            DALWhereList objWhereList;
            try
            {

                objParamList = new DALParamList();
                // The value is added without a null flag, so PFID is always written as given, and
                // ModifiedDttm is not touched.
                objParamList.Add("AssignedPFID", PFID);
                objWhereList = new DALWhereList();
                objWhereList.Add("RefID", Operator.EQ, RefID);
                objDAL.Update("InsDue", objParamList, objWhereList);
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objParamList = null;
                objWhereList = null;
                PFID = long.MinValue;
                RefID = long.MinValue;
            }
        }

        /// <summary>
        /// Marks every InsDue row with the given RefID as inspected, records HistoryID as its
        /// InsHistoryID and sets DeviceDB to 1.
        /// </summary>
        public void UpdateHydrantDue(ref DALUtil objDAL, long HistoryID, long RefID)
        {
            DALParamList objParamList;
            DALWhereList objWhereList;
            try
            {
                objParamList = new DALParamList();
                // IsInspected and DeviceDB are fixed at 1 whatever their current values, so
                // repeating the call leaves the rows the same apart from InsHistoryID.
                objParamList.Add("IsInspected", 1);
                objParamList.Add("InsHistoryID", HistoryID);
                objParamList.Add("DeviceDB", 1);
                objWhereList = new DALWhereList();
                // Matching on RefID rather than InsDueID means every due sharing that RefID is
                // updated together.
                objWhereList.Add("RefID", Operator.EQ, RefID);
                objDAL.Update("InsDue", objParamList, objWhereList);
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                HistoryID = long.MinValue;
                RefID = long.MinValue;
                objParamList = null;
                objWhereList = null;
            }
        }
        #region "Delete"
        /// <summary>
        /// This method deletes InsDue record from database
        /// </summary>
        /// <param name="objDAL">DALUtil instance</param>
        /// <param name="InsDueID">InsDueID value</param>
        public void Delete(ref DALUtil objDAL, long InsDueID)
        {
            // Removes rows only from InsDue; matching rows in InsDueTemp and ViolationDueMap are
            // not deleted here.
            DALWhereList objWhereList = null;
            try
            {
                objWhereList = new DALWhereList();
                objWhereList.Add("InsDueID", Operator.EQ, InsDueID);

                // An InsDueID with no matching row deletes nothing and raises no error from this
                // method itself.
                objDAL.Delete("InsDue", objWhereList);
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objWhereList = null;
                // Resetting the by-value parameter has no effect outside this method.
                InsDueID = long.MinValue;
            }
        }
        #endregion "Delete"
    }
}
