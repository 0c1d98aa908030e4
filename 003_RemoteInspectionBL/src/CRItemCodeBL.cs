/*
 * Manages item code records through the DB classes. Each write method opens its own DALUtil and
 * closes it in a finally block, while reads call the DB class without one. Insert is the only
 * method that runs inside Begin/Commit: it draws a new ItemCodeID from the jurisdiction counter,
 * writes the item code, then writes a CRInvoiceItem link that joins it to its invoice type. Update
 * rewrites that link by delete then insert, whereas Delete and DeviceInsert touch only the item
 * code table. Exceptions of either kind are caught at two nested levels and thrown again as the
 * same object, so callers see the DB layer's exceptions.
 */
using System;
using Belrinia.Global.Device.DAL;
using RemoteInspection.DB;
using ZENDATRO.Phoenix.Object.Inspection;
using ZENDATRO.Global.Helper;
using Belrinia.Global.Device;
namespace RemoteInspection.BL
{
    public class CRItemCodeBL
    {
        public void Insert(CRItemCode objCRItemCode)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                CRItemCodeDtlDB objCRItemCodeDtlDB = new CRItemCodeDtlDB();
                CRItemCodeDB objCRItemCodeDB = new CRItemCodeDB();
                CRInvoiceItemDB objCRInvoiceItemDB = new CRInvoiceItemDB();
                CRInvoiceItem CRInvoiceItem = new CRInvoiceItem();
                try
                {
                    // Begin comes before the counter read, so the ID draw and both inserts run on
                    // the same DALUtil inside one Begin/Commit span.
                    objDALUtil.Begin();
                    // The new ID is written onto the passed object before any insert, so the item
                    // code row and the invoice link below both carry it; for example, a counter
                    // value of 5012 becomes ItemCodeID 5012 in both rows.
                    objCRItemCode.ItemCodeID = ZENDATROCounter.GetCounterID(objCRItemCode.JurisID, ref objDALUtil);
                    objCRItemCodeDB.Insert(ref objDALUtil, objCRItemCode);
                    // The link copies InvoiceTypeID, ItemCodeID and JurisID from the item code, so
                    // it must be built after the counter assignment above, or it would carry the
                    // ID the caller passed in.
                    CRInvoiceItem.InvoiceTypeID = objCRItemCode.InvoiceTypeID;
                    CRInvoiceItem.ItemCodeID = objCRItemCode.ItemCodeID;
                    CRInvoiceItem.JurisID = objCRItemCode.JurisID;
                    objCRInvoiceItemDB.Insert(ref objDALUtil, CRInvoiceItem);
                    // Commit is reached only when both inserts succeed; an exception skips it and
                    // goes straight to the finally block, which closes the DALUtil without
                    // committing.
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
                    objDALUtil.Close();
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
        /// Updates the item code row and then replaces its invoice link with one built from the
        /// same fields. The writes run without Begin/Commit.
        /// </summary>
        public void Update(CRItemCode objCRItemCode)
        {
            try
            {
                CRItemCodeDtlDB objCRItemCodeDtlDB = new CRItemCodeDtlDB();
                DALUtil objDALUtil = new DALUtil();
                CRItemCodeDB objCRItemCodeDB = new CRItemCodeDB();
                CRInvoiceItemDB objCRInvoiceItemDB = new CRInvoiceItemDB();
                CRInvoiceItem CRInvoiceItem = new CRInvoiceItem();
                try
                {
                    // The item code row is written first, with the ItemCodeID the caller supplies;
                    // the link rewrite below keys on that same ID.
                    objCRItemCodeDB.Update(ref objDALUtil, objCRItemCode);
                    CRInvoiceItem.InvoiceTypeID = objCRItemCode.InvoiceTypeID;
                    CRInvoiceItem.ItemCodeID = objCRItemCode.ItemCodeID;
                    CRInvoiceItem.JurisID = objCRItemCode.JurisID;
                    // The item code's old link is deleted before the new one is inserted, so
                    // each update leaves one link. The existing ItemCodeID is used as it is and
                    // no counter is read here.
                    objCRInvoiceItemDB.DeleteByItemCodeID(ref objDALUtil, objCRItemCode.ItemCodeID);
                    objCRInvoiceItemDB.Insert(ref objDALUtil, CRInvoiceItem);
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
                    objDALUtil.Close();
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
        /// Only the item code row is deleted; unlike Update, this method makes no call on
        /// CRInvoiceItemDB.
        /// </summary>
        public void Delete(Int64 ItemCodeID)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                CRItemCodeDB objCRItemCodeDB = new CRItemCodeDB();
                try
                {
                    objCRItemCodeDB.Delete(ref objDALUtil, ItemCodeID);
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
                    objDALUtil.Close();
                    objCRItemCodeDB = null;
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
        /// Reads need no DALUtil: the DB class's Select is called with the ID alone, and whatever
        /// it returns, including null, is handed back unchanged.
        /// </summary>
        public CRItemCode Select(Int64 ItemCodeID)
        {
            CRItemCode objCRItemCode = null;
            try
            {
                CRItemCodeDB objCRItemCodeDB = new CRItemCodeDB();
                try
                {
                    objCRItemCode = objCRItemCodeDB.Select(ItemCodeID);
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
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return (objCRItemCode);
        }
        /// <summary>
        /// Passes the item code ID as a string together with the jurisdiction; a single plain
        /// Exception catch wraps the call and rethrows the same object.
        /// </summary>
        public CRItemCodeList SelectRegInsCRItemCodeList(string sItemCodeID, int JurisID)
        {
            try
            {
                CRItemCodeDB objCRItemCodeDB = new CRItemCodeDB();
                return objCRItemCodeDB.SelectRegInsCRItemCodeList(sItemCodeID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Fetches the list for one jurisdiction and returns it directly from the DB class.
        /// </summary>
        public CRItemCodeList SelectPermitTypeList(int JurisID)
        {
            CRItemCodeDB objCRItemCodeDB = new CRItemCodeDB();
            try
            {
                return objCRItemCodeDB.SelectPermitTypeList(JurisID);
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
                objCRItemCodeDB = null;
                JurisID = Int32.MinValue;
            }
        }
        public CRItemCodeList SelectInvoiceItemcodeList(int JurisID)
        {
            CRItemCodeDB objCRItemCodeDB = new CRItemCodeDB();
            try
            {
                return objCRItemCodeDB.SelectInvoiceItemcodeList(JurisID);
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
                objCRItemCodeDB = null;
                JurisID = Int32.MinValue;
            }
        }
        /// <summary>
        /// Returns a string, not a list, for the given jurisdiction and item code ID, straight from
        /// the DB class.
        /// </summary>
        public string SelectInvoiceItemcodeListDefault(int JurisID, long itemcodeid)
        {
            CRItemCodeDB objCRItemCodeDB = new CRItemCodeDB();
            try
            {
                return objCRItemCodeDB.SelectInvoiceItemcodeListDefault(JurisID, itemcodeid);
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
                objCRItemCodeDB = null;
                JurisID = Int32.MinValue;
            }
        }
        /// <summary>
        /// Writes a row received with its ID already set: any row under that ItemCodeID is deleted
        /// and the object is inserted, so sending the same item twice leaves one row. No counter is
        /// read, no invoice link is written and no Begin/Commit surrounds the two calls.
        /// </summary>
        public void DeviceInsert(CRItemCode objCRItemCode)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                CRItemCodeDB objCRItemCodeDB = new CRItemCodeDB();
                try
                {
                    // The delete must come first; inserting before it would let the delete remove
                    // the row just written.
                    objCRItemCodeDB.Delete(ref objDALUtil, objCRItemCode.ItemCodeID);
                    objCRItemCodeDB.Insert(ref objDALUtil, objCRItemCode);
                }
                catch (Exception ex)
                { throw ex; }
                finally
                {
                    objDALUtil.Close();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
