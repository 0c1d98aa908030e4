/*
 * Maps rows of the CRItemCodeDtl table to CRItemCodeDtl objects and back through the DALUtil data
 * layer. The write methods take a DALUtil from the caller by reference and never create or close
 * one, so several writes can run on the same caller-owned DALUtil. Each read method creates its
 * own DALUtil. Reads copy columns by position into a new object and leave a property at its
 * initial value when the column is null. The list query is built as SQL text after ToIDList has
 * reduced the caller's ID string to parsed numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Belrinia.Global.Device;
using System.Data;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
    public class CRItemCodeDtlDB
    {
        public CRItemCodeDtlDB()
        {
        }

        /// <summary>
        /// Adds one row built from the object's fields. Each nullable field is passed with its
        /// matching IsNull flag, while CreatedPFID and ModifiedPFID are passed as plain values.
        /// </summary>
        public void Insert(ref DALUtil objDAL, CRItemCodeDtl objCRItemCodeDtl)
        {
            DALParamList objDALParamList = new DALParamList();
            try
            {
                objDALParamList.Add("ItemCodeDtlID", objCRItemCodeDtl.ItemCodeDtlID, objCRItemCodeDtl.ItemCodeDtlIDIsNull);
                objDALParamList.Add("JurisID", objCRItemCodeDtl.JurisID, objCRItemCodeDtl.JurisIDIsNull);
                objDALParamList.Add("ItemCodeID", objCRItemCodeDtl.ItemCodeID, objCRItemCodeDtl.ItemCodeIDIsNull);
                objDALParamList.Add("ItemFrom", objCRItemCodeDtl.ItemFrom, objCRItemCodeDtl.ItemFromIsNull);
                objDALParamList.Add("ItemTo", objCRItemCodeDtl.ItemTo, objCRItemCodeDtl.ItemToIsNull);
                objDALParamList.Add("ItemAmt", objCRItemCodeDtl.ItemAmt, objCRItemCodeDtl.ItemAmtIsNull);
                objDALParamList.Add("CreatedPFID", objCRItemCodeDtl.CreatedPFID);
                // Both timestamps come from the local clock at call time and are read separately,
                // so Created and Modified can differ by a few ticks. Any CreatedDttm already set
                // on the object is not used.
                objDALParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("ModifiedPFID", objCRItemCodeDtl.ModifiedPFID);
                objDALParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("Custom1", objCRItemCodeDtl.Custom1, objCRItemCodeDtl.Custom1IsNull);
                objDAL.Insert("CRItemCodeDtl", objDALParamList);
            }
            catch (ZENDATROException)
            {
                // A bare throw rethrows the same exception with its stack trace intact, so both
                // catch blocks hand every error to the caller unchanged.
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                objCRItemCodeDtl = null;
                objDALParamList = null;
            }
        }

       /// <summary>
       /// Rewrites every data column of the row whose ItemCodeDtlID equals the object's ID.
       /// CreatedPFID and CreatedDttm are not in the SET list, so the stored creation values stay
       /// as they are.
       /// </summary>
       public void Update(ref DALUtil objDAL, CRItemCodeDtl objCRItemCodeDtl)
        {
            DALParamList objDALParamList = new DALParamList();
            DALWhereList objDALWhereList = new DALWhereList();
            try
            {
                objDALParamList.Add("ItemCodeDtlID", objCRItemCodeDtl.ItemCodeDtlID, objCRItemCodeDtl.ItemCodeDtlIDIsNull);
                objDALParamList.Add("JurisID", objCRItemCodeDtl.JurisID, objCRItemCodeDtl.JurisIDIsNull);
                objDALParamList.Add("ItemCodeID", objCRItemCodeDtl.ItemCodeID, objCRItemCodeDtl.ItemCodeIDIsNull);
                objDALParamList.Add("ItemFrom", objCRItemCodeDtl.ItemFrom, objCRItemCodeDtl.ItemFromIsNull);
                objDALParamList.Add("ItemTo", objCRItemCodeDtl.ItemTo, objCRItemCodeDtl.ItemToIsNull);
                objDALParamList.Add("ItemAmt", objCRItemCodeDtl.ItemAmt, objCRItemCodeDtl.ItemAmtIsNull);
                objDALParamList.Add("ModifiedPFID", objCRItemCodeDtl.ModifiedPFID);
                objDALParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("Custom1", objCRItemCodeDtl.Custom1, objCRItemCodeDtl.Custom1IsNull);
                // The key is also in the SET list above with the same value, so the matched row
                // keeps its ID.
                objDALWhereList.Add("ItemCodeDtlID", Operator.EQ, objCRItemCodeDtl.ItemCodeDtlID);
                objDAL.Update("CRItemCodeDtl", objDALParamList, objDALWhereList);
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
                objCRItemCodeDtl = null;
                objDALParamList = null;
                objDALWhereList = null;
            }
        }
       /// <summary>
       /// Removes the row or rows whose ItemCodeDtlID equals the argument, using the caller's
       /// DALUtil.
       /// </summary>
       public void Delete(ref DALUtil objDAL, long ItemCodeDtlID)
        {
            DALWhereList objDALWhereList = new DALWhereList();
            try
            {
                objDALWhereList.Add("ItemCodeDtlID", Operator.EQ, ItemCodeDtlID);
                objDAL.Delete("CRItemCodeDtl", objDALWhereList);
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
                ItemCodeDtlID = long.MinValue;
                objDALWhereList = null;
            }
        }


        /// <summary>
        /// Returns the row with the given ItemCodeDtlID. Only the first row read is used, and the
        /// result is null when the reader is null or yields no row.
        /// </summary>
        public CRItemCodeDtl  Select(long ItemCodeDtlID)
        {
            // The column order here fixes the ordinals read below: 0 is ItemCodeDtlID, 5 is
            // ItemAmt as a decimal and 10 is Custom1. Adding or moving a column means shifting
            // every index after it.
            StringBuilder ColumnNames = new StringBuilder("ItemCodeDtlID, JurisID, ItemCodeID, ItemFrom, ItemTo, ItemAmt, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1");
            IDataReader dr = null;
            CRItemCodeDtl objCRItemCodeDtl = null;
            DALUtil objDAL = new DALUtil();
            DALWhereList objDALWhereList = new DALWhereList();
            try
            {
                objDALWhereList.Add("ItemCodeDtlID", Operator.EQ, ItemCodeDtlID);
                dr = objDAL.GetCursor("CRItemCodeDtl", ColumnNames.ToString(), objDALWhereList);
                if (dr != null && dr.Read())
                {
                    objCRItemCodeDtl = new CRItemCodeDtl();
                    // Each column is checked for DBNull before its typed getter is called, because
                    // the getters throw on null. A null column leaves the property at the value
                    // the new object starts with.
                    if (!dr.IsDBNull(0))
                        objCRItemCodeDtl.ItemCodeDtlID = dr.GetInt64(0);
                    if (!dr.IsDBNull(1))
                        objCRItemCodeDtl.JurisID = dr.GetInt32(1);
                    if (!dr.IsDBNull(2))
                        objCRItemCodeDtl.ItemCodeID = dr.GetInt64(2);
                    // The ID and PFID columns are read as 64-bit integers and JurisID, ItemFrom
                    // and ItemTo as 32-bit integers, so the database types must match these
                    // getters.
                    if (!dr.IsDBNull(3))
                        objCRItemCodeDtl.ItemFrom = dr.GetInt32(3);
                    if (!dr.IsDBNull(4))
                        objCRItemCodeDtl.ItemTo = dr.GetInt32(4);
                    if (!dr.IsDBNull(5))
                        objCRItemCodeDtl.ItemAmt = dr.GetDecimal(5);
                    if (!dr.IsDBNull(6))
                        objCRItemCodeDtl.CreatedPFID = dr.GetInt64(6);
                    if (!dr.IsDBNull(7))
                        objCRItemCodeDtl.CreatedDttm = dr.GetDateTime(7);
                    if (!dr.IsDBNull(8))
                        objCRItemCodeDtl.ModifiedPFID = dr.GetInt64(8);
                    if (!dr.IsDBNull(9))
                        objCRItemCodeDtl.ModifiedDttm = dr.GetDateTime(9);
                    if (!dr.IsDBNull(10))
                        objCRItemCodeDtl.Custom1 = dr.GetString(10);
                }
                // The reader is closed here only when the DAL reports a global connection.
                // Otherwise this method does not close it.
                if (objDAL.UseGlobalConnection)
                {
                    if (!dr.IsClosed)
                    {
                        dr.Close();
                    }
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
                ColumnNames = null;
                ItemCodeDtlID = long.MinValue;
                objDALWhereList = null;
            }
            return objCRItemCodeDtl;
        }


        /// <summary>
        /// Returns every row whose ItemCodeID is in the comma-separated sItemCodeID and whose
        /// JurisID matches, one new object per row in reader order. When nothing matches, the list
        /// is empty rather than null.
        /// </summary>
        public CRItemCodeDtlList SelectRegInsCRItemCodeDtlList(string sItemCodeID,int  JurisID)
        {
            // The SQL is assembled as text. ToIDList turns "12, '34', x" into 12,34, and JurisID
            // is an int, so only formatted numbers from the input reach the IN list and the
            // comparison.
            StringBuilder sqlCmd = new StringBuilder(" Select ItemCodeDtlID, JurisID, ItemCodeID, ItemFrom, ItemTo, ItemAmt, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1 from CRItemCodeDtl where ItemCodeID in (" + ToIDList(sItemCodeID) + ") and JurisID= " + JurisID.ToString());
            CRItemCodeDtl objCRItemCodeDtl = null;
            CRItemCodeDtlList objCRItemCodeDtlList = new CRItemCodeDtlList();
           IDataReader dr = null;
           DALUtil objDAL = new DALUtil();        
            try
            {
              dr = objDAL.GetCursor(sqlCmd.ToString());
              // Reads until the reader runs out. The same ordinals as in Select apply, so the
              // SELECT column list above must keep that order.
              while (dr != null && dr.Read())
                {
                    objCRItemCodeDtl = new CRItemCodeDtl();
                    if (!dr.IsDBNull(0))
                        objCRItemCodeDtl.ItemCodeDtlID = dr.GetInt64(0);
                    if (!dr.IsDBNull(1))
                        objCRItemCodeDtl.JurisID = dr.GetInt32(1);
                    if (!dr.IsDBNull(2))
                        objCRItemCodeDtl.ItemCodeID = dr.GetInt64(2);
                    if (!dr.IsDBNull(3))
                        objCRItemCodeDtl.ItemFrom = dr.GetInt32(3);
                    if (!dr.IsDBNull(4))
                        objCRItemCodeDtl.ItemTo = dr.GetInt32(4);
                    if (!dr.IsDBNull(5))
                        objCRItemCodeDtl.ItemAmt = dr.GetDecimal(5);
                    if (!dr.IsDBNull(6))
                        objCRItemCodeDtl.CreatedPFID = dr.GetInt64(6);
                    if (!dr.IsDBNull(7))
                        objCRItemCodeDtl.CreatedDttm = dr.GetDateTime(7);
                    if (!dr.IsDBNull(8))
                        objCRItemCodeDtl.ModifiedPFID = dr.GetInt64(8);
                    if (!dr.IsDBNull(9))
                        objCRItemCodeDtl.ModifiedDttm = dr.GetDateTime(9);
                    if (!dr.IsDBNull(10))
                        objCRItemCodeDtl.Custom1 = dr.GetString(10);
                    objCRItemCodeDtlList.Add(objCRItemCodeDtl);
                }
                if (objDAL.UseGlobalConnection)
                {
                    if (!dr.IsClosed)
                    {
                        dr.Close();
                    }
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
                sqlCmd = null;
                objCRItemCodeDtl = null;               
                JurisID = int.MinValue;
                sItemCodeID = null;
            }          
           return objCRItemCodeDtlList;
        }

        /// <summary>
        /// Splits the string on commas and trims spaces and single quotes from each piece. Only
        /// pieces that parse as a long are kept, re-formatted by ToString, so " '007', 8,abc" gives
        /// "7,8"; duplicates are kept. A null string, or one with no parseable piece, gives the
        /// literal NULL, so the query's IN (NULL) matches no rows.
        /// </summary>
        private static string ToIDList(string sItemCodeID)
        {
            List<string> lstIDs = new List<string>();
            if (sItemCodeID != null)
            {
                foreach (string sPart in sItemCodeID.Split(','))
                {
                    long lID;
                    // The quote trim removes quotes only at the ends, and the last Trim clears
                    // spaces that sat inside them. So " ' 5 ' " becomes "' 5 '", then " 5 ", then
                    // "5".
                    if (long.TryParse(sPart.Trim().Trim('\'').Trim(), out lID))
                        lstIDs.Add(lID.ToString());
                }
            }
            return lstIDs.Count > 0 ? string.Join(",", lstIDs) : "NULL";
        }
    }
}
