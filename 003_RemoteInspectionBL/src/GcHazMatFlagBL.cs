/*
 * Passes hazmat flag create, read, update and delete requests through to GcHazMatFlagDB, adding
 * only a delete-before-insert step when flags are stored. Each write operation creates a new
 * DALUtil, hands it by reference to the DB method, and in its finally block closes it only when
 * UseGlobalConnection is true. Select, DeviceSelect and GetAllHazmatlist create only a
 * GcHazMatFlagDB and return its result unchanged. No state is kept on the instance, since every
 * member works on fresh local objects. Every catch block rethrows, so DB-layer failures reach the
 * caller after cleanup has run.
 */
using System;
using Belrinia.Global.Device.DAL;
using Belrinia.Global.Device;
using RemoteInspection.DB;
using ZENDATRO.Phoenix.Object.Inspection;


namespace RemoteInspection.BL
{
    public class GcHazMatFlagBL
    {
        /// <summary>
        /// Stores a flag as a replace: the record with the same HazMatFlagID is deleted, then the
        /// new one is inserted, and both calls share one DALUtil instance.
        /// </summary>
        public void Insert(GcHazMatFlag objGcHazMatFlag)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                GcHazMatFlagDB objHazMatFlagDB = new GcHazMatFlagDB();
                try
                {
                    // Delete has to come before Insert; in the other order the delete by the same
                    // ID would target the row that was just written.
                    objHazMatFlagDB.Delete(ref objDAL, objGcHazMatFlag.HazMatFlagID);
                    objHazMatFlagDB.Insert(ref objDAL, objGcHazMatFlag);
                }
                catch (ZENDATROException KPIex)
                {
                    throw KPIex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Setting the parameter and the local to null changes only this method's
                    // copies; the caller's GcHazMatFlag reference is unaffected.
                    objGcHazMatFlag = null;
                    objHazMatFlagDB = null;
                    // objDAL is passed by ref, so the DB call could have reassigned it, hence the
                    // null test. Close is called only when UseGlobalConnection is true; otherwise
                    // this method leaves the DALUtil alone.
                    if (objDAL != null)
                        if (objDAL.UseGlobalConnection == true)
                            objDAL.Close();
                }
            }
            catch (ZENDATROException KPIex)
            {
                // The outer handlers rethrow what the inner ones rethrew, so a failure still
                // reaches the caller, with the finally above already run.
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the ID produced by GcHazMatFlagDB.DeviceInsert. Unlike Insert, it does not
        /// delete an existing record first.
        /// </summary>
        public long  DeviceInsert(GcHazMatFlag objGcHazMatFlag)
        {
            // Int64.MinValue is only a starting value: each catch rethrows, so a normal return
            // always carries the value assigned from the DB call.
            long  Id=Int64.MinValue;
            try
            {
                DALUtil objDAL = new DALUtil();
                GcHazMatFlagDB objHazMatFlagDB = new GcHazMatFlagDB();
                try
                {
                    Id = objHazMatFlagDB.DeviceInsert(ref objDAL, objGcHazMatFlag);
                }
                catch (ZENDATROException KPIex)
                {
                    throw KPIex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objGcHazMatFlag = null;
                    objHazMatFlagDB = null;
                    if (objDAL != null)
                        if (objDAL.UseGlobalConnection == true)
                            objDAL.Close();
                }
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Id;
        }

        /// <summary>
        /// Replaces each flag in list order, using one GcHazMatFlagDB and one DALUtil for the whole
        /// batch. An empty list makes no DB calls, and a null list throws at Count. With no catch,
        /// the first failing flag ends the loop, and flags before it have already gone through
        /// Delete and Insert.
        /// </summary>
        public void InsertByList(HazMatFlagList objHazMatFlagList)
        {
            GcHazMatFlagDB objHazMatFlagDB = new GcHazMatFlagDB();
            DALUtil obDAL = new DALUtil();
            try
            {
                for (int cnt = 0; cnt < objHazMatFlagList.Count; cnt++)
                {
                    objHazMatFlagDB.Delete(ref obDAL, objHazMatFlagList[cnt].HazMatFlagID);

                    objHazMatFlagDB.Insert(ref obDAL, objHazMatFlagList[cnt]);
                }
            }
            finally
            {
                objHazMatFlagDB = null;
                objHazMatFlagList = null;
                // This runs once after the loop, whether every item was processed or an exception
                // stopped it.
                if (obDAL != null)
                    if (obDAL.UseGlobalConnection == true)
                        obDAL.Close();
            }
        }

        /// <summary>
        /// Passes the whole object to the DB Update. No delete or insert is done here, so the
        /// record is expected to exist already.
        /// </summary>
        public void Update(GcHazMatFlag objGcHazMatFlag)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                GcHazMatFlagDB objHazMatFlagDB = new GcHazMatFlagDB();
                try
                {
                    objHazMatFlagDB.Update(ref objDAL, objGcHazMatFlag);
                }
                catch (ZENDATROException KPIex)
                {
                    throw KPIex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objHazMatFlagDB = null;
                    objGcHazMatFlag = null;
                    if (objDAL != null)
                        if (objDAL.UseGlobalConnection == true)
                            objDAL.Close();
                }
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes by ID alone; the overload further down passes the whole GcHazMatFlag object to
        /// the DB layer instead.
        /// </summary>
        public void Delete(long HazMatFlagID)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                GcHazMatFlagDB objHazMatFlagDB = new GcHazMatFlagDB();
                try
                {
                    objHazMatFlagDB.Delete(ref objDAL, HazMatFlagID);
                }
                catch (ZENDATROException KPIex)
                {
                    throw KPIex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objHazMatFlagDB = null;
                    if (objDAL != null)
                        if (objDAL.UseGlobalConnection == true)
                            objDAL.Close();
                }
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Forwards RegID to DeleteAllHazmat; which flags that call removes is decided in the DB
        /// layer.
        /// </summary>
        public void DeleteAllHazmat(long RegID)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                GcHazMatFlagDB objHazMatFlagDB = new GcHazMatFlagDB();
                try
                {
                    objHazMatFlagDB.DeleteAllHazmat(ref objDAL, RegID);
                }
                catch (ZENDATROException KPIex)
                {
                    throw KPIex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objHazMatFlagDB = null;
                    if (objDAL != null)
                        if (objDAL.UseGlobalConnection == true)
                            objDAL.Close();
                }
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same pattern as Delete(long), but the full object goes to the DB Delete overload, which
        /// then picks the key.
        /// </summary>
        public void Delete(GcHazMatFlag objGcHazmatFlag)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                GcHazMatFlagDB objHazMatFlagDB = new GcHazMatFlagDB();
                try
                {
                    objHazMatFlagDB.Delete(ref objDAL, objGcHazmatFlag);
                }
                catch (ZENDATROException KPIex)
                {
                    throw KPIex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objHazMatFlagDB = null;
                    if (objDAL != null)
                        if (objDAL.UseGlobalConnection == true)
                            objDAL.Close();
                }
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes a JurisID in addition to the flag ID. It catches only the general Exception, so a
        /// ZENDATROException also passes through that handler unchanged.
        /// </summary>
        public void UpdateServerHazmatFlagForDelete(long HazmatFlagID, Int32 JurisID)
        {
            GcHazMatFlagDB objGcHazmatFlagDB = new GcHazMatFlagDB();
            DALUtil objDAL = new DALUtil();
            try
            {
                objGcHazmatFlagDB.UpdateServerHazmatFlagForDelete(ref objDAL, HazmatFlagID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcHazmatFlagDB = null;
                if (objDAL != null)
                    if (objDAL.UseGlobalConnection == true)
                        objDAL.Close();
            }
        }

        /// <summary>
        /// Reads one flag by ID without any DALUtil, so there is nothing to close. Whatever the DB
        /// Select returns, a null included, is passed back as is.
        /// </summary>
        public GcHazMatFlag Select(long HazMatFlagID)
        {
            GcHazMatFlag oGcHazMatFlag = null;
            try
            {
                GcHazMatFlagDB objHazMatFlagDB = new GcHazMatFlagDB();
                try
                {
                    oGcHazMatFlag = objHazMatFlagDB.Select(HazMatFlagID);
                }
                catch (ZENDATROException KPIex)
                {
                    throw KPIex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objHazMatFlagDB = null;
                }
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return oGcHazMatFlag;
        }

        /// <summary>
        /// Looks up flags by StreetID, Premise, AptNo and RegID. The return value is fixed before
        /// the finally runs, so clearing the parameters there changes neither the result nor the
        /// caller's variables.
        /// </summary>
        public HazMatFlagList DeviceSelect(long StreetID, string Premise, string AptNo, long RegID)
        {
            GcHazMatFlagDB objGcHazMatFlagDB = new GcHazMatFlagDB();
            try
            {
                return objGcHazMatFlagDB.DeviceSelect(StreetID, Premise, AptNo, RegID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcHazMatFlagDB = null;
                StreetID = Int64.MinValue;
                Premise = null;
                AptNo = null;
            }
        }

        /// <summary>
        /// Returns the list for RegID from the DB layer unchanged. Only the general Exception
        /// handler is present, and it rethrows.
        /// </summary>
        public HazMatFlagList  GetAllHazmatlist(long RegID)
        {
            GcHazMatFlagDB objGcHazMatFlagDB = new GcHazMatFlagDB();
            try
            {
                return objGcHazMatFlagDB.GetAllHazmatlist(RegID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcHazMatFlagDB = null;
            }
        }
    }
}
