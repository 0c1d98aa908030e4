/*
 * Stores and loads InsTime rows in the InsTime table through the DALUtil layer. Insert, Update and
 * Delete turn an InsTime object or a key into a column list or key filter and run it on a DALUtil
 * the caller passes in. Select opens its own DALUtil and copies one row, found by InsTimeID, into
 * a new InsTime. The methods share no state, so they can be called in any order. Every exception
 * is passed on to the caller.
 */
using System;
using System.Data;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
namespace RemoteInspection.DB
{
    public class InsTimeDB
    {
        public InsTimeDB()
        {
        }

        /// <summary>
        /// Writes one new row on the caller's DALUtil, so several writes can go through the same
        /// object. Each nullable property is passed together with its IsNull flag.
        /// </summary>
        public void Insert(ref DALUtil objDAL, InsTime objInsTime)
        {
            try
            {
                DALParamList objDALParamList = new DALParamList();
                objDALParamList.Add("InsTimeID", objInsTime.InsTimeID, objInsTime.InsTimeIDIsNull);
                objDALParamList.Add("InsDueID", objInsTime.InsDueID, objInsTime.InsDueIDIsNull);
                objDALParamList.Add("JurisID", objInsTime.JurisID, objInsTime.JurisIDIsNull);
                objDALParamList.Add("InsStatus", objInsTime.InsStatus, objInsTime.InsStatusIsNull);
                objDALParamList.Add("InsPFID", objInsTime.InsPFID, objInsTime.InsPFIDIsNull);
                objDALParamList.Add("InsBeginDttm", objInsTime.InsBeginDttm, objInsTime.InsBeginDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("InsEndDttm", objInsTime.InsEndDttm, objInsTime.InsEndDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("TotalMin", objInsTime.TotalMin, objInsTime.TotalMinIsNull);
                // CreatedPFID has no IsNull flag, so its value is always sent, whatever the
                // object's null state.
                objDALParamList.Add("CreatedPFID", objInsTime.CreatedPFID);
                // CreatedDttm is taken from the local clock at insert time, so any CreatedDttm set
                // on objInsTime is ignored.
                objDALParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("Custom1", objInsTime.Custom1, objInsTime.Custom1IsNull);
                // FireStationID is in neither Update's parameter list nor Select's column list, so
                // this class writes it only here.
                objDALParamList.Add("FireStationID", objInsTime.FireStationID, objInsTime.FireStationIDIsNull);
                objDAL.Insert("InsTime", objDALParamList);
            }
            catch (ZENDATROException ex)
            {
                // Neither handler logs or recovers; each throws the caught exception on to the
                // caller.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Overwrites the row keyed by objInsTime.InsTimeID with the object's current values.
        /// CreatedPFID and CreatedDttm are not in the parameter list, so the update does not set
        /// them.
        /// </summary>
        public void Update(ref DALUtil objDAL, InsTime objInsTime)
        {
            try
            {
                DALParamList objDALParamList = new DALParamList();
                objDALParamList.Add("InsTimeID", objInsTime.InsTimeID, objInsTime.InsTimeIDIsNull);
                objDALParamList.Add("InsDueID", objInsTime.InsDueID, objInsTime.InsDueIDIsNull);
                objDALParamList.Add("JurisID", objInsTime.JurisID, objInsTime.JurisIDIsNull);
                objDALParamList.Add("InsStatus", objInsTime.InsStatus, objInsTime.InsStatusIsNull);
                objDALParamList.Add("InsPFID", objInsTime.InsPFID, objInsTime.InsPFIDIsNull);
                objDALParamList.Add("InsBeginDttm", objInsTime.InsBeginDttm, objInsTime.InsBeginDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("InsEndDttm", objInsTime.InsEndDttm, objInsTime.InsEndDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("TotalMin", objInsTime.TotalMin, objInsTime.TotalMinIsNull);
                objDALParamList.Add("Custom1", objInsTime.Custom1, objInsTime.Custom1IsNull);
                DALWhereList objDALWhereList = new DALWhereList();
                // The filter uses the same InsTimeID that is also in the parameter list, so the
                // key column is set to the value it already holds.
                objDALWhereList.Add("InsTimeID", Operator.EQ, objInsTime.InsTimeID);
                objDAL.Update("InsTime", objDALParamList, objDALWhereList);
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

        public void Delete(ref DALUtil objDAL, Int64 InsTimeID)
        {
            try
            {
                DALWhereList objDALWhereList = new DALWhereList();
                objDALWhereList.Add("InsTimeID", Operator.EQ, InsTimeID);
                objDAL.Delete("InsTime", objDALWhereList);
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
        /// Returns a new InsTime filled from the first row read. It returns null when the cursor is
        /// null or yields no row.
        /// </summary>
        public InsTime Select(Int64 InsTimeID)
        {
            // The order of this list fixes the ordinals used below, from InsTimeID at 0 to Custom1
            // at 10. Inserting a column in the middle means shifting every index after it.
            string strCols = "InsTimeID, InsDueID, JurisID, InsStatus, InsPFID, InsBeginDttm, InsEndDttm, TotalMin, CreatedPFID, CreatedDttm, Custom1";
            IDataReader objCursor = null;
            InsTime objInsTime = null;
            try
            {
                // Select builds its own DALUtil rather than taking the caller's, so it does not
                // read through the caller's DALUtil.
                DALUtil objDAL = new DALUtil();
                DALWhereList objDALWhereList = new DALWhereList();
                objDALWhereList.Add("InsTimeID", Operator.EQ, InsTimeID);
                objCursor = objDAL.GetCursor("InsTime", strCols, objDALWhereList);
                if ((objCursor != null) && objCursor.Read())
                {
                    objInsTime = new InsTime();
                    // A column is copied only when it is not NULL, so a NULL leaves the property
                    // as a new InsTime has it. Each typed getter must match the column's stored
                    // type, for example GetInt16 for TotalMin.
                    if (!objCursor.IsDBNull(0)) objInsTime.InsTimeID = objCursor.GetInt64(0);
                    if (!objCursor.IsDBNull(1)) objInsTime.InsDueID = objCursor.GetInt64(1);
                    if (!objCursor.IsDBNull(2)) objInsTime.JurisID = objCursor.GetInt32(2);
                    if (!objCursor.IsDBNull(3)) objInsTime.InsStatus = objCursor.GetString(3);
                    if (!objCursor.IsDBNull(4)) objInsTime.InsPFID = objCursor.GetInt64(4);
                    if (!objCursor.IsDBNull(5)) objInsTime.InsBeginDttm = objCursor.GetDateTime(5);
                    if (!objCursor.IsDBNull(6)) objInsTime.InsEndDttm = objCursor.GetDateTime(6);
                    if (!objCursor.IsDBNull(7)) objInsTime.TotalMin = objCursor.GetInt16(7);
                    if (!objCursor.IsDBNull(8)) objInsTime.CreatedPFID = objCursor.GetInt64(8);
                    if (!objCursor.IsDBNull(9)) objInsTime.CreatedDttm = objCursor.GetDateTime(9);
                    if (!objCursor.IsDBNull(10)) objInsTime.Custom1 = objCursor.GetString(10);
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
            return objInsTime;
        }
    }
}
