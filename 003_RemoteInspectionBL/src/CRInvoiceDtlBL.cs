/*
 * Business-layer wrapper for invoice detail rows, built the same way as CRInvoiceBL. Each call
 * makes a new CRInvoiceDtlDB and, for writes, a new DALUtil that is passed by ref and closed in a
 * finally. Insert removes the row with the same InvoiceDtlID before inserting it, and Select reads
 * without a DALUtil. DeleteByList walks a list of invoice ids and issues one DB call per id. The
 * class keeps no fields, and exceptions reach the caller through two nested layers of rethrowing
 * catches.
 */
using System;
using System.Collections.Generic;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using RemoteInspection.DB;
using ZENDATRO.Phoenix.Object.Inspection;


namespace RemoteInspection.BL
{
    public class CRInvoiceDtlBL
    {
        /// <summary>
        /// CRInvoiceDtlDB.Delete with objCRInvoiceDtl.InvoiceDtlID runs before Insert on the same
        /// DALUtil, so a repeated Insert with the same detail id first clears whatever that Delete
        /// finds. If the delete throws, no insert happens.
        /// </summary>
        public void Insert(CRInvoiceDtl objCRInvoiceDtl)
        {
            try
            {
                // Created inside the outer try, so a constructor failure is also rethrown. Because
                // it is passed by ref, the finally closes whichever instance objDal holds after
                // the DB calls.
                DALUtil objDal = new DALUtil();
                CRInvoiceDtlDB objCRInvoiceDtlDB = new CRInvoiceDtlDB();

                try
                {
                    objCRInvoiceDtlDB.Delete(ref objDal, objCRInvoiceDtl.InvoiceDtlID);

                    objCRInvoiceDtlDB.Insert(ref objDal, objCRInvoiceDtl);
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
        /// Makes one DB call on a new DALUtil, closed in the finally on success or failure.
        /// </summary>
        public void Update(CRInvoiceDtl objCRInvoiceDtl)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                CRInvoiceDtlDB objCRInvoiceDtlDB = new CRInvoiceDtlDB();

                try
                {
                    objCRInvoiceDtlDB.Update(ref objDal, objCRInvoiceDtl);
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
        /// Removes by detail id; DeleteByInvoiceID below forwards a parent invoice id instead.
        /// </summary>
        public void Delete(long InvoiceDtlID)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                CRInvoiceDtlDB objCRInvoiceDtlDB = new CRInvoiceDtlDB();

                try
                {
                    objCRInvoiceDtlDB.Delete(ref objDal, InvoiceDtlID);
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
        /// Drops the DB reference and then closes the DALUtil. Both steps run whether or not the
        /// delete succeeded.
        /// </summary>
        public void DeleteByInvoiceID(long InvoiceID)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                CRInvoiceDtlDB objCRInvoiceDtlDB = new CRInvoiceDtlDB();

                try
                {
                    objCRInvoiceDtlDB.DeleteByInvoiceID(ref objDal, InvoiceID);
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
                    objCRInvoiceDtlDB = null;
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
        /// Opens no DALUtil and returns the DB layer's result unchanged, null included.
        /// </summary>
        public CRInvoiceDtl Select(long InvoiceDtlID)
        {
            CRInvoiceDtl objCRInvoiceDtl=null;
            try
            {
                CRInvoiceDtlDB objCRInvoiceDtlDB = new CRInvoiceDtlDB();

                try
                {
                    objCRInvoiceDtl = objCRInvoiceDtlDB.Select(InvoiceDtlID);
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
            return objCRInvoiceDtl;
        }

        /// <summary>
        /// Passes only the DALUtil, so which rows CRInvoiceDtlDB.DeleteAll removes is decided
        /// entirely in the DB layer.
        /// </summary>
        public void DeleteAll()
        {
            try
            {
                DALUtil objDal = new DALUtil();
                CRInvoiceDtlDB objCRInvoiceDtlDB = new CRInvoiceDtlDB();

                try
                {
                    objCRInvoiceDtlDB.DeleteAll(ref objDal);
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
        /// Unlike CRInvoiceBL.InsertFromDevice, returns nothing, so the caller gets no value back
        /// from the device insert.
        /// </summary>
        public void InsertFromDevice(CRInvoiceDtl objCRInvoiceDtl)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                CRInvoiceDtlDB objCRInvoiceDtlDB = new CRInvoiceDtlDB();

                try
                {
                    objCRInvoiceDtlDB.InsertFromDevice(ref objDal, objCRInvoiceDtl);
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
                    objCRInvoiceDtlDB = null;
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
        /// A null or empty list does nothing. Otherwise ids are processed in list order with one
        /// CRInvoiceDtlDB.DeleteByList call each and no shared DALUtil. If a call throws, the loop
        /// stops, later ids are skipped, and this method does not undo earlier deletes. Example:
        /// [5, 9, 5] makes three calls, including the duplicate 5.
        /// </summary>
        public void DeleteByList(List<long> InvoiceIDList)
        {
            try
            {
                CRInvoiceDtlDB objCRInvoiceDtlDB = new CRInvoiceDtlDB();
                try
                {
                    if (InvoiceIDList != null && InvoiceIDList.Count > 0)
                    {
                        for (int i = 0; i < InvoiceIDList.Count; i++)
                        {
                            objCRInvoiceDtlDB.DeleteByList(InvoiceIDList[i]);
                        }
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
                finally
                {
                    objCRInvoiceDtlDB = null;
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
    }
}
