/*
 * Reads and writes rows of the CRInvoiceDtl table, the detail lines of an invoice, by turning
 * CRInvoiceDtl objects into DALUtil parameter and where lists and turning reader rows back into
 * objects. Insert, Update, Delete, DeleteByInvoiceID, DeleteAll and InsertFromDevice work on a
 * DALUtil the caller passes by ref and neither open nor close it, so the caller can run several of
 * them on one connection and must close it afterwards. Select, DeleteByList and
 * GetInspectionCompletedCRInvoiceDtlList create their own DALUtil instead. The DeviceDB column
 * marks rows written by InsertFromDevice, and DeleteByList and the completed-inspection query
 * filter on it. Each method catches exceptions only to throw them again.
 */
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using static Belrinia.Global.Device.State;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Replicate columns for table CRInvoiceDtl. No derivation should be implemented here.
    /// </summary>
    public class CRInvoiceDtlDB
    {

        #region Constructors and Destructors



        /// <summary>
        /// Initializes a new instance of the <see cref="CRInvoiceDtlDB"/> class.
        /// Default constructor
        /// </summary>
        public CRInvoiceDtlDB()
            : base()
        {
        }


        #endregion

        #region Public Methods

        /// <summary>
        /// Insert method
        /// Insert did not include audit logging!
        /// </summary>
        /// <param name="objDAL">The obj DAL.</param>
        /// <param name="objCRInvoiceDtl">The obj CR invoice DTL.</param>
        /// <exception cref="ZENDATROException">Rethrow exception <c>ZENDATROException</c> thrown within the try area.</exception>
        /// <exception cref="System.Exception">Rethrow exception <c>System.Exception</c> thrown within the try area.</exception>
        public void Insert(ref DALUtil objDAL, CRInvoiceDtl objCRInvoiceDtl)
        {
            // Writes one row with all seventeen columns that Select reads back. DeviceDB is not
            // set here, so rows written this way do not match the DeviceDB filters further down.
            try
            {

                // Each column is passed together with the object's IsNull flag for that column, so
                // whether a value counts as null is decided by the object and not by checking the
                // value here.
                DALParamList objpara = new DALParamList();
                objpara.Add("InvoiceDtlID", objCRInvoiceDtl.InvoiceDtlID, objCRInvoiceDtl.InvoiceDtlIDIsNull);
                objpara.Add("JurisID", objCRInvoiceDtl.JurisID, objCRInvoiceDtl.JurisIDIsNull);
                objpara.Add("InvoiceID", objCRInvoiceDtl.InvoiceID, objCRInvoiceDtl.InvoiceIDIsNull);
                objpara.Add("ItemCodeID", objCRInvoiceDtl.ItemCodeID, objCRInvoiceDtl.ItemCodeIDIsNull);
                objpara.Add("ItemDescr", objCRInvoiceDtl.ItemDescr, objCRInvoiceDtl.ItemDescrIsNull);
                objpara.Add("ItemQty", objCRInvoiceDtl.ItemQty, objCRInvoiceDtl.ItemQtyIsNull);
                objpara.Add("ItemRate", objCRInvoiceDtl.ItemRate, objCRInvoiceDtl.ItemRateIsNull);
                objpara.Add("ItemAmt", objCRInvoiceDtl.ItemAmt, objCRInvoiceDtl.ItemAmtIsNull);
                objpara.Add("ItemNotes", objCRInvoiceDtl.ItemNotes, objCRInvoiceDtl.ItemNotesIsNull);
                objpara.Add("IsPrint", objCRInvoiceDtl.IsPrint, objCRInvoiceDtl.IsPrintIsNull);
                objpara.Add("PenaltySeq", objCRInvoiceDtl.PenaltySeq, objCRInvoiceDtl.PenaltySeqIsNull);
                objpara.Add("PenaltyType", objCRInvoiceDtl.PenaltyType, objCRInvoiceDtl.PenaltyTypeIsNull);
                // The date column is given DALDBType.DateTime explicitly, while the other columns
                // are passed without a type.
                objpara.Add("PenaltyStopDttm", objCRInvoiceDtl.PenaltyStopDttm, objCRInvoiceDtl.PenaltyStopDttmIsNull, DALDBType.DateTime);
                // The PFID columns have no IsNull flag and are always sent as plain values.
                objpara.Add("CreatedPFID", objCRInvoiceDtl.CreatedPFID);
                // Both timestamps come from the device clock at the time of the call, and the
                // object's own CreatedDttm and ModifiedDttm are ignored. DateTime.Now is read
                // twice, so the two values can differ slightly.
                objpara.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objpara.Add("ModifiedPFID", objCRInvoiceDtl.ModifiedPFID);
                objpara.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                // The table name is passed as a literal, and the DAL builds the statement from the
                // parameter names.
                objDAL.Insert("CRInvoiceDtl", objpara);
            }
            catch (ZENDATROException ex)
            {
                // Rethrows to the caller. Nothing is rolled back here, so undoing earlier work on
                // the shared DALUtil is the caller's job.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Update method
        /// Update did not include audit logging!
        /// </summary>
        /// <param name="objDAL">The obj DAL.</param>
        /// <param name="objCRInvoiceDtl">The obj CR invoice DTL.</param>
        /// <exception cref="ZENDATROException">Rethrow exception <c>ZENDATROException</c> thrown within the try area.</exception>
        /// <exception cref="System.Exception">Rethrow exception <c>System.Exception</c> thrown within the try area.</exception>
        public void Update(ref DALUtil objDAL, CRInvoiceDtl objCRInvoiceDtl)
        {
            try
            {

                // Sets the same columns as Insert except CreatedPFID and CreatedDttm, so the
                // stored creation data keeps its values and only ModifiedDttm is refreshed from
                // the device clock.
                DALParamList objpara = new DALParamList();
                objpara.Add("InvoiceDtlID", objCRInvoiceDtl.InvoiceDtlID, objCRInvoiceDtl.InvoiceDtlIDIsNull);
                objpara.Add("JurisID", objCRInvoiceDtl.JurisID, objCRInvoiceDtl.JurisIDIsNull);
                objpara.Add("InvoiceID", objCRInvoiceDtl.InvoiceID, objCRInvoiceDtl.InvoiceIDIsNull);
                objpara.Add("ItemCodeID", objCRInvoiceDtl.ItemCodeID, objCRInvoiceDtl.ItemCodeIDIsNull);
                objpara.Add("ItemDescr", objCRInvoiceDtl.ItemDescr, objCRInvoiceDtl.ItemDescrIsNull);
                objpara.Add("ItemQty", objCRInvoiceDtl.ItemQty, objCRInvoiceDtl.ItemQtyIsNull);
                objpara.Add("ItemRate", objCRInvoiceDtl.ItemRate, objCRInvoiceDtl.ItemRateIsNull);
                objpara.Add("ItemAmt", objCRInvoiceDtl.ItemAmt, objCRInvoiceDtl.ItemAmtIsNull);
                objpara.Add("ItemNotes", objCRInvoiceDtl.ItemNotes, objCRInvoiceDtl.ItemNotesIsNull);
                objpara.Add("IsPrint", objCRInvoiceDtl.IsPrint, objCRInvoiceDtl.IsPrintIsNull);
                objpara.Add("PenaltySeq", objCRInvoiceDtl.PenaltySeq, objCRInvoiceDtl.PenaltySeqIsNull);
                objpara.Add("PenaltyType", objCRInvoiceDtl.PenaltyType, objCRInvoiceDtl.PenaltyTypeIsNull);
                objpara.Add("PenaltyStopDttm", objCRInvoiceDtl.PenaltyStopDttm, objCRInvoiceDtl.PenaltyStopDttmIsNull, DALDBType.DateTime);
                objpara.Add("ModifiedPFID", objCRInvoiceDtl.ModifiedPFID);
                objpara.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                // Matches the row by InvoiceDtlID from the same object. InvoiceDtlID is also in
                // the set list, so it is rewritten with the value it already has.
                DALWhereList objWhere = new DALWhereList();
                objWhere.Add("InvoiceDtlID", Operator.EQ, objCRInvoiceDtl.InvoiceDtlID);
                // If no row has this InvoiceDtlID, the update matches nothing. No insert is made
                // in that case.
                objDAL.Update("CRInvoiceDtl", objpara, objWhere);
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
        /// Delete method
        /// </summary>
        /// <param name="objDAL">The obj DAL.</param>
        /// <param name="InvoiceDtlID">The invoice DTL ID.</param>
        /// <exception cref="ZENDATROException">Rethrow exception <c>ZENDATROException</c> thrown within the try area.</exception>
        /// <exception cref="System.Exception">Rethrow exception <c>System.Exception</c> thrown within the try area.</exception>
        public void Delete(ref DALUtil objDAL, long InvoiceDtlID)
        {
            try
            {

                // Removes a single detail line by its InvoiceDtlID, using the caller's DALUtil.
                DALWhereList objWhere = new DALWhereList();
                objWhere.Add("InvoiceDtlID", Operator.EQ, InvoiceDtlID);
                objDAL.Delete("CRInvoiceDtl", objWhere);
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
        /// Removes every detail line of one invoice whatever its DeviceDB value. This differs from
        /// DeleteByList, which removes only rows with DeviceDB equal to 1.
        /// </summary>
        public void DeleteByInvoiceID(ref DALUtil objDAL, long InvoiceID)
        {
            try
            {

                DALWhereList objWhere = new DALWhereList();
                objWhere.Add("InvoiceID", Operator.EQ, InvoiceID);
                objDAL.Delete("CRInvoiceDtl", objWhere);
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
        /// Opens its own DALUtil rather than taking the caller's, so it runs apart from any work
        /// the caller has on another DALUtil. The finally block closes it on both success and
        /// failure.
        /// </summary>
        public void DeleteByList(long InvoiceID)
        {
            DALUtil objDAL = new DALUtil();
            try
            {
                DALWhereList objWhere = new DALWhereList();
                objWhere.Add("InvoiceID", Operator.EQ, InvoiceID);
                // This requires DeviceDB to be exactly 1, while
                // GetInspectionCompletedCRInvoiceDtlList accepts any DeviceDB greater than 0.
                objWhere.Add("DeviceDB", Operator.EQ, 1);
                objDAL.Delete("CRInvoiceDtl", objWhere);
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
                // Closes the DALUtil this method created. Methods that take objDAL by ref leave
                // closing to the caller.
                objDAL.Close();
            }
        }

        /// <summary>
        /// Select method.
        /// </summary>
        /// <param name="InvoiceDtlID">The invoice DTL ID.</param>
        /// <returns>return CRInvoiceDtl</returns>
        /// <exception cref="ZENDATROException">Rethrow exception <c>ZENDATROException</c> thrown within the try area.</exception>
        /// <exception cref="System.Exception">Rethrow exception <c>System.Exception</c> thrown within the try area.</exception>
        public CRInvoiceDtl Select(long InvoiceDtlID)
        {
            // The order of these names fixes the ordinals 0 to 16 used by the reads below. For
            // example, ItemRate is the seventh name and is read with GetDecimal(6). Reordering or
            // inserting a name without renumbering the reads would cast the wrong column.
            string strColumn = @"InvoiceDtlID, JurisID, InvoiceID, ItemCodeID, ItemDescr, ItemQty, ItemRate, ItemAmt" +
                    ", ItemNotes, IsPrint, PenaltySeq, PenaltyType, PenaltyStopDttm, CreatedPFID" +
                    ", CreatedDttm, ModifiedPFID, ModifiedDttm";
            IDataReader objDataReader = null;
            CRInvoiceDtl objCRInvoiceDtl = null;
            try
            {
                // Creates a new DALUtil for this lookup instead of taking one from the caller.
                DALUtil objDAL = new DALUtil();
                DALWhereList objWhere = new DALWhereList();
                objWhere.Add("InvoiceDtlID", Operator.EQ, InvoiceDtlID);
                objDataReader = objDAL.GetCursor("CRInvoiceDtl", strColumn, objWhere);
                if ((objDataReader) != null)
                {
                    // Only the first matching row is read. If there is none, objCRInvoiceDtl stays
                    // null.
                    if (objDataReader.Read())
                    {
                        objCRInvoiceDtl = new CRInvoiceDtl();
                        // Each column is copied only when DALUtil.IsValueNull returns true for its
                        // raw value. Otherwise the property keeps whatever value a new
                        // CRInvoiceDtl starts with.
                        if (DALUtil.IsValueNull(objDataReader.GetValue(0)))
                        {
                            objCRInvoiceDtl.InvoiceDtlID = objDataReader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(1)))
                        {
                            objCRInvoiceDtl.JurisID = objDataReader.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(2)))
                        {
                            objCRInvoiceDtl.InvoiceID = objDataReader.GetInt64(2);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(3)))
                        {
                            objCRInvoiceDtl.ItemCodeID = objDataReader.GetInt64(3);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(4)))
                        {
                            objCRInvoiceDtl.ItemDescr = objDataReader.GetString(4);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(5)))
                        {
                            objCRInvoiceDtl.ItemQty = objDataReader.GetInt32(5);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(6)))
                        {
                            objCRInvoiceDtl.ItemRate = objDataReader.GetDecimal(6);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(7)))
                        {
                            objCRInvoiceDtl.ItemAmt = objDataReader.GetDecimal(7);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(8)))
                        {
                            objCRInvoiceDtl.ItemNotes = objDataReader.GetString(8);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(9)))
                        {
                            // IsPrint is read as a 16-bit integer, so the column's value must fit
                            // that type for the cast to succeed.
                            objCRInvoiceDtl.IsPrint = objDataReader.GetInt16(9);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(10)))
                        {
                            objCRInvoiceDtl.PenaltySeq = objDataReader.GetString(10);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(11)))
                        {
                            objCRInvoiceDtl.PenaltyType = objDataReader.GetString(11);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(12)))
                        {
                            // Date columns are read through GetValue and Convert.ToDateTime rather
                            // than GetDateTime, so whatever type the provider returns for this
                            // column is converted here.
                            objCRInvoiceDtl.PenaltyStopDttm = Convert.ToDateTime(objDataReader.GetValue(12));
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(13)))
                        {
                            objCRInvoiceDtl.CreatedPFID = objDataReader.GetInt64(13);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(14)))
                        {
                            objCRInvoiceDtl.CreatedDttm = Convert.ToDateTime(objDataReader.GetValue(14));
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(15)))
                        {
                            objCRInvoiceDtl.ModifiedPFID = objDataReader.GetInt64(15);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(16)))
                        {
                            objCRInvoiceDtl.ModifiedDttm = Convert.ToDateTime(objDataReader.GetValue(16));
                        }
                    }
                }
                // When the DAL uses its global connection, the reader is closed as soon as the row
                // has been copied, before the method returns.
                if (objDAL.UseGlobalConnection && !objDataReader.IsClosed)
                {
                    objDataReader.Close();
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
                // Closes the reader on every path, including exceptions, unless it is null or
                // already closed. The IsClosed check prevents a second Close after the early close
                // above.
                if (objDataReader != null && !objDataReader.IsClosed)
                {
                    objDataReader.Close();
                }
            }
            // Returns null when no row has the requested InvoiceDtlID, so callers must check for
            // null.
            return objCRInvoiceDtl;
        }

        /// <summary>
        /// Empties the whole table by passing raw SQL to the string overload of Delete, with no
        /// where list and on the caller's DALUtil.
        /// </summary>
        public void DeleteAll(ref DALUtil objDAL) {
            try
            {
				string qry = @" Delete from CRInvoiceDtl";
                objDAL.Delete(qry);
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


        public void InsertFromDevice(ref DALUtil objDAL, CRInvoiceDtl objCRInvoiceDtl)
        {
            try
            {

                DALParamList objpara = new DALParamList();
                // A new key is drawn from the counter for the object's JurisID and written back
                // into the caller's object before the parameters are built. Any InvoiceDtlID the
                // object had is therefore replaced, and after the call the caller can see which
                // key was used.
                objCRInvoiceDtl.InvoiceDtlID = ZENDATRO.Global.Helper.ZENDATROCounter.GetCounterID(objCRInvoiceDtl.JurisID, ref objDAL);
                objpara.Add("InvoiceDtlID", objCRInvoiceDtl.InvoiceDtlID, objCRInvoiceDtl.InvoiceDtlIDIsNull);
                objpara.Add("JurisID", objCRInvoiceDtl.JurisID, objCRInvoiceDtl.JurisIDIsNull);
                objpara.Add("InvoiceID", objCRInvoiceDtl.InvoiceID, objCRInvoiceDtl.InvoiceIDIsNull);
                objpara.Add("ItemCodeID", objCRInvoiceDtl.ItemCodeID, objCRInvoiceDtl.ItemCodeIDIsNull);
                objpara.Add("ItemDescr", objCRInvoiceDtl.ItemDescr, objCRInvoiceDtl.ItemDescrIsNull);
                objpara.Add("ItemQty", objCRInvoiceDtl.ItemQty, objCRInvoiceDtl.ItemQtyIsNull);
                objpara.Add("ItemRate", objCRInvoiceDtl.ItemRate, objCRInvoiceDtl.ItemRateIsNull);
                objpara.Add("ItemAmt", objCRInvoiceDtl.ItemAmt, objCRInvoiceDtl.ItemAmtIsNull);
                objpara.Add("ItemNotes", objCRInvoiceDtl.ItemNotes, objCRInvoiceDtl.ItemNotesIsNull);
                objpara.Add("IsPrint", objCRInvoiceDtl.IsPrint, objCRInvoiceDtl.IsPrintIsNull);
                objpara.Add("PenaltySeq", objCRInvoiceDtl.PenaltySeq, objCRInvoiceDtl.PenaltySeqIsNull);
                objpara.Add("PenaltyType", objCRInvoiceDtl.PenaltyType, objCRInvoiceDtl.PenaltyTypeIsNull);
                objpara.Add("PenaltyStopDttm", objCRInvoiceDtl.PenaltyStopDttm, objCRInvoiceDtl.PenaltyStopDttmIsNull, DALDBType.DateTime);
                objpara.Add("CreatedPFID", objCRInvoiceDtl.CreatedPFID);
                objpara.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objpara.Add("ModifiedPFID", objCRInvoiceDtl.ModifiedPFID);
                objpara.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                // Besides the columns Insert writes, this also stores DeviceDB from IsDeviceDB.
                // That is the value the DeviceDB filters in DeleteByList and
                // GetInspectionCompletedCRInvoiceDtlList test.
                objpara.Add("DeviceDB", objCRInvoiceDtl.IsDeviceDB, objCRInvoiceDtl.IsDeviceDBIsNull);
                objDAL.Insert("CRInvoiceDtl", objpara);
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
        /// Get CRInvoiceDtl objects by list
        /// </summary>
        /// <returns></returns>
        public CRInvoiceDtlList GetInspectionCompletedCRInvoiceDtlList(List<long> InvoiceID, int JurisID)
        {
            // Opens its own DALUtil for the query. Unlike DeleteByList, this method never calls
            // Close on the DALUtil itself.
            DALUtil objDAL = new DALUtil();
            IDataReader objDataReader = null;

            //Get the list of InvoiceID
            string strInvoiceID = string.Empty;
            // Builds a comma-separated list of quoted IDs. For the list [101, 202], the loop gives
            // "'101'," and then "'101','202',". If the list is null or empty, strInvoiceID stays
            // empty and is still put into the IN clause.
            if (InvoiceID != null && InvoiceID.Count > 0)
            {
                for (int i = 0; i < InvoiceID.Count; i++)
                {
                    strInvoiceID = strInvoiceID + "'" + InvoiceID[i].ToString() + "',";
                }
                // Drops the trailing comma, turning "'101','202'," into "'101','202'". This step
                // runs only when at least one ID was appended, so Remove never gets a negative
                // index.
                strInvoiceID = strInvoiceID.Remove(strInvoiceID.Length - 1);
            }
            // The query selects only rows with DeviceDB greater than 0 that belong to the given
            // invoices and the given JurisID. The column order matches the ordinals 0 to 16 read
            // below, as in Select.
            string strQuery = "Select InvoiceDtlID, JurisID, InvoiceID, ItemCodeID, ItemDescr, ItemQty, ItemRate, ItemAmt" +
                    ", ItemNotes, IsPrint, PenaltySeq, PenaltyType, PenaltyStopDttm, CreatedPFID" +
                    ", CreatedDttm, ModifiedPFID, ModifiedDttm" +
                    " from CRInvoicedtl where DeviceDB > 0 and InvoiceID in (" + strInvoiceID + ") and JurisID=" + JurisID.ToString();

            CRInvoiceDtlList objOrderList = new CRInvoiceDtlList();
            CRInvoiceDtl objCRInvoiceDtl = null;
            try
            {
                // The query text is logged at debug level after GetCursor returns. If GetCursor
                // throws, the text is not logged.
                objDataReader = objDAL.GetCursor(strQuery);
                ZENDATROLog.Debug(strQuery, "Query");
                if (objDataReader != null)
                {
                    // Adds one new CRInvoiceDtl per row in the order the reader returns them. The
                    // query has no ORDER BY, so no particular order is guaranteed.
                    while (objDataReader.Read())
                    {
                        objCRInvoiceDtl = new CRInvoiceDtl();
                        /////////////////////////////////////Column Details//////////////////////////////////
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objDataReader.GetValue(0)))
                        {
                            objCRInvoiceDtl.InvoiceDtlID = objDataReader.GetInt64(0);
                        }
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objDataReader.GetValue(1)))
                        {
                            objCRInvoiceDtl.JurisID = objDataReader.GetInt32(1);
                        }
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objDataReader.GetValue(2)))
                        {
                            objCRInvoiceDtl.InvoiceID = objDataReader.GetInt64(2);
                        }
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objDataReader.GetValue(3)))
                        {
                            objCRInvoiceDtl.ItemCodeID = objDataReader.GetInt64(3);
                        }
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objDataReader.GetValue(4)))
                        {
                            objCRInvoiceDtl.ItemDescr = objDataReader.GetString(4);
                        }
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objDataReader.GetValue(5)))
                        {
                            objCRInvoiceDtl.ItemQty = objDataReader.GetInt32(5);
                        }
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objDataReader.GetValue(6)))
                        {
                            objCRInvoiceDtl.ItemRate = objDataReader.GetDecimal(6);
                        }
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objDataReader.GetValue(7)))
                        {
                            objCRInvoiceDtl.ItemAmt = objDataReader.GetDecimal(7);
                        }
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objDataReader.GetValue(8)))
                        {
                            objCRInvoiceDtl.ItemNotes = objDataReader.GetString(8);
                        }

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objDataReader.GetValue(9)))
                        {
                            objCRInvoiceDtl.IsPrint = objDataReader.GetInt16(9);
                        }
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objDataReader.GetValue(10)))
                        {
                            objCRInvoiceDtl.PenaltySeq = objDataReader.GetString(10);
                        }
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objDataReader.GetValue(11)))
                        {
                            objCRInvoiceDtl.PenaltyType = objDataReader.GetString(11);
                        }
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objDataReader.GetValue(12)))
                        {
                            objCRInvoiceDtl.PenaltyStopDttm = Convert.ToDateTime(objDataReader.GetValue(12));
                        }
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objDataReader.GetValue(13)))
                        {
                            objCRInvoiceDtl.CreatedPFID = objDataReader.GetInt64(13);
                        }
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objDataReader.GetValue(14)))
                        {
                            objCRInvoiceDtl.CreatedDttm = Convert.ToDateTime(objDataReader.GetValue(14));
                        }
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objDataReader.GetValue(15)))
                        {
                            objCRInvoiceDtl.ModifiedPFID = objDataReader.GetInt64(15);
                        }
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objDataReader.GetValue(16)))
                        {
                            objCRInvoiceDtl.ModifiedDttm = Convert.ToDateTime(objDataReader.GetValue(16));
                        }
                        // Each object is created inside the loop, so every element of the list is
                        // a separate instance.
                        objOrderList.Add(objCRInvoiceDtl);
                    }
                }
                // Closes the reader early under the global connection, as Select does.
                if (objDAL.UseGlobalConnection && !objDataReader.IsClosed)
                {
                    objDataReader.Close();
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
                // Clears the loop variable, and then the reader is closed if it is still open on
                // any exit path.
                objCRInvoiceDtl = null;
                if (objDataReader != null && !objDataReader.IsClosed)
                {
                    objDataReader.Close();
                }
            }

            // Returns the list even when no rows matched, so callers get an empty CRInvoiceDtlList
            // rather than null.
            return objOrderList;
        }

        #endregion

    }
}
