/*
 * Business-layer wrapper over InsReportDB for inspection report records. Insert, Update and Delete
 * create a DALUtil, pass it by ref to the DB call, and close it in finally without checking
 * UseGlobalConnection. Select and SelectAllReports read through the DB object alone and return its
 * result as received. The class holds nothing between calls, so its methods can be used in any
 * order.
 */
using System;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device.DAL;
using RemoteInspection.DB;
using Belrinia.Global.Device;

namespace RemoteInspection.BL
{
    public class InsReportBL
    {
        public void Insert(InsReport objInsReport)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                try
                {
                    InsReportDB objInsReportDB = new InsReportDB();
                    // Insert forwards the object with no delete first, so what happens when the
                    // report already exists is decided by the DB layer.
                    objInsReportDB.Insert(ref objDALUtil, objInsReport);
                }
                catch (ZENDATROException kpiex)
                {
                    throw kpiex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Closes the helper whether the insert succeeded or threw. An exception from
                    // the DALUtil constructor above never reaches this finally.
                    objDALUtil.Close();
                }
            }
            catch (ZENDATROException kpiex)
            {
                throw kpiex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Update(InsReport objInsReport)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                try
                {
                    InsReportDB objInsReportDB = new InsReportDB();
                    // Update forwards the whole report with the same helper handling as Insert.
                    objInsReportDB.Update(ref objDALUtil, objInsReport);
                }
                catch (ZENDATROException kpiex)
                {
                    throw kpiex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objDALUtil.Close();
                }
            }
            catch (ZENDATROException kpiex)
            {
                throw kpiex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Delete(Int64 InsHistoryID)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                try
                {
                    InsReportDB objInsReportDB = new InsReportDB();
                    // The key is named InsHistoryID, the same value Select takes, and is forwarded
                    // unchanged.
                    objInsReportDB.Delete(ref objDALUtil, InsHistoryID);
                }
                catch (ZENDATROException kpiex)
                {
                    throw kpiex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objDALUtil.Close();
                }
            }
            catch (ZENDATROException kpiex)
            {
                throw kpiex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public InsReport Select(Int64 InsHistoryID)
        {
            InsReport objInsHistory = null;
            // Unlike the other methods of this class, the DB object is created before the try, so
            // an exception from its constructor goes straight to the caller.
            InsReportDB objInsHistoryDB = new InsReportDB();
            try
            {
                try
                {
                    objInsHistory = objInsHistoryDB.Select(InsHistoryID);
                }
                catch (ZENDATROException kpiex)
                {
                    throw kpiex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Clearing the local in finally does not affect objInsHistory, which already
                    // holds the result.
                    objInsHistoryDB = null;
                }
            }
            catch (ZENDATROException kpiex)
            {
                throw kpiex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objInsHistory;
        }
        public InsReportList SelectAllReports()
        {
            InsReportList objInsReportList = null;
            try
            {
                InsReportDB objInsReportDB = new InsReportDB();
                try
                {
                    // Takes no parameters and uses no helper; the list the DB layer builds comes
                    // back unchanged.
                    objInsReportList = objInsReportDB.SelectAllReports();
                }
                catch (ZENDATROException kpiex)
                {
                    throw kpiex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (ZENDATROException kpiex)
            {
                throw kpiex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objInsReportList;
        }
    }
}
