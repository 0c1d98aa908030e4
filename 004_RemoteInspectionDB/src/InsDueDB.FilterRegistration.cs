/*
 * Builds SQL queries that list open inspection registrations for one jurisdiction, runs them, and
 * maps each result row into an InsDue object added to an InsDueList. FilterRegistration and
 * FilterRegistration16 turn optional text filters into an extra WHERE fragment and page through
 * results 100 rows at a time. SearchFilterAllregistration instead fetches an explicit list of
 * registration IDs with no row limit. All three use nearly the same SELECT joining InsMaster to
 * due, history, report and code-description tables, so each reader column index maps to the same
 * InsDue property. Filter text goes through EscapeSqlText and the ID list through SafeRegIdList
 * before being spliced into the SQL, and the sort clause comes from GetOrderByQuery.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Belrinia.Global.Device.DAL;
using Belrinia.Global.Device;


namespace RemoteInspection.DB
{
    public partial class InsDueDB
    {
        # region Filteration
        /// <summary>
        /// Returns up to 100 rows starting at row offset Index, or null if GetCursor gives no
        /// reader; an empty list means the query matched nothing. Pending due rows come from
        /// InsdueTemp, and the result includes LastInsDttm as column 23.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsDueList FilterRegistration(int iJurisID, string RegNo, string StateReg, string LicenseNo, string FilterAddress, string Occupancy, string Zone, string Group, string FireInspector, int Index,string OrderBy)
        {
            DALUtil objDB = new DALUtil();
            ZENDATRO.Phoenix.Object.Inspection.InsDueList arrCol = null;
            IDataReader rCol = null;
            StringBuilder sbSql = new StringBuilder();
            // Holds only the optional filter conditions; each one begins with " And" so it can be
            // appended directly after the fixed jurisdiction condition in the WHERE clause.
            StringBuilder sbWhere = new StringBuilder();
            ZENDATRO.Phoenix.Object.Inspection.InsDue objColl = null;
            string OrderbyField = null;


            try
            {
                // A null or empty filter adds no condition, so calling with every filter empty
                // lists all open registrations of the jurisdiction.
                if (!string.IsNullOrEmpty(RegNo))
                {
                    // Exact match after trimming both sides; for RegNo "A'1" the fragment becomes
                    // " And trim(IM.RegNo)=trim('A''1')" because EscapeSqlText doubles the quote.
                    sbWhere.Append(" And trim(IM.RegNo)=trim('" + EscapeSqlText(RegNo) + "')");
                }
                if (!string.IsNullOrEmpty(StateReg))
                {
                    // StateReg, Occupancy and FilterAddress are wrapped in % on both sides, so
                    // they match any value containing the text, e.g. "12" matches "A12B".
                    sbWhere.Append(" and trim(IM.StateRegNbr) like trim('%" + EscapeSqlText(StateReg) + "%')");
                }
                if (!string.IsNullOrEmpty(LicenseNo))
                {
                    // No % is added here, so LIKE matches the whole licence number unless the
                    // caller supplies its own wildcards in LicenseNo.
                    sbWhere.Append(" And trim(IM.LicenseNbr) like trim('" + EscapeSqlText(LicenseNo) + "')");
                }
                if (!string.IsNullOrEmpty(Occupancy))
                {
                    sbWhere.Append(" And trim(IM.BusinessName) like trim('%" + EscapeSqlText(Occupancy) + "%')");
                }
                if (!string.IsNullOrEmpty(Zone))
                {
                    sbWhere.Append(" And trim(IM.InsZone) =trim('" + EscapeSqlText(Zone) + "')");
                }
                if (!string.IsNullOrEmpty(Group))
                {
                    sbWhere.Append(" And trim(IM.InsGroup)= trim('" + EscapeSqlText(Group) + "')");
                }
                if (!string.IsNullOrEmpty(FilterAddress))
                {
                    sbWhere.Append(" And trim(IM.Location) like trim('%" + EscapeSqlText(FilterAddress) + "%')");
                }
                // The column order of this SELECT is relied on by the reader loop below: index 5
                // is the inspection type description (C), 15 the zone description (C1) and 19 the
                // group description (C2). Adding or moving a column shifts every later index.
                sbSql.Append("select Distinct IM.RegID,ID.JurisID,ID.InsType,IM.Location,IM.InsZone,C.Description,IM.Latitude,IM.Longitude,IM.BusinessName,IH.ISNoEntry,ID.IsInspected, IH.IsManual, IH.InsStatus,IM.RegNo, IR.InsHistoryID , C1.Description,ID.InsDueDttm,IM.StateRegNbr,IM.LicenseNbr,C2.Description,IM.IsAddressFlags,IM.IsHazmatFlags,IM.IsCriticalFlag,IM.LastInsDttm  ");
                sbSql.Append("from InsMaster IM ");
                // Due rows with isInspected = 1 are excluded in the join condition rather than the
                // WHERE clause, so registrations without a pending due row still appear, with null
                // due columns.
                sbSql.Append("Left outer join InsdueTemp ID on ID.RegID = IM.RegID and ID.isInspected !=1  ");
                // InsHistory and InsReport can have several rows per registration; DISTINCT
                // removes only fully identical rows, so one registration can come back more than
                // once and each copy counts toward the 100-row limit.
                sbSql.Append("Left outer join InsHistory IH on IH.RegID=IM.RegID ");
                sbSql.Append("Left Outer Join Coded C On  trim(C.CodeValue) = trim(ID.InsType) and C.CodeID=2911   ");
                sbSql.Append(" left outer Join Coded C1 On  trim(IM.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and C1.JurisID =  IM.Jurisid ");
                sbSql.Append("Left Outer Join InsReport IR On  IR.RegID = IM.RegID ");
                sbSql.Append("Left Outer Join Coded C2 On  trim(C2.CodeValue) = trim(IM.InsGroup) and C2.CodeID=5710   ");
                // Registrations whose IsRegClosed is null or at most 0 count as open; the
                // jurisdiction ID is an int, so its text form needs no quoting.
                sbSql.Append("where (IM.IsRegClosed <= 0 or IM.IsRegClosed is  null) and IM.JurisID = "+iJurisID.ToString() + sbWhere);

                // GetOrderByQuery maps the caller's sort key to a clause; its non-empty result is
                // inserted verbatim after "order by".
                OrderbyField = GetOrderByQuery(OrderBy);
                if (!string.IsNullOrEmpty(OrderbyField))
                {
                    // With an explicit sort, this variant also drops registrations with a null or
                    // empty StreetName. Index is a row offset, not a page number: Index = 200
                    // returns rows 201 to 300 of the ordered result.
                    sbSql.Append(" and (IM.StreetName != '' and IM.StreetName is NOT NULL )order by " + OrderbyField + " LIMIT 100 OFFSET " + Index.ToString());
                }
                else
                {
                    // Without a sort key, rows are ordered by ID.IsInspected ascending, and the
                    // same 100-row window applies.
                    sbSql.Append(" order by ID.IsInspected asc LIMIT 100 OFFSET " + Index.ToString());
                }


                rCol = objDB.GetCursor(sbSql.ToString());
                arrCol = null;
                // arrCol stays null when no reader is returned, so callers must tell null (no
                // reader) apart from an empty list (no rows).
                if (rCol != null)
                {
                    arrCol = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();
                    while (rCol.Read())
                    {
                        objColl = new ZENDATRO.Phoenix.Object.Inspection.InsDue();
                        // Each column is copied only when DALUtil.IsValueNull returns true for it;
                        // otherwise the InsDue property keeps the value it had on construction.
                        if (DALUtil.IsValueNull(rCol.GetValue(0))) { objColl.RegID = rCol.GetInt64(0); }
                        if (DALUtil.IsValueNull(rCol.GetValue(1))) { objColl.JurisID = rCol.GetInt32(1); }
                        if (DALUtil.IsValueNull(rCol.GetValue(2))) { objColl.InsType = rCol.GetString(2); }
                        if (DALUtil.IsValueNull(rCol.GetValue(3))) { objColl.Location = rCol.GetString(3); }
                        if (DALUtil.IsValueNull(rCol.GetValue(4))) { objColl.InsZone = rCol.GetString(4); }
                        if (DALUtil.IsValueNull(rCol.GetValue(5))) { objColl.InspctonTypeVal = rCol.GetString(5); }
                        // Latitude and Longitude are read with GetValue().ToString(), so any
                        // numeric or text column type becomes a string.
                        if (DALUtil.IsValueNull(rCol.GetValue(6))) { objColl.Latitude = rCol.GetValue(6).ToString(); }
                        if (DALUtil.IsValueNull(rCol.GetValue(7))) { objColl.Longitude = rCol.GetValue(7).ToString(); }
                        if (DALUtil.IsValueNull(rCol.GetValue(8))) { objColl.BusinessName = rCol.GetString(8); }
                        if (DALUtil.IsValueNull(rCol.GetValue(9))) { objColl.IsNoEntry = rCol.GetInt16(9); }
                        if (DALUtil.IsValueNull(rCol.GetValue(10))) { objColl.IsInspected = rCol.GetInt16(10); }
                        if (DALUtil.IsValueNull(rCol.GetValue(11))) { objColl.IsManual = rCol.GetInt16(11); }
                        if (DALUtil.IsValueNull(rCol.GetValue(12))) { objColl.InsStatus = rCol.GetString(12); }
                        if (DALUtil.IsValueNull(rCol.GetValue(13))) { objColl.RegNo = rCol.GetInt64(13); }
                        if (DALUtil.IsValueNull(rCol.GetValue(14))) { objColl.RptHistoryID = rCol.GetInt64(14); }
                        if (DALUtil.IsValueNull(rCol.GetValue(15))) { objColl.InsZoneDesc = rCol.GetString(15); }
                        // Convert.ToDateTime accepts either a DateTime value or a date string from
                        // the reader.
                        if (DALUtil.IsValueNull(rCol.GetValue(16))) { objColl.InsDueDttm = Convert.ToDateTime(rCol.GetValue(16)); }
                        if (DALUtil.IsValueNull(rCol.GetValue(17))) { objColl.StateRegNo = rCol.GetString(17); }
                        if (DALUtil.IsValueNull(rCol.GetValue(18))) { objColl.LicenseNo = rCol.GetString(18); }
                        if (DALUtil.IsValueNull(rCol.GetValue(19))) { objColl.InsGroupDesc = rCol.GetString(19); }
                        if (DALUtil.IsValueNull(rCol.GetValue(20))) { objColl.IsAddressFlag = rCol.GetInt16(20); }
                        if (DALUtil.IsValueNull(rCol.GetValue(21))) { objColl.IsHazmatFlag = rCol.GetInt16(21); }
                        if (DALUtil.IsValueNull(rCol.GetValue(22))) { objColl.IsCriticalFlag = rCol.GetInt32(22); }
                        if (DALUtil.IsValueNull(rCol.GetValue(23))) { objColl.LastInsDttm = Convert.ToDateTime(rCol.GetValue(23)); }
                        arrCol.Add(objColl);
                    }
                }
                // The reader is closed here only when the DALUtil instance reports
                // UseGlobalConnection.
                if (objDB.UseGlobalConnection && rCol != null && !rCol.IsClosed)
                {
                    rCol.Close();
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
                sbSql = null;
                sbWhere = null;
            }

            return arrCol;
        }

        /// <summary>
        /// Same filters, paging and mapping as FilterRegistration, but due rows come from the
        /// Insdue table, there is no StreetName condition, and only 23 columns are read, so
        /// LastInsDttm is never set.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsDueList FilterRegistration16(int iJurisID, string RegNo, string StateReg, string LicenseNo, string FilterAddress, string Occupancy, string Zone, string Group, string FireInspector, int Index, string OrderBy)
        {
            DALUtil objDB = new DALUtil();
            ZENDATRO.Phoenix.Object.Inspection.InsDueList arrCol = null;
            IDataReader rCol = null;
            StringBuilder sbSql = new StringBuilder();
            StringBuilder sbWhere = new StringBuilder();
            ZENDATRO.Phoenix.Object.Inspection.InsDue objColl = null;
            string OrderbyField = null;
            try
            {
                if (!string.IsNullOrEmpty(RegNo))
                {
                    sbWhere.Append(" And trim(IM.RegNo)=trim('" + EscapeSqlText(RegNo) + "')");
                }
                if (!string.IsNullOrEmpty(StateReg))
                {
                    sbWhere.Append(" and trim(IM.StateRegNbr) like trim('%" + EscapeSqlText(StateReg) + "%')");
                }
                if (!string.IsNullOrEmpty(LicenseNo))
                {
                    sbWhere.Append(" And trim(IM.LicenseNbr) like trim('" + EscapeSqlText(LicenseNo) + "')");
                }
                if (!string.IsNullOrEmpty(Occupancy))
                {
                    sbWhere.Append(" And trim(IM.BusinessName) like trim('%" + EscapeSqlText(Occupancy) + "%')");
                }
                if (!string.IsNullOrEmpty(Zone))
                {
                    sbWhere.Append(" And trim(IM.InsZone) =trim('" + EscapeSqlText(Zone) + "')");
                }
                if (!string.IsNullOrEmpty(Group))
                {
                    sbWhere.Append(" And trim(IM.InsGroup)= trim('" + EscapeSqlText(Group) + "')");
                }
                if (!string.IsNullOrEmpty(FilterAddress))
                {
                    sbWhere.Append(" And trim(IM.Location) like trim('%" + EscapeSqlText(FilterAddress) + "%')");
                }
                sbSql.Append("select Distinct IM.RegID,ID.JurisID,ID.InsType,IM.Location,IM.InsZone,C.Description,IM.Latitude,IM.Longitude,IM.BusinessName,IH.ISNoEntry,ID.IsInspected, IH.IsManual, IH.InsStatus,IM.RegNo, IR.InsHistoryID , C1.Description,ID.InsDueDttm,IM.StateRegNbr,IM.LicenseNbr,C2.Description,IM.IsAddressFlags,IM.IsHazmatFlags,IM.IsCriticalFlag  ");
                sbSql.Append("from InsMaster IM ");
                // The isInspected column here is unqualified inside the join condition on Insdue.
                sbSql.Append("Left outer join Insdue ID on ID.RegID=IM.RegID and isInspected !=1 ");
                sbSql.Append("Left outer join InsHistory IH on IH.RegID=IM.RegID ");
                sbSql.Append("Left Outer Join Coded C On  trim(C.CodeValue) = trim(ID.InsType) and C.CodeID=2911   ");
                sbSql.Append(" left outer Join Coded C1 On  trim(IM.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and C1.JurisID =  IM.Jurisid ");
                sbSql.Append("Left Outer Join InsReport IR On  IR.RegID = IM.RegID ");
                sbSql.Append("Left Outer Join Coded C2 On  trim(C2.CodeValue) = trim(IM.InsGroup) and C2.CodeID=5710   ");
                sbSql.Append("where (IM.IsRegClosed <= 0 or IM.IsRegClosed is  null) and IM.JurisID = "+iJurisID.ToString() + sbWhere);

                OrderbyField = GetOrderByQuery(OrderBy);
                if (!string.IsNullOrEmpty(OrderbyField))
                {
                    // Unlike FilterRegistration, an explicit sort adds no StreetName condition;
                    // the window is still 100 rows from offset Index.
                    sbSql.Append(" order by " + OrderbyField + " LIMIT 100 OFFSET " + Index.ToString());
                }
                else
                {
                    sbSql.Append(" order by ID.IsInspected asc LIMIT 100 OFFSET " + Index.ToString());
                }

                rCol = objDB.GetCursor(sbSql.ToString());
                arrCol = null;
                if (rCol != null)
                {
                    arrCol = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();
                    while (rCol.Read())
                    {
                        objColl = new ZENDATRO.Phoenix.Object.Inspection.InsDue();
                        // Column indexes 0 to 22 match FilterRegistration; there is no index 23 in
                        // this query.
                        if (DALUtil.IsValueNull(rCol.GetValue(0))) { objColl.RegID = rCol.GetInt64(0); }
                        if (DALUtil.IsValueNull(rCol.GetValue(1))) { objColl.JurisID = rCol.GetInt32(1); }
                        if (DALUtil.IsValueNull(rCol.GetValue(2))) { objColl.InsType = rCol.GetString(2); }
                        if (DALUtil.IsValueNull(rCol.GetValue(3))) { objColl.Location = rCol.GetString(3); }
                        if (DALUtil.IsValueNull(rCol.GetValue(4))) { objColl.InsZone = rCol.GetString(4); }
                        if (DALUtil.IsValueNull(rCol.GetValue(5))) { objColl.InspctonTypeVal = rCol.GetString(5); }
                        if (DALUtil.IsValueNull(rCol.GetValue(6))) { objColl.Latitude = rCol.GetValue(6).ToString(); }
                        if (DALUtil.IsValueNull(rCol.GetValue(7))) { objColl.Longitude = rCol.GetValue(7).ToString(); }
                        if (DALUtil.IsValueNull(rCol.GetValue(8))) { objColl.BusinessName = rCol.GetString(8); }
                        if (DALUtil.IsValueNull(rCol.GetValue(9))) { objColl.IsNoEntry = rCol.GetInt16(9); }
                        if (DALUtil.IsValueNull(rCol.GetValue(10))) { objColl.IsInspected = rCol.GetInt16(10); }
                        if (DALUtil.IsValueNull(rCol.GetValue(11))) { objColl.IsManual = rCol.GetInt16(11); }
                        if (DALUtil.IsValueNull(rCol.GetValue(12))) { objColl.InsStatus = rCol.GetString(12); }
                        if (DALUtil.IsValueNull(rCol.GetValue(13))) { objColl.RegNo = rCol.GetInt64(13); }
                        if (DALUtil.IsValueNull(rCol.GetValue(14))) { objColl.RptHistoryID = rCol.GetInt64(14); }
                        if (DALUtil.IsValueNull(rCol.GetValue(15))) { objColl.InsZoneDesc = rCol.GetString(15); }
                        if (DALUtil.IsValueNull(rCol.GetValue(16))) { objColl.InsDueDttm = Convert.ToDateTime(rCol.GetValue(16)); }
                        if (DALUtil.IsValueNull(rCol.GetValue(17))) { objColl.StateRegNo = rCol.GetString(17); }
                        if (DALUtil.IsValueNull(rCol.GetValue(18))) { objColl.LicenseNo = rCol.GetString(18); }
                        if (DALUtil.IsValueNull(rCol.GetValue(19))) { objColl.InsGroupDesc = rCol.GetString(19); }
                        if (DALUtil.IsValueNull(rCol.GetValue(20))) { objColl.IsAddressFlag = rCol.GetInt16(20); }
                        if (DALUtil.IsValueNull(rCol.GetValue(21))) { objColl.IsHazmatFlag = rCol.GetInt16(21); }
                        if (DALUtil.IsValueNull(rCol.GetValue(22))) { objColl.IsCriticalFlag = rCol.GetInt32(22); }
                        arrCol.Add(objColl);
                    }
                }
                if (objDB.UseGlobalConnection && rCol != null && !rCol.IsClosed)
                {
                    rCol.Close();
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
                sbSql = null;
                sbWhere = null;
            }

            return arrCol;
        }
        #endregion

        #region SearchFilterAllregistration
        /// <summary>
        /// Returns every open registration of the jurisdiction whose RegID appears in RegIDList,
        /// with no LIMIT or OFFSET, mapped with the same 24 columns as FilterRegistration.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsDueList SearchFilterAllregistration(int iJurisID, string RegIDList, string OrderbySearch)
        {
            DALUtil objDB = new DALUtil();
            ZENDATRO.Phoenix.Object.Inspection.InsDueList arrCol = null;
            IDataReader rCol = null;
            StringBuilder sbSql = new StringBuilder();
            ZENDATRO.Phoenix.Object.Inspection.InsDue objColl = null;
            // The last character of RegIDList is removed before parsing, so "5,9," becomes "5,9".
            // This runs before the try block: a null RegIDList throws NullReferenceException and
            // an empty one throws ArgumentOutOfRangeException.
            string wehereRegID = SafeRegIdList(RegIDList.Substring(0, RegIDList.Length - 1));
            string OrderbyField = null;

            try
            {
                sbSql.Append("select Distinct IM.RegID,ID.JurisID,ID.InsType,IM.Location,IM.InsZone,C.Description,IM.Latitude,IM.Longitude,IM.BusinessName,IH.ISNoEntry,ID.IsInspected, IH.IsManual, IH.InsStatus,IM.RegNo, IR.InsHistoryID , C1.Description,ID.InsDueDttm,IM.StateRegNbr,IM.LicenseNbr,C2.Description,IM.IsAddressFlags,IM.IsHazmatFlags,IM.IsCriticalFlag,IM.LastInsDttm  ");
                sbSql.Append("from InsMaster IM ");
                // Pending due rows come from InsdueTemp, as in FilterRegistration.
                sbSql.Append("Left outer join InsdueTemp ID on ID.RegID=IM.RegID and IsInspected !=1 ");
                sbSql.Append("Left outer join InsHistory IH on IH.RegID=IM.RegID ");
                sbSql.Append("Left Outer Join Coded C On  trim(C.CodeValue) = trim(ID.InsType) and C.CodeID=2911   ");
                sbSql.Append(" left outer Join Coded C1 On  trim(IM.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and C1.JurisID =  IM.Jurisid ");
                sbSql.Append("Left Outer Join InsReport IR On  IR.RegID = IM.RegID ");
                sbSql.Append("Left Outer Join Coded C2 On  trim(C2.CodeValue) = trim(IM.InsGroup) and C2.CodeID=5710 ");
                // The RegID list from SafeRegIdList contains only parsed numbers, so it goes into
                // the IN list without quotes.
                sbSql.Append(" where (IM.IsRegClosed <= 0 or IM.IsRegClosed is  null) and IM.RegID in (" + wehereRegID + ") and IM.JurisID = " + iJurisID.ToString());


                // Same sort selection as the filter methods; the fallback is ID.IsInspected
                // ascending.
                OrderbyField = GetOrderByQuery(OrderbySearch);
                if (!string.IsNullOrEmpty(OrderbyField))
                {
                    sbSql.Append(" order by " + OrderbyField);
                }
                else
                {
                    sbSql.Append(" order by ID.IsInspected asc");
                }

                rCol = objDB.GetCursor(sbSql.ToString());
                arrCol = null;
                if (rCol != null)
                {
                    arrCol = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();
                    while (rCol.Read())
                    {
                        objColl = new ZENDATRO.Phoenix.Object.Inspection.InsDue();
                        if (DALUtil.IsValueNull(rCol.GetValue(0))) { objColl.RegID = rCol.GetInt64(0); }
                        if (DALUtil.IsValueNull(rCol.GetValue(1))) { objColl.JurisID = rCol.GetInt32(1); }
                        if (DALUtil.IsValueNull(rCol.GetValue(2))) { objColl.InsType = rCol.GetString(2); }
                        if (DALUtil.IsValueNull(rCol.GetValue(3))) { objColl.Location = rCol.GetString(3); }
                        if (DALUtil.IsValueNull(rCol.GetValue(4))) { objColl.InsZone = rCol.GetString(4); }
                        if (DALUtil.IsValueNull(rCol.GetValue(5))) { objColl.InspctonTypeVal = rCol.GetString(5); }
                        if (DALUtil.IsValueNull(rCol.GetValue(6))) { objColl.Latitude = rCol.GetValue(6).ToString(); }
                        if (DALUtil.IsValueNull(rCol.GetValue(7))) { objColl.Longitude = rCol.GetValue(7).ToString(); }
                        if (DALUtil.IsValueNull(rCol.GetValue(8))) { objColl.BusinessName = rCol.GetString(8); }
                        if (DALUtil.IsValueNull(rCol.GetValue(9))) { objColl.IsNoEntry = rCol.GetInt16(9); }
                        if (DALUtil.IsValueNull(rCol.GetValue(10))) { objColl.IsInspected = rCol.GetInt16(10); }
                        if (DALUtil.IsValueNull(rCol.GetValue(11))) { objColl.IsManual = rCol.GetInt16(11); }
                        if (DALUtil.IsValueNull(rCol.GetValue(12))) { objColl.InsStatus = rCol.GetString(12); }
                        if (DALUtil.IsValueNull(rCol.GetValue(13))) { objColl.RegNo = rCol.GetInt64(13); }
                        if (DALUtil.IsValueNull(rCol.GetValue(14))) { objColl.RptHistoryID = rCol.GetInt64(14); }
                        if (DALUtil.IsValueNull(rCol.GetValue(15))) { objColl.InsZoneDesc = rCol.GetString(15); }
                        if (DALUtil.IsValueNull(rCol.GetValue(16))) { objColl.InsDueDttm = Convert.ToDateTime(rCol.GetValue(16)); }
                        if (DALUtil.IsValueNull(rCol.GetValue(17))) { objColl.StateRegNo = rCol.GetString(17); }
                        if (DALUtil.IsValueNull(rCol.GetValue(18))) { objColl.LicenseNo = rCol.GetString(18); }
                        if (DALUtil.IsValueNull(rCol.GetValue(19))) { objColl.InsGroupDesc = rCol.GetString(19); }
                        if (DALUtil.IsValueNull(rCol.GetValue(20))) { objColl.IsAddressFlag = rCol.GetInt16(20); }
                        if (DALUtil.IsValueNull(rCol.GetValue(21))) { objColl.IsHazmatFlag = rCol.GetInt16(21); }
                        if (DALUtil.IsValueNull(rCol.GetValue(22))) { objColl.IsCriticalFlag = rCol.GetInt32(22); }
                        if (DALUtil.IsValueNull(rCol.GetValue(23))) { objColl.LastInsDttm = Convert.ToDateTime(rCol.GetValue(23)); }
                        arrCol.Add(objColl);
                    }
                    // Here the close check sits inside the null check on the reader, so a null
                    // reader skips it directly.
                    if (objDB.UseGlobalConnection && !rCol.IsClosed)
                    {
                        rCol.Close();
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
            finally
            {
                sbSql = null;
            }

            return arrCol;
        }
        #endregion

        /// <summary>
        /// Doubles every single quote so the value stays inside the surrounding quoted SQL literal,
        /// e.g. O'Neil becomes O''Neil; null passes through as null. Other characters, including
        /// the LIKE wildcards % and _, are left unchanged.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds a comma-separated ID list from only the parts that parse as long integers after
        /// trimming. For example "12, 7,x,,3" becomes "12,7,3". Parts that do not parse are dropped
        /// without error.
        /// </summary>
        private static string SafeRegIdList(string value)
        {
            List<string> ids = new List<string>();
            long id;
            foreach (string part in value.Split(','))
            {
                if (long.TryParse(part.Trim(), out id))
                {
                    // Writing the parsed number back with ToString normalises the text, so " 007"
                    // becomes "7".
                    ids.Add(id.ToString());
                }
            }
            // If no part parses, the result is an empty string.
            return string.Join(",", ids);
        }
    }

}
