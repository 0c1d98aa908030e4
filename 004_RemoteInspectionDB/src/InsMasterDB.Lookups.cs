/*
 * Reads and updates registration data in InsMaster and the GCContacts, GCContRelation, ANAME,
 * InsFloor and InsMore tables through DALUtil. Each method builds SQL text or a DALWhereList and
 * runs it through GetCursor, GetUniq or Delete, then copies columns by position into strings,
 * counts, arrays or InsMaster/InsMore lists. A column value is copied only when
 * DALUtil.IsValueNull returns true for it; otherwise the target keeps its starting value. Methods
 * that take a DALUtil by ref run on the caller's DALUtil so several calls can share it, while the
 * rest create their own. Readers are closed here only when UseGlobalConnection is set, and caught
 * exceptions are rethrown.
 */
using ZENDATRO.Phoenix.Object.Inspection;
using System;
using System.Data;
using System.Linq;

using System.Text;

using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;

namespace RemoteInspection.DB
{
    public partial class InsMasterDB

    {


        #region -------------------------- SelectAptNo -----------------

        /// <summary>
        /// Returns the trimmed AptNo for RegID. It returns an empty string when the reader is null,
        /// no row is read, or the value does not pass the IsValueNull check. Every row is read, so
        /// if several rows match, the last qualifying one wins.
        /// </summary>
        public string SelectAptNo(Int64 RegID)
        {

            IDataReader reader;
            string AptNo = string.Empty;


            // trim() runs inside the query, so surrounding spaces never reach the caller.
            StringBuilder strSQL = new StringBuilder("SELECT trim(AptNo) from InsMaster where RegID =  " + RegID.ToString());


            try
            {

                reader = new DALUtil().GetCursor(strSQL.ToString());

                if (reader != null)
                {

                    while (reader.Read())
                    {

                        if (DALUtil.IsValueNull(reader.GetValue(0)))
                            AptNo = reader.GetString(0);
                    }

                }

                return AptNo;


            }
            catch (Exception ex)
            {

                throw ex;
            }

            finally
            {
                strSQL = null;
            }


        }
        #endregion

        #region -------------------------- SelectPremise -------------------

        /// <summary>
        /// Same pattern as SelectAptNo but for Premise, which is not trimmed. It returns an empty
        /// string when nothing qualifies and the last qualifying row when several match.
        /// </summary>
        public string SelectPremise(Int64 RegID)
        {

            IDataReader reader;
            string Premise = string.Empty;


            StringBuilder strSQL = new StringBuilder("SELECT Premise from InsMaster where RegID =  " + RegID.ToString());


            try
            {

                reader = new DALUtil().GetCursor(strSQL.ToString());

                if (reader != null)
                {

                    while (reader.Read())
                    {

                        if (DALUtil.IsValueNull(reader.GetValue(0)))
                            Premise = reader.GetString(0);
                    }

                }

                return Premise;


            }
            catch (Exception ex)
            {

                throw ex;
            }

            finally
            {
                strSQL = null;
            }


        }
        #endregion

        #region -------------------------- Premise-------- -------------------

        /// <summary>
        /// Builds a display name for the GCContacts row whose RefID equals NoticeToID and appends
        /// that contact's relations in parentheses. Returns null when no row is read or no column
        /// qualifies.
        /// </summary>
        public string GetNoticeToID(Int64 NoticeToID)
        {
            DALUtil objDAL = new DALUtil();
            IDataReader Reader;

            string cName = null;
            string GCcontact = null; ;

            StringBuilder strSQL = null;

            strSQL = new StringBuilder(" SELECT GC.LastName , GC.FirstName ,GC.MiddleName , GC.Namesuffix , GC.GCcontactID From GCContacts GC where GC.RefID = " + NoticeToID.ToString());


            try
            {

                Reader = objDAL.GetCursor(strSQL.ToString());

                if (Reader != null)
                {
                    // Only the first matching contact is read (if, not while), so further
                    // GCContacts rows for the same RefID are ignored.
                    if (Reader.Read())
                    {
                        // Name assembly traced: LastName LAST, FirstName FIRST, MiddleName M,
                        // suffix S and relation R give "LAST,FIRST M S (R)". If the last name does
                        // not qualify, cName starts at the first name alone with no comma. If
                        // neither qualifies, the middle name is appended to null, which C#
                        // concatenation treats as empty, giving " M".
                        if (DALUtil.IsValueNull(Reader.GetValue(0)))
                        {
                            cName = Reader.GetString(0);
                        }
                        if (DALUtil.IsValueNull(Reader.GetValue(1)))
                            cName = (cName == null) ? cName = Reader.GetString(1) : cName + "," + Reader.GetString(1);

                        if (DALUtil.IsValueNull(Reader.GetValue(2)))
                            cName = cName + " " + Reader.GetString(2);
                        if (DALUtil.IsValueNull(Reader.GetValue(3)))
                            cName = cName + " " + Reader.GetString(3);
                        if (DALUtil.IsValueNull(Reader.GetValue(4)))
                        {
                            // objDAL is passed by ref, so the relation lookup runs on this
                            // method's DALUtil while this reader is still open. A null relation
                            // leaves cName without the parenthesised part.
                            GCcontact = GetContactRelation(ref objDAL, Reader.GetInt64(4));
                            cName = (GCcontact == null) ? cName : cName + " (" + GCcontact + ")";
                        }

                    }
                }
                if (objDAL.UseGlobalConnection && !Reader.IsClosed)
                    Reader.Close();

                return cName;

            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                strSQL = null;

            }
        }


        /// <summary>
        /// Joins every qualifying RelationDescr for the contact with commas; for example, rows A
        /// and B give "A,B". Returns null when no row qualifies. Runs on the caller's DALUtil and
        /// leaves closing its reader to that DALUtil.
        /// </summary>
        public string GetContactRelation(ref DALUtil objDAL, long GcContctID)
        {
            IDataReader Reader;
            string strRelation = null;

            StringBuilder strSQL = new StringBuilder("SELECT RelationDescr From GCContRelation where GCContactID =  " + GcContctID.ToString());


            try
            {

                Reader = objDAL.GetCursor(strSQL.ToString());

                if (Reader != null)
                {

                    while (Reader.Read())
                    {
                        if (DALUtil.IsValueNull(Reader.GetValue(0)))
                            strRelation = (strRelation == null) ? Reader.GetString(0) : strRelation + "," + Reader.GetString(0);
                    }

                }

                return strRelation;


            }
            catch (Exception ex)
            {

                throw ex;
            }

            finally
            {
                strSQL = null;
            }
        }
        #endregion

        #region -------------------- GetAddress -------------------------------

        /// <summary>
        /// Returns a two-element array: index 0 holds the Email and index 1 the name of the ANAME
        /// row that InsMaster.NoticeToID points to for RegID. Only the first row is read. An
        /// element stays null when its value does not qualify or no row exists.
        /// </summary>
        public string[] GetToEmailID(Int64 RegID)
        {



            // The SQL || operator joins the name as FirstName, a comma, then LastName; for
            // example, FIRST and LAST give "FIRST,LAST".
            StringBuilder strSQL = new StringBuilder("SELECT AM.Email,AM.FirstName||','||LastName  From ANAME AM Inner Join INSMASTER IM on AM.Nameid = IM.NoticeToID  where IM.Regid  =" + RegID.ToString());
            string[] To = null;
            IDataReader Reader = null;


            try
            {
                Reader = new DALUtil().GetCursor(strSQL.ToString());
                // Allocated before the reader check, so a null reader still returns a length-2
                // array of nulls rather than null.
                To = new string[2];
                if (Reader != null)
                {
                    if (Reader.Read())
                    {
                        if (DALUtil.IsValueNull(Reader.GetValue(0)))
                            To[0] = Reader.GetString(0);
                        if (DALUtil.IsValueNull(Reader.GetValue(1)))
                            To[1] = Reader.GetString(1);
                    }

                }
                else
                {
                    return To;
                }


            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                strSQL = null;
            }

            return To;

        }

        #endregion

        /// <summary>
        /// Returns one page of up to 100 InsMaster rows ordered by RegNo and excludes the
        /// registration RegID itself. The row whose RegID equals ParentRegID is placed through
        /// Insert(0) rather than Add, and it can only appear if it falls inside this page.
        /// </summary>
        public InsMasterList SelectAllParentRegistrationList(int Index, Int64 ParentRegID, Int64 RegID)
        {

            DALUtil objDAL = new DALUtil();
            InsMasterList objinsmasterlist = null;
            IDataReader reader = null;

            StringBuilder strSQL = null;
            InsMaster objinsmaster = null;

            try
            {
                // Index is a row offset, not a page number. Index 200 skips the first 200 rows by
                // RegNo and returns rows 201 to 300.
                strSQL = new StringBuilder("SELECT IM.RegID, IM.JurisID, IM.RegNo,IM.BusinessName, IM.Location,IM.StreetID,IM.Premise,IM.AptNo,IM.NameID FROM InsMaster IM where  IM.RegID <> " + RegID.ToString() + " order by IM.RegNo  asc LIMIT 100 OFFSET " + Index.ToString());

                reader = objDAL.GetCursor(strSQL.ToString());
                // A null reader leaves objinsmasterlist null, and null is what the method then
                // returns. A query with no rows instead yields an empty list.
                if (reader != null)
                {
                    objinsmasterlist = new InsMasterList();
                    while (reader.Read())
                    {

                        objinsmaster = new InsMaster();

                        if (DALUtil.IsValueNull(reader.GetValue(0)))
                        {
                            objinsmaster.RegID = reader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(1)))
                        {
                            objinsmaster.JurisID = reader.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(2)))
                        {
                            objinsmaster.RegNo = reader.GetInt64(2);
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(3)))
                        {
                            objinsmaster.BusinessName = reader.GetString(3);
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(4)))
                        {
                            objinsmaster.Location = reader.GetString(4);
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(5)))
                        {
                            objinsmaster.StreetID = reader.GetInt64(5);
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(6)))
                        {
                            objinsmaster.Premise = reader.GetString(6);
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(7)))
                        {
                            objinsmaster.AptNo = reader.GetString(7);
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(8)))
                        {
                            objinsmaster.NameID = reader.GetInt64(8);
                        }
                        // ParentRegID is only compared here and never filters the query, so the
                        // parent is treated specially only when it is among the fetched rows.
                        if (objinsmaster.RegID != ParentRegID)
                        {
                            objinsmasterlist.Add(objinsmaster);
                        }
                        else
                        {
                            objinsmasterlist.objInsMasterList.Insert(0, objinsmaster);
                        }
                    }

                }

                if (objDAL.UseGlobalConnection && !reader.IsClosed)
                    reader.Close();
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
                strSQL = null;
            }

            return objinsmasterlist;
        }

        /// <summary>
        /// Counts InsMaster rows across the whole table and reads the count as Int32. It returns 0
        /// when nothing is read.
        /// </summary>
        public Int32 GetAllInsmasterCount()
        {



            DALUtil objDAL = new DALUtil();
            IDataReader reader = null;
            Int32 InsMasterCount = 0;

            StringBuilder strSQL = null;

            try
            {
                // count(Regno) skips rows whose RegNo is NULL, unlike count(*).
                strSQL = new StringBuilder("select count(Regno) from InsMaster");


                reader = objDAL.GetCursor(strSQL.ToString());
                if (reader != null)
                {
                    if (reader.Read())
                    {

                        if (DALUtil.IsValueNull(reader.GetValue(0)))
                        {
                            InsMasterCount = reader.GetInt32(0);
                        }

                    }

                }

                if (objDAL.UseGlobalConnection && !reader.IsClosed)
                    reader.Close();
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
                strSQL = null;
            }

            return InsMasterCount;
        }

        /// <summary>
        /// Returns Location for the row matching RegNo (not RegID), or an empty string when nothing
        /// qualifies. The InsMaster instance only passes the value on to BaseAddress and is then
        /// dropped.
        /// </summary>
        public string GetBaseAddress(long RegNo)
        {
            DALUtil objDAL = new DALUtil();
            string BaseAddress = string.Empty;
            try
            {

                string strSQL = "Select Location From InsMaster Where RegNo= " + RegNo.ToString();
                IDataReader reader = objDAL.GetCursor(strSQL);

                if (reader != null)
                {
                    if (reader.Read())
                    {
                        InsMaster objInsMaster = new InsMaster();
                        if (DALUtil.IsValueNull(reader.GetValue(0)))
                        {
                            BaseAddress = objInsMaster.Location = reader.GetString(0);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return BaseAddress;
        }

        /// ----------- added for  check for parentreg id has any data------
        public string GetDataForCloseRegistration(long RegID)
        {
            // Asks whether any registration has RegID as its ParentRegID. A match returns that
            // ParentRegID, which equals RegID, as a string. When GetUniq yields null,
            // Convert.ToString gives an empty string, so a non-empty result signals at least one
            // linked child.
            StringBuilder strSQL = new StringBuilder("SELECT ParentRegID from InsMaster  where ParentRegID  =" + RegID.ToString());
            DALUtil objDAL = null;

            try
            {
                objDAL = new DALUtil();
                return Convert.ToString(objDAL.GetUniq(strSQL.ToString()));

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSQL = null;
                // The DALUtil is closed here only under a global connection, after the value has
                // already been returned from the try block.
                if (objDAL.UseGlobalConnection)
                    objDAL.Close();

            }

        }
        /// --------- added for getLinkedInformation for the other then selecte region ------------
        public InsMasterList GetLinkedRegistration(long RegID, int JurisID)
        {
            // Returns RegNo and ParentRegID for RegID and each of its ancestors. The JurisID
            // parameter does not enter the query.
            IDataReader Reader = null;
            InsMaster objInsMaster = new InsMaster();
            InsMasterList objInsMasterList = new InsMasterList();
            StringBuilder strSQL = null;
            DALUtil objDAL = new DALUtil();
            try
            {
                // Recursive CTE: the anchor is the RegID row, and each step joins the InsMaster
                // row whose RegID equals the previous row's ParentRegID. The walk stops when a
                // ParentRegID matches no row, for example when it is null. RegID 5 with parent 3,
                // whose parent 1 has none, yields rows for 5, 3 and 1.
                strSQL = new StringBuilder("WITH recursive Ins_Master AS (SELECT RegNo,ParentRegID From InsMaster Where RegID  = " + RegID.ToString() + "  Union All  ");
                strSQL.Append("  Select e.RegNo,e.ParentRegID  From InsMaster e INNER JOIN Ins_Master B ON B.ParentRegID =e.RegID  ");
                strSQL.Append(" )  ");
                strSQL.Append("  Select RegNo,ParentRegID FROM Ins_Master ");

                Reader = objDAL.GetCursor(strSQL.ToString());


                if (Reader != null)
                {
                    while (Reader.Read())
                    {
                        // A new InsMaster is made per row; the instance created at declaration is
                        // never added.
                        objInsMaster = new InsMaster();
                        if (DALUtil.IsValueNull(Reader.GetValue(0)))
                            objInsMaster.RegNo = Reader.GetInt64(0);
                        if (DALUtil.IsValueNull(Reader.GetValue(1)))
                            objInsMaster.ParentRegID = Reader.GetInt64(1);

                        objInsMasterList.Add(objInsMaster);
                    }
                }


            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                strSQL = null;
                if (objDAL.UseGlobalConnection && !Reader.IsClosed)
                    Reader.Close();

            }

            return objInsMasterList;
        }

        /// --------- for viewLinkedRegistration Test-----
        public InsMasterList GetViewLinkedRegistration(ref DALUtil objDAL, long RegID, int JurisID)
        {
            // Returns the whole linked tree around RegID within JurisID, ordered from roots down.
            // Each item carries registration numbers, location, the AName full name and the parent
            // link. Runs on the caller's DALUtil.
            IDataReader Reader = null;
            InsMaster objInsMaster = new InsMaster();
            InsMasterList objInsMasterList = new InsMasterList();
            StringBuilder strSQL = null;
            try
            {

                // Ins_Master walks down: starting at RegID, it repeatedly adds rows whose
                // ParentRegID is an already-found RegID in the same JurisID, collecting all
                // descendants.
                strSQL = new StringBuilder("WITH recursive Ins_Master AS (Select IM.RegNo, IM.StateRegNbr,IM.LicenseNbr, IM.NameID, IM.Location, IM.RegID,IM.ParentRegID, IM.JurisID  From InsMaster IM  WHERE IM.RegID = " + RegID.ToString() + " And IM.JurisID=" + JurisID.ToString() + "  Union All  ");
                strSQL.Append("  Select IMS.RegNo, IMS.StateRegNbr,IMS.LicenseNbr, IMS.NameID, IMS.Location,  IMS.RegID,IMS.ParentRegID, IMS.JurisID  From InsMaster IMS INNER JOIN Ins_Master A ON A.RegID =IMS.ParentRegID And A.JurisID=IMS.JurisID), ");

                // Ins_Master1 walks up instead, adding each row whose RegID is an already-found
                // ParentRegID in the same JurisID. The two CTEs together cover ancestors and
                // descendants of RegID.
                strSQL.Append(" Ins_Master1 AS (Select IM.RegNo, IM.StateRegNbr, IM.LicenseNbr, IM.NameID, IM.Location, IM.RegID, IM.ParentRegID, IM.JurisID From InsMaster IM Where IM.RegID=" + RegID.ToString() + " And JurisID= " + JurisID.ToString() + " Union All ");

                strSQL.Append(" Select IMS.RegNo, IMS.StateRegNbr, IMS.LicenseNbr, IMS.NameID, IMS.Location, IMS.RegID, IMS.ParentRegID, IMS.JurisID FROM InsMaster IMS INNER JOIN Ins_Master1 A ON IMS.RegID = A.ParentRegID And A.JurisID=IMS.JurisID), ");

                // Ins_Master2 merges both walks; UNION drops the duplicate copy of the RegID row
                // that both walks start from. AName's FullName for SeqNo 0 fills both
                // OccupancyName and ContactName, and a null ParentRegID becomes 1.
                strSQL.Append(" Ins_Master2 AS (Select Distinct IM.RegNo, IM.StateRegNbr, IM.LicenseNbr , AN.FullName OccupancyName, IM.Location, AN.FullName ContactName, IM.RegID, IFNULL(ParentRegID,1) ParentRegID  FROM Ins_Master IM  Left Outer Join AName An on IM.NameID= An.NameID And An.SeqNo=0  UNION ");
                strSQL.Append(" Select Distinct IM.RegNo, IM.StateRegNbr , IM.LicenseNbr, AN.FullName OccupancyName, IM.Location, AN.FullName ContactName, IM.RegID, IFNULL(ParentRegID,1) ParentRegID  FROM Ins_Master1 IM  Left Outer Join AName An on IM.NameID= An.NameID And An.SeqNo=0 ), ");

                // Orders re-walks the merged set top-down. It starts from rows whose ParentRegID
                // is 1 (which includes every formerly null parent) or contains a hyphen, then adds
                // rows whose ParentRegID is a RegID already in Orders. With root 10, 30 under 10,
                // 50 under 30 and 80 under 50, Orders starts at 10 and adds 30, 50 and 80. Rows
                // unreachable from such a start row are left out.
                strSQL.Append(" Orders AS  ( SELECT * FROM Ins_Master2 WHERE (PARENTREGID LIKE '%-%' OR ParentRegID = 1) UNION ALL  SELECT INS.* from Ins_Master2 INS INNER JOIN Orders ORD on ORD.RegID=INS.ParentRegID )  ");
                strSQL.Append(" select * from Orders ");

                Reader = objDAL.GetCursor(strSQL.ToString());


                if (Reader != null)
                {
                    while (Reader.Read())
                    {
                        objInsMaster = new InsMaster();
                        if (DALUtil.IsValueNull(Reader.GetValue(0)))
                            objInsMaster.RegNo = Reader.GetInt64(0);
                        if (DALUtil.IsValueNull(Reader.GetValue(1)))
                            objInsMaster.StateRegNbr = Reader.GetString(1);
                        if (DALUtil.IsValueNull(Reader.GetValue(2)))
                            objInsMaster.LicenseNbr = Reader.GetString(2);
                        // Column 3 is the OccupancyName alias but is stored in BusinessName.
                        // Column 5 carries the same FullName into ContactName.
                        if (DALUtil.IsValueNull(Reader.GetValue(3)))
                            objInsMaster.BusinessName = Reader.GetString(3);
                        if (DALUtil.IsValueNull(Reader.GetValue(4)))
                            objInsMaster.Location = Reader.GetString(4);
                        if (DALUtil.IsValueNull(Reader.GetValue(5)))
                            objInsMaster.ContactName = Reader.GetString(5);
                        if (DALUtil.IsValueNull(Reader.GetValue(6)))
                            objInsMaster.RegID = Reader.GetInt64(6);
                        // A root's parent, mapped to 1 by IFNULL in the query, arrives here as 1
                        // rather than as a missing value.
                        if (DALUtil.IsValueNull(Reader.GetValue(7)))
                            objInsMaster.ParentRegID = Reader.GetInt64(7);

                        objInsMasterList.Add(objInsMaster);
                    }
                }


            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                strSQL = null;
                if (objDAL.UseGlobalConnection && !Reader.IsClosed)
                    Reader.Close();

            }

            return objInsMasterList;
        }



        /// <summary>
        /// Unlinks RegID from its parent by setting ParentRegID to null and DeviceDB to 2, on the
        /// caller's DALUtil. The update is sent through GetCursor, and the returned reader is not
        /// used.
        /// </summary>
        public void RemoveLinkedRegistration(ref DALUtil objDAL, long RegID)
        {


            try
            {
                StringBuilder strSQL = null;
                try
                {
                    strSQL = new StringBuilder("update InsMaster set ParentRegID = null , DeviceDB=2 where RegID = " + RegID.ToString());
                    objDAL.GetCursor(strSQL.ToString());

                }

                catch (ZENDATROException ex)
                {

                    throw ex;
                }

            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        /// --------------method to close registration same as GSA---------------


        public Int16 CloseRegistrationCheck(Int64 RegID)
        {

            // Counts registrations whose ParentRegID is RegID and reads the count as Int16. It
            // returns 0 when nothing is read. This is the count form of the check in
            // GetDataForCloseRegistration.
            DALUtil objDAL = new DALUtil();
            IDataReader reader = null;
            Int16 RegNoCount = 0;

            StringBuilder strSQL = null;

            try
            {
                strSQL = new StringBuilder("select count(Regno) from InsMaster where ParentRegID=" + RegID.ToString());

                reader = objDAL.GetCursor(strSQL.ToString());
                if (reader != null)
                {
                    if (reader.Read())
                    {

                        if (DALUtil.IsValueNull(reader.GetValue(0)))
                        {
                            RegNoCount = reader.GetInt16(0);
                        }

                    }

                }

                if (objDAL.UseGlobalConnection && !reader.IsClosed)
                    reader.Close();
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
                strSQL = null;
            }

            return RegNoCount;
        }
        /// <summary>
        /// SelectRegNoBasedRegID
        /// </summary>
        public Int64 SelectRegNoBasedRegID(Int64 RegID)
        {

            // Looks up RegNo for RegID through a DALWhereList filter instead of inline SQL. Only
            // the first row is used. Int64.MinValue is returned when no row is read or the value
            // does not qualify, so callers can tell that case apart from a real number.
            StringBuilder strcol = new StringBuilder("RegNo");
            IDataReader reader = null;
            Int64 intRegNo = Int64.MinValue;
            try
            {
                DALUtil objDAL = new DALUtil();
                DALWhereList objWhereList = new DALWhereList();
                objWhereList.Add("RegID", Operator.EQ, RegID);
                reader = objDAL.GetCursor("InsMaster", strcol.ToString(), objWhereList);
                if (reader != null)
                {
                    if (reader.Read())
                    {
                        if (DALUtil.IsValueNull(reader.GetValue(0)))
                        {
                            intRegNo = reader.GetInt64(0);
                        }
                    }

                }
                if (objDAL.UseGlobalConnection && !reader.IsClosed)
                    reader.Close();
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
                strcol = null;
            }

            return intRegNo;


        }



        /// <summary>
        /// Sums sqfeet over the registration's floors in JurisID that are flagged isincludetotal=1.
        /// Floors of 1200 and 800 that are flagged, plus an unflagged 500, give 2000. Returns 0
        /// when no row is read or the sum does not qualify.
        /// </summary>
        public Int64 GetTotalSqFeetValue(Int64 RegID, Int32 JurisID)
        {
            DALUtil objDAL = new DALUtil();
            IDataReader reader = null;
            Int64 TotalSqFeet = 0;

            StringBuilder strSQL = null;

            try
            {
                strSQL = new StringBuilder("select sum(sqfeet) as TotalSqFeet from insfloor where regid=" + RegID.ToString() + " and jurisid=" + JurisID.ToString() + " and isincludetotal=1");

                reader = objDAL.GetCursor(strSQL.ToString());


                if (reader != null)
                {
                    if (reader.Read())
                    {
                        if (DALUtil.IsValueNull(reader.GetValue(0)))
                        {
                            TotalSqFeet = reader.GetInt64(0);
                        }

                    }

                }

                if (objDAL.UseGlobalConnection && !reader.IsClosed)
                    reader.Close();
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
                strSQL = null;
            }

            return TotalSqFeet;
        }

        /// <summary>
        /// Counts every floor row for RegID and JurisID, whatever its isincludetotal flag, and
        /// reads the count as Int16. It returns 0 when nothing is read.
        /// </summary>
        public Int16 GetInsFloorCount(Int64 RegID, Int32 JurisID)
        {
            DALUtil objDAL = new DALUtil();
            IDataReader reader = null;
            Int16 InsFloorCount = 0;

            StringBuilder strSQL = null;

            try
            {
                strSQL = new StringBuilder("select count(*) as SqFeetCount from insfloor where regid=" + RegID.ToString() + " and jurisid=" + JurisID.ToString());

                reader = objDAL.GetCursor(strSQL.ToString());


                if (reader != null)
                {
                    if (reader.Read())
                    {
                        if (DALUtil.IsValueNull(reader.GetValue(0)))
                        {
                            InsFloorCount = reader.GetInt16(0);
                        }

                    }

                }

                if (objDAL.UseGlobalConnection && !reader.IsClosed)
                    reader.Close();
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
                strSQL = null;
            }

            return InsFloorCount;
        }

        /// <summary>
        /// Deletes every InsMore row whose RefID equals RegID, using the caller's DALUtil so it can
        /// run alongside other work on it. The early return has no effect before the finally block.
        /// </summary>
        public void DeleteLHUcode(ref DALUtil objDAL, Int64 RegID)
        {
            DALWhereList whereList = new DALWhereList();
            try
            {
                whereList.Add("RefID", Operator.EQ, RegID);
                objDAL.Delete("InsMore", whereList);

                return;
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
                whereList = null;
            }
        }


        /// <summary>
        /// Loads every InsMore row with RefID equal to RegID on the caller's DALUtil, creating one
        /// InsMore per row. Returns an empty list, never null, when the reader is null or has no
        /// rows.
        /// </summary>
        public InsMoreList SelectLHUcodeByRegID(ref DALUtil objDAL, Int64 RegID)
        {
            // This column order fixes the GetValue indexes below. The sixth column is Custom2, yet
            // it is stored in InsMore.Custom1.
            StringBuilder strcol = new StringBuilder("InsMoreID,RefID, JurisID, CodeID, CodeValue,Custom2,SeqNo");
            IDataReader reader = null;

            InsMoreList objInsMoreList = new InsMoreList();
            InsMore objInsMore = null;

            try
            {
                DALWhereList objWhereList = new DALWhereList();
                objWhereList.Add("RefID", Operator.EQ, RegID);
                reader = objDAL.GetCursor("InsMore", strcol.ToString(), objWhereList);

                if (reader != null)
                {
                    while (reader.Read())
                    {
                        objInsMore = new InsMore();

                        if (DALUtil.IsValueNull(reader.GetValue(0)))
                        {
                            objInsMore.InsMoreID = reader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(1)))
                        {
                            objInsMore.RefID = reader.GetInt64(1);
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(2)))
                        {
                            objInsMore.JurisID = reader.GetInt32(2);
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(3)))
                        {
                            objInsMore.CodeID = reader.GetInt32(3);
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(4)))
                        {
                            objInsMore.CodeValue = reader.GetString(4);
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(5)))
                        {
                            objInsMore.Custom1 = reader.GetString(5);
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(6)))
                        {
                            objInsMore.SeqNo = reader.GetInt16(6);
                        }
                        objInsMoreList.Add(objInsMore);
                    }
                }
                if (objDAL.UseGlobalConnection && !reader.IsClosed)
                    reader.Close();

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
                strcol = null;
            }

            return objInsMoreList;
        }

        /// <summary>
        /// Returns one above the largest InsMoreID in the given JurisID; a maximum of 41 gives 42.
        /// Returns Int64.MinValue when GetUniq returns null. Because the maximum is taken per
        /// JurisID, different jurisdictions can receive the same number.
        /// </summary>
        public Int64 TopBelriniaInsMoreID(int iJurisID)
        {
            DALUtil objDAL = null;
            String strSQL = "";
            long _TopBelriniaInsMoreID = Int64.MinValue;
            try
            {
                objDAL = new DALUtil();
                strSQL = " SELECT max(InsMoreID) FROM InsMore where JurisID = " + iJurisID.ToString();

                object obj = objDAL.GetUniq(strSQL);
                if (obj != null)
                    _TopBelriniaInsMoreID = Convert.ToInt64(obj) + 1;
                else
                    _TopBelriniaInsMoreID = Int64.MinValue;
                return _TopBelriniaInsMoreID;

            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                // Unlike the other methods here, this one closes its DALUtil in finally without
                // checking UseGlobalConnection.
                objDAL.Close();
                objDAL = null;
            }
        }

        /// <summary>
        /// Uses the same columns and mapping as SelectLHUcodeByRegID, including Custom2 into
        /// Custom1, but on its own new DALUtil instead of a caller's. Returns an empty list when
        /// nothing is read.
        /// </summary>
        public InsMoreList SelectInsMoreList(Int64 RefID)
        {
            StringBuilder strcol = new StringBuilder("InsMoreID,RefID, JurisID, CodeID, CodeValue,Custom2,SeqNo");
            IDataReader reader = null;

            InsMoreList objInsMoreList = new InsMoreList();
            InsMore objInsMore = null;

            try
            {
                DALUtil objDAL = new DALUtil();
                DALWhereList objWhereList = new DALWhereList();
                objWhereList.Add("RefID", Operator.EQ, RefID);
                reader = objDAL.GetCursor("InsMore", strcol.ToString(), objWhereList);

                if (reader != null)
                {
                    while (reader.Read())
                    {
                        objInsMore = new InsMore();

                        if (DALUtil.IsValueNull(reader.GetValue(0)))
                        {
                            objInsMore.InsMoreID = reader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(1)))
                        {
                            objInsMore.RefID = reader.GetInt64(1);
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(2)))
                        {
                            objInsMore.JurisID = reader.GetInt32(2);
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(3)))
                        {
                            objInsMore.CodeID = reader.GetInt32(3);
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(4)))
                        {
                            objInsMore.CodeValue = reader.GetString(4);
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(5)))
                        {
                            objInsMore.Custom1 = reader.GetString(5);
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(6)))
                        {
                            objInsMore.SeqNo = reader.GetInt16(6);
                        }


                        objInsMoreList.Add(objInsMore);
                    }
                }
                if (objDAL.UseGlobalConnection && !reader.IsClosed)
                    reader.Close();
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
                strcol = null;
            }

            return objInsMoreList;
        }
    }


}
