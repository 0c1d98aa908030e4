/*
 * Reads and writes rows of the InsPermitDtl table through the DALUtil data layer, mapping them to
 * and from InsPermitDtl entities and InsDue records. Write methods build a DALParamList of column
 * values, most paired with an IsNull flag, plus a DALWhereList of match conditions, and pass both
 * to a DALUtil that the caller supplies by reference, so several writes can share one caller-owned
 * instance. The two read methods instead create their own DALUtil, open a cursor and copy only the
 * first row returned into a new entity, returning null when there is none. Rows are addressed by
 * PermitDtlID, except in GroupUpdate, which targets every row sharing a PermitID, and in the
 * RecAmt overload, which also matches JurisID. Each data method rethrows whatever exception it
 * catches.
 */
#region "Namespace ..."

using ZENDATRO.Phoenix.Object.Inspection;
using System;
using System.Data;
using Belrinia.Global.Device.DAL;
#endregion

namespace RemoteInspection.DB
{
    /// <summary>
    /// Has no fields, so every call depends only on its arguments and on the DALUtil it is given or
    /// creates, and one instance can serve any number of calls.
    /// </summary>
    public class InsPermitDtlDB
    {
        public InsPermitDtlDB()
        {
        }

        /// <summary>
        /// Adds one row built from the entity, with PermitDtlID passed as an ordinary column value.
        /// Each Add receives the value together with its IsNull flag, so DALParamList can write a
        /// database null in place of the value. CreatedPFID, CreatedDttm and ModifiedPFID, which
        /// Select reads back, are not written here, while EffectDttm, ExpireDttm and PermitStatus
        /// are written here but never read by Select.
        /// </summary>
        public void Insert(ref DALUtil objDAL, InsPermitDtl objInsPermitDtl)
        {
            try
            {
                DALParamList paramList = new DALParamList();

                paramList.Add("PermitDtlID",objInsPermitDtl.PermitDtlID,objInsPermitDtl.PermitDtlIDIsNull);
                paramList.Add("PermitID",objInsPermitDtl.PermitID,objInsPermitDtl.PermitIDIsNull);
                paramList.Add("JurisID",objInsPermitDtl.JurisID,objInsPermitDtl.JurisIDIsNull);
                paramList.Add("PermitNo",objInsPermitDtl.PermitNo,objInsPermitDtl.PermitNoIsNull);
                paramList.Add("PermitAmt", objInsPermitDtl.PermitAmt, objInsPermitDtl.PermitAmtIsNull);
                paramList.Add("RecAmt",objInsPermitDtl.RecAmt,objInsPermitDtl.RecAmtIsNull);
                paramList.Add("IsGroupUpt",objInsPermitDtl.IsGroupUpt,objInsPermitDtl.IsGroupUptIsNull);
                paramList.Add("IsInspected",objInsPermitDtl.IsInspected,objInsPermitDtl.IsInspectedIsNull);
                paramList.Add("InsPFID",objInsPermitDtl.InsPFID,objInsPermitDtl.InsPFIDIsNull);
                // InsDttm and AppDttm carry an explicit DALDBType.DateTime, so their parameter
                // type is set here rather than left to DALParamList.
                paramList.Add("InsDttm",objInsPermitDtl.InsDttm,objInsPermitDtl.InsDttmIsNull, DALDBType.DateTime);
                paramList.Add("IsAppReq",objInsPermitDtl.IsAppReq,objInsPermitDtl.IsAppReqIsNull);
                paramList.Add("IsApproved",objInsPermitDtl.IsApproved,objInsPermitDtl.IsApprovedIsNull);
                paramList.Add("AppPFID",objInsPermitDtl.AppPFID,objInsPermitDtl.AppPFIDIsNull);
                paramList.Add("AppDttm",objInsPermitDtl.AppDttm,objInsPermitDtl.AppDttmIsNull, DALDBType.DateTime);
                // EffectDttm and ExpireDttm are passed without DALDBType.DateTime, unlike InsDttm
                // and AppDttm, so their storage type is left to DALParamList's default.
                paramList.Add("EffectDttm", objInsPermitDtl.EffectDttm, objInsPermitDtl.EffectDttmIsNull);
                paramList.Add("ExpireDttm", objInsPermitDtl.ExpireDttm, objInsPermitDtl.ExpireDttmIsNull);
                paramList.Add("PermitStatus", objInsPermitDtl.PermitStatus, objInsPermitDtl.PermitStatusIsNull);
                paramList.Add("Custom1",objInsPermitDtl.Custom1,objInsPermitDtl.Custom1IsNull);
                paramList.Add("Custom2",objInsPermitDtl.Custom2,objInsPermitDtl.Custom2IsNull);


                // Runs the insert through the caller's DALUtil; any exception raised there reaches
                // the catch below and is rethrown.
                objDAL.Insert("InsPermitDtl",paramList);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rewrites the row whose PermitDtlID matches the entity's. It sets the same columns as
        /// Insert, minus EffectDttm, ExpireDttm and PermitStatus, plus ModifiedPFID and
        /// ModifiedDttm. PermitDtlID appears both in the set list and in the where clause, taking
        /// the same entity value in each.
        /// </summary>
        public void Update(ref DALUtil objDAL, InsPermitDtl objInsPermitDtl)
        {
            try
            {
                DALParamList paramList = new DALParamList();

                paramList.Add("PermitDtlID",objInsPermitDtl.PermitDtlID,objInsPermitDtl.PermitDtlIDIsNull);
                paramList.Add("PermitID",objInsPermitDtl.PermitID,objInsPermitDtl.PermitIDIsNull);
                paramList.Add("JurisID",objInsPermitDtl.JurisID,objInsPermitDtl.JurisIDIsNull);
                paramList.Add("PermitNo",objInsPermitDtl.PermitNo,objInsPermitDtl.PermitNoIsNull);
                paramList.Add("PermitAmt", objInsPermitDtl.PermitAmt, objInsPermitDtl.PermitAmtIsNull);
                paramList.Add("RecAmt",objInsPermitDtl.RecAmt,objInsPermitDtl.RecAmtIsNull);
                paramList.Add("IsGroupUpt",objInsPermitDtl.IsGroupUpt,objInsPermitDtl.IsGroupUptIsNull);
                paramList.Add("IsInspected",objInsPermitDtl.IsInspected,objInsPermitDtl.IsInspectedIsNull);
                paramList.Add("InsPFID",objInsPermitDtl.InsPFID,objInsPermitDtl.InsPFIDIsNull);
                paramList.Add("InsDttm",objInsPermitDtl.InsDttm,objInsPermitDtl.InsDttmIsNull, DALDBType.DateTime);
                paramList.Add("IsAppReq",objInsPermitDtl.IsAppReq,objInsPermitDtl.IsAppReqIsNull);
                paramList.Add("IsApproved",objInsPermitDtl.IsApproved,objInsPermitDtl.IsApprovedIsNull);
                paramList.Add("AppPFID",objInsPermitDtl.AppPFID,objInsPermitDtl.AppPFIDIsNull);
                paramList.Add("AppDttm",objInsPermitDtl.AppDttm,objInsPermitDtl.AppDttmIsNull, DALDBType.DateTime);
                paramList.Add("ModifiedPFID",objInsPermitDtl.ModifiedPFID,objInsPermitDtl.ModifiedPFIDIsNull);
                // ModifiedDttm ignores the entity and is stamped with the local clock of the
                // machine running this code at the moment the list is built. This Add overload
                // takes a type and a trailing argument instead of an IsNull flag.
                paramList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                paramList.Add("Custom1",objInsPermitDtl.Custom1,objInsPermitDtl.Custom1IsNull);
                paramList.Add("Custom2",objInsPermitDtl.Custom2,objInsPermitDtl.Custom2IsNull);

                DALWhereList whereList = new DALWhereList();
                // Matches on PermitDtlID alone; JurisID is written as a value and is not used to
                // narrow the match.
                whereList.Add("PermitDtlID",Operator.EQ,objInsPermitDtl.PermitDtlID);


                objDAL.Update("InsPermitDtl",paramList,whereList);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }
        
        
        /// <summary>
        /// Assigns an inspector from an InsDue record. RefID serves as the PermitDtlID, both in the
        /// where clause and as a written value, JurisID is copied over, and AssignedPFID becomes
        /// InsPFID. No other column of the row is written.
        /// </summary>
        public void UpdatePFID(ref DALUtil objDAL, InsDue objInsDue)
        {
            try
            {
                DALParamList paramList = new DALParamList();

                paramList.Add("PermitDtlID",objInsDue.RefID,objInsDue.RefIDIsNull);
                paramList.Add("JurisID", objInsDue.JurisID, objInsDue.JurisIDIsNull);
                paramList.Add("InsPFID", objInsDue.AssignedPFID, objInsDue.AssignedPFIDIsNull);
                DALWhereList whereList = new DALWhereList();
                whereList.Add("PermitDtlID",Operator.EQ,objInsDue.RefID);


                objDAL.Update("InsPermitDtl",paramList,whereList);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Like UpdatePFID, but the target row comes from iPermitDtlID instead of the InsDue
        /// record. Only InsPFID and IsInspected are written, and each becomes null when the
        /// InsDue's matching IsNull flag is set.
        /// </summary>
        public void UpdatePermitDtl(ref DALUtil objDAL, InsDue objInsDue, long iPermitDtlID)
        {
            try
            {
                DALParamList paramList = new DALParamList();

                paramList.Add("InsPFID", objInsDue.AssignedPFID, objInsDue.AssignedPFIDIsNull);
                paramList.Add("IsInspected", objInsDue.IsInspected, objInsDue.IsInspectedIsNull);
                DALWhereList whereList = new DALWhereList();
                whereList.Add("PermitDtlID",Operator.EQ,iPermitDtlID);


                objDAL.Update("InsPermitDtl",paramList,whereList);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Overload that writes only RecAmt, to rows meeting the two where conditions, PermitDtlID
        /// and JurisID. A decimal cannot be null and no null flag is passed, so the amount given,
        /// zero included, is what gets written.
        /// </summary>
        public void Update(ref DALUtil objDAL, int JurisID, long PermitDtlID, decimal RecAmt)
        {
            try
            {
                DALParamList paramList = new DALParamList();

                paramList.Add("RecAmt", RecAmt);
                DALWhereList whereList = new DALWhereList();
                whereList.Add("PermitDtlID", Operator.EQ, PermitDtlID);
                whereList.Add("JurisID", Operator.EQ, JurisID);

                objDAL.Update("InsPermitDtl", paramList, whereList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes rows by PermitDtlID through the caller's DALUtil; no other column is checked
        /// before deleting.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long PermitDtlID)
        {
            try
            {
                DALWhereList whereList = new DALWhereList();
                whereList.Add("PermitDtlID",Operator.EQ,PermitDtlID);

                objDAL.Delete("InsPermitDtl",whereList);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Loads one full permit detail by PermitDtlID, using a DALUtil created here rather than
        /// one from the caller. Returns null when the cursor is null or yields no row; when several
        /// rows match, only the first row read is used.
        /// </summary>
        public InsPermitDtl Select(long PermitDtlID)
        {
            string strColumns;

            IDataReader objIDR = null;
            InsPermitDtl objInsPermitDtl = null;

            try
            {

                // Column order here fixes the ordinals read below: PermitDtlID is 0, and
                // AppRptData, the 21st name, is 20. Inserting or moving a column therefore means
                // renumbering every later getter call.
                strColumns = "PermitDtlID, " + 
					"PermitID, " + 
					"JurisID, " + 
					"PermitNo, " + 
					"PermitAmt, " + 
					"RecAmt, " + 
					"IsGroupUpt, " + 
					"IsInspected, " + 
					"InsPFID, " + 
					"InsDttm, " + 
					"IsAppReq, " + 
					"IsApproved, " + 
					"AppPFID, " + 
					"AppDttm, " + 
					"CreatedPFID, " + 
					"CreatedDttm, " + 
					"ModifiedPFID, " + 
					"ModifiedDttm, " + 
					"Custom1, " + 
					"Custom2, "  +
                    "AppRptData ";


                DALUtil objDAL = new DALUtil();
                DALWhereList whereList = new DALWhereList();
                whereList.Add("PermitDtlID",Operator.EQ,PermitDtlID);


                objIDR = objDAL.GetCursor("InsPermitDtl",strColumns,whereList);

                if(objIDR != null)
                {
                    if(objIDR.Read())
                    {
                        objInsPermitDtl = new InsPermitDtl();
						
						// Each column is copied only when it is not DBNull, so a null column
						// leaves the property at whatever a freshly constructed InsPermitDtl
						// holds. For example, a null IsInspected in the database leaves the
						// entity's default in place.
						if(!objIDR.IsDBNull(0))
                        {
                            objInsPermitDtl.PermitDtlID = objIDR.GetInt64(0);
                        }

                        if(!objIDR.IsDBNull(1))
                        {
                            objInsPermitDtl.PermitID = objIDR.GetInt64(1);
                        }

                        if(!objIDR.IsDBNull(2))
                        {
                            // The typed getters fix the database types expected: JurisID as
                            // 32-bit, the ID and PermitNo columns as 64-bit, and the flag columns
                            // as 16-bit. A column stored as another type can make its getter
                            // throw.
                            objInsPermitDtl.JurisID = objIDR.GetInt32(2);
                        }

                        if(!objIDR.IsDBNull(3))
                        {
                            objInsPermitDtl.PermitNo = objIDR.GetInt64(3);
                        }

                        if(!objIDR.IsDBNull(4))
                        {
                            objInsPermitDtl.PermitAmt = objIDR.GetDecimal(4);
                        }

                        if(!objIDR.IsDBNull(5))
                        {
                            objInsPermitDtl.RecAmt = objIDR.GetDecimal(5);
                        }

                        if(!objIDR.IsDBNull(6))
                        {
                            objInsPermitDtl.IsGroupUpt = objIDR.GetInt16(6);
                        }

                        if(!objIDR.IsDBNull(7))
                        {
                            objInsPermitDtl.IsInspected = objIDR.GetInt16(7);
                        }

                        if(!objIDR.IsDBNull(8))
                        {
                            objInsPermitDtl.InsPFID = objIDR.GetInt64(8);
                        }

                        if(!objIDR.IsDBNull(9))
                        {
                            objInsPermitDtl.InsDttm = objIDR.GetDateTime(9);
                        }

                        if(!objIDR.IsDBNull(10))
                        {
                            objInsPermitDtl.IsAppReq = objIDR.GetInt16(10);
                        }

                        if(!objIDR.IsDBNull(11))
                        {
                            objInsPermitDtl.IsApproved = objIDR.GetInt16(11);
                        }

                        if(!objIDR.IsDBNull(12))
                        {
                            objInsPermitDtl.AppPFID = objIDR.GetInt64(12);
                        }

                        if(!objIDR.IsDBNull(13))
                        {
                            objInsPermitDtl.AppDttm = objIDR.GetDateTime(13);
                        }

                        if(!objIDR.IsDBNull(14))
                        {
                            objInsPermitDtl.CreatedPFID = objIDR.GetInt64(14);
                        }

                        if(!objIDR.IsDBNull(15))
                        {
                            objInsPermitDtl.CreatedDttm = objIDR.GetDateTime(15);
                        }

                        if(!objIDR.IsDBNull(16))
                        {
                            objInsPermitDtl.ModifiedPFID = objIDR.GetInt64(16);
                        }

                        if(!objIDR.IsDBNull(17))
                        {
                            objInsPermitDtl.ModifiedDttm = objIDR.GetDateTime(17);
                        }

                        if(!objIDR.IsDBNull(18))
                        {
                            objInsPermitDtl.Custom1 = objIDR.GetString(18);
                        }

                        if(!objIDR.IsDBNull(19))
                        {
                            objInsPermitDtl.Custom2 = objIDR.GetString(19);
                        }

                        if (!objIDR.IsDBNull(20))
                        {
                            // AppRptData is read with GetValue and cast to byte[], so it must come
                            // back as binary data; this class never writes the column.
                            objInsPermitDtl.AppRptData = (byte[])objIDR.GetValue(20);
                        }
                    }

                }

                // The reader is closed here only when the DALUtil reports UseGlobalConnection and
                // the reader is still open; otherwise it is left as GetCursor returned it.
                if(objDAL.UseGlobalConnection && !objIDR.IsClosed)
                {
                    objIDR.Close();
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }

            return objInsPermitDtl;
        }

        /// <summary>
        /// Looks up a detail by PermitNo within one JurisID. It returns a partial entity holding
        /// only PermitDtlID, JurisID and PermitNo, or null when no row is read. When several rows
        /// match, the first row read is returned.
        /// </summary>
        public InsPermitDtl IsPermitNoExist(long PermitNo, int JurisID)
        {
            string strColumns;

            IDataReader objIDR = null;
            InsPermitDtl objInsPermitDtl = null;

            try
            {

                // Only three columns are fetched, giving the ordinals 0 to 2 used below.
                strColumns = "PermitDtlID, " +
                             "JurisID, " +
                             "PermitNo ";


                DALUtil objDAL = new DALUtil();
                DALWhereList whereList = new DALWhereList();
                whereList.Add("PermitNo", Operator.EQ, PermitNo);
                whereList.Add("JurisID", Operator.EQ, JurisID);


                objIDR = objDAL.GetCursor("InsPermitDtl", strColumns, whereList);

                if (objIDR != null)
                {
                    if (objIDR.Read())
                    {
                        objInsPermitDtl = new InsPermitDtl();

                        if (!objIDR.IsDBNull(0))
                        {
                            objInsPermitDtl.PermitDtlID = objIDR.GetInt64(0);
                        }

                        if (!objIDR.IsDBNull(1))
                        {
                            objInsPermitDtl.JurisID = objIDR.GetInt32(1);
                        }

                        if (!objIDR.IsDBNull(2))
                        {
                            objInsPermitDtl.PermitNo = objIDR.GetInt64(2);
                        }
                    }

                }

                // Follows the same closing rule as Select.
                if (objDAL.UseGlobalConnection && !objIDR.IsClosed)
                {
                    objIDR.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objInsPermitDtl;
        }
        
        /// <summary>
        /// Applies one entity's amount, inspection and approval values to every row sharing its
        /// PermitID, not just to one detail. For example, if PermitID 5 has three detail rows, all
        /// three receive the same PermitAmt, RecAmt, InsPFID and the other listed values. PermitNo,
        /// JurisID and the custom fields are not written.
        /// </summary>
        public void GroupUpdate(ref DALUtil objDAL, InsPermitDtl objInsPermitDtl)
        {
            try
            {
                DALParamList paramList = new DALParamList();

                paramList.Add("PermitAmt", objInsPermitDtl.PermitAmt, objInsPermitDtl.PermitAmtIsNull);
                paramList.Add("RecAmt", objInsPermitDtl.RecAmt, objInsPermitDtl.RecAmtIsNull);
                paramList.Add("IsGroupUpt", objInsPermitDtl.IsGroupUpt, objInsPermitDtl.IsGroupUptIsNull);
                paramList.Add("IsInspected", objInsPermitDtl.IsInspected, objInsPermitDtl.IsInspectedIsNull);
                paramList.Add("InsPFID", objInsPermitDtl.InsPFID, objInsPermitDtl.InsPFIDIsNull);
                paramList.Add("InsDttm", objInsPermitDtl.InsDttm, objInsPermitDtl.InsDttmIsNull, DALDBType.DateTime);
                paramList.Add("IsAppReq", objInsPermitDtl.IsAppReq, objInsPermitDtl.IsAppReqIsNull);
                paramList.Add("IsApproved", objInsPermitDtl.IsApproved, objInsPermitDtl.IsApprovedIsNull);
                paramList.Add("AppPFID", objInsPermitDtl.AppPFID, objInsPermitDtl.AppPFIDIsNull);
                paramList.Add("AppDttm", objInsPermitDtl.AppDttm, objInsPermitDtl.AppDttmIsNull, DALDBType.DateTime);

                DALWhereList whereList = new DALWhereList();
                // The match uses PermitID, so the entity's PermitDtlID plays no part in choosing
                // rows here.
                whereList.Add("PermitID", Operator.EQ, objInsPermitDtl.PermitID);

                objDAL.Update("InsPermitDtl", paramList, whereList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
