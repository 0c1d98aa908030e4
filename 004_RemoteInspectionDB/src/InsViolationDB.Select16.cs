/*
 * Loads one inspection violation by its ID. It builds a single SQL query that joins the violation
 * row to five lookup rows in coded, runs it through DALUtil.GetCursor, and copies the first
 * returned row into a new InsViolation column by column. Values are read by ordinal position, so
 * the order of the select list and the reader indexes must stay in step. Each property is set only
 * when DALUtil.IsValueNull returns true for its column; otherwise it keeps whatever the
 * InsViolation constructor gave it. An open reader is closed before the method leaves, and
 * exceptions are rethrown to the caller.
 */
using ZENDATRO.Phoenix.Object.Inspection;
using System;
using System.Data;
using Belrinia.Global.Device.DAL;
using Belrinia.Global.Device;

namespace RemoteInspection.DB
{
    public partial class InsViolationDB
    {
        /// <summary>
        /// Returns the populated InsViolation, or null when the cursor is null or yields no row.
        /// Only the first row is read, even if more than one row comes back.
        /// </summary>
        public InsViolation Select16(Int64 ViolationID)
        {
            // The select list fixes the ordinals used below: 0–26 are InsViolation columns, 27 and
            // 28 are the floor and category descriptions, 29–47 are further InsViolation columns,
            // 48 and 49 are the location and inspection-type descriptions, 50–59 are InsViolation
            // columns, and 60 is the severity description. Inserting a column in the middle shifts
            // every later index, so each affected GetXxx call must be renumbered. Every lookup is
            // a left outer join on trimmed code value, the row's JurisID and a fixed codeid. A
            // violation with no matching code row is still returned, with that description column
            // null. The Int64 ID is appended as its decimal text.
            string sSQL = @"Select " +
                          " IV.ViolationID, IV.RegID, IV.JurisID, IV.SeqNo," +
                          "IV.ViolLocation, IV.Floor, IV.ViolSectID, IV.ActRequired, " +
                          "IV.IsAbated, IV.AbateDttm, IV.PenaltyAmt, IV.AddPenaltyAmt, " +
                          "IV.RecAmt, IV.Reason, IV.IsDaily, IV.AbateDays, " +
                          "IV.IsInspected, IV.InsPFID, IV.InsDttm, IV.IsAppReq, IV.IsApproved, " +
                          "IV.AppPFID, IV.AppDttm, IV.CreatedPFID, IV.CreatedDttm, " +
                          "IV.ModifiedPFID, IV.ModifiedDttm, cd.description , cd1.Description , " +
                          "IV.InsNo, IV.InsType, IV.RefID, IV.InsDueID, IV.ViolCodeID, IV.InsPFID1, IV.InsSysType, IV.CheckListID, IV.ActionID, IV.Category, IV.ActionPrint, IV.FloorID, IV.ViolCode, IV.ViolLocationDescr, IV.IsVoid, IV.IsPrintViolDescr, " +
                          "IV.IsRecurring, IV.ViolDescr , IV.DeviceDB , Cd2.description , Cd3.description,  " +
                          "IV.IsImminentHazard, IV.IsPremVacated, IV.IsPremClosed, IV.IsPremRemoved, IV.IHRemoved, IV.IHDeadLineDate , IV.IHDeadLineTime , IV.IsTimeExt, IV.TimeExtDttm," +
                          "IV.Severity, Cd4.description " +

                          " from Insviolation IV left outer join coded cd  on trim(iv.Floor) = trim(cd.codevalue) and iv.jurisid = cd.jurisid and cd.codeid = 5712 " +
                          "left outer join coded cd2  on trim(iv.ViolLocation) = trim(cd2.codevalue) and iv.jurisid = cd2.jurisid and cd2.codeid = 4522 " +
                          "left outer join coded cd3  on trim(iv.InsType) = trim(cd3.codevalue) and iv.jurisid = cd3.jurisid and cd3.codeid = 2911 " +
                          "left outer join coded cd1 on trim(iv.category) = trim(cd1.CodeValue) and iv.JurisID = cd1.JurisID and cd1.codeid = 5123 " +
                          "left outer join coded cd4 on trim(iv.Severity) = trim(cd4.CodeValue) and iv.JurisID = cd4.JurisID and cd4.codeid = 2664 " +
                          " where  iv.violationid = " + ViolationID.ToString();

            // Declared outside the try so that the finally block can close whatever reader was
            // opened.
            IDataReader reader = null;
            // Stays null unless a row is read, and that null is what the method returns.
            InsViolation ivObject = null;

            try
            {
                // A new DALUtil is made for each call; its UseGlobalConnection flag decides below
                // whether the reader is also closed inside the try.
                DALUtil util = new DALUtil();
                reader = util.GetCursor(sSQL);

                // The null check comes first so that Read is never called on a missing cursor. If
                // Read returns false, ivObject stays null.
                if (reader != null && reader.Read())
                {
                    // The object is created only once a row exists, so callers can tell "not
                    // found" from an empty record.
                    ivObject = new InsViolation();

                    // Same pattern for every column from here on: test the value with
                    // DALUtil.IsValueNull, then read it with a typed getter. If the provider
                    // cannot return the column as that type (for example GetInt16 on a wider
                    // numeric), the getter throws, and the catch blocks pass the exception on.
                    if (DALUtil.IsValueNull(reader.GetValue(0)))
                    {
                        ivObject.ViolationID = reader.GetInt64(0);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(0)))
                    {
                        ivObject.ViolationID = reader.GetInt64(0);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(1)))
                    {
                        ivObject.RegID = reader.GetInt64(1);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(2)))
                    {
                        ivObject.JurisID = reader.GetInt32(2);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(3)))
                    {
                        ivObject.SeqNo = reader.GetInt16(3);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(4)))
                    {
                        ivObject.ViolLocation = reader.GetString(4);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(5)))
                    {
                        ivObject.Floor = reader.GetString(5);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(6)))
                    {
                        ivObject.ViolSectID = reader.GetInt64(6);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(7)))
                    {
                        ivObject.ActRequired = reader.GetString(7);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(8)))
                    {
                        ivObject.IsAbated = reader.GetInt16(8);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(9)))
                    {
                        // Dates go through Convert.ToDateTime on the raw value rather than
                        // GetDateTime. Any value that converts to DateTime is accepted, such as a
                        // DateTime or a parseable string.
                        ivObject.AbateDttm = Convert.ToDateTime(reader.GetValue(9));
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(10)))
                    {
                        ivObject.PenaltyAmt = reader.GetDecimal(10);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(11)))
                    {
                        ivObject.AddPenaltyAmt = reader.GetDecimal(11);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(12)))
                    {
                        ivObject.RecAmt = reader.GetDecimal(12);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(13)))
                    {
                        ivObject.Reason = reader.GetString(13);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(14)))
                    {
                        ivObject.IsDaily = reader.GetInt16(14);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(15)))
                    {
                        ivObject.AbateDays = reader.GetInt16(15);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(16)))
                    {
                        ivObject.IsInspected = reader.GetInt16(16);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(17)))
                    {
                        ivObject.InsPFID = reader.GetInt64(17);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(18)))
                    {
                        ivObject.InsDttm = Convert.ToDateTime(reader.GetValue(18));
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(19)))
                    {
                        ivObject.IsAppReq = reader.GetInt16(19);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(20)))
                    {
                        ivObject.IsApproved = reader.GetInt16(20);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(21)))
                    {
                        ivObject.AppPFID = reader.GetInt64(21);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(22)))
                    {
                        ivObject.AppDttm = Convert.ToDateTime(reader.GetValue(22));
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(23)))
                    {
                        ivObject.CreatedPFID = reader.GetInt64(23);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(24)))
                    {
                        ivObject.CreatedDttm = Convert.ToDateTime(reader.GetValue(24));
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(25)))
                    {
                        ivObject.ModifiedPFID = reader.GetInt64(25);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(26)))
                    {
                        ivObject.ModifiedDttm = Convert.ToDateTime(reader.GetValue(26));
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(27)))
                    {
                        // Ordinal 27 is cd.description, the floor code's text from coded, not a
                        // column of Insviolation. It is null when the trimmed Floor matches no row
                        // for that jurisdiction.
                        ivObject.FloorDescr = reader.GetString(27);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(28)))
                    {
                        // Ordinal 28 is cd1.Description, the text for the Category code at ordinal
                        // 38.
                        ivObject.CategoryDescr = reader.GetString(28);
                    }

                    if (DALUtil.IsValueNull(reader.GetValue(29)))
                    {
                        ivObject.InsNo = reader.GetInt64(29);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(30)))
                    {
                        ivObject.InsType = reader.GetString(30);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(31)))
                    {
                        ivObject.RefID = reader.GetInt64(31);
                    }
                    // This column alone is tested directly: InsDueID is set only when the value is
                    // neither DBNull.Value nor a null reference.
                    if (reader[32] != DBNull.Value && reader[32] != null)
                    {
                        ivObject.InsDueID = reader.GetInt64(32);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(33)))
                    {
                        ivObject.ViolCodeID = reader.GetInt64(33);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(34)))
                    {
                        ivObject.InsPFID1 = reader.GetInt64(34);
                    }

                    if (DALUtil.IsValueNull(reader.GetValue(35)))
                    {
                        ivObject.InsSysType = reader.GetInt32(35);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(36)))
                    {
                        ivObject.CheckListID = reader.GetInt64(36);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(37)))
                    {
                        ivObject.ActionID = reader.GetInt64(37);
                    }

                    if (DALUtil.IsValueNull(reader.GetValue(38)))
                    {
                        ivObject.Category = reader.GetString(38);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(39)))
                    {
                        ivObject.ActionPrint = reader.GetString(39);
                    }

                    if (DALUtil.IsValueNull(reader.GetValue(40)))
                    {
                        ivObject.FloorID = reader.GetInt64(40);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(41)))
                    {
                        ivObject.ViolCode = reader.GetString(41);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(42)))
                    {
                        ivObject.ViolLocationDescr = reader.GetString(42);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(43)))
                    {
                        ivObject.IsVoid = reader.GetInt16(43);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(44)))
                    {
                        ivObject.IsPrintViolDescr = reader.GetInt16(44);
                    }

                    if (DALUtil.IsValueNull(reader.GetValue(45)))
                    {
                        ivObject.IsRecurring = reader.GetInt16(45);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(46)))
                    {
                        ivObject.ViolDescr = reader.GetString(46);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(47)))
                    {
                        // The DeviceDB column goes into the IsDeviceDB property as a 16-bit
                        // integer.
                        ivObject.IsDeviceDB = reader.GetInt16(47);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(48)))
                    {
                        // Ordinal 48 is cd2.description, the text for the ViolLocation code at
                        // ordinal 4. It is stored in Custom1.
                        ivObject.Custom1 = reader.GetString(48);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(49)))
                    {
                        // Ordinal 49 is cd3.description, the text for the InsType code at ordinal
                        // 30. It is stored in Custom2.
                        ivObject.Custom2 = reader.GetString(49);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(50)))
                    {
                        ivObject.IsImminentHazard = reader.GetInt16(50);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(51)))
                    {
                        ivObject.IsPremVacated = reader.GetInt16(51);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(52)))
                    {
                        ivObject.IsPremClosed = reader.GetInt16(52);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(53)))
                    {
                        ivObject.IsPremRemoved = reader.GetInt16(53);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(54)))
                    {
                        ivObject.IHRemoved = reader.GetString(54);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(55)))
                    {
                        ivObject.IHDeadLineDate = Convert.ToDateTime(reader.GetValue(55));
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(56)))
                    {
                        // The deadline time is kept as a string, apart from the date read at
                        // ordinal 55.
                        ivObject.IHDeadLineTime = reader.GetString(56);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(57)))
                    {
                        ivObject.IsTimeExt = reader.GetInt16(57);
                    }
                    if (DALUtil.IsValueNull(reader.GetValue(58)))
                    {
                        ivObject.TimeExtDttm = Convert.ToDateTime(reader.GetValue(58));
                    }

                    if (DALUtil.IsValueNull(reader.GetValue(59)))
                    {
                        // Ordinal 59 is the raw Severity code. Ordinal 60, read next, is its
                        // description joined from coded through cd4.
                        ivObject.SeverityCode = reader.GetString(59);
                    }

                    if (DALUtil.IsValueNull(reader.GetValue(60)))
                    {
                        // Ordinal 60 is the last column in the select list, so any column added to
                        // the query must be read from index 61 onward.
                        ivObject.SeverityDesc = reader.GetString(60);
                    }
                 
                }

                // The reader is closed here when the utility is using its global connection, and
                // by the finally block on every other path.
                if (util.UseGlobalConnection)
                {
                    // The IsClosed check keeps Close from being called on a reader that is already
                    // closed.
                    if (!reader.IsClosed)
                        reader.Close();
                }
            }
            catch (ZENDATROException ex)
            {
                // ZENDATROException is caught and rethrown. The general handler below passes on all
                // other exceptions the same way.
                throw ex;
            }
            catch (Exception ex1)
            {
                throw ex1;
            }
            finally
            {
                // Closes the reader on the paths the global-connection branch did not cover,
                // including when an exception was thrown after GetCursor returned. If GetCursor
                // itself threw, the reader is null and nothing is closed.
                if (reader != null && !reader.IsClosed)
                    reader.Close();
            }

            // Reached only when no exception was thrown. The value is null when no row was found,
            // and the populated object otherwise.
            return ivObject;
        }


    }
}
