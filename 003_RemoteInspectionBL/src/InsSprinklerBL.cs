/*
 * Business-layer wrapper over InsSprinklerDB for sprinkler records. Writes and list reads build a
 * DALUtil, pass it by ref into the DB call, and in finally close it only when the variable is not
 * null and UseGlobalConnection is set. Every write carries a short Is2018 flag that the wrapper
 * forwards untouched. Select16 and SelectAllSprinklerByList16 are parallel reads that reach
 * different DB methods. The class has an empty constructor and no fields, so each call stands
 * alone.
 */
using System;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;
using Belrinia.Global.Device.DAL;


namespace RemoteInspection.BL
{
    public class InsSprinklerBL
    {

        /// <summary>
        /// Initialises nothing, since each method creates its own DB object and helper.
        /// </summary>
        public InsSprinklerBL()
        {

        }

        public void Insert(InsSprinklerList objInsSprinklerList, short Is2018)
        {
            InsSprinklerDB objInsSprinklerDB = new InsSprinklerDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                // All items go through one DB object and one helper, in list order and with the
                // same Is2018 value. There is no delete first, and the first failing item ends the
                // loop, leaving the rest unsent.
                foreach (InsSprinkler objInsSprinkler in objInsSprinklerList.objInsSprinklerList)
                {
                    objInsSprinklerDB.Insert(ref objDALUtil, objInsSprinkler, Is2018);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Nulling the parameter and the local clears only this method's references; the
                // caller's list is untouched.
                objInsSprinklerList = null;
                objInsSprinklerDB = null;
                // Closed only when UseGlobalConnection is true; when it is false, the helper stays
                // as the DB layer left it.
                if (objDALUtil != null && objDALUtil.UseGlobalConnection)
                {
                    objDALUtil.Close();
                }
            }
        }

        public InsSprinkler Select(Int64 SprinklerID)
        {
            InsSprinklerDB objInsSprinklerDB = new InsSprinklerDB();

            try
            {
                // A single read with no helper; the DB object's Select handles the ID.
                return objInsSprinklerDB.Select(SprinklerID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsSprinklerDB = null;
            }
        }

        public InsSprinkler Select16(Int64 SprinklerID)
        {
            InsSprinklerDB objInsSprinklerDB = new InsSprinklerDB();

            try
            {
                // Same shape as Select but calls Select16; the wrapper does not choose between the
                // two, its callers do.
                return objInsSprinklerDB.Select16(SprinklerID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsSprinklerDB = null;
            }
        }

        public void Update(InsSprinkler objInsSprinkler, short Is2018)
        {
            InsSprinklerDB objInsSprinklerDB = new InsSprinklerDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {

                // Is2018 passes straight through; the wrapper never inspects its value.
                objInsSprinklerDB.Update(ref objDALUtil, objInsSprinkler, Is2018);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsSprinklerDB = null;
                objInsSprinkler = null;

                if (objDALUtil != null && objDALUtil.UseGlobalConnection)
                {
                    objDALUtil.Close();
                }
            }
        }

        public void DeviceUpdate(InsSprinkler objInsSprinkler, short Is2018)
        {
            InsSprinklerDB objInsSprinklerDB = new InsSprinklerDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                // Differs from Update only in the DB method it reaches.
                objInsSprinklerDB.DeviceUpdate(ref objDALUtil, objInsSprinkler, Is2018);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsSprinklerDB = null;
                objInsSprinkler = null;

                if (objDALUtil != null && objDALUtil.UseGlobalConnection)
                {
                    objDALUtil.Close();
                }
            }
        }

        public void Insert(InsSprinkler objInsSprinkler, short Is2018)
        {
            InsSprinklerDB objInsSprinklerDB = new InsSprinklerDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                // One-row form of the batch Insert above, with the same flag forwarding and the
                // same close rule.
                objInsSprinklerDB.Insert(ref objDALUtil, objInsSprinkler, Is2018);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsSprinklerDB = null;
                objInsSprinkler = null;
                if (objDALUtil != null && objDALUtil.UseGlobalConnection)
                {
                    objDALUtil.Close();
                }
            }
        }

        public void DeviceInsert(InsSprinkler objInsSprinkler, short Is2018)
        {
            InsSprinklerDB objInsSprinklerDB = new InsSprinklerDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                // Reaches the DB layer's DeviceInsert with the same helper handling as Insert.
                objInsSprinklerDB.DeviceInsert(ref objDALUtil, objInsSprinkler, Is2018);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsSprinklerDB = null;
                objInsSprinkler = null;
                if (objDALUtil != null && objDALUtil.UseGlobalConnection)
                {
                    objDALUtil.Close();
                }
            }
        }

        public InsSprinklerList SelectAllSprinklerByList(Int64 RegID, int JurisID)
        {
            Belrinia.Global.Device.DAL.DALUtil objDALUtil = new Belrinia.Global.Device.DAL.DALUtil();
            InsSprinklerDB objInsSprinklerDB = new InsSprinklerDB();
            try
            {
                // The list is produced before finally runs, so closing the helper afterwards does
                // not take it away from the caller.
                return objInsSprinklerDB.SelectAllSprinklerByList(ref objDALUtil, RegID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsSprinklerDB = null;
                if (objDALUtil != null && objDALUtil.UseGlobalConnection)
                {
                    objDALUtil.Close();
                }
            }
        }

        public InsSprinklerList SelectAllSprinklerByList16(Int64 RegID, int JurisID)
        {
            Belrinia.Global.Device.DAL.DALUtil objDALUtil = new Belrinia.Global.Device.DAL.DALUtil();
            InsSprinklerDB objInsSprinklerDB = new InsSprinklerDB();
            try
            {
                // Same as SelectAllSprinklerByList but reaches the 16 variant with the same RegID
                // and JurisID.
                return objInsSprinklerDB.SelectAllSprinklerByList16(ref objDALUtil, RegID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsSprinklerDB = null;
                if (objDALUtil != null && objDALUtil.UseGlobalConnection)
                {
                    objDALUtil.Close();
                }
            }
        }

        public int GetSquenceNo(Int64 RegID)
        {
            InsSprinklerDB objInsSprinklerDB = new InsSprinklerDB();

            try
            {
                // Uses no helper; the int is whatever the DB layer returns for RegID.
                return objInsSprinklerDB.GetSquenceNo(RegID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsSprinklerDB = null;
            }
        }
    }
}
