/*
 * Business-layer wrapper for invoice item rows. Insert, Update and Delete each open a new DALUtil,
 * pass it by ref to a new CRInvoiceItemDB and close it in a finally, while Select calls the DB
 * layer with the id alone. No state is kept between calls, and every caught exception is rethrown
 * to the caller as the same object.
 */
using System;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using RemoteInspection.DB;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.BL
{
    public class CRInvoiceItemBL
    {
        /// <summary>
        /// Unlike CRInvoiceBL.Insert and CRInvoiceDtlBL.Insert, no delete precedes the insert. Two
        /// calls with the same item therefore issue two inserts, and how the DB layer treats the
        /// second is decided there.
        /// </summary>
        public void Insert(CRInvoiceItem objCRInvoiceItem)
        {
            try
            {
                // Built inside the outer try, so a failing constructor is also rethrown. The
                // finally closes the instance objDal holds after the ref call.
                DALUtil objDal = new DALUtil();
                CRInvoiceItemDB objCRInvoiceItemDB = new CRInvoiceItemDB();

                try
                {
                    objCRInvoiceItemDB.Insert(ref objDal, objCRInvoiceItem);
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
        /// Makes one DB call; the DALUtil is closed in the finally whether the update succeeds or
        /// throws.
        /// </summary>
        public void Update(CRInvoiceItem objCRInvoiceItem)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                CRInvoiceItemDB objCRInvoiceItemDB = new CRInvoiceItemDB();

                try
                {
                    objCRInvoiceItemDB.Update(ref objDal, objCRInvoiceItem);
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
        /// Removes by item id on its own DALUtil, which the finally closes after the call.
        /// </summary>
        public void Delete(long InvoiceItemID)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                CRInvoiceItemDB objCRInvoiceItemDB = new CRInvoiceItemDB();

                try
                {
                    objCRInvoiceItemDB.Delete(ref objDal, InvoiceItemID);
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
        /// Opens no DALUtil; whatever CRInvoiceItemDB.Select returns, null included, is passed back
        /// unchanged.
        /// </summary>
        public CRInvoiceItem Select(long InvoiceItemID)
        {
            CRInvoiceItem objCRInvoiceItem=null;
            try
            {
                CRInvoiceItemDB objCRInvoiceItemDB = new CRInvoiceItemDB();

                try
                {
                    objCRInvoiceItem = objCRInvoiceItemDB.Select(InvoiceItemID);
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
            return objCRInvoiceItem;
        }
    }
}
