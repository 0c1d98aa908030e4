/*
 * Maps rows of the CRItemInspection table to CRItemInspection objects and back through the DALUtil
 * data layer. Insert, Update and Delete work on a DALUtil that the caller passes by reference and
 * leave it open, while each read method creates its own DALUtil. Select fills one object by column
 * position. SelectPermitInsType and SelectReInsDays run SQL text built from a JurisID and, in
 * SelectReInsDays, a quoted permit type. The ReInspectDays property is stored in the ReInsDays
 * column throughout.
 */
using System;
using System.Linq;
using System.Text;
using Belrinia.Global.Device;
using System.Data;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
    public class CRItemInspectionDB
    {
        public CRItemInspectionDB()
        {
        }

        /// <summary>
        /// Adds one row from the object. Nullable fields go with their IsNull flags, the two PFID
        /// columns go as plain values, and both timestamps are taken from the local clock at call
        /// time.
        /// </summary>
        public void Insert(ref DALUtil objDAL, CRItemInspection objCRItemInspection)
        {
            DALParamList objDALParamList = new DALParamList();
            try
            {
                objDALParamList.Add("ItemInsID", objCRItemInspection.ItemInsID, objCRItemInspection.ItemInsIDIsNull);
                objDALParamList.Add("JurisID", objCRItemInspection.JurisID, objCRItemInspection.JurisIDIsNull);
                objDALParamList.Add("ItemCodeID", objCRItemInspection.ItemCodeID, objCRItemInspection.ItemCodeIDIsNull);
                objDALParamList.Add("PermitInsType", objCRItemInspection.PermitInsType, objCRItemInspection.PermitInsTypeIsNull);
                objDALParamList.Add("InsDueDays", objCRItemInspection.InsDueDays, objCRItemInspection.InsDueDaysIsNull);
                objDALParamList.Add("CreatedPFID", objCRItemInspection.CreatedPFID);
                objDALParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("ModifiedPFID", objCRItemInspection.ModifiedPFID);
                objDALParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("Custom1", objCRItemInspection.Custom1, objCRItemInspection.Custom1IsNull);
                // The property is ReInspectDays but the column is ReInsDays. Update and Select use
                // the same pairing, so a rename must change all three places.
                objDALParamList.Add("ReInsDays", objCRItemInspection.ReInspectDays, objCRItemInspection.ReInspectDaysIsNull);
                objDAL.Insert("CRItemInspection", objDALParamList);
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
                objCRItemInspection = null;
                objDALParamList = null;
            }
        }

        /// <summary>
        /// Rewrites the row whose ItemInsID equals the object's ItemInsID. The SET list includes
        /// CreatedPFID and sets both CreatedDttm and ModifiedDttm to the current time.
        /// </summary>
        public void Update(ref DALUtil objDAL, CRItemInspection objCRItemInspection)
        {
            DALParamList objDALParamList = new DALParamList();
            DALWhereList objDALWhereList = new DALWhereList();
            try
            {
                objDALParamList.Add("ItemInsID", objCRItemInspection.ItemInsID, objCRItemInspection.ItemInsIDIsNull);
                objDALParamList.Add("JurisID", objCRItemInspection.JurisID, objCRItemInspection.JurisIDIsNull);
                objDALParamList.Add("ItemCodeID", objCRItemInspection.ItemCodeID, objCRItemInspection.ItemCodeIDIsNull);
                objDALParamList.Add("PermitInsType", objCRItemInspection.PermitInsType, objCRItemInspection.PermitInsTypeIsNull);
                objDALParamList.Add("InsDueDays", objCRItemInspection.InsDueDays, objCRItemInspection.InsDueDaysIsNull);
                objDALParamList.Add("CreatedPFID", objCRItemInspection.CreatedPFID);
                objDALParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("ModifiedPFID", objCRItemInspection.ModifiedPFID);
                objDALParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("Custom1", objCRItemInspection.Custom1, objCRItemInspection.Custom1IsNull);
                objDALParamList.Add("ReInsDays", objCRItemInspection.ReInspectDays, objCRItemInspection.ReInspectDaysIsNull);
                // The key is also in the SET list above with the same value, so the matched row
                // keeps its ID.
                objDALWhereList.Add("ItemInsID", Operator.EQ, objCRItemInspection.ItemInsID);
                objDAL.Update("CRItemInspection", objDALParamList, objDALWhereList);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objCRItemInspection = null;
                objDALParamList = null;
                objDALWhereList = null;
            }
        }

        /// <summary>
        /// Removes the row or rows whose ItemInsID equals the argument, using the caller's DALUtil.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long ItemInsID)
        {
            DALWhereList objDALWhereList = new DALWhereList();
            try
            {
                objDALWhereList.Add("ItemInsID", Operator.EQ, ItemInsID);
                objDAL.Delete("CRItemInspection", objDALWhereList);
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
                ItemInsID = long.MinValue;
                objDALWhereList = null;
            }
        }

        
        /// <summary>
        /// The argument is matched against the ItemInsID column, not the ItemCodeID column, so
        /// callers must pass an ItemInsID value. Returns null when the reader is null or yields no
        /// row.
        /// </summary>
        public CRItemInspection Select(long ItemCodeID)
        {
            // The ordinals below follow this list: 3 is PermitInsType as a string, and 4
            // (InsDueDays) and 10 (ReInsDays) are read as 16-bit integers, so those columns must
            // hold values that fit a short.
            StringBuilder ColumnNames = new StringBuilder("ItemInsID, JurisID,ItemCodeID,PermitInsType,InsDueDays,  CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1,ReInsDays ");
            IDataReader dr = null;
            CRItemInspection objCRItemInspection = null;
            DALUtil objDAL = new DALUtil();
            DALWhereList objDALWhereList = new DALWhereList();
            try
            {
                objDALWhereList.Add("ItemInsID", Operator.EQ, ItemCodeID);
                dr = objDAL.GetCursor("CRItemInspection", ColumnNames.ToString(), objDALWhereList);
                if (dr != null && dr.Read())
                {
                    objCRItemInspection = new CRItemInspection();
                    // Each column is tested for DBNull first, because the typed getters throw on
                    // null. A null leaves the property at its initial value.
                    if (!dr.IsDBNull(0))
                        objCRItemInspection.ItemInsID = dr.GetInt64(0);
                    if (!dr.IsDBNull(1))
                        objCRItemInspection.JurisID = dr.GetInt32(1);
                    if (!dr.IsDBNull(2))
                        objCRItemInspection.ItemCodeID = dr.GetInt64(2);
                    if (!dr.IsDBNull(3))
                        objCRItemInspection.PermitInsType = dr.GetString(3);
                    if (!dr.IsDBNull(4))
                        objCRItemInspection.InsDueDays = dr.GetInt16(4);
                    if (!dr.IsDBNull(5))
                        objCRItemInspection.CreatedPFID = dr.GetInt64(5);
                    if (!dr.IsDBNull(6))
                        objCRItemInspection.CreatedDttm = dr.GetDateTime(6);
                    if (!dr.IsDBNull(7))
                        objCRItemInspection.ModifiedPFID = dr.GetInt64(7);
                    if (!dr.IsDBNull(8))
                        objCRItemInspection.ModifiedDttm = dr.GetDateTime(8);
                    if (!dr.IsDBNull(9))
                        objCRItemInspection.Custom1 = dr.GetString(9);
                    if (!dr.IsDBNull(10))
                        objCRItemInspection.ReInspectDays = dr.GetInt16(10);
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
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ColumnNames = null;
                ItemCodeID = long.MinValue;
                objDALWhereList = null;
            }
            return objCRItemInspection;
        }

        /// <summary>
        /// Returns one object per CRItemInspection row of the jurisdiction, with only PermitInsType
        /// filled in. There is no DISTINCT, so a repeated type appears once per row, and the list
        /// is empty rather than null when no rows match.
        /// </summary>
        public CRItemInspectionList SelectPermitInsType(int JurisID)
        {
            DALUtil objDAL = new DALUtil();
            IDataReader dr = null;
            CRItemInspection objCRItemInspection = null;
            CRItemInspectionList objCRItemInspectionList = new CRItemInspectionList();
            // JurisID is an int, so the appended text is a formatted number.
            StringBuilder sqlCmd = new StringBuilder("select permitinstype from criteminspection where JurisID= " + JurisID.ToString());
            try
            {
                // A null reader skips the loop and leaves the list empty.
                dr = objDAL.GetCursor(sqlCmd.ToString());
                if (dr != null)
                {
                    while (dr.Read())
                    {
                        objCRItemInspection = new CRItemInspection();
                        if (!dr.IsDBNull(0))
                            objCRItemInspection.PermitInsType = dr.GetString(0);


                        objCRItemInspectionList.Add(objCRItemInspection);
                    }
                }
                if (objDAL.UseGlobalConnection)
                {
                    if (!dr.IsClosed)
                    {
                        dr.Close();
                    }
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
            finally
            {
                sqlCmd = null;
                JurisID = int.MinValue;
                objCRItemInspection = null;
            }
            return objCRItemInspectionList;
        }
        /// <summary>
        /// Returns the ReInsDays value for the given permit type and jurisdiction, or 0 when
        /// GetUniq returns null.
        /// </summary>
        public int SelectReInsDays(string PermitType, int JurisID)
        {
            string sqlCmd = "";
            Object objResult;
            DALUtil objDAL = null;
            try
            {
                objDAL = new DALUtil();
                // Single quotes are doubled so the permit type stays a single SQL string literal:
                // A'B is sent as 'A''B'. A null PermitType is sent as an empty string.
                sqlCmd = "select reinsdays from criteminspection where permitinstype= '" + (PermitType ?? "").Replace("'", "''") + "' and JurisID=" + JurisID.ToString();
                objResult = objDAL.GetUniq(sqlCmd);
                if (objResult != null)
                {
                    // Convert.ToInt32 accepts whichever numeric type the provider returns for the
                    // column, such as a 16-bit value.
                    return Convert.ToInt32(objResult);
                }
                else
                {
                    return 0;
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
            finally
            {
                // Runs on every exit, including both return statements, and closes the DALUtil
                // this method created.
                objDAL.Close();
            }
        }

    }

  }
