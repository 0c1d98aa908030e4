/*
 * Loads inspection data from the device database into InsDue objects: a paged, sortable
 * registration list for one jurisdiction, one uninspected due per registration, the active fire
 * stations of a jurisdiction, a single station, a jurisdiction's fire department name, and the due
 * rows of one registration. Each method builds a SQL string with its arguments concatenated in,
 * passes it to its own new DALUtil through GetCursor, walks the reader mapping columns by position
 * onto InsDue, and returns either an InsDueList or one InsDue. None of the methods uses a shared
 * field. The reader is closed here only when that DALUtil reports UseGlobalConnection.
 */
using System;
using System.Data;
using System.Text;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device.DAL;
using Belrinia.Global.Device;
using System.Linq;

namespace RemoteInspection.DB
{
    public partial class InsDueDB
    {
        /// <summary>
        /// Returns at most 100 registrations of jurisdiction iJurisID whose registration is not
        /// closed, starting at row offset Index, sorted by the clause GetOrderByQuery builds from
        /// OrderBy. Each item carries master data, the due's type and flags, history status, report
        /// id and three code descriptions. Index is a row offset, not a page number: a caller
        /// wanting the third page of 100 passes 200.
        /// </summary>
        public InsDueList SelectAllRegistrationByList16(int iJurisID, int Index, string OrderBy)
        {
            DALUtil objDAL = new DALUtil();
            InsDueList objInsDueList = null;
            IDataReader objIDataReader = null;
            StringBuilder objSbSQl = null;
            InsDue objIdue = null;

            try
            {
                // Insdue is left-joined with InsType 7 and 8 excluded inside the ON clause, not in
                // WHERE, so a registration whose only dues are of those types still appears, with
                // null due columns. Because InsHistory and InsReport are also left-joined by RegID
                // alone, a registration with several history or report rows yields several rows.
                // DISTINCT removes only exact duplicates. The three Coded joins select code sets
                // 2911, 3081 and 5710 and are all named Description, so the mapping below tells
                // them apart only by position.
                objSbSQl = new StringBuilder("select Distinct IM.RegID," +
                "ID.JurisID," +
                "ID.InsType," +
                "IM.Location," +
                "IM.InsZone," +
                "C.Description," +
                "IM.Latitude," +
                "IM.Longitude," +
                "IM.BusinessName," +
                "IH.ISNoEntry," +
                "ID.IsInspected, " +
                "IH.IsManual, " +
                "IH.InsStatus," +
                "IM.RegNo, " +
                "IR.InsHistoryID, " +
                "C1.Description," +
                "ID.InsDueDttm ," +
                "IM.StreetID," +
                "IM.StateRegNbr," +
                "IM.LicenseNbr," +
                "C2.Description," +
                "IM.IsAddressFlags," +
                "IM.IsHazmatFlags," +
                "IM.IsCriticalFlag  from InsMaster IM Left outer join Insdue ID on ID.RegID=IM.RegID and ID.InsType !=7 " +
                "and ID.InsType!=8 " +
                      "Left outer join InsHistory IH on IH.RegID=IM.RegID Left Outer Join Coded C On " +
                  " trim(C.CodeValue) = trim(ID.InsType) and C.CodeID=2911 " +
                  "  left outer Join Coded C1 On " +
                  " trim(IM.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and" +
                     " trim(C1.JurisID) =  trim(Im.Jurisid)" +
                     "  left outer Join Coded C2 On " +
                  " trim(IM.InsGroup) = trim(C2.CodeValue) and C2.CodeID=5710 and" +
                     " trim(C2.JurisID) =  trim(Im.Jurisid)" +
                    " Left Outer Join InsReport IR On " +
                " IR.RegID = IM.RegID " +
                "where trim(IM.JurisID) = trim(" +iJurisID.ToString() + ") and (IM.IsRegClosed <= 0 or IM.IsRegClosed is  null)");
                // An empty or null result from GetOrderByQuery falls back to the default ordering
                // below. Either way the ORDER BY comes before LIMIT and OFFSET, so the same sort
                // gives stable paging across calls.
                string sSorting = GetOrderByQuery(OrderBy);
                if (!string.IsNullOrEmpty(sSorting))
                {
                    // Example: sSorting "IM.BusinessName asc" with Index 100 appends " order by
                    // IM.BusinessName asc LIMIT 100 OFFSET 100", returning rows 101 to 200 of that
                    // sort.
                    objSbSQl.Append(" order by " + sSorting + " LIMIT 100 OFFSET " + Index.ToString());
                }
                else
                {
                    // The default sort puts ID.IsInspected ascending first. Rows whose due join
                    // produced nulls sort where the database places nulls.
                    objSbSQl.Append(" order by ID.IsInspected asc LIMIT 100 OFFSET " + Index.ToString());
                }
                // GetCursor runs the finished statement. Every column read below depends on the
                // SELECT order above, so adding or moving a column there requires shifting every
                // ordinal here.
                objIDataReader = objDAL.GetCursor(objSbSQl.ToString());
                objInsDueList = null;

                if (objIDataReader != null)
                {
                    // The list is created only once a reader exists; with no reader objInsDueList
                    // stays null. A query that matches no rows still gives an empty list rather
                    // than null.
                    objInsDueList = new InsDueList();
                    while (objIDataReader.Read())
                    {
                        objIdue = new InsDue();
                        // Each column is copied only when DALUtil.IsValueNull returns true for its
                        // value. Otherwise the InsDue property keeps its default. The same test
                        // guards every column in every method of this file.
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(0)))
                        {
                            objIdue.RegID = objIDataReader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(1)))
                        {
                            objIdue.JurisID = objIDataReader.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(2)))
                        {
                            // The typed getters such as GetString, GetInt16 and GetInt64 need the
                            // provider's stored type to match. A column holding another type fails
                            // here and the exception leaves through the catch blocks.
                            objIdue.InsType = objIDataReader.GetString(2);
                        }

                        if (DALUtil.IsValueNull(objIDataReader.GetValue(3)))
                        {
                            objIdue.Location = objIDataReader.GetString(3);
                        }
                        if (DALUtil.IsValueNull((objIDataReader.GetValue(4))))
                        {
                            objIdue.InsZone = objIDataReader.GetString(4);
                        }

                        // Ordinal 5 is C.Description, the text for the due's InsType from code set
                        // 2911. It fills InspctonTypeVal, while InsType itself holds the raw code
                        // from ordinal 2.
                        if (DALUtil.IsValueNull((objIDataReader.GetValue(5))))
                        {
                            objIdue.InspctonTypeVal = objIDataReader.GetString(5);
                        }

                        // Latitude and longitude are taken through ToString, so whatever numeric
                        // or text type the column has becomes a string without a typed getter.
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(6)))
                        {
                            objIdue.Latitude = objIDataReader.GetValue(6).ToString();
                        }

                        if (DALUtil.IsValueNull(objIDataReader.GetValue(7)))
                        {
                            objIdue.Longitude = objIDataReader.GetValue(7).ToString();
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(8)))
                        {
                            objIdue.BusinessName = objIDataReader.GetString(8);
                        }

                        // Ordinals 9, 11 and 12 come from InsHistory, while ordinal 10 comes from
                        // Insdue. With several history rows per registration, each row pairs the
                        // same due with a different history status.
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(9)))
                        {
                            objIdue.IsNoEntry = objIDataReader.GetInt16(9);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(10)))
                        {
                            objIdue.IsInspected = objIDataReader.GetInt16(10);
                        }
                        if (DALUtil.IsValueNull((objIDataReader.GetValue(11))))
                        {
                            objIdue.IsManual = objIDataReader.GetInt16(11);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(12)))
                        {
                            objIdue.InsStatus = objIDataReader.GetString(12);
                        }

                        if (DALUtil.IsValueNull(objIDataReader.GetValue(13)))
                        {
                            objIdue.RegNo = objIDataReader.GetInt64(13);
                        }
                        // Ordinal 14 is InsReport.InsHistoryID. It is stored in RptHistoryID, not
                        // in InsHistoryID, which this method leaves at its default.
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(14)))
                        {
                            objIdue.RptHistoryID = objIDataReader.GetInt64(14);
                        }
                        // Ordinal 15 is C1.Description, the zone text from code set 3081 matched
                        // on the registration's own jurisdiction.
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(15)))
                        {
                            objIdue.InsZoneDesc = objIDataReader.GetString(15);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(16)))
                        {
                            // Convert.ToDateTime accepts the value whether the provider returns a
                            // DateTime or a date string. A string it cannot parse throws.
                            objIdue.InsDueDttm = Convert.ToDateTime(objIDataReader.GetValue(16));
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(17)))
                        {
                            objIdue.StreetID = objIDataReader.GetInt64(17);
                        }

                        if (DALUtil.IsValueNull(objIDataReader.GetValue(18)))
                        {
                            objIdue.StateRegNo = objIDataReader.GetString(18);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(19)))
                        {
                            objIdue.LicenseNo = objIDataReader.GetString(19);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(20)))
                        {
                            // Ordinal 20 is C2.Description, the group text from code set 5710 for
                            // IM.InsGroup within the same jurisdiction.
                            objIdue.InsGroupDesc = objIDataReader.GetString(20);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(21)))
                        {
                            objIdue.IsAddressFlag =objIDataReader.GetInt16(21);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(22)))
                        {
                            objIdue.IsHazmatFlag = objIDataReader.GetInt16(22);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(23)))
                        {
                            // IsCriticalFlag is read with GetInt32, unlike the Int16 reads for the
                            // address and hazmat flags just before it.
                            objIdue.IsCriticalFlag = objIDataReader.GetInt32(23);
                        }
                        objInsDueList.Add(objIdue);
                    }
                }
                // The reader is closed here only when the DALUtil works with a global connection.
                if (objDAL.UseGlobalConnection && (!objIDataReader.IsClosed))
                    objIDataReader.Close();
            }
            catch (ZENDATROException ex)
            {
                // Both handlers rethrow, so a failure from GetCursor, a typed getter or a date
                // conversion reaches the caller and no list is returned.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Only the locals are cleared in finally. objInsDueList is untouched, so the
                // return below still hands back the built list.
                objSbSQl = null;
                objIdue = null;
            }
            return objInsDueList;
        }

        /// <summary>
        /// Returns one row for each registration that has at least one uninspected due, across all
        /// jurisdictions, unsorted and unpaged. Each row carries master location data, the due's
        /// type and the zone description.
        /// </summary>
        public InsDueList SelectDueInspectionByList()
        {
            DALUtil objDAL = new DALUtil();
            InsDueList objInsDueList = null;
            IDataReader objIDataReader = null;
            StringBuilder objSbSQl = null;
            InsDue objIdue = null;
            try
            {
                // The inner join keeps only the Insdue row whose InsdueID equals the first
                // InsdueID returned by the subquery for that RegID with IsInspected = 0.
                // Registrations with no uninspected due drop out entirely. Because the subquery
                // has no ORDER BY, which uninspected due is chosen is whatever row the engine
                // yields first. C3 filters zone codes by jurisdiction without trim, unlike the
                // previous method.
                objSbSQl = new StringBuilder("Select distinct IM.RegID, " +
                    "ID.InsType,IM.Location,IM.InsZone,IM.Latitude,IM.Longitude,IM.BusinessName,C.Description as Instypedes , C3.Description from InsMaster IM   " +
                 "Inner join Insdue ID On ID.RegID=iM.RegID and ID.InsdueID=(select InsdueID from Insdue where RegID = ID.RegID and IsInspected=0 LIMIT 1)  " +
                 "Left Outer Join Coded C On " +
                  " trim(C.CodeValue) = trim(ID.InsType) and C.CodeID=2911 " +
                  "  left outer Join Coded C3 On " +
                  " trim(IM.InsZone) = trim(C3.CodeValue) and C3.CodeID=3081 and" +
                     " C3.JurisID =  Im.Jurisid " +
                    "");
                objIDataReader = objDAL.GetCursor(objSbSQl.ToString());
                objInsDueList = null;

                if (objIDataReader != null)
                {
                    objInsDueList = new InsDueList();
                    while (objIDataReader.Read())
                    {
                        objIdue = new InsDue();
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(0)))
                        {
                            // RegID is unboxed with a cast from GetValue. That requires the
                            // provider to return a boxed Int64 exactly; an Int32 or decimal would
                            // fail the cast.
                            objIdue.RegID = (Int64)objIDataReader.GetValue(0);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(1)))
                        {
                            // The remaining columns go through ToString, so their stored types do
                            // not have to match a typed getter.
                            objIdue.InsType = objIDataReader.GetValue(1).ToString();
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(2)))
                        {
                            objIdue.Location = objIDataReader.GetValue(2).ToString();
                        }
                        if (DALUtil.IsValueNull((objIDataReader.GetValue(3))))
                        {
                            objIdue.InsZone = objIDataReader.GetValue(3).ToString();
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(4)))
                        {
                            objIdue.Latitude = objIDataReader.GetValue(4).ToString();
                        }
                        if(DALUtil.IsValueNull(objIDataReader.GetValue(5)))
                        {
                            objIdue.Longitude = objIDataReader.GetValue(5).ToString();
                        }
                        if (DALUtil.IsValueNull((objIDataReader.GetValue(6))))
                        {
                            objIdue.BusinessName = objIDataReader.GetValue(6).ToString();
                        }
                        // The read skips from ordinal 6 to ordinal 8. Ordinal 8 is C3.Description,
                        // the zone text that fills InsZoneDesc. InsType holds only the raw code
                        // from ordinal 1.
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(8)))
                        {
                            objIdue.InsZoneDesc = objIDataReader.GetValue(8).ToString();
                        }
                          // One item is added per reader row, so duplicates from the Coded joins
                          // would appear as separate items.
                          objInsDueList.Add(objIdue);
                    }
                }
                // The reader is closed here only when the DALUtil works with a global connection.
                if (objDAL.UseGlobalConnection && (!objIDataReader.IsClosed))
                    objIDataReader.Close();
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
                objSbSQl = null;
                objIdue = null;
            }
            return objInsDueList;
        }

        /// <summary>
        /// Lists the fire stations of jurisdiction JurisID with IsActive = 1. InsDue serves as the
        /// carrier, with only FireStationID, FireStationIDRef and FireStationDesc filled on each
        /// item. An active station set that is empty yields an empty list.
        /// </summary>
        public InsDueList SelectFireStationByList(int JurisID)
        {
            DALUtil objDAL = new DALUtil();
            InsDueList objInsDueList = null;
            IDataReader objIDataReader = null;
            StringBuilder objSbSQl = null;
            InsDue objIdue = null;
            try
            {   
                // JurisID is an int, so its ToString output is plain digits concatenated straight
                // into the WHERE clause.
                objSbSQl = new StringBuilder(" Select FireStationID, FirestationRef,StationName from FireStation where IsActive = 1 and JurisID = " + JurisID.ToString());
                objIDataReader = objDAL.GetCursor(objSbSQl.ToString());
                objInsDueList = null;

                if (objIDataReader != null)
                {
                    objInsDueList = new InsDueList();
                    while (objIDataReader.Read())
                    {
                        objIdue = new InsDue();
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(0)))
                        {
                            objIdue.FireStationID = objIDataReader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(1)))
                        {
                            // FirestationRef and StationName are converted with ToString, so
                            // numeric or text columns both end up as strings.
                            objIdue.FireStationIDRef = objIDataReader.GetValue(1).ToString();
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(2)))
                        {
                            objIdue.FireStationDesc = objIDataReader.GetValue(2).ToString();
                        }
                        objInsDueList.Add(objIdue);
                    }
                }
                if (objDAL.UseGlobalConnection && (!objIDataReader.IsClosed))
                    objIDataReader.Close();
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
                objSbSQl = null;
                objIdue = null;
            }
            return objInsDueList;
        }
        /// <summary>
        /// Looks up one fire station by id regardless of IsActive and returns it as an InsDue
        /// carrying the id, reference and name. It returns null when no row matches.
        /// </summary>
        public InsDue SelectFireStationByID(Int64 StationID)
        {
            DALUtil objDAL = new DALUtil();
            InsDue objInsDue = null;
            IDataReader objIDataReader = null;
            StringBuilder objSbSQl = null;
            try
            {
                objSbSQl = new StringBuilder(" Select FireStationID ,FirestationRef,StationName from FireStation where FireStationID = " + StationID.ToString());
                objIDataReader = objDAL.GetCursor(objSbSQl.ToString());

                // Only the first row is read. If several rows matched, the rest would be ignored,
                // and no InsDue is created when Read finds nothing.
                if (objIDataReader != null && objIDataReader.Read())
                {
                    objInsDue = new InsDue();
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(0)))
                    {
                        objInsDue.FireStationID = objIDataReader.GetInt64(0);
                    }
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(1)))
                    {
                        objInsDue.FireStationIDRef = objIDataReader.GetValue(1).ToString();
                    }
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(2)))
                    {
                        objInsDue.FireStationDesc = objIDataReader.GetValue(2).ToString();
                    }
                }
                // The reader is closed here only when the DALUtil works with a global connection.
                if (objDAL.UseGlobalConnection && (!objIDataReader.IsClosed))
                    objIDataReader.Close();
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
                objSbSQl = null;
            }
            return objInsDue;
        }
        /// <summary>
        /// Returns an InsDue carrying only FireDeptName from JurisDtl for jurisdiction JurisID, or
        /// null when that jurisdiction has no JurisDtl row.
        /// </summary>
        public InsDue SelectFireDepartment(int JurisID)
        {
            DALUtil objDAL = new DALUtil();
            InsDue objInsDue = null;
            IDataReader objIDataReader = null;
            StringBuilder objSbSQl = null;

            try
            {
                objSbSQl = new StringBuilder(" Select FireDeptName from JurisDtl where JurisID = " + JurisID.ToString());
                objIDataReader = objDAL.GetCursor(objSbSQl.ToString());

                // As in the station lookup, only the first matching row is used.
                if (objIDataReader != null && objIDataReader.Read())
                {
                    objInsDue = new InsDue();
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(0)))
                    {
                        // When the row exists but DALUtil.IsValueNull does not return true for the
                        // name, an InsDue is still returned with FireDeptName left at its default.
                        objInsDue.FireDeptName = objIDataReader.GetString(0);
                    }

                }
                if (objDAL.UseGlobalConnection && (!objIDataReader.IsClosed))
                    objIDataReader.Close();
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
                objSbSQl = null;
            }
            return objInsDue;
        }

        /// <summary>
        /// Returns every Insdue row of registration RegID that has DeviceDB = 1, each mapped to an
        /// InsDue with twenty fields including IsManual, IsLatest and IsInsCancelled. Rows are not
        /// filtered on IsInspected; that value is copied into each item for the caller to check.
        /// </summary>
        public InsDueList GetInspectionCompletedDueList(Int64 RegID)
        {
            DALUtil objDAL = new DALUtil();
            InsDueList objInsDueList = null;
            IDataReader objIDataReader = null;
            InsDue objInsDue = null;
            StringBuilder objSbSQl = null;
            try
            {
		// The left join to Insmaster adds no selected columns; the rows come from Insdue filtered
		// by RegID and DeviceDB = 1.
		objSbSQl = new StringBuilder("Select ID.InsDueID, ID.RegID, ID.JurisID, ID.InsType, ID.RefID, ID.IsInspected, ID.InsDueDttm," +
                "ID.CreatedPFID, ID.CreatedDttm, ID.ModifiedPFID, ID.ModifiedDttm, ID.Custom1, ID .AssignedPFID," +
                "ID .InsSysType,ID .IsInsReq,ID .InsCycle, ID.InsHistoryID,ID.IsManual,ID.IsLatest,ID.IsInsCancelled from " +
                "Insdue ID " +
                " Left outer join Insmaster IM On IM.RegID= ID.RegID " +

                 "where ID.RegID = " + RegID.ToString() + " and ID.DeviceDB=1");
                objIDataReader = objDAL.GetCursor(objSbSQl.ToString());

                if (objIDataReader != null)
                {
                    objInsDueList = new InsDueList();
                    while (objIDataReader.Read())
                    {
                        objInsDue = new InsDue();
                        // Ordinals follow the SELECT list exactly: 0 to 19 map one to one onto the
                        // InsDue properties below, so the SELECT and these reads must change
                        // together.
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(0)))
                        {
                            objInsDue.InsDueID = objIDataReader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(1)))
                        {
                            objInsDue.RegID = objIDataReader.GetInt64(1);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(2)))
                        {
                            objInsDue.JurisID = objIDataReader.GetInt32(2);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(3)))
                        {
                            objInsDue.InsType = objIDataReader.GetString(3);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(4)))
                        {
                            objInsDue.RefID = objIDataReader.GetInt64(4);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(5)))
                        {
                            objInsDue.IsInspected = objIDataReader.GetInt16(5);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(6)))
                        {
                            // The three date columns, ordinals 6, 8 and 10, use Convert.ToDateTime
                            // rather than GetDateTime, so text dates that Convert can parse are
                            // also accepted.
                            objInsDue.InsDueDttm = Convert.ToDateTime(objIDataReader.GetValue(6));
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(7)))
                        {
                            objInsDue.CreatedPFID = objIDataReader.GetInt64(7);
                        }

                        if (DALUtil.IsValueNull(objIDataReader.GetValue(8)))
                        {
                            objInsDue.CreatedDttm = Convert.ToDateTime(objIDataReader.GetValue(8));
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(9)))
                        {
                            objInsDue.ModifiedPFID = objIDataReader.GetInt64(9);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(10)))
                        {
                            objInsDue.ModifiedDttm = Convert.ToDateTime(objIDataReader.GetValue(10));
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(11)))
                        {
                            objInsDue.Custom1 = objIDataReader.GetString(11);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(12)))
                        {
                            objInsDue.AssignedPFID = objIDataReader.GetInt64(12);
                        }

                        if (DALUtil.IsValueNull(objIDataReader.GetValue(13)))
                        {
                            objInsDue.InsSysType = objIDataReader.GetString(13);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(14)))
                        {
                            objInsDue.IsInsReq = objIDataReader.GetInt16(14);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(15)))
                        {
                            objInsDue.InsCycle = objIDataReader.GetString(15);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(16)))
                        {
                            objInsDue.InsHistoryID = objIDataReader.GetInt64(16);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(17)))
                        {
                            // Ordinals 17 to 19 are the three columns that
                            // GetInspectionCompletedDueList16 does not select.
                            objInsDue.IsManual = objIDataReader.GetInt16(17);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(18)))
                        {
                            objInsDue.IsLatest = objIDataReader.GetInt16(18);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(19)))
                        {
                            objInsDue.IsInsCancelled = objIDataReader.GetInt16(19);
                        }
                        objInsDueList.Add(objInsDue);
                    }
                }
                // The reader is closed here only when the DALUtil works with a global connection.
                if (objDAL.UseGlobalConnection && (!objIDataReader.IsClosed))
                    objIDataReader.Close();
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
                objSbSQl = null;
                objInsDue = null;
            }
            return objInsDueList;

        }

        /// <summary>
        /// Same query and mapping as GetInspectionCompletedDueList except that IsManual, IsLatest
        /// and IsInsCancelled are neither selected nor read, so on these items they keep their
        /// InsDue defaults. Callers that check those flags need the other method.
        /// </summary>
        public InsDueList GetInspectionCompletedDueList16(Int64 RegID)
        {
            DALUtil objDAL = new DALUtil();
            InsDueList objInsDueList = null;
            IDataReader objIDataReader = null;
            InsDue objInsDue = null;
            StringBuilder objSbSQl = null;
            try
            {
                // The SELECT stops at ID.InsHistoryID, ordinal 16. Reading ordinal 17 or higher
                // from this reader would be out of range.
                objSbSQl = new StringBuilder("Select ID.InsDueID, ID.RegID, ID.JurisID, ID.InsType, ID.RefID, ID.IsInspected, ID.InsDueDttm," +
                "ID.CreatedPFID, ID.CreatedDttm, ID.ModifiedPFID, ID.ModifiedDttm, ID.Custom1, ID .AssignedPFID," +
                "ID .InsSysType,ID .IsInsReq,ID .InsCycle, ID.InsHistoryID from " +
                "Insdue ID " +
                " Left outer join Insmaster IM On IM.RegID= ID.RegID " +

                 "where ID.RegID = " + RegID.ToString() + " and ID.DeviceDB=1");
                objIDataReader = objDAL.GetCursor(objSbSQl.ToString());

                if (objIDataReader != null)
                {
                    objInsDueList = new InsDueList();
                    while (objIDataReader.Read())
                    {
                        objInsDue = new InsDue();
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(0)))
                        {
                            objInsDue.InsDueID = objIDataReader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(1)))
                        {
                            objInsDue.RegID = objIDataReader.GetInt64(1);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(2)))
                        {
                            objInsDue.JurisID = objIDataReader.GetInt32(2);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(3)))
                        {
                            objInsDue.InsType = objIDataReader.GetString(3);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(4)))
                        {
                            objInsDue.RefID = objIDataReader.GetInt64(4);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(5)))
                        {
                            objInsDue.IsInspected = objIDataReader.GetInt16(5);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(6)))
                        {
                            objInsDue.InsDueDttm = Convert.ToDateTime(objIDataReader.GetValue(6));
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(7)))
                        {
                            objInsDue.CreatedPFID = objIDataReader.GetInt64(7);
                        }

                        if (DALUtil.IsValueNull(objIDataReader.GetValue(8)))
                        {
                            objInsDue.CreatedDttm = Convert.ToDateTime(objIDataReader.GetValue(8));
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(9)))
                        {
                            objInsDue.ModifiedPFID = objIDataReader.GetInt64(9);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(10)))
                        {
                            objInsDue.ModifiedDttm = Convert.ToDateTime(objIDataReader.GetValue(10));
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(11)))
                        {
                            objInsDue.Custom1 = objIDataReader.GetString(11);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(12)))
                        {
                            objInsDue.AssignedPFID = objIDataReader.GetInt64(12);
                        }

                        if (DALUtil.IsValueNull(objIDataReader.GetValue(13)))
                        {
                            objInsDue.InsSysType = objIDataReader.GetString(13);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(14)))
                        {
                            objInsDue.IsInsReq = objIDataReader.GetInt16(14);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(15)))
                        {
                            objInsDue.InsCycle = objIDataReader.GetString(15);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(16)))
                        {
                            // InsHistoryID, ordinal 16, is the last column read for each row
                            // before the item is added.
                            objInsDue.InsHistoryID = objIDataReader.GetInt64(16);
                        }
                        objInsDueList.Add(objInsDue);
                    }
                }
                // The reader is closed here only when the DALUtil works with a global connection.
                if (objDAL.UseGlobalConnection && (!objIDataReader.IsClosed))
                    objIDataReader.Close();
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
                objSbSQl = null;
                objInsDue = null;
            }
            // The list is non-null whenever GetCursor returned a reader, and empty when the
            // registration has no DeviceDB = 1 dues.
            return objInsDueList;

        }
    }  
    }
