/*
 * Reads and writes rows of the InsAction table through the DALUtil data layer, mapping them to and
 * from InsAction objects. Insert sends a parameter list built from an object through a DALUtil the
 * caller supplies. The three select methods each create their own DALUtil, open a reader and copy
 * columns into new InsAction objects by ordinal position. Select fetches one action by its ID, and
 * the two list methods fetch actions by category and jurisdiction; the second also filters by
 * checklist and appends the violation code to the description. The class keeps no fields, so each
 * call stands alone.
 */
using System;
using System.Collections.Generic;

using System.Text;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;

namespace RemoteInspection.DB
{
    public  class InsActionDB
    {
        #region Constructors

        public InsActionDB()
        {
        }

        #endregion Constructors
        
        #region Insert Methods

        /// <summary>
        /// Writes one InsAction row through the DALUtil the caller passes in, and returns nothing.
        /// An exception from building the parameters or from the insert is rethrown to the caller,
        /// and no row is reported as written.
        /// </summary>
        public  void Insert(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.InsAction objInsAction)
        {
            DALParamList objParams = new DALParamList();

            try
            {
                // Each nullable field is added with its value and the object's matching IsNull
                // flag, so the parameter list receives both for every such column.
                objParams.Add(InsAction.fld_ActionID, objInsAction.ActionID, objInsAction.ActionIDIsNull);
				objParams.Add(InsAction.fld_JurisID, objInsAction.JurisID, objInsAction.JurisIDIsNull);
                objParams.Add(InsAction.fld_Category, objInsAction.Category, objInsAction.CategoryIsNull);
                objParams.Add(InsAction.fld_ActionDescr, objInsAction.ActionDescr, objInsAction.ActionDescrIsNull);
                objParams.Add(InsAction.fld_ActionPrint, objInsAction.ActionPrint, objInsAction.ActionPrintIsNull);
                objParams.Add(InsAction.fld_SortSeqNo, objInsAction.SortSeqNo, objInsAction.SortSeqNoIsNull);
                objParams.Add(InsAction.fld_IsActive, objInsAction.IsActive, objInsAction.IsActiveIsNull);
                // InActiveDttm is the only object field added with an explicit DALDBType.DateTime.
                objParams.Add(InsAction.fld_InActiveDttm, objInsAction.InActiveDttm, objInsAction.InActiveDttmIsNull, DALDBType.DateTime);
				objParams.Add(InsAction.fld_ViolCodeID, objInsAction.ViolCodeID, objInsAction.ViolCodeIDIsNull);
                // CreatedPFID and ModifiedPFID are added without an IsNull flag, so their current
                // values are passed as they stand.
                objParams.Add(InsAction.fld_CreatedPFID, objInsAction.CreatedPFID);
                // Both timestamps come from DateTime.Now at insert time, so any CreatedDttm or
                // ModifiedDttm already set on the object is ignored. The clock is read twice, so
                // the two values can differ slightly.
                objParams.Add(InsAction.fld_CreatedDttm, DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add(InsAction.fld_ModifiedPFID, objInsAction.ModifiedPFID);
                objParams.Add(InsAction.fld_ModifiedDttm, DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add(InsAction.fld_Custom1, objInsAction.Custom1, objInsAction.Custom1IsNull);


                objDAL.Insert("InsAction", objParams);
            }
            catch (ZENDATROException deExp)
            {
                throw deExp;
            }
            catch (Exception deExp)
            {
                throw deExp;
            }
            finally
            {
                objParams = null;
            }
        }
        #endregion

        #region Select Methods
        /// <summary>
        /// Returns the action whose ActionID equals the argument, or null when the reader is null
        /// or yields no row.
        /// </summary>
        public  ZENDATRO.Phoenix.Object.Inspection.InsAction Select(long ActionID)
        {
            StringBuilder sbQuery = null;
            System.Data.IDataReader objIDataReader = null;
            DALWhereList objWhereParams = new DALWhereList();
            ZENDATRO.Phoenix.Object.Inspection.InsAction objInsAction = null;

            try
            {

				// The order of this column list fixes the ordinals 0 to 13 read below. Adding,
				// removing or reordering a column means changing every matching index and Get
				// call.
				sbQuery = new StringBuilder(ZENDATRO.Phoenix.Object.Inspection.InsAction.fld_ActionID + ", " +
					ZENDATRO.Phoenix.Object.Inspection.InsAction.fld_JurisID + ", " +
                    ZENDATRO.Phoenix.Object.Inspection.InsAction.fld_Category + ", " +
                    ZENDATRO.Phoenix.Object.Inspection.InsAction.fld_ActionDescr + ", " +
                    ZENDATRO.Phoenix.Object.Inspection.InsAction.fld_ActionPrint + ", " +
                    ZENDATRO.Phoenix.Object.Inspection.InsAction.fld_SortSeqNo + ", " +
                    ZENDATRO.Phoenix.Object.Inspection.InsAction.fld_IsActive + ", " +
                    ZENDATRO.Phoenix.Object.Inspection.InsAction.fld_InActiveDttm + ", " +
					ZENDATRO.Phoenix.Object.Inspection.InsAction.fld_ViolCodeID + ", " +
                    ZENDATRO.Phoenix.Object.Inspection.InsAction.fld_CreatedPFID + ", " +
                    ZENDATRO.Phoenix.Object.Inspection.InsAction.fld_CreatedDttm + ", " +
                    ZENDATRO.Phoenix.Object.Inspection.InsAction.fld_ModifiedPFID + ", " +
                    ZENDATRO.Phoenix.Object.Inspection.InsAction.fld_ModifiedDttm + ", " +
                    ZENDATRO.Phoenix.Object.Inspection.InsAction.fld_Custom1);


                // Select builds its own DALUtil instead of taking one from the caller as Insert
                // does.
                DALUtil objDAL = new DALUtil();

                objWhereParams.Add(ZENDATRO.Phoenix.Object.Inspection.InsAction.fld_ActionID, Operator.EQ, ActionID);

                objIDataReader = objDAL.GetCursor("InsAction", sbQuery.ToString(), objWhereParams);

                // Only the first row is read; any further rows with the same ActionID are ignored.
                if (objIDataReader != null && objIDataReader.Read())
                {
                    objInsAction = new ZENDATRO.Phoenix.Object.Inspection.InsAction();

                    // A column is copied only when it is not DB null; otherwise the property keeps
                    // the default of a freshly constructed object. The typed getters must match
                    // the column types, for example GetInt32 for JurisID and GetInt16 for
                    // SortSeqNo and IsActive.
                    if (!objIDataReader.IsDBNull(0))
                    {
                        objInsAction.ActionID = objIDataReader.GetInt64(0);
                    }
					if (!objIDataReader.IsDBNull(1))
					{
						objInsAction.JurisID = objIDataReader.GetInt32(1);
					}
					if (!objIDataReader.IsDBNull(2))
					{
						objInsAction.Category = objIDataReader.GetString(2);
					}
                    if (!objIDataReader.IsDBNull(3))
                    {
                        objInsAction.ActionDescr = objIDataReader.GetString(3);
                    }
                    if (!objIDataReader.IsDBNull(4))
                    {
                        objInsAction.ActionPrint = objIDataReader.GetString(4);
                    }
                    if (!objIDataReader.IsDBNull(5))
                    {
                        objInsAction.SortSeqNo = objIDataReader.GetInt16(5);
                    }
                    if (!objIDataReader.IsDBNull(6))
                    {
                        objInsAction.IsActive = objIDataReader.GetInt16(6);
                    }
                    if (!objIDataReader.IsDBNull(7))
                    {
                        objInsAction.InActiveDttm = objIDataReader.GetDateTime(7);
                    }
                    if (!objIDataReader.IsDBNull(8))
                    {
                        objInsAction.ViolCodeID = objIDataReader.GetInt64(8);
                    }
                    if (!objIDataReader.IsDBNull(9))
                    {
                        objInsAction.CreatedPFID = objIDataReader.GetInt64(9);
                    }
                    if (!objIDataReader.IsDBNull(10))
                    {
                        objInsAction.CreatedDttm = objIDataReader.GetDateTime(10);
                    }
                    if (!objIDataReader.IsDBNull(11))
                    {
                        objInsAction.ModifiedPFID = objIDataReader.GetInt64(11);
                    }
                    if (!objIDataReader.IsDBNull(12))
                    {
                        objInsAction.ModifiedDttm = objIDataReader.GetDateTime(12);
                    }
                    if (!objIDataReader.IsDBNull(13))
                    {
                        objInsAction.Custom1 = objIDataReader.GetString(13);
                    }
                }

                // The reader is closed here only when the DALUtil reports UseGlobalConnection.
                if (objDAL.UseGlobalConnection && !objIDataReader.IsClosed)
                {
                    objIDataReader.Close();
                }
            }
            catch (ZENDATROException deExp)
            {
                throw deExp;
            }
            catch (Exception deExp)
            {
                throw deExp;
            }
            finally
            {
                sbQuery = null;
                objWhereParams = null;
            }

            return objInsAction;
        }


        /// <summary>
        /// Returns the actions for one category and jurisdiction, with only ActionID, ActionDescr,
        /// ViolCodeID and Category filled in. It returns null when the reader is null and an empty
        /// list when no rows match.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsActionList SelectNatureAndActionByList(string Category,int JurisID)
        {
            DALUtil objDALUtil = new DALUtil();
            ZENDATRO.Phoenix.Object.Inspection.InsActionList lstViolCode = null;
            System.Data.IDataReader objIDataReader = null;
            ZENDATRO.Phoenix.Object.Inspection.InsAction objViolCode = null;
            StringBuilder sbQuery = null;


            try
            {
                // The SQL is built as text: single quotes in Category are doubled, so O'Neil
                // becomes 'O''Neil', and a null Category becomes ''. Both sides are trimmed, so
                // 'Fire ' matches 'Fire'. JurisID is an int, so it is concatenated as digits.
                sbQuery = new StringBuilder("Select ActionID, ActionDescr, ViolCodeID,Category from Insaction where trim(Category)= trim('" + (Category ?? string.Empty).Replace("'", "''") + "') and JurisID= " + JurisID);

                objIDataReader = objDALUtil.GetCursor(sbQuery.ToString());


                lstViolCode = null;

                if (objIDataReader != null)
                {
                    lstViolCode = new ZENDATRO.Phoenix.Object.Inspection.InsActionList();

                    while (objIDataReader.Read())
                    {
                        objViolCode = new ZENDATRO.Phoenix.Object.Inspection.InsAction();
                        // Each property is assigned only when DALUtil.IsValueNull returns true for
                        // that column's value; otherwise it keeps the new object's default.
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(0))) { objViolCode.ActionID = objIDataReader.GetInt64(0); }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(1))) { objViolCode.ActionDescr = objIDataReader.GetValue(1).ToString(); }                        
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(2))) { objViolCode.ViolCodeID = objIDataReader.GetInt64(2); }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(3))) { objViolCode.Category = objIDataReader.GetString(3); }
                        // Rows are added in the order the reader returns them, because this query
                        // has no ORDER BY.
                        lstViolCode.Add(objViolCode);
                    }
                }

                if (objDALUtil.UseGlobalConnection && !objIDataReader.IsClosed)
                {
                    objIDataReader.Close();
                }
            }
            catch (ZENDATROException deExp)
            {
                throw deExp;
            }
            catch (Exception deExp)
            {
                throw deExp;
            }
            finally
            {
                sbQuery = null;
                objViolCode = null;
            }

            return lstViolCode;
        }

        /// <summary>
        /// Returns the active actions for one category, jurisdiction and checklist, ordered by
        /// SortSeqNo. Each action carries its plain description in ActionPrint and a description
        /// with the violation code in ActionDescr.
        /// </summary>
        public List<ZENDATRO.Phoenix.Object.Inspection.InsAction> SelectNatureAndActionByGList(string Category, int JurisID,long CheckListID)
        {
            DALUtil objDALUtil = new DALUtil();
            List<ZENDATRO.Phoenix.Object.Inspection.InsAction> lstViolCode = null;
            System.Data.IDataReader objIDataReader = null;
            ZENDATRO.Phoenix.Object.Inspection.InsAction objViolCode = null;
            StringBuilder sbQuery = null;


            try
            {
                // The CASE uses the concatenation when it is not null and the plain ActionDescr
                // otherwise. For ActionDescr 'Repair door' and ViolCode 'F12' the result is
                // 'Repair door ( F12 ) '. The WHERE conditions on B and C columns drop rows where
                // those outer joins found no match, and C.IsActive=1 leaves out inactive actions.
                sbQuery = new StringBuilder(" Select C.ActionID,c.ActionDescr as ActionPrintDescr,case when (c.ActionDescr||' ( '||IV.ViolCode||' ) ') is null then c.ActionDescr else (c.ActionDescr||' ( '||IV.ViolCode||' ) ') end as ActionDescr,c.violcodeid,B.Category From InsCheckList A "+
                " Left Outer Join InsCheckListCat B on A.CheckListID=B.CheckListID and A.JurisID=B.JurisID "+
                " Left Outer Join InsAction C on B.Category=C.Category and B.JurisID=C.JurisID "+
                " Left Outer Join InsViolCode IV on IV.ViolCodeID=C.ViolCodeID "+
                " Where B.CheckListID=" + CheckListID + " and C.IsActive=1 and trim(B.Category) = trim('" + (Category ?? string.Empty).Replace("'", "''") + "') and c.jurisid=" + JurisID + " Order by C.SortSeqNo  ");

                objIDataReader = objDALUtil.GetCursor(sbQuery.ToString());


                lstViolCode = null;

                if (objIDataReader != null)
                {
                    lstViolCode = new System.Collections.Generic.List<ZENDATRO.Phoenix.Object.Inspection.InsAction>();

                    while (objIDataReader.Read())
                    {
                        objViolCode = new ZENDATRO.Phoenix.Object.Inspection.InsAction();
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(0))) { objViolCode.ActionID = objIDataReader.GetInt64(0); }
                        // Column 1 holds the plain description (alias ActionPrintDescr) and goes
                        // into ActionPrint; column 2 holds the combined text and goes into
                        // ActionDescr.
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(1))) { objViolCode.ActionPrint = objIDataReader.GetValue(1).ToString(); }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(2))) { objViolCode.ActionDescr = objIDataReader.GetValue(2).ToString(); }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(3))) { objViolCode.ViolCodeID = objIDataReader.GetInt64(3); }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(4))) { objViolCode.Category = objIDataReader.GetString(4); }
                        // Rows keep the SortSeqNo order the query imposes, so callers receive the
                        // list already sorted.
                        lstViolCode.Add(objViolCode);
                    }
                }

                // As in the other selects, the reader is closed here only when UseGlobalConnection
                // is true.
                if (objDALUtil.UseGlobalConnection && !objIDataReader.IsClosed)
                {
                    objIDataReader.Close();
                }
            }
            catch (ZENDATROException deExp)
            {
                throw deExp;
            }
            catch (Exception deExp)
            {
                throw deExp;
            }
            finally
            {
                sbQuery = null;
                objViolCode = null;
            }

            // The result is null when the reader is null and an empty List when the query matches
            // no rows.
            return lstViolCode;
        }
        #endregion
    }
}
