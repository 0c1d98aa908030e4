/*
 * Reads and deletes inspection checklist category rows through DALUtil, building InsCheckListCat,
 * InsCheckListCatList and InsCheckListMappingList objects from data readers. Each read method
 * creates its own DALUtil, builds SQL from its arguments, reads the reader by column position and
 * closes the reader itself only when UseGlobalConnection is set. Lookups run by category id, by
 * checklist id (with a jurisdiction for the code list), or by registration id through the
 * insmaster table. SelectCategoriesDesByRegID nests a second query per category to pair each
 * category with its insaction rows. The one delete uses a DALUtil handed in by the caller instead
 * of its own.
 */
using System;
using System.Data;
using System.Text;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of calls.
    /// </summary>
    public class InsCheckListCatDB
    {
        public InsCheckListCatDB()
        {

        }

        #region InsCheckListCat Select
        /// <summary>
        /// Loads one category by its key and returns null when no row is found; if the reader
        /// yields more than one row, only the first is read.
        /// </summary>
        public InsCheckListCat Select(long CheckListCatID)
        {
            StringBuilder strSQL = null;
            DALWhereList objDALWhereList = new DALWhereList();

            IDataReader objIDRCheckListCat = null;
            InsCheckListCat objCheckListCat = null;

            try
            {
                // The column order here fixes the reader indexes used below, from 0 for
                // CheckListCatID to 6 for CreatedDttm, so a reordered list must be matched by the
                // Get calls.
                strSQL = new StringBuilder("CheckListCatID, CheckListID, JurisID, Category, SortSeqNo, CreatedPFID, CreatedDttm");

                DALUtil objDALUtil = new DALUtil();

                objDALWhereList.Add("CheckListCatID", Operator.EQ, CheckListCatID);

                // This GetCursor overload takes the table name, the column list and the where
                // list.
                objIDRCheckListCat = objDALUtil.GetCursor("InsCheckListCat", strSQL.ToString(), objDALWhereList);

                if (objIDRCheckListCat != null)
                {
                    if (objIDRCheckListCat.Read())
                    {
                        objCheckListCat = new InsCheckListCat();

                        // Each field is set only when its column is not DBNull, so a NULL column
                        // leaves the InsCheckListCat default in place. The typed getters need
                        // matching column types: JurisID as a 32-bit value, SortSeqNo as 16-bit,
                        // and the ids as 64-bit.
                        if (!objIDRCheckListCat.IsDBNull(0))
                        { objCheckListCat.CheckListCatID = objIDRCheckListCat.GetInt64(0); }

                        if (!objIDRCheckListCat.IsDBNull(1))
                        { objCheckListCat.CheckListID = objIDRCheckListCat.GetInt64(1); }

                        if (!objIDRCheckListCat.IsDBNull(2))
                        { objCheckListCat.JurisID = objIDRCheckListCat.GetInt32(2); }

                        if (!objIDRCheckListCat.IsDBNull(3))
                        { objCheckListCat.Category = objIDRCheckListCat.GetString(3); }

                        if (!objIDRCheckListCat.IsDBNull(4))
                        { objCheckListCat.SortSeqNo = objIDRCheckListCat.GetInt16(4); }

                        if (!objIDRCheckListCat.IsDBNull(5))
                        { objCheckListCat.CreatedPFID = objIDRCheckListCat.GetInt64(5); }

                        if (!objIDRCheckListCat.IsDBNull(6))
                        { objCheckListCat.CreatedDttm = objIDRCheckListCat.GetDateTime(6); }
                    }
                }

                // The reader is closed here only under a global connection; otherwise this method
                // does not close it.
                if (objDALUtil.UseGlobalConnection && objIDRCheckListCat.IsClosed == false)
                {
                    objIDRCheckListCat.Close();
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
                strSQL = null;
                objDALWhereList = null;
            }
            return objCheckListCat;
        }

        #endregion
        #region Check Categories Avilaable for RegID

        /// <summary>
        /// Reports whether the insmaster row for RegID yields a usable checklistid. GetUniq returns
        /// a single value, and a null result gives false. Otherwise the result is judged by its
        /// runtime type name. For example, an Int64 of 12 gives true and -1 gives false, and Int32
        /// and Int16 are tested the same way. Any other type, such as Decimal, reaches default and
        /// gives false.
        /// </summary>
        public bool CheckingCategoriesForRegID(long RegID)
        {
            StringBuilder sbSQLQuery = null;
            try
            {
                // RegID is a long, so its text form holds only digits and an optional minus sign.
                sbSQLQuery = new StringBuilder("select checklistid  from insmaster where regid =" + RegID.ToString());
                DALUtil objDALUtil = new DALUtil();
                object objValue = objDALUtil.GetUniq(sbSQLQuery.ToString());

                if (objValue == null)
                {
                    return false;
                }

                // The type name is uppercased, so the case labels must be written in capitals to
                // match.
                switch (objValue.GetType().ToString().ToUpper())
                {
                    case "SYSTEM.INT64":

                        try
                        {
                            if (Convert.ToInt64(objValue) >= 0)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        catch
                        {

                        }
                        // Reached only if the conversion throws; the method then falls through to
                        // the final false.
                        break;

                    case "SYSTEM.INT32":

                        try
                        {
                            if (Convert.ToInt32(objValue) >= 0)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        catch
                        {

                        }
                        break;

                    case "SYSTEM.INT16":

                        try
                        {
                            if (Convert.ToInt16(objValue) >= 0)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        catch
                        {

                        }
                        break;

                    case "SYSTEM.STRING":

                        try
                        {
                            if (objValue == "")
                            {
                                return false;
                            }
                            else
                            {
                                return true;
                            }

                        }
                        catch
                        {

                        }
                        break;
                    default:
                        return false;
                }
                return false;
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception srmIdle)
            {
                throw srmIdle;
            }
            finally
            {
                sbSQLQuery = null;
                RegID = Int64.MinValue;
            }
        }
        #endregion
        #region Get Floor Name
        /// <summary>
        /// Lists the floors recorded in InsFloor for a registration and reuses InsCheckListCat to
        /// carry them: FloorCode goes into FloorName and FloorID into CheckListCatID. Returns null
        /// if no reader comes back, and an empty list when the reader has no rows.
        /// </summary>
        public InsCheckListCatList GetFloor(long RegID)
        {
            StringBuilder sbSQLQuery = null;
            IDataReader objIDR = null;
            InsCheckListCatList objInsCheckListCatList = null;
            InsCheckListCat objCheckListCat;
            try
            {
                sbSQLQuery = new System.Text.StringBuilder("SELECT FloorCode,FloorID " +
                                                           " FROM InsFloor " +
                                                           " where RegID = " + RegID.ToString());
                DALUtil objDALUtil = new DALUtil();
                objIDR = objDALUtil.GetCursor(sbSQLQuery.ToString());

                if (objIDR != null)
                {
                    objInsCheckListCatList = new InsCheckListCatList();

                    while (objIDR.Read())
                    {
                        objCheckListCat = new InsCheckListCat();
                        // Column 0 is cast straight to String and column 1 to Int64. A database
                        // type other than these makes the cast throw, and the catch blocks below
                        // rethrow that exception.
                        if (DALUtil.IsValueNull(objIDR.GetValue(0)))
                            objCheckListCat.FloorName = (String)objIDR.GetValue(0);

                        if (DALUtil.IsValueNull(objIDR.GetValue(1)))
                            objCheckListCat.CheckListCatID = (Int64)objIDR.GetValue(1);

                        objInsCheckListCatList.Add(objCheckListCat);
                    }
                }
                if (objDALUtil.UseGlobalConnection && objIDR.IsClosed == false)
                {
                    objIDR.Close();
                }
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception srmIdle)
            {
                throw srmIdle;
            }
            finally
            {
                sbSQLQuery = null;
                objCheckListCat = null;
                RegID = Int64.MinValue;
            }
            return objInsCheckListCatList;
        }
        #endregion
        #region SelectCategoriesList By CheckListID
        /// <summary>
        /// Builds one mapping entry for each pair of category and action in the checklist with the
        /// given id. The first query gives the distinct categories that have a matching coded row,
        /// with their descriptions. Then, for each category, a second query reads the insaction
        /// rows whose trimmed category matches. A category with no action rows adds nothing. The
        /// list is created up front, so it is empty rather than null when nothing matches.
        /// </summary>
        public InsCheckListMappingList SelectCategoriesDesByRegID(long CheckListID)
        {
            StringBuilder sbSQLQuery = null;
            IDataReader objIDR = null;
            IDataReader cursor = null;
            InsCheckListCat objCheckListCat = null;
            InsAction objInsAction = null;
            InsCheckListMapping objInsCheckListMapping;
            InsCheckListMappingList objInsCheckListMappingList = new InsCheckListMappingList();

            try
            {
                // The join on inschecklist ties each category row to the given checklist, so
                // CheckListID on each entry is that checklist's id.
                sbSQLQuery = new System.Text.StringBuilder("select distinct  a.category,b.description,a.CheckListID " +
                                                            " from inschecklistcat a " +

                                                            "inner join coded b on " +
                                                            "trim(a.category) = trim(b.codevalue) " +

                                                            "inner join inschecklist c on " +
                                                            "a.checklistid = c.checklistid and c.checklistid = " + CheckListID.ToString());

                DALUtil objDALUtil = new DALUtil();
                objIDR = objDALUtil.GetCursor(sbSQLQuery.ToString());

                if (objIDR != null)
                {
                    InsCheckListCatList objInsCheckListCatList = new InsCheckListCatList();

                    while (objIDR.Read())
                    {
                        objCheckListCat = new InsCheckListCat();

                        if (DALUtil.IsValueNull(objIDR.GetValue(0)))
                            objCheckListCat.Category = (String)objIDR.GetValue(0);

                        if (DALUtil.IsValueNull(objIDR.GetValue(1)))
                            objCheckListCat.Description = (String)objIDR.GetValue(1);

                        if (DALUtil.IsValueNull(objIDR.GetValue(2)))
                            objCheckListCat.CheckListID = (Int64)objIDR.GetValue(2);

                        // Single quotes in the category are doubled so the value stays inside the
                        // SQL literal, and a null category is sent as an empty string; for example
                        // A'B becomes 'A''B'.
                        string strSqlQuery1 = " select  ActionDescr,ActionID,ViolCodeID from insaction where trim(category) = trim('" + (objCheckListCat.Category ?? "").Replace("'", "''") + "')";

                        // The second query runs on the same DALUtil while the outer reader is
                        // still being read.
                        cursor = objDALUtil.GetCursor(strSqlQuery1);
                 
                        if (cursor != null)
                        {
                            // A new InsAction is made for each row, so a column that is NULL keeps
                            // the InsAction default in the mapping.
                            while (cursor.Read())
                            {
                                objInsAction = new InsAction();
                                objInsCheckListMapping = new InsCheckListMapping();
                                if (DALUtil.IsValueNull(cursor.GetValue(0)))
                                    objInsAction.ActionDescr = (String)cursor.GetValue(0);

                                if (DALUtil.IsValueNull(cursor.GetValue(1)))
                                    objInsAction.ActionID = (Int64)cursor.GetValue(1);

                                if (DALUtil.IsValueNull(cursor.GetValue(2)))
                                    objInsAction.ViolCodeID = (Int64)cursor.GetValue(2);

                                // Category fields come from the outer row and action fields from
                                // the current inner row, so the category text and description
                                // repeat on every entry for that category.
                                objInsCheckListMapping.Description = objCheckListCat.Description;
                                objInsCheckListMapping.ActionDescription = objInsAction.ActionDescr;
                                objInsCheckListMapping.Category = objCheckListCat.Category;
                                objInsCheckListMapping.CheckListID = objCheckListCat.CheckListID;
                                objInsCheckListMapping.ActionID = objInsAction.ActionID;
                                objInsCheckListMapping.ViolCodeID = objInsAction.ViolCodeID;
                                objInsCheckListMappingList.Add(objInsCheckListMapping);
                            }
                        }   
                    }
                }            

                if (objDALUtil.UseGlobalConnection && objIDR.IsClosed == false)
                {
                    objIDR.Close();
                }

            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception srmIdle)
            {
                throw srmIdle;
            }
            finally
            {
                sbSQLQuery = null;
                objInsCheckListMapping = null;
                objCheckListCat = null;
            }
            return objInsCheckListMappingList;
        }
        #endregion
        #region Select Action By RegID

        /// <summary>
        /// Lists the category ids and coded descriptions for the checklist assigned to a
        /// registration. Rows are found by joining inschecklistcat through inschecklist to
        /// insmaster on checklistid, then filtering on regid. DISTINCT drops repeated pairs, for
        /// example when the joins yield the same category and description more than once.
        /// </summary>
        public InsCheckListCatList SelectActionByRegID(Int64 RegID)
        {
            StringBuilder sbSQLQuery = null;
            IDataReader objIDR = null;
            InsCheckListCatList objInsCheckListCatList = null;
            InsCheckListCat objCheckListCat;
     
            try
            {
                sbSQLQuery = new StringBuilder("select distinct  Checklistcatid,description " +
                                               " from inschecklistcat a " +

                                               "inner join coded b on " +
                                               "trim(a.category) = trim(b.codevalue) " +

                                               "inner join inschecklist c on " +
                                               "a.checklistid = c.checklistid " +
                                               "inner join insmaster d on " +
                                               "c.checklistid = d.checklistid  " + 

                                               " where regid =" + RegID.ToString());

                DALUtil objDALUtil = new DALUtil();
                objIDR = objDALUtil.GetCursor(sbSQLQuery.ToString());

                if (objIDR != null)
                {
                    objInsCheckListCatList = new InsCheckListCatList();

                    while (objIDR.Read())
                    {
                        // Column 0 is cast to Int64, so CheckListCatID must come back as a 64-bit
                        // value.
                        objCheckListCat = new InsCheckListCat();
              
                        if (DALUtil.IsValueNull(objIDR.GetValue(0)))
                            objCheckListCat.CheckListCatID = (Int64)objIDR.GetValue(0);

                        if (DALUtil.IsValueNull(objIDR.GetValue(1)))
                            objCheckListCat.Description = (String)objIDR.GetValue(1);
                        
                        objInsCheckListCatList.Add(objCheckListCat);
                    }
                }
               
                if (objDALUtil.UseGlobalConnection && objIDR.IsClosed == false)
                {
                    objIDR.Close();
                }
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception srmIdle)
            {
                throw srmIdle;
            }
            finally
            {
                sbSQLQuery = null;
                RegID = Int64.MinValue;
                objCheckListCat = null;
            }
            return objInsCheckListCatList;
        }

        #endregion
        #region SelectCategoriesList By CheckListID
        /// <summary>
        /// Returns the code values and descriptions from coded under CodeID '5123' for the given
        /// jurisdiction that have a category row in the given checklist, ordered by that row's
        /// SortSeqNo. The join is a left outer join, but the WHERE test on CLC.CheckListID drops
        /// code rows with no matching category, so only linked codes appear.
        /// </summary>
        public InsCheckListCatList SelectCategoriesByCheckListID(long CheckListID,Int32 iJurisID)
        {
            DALUtil objDALUtil = new DALUtil();
            IDataReader objIDR = null;
            InsCheckListCatList objInsCheckListCatList = null;
            InsCheckListCat objCheckListCat = null;
            StringBuilder sbSQLQuery = null;
            try
            {
                sbSQLQuery = new StringBuilder("Select " +
                                               "CD.CodeValue," +
                                               "CD.Description " +
                                               "from " +
                                               "coded CD " +
                                               "left outer join InsCheckListCat CLC " +
                                               "on trim(CLC.Category) = trim(CD.CodeValue) " +

                                               "where  " +
                                               "CLC.CheckListID=" + CheckListID.ToString() + "  " +
                                               "and CD.JurisID = " + iJurisID.ToString() + " " +
                                               "and CodeID = '5123' " +

                                               "order by CLC.SortSeqNo");

                objIDR = objDALUtil.GetCursor(sbSQLQuery.ToString());
                if (objIDR != null)
                {
                    objInsCheckListCatList = new InsCheckListCatList();
                    while (objIDR.Read())
                    {
                        objCheckListCat = new InsCheckListCat();
                        // Each entry carries its data in a fresh Coded object, not in the
                        // InsCheckListCat fields, so callers read objCoded.CodeValue and
                        // objCoded.Description.
                        objCheckListCat.objCoded = new Coded();
                        if (DALUtil.IsValueNull(objIDR.GetValue(0)))
                            objCheckListCat.objCoded.CodeValue = objIDR.GetValue(0).ToString();

                        if (DALUtil.IsValueNull(objIDR.GetValue(1)))
                            objCheckListCat.objCoded.Description = objIDR.GetValue(1).ToString();

                        objInsCheckListCatList.Add(objCheckListCat);
                    }
                }

                if (objDALUtil.UseGlobalConnection && objIDR.IsClosed == false)
                {
                    objIDR.Close();
                }
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception srmIdle)
            {
                throw srmIdle;
            }
            finally
            {
                sbSQLQuery = null;
                objCheckListCat = null;
                CheckListID = Int64.MinValue;
            }
            return objInsCheckListCatList;
        }
        #endregion

        #region DeleteByCheckListID
        /// <summary>
        /// Deletes every InsCheckListCat row that has both the given checklist id and the given
        /// jurisdiction, using the caller's DALUtil so the delete runs on whatever connection the
        /// caller holds. Int64.MinValue and Int32.MinValue mark an unset id, and either one skips
        /// the delete and returns false. Any exception from Delete is swallowed and reported as
        /// false, so true means only that Delete returned without throwing.
        /// </summary>
        public bool DeleteByCheckListID(ref DALUtil objDAL, long CheckListID, int JurisID)
        {
            bool bDeleted = false;
            DALWhereList objDALWhere = new DALWhereList();
            try
            {
                if (CheckListID != Int64.MinValue && JurisID != Int32.MinValue)
                {
                    objDALWhere.Add("CheckListID", Operator.EQ, CheckListID);
                    objDALWhere.Add("JurisID", Operator.EQ, JurisID);
                    objDAL.Delete("InsCheckListCat", objDALWhere);
                    bDeleted = true;
                }
            }
            catch
            {
                bDeleted = false;
            }
            finally
            {
                objDALWhere = null;
            }
            return bDeleted;
        }
        #endregion
    }
}
