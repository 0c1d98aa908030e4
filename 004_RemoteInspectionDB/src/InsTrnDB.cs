/*
 * Stores and loads InsTrn rows in the InsTrn table through the DALUtil layer. Full Insert and
 * Update send the object's columns, each paired with its IsNull flag. Delete filters on InsTrnID.
 * A second Update overload changes only RecAmt and PayStatus, filtering on both InsTrnID and
 * JurisID. All writes run on a DALUtil the caller passes by ref, while Select opens its own and
 * maps one row into a new InsTrn. The methods share no state and pass every exception on to the
 * caller.
 */
using System;
using System.Data;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
namespace RemoteInspection.DB
{
    public class InsTrnDB
    {
        public InsTrnDB()
        {
        }

        /// <summary>
        /// Adds one transaction row on the caller's DALUtil. Nullable properties go in with their
        /// IsNull flags.
        /// </summary>
        public void Insert(ref DALUtil objDAL, InsTrn objInsTrn)
        {
            try
            {
                DALParamList objDALParamList = new DALParamList();
                objDALParamList.Add("InsTrnID", objInsTrn.InsTrnID, objInsTrn.InsTrnIDIsNull);
                objDALParamList.Add("RegID", objInsTrn.RegID, objInsTrn.RegIDIsNull);
                objDALParamList.Add("JurisID", objInsTrn.JurisID, objInsTrn.JurisIDIsNull);
                objDALParamList.Add("InsType", objInsTrn.InsType, objInsTrn.InsTypeIsNull);
                objDALParamList.Add("RefID", objInsTrn.RefID, objInsTrn.RefIDIsNull);
                objDALParamList.Add("TrnDttm", objInsTrn.TrnDttm, objInsTrn.TrnDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("TrnType", objInsTrn.TrnType, objInsTrn.TrnTypeIsNull);
                // IsDebit is stored as a number, which Select reads back with GetInt16, not as a
                // bool.
                objDALParamList.Add("IsDebit", objInsTrn.IsDebit, objInsTrn.IsDebitIsNull);
                objDALParamList.Add("TrnAmt", objInsTrn.TrnAmt, objInsTrn.TrnAmtIsNull);
                objDALParamList.Add("TrnRef", objInsTrn.TrnRef, objInsTrn.TrnRefIsNull);
                objDALParamList.Add("PayMethod", objInsTrn.PayMethod, objInsTrn.PayMethodIsNull);
                objDALParamList.Add("PayMethodID", objInsTrn.PayMethodID, objInsTrn.PayMethodIDIsNull);
                objDALParamList.Add("InsStmtID", objInsTrn.InsStmtID, objInsTrn.InsStmtIDIsNull);
                // CreatedPFID is sent without an IsNull flag, so it is always written.
                objDALParamList.Add("CreatedPFID", objInsTrn.CreatedPFID);
                // The creation time is stamped from the local clock here, so a CreatedDttm already
                // set on objInsTrn is not used.
                objDALParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("Custom1", objInsTrn.Custom1, objInsTrn.Custom1IsNull);
                objDALParamList.Add("Custom2", objInsTrn.Custom2, objInsTrn.Custom2IsNull);
                objDALParamList.Add("RecAmt", objInsTrn.RecAmt, objInsTrn.RecAmtIsNull);
                objDALParamList.Add("PayStatus", objInsTrn.PayStatus, objInsTrn.PayStatusIsNull);
                objDAL.Insert("InsTrn", objDALParamList);
            }
            catch (ZENDATROException ex)
            {
                // Neither handler recovers; both throw the caught exception on to the caller.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rewrites every editable column of the row keyed by objInsTrn.InsTrnID. CreatedPFID and
        /// CreatedDttm are not in the parameter list, so the update does not set them.
        /// </summary>
        public void Update(ref DALUtil objDAL, InsTrn objInsTrn)
        {
            try
            {
                DALParamList objDALParamList = new DALParamList();
                objDALParamList.Add("InsTrnID", objInsTrn.InsTrnID, objInsTrn.InsTrnIDIsNull);
                objDALParamList.Add("RegID", objInsTrn.RegID, objInsTrn.RegIDIsNull);
                objDALParamList.Add("JurisID", objInsTrn.JurisID, objInsTrn.JurisIDIsNull);
                objDALParamList.Add("InsType", objInsTrn.InsType, objInsTrn.InsTypeIsNull);
                objDALParamList.Add("RefID", objInsTrn.RefID, objInsTrn.RefIDIsNull);
                objDALParamList.Add("TrnDttm", objInsTrn.TrnDttm, objInsTrn.TrnDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("TrnType", objInsTrn.TrnType, objInsTrn.TrnTypeIsNull);
                objDALParamList.Add("IsDebit", objInsTrn.IsDebit, objInsTrn.IsDebitIsNull);
                objDALParamList.Add("TrnAmt", objInsTrn.TrnAmt, objInsTrn.TrnAmtIsNull);
                objDALParamList.Add("TrnRef", objInsTrn.TrnRef, objInsTrn.TrnRefIsNull);
                objDALParamList.Add("PayMethod", objInsTrn.PayMethod, objInsTrn.PayMethodIsNull);
                objDALParamList.Add("PayMethodID", objInsTrn.PayMethodID, objInsTrn.PayMethodIDIsNull);
                objDALParamList.Add("InsStmtID", objInsTrn.InsStmtID, objInsTrn.InsStmtIDIsNull);
                objDALParamList.Add("Custom1", objInsTrn.Custom1, objInsTrn.Custom1IsNull);
                objDALParamList.Add("Custom2", objInsTrn.Custom2, objInsTrn.Custom2IsNull);
                objDALParamList.Add("RecAmt", objInsTrn.RecAmt, objInsTrn.RecAmtIsNull);
                objDALParamList.Add("PayStatus", objInsTrn.PayStatus, objInsTrn.PayStatusIsNull);
                DALWhereList objDALWhereList = new DALWhereList();
                // This filter keys on InsTrnID alone, unlike the two-value overload at the end of
                // the class, which also filters on JurisID.
                objDALWhereList.Add("InsTrnID", Operator.EQ, objInsTrn.InsTrnID);
                objDAL.Update("InsTrn", objDALParamList, objDALWhereList);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes the row whose InsTrnID equals the given key, using the caller's DALUtil.
        /// </summary>
        public void Delete(ref DALUtil objDAL, Int64 InsTrnID)
        {
            try
            {
                DALWhereList objDALWhereList = new DALWhereList();
                objDALWhereList.Add("InsTrnID", Operator.EQ, InsTrnID);
                objDAL.Delete("InsTrn", objDALWhereList);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns a new InsTrn from the first row read, or null when the cursor is null or has no
        /// row.
        /// </summary>
        public InsTrn Select(Int64 InsTrnID)
        {
            // The position of each name sets the ordinal read below: InsTrnID is 0, TrnAmt is 8
            // and PayStatus is 18. Adding a column anywhere but the end means renumbering the
            // reads after it.
            string strCols = "InsTrnID, RegID, JurisID, InsType, RefID, TrnDttm, TrnType, IsDebit, TrnAmt, TrnRef, PayMethod, PayMethodID, InsStmtID, CreatedPFID, CreatedDttm, Custom1, Custom2, RecAmt, PayStatus ";
            IDataReader objCursor = null;
            InsTrn objInsTrn = null;
            try
            {
                // A fresh DALUtil is created here instead of taking the caller's, so this read
                // does not go through the caller's DALUtil.
                DALUtil objDAL = new DALUtil();
                DALWhereList objDALWhereList = new DALWhereList();
                objDALWhereList.Add("InsTrnID", Operator.EQ, InsTrnID);
                objCursor = objDAL.GetCursor("InsTrn", strCols, objDALWhereList);
                if ((objCursor != null) && objCursor.Read())
                {
                    objInsTrn = new InsTrn();
                    // A NULL column leaves the matching property as a new InsTrn has it. Each
                    // getter must match the stored type, for example GetDecimal for the amounts
                    // and GetInt16 for IsDebit and PayStatus.
                    if (!objCursor.IsDBNull(0)) objInsTrn.InsTrnID = objCursor.GetInt64(0);
                    if (!objCursor.IsDBNull(1)) objInsTrn.RegID = objCursor.GetInt64(1);
                    if (!objCursor.IsDBNull(2)) objInsTrn.JurisID = objCursor.GetInt32(2);
                    if (!objCursor.IsDBNull(3)) objInsTrn.InsType = objCursor.GetString(3);
                    if (!objCursor.IsDBNull(4)) objInsTrn.RefID = objCursor.GetInt64(4);
                    if (!objCursor.IsDBNull(5)) objInsTrn.TrnDttm = objCursor.GetDateTime(5);
                    if (!objCursor.IsDBNull(6)) objInsTrn.TrnType = objCursor.GetString(6);
                    if (!objCursor.IsDBNull(7)) objInsTrn.IsDebit = objCursor.GetInt16(7);
                    if (!objCursor.IsDBNull(8)) objInsTrn.TrnAmt = objCursor.GetDecimal(8);
                    if (!objCursor.IsDBNull(9)) objInsTrn.TrnRef = objCursor.GetString(9);
                    if (!objCursor.IsDBNull(10)) objInsTrn.PayMethod = objCursor.GetString(10);
                    if (!objCursor.IsDBNull(11)) objInsTrn.PayMethodID = objCursor.GetInt64(11);
                    if (!objCursor.IsDBNull(12)) objInsTrn.InsStmtID = objCursor.GetInt64(12);
                    if (!objCursor.IsDBNull(13)) objInsTrn.CreatedPFID = objCursor.GetInt64(13);
                    if (!objCursor.IsDBNull(14)) objInsTrn.CreatedDttm = objCursor.GetDateTime(14);
                    if (!objCursor.IsDBNull(15)) objInsTrn.Custom1 = objCursor.GetString(15);
                    if (!objCursor.IsDBNull(16)) objInsTrn.Custom2 = objCursor.GetString(16);
                    if (!objCursor.IsDBNull(17)) objInsTrn.RecAmt = objCursor.GetDecimal(17);
                    // PayStatus is read as a 16-bit value, while the narrow Update overload takes
                    // it as an int.
                    if (!objCursor.IsDBNull(18)) objInsTrn.PayStatus = objCursor.GetInt16(18);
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
            return objInsTrn;
        }

        /// <summary>
        /// Writes only RecAmt and PayStatus and leaves every other column as it is. For example,
        /// JurisID 7 and InsTrnID 1001 give a filter holding both InsTrnID = 1001 and JurisID = 7.
        /// </summary>
        public void Update(ref DALUtil objDAL, int JurisID, Int64 InsTrnID, Decimal RecAmt, int PayStatus)
        {
            try
            {
                DALParamList objDALParamList = new DALParamList();
                // RecAmt and PayStatus are added without IsNull flags, so this overload always
                // sends a value for both, even 0.
                objDALParamList.Add("RecAmt", RecAmt);
                objDALParamList.Add("PayStatus", PayStatus);
                DALWhereList objDALWhereList = new DALWhereList();
                objDALWhereList.Add("InsTrnID", Operator.EQ, InsTrnID);
                // The extra JurisID term ties the update to the jurisdiction the caller names, as
                // well as to the transaction key.
                objDALWhereList.Add("JurisID", Operator.EQ, JurisID);
                objDAL.Update("InsTrn", objDALParamList, objDALWhereList);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
