/*
 * Business-layer wrapper over InsAtriumDB for atrium records. It follows a DALUtil-per-call
 * pattern with Close in finally. The list Insert replaces rather than appends: it calls DeleteAll
 * on the DALUtil before inserting each item of the list.
 */
using System;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;


namespace RemoteInspection.BL
{
    public class InsAtriumBL
    {
        public InsAtriumBL()
        {
        }

        public void Insert(InsAtriumList objInsAtriumList)
        {
            RemoteInspection.DB.InsAtriumDB objInsAtriumDB = new RemoteInspection.DB.InsAtriumDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                // DeleteAll runs first on the same DALUtil and receives no RegID or other filter
                // here. An empty list therefore leaves nothing inserted after the delete. If an
                // insert throws, the remaining items are skipped, and Close still runs.
                objInsAtriumDB.DeleteAll(ref objDALUtil);
                foreach (InsAtrium objInsAtrium in objInsAtriumList.objInsAtriumList)
                {
                    objInsAtriumDB.Insert(ref objDALUtil, objInsAtrium);
                }
            }
            finally
            {
                objDALUtil.Close();
            }
        }

        /// <summary>
        /// No catch here: exceptions pass straight up, and the finally still closes the DALUtil.
        /// </summary>
        public void DeviceInsert(InsAtrium objInsAtrium)
        {
            RemoteInspection.DB.InsAtriumDB objInsAtriumDB = new RemoteInspection.DB.InsAtriumDB();
            DALUtil objDALUtil = new DALUtil();   
            try
            {
                objInsAtriumDB.DeviceInsert(ref objDALUtil, objInsAtrium);
            }
            finally
            {
                objDALUtil.Close();
            }
        }

        public void DeviceUpdate(InsAtrium objInsAtrium)
        {
            RemoteInspection.DB.InsAtriumDB objInsAtriumDB = new RemoteInspection.DB.InsAtriumDB();
            DALUtil objDALUtil = new DALUtil();   
            try
            {
                objInsAtriumDB.DeviceUpdate(ref objDALUtil, objInsAtrium);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsAtriumDB = null;
                objDALUtil.Close();
            }
        }

        /// <summary>
        /// Pass-through by RegID without a DALUtil.
        /// </summary>
        public int GetSquenceNo(long RegID)
        {
            RemoteInspection.DB.InsAtriumDB objInsAtriumDB = new RemoteInspection.DB.InsAtriumDB();
            try
            {
                return objInsAtriumDB.GetSquenceNo(RegID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsAtriumDB = null;
            }
        }

        /// <summary>
        /// Reads by RegID and JurisID without a DALUtil; the list type is returned exactly as the
        /// DB layer built it.
        /// </summary>
        public InsAtriumList SelectAllAtriumByList(long RegID, int JurisID)
        {
            RemoteInspection.DB.InsAtriumDB objInsAtriumDB = new RemoteInspection.DB.InsAtriumDB();
            try
            {
                return objInsAtriumDB.SelectAllAtriumByList(RegID, JurisID);
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsAtriumDB = null;
            }
        }


    }
}
