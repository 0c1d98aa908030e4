/*
 * Copies inspection objects held on the device (contacts with their phone numbers and relations,
 * images, permit inspections and their reasons, hydrants, hydrant tests and registration packets)
 * into web-service types, one ConvertToWS overload per type, mostly property by property. The
 * overloads call each other. The contact conversion converts its phone and relation lists, and the
 * packet conversion converts about twenty child lists and objects through the overload that
 * matches each element's type. Most overloads return null for null input and also return null,
 * after logging, when a step throws. Several of them turn the record's IsDeviceDB status into a
 * one-letter cMode on the outgoing object.
 */
using System;

namespace RemoteInspection.WSInterface
{
    public partial class WSObjectExchangeMgr
    {
        /// <summary>
        /// Builds a web-service contact from a device contact. It copies the scalar fields, sets
        /// cMode from the device status, then converts the phone list and the relation list element
        /// by element. If any step outside the phone conversions throws, the whole contact comes
        /// back as null instead of a partly filled one.
        /// </summary>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.GcContacts ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.GcContacts objGcContacts)
        {
            // A null input returns null before the try, so nothing is logged. The caller gets the
            // same null it gets after a logged failure and cannot tell the two apart.
            if (objGcContacts == null)
            {
                return null;
            }
            try
            {
                // Only the properties assigned below are set. Any other property of the
                // web-service type keeps its default value.
                RemoteInspection.WSInterface.Android.phone.elnevex.com.GcContacts objGcContactsWS = new RemoteInspection.WSInterface.Android.phone.elnevex.com.GcContacts();
                objGcContactsWS.GCContactID = objGcContacts.GCContactID;
                objGcContactsWS.NameId = objGcContacts.NameID;
                objGcContactsWS.JurisID = objGcContacts.JurisID;
                objGcContactsWS.StreetID = objGcContacts.StreetID;
                objGcContactsWS.Premise = objGcContacts.Premise;
                objGcContactsWS.AptNo = objGcContacts.AptNo;
                objGcContactsWS.ProductID = objGcContacts.ProductID;
                objGcContactsWS.RefType = objGcContacts.RefType;
                objGcContactsWS.RefID = objGcContacts.RefID;
                objGcContactsWS.OrderNo = objGcContacts.OrderNo;
                objGcContactsWS.NameTitle = objGcContacts.NameTitle;
                objGcContactsWS.FirstName = objGcContacts.FirstName;
                objGcContactsWS.MiddleName = objGcContacts.MiddleName;
                objGcContactsWS.LastName = objGcContacts.LastName;
                objGcContactsWS.NameSuffix = objGcContacts.NameSuffix;
                objGcContactsWS.FullName = objGcContacts.FullName;
                objGcContactsWS.NameStreetID = objGcContacts.NameStreetID;
                objGcContactsWS.NamePremisNo = objGcContacts.NamePremisNo;
                objGcContactsWS.NameAptNo = objGcContacts.NameAptNo;
                objGcContactsWS.NameAddress1 = objGcContacts.NameAddress1;
                objGcContactsWS.NameAddress2 = objGcContacts.NameAddress2;
                objGcContactsWS.NameCity = objGcContacts.NameCity;
                objGcContactsWS.NameState = objGcContacts.NameState;
                objGcContactsWS.NameZip = objGcContacts.NameZip;
                objGcContactsWS.DOBDttm = objGcContacts.DOBDttm;
                objGcContactsWS.Gender = objGcContacts.Gender;
                objGcContactsWS.Race = objGcContacts.Race;
                objGcContactsWS.Email = objGcContacts.Email;
                objGcContactsWS.IsRcvEmail = objGcContacts.IsRcvEmail;
                objGcContactsWS.Notes = objGcContacts.Notes;
                objGcContactsWS.IsActive = objGcContacts.IsActive;
                objGcContactsWS.InActiveDttm = objGcContacts.InActiveDttm;
                objGcContactsWS.CreatedPFID = objGcContacts.CreatedPFID;
                objGcContactsWS.CreatedDttm = objGcContacts.CreatedDttm;
                objGcContactsWS.ModifiedPFID = objGcContacts.ModifiedPFID;
                objGcContactsWS.ModifiedDttm = objGcContacts.ModifiedDttm;
                objGcContactsWS.Custom1 = objGcContacts.Custom1;
                objGcContactsWS.IsKGIS = objGcContacts.IsNotShared.ToString();
                objGcContactsWS.IsNotShared = objGcContacts.IsNotShared;
                objGcContactsWS.Custom1 = objGcContacts.Custom1;
                objGcContactsWS.IsPrimaryContact = objGcContacts.IsPrimaryContact;
                objGcContactsWS.SSNo = objGcContacts.SSNo;
                objGcContactsWS.IsPaper = objGcContacts.IsPaper;
                objGcContactsWS.PhoneNbr = objGcContacts.PhoneNbr;
                objGcContactsWS.AltPhoneNbr = objGcContacts.AltPhoneNbr;
                objGcContactsWS.RegID = objGcContacts.RegID;
                objGcContactsWS.IsNoticeID = objGcContacts.IsNoticeID;
                objGcContactsWS.VerifiedBy = objGcContacts.VerifiedBy;
                objGcContactsWS.VerifiedDttm = objGcContacts.VerifiedDttm;
                // Maps the device status to a change letter: DELETE gives 'D', UPDATE gives 'C'
                // and ADD gives 'A'. Any other status value matches none of the branches and
                // leaves cMode unassigned. Convert.ToChar on a one-character string returns that
                // character.
                if (objGcContacts.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.DELETE)
                {
                    objGcContactsWS.cMode = Convert.ToChar("D");
                }
                else if (objGcContacts.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.UPDATE)
                {
                    objGcContactsWS.cMode = Convert.ToChar("C");
                }
                else if (objGcContacts.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.ADD)
                {
                    objGcContactsWS.cMode = Convert.ToChar("A");
                }

                // A null or empty phone list leaves GcPhoneNoList unassigned rather than creating
                // a zero-length array. For example, a contact with Count 0 phones sends no array
                // at all.
                if (objGcContacts.GcPhoneNoList != null && objGcContacts.GcPhoneNoList.Count > 0)
                {
                    // The array is sized to the list's Count and filled by index, so the phone at
                    // list position i lands at array position i and the order is kept.
                    objGcContactsWS.GcPhoneNoList = new RemoteInspection.WSInterface.Android.phone.elnevex.com.GCPhoneNumber[objGcContacts.GcPhoneNoList.Count];
                    for (int i = 0; i < objGcContacts.GcPhoneNoList.Count; i++)
                    {
                        // The phone conversion catches its own exceptions and returns null. A
                        // failing phone therefore leaves a null slot at its index and does not
                        // fail the contact. For example, with three phones where the second
                        // throws, the array holds the first, null, then the third.
                        objGcContactsWS.GcPhoneNoList[i] = ConvertToWS(objGcContacts.GcPhoneNoList[i]);
                    }
                }
                // The relations come from ListGcContRelationList and go into GcContRelationList.
                // The names differ between the two types, so both sides must be kept in step when
                // either one is renamed.
                if (objGcContacts.ListGcContRelationList != null && objGcContacts.ListGcContRelationList.Count > 0)
                {
                    objGcContactsWS.GcContRelationList = new RemoteInspection.WSInterface.Android.phone.elnevex.com.GcContRelation[objGcContacts.ListGcContRelationList.Count];
                    for (int i = 0; i < objGcContacts.ListGcContRelationList.Count; i++)
                    {
                        // The relation conversion has no try/catch of its own. An exception raised
                        // while copying a relation reaches the catch below, and the entire contact
                        // becomes null.
                        objGcContactsWS.GcContRelationList[i] = ConvertToWS(objGcContacts.ListGcContRelationList[i]);
                    }
                }
                return objGcContactsWS;
            }
            catch (Exception ex)
            {
                // Logs the exception and returns null. The phone and relation work already done
                // for this contact is discarded.
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// Copies a contact relation field by field. Unlike the neighbouring overloads it has no
        /// try/catch, so any exception from a property getter or setter goes to the caller. Inside
        /// the contact conversion, that caller's catch turns the whole contact into null. A null
        /// input still returns null.
        /// </summary>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.GcContRelation ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.GcContRelation objGcContRelation)
        {
            if (objGcContRelation == null)
            {
                return null;
            }
            RemoteInspection.WSInterface.Android.phone.elnevex.com.GcContRelation objGcContRelationWS = new RemoteInspection.WSInterface.Android.phone.elnevex.com.GcContRelation();
            objGcContRelationWS.GcContRelationID = objGcContRelation.GcContRelationID;
            objGcContRelationWS.JurisID = objGcContRelation.JurisID;
            objGcContRelationWS.GCContactID = objGcContRelation.GCContactID;
            objGcContRelationWS.Relation = objGcContRelation.Relation;
            objGcContRelationWS.RelationDescr = objGcContRelation.RelationDescr;
            objGcContRelationWS.CreatedPFID = objGcContRelation.CreatedPFID;
            objGcContRelationWS.CreatedDttm = objGcContRelation.CreatedDttm;
            return objGcContRelationWS;
        }
        /// <summary>
        /// Copies one phone number and sets its cMode from the device status, using the same letter
        /// mapping as the contact. A failure is logged and yields null, which leaves a null element
        /// in the contact's phone array.
        /// </summary>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.GCPhoneNumber ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.GCPhoneNumber objGCPhoneNumber)
        {
            if (objGCPhoneNumber == null)
            {
                return null;
            }
            try
            {
                RemoteInspection.WSInterface.Android.phone.elnevex.com.GCPhoneNumber objGCPhoneNumberWS = new RemoteInspection.WSInterface.Android.phone.elnevex.com.GCPhoneNumber();
                objGCPhoneNumberWS.PhoneID = objGCPhoneNumber.PhoneID;
                objGCPhoneNumberWS.JurisID = objGCPhoneNumber.JurisID;
                objGCPhoneNumberWS.AssocType = objGCPhoneNumber.AssocType;
                objGCPhoneNumberWS.AssocID = objGCPhoneNumber.AssocID;
                objGCPhoneNumberWS.AssocSeq = objGCPhoneNumber.AssocSeq;
                objGCPhoneNumberWS.PhoneType = objGCPhoneNumber.PhoneType;
                objGCPhoneNumberWS.PhoneNbr = objGCPhoneNumber.PhoneNbr;
                objGCPhoneNumberWS.CreatedPFID = objGCPhoneNumber.CreatedPFID;
                objGCPhoneNumberWS.CreatedDttm = objGCPhoneNumber.CreatedDttm;
                objGCPhoneNumberWS.ModifiedPFID = objGCPhoneNumber.ModifiedPFID;
                objGCPhoneNumberWS.ModifiedDttm = objGCPhoneNumber.ModifiedDttm;
                objGCPhoneNumberWS.Extension = objGCPhoneNumber.Extension;
                objGCPhoneNumberWS.ProductID = objGCPhoneNumber.ProductID;
                objGCPhoneNumberWS.OrderNo = objGCPhoneNumber.OrderNo;
                objGCPhoneNumberWS.Carrier = objGCPhoneNumber.Carrier;
                objGCPhoneNumberWS.IsRcvTxt = objGCPhoneNumber.IsRcvTxt;
                objGCPhoneNumberWS.Notes = objGCPhoneNumber.Notes;
                objGCPhoneNumberWS.IsActive = objGCPhoneNumber.IsActive;
                objGCPhoneNumberWS.InActiveDttm = objGCPhoneNumber.InActiveDttm;
                // DELETE gives 'D', UPDATE gives 'C' and ADD gives 'A'. A status outside these
                // three leaves cMode unassigned.
                if (objGCPhoneNumber.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.DELETE)
                {
                    objGCPhoneNumberWS.cMode = Convert.ToChar("D");
                }
                else if (objGCPhoneNumber.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.UPDATE)
                {
                    objGCPhoneNumberWS.cMode = Convert.ToChar("C");
                }
                else if (objGCPhoneNumber.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.ADD)
                {
                    objGCPhoneNumberWS.cMode = Convert.ToChar("A");
                }
                return objGCPhoneNumberWS;
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// Builds a web-service image record and fills its binary ImageData from one of three
        /// sources. Unlike the other overloads, the null check sits inside the try; a null input
        /// still returns null and writes no log lines.
        /// </summary>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.ZENDATROImageStore ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.ZENDATROImageStore objZENDATROImageStore)
        {
            try
            {
                if (objZENDATROImageStore == null)
                {
                    return null;
                }
                // Written only for non-null input. A matching completion line appears below only
                // when the conversion does not throw, so a start line without a completion line in
                // the log marks a failed conversion.
                Belrinia.Global.Device.State.ZENDATROLog.Debug("Image upload conversion started to upload");
                RemoteInspection.WSInterface.Android.phone.elnevex.com.ZENDATROImageStore objZENDATROImageStoreWS = new RemoteInspection.WSInterface.Android.phone.elnevex.com.ZENDATROImageStore();
                objZENDATROImageStoreWS.ImgID = objZENDATROImageStore.ImgID;
                objZENDATROImageStoreWS.JurisID = objZENDATROImageStore.JurisID;
                objZENDATROImageStoreWS.IsActive = objZENDATROImageStore.IsActive;
                objZENDATROImageStoreWS.RefType = objZENDATROImageStore.RefType;
                objZENDATROImageStoreWS.RefSeqNo = objZENDATROImageStore.RefSeqNo;
                objZENDATROImageStoreWS.ImgType = objZENDATROImageStore.ImgType;
                objZENDATROImageStoreWS.ImageDttm = objZENDATROImageStore.ImageDttm;
                objZENDATROImageStoreWS.ImageFileName = objZENDATROImageStore.ImageFileName;
                objZENDATROImageStoreWS.RefID = objZENDATROImageStore.RefID;
                // Source priority: an existing byte array wins. Otherwise the string ImageData is
                // tried first as a file path and, if no such file exists, as Base64 text. If both
                // ImageBytesData and the string are null or empty, the outgoing ImageData is never
                // assigned.
                if (objZENDATROImageStore.ImageBytesData != null)
                {
                    // The array is assigned as it is, not copied, so the outgoing object and the
                    // device object refer to the same byte array.
                    objZENDATROImageStoreWS.ImageData = objZENDATROImageStore.ImageBytesData;
                }
                else if (!string.IsNullOrEmpty(objZENDATROImageStore.ImageData))
                {
                    // File.Exists returns false for a path it cannot check as well as for a
                    // missing file. Any string that is not an existing file falls through to the
                    // Base64 branch.
                    if (System.IO.File.Exists(objZENDATROImageStore.ImageData))
                    {
                        // ReadAllBytes loads the whole file into memory at once. An I/O error
                        // here, such as the file being locked, is caught below and makes the whole
                        // image conversion return null.
                        byte[] ImageData = System.IO.File.ReadAllBytes(objZENDATROImageStore.ImageData);
                        // An existing but empty file gives a zero-length array, and this check
                        // leaves the outgoing ImageData unassigned in that case.
                        if (ImageData != null && ImageData.Length > 0)
                        {
                            objZENDATROImageStoreWS.ImageData = ImageData;
                        }
                    }
                    else if (!string.IsNullOrEmpty(objZENDATROImageStore.ImageData) && objZENDATROImageStore.ImageData != null)
                    {
                        // The string is decoded as Base64. For example, an 8-character Base64
                        // string decodes to at most 6 bytes. Text that is neither an existing path
                        // nor valid Base64 makes FromBase64String throw a FormatException. The
                        // catch below turns that into a null result, so a stray path to a deleted
                        // file yields null instead of an image without data.
                        objZENDATROImageStoreWS.ImageData = Convert.FromBase64String(objZENDATROImageStore.ImageData);
                    }
                }

                Belrinia.Global.Device.State.ZENDATROLog.Debug("Image upload conversion started to completed");
                // Reached only after every copy and decode step has finished without throwing.
                return objZENDATROImageStoreWS;
            }
            catch (Exception ex)
            {
                // The packet conversion relies on this. A bad image gives a null
                // objZENDATROImageStore in the packet instead of failing the whole packet.
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// Copies a permit inspection field by field. The one conversion that does more than copy a
        /// value is the re-inspection date, which goes through Convert.ToDateTime. An exception
        /// there or anywhere else is logged and the method returns null.
        /// </summary>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.InsPermitInspection ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.InsPermitInspection objInsPermitInspection)
        {
            if (objInsPermitInspection == null)
            {
                return null;
            }
            try
            {
                RemoteInspection.WSInterface.Android.phone.elnevex.com.InsPermitInspection objInsPermitInspectionWS = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsPermitInspection();
                objInsPermitInspectionWS.PermitInspectionID = objInsPermitInspection.PermitInspectionID;
                objInsPermitInspectionWS.PermitID = objInsPermitInspection.PermitID;
                objInsPermitInspectionWS.JurisID = objInsPermitInspection.JurisID;
                objInsPermitInspectionWS.SeqNo = objInsPermitInspection.SeqNo;
                objInsPermitInspectionWS.IsNew = objInsPermitInspection.IsNew;
                objInsPermitInspectionWS.IsFinal = objInsPermitInspection.IsFinal;
                objInsPermitInspectionWS.ReqForDttm = objInsPermitInspection.ReqForDttm;
                objInsPermitInspectionWS.ReqOnDttm = objInsPermitInspection.ReqOnDttm;
                objInsPermitInspectionWS.ReqName = objInsPermitInspection.ReqName;
                objInsPermitInspectionWS.ScheduledDttm = objInsPermitInspection.ScheduledDttm;
                objInsPermitInspectionWS.AssignedPFID = objInsPermitInspection.AssignedPFID;
                objInsPermitInspectionWS.PerformedPFID = objInsPermitInspection.PerformedPFID;
                objInsPermitInspectionWS.StartDttm = objInsPermitInspection.StartDttm;
                objInsPermitInspectionWS.EndDttm = objInsPermitInspection.EndDttm;
                objInsPermitInspectionWS.IsPass = objInsPermitInspection.IsPass;
                objInsPermitInspectionWS.Notes = objInsPermitInspection.Notes;
                objInsPermitInspectionWS.CreatedDttm = objInsPermitInspection.CreatedDttm;
                objInsPermitInspectionWS.ModifiedPFID = objInsPermitInspection.ModifiedPFID;
                objInsPermitInspectionWS.CreatedPFID = objInsPermitInspection.CreatedPFID;
                objInsPermitInspectionWS.ModifiedDttm = objInsPermitInspection.ModifiedDttm;
                objInsPermitInspectionWS.Custom1 = objInsPermitInspection.Custom1;
                // The device property InsName feeds the differently named InspectionName on the
                // web-service side.
                objInsPermitInspectionWS.InspectionName = objInsPermitInspection.InsName;
                objInsPermitInspectionWS.Reason = objInsPermitInspection.Reason;

                objInsPermitInspectionWS.InsZone = objInsPermitInspection.InsZone;
                // Convert.ToDateTime turns a null value into DateTime.MinValue, so an inspection
                // without a re-inspection date is sent with that minimum date. A value it cannot
                // convert throws, and the catch returns null for the whole inspection.
                objInsPermitInspectionWS.ReInsDttm = Convert.ToDateTime(objInsPermitInspection.ReInsDttm);
                return objInsPermitInspectionWS;
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Plain field-by-field copy of a permit inspection reason. It has no status letter and no
        /// child objects. The result is null for null input or after a logged exception.
        /// </summary>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.InsPermitInsReason ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.InsPermitInsReason objInsPermitInsReason)
        {
            if (objInsPermitInsReason == null)
            {
                return null;
            }
            try
            {
                RemoteInspection.WSInterface.Android.phone.elnevex.com.InsPermitInsReason objInsPermitInsReasonWS = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsPermitInsReason();
                objInsPermitInsReasonWS.PermitInsReasonID = objInsPermitInsReason.PermitInsReasonID;
                objInsPermitInsReasonWS.PermitInspectionID = objInsPermitInsReason.PermitInspectionID;
                objInsPermitInsReasonWS.JurisID = objInsPermitInsReason.JurisID;
                objInsPermitInsReasonWS.Reason = objInsPermitInsReason.Reason;
                objInsPermitInsReasonWS.Notes = objInsPermitInsReason.Notes;
                objInsPermitInsReasonWS.CreatedPFID = objInsPermitInsReason.CreatedPFID;
                objInsPermitInsReasonWS.CreatedDttm = objInsPermitInsReason.CreatedDttm;
                objInsPermitInsReasonWS.ModifiedPFID = objInsPermitInsReason.ModifiedPFID;
                objInsPermitInsReasonWS.ModifiedDttm = objInsPermitInsReason.ModifiedDttm;
                return objInsPermitInsReasonWS;
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Copies a hydrant with its flow, pressure, sizing and test-schedule fields, then sets
        /// cMode from the device status. A failure in any getter or setter is logged and gives
        /// null.
        /// </summary>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.Hydrant ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.Hydrant objHydrant)
        {
            if (objHydrant == null)
            {
                return null;
            }
            try
            {
                RemoteInspection.WSInterface.Android.phone.elnevex.com.Hydrant objHydrantWS = new RemoteInspection.WSInterface.Android.phone.elnevex.com.Hydrant();
                objHydrantWS.HydrantID = objHydrant.HydrantID;
                objHydrantWS.JurisID = objHydrant.JurisID;
                objHydrantWS.HydrantNbr = objHydrant.HydrantNbr;
                objHydrantWS.GridNbr = objHydrant.GridNbr;
                objHydrantWS.IsAvailable = objHydrant.IsAvailable;
                objHydrantWS.Location = objHydrant.Location;
                // StreeID and IntStreeID are spelled this way on both types and must stay matched
                // when either type changes.
                objHydrantWS.StreeID = objHydrant.StreeID;
                objHydrantWS.IntStreeID = objHydrant.IntStreeID;
                objHydrantWS.IntSeqNo = objHydrant.IntSeqNo;
                objHydrantWS.Premise = objHydrant.Premise;
                objHydrantWS.AptNo = objHydrant.AptNo;
                objHydrantWS.Distance = objHydrant.Distance;
                objHydrantWS.Longitude = objHydrant.Longitude;
                objHydrantWS.Latitude = objHydrant.Latitude;
                objHydrantWS.IsMarker = objHydrant.IsMarker;
                objHydrantWS.InstallDttm = objHydrant.InstallDttm;
                objHydrantWS.PermitFrmDttm = objHydrant.PermitFrmDttm;
                objHydrantWS.PermitToDttm = objHydrant.PermitToDttm;
                objHydrantWS.UtilityComp = objHydrant.UtilityComp;
                objHydrantWS.AltWater = objHydrant.AltWater;
                objHydrantWS.IsRestrict = objHydrant.IsRestrict;
                objHydrantWS.IsPrivate = objHydrant.IsPrivate;
                objHydrantWS.ThreadSize = objHydrant.ThreadSize;
                objHydrantWS.Flow = objHydrant.Flow;
                objHydrantWS.Class = objHydrant.Class;
                objHydrantWS.StaticPres = objHydrant.StaticPres;
                objHydrantWS.ResidPres = objHydrant.ResidPres;
                objHydrantWS.PitotPres = objHydrant.PitotPres;
                objHydrantWS.MainSize = objHydrant.MainSize;
                objHydrantWS.OutletSize = objHydrant.OutletSize;
                objHydrantWS.Model = objHydrant.Model;
                objHydrantWS.Color = objHydrant.Color;
                objHydrantWS.PaintDttm = objHydrant.PaintDttm;
                objHydrantWS.ValveLoc = objHydrant.ValveLoc;
                objHydrantWS.InspectZone = objHydrant.InspectZone;
                objHydrantWS.BaseMonth = objHydrant.BaseMonth;
                objHydrantWS.RegAmt = objHydrant.RegAmt;
                objHydrantWS.TestCycle = objHydrant.TestCycle;
                objHydrantWS.TestDttm = objHydrant.TestDttm;
                objHydrantWS.NextTestDttm = objHydrant.NextTestDttm;
                objHydrantWS.CreatedPFID = objHydrant.CreatedPFID;
                objHydrantWS.CreatedDttm = objHydrant.CreatedDttm;
                objHydrantWS.ModifiedPFID = objHydrant.ModifiedPFID;
                objHydrantWS.ModifiedDttm = objHydrant.ModifiedDttm;
                objHydrantWS.Custom1 = objHydrant.Custom1;
                objHydrantWS.Custom2 = objHydrant.Custom2;
                objHydrantWS.NextHydrantNbr = objHydrant.NextHydrantNbr;
                objHydrantWS.LastHydrantNbr = objHydrant.LastHydrantNbr;
                objHydrantWS.OtherMonth = objHydrant.OtherMonth;
                objHydrantWS.RegID = objHydrant.RegID;
                objHydrantWS.HydrantRegNo = objHydrant.HydrantRegNo;
                objHydrantWS.IsInsReq = objHydrant.IsInsReq;
                objHydrantWS.XRef1 = objHydrant.XRef1;
                // The device property is spelled ISDryHydrant and the web-service property
                // IsDryHydrant, so a search for one name will not find the other.
                objHydrantWS.IsDryHydrant = objHydrant.ISDryHydrant;
                objHydrantWS.UtilityCompanyID = objHydrant.UtilityCompanyID;
                objHydrantWS.IsService = objHydrant.IsService;
                objHydrantWS.Reason = objHydrant.Reason;
                objHydrantWS.CrossStreet = objHydrant.CrossStreet;
                objHydrantWS.OrificeType = objHydrant.OrificeType;
                objHydrantWS.OutletSize1 = objHydrant.OutletSize1;
                objHydrantWS.OutletSize2 = objHydrant.OutletSize2;
                objHydrantWS.Coefficient = objHydrant.Coefficient;
                objHydrantWS.CalculatedFlow = objHydrant.CalculatedFlow;
                objHydrantWS.MeasureFlow = objHydrant.MeasureFlow;
                objHydrantWS.AvailFlow = objHydrant.AvailFlow;
                objHydrantWS.Comments = objHydrant.Comments;

                // Only two statuses are mapped here, ADD to 'A' and UPDATE to 'C', and ADD is
                // checked first. Every other status, DELETE included, leaves cMode unassigned.
                if (objHydrant.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.ADD)
                {
                    objHydrantWS.cMode = Convert.ToChar("A");
                }
                else if (objHydrant.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.UPDATE)
                {
                    objHydrantWS.cMode = Convert.ToChar("C");
                }
                return objHydrantWS;
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                return null;
            }
        }


        /// <summary>
        /// Converts a hydrant test in one object initializer. Location is replaced by an empty
        /// string when LocationIsNull is set, and the device's TestNotes goes into Comments. There
        /// is no status letter.
        /// </summary>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.HydrantTest ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.HydrantTest objHydrantTest)
        {
            if (objHydrantTest == null)
            {
                return null;
            }
            try
            {
                // The initializer assigns all properties before the object is returned. If any
                // getter throws partway through, no object is returned and the catch gives null.
                // The Location check reads the LocationIsNull flag, not the Location value: when
                // the flag is set the result is "" whatever Location holds.
                return new RemoteInspection.WSInterface.Android.phone.elnevex.com.HydrantTest
                {
                    HydrantTestID = objHydrantTest.HydrantTestID,
                    JurisID = objHydrantTest.JurisID,
                    HydrantID = objHydrantTest.HydrantID,
                    ActivityType = objHydrantTest.ActivityType,
                    ActivityFromDttm = objHydrantTest.ActivityFromDttm,
                    ActivityToDttm = objHydrantTest.ActivityToDttm,
                    ActivityPFID = objHydrantTest.ActivityPFID,
                    NextDueDttm = objHydrantTest.NextDueDttm,
                    StaticPres = objHydrantTest.StaticPres,
                    ResidPres = objHydrantTest.ResidPres,
                    PitotPres = objHydrantTest.PitotPres,
                    Color = objHydrantTest.Color,
                    Custom1 = objHydrantTest.Custom1,
                    Custom2 = objHydrantTest.Custom2,
                    Custom3 = objHydrantTest.Custom3,
                    Custom4 = objHydrantTest.Custom4,
                    Custom5 = objHydrantTest.Custom5,
                    Custom6 = objHydrantTest.Custom6,
                    Custom7 = objHydrantTest.Custom7,
                    Custom8 = objHydrantTest.Custom8,
                    Custom9 = objHydrantTest.Custom9,
                    Custom10 = objHydrantTest.Custom10,
                    CreatedPFID = objHydrantTest.CreatedPFID,
                    CreatedDttm = objHydrantTest.CreatedDttm,
                    ModifiedPFID = objHydrantTest.ModifiedPFID,
                    ModifiedDttm = objHydrantTest.ModifiedDttm,
                    MeasureFlow = objHydrantTest.MeasureFlow,
                    CalculatedFlow = objHydrantTest.CalculatedFlow,
                    AvailFlow = objHydrantTest.AvailFlow,
                    Location = objHydrantTest.LocationIsNull ? "" : objHydrantTest.Location,
                    Comments = objHydrantTest.TestNotes,
                    IsFPB = objHydrantTest.IsFPB,
                };

            }
            catch (Exception ex)
            {
                // Logs the failure; the caller receives null in place of the test.
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Assembles a registration packet from a device packet. It converts each optional child
        /// list and the master and image objects through their own overloads, then copies the
        /// packet's own key fields. Failures inside the child work are handled by an inner catch
        /// and anything else by the outer catch; both log and return null.
        /// </summary>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.InsRegistrationPacket ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.InsRegistrationPacket objInsRegistrationPacket)
        {
            if (objInsRegistrationPacket == null)
            {
                return null;
            }
            try
            {
                // The packet is created before any child work, and its properties are filled in
                // place as each list is converted.
                RemoteInspection.WSInterface.Android.phone.elnevex.com.InsRegistrationPacket objInsRegistrationPacketWS = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsRegistrationPacket();
                // The inner catch logs and returns null, so a failing child list never yields a
                // partly filled packet.
                try
                {
                    // The first fourteen lists share one rule: a null or empty source list leaves
                    // the property unassigned. Only a non-empty list produces an array sized to
                    // its Count.
                    if (objInsRegistrationPacket.ListInsOccupancy != null && objInsRegistrationPacket.ListInsOccupancy.Count > 0)
                    {
                        objInsRegistrationPacketWS.ListInsOccupancy = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsOccupancy[objInsRegistrationPacket.ListInsOccupancy.Count];
                        for (int i = 0; i < objInsRegistrationPacket.ListInsOccupancy.Count; i++)
                        {
                            // Overload resolution picks the ConvertToWS that matches the element's
                            // static type, so each list uses its own converter. Element i of the
                            // source always becomes element i of the array.
                            objInsRegistrationPacketWS.ListInsOccupancy[i] = ConvertToWS(objInsRegistrationPacket.ListInsOccupancy[i]);
                        }
                    }
                    if (objInsRegistrationPacket.ListInsElevRoom != null && objInsRegistrationPacket.ListInsElevRoom.Count > 0)
                    {
                        objInsRegistrationPacketWS.ListInsElevRoom = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsElevRoom[objInsRegistrationPacket.ListInsElevRoom.Count];
                        for (int i = 0; i < objInsRegistrationPacket.ListInsElevRoom.Count; i++)
                        {
                            objInsRegistrationPacketWS.ListInsElevRoom[i] = ConvertToWS(objInsRegistrationPacket.ListInsElevRoom[i]);
                        }
                    }
                    if (objInsRegistrationPacket.ListInsElevator != null && objInsRegistrationPacket.ListInsElevator.Count > 0)
                    {
                        objInsRegistrationPacketWS.ListInsElevator = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsElevator[objInsRegistrationPacket.ListInsElevator.Count];
                        for (int i = 0; i < objInsRegistrationPacket.ListInsElevator.Count; i++)
                        {
                            objInsRegistrationPacketWS.ListInsElevator[i] = ConvertToWS(objInsRegistrationPacket.ListInsElevator[i]);
                        }
                    }
                    if (objInsRegistrationPacket.ListInsEscape != null && objInsRegistrationPacket.ListInsEscape.Count > 0)
                    {
                        objInsRegistrationPacketWS.ListInsEscape = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsEscape[objInsRegistrationPacket.ListInsEscape.Count];
                        for (int i = 0; i < objInsRegistrationPacket.ListInsEscape.Count; i++)
                        {
                            objInsRegistrationPacketWS.ListInsEscape[i] = ConvertToWS(objInsRegistrationPacket.ListInsEscape[i]);
                        }
                    }
                    if (objInsRegistrationPacket.ListInsLockbox != null && objInsRegistrationPacket.ListInsLockbox.Count > 0)
                    {
                        objInsRegistrationPacketWS.ListInsLockbox = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsLockbox[objInsRegistrationPacket.ListInsLockbox.Count];
                        for (int i = 0; i < objInsRegistrationPacket.ListInsLockbox.Count; i++)
                        {
                            objInsRegistrationPacketWS.ListInsLockbox[i] = ConvertToWS(objInsRegistrationPacket.ListInsLockbox[i]);
                        }
                    }
                    if (objInsRegistrationPacket.ListInsAtrium != null && objInsRegistrationPacket.ListInsAtrium.Count > 0)
                    {
                        objInsRegistrationPacketWS.ListInsAtrium = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsAtrium[objInsRegistrationPacket.ListInsAtrium.Count];
                        for (int i = 0; i < objInsRegistrationPacket.ListInsAtrium.Count; i++)
                        {
                            objInsRegistrationPacketWS.ListInsAtrium[i] = ConvertToWS(objInsRegistrationPacket.ListInsAtrium[i]);
                        }
                    }
                    if (objInsRegistrationPacket.ListInsFloor != null && objInsRegistrationPacket.ListInsFloor.Count > 0)
                    {
                        objInsRegistrationPacketWS.ListInsFloor = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsFloor[objInsRegistrationPacket.ListInsFloor.Count];
                        for (int i = 0; i < objInsRegistrationPacket.ListInsFloor.Count; i++)
                        {
                            objInsRegistrationPacketWS.ListInsFloor[i] = ConvertToWS(objInsRegistrationPacket.ListInsFloor[i]);
                        }
                    }
                    if (objInsRegistrationPacket.ListInsUtility != null && objInsRegistrationPacket.ListInsUtility.Count > 0)
                    {
                        objInsRegistrationPacketWS.ListInsUtility = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsUtility[objInsRegistrationPacket.ListInsUtility.Count];
                        for (int i = 0; i < objInsRegistrationPacket.ListInsUtility.Count; i++)
                        {
                            objInsRegistrationPacketWS.ListInsUtility[i] = ConvertToWS(objInsRegistrationPacket.ListInsUtility[i]);
                        }
                    }
                    if (objInsRegistrationPacket.ListInsAlarm != null && objInsRegistrationPacket.ListInsAlarm.Count > 0)
                    {
                        objInsRegistrationPacketWS.ListInsAlarm = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsAlarm[objInsRegistrationPacket.ListInsAlarm.Count];
                        for (int i = 0; i < objInsRegistrationPacket.ListInsAlarm.Count; i++)
                        {
                            objInsRegistrationPacketWS.ListInsAlarm[i] = ConvertToWS(objInsRegistrationPacket.ListInsAlarm[i]);
                        }
                    }
                    if (objInsRegistrationPacket.ListInsHood != null && objInsRegistrationPacket.ListInsHood.Count > 0)
                    {
                        objInsRegistrationPacketWS.ListInsHood = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsHood[objInsRegistrationPacket.ListInsHood.Count];
                        for (int i = 0; i < objInsRegistrationPacket.ListInsHood.Count; i++)
                        {
                            objInsRegistrationPacketWS.ListInsHood[i] = ConvertToWS(objInsRegistrationPacket.ListInsHood[i]);
                        }
                    }
                    if (objInsRegistrationPacket.ListInsSprinkler != null && objInsRegistrationPacket.ListInsSprinkler.Count > 0)
                    {
                        objInsRegistrationPacketWS.ListInsSprinkler = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsSprinkler[objInsRegistrationPacket.ListInsSprinkler.Count];
                        for (int i = 0; i < objInsRegistrationPacket.ListInsSprinkler.Count; i++)
                        {
                            objInsRegistrationPacketWS.ListInsSprinkler[i] = ConvertToWS(objInsRegistrationPacket.ListInsSprinkler[i]);
                        }
                    }
                    if (objInsRegistrationPacket.ListInsFirepump != null && objInsRegistrationPacket.ListInsFirepump.Count > 0)
                    {
                        objInsRegistrationPacketWS.ListInsFirepump = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsFirepump[objInsRegistrationPacket.ListInsFirepump.Count];
                        for (int i = 0; i < objInsRegistrationPacket.ListInsFirepump.Count; i++)
                        {
                            objInsRegistrationPacketWS.ListInsFirepump[i] = ConvertToWS(objInsRegistrationPacket.ListInsFirepump[i]);
                        }
                    }
                    if (objInsRegistrationPacket.ListInsStandpipe != null && objInsRegistrationPacket.ListInsStandpipe.Count > 0)
                    {
                        objInsRegistrationPacketWS.ListInsStandpipe = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsStandpipe[objInsRegistrationPacket.ListInsStandpipe.Count];
                        for (int i = 0; i < objInsRegistrationPacket.ListInsStandpipe.Count; i++)
                        {
                            objInsRegistrationPacketWS.ListInsStandpipe[i] = ConvertToWS(objInsRegistrationPacket.ListInsStandpipe[i]);
                        }
                    }
                    if (objInsRegistrationPacket.ListInsGenerator != null && objInsRegistrationPacket.ListInsGenerator.Count > 0)
                    {
                        objInsRegistrationPacketWS.ListInsGenerator = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsGenerator[objInsRegistrationPacket.ListInsGenerator.Count];
                        for (int i = 0; i < objInsRegistrationPacket.ListInsGenerator.Count; i++)
                        {
                            objInsRegistrationPacketWS.ListInsGenerator[i] = ConvertToWS(objInsRegistrationPacket.ListInsGenerator[i]);
                        }
                    }
                    // This list follows the same rule as those above: unassigned when null or
                    // empty, otherwise an InsOther array of the same length and order.
                    if (objInsRegistrationPacket.ListInsOther != null &&
                        objInsRegistrationPacket.ListInsOther.Count > 0)
                    {
                        objInsRegistrationPacketWS.ListInsOther =
                            new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsOther[
                                objInsRegistrationPacket.ListInsOther.Count];
                        for (int i = 0; i < objInsRegistrationPacket.ListInsOther.Count; i++)
                        {
                            objInsRegistrationPacketWS.ListInsOther[i] = ConvertToWS(objInsRegistrationPacket.ListInsOther[i]);
                        }
                    }
                    // The master record and the image are single objects. When the source is
                    // present, the property finally holds whatever the matching conversion
                    // returns, null included.
                    if (objInsRegistrationPacket.objInsMaster != null)
                    {
                        objInsRegistrationPacketWS.objInsMaster = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsMaster();
                        objInsRegistrationPacketWS.objInsMaster = ConvertToWS(objInsRegistrationPacket.objInsMaster);
                    }
                    // The image conversion catches its own errors. An unreadable or invalid image
                    // leaves this property null while the rest of the packet is still sent.
                    if (objInsRegistrationPacket.objZENDATROImageStore != null)
                    {
                        objInsRegistrationPacketWS.objZENDATROImageStore = new RemoteInspection.WSInterface.Android.phone.elnevex.com.ZENDATROImageStore();
                        objInsRegistrationPacketWS.objZENDATROImageStore = ConvertToWS(objInsRegistrationPacket.objZENDATROImageStore);
                    }

                    // From here on, the lists are checked only for null, not for emptiness. An
                    // empty source list therefore gives a zero-length array instead of an
                    // unassigned property. For example, ListTxtDtl with Count 0 becomes a
                    // TxtDtl[0] array.
                    if (objInsRegistrationPacket.ListTxtDtl != null)
                    {
                        objInsRegistrationPacketWS.objTxtDtlList =
                            new RemoteInspection.WSInterface.Android.phone.elnevex.com.TxtDtl[
                                objInsRegistrationPacket.ListTxtDtl.Count];
                        for (int i = 0; i < objInsRegistrationPacket.ListTxtDtl.Count; i++)
                        {
                            objInsRegistrationPacketWS.objTxtDtlList[i] = ConvertToWS(objInsRegistrationPacket.ListTxtDtl[i]);
                        }
                    }

                    // The text master list follows the same null-only rule and goes into
                    // objTxtMasterList, a name that differs from the source's ListTxtMaster.
                    if (objInsRegistrationPacket.ListTxtMaster != null)
                    {
                        objInsRegistrationPacketWS.objTxtMasterList =
                            new RemoteInspection.WSInterface.Android.phone.elnevex.com.TxtMaster[
                                objInsRegistrationPacket.ListTxtMaster.Count];
                        for (int i = 0; i < objInsRegistrationPacket.ListTxtMaster.Count; i++)
                        {
                            objInsRegistrationPacketWS.objTxtMasterList[i] =
                                ConvertToWS(objInsRegistrationPacket.ListTxtMaster[i]);
                        }
                    }

                    // Address flags use the same null-only check, so an empty list is sent as an
                    // empty array.
                    if (objInsRegistrationPacket.ListGcAddrFlag != null)
                    {
                        objInsRegistrationPacketWS.ListGcAddrFlag =
                            new RemoteInspection.WSInterface.Android.phone.elnevex.com.GcAddrFlag[
                                objInsRegistrationPacket.ListGcAddrFlag.Count];
                        for (int i = 0; i < objInsRegistrationPacket.ListGcAddrFlag.Count; i++)
                        {
                            objInsRegistrationPacketWS.ListGcAddrFlag[i] = ConvertToWS(objInsRegistrationPacket.ListGcAddrFlag[i]);
                        }
                    }

                    // The device list ListGcHazMatFlag goes into the differently named
                    // ListHazMatFlagChemical. An empty source list still produces a zero-length
                    // array.
                    if (objInsRegistrationPacket.ListGcHazMatFlag != null)
                    {
                        objInsRegistrationPacketWS.ListHazMatFlagChemical =
                            new RemoteInspection.WSInterface.Android.phone.elnevex.com.GcHazMatFlag[
                                objInsRegistrationPacket.ListGcHazMatFlag.Count];
                        for (int i = 0; i < objInsRegistrationPacket.ListGcHazMatFlag.Count; i++)
                        {
                            objInsRegistrationPacketWS.ListHazMatFlagChemical[i] = ConvertToWS(objInsRegistrationPacket.ListGcHazMatFlag[i]);
                        }
                    }
                    // The packet keys are copied last. If any list conversion above throws, the
                    // inner catch returns null instead of a packet without these keys.
                    objInsRegistrationPacketWS.RegID = objInsRegistrationPacket.RegID;
                    // JurisID, AptNo, StreetID and Premise are copied together with RegID after
                    // all child conversions have finished.
                    objInsRegistrationPacketWS.JurisID = objInsRegistrationPacket.JurisID;
                    objInsRegistrationPacketWS.AptNo = objInsRegistrationPacket.AptNo;
                    objInsRegistrationPacketWS.StreetID = objInsRegistrationPacket.StreetID;
                    objInsRegistrationPacketWS.Premise = objInsRegistrationPacket.Premise;
                }
                catch (Exception ex)
                {
                    // Logs the child-conversion failure before the early null return. The objects
                    // already converted are dropped together with the packet.
                    Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                    return null;
                }
                // This is reached only on success. A failure outside the inner block, such as
                // constructing the packet, also returns null.
                return objInsRegistrationPacketWS;
            }
            catch (Exception ex)
            {
                // Logs the exception; the caller gets null as from every other failure in this
                // method.
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                return null;
            }
        }
    }
}
