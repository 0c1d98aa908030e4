/*
 * Business-layer wrapper for answer-set master records; each operation goes to a fresh
 * BelriniaQAAnsMasterDB. Insert, Update, Delete and CheckIsQACompleted open a DALUtil, pass it by
 * reference and close it unconditionally in a finally block. IsAnsMasterIDExists, DeleteByRefID
 * and AnsMasterIDListsIDs close their DALUtil only when its UseGlobalConnection flag is set.
 * Select, UpdateRefID and UpdateBelriniaQAAnsID pass no DALUtil to the DB layer. Caught exceptions
 * are rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;
using Belrinia.Global.Device;

namespace RemoteInspection.BL
{
    /// <summary>
    /// Holds no fields; each method builds its own DB object and, where used, its own DALUtil.
    /// </summary>
    public class BelriniaQAAnsMasterBL
    {
        /// <summary>
        /// Uses BelriniaQAAnsMasterDB.Insert, not the DeviceInsert used by
        /// BelriniaQAAnsBL.InsertDeviceQA, and returns no id to the caller.
        /// </summary>
        public void Insert(BelriniaQAAnsMaster objBelriniaQAAnsMaster) 
        {
            try
            {
                DALUtil objDal = new DALUtil();
                BelriniaQAAnsMasterDB objBelriniaQAAnsMasterDB = new BelriniaQAAnsMasterDB();

                try
                {
                    objBelriniaQAAnsMasterDB.Insert(ref objDal, objBelriniaQAAnsMaster);
                }
                catch (ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objDal.Close();
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates one master record, closing its DALUtil in the finally whether or not the update
        /// throws.
        /// </summary>
        public void Update(BelriniaQAAnsMaster objBelriniaQAAnsMaster)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                BelriniaQAAnsMasterDB objBelriniaQAAnsMasterDB = new BelriniaQAAnsMasterDB();

                try
                {
                    objBelriniaQAAnsMasterDB.Update(ref objDal, objBelriniaQAAnsMaster);
                }
                catch (ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objDal.Close();
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes one master record by id. Deleting its answers is left to
        /// BelriniaQAAnsBL.DeleteByAnsMasterID.
        /// </summary>
        public void Delete(long AnsMasterID)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                BelriniaQAAnsMasterDB objBelriniaQAAnsMasterDB = new BelriniaQAAnsMasterDB();

                try
                {
                    objBelriniaQAAnsMasterDB.Delete(ref objDal, AnsMasterID);
                }
                catch (ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objDal.Close();
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes the old id, the new id and JurisID straight to BelriniaQAAnsMasterDB.UpdateRefID,
        /// in that order. There is a single try level here, and no DALUtil is opened or closed.
        /// </summary>
        public void UpdateRefID(long OldHydrantTestID, long HydrantTestID, int JurisID)
        {
            BelriniaQAAnsMasterDB objDB = new BelriniaQAAnsMasterDB();

            try
            {
                objDB.UpdateRefID(OldHydrantTestID,HydrantTestID,JurisID);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDB = null;
                OldHydrantTestID = long.MinValue;
                HydrantTestID = long.MinValue;
                JurisID = int.MinValue;
            }
        }

        /// <summary>
        /// This is the same re-link as UpdateRefID, done through BelriniaQAAnsMasterDB.UpdateBelriniaQAAnsID
        /// and with the same three parameters.
        /// </summary>
        public void UpdateBelriniaQAAnsID(long OldHydrantTestID, long HydrantTestID, int JurisID) 
        {
            BelriniaQAAnsMasterDB objDB = new BelriniaQAAnsMasterDB();

            try
            {
                objDB.UpdateBelriniaQAAnsID(OldHydrantTestID, HydrantTestID, JurisID);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDB = null;
                OldHydrantTestID = long.MinValue;
                HydrantTestID = long.MinValue;
                JurisID = int.MinValue;
            }
        }

        /// <summary>
        /// Returns the long produced by BelriniaQAAnsMasterDB.CheckIsQACompleted for the given
        /// inspection. The finally block still closes the connection after the return value has
        /// been computed.
        /// </summary>
        public long CheckIsQACompleted(long PermitInspectionID)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                BelriniaQAAnsMasterDB objBelriniaQAAnsMasterDB = new BelriniaQAAnsMasterDB();
                try
                {
                    return objBelriniaQAAnsMasterDB.CheckIsQACompleted(ref objDal, PermitInspectionID);
                    
                }
                catch (ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objDal.Close();
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns null when the DB layer returns null for the id. No DALUtil is created, so there
        /// is nothing to close.
        /// </summary>
        public BelriniaQAAnsMaster Select(long AnsMasterID)
        {
            BelriniaQAAnsMaster objBelriniaQAAnsMaster = null;
            try
            {
              BelriniaQAAnsMasterDB objBelriniaQAAnsMasterDB = new BelriniaQAAnsMasterDB();

                try
                {
                    objBelriniaQAAnsMaster = objBelriniaQAAnsMasterDB.Select(AnsMasterID);
                }
                catch (ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objBelriniaQAAnsMaster;
        }

        /// <summary>
        /// Returns whatever long BelriniaQAAnsMasterDB.IsAnsMasterIDExists yields for the RefID and
        /// FormID pair; the DB layer decides what that value means.
        /// </summary>
        public long IsAnsMasterIDExists(long RefID, long FormID)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                BelriniaQAAnsMasterDB objBelriniaQAAnsMasterDB = new BelriniaQAAnsMasterDB();                

                try
                {
                    return objBelriniaQAAnsMasterDB.IsAnsMasterIDExists(ref objDal,RefID,FormID);                    
                }
                catch (ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objBelriniaQAAnsMasterDB = null;
                    // The null check matters because the DB call receives objDal by ref and could
                    // replace it. Close runs only when UseGlobalConnection is true; otherwise
                    // objDal is left as it is.
                    if (objDal != null)
                    {
                      if(objDal.UseGlobalConnection)  
                      objDal.Close();
                    }
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
           
        }

        /// <summary>
        /// Removes master rows by RefID. Closing follows the same UseGlobalConnection rule as
        /// IsAnsMasterIDExists.
        /// </summary>
        public void DeleteByRefID(long RefID)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                BelriniaQAAnsMasterDB objBelriniaQAAnsMasterDB = new BelriniaQAAnsMasterDB();

                try
                {
                    objBelriniaQAAnsMasterDB.DeleteByRefID(ref objDal, RefID);
                }
                catch (ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objBelriniaQAAnsMasterDB = null;
                    if (objDal != null)
                    {
                        if (objDal.UseGlobalConnection)
                            objDal.Close();
                    }
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the answer-set ids the DB layer lists for one inspection. The return inside try
        /// still runs the finally's conditional Close first.
        /// </summary>
        public List<long> AnsMasterIDListsIDs(long PermitInspectionID)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                BelriniaQAAnsMasterDB objBelriniaQAAnsMasterDB = new BelriniaQAAnsMasterDB();

                try
                {
                    return objBelriniaQAAnsMasterDB.AnsMasterIDListsIDs(ref objDal, PermitInspectionID);
                }
                catch (ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objBelriniaQAAnsMasterDB = null;
                    if (objDal != null)
                    {
                        if (objDal.UseGlobalConnection)
                            objDal.Close();
                    }
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
