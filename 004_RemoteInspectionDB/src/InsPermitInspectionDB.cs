/*
 * Maps inspection records between InsPermitInspection objects and the InsPermitInspection table,
 * with a separate lookup of descriptions from the Coded table. Insert, Update, DeviceUpdate and
 * Delete take the caller's DALUtil by reference, so their statements run on whatever connection or
 * transaction the caller holds. Update, DeviceUpdate and Delete match rows on PermitInspectionID.
 * DeviceUpdate writes only result columns and then flags the matching InsDue rows, and
 * GetCompletedPermitInsListByRefID reads back only rows whose DeviceDB column is 1. Each read
 * method creates its own DALUtil and fills objects by column position, and the object-returning
 * ones give null when no reader comes back.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using ZENDATRO.Global.Helper;

namespace RemoteInspection.DB
{
    #region Main Class

    /// <summary>
    /// This is the main class for InsPermitInspectionDB
    /// </summary>
    public class InsPermitInspectionDB
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public InsPermitInspectionDB()
        {
        }
        #endregion

        #region Main Functions

        /// <summary>
        /// Insert Data into database table InsPermitInspection
        /// </summary>
        /// <param name="objDAL">DALUtil object holding the DAL connection/transaction</param>
        /// <param name="objInsPermitInspection">ZENDATRO.Phoenix.Object.InsPermitInspection object to insert</param>
        public void Insert(ref DALUtil objDAL, InsPermitInspection objInsPermitInspection)
        {
            // Both catch clauses rethrow the caught exception, so any failure from building
            // parameters or from the insert reaches the caller. Nothing is swallowed, and no
            // cleanup is done here.
            try
            {
                // Most fields are added together with the object's matching IsNull flag. The order
                // of the Add calls has no effect on position here, because each parameter is named
                // after its column.
                DALParamList objParams = new DALParamList();

                // The key comes from the object and is not generated here, so the caller must set
                // PermitInspectionID before calling Insert. Update, DeviceUpdate, Delete and the
                // select methods later find the row by this same value.
                objParams.Add("PermitInspectionID", objInsPermitInspection.PermitInspectionID, objInsPermitInspection.PermitInspectionIDIsNull);
                objParams.Add("PermitID", objInsPermitInspection.PermitID, objInsPermitInspection.PermitIDIsNull);
                objParams.Add("JurisID", objInsPermitInspection.JurisID, objInsPermitInspection.JurisIDIsNull);
                objParams.Add("SeqNo", objInsPermitInspection.SeqNo, objInsPermitInspection.SeqNoIsNull);
                objParams.Add("IsNew", objInsPermitInspection.IsNew, objInsPermitInspection.IsNewIsNull);
                objParams.Add("IsFinal", objInsPermitInspection.IsFinal, objInsPermitInspection.IsFinalIsNull);
                // Date columns pass DALDBType.DateTime explicitly. The non-date columns leave the
                // type to the DAL.
                objParams.Add("ReqForDttm", objInsPermitInspection.ReqForDttm, objInsPermitInspection.ReqForDttmIsNull, DALDBType.DateTime);
                objParams.Add("ReqOnDttm", objInsPermitInspection.ReqOnDttm, objInsPermitInspection.ReqOnDttmIsNull, DALDBType.DateTime);
                objParams.Add("ReqName", objInsPermitInspection.ReqName, objInsPermitInspection.ReqNameIsNull);
                objParams.Add("ScheduledDttm", objInsPermitInspection.ScheduledDttm, objInsPermitInspection.ScheduledDttmIsNull, DALDBType.DateTime);
                objParams.Add("AssignedPFID", objInsPermitInspection.AssignedPFID, objInsPermitInspection.AssignedPFIDIsNull);
                objParams.Add("PerformedPFID", objInsPermitInspection.PerformedPFID, objInsPermitInspection.PerformedPFIDIsNull);
                objParams.Add("StartDttm", objInsPermitInspection.StartDttm, objInsPermitInspection.StartDttmIsNull, DALDBType.DateTime);
                objParams.Add("EndDttm", objInsPermitInspection.EndDttm, objInsPermitInspection.EndDttmIsNull, DALDBType.DateTime);
                objParams.Add("IsPass", objInsPermitInspection.IsPass, objInsPermitInspection.IsPassIsNull);
                objParams.Add("Notes", objInsPermitInspection.Notes, objInsPermitInspection.NotesIsNull);
                // The object's own CreatedDttm is ignored: both CreatedDttm and ModifiedDttm take
                // DateTime.Now, which is local time. They come from two separate calls, so the two
                // stamps can differ by a few ticks.
                objParams.Add("CreatedDttm", DateTime.Now,DALDBType.DateTime, 0);
                // ModifiedPFID and CreatedPFID are passed without an IsNull flag, so their current
                // values are always written, even when they were never set.
                objParams.Add("ModifiedPFID", objInsPermitInspection.ModifiedPFID);
                objParams.Add("CreatedPFID", objInsPermitInspection.CreatedPFID);
                objParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add("Custom1", objInsPermitInspection.Custom1, objInsPermitInspection.Custom1IsNull);
                objParams.Add("InsName", objInsPermitInspection.InsName, objInsPermitInspection.InsNameIsNull);
                objParams.Add("Reason", objInsPermitInspection.Reason, objInsPermitInspection.ReasonIsNull);
                objParams.Add("InsZone", objInsPermitInspection.InsZone, objInsPermitInspection.InsZoneIsNull);
                // ReInsDttm carries no DALDBType, unlike the other Dttm columns. Every reader in
                // this class reads it back with GetString, so it is handled as text on the way
                // out.
                objParams.Add("ReInsDttm", objInsPermitInspection.ReInsDttm, objInsPermitInspection.ReInsDttmIsNull);

                // No commit or rollback is issued here. Whether the row persists is left to the
                // caller that owns objDAL.
                objDAL.Insert("InsPermitInspection", objParams);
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
        /// Update Data in database table InsPermitInspection
        /// </summary>
        /// <param name="objDAL">DALUtil object holding the DAL connection/transaction</param>
        /// <param name="objInsPermitInspection">ZENDATRO.Phoenix.Object.InsPermitInspection object to update</param>
        public void Update(ref DALUtil objDAL, InsPermitInspection objInsPermitInspection)
        {
            // As in Insert, both catch clauses rethrow, so a failed update propagates to the
            // caller unchanged in type.
            try
            {
                // The column set matches Insert except that CreatedDttm and CreatedPFID are left
                // out, so an update never changes the creation stamp or the creating user.
                DALParamList objParams = new DALParamList();
                // PermitInspectionID is also in the SET list. It is written with the same value
                // the where clause matches on, so the key itself does not change.
                objParams.Add("PermitInspectionID", objInsPermitInspection.PermitInspectionID, objInsPermitInspection.PermitInspectionIDIsNull);
                objParams.Add("PermitID", objInsPermitInspection.PermitID, objInsPermitInspection.PermitIDIsNull);
                objParams.Add("JurisID", objInsPermitInspection.JurisID, objInsPermitInspection.JurisIDIsNull);
                objParams.Add("SeqNo", objInsPermitInspection.SeqNo, objInsPermitInspection.SeqNoIsNull);
                objParams.Add("IsNew", objInsPermitInspection.IsNew, objInsPermitInspection.IsNewIsNull);
                objParams.Add("IsFinal", objInsPermitInspection.IsFinal, objInsPermitInspection.IsFinalIsNull);
                objParams.Add("ReqForDttm", objInsPermitInspection.ReqForDttm, objInsPermitInspection.ReqForDttmIsNull, DALDBType.DateTime);
                objParams.Add("ReqOnDttm", objInsPermitInspection.ReqOnDttm, objInsPermitInspection.ReqOnDttmIsNull, DALDBType.DateTime);
                objParams.Add("ReqName", objInsPermitInspection.ReqName, objInsPermitInspection.ReqNameIsNull);
                objParams.Add("ScheduledDttm", objInsPermitInspection.ScheduledDttm, objInsPermitInspection.ScheduledDttmIsNull, DALDBType.DateTime);
                objParams.Add("AssignedPFID", objInsPermitInspection.AssignedPFID, objInsPermitInspection.AssignedPFIDIsNull);
                objParams.Add("PerformedPFID", objInsPermitInspection.PerformedPFID, objInsPermitInspection.PerformedPFIDIsNull);
                objParams.Add("StartDttm", objInsPermitInspection.StartDttm, objInsPermitInspection.StartDttmIsNull, DALDBType.DateTime);
                objParams.Add("EndDttm", objInsPermitInspection.EndDttm, objInsPermitInspection.EndDttmIsNull, DALDBType.DateTime);
                objParams.Add("IsPass", objInsPermitInspection.IsPass, objInsPermitInspection.IsPassIsNull);
                objParams.Add("Notes", objInsPermitInspection.Notes, objInsPermitInspection.NotesIsNull);
                objParams.Add("ModifiedPFID", objInsPermitInspection.ModifiedPFID);
                // ModifiedDttm is refreshed to the local current time on every update, whatever
                // the object holds.
                objParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add("Custom1", objInsPermitInspection.Custom1, objInsPermitInspection.Custom1IsNull);
                objParams.Add("InsName", objInsPermitInspection.InsName, objInsPermitInspection.InsNameIsNull);
                objParams.Add("Reason", objInsPermitInspection.Reason, objInsPermitInspection.ReasonIsNull);
                objParams.Add("InsZone", objInsPermitInspection.InsZone, objInsPermitInspection.InsZoneIsNull);
                objParams.Add("ReInsDttm", objInsPermitInspection.ReInsDttm, objInsPermitInspection.ReInsDttmIsNull);

                // The where clause matches only on the key. If no row matches, nothing changes,
                // and this method does not check how many rows were affected.
                DALWhereList objWheres = new DALWhereList();
                objWheres.Add("PermitInspectionID", Operator.EQ, objInsPermitInspection.PermitInspectionID);
                objDAL.Update("InsPermitInspection", objParams, objWheres);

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
        /// Update Data in database table InsPermitInspection
        /// </summary>
        /// <param name="objDAL">DALUtil object holding the DAL connection/transaction</param>
        /// <param name="objInsPermitInspection">ZENDATRO.Phoenix.Object.InsPermitInspection object to update</param>
        public void DeviceUpdate(ref DALUtil objDAL, InsPermitInspection objInsPermitInspection)
        {
            // DeviceUpdate sends two statements in order on the same objDAL: first the result
            // columns of the inspection row, then the inspected flags on InsDue.
            try
            {
                // Only result fields are written here. Scheduling and request columns such as
                // PermitID, SeqNo, ReqForDttm and AssignedPFID keep their stored values.
                DALParamList objParams = new DALParamList();
                objParams.Add("PerformedPFID", objInsPermitInspection.PerformedPFID, objInsPermitInspection.PerformedPFIDIsNull);
                objParams.Add("StartDttm", objInsPermitInspection.StartDttm, objInsPermitInspection.StartDttmIsNull, DALDBType.DateTime);
                objParams.Add("EndDttm", objInsPermitInspection.EndDttm, objInsPermitInspection.EndDttmIsNull, DALDBType.DateTime);
                objParams.Add("IsPass", objInsPermitInspection.IsPass, objInsPermitInspection.IsPassIsNull);
                objParams.Add("Notes", objInsPermitInspection.Notes, objInsPermitInspection.NotesIsNull);
                objParams.Add("ModifiedPFID", objInsPermitInspection.ModifiedPFID);
                objParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add("Reason", objInsPermitInspection.Reason, objInsPermitInspection.ReasonIsNull);
                // The object's IsDeviceDB value goes into the DeviceDB column.
                // GetCompletedPermitInsListByRefID selects only rows where DeviceDB = 1.
                objParams.Add("DeviceDB", objInsPermitInspection.IsDeviceDB, objInsPermitInspection.IsDeviceDBIsNull);
                objParams.Add("InsName", objInsPermitInspection.InsName, objInsPermitInspection.InsNameIsNull);

                // ReInsDttm is written without a DALDBType here too, matching Insert and Update.
                objParams.Add("ReInsDttm", objInsPermitInspection.ReInsDttm, objInsPermitInspection.ReInsDttmIsNull);

                DALWhereList objWheres = new DALWhereList();
                objWheres.Add("PermitInspectionID", Operator.EQ, objInsPermitInspection.PermitInspectionID);
                // This first statement updates the inspection row identified by
                // PermitInspectionID.
                objDAL.Update("InsPermitInspection", objParams, objWheres);

                // Fresh parameter and where lists are built for the second statement, so the
                // InsDue update carries none of the inspection columns or conditions set above.
                objParams = null;
                objParams = new DALParamList();
                objWheres = null;
                objWheres = new DALWhereList();

                // An InsDue object is used only to supply values and null flags for the
                // parameters. IsInspected and IsDeviceDB are both set to 1, whatever state the
                // inspection reports.
                InsDue objInsDue = new InsDue();
                objInsDue.IsInspected = 1;
                objInsDue.IsDeviceDB = 1;
                objParams.Add("IsInspected", objInsDue.IsInspected, objInsDue.IsInspectedIsNull);
                objParams.Add("DeviceDB", objInsDue.IsDeviceDB, objInsDue.IsDeviceDBIsNull);
                // InsDue rows are matched by RefID equal to this inspection's PermitInspectionID.
                // Every InsDue row that references it is flagged, whether that is none, one or
                // several.
                objWheres.Add("RefID", Operator.EQ, objInsPermitInspection.PermitInspectionID);
                // If this second update throws, the first has already been sent on the same
                // objDAL. Whether it remains in effect depends on the caller's connection or
                // transaction.
                objDAL.Update("InsDue", objParams, objWheres);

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
        /// Delete Data from database table InsPermitInspection
        /// </summary>
        /// <param name="objDAL">DALUtil object holding the DAL connection/transaction</param>
        /// <param name="PermitInspectionID">Primary Key Field PermitInspectionID </param>
        public void Delete(ref DALUtil objDAL, Int64 PermitInspectionID)
        {
            // Exceptions are rethrown to the caller, as in the other write methods.
            try
            {
                // Only rows whose PermitInspectionID equals the argument are removed. InsDue or
                // InsHistory rows that refer to this inspection are not touched here.
                DALWhereList objWheres = new DALWhereList();
                objWheres.Add("PermitInspectionID", Operator.EQ, PermitInspectionID);


                //delete rows from database table InsPermitInspection
                objDAL.Delete("InsPermitInspection", objWheres);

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
        /// Selects the complete represenative data into ZENDATRO.Phoenix.Object.InsPermitInspection class for database table InsPermitInspection
        /// </summary>
        /// <param name="PermitInspectionID">Primary Key Field PermitInspectionID </param>
        /// <returns>Returns ZENDATRO.Phoenix.Object.InsPermitInspection</returns>
        public InsPermitInspection Select(
                Int64 PermitInspectionID)
        {
            // The statement is built by concatenation. PermitInspectionID is an Int64, so only its
            // digits (and a sign if negative) enter the SQL text.
            StringBuilder strSQL = null;
            // pull the Representative Details from the InsHistory Table if possible
            strSQL = new StringBuilder("select IPI.PermitInspectionID, IPI.PermitID, IPI.JurisID, IPI.SeqNo, IPI.IsNew, IPI.IsFinal, ");
            // The column order in this SELECT fixes the reader indexes used below. Inserting or
            // moving a column shifts every later index.
            strSQL.Append("IPI.ReqForDttm, IPI.ReqOnDttm, IPI.ReqName, IPI.ScheduledDttm, IPI.AssignedPFID, IPI.PerformedPFID, IPI.StartDttm, ");
            strSQL.Append("IPI.EndDttm, IPI.IsPass, IPI.Notes, IPI.CreatedDttm, IPI.ModifiedPFID, IPI.CreatedPFID, IPI.ModifiedDttm, IPI.Custom1, ");
            strSQL.Append("IPI.InsName, IPI.Reason, IPI.InsZone, IH.RepresName,IH.RepresSignature,IPI.ReInsDttm from InsPermitInspection IPI ");
            // The left outer join means an inspection with no InsHistory row is still returned,
            // with RepresName and RepresSignature null. If several InsHistory rows share the
            // RefID, the join returns several rows, and only the first one read is used.
            strSQL.Append("Left outer join InsHistory IH on IPI.PermitInspectionID = IH.RefID ");
            strSQL.Append(" Where IPI.PermitInspectionID = " + PermitInspectionID);

            // The reader is declared outside the try so it stays in scope for the close check
            // after the row is read.
            IDataReader objReader = null;

            ZENDATRO.Phoenix.Object.Inspection.InsPermitInspection objInsPermitInspection
                                    = null;

            try
            {
                // A new DALUtil is created instead of taking one from the caller, so this read
                // does not go through the caller's objDAL.
                DALUtil objSqlHelper = new DALUtil();

                // This overload takes a complete SQL statement, unlike the table-plus-columns
                // overload used in SelectByList.
                objReader = objSqlHelper.GetCursor(strSQL.ToString());


                // If the DAL returns no reader, the method skips all reading and returns null.
                if (objReader != null)
                {
                    // At most one row is read. The object is created only after Read succeeds, so
                    // a null result also means no matching row was found.
                    if (objReader.Read())
                    {
                        objInsPermitInspection = new ZENDATRO.Phoenix.Object.Inspection.InsPermitInspection();
                        // Each column is assigned only when it is not DBNull, so a NULL leaves
                        // that property at the object's default. The getter types must match the
                        // column types: GetInt32 for JurisID, GetInt16 for SeqNo and the Is flags,
                        // GetInt64 for the IDs.
                        if (!objReader.IsDBNull(0))
                        {
                            objInsPermitInspection.PermitInspectionID = objReader.GetInt64(0);
                        }

                        if (!objReader.IsDBNull(1))
                        {
                            objInsPermitInspection.PermitID = objReader.GetInt64(1);
                        }

                        if (!objReader.IsDBNull(2))
                        {
                            objInsPermitInspection.JurisID = objReader.GetInt32(2);
                        }

                        if (!objReader.IsDBNull(3))
                        {
                            objInsPermitInspection.SeqNo = objReader.GetInt16(3);
                        }

                        if (!objReader.IsDBNull(4))
                        {
                            objInsPermitInspection.IsNew = objReader.GetInt16(4);
                        }

                        if (!objReader.IsDBNull(5))
                        {
                            objInsPermitInspection.IsFinal = objReader.GetInt16(5);
                        }

                        if (!objReader.IsDBNull(6))
                        {
                            objInsPermitInspection.ReqForDttm = objReader.GetDateTime(6);
                        }

                        if (!objReader.IsDBNull(7))
                        {
                            objInsPermitInspection.ReqOnDttm = objReader.GetDateTime(7);
                        }

                        if (!objReader.IsDBNull(8))
                        {
                            objInsPermitInspection.ReqName = objReader.GetString(8);
                        }

                        if (!objReader.IsDBNull(9))
                        {
                            objInsPermitInspection.ScheduledDttm = objReader.GetDateTime(9);
                        }

                        if (!objReader.IsDBNull(10))
                        {
                            objInsPermitInspection.AssignedPFID = objReader.GetInt64(10);
                        }

                        if (!objReader.IsDBNull(11))
                        {
                            objInsPermitInspection.PerformedPFID = objReader.GetInt64(11);
                        }

                        if (!objReader.IsDBNull(12))
                        {
                            objInsPermitInspection.StartDttm = objReader.GetDateTime(12);
                        }

                        if (!objReader.IsDBNull(13))
                        {
                            objInsPermitInspection.EndDttm = objReader.GetDateTime(13);
                        }

                        if (!objReader.IsDBNull(14))
                        {
                            objInsPermitInspection.IsPass = objReader.GetInt16(14);
                        }

                        if (!objReader.IsDBNull(15))
                        {
                            objInsPermitInspection.Notes = objReader.GetString(15);
                        }

                        if (!objReader.IsDBNull(16))
                        {
                            objInsPermitInspection.CreatedDttm = objReader.GetDateTime(16);
                        }

                        if (!objReader.IsDBNull(17))
                        {
                            objInsPermitInspection.ModifiedPFID = objReader.GetInt64(17);
                        }

                        if (!objReader.IsDBNull(18))
                        {
                            objInsPermitInspection.CreatedPFID = objReader.GetInt64(18);
                        }

                        if (!objReader.IsDBNull(19))
                        {
                            objInsPermitInspection.ModifiedDttm = objReader.GetDateTime(19);
                        }

                        if (!objReader.IsDBNull(20))
                        {
                            objInsPermitInspection.Custom1 = objReader.GetString(20);
                        }

                        if (!objReader.IsDBNull(21))
                        {
                            objInsPermitInspection.InsName = objReader.GetString(21);
                        }

                        if (!objReader.IsDBNull(22))
                        {
                            objInsPermitInspection.Reason = objReader.GetString(22);
                        }

                        if (!objReader.IsDBNull(23))
                        {
                            objInsPermitInspection.InsZone = objReader.GetString(23);
                        }


                        // Indexes 24 and 25 come from the joined InsHistory row. They stay unset
                        // when no history row matched.
                        if (!objReader.IsDBNull(24))
                        {
                            objInsPermitInspection.RepresName = objReader.GetString(24);
                        }
                        if (!objReader.IsDBNull(25))
                        {
                            objInsPermitInspection.RepresSignature = objReader.GetString(25);
                        }
                        if (!objReader.IsDBNull(26))
                        {
                            // ReInsDttm is read at index 26 as a string, not with GetDateTime.
                            objInsPermitInspection.ReInsDttm = objReader.GetString(26);
                        }

                    }

                    // The reader is closed here only when UseGlobalConnection is true. In any
                    // other case this method does not close it.
                    if (objSqlHelper.UseGlobalConnection)
                    {
                        if (!objReader.IsClosed)
                        {
                            objReader.Close();
                        }
                    }


                }
            }
            catch (ZENDATROException ex)
            {
                // Any exception, including one raised by a getter whose type does not match its
                // column, is rethrown to the caller.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The finally block only drops the StringBuilder reference. It does not touch the
                // reader.
                strSQL = null;
            }
            // This returns the filled object, or null when there was no reader or no row.
            return objInsPermitInspection;

        }
        /// <summary>
        /// Selects the Limitiedd data into ZENDATRO.Phoenix.Object.InsPermitInspection class for database table InsPermitInspection
        /// </summary>
        /// <returns>Returns ZENDATRO.Phoenix.Object.InsPermitInspection</returns>

        public InsPermitInspection SelectByList()
        {
            // This string is a column list, not a full statement. GetCursor receives it with the
            // table name and a where list, and builds the query from those three parts.
            StringBuilder strSQL = null;
            strSQL = new StringBuilder("PermitInspectionID, PermitID, JurisID, SeqNo, IsNew, IsFinal, ReqForDttm, ReqOnDttm, ReqName, ScheduledDttm, AssignedPFID, PerformedPFID, StartDttm, EndDttm, IsPass, Notes, CreatedDttm, ModifiedPFID, CreatedPFID, ModifiedDttm, Custom1, InsName, Reason, InsZone,ReInsDttm");
            IDataReader objReader = null;

            ZENDATRO.Phoenix.Object.Inspection.InsPermitInspection objInsPermitInspection
                                    = null;

            try
            {
                DALUtil objDAL = new DALUtil();
                // The where list stays empty, so no condition is added by this method.
                DALWhereList objWheres = new DALWhereList();

                // Unlike Select, this does not join InsHistory, so RepresName and RepresSignature
                // are never filled here.
                objReader = objDAL.GetCursor("InsPermitInspection", strSQL.ToString(), objWheres);

                if (objReader != null)
                {
                    // Only the first row the reader returns is mapped. The method gives back a
                    // single object, or null when there are no rows.
                    if (objReader.Read())
                    {
                        objInsPermitInspection = new ZENDATRO.Phoenix.Object.Inspection.InsPermitInspection();
                        // Indexes follow the order of the column list above, which matches Select
                        // up to InsZone at 23.
                        if (!objReader.IsDBNull(0))
                        {
                            objInsPermitInspection.PermitInspectionID = objReader.GetInt64(0);
                        }

                        if (!objReader.IsDBNull(1))
                        {
                            objInsPermitInspection.PermitID = objReader.GetInt64(1);
                        }

                        if (!objReader.IsDBNull(2))
                        {
                            objInsPermitInspection.JurisID = objReader.GetInt32(2);
                        }

                        if (!objReader.IsDBNull(3))
                        {
                            objInsPermitInspection.SeqNo = objReader.GetInt16(3);
                        }

                        if (!objReader.IsDBNull(4))
                        {
                            objInsPermitInspection.IsNew = objReader.GetInt16(4);
                        }

                        if (!objReader.IsDBNull(5))
                        {
                            objInsPermitInspection.IsFinal = objReader.GetInt16(5);
                        }

                        if (!objReader.IsDBNull(6))
                        {
                            objInsPermitInspection.ReqForDttm = objReader.GetDateTime(6);
                        }

                        if (!objReader.IsDBNull(7))
                        {
                            objInsPermitInspection.ReqOnDttm = objReader.GetDateTime(7);
                        }

                        if (!objReader.IsDBNull(8))
                        {
                            objInsPermitInspection.ReqName = objReader.GetString(8);
                        }

                        if (!objReader.IsDBNull(9))
                        {
                            objInsPermitInspection.ScheduledDttm = objReader.GetDateTime(9);
                        }

                        if (!objReader.IsDBNull(10))
                        {
                            objInsPermitInspection.AssignedPFID = objReader.GetInt64(10);
                        }

                        if (!objReader.IsDBNull(11))
                        {
                            objInsPermitInspection.PerformedPFID = objReader.GetInt64(11);
                        }

                        if (!objReader.IsDBNull(12))
                        {
                            objInsPermitInspection.StartDttm = objReader.GetDateTime(12);
                        }

                        if (!objReader.IsDBNull(13))
                        {
                            objInsPermitInspection.EndDttm = objReader.GetDateTime(13);
                        }

                        if (!objReader.IsDBNull(14))
                        {
                            objInsPermitInspection.IsPass = objReader.GetInt16(14);
                        }

                        if (!objReader.IsDBNull(15))
                        {
                            objInsPermitInspection.Notes = objReader.GetString(15);
                        }

                        if (!objReader.IsDBNull(16))
                        {
                            objInsPermitInspection.CreatedDttm = objReader.GetDateTime(16);
                        }

                        if (!objReader.IsDBNull(17))
                        {
                            objInsPermitInspection.ModifiedPFID = objReader.GetInt64(17);
                        }

                        if (!objReader.IsDBNull(18))
                        {
                            objInsPermitInspection.CreatedPFID = objReader.GetInt64(18);
                        }

                        if (!objReader.IsDBNull(19))
                        {
                            objInsPermitInspection.ModifiedDttm = objReader.GetDateTime(19);
                        }

                        if (!objReader.IsDBNull(20))
                        {
                            objInsPermitInspection.Custom1 = objReader.GetString(20);
                        }

                        if (!objReader.IsDBNull(21))
                        {
                            objInsPermitInspection.InsName = objReader.GetString(21);
                        }

                        if (!objReader.IsDBNull(22))
                        {
                            objInsPermitInspection.Reason = objReader.GetString(22);
                        }


                        if (!objReader.IsDBNull(23))
                        {
                            objInsPermitInspection.InsZone = objReader.GetString(23);
                        }

                        // ReInsDttm sits at index 24 here, not 26 as in Select, because this
                        // column list has no history columns.
                        if (!objReader.IsDBNull(24))
                        {
                            objInsPermitInspection.ReInsDttm = objReader.GetString(24);
                        }



                    }

                    // As in Select, the reader is closed only when UseGlobalConnection is true.
                    if (objDAL.UseGlobalConnection)
                    {
                        if (!objReader.IsClosed)
                        {
                            objReader.Close();
                        }
                    }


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
                strSQL = null;
            }
            // This returns null when the reader was null or the table gave no row.
            return objInsPermitInspection;

        }

        /// <summary>
        /// Returns inspections whose PermitInspectionID equals RefID and whose DeviceDB is 1, the
        /// flag DeviceUpdate writes from IsDeviceDB. RefID is a long, so concatenating it adds only
        /// digits to the SQL.
        /// </summary>
        public InsPermitInspectionList GetCompletedPermitInsListByRefID(Int64 RefID)
        {

            StringBuilder strSQL = null;
            // Custom1 is not selected here, so from InsName onward the indexes are one lower than
            // in SelectByList. For example, InsName is at 20 here but 21 there.
            strSQL = new StringBuilder("select PermitInspectionID, PermitID, JurisID, SeqNo, IsNew, IsFinal, ReqForDttm, ReqOnDttm, ReqName, ScheduledDttm, AssignedPFID, PerformedPFID, StartDttm, EndDttm, IsPass, Notes, CreatedDttm, ModifiedPFID, CreatedPFID, ModifiedDttm, InsName, Reason, InsZone,ReInsDttm from InsPermitInspection where DeviceDB =1 and PermitInspectionID = " + RefID.ToString());

            IDataReader objReader = null;

            ZENDATRO.Phoenix.Object.Inspection.InsPermitInspection objInsPermitInspection = null;
            ZENDATRO.Phoenix.Object.Inspection.InsPermitInspectionList objInsPermitInspectionList = null;

            try
            {
                // As in the other readers, a separate DALUtil is created instead of using a
                // caller's.
                DALUtil objSqlHelper = new DALUtil();

                objReader = objSqlHelper.GetCursor(strSQL.ToString());


                // A null reader leaves the list null, so callers must handle both a null list and
                // an empty one.
                if (objReader != null)
                {
                    // The list is created before the loop. A query that matches no row therefore
                    // returns an empty list, not null.
                    objInsPermitInspectionList = new InsPermitInspectionList();
                    // Every matching row becomes a new object. If there are duplicate keys, the
                    // list holds one entry per row.
                    while (objReader.Read())
                    {
                        // A new object is created for each row, so each list entry is independent
                        // of the others.
                        objInsPermitInspection = new ZENDATRO.Phoenix.Object.Inspection.InsPermitInspection();
                        if (!objReader.IsDBNull(0))
                        {
                            objInsPermitInspection.PermitInspectionID = objReader.GetInt64(0);
                        }

                        if (!objReader.IsDBNull(1))
                        {
                            objInsPermitInspection.PermitID = objReader.GetInt64(1);
                        }

                        if (!objReader.IsDBNull(2))
                        {
                            objInsPermitInspection.JurisID = objReader.GetInt32(2);
                        }

                        if (!objReader.IsDBNull(3))
                        {
                            objInsPermitInspection.SeqNo = objReader.GetInt16(3);
                        }

                        if (!objReader.IsDBNull(4))
                        {
                            objInsPermitInspection.IsNew = objReader.GetInt16(4);
                        }

                        if (!objReader.IsDBNull(5))
                        {
                            objInsPermitInspection.IsFinal = objReader.GetInt16(5);
                        }

                        if (!objReader.IsDBNull(6))
                        {
                            objInsPermitInspection.ReqForDttm = objReader.GetDateTime(6);
                        }

                        if (!objReader.IsDBNull(7))
                        {
                            objInsPermitInspection.ReqOnDttm = objReader.GetDateTime(7);
                        }

                        if (!objReader.IsDBNull(8))
                        {
                            objInsPermitInspection.ReqName = objReader.GetString(8);
                        }

                        if (!objReader.IsDBNull(9))
                        {
                            objInsPermitInspection.ScheduledDttm = objReader.GetDateTime(9);
                        }

                        if (!objReader.IsDBNull(10))
                        {
                            objInsPermitInspection.AssignedPFID = objReader.GetInt64(10);
                        }

                        if (!objReader.IsDBNull(11))
                        {
                            objInsPermitInspection.PerformedPFID = objReader.GetInt64(11);
                        }

                        if (!objReader.IsDBNull(12))
                        {
                            objInsPermitInspection.StartDttm = objReader.GetDateTime(12);
                        }

                        if (!objReader.IsDBNull(13))
                        {
                            objInsPermitInspection.EndDttm = objReader.GetDateTime(13);
                        }

                        if (!objReader.IsDBNull(14))
                        {
                            objInsPermitInspection.IsPass = objReader.GetInt16(14);
                        }

                        if (!objReader.IsDBNull(15))
                        {
                            objInsPermitInspection.Notes = objReader.GetString(15);
                        }

                        if (!objReader.IsDBNull(16))
                        {
                            objInsPermitInspection.CreatedDttm = objReader.GetDateTime(16);
                        }

                        if (!objReader.IsDBNull(17))
                        {
                            objInsPermitInspection.ModifiedPFID = objReader.GetInt64(17);
                        }

                        if (!objReader.IsDBNull(18))
                        {
                            objInsPermitInspection.CreatedPFID = objReader.GetInt64(18);
                        }

                        if (!objReader.IsDBNull(19))
                        {
                            objInsPermitInspection.ModifiedDttm = objReader.GetDateTime(19);
                        }

                        if (!objReader.IsDBNull(20))
                        {
                            objInsPermitInspection.InsName = objReader.GetString(20);
                        }

                        if (!objReader.IsDBNull(21))
                        {
                            objInsPermitInspection.Reason = objReader.GetString(21);
                        }

                        if (!objReader.IsDBNull(22))
                        {
                            objInsPermitInspection.InsZone = objReader.GetString(22);
                        }

                        // ReInsDttm is read at index 23 as a string, consistent with the other
                        // readers.
                        if (!objReader.IsDBNull(23))
                        {
                            objInsPermitInspection.ReInsDttm = objReader.GetString(23);
                        }

                        // The object is added after all its columns are mapped, so the list keeps
                        // the order in which the reader returned the rows.
                        objInsPermitInspectionList.Add(objInsPermitInspection);
                    }

                    // As elsewhere, the reader is closed only when UseGlobalConnection is true.
                    if (objSqlHelper.UseGlobalConnection)
                    {
                        if (!objReader.IsClosed)
                        {
                            objReader.Close();
                        }
                    }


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
                strSQL = null;
            }
            // This returns the list, which is empty when nothing matched and null when no reader
            // was returned.
            return objInsPermitInspectionList;

        }


        /// <summary>
        /// Looks up the Description text for a code in the Coded table. The match is on trimmed
        /// CodeID and CodeValue within one JurisID, and the method returns an empty string when
        /// nothing is found.
        /// </summary>
        public string SelectCodedValue(int JurisID, string CodeID, string CodeValue)
        {
            DALUtil objDAL = new DALUtil();
            // The result starts as String.Empty. An empty string is returned for no reader, no row
            // or a NULL Description.
            string strCodeValue = String.Empty;
            StringBuilder strSQL = null;
            IDataReader objReader = null;

            try
            {
                // A null CodeID or CodeValue becomes an empty string, and each single quote is
                // doubled before being placed inside the literal. For example, CodeID A'B with
                // JurisID 5 and CodeValue " x " gives trim(CodeID)='A''B' and JurisID='5' and
                // trim(CodeValue)=trim(' x '). Both sides are trimmed, so surrounding spaces do
                // not block a match. JurisID is written as a quoted literal.
                strSQL = new StringBuilder("SELECT\tDescription FROM Coded where trim(CodeID)='" + (CodeID ?? String.Empty).Replace("'", "''") + "' and JurisID='" + JurisID.ToString() +
                    "' and trim(CodeValue)=trim('" + (CodeValue ?? String.Empty).Replace("'", "''") + "')");

                // This is the full-statement overload of GetCursor, as in Select.
                objReader = objDAL.GetCursor(strSQL.ToString());

                if (objReader != null)
                {
                    // Only the first row is read. If several Coded rows match, the description
                    // returned depends on the order the database gives the rows.
                    if (objReader.Read())
                    {
                        // A NULL Description leaves the result as the empty string, the same as
                        // when no row is found.
                        if (!objReader.IsDBNull(0))
                            strCodeValue = objReader.GetString(0);
                    }

                    // The reader is closed only when UseGlobalConnection is true, following the
                    // same pattern as the other readers.
                    if (objDAL.UseGlobalConnection)
                    {
                        if (!objReader.IsClosed)
                        {
                            objReader.Close();
                        }
                    }


                }
            }
            catch (ZENDATROException ex)
            {
                // Exceptions from building the statement or reading the row are rethrown to the
                // caller.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSQL = null;
            }
            // This returns the found description, or String.Empty when there was no reader, no
            // matching row or a NULL Description.
            return strCodeValue;
        }

        #endregion
    }
    #endregion
}
