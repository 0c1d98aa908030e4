/*
 * Forwards approval records from callers to BelriniaApprovalDB, building a new DB object on every
 * call. The insert, update, delete and device-update paths also build a new DALUtil, which the DB
 * method receives by ref. Select and InsertDeviceApprovalActivityLog call the DB layer without
 * passing any DALUtil. The class holds no fields, so calls share no state here and may be made in
 * any order. Every catch rethrows, so failures reach the caller unchanged in type.
 */
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB.Android;
using System;

namespace RemoteInspection.BL.Android
{
    /// <summary>
    /// Business wrapper over BelriniaApprovalDB for approvals; write methods close the connection only
    /// when UseGlobalConnection is set.
    /// </summary>
    public class BelriniaApprovalBL
    {
        /// <summary>
        /// Because objDAL is passed by ref, the DB method may swap in a different DALUtil; the
        /// finally block tests whichever instance objDAL refers to once the call returns or throws.
        /// </summary>
        public void Insert(BelriniaApproval objBelriniaApproval)
        {
            BelriniaApprovalDB objBelriniaApprovalDB = null;
            DALUtil objDAL = null;
            try
            {
                objDAL = new DALUtil();
                objBelriniaApprovalDB = new BelriniaApprovalDB();
                objBelriniaApprovalDB.Insert(ref objDAL, objBelriniaApproval);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Setting the parameter and local to null clears only these method-local
                // references; the caller's BelriniaApproval object is not affected.
                objBelriniaApproval = null;
                objBelriniaApprovalDB = null;
                // The null check covers a throw from the DALUtil constructor, where objDAL is
                // still null when finally runs.
                if (objDAL != null && objDAL.UseGlobalConnection)
                {
                    objDAL.Close();
                }
            }
        }

        public void Update(BelriniaApproval objBelriniaApproval)
        {
            BelriniaApprovalDB objBelriniaApprovalDB = null;
            DALUtil objDAL = null;
            try
            {
                objBelriniaApprovalDB = new BelriniaApprovalDB();
                objDAL = new DALUtil();
                objBelriniaApprovalDB.Update(ref objDAL, objBelriniaApproval);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objBelriniaApproval = null;
                objBelriniaApprovalDB = null;
                if (objDAL != null && objDAL.UseGlobalConnection)
                {
                    objDAL.Close();
                }
            }
        }

        public void Delete(long ApprovalID)
        {
            BelriniaApprovalDB objBelriniaApprovalDB = null;
            DALUtil objDAL = null;
            try
            {
                objBelriniaApprovalDB = new BelriniaApprovalDB();
                objDAL = new DALUtil();
                objBelriniaApprovalDB.Delete(ref objDAL, ApprovalID);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objBelriniaApprovalDB = null;
                if (objDAL != null && objDAL.UseGlobalConnection)
                {
                    objDAL.Close();
                }
            }
        }

        /// <summary>
        /// Reads by key without creating a DALUtil, so nothing is closed here; whatever the DB
        /// layer returns is passed through as is.
        /// </summary>
        public BelriniaApproval Select(long ApprovalID)
        {
            BelriniaApproval objBelriniaApproval = null;
            BelriniaApprovalDB objBelriniaApprovalDB = null;
            try
            {
                objBelriniaApprovalDB = new BelriniaApprovalDB();
                objBelriniaApproval = objBelriniaApprovalDB.Select(ApprovalID);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objBelriniaApprovalDB = null;
            }
            return objBelriniaApproval;
        }

        /// <summary>
        /// Returns the ID produced by the DB layer's activity-log insert; since both catches
        /// rethrow, the long.MinValue start value is never what the caller receives.
        /// </summary>
        public long InsertDeviceApprovalActivityLog(BelriniaApproval objBelriniaApproval)
        {
            DALUtil objDAL = new DALUtil();
            long ApprovalID = long.MinValue;
            BelriniaApprovalDB objBelriniaApprovalDB = null;
            try
            {
                objBelriniaApprovalDB = new BelriniaApprovalDB();
                ApprovalID = objBelriniaApprovalDB.InsertDeviceApprovalActivityLog(objBelriniaApproval);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ApprovalID;
        }

        /// <summary>
        /// The outer try wraps creation of the DALUtil and DB object, and the inner try wraps the
        /// log update so its finally can reach objDAL; both levels rethrow, so an error surfaces
        /// once to the caller.
        /// </summary>
        public long DeviceUpdateActivityLog(BelriniaApproval objBelriniaApproval)
        {
            long ApprovalID = long.MinValue;
            try
            {
                DALUtil objDAL = new DALUtil();
                BelriniaApprovalDB objBelriniaApprovalDB = new BelriniaApprovalDB();
                try
                {
                    objBelriniaApprovalDB.DeviceUpdateApprovalLog(ref objDAL, objBelriniaApproval);
                    // The returned ID is read from the passed object after the update, so it
                    // reflects whatever ApprovalID that object holds then, for example 42 if the
                    // caller set 42 and the DB layer left it unchanged.
                    ApprovalID = objBelriniaApproval.ApprovalID;
                }
                catch (ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (objDAL != null && objDAL.UseGlobalConnection)
                    {
                        objDAL.Close();
                    }
                }

            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ApprovalID;
        }
    }
}
