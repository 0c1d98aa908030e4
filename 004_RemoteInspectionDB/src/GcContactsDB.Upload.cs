/*
 * Writes phone numbers into the PhoneNumber table and gathers contacts, with their phones and
 * relations, for upload. Each InsertDevicePhoneNbr overload opens its own DALUtil context, draws a
 * new PhoneID from the counter for the record's JurisID on that context, inserts one PhoneNumber
 * row and closes the context in finally. Only the PhoneNumber overload also marks the owning
 * GcContacts row as MODIFIED. GetContactsToUpload runs one query joining GcContacts to Insmaster
 * by address and turns each row into a GcContacts object. On the same context it then loads that
 * contact's phone numbers and relation rows before adding it to the returned list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using ZENDATRO.Global.Helper;
using ZENDATRO.Phoenix.Object;



namespace RemoteInspection.DB
{
    public partial class GcContactsDB
    {
        /// <summary>
        /// To Insert Recored in PhoneNumber Table
        /// </summary>
        /// 

        #region public InsetDevicePhoneNbr(PhoneNumber objPhoneNumber)

        public Int64 InsertDevicePhoneNbr(PhoneNumber objPhoneNumber)
        {
            // The context is created before try so that finally can close it. It is passed by ref
            // to the counter, so drawing the ID and the insert both go through this one context.
            DALUtil objContext = new DALUtil();

            try
            {
                DALParamList objParamList = new DALParamList();

                //counter function

                objPhoneNumber.PhoneID = ZENDATROCounter.GetCounterID(objPhoneNumber.JurisID, ref objContext);

                //send parameters to DAL Collection Class   

                objParamList.Add("PhoneID", objPhoneNumber.PhoneID, objPhoneNumber.PhoneIDIsNull);
                // Each Add passes a value together with its own IsNull flag. The PhoneID pair is
                // read after the counter has assigned the ID. DeviceDB takes its value from
                // IsDeviceDB and its flag from IsDeviceDBNull, unlike the ...IsNull pattern of the
                // other columns.
                objParamList.Add("JurisID", objPhoneNumber.JurisID, objPhoneNumber.JurisIDIsNull);
                objParamList.Add("AssocType", objPhoneNumber.AssocType, objPhoneNumber.AssocTypeIsNull);
                objParamList.Add("AssocID", objPhoneNumber.AssocID, objPhoneNumber.AssocIDIsNull);
                objParamList.Add("AssocSeq", objPhoneNumber.AssocSeq, objPhoneNumber.AssocSeqIsNull);
                objParamList.Add("PhoneType", objPhoneNumber.PhoneType, objPhoneNumber.PhoneTypeIsNull);
                objParamList.Add("PhoneNbr", objPhoneNumber.PhoneNbr, objPhoneNumber.PhoneNbrIsNull);
                objParamList.Add("CreatedPFID", objPhoneNumber.CreatedPFID, objPhoneNumber.CreatedPFIDIsNull);
                objParamList.Add("CreatedDttm", objPhoneNumber.CreatedDttm, objPhoneNumber.CreatedDttmIsNull);
                objParamList.Add("Extension", objPhoneNumber.Extension, objPhoneNumber.ExtensionIsNull);
                objParamList.Add("ProductID", objPhoneNumber.ProductID, objPhoneNumber.ProductIDIsNull);
                objParamList.Add("OrderNo", objPhoneNumber.OrderNo, objPhoneNumber.OrderNoIsNull);
                objParamList.Add("Carrier", objPhoneNumber.Carrier, objPhoneNumber.CarrierIsNull);
                objParamList.Add("IsRcvTxt", objPhoneNumber.IsRcvTxt, objPhoneNumber.IsRcvTxtIsNull);
                objParamList.Add("Notes", objPhoneNumber.Notes, objPhoneNumber.NotesIsNull);
                objParamList.Add("IsActive", objPhoneNumber.IsActive, objPhoneNumber.IsActiveIsNull);
                objParamList.Add("InActiveDttm", objPhoneNumber.InActiveDttm, objPhoneNumber.InActiveDttmIsNull);
                objParamList.Add("DeviceDB", objPhoneNumber.IsDeviceDB, objPhoneNumber.IsDeviceDBNull);


                // The insert runs before the contact update, so if the insert throws, the parent
                // contact is left unmarked.
                objContext.Insert("PhoneNumber", objParamList);
                // Marks the parent contact whose gcContactID equals AssocID as MODIFIED, but
                // leaves a NEW contact as NEW. With AssocID 501, the WHERE clause reads
                // gcContactID = 501 and DeviceDB != NEW's value. AssocID is used as a contact ID
                // whatever AssocType holds.
                objContext.Update("Update GcContacts set DeviceDB = " + (short)enumDeviceDB.MODIFIED + " where gcContactID = " + objPhoneNumber.AssocID + " and DeviceDB != " + (short)enumDeviceDB.NEW + " ");
                
            }
            catch (Exception ex)
            {
                // A failure in the counter, the insert or the update reaches the caller only after
                // finally has closed the context. No ID is returned in that case.
                throw ex;
            }
            finally
            {
                objContext.Close();
            }
            // The same counter-assigned ID was also written back into the caller's object.
            return objPhoneNumber.PhoneID;
        }

        #endregion

        /// <summary>
        /// Does the same counter draw and PhoneNumber insert as the overload above, but for a
        /// GCPhoneNumber. It returns nothing and does not touch GcContacts, so the new ID is left
        /// only in objGCPhoneNumber.PhoneID.
        /// </summary>
        public void InsertDevicePhoneNbr(ZENDATRO.Phoenix.Object.Inspection.GCPhoneNumber objGCPhoneNumber)
        {
            DALUtil objContext = new DALUtil();

            try
            {
                DALParamList objParamList = new DALParamList();

                //counter function

                objGCPhoneNumber.PhoneID = ZENDATROCounter.GetCounterID(objGCPhoneNumber.JurisID, ref objContext);

                //send parameters to DAL Collection Class   

                objParamList.Add("PhoneID", objGCPhoneNumber.PhoneID, objGCPhoneNumber.PhoneIDIsNull);
                objParamList.Add("JurisID", objGCPhoneNumber.JurisID, objGCPhoneNumber.JurisIDIsNull);
                objParamList.Add("AssocType", objGCPhoneNumber.AssocType, objGCPhoneNumber.AssocTypeIsNull);
                objParamList.Add("AssocID", objGCPhoneNumber.AssocID, objGCPhoneNumber.AssocIDIsNull);
                objParamList.Add("AssocSeq", objGCPhoneNumber.AssocSeq, objGCPhoneNumber.AssocSeqIsNull);
                objParamList.Add("PhoneType", objGCPhoneNumber.PhoneType, objGCPhoneNumber.PhoneTypeIsNull);
                objParamList.Add("PhoneNbr", objGCPhoneNumber.PhoneNbr, objGCPhoneNumber.PhoneNbrIsNull);
                objParamList.Add("CreatedPFID", objGCPhoneNumber.CreatedPFID, objGCPhoneNumber.CreatedPFIDIsNull);
                objParamList.Add("CreatedDttm", objGCPhoneNumber.CreatedDttm, objGCPhoneNumber.CreatedDttmIsNull);
                objParamList.Add("Extension", objGCPhoneNumber.Extension, objGCPhoneNumber.ExtensionIsNull);
                objParamList.Add("ProductID", objGCPhoneNumber.ProductID, objGCPhoneNumber.ProductIDIsNull);
                objParamList.Add("OrderNo", objGCPhoneNumber.OrderNo, objGCPhoneNumber.OrderNoIsNull);
                objParamList.Add("Carrier", objGCPhoneNumber.Carrier, objGCPhoneNumber.CarrierIsNull);
                objParamList.Add("IsRcvTxt", objGCPhoneNumber.IsRcvTxt, objGCPhoneNumber.IsRcvTxtIsNull);
                objParamList.Add("Notes", objGCPhoneNumber.Notes, objGCPhoneNumber.NotesIsNull);
                objParamList.Add("IsActive", objGCPhoneNumber.IsActive, objGCPhoneNumber.IsActiveIsNull);
                objParamList.Add("InActiveDttm", objGCPhoneNumber.InActiveDttm, objGCPhoneNumber.InActiveDttmIsNull);
                objParamList.Add("DeviceDB", objGCPhoneNumber.IsDeviceDB, objGCPhoneNumber.IsDeviceDBNull);

                // No GcContacts status update follows this insert, unlike the PhoneNumber
                // overload.
                objContext.Insert("PhoneNumber", objParamList);
               

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, so the context opened for this single insert is
                // always closed.
                objContext.Close();
            }
            
        }

        /// <summary>
        /// To get GC Contacts Data to upload
        /// </summary>
        /// <returns> Returns GcContactsList GcContacts List Object</returns>
        public GcContactsList GetContactsToUpload(short Is2018)
        {
           

            GcContacts objContacts = null;
            // Stays null when GetCursor returns null, and the caller then receives null. With a
            // reader but no matching rows, the caller receives an empty list instead.
            GcContactsList objGCContactsList = null;
            // This one context serves the main reader and every per-contact phone and relation
            // lookup below. It is not closed in this method.
            DALUtil objDALContext = null;
            try
            {
                string pstrSQL = string.Empty; //Holds the SQL statement

                objDALContext = new DALUtil();

                // The column order here fixes every ordinal read below. GCContactID is 0, DOBDttm
                // is 25, DeviceDB is 39, IM.RegID is 41 and IsNoticeID is 43. Adding or moving a
                // column shifts every index after it.
                pstrSQL = "Select GC.GCContactID,GC.JurisID,GC.StreetID,GC.Premise,GC.AptNo,GC.ProductID,GC.RefType,GC.RefID,";
               pstrSQL += "GC.Relation,GC.RelationDescr,GC.OrderNo,GC.NameTitle,GC.FirstName,GC.MiddleName,GC.LastName,GC.NameSuffix,";
               pstrSQL += "GC.FullName,GC.NameStreetID,GC.NamePremisNo,GC.NameAptNo,GC.NameAddress1,GC.NameAddress2,GC.NameCity,GC.NameState,GC.NameZip,GC.DOBDttm,";
               pstrSQL += "GC.Sex,GC.Race,GC.Email,GC.IsRcvEmail,GC.Notes,GC.IsActive,GC.InActiveDttm,GC.CreatedPFID,GC.CreatedDttm,GC.ModifiedPFID,GC.ModifiedDttm,GC.Custom1,   ";
               pstrSQL += " GC.IsNotshared,GC.DeviceDB,GC.SSNo,IM.RegID, GC.IsPrimaryContact,GC.IsNoticeID ";

               

               // When Is2018 equals MODIFIED, two extra columns are appended as ordinals 44 and
               // 45. The reading step below repeats the same test, and the two tests must stay in
               // step.
               if(Is2018 == (short)enumDeviceDB.MODIFIED)
                {
                    pstrSQL += ", GC.VerifiedBy , GC.VerifiedDttm ";
                }
               // The left outer join keeps contacts that have no matching master row. A match
               // needs equal StreetID, Premise and AptNo, with null and empty string treated alike
               // on both sides. For example, a GC.Premise of '' matches an IM.Premise of null,
               // while a GC.Premise of '12' needs IM.Premise = '12'. A contact is returned once
               // for each master row it matches.
               pstrSQL += " From GcContacts GC left outer join Insmaster IM on   GC.StreetID = IM.StreetID   and ";
               pstrSQL += "  case when (GC.Premise is null or GC.Premise=''  ) then (IM.Premise is null or IM.Premise='') else  (IM.Premise = GC.Premise) end  and ";
               pstrSQL += "  case when (GC.AptNo is null or GC.AptNo='' ) then (IM.AptNo is null or IM.AptNo='' ) else  (IM.AptNo =GC.AptNo ) end  ";
               // Contacts marked INACTIVE, or 4 (marked uploaded), are never returned. Of the
               // rest, a row is kept when its RegID equals the joined master's RegID, or is null,
               // or is negative. When no master row joins, IM.RegID is null and the equality
               // fails, so only null or negative RegIDs survive.
               pstrSQL += "  where GC.DeviceDB != " + (short)enumDeviceDB.INACTIVE + " and GC.DeviceDB != 4 and (GC.RegID = IM.RegID OR GC.RegID is Null or GC.RegID < 0 )";

                // The reader stays open while the phone and relation lookups run on the same
                // context for each row.
                IDataReader objReader = objDALContext.GetCursor(pstrSQL);             

                if (objReader != null)
                {
                    // A fresh list is created only when the cursor exists.
                    objGCContactsList = new GcContactsList();
                    while (objReader.Read())
                    {
                        // A new object for each row. Any column that is not assigned below keeps
                        // the GcContacts default.
                        objContacts = new GcContacts();

                        // Every column follows this pattern: the reader value is assigned only
                        // when DALUtil.IsValueNull returns true for it.
                        if (DALUtil.IsValueNull(objReader.GetValue(0)))
                        {
                            objContacts.GCContactID = objReader.GetInt64(0);
                        }

                       
                        if (DALUtil.IsValueNull(objReader.GetValue(1)))
                        {
                            objContacts.JurisID = objReader.GetInt32(1);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(2)))
                        {
                            objContacts.StreetID = objReader.GetInt64(2);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(3)))
                        {
                            objContacts.Premise = objReader.GetString(3);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(4)))
                        {
                            objContacts.AptNo = objReader.GetString(4);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(5)))
                        {
                            objContacts.ProductID = objReader.GetInt32(5);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(6)))
                        {
                            objContacts.RefType = objReader.GetInt16(6);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(7)))
                        {
                            objContacts.RefID = objReader.GetInt64(7);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(8)))
                        {
                            objContacts.Relation = objReader.GetString(8);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(9)))
                        {
                            objContacts.RelationDescription = objReader.GetString(9);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(10)))
                        {
                            objContacts.OrderNo = objReader.GetInt16(10);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(11)))
                        {
                            objContacts.NameTitle = objReader.GetString(11);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(12)))
                        {
                            objContacts.FirstName =objReader.GetString(12);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(13)))
                        {
                            objContacts.MiddleName = objReader.GetString(13);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(14)))
                        {
                            objContacts.LastName = objReader.GetString(14);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(15)))
                        {
                            objContacts.NameSuffix = objReader.GetString(15);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(16)))
                        {
                            objContacts.FullName = objReader.GetString(16);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(17)))
                        {
                            objContacts.NameStreetID = objReader.GetInt64(17);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(18)))
                        {
                            objContacts.NamePremisNo = objReader.GetString(18);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(19)))
                        {
                            objContacts.NameAptNo = objReader.GetString(19);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(20)))
                        {
                            objContacts.NameAddress1 = objReader.GetString(20);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(21)))
                        {
                            objContacts.NameAddress2 = objReader.GetString(21);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(22)))
                        {
                            objContacts.NameCity= objReader.GetString(22);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(23)))
                        {
                            objContacts.NameState= objReader.GetString(23);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(24)))
                        {
                            objContacts.NameZip = objReader.GetString(24);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(25)))
                        {
                            // Converting the raw value, rather than calling GetDateTime, accepts
                            // whatever convertible type the provider returns. The same approach is
                            // used for the other date columns.
                            objContacts.DOBDttm= Convert.ToDateTime (objReader.GetValue(25));
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(26)))
                        {
                            objContacts.Gender = objReader.GetString(26);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(27)))
                        {
                            objContacts.Race= objReader.GetString(27);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(28)))
                        {
                            objContacts.Email= objReader.GetString(28);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(29)))
                        {
                            objContacts.IsRcvEmail = objReader.GetInt16(29);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(30)))
                        {
                            objContacts.Notes = objReader.GetString(30);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(31)))
                        {
                            // The column is read as a short and stored as its text, so 1 becomes
                            // "1".
                            objContacts.IsActive = Convert.ToString(objReader.GetInt16(31));
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(32)))
                        {
                            objContacts.InActiveDttm = Convert.ToDateTime(objReader.GetValue(32));
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(33)))
                        {
                            objContacts.CreatedPFID = objReader.GetInt64(33);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(34)))
                        {
                            objContacts.CreatedDttm = Convert.ToDateTime(objReader.GetValue(34));
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(35)))
                        {
                            objContacts.ModifiedPFID = objReader.GetInt64(35);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(36)))
                        {
                            objContacts.ModifiedDttm = Convert.ToDateTime(objReader.GetValue(36));
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(37)))
                        {
                            objContacts.Custom1 = objReader.GetString(37);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(38)))
                        {
                            objContacts.IsNotShared = objReader.GetInt16(38);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(39)))
                        {
                            // The contact's DeviceDB status is kept on the object as IsDeviceDB.
                            objContacts.IsDeviceDB = objReader.GetInt16(39);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(40)))
                        {
                            objContacts.SSNo = objReader.GetString(40);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(41)))
                        {
                            // Ordinal 41 is the master row's RegID, not the contact's own. It is
                            // null when no Insmaster row joined.
                            objContacts.RegID = objReader.GetInt64(41);
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(42)))
                        {
                            objContacts.IsPrimaryContact = objReader.GetInt16(42);
                        }
                        

                        if (DALUtil.IsValueNull(objReader.GetValue(43)))
                        {
                            objContacts.IsNoticeID = objReader.GetInt16(43);
                        }

                        // This must mirror the query-building test. Otherwise ordinals 44 and 45
                        // would be read from a result that does not have them.
                        if(Is2018 == (short)enumDeviceDB.MODIFIED)
                        {
                            if (DALUtil.IsValueNull(objReader.GetValue(44)))
                            {
                                // Convert.ToInt64 accepts any numeric column type for VerifiedBy.
                                objContacts.VerifiedBy = Convert.ToInt64(objReader.GetValue(44));
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(45)))
                            {
                                // The value is read as a string and then parsed by
                                // Convert.ToDateTime under the current culture.
                                objContacts.VerifiedDttm = Convert.ToDateTime(objReader.GetString(45));
                            }

                        }

                        //set phone number if streetid=refid (contact from inspection phone)
                        if (objContacts.StreetID == objContacts.RefID)
                        {
                            // When StreetID equals RefID, phones are looked up by the contact's
                            // own ID. For example, StreetID 77, RefID 77 and GCContactID 9001 give
                            // lookup key 9001.
                            try
                            {
                                objContacts.GcPhoneNoList = GetPhoneNbrToUpload(ref objDALContext, objContacts.GCContactID, objContacts.JurisID);
                            }
                            catch (Exception ex)
                            { 
                                // Any lookup failure ends the whole read and reaches the outer
                                // catch.
                                throw ex;
                            }
                        }
                        else //set phone number if refid=reimasterid(contact from reim master)
                        {
                            try
                            {
                                // Otherwise RefID is the lookup key. For example, StreetID 77 and
                                // RefID 3050 give lookup key 3050. Both branches pass the same
                                // JurisID and the shared context.
                                objContacts.GcPhoneNoList = GetPhoneNbrToUpload(ref objDALContext, objContacts.RefID, objContacts.JurisID);
                               
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                        }

                        #region GetListGcContRelationList
                        try
                        {
                            // Relation rows are loaded by GCContactID on the shared context.
                            objContacts.ListGcContRelationList = GetContactNameRelation(ref objDALContext, objContacts.GCContactID);

                            // When relation rows exist, their RelationDescr values are joined with
                            // commas and replace the column-9 value. For example, Owner and Tenant
                            // become "Owner,Tenant". With a null or empty list, the value read
                            // from column 9 is kept.
                            if (objContacts.ListGcContRelationList != null && objContacts.ListGcContRelationList.Count > 0)
                            {
                                objContacts.RelationDescription = "";
                                for (int i = 0; i < objContacts.ListGcContRelationList.Count; i++)
                                {
                                    if (i == 0)
                                    {
                                        objContacts.RelationDescription = objContacts.ListGcContRelationList[i].RelationDescr;
                                    }
                                    else
                                    {
                                        objContacts.RelationDescription = objContacts.RelationDescription + "," + objContacts.ListGcContRelationList[i].RelationDescr;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        #endregion GetListGcContRelationList

                        #region set List Gc_Cont_Relation with Contact
                        try
                        {
                            // The relation list is fetched again here and replaces the one used
                            // above. The RelationDescription built from the earlier fetch stays as
                            // it is.
                            objContacts.ListGcContRelationList = GetContactNameRelation(ref objDALContext, objContacts.GCContactID);
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        #endregion

                        // Rows are added in reader order.
                        objGCContactsList.Add(objContacts);
                    }

                }

                // The reader is closed here only when the context uses its global connection and
                // the reader is still open. This step is skipped when an exception is thrown
                // above.
                if (objReader != null && objDALContext.UseGlobalConnection && !objReader.IsClosed)
                {
                    objReader.Close();
                }
            }

            catch (Exception ex)
            {
                // The exception reaches the caller with no partial list returned. Neither the
                // reader nor the context is closed on this path.
                throw ex;
            }

            //Return the record set to the caller.....
            return objGCContactsList;
        }
    }
}
