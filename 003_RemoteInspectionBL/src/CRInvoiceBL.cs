/*
 * Business-layer entry point for invoice records: each public method builds a new CRInvoiceDB and
 * forwards its arguments to the method of the same name there. The write methods and
 * GetInvoiceType also create a new DALUtil and pass it by reference into the DB call, and most of
 * them close it in a finally block. Insert and InsertByInVoice run a delete before the insert on
 * the same DALUtil. Reads and the penalty methods call DB methods that take no DALUtil, so those
 * DB methods handle their own connections. The class has no fields, so nothing carries over
 * between calls, and every caught exception is rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using RemoteInspection.DB;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.BL
{
    /// <summary>
    /// Holds no fields; every method works only on its arguments and on DB-layer objects it creates
    /// for that call.
    /// </summary>
    public class CRInvoiceBL
    {
        /// <summary>
        /// Replaces the invoice for objCRInvoice.InvoiceID: CRInvoiceDB.Delete runs first, then
        /// Insert, both on the same DALUtil. If the delete throws, the insert is never attempted,
        /// and the finally still closes the DALUtil.
        /// </summary>
        public void Insert(CRInvoice objCRInvoice)
        {
            try
            {
                // Created inside the outer try, so a constructor failure is rethrown by the outer
                // catches. The DALUtil is passed by ref, so the DB layer may replace the instance,
                // and the finally closes whichever one objDal refers to afterwards.
                DALUtil objDal = new DALUtil();
                CRInvoiceDB objCRInvoiceDB = new CRInvoiceDB();

                try
                {
                    objCRInvoiceDB.Delete(ref objDal, objCRInvoice.InvoiceID);

                    objCRInvoiceDB.Insert(ref objDal, objCRInvoice);
                }
                catch (ZENDATROException excpZENDATROException)
                {
                    // The inner catches rethrow the same exception object and the outer catches
                    // rethrow it again, so the caller receives the exception the DB layer raised.
                    throw excpZENDATROException;
                }
                catch (Exception excpException)
                {
                    throw excpException;
                }
                finally
                {
                    objDal.Close();
                }
            }
            catch (ZENDATROException excpZENDATROException)
            {
                throw excpZENDATROException;
            }
            catch (Exception excpException)
            {
                throw excpException;
            }
        }

        /// <summary>
        /// Uses the same delete-then-insert order as Insert, but the delete goes through
        /// CRInvoiceDB.DeleteByInvoiceID instead of Delete. What is removed before the insert is
        /// therefore decided by that method.
        /// </summary>
        public void InsertByInVoice(CRInvoice objCRInvoice)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                CRInvoiceDB objCRInvoiceDB = new CRInvoiceDB();

                try
                {
                    objCRInvoiceDB.DeleteByInvoiceID(ref objDal, objCRInvoice.InvoiceID);
                    objCRInvoiceDB.Insert(ref objDal, objCRInvoice);
                }
                catch (ZENDATROException excpZENDATROException)
                {
                    throw excpZENDATROException;
                }
                catch (Exception excpException)
                {
                    throw excpException;
                }
                finally
                {
                    // These assignments clear only local references; the caller's variable still
                    // points at the invoice it passed in.
                    objCRInvoiceDB = null;
                    objCRInvoice = null;
                }
            }
            catch (ZENDATROException excpZENDATROException)
            {
                throw excpZENDATROException;
            }
            catch (Exception excpException)
            {
                throw excpException;
            }
        }

        /// <summary>
        /// Makes a single DB call on a new DALUtil, which the finally closes whether the update
        /// succeeds or throws.
        /// </summary>
        public void Update(CRInvoice objCRInvoice)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                CRInvoiceDB objCRInvoiceDB = new CRInvoiceDB();

                try
                {
                    objCRInvoiceDB.Update(ref objDal, objCRInvoice);
                }
                catch (ZENDATROException excpZENDATROException)
                {
                    throw excpZENDATROException;
                }
                catch (Exception excpException)
                {
                    throw excpException;
                }
                finally
                {
                    objDal.Close();
                }
            }
            catch (ZENDATROException excpZENDATROException)
            {
                throw excpZENDATROException;
            }
            catch (Exception excpException)
            {
                throw excpException;
            }
        }

        /// <summary>
        /// Forwards ViolationID unchanged to the same CRInvoiceDB.Delete that Insert calls with an
        /// InvoiceID.
        /// </summary>
        public void Delete(long ViolationID)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                CRInvoiceDB objCRInvoiceDB = new CRInvoiceDB();

                try
                {
                    objCRInvoiceDB.Delete(ref objDal, ViolationID);
                }
                catch (ZENDATROException excpZENDATROException)
                {
                    throw excpZENDATROException;
                }
                catch (Exception excpException)
                {
                    throw excpException;
                }
                finally
                {
                    objCRInvoiceDB = null;
                    objDal.Close();
                }
            }
            catch (ZENDATROException excpZENDATROException)
            {
                throw excpZENDATROException;
            }
            catch (Exception excpException)
            {
                throw excpException;
            }
        }

        /// <summary>
        /// Has its own DALUtil, closed in the finally; InsertByInVoice makes the same DB call
        /// before its insert.
        /// </summary>
        public void DeleteByInvoiceID(long InvoiceID)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                CRInvoiceDB objCRInvoiceDB = new CRInvoiceDB();

                try
                {
                    objCRInvoiceDB.DeleteByInvoiceID(ref objDal, InvoiceID);
                }
                catch (ZENDATROException excpZENDATROException)
                {
                    throw excpZENDATROException;
                }
                catch (Exception excpException)
                {
                    throw excpException;
                }
                finally
                {
                    objDal.Close();
                }
            }
            catch (ZENDATROException excpZENDATROException)
            {
                throw excpZENDATROException;
            }
            catch (Exception excpException)
            {
                throw excpException;
            }
        }

        /// <summary>
        /// Forwards RegID to CRInvoiceDB.RevertCRInvoice on a new DALUtil; what gets reverted is
        /// decided in that method.
        /// </summary>
        public void RevertCRInvoice(long RegID)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                CRInvoiceDB objCRInvoiceDB = new CRInvoiceDB();

                try
                {
                    objCRInvoiceDB.RevertCRInvoice(ref objDal, RegID);
                }
                catch (ZENDATROException excpZENDATROException)
                {
                    throw excpZENDATROException;
                }
                catch (Exception excpException)
                {
                    throw excpException;
                }
                finally
                {
                    objDal.Close();
                }
            }
            catch (ZENDATROException excpZENDATROException)
            {
                throw excpZENDATROException;
            }
            catch (Exception excpException)
            {
                throw excpException;
            }
        }

        /// <summary>
        /// Unlike the write methods, this creates no DALUtil. CRInvoiceDB.Select receives the id
        /// alone, so connection handling is left to it.
        /// </summary>
        public CRInvoice Select(long InvoiceID)
        {
            CRInvoice objCRInvoice = null;
            try
            {
                CRInvoiceDB objCRInvoiceDB = new CRInvoiceDB();

                try
                {
                    objCRInvoice = objCRInvoiceDB.Select(InvoiceID);
                    // A null from the DB layer is returned at once. Otherwise the invoice leaves
                    // through the return after the try blocks, so the caller gets either the DB
                    // result or null.
                    if (objCRInvoice == null)
                    {
                        return null;
                    }
                }
                catch (ZENDATROException excpZENDATROException)
                {
                    throw excpZENDATROException;
                }
                catch (Exception excpException)
                {
                    throw excpException;
                }
            }
            catch (ZENDATROException excpZENDATROException)
            {
                throw excpZENDATROException;
            }
            catch (Exception excpException)
            {
                throw excpException;
            }
            return objCRInvoice;
        }

        /// <summary>
        /// Takes no filter: CRInvoiceDB.DeleteAll gets only the DALUtil, so the whole scope of the
        /// delete is set in the DB layer.
        /// </summary>
        public void DeleteAll()
        {
            try
            {
                DALUtil objDal = new DALUtil();
                CRInvoiceDB objCRInvoiceDB = new CRInvoiceDB();

                try
                {
                    objCRInvoiceDB.DeleteAll(ref objDal);
                }
                catch (ZENDATROException excpZENDATROException)
                {
                    throw excpZENDATROException;
                }
                catch (Exception excpException)
                {
                    throw excpException;
                }
                finally
                {
                    objDal.Close();
                }
            }
            catch (ZENDATROException excpZENDATROException)
            {
                throw excpZENDATROException;
            }
            catch (Exception excpException)
            {
                throw excpException;
            }
        }

        /// <summary>
        /// Returns the long that the DB layer produces for the insert. The return value is computed
        /// before the finally runs, so the DALUtil is closed only after
        /// CRInvoiceDB.InsertFromDevice has finished.
        /// </summary>
        public long InsertFromDevice(CRInvoice objCRInvoice)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                CRInvoiceDB objCRInvoiceDB = new CRInvoiceDB();

                try
                {
                    return objCRInvoiceDB.InsertFromDevice(ref objDal, objCRInvoice);
                }
                catch (ZENDATROException excpZENDATROException)
                {
                    throw excpZENDATROException;
                }
                catch (Exception excpException)
                {
                    throw excpException;
                }
                finally
                {
                    objCRInvoiceDB = null;
                    objDal.Close();
                }
            }
            catch (ZENDATROException excpZENDATROException)
            {
                throw excpZENDATROException;
            }
            catch (Exception excpException)
            {
                throw excpException;
            }
        }

        #region Generate Penalty

        /// <summary>
        /// The methods in this region create no DALUtil and use a single catch that rethrows. Each
        /// finally only clears locals, so the DB methods manage their own connections.
        /// </summary>
        public CRInvoice SelectFromDevice(long AccountID, long RefID, short Reftype,long InvoiceID)
        {
            CRInvoiceDB objCRInvoiceDB = new CRInvoiceDB();
            try
            {
                return objCRInvoiceDB.SelectFromDevice(AccountID, RefID, Reftype, InvoiceID);
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                objCRInvoiceDB = null;
            }
        }

        /// <summary>
        /// Returns the DB layer's long for this invoice. Resetting InvoiceID to long.MinValue in
        /// the finally changes only the local copy, not the value already returned.
        /// </summary>
        public long SelectInvoiceDtlforItemCodeFromDevice(long InvoiceID)
        {
            CRInvoiceDB objCRInvoiceDB = new CRInvoiceDB();
            try
            {
                return objCRInvoiceDB.SelectInvoiceDtlforItemCodeFromDevice(InvoiceID);
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                objCRInvoiceDB = null;
                InvoiceID = long.MinValue;
            }
        }

        /// <summary>
        /// Passes the invoice and the item code straight to CRInvoiceDB.UpdateDevicePenalty.
        /// Nulling objcrinvoice afterwards leaves the caller's reference untouched.
        /// </summary>
        public void UpdateDevicePenalty(CRInvoice objcrinvoice, long ItemCodeID)
        {
            CRInvoiceDB objCRInvoiceDB = new CRInvoiceDB();
            try
            {
                objCRInvoiceDB.UpdateDevicePenalty(objcrinvoice, ItemCodeID);
                return;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                objCRInvoiceDB = null;
                objcrinvoice = null;
            }
        }

        /// <summary>
        /// totalamt is a string and is passed through unparsed. Failures are rethrown.
        /// </summary>
        public void UpdateSystemPenalty(long InvoiceID, string Notes, DateTime PenaltyStopDttm, string totalamt, long itemcodeid)
        {
            // The DB call has already received its values when the finally resets InvoiceID, Notes
            // and PenaltyStopDttm; those resets touch only local copies.
            CRInvoiceDB objCRInvoiceDB = new CRInvoiceDB();
            try
            {
                objCRInvoiceDB.UpdateSystemPenalty(InvoiceID, Notes, PenaltyStopDttm,totalamt, itemcodeid);
                return;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                objCRInvoiceDB = null;
                InvoiceID = long.MinValue;
                Notes = null;
                PenaltyStopDttm = DateTime.MinValue;
            }
        }

        #endregion
        
        /// <summary>
        /// objDal is declared before the try so the finally can reach it and close it after
        /// CRInvoiceDB.GetInvoiceType returns its long.
        /// </summary>
        public long GetInvoiceType(int JurisID)
        {
            DALUtil objDal = null;
            try
            {
                objDal = new DALUtil();
                CRInvoiceDB objCRInvoiceDB = new CRInvoiceDB();
                return objCRInvoiceDB.GetInvoiceType(ref objDal, JurisID);
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                objDal.Close();
            }
        }
        
        /// <summary>
        /// Has no finally block; the DB method receives only RegID, and no DALUtil is created here.
        /// </summary>
        public long GetInvoiceNo(long RegID)
        {
            CRInvoiceDB objCRInvoiceDB = new CRInvoiceDB();
            try
            {
                return objCRInvoiceDB.GetInvoiceNo(RegID);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Returns whatever CRInvoice the DB layer finds for this registration, reference id and
        /// reference type; CheckAddtnlPenalty takes the same three keys.
        /// </summary>
        public CRInvoice CheckIntPenalty(long Regid,long RefID, short RefType)
        {
            CRInvoiceDB objCRInvoiceDB = new CRInvoiceDB();
            try
            {
                return objCRInvoiceDB.CheckIntPenalty(Regid,RefID, RefType);
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                objCRInvoiceDB = null;
            }
        }

        public CRInvoice CheckAddtnlPenalty(long Regid, long RefID, short RefType)
        {
            CRInvoiceDB objCRInvoiceDB = new CRInvoiceDB();
            try
            {
                return objCRInvoiceDB.CheckAddtnlPenalty(Regid, RefID, RefType);
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                objCRInvoiceDB = null;
            }
        }

        /// <summary>
        /// The List&lt;long&gt; result has the same type that CRInvoiceDtlBL.DeleteByList accepts.
        /// </summary>
        public List<long> GetInvoiceID(long ViolationID)
        {
            CRInvoiceDB objCRInvoiceDB = new CRInvoiceDB();
            try
            {
                return objCRInvoiceDB.GetInvoiceID(ViolationID);
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                objCRInvoiceDB = null;
            }
        }

        /// <summary>
        /// Keyed by registration rather than violation, and it returns a CRInvoiceList instead of
        /// bare ids.
        /// </summary>
        public CRInvoiceList GetInvoiceIDByRegID(long RegID)
        {
            CRInvoiceDB objCRInvoiceDB = new CRInvoiceDB();
            try
            {
                return objCRInvoiceDB.GetInvoiceIDByRegID(RegID);
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                objCRInvoiceDB = null;
            }
        }

        /// <summary>
        /// Takes only the invoice id, whereas UpdateSystemPenalty also needs notes, a stop time, an
        /// amount and an item code.
        /// </summary>
        public void RevertSystemPenalty(long InvoiceID)
        {
            CRInvoiceDB objCRInvoiceDB = new CRInvoiceDB();
            try
            {
                objCRInvoiceDB.RevertSystemPenalty(InvoiceID);
                return;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                objCRInvoiceDB = null;
            }
        }

        /// <summary>
        /// Keyed by invoice id alone; UpdateDevicePenalty, by contrast, also needs an item code.
        /// </summary>
        public void DeleteDevicePenalty(long InvoiceID)
        {
            CRInvoiceDB objCRInvoiceDB = new CRInvoiceDB();
            try
            {
                objCRInvoiceDB.DeleteDevicePenalty(InvoiceID);
                return;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                objCRInvoiceDB = null;
            }
        }

        /// <summary>
        /// The registration id arrives as a string and is forwarded unparsed, together with the
        /// jurisdiction, to CRInvoiceDB.GetRegNO.
        /// </summary>
        public long GetRegNO(string RegistrationID,int JurisID)
        {
            CRInvoiceDB objCRInvoiceDB = new CRInvoiceDB();
            try
            {
                return objCRInvoiceDB.GetRegNO(RegistrationID, JurisID);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
    }
}
