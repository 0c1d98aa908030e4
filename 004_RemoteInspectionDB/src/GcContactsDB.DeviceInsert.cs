/*
 * Reads and writes contact and phone rows through DALUtil, building SQL text by hand for lookups
 * and DALParamList parameter sets for inserts. SelectPhoneNo and SelectContactName each open a
 * reader with GetCursor and copy columns by position into new objects. They close the reader only
 * when the DALUtil uses a global connection. The three insert methods take the caller's DALUtil by
 * ref, draw a new ID from ZENDATROCounter on that instance, write the ID onto the passed object
 * and insert one row. GetSeqNo derives the next AssocSeq as one more than the stored maximum, and
 * every method passes caught exceptions back to its caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using ZENDATRO.Global.Helper;

namespace RemoteInspection.DB
{
    public partial class GcContactsDB
    {
        /// <summary>
        /// Returns every PhoneNumber row whose AssocID equals GcContactID, ordered by OrderNo, as
        /// GCPhoneNumber objects. The filter does not include JurisID, so rows from any
        /// jurisdiction that share this AssocID are returned together.
        /// </summary>
        public List<GCPhoneNumber> SelectPhoneNo(long GcContactID)
        {
            List<GCPhoneNumber> _lstPhoneNo = null;
            // Each call creates its own DALUtil here, unlike the insert methods, which work on the
            // instance the caller passes by ref.
            DALUtil objDAL = new DALUtil();
            try
            {
                string sqry = string.Empty;
                string strsfld = string.Empty;
                // The list is created before the query runs, so a null reader or no matching rows
                // gives the caller an empty list rather than null.
                _lstPhoneNo = new List<GCPhoneNumber>();

                // The order of this field list fixes every ordinal used in the loop below: PhoneID
                // is 0, c.Description is 19 and PH.DeviceDB is 20. Adding or moving a column means
                // shifting every later index in the reader calls.
                strsfld = " PH.PhoneID     , PH.JurisID     , PH.AssocType   , PH.AssocID     ,  PH.PhoneType   , PH.PhoneNbr    , PH.CreatedPFID , PH.CreatedDttm , PH.ModifiedPFID , PH.ModifiedDttm, ";
                strsfld += " PH.Extension   , PH.ProductID   , PH.OrderNo     , PH.Carrier     , PH.IsRcvTxt    , PH.Notes       , PH.IsActive    ,PH.InActiveDttm, PH.AssocSeq   ,c.Description , PH.DeviceDB ";

                // The LEFT OUTER JOIN keeps phones whose PhoneType has no coded row with CodeID
                // 1082 in the same JurisID, and for those column 19 comes back null. Because
                // DeviceDB != 3 is a SQL comparison, rows whose DeviceDB is NULL are excluded as
                // well, since NULL != 3 does not evaluate to true. GcContactID is a long, so its
                // ToString output holds only digits and an optional minus sign.
                sqry = " Select " + strsfld + " From PhoneNumber PH LEFT OUTER JOIN coded c on c.codevalue = PH.PhoneType " +
                      " and c.CodeID = 1082 and c.JurisID = PH.JurisID  where PH.DeviceDB != 3 and PH.AssocID = " + GcContactID.ToString() + " Order by OrderNo";

                // A null reader is treated as no result; the loop is skipped and the method goes
                // straight to the close check.
                IDataReader ObjReader = objDAL.GetCursor(sqry);
                if (ObjReader != null)
                {
                    while (ObjReader.Read())
                    {
                        // Each row gets its own object, and any field not assigned below keeps
                        // GCPhoneNumber's default.
                        GCPhoneNumber _objPhoneNo = new GCPhoneNumber();

                        // A field is assigned only when DALUtil.IsValueNull returns true for that
                        // column's raw value; when it returns false, the field keeps its default.
                        // The same test guards every one of the 21 columns, so the result of
                        // IsValueNull decides whether each typed getter runs.
                        if (DALUtil.IsValueNull(ObjReader.GetValue(0)))
                            _objPhoneNo.PhoneID = ObjReader.GetInt64(0);

                        if (DALUtil.IsValueNull(ObjReader.GetValue(1)))
                            _objPhoneNo.JurisID = ObjReader.GetInt32(1);

                        if (DALUtil.IsValueNull(ObjReader.GetValue(2)))
                            _objPhoneNo.AssocType = ObjReader.GetString(2);

                        if (DALUtil.IsValueNull(ObjReader.GetValue(3)))
                            _objPhoneNo.AssocID = ObjReader.GetInt64(3);

                        if (DALUtil.IsValueNull(ObjReader.GetValue(4)))
                            _objPhoneNo.PhoneType = ObjReader.GetString(4);

                        if (DALUtil.IsValueNull(ObjReader.GetValue(5)))
                            _objPhoneNo.PhoneNbr = ObjReader.GetString(5);

                        if (DALUtil.IsValueNull(ObjReader.GetValue(6)))
                            _objPhoneNo.CreatedPFID = ObjReader.GetInt64(6);

                        // Dates go through Convert.ToDateTime on the raw value rather than
                        // GetDateTime, so any value Convert can turn into a DateTime is accepted.
                        // A value it cannot convert throws and ends the whole read.
                        if (DALUtil.IsValueNull(ObjReader.GetValue(7)))
                            _objPhoneNo.CreatedDttm = Convert.ToDateTime(ObjReader.GetValue(7));

                        if (DALUtil.IsValueNull(ObjReader.GetValue(8))) _objPhoneNo.ModifiedPFID = ObjReader.GetInt64(8);
                        if (DALUtil.IsValueNull(ObjReader.GetValue(9))) _objPhoneNo.ModifiedDttm = Convert.ToDateTime(ObjReader.GetValue(9));
                        if (DALUtil.IsValueNull(ObjReader.GetValue(10))) _objPhoneNo.Extension = ObjReader.GetString(10);
                        if (DALUtil.IsValueNull(ObjReader.GetValue(11))) _objPhoneNo.ProductID = ObjReader.GetInt32(11);
                        // OrderNo, IsRcvTxt, IsActive, AssocSeq and DeviceDB (columns 12, 14, 16,
                        // 18 and 20) are read with GetInt16, so the provider must return each of
                        // them as a 16-bit integer for the typed getter to succeed.
                        if (DALUtil.IsValueNull(ObjReader.GetValue(12))) _objPhoneNo.OrderNo = ObjReader.GetInt16(12);
                        if (DALUtil.IsValueNull(ObjReader.GetValue(13))) _objPhoneNo.Carrier = ObjReader.GetString(13);
                        if (DALUtil.IsValueNull(ObjReader.GetValue(14))) _objPhoneNo.IsRcvTxt = ObjReader.GetInt16(14);
                        if (DALUtil.IsValueNull(ObjReader.GetValue(15))) _objPhoneNo.Notes = ObjReader.GetString(15);
                        if (DALUtil.IsValueNull(ObjReader.GetValue(16))) _objPhoneNo.IsActive = ObjReader.GetInt16(16);
                        if (DALUtil.IsValueNull(ObjReader.GetValue(17))) _objPhoneNo.InActiveDttm = Convert.ToDateTime(ObjReader.GetValue(17));
                        if (DALUtil.IsValueNull(ObjReader.GetValue(18))) _objPhoneNo.AssocSeq = ObjReader.GetInt16(18);
                        // Column 19 is the joined coded Description rather than a PhoneNumber
                        // column, and column 20, PH.DeviceDB, fills IsDeviceDB.
                        if (DALUtil.IsValueNull(ObjReader.GetValue(19))) _objPhoneNo.PhoneTypeDesc = ObjReader.GetString(19);
                        if (DALUtil.IsValueNull(ObjReader.GetValue(20))) _objPhoneNo.IsDeviceDB = ObjReader.GetInt16(20);


                        // Rows are appended in reader order, so the list keeps the OrderNo
                        // ordering from the query.
                        _lstPhoneNo.Add(_objPhoneNo);
                    }

                }
                // The reader is closed here only when UseGlobalConnection is set and the reader is
                // still open; otherwise this method leaves it as GetCursor returned it. An
                // exception inside the loop skips this step.
                if (objDAL.UseGlobalConnection && ObjReader != null && !ObjReader.IsClosed)
                {
                    ObjReader.Close();
                }
            }
            catch (System.Exception ex)
            {
                // A failure in the query or in any column conversion reaches the caller, and no
                // partial list is returned.
                throw ex;
            }

            return _lstPhoneNo;
        }

        /// <summary>
        /// Computes the next AssocSeq for one association as one more than the largest AssocSeq
        /// already stored for that JurisID and AssocID. It runs its query on the caller's DALUtil
        /// instance, which is passed by ref.
        /// </summary>
        private short GetSeqNo(ref DALUtil objDAL, long assocID, int JurisID)
        {
            short _seqNo = 0;
            string sqry = string.Empty;
            try
            {
                // Both filter values are numeric, so their ToString output holds only digits and a
                // sign. Max with no GROUP BY returns a single row holding NULL when nothing
                // matches, rather than no row.
                sqry = " Select Max(AssocSeq) From  PhoneNumber Where JurisiD = " + JurisID.ToString() + " and AssocID = " + assocID.ToString();
                string strMaxSeq = Convert.ToString(objDAL.GetUniq(sqry));
                // IsNullOrEmpty maps a null or empty string to 0. Example: a stored maximum of 4
                // gives "4", then 4, and the next line returns 5. With no matching rows the value
                // is 0, so the first sequence number is 1. A maximum outside the Int16 range makes
                // Convert.ToInt16 throw OverflowException.
                _seqNo = string.IsNullOrEmpty(strMaxSeq) ? (short)0 : Convert.ToInt16(strMaxSeq);
                // The cast runs in C#'s default unchecked context, so a stored maximum of 32767
                // would wrap to -32768 here instead of throwing.
                _seqNo = (short)(_seqNo + 1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return _seqNo;
        }

        /// <summary>
        /// Just Select
        /// </summary>
        public GcContacts SelectContactName(GcContacts ObjGcContact)
        {
            // Finds the GcContacts row for the address given by StreetID, Premise, AptNo and
            // JurisID. The result is always this new object, never the passed ObjGcContact, so
            // when no row matches the caller gets a GcContacts holding only default values rather
            // than null.
            GcContacts _objcontacts = new GcContacts();

            DALUtil objDAL = new DALUtil();
            try
            {
                string sqry = string.Empty;
                string strsfld = string.Empty;

                // As in SelectPhoneNo, the ordinals below follow this list: GCContactID is 0,
                // FullName 16, DOBDttm 25, Sex 26, IsActive 31 and IsNotshared 38.
                strsfld = " GCContactID  , JurisID      ,  StreetID     , Premise      ,  AptNo        , ProductID    ,  RefType      ,  RefID        ,";
                strsfld += " Relation     , RelationDescr    , OrderNo      , NameTitle    , FirstName    ,  MiddleName   , LastName     , NameSuffix   ,";
                strsfld += " FullName, NameStreetID   , NamePremisNo , NameAptNo    , NameAddress1 , NameAddress2 , NameCity     ,NameState    , NameZip      , DOBDttm      ,";
                strsfld += " Sex   , Race         , Email        , IsRcvEmail   , Notes        ,IsActive     , InActiveDttm , CreatedPFID  , CreatedDttm  ,  ModifiedPFID , ModifiedDttm  , Custom1, IsNotshared     ";
                // Premise and AptNo are embedded as quoted literals with each single quote
                // doubled, so a Premise of 12'B is sent as '12''B'. StreetID and JurisID are
                // inserted as plain numbers.
                sqry = " Select " + strsfld + " From GcContacts Where StreetID = " + ObjGcContact.StreetID.ToString() + " and Premise = '" + Convert.ToString(ObjGcContact.Premise).Replace("'", "''") + "' and AptNo = '" + Convert.ToString(ObjGcContact.AptNo).Replace("'", "''") + "' and JurisID = " + ObjGcContact.JurisID.ToString();

                IDataReader ObjReader = objDAL.GetCursor(sqry);

                // Only the first row is read, and any other rows for the same address are ignored.
                // Because the query has no ORDER BY, which row comes first is not fixed.
                if (ObjReader != null && ObjReader.Read())
                {
                    // Unlike SelectPhoneNo, this method tests for nulls with IsDBNull, so a field
                    // is set only when its column holds a non-null value.
                    if (!ObjReader.IsDBNull(0)) _objcontacts.GCContactID = ObjReader.GetInt64(0);
                    if (!ObjReader.IsDBNull(1)) _objcontacts.JurisID = ObjReader.GetInt32(1);
                    if (!ObjReader.IsDBNull(2)) _objcontacts.StreetID = ObjReader.GetInt64(2);
                    if (!ObjReader.IsDBNull(3)) _objcontacts.Premise = ObjReader.GetString(3);
                    if (!ObjReader.IsDBNull(4)) _objcontacts.AptNo = ObjReader.GetString(4);
                    if (!ObjReader.IsDBNull(5)) _objcontacts.ProductID = ObjReader.GetInt32(5);
                    if (!ObjReader.IsDBNull(6)) _objcontacts.RefType = ObjReader.GetInt16(6);
                    if (!ObjReader.IsDBNull(7)) _objcontacts.RefID = ObjReader.GetInt64(7);
                    if (!ObjReader.IsDBNull(8)) _objcontacts.Relation = ObjReader.GetString(8);
                    if (!ObjReader.IsDBNull(9)) _objcontacts.RelationDescription = ObjReader.GetString(9);
                    if (!ObjReader.IsDBNull(10)) _objcontacts.OrderNo = ObjReader.GetInt16(10);
                    if (!ObjReader.IsDBNull(11)) _objcontacts.NameTitle = ObjReader.GetString(11);
                    if (!ObjReader.IsDBNull(12)) _objcontacts.FirstName = ObjReader.GetString(12);
                    if (!ObjReader.IsDBNull(13)) _objcontacts.MiddleName = ObjReader.GetString(13);
                    if (!ObjReader.IsDBNull(14)) _objcontacts.LastName = ObjReader.GetString(14);
                    if (!ObjReader.IsDBNull(15)) _objcontacts.NameSuffix = ObjReader.GetString(15);
                    if (!ObjReader.IsDBNull(16)) _objcontacts.FullName = ObjReader.GetString(16);
                    if (!ObjReader.IsDBNull(17)) _objcontacts.NameStreetID = ObjReader.GetInt64(17);
                    if (!ObjReader.IsDBNull(18)) _objcontacts.NamePremisNo = ObjReader.GetString(18);
                    if (!ObjReader.IsDBNull(19)) _objcontacts.NameAptNo = ObjReader.GetString(19);
                    if (!ObjReader.IsDBNull(20)) _objcontacts.NameAddress1 = ObjReader.GetString(20);
                    if (!ObjReader.IsDBNull(21)) _objcontacts.NameAddress2 = ObjReader.GetString(21);
                    if (!ObjReader.IsDBNull(22)) _objcontacts.NameCity = ObjReader.GetString(22);
                    if (!ObjReader.IsDBNull(23)) _objcontacts.NameState = ObjReader.GetString(23);
                    if (!ObjReader.IsDBNull(24)) _objcontacts.NameZip = ObjReader.GetString(24);
                    if (!ObjReader.IsDBNull(25)) _objcontacts.DOBDttm = Convert.ToDateTime(ObjReader.GetValue(25));
                    // The Sex column fills the Gender property.
                    if (!ObjReader.IsDBNull(26)) _objcontacts.Gender = ObjReader.GetString(26);
                    if (!ObjReader.IsDBNull(27)) _objcontacts.Race = ObjReader.GetString(27);
                    if (!ObjReader.IsDBNull(28)) _objcontacts.Email = ObjReader.GetString(28);
                    if (!ObjReader.IsDBNull(29)) _objcontacts.IsRcvEmail = ObjReader.GetInt16(29);
                    if (!ObjReader.IsDBNull(30)) _objcontacts.Notes = ObjReader.GetString(30);
                    // IsActive is held on GcContacts as a string, so a stored value of 1 becomes
                    // "1".
                    if (!ObjReader.IsDBNull(31)) _objcontacts.IsActive = Convert.ToString(ObjReader.GetInt16(31));
                    if (!ObjReader.IsDBNull(32)) _objcontacts.InActiveDttm = Convert.ToDateTime(ObjReader.GetValue(32));
                    if (!ObjReader.IsDBNull(33)) _objcontacts.CreatedPFID = ObjReader.GetInt64(33);
                    if (!ObjReader.IsDBNull(34)) _objcontacts.CreatedDttm = Convert.ToDateTime(ObjReader.GetValue(34));
                    if (!ObjReader.IsDBNull(35)) _objcontacts.ModifiedPFID = ObjReader.GetInt64(35);
                    if (!ObjReader.IsDBNull(36)) _objcontacts.ModifiedDttm = Convert.ToDateTime(ObjReader.GetValue(36));
                    if (!ObjReader.IsDBNull(37)) _objcontacts.Custom1 = ObjReader.GetString(37);
                    if (!ObjReader.IsDBNull(38)) _objcontacts.IsNotShared = ObjReader.GetInt16(38);
                }
                // This uses the same close rule as SelectPhoneNo: the reader is closed only under
                // a global connection.
                if (objDAL.UseGlobalConnection && ObjReader != null && !ObjReader.IsClosed)
                {
                    ObjReader.Close();
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return _objcontacts;
        }

        /// <summary>
        /// Versie 5.4.13 added Request parameters for 2018
        /// </summary>
        public void InsertDeviceContact(ref DALUtil objDAL, GcContacts objContacts, short Is2018)
        {
            try
            {
                // Builds one GcContacts row from objContacts and inserts it through the caller's
                // DALUtil. Each Add passes the column name, the value and the object's matching
                // null flag. GCContactID is sent exactly as the caller set it.
                DALParamList objParam = new DALParamList();

                // A new counter value for the contact's JurisID replaces any RefID the caller set.
                // It is written onto objContacts itself, before any parameter is added, so the
                // RefID parameter below carries it, and the caller's object holds it even if the
                // insert then fails.
                objContacts.RefID = ZENDATROCounter.GetCounterID(objContacts.JurisID, ref objDAL);//Get RefID
                objParam.Add("GCContactID", objContacts.GCContactID, objContacts.IsGCContactIDNull);
                objParam.Add("JurisID", objContacts.JurisID, objContacts.IsJurisIDNull);
                objParam.Add("StreetID", objContacts.StreetID, objContacts.IsStreetIDNull);
                objParam.Add("Premise", objContacts.Premise, objContacts.IsPremiseNull);
                objParam.Add("AptNo", objContacts.AptNo, objContacts.IsAptNoNull);
                objParam.Add("ProductID", objContacts.ProductID, objContacts.IsProductIDNull);
                objParam.Add("RefType", objContacts.RefType, objContacts.IsRefTypeNull);
                objParam.Add("RefID", objContacts.RefID, objContacts.IsRefIDNull);
                objParam.Add("Relation", objContacts.Relation, objContacts.IsRelationNull);
                // The RelationDescr column is fed from the RelationDescription property.
                objParam.Add("RelationDescr", objContacts.RelationDescription, objContacts.IsRelationDescriptionNull);
                objParam.Add("OrderNo", objContacts.OrderNo, objContacts.IsOrderNoNull);
                objParam.Add("NameTitle", objContacts.NameTitle, objContacts.IsNameTitleNull);
                objParam.Add("FirstName", objContacts.FirstName, objContacts.IsFirstNameNull);
                objParam.Add("MiddleName", objContacts.MiddleName, objContacts.IsMiddleNameNull);
                objParam.Add("LastName", objContacts.LastName, objContacts.IsLastNameNull);
                objParam.Add("NameSuffix", objContacts.NameSuffix, objContacts.IsNameSuffixNull);
                objParam.Add("FullName", objContacts.FullName, objContacts.IsFullNameNull);
                objParam.Add("NameStreetID", objContacts.NameStreetID, objContacts.IsNameStreetIDNull);
                objParam.Add("NamePremisNo", objContacts.NamePremisNo, objContacts.IsNamePremisNoNull);
                // NameAptNo's null flag is taken from IsNameAptNoNull, not from IsAptNoNull.
                objParam.Add("NameAptNo", objContacts.NameAptNo, objContacts.IsNameAptNoNull);
                objParam.Add("NameAddress1", objContacts.NameAddress1, objContacts.IsNameAddress1Null);
                objParam.Add("NameAddress2", objContacts.NameAddress2, objContacts.IsNameAddress2Null);
                objParam.Add("NameCity", objContacts.NameCity, objContacts.IsNameCityNull);
                objParam.Add("NameState", objContacts.NameState, objContacts.IsNameStateNull);
                objParam.Add("NameZip", objContacts.NameZip, objContacts.IsNameZipNull);
                objParam.Add("DOBDttm", objContacts.DOBDttm, objContacts.IsDOBDttmNull);
                // The Sex column takes its value from Gender.
                objParam.Add("Sex", objContacts.Gender, objContacts.IsGenderNull);
                objParam.Add("Race", objContacts.Race, objContacts.IsRaceNull);
                objParam.Add("Email", objContacts.Email, objContacts.IsEmailNull);
                // The null flag for IsRcvEmail is the property named IsRecEmailNull.
                objParam.Add("IsRcvEmail", objContacts.IsRcvEmail, objContacts.IsRecEmailNull);
                objParam.Add("Notes", objContacts.Notes, objContacts.IsNotesNull);
                objParam.Add("IsActive", objContacts.IsActive, objContacts.IsIsActiveNull);
                objParam.Add("InActiveDttm", objContacts.InActiveDttm, objContacts.IsInActiveDttmNull);
                objParam.Add("CreatedPFID", objContacts.CreatedPFID, objContacts.IsCreatedPFIDNull);
                objParam.Add("CreatedDttm", objContacts.CreatedDttm, objContacts.IsCreatedDttmNull);
                objParam.Add("ModifiedPFID", objContacts.ModifiedPFID, objContacts.IsModifiedPFIDNull);
                objParam.Add("ModifiedDttm", objContacts.ModifiedDttm, objContacts.IsModifiedDttmNull);
                objParam.Add("Custom1", objContacts.Custom1, objContacts.IsCustom1Null);
                objParam.Add("IsNotshared", objContacts.IsNotShared, objContacts.IsNotSharedNull);
                // IsPrimaryContact, SSNo, IsPaper, DeviceDB and RegID are written here, although
                // SelectContactName does not read them back.
                objParam.Add("IsPrimaryContact", objContacts.IsPrimaryContact, objContacts.IsPrimaryContactNull);
                objParam.Add("SSNo", objContacts.SSNo, objContacts.SSNoIsNull);
                objParam.Add("IsPaper", objContacts.IsPaper, objContacts.IsPaperNull);
                objParam.Add("DeviceDB", objContacts.IsDeviceDB, objContacts.IsDeviceDBNull);
                objParam.Add("RegID", objContacts.RegID, objContacts.IsRegIDNull);
                // VerifiedDttm and VerifiedBy are added only when Is2018 equals 2. For any other
                // value, including 0 and 1, both columns are left out of the insert.
                if (Is2018 == 2)
                {
                    objParam.Add("VerifiedDttm", objContacts.VerifiedDttm, objContacts.VerifiedDttmIsNull);
                    objParam.Add("VerifiedBy", objContacts.VerifiedBy, objContacts.VerifiedByNull);
                }

                // Exactly the parameters collected above are sent to Insert against the GcContacts
                // table.
                objDAL.Insert("GcContacts", objParam);
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
    /// <summary>
    /// Versie 5.4.13 added Request parameters for 2018
    /// </summary>
        public Int64 InsertContactForReg(ref DALUtil objDAL, GcContacts objContacts, short Is2018)
        {
            try
            {
                // Writes the same column set, under the same Is2018 rule, as InsertDeviceContact.
                // Here the counter value becomes GCContactID instead of RefID, and the method
                // returns it. RefID is inserted as the caller set it.
                DALParamList objParam = new DALParamList();
                // This overwrites any GCContactID already on objContacts. Because the value is
                // written onto the passed object, the caller's instance holds the same key the
                // method returns.
                objContacts.GCContactID = ZENDATROCounter.GetCounterID(objContacts.JurisID, ref objDAL);//Get GCContactID
                objParam.Add("GCContactID", objContacts.GCContactID, objContacts.IsGCContactIDNull);
                objParam.Add("JurisID", objContacts.JurisID, objContacts.IsJurisIDNull);
                objParam.Add("StreetID", objContacts.StreetID, objContacts.IsStreetIDNull);
                objParam.Add("Premise", objContacts.Premise, objContacts.IsPremiseNull);
                objParam.Add("AptNo", objContacts.AptNo, objContacts.IsAptNoNull);
                objParam.Add("ProductID", objContacts.ProductID, objContacts.IsProductIDNull);
                objParam.Add("RefType", objContacts.RefType, objContacts.IsRefTypeNull);
                objParam.Add("RefID", objContacts.RefID, objContacts.IsRefIDNull);
                objParam.Add("Relation", objContacts.Relation, objContacts.IsRelationNull);
                objParam.Add("RelationDescr", objContacts.RelationDescription, objContacts.IsRelationDescriptionNull);
                objParam.Add("OrderNo", objContacts.OrderNo, objContacts.IsOrderNoNull);
                objParam.Add("NameTitle", objContacts.NameTitle, objContacts.IsNameTitleNull);
                objParam.Add("FirstName", objContacts.FirstName, objContacts.IsFirstNameNull);
                objParam.Add("MiddleName", objContacts.MiddleName, objContacts.IsMiddleNameNull);
                objParam.Add("LastName", objContacts.LastName, objContacts.IsLastNameNull);
                objParam.Add("NameSuffix", objContacts.NameSuffix, objContacts.IsNameSuffixNull);
                objParam.Add("FullName", objContacts.FullName, objContacts.IsFullNameNull);
                objParam.Add("NameStreetID", objContacts.NameStreetID, objContacts.IsNameStreetIDNull);
                objParam.Add("NamePremisNo", objContacts.NamePremisNo, objContacts.IsNamePremisNoNull);
                // NameAptNo again takes IsNameAptNoNull as its null flag, the same as in
                // InsertDeviceContact.
                objParam.Add("NameAptNo", objContacts.NameAptNo, objContacts.IsNameAptNoNull);
                objParam.Add("NameAddress1", objContacts.NameAddress1, objContacts.IsNameAddress1Null);
                objParam.Add("NameAddress2", objContacts.NameAddress2, objContacts.IsNameAddress2Null);
                objParam.Add("NameCity", objContacts.NameCity, objContacts.IsNameCityNull);
                objParam.Add("NameState", objContacts.NameState, objContacts.IsNameStateNull);
                objParam.Add("NameZip", objContacts.NameZip, objContacts.IsNameZipNull);
                objParam.Add("DOBDttm", objContacts.DOBDttm, objContacts.IsDOBDttmNull);
                objParam.Add("Sex", objContacts.Gender, objContacts.IsGenderNull);
                objParam.Add("Race", objContacts.Race, objContacts.IsRaceNull);
                objParam.Add("Email", objContacts.Email, objContacts.IsEmailNull);
                objParam.Add("IsRcvEmail", objContacts.IsRcvEmail, objContacts.IsRecEmailNull);
                objParam.Add("Notes", objContacts.Notes, objContacts.IsNotesNull);
                objParam.Add("IsActive", objContacts.IsActive, objContacts.IsIsActiveNull);
                objParam.Add("InActiveDttm", objContacts.InActiveDttm, objContacts.IsInActiveDttmNull);
                objParam.Add("CreatedPFID", objContacts.CreatedPFID, objContacts.IsCreatedPFIDNull);
                objParam.Add("CreatedDttm", objContacts.CreatedDttm, objContacts.IsCreatedDttmNull);
                objParam.Add("ModifiedPFID", objContacts.ModifiedPFID, objContacts.IsModifiedPFIDNull);
                objParam.Add("ModifiedDttm", objContacts.ModifiedDttm, objContacts.IsModifiedDttmNull);
                objParam.Add("Custom1", objContacts.Custom1, objContacts.IsCustom1Null);
                objParam.Add("IsNotshared", objContacts.IsNotShared, objContacts.IsNotSharedNull);
                objParam.Add("IsPrimaryContact", objContacts.IsPrimaryContact, objContacts.IsPrimaryContactNull);
                objParam.Add("SSNo", objContacts.SSNo, objContacts.SSNoIsNull);
                objParam.Add("IsPaper", objContacts.IsPaper, objContacts.IsPaperNull);
                objParam.Add("DeviceDB", objContacts.IsDeviceDB, objContacts.IsDeviceDBNull);
                objParam.Add("RegID", objContacts.RegID, objContacts.IsRegIDNull);
                // VerifiedDttm and VerifiedBy are sent only when Is2018 equals 2, the same rule as
                // InsertDeviceContact.
                if (Is2018 == 2)
                {
                    objParam.Add("VerifiedDttm", objContacts.VerifiedDttm, objContacts.VerifiedDttmIsNull);
                    objParam.Add("VerifiedBy", objContacts.VerifiedBy, objContacts.VerifiedByNull);
                }
                objDAL.Insert("GcContacts", objParam);
            }
            catch (System.Exception e)
            {
                throw e;
            }
            // The returned value is the counter value drawn at the start. If Insert throws,
            // nothing is returned, but objContacts already carries the new GCContactID.
            return objContacts.GCContactID;
        }

        /// <summary>
        /// Inserts one PhoneNumber row through the caller's DALUtil. It first draws a PhoneID from
        /// ZENDATROCounter for the phone's JurisID and writes it onto objGCPhoneNumber, so after
        /// the call the object holds the new key. AssocSeq and OrderNo are sent exactly as set on
        /// the object, and nothing here derives them.
        /// </summary>
        public void InsertDevicePhoneNo(ref DALUtil objDAL, GCPhoneNumber objGCPhoneNumber)
        {
            try
            {
                DALParamList objParam = new DALParamList();

                objGCPhoneNumber.PhoneID = ZENDATROCounter.GetCounterID(objGCPhoneNumber.JurisID, ref objDAL);//Get PhoneID

                // GCPhoneNumber names its null flags in the form PhoneIDIsNull rather than the
                // Is...Null form GcContacts uses; IsDeviceDBNull is the only one in the Is...Null
                // form.
                objParam.Add("PhoneID", objGCPhoneNumber.PhoneID, objGCPhoneNumber.PhoneIDIsNull);
                objParam.Add("JurisID", objGCPhoneNumber.JurisID, objGCPhoneNumber.JurisIDIsNull);
                objParam.Add("AssocType", objGCPhoneNumber.AssocType, objGCPhoneNumber.AssocTypeIsNull);
                objParam.Add("AssocID", objGCPhoneNumber.AssocID, objGCPhoneNumber.AssocIDIsNull);
                objParam.Add("AssocSeq", objGCPhoneNumber.AssocSeq, objGCPhoneNumber.AssocSeqIsNull);
                objParam.Add("PhoneType", objGCPhoneNumber.PhoneType, objGCPhoneNumber.PhoneTypeIsNull);
                objParam.Add("PhoneNbr", objGCPhoneNumber.PhoneNbr, objGCPhoneNumber.PhoneNbrIsNull);
                // ModifiedPFID and ModifiedDttm are not in this parameter list, so this insert
                // sends only the Created pair.
                objParam.Add("CreatedPFID", objGCPhoneNumber.CreatedPFID, objGCPhoneNumber.CreatedPFIDIsNull);
                objParam.Add("CreatedDttm", objGCPhoneNumber.CreatedDttm, objGCPhoneNumber.CreatedDttmIsNull);
                objParam.Add("Extension", objGCPhoneNumber.Extension, objGCPhoneNumber.ExtensionIsNull);
                objParam.Add("ProductID", objGCPhoneNumber.ProductID, objGCPhoneNumber.ProductIDIsNull);
                objParam.Add("OrderNo", objGCPhoneNumber.OrderNo, objGCPhoneNumber.OrderNoIsNull);
                objParam.Add("Carrier", objGCPhoneNumber.Carrier, objGCPhoneNumber.CarrierIsNull);
                objParam.Add("IsRcvTxt", objGCPhoneNumber.IsRcvTxt, objGCPhoneNumber.IsRcvTxtIsNull);
                objParam.Add("Notes", objGCPhoneNumber.Notes, objGCPhoneNumber.NotesIsNull);
                objParam.Add("IsActive", objGCPhoneNumber.IsActive, objGCPhoneNumber.IsActiveIsNull);
                objParam.Add("InActiveDttm", objGCPhoneNumber.InActiveDttm, objGCPhoneNumber.InActiveDttmIsNull);
                // The DeviceDB column is filled from IsDeviceDB, the same property SelectPhoneNo
                // sets from column 20. A row inserted with DeviceDB 3 is not returned by
                // SelectPhoneNo.
                objParam.Add("DeviceDB", objGCPhoneNumber.IsDeviceDB, objGCPhoneNumber.IsDeviceDBNull);
                objDAL.Insert("PhoneNumber", objParam);
            }
            catch (System.Exception e)
            {
                // Errors from the counter or from the insert go back to the caller, after PhoneID
                // may already have been changed on the object.
                throw e;
            }
        }
    }
}
