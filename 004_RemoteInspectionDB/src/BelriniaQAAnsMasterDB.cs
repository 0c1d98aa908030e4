/*
 * Reads and writes rows of the BelriniaQAAnsMaster table, where each row is keyed by AnsMasterID
 * and linked to another record through RefID. Each write builds a DALParamList of column values
 * and, where needed, a DALWhereList filter, then hands both to DALUtil. Methods that take a
 * DALUtil by ref run on the caller's object, so several calls can share one connection.
 * UpdateRefID, UpdateBelriniaQAAnsID, Select, SelectByRefID and SelectByRefIDLists create a
 * DALUtil of their own. Read methods copy each non-NULL column into a new object by column
 * position. The single-value lookups return Int64.MinValue when no row or a NULL ID is read.
 */
using System;

using ZENDATRO.Phoenix.Object.Inspection;
using System.Data;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using System.Collections.Generic;
using System.Text;
using ZENDATRO.Global.Helper;

namespace RemoteInspection.DB
{
    /// <summary>
    /// The class keeps no fields, so one instance can serve any number of calls; each method builds
    /// its own parameter list, where list or SQL text from its arguments.
    /// </summary>
    public class BelriniaQAAnsMasterDB
    {
    
        /// <summary>
        /// Inserts one row from the object's properties, using whatever AnsMasterID is already set
        /// on it, so the caller must assign a unique ID first. DeviceInsert instead draws the ID
        /// from a counter. The passed object is not modified here.
        /// </summary>
        public void Insert(ref DALUtil objDAL, BelriniaQAAnsMaster objBelriniaQAAnsMaster)
        {
            try
            {
                DALParamList objDALParamList = new DALParamList();
                // Each three-argument Add carries the object's matching IsNull flag along with the
                // value; columns added without a flag, such as EntDttm, CreatedPFID and
                // ModifiedPFID, pass the value alone.
                objDALParamList.Add("AnsMasterID", objBelriniaQAAnsMaster.AnsMasterID, objBelriniaQAAnsMaster.AnsMasterIDIsNull);
                objDALParamList.Add("JurisID", objBelriniaQAAnsMaster.JurisID, objBelriniaQAAnsMaster.JurisIDIsNull);
                objDALParamList.Add("QAFormID", objBelriniaQAAnsMaster.QAFormID, objBelriniaQAAnsMaster.QAFormIDIsNull);
                objDALParamList.Add("RepositoryID", objBelriniaQAAnsMaster.RepositoryID, objBelriniaQAAnsMaster.RepositoryIDIsNull);
                objDALParamList.Add("RefID", objBelriniaQAAnsMaster.RefID, objBelriniaQAAnsMaster.RefIDIsNull);
                objDALParamList.Add("OffPFID", objBelriniaQAAnsMaster.OffPFID, objBelriniaQAAnsMaster.OffPFIDIsNull);
                // EntDttm is taken from the object with no IsNull flag or explicit type, unlike
                // Update, which passes both for the same column.
                objDALParamList.Add("EntDttm", objBelriniaQAAnsMaster.EntDttm);
                objDALParamList.Add("Reason", objBelriniaQAAnsMaster.Reason, objBelriniaQAAnsMaster.ReasonIsNull);
                objDALParamList.Add("ScoreTotal", objBelriniaQAAnsMaster.ScoreTotal, objBelriniaQAAnsMaster.ScoreTotalIsNull);
                objDALParamList.Add("IsLockOnSave", objBelriniaQAAnsMaster.IsLockOnSave, objBelriniaQAAnsMaster.IsLockOnSaveIsNull);
                objDALParamList.Add("LockedPFID", objBelriniaQAAnsMaster.LockedPFID, objBelriniaQAAnsMaster.LockedPFIDIsNull);
                objDALParamList.Add("LockedDttm", objBelriniaQAAnsMaster.LockedDttm, objBelriniaQAAnsMaster.LockedDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("CreatedPFID", objBelriniaQAAnsMaster.CreatedPFID);
                // Both audit timestamps are taken from the local clock at call time. Any
                // CreatedDttm or ModifiedDttm the caller set on the object is therefore never
                // written by an insert.
                objDALParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("ModifiedPFID", objBelriniaQAAnsMaster.ModifiedPFID);
                objDALParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);

                // Runs on the caller's DALUtil, so the insert shares that object's connection with
                // whatever the caller did before and does after.
                objDAL.Insert("BelriniaQAAnsMaster", objDALParamList);
            }
            catch (ZENDATROException exp)
            {
                // Both catch blocks rethrow what they caught, so any failure while building the
                // list or inserting reaches the caller and nothing is swallowed here.
                throw exp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Works like Insert, with three differences: the ID is drawn from ZENDATROCounter, EntDttm
        /// is stamped with the current time instead of copied, and a DeviceDB column is also
        /// written. The new ID is stored back on the passed object as well as returned, so the
        /// caller can read it from either place.
        /// </summary>
        public Int64 DeviceInsert(ref DALUtil objDAL, BelriniaQAAnsMaster objBelriniaQAAnsMaster)
        {
            try
            {
                DALParamList objDALParamList = new DALParamList();

                // The counter call receives the object's JurisID and the same objDAL, so JurisID
                // must be set before calling, and drawing the ID and inserting the row go through
                // one DALUtil. Any AnsMasterID the caller had set is overwritten.
                objBelriniaQAAnsMaster.AnsMasterID = ZENDATROCounter.GetCounterID(objBelriniaQAAnsMaster.JurisID, ref objDAL);

                objDALParamList.Add("AnsMasterID", objBelriniaQAAnsMaster.AnsMasterID, objBelriniaQAAnsMaster.AnsMasterIDIsNull);
                objDALParamList.Add("JurisID", objBelriniaQAAnsMaster.JurisID, objBelriniaQAAnsMaster.JurisIDIsNull);
                objDALParamList.Add("QAFormID", objBelriniaQAAnsMaster.QAFormID, objBelriniaQAAnsMaster.QAFormIDIsNull);
                objDALParamList.Add("RepositoryID", objBelriniaQAAnsMaster.RepositoryID, objBelriniaQAAnsMaster.RepositoryIDIsNull);
                objDALParamList.Add("RefID", objBelriniaQAAnsMaster.RefID, objBelriniaQAAnsMaster.RefIDIsNull);
                objDALParamList.Add("OffPFID", objBelriniaQAAnsMaster.OffPFID, objBelriniaQAAnsMaster.OffPFIDIsNull);
                // The current time replaces the object's EntDttm in the row, but the object's own
                // EntDttm property is left unchanged, so after the call the object and the stored
                // row can differ.
                objDALParamList.Add("EntDttm", DateTime.Now);
                objDALParamList.Add("Reason", objBelriniaQAAnsMaster.Reason, objBelriniaQAAnsMaster.ReasonIsNull);
                objDALParamList.Add("ScoreTotal", objBelriniaQAAnsMaster.ScoreTotal, objBelriniaQAAnsMaster.ScoreTotalIsNull);
                objDALParamList.Add("IsLockOnSave", objBelriniaQAAnsMaster.IsLockOnSave, objBelriniaQAAnsMaster.IsLockOnSaveIsNull);
                objDALParamList.Add("LockedPFID", objBelriniaQAAnsMaster.LockedPFID, objBelriniaQAAnsMaster.LockedPFIDIsNull);
                objDALParamList.Add("LockedDttm", objBelriniaQAAnsMaster.LockedDttm, objBelriniaQAAnsMaster.LockedDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("CreatedPFID", objBelriniaQAAnsMaster.CreatedPFID);
                objDALParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("ModifiedPFID", objBelriniaQAAnsMaster.ModifiedPFID);
                objDALParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);

                // This column is written only by this method; SelectByRefID and SelectByRefIDLists
                // read it back as an Int16 into isDeviceDB.
                objDALParamList.Add("DeviceDB", objBelriniaQAAnsMaster.isDeviceDB);

                objDAL.Insert("BelriniaQAAnsMaster", objDALParamList);
            }
            catch (ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            // Reached only when the insert did not throw, since both catch blocks rethrow; the
            // value is the ID assigned from the counter above.
            return objBelriniaQAAnsMaster.AnsMasterID;
        }

        /// <summary>
        /// Rewrites every column except CreatedPFID and CreatedDttm, so creation audit data set by
        /// the insert survives updates. AnsMasterID appears both in the SET list and in the filter,
        /// so it is written back with its own value.
        /// </summary>
        public void Update(ref DALUtil objDAL, BelriniaQAAnsMaster objBelriniaQAAnsMaster)
        {
            try
            {
                DALParamList objDALParamList = new DALParamList();
                objDALParamList.Add("AnsMasterID", objBelriniaQAAnsMaster.AnsMasterID, objBelriniaQAAnsMaster.AnsMasterIDIsNull);
                objDALParamList.Add("JurisID", objBelriniaQAAnsMaster.JurisID, objBelriniaQAAnsMaster.JurisIDIsNull);
                objDALParamList.Add("QAFormID", objBelriniaQAAnsMaster.QAFormID, objBelriniaQAAnsMaster.QAFormIDIsNull);
                objDALParamList.Add("RepositoryID", objBelriniaQAAnsMaster.RepositoryID, objBelriniaQAAnsMaster.RepositoryIDIsNull);
                objDALParamList.Add("RefID", objBelriniaQAAnsMaster.RefID, objBelriniaQAAnsMaster.RefIDIsNull);
                objDALParamList.Add("OffPFID", objBelriniaQAAnsMaster.OffPFID, objBelriniaQAAnsMaster.OffPFIDIsNull);
                // Unlike both insert paths, EntDttm here carries its IsNull flag and an explicit
                // DateTime type, so the object's stored value, not the update time, is what the
                // row keeps.
                objDALParamList.Add("EntDttm", objBelriniaQAAnsMaster.EntDttm, objBelriniaQAAnsMaster.EntDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("Reason", objBelriniaQAAnsMaster.Reason, objBelriniaQAAnsMaster.ReasonIsNull);
                objDALParamList.Add("ScoreTotal", objBelriniaQAAnsMaster.ScoreTotal, objBelriniaQAAnsMaster.ScoreTotalIsNull);
                objDALParamList.Add("IsLockOnSave", objBelriniaQAAnsMaster.IsLockOnSave, objBelriniaQAAnsMaster.IsLockOnSaveIsNull);
                objDALParamList.Add("LockedPFID", objBelriniaQAAnsMaster.LockedPFID, objBelriniaQAAnsMaster.LockedPFIDIsNull);
                objDALParamList.Add("LockedDttm", objBelriniaQAAnsMaster.LockedDttm, objBelriniaQAAnsMaster.LockedDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("ModifiedPFID", objBelriniaQAAnsMaster.ModifiedPFID);
                // Only ModifiedDttm is refreshed from the clock; ModifiedPFID still comes from the
                // object, so the caller sets who made the change.
                objDALParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);

                DALWhereList objDALWhereList = new DALWhereList();
                // The row is matched on the object's AnsMasterID alone. The method does not check
                // how many rows changed, so an ID with no row ends without any error raised here.
                objDALWhereList.Add("AnsMasterID", Operator.EQ, objBelriniaQAAnsMaster.AnsMasterID);
                objDAL.Update("BelriniaQAAnsMaster", objDALParamList, objDALWhereList);
            }
            catch (ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Removes the single master row with this AnsMasterID on the caller's connection. Child
        /// rows in BelriniaQAAns are not touched by this call.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long AnsMasterID)
        {
            DALWhereList objDALWhereList = new DALWhereList();
            try
            {
                objDALWhereList.Add("AnsMasterID", Operator.EQ, AnsMasterID);
                objDAL.Delete("BelriniaQAAnsMaster", objDALWhereList);
            }
            catch (ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                objDALWhereList = null;
                AnsMasterID = Int64.MinValue;
            }
        }

        /// <summary>
        /// Moves every answer master row in one jurisdiction from one RefID to another with a
        /// single UPDATE built as text. It runs on a DALUtil created and closed inside the method,
        /// so it never joins the caller's connection.
        /// </summary>
        public void UpdateRefID(long OldHydrantTestID, long HydrantTestID, int JurisID)
        {
            DALUtil objDAL = new DALUtil();
            StringBuilder strQuery = null;
            try
            {
                // Example: OldHydrantTestID 10, HydrantTestID 25, JurisID 3 yields "Update
                // BelriniaQAAnsMaster set refid = 25 where refid=10 and jurisid=3", changing every
                // matching row, not only the first.
                strQuery = new StringBuilder("Update BelriniaQAAnsMaster set refid = " + HydrantTestID + " where refid=" + OldHydrantTestID + " and jurisid=" + JurisID);
                objDAL.Execute(strQuery.ToString());
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                // Close sits in finally, so the DALUtil created above is closed whether the UPDATE
                // succeeds or throws.
                objDAL.Close();
                strQuery = null;
            }
        }
        /// <summary>
        /// Re-points the child answer rows in BelriniaQAAns from an old answer master ID to a new one
        /// within a jurisdiction. Run it together with the master row's ID change so children and
        /// master stay linked.
        /// </summary>
        public void UpdateBelriniaQAAnsID(long OldHydrantTestID, long HydrantTestID,int JurisID)
        {
            // Follows the same pattern as UpdateRefID: a private DALUtil, one UPDATE built as
            // text, and Close in finally. This update and a separate master ID change therefore
            // run on different DALUtil objects.
            DALUtil objDAL = new DALUtil();
            StringBuilder strQuery = null;
            try
            {
                // Example: OldHydrantTestID 10, HydrantTestID 25, JurisID 3 yields "Update
                // BelriniaQAAns set ansmasterid = 25 where ansmasterid=10 and jurisid=3",
                // re-pointing every child answer of master 10 in jurisdiction 3.
                strQuery = new StringBuilder("Update BelriniaQAAns set ansmasterid = " + HydrantTestID + " where ansmasterid=" + OldHydrantTestID + " and jurisid=" + JurisID);
                objDAL.Execute(strQuery.ToString());
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                objDAL.Close();
                strQuery = null;
            }
        }
        /// <summary>
        /// Returns the AnsMasterID of the first row the reader yields for this refid. If no row
        /// exists or that ID is NULL, it returns Int64.MinValue. The query has no ORDER BY, so with
        /// several rows for one refid, which ID comes back is left to the database.
        /// </summary>
        public long CheckIsQACompleted(ref DALUtil objDAL, Int64 PermitInspectionID)
        {
            // Stays Int64.MinValue unless a non-NULL ID is read below; callers compare against it
            // to tell a match from none.
            Int64 AnsMasterID = Int64.MinValue;
            try
            {
                IDataReader objDR = null;
                objDR = objDAL.GetCursor("select AnsMasterID from BelriniaQAAnsMaster where refid = " + PermitInspectionID);
                if (objDR != null && objDR.Read())
                {
                    if (!objDR.IsDBNull(0))
                    {
                        AnsMasterID = objDR.GetInt64(0);
                    }
                }
            }
            catch (ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            return AnsMasterID;
        }
        /// <summary>
        /// Loads one row by AnsMasterID through a DALUtil of its own and maps columns by position.
        /// The column list below and the index in each read must stay in the same order. Returns
        /// null when no row matches. Unlike the RefID queries, it does not read DeviceDB.
        /// </summary>
        public BelriniaQAAnsMaster Select(Int64 AnsMasterID)
        {
            // Holds only the select list; the table name and the where list go to GetCursor as
            // separate arguments.
            StringBuilder strQuery = new StringBuilder("AnsMasterID, JurisID, QAFormID, RepositoryID, RefID, OffPFID, EntDttm, Reason, ScoreTotal, IsLockOnSave, LockedPFID, LockedDttm, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm");

            IDataReader objDR = null;
            BelriniaQAAnsMaster objBelriniaQAAnsMaster = null;
            DALWhereList objDALWhereList = new DALWhereList();
            try
            {
                DALUtil objDAL = new DALUtil();

                objDALWhereList.Add("AnsMasterID", Operator.EQ, AnsMasterID);
                objDR = objDAL.GetCursor("BelriniaQAAnsMaster", strQuery.ToString(), objDALWhereList);

                if (objDR != null && objDR.Read())
                {
                    objBelriniaQAAnsMaster = new BelriniaQAAnsMaster();
                    // Each column is copied only when it is not NULL. A NULL column leaves the
                    // property at the value a new BelriniaQAAnsMaster starts with, so the caller
                    // cannot tell a NULL from that default by value alone.
                    if (!objDR.IsDBNull(0))
                    {
                        objBelriniaQAAnsMaster.AnsMasterID = objDR.GetInt64(0);
                    }
                    if (!objDR.IsDBNull(1))
                    {
                        // The typed getters fix the expected database types: JurisID and
                        // RepositoryID as Int32, the other IDs as Int64, ScoreTotal as decimal and
                        // IsLockOnSave as Int16. A column stored as a different type can make the
                        // getter throw.
                        objBelriniaQAAnsMaster.JurisID = objDR.GetInt32(1);
                    }
                    if (!objDR.IsDBNull(2))
                    {
                        objBelriniaQAAnsMaster.QAFormID = objDR.GetInt64(2);
                    }
                    if (!objDR.IsDBNull(3))
                    {
                        objBelriniaQAAnsMaster.RepositoryID = objDR.GetInt32(3);
                    }
                    if (!objDR.IsDBNull(4))
                    {
                        objBelriniaQAAnsMaster.RefID = objDR.GetInt64(4);
                    }
                    if (!objDR.IsDBNull(5))
                    {
                        objBelriniaQAAnsMaster.OffPFID = objDR.GetInt64(5);
                    }
                    if (!objDR.IsDBNull(6))
                    {
                        objBelriniaQAAnsMaster.EntDttm = objDR.GetDateTime(6);
                    }
                    if (!objDR.IsDBNull(7))
                    {
                        objBelriniaQAAnsMaster.Reason = objDR.GetString(7);
                    }
                    if (!objDR.IsDBNull(8))
                    {
                        objBelriniaQAAnsMaster.ScoreTotal = objDR.GetDecimal(8);
                    }
                    if (!objDR.IsDBNull(9))
                    {
                        objBelriniaQAAnsMaster.IsLockOnSave = objDR.GetInt16(9);
                    }
                    if (!objDR.IsDBNull(10))
                    {
                        objBelriniaQAAnsMaster.LockedPFID = objDR.GetInt64(10);
                    }
                    if (!objDR.IsDBNull(11))
                    {
                        objBelriniaQAAnsMaster.LockedDttm = objDR.GetDateTime(11);
                    }
                    if (!objDR.IsDBNull(12))
                    {
                        objBelriniaQAAnsMaster.CreatedPFID = objDR.GetInt64(12);
                    }
                    if (!objDR.IsDBNull(13))
                    {
                        objBelriniaQAAnsMaster.CreatedDttm = objDR.GetDateTime(13);
                    }
                    if (!objDR.IsDBNull(14))
                    {
                        objBelriniaQAAnsMaster.ModifiedPFID = objDR.GetInt64(14);
                    }
                    if (!objDR.IsDBNull(15))
                    {
                       objBelriniaQAAnsMaster.ModifiedDttm = objDR.GetDateTime(15);
                    }
                }
                // The reader is closed here only when the DAL reports UseGlobalConnection and the
                // reader is still open. In the other case this method leaves the reader as it is.
                if (objDAL.UseGlobalConnection && !objDR.IsClosed)
                {
                    objDR.Close();
                }
            }
            catch (ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            // Null when no row was read, or a filled object built from the single row read above.
            return objBelriniaQAAnsMaster;
        }

        /// <summary>
        /// Returns every row with this RefID as a BelriniaQAAnsMasterList, one new object per row,
        /// and also reads DeviceDB, which Select does not. The list is empty when nothing matches
        /// and null only when GetCursor gives back no reader.
        /// </summary>
        public BelriniaQAAnsMasterList SelectByRefID(Int64 RefID)
        {
            // Example: RefID 42 ends the text with "where Am.refID = 42". Positions 0 to 16 of
            // this select list are the indexes used in the reads below.
            StringBuilder objSB = new StringBuilder("select  AM.AnsMasterID, AM.JurisID, AM.QAFormID, AM.RepositoryID, AM.RefID, AM.OffPFID, AM.EntDttm, AM.Reason, AM.ScoreTotal, AM.IsLockOnSave, AM.LockedPFID, AM.LockedDttm, AM.CreatedPFID, AM.CreatedDttm,  AM.ModifiedPFID,AM.ModifiedDttm, AM.Devicedb  from BelriniaQAAnsMaster AM  where Am.refID = " + RefID);
            IDataReader objDR = null;
            BelriniaQAAnsMaster objBelriniaQAAnsMaster = null;
            BelriniaQAAnsMasterList objAnsMasterList = null;

            try
            {
                DALUtil objDAL = new DALUtil();
                objDR = objDAL.GetCursor(objSB.ToString());
                if (objDR != null)
                {
                    objAnsMasterList = new BelriniaQAAnsMasterList();
                    // Read advances one row at a time until it returns false, so every matching
                    // row becomes one list entry in the order the reader supplies them.
                    while (objDR.Read())
                    {
                        objBelriniaQAAnsMaster = new BelriniaQAAnsMaster();
                        if (!objDR.IsDBNull(0))
                        {
                            objBelriniaQAAnsMaster.AnsMasterID = objDR.GetInt64(0);
                        }
                        if (!objDR.IsDBNull(1))
                        {
                            objBelriniaQAAnsMaster.JurisID = objDR.GetInt32(1);
                        }
                        if (!objDR.IsDBNull(2))
                        {
                            objBelriniaQAAnsMaster.QAFormID = objDR.GetInt64(2);
                        }
                        if (!objDR.IsDBNull(3))
                        {
                            objBelriniaQAAnsMaster.RepositoryID = objDR.GetInt32(3);
                        }
                        if (!objDR.IsDBNull(4))
                        {
                            objBelriniaQAAnsMaster.RefID = objDR.GetInt64(4);
                        }
                        if (!objDR.IsDBNull(5))
                        {
                            objBelriniaQAAnsMaster.OffPFID = objDR.GetInt64(5);
                        }
                        if (!objDR.IsDBNull(6))
                        {
                            // EntDttm, LockedDttm and CreatedDttm pass through Convert.ToDateTime
                            // on the raw value, which also accepts a string holding a date.
                            // ModifiedDttm uses GetDateTime and needs a real date type from the
                            // provider.
                            objBelriniaQAAnsMaster.EntDttm = Convert.ToDateTime(objDR.GetValue(6));
                        }
                        if (!objDR.IsDBNull(7))
                        {
                            objBelriniaQAAnsMaster.Reason = objDR.GetString(7);
                        }
                        if (!objDR.IsDBNull(8))
                        {
                            objBelriniaQAAnsMaster.ScoreTotal = objDR.GetDecimal(8);
                        }
                        if (!objDR.IsDBNull(9))
                        {
                            objBelriniaQAAnsMaster.IsLockOnSave = objDR.GetInt16(9);
                        }
                        if (!objDR.IsDBNull(10))
                        {
                            objBelriniaQAAnsMaster.LockedPFID = objDR.GetInt64(10);
                        }
                        if (!objDR.IsDBNull(11))
                        {
                            objBelriniaQAAnsMaster.LockedDttm = Convert.ToDateTime(objDR.GetValue(11));
                        }
                        if (!objDR.IsDBNull(12))
                        {
                            objBelriniaQAAnsMaster.CreatedPFID = objDR.GetInt64(12);
                        }
                        if (!objDR.IsDBNull(13))
                        {
                            objBelriniaQAAnsMaster.CreatedDttm = Convert.ToDateTime(objDR.GetValue(13));
                        }

                        if (!objDR.IsDBNull(14))
                        {
                            objBelriniaQAAnsMaster.ModifiedPFID = objDR.GetInt64(14);
                        }
                        if (!objDR.IsDBNull(15))
                        {
                            objBelriniaQAAnsMaster.ModifiedDttm = objDR.GetDateTime(15);
                        }
                        if (!objDR.IsDBNull(16))
                        {
                            // DeviceDB is read as Int16 into isDeviceDB, the same property
                            // DeviceInsert writes to that column.
                            objBelriniaQAAnsMaster.isDeviceDB = objDR.GetInt16(16);
                        }

                        // A fresh object is created for each row before it is added, so list
                        // entries never share an instance.
                        objAnsMasterList.Add(objBelriniaQAAnsMaster); 
                    }
                }

                // Closing follows the same UseGlobalConnection rule as Select.
                if (objDAL.UseGlobalConnection && !objDR.IsClosed)
                {
                    objDR.Close();
                }
            }
            catch (ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            return objAnsMasterList;
        }



        /// <summary>
        /// Same query and mapping as SelectByRefID, returned as a plain List instead of
        /// BelriniaQAAnsMasterList.
        /// </summary>
        public List<BelriniaQAAnsMaster> SelectByRefIDLists(Int64 RefID)
        {
            // Uses the same SQL text as SelectByRefID. A change to either query, or to the index
            // mapping below, has to be copied to the other so both return the same data.
            StringBuilder objSB = new StringBuilder("select  AM.AnsMasterID, AM.JurisID, AM.QAFormID, AM.RepositoryID, AM.RefID, AM.OffPFID, AM.EntDttm, AM.Reason, AM.ScoreTotal, AM.IsLockOnSave, AM.LockedPFID, AM.LockedDttm, AM.CreatedPFID, AM.CreatedDttm,  AM.ModifiedPFID,AM.ModifiedDttm, AM.Devicedb  from BelriniaQAAnsMaster AM  where Am.refID = " + RefID);
            IDataReader objDR = null;
            BelriniaQAAnsMaster objBelriniaQAAnsMaster = null;
            List<BelriniaQAAnsMaster> QAMasterList = null;

            try
            {
                DALUtil objDAL = new DALUtil();
                objDR = objDAL.GetCursor(objSB.ToString());
                if (objDR != null)
                {
                    // The list is created only when a reader exists, so an empty list means no
                    // matching rows and null means GetCursor returned none.
                    QAMasterList = new List<BelriniaQAAnsMaster>();
                    while (objDR.Read())
                    {
                        objBelriniaQAAnsMaster = new BelriniaQAAnsMaster();
                        if (!objDR.IsDBNull(0))
                        {
                            objBelriniaQAAnsMaster.AnsMasterID = objDR.GetInt64(0);
                        }
                        if (!objDR.IsDBNull(1))
                        {
                            objBelriniaQAAnsMaster.JurisID = objDR.GetInt32(1);
                        }
                        if (!objDR.IsDBNull(2))
                        {
                            objBelriniaQAAnsMaster.QAFormID = objDR.GetInt64(2);
                        }
                        if (!objDR.IsDBNull(3))
                        {
                            objBelriniaQAAnsMaster.RepositoryID = objDR.GetInt32(3);
                        }
                        if (!objDR.IsDBNull(4))
                        {
                            objBelriniaQAAnsMaster.RefID = objDR.GetInt64(4);
                        }
                        if (!objDR.IsDBNull(5))
                        {
                            objBelriniaQAAnsMaster.OffPFID = objDR.GetInt64(5);
                        }
                        if (!objDR.IsDBNull(6))
                        {
                            // As in SelectByRefID, three dates go through Convert.ToDateTime while
                            // ModifiedDttm uses GetDateTime.
                            objBelriniaQAAnsMaster.EntDttm = Convert.ToDateTime(objDR.GetValue(6));
                        }
                        if (!objDR.IsDBNull(7))
                        {
                            objBelriniaQAAnsMaster.Reason = objDR.GetString(7);
                        }
                        if (!objDR.IsDBNull(8))
                        {
                            objBelriniaQAAnsMaster.ScoreTotal = objDR.GetDecimal(8);
                        }
                        if (!objDR.IsDBNull(9))
                        {
                            objBelriniaQAAnsMaster.IsLockOnSave = objDR.GetInt16(9);
                        }
                        if (!objDR.IsDBNull(10))
                        {
                            objBelriniaQAAnsMaster.LockedPFID = objDR.GetInt64(10);
                        }
                        if (!objDR.IsDBNull(11))
                        {
                            objBelriniaQAAnsMaster.LockedDttm = Convert.ToDateTime(objDR.GetValue(11));
                        }
                        if (!objDR.IsDBNull(12))
                        {
                            objBelriniaQAAnsMaster.CreatedPFID = objDR.GetInt64(12);
                        }
                        if (!objDR.IsDBNull(13))
                        {
                            objBelriniaQAAnsMaster.CreatedDttm = Convert.ToDateTime(objDR.GetValue(13));
                        }

                        if (!objDR.IsDBNull(14))
                        {
                            objBelriniaQAAnsMaster.ModifiedPFID = objDR.GetInt64(14);
                        }
                        if (!objDR.IsDBNull(15))
                        {
                            objBelriniaQAAnsMaster.ModifiedDttm = objDR.GetDateTime(15);
                        }
                        if (!objDR.IsDBNull(16))
                        {
                            objBelriniaQAAnsMaster.isDeviceDB = objDR.GetInt16(16);
                        }

                        // One new object per row, so the count of the list equals the number of
                        // rows read.
                        QAMasterList.Add(objBelriniaQAAnsMaster);
                    }
                }

                if (objDAL.UseGlobalConnection && !objDR.IsClosed)
                {
                    objDR.Close();
                }
            }
            catch (ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                objSB = null;
                RefID = Int64.MinValue;
            }
            return QAMasterList;
        }


        /// <summary>
        /// Looks up the answer master for one RefID and QAFormID pair on the caller's connection
        /// and returns its AnsMasterID, not a true or false flag. It returns Int64.MinValue when no
        /// row is read or the ID is NULL.
        /// </summary>
        public Int64 IsAnsMasterIDExists(ref DALUtil objDAL, Int64 RefID, Int64 FormID)
        {
            Int64 intValue = Int64.MinValue;
            try
            {
                IDataReader objDR = null;
                // RefID is placed inside quotes while FormID is not. Example: RefID 42 and FormID
                // 7 give "where RefID ='42' and QAFormID = 7", so the database compares the quoted
                // text against the RefID column.
                objDR = objDAL.GetCursor("select AnsMasterID from BelriniaQAAnsMaster where RefID ='" + RefID + "' and QAFormID = " + FormID);
                if (objDR != null)
                {
                    // Only the first row is read, so if several rows share the same RefID and form
                    // pair, one of them is returned.
                    if (objDR.Read() && !objDR.IsDBNull(0))
                    {
                        intValue = objDR.GetInt64(0);
                    }
                }
            }
            catch (ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                FormID = Int64.MinValue;
            }
            return intValue;
        }

        /// <summary>
        /// Deletes every answer master row linked to this inspection; the child BelriniaQAAns rows are
        /// not touched by this call.
        /// </summary>
        public void DeleteByRefID(ref DALUtil objDAL, Int64 RefID)
        {
            // The filter uses RefID alone, so every master row for that reference is removed
            // whatever its jurisdiction or form.
            DALWhereList objDALWhereList = new DALWhereList();
            try
            {
                objDALWhereList.Add("RefID", Operator.EQ, RefID);
                // Runs on the caller's DALUtil, so it can share one connection with a preceding
                // delete of the child answer rows.
                objDAL.Delete("BelriniaQAAnsMaster", objDALWhereList);
            }
            catch (ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                objDALWhereList = null;
                RefID = Int64.MinValue;
            }
        }

        /// <summary>
        /// Collects the AnsMasterID of every row with this refid, in reader order, on the caller's
        /// connection. The list is empty when no row matches and null only when GetCursor gives
        /// back no reader.
        /// </summary>
        public List<Int64> AnsMasterIDListsIDs(ref DALUtil objDAL, Int64 PermitInspectionID)
        {
            // Stays null unless a reader is returned; callers must check for null before counting.
            List<Int64> AnsMasterIDList = null;
            try
            {
                Int64 AnsMasterID = Int64.MinValue;
                IDataReader objDR = null;
                objDR = objDAL.GetCursor("select AnsMasterID from BelriniaQAAnsMaster where refid = " + PermitInspectionID);
                if (objDR != null)
                {
                    AnsMasterIDList = new List<Int64>();
                    while (objDR.Read())
                    {
                        if (!objDR.IsDBNull(0))
                        {
                            AnsMasterID = objDR.GetInt64(0);
                        }
                        // Each row read adds exactly one entry, so the list length equals the
                        // number of rows the query returned.
                        AnsMasterIDList.Add(AnsMasterID);
                    }
                }
            }
            catch (ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                PermitInspectionID = Int64.MinValue;
            }
            // Either null or the list built above; it is never partly filled when an error occurs,
            // because both catch blocks rethrow.
            return AnsMasterIDList;
        }



    }
}
