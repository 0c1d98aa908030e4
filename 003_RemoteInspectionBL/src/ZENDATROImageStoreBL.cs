/*
 * Stores, updates, deletes and reads image records through ZENDATROImageStoreDB, with plain
 * methods keyed by ImgID and device methods keyed by violation, registration or reference IDs.
 * Most writes create a DALUtil, pass it by reference to the data layer and close it in a finally
 * block; InsertByList and InsertRegImage issue a delete keyed on the same ImgID or RefID right
 * before each insert, on that one DALUtil. DeviceSelect creates and closes a DALUtil without
 * passing it on, while Select, SelectImg and DoGetViolationImage create none. Logging differs from
 * method to method, and every catch rethrows the same exception object.
 */
using System;
using System.Collections.Generic;

using Belrinia.Global.Device.DAL;
using static Belrinia.Global.Device.State;
using Belrinia.Global.Device;

using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;


namespace RemoteInspection.BL
{
    /// <summary>
    /// Business wrapper over ZENDATROImageStoreDB for inspection photos. Some device paths log
    /// errors before rethrowing them.
    /// </summary>
    public class ZENDATROImageStoreBL
    {
        #region Public Method Definitions
        /// <summary>
        /// Handles each entry in list order on one shared DALUtil: for entries with ImgIDs 5 and 9
        /// it runs Delete(5), Insert(entry 0), Delete(9), Insert(entry 1). An empty list makes no
        /// data calls and only closes the DALUtil, and a null list throws at Count and is rethrown.
        /// If an entry fails, entries already handled are not undone by this method.
        /// </summary>
        public void InsertByList(ZENDATROImageStoreList objZENDATROImageStoreList)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                ZENDATROImageStoreDB objZENDATROImageStoreDB = new ZENDATROImageStoreDB();
                try
                {
                    for (int i = 0; i < objZENDATROImageStoreList.Count; i++)
                    {
                        objZENDATROImageStoreDB.Delete(ref objDAL, objZENDATROImageStoreList[i].ImgID);
                        objZENDATROImageStoreDB.Insert(ref objDAL, objZENDATROImageStoreList[i]);
                    }

                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
                finally
                {
                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
        }

        /// <summary>
        /// Updates one image record on a fresh DALUtil that is closed afterwards, even on failure.
        /// </summary>
        public void Update(ZENDATROImageStore objZENDATROImageStore)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                ZENDATROImageStoreDB objZENDATROImageStoreDB = new ZENDATROImageStoreDB();
                try
                {
                    objZENDATROImageStoreDB.Update(ref objDAL, objZENDATROImageStore);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
                finally
                {
                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
        }

        /// <summary>
        /// Deletes by ImgID on its own DALUtil; InsertByList issues this same data-layer Delete
        /// before each of its inserts.
        /// </summary>
        public void Delete(long ImgID)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                ZENDATROImageStoreDB objZENDATROImageStoreDB = new ZENDATROImageStoreDB();
                try
                {
                    objZENDATROImageStoreDB.Delete(ref objDAL, ImgID);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
                finally
                {
                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
        }

        /// <summary>
        /// Reads one record by ImgID without a DALUtil; a null from the data layer is returned
        /// unchanged.
        /// </summary>
        public ZENDATROImageStore Select(long ImgID)
        {
            ZENDATROImageStore objZENDATROImageStore = null;
            try
            {
                ZENDATROImageStoreDB objZENDATROImageStoreDB = new ZENDATROImageStoreDB();
                try
                {
                    objZENDATROImageStore = objZENDATROImageStoreDB.Select(ImgID);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }

            return objZENDATROImageStore;
        }

        /// <summary>
        /// Returns the image as the string SelectImg gives, with no DALUtil here; a null result
        /// passes through.
        /// </summary>
        public string SelectImg(long ImgID)
        {
            string Img = null;
            try
            {
                ZENDATROImageStoreDB objZENDATROImageStoreDB = new ZENDATROImageStoreDB();
                try
                {
                    Img = objZENDATROImageStoreDB.SelectImg(ImgID);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }

            return Img;
        }

        /// <summary>
        /// Only non-ZENDATROException errors are logged before the rethrow.
        /// </summary>
        public void DeviceInsert(ZENDATROImageStore objZENDATROImageStore)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                ZENDATROImageStoreDB objZENDATROImageStoreDB = new ZENDATROImageStoreDB();
                try
                {
                    objZENDATROImageStoreDB.DeviceInsert(ref objDAL, objZENDATROImageStore);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { ZENDATROLog.Error(Ex); throw Ex; }
                finally
                {
                    objZENDATROImageStoreDB = null;
                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
        }

        /// <summary>
        /// Returns the long produced by RegImagInsert; the long.MinValue start value comes back
        /// only if RegImagInsert itself returns it, because any failure rethrows before the return.
        /// Non-ZENDATROException errors from either data call are logged before the rethrow.
        /// </summary>
        public long InsertRegImage(ZENDATROImageStore objZENDATROImageStore)
        {
            long ingMaxID = long.MinValue;
            try
            {
                DALUtil objDAL = new DALUtil();
                ZENDATROImageStoreDB objZENDATROImageStoreDB = new ZENDATROImageStoreDB();
                try
                {
                    // Deletes by the record's RefID before the insert, both on the one DALUtil
                    // opened here; a null objZENDATROImageStore throws at this line, before any
                    // insert runs.
                    objZENDATROImageStoreDB.RegImgDelete(ref objDAL, objZENDATROImageStore.RefID);
                    ingMaxID = objZENDATROImageStoreDB.RegImagInsert(ref objDAL, objZENDATROImageStore);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { ZENDATROLog.Error(Ex); throw Ex; }
                finally
                {
                    objZENDATROImageStoreDB = null;
                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
            return ingMaxID;
        }

        /// <summary>
        /// The DALUtil built here is closed in finally but is never passed to DeviceSelect, which
        /// receives only ViolationID and IsDeviceDB. The return value is computed before the
        /// finally runs.
        /// </summary>
        public ZENDATROImageStoreList DeviceSelect(string ViolationID, int IsDeviceDB)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                ZENDATROImageStoreDB objZENDATROImageStoreDB = new ZENDATROImageStoreDB();
                try
                {
                    return objZENDATROImageStoreDB.DeviceSelect(ViolationID, IsDeviceDB);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
                finally
                {
                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
        }

        /// <summary>
        /// The outer catch logs every non-ZENDATROException that reaches it, both those the inner
        /// catch has already logged and failures of the two constructors, which only the outer
        /// catch sees.
        /// </summary>
        public void DeviceUpdate(ZENDATROImageStore objZENDATROImageStore)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                ZENDATROImageStoreDB objZENDATROImageStoreDB = new ZENDATROImageStoreDB();
                try
                {
                    objZENDATROImageStoreDB.DeviceUpdate(ref objDAL, objZENDATROImageStore);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                {
                    ZENDATROLog.Error(Ex);
                    throw Ex;
                }
                finally
                {
                    objZENDATROImageStoreDB = null;
                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            {
                // Write the error into the log file
                ZENDATROLog.Error(Ex);
                throw Ex;
            }

        }

        /// <summary>
        /// Looks up the image for a violation ID without a DALUtil and returns the data layer's
        /// object directly.
        /// </summary>
        public ZENDATROImageStore DoGetViolationImage(Int64 ViolationID)
        {
            try
            {
                ZENDATROImageStoreDB objZENDATROImageStoreDB = new ZENDATROImageStoreDB();
                try
                {
                    return objZENDATROImageStoreDB.DoGetViolationImage(ViolationID);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
        }

        /// <summary>
        /// Both constructors run before the try, so their failures are neither logged nor followed
        /// by Close. Inside the try a single catch logs every exception, ZENDATROException
        /// included, before rethrowing it.
        /// </summary>
        public void DeviceDelete(long ViolationID)
        {
            ZENDATROImageStoreDB objZENDATROImageStoreDB = new ZENDATROImageStoreDB();
            DALUtil objDAL = new DALUtil();
            try
            {
                objZENDATROImageStoreDB.DeviceDelete(ref objDAL, ViolationID);
            }
            catch (Exception Ex)
            {
                ZENDATROLog.Error(Ex);
                throw Ex;
            }
            finally
            {
                objZENDATROImageStoreDB = null;
                objDAL.Close();
            }
        }

        /// <summary>
        /// Passes the whole list of violation ID strings to the data layer on one DALUtil; nothing
        /// is logged here, and the DALUtil is closed whether the update succeeds or throws.
        /// </summary>
        public void UpdateDeviceRefIDWithSysRefID(List<String> ViolationIDList)
        {
            ZENDATROImageStoreDB objZENDATROImageStoreDB = new ZENDATROImageStoreDB();
            DALUtil objDAL = new DALUtil();
            try
            {
                objZENDATROImageStoreDB.UpdateDeviceRefIDWithSysRefID(ref objDAL, ViolationIDList);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                objDAL.Close();
            }
        }


        /// <summary>
        /// Unlike DeviceSelect, this passes its DALUtil by reference into the data call, then
        /// closes it in finally once the return value has been taken.
        /// </summary>
        public ZENDATROImageStoreList SelectAllDeviceViolationImage(int IsDeviceDB, Int64 ImgID)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                ZENDATROImageStoreDB objZENDATROImageStoreDB = new ZENDATROImageStoreDB();
                try
                {
                    return objZENDATROImageStoreDB.SelectAllDeviceViolationImage(ref objDAL, IsDeviceDB, ImgID);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
                finally
                {
                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
        }
        /// <summary>
        /// Same sequence as SelectAllDeviceViolationImage, but passes RegID where that method
        /// passes ImgID.
        /// </summary>
        public ZENDATROImageStoreList SelectDeviceViolationImageByRegID(int IsDeviceDB, Int64 RegID)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                ZENDATROImageStoreDB objZENDATROImageStoreDB = new ZENDATROImageStoreDB();
                try
                {
                    return objZENDATROImageStoreDB.SelectDeviceViolationImageByRegID(ref objDAL, IsDeviceDB, RegID);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
                finally
                {
                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
        }
        #endregion
    }

}
