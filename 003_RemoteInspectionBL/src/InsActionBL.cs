/*
 * Business-layer wrapper over InsActionDB for inspection action records. Inserts build a DALUtil
 * on each call, hand it by ref to the DB layer and close it in finally, while reads create only
 * the DB object. InsertByCounterID first takes an ID from a counter helper on the same DALUtil and
 * writes it into the passed object, so the caller's object is changed before the insert.
 * Exceptions are rethrown to the caller unchanged.
 */
using System;
using System.Collections.Generic;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Global.Helper;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.BL
{
    public class InsActionBL
    {
        public void Insert(InsAction objInsAction)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                RemoteInspection.DB.InsActionDB objInsActionDB = new RemoteInspection.DB.InsActionDB();
                try
                {
                    // No Begin or Commit is called here; only Close follows in finally.
                    objInsActionDB.Insert(ref objDALUtil, objInsAction);
                }
                catch (ZENDATROException objEx)
                {
                    throw objEx;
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
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public ZENDATRO.Phoenix.Object.Inspection.InsAction Select(long ActionID)
        {
            ZENDATRO.Phoenix.Object.Inspection.InsAction objInsAction = null;

            try
            {
                RemoteInspection.DB.InsActionDB objInsActionDB = new RemoteInspection.DB.InsActionDB();
                try
                {
                    objInsAction = objInsActionDB.Select(ActionID);
                }
                catch (ZENDATROException objEx)
                {
                    throw objEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objInsAction;
        }

        public void InsertByCounterID(InsAction objInsAction)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                RemoteInspection.DB.InsActionDB objInsActionDB = new RemoteInspection.DB.InsActionDB();

                try
                {
                    // The ID comes from the counter helper using the same DALUtil as the insert,
                    // with the object's JurisID as argument. It overwrites any ActionID the caller
                    // set. If this call throws, the insert is skipped and Close still runs.
                    objInsAction.ActionID = ZENDATROCounter.GetCounterID(objInsAction.JurisID, ref objDALUtil);
                    objInsActionDB.Insert(ref objDALUtil, objInsAction);
                }
                catch (ZENDATROException objEx)
                {
                    throw objEx;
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
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// No DALUtil and no finally; the list comes straight from the DB layer for the given
        /// Category and JurisID.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsActionList SelectNatureAndActionByList(string Category, int JurisID)
        {
            RemoteInspection.DB.InsActionDB objInsActionDB = new RemoteInspection.DB.InsActionDB();
            try
            {
                return objInsActionDB.SelectNatureAndActionByList(Category, JurisID);
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Returns a generic List rather than InsActionList and adds CheckListID to the lookup
        /// arguments.
        /// </summary>
        public List<ZENDATRO.Phoenix.Object.Inspection.InsAction> SelectNatureAndActionByGList(string Category, int JurisID, long CheckListID)
        {
            RemoteInspection.DB.InsActionDB objInsActionDB = new RemoteInspection.DB.InsActionDB();
            try
            {
                return objInsActionDB.SelectNatureAndActionByGList(Category, JurisID, CheckListID);
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Category = null;
                JurisID = int.MinValue;
                objInsActionDB = null;
            }
        }
    }

}
