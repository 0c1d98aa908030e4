/*
 * Reads InsCheckList rows and answers existence questions about them through DALUtil. It offers a
 * full-row load by id, a name-only load by id, a test that a checklist id exists, and a test that
 * a trimmed name is already used in a jurisdiction. Each method builds its SQL from its arguments
 * and reads results by column position or through GetUniq.
 */
using System;
using System.Data;
using System.Text;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;


namespace RemoteInspection.DB
{
    public class InsCheckListDB
    {
        public InsCheckListDB()
        {

        }
        #region InsCheck Select
        /// <summary>
        /// Returns null when no row matches; only the first row is read.
        /// </summary>
        public InsCheckList Select(long CheckListID)
        {
            // The column order fixes the reader indexes below, from 0 for CheckListID to 10 for
            // ModifiedDttm. IsActive is read as a 16-bit value, not a bool.
            string strSQL = "CheckListID, JurisID, CheckListName, ListDescr, SortSeqNo, IsActive, " +
                            "InActiveDttm, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm";
            IDataReader objIDRCheck = null;
            InsCheckList objCheckList = null;
            try
            {

                DALUtil objDALUtil = new DALUtil();
                DALWhereList objDALWhereList = new DALWhereList();

                objDALWhereList.Add("CheckListID", Operator.EQ, CheckListID);

                objIDRCheck = objDALUtil.GetCursor("InsCheckList", strSQL, objDALWhereList);

                if (objIDRCheck != null)
                {
                    if (objIDRCheck.Read())
                    {
                        objCheckList = new InsCheckList();

                        if (!objIDRCheck.IsDBNull(0))
                        { objCheckList.CheckListID = objIDRCheck.GetInt64(0); }

                        if (!objIDRCheck.IsDBNull(1))
                        { objCheckList.JurisID = objIDRCheck.GetInt32(1); }

                        if (!objIDRCheck.IsDBNull(2))
                        { objCheckList.CheckListName = objIDRCheck.GetString(2); }

                        if (!objIDRCheck.IsDBNull(3))
                        { objCheckList.ListDescr = objIDRCheck.GetString(3); }

                        if (!objIDRCheck.IsDBNull(4))
                        { objCheckList.SortSeqNo = objIDRCheck.GetInt16(4); }

                        if (!objIDRCheck.IsDBNull(5))
                        { objCheckList.IsActive = objIDRCheck.GetInt16(5); }

                        if (!objIDRCheck.IsDBNull(6))
                        { objCheckList.InActiveDttm = objIDRCheck.GetDateTime(6); }

                        if (!objIDRCheck.IsDBNull(7))
                        { objCheckList.CreatedPFID = objIDRCheck.GetInt64(7); }

                        if (!objIDRCheck.IsDBNull(8))
                        { objCheckList.CreatedDttm = objIDRCheck.GetDateTime(8); }

                        if (!objIDRCheck.IsDBNull(9))
                        { objCheckList.ModifiedPFID = objIDRCheck.GetInt64(9); }

                        if (!objIDRCheck.IsDBNull(10))
                        { objCheckList.ModifiedDttm = objIDRCheck.GetDateTime(10); }
                    }
                }

                if (objDALUtil.UseGlobalConnection && objIDRCheck.IsClosed == false)
                {
                    objIDRCheck.Close();
                }
            }
            catch (ZENDATROException kex)
            {
                throw kex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objCheckList;
        }
        #endregion

        #region KName Duplicate checking
        /// <summary>
        /// Returns true when a checklist with that name already exists in the jurisdiction, and
        /// false when GetUniq finds none, so a true result means the name is taken. The name is
        /// trimmed before the lookup, so " Fire " is looked up as "Fire".
        /// </summary>
        public bool IscheckListNameAvailable(DALUtil objDAL, string CheckListName, int iJurisID)
        {
            bool bIsDuplicate = false;

            if (CheckListName != "" && !String.IsNullOrEmpty(CheckListName))
            {
                CheckListName = CheckListName.Trim();
            }

            // Single quotes are doubled to keep the name inside the literal, and a null name is
            // sent as an empty string.
            String strSQL = "Select CheckListID from InsCheckList " +
                            "WHERE CheckListName = '" + (CheckListName ?? "").Replace("'", "''") + "' and JurisID =" + iJurisID.ToString();

            // GetUniq runs outside the try block, so its exceptions reach the caller directly. The
            // caller's DALUtil is used and is not closed here.
            object objValue = objDAL.GetUniq(strSQL);

            try
            {
                if (objValue == null)
                {
                    bIsDuplicate = false;
                }
                else
                {
                    bIsDuplicate = true;
                }
            }
            catch (ZENDATROException kpiex)
            {
                throw kpiex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return bIsDuplicate;
        }
        #endregion

        #region check checklistId ava
        /// <summary>
        /// Returns true when a row with this CheckListID exists. Unlike the other methods, it
        /// closes its own DALUtil in the finally block, after GetUniq has run.
        /// </summary>
        public bool CheckIsAvailable(long CheckListID)
        {
            bool bIsAvailable = false;
            DALUtil objDALUtil = new DALUtil();
            string strSQL = " Select CheckListID from InsCheckList " +
                            "WHERE CheckListID = " + CheckListID.ToString();
            object strSqlValue = objDALUtil.GetUniq(strSQL);

            try
            {
                if (strSqlValue == null)
                {
                    bIsAvailable = false;
                }
                else
                {
                    bIsAvailable = true;
                }
            }
            catch (ZENDATROException kex)
            {
                throw kex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDALUtil.Close();
            }
            return bIsAvailable;
        }

        #endregion

        #region GetCheckListName
        /// <summary>
        /// Loads only the id and name of a checklist and returns null when no row matches; the
        /// other InsCheckList fields keep their defaults.
        /// </summary>
        public InsCheckList GetCheckListName(long CheckListID)
        {
            DALUtil objDALUtil = new DALUtil();
            IDataReader objIDR = null;
            StringBuilder sbSQLQuery = null;
            InsCheckList objCheckList = null;
            try
            {
                sbSQLQuery = new StringBuilder("Select CheckListID,CheckListname" +
                                               " from InsCheckList " +
                                               "WHERE CheckListID = " + CheckListID.ToString());

                objIDR = objDALUtil.GetCursor(sbSQLQuery.ToString());

                if (objIDR != null)
                {
                    if (objIDR.Read())
                    {
                        objCheckList = new InsCheckList();

                        if (DALUtil.IsValueNull(objIDR.GetValue(0)))
                            objCheckList.CheckListID = objIDR.GetInt64(0);

                        if (DALUtil.IsValueNull(objIDR.GetValue(1)))
                            objCheckList.CheckListName = objIDR.GetString(1);
                    }
                }
                // As in Select, the reader is closed here only under a global connection.
                if (objDALUtil.UseGlobalConnection && objIDR.IsClosed == false)
                {
                    objIDR.Close();
                }
            }
            catch (ZENDATROException kex)
            {
                throw kex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                sbSQLQuery = null;
            }
            return objCheckList;
        }
        #endregion
    }
}
