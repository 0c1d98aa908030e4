using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using System;
using System.Data;
using System.Text;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Replicate columns for table CRInvoiceItem. No derivation should be implemented here.
    /// </summary>
    public class CRInvoiceItemDB
    {

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CRInvoiceItemDB"/> class.
        /// Default constructor
        /// </summary>
        public CRInvoiceItemDB()
            : base()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Insert method
        /// Insert did not include audit logging!
        /// </summary>
        /// <param name="objDAL">The obj DAL.</param>
        /// <param name="objCRInvoiceItem">The obj CR invoice item.</param>
        /// <exception cref="ZENDATROException">Rethrow exception <c>ZENDATROException</c> thrown within the try area.</exception>
        /// <exception cref="System.Exception">Rethrow exception <c>System.Exception</c> thrown within the try area.</exception>
        public void Insert(ref DALUtil objDAL, CRInvoiceItem objCRInvoiceItem)
        {
            DALParamList objpara = new DALParamList();
            try
            {
                objpara.Add("InvoiceItemID", objCRInvoiceItem.InvoiceItemID, objCRInvoiceItem.InvoiceItemIDIsNull);
                objpara.Add("JurisID", objCRInvoiceItem.JurisID, objCRInvoiceItem.JurisIDIsNull);
                objpara.Add("InvoiceTypeID", objCRInvoiceItem.InvoiceTypeID, objCRInvoiceItem.InvoiceTypeIDIsNull);
                objpara.Add("ItemCodeID", objCRInvoiceItem.ItemCodeID, objCRInvoiceItem.ItemCodeIDIsNull);
                objpara.Add("CreatedPFID", objCRInvoiceItem.CreatedPFID);
                // Both timestamps use SystemDateTime at insert, so CreatedDttm and ModifiedDttm
                // start equal. The object's own Created and Modified dates are ignored.
                objpara.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objpara.Add("ModifiedPFID", objCRInvoiceItem.ModifiedPFID);
                objpara.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                // Custom1 is the last column written and read for this table, and it follows the
                // same IsNull convention as the other optional fields.
                objpara.Add("Custom1", objCRInvoiceItem.Custom1, objCRInvoiceItem.Custom1IsNull);
                objDAL.Insert("CRInvoiceItem", objpara);
            }
            catch (ZENDATROException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Nulling the parameter and the local list in finally affects only this method's
                // copies. The caller's CRInvoiceItem object is untouched.
                objCRInvoiceItem = null;
                objpara = null;
            }
        }

        /// <summary>
        /// Update method
        /// Update did not include audit logging!
        /// </summary>
        /// <param name="objDAL">The obj DAL.</param>
        /// <param name="objCRInvoiceItem">The obj CR invoice item.</param>
        /// <exception cref="ZENDATROException">Rethrow exception <c>ZENDATROException</c> thrown within the try area.</exception>
        /// <exception cref="System.Exception">Rethrow exception <c>System.Exception</c> thrown within the try area.</exception>
        public void Update(ref DALUtil objDAL, CRInvoiceItem objCRInvoiceItem)
        {
            DALParamList objpara = new DALParamList();
            DALWhereList objWhere = new DALWhereList();
            try
            {
                objpara.Add("InvoiceItemID", objCRInvoiceItem.InvoiceItemID, objCRInvoiceItem.InvoiceItemIDIsNull);
                objpara.Add("JurisID", objCRInvoiceItem.JurisID, objCRInvoiceItem.JurisIDIsNull);
                objpara.Add("InvoiceTypeID", objCRInvoiceItem.InvoiceTypeID, objCRInvoiceItem.InvoiceTypeIDIsNull);
                objpara.Add("ItemCodeID", objCRInvoiceItem.ItemCodeID, objCRInvoiceItem.ItemCodeIDIsNull);
                // CreatedPFID and CreatedDttm are not sent, so an update keeps the original
                // creation stamp. ModifiedDttm is reset to the current time on each call.
                objpara.Add("ModifiedPFID", objCRInvoiceItem.ModifiedPFID);
                objpara.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objpara.Add("Custom1", objCRInvoiceItem.Custom1, objCRInvoiceItem.Custom1IsNull);
                // Rows are matched on the object's InvoiceItemID. The same value is also rewritten
                // as a column, so the key itself never changes through this method.
                objWhere.Add("InvoiceItemID", Operator.EQ, objCRInvoiceItem.InvoiceItemID);
                objDAL.Update("CRInvoiceItem", objpara, objWhere);
            }
            catch (ZENDATROException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                objpara = null;
                objWhere = null;
                objCRInvoiceItem = null;
            }
        }

        /// <summary>
        /// Delete method
        /// </summary>
        /// <param name="objDAL">The obj DAL.</param>
        /// <param name="InvoiceItemID">The invoice item ID.</param>
        /// <exception cref="ZENDATROException">Rethrow exception <c>ZENDATROException</c> thrown within the try area.</exception>
        /// <exception cref="System.Exception">Rethrow exception <c>System.Exception</c> thrown within the try area.</exception>
        public void Delete(ref DALUtil objDAL, long InvoiceItemID)
        {
            DALWhereList objWhere = new DALWhereList();
            try
            {
                objWhere.Add("InvoiceItemID", Operator.EQ, InvoiceItemID);
                objDAL.Delete("CRInvoiceItem", objWhere);
            }
            catch (ZENDATROException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // InvoiceItemID is a by-value parameter, so resetting it to long.MinValue has no
                // effect outside this method.
                InvoiceItemID = long.MinValue;
                objWhere = null;
            }
        }

        /// <summary>
        /// Deletes the invoice links of one item code.
        /// </summary>
        /// <param name="objDAL">The obj DAL.</param>
        /// <param name="ItemCodeID">The item code ID.</param>
        /// <exception cref="ZENDATROException">Rethrow exception <c>ZENDATROException</c> thrown within the try area.</exception>
        /// <exception cref="System.Exception">Rethrow exception <c>System.Exception</c> thrown within the try area.</exception>
        public void DeleteByItemCodeID(ref DALUtil objDAL, long ItemCodeID)
        {
            DALWhereList objWhere = new DALWhereList();
            try
            {
                objWhere.Add("ItemCodeID", Operator.EQ, ItemCodeID);
                objDAL.Delete("CRInvoiceItem", objWhere);
            }
            catch (ZENDATROException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                objWhere = null;
            }
        }



        /// <summary>
        /// Select method.
        /// </summary>
        /// <param name="InvoiceItemID">The invoice item ID.</param>
        /// <returns>return CRInvoiceItem</returns>
        /// <exception cref="ZENDATROException">Rethrow exception <c>ZENDATROException</c> thrown within the try area.</exception>
        /// <exception cref="System.Exception">Rethrow exception <c>System.Exception</c> thrown within the try area.</exception>
        public CRInvoiceItem Select(long InvoiceItemID)
        {
            // The column order sets ordinals 0 to 8 for the reads below. Custom1 must stay at
            // position 8.
            StringBuilder sbColumn = new StringBuilder("InvoiceItemID, JurisID, InvoiceTypeID, ItemCodeID, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm" +
                    ", Custom1");
            IDataReader objDataReader = null;
            CRInvoiceItem objCRInvoiceItem = null;
            DALUtil objDAL = new DALUtil();
            DALWhereList objWhere = new DALWhereList();
            try
            {
                objWhere.Add("InvoiceItemID", Operator.EQ, InvoiceItemID);
                objDataReader = objDAL.GetCursor("CRInvoiceItem", sbColumn.ToString(), objWhere);
                if (objDataReader != null)
                {
                    // Only the first matching row is mapped. The method returns null when the id
                    // matches nothing or the reader is null.
                    if (objDataReader.Read())
                    {
                        objCRInvoiceItem = new CRInvoiceItem();
                        // IsDBNull is checked before each typed Get, because typed getters on a
                        // NULL column would throw. A NULL column leaves that property at its
                        // default.
                        if (!objDataReader.IsDBNull(0))
                        {
                            objCRInvoiceItem.InvoiceItemID = objDataReader.GetInt64(0);
                        }
                        if (!objDataReader.IsDBNull(1))
                        {
                            objCRInvoiceItem.JurisID = objDataReader.GetInt32(1);
                        }
                        if (!objDataReader.IsDBNull(2))
                        {
                            objCRInvoiceItem.InvoiceTypeID = objDataReader.GetInt64(2);
                        }
                        if (!objDataReader.IsDBNull(3))
                        {
                            objCRInvoiceItem.ItemCodeID = objDataReader.GetInt64(3);
                        }
                        if (!objDataReader.IsDBNull(4))
                        {
                            objCRInvoiceItem.CreatedPFID = objDataReader.GetInt64(4);
                        }
                        if (!objDataReader.IsDBNull(5))
                        {
                            // Dates here use GetDateTime directly, so the stored value has to be
                            // readable as a DateTime by the provider. CRInvoiceDtlDB converts them
                            // through Convert.ToDateTime instead.
                            objCRInvoiceItem.CreatedDttm = objDataReader.GetDateTime(5);
                        }
                        if (!objDataReader.IsDBNull(6))
                        {
                            objCRInvoiceItem.ModifiedPFID = objDataReader.GetInt64(6);
                        }
                        if (!objDataReader.IsDBNull(7))
                        {
                            objCRInvoiceItem.ModifiedDttm = objDataReader.GetDateTime(7);
                        }
                        if (!objDataReader.IsDBNull(8))
                        {
                            objCRInvoiceItem.Custom1 = objDataReader.GetString(8);

                        }
                    }
                }
                // The reader is closed only when the global connection is in use. objDataReader is
                // dereferenced even when GetCursor returned null.
                if (objDAL.UseGlobalConnection && !objDataReader.IsClosed)
                {
                    objDataReader.Close();
                }
            }
            catch (ZENDATROException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                sbColumn = null;
                // The clean-up in finally only affects locals and the by-value id. The object
                // being returned is not cleared.
                InvoiceItemID = long.MinValue;
                objWhere = null;
            }
            return objCRInvoiceItem;
        }
        #endregion

    }
}
