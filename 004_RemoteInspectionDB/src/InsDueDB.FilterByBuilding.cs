/*
 * Runs read-only SQL queries against the inspection master, due, history, report and code-lookup
 * tables, and turns each result row into an InsDue collected in an InsDueList, or into a single
 * count. Each public method builds its SQL by concatenating text with the caller's values, then
 * runs it through a fresh DALUtil's GetCursor. It then reads every column by its position in the
 * select list, so the select list and the reader code must change together.
 * SearchFilterAllregistration16 and SelectShowall take their sort clause from GetOrderByQuery and
 * fall back to a fixed order when that returns nothing. ToSafeRegIDList is the only helper and is
 * used only by SearchFilterAllregistration16.
 */
#region "Using"
using System;
using System.Text;
using System.Data;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using System.Globalization;
#endregion

namespace RemoteInspection.DB
{
    /// <summary>
    /// Summary description for InsDueDB. - Phase 16
    /// </summary>
    public partial class InsDueDB
    {
        /// <summary>
        /// Select Search filter Data..
        /// </summary>
        /// <param name="iJurisID"></param>
        /// <param name="RegIDList"></param>
        /// <param name="OrderbySearch"></param>
        /// <returns></returns>
        public InsDueList SearchFilterAllregistration16(int iJurisID, string RegIDList, string OrderbySearch)
        {
            DALUtil dbUtility = new DALUtil();
            InsDueList objInsDueList = null;
            IDataReader dRdr = null;
            StringBuilder sbSql = new StringBuilder();
            InsDue objInsDue = null;
            // The last character of RegIDList is dropped before parsing, so the caller is expected
            // to send a list ending in one separator, such as "12,34,". An empty string makes
            // Substring throw ArgumentOutOfRangeException, and a null makes it throw
            // NullReferenceException. Both happen before the try block.
            string regID = ToSafeRegIDList(RegIDList.Substring(0, RegIDList.Length - 1));
            string orderBySearch = null;
            try
            {
                // The reader below indexes these columns 0 to 22. C1.Description (15) and
                // C2.Description (19) carry the same name and are told apart only by position.
                // Distinct removes only rows that are identical in all 23 columns.
                sbSql.Append("select Distinct IM.RegID,ID.JurisID,ID.InsType,IM.Location,IM.InsZone,C.Description,IM.Latitude,IM.Longitude,IM.BusinessName,IH.ISNoEntry,ID.IsInspected, IH.IsManual, IH.InsStatus,IM.RegNo, IR.InsHistoryID , C1.Description,ID.InsDueDttm,IM.StateRegNbr,IM.LicenseNbr,C2.Description,IM.IsAddressFlags,IM.IsHazmatFlags,IM.IsCriticalFlag  ");
                sbSql.Append("from InsMaster IM ");
                sbSql.Append("Left outer join Insdue ID on ID.RegID=IM.RegID ");
                // InsHistory and InsReport are joined on RegID alone, with no latest-row filter. A
                // registration with several history or report rows can therefore come back once
                // per differing combination.
                sbSql.Append("Left outer join InsHistory IH on IH.RegID=IM.RegID ");
                sbSql.Append("Left Outer Join Coded C On  trim(C.CodeValue) = trim(ID.InsType) and C.CodeID=2911   ");
                sbSql.Append(" left outer Join Coded C1 On  trim(IM.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and C1.JurisID =  IM.Jurisid ");
                sbSql.Append("Left Outer Join InsReport IR On  IR.RegID = IM.RegID ");
                // Here the C and C2 lookups match only on code value and CodeID. Only C1 is also
                // matched on the master's JurisID.
                sbSql.Append("Left Outer Join Coded C2 On  trim(C2.CodeValue) = trim(IM.InsGroup) and C2.CodeID=5710 ");
                // Only registrations whose IsRegClosed is zero, negative or null are kept. They
                // must also be in the parsed id list and belong to iJurisID. For example,
                // RegIDList "12,34," with iJurisID 5 gives "IM.RegID in (12,34) and IM.JurisID =
                // 5".
                sbSql.Append(" where (IM.IsRegClosed <= 0 or IM.IsRegClosed is  null) and IM.RegID in (" + regID + ") and IM.JurisID = " + iJurisID.ToString());

                // Whatever GetOrderByQuery returns is appended as-is after "order by". A null or
                // empty result selects the default ordering on ID.IsInspected instead.
                orderBySearch = GetOrderByQuery(OrderbySearch);
                if (!string.IsNullOrEmpty(orderBySearch))
                {
                    sbSql.Append(" order by " + orderBySearch);
                }
                else
                {
                    sbSql.Append(" order by ID.IsInspected asc");
                }
                // A null reader skips the whole mapping block, so the method then returns null
                // rather than an empty list. An empty list means the query ran and matched
                // nothing.
                dRdr = dbUtility.GetCursor(sbSql.ToString());
                objInsDueList = null;
                if (dRdr != null)
                {
                    objInsDueList = new InsDueList();
                    while (dRdr.Read())
                    {
                        objInsDue = new InsDue();
                        // Each property is assigned only when DALUtil.IsValueNull returns true for
                        // that column's value. Otherwise the property keeps whatever default a new
                        // InsDue gives it. The same pattern repeats for every column in this file.
                        if (DALUtil.IsValueNull(dRdr.GetValue(0)))
                        {
                            objInsDue.RegID = dRdr.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(1)))
                        {
                            objInsDue.JurisID = dRdr.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(2)))
                        {
                            objInsDue.InsType = dRdr.GetString(2);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(3)))
                        {
                            objInsDue.Location = dRdr.GetString(3);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(4)))
                        {
                            objInsDue.InsZone = dRdr.GetString(4);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(5)))
                        {
                            objInsDue.InspctonTypeVal = dRdr.GetString(5);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(6)))
                        {
                            // Latitude and longitude are read with GetValue().ToString(), so any
                            // column type the provider returns is turned into text. The other
                            // methods use GetString for these two and need a text column there.
                            objInsDue.Latitude = dRdr.GetValue(6).ToString();
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(7)))
                        {
                            objInsDue.Longitude = dRdr.GetValue(7).ToString();
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(8)))
                        {
                            objInsDue.BusinessName = dRdr.GetString(8);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(9)))
                        {
                            // The typed getters such as GetInt16 and GetInt64 need the provider's
                            // value for that column to be of a matching type. A mismatch raises
                            // InvalidCastException, which reaches the caller through the catch
                            // blocks.
                            objInsDue.IsNoEntry = dRdr.GetInt16(9);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(10)))
                        {
                            objInsDue.IsInspected = dRdr.GetInt16(10);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(11)))
                        {
                            objInsDue.IsManual = dRdr.GetInt16(11);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(12)))
                        {
                            objInsDue.InsStatus = dRdr.GetString(12);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(13)))
                        {
                            objInsDue.RegNo = dRdr.GetInt64(13);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(14)))
                        {
                            objInsDue.RptHistoryID = dRdr.GetInt64(14);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(15)))
                        {
                            objInsDue.InsZoneDesc = dRdr.GetString(15);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(16)))
                        {
                            // Convert.ToDateTime takes either a DateTime value or a string it can
                            // parse with the current culture. The due date column therefore need
                            // not be a native date type.
                            objInsDue.InsDueDttm = Convert.ToDateTime(dRdr.GetValue(16));
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(17)))
                        {
                            objInsDue.StateRegNo = dRdr.GetString(17);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(18)))
                        {
                            objInsDue.LicenseNo = dRdr.GetString(18);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(19)))
                        {
                            objInsDue.InsGroupDesc = dRdr.GetString(19);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(20)))
                        {
                            objInsDue.IsAddressFlag = dRdr.GetInt16(20);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(21)))
                        {
                            objInsDue.IsHazmatFlag = dRdr.GetInt16(21);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(22)))
                        {
                            // IsCriticalFlag is read as a 32-bit integer, while the address and
                            // hazmat flags beside it are read as 16-bit.
                            objInsDue.IsCriticalFlag = dRdr.GetInt32(22);
                        }

                        // objInsDue is cleared after it is added so that the next row always
                        // starts from a fresh InsDue.
                        objInsDueList.Add(objInsDue);
                        objInsDue = null;
                    }
                    // The reader is closed here only when the DALUtil reports UseGlobalConnection
                    // and the reader is still open. In the other case it is returned from this
                    // block without being closed here.
                    if (dbUtility.UseGlobalConnection && !dRdr.IsClosed)
                    {
                        dRdr.Close();
                    }
                }
                return objInsDueList;
            }
            catch (Belrinia.Global.Device.ZENDATROException excep)
            {
                // Both catch blocks pass the exception on to the caller. The method catches errors
                // without handling or hiding them.
                throw excep;
            }
            catch (Exception excep)
            {
                throw excep;
            }
            finally
            {
                // The finally block only drops the builder reference. It runs on both the return
                // and the throw paths.
                sbSql = null;
            }
        }

        /// <summary>
        /// Keeps only the numeric registration ids of a comma separated list.
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        private static string ToSafeRegIDList(string idList)
        {
            // The input is split on commas, and each piece is trimmed of whitespace and then of
            // single quotes. It is kept only if what remains parses as a 64-bit integer, and it is
            // written back in invariant-culture form. This means only digits, an optional sign and
            // commas can reach the SQL IN list.
            StringBuilder sbIds = new StringBuilder();
            foreach (string id in idList.Split(','))
            {
                long value;
                // For example, "'12', 34 ,x1" splits into "'12'", " 34 " and "x1". These become 12
                // and 34, while "x1" fails to parse and is dropped, so the result is "12,34".
                // NumberStyles.Integer also accepts a leading sign, so "-5" survives as -5.
                if (long.TryParse(id.Trim().Trim('\''), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                {
                    // A comma is written only before the second and later accepted values. This
                    // means rejected pieces leave no empty slots such as "12,,34".
                    if (sbIds.Length > 0)
                    {
                        sbIds.Append(",");
                    }
                    sbIds.Append(value.ToString(CultureInfo.InvariantCulture));
                }
            }
            // When no piece parses, the result is an empty string, and the caller's IN list
            // becomes "in ()".
            return sbIds.ToString();
        }

        /// <summary>
        /// From all the inspection..By default selectall the items..
        /// </summary>
        /// <param name="AssignedPFID"></param>
        /// <param name="JurisID"></param>
        /// <returns></returns>
        public InsDueList SelectFilterBYBuilding(long AssignedPFID, int JurisID)
        {
            DALUtil dbUtility = new DALUtil();
            InsDueList objInsDueList = null;
            IDataReader dRdr = null;
            InsDue objInsDue = null;
            StringBuilder sbSql = null;
            try
            {
                // InsdueTemp is inner-joined, so registrations without a temp due row are left
                // out. The correlated subquery limits each registration to the single insdueid it
                // returns first, and that one row must also have InsType 10. A registration whose
                // chosen row has another type is excluded even if it has a type-10 row elsewhere.
                // History is limited to the row flagged Islatest = 1.
                sbSql = new StringBuilder("select  IM.RegID,ID.JurisID,ID.InsType,IM.Location,IM.InsZone,C.Description as Instypedes,IM.Latitude,IM.Longitude,IM.BusinessName,ID.IsInspected, IH.ISNoEntry,IM.RegNo , C1.Description " +
                                                                    " from InsMaster IM Inner join InsdueTemp " +
                                                                    " ID on ID.RegID=iM.RegID and id.insdueid  = (select distinct " +
                                                                    " insdueid from InsdueTemp where regId=ID.RegID Limit 1 ) and id.InsType = 10 Left outer join InsHistory" +
                                                                    " IH  on IH.RegID = IM.RegID and IH.JurisID = IM.JurisID and IH.Islatest = 1" +
                                                                    " left outer Join Coded C1 On  trim(IM.InsZone) = trim(C1.CodeValue)" +
                                                                    " and C1.CodeID=3081 and C1.JurisID =  Im.Jurisid left outer Join Coded C On  trim(ID.InsType) = " +
                                                                    " trim(C.CodeValue) and C.CodeID=2911 and C.JurisID =  IM.Jurisid  where " +
                                                                    " ID.JurisID = " + JurisID.ToString());

                // The 13 columns are read by position 0 to 12, with C.Description aliased
                // Instypedes at 5 and C1.Description at 12.
                dRdr = dbUtility.GetCursor(sbSql.ToString());
                // When GetCursor returns null, objInsDueList stays null and is returned as null.
                if (dRdr != null)
                {
                    objInsDueList = new InsDueList();
                    while (dRdr.Read())
                    {
                        objInsDue = new InsDue();
                        if (DALUtil.IsValueNull(dRdr.GetValue(0)))
                        {
                            objInsDue.RegID = dRdr.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(1)))
                        {
                            objInsDue.JurisID = dRdr.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(2)))
                        {
                            objInsDue.InsType = dRdr.GetString(2);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(3)))
                        {
                            objInsDue.Location = dRdr.GetString(3);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(4)))
                        {
                            objInsDue.InsZone = dRdr.GetString(4);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(5)))
                        {
                            objInsDue.InspctonTypeVal = dRdr.GetString(5);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(6)))
                        {
                            // Unlike SearchFilterAllregistration16, latitude and longitude are
                            // read here with GetString, so these columns must come back as text.
                            objInsDue.Latitude = dRdr.GetString(6);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(7)))
                        {
                            objInsDue.Longitude = dRdr.GetString(7);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(8)))
                        {
                            objInsDue.BusinessName = dRdr.GetString(8);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(9)))
                        {
                            // In this select list IsInspected comes before ISNoEntry (9 then 10).
                            // This is the reverse of SearchFilterAllregistration16 and
                            // SelectShowall, so the index pairs here must not be copied between
                            // methods.
                            objInsDue.IsInspected = dRdr.GetInt16(9);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(10)))
                        {
                            objInsDue.IsNoEntry = dRdr.GetInt16(10);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(11)))
                        {
                            objInsDue.RegNo = dRdr.GetInt64(11);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(12)))
                        {
                            objInsDue.InsZoneDesc = dRdr.GetString(12);
                        }

                        // Each row becomes its own InsDue. Duplicates are possible if the history
                        // or lookup joins match more than once, since there is no Distinct.
                        objInsDueList.Add(objInsDue);
                        objInsDue = null;
                    }
                }
                // This close check sits outside the null-reader branch. It follows the same rule
                // as above: close only under UseGlobalConnection and only if still open.
                if (dbUtility.UseGlobalConnection && !dRdr.IsClosed)
                {
                    dRdr.Close();
                }
                return objInsDueList;
            }
            catch (Belrinia.Global.Device.ZENDATROException excep)
            {
                // Exceptions from the query or from the column reads go back to the caller.
                throw excep;
            }
            catch (Exception excep)
            {
                throw excep;
            }
            finally
            {
                // The finally block resets only local references and the method's own parameter
                // copies. None of these are seen by the caller.
                sbSql = null;
                objInsDue = null;
                AssignedPFID = Int64.MinValue;
                JurisID = Int32.MinValue;
            }
        }

        /// <summary>
        /// From all the inspection due records..By default selectall the items..
        /// </summary>
        /// <param name="AssignedPFID"></param>
        /// <param name="JurisID"></param>
        /// <returns></returns>
        public InsDueList SelectFilterBYBuilding16(long AssignedPFID, int JurisID)
        {
            DALUtil dbUtility = new DALUtil();
            InsDueList objInsDueList = null;
            IDataReader dRdr = null;
            InsDue objInsDue = null;
            StringBuilder sbSql = null;
            try
            {
                // Same query and column layout as SelectFilterBYBuilding, but run against Insdue
                // instead of InsdueTemp. The first-insdueid subquery and the InsType 10 condition
                // therefore apply to the live due table.
                sbSql = new StringBuilder("select  IM.RegID,ID.JurisID,ID.InsType,IM.Location,IM.InsZone,C.Description as Instypedes,IM.Latitude,IM.Longitude,IM.BusinessName,ID.IsInspected, IH.ISNoEntry,IM.RegNo , C1.Description " +
                                                                    " from InsMaster IM Inner join Insdue " +
                                                                    " ID on ID.RegID=iM.RegID and id.insdueid  = (select distinct " +
                                                                    " insdueid from Insdue where regId=ID.RegID Limit 1 ) and id.InsType = 10 Left outer join InsHistory" +
                                                                    " IH  on IH.RegID = IM.RegID and IH.JurisID = IM.JurisID and IH.Islatest = 1" +
                                                                    " left outer Join Coded C1 On  trim(IM.InsZone) = trim(C1.CodeValue)" +
                                                                    " and C1.CodeID=3081 and C1.JurisID =  Im.Jurisid left outer Join Coded C On  trim(ID.InsType) = " +
                                                                    " trim(C.CodeValue) and C.CodeID=2911 and C.JurisID =  IM.Jurisid  where " +
                                                                    " ID.JurisID = " + JurisID.ToString());

                // Columns map by position exactly as in SelectFilterBYBuilding, with IsInspected
                // at 9 and ISNoEntry at 10.
                dRdr = dbUtility.GetCursor(sbSql.ToString());
                if (dRdr != null)
                {
                    // A non-null reader always yields a list, which is empty when no rows match.
                    objInsDueList = new InsDueList();
                    while (dRdr.Read())
                    {
                        objInsDue = new InsDue();
                        if (DALUtil.IsValueNull(dRdr.GetValue(0)))
                        {
                            objInsDue.RegID = dRdr.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(1)))
                        {
                            objInsDue.JurisID = dRdr.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(2)))
                        {
                            objInsDue.InsType = dRdr.GetString(2);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(3)))
                        {
                            objInsDue.Location = dRdr.GetString(3);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(4)))
                        {
                            objInsDue.InsZone = dRdr.GetString(4);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(5)))
                        {
                            objInsDue.InspctonTypeVal = dRdr.GetString(5);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(6)))
                        {
                            objInsDue.Latitude = dRdr.GetString(6);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(7)))
                        {
                            objInsDue.Longitude = dRdr.GetString(7);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(8)))
                        {
                            objInsDue.BusinessName = dRdr.GetString(8);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(9)))
                        {
                            objInsDue.IsInspected = dRdr.GetInt16(9);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(10)))
                        {
                            objInsDue.IsNoEntry = dRdr.GetInt16(10);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(11)))
                        {
                            objInsDue.RegNo = dRdr.GetInt64(11);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(12)))
                        {
                            objInsDue.InsZoneDesc = dRdr.GetString(12);
                        }

                        objInsDueList.Add(objInsDue);
                        objInsDue = null;
                    }
                }
                // Close only under UseGlobalConnection and only if still open, as in the other
                // methods.
                if (dbUtility.UseGlobalConnection && !dRdr.IsClosed)
                {
                    dRdr.Close();
                }
                return objInsDueList;
            }
            catch (Belrinia.Global.Device.ZENDATROException excep)
            {
                throw excep;
            }
            catch (Exception excep)
            {
                throw excep;
            }
            finally
            {
                sbSql = null;
                objInsDue = null;
                AssignedPFID = Int64.MinValue;
                JurisID = Int32.MinValue;
            }
        }

        /// <summary>
        /// Details for inspection count...
        /// </summary>
        /// <returns>
        /// Inspection Count
        /// </returns>
        public int GetAllInspectionCount()
        {
            DALUtil dbUtility = new DALUtil();
            IDataReader dRdr = null;
            int Count = 0;
            StringBuilder sbSql = null;
            try
            {
                // The due join only matches rows where IsInspected is non-zero and InsType is
                // neither 7 nor 8. The where clause then keeps master rows that found a due row, a
                // latest history row or a report row. count(IM.RegID) counts joined rows, not
                // distinct registrations, so one registration with two report rows adds 2.
                sbSql = new StringBuilder("select count(IM.RegID) from InsMaster IM " +
                                                                           "left outer join Insdue ID on ID.RegID=iM.RegID and ID.IsInspected != 0 and ID.InsType !=7 and ID.InsType!=8  " +
                                                                           "left outer Join Coded C1 On  trim(IM.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and C1.JurisID =  Im.Jurisid  " +
                                                                           "Left outer Join Coded C On  trim(ID.InsType) = trim(C.CodeValue) and C.CodeID=2911 and C.JurisID =  Im.Jurisid  " +
                                                                           "Left Outer join InsHistory IH  on IH.RegID = IM.RegID and IH.JurisID = IM.JurisID and IH.Islatest = 1  " +
                                                                           "Left Outer join InsReport IR On  IR.RegID = IM.RegID  where " +
                                                                           "ID.RegID=IM.RegID or IH.RegID = IM.RegID  or IR.RegID=IM.RegID ");
                dRdr = dbUtility.GetCursor(sbSql.ToString());
                // Count starts at 0 and stays 0 when the reader is null, returns no row, or
                // IsValueNull does not return true for the value.
                if (dRdr != null && dRdr.Read())
                {
                    if (DALUtil.IsValueNull(dRdr.GetValue(0)))
                    {
                        // The count is read with GetInt32, so the provider must return it as a
                        // type that GetInt32 accepts.
                        Count = dRdr.GetInt32(0);
                    }
                }
                if (dbUtility.UseGlobalConnection && !dRdr.IsClosed)
                {
                    dRdr.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException excep)
            {
                throw excep;
            }
            catch (Exception excep)
            {
                throw excep;
            }
            // The count is returned after the try block, so a value is produced only when no
            // exception was thrown.
            return Count;
        }

        /// <summary>
        /// Select Show All
        /// </summary>
        /// <param name="AssignedPFID"></param>
        /// <param name="JurisID"></param>
        /// <param name="Index"></param>
        /// <param name="OrderBy"></param>
        /// <returns></returns>
        public InsDueList SelectShowall(long AssignedPFID, int JurisID, int Index, string OrderBy)
        {
            DALUtil dbUtility = new DALUtil();
            InsDueList objInsDueList = null;
            IDataReader dRdr = null;
            StringBuilder sbSql = null;
            InsDue objInsDue = null;
            try
            {
                //sbsql contained all the required value needed from db to the service layer
                sbSql = new StringBuilder("select IM.RegID,ID.JurisID,ID.InsType,IM.Location,IM.InsZone,C.Description,IM.Latitude,IM.Longitude,IM.BusinessName,IH.ISNoEntry,ID.IsInspected,IM.RegNo, IH.IsManual, IH.InsStatus, C1.Description, IR.InsHistoryID   " +
                                                            " ,ID.InsDueDttm,IM.StreetID,IM.StateRegNbr,IM.LicenseNbr,C2.Description,IM.IsAddressFlags,IM.IsHazmatFlags,IM.IsCriticalFlag,IH.IsInsCancelled "  +
                                                            " from InsMaster IM left outer join InsdueTemp" +
                                                            "  ID on ID.RegID=iM.RegID and ID.IsInspected != 0 and ID.IsInspected!=1 and ID.InsHistoryID is null and ID.InsType !=7 and ID.InsType!=8 " +
                                                            " left outer Join Coded C1 On  trim(IM.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and C1.JurisID =  Im.Jurisid  " +
                                                            "Left outer Join Coded C On  trim(ID.InsType) = trim(C.CodeValue) and C.CodeID=2911 and C.JurisID =  Im.Jurisid  " +
                                                            "Left outer Join Coded C2 On  trim(IM.InsGroup) = trim(C2.CodeValue) and C2.CodeID=5710 and C2.JurisID =  Im.Jurisid  " +
                                                            "Left Outer join InsHistory IH  on IH.RegID = IM.RegID and IH.JurisID = IM.JurisID and IH.Islatest = 1  " +
                                                            "Left Outer join InsReport IR On  IR.RegID = IM.RegID  where " +
                                                            "(ID.RegID=IM.RegID or IH.RegID = IM.RegID  or IR.RegID=IM.RegID) and (IM.IsRegClosed <= 0 or IM.IsRegClosed is  null) ");
                string orderBy = GetOrderByQuery(OrderBy);
                if (!string.IsNullOrEmpty(orderBy))
                {
                    // Index is a row offset, not a page number, and each call returns at most 100
                    // rows. For example, Index 200 skips 200 rows and returns rows 201 to 300 of
                    // the chosen order. A caller-supplied order from GetOrderByQuery replaces the
                    // default, so stable paging then depends on that order.
                    sbSql.Append(" order by " + orderBy + " Limit 100  OFFSET " + Index.ToString());
                }
                else
                {
                    // The default sort is on isnoentry, then the registration. Keeping a fixed
                    // order is what makes successive OFFSET pages line up without skipping or
                    // repeating rows.
                    sbSql.Append(" order by isnoentry asc, IM.RegID asc Limit 100  OFFSET " + Index.ToString());
                }

                // A null reader leaves objInsDueList null, so null is returned rather than an
                // empty page.
                dRdr = dbUtility.GetCursor(sbSql.ToString());
                if (dRdr != null)
                {
                    objInsDueList = new InsDueList();
                    while (dRdr.Read())
                    {
                        objInsDue = new InsDue();
                        if (DALUtil.IsValueNull(dRdr.GetValue(0)))
                        {
                            objInsDue.RegID = dRdr.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(1)))
                        {
                            objInsDue.JurisID = dRdr.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(2)))
                        {
                            objInsDue.InsType = dRdr.GetString(2);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(3)))
                        {
                            objInsDue.Location = dRdr.GetString(3);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(4)))
                        {
                            objInsDue.InsZone = dRdr.GetString(4);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(5)))
                        {
                            objInsDue.InspctonTypeVal = dRdr.GetString(5);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(6)))
                        {
                            objInsDue.Latitude = dRdr.GetString(6);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(7)))
                        {
                            objInsDue.Longitude = dRdr.GetString(7);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(8)))
                        {
                            objInsDue.BusinessName = dRdr.GetString(8);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(9)))
                        {
                            // Here ISNoEntry is at 9 and IsInspected at 10, matching
                            // SearchFilterAllregistration16 but reversed from the two building
                            // filters.
                            objInsDue.IsNoEntry = dRdr.GetInt16(9);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(10)))
                        {
                            objInsDue.IsInspected = dRdr.GetInt16(10);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(11)))
                        {
                            objInsDue.RegNo = dRdr.GetInt64(11);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(12)))
                        {
                            objInsDue.IsManual = dRdr.GetInt16(12);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(13)))
                        {
                            objInsDue.InsStatus = dRdr.GetString(13);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(14)))
                        {
                            objInsDue.InsZoneDesc = dRdr.GetString(14);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(15)))
                        {
                            objInsDue.RptHistoryID = dRdr.GetInt64(15);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(16)))
                        {
                            // As in the search method, Convert.ToDateTime accepts a DateTime or a
                            // string it can parse for the due date.
                            objInsDue.InsDueDttm = Convert.ToDateTime(dRdr.GetValue(16));
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(17)))
                        {
                            // StreetID is read as a 64-bit value and is filled only in this
                            // method.
                            objInsDue.StreetID = dRdr.GetInt64(17);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(18)))
                        {
                            objInsDue.StateRegNo = dRdr.GetString(18);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(19)))
                        {
                            objInsDue.LicenseNo = dRdr.GetString(19);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(20)))
                        {
                            objInsDue.InsGroupDesc = dRdr.GetString(20);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(21)))
                        {
                            objInsDue.IsAddressFlag = dRdr.GetInt16(21);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(22)))
                        {
                            objInsDue.IsHazmatFlag = dRdr.GetInt16(22);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(23)))
                        {
                            // IsCriticalFlag is again read as 32-bit, while the neighbouring flags
                            // and IsInsCancelled are read as 16-bit.
                            objInsDue.IsCriticalFlag = dRdr.GetInt32(23);
                        }
                        if (DALUtil.IsValueNull(dRdr.GetValue(24)))
                        {
                            objInsDue.IsInsCancelled = dRdr.GetInt16(24);
                        }

                        objInsDueList.Add(objInsDue);
                        objInsDue = null;
                    }
                }
                // The reader is closed only under UseGlobalConnection and only if still open, as
                // elsewhere in this file.
                if (dbUtility.UseGlobalConnection && !dRdr.IsClosed)
                {
                    dRdr.Close();
                }
                // The returned list holds at most 100 entries because of the Limit clause.
                return objInsDueList;
            }
            catch (Belrinia.Global.Device.ZENDATROException excep)
            {
                // Exceptions are passed on to the caller. The finally block below runs on both the
                // return and the throw paths.
                throw excep;
            }
            catch (Exception excep)
            {
                throw excep;
            }
            finally
            {
                sbSql = null;
                objInsDue = null;
            }
        }
    }
}
