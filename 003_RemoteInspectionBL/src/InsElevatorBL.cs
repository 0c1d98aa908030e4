/*
 * Routes elevator rows for a registration to and from InsElevatorDB, using the same pattern as the
 * elevator-room methods. Write methods own a DALUtil for one call and close it in finally. Reads
 * and the sequence lookup go to the DB layer without one. The list insert shares a single DALUtil
 * across all rows.
 */
using System;
using RemoteInspection.DB;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;


namespace RemoteInspection.BL
{
    public class InsElevatorBL
    {
        public InsElevatorBL()
        {
        }

        /// <summary>
        /// Insert
        /// </summary>
        public void Insert(InsElevList objInsElevList)
        {
            // This method has no catch, so a failing row's exception leaves as thrown, after
            // finally closes objDAL. Rows ahead of the failure have already been sent, and later
            // ones are skipped.
            InsElevatorDB objInsElevatorDB = new InsElevatorDB();
            DALUtil objDAL = new DALUtil();
            try
            {
                // An empty list runs no inserts but still creates and closes a DALUtil.
                foreach (InsElevator objInsElevator in objInsElevList.objInsElevList)
                {
                    objInsElevatorDB.Insert(ref objDAL, objInsElevator);
                }
            }
            finally
            {
                objDAL.Close();
            }
        }

        /// <summary>
        /// DeviceInsert		
        /// </summary>
        public void DeviceInsert(InsElevator objInsElevator)
        {
            InsElevatorDB objInsElevatorDB = new InsElevatorDB();
            DALUtil objDAL = new DALUtil();
            try
            {

                // Takes one elevator on its own DALUtil, separate from any batch sent through
                // Insert.
                objInsElevatorDB.DeviceInsert(ref objDAL, objInsElevator);

            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                objDAL.Close();
                objInsElevatorDB = null;
            }
        }

        /// <summary>
        /// DeviceUpdate		
        /// </summary>
       public void DeviceUpdate(InsElevator objInsElevator)
        {
            InsElevatorDB objInsElevatorDB = new InsElevatorDB();
            DALUtil objDAL = new DALUtil();
            try
            {

                // Same per-call DALUtil handling as DeviceInsert, but calls DeviceUpdate in the DB
                // layer.
                objInsElevatorDB.DeviceUpdate(ref objDAL, objInsElevator);

            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                objDAL.Close();
                objInsElevatorDB = null;
            }
        }

        /// <summary>
        /// Reads through the DB layer without a DALUtil from this class, so it shares no state with
        /// the write methods.
        /// </summary>
        public int GetSquenceNo(long RegID)
        {
            InsElevatorDB objInsElevatorDB = new InsElevatorDB();
            try
            {
                return objInsElevatorDB.GetSquenceNo(RegID);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                objInsElevatorDB = null;
            }
        }

        /// <summary>
        /// Clears the registration's elevator rows on a DALUtil of its own; a following Insert
        /// opens another.
        /// </summary>
        public void DeleteAllByRegID(long RegID)
        {
            InsElevatorDB objInsElevatorDB = new InsElevatorDB();
            DALUtil objDAL = new DALUtil();
            try
            {
                objInsElevatorDB.DeleteAllByRegID(ref objDAL, RegID);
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
        /// SelectAllElevByList
        /// </summary>
        public InsElevList SelectAllElevByList(long RegID, int JurisID)
        {
            // Passes RegID and JurisID through and returns the DB list unchanged; clearing the
            // local afterwards does not affect the returned value.
            InsElevatorDB objInsElevatorDB = new InsElevatorDB();
            try
            {
                return objInsElevatorDB.SelectAllElevByList(RegID, JurisID);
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
                objInsElevatorDB = null;
            }
        }
    }
}
