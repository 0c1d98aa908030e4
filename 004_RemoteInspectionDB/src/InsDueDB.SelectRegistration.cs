/*
 * Reads inspection-due data through DALUtil: one InsDue row by key, counts of pending due records
 * for an assignee, lists of open registrations with one due record and code descriptions each, and
 * a page of outstanding due records. Each reader method builds a column list or SQL string and
 * gets an IDataReader from DALUtil. It then copies columns by position into a new InsDue per row
 * and collects the objects in an InsDueList, or returns the single object. The ordinals in every
 * read loop are tied to the order of its SELECT list, so the two must change together. Each method
 * creates its own DALUtil, except DeleteAll, which works on one the caller passes in.
 */
using System;
using System.Text;
using System.Data;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;

namespace RemoteInspection.DB
{
    public partial class InsDueDB
    {

        /// <summary>
        /// Loads one InsDue by its key. DALUtil.GetCursor gets the table name, the column list and
        /// a single equality condition. Returns null when no row matches or GetCursor yields no
        /// reader. If several rows match, each replaces insDueDetails and the last one read is
        /// returned.
        /// </summary>
        public InsDue Select(Int64 InsDueID)
        {
            // The order of names here fixes the ordinals read below: InsDueID is 0 and IsLatest is
            // 16. Inserting or moving a name shifts every later GetXxx index.
            StringBuilder colSelect = new StringBuilder("InsDueID, RegID, JurisID, InsType, RefID, IsInspected, InsDueDttm,  CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, AssignedPFID,InsSysType,IsInsReq,IsManual,IsLatest");
            IDataReader dbReader = null;
            InsDue insDueDetails = null;
            DALUtil dalUtil = new DALUtil();

            DALWhereList whereList;

            try
            {
                dalUtil = new DALUtil();

                whereList = new DALWhereList();
                // The only filter is InsDueID equal to the argument, passed to GetCursor as a
                // where-list entry rather than as SQL text.
                whereList.Add("InsDueID", Operator.EQ, InsDueID);

                dbReader = dalUtil.GetCursor("InsDue", colSelect.ToString(), whereList);


                if (dbReader != null)
                {
                    while (dbReader.Read())
                    {
                        // A fresh object per row means a later row replaces an earlier one instead
                        // of merging with it.
                        insDueDetails = new InsDue();

                        // Each column is copied only when it is not DB NULL, so a NULL leaves the
                        // property at whatever default InsDue gives it.
                        if (!dbReader.IsDBNull(0))
                        {
                            insDueDetails.InsDueID = dbReader.GetInt64(0);
                        }
                        if (!dbReader.IsDBNull(1))
                        {
                            insDueDetails.RegID = dbReader.GetInt64(1);
                        }
                        if (!dbReader.IsDBNull(2))
                        {
                            // JurisID is read as a 32-bit integer and the IDs as 64-bit. A change
                            // to a column's type has to be mirrored in the matching typed getter.
                            insDueDetails.JurisID = dbReader.GetInt32(2);
                        }
                        if (!dbReader.IsDBNull(3))
                        {
                            insDueDetails.InsType = dbReader.GetString(3);
                        }
                        if (!dbReader.IsDBNull(4))
                        {
                            insDueDetails.RefID = dbReader.GetInt64(4);
                        }
                        if (!dbReader.IsDBNull(5))
                        {
                            // IsInspected, IsInsReq, IsManual and IsLatest are all read with
                            // GetInt16, unlike the 64-bit ID columns.
                            insDueDetails.IsInspected = dbReader.GetInt16(5);
                        }
                        if (!dbReader.IsDBNull(6))
                        {
                            insDueDetails.InsDueDttm = dbReader.GetDateTime(6);
                        }
                        if (!dbReader.IsDBNull(7))
                        {
                            insDueDetails.CreatedPFID = dbReader.GetInt64(7);
                        }
                        if (!dbReader.IsDBNull(8))
                        {
                            insDueDetails.CreatedDttm = dbReader.GetDateTime(8);
                        }
                        if (!dbReader.IsDBNull(9))
                        {
                            insDueDetails.ModifiedPFID = dbReader.GetInt64(9);
                        }
                        if (!dbReader.IsDBNull(10))
                        {
                            insDueDetails.ModifiedDttm = dbReader.GetDateTime(10);
                        }
                        if (!dbReader.IsDBNull(11))
                        {
                            insDueDetails.Custom1 = dbReader.GetString(11);
                        }
                        if (!dbReader.IsDBNull(12))
                        {
                            insDueDetails.AssignedPFID = dbReader.GetInt64(12);
                        }
                        if (!dbReader.IsDBNull(13))
                        {
                            insDueDetails.InsSysType = dbReader.GetString(13);
                        }
                        if (!dbReader.IsDBNull(14))
                        {
                            insDueDetails.IsInsReq = dbReader.GetInt16(14);
                        }
                        if (!dbReader.IsDBNull(15))
                        {
                            insDueDetails.IsManual = dbReader.GetInt16(15);
                        }
                        if (!dbReader.IsDBNull(16))
                        {
                            insDueDetails.IsLatest = dbReader.GetInt16(16);
                        }
                    }
                }

                // The reader is closed here only when dalUtil reports UseGlobalConnection and the
                // reader is still open.
                if (dalUtil.UseGlobalConnection && !dbReader.IsClosed)
                {
                    dbReader.Close();
                }

                return insDueDetails;
            }
            catch (ZENDATROException kex)
            {
                // Both catch blocks rethrow, so callers receive ZENDATROException and any other
                // exception alike, and the finally block still runs.
                throw kex;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                whereList = null;
                colSelect = null;

            }
        }

        /// <summary>
        /// Removes every row of insdue with one unfiltered statement. It goes through the DALUtil
        /// the caller supplies by reference rather than a new one, so it runs on whatever
        /// connection that object holds. Any exception is rethrown.
        /// </summary>
        public void DeleteAll(ref DALUtil objDAL)
        {
            try
            {
                objDAL.Delete("Delete from insdue");

            }
            catch (ZENDATROException ke)
            {
                throw ke;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns Filterd Total Count By Building Inspection Records
        /// </summary>
        public short SelectFilterBYBuildingCount(long AssignedPFID, int JurisID)
        {
            // Counts due records with InsType 10 assigned to AssignedPFID within JurisID and
            // returns the count as a short.
            DALUtil dalUtil = new DALUtil();
            object objInspeCount = null;

            // The scalar subquery picks one insdueid per RegID among rows with IsInspected=0. It
            // uses LIMIT 1 with no ORDER BY, so the database decides which one. The join keeps
            // that due row only when its InsType is 10. The inner Coded join (CodeID 2911, same
            // JurisID as the registration) drops rows whose trimmed InsType has no code entry. The
            // numbers are appended as text, e.g. JurisID 5 and AssignedPFID 1234 end the SQL with
            // "where ID.JurisID = 5 and ID.AssignedPFID= 1234".
            StringBuilder sbSQL = new StringBuilder("select Count(*) from InsMaster IM Inner join Insdue  ID on ID.RegID=iM.RegID and id.insdueid  = (select distinct  insdueid from Insdue where regId=ID.RegID and IsInspected=0 Limit 1 ) and id.InsType = 10 inner Join Coded C On  trim(ID.InsType) = trim(C.CodeValue) and CodeID=2911 and C.JurisID =  Im.Jurisid where ID.JurisID = " + JurisID.ToString() + " and ID.AssignedPFID= " + AssignedPFID.ToString() + " ");

            try
            {
                // GetUniq hands back the count as an object. Convert.ToInt16 turns it into a short
                // and throws OverflowException above 32767; the catch blocks pass that to the
                // caller.
                objInspeCount = dalUtil.GetUniq(sbSQL.ToString());

                if (objInspeCount != null)
                {
                    return Convert.ToInt16(objInspeCount);
                }
                // Reached only when GetUniq returns null; a real count of zero comes back through
                // the conversion above.
                return 0;
            }
            catch (ZENDATROException kex)
            {
                throw kex;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                sbSQL = null;
            }
        }

        /// <summary>
        /// Returns Filterd Total Count By Prmit Inspection Records
        /// </summary>
        public short SelectFilterBYPermitCount(long AssignedPFID, int JurisID)
        {
            // Same query shape as SelectFilterBYBuildingCount with InsType 7 in place of 10. The
            // result rules are the same: a null scalar gives 0, and values above 32767 overflow
            // Int16.
            DALUtil dalUtil = new DALUtil();
            StringBuilder sbSQL = null;

            try
            {
                // Only due rows with IsInspected=0 are candidates in the subquery. A registration
                // whose due rows are all inspected therefore adds nothing to the count.
                sbSQL = new StringBuilder("select count(*) from InsMaster IM Inner join Insdue  ID on ID.RegID=iM.RegID and id.insdueid  = (select distinct  insdueid from Insdue where regId=ID.RegID and IsInspected=0 Limit 1 ) and id.InsType = 7 inner Join Coded C On  trim(ID.InsType) = trim(C.CodeValue) and CodeID=2911 and C.JurisID =  Im.Jurisid where ID.JurisID = " + JurisID.ToString() + " and ID.AssignedPFID= " + AssignedPFID.ToString() + " ");

                object objInspeCount = dalUtil.GetUniq(sbSQL.ToString());

                if (objInspeCount != null)
                {
                    return Convert.ToInt16(objInspeCount);
                }
                return 0;
            }
            catch (ZENDATROException kex)
            {
                throw kex;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                AssignedPFID = long.MinValue;
                JurisID = int.MinValue;
                sbSQL = null;
            }
        }

        /// <summary>
        /// This Method Selects All Inspections
        /// </summary>
        public InsDueList SelectAllRegistration(int JurisID)
        {
            // Lists open registrations in JurisID, each paired with one InsdueTemp row and the
            // descriptions of its inspection type and zone. Returns null if GetCursor yields no
            // reader.
            DALUtil dalUtil = new DALUtil();
            InsDueList insDueList = null;
            IDataReader dbReader = null;
            StringBuilder sbSQL = null;
            InsDue fetchInsDue = null;

            try
            {
                // Here the subquery has no IsInspected filter, so any InsdueTemp row of the
                // registration may be chosen. C1 is a left join: a zone without a CodeID 3081
                // entry still gives a row, with a NULL description. The inner join on C (CodeID
                // 2911) removes registrations whose type has no entry. IsRegClosed must be null or
                // at most 0, and DISTINCT collapses duplicate rows from the joins.
                sbSQL = new StringBuilder("select distinct IM.RegID,ID.JurisID,ID.InsType,IM.Location,IM.InsZone,C.Description as Instypedes,IM.Latitude,IM.Longitude,IM.BusinessName,IM.Regno , C1.Description,IM.StreetID from InsMaster IM Inner join InsdueTemp  ID on ID.RegID=iM.RegID and id.insdueid  = (select distinct  insdueid from InsdueTemp where regId=ID.RegID Limit 1 )  left outer Join Coded C1 On  trim(IM.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and C1.JurisID =  Im.Jurisid inner Join Coded C On  trim(ID.InsType) = trim(C.CodeValue) and C.CodeID=2911 and C.JurisID =  Im.Jurisid  where (IM.IsRegClosed <= 0 or IM.IsRegClosed is  null) and ID.JurisID = " + JurisID.ToString() + " ");


                dbReader = dalUtil.GetCursor(sbSQL.ToString());

                if (dbReader != null)
                {
                    // The list is created before reading, so a query that returns no rows gives an
                    // empty list rather than null.
                    insDueList = new InsDueList();
                    while (dbReader.Read())
                    {
                        fetchInsDue = new InsDue();
                        // Each column is copied only when DALUtil.IsValueNull returns true for its
                        // raw value. Otherwise the property keeps its default.
                        if (DALUtil.IsValueNull(dbReader.GetValue(0)))
                        {
                            fetchInsDue.RegID = dbReader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(1)))
                        {
                            fetchInsDue.JurisID = dbReader.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(2)))
                        {
                            fetchInsDue.InsType = dbReader.GetString(2);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(3)))
                        {
                            fetchInsDue.Location = dbReader.GetString(3);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(4)))
                        {
                            fetchInsDue.InsZone = dbReader.GetString(4);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(5)))
                        {
                            // Column 5 is the Coded description of the inspection type, aliased
                            // Instypedes, and goes to InspctonTypeVal. Column 10, the zone
                            // description, goes to InsZoneDesc.
                            fetchInsDue.InspctonTypeVal = dbReader.GetString(5);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(6)))
                        {
                            // Latitude and Longitude are read with GetString, so a numeric column
                            // type would need a different getter here.
                            fetchInsDue.Latitude = dbReader.GetString(6);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(7)))
                        {
                            fetchInsDue.Longitude = dbReader.GetString(7);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(8)))
                        {
                            fetchInsDue.BusinessName = dbReader.GetString(8);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(9)))
                        {
                            fetchInsDue.RegNo = dbReader.GetInt64(9);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(10)))
                        {
                            fetchInsDue.InsZoneDesc = dbReader.GetString(10);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(11)))
                        {
                            fetchInsDue.StreetID = dbReader.GetInt64(11);
                        }
                        // Every row read is added, even one whose columns all failed the checks
                        // above.
                        insDueList.Add(fetchInsDue);
                    }
                }

                if (dalUtil.UseGlobalConnection && !dbReader.IsClosed)
                {
                    dbReader.Close();
                }

                return insDueList;
            }
            catch (ZENDATROException kex)
            {
                throw kex;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                fetchInsDue = null;
                sbSQL = null;

            }
        }

        /// <summary>
        /// This Method Selects All Inspections
        /// </summary>
        public InsDueList SelectAllRegistration16(int JurisID)
        {
            // Same column list, ordinals and mapping as SelectAllRegistration, except the due
            // record is taken from Insdue instead of InsdueTemp. The two read loops are copies, so
            // a column change has to be made in both places.
            DALUtil dalUtil = new DALUtil();
            InsDueList insDueList = null;
            IDataReader dbReader = null;
            StringBuilder sbSQL = null;
            InsDue fetchInsDue = null;

            try
            {
                // As in SelectAllRegistration, the subquery picks one insdueid per registration
                // without regard to IsInspected.
                sbSQL = new StringBuilder("select distinct IM.RegID,ID.JurisID,ID.InsType,IM.Location,IM.InsZone,C.Description as Instypedes,IM.Latitude,IM.Longitude,IM.BusinessName,IM.Regno , C1.Description,IM.StreetID from InsMaster IM Inner join Insdue  ID on ID.RegID=iM.RegID and id.insdueid  = (select distinct  insdueid from Insdue where regId=ID.RegID Limit 1 )  left outer Join Coded C1 On  trim(IM.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and C1.JurisID =  Im.Jurisid inner Join Coded C On  trim(ID.InsType) = trim(C.CodeValue) and C.CodeID=2911 and C.JurisID =  Im.Jurisid  where (IM.IsRegClosed <= 0 or IM.IsRegClosed is  null) and ID.JurisID = " + JurisID.ToString() + " ");


                dbReader = dalUtil.GetCursor(sbSQL.ToString());

                if (dbReader != null)
                {
                    insDueList = new InsDueList();
                    while (dbReader.Read())
                    {
                        fetchInsDue = new InsDue();
                        if (DALUtil.IsValueNull(dbReader.GetValue(0)))
                        {
                            fetchInsDue.RegID = dbReader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(1)))
                        {
                            fetchInsDue.JurisID = dbReader.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(2)))
                        {
                            fetchInsDue.InsType = dbReader.GetString(2);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(3)))
                        {
                            fetchInsDue.Location = dbReader.GetString(3);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(4)))
                        {
                            fetchInsDue.InsZone = dbReader.GetString(4);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(5)))
                        {
                            fetchInsDue.InspctonTypeVal = dbReader.GetString(5);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(6)))
                        {
                            fetchInsDue.Latitude = dbReader.GetString(6);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(7)))
                        {
                            fetchInsDue.Longitude = dbReader.GetString(7);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(8)))
                        {
                            fetchInsDue.BusinessName = dbReader.GetString(8);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(9)))
                        {
                            fetchInsDue.RegNo = dbReader.GetInt64(9);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(10)))
                        {
                            fetchInsDue.InsZoneDesc = dbReader.GetString(10);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(11)))
                        {
                            fetchInsDue.StreetID = dbReader.GetInt64(11);
                        }
                        insDueList.Add(fetchInsDue);
                    }
                }

                if (dalUtil.UseGlobalConnection && !dbReader.IsClosed)
                {
                    dbReader.Close();
                }

                return insDueList;
            }
            catch (ZENDATROException kex)
            {
                throw kex;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                fetchInsDue = null;
                sbSQL = null;

            }
        }


        /// <summary>
        /// This Method Selects All Due Inspections
        /// </summary>
        public InsDueList SelectDueRegistration(long AssignedPFID, int JurisID,int Index,string OrderBy)
        {
            // Returns one page of at most 100 outstanding due records from InsdueTemp for JurisID.
            // Each is joined to its registration, the latest history row and code descriptions.
            // Returns null when GetCursor yields no reader.
            DALUtil dalUtil = new DALUtil();
            InsDueList insDueList = null;
            IDataReader dbReader = null;
            StringBuilder sbSQL = null;
            string InspectionOrderByQuery = null;
            InsDue fetchInsDue = null;
            try
            {
                // A due row qualifies when IsInspected is neither 1 nor 3, InsHistoryID is null,
                // InsType is neither 7 nor 8, and the registration is not closed. No
                // per-registration subquery is used, so every qualifying due row is returned.
                // InsHistory is left-joined on RegID and JurisID with Islatest = 1; without such a
                // row, the history columns come back NULL. All three Coded joins are left joins,
                // so missing zone (3081), group (5710) or type (2911) codes give NULL descriptions
                // instead of dropping the row.
                sbSQL = new StringBuilder("select IM.RegID,ID.JurisID,ID.InsType,IM.Location,IM.InsZone,C.Description ,IM.Latitude,IM.Longitude,IM.BusinessName,IH.ISNoEntry,ID.IsInspected,IM.RegNo, IH.IsManual, IH.InsStatus ,C1.Description,ID.InsDueDttm,IM.StreetID,IM.StateRegNbr,IM.LicenseNbr,C2.Description,IM.IsAddressFlags,IM.IsHazmatFlags,IM.IsCriticalFlag,IH.IsInsCancelled  from InsMaster IM Inner join InsdueTemp  ID on ID.RegID=iM.RegID and ID.isInspected !=1 and ID.IsInspected!=3 and ID.InsHistoryID is null and ID.InsType !=7 and ID.InsType!=8 Left outer join InsHistory IH  on IH.RegID = IM.RegID and IH.JurisID = IM.JurisID and IH.Islatest = 1  left outer Join Coded C1 On  trim(IM.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and C1.JurisID =  Im.Jurisid  left outer Join Coded C2 On  trim(IM.InsGroup) = trim(C2.CodeValue) and C2.CodeID=5710 and C2.JurisID =  Im.Jurisid left outer Join Coded C On  trim(ID.InsType) = trim(C.CodeValue) and C.CodeID=2911 and C.JurisID =  Im.Jurisid where (IM.IsRegClosed <= 0 or IM.IsRegClosed is  null) and ID.JurisID = " + JurisID.ToString()  );



                // GetOrderByQuery turns the caller's OrderBy into the text placed after "order
                // by". A null or empty result selects the default ordering below.
                InspectionOrderByQuery = GetOrderByQuery(OrderBy);
                if (!string.IsNullOrEmpty(InspectionOrderByQuery))
                {
                    // Index is a row offset, not a page number. Index 0 returns rows 1–100 of the
                    // ordered result, and Index 200 returns rows 201–300.
                    sbSQL.Append(" order by " + InspectionOrderByQuery + " LIMIT 100 OFFSET " + Index.ToString());
                }
                else
                {
                    // With no usable sort key from GetOrderByQuery the list falls back to
                    // IsNoEntry ascending, then the due record ID, so every paged query still has
                    // an ORDER BY and LIMIT/OFFSET pages follow one order.
                    sbSQL.Append(" order by isnoentry asc, ID.InsdueID asc LIMIT 100 OFFSET " + Index.ToString());
                }
                dbReader = dalUtil.GetCursor(sbSQL.ToString());

                if (dbReader != null)
                {
                    // A non-null reader always yields a list, so an Index past the last row gives
                    // an empty InsDueList, not null.
                    insDueList = new InsDueList();
                    while (dbReader.Read())
                    {
                        fetchInsDue = new InsDue();
                        if (DALUtil.IsValueNull(dbReader.GetValue(0)))
                        {
                            fetchInsDue.RegID = dbReader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(1)))
                        {
                            fetchInsDue.JurisID = dbReader.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(2)))
                        {
                            fetchInsDue.InsType = dbReader.GetString(2);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(3)))
                        {
                            fetchInsDue.Location = dbReader.GetString(3);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(4)))
                        {
                            fetchInsDue.InsZone = dbReader.GetString(4);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(5)))
                        {
                            fetchInsDue.InspctonTypeVal = dbReader.GetString(5);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(6)))
                        {
                            fetchInsDue.Latitude = dbReader.GetString(6);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(7)))
                        {
                            fetchInsDue.Longitude = dbReader.GetString(7);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(8)))
                        {
                            fetchInsDue.BusinessName = dbReader.GetString(8);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(9)))
                        {
                            // IsNoEntry, IsManual, InsStatus and IsInsCancelled come from the
                            // latest InsHistory row. IsInspected and InsDueDttm come from the due
                            // record itself.
                            fetchInsDue.IsNoEntry = dbReader.GetInt16(9);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(10)))
                        {
                            fetchInsDue.IsInspected = dbReader.GetInt16(10);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(11)))
                        {
                            fetchInsDue.RegNo = dbReader.GetInt64(11);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(12)))
                        {
                            fetchInsDue.IsManual = dbReader.GetInt16(12);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(13)))
                        {
                            fetchInsDue.InsStatus = dbReader.GetString(13);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(14)))
                        {
                            fetchInsDue.InsZoneDesc = dbReader.GetString(14);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(15)))
                        {
                            // The due date goes through GetValue and Convert.ToDateTime instead of
                            // GetDateTime. Any provider value that Convert can turn into a
                            // DateTime, such as date text, is accepted.
                            fetchInsDue.InsDueDttm = Convert.ToDateTime(dbReader.GetValue(15));
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(16)))
                        {
                            fetchInsDue.StreetID = dbReader.GetInt64(16);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(17)))
                        {
                            fetchInsDue.StateRegNo = dbReader.GetString(17);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(18)))
                        {
                            fetchInsDue.LicenseNo = dbReader.GetString(18);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(19)))
                        {
                            fetchInsDue.InsGroupDesc = dbReader.GetString(19);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(20)))
                        {
                            // IsAddressFlags and IsHazmatFlags are read as 16-bit values but
                            // IsCriticalFlag as 32-bit. Each getter has to match its column's
                            // type.
                            fetchInsDue.IsAddressFlag = dbReader.GetInt16(20);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(21)))
                        {
                            fetchInsDue.IsHazmatFlag = dbReader.GetInt16(21);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(22)))
                        {
                            fetchInsDue.IsCriticalFlag = dbReader.GetInt32(22);
                        }
                        if (DALUtil.IsValueNull(dbReader.GetValue(23)))
                        {
                            fetchInsDue.IsInsCancelled = dbReader.GetInt16(23);
                        }

                        // Rows are added in reader order, so the list keeps the ORDER BY and page
                        // chosen above.
                        insDueList.Add(fetchInsDue);
                    }
                }

                if (dalUtil.UseGlobalConnection && !dbReader.IsClosed)
                {
                    dbReader.Close();
                }

                return insDueList;
            }
            catch (ZENDATROException kex)
            {
                // As in the other readers, both exception types are rethrown to the caller after
                // the finally block runs.
                throw kex;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                fetchInsDue = null;
                sbSQL = null;

            }

        }
    }
}
