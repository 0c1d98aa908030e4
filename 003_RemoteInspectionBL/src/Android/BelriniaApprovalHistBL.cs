/*
 * Passes approval history records, keyed by ApprovalHistID, between callers and
 * BelriniaApprovalHistDB. Each call builds its own DB object. Insert, update, delete and the
 * device-update log also build a DALUtil that the DB method receives by ref, while Select and the
 * activity-log insert call the DB layer with no DALUtil at all. No fields are declared, so nothing
 * carries over between calls and the methods have no required order. All catches rethrow without
 * wrapping.
 */
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB.Android;
using System;

namespace RemoteInspection.BL.Android
{
    /// <summary>
    /// Business wrapper over BelriniaApprovalHistDB for approval history rows; it mirrors BelriniaApprovalBL,
    /// with closes gated on UseGlobalConnection.
    /// </summary>
    public class BelriniaApprovalHistBL
    {
        /// <summary>
        /// The DB layer gets objDAL by ref and may replace it, so the close check in finally
        /// applies to the instance left in objDAL after the call, not necessarily the one built
        /// here.
        /// </summary>
        public void Insert(BelriniaApprovalHist objBelriniaApprovalHist)
        {
            BelriniaApprovalHistDB objBelriniaApprovalHistDB = null;
            DALUtil objDAL = null;
            try
            {
                objDAL = new DALUtil();
                objBelriniaApprovalHistDB = new BelriniaApprovalHistDB();
                objBelriniaApprovalHistDB.Insert(ref objDAL, objBelriniaApprovalHist);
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
                // Nulling the parameter affects only this method's copy of the reference; the
                // record the caller passed in stays intact and usable.
                objBelriniaApprovalHist = null;
                objBelriniaApprovalHistDB = null;
                // objDAL is null here only when the DALUtil constructor threw, which the null test
                // guards before reading UseGlobalConnection.
                if (objDAL != null && objDAL.UseGlobalConnection)
                {
                    objDAL.Close();
                }
            }
        }

        public void Update(BelriniaApprovalHist objBelriniaApprovalHist)
        {
            BelriniaApprovalHistDB objBelriniaApprovalHistDB = null;
            DALUtil objDAL = null;
            try
            {
                objBelriniaApprovalHistDB = new BelriniaApprovalHistDB();
                objDAL = new DALUtil();
                objBelriniaApprovalHistDB.Update(ref objDAL, objBelriniaApprovalHist);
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
                objBelriniaApprovalHist = null;
                objBelriniaApprovalHistDB = null;
                if (objDAL != null && objDAL.UseGlobalConnection)
                {
                    objDAL.Close();
                }
            }
        }

        /// <summary>
        /// Deletion is by ApprovalHistID alone; there is no record object to clear, so finally only
        /// drops the DB reference and checks the DALUtil.
        /// </summary>
        public void Delete(long ApprovalHistID)
        {
            BelriniaApprovalHistDB objBelriniaApprovalHistDB = null;
            DALUtil objDAL = null;
            try
            {
                objBelriniaApprovalHistDB = new BelriniaApprovalHistDB();
                objDAL = new DALUtil();
                objBelriniaApprovalHistDB.Delete(ref objDAL, ApprovalHistID);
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
                objBelriniaApprovalHistDB = null;
                if (objDAL != null && objDAL.UseGlobalConnection)
                {
                    objDAL.Close();
                }
            }
        }

        /// <summary>
        /// No DALUtil is created for the read, so this method never closes a connection itself; a
        /// null or populated record from the DB layer is returned unchanged.
        /// </summary>
        public BelriniaApprovalHist Select(long ApprovalHistID)
        {
            BelriniaApprovalHist objBelriniaApprovalHist = null;
            BelriniaApprovalHistDB objBelriniaApprovalHistDB = null;
            try
            {
                objBelriniaApprovalHistDB = new BelriniaApprovalHistDB();
                objBelriniaApprovalHist = objBelriniaApprovalHistDB.Select(ApprovalHistID);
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
                objBelriniaApprovalHistDB = null;
            }
            return objBelriniaApprovalHist;
        }

        /// <summary>
        /// The ID comes straight from InsertDeviceApprovalHistActivityLog; every failure rethrows,
        /// so the long.MinValue initial value never reaches the caller.
        /// </summary>
        public long InsertDeviceApprovalActivityLog(BelriniaApprovalHist objBelriniaApprovalHist)
        {
            DALUtil objDAL = new DALUtil();
            long ApprovalHistID = long.MinValue;
            BelriniaApprovalHistDB objBelriniaApprovalHistDB = null;
            try
            {
                objBelriniaApprovalHistDB = new BelriniaApprovalHistDB();
                ApprovalHistID = objBelriniaApprovalHistDB.InsertDeviceApprovalHistActivityLog(objBelriniaApprovalHist);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ApprovalHistID;
        }

        /// <summary>
        /// Nested tries keep objDAL in scope for the inner finally that closes it, while the outer
        /// try also covers the two constructors; each level rethrows, so one exception leaves the
        /// method.
        /// </summary>
        public long DeviceUpdateActivityLog(BelriniaApprovalHist objBelriniaApprovalHist)
        {
            long ApprovalHistID = long.MinValue;
            try
            {
                DALUtil objDAL = new DALUtil();
                BelriniaApprovalHistDB objBelriniaApprovalHistDB = new BelriniaApprovalHistDB();
                try
                {
                    objBelriniaApprovalHistDB.DeviceUpdateApprovalHistLog(ref objDAL, objBelriniaApprovalHist);
                    // The result is taken from the record's ApprovalHistID after
                    // DeviceUpdateApprovalHistLog returns, so a value of 7 set by the caller and
                    // left alone by the DB layer comes back as 7.
                    ApprovalHistID = objBelriniaApprovalHist.ApprovalHistID;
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

            return ApprovalHistID;
        }

    }
}
