/*
 * Passes item code detail records to CRItemCodeDtlDB with one call per method. Insert, Update and
 * Delete each open a DALUtil, make a single DB call and close the DALUtil in finally whether or
 * not the call throws; Select and the list read call the DB class without a DALUtil. No
 * transaction is started and no ID is drawn here, so the detail object reaches the DB layer
 * exactly as the caller built it.
 */
using System;
using Belrinia.Global.Device.DAL;
using RemoteInspection.DB;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
namespace RemoteInspection.BL
{
    public class CRItemCodeDtlBL
    {
        /// <summary>
        /// Unlike CRItemCodeBL.Insert, no counter ID is assigned here; the object is inserted with
        /// whatever ItemCodeDtlID it carries.
        /// </summary>
        public void Insert(CRItemCodeDtl objCRItemCodeDtl)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                CRItemCodeDtlDB objCRItemCodeDtlDB = new CRItemCodeDtlDB();
                try
                {
                    objCRItemCodeDtlDB.Insert(ref objDALUtil, objCRItemCodeDtl);
                }
                catch (ZENDATROException objZENDATROException)
                {
                    throw objZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Close runs in finally, so the DALUtil is released both after a successful
                    // insert and after any exception from it.
                    objDALUtil.Close();
                }
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            } 
        }
        public void Update(CRItemCodeDtl objCRItemCodeDtl)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                CRItemCodeDtlDB objCRItemCodeDtlDB = new CRItemCodeDtlDB();
                try
                {
                    objCRItemCodeDtlDB.Update(ref objDALUtil, objCRItemCodeDtl);
                }
                catch (ZENDATROException objZENDATROException)
                {
                    throw objZENDATROException;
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
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            } 
        }
        /// <summary>
        /// Deletes one detail row by its own ItemCodeDtlID, not by the parent item code ID.
        /// </summary>
        public void Delete(Int64 ItemCodeDtlID)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                CRItemCodeDtlDB objCRItemCodeDtlDB = new CRItemCodeDtlDB();
                try
                {
                    objCRItemCodeDtlDB.Delete(ref objDALUtil, ItemCodeDtlID);
                }
                catch (ZENDATROException objZENDATROException)
                {
                    throw objZENDATROException;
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
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            } 
        }
        /// <summary>
        /// Reads one detail row by its ID with no DALUtil; the DB result, including null, is
        /// returned unchanged.
        /// </summary>
        public CRItemCodeDtl Select(Int64 ItemCodeDtlID)
        {
            CRItemCodeDtl objCRItemCodeDtl = null;
            try
            {
                CRItemCodeDtlDB objCRItemCodeDtlDB = new CRItemCodeDtlDB();
                try
                {
                    objCRItemCodeDtl = objCRItemCodeDtlDB.Select(ItemCodeDtlID);
                }
                catch (ZENDATROException objZENDATROException)
                {
                    throw objZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            } 
            return (objCRItemCodeDtl);
        }        
        /// <summary>
        /// Lists detail rows for an item code ID given as a string within one jurisdiction; only a
        /// plain Exception catch wraps the call.
        /// </summary>
        public CRItemCodeDtlList SelectRegInsCRItemCodeDtlList(string sItemCodeID, int JurisID)
        {
            try
            {
                CRItemCodeDtlDB objCRItemCodeDtlDB = new CRItemCodeDtlDB();
                return objCRItemCodeDtlDB.SelectRegInsCRItemCodeDtlList(sItemCodeID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }        
    }
}
