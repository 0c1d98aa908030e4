/*
 * Reads and maintains inspection violation rows for a registration. One method maps every column
 * of the InsViolation rows for a RegID into InsViolation objects. Others find inspection-due ids
 * in insduetemp, work out sequence numbers from MAX queries over insviolation and
 * insviolationtemp, and delete or reset violation rows by their DeviceDB flag. Each query is built
 * by joining numeric ids and string values passed through EscapeSql, then given to a DALUtil:
 * methods taking it by ref work on the caller's instance so their calls share it, while the rest
 * create their own. GetInsTypesToLoad only does string work on comma-separated type lists.
 */
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using System;
using System.Data;
using System.Linq;
using System.Text;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
    public partial class InsViolationDB
    {

        #region "GetInspectionCompletedViolList16"
        /// <summary>
        /// Get Inspection Violation list for Specific Inspection
        /// </summary>
        /// <param name="RegID"></param>
        /// <returns></returns>
        public InsViolationList GetInspectionCompletedViolList16(long RegID)
        {
            // Each call gets its own DALUtil. Whether the reader is closed at the end depends on
            // this instance's UseGlobalConnection flag.
            DALUtil objDAL = new DALUtil();
            // Stays null when GetCursor gives no reader, so callers must handle a null list as
            // well as an empty one.
            InsViolationList myList = null;
            InsViolation l_InsViolation = new InsViolation();
            IDataReader drdr = null;

            string sSQL = "";

            try
            {

                #region query
                // The order of this select list fixes the ordinal used for every field below:
                // position 0 is ViolationID, 29 is InsNo, 56 is Severity and 57 is ChecklistID.
                // Adding, removing or moving a column shifts every later GetXxx index. FloorID is
                // selected twice, at positions 39 and 46. RegID is a long, so its text is digits
                // with an optional minus sign.
                sSQL = "Select " +
                            "IV.ViolationID, " +
                            "IV.RegID, " +
                            "IV.JurisID, " +
                            "IV.SeqNo, " +
                            "IV.ViolLocation," +
                            "IV. Floor, " +
                            "IV.ViolSectID,  " +
                            "IV.ActRequired, " +
                            "IV.IsAbated, " +
                            "IV.AbateDttm, " +
                            "IV.PenaltyAmt, " +
                            "IV.AddPenaltyAmt, " +
                            "IV.RecAmt, " +
                            "IV.Reason, " +
                            "IV.IsDaily," +
                            "IV.AbateDays, " +
                            "IV.IsInspected, " +
                            "IV.InsPFID, " +
                            "IV.InsDttm, " +
                            "IV.IsAppReq, " +
                            "IV.IsApproved," +
                            "IV. AppPFID, " +
                            "IV.AppDttm, " +
                            "IV.CreatedPFID, " +
                            "IV.CreatedDttm, " +
                            "IV.ModifiedPFID, " +
                            "IV.ModifiedDttm, " +
                            "IV.Custom1, " +
                            "IV.Custom2," +
                            "IV.InsNo," +
                            "IV.InsType," +
                            "IV.RefID," +
                            "IV.InsDueID," +
                            "IV.ViolCodeID," +
                            "IV.InsPFID1," +
                            "IV.InsSysType," +
                            "IV.ActionID," +
                            "IV.Category," +
                            "IV.ActionPrint,  " +
                            "IV.FloorID," +
                            "IV.ViolCode," +
                            "IV.ViolDescr," +
                            "IV.ViolLocationDescr," +
                            "IV.IsVoid," +
                            "IV.IsPrintViolDescr," +
                            "IV.IsRecurring , " +
                            "IV. FloorID , " +
                            " IV.IsImminentHazard, " +
                            "IV.IsPremVacated, " +
                            "IV.IsPremClosed, " +
                            "IV.IsPremRemoved, " +
                            "IV.IHRemoved, " +
                            "IV.IHDeadLineDate , " +
                            "IV.IHDeadLineTime," +
                            "IV.IsTimeExt, " +
                            " IV.TimeExtDttm, " +
                            "IV.Severity," +
                            "IV.ChecklistID   " +
                            "from InsViolation IV " +
                            "  where IV.RegID= " +
                            RegID.ToString();


                #endregion


                #region Execute Query
                // When GetCursor returns null, no list is created and the method returns null.
                drdr = objDAL.GetCursor(sSQL);
                if (drdr != null)
                {
                    myList = new InsViolationList();
                    // A new InsViolation is made per row, so rows never share an object.
                    while (drdr.Read())
                    {
                        l_InsViolation = new InsViolation();
                        // Every column uses the same guard: the typed getter runs only when
                        // DALUtil.IsValueNull returns true for that value. Otherwise the property
                        // keeps whatever a new InsViolation holds by default.
                        if (DALUtil.IsValueNull(drdr.GetValue(0)))
                        {
                            l_InsViolation.ViolationID = drdr.GetInt64(0);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(1)))
                        {
                            l_InsViolation.RegID = drdr.GetInt64(1);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(2)))
                        {
                            // JurisID is read as a 32-bit integer while most ids here are 64-bit.
                            // A column whose provider type does not suit the getter can make the
                            // read throw, and that aborts the whole list.
                            l_InsViolation.JurisID = drdr.GetInt32(2);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(3)))
                        {
                            // SeqNo is read as a 16-bit value, the same width that GetSeqNo
                            // returns.
                            l_InsViolation.SeqNo = drdr.GetInt16(3);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(4)))
                        {
                            l_InsViolation.ViolLocation = drdr.GetString(4);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(5)))
                        {
                            l_InsViolation.Floor = drdr.GetString(5);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(6)))
                        {
                            l_InsViolation.ViolSectID = drdr.GetInt64(6);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(7)))
                        {
                            l_InsViolation.ActRequired = drdr.GetString(7);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(8)))
                        {
                            // Flag columns such as IsAbated are read as 16-bit integers rather
                            // than booleans, so callers compare them with numbers such as 0 and 1.
                            l_InsViolation.IsAbated = drdr.GetInt16(8);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(9)))
                        {
                            // Date columns go through Convert.ToDateTime on the raw value instead
                            // of GetDateTime, so a value the provider returns as text is parsed
                            // rather than rejected.
                            l_InsViolation.AbateDttm = Convert.ToDateTime(drdr.GetValue(9));
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(10)))
                        {
                            l_InsViolation.PenaltyAmt = drdr.GetDecimal(10);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(11)))
                        {
                            l_InsViolation.AddPenaltyAmt = drdr.GetDecimal(11);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(12)))
                        {
                            l_InsViolation.RecAmt = drdr.GetDecimal(12);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(13)))
                        {
                            l_InsViolation.Reason = drdr.GetString(13);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(14)))
                        {
                            l_InsViolation.IsDaily = drdr.GetInt16(14);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(15)))
                        {
                            l_InsViolation.AbateDays = drdr.GetInt16(15);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(16)))
                        {
                            l_InsViolation.IsInspected = drdr.GetInt16(16);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(17)))
                        {
                            l_InsViolation.InsPFID = drdr.GetInt64(17);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(18)))
                        {
                            l_InsViolation.InsDttm = Convert.ToDateTime(drdr.GetValue(18));
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(19)))
                        {
                            l_InsViolation.IsAppReq = drdr.GetInt16(19);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(20)))
                        {
                            l_InsViolation.IsApproved = drdr.GetInt16(20);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(21)))
                        {
                            l_InsViolation.AppPFID = drdr.GetInt64(21);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(22)))
                        {
                            l_InsViolation.AppDttm = Convert.ToDateTime(drdr.GetValue(22));
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(23)))
                        {
                            l_InsViolation.CreatedPFID = drdr.GetInt64(23);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(24)))
                        {
                            l_InsViolation.CreatedDttm = Convert.ToDateTime(drdr.GetValue(24));
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(25)))
                        {
                            l_InsViolation.ModifiedPFID = drdr.GetInt64(25);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(26)))
                        {
                            l_InsViolation.ModifiedDttm = Convert.ToDateTime(drdr.GetValue(26));
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(27)))
                        {
                            l_InsViolation.Custom1 = drdr.GetString(27);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(28)))
                        {
                            l_InsViolation.Custom2 = drdr.GetString(28);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(29)))
                        {
                            l_InsViolation.InsNo = drdr.GetInt64(29);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(30)))
                        {
                            l_InsViolation.InsType = drdr.GetString(30);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(31)))
                        {
                            l_InsViolation.RefID = drdr.GetInt64(31);
                        }

                        // InsDueID uses an explicit DBNull and null test instead of IsValueNull.
                        // The property is set only when the column holds a value.
                        if (drdr[32] != System.DBNull.Value && drdr[32] != null)
                        {
                            l_InsViolation.InsDueID = drdr.GetInt64(32);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(33)))
                        {
                            l_InsViolation.ViolCodeID = drdr.GetInt64(33);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(34)))
                        {
                            l_InsViolation.InsPFID1 = drdr.GetInt64(34);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(35)))
                        {
                            // InsSysType is read as a 32-bit integer, while GetLatestDueID and
                            // GetLatestDueIDforPeriodic take the type as a string.
                            l_InsViolation.InsSysType = drdr.GetInt32(35);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(36)))
                        {
                            l_InsViolation.ActionID = drdr.GetInt64(36);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(37)))
                        {
                            l_InsViolation.Category = drdr.GetString(37);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(38)))
                        {
                            l_InsViolation.ActionPrint = drdr.GetString(38);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(39)))
                        {
                            // The first FloorID column. Column 46 selects the same column again
                            // and is assigned to the same property.
                            l_InsViolation.FloorID = drdr.GetInt64(39);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(40)))
                        {
                            l_InsViolation.ViolCode = drdr.GetString(40);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(41)))
                        {
                            l_InsViolation.ViolDescr = drdr.GetString(41);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(42)))
                        {
                            l_InsViolation.ViolLocationDescr = drdr.GetString(42);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(43)))
                        {
                            l_InsViolation.IsVoid = drdr.GetInt16(43);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(44)))
                        {
                            l_InsViolation.IsPrintViolDescr = drdr.GetInt16(44);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(45)))
                        {
                            l_InsViolation.IsRecurring = drdr.GetInt16(45);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(46)))
                        {
                            // The second FloorID in the select list. Because it reads the same
                            // column as position 39, the value it writes matches the one already
                            // set.
                            l_InsViolation.FloorID = drdr.GetInt64(46);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(47)))
                        {
                            l_InsViolation.IsImminentHazard = drdr.GetInt16(47);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(48)))
                        {
                            l_InsViolation.IsPremVacated = drdr.GetInt16(48);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(49)))
                        {
                            l_InsViolation.IsPremClosed = drdr.GetInt16(49);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(50)))
                        {
                            l_InsViolation.IsPremRemoved = drdr.GetInt16(50);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(51)))
                        {
                            l_InsViolation.IHRemoved = drdr.GetString(51);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(52)))
                        {
                            l_InsViolation.IHDeadLineDate = Convert.ToDateTime(drdr.GetValue(52));
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(53)))
                        {
                            l_InsViolation.IHDeadLineTime = drdr.GetString(53);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(54)))
                        {
                            l_InsViolation.IsTimeExt = drdr.GetInt16(54);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(55)))
                        {
                            l_InsViolation.TimeExtDttm = Convert.ToDateTime(drdr.GetValue(55));
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(56)))
                        {
                            // The Severity column is stored in SeverityCode, and ChecklistID goes
                            // to CheckListID two lines below. The table and the object use
                            // different names.
                            l_InsViolation.SeverityCode = drdr.GetString(56);
                        }

                        if (DALUtil.IsValueNull(drdr.GetValue(57)))
                        {
                            l_InsViolation.CheckListID = drdr.GetInt64(57);
                        }

                        // Added only after all 58 columns have been checked, so a failed getter
                        // leaves no half-filled object in the list.
                        myList.Add(l_InsViolation);
                    }
                }
                // The reader is closed here only when UseGlobalConnection is true. With the flag
                // false, this method leaves the reader as GetCursor returned it.
                if (objDAL.UseGlobalConnection)
                {
                    if (!drdr.IsClosed)
                    {
                        drdr.Close();
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                // Any failure, including a cast error from a typed getter, reaches the caller and
                // no list is returned.
                throw ex;
            }
            // Null when no reader was obtained. Otherwise there is one entry per row, and the list
            // may be empty.
            return myList;

        }
        #endregion


        #region "GetSeqNo"
        /// <summary>
        /// GetSeqNo
        /// </summary>
        /// <param name="RegID"></param>
        /// <param name="JurisID"></param>
        /// <returns></returns>
        public short GetSeqNo(ref DALUtil objDAL, long RegID, int JurisID)
        {
            string sSQL = "";
            short ret = 0;

            try
            {
                // MAX yields one row even when nothing matches, and its value is then NULL, which
                // the branch below turns into 0. The result is the highest existing number, not
                // the next one: rows with SeqNo 1, 2 and 5 give 5.
                sSQL = "SELECT MAX(SeqNo) FROM InsViolation WHERE RegID = " + RegID.ToString()
                    + " and JurisID = " + JurisID.ToString();
                object obj = objDAL.GetUniq(sSQL);
                // NULL is detected by comparing the runtime type name of the result with
                // System.DBNull.
                if (obj.GetType().ToString() != "System.DBNull")
                {
                    // Convert.ToInt16 throws OverflowException for a maximum above 32767, and the
                    // exception reaches the caller.
                    ret = Convert.ToInt16(obj.ToString());
                }
                else
                {
                    ret = 0;
                }

            }
            catch (ZENDATROException ex)
            {
                // Both catch blocks rethrow, so ZENDATROException and other exceptions reach the
                // caller alike.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ret;
        }


        #endregion

        #region "GetLatestDueIDforPeriodic"
        /// <summary>
        ///  Returns the latest Indue for the regid.
        /// </summary>
        /// <param name="JurisID"></param>
        /// <param name="RegID"></param>
        /// <param name="iInsSysType"></param>
        /// <returns></returns>
        public InsViolationList GetLatestDueIDforPeriodic(int JurisID, long RegID, string iInsSysType)
        {
            DALUtil objDAL = new DALUtil();
            InsViolationList myList = null;
            InsViolation l_InsViolation = new InsViolation();
            IDataReader drdr = null;

            string sSQL = "";

            try
            {
                // Takes one insdueid for the registration and inspection type. With limit 1 and no
                // ORDER BY, the database decides which row comes back when several match. The type
                // is compared as a quoted literal after EscapeSql has doubled its quotes, so O'B
                // becomes O''B.
                sSQL = "select insdueid from insduetemp where regid=" + RegID.ToString() + " and instype='" + EscapeSql(iInsSysType) + "' limit 1";

                drdr = objDAL.GetCursor(sSQL);
                if (drdr != null)
                {
                    // Because of limit 1 the list holds at most one entry. An empty list means no
                    // due row matched.
                    myList = new InsViolationList();
                    while (drdr.Read())
                    {
                        l_InsViolation = new InsViolation();
                        // The InsViolation only carries InsDueID here, and its other properties
                        // keep their defaults.
                        if (drdr[0] != System.DBNull.Value && drdr[0] != null)
                        {
                            l_InsViolation.InsDueID = drdr.GetInt64(0);
                        }

                        myList.Add(l_InsViolation);
                    }
                }
                // As in GetInspectionCompletedViolList16, the reader is closed only when
                // UseGlobalConnection is true.
                if (objDAL.UseGlobalConnection)
                {
                    if (!drdr.IsClosed)
                    {
                        drdr.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return myList;

        }
        #endregion
        #region "GetLatestDueID"
        /// <summary>
        ///  Returns the latest Indue for the regid.
        /// </summary>
        /// <param name="JurisID"></param>
        /// <param name="RegID"></param>
        /// <param name="iInsSysType"></param>
        /// <returns></returns>
        public InsViolationList GetLatestDueID(int JurisID, long RegID, string iInsSysType)
        {
            DALUtil objDAL = new DALUtil();
            InsViolationList myList = null;
            InsViolation l_InsViolation = new InsViolation();
            IDataReader drdr = null;

            string sSQL = "";
            // Escaped once and reused in all three subqueries below.
            string sInsSysType = EscapeSql(iInsSysType);

            try
            {
                // The CASE compares the outer row's insdueid with the result of the IS NOT NULL
                // test. It returns either the insdueid of the due that is inspected, required,
                // latest and assigned (isinspected=1, isinsreq=1, islatest=1, NotAssignedDue=0),
                // or the insdueid of the newest violation of that type by descending violationid.
                // The outer from insduetemp limit 1 supplies the single row the CASE is evaluated
                // on, so an empty insduetemp gives no row and an empty list.
                sSQL = "select " +
                    "case(insdueid) when " +
                    "(select insdueid from insduetemp where instype='" + sInsSysType + "' and regid=" + RegID.ToString()
                    + " and isinspected=1 and isinsreq=1 and islatest=1 and NotAssignedDue=0 ) is not null then " +
                    "(select insdueid from insduetemp where instype='" + sInsSysType + "' and regid=" + RegID.ToString()
                    + " and isinspected=1 and isinsreq=1 and islatest=1 and NotAssignedDue=0 ) else " +
                    "(select insdueid from insviolation where instype='" + sInsSysType + "' and regid="
                    + RegID.ToString() + " order by violationid desc) " +
                    "end as InsDueID " +
                    "from insduetemp limit 1";

                drdr = objDAL.GetCursor(sSQL);
                if (drdr != null)
                {
                    myList = new InsViolationList();
                    while (drdr.Read())
                    {
                        l_InsViolation = new InsViolation();
                        // A NULL result from the CASE leaves InsDueID unset, but the entry is
                        // still added.
                        if (drdr[0] != System.DBNull.Value && drdr[0] != null)
                        {
                            l_InsViolation.InsDueID = drdr.GetInt64(0);
                        }

                        myList.Add(l_InsViolation);
                    }
                }
                if (objDAL.UseGlobalConnection)
                {
                    if (!drdr.IsClosed)
                    {
                        drdr.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return myList;

        }
        #endregion


        #region "GetReinspectionDueID"
        /// <summary>
        ///  GetReinspectionDueID.
        /// </summary>
        /// <param name="JurisID"></param>
        /// <param name="RegID"></param>
        /// <returns></returns>
        public InsViolationList GetReinspectionDueID(int JurisID, long RegID)
        {
            DALUtil objDAL = new DALUtil();
            InsViolationList myList = null;
            InsViolation l_InsViolation = new InsViolation();

            string sSQL = "";
            string sSQL1 = "";
            string sSQL2 = "";
            // long.MinValue means no due id was found. It stays in cretVal when both lookups miss,
            // and the fallback type lookup then runs with insdueid=-9223372036854775808.
            long cretVal = long.MinValue;
            string sInsTypeRet = "";

            try
            {
                l_InsViolation = new InsViolation();
                myList = new InsViolationList();

                // First choice is a due of type '10' that is required, latest and assigned.
                // Trimming both sides lets padded stored values such as '10 ' match.
                sSQL1 = "select insdueid from insduetemp where trim(instype)= trim('10') and regid=" + RegID.ToString()
                    + " and isinsreq=1 and islatest=1 and NotAssignedDue=0 limit 1";
                object obj = objDAL.GetUniq(sSQL1);
                // Both a null reference and DBNull count as not found here.
                if (obj != null && obj.GetType().ToString() != "System.DBNull")
                {
                    cretVal = Convert.ToInt64(obj);
                    l_InsViolation.InsDueID = cretVal;
                    // Reads the stored type of the due just found. InsType gets that text as
                    // stored, including any padding the trimmed filter ignored.
                    sSQL = "select instype from insduetemp where regid=" + RegID.ToString()
                        + " and insdueid=" + cretVal.ToString() + " limit 1";
                    object obj2 = objDAL.GetUniq(sSQL);
                    if (obj2 != null && obj2.GetType().ToString() != "System.DBNull")
                    {
                        sInsTypeRet = Convert.ToString(obj2);
                        l_InsViolation.InsType = sInsTypeRet;
                    }
                }
                else
                {
                    // Fallback: among required, latest and assigned dues whose type is not '11',
                    // takes the one with the earliest insduedttm.
                    sSQL2 = "select insdueid from insduetemp where trim(instype)<> trim('11') and regid="
                        + RegID.ToString()
                        + " and isinsreq=1 and islatest=1 and NotAssignedDue=0 order by insduedttm asc limit 1";
                    object obj3 = objDAL.GetUniq(sSQL2);
                    if (obj3 != null && obj3.GetType().ToString() != "System.DBNull")
                    {
                        cretVal = Convert.ToInt64(obj3);
                        l_InsViolation.InsDueID = cretVal;
                    }

                    // Runs whether or not the fallback found a due. In the not-found case cretVal
                    // is still long.MinValue.
                    sSQL = "select instype from insduetemp where regid=" + RegID.ToString()
                        + " and insdueid=" + cretVal.ToString() + " limit 1";
                    object obj4 = objDAL.GetUniq(sSQL);
                    if (obj4 != null && obj4.GetType().ToString() != "System.DBNull")
                    {
                        sInsTypeRet = Convert.ToString(obj4);
                        l_InsViolation.InsType = sInsTypeRet;
                    }
                }

                // Exactly one entry is added on every path that does not throw, even when no due
                // was found. Callers see that case by InsDueID and InsType not having been set
                // here.
                myList.Add(l_InsViolation);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return myList;

        }
        #endregion


        #region "UpdateGetViolSeqNo"
        /// <summary>
        /// GetViolSeqNo
        /// </summary>
        /// <param name="RegID"></param>
        /// <param name="InsDueID"></param>
        /// <param name="InsType"></param>
        /// <returns></returns>
        public short UpdateGetViolSeqNo(ref DALUtil objDAL, long RegID, long InsDueID, string InsType)
        {
            string sSQL = "";
            string sSQL1 = "";
            short ret = 0;

            try
            {
                // For type '11' with a real due id, the effective type comes from the insviolation
                // row whose violseqno equals the highest violseqno in insviolationtemp for that
                // due.
                if (InsType == "11" && InsDueID != long.MinValue)
                {
                    sSQL1 = "select instype from insviolation where regid=" + RegID.ToString()
                        + " and violseqno = (select max(violseqno) from insviolationtemp where insdueid="
                        + InsDueID.ToString() + ") limit 1";
                    object obj1 = objDAL.GetUniq(sSQL1);
                    // A null reference leaves InsType as '11'. DBNull clears it to empty, so the
                    // count below then covers only temp rows stored with an empty type.
                    if (obj1 != null)
                    {
                        if (obj1.GetType().ToString() != "System.DBNull")
                        {
                            InsType = obj1.ToString();
                        }
                        else
                        {
                            InsType = "";
                        }
                    }
                }
                // Gives the next number: one more than the highest violseqno among temp rows for
                // the registration and type, or 1 when there are none. The CASE in WHERE keeps
                // rows whose insdueid is NULL as well as rows whose insdueid equals InsDueID. For
                // example, temp rows with 3 and 4 give 5, and no rows give 1.
                sSQL = "select case when max(violseqno) is null then 1 else max(violseqno)+1 end as ViolSeqNo from insviolationtemp where regid=" + RegID.ToString() + " and ltrim(rtrim(instype)) in (ltrim(rtrim('" + EscapeSql(InsType) + "'))) and case when insdueid is null then insdueid is null else insdueid=" + InsDueID.ToString() + " end ";

                object obj = objDAL.GetUniq(sSQL);
                if (obj != null)
                {
                    if (obj.GetType().ToString() != "System.DBNull")
                    {
                        // The CASE makes the value at least 1. Convert.ToInt16 throws above 32767.
                        ret = Convert.ToInt16(obj.ToString());
                    }
                    else
                    {
                        // Reached only if the query yields DBNull, which the CASE prevents
                        // whenever the aggregate returns a row.
                        ret = 0;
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
            return ret;
        }


        #endregion
        #region "GetViolSeqNo"

        /// <summary>
        /// GetViolSeqNo
        /// </summary>
        /// <param name="RegID"></param>
        /// <param name="InsDueID"></param>
        /// <param name="InsType"></param>
        /// <returns></returns>
        public short GetViolSeqNo(ref DALUtil objDAL, long RegID, long InsDueID, string InsType)
        {
            string sSQL = "";
            string sSQL1 = "";
            string sSQL3 = "";
            string sSQL4 = "";
            string sSQL5 = "";
            short ret = 0;
            string iInsTypeTemp = "";
            try
            {
                if (InsType == "11" && InsDueID != long.MinValue)
                {
                    // The same type lookup as UpdateGetViolSeqNo, except that the insviolation row
                    // must also belong to this due.
                    sSQL1 = "select instype from insviolation where regid=" + RegID.ToString()
                        + " and violseqno = (select max(violseqno) from insviolationtemp where insdueid="
                        + InsDueID.ToString() + ") and insdueid=" + InsDueID.ToString() + " limit 1";

                    object obj1 = objDAL.GetUniq(sSQL1);
                    if (obj1 != null)
                    {
                        if (obj1.GetType().ToString() != "System.DBNull")
                        {
                            iInsTypeTemp = obj1.ToString();
                            InsType = iInsTypeTemp;
                            // Only when the stored type is itself '11' is the temp table checked
                            // for this due and, if it has no maximum yet, seeded from
                            // insviolation.
                            if (InsType == "11")
                            {
                                // Looks up the current highest temp sequence number for this due,
                                // registration and type.
                                sSQL5 = "select max(violseqno) from insviolationtemp where insdueid=" + InsDueID.ToString()
                                    + " and regid=" + RegID.ToString() + " and instype=" + iInsTypeTemp;
                                object obj5 = objDAL.GetUniq(sSQL5);
                                // A null reference here and a DBNull result in the branch below
                                // both lead to the same seeding steps.
                                if (obj5 == null)
                                {
                                    // The seed is the highest violseqno already saved in
                                    // insviolation for the due, so numbering carries on from saved
                                    // violations.
                                    sSQL4 = "select max(violseqno) from insviolation where insdueid=" + InsDueID.ToString()
                                        + " and regid=" + RegID.ToString();
                                    object obj4 = objDAL.GetUniq(sSQL4);
                                    if (obj4.GetType().ToString() != "System.DBNull")
                                    {
                                        // The temp row stores that maximum with devicedb=1, and
                                        // the final query returns it plus one. For example, an
                                        // insviolation maximum of 7 is stored as 7 and the method
                                        // returns 8, provided no higher temp row matches.
                                        sSQL3 = "insert into insviolationtemp(RegID,InsDueID,InsType,ViolSeqNo,devicedb) values("
                                            + RegID.ToString() + "," + InsDueID.ToString() + ",'" + InsType + "'," + obj4.ToString()
                                            + ",1)";
                                        objDAL.GetUniq(sSQL3);
                                    }

                                }
                                else if (obj5.GetType().ToString() == "System.DBNull")
                                {
                                    sSQL4 = "select max(violseqno) from insviolation where insdueid=" + InsDueID.ToString()
                                        + " and regid=" + RegID.ToString();
                                    object obj4 = objDAL.GetUniq(sSQL4);
                                    if (obj4.GetType().ToString() != "System.DBNull")
                                    {
                                        sSQL3 = "insert into insviolationtemp(RegID,InsDueID,InsType,ViolSeqNo,devicedb) values("
                                            + RegID.ToString() + "," + InsDueID.ToString() + ",'" + InsType + "'," + obj4.ToString()
                                            + ",1)";
                                        objDAL.GetUniq(sSQL3);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An empty type means the final count only matches temp rows stored
                            // with an empty instype.
                            iInsTypeTemp = "";
                            InsType = iInsTypeTemp;
                        }
                    }
                }
                // The same next-number query as UpdateGetViolSeqNo. Any seeding done above is
                // already in insviolationtemp when this runs.
                sSQL = "select case when max(violseqno) is null then 1 else max(violseqno)+1 "
                    + "end as ViolSeqNo from insviolationtemp where regid=" + RegID.ToString() + " and ltrim(rtrim(instype)) in "
                    + "(ltrim(rtrim('" + EscapeSql(InsType) + "'))) and case when insdueid is null then insdueid is null else "
                    + "insdueid=" + InsDueID.ToString() + " end ";

                object obj = objDAL.GetUniq(sSQL);
                if (obj != null)
                {
                    if (obj.GetType().ToString() != "System.DBNull")
                    {
                        // Convert.ToInt16 throws above 32767, and the exception reaches the
                        // caller.
                        ret = Convert.ToInt16(obj.ToString());
                    }
                    else
                    {
                        ret = 0;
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
            return ret;
        }


        #endregion



        #region "DeleteDeviceViolation"
        /// <summary>
        /// DeleteDeviceViolation
        /// </summary>
        /// <param name="RegID"></param>
        public void DeleteDeviceViolation(ref DALUtil objDAL, long RegID)
        {
            string sSQL = null;

            try
            {
                // Removes only the registration's rows flagged DeviceDB = 1. Rows with any other
                // DeviceDB value remain.
                sSQL = "Delete from InsViolation where RegID = " + RegID.ToString() + " And DeviceDB = 1 ";
                // Runs on the caller's DALUtil, so it shares whatever state that instance carries
                // across the caller's other calls.
                objDAL.Execute(sSQL);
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
        #endregion
        #region "DeleteDeviceViolationByViolID"
        /// <summary>
        /// DeleteDeviceViolationByViolID
        /// </summary>
        /// <param name="ViolationID"></param>
        public void DeleteDeviceViolationByViolID(ref DALUtil objDAL, long ViolationID)
        {
            string sSQL = null;

            try
            {
                // Deletes the row with this ViolationID whatever its DeviceDB flag, unlike
                // DeleteDeviceViolation.
                sSQL = "Delete from InsViolation where ViolationID = " + ViolationID.ToString();
                objDAL.Execute(sSQL);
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
        #endregion


        #region "RevertSystemViolation"
        /// <summary>
        /// RevertSystemViolation
        /// </summary>
        /// <param name="RegID"></param>
        public void RevertSystemViolation(ref DALUtil objDAL, long RegID)
        {
            string sSQL = null;

            try
            {
                // Rows marked DeviceDB = 2 go back to DeviceDB = 0 with IsAbated and IsInspected
                // cleared. Rows with DeviceDB = 1 are not touched.
                sSQL = "update InsViolation set IsAbated = 0 ,IsInspected = 0 , DeviceDB = 0 " +
                        " where RegID = " + RegID.ToString() + " And DeviceDB = 2 ";
                objDAL.Execute(sSQL);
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
        #endregion

        /// <summary>
        /// Returns the custom types that are not among the selected ones, as text meant to sit
        /// between an outer pair of single quotes. Quotes are stripped, both lists are split on
        /// commas, and the difference is joined with ','. For example, selected "'1','2'" and
        /// custom "'2','3','4'" give 3','4, which a caller can wrap as '3','4'. The result is null
        /// when CustomInsType is null or every custom type is selected.
        /// </summary>
        public string GetInsTypesToLoad(string SelectedInsType, string CustomInsType)
        {
            string[] selFlagsWrk = null;
            string[] cusFlagsWrk = null;
            string[] Flags = null;
            string ret = null;

            try
            {
                if (SelectedInsType != null)
                {
                    // Spaces are kept, so "'1', '2'" yields " 2", which does not match "2".
                    selFlagsWrk = SelectedInsType.Replace("'", "").Split(',');
                }
                if (CustomInsType != null)
                {
                    cusFlagsWrk = CustomInsType.Replace("'", "").Split(',');
                }
                if (cusFlagsWrk != null)
                {
                    // Except is a set difference: it also drops duplicates within the custom list
                    // and keeps first-occurrence order. A null selected list makes Except throw,
                    // and the catch then returns null.
                    Flags = cusFlagsWrk.Except(selFlagsWrk).ToArray();
                }
                if (Flags != null)
                {
                    if ((Flags.Length != 0))
                    {
                        ret = string.Join("','", Flags);
                    }
                }

                return ret;
            }
            catch (Exception)
            {
                // ret is still null whenever an exception occurs, because it is only assigned at
                // the end of the try block.
                return ret;
            }
            finally
            {
                selFlagsWrk = null;
                cusFlagsWrk = null;
                Flags = null;
            }
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, so O'B becomes
        /// O''B. Null passes through, and string concatenation turns it into an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }

    /// <summary>
    /// Holds a single OrderBy text as a settable property.
    /// </summary>
    public class OrderByRptInput
    {
        public string OrderBy { get; set; }

    }
}
