/*
 * Business-layer wrapper over InsPermitInspectionDB for permit inspections. Each write builds a
 * DALUtil, passes it by ref into the DB layer and closes it in finally; Select and
 * SelectCodedValue call the DB object without a helper. InsertByList saves a whole batch through
 * one helper, deleting each inspection by PermitInspectionID before inserting it. Update and
 * DeviceUpdate reach two different DB methods; the wrapper handles them alike and leaves their
 * differences to the DB layer. No state is kept between calls.
 */
using System;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;
using Belrinia.Global.Device.DAL;
using Belrinia.Global.Device;

namespace RemoteInspection.BL
{
    public class InsPermitInspectionBL
    {
        public void Insert(InsPermitInspection objInsPermitInspection)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                try
                {
                    InsPermitInspectionDB objInsPermitInsDB = new InsPermitInspectionDB();
                    // A plain insert with no delete beforehand, unlike InsertByList, which clears
                    // the same PermitInspectionID first.
                    objInsPermitInsDB.Insert(ref objDALUtil, objInsPermitInspection);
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

        public void InsertByList(InsPermitInspectionList objInsPermitInspectionList)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                try
                {
                    InsPermitInspectionDB objInsPermitInsDB = new InsPermitInspectionDB();
                    // The wrapper's inner collection is enumerated directly. A null argument or a
                    // null inner collection raises an exception that is rethrown after finally has
                    // closed the helper.
                    foreach (InsPermitInspection objInsPermitInspection in objInsPermitInspectionList.objInsPermitInspectionList)
                    {
                        try
                        {
                            // Incase record already exists, Delete it
                            objInsPermitInsDB.Delete(ref objDALUtil, objInsPermitInspection.PermitInspectionID);
                            // Each item's insert runs only after its delete has returned, one item
                            // at a time. For five items the DB sees delete 1, insert 1, delete 2,
                            // insert 2, and so on; a failure at item 3 leaves items 4 and 5
                            // unattempted.
                            objInsPermitInsDB.Insert(ref objDALUtil, objInsPermitInspection);
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }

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
                finally
                {
                    // Closed once for the whole batch, after the last item or the first failure.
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


        public void Update(InsPermitInspection objInsPermitInspection)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                try
                {
                    InsPermitInspectionDB objInsPermitInsDB = new InsPermitInspectionDB();
                    // Update forwards the full object; the wrapper adds no delete and no ID
                    // handling.
                    objInsPermitInsDB.Update(ref objDALUtil, objInsPermitInspection);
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

        public void DeviceUpdate(InsPermitInspection objInsPermitInspection)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                try
                {
                    InsPermitInspectionDB objInsPermitInsDB = new InsPermitInspectionDB();
                    // Calls the DB object's DeviceUpdate instead of Update; the helper handling is
                    // the same.
                    objInsPermitInsDB.DeviceUpdate(ref objDALUtil, objInsPermitInspection);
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

        public void Delete(Int64 PermitInspectionID)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                try
                {
                    InsPermitInspectionDB objInsPermitInsDB = new InsPermitInspectionDB();
                    // Deletes by PermitInspectionID, the same key InsertByList uses to clear each
                    // item.
                    objInsPermitInsDB.Delete(ref objDALUtil, PermitInspectionID);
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

        public InsPermitInspection Select(Int64 PermitInspectionID)
        {
            InsPermitInspection objInsPermitInspection = null;
            try
            {
                InsPermitInspectionDB objInsPermitInsDB = new InsPermitInspectionDB();
                try
                {
                    // No helper and no finally here; the DB result is returned unchanged, whatever
                    // it is for an unknown ID.
                    objInsPermitInspection = objInsPermitInsDB.Select(PermitInspectionID);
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
            return objInsPermitInspection;
        }

        public String SelectCodedValue(int JurisID, String CodeID, String CodeValue)
        {
            // desc starts empty but is either replaced by the DB result or abandoned when an
            // exception propagates, so this initial value is never what a caller receives.
            String desc = string.Empty;
            try
            {
                InsPermitInspectionDB objInsPermitInsDB = new InsPermitInspectionDB();
                try
                {
                    // Forwards JurisID, CodeID and CodeValue to the DB layer and keeps the string
                    // it returns; no DALUtil is involved.
                    desc = objInsPermitInsDB.SelectCodedValue(JurisID, CodeID, CodeValue);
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
            return desc;
        }


    }
}
