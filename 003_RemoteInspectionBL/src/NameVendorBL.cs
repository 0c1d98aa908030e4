/*
 * Manages name-vendor links through NameVendorDB, with writes keyed by NameVendorID, a delete
 * keyed by NameID, and reads by NameVendorID, VendorID and JurisID. Each write creates a DALUtil,
 * passes it by reference to the data-layer call and closes it in a finally block, so one DALUtil
 * serves exactly one call. The reads create only a NameVendorDB and return its result unchanged.
 * All catch blocks rethrow the same exception object.
 */
using System;

using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using static Belrinia.Global.Device.State;
using Belrinia.Global.Device;
using RemoteInspection.DB;


namespace RemoteInspection.BL
{
    public class NameVendorBL
    {
        #region Public Method Definitions

        /// <summary>
        /// Both constructors are in the outer try but not the inner one, so if either fails only
        /// the outer handlers run and the finally that closes the DALUtil does not.
        /// </summary>
        public void Insert(NameVendor objNameVendor)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                NameVendorDB objNameVendorDB = new NameVendorDB();
                try
                {
                    objNameVendorDB.Insert(ref objDAL, objNameVendor);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
                finally
                {
                    // Closes the DALUtil after the insert whether it succeeded or threw.
                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
        }

        public void Update(NameVendor objNameVendor)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                NameVendorDB objNameVendorDB = new NameVendorDB();
                try
                {
                    objNameVendorDB.Update(ref objDAL, objNameVendor);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
                finally
                {
                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
        }

        /// <summary>
        /// Deletes a single link by NameVendorID; DeleteByNameID below passes a NameID instead.
        /// </summary>
        public void Delete(long NameVendorID)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                NameVendorDB objNameVendorDB = new NameVendorDB();
                try
                {
                    objNameVendorDB.Delete(ref objDAL, NameVendorID);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
                finally
                {
                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
        }

        /// <summary>
        /// Returns the data layer's object, or null if it gives none; an exception leaves the
        /// method before the return.
        /// </summary>
        public NameVendor Select(long NameVendorID)
        {
            NameVendor objNameVendor = null;
            try
            {
                NameVendorDB objNameVendorDB = new NameVendorDB();
                try
                {
                    objNameVendor = objNameVendorDB.Select(NameVendorID);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }

            return objNameVendor;
        }

        /// <summary>
        /// Passes NameID to NameVendorDB.DeleteByNameID on a fresh DALUtil and closes it
        /// afterwards, as the other writes do.
        /// </summary>
        public void DeleteByNameID(long NameID)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                NameVendorDB objNameVendorDB = new NameVendorDB();
                try
                {
                    objNameVendorDB.DeleteByNameID(ref objDAL, NameID);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
                finally
                {
                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
        }

        /// <summary>
        /// Returns the string exactly as NameVendorDB gives it; no conversion or empty check
        /// happens here.
        /// </summary>
        public string GetNameID(long VendorID)
        {
            try
            {
                NameVendorDB objNameVendorDB = new NameVendorDB();
                return objNameVendorDB.GetNameID(VendorID);
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
        }

        /// <summary>
        /// Fetches the list for one JurisID with no DALUtil of its own; all data access is left to
        /// NameVendorDB.
        /// </summary>
        public NameVendorList GetNameVendorList(int JurisID)
        {

            try
            {
                NameVendorDB objNameVendorDB = new NameVendorDB();
                return objNameVendorDB.GetNameVendorList(JurisID);
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
        }
        #endregion
    }
}
