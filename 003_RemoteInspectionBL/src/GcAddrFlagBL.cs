/*
 * Manages address flag records through GcAddrFlagDB. Every write opens its own DALUtil, makes one
 * or more DB calls without Begin/Commit and, in finally, closes the DALUtil only when
 * UseGlobalConnection is true. Device-side writes replace records by deleting under the flag ID
 * before inserting, either for each element of a GcAddrFlagList or for one flag whose new ID the
 * DB layer returns. Reads run without a DALUtil; SelectAllgcAddrFlag discards its exceptions and
 * returns an empty list, while the list reads log through ZENDATROLog before rethrowing.
 */
using System;
using System.Collections.Generic;
using Belrinia.Global.Device.DAL;
using RemoteInspection.DB;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using static Belrinia.Global.Device.State;
namespace RemoteInspection.BL
{
    public class GcAddrFlagBL
    {
        /// <summary>
        /// Inserts the flag as given in one DB call; no ID is drawn here, unlike the single-flag
        /// DeviceInsert, which gets its ID back from the DB layer.
        /// </summary>
        public void Insert(GcAddrFlag objGcAddrFlag)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                GcAddrFlagDB objGcAddrFlagDB = new GcAddrFlagDB();
                try
                {
                    objGcAddrFlagDB.Insert(ref objDALUtil, objGcAddrFlag);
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
                    objGcAddrFlag = null;
                    objGcAddrFlagDB = null;
                    // Close is skipped when UseGlobalConnection is false, the same rule every
                    // write method in this class follows.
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
        public void Update(GcAddrFlag objGcAddrFlag)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                GcAddrFlagDB objGcAddrFlagDB = new GcAddrFlagDB();
                try
                {
                    objGcAddrFlagDB.Update(ref objDALUtil, objGcAddrFlag);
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
                    objGcAddrFlag = null;
                    objGcAddrFlagDB = null;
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
        /// Deletes one flag by AddrFlagID; the overload below passes the whole GcAddrFlag object to
        /// the DB delete instead.
        /// </summary>
        public void Delete(Int64 AddrFlagID)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                GcAddrFlagDB objGcAddrFlagDB = new GcAddrFlagDB();
                try
                {
                    objGcAddrFlagDB.Delete(ref objDALUtil, AddrFlagID);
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
                    AddrFlagID = Int64.MinValue;
                    objGcAddrFlagDB = null;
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
        public void Delete(GcAddrFlag ObjGcAddrFlag)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                GcAddrFlagDB objGcAddrFlagDB = new GcAddrFlagDB();
                try
                {
                    objGcAddrFlagDB.Delete(ref objDALUtil, ObjGcAddrFlag);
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
                    objGcAddrFlagDB = null;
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
        /// Passes RegID to the DB's DeleteAllAddrFlag in one call, rather than deleting one flag at
        /// a time as the Delete overloads do.
        /// </summary>
        public void DeleteAllAddrFlag(Int64 RegID)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                GcAddrFlagDB objGcAddrFlagDB = new GcAddrFlagDB();
                try
                {
                    objGcAddrFlagDB.DeleteAllAddrFlag(ref objDALUtil, RegID);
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
                    objGcAddrFlagDB = null;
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
        /// Passes the flag ID and jurisdiction to the DB's UpdateServerAddressFlagForDelete; the DB
        /// class and DALUtil are created before the try, and only one catch level rethrows.
        /// </summary>
        public void UpdateServerForDelete(Int64 AddressFlagID, Int32 JurisID)
        {
            GcAddrFlagDB objGcAddrFlagDB = new GcAddrFlagDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                objGcAddrFlagDB.UpdateServerAddressFlagForDelete(ref objDALUtil, AddressFlagID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcAddrFlagDB = null;
                if (objDALUtil != null && objDALUtil.UseGlobalConnection)
                {
                    objDALUtil.Close();
                }
            }
        }
        /// <summary>
        /// Any exception from the query is caught and discarded, so on failure the caller receives
        /// the empty list created at the start instead of an error.
        /// </summary>
        public List<GcAddrFlag> SelectAllgcAddrFlag(Int64 RegID)
        {
            List<GcAddrFlag> objgcaddflaglist = new List<GcAddrFlag>();
            try
            {
                GcAddrFlagDB objGcAddrFlagDB = new GcAddrFlagDB();
                // On success the DB list replaces the initial empty list; if the DB returns null,
                // null is what this method returns.
                objgcaddflaglist = objGcAddrFlagDB.SelectAllgcAddrFlag(RegID);
            }
            catch (Exception)
            { }
            return objgcaddflaglist;
        }
        /// <summary>
        /// Reads one flag by AddrFlagID and JurisID with no DALUtil; the DB result, including null,
        /// is returned unchanged.
        /// </summary>
        public GcAddrFlag Select(Int64 AddrFlagID, Int32 JurisID)
        {
            GcAddrFlag objGcAddrFlag = null;
            try
            {
                GcAddrFlagDB objGcAddrFlagDB = new GcAddrFlagDB();
                try
                {
                    objGcAddrFlag = objGcAddrFlagDB.Select(AddrFlagID, JurisID);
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
                    AddrFlagID = Int64.MinValue;
                    objGcAddrFlagDB = null;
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
            return (objGcAddrFlag);
        }

        /// <summary>
        /// Stores a batch from the device by replacing each flag in turn; a null or empty list
        /// makes no DB call, but the DALUtil is still created and handled in finally.
        /// </summary>
        public void DeviceInsert(GcAddrFlagList objGcAddrFlagList)
        {
            DALUtil objDALUtil = new DALUtil();
            GcAddrFlagDB objGcAddrFlagDB = new GcAddrFlagDB();
            try
            {
                if (objGcAddrFlagList != null && objGcAddrFlagList.Count > 0)
                {
                    for (int iIndex = 0; iIndex < objGcAddrFlagList.Count; iIndex++)
                    {
                        // Running Delete then Insert for each element keeps one row per AddrFlagID
                        // even when a flag is sent again; for example, a list of three flags makes
                        // six DB calls in the order delete, insert, delete, insert, delete,
                        // insert.
                        objGcAddrFlagDB.Delete(ref objDALUtil, objGcAddrFlagList[iIndex].AddrFlagID);
                        objGcAddrFlagDB.Insert(ref objDALUtil, objGcAddrFlagList[iIndex]);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged before rethrowing. An exception at element k stops the loop
                // there, so elements after k are not processed, while those before it have already
                // had their calls made.
                ZENDATROLog.Error(ex);
                throw ex;
            }
            finally
            {
                objGcAddrFlagDB = null;
                objGcAddrFlagList = null;
                if (objDALUtil != null && objDALUtil.UseGlobalConnection)
                {
                    objDALUtil.Close();
                }
            }
        }

        /// <summary>
        /// Looks up flags by street, premise, apartment, jurisdiction and RegID, all passed as
        /// given to the DB class; failures are logged and then rethrown.
        /// </summary>
        public GcAddrFlagList SelectGcAddrFlagList(Int64 StreetID, string Premise, string AptNo, Int32 JurisID, long RegID)
        {
            GcAddrFlagDB objGcAddrFlagDB = new GcAddrFlagDB();
            try
            {
                return objGcAddrFlagDB.SelectGcAddrFlagList(StreetID, Premise, AptNo, JurisID, RegID);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                throw ex;
            }
            finally
            {
                StreetID = Int64.MinValue;
                Premise = null;
                AptNo = null;
                JurisID = Int32.MinValue;
                objGcAddrFlagDB = null;
            }
        }

        /// <summary>
        /// Returns the DB's upload list for a RegID; failures are logged and then rethrown.
        /// </summary>
        public GcAddrFlagList SelectAlluploadgcAddrFlag(Int64 RegID)
        {
            GcAddrFlagDB objGcAddrFlagDB = new GcAddrFlagDB();
            try
            {
                return objGcAddrFlagDB.SelectAlluploadgcAddrFlag(RegID);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                throw ex;
            }
            finally
            {
                objGcAddrFlagDB = null;
            }
        }
        /// <summary>
        /// Unlike the list overload, this DeviceInsert hands the write to GcAddrFlagDB.DeviceInsert
        /// in one call and returns the Int64 that it gives back.
        /// </summary>
        public Int64 DeviceInsert(GcAddrFlag objGcAddrFlag)
        {
            // Int64.MinValue is only the value before the call: on success it is replaced by the
            // DB result, and on failure the exception propagates, so this start value is returned
            // only if the DB returns it.
            Int64 iAddressFlagID = Int64.MinValue;
            try
            {
                DALUtil objDALUtil = new DALUtil();
                GcAddrFlagDB objGcAddrFlagDB = new GcAddrFlagDB();
                try
                {
                    iAddressFlagID = objGcAddrFlagDB.DeviceInsert(ref objDALUtil, objGcAddrFlag);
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
                    objGcAddrFlag = null;
                    objGcAddrFlagDB = null;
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
            return iAddressFlagID;
        }
    }
}
