/*
 * Reads, packages and clears inspection data kept in a local device database. The Retrieve methods
 * select the ids of rows marked by a DeviceDB flag or counted by InsStatus. The packet builders
 * take one such id and call per-table DB classes to fill an InspectionPacket or an
 * InsRegistrationPacket. The Manage, Reset and Delete methods then remove those rows or clear
 * their DeviceDB flags. Packets must be built before the delete methods for the same id run,
 * because those methods remove the very rows the builders read. A short Is2018 value picks between
 * query variants; a DALUtil is either created inside a method or passed in by ref.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using static Belrinia.Global.Device.State;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Holds no fields. Each method works only through its parameters, a DALUtil it creates or
    /// receives, and the per-table DB objects it creates itself, so one instance can serve any
    /// number of calls.
    /// </summary>
    public class InspectionPacketDB
    {
        #region Constructors
        /// <summary>
        /// There is nothing to initialise, since the class keeps no state between calls.
        /// </summary>
        public InspectionPacketDB()
        {
        }

        #endregion

        #region public methods
        /// <summary>
        /// Get the Registration ID's that are completed in app
        /// </summary>
        public List<long> RetrieveCompletedInspectionRegID()
        {
            // Starts empty. It is returned empty when the cursor is null or the query yields no
            // rows, so callers get a list and not null.
            List<long> lstRegID = new List<long>();

            // This DALUtil is made for this call only. Whether its reader gets closed here depends
            // on UseGlobalConnection, which is tested in finally.
            DALUtil objDAL = new DALUtil();
            IDataReader objDr = null;

            // Holds the value added for each row. It starts at long.MinValue and is reassigned
            // from column zero inside the loop.
            long RegID = long.MinValue;
            string sqlStr = "";

            try
            {
                // Takes device-made histories (DeviceDB = 1) in status '1' or '3' with no RefID;
                // rows that carry a RefID go to the permit query instead. Distinct gives one entry
                // per registration even when it has several history rows, e.g. three rows for
                // RegID 88 yield a single 88.
                sqlStr = "Select distinct RegID from Inshistory where DeviceDB = 1 and InsStatus in('1','3') and RefID is null";

                // GetCursor hands back an IDataReader over the result. A null reader is treated as
                // nothing to process, and the empty list is returned.
                objDr = objDAL.GetCursor(sqlStr);
                
                // make sure there is something to process
                if (objDr != null)
                {           

                    // Each Read moves to the next row. Only column zero, the RegID, is looked at.
                    while (objDr.Read())
                    {
                        // The value is read with GetInt64 only when DALUtil.IsValueNull returns
                        // true for the raw column value.
                        if (DALUtil.IsValueNull(objDr.GetValue(0)))
                            RegID = objDr.GetInt64(0);

                        lstRegID.Add(RegID);
                    } 
                }

            }
            catch (Exception e)
            {

                // Rethrowing the caught object with throw e resets its stack trace to this point,
                // so the trace a caller sees starts in this method.
                throw e;
            }
            finally
            {
                // The reader is closed here only when the DAL reports a global connection and the
                // reader is still open. In any other case this method leaves it as it is.
                if (objDAL.UseGlobalConnection && objDr != null && !objDr.IsClosed)
                    objDr.Close();
            }

            // This is the list of registration ids to be packed one by one through
            // GetCompletedInspectionByRegID.
            return lstRegID;

        }

        /// <summary>
        /// To get the records for completed permit inspections
        /// </summary>
        public List<long> RetrieveCompletedPermitInsID()
        {
            // Collects RefID values, the key the permit packet builders take, one per qualifying
            // history.
            List<long> lstRefID = new List<long>();
            DALUtil objDAL = new DALUtil();
            IDataReader objDr = null;

            long RefID = long.MinValue;
            string sqlStr = "";

            try
            {
                // Only device-made histories (DeviceDB = 1) in status '1' qualify, and only when
                // their RegID is null or negative.
                sqlStr = "Select distinct RefID from Inshistory where DeviceDB = 1 and InsStatus = '1' and (RegID is null or RegID < 0)";

                // Same cursor pattern as the registration query: a null reader leaves the list
                // empty.
                objDr = objDAL.GetCursor(sqlStr);

                // make sure there is something to process
                if (objDr != null)
                {

                    // Column zero here is RefID, read the same way RegID is read in the
                    // registration query.
                    while (objDr.Read())
                    {
                        if (DALUtil.IsValueNull(objDr.GetValue(0)))
                            RefID = objDr.GetInt64(0);

                        lstRefID.Add(RefID);
                    }
                }

            }
            catch (Exception e)
            {

                // Rethrown without logging, unlike the hydrant queries below, which log before
                // they rethrow.
                throw e;
            }
            finally
            {
                // The reader is closed only under a global connection, as in the other retrieval
                // methods.
                if (objDAL.UseGlobalConnection && !objDr.IsClosed)
                    objDr.Close();
            }

            // Each id returned here is meant for one of the GetCompletedPermitInspectionByRefID
            // overloads.
            return lstRefID;

        }

        /// <summary>
        /// To get the records for completed hydrant inspections
        /// </summary>
        public List<long> RetrieveCompletedHydrantInsID()
        {
            // Holds hydrant ids, taken from HydrantTest rather than from Inshistory.
            List<long> lstRefID = new List<long>();
            DALUtil objDAL = new DALUtil();
            IDataReader objDr = null;

            long RefID = long.MinValue;
            string sqlStr = "";
            

            try
            {
                // Takes every hydrant that has test rows made on the device (DeviceDB = 1). There
                // is no status filter, unlike the history-based queries.
                sqlStr = "Select distinct HydrantID from HydrantTest where DeviceDB = 1";    
                // Writes the SQL text to the debug log under the "InspectionPackedDB" tag before
                // running it.
                ZENDATROLog.Debug("InspectionPackedDB", sqlStr);

                // A null cursor means no hydrants, and the empty list is returned.
                objDr = objDAL.GetCursor(sqlStr);

                // make sure there is something to process
                if (objDr != null)
                {

                    while (objDr.Read())
                    {
                        if (DALUtil.IsValueNull(objDr.GetValue(0)))
                            RefID = objDr.GetInt64(0);

                        lstRefID.Add(RefID);
                    }
                }

            }
            catch (Exception ex)
            {
                // ex.ToString() includes the stack trace, so the log keeps more than the message
                // alone before the rethrow.
                ZENDATROLog.Debug("InspectionpacketDB", ex.ToString());

                throw ex;
            }
            finally
            {
                // The reader is closed only under a global connection, matching the other queries.
                if (objDAL.UseGlobalConnection && !objDr.IsClosed)
                    objDr.Close();
            }

            return lstRefID;

        }

        /// <summary>
        /// To get the added or edited hydrant id's
        /// </summary>
        public List<long> RetrieveAddorEditHydrantID()
        {
            // Holds ids from the Hydrant table itself, not from its tests.
            List<long> lstRefID = new List<long>();
            DALUtil objDAL = new DALUtil();
            IDataReader objDr = null;

            long RefID = long.MinValue;
            string sqlStr = "";


            try
            {
                // DeviceDB values 1 and 2 both qualify, so this list holds every id
                // RetrieveAddHydrantID returns plus those flagged 2. For example, rows flagged 1,
                // 2 and 0 give two ids here and one there.
                sqlStr = "Select distinct HydrantID from Hydrant where DeviceDB in (1,2)";
                // Logs the query text before running it, as the hydrant-test query does.
                ZENDATROLog.Debug("InspectionPackedDB", sqlStr);

                objDr = objDAL.GetCursor(sqlStr);

                // make sure there is something to process
                if (objDr != null)
                {

                    while (objDr.Read())
                    {
                        if (DALUtil.IsValueNull(objDr.GetValue(0)))
                            RefID = objDr.GetInt64(0);

                        lstRefID.Add(RefID);
                    }
                }

            }
            catch (Exception ex)
            {
                // Failures are logged under this method's name before the rethrow.
                ZENDATROLog.Debug("RetrieveAddorEditHydrantID", ex.ToString());

                throw ex;
            }
            finally
            {
                if (objDAL.UseGlobalConnection && !objDr.IsClosed)
                    objDr.Close();
            }

            return lstRefID;

        }

        /// <summary>
        /// To get the add hydrant id's
        /// </summary>
        public List<long> RetrieveAddHydrantID()
        {
            // Holds only the hydrants flagged DeviceDB = 1.
            List<long> lstRefID = new List<long>();
            DALUtil objDAL = new DALUtil();
            IDataReader objDr = null;

            long RefID = long.MinValue;
            string sqlStr = "";


            try
            {
                // Only DeviceDB = 1 qualifies. Rows flagged 2 are returned only by
                // RetrieveAddorEditHydrantID.
                sqlStr = "Select distinct HydrantID from Hydrant where DeviceDB in (1)";

                // The cursor handling is the same as in the other retrieval methods.
                objDr = objDAL.GetCursor(sqlStr);

                // make sure there is something to process
                if (objDr != null)
                {

                    while (objDr.Read())
                    {
                        if (DALUtil.IsValueNull(objDr.GetValue(0)))
                            RefID = objDr.GetInt64(0);

                        lstRefID.Add(RefID);
                    }
                }

            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                if (objDAL.UseGlobalConnection && !objDr.IsClosed)
                    objDr.Close();
            }

            return lstRefID;

        }

        /// <summary>
        /// Get an inspection packet for a specific Registration id
        /// </summary>
        /// <param name="RegID">ID for which the packet is required</param>
        /// <param name="Is2018">true : create packet based on 2018 Datasets, 
        ///                      false : create packet based on 2014 Datasets</param>
        /// <returns>InspectionPacket object</returns>
        public InspectionPacket GetCompletedInspectionByRegID(long RegID, short Is2018)
        {            
            // Receives the JurisID of the first invoice, which is then passed to the
            // invoice-detail query. It stays int.MinValue when there are no invoices, and in that
            // case the detail query is never reached.
            int intCount = int.MinValue;
            
            // All seven lists below are created before any query runs. Sections with no rows
            // therefore come back as empty lists, unless an exception escapes first.
            InspectionPacket objInspectionPacket = new InspectionPacket();
            // Collects violation ids joined by commas while violations are copied into the packet.
            string ViolationList = string.Empty;
            // One loop index is shared by every section, and each loop resets it to zero.
            Int32 i = 0;

            try
            {
                objInspectionPacket.ListInsMaster = new InsMasterList();
                objInspectionPacket.ListInsdue = new InsDueList();
                objInspectionPacket.ListInsViolation = new InsViolationList();
                objInspectionPacket.ListInsHist = new InsHistoryList();
                objInspectionPacket.ListCRInvoice = new CRInvoiceList();
                objInspectionPacket.ListCRInvoiceDtlList = new CRInvoiceDtlList();
                objInspectionPacket.ListZENDATROImageStore = new ZENDATROImageStoreList();

                // The history and inspector readers are used together: each history row gets its
                // inspectors attached before it goes into the packet.
                InsHistoryDB objInsHistoryDB = new InsHistoryDB();
                InsInspectorDB objInsInspectorDB = new InsInspectorDB();

                try
                {
                    // Set by one of two queries depending on Is2018.
                    InsHistoryList lstInsHistoryTemp = null;
                    //Start of Insertion for inserting Inspector List in InspectionDetails 03-09-2015
                    if (Is2018 != 0)
                    {
                        // Any non-zero Is2018 runs GetInspectionCompletedHistList. Zero runs the
                        // GetInspectionCompletedHistList16 variant. The same split is repeated for
                        // due rows and violations below.
                        lstInsHistoryTemp = objInsHistoryDB.GetInspectionCompletedHistList(RegID);
                    }
                    else
                    {
                        lstInsHistoryTemp = objInsHistoryDB.GetInspectionCompletedHistList16(RegID);
                    }
                    // Replaced with a fresh empty list, so the packet holds only the histories
                    // added by the loop below.
                    objInspectionPacket.ListInsHist = new InsHistoryList();
                    if (lstInsHistoryTemp != null && lstInsHistoryTemp.Count > 0)
                    {
                        // inspector update                        
                        ZENDATROLog.Debug("InsHistory Count is:" + lstInsHistoryTemp.Count.ToString(), "InspectionPackedDB");
                        // Each history costs one inspector query keyed by its own InsHistoryID.
                        // For example, three histories mean three SelectInspectorList calls.
                        for (i = 0; i < lstInsHistoryTemp.Count; i++)
                        {
                            // The inspector list is stored on the history object itself, so
                            // inspectors travel nested inside ListInsHist and not as a separate
                            // packet list.
                            lstInsHistoryTemp[i].objInsInspectorList = objInsInspectorDB.SelectInspectorList(lstInsHistoryTemp[i].InsHistoryID);
                            objInspectionPacket.ListInsHist.Add(lstInsHistoryTemp[i]);
                        }
                    }
                    //End of Insertion for inserting Inspector List in InspectionDetails 03-09-2015               
                }
                catch (Exception ex)
                {
                    // Logged here and rethrown. The outer catch blocks then log the same exception
                    // again before rethrowing it.
                    ZENDATROLog.Debug("InspectionPackedDB", ex.ToString());
                    throw ex;
                }
                finally
                {
                    // Nulling the local references happens whether or not the history section
                    // failed.
                    objInsHistoryDB = null;
                    objInsInspectorDB = null;
                }

                //Start of code for Select InspectionDue 03-09-2015
                InsDueDB objinsdueDB = new InsDueDB();
                // The due query runs outside the try below. Its exceptions skip that catch and go
                // straight to the outer handlers.
                InsDueList objInsDueList = null;
                if (Is2018 != 0)
                {
                    // Non-zero Is2018 uses the plain due query, and zero uses the 16 variant, the
                    // same split as for histories.
                    objInsDueList = objinsdueDB.GetInspectionCompletedDueList(RegID);
                }
                else
                {
                    objInsDueList = objinsdueDB.GetInspectionCompletedDueList16(RegID);
                }
                try
                {
                    // A null or empty result leaves ListInsdue as the empty list created at the
                    // top.
                    if (objInsDueList != null && objInsDueList.Count > 0)
                    {
                        ZENDATROLog.Debug("objInsDueList Count is:" + objInsDueList.Count.ToString(), "InspectionPackedDB");
                        // Due rows are copied one by one into the packet's own list.
                        for (i = 0; i < objInsDueList.Count; i++)
                        {
                            objInspectionPacket.ListInsdue.Add(objInsDueList[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ZENDATROLog.Debug("InspectionPackedDB", ex.ToString());
                    throw ex;
                }
                finally
                {
                    // The local references are dropped in finally, whatever happened in the copy.
                    objInsDueList = null;
                    objinsdueDB = null;
                }
                //End of code for Select InspectionDue 03-09-2015

                //Start of code for inserting InspectionViolation 03-09-2015
                InsViolationDB objinsviolationDB = new InsViolationDB();
                // As with due rows, the violation query runs before the try.
                InsViolationList objInsViolationList = null;
                if (Is2018 != 0)
                {
                    // The Is2018 split is the same as for histories and due rows.
                    objInsViolationList = objinsviolationDB.GetInspectionCompletedViolList(RegID);
                }
                else
                {
                    objInsViolationList = objinsviolationDB.GetInspectionCompletedViolList16(RegID);
                }

                try
                {
                    // Replaced with a fresh empty list before the copy, just as ListInsHist was.
                    objInspectionPacket.ListInsViolation = new InsViolationList();
                    if (objInsViolationList != null && objInsViolationList.Count > 0)
                    {
                        ZENDATROLog.Debug("objInsViolationList Count is:" + objInsViolationList.Count.ToString(), "InspectionPackedDB");
                        // Builds ViolationList while copying. For example, violations 7, 9 and 12
                        // give "7,9,12".
                        for (i = 0; i < objInsViolationList.Count; i++)
                        {
                            //getting Violation ID for Associating images
                            if (i == 0)
                            {
                                // The first violation starts the string with no leading comma.
                                ViolationList = objInsViolationList[i].ViolationID.ToString();
                            }
                            else
                            {
                                // Every later violation adds a comma and then its id.
                                ViolationList = ViolationList + "," + objInsViolationList[i].ViolationID.ToString();
                            }
                            // The violation object itself is added, in query order.
                            objInspectionPacket.ListInsViolation.Add(objInsViolationList[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ZENDATROLog.Debug("InspectionPackedDB", ex.ToString());
                    throw ex;
                }
                finally
                {
                     // Both references are dropped in finally.
                     objInsViolationList = null;
                    objinsviolationDB = null;
                }
                //End of code for inserting InspectionViolation 03-09-2015

                List<long> invoiceIds = new List<long>();
                // The invoice and invoice-detail steps sit in a try that catches only
                // ZENDATROException. Such a failure is logged and the packet is still returned,
                // with whatever invoice rows were copied.
                CRInvoiceDB objCrInvoiceDB = new CRInvoiceDB();
                // Filled by the invoice query, which has no Is2018 variant.
                CRInvoiceList objCRInvoiceList = null;
                try
                {
                    // Invoices are selected by RegID alone.
                    objCRInvoiceList = objCrInvoiceDB.GetInspectionCompletedCRInvoiceList(RegID);
                    if (objCRInvoiceList != null && objCRInvoiceList.Count > 0)
                    {
                        try
                        {
                            ZENDATROLog.Debug("objCRInvoiceList Count is:" + objCRInvoiceList.Count.ToString(), "InspectionPackedDB");
                            // The first invoice's JurisID is used for the whole detail query. For
                            // example, invoices with JurisID 5 and 5 send 5; a second invoice's
                            // JurisID is not consulted.
                            intCount = objCRInvoiceList[0].JurisID;
                            // Each invoice is copied into the packet, and its InvoiceID is kept
                            // for the detail query.
                            for (i = 0; i < objCRInvoiceList.Count; i++)
                            {
                                objInspectionPacket.ListCRInvoice.Add(objCRInvoiceList[i]);
                                invoiceIds.Add(objCRInvoiceList[i].InvoiceID);
                            }
                        }
                        catch (ZENDATROException ex)
                        {
                            // A ZENDATROException during the copy is logged and not rethrown. The
                            // detail step still runs with the ids gathered so far.
                            ZENDATROLog.Debug("InspectionPackedDB", ex.Message);
                        }
                        finally
                        {
                            // This reference is dropped once the copy ends, whether or not it
                            // failed.
                            objCrInvoiceDB = null;
                        }

                        //start cr invoice dt1 
                        CRInvoiceDtlDB objCRInvoiceDtlDb = new CRInvoiceDtlDB();
                        CRInvoiceDtlList objCRInvoiceDtlList = null;
                        try
                        {
                            // One call fetches the details of all collected invoices. If the copy
                            // loop stopped early, only the ids added before the failure are
                            // passed.
                            objCRInvoiceDtlList = objCRInvoiceDtlDb.GetInspectionCompletedCRInvoiceDtlList(invoiceIds, intCount);

                            // A null or empty detail result leaves ListCRInvoiceDtlList empty.
                            if (objCRInvoiceDtlList != null && objCRInvoiceDtlList.Count > 0)
                            {
                                ZENDATROLog.Debug("objCRInvoiceDtlList Count is:" + objCRInvoiceDtlList.Count.ToString(), "InspectionPackedDB");
                                // Detail rows are copied in the order the query returns them.
                                for (i = 0; i < objCRInvoiceDtlList.Count; i++)
                                {
                                    objInspectionPacket.ListCRInvoiceDtlList.Add(objCRInvoiceDtlList[i]);
                                }
                            }
                        }
                        catch (ZENDATROException ex)
                        {
                            // Detail failures of this exception type are logged and swallowed, so
                            // invoices stay in the packet without details.
                            ZENDATROLog.Debug("InspectionPackedDB", ex.Message);
                        }
                        finally
                        {
                            objCRInvoiceDtlList = null;
                            objCRInvoiceDtlDb = null;
                        }

                    }
                }
                catch (ZENDATROException ex)
                {
                    // This catches a ZENDATROException from the invoice query itself, leaving both
                    // invoice lists empty.
                    ZENDATROLog.Debug("InspectionPackedDB", ex.Message);
                }

                ZENDATROImageStoreDB objImageDB = new ZENDATROImageStoreDB();
            }
            catch (ZENDATROException ex)
            {
                // A ZENDATROException escaping the inner sections is logged by message only and
                // rethrown, so the caller gets no packet.
                ZENDATROLog.Debug("InspectionPackedDB", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other exception is handled the same way: its message is logged and it is
                // rethrown.
                ZENDATROLog.Debug("InspectionPackedDB", ex.Message);
                throw ex;
            }
          
            // Reached only when no exception escaped the sections above.
            return objInspectionPacket;
        }

        /// <summary>
        /// Get an inspection packet for a Completed Permit Registration id
        /// </summary>
        /// <param name="RefID">ID for which the packet is required</param>
        /// <returns>InspectionPacket object</returns>

        public InspectionPacket GetCompletedPermitInspectionByRefID(long RefID, long permitDtlID)
        {
            // Builds a permit packet: histories with inspectors, due rows, permit inspections,
            // reasons, then checklist masters and answers.
            InspectionPacket objInspectionPacket = new InspectionPacket();
            int i = 0;

            try
            {
                // ListInsPermitInsReason is not created with the others. It is set only when
                // reasons are found, so it can be unset on return.
                objInspectionPacket.ListInsdue = new InsDueList();
                objInspectionPacket.ListInsHist = new InsHistoryList();
                objInspectionPacket.ListInsPermitInspection = new InsPermitInspectionList();
                objInspectionPacket.ListBelriniaQAAns = new BelriniaQAAnsList();
                objInspectionPacket.ListBelriniaQAAnsMaster = new BelriniaQAAnsMasterList();

                //Insertion for detail information on inspections like add inspector 23-07-2015

                InsHistoryDB objInsHistoryDB = new InsHistoryDB();
                // The inspector reader here is keyed by permitDtlID and not by history id.
                InsInspectorDB objInsInspectorDB = new InsInspectorDB();

                try
                {
                    // Histories are read by RefID, with no Is2018 variant.
                    InsHistoryList lstInsHistoryTemp = objInsHistoryDB.GetCompletedPermitInspectionHistList(RefID);
                    objInspectionPacket.ListInsHist = new InsHistoryList();
                    if (lstInsHistoryTemp != null && lstInsHistoryTemp.Count > 0)
                    {
                        // inspector update                        
                        for (i = 0; i < lstInsHistoryTemp.Count; i++)
                        {
                            // Every history gets an inspector list looked up by the same
                            // permitDtlID. Two histories therefore cause two identical queries and
                            // carry equal lists.
                            lstInsHistoryTemp[i].objInsInspectorList = objInsInspectorDB.SelectInspectorListwithRefID(permitDtlID);
                            objInspectionPacket.ListInsHist.Add(lstInsHistoryTemp[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are rethrown unlogged. The outer catch logs them, and swallows
                    // them if they are ZENDATROException.
                    throw ex;
                }

                //Start of code for Inspection Due 03-09-2015
                InsDueDB objinsdueDB = new InsDueDB();
                InsDueList objInsDueList = null;
                // The due query runs outside the try, so its failures reach the outer catch
                // directly.
                objInsDueList = objinsdueDB.GetCompletedPermitInspectionDueList(RefID);
                try
                {
                    if (objInsDueList != null && objInsDueList.Count > 0)
                    {
                        for (i = 0; i < objInsDueList.Count; i++)
                        {
                          // Due rows are copied into the list created at the top.
                          objInspectionPacket.ListInsdue.Add(objInsDueList[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                //End of code for Inspection Due 03-09-2015

                //Start of code for Inspection Permit Inspection 03-09-2015
                InsPermitInspectionDB objinspermitloctionDB = new InsPermitInspectionDB();
                InsPermitInspectionList objInsPermitInspectionList = null;
                try
                {
                    // This try only rethrows, so a failure here ends the method through the outer
                    // handlers.
                    objInsPermitInspectionList = objinspermitloctionDB.GetCompletedPermitInsListByRefID(RefID);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                try
                {
                    // A null or empty result leaves ListInsPermitInspection as the empty list from
                    // the top.
                    if (objInsPermitInspectionList != null && objInsPermitInspectionList.Count > 0)
                    {
                        for (i = 0; i < objInsPermitInspectionList.Count; i++)
                        {
                            objInspectionPacket.ListInsPermitInspection.Add(objInsPermitInspectionList[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                //End of code for Inspection Permit Inspection 03-09-2015

                //Start of code for Inspection Permit Inspection Reason 03-09-2015
                InsPermitInsReasonDB objinspermitreasonDB = new InsPermitInsReasonDB();
                InsPermitInsReasonList objInsPermitInsReasonList = null;
                try
                {
                    objInsPermitInsReasonList = objinspermitreasonDB.GetCompletedPermitInsReasonList(RefID);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                try
                {
                    if (objInsPermitInsReasonList != null && objInsPermitInsReasonList.Count > 0)
                    {
                        // The reason list is created only here, once at least one reason exists.
                        objInspectionPacket.ListInsPermitInsReason = new InsPermitInsReasonList();
                        for (i = 0; i < objInsPermitInsReasonList.Count; i++)
                        {
                            objInspectionPacket.ListInsPermitInsReason.Add(objInsPermitInsReasonList[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                //End of code for Inspection Permit Inspection Reason 03-09-2015

                //start of Packet collection for Checklist Table
                BelriniaQAAnsMasterDB objBelriniaQAAnsMasterDB = new BelriniaQAAnsMasterDB();                
                try
                {
                    // Whatever SelectByRefID returns replaces the empty master list created above,
                    // which is why the next step tests it for null.
                    objInspectionPacket.ListBelriniaQAAnsMaster = objBelriniaQAAnsMasterDB.SelectByRefID(RefID);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                BelriniaQAAnsDB objBelriniaQAAnsDB = new BelriniaQAAnsDB();
                try
                {
                    if (objInspectionPacket.ListBelriniaQAAnsMaster != null && objInspectionPacket.ListBelriniaQAAnsMaster.Count > 0)
                    {
                        // Answers are loaded only for the first master row's AnsMasterID. Any
                        // further master rows get no answers in this packet.
                        objInspectionPacket.ListBelriniaQAAns = objBelriniaQAAnsDB.SelectByMaterID(objInspectionPacket.ListBelriniaQAAnsMaster[0].AnsMasterID); 
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                //end of Packet collection for Checklist Table

            }
            catch (ZENDATROException ex)
            {
                // A ZENDATROException from any section is logged and swallowed, and the partly
                // filled packet is still returned. Any other exception is logged and rethrown.
                ZENDATROLog.Debug(ex.Message);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug(ex.Message);
                throw ex;
            }
            // Sections that ran before a swallowed ZENDATROException keep their rows.
            return objInspectionPacket;
        }

        /// <summary>
        /// Get an inspection packet for a Completed Permit Registration id for 2018
        /// </summary>
        /// <param name="RefID">ID for which the packet is required</param>
        /// <returns>InspectionPacket object</returns>

        public InspectionPacket GetCompletedPermitInspectionByRefIDFor2018(long RefID, long permitDtlID)
        {
            // Same section order as the two-argument overload, but histories carry no inspector
            // lists and two queries swallow their failures.
            InspectionPacket objInspectionPacket = new InspectionPacket();
            int i = 0;

            try
            {
                // As in the other permit builders, the reason list is left out here.
                objInspectionPacket.ListInsdue = new InsDueList();
                objInspectionPacket.ListInsHist = new InsHistoryList();
                objInspectionPacket.ListInsPermitInspection = new InsPermitInspectionList();
                objInspectionPacket.ListBelriniaQAAns = new BelriniaQAAnsList();
                objInspectionPacket.ListBelriniaQAAnsMaster = new BelriniaQAAnsMasterList();

                //Insertion for detail information on inspections like add inspector 23-07-2015

                InsHistoryDB objInsHistoryDB = new InsHistoryDB();
                InsInspectorDB objInsInspectorDB = new InsInspectorDB();

                try
                {
                    // Histories are read by RefID, as in the other permit overloads.
                    InsHistoryList lstInsHistoryTemp = objInsHistoryDB.GetCompletedPermitInspectionHistList(RefID);
                    objInspectionPacket.ListInsHist = new InsHistoryList();
                    if (lstInsHistoryTemp != null && lstInsHistoryTemp.Count > 0)
                    {
                        // Histories are copied as they come back, with no inspector lookup per
                        // row.
                        for (i = 0; i < lstInsHistoryTemp.Count; i++)
                        {
                            objInspectionPacket.ListInsHist.Add(lstInsHistoryTemp[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                //Start of code for Inspection Due 03-09-2015
                InsDueDB objinsdueDB = new InsDueDB();
                InsDueList objInsDueList = null;
                // The due query is outside any try, so a failure goes to the outer handlers.
                objInsDueList = objinsdueDB.GetCompletedPermitInspectionDueList(RefID);
                try
                {
                    if (objInsDueList != null && objInsDueList.Count > 0)
                    {
                        for (i = 0; i < objInsDueList.Count; i++)
                        {
                            // Due rows are appended in query order.
                            objInspectionPacket.ListInsdue.Add(objInsDueList[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                //End of code for Inspection Due 03-09-2015

                //Start of code for Inspection Permit Inspection 03-09-2015
                InsPermitInspectionDB objinspermitloctionDB = new InsPermitInspectionDB();
                InsPermitInspectionList objInsPermitInspectionList = null;
                try
                {
                    // Any exception from this query is discarded, which leaves the list null so
                    // the copy below adds nothing.
                    objInsPermitInspectionList = objinspermitloctionDB.GetCompletedPermitInsListByRefID(RefID);
                }
                catch (Exception ex)
                {
                }
                try
                {
                    // Reached even when the query above failed, since its catch is empty.
                    if (objInsPermitInspectionList != null && objInsPermitInspectionList.Count > 0)
                    {
                        for (i = 0; i < objInsPermitInspectionList.Count; i++)
                        {
                            objInspectionPacket.ListInsPermitInspection.Add(objInsPermitInspectionList[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                //End of code for Inspection Permit Inspection 03-09-2015

                //Start of code for Inspection Permit Inspection Reason 03-09-2015
                InsPermitInsReasonDB objinspermitreasonDB = new InsPermitInsReasonDB();
                InsPermitInsReasonList objInsPermitInsReasonList = null;
                try
                {
                    // As with permit inspections, failures here are discarded and the reason list
                    // stays unset.
                    objInsPermitInsReasonList = objinspermitreasonDB.GetCompletedPermitInsReasonList(RefID);
                }
                catch (Exception ex)
                {
                }
                try
                {
                    if (objInsPermitInsReasonList != null && objInsPermitInsReasonList.Count > 0)
                    {
                        // Created only when reasons exist.
                        objInspectionPacket.ListInsPermitInsReason = new InsPermitInsReasonList();
                        for (i = 0; i < objInsPermitInsReasonList.Count; i++)
                        {
                            objInspectionPacket.ListInsPermitInsReason.Add(objInsPermitInsReasonList[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                //End of code for Inspection Permit Inspection Reason 03-09-2015

                //start of Packet collection for Checklist Table
                BelriniaQAAnsMasterDB objBelriniaQAAnsMasterDB = new BelriniaQAAnsMasterDB();
                try
                {
                    // The master list returned here replaces the empty list from the top.
                    objInspectionPacket.ListBelriniaQAAnsMaster = objBelriniaQAAnsMasterDB.SelectByRefID(RefID);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                BelriniaQAAnsDB objBelriniaQAAnsDB = new BelriniaQAAnsDB();
                try
                {
                    if (objInspectionPacket.ListBelriniaQAAnsMaster != null && objInspectionPacket.ListBelriniaQAAnsMaster.Count > 0)
                    {
                        // As in the other overload, only the first master's answers are loaded.
                        objInspectionPacket.ListBelriniaQAAns = objBelriniaQAAnsDB.SelectByMaterID(objInspectionPacket.ListBelriniaQAAnsMaster[0].AnsMasterID);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                //end of Packet collection for Checklist Table

            }
            catch (ZENDATROException ex)
            {
                // Swallowed ZENDATROExceptions leave a partly filled packet. Other exceptions are
                // rethrown after logging.
                ZENDATROLog.Debug(ex.Message);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug(ex.Message);
                throw ex;
            }
            return objInspectionPacket;
        }

        /// <summary>
        /// Get an inspection packet for a Completed Permit Registration id
        /// </summary>
        /// <param name="RefID">ID for which the packet is required</param>
        /// <returns>InspectionPacket object</returns>

        public InspectionPacket GetCompletedPermitInspectionByRefID(long RefID)
        {
            // Same flow as GetCompletedPermitInspectionByRefIDFor2018: no inspector lookup, and
            // failures in the permit-inspection and reason queries are swallowed.
            InspectionPacket objInspectionPacket = new InspectionPacket();
            int i = 0;

            try
            {
                // Every list except the reasons is created non-null up front.
                objInspectionPacket.ListInsdue = new InsDueList();
                objInspectionPacket.ListInsHist = new InsHistoryList();
                objInspectionPacket.ListInsPermitInspection = new InsPermitInspectionList();
                objInspectionPacket.ListBelriniaQAAns = new BelriniaQAAnsList();
                objInspectionPacket.ListBelriniaQAAnsMaster = new BelriniaQAAnsMasterList();

                //Insertion for detail information on inspections like add inspector 23-07-2015

                InsHistoryDB objInsHistoryDB = new InsHistoryDB();
                

                try
                {
                    // Histories are fetched with the same RefID query the other permit builders
                    // use.
                    InsHistoryList lstInsHistoryTemp = objInsHistoryDB.GetCompletedPermitInspectionHistList(RefID);
                    objInspectionPacket.ListInsHist = new InsHistoryList();
                    if (lstInsHistoryTemp != null && lstInsHistoryTemp.Count > 0)
                    {
                        // Plain copy, with no inspector list attached to each history.
                        for (i = 0; i < lstInsHistoryTemp.Count; i++)
                        {
                            objInspectionPacket.ListInsHist.Add(lstInsHistoryTemp[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                //Start of code for Inspection Due 03-09-2015
                InsDueDB objinsdueDB = new InsDueDB();
                InsDueList objInsDueList = null;
                // The due query runs before its try, so an error here propagates.
                objInsDueList = objinsdueDB.GetCompletedPermitInspectionDueList(RefID);
                try
                {
                    if (objInsDueList != null && objInsDueList.Count > 0)
                    {
                        for (i = 0; i < objInsDueList.Count; i++)
                        {
                            objInspectionPacket.ListInsdue.Add(objInsDueList[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                //End of code for Inspection Due 03-09-2015

                //Start of code for Inspection Permit Inspection 03-09-2015
                InsPermitInspectionDB objinspermitloctionDB = new InsPermitInspectionDB();
                InsPermitInspectionList objInsPermitInspectionList = null;
                try
                {
                    // Errors from this query are dropped by the empty catch, leaving the list
                    // null.
                    objInsPermitInspectionList = objinspermitloctionDB.GetCompletedPermitInsListByRefID(RefID);
                }
                catch (Exception ex)
                {
                }
                try
                {
                    // The null check covers the failed-query case above.
                    if (objInsPermitInspectionList != null && objInsPermitInspectionList.Count > 0)
                    {
                        for (i = 0; i < objInsPermitInspectionList.Count; i++)
                        {
                            objInspectionPacket.ListInsPermitInspection.Add(objInsPermitInspectionList[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                //End of code for Inspection Permit Inspection 03-09-2015

                //Start of code for Inspection Permit Inspection Reason 03-09-2015
                InsPermitInsReasonDB objinspermitreasonDB = new InsPermitInsReasonDB();
                InsPermitInsReasonList objInsPermitInsReasonList = null;
                try
                {
                    // Errors from the reason query are dropped the same way.
                    objInsPermitInsReasonList = objinspermitreasonDB.GetCompletedPermitInsReasonList(RefID);
                }
                catch (Exception ex)
                {
                }
                try
                {
                    if (objInsPermitInsReasonList != null && objInsPermitInsReasonList.Count > 0)
                    {
                        // The reason list exists only when rows were found.
                        objInspectionPacket.ListInsPermitInsReason = new InsPermitInsReasonList();
                        for (i = 0; i < objInsPermitInsReasonList.Count; i++)
                        {
                            objInspectionPacket.ListInsPermitInsReason.Add(objInsPermitInsReasonList[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                //End of code for Inspection Permit Inspection Reason 03-09-2015

                //start of Packet collection for Checklist Table
                BelriniaQAAnsMasterDB objBelriniaQAAnsMasterDB = new BelriniaQAAnsMasterDB();
                try
                {
                    // Any earlier empty master list is overwritten by this result.
                    objInspectionPacket.ListBelriniaQAAnsMaster = objBelriniaQAAnsMasterDB.SelectByRefID(RefID);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                BelriniaQAAnsDB objBelriniaQAAnsDB = new BelriniaQAAnsDB();
                try
                {
                    if (objInspectionPacket.ListBelriniaQAAnsMaster != null && objInspectionPacket.ListBelriniaQAAnsMaster.Count > 0)
                    {
                        // Only the first master's AnsMasterID is used for answers.
                        objInspectionPacket.ListBelriniaQAAns = objBelriniaQAAnsDB.SelectByMaterID(objInspectionPacket.ListBelriniaQAAnsMaster[0].AnsMasterID);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                //end of Packet collection for Checklist Table

            }
            catch (ZENDATROException ex)
            {
                // ZENDATROException is logged and swallowed; the packet is returned with what was
                // gathered.
                ZENDATROLog.Debug(ex.Message);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug(ex.Message);
                throw ex;
            }
            return objInspectionPacket;
        }

        /// <summary>
        /// Builds a hydrant packet for one hydrant id: histories, due rows and tests first, then
        /// one checklist master per test, then the answers of every such master.
        /// </summary>
        public InspectionPacket GetCompletedHydrantInspectionByRefID(long RefID)
        {
            // The packet is returned even when every section found nothing.
            InspectionPacket objInspectionPacket = new InspectionPacket();
            int i = 0;

            try
            {
                
                // Only the two checklist lists are pre-created. ListInsHist, ListInsdue and
                // ListHydrantTest are set only when their queries return rows, so they can be
                // unset on return.
                objInspectionPacket.ListBelriniaQAAns = new BelriniaQAAnsList();
                objInspectionPacket.ListBelriniaQAAnsMaster = new BelriniaQAAnsMasterList();

                // Histories for hydrants come from a dedicated query keyed by RefID.
                InsHistoryDB objInsHistoryDB = new InsHistoryDB();

                InsHistoryList lstInsHistoryTemp = null;
                try
                {
                    // The query failure is rethrown here and lands in the outer catch.
                    lstInsHistoryTemp = objInsHistoryDB.GetCompletedHydrantInspectionHistList(RefID);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                try
                {
                    if (lstInsHistoryTemp != null && lstInsHistoryTemp.Count > 0)
                    {
                        // ListInsHist is created only when at least one history exists.
                        objInspectionPacket.ListInsHist = new InsHistoryList();
                        for (i = 0; i < lstInsHistoryTemp.Count; i++)
                        {
                            objInspectionPacket.ListInsHist.Add(lstInsHistoryTemp[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                //Start of code for Inspection Due 03-09-2015
                InsDueDB objinsdueDB = new InsDueDB();
                InsDueList objInsDueList = null;
                try
                {
                    // Due rows for the hydrant are read by the same RefID.
                    objInsDueList = objinsdueDB.GetCompletedHydrantInspectionDueList(RefID);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                try
                {
                    if (objInsDueList != null && objInsDueList.Count > 0)
                    {
                        // ListInsdue is created lazily, unlike in the permit builders, where it
                        // always exists.
                        objInspectionPacket.ListInsdue = new InsDueList();
                        for (i = 0; i < objInsDueList.Count; i++)
                        {
                            objInspectionPacket.ListInsdue.Add(objInsDueList[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                //End of code for Inspection Due 03-09-2015               
                

                HydrantTestDB objHydranttestDB = new HydrantTestDB();
                // The test list is needed twice: once to copy the tests into the packet and once
                // to look up checklist masters.
                HydrantTestList objHydrantTestList = null;
                try
                {
                    // Tests are fetched by the hydrant id passed in.
                    objHydrantTestList = objHydranttestDB.GetCompletedHydrantTestList(RefID);
                    // Element zero is read only when the list has rows, so a hydrant with no test
                    // rows gives a packet without tests.
                    long firstHydrantTestID = (objHydrantTestList != null && objHydrantTestList.Count > 0) ? objHydrantTestList[0].HydrantTestID : long.MinValue;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                try
                {
                    // A null or empty test list leaves ListHydrantTest unset and skips the
                    // checklist steps.
                    if (objHydrantTestList != null && objHydrantTestList.Count > 0)
                    {
                        // Created only when tests exist.
                        objInspectionPacket.ListHydrantTest = new HydrantTestList();
                        for (i = 0; i < objHydrantTestList.Count; i++)
                        {
                            objInspectionPacket.ListHydrantTest.Add(objHydrantTestList[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                //start of Packet collection for Checklist Table
                BelriniaQAAnsMasterDB objBelriniaQAAnsMasterDB = new BelriniaQAAnsMasterDB();
                BelriniaQAAnsMasterList objBelriniaQAAnsMaster = null;
                try
                {
                    // One master lookup runs per test, keyed by its HydrantTestID, and only the
                    // first master row per test is kept. For example, tests 11 and 12 with a
                    // master found only for 11 give one master.
                    if (objHydrantTestList != null && objHydrantTestList.Count > 0)
                    {
                        for (i = 0; i < objHydrantTestList.Count; i++)
                        {
                            objBelriniaQAAnsMaster = objBelriniaQAAnsMasterDB.SelectByRefID(objHydrantTestList[i].HydrantTestID);
                            if (objBelriniaQAAnsMaster != null && objBelriniaQAAnsMaster.Count > 0)
                            {                           
                                // Appended to the list created at the top, so masters stay in test
                                // order.
                                objInspectionPacket.ListBelriniaQAAnsMaster.Add(objBelriniaQAAnsMaster[0]);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                BelriniaQAAnsDB objBelriniaQAAnsDB = new BelriniaQAAnsDB();
                BelriniaQAAnsList objBelriniaQAAnsList = null;
                try
                {
                    // Unlike the permit builders, answers are collected for every master and
                    // appended into one flat list. For example, two masters with 4 and 3 answers
                    // give 7 answers.
                    if (objInspectionPacket.ListBelriniaQAAnsMaster != null && objInspectionPacket.ListBelriniaQAAnsMaster.Count > 0)
                    {
                        for (i = 0; i < objInspectionPacket.ListBelriniaQAAnsMaster.Count; i++)
                        {
                            // Each master's answers are fetched by its AnsMasterID.
                            objBelriniaQAAnsList = objBelriniaQAAnsDB.SelectByMaterID(objInspectionPacket.ListBelriniaQAAnsMaster[i].AnsMasterID);
                            if (objBelriniaQAAnsList != null && objBelriniaQAAnsList.Count > 0)
                            {
                                for (int j = 0; j < objBelriniaQAAnsList.Count; j++)
                                {
                                    // Answers are added in master order, then in query order
                                    // within each master.
                                    objInspectionPacket.ListBelriniaQAAns.Add(objBelriniaQAAnsList[j]);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }               
                //end of Packet collection for Checklist Table

            }
            catch (ZENDATROException ex)
            {
                // As in the permit builders, a ZENDATROException is logged and swallowed, and the
                // packet returned.
                ZENDATROLog.Debug(ex.Message);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug(ex.Message);
                throw ex;
            }
            return objInspectionPacket;
        }

        /// <summary>
        /// Get an inspection packet for a specific hydrant id
        /// </summary>
        /// <param name="HydrantID">ID for which the packet is required</param>
        /// <returns>InspectionPacket object</returns>
        public InspectionPacket GetAddorEditHydrantByHydrantID(long HydrantID)
        {
            // Returns a packet carrying only hydrant rows; every other list is left as the
            // InspectionPacket constructor sets it.
            InspectionPacket objInspectionPacket = new InspectionPacket();
            int i = 0;
            HydrantDB objHydrantDB = new HydrantDB();
            HydrantList objHydrantList = null;
            
            try
            {
                // The hydrant rows are read by HydrantID, and errors are rethrown without logging.
                objHydrantList = objHydrantDB.GetCompletedHydrantList(HydrantID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            try
            {
                // A null or empty result returns a packet with no ListHydrant set.
                if (objHydrantList != null && objHydrantList.Count > 0)
                {
                    // Created only when rows exist.
                    objInspectionPacket.ListHydrant = new HydrantList();
                    for (i = 0; i < objHydrantList.Count; i++)
                    {
                        objInspectionPacket.ListHydrant.Add(objHydrantList[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // No other section is filled, so this packet holds hydrant data only.
            return objInspectionPacket;
        }


        /// <summary>
        /// Get an inspection packet for a Add hydrant HydrantID
        /// </summary>
        /// <param name="HydrantID">ID for which the packet is required</param>
        /// <returns>InspectionPacket object</returns>
        public InspectionPacket GetAddHydrantPacket(long HydrantID)
        {
            // Shaped like GetAddorEditHydrantByHydrantID; only the query differs.
            InspectionPacket objInspectionPacket = new InspectionPacket();
            int i = 0;
            HydrantDB objHydrantDB = new HydrantDB();
            HydrantList objHydrantList = null;

            try
            {
                // Uses GetAddHydrantList instead of GetCompletedHydrantList.
                objHydrantList = objHydrantDB.GetAddHydrantList(HydrantID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            try
            {
                if (objHydrantList != null && objHydrantList.Count > 0)
                {
                    // ListHydrant is set only when at least one row came back.
                    objInspectionPacket.ListHydrant = new HydrantList();
                    for (i = 0; i < objHydrantList.Count; i++)
                    {
                        objInspectionPacket.ListHydrant.Add(objHydrantList[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objInspectionPacket;
        }

        /// <summary>
        /// Delete the record from the Device database
        /// </summary>
        /// <param name="objDAL"></param>
        /// <param name="RegID"></param>
        /// <param name="IncludeRegData"></param>
        public void ManageDelete(ref DALUtil objDAL, long RegID, bool IncludeRegData, short Is2018)
        {
            // all instance of object created should have scope during the ont is created.
            DALWhereList objHistoryCollection = new DALWhereList();
            // Matches RefID against RegID. Despite the variable name, it is used for the InsMore
            // and TxtAttach deletes.
            DALWhereList objCRInvoiceCollection = new DALWhereList();
            // Matches RegID and is used for InsDueTemp.
            DALWhereList objTxtAttachCollection = new DALWhereList();
            // Holds two conditions, IsInspected = 1 and the RegID, and is used for the due-row
            // delete in the non-full branch.
            DALWhereList objRegistraionIsInpectedCollection = new DALWhereList();
            DALWhereList objPhoneCollection = new DALWhereList();

            try
            {

                // This RegID condition serves most tables below, including InsHistory and
                // InsInspector.
                objHistoryCollection.Add("RegID", Operator.EQ, RegID);
                objCRInvoiceCollection.Add("RefID", Operator.EQ, RegID);
                // Both conditions go into one where list, so InsDue rows of this registration with
                // other IsInspected values are not matched by it.
                objRegistraionIsInpectedCollection.Add("IsInspected", Operator.EQ, 1);
                objRegistraionIsInpectedCollection.Add("RegID", Operator.EQ, RegID);               
                objTxtAttachCollection.Add("RegID", Operator.EQ, RegID);

                objPhoneCollection.Add("RegID", Operator.EQ, RegID);
                objPhoneCollection.Add("DeviceDB", Operator.EQ, 1);


                try
                {
                    // Fees are removed through InsFeeDB with the caller's DAL, before the history
                    // rows.
                    InsFeeDB objfeedb = new InsFeeDB();
                    // A failure here is swallowed, so history and the other rows are still deleted
                    // even when fees could not be.
                    objfeedb.DeleteFeeByReg(ref objDAL, RegID);
                }
                catch (Exception ex)
                { }

                // History and inspector rows are removed in both branches, before the
                // IncludeRegData split.
                objDAL.Delete("InsHistory", objHistoryCollection);
                objDAL.Delete("InsInspector", objHistoryCollection);
                
                // Delete all registration data then create record else caller will reset flags
                if (IncludeRegData)
                {
                    // With IncludeRegData every registration table is cleared by RegID, starting
                    // with the master and due rows.
                    objDAL.Delete("InsMaster", objHistoryCollection);
                    objDAL.Delete("InsDue", objHistoryCollection);
                    // The temp and mapping tables plus InsMore are cleared only when Is2018 is
                    // non-zero.
                    if (Is2018 != 0)
                    {
                        // InsDueTemp uses the RegID list, while InsMore below uses the RefID list.
                        objDAL.Delete("InsDueTemp", objTxtAttachCollection);
                        
                        objDAL.Delete("InsViolationTemp", objHistoryCollection);
                        
                        objDAL.Delete("ViolationDueMap", objHistoryCollection);

                       objDAL.Delete("InsMore", objCRInvoiceCollection);
                    }

                    // Violations go in both Is2018 cases.
                    objDAL.Delete("InsViolation", objHistoryCollection);

                    objDAL.Delete("InsOccupancy", objHistoryCollection);
                    objDAL.Delete("InsElevRoom", objHistoryCollection);
                    objDAL.Delete("InsElevator", objHistoryCollection);
                    objDAL.Delete("InsEscape", objHistoryCollection);
                    objDAL.Delete("InsFloor", objHistoryCollection);                    
                    objDAL.Delete("InsPermit", objHistoryCollection);

                    // TxtAttach is matched by RefID equal to the RegID.
                    objDAL.Delete("TxtAttach", objCRInvoiceCollection);

                    //Start of insert regestration Equipment Info 
                    objDAL.Delete("InsUtility", objHistoryCollection);
                    // The equipment tables are cleared the same way, by RegID.
                    objDAL.Delete("InsAlarm", objHistoryCollection);
                    objDAL.Delete("InsHood", objHistoryCollection);
                    objDAL.Delete("InsSprinkler", objHistoryCollection);
                    objDAL.Delete("InsFirepump", objHistoryCollection);
                    objDAL.Delete("InsStandpipe", objHistoryCollection);
                    objDAL.Delete("InsGenerator", objHistoryCollection);
                    objDAL.Delete("InsOther", objHistoryCollection);
                    //End of insert regestration Equipment Info 
                }
                else
                {
                    // Without IncludeRegData the registration data is kept. Only due rows marked
                    // IsInspected = 1 and violations with DeviceDB > 0 are removed.
                    objDAL.Delete("InsDue", objRegistraionIsInpectedCollection);
                    // A raw delete sent through GetCursor, with RegID's text inserted into the
                    // statement. The returned reader is not kept.
                    objDAL.GetCursor("Delete from InsViolation where RegID = " + RegID.ToString()+ " And DeviceDB >0");

                    if (Is2018 != 0)
                    {
                        // Temp, violation-temp and mapping rows for the registration are cleared
                        // only when Is2018 is non-zero.
                        objDAL.Delete("InsDueTemp", objTxtAttachCollection);
                        // Also sent through GetCursor as raw SQL.
                        objDAL.GetCursor("Delete from InsViolationTemp where RegID = " + RegID.ToString());
                        objDAL.GetCursor("Delete from ViolationDueMap where RegID = " + RegID.ToString());
                    }
                    
                 }


            }
            catch (ZENDATROException ex)
            {

                // Both catch blocks rethrow without logging, so the caller decides what a failed
                // delete means.
                throw ex;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        
        /// <summary>
        /// Reset flags for registration so that re download is possible
        /// </summary>
        /// <param name="objDAL"></param>
        /// <param name="RegID"></param>
        /// <param name="Is2018"></param>
        public void ManageReset(ref DALUtil objDAL, long RegID, short Is2018)
        {
            // Matches RegID and serves the ViolationDueMap, InsHistory and InsInspector deletes.
            DALWhereList objRegistraionCollection = new DALWhereList();
            string sqlViolation = null;
            string sqlViolationTemp = null;
                          
            try
            {
                string inspType = null;
                string[] selectedItems = null;
                string sqlCmd = null;
                InsHistoryDB objinshistDB = new InsHistoryDB();
                // Fetches the stored inspection-type text through the caller's DAL. Below it is
                // treated as a list separated by ';'.
                inspType = objinshistDB.GetSelectedInspectionType(ref objDAL, RegID);

                if (!string.IsNullOrEmpty(inspType))
                {
                    // Both branches split on ';' the same way. Text without ';' gives a
                    // one-element array, e.g. "A" gives {"A"}.
                    if (inspType.Contains(';'))
                    {
                        selectedItems = new string[inspType.Length];
                        selectedItems = inspType.Split(';');
                    }
                    else
                    {
                        selectedItems = new string[inspType.Length];
                        selectedItems = inspType.Split(';');
                    }
                }

                // selectedItems stays null when inspType is null or empty, so no violation rows
                // are deleted in that case.
                if (selectedItems != null && selectedItems.Length != 0)
                {
                   
                    if (Is2018 != 0)
                    {
                        // Doubles single quotes, then turns each ';' into a quote-comma-quote. For
                        // example, "A;B" becomes A','B, which the statement wraps as ('A','B'),
                        // and "O'X" becomes O''X.
                        inspType = inspType.Replace("'", "''").Replace(";", "','");
                        // Only violations whose InsType is in the stored selection are removed.
                        sqlViolation = "Delete from InsViolation where RegID = " + RegID.ToString() + " And InsType in ('" + inspType + "')";

                        sqlViolationTemp = "Delete from InsViolationTemp where RegID = " + RegID.ToString();                                               
                        sqlCmd = "begin ; " + sqlViolation + "; " + sqlViolationTemp + "; commit ;";
                        // The two statements run as separate Execute calls, first the violations
                        // and then the whole InsViolationTemp set for the registration.
                        objDAL.Execute(sqlViolation);
                        objDAL.Execute(sqlViolationTemp);
                    }
                    else if(Is2018 == 0)
                    {
                        // With Is2018 zero the same type filter is built, and only InsViolation is
                        // touched.
                        inspType = inspType.Replace("'", "''").Replace(";", "','");
                        sqlViolation = "Delete from InsViolation where RegID = " + RegID.ToString() + " And InsType in ('" + inspType + "')";
                        objDAL.Execute(sqlViolation);
                    }
                }

                // Due rows are removed only where IsInspected = 1 for this registration.
                DALWhereList objRegistraionIsInpectedCollection = new DALWhereList();
                objRegistraionIsInpectedCollection.Add("IsInspected", Operator.EQ, 1);
                objRegistraionIsInpectedCollection.Add("RegID", Operator.EQ, RegID);

                objDAL.Delete("InsDue", objRegistraionIsInpectedCollection);

                // The RegID condition is added here, after the due delete, and then reused by the
                // three deletes below.
                objRegistraionCollection.Add("RegID", Operator.EQ, RegID);
                if (Is2018 != 0)
                {
                    DALWhereList objTxtAttachCollection = new DALWhereList();                   
                    objTxtAttachCollection.Add("RegID", Operator.EQ, RegID);
                    
                    // The temp due rows and the mapping rows go only when Is2018 is non-zero.
                    objDAL.Delete("InsDueTemp", objTxtAttachCollection);
                    objDAL.Delete("ViolationDueMap", objRegistraionCollection);
                }
                // History and inspector rows are removed last, after the due and violation
                // cleanup.
                objDAL.Delete("InsHistory", objRegistraionCollection);
                objDAL.Delete("InsInspector", objRegistraionCollection);
                
               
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
                // The references are cleared in finally, whether or not a delete failed.
                objRegistraionCollection = null;
                sqlViolation = null;
                sqlViolationTemp = null;
            }
        }
        
        /// <summary>
        /// Undoes the device copy of one permit inspection: its permit is marked, then the due,
        /// history, inspection and reason rows keyed by the inspection id are deleted.
        /// </summary>
        public void ResetPermitData(ref DALUtil objDAL, long RefID)
        {
            try
            {
                // Sets custom2 to 'print' on the permit that owns this permit inspection, found
                // through a subquery on InspermitInspection.
                objDAL.GetCursor("update Inspermit set custom2= 'print' where permitID = (select permitID from InspermitInspection where permitInspectionID = " + RefID.ToString()+ ")");
                // Each delete here passes a full SQL statement to Delete, not the
                // table-plus-where-list form used elsewhere.
                objDAL.Delete("Delete from InsDue where Refid = " + RefID.ToString());
                objDAL.Delete("Delete from InsHistory where Refid = " + RefID.ToString());
                // The inspection row itself goes before its reasons.
                objDAL.Delete("Delete from InsPermitInspection where PermitInspectionid = " + RefID.ToString());
                objDAL.Delete("Delete from InsPermitInsReason where PermitInspectionid = " + RefID.ToString());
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
        /// Clears the device data of one hydrant, where RefID is the hydrant id.
        /// </summary>
        public void ResetHydrantData(ref DALUtil objDAL, long RefID)
        {
            try
            {
               
                // Only due rows with Isinspected = 1 are removed; other due rows for this RefID
                // stay.
                objDAL.Delete("Delete from InsDue where Isinspected = 1 and  Refid = " + RefID.ToString());
                objDAL.Delete("Delete from InsHistory where Refid = " + RefID.ToString());               
                // HydrantTest is matched on HydrantID, so RefID here must be a hydrant id.
                objDAL.Delete("Delete from HydrantTest where HydrantID = " + RefID.ToString());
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
        /// Delete all the records in the Device database
        /// </summary>
        /// <param name="objDAL"></param>
        public void ManageDeleteAll(ref DALUtil objDAL, short Is2018)
        {
            try
            {
                // Start and end log lines bracket the deletes, so a missing end line shows a
                // delete failed.
                ZENDATROLog.Debug("ManageDeleteAll methos calling ", "InspectionPacketDB");
                // Each statement has no where clause and empties its whole table.
                objDAL.Delete("Delete from  InsDue");
                objDAL.Delete("Delete from  InsViolation");

                // The three temp and mapping tables are emptied only when Is2018 is non-zero.
                if (Is2018 != 0)
                {
                    objDAL.Delete("Delete from InsDueTemp");                    
                    objDAL.Delete("Delete from  InsViolationTemp");
                    objDAL.Delete("Delete from  ViolationDueMap");
                }
               
                // History and invoice tables, the item codes, images and fee tables are emptied
                // next.
                objDAL.Delete("Delete from  InsHistory");
                objDAL.Delete("Delete from CRInvoice");
                objDAL.Delete("Delete from CrInvoiceDtl");
                objDAL.Delete("Delete from CrItemCode");
                objDAL.Delete("Delete from ZENDATROImageStore");
                objDAL.Delete("Delete from InsFee");
                objDAL.Delete("Delete from InsFeeTrigger");

                //Insert on 23-07-2015 as New tables added
                objDAL.Delete("Delete from Inspermit");
                // The permit tables are emptied, parent first.
                objDAL.Delete("Delete from InspermitDtl");
                objDAL.Delete("Delete from InspermitInspection");

                // Inspectors are emptied last.
                objDAL.Delete("Delete from InsInspector");
                //End of Insert on 23-07-2015 as New tables added
                ZENDATROLog.Debug("ManageDeleteAll methos calling is completed", "InspectionPacketDB");


            }
            catch (ZENDATROException ex)
            {
                // Logged with its message and rethrown, so the caller sees which delete stopped
                // the run.
                ZENDATROLog.Debug(ex.Message, "InspectionPacketDB");
                throw ex;
            }
            catch (Exception ex)
            {

                ZENDATROLog.Debug(ex.Message, "InspectionPacketDB");
                throw ex;
            }
        }

        /// <summary>
        /// Delete the Inspector List for InspectionHistoryID
        /// </summary>
        /// <param name="objDAL"></param>
        public void ManageDeleteInspector(ref DALUtil objDAL, long HistoryID)
        {
            try
            {
                ZENDATROLog.Debug("ManageDelete Inspector based on HisttoryID " + HistoryID.ToString() + " InspectionPacketDB");
                // Deletes only the inspectors of one history row, leaving that history row in
                // place.
                objDAL.Delete("Delete from  InsInspector where InsHistoryID = " + HistoryID.ToString());
            }
            catch (ZENDATROException ex)
            {
                // Logged under the "InsInspector" tag before rethrowing.
                ZENDATROLog.Debug(ex.Message, "InsInspector");
                throw ex;
            }
            catch (Exception ex)
            {

                ZENDATROLog.Debug(ex.Message, "InsInspector");
                throw ex;
            }
        }


        /// <summary>
        /// Delete all the records in the Device database
        /// </summary>
        /// <param name="objDAL"></param>
        public void ManageDeleteAll(ref DALUtil objDAL, bool IsHydrant)
        {
            try
            {
                ZENDATROLog.Debug("ManageDeleteAll methos calling ", "InspectionPacketDB");
                
                // This overload clears only the due, history and hydrant-test tables.
                objDAL.Delete("Delete from  InsDue"); 
                objDAL.Delete("Delete from  InsHistory");               
                // HydrantTest is emptied entirely, not per hydrant.
                objDAL.Delete("Delete from HydrantTest");
                ZENDATROLog.Debug("ManageDeleteAll methos calling is finished ", "InspectionPacketDB");
            }
            catch (ZENDATROException ex)
            {
                ZENDATROLog.Debug(ex.Message, "InspectionPacketDB");
                throw ex;
            }
            catch (Exception ex)
            {

                ZENDATROLog.Debug(ex.Message, "InspectionPacketDB");
                throw ex;
            }
        }

        /// <summary>
        /// Delete the records in the Device database for specified address
        /// </summary>
        /// <param name="objDAL"></param>
        public void ManageDeleteBYAddress(ref DALUtil objDAL, Int64 StreetId, string Premise, string AptNo)
        {
            // Built from whichever address parts are present, and shared by all three deletes.
            DALWhereList objWhereList = new DALWhereList();

            try
            {
                // A long always converts to non-empty text, so the StreetID condition is added on
                // every call.
                if (!string.IsNullOrEmpty(StreetId.ToString()))
                {
                    objWhereList.Add("StreetID", Operator.EQ, StreetId);
                }

                // Premise and AptNo are added only when non-empty. For example, StreetId 100 with
                // Premise "12" and no AptNo deletes rows with StreetID 100 and Premise "12",
                // whatever their AptNo.
                if (!string.IsNullOrEmpty(Premise))
                {
                    objWhereList.Add("Premise", Operator.EQ, Premise);
                }

                if (!string.IsNullOrEmpty(AptNo))
                {
                    objWhereList.Add("AptNo", Operator.EQ, AptNo);
                }
                // The same where list is applied to the address flag, contact and hazmat flag
                // tables, in that order.
                objDAL.Delete("GCAddrFlag", objWhereList);

                objDAL.Delete("GCContacts", objWhereList);

                objDAL.Delete("GCHazMatFlag", objWhereList);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Dropped in finally, whatever the outcome.
                objWhereList = null;
            }
        }

        /// <summary>
        /// Delete the images for the Violation ID from the Device database
        /// </summary>
        /// <param name="objDAL"></param>
        /// <param name="ViolationID"></param>
        public void DeleteImageStrore(ref DALUtil objDAL, long ViolationID)
        {
            try
            {
                DALWhereList objViolationCollection = new DALWhereList();
                DALWhereList objRegistraionCollection = new DALWhereList();

                // Images are matched by RefID equal to the violation id, and all of them are
                // removed.
                objViolationCollection.Add("RefID", Operator.EQ, ViolationID);
                objDAL.Delete("ZENDATROImageStore", objViolationCollection);               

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
        /// Retrieve the list of modified registration ids
        /// </summary>
        public List<string> IsRegistrationChanged()
        {
            // Assigned a new DALUtil for each table in the loop. The finally block closes
            // whichever one it holds at the end.
            DALUtil objDALUtil = null;
            List<string> lstModifiedRegID = new List<string>();
            List<string> lstTempRegID = new List<string>();
           
            try
            {
                // InsFirepump appears twice, so its ids are read twice; the Distinct at the end
                // removes the repeats.
                string[] strArrTable = new string[] { "InsUtility", "InsAlarm", "InsHood", "InsSprinkler", "InsFirepump", "InsStandpipe", "InsGenerator", "InsOther", "InsOccupancy", "InsElevRoom", "InsElevator", "InsFirepump", "InsEscape", "InsLockbox", "InsAtrium", "InsFloor", "InsMaster", "GcContacts", "TxtAttach", "ZENDATROImageStore", "TxtMaster", "GcAddrFlag", "GcHazMatFlag" };

                int count = strArrTable.Length;
                // Tables are scanned in array order, and the ids are appended to one list.
                for (int i = 0; i < count; i++)
                {
                    // Each table is read in its own try with an empty catch, so a table that fails
                    // is skipped and the scan goes on.
                    try
                    {
                        // TxtAttach, TxtMaster and ZENDATROImageStore carry the registration in
                        // RefID. The Gc* tables have no RegID and are mapped to one through
                        // InsMaster by address. Every other table is read by its RegID column.
                        if (strArrTable[i] == "TxtAttach" || strArrTable[i] == "TxtMaster")
                        {
                            objDALUtil = new DALUtil();
                            lstTempRegID = GetRefID(strArrTable[i], ref objDALUtil);
                        }
                        else if (strArrTable[i] == "GcContacts")
                        {
                            objDALUtil = new DALUtil();
                            lstTempRegID = GetContactRegID(ref objDALUtil);
                        }
                        else if (strArrTable[i] == "ZENDATROImageStore")
                        {
                            objDALUtil = new DALUtil();
                            lstTempRegID = GetImgRefID("ZENDATROImageStore", ref objDALUtil); 
                        }
                        else if (strArrTable[i] == "GcAddrFlag")
                        {
                            objDALUtil = new DALUtil();
                            lstTempRegID = GetGcAddrFlagRegID(ref objDALUtil);
                        }
                        else if (strArrTable[i] == "GcHazMatFlag")
                        {
                            objDALUtil = new DALUtil();
                            lstTempRegID = GetGcHazmatFlagRegID(ref objDALUtil);
                        }
                        else
                        {
                            objDALUtil = new DALUtil();
                            lstTempRegID = GetRegID(strArrTable[i], ref objDALUtil);
                        }

                        // The helpers return null when their cursor is null, so both null and
                        // empty are skipped.
                        if (lstTempRegID != null && lstTempRegID.Count > 0)
                        {
                            lstModifiedRegID.AddRange(lstTempRegID);
                        }
                    }
                    catch (Exception)
                    {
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
                if (objDALUtil != null)
                {
                    objDALUtil.Close();
                }

            }

            // Duplicates are removed before returning; for example, ids "5", "7", "5" give two
            // entries.
            return lstModifiedRegID.Distinct().ToList();
        }

        /// <summary>
        /// To return the count for the number of modified violation images
        /// </summary>
        /// <param name="objDAL"></param>
        /// <param name="TableName"></param>
        public int GetCount(ref DALUtil objDAL, string TableName)
        {
            try
            {
                // Counts rows with DeviceDB > 0 in the named table. TableName goes straight into
                // the SQL, so it must name a table with a DeviceDB column.
                string sqlString = "select count(DeviceDB) from " + TableName + " where DeviceDB >0 ";

                object objCount = objDAL.GetUniq(sqlString);
                if (objCount != null)
                {
                    // Convert.ToInt32 turns the scalar result into an int.
                    return Convert.ToInt32(objCount);
                }
                else
                {
                    // A null result is reported as zero rows.
                    return 0;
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
        }

        /// <summary>
        /// Get the Registration id's from each table that was modified on the device
        /// </summary>
        public List<string> GetModifiedRegIDs()
        {
            DALUtil objDALutil = null;
            List<string> lstReg = null;
            List<string> lstModifiedRegID = new List<string>();
            try
            {
                // Lists the same tables as IsRegistrationChanged except GcContacts and TxtAttach,
                // so changes seen only in those two tables are not reported here.
                string[] strArrTable = new string[] { "InsUtility", "InsAlarm", "InsHood", "InsSprinkler", "InsFirepump", "InsStandpipe", "InsGenerator", "InsOther", "InsOccupancy", "InsElevRoom", "InsElevator", "InsFirepump", "InsEscape", "InsLockbox", "InsAtrium", "InsFloor", "InsMaster", "ZENDATROImageStore", "TxtMaster", "GcAddrFlag", "GcHazMatFlag" };

                int count = strArrTable.Length;
                // Reset before the loop, so the list holds only this scan's ids.
                lstModifiedRegID = new List<string>();
                for (int i = 0; i < count; i++)
                {
                    try
                    {
                        // TxtMaster is the only table read by RefID here. ZENDATROImageStore uses
                        // the RefType-filtered reader, and the flag tables are mapped by address.
                        if (strArrTable[i] == "TxtMaster")
                        {
                            objDALutil = new DALUtil();
                            lstReg = GetRefID(strArrTable[i], ref objDALutil);
                        }
                        else if (strArrTable[i] == "ZENDATROImageStore")
                        {
                            objDALutil = new DALUtil();
                            lstReg = GetImgRefID("ZENDATROImageStore", ref objDALutil);
                        }
                        else if (strArrTable[i] == "GcAddrFlag")                 
                        {
                            objDALutil = new DALUtil();
                            lstReg = GetGcAddrFlagRegID(ref objDALutil);
                        }
                        else if (strArrTable[i] == "GcHazMatFlag")
                        {
                            objDALutil = new DALUtil();
                            lstReg = GetGcHazmatFlagRegID(ref objDALutil);
                        }
                        else
                        {
                            objDALutil = new DALUtil();
                            lstReg = GetRegID(strArrTable[i], ref objDALutil);
                        }

                        // Null and empty results add nothing.
                        if (lstReg != null && lstReg.Count > 0)
                        {
                            lstModifiedRegID.AddRange(lstReg);
                        }
                    }
                    catch (Exception ex)
                    { }
                }

                // get list of distinct registration id
                lstModifiedRegID = lstModifiedRegID.Distinct().ToList();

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
                if (objDALutil != null)
                {
                    objDALutil.Close();
                }
            }
            // The list holds distinct registration ids as strings.
            return lstModifiedRegID;
        }

        /// <summary>
        /// Get the registration id from the specified table
        /// </summary>
        /// <param name="TableName"></param>
        public List<string> GetRegID(string TableName, ref DALUtil objDALutil)
        {
            // Stays null when the cursor is null, so callers must test for null as well as for an
            // empty list.
            List<string> lstRegID = null;
            IDataReader objDr = null;
            try
            {
                // TableName is inserted into the SQL text, so it must name a table with RegID and
                // DeviceDB columns.
                string strSelect = "select RegID from " + TableName + " where DeviceDB  > 0 ";
                objDr = objDALutil.GetCursor(strSelect);
                if (objDr != null)
                {
                    lstRegID = new List<string>();
                    while (objDr.Read())
                    {
                        if (DALUtil.IsValueNull(objDr.GetValue(0)))
                        {
                            // Ids are returned as text; for example, 1234 becomes "1234".
                            lstRegID.Add(objDr.GetInt64(0).ToString());
                        }
                    }

                    // The reader is closed inside the null-check block, and only under a global
                    // connection.
                    if (objDALutil.UseGlobalConnection && !objDr.IsClosed)
                    {
                        objDr.Close();
                    }
                }
            }
            catch (ZENDATROException ex)
            {

                throw ex;
            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug("InspectionPacketDB", ex.ToString());
                throw ex;
            }

            return lstRegID;
        }

        /// <summary>
        /// Get the reference id from the specified table
        /// </summary>
        /// <param name="TableName"></param>
        public List<string> GetRefID(string TableName, ref DALUtil objDALutil)
        {
            // Null when the cursor is null, as in GetRegID.
            List<string> lstRefID = null;
            IDataReader objDr = null;
            try
            {
                // Same shape as GetRegID, but reads the RefID column.
                string strSelect = "select RefID from " + TableName + " where DeviceDB  > 0 ";

                objDr = objDALutil.GetCursor(strSelect);
                if (objDr != null)
                {
                    lstRefID = new List<string>();
                    while (objDr.Read())
                    {
                        if (DALUtil.IsValueNull(objDr.GetValue(0)))
                        {
                            // RefID is returned as text, the same form GetRegID uses, so the two
                            // results can be merged.
                            lstRefID.Add(objDr.GetInt64(0).ToString());
                        }
                    }

                    if (objDALutil.UseGlobalConnection && !objDr.IsClosed)
                    {
                        objDr.Close();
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
            return lstRefID;
        }

         public List<string> GetRefIDForRegImg(string TableName)
        {
            List<string> lstRefID = null;
            IDataReader objDr = null;
            // Creates its own DALUtil rather than taking the caller's, unlike GetImgRefID.
            DALUtil objDALUtil = new DALUtil();
            try
            {
                // Only rows with RefType 40 and DeviceDB > 0 are read.
                string strSelect = "select RefID from " + TableName + " where RefType = 40 and DeviceDB  > 0 ";               
                objDr = objDALUtil.GetCursor(strSelect);
                if (objDr != null)
                {
                    lstRefID = new List<string>();
                    while (objDr.Read())
                    {
                        if (DALUtil.IsValueNull(objDr.GetValue(0)))
                        {
                            lstRefID.Add(objDr.GetInt64(0).ToString());
                        }
                    }

                    if (objDALUtil.UseGlobalConnection && !objDr.IsClosed)
                    {
                        objDr.Close();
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
            return lstRefID;
        }

         /// <summary>
         /// Same query as GetRefIDForRegImg, run on a DALUtil supplied by the caller.
         /// </summary>
         public List<string> GetImgRefID(string TableName,ref DALUtil objDALUtil) 
        {
            List<string> lstRefID = null;
            IDataReader objDr = null;
            try
            {
                // The RefType 40 filter means other image types in the table are not counted as
                // registration changes.
                string strSelect = "select RefID from " + TableName + " where RefType = 40 and DeviceDB  > 0 ";     
                objDr = objDALUtil.GetCursor(strSelect);
                if (objDr != null)
                {
                    lstRefID = new List<string>();
                    while (objDr.Read())
                    {
                        if (DALUtil.IsValueNull(objDr.GetValue(0)))
                        {
                            lstRefID.Add(objDr.GetInt64(0).ToString());
                        }
                    }

                    if (objDALUtil.UseGlobalConnection && !objDr.IsClosed)
                    {
                        objDr.Close();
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
            return lstRefID;
        }

        public List<string> GetContactRegID(ref DALUtil objDALUitl)
        {
            List<string> lstRegID = null;
            IDataReader objDr = null;
            try
            {
                // Maps each device-flagged contact to a registration by address. StreetID must
                // match; Premise and AptNo count as equal when both are null or empty, and
                // otherwise must match exactly. For example, a contact with Premise '' matches an
                // InsMaster row whose Premise is null.
                string strSelect = "select IM.RegID from GCContacts GC " +
                  " left outer join Insmaster IM on GC.StreetID = IM.StreetID and " +
                  " case when (GC.Premise is null or GC.Premise = '' ) then (IM.Premise is null or IM.Premise = '' ) else  (IM.Premise = GC.Premise) end and " +
                  " case when (GC.AptNo is null or GC.AptNo = '') then (IM.AptNo is null or IM.AptNo = '' ) else  (IM.AptNo =GC.AptNo) end " +
                  " where GC.DeviceDB  > 0 ";

                objDr = objDALUitl.GetCursor(strSelect);
                if (objDr != null)
                {
                    lstRegID = new List<string>();
                    while (objDr.Read())
                    {
                        // With the left outer join, a contact matching no InsMaster row still
                        // yields a row, with a null RegID in column zero.
                        if (DALUtil.IsValueNull(objDr.GetValue(0)))
                        {
                            lstRegID.Add(objDr.GetInt64(0).ToString());
                        }
                    }

                    if (objDALUitl.UseGlobalConnection && !objDr.IsClosed)
                    {
                        objDr.Close();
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
            return lstRegID;
        }

        public List<string> GetGcAddrFlagRegID(ref DALUtil objDALUitl)
        {
            List<string> lstRegID = null;
            IDataReader objDr = null;
           
            try
            {
               

                // Same address mapping as GetContactRegID, applied to GcAddrFlag rows with
                // DeviceDB > 0.
                string strSelect = "select IM.RegID from GcAddrFlag GC " +
                  " left outer join Insmaster IM on GC.StreetID = IM.StreetID and " +
                  " case when (GC.Premise is null or GC.Premise = '' ) then (IM.Premise is null or IM.Premise = '' ) else  (IM.Premise = GC.Premise) end and " +
                  " case when (GC.AptNo is null or GC.AptNo = '') then (IM.AptNo is null or IM.AptNo = '' ) else  (IM.AptNo =GC.AptNo) end " +
                  " where GC.DeviceDB  > 0 ";

                objDr = objDALUitl.GetCursor(strSelect);
                if (objDr != null)
                {
                    lstRegID = new List<string>();
                    while (objDr.Read())
                    {
                        if (DALUtil.IsValueNull(objDr.GetValue(0)))
                        {
                            lstRegID.Add(objDr.GetInt64(0).ToString());
                        }
                    }

                    if (objDALUitl.UseGlobalConnection && !objDr.IsClosed)
                    {
                        objDr.Close();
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
            return lstRegID;
        }

        public List<string> GetGcHazmatFlagRegID(ref DALUtil objDALUitl)
        {
            List<string> lstRegID = null;
            IDataReader objDr = null;
            
            try
            {
                

                // Same address mapping again, for GcHazMatFlag rows.
                string strSelect = "select IM.RegID from GcHazMatFlag GC " +
                  " left outer join Insmaster IM on GC.StreetID = IM.StreetID and " +
                  " case when (GC.Premise is null or GC.Premise = '' ) then (IM.Premise is null or IM.Premise = '' ) else  (IM.Premise = GC.Premise) end and " +
                  " case when (GC.AptNo is null or GC.AptNo = '') then (IM.AptNo is null or IM.AptNo = '' ) else  (IM.AptNo =GC.AptNo) end " +
                  " where GC.DeviceDB  > 0 ";

                objDr = objDALUitl.GetCursor(strSelect);
                if (objDr != null)
                {
                    lstRegID = new List<string>();
                    while (objDr.Read())
                    {
                        if (DALUtil.IsValueNull(objDr.GetValue(0)))
                        {
                            lstRegID.Add(objDr.GetInt64(0).ToString());
                        }
                    }

                    if (objDALUitl.UseGlobalConnection && !objDr.IsClosed)
                    {
                        objDr.Close();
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
            return lstRegID;
        }

        public List<string> GetPhoneRegID(ref DALUtil objDAL)
        {
            List<string> lstRegID = null;
            IDataReader objDr = null;
            try
            {
                // Phones are linked to a contact when AssocID equals either the contact's
                // GcContactID or its RefID, and then mapped to a registration by address. The
                // DeviceDB filter is on the contact, not on the phone row.
                string strSelect = "select IM.RegID from PhoneNumber PH" +
                                   " left outer join GcContacts GC on PH.AssocID = GC.GcContactID or PH.AssocID = GC.RefID" +
                                   " left outer join Insmaster IM on GC.StreetID = IM.StreetID " +
                                   " and case when (GC.Premise is null or GC.Premise ='') then (IM.Premise is null or IM.Premise ='') else  (IM.Premise = GC.Premise) end " +
                                   " and case when (GC.AptNo is null  or GC.AptNo ='') then (IM.AptNo is null or IM.AptNo ='' ) else  (IM.AptNo =GC.AptNo) end " +
                                   " where GC.DeviceDB  >0 ";

                objDr = objDAL.GetCursor(strSelect);
                if (objDr != null)
                {
                    lstRegID = new List<string>();
                    while (objDr.Read())
                    {
                        if (DALUtil.IsValueNull(objDr.GetValue(0)))
                        {
                            // Each matching phone adds one id, so duplicates are possible and are
                            // not removed here.
                            lstRegID.Add(objDr.GetInt64(0).ToString());
                        }
                    }

                    if (objDAL.UseGlobalConnection && !objDr.IsClosed)
                    {
                        objDr.Close();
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
            return lstRegID;
        }

        /// <summary>
        /// Get a regitrationpacket for the Device database data which was not sent
        /// </summary>
        /// <param name="RegID"></param>
        public InsRegistrationPacket GetRegistrationChanges(long RegID, int jurisID, short Is2018)
        {
            // Each section is one query whose result is stored straight into the packet. They run
            // in sequence, and the first failure aborts the whole packet.
            InsRegistrationPacket objInsRegistrationPacket = new InsRegistrationPacket();
            try
            {
                InsAlarmDB objInsAlarmDB = new InsAlarmDB();
                // Alarm and utility rows are read by RegID with no Is2018 variant.
                objInsRegistrationPacket.ListInsAlarm = objInsAlarmDB.SelectAllAlarmByList(RegID);

                InsUtilityDB objInsUtilityDB = new InsUtilityDB();
                objInsRegistrationPacket.ListInsUtility = objInsUtilityDB.SelectAllInsUtilityByList(RegID);

                InsHoodDB objInsHoodDB = new InsHoodDB();
                objInsRegistrationPacket.ListInsHood = objInsHoodDB.SelectRegInsHoodList(RegID);

                InsSprinklerDB objInsSprinklerDB = new InsSprinklerDB();
                // Non-zero Is2018 runs SelectAllSprinklerByList, and zero runs the 16 variant.
                if (Is2018 != 0)
                {
                    objInsRegistrationPacket.ListInsSprinkler = objInsSprinklerDB.SelectAllSprinklerByList(RegID);
                }
                else
                {
                    objInsRegistrationPacket.ListInsSprinkler = objInsSprinklerDB.SelectAllSprinklerByList16(RegID);
                }

                InsFirepumpDB objInsFirepumpDB = new InsFirepumpDB();
                objInsRegistrationPacket.ListInsFirepump = objInsFirepumpDB.SelectAllFirepumpList(RegID);

                InsStandpipeDB objInsStandpipeDB = new InsStandpipeDB();
                objInsRegistrationPacket.ListInsStandpipe = objInsStandpipeDB.SelectAllStandpipeList(RegID);

                InsGeneratorDB objInsGeneratorDB = new InsGeneratorDB();
                objInsRegistrationPacket.ListInsGenerator = objInsGeneratorDB.SelectRegInsGeneratorList(RegID);

                InsOtherDB objInsOtherDB = new InsOtherDB();
                objInsRegistrationPacket.ListInsOther = objInsOtherDB.SelectAllOtherByList(RegID);

                InsOccupancyDB objInsOccupancyDB = new InsOccupancyDB();
                objInsRegistrationPacket.ListInsOccupancy = objInsOccupancyDB.SelectAllOccupancyByList(RegID);

                InsElevRoomDB objInsElevRoomDB = new InsElevRoomDB();
                objInsRegistrationPacket.ListInsElevRoom = objInsElevRoomDB.SelectAllElevRoomByList(RegID);

                InsElevatorDB objInsElevatorDB = new InsElevatorDB();
                objInsRegistrationPacket.ListInsElevator = objInsElevatorDB.SelectAllElevByList(RegID);

                //Added new Class for Void Feature on Aug 27 2014
                InsEscapeDB objInsEscapeDB = new InsEscapeDB();
                // Only Is2018 == 4 reads escapes with SelectAllEscapeByListFor2020. For example,
                // values 0, 1, 2 and 3 all call SelectAllEscapeByList.
                if (Is2018 >= 2)
                {
                    if (Is2018 == 4)
                    {
                        objInsRegistrationPacket.ListInsEscape = objInsEscapeDB.SelectAllEscapeByListFor2020(RegID);
                    }
                    else
                    {
                        objInsRegistrationPacket.ListInsEscape = objInsEscapeDB.SelectAllEscapeByList(RegID);
                    }
                }
                else
                {
                    objInsRegistrationPacket.ListInsEscape = objInsEscapeDB.SelectAllEscapeByList(RegID);
                }
               //Added new Class for Void Feature on Aug 27 2014

                //Start of code added new class for lockbox on Aug 01 2015
                InsLockboxDB objInsLockboxDB = new InsLockboxDB();

                // Lockbox uses the same non-zero and zero split as sprinklers.
                if (Is2018 != 0)
                {
                    objInsRegistrationPacket.ListInsLockbox = objInsLockboxDB.SelectAllLockboxByList(RegID);
                }
                else
                {
                    objInsRegistrationPacket.ListInsLockbox = objInsLockboxDB.SelectAllLockboxByList16(RegID);
                }
                //End of code added new class for lockbox on Aug 01 2015

                InsAtriumDB objInsAtriumDB = new InsAtriumDB();
                objInsRegistrationPacket.ListInsAtrium = objInsAtriumDB.SelectAllAtriumByList(RegID);

                InsFloorDB objInsFloorDB = new InsFloorDB();
                objInsRegistrationPacket.ListInsFloor = objInsFloorDB.SelectRegInsFloorList(RegID);

                ZENDATROImageStoreDB objZENDATROImageStoreDB = new ZENDATROImageStoreDB();
                // Image rows are read with DeviceSelect by RegID into a single packet field, not a
                // list field.
                objInsRegistrationPacket.objZENDATROImageStore = objZENDATROImageStoreDB.DeviceSelect(RegID);

                TxtDtlDB objTxtDtlDB = new TxtDtlDB();
                objInsRegistrationPacket.ListTxtDtl = objTxtDtlDB.SelectByList(RegID);

                TxtMasterDB objTxtMasterDB = new TxtMasterDB();
                objInsRegistrationPacket.ListTxtMaster = objTxtMasterDB.SelectByList(RegID);

                GcAddrFlagDB objGcAddrFlagDB = new GcAddrFlagDB();
                objInsRegistrationPacket.ListGcAddrFlag = objGcAddrFlagDB.SelectAllgcAddrFlag(RegID);

                GcHazMatFlagDB objGcHazMatFlagDB = new GcHazMatFlagDB();
                objInsRegistrationPacket.ListGcHazMatFlag = objGcHazMatFlagDB.SelectAllHazmatFlag(RegID);

                // Added Regs Attach. 
                TxtAttachDB objTxtAttachDB = new TxtAttachDB();
                // Attachments are read for the registration with 1 as the second argument.
                objInsRegistrationPacket.ListTxtAttach = objTxtAttachDB.GetRegDeviceAttachmentList(RegID,1);

                InsMasterDB objInsMasterDB = new InsMasterDB();
                // The master row is needed before InsMore can be attached to it.
                objInsRegistrationPacket.objInsMaster = objInsMasterDB.SelectInsMaster(RegID);

                // InsMore is attached only when a master row exists and Is2018 is non-zero.
                if (objInsRegistrationPacket.objInsMaster != null && Is2018 != 0)
                {
                    InsMasterDB objInsMoreDB = new InsMasterDB();
                    // Uses the InsMore list when it has rows, and otherwise an empty InsMoreList,
                    // so objInsMoreList is not null in this branch. The query can run up to three
                    // times.
                    objInsRegistrationPacket.objInsMaster.objInsMoreList =
                        objInsMoreDB.SelectInsMoreList(RegID) != null &&
                        objInsMoreDB.SelectInsMoreList(RegID).Count > 0 ? objInsMoreDB.SelectInsMoreList(RegID) : new InsMoreList();
                }

                // A number's text is never empty, so RegID, and jurisID on the next line, are
                // always copied as they are.
                objInsRegistrationPacket.RegID = !string.IsNullOrEmpty(RegID.ToString()) ? RegID : long.MinValue;
                objInsRegistrationPacket.JurisID = !string.IsNullOrEmpty(jurisID.ToString()) ? jurisID : int.MinValue;
                // The address parts are read by three separate queries on the same RegID.
                objInsRegistrationPacket.StreetID = objInsMasterDB.SelectStreetID(RegID);
                objInsRegistrationPacket.AptNo = objInsMasterDB.SelectAptNo(RegID);
                objInsRegistrationPacket.Premise = objInsMasterDB.SelectPremise(RegID);

            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objInsRegistrationPacket;
        }

        /// <summary>
        /// Reset the DeviceDB flags of the registration tables and clear the flag tables of its address
        /// </summary>
        /// <param name="RegID"></param>
        public void ResetReg(long RegID)
        {
            // One DALUtil runs every statement, and each update is its own Execute call.
            DALUtil objDAL = new DALUtil();
            try
            {
                // Clearing DeviceDb on the registration tables keeps these rows out of GetRegID
                // and the other DeviceDB > 0 scans.
                objDAL.Execute("update InsUtility set DeviceDb = 0 where RegID = " + RegID.ToString());
                objDAL.Execute("update InsAlarm set DeviceDb = 0 where RegID = " + RegID.ToString());
                objDAL.Execute("update InsHood set DeviceDb = 0 where RegID = " + RegID.ToString());
                objDAL.Execute("update InsSprinkler set DeviceDb = 0 where RegID = " + RegID.ToString());
                objDAL.Execute("update InsFirepump set DeviceDb = 0 where RegID = " + RegID.ToString());
                objDAL.Execute("update InsStandpipe set DeviceDb = 0 where RegID = " + RegID.ToString());
                objDAL.Execute("update InsGenerator set DeviceDb = 0 where RegID = " + RegID.ToString());
                objDAL.Execute("update InsOther set DeviceDb = 0 where RegID = " + RegID.ToString());
                objDAL.Execute("update InsOccupancy set DeviceDb = 0 where RegID = " + RegID.ToString());
                objDAL.Execute("update InsElevRoom set DeviceDb = 0 where RegID = " + RegID.ToString());
                objDAL.Execute("update InsElevator set DeviceDb = 0 where RegID = " + RegID.ToString());
                objDAL.Execute("update InsEscape set DeviceDb = 0 where RegID = " + RegID.ToString());
                objDAL.Execute("update InsLockbox set DeviceDb = 0 where RegID = " + RegID.ToString());
                objDAL.Execute("update InsFloor set DeviceDb = 0 where RegID = " + RegID.ToString());
                objDAL.Execute("update InsAtrium set DeviceDb = 0 where RegID = " + RegID.ToString());
                objDAL.Execute("update InsMaster set DeviceDb = 0 where RegID = " + RegID.ToString());
                
                // These three tables are keyed by RefID equal to the RegID, the column GetRefID
                // and GetImgRefID read.
                objDAL.Execute("update ZENDATROImageStore set DeviceDb = 0 where RefID = " + RegID.ToString());
                objDAL.Execute("update TxtMaster set DeviceDb = 0 where RefID = " + RegID.ToString());
                objDAL.Execute("update TxtDtl set DeviceDb = 0 where RefID = " + RegID.ToString());

                // These two deletes are limited to the address of this registration in InsMaster.
                DALWhereList objRegWhereList = new DALWhereList();
                // @RegID is the parameter name that RegAddressFilter and the TxtDtl delete both
                // refer to.
                objRegWhereList.Add("@RegID", Operator.EQ, RegID);
                // InsertEx runs the parameterised delete. For example, with RegID 42, the
                // GcAddrFlag rows at the address of InsMaster row 42 are removed.
                objDAL.InsertEx("delete from GcAddrFlag" + RegAddressFilter("GcAddrFlag"), objRegWhereList);
                objDAL.InsertEx("delete from GchazmatFlag" + RegAddressFilter("GchazmatFlag"), objRegWhereList);
                // This removes the device-made detail rows of this registration's notes and of the
                // flags deleted above; those of other registrations' notes and of flags still on
                // the device stay until their own upload.
                objDAL.InsertEx("delete from TxtDtl where devicedb=1 and not exists (select 1 from TxtMaster TM where TM.TxtID = TxtDtl.RefID and TM.RefID is not @RegID)" +
                    " and not exists (select 1 from GcAddrFlag GF where GF.AddrFlagID = TxtDtl.RefID) and not exists (select 1 from GchazmatFlag GH where GH.HazMatFlagID = TxtDtl.RefID)", objRegWhereList);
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

        private static string RegAddressFilter(string TableName)
        {
            return " where exists (select 1 from InsMaster IM where IM.RegID = @RegID" +
                " and " + TableName + ".StreetID = IM.StreetID and" +
                " case when (" + TableName + ".Premise is null or " + TableName + ".Premise = '') then (IM.Premise is null or IM.Premise = '') else (IM.Premise = " + TableName + ".Premise) end and" +
                " case when (" + TableName + ".AptNo is null or " + TableName + ".AptNo = '') then (IM.AptNo is null or IM.AptNo = '') else (IM.AptNo = " + TableName + ".AptNo) end)";
        }

        /// <summary>
        /// Settles one hydrant row after its upload result comes back.
        /// </summary>
        public void ResetHydrant(long HydrantID, InsResultPacket objInsResultPacket)
        {
            DALUtil objDAL = new DALUtil();
            try
            {
                // A positive HydrantID in the result re-keys the device row and takes the returned
                // number. For example, local id -3 with result id 5012 becomes 5012. Otherwise
                // only the flag is cleared.
                if (objInsResultPacket.HydrantID > 0)
                {
                    // "" + HydrantNo turns a null number into an empty string, and single quotes
                    // are doubled before the value goes into the SQL.
                    objDAL.Execute("update Hydrant set HydrantID =" + objInsResultPacket.HydrantID.ToString() + ", HydrantNbr = '" + ("" + objInsResultPacket.HydrantNo).Replace("'", "''") + "' , DeviceDb = 0 where HydrantID = " + HydrantID.ToString());
                }
                else
                {
                    objDAL.Execute("update Hydrant set DeviceDb = 0 where HydrantID = " + HydrantID.ToString());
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
                // The DAL made for this call is closed on every path.
                objDAL.Close();
            }
        }

        public void ResetHydrant(long HydrantID, InsDue objInsDue)
        {
            DALUtil objDAL = new DALUtil();
            InsDueDB objInsDueDB = new InsDueDB();
            try
            {
                // A positive RefID on the due row re-keys the hydrant to it and takes its number
                // from Custom1. The due row is then inserted through InsDueDB.
                if (objInsDue.RefID > 0)
                {
                    objDAL.Execute("update Hydrant set HydrantID =" + objInsDue.RefID.ToString() + ", HydrantNbr = '" + ("" + objInsDue.Custom1).Replace("'", "''") + "' , DeviceDb = 0 where HydrantID = " + HydrantID.ToString());
                    objInsDueDB.Insert(objInsDue);
                }
                else
                {
                    // Without a positive RefID the row keeps its id and only the flag is cleared.
                    objDAL.Execute("update Hydrant set DeviceDb = 0 where HydrantID = " + HydrantID.ToString());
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
                // This method's own DAL is closed in finally.
                objDAL.Close();
            }
        }

        /// <summary>
        /// to retrieve the records of In-Progress inspections
        /// </summary>
        public int RetrieveInProgressInspectionRegID()
        {
            int intCounts = int.MinValue;
            DALUtil objDAL = new DALUtil();
            string sqlStr = "";
            try
            {
                // Counts device histories in status '2', the status that the
                // completed-registration query leaves out.
                sqlStr = "Select Count(RegID) from Inshistory where DeviceDB = 1 and InsStatus = '2' ";
                object objCounts = objDAL.GetUniq(sqlStr);
                // A DBNull result, detected by its type name, is treated like null, and 0 is
                // returned.
                if ((objCounts != null) && ((objCounts.GetType()).ToString() != "System.DBNull"))
                {                   
                    return Convert.ToInt32(objCounts);
                }
                else
                {
                    return 0;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closed on every path, including after the early returns.
                objDAL.Close();
            }
        }


        /// <summary>
        /// to retrieve the records of cancelled inspections
        /// </summary>
        public int RetrieveCancelledInspectionRegID()
        {
            int intCounts = int.MinValue;
            DALUtil objDAL = new DALUtil();
            string sqlStr = "";

            try
            {
                // Counts device histories in status '3'.
                sqlStr = "Select Count(RegID) from Inshistory where DeviceDB = 1 and InsStatus = '3' ";
                object objCounts = objDAL.GetUniq(sqlStr);
                // Only null is checked here, not DBNull.
                if (objCounts != null)
                {
                    return Convert.ToInt32(objCounts);
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The DAL is closed in finally, as in the in-progress count.
                objDAL.Close();
            }
        }

        /// <summary>
        /// To retrieve the image ids of the violation images captured on the device
        /// </summary>
        public List<long> RetrieveDeviceViolationImageCount()
        {
            IDataReader objDr = null;
            // Returns a list of image ids, not a number. It is null when the cursor is null.
            List<long> lstRegID = null; ;
            DALUtil objDAL = new DALUtil();
            try
            {
                // Selects distinct image ids from ZENDATROImageStore joined to Inshistory and
                // InsReport through AssocID, filtered on DeviceDB = 1, RefType '42' and the
                // history status.
                string sqlStr = "select distinct IMS.ImgID from ZENDATROImageStore IMS" +
                    " left outer join Inshistory IH on IMS.AssocID = IH.RegID" +
                                   "  left outer join InsReport IR on IMS.AssocID = IR.RegID" +
                    " where IMS.DeviceDB = 1 and IMS.RefType = '42' and IH.InsStatus!=2 and IMS.AssocID = IH.RegID"
                                    + " or IMS.AssocID = IR.RegID ";


                objDr = objDAL.GetCursor(sqlStr);

                if (objDr != null)
                {
                    // Created only when a reader came back.
                    lstRegID = new List<long>();
                    while (objDr.Read())
                    {
                        if (DALUtil.IsValueNull(objDr.GetValue(0)))
                        {
                            lstRegID.Add(objDr.GetInt64(0));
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
                // The DAL is closed whether or not reading succeeded.
                objDAL.Close();
            }
            return lstRegID;
        }

        /// <summary>
        /// To retrieve the image ids of the violation images captured on the device for a registration
        /// </summary>
        public List<long> RetrieveDeviceViolationImageCount(long RegID)
        {
            IDataReader objDr = null;
            List<long> lstRegID = null; ;
            DALUtil objDAL = new DALUtil();
            try
            {
                // The registration is fixed by AssocID = RegID. The InsStatus != 2 test drops
                // images with no history row at all, since a null status fails the comparison.
                string sqlStr = "select distinct IMS.ImgID from ZENDATROImageStore IMS" +
                    " left outer join Inshistory IH on IMS.AssocID = IH.RegID" +
                    " where IMS.DeviceDB = 1 and IMS.RefType = '42' and IH.InsStatus!=2 and IMS.AssocID =" + RegID.ToString();


                objDr = objDAL.GetCursor(sqlStr);

                if (objDr != null)
                {
                    lstRegID = new List<long>();
                    while (objDr.Read())
                    {
                        // Ids are kept as longs here, not as strings.
                        if (DALUtil.IsValueNull(objDr.GetValue(0)))
                        {
                            lstRegID.Add(objDr.GetInt64(0));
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
                // The DAL is closed on every path.
                objDAL.Close();
            }
            return lstRegID;
        }


        /// <summary>
        /// Delete the record from the Device database
        /// </summary>
        /// <param name="objDAL"></param>
        /// <param name="RegID"></param>
        /// <param name="DeleteRegID"></param>
        public void ManageDeleteRegistration(ref DALUtil objDAL, long RegID, bool DeleteRegID, short Is2018)
        {
            // all instance of object created should have scope during the ont is created.
            DALWhereList objRegistraionCollection = new DALWhereList();
            DALWhereList objTxtAttachCollection = new DALWhereList();
            DALWhereList objTxtMasterCollection = new DALWhereList();
            DALWhereList objTxtDetailCollection = new DALWhereList();

            try
            {

                // Matches RegID for every registration table below except TxtAttach.
                objRegistraionCollection.Add("RegID", Operator.EQ, RegID);
                // TxtAttach is matched by RefID equal to the RegID.
                objTxtAttachCollection.Add("RefID", Operator.EQ, RegID);



                // Delete all registration data then create record else caller will reset flags
                if (DeleteRegID)
                {
                    // With DeleteRegID set, the master, building, floor and equipment tables are
                    // cleared by RegID.
                    objDAL.Delete("InsMaster", objRegistraionCollection);
                    objDAL.Delete("InsOccupancy", objRegistraionCollection);
                    objDAL.Delete("InsElevRoom", objRegistraionCollection);
                    objDAL.Delete("InsElevator", objRegistraionCollection);
                    objDAL.Delete("InsEscape", objRegistraionCollection);
                    objDAL.Delete("InsLockBox", objRegistraionCollection);
                    objDAL.Delete("InsAtrium", objRegistraionCollection);
                    objDAL.Delete("InsFloor", objRegistraionCollection);
                     // The attachments are removed together with the rest of the registration.
                     objDAL.Delete("TxtAttach", objTxtAttachCollection);

                    //Start of insert regestration Equipment Info 
                    objDAL.Delete("InsUtility", objRegistraionCollection);
                    objDAL.Delete("InsAlarm", objRegistraionCollection);
                    objDAL.Delete("InsHood", objRegistraionCollection);
                    objDAL.Delete("InsSprinkler", objRegistraionCollection);
                    objDAL.Delete("InsFirepump", objRegistraionCollection);
                    objDAL.Delete("InsStandpipe", objRegistraionCollection);
                    objDAL.Delete("InsGenerator", objRegistraionCollection);
                    objDAL.Delete("InsOther", objRegistraionCollection);
                    //End of insert regestration Equipment Info 
                }
                else
                {
                    // The temp and mapping rows are cleared only when Is2018 is non-zero.
                    if(Is2018 != 0)
                    {
                        objDAL.Delete("InsDueTemp", objRegistraionCollection);
                        objDAL.GetCursor("Delete from InsViolationTemp where RegID = " + RegID.ToString());
                        objDAL.GetCursor("Delete from ViolationDueMap where RegID = " + RegID.ToString());
                    }
                    // The due and fee rows of the registration go in this branch whatever Is2018
                    // is.
                    objDAL.Delete("InsDue", objRegistraionCollection);
                    objDAL.Delete("InsFee", objRegistraionCollection);
                    // Together with the next statement this covers DeviceDB <= 0 and null, so only
                    // violations with DeviceDB > 0 remain. For example, rows with DeviceDB 0, null
                    // and 1 leave just the row with 1.
                    objDAL.GetCursor("Delete from InsViolation where RegID = " + RegID.ToString() + " and DeviceDB <= 0" );
                    objDAL.GetCursor("Delete from InsViolation where RegID = " + RegID.ToString() + " and DeviceDB is null" );
            
                

                }
            }
            catch (ZENDATROException ex)
            {
                // Rethrown without logging, leaving error handling to the caller that owns objDAL.
                throw ex;
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }
        #endregion

    }
}
