/*
 * Stores, updates, deletes and reads rows of the InsElevRoom table, which holds room and key
 * locations per RegID and JurisID, and maps each row to an InsElevRoom object. The write methods
 * take a DALUtil from the caller by ref and run their statement on it. Most read methods create
 * their own DALUtil. GetSeqNo and GetCount close that DALUtil in a finally block, while the cursor
 * readers close their reader only when UseGlobalConnection is set. Every method catches exceptions
 * and rethrows them, so failures reach the caller unchanged in type.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;
using Belrinia.Global.Device;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls; the only state a caller shares
    /// between calls is the DALUtil it passes in.
    /// </summary>
    public class InsElevRoomDB
    {
        public InsElevRoomDB()
        {

        }

        /// <summary>
        /// Writes one new row with every column. Each nullable property is passed together with its
        /// IsNull flag as the third argument. CreatedPFID and ModifiedPFID are passed without a
        /// flag.
        /// </summary>
        public void Insert(ref DALUtil objDAL, InsElevRoom objInsElevRoom)
        {
            try
            {
                DALParamList objDALParam = new DALParamList();
                objDALParam.Add("ElevRoomID", objInsElevRoom.ElevRoomID, objInsElevRoom.ElevRoomIDIsNull);
                objDALParam.Add("RegID", objInsElevRoom.RegID, objInsElevRoom.RegIDIsNull);
                objDALParam.Add("JurisID", objInsElevRoom.JurisID, objInsElevRoom.JurisIDIsNull);
                objDALParam.Add("SeqNo", objInsElevRoom.SeqNo, objInsElevRoom.SeqNoIsNull);
                objDALParam.Add("RoomLocation", objInsElevRoom.RoomLocation, objInsElevRoom.RoomLocationIsNull);
                objDALParam.Add("KeyLocation", objInsElevRoom.KeyLocation, objInsElevRoom.KeyLocationIsNull);
                objDALParam.Add("CreatedPFID", objInsElevRoom.CreatedPFID);
                // The timestamps come from the local clock at call time, so any CreatedDttm or
                // ModifiedDttm already set on the object is ignored. The two DateTime.Now reads
                // are separate and can differ by a few ticks.
                objDALParam.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParam.Add("ModifiedPFID", objInsElevRoom.ModifiedPFID);
                objDALParam.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParam.Add("Custom1", objInsElevRoom.Custom1, objInsElevRoom.Custom1IsNull);
                objDALParam.Add("Custom2", objInsElevRoom.Custom2, objInsElevRoom.Custom2IsNull);
                // The DeviceDB column is filled from the object's IsDeviceDB property.
                objDALParam.Add("DeviceDB", objInsElevRoom.IsDeviceDB, objInsElevRoom.IsDeviceDBIsNull);

                // Runs on the caller's DALUtil rather than a new one, so the insert uses whatever
                // connection that object holds.
                objDAL.Insert("InsElevRoom", objDALParam);
            }
            catch (ZENDATROException err)
            {
                throw err;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the same parameter list as Insert and inserts into the same table, so both
        /// produce identical rows for the same object.
        /// </summary>
        public void DeviceInsert(ref DALUtil objDAL, InsElevRoom objInsElevRoom)
        {
            try
            {
                DALParamList objDALParam = new DALParamList();
                objDALParam.Add("ElevRoomID", objInsElevRoom.ElevRoomID, objInsElevRoom.ElevRoomIDIsNull);
                objDALParam.Add("RegID", objInsElevRoom.RegID, objInsElevRoom.RegIDIsNull);
                objDALParam.Add("JurisID", objInsElevRoom.JurisID, objInsElevRoom.JurisIDIsNull);
                objDALParam.Add("SeqNo", objInsElevRoom.SeqNo, objInsElevRoom.SeqNoIsNull);
                objDALParam.Add("RoomLocation", objInsElevRoom.RoomLocation, objInsElevRoom.RoomLocationIsNull);
                objDALParam.Add("KeyLocation", objInsElevRoom.KeyLocation, objInsElevRoom.KeyLocationIsNull);
                objDALParam.Add("CreatedPFID", objInsElevRoom.CreatedPFID);
                objDALParam.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParam.Add("ModifiedPFID", objInsElevRoom.ModifiedPFID);
                objDALParam.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParam.Add("Custom1", objInsElevRoom.Custom1, objInsElevRoom.Custom1IsNull);
                objDALParam.Add("Custom2", objInsElevRoom.Custom2, objInsElevRoom.Custom2IsNull);
                objDALParam.Add("DeviceDB", objInsElevRoom.IsDeviceDB, objInsElevRoom.IsDeviceDBIsNull);

                objDAL.Insert("InsElevRoom", objDALParam);
            }
            catch (ZENDATROException err)
            {
                throw err;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rewrites every column except CreatedPFID and CreatedDttm, which keeps the creation audit
        /// values. ModifiedDttm is reset to the current local time.
        /// </summary>
        public void Update(ref DALUtil objDAL, InsElevRoom objInsElevRoom)
        {
            try
            {
                DALParamList objDALParam = new DALParamList();
                // ElevRoomID is also in the SET list, with the same value that the WHERE clause
                // matches, so the key column keeps its value.
                objDALParam.Add("ElevRoomID", objInsElevRoom.ElevRoomID, objInsElevRoom.ElevRoomIDIsNull);
                objDALParam.Add("RegID", objInsElevRoom.RegID, objInsElevRoom.RegIDIsNull);
                objDALParam.Add("JurisID", objInsElevRoom.JurisID, objInsElevRoom.JurisIDIsNull);
                objDALParam.Add("SeqNo", objInsElevRoom.SeqNo, objInsElevRoom.SeqNoIsNull);
                objDALParam.Add("RoomLocation", objInsElevRoom.RoomLocation, objInsElevRoom.RoomLocationIsNull);
                objDALParam.Add("KeyLocation", objInsElevRoom.KeyLocation, objInsElevRoom.KeyLocationIsNull);
                objDALParam.Add("ModifiedPFID", objInsElevRoom.ModifiedPFID);
                objDALParam.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParam.Add("Custom1", objInsElevRoom.Custom1, objInsElevRoom.Custom1IsNull);
                objDALParam.Add("Custom2", objInsElevRoom.Custom2, objInsElevRoom.Custom2IsNull);
                objDALParam.Add("DeviceDB", objInsElevRoom.IsDeviceDB, objInsElevRoom.IsDeviceDBIsNull);
                DALWhereList objDALWhere = new DALWhereList();
                // The filter uses the raw ElevRoomID value and ignores ElevRoomIDIsNull.
                objDALWhere.Add("ElevRoomID", Operator.EQ, objInsElevRoom.ElevRoomID);
                objDAL.Update("InsElevRoom", objDALParam, objDALWhere);
            }
            catch (ZENDATROException err)
            {
                throw err;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Changes only RoomLocation, KeyLocation and DeviceDB for one ElevRoomID. ModifiedPFID and
        /// ModifiedDttm are left as they were.
        /// </summary>
        public void DeviceUpdate(ref DALUtil objDAL, InsElevRoom objInsElevRoom)
        {
            try
            {
                DALParamList objDALParam = new DALParamList();
                // No IsNull flags are passed here; a null string becomes an empty string instead.
                // For example, RoomLocation null with KeyLocation "B2" stores "" and "B2".
                objDALParam.Add("RoomLocation", objInsElevRoom.RoomLocation ?? "");
                objDALParam.Add("KeyLocation", objInsElevRoom.KeyLocation ?? "");
                objDALParam.Add("DeviceDB", objInsElevRoom.IsDeviceDB);
                DALWhereList objDALWhere = new DALWhereList();
                objDALWhere.Add("ElevRoomID", Operator.EQ, objInsElevRoom.ElevRoomID);
                objDAL.Update("InsElevRoom", objDALParam, objDALWhere);
            }
            catch (ZENDATROException err)
            {
                throw err;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Builds its own DALUtil and asks for Max(SeqNo)+1 across all rows of the RegID, for every
        /// JurisID. For example, stored SeqNo values 1, 2 and 4 make the query return 5. The
        /// default of 1 is returned when no row is read.
        /// </summary>
        public int GetSquenceNo(Int64 RegID)
        {
            int oSeqNo = 1;

            DALUtil objDAL = new DALUtil();
            IDataReader objCursor = null;

            try
            {
                string strSql = "SELECT	Max(SeqNo)+1 FROM InsElevRoom WHERE RegID =" + RegID.ToString();
                objCursor = objDAL.GetCursor(strSql);
                if (objCursor != null)
                {
                    if (objCursor.Read())
                    {
                        InsUtility objInsUtility = new InsUtility();
                        // The query value replaces the default only when DALUtil.IsValueNull
                        // returns true for it; otherwise oSeqNo stays 1.
                        if (DALUtil.IsValueNull(objCursor.GetValue(0)))
                        {
                            oSeqNo = Convert.ToInt32(objCursor.GetValue(0));
                        }
                    }
                }
                // The reader is closed here only when UseGlobalConnection is set; in any other
                // case this method leaves it open.
                if (objDAL.UseGlobalConnection && !objCursor.IsClosed)
                {
                    objCursor.Close();
                }
            }
            catch (ZENDATROException err)
            {
                throw err;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return oSeqNo;
        }

        /// <summary>
        /// Removes the rows whose ElevRoomID equals the argument, using the caller's DALUtil.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long ElevRoomID)
        {
            try
            {
                DALWhereList objDALWhere = new DALWhereList();
                objDALWhere.Add("ElevRoomID", Operator.EQ, ElevRoomID);
                objDAL.Delete("InsElevRoom", objDALWhere);
            }
            catch (ZENDATROException err)
            {
                throw err;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Removes every room row under the RegID, whatever its JurisID.
        /// </summary>
        public void DeleteAllByRegID(ref DALUtil objDAL, long RegID)
        {
            try
            {
                DALWhereList objDALWhere = new DALWhereList();
                objDALWhere.Add("RegID", Operator.EQ, RegID);
                objDAL.Delete("InsElevRoom", objDALWhere);

            }
            catch (ZENDATROException err)
            {
                throw err;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Passes a complete SQL statement instead of a table name and filter list, so every row of
        /// the table is targeted.
        /// </summary>
        public void DeleteAll(ref DALUtil objDAL)
        {
            try
            {
                objDAL.Delete("Delete from InsElevRoom");
            }
            catch (ZENDATROException err)
            {
                throw err;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Loads one row by ElevRoomID. It returns null when no row is read. A DBNull column leaves
        /// that property at its default.
        /// </summary>
        public InsElevRoom Select(Int64 ElevRoomID)
        {
            // The ordinal indexes used below (0 to 12) depend on this column order, so columns
            // must be added or reordered in both places together.
            string strColumns = "ElevRoomID, RegID, JurisID, SeqNo, RoomLocation, KeyLocation, " +
                        "CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2, DeviceDB";
            IDataReader objCursor = null;
            InsElevRoom objInsElevRoom = null;
            try
            {
                DALUtil objDAL = new DALUtil();
                DALWhereList objDALWhere = new DALWhereList();
                objDALWhere.Add("ElevRoomID", Operator.EQ, ElevRoomID);

                objCursor = objDAL.GetCursor("InsElevRoom", strColumns, objDALWhere);

                if (objCursor != null)
                {
                    if (objCursor.Read())
                    {
                        objInsElevRoom = new InsElevRoom();
                        if (!objCursor.IsDBNull(0))
                            objInsElevRoom.ElevRoomID = objCursor.GetInt64(0);
                        if (!objCursor.IsDBNull(1))
                            objInsElevRoom.RegID = objCursor.GetInt64(1);
                        if (!objCursor.IsDBNull(2))
                            objInsElevRoom.JurisID = objCursor.GetInt32(2);
                        if (!objCursor.IsDBNull(3))
                            objInsElevRoom.SeqNo = objCursor.GetInt16(3);
                        if (!objCursor.IsDBNull(4))
                            objInsElevRoom.RoomLocation = objCursor.GetString(4);
                        if (!objCursor.IsDBNull(5))
                            objInsElevRoom.KeyLocation = objCursor.GetString(5);
                        if (!objCursor.IsDBNull(6))
                            objInsElevRoom.CreatedPFID = objCursor.GetInt64(6);
                        if (!objCursor.IsDBNull(7))
                            objInsElevRoom.CreatedDttm = objCursor.GetDateTime(7);
                        if (!objCursor.IsDBNull(8))
                            objInsElevRoom.ModifiedPFID = objCursor.GetInt64(8);
                        if (!objCursor.IsDBNull(9))
                            objInsElevRoom.ModifiedDttm = objCursor.GetDateTime(9);
                        if (!objCursor.IsDBNull(10))
                            objInsElevRoom.Custom1 = objCursor.GetString(10);
                        if (!objCursor.IsDBNull(11))
                            objInsElevRoom.Custom2 = objCursor.GetString(11);
                        // DeviceDB goes through Convert.ToInt16, so any numeric column type that
                        // fits in 16 bits is accepted here.
                        if (!objCursor.IsDBNull(12))
                            objInsElevRoom.IsDeviceDB = Convert.ToInt16(objCursor.GetValue(12));
                        
                    }
                }
                // Same closing rule as in GetSquenceNo: the reader is closed only under
                // UseGlobalConnection.
                if (objDAL.UseGlobalConnection && !objCursor.IsClosed)
                {
                    objCursor.Close();
                }

            }
            catch (ZENDATROException err)
            {
                throw err;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objInsElevRoom;
        }

        /// <summary>
        /// Returns the rooms of one RegID and JurisID pair, ordered by SeqNo, with only seven
        /// columns loaded. The audit and Custom fields stay at their defaults. The result is null
        /// when GetCursor returns null, and an empty list when no rows match.
        /// </summary>
        public InsElevRoomList SelectAllElevRoomByList(Int64 RegID, int JurisID)
        {
            DALUtil objDAL = new DALUtil();
            InsElevRoomList objInsElevRoomList = null;
            IDataReader objCursor = null;
            InsElevRoom objInsElevRoom = null;
            string strSql = "";

            try
            {
                strSql = "SELECT ElevRoomID, RegID, JurisID, SeqNo, RoomLocation, KeyLocation , DeviceDB ";
                strSql = strSql + " FROM InsElevRoom WHERE RegID = " + RegID.ToString() + " And JurisID=" + JurisID.ToString();
                strSql += " Order by SeqNo ";

                objCursor = objDAL.GetCursor(strSql);

                if (objCursor != null)
                {
                    objInsElevRoomList = new InsElevRoomList();
                    while (objCursor.Read())
                    {
                        objInsElevRoom = new InsElevRoom();
                        // As in GetSquenceNo, each column is copied only when DALUtil.IsValueNull
                        // returns true for its value.
                        if (DALUtil.IsValueNull(objCursor.GetValue(0)))
                            objInsElevRoom.ElevRoomID = Convert.ToInt64(objCursor.GetValue(0));
                        if (DALUtil.IsValueNull(objCursor.GetValue(1)))
                            objInsElevRoom.RegID = Convert.ToInt64(objCursor.GetValue(1));
                        if (DALUtil.IsValueNull(objCursor.GetValue(2)))
                            objInsElevRoom.JurisID = Convert.ToInt32(objCursor.GetValue(2));
                        if (DALUtil.IsValueNull(objCursor.GetValue(3)))
                            objInsElevRoom.SeqNo = Convert.ToInt16(objCursor.GetValue(3));
                        if (DALUtil.IsValueNull(objCursor.GetValue(4)))
                            objInsElevRoom.RoomLocation = objCursor.GetValue(4).ToString();
                        if (DALUtil.IsValueNull(objCursor.GetValue(5)))
                            objInsElevRoom.KeyLocation = objCursor.GetValue(5).ToString();
                        if (DALUtil.IsValueNull(objCursor.GetValue(6)))
                            objInsElevRoom.IsDeviceDB = Convert.ToInt16(objCursor.GetValue(6));
 
                        // Each pass of the loop creates a new InsElevRoom, so the list never holds
                        // the same object twice.
                        objInsElevRoomList.Add(objInsElevRoom);
                    }
                }
                if (objDAL.UseGlobalConnection && !objCursor.IsClosed)
                {
                    objCursor.Close();
                }
            }

            catch (ZENDATROException err)
            {
                throw err;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Clearing the local variable does not affect the objects already added to the
                // returned list.
                objInsElevRoom = null;
            }
            return objInsElevRoomList;
        }
        /// <summary>
        /// Returns MAX(SeqNo) for the RegID and JurisID pair. Unlike GetSquenceNo, it does not add
        /// one. With stored values 1, 2 and 3 it returns 3; with no rows MAX yields DBNull and it
        /// returns 0; with a maximum of 0 or less it returns -1. Its own DALUtil is closed in
        /// finally on every path.
        /// </summary>
        public int GetSeqNo(Int64 RegID, int JurisID)
        {
            DALUtil objDAL = new DALUtil();
            string strSql = "";
            int recCnt = -1;
            try
            {
                strSql = "SELECT MAX(SeqNo) FROM InsElevRoom WHERE RegID = " + RegID.ToString() + " And JurisID=" + JurisID.ToString();
                object o = objDAL.GetUniq(strSql);
                if (!o.Equals((object)DBNull.Value))
                {
                    // The value is converted through its string form, so any numeric type the
                    // provider returns is accepted.
                    recCnt = System.Convert.ToInt32(o.ToString());
                    if (recCnt > 0)
                    {
                        return recCnt;
                    }
                }
                else
                {
                    return 0;
                }
            }
            catch (ZENDATROException err)
            {
                throw err;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDAL.Close();
            }
            return -1;
        }
        /// <summary>
        /// Same query and result mapping as the other overload, but on the caller's DALUtil, which
        /// is not closed here so the caller can keep using it.
        /// </summary>
        public int GetSeqNo(ref DALUtil objDAL, Int64 RegID, int JurisID)
        {
            string strSql = "";
            int recCnt = -1;
            try
            {
                strSql = "SELECT MAX(SeqNo) FROM InsElevRoom WHERE RegID = " + RegID.ToString() + " And JurisID=" + JurisID.ToString();
                object o = objDAL.GetUniq(strSql);
                if (!o.Equals((object)DBNull.Value))
                {
                    recCnt = System.Convert.ToInt32(o.ToString());
                    if (recCnt > 0)
                    {
                        return recCnt;
                    }
                }
                else
                {
                    // No rows for the pair gives DBNull from MAX, which maps to 0, the same as the
                    // other overload.
                    return 0;
                }
            }
            catch (ZENDATROException err)
            {
                throw err;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return -1;
        }
        /// <summary>
        /// Counts the rows of one RegID and JurisID pair. A count of 0 is returned as 0, so -1
        /// appears only when the query yields DBNull. Its own DALUtil is closed in finally.
        /// </summary>
        public int GetCount(Int64 RegID, int JurisID)
        {
            DALUtil objDAL = new DALUtil();
            string strSql = "";
            int recCnt = -1;
            try
            {
                strSql = "SELECT Count(*) FROM InsElevRoom WHERE RegID = " + RegID.ToString() + " And JurisID=" + JurisID.ToString();
                object o = objDAL.GetUniq(strSql);
                if (!o.Equals((object)DBNull.Value))
                {
                    recCnt = System.Convert.ToInt32(o.ToString());
                    if (recCnt >= 0)
                    {
                        return recCnt;
                    }
                }
                else
                {
                    return -1;
                }
            }
            catch (ZENDATROException err)
            {
                throw err;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDAL.Close();
            }
            return -1;
        }
        /// <summary>
        /// Returns the rooms of a RegID, across all JurisIDs, whose DeviceDB is greater than 0.
        /// There is no ORDER BY, so the row order is whatever the database returns. The result is
        /// null when GetCursor returns null.
        /// </summary>
        public List<InsElevRoom> SelectAllElevRoomByList(Int64 RegID)
        {
            DALUtil objDAL = new DALUtil();
            List<InsElevRoom> objInsElevRoomList = null;
            IDataReader objCursor = null;
       
            string strSql = "";

            try
            {
                strSql = "SELECT ElevRoomID, RegID, JurisID, SeqNo, RoomLocation, KeyLocation , DeviceDB ";
                // In SQL a NULL DeviceDB does not satisfy the > 0 comparison, so rows with
                // DeviceDB NULL or 0 are left out.
                strSql = strSql + " FROM InsElevRoom WHERE RegID = " + RegID.ToString() + " And DeviceDB > 0 ";

                objCursor = objDAL.GetCursor(strSql);

                if (objCursor != null)
                {
                    objInsElevRoomList = new List<InsElevRoom>();
                    while (objCursor.Read())
                    {
                        InsElevRoom objInsElevRoom = new InsElevRoom();
                        if (DALUtil.IsValueNull(objCursor.GetValue(0)))
                            objInsElevRoom.ElevRoomID = Convert.ToInt64(objCursor.GetValue(0));
                        if (DALUtil.IsValueNull(objCursor.GetValue(1)))
                            objInsElevRoom.RegID = Convert.ToInt64(objCursor.GetValue(1));
                        if (DALUtil.IsValueNull(objCursor.GetValue(2)))
                            objInsElevRoom.JurisID = Convert.ToInt32(objCursor.GetValue(2));
                        if (DALUtil.IsValueNull(objCursor.GetValue(3)))
                            objInsElevRoom.SeqNo = Convert.ToInt16(objCursor.GetValue(3));
                        if (DALUtil.IsValueNull(objCursor.GetValue(4)))
                            objInsElevRoom.RoomLocation = objCursor.GetValue(4).ToString();
                        if (DALUtil.IsValueNull(objCursor.GetValue(5)))
                            objInsElevRoom.KeyLocation = objCursor.GetValue(5).ToString();
                        // This overload reads DeviceDB with GetInt16, so it needs a 16-bit column
                        // type. The other overload, which uses Convert.ToInt16, accepts wider
                        // types.
                        if (DALUtil.IsValueNull(objCursor.GetValue(6)))
                            objInsElevRoom.IsDeviceDB = objCursor.GetInt16(6);
                        

                        objInsElevRoomList.Add(objInsElevRoom);
                    }
                }
                // Same closing rule again: the reader is closed here only when UseGlobalConnection
                // is set.
                if (objDAL.UseGlobalConnection && !objCursor.IsClosed)
                {
                    objCursor.Close();
                }
            }

            catch (ZENDATROException err)
            {
                throw err;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // The list is created only when a cursor exists, so callers must handle both a null
            // result and an empty one.
            return objInsElevRoomList;
        }





    }
}
