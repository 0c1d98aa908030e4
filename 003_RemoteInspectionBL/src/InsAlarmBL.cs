/*
 * Business-layer wrapper over InsAlarmDB for alarm records. Each write creates one DALUtil, passes
 * it by ref to the DB layer and closes it in finally. No method here calls Begin or Commit. The
 * list Insert loops over the list's inner collection and writes each alarm through the same
 * DALUtil. Reads differ in their use of a DALUtil: the list select takes one, while the single
 * Select and GetSquenceNo do not.
 */
using System;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;


namespace RemoteInspection.BL
{
    public class InsAlarmBL
    {
        public InsAlarmBL()
        {
        }

        public void Insert(InsAlarmList objInsAlarmList)
        {
            RemoteInspection.DB.InsAlarmDB objInsAlarmDB = new RemoteInspection.DB.InsAlarmDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                // An empty inner list inserts nothing. A null inner list throws when the foreach
                // starts, which goes to the catch and then finally. If one Insert throws, later
                // items are not attempted, while items before it have already been sent to the DB
                // layer.
                foreach (ZENDATRO.Phoenix.Object.Inspection.InsAlarm objInsAlarm in objInsAlarmList.objInsAlarmList)
                {
                    objInsAlarmDB.Insert(ref objDALUtil, objInsAlarm);
                }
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

        public ZENDATRO.Phoenix.Object.Inspection.InsAlarmList SelectAllAlarmByList(long RegID, int JurisID)
        {
            DALUtil objDALUtil = new DALUtil();
            RemoteInspection.DB.InsAlarmDB objInsAlarmDB = new RemoteInspection.DB.InsAlarmDB();
            try
            {
                // Unlike Select below, this list read takes the DALUtil by ref. The return value
                // is taken before finally closes the DALUtil.
                return objInsAlarmDB.SelectAllAlarmByList(ref objDALUtil, RegID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsAlarmDB = null;
                objDALUtil.Close();
            }
        }

        /// <summary>
        /// Single-record read without a DALUtil or a finally block.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsAlarm Select(long InsAlarmID)
        {
            try
            {
                RemoteInspection.DB.InsAlarmDB objInsAlarmDB = new RemoteInspection.DB.InsAlarmDB();
                return objInsAlarmDB.Select(InsAlarmID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Update(ZENDATRO.Phoenix.Object.Inspection.InsAlarm objInsAlarm)
        {
            RemoteInspection.DB.InsAlarmDB objInsAlarmDB = new RemoteInspection.DB.InsAlarmDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                // Update and DeviceUpdate share the same shape and differ only in which DB method
                // receives the alarm.
                objInsAlarmDB.Update(ref objDALUtil, objInsAlarm);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsAlarmDB = null;
                objDALUtil.Close();
            }
        }

        public void DeviceUpdate(ZENDATRO.Phoenix.Object.Inspection.InsAlarm objInsAlarm)
        {
            RemoteInspection.DB.InsAlarmDB objInsAlarmDB = new RemoteInspection.DB.InsAlarmDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                
                objInsAlarmDB.DeviceUpdate(ref objDALUtil, objInsAlarm);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsAlarmDB = null;
                objDALUtil.Close();
            }
        }

        /// <summary>
        /// Overload for one alarm. The list overload above calls this same DB Insert once per item.
        /// </summary>
        public void Insert(ZENDATRO.Phoenix.Object.Inspection.InsAlarm objInsAlarm)
        {
            RemoteInspection.DB.InsAlarmDB objInsAlarmDB = new RemoteInspection.DB.InsAlarmDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                objInsAlarmDB.Insert(ref objDALUtil, objInsAlarm);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDALUtil.Close();
                objInsAlarmDB = null;
            }
        }

        /// <summary>
        /// Same shape as the single Insert, but routed to the DB layer's DeviceInsert.
        /// </summary>
        public void DeviceInsert(ZENDATRO.Phoenix.Object.Inspection.InsAlarm objInsAlarm)
        {
            RemoteInspection.DB.InsAlarmDB objInsAlarmDB = new RemoteInspection.DB.InsAlarmDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                objInsAlarmDB.DeviceInsert(ref objDALUtil, objInsAlarm);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDALUtil.Close();
                objInsAlarmDB = null;
            }
        }


        /// <summary>
        /// Pass-through by RegID; no DALUtil is opened for this read.
        /// </summary>
        public int GetSquenceNo(long RegID)
        {
            RemoteInspection.DB.InsAlarmDB objInsAlarmDB = new RemoteInspection.DB.InsAlarmDB();
            try
            {
                return objInsAlarmDB.GetSquenceNo(RegID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsAlarmDB = null;
            }
        }

    }
}
