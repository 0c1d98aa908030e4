/*
 * Reads and writes rows of the TxtDtl table through the DALUtil data layer, keyed by the composite
 * RefID, RefSeqNo, SeqNo, Rectype and JurisID. Insert, Update and the five-key Delete use a
 * DALUtil passed in by the caller, while InsertDeviceNotes, the other deletes and all selects
 * create their own. Of the caller-supplied connections, only Insert closes its connection when it
 * finishes. The select methods map reader columns by ordinal onto TxtDtl objects, and the two list
 * queries join TxtMaster so the caller filters by the master's RefID. Every method rethrows any
 * exception from the data layer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;

using ZENDATRO.Phoenix.Object;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Holds no state, so one instance can serve any number of calls.
    /// </summary>
    public  class TxtDtlDB
    {
        public TxtDtlDB()
        {
        }

        #region Insert
        /// <summary>
        /// Adds one row using the caller's DALUtil and closes that DALUtil in the finally block, so
        /// the caller cannot reuse it for later statements after this call.
        /// </summary>
        public void Insert(ref DALUtil objDAL, TxtDtl objTxtDtl)
        {
            // Each Add pairs a column value with its IsNull flag from the TxtDtl object, so the
            // data layer can tell a null column from a default value.
            DALParamList objDALParamList = new DALParamList();
            try
            {
                objDALParamList.Add("RefID", (object)objTxtDtl.RefID, objTxtDtl.RefIDIsNull);
                objDALParamList.Add("RefSeqNo", (object)objTxtDtl.RefSeqNo, objTxtDtl.RefSeqNoIsNull);
                objDALParamList.Add("SeqNo", (object)objTxtDtl.SeqNo, objTxtDtl.SeqNoIsNull);
                objDALParamList.Add("Rectype", (object)objTxtDtl.Rectype, objTxtDtl.RectypeIsNull);
                objDALParamList.Add("JurisID", (object)objTxtDtl.JurisID, objTxtDtl.JurisIDIsNull);
                objDALParamList.Add("Txt", (object)objTxtDtl.Txt, objTxtDtl.TxtIsNull);
                objDALParamList.Add("TxtHtml", (object)objTxtDtl.TxtHtml, objTxtDtl.TxtHtmlIsNull);
                objDALParamList.Add("CreatedPFID", (object)objTxtDtl.CreatedPFID, objTxtDtl.CreatedPFIDIsNull);
                // Creation and modification times come from the local clock, not from the object,
                // so any CreatedDttm or ModifiedDttm already set on objTxtDtl is ignored; the two
                // DateTime.Now calls are separate and can differ by a few ticks.
                objDALParamList.Add("CreatedDttm", (object)System.DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("ModifiedPFID", (object)objTxtDtl.ModifiedPFID, objTxtDtl.ModifiedPFIDIsNull);
                objDALParamList.Add("ModifiedDttm", (object)System.DateTime.Now, DALDBType.DateTime, 0);
                // PFFullName is added without a null flag, unlike the columns above;
                // SelectFromLocalDB later reads this column back into FullName.
                objDALParamList.Add("PFFullName", (object)objTxtDtl.FullName);
            
                objDAL.Insert("TxtDtl", objDALParamList);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDALParamList = null;
                objTxtDtl = null;
                // Runs whether or not the insert succeeds, so the caller's connection is closed on
                // both paths.
                objDAL.Close();
            }
        }

        /// <summary>
        /// Writes the same columns as Insert plus DeviceDB from IsDeviceDB, using a DALUtil created
        /// here. SelectByList only returns rows whose DeviceDB is greater than zero, and Insert
        /// does not supply this column.
        /// </summary>
        public void InsertDeviceNotes(TxtDtl objTxtDtl)
        {
            // This DALUtil is local and is not closed in the finally block below.
            DALUtil objDAL = new DALUtil();
            DALParamList objDALParamList = new DALParamList();

            try
            {
                objDALParamList.Add("RefID", (object)objTxtDtl.RefID, objTxtDtl.RefIDIsNull);
                objDALParamList.Add("RefSeqNo", (object)objTxtDtl.RefSeqNo, objTxtDtl.RefSeqNoIsNull);
                objDALParamList.Add("SeqNo", (object)objTxtDtl.SeqNo, objTxtDtl.SeqNoIsNull);
                objDALParamList.Add("Rectype", (object)objTxtDtl.Rectype, objTxtDtl.RectypeIsNull);
                objDALParamList.Add("JurisID", (object)objTxtDtl.JurisID, objTxtDtl.JurisIDIsNull);
                objDALParamList.Add("Txt", (object)objTxtDtl.Txt, objTxtDtl.TxtIsNull);
                objDALParamList.Add("TxtHtml", (object)objTxtDtl.TxtHtml, objTxtDtl.TxtHtmlIsNull);
                objDALParamList.Add("CreatedPFID", (object)objTxtDtl.CreatedPFID, objTxtDtl.CreatedPFIDIsNull);
                objDALParamList.Add("CreatedDttm", (object)System.DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("ModifiedPFID", (object)objTxtDtl.ModifiedPFID, objTxtDtl.ModifiedPFIDIsNull);
                objDALParamList.Add("ModifiedDttm", (object)System.DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("DeviceDB", (object)objTxtDtl.IsDeviceDB, objTxtDtl.IsDeviceDBIsNull);
                objDALParamList.Add("PFFullName", (object)objTxtDtl.FullName);
                
                objDAL.Insert("TxtDtl", objDALParamList);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDALParamList = null;
                objTxtDtl = null;
            }
        }

        
        #endregion

        #region Update
        /// <summary>
        /// Rewrites the text and modification fields of the row matched by all five key columns on
        /// the caller's DALUtil, without closing it. CreatedPFID and CreatedDttm are not in the
        /// parameter list, so the creation data of the row is kept.
        /// </summary>
        public void Update(ref DALUtil objDAL, TxtDtl objTxtDtl)
        {
            DALParamList objDALParamList = new DALParamList();
            try
            {
                // The key columns are also set here to the same values used in the WHERE list, so
                // they do not change.
                objDALParamList.Add("RefID", (object)objTxtDtl.RefID, objTxtDtl.RefIDIsNull);
                objDALParamList.Add("RefSeqNo", (object)objTxtDtl.RefSeqNo, objTxtDtl.RefSeqNoIsNull);
                objDALParamList.Add("SeqNo", (object)objTxtDtl.SeqNo, objTxtDtl.SeqNoIsNull);
                objDALParamList.Add("Rectype", (object)objTxtDtl.Rectype, objTxtDtl.RectypeIsNull);
                objDALParamList.Add("JurisID", (object)objTxtDtl.JurisID, objTxtDtl.JurisIDIsNull);
                objDALParamList.Add("Txt", (object)objTxtDtl.Txt, objTxtDtl.TxtIsNull);
                objDALParamList.Add("TxtHtml", (object)objTxtDtl.TxtHtml, objTxtDtl.TxtHtmlIsNull);
                objDALParamList.Add("ModifiedPFID", (object)objTxtDtl.ModifiedPFID, objTxtDtl.ModifiedPFIDIsNull);
                // ModifiedDttm is stamped with the local time of the update, not taken from the
                // object.
                objDALParamList.Add("ModifiedDttm", (object)System.DateTime.Now, DALDBType.DateTime, 0);

                // The WHERE list uses the raw key values and ignores the IsNull flags, so all five
                // properties must hold the key of an existing row. If nothing matches, no row is
                // updated.
                DALWhereList objDALWhereList = new DALWhereList();
                objDALWhereList.Add("RefID", Operator.EQ, (object)objTxtDtl.RefID);
                objDALWhereList.Add("RefSeqNo", Operator.EQ, (object)objTxtDtl.RefSeqNo);
                objDALWhereList.Add("SeqNo", Operator.EQ, (object)objTxtDtl.SeqNo);
                objDALWhereList.Add("Rectype", Operator.EQ, (object)objTxtDtl.Rectype);
                objDALWhereList.Add("JurisID", Operator.EQ, (object)objTxtDtl.JurisID);
                objDAL.Update("TxtDtl", objDALParamList, objDALWhereList);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDALParamList = null;
                objTxtDtl = null;
            }
        }
        #endregion
        #region Delete
        /// <summary>
        /// Removes the single row matching all five key parts, using the caller's DALUtil and
        /// leaving it open.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long RefID, short RefSeqNo, short SeqNo, short Rectype, int JurisID)
        {
            DALWhereList objDALWhereList = new DALWhereList();
            try
            {
                objDALWhereList.Add("RefID", Operator.EQ, (object)RefID);
                objDALWhereList.Add("RefSeqNo", Operator.EQ, (object)RefSeqNo);
                objDALWhereList.Add("SeqNo", Operator.EQ, (object)SeqNo);
                objDALWhereList.Add("Rectype", Operator.EQ, (object)Rectype);
                objDALWhereList.Add("JurisID", Operator.EQ, (object)JurisID);
                objDAL.Delete("TxtDtl", objDALWhereList);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                // These parameters are value types passed by value, so resetting them only changes
                // local copies; the caller's variables keep their values.
                RefID = long.MinValue;
                RefSeqNo = short.MinValue;
                SeqNo = short.MinValue;
                Rectype = short.MinValue;
                JurisID = int.MinValue;
                objDALWhereList = null;
            }
        }

        /// <summary>
        /// Removes every row with this RefID, whatever its RefSeqNo, SeqNo, Rectype or JurisID. For
        /// example, RefID 42 with three SeqNo rows deletes all three.
        /// </summary>
        public void Delete(long RefID)
        {
            DALUtil objDAL = new DALUtil();
            DALWhereList objDALWhereList = new DALWhereList();
            try
            {
                objDALWhereList.Add("RefID", Operator.EQ, (object)RefID);
                objDAL.Delete("TxtDtl", objDALWhereList);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Both branches call Close, so the local DALUtil is closed whether or not it uses
                // the global connection.
                if (objDAL != null && objDAL.UseGlobalConnection)
                {
                    objDAL.Close();
                }
                else
                {
                    objDAL.Close();
                }

                objDALWhereList = null;
                RefID = long.MinValue;
            }
        }


        /// <summary>
        /// Passes a literal SQL statement with no WHERE clause to DALUtil.Delete, so every row in
        /// TxtDtl is removed.
        /// </summary>
        public void DeleteAll()
        {
            DALUtil objDAL = new DALUtil();
            DALWhereList objDALWhereList = new DALWhereList();
            try
            {
                // Uses the overload that takes raw SQL rather than a table name and where list.
                objDAL.Delete("Delete from TxtDtl");
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (objDAL != null && objDAL.UseGlobalConnection)
                {
                    objDAL.Close();
                }
                else
                {
                    objDAL.Close();
                }

            }
        }
        #endregion

        #region Select/SelectByList
        /// <summary>
        /// Returns the row matching the full five-part key, or null when the cursor is null or
        /// yields no row.
        /// </summary>
        public TxtDtl Select(long RefID, short RefSeqNo, short SeqNo, short Rectype, int JurisID)
        {
            // This column list fixes the reader ordinals used below, 0 for RefID through 10 for
            // ModifiedDttm; adding or reordering a column here means changing every index in the
            // mapping.
            StringBuilder objSB = new StringBuilder("RefID, RefSeqNo, SeqNo, Rectype, JurisID, Txt, TxtHtml, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm");

            IDataReader objIDR = null;
            TxtDtl objTxtDtl = null;

            DALWhereList objDALWhereList = new DALWhereList();
            try
            {

                // Declared inside the try block, so it is not visible in the finally block.
                DALUtil objDAL = new DALUtil();
                objDALWhereList.Add("RefID", Operator.EQ, (object)RefID);
                objDALWhereList.Add("RefSeqNo", Operator.EQ, (object)RefSeqNo);
                objDALWhereList.Add("SeqNo", Operator.EQ, (object)SeqNo);
                objDALWhereList.Add("Rectype", Operator.EQ, (object)Rectype);
                objDALWhereList.Add("JurisID", Operator.EQ, (object)JurisID);
                objIDR = objDAL.GetCursor("TxtDtl", objSB.ToString(), objDALWhereList);

                // Only the first row is read; the key is meant to identify one row, and any
                // further rows are ignored.
                if (objIDR != null && objIDR.Read())
                {
                    objTxtDtl = new TxtDtl();

                    // Each property is set only when its column is not DBNull, so null columns
                    // leave the TxtDtl defaults in place.
                    if (!objIDR.IsDBNull(0))
                    {
                        objTxtDtl.RefID = objIDR.GetInt64(0);
                    }
                    if (!objIDR.IsDBNull(1))
                    {
                        objTxtDtl.RefSeqNo = objIDR.GetInt16(1);
                    }
                    if (!objIDR.IsDBNull(2))
                    {
                        objTxtDtl.SeqNo = objIDR.GetInt16(2);
                    }
                    if (!objIDR.IsDBNull(3))
                    {
                        objTxtDtl.Rectype = objIDR.GetInt16(3);
                    }
                    if (!objIDR.IsDBNull(4))
                    {
                        objTxtDtl.JurisID = objIDR.GetInt32(4);
                    }
                    if (!objIDR.IsDBNull(5))
                    {
                        objTxtDtl.Txt = objIDR.GetString(5);
                    }
                    if (!objIDR.IsDBNull(6))
                    {
                        objTxtDtl.TxtHtml = objIDR.GetString(6);
                    }
                    if (!objIDR.IsDBNull(7))
                    {
                        objTxtDtl.CreatedPFID = objIDR.GetInt64(7);
                    }
                    if (!objIDR.IsDBNull(8))
                    {
                        objTxtDtl.CreatedDttm = objIDR.GetDateTime(8);
                    }
                    if (!objIDR.IsDBNull(9))
                    {
                        objTxtDtl.ModifiedPFID = objIDR.GetInt64(9);
                    }
                    if (!objIDR.IsDBNull(10))
                    {
                        objTxtDtl.ModifiedDttm = objIDR.GetDateTime(10);
                    }
                }
                // The reader is closed here only on the global-connection path; on the other path
                // this method leaves it open.
                if (objDAL.UseGlobalConnection && objIDR != null && !objIDR.IsClosed)
                {
                    objIDR.Close();
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDALWhereList = null;
                RefID = long.MinValue;
                RefSeqNo = short.MinValue;
                SeqNo = short.MinValue;
                Rectype = short.MinValue;
                JurisID = int.MinValue;
                objSB = null;
            }

            return objTxtDtl;
        }

        /// <summary>
        /// Returns detail rows whose TxtMaster parent has this RefID, so the argument is compared
        /// with the master's RefID and not with TD.RefID. The method returns null if no cursor is
        /// produced and an empty list if the query matches nothing.
        /// </summary>
        public List<TxtDtl> SelectByList(long RefID)
        {
            // For RefID 42 the filter reads "where TM.RefID = 42 and TD.DeviceDB > 0". The CASE
            // expression turns the master's IsCriticalFlag into 1 when it equals 1 and into 0 for
            // any other value, including null from the outer join.
            StringBuilder objSB = new StringBuilder(" select TD.RefID, TD.RefSeqNo, TD.SeqNo, TD.Rectype, TD.JurisID, TD.Txt, TD.TxtHtml, " +
                " TD.CreatedPFID, TD.CreatedDttm, TD.ModifiedPFID, TD.ModifiedDttm,(case when TM.IsCriticalFlag = 1 then 1 else 0 end) as IsCriticalFlag " +
                " from TxtDtl TD " +
                " left outer join TxtMaster TM on TD.RefID = TM.TxtID " +
                " where TM.RefID = " + RefID + " and TD.DeviceDB > 0");
            
            IDataReader objIDR = null;
            TxtDtl objTxtDtl = null;
            List<TxtDtl> TmpList = null;

            try
            {
                DALUtil objDAL = new DALUtil();
                objIDR = objDAL.GetCursor(objSB.ToString());

                if (objIDR != null)
                {
                    TmpList = new List<TxtDtl>();

                    while (objIDR.Read())
                    {
                        objTxtDtl = new TxtDtl();
                        // Each column is read only when DALUtil.IsValueNull on its raw value
                        // returns true; the ordinals follow the SELECT list, with 11 being the
                        // computed IsCriticalFlag.
                        if (DALUtil.IsValueNull(objIDR.GetValue(0)))
                        {
                            objTxtDtl.RefID = objIDR.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(objIDR.GetValue(1)))
                        {
                            objTxtDtl.RefSeqNo = objIDR.GetInt16(1);
                        }
                        if (DALUtil.IsValueNull(objIDR.GetValue(2)))
                        {
                            objTxtDtl.SeqNo = objIDR.GetInt16(2);
                        }
                        if (DALUtil.IsValueNull(objIDR.GetValue(3)))
                        {
                            objTxtDtl.Rectype = objIDR.GetInt16(3);
                        }
                        if (DALUtil.IsValueNull(objIDR.GetValue(4)))
                        {
                            objTxtDtl.JurisID = objIDR.GetInt32(4);
                        }
                        if (DALUtil.IsValueNull(objIDR.GetValue(5)))
                        {
                            objTxtDtl.Txt = objIDR.GetString(5);
                        }
                        if (DALUtil.IsValueNull(objIDR.GetValue(6)))
                        {
                            objTxtDtl.TxtHtml = objIDR.GetString(6);
                        }
                        if (DALUtil.IsValueNull(objIDR.GetValue(7)))
                        {
                            objTxtDtl.CreatedPFID = objIDR.GetInt64(7);
                        }
                        if (DALUtil.IsValueNull(objIDR.GetValue(8)))
                        {
                            // The dates are read through Convert.ToDateTime on the raw value
                            // instead of GetDateTime.
                            objTxtDtl.CreatedDttm = Convert.ToDateTime(objIDR.GetValue(8));
                        }
                        if (DALUtil.IsValueNull(objIDR.GetValue(9)))
                        {
                            objTxtDtl.ModifiedPFID = objIDR.GetInt64(9);
                        }
                        if (DALUtil.IsValueNull(objIDR.GetValue(10)))
                        {
                            objTxtDtl.ModifiedDttm = Convert.ToDateTime(objIDR.GetValue(10));
                        }
                        if (DALUtil.IsValueNull(objIDR.GetValue(11)))
                        {
                            // The CASE expression always yields 0 or 1, so this column is never
                            // null in the result.
                            objTxtDtl.IsCriticalFlag = objIDR.GetInt32(11);
                        }

                        TmpList.Add(objTxtDtl);
                    }
                }

                // As in Select, the reader is closed only when the DALUtil uses the global
                // connection.
                if (objDAL.UseGlobalConnection && objIDR != null && !objIDR.IsClosed)
                {
                    objIDR.Close();
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                RefID = long.MinValue;
                objSB = null;
                
            }

            return TmpList;
        }

        /// <summary>
        /// Builds a TxtDtlList of note text with its master timestamp, author name and critical
        /// flag for every TxtMaster row whose RefID equals RegID, newest TxtDttm first.
        /// </summary>
        public TxtDtlList SelectFromLocalDB(long RegID)
        {
            IDataReader objIDR = null;
            TxtDtl objTxtDtl = null;
            TxtDtlList TmpList = null;

            // DISTINCT applies to all five selected columns, so identical rows produced by the
            // joins collapse into one. TxtDttm and IsCriticalFlag come from TxtMaster and the
            // other columns from TxtDtl.
            StringBuilder LastDataQuery = new StringBuilder("select distinct TD.RefID,TD.Txt,TM.TxtDttm,TD.PFFullName,TM.IsCriticalFlag" +
                " from TxtDtl TD" +
                " left outer join TxtMaster TM on TD.RefID = TM.TxtID " +
                " left outer join InsMaster IM on TD.RefID = TM.TxtID " +
                " where TM.RefID = " + RegID + " Order by TM.TxtDttm desc");

            try
            {
                DALUtil objDAL = new DALUtil();

                // The query string is passed as built, with RegID appended as a number.
                objIDR = objDAL.GetCursor(LastDataQuery.ToString());

                if (objIDR != null)
                {
                    TmpList = new TxtDtlList();

                    while (objIDR.Read())
                    {
                        objTxtDtl = new TxtDtl();
                        // Ordinals here follow this query's five columns, not the eleven-column
                        // layout used by Select: 0 RefID, 1 Txt, 2 TxtDttm, 3 PFFullName, 4
                        // IsCriticalFlag.
                        if (DALUtil.IsValueNull(objIDR.GetValue(0)))
                        {
                            objTxtDtl.RefID = objIDR.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(objIDR.GetValue(1)))
                        {
                            objTxtDtl.Txt = objIDR.GetString(1);
                        }
                        if (DALUtil.IsValueNull(objIDR.GetValue(2)))
                        {
                            objTxtDtl.TxtDttm = Convert.ToDateTime(objIDR.GetValue(2));
                        }                       
                        if (DALUtil.IsValueNull(objIDR.GetValue(3)))
                        {
                            // The PFFullName column that Insert writes from FullName is read back
                            // into the same property.
                            objTxtDtl.FullName = objIDR.GetString(3);
                        } 
                        if (DALUtil.IsValueNull(objIDR.GetValue(4)))
                        {
                            // This value is read straight from TxtMaster without the CASE used in
                            // SelectByList, so it keeps whatever value the master row holds.
                            objTxtDtl.IsCriticalFlag = objIDR.GetInt32(4);
                        }
                        // The list keeps the descending TxtDttm order from the query, so index 0
                        // is the most recent entry.
                        TmpList.Add(objTxtDtl);
                    }
                }

                if (objDAL.UseGlobalConnection && objIDR != null && !objIDR.IsClosed)
                {
                    objIDR.Close();
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                LastDataQuery = null;
                RegID = long.MinValue;
            }

            // Returns null when no cursor was produced and an empty list when RegID matches no
            // master row.
            return TmpList;
        }

        #endregion
    }
}
