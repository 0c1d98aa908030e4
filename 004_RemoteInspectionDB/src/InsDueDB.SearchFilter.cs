/*
 * Loads due inspections and counts registrations from the inspection database, each in two forms
 * that differ mainly in the due table they join: InsdueTemp for SeachFilter and
 * GetFilterRegistrationCount, Insdue for the variants ending in 16. The two list methods turn a
 * comma-separated RegID string into a numeric IN list through ToRegIDInList, build a SELECT, add
 * an ORDER BY from GetOrderByQuery, and copy each reader row into an InsDue by column position.
 * The two count methods add an AND condition for each non-empty filter argument, count distinct
 * registrations for one jurisdiction, and return Int32.MinValue when no count is read. Every query
 * runs through DALUtil.GetCursor.
 */
using System;
using System.Text;
using System.Data;

using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;

namespace RemoteInspection.DB
{
    /// <summary>
    /// This class contains all the methods for the Inspection Schedule
    /// </summary>
    public partial class InsDueDB
    {
        /// <summary>
        /// Returns the due inspections for the given RegIDs, sorted by OrderbySearch or by due
        /// date. It returns null when GetCursor gives no reader, and an empty list when the query
        /// matches no rows.
        /// </summary>
        public InsDueList SeachFilter(string RegIDList, string OrderbySearch)
        {
            DALUtil oDALUtil = new DALUtil();
            InsDueList InsDueList = null;
            IDataReader drInsDue = null;
            InsDue oInsDue;
            StringBuilder sbSQLQuery = new StringBuilder();
            string strOrderbyClause = null;
            // RegIDList must end with one separator character, which Substring drops: "12,34,"
            // becomes "12,34". A null string throws NullReferenceException here. An empty string
            // makes Substring(0, -1) throw ArgumentOutOfRangeException before the try block is
            // entered.
            int len = RegIDList.Length;
            // ToRegIDInList re-parses each ID as a long, so only integer text is pasted into the
            // IN clause below.
            string regID = ToRegIDInList(RegIDList.Substring(0, len - 1));
            try
            {
                // The inner join keeps only InsdueTemp rows whose isInspected is not 1 or 3 and
                // whose InsType is not 7 or 8. The left joins let registrations without history or
                // code rows still appear, with NULLs in those columns. The select order fixes the
                // ordinals 0 to 22 read below, so adding or moving a column means renumbering
                // every GetValue and Get call.
                sbSQLQuery = new StringBuilder("select IM.RegID,ID.JurisID,ID.InsType,IM.Location,IM.InsZone,C.Description ,IM.Latitude,IM.Longitude,IM.BusinessName,IH.ISNoEntry,ID.IsInspected,IM.RegNo, IH.IsManual, IH.InsStatus ,C1.Description,ID.InsDueDttm,IM.StateRegNbr,IM.LicenseNbr,C2.Description,IM.IsAddressFlags,IM.IsHazmatFlags,IM.IsCriticalFlag,IM.LastInsDttm  from InsMaster IM Inner join InsdueTemp  ID on ID.RegID=iM.RegID and ID.isInspected !=1 and ID.isInspected!=3 and ID.InsType !=7 and ID.InsType!=8 Left outer join InsHistory IH  on IH.RegID = IM.RegID and IH.JurisID = IM.JurisID and IH.Islatest = 1  left outer Join Coded C1 On  trim(IM.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and C1.JurisID =  Im.Jurisid left outer Join Coded C On  trim(ID.InsType) = trim(C.CodeValue) and C.CodeID=2911 and C.JurisID =  Im.Jurisid Left Outer Join Coded C2 On  trim(C2.CodeValue) = trim(IM.InsGroup) and C2.CodeID=5710    left outer join personnel P on P.PFID=id.AssignedPFID  where (IM.IsRegClosed <= 0 or IM.IsRegClosed is  null)  and IM.RegID in (" + regID + ")");

                //Get the OrderByQuery based on Sort Order
                strOrderbyClause = GetOrderByQuery(OrderbySearch);
                // A null or empty clause from GetOrderByQuery falls back to the due date sort, so
                // the query always ends with an ORDER BY.
                if (!string.IsNullOrEmpty(strOrderbyClause))
                {
                    sbSQLQuery.Append(" order by " + strOrderbyClause);
                }
                else
                {
                    //Default Sorting - Inspection scheduled date ascending
                    sbSQLQuery.Append(" order by ID.InsDueDttm asc");
                }

                // The whole SQL text, including the RegID list and the sort clause, is sent as one
                // string with no parameters.
                drInsDue = oDALUtil.GetCursor(sbSQLQuery.ToString());
                if (drInsDue != null)
                {
                    InsDueList = new InsDueList();

                    // Each row becomes a new InsDue. A field is set only when DALUtil.IsValueNull
                    // returns true for that column's value; otherwise the property keeps whatever
                    // default InsDue gives it.
                    while (drInsDue.Read())
                    {
                        oInsDue = new InsDue();

                        // The typed getters must match the provider type of each column: GetInt64
                        // for RegID, GetInt32 for JurisID, GetInt16 for the flag columns. A
                        // mismatch throws InvalidCastException.
                        if (DALUtil.IsValueNull(drInsDue.GetValue(0)))
                        {
                            oInsDue.RegID = drInsDue.GetInt64(0);
                        }

                        if (DALUtil.IsValueNull(drInsDue.GetValue(1)))
                        {
                            oInsDue.JurisID = drInsDue.GetInt32(1);
                        }

                        if (DALUtil.IsValueNull(drInsDue.GetValue(2)))
                        {
                            oInsDue.InsType = drInsDue.GetString(2);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(3)))
                        {
                            oInsDue.Location = drInsDue.GetString(3);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(4)))
                        {
                            oInsDue.InsZone = drInsDue.GetString(4);
                        }
                        // Column 5 is C.Description from the Coded join on InsType, not the
                        // InsType code itself, which is column 2.
                        if (DALUtil.IsValueNull(drInsDue.GetValue(5)))
                        {
                            oInsDue.InspctonTypeVal = drInsDue.GetString(5);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(6)))
                        {
                            oInsDue.Latitude = drInsDue.GetString(6);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(7)))
                        {
                            oInsDue.Longitude = drInsDue.GetString(7);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(8)))
                        {
                            oInsDue.BusinessName = drInsDue.GetString(8);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(9)))
                        {
                            oInsDue.IsNoEntry = drInsDue.GetInt16(9);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(10)))
                        {
                            oInsDue.IsInspected = drInsDue.GetInt16(10);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(11)))
                        {
                            oInsDue.RegNo = drInsDue.GetInt64(11);
                        }

                        if (DALUtil.IsValueNull(drInsDue.GetValue(12)))
                        {
                            oInsDue.IsManual = drInsDue.GetInt16(12);
                        }

                        if (DALUtil.IsValueNull(drInsDue.GetValue(13)))
                        {
                            oInsDue.InsStatus = drInsDue.GetString(13);
                        }
                        // Column 14 is C1.Description, the Coded row matched on the trimmed
                        // InsZone within the same jurisdiction.
                        if (DALUtil.IsValueNull(drInsDue.GetValue(14)))
                        {
                            oInsDue.InsZoneDesc = drInsDue.GetString(14);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(15)))
                        {
                            // Convert.ToDateTime on the boxed value accepts either a DateTime or
                            // convertible text, where GetDateTime would need an actual date
                            // column.
                            oInsDue.InsDueDttm = Convert.ToDateTime(drInsDue.GetValue(15));
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(16)))
                        {
                            oInsDue.StateRegNo = drInsDue.GetString(16);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(17)))
                        {
                            oInsDue.LicenseNo = drInsDue.GetString(17);
                        }
                        // Column 18 comes from C2, which is matched on InsGroup and CodeID only,
                        // with no jurisdiction condition.
                        if (DALUtil.IsValueNull(drInsDue.GetValue(18)))
                        {
                            oInsDue.InsGroupDesc = drInsDue.GetString(18);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(19)))
                        {
                            oInsDue.IsAddressFlag = drInsDue.GetInt16(19);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(20)))
                        {
                            oInsDue.IsHazmatFlag = drInsDue.GetInt16(20);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(21)))
                        {
                            oInsDue.IsCriticalFlag = drInsDue.GetInt32(21);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(22)))
                        {
                            // Column 22, LastInsDttm, exists only in this query. The 16 variant
                            // selects 22 columns and never sets this property.
                            oInsDue.LastInsDttm = Convert.ToDateTime(drInsDue.GetValue(22));
                        }
                        InsDueList.Add(oInsDue);
                    }
                }

                // The reader is closed here only when UseGlobalConnection is true and the reader
                // is still open. In every other case, closing is left to whatever DALUtil does
                // with its connection.
                if (oDALUtil.UseGlobalConnection && drInsDue != null && !drInsDue.IsClosed)
                {
                    drInsDue.Close();
                }
            }

            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                sbSQLQuery = null;
            }
            // When GetCursor returned null, InsDueList is still null at this point.
            return InsDueList;
        }

        /// <summary>
        /// Same flow and input rules as SeachFilter, with three differences: it joins Insdue
        /// instead of InsdueTemp, it excludes only isInspected = 1, and it does not read
        /// LastInsDttm.
        /// </summary>
        public InsDueList SeachFilter16(string RegIDList, string OrderbySearch)
        {
            DALUtil oDALUtil = new DALUtil();
            InsDueList InsDueList = null;
            IDataReader drInsDue = null;
            InsDue oInsDue;
            StringBuilder sbSQLQuery = new StringBuilder();
            string strOrderbyClause = null;
            int len = RegIDList.Length;
            // As in SeachFilter, the last character of RegIDList is dropped before parsing, so the
            // list must end with a separator.
            string regID = ToRegIDInList(RegIDList.Substring(0, len - 1));
            try
            {
                // This select list stops at IM.IsCriticalFlag, giving ordinals 0 to 21. A row with
                // isInspected = 3 passes this join, but SeachFilter excludes it.
                sbSQLQuery = new StringBuilder("select IM.RegID,ID.JurisID,ID.InsType,IM.Location,IM.InsZone,C.Description ,IM.Latitude,IM.Longitude,IM.BusinessName,IH.ISNoEntry,ID.IsInspected,IM.RegNo, IH.IsManual, IH.InsStatus ,C1.Description,ID.InsDueDttm,IM.StateRegNbr,IM.LicenseNbr,C2.Description,IM.IsAddressFlags,IM.IsHazmatFlags,IM.IsCriticalFlag  from InsMaster IM Inner join Insdue  ID on ID.RegID=iM.RegID and ID.isInspected !=1 and ID.InsType !=7 and ID.InsType!=8 Left outer join InsHistory IH  on IH.RegID = IM.RegID and IH.JurisID = IM.JurisID and IH.Islatest = 1  left outer Join Coded C1 On  trim(IM.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and C1.JurisID =  Im.Jurisid left outer Join Coded C On  trim(ID.InsType) = trim(C.CodeValue) and C.CodeID=2911 and C.JurisID =  Im.Jurisid Left Outer Join Coded C2 On  trim(C2.CodeValue) = trim(IM.InsGroup) and C2.CodeID=5710    left outer join personnel P on P.PFID=id.AssignedPFID  where (IM.IsRegClosed <= 0 or IM.IsRegClosed is  null)  and IM.RegID in (" + regID + ")");
      
                //Get the OrderByQuery based on Sort Order
                strOrderbyClause = GetOrderByQuery(OrderbySearch);
                if (!string.IsNullOrEmpty(strOrderbyClause))
                {
                    sbSQLQuery.Append(" order by " + strOrderbyClause);
                }
                else
                {
                    //Default Sorting - Inspection scheduled date ascending
                    sbSQLQuery.Append(" order by ID.InsDueDttm asc");
                }

                // The null check and the reading loop match SeachFilter step for step, column for
                // column, up to ordinal 21.
                drInsDue = oDALUtil.GetCursor(sbSQLQuery.ToString());
                if (drInsDue != null)
                {
                    InsDueList = new InsDueList();

                    while (drInsDue.Read())
                    {
                        oInsDue = new InsDue();

                        if (DALUtil.IsValueNull(drInsDue.GetValue(0)))
                        {
                            oInsDue.RegID = drInsDue.GetInt64(0);
                        }

                        if (DALUtil.IsValueNull(drInsDue.GetValue(1)))
                        {
                            oInsDue.JurisID = drInsDue.GetInt32(1);
                        }

                        if (DALUtil.IsValueNull(drInsDue.GetValue(2)))
                        {
                            oInsDue.InsType = drInsDue.GetString(2);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(3)))
                        {
                            oInsDue.Location = drInsDue.GetString(3);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(4)))
                        {
                            oInsDue.InsZone = drInsDue.GetString(4);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(5)))
                        {
                            oInsDue.InspctonTypeVal = drInsDue.GetString(5);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(6)))
                        {
                            oInsDue.Latitude = drInsDue.GetString(6);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(7)))
                        {
                            oInsDue.Longitude = drInsDue.GetString(7);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(8)))
                        {
                            oInsDue.BusinessName = drInsDue.GetString(8);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(9)))
                        {
                            oInsDue.IsNoEntry = drInsDue.GetInt16(9);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(10)))
                        {
                            oInsDue.IsInspected = drInsDue.GetInt16(10);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(11)))
                        {
                            oInsDue.RegNo = drInsDue.GetInt64(11);
                        }

                        if (DALUtil.IsValueNull(drInsDue.GetValue(12)))
                        {
                            oInsDue.IsManual = drInsDue.GetInt16(12);
                        }

                        if (DALUtil.IsValueNull(drInsDue.GetValue(13)))
                        {
                            oInsDue.InsStatus = drInsDue.GetString(13);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(14)))
                        {
                            oInsDue.InsZoneDesc = drInsDue.GetString(14);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(15)))
                        {
                            oInsDue.InsDueDttm = Convert.ToDateTime(drInsDue.GetValue(15));
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(16)))
                        {
                            oInsDue.StateRegNo = drInsDue.GetString(16);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(17)))
                        {
                            oInsDue.LicenseNo = drInsDue.GetString(17);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(18)))
                        {
                            oInsDue.InsGroupDesc = drInsDue.GetString(18);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(19)))
                        {
                            oInsDue.IsAddressFlag = drInsDue.GetInt16(19);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(20)))
                        {
                            oInsDue.IsHazmatFlag = drInsDue.GetInt16(20);
                        }
                        if (DALUtil.IsValueNull(drInsDue.GetValue(21)))
                        {
                            oInsDue.IsCriticalFlag = drInsDue.GetInt32(21);
                        }
                        // Each InsDue is added once per result row. If several InsHistory rows for
                        // a RegID have Islatest = 1, that registration appears more than once.
                        InsDueList.Add(oInsDue);
                    }
                }

                // The reader is closed only under the same condition as in SeachFilter.
                if (oDALUtil.UseGlobalConnection && drInsDue != null && !drInsDue.IsClosed)
                {
                    drInsDue.Close();
                }
            }

            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                sbSQLQuery = null;
            }
            return InsDueList;
        }

        /// <summary>
        /// Counts distinct registrations in jurisdiction iJurisID that match every non-empty filter
        /// argument, joining InsdueTemp. It returns Int32.MinValue when there is no reader, no row,
        /// or when IsValueNull returns false for the count value.
        /// </summary>
        public int GetFilterRegistrationCount(int iJurisID, string RegNo, string StateReg, string LicenseNo, string FilterAddress, string Occupancy, string Zone, string Group, string FireInspector, string OrderBy)
        {
            DALUtil oDALUtil = new DALUtil();
            IDataReader drFilterCount = null;
            StringBuilder sbQuery = new StringBuilder();
            StringBuilder sbFilter = new StringBuilder();
            // Int32.MinValue is the "no count read" result. Callers must tell it apart from a real
            // count, which is zero or more.
            int retCount = Int32.MinValue;
            string strOrderbyClause = null;
            try
            {
                //Check /Null-Empty filter for RegNo
                if (!string.IsNullOrEmpty(RegNo))
                {
                    // Each filter value has every single quote doubled before it is placed inside
                    // a SQL literal. For example, O'Neil becomes 'O''Neil', which the database
                    // reads back as O'Neil.
                    sbFilter.Append(" And trim(IM.RegNo)=trim('" + RegNo.Replace("'", "''") + "')");
                }

                //Check /Null-Empty filter for StateReg
                if (!string.IsNullOrEmpty(StateReg))
                {
                    // The value is wrapped in % on both sides, so it matches anywhere in the
                    // trimmed state number. For example, "45" matches "AB4512".
                    sbFilter.Append(" and trim(IM.StateRegNbr) like trim('%" + StateReg.Replace("'", "''") + "%')");
                }

                //Check /Null-Empty filter for LicenseNo
                if (!string.IsNullOrEmpty(LicenseNo))
                {
                    // No % is added here, so the LIKE matches the whole license number unless the
                    // caller passes wildcard characters in LicenseNo.
                    sbFilter.Append(" And trim(IM.LicenseNbr) like trim('" + LicenseNo.Replace("'", "''") + "')");
                }

                //Check /Null-Empty filter for Occupancy
                if (!string.IsNullOrEmpty(Occupancy))
                {
                    // Occupancy is matched as a substring of the business name, in the same way as
                    // StateReg.
                    sbFilter.Append(" And trim(IM.BusinessName) like trim('%" + Occupancy.Replace("'", "''") + "%')");
                }
                //Check /Null-Empty filter for Zone
                if (!string.IsNullOrEmpty(Zone))
                {
                    // Zone and Group are exact matches after both sides are trimmed, so leading
                    // and trailing spaces are ignored.
                    sbFilter.Append(" And trim(IM.InsZone) =trim('" + Zone.Replace("'", "''") + "')");
                }

                //Check /Null-Empty filter for Group
                if (!string.IsNullOrEmpty(Group))
                {
                    sbFilter.Append(" And trim(IM.InsGroup)= trim('" + Group.Replace("'", "''") + "')");
                }
                //LIKE Condition search using discriptive parts of the street Address
                if (!string.IsNullOrEmpty(FilterAddress))
                {
                    // The address filter matches any part of the trimmed Location text.
                    sbFilter.Append(" And trim(IM.Location) like trim('%" + FilterAddress.Replace("'", "''") + "%')");
                }

                // COUNT(DISTINCT) is needed because the left joins to InsdueTemp, InsHistory and
                // InsReport can return many rows per registration. For example, a RegID with three
                // history rows still counts once.
                sbQuery.Append("select count (Distinct IM.RegID) ");
                sbQuery.Append("from InsMaster IM ");
                // Unlike SeachFilter, these joins are outer joins with no isInspected or InsType
                // conditions, so registrations with no due row are counted too.
                sbQuery.Append("Left outer join InsdueTemp ID on ID.RegID=IM.RegID ");
                sbQuery.Append("Left outer join InsHistory IH on IH.RegID=IM.RegID ");
                sbQuery.Append("Left Outer Join Coded C On  trim(C.CodeValue) = trim(ID.InsType) and C.CodeID=2911   ");
                sbQuery.Append(" left outer Join Coded C1 On  trim(IM.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and C1.JurisID =  IM.Jurisid ");
                sbQuery.Append("Left Outer Join InsReport IR On  IR.RegID = IM.RegID ");
                // The integer jurisdiction is concatenated directly. sbFilter is converted with
                // ToString and supplies the leading " And ..." conditions, or nothing at all when
                // every filter is empty.
                sbQuery.Append("where  IM.JurisID = " + iJurisID + sbFilter);

                //Get the OrderByQuery based on Sort Order
                strOrderbyClause = GetOrderByQuery(OrderBy);
                // The sort clause is built the same way as in the list methods, and this query
                // falls back to ID.IsInspected when none is given.
                if (!string.IsNullOrEmpty(strOrderbyClause))
                {
                    sbQuery.Append(" order by " + strOrderbyClause);
                }
                else
                {
                    //Default Sorting - pending inspections first
                    sbQuery.Append(" order by ID.IsInspected asc ");
                }

                drFilterCount = oDALUtil.GetCursor(sbQuery.ToString());
                // Only the first row is read, because the aggregate query returns a single count.
                if (drFilterCount != null && drFilterCount.Read())
                {
                    if (DALUtil.IsValueNull(drFilterCount.GetValue(0)))
                    {
                        // GetInt32 requires the provider to return the count as a 32-bit integer.
                        // Any other type makes the call throw.
                        retCount = drFilterCount.GetInt32(0);
                    }
                }

                // The reader is closed here under the same UseGlobalConnection condition as in the
                // list methods.
                if (oDALUtil.UseGlobalConnection && drFilterCount != null && !drFilterCount.IsClosed)
                {
                    drFilterCount.Close();
                }

            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                sbQuery = null;
                sbFilter = null;
            }

            // The count is returned as read, or Int32.MinValue when no count was read.
            return retCount;
        }

        /// <summary>
        /// Identical to GetFilterRegistrationCount in its filters, sentinel and sorting, except
        /// that it joins Insdue instead of InsdueTemp.
        /// </summary>
        public int GetFilterRegistrationCount16(int iJurisID, string RegNo, string StateReg, string LicenseNo, string FilterAddress, string Occupancy, string Zone, string Group, string FireInspector, string OrderBy)
        {
            DALUtil oDALUtil = new DALUtil();
            IDataReader drFilterCount = null;
            StringBuilder sbQuery = new StringBuilder();
            StringBuilder sbFilter = new StringBuilder();
            int retCount = Int32.MinValue;
            string strOrderbyClause = null;
            try
            {
                //Check /Null-Empty filter for RegNo
                if (!string.IsNullOrEmpty(RegNo))
                {
                    sbFilter.Append(" And trim(IM.RegNo)=trim('" + RegNo.Replace("'", "''") + "')");
                }

                //Check /Null-Empty filter for StateReg
                if (!string.IsNullOrEmpty(StateReg))
                {
                    sbFilter.Append(" and trim(IM.StateRegNbr) like trim('%" + StateReg.Replace("'", "''") + "%')");
                }

                //Check /Null-Empty filter for LicenseNo
                if (!string.IsNullOrEmpty(LicenseNo))
                {
                    sbFilter.Append(" And trim(IM.LicenseNbr) like trim('" + LicenseNo.Replace("'", "''") + "')");
                }

                //Check /Null-Empty filter for Occupancy
                if (!string.IsNullOrEmpty(Occupancy))
                {
                    sbFilter.Append(" And trim(IM.BusinessName) like trim('%" + Occupancy.Replace("'", "''") + "%')");
                }
                //Check /Null-Empty filter for Zone
                if (!string.IsNullOrEmpty(Zone))
                {
                    sbFilter.Append(" And trim(IM.InsZone) =trim('" + Zone.Replace("'", "''") + "')");
                }

                //Check /Null-Empty filter for Group
                if (!string.IsNullOrEmpty(Group))
                {
                    sbFilter.Append(" And trim(IM.InsGroup)= trim('" + Group.Replace("'", "''") + "')");
                }
                //LIKE Condition search using discriptive parts of the street Address
                if (!string.IsNullOrEmpty(FilterAddress))
                {
                    sbFilter.Append(" And trim(IM.Location) like trim('%" + FilterAddress.Replace("'", "''") + "%')");
                }

                sbQuery.Append("select count (Distinct IM.RegID) ");
                sbQuery.Append("from InsMaster IM ");
                // This is the only line that differs from the InsdueTemp version. Both are outer
                // joins, so a registration is counted whether or not it has a due row.
                sbQuery.Append("Left outer join Insdue ID on ID.RegID=IM.RegID ");
                sbQuery.Append("Left outer join InsHistory IH on IH.RegID=IM.RegID ");
                sbQuery.Append("Left Outer Join Coded C On  trim(C.CodeValue) = trim(ID.InsType) and C.CodeID=2911   ");
                sbQuery.Append(" left outer Join Coded C1 On  trim(IM.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and C1.JurisID =  IM.Jurisid ");
                sbQuery.Append("Left Outer Join InsReport IR On  IR.RegID = IM.RegID ");
                sbQuery.Append("where IM.JurisID = " + iJurisID + sbFilter);

                //Get the OrderByQuery based on Sort Order
                strOrderbyClause = GetOrderByQuery(OrderBy);
                if (!string.IsNullOrEmpty(strOrderbyClause))
                {
                    sbQuery.Append(" order by " + strOrderbyClause);
                }
                else
                {
                    //Default Sorting - pending inspections first
                    sbQuery.Append(" order by ID.IsInspected asc ");
                }

                // The reader handling and the Int32.MinValue fallback match
                // GetFilterRegistrationCount.
                drFilterCount = oDALUtil.GetCursor(sbQuery.ToString());
                if (drFilterCount != null && drFilterCount.Read())
                {
                    if (DALUtil.IsValueNull(drFilterCount.GetValue(0)))
                    {
                        retCount = drFilterCount.GetInt32(0);
                    }
                }

                if (oDALUtil.UseGlobalConnection && drFilterCount != null && !drFilterCount.IsClosed)
                {
                    drFilterCount.Close();
                }

            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                sbQuery = null;
                sbFilter = null;
            }

            return retCount;
        }

        /// <summary>
        /// Rebuilds a comma-separated ID string as canonical integers for a SQL IN list. For
        /// example, " 12, 34,,056" becomes "12,34,56". Text that is not an integer throws
        /// FormatException, and a value outside the long range throws OverflowException.
        /// </summary>
        private static string ToRegIDInList(string regIDs)
        {
            StringBuilder sbIDs = new StringBuilder();
            // Splitting on commas alone means IDs must be comma-separated. Any other separator
            // leaves the pieces joined, and long.Parse then throws on them.
            foreach (string part in regIDs.Split(','))
            {
                string value = part.Trim();
                // Empty pieces from doubled or trailing commas are skipped. If every piece is
                // empty, the result is an empty string.
                if (value.Length == 0)
                {
                    continue;
                }
                // NumberStyles.Integer allows surrounding white space and a leading sign, but no
                // thousands separators or decimals. InvariantCulture keeps the parse from
                // depending on the server's locale.
                long id = long.Parse(value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture);
                // A comma goes before every ID except the first, so the result has no leading or
                // trailing comma.
                if (sbIDs.Length > 0)
                {
                    sbIDs.Append(',');
                }
                // The parsed value is written back rather than the raw text, which drops leading
                // zeros and any plus sign. For example, "+007" becomes "7".
                sbIDs.Append(id.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            return sbIDs.ToString();
        }
    }
}
