/*
 * Business-layer wrapper over InsStandpipeDB for standpipe records, shaped like the sprinkler
 * wrapper but without the Is2018 flag or any 16 variant. Writes and the list read create a
 * DALUtil, pass it by ref to the DB call, and close it in finally every time, with no null or
 * UseGlobalConnection check. Select and GetSquenceNo call the DB object without passing a helper.
 * No state is kept between calls.
 */
using System;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;
using Belrinia.Global.Device.DAL;


namespace RemoteInspection.BL
{
    public class InsStandpipeBL
    {

        public InsStandpipeBL()
        {

        }

        public void Insert(InsStandpipeList objInsStandpipeList)
        {
            InsStandpipeDB objInsStandpipeDB = new InsStandpipeDB();
            Belrinia.Global.Device.DAL.DALUtil objDALUtil = new Belrinia.Global.Device.DAL.DALUtil();
            try
            {
                // The batch insert sends every item in order through one DB object and one helper.
                // No item is deleted first, and a failure stops the loop, leaving later items
                // unsent.
                foreach (InsStandpipe objInsStandpipe in objInsStandpipeList.objInsStandpipeList)
                {
                    objInsStandpipeDB.Insert(ref objDALUtil, objInsStandpipe);
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                // Closed unconditionally, both after a full batch and after a failure partway
                // through it.
                objDALUtil.Close();
            }
        }

        public InsStandpipe Select(Int64 StandpipeID)
        {
            InsStandpipeDB objInsStandpipeDB = new InsStandpipeDB();
            Belrinia.Global.Device.DAL.DALUtil objDALUtil = new Belrinia.Global.Device.DAL.DALUtil();

            try
            {
                // The DB Select takes only the ID; no helper is passed to it.
                return objInsStandpipeDB.Select(StandpipeID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Insert(InsStandpipe objInsStandpipe)
        {
            InsStandpipeDB objInsStandpipeDB = new InsStandpipeDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                // Single-item insert with the same unconditional close as the batch overload.
                objInsStandpipeDB.Insert(ref objDALUtil, objInsStandpipe);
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

        public void DeviceInsert(InsStandpipe objInsStandpipe)
        {
            InsStandpipeDB objInsStandpipeDB = new InsStandpipeDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                // Reaches the DB method of the same name; the helper handling matches Insert.
                objInsStandpipeDB.DeviceInsert(ref objDALUtil, objInsStandpipe);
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

        public void Update(InsStandpipe objInsStandpipe)
        {
            InsStandpipeDB objInsStandpipeDB = new InsStandpipeDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                // Update forwards the whole object with no delete or ID handling.
                objInsStandpipeDB.Update(ref objDALUtil, objInsStandpipe);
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

        public void DeviceUpdate(InsStandpipe objInsStandpipe)
        {
            InsStandpipeDB objInsStandpipeDB = new InsStandpipeDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                // Same handling as Update, but reaches DeviceUpdate.
                objInsStandpipeDB.DeviceUpdate(ref objDALUtil, objInsStandpipe);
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

        public InsStandpipeList SelectAllStandpipeList(Int64 RegID, int JurisID)
        {
            Belrinia.Global.Device.DAL.DALUtil objDALUtil = new Belrinia.Global.Device.DAL.DALUtil();
            InsStandpipeDB objInsStandpipeDB = new InsStandpipeDB();
            try
            {
                // The list is built before finally closes the helper, so the caller still receives
                // it.
                return objInsStandpipeDB.SelectAllStandpipeList(ref objDALUtil, RegID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsStandpipeDB = null;
                objDALUtil.Close();
            }
        }

        public int GetSquenceNo(Int64 RegID)
        {
            InsStandpipeDB objInsStandpipeDB = new InsStandpipeDB();

            try
            {
                // Forwarded with no helper; the int comes from the DB layer for RegID.
                return objInsStandpipeDB.GetSquenceNo(RegID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsStandpipeDB = null;
            }
        }

    }
}
