/*
 * Writes and reads fire-pump rows through InsFirepumpDB. Each write opens a DALUtil, passes it by
 * reference and closes it in finally. The list Insert sends every pump through one DALUtil, and a
 * single-pump Insert overload sits beside it. SelectAllFirepumpList creates and closes a DALUtil
 * of its own, unlike the list reads for elevators, rooms and escapes, while Select and
 * GetSquenceNo make none. Errors are caught only as Exception and rethrown.
 */
using System;
using RemoteInspection.DB;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;


namespace RemoteInspection.BL
{
    public class InsFirepumpBL
    {
        public InsFirepumpBL()
        {
        }

        /// <summary>
        /// An empty list opens and closes a DALUtil with no inserts. A failing pump stops the loop
        /// after earlier pumps were sent.
        /// </summary>
        public void Insert(InsFirepumpList objInsFirepumpList)
        {
            InsFirepumpDB objInsFirepumpDB = new InsFirepumpDB();
            DALUtil objDAL = new DALUtil();
            try
            {
                foreach (InsFirepump objInsFirepump in objInsFirepumpList.objInsFirepumpList)
                {
                    objInsFirepumpDB.Insert(ref objDAL, objInsFirepump);
                }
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
        /// Single-pump overload. It calls the same InsFirepumpDB.Insert as the list version, but on
        /// its own DALUtil.
        /// </summary>
        public void Insert(InsFirepump objInsFirepump)
        {
            InsFirepumpDB objInsFirepumpDB = new InsFirepumpDB();
            DALUtil objDAL = new DALUtil();
            try
            {
                objInsFirepumpDB.Insert(ref objDAL, objInsFirepump);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                objInsFirepumpDB = null;
                objDAL.Close();
            }

        }


        /// <summary>
        /// DeviceInsert
        /// </summary>
        public void DeviceInsert(InsFirepump objInsFirepump)
        {
            InsFirepumpDB objInsFirepumpDB = new InsFirepumpDB();
            DALUtil objDAL = new DALUtil();
            try
            {
                // Calls DeviceInsert in the DB layer rather than Insert; the DALUtil handling is
                // the same.
                objInsFirepumpDB.DeviceInsert(ref objDAL, objInsFirepump);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                objInsFirepumpDB = null;
                objDAL.Close();
            }

        }

        /// <summary> 
        /// Select
        /// </summary>
        public InsFirepump Select(long FirepumpID)
        {
            InsFirepumpDB objInsFirepumpDB = new InsFirepumpDB();
            try
            {
                // Reads by id with no DALUtil from this class and returns the DB object unchanged.
                return objInsFirepumpDB.Select(FirepumpID);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                objInsFirepumpDB = null;
            }
        }

        /// <summary>
        /// Update and DeviceUpdate below call different DB methods with the same per-call DALUtil,
        /// and the caller picks which one runs.
        /// </summary>
        public void Update(InsFirepump objInsFirepump)
        {
            InsFirepumpDB objInsFirepumpDB = new InsFirepumpDB();
            DALUtil objDAL = new DALUtil();
            try
            {
                objInsFirepumpDB.Update(ref objDAL, objInsFirepump);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                objDAL.Close();
                objInsFirepumpDB = null;
            }
        }


        /// <summary>
        /// DeviceUpdate
        /// </summary>
        public void DeviceUpdate(InsFirepump objInsFirepump)
        {
            InsFirepumpDB objInsFirepumpDB = new InsFirepumpDB();
            DALUtil objDAL = new DALUtil();
            try
            {
                objInsFirepumpDB.DeviceUpdate(ref objDAL, objInsFirepump);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                objDAL.Close();
                objInsFirepumpDB = null;
            }
        }

        public InsFirepumpList SelectAllFirepumpList(long RegID, int JurisID)
        {
            // Created before the try. The return below evaluates the DB call first and then
            // finally closes objDAL, so the list is built while the DALUtil is still open.
            DALUtil objDAL = new DALUtil();
            InsFirepumpDB objInsFirepumpDB = new InsFirepumpDB();
            try
            {
                return objInsFirepumpDB.SelectAllFirepumpList(ref objDAL, RegID, JurisID);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                objInsFirepumpDB = null;
                objDAL.Close();                
            }
        }

        public int GetSquenceNo(long RegID)
        {
            InsFirepumpDB objInsFirepumpDB = new InsFirepumpDB();
            try
            {
                // Returns the DB layer's number as is, without a DALUtil from this class.
                return objInsFirepumpDB.GetSquenceNo(RegID);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                objInsFirepumpDB = null;
            }
        }
    }
}
