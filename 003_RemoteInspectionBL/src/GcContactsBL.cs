/*
 * Provides a business layer over GcContactsDB and GcContRelationDB for contacts, their phone
 * numbers and their contact relations. Methods that take a DALUtil by reference let a caller run
 * several calls on one connection. Methods that create their own DALUtil use it for every DB step
 * they run. Wherever a DALUtil is handled here, Close is called only when UseGlobalConnection is
 * true; a DALUtil without that flag is not closed by these methods. The list and device inserts
 * chain their steps on one DALUtil in a fixed order: contact row, then relations where they are
 * written, then phone numbers. Exceptions are caught and thrown again as the same object, except
 * in InsertContactRelation, which catches every exception and returns without throwing.
 */
using System;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device.DAL;
using System.Collections.Generic;


namespace RemoteInspection.BL
{
    public class GcContactsBL
    {
        public GcContactsBL()
        {
        }

        /// <summary>
        /// This method calles GcContatsDB function which will insert new record to GcContacts table.
        /// </summary>		
        public void Insert(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.GcContacts objContacts, short Is2018)
        {
            // Close is called on the caller's own DALUtil when UseGlobalConnection is true. A
            // caller that chains further work on that same DALUtil must expect this call to have
            // happened.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                objGcContactsDB.Insert(ref objDAL, objContacts, Is2018);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
                // Setting the parameters to null clears only this method's copies of the
                // references; the caller's object and variable are untouched.
                objContacts = null;
                if (objDAL != null && objDAL.UseGlobalConnection) objDAL.Close();
            }
        }

        /// <summary>
        /// This method calles GcContatsDB function which will update record to GcContacts table for existing record.
        /// </summary>		
        public void Update(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.GcContacts objContacts, short Is2018)
        {
            // Update follows the same connection rule as Insert: a caller-supplied DALUtil that
            // has UseGlobalConnection set is closed when this method returns or throws.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                objGcContactsDB.Update(ref objDAL, objContacts, Is2018);
            }
            catch (Exception ex)
            {
                // The DB object is cleared here only on the failure path. On success it simply
                // goes out of scope.
                objGcContactsDB = null;
                throw ex;
            }
            finally
            {
                objContacts = null;
                if (objDAL != null && objDAL.UseGlobalConnection) objDAL.Close();
            }
        }

        /// <summary>
        /// This method updates contact on MobileInspector
        /// </summary>
        /// <param name="objContacts"></param>
        /// <param name="Is2018"></param>
        public void UpdateDeviceContact(ZENDATRO.Phoenix.Object.Inspection.GcContacts objContacts, short Is2018)
        {
            // No DALUtil is involved. GcContactsDB.UpdateDeviceContact receives only the contact
            // and the Is2018 flag, so opening and closing any connection is left to that call.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                objGcContactsDB.UpdateDeviceContact(objContacts, Is2018);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
                objContacts = null;
            }
        }

        /// <summary>
        /// This method calles GcContatsDB function which will update record to PhoneNumber table for existing record.
        /// </summary>		
        public void UpdatePhoneNumber(ref DALUtil objDAL, List<ZENDATRO.Phoenix.Object.Inspection.GCPhoneNumber>
            phoneList)
        {
            // A fresh, empty where list and param list are passed by reference so GcContactsDB can
            // use them while building the phone updates. Nothing here reads them afterward.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            DALWhereList objDALWhereList = new DALWhereList();
            DALParamList objDALParamList = new DALParamList();
            try
            {
                objGcContactsDB.UpdatePhoneNumber(ref objDAL, ref objDALWhereList, ref objDALParamList, phoneList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
                phoneList = null;
                // The closing rule here matches Insert, so the caller's DALUtil is closed here
                // when it has UseGlobalConnection set.
                if (objDAL != null && objDAL.UseGlobalConnection) objDAL.Close();
            }
        }
        /// <summary>
        /// This method updates phone number for the registration entry
        /// </summary>
        /// <param name="objPhoneNumber"></param>
        public void UpdateDevicePhoneNumber(ZENDATRO.Phoenix.Object.Inspection.PhoneNumber objPhoneNumber)
        {
            // This overload takes the PhoneNumber type. The GCPhoneNumber overload further down is
            // chosen instead when the argument's static type is GCPhoneNumber. Unlike most methods
            // here, this one has no finally block and no DALUtil.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                objGcContactsDB.UpdateDevicePhoneNumber(objPhoneNumber);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// This method updates primary contact
        /// </summary>
        /// <param name="StreetID"></param>
        /// <param name="Premise"></param>
        /// <param name="AptNo"></param>
        /// <param name="JurisID"></param>
        /// <param name="RegID"></param>
        public void UpdateDevicePrimaryContact(long StreetID, string Premise, string AptNo, int JurisID, long RegID)
        {
            // StreetID, Premise and AptNo identify the address. Together with JurisID and RegID,
            // they are forwarded to the DB layer unchanged; no DALUtil is created here.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                objGcContactsDB.UpdateDevicePrimaryContact(StreetID, Premise, AptNo, JurisID, RegID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Premise = null;
                AptNo = null;
                objGcContactsDB = null;
            }

        }

        /// <summary>
        /// This method updates phone number for the contacts
        /// </summary>
        /// <param name="objGCPhoneNumber"></param>
        public void UpdateDevicePhoneNumber(ZENDATRO.Phoenix.Object.Inspection.GCPhoneNumber objGCPhoneNumber)
        {
            // This overload is picked over the PhoneNumber overload by the argument's static type;
            // like that overload, it leaves connection handling to GcContactsDB.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                objGcContactsDB.UpdateDevicePhoneNumber(objGCPhoneNumber);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
                objGCPhoneNumber = null;
            }
        }

        /// <summary>
        /// This method calles GcContatsDB function which will delete existing record from GcContacts table.
        /// </summary>		
        public void Delete(ref DALUtil objDAL, long GcContactID)
        {
            // This delete is keyed by GcContactID on the caller's DALUtil. That DALUtil is closed
            // afterward if UseGlobalConnection is set.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                objGcContactsDB.Delete(ref objDAL, GcContactID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
                if (objDAL != null && objDAL.UseGlobalConnection) objDAL.Close();
            }
        }

        /// <summary>
        /// This method calles GcContatsDB function which will delete existing record from GcContacts table.
        /// </summary>		
        public void Delete(ZENDATRO.Phoenix.Object.Inspection.GcContactsList objGcContactsList)
        {
            // Each contact is deleted by passing the whole object rather than its ID, and no
            // DALUtil is shared between the deletes. An empty list does nothing, and a null list
            // throws at Count. If one delete throws, later entries are not attempted.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                for (int i = 0; i < objGcContactsList.Count; i++)
                {
                    objGcContactsDB.Delete(objGcContactsList[i]);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
                objGcContactsList = null;
            }
        }

        /// <summary>
        /// This method deletes phone number for the specified phone ID
        /// </summary>
        /// <param name="PhoneID"></param>
        /// <param name="JurisID"></param>
        public void DeletePhoneNumber(long PhoneID, int JurisID)
        {
            // This method creates its own DALUtil, yet closes it only when UseGlobalConnection is
            // true, following the same rule as the by-reference methods.
            DALUtil objDAL = new DALUtil();
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                objGcContactsDB.DeletePhoneNumber(ref objDAL, PhoneID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
                if (objDAL != null && objDAL.UseGlobalConnection) objDAL.Close();
            }
        }

        /// <summary>
        /// This method calle GcContactsDB function which returns the details for the specified Contact ID
        /// </summary>
        /// <param name="GcContactID"></param>
        public ZENDATRO.Phoenix.Object.Inspection.GcContacts Select(long GcContactID, int JurisID, short Is2018)
        {
            // Whatever GcContactsDB.Select produces for this ID, jurisdiction and Is2018 flag is
            // passed back directly. The finally runs before the value reaches the caller, but it
            // only clears the local DB object.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                return objGcContactsDB.Select(GcContactID, JurisID, Is2018);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
            }
        }

        /// <summary>
        /// This method calle GcContactsDB function
        /// </summary>
        /// <param name="RegID"></param>
        /// <returns></returns>
        public ZENDATRO.Phoenix.Object.Inspection.GcContactsList SelectByList(long StreetID, string Premise, string AptNo, long RegID, int JurisID, short Is2018)
        {


            // This method takes the same arguments as SelectAllByList; the two differ only in
            // which GcContactsDB method they call.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                return objGcContactsDB.SelectByList(StreetID, Premise, AptNo, RegID, JurisID, Is2018);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Premise = null;
                AptNo = null;
                objGcContactsDB = null;
            }

        }

        /// <summary>
        /// This method calles GcContactsDB function to select without limiting casetype_id
        /// </summary>
        /// <param name="StreetID"></param>
        /// <param name="Premise"></param>
        /// <param name="AptNo"></param>
        /// <param name="RegID"></param>
        /// <param name="JurisID"></param>
        /// <returns></returns>
        public ZENDATRO.Phoenix.Object.Inspection.GcContactsList SelectAllByList(long StreetID, string Premise, string AptNo, long RegID, int JurisID, short Is2018)
        {
            // Clearing Premise and AptNo in the finally affects only the local copies; it does not
            // affect the strings the caller passed in.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                return objGcContactsDB.SelectAllByList(StreetID, Premise, AptNo, RegID, JurisID, Is2018);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Premise = null;
                AptNo = null;
                objGcContactsDB = null;
            }
        }

        /// <summary>
        /// This method selects the additional phone number
        /// </summary>
        /// <param name="StreetID"></param>
        /// <param name="JurisID"></param>
        /// <returns>List<ZENDATRO.Phoenix.Object.Inspection.GCPhoneNumber></returns>
        public List<ZENDATRO.Phoenix.Object.Inspection.GCPhoneNumber> SelectPhoneNumber(long StreetID, int JurisID)
        {
            // Phone numbers are looked up here by street and jurisdiction. SelectPhoneNo below
            // looks them up by AssocId alone.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                return objGcContactsDB.SelectPhoneNumber(StreetID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
            }
        }

        /// <summary>
        /// This method id used to select additional phone numbers for the specified login
        /// </summary>
        /// <param name="AssocId"></param>
        /// <returns>List<ZENDATRO.Phoenix.Object.Inspection.GCPhoneNumber></returns>
        public List<ZENDATRO.Phoenix.Object.Inspection.GCPhoneNumber> SelectPhoneNo(long AssocId)
        {
            // The result comes straight from GcContactsDB.SelectPhoneNo, with no filtering or
            // conversion here.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                return objGcContactsDB.SelectPhoneNo(AssocId);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
            }
        }



        /// <summary>
        /// This method calles GcContatsDB function which will insert new record to GcContacts table.
        /// </summary>		
        public void InsertByList(ZENDATRO.Phoenix.Object.Inspection.GcContactsList objGcContactsList, short Is2018)
        {
            // Each contact is deleted by GCContactID and then inserted again, so an existing
            // contact row is replaced rather than duplicated. Its phone numbers are then inserted
            // without any delete, and this overload writes no relations. For one contact holding
            // two phone numbers, the calls run Delete, Insert, InsertPhoneNumber and
            // InsertPhoneNumber, all on objDALUtil.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                for (int i = 0; i < objGcContactsList.Count; i++)
                {
                    objGcContactsDB.Delete(ref objDALUtil, objGcContactsList[i].GCContactID);
                    objGcContactsDB.Insert(ref objDALUtil, objGcContactsList[i], Is2018);
                    // A null or empty GcPhoneNoList skips the phone loop instead of throwing.
                    if (objGcContactsList[i].GcPhoneNoList != null && objGcContactsList[i].GcPhoneNoList.Count > 0)
                    {
                        for (int j = 0; j < objGcContactsList[i].GcPhoneNoList.Count; j++)
                        {
                            objGcContactsDB.InsertPhoneNumber(ref objDALUtil, objGcContactsList[i].GcPhoneNoList[j]);
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
                // Since this method created objDALUtil itself, this is the only place it can be
                // closed, and that happens only when UseGlobalConnection is set.
                if (objDALUtil != null && objDALUtil.UseGlobalConnection) objDALUtil.Close();
            }
        }
        /// <summary>
        /// This method is used by the web service Synchronization
        /// </summary>
        /// <param name="objGcContactsList"></param>
        public void InsertByList(List<ZENDATRO.Phoenix.Object.Inspection.GcContacts> objGcContactsList, short Is2018)
        {
            // Unlike the GcContactsList overload, this one inserts without deleting first. For
            // each contact the order is: the contact row, then its relations, then its phone
            // numbers, with every step sharing objDALUtil.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                for (int i = 0; i < objGcContactsList.Count; i++)
                {
                    objGcContactsDB.Insert(ref objDALUtil, objGcContactsList[i], Is2018);
                    // Any error from the relation inserts is swallowed inside
                    // InsertContactRelation. The phone numbers for this contact are therefore
                    // still inserted even if a relation fails, and the loop moves on to the next
                    // contact.
                    InsertContactRelation(ref objDALUtil, objGcContactsList[i].ListGcContRelationList);
                    if (objGcContactsList[i].GcPhoneNoList != null && objGcContactsList[i].GcPhoneNoList.Count > 0)
                    {
                        for (int j = 0; j < objGcContactsList[i].GcPhoneNoList.Count; j++)
                        {
                            objGcContactsDB.InsertPhoneNumber(ref objDALUtil, objGcContactsList[i].GcPhoneNoList[j]);
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
                if (objDALUtil != null && objDALUtil.UseGlobalConnection) objDALUtil.Close();
            }
        }

        /// <summary>
        /// Each relation is inserted on the caller's DALUtil, and this method never closes that
        /// DALUtil. Any exception ends the loop and the method returns normally, so entries after
        /// the failing one are skipped and the caller is not told. This includes the
        /// NullReferenceException from a null list at Count, so a contact with no relation list is
        /// accepted.
        /// </summary>
        public void InsertContactRelation(ref DALUtil objDALUtil, ZENDATRO.Phoenix.Object.Inspection.GcContRelationList objGcContRelationList)
        {
            RemoteInspection.DB.GcContRelationDB objGcContRelationDB = new RemoteInspection.DB.GcContRelationDB();
            try
            {
                for (int i = 0; i < objGcContRelationList.Count; i++)
                {
                    objGcContRelationDB.Insert(ref objDALUtil, objGcContRelationList[i]);
                }
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                objGcContRelationDB = null;
                objGcContRelationList = null;
            }
        }

        /// <summary>
        /// This method inserts the contact details
        /// </summary>
        /// <param name="objContacts"></param>
        /// <returns>Inserted Contact ID</returns>
        public long InsertDeviceContact(ZENDATRO.Phoenix.Object.Inspection.GcContacts objContacts, short Is2018)
        {
            DALUtil objDALUtil = new DALUtil();
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            // PhoneID starts at long.MinValue, so that value is returned when the contact has no
            // phone numbers.
            long PhoneID = long.MinValue;
            try
            {
                // Two counter values are drawn for the contact's jurisdiction on the same DALUtil.
                // The first becomes GCContactID and the second becomes RefID. Both are set on
                // objContacts before the contact row is written, so the caller's object carries
                // the new IDs afterward.
                objContacts.GCContactID = ZENDATRO.Global.Helper.ZENDATROCounter.GetCounterID
                    (objContacts.JurisID, ref objDALUtil);
                objContacts.RefID = ZENDATRO.Global.Helper.ZENDATROCounter.GetCounterID(objContacts.JurisID, ref objDALUtil);
                objGcContactsDB.InsertDeviceContact(ref objDALUtil, objContacts, Is2018);
                if (objContacts.GcPhoneNoList != null && objContacts.GcPhoneNoList.Count > 0)
                {
                    foreach (ZENDATRO.Phoenix.Object.Inspection.GCPhoneNumber objGcPhNbr in objContacts.GcPhoneNoList)
                    {
                        // Each phone number is tied to the contact through RefID, not GCContactID.
                        objGcPhNbr.AssocID = objContacts.RefID;
                        // After the loop, PhoneID holds RefID whenever at least one phone number
                        // exists.
                        PhoneID = objGcPhNbr.AssocID;
                        objGcContactsDB.InsertDevicePhoneNo(ref objDALUtil, objGcPhNbr);
                    }
                }
                if (objContacts.ListGcContRelationList != null && objContacts.ListGcContRelationList.Count > 0)
                {
                    for (int i = 0; i < objContacts.ListGcContRelationList.Count; i++)
                    {
                        // Relations, by contrast, are linked through GCContactID. A new
                        // GcContRelationDB is built for each relation, but all of them share
                        // objDALUtil.
                        objContacts.ListGcContRelationList[i].GCContactID = objContacts.GCContactID;
                        RemoteInspection.DB.GcContRelationDB objRelationDB = new RemoteInspection.DB.GcContRelationDB();
                        objRelationDB.Insert(ref objDALUtil, objContacts.ListGcContRelationList[i]);
                    }
                }
                // The value returned is RefID or long.MinValue, not GCContactID. For example, a
                // contact that receives RefID 900 and has two phones returns 900, while a contact
                // with no phones returns long.MinValue.
                return PhoneID;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
                if (objDALUtil != null && objDALUtil.UseGlobalConnection) objDALUtil.Close();
            }
        }

        /// <summary>
        /// This method insert additional phone number for contacts
        /// </summary>
        /// <param name="GcPhoneNoList"></param>
        /// <param name="AssocID"></param>
        public void InsertAdditionalDeviceContact(List<ZENDATRO.Phoenix.Object.Inspection.GCPhoneNumber> GcPhoneNoList, long AssocID)
        {
            DALUtil objDALUtil = new DALUtil();
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                // A null or empty list makes no DB calls; the finally still runs.
                if (GcPhoneNoList != null && GcPhoneNoList.Count > 0)
                {
                    foreach (ZENDATRO.Phoenix.Object.Inspection.GCPhoneNumber objGcPhNbr in GcPhoneNoList)
                    {
                        // A PhoneID of zero or less is treated as a number not yet stored, so it
                        // is inserted under the given AssocID. A positive PhoneID is updated
                        // through the overload that takes no DALUtil. For example, IDs 0 and 42
                        // produce one insert and one update.
                        if (objGcPhNbr.PhoneID <= 0)
                        {
                            // Each inserted number gets a newly created DALUtil. The finally block
                            // sees only the last DALUtil assigned to objDALUtil.
                            objDALUtil = new DALUtil();
                            objGcPhNbr.AssocID = AssocID;
                            objGcContactsDB.InsertDevicePhoneNo(ref objDALUtil, objGcPhNbr);
                        }
                        else
                            objGcContactsDB.UpdateDevicePhoneNumber(objGcPhNbr);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
                if (objDALUtil != null && objDALUtil.UseGlobalConnection) objDALUtil.Close();
            }
        }

        /// <summary>
        /// This method inserts the primary contact for the registration
        /// </summary>
        /// <param name="objContacts"></param>
        /// <returns>Inserted Contact ID</returns>
        public long InsertContactForReg(ZENDATRO.Phoenix.Object.Inspection.GcContacts objContacts, short Is2018)
        {
            // The ID returned comes from GcContactsDB.InsertContactForReg. Unlike
            // InsertDeviceContact, this method draws no counter values and writes no phones or
            // relations.
            DALUtil objDALUtil = new DALUtil();
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                return objGcContactsDB.InsertContactForReg(ref objDALUtil, objContacts, Is2018);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
                if (objDALUtil != null && objDALUtil.UseGlobalConnection) objDALUtil.Close();
            }
        }
        /// <summary>
        /// This method inserts the phone number details for the Registration
        /// </summary>
        /// <param name="objPhoneNumber"></param>
        /// <returns>Ihnserted phone No.</returns>
        public long InsertDevicePhoneNbr(ZENDATRO.Phoenix.Object.Inspection.PhoneNumber objPhoneNumber)
        {
            // This overload returns the long produced by the DB insert, whereas the GCPhoneNumber
            // overload below returns nothing to its caller. Neither overload creates a DALUtil
            // here.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                return objGcContactsDB.InsertDevicePhoneNbr(objPhoneNumber);

            }
            catch (Exception ex)
            {
                throw ex;

            }
            finally
            {
                objGcContactsDB = null;

            }
        }

        /// <summary>
        /// This method inserts the phone details for th econtact
        /// </summary>
        /// <param name="objGcPhoneNumber"></param>
        public void InsertDevicePhoneNbr(ZENDATRO.Phoenix.Object.Inspection.GCPhoneNumber objGcPhoneNumber)
        {
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                objGcContactsDB.InsertDevicePhoneNbr(objGcPhoneNumber);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
            }
        }

        /// <summary>
        /// This method takes the same address keys as SelectByList, but no Is2018 flag, and it
        /// passes a DALUtil it owns to the DB call.
        /// </summary>
        public GcContactsList GetGcContactsByStreetID(long StreetID, string Premise, string AptNo, long RegID,
            int JurisID)
        {
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {


                return objGcContactsDB.GetGcContactsByStreetID(ref objDALUtil, StreetID, Premise, AptNo, RegID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
                if (objDALUtil != null && objDALUtil.UseGlobalConnection) objDALUtil.Close();
            }
        }

        /// <summary>
        /// This method calles GcContactsDB function to update the streetID of the phone number 
        /// when the registration is being synchcornized with the server
        /// </summary>
        /// <param name="RefID"></param>
        public void UpdateServerPhNbrForDelete(long RefID, int JurisID)
        {
            // This update is keyed by RefID and jurisdiction. UpdateServerPhNoForDelete below uses
            // a single PhoneID instead, and both methods open their own DALUtil.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                objGcContactsDB.UpdateServerPhNbrForDelete(ref objDALUtil, RefID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
                if (objDALUtil != null && objDALUtil.UseGlobalConnection) objDALUtil.Close();
            }
        }
        /// <summary>
        /// This method is used to update the server ID for the additional phone number per contact
        /// </summary>
        /// <param name="PhoneID"></param>
        /// <param name="JurisID"></param>
        public void UpdateServerPhNoForDelete(long PhoneID, int JurisID)
        {
            // The update affects one phone entry identified by PhoneID within the jurisdiction,
            // and the connection rule matches the method above.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                objGcContactsDB.UpdateServerPhNoForDelete(ref objDALUtil, PhoneID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
                if (objDALUtil != null && objDALUtil.UseGlobalConnection) objDALUtil.Close();
            }
        }
        /// <summary>
        /// This is the contact counterpart of the two phone methods above. It is keyed by
        /// GcContactID and jurisdiction, and it closes its DALUtil only when UseGlobalConnection is
        /// set.
        /// </summary>
        public void UpdateServerContactForDelete(long GcContactID, int JurisID)
        {
            DALUtil objDALUtil = new DALUtil();
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                objGcContactsDB.UpdateServerContactForDelete(ref objDALUtil, GcContactID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
                if (objDALUtil != null && objDALUtil.UseGlobalConnection) objDALUtil.Close();
            }
        }
        /// <summary>
        /// This method calles GcContactsDB function to delete the phone number for the specified ID
        /// </summary>
        /// <param name="RefID"></param>
        /// <param name="JurisID"></param>
        public void DeleteDevicePhNbr(long RefID, int JurisID)
        {
            // This delete is keyed by RefID, the same key InsertDeviceContact stores as AssocID on
            // each phone number.
            DALUtil objDALUtil = new DALUtil();
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                objGcContactsDB.DeleteDevicePhNbr(ref objDALUtil, RefID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
                if (objDALUtil != null && objDALUtil.UseGlobalConnection) objDALUtil.Close();
            }
        }
        /// <summary>
        /// This method calles GcContactsDB function to delete the contact
        /// </summary>
        /// <param name="GcContactID"></param>
        /// <param name="JurisID"></param>
        public void DeleteDeviceContact(long GcContactID, int JurisID)
        {
            // The contact delete uses GcContactID, and it runs on a DALUtil created here.
            DALUtil objDALUtil = new DALUtil();
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                objGcContactsDB.DeleteDeviceContact(ref objDALUtil, GcContactID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
                if (objDALUtil != null && objDALUtil.UseGlobalConnection) objDALUtil.Close();
            }
        }

        /// <summary>
        /// This method calles GcContactsDB function to determine weather contact list 
        /// is modified or not
        /// </summary>
        /// <returns></returns>
        public bool IsContactListModified()
        {
            // This method takes no arguments, so the answer comes entirely from
            // GcContactsDB.IsContactListModified.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                return objGcContactsDB.IsContactListModified();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
            }
        }

        /// <summary>
        /// This method calles GcContactsDB function to get contact list that will be uploaded 
        /// when synchronizing with the server
        /// </summary>
        /// <returns></returns>
        public ZENDATRO.Phoenix.Object.Inspection.GcContactsList GetContactsToUpload(short Is2018)
        {
            // This method takes only the Is2018 flag and no key; GcContactsDB decides which
            // contacts belong in the returned list.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                return objGcContactsDB.GetContactsToUpload(Is2018);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
            }
        }

        /// <summary>
        /// This method calles GcContactsDB function to get contact list that will be uploaded for the specified 
        /// registration
        /// </summary>
        /// <returns></returns>
        public ZENDATRO.Phoenix.Object.Inspection.GcContactsList GetRegContactsToUpload(long RegID, long StreetID,
             string Premise, string APtNo, short Is2018)
        {
            // The upload set is narrowed to one registration and address through RegID, StreetID,
            // Premise and APtNo. Clearing the strings afterward affects only the local copies.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                return objGcContactsDB.GetRegContactsToUpload(RegID, StreetID, Premise, APtNo, Is2018);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
                Premise = null;
                APtNo = null;
            }
        }

        /// <summary>
        /// This method calles GcContactsDB function which will update last uploaded Column
        /// </summary>
        public void UpdateUploadedContact()
        {
            // No argument selects which contacts are affected; the DB method alone decides which
            // rows it changes.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                objGcContactsDB.UpdateUploadedContact();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
            }
        }

        /// <summary>
        /// This runs the same relation step as InsertDeviceContact, but on its own.
        /// objContacts.GCContactID must already hold the contact's ID, because each relation is
        /// stamped with it before the insert. Unlike InsertContactRelation, an error here is thrown
        /// to the caller, and relations inserted before the failure are not undone by this method.
        /// </summary>
        public void InsertDeviceContctRelation(ZENDATRO.Phoenix.Object.Inspection.GcContacts objContacts)
        {
            DALUtil objDALUtil = new DALUtil();
            RemoteInspection.DB.GcContRelationDB objRelationDB = new RemoteInspection.DB.GcContRelationDB();
            try
            {
                // A null or empty relation list skips the loop, so no insert is attempted.
                if (objContacts.ListGcContRelationList != null && objContacts.ListGcContRelationList.Count > 0)
                {
                    for (int i = 0; i < objContacts.ListGcContRelationList.Count; i++)
                    {
                        objContacts.ListGcContRelationList[i].GCContactID = objContacts.GCContactID;
                        objRelationDB.Insert(ref objDALUtil, objContacts.ListGcContRelationList[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objRelationDB = null;
                if (objDALUtil != null && objDALUtil.UseGlobalConnection) objDALUtil.Close();
            }
        }

        /// <summary>
        /// This method is used to select only primary contact
        /// </summary>
        /// <param name="RegID"></param>
        /// <param name="JurisID"></param>
        public ZENDATRO.Phoenix.Object.Inspection.GcContacts SelectOnlyPrimaryContact(long RegID, int JurisID)
        {
            // The lookup is keyed only by RegID and jurisdiction, with no address or Is2018 flag.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            try
            {
                return objGcContactsDB.SelectOnlyPrimaryContact(RegID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
            }
        }

        /// <summary>
        /// This method is used to update the notice to ID
        /// </summary>
        /// <param name="Refid"></param>
        public void UpdateNoticeToID(long Refid, long RegID)
        {
            // Refid and RegID are passed unchanged to the DB layer, together with a DALUtil
            // created here. That DALUtil is closed afterward only if UseGlobalConnection is set.
            RemoteInspection.DB.GcContactsDB objGcContactsDB = new RemoteInspection.DB.GcContactsDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                objGcContactsDB.UpdateNoticeToID(ref objDALUtil, Refid, RegID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objGcContactsDB = null;
                if (objDALUtil != null && objDALUtil.UseGlobalConnection) objDALUtil.Close();
            }
        }
    }
}
