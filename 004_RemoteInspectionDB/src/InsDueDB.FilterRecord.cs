/*
 * Builds and runs three filtered SQL queries over open inspection-due records for one
 * jurisdiction, two returning pages of records and one returning a count. Each method starts from
 * a fixed join of InsMaster with an inspection-due table, the latest InsHistory row and Coded
 * description lookups, then appends one WHERE condition for each non-empty filter argument. The
 * IsFirstWhere flag controls whether a condition starts with "And", and a jurisdiction condition
 * is always added last. The ORDER BY comes from GetOrderByQuery or defaults to due date. Results
 * are read by column position through DALUtil, so each select list must keep its order.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using ZENDATRO.Global.Helper;

namespace RemoteInspection.DB
{
    public partial class InsDueDB
    {
        /// <summary>
        /// Doubles every single quote so a filter value can sit inside a quoted SQL literal; for
        /// example, Joe's becomes Joe''s. A null input comes back as null, and an empty string
        /// comes back unchanged.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Counts open due records that match the same filters SelectFilterRecord16 uses, joined on
        /// the Insdue table, so a caller can size the 100-row pages that method returns. Each
        /// filter argument that is null or empty is skipped. The method returns int.MinValue when
        /// no count could be read.
        /// </summary>
        public int GetDueFilterRecordCount16(Int64 AssignedPFID, int JurisID, string RegNo, string StateReg, string LicenseNo,
            string FilterAddress, string Occupancy, string Zone, string Group, string FireInspector, string OrderBy)
        {
            DALUtil DataManager = new DALUtil();
            IDataReader Reader = null;
            StringBuilder SQL = new StringBuilder();
            string SOrderBy = null;
            // int.MinValue is returned if the reader is null, returns no row, or the
            // DALUtil.IsValueNull check on the first column is false.
            int Count = int.MinValue;
            try
            {
                // Rows come only from Insdue entries whose isInspected is not 1 and whose InsType
                // is neither 7 nor 8, on registrations whose IsRegClosed is null or at most 0.
                // InsHistory is limited to the row marked Islatest = 1. The text ends in "and", so
                // at least one condition must always follow it.
                SQL = new StringBuilder("select count(IM.RegID) from InsMaster IM Inner join Insdue ID on ID.RegID=iM.RegID and ID.isInspected !=1 and ID.InsType !=7 and ID.InsType!=8 Left outer join InsHistory IH  on IH.RegID = IM.RegID and IH.JurisID = IM.JurisID and IH.Islatest = 1  left outer Join Coded C1 On  trim(IM.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and C1.JurisID =  Im.Jurisid left outer Join Coded C On  trim(ID.InsType) = trim(C.CodeValue) and C.CodeID=2911 and C.JurisID =  Im.Jurisid  left outer join personnel P on P.PFID=id.AssignedPFID " +
                                " where ( IM.IsRegClosed <= 0 or IM.IsRegClosed is  null) and ");

                // True until the first filter condition is written. It keeps the first condition
                // from starting with "And" right after the trailing "and" of the base text.
                bool IsFirstWhere = true;

                // The registration number is an exact match after both sides are trimmed.
                if (!string.IsNullOrEmpty(RegNo) && RegNo != "")
                {
                    if (IsFirstWhere)
                    {
                        // The space after the opening quote becomes part of the literal, but trim
                        // removes it, so this branch compares the same value as the "And" branch.
                        SQL.Append(" trim(IM.RegNo)= trim(' " + EscapeSqlValue(RegNo) + "')");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And trim(IM.RegNo)=trim('" + EscapeSqlValue(RegNo) + "')");
                    }
                }
                // The % on each side makes this a substring match. For example, a StateReg of 12
                // matches 0123 and 9912.
                if (!string.IsNullOrEmpty(StateReg) && StateReg != "")
                {
                    if (IsFirstWhere)
                    {
                        SQL.Append(" trim(IM.StateRegNbr) like trim('%" + EscapeSqlValue(StateReg) + "%')");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And trim(IM.StateRegNbr) like trim('%" + EscapeSqlValue(StateReg) + "%')");
                    }
                }
                // No % is added, so this LIKE acts as an exact match unless the caller puts its
                // own wildcards in LicenseNo.
                if (!string.IsNullOrEmpty(LicenseNo) && LicenseNo != "")
                {
                    if (IsFirstWhere)
                    {
                        SQL.Append(" trim(IM.LicenseNbr) like trim('" + EscapeSqlValue(LicenseNo) + "')");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And trim(IM.LicenseNbr) like trim('" + EscapeSqlValue(LicenseNo) + "')");
                    }
                }
                // This is a substring match against IM.Location, with wildcards on both sides.
                if (!string.IsNullOrEmpty(FilterAddress) && FilterAddress != "")
                {
                    if (IsFirstWhere)
                    {
                        SQL.Append(" trim(IM.Location) like trim('%" + EscapeSqlValue(FilterAddress) + "%')");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And trim(IM.Location) like trim('%" + EscapeSqlValue(FilterAddress) + "%')");
                    }
                }
                // The Occupancy argument is matched as a substring of IM.BusinessName, not of any
                // occupancy column.
                if (!string.IsNullOrEmpty(Occupancy) && Occupancy != "")
                {
                    if (IsFirstWhere)
                    {
                        SQL.Append(" trim(IM.BusinessName)like trim('%" + EscapeSqlValue(Occupancy) + "%')");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And trim(IM.BusinessName) like trim('%" + EscapeSqlValue(Occupancy) + "%')");
                    }
                }
                // The zone is an exact match on the trimmed InsZone code, not on its C1
                // description.
                if (!string.IsNullOrEmpty(Zone) && Zone != "")
                {
                    if (IsFirstWhere)
                    {
                        SQL.Append(" trim(IM.InsZone)=trim('" + EscapeSqlValue(Zone) + "')");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And trim(IM.InsZone) =trim('" + EscapeSqlValue(Zone) + "')");
                    }
                }
                // The group is an exact match on the trimmed InsGroup code, not on its
                // description.
                if (!string.IsNullOrEmpty(Group) && Group != "")
                {
                    if (IsFirstWhere)
                    {
                        SQL.Append(" trim(IM.InsGroup) =trim('" + EscapeSqlValue(Group) + "')");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And trim(IM.InsGroup)= trim('" + EscapeSqlValue(Group) + "')");
                    }
                }
                // The FireInspector value is compared to PFID as a quoted string. It is the only
                // filter written without trim.
                if (!string.IsNullOrEmpty(FireInspector) && FireInspector != "")
                {
                    if (IsFirstWhere)
                    {
                        SQL.Append(" PFID = '" + EscapeSqlValue(FireInspector) + "'");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And PFID = '" + EscapeSqlValue(FireInspector) + "'");
                    }
                }

                // The jurisdiction condition is always appended, so the trailing "and" of the base
                // text is completed even when every filter is empty. JurisID is formatted as text
                // and compared to the trimmed ID.JurisID.
                if (IsFirstWhere)
                {
                    SQL.Append(" trim(ID.JurisID) = trim('" + JurisID.ToString() + "')");
                    IsFirstWhere = false;
                }
                else
                {
                    SQL.Append(" And trim(ID.JurisID) = trim('" + JurisID.ToString() + "')");
                }

                // GetOrderByQuery turns the caller's OrderBy key into an ORDER BY expression, and
                // its result is appended exactly as returned. A null or empty result falls back to
                // earliest due date first.
                SOrderBy = GetOrderByQuery(OrderBy);

                if (!string.IsNullOrEmpty(SOrderBy))
                {
                    SQL.Append(" order by " + SOrderBy);
                }
                else
                {
                    SQL.Append(" order by ID.InsDueDttm asc ");
                }

                // DALUtil runs the finished SQL text and returns a forward-only reader, or null.
                Reader = DataManager.GetCursor(SQL.ToString());

                if (Reader != null)
                {
                    // Only the first row is read, because a count query returns a single value.
                    if (Reader.Read())
                    {
                        if (DALUtil.IsValueNull(Reader.GetValue(0)))
                        {
                            // The count is read as a 32-bit integer from column 0. It replaces the
                            // int.MinValue default only when the IsValueNull check passes.
                            Count = Reader.GetInt32(0);
                        }
                    }
                }

                // The reader is closed here only when this DALUtil reports UseGlobalConnection and
                // the reader is still open.
                if (DataManager.UseGlobalConnection && Reader != null && !Reader.IsClosed)
                {
                    Reader.Close();
                }
            }
            catch (ZENDATROException ex)
            {
                // Both catch blocks pass the exception on to the caller; nothing is logged or
                // swallowed here.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // This only drops the local reference to the builder. The reader is handled in the
                // try block, not here.
                SQL = null;
            }
            // This is the count, or int.MinValue if it could not be read.
            return Count;
        }

        /// <summary>
        /// Returns up to 100 open due records starting at row offset Index. It builds the same
        /// filters as the other two methods but joins InsdueTemp rather than Insdue. It also
        /// selects IM.LastInsDttm as a 23rd column, which SelectFilterRecord16 does not. It returns
        /// null when DALUtil gives no reader.
        /// </summary>
        public InsDueList SelectFilterRecord(Int64 AssignedPFID, int JurisID, string RegNo, string StateReg, string LicenseNo,
            string FilterAddress, string Occupancy, string Zone, string Group, string FireInspector, int Index, string OrderBy)
        {
            DALUtil DataManager = new DALUtil();
            InsDueList InsDues = null;
            IDataReader Reader = null;
            InsDue InsDue = null;
            StringBuilder SQL = new StringBuilder();
            string SOrderBy = null;
            try
            {
                // The column positions here fix the reader indexes below. Column 5 is the
                // inspection type description from C, 14 is the zone description from C1, 18 is
                // the group description from C2, and 22 is LastInsDttm. Inserting a column shifts
                // every later index. C2 is joined on code value and CodeID only, without a JurisID
                // condition.
                SQL = new StringBuilder("select IM.RegID,ID.JurisID,ID.InsType,IM.Location,IM.InsZone,C.Description " +
                                ",IM.Latitude,IM.Longitude,IM.BusinessName,IH.ISNoEntry,ID.IsInspected,IM.RegNo, IH.IsManual, IH.InsStatus ,C1.Description" +
                                ",ID.InsDueDttm,IM.StateRegNbr,IM.LicenseNbr,C2.Description,IM.IsAddressFlags,IM.IsHazmatFlags,IM.IsCriticalFlag" +
                                ",IM.LastInsDttm  " +
                                "from InsMaster IM Inner join InsdueTemp" +
                                "  ID on ID.RegID=iM.RegID and ID.isInspected !=1 and ID.InsType !=7 and ID.InsType!=8 " +
                                " Left outer join InsHistory IH " +
                                " on IH.RegID = IM.RegID and IH.JurisID = IM.JurisID and IH.Islatest = 1 " +
                                " left outer Join Coded C1 On " +
                                " trim(IM.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and C1.JurisID =  Im.Jurisid " +
                                "left outer Join Coded C On " +
                                " trim(ID.InsType) = trim(C.CodeValue) and C.CodeID=2911 and C.JurisID =  Im.Jurisid " +
                                "Left Outer Join Coded C2 On " +
                                " trim(C2.CodeValue) = trim(IM.InsGroup) and C2.CodeID=5710 " +
                                "   left outer join personnel P on P.PFID=id.AssignedPFID " +
                                " where (IM.IsRegClosed <= 0 or IM.IsRegClosed is  null) and ID.IsInspected!=1 and ");

                // This works as in GetDueFilterRecordCount16: the first appended condition follows
                // the base text's trailing "and" directly, and later ones start with "And".
                bool IsFirstWhere = true;

                // The filter block below matches the count method condition for condition, so
                // filtered totals and pages describe the same rows.
                if (!string.IsNullOrEmpty(RegNo) && RegNo != "")
                {
                    if (IsFirstWhere)
                    {
                        SQL.Append(" trim(IM.RegNo)= trim(' " + EscapeSqlValue(RegNo) + "')");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And trim(IM.RegNo)=trim('" + EscapeSqlValue(RegNo) + "')");
                    }
                }
                if (!string.IsNullOrEmpty(StateReg) && StateReg != "")
                {
                    if (IsFirstWhere)
                    {
                        SQL.Append(" trim(IM.StateRegNbr) like trim('%" + EscapeSqlValue(StateReg) + "%')");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And trim(IM.StateRegNbr) like trim('%" + EscapeSqlValue(StateReg) + "%')");
                    }
                }
                if (!string.IsNullOrEmpty(LicenseNo) && LicenseNo != "")
                {
                    if (IsFirstWhere)
                    {
                        SQL.Append(" trim(IM.LicenseNbr) like trim('" + EscapeSqlValue(LicenseNo) + "')");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And trim(IM.LicenseNbr) like trim('" + EscapeSqlValue(LicenseNo) + "')");
                    }
                }
                if (!string.IsNullOrEmpty(FilterAddress) && FilterAddress != "")
                {
                    if (IsFirstWhere)
                    {
                        SQL.Append(" trim(IM.Location) like trim('%" + EscapeSqlValue(FilterAddress) + "%')");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And trim(IM.Location) like trim('%" + EscapeSqlValue(FilterAddress) + "%')");
                    }
                }
                if (!string.IsNullOrEmpty(Occupancy) && Occupancy != "")
                {
                    if (IsFirstWhere)
                    {
                        SQL.Append(" trim(IM.BusinessName)like trim('%" + EscapeSqlValue(Occupancy) + "%')");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And trim(IM.BusinessName) like trim('%" + EscapeSqlValue(Occupancy) + "%')");
                    }
                }
                if (!string.IsNullOrEmpty(Zone) && Zone != "")
                {
                    if (IsFirstWhere)
                    {
                        SQL.Append(" trim(IM.InsZone)=trim('" + EscapeSqlValue(Zone) + "')");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And trim(IM.InsZone) =trim('" + EscapeSqlValue(Zone) + "')");
                    }
                }
                if (!string.IsNullOrEmpty(Group) && Group != "")
                {
                    if (IsFirstWhere)
                    {
                        SQL.Append(" trim(IM.InsGroup) =trim('" + EscapeSqlValue(Group) + "')");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And trim(IM.InsGroup)= trim('" + EscapeSqlValue(Group) + "')");
                    }
                }
                if (!string.IsNullOrEmpty(FireInspector) && FireInspector != "")
                {
                    if (IsFirstWhere)
                    {
                        SQL.Append(" PFID = '" + EscapeSqlValue(FireInspector) + "'");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And PFID = '" + EscapeSqlValue(FireInspector) + "'");
                    }
                }

                // The jurisdiction condition is always added last, and the WHERE clause depends on
                // it being there.
                if (IsFirstWhere)
                {
                    SQL.Append(" trim(ID.JurisID) = trim('" + JurisID.ToString() + "')");
                    IsFirstWhere = false;
                }
                else
                {
                    SQL.Append(" And trim(ID.JurisID) = trim('" + JurisID.ToString() + "')");
                }

                // An empty result from GetOrderByQuery falls back to ordering by due date
                // ascending.
                SOrderBy = GetOrderByQuery(OrderBy);

                if (!string.IsNullOrEmpty(SOrderBy))
                {
                    // Index is a row offset, not a page number. An Index of 200 returns rows 201
                    // to 300 of the ordered result. The page size is always 100.
                    SQL.Append(" order by " + SOrderBy + " LIMIT 100 OFFSET " + Index.ToString());
                }
                else
                {
                    SQL.Append(" order by ID.InsDueDttm asc LIMIT 100 OFFSET " + Index.ToString());
                }

                // The query runs through DALUtil and returns a reader or null.
                Reader = DataManager.GetCursor(SQL.ToString());

                if (Reader != null)
                {
                    // The list is created only when a reader exists. A reader with no rows gives
                    // an empty list, while a null reader leaves InsDues null.
                    InsDues = new InsDueList();
                    while (Reader.Read())
                    {
                        // Each row gets a new InsDue. A field is set only when DALUtil.IsValueNull
                        // returns true for its column, and otherwise keeps its default.
                        InsDue = new InsDue();
                        if (DALUtil.IsValueNull(Reader.GetValue(0)))
                        {
                            InsDue.RegID = Reader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(1)))
                        {
                            InsDue.JurisID = Reader.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(2)))
                        {
                            InsDue.InsType = Reader.GetString(2);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(3)))
                        {
                            InsDue.Location = Reader.GetString(3);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(4)))
                        {
                            InsDue.InsZone = Reader.GetString(4);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(5)))
                        {
                            // Column 5 is C.Description, the lookup text for the InsType code.
                            InsDue.InspctonTypeVal = Reader.GetString(5);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(6)))
                        {
                            InsDue.Latitude = Reader.GetString(6);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(7)))
                        {
                            InsDue.Longitude = Reader.GetString(7);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(8)))
                        {
                            InsDue.BusinessName = Reader.GetString(8);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(9)))
                        {
                            InsDue.IsNoEntry = Reader.GetInt16(9);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(10)))
                        {
                            InsDue.IsInspected = Reader.GetInt16(10);
                        }
                        // RegNo is read as Int64 from column 11, even though the filter compares
                        // it as trimmed text.
                        if (DALUtil.IsValueNull(Reader.GetValue(11)))
                        {
                            InsDue.RegNo = Reader.GetInt64(11);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(12)))
                        {
                            InsDue.IsManual = Reader.GetInt16(12);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(13)))
                        {
                            InsDue.InsStatus = Reader.GetString(13);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(14)))
                        {
                            // Column 14 is C1.Description, the zone lookup text stored in
                            // InsZoneDesc beside the raw InsZone code from column 4.
                            InsDue.InsZoneDesc = Reader.GetString(14);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(15)))
                        {
                            // The raw value goes through Convert.ToDateTime rather than
                            // GetDateTime, so a provider value that Convert can turn into a
                            // DateTime is accepted as well.
                            InsDue.InsDueDttm = Convert.ToDateTime(Reader.GetValue(15));
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(16)))
                        {
                            InsDue.StateRegNo = Reader.GetString(16);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(17)))
                        {
                            InsDue.LicenseNo = Reader.GetString(17);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(18)))
                        {
                            // Column 18 is the C2 group description. The raw InsGroup code itself
                            // is not selected.
                            InsDue.InsGroupDesc = Reader.GetString(18);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(19)))
                        {
                            InsDue.IsAddressFlag = Reader.GetInt16(19);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(20)))
                        {
                            InsDue.IsHazmatFlag = Reader.GetInt16(20);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(21)))
                        {
                            // IsCriticalFlag is read as Int32, while the address and hazmat flags
                            // before it are read as Int16.
                            InsDue.IsCriticalFlag = Reader.GetInt32(21);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(22)))
                        {
                            // Column 22 exists only in this method's select list.
                            // SelectFilterRecord16 stops at column 21 and never sets LastInsDttm.
                            InsDue.LastInsDttm = Convert.ToDateTime(Reader.GetValue(22));
                        }
                        InsDues.Add(InsDue);
                    }
                }
                // The reader is closed here only when DALUtil reports UseGlobalConnection and the
                // reader is still open.
                if (DataManager.UseGlobalConnection && Reader != null && !Reader.IsClosed)
                {
                    Reader.Close();
                }
            }
            catch (ZENDATROException ex)
            {
                // Both catches pass the exception on unchanged.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                SQL = null;
            }
            // The result is null if there was no reader; otherwise it is a list of at most 100
            // records, possibly empty.
            return InsDues;
        }

        /// <summary>
        /// Returns up to 100 open due records starting at row offset Index, read from the Insdue
        /// table. It uses the same joins and filters as GetDueFilterRecordCount16, so that count
        /// gives the total across its pages. It differs from SelectFilterRecord only in the due
        /// table and in not selecting LastInsDttm. It returns null when DALUtil gives no reader.
        /// </summary>
        public InsDueList SelectFilterRecord16(Int64 AssignedPFID, int JurisID, string RegNo, string StateReg, string LicenseNo,
            string FilterAddress, string Occupancy, string Zone, string Group, string FireInspector, int Index, string OrderBy)
        {
            DALUtil DataManager = new DALUtil();
            InsDueList InsDues = null;
            IDataReader Reader = null;
            InsDue InsDue = null;
            StringBuilder SQL = new StringBuilder();
            string SOrderBy = null;
            try
            {
                // This select list ends at IM.IsCriticalFlag, column 21. The reader loop below
                // must not read index 22.
                SQL = new StringBuilder("select IM.RegID,ID.JurisID,ID.InsType,IM.Location,IM.InsZone,C.Description " +
                                ",IM.Latitude,IM.Longitude,IM.BusinessName,IH.ISNoEntry,ID.IsInspected,IM.RegNo, IH.IsManual, IH.InsStatus ,C1.Description" +
                                ",ID.InsDueDttm,IM.StateRegNbr,IM.LicenseNbr,C2.Description,IM.IsAddressFlags,IM.IsHazmatFlags,IM.IsCriticalFlag  " +
                                "from InsMaster IM Inner join Insdue " +
                                " ID on ID.RegID=iM.RegID and ID.isInspected !=1 and ID.InsType !=7 and ID.InsType!=8 " +
                                " Left outer join InsHistory IH " +
                                " on IH.RegID = IM.RegID and IH.JurisID = IM.JurisID and IH.Islatest = 1 " +
                                " left outer Join Coded C1 On " +
                                " trim(IM.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and C1.JurisID =  Im.Jurisid " +
                                "left outer Join Coded C On " +
                                " trim(ID.InsType) = trim(C.CodeValue) and C.CodeID=2911 and C.JurisID =  Im.Jurisid " +
                                "Left Outer Join Coded C2 On " +
                                " trim(C2.CodeValue) = trim(IM.InsGroup) and C2.CodeID=5710 " +
                                "   left outer join personnel P on P.PFID=id.AssignedPFID " +
                                " where (IM.IsRegClosed <= 0 or IM.IsRegClosed is  null) and ID.IsInspected!=1 and ");

                // Tracks whether a condition has been written yet, as in the other two methods.
                bool IsFirstWhere = true;

                if (!string.IsNullOrEmpty(RegNo) && RegNo != "")
                {
                    if (IsFirstWhere)
                    {
                        SQL.Append(" trim(IM.RegNo)= trim(' " + EscapeSqlValue(RegNo) + "')");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And trim(IM.RegNo)=trim('" + EscapeSqlValue(RegNo) + "')");
                    }
                }
                if (!string.IsNullOrEmpty(StateReg) && StateReg != "")
                {
                    if (IsFirstWhere)
                    {
                        SQL.Append(" trim(IM.StateRegNbr) like trim('%" + EscapeSqlValue(StateReg) + "%')");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And trim(IM.StateRegNbr) like trim('%" + EscapeSqlValue(StateReg) + "%')");
                    }
                }
                if (!string.IsNullOrEmpty(LicenseNo) && LicenseNo != "")
                {
                    if (IsFirstWhere)
                    {
                        SQL.Append(" trim(IM.LicenseNbr) like trim('" + EscapeSqlValue(LicenseNo) + "')");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And trim(IM.LicenseNbr) like trim('" + EscapeSqlValue(LicenseNo) + "')");
                    }
                }
                if (!string.IsNullOrEmpty(FilterAddress) && FilterAddress != "")
                {
                    if (IsFirstWhere)
                    {
                        SQL.Append(" trim(IM.Location) like trim('%" + EscapeSqlValue(FilterAddress) + "%')");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And trim(IM.Location) like trim('%" + EscapeSqlValue(FilterAddress) + "%')");
                    }
                }
                if (!string.IsNullOrEmpty(Occupancy) && Occupancy != "")
                {
                    if (IsFirstWhere)
                    {
                        SQL.Append(" trim(IM.BusinessName)like trim('%" + EscapeSqlValue(Occupancy) + "%')");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And trim(IM.BusinessName) like trim('%" + EscapeSqlValue(Occupancy) + "%')");
                    }
                }
                if (!string.IsNullOrEmpty(Zone) && Zone != "")
                {
                    if (IsFirstWhere)
                    {
                        SQL.Append(" trim(IM.InsZone)=trim('" + EscapeSqlValue(Zone) + "')");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And trim(IM.InsZone) =trim('" + EscapeSqlValue(Zone) + "')");
                    }
                }
                if (!string.IsNullOrEmpty(Group) && Group != "")
                {
                    if (IsFirstWhere)
                    {
                        SQL.Append(" trim(IM.InsGroup) =trim('" + EscapeSqlValue(Group) + "')");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And trim(IM.InsGroup)= trim('" + EscapeSqlValue(Group) + "')");
                    }
                }
                if (!string.IsNullOrEmpty(FireInspector) && FireInspector != "")
                {
                    if (IsFirstWhere)
                    {
                        SQL.Append(" PFID = '" + EscapeSqlValue(FireInspector) + "'");
                        IsFirstWhere = false;
                    }
                    else
                    {
                        SQL.Append(" And PFID = '" + EscapeSqlValue(FireInspector) + "'");
                    }
                }

                // The jurisdiction condition is always added, which completes the base text's
                // trailing "and".
                if (IsFirstWhere)
                {
                    SQL.Append(" trim(ID.JurisID) = trim('" + JurisID.ToString() + "')");
                    IsFirstWhere = false;
                }
                else
                {
                    SQL.Append(" And trim(ID.JurisID) = trim('" + JurisID.ToString() + "')");
                }

                SOrderBy = GetOrderByQuery(OrderBy);

                if (!string.IsNullOrEmpty(SOrderBy))
                {
                    // LIMIT 100 OFFSET Index gives the page size. For example, Index 0 returns the
                    // first 100 rows and Index 100 the next 100.
                    SQL.Append(" order by " + SOrderBy + " LIMIT 100 OFFSET " + Index.ToString());
                }
                else
                {
                    SQL.Append(" order by ID.InsDueDttm asc LIMIT 100 OFFSET " + Index.ToString());
                }

                // DALUtil runs the finished SQL text and returns a reader or null.
                Reader = DataManager.GetCursor(SQL.ToString());

                if (Reader != null)
                {
                    // A null reader leaves InsDues null, while a reader with no rows gives an
                    // empty list.
                    InsDues = new InsDueList();
                    while (Reader.Read())
                    {
                        // Each field is filled only when DALUtil.IsValueNull returns true for its
                        // column, and otherwise keeps the InsDue default.
                        InsDue = new InsDue();
                        if (DALUtil.IsValueNull(Reader.GetValue(0)))
                        {
                            InsDue.RegID = Reader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(1)))
                        {
                            InsDue.JurisID = Reader.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(2)))
                        {
                            InsDue.InsType = Reader.GetString(2);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(3)))
                        {
                            InsDue.Location = Reader.GetString(3);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(4)))
                        {
                            InsDue.InsZone = Reader.GetString(4);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(5)))
                        {
                            InsDue.InspctonTypeVal = Reader.GetString(5);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(6)))
                        {
                            InsDue.Latitude = Reader.GetString(6);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(7)))
                        {
                            InsDue.Longitude = Reader.GetString(7);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(8)))
                        {
                            InsDue.BusinessName = Reader.GetString(8);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(9)))
                        {
                            InsDue.IsNoEntry = Reader.GetInt16(9);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(10)))
                        {
                            InsDue.IsInspected = Reader.GetInt16(10);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(11)))
                        {
                            InsDue.RegNo = Reader.GetInt64(11);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(12)))
                        {
                            InsDue.IsManual = Reader.GetInt16(12);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(13)))
                        {
                            InsDue.InsStatus = Reader.GetString(13);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(14)))
                        {
                            InsDue.InsZoneDesc = Reader.GetString(14);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(15)))
                        {
                            // The due date goes through Convert.ToDateTime on the raw column
                            // value, as in SelectFilterRecord.
                            InsDue.InsDueDttm = Convert.ToDateTime(Reader.GetValue(15));
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(16)))
                        {
                            InsDue.StateRegNo = Reader.GetString(16);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(17)))
                        {
                            InsDue.LicenseNo = Reader.GetString(17);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(18)))
                        {
                            InsDue.InsGroupDesc = Reader.GetString(18);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(19)))
                        {
                            InsDue.IsAddressFlag = Reader.GetInt16(19);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(20)))
                        {
                            InsDue.IsHazmatFlag = Reader.GetInt16(20);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(21)))
                        {
                            // Column 21 is the last column selected here, so LastInsDttm keeps its
                            // default in every record this method returns.
                            InsDue.IsCriticalFlag = Reader.GetInt32(21);
                        }
                        InsDues.Add(InsDue);
                    }
                }
                // The reader is closed only when DALUtil reports UseGlobalConnection and it is
                // still open.
                if (DataManager.UseGlobalConnection && Reader != null && !Reader.IsClosed)
                {
                    Reader.Close();
                }
            }
            catch (ZENDATROException ex)
            {
                // Both catches pass the exception on to the caller unchanged.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                SQL = null;
            }
            // The result is null if there was no reader; otherwise it is a list of up to 100
            // records.
            return InsDues;
        }
    }
}
