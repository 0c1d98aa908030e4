/*
 * Reads inspection-due and permit-inspection rows from the database into InsDueList collections,
 * and counts due rows that match a set of filters. Each method builds one SQL statement as text
 * and passes it to DALUtil.GetCursor. The returned reader is walked row by row, and each column is
 * copied into a new InsDue, or into its InsPermit child for permit rows, only when
 * DALUtil.IsValueNull returns true for that value. Caller text goes through EscapeSql before it is
 * placed inside a quoted literal, while integer values are written in directly. Exceptions from
 * the query or from the reads propagate to the caller.
 */
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using System;
using System.Data.SqlClient;
using System.Data;
using System.Text;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Class to handle all DB functions related to InsDue table
    /// </summary>
    public partial class InsDueDB
    {
        /// <summary>
        /// Method to get the inslist details based on the filter details
        /// </summary>
        /// <param name="AssignedPFID">long</param>
        /// <param name="JurisID">int</param>
        /// <returns>InsDueList</returns>
        public InsDueList SelectDueRegistration16(long AssignedPFID, int JurisID, int Index, string OrderBy)
        {
            // Each call creates its own DALUtil. Its UseGlobalConnection setting decides whether
            // the reader is closed at the end of the try block.
            DALUtil objDal = new DALUtil();
            // The list is created only after GetCursor hands back a reader, so a query that
            // matches no rows gives an empty list, not null.
            InsDueList objInsDueList = null;
            IDataReader objreader = null;
            StringBuilder objStr = null;
            String strOrderBy = null;
            InsDue objInsDue = null;
            try
            {
                // Joins each registration to its due rows that are not yet inspected, leaving out
                // InsType 7 and 8. It also joins the history row flagged Islatest = 1, which is a
                // left join so registrations with no history still appear with null history
                // columns. Coded is joined three times under different CodeID values to turn the
                // zone, group and type codes into descriptions. Both sides are trimmed so padded
                // codes still match. Registrations with IsRegClosed null or at most 0 are kept.
                // JurisID is an int, so its text can only hold digits and a sign.
                objStr = new StringBuilder("select IM.RegID,ID.JurisID,ID.InsType,IM.Location,IM.InsZone,C.Description " +
                                                        ",IM.Latitude,IM.Longitude,IM.BusinessName,IH.ISNoEntry,ID.IsInspected,IM.RegNo, IH.IsManual, IH.InsStatus " +
                                                                ",C1.Description,ID.InsDueDttm,IM.StreetID,IM.StateRegNbr,IM.LicenseNbr,C2.Description,IM.IsAddressFlags,IM.IsHazmatFlags,IM.IsCriticalFlag " +
                                                         "from InsMaster IM " +
                                                          "Inner join Insdue  ID on ID.RegID=iM.RegID and ID.isInspected !=1 and ID.InsType !=7 and ID.InsType!=8 " +
                                                              "Left outer join InsHistory IH  on IH.RegID = IM.RegID and IH.JurisID = IM.JurisID and IH.Islatest = 1 " +
                                                       "left outer Join Coded C1 On  trim(IM.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and C1.JurisID =  Im.Jurisid" +
                       " left outer Join Coded C2 On  trim(IM.InsGroup) = trim(C2.CodeValue) and C2.CodeID=5710 and C2.JurisID =  Im.Jurisid" +
                        " left outer Join Coded C On  trim(ID.InsType) = trim(C.CodeValue) and C.CodeID=2911 and C.JurisID =  Im.Jurisid" +
                        " where (IM.IsRegClosed <= 0 or IM.IsRegClosed is  null) and ID.JurisID = " + JurisID.ToString());
                // The text returned by GetOrderByQuery is spliced into the statement exactly as
                // returned. A null or empty result selects the default ordering below.
                strOrderBy = GetOrderByQuery(OrderBy);
                if (!string.IsNullOrEmpty(strOrderBy))
                {
                    // Index is a row offset, not a page number. Index 0 returns rows 1 to 100, and
                    // Index 100 returns rows 101 to 200, always at most 100 rows per call.
                    objStr.Append(" order by " + strOrderBy + " LIMIT 100 OFFSET " + Index.ToString());
                }
                else
                {
                    // The sort order must be deterministic for LIMIT and OFFSET to page
                    // consistently. Rows that tie on isnoentry are ordered by the due record ID
                    // so they keep the same place from one call to the next.
                    objStr.Append(" order by isnoentry asc, ID.InsdueID asc LIMIT 100 OFFSET " + Index.ToString());
                }


                // The statement runs here, and every column read below depends on the select-list
                // order built above.
                objreader = objDal.GetCursor(objStr.ToString());

                if (objreader != null)
                {
                    objInsDueList = new InsDueList();

                    while (objreader.Read())
                    {
                        // A fresh InsDue for each row, so a column skipped for one row never
                        // carries a value over from the row before.
                        objInsDue = new InsDue();

                        // Column positions follow the select list: 0 is IM.RegID, 5 is the type
                        // description C.Description, 14 is the zone description C1.Description and
                        // 19 is the group description C2.Description. Adding or reordering a
                        // selected column means shifting every index after it. Typed getters such
                        // as GetInt64 and GetInt16 require the provider's column type to match, or
                        // they throw InvalidCastException.
                        if (DALUtil.IsValueNull(objreader.GetValue(0)))
                            objInsDue.RegID = objreader.GetInt64(0);
                        if (DALUtil.IsValueNull(objreader.GetValue(1)))
                            objInsDue.JurisID = objreader.GetInt32(1);

                        if (DALUtil.IsValueNull(objreader.GetValue(2)))
                            objInsDue.InsType = objreader.GetString(2);

                        if (DALUtil.IsValueNull(objreader.GetValue(3)))
                            objInsDue.Location = objreader.GetString(3);

                        if (DALUtil.IsValueNull(objreader.GetValue(4)))
                            objInsDue.InsZone = objreader.GetString(4);

                        if (DALUtil.IsValueNull(objreader.GetValue(5)))
                            objInsDue.InspctonTypeVal = objreader.GetString(5);

                        if (DALUtil.IsValueNull(objreader.GetValue(6)))
                            objInsDue.Latitude = objreader.GetString(6);

                        if (DALUtil.IsValueNull(objreader.GetValue(7)))
                            objInsDue.Longitude = objreader.GetString(7);

                        if (DALUtil.IsValueNull(objreader.GetValue(8)))
                            objInsDue.BusinessName = objreader.GetString(8);

                        // IsNoEntry and IsInspected come from the left-joined history and due
                        // tables, so each is set only when IsValueNull accepts its value.
                        if (DALUtil.IsValueNull(objreader.GetValue(9)))
                            objInsDue.IsNoEntry = objreader.GetInt16(9);
                        if (DALUtil.IsValueNull(objreader.GetValue(10)))
                            objInsDue.IsInspected = objreader.GetInt16(10);

                        if (DALUtil.IsValueNull(objreader.GetValue(11)))
                            objInsDue.RegNo = objreader.GetInt64(11);

                        if (DALUtil.IsValueNull(objreader.GetValue(12)))
                            objInsDue.IsManual = objreader.GetInt16(12);

                        if (DALUtil.IsValueNull(objreader.GetValue(13)))
                            objInsDue.InsStatus = objreader.GetString(13);

                        if (DALUtil.IsValueNull(objreader.GetValue(14)))
                            objInsDue.InsZoneDesc = objreader.GetString(14);

                        // Convert.ToDateTime is given the raw value, so it accepts a DateTime or a
                        // string it can parse. Any other text throws FormatException.
                        if (DALUtil.IsValueNull(objreader.GetValue(15)))
                            objInsDue.InsDueDttm = Convert.ToDateTime(objreader.GetValue(15));
                        if (DALUtil.IsValueNull(objreader.GetValue(16)))
                            objInsDue.StreetID = objreader.GetInt64(16);
                        if (DALUtil.IsValueNull(objreader.GetValue(17)))
                            objInsDue.StateRegNo = objreader.GetString(17);
                        if (DALUtil.IsValueNull(objreader.GetValue(18)))
                            objInsDue.LicenseNo = objreader.GetString(18);

                        if (DALUtil.IsValueNull(objreader.GetValue(19)))
                            objInsDue.InsGroupDesc = objreader.GetString(19);

                        if (DALUtil.IsValueNull(objreader.GetValue(20)))
                            objInsDue.IsAddressFlag = objreader.GetInt16(20);
                        if (DALUtil.IsValueNull(objreader.GetValue(21)))
                            objInsDue.IsHazmatFlag = objreader.GetInt16(21);
                        // IsCriticalFlag is read as a 32-bit integer, unlike the two flag columns
                        // before it, which are read as 16-bit.
                        if (DALUtil.IsValueNull(objreader.GetValue(22)))
                            objInsDue.IsCriticalFlag = objreader.GetInt32(22);

                        objInsDueList.Add(objInsDue);
                    }
                }
                // The reader is closed here only when UseGlobalConnection is true.
                if (objDal.UseGlobalConnection && !objreader.IsClosed)
                    objreader.Close();

            }
            catch (ZENDATROException kpiexcp)
            { throw kpiexcp; }
            catch (Exception exp)
            { throw exp; }
            finally
            {
                // Clearing these locals has no effect on the list that is returned.
                objInsDue = null;
                objStr = null;
            }
            return objInsDueList;
        }

        /// <summary>
        /// Method to get the permit inslist details based on the filter details
        /// </summary>
        /// <param name="AssignedPFID">long</param>
        /// <param name="JurisID">int</param>
        /// <returns>InsDueList</returns>
        public InsDueList SelectFilterBYPermit(long AssignedPFID, int JurisID)
        {

            // Same read pattern as SelectDueRegistration16, but the rows start from permits
            // instead of registrations.
            DALUtil objDal = new DALUtil();
            InsDueList objInsDueList = null;
            IDataReader objreader = null;
            InsDue objInsDue = null;
            StringBuilder objStr = null;
            try
            {


                // Starts from InsPermit and left-joins the applicant name, the permit inspections,
                // the due row whose RefID equals the PermitInspectionID, and the zone description.
                // The condition PermitInspectionID is not null drops permits that have no
                // inspection. Distinct folds duplicate result rows into one. Rows come back oldest
                // request date first.
                objStr = new StringBuilder(" select distinct IPI.PermitInspectionID,ID.JurisID,ID.InsType,IP.Location,IPI.InsZone,IP.Latitude,IP.Longitude,IP.ApplicantName,ID.IsInspected, " +
                                                    "C1.Description "
                          + ",IP.PermitNo "
                          + ",IP.Custom1 "
                          + ",IP.PermitType "
                          + ", IPI.ReqForDttm "
                          + ", IP.PhoneNo"
                          + ",IP.Custom2"
                          + ",ID.InsDueDttm"
                          + ",IPI.InsName,AN.FullName,AN.Email from InsPermit  IP Left outer join AName AN  on AN.NameID = IP.NameID Left outer  " +
                                             "join InsPermitInspection IPI  on IP.permitID = IPI.PermitID " +
                                              "left outer Join Insdue  ID on IPI.PermitInspectionID=ID.RefID  left outer Join  " +
                                "Coded C1 On  trim(IPI.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and C1.JurisID =  IP.Jurisid  where IPI.PermitInspectionID is not null order by   IPI.ReqForDttm asc ");

                objreader = objDal.GetCursor(objStr.ToString());

                if (objreader != null)
                {
                    objInsDueList = new InsDueList();

                    while (objreader.Read())
                    {
                        objInsDue = new InsDue();
                        // The InsPermit child is created before any column is read, because the
                        // permit-side columns are written onto it. The identifiers, type,
                        // inspected flag, zone description and request date stay on the InsDue
                        // itself.
                        objInsDue.objInsPermit = new InsPermit();
                        if (DALUtil.IsValueNull(objreader.GetValue(0)))
                            objInsDue.PermitInspectionID = objreader.GetInt64(0);
                        if (DALUtil.IsValueNull(objreader.GetValue(1)))
                            objInsDue.JurisID = objreader.GetInt32(1);

                        if (DALUtil.IsValueNull(objreader.GetValue(2)))
                            objInsDue.InsType = objreader.GetString(2);

                        // Column 3 is IP.Location, and columns 5 to 7 are latitude, longitude and
                        // applicant name. Each index must match the select-list position.
                        if (DALUtil.IsValueNull(objreader.GetValue(3)))
                            objInsDue.objInsPermit.Location = objreader.GetString(3);

                        if (DALUtil.IsValueNull(objreader.GetValue(5)))
                            objInsDue.objInsPermit.Latitude = objreader.GetString(5);

                        if (DALUtil.IsValueNull(objreader.GetValue(6)))
                            objInsDue.objInsPermit.Longitude = objreader.GetString(6);

                        if (DALUtil.IsValueNull(objreader.GetValue(7)))
                            objInsDue.objInsPermit.ApplicantName = objreader.GetString(7);
                        if (DALUtil.IsValueNull(objreader.GetValue(8)))
                            objInsDue.IsInspected = objreader.GetInt16(8);

                        if (DALUtil.IsValueNull(objreader.GetValue(9)))
                            objInsDue.InsZoneDesc = objreader.GetString(9);
                        // PermitNo goes through Convert.ToInt64 on the raw value, so a numeric
                        // column or digit-only text both work. Text with other characters throws
                        // FormatException.
                        if (DALUtil.IsValueNull(objreader.GetValue(10)))
                            objInsDue.objInsPermit.PermitNo = Convert.ToInt64(objreader.GetValue(10));
                        if (DALUtil.IsValueNull(objreader.GetValue(11)))
                            objInsDue.objInsPermit.Custom1 = objreader.GetString(11);
                        if (DALUtil.IsValueNull(objreader.GetValue(12)))
                            objInsDue.objInsPermit.PermitInsType = objreader.GetString(12);
                        // Column 13 is IPI.ReqForDttm, the same column the query sorts on.
                        if (DALUtil.IsValueNull(objreader.GetValue(13)))
                            objInsDue.PermitInspectionReqOnDttm = Convert.ToDateTime(objreader.GetValue(13));
                        if (DALUtil.IsValueNull(objreader.GetValue(14)))
                            objInsDue.objInsPermit.PhoneNo = objreader.GetString(14);
                        if (DALUtil.IsValueNull(objreader.GetValue(15)))
                            objInsDue.objInsPermit.Custom2 = objreader.GetString(15);
                        // Column 16 is ID.InsDueDttm, which is stored on the permit object as
                        // InsDttm.
                        if (DALUtil.IsValueNull(objreader.GetValue(16)))
                            objInsDue.objInsPermit.InsDttm = Convert.ToDateTime(objreader.GetValue(16));

                        if (DALUtil.IsValueNull(objreader.GetValue(17)))
                            objInsDue.objInsPermit.InsName = objreader.GetString(17);
                        if (DALUtil.IsValueNull(objreader.GetValue(18)))
                            objInsDue.objInsPermit.FullName = objreader.GetString(18);

                        if (DALUtil.IsValueNull(objreader.GetValue(19)))
                            objInsDue.objInsPermit.Email = objreader.GetString(19);
                        objInsDueList.Add(objInsDue);
                    }
                }
                // As in the other readers, the reader is closed only when UseGlobalConnection is
                // true.
                if (objDal.UseGlobalConnection && !objreader.IsClosed)
                    objreader.Close();

            }
            catch (ZENDATROException kpiexcp)
            { throw kpiexcp; }
            catch (Exception exp)
            { throw exp; }
            finally
            {
                objInsDue = null;
            }
            return objInsDueList;
        }
        /// <summary>
        /// Method to get the permit inslist details based on the filter details
        /// </summary>
        /// <param name="AssignedPFID">long</param>
        /// <param name="JurisID">int</param>
        /// <param name="PermitNo">string</param>
        /// <param name="PermitType">string</param>
        /// <param name="Address">string</param>
        /// <param name="Applicant">string</param>
        /// <param name="Mail">string</param>
        /// <param name="Phone">string</param>
        /// <param name="RegNbr">string</param>
        /// <param name="LocalID">string</param>
        /// <returns>InsDueList</returns>
        public InsDueList SelectFilterBYPermitList(long AssignedPFID, int JurisID, string PermitNo, string PermitType, string Address, string Applicant, string Mail, string Phone, string RegNbr, string LocalID)
        {

            DALUtil objDal = new DALUtil();
            InsDueList objInsDueList = null;
            IDataReader objreader = null;
            InsDue objInsDue = null;
            StringBuilder objStr = null;
            // Collects optional clauses, each starting with And. They are appended after the fixed
            // "IPI.PermitInspectionID is not null" condition, so every clause has a left operand.
            // With no filters the text stays empty and the query matches SelectFilterBYPermit.
            StringBuilder objFilter = new StringBuilder();
            try
            {
                if (!string.IsNullOrEmpty(PermitNo))
                {
                    // A pattern wrapped in % on both sides is a contains match. For example,
                    // PermitNo "12" matches a trimmed permit number "A-1203". EscapeSql doubles
                    // any single quote so the value cannot end the literal early.
                    objFilter.Append(" And trim(IP.PermitNo) like trim('%" + EscapeSql(PermitNo) + "%')");
                }
                if (!string.IsNullOrEmpty(PermitType))
                {
                    objFilter.Append(" and trim(IP.PermitType) like trim('%" + EscapeSql(PermitType) + "%')");
                }
                if (!string.IsNullOrEmpty(Address))
                {
                    objFilter.Append(" And trim(IP.Location) like trim('%" + EscapeSql(Address) + "%')");
                }
                if (!string.IsNullOrEmpty(Applicant))
                {
                    objFilter.Append(" And trim(IP.ApplicantName) like trim('%" + EscapeSql(Applicant) + "%')");
                }
                if (!string.IsNullOrEmpty(Mail))
                {
                    // Email comes from the left-joined AName table. Permits with no name row have
                    // a null Email, and the LIKE condition is never true for them, so they drop
                    // out once this filter is set.
                    objFilter.Append(" And trim(AN.Email) like trim('%" + EscapeSql(Mail) + "%')");
                }
                if (!string.IsNullOrEmpty(Phone))
                {
                    objFilter.Append(" And trim(IP.PhoneNo) like trim('%" + EscapeSql(Phone) + "%')");
                }
                if (!string.IsNullOrEmpty(RegNbr))
                {
                    // RegNbr is an exact match on insmaster.regno within the jurisdiction,
                    // resolved to one regid by limit 1. If no registration matches, the subquery
                    // yields null, the comparison is never true, and no permits are returned.
                    objFilter.Append(" And trim(IP.RegID)=(select regid from insmaster where regno='" + EscapeSql(RegNbr) + "' and jurisid='" + JurisID.ToString() + "' limit 1)");
                }
                // LocalID applies only when RegNbr is empty, so RegNbr wins when both are given.
                // UPPER on both sides makes the license match ignore case. IN allows every
                // registration with that license in the jurisdiction.
                if (!string.IsNullOrEmpty(LocalID) && string.IsNullOrEmpty(RegNbr))
                {
                    objFilter.Append(" And trim(IP.RegID) in (select regid from insmaster where UPPER(licensenbr)=UPPER('" + EscapeSql(LocalID) + "') and jurisid='" + JurisID.ToString() + "')");
                }



                // Same select list, joins and column order as SelectFilterBYPermit, so the column
                // reads below mirror that method index for index. objFilter is placed between the
                // fixed condition and the order by.
                objStr = new StringBuilder(" select distinct IPI.PermitInspectionID,ID.JurisID,ID.InsType,IP.Location,IPI.InsZone,IP.Latitude,IP.Longitude,IP.ApplicantName,ID.IsInspected, " +
                                                   "C1.Description "
                         + ",IP.PermitNo "
                         + ",IP.Custom1 "
                         + ",IP.PermitType "
                         + ", IPI.ReqForDttm "
                         + ", IP.PhoneNo"
                         + ",IP.Custom2"
                         + ",ID.InsDueDttm"
                         + ",IPI.InsName,AN.FullName,AN.Email from InsPermit  IP Left outer join AName AN  on AN.NameID = IP.NameID Left outer  " +
                                            "join InsPermitInspection IPI  on IP.permitID = IPI.PermitID " +
                                             "left outer Join Insdue  ID on IPI.PermitInspectionID=ID.RefID  left outer Join  " +
                               "Coded C1 On  trim(IPI.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and C1.JurisID =  IP.Jurisid  where IPI.PermitInspectionID is not null " + objFilter + " order by   IPI.ReqForDttm asc ");

                objreader = objDal.GetCursor(objStr.ToString());

                if (objreader != null)
                {
                    objInsDueList = new InsDueList();

                    while (objreader.Read())
                    {
                        objInsDue = new InsDue();
                        // The InsPermit child is set up before the reads, as in
                        // SelectFilterBYPermit, because most columns below are written onto it.
                        objInsDue.objInsPermit = new InsPermit();
                        if (DALUtil.IsValueNull(objreader.GetValue(0)))
                            objInsDue.PermitInspectionID = objreader.GetInt64(0);
                        if (DALUtil.IsValueNull(objreader.GetValue(1)))
                            objInsDue.JurisID = objreader.GetInt32(1);

                        if (DALUtil.IsValueNull(objreader.GetValue(2)))
                            objInsDue.InsType = objreader.GetString(2);

                        if (DALUtil.IsValueNull(objreader.GetValue(3)))
                            objInsDue.objInsPermit.Location = objreader.GetString(3);

                        if (DALUtil.IsValueNull(objreader.GetValue(5)))
                            objInsDue.objInsPermit.Latitude = objreader.GetString(5);

                        if (DALUtil.IsValueNull(objreader.GetValue(6)))
                            objInsDue.objInsPermit.Longitude = objreader.GetString(6);

                        if (DALUtil.IsValueNull(objreader.GetValue(7)))
                            objInsDue.objInsPermit.ApplicantName = objreader.GetString(7);
                        if (DALUtil.IsValueNull(objreader.GetValue(8)))
                            objInsDue.IsInspected = objreader.GetInt16(8);

                        if (DALUtil.IsValueNull(objreader.GetValue(9)))
                            objInsDue.InsZoneDesc = objreader.GetString(9);
                        // Convert.ToInt64 throws FormatException if the permit number text holds
                        // anything other than digits.
                        if (DALUtil.IsValueNull(objreader.GetValue(10)))
                            objInsDue.objInsPermit.PermitNo = Convert.ToInt64(objreader.GetValue(10));
                        if (DALUtil.IsValueNull(objreader.GetValue(11)))
                            objInsDue.objInsPermit.Custom1 = objreader.GetString(11);
                        if (DALUtil.IsValueNull(objreader.GetValue(12)))
                            objInsDue.objInsPermit.PermitInsType = objreader.GetString(12);
                        if (DALUtil.IsValueNull(objreader.GetValue(13)))
                            objInsDue.PermitInspectionReqOnDttm = Convert.ToDateTime(objreader.GetValue(13));
                        if (DALUtil.IsValueNull(objreader.GetValue(14)))
                            objInsDue.objInsPermit.PhoneNo = objreader.GetString(14);
                        if (DALUtil.IsValueNull(objreader.GetValue(15)))
                            objInsDue.objInsPermit.Custom2 = objreader.GetString(15);
                        if (DALUtil.IsValueNull(objreader.GetValue(16)))
                            objInsDue.objInsPermit.InsDttm = Convert.ToDateTime(objreader.GetValue(16));
                        if (DALUtil.IsValueNull(objreader.GetValue(17)))
                            objInsDue.objInsPermit.InsName = objreader.GetString(17);
                        if (DALUtil.IsValueNull(objreader.GetValue(18)))
                            objInsDue.objInsPermit.FullName = objreader.GetString(18);

                        if (DALUtil.IsValueNull(objreader.GetValue(19)))
                            objInsDue.objInsPermit.Email = objreader.GetString(19);
                        objInsDueList.Add(objInsDue);
                    }
                }
                // The reader is closed only when UseGlobalConnection is true, matching the other
                // methods.
                if (objDal.UseGlobalConnection && !objreader.IsClosed)
                    objreader.Close();

            }
            catch (ZENDATROException kpiexcp)
            { throw kpiexcp; }
            catch (Exception exp)
            { throw exp; }
            finally
            {
                objInsDue = null;
            }
            return objInsDueList;
        }
        /// <summary>
        /// Method to get the hydrant details based on the filter details
        /// </summary>
        /// <returns>InsDueList</returns>
        public InsDueList SelectFilterBYHydrant()
        {
            DALUtil objDal = new DALUtil();
            string strQr =
                      "select HT.HydrantID,ID.InsdueID,ID.JurisID,C.Description as InsType, ID.IsInspected, " +
                                 "ID.InsDueDttm,HT.HydrantNbr, HT.Location, " +
                                 "CD. Description as zone,CD1. Description as Model " +
                                 " , ID.AssignedPFID, " +
                     " HT.Premise As HTPremise, HT.AptNo As HTAptNo, HT.Latitude,HT.Longitude,HT.Flow,HT.OrificeType,Ht.MainSize, HT.InspectZone,HTST.HydrantTestID " +
                                 "from InsDue ID " +
                                 "inner Join Hydrant HT On HT.HydrantID=ID.RefID and HT.JurisID=ID.JurisID  " +
                                 "Left Outer Join Coded CD  On trim(HT.InspectZone) = trim(CD.CodeValue) And HT.JurisID = CD.jurisID And CD.CodeID = 3081 " +
                                 " Left Outer Join HydrantTest HTST on HTST.HydrantID = HT.HydrantID and HTST.JurisID = HT.JurisID and trim(ActivityType) = '37' " +
                                 "Left Outer Join Coded CD1 on trim(HT.Model) = trim(CD1.CodeValue) And HT.JurisID = CD1.JurisID And CD1.CodeID = 4015 left outer Join  " +
    "Coded C On  trim(ID.InsType) = trim(C.CodeValue) and C.CodeID=2911 and C.JurisID =  ID.Jurisid ";
            return null;
        }

        /// <summary>
        /// Method to get the InDue Filter Record Count
        /// </summary>
        /// <param name="AssignedPFID">long</param>
        ///  <param name="JurisdictionID">int</param>
        ///  <param name="RegNo">string</param>
        ///  <param name="StateReg">string</param>
        ///  <param name="LicenseNo">string</param>
        ///  <param name="FilterAddress">string</param>
        ///  <param name="Occupancy">string</param>
        ///  <param name="Zone">string</param>
        ///  <param name="Group">string</param>
        ///  <param name="FireInspector">string</param>
        ///  <param name="OrderBy">string</param>
        /// <returns>int</returns>
        public int GetDueFilterRecordCount(long AssignedPFID, int JurisID, String RegNo, String StateReg, String LicenseNo, String FilterAddress, string Occupancy, String Zone, String Group, String FireInspector, string OrderBy)
        {
            DALUtil objDal = new DALUtil();
            IDataReader objreader = null;
            StringBuilder objStr = new StringBuilder();
            String strOrderBy = null;

            // int.MinValue is returned when the reader gives no row, or when IsValueNull rejects
            // the count value. Callers can tell this apart from a real count of 0.
            int cnt = int.MinValue;
            try
            {
                // Uses the same registration, history and code joins as SelectDueRegistration16,
                // minus the group lookup, but reads due rows from InsdueTemp. It also left-joins
                // personnel on the assigned PFID. The text ends in "and ", so at least one
                // condition must always follow. The jurisdiction clause appended after the filters
                // always supplies it.
                objStr = new StringBuilder("select count(IM.RegID) from InsMaster IM Inner join InsdueTemp  ID on ID.RegID=iM.RegID and ID.isInspected !=1 and ID.InsType !=7 and ID.InsType!=8 Left outer join InsHistory IH  on IH.RegID = IM.RegID and IH.JurisID = IM.JurisID and IH.Islatest = 1 left outer Join Coded C1 On  trim(IM.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and C1.JurisID =  Im.Jurisid left outer Join Coded C On  trim(ID.InsType) = trim(C.CodeValue) and C.CodeID=2911 and C.JurisID =  Im.Jurisid " +
               " left outer join personnel P on P.PFID=id.AssignedPFID " +
               " where ( IM.IsRegClosed <= 0 or IM.IsRegClosed is  null) and ");
                // isFirst tracks whether a condition has been written yet. The first one goes
                // right after the trailing "and ", and each later one needs its own leading And.
                bool isFirst = true;
                if (!string.IsNullOrEmpty(RegNo) && RegNo != "")
                {
                    if (isFirst)
                    {
                        // RegNo is an exact match after trimming both sides. The space inside the
                        // opening quote is removed by trim, so it does not affect the comparison.
                        objStr.Append(" trim(IM.RegNo)= trim(' " + EscapeSql(RegNo) + "')");
                        isFirst = false;
                    }
                    else
                    {
                        objStr.Append(" And trim(IM.RegNo)=trim('" + EscapeSql(RegNo) + "')");
                    }
                }
                if (!string.IsNullOrEmpty(StateReg) && StateReg != "")
                {
                    if (isFirst)
                    {
                        // StateReg is wrapped in % on both sides, so it matches anywhere within
                        // the state registration number.
                        objStr.Append(" trim(IM.StateRegNbr) like trim('%" + EscapeSql(StateReg) + "%')");
                        isFirst = false;
                    }
                    else
                    {
                        objStr.Append(" And trim(IM.StateRegNbr) like trim('%" + EscapeSql(StateReg) + "%')");
                    }
                }
                if (!string.IsNullOrEmpty(LicenseNo) && LicenseNo != "")
                {
                    if (isFirst)
                    {
                        // LicenseNo is not wrapped in %, so it matches exactly unless the caller
                        // adds wildcards. "AB%" gives a starts-with match, while "AB" matches only
                        // "AB".
                        objStr.Append(" trim(IM.LicenseNbr) like trim('" + EscapeSql(LicenseNo) + "')");
                        isFirst = false;
                    }
                    else
                    {
                        objStr.Append(" And trim(IM.LicenseNbr) like trim('" + EscapeSql(LicenseNo) + "')");
                    }
                }
                if (!string.IsNullOrEmpty(FilterAddress) && FilterAddress != "")
                {
                    if (isFirst)
                    {
                        objStr.Append(" trim(IM.Location) like trim('%" + EscapeSql(FilterAddress) + "%')");
                        isFirst = false;
                    }
                    else
                    {
                        objStr.Append(" And trim(IM.Location) like trim('%" + EscapeSql(FilterAddress) + "%')");
                    }
                }
                if (!string.IsNullOrEmpty(Occupancy) && Occupancy != "")
                {
                    if (isFirst)
                    {
                        // Occupancy filters on BusinessName with a contains match, like the
                        // address filter above.
                        objStr.Append(" trim(IM.BusinessName) like trim('%" + EscapeSql(Occupancy) + "%')");
                        isFirst = false;
                    }
                    else
                    {
                        objStr.Append(" And trim(IM.BusinessName) like trim('%" + EscapeSql(Occupancy) + "%')");
                    }
                }
                if (!string.IsNullOrEmpty(Zone) && Zone != "")
                {
                    if (isFirst)
                    {
                        // Zone and Group are exact matches on the trimmed code values, not on
                        // their descriptions.
                        objStr.Append(" trim(IM.InsZone)=trim('" + EscapeSql(Zone) + "')");
                        isFirst = false;
                    }
                    else
                    {
                        objStr.Append(" And trim(IM.InsZone) =trim('" + EscapeSql(Zone) + "')");
                    }
                }
                if (!string.IsNullOrEmpty(Group) && Group != "")
                {
                    if (isFirst)
                    {
                        objStr.Append(" trim(IM.InsGroup) =trim('" + EscapeSql(Group) + "')");
                        isFirst = false;
                    }
                    else
                    {
                        objStr.Append(" And trim(IM.InsGroup)= trim('" + EscapeSql(Group) + "')");
                    }
                }
                if (!string.IsNullOrEmpty(FireInspector) && FireInspector != "")
                {
                    if (isFirst)
                    {
                        // Convert.ToInt64 turns the inspector id into a number before it is
                        // written into the statement, so no quotes are needed. Text that is not a
                        // valid integer throws FormatException before any query runs.
                        objStr.Append(" PFID = " + Convert.ToInt64(FireInspector));
                        isFirst = false;
                    }
                    else
                    {
                        objStr.Append(" And PFID = " + Convert.ToInt64(FireInspector));
                    }
                }
                // The jurisdiction condition is always added last, with or without And depending
                // on isFirst. For example, RegNo "R1", Zone "Z" and JurisID 5 give
                // "trim(IM.RegNo)= trim(' R1') And trim(IM.InsZone) =trim('Z') And
                // trim(ID.JurisID) = trim('5')".
                if (isFirst)
                {
                    objStr.Append(" trim(ID.JurisID) = trim('" + JurisID.ToString() + "')");
                    isFirst = false;
                }
                else
                {
                    objStr.Append(" And trim(ID.JurisID) = trim('" + JurisID.ToString() + "')");
                }
                // The ordering uses the same GetOrderByQuery rule as the paged list, falling back
                // to due date ascending when it returns nothing.
                strOrderBy = GetOrderByQuery(OrderBy);
                if (!string.IsNullOrEmpty(strOrderBy))
                {
                    objStr.Append(" order by " + strOrderBy);
                }
                else
                {
                    objStr.Append(" order by ID.InsDueDttm asc ");
                }

                objreader = objDal.GetCursor(objStr.ToString());

                if (objreader != null)
                {
                    // Only the first row is read. It must hold the count in column 0, and
                    // IsValueNull must accept that value for cnt to change.
                    if (objreader.Read() && DALUtil.IsValueNull(objreader.GetValue(0)))
                        cnt = objreader.GetInt32(0);
                }
                if (objDal.UseGlobalConnection && !objreader.IsClosed)
                    objreader.Close();

            }
            catch (ZENDATROException kpiexcp)
            { throw kpiexcp; }
            catch (Exception exp)
            { throw exp; }
            finally
            {
                objStr = null;
            }
            return cnt;
        }

        /// <summary>
        /// Escapes single quotes so a value can be placed inside an SQL string literal
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles every single quote, so O'Brien becomes O''Brien and stays one SQL literal. A
            // null value returns null. The % and _ characters are left as they are, so inside LIKE
            // patterns they still act as wildcards.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
