/*
 * Wraps BelriniaActPFDB so callers can insert, update, delete and read single detail rows, and
 * clear all detail rows of one activity. Insert, Update and Delete each make a fresh DALUtil, hand
 * it by ref to the matching BelriniaActPFDB call and close it afterwards. Select and
 * DeleteDeviceActivityLog call the DB object with no DALUtil. No state is kept between calls: each
 * method builds its own DB object, and every catch passes the exception on to the caller rather
 * than handling it.
 */
#region System Using Directives
using System;
using Belrinia.Global.Device.DAL;
using RemoteInspection.DB;

#endregion

#region Namespace
namespace RemoteInspection.BL
{
    /// <summary>Class for BelriniaActPF business logic</summary>
    public class BelriniaActPFBL
    {
        /// <summary>Insert new records to BelriniaActPF</summary>
        public void Insert(ZENDATRO.Phoenix.Object.Inspection.BelriniaActPF objBelriniaActPF)
        {
            try
            {
                // Close is called unconditionally in the finally, unlike the conditional close in
                // PersonnelBL and BelriniaActivityBL.
                DALUtil pUtil = new DALUtil();

                BelriniaActPFDB pBelriniaActPFDB = new BelriniaActPFDB();
                try
                {
                    // pUtil goes by ref, so the DB call may replace the instance; the finally
                    // closes whatever pUtil refers to once the call returns or throws.
                    pBelriniaActPFDB.Insert(ref pUtil, objBelriniaActPF);
                }
                catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                {
                    // Both catch levels rethrow, so an error from the insert reaches the caller
                    // after the finally has closed pUtil; the outer catches only see the same
                    // exception again.
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    pUtil.Close();
                }

            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                // The outer try adds a second rethrow around the DALUtil and BelriniaActPFDB
                // construction, so an exception from either constructor also reaches the caller
                // from here.
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>Update records to BelriniaActPF</summary>
        public void Update(ZENDATRO.Phoenix.Object.Inspection.BelriniaActPF objBelriniaActPF)
        {
            try
            {
                DALUtil pUtil = new DALUtil();

                BelriniaActPFDB pBelriniaActPFDB = new BelriniaActPFDB();
                try
                {
                    // Update follows the same shape as Insert: one DALUtil per call, passed by ref
                    // and closed in the finally whether the update succeeds or fails.
                    pBelriniaActPFDB.Update(ref pUtil, objBelriniaActPF);
                }
                catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    pUtil.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>Delete records from BelriniaActPF</summary>
        public void Delete(Int64 BelriniaActPFID)
        {
            try
            {
                DALUtil pUtil = new DALUtil();

                BelriniaActPFDB pBelriniaActPFDB = new BelriniaActPFDB();
                try
                {
                    // Delete works by the single BelriniaActPFID key; clearing all rows of one
                    // activity goes through DeleteDeviceActivityLog instead.
                    pBelriniaActPFDB.Delete(ref pUtil, BelriniaActPFID);
                }
                catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    pUtil.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>Select records from BelriniaActPF</summary>
        public ZENDATRO.Phoenix.Object.Inspection.BelriniaActPF Select(Int64 BelriniaActPFID)
        {
            ZENDATRO.Phoenix.Object.Inspection.BelriniaActPF objBelriniaActPF = null;

            try
            {
                BelriniaActPFDB pBelriniaActPFDB = new BelriniaActPFDB();
                try
                {
                    // No DALUtil is made here, so nothing needs closing; the object the DB call
                    // gives back is returned as is.
                    objBelriniaActPF = pBelriniaActPFDB.Select(BelriniaActPFID);
                }
                catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }

            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // objBelriniaActPF is null here only if the DB call returned null, since any throw
            // leaves the method before this line.
            return objBelriniaActPF;
        }

        /// <summary>Action : Delete Device Activity Log</summary>
        public void DeleteDeviceActivityLog(Int64 ActivityID)
        {
            // This method has a single try level and no finally, since there is no DALUtil to
            // close.
            BelriniaActPFDB pBelriniaActPFDB = new BelriniaActPFDB();
            try
            {
                // All detail rows for the activity are removed, but the header row is kept;
                // BelriniaActivityBL.DeleteDeviceActivityLog removes both.
                pBelriniaActPFDB.DeleteDeviceActivityLog(ActivityID);
            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
#endregion
