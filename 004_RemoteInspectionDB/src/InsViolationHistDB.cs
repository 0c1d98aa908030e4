/*
 * Maps rows of the InsViolationHist table to and from InsViolationHist objects through the DALUtil
 * data layer. Insert, Update and Delete work on a DALUtil supplied by the caller and passed by
 * reference, and none of them closes it. Select, GetViolationList and GetViolationHistCount each
 * create their own DALUtil. Insert draws a new key from ZENDATROCounter before writing, and Update
 * and Delete find the row by that InsViolHistID. The readers map columns by position, so each
 * field list or SQL string must stay in step with the indexes used to read it.
 */
using System;
using System.Data;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using ZENDATRO.Global.Helper;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Holds no state of its own; each method works only on its arguments and on the DALUtil it is
    /// given or creates.
    /// </summary>
    public class InsViolationHistDB
    {
        /// <summary>
        /// The constructor does nothing, so an instance needs no setup before use.
        /// </summary>
        public InsViolationHistDB()
        {

        }

        /// <summary>
        /// Writes one new row. The key is generated here, so any InsViolHistID already on the
        /// object is overwritten. Because the object is a class instance, the caller can read the
        /// new key from it after the call. Only the 27 columns listed below are sent; the audit,
        /// custom and inspection-reference columns that Update writes are not part of the insert.
        /// </summary>
        public void Insert(ref DALUtil objDAL, InsViolationHist objInsViolationHist)
        {
            try
            {
                // Each Add passes a column name, the property value and the object's matching
                // IsNull flag for that property.
                DALParamList objDALParams = new DALParamList();


                // The counter is keyed by the object's JurisID and runs on the same DALUtil that
                // the insert uses. The new value is stored on the object first and then read back
                // for the InsViolHistID parameter on the next line.
                objInsViolationHist.InsViolHistID = ZENDATROCounter.GetCounterID(objInsViolationHist.JurisID, ref objDAL);
                objDALParams.Add("InsViolHistID", objInsViolationHist.InsViolHistID, objInsViolationHist.InsViolHistIDIsNull);
                objDALParams.Add("ViolationID", objInsViolationHist.ViolationID, objInsViolationHist.ViolationIDIsNull);
                objDALParams.Add("InsHistoryID", objInsViolationHist.InsHistoryID, objInsViolationHist.InsHistoryIDIsNull);
                objDALParams.Add("RegID", objInsViolationHist.RegID, objInsViolationHist.RegIDIsNull);
                objDALParams.Add("JurisID", objInsViolationHist.JurisID, objInsViolationHist.JurisIDIsNull);
                objDALParams.Add("SeqNo", objInsViolationHist.SeqNo, objInsViolationHist.SeqNoIsNull);
                objDALParams.Add("ViolSeqNo", objInsViolationHist.ViolSeqNo, objInsViolationHist.ViolSeqNoIsNull);
                objDALParams.Add("IsManual", objInsViolationHist.IsManual, objInsViolationHist.IsManualIsNull);
                objDALParams.Add("ViolLocation", objInsViolationHist.ViolLocation, objInsViolationHist.ViolLocationIsNull);
                objDALParams.Add("Floor", objInsViolationHist.Floor, objInsViolationHist.FloorIsNull);
                objDALParams.Add("ViolSectID", objInsViolationHist.ViolSectID, objInsViolationHist.ViolSectIDIsNull);
                objDALParams.Add("ActRequired", objInsViolationHist.ActRequired, objInsViolationHist.ActRequiredIsNull);
                objDALParams.Add("IsAbated", objInsViolationHist.IsAbated, objInsViolationHist.IsAbatedIsNull);
                // Date columns pass DALDBType.DateTime as a fourth argument, as do InsDttm and
                // AppDttm below; the other columns use the three-argument form.
                objDALParams.Add("AbateDttm", objInsViolationHist.AbateDttm, objInsViolationHist.AbateDttmIsNull, DALDBType.DateTime);
                objDALParams.Add("PenaltyAmt", objInsViolationHist.PenaltyAmt, objInsViolationHist.PenaltyAmtIsNull);
                objDALParams.Add("AddPenaltyAmt", objInsViolationHist.AddPenaltyAmt, objInsViolationHist.AddPenaltyAmtIsNull);
                objDALParams.Add("RecAmt", objInsViolationHist.RecAmt, objInsViolationHist.RecAmtIsNull);
                objDALParams.Add("Reason", objInsViolationHist.Reason, objInsViolationHist.ReasonIsNull);
                objDALParams.Add("IsDaily", objInsViolationHist.IsDaily, objInsViolationHist.IsDailyIsNull);
                objDALParams.Add("AbateDays", objInsViolationHist.AbateDays, objInsViolationHist.AbateDaysIsNull);
                objDALParams.Add("IsInspected", objInsViolationHist.IsInspected, objInsViolationHist.IsInspectedIsNull);
                objDALParams.Add("InsPFID", objInsViolationHist.InsPFID, objInsViolationHist.InsPFIDIsNull);
                objDALParams.Add("InsDttm", objInsViolationHist.InsDttm, objInsViolationHist.InsDttmIsNull, DALDBType.DateTime);
                objDALParams.Add("IsAppReq", objInsViolationHist.IsAppReq, objInsViolationHist.IsAppReqIsNull);
                objDALParams.Add("IsApproved", objInsViolationHist.IsApproved, objInsViolationHist.IsApprovedIsNull);
                objDALParams.Add("AppPFID", objInsViolationHist.AppPFID, objInsViolationHist.AppPFIDIsNull);
                objDALParams.Add("AppDttm", objInsViolationHist.AppDttm, objInsViolationHist.AppDttmIsNull, DALDBType.DateTime);

                objDAL.Insert("InsViolationHist", objDALParams);
            }
            catch (ZENDATROException Ex)
            {
                // Both handlers raise the caught exception again, so a failure in the counter or
                // in the insert reaches the caller with its original type.
                throw Ex;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Writes every listed column of the object to the row whose InsViolHistID equals the
        /// object's InsViolHistID, not only the values that changed. The key is also in the
        /// parameter list, so it is written back with its current value.
        /// </summary>
        public void Update(ref DALUtil objDAL, InsViolationHist objInsViolationHist)
        {
            try
            {
                DALParamList objDALParams = new DALParamList();

                // The first 27 parameters repeat the Insert list in the same order; a new column
                // belongs in both lists.
                objDALParams.Add("InsViolHistID", objInsViolationHist.InsViolHistID, objInsViolationHist.InsViolHistIDIsNull);
                objDALParams.Add("ViolationID", objInsViolationHist.ViolationID, objInsViolationHist.ViolationIDIsNull);
                objDALParams.Add("InsHistoryID", objInsViolationHist.InsHistoryID, objInsViolationHist.InsHistoryIDIsNull);
                objDALParams.Add("RegID", objInsViolationHist.RegID, objInsViolationHist.RegIDIsNull);
                objDALParams.Add("JurisID", objInsViolationHist.JurisID, objInsViolationHist.JurisIDIsNull);
                objDALParams.Add("SeqNo", objInsViolationHist.SeqNo, objInsViolationHist.SeqNoIsNull);
                objDALParams.Add("ViolSeqNo", objInsViolationHist.ViolSeqNo, objInsViolationHist.ViolSeqNoIsNull);
                objDALParams.Add("IsManual", objInsViolationHist.IsManual, objInsViolationHist.IsManualIsNull);
                objDALParams.Add("ViolLocation", objInsViolationHist.ViolLocation, objInsViolationHist.ViolLocationIsNull);
                objDALParams.Add("Floor", objInsViolationHist.Floor, objInsViolationHist.FloorIsNull);
                objDALParams.Add("ViolSectID", objInsViolationHist.ViolSectID, objInsViolationHist.ViolSectIDIsNull);
                objDALParams.Add("ActRequired", objInsViolationHist.ActRequired, objInsViolationHist.ActRequiredIsNull);
                objDALParams.Add("IsAbated", objInsViolationHist.IsAbated, objInsViolationHist.IsAbatedIsNull);
                objDALParams.Add("AbateDttm", objInsViolationHist.AbateDttm, objInsViolationHist.AbateDttmIsNull, DALDBType.DateTime);
                objDALParams.Add("PenaltyAmt", objInsViolationHist.PenaltyAmt, objInsViolationHist.PenaltyAmtIsNull);
                objDALParams.Add("AddPenaltyAmt", objInsViolationHist.AddPenaltyAmt, objInsViolationHist.AddPenaltyAmtIsNull);
                objDALParams.Add("RecAmt", objInsViolationHist.RecAmt, objInsViolationHist.RecAmtIsNull);
                objDALParams.Add("Reason", objInsViolationHist.Reason, objInsViolationHist.ReasonIsNull);
                objDALParams.Add("IsDaily", objInsViolationHist.IsDaily, objInsViolationHist.IsDailyIsNull);
                objDALParams.Add("AbateDays", objInsViolationHist.AbateDays, objInsViolationHist.AbateDaysIsNull);
                objDALParams.Add("IsInspected", objInsViolationHist.IsInspected, objInsViolationHist.IsInspectedIsNull);
                objDALParams.Add("InsPFID", objInsViolationHist.InsPFID, objInsViolationHist.InsPFIDIsNull);
                objDALParams.Add("InsDttm", objInsViolationHist.InsDttm, objInsViolationHist.InsDttmIsNull, DALDBType.DateTime);
                objDALParams.Add("IsAppReq", objInsViolationHist.IsAppReq, objInsViolationHist.IsAppReqIsNull);
                objDALParams.Add("IsApproved", objInsViolationHist.IsApproved, objInsViolationHist.IsApprovedIsNull);
                objDALParams.Add("AppPFID", objInsViolationHist.AppPFID, objInsViolationHist.AppPFIDIsNull);
                objDALParams.Add("AppDttm", objInsViolationHist.AppDttm, objInsViolationHist.AppDttmIsNull, DALDBType.DateTime);

                // From here the update also sends ten columns that Insert does not write: the
                // modifier, the modification time, two custom fields, and the inspection and code
                // references.
                objDALParams.Add("ModifiedPFID", objInsViolationHist.ModifiedPFID, objInsViolationHist.ModifiedPFIDIsNull);
                // ModifiedDttm is taken from DateTime.Now, the local time of the machine running
                // this code, and not from the object, so any ModifiedDttm the object holds is not
                // used.
                objDALParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParams.Add("Custom1", objInsViolationHist.Custom1, objInsViolationHist.Custom1IsNull);
                objDALParams.Add("Custom2", objInsViolationHist.Custom2, objInsViolationHist.Custom2IsNull);
                objDALParams.Add("InsNo", objInsViolationHist.InsNo, objInsViolationHist.InsNoIsNull);
                objDALParams.Add("InsType", objInsViolationHist.InsType, objInsViolationHist.InsTypeIsNull);
                objDALParams.Add("RefID", objInsViolationHist.RefID, objInsViolationHist.RefIDIsNull);
                objDALParams.Add("InsDueID", objInsViolationHist.InsDueID, objInsViolationHist.InsDueIDIsNull);
                objDALParams.Add("ViolCodeID", objInsViolationHist.ViolCodeID, objInsViolationHist.ViolCodeIDIsNull);
                objDALParams.Add("InsSysType", objInsViolationHist.InsSysType, objInsViolationHist.InsSysTypeIsNull);

                // The where list holds a single equality test on the key, so only rows carrying
                // that InsViolHistID are updated.
                DALWhereList objDALWhereList = new DALWhereList();
                objDALWhereList.Add("InsViolHistID", Operator.EQ, objInsViolationHist.InsViolHistID);
                objDAL.Update("InsViolationHist", objDALParams, objDALWhereList);
            }
            catch (ZENDATROException Ex)
            {
                throw Ex;
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Removes the row with the given key through the caller's DALUtil; only the key is needed,
        /// not a whole object.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long InsViolHistID)
        {
            try
            {
                DALWhereList objDALWhereList = new DALWhereList();
                objDALWhereList.Add("InsViolHistID", Operator.EQ, InsViolHistID);
                // Nothing here checks that a row existed, so a key with no row goes to Delete in
                // the same way.
                objDAL.Delete("InsViolationHist", objDALWhereList);
            }
            catch (ZENDATROException Ex)
            {
                throw Ex;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Loads one row by key and returns null when the cursor is null or has no row. For
        /// example, Select(5001) reads the row with InsViolHistID 5001; if that key does not exist,
        /// the method returns null rather than an empty object.
        /// </summary>
        public InsViolationHist Select(long InsViolHistID)
        {
            // The position of each name in this list is the index used below. InsViolHistID is 0,
            // JurisID is 4, CreatedPFID is 25 and InsSysType is 36, while ViolSeqNo and IsManual
            // come last at 37 and 38. Putting a name anywhere but the end shifts every later
            // index.
            string strSelectFields = "InsViolHistID, ViolationID, InsHistoryID, RegID, JurisID, SeqNo, ViolLocation, Floor, ViolSectID, ActRequired, IsAbated, AbateDttm, PenaltyAmt, AddPenaltyAmt, RecAmt, Reason, IsDaily, AbateDays, IsInspected, InsPFID, InsDttm, IsAppReq, IsApproved, AppPFID, AppDttm, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2, InsNo, InsType, RefID, InsDueID, ViolCodeID,InsSysType,ViolSeqNo,IsManual";
            IDataReader drInsViolationHist = null;
            InsViolationHist objInsViolationHist = null;

            try
            {
                // Unlike the write methods, Select creates its own DALUtil instead of using one
                // from the caller.
                DALUtil objDAL = new DALUtil();
                DALWhereList objDALWhereList = new DALWhereList();

                objDALWhereList.Add("InsViolHistID", Operator.EQ, InsViolHistID);

                // This GetCursor call takes the table, the field list and the where list, and the
                // reader's columns follow the order of strSelectFields.
                drInsViolationHist = objDAL.GetCursor("InsViolationHist", strSelectFields, objDALWhereList);

                // Only the first row is read; any further row is not looked at.
                if (drInsViolationHist != null && drInsViolationHist.Read())
                {
                    // The object is created only once a row exists, which is why a missing key
                    // produces the null return.
                    objInsViolationHist = new InsViolationHist();

                    // Each column is copied only when it is not DBNull, so a null column leaves
                    // the property as the new InsViolationHist starts it. The getter follows the
                    // column type: most IDs use GetInt64, flags and sequence numbers use GetInt16,
                    // and amounts use GetDecimal.
                    if (drInsViolationHist.IsDBNull(0) != true)
                    {
                        objInsViolationHist.InsViolHistID = drInsViolationHist.GetInt64(0);
                    }
                    if (drInsViolationHist.IsDBNull(1) != true)
                    {
                        objInsViolationHist.ViolationID = drInsViolationHist.GetInt64(1);
                    }
                    if (drInsViolationHist.IsDBNull(2) != true)
                    {
                        objInsViolationHist.InsHistoryID = drInsViolationHist.GetInt64(2);
                    }
                    if (drInsViolationHist.IsDBNull(3) != true)
                    {
                        objInsViolationHist.RegID = drInsViolationHist.GetInt64(3);
                    }
                    if (drInsViolationHist.IsDBNull(4) != true)
                    {
                        // JurisID is read with GetInt32, unlike the 64-bit IDs around it, which
                        // matches the int JurisID that DeleteLatestIns takes.
                        objInsViolationHist.JurisID = drInsViolationHist.GetInt32(4);
                    }
                    if (drInsViolationHist.IsDBNull(5) != true)
                    {
                        objInsViolationHist.SeqNo = drInsViolationHist.GetInt16(5);
                    }
                    if (drInsViolationHist.IsDBNull(6) != true)
                    {
                        objInsViolationHist.ViolLocation = drInsViolationHist.GetString(6);
                    }
                    if (drInsViolationHist.IsDBNull(7) != true)
                    {
                        objInsViolationHist.Floor = drInsViolationHist.GetString(7);
                    }
                    if (drInsViolationHist.IsDBNull(8) != true)
                    {
                        objInsViolationHist.ViolSectID = drInsViolationHist.GetInt64(8);
                    }
                    if (drInsViolationHist.IsDBNull(9) != true)
                    {
                        objInsViolationHist.ActRequired = drInsViolationHist.GetString(9);
                    }
                    if (drInsViolationHist.IsDBNull(10) != true)
                    {
                        objInsViolationHist.IsAbated = drInsViolationHist.GetInt16(10);
                    }
                    if (drInsViolationHist.IsDBNull(11) != true)
                    {
                        // Date columns are read with GetDateTime here, while GetViolationList
                        // converts the same columns with Convert.ToDateTime on GetValue.
                        objInsViolationHist.AbateDttm = drInsViolationHist.GetDateTime(11);
                    }
                    if (drInsViolationHist.IsDBNull(12) != true)
                    {
                        objInsViolationHist.PenaltyAmt = drInsViolationHist.GetDecimal(12);
                    }
                    if (drInsViolationHist.IsDBNull(13) != true)
                    {
                        objInsViolationHist.AddPenaltyAmt = drInsViolationHist.GetDecimal(13);
                    }
                    if (drInsViolationHist.IsDBNull(14) != true)
                    {
                        objInsViolationHist.RecAmt = drInsViolationHist.GetDecimal(14);
                    }
                    if (drInsViolationHist.IsDBNull(15) != true)
                    {
                        objInsViolationHist.Reason = drInsViolationHist.GetString(15);
                    }
                    if (drInsViolationHist.IsDBNull(16) != true)
                    {
                        objInsViolationHist.IsDaily = drInsViolationHist.GetInt16(16);
                    }
                    if (drInsViolationHist.IsDBNull(17) != true)
                    {
                        objInsViolationHist.AbateDays = drInsViolationHist.GetInt16(17);
                    }
                    if (drInsViolationHist.IsDBNull(18) != true)
                    {
                        objInsViolationHist.IsInspected = drInsViolationHist.GetInt16(18);
                    }
                    if (drInsViolationHist.IsDBNull(19) != true)
                    {
                        objInsViolationHist.InsPFID = drInsViolationHist.GetInt64(19);
                    }
                    if (drInsViolationHist.IsDBNull(20) != true)
                    {
                        objInsViolationHist.InsDttm = drInsViolationHist.GetDateTime(20);
                    }
                    if (drInsViolationHist.IsDBNull(21) != true)
                    {
                        objInsViolationHist.IsAppReq = drInsViolationHist.GetInt16(21);
                    }
                    if (drInsViolationHist.IsDBNull(22) != true)
                    {
                        objInsViolationHist.IsApproved = drInsViolationHist.GetInt16(22);
                    }
                    if (drInsViolationHist.IsDBNull(23) != true)
                    {
                        objInsViolationHist.AppPFID = drInsViolationHist.GetInt64(23);
                    }
                    if (drInsViolationHist.IsDBNull(24) != true)
                    {
                        objInsViolationHist.AppDttm = drInsViolationHist.GetDateTime(24);
                    }
                    if (drInsViolationHist.IsDBNull(25) != true)
                    {
                        // CreatedPFID and CreatedDttm are read here, although no method in this
                        // class writes them.
                        objInsViolationHist.CreatedPFID = drInsViolationHist.GetInt64(25);
                    }
                    if (drInsViolationHist.IsDBNull(26) != true)
                    {
                        objInsViolationHist.CreatedDttm = drInsViolationHist.GetDateTime(26);
                    }
                    if (drInsViolationHist.IsDBNull(27) != true)
                    {
                        objInsViolationHist.ModifiedPFID = drInsViolationHist.GetInt64(27);
                    }
                    if (drInsViolationHist.IsDBNull(28) != true)
                    {
                        objInsViolationHist.ModifiedDttm = drInsViolationHist.GetDateTime(28);
                    }
                    if (drInsViolationHist.IsDBNull(29) != true)
                    {
                        objInsViolationHist.Custom1 = drInsViolationHist.GetString(29);
                    }
                    if (drInsViolationHist.IsDBNull(30) != true)
                    {
                        objInsViolationHist.Custom2 = drInsViolationHist.GetString(30);
                    }
                    if (drInsViolationHist.IsDBNull(31) != true)
                    {
                        objInsViolationHist.InsNo = drInsViolationHist.GetInt64(31);
                    }
                    if (drInsViolationHist.IsDBNull(32) != true)
                    {
                        objInsViolationHist.InsType = drInsViolationHist.GetString(32);
                    }
                    if (drInsViolationHist.IsDBNull(33) != true)
                    {
                        objInsViolationHist.RefID = drInsViolationHist.GetInt64(33);
                    }
                    if (drInsViolationHist.IsDBNull(34) != true)
                    {
                        objInsViolationHist.InsDueID = drInsViolationHist.GetInt64(34);
                    }
                    if (drInsViolationHist.IsDBNull(35) != true)
                    {
                        objInsViolationHist.ViolCodeID = drInsViolationHist.GetInt64(35);
                    }
                    if (drInsViolationHist.IsDBNull(36) != true)
                    {
                        objInsViolationHist.InsSysType = drInsViolationHist.GetInt32(36);
                    }
                    // ViolSeqNo and IsManual are read last because they sit at the end of
                    // strSelectFields, even though Insert and Update send them right after SeqNo.
                    if (drInsViolationHist.IsDBNull(37) != true)
                    {
                        objInsViolationHist.ViolSeqNo = drInsViolationHist.GetInt16(37);
                    }
                    if (drInsViolationHist.IsDBNull(38) != true)
                    {
                        objInsViolationHist.IsManual = drInsViolationHist.GetInt16(38);
                    }
                }

                // The reader is closed here only when the DALUtil reports UseGlobalConnection and
                // the reader is still open; a null reader or an already closed one is left alone.
                if (objDAL.UseGlobalConnection && drInsViolationHist != null && drInsViolationHist.IsClosed == false)
                    drInsViolationHist.Close();
            }
            catch (ZENDATROException Ex)
            {
                throw Ex;
            }
            catch (Exception e)
            {
                throw e;
            }
            // Null unless a row was read.
            return objInsViolationHist;
        }


        /// <summary>
        /// Lists the violation history rows for one inspection history, registration and
        /// jurisdiction, reading 30 columns. For RegID 12, JurisID 3 and InsHistoryID 77, the
        /// filter becomes "Where IV.InsHistoryID=77 AND IV.RegID = 12 AND IV.JurisID = 3". The
        /// result is null when GetCursor returns null, and an empty list when no rows match.
        /// </summary>
        public InsViolationHistList GetViolationList(long RegID, long JurisID, long InsHistoryID)
        {
            DALUtil objDAL = new DALUtil();
            // The order here, not the order used in Select, sets the indexes below. RefID, InsNo,
            // InsType and InsDueID sit at 6 to 9, before Floor at 10. InsHistoryID, the created
            // and modified fields, Custom1, Custom2, ViolCodeID and InsSysType are not selected,
            // so the returned objects never get them set.
            string strSQL = "Select IV.InsViolHistID, IV.ViolationID, IV.RegID, IV.JurisID, IV.SeqNo, IV.ViolLocation, IV.RefID, IV.InsNo, IV.InsType, IV.InsDueID, ";
            strSQL += "IV.Floor, IV.ViolSectID,IV.ActRequired,IV.IsAbated, IV.AbateDttm,IV.PenaltyAmt , ";
            strSQL += "IV.AddPenaltyAmt, IV.RecAmt, IV.Reason, IV.IsDaily, ";
            strSQL += "IV.AbateDays, IV.IsInspected, IV.InsPFID,IV.InsDttm, IV.IsAppReq, IV.IsApproved, IV.AppPFID, IV.AppDttm,IV.ViolSeqNo,IV.IsManual ";
            strSQL += "From InsViolationHist IV ";
            // The three filters are joined with AND, so a row must match all of them to be listed.
            strSQL += "Where IV.InsHistoryID=" + InsHistoryID.ToString() + " AND IV.RegID = " + RegID.ToString() + " AND IV.JurisID = " + JurisID.ToString();
            IDataReader drResultSet = null;
            InsViolationHistList objInsViolationHistList = null;
            try
            {
                // This GetCursor call takes the whole SQL string, rather than building a query
                // from a table and a where list as Select does.
                drResultSet = objDAL.GetCursor(strSQL);

                if (drResultSet != null)
                {
                    // The list is created only when a reader exists, so callers must check for
                    // null as well as for zero items.
                    objInsViolationHistList = new InsViolationHistList();
                    // Each row read yields one new InsViolationHist, which is added to the list
                    // after all 30 columns are handled.
                    while (drResultSet.Read())
                    {
                        InsViolationHist objInsViolationHist = new InsViolationHist();
                        // Every assignment in the loop is guarded by DALUtil.IsValueNull on that
                        // column's value, with the getter chosen by column type as in Select.
                        if (DALUtil.IsValueNull(drResultSet.GetValue(0)) == true)
                            objInsViolationHist.InsViolHistID = drResultSet.GetInt64(0);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(1)) == true)
                            objInsViolationHist.ViolationID = drResultSet.GetInt64(1);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(2)) == true)
                            objInsViolationHist.RegID = drResultSet.GetInt64(2);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(3)) == true)
                            objInsViolationHist.JurisID = drResultSet.GetInt32(3);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(4)) == true)
                            objInsViolationHist.SeqNo = drResultSet.GetInt16(4);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(5)) == true)
                            objInsViolationHist.ViolLocation = drResultSet.GetString(5);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(6)) == true)
                            objInsViolationHist.RefID = drResultSet.GetInt64(6);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(7)) == true)
                            objInsViolationHist.InsNo = drResultSet.GetInt64(7);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(8)) == true)
                            objInsViolationHist.InsType = drResultSet.GetString(8);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(9)) == true)
                            objInsViolationHist.InsDueID = drResultSet.GetInt64(9);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(10)) == true)
                            objInsViolationHist.Floor = drResultSet.GetString(10);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(11)) == true)
                            objInsViolationHist.ViolSectID = drResultSet.GetInt64(11);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(12)) == true)
                            objInsViolationHist.ActRequired = drResultSet.GetString(12);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(13)) == true)
                            objInsViolationHist.IsAbated = drResultSet.GetInt16(13);
                        // Dates here go through Convert.ToDateTime on the raw value instead of
                        // GetDateTime.
                        if (DALUtil.IsValueNull(drResultSet.GetValue(14)) == true)
                            objInsViolationHist.AbateDttm = Convert.ToDateTime(drResultSet.GetValue(14));
                        if (DALUtil.IsValueNull(drResultSet.GetValue(15)) == true)
                            objInsViolationHist.PenaltyAmt = drResultSet.GetDecimal(15);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(16)) == true)
                            objInsViolationHist.AddPenaltyAmt = drResultSet.GetDecimal(16);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(17)) == true)
                            objInsViolationHist.RecAmt = drResultSet.GetDecimal(17);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(18)) == true)
                            objInsViolationHist.Reason = drResultSet.GetString(18);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(19)) == true)
                            objInsViolationHist.IsDaily = drResultSet.GetInt16(19);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(20)) == true)
                            objInsViolationHist.AbateDays = drResultSet.GetInt16(20);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(21)) == true)
                            objInsViolationHist.IsInspected = drResultSet.GetInt16(21);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(22)) == true)
                            objInsViolationHist.InsPFID = drResultSet.GetInt32(22);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(23)) == true)
                            objInsViolationHist.InsDttm = Convert.ToDateTime(drResultSet.GetValue(23));
                        if (DALUtil.IsValueNull(drResultSet.GetValue(24)) == true)
                            objInsViolationHist.IsAppReq = drResultSet.GetInt16(24);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(25)) == true)
                            objInsViolationHist.IsApproved = drResultSet.GetInt16(25);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(26)) == true)
                            objInsViolationHist.AppPFID = drResultSet.GetInt32(26);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(27)) == true)
                            objInsViolationHist.AppDttm = Convert.ToDateTime(drResultSet.GetValue(27));
                        // Indexes 28 and 29 are ViolSeqNo and IsManual, the last two names in
                        // strSQL.
                        if (DALUtil.IsValueNull(drResultSet.GetValue(28)) == true)
                            objInsViolationHist.ViolSeqNo = drResultSet.GetInt16(28);
                        if (DALUtil.IsValueNull(drResultSet.GetValue(29)) == true)
                            objInsViolationHist.IsManual = drResultSet.GetInt16(29);
                        // The add happens whichever columns were set, so the list keeps the rows
                        // in the order the reader returned them.
                        objInsViolationHistList.Add(objInsViolationHist);
                    }
                }
                // The same closing rule as in Select: the reader is closed only with
                // UseGlobalConnection and only while it is still open.
                if (objDAL.UseGlobalConnection && drResultSet != null && drResultSet.IsClosed == false)
                    drResultSet.Close();
            }
            catch (ZENDATROException Ex)
            {
                // Only ZENDATROException is caught and raised again; any other exception leaves
                // the method with no handler here.
                throw Ex;
            }
            // Null when GetCursor gave no reader; otherwise the list, which may be empty.
            return objInsViolationHistList;
        }


        /// <summary>
        /// This Function will get the count of the unabated violations based on RegID and
        /// InsHistoryID
        /// </summary>
        public int GetViolationHistCount(long RegID, long HistoryID)
        {
            // Counts rows through GetUniq on a DALUtil that the method creates and closes in the
            // finally block. For RegID 12 and HistoryID 77, the filter reads "RegID ='12' AND
            // InsHistoryId='77' AND IsAbated = 0".
            try
            {
                DALUtil objDAL = new DALUtil();
                // COUNT over ViolationID counts only rows where that column is not null, as
                // standard SQL defines it.
                string strSQL = "SELECT Count(ViolationID) From InsViolationHist  ";
                // Only rows with IsAbated equal to 0 are counted, so abated rows and rows whose
                // IsAbated is null are left out.
                strSQL += "\tWHERE RegID ='" + RegID.ToString() + "' AND InsHistoryId='" + HistoryID.ToString() + "' AND IsAbated = 0 ";
                try
                {
                    object objRetValue = null;
                    objRetValue = objDAL.GetUniq(strSQL);
                    // A null result from GetUniq is reported as -1, so callers can tell "no value"
                    // apart from a real count of 0.
                    if (objRetValue != null)
                        return Convert.ToInt32(objRetValue);
                    else
                        return -1;
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    // The finally block runs after either return statement above, so the DALUtil
                    // is closed on a normal return as well as on an exception.
                    objDAL.Close();
                }
            }
            catch (Exception e)
            {
                // The outer handler also catches failures from creating the DALUtil or building
                // the SQL, and raises them again.
                throw e;
            }
        }

        /// <summary>
        /// Deletes the InsViolationHist rows of one inspection history within one jurisdiction
        /// through the caller's DALUtil; RegID plays no part. For JurisID 3 and InsHistoryID 77,
        /// the statement is "Delete from InsViolationHist where InsHistoryID = 77 AND JurisID = 3".
        /// </summary>
        public void DeleteLatestIns(ref DALUtil objDAL, int JurisID, long InsHistoryID)
        {
            try
            {
                String strSQL = "";
                strSQL = "Delete from InsViolationHist where InsHistoryID = " + InsHistoryID.ToString() + " AND JurisID = " + JurisID.ToString();
                // The delete statement is run through GetUniq and its return value is discarded,
                // so the method reports no count of removed rows.
                objDAL.GetUniq(strSQL);
            }
            catch (ZENDATROException ex)
            {
                // On a ZENDATROException the shared DALUtil is aborted before the exception is raised
                // again. Other exceptions are raised again without that call.
                objDAL.Abort();
                throw ex;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

    }


}
