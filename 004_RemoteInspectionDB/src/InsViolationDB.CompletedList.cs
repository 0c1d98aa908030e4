/*
 * Loads every inspection-violation row stored under one registration ID and returns them as an
 * InsViolationList of InsViolation objects. The method builds one SELECT over the InsViolation
 * table, asks DALUtil for a data reader, and copies each row's columns into a new InsViolation by
 * position. Each property is set only when the matching guard succeeds, so anything not set keeps
 * the default of a fresh InsViolation. The reader is closed afterwards only when the DALUtil
 * instance reports UseGlobalConnection. Errors from the query or the mapping are rethrown to the
 * caller.
 */
using Belrinia.Global.Device.DAL;
using System;
using Belrinia.Global.Device;
using System.Data;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
    public partial class InsViolationDB
    {
        /// <summary>
        /// Returns null when GetCursor gives no reader, and an empty list when the reader has no
        /// rows. Otherwise the list has one InsViolation per row, in the order the reader delivers
        /// them. RegID is the only filter.
        /// </summary>
        public InsViolationList GetInspectionCompletedViolList(Int64 RegID)
        {
            // A fresh DALUtil is made on each call. Its UseGlobalConnection flag later decides
            // whether this method closes the reader itself.
            DALUtil _dbConnect = new DALUtil();
            InsViolationList oInsViolationList = null;
            // This first instance is replaced at the top of every loop pass and is never added to
            // the list.
            InsViolation oInsViolation = new InsViolation();
            IDataReader cur = null;
            String sSQLCMD = "";

            try
            {
                // The column order here fixes every index used below, from 0 to 59. For example,
                // InsNo is the thirtieth column and so is read with index 29. Inserting or
                // removing a column shifts all later indices and breaks the typed reads. FloorID
                // is selected twice, at positions 39 and 46. There is no ORDER BY, so row order
                // depends on the database.
                sSQLCMD = "Select IV.ViolationID, IV.RegID, IV.JurisID, IV.SeqNo, IV.ViolLocation,IV. Floor, IV.ViolSectID,  IV.ActRequired, IV.IsAbated, IV.AbateDttm, IV.PenaltyAmt, IV.AddPenaltyAmt, IV.RecAmt, IV.Reason, IV.IsDaily," +
                    "IV.AbateDays, IV.IsInspected, IV.InsPFID, IV.InsDttm, IV.IsAppReq, IV.IsApproved,IV. AppPFID, IV.AppDttm, IV.CreatedPFID, IV.CreatedDttm, IV.ModifiedPFID, IV.ModifiedDttm, IV.Custom1, IV.Custom2," +
                  "IV.InsNo,IV.InsType,IV.RefID,IV.InsDueID,IV.ViolCodeID,IV.InsPFID1,IV.InsSysType,IV.ActionID,IV.Category,IV.ActionPrint," +
                    "  IV.FloorID,IV.ViolCode,IV.ViolDescr,IV.ViolLocationDescr,IV.IsVoid,IV.IsPrintViolDescr,IV.IsRecurring , IV. FloorID " +
                  ",  IV.IsImminentHazard, IV.IsPremVacated, IV.IsPremClosed, IV.IsPremRemoved, IV.IHRemoved, IV.IHDeadLineDate , IV.IHDeadLineTime, IV.IsTimeExt, IV.TimeExtDttm, IV.Severity,IV.ChecklistID,IV.ViolSeqNo,IV.IsManual " +
                    "  from InsViolation IV   where IV.RegID= " + RegID;
                // GetCursor receives the full SQL text. The result is checked for null before any
                // row is read.
                cur = _dbConnect.GetCursor(sSQLCMD);
                if (cur != null)
                {
                    // The list is created only once a reader exists. This is why a null reader
                    // yields a null result rather than an empty list.
                    oInsViolationList = new InsViolationList();
                    while (cur.Read())
                    {
                       // A new object per row keeps each list entry separate. Reusing one instance
                       // would leave every entry pointing at the last row's values.
                       oInsViolation = new InsViolation();
                        // Every column follows this pattern: the property is assigned only when
                        // DALUtil.IsValueNull returns true for the raw value. The typed getter
                        // must match the column's stored type, or the reader will usually throw
                        // InvalidCastException.
                        if (DALUtil.IsValueNull(cur.GetValue(0)))
                        {
                            oInsViolation.ViolationID = cur.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(1)))
                        {
                            oInsViolation.RegID = cur.GetInt64(1);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(2)))
                        {
                            oInsViolation.JurisID = cur.GetInt32(2);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(3)))
                        {
                            // SeqNo is read as a 16-bit integer, so the column must hold a small
                            // integer type.
                            oInsViolation.SeqNo = cur.GetInt16(3);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(4)))
                        {
                            oInsViolation.ViolLocation = cur.GetString(4);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(5)))
                        {
                            oInsViolation.Floor = cur.GetString(5);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(6)))
                        {
                            oInsViolation.ViolSectID = cur.GetInt64(6);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(7)))
                        {
                            oInsViolation.ActRequired = cur.GetString(7);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(8)))
                        {
                            oInsViolation.IsAbated = cur.GetInt16(8);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(9)))
                        {
                            // Date columns are read with GetValue and passed to Convert.ToDateTime
                            // instead of GetDateTime. Any value Convert can turn into a DateTime
                            // is accepted, including a parseable string.
                            oInsViolation.AbateDttm = Convert.ToDateTime(cur.GetValue(9));
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(10)))
                        {
                            // Money amounts use GetDecimal, so a column stored as a floating type
                            // would need a different getter.
                            oInsViolation.PenaltyAmt = cur.GetDecimal(10);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(11)))
                        {
                            oInsViolation.AddPenaltyAmt = cur.GetDecimal(11);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(12)))
                        {
                            oInsViolation.RecAmt = cur.GetDecimal(12);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(13)))
                        {
                            oInsViolation.Reason = cur.GetString(13);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(14)))
                        {
                            oInsViolation.IsDaily = cur.GetInt16(14);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(15)))
                        {
                            oInsViolation.AbateDays = cur.GetInt16(15);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(16)))
                        {
                            oInsViolation.IsInspected = cur.GetInt16(16);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(17)))
                        {
                            oInsViolation.InsPFID = cur.GetInt64(17);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(18)))
                        {
                            oInsViolation.InsDttm = Convert.ToDateTime(cur.GetValue(18));
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(19)))
                        {
                            oInsViolation.IsAppReq = cur.GetInt16(19);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(20)))
                        {
                            oInsViolation.IsApproved = cur.GetInt16(20);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(21)))
                        {
                            oInsViolation.AppPFID = cur.GetInt64(21);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(22)))
                        {
                            oInsViolation.AppDttm = Convert.ToDateTime(cur.GetValue(22));
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(23)))
                        {
                            oInsViolation.CreatedPFID = cur.GetInt64(23);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(24)))
                        {
                            oInsViolation.CreatedDttm = Convert.ToDateTime(cur.GetValue(24));
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(25)))
                        {
                            oInsViolation.ModifiedPFID = cur.GetInt64(25);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(26)))
                        {
                            oInsViolation.ModifiedDttm = Convert.ToDateTime(cur.GetValue(26));
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(27)))
                        {
                            oInsViolation.Custom1 = cur.GetString(27);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(28)))
                        {
                            oInsViolation.Custom2 = cur.GetString(28);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(29)))
                        {
                            oInsViolation.InsNo = cur.GetInt64(29);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(30)))
                        {
                            oInsViolation.InsType = cur.GetString(30);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(31)))
                        {
                            oInsViolation.RefID = cur.GetInt64(31);
                        }
                        // Only InsDueID uses a direct check instead of DALUtil.IsValueNull. It is
                        // assigned when the value is neither DBNull nor null.
                        if ((cur[32] != DBNull.Value && cur[32] != null))
                        {
                          oInsViolation.InsDueID = cur.GetInt64(32);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(33)))
                        {
                            oInsViolation.ViolCodeID = cur.GetInt64(33);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(34)))
                        {
                            oInsViolation.InsPFID1 = cur.GetInt64(34);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(35)))
                        {
                            // InsSysType is read as a 32-bit integer, unlike the 64-bit ID columns
                            // around it.
                            oInsViolation.InsSysType = cur.GetInt32(35);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(36)))
                        {
                            oInsViolation.ActionID = cur.GetInt64(36);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(37)))
                        {
                            oInsViolation.Category = cur.GetString(37);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(38)))
                        {
                            oInsViolation.ActionPrint = cur.GetString(38);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(39)))
                        {
                            oInsViolation.FloorID = cur.GetInt64(39);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(40)))
                        {
                            oInsViolation.ViolCode = cur.GetString(40);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(41)))
                        {
                            oInsViolation.ViolDescr = cur.GetString(41);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(42)))
                        {
                            oInsViolation.ViolLocationDescr = cur.GetString(42);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(43)))
                        {
                            oInsViolation.IsVoid = cur.GetInt16(43);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(44)))
                        {
                            oInsViolation.IsPrintViolDescr = cur.GetInt16(44);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(45)))
                        {
                            oInsViolation.IsRecurring = cur.GetInt16(45);
                        }
                       
                        // Position 46 is the second FloorID column in the SELECT. This assignment
                        // overwrites the value set from position 39 with the same row value.
                        if (DALUtil.IsValueNull(cur.GetValue(46)))
                        {
                            oInsViolation.FloorID = cur.GetInt64(46);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(47)))
                        {
                            oInsViolation.IsImminentHazard = cur.GetInt16(47);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(48)))
                        {
                            oInsViolation.IsPremVacated = cur.GetInt16(48);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(49)))
                        {
                            oInsViolation.IsPremClosed = cur.GetInt16(49);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(50)))
                        {
                            oInsViolation.IsPremRemoved = cur.GetInt16(50);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(51)))
                        {
                            // IHRemoved is read as a string, not a 16-bit flag like the
                            // neighbouring premises columns.
                            oInsViolation.IHRemoved = cur.GetString(51);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(52)))
                        {
                            oInsViolation.IHDeadLineDate = Convert.ToDateTime(cur.GetValue(52));
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(53)))
                        {
                            // IHDeadLineTime is kept as a string, apart from the IHDeadLineDate
                            // DateTime read just above.
                            oInsViolation.IHDeadLineTime = cur.GetString(53);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(54)))
                        {
                            oInsViolation.IsTimeExt = cur.GetInt16(54);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(55)))
                        {
                            oInsViolation.TimeExtDttm = Convert.ToDateTime(cur.GetValue(55));
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(56)))
                        {
                            // The Severity column fills the SeverityCode property, so the SQL name
                            // and the property name differ here.
                            oInsViolation.SeverityCode = cur.GetString(56);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(57)))
                        {
                            // ChecklistID from the SQL maps to the CheckListID property.
                            oInsViolation.CheckListID = cur.GetInt64(57);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(58)))
                        {
                            oInsViolation.ViolSeqNo = cur.GetInt16(58);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(59)))
                        {
                            oInsViolation.IsManual = cur.GetInt16(59);
                        }
                        // The object is added only after all sixty columns have been processed. An
                        // exception on any column ends the whole call before this row is added.
                        oInsViolationList.Add(oInsViolation);
                    }
                }
                // The reader is closed here only when UseGlobalConnection is true and the reader
                // is still open. In every other case it is left as GetCursor returned it.
                if (_dbConnect.UseGlobalConnection && cur != null && !cur.IsClosed)
                {
                    cur.Close();
                }
            }
            catch (Exception ex)
            {
                // The caught exception is thrown again unchanged. The closing step above is
                // skipped on this path, and the caller gets no partial list.
                throw ex;
            }
            // This is null if no reader was obtained; otherwise it is the list filled in the loop.
            return oInsViolationList;
        }

    }
}
