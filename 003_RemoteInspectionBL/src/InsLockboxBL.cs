/*
 * Business-layer wrapper for lockbox records. Writes go through InsLockboxDB on a fresh DALUtil,
 * and the finally block closes it only when it is non-null and UseGlobalConnection is true. Reads
 * pass RegID and JurisID straight through without a DALUtil. Insert replaces rather than adds:
 * InsLockboxDB.DeleteAll runs first, and then each lockbox in the list is inserted on the same
 * DALUtil. Every write hands the Is2018 flag unchanged to InsLockboxDB.
 */
using System;
using Belrinia.Global.Device.DAL;
using Belrinia.Global.Device;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;

namespace RemoteInspection.BL
{
    /// <summary>
    /// Holds no fields, so calls share no state through an instance.
    /// </summary>
    public class InsLockboxBL
    {
        #region Insert

        public void Insert(InsLockboxList objInsLockboxList, Int16 Is2018)
        {

            InsLockboxDB objInsLockBoxDB = new InsLockboxDB();
            DALUtil objDALUtil = new DALUtil();

            try
            {

                // Runs before the loop, so with an empty list only this delete happens; if an
                // insert later throws, the rows written before it are not undone by this method.
                objInsLockBoxDB.DeleteAll(ref objDALUtil);
               
                    // Iterates the objInsLockboxList member inside the wrapper, not the wrapper
                    // itself, and inserts the items in that member's order.
                    foreach(InsLockbox objInsLockBox in objInsLockboxList.objInsLockboxList)
                            {
                                objInsLockBoxDB.Insert(ref objDALUtil, objInsLockBox, Is2018);    
                                
                            }
                       
                }
            catch (Exception objException)
            {
                throw objException;
            }
            finally
            {
                // Setting the parameter and locals to null affects only this method's copies; the
                // caller's list reference is unchanged.
                objInsLockboxList = null;
                objInsLockBoxDB = null;
                if (objDALUtil != null)
                {
                    if (objDALUtil.UseGlobalConnection == true)
                    {
                        objDALUtil.Close();
                    }
                }
            }
          
                   
        }
        #endregion

        #region Device Insert

        /// <summary>
        /// Writes one lockbox through InsLockboxDB.DeviceInsert without the DeleteAll step that
        /// Insert performs.
        /// </summary>
        public void DeviceInsert(InsLockbox objInsLockbox, Int16 Is2018)
        {
            InsLockboxDB objInsLockBoxDB = new InsLockboxDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                objInsLockBoxDB.DeviceInsert(ref objDALUtil, objInsLockbox, Is2018);
            }
            catch (Exception objException)
            {
                throw objException;
            }
            finally
            {
                objInsLockbox = null;
                objInsLockBoxDB = null;
                if (objDALUtil != null)
                {
                    if (objDALUtil.UseGlobalConnection == true)
                    {
                        objDALUtil.Close();
                    }
                }

            }
        }
        #endregion

        #region Device Update

        /// <summary>
        /// Updates one lockbox through InsLockboxDB.DeviceUpdate, passing Is2018 through unchanged.
        /// </summary>
        public void DeviceUpdate(InsLockbox objInsLockbox, Int16 Is2018)
        {
            InsLockboxDB objInsLockBoxDB = new InsLockboxDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                objInsLockBoxDB.DeviceUpdate(ref objDALUtil, objInsLockbox, Is2018);
            }
            catch (Exception objException)
            {
                throw objException;
            }
            finally
            {
                objInsLockbox = null;
                objInsLockBoxDB = null;
                if (objDALUtil != null)
                {
                    if (objDALUtil.UseGlobalConnection == true)
                    {
                        objDALUtil.Close();
                    }
                }

            }
        }
        #endregion

        #region Seq No

        /// <summary>
        /// No DALUtil is created here; the value comes straight from InsLockboxDB.GetSquenceNo for
        /// the RegID.
        /// </summary>
        public int GetSquenceNo(long RegID)
        {
            InsLockboxDB objInsLockBoxDB = new InsLockboxDB();
            try
            {
                return objInsLockBoxDB.GetSquenceNo(RegID);
            }
            catch (Exception objException)
            {
                throw objException;
            }
            finally
            {
                // The return value is already computed before this line runs, so resetting RegID
                // to long.MinValue does not change what the caller receives.
                RegID = long.MinValue;
                objInsLockBoxDB = null;
            }
        }
        #endregion
      
        #region Select LockBox In List
        /// <summary>
        /// Returns the list InsLockboxDB builds for the registration and jurisdiction; this method
        /// does no filtering of its own.
        /// </summary>
        public InsLockboxList SelectAllLockboxByList(long RegID, int JurisID)
        {
            InsLockboxDB objInsLockBoxDB = new InsLockboxDB();
            try
            {
                return objInsLockBoxDB.SelectAllLockboxByList(RegID, JurisID);
            }
            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }
            finally
            {
                objInsLockBoxDB = null;
                RegID = long.MinValue;
                JurisID = int.MinValue;
            }
        }

        /// <summary>
        /// Has the same call shape as SelectAllLockboxByList but goes to
        /// InsLockboxDB.SelectAllLockboxByList16 instead.
        /// </summary>
        public InsLockboxList SelectAllLockboxByList16(long RegID, int JurisID)
        {
            InsLockboxDB objInsLockBoxDB = new InsLockboxDB();
            try
            {
                return objInsLockBoxDB.SelectAllLockboxByList16(RegID, JurisID);
            }
            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }
            finally
            {
                objInsLockBoxDB = null;
                RegID = long.MinValue;
                JurisID = int.MinValue;
            }
        }

        #endregion

    }
}
