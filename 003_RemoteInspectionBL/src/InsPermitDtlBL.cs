/*
 * Business-layer wrapper over InsPermitDtlDB for permit detail records. Insert, Update and Delete
 * each create a DALUtil, pass it by ref into the matching DB call, and close it in finally with no
 * null or UseGlobalConnection check. Select and IsPermitNoExist call the DB object without a
 * DALUtil and return its object straight through. The class keeps no state, and every method
 * rethrows the exceptions it catches.
 */
using System;
using Belrinia.Global.Device.DAL;
using Belrinia.Global.Device;
using RemoteInspection.DB;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.BL
{
    public class InsPermitDtlBL
    {
        public void Insert(InsPermitDtl objInsPermitDtl)
        {
            try
            {
                // Created before the inner try, so a failing constructor skips the finally and
                // nothing is closed. Once created, the helper is closed even when the DB call
                // throws.
                DALUtil objDALUtil = new DALUtil();
                try
                {
                    InsPermitDtlDB objInsPermitDtlDB = new InsPermitDtlDB();

                    // Incase record already exists, Delete it
                    objInsPermitDtlDB.Delete(ref objDALUtil, objInsPermitDtl.PermitDtlID);
                    // Runs only after the delete by PermitDtlID has returned, and both calls share
                    // one DALUtil. A detail whose ID is already stored therefore takes the same
                    // path as a new one.
                    objInsPermitDtlDB.Insert(ref objDALUtil, objInsPermitDtl);
                }
                catch (ZENDATROException kpiex)
                {
                    throw kpiex;
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    // Closes the helper whether the DB calls succeeded or threw.
                    objDALUtil.Close();
                }
            }
            catch (ZENDATROException kpiex)
            {
                throw kpiex;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void Update(InsPermitDtl objInsPermitDtl)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                try
                {
                    InsPermitDtlDB objInsPermitDtlDB = new InsPermitDtlDB();
                    // Update does not delete first; it passes the whole detail object to the DB
                    // layer along with the helper.
                    objInsPermitDtlDB.Update(ref objDALUtil, objInsPermitDtl);
                }
                catch (ZENDATROException kpiex)
                {
                    throw kpiex;
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    objDALUtil.Close();
                }
            }
            catch (ZENDATROException kpiex)
            {
                throw kpiex;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void Delete(Int64 PermitDtlID)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                try
                {
                    InsPermitDtlDB objInsPermitDtlDB = new InsPermitDtlDB();
                    // Deletes by PermitDtlID alone, the same key Insert uses to clear an earlier
                    // copy.
                    objInsPermitDtlDB.Delete(ref objDALUtil, PermitDtlID);
                }
                catch (ZENDATROException kpiex)
                {
                    throw kpiex;
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    objDALUtil.Close();
                }
            }
            catch (ZENDATROException kpiex)
            {
                throw kpiex;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public InsPermitDtl Select(Int64 PermitDtlID)
        {
            InsPermitDtl objInsPermitDtl = null;
            try
            {
                InsPermitDtlDB objInsPermitDtlDB = new InsPermitDtlDB();
                try
                {
                    // Reads here involve no DALUtil, so there is nothing to close and no finally
                    // block.
                    objInsPermitDtl = objInsPermitDtlDB.Select(PermitDtlID);
                }
                catch (ZENDATROException kpiex)
                {
                    throw kpiex;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            catch (ZENDATROException kpiex)
            {
                throw kpiex;
            }
            catch (Exception e)
            {
                throw e;
            }
            return objInsPermitDtl;
        }
        
        public InsPermitDtl IsPermitNoExist(Int64 PermitNo, int JurisID)
        {
            InsPermitDtl objInsPermitDtl = null;
            try
            {
                InsPermitDtlDB objInsPermitDtlDB = new InsPermitDtlDB();
                try
                {
                    // Returns the InsPermitDtl the DB layer yields for PermitNo within JurisID,
                    // not a bool. It is passed back unchanged, so what the caller gets when no
                    // permit matches is whatever InsPermitDtlDB returns.
                    objInsPermitDtl = objInsPermitDtlDB.IsPermitNoExist(PermitNo,JurisID);
                }
                catch (ZENDATROException kpiex)
                {
                    throw kpiex;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            catch (ZENDATROException kpiex)
            {
                throw kpiex;
            }
            catch (Exception e)
            {
                throw e;
            }
            return objInsPermitDtl;
        }


    }
}
