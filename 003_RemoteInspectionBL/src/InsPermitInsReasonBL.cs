/*
 * Business-layer wrapper over InsPermitInsReasonDB for the reasons attached to a permit
 * inspection. Writes create a DALUtil, hand it by ref to the DB layer and close it in finally;
 * reads go to the DB object without one. InsertByList is the bulk path: through one helper
 * instance, it first calls the DB delete keyed by PermitInspectionID, then inserts each list item
 * stamped with that ID. Delete instead calls DeleteByReasonID, so the two delete paths on the DB
 * object take different keys.
 */
using System;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;
using Belrinia.Global.Device.DAL;
using Belrinia.Global.Device;

namespace RemoteInspection.BL
{
    public class InsPermitInsReasonBL
    {
        public void Insert(InsPermitInsReason objInsPermitInsReason)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                try
                {
                    InsPermitInsReasonDB objInsPermitInsReasonDB = new InsPermitInsReasonDB();
                    // The single insert passes the object as given. Unlike InsertByList, it
                    // neither deletes first nor sets PermitInspectionID, so the object's own value
                    // is what reaches the DB layer.
                    objInsPermitInsReasonDB.Insert(ref objDALUtil, objInsPermitInsReason);
                }
                catch (ZENDATROException kpiex)
                {
                    throw kpiex;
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
            catch (ZENDATROException kpiex)
            {
                throw kpiex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void InsertByList(InsPermitInsReasonList objInsPermitInsReasonList, Int64 PermitInspectionID)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                try
                {
                    InsPermitInsReasonDB objInsPermitInsReasonDB = new InsPermitInsReasonDB();
                    try
                    {
                        // This delete runs before any insert and whether or not the list has
                        // items; the bare throw rethrows its failure and skips every insert.
                        objInsPermitInsReasonDB.Delete(ref objDALUtil, PermitInspectionID);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    try
                    {
                        // Null and empty lists are skipped rather than rejected, so calling with
                        // either performs only the delete above.
                        if (objInsPermitInsReasonList != null && objInsPermitInsReasonList.Count > 0) // insert the records in detail table.
                        {
                            for (int i = 0; i < objInsPermitInsReasonList.Count; i++)
                            {
                                // Every item is overwritten with the method's PermitInspectionID,
                                // and the caller's objects keep the new value. Example: three
                                // reasons carrying 0, passed with ID 42, become three inserts
                                // under 42, and each list item then reads 42.
                                objInsPermitInsReasonList[i].PermitInspectionID = PermitInspectionID;
                                // Inserts go in list order with the shared helper; an exception on
                                // one item ends the loop, and the items after it are not sent.
                                objInsPermitInsReasonDB.Insert(ref objDALUtil, objInsPermitInsReasonList[i]);
                            }
                        }
                    }
                    catch (ZENDATROException kpiex)
                    {
                        throw kpiex;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                catch (ZENDATROException kpiex)
                {
                    throw kpiex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // The single finally closes the helper once, after the delete and all inserts,
                    // so every DB call in this method uses the same instance.
                    objDALUtil.Close();
                }
            }
            catch (ZENDATROException kpiex)
            {
                throw kpiex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Update(InsPermitInsReason objInsPermitInsReason)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                try
                {
                    InsPermitInsReasonDB objInsPermitInsReasonDB = new InsPermitInsReasonDB();
                    objInsPermitInsReasonDB.Update(ref objDALUtil, objInsPermitInsReason);
                }
                catch (ZENDATROException kpiex)
                {
                    throw kpiex;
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
            catch (ZENDATROException kpiex)
            {
                throw kpiex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes the one reason whose ID is given; the other reasons of its inspection stay.
        /// </summary>
        public void Delete(Int64 PermitInsReasonID)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                try
                {
                    InsPermitInsReasonDB objInsPermitInsReasonDB = new InsPermitInsReasonDB();
                    // Calls DeleteByReasonID, not Delete; the DB object's Delete takes an
                    // inspection ID, as InsertByList shows.
                    objInsPermitInsReasonDB.DeleteByReasonID(ref objDALUtil, PermitInsReasonID);
                }
                catch (ZENDATROException kpiex)
                {
                    throw kpiex;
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
            catch (ZENDATROException kpiex)
            {
                throw kpiex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public InsPermitInsReason Select(Int64 PermitInsReasonID)
        {
            InsPermitInsReason objInsPermitInsReason = null;
            try
            {
                InsPermitInsReasonDB objInsPermitInsReasonDB = new InsPermitInsReasonDB();
                try
                {
                    // Reads take no DALUtil and have no finally, so nothing is closed here.
                    objInsPermitInsReason = objInsPermitInsReasonDB.Select(PermitInsReasonID);
                }
                catch (ZENDATROException kpiex)
                {
                    throw kpiex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (ZENDATROException kpiex)
            {
                throw kpiex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objInsPermitInsReason;
        }

        public InsPermitInsReasonList SelectByList(Int64 PermitInsReasonID)
        {
            InsPermitInsReasonList objInsPermitInsReasonList = null;
            try
            {
                InsPermitInsReasonDB objInsPermitInsReasonDB = new InsPermitInsReasonDB();
                try
                {
                    // The argument named PermitInsReasonID is forwarded unchanged to SelectByList,
                    // which returns a list rather than one reason; the DB layer decides which rows
                    // match.
                    objInsPermitInsReasonList = objInsPermitInsReasonDB.SelectByList(PermitInsReasonID);
                }
                catch (ZENDATROException kpiex)
                {
                    throw kpiex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (ZENDATROException kpiex)
            {
                throw kpiex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objInsPermitInsReasonList;
        }
    }
}
