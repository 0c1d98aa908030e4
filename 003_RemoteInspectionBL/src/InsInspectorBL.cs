/*
 * Business-layer wrapper for inspector records. Each write method creates a DALUtil, passes it by
 * reference to an InsInspectorDB call, and closes it in a finally block. The read methods call
 * InsInspectorDB without creating a DALUtil. Before saving, the two bulk methods number each
 * inspector in the list: an InspectorID from ZENDATROCounter keyed by its JurisID, the parent key
 * (InsHistoryID or InsRefID) and RegID passed in, and a one-based SeqNo taken from its list
 * position. Exceptions are rethrown to the caller, and GetSeqNo writes the message to
 * ZENDATROTrace before rethrowing.
 */
using System;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;


namespace RemoteInspection.BL
{
    /// <summary>
    /// Holds no fields, so each call builds its own InsInspectorDB and DALUtil and one instance can
    /// serve any number of calls.
    /// </summary>
    public class InsInspectorBL
    {
        #region "Insert"

        /// <summary>
        /// Saves a single inspector exactly as given: no InspectorID, RegID or SeqNo is assigned
        /// here, unlike the bulk methods.
        /// </summary>
        public void Insert(InsInspector objInsInspector)
        {
            DALUtil objDALUtil = null;
            InsInspectorDB  objInsInspectorDB;

            try
            {
                objDALUtil = new DALUtil();
                objInsInspectorDB = new InsInspectorDB();

                // The DALUtil goes by ref, so InsInspectorDB may replace the instance, and the
                // finally block closes whichever instance the call left in the variable.
                objInsInspectorDB.Insert(ref objDALUtil, objInsInspector); 
            }

            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }
            finally
            {
                // Closes the DALUtil whatever UseGlobalConnection is, unlike DeleteByHistory and
                // DeleteByRefID, which close it only when that flag is true.
                objDALUtil.Close();
            }        
        }

        /// <summary>
        /// Fills in keys for every inspector in the list, then hands the whole list to one
        /// InsInspectorDB.BulkInsert call on the same DALUtil.
        /// </summary>
        public void BulkInsert(InsInspectorList objInsInspectorList, long InsHistoryID,long RegID)
        {
          DALUtil objDALUtil = null;
          InsInspectorDB objInsInspectorDB;
            
            try
            {
                objDALUtil = new DALUtil();
                objInsInspectorDB = new InsInspectorDB();
                
                // An empty list skips the loop and still reaches BulkInsert with zero items.
                for(int i =0; i < objInsInspectorList.Count; i++)
                {
                    // Each item draws its own InspectorID from ZENDATROCounter for that item's
                    // JurisID, on the same DALUtil that the bulk insert later uses.
                    objInsInspectorList[i].InspectorID = ZENDATRO.Global.Helper.ZENDATROCounter.GetCounterID(objInsInspectorList[i].JurisID,ref objDALUtil);
                    objInsInspectorList[i].InsHistoryID =InsHistoryID;
                    objInsInspectorList[i].RegID = RegID;
                    // SeqNo is the one-based list position, so items at indexes 0, 1 and 2 get 1,
                    // 2 and 3; Convert.ToInt16 throws OverflowException once i + 1 passes 32767.
                    objInsInspectorList[i].SeqNo = Convert.ToInt16(i + 1);
                  }
                // Runs only after every item has its ID and keys, so an exception from the counter
                // stops the method before the bulk insert is called.
                objInsInspectorDB.BulkInsert(ref objDALUtil, objInsInspectorList);
            }

            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }
            finally
            {
              objDALUtil.Close();
            }        
        }
        /// <summary>
        /// Numbers the list the same way as BulkInsert, but it links each inspector through
        /// InsRefID and saves through BulkInsertByRefID; this method does not change InsHistoryID
        /// on the items.
        /// </summary>
        public void BulkInsertWithRefID(InsInspectorList objInsInspectorList, long InsRefID, long RegID)
        {
            DALUtil objDALUtil = null;
            InsInspectorDB objInsInspectorDB;

            try
            {
                objDALUtil = new DALUtil();
                objInsInspectorDB = new InsInspectorDB();

                for (int i = 0; i < objInsInspectorList.Count; i++)
                {
                    objInsInspectorList[i].InspectorID = ZENDATRO.Global.Helper.ZENDATROCounter.GetCounterID(objInsInspectorList[i].JurisID, ref objDALUtil);
                    objInsInspectorList[i].InsRefID = InsRefID;
                    objInsInspectorList[i].RegID = RegID;
                    // SeqNo restarts at 1 on every call, so the numbers are unique only within the
                    // list passed in.
                    objInsInspectorList[i].SeqNo = Convert.ToInt16(i + 1);
                }
                objInsInspectorDB.BulkInsertByRefID(ref objDALUtil, objInsInspectorList);
            }

            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }
            finally
            {
                objDALUtil.Close();
            }
        }



        #endregion

        #region  "Update"

        /// <summary>
        /// Passes the whole object to InsInspectorDB.Update on its own DALUtil; no keys are changed
        /// here.
        /// </summary>
        public void Update(InsInspector objInsInspector)
        {
            DALUtil objDALUtil = null;
            InsInspectorDB objInsInspectorDB;

            try
            {
                objDALUtil = new DALUtil();
                objInsInspectorDB = new InsInspectorDB();

                objInsInspectorDB.Update(ref objDALUtil, objInsInspector);
            }

            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }
            finally
            {
                objDALUtil.Close();
            }

        }


        #endregion

        #region  "Delete"

        /// <summary>
        /// Removes one inspector by InspectorID, using a fresh DALUtil that is closed in finally.
        /// </summary>
        public void Delete(long InspectorID)
        {
            DALUtil objDALUtil = null;
            InsInspectorDB objInsInspectorDB;

            try
            {
                objDALUtil = new DALUtil();
                objInsInspectorDB = new InsInspectorDB();

                objInsInspectorDB.Delete(ref objDALUtil, InspectorID);
            }

            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }
            finally
            {
                objDALUtil.Close();
            }
        }
        #endregion

        #region "Select"

        /// <summary>
        /// Reads one inspector with no DALUtil created here, so connection handling rests with
        /// InsInspectorDB; the result is returned as the DB layer gave it.
        /// </summary>
        public InsInspector Select(long InspectorID)
        {
            InsInspector objInsInspector = null;
            
            InsInspectorDB objInsInspectorDB;
             
            try
            {             
                objInsInspectorDB = new InsInspectorDB();

                objInsInspector = objInsInspectorDB.Select(InspectorID);

            }

            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }
 
            return objInsInspector;
        }

        /// <summary>
        /// Lists the inspectors stored under an InsHistoryID, the key that BulkInsert writes.
        /// </summary>
        public InsInspectorList InspectorList(long InsHistoryID)
        {
            InsInspectorList objInsInspectorList = null;

            InsInspectorDB objInsInspectorDB;

            try
            {
                objInsInspectorDB = new InsInspectorDB();

                objInsInspectorList = objInsInspectorDB.InspectorList(InsHistoryID);

            }

            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }

            return objInsInspectorList;
        }

        /// <summary>
        /// Lists the inspectors stored under an InsRefID, the key that BulkInsertWithRefID writes.
        /// </summary>
        public InsInspectorList InspectorListwithRefID(long InsRefID)

        {
            InsInspectorList objInsInspectorList = null;

            InsInspectorDB objInsInspectorDB;

            try
            {
                objInsInspectorDB = new InsInspectorDB();

                objInsInspectorList = objInsInspectorDB.InspectorListWithRefID(InsRefID);

            }

            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }

            return objInsInspectorList;
        }
        /// <summary>
        /// Returns the number InsInspectorDB.GetSeqNo computes for the history and jurisdiction;
        /// this method does not adjust it.
        /// </summary>
        public int GetSeqNo(long InsHistoryID, int JurisID)
        {
            try
            {
                InsInspectorDB objInspectorDB = new InsInspectorDB();
                return objInspectorDB.GetSeqNo(InsHistoryID, JurisID);
            }
            catch (Exception objException)
            {
                // Only this method traces before rethrowing, and its single catch block covers
                // every exception type.
                ZENDATROTrace.Debug(TraceWeight.Exception, objException.Message);
                throw objException;
            }
        }
        #endregion

        #region "Delete by Master"

        /// <summary>
        /// Removes all inspectors under a history ID, the counterpart of BulkInsert.
        /// </summary>
        public void DeleteByHistory(long HistoryID)
        {
            DALUtil objDALUtil = null;

            try
            {
                InsInspectorDB objInspectorDB = new InsInspectorDB();
                objDALUtil = new DALUtil();
                objInspectorDB.DeleteByHistory(ref objDALUtil,HistoryID);              

            }
            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }
            finally
            {
                // The DALUtil is closed only when it is non-null and UseGlobalConnection is true;
                // otherwise this method leaves it open.
                if (objDALUtil != null)
                {
                    if (objDALUtil.UseGlobalConnection == true)
                    {
                        objDALUtil.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Counterpart of BulkInsertWithRefID: removes the inspectors under an InsRefID and closes
        /// the DALUtil under the same rule as DeleteByHistory.
        /// </summary>
        public void DeleteByRefID(long InsRefID)
        {
            DALUtil objDALUtil = null;

            try
            {
                InsInspectorDB objInspectorDB = new InsInspectorDB();
                objDALUtil = new DALUtil();
                objInspectorDB.DeleteByRefID(ref objDALUtil, InsRefID);

            }
            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }
            finally
            {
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







    }
}
