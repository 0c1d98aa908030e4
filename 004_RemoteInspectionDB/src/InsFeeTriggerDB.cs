/*
 * Maps InsFeeTrigger rows, which attach trigger codes to a fee, to and from InsFeeTrigger objects,
 * and reads codes by fee or by a list of registrations. Writes take the caller's DALUtil by ref,
 * while reads either create their own DALUtil or use the caller's. The reads that create their own
 * DALUtil close the reader only when it uses a global connection, and the ref overload does not
 * close it. Both SelectFeeTrigger overloads join the codes into one '|'-terminated string and
 * split it back into an array. SelectRegInsFeeTriggerList passes its comma-separated RegID text
 * through ToIdList before the ids go into the SQL.
 */
using System;
using System.Collections.Generic;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device.DAL;
using Device = Belrinia.Global.Device;
using System.Data;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Data access for InsFeeTrigger rows. It holds no fields, so one instance can serve any number
    /// of calls.
    /// </summary>
    public class InsFeeTriggerDB
    {
        public InsFeeTriggerDB()
        {

        }

        #region API Service

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="objDAL"></param>
        /// <param name="objInsFeeTrigger"></param>
        public void Insert(ref DALUtil objDAL, InsFeeTrigger objInsFeeTrigger)
        {
            try
            {
                DALParamList l_objParamList = new DALParamList();

                // FeeTriggerID is written as set on the object, and CreatedPFID is added without
                // an IsNull flag.
                l_objParamList.Add("FeeTriggerID", objInsFeeTrigger.FeeTriggerID, objInsFeeTrigger.FeeTriggerIDIsNull);
                l_objParamList.Add("FeeID", objInsFeeTrigger.FeeID, objInsFeeTrigger.FeeIDIsNull);
                l_objParamList.Add("JurisID", objInsFeeTrigger.JurisID, objInsFeeTrigger.JurisIDIsNull);
                l_objParamList.Add("TriggerCode", objInsFeeTrigger.TriggerCode, objInsFeeTrigger.TriggerCodeIsNull);
                l_objParamList.Add("CreatedPFID", objInsFeeTrigger.CreatedPFID);
                l_objParamList.Add("CreatedDttm", objInsFeeTrigger.CreatedDttm, DALDBType.DateTime, 0);

                objDAL.Insert("InsFeeTrigger", l_objParamList);

            }
            catch (Device.ZENDATROException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="objDAL"></param>
        /// <param name="objInsFeeTrigger"></param>
        public void Update(ref DALUtil objDAL, InsFeeTrigger objInsFeeTrigger)
        {
            try
            {
                DALParamList l_objParamList = new DALParamList();
                DALWhereList l_objWhereList = new DALWhereList();

                // Only these four columns are updated, so CreatedPFID and CreatedDttm of an
                // existing row never change here.
                l_objParamList.Add("FeeTriggerID", objInsFeeTrigger.FeeTriggerID, objInsFeeTrigger.FeeTriggerIDIsNull);
                l_objParamList.Add("FeeID", objInsFeeTrigger.FeeID, objInsFeeTrigger.FeeIDIsNull);
                l_objParamList.Add("JurisID", objInsFeeTrigger.JurisID, objInsFeeTrigger.JurisIDIsNull);
                l_objParamList.Add("TriggerCode", objInsFeeTrigger.TriggerCode, objInsFeeTrigger.TriggerCodeIsNull);

                // The row is matched by FeeTriggerID, which is also rewritten with the same value.
                l_objWhereList.Add("FeeTriggerID", Operator.EQ, objInsFeeTrigger.FeeTriggerID);
                objDAL.Update("InsFeeTrigger", l_objParamList, l_objWhereList);

            }
            catch (Device.ZENDATROException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="objDAL"></param>
        /// <param name="FeeTriggerID"></param>
        public void Delete(ref DALUtil objDAL, Int64 FeeTriggerID)
        {
            try
            {
                DALWhereList l_objWhereList = new DALWhereList();

                // Removes exactly the trigger rows whose FeeTriggerID matches, leaving the parent
                // InsFee row untouched.
                l_objWhereList.Add("FeeTriggerID", Operator.EQ, FeeTriggerID);

                objDAL.Delete("InsFeeTrigger", l_objWhereList);

            }
            catch (Device.ZENDATROException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Select
        /// </summary>
        /// <param name="FeeTriggerID"></param>
        /// <returns></returns>
        public InsFeeTrigger Select(Int64 FeeTriggerID)
        {
            // The column list order fixes the ordinals 0 to 5 read below.
            string l_Where = @"FeeTriggerID, FeeID, JurisID, TriggerCode, CreatedPFID, CreatedDttm";

            System.Data.IDataReader l_reader = null;
            InsFeeTrigger l_objInsFeeTrigger = null;

            try
            {
                DALUtil l_objDAL = new DALUtil();

                DALWhereList l_objWhereList = new DALWhereList();
                l_objWhereList.Add("FeeTriggerID", Operator.EQ, FeeTriggerID);

                l_reader = l_objDAL.GetCursor("InsFeeTrigger", l_Where, l_objWhereList);

                // Only the first row is mapped, and null is returned when the id has no row.
                if (l_reader != null && l_reader.Read())
                {
                    l_objInsFeeTrigger = new InsFeeTrigger();
                    if (!l_reader.IsDBNull(0)) { l_objInsFeeTrigger.FeeTriggerID = l_reader.GetInt64(0); }
                    if (!l_reader.IsDBNull(1)) { l_objInsFeeTrigger.FeeID = l_reader.GetInt64(1); }
                    if (!l_reader.IsDBNull(2)) { l_objInsFeeTrigger.JurisID = l_reader.GetInt32(2); }
                    if (!l_reader.IsDBNull(3)) { l_objInsFeeTrigger.TriggerCode = l_reader.GetString(3); }
                    if (!l_reader.IsDBNull(4)) { l_objInsFeeTrigger.CreatedPFID = l_reader.GetInt64(4); }
                    if (!l_reader.IsDBNull(5)) { l_objInsFeeTrigger.CreatedDttm = l_reader.GetDateTime(5); }
                }

                if (l_objDAL.UseGlobalConnection && !l_reader.IsClosed) l_reader.Close();

            }
            catch (Device.ZENDATROException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }

            return l_objInsFeeTrigger;
        }

        /// <summary>
        /// Selet FeeTrigger
        /// </summary>
        /// <param name="FeeID"></param>
        /// <returns></returns>
        public string[] SelectFeeTrigger(Int64 FeeID)
        {
            // Codes are trimmed on both sides in SQL here, while the ref overload returns them as
            // stored.
            string strSql = " select Ltrim(Rtrim(TriggerCode)) from InsFeeTrigger where FeeID=" + FeeID;

            System.Data.IDataReader l_reader = null;
            string[] TriggerID = null;

            string feeList = string.Empty;

            try
            {
                DALUtil objDAL = new DALUtil();

                l_reader = objDAL.GetCursor(strSql);
                if (l_reader != null)
                {
                    while (l_reader.Read())
                    {
                        // NULL codes are skipped, so they never add an entry to the result.
                        if (!l_reader.IsDBNull(0))
                        {
                            // Every code is followed by '|', so a code that itself contains '|'
                            // would come back as two entries.
                            feeList = feeList + l_reader.GetString(0) + "|";

                        }
                    }

                }
                // Because of the trailing separator, codes A and B give {"A", "B", ""}, and no
                // rows gives a single empty string.
                TriggerID = feeList.Split('|');
                if (objDAL.UseGlobalConnection && !l_reader.IsClosed) l_reader.Close();
            }
            catch (Device.ZENDATROException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }

            return TriggerID;
        }

        /// <summary>
        /// Selet FeeTrigger
        /// </summary>
        /// <param name="objDAL"></param>
        /// <param name="FeeID"></param>
        /// <returns></returns>
        public string[] SelectFeeTrigger(ref DALUtil objDAL, Int64 FeeID)
        {
            // Runs on the caller's DALUtil and does not close the reader it opens.
            string strSql = " select TriggerCode from InsFeeTrigger where FeeID=" + FeeID;

            System.Data.IDataReader l_reader = null;
            string[] TriggerID = null;

            string feeList = string.Empty;

            try
            {
                l_reader = objDAL.GetCursor(strSql);
                if (l_reader != null)
                {
                    while (l_reader.Read())
                    {
                        if (!l_reader.IsDBNull(0))
                        {
                            feeList = feeList + l_reader.GetString(0) + "|";

                        }
                    }

                }
                // Splitting works as in the other overload, with one trailing empty entry even
                // when no rows are read.
                TriggerID = feeList.Split('|');
            }
            catch (Device.ZENDATROException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }

            return TriggerID;
        }
        #endregion API Service

        #region RegInsFeeTriggerList

        /// <summary>
        /// Select
        /// </summary>
        /// <param name="RegID"></param>
        /// <param name="JurisID"></param>
        /// <returns></returns>
        public InsFeeTriggerList SelectRegInsFeeTriggerList(String RegID, Int32 JurisID)
        {
            // Returns a list that is never null and is empty when nothing matches.
            DALUtil objDAL = new DALUtil();
            System.Data.IDataReader l_reader = null;
            InsFeeTrigger l_objInsFeeTrigger = null;
            InsFeeTriggerList objInsFeeTriggerList = new InsFeeTriggerList();
            String SQL = "";

            try
            {
                // The subquery picks the fees of the listed registrations in the given
                // jurisdiction that have InsCycle 7, and the outer query returns all triggers of
                // those fees.
                SQL = "Select FeeTriggerID, FeeID, JurisID, TriggerCode, CreatedPFID, CreatedDttm" +
                               " from  InsFeeTrigger where FeeID in" +
                               " (Select FeeID " +
                               " from InsFee where RegID in (" + ToIdList(RegID) + ") and JurisID= '" + JurisID + "' and InsCycle=7 )";

                l_reader = objDAL.GetCursor(SQL);

                // The null check sits in the loop condition, so a null reader simply yields an
                // empty list.
                while (l_reader != null && l_reader.Read())
                {
                    // A new object is built for each row, so list entries never share state.
                    l_objInsFeeTrigger = new InsFeeTrigger();
                    if (!l_reader.IsDBNull(0)) { l_objInsFeeTrigger.FeeTriggerID = l_reader.GetInt64(0); }
                    if (!l_reader.IsDBNull(1)) { l_objInsFeeTrigger.FeeID = l_reader.GetInt64(1); }
                    if (!l_reader.IsDBNull(2)) { l_objInsFeeTrigger.JurisID = l_reader.GetInt32(2); }
                    if (!l_reader.IsDBNull(3)) { l_objInsFeeTrigger.TriggerCode = l_reader.GetString(3); }
                    if (!l_reader.IsDBNull(4)) { l_objInsFeeTrigger.CreatedPFID = l_reader.GetInt64(4); }
                    if (!l_reader.IsDBNull(5)) { l_objInsFeeTrigger.CreatedDttm = l_reader.GetDateTime(5); }

                    objInsFeeTriggerList.Add(l_objInsFeeTrigger);
                }

                if (objDAL.UseGlobalConnection && !l_reader.IsClosed) l_reader.Close();

            }
            catch (Device.ZENDATROException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }

            return objInsFeeTriggerList;
        }

        /// <summary>
        /// Keeps only the numeric ids of a comma separated list
        /// </summary>
        /// <param name="RegID"></param>
        /// <returns></returns>
        private static string ToIdList(String RegID)
        {
            // For example, " 12, '34' ,x" becomes "12,34": each part is trimmed of spaces and
            // single quotes, and parts that do not parse as Int64 are dropped.
            List<string> l_ids = new List<string>();
            if (RegID != null)
            {
                foreach (string l_part in RegID.Split(','))
                {
                    Int64 l_id;
                    if (Int64.TryParse(l_part.Trim().Trim('\''), out l_id))
                        l_ids.Add(l_id.ToString());
                }
            }
            // A null or fully non-numeric input returns an empty string, which leaves the IN list
            // empty.
            return string.Join(",", l_ids);
        }
        #endregion RegInsFeeTriggerList

    }
}
