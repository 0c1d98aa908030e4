/*
 * Replaces and reads escape rows through InsEscapeDB, with parallel plain and For2020 paths. Both
 * list inserts clear rows with DeleteAll and then insert the new list, all through one DALUtil
 * that finally closes. The plain path writes each row with Insert, and the For2020 path uses
 * DeviceInsertFor2020. Single-row device methods and the RegID-scoped delete each own a DALUtil
 * for one call, while the two selects and the sequence lookup make none. Which DB method runs
 * depends only on which public method is called, since the plain and For2020 methods never call
 * each other.
 */
using System;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;


namespace RemoteInspection.BL
{
    public class InsEscapeBL
    {
        public InsEscapeBL()
        {
        }
        #region CRUD
        /// <summary>
        ///Insert 
        /// </summary>
        public void Insert(InsEscapeList objInsEscapeList)
        {
            // DeleteAll receives only objDAL, so nothing here limits it to the rows' registration;
            // InsEscapeDB decides what it removes. Because the delete comes first, an empty list
            // leaves rows cleared and nothing added.
            InsEscapeDB objInsEscapeDB = new InsEscapeDB();
            DALUtil objDAL = new DALUtil();
            try
            {
                // delete all first, then insert.
                objInsEscapeDB.DeleteAll(ref objDAL);
                // Runs after the delete, on the same objDAL. If a row throws, the delete and
                // earlier rows have already been sent, later rows are skipped, and finally still
                // closes objDAL.
                foreach (InsEscape objInsEscape in objInsEscapeList.objInsEscapeList)
                {
                    objInsEscapeDB.Insert(ref objDAL, objInsEscape);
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
        /// Same delete-then-insert order as Insert. Each row goes through DeviceInsertFor2020, the
        /// same DB call the single-row DeviceInsertFor2020 below makes.
        /// </summary>
        public void InsertFor2020(InsEscapeList objInsEscapeList)
        {
            InsEscapeDB objInsEscapeDB = new InsEscapeDB();
            DALUtil objDAL = new DALUtil();
            try
            {
                // delete all first, then insert.
                objInsEscapeDB.DeleteAll(ref objDAL);
                foreach (InsEscape objInsEscape in objInsEscapeList.objInsEscapeList)
                {
                    objInsEscapeDB.DeviceInsertFor2020(ref objDAL, objInsEscape);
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
        public void DeviceInsert(InsEscape objInsEscape)
        {
            // Adds one row with no prior delete, unlike the list inserts above.
            InsEscapeDB objInsEscapeDB = new InsEscapeDB();
            DALUtil objDAL = new DALUtil();
            try
            {

                objInsEscapeDB.DeviceInsert(ref objDAL, objInsEscape);

            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                objDAL.Close();
                objInsEscapeDB = null;
            }
        }

        public void DeviceInsertFor2020(InsEscape objInsEscape)
        {
            // Same DB method the For2020 list insert uses per row, here for one row on its own
            // DALUtil.
            InsEscapeDB objInsEscapeDB = new InsEscapeDB();
            DALUtil objDAL = new DALUtil();
            try
            {

                objInsEscapeDB.DeviceInsertFor2020(ref objDAL, objInsEscape);

            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                objDAL.Close();
                objInsEscapeDB = null;
            }
        }


        /// <summary>
        /// DeviceUpdate  
        /// </summary>
        public void DeviceUpdate(InsEscape objInsEscape)
        {

            // Updates one row in place on a per-call DALUtil; no delete runs.
            InsEscapeDB objInsEscapeDB = new InsEscapeDB();
            DALUtil objDAL = new DALUtil();
            try
            {

                objInsEscapeDB.DeviceUpdate(ref objDAL, objInsEscape);

            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                objDAL.Close();
                objInsEscapeDB = null;
            }
        }


        public void DeviceUpdateFor2020(InsEscape objInsEscape)
        {

            // Differs from DeviceUpdate only in the DB method called; the DALUtil handling is the
            // same.
            InsEscapeDB objInsEscapeDB = new InsEscapeDB();
            DALUtil objDAL = new DALUtil();
            try
            {

                objInsEscapeDB.DeviceUpdateFor2020(ref objDAL, objInsEscape);

            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                objDAL.Close();
                objInsEscapeDB = null;
            }
        }



        public int GetSquenceNo(long RegID)
        {
            // Returns the DB number unchanged, without a DALUtil from this class.
            InsEscapeDB objInsEscapeDB = new InsEscapeDB();
            try
            {
                return objInsEscapeDB.GetSquenceNo(RegID);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                objInsEscapeDB = null;
            }
        }

        /// <summary>
        /// Unlike DeleteAll in the list inserts, this delete is scoped by RegID. It runs on its own
        /// DALUtil, separate from any later insert.
        /// </summary>
        public void DeleteAllByRegID(long RegID)
        {
            InsEscapeDB objInsEscapeDB = new InsEscapeDB();
            DALUtil objDAL = new DALUtil();
            try
            {
                objInsEscapeDB.DeleteAllByRegID(ref objDAL, RegID);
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
        #endregion CRUD

        public InsEscapeList SelectAllEscapeByList(long RegID, int JurisID)
        {
            // Reads with no DALUtil from this class, passing JurisID along with RegID.
            InsEscapeDB objInsEscapeDB = new InsEscapeDB();
            try
            {
                return objInsEscapeDB.SelectAllEscapeByList(RegID,JurisID);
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
                objInsEscapeDB = null;
            }
        }

        public InsEscapeList SelectAllEscapeByListFor2020(long RegID, int JurisID)
        {
            // For2020 counterpart of the read above, calling SelectAllEscapeByListFor2020 in the
            // DB layer.
            InsEscapeDB objInsEscapeDB = new InsEscapeDB();
            try
            {
                return objInsEscapeDB.SelectAllEscapeByListFor2020(RegID, JurisID);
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
                objInsEscapeDB = null;
            }
        }
    }
}
