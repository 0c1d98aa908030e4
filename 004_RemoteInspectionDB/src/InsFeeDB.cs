/*
 * Maps rows of the InsFee table to and from InsFee objects and runs fee queries keyed by
 * registration and jurisdiction. Insert, Update, Delete and DeleteFeeByReg take the caller's
 * DALUtil by ref, so they run on the caller's connection and share its state across calls. Reads
 * either create their own DALUtil or use the caller's one. DeleteFeeByReg asks GetFeeList for the
 * registration's fee ids, removes their InsFeeTrigger rows, and then deletes the InsFee rows. The
 * CRUD methods hand values to DALParamList and DALWhereList, while the hand-built queries
 * concatenate the ids into the SQL text, and every catch block rethrows.
 */
using System;
using System.Data;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device.DAL;
using Device = Belrinia.Global.Device;
using System.Collections.Generic;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Data access for InsFee rows. It holds no fields, so one instance can serve any number of
    /// calls.
    /// </summary>
    public class InsFeeDB
    {
        public InsFeeDB()
        {

        }

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="objDAL"></param>
        /// <param name="objInsFee"></param>
        public void Insert(ref DALUtil objDAL, InsFee objInsFee)
        {
            try
            {
                DALParamList l_objParamList = new DALParamList();

                // Each nullable column is passed with the object's matching IsNull flag next to
                // its value.
                l_objParamList.Add("FeeID", objInsFee.FeeID, objInsFee.FeeIDIsNull);
                l_objParamList.Add("JurisID", objInsFee.JurisID, objInsFee.JurisIDIsNull);
                l_objParamList.Add("RegID", objInsFee.RegID, objInsFee.RegIDIsNull);
                l_objParamList.Add("InvoiceTypeID", objInsFee.InvoiceTypeID, objInsFee.InvoiceTypeIDIsNull);
                l_objParamList.Add("InsCycle", objInsFee.InsCycle, objInsFee.InsCycleIsNull);
                l_objParamList.Add("BaseMonth", objInsFee.BaseMonth, objInsFee.BaseMonthIsNull);
                l_objParamList.Add("MinInvoiceDays", objInsFee.MinInvoiceDays, objInsFee.MinInvoiceDaysIsNull);
                l_objParamList.Add("SendToID", objInsFee.SendToID, objInsFee.SendToIDIsNull);
                l_objParamList.Add("LastInvoiceID", objInsFee.LastInvoiceID, objInsFee.LastInvoiceIDIsNull);
                // The creator and modifier ids are added without an IsNull flag, and both
                // timestamps are added with an explicit DALDBType.DateTime and the object's own
                // values.
                l_objParamList.Add("CreatedPFID", objInsFee.CreatedPFID);
                l_objParamList.Add("CreatedDttm", objInsFee.CreatedDttm, DALDBType.DateTime, 0);
                l_objParamList.Add("ModifiedDttm", objInsFee.ModifiedDttm, DALDBType.DateTime, 0);
                l_objParamList.Add("ModifiedPFID", objInsFee.ModifiedPFID);

                // FeeID is written as set on the object, so the caller must fill it before calling
                // Insert.
                objDAL.Insert("InsFee", l_objParamList);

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
        /// <param name="objInsFee"></param>
        public void Update(ref DALUtil objDAL, InsFee objInsFee)
        {
            try
            {
                DALParamList l_objParamList = new DALParamList();
                DALWhereList l_objWhereList = new DALWhereList();

                // The Created columns are absent from this list, so Update never changes
                // CreatedPFID or CreatedDttm of an existing row.
                l_objParamList.Add("FeeID", objInsFee.FeeID, objInsFee.FeeIDIsNull);
                l_objParamList.Add("JurisID", objInsFee.JurisID, objInsFee.JurisIDIsNull);
                l_objParamList.Add("RegID", objInsFee.RegID, objInsFee.RegIDIsNull);
                l_objParamList.Add("InvoiceTypeID", objInsFee.InvoiceTypeID, objInsFee.InvoiceTypeIDIsNull);
                l_objParamList.Add("InsCycle", objInsFee.InsCycle, objInsFee.InsCycleIsNull);
                l_objParamList.Add("BaseMonth", objInsFee.BaseMonth, objInsFee.BaseMonthIsNull);
                l_objParamList.Add("MinInvoiceDays", objInsFee.MinInvoiceDays, objInsFee.MinInvoiceDaysIsNull);
                l_objParamList.Add("SendToID", objInsFee.SendToID, objInsFee.SendToIDIsNull);
                l_objParamList.Add("LastInvoiceID", objInsFee.LastInvoiceID, objInsFee.LastInvoiceIDIsNull);
                // ModifiedDttm is stamped with the local clock at call time, and any ModifiedDttm
                // set on the object is ignored.
                l_objParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                l_objParamList.Add("ModifiedPFID", objInsFee.ModifiedPFID);

                // Only the row with the object's FeeID is updated, and FeeID also appears in the
                // set list with that same value.
                l_objWhereList.Add("FeeID", Operator.EQ, objInsFee.FeeID);
                objDAL.Update("InsFee", l_objParamList, l_objWhereList);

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
        /// <param name="FeeID"></param>
        public void Delete(ref DALUtil objDAL, Int64 FeeID)
        {
            try
            {
                DALWhereList l_objWhereList = new DALWhereList();

                // This removes only the InsFee row, while its InsFeeTrigger rows are left in
                // place, unlike DeleteFeeByReg.
                l_objWhereList.Add("FeeID", Operator.EQ, FeeID);

                objDAL.Delete("InsFee", l_objWhereList);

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
        /// <param name="FeeID"></param>
        /// <returns></returns>
        public InsFee Select(Int64 FeeID)
        {
            // l_Where is the column list for GetCursor, and its order fixes the ordinals 0 to 12
            // read below, so any change here must be matched there.
            string l_Where = @"FeeID, JurisID, RegID, InvoiceTypeID, InsCycle, BaseMonth, MinInvoiceDays, SendToID, LastInvoiceID, CreatedPFID, CreatedDttm, ModifiedDttm, ModifiedPFID";

            System.Data.IDataReader l_reader = null;
            InsFee l_objInsFee = null;

            try
            {
                // This overload opens its own DALUtil, so it does not see uncommitted work done on
                // a caller's DALUtil.
                DALUtil l_objDAL = new DALUtil();

                DALWhereList l_objWhereList = new DALWhereList();
                l_objWhereList.Add("FeeID", Operator.EQ, FeeID);

                l_reader = l_objDAL.GetCursor("InsFee", l_Where, l_objWhereList);

                // Only the first row is read, and null is returned when no row matches the FeeID.
                if (l_reader != null && l_reader.Read())
                {
                    l_objInsFee = new InsFee();
                    // A column is copied only when it is not DBNull, so a NULL leaves the property
                    // at the value a new InsFee starts with.
                    if (!l_reader.IsDBNull(0)) { l_objInsFee.FeeID = l_reader.GetInt64(0); }
                    if (!l_reader.IsDBNull(1)) { l_objInsFee.JurisID = l_reader.GetInt32(1); }
                    if (!l_reader.IsDBNull(2)) { l_objInsFee.RegID = l_reader.GetInt64(2); }
                    if (!l_reader.IsDBNull(3)) { l_objInsFee.InvoiceTypeID = l_reader.GetInt64(3); }
                    if (!l_reader.IsDBNull(4)) { l_objInsFee.InsCycle = l_reader.GetString(4); }
                    // The typed getters fix the expected column types (JurisID Int32, InsCycle
                    // string, BaseMonth Int16), and the stored types must match them.
                    if (!l_reader.IsDBNull(5)) { l_objInsFee.BaseMonth = l_reader.GetInt16(5); }
                    if (!l_reader.IsDBNull(6)) { l_objInsFee.MinInvoiceDays = l_reader.GetInt32(6); }
                    if (!l_reader.IsDBNull(7)) { l_objInsFee.SendToID = l_reader.GetInt64(7); }
                    if (!l_reader.IsDBNull(8)) { l_objInsFee.LastInvoiceID = l_reader.GetInt64(8); }
                    if (!l_reader.IsDBNull(9)) { l_objInsFee.CreatedPFID = l_reader.GetInt64(9); }
                    if (!l_reader.IsDBNull(10)) { l_objInsFee.CreatedDttm = l_reader.GetDateTime(10); }
                    if (!l_reader.IsDBNull(11)) { l_objInsFee.ModifiedDttm = l_reader.GetDateTime(11); }
                    if (!l_reader.IsDBNull(12)) { l_objInsFee.ModifiedPFID = l_reader.GetInt64(12); }
                }

                // The reader is closed here only when the DALUtil uses a global connection.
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

            return l_objInsFee;
        }

        /// <summary>
        /// This uses the same column list and mapping as Select(FeeID), but runs on the caller's
        /// DALUtil and does not close the reader it opens.
        /// </summary>
        public InsFee Select(ref DALUtil objDAL, Int64 FeeID)
        {
            string l_Where = @"FeeID, JurisID, RegID, InvoiceTypeID, InsCycle, BaseMonth, MinInvoiceDays, SendToID, LastInvoiceID, CreatedPFID, CreatedDttm, ModifiedDttm, ModifiedPFID";

            System.Data.IDataReader l_reader = null;
            InsFee l_objInsFee = null;

            try
            {
                DALWhereList l_objWhereList = new DALWhereList();
                l_objWhereList.Add("FeeID", Operator.EQ, FeeID);

                l_reader = objDAL.GetCursor("InsFee", l_Where, l_objWhereList);

                if (l_reader != null && l_reader.Read())
                {
                    l_objInsFee = new InsFee();
                    if (!l_reader.IsDBNull(0)) { l_objInsFee.FeeID = l_reader.GetInt64(0); }
                    if (!l_reader.IsDBNull(1)) { l_objInsFee.JurisID = l_reader.GetInt32(1); }
                    if (!l_reader.IsDBNull(2)) { l_objInsFee.RegID = l_reader.GetInt64(2); }
                    if (!l_reader.IsDBNull(3)) { l_objInsFee.InvoiceTypeID = l_reader.GetInt64(3); }
                    if (!l_reader.IsDBNull(4)) { l_objInsFee.InsCycle = l_reader.GetString(4); }
                    if (!l_reader.IsDBNull(5)) { l_objInsFee.BaseMonth = l_reader.GetInt16(5); }
                    if (!l_reader.IsDBNull(6)) { l_objInsFee.MinInvoiceDays = l_reader.GetInt32(6); }
                    if (!l_reader.IsDBNull(7)) { l_objInsFee.SendToID = l_reader.GetInt64(7); }
                    if (!l_reader.IsDBNull(8)) { l_objInsFee.LastInvoiceID = l_reader.GetInt64(8); }
                    if (!l_reader.IsDBNull(9)) { l_objInsFee.CreatedPFID = l_reader.GetInt64(9); }
                    if (!l_reader.IsDBNull(10)) { l_objInsFee.CreatedDttm = l_reader.GetDateTime(10); }
                    if (!l_reader.IsDBNull(11)) { l_objInsFee.ModifiedDttm = l_reader.GetDateTime(11); }
                    if (!l_reader.IsDBNull(12)) { l_objInsFee.ModifiedPFID = l_reader.GetInt64(12); }
                }
            }
            catch (Device.ZENDATROException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }

            return l_objInsFee;
        }

        /// <summary>
        /// Returns an open reader that the caller must read and close. The DALUtil is closed here
        /// only when building or running the query throws.
        /// </summary>
        public System.Data.IDataReader SelectByRegID(Int64 RegID, Int32 JurisID)
        {
            DALUtil objDAL = new DALUtil();

            String SQL = "";
            try
            {
                // Each fee row is joined with its invoice type text, the Coded descriptions of
                // InsCycle and BaseMonth in the same jurisdiction, its item total, and the
                // FullName of the SendToID contact.
                SQL = " Select INF.FeeID,INF.JurisID,RegID,INF.InvoiceTypeID,IT.InvoiceType InvoiceTypeDesc, InsCycle,C1.Description InsCycleDesc,";
                SQL = SQL + " INF.BaseMonth, C2.Description BaseMonthDesc,INF.MinInvoiceDays,SendToID,LastInvoiceID,TotItemAmt,FullName ";
                SQL = SQL + " From InsFee INF";
                // Left outer joins keep fee rows that have no match and give NULL in the joined
                // columns.
                SQL = SQL + " Left Outer Join CRInvoiceType IT on INF.InvoiceTypeID=IT.InvoiceTypeID ";
                SQL = SQL + " Left Outer Join Coded C1 on INF.InsCycle=C1.CodeValue and C1.JurisID=INF.JurisID and C1.CodeID=2657 ";
                SQL = SQL + " Left Outer Join Coded C2 on INF.BaseMonth=C2.CodeValue and C2.JurisID=INF.JurisID and C2.CodeID=2510 ";
                // Items are summed per FeeID in a derived table first, so a fee with items of 10
                // and 15 still yields one row with TotItemAmt 25.
                SQL = SQL + " Left Outer Join (Select Sum(ItemAmt)TotItemAmt,FeeID From InsFeeItem Group by FeeID)INFT on INF.FeeID=INFT.FeeID";
                SQL = SQL + " Left Outer Join GcContacts GC on GC.GCContactID=INF.SendToID";
                // RegID and JurisID are numeric parameters, so they are appended as their decimal
                // text.
                SQL = SQL + " WHERE RegID = " + RegID + " And INF.JurisID=" + JurisID;

                return objDAL.GetCursor(SQL);
            }
            catch (Device.ZENDATROException e)
            {
                objDAL.Close();
                throw e;
            }
            catch (Exception e)
            {
                objDAL.Close();
                throw e;
            }
        }

        /// <summary>
        /// Returns the distinct trigger codes, trimmed, across all fees of one registration.
        /// Because the filter is on INF.RegID, trigger rows without a matching fee are not
        /// returned.
        /// </summary>
        public List<string> GetTriggerList(Int64 RegID)
        {
            string strSql = "select distinct IFT.TriggerCode from  InsFeeTrigger IFT left outer join InsFee INF on IFT.FeeID = INF.FeeID where INF.RegID = " + RegID;
            IDataReader l_reader = null;
            List<string> objTriggerList = null;

             
            DALUtil objDAL = new DALUtil();

            try
            {
                l_reader = objDAL.GetCursor(strSql);
                if (l_reader != null)
                {
                    // The list is created before reading, so a registration with no triggers
                    // yields an empty list, and null is returned only when GetCursor returns null.
                    objTriggerList = new List<string>();
                    while (l_reader.Read())
                    {
                        if (DALUtil.IsValueNull(l_reader.GetValue(0)))
                            objTriggerList.Add(l_reader.GetString(0).Trim());
                    }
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
            finally
            {
                // The finally block closes this method's own DALUtil whether or not the query
                // throws.
                objDAL.Close();
            }

            return objTriggerList;
        }

        /// <summary>
        /// Returns 1 when the registration has a fee trigger equal to the given type, otherwise 0.
        /// </summary>
        public Int16 IsAvailableType(Int64 RegID,String InsTypes)
        {
            string strType = null;
            // Only the first entry of a semicolon list is checked; for example "AB;CD" tests "AB"
            // alone.
            if (InsTypes != null && InsTypes.Contains(";"))
                strType = InsTypes.Split(';').GetValue(0).ToString();
            else if (InsTypes != null)
                strType = InsTypes;

            // Doubling single quotes keeps a value such as O'K inside the literal as 'O''K'. A
            // null strType concatenates as empty text, so the query compares against ''.
            string strSafeType = strType == null ? null : strType.Replace("'", "''");
            // Both sides are trimmed, so padding in stored codes or in the input does not prevent
            // a match.
            string strSql = "select distinct IFT.TriggerCode from  InsFeeTrigger IFT left outer join InsFee INF on IFT.FeeID = INF.FeeID where INF.RegID = " + RegID + " and trim(IFT.TriggerCode) = trim('" + strSafeType + "')";
            IDataReader l_reader = null;
            // iValue stays 0 when the query returns no rows.
            Int16 iValue = 0;

            DALUtil objDAL = new DALUtil(); 
            try
            {
                l_reader = objDAL.GetCursor(strSql);
                if (l_reader != null)
                {
                    while (l_reader.Read())
                    {
                        if (DALUtil.IsValueNull(l_reader.GetValue(0)))
                            iValue = 1;
                    }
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
            return iValue;
        }

        /// <summary>
        /// Delete By RegID
        /// </summary>
        /// <param name="objDAL"></param>
        /// <param name="RegID"></param>
        public void DeleteFeeByReg(ref DALUtil objDAL, Int64 RegID)
        {
            // Runs entirely on the caller's DALUtil, so the lookup and both deletes share its
            // connection.
            List<Int64> feeIdList = null;

            DALWhereList l_objWhereList = new DALWhereList();

            try
            {
                feeIdList = GetFeeList(ref objDAL, RegID);

                // Delete From Trigger
                if (feeIdList != null && feeIdList.Count > 0)
                {
                    // One DELETE runs per fee id, and trigger rows go before the fee rows they
                    // refer to by FeeID.
                    for (int i = 0; i < feeIdList.Count; i++)
                        objDAL.Execute("Delete from InsFeeTrigger where FeeID = " + feeIdList[i]);
                }

                // All InsFee rows of the registration are deleted, even when no fee ids were found
                // above.
                l_objWhereList.Add("RegID", Operator.EQ, RegID);
                objDAL.Delete("InsFee", l_objWhereList);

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
        /// Collects the distinct FeeIDs of a registration on the caller's DALUtil. It does not
        /// close the reader it opens.
        /// </summary>
        public List<Int64> GetFeeList(ref DALUtil objDAL, Int64 RegID)
        {
            string strSql = "select distinct FeeID from  InsFee where RegID = " + RegID;
            IDataReader l_reader = null;
            List<Int64> objFeeList = null;

            try
            {
                l_reader = objDAL.GetCursor(strSql);
                if (l_reader != null)
                {
                    // The list is created before reading, so no matching fees gives an empty list
                    // rather than null.
                    objFeeList = new List<Int64>();
                    while (l_reader.Read())
                    {
                        if (DALUtil.IsValueNull(l_reader.GetValue(0)))
                            objFeeList.Add(l_reader.GetInt64(0));
                    }
                }
            }
            catch (Device.ZENDATROException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }

            return objFeeList;
        }
    }
}
