/*
 * Loads the contacts recorded for a given StreetID, Premise, AptNo, RegID and JurisID, building
 * each GcContacts object from a hand-built SQL query. Both methods follow the same path. First
 * they assemble the column list and WHERE clause from the arguments. Then they read rows through a
 * DALUtil cursor, mapping each column by position, and attach each contact's relation list and
 * combined RelationDescription while reading. After the reader loop they fetch phone numbers for
 * every contact in a second pass, then look up one registered contact ID and its phone numbers for
 * the whole list. A single DALUtil instance is shared by all of these steps and passed by ref to
 * each helper lookup; SelectByList keeps only active rows ordered by OrderNo, while
 * SelectAllByList also returns inactive rows, ordered by RelationDescr.
 */
namespace RemoteInspection.DB
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using Belrinia.Global.Device.DAL;
	using ZENDATRO.Phoenix.Object.Inspection;
	using ZENDATRO.Global.Helper;

    //GcContactsDB: Custom class which talks with database
    /// <summary>
    /// <para>Model Name: GcContactsDB</para>
    /// <para>Action: Provides the insert, update and get methods for GcContacts table</para>
    /// </summary>
    public partial class GcContactsDB
    {
        /// <summary>
        /// Returns the active contacts that match the given StreetID, Premise, AptNo, RegID and
        /// JurisID. Each contact carries its relation and phone data, and the list carries
        /// RegisteredGCContactID and that contact's phone numbers. When Is2018 equals 2,
        /// VerifiedDttm and VerifiedBy are added to both the query and the mapping; any other value
        /// leaves them out.
        /// </summary>
        public GcContactsList SelectByList(long StreetID, string Premise, string AptNo, long RegID, int JurisID, Int16 Is2018)
        {
            GcContacts objInfo = null;
            GcContactsList objInfoList = null;
            IDataReader cursor = null;
            // This one DALUtil instance serves the main cursor and, passed by ref, every helper
            // lookup below, so all queries in one call go through the same object.
            DALUtil objUtil = new DALUtil();
            try
            {
                string strQuery = string.Empty;
                string strField = string.Empty;
                string strWhere = string.Empty;
                // The column order fixes the reader indexes used in the mapping loop: GCContactID
                // is 0, RelationDescr 9, DOBDttm 25, DeviceDB 40 and the trailing OrderNo 41.
                // Adding, removing or reordering a column means shifting every GetValue index
                // after it.
                strField = " GC.GCContactID  , GC.JurisID      ,  GC.StreetID     , GC.Premise      ,  GC.AptNo        , GC.ProductID    ,  GC.RefType      ,  GC.RefID        ,";
                strField += " GC.Relation     , GC.RelationDescr    , GC.OrderNo      , GC.NameTitle    , GC.FirstName    ,  GC.MiddleName   , GC.LastName     , GC.NameSuffix   ,";
                strField += " GC.FullName, GC.NameStreetID   , GC.NamePremisNo , GC.NameAptNo    , GC.NameAddress1 , GC.NameAddress2 , GC.NameCity     ,GC.NameState    , GC.NameZip      , GC.DOBDttm      ,";
                strField += " GC.Sex   , GC.Race         , GC.Email        , GC.IsRcvEmail   , GC.Notes        ,GC.IsActive     , GC.InActiveDttm , GC.CreatedPFID  , GC.CreatedDttm  ,  GC.ModifiedPFID , GC.ModifiedDttm  , GC.Custom1, GC.IsNotshared  , GC.IsPrimaryContact,  GC.DeviceDB,GC.OrderNo  ";

                // With Is2018 equal to 2, the select list grows by two columns at positions 42 and
                // 43. The reader loop checks the same flag before touching those indexes, so the
                // two checks must stay in step.
                if (Is2018 == 2)
                {
                    strField += ", GC.VerifiedDttm, GC.VerifiedBy ";
                }

                if (!string.IsNullOrEmpty(StreetID.ToString()))
                {
                    // The number is written straight into the text: StreetID 1042 adds " and
                    // StreetID = 1042".
                    strWhere = strWhere + " and StreetID = " + StreetID.ToString();
                }
                // A null or empty Premise adds no premise condition at all, so rows with any
                // Premise value can match.
                if (!string.IsNullOrEmpty(Premise))
                {
                    // Single quotes are doubled so the value stays inside the SQL string literal:
                    // a Premise of 4'A becomes '4''A'.
                    strWhere = strWhere + " and Premise = '" + Premise.Replace("'", "''") + "' ";
                }
                // Unlike Premise, an empty AptNo does not drop the filter; it switches to matching
                // rows without an apartment, as the else branch shows.
                if (!string.IsNullOrEmpty(AptNo))
                {
                    strWhere = strWhere + " and AptNo  = '" + AptNo.Replace("'", "''") + "' ";
                }
                else
                {
                    // With AptNo null or empty, only rows whose AptNo is NULL or an empty string
                    // match, so such a call never returns rows that have an apartment value.
                    strWhere += " and ( AptNo IS NUll or AptNo = ''  ) ";
                }
                // The RegID condition also admits rows with no RegID or a negative one. For RegID
                // 15 the clause reads " and (RegID = 15 or RegID is null or RegID < 0)".
                strWhere = strWhere + " and (RegID = " + RegID.ToString() + " or RegID is null or RegID < 0)";
                // The fixed conditions come first and strWhere is appended after them, so every
                // optional piece must begin with " and". Rows where RefID equals StreetID,
                // DeviceDB is 3 or IsActive is not 1 are left out. Ordering by OrderNo sets the
                // order in which contacts are added to the list.
                strQuery = " Select " + strField + " From GcContacts GC Where JurisID = " + JurisID.ToString() + " And Gc.DeviceDB != 3  and Gc.IsActive = 1 and  GC.RefID    != GC.StreetID   " + strWhere + " Order by GC.OrderNo";
                // The start time is written to the console; the matching end line is written only
                // if the method finishes without an exception.
                Console.WriteLine("<<<<<<<<<<<<<<<<<<Contact QUERY Started at : " + DateTime.Now.ToString());
                // GetCursor runs the text query. The reader it returns is consumed row by row
                // below and closed in the finally block under the condition shown there.
                cursor = objUtil.GetCursor(strQuery);

                if (cursor != null)
                {
                    // The list is created only when a cursor came back; a cursor with no rows
                    // leaves it empty.
                    objInfoList = new GcContactsList();

                    while (cursor.Read())
                    {
                        // A fresh GcContacts is created for each row, so nothing carries over from
                        // the previous row. A property whose column fails the IsValueNull check
                        // keeps the object's own default.
                        objInfo = new GcContacts();

                        // Each column is copied only when DALUtil.IsValueNull returns true for its
                        // raw value. The typed getter that follows must match the column's
                        // database type, for example GetInt64 for GCContactID and GetInt16 for
                        // RefType.
                        if (DALUtil.IsValueNull(cursor.GetValue(0)))
                        {
                            objInfo.GCContactID = cursor.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(1)))
                        {
                            objInfo.JurisID = cursor.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(2)))
                        {
                            objInfo.StreetID = cursor.GetInt64(2);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(3)))
                        {
                            objInfo.Premise = cursor.GetString(3);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(4)))
                        {
                            objInfo.AptNo = cursor.GetString(4);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(5)))
                        {
                            objInfo.ProductID = cursor.GetInt32(5);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(6)))
                        {
                            objInfo.RefType = cursor.GetInt16(6);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(7)))
                        {
                            objInfo.RefID = cursor.GetInt64(7);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(8)))
                        {
                            objInfo.Relation = cursor.GetString(8);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(9)))
                        {
                            // This RelationDescr value is replaced further down whenever the
                            // contact has entries in its relation list.
                            objInfo.RelationDescription = cursor.GetString(9);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(10)))
                        {
                            objInfo.OrderNo = cursor.GetInt16(10);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(11)))
                        {
                            objInfo.NameTitle = cursor.GetString(11);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(12)))
                        {
                            objInfo.FirstName = cursor.GetString(12);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(13)))
                        {
                            objInfo.MiddleName = cursor.GetString(13);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(14)))
                        {
                            objInfo.LastName = cursor.GetString(14);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(15)))
                        {
                            objInfo.NameSuffix = cursor.GetString(15);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(16)))
                        {
                            objInfo.FullName = cursor.GetString(16);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(17)))
                        {
                            objInfo.NameStreetID = cursor.GetInt64(17);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(18)))
                        {
                            objInfo.NamePremisNo = cursor.GetString(18);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(19)))
                        {
                            objInfo.NameAptNo = cursor.GetString(19);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(20)))
                        {
                            objInfo.NameAddress1 = cursor.GetString(20);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(21)))
                        {
                            objInfo.NameAddress2 = cursor.GetString(21);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(22)))
                        {
                            objInfo.NameCity = cursor.GetString(22);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(23)))
                        {
                            objInfo.NameState = cursor.GetString(23);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(24)))
                        {
                            objInfo.NameZip = cursor.GetString(24);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(25)))
                        {
                            // Date columns are read with GetValue and passed through
                            // Convert.ToDateTime rather than a typed getter.
                            objInfo.DOBDttm = Convert.ToDateTime(cursor.GetValue(25));
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(26)))
                        {
                            // The Sex column is stored in the Gender property.
                            objInfo.Gender = cursor.GetString(26);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(27)))
                        {
                            objInfo.Race = cursor.GetString(27);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(28)))
                        {
                            objInfo.Email = cursor.GetString(28);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(29)))
                        {
                            objInfo.IsRcvEmail = cursor.GetInt16(29);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(30)))
                        {
                            objInfo.Notes = cursor.GetString(30);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(31)))
                        {
                            // IsActive is held as text: a stored 1 becomes the string "1".
                            objInfo.IsActive = Convert.ToString(cursor.GetInt16(31));
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(32)))
                        {
                            objInfo.InActiveDttm = Convert.ToDateTime(cursor.GetValue(32));
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(33)))
                        {
                            objInfo.CreatedPFID = cursor.GetInt64(33);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(34)))
                        {
                            objInfo.CreatedDttm = Convert.ToDateTime(cursor.GetValue(34));
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(35)))
                        {
                            objInfo.ModifiedPFID = cursor.GetInt64(35);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(36)))
                        {
                            objInfo.ModifiedDttm = Convert.ToDateTime(cursor.GetValue(36));
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(37)))
                        {
                            objInfo.Custom1 = cursor.GetString(37);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(38)))
                        {
                            objInfo.IsNotShared = cursor.GetInt16(38);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(39)))
                        {
                            objInfo.IsPrimaryContact = cursor.GetInt16(39);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(40)))
                        {
                            objInfo.IsDeviceDB = cursor.GetInt16(40);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(41)))
                        {
                            // Index 41 is the second OrderNo in the select list and writes the
                            // same property as index 10. Its position is what pushes the Is2018
                            // columns to 42 and 43 here, one later than in SelectAllByList.
                            objInfo.OrderNo = cursor.GetInt16(41);
                        }
                        // These indexes are read only when the same Is2018 flag added the columns
                        // to the query; without them, index 42 would lie beyond the row's last
                        // column.
                        if (Is2018 == 2)
                        {
                            if (DALUtil.IsValueNull(cursor.GetValue(42)))
                            {
                                objInfo.VerifiedDttm = Convert.ToDateTime(cursor.GetString(42));
                            }
                            if (DALUtil.IsValueNull(cursor.GetValue(43)))
                            {
                                objInfo.VerifiedBy = Convert.ToInt64(cursor.GetValue(43));
                            }
                        }
                        // Relations are fetched for each contact while the main reader is still
                        // open, keyed by GCContactID and using the shared objUtil.
                        objInfo.ListGcContRelationList = GetContactNameRelation(ref objUtil, objInfo.GCContactID);
                        // When relations exist, RelationDescription is rebuilt from them and the
                        // RelationDescr column read above is discarded. When the list is null or
                        // empty, the column value stays.
                        if (objInfo.ListGcContRelationList != null && objInfo.ListGcContRelationList.Count > 0)
                        {
                            objInfo.RelationDescription = "";
                            // Joins the RelationDescr of every relation with commas and no spaces,
                            // in list order. Entries Owner, Tenant and Agent give
                            // "Owner,Tenant,Agent"; a single entry gives just its own text.
                            for (int nRowCount = 0; nRowCount < objInfo.ListGcContRelationList.Count; nRowCount++)
                            {

                                if (nRowCount == 0)
                                {
                                    objInfo.RelationDescription = objInfo.ListGcContRelationList[nRowCount].RelationDescr;
                                }
                                else
                                {
                                    objInfo.RelationDescription = objInfo.RelationDescription + "," + objInfo.ListGcContRelationList[nRowCount].RelationDescr;
                                }
                            }
                        }
                        // Contacts are appended in reader order, which follows the query's ORDER
                        // BY.
                        objInfoList.Add(objInfo);
                    }
                }
                // Phone numbers are loaded in a separate pass after the reader loop has finished.
                // Each lookup is keyed by the contact's RefID and JurisID, not by its GCContactID.
                if (objInfoList != null && objInfoList.Count > 0)
                {
                    for (int nRowCount = 0; nRowCount < objInfoList.Count; nRowCount++)
                    {
                        objInfoList[nRowCount].GcPhoneNoList = GetContactsPhoneNbr(ref objUtil, objInfoList[nRowCount].RefID, objInfoList[nRowCount].JurisID);
                    }
                }

                // The registered-contact lookup takes the method's original arguments, not row
                // data, and sets one ID for the whole list.
                objInfoList.RegisteredGCContactID = SelectRegisteredContacts(ref objUtil, StreetID, Premise, AptNo, RegID, JurisID);

                // This empty list is only a starting value for the local; it is never assigned to
                // objInfoList itself.
                PhoneNumberList objPhoneNumberList = new PhoneNumberList();

                // A RegisteredGCContactID of 0 skips the list-level phone lookup entirely.
                if (objInfoList.RegisteredGCContactID != 0)
                {
                    objPhoneNumberList = SelectPhoneNoByList(ref objUtil, objInfoList.RegisteredGCContactID);
                    // The result is attached only when it holds at least one number. A null or
                    // empty result leaves objInfoList.objPhoneNumberList as it was.
                    if (objPhoneNumberList != null && objPhoneNumberList.Count > 0)
                    {
                        objInfoList.objPhoneNumberList = objPhoneNumberList;
                    }
                }
              
            }
            catch (Exception ex)
            {
                // Exceptions from the query, the mapping or any helper call reach the caller after
                // the finally block has run.
                throw ex;
            }
            finally 
            {
                // The reader is closed here only when objUtil reports UseGlobalConnection and the
                // reader is still open; otherwise this block leaves it untouched.
                if (objUtil.UseGlobalConnection && cursor != null && !cursor.IsClosed) cursor.Close();
            }

            // This line is reached only when no exception was thrown.
            Console.WriteLine("<<<<<<<<<<<<<<<<<<Contact QUERY Ended at : " + DateTime.Now.ToString());
            return objInfoList;
        }

        /// <summary>
        /// Performs the same lookup as SelectByList, with three differences in the query. IsActive
        /// is not filtered, so inactive contacts are included; rows are ordered by RelationDescr;
        /// and the select list has no trailing OrderNo. No console timing lines are written, and
        /// every step after the query matches SelectByList.
        /// </summary>
        public GcContactsList SelectAllByList(long StreetID, string Premise, string AptNo, long RegID, int JurisID, Int16 Is2018)
        {
            GcContacts objInfo = null;
            GcContactsList objInfoList = null;
            IDataReader cursor = null;
            DALUtil objUtil = new DALUtil();
            try
            {
                string strQuery = string.Empty;
                string strField = string.Empty;
                string strWhere = string.Empty;
                strField = " GC.GCContactID  , GC.JurisID      ,  GC.StreetID     , GC.Premise      ,  GC.AptNo        , GC.ProductID    ,  GC.RefType      ,  GC.RefID        ,";
                strField += " GC.Relation     , GC.RelationDescr    , GC.OrderNo      , GC.NameTitle    , GC.FirstName    ,  GC.MiddleName   , GC.LastName     , GC.NameSuffix   ,";
                strField += " GC.FullName, GC.NameStreetID   , GC.NamePremisNo , GC.NameAptNo    , GC.NameAddress1 , GC.NameAddress2 , GC.NameCity     ,GC.NameState    , GC.NameZip      , GC.DOBDttm      ,";
                // The list ends at DeviceDB (index 40) with no extra OrderNo, so the optional
                // columns that follow sit one index earlier than in SelectByList.
                strField += " GC.Sex   , GC.Race         , GC.Email        , GC.IsRcvEmail   , GC.Notes        ,GC.IsActive     , GC.InActiveDttm , GC.CreatedPFID  , GC.CreatedDttm  ,  GC.ModifiedPFID , GC.ModifiedDttm  , GC.Custom1, GC.IsNotshared  , GC.IsPrimaryContact,  GC.DeviceDB ";
                // The optional columns land at 41 and 42 here; the reader loop below reads those
                // indexes under the same Is2018 check.
                if (Is2018 == 2)
                {
                    strField += ", GC.VerifiedDttm, GC.VerifiedBy ";
                }

                if (!string.IsNullOrEmpty(StreetID.ToString()))
                {
                    strWhere = strWhere + " and StreetID = " + StreetID.ToString();
                }
                if (!string.IsNullOrEmpty(Premise))
                {
                    strWhere = strWhere + " and Premise = '" + Premise.Replace("'", "''") + "' ";
                }
                if (!string.IsNullOrEmpty(AptNo))
                {
                    strWhere = strWhere + " and AptNo  = '" + AptNo.Replace("'", "''") + "' ";
                }
                else
                {
                    // Same empty-apartment rule as SelectByList: only rows whose AptNo is NULL or
                    // empty match.
                    strWhere += " and (AptNo IS NUll or AptNo = '') ";
                }
                // Same RegID rule: RegID 15 matches rows with 15, NULL or any negative RegID.
                strWhere = strWhere + " and (RegID = " + RegID.ToString() + " or RegID is null or RegID < 0 )";
                // With no IsActive condition, both active and inactive contacts come back.
                // Ordering by RelationDescr sorts on the stored column, not on the comma-joined
                // text built later from the relation list.
                strQuery = " Select " + strField + " From GcContacts GC Where JurisID = " + JurisID.ToString() + " And   Gc.DeviceDB != 3  and Gc.RefID!=Gc.StreetID   " + strWhere + " Order by RelationDescr";
                cursor = objUtil.GetCursor(strQuery);


                if (cursor != null)
                {
                    objInfoList = new GcContactsList();
                    // Rows are mapped by the same column indexes as in SelectByList up to DeviceDB
                    // at 40.
                    while (cursor.Read())
                    {
                        objInfo = new GcContacts();

                        if (DALUtil.IsValueNull(cursor.GetValue(0)))
                        {
                            objInfo.GCContactID = cursor.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(1)))
                        {
                            objInfo.JurisID = cursor.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(2)))
                        {
                            objInfo.StreetID = cursor.GetInt64(2);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(3)))
                        {
                            objInfo.Premise = cursor.GetString(3);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(4)))
                        {
                            objInfo.AptNo = cursor.GetString(4);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(5)))
                        {
                            objInfo.ProductID = cursor.GetInt32(5);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(6)))
                        {
                            objInfo.RefType = cursor.GetInt16(6);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(7)))
                        {
                            objInfo.RefID = cursor.GetInt64(7);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(8)))
                        {
                            objInfo.Relation = cursor.GetString(8);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(9)))
                        {
                            objInfo.RelationDescription = cursor.GetString(9);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(10)))
                        {
                            objInfo.OrderNo = cursor.GetInt16(10);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(11)))
                        {
                            objInfo.NameTitle = cursor.GetString(11);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(12)))
                        {
                            objInfo.FirstName = cursor.GetString(12);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(13)))
                        {
                            objInfo.MiddleName = cursor.GetString(13);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(14)))
                        {
                            objInfo.LastName = cursor.GetString(14);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(15)))
                        {
                            objInfo.NameSuffix = cursor.GetString(15);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(16)))
                        {
                            objInfo.FullName = cursor.GetString(16);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(17)))
                        {
                            objInfo.NameStreetID = cursor.GetInt64(17);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(18)))
                        {
                            objInfo.NamePremisNo = cursor.GetString(18);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(19)))
                        {
                            objInfo.NameAptNo = cursor.GetString(19);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(20)))
                        {
                            objInfo.NameAddress1 = cursor.GetString(20);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(21)))
                        {
                            objInfo.NameAddress2 = cursor.GetString(21);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(22)))
                        {
                            objInfo.NameCity = cursor.GetString(22);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(23)))
                        {
                            objInfo.NameState = cursor.GetString(23);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(24)))
                        {
                            objInfo.NameZip = cursor.GetString(24);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(25)))
                        {
                            objInfo.DOBDttm = Convert.ToDateTime(cursor.GetValue(25));
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(26)))
                        {
                            objInfo.Gender = cursor.GetString(26);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(27)))
                        {
                            objInfo.Race = cursor.GetString(27);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(28)))
                        {
                            objInfo.Email = cursor.GetString(28);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(29)))
                        {
                            objInfo.IsRcvEmail = cursor.GetInt16(29);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(30)))
                        {
                            objInfo.Notes = cursor.GetString(30);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(31)))
                        {
                            objInfo.IsActive = Convert.ToString(cursor.GetInt16(31));
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(32)))
                        {
                            objInfo.InActiveDttm = Convert.ToDateTime(cursor.GetValue(32));
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(33)))
                        {
                            objInfo.CreatedPFID = cursor.GetInt64(33);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(34)))
                        {
                            objInfo.CreatedDttm = Convert.ToDateTime(cursor.GetValue(34));
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(35)))
                        {
                            objInfo.ModifiedPFID = cursor.GetInt64(35);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(36)))
                        {
                            objInfo.ModifiedDttm = Convert.ToDateTime(cursor.GetValue(36));
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(37)))
                        {
                            objInfo.Custom1 = cursor.GetString(37);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(38)))
                        {
                            objInfo.IsNotShared = cursor.GetInt16(38);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(39)))
                        {
                            objInfo.IsPrimaryContact = cursor.GetInt16(39);
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(40)))
                        {
                            objInfo.IsDeviceDB = cursor.GetInt16(40);
                        }
                        // VerifiedDttm and VerifiedBy sit at 41 and 42 here because there is no
                        // second OrderNo column; keep these indexes in step with the select list
                        // above.
                        if (Is2018 == 2)
                        {
                            if (DALUtil.IsValueNull(cursor.GetValue(41)))
                            {
                                objInfo.VerifiedDttm = Convert.ToDateTime(cursor.GetString(41));
                            }
                            if (DALUtil.IsValueNull(cursor.GetValue(42)))
                            {
                                objInfo.VerifiedBy = Convert.ToInt64(cursor.GetValue(42));
                            }
                        }
                        // As in SelectByList, a non-empty relation list replaces
                        // RelationDescription with the comma-joined RelationDescr values, for
                        // example "Owner,Tenant". The list order sets the order inside that
                        // string, not the SQL ORDER BY.
                        objInfo.ListGcContRelationList = GetContactNameRelation(ref objUtil, objInfo.GCContactID);
                        if (objInfo.ListGcContRelationList != null && objInfo.ListGcContRelationList.Count > 0)
                        {
                            objInfo.RelationDescription = "";
                            for (int nRowCount = 0; nRowCount < objInfo.ListGcContRelationList.Count; nRowCount++)
                            {
                                
                                    if (nRowCount == 0)
                                    {
                                        objInfo.RelationDescription = objInfo.ListGcContRelationList[nRowCount].RelationDescr;
                                    }
                                    else
                                    {
                                        objInfo.RelationDescription = objInfo.RelationDescription + "," + objInfo.ListGcContRelationList[nRowCount].RelationDescr;
                                    }
                                
                            }
                        }
                        objInfoList.Add(objInfo);
                    }
                }
                // Second pass for phone numbers by RefID and JurisID, run after the reader is
                // exhausted.
                if (objInfoList != null && objInfoList.Count > 0)
                {
                    for (int nRowCount = 0; nRowCount < objInfoList.Count; nRowCount++)
                    {
                        objInfoList[nRowCount].GcPhoneNoList = GetContactsPhoneNbr(ref objUtil, objInfoList[nRowCount].RefID, objInfoList[nRowCount].JurisID);
                    }
                }

                // The registered contact is looked up from the original arguments, exactly as in
                // SelectByList.
                objInfoList.RegisteredGCContactID = SelectRegisteredContacts(ref objUtil, StreetID, Premise, AptNo, RegID, JurisID);

                PhoneNumberList objPhoneNumberList = new PhoneNumberList();

                // A nonzero registered ID triggers SelectPhoneNoByList, and only a non-empty
                // result is stored on the list.
                if (objInfoList.RegisteredGCContactID != 0)
                {
                    objPhoneNumberList = SelectPhoneNoByList(ref objUtil, objInfoList.RegisteredGCContactID);
                    if (objPhoneNumberList != null && objPhoneNumberList.Count > 0)
                    {
                        objInfoList.objPhoneNumberList = objPhoneNumberList;
                    }
                }
               
            }
            catch (Exception ex)
            {
                // Exceptions reach the caller once the finally block below has run.
                throw ex;
            }

            finally 
            {
                // Same closing rule: the reader is closed only under UseGlobalConnection while
                // still open.
                if (objUtil.UseGlobalConnection && cursor != null && !cursor.IsClosed) cursor.Close();
            }

            // Unlike SelectByList, no end-time line is written before returning.
            return objInfoList;
        }


    }
}
