/*
 * Stores, reads and removes invoice headers in the CRInvoice table, and for the penalty methods
 * also their crinvoicedtl detail rows, through the DALUtil data layer. Insert, Update and the
 * delete methods take a caller's DALUtil by reference, so the caller decides which data-layer
 * object the work runs on. Most other methods create a fresh DALUtil for each call. Parameterised
 * writes go through DALParamList and DALWhereList, while the penalty and lookup methods build SQL
 * text directly and pass quoted string values through EscapeSqlValue. Several methods write or
 * filter the DeviceDB column with the values 0, 1 or 2, so the methods depend on that marker to
 * select or spare each other's rows.
 */
#region "Using namespase"
using System;
using System.Text;
using System.Data;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using System.Collections.Generic;
#endregion

namespace RemoteInspection.DB
{    
    /// <summary>
    /// Declares no fields, so every method works only from its arguments and the DALUtil it
    /// receives or creates, and instances carry no state between calls.
    /// </summary>
    public class CRInvoiceDB
    {
        public CRInvoiceDB()
		{   }

        #region "Manage Insert, Update, Remove CRInvoice"
        /// <summary>
        /// Inserts one CRInvoice row from the object's properties, pairing each column with that
        /// property's IsNull flag. No InvoiceID is generated, so the caller must set it first.
        /// DeviceDB is not among the parameters, unlike in InsertFromDevice, so this path never
        /// supplies that column.
        /// </summary>
        public void Insert(ref DALUtil objDAL, CRInvoice objCRInvoice)
        {
            DALParamList objParam = new DALParamList();
            try
            {
                
                objParam.Add("InvoiceID", objCRInvoice.InvoiceID, objCRInvoice.InvoiceIDIsNull);
                objParam.Add("JurisID", objCRInvoice.JurisID, objCRInvoice.JurisIDIsNull);
                objParam.Add("InvoiceClass", objCRInvoice.InvoiceClass, objCRInvoice.InvoiceClassIsNull);
                objParam.Add("InvoiceNo", objCRInvoice.InvoiceNo, objCRInvoice.InvoiceNoIsNull);
                objParam.Add("InvoiceTypeID", objCRInvoice.InvoiceTypeID, objCRInvoice.InvoiceTypeIDIsNull);
                objParam.Add("InvoiceNoPrefix", objCRInvoice.InvoiceNoPrefix, objCRInvoice.InvoiceNoPrefixIsNull);
                objParam.Add("InvoiceType", objCRInvoice.InvoiceType, objCRInvoice.InvoiceTypeIsNull);
                objParam.Add("AccountID", objCRInvoice.AccountID, objCRInvoice.AccountIDIsNull);
                objParam.Add("RefType", objCRInvoice.RefType, objCRInvoice.RefTypeIsNull);
                objParam.Add("RefID", objCRInvoice.RefID, objCRInvoice.RefIDIsNull);
                objParam.Add("AccountName", objCRInvoice.AccountName, objCRInvoice.AccountNameIsNull);
                objParam.Add("TemplateID", objCRInvoice.TemplateID, objCRInvoice.TemplateIDIsNull);
                objParam.Add("Notes", objCRInvoice.Notes, objCRInvoice.NotesIsNull);
                // The four date columns pass DALDBType.DateTime explicitly. The other columns use
                // the Add overload that takes no type argument.
                objParam.Add("InvoiceDttm", objCRInvoice.InvoiceDttm, objCRInvoice.InvoiceDttmIsNull, DALDBType.DateTime);
                objParam.Add("OriginalDueDttm", objCRInvoice.OriginalDueDttm, objCRInvoice.OriginalDueDttmIsNull, DALDBType.DateTime);
                objParam.Add("DueDttm", objCRInvoice.DueDttm, objCRInvoice.DueDttmIsNull, DALDBType.DateTime);
                objParam.Add("NoticeDttm", objCRInvoice.NoticeDttm, objCRInvoice.NoticeDttmIsNull, DALDBType.DateTime);
                objParam.Add("TotalAmt", objCRInvoice.TotalAmt, objCRInvoice.TotalAmtIsNull);
                objParam.Add("PaidAmt", objCRInvoice.PaidAmt, objCRInvoice.PaidAmtIsNull);
                objParam.Add("IsDedicated", objCRInvoice.IsDedicated, objCRInvoice.IsDedicatedIsNull);
                // CreatedPFID and ModifiedPFID are added without an IsNull flag, so their values
                // always go to the insert as the object holds them.
                objParam.Add("CreatedPFID", objCRInvoice.CreatedPFID);
                // Both audit timestamps come from DateTime.Now at call time. Any CreatedDttm or
                // ModifiedDttm already set on the object is ignored.
                objParam.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParam.Add("ModifiedPFID", objCRInvoice.ModifiedPFID);
                objParam.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParam.Add("Custom1", objCRInvoice.Custom1, objCRInvoice.Custom1IsNull);
                objParam.Add("Custom2", objCRInvoice.Custom2, objCRInvoice.Custom2IsNull);

                // The row is written only if every Add call succeeds. An exception from building
                // the list or from the insert reaches the caller unchanged.
                objDAL.Insert("CRInvoice", objParam);
            }
            catch (ZENDATROException ZENDATRO_ex)
            {
                // Both catch blocks rethrow with a bare throw, so the original exception and its
                // stack trace reach the caller. Nothing is logged or undone here.
                throw;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                objParam = null;
                objCRInvoice = null;
            }
        }

        /// <summary>
        /// Rewrites the listed columns of the row whose InvoiceID equals the object's InvoiceID.
        /// CreatedPFID, CreatedDttm and DeviceDB are not in the parameter list, so this call does
        /// not supply them. The other properties carry their IsNull flags exactly as in Insert.
        /// </summary>
        public void Update(ref DALUtil objDAL, CRInvoice objCRInvoice)
        {
            DALParamList objParam = new DALParamList();
            DALWhereList objWhere = new DALWhereList();
            try
            {
                objParam.Add("InvoiceID", objCRInvoice.InvoiceID, objCRInvoice.InvoiceIDIsNull);
                objParam.Add("JurisID", objCRInvoice.JurisID, objCRInvoice.JurisIDIsNull);
                objParam.Add("InvoiceClass", objCRInvoice.InvoiceClass, objCRInvoice.InvoiceClassIsNull);
                objParam.Add("InvoiceNo", objCRInvoice.InvoiceNo, objCRInvoice.InvoiceNoIsNull);
                objParam.Add("InvoiceTypeID", objCRInvoice.InvoiceTypeID, objCRInvoice.InvoiceTypeIDIsNull);
                objParam.Add("InvoiceNoPrefix", objCRInvoice.InvoiceNoPrefix, objCRInvoice.InvoiceNoPrefixIsNull);
                objParam.Add("InvoiceType", objCRInvoice.InvoiceType, objCRInvoice.InvoiceTypeIsNull);
                objParam.Add("AccountID", objCRInvoice.AccountID, objCRInvoice.AccountIDIsNull);
                objParam.Add("RefType", objCRInvoice.RefType, objCRInvoice.RefTypeIsNull);
                objParam.Add("RefID", objCRInvoice.RefID, objCRInvoice.RefIDIsNull);
                objParam.Add("AccountName", objCRInvoice.AccountName, objCRInvoice.AccountNameIsNull);
                objParam.Add("TemplateID", objCRInvoice.TemplateID, objCRInvoice.TemplateIDIsNull);
                objParam.Add("Notes", objCRInvoice.Notes, objCRInvoice.NotesIsNull);
                objParam.Add("InvoiceDttm", objCRInvoice.InvoiceDttm, objCRInvoice.InvoiceDttmIsNull, DALDBType.DateTime);
                objParam.Add("OriginalDueDttm", objCRInvoice.OriginalDueDttm, objCRInvoice.OriginalDueDttmIsNull, DALDBType.DateTime);
                objParam.Add("DueDttm", objCRInvoice.DueDttm, objCRInvoice.DueDttmIsNull, DALDBType.DateTime);
                objParam.Add("NoticeDttm", objCRInvoice.NoticeDttm, objCRInvoice.NoticeDttmIsNull, DALDBType.DateTime);
                objParam.Add("TotalAmt", objCRInvoice.TotalAmt, objCRInvoice.TotalAmtIsNull);
                objParam.Add("PaidAmt", objCRInvoice.PaidAmt, objCRInvoice.PaidAmtIsNull);
                objParam.Add("IsDedicated", objCRInvoice.IsDedicated, objCRInvoice.IsDedicatedIsNull);
                // ModifiedDttm is refreshed from DateTime.Now on every update, whatever the object
                // holds.
                objParam.Add("ModifiedPFID", objCRInvoice.ModifiedPFID);
                objParam.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParam.Add("Custom1", objCRInvoice.Custom1, objCRInvoice.Custom1IsNull);
                objParam.Add("Custom2", objCRInvoice.Custom2, objCRInvoice.Custom2IsNull);
                
                // InvoiceID is both a SET value and the filter, so the key is written back as it
                // already is. This method cannot move a row to a different InvoiceID.
                objWhere.Add("InvoiceID", Operator.EQ, objCRInvoice.InvoiceID);
                objDAL.Update("CRInvoice", objParam, objWhere);
            }
            catch (ZENDATROException ZENDATRO_ex)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                objCRInvoice = null;
                objParam = null;
                objWhere = null;
            }
        }

        /// <summary>
        /// PURPOSE : To delete CRInvoice record
        /// </summary>
        /// <param name="objDAL">Object of DALUtil class</param>
        /// <param name="ViolationID">Violation's PK</param>
        /// <returns>None</returns>
        public void Delete(ref DALUtil objDAL, long ViolationID)
        {
            // Removes every row whose RefID equals the given ID and whose DeviceDB is 1. Rows
            // marked 0 or 2 by RevertSystemPenalty or UpdateSystemPenalty stay. Several invoices
            // can share one RefID, and all of the matching ones are deleted.
            DALWhereList objWhereList = new DALWhereList();
            try
            {
                objWhereList.Add("RefID", Operator.EQ, ViolationID);
                objWhereList.Add("DeviceDB", Operator.EQ, 1);
                objDAL.Delete("CRInvoice", objWhereList);
            }
            catch (ZENDATROException ex) { throw; }
            catch (Exception ex) { throw; }
            finally
            {
                ViolationID = long.MinValue;
                objWhereList = null;
            }
        }
                  
        /// <summary>
        /// Deletes by InvoiceID alone, with no DeviceDB condition, so the row goes whatever its
        /// marker. Detail rows in crinvoicedtl are not touched by this call.
        /// </summary>
        public void DeleteByInvoiceID(ref DALUtil objDAL, long InvoiceID)
        {
            DALWhereList objWhereList = new DALWhereList();
            try
            {
                objWhereList.Add("InvoiceID", Operator.EQ, InvoiceID);
                objDAL.Delete("CRInvoice", objWhereList);
            }
            catch (ZENDATROException ex) { throw; }
            catch (Exception ex) { throw; }
            finally
            {
                InvoiceID = long.MinValue;
                objWhereList = null;
            }
        }

        /// <summary>
        /// PURPOSE : To delete CRInvoice record
        /// </summary>
        /// <param name="objDAL">Object of DALUtil class</param>
        /// <param name="RegID">Registration's PK</param>
        /// <returns>None</returns>
        public void RevertCRInvoice(ref DALUtil objDAL, long RegID)
        {
            // Filters CRInvoice on a RegID column and deletes every match, again without any
            // DeviceDB condition.
            DALWhereList objWhereList = new DALWhereList();
            try
            {
                objWhereList.Add("RegID", Operator.EQ, RegID);
                objDAL.Delete("CRInvoice", objWhereList);
            }
            catch (ZENDATROException ex) { throw; }
            catch (Exception ex) { throw; }
            finally
            {
                RegID = long.MinValue;
                objWhereList = null;
            }
        }

        /// <summary>
        /// PURPOSE : To get Select record from CRInvoice
        /// </summary>
        /// <param name="InvoiceID">InvoiceID</param>
        /// <returns>CRInvoice Object</returns>
        public CRInvoice Select(long InvoiceID)
        {
            // The order of this column list fixes the ordinal each GetValue call below uses:
            // InvoiceID is 0, TotalAmt is 17 and DeviceDB is 26. Inserting a column anywhere
            // shifts every later index, and every read after it must change too.
            StringBuilder sbColumn = new StringBuilder("InvoiceID, JurisID, InvoiceClass, InvoiceNo, InvoiceTypeID, InvoiceNoPrefix, InvoiceType, AccountID, RefType, RefID, AccountName, TemplateID, Notes, InvoiceDttm, OriginalDueDttm, DueDttm, NoticeDttm, TotalAmt, PaidAmt, IsDedicated, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2,DeviceDB");
            IDataReader objDR = null;
            CRInvoice objCRInvoice = null;
            DALWhereList objWhereList = new DALWhereList();
            try
            {
                // Creates its own DALUtil instead of taking one from the caller, so this read runs
                // on a separate data-layer object from any caller's insert or update.
                DALUtil objDAL = new DALUtil();
                objWhereList.Add("InvoiceID", Belrinia.Global.Device.DAL.Operator.EQ, InvoiceID);
                objDR = objDAL.GetCursor("CRInvoice", sbColumn.ToString(), objWhereList);    
                // Returns null when the reader is null or yields no row. Only the first row is
                // read, although InvoiceID should match at most one.
                if (objDR != null)
                {                
                    if (objDR.Read())
                    {
                        objCRInvoice = new CRInvoice();
                        // Each property is assigned only when DALUtil.IsValueNull returns true for
                        // that column. Otherwise the property keeps the value a new CRInvoice
                        // starts with. The same pattern repeats for every column below.
                        if (DALUtil.IsValueNull(objDR.GetValue(0)))
                        {
                            objCRInvoice.InvoiceID = objDR.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(1)))
                        {
                            objCRInvoice.JurisID = objDR.GetInt16(1);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(2)))
                        {
                            objCRInvoice.InvoiceClass = objDR.GetString(2);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(3)))
                        {
                            objCRInvoice.InvoiceNo = objDR.GetInt64(3);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(4)))
                        {
                            objCRInvoice.InvoiceTypeID = objDR.GetInt64(4);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(5)))
                        {
                            objCRInvoice.InvoiceNoPrefix = objDR.GetString(5);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(6)))
                        {
                            objCRInvoice.InvoiceType = objDR.GetString(6);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(7)))
                        {
                            objCRInvoice.AccountID = objDR.GetInt64(7);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(8)))
                        {
                            objCRInvoice.RefType = objDR.GetInt16(8);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(9)))
                        {
                            objCRInvoice.RefID = objDR.GetInt64(9);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(10)))
                        {
                            objCRInvoice.AccountName = objDR.GetString(10);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(11)))
                        {
                            objCRInvoice.TemplateID = objDR.GetInt64(11);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(12)))
                        {
                            objCRInvoice.Notes = objDR.GetString(12);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(13)))
                        {
                            // Date columns go through Convert.ToDateTime on the raw value rather
                            // than GetDateTime. A provider that returns dates as strings is
                            // therefore still accepted, as long as the text parses.
                            objCRInvoice.InvoiceDttm = Convert.ToDateTime(objDR.GetValue(13));
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(14)))
                        {
                            objCRInvoice.OriginalDueDttm = Convert.ToDateTime(objDR.GetValue(14));
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(15)))
                        {
                            objCRInvoice.DueDttm = Convert.ToDateTime(objDR.GetValue(15));
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(16)))
                        {
                            objCRInvoice.NoticeDttm = Convert.ToDateTime(objDR.GetValue(16));
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(17)))
                        {
                            objCRInvoice.TotalAmt = objDR.GetDecimal(17);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(18)))
                        {
                            objCRInvoice.PaidAmt = objDR.GetDecimal(18);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(19)))
                        {
                            objCRInvoice.IsDedicated = objDR.GetInt16(19);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(20)))
                        {
                            objCRInvoice.CreatedPFID = objDR.GetInt64(20);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(21)))
                        {
                            objCRInvoice.CreatedDttm = Convert.ToDateTime(objDR.GetValue(21));
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(22)))
                        {
                            objCRInvoice.ModifiedPFID = objDR.GetInt64(22);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(23)))
                        {
                            objCRInvoice.ModifiedDttm = Convert.ToDateTime(objDR.GetValue(23));
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(24)))
                        {
                            objCRInvoice.Custom1 = objDR.GetString(24);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(25)))
                        {
                            objCRInvoice.Custom2 = objDR.GetString(25);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(26)))
                        {
                            // The DeviceDB column is read as Int16 into IsDeviceDB. Select is the
                            // only full-row read here that returns it;
                            // GetInspectionCompletedCRInvoiceList does not.
                            objCRInvoice.IsDeviceDB = objDR.GetInt16(26);
                        }
                    }
                }
                // The reader is closed here only when UseGlobalConnection is true; otherwise this
                // method leaves it open.
                if (objDAL.UseGlobalConnection == true)
                {
                    if (objDR.IsClosed == false)
                    {
                        objDR.Close();
                    }
                }                
            }
            catch (ZENDATROException ZENDATRO_ex)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                sbColumn = null;
                InvoiceID = long.MinValue;
                objWhereList = null;
            }
            return objCRInvoice;
        }

        /// <summary>
        /// Hands one unfiltered delete statement to the DAL, which empties CRInvoice of rows of
        /// every DeviceDB value. Detail rows in crinvoicedtl are not removed by this call.
        /// </summary>
        public void DeleteAll(ref Belrinia.Global.Device.DAL.DALUtil objDAL)
        {
            try
            {
                objDAL.Delete("Delete from CRInvoice");
            }
            catch (ZENDATROException ZENDATRO_ex)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Allocates a new InvoiceID from ZENDATROCounter for the object's JurisID, passing the
        /// caller's DAL by reference. It writes that ID onto the passed object, inserts the row
        /// with DeviceDB, and returns the ID. The object is changed before the insert, so the
        /// caller sees the new InvoiceID on it even if the insert then throws.
        /// </summary>
        public long InsertFromDevice(ref DALUtil objDAL, CRInvoice objCRInvoice)
        {
            DALParamList objParam = new DALParamList();
            try
            {

                // This must run before the Add calls because both the InvoiceID and InvoiceNo
                // parameters read the property set here.
                objCRInvoice.InvoiceID = ZENDATRO.Global.Helper.ZENDATROCounter.GetCounterID(objCRInvoice.JurisID, ref objDAL);
                objParam.Add("InvoiceID", objCRInvoice.InvoiceID, objCRInvoice.InvoiceIDIsNull);
                objParam.Add("JurisID", objCRInvoice.JurisID, objCRInvoice.JurisIDIsNull);
                objParam.Add("InvoiceClass", objCRInvoice.InvoiceClass, objCRInvoice.InvoiceClassIsNull);
                // InvoiceNo receives InvoiceID and its IsNull flag, not the object's InvoiceNo.
                // For example, if the counter returns 5001, both columns are stored as 5001 for
                // rows inserted by this method.
                objParam.Add("InvoiceNo", objCRInvoice.InvoiceID, objCRInvoice.InvoiceIDIsNull);
                objParam.Add("InvoiceTypeID", objCRInvoice.InvoiceTypeID, objCRInvoice.InvoiceTypeIDIsNull);
                objParam.Add("InvoiceNoPrefix", objCRInvoice.InvoiceNoPrefix, objCRInvoice.InvoiceNoPrefixIsNull);
                objParam.Add("InvoiceType", objCRInvoice.InvoiceType, objCRInvoice.InvoiceTypeIsNull);
                objParam.Add("AccountID", objCRInvoice.AccountID, objCRInvoice.AccountIDIsNull);
                objParam.Add("RefType", objCRInvoice.RefType, objCRInvoice.RefTypeIsNull);
                objParam.Add("RefID", objCRInvoice.RefID, objCRInvoice.RefIDIsNull);
                objParam.Add("AccountName", objCRInvoice.AccountName, objCRInvoice.AccountNameIsNull);
                objParam.Add("TemplateID", objCRInvoice.TemplateID, objCRInvoice.TemplateIDIsNull);
                objParam.Add("Notes", objCRInvoice.Notes, objCRInvoice.NotesIsNull);
                objParam.Add("InvoiceDttm", objCRInvoice.InvoiceDttm, objCRInvoice.InvoiceDttmIsNull, DALDBType.DateTime);
                objParam.Add("OriginalDueDttm", objCRInvoice.OriginalDueDttm, objCRInvoice.OriginalDueDttmIsNull, DALDBType.DateTime);
                objParam.Add("DueDttm", objCRInvoice.DueDttm, objCRInvoice.DueDttmIsNull, DALDBType.DateTime);
                objParam.Add("NoticeDttm", objCRInvoice.NoticeDttm, objCRInvoice.NoticeDttmIsNull, DALDBType.DateTime);
                objParam.Add("TotalAmt", objCRInvoice.TotalAmt, objCRInvoice.TotalAmtIsNull);
                objParam.Add("PaidAmt", objCRInvoice.PaidAmt, objCRInvoice.PaidAmtIsNull);
                objParam.Add("IsDedicated", objCRInvoice.IsDedicated, objCRInvoice.IsDedicatedIsNull);
                objParam.Add("CreatedPFID", objCRInvoice.CreatedPFID);
                objParam.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParam.Add("ModifiedPFID", objCRInvoice.ModifiedPFID);
                objParam.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParam.Add("Custom1", objCRInvoice.Custom1, objCRInvoice.Custom1IsNull);
                objParam.Add("Custom2", objCRInvoice.Custom2, objCRInvoice.Custom2IsNull);
                // DeviceDB is written from IsDeviceDB with its IsNull flag. This is the only
                // insert in this class that sets the column.
                objParam.Add("DeviceDB", objCRInvoice.IsDeviceDB, objCRInvoice.IsDeviceDBIsNull);

                objDAL.Insert("CRInvoice", objParam);
                // The return sits inside try, and the finally block still runs before control
                // leaves the method.
                return objCRInvoice.InvoiceID;
            }
            catch (ZENDATROException ZENDATRO_ex)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                objCRInvoice = null;
                objParam = null;
            }
        }        

        public CRInvoice SelectFromDevice(long AccountID, long RefID, short Reftype, long InvoiceID)
        {
            // The inner join means an invoice with no crinvoicedtl row returns nothing, and the
            // method returns null. The left join keeps the row when no coded entry matches, which
            // leaves description null. With several detail rows, only the first one read is used,
            // and there is no ORDER BY, so the database decides which one that is.
            StringBuilder sbColumn = new StringBuilder(" SELECT ci.InvoiceID,ci.TotalAmt,ci.Notes, cid.PenaltySeq,cid.PenaltyType,cid.PenaltyStopDttm,ci.DeviceDB, c.description,ci.IsDedicated  FROM crinvoice ci  inner join crinvoicedtl cid on  ci.Invoiceid = cid.invoiceid  left outer join coded c on  cid.penaltytype = c.codevalue and c.codeid = 2997  where ci.InvoiceID =" + InvoiceID);

            IDataReader objDR = null;
            CRInvoice objCRInvoice = null;
            try
            {
                DALUtil objDAL = new DALUtil();
                // Uses the GetCursor overload that takes complete SQL text instead of a table,
                // column list and where list.
                objDR = objDAL.GetCursor(sbColumn.ToString());                
                if (objDR != null)
                {
                    if (objDR.Read())
                    {
                        objCRInvoice = new CRInvoice();
                        // Reads at most one row, so a returned object describes one header and one
                        // of its detail rows. Null is returned when the reader is null or empty.
                        if (DALUtil.IsValueNull(objDR.GetValue(0)))
                        {
                            objCRInvoice.InvoiceID = objDR.GetInt64(0);
                        }

                        if (DALUtil.IsValueNull(objDR.GetValue(1)))
                        {
                            objCRInvoice.TotalAmt = objDR.GetDecimal(1);
                        }

                        if (DALUtil.IsValueNull(objDR.GetValue(2)))
                        {
                            objCRInvoice.Notes = objDR.GetString(2);
                        }

                        if (DALUtil.IsValueNull(objDR.GetValue(3)))
                        {
                            // PenaltySeq and PenaltyType are read with GetString, so those columns
                            // must come back as text.
                            objCRInvoice.PenaltySeq = objDR.GetString(3);
                        }

                        if (DALUtil.IsValueNull(objDR.GetValue(4)))
                        {
                            objCRInvoice.PenaltyType = objDR.GetString(4);
                        }

                        if (DALUtil.IsValueNull(objDR.GetValue(5)))
                        {
                            objCRInvoice.PenaltyStopDttm = Convert.ToDateTime(objDR.GetValue(5));
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(6)))
                        {
                            objCRInvoice.IsDeviceDB = objDR.GetInt16(6);
                        }
                        // The coded description is placed in Custom1, so on objects from this
                        // method Custom1 does not hold the table's Custom1 column.
                        if (DALUtil.IsValueNull(objDR.GetValue(7)))
                        {
                            objCRInvoice.Custom1 = objDR.GetString(7);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(8)))
                        {
                            objCRInvoice.IsDedicated = objDR.GetInt16(8);
                        }
                    }
                }
                if (objDAL.UseGlobalConnection == true)
                {
                    if (objDR.IsClosed == false)
                    {
                        objDR.Close();
                    }
                }                
            }
            catch (ZENDATROException ZENDATRO_ex)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                sbColumn = null;
                AccountID = long.MinValue;
                RefID = long.MinValue;
                Reftype = Int16.MinValue;
                InvoiceID = long.MinValue;
            }
            return objCRInvoice;
        }

        public long SelectInvoiceDtlforItemCodeFromDevice(long InvoiceID)
        {
            // Fetches the ItemCodeID of one detail row of the invoice. With several detail rows,
            // limit 1 without ordering lets the database pick which row.
            StringBuilder sbColumn = new StringBuilder(" select itemcodeid from crinvoicedtl where invoiceid= '" + InvoiceID + "' limit 1 ");

            IDataReader objDR = null;
            CRInvoiceDtl objCRInvoiceDtl = null;

            DALUtil objDAL = new DALUtil();
            // Int64.MinValue is returned when the reader is null or has no row, so callers can
            // tell "no detail row" apart from any real ID.
            long Itemcodeid = Int64.MinValue;
            try
            {
                objDR = objDAL.GetCursor(sbColumn.ToString());                
                if (objDR != null)
                {
                    if (objDR.Read())
                    {
                        objCRInvoiceDtl = new CRInvoiceDtl();

                        if (DALUtil.IsValueNull(objDR.GetValue(0)))
                        {
                            objCRInvoiceDtl.ItemCodeID = objDR.GetInt64(0);
                        }
                        // If a row is read but IsValueNull is false for its column, this returns
                        // whatever ItemCodeID a new CRInvoiceDtl starts with, not Int64.MinValue.
                        Itemcodeid = objCRInvoiceDtl.ItemCodeID;
                    }
                }
                if (objDAL.UseGlobalConnection == true)
                {
                    if (objDR.IsClosed == false)
                    {
                        objDR.Close();
                    }
                }                
            }
            catch (ZENDATROException ZENDATRO_ex)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                sbColumn = null;
                InvoiceID = long.MinValue;                
            }
            return Itemcodeid;
        }

        public long GetInvoiceType(ref DALUtil objDAL, long JurisID)
        {
            // Reads one parametername row and prefers ParamValue, falling back to DefaultValue.
            // This method reads through the DAL the caller passes in rather than creating its own.
            StringBuilder sbColumn = new StringBuilder("select  ParamValue,DefaultValue from parametername where paramid='3114'");

            long InvType = Int64.MinValue;

            IDataReader objDR = objDAL.GetCursor(sbColumn.ToString());
            try
            {
                if (objDR != null)
                {
                    if (objDR.Read())
                    {
                        // For example, a ParamValue of "7" gives 7, and the fallback is skipped
                        // because 7 is not below 0. If ParamValue is not assigned, InvType stays
                        // Int64.MinValue, so a DefaultValue of "3" gives 3. A ParamValue of "-1"
                        // also falls back. If neither is assigned, Int64.MinValue is returned.
                        if (DALUtil.IsValueNull(objDR.GetValue(0)))
                        {
                            // Both values are read as strings and parsed with Convert.ToInt64, so
                            // text that is not a whole number throws FormatException.
                            InvType = Convert.ToInt64(objDR.GetString(0));
                        }
                        if (InvType < 0 && DALUtil.IsValueNull(objDR.GetValue(1)))
                        {
                            InvType = Convert.ToInt64(objDR.GetString(1));
                        }
                    }
                }
                // The reader is closed only under UseGlobalConnection, the same rule as in the
                // other readers.
                if (objDAL.UseGlobalConnection == true)
                {
                    if (objDR.IsClosed == false)
                    {
                        objDR.Close();
                    }
                }
                return InvType;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                sbColumn = null;
                JurisID = int.MinValue;
            }
        }

        public long GetInvoiceNo(long RegID)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                // Matches crinvoice on its InvoiceID column using the passed value and returns the
                // invoiceid read back. If no row matches or IsValueNull is false, the result is 0.
                StringBuilder sbSQL = new StringBuilder("SELECT invoiceid FROM crinvoice where InvoiceID = " + RegID);
                long InvoiceNo = 0;
                IDataReader objDR = objDAL.GetCursor(sbSQL.ToString());
                try 
                {
                    if (objDR != null)
                    {
                        // Because && short-circuits, GetValue is never called when Read finds no
                        // row.
                        if (objDR.Read() && DALUtil.IsValueNull(objDR.GetValue(0)))
                        {
                            InvoiceNo = objDR.GetInt64(0);
                        }
                    }
                    if (objDAL.UseGlobalConnection == true)
                    {
                        if (objDR.IsClosed == false)
                        {
                            objDR.Close();
                        }
                    } 
                    
                     return InvoiceNo;
                }
                catch (Exception ex)
                {
                    throw;
                }
                finally
                {
                   sbSQL = null;
                   RegID = long.MinValue;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }      

        public CRInvoice CheckIntPenalty(long Regid, long RefID,short RefType)
        {
            DALUtil objDAL = new DALUtil();
            IDataReader objDR = null;
            CRInvoiceList objInspLne = new CRInvoiceList();
            CRInvoice objCRInvoice = null;
            // Picks the invoice for an account, RefID and RefType whose detail row has PenaltySeq
            // '1', compared as text. Numbers are inlined, so Regid 12, RefID 34 and RefType 2
            // produce "... ci.Accountid =12 and ci.RefID =34 and RefType =2".
            StringBuilder sbColumn = new StringBuilder("SELECT ci.InvoiceID,ci.TotalAmt, cid.PenaltySeq,ci.DeviceDB FROM crinvoice ci inner join crinvoicedtl cid on  ci.Invoiceid = cid.invoiceid where  cid.PenaltySeq = '1' and ci.Accountid =" + Regid + " and ci.RefID =" + RefID + " and RefType =" + RefType);
            try
            {
                objDR = objDAL.GetCursor(sbColumn.ToString());
                if (objDR != null)
                {
                    // Only the first matching row is read, so an invoice with one PenaltySeq '1'
                    // detail is returned. Null is returned when nothing matches.
                    if (objDR.Read())
                    {
                        objCRInvoice = new CRInvoice();
                        if (DALUtil.IsValueNull(objDR.GetValue(0)))
                        {
                            objCRInvoice.InvoiceID = objDR.GetInt64(0);
                        }

                        if (DALUtil.IsValueNull(objDR.GetValue(1)))
                        {
                            objCRInvoice.TotalAmt = objDR.GetDecimal(1);
                        }

                        if (DALUtil.IsValueNull(objDR.GetValue(2)))
                        {
                            objCRInvoice.PenaltySeq = objDR.GetString(2);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(3)))
                        {
                            objCRInvoice.IsDeviceDB = objDR.GetInt16(3);
                        }
                    }
                }
                if (objDAL.UseGlobalConnection == true)
                {
                    if (objDR.IsClosed == false)
                    {
                        objDR.Close();
                    }
                }    
                return objCRInvoice;
            }
            catch (Exception ex)
            {

                throw;
            }
            finally
            {
                sbColumn = null;
                Regid = long.MinValue;
                RefID = long.MinValue;
                RefType = Int16.MinValue;
            }

        }

        public CRInvoice CheckAddtnlPenalty(long Regid, long RefID, short RefType)
        {
            DALUtil objDAL = new DALUtil();
            IDataReader objDR = null;
            CRInvoiceList objInspLne = new CRInvoiceList();
            CRInvoice objCRInvoice = null;
            // Same query as CheckIntPenalty except that PenaltySeq must be '2'.
            StringBuilder sbColumn = new StringBuilder("SELECT ci.InvoiceID,ci.TotalAmt, cid.PenaltySeq,ci.DeviceDB FROM crinvoice ci inner join crinvoicedtl cid on  ci.Invoiceid = cid.invoiceid where  cid.PenaltySeq = '2' and ci.Accountid =" + Regid + " and ci.RefID =" + RefID + " and RefType =" + RefType);
            try
            {
                objDR = objDAL.GetCursor(sbColumn.ToString());
                if (objDR != null)
                {                
                    // Each row replaces the previous object, so the method returns the last row
                    // read, or null when there are none. With no ORDER BY, which row comes last
                    // depends on the database.
                    while (objDR.Read())
                    {
                        objCRInvoice = new CRInvoice();
                        if (DALUtil.IsValueNull(objDR.GetValue(0)))
                        {
                            objCRInvoice.InvoiceID = objDR.GetInt64(0);
                        }

                        if (DALUtil.IsValueNull(objDR.GetValue(1)))
                        {
                            objCRInvoice.TotalAmt = objDR.GetDecimal(1);
                        }

                        if (DALUtil.IsValueNull(objDR.GetValue(2)))
                        {
                            objCRInvoice.PenaltySeq = objDR.GetString(2);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(3)))
                        {
                            objCRInvoice.IsDeviceDB = objDR.GetInt16(3);
                        }
                    }
                }
                if (objDAL.UseGlobalConnection == true)
                {
                    if (objDR.IsClosed == false)
                    {
                        objDR.Close();
                    }
                }    
               
                return objCRInvoice;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                sbColumn = null;
                Regid = long.MinValue;
                RefID=long.MinValue;
                RefType = Int16.MinValue;
            }

        }

        public void UpdateDevicePenalty(CRInvoice objcrinvoice, long itemcodeid)
        {
            DALUtil objDAL = new DALUtil();
            StringBuilder sbcolumn = new StringBuilder();
            try
            {
                // TotalAmt is written with invariant formatting; IsDedicated and the ID are written
                // as the current culture's ToString output. Notes is escaped, and a null Notes ends
                // up as an empty string inside the quotes.
                sbcolumn.Append("Update crinvoice set  notes = '" + EscapeSqlValue(objcrinvoice.Notes) + "',TotalAmt = '" + objcrinvoice.TotalAmt.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',IsDedicated='"+ objcrinvoice.IsDedicated + "' where InvoiceID =" + objcrinvoice.InvoiceID);
                // Updates the header's notes, TotalAmt and IsDedicated first, then, after the
                // builder is cleared, ItemCodeID, PenaltyType and PenaltyStopDttm on every detail
                // row of the invoice. DeviceDB is not changed. Nothing here groups the two Execute
                // calls, so any atomicity depends on DALUtil.
                objDAL.Execute(sbcolumn.ToString());
                sbcolumn.Clear();
                // PenaltyStopDttm goes into the text through DateTime's default ToString, which
                // formats with the current culture, so the stored text follows the device's locale
                // settings. itemcodeid is written inside quotes.
                sbcolumn.Append("Update crinvoicedtl set ItemCodeID='" + itemcodeid + "', PenaltyType = '" + EscapeSqlValue(objcrinvoice.PenaltyType) + "',PenaltyStopDttm =  '" + objcrinvoice.PenaltyStopDttm + "'  where InvoiceID =" + objcrinvoice.InvoiceID);
                objDAL.Execute(sbcolumn.ToString());
            }
            catch (Exception ex) { throw; }
            finally
            {
                sbcolumn = null;
                objcrinvoice = null;
            }
        }

        public void UpdateSystemPenalty(long InvoiceID, String Notes, DateTime PenaltyStopDttm, string totalamt, long itemcodeid)
        {
            DALUtil objDAL = new DALUtil();
            StringBuilder sbcolumn = new StringBuilder();
            try
            {
                // TotalAmt arrives as a string and is only escaped and quoted, so "12.50" is
                // written exactly as passed. The header row is also marked DeviceDB = 2.
                sbcolumn.Append("Update crinvoice set  TotalAmt = '" + EscapeSqlValue(totalamt) + "',notes = '" + EscapeSqlValue(Notes) + "',DeviceDB = 2 where InvoiceID =" + InvoiceID);
                objDAL.Execute(sbcolumn.ToString());
                sbcolumn.Clear();
                // The same Notes text goes into the detail rows too, and every detail row of the
                // invoice is marked DeviceDB = 2. After this, DeleteDevicePenalty and Delete no
                // longer remove these rows, because both require DeviceDB = 1.
                sbcolumn.Append("Update crinvoicedtl  set  itemcodeid = '" + itemcodeid + "', notes = '" + EscapeSqlValue(Notes) + "',PenaltyStopDttm = '" + PenaltyStopDttm + "' ,DeviceDB = 2 where InvoiceID =" + InvoiceID);
                objDAL.Execute(sbcolumn.ToString());
            }
            catch (Exception ex) { throw; }
            finally
            {
                sbcolumn = null;
                InvoiceID = long.MinValue;
                Notes = null;
                PenaltyStopDttm = DateTime.MinValue;
            }
            
        }

        public void RevertSystemPenalty(long InvoiceID)
        {
            DALUtil objDAL = new DALUtil();
            StringBuilder sbcolumn = new StringBuilder();
            try
            {
                // Resets DeviceDB to 0 on the header and all detail rows, leaving the amounts and
                // notes as UpdateSystemPenalty wrote them. A row at 0 is excluded from
                // GetInspectionCompletedCRInvoiceList, which needs DeviceDB > 0.
                sbcolumn.Append("Update CRInvoice set  DeviceDB = 0 where InvoiceID = " + InvoiceID);
                objDAL.Execute(sbcolumn.ToString());
                sbcolumn.Clear();
                sbcolumn.Append("Update CRInvoicedtl  set  DeviceDB = 0 where InvoiceID = " + InvoiceID);
                objDAL.Execute(sbcolumn.ToString());
            }
            catch (Exception ex) { throw; }
            finally
            {
                sbcolumn = null;
                InvoiceID = long.MinValue;
            }

        }

        public void DeleteDevicePenalty(long InvoiceID)
        {
            DALUtil objDAL = new DALUtil();
            StringBuilder sbcolumn = new StringBuilder();
            try
            {
                // Deletes the header and then its details, each only where DeviceDB = 1. An
                // invoice marked 2 or 0 survives both statements. If the header delete succeeds
                // and the detail delete throws, the header is already gone.
                sbcolumn.Append("Delete From CRInvoice where DeviceDB = 1 and  InvoiceID = " + InvoiceID);
                objDAL.Execute(sbcolumn.ToString());
                sbcolumn.Clear();
                sbcolumn.Append("Delete From CRInvoicedtl where DeviceDB = 1 and InvoiceID = " + InvoiceID);
                objDAL.Execute(sbcolumn.ToString());
            }
            catch (Exception ex) { throw; }
            finally
            {
                sbcolumn = null;
                InvoiceID = long.MinValue;
            }
        }

        public CRInvoiceList CheckViolPenalty(long RegID,long RefID)
        {
            DALUtil objDAL = new DALUtil();
            IDataReader objDR = null;
            CRInvoiceList objInspLne = new CRInvoiceList();
            CRInvoice objCRInvoice = null;
            // Returns one CRInvoice for each joined header and detail row of the account, with
            // only TotalAmt and PenaltySeq filled. For example, an invoice with three detail rows
            // gives three entries carrying the same TotalAmt.
            StringBuilder sbColumn = new StringBuilder("SELECT ci.TotalAmt, cid.PenaltySeq FROM crinvoice ci inner join crinvoicedtl cid on  ci.Invoiceid = cid.invoiceid where ci.Accountid =" + RegID);
            try
            {
                objDR = objDAL.GetCursor(sbColumn.ToString());
                if (objDR != null)
                {
       
                    // The list starts empty, so the method returns an empty list, never null, when
                    // nothing matches or the reader is null.
                    while (objDR.Read())
                    {
                        objCRInvoice = new CRInvoice();
                        if (DALUtil.IsValueNull(objDR.GetValue(0)))
                        {
                            objCRInvoice.TotalAmt = objDR.GetDecimal(0);
                        }
                        if (DALUtil.IsValueNull(objDR.GetValue(1)))
                        {
                            objCRInvoice.PenaltySeq = objDR.GetString(1);
                        }
                        objInspLne.Add(objCRInvoice);
                    }      
                }
                if (objDAL.UseGlobalConnection == true)
                {
                    if (objDR.IsClosed == false)
                    {
                        objDR.Close();
                    }
                }    
               
                return objInspLne;
            }
            catch (Exception ex)
            {

                throw;
            }
            finally
            {
                sbColumn = null;
                objCRInvoice = null;
                RegID = long.MinValue;
                RefID = long.MinValue;
            }

        }

        public List<Int64> GetInvoiceID(Int64 violationID)
        {
            DALUtil objDAL = new DALUtil();
            IDataReader objDr = null;
            List<Int64> InvoiceIdlst = null;
            // Collects the InvoiceIDs of every header with the given RefID, whatever its DeviceDB
            // value.
            StringBuilder sbSQL = new StringBuilder("SELECT InvoiceID From CRInvoice where RefID =" + violationID);
            try
            {
                objDr = objDAL.GetCursor(sbSQL.ToString());
                if (objDr != null)
                {
                    // The list is created only when the reader is not null. A null reader
                    // therefore returns null, while a reader with no rows returns an empty list.
                    InvoiceIdlst = new List<long>();
                    while (objDr.Read())
                    {
                        CRInvoice objCRInvoice = new CRInvoice();
                        if (DALUtil.IsValueNull(objDr.GetValue(0)))
                        {
                            // Rows where IsValueNull is false are skipped rather than added, so
                            // the list can be shorter than the row count.
                            InvoiceIdlst.Add(objDr.GetInt64(0));
                        }
                    }
                }
                if (objDAL.UseGlobalConnection == true)
                {
                    if (objDr.IsClosed == false)
                    {
                        objDr.Close();
                    }
                }    
            }
            catch (ZENDATROException ZENDATRO_ex)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                sbSQL = null;
                violationID = long.MinValue;
            }
            
            return InvoiceIdlst;
        }

        public CRInvoiceList GetInvoiceIDByRegID(long RegID)
        {
            DALUtil objDAL = new DALUtil();
            IDataReader objDr = null;
            CRInvoiceList InvoiceIdlst = null;
            CRInvoice invList = null;
            // Filters on AccountID using the passed RegID and returns each header's InvoiceID and
            // DeviceDB marker.
            StringBuilder sbSQL = new StringBuilder("SELECT InvoiceID, DeviceDB From CRInvoice where AccountID =" + RegID);
            try
            {
                objDr = objDAL.GetCursor(sbSQL.ToString());
                if (objDr != null)
                {
                    // As in GetInvoiceID, a null reader gives null and an empty reader gives an
                    // empty list.
                    InvoiceIdlst = new CRInvoiceList();
                    while (objDr.Read())
                    {
                        // A new CRInvoice is created per row because the list keeps references.
                        // Reusing one instance would leave every entry holding the last row.
                        invList = new CRInvoice();
                        if (DALUtil.IsValueNull(objDr.GetValue(0)))
                        {
                            invList.InvoiceID = objDr.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(objDr.GetValue(1)))
                        {
                            invList.IsDeviceDB = objDr.GetInt16(1);
                        }
                        InvoiceIdlst.Add(invList);
                    }
                }
                if (objDAL.UseGlobalConnection == true)
                {
                    if (objDr.IsClosed == false)
                    {
                        objDr.Close();
                    }
                }    
            }
            catch (ZENDATROException ZENDATRO_ex)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                sbSQL = null;
                RegID = long.MinValue;
                invList = null;

            }
            return InvoiceIdlst;
        }

        public long GetRegIDByRegistrationNo(string RegNo, int JurisID)
        {
            DALUtil objDAL = new DALUtil();
            // RegNo is escaped and quoted; JurisID is inlined as a number.
            StringBuilder sbSelect = new StringBuilder("SELECT RegID FROM InsMaster WHERE RegNo ='" + EscapeSqlValue(RegNo) + "' AND JurisID =" + JurisID);

            try
            {
                // GetUniq's result goes through Convert.ToInt64, which turns a null result into 0
                // and throws InvalidCastException for DBNull.Value.
                return Convert.ToInt64(objDAL.GetUniq(sbSelect.ToString()));
            }
            catch (ZENDATROException ZENDATRO_ex)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                sbSelect = null;
                RegNo = null;
                JurisID = int.MinValue;

            }
        }

        public long GetRegNO(string RegistrationID, int JurisID)
        {
            DALUtil objDAL = new DALUtil();
            // This is the reverse lookup of GetRegIDByRegistrationNo. RegNo is read and converted
            // to long, so if GetUniq returns it as text with any non-digit characters,
            // Convert.ToInt64 throws FormatException.
            StringBuilder sbSelect = new StringBuilder("Select RegNo  from Insmaster Where RegID='" + EscapeSqlValue(RegistrationID) + "' And JurisID = " + JurisID);
            try
            {
                return Convert.ToInt64(objDAL.GetUniq(sbSelect.ToString()));
            }
            catch (ZENDATROException ZENDATRO_ex)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                sbSelect = null;
                JurisID = int.MinValue;
                RegistrationID = null;

            }
        }

        public CRInvoiceList GetInspectionCompletedCRInvoiceList(long RegID)
        {
            DALUtil objDAL = new DALUtil();
            IDataReader objDr = null;
            // DeviceDB > 0 keeps rows marked 1 by InsertFromDevice or 2 by UpdateSystemPenalty and
            // drops rows reset to 0. The columns match Select's list without DeviceDB, so indexes
            // 0 to 25 line up with Select and IsDeviceDB is never set here.
            StringBuilder sbColumn = new StringBuilder("Select InvoiceID, JurisID, InvoiceClass, InvoiceNo, InvoiceTypeID, InvoiceNoPrefix, InvoiceType, AccountID, RefType, RefID, AccountName, TemplateID, Notes, InvoiceDttm, OriginalDueDttm, DueDttm, NoticeDttm, TotalAmt, PaidAmt, IsDedicated, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2 from CRInvoice where DeviceDB >0 and AccountID ='" + RegID + "'");
            CRInvoiceList objInspList = new CRInvoiceList();
            CRInvoice objInsp = new CRInvoice();
            try
            {
                objDr = objDAL.GetCursor(sbColumn.ToString());
                if (objDr != null)
                {
                    while (objDr.Read())
                    {
                        // A fresh object per row keeps the list entries distinct. The instance
                        // created at declaration is replaced before it is used.
                        objInsp = new CRInvoice();
                        if (DALUtil.IsValueNull(objDr.GetValue(0)))
                        {
                            objInsp.InvoiceID = objDr.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(objDr.GetValue(1)))
                        {
                            objInsp.JurisID = objDr.GetInt16(1);
                        }
                        if (DALUtil.IsValueNull(objDr.GetValue(2)))
                        {
                            objInsp.InvoiceClass = objDr.GetString(2);
                        }
                        if (DALUtil.IsValueNull(objDr.GetValue(3)))
                        {
                            objInsp.InvoiceNo = objDr.GetInt64(3);
                        }
                        if (DALUtil.IsValueNull(objDr.GetValue(4)))
                        {
                            objInsp.InvoiceTypeID = objDr.GetInt64(4);
                        }                        
                        if (DALUtil.IsValueNull(objDr.GetValue(5)))
                        {
                            objInsp.InvoiceNoPrefix = objDr.GetString(5);
                        }                        
                        if (DALUtil.IsValueNull(objDr.GetValue(6)))
                        {
                            objInsp.InvoiceType = objDr.GetString(6);
                        }
                        if (DALUtil.IsValueNull(objDr.GetValue(7)))
                        {
                            objInsp.AccountID = objDr.GetInt64(7);
                        }
                        if (DALUtil.IsValueNull(objDr.GetValue(8)))
                        {
                            objInsp.RefType = objDr.GetInt16(8);
                        }
                        if (DALUtil.IsValueNull(objDr.GetValue(9)))
                        {
                            objInsp.RefID = objDr.GetInt64(9);
                        }
                        if (DALUtil.IsValueNull(objDr.GetValue(10)))
                        {
                            objInsp.AccountName = objDr.GetString(10);
                        }
                        if (DALUtil.IsValueNull(objDr.GetValue(11)))
                        {
                            objInsp.TemplateID = objDr.GetInt64(11);
                        }
                        if (DALUtil.IsValueNull(objDr.GetValue(12)))
                        {
                            objInsp.Notes = objDr.GetString(12);
                        }
                        if (DALUtil.IsValueNull(objDr.GetValue(13)))
                        {
                            objInsp.InvoiceDttm = Convert.ToDateTime(objDr.GetValue(13));
                        }
                        if (DALUtil.IsValueNull(objDr.GetValue(14)))
                        {
                            objInsp.OriginalDueDttm = Convert.ToDateTime(objDr.GetValue(14));
                        }
                        if (DALUtil.IsValueNull(objDr.GetValue(15)))
                        {
                            objInsp.DueDttm = Convert.ToDateTime(objDr.GetValue(15));
                        }                        
                        if (DALUtil.IsValueNull(objDr.GetValue(16)))
                        {
                            objInsp.NoticeDttm = Convert.ToDateTime(objDr.GetValue(16));
                        }
                        if (DALUtil.IsValueNull(objDr.GetValue(17)))
                        {
                            objInsp.TotalAmt = objDr.GetDecimal(17);
                        }
                        if (DALUtil.IsValueNull(objDr.GetValue(18)))
                        {
                            objInsp.PaidAmt = objDr.GetDecimal(18);
                        }
                        if (DALUtil.IsValueNull(objDr.GetValue(19)))
                        {
                            objInsp.IsDedicated = objDr.GetInt16(19);
                        }
                        if (DALUtil.IsValueNull(objDr.GetValue(20)))
                        {
                            objInsp.CreatedPFID = objDr.GetInt64(20);
                        }
                        if (DALUtil.IsValueNull(objDr.GetValue(21)))
                        {
                            objInsp.CreatedDttm = Convert.ToDateTime(objDr.GetValue(21));
                        }
                        if (DALUtil.IsValueNull(objDr.GetValue(22)))
                        {
                            objInsp.ModifiedPFID = objDr.GetInt64(22);
                        }
                        if (DALUtil.IsValueNull(objDr.GetValue(23)))
                        {
                            objInsp.ModifiedDttm = Convert.ToDateTime(objDr.GetValue(23));
                        }
                        if (DALUtil.IsValueNull(objDr.GetValue(24)))
                        {
                            objInsp.Custom1 = objDr.GetString(24);
                        }
                        if (DALUtil.IsValueNull(objDr.GetValue(25)))
                        {
                            objInsp.Custom2 = objDr.GetString(25);
                        }
                        // Every row read is added, even if none of its columns were assigned, so
                        // the list length equals the number of rows returned.
                        objInspList.Add(objInsp);

                    }                
                }
                if (objDAL.UseGlobalConnection == true)
                {
                    if (objDr.IsClosed == false)
                    {
                        objDr.Close();
                    }
                }    
            }
            catch (ZENDATROException ZENDATRO_ex)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                sbColumn = null;
                RegID = long.MinValue;
                objInsp = null;
            }

            return objInspList;

        }

        /// <summary>
        /// Doubles each single quote so the value stays one SQL string literal, for example "it's"
        /// becomes "it''s". Null is returned unchanged, and string concatenation then writes it as
        /// empty text, so the SQL gets ''.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
        #endregion       
    }
}
