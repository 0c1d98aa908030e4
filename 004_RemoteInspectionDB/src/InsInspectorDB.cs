/*
 * Stores and reads the rows of the InsInspector table, each of which ties a PFID and JurisID, with
 * a SeqNo, to an InsHistoryID or to a RefID. The write methods (single insert, update, deletes and
 * the two bulk inserts) take the caller's DALUtil by ref instead of making their own, so several
 * writes can run through one DALUtil that the caller owns and closes. The read methods each create
 * their own DALUtil, run a query, and copy reader columns by position onto InsInspector objects;
 * the two joined queries also fill PFCode and Name from Personnel. GetSeqNo reports the highest
 * SeqNo already used for a history record and jurisdiction. Every method catches exceptions only
 * to rethrow them to the caller.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device.DAL;
using Belrinia.Global.Device;

#endregion

namespace RemoteInspection.DB
{
    #region Class: InsInspectorDB
    /// <summary>
    /// Summary description for InsInspectorDB
    /// </summary>
    public class InsInspectorDB
    {
        #region Constructor
        /// <summary>
        /// InsInspectorDB Constructor
        /// </summary>
        public InsInspectorDB()
        {
        }
        #endregion

        #region Methods: Insert/Update/Delete/Select
        /// <summary>
        /// Adds one InsInspector row from the object's fields. RegID and RefID are not written
        /// here, and any CreatedDttm already on the object is ignored because the row gets the
        /// current time instead.
        /// </summary>
        public void Insert(ref DALUtil objDAL, InsInspector objInsInspector)
        {
            try
            {
                DALParamList objParamList = new DALParamList();
                // Each key field is passed together with the object's matching IsNull flag for
                // that field.
                objParamList.Add("InspectorID", objInsInspector.InspectorID, objInsInspector.InspectorIDIsNull);
                objParamList.Add("InsHistoryID", objInsInspector.InsHistoryID, objInsInspector.InsHistoryIDIsNull);
                objParamList.Add("JurisID", objInsInspector.JurisID, objInsInspector.JurisIDIsNull);
                objParamList.Add("PFID", objInsInspector.PFID, objInsInspector.PFIDIsNull);
                objParamList.Add("SeqNo", objInsInspector.SeqNo, objInsInspector.SeqNoIsNull);
                // CreatedPFID is passed without an IsNull flag, unlike the five fields above.
                objParamList.Add("CreatedPFID", objInsInspector.CreatedPFID);
                // The creation time is the local clock at the moment of the insert, given the
                // DateTime type and a size of 0.
                objParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);

                objDAL.Insert("InsInspector", objParamList);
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
        /// Writes the whole list in one statement of the form "insert into InsInspector (...)
        /// select ... Union all select ...". For a list of two inspectors the text is the column
        /// header, then "select" with the first object's eight values, then " Union all ", then
        /// "select" with the second object's values. Unlike Insert, CreatedDttm and RegID come from
        /// each object. A null or empty list sends nothing to the database.
        /// </summary>
        public void BulkInsert(ref DALUtil objDAL, InsInspectorList objInsInspectorList )
        {
            try
            {
                StringBuilder cmdText = new StringBuilder();
                // The order of the columns here must match the order of the values appended for
                // each object below.
                cmdText.Append("insert into InsInspector (InspectorID,InsHistoryID,JurisID,PFID,Seqno,CreatedPFID,CreatedDTTM,RegID)");
                if (objInsInspectorList != null && objInsInspectorList.Count > 0)
                {
                    for (int mInsp = 0; mInsp < objInsInspectorList.Count; mInsp++)
                    {
                        // The separator is added before every select except the first, so N
                        // objects give N selects joined by N-1 UNION ALL.
                        if (mInsp != 0)
                        {
                            cmdText.Append(" Union all ");
                        }
                        // Values go into the text as literals. Only CreatedDttm is quoted, and it
                        // is written with DateTime.ToString() in the current culture's default
                        // format.
                        cmdText.Append(" select " + objInsInspectorList[mInsp].InspectorID.ToString() + "," + objInsInspectorList[mInsp].InsHistoryID.ToString() + "," + objInsInspectorList[mInsp].JurisID.ToString() + "," + objInsInspectorList[mInsp].PFID.ToString() + "," + objInsInspectorList[mInsp].SeqNo.ToString() + "," + objInsInspectorList[mInsp].CreatedPFID.ToString() + ",'" + objInsInspectorList[mInsp].CreatedDttm.ToString() + "'," + objInsInspectorList[mInsp].RegID.ToString() );
                    }
                }

                // The same check is repeated so that the header alone, with no select after it, is
                // never executed. Any result from GetCursor is discarded.
                if (objInsInspectorList != null && objInsInspectorList.Count > 0) objDAL.GetCursor(cmdText.ToString());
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
        /// Builds the same kind of INSERT ... SELECT ... UNION ALL statement as BulkInsert, but
        /// omits InsHistoryID and appends each object's InsRefID into the RefID column. This makes
        /// the rows findable by DeleteByRefID, SelectInspectorListwithRefID and
        /// InspectorListWithRefID. A null or empty list executes nothing.
        /// </summary>
        public void BulkInsertByRefID(ref DALUtil objDAL, InsInspectorList objInsInspectorList)
        {
            try
            {
                StringBuilder cmdText = new StringBuilder();
                // The eight columns here line up one-to-one with the eight values built for each
                // object below, with RefID last.
                cmdText.Append("insert into InsInspector (InspectorID,JurisID,PFID,Seqno,CreatedPFID,CreatedDTTM,RegID,RefID)");
                if (objInsInspectorList != null && objInsInspectorList.Count > 0)
                {
                    for (int mInsp = 0; mInsp < objInsInspectorList.Count; mInsp++)
                    {
                        if (mInsp != 0)
                        {
                            cmdText.Append(" Union all ");
                        }
                        cmdText.Append(" select " + objInsInspectorList[mInsp].InspectorID.ToString() + "," + objInsInspectorList[mInsp].JurisID.ToString() + "," + objInsInspectorList[mInsp].PFID.ToString() + "," + objInsInspectorList[mInsp].SeqNo.ToString() + "," + objInsInspectorList[mInsp].CreatedPFID.ToString() + ",'" + objInsInspectorList[mInsp].CreatedDttm.ToString() + "'," + objInsInspectorList[mInsp].RegID.ToString() + "," + objInsInspectorList[mInsp].InsRefID.ToString());
                    }
                }

                if (objInsInspectorList != null && objInsInspectorList.Count > 0) objDAL.GetCursor(cmdText.ToString());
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
        /// Rewrites InspectorID, InsHistoryID, JurisID, PFID and SeqNo on the row whose InspectorID
        /// equals the object's InspectorID. CreatedPFID, CreatedDttm, RegID and RefID are left as
        /// stored.
        /// </summary>
        public void Update(ref DALUtil objDAL, InsInspector objInsInspector)
        {
            try
            {
                DALParamList objParamList = new DALParamList();
                objParamList.Add("InspectorID", objInsInspector.InspectorID, objInsInspector.InspectorIDIsNull);
                objParamList.Add("InsHistoryID", objInsInspector.InsHistoryID, objInsInspector.InsHistoryIDIsNull);
                objParamList.Add("JurisID", objInsInspector.JurisID, objInsInspector.JurisIDIsNull);
                objParamList.Add("PFID", objInsInspector.PFID, objInsInspector.PFIDIsNull);
                objParamList.Add("SeqNo", objInsInspector.SeqNo, objInsInspector.SeqNoIsNull);
                

                DALWhereList objWhereList = new DALWhereList();
                // InspectorID is both set and matched, so it is written back with the value it
                // already holds.
                objWhereList.Add("InspectorID", Operator.EQ, objInsInspector.InspectorID);
                objDAL.Update("InsInspector", objParamList, objWhereList);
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
        /// Removes the rows whose InspectorID equals the argument, through the caller's DALUtil.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long InspectorID)
        {
            try
            {
                DALWhereList objWhereList = new DALWhereList();
                objWhereList.Add("InspectorID", Operator.EQ, InspectorID);
                objDAL.Delete("InsInspector", objWhereList);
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
        /// Returns the first row whose InspectorID matches, or null when there is no row. It opens
        /// its own DALUtil rather than taking the caller's.
        /// </summary>
        public InsInspector Select(long InspectorID)
        {
            // This is a column list rather than a full statement. This GetCursor overload takes
            // the table, the columns and the where list, and the reader's column indexes below
            // follow this order.
            string cmdText = "InspectorID, InsHistoryID, JurisID, PFID, SeqNo, CreatedPFID, CreatedDttm";
            IDataReader objReader = null;
            InsInspector objInsInspector = null;
            try
            {
                DALUtil objDAL = new DALUtil();
                DALWhereList objWhereList = new DALWhereList();
                objWhereList.Add("InspectorID", Operator.EQ, InspectorID);
                objReader = objDAL.GetCursor("InsInspector", cmdText, objWhereList);
                if (objReader != null)
                {
                    if (objReader.Read())
                    {
                        objInsInspector = new InsInspector();
                            // Columns left as DBNull keep the new object's default values. JurisID
                            // is read as Int32, SeqNo as Int16 and the other IDs as Int64.
                            if (!objReader.IsDBNull(0)) objInsInspector.InspectorID = objReader.GetInt64(0);
                            if (!objReader.IsDBNull(1)) objInsInspector.InsHistoryID = objReader.GetInt64(1);
                            if (!objReader.IsDBNull(2)) objInsInspector.JurisID = objReader.GetInt32(2);
                            if (!objReader.IsDBNull(3)) objInsInspector.PFID = objReader.GetInt64(3);
                            if (!objReader.IsDBNull(4)) objInsInspector.SeqNo = objReader.GetInt16(4);
                            if (!objReader.IsDBNull(5)) objInsInspector.CreatedPFID = objReader.GetInt64(5);
                            // This method reads CreatedDttm directly as a DateTime, whereas the
                            // list methods below read it as text and parse it.
                            if (!objReader.IsDBNull(6)) objInsInspector.CreatedDttm = objReader.GetDateTime(6);
                         
                    }
                }
                if (!objReader.IsClosed) objReader.Close();
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objInsInspector;
        }

        /// <summary>
        /// Returns the highest SeqNo stored for the given history record and jurisdiction, or 0
        /// when there is none.
        /// </summary>
        public int GetSeqNo(long InsHistoryID, int JurisID)
        {
            DALUtil objDAL = new DALUtil();
            string strSQL = "";
            int nSeqNo = 0;
            try
            {
                // IfNull turns the MAX over an empty set into 0. A record and jurisdiction with no
                // inspectors yet returns 0, and one holding SeqNo 1, 2 and 3 returns 3. Numbering
                // is separate for each InsHistoryID and JurisID pair.
                strSQL = "SELECT IfNull(MAX(SeqNo),0) FROM InsInspector WHERE InsHistoryID=" + InsHistoryID.ToString() + " and JurisID = " + JurisID.ToString();
                // GetUniq returns a single value. A DBNull result leaves nSeqNo at 0, and any
                // other value is converted through its string form.
                object oUniq = objDAL.GetUniq(strSQL);
                if (!(oUniq.Equals(DBNull.Value)))
                {
                    nSeqNo = Convert.ToInt32(oUniq.ToString());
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
                // The DALUtil this method opened is closed here whether the query succeeds or
                // throws.
                objDAL.Close();
            }
            return nSeqNo;
        }

        /// <summary>
        /// Removes every inspector row that belongs to the given InsHistoryID, through the caller's
        /// DALUtil.
        /// </summary>
        public void DeleteByHistory(ref DALUtil objDAL, long HistoryID)
        {
            try
            {
                DALWhereList objWhereList = new DALWhereList();
                objWhereList.Add("InsHistoryID", Operator.EQ, HistoryID);
                objDAL.Delete("InsInspector", objWhereList);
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
        /// Removes every row whose RefID column equals InsRefID, which is the column filled by
        /// BulkInsertByRefID.
        /// </summary>
        public void DeleteByRefID(ref DALUtil objDAL, long InsRefID)
        {
            try
            {
                DALWhereList objWhereList = new DALWhereList();
                objWhereList.Add("RefID", Operator.EQ, InsRefID);
                objDAL.Delete("InsInspector", objWhereList);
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
        /// Returns the inspectors of one history record as a List. The result is null when
        /// GetCursor returns no reader, and an empty list when the query matches no rows.
        /// </summary>
        public List<InsInspector> SelectInspectorList(long InsHistoryID)
        {
           
            DALUtil objDAL = new DALUtil();
            List<InsInspector> objInspectorList = null;
            IDataReader objReader = null;
            InsInspector objInspector = null;
            StringBuilder cmdText = null;
            try
            {
                // The select order sets the reader indexes 0 to 6 used in the loop, so a column
                // added here must also be read at its position below.
                cmdText = new StringBuilder("Select InspectorID, InsHistoryID,JurisID,PFID,Seqno,CreatedPFID,CreatedDTTM from InsInspector WHERE InsHistoryID = " + InsHistoryID.ToString());

                objReader = objDAL.GetCursor(cmdText.ToString());

                objInspectorList = null; 

                if (objReader != null)
                {
                    objInspectorList = new List<InsInspector>();
                
                    while (objReader.Read())
                    {
                        objInspector = new InsInspector();
                        if (!objReader.IsDBNull(0)) objInspector.InspectorID = objReader.GetInt64(0);
                        if (!objReader.IsDBNull(1)) objInspector.InsHistoryID = objReader.GetInt64(1); 
                        if (!objReader.IsDBNull(2)) objInspector.JurisID= objReader.GetInt32(2);
                        if (!objReader.IsDBNull(3)) objInspector.PFID = objReader.GetInt64(3);
                        if (!objReader.IsDBNull(4)) objInspector.SeqNo = objReader.GetInt16(4);
                        if (!objReader.IsDBNull(5)) objInspector.CreatedPFID = objReader.GetInt64(5);
                        // CreatedDTTM is read as a string and parsed with Convert.ToDateTime in
                        // the current culture, so the stored text must be in a form that culture
                        // can parse.
                        if (!objReader.IsDBNull(6)) objInspector.CreatedDttm = Convert.ToDateTime(objReader.GetString(6));
                          
                        objInspectorList.Add(objInspector);
                    }
                }

                // The reader is closed here only when objDAL.UseGlobalConnection is true.
                if (objDAL.UseGlobalConnection && !objReader.IsClosed) objReader.Close();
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
                cmdText = null;
                objInspector = null;
            }
           
            return objInspectorList;
        }

        /// <summary>
        /// Returns the rows whose RefID equals the argument. Although the argument is named
        /// InsHistoryID, it is compared with RefID, not with the InsHistoryID column. The null and
        /// empty results follow the same rules as in SelectInspectorList.
        /// </summary>
        public List<InsInspector> SelectInspectorListwithRefID(long InsHistoryID)
        {

            DALUtil objDAL = new DALUtil();
            List<InsInspector> objInspectorList = null;
            IDataReader objReader = null;
            InsInspector objInspector = null;
            StringBuilder cmdText = null;
            try
            {
                cmdText = new StringBuilder("Select InspectorID, InsHistoryID,JurisID,PFID,Seqno,CreatedPFID,CreatedDTTM,RefID from InsInspector WHERE RefID = " + InsHistoryID.ToString());

                objReader = objDAL.GetCursor(cmdText.ToString());

                objInspectorList = null;

                if (objReader != null)
                {
                    objInspectorList = new List<InsInspector>();

                    while (objReader.Read())
                    {
                        objInspector = new InsInspector();
                        if (!objReader.IsDBNull(0)) objInspector.InspectorID = objReader.GetInt64(0);
                        if (!objReader.IsDBNull(1)) objInspector.InsHistoryID = objReader.GetInt64(1);
                        if (!objReader.IsDBNull(2)) objInspector.JurisID = objReader.GetInt32(2);
                        if (!objReader.IsDBNull(3)) objInspector.PFID = objReader.GetInt64(3);
                        if (!objReader.IsDBNull(4)) objInspector.SeqNo = objReader.GetInt16(4);
                        if (!objReader.IsDBNull(5)) objInspector.CreatedPFID = objReader.GetInt64(5);
                        if (!objReader.IsDBNull(6)) objInspector.CreatedDttm = Convert.ToDateTime(objReader.GetString(6));
                        // Index 7 is the RefID column, added at the end of the select list, and it
                        // is stored in InsRefID.
                        if (!objReader.IsDBNull(7)) objInspector.InsRefID = objReader.GetInt64(7);  

                        objInspectorList.Add(objInspector);
                    }
                }

                if (objDAL.UseGlobalConnection && !objReader.IsClosed) objReader.Close();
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
                cmdText = null;
                objInspector = null;
            }

            return objInspectorList;
        }

        /// <summary>
        /// Like SelectInspectorListwithRefID, but it returns an InsInspectorList and joins
        /// Personnel to add each inspector's PFCode and a "LastName, FirstName" display name, along
        /// with RegID and RefID.
        /// </summary>
        public InsInspectorList InspectorListWithRefID(long InsRefID)
        {

            DALUtil objDAL = new DALUtil();
            InsInspectorList objInspectorList = null;
            IDataReader objReader = null;
            InsInspector objInspector = null;
            StringBuilder cmdText = null;
            try
            {
                
                cmdText = new StringBuilder("Select Ins.InspectorID, Ins.InsHistoryID,Ins.JurisID,Ins.PFID,Ins.Seqno,Ins.CreatedPFID,"); 
                cmdText.Append("Ins.CreatedDTTM,P.PFCode,P.LastName||', '||P.FirstName as Name,Ins.RegID, Ins.RefID from InsInspector Ins ");
                // The left outer join keeps inspectors that have no Personnel match, and their
                // PFCode and Name are then DBNull and left unset. A match needs equal trimmed PFID
                // values and the same JurisID.
                cmdText.Append("left outer join Personnel P on trim(P.PFID) = trim(Ins.PFID) AND P.JurisID = Ins.JurisID");
                cmdText.Append(" WHERE Ins.RefID = " + InsRefID.ToString());

                objReader = objDAL.GetCursor(cmdText.ToString());

                objInspectorList = null;

                if (objReader != null)
                {
                    objInspectorList = new InsInspectorList();

                    while (objReader.Read())
                    {
                        objInspector = new InsInspector();
                        if (!objReader.IsDBNull(0)) objInspector.InspectorID = objReader.GetInt64(0);
                        if (!objReader.IsDBNull(1)) objInspector.InsHistoryID = objReader.GetInt64(1);
                        if (!objReader.IsDBNull(2)) objInspector.JurisID = objReader.GetInt32(2);
                        if (!objReader.IsDBNull(3)) objInspector.PFID = objReader.GetInt64(3);
                        if (!objReader.IsDBNull(4)) objInspector.SeqNo = objReader.GetInt16(4);
                        if (!objReader.IsDBNull(5)) objInspector.CreatedPFID = objReader.GetInt64(5);
                        if (!objReader.IsDBNull(6)) objInspector.CreatedDttm = Convert.ToDateTime(objReader.GetString(6));
                        // Indexes 7 to 10 follow the select order: PFCode, the concatenated Name,
                        // RegID and RefID.
                        if (!objReader.IsDBNull(7)) objInspector.PFCode = objReader.GetString(7);
                        if (!objReader.IsDBNull(8)) objInspector.Name = objReader.GetString(8);
                        if (!objReader.IsDBNull(9)) objInspector.RegID = objReader.GetInt64(9);
                        if (!objReader.IsDBNull(10)) objInspector.InsRefID = objReader.GetInt64(10);


                        objInspectorList.Add(objInspector);
                    }
                }

                if (objDAL.UseGlobalConnection && !objReader.IsClosed) objReader.Close();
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
                cmdText = null;
                objInspector = null;
            }

            return objInspectorList;
        }

        /// <summary>
        /// Returns the inspectors of one history record with PFCode and Name joined from Personnel,
        /// under the same join rules as InspectorListWithRefID. It filters on InsHistoryID and does
        /// not select RefID, so InsRefID is never set. A missing reader yields null, and no
        /// matching rows yield an empty list.
        /// </summary>
        public InsInspectorList InspectorList(long InsHistoryID)
        {

            DALUtil objDAL = new DALUtil();
            InsInspectorList objInspectorList = null;
            IDataReader objReader = null;
            InsInspector objInspector = null;
            StringBuilder cmdText = null;
            try
            {
                cmdText = new StringBuilder("Select Ins.InspectorID, Ins.InsHistoryID,Ins.JurisID,Ins.PFID,Ins.Seqno,Ins.CreatedPFID,");
                cmdText.Append("Ins.CreatedDTTM,P.PFCode,P.LastName||', '||P.FirstName as Name,Ins.RegID from InsInspector Ins ");
                cmdText.Append("left outer join Personnel P on trim(P.PFID) = trim(Ins.PFID) AND P.JurisID = Ins.JurisID");
                cmdText.Append(" WHERE Ins.InsHistoryID = " + InsHistoryID.ToString());

                objReader = objDAL.GetCursor(cmdText.ToString());

                objInspectorList = null;

                if (objReader != null)
                {
                    objInspectorList = new InsInspectorList();

                    while (objReader.Read())
                    {
                        objInspector = new InsInspector();
                        if (!objReader.IsDBNull(0)) objInspector.InspectorID = objReader.GetInt64(0);
                        if (!objReader.IsDBNull(1)) objInspector.InsHistoryID = objReader.GetInt64(1);
                        if (!objReader.IsDBNull(2)) objInspector.JurisID = objReader.GetInt32(2);
                        if (!objReader.IsDBNull(3)) objInspector.PFID = objReader.GetInt64(3);
                        if (!objReader.IsDBNull(4)) objInspector.SeqNo = objReader.GetInt16(4);
                        if (!objReader.IsDBNull(5)) objInspector.CreatedPFID = objReader.GetInt64(5);
                        if (!objReader.IsDBNull(6)) objInspector.CreatedDttm = Convert.ToDateTime(objReader.GetString(6));
                        if (!objReader.IsDBNull(7)) objInspector.PFCode = objReader.GetString(7);
                        if (!objReader.IsDBNull(8)) objInspector.Name = objReader.GetString(8);
                        // RegID is the last column selected here, at index 9.
                        if (!objReader.IsDBNull(9)) objInspector.RegID = objReader.GetInt64(9);

                        objInspectorList.Add(objInspector);
                    }
                }

                // As in the other list methods, the reader is closed here only when the DALUtil
                // reports UseGlobalConnection.
                if (objDAL.UseGlobalConnection && !objReader.IsClosed) objReader.Close();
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
                cmdText = null;
                objInspector = null;
            }

            return objInspectorList;
        }
       
        #endregion
    }

    #endregion
}
