/*
 * Moves elevator-room rows for a registration between callers and InsElevRoomDB. Writes open a
 * DALUtil, send it by reference to the DB call and close it in finally, and the list insert pushes
 * every row through that one DALUtil. Reads and the sequence lookup create no DALUtil here. Each
 * public method is its own unit, so calling DeleteAllByRegID and then Insert uses two separate
 * DALUtil instances.
 */
using System;
using RemoteInspection.DB;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.BL
{
    public class InsElevRoomBL
    {
        public InsElevRoomBL()
        {
        }

        /// <summary>
        /// One DALUtil serves the whole loop and is closed once at the end. An empty list makes no
        /// DB calls. If a row throws, the loop stops: rows before it have already been sent, rows
        /// after it are never tried, and finally still closes objDAL.
        /// </summary>
        public void Insert(InsElevRoomList objInsElevRoomList)
        {
            InsElevRoomDB objInsElevRoomDB = new InsElevRoomDB();
            DALUtil objDAL = new DALUtil();
            try
            {
                // The list is read inside the try, so a null objInsElevRoomList fails here but
                // objDAL is still closed.
                foreach (InsElevRoom objInsElevRoom in objInsElevRoomList.objInsElevRoomList)
                {
                    objInsElevRoomDB.Insert(ref objDAL, objInsElevRoom);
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
        /// DeviceInsert
        /// </summary>
        public void DeviceInsert(InsElevRoom objInsElevRoom)
        {
            InsElevRoomDB objInsElevRoomDB = new InsElevRoomDB();
            DALUtil objDAL = new DALUtil();
            try
            {

                objInsElevRoomDB.DeviceInsert(ref objDAL, objInsElevRoom);

            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                // Only drops the local reference; unlike objDAL, the DB object gets no Close call.
                objInsElevRoomDB = null;
                objDAL.Close();
            }
        }

        /// <summary>
        /// DeviceUpdate
        /// </summary>
        public void DeviceUpdate(InsElevRoom objInsElevRoom)
        {
            InsElevRoomDB objInsElevRoomDB = new InsElevRoomDB();
            DALUtil objDAL = new DALUtil();
            try
            {

                objInsElevRoomDB.DeviceUpdate(ref objDAL, objInsElevRoom);

            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                objDAL.Close();
                objInsElevRoomDB = null;
            }
        }

        /// <summary>
        /// Returns the DB layer's number unchanged. Clearing the local in finally happens after the
        /// return value is taken and does not change it.
        /// </summary>
        public int GetSquenceNo(long RegID)
        {
            InsElevRoomDB objInsElevRoomDB = new InsElevRoomDB();
            try
            {
                return objInsElevRoomDB.GetSquenceNo(RegID);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                objInsElevRoomDB = null;
            }
        }

        /// <summary>
        /// Removes every elevator-room row for RegID in one DB call, on a DALUtil used for nothing
        /// else.
        /// </summary>
        public void DeleteAllByRegID(long RegID)
        {
            InsElevRoomDB objInsElevRoomDB = new InsElevRoomDB();
            DALUtil objDAL = new DALUtil();
            try
            {
                objInsElevRoomDB.DeleteAllByRegID(ref objDAL, RegID);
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
        /// SelectAllElevRoomByList
        /// </summary>
        public InsElevRoomList SelectAllElevRoomByList(long RegID, int JurisID)
        {
            // RegID and JurisID go to the DB layer together. The method adds no filtering of its
            // own and returns the DB list as is.
            InsElevRoomDB objInsElevRoomDB = new InsElevRoomDB();
            try
            {
                return objInsElevRoomDB.SelectAllElevRoomByList(RegID, JurisID);
            }
            catch (ZENDATROException ZENDATROEx)
            {
                throw ZENDATROEx;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                objInsElevRoomDB = null;
            }
        }
    }
}
