/*
 * Loads the primary contact for one RegID and jurisdiction from GcContacts, along with its
 * relation links and phone numbers, and can change which contacts carry the notice flag for a
 * RegID. SelectOnlyPrimaryContact runs three reads in order. It reads the contact row, joined to
 * Coded for a state description. It then calls GetContactNameRelation for the contact's relations.
 * Last, it queries PhoneNumber by the contact's RefID. The contact row must be read first, because
 * both later steps key on the GCContactID and RefID it fills in. UpdateNoticeToID runs two UPDATE
 * statements on the caller's DALUtil in a fixed order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;

namespace RemoteInspection.DB
{
    public partial class GcContactsDB
    {
        /// <summary>
        /// Returns null when no matching contact row is found. Any exception in the method is
        /// caught and dropped, so a failure also shows up as null or as a partly filled contact.
        /// </summary>
        public GcContacts SelectOnlyPrimaryContact(long RegID, int JurisID)
        {
            GcContacts objGcContacts = null;
            DALUtil objDAL = new DALUtil();
            IDataReader dr = null;
            GCPhoneNumber objphnconloc = null;
            string strSQL = string.Empty;
            string strColList = string.Empty;
            try
            {
                // Every reader ordinal below is a position in this list, counted from 0 at
                // GC.GCContactID. Adding, removing or reordering a column shifts every later
                // mapping.
                strColList = " GC.GCContactID  , GC.JurisID      ,  GC.StreetID     ,GC.Premise      ,  GC.AptNo        , GC.ProductID    ,  GC.RefType      ,  GC.RefID        ,";
                strColList += " GC.Relation     , GC.RelationDescr    , GC.OrderNo      , GC.NameTitle    , GC.FirstName    ,  GC.MiddleName   , GC.LastName     , GC.NameSuffix   ,";
                strColList += " GC.FullName, GC.NameStreetID   , GC.NamePremisNo , GC.NameAptNo    , GC.NameAddress1 , GC.NameAddress2 , GC.NameCity     ,GC.NameState    , GC.NameZip      , GC.DOBDttm      ,";
                strColList += " GC.Sex   , GC.Race         , GC.Email        , GC.IsRcvEmail   , GC.Notes        ,GC.IsActive     , GC.InActiveDttm , GC.CreatedPFID  , GC.CreatedDttm  ,  GC.ModifiedPFID , GC.ModifiedDttm  , GC.Custom1, GC.IsNotshared , GC.DeviceDB , C.Description ,  ";
                strColList += " GC.SSNo ,GC.IsPaper,GC.IsPrimaryContact ";
                // RegID and JurisID are written into the SQL text as numbers. The left outer join
                // keeps the contact row even when no Coded row matches its trimmed NameState.
                strSQL = " Select " + strColList + " From GcContacts GC left outer join Coded C on trim(GC.NameState) = trim(C.CodeValue) and C.CodeID = 2009 Where GC.IsPrimaryContact == 1 and GC.RegID = " + RegID.ToString() + " and GC.JurisID = " + JurisID.ToString();
                dr = objDAL.GetCursor(strSQL);
                if (dr != null)
                {
                    // Only the first returned row is used, even if several rows match.
                    if (dr.Read())
                    {
                        objGcContacts = new GcContacts();
                        // A column is copied only when DALUtil.IsValueNull returns true for it;
                        // otherwise the property keeps its starting value.
                        if (DALUtil.IsValueNull(dr.GetValue(0)))
                        {
                            objGcContacts.GCContactID = dr.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(1)))
                        {
                            objGcContacts.JurisID = dr.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(2)))
                        {
                            objGcContacts.StreetID = dr.GetInt64(2);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(3)))
                        {
                            objGcContacts.Premise = dr.GetString(3);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(4)))
                        {
                            objGcContacts.AptNo = dr.GetString(4);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(5)))
                        {
                            objGcContacts.ProductID = dr.GetInt32(5);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(6)))
                        {
                            // The typed getters (GetInt16, GetInt32, GetInt64) must match the
                            // column's stored type, or the reader throws. Such an error is then
                            // dropped by the outer catch, and the contact comes back partly
                            // filled.
                            objGcContacts.RefType = dr.GetInt16(6);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(7)))
                        {
                            objGcContacts.RefID = dr.GetInt64(7);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(8)))
                        {
                            objGcContacts.Relation = dr.GetString(8);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(9)))
                        {
                            objGcContacts.RelationDescription = dr.GetString(9);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(10)))
                        {
                            objGcContacts.OrderNo = dr.GetInt16(10);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(11)))
                        {
                            objGcContacts.NameTitle = dr.GetString(11);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(12)))
                        {
                            objGcContacts.FirstName = dr.GetString(12);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(13)))
                        {
                            objGcContacts.MiddleName = dr.GetString(13);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(14)))
                        {
                            objGcContacts.LastName = dr.GetString(14);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(15)))
                        {
                            objGcContacts.NameSuffix = dr.GetString(15);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(16)))
                        {
                            objGcContacts.FullName = dr.GetString(16);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(17)))
                        {
                            objGcContacts.NameStreetID = dr.GetInt64(17);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(18)))
                        {
                            objGcContacts.NamePremisNo = dr.GetString(18);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(19)))
                        {
                            objGcContacts.NameAptNo = dr.GetString(19);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(20)))
                        {
                            objGcContacts.NameAddress1 = dr.GetString(20);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(21)))
                        {
                            objGcContacts.NameAddress2 = dr.GetString(21);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(22)))
                        {
                            objGcContacts.NameCity = dr.GetString(22);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(23)))
                        {
                            objGcContacts.NameState = dr.GetString(23);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(24)))
                        {
                            objGcContacts.NameZip = dr.GetString(24);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(25)))
                        {
                            objGcContacts.DOBDttm = Convert.ToDateTime(dr.GetValue(25));
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(26)))
                        {
                            objGcContacts.Gender = dr.GetString(26);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(27)))
                        {
                            objGcContacts.Race = dr.GetString(27);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(28)))
                        {
                            objGcContacts.Email = dr.GetString(28);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(29)))
                        {
                            objGcContacts.IsRcvEmail = dr.GetInt16(29);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(30)))
                        {
                            objGcContacts.Notes = dr.GetString(30);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(31)))
                        {
                            // IsActive is read as a 16-bit number and stored as its text, so a
                            // stored 1 becomes "1".
                            objGcContacts.IsActive = Convert.ToString(dr.GetInt16(31));
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(32)))
                        {
                            objGcContacts.InActiveDttm = Convert.ToDateTime(dr.GetValue(32));
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(33)))
                        {
                            objGcContacts.CreatedPFID = dr.GetInt64(33);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(34)))
                        {
                            objGcContacts.CreatedDttm = Convert.ToDateTime(dr.GetValue(34));
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(35)))
                        {
                            objGcContacts.ModifiedPFID = dr.GetInt64(35);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(36)))
                        {
                            objGcContacts.ModifiedDttm = Convert.ToDateTime(dr.GetValue(36));
                        }
                        // These reads are positional. Position 37 (GC.Custom1) is not read, 38 is
                        // GC.IsNotshared and 39 is GC.DeviceDB.
                        if (DALUtil.IsValueNull(dr.GetValue(38)))
                        {
                            objGcContacts.IsNotShared = dr.GetInt16(38);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(39)))
                        {
                            objGcContacts.IsDeviceDB = dr.GetInt16(39);
                        }
                        // Position 40 is C.Description from the Coded join, so Custom1 receives
                        // that description, or keeps its starting value when the join found no
                        // row.
                        if (DALUtil.IsValueNull(dr.GetValue(40)))
                        {
                            objGcContacts.Custom1 = dr.GetString(40);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(41)))
                        {
                            objGcContacts.SSNo = dr.GetString(41);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(42)))
                        {
                            objGcContacts.IsPaper = dr.GetInt16(42);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(43)))
                        {
                            objGcContacts.IsPrimaryContact = dr.GetInt16(43);
                        }


                        // The same two string variables are reused to build the phone query once
                        // the contact row has been mapped.
                        strSQL = string.Empty;
                        strColList = string.Empty;

                        strColList = " PH.PhoneID  , PH.JurisID     , PH.AssocType   , PH.AssocID     ,  PH.PhoneType   , PH.PhoneNbr    , PH.CreatedPFID , PH.CreatedDttm , PH.ModifiedPFID , PH.ModifiedDttm, ";
                        strColList += " PH.Extension   , PH.ProductID   , PH.OrderNo     , PH.Carrier     , PH.IsRcvTxt    , PH.Notes       , PH.IsActive    ,PH.InActiveDttm, PH.AssocSeq   ,c.Description , PH.DeviceDB";
                        // Phones are matched on AssocID equal to the contact's RefID, not its
                        // GCContactID, and rows with DeviceDB 3 are left out. They are listed in
                        // OrderNo order, and the Coded join on PhoneType adds a type description.
                        strSQL = " Select " + strColList + " From PhoneNumber PH LEFT OUTER JOIN coded c on c.codevalue = PH.PhoneType and c.CodeID = 1082 and c.JurisID = PH.JurisID " +
                                 " where PH.DeviceDB != 3 and PH.AssocID = " + objGcContacts.RefID.ToString() + " and PH.JurisID = " + JurisID.ToString() + " Order by OrderNo";

                        try
                        {
                            // Relations are loaded with the same DALUtil that ran the contact
                            // query, before that variable is replaced for the phone query.
                            objGcContacts.ListGcContRelationList = GetContactNameRelation(ref objDAL, objGcContacts.GCContactID);
                            // When at least one relation exists, RelationDescription is replaced
                            // by a comma-joined list of their RelationDescr values. For example
                            // "Owner" and "Tenant" give "Owner,Tenant". With no relations, the
                            // value read from position 9 stays.
                            if (objGcContacts.ListGcContRelationList != null &&  objGcContacts.ListGcContRelationList.Count > 0)
                            {
                                objGcContacts.RelationDescription = "";
                                for (int i = 0; i < objGcContacts.ListGcContRelationList.Count; i++)
                                {
                                    // The first entry is taken without a separator so the result
                                    // has no leading comma.
                                    if (i == 0)
                                    {
                                        objGcContacts.RelationDescription = objGcContacts.ListGcContRelationList[i].RelationDescr;
                                    }
                                    else
                                    {
                                        objGcContacts.RelationDescription = objGcContacts.RelationDescription + "," + objGcContacts.ListGcContRelationList[i].RelationDescr;
                                    }
                                }
                            }



                        }
                        catch (Exception e)
                        {
                            throw e;
                        }

                        // The phone query runs on a new DALUtil, and the later close check reads
                        // UseGlobalConnection from this new instance.
                        objDAL = new DALUtil();
                        dr = objDAL.GetCursor(strSQL);
                        if (dr != null)
                        {
                            // Every phone row is mapped into its own GCPhoneNumber and added to
                            // the contact's GcPhoneNoList, in the order the query returns them.
                            while (dr.Read())
                            {
                                objphnconloc = new GCPhoneNumber();
                                if (DALUtil.IsValueNull(dr.GetValue(0)))
                                {
                                    objphnconloc.PhoneID = dr.GetInt64(0);
                                }
                                if (DALUtil.IsValueNull(dr.GetValue(1)))
                                {
                                    objphnconloc.JurisID = dr.GetInt32(1);
                                }
                                if (DALUtil.IsValueNull(dr.GetValue(2)))
                                {
                                    objphnconloc.AssocType = dr.GetString(2);
                                }
                                if (DALUtil.IsValueNull(dr.GetValue(3)))
                                {
                                    objphnconloc.AssocID = dr.GetInt64(3);
                                }
                                if (DALUtil.IsValueNull(dr.GetValue(4)))
                                {
                                    objphnconloc.PhoneType = dr.GetString(4);
                                }
                                if (DALUtil.IsValueNull(dr.GetValue(5)))
                                {
                                    objphnconloc.PhoneNbr = dr.GetString(5);
                                }
                                if (DALUtil.IsValueNull(dr.GetValue(6)))
                                {
                                    objphnconloc.CreatedPFID = dr.GetInt64(6);
                                }
                                if (DALUtil.IsValueNull(dr.GetValue(7)))
                                {
                                    objphnconloc.CreatedDttm = Convert.ToDateTime(dr.GetValue(7));
                                }
                                if (DALUtil.IsValueNull(dr.GetValue(8)))
                                {
                                    objphnconloc.ModifiedPFID = dr.GetInt64(8);
                                }
                                if (DALUtil.IsValueNull(dr.GetValue(9)))
                                {
                                    objphnconloc.ModifiedDttm = Convert.ToDateTime(dr.GetValue(9));
                                }
                                if (DALUtil.IsValueNull(dr.GetValue(10)))
                                {
                                    objphnconloc.Extension = dr.GetString(10);
                                }
                                if (DALUtil.IsValueNull(dr.GetValue(11)))
                                {
                                    objphnconloc.ProductID = dr.GetInt32(11);
                                }
                                if (DALUtil.IsValueNull(dr.GetValue(12)))
                                {
                                    objphnconloc.OrderNo = dr.GetInt16(12);
                                }
                                if (DALUtil.IsValueNull(dr.GetValue(13)))
                                {
                                    objphnconloc.Carrier = dr.GetString(13);
                                }
                                if (DALUtil.IsValueNull(dr.GetValue(14)))
                                {
                                    objphnconloc.IsRcvTxt = dr.GetInt16(14);
                                }
                                if (DALUtil.IsValueNull(dr.GetValue(15)))
                                {
                                    objphnconloc.Notes = dr.GetString(15);
                                }
                                if (DALUtil.IsValueNull(dr.GetValue(16)))
                                {
                                    objphnconloc.IsActive = dr.GetInt16(16);
                                }
                                if (DALUtil.IsValueNull(dr.GetValue(17)))
                                {
                                    objphnconloc.InActiveDttm = Convert.ToDateTime(dr.GetValue(17));
                                }
                                if (DALUtil.IsValueNull(dr.GetValue(18)))
                                {
                                    objphnconloc.AssocSeq = dr.GetInt16(18);
                                }

                                if (DALUtil.IsValueNull(dr.GetValue(19)))
                                {
                                    objphnconloc.PhoneTypeDesc = dr.GetString(19);
                                }

                                // Position 20 is PH.DeviceDB. Any row that reaches here has a
                                // DeviceDB other than 3, because the query filtered those out.
                                if (DALUtil.IsValueNull(dr.GetValue(20)))
                                {
                                    objphnconloc.IsDeviceDB = dr.GetInt16(20);
                                }

                                objGcContacts.GcPhoneNoList.Add(objphnconloc);
                            }
                        }
                        objphnconloc = null;




                        // This check covers the phone reader only. The reader from the contact
                        // query was replaced when dr was reassigned and is not closed here.
                        if (objDAL.UseGlobalConnection && dr != null)
                        {
                            if (!dr.IsClosed)
                            {
                                dr.Close();

                            }
                        }
                    }

                }

            }
            catch (Exception ex)
            {

            }
            // Returns null when the contact query found no row. Otherwise the contact comes back
            // with relations and phones filled as far as the steps got before any error.
            return objGcContacts;
        }

        /// <summary>
        /// Moves the notice flag for a RegID onto the contacts whose RefID matches. It runs on the
        /// caller's DALUtil and opens no transaction of its own.
        /// </summary>
        public void UpdateNoticeToID(ref DALUtil objDAL, long RefID, long Regid)
        {
            StringBuilder strBuilder = null;

            try
            {

                // Clears IsNoticeID for every contact under this RegID first. Running the two
                // statements in the other order would also clear the rows that the second
                // statement sets.
                strBuilder = new StringBuilder("update GcContacts set IsNoticeID=0 where RegID=" + Regid.ToString());
                objDAL.Update(strBuilder.ToString());

                // After both statements succeed, only rows under this RegID whose RefID matches
                // have IsNoticeID set to 1. If this statement fails, the clear above has already
                // run.
                strBuilder = new StringBuilder("update GcContacts set IsNoticeID=1 where RefID=" + RefID.ToString() + " and RegID=" + Regid.ToString());
                objDAL.Update(strBuilder.ToString());

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strBuilder = null;

            }
        }
    }
}
