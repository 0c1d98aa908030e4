using System;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;
using Belrinia.Global.Device.DAL;

namespace RemoteInspection.BL
{

    /// <summary>
    /// This class is the business component for Utility, It has functions to select, Insert and Update Utility.
    /// </summary>
    public class InsUtilityBL
    {
        /// <summary>
        /// Method to insert a list of utility records.
        /// </summary>
        /// <param name="objInsUtilityList">Utility List</param>
        public void Insert(InsUtilityList objInsUtilityList)
        {

            // No transaction is begun. If one insert fails, rows already inserted stay, and the
            // rest are skipped. A null list or inner list throws before any insert.
            InsUtilityDB objInsUtilityDB = new InsUtilityDB();
            DALUtil objDALUtil = new DALUtil();

            try
            {
                foreach (InsUtility objInsUtil in objInsUtilityList.objInsUtilityList)
                {
                    objInsUtilityDB.Insert(ref objDALUtil, objInsUtil);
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

        /// <summary>
        /// Method to Insert a new Utility Comment.
        /// </summary>
        /// <param name="objInsUtility">Utility Object</param>
        public void DeviceInsert(InsUtility objInsUtility)
        {
            // A single insert on its own connection, closed in finally.
            InsUtilityDB objInsUtilityDB = new InsUtilityDB();
            DALUtil objDALUtil = new DALUtil();

            try
            {
                objInsUtilityDB.DeviceInsert(ref objDALUtil, objInsUtility);
            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsUtilityDB = null;
                objDALUtil.Close();
            }

        }

        public InsUtility Select(long UtilityID)
        {
            InsUtilityDB objInsUtilityDB = new InsUtilityDB();
            DALUtil objDALUtil = new DALUtil();

            try
            {
                // The read goes through InsUtilityDB without the DALUtil created above.
                return objInsUtilityDB.Select(UtilityID);
            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsUtilityDB = null;
            }

        }

        /// <summary>
        /// Method to Update Utility Comment.
        /// </summary>
        /// <param name="objInsUtility">Utility Object</param>
        public void Update(InsUtility objInsUtility)
        {
            InsUtilityDB objInsUtilityDB = new InsUtilityDB();
            DALUtil objDALUtil = new DALUtil();

            try
            {
                objInsUtilityDB.Update(ref objDALUtil, objInsUtility);
            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsUtilityDB = null;
                objDALUtil.Close();
            }

        }


        /// <summary>
        /// Method to get the sequence number for a registration.
        /// </summary>
        /// <param name="RegID">registration ID</param>
        public int GetSquenceNo(long RegID)
        {
            // No DALUtil is opened here. InsUtilityDB handles its own access.
            InsUtilityDB objInsUtilityDB = new InsUtilityDB();

            try
            {
                return objInsUtilityDB.GetSquenceNo(RegID);
            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsUtilityDB = null;
            }
        }

        /// <summary>
        /// function to get Utility data
        /// </summary>
        /// <returns>Object</returns>
        public InsUtilityList SelectAllInsUtilityByList(long RegID, int JurisID)
        {
            // The list is read on this method's DALUtil, which is closed in finally after the
            // return value is built.
            DALUtil objDALUtil = new DALUtil();
            InsUtilityDB objInsUtilityDB = new InsUtilityDB();
            try
            {
                return objInsUtilityDB.SelectAllInsUtilityByList(ref objDALUtil, RegID, JurisID);
            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsUtilityDB = null;
                objDALUtil.Close();
            }

        }
    }
}
