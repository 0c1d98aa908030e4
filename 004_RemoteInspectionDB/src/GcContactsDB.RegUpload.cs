/*
 * Gathers the contacts for one street address that are flagged for upload, builds GcContacts
 * objects with their phone numbers and relation lists, and marks contacts and phone numbers as
 * uploaded afterwards. GetRegContactsToUpload builds its SQL by string concatenation, escaping the
 * premise and apartment texts through EscapeSqlLiteral. It reads each row by column position into
 * a GcContacts. For each contact it then calls GetPhoneNbrToUpload and GetContactNameRelation,
 * passing its own DALUtil by ref so the lookups share that utility object. The DeviceDB column is
 * the shared state: IsContactListModified checks it for pending rows, and UpdateUploadedContact
 * sets it to 4 in both tables.
 */
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using System;
using System.Data;

namespace RemoteInspection.DB
{
    public partial class GcContactsDB
    {
        /// <summary>
        /// Returns null when GetCursor yields no reader; otherwise it returns a list, which is
        /// empty when no rows match. RegID is not read from the table but is stamped onto every
        /// returned contact. An Is2018 value of 2 adds two verification columns to both the query
        /// and the reads; any other value leaves them out.
        /// </summary>
        public GcContactsList GetRegContactsToUpload(long RegID, long StreetID, string Premise, string APtNo, Int16 Is2018)
        {
            GcContacts GCContacts = null;
            GcContactsList GCContList = null;
            IDataReader Reader = null;
            DALUtil Util = new DALUtil();
            try
            {
                string SQLSelect = string.Empty;
                string SQLWhere = string.Empty;
                // Quotes are doubled so the text stays inside its SQL literal, e.g. a premise of
                // 12'A becomes 12''A.
                string SafePremise = EscapeSqlLiteral(Premise);
                string SafeAptNo = EscapeSqlLiteral(APtNo);

                //included DOBDttm, Gender, NameState and GCcontID
                SQLSelect = "Select GC.GCContactID,GC.JurisID,GC.StreetID,GC.Premise,GC.AptNo,GC.ProductID,GC.RefType,GC.RefID,";
                SQLSelect += "GC.Relation,GC.RelationDescr,GC.OrderNo,GC.NameTitle,GC.FirstName,GC.MiddleName,GC.LastName,GC.NameSuffix,";
                SQLSelect += "GC.FullName,GC.NameStreetID,GC.NamePremisNo,GC.NameAptNo,GC.NameAddress1,GC.NameAddress2,GC.NameCity,GC.NameState,GC.NameZip,GC.DOBDttm,";
                SQLSelect += "GC.Sex,GC.Race,GC.Email,GC.IsRcvEmail,GC.Notes,GC.IsActive,GC.InActiveDttm,GC.CreatedPFID,GC.CreatedDttm,GC.ModifiedPFID,GC.ModifiedDttm,GC.Custom1,   ";
                SQLSelect += " GC.IsNotshared,GC.DeviceDB,GC.SSNo,GC.IsPrimaryContact,GC.IsNoticeID";
                // The base list has 43 columns at ordinals 0 to 42, so these two land at ordinals
                // 43 and 44, where the reading loop expects them.
                if (Is2018 == 2)
                {
                    SQLSelect += ",GC.VerifiedBy , GC.VerifiedDttm ";
                }

                // StreetID is a long, so its text is digits only and is concatenated without
                // escaping.
                SQLWhere = " From GcContacts GC where GC.StreetID = " + StreetID.ToString() + "  and ";
                // In C# a null string concatenates as empty text, so a null Premise yields '' here
                // and takes the first branch, matching rows whose Premise is null or empty.
                SQLWhere = SQLWhere + "  case when ('" + SafePremise + "' is null or '" + SafePremise + "' = '' ) then (GC.Premise is null or GC.Premise = '') else " +
                    " ('" + SafePremise + "' = GC.Premise) end  and ";
                // Unlike the premise test, an empty or null AptNo matches only rows whose AptNo is
                // null, not rows holding an empty string.
                SQLWhere = SQLWhere + "  case when ('" + SafeAptNo + "' is null or '" + SafeAptNo + "' = '' ) then (GC.AptNo is null) else " +
                    " ('" + SafeAptNo + "' = GC.AptNo) end ";
                //Open Contact window and search with Ref ID. If new contact hasn't been replicated yet, won't be able to search for it and will receive error caused by lack of null value. 
                //Resolution: Include > 0 case
                SQLWhere = SQLWhere + "  and (RegID = " + RegID.ToString() + " or RegID is null or RegID < 0)";

                // Only rows whose DeviceDB is nonzero and not 4 (marked uploaded) are gathered
                // for upload.
                SQLWhere += "  and GC.DeviceDB != 0 and GC.DeviceDB != 4 ";

                // SQLWhere begins with " From", so the two pieces join into one statement.
                Reader = Util.GetCursor(SQLSelect + SQLWhere);
                if (Reader != null)
                {
                    GCContList = new GcContactsList();
                    while (Reader.Read())
                    {
                        GCContacts = new GcContacts();

                        // Every field is read by a fixed ordinal that must match the order of
                        // SQLSelect; inserting or moving a column there shifts all later ordinals.
                        // Each read is gated on DALUtil.IsValueNull, and a field whose check fails
                        // keeps the default value GcContacts gives it.
                        if (DALUtil.IsValueNull(Reader.GetValue(0)))
                            GCContacts.GCContactID = Reader.GetInt64(0);               // INTEGER Not Null,
                        if (DALUtil.IsValueNull(Reader.GetValue(1)))
                            GCContacts.JurisID = Reader.GetInt32(1);             // INTEGER NOT NULL,
                        if (DALUtil.IsValueNull(Reader.GetValue(2)))
                            GCContacts.StreetID = Reader.GetInt64(2);              // INTEGER NOT NULL,
                        if (DALUtil.IsValueNull(Reader.GetValue(3)))
                            GCContacts.Premise = Reader.GetString(3);               // VARCHAR2(12) NOT NULL,
                        if (DALUtil.IsValueNull(Reader.GetValue(4)))
                            GCContacts.AptNo = Reader.GetString(4);                 // VARCHAR2(5),
                        if (DALUtil.IsValueNull(Reader.GetValue(5)))
                            GCContacts.ProductID = Reader.GetInt32(5);           // INTEGER NOT NULL,
                        if (DALUtil.IsValueNull(Reader.GetValue(6)))
                            GCContacts.RefType = Reader.GetInt16(6);               // [RefType] [tinyint]  NULL
                        if (DALUtil.IsValueNull(Reader.GetValue(7)))
                            GCContacts.RefID = Reader.GetInt64(7);                 // INTEGER NOT NULL,
                        if (DALUtil.IsValueNull(Reader.GetValue(8)))
                            GCContacts.Relation = Reader.GetString(8);              // VARCHAR2(100) ,
                        if (DALUtil.IsValueNull(Reader.GetValue(9)))
                            GCContacts.RelationDescription = Reader.GetString(9);   // VARCHAR2(100) ,
                        if (DALUtil.IsValueNull(Reader.GetValue(10)))
                            GCContacts.OrderNo = Reader.GetInt16(10);              // smallint NOT NULL,
                        if (DALUtil.IsValueNull(Reader.GetValue(11)))
                            GCContacts.NameTitle = Reader.GetString(11);            // VARCHAR2(10) ,
                        if (DALUtil.IsValueNull(Reader.GetValue(12)))
                            GCContacts.FirstName = Reader.GetString(12);               // VARCHAR2(15) ,
                        if (DALUtil.IsValueNull(Reader.GetValue(13)))
                            GCContacts.MiddleName = Reader.GetString(13);              // VARCHAR2(15) ,
                        if (DALUtil.IsValueNull(Reader.GetValue(14)))
                            GCContacts.LastName = Reader.GetString(14);                // VARCHAR2(25) ,
                        if (DALUtil.IsValueNull(Reader.GetValue(15)))
                            GCContacts.NameSuffix = Reader.GetString(15);           // VARCHAR2(3),
                        if (DALUtil.IsValueNull(Reader.GetValue(16)))
                            GCContacts.FullName = Reader.GetString(16);             // VARCHAR2(50) NOT NULL,
                        if (DALUtil.IsValueNull(Reader.GetValue(17)))
                            GCContacts.NameStreetID = Reader.GetInt64(17);             // INTEGER NOT NULL,
                        if (DALUtil.IsValueNull(Reader.GetValue(18)))
                            GCContacts.NamePremisNo = Reader.GetString(18);         // VARCHAR2(12) NOT NULL,
                        if (DALUtil.IsValueNull(Reader.GetValue(19)))
                            GCContacts.NameAptNo = Reader.GetString(19);            // VARCHAR2(5),
                        if (DALUtil.IsValueNull(Reader.GetValue(20)))
                            GCContacts.NameAddress1 = Reader.GetString(20);         // VARCHAR2(35) NOT NULL,
                        if (DALUtil.IsValueNull(Reader.GetValue(21)))
                            GCContacts.NameAddress2 = Reader.GetString(21);         // VARCHAR2(35),
                        if (DALUtil.IsValueNull(Reader.GetValue(22)))
                            GCContacts.NameCity = Reader.GetString(22);             // VARCHAR2(25) NOT NULL,
                        if (DALUtil.IsValueNull(Reader.GetValue(23)))
                            GCContacts.NameState = Reader.GetString(23);            // VARCHAR2(2) NOT NULL,
                        if (DALUtil.IsValueNull(Reader.GetValue(24)))
                            GCContacts.NameZip = Reader.GetString(24);              // VARCHAR2(12) NOT NULL,
                        // Dates are converted from the raw value with Convert.ToDateTime rather
                        // than read with a typed getter.
                        if (DALUtil.IsValueNull(Reader.GetValue(25)))
                            GCContacts.DOBDttm = Convert.ToDateTime(Reader.GetValue(25));// DATE,
                        if (DALUtil.IsValueNull(Reader.GetValue(26)))
                            GCContacts.Gender = Reader.GetString(26);               // VARCHAR2(1),
                        if (DALUtil.IsValueNull(Reader.GetValue(27)))
                            GCContacts.Race = Reader.GetString(27);                 // VARCHAR2(1),
                        if (DALUtil.IsValueNull(Reader.GetValue(28)))
                            GCContacts.Email = Reader.GetString(28); ;              // VARCHAR2(30),
                        if (DALUtil.IsValueNull(Reader.GetValue(29)))
                            GCContacts.IsRcvEmail = Reader.GetInt16(29);           // smallint NOT NULL,
                        if (DALUtil.IsValueNull(Reader.GetValue(30)))
                            GCContacts.Notes = Reader.GetString(30);                // VARCHAR2(10),
                        // IsActive holds the smallint as text, so a stored 1 becomes "1".
                        if (DALUtil.IsValueNull(Reader.GetValue(31)))
                            GCContacts.IsActive = Convert.ToString(Reader.GetInt16(31));          // smallint NOT NULL,
                        if (DALUtil.IsValueNull(Reader.GetValue(32)))
                            GCContacts.InActiveDttm = Convert.ToDateTime(Reader.GetValue(32));// DATE,
                        if (DALUtil.IsValueNull(Reader.GetValue(33)))
                            GCContacts.CreatedPFID = Reader.GetInt64(33);              // INTEGER NOT NULL,
                        if (DALUtil.IsValueNull(Reader.GetValue(34)))
                            GCContacts.CreatedDttm = Convert.ToDateTime(Reader.GetValue(34)); //DATE NOT NULL,
                        if (DALUtil.IsValueNull(Reader.GetValue(35)))
                            GCContacts.ModifiedPFID = Reader.GetInt64(35);             //INTEGER,
                        if (DALUtil.IsValueNull(Reader.GetValue(36)))
                            GCContacts.ModifiedDttm = Convert.ToDateTime(Reader.GetValue(36));// DATE,
                        if (DALUtil.IsValueNull(Reader.GetValue(37)))
                            GCContacts.Custom1 = Reader.GetString(37);              // VARCHAR2(30),
                        if (DALUtil.IsValueNull(Reader.GetValue(38)))
                            GCContacts.IsNotShared = Reader.GetInt16(38);          // smallint NOT NULL, 
                        if (DALUtil.IsValueNull(Reader.GetValue(39)))
                            GCContacts.IsDeviceDB = Reader.GetInt16(39);           // [DeviceDB] [tinyint]  NULL 
                        if (DALUtil.IsValueNull(Reader.GetValue(40)))
                            GCContacts.SSNo = Reader.GetString(40);              // VARCHAR2(11) 
                        if (DALUtil.IsValueNull(Reader.GetValue(41)))
                            GCContacts.IsPrimaryContact = Reader.GetInt16(41);
                        if (DALUtil.IsValueNull(Reader.GetValue(42)))
                            GCContacts.IsNoticeID = Reader.GetInt16(42);          //[IsNoticeID] [tinyint] NOT NULL  

                        if (Is2018 == 2)
                        {
                            // These ordinals exist in the result only when the query added the two
                            // columns above, which is why the reads sit under the same Is2018
                            // test. VerifiedDttm is fetched as a string and then parsed.
                            if (DALUtil.IsValueNull(Reader.GetValue(43)))
                                GCContacts.VerifiedBy = Convert.ToInt64(Reader.GetValue(43));    //[VerifiedBy] [bigint] NOT NULL,  
                            if (DALUtil.IsValueNull(Reader.GetValue(44)))
                                GCContacts.VerifiedDttm = Convert.ToDateTime(Reader.GetString(44));  //  [VerifiedDttm] [datetime] NULL,
                        }

                        // Taken from the parameter for every row.
                        GCContacts.RegID = RegID;

                        // The key used for the phone lookup is chosen here: with StreetID 500 and
                        // RefID 500, phones are fetched by the contact's own GCContactID; with
                        // RefID 77, they are fetched by 77, so contacts sharing a RefID get the
                        // same phone list.
                        if (GCContacts.StreetID == GCContacts.RefID) // if RefType is Address or Null
                        {
                            try
                            {
                                GCContacts.GcPhoneNoList = GetPhoneNbrToUpload(ref Util, GCContacts.GCContactID, GCContacts.JurisID);
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }

                        }
                        else
                        {
                            try
                            {
                                GCContacts.GcPhoneNoList = GetPhoneNbrToUpload(ref Util, GCContacts.RefID, GCContacts.JurisID);
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                        }
                        try
                        {
                            // When the relation list has entries, the RelationDescription read
                            // from column 9 is replaced by their descriptions joined with commas,
                            // e.g. Owner and Tenant give "Owner,Tenant". A null or empty list
                            // leaves the column value in place.
                            GCContacts.ListGcContRelationList = GetContactNameRelation(ref Util, GCContacts.GCContactID);

                            if (GCContacts.ListGcContRelationList != null && GCContacts.ListGcContRelationList.Count > 0)
                            {
                                GCContacts.RelationDescription = "";
                                for (int i = 0; i < GCContacts.ListGcContRelationList.Count; i++)
                                {
                                    // The first entry starts the text so that no leading comma
                                    // appears.
                                    if (i == 0)
                                    {
                                        GCContacts.RelationDescription = GCContacts.ListGcContRelationList[i].RelationDescr;
                                    }
                                    else
                                    {
                                        GCContacts.RelationDescription = GCContacts.RelationDescription + "," + GCContacts.ListGcContRelationList[i].RelationDescr;
                                    }


                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }

                        try
                        {
                            // The list is fetched again for the same GCContactID and assigned;
                            // RelationDescription keeps the text built above.
                            GCContacts.ListGcContRelationList = GetContactNameRelation(ref Util, GCContacts.GCContactID);
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }

                        // A contact is added only after its phone and relation lookups finish; an
                        // exception in either leaves the whole call without a result.
                        GCContList.Add(GCContacts);
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The reader is closed here only when Util.UseGlobalConnection is true; with it
                // false, this method does not close it.
                if (Util.UseGlobalConnection)
                    if (Reader != null && !Reader.IsClosed)
                        Reader.Close();
            }

            return GCContList;
        }

        /// <summary>
        /// Null passes through unchanged, and any other value has each single quote doubled.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Reports whether any contact still has a DeviceDB above zero other than 4 (marked
        /// uploaded), meaning it has changes not yet uploaded. Only the first row is examined.
        /// </summary>
        public bool IsContactListModified()
        {
            bool IsDbModified = false;
            DALUtil Util = new DALUtil();
            IDataReader Reader = null;
            try
            {
                // Pending means above zero and not 4. The upload query uses a different test, not
                // 0 and not 4, so a row with a negative DeviceDB is gathered for upload but not
                // reported here.
                Reader = Util.GetCursor("Select DeviceDB from GcContacts where DeviceDB > 0 and DeviceDB != 4");
                if (Reader != null)
                {
                    if (Reader.Read())
                    {
                        // Only the first row is checked, and the result turns true only if that
                        // row passes the IsValueNull check. No row at all leaves false.
                        if (DALUtil.IsValueNull(Reader.GetValue(0)))
                            IsDbModified = true;

                    }
                }
                // This close sits inside the try, so it is skipped when GetCursor or Read throws.
                if (Util.UseGlobalConnection)
                    if (Reader != null && !Reader.IsClosed)
                        Reader.Close();
            }
            catch (ZENDATROException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            return IsDbModified;
        }


        /// <summary>
        /// Neither statement has a where clause, so every row in both tables is set to 4, including
        /// rows for other streets and rows changed after GetRegContactsToUpload ran. Since 4 is the
        /// value both other methods exclude, IsContactListModified then returns false, and no rows
        /// are gathered for upload until some DeviceDB takes another value.
        /// </summary>
        public void UpdateUploadedContact()
        {
            DALUtil Util = new DALUtil();
            try
            {
                // These are two separate Update calls in this order. If the PhoneNumber update
                // throws, the exception propagates after the GcContacts update has already been
                // issued.
                Util.Update("Update GcContacts set DeviceDB = 4");
                Util.Update("Update PhoneNumber set DeviceDB = 4");
            }
            catch (ZENDATROException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
