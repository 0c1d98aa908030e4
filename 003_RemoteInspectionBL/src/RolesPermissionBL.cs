/*
 * Passes role permission records between callers and RolesPermissionDB. Insert and Update each
 * open a fresh DALUtil and pass it to the data layer by reference. They close it in finally even
 * when the write throws. SelectFromDevice reads the permission list for a PFID from a
 * RolesPermissionDB and returns it directly.
 */
using System;
using RemoteInspection.DB;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;

namespace RemoteInspection.BL
{
    public class RolesPermissionBL
    {

        public RolesPermissionBL()
        {
        }

        /// <summary>
        /// Inserts one permission record; the outer try also rethrows failures from constructing
        /// DALUtil or RolesPermissionDB.
        /// </summary>
        public void Insert(ZENDATRO.Phoenix.Object.Inspection.RolesPermission objRolesPermission)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                RolesPermissionDB objRolesPermissionDB = new RolesPermissionDB();

                try
                {

                    objRolesPermissionDB.Insert(ref objDALUtil, objRolesPermission);


                }
                catch (ZENDATROException objZENDATROEx)
                {
                    throw objZENDATROEx;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    
                    objDALUtil.Close();
                }


            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }

        /// <summary>
        /// Same flow as Insert, calling RolesPermissionDB.Update; Close runs whatever the outcome.
        /// </summary>
        public void Update(ZENDATRO.Phoenix.Object.Inspection.RolesPermission objRolesPermission)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                RolesPermissionDB objRolesPermissionDB = new RolesPermissionDB();

                try
                {

                    objRolesPermissionDB.Update(ref objDALUtil, objRolesPermission);


                }
                catch (ZENDATROException objZENDATROEx)
                {
                    throw objZENDATROEx;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    
                        objDALUtil.Close();
                    
                }


            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }

        /// <summary>
        /// Reads the permissions stored on the device for the given PFID. Exceptions are rethrown
        /// as they are, with no separate ZENDATROException branch.
        /// </summary>
        public RolesPermissionList SelectFromDevice(long PFID)
        {
            // Constructed outside the try, so a failure here propagates without passing through
            // the catch or finally.
            RolesPermissionDB objRolesPermissionDB = new RolesPermissionDB();
            try
            {
                // The return value is fixed here before finally runs.
                return objRolesPermissionDB.SelectFromDevice(PFID);
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                // These resets touch only local variables, PFID being a by-value parameter, so
                // they do not change what the caller receives.
                objRolesPermissionDB = null;
                PFID = int.MinValue;
            }
        }
    }
}
