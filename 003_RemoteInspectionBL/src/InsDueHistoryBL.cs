/*
 * Passes single due-history records between callers and InsDueHistoryDB. Each write (insert,
 * update, delete) builds its own DALUtil, hands it by reference to the matching InsDueHistoryDB
 * call and closes it in a finally block. As a result, no DALUtil outlives a call and no two calls
 * share one. Select reads without creating a DALUtil here. Every catch passes the exception on, so
 * a failure reaches the caller after the close has run.
 */
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using RemoteInspection.DB;
using ZENDATRO.Phoenix.Object.Inspection;

using System;

namespace RemoteInspection.BL
{
    /// <summary>
    /// Keeps no fields and builds new DB objects in every method, so one instance can serve any
    /// number of calls in any order.
    /// </summary>
    public class InsDueHistoryBL
    {

        /// <summary>
        /// objDAL is created inside the outer try. If its constructor fails there is nothing to
        /// close, and the outer handlers pass that failure on.
        /// </summary>
        public void Insert(InsDueHistory objInsDueHistory)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                InsDueHistoryDB objInsDueHistoryDB = new InsDueHistoryDB();

                try
                {

                    // objDAL goes by ref, so the DB call may replace it. The finally below closes
                    // whatever objDAL refers to once the call returns or throws.
                    objInsDueHistoryDB.Insert(ref objDAL, objInsDueHistory);

                }
                catch (ZENDATROException ZENDATROEx)
                {
                    throw ZENDATROEx;
                }
                catch (Exception Ex)
                {
                    throw Ex;
                }
                finally
                {
                    // Runs after success and after either rethrow, so the DALUtil made for this
                    // insert is closed in both cases.
                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZENDATROEx)
            {
                throw ZENDATROEx;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }


        /// <summary>
        /// Same shape as Insert, with only the DB call swapped for Update. The record is passed
        /// through unchanged.
        /// </summary>
        public void Update(InsDueHistory objInsDueHistory)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                InsDueHistoryDB objInsDueHistoryDB = new InsDueHistoryDB();

                try
                {

                    objInsDueHistoryDB.Update(ref objDAL, objInsDueHistory);

                }
                catch (ZENDATROException ZENDATROEx)
                {
                    throw ZENDATROEx;
                }
                catch (Exception Ex)
                {
                    throw Ex;
                }
                finally
                {
                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZENDATROEx)
            {
                throw ZENDATROEx;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Deletes by the id alone. Nothing here checks that a row with InsDueHistID exists, so the
        /// outcome for an unknown id is whatever InsDueHistoryDB.Delete does.
        /// </summary>
        public void Delete(long InsDueHistID)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                InsDueHistoryDB objInsDueHistoryDB = new InsDueHistoryDB();

                try
                {

                    objInsDueHistoryDB.Delete(ref objDAL, InsDueHistID);

                }
                catch (ZENDATROException ZENDATROEx)
                {
                    throw ZENDATROEx;
                }
                catch (Exception Ex)
                {
                    throw Ex;
                }
                finally
                {
                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZENDATROEx)
            {
                throw ZENDATROEx;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        public InsDueHistory Select(long InsDueHistID)
        {
            // Starts as null and is replaced only by the DB result. Any DB failure is rethrown, so
            // a null return can only come from InsDueHistoryDB.Select itself.
            InsDueHistory objInsDueHistory = null;
            try
            {

                // No DALUtil is made or closed here; the id-only DB overload is called with no
                // DALUtil passed in.
                InsDueHistoryDB objInsDueHistoryDB = new InsDueHistoryDB();

                try
                {
                    objInsDueHistory = objInsDueHistoryDB.Select(InsDueHistID);
                }
                catch (ZENDATROException ZENDATROEx)
                {
                    throw ZENDATROEx;
                }
                catch (Exception Ex)
                {
                    throw Ex;
                }
            }
            catch (ZENDATROException ZENDATROEx)
            {
                throw ZENDATROEx;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            return objInsDueHistory;
        }
    }
}
