/*
 * Passes form repository records to FrmRepositoryDB with one DB call per method. Insert, Update
 * and Delete each open a DALUtil, make that call without Begin/Commit and always close the DALUtil
 * in finally; the reads use no DALUtil. A single record is addressed by FormID together with
 * JurisID. The list read is overloaded to return either the unfiltered query result or the one for
 * a given RepositoryID.
 */
using System;
using Belrinia.Global.Device.DAL;
using RemoteInspection.DB;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
namespace RemoteInspection.BL
{
    public class FrmRepositoryBL
    {
        /// <summary>
        /// The object is inserted as given; no ID is drawn from a counter here, unlike the inserts
        /// in CRItemCodeBL and CRItemInspectionBL.
        /// </summary>
        public void Insert(FrmRepository objFrmRepository)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                FrmRepositoryDB objFrmRepositoryDB = new FrmRepositoryDB();
                try
                {
                    objFrmRepositoryDB.Insert(ref objDALUtil, objFrmRepository);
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
                    // Close in finally releases the DALUtil after both success and failure of the
                    // insert.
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
        /// Updates through one DB call with no Begin/Commit; the object is passed as given.
        /// </summary>
        public void Update(FrmRepository objFrmRepository)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                FrmRepositoryDB objFrmRepositoryDB = new FrmRepositoryDB();
                try
                {
                    objFrmRepositoryDB.Update(ref objDALUtil, objFrmRepository);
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
        /// The row is identified by the pair FormID and JurisID, and both are passed to the DB
        /// delete.
        /// </summary>
        public void Delete(Int64 FormID, Int32 JurisID)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                FrmRepositoryDB objFrmRepositoryDB = new FrmRepositoryDB();
                try
                {
                    objFrmRepositoryDB.Delete(ref objDALUtil, FormID, JurisID);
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
        /// Looks up one record by the FormID and JurisID pair with no DALUtil; the DB result,
        /// including null, is returned unchanged.
        /// </summary>
        public FrmRepository Select(Int64 FormID, Int32 JurisID)
        {
            FrmRepository objFrmRepository = null;
            try
            {
                FrmRepositoryDB objFrmRepositoryDB = new FrmRepositoryDB();
                try
                {
                    objFrmRepository = objFrmRepositoryDB.Select(FormID, JurisID);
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
            return (objFrmRepository);
        }
       
        /// <summary>
        /// Returns the list from the DB class's parameterless query, with no filter passed.
        /// </summary>
        public FrmRepositoryList SelectAllFrmRepositoryByList()
        {
            FrmRepositoryDB objFrmRepositoryDB = new FrmRepositoryDB();
            try
            {
                return objFrmRepositoryDB.SelectAllFrmRepositoryByList();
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
                objFrmRepositoryDB = null;
            }
        }

        /// <summary>
        /// This overload passes an int RepositoryID to the DB class's matching overload and returns
        /// its list.
        /// </summary>
        public FrmRepositoryList SelectAllFrmRepositoryByList(int RepositoryID)
        {
            FrmRepositoryDB objFrmRepositoryDB = new FrmRepositoryDB();
            try
            {
                return objFrmRepositoryDB.SelectAllFrmRepositoryByList(RepositoryID);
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
                objFrmRepositoryDB = null;
            }
        }


    }
}
