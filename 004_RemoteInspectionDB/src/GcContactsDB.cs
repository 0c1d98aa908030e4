/*
 * Writes contact and phone-number records into the GcContacts and PhoneNumber tables through a
 * data-access helper, either by copying each object field into a named parameter list paired with
 * that field's own null flag, or by building SQL text for flag changes and deletes. Methods that
 * take a DALUtil by ref run on the caller's connection and never close it, so the caller decides
 * what is grouped and when it ends; the methods that create their own DALUtil call Close in a
 * finally block. The DeviceDB column is set to 3 by the UpdateServer…ForDelete methods and must be
 * 1 for the device deletes to remove a row, and one phone update sets the owning contact's
 * DeviceDB to 2. Update cascades into the contact's phone list, dispatching each phone on its
 * cMode. Every catch block rethrows, so failures reach the caller.
 */
using System;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using System.Collections.Generic;

namespace RemoteInspection.DB
{
    public partial class GcContactsDB
    {
        private bool IsConExist = false;
        public GcContactsDB()
        {
        }

        /// <summary>
        /// Adds one GcContacts row with the widest column set in this class: keys, address
        /// (StreetID, Premise, AptNo), reference (RefType, RefID), creation and modification
        /// stamps, and DeviceDB. Is2018 matters only when it equals 2, which adds VerifiedDttm and
        /// VerifiedBy to the column list. Any other value, such as 0 or 1, leaves both columns out
        /// of the insert. The insert runs on the caller's connection, which stays open.
        /// </summary>
        public void Insert(ref DALUtil objDAL, GcContacts objContacts, short Is2018)
        {
            DALParamList ParamList = new DALParamList();

            try
            {
                // Column names are the table's and do not always match the property names.
                // RelationDescription goes to RelationDescr, Gender to Sex, IsNotShared to
                // IsNotshared and IsDeviceDB to DeviceDB, so renaming a property does not change
                // the column it writes.
                ParamList.Add("GCContactID", objContacts.GCContactID, objContacts.IsGCContactIDNull);
                ParamList.Add("JurisID", objContacts.JurisID, objContacts.IsJurisIDNull);
                ParamList.Add("StreetID", objContacts.StreetID, objContacts.IsStreetIDNull);
                ParamList.Add("Premise", objContacts.Premise, objContacts.IsPremiseNull);
                ParamList.Add("AptNo", objContacts.AptNo, objContacts.IsAptNoNull);
                ParamList.Add("ProductID", objContacts.ProductID, objContacts.IsProductIDNull);
                ParamList.Add("RefType", objContacts.RefType, objContacts.IsRefTypeNull);
                ParamList.Add("RefID", objContacts.RefID, objContacts.IsRefIDNull);
                ParamList.Add("Relation", objContacts.Relation, objContacts.IsRelationNull);
                ParamList.Add("RelationDescr", objContacts.RelationDescription, objContacts.IsRelationDescriptionNull);
                ParamList.Add("OrderNo", objContacts.OrderNo, objContacts.IsOrderNoNull);
                ParamList.Add("NameTitle", objContacts.NameTitle, objContacts.IsNameTitleNull);
                ParamList.Add("FirstName", objContacts.FirstName, objContacts.IsFirstNameNull);
                ParamList.Add("MiddleName", objContacts.MiddleName, objContacts.IsMiddleNameNull);
                ParamList.Add("LastName", objContacts.LastName, objContacts.IsLastNameNull);
                ParamList.Add("NameSuffix", objContacts.NameSuffix, objContacts.IsNameSuffixNull);
                ParamList.Add("FullName", objContacts.FullName, objContacts.IsFullNameNull);
                ParamList.Add("NameStreetID", objContacts.NameStreetID, objContacts.IsNameStreetIDNull);
                ParamList.Add("NamePremisNo", objContacts.NamePremisNo, objContacts.IsNamePremisNoNull);
                ParamList.Add("NameAptNo", objContacts.NameAptNo, objContacts.IsNameAptNoNull);
                ParamList.Add("NameAddress1", objContacts.NameAddress1, objContacts.IsNameAddress1Null);
                ParamList.Add("NameAddress2", objContacts.NameAddress2, objContacts.IsNameAddress2Null);
                ParamList.Add("NameCity", objContacts.NameCity, objContacts.IsNameCityNull);
                ParamList.Add("NameState", objContacts.NameState, objContacts.IsNameStateNull);
                ParamList.Add("NameZip", objContacts.NameZip, objContacts.IsNameZipNull);
                ParamList.Add("DOBDttm", objContacts.DOBDttm, objContacts.IsDOBDttmNull);
                ParamList.Add("Sex", objContacts.Gender, objContacts.IsGenderNull);
                ParamList.Add("Race", objContacts.Race, objContacts.IsRaceNull);
                ParamList.Add("Email", objContacts.Email, objContacts.IsEmailNull);
                ParamList.Add("IsRcvEmail", objContacts.IsRcvEmail, objContacts.IsRecEmailNull);
                ParamList.Add("Notes", objContacts.Notes, objContacts.IsNotesNull);
                ParamList.Add("IsActive", objContacts.IsActive, objContacts.IsIsActiveNull);
                ParamList.Add("InActiveDttm", objContacts.InActiveDttm, objContacts.IsInActiveDttmNull);
                ParamList.Add("CreatedPFID", objContacts.CreatedPFID, objContacts.IsCreatedPFIDNull);
                ParamList.Add("CreatedDttm", objContacts.CreatedDttm, objContacts.IsCreatedDttmNull);
                ParamList.Add("ModifiedPFID", objContacts.ModifiedPFID, objContacts.IsModifiedPFIDNull);
                ParamList.Add("ModifiedDttm", objContacts.ModifiedDttm, objContacts.IsModifiedDttmNull);
                ParamList.Add("Custom1", objContacts.Custom1, objContacts.IsCustom1Null);
                ParamList.Add("IsNotshared", objContacts.IsNotShared, objContacts.IsNotSharedNull);
                if (Is2018 == 2)
                {
                    ParamList.Add("VerifiedDttm", objContacts.VerifiedDttm, objContacts.VerifiedDttmIsNull);
                    ParamList.Add("VerifiedBy", objContacts.VerifiedBy, objContacts.VerifiedByNull);
                }
                ParamList.Add("IsPrimaryContact", objContacts.IsPrimaryContact, objContacts.IsPrimaryContactNull);
                ParamList.Add("SSNo", objContacts.SSNo, objContacts.SSNoIsNull);
                ParamList.Add("IsPaper", objContacts.IsPaper, objContacts.IsPaperNull);
                ParamList.Add("DeviceDB", objContacts.IsDeviceDB, objContacts.IsDeviceDBNull);
                ParamList.Add("RegID", objContacts.RegID, objContacts.IsRegIDNull);
                objDAL.Insert("GcContacts", ParamList);
            }
            catch(Exception ex)
            {
                throw ex;
            }
            finally
            {
                ParamList = null;
            }
        }

        /// <summary>
        /// Adds one PhoneNumber row, including its PhoneID key and the AssocType/AssocID/AssocSeq
        /// values that link it to an owner. Unlike the phone updates, it writes CreatedPFID and
        /// CreatedDttm and no Modified columns. AssocID is the value that
        /// UpdateServerPhNbrForDelete and DeleteDevicePhNbr later compare with a contact ID, and
        /// that UpdateDevicePhoneNumber(PhoneNumber) matches against gcContactID.
        /// </summary>
        public void InsertPhoneNumber(ref DALUtil objDAL, GCPhoneNumber objGcPhoneNumber)
        {
            DALParamList ParamList = new DALParamList();

            try
            {
                ParamList.Add("PhoneID", objGcPhoneNumber.PhoneID, objGcPhoneNumber.PhoneIDIsNull);
                ParamList.Add("JurisID", objGcPhoneNumber.JurisID, objGcPhoneNumber.JurisIDIsNull);
                ParamList.Add("AssocType", objGcPhoneNumber.AssocType, objGcPhoneNumber.AssocTypeIsNull);
                ParamList.Add("AssocID", objGcPhoneNumber.AssocID, objGcPhoneNumber.AssocIDIsNull);
                ParamList.Add("AssocSeq", objGcPhoneNumber.AssocSeq, objGcPhoneNumber.AssocSeqIsNull);
                ParamList.Add("PhoneType", objGcPhoneNumber.PhoneType, objGcPhoneNumber.PhoneTypeIsNull);
                ParamList.Add("PhoneNbr", objGcPhoneNumber.PhoneNbr, objGcPhoneNumber.PhoneNbrIsNull);
                ParamList.Add("CreatedPFID", objGcPhoneNumber.CreatedPFID, objGcPhoneNumber.CreatedPFIDIsNull);
                ParamList.Add("CreatedDttm", objGcPhoneNumber.CreatedDttm, objGcPhoneNumber.CreatedDttmIsNull);
                ParamList.Add("Extension", objGcPhoneNumber.Extension, objGcPhoneNumber.ExtensionIsNull);
                ParamList.Add("ProductID", objGcPhoneNumber.ProductID, objGcPhoneNumber.ProductIDIsNull);
                ParamList.Add("OrderNo", objGcPhoneNumber.OrderNo, objGcPhoneNumber.OrderNoIsNull);
                ParamList.Add("Carrier", objGcPhoneNumber.Carrier, objGcPhoneNumber.CarrierIsNull);
                ParamList.Add("IsRcvTxt", objGcPhoneNumber.IsRcvTxt, objGcPhoneNumber.IsRcvTxtIsNull);
                ParamList.Add("Notes", objGcPhoneNumber.Notes, objGcPhoneNumber.NotesIsNull);
                ParamList.Add("IsActive", objGcPhoneNumber.IsActive, objGcPhoneNumber.IsActiveIsNull);
                ParamList.Add("InActiveDttm", objGcPhoneNumber.InActiveDttm, objGcPhoneNumber.InActiveDttmIsNull);
                ParamList.Add("DeviceDB", objGcPhoneNumber.IsDeviceDB, objGcPhoneNumber.IsDeviceDBNull);
                objDAL.Insert("PhoneNumber", ParamList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ParamList = null;
            }
        }



        /// <summary>
        /// Rewrites an existing GcContacts row found by GCContactID and JurisID, then applies the
        /// contact's pending phone changes on the same connection. The keys, address columns,
        /// RefType/RefID, the creation stamps and DeviceDB are not in the list, so those stored
        /// values stay unchanged, while ProductID and RegID are rewritten. Is2018 == 2 adds the
        /// verification columns, as in Insert. There is no finally block, and the connection stays
        /// open for the caller.
        /// </summary>
        public void Update(ref DALUtil objDAL, GcContacts objContacts, short Is2018)
        {
            try
            {
                DALWhereList WhereList = new DALWhereList();
                // The filter requires both values to match, so a row with the same GCContactID
                // under another JurisID is not changed.
                WhereList.Add("GCContactID", Operator.EQ, objContacts.GCContactID);
                WhereList.Add("JurisID", Operator.EQ, objContacts.JurisID);

                DALParamList ParamList = new DALParamList();
                ParamList.Add("ProductID", objContacts.ProductID, objContacts.IsProductIDNull);
                ParamList.Add("Relation", objContacts.Relation, objContacts.IsRelationNull);
                ParamList.Add("RelationDescr", objContacts.RelationDescription, objContacts.IsRelationDescriptionNull);
                ParamList.Add("OrderNo", objContacts.OrderNo, objContacts.IsOrderNoNull);
                ParamList.Add("NameTitle", objContacts.NameTitle, objContacts.IsNameTitleNull);
                ParamList.Add("FirstName", objContacts.FirstName, objContacts.IsFirstNameNull);
                ParamList.Add("MiddleName", objContacts.MiddleName, objContacts.IsMiddleNameNull);
                ParamList.Add("LastName", objContacts.LastName, objContacts.IsLastNameNull);
                ParamList.Add("NameSuffix", objContacts.NameSuffix, objContacts.IsNameSuffixNull);
                ParamList.Add("FullName", objContacts.FullName, objContacts.IsFullNameNull);
                ParamList.Add("NameStreetID", objContacts.NameStreetID, objContacts.IsNameStreetIDNull);
                ParamList.Add("NamePremisNo", objContacts.NamePremisNo, objContacts.IsNamePremisNoNull);
                ParamList.Add("NameAptNo", objContacts.NameAptNo, objContacts.IsNameAptNoNull);
                ParamList.Add("NameAddress1", objContacts.NameAddress1, objContacts.IsNameAddress1Null);
                ParamList.Add("NameAddress2", objContacts.NameAddress2, objContacts.IsNameAddress2Null);
                ParamList.Add("NameCity", objContacts.NameCity, objContacts.IsNameCityNull);
                ParamList.Add("NameState", objContacts.NameState, objContacts.IsNameStateNull);
                ParamList.Add("NameZip", objContacts.NameZip, objContacts.IsNameZipNull);
                ParamList.Add("DOBDttm", objContacts.DOBDttm, objContacts.IsDOBDttmNull);
                ParamList.Add("Sex", objContacts.Gender, objContacts.IsGenderNull);
                ParamList.Add("Race", objContacts.Race, objContacts.IsRaceNull);
                ParamList.Add("Email", objContacts.Email, objContacts.IsEmailNull);
                ParamList.Add("IsRcvEmail", objContacts.IsRcvEmail, objContacts.IsRecEmailNull);
                ParamList.Add("Notes", objContacts.Notes, objContacts.IsNotesNull);
                ParamList.Add("IsActive", objContacts.IsActive, objContacts.IsIsActiveNull);
                ParamList.Add("InActiveDttm", objContacts.InActiveDttm, objContacts.IsInActiveDttmNull);
                ParamList.Add("ModifiedPFID", objContacts.ModifiedPFID, objContacts.IsModifiedPFIDNull);
                ParamList.Add("ModifiedDttm", objContacts.ModifiedDttm, objContacts.IsModifiedDttmNull);
                ParamList.Add("Custom1", objContacts.Custom1, objContacts.IsCustom1Null);
                ParamList.Add("IsNotshared", objContacts.IsNotShared, objContacts.IsNotSharedNull);
                ParamList.Add("RegID", objContacts.RegID, objContacts.IsRegIDNull);
                if (Is2018 == 2)
                {
                    ParamList.Add("VerifiedDttm", objContacts.VerifiedDttm, objContacts.VerifiedDttmIsNull);
                    ParamList.Add("VerifiedBy", objContacts.VerifiedBy, objContacts.VerifiedByNull);
                }
                ParamList.Add("IsPrimaryContact", objContacts.IsPrimaryContact, objContacts.IsPrimaryContactNull);
                ParamList.Add("SSNo", objContacts.SSNo, objContacts.SSNoIsNull);
                ParamList.Add("IsPaper", objContacts.IsPaper, objContacts.IsPaperNull);

                // The contact row is updated before any phone work. If a phone update or delete
                // throws afterward, this contact update has already been issued on the connection,
                // and whether it persists depends on how the caller uses objDAL.
                objDAL.Update("GcContacts", ParamList, WhereList);

                // Phones are processed only when the list exists and has at least one entry; a
                // null or empty list skips this step. WhereList is passed by ref, and each 'C'
                // entry replaces it with a new phone filter, so after this call the local
                // WhereList no longer holds the contact filter. Nothing later in the method reads
                // it.
                if ((objContacts.GcPhoneNoList != null) && (objContacts.GcPhoneNoList.Count > 0))
                {
                    ParamList = new DALParamList();
                    UpdatePhoneNumber(ref objDAL, ref WhereList, ref ParamList, objContacts.GcPhoneNoList);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Updates a GcContacts row by GCContactID and JurisID on a connection it opens and closes
        /// itself. Its column list differs from Update's: ProductID is not written, but DeviceDB
        /// is, so this path sets the device flag that Update leaves alone. It does not look at the
        /// contact's phone list.
        /// </summary>
        public void UpdateDeviceContact(GcContacts objContacts, short Is2018)
        {
            DALUtil objDAL = new DALUtil();
            DALWhereList WhereList = new DALWhereList();
            DALParamList ParamList = new DALParamList();

            try
            {
                WhereList.Add("GCContactID", Operator.EQ, objContacts.GCContactID);
                WhereList.Add("JurisID", Operator.EQ, objContacts.JurisID);

                ParamList.Add("Relation", objContacts.Relation, objContacts.IsRelationNull);
                ParamList.Add("RelationDescr", objContacts.RelationDescription, objContacts.IsRelationDescriptionNull);
                ParamList.Add("OrderNo", objContacts.OrderNo, objContacts.IsOrderNoNull);
                ParamList.Add("NameTitle", objContacts.NameTitle, objContacts.IsNameTitleNull);
                ParamList.Add("FirstName", objContacts.FirstName, objContacts.IsFirstNameNull);
                ParamList.Add("MiddleName", objContacts.MiddleName, objContacts.IsMiddleNameNull);
                ParamList.Add("LastName", objContacts.LastName, objContacts.IsLastNameNull);
                ParamList.Add("NameSuffix", objContacts.NameSuffix, objContacts.IsNameSuffixNull);
                ParamList.Add("FullName", objContacts.FullName, objContacts.IsFullNameNull);
                ParamList.Add("NameStreetID", objContacts.NameStreetID, objContacts.IsNameStreetIDNull);
                ParamList.Add("NamePremisNo", objContacts.NamePremisNo, objContacts.IsNamePremisNoNull);
                ParamList.Add("NameAptNo", objContacts.NameAptNo, objContacts.IsNameAptNoNull);
                ParamList.Add("NameAddress1", objContacts.NameAddress1, objContacts.IsNameAddress1Null);
                ParamList.Add("NameAddress2", objContacts.NameAddress2, objContacts.IsNameAddress2Null);
                ParamList.Add("NameCity", objContacts.NameCity, objContacts.IsNameCityNull);
                ParamList.Add("NameState", objContacts.NameState, objContacts.IsNameStateNull);
                ParamList.Add("NameZip", objContacts.NameZip, objContacts.IsNameZipNull);
                ParamList.Add("DOBDttm", objContacts.DOBDttm, objContacts.IsDOBDttmNull);
                ParamList.Add("Sex", objContacts.Gender, objContacts.IsGenderNull);
                ParamList.Add("Race", objContacts.Race, objContacts.IsRaceNull);
                ParamList.Add("Email", objContacts.Email, objContacts.IsEmailNull);
                ParamList.Add("IsRcvEmail", objContacts.IsRcvEmail, objContacts.IsRecEmailNull);
                ParamList.Add("Notes", objContacts.Notes, objContacts.IsNotesNull);
                ParamList.Add("IsActive", objContacts.IsActive, objContacts.IsIsActiveNull);
                ParamList.Add("InActiveDttm", objContacts.InActiveDttm, objContacts.IsInActiveDttmNull);
                ParamList.Add("ModifiedPFID", objContacts.ModifiedPFID, objContacts.IsModifiedPFIDNull);
                ParamList.Add("ModifiedDttm", objContacts.ModifiedDttm, objContacts.IsModifiedDttmNull);
                ParamList.Add("Custom1", objContacts.Custom1, objContacts.IsCustom1Null);
                ParamList.Add("IsNotshared", objContacts.IsNotShared, objContacts.IsNotSharedNull);
                ParamList.Add("IsPrimaryContact", objContacts.IsPrimaryContact, objContacts.IsPrimaryContactNull);
                ParamList.Add("SSNo", objContacts.SSNo, objContacts.SSNoIsNull);
                ParamList.Add("IsPaper", objContacts.IsPaper, objContacts.IsPaperNull);
                ParamList.Add("DeviceDB", objContacts.IsDeviceDB, objContacts.IsDeviceDBNull);
                ParamList.Add("RegID", objContacts.RegID, objContacts.IsRegIDNull);
                if (Is2018 == 2)
                {
                    ParamList.Add("VerifiedDttm", objContacts.VerifiedDttm, objContacts.VerifiedDttmIsNull);
                    ParamList.Add("VerifiedBy", objContacts.VerifiedBy, objContacts.VerifiedByNull);
                }
                objDAL.Update("GcContacts", ParamList, WhereList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                WhereList = null;
                ParamList = null;
                // Close is called whether the update succeeds or throws.
                objDAL.Close();
            }
        }

        /// <summary>
        /// Takes the PhoneNumber type, not GCPhoneNumber, so the overload that runs depends on the
        /// argument's static type. It updates the phone row by PhoneID and JurisID, then flags the
        /// owning contact, all on its own connection.
        /// </summary>
        public void UpdateDevicePhoneNumber(PhoneNumber objGcPhoneNumber)
        {
            DALUtil objDAL = new DALUtil();

            try
            {
                DALWhereList WhereList = new DALWhereList();
                WhereList.Add("PhoneID", Operator.EQ, objGcPhoneNumber.PhoneID);
                WhereList.Add("JurisID", Operator.EQ, objGcPhoneNumber.JurisID);
                DALParamList ParamList = new DALParamList();
                ParamList.Add("AssocType", objGcPhoneNumber.AssocType, objGcPhoneNumber.AssocTypeIsNull);
                ParamList.Add("AssocID", objGcPhoneNumber.AssocID, objGcPhoneNumber.AssocIDIsNull);
                ParamList.Add("AssocSeq", objGcPhoneNumber.AssocSeq, objGcPhoneNumber.AssocSeqIsNull);
                ParamList.Add("PhoneType", objGcPhoneNumber.PhoneType, objGcPhoneNumber.PhoneTypeIsNull);
                ParamList.Add("PhoneNbr", objGcPhoneNumber.PhoneNbr, objGcPhoneNumber.PhoneNbrIsNull);
                ParamList.Add("ModifiedPFID", objGcPhoneNumber.ModifiedPFID, objGcPhoneNumber.ModifiedPFIDIsNull);
                ParamList.Add("ModifiedDttm", objGcPhoneNumber.ModifiedDttm, objGcPhoneNumber.ModifiedDttmIsNull);
                ParamList.Add("Extension", objGcPhoneNumber.Extension, objGcPhoneNumber.ExtensionIsNull);
                ParamList.Add("ProductID", objGcPhoneNumber.ProductID, objGcPhoneNumber.ProductIDIsNull);
                ParamList.Add("OrderNo", objGcPhoneNumber.OrderNo, objGcPhoneNumber.OrderNoIsNull);
                ParamList.Add("Carrier", objGcPhoneNumber.Carrier, objGcPhoneNumber.CarrierIsNull);
                ParamList.Add("IsRcvTxt", objGcPhoneNumber.IsRcvTxt, objGcPhoneNumber.IsRcvTxtIsNull);
                ParamList.Add("Notes", objGcPhoneNumber.Notes, objGcPhoneNumber.NotesIsNull);
                ParamList.Add("IsActive", objGcPhoneNumber.IsActive, objGcPhoneNumber.IsActiveIsNull);
                ParamList.Add("InActiveDttm", objGcPhoneNumber.InActiveDttm, objGcPhoneNumber.InActiveDttmIsNull);
                ParamList.Add("DeviceDB", objGcPhoneNumber.IsDeviceDB, objGcPhoneNumber.IsDeviceDBNull);
                objDAL.Update("PhoneNumber", ParamList, WhereList);
                // This second statement sets DeviceDB to 2 on the contact whose gcContactID equals
                // the phone's AssocID, unless that contact's DeviceDB is already 1. Under SQL
                // comparison rules a NULL DeviceDB also fails the != test, so such a contact is
                // not changed either. Example: AssocID 42 gives "where gcContactID = 42 and
                // DeviceDB != 1". The match uses only AssocID, not JurisID or AssocType. The two
                // updates are separate calls, so if the second fails, the first has already been
                // issued.
                objDAL.Update("Update GcContacts set DeviceDB = 2 where gcContactID = " + objGcPhoneNumber.AssocID.ToString() + " and DeviceDB != 1 ");
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDAL.Close();
            }
        }

        /// <summary>
        /// Clears IsPrimaryContact on contacts at one address in a jurisdiction by building a
        /// single UPDATE as SQL text on its own connection. Rows whose RefID equals StreetID are
        /// excluded from the reset. Only rows whose RegID equals the given value, is null, or is
        /// negative are touched.
        /// </summary>
        public void UpdateDevicePrimaryContact(long StreetID, string Premise, string AptNo, int JurisID, long RegID)
        {
            DALUtil objDAL = new DALUtil();

            try
            {
                string str = " Update GCContacts Set IsPrimaryContact = 0";
                str = str + " Where JurisID = " + JurisID.ToString() + " And RefID != " + StreetID.ToString()  + " And ( RegID = " + RegID.ToString() + " or RegID is null or RegID < 0 )" ;

                // A long always has a non-empty text form, so this StreetID condition is appended
                // on every call, including when StreetID is 0.
                if (!string.IsNullOrEmpty(StreetID.ToString()))
                {
                    str = str + " and StreetID = " + StreetID.ToString();           
                }

                // A null or empty Premise adds no premise condition, which widens the match to
                // every premise on the street. Single quotes are doubled, so O'Hara becomes
                // 'O''Hara' inside the literal.
                if (!string.IsNullOrEmpty(Premise))
                {
                    str = str + " and Premise = '" + Premise.Replace("'", "''") + "' ";  
                }

                // Unlike Premise, an empty AptNo still narrows the match, to rows whose AptNo is
                // NULL or empty. Example: JurisID 5, StreetID 100, Premise "12", AptNo "", RegID 7
                // yields "Where JurisID = 5 And RefID != 100 And ( RegID = 7 or RegID is null or
                // RegID < 0 ) and StreetID = 100 and Premise = '12' and ( AptNo IS NUll or AptNo =
                // '' )".
                if (!string.IsNullOrEmpty(AptNo))
                {
                    str = str + " and AptNo  = '" + AptNo.Replace("'", "''") + "' ";
                } else    
                {
                    str = str + " and ( AptNo IS NUll or AptNo = ''  ) ";
                }
                objDAL.Update(str);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDAL.Close();
            }
        }

        /// <summary>
        /// Runs the same phone update as the PhoneNumber overload and the private helper, by
        /// PhoneID and JurisID with the same columns. It uses its own connection and leaves the
        /// owning contact's DeviceDB untouched.
        /// </summary>
        public void UpdateDevicePhoneNumber(GCPhoneNumber objGcPhoneNumber)
        {
            DALUtil objDAL = new DALUtil();

            try
            {
                DALWhereList WhereList = new DALWhereList();
                WhereList.Add("PhoneID", Operator.EQ, objGcPhoneNumber.PhoneID);
                WhereList.Add("JurisID", Operator.EQ, objGcPhoneNumber.JurisID);
                DALParamList ParamList = new DALParamList();
                ParamList.Add("AssocType", objGcPhoneNumber.AssocType, objGcPhoneNumber.AssocTypeIsNull);
                ParamList.Add("AssocID", objGcPhoneNumber.AssocID, objGcPhoneNumber.AssocIDIsNull);
                ParamList.Add("AssocSeq", objGcPhoneNumber.AssocSeq, objGcPhoneNumber.AssocSeqIsNull);
                ParamList.Add("PhoneType", objGcPhoneNumber.PhoneType, objGcPhoneNumber.PhoneTypeIsNull);
                ParamList.Add("PhoneNbr", objGcPhoneNumber.PhoneNbr, objGcPhoneNumber.PhoneNbrIsNull);
                ParamList.Add("ModifiedPFID", objGcPhoneNumber.ModifiedPFID, objGcPhoneNumber.ModifiedPFIDIsNull);
                ParamList.Add("ModifiedDttm", objGcPhoneNumber.ModifiedDttm, objGcPhoneNumber.ModifiedDttmIsNull);
                ParamList.Add("Extension", objGcPhoneNumber.Extension, objGcPhoneNumber.ExtensionIsNull);
                ParamList.Add("ProductID", objGcPhoneNumber.ProductID, objGcPhoneNumber.ProductIDIsNull);
                ParamList.Add("OrderNo", objGcPhoneNumber.OrderNo, objGcPhoneNumber.OrderNoIsNull);
                ParamList.Add("Carrier", objGcPhoneNumber.Carrier, objGcPhoneNumber.CarrierIsNull);
                ParamList.Add("IsRcvTxt", objGcPhoneNumber.IsRcvTxt, objGcPhoneNumber.IsRcvTxtIsNull);
                ParamList.Add("Notes", objGcPhoneNumber.Notes, objGcPhoneNumber.NotesIsNull);
                ParamList.Add("IsActive", objGcPhoneNumber.IsActive, objGcPhoneNumber.IsActiveIsNull);
                ParamList.Add("InActiveDttm", objGcPhoneNumber.InActiveDttm, objGcPhoneNumber.InActiveDttmIsNull);
                ParamList.Add("DeviceDB", objGcPhoneNumber.IsDeviceDB, objGcPhoneNumber.IsDeviceDBNull);
                objDAL.Update("PhoneNumber", ParamList, WhereList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDAL.Close();
            }
        }

        /// <summary>
        /// Walks a contact's phones and acts on each by its cMode character. 'C' rewrites the row
        /// through the private single-phone overload, and 'D' removes it through DeletePhoneNumber
        /// with the phone's PhoneID and JurisID. 'A', 'B' and any other character do nothing, so
        /// this path never inserts phones. Null entries are skipped. The first failure stops the
        /// loop and rethrows, and entries handled earlier remain applied.
        /// </summary>
        public void UpdatePhoneNumber(ref DALUtil objDAL, ref DALWhereList Where, ref DALParamList Param, List<GCPhoneNumber> GcPhoneList)
        {
            try
            {
                foreach (GCPhoneNumber objGcPhoneNumber in GcPhoneList)
                {
                    if (objGcPhoneNumber == null)
                        continue;

                    switch (objGcPhoneNumber.cMode)
                    {
                        case 'A':
                            break;
                        case 'B':
                            break;
                        case 'C':
                            // Overload resolution picks the private method because the argument is
                            // a single GCPhoneNumber, not a list. Where and Param are passed
                            // through by ref, so that method's new filter and parameter list
                            // replace the caller's.
                            UpdatePhoneNumber(ref objDAL, ref Where, ref Param, objGcPhoneNumber);
                            break;
                        case 'D':
                            DeletePhoneNumber(ref objDAL, objGcPhoneNumber.PhoneID, objGcPhoneNumber.JurisID);
                            break;

                    }
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Replaces both ref arguments with new objects before filling them, so whatever the caller
        /// passed in is discarded. On return, the caller's variables hold this phone's
        /// PhoneID/JurisID filter and its columns. It writes the Modified stamps rather than the
        /// Created ones, and it includes DeviceDB.
        /// </summary>
        private void UpdatePhoneNumber(ref DALUtil objDAL, ref DALWhereList Where, ref DALParamList Param, GCPhoneNumber objGcPhoneNumber)
        {
            try
            {
                Where = new DALWhereList();
                Where.Add("PhoneID", Operator.EQ, objGcPhoneNumber.PhoneID);
                Where.Add("JurisID", Operator.EQ, objGcPhoneNumber.JurisID);

                Param = new Belrinia.Global.Device.DAL.DALParamList();
                Param.Add("AssocType", objGcPhoneNumber.AssocType, objGcPhoneNumber.AssocTypeIsNull);
                Param.Add("AssocID", objGcPhoneNumber.AssocID, objGcPhoneNumber.AssocIDIsNull);
                Param.Add("AssocSeq", objGcPhoneNumber.AssocSeq, objGcPhoneNumber.AssocSeqIsNull);
                Param.Add("PhoneType", objGcPhoneNumber.PhoneType, objGcPhoneNumber.PhoneTypeIsNull);
                Param.Add("PhoneNbr", objGcPhoneNumber.PhoneNbr, objGcPhoneNumber.PhoneNbrIsNull);
                Param.Add("ModifiedPFID", objGcPhoneNumber.ModifiedPFID, objGcPhoneNumber.ModifiedPFIDIsNull);
                Param.Add("ModifiedDttm", objGcPhoneNumber.ModifiedDttm, objGcPhoneNumber.ModifiedDttmIsNull);
                Param.Add("Extension", objGcPhoneNumber.Extension, objGcPhoneNumber.ExtensionIsNull);
                Param.Add("ProductID", objGcPhoneNumber.ProductID, objGcPhoneNumber.ProductIDIsNull);
                Param.Add("OrderNo", objGcPhoneNumber.OrderNo, objGcPhoneNumber.OrderNoIsNull);
                Param.Add("Carrier", objGcPhoneNumber.Carrier, objGcPhoneNumber.CarrierIsNull);
                Param.Add("IsRcvTxt", objGcPhoneNumber.IsRcvTxt, objGcPhoneNumber.IsRcvTxtIsNull);
                Param.Add("Notes", objGcPhoneNumber.Notes, objGcPhoneNumber.NotesIsNull);
                Param.Add("IsActive", objGcPhoneNumber.IsActive, objGcPhoneNumber.IsActiveIsNull);
                Param.Add("InActiveDttm", objGcPhoneNumber.InActiveDttm, objGcPhoneNumber.InActiveDttmIsNull);
                Param.Add("DeviceDB", objGcPhoneNumber.IsDeviceDB, objGcPhoneNumber.IsDeviceDBNull);
                objDAL.Update("PhoneNumber", Param, Where);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sets DeviceDB to 3 on every phone whose AssocID equals RefID in the jurisdiction,
        /// instead of removing those rows. No AssocType test is applied, so any phone with that
        /// AssocID is included. Example: RefID 42 and JurisID 5 give "Where AssocID = 42 and
        /// JurisID = 5". Both values are longs, so the inserted text holds only digits and an
        /// optional minus sign.
        /// </summary>
        public void UpdateServerPhNbrForDelete(ref DALUtil objDAL, long RefID, long JurisID)
        {
            try
            {
                string str = string.Empty;
                str = " Update PhoneNumber set DeviceDB = 3 Where AssocID = " + RefID.ToString() + " and JurisID = " + JurisID.ToString();
                objDAL.Update(str);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Applies the same DeviceDB = 3 marking, narrowed to one phone by PhoneID and JurisID.
        /// </summary>
        public void UpdateServerPhNoForDelete(ref DALUtil objDAL, long PhoneID, long JurisID)
        {
            try
            {
                string str = string.Empty;
                str = " Update PhoneNumber set DeviceDB = 3 Where PhoneID = " + PhoneID.ToString() + " and JurisID = " + JurisID.ToString();
                objDAL.Update(str);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sets DeviceDB to 3 on one contact by GcContactID and JurisID. Its phones keep their
        /// DeviceDB unless UpdateServerPhNbrForDelete is also called.
        /// </summary>
        public void UpdateServerContactForDelete(ref DALUtil objDAL, long GcContactID, long JurisID)
        {
            try
            {
                string str = string.Empty;
                str = " Update GcContacts set DeviceDB = 3 Where GcContactID = " + GcContactID.ToString() + " and JurisID = " + JurisID.ToString();
                objDAL.Update(str);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the phones of one owner (AssocID = RefID) in the jurisdiction, but only those
        /// whose DeviceDB is 1. Phones with any other DeviceDB value, or NULL, stay.
        /// </summary>
        public void DeleteDevicePhNbr(ref DALUtil objDAL, long RefID, long JurisID)
        {
            try
            {
                string str = string.Empty;
                str = "Delete From PhoneNumber Where AssocID = " + RefID.ToString() + " and JurisID = " + JurisID.ToString() + " and DeviceDB = 1 ";
                objDAL.Delete(str);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes a contact only when its DeviceDB is 1. A contact at 2 or 3 stays in place, so
        /// the call can complete without deleting anything. The contact's phones are not deleted
        /// here.
        /// </summary>
        public void DeleteDeviceContact(ref DALUtil objDAL, long GcContactID, long JurisID)
        {
            try
            {
                string str = string.Empty;
                str = "Delete From GcContacts Where GcContactID = " + GcContactID.ToString() + " and JurisID = " + JurisID.ToString() + " and DeviceDB = 1 ";
                objDAL.Delete(str);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes every GcContacts row with this GcContactID, whatever its JurisID or DeviceDB,
        /// and leaves its phones in PhoneNumber. Unlike DeleteDeviceContact, it has no flag
        /// condition.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long GcContactID)
        {
            try
            {
                string str = string.Empty;
                str = "Delete From GcContacts Where GcContactID = " + GcContactID.ToString();
                objDAL.Delete(str);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
