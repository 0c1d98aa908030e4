/*
 * Stores and loads InsTrnDtl rows in the InsTrnDtl table through the DALUtil layer; each row
 * carries an InsTrnID column alongside its own TrnDtlID key. Insert, Update and Delete run on a
 * DALUtil the caller passes by ref, while Select opens its own and maps one row, found by
 * TrnDtlID, into a new InsTrnDtl. Every exception is passed on to the caller.
 */
using System;
using System.Data;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
namespace RemoteInspection.DB
{
    public class InsTrnDtlDB
    {
        public InsTrnDtlDB()
        {
        }

        /// <summary>
        /// Adds one detail row on the caller's DALUtil. Nullable properties are sent with their
        /// IsNull flags, and the creation stamp is added here.
        /// </summary>
        public void Insert(ref DALUtil objDAL, InsTrnDtl objInsTrnDtl)
        {
            try
            {
                DALParamList objDALParamList = new DALParamList();
                objDALParamList.Add("TrnDtlID", objInsTrnDtl.TrnDtlID, objInsTrnDtl.TrnDtlIDIsNull);
                objDALParamList.Add("InsTrnID", objInsTrnDtl.InsTrnID, objInsTrnDtl.InsTrnIDIsNull);
                objDALParamList.Add("JurisID", objInsTrnDtl.JurisID, objInsTrnDtl.JurisIDIsNull);
                objDALParamList.Add("InsType", objInsTrnDtl.InsType, objInsTrnDtl.InsTypeIsNull);
                objDALParamList.Add("RefID", objInsTrnDtl.RefID, objInsTrnDtl.RefIDIsNull);
                objDALParamList.Add("RecAmt", objInsTrnDtl.RecAmt, objInsTrnDtl.RecAmtIsNull);
                // CreatedPFID has no IsNull flag, so it is always written.
                objDALParamList.Add("CreatedPFID", objInsTrnDtl.CreatedPFID);
                // CreatedDttm comes from the local clock at insert time, not from objInsTrnDtl.
                objDALParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("Custom1", objInsTrnDtl.Custom1, objInsTrnDtl.Custom1IsNull);
                objDAL.Insert("InsTrnDtl", objDALParamList);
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
        /// Overwrites the row keyed by objInsTrnDtl.TrnDtlID. CreatedPFID and CreatedDttm are not
        /// in the parameter list, so the update does not set them.
        /// </summary>
        public void Update(ref DALUtil objDAL, InsTrnDtl objInsTrnDtl)
        {
            try
            {
                DALParamList objDALParamList = new DALParamList();
                objDALParamList.Add("TrnDtlID", objInsTrnDtl.TrnDtlID, objInsTrnDtl.TrnDtlIDIsNull);
                objDALParamList.Add("InsTrnID", objInsTrnDtl.InsTrnID, objInsTrnDtl.InsTrnIDIsNull);
                objDALParamList.Add("JurisID", objInsTrnDtl.JurisID, objInsTrnDtl.JurisIDIsNull);
                objDALParamList.Add("InsType", objInsTrnDtl.InsType, objInsTrnDtl.InsTypeIsNull);
                objDALParamList.Add("RefID", objInsTrnDtl.RefID, objInsTrnDtl.RefIDIsNull);
                objDALParamList.Add("RecAmt", objInsTrnDtl.RecAmt, objInsTrnDtl.RecAmtIsNull);
                objDALParamList.Add("Custom1", objInsTrnDtl.Custom1, objInsTrnDtl.Custom1IsNull);
                DALWhereList objDALWhereList = new DALWhereList();
                // The filter is TrnDtlID alone, the same value that is also written into the key
                // column above.
                objDALWhereList.Add("TrnDtlID", Operator.EQ, objInsTrnDtl.TrnDtlID);
                objDAL.Update("InsTrnDtl", objDALParamList, objDALWhereList);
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
        /// Removes the one detail row whose TrnDtlID matches, using the caller's DALUtil.
        /// </summary>
        public void Delete(ref DALUtil objDAL, Int64 TrnDtlID)
        {
            try
            {
                DALWhereList objDALWhereList = new DALWhereList();
                objDALWhereList.Add("TrnDtlID", Operator.EQ, TrnDtlID);
                objDAL.Delete("InsTrnDtl", objDALWhereList);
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
        /// Returns a new InsTrnDtl built from the first row read, or null when the cursor is null
        /// or empty.
        /// </summary>
        public InsTrnDtl Select(Int64 TrnDtlID)
        {
            // The order here sets the ordinals below, from TrnDtlID at 0 to Custom1 at 8. Adding a
            // column in the middle means renumbering the reads after it.
            string strCols = "TrnDtlID, InsTrnID, JurisID, InsType, RefID, RecAmt, CreatedPFID, CreatedDttm, Custom1";
            IDataReader objCursor = null;
            InsTrnDtl objInsTrnDtl = null;
            try
            {
                // Select makes its own DALUtil rather than taking the caller's, so it does not
                // read through the caller's DALUtil.
                DALUtil objDAL = new DALUtil();
                DALWhereList objDALWhereList = new DALWhereList();
                objDALWhereList.Add("TrnDtlID", Operator.EQ, TrnDtlID);
                objCursor = objDAL.GetCursor("InsTrnDtl", strCols, objDALWhereList);
                if ((objCursor != null) && objCursor.Read())
                {
                    objInsTrnDtl = new InsTrnDtl();
                    // Only non-NULL columns are copied. A NULL leaves the property as a new
                    // InsTrnDtl has it, and each typed getter must match the stored type, such as
                    // GetDecimal for RecAmt.
                    if (!objCursor.IsDBNull(0)) objInsTrnDtl.TrnDtlID = objCursor.GetInt64(0);
                    if (!objCursor.IsDBNull(1)) objInsTrnDtl.InsTrnID = objCursor.GetInt64(1);
                    if (!objCursor.IsDBNull(2)) objInsTrnDtl.JurisID = objCursor.GetInt32(2);
                    if (!objCursor.IsDBNull(3)) objInsTrnDtl.InsType = objCursor.GetString(3);
                    if (!objCursor.IsDBNull(4)) objInsTrnDtl.RefID = objCursor.GetInt64(4);
                    if (!objCursor.IsDBNull(5)) objInsTrnDtl.RecAmt = objCursor.GetDecimal(5);
                    if (!objCursor.IsDBNull(6)) objInsTrnDtl.CreatedPFID = objCursor.GetInt64(6);
                    if (!objCursor.IsDBNull(7)) objInsTrnDtl.CreatedDttm = objCursor.GetDateTime(7);
                    if (!objCursor.IsDBNull(8)) objInsTrnDtl.Custom1 = objCursor.GetString(8);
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
            return objInsTrnDtl;
        }
    }
}
