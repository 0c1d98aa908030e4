/*
 * Deletes, loads and searches contact records and their phone numbers by building SQL text from
 * the given IDs and filter values and running it through DALUtil. Delete opens and closes its own
 * DALUtil. DeletePhoneNumber and GetGcContactsByStreetID run on a DALUtil the caller passes by ref
 * and leave it open. Select reads one contact row, then uses that row's RefID to load the phone
 * list in a second query, so the phone lookup depends on the first read finding a row. Each read
 * copies reader columns by position into GcContacts or GCPhoneNumber properties, so the select
 * lists and the index numbers must be kept in step.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;

using Belrinia.Global.Device.DAL;

using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
    public partial class GcContactsDB
    {

        /// <summary>
        /// Sends three kinds of delete in a fixed order on one DALUtil: the contact row, each phone
        /// row in the passed GcPhoneNoList by PhoneID, then the GcContRelation rows for the same
        /// contact ID. Phones not in the passed list are not touched, so the caller must fill the
        /// list first, for example through Select. If one statement throws, the statements before
        /// it have already been sent, and the finally block still closes the DALUtil.
        /// </summary>
        public void Delete(GcContacts objGcContacts)
        {
            DALUtil objDal = new DALUtil();
            try
            {
                // The ID goes into the text through Int64.ToString, so this part of the statement
                // holds only digits and an optional minus sign.
                objDal.Delete("Delete from GcContacts Where GcContactID = " + objGcContacts.GCContactID.ToString());
                // A null or empty phone list skips the loop, but the relation delete below still
                // runs.
                if (objGcContacts.GcPhoneNoList != null && objGcContacts.GcPhoneNoList.Count > 0)
                {
                    for (int i = 0; i < objGcContacts.GcPhoneNoList.Count; i++)
                    {
                        objDal.Delete("Delete from PhoneNumber where PhoneID =" + objGcContacts.GcPhoneNoList[i].PhoneID.ToString());
                    }
                }
                // Relation rows are matched on the same contact ID as the contact row, not on any
                // phone ID.
                objDal.Delete("Delete from GcContRelation Where GcContactID = " + objGcContacts.GCContactID.ToString());

            }
            catch (Exception Err)
            {
                // Passes the failure on to the caller; the finally block still runs first and
                // closes the connection.
                throw Err;
            }
            finally
            {
                // Runs on success and on failure, so the DALUtil created at the top of this method
                // is always closed here.
                objDal.Close();
            }


        }

        //To delete a phone number added by the user.
        public void DeletePhoneNumber(ref DALUtil objDAL, Int64 PhoneID, int JurisID)
        {
            try
            {
                string strSQL = string.Empty;
                // Both PhoneID and JurisID must match, so a phone ID stored under another
                // jurisdiction is left in place. The DALUtil belongs to the caller and is not
                // closed here, so several deletes can share one connection and the caller must
                // close it.
                strSQL = " Delete From PhoneNumber Where PhoneID = " + PhoneID.ToString() + " and JurisID = " + JurisID.ToString();
                objDAL.Delete(strSQL);
            }
            catch (Exception Err)
            {
                throw Err;
            }
        }


        /// <summary>
        /// Returns null when no contact matches both GcContactID and JurisID. Otherwise it returns
        /// the contact with GcPhoneNoList filled from a second query keyed on the contact's RefID.
        /// Is2018 only changes the column list. With the value 2, two verification columns are
        /// added and read; any other value leaves them unset.
        /// </summary>
        public GcContacts Select(Int64 GcContactID, int JurisID, short Is2018)
        {
            GcContacts objGcContacts = null;
            DALUtil objDAL = null;
            IDataReader objDataReader = null;
            GCPhoneNumber objGCPhoneNumber = null;

            try
            {
                string strSQL = string.Empty;
                string strSQLSelect = string.Empty;
                // Reader positions follow this list: 0 GCContactID through 7 RefID on this line, 8
                // Relation through 15 NameSuffix on the next, 16 FullName through 25 DOBDttm after
                // that, 26 Sex through 40 C.Description, then 41 trimmed SSNo, 42 IsPaper and 43
                // IsPrimaryContact.
                strSQLSelect = " GC.GCContactID  , GC.JurisID      ,  GC.StreetID     ,GC.Premise      ,  GC.AptNo        , GC.ProductID    ,  GC.RefType      ,  GC.RefID        ,";
                strSQLSelect += " GC.Relation     , GC.RelationDescr    , GC.OrderNo      , GC.NameTitle    , GC.FirstName    ,  GC.MiddleName   , GC.LastName     , GC.NameSuffix   ,";
                strSQLSelect += " GC.FullName, GC.NameStreetID   , GC.NamePremisNo , GC.NameAptNo    , GC.NameAddress1 , GC.NameAddress2 , GC.NameCity     ,GC.NameState    , GC.NameZip      , GC.DOBDttm      ,";
                strSQLSelect += " GC.Sex   , GC.Race         , GC.Email        , GC.IsRcvEmail   , GC.Notes        ,GC.IsActive     , GC.InActiveDttm , GC.CreatedPFID  , GC.CreatedDttm  ,  GC.ModifiedPFID , GC.ModifiedDttm  , GC.Custom1, GC.IsNotshared , GC.DeviceDB , C.Description ,  ";
                strSQLSelect += " trim(GC.SSNo),GC.IsPaper,GC.IsPrimaryContact ";
                // Example: with Is2018 = 2 the query returns 46 columns, so VerifiedDttm is at 44
                // and VerifiedBy at 45. With any other value it returns 44 columns, indexes 0 to
                // 43.
                if(Is2018 == 2)
                {
                    strSQLSelect += ",GC.VerifiedDttm, GC.VerifiedBy ";
                }
                // The left outer join keeps the contact row even when its trimmed NameState has no
                // Coded entry under CodeID 2009; in that case C.Description comes back null.
                strSQL = " Select " + strSQLSelect + " From GcContacts GC left outer join Coded C on trim(GC.NameState) = trim(C.CodeValue) and C.CodeID = 2009 Where GC.GCContactID = " + GcContactID.ToString() + " and GC.JurisID = " + JurisID.ToString();
                objDAL = new DALUtil();
                objDataReader = objDAL.GetCursor(strSQL);
                // If no row is read, objGcContacts stays null and the method returns null further
                // down.
                if (objDataReader != null && objDataReader.Read())
                {
                    objGcContacts = new GcContacts();
                    // Each property is set only when DALUtil.IsValueNull returns true for its
                    // column. Otherwise the property keeps whatever value the GcContacts
                    // constructor gave it.
                    if (DALUtil.IsValueNull(objDataReader.GetValue(0)))
                    {
                        objGcContacts.GCContactID = objDataReader.GetInt64(0);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(1)))
                    {
                        objGcContacts.JurisID = objDataReader.GetInt32(1);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(2)))
                    {
                        objGcContacts.StreetID = objDataReader.GetInt64(2);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(3)))
                    {
                        objGcContacts.Premise = objDataReader.GetString(3);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(4)))
                    {
                        objGcContacts.AptNo = objDataReader.GetString(4);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(5)))
                    {
                        objGcContacts.ProductID = objDataReader.GetInt32(5);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(6)))
                    {
                        objGcContacts.RefType = objDataReader.GetInt16(6);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(7)))
                    {
                        // RefID is kept because the phone query below matches PhoneNumber.AssocID
                        // against it.
                        objGcContacts.RefID = objDataReader.GetInt64(7);
                    }




                    if (DALUtil.IsValueNull(objDataReader.GetValue(8)))
                    {
                        objGcContacts.Relation = objDataReader.GetString(8);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(9)))
                    {
                        objGcContacts.RelationDescription = objDataReader.GetString(9);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(10)))
                    {
                        objGcContacts.OrderNo = objDataReader.GetInt16(10);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(11)))
                    {
                        objGcContacts.NameTitle = objDataReader.GetString(11);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(12)))
                    {
                        objGcContacts.FirstName = objDataReader.GetString(12);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(13)))
                    {
                        objGcContacts.MiddleName = objDataReader.GetString(13);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(14)))
                    {
                        objGcContacts.LastName = objDataReader.GetString(14);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(15)))
                    {
                        objGcContacts.NameSuffix = objDataReader.GetString(15);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(16)))
                    {
                        objGcContacts.FullName = objDataReader.GetString(16);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(17)))
                    {
                        objGcContacts.NameStreetID = objDataReader.GetInt64(17);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(18)))
                    {
                        objGcContacts.NamePremisNo = objDataReader.GetString(18);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(19)))
                    {
                        objGcContacts.NameAptNo = objDataReader.GetString(19);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(20)))
                    {
                        objGcContacts.NameAddress1 = objDataReader.GetString(20);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(21)))
                    {
                        objGcContacts.NameAddress2 = objDataReader.GetString(21);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(22)))
                    {
                        objGcContacts.NameCity = objDataReader.GetString(22);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(23)))
                    {
                        objGcContacts.NameState = objDataReader.GetString(23);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(24)))
                    {
                        objGcContacts.NameZip = objDataReader.GetString(24);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(25)))
                    {
                        // Convert.ToDateTime on the raw value accepts a DateTime or parsable date
                        // text, unlike a typed getter.
                        objGcContacts.DOBDttm = Convert.ToDateTime(objDataReader.GetValue(25));
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(26)))
                    {
                        objGcContacts.Gender = objDataReader.GetString(26);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(27)))
                    {
                        objGcContacts.Race = objDataReader.GetString(27);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(28)))
                    {
                        objGcContacts.Email = objDataReader.GetString(28);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(29)))
                    {
                        objGcContacts.IsRcvEmail = objDataReader.GetInt16(29);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(30)))
                    {
                        objGcContacts.Notes = objDataReader.GetString(30);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(31)))
                    {
                        // The stored Int16 is turned into its decimal text, so a value of 1
                        // becomes "1" on the string property.
                        objGcContacts.IsActive = Convert.ToString(objDataReader.GetInt16(31));
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(32)))
                    {
                        objGcContacts.InActiveDttm = Convert.ToDateTime(objDataReader.GetValue(32));
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(33)))
                    {
                        objGcContacts.CreatedPFID = objDataReader.GetInt64(33);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(34)))
                    {
                        objGcContacts.CreatedDttm = Convert.ToDateTime(objDataReader.GetValue(34));
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(35)))
                    {
                        objGcContacts.ModifiedPFID = objDataReader.GetInt64(35);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(36)))
                    {
                        objGcContacts.ModifiedDttm = Convert.ToDateTime(objDataReader.GetValue(36));
                    }
                    // Position 38 is GC.IsNotshared and 39 is GC.DeviceDB in the select list
                    // above.
                    if (DALUtil.IsValueNull(objDataReader.GetValue(38)))
                    {
                        objGcContacts.IsNotShared = objDataReader.GetInt16(38);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(39)))
                    {
                        objGcContacts.IsDeviceDB = objDataReader.GetInt16(39);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(40)))
                    {
                        objGcContacts.Custom1 = objDataReader.GetString(40);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(41)))
                    {
                        // SSNo arrives already trimmed, because the select list wraps it in
                        // trim().
                        objGcContacts.SSNo = objDataReader.GetString(41);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(42)))
                    {
                        objGcContacts.IsPaper = objDataReader.GetInt16(42);
                    }

                    if (DALUtil.IsValueNull(objDataReader.GetValue(43)))
                    {
                        objGcContacts.IsPrimaryContact = objDataReader.GetInt16(43);
                    }
                    // Indexes 44 and 45 exist only when the verification columns were added.
                    // Reading them without this check would go past the end of a 44-column row.
                    if (Is2018 == 2) {
                        if (DALUtil.IsValueNull(objDataReader.GetValue(45)))
                        {
                            // Convert.ToInt64 accepts whatever numeric type the provider returns
                            // for VerifiedBy.
                            objGcContacts.VerifiedBy = Convert.ToInt64( objDataReader.GetValue(45));
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(44)))
                        {
                            // VerifiedDttm is read as a string and then parsed, so the column
                            // value must come back as text that parses as a date.
                            objGcContacts.VerifiedDttm = Convert.ToDateTime(objDataReader.GetString(44));
                        }
                    }

                }
                // The first reader is closed before the second query starts, so the two readers
                // are never open at the same time.
                if (!objDataReader.IsClosed) objDataReader.Close();

                 // This closes the first DALUtil. The phone query below runs on a separate DALUtil
                 // instance.
                 if (objDAL != null) objDAL.Close();
                // With no contact there is no RefID to match phones against, so the method returns
                // here and skips the second query.
                if (objGcContacts == null) return null;
                strSQL = string.Empty;
                strSQLSelect = string.Empty;
                strSQLSelect = " Distinct PH.PhoneID  , PH.JurisID     , PH.AssocType   , PH.AssocID     ,  PH.PhoneType   , PH.PhoneNbr    , PH.CreatedPFID , PH.CreatedDttm , PH.ModifiedPFID , PH.ModifiedDttm, ";
                strSQLSelect += " PH.Extension   , PH.ProductID   , PH.OrderNo     , PH.Carrier     , PH.IsRcvTxt    , PH.Notes       , PH.IsActive    ,PH.InActiveDttm, PH.AssocSeq   ,c.Description , PH.DeviceDB";

                // The inner join on Coded with CodeID 1082 drops phones whose PhoneType has no
                // code entry. Rows with DeviceDB equal to 3 are left out. Distinct removes
                // duplicate rows, and ORDER BY OrderNo sets the list order.
                strSQL = " Select " + strSQLSelect + " From PhoneNumber PH Inner JOIN coded c on c.codevalue = PH.PhoneType and c.CodeID = 1082 where PH.DeviceDB != 3 and PH.AssocID = " + objGcContacts.RefID.ToString() + " Order by PH.OrderNo";
                // The new DALUtil is not stored in a variable, so only the reader refers to it
                // after this line.
                objDataReader = new DALUtil().GetCursor(strSQL);
                if (objDataReader != null)
                {
                    // The list is created whenever a reader comes back, so a contact with no
                    // phones gets an empty list rather than null.
                    objGcContacts.GcPhoneNoList = new List<GCPhoneNumber>();
                    while (objDataReader.Read())
                    {
                        // A new object for each row, so every list entry is separate and none
                        // overwrites an earlier one.
                        objGCPhoneNumber = new GCPhoneNumber();
                        if (DALUtil.IsValueNull(objDataReader.GetValue(0)))
                        {
                            objGCPhoneNumber.PhoneID = objDataReader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(1)))
                        {
                            objGCPhoneNumber.JurisID = objDataReader.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(2)))
                        {
                            objGCPhoneNumber.AssocType = objDataReader.GetString(2);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(3)))
                        {
                            objGCPhoneNumber.AssocID = objDataReader.GetInt64(3);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(4)))
                        {
                            objGCPhoneNumber.PhoneType = objDataReader.GetString(4);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(5)))
                        {
                            objGCPhoneNumber.PhoneNbr = objDataReader.GetString(5);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(6)))
                        {
                            objGCPhoneNumber.CreatedPFID = objDataReader.GetInt64(6);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(7)))
                        {
                            objGCPhoneNumber.CreatedDttm = Convert.ToDateTime(objDataReader.GetValue(7));
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(8)))
                        {
                            objGCPhoneNumber.ModifiedPFID = objDataReader.GetInt64(8);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(9)))
                        {
                            objGCPhoneNumber.ModifiedDttm = Convert.ToDateTime(objDataReader.GetValue(9));
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(10)))
                        {
                            objGCPhoneNumber.Extension = objDataReader.GetString(10);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(11)))
                        {
                            objGCPhoneNumber.ProductID = objDataReader.GetInt32(11);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(12)))
                        {
                            objGCPhoneNumber.OrderNo = objDataReader.GetInt16(12);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(13)))
                        {
                            objGCPhoneNumber.Carrier = objDataReader.GetString(13);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(14)))
                        {
                            objGCPhoneNumber.IsRcvTxt = objDataReader.GetInt16(14);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(15)))
                        {
                            objGCPhoneNumber.Notes = objDataReader.GetString(15);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(16)))
                        {
                            objGCPhoneNumber.IsActive = objDataReader.GetInt16(16);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(17)))
                        {
                            objGCPhoneNumber.InActiveDttm = Convert.ToDateTime(objDataReader.GetValue(17));
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(18)))
                        {
                            objGCPhoneNumber.AssocSeq = objDataReader.GetInt16(18);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(19)))
                        {
                            // PhoneTypeDesc comes from the Coded description picked by the join,
                            // not from the PhoneNumber row.
                            objGCPhoneNumber.PhoneTypeDesc = objDataReader.GetString(19);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(20)))
                        {
                            objGCPhoneNumber.IsDeviceDB = objDataReader.GetInt16(20);
                        }
                        // Rows are added in reader order, which follows PH.OrderNo from the query.
                        objGcContacts.GcPhoneNoList.Add(objGCPhoneNumber);
                    }
                }


                objGCPhoneNumber = null;
                //Close objDataReader, if its not already close.
                if (objDAL.UseGlobalConnection)
                    if (objDataReader != null && !objDataReader.IsClosed) objDataReader.Close();

            }

            catch (Exception Err)
            {
                // Passes any failure from either query on to the caller.
                throw Err;
            }
            finally
            {
                // Only drops the local references. The connection close happened at the
                // DALUtil.Close call above.
                if (objDAL != null) objDAL = null;
                objDataReader = null;
                objGCPhoneNumber = null;
            }
            // Reached only when a contact row was found, because the no-row case returned earlier.
            return objGcContacts;
        }

        /// <summary>
        /// Finds contacts by address parts and a RegID rule, using the caller's DALUtil and leaving
        /// it open. Each result has only GCContactID, JurisID, StreetID and RefID set. Returns an
        /// empty list when nothing matches.
        /// </summary>
        public GcContactsList GetGcContactsByStreetID(ref DALUtil objDAL, Int64 StreetID, string Premise, string AptNo,long RegID, int JurisID)
        {
            // Created before the query, so the caller gets an empty list rather than null when
            // there are no rows.
            GcContactsList objGcContactsList = new GcContactsList();
            try
            {
                string strSQL = "Select GCContactID,JurisID,StreetID,RefID From GcContacts Where ";
                string strSQLWhere = "";
                // Tracks whether a condition has been written yet, so only the second and later
                // ones get an " And " prefix.
                bool IsFirst = true;
                // Int64.MinValue means no street was given, and the street condition is then left
                // out.
                if (StreetID != Int64.MinValue)
                {
                    if (IsFirst)
                    {
                        // The numeric ID is written as a quoted literal, for example StreetID =
                        // '10'.
                        strSQLWhere = strSQLWhere + "StreetID = '" + StreetID.ToString() + "'";
                        IsFirst = false;
                    }
                    else
                    {
                        strSQLWhere = strSQLWhere + " And  StreetID = '" + StreetID.ToString() + "'";
                    }
                }
                // A null or empty Premise adds no condition, so it matches any premise.
                if (Premise != null && Premise != "")
                {
                    if (IsFirst)
                    {
                        // Single quotes are doubled so that a value such as 1'B stays inside its
                        // SQL literal as '1''B'.
                        strSQLWhere = strSQLWhere + "Premise = '" + Premise.Replace("'", "''") + "'";
                        IsFirst = false;
                    }
                    else
                    {
                        strSQLWhere = strSQLWhere + " And  Premise = '" + Premise.Replace("'", "''") + "'";
                    }
                }
                // A null or empty AptNo adds no condition, the same way as Premise.
                if (AptNo != null && AptNo != "")
                {

                    if (IsFirst)
                    {
                        strSQLWhere = strSQLWhere + "AptNo = '" + AptNo.Replace("'", "''") + "'";
                        IsFirst = false;
                    }
                    else
                    {
                        strSQLWhere = strSQLWhere + " And  AptNo = '" + AptNo.Replace("'", "''") + "'";
                    }
                }
                // With no address filters, only the RegID rule is used. Example: RegID 5 gives
                // RegID = 5 or RegID is null or RegID < 0, which also matches unregistered rows.
                if (string.IsNullOrEmpty(strSQLWhere) || string.IsNullOrWhiteSpace(strSQLWhere))
                    strSQL = strSQL + " RegID = " + RegID.ToString() + " or RegID is null or RegID < 0";
                else
                    strSQL = strSQL + strSQLWhere + " and (RegID = " + RegID.ToString() + " or RegID is null or RegID < 0 )";

                // The query runs on the caller's connection, which stays open after this method
                // returns.
                IDataReader objDataReader = objDAL.GetCursor(strSQL);
                while (objDataReader != null && objDataReader.Read())
                {
                    // Only the four selected columns are copied; the other GcContacts properties
                    // keep their defaults.
                    GcContacts objGcContacts = new GcContacts();
                    if (DALUtil.IsValueNull(objDataReader.GetValue(0)))
                    {
                        objGcContacts.GCContactID = objDataReader.GetInt64(0);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(1)))
                    {
                        objGcContacts.JurisID = objDataReader.GetInt32(1);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(2)))
                    {
                        objGcContacts.StreetID = objDataReader.GetInt64(2);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(3)))
                    {
                        objGcContacts.RefID = objDataReader.GetInt64(3);
                    }
                    objGcContactsList.Add(objGcContacts);
                }
            }
            catch (Exception Err)
            {
                // Passes the failure on to the caller; nothing is closed here because the caller
                // owns the DALUtil.
                throw Err;
            }

            // Holds one entry for each row read, in the order the database returned them.
            return objGcContactsList;
        }

    }//Class GcContactsDB
}
