/*
 * Business-layer wrapper over RemoteInspection.DB.InsHoodDB for hood records. The write methods
 * and SelectAll create a new DALUtil, pass it by ref to the matching InsHoodDB call and close it
 * in a finally without testing UseGlobalConnection or null. The list overload of Insert feeds
 * every item through one shared DALUtil. Select and GetSquenceNo pass only ids and create no
 * DALUtil, and every method rethrows what it catches.
 */
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using System;

namespace RemoteInspection.BL
{
    /// <summary>
    /// Has no fields, so calls share no state and may be made in any order.
    /// </summary>
    public class InsHoodBL
    {
        public InsHoodBL()
        {

        }

        #region Insert - with Transaction
        /// <summary>
        /// Inserts each InsHood of objInsHoodList.objInsHoodList in list order through one DALUtil,
        /// closed once after the loop; an empty list still creates and closes a DALUtil without any
        /// insert.
        /// </summary>
        public void Insert(InsHoodList objInsHoodList)
        {
            try
            {
                DALUtil objDAL = new DALUtil();

                RemoteInspection.DB.InsHoodDB objInsHoodDB = new RemoteInspection.DB.InsHoodDB();


                try
                {

                    // The first item that throws ends the loop and the exception is rethrown, so
                    // later items are not attempted; a null objInsHoodList or inner list throws
                    // here as well.
                    foreach (InsHood objins in objInsHoodList.objInsHoodList)
                    {
                        // objDAL goes by ref, so if the DB layer replaces the instance, the next
                        // item and the final Close use the replacement.
                        objInsHoodDB.Insert(ref objDAL, objins);

                    }

                }
                catch (ZENDATROException ZendatroEx)
                {
                    throw ZendatroEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    //The below code execute always

                    objDAL.Close();
                }//finally

            }
            catch (ZENDATROException ZendatroEx)
            {
                throw ZendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region Insert - without Transaction
        /// <summary>
        /// Single-record insert on its own DALUtil, closed in the finally whatever happens.
        /// </summary>
        public void Insert(InsHood objInsHood)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                RemoteInspection.DB.InsHoodDB objInsHoodDB = new RemoteInspection.DB.InsHoodDB();

                try
                {
                    objInsHoodDB.Insert(ref objDAL, objInsHood);
                }
                catch (ZENDATROException ZendatroEx)
                {
                    throw ZendatroEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    //The below code execute always

                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZendatroEx)
            {
                throw ZendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #endregion

        #region DeviceInsert - without Transaction
        /// <summary>
        /// Calls InsHoodDB.DeviceInsert instead of Insert; connection handling is the same as in
        /// the single-record Insert.
        /// </summary>
        public void DeviceInsert(InsHood objInsHood)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                RemoteInspection.DB.InsHoodDB objInsHoodDB = new RemoteInspection.DB.InsHoodDB();

                try
                {
                    objInsHoodDB.DeviceInsert(ref objDAL, objInsHood);
                }
                catch (ZENDATROException ZendatroEx)
                {
                    throw ZendatroEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    //The below code execute always

                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZendatroEx)
            {
                throw ZendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Update - without Transaction
        /// <summary>
        /// Forwards the record to InsHoodDB.Update; the DALUtil is closed even when the update
        /// throws.
        /// </summary>
        public void Update(InsHood objInsHood)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                RemoteInspection.DB.InsHoodDB objInsHoodDB = new RemoteInspection.DB.InsHoodDB();

                try
                {
                    objInsHoodDB.Update(ref objDAL, objInsHood);
                }
                catch (ZENDATROException ZendatroEx)
                {
                    throw ZendatroEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    //The below code execute always

                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZendatroEx)
            {
                throw ZendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region DeviceUpdate - without Transaction
        /// <summary>
        /// Calls InsHoodDB.DeviceUpdate instead of Update, with the same create and close steps.
        /// </summary>
        public void DeviceUpdate(InsHood objInsHood)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                RemoteInspection.DB.InsHoodDB objInsHoodDB = new RemoteInspection.DB.InsHoodDB();

                try
                {
                    objInsHoodDB.DeviceUpdate(ref objDAL, objInsHood);
                }
                catch (ZENDATROException ZendatroEx)
                {
                    throw ZendatroEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    //The below code execute always

                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZendatroEx)
            {
                throw ZendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Delete - without Transaction
        /// <summary>
        /// Deletes by HoodID on a new DALUtil, closed in the finally.
        /// </summary>
        public void Delete(long HoodID)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                RemoteInspection.DB.InsHoodDB objInsHoodDB = new RemoteInspection.DB.InsHoodDB();

                try
                {
                    objInsHoodDB.Delete(ref objDAL, HoodID);
                }
                catch (ZENDATROException ZendatroEx)
                {
                    throw ZendatroEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    //The below code execute always

                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZendatroEx)
            {
                throw ZendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Uses no DALUtil, so nothing is closed; the result is whatever InsHoodDB.Select returns,
        /// including null if it returns null.
        /// </summary>
        public InsHood Select(long HoodID)
        {
            InsHood objInsHood = null;
            try
            {
                RemoteInspection.DB.InsHoodDB objInsHoodDB = new RemoteInspection.DB.InsHoodDB();
                try
                {
                    objInsHood = objInsHoodDB.Select(HoodID);
                }
                catch (ZENDATROException ZendatroEx)
                {
                    throw ZendatroEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (ZENDATROException ZendatroEx)
            {
                throw ZendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objInsHood;
        }

        #region SelectAll - without Transaction
        /// <summary>
        /// Calls InsHoodDB.SelectRegInsHoodList with RegID and JurisID and returns its list. The
        /// DALUtil is created outside the try, so a constructor failure skips the finally.
        /// </summary>
        public InsHoodList SelectAll(long RegID, int JurisID)
        {
            DALUtil objDAL = new DALUtil();
            RemoteInspection.DB.InsHoodDB objInsHoodDB = new RemoteInspection.DB.InsHoodDB();

            try
            {

                return objInsHoodDB.SelectRegInsHoodList(ref objDAL, RegID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The list has already been produced when this finally runs, so the Close that
                // follows does not change what is returned.
                objInsHoodDB = null;
                //The below code execute always
                objDAL.Close();
            }
        }
        #endregion

        /// <summary>
        /// Returns the int from InsHoodDB.GetSquenceNo for RegID, with no DALUtil and nothing to
        /// close.
        /// </summary>
        public int GetSquenceNo(long RegID)
        {
            RemoteInspection.DB.InsHoodDB objInsHoodDB = new RemoteInspection.DB.InsHoodDB();
            try
            {
                return objInsHoodDB.GetSquenceNo(RegID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsHoodDB = null;
            }
        }
    }
}
