/*
 * Handles item inspection records through CRItemInspectionDB. Insert alone opens a transaction:
 * after Begin it takes a new ItemInsID from the jurisdiction counter on the same DALUtil, inserts
 * the row and commits. Write methods close their DALUtil in finally only when it is non-null and
 * its UseGlobalConnection flag is true. DeviceInsert stores a record sent with its keys already
 * set by deleting first and then inserting. The reads call the DB class without a DALUtil, and
 * SelectReInsDays passes only ZENDATROException through its handlers.
 */
using System;
using Belrinia.Global.Device.DAL;
using RemoteInspection.DB;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using ZENDATRO.Global.Helper;
namespace RemoteInspection.BL
{
    public class CRItemInspectionBL
    {
        public void Insert(CRItemInspection objCRItemInspection)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                CRItemInspectionDB objCRItemInspectionDB = new CRItemInspectionDB();
                try
                {
                    // Begin precedes the counter read, so the ID draw and the insert run on one
                    // DALUtil inside one Begin/Commit span.
                    objDALUtil.Begin();
                    // The ID goes onto the object before Insert so the row is written with it; for
                    // example, a counter value of 781 is stored as ItemInsID 781.
                    objCRItemInspection.ItemInsID = ZENDATROCounter.GetCounterID(objCRItemInspection.JurisID, ref objDALUtil); ;
                    objCRItemInspectionDB.Insert(ref objDALUtil, objCRItemInspection);
                    // Commit is only reached after the insert succeeds; any exception jumps to
                    // finally without it.
                    objDALUtil.Commit();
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
                    objCRItemInspectionDB = null;
                    // Setting the parameter to null only clears this method's own reference; the
                    // caller's variable is unaffected.
                    objCRItemInspection = null;
                    // Close is skipped when UseGlobalConnection is false, so the write methods
                    // here leave the DALUtil open in that case, unlike CRItemCodeBL, which always
                    // closes it.
                    if (objDALUtil != null && objDALUtil.UseGlobalConnection)
                    {
                        objDALUtil.Close();
                    }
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
        /// Writes the changes in one DB call with no Begin/Commit and no counter read.
        /// </summary>
        public void Update(CRItemInspection objCRItemInspection)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                CRItemInspectionDB objCRItemInspectionDB = new CRItemInspectionDB();
                try
                {
                    objCRItemInspectionDB.Update(ref objDALUtil, objCRItemInspection);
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
                    objCRItemInspectionDB = null;
                    objCRItemInspection = null;
                    if (objDALUtil != null && objDALUtil.UseGlobalConnection)
                    {
                        objDALUtil.Close();
                    }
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
        /// Deletes by ItemInsID, the key that Insert assigns from the counter.
        /// </summary>
        public void Delete(Int64 ItemInsID)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                CRItemInspectionDB objCRItemInspectionDB = new CRItemInspectionDB();
                try
                {
                    objCRItemInspectionDB.Delete(ref objDALUtil, ItemInsID);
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
                    ItemInsID = Int64.MinValue;
                    objCRItemInspectionDB = null;
                    if (objDALUtil != null && objDALUtil.UseGlobalConnection)
                    {
                        objDALUtil.Close();
                    }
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
        /// The parameter is named ItemCodeID and is passed as it is to the DB Select; the result,
        /// including null, is returned unchanged.
        /// </summary>
        public CRItemInspection Select(Int64 ItemCodeID)
        {
            CRItemInspection objCRItemInspection = null;
            try
            {
                CRItemInspectionDB objCRItemInspectionDB = new CRItemInspectionDB();
                try
                {
                    objCRItemInspection = objCRItemInspectionDB.Select(ItemCodeID);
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
                    ItemCodeID = Int64.MinValue;
                    objCRItemInspectionDB = null;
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
            return (objCRItemInspection);
        }
        /// <summary>
        /// Lists inspection types for one jurisdiction; only a plain Exception catch wraps the
        /// call.
        /// </summary>
        public CRItemInspectionList SelectPermitInsType(int JurisID)
        {
            CRItemInspectionDB objCRItemInspectionDB = new CRItemInspectionDB();
            try
            {
                return objCRItemInspectionDB.SelectPermitInsType(JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objCRItemInspectionDB = null;            
            }
        }

        /// <summary>
        /// Returns the re-inspection day count for a permit type in a jurisdiction. Only
        /// ZENDATROException is caught and rethrown; other exceptions pass through uncaught here.
        /// </summary>
        public int SelectReInsDays(string PermitType,int JurisID )
        {
            try
            {
                CRItemInspectionDB objCRItemInspectionDB = new CRItemInspectionDB();
                try
                {
                    return objCRItemInspectionDB.SelectReInsDays(PermitType, JurisID);
                }
                catch (ZENDATROException objZENDATROException)
                {
                    throw objZENDATROException;
                }
                finally
                {
                    objCRItemInspectionDB = null;
                    PermitType = null;
                }
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
        }

        /// <summary>
        /// Writes a record received with its keys set: the DB Delete is given the object's
        /// ItemCodeID, then the object is inserted, with no counter read and no Begin/Commit.
        /// </summary>
        public void DeviceInsert(CRItemInspection objCRItemInspection)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                CRItemInspectionDB objCRItemInspectionDB = new CRItemInspectionDB();
                try
                {
                    // Delete runs before Insert so that the new row is not removed by it; if the
                    // delete throws, the insert is skipped.
                    objCRItemInspectionDB.Delete(ref objDALUtil ,objCRItemInspection.ItemCodeID);
                    objCRItemInspectionDB.Insert(ref objDALUtil, objCRItemInspection);
                }
                catch (Exception ex)
                { throw ex; }
                finally
                {
                    objCRItemInspection = null;
                    objCRItemInspectionDB = null;
                    if (objDALUtil != null && objDALUtil.UseGlobalConnection)
                    {
                        objDALUtil.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
    }
}
