/*
 * Reads and writes item code rows: it maps a CRItemCode object to and from the 19 columns of the
 * CRItemCode table, and reads lookup lists from CRItemCode and crinvoiceitemcode filtered by
 * JurisID. Insert, Update and Delete use a DALUtil passed in by the caller and send it a
 * DALParamList of column values with null flags and/or a DALWhereList keyed on ItemCodeID. Each
 * select method creates its own DALUtil and reads through an IDataReader, closing it only when
 * UseGlobalConnection is set. Select and SelectRegInsCRItemCodeList read the same column order by
 * ordinal, so adding or moving a column means changing the column lists, both parameter lists and
 * both readers together.
 */
using System;
using System.Data;
using System.Text;
using Belrinia.Global.Device;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device.DAL;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of calls; each method works only on
    /// its arguments and the DALUtil it uses.
    /// </summary>
    public class CRItemCodeDB
    {

        public CRItemCodeDB()
        {
        }

        /// <summary>
        /// The caller supplies the DALUtil, unlike the select methods, which each build their own,
        /// so the insert runs on whatever connection state that object already holds.
        /// </summary>
        public void Insert(ref DALUtil objDAL, CRItemCode objCRItemCode)
        {
            DALParamList objParams = new DALParamList();
            try
            {
                // Each Add passes the value together with its IsNull flag from the object, so a
                // column can be written as database null instead of the property's default value.
                objParams.Add("ItemCodeID", objCRItemCode.ItemCodeID, objCRItemCode.ItemCodeIDIsNull);
                objParams.Add("JurisID", objCRItemCode.JurisID, objCRItemCode.JurisIDIsNull);
                objParams.Add("ItemCode", objCRItemCode.ItemCode, objCRItemCode.ItemCodeIsNull);
                objParams.Add("ItemDescr", objCRItemCode.ItemDescr, objCRItemCode.ItemDescrIsNull);
                objParams.Add("ItemAmt", objCRItemCode.ItemAmt, objCRItemCode.ItemAmtIsNull);
                objParams.Add("ItemNotes", objCRItemCode.ItemNotes, objCRItemCode.ItemNotesIsNull);
                objParams.Add("IsInsReq", objCRItemCode.IsInsReq, objCRItemCode.IsInsReqIsNull);
                objParams.Add("AccountNbr", objCRItemCode.AccountNbr, objCRItemCode.AccountNbrIsNull);
                objParams.Add("Days", objCRItemCode.Days, objCRItemCode.DaysIsNull);
                objParams.Add("TemplateID", objCRItemCode.TemplateID, objCRItemCode.TemplateIDIsNull);
                objParams.Add("IsActive", objCRItemCode.IsActive, objCRItemCode.IsActiveIsNull);
                objParams.Add("InActiveDttm", objCRItemCode.InActiveDttm, objCRItemCode.InActiveDttmIsNull, DALDBType.DateTime);
                // The creator and modifier ids are passed without a null flag, so they are always
                // written with whatever value the object holds.
                objParams.Add("CreatedPFID", objCRItemCode.CreatedPFID);
                // Both creation and modification times are stamped with the application server's
                // local clock at insert time, ignoring any CreatedDttm or ModifiedDttm already on
                // the object.
                objParams.Add("CreatedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add("ModifiedPFID", objCRItemCode.ModifiedPFID);
                objParams.Add("ModifiedDttm", System.DateTime.Now, DALDBType.DateTime, 0);

                objParams.Add("Custom1", objCRItemCode.Custom1, objCRItemCode.Custom1IsNull);
                objParams.Add("QAFormID", objCRItemCode.QAFormID, objCRItemCode.QAFormIDIsNull);
                objParams.Add("IsRegReq", objCRItemCode.IsRegReq, objCRItemCode.IsRegReqIsNull);
                // The table name and the parameter names must match the CRItemCode columns
                // exactly, since they are passed to the DAL as strings.
                objDAL.Insert("CRItemCode", objParams);
            }
            catch (ZENDATROException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Clearing these only affects the local copies; the caller's CRItemCode reference
                // and object are left unchanged.
                objCRItemCode = null;
                objParams = null;
            }
        }


        /// <summary>
        /// Sends the same column set as Insert except CreatedPFID and CreatedDttm, so an update
        /// keeps the original creation audit values and only refreshes the modification ones.
        /// </summary>
        public void Update(ref DALUtil objDAL, CRItemCode objCRItemCode)
        {
            DALParamList objParams = new DALParamList();
            DALWhereList objWhere = new DALWhereList();

            try
            {
                // ItemCodeID is both set and used as the WHERE key below, so it is written back
                // with the value it is matched on.
                objParams.Add("ItemCodeID", objCRItemCode.ItemCodeID, objCRItemCode.ItemCodeIDIsNull);
                objParams.Add("JurisID", objCRItemCode.JurisID, objCRItemCode.JurisIDIsNull);
                objParams.Add("ItemCode", objCRItemCode.ItemCode, objCRItemCode.ItemCodeIsNull);
                objParams.Add("ItemDescr", objCRItemCode.ItemDescr, objCRItemCode.ItemDescrIsNull);
                objParams.Add("ItemAmt", objCRItemCode.ItemAmt, objCRItemCode.ItemAmtIsNull);
                objParams.Add("ItemNotes", objCRItemCode.ItemNotes, objCRItemCode.ItemNotesIsNull);
                objParams.Add("IsInsReq", objCRItemCode.IsInsReq, objCRItemCode.IsInsReqIsNull);
                objParams.Add("AccountNbr", objCRItemCode.AccountNbr, objCRItemCode.AccountNbrIsNull);
                objParams.Add("Days", objCRItemCode.Days, objCRItemCode.DaysIsNull);
                objParams.Add("TemplateID", objCRItemCode.TemplateID, objCRItemCode.TemplateIDIsNull);
                objParams.Add("IsActive", objCRItemCode.IsActive, objCRItemCode.IsActiveIsNull);
                objParams.Add("InActiveDttm", objCRItemCode.InActiveDttm, objCRItemCode.InActiveDttmIsNull, DALDBType.DateTime);
                objParams.Add("ModifiedPFID", objCRItemCode.ModifiedPFID);
                // The modification time is taken from the application server's local clock on
                // every update, not from the object.
                objParams.Add("ModifiedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add("Custom1", objCRItemCode.Custom1, objCRItemCode.Custom1IsNull);
                objParams.Add("QAFormID", objCRItemCode.QAFormID, objCRItemCode.QAFormIDIsNull);
                objParams.Add("IsRegReq", objCRItemCode.IsRegReq, objCRItemCode.IsRegReqIsNull);
                // The row is matched on ItemCodeID only; if that value does not exist, the DAL
                // receives a WHERE clause that matches no row.
                objWhere.Add("ItemCodeID", Operator.EQ, objCRItemCode.ItemCodeID);
                objDAL.Update("CRItemCode", objParams, objWhere);
            }
            catch (ZENDATROException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                objCRItemCode = null;
                objParams = null;
                objWhere = null;
            }
        }


        /// <summary>
        /// Removes the row whose ItemCodeID equals the given id, using the caller's DALUtil.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long ItemCodeID)
        {
            DALWhereList objWhere = new DALWhereList();

            try
            {
                objWhere.Add("ItemCodeID", Operator.EQ, ItemCodeID);
                objDAL.Delete("CRItemCode", objWhere);
            }
            catch (ZENDATROException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Resetting the parameter changes only this method's copy; the caller's value is
                // unaffected.
                ItemCodeID = long.MinValue;
                objWhere = null;
            }
        }


        /// <summary>
        /// Returns the single CRItemCode whose ItemCodeID matches, or null when the reader is null
        /// or no row comes back.
        /// </summary>
        public CRItemCode Select(long ItemCodeID)
        {
            // The column order here fixes the ordinals 0 to 18 read below; inserting a column in
            // the middle shifts every later GetXxx index.
            StringBuilder sbSelect = new StringBuilder("ItemCodeID, JurisID, ItemCode, ItemDescr, ItemAmt, ItemNotes, IsInsReq, AccountNbr, Days, TemplateID, IsActive, InActiveDttm, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1,QAFormID,IsRegReq ");
            IDataReader dR = null;
            CRItemCode objCRItemCode = null;
            DALUtil objDAL = new DALUtil();
            DALWhereList objWhere = new DALWhereList();

            try
            {
                objWhere.Add("ItemCodeID", Operator.EQ, ItemCodeID);
                // This overload builds the query from the table name, the column list and the
                // WHERE list.
                dR = objDAL.GetCursor("CRItemCode", sbSelect.ToString(), objWhere);
                if (dR != null)
                {
                    // Only the first row is read; any further rows with the same ItemCodeID are
                    // ignored.
                    if (dR.Read())
                    {
                        objCRItemCode = new CRItemCode();
                        // Each property is set only when its column is not DBNull, so null columns
                        // leave the property at whatever a new CRItemCode starts with.
                        if (!dR.IsDBNull(0))
                            objCRItemCode.ItemCodeID = dR.GetInt64(0);
                        if (!dR.IsDBNull(1))
                            objCRItemCode.JurisID = dR.GetInt32(1);
                        if (!dR.IsDBNull(2))
                            objCRItemCode.ItemCode = dR.GetString(2);
                        if (!dR.IsDBNull(3))
                            objCRItemCode.ItemDescr = dR.GetString(3);
                        if (!dR.IsDBNull(4))
                            objCRItemCode.ItemAmt = dR.GetDecimal(4);
                        if (!dR.IsDBNull(5))
                            objCRItemCode.ItemNotes = dR.GetString(5);
                        // The flag columns IsInsReq, IsActive and IsRegReq, like Days, are read
                        // with GetInt16, so their database types must map to a 16-bit integer.
                        if (!dR.IsDBNull(6))
                            objCRItemCode.IsInsReq = dR.GetInt16(6);
                        if (!dR.IsDBNull(7))
                            objCRItemCode.AccountNbr = dR.GetString(7);
                        if (!dR.IsDBNull(8))
                            objCRItemCode.Days = dR.GetInt16(8);
                        if (!dR.IsDBNull(9))
                            objCRItemCode.TemplateID = dR.GetInt64(9);
                        if (!dR.IsDBNull(10))
                            objCRItemCode.IsActive = dR.GetInt16(10);
                        if (!dR.IsDBNull(11))
                            objCRItemCode.InActiveDttm = dR.GetDateTime(11);
                        if (!dR.IsDBNull(12))
                            objCRItemCode.CreatedPFID = dR.GetInt64(12);
                        if (!dR.IsDBNull(13))
                            objCRItemCode.CreatedDttm = dR.GetDateTime(13);
                        if (!dR.IsDBNull(14))
                            objCRItemCode.ModifiedPFID = dR.GetInt64(14);
                        if (!dR.IsDBNull(15))
                            objCRItemCode.ModifiedDttm = dR.GetDateTime(15);

                        if (!dR.IsDBNull(16))
                            objCRItemCode.Custom1 = dR.GetString(16); 
                        if (!dR.IsDBNull(17))
                            objCRItemCode.QAFormID = dR.GetInt64(17);
                        if (!dR.IsDBNull(18))
                            objCRItemCode.IsRegReq = dR.GetInt16(18);
                    }
                }
                // The reader is closed only when the DAL reports UseGlobalConnection; otherwise
                // the reader is left as GetCursor returned it.
                if (objDAL.UseGlobalConnection && !dR.IsClosed)
                {
                    dR.Close();
                }
                return objCRItemCode;
            }
            catch (ZENDATROException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                sbSelect = null;
                ItemCodeID = long.MinValue;
                objWhere = null;
            }
        }


        /// <summary>
        /// Returns a light list of code, description and id for a jurisdiction, read from
        /// critemcode; the result is null if the reader is null and empty if no rows match.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.CRItemCodeList SelectPermitTypeList(int JurisID)
        {
            DALUtil objDAL = new DALUtil();
            CRItemCodeList objCRItemCodeList = null;
            IDataReader objIDataReader = null;
            StringBuilder objsb = null;
            CRItemCode objCRItemCodeInfo = null;
            try
            {
                // JurisID is an int, so concatenating it into the text puts only a number, with an
                // optional minus sign, into the WHERE clause.
                objsb = new StringBuilder(" select itemcode,itemdescr,itemcodeid from critemcode where JurisID = " + JurisID);
                objIDataReader = objDAL.GetCursor(objsb.ToString());

                objCRItemCodeList = null;

                if (objIDataReader != null)
                {
                    objCRItemCodeList = new CRItemCodeList();
                    while (objIDataReader.Read())
                    {
                        objCRItemCodeInfo = new CRItemCode();

                        // Each field is set only when DALUtil.IsValueNull returns true for that
                        // column's value; the column ordinals are itemcode 0, itemdescr 1,
                        // itemcodeid 2.
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(0)))
                            objCRItemCodeInfo.ItemCode = objIDataReader.GetString(0);
                        // The description is read through GetValue and ToString, so it works
                        // whatever the column's database type, unlike the GetString call above.
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(1)))
                            objCRItemCodeInfo.ItemDescr = objIDataReader.GetValue(1).ToString();
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(2)))
                            objCRItemCodeInfo.ItemCodeID = objIDataReader.GetInt64(2);
                        // A new CRItemCode is created per row, so each list entry is a separate
                        // object; only the three selected properties are filled.
                        objCRItemCodeList.Add(objCRItemCodeInfo);
                    }
                }

                // As in Select, closing depends on UseGlobalConnection.
                if (objDAL.UseGlobalConnection && !objIDataReader.IsClosed)
                {
                    objIDataReader.Close();
                }
                return objCRItemCodeList;
            }
            catch (ZENDATROException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                objsb = null;
                objCRItemCodeInfo = null;
            }
        }


        /// <summary>
        /// Same shape as SelectPermitTypeList but reads the crinvoiceitemcode table and also fills
        /// ItemAmt, returning the rows as CRItemCode objects.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.CRItemCodeList SelectInvoiceItemcodeList(int JurisID)
        {
            DALUtil objDAL = new DALUtil();
            CRItemCodeList objCRItemCodeList = null;
            IDataReader objIDataReader = null;
            StringBuilder objsb = null;
            CRItemCode objCRItemCodeInfo = null;
            try
            {
                // Ordinals follow this select list: itemcode 0, itemdescr 1, itemcodeid 2, itemamt
                // 3.
                objsb = new StringBuilder(" select itemcode,itemdescr,itemcodeid,itemamt from crinvoiceitemcode where JurisID = " + JurisID);
                objIDataReader = objDAL.GetCursor(objsb.ToString());

                objCRItemCodeList = null;

                if (objIDataReader != null)
                {
                    objCRItemCodeList = new CRItemCodeList();
                    while (objIDataReader.Read())
                    {
                        objCRItemCodeInfo = new CRItemCode();

                        if (DALUtil.IsValueNull(objIDataReader.GetValue(0)))
                            objCRItemCodeInfo.ItemCode = objIDataReader.GetString(0);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(1)))
                            objCRItemCodeInfo.ItemDescr = objIDataReader.GetValue(1).ToString();
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(2)))
                            objCRItemCodeInfo.ItemCodeID = objIDataReader.GetInt64(2);
                        // ItemAmt is read with GetDecimal, so the itemamt column must come back as
                        // a decimal type.
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(3)))
                            objCRItemCodeInfo.ItemAmt = objIDataReader.GetDecimal(3);
                        objCRItemCodeList.Add(objCRItemCodeInfo);
                    }
                }

                if (objDAL.UseGlobalConnection && !objIDataReader.IsClosed)
                {
                    objIDataReader.Close();
                }
                return objCRItemCodeList;
            }
            catch (ZENDATROException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                objsb = null;
                objCRItemCodeInfo = null;
            }
        }


        /// <summary>
        /// Returns the description of the first crinvoiceitemcode row matching both the id and the
        /// jurisdiction, or null when there is no such row.
        /// </summary>
        public string SelectInvoiceItemcodeListDefault(int JurisID, long itemcodeid)
        {
            DALUtil objDAL = new DALUtil();
            IDataReader objIDataReader = null;
            StringBuilder objsb = null;
            CRItemCode objCRItemCodeInfo = null;
            string retStr = string.Empty;
            try
            {
                // The id is placed inside quotes as a text literal while JurisID is unquoted; both
                // come from numeric parameters, so only digits and a minus sign can appear in
                // them.
                objsb = new StringBuilder(" select itemdescr from crinvoiceitemcode where itemcodeid='" + itemcodeid + "' and JurisID = " + JurisID );
                objIDataReader = objDAL.GetCursor(objsb.ToString());

                if (objIDataReader != null)
                {
                    CRItemCodeList objCRItemCodeList = new CRItemCodeList();
                    // The loop body returns on its first pass, so at most one row is ever read.
                    while (objIDataReader.Read())
                    {
                        objCRItemCodeInfo = new CRItemCode();

                        if (DALUtil.IsValueNull(objIDataReader.GetValue(0)))
                            objCRItemCodeInfo.ItemDescr = objIDataReader.GetValue(0).ToString();
                        // The reader is closed here before the early return, because the close
                        // after the loop is skipped once the method returns.
                        if (objDAL.UseGlobalConnection && !objIDataReader.IsClosed)
                        {
                            objIDataReader.Close();
                        }
                       // The return value is captured before the finally block runs, so setting
                       // retStr to null in finally does not change what the caller gets for a
                       // found row.
                       return retStr = objCRItemCodeInfo.ItemDescr;
                    }
                }

                if (objDAL.UseGlobalConnection && !objIDataReader.IsClosed)
                {
                    objIDataReader.Close();
                }
            }
            catch (ZENDATROException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                objsb = null;
                objCRItemCodeInfo = null;
                // When no row was found control falls through to the return below after this line,
                // so the method returns null rather than the empty string retStr started with.
                retStr = null;

            }
            return retStr;
        }


        /// <summary>
        /// Loads full CRItemCode rows for a comma-separated list of ids within one jurisdiction;
        /// the list is created up front, so a null reader or no matches gives an empty list, not
        /// null.
        /// </summary>
        public CRItemCodeList SelectRegInsCRItemCodeList(string sItemCodeID, int JurisID)
        {
            var objDAL = new DALUtil();
            IDataReader objIDataReader = null;
            CRItemCode objCRItemCodeInfo = null;
            CRItemCodeList objCRItemCodeList = new CRItemCodeList();

            var sbItemCodeIDs = new StringBuilder();
            // A null argument is treated as an empty string, so Split yields one empty entry that
            // fails to parse and no id is added.
            foreach (string sID in (sItemCodeID ?? string.Empty).Split(','))
            {
                long lID;
                // Only entries that parse as long are kept and rejoined with commas; for example
                // "12, abc, 7" becomes "12,7", so the IN list holds nothing but numbers.
                if (long.TryParse(sID.Trim(), out lID))
                    sbItemCodeIDs.Append(sbItemCodeIDs.Length > 0 ? "," : string.Empty).Append(lID);
            }

            var sSql = new StringBuilder(" Select ItemCodeID, JurisID, ItemCode, ItemDescr, ItemAmt, ItemNotes, IsInsReq,");
            sSql.Append(" AccountNbr, Days, TemplateID, IsActive, InActiveDttm, CreatedPFID, CreatedDttm, ModifiedPFID,");
            // The IN list is whatever the loop above produced; if no entry parsed, the parentheses
            // are empty. Repeated ids such as "5,5" still return row 5 once, since IN matches each
            // row a single time.
            sSql.Append(" ModifiedDttm, Custom1,QAFormID,IsRegReq from CRItemCode where ItemCodeID in (" + sbItemCodeIDs.ToString() + ") and JurisID= " + JurisID);

            try
            {
                // The SQL text is built before the try block, so only the query and the reading
                // are covered by the catch handlers.
                objIDataReader = objDAL.GetCursor(sSql.ToString());

                if (objIDataReader != null)
                {
                    while (objIDataReader.Read())
                    {
                        objCRItemCodeInfo = new CRItemCode();
                        // The ordinals and getter types here mirror those in Select, so both must
                        // change together when the column list changes.
                        if (!objIDataReader.IsDBNull(0))
                            objCRItemCodeInfo.ItemCodeID = objIDataReader.GetInt64(0);
                        if (!objIDataReader.IsDBNull(1))
                            objCRItemCodeInfo.JurisID = objIDataReader.GetInt32(1);
                        if (!objIDataReader.IsDBNull(2))
                            objCRItemCodeInfo.ItemCode = objIDataReader.GetString(2);
                        if (!objIDataReader.IsDBNull(3))
                            objCRItemCodeInfo.ItemDescr = objIDataReader.GetString(3);
                        if (!objIDataReader.IsDBNull(4))
                            objCRItemCodeInfo.ItemAmt = objIDataReader.GetDecimal(4);
                        if (!objIDataReader.IsDBNull(5))
                            objCRItemCodeInfo.ItemNotes = objIDataReader.GetString(5);
                        if (!objIDataReader.IsDBNull(6))
                            objCRItemCodeInfo.IsInsReq = objIDataReader.GetInt16(6);
                        if (!objIDataReader.IsDBNull(7))
                            objCRItemCodeInfo.AccountNbr = objIDataReader.GetString(7);
                        if (!objIDataReader.IsDBNull(8))
                            objCRItemCodeInfo.Days = objIDataReader.GetInt16(8);
                        if (!objIDataReader.IsDBNull(9))
                            objCRItemCodeInfo.TemplateID = objIDataReader.GetInt64(9);
                        if (!objIDataReader.IsDBNull(10))
                            objCRItemCodeInfo.IsActive = objIDataReader.GetInt16(10);
                        if (!objIDataReader.IsDBNull(11))
                            objCRItemCodeInfo.InActiveDttm = objIDataReader.GetDateTime(11);
                        if (!objIDataReader.IsDBNull(12))
                            objCRItemCodeInfo.CreatedPFID = objIDataReader.GetInt64(12);
                        if (!objIDataReader.IsDBNull(13))
                            objCRItemCodeInfo.CreatedDttm = objIDataReader.GetDateTime(13);
                        if (!objIDataReader.IsDBNull(14))
                            objCRItemCodeInfo.ModifiedPFID = objIDataReader.GetInt64(14);
                        if (!objIDataReader.IsDBNull(15))
                            objCRItemCodeInfo.ModifiedDttm = objIDataReader.GetDateTime(15);
                        if (!objIDataReader.IsDBNull(16))
                            objCRItemCodeInfo.Custom1 = objIDataReader.GetString(16);
                        if (!objIDataReader.IsDBNull(17))
                            objCRItemCodeInfo.QAFormID = objIDataReader.GetInt64(17);
                        if (!objIDataReader.IsDBNull(18))
                            objCRItemCodeInfo.IsRegReq = objIDataReader.GetInt16(18);
                        // Rows are added in the order the database returns them, which this query
                        // does not fix because it has no ORDER BY.
                        objCRItemCodeList.Add(objCRItemCodeInfo);
                    }
                }
                // As in the other readers, closing depends on UseGlobalConnection.
                if (objDAL.UseGlobalConnection && !objIDataReader.IsClosed)
                {
                    objIDataReader.Close();
                }
                return objCRItemCodeList;
            }
            catch (ZENDATROException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                sSql = null;
                // Resetting JurisID and sItemCodeID changes only local copies and does not affect
                // the caller or the already-built query.
                JurisID = int.MinValue;
                sItemCodeID = null;
                objCRItemCodeInfo = null;
            }
        }


    }
}
