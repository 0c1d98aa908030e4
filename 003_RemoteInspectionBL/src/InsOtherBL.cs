using System;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;
using Belrinia.Global.Device.DAL;

namespace RemoteInspection.BL
{
    /// <summary>
    /// Business layer for other-hazard entries; it closes the DALUtil only when it uses the global
    /// connection.
    /// </summary>
    public class InsOtherBL
    {
        /// <summary>
        /// This will insert record in DB
        /// </summary>
        /// <param name="objInsOtherList"> list of InsOther</param>
       
        public void Insert(InsOtherList objInsOtherList)
        {
            InsOtherDB objInsOtherDB = new InsOtherDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                // Rows are written in list order over one DALUtil; a failure stops the loop and
                // leaves earlier rows in place.
                foreach (InsOther objInsOtherList1 in objInsOtherList.objInsOtherList)
                {
                    objInsOtherDB.Insert(ref objDALUtil, objInsOtherList1);
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsOtherList = null;
                objInsOtherDB = null;
                // A DALUtil not on the global connection is not closed here; its own lifetime
                // handling is left to DALUtil.
                if (objDALUtil != null)
                    if (objDALUtil.UseGlobalConnection)
                        objDALUtil.Close();
            }
        }

        /// <summary>
        /// This will insert record in DB
        /// </summary>
        /// <param name="objInsOther"> object of InsOther</param>
        public void Insert(InsOther objInsOther)
        {
            InsOtherDB objInsOtherDB = new InsOtherDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                {
                    // Single-row variant of the list insert above, with the same close rule.
                    objInsOtherDB.Insert(ref objDALUtil, objInsOther);
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsOtherDB = null;
                objInsOther = null;
                if (objDALUtil != null)
                    if (objDALUtil.UseGlobalConnection)
                        objDALUtil.Close();
            }
        }

        /// <summary>
        /// This will insert record in DB
        /// </summary>
        /// <param name="objInsOther"> object of InsOther</param>
        public void DeviceInsert(InsOther objInsOther)
        {
            InsOtherDB objInsOtherDB = new InsOtherDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                // Writes to the device-side table rather than through Insert.
                objInsOtherDB.DeviceInsert(ref objDALUtil, objInsOther);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsOther = null;
                objInsOtherDB = null;
                if (objDALUtil != null)
                    if (objDALUtil.UseGlobalConnection)
                        objDALUtil.Close();
            }
        }

        /// <summary>
        /// This will update record in DB
        /// </summary>
        /// <param name="objInsOther"> object of InsOther</param>
        public void Update(InsOther objInsOther)
        {
            InsOtherDB objInsOtherDB = new InsOtherDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                objInsOtherDB.Update(ref objDALUtil, objInsOther);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsOther = null;
                objInsOtherDB = null;
                if (objDALUtil != null)
                    if (objDALUtil.UseGlobalConnection)
                        objDALUtil.Close();

            }

        }

        /// <summary>
        /// Update devices base table on update button
        /// </summary>
        /// <param name="objInsOther"> object of InsOther</param>
        public void DeviceUpdate(InsOther objInsOther)
        {
            InsOtherDB objInsOtherDB = new InsOtherDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                // Device-side counterpart of Update, used by the update button per the summary.
                objInsOtherDB.DeviceUpdate(ref objDALUtil, objInsOther);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsOther = null;
                objInsOtherDB = null;
                if (objDALUtil != null)
                    if (objDALUtil.UseGlobalConnection)
                        objDALUtil.Close();

            }

        }

        /// <summary>
        /// This is the method inside Bl used to fetch a perticular record data
        /// </summary>
        /// <param name="OtherID">Other ID</param>
        /// <returns>Return InsOther object</returns>
        public InsOther Select(long OtherID)
        {
            InsOtherDB objInsOtherDB = new InsOtherDB();

            try
            {
                // Opens no DALUtil here, so nothing needs closing in the finally.
                return objInsOtherDB.Select(OtherID);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsOtherDB = null;
            }
        }

        /// <summary>
        /// This method returns list of other Hazards
        /// It is replica of PM-IM (v2.4.1) backend API - GetInsOther(long registrationID, int jurisID)
        /// </summary>
        /// <param name="RegID">Registration ID</param>
        /// <param name="JurisID">Juris ID</param> 
        /// <returns>InsOtherList Object</returns>
        public InsOtherList SelectAllOtherByList(long RegID, Int32 JurisID)
        {
            // Passed by ref, so the DB layer may replace or clear it; the null check in the
            // finally covers that case.
            var db = new DALUtil();
            InsOtherDB objInsOtherDB = new InsOtherDB();
            try
            {
                return objInsOtherDB.SelectAllOtherByList(ref db, RegID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsOtherDB = null;
              if (db != null)
                  if (db.UseGlobalConnection)
                      db.Close();
            }
        }

        /// <summary>
        /// This is the method inside Bl used to fetch squence no
        /// </summary>
        /// <param name="RegID">Registration ID</param>
        /// <returns>Return sequence of IntegerType</returns>
        public int GetSquenceNo(long RegID)
        {
            InsOtherDB objInsOtherDB = new InsOtherDB();
            // Replaced by the DB value or left behind by a throw, so 0 is not returned on failure.
            int Seq = 0;
            try
            {
                Seq = objInsOtherDB.GetSquenceNo(RegID);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsOtherDB = null;
            }
            return Seq;
        }
    }
}
