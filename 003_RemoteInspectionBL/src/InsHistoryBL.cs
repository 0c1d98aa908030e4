/*
 * Business-layer wrapper over RemoteInspection.DB.InsHistoryDB for inspection history records.
 * Each public method builds a fresh InsHistoryDB, forwards its arguments and hands back the DB
 * result unchanged. Methods that work through a DALUtil either create a new one or, in the offline
 * region, take the caller's, pass it by ref to the DB call and close it in a finally. Select, the
 * latest-history lookups and the name and latest-flag updates pass only ids and create no DALUtil.
 * Exceptions reach the caller from every method except UpdateHistoryIDToLatest, UpdateNameID and
 * HistoryNameUpdate, which drop them; no state is kept between calls, so the methods can be called
 * in any order.
 */
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using System;

namespace RemoteInspection.BL
{
    /// <summary>
    /// Has no fields, so an instance carries nothing from one call to the next; every method builds
    /// its own InsHistoryDB.
    /// </summary>
    public class InsHistoryBL
    {
        /// <summary>
        /// Inserts one history record through InsHistoryDB.Insert on a new DALUtil; nothing is
        /// returned, so the caller learns of a failure only from the rethrown exception.
        /// </summary>
        public void Insert(InsHistory objInsHistory)
        {
            try
            {
                // Both objects are built inside the outer try, so a failure while constructing
                // DALUtil or InsHistoryDB is rethrown by the outer catches, before the inner
                // finally exists to run.
                DALUtil objDAL = new DALUtil();
                RemoteInspection.DB.InsHistoryDB objInsHistoryDB = new RemoteInspection.DB.InsHistoryDB();

                try
                {
                    // objDAL goes by ref, so the DB layer may replace the instance, even with
                    // null; the finally works on whatever objDAL holds afterwards, which is why it
                    // tests for null before calling Close.
                    objInsHistoryDB.Insert(ref objDAL, objInsHistory);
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
                    objInsHistoryDB = null;
                    // Clearing the parameter drops only this method's reference; the caller's
                    // InsHistory object is left as it was.
                    objInsHistory = null;
                    // Close runs only when UseGlobalConnection is true; otherwise the DALUtil is
                    // not closed here and just goes out of scope.
                    if (objDAL != null && objDAL.UseGlobalConnection == true)
                    {
                        objDAL.Close();
                    }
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

        /// <summary>
        /// Inserts an in-progress history record and returns the long that
        /// InsHistoryDB.InsertInProgressIns produces; Is2018 is forwarded untouched and not
        /// examined in this layer.
        /// </summary>
        public long InsertInProgressIns(InsHistory objInsHistory, short Is2018)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                RemoteInspection.DB.InsHistoryDB objInsHistoryDB = new RemoteInspection.DB.InsHistoryDB();
                // The initial 0 is never returned on failure, because any exception from the DB
                // call is rethrown before the return is reached; a 0 result can only come from the
                // DB layer itself.
                long lReturn = 0;
                try
                {
                    lReturn = objInsHistoryDB.InsertInProgressIns(ref objDAL, objInsHistory, Is2018);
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
                    objInsHistory = null;
                    objInsHistoryDB = null;
                    if (objDAL != null && objDAL.UseGlobalConnection == true)
                    {
                        objDAL.Close();
                    }
                }

                return lReturn;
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

        /// <summary>
        /// Same flow as Insert, calling InsHistoryDB.Update with a new DALUtil.
        /// </summary>
        public void Update(InsHistory objInsHistory)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                RemoteInspection.DB.InsHistoryDB objInsHistoryDB = new RemoteInspection.DB.InsHistoryDB();

                try
                {
                    objInsHistoryDB.Update(ref objDAL, objInsHistory);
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
                    objInsHistoryDB = null;
                    objInsHistory = null;
                    if (objDAL != null && objDAL.UseGlobalConnection == true)
                    {
                        objDAL.Close();
                    }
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

        /// <summary>
        /// Deletes by history id on a newly created DALUtil; the offline overload further down does
        /// the same on a DALUtil the caller supplies.
        /// </summary>
        public void Delete(long InsHistoryID)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                RemoteInspection.DB.InsHistoryDB objInsHistoryDB = new RemoteInspection.DB.InsHistoryDB();

                try
                {
                    objInsHistoryDB.Delete(ref objDAL, InsHistoryID);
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
                    objInsHistoryDB = null;
                    if (objDAL != null && objDAL.UseGlobalConnection == true)
                    {
                        objDAL.Close();
                    }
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

        /// <summary>
        /// Reads one record by id; InsHistoryDB.Select takes no DALUtil, so nothing is opened or
        /// closed in this method. The result is whatever the DB layer returns, including null if it
        /// returns null.
        /// </summary>
        public InsHistory Select(long InsHistoryID)
        {
            InsHistory objInsHistory = null;
            
            try
            {
                RemoteInspection.DB.InsHistoryDB objInsHistoryDB = new RemoteInspection.DB.InsHistoryDB();
                try
                {
                    objInsHistory = objInsHistoryDB.Select(InsHistoryID);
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
                    InsHistoryID = long.MinValue;
                    objInsHistoryDB = null;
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

            return objInsHistory;
        }

        /// <summary>
        /// Takes JurisID as int, while GetLatestHistoryID, GetPermitLatestHistoryID and
        /// SelectHistoryByRegID take it as long. The value is returned from inside the try, and the
        /// finally runs after the DB call has produced it.
        /// </summary>
        public InsHistory SelectLatestHist(long RegID, int JurisID)
        {
            RemoteInspection.DB.InsHistoryDB objcityRegistratDB = new RemoteInspection.DB.InsHistoryDB();
            
            try
            {
                return objcityRegistratDB.SelectLatestHist(RegID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objcityRegistratDB = null;
                RegID = long.MinValue;
                JurisID = int.MinValue;
            }
        }

        /// <summary>
        /// Returns only the history id the DB layer reports for regID and JurisID, not the record;
        /// SelectLatestHist returns the full InsHistory.
        /// </summary>
        public long GetLatestHistoryID(long regID, long JurisID)
        {
            RemoteInspection.DB.InsHistoryDB objcityRegistratDB = new RemoteInspection.DB.InsHistoryDB();
            try
            {
                return objcityRegistratDB.GetLatestHistoryID(regID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objcityRegistratDB = null;
                JurisID = long.MinValue;
                regID = long.MinValue;
            }
        }

        /// <summary>
        /// Keyed by RefID instead of a registration id; otherwise the same single-call shape as
        /// GetLatestHistoryID.
        /// </summary>
        public long GetPermitLatestHistoryID(long RefID, long JurisID)
        {
            RemoteInspection.DB.InsHistoryDB objcityRegistratDB = new RemoteInspection.DB.InsHistoryDB();
            try
            {
                return objcityRegistratDB.GetPermitLatestHistoryID(RefID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objcityRegistratDB = null;
                RefID = long.MinValue;
                JurisID = long.MinValue;
            }
        }

        /// <summary>
        /// Returns the InsHistoryList built by InsHistoryDB.SelectHistoryByRegID for the given ids,
        /// without any filtering or sorting here.
        /// </summary>
        public InsHistoryList SelectHistoryByRegID(long regID, long JurisID)
        {
            RemoteInspection.DB.InsHistoryDB objcityRegistratDB = new RemoteInspection.DB.InsHistoryDB();
            try
            {
                return objcityRegistratDB.SelectHistoryByRegID(regID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objcityRegistratDB = null;
                regID = long.MinValue;
                JurisID = long.MinValue;
            }
        }

        /// <summary>
        /// Passes only RegID, with no jurisdiction and no DALUtil; which rows change is decided
        /// inside InsHistoryDB.UpdateIsLatest.
        /// </summary>
        public void UpdateIsLatest(long RegID)
        {
            try
            {
                RemoteInspection.DB.InsHistoryDB objcityRegistratDB = new RemoteInspection.DB.InsHistoryDB();
                try
                {
                    objcityRegistratDB.UpdateIsLatest(RegID);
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
                    objcityRegistratDB = null;
                    RegID = long.MinValue;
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


        /// <summary>
        /// Any exception from the DB call is caught and dropped, so this returns normally even when
        /// the update fails; a caller cannot tell from this call whether the change was made.
        /// </summary>
        public void UpdateHistoryIDToLatest(long HistoryID)
        {
            RemoteInspection.DB.InsHistoryDB objcityRegistratDB = new RemoteInspection.DB.InsHistoryDB();

            try
            {
                objcityRegistratDB.UpdateHistoryIDToLatest(HistoryID);
            }
            catch (Exception)
            {
                
            }
            finally
            {
                objcityRegistratDB = null;
                HistoryID = long.MinValue;
            }
        }

        /// <summary>
        /// Same handling as UpdateHistoryIDToLatest: errors from InsHistoryDB.UpdateNameID are
        /// dropped and the method always returns normally.
        /// </summary>
        public void UpdateNameID(long RegID, long NameID)
        {
            RemoteInspection.DB.InsHistoryDB objcityRegistratDB = new RemoteInspection.DB.InsHistoryDB();

            try
            {
                objcityRegistratDB.UpdateNameID(RegID, NameID);
            }
            catch (Exception)
            {

            }
            finally
            {
                objcityRegistratDB = null;
                RegID = long.MinValue;
                NameID = long.MinValue;
            }
        }

        /// <summary>
        /// Takes no arguments, so the rows it touches are chosen entirely inside
        /// InsHistoryDB.HistoryNameUpdate; errors are dropped as in the two methods above.
        /// </summary>
        public void HistoryNameUpdate()
        {
            RemoteInspection.DB.InsHistoryDB objcityRegistratDB = new RemoteInspection.DB.InsHistoryDB();

            try
            {
                objcityRegistratDB.HistoryNameUpdate();
            }
            catch (Exception)
            {

            }
            finally
            {
                objcityRegistratDB = null;
                          
            }
        }

        #region Offline DB Methods


        /// <summary>
        /// Offline overload working on the caller's DALUtil. When UseGlobalConnection is true the
        /// finally closes it, so a caller that goes on using objDAL gets it after Close has run.
        /// </summary>
        public  void Delete(ref DALUtil objDAL, long InsHistoryID)
        {
            try
            {   
                RemoteInspection.DB.InsHistoryDB objInsHistoryDB = new RemoteInspection.DB.InsHistoryDB();
                try
                {
                    objInsHistoryDB.Delete(ref objDAL, InsHistoryID);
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
                    objInsHistoryDB = null;
                    InsHistoryID = long.MinValue;
                    if (objDAL != null && objDAL.UseGlobalConnection == true)
                    {
                        objDAL.Close();
                    }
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



        /// <summary>
        /// Uses the caller's DALUtil and, like Delete(ref), closes it when global. Only Exception
        /// is caught, so ZENDATROException passes through the same single rethrow.
        /// </summary>
        public void UpdateLatest(ref DALUtil objDAL, long RegID,int iInsSysType)
        {           
            RemoteInspection.DB.InsHistoryDB objInsHistoryDB = new RemoteInspection.DB.InsHistoryDB();
            try
            {
                // Both this method and the DB call take objDAL by ref, so a replacement made
                // inside InsHistoryDB reaches the caller's variable as well.
                objInsHistoryDB.UpdateLatest(ref objDAL, RegID,iInsSysType);
            }
            catch (Exception EX)
            {
                throw EX;
            }
            finally
            {
                objInsHistoryDB = null;
                RegID = long.MinValue;
                iInsSysType = int.MinValue;
                if (objDAL != null && objDAL.UseGlobalConnection == true)
                {
                    objDAL.Close();
                }
            }            
        }

        /// <summary>
        /// Returns the long from InsHistoryDB.GetRegID for JurisID and InsHistoryID on the caller's
        /// DALUtil; the value is produced before the finally closes a global connection, so the
        /// result is unaffected by that Close.
        /// </summary>
        public long GetRegID(ref DALUtil objDAL, int JurisID, long InsHistoryID)
        {
            RemoteInspection.DB.InsHistoryDB objInsHistoryDB = new RemoteInspection.DB.InsHistoryDB();
            try
            {
                return objInsHistoryDB.GetRegID(ref objDAL, JurisID, InsHistoryID);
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
                objInsHistoryDB = null;
                JurisID = int.MinValue;
                InsHistoryID = long.MinValue;
                if (objDAL != null && objDAL.UseGlobalConnection == true)
                {
                    objDAL.Close();
                }
            }
        }

        /// <summary>
        /// Has a single catch for Exception, so a ZENDATROException also goes through that one
        /// catch and is rethrown; the DALUtil is created outside the try, so a constructor failure
        /// is not caught here at all.
        /// </summary>
        public void UpdateDoneInspectionHist(InsHistory objInsHistory)
        {
            DALUtil objDAL = new DALUtil();
            RemoteInspection.DB.InsHistoryDB objInsHistoryDB = new RemoteInspection.DB.InsHistoryDB();
            try
            {
                objInsHistoryDB.UpdateDoneInspectionHist(ref objDAL, objInsHistory);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsHistory = null;
                objInsHistoryDB = null;
                if (objDAL != null && objDAL.UseGlobalConnection == true)
                {
                    objDAL.Close();
                }
            }
        }

        /// <summary>
        /// Sends the record through InsHistoryDB.UpdateOwnerSign on a new DALUtil.
        /// </summary>
        public void UpdateOwnerSign(InsHistory objInsHistory)
        {
            DALUtil objDAL = new DALUtil();
            RemoteInspection.DB.InsHistoryDB objInsHistoryDB = new RemoteInspection.DB.InsHistoryDB();
            try
            {
                objInsHistoryDB.UpdateOwnerSign(ref objDAL, objInsHistory);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsHistory = null;
                objInsHistoryDB = null;
                // Here Close is called whenever the finally is reached, whatever
                // UseGlobalConnection holds and without a null test.
                objDAL.Close();
            }
        }

        /// <summary>
        /// Calls InsHistoryDB.UpdateOwnerSign, the same DB method as UpdateOwnerSign above, but
        /// closes the DALUtil only when UseGlobalConnection is true.
        /// </summary>
        public void UpdateHistory(InsHistory objInsHistory)
        {
            DALUtil objDAL = new DALUtil();
            RemoteInspection.DB.InsHistoryDB objInsHistoryDB = new RemoteInspection.DB.InsHistoryDB();
            try
            {
                objInsHistoryDB.UpdateOwnerSign(ref objDAL, objInsHistory);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsHistory = null;
                objInsHistoryDB = null;
                if (objDAL != null && objDAL.UseGlobalConnection == true)
                {
                    objDAL.Close();
                }
            }
        }


        /// <summary>
        /// Returns the long from InsHistoryDB.GetInprogressHistoryID for the jurisdiction and
        /// history id; the return sits inside the inner try, and the finally still runs once the
        /// value exists.
        /// </summary>
        public long GetInprogressHistoryID(int JurisID, long InsHistoryID)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                RemoteInspection.DB.InsHistoryDB objInsHistoryDB = new RemoteInspection.DB.InsHistoryDB();

                try
                {
                    return objInsHistoryDB.GetInprogressHistoryID(ref objDAL, JurisID, InsHistoryID);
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
                    objInsHistoryDB = null;

                    if (objDAL != null && objDAL.UseGlobalConnection == true)
                    {
                        objDAL.Close();
                    }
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

        /// <summary>
        /// Returns a short, not a long, taken directly from InsHistoryDB.GetCancelledHistoryID;
        /// handling otherwise matches GetInprogressHistoryID.
        /// </summary>
        public short GetCancelledHistoryID(int JurisID, long InsHistoryID)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                RemoteInspection.DB.InsHistoryDB objInsHistoryDB = new RemoteInspection.DB.InsHistoryDB();

                try
                {
                    return objInsHistoryDB.GetCancelledHistoryID(ref objDAL, JurisID, InsHistoryID);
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
                    objInsHistoryDB = null;

                    if (objDAL != null && objDAL.UseGlobalConnection == true)
                    {
                        objDAL.Close();
                    }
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

        /// <summary>
        /// For work scope - M
        /// </summary>
        /// <param name="JurisID"></param>
        /// <param name="RegID"></param>
        /// <returns></returns>
        public InsHistory GetDoneRInprogHistoryID(int JurisID, long RegID)
        {
            // Returns a whole InsHistory, not an id, for JurisID and RegID, with the same create,
            // call and conditional-close flow as the other DALUtil methods.
            try
            {
                DALUtil objDAL = new DALUtil();
                RemoteInspection.DB.InsHistoryDB objInsHistoryDB = new RemoteInspection.DB.InsHistoryDB();

                try
                {
                    return objInsHistoryDB.GetDoneRInprogHistoryID(ref objDAL, JurisID, RegID);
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

                    objInsHistoryDB = null;

                    if (objDAL != null && objDAL.UseGlobalConnection == true)
                    {
                        objDAL.Close();
                    }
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

        /// <summary>
        /// Writes the record through InsHistoryDB.UpdateDoneRInprogIns on a new DALUtil; the
        /// caller's object reference is not changed by the clearing in the finally.
        /// </summary>
        public void UpdateDoneRInprogIns(InsHistory objInsHistory)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                RemoteInspection.DB.InsHistoryDB objInsHistoryDB = new RemoteInspection.DB.InsHistoryDB();

                try
                {
                    objInsHistoryDB.UpdateDoneRInprogIns(ref objDAL, objInsHistory);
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
                    objInsHistoryDB = null;
                    objInsHistory = null;
                    if (objDAL != null && objDAL.UseGlobalConnection == true)
                    {
                        objDAL.Close();
                    }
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

        /// <summary>
        /// For Filing Permit
        /// </summary>
        /// <param name="objInsHistory"></param>
        public void UpdateDonePermitHistory(InsHistory objInsHistory)
        {
            // Forwards the record to InsHistoryDB.UpdateDonePermitHistory; apart from the DB call
            // this matches UpdateDoneRInprogIns.
            try
            {
                DALUtil objDAL = new DALUtil();
                RemoteInspection.DB.InsHistoryDB objInsHistoryDB = new RemoteInspection.DB.InsHistoryDB();

                try
                {
                    objInsHistoryDB.UpdateDonePermitHistory(ref objDAL, objInsHistory);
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
                    objInsHistoryDB = null;
                    objInsHistory = null;
                    if (objDAL != null && objDAL.UseGlobalConnection == true)
                    {
                        objDAL.Close();
                    }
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

        /// <summary>
        /// Passes only RegID; what gets reverted is decided inside InsHistoryDB.RevertHistoryID,
        /// and nothing is returned.
        /// </summary>
        public void RevertHistoryID(long RegID)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                RemoteInspection.DB.InsHistoryDB objInsHistoryDB = new RemoteInspection.DB.InsHistoryDB();

                try
                {
                    objInsHistoryDB.RevertHistoryID(ref objDAL, RegID);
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
                    objInsHistoryDB = null;

                    if (objDAL != null && objDAL.UseGlobalConnection == true)
                    {
                        objDAL.Close();
                    }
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

        /// <summary>
        /// Returns the InsHistory that the DB layer loads for HistroyID; the initial null reaches
        /// the caller only if the DB layer itself returns null, since exceptions are rethrown.
        /// </summary>
        public InsHistory GetInsDataForPerformInsScreen(long HistroyID)
        {
            InsHistory objInsHistory = null;
            try
            {
                DALUtil objDAL = new DALUtil();
                RemoteInspection.DB.InsHistoryDB objInsHistoryDB = new RemoteInspection.DB.InsHistoryDB();

                try
                {
                    objInsHistory = objInsHistoryDB.GetInsDataForPerformInsScreen(ref objDAL, HistroyID);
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
                    objInsHistoryDB = null;

                    if (objDAL != null && objDAL.UseGlobalConnection == true)
                    {
                        objDAL.Close();
                    }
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
            return objInsHistory;
        }

        /// <summary>
        /// Same shape as GetInsDataForPerformInsScreen but calls the result-screen query of
        /// InsHistoryDB.
        /// </summary>
        public InsHistory GetInsDataForInsResultScreen(long HistroyID)
        {
            InsHistory objInsHistory = null;

            try
            {
                DALUtil objDAL = new DALUtil();
                RemoteInspection.DB.InsHistoryDB objInsHistoryDB = new RemoteInspection.DB.InsHistoryDB();

                try
                {
                    objInsHistory = objInsHistoryDB.GetInsDataForInsResultScreen(ref objDAL, HistroyID);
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
                    HistroyID = long.MinValue;
                    objInsHistoryDB = null;

                    if (objDAL != null && objDAL.UseGlobalConnection == true)
                    {
                        objDAL.Close();
                    }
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

            return objInsHistory;
        }

        /// <summary>
        /// Returns the string from InsHistoryDB.GetSelectedInspectionType, which stays null if the
        /// DB layer returns null.
        /// </summary>
        public string GetSelectedInspectionType(long RegID)
        {
            string lInspType = null;
            try
            {
                DALUtil objDAL = new DALUtil();
                RemoteInspection.DB.InsHistoryDB objInsHistoryDB = new RemoteInspection.DB.InsHistoryDB();

                try
                {
                    lInspType = objInsHistoryDB.GetSelectedInspectionType(ref objDAL, RegID);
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
                    objInsHistoryDB = null;
                    RegID = long.MinValue;
                    if (objDAL != null && objDAL.UseGlobalConnection == true)
                    {
                        objDAL.Close();
                    }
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
            return lInspType;
        }

        #endregion
    }
}
