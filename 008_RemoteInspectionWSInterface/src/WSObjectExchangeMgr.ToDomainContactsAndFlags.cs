/*
 * Converts objects received from the Android web-service proxy types (namespace
 * WSInterface.Android.phone.elnevex.com) into the matching domain objects of the inspection
 * module, through static ConvertToDomain overloads that the compiler picks by the argument's
 * declared type. Each single-object overload creates a new domain object and copies properties one
 * by one, sometimes between properties whose names differ. The overloads that take an inspection,
 * a contact bundle, a contact or an array call the single-object overloads for each element, so
 * one failed element becomes a null entry rather than stopping the whole conversion. Every
 * overload returns null for a null argument. Every overload except the InspectionGCContactData one
 * also catches exceptions, logs them through ZENDATROLog.Error and returns null, so callers must
 * treat null as either missing input or a failed conversion.
 */
using System;
using ZENDATRO.Phoenix.Object.Inspection;
using static Belrinia.Global.Device.State;

namespace RemoteInspection.WSInterface
{
	public partial class WSObjectExchangeMgr
	{
		#region [ Web Service to Domain ]

		/// <summary>
		/// Builds a domain InsPermitInspection from its service counterpart by copying the scalar
		/// fields and then converting each attached reason through the InsPermitInsReason overload
		/// below. A null argument gives null. Any exception during copying or child conversion is
		/// logged and also gives null, so the return value alone cannot tell a missing input from a
		/// failed one.
		/// </summary>
		public static InsPermitInspection ConvertToDomain(WSInterface.Android.phone.elnevex.com.InsPermitInspection objWSInsPermitInspection)
		{
			if (objWSInsPermitInspection == null)
			{
				return null;
			}
			try
			{
				InsPermitInspection objInsPermitInspection = new InsPermitInspection();
				InsPermitInsReasonList objInsPermitInsReasonList = new InsPermitInsReasonList();
				objInsPermitInspection.PermitInspectionID = objWSInsPermitInspection.PermitInspectionID;
				objInsPermitInspection.PermitID = objWSInsPermitInspection.PermitID;
				objInsPermitInspection.JurisID = objWSInsPermitInspection.JurisID;
				objInsPermitInspection.SeqNo = objWSInsPermitInspection.SeqNo;
				objInsPermitInspection.IsNew = objWSInsPermitInspection.IsNew;
				objInsPermitInspection.IsFinal = objWSInsPermitInspection.IsFinal;
				objInsPermitInspection.ReqForDttm = objWSInsPermitInspection.ReqForDttm;
				objInsPermitInspection.ReqOnDttm = objWSInsPermitInspection.ReqOnDttm;
				objInsPermitInspection.ReqName = objWSInsPermitInspection.ReqName;
				objInsPermitInspection.ScheduledDttm = objWSInsPermitInspection.ScheduledDttm;
				objInsPermitInspection.AssignedPFID = objWSInsPermitInspection.AssignedPFID;
				objInsPermitInspection.PerformedPFID = objWSInsPermitInspection.PerformedPFID;
				objInsPermitInspection.StartDttm = objWSInsPermitInspection.StartDttm;
				objInsPermitInspection.EndDttm = objWSInsPermitInspection.EndDttm;
				objInsPermitInspection.IsPass = objWSInsPermitInspection.IsPass;
				objInsPermitInspection.Notes = objWSInsPermitInspection.Notes;
				objInsPermitInspection.CreatedDttm = objWSInsPermitInspection.CreatedDttm;
				objInsPermitInspection.ModifiedPFID = objWSInsPermitInspection.ModifiedPFID;
				objInsPermitInspection.CreatedPFID = objWSInsPermitInspection.CreatedPFID;
				objInsPermitInspection.ModifiedDttm = objWSInsPermitInspection.ModifiedDttm;
				objInsPermitInspection.Custom1 = objWSInsPermitInspection.Custom1;
				// The domain property InsName is filled from the service property InspectionName.
				// The names differ between the two types, so renaming either one means this line
				// must change too.
				objInsPermitInspection.InsName = objWSInsPermitInspection.InspectionName;
				objInsPermitInspection.Reason = objWSInsPermitInspection.Reason;
				objInsPermitInspection.InsZone = objWSInsPermitInspection.InsZone;
				// IsDeviceDB is set to the constant 0 and is not taken from the service object.
				// The contact, relation, phone, address-flag and image conversions in this file
				// write the same constant.
				objInsPermitInspection.IsDeviceDB = 0;

				// Reasons are converted only when the array is non-null and has at least one
				// element. Otherwise objInspermitInsreasonList keeps whatever the domain
				// constructor gave it. Add is called on that list directly, so the code depends on
				// the list existing after construction; if it were null, the exception would be
				// caught below and the whole inspection would come back as null.
				if (objWSInsPermitInspection.objListInsPermitInsReason != null && objWSInsPermitInspection.objListInsPermitInsReason.Length > 0)
				{
					for (int i = 0; i < objWSInsPermitInspection.objListInsPermitInsReason.Length; i++)
					{
						// The child overload returns null for a null element or a failed
						// conversion, and that null is added as it is. For example, an array of 3
						// reasons with slot 1 null yields a list of 3 entries with a null in the
						// middle, so code reading the list must allow null entries.
						objInsPermitInspection.objInspermitInsreasonList.Add(ConvertToDomain(objWSInsPermitInspection.objListInsPermitInsReason[i]));
					}
				}
				return objInsPermitInspection;
			}
			catch (Exception ex)
			{
				// The exception is logged and swallowed here, and callers see only a null
				// inspection.
				ZENDATROLog.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Copies one inspection reason field by field, with identical property names on both
		/// sides. Null in gives null out, and a thrown exception is logged and turned into null,
		/// which the inspection overload above then stores as a list entry.
		/// </summary>
		public static InsPermitInsReason ConvertToDomain(WSInterface.Android.phone.elnevex.com.InsPermitInsReason objWSInsPermitInsReason)
		{
			if (objWSInsPermitInsReason == null)
			{
				return null;
			}
			try
			{
				InsPermitInsReason objInsPermitInsReason = new InsPermitInsReason();
				objInsPermitInsReason.CreatedDttm = objWSInsPermitInsReason.CreatedDttm;
				objInsPermitInsReason.CreatedPFID = objWSInsPermitInsReason.CreatedPFID;
				objInsPermitInsReason.Custom1 = objWSInsPermitInsReason.Custom1;
				objInsPermitInsReason.JurisID = objWSInsPermitInsReason.JurisID;
				objInsPermitInsReason.ModifiedDttm = objWSInsPermitInsReason.ModifiedDttm;
				objInsPermitInsReason.ModifiedPFID = objWSInsPermitInsReason.ModifiedPFID;
				objInsPermitInsReason.Notes = objWSInsPermitInsReason.Notes;
				objInsPermitInsReason.PermitInspectionID = objWSInsPermitInsReason.PermitInspectionID;
				objInsPermitInsReason.PermitInsReasonID = objWSInsPermitInsReason.PermitInsReasonID;
				objInsPermitInsReason.Reason = objWSInsPermitInsReason.Reason;

				return objInsPermitInsReason;
			}
			catch (Exception ex)
			{
				ZENDATROLog.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Copies a CRItemCode field by field, with the same null-in, null-out and
		/// log-then-return-null handling as the other overloads. No property is renamed or given a
		/// fixed value here, so every domain property set comes straight from the service object.
		/// </summary>
		public static CRItemCode ConvertToDomain(WSInterface.Android.phone.elnevex.com.CRItemCode objWSCRItemCode)
		{
			if (objWSCRItemCode == null)
			{
				return null;
			}
			try
			{
				CRItemCode objCRItemCode = new CRItemCode();
				objCRItemCode.ItemCodeID = objWSCRItemCode.ItemCodeID;
				objCRItemCode.JurisID = objWSCRItemCode.JurisID;
				objCRItemCode.ItemCode = objWSCRItemCode.ItemCode;
				objCRItemCode.ItemDescr = objWSCRItemCode.ItemDescr;
				objCRItemCode.ItemAmt = objWSCRItemCode.ItemAmt;
				objCRItemCode.ItemNotes = objWSCRItemCode.ItemNotes;
				objCRItemCode.IsInsReq = objWSCRItemCode.IsInsReq;
				objCRItemCode.AccountNbr = objWSCRItemCode.AccountNbr;
				objCRItemCode.Days = objWSCRItemCode.Days;
				objCRItemCode.TemplateID = objWSCRItemCode.TemplateID;
				objCRItemCode.IsActive = objWSCRItemCode.IsActive;
				objCRItemCode.InActiveDttm = objWSCRItemCode.InActiveDttm;
				objCRItemCode.CreatedDttm = objWSCRItemCode.CreatedDttm;
				objCRItemCode.CreatedPFID = objWSCRItemCode.CreatedPFID;
				objCRItemCode.ModifiedDttm = objWSCRItemCode.ModifiedDttm;
				objCRItemCode.ModifiedPFID = objWSCRItemCode.ModifiedPFID;
				objCRItemCode.Custom1 = objWSCRItemCode.Custom1;
				objCRItemCode.IsRegReq = objWSCRItemCode.IsRegReq;
				objCRItemCode.QAFormID = objWSCRItemCode.QAFormID;

				return objCRItemCode;
			}
			catch (Exception ex)
			{
				ZENDATROLog.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Copies a CRItemInspection field by field. Unlike the contact, phone and flag
		/// conversions, it assigns no IsDeviceDB value, so the domain object keeps whatever its
		/// construction gave for that property, if it has one.
		/// </summary>
		public static CRItemInspection ConvertToDomain(WSInterface.Android.phone.elnevex.com.CRItemInspection objWSCRItemInspection)
		{
			if (objWSCRItemInspection == null)
			{
				return null;
			}
			try
			{
				CRItemInspection objCRItemInspection = new CRItemInspection();
				objCRItemInspection.ItemInsID = objWSCRItemInspection.ItemInsID;
				objCRItemInspection.ItemCodeID = objWSCRItemInspection.ItemCodeID;
				objCRItemInspection.JurisID = objWSCRItemInspection.JurisID;
				objCRItemInspection.PermitInsType = objWSCRItemInspection.PermitInsType;
				objCRItemInspection.InsDueDays = objWSCRItemInspection.InsDueDays;
				objCRItemInspection.CreatedDttm = objWSCRItemInspection.CreatedDttm;
				objCRItemInspection.CreatedPFID = objWSCRItemInspection.CreatedPFID;
				objCRItemInspection.ModifiedDttm = objWSCRItemInspection.ModifiedDttm;
				objCRItemInspection.ModifiedPFID = objWSCRItemInspection.ModifiedPFID;
				objCRItemInspection.Custom1 = objWSCRItemInspection.Custom1;
				objCRItemInspection.ReInspectDays = objWSCRItemInspection.ReInspectDays;
				
				return objCRItemInspection;
			}
			catch (Exception ex)
			{
				ZENDATROLog.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Copies one contact relation and fixes IsDeviceDB at 0. The InspectionGCContactData
		/// overload calls it for each relation; a failure here becomes a null entry in that
		/// bundle's relation list.
		/// </summary>
		public static GcContRelation ConvertToDomain(WSInterface.Android.phone.elnevex.com.GcContRelation objWSGcContRelation)
		{
			if (objWSGcContRelation == null)
			{
				return null;
			}
			try
			{
				GcContRelation objGcContRelation = new GcContRelation();
				objGcContRelation.GcContRelationID = objWSGcContRelation.GcContRelationID;
				objGcContRelation.JurisID = objWSGcContRelation.JurisID;
				objGcContRelation.GCContactID = objWSGcContRelation.GCContactID;
				objGcContRelation.Relation = objWSGcContRelation.Relation;
				objGcContRelation.RelationDescr = objWSGcContRelation.RelationDescr;
				objGcContRelation.CreatedPFID = objWSGcContRelation.CreatedPFID;
				objGcContRelation.CreatedDttm = objWSGcContRelation.CreatedDttm;
				objGcContRelation.IsDeviceDB = 0;

				return objGcContRelation;
			}
			catch (Exception ex)
			{
				ZENDATROLog.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Assembles a contact bundle from three service arrays: contacts, phone numbers and
		/// relations, each converted element by element through the matching single-object
		/// overload. Unlike every other overload in this file, it has no try/catch, so an exception
		/// raised directly here reaches the caller. The element conversions it calls still catch
		/// their own errors and yield null entries.
		/// </summary>
		public static InspectionGCContactData ConvertToDomain(WSInterface.Android.phone.elnevex.com.InspectionGCContactData WSInspectionGCContactData)
		{
			if (WSInspectionGCContactData == null)
			{
				return null;
			}
			InspectionGCContactData objInspectionGCContactData = new InspectionGCContactData();

			// Each domain list is created only when its source array has at least one element. For
			// a null or empty array, the domain property keeps the constructor's value, so an
			// empty service array does not produce an empty list here.
			if (WSInspectionGCContactData.ListGcContacts != null && WSInspectionGCContactData.ListGcContacts.Length > 0)
			{
				objInspectionGCContactData.ListGcContacts = new System.Collections.Generic.List<GcContacts>();
				for (int i = 0; i < WSInspectionGCContactData.ListGcContacts.Length; i++)
				{
					// Contacts go through the GcContacts overload, which also converts each
					// contact's own nested phone numbers.
					objInspectionGCContactData.ListGcContacts.Add(ConvertToDomain(WSInspectionGCContactData.ListGcContacts[i]));
				}
				// After copying, the array on the passed-in service object is set to null, so the
				// input is changed. A second call with the same object finds no contacts and
				// leaves ListGcContacts at its constructor value, and the caller cannot read the
				// array afterwards. The same happens for phone numbers and relations below.
				WSInspectionGCContactData.ListGcContacts = null;
			}

			if (WSInspectionGCContactData.ListPhoneNumber != null && WSInspectionGCContactData.ListPhoneNumber.Length > 0)
			{
				objInspectionGCContactData.ListPhoneNumber = new System.Collections.Generic.List<PhoneNumber>();
				for (int i = 0; i < WSInspectionGCContactData.ListPhoneNumber.Length; i++)
				{
					// The bundle's phone numbers use the PhoneNumber overload, not GCPhoneNumber,
					// so PhoneTypeDesc is not carried over for them.
					objInspectionGCContactData.ListPhoneNumber.Add(ConvertToDomain(WSInspectionGCContactData.ListPhoneNumber[i]));
				}
				WSInspectionGCContactData.ListPhoneNumber = null;
			}

			if (WSInspectionGCContactData.ListGcContRelation != null && WSInspectionGCContactData.ListGcContRelation.Length > 0)
			{
				// Relations are collected in a GcContRelationList, while contacts and phone
				// numbers go into plain List<T> instances.
				objInspectionGCContactData.ListGcContRelation = new GcContRelationList();
				for (int i = 0; i < WSInspectionGCContactData.ListGcContRelation.Length; i++)
				{
					objInspectionGCContactData.ListGcContRelation.Add(ConvertToDomain(WSInspectionGCContactData.ListGcContRelation[i]));
				}
				WSInspectionGCContactData.ListGcContRelation = null;
			}
			return objInspectionGCContactData;
		}

		/// <summary>
		/// Copies one contact, including name parts, mailing address, flags, registration and phone
		/// fields, then converts its nested phone numbers through the GCPhoneNumber overload. Null
		/// in gives null out. An exception is logged and gives null, which the bundle and array
		/// overloads store as a null entry.
		/// </summary>
		public static GcContacts ConvertToDomain(WSInterface.Android.phone.elnevex.com.GcContacts objWSGcContacts)
		{
			if (objWSGcContacts == null)
			{
				return null;
			}
			try
			{
				GcContacts objPPGcContacts = new GcContacts();
				objPPGcContacts.GCContactID = objWSGcContacts.GCContactID;
				// NameID is read from NameId, and NameTypeID below from NameTypeId. The casing
				// differs between the two types, so renaming either side breaks this mapping.
				objPPGcContacts.NameID = objWSGcContacts.NameId;
				objPPGcContacts.JurisID = objWSGcContacts.JurisID;
				objPPGcContacts.StreetID = objWSGcContacts.StreetID;
				objPPGcContacts.Premise = objWSGcContacts.Premise;
				objPPGcContacts.AptNo = objWSGcContacts.AptNo;
				objPPGcContacts.ProductID = objWSGcContacts.ProductID;
				objPPGcContacts.RefType = objWSGcContacts.RefType;
				objPPGcContacts.RefID = objWSGcContacts.RefID;
				objPPGcContacts.Relation = objWSGcContacts.Relation;
				objPPGcContacts.RelationDescription = objWSGcContacts.RelationDescription;
				objPPGcContacts.OrderNo = objWSGcContacts.OrderNo;
				objPPGcContacts.NameTitle = objWSGcContacts.NameTitle;
				objPPGcContacts.FirstName = objWSGcContacts.FirstName;
				objPPGcContacts.MiddleName = objWSGcContacts.MiddleName;
				objPPGcContacts.LastName = objWSGcContacts.LastName;
				objPPGcContacts.NameSuffix = objWSGcContacts.NameSuffix;
				objPPGcContacts.FullName = objWSGcContacts.FullName;
				objPPGcContacts.NameStreetID = objWSGcContacts.NameStreetID;
				objPPGcContacts.NamePremisNo = objWSGcContacts.NamePremisNo;
				objPPGcContacts.NameAptNo = objWSGcContacts.NameAptNo;
				objPPGcContacts.NameAddress1 = objWSGcContacts.NameAddress1;
				objPPGcContacts.NameAddress2 = objWSGcContacts.NameAddress2;
				objPPGcContacts.NameCity = objWSGcContacts.NameCity;
				objPPGcContacts.NameState = objWSGcContacts.NameState;
				objPPGcContacts.NameZip = objWSGcContacts.NameZip;
				objPPGcContacts.DOBDttm = objWSGcContacts.DOBDttm;
				objPPGcContacts.Gender = objWSGcContacts.Gender;
				objPPGcContacts.Race = objWSGcContacts.Race;
				objPPGcContacts.Email = objWSGcContacts.Email;
				objPPGcContacts.IsRcvEmail = objWSGcContacts.IsRcvEmail;
				objPPGcContacts.Notes = objWSGcContacts.Notes;
				objPPGcContacts.IsActive = objWSGcContacts.IsActive;
				objPPGcContacts.InActiveDttm = objWSGcContacts.InActiveDttm;
				objPPGcContacts.CreatedPFID = objWSGcContacts.CreatedPFID;
				objPPGcContacts.CreatedDttm = objWSGcContacts.CreatedDttm;
				objPPGcContacts.ModifiedPFID = objWSGcContacts.ModifiedPFID;
				objPPGcContacts.ModifiedDttm = objWSGcContacts.ModifiedDttm;
				objPPGcContacts.Custom1 = objWSGcContacts.Custom1;
				objPPGcContacts.IsKGIS = objWSGcContacts.IsKGIS;
				objPPGcContacts.IsNotShared = objWSGcContacts.IsNotShared;
				objPPGcContacts.IsPrimaryContact = objWSGcContacts.IsPrimaryContact;
				objPPGcContacts.SSNo = objWSGcContacts.SSNo;
				objPPGcContacts.IsPaper = objWSGcContacts.IsPaper;
				objPPGcContacts.RegID = objWSGcContacts.RegID;
				objPPGcContacts.PhoneNbr = objWSGcContacts.PhoneNbr;
				objPPGcContacts.AltPhoneNbr = objWSGcContacts.AltPhoneNbr;
				objPPGcContacts.RegID = objWSGcContacts.RegID;
				objPPGcContacts.IsNoticeID = objWSGcContacts.IsNoticeID;
				// IsDeviceDB is fixed at 0 here as well, not copied.
				objPPGcContacts.IsDeviceDB = 0;
				objPPGcContacts.VerifiedBy = objWSGcContacts.VerifiedBy;
				objPPGcContacts.VerifiedDttm = objWSGcContacts.VerifiedDttm;
				objPPGcContacts.NameTypeID = objWSGcContacts.NameTypeId;

				// The nested phone list is created only when the source array is non-empty;
				// otherwise GcPhoneNoList keeps its constructor value. Unlike the bundle overload,
				// this method leaves the input array in place.
				if (objWSGcContacts.GcPhoneNoList != null && objWSGcContacts.GcPhoneNoList.Length > 0)
				{
					objPPGcContacts.GcPhoneNoList = new System.Collections.Generic.List<GCPhoneNumber>();
					for (int i = 0; i < objWSGcContacts.GcPhoneNoList.Length; i++)
					{
						// A phone number that fails to convert is added as a null entry, and the
						// contact is still returned.
						objPPGcContacts.GcPhoneNoList.Add(ConvertToDomain(objWSGcContacts.GcPhoneNoList[i]));
					}
				}
				return objPPGcContacts;
			}
			catch (Exception ex)
			{
				ZENDATROLog.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Converts an array of contacts. A null array returns null at once. An empty array also
		/// returns null, because the list is only created inside the length check. For example, 0
		/// elements give null, and 2 elements where the second fails give a list of 2 with a null
		/// last entry. Callers must treat null as "no contacts" as well as "no input".
		/// </summary>
		public static GcContactsList ConvertToDomain(WSInterface.Android.phone.elnevex.com.GcContacts[] objWSGcContactsList)
		{
			if (objWSGcContactsList == null)
			{
				return null;
			}
			try
			{
				GcContactsList objGcContactsList = null;
				// Only the Length test matters here, since a null array has already returned
				// above.
				if (objWSGcContactsList != null && objWSGcContactsList.Length > 0)
				{
					objGcContactsList = new GcContactsList();
					for (int i = 0; i < objWSGcContactsList.Length; i++)
					{
						objGcContactsList.Add(ConvertToDomain(objWSGcContactsList[i]));
					}
				}
				return objGcContactsList;
			}
			catch (Exception ex)
			{
				ZENDATROLog.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Copies a contact's phone number and fixes IsDeviceDB at 0. It copies PhoneTypeDesc,
		/// which the PhoneNumber overload below does not. It is used for the phones nested inside a
		/// GcContacts object.
		/// </summary>
		public static GCPhoneNumber ConvertToDomain(WSInterface.Android.phone.elnevex.com.GCPhoneNumber objWSGCPhoneNumber)
		{
			if (objWSGCPhoneNumber == null)
			{
				return null;
			}
			try
			{
				GCPhoneNumber objGCPhoneNumber = new GCPhoneNumber();
				objGCPhoneNumber.PhoneID = objWSGCPhoneNumber.PhoneID;
				objGCPhoneNumber.JurisID = objWSGCPhoneNumber.JurisID;
				objGCPhoneNumber.AssocType = objWSGCPhoneNumber.AssocType;
				objGCPhoneNumber.AssocID = objWSGCPhoneNumber.AssocID;
				objGCPhoneNumber.AssocSeq = objWSGCPhoneNumber.AssocSeq;
				objGCPhoneNumber.PhoneType = objWSGCPhoneNumber.PhoneType;
				objGCPhoneNumber.PhoneNbr = objWSGCPhoneNumber.PhoneNbr;
				objGCPhoneNumber.CreatedPFID = objWSGCPhoneNumber.CreatedPFID;
				objGCPhoneNumber.CreatedDttm = objWSGCPhoneNumber.CreatedDttm;
				objGCPhoneNumber.ModifiedPFID = objWSGCPhoneNumber.ModifiedPFID;
				objGCPhoneNumber.PhoneTypeDesc = objWSGCPhoneNumber.PhoneTypeDesc;
				objGCPhoneNumber.ModifiedDttm = objWSGCPhoneNumber.ModifiedDttm;
				objGCPhoneNumber.Extension = objWSGCPhoneNumber.Extension;
				objGCPhoneNumber.ProductID = objWSGCPhoneNumber.ProductID;
				objGCPhoneNumber.OrderNo = objWSGCPhoneNumber.OrderNo;
				objGCPhoneNumber.Carrier = objWSGCPhoneNumber.Carrier;
				objGCPhoneNumber.IsRcvTxt = objWSGCPhoneNumber.IsRcvTxt;
				objGCPhoneNumber.Notes = objWSGCPhoneNumber.Notes;
				objGCPhoneNumber.IsActive = objWSGCPhoneNumber.IsActive;
				objGCPhoneNumber.InActiveDttm = objWSGCPhoneNumber.InActiveDttm;
				objGCPhoneNumber.IsDeviceDB = 0;

				return objGCPhoneNumber;
			}
			catch (Exception ex)
			{
				ZENDATROLog.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Copies a phone number with the same fields as GCPhoneNumber except PhoneTypeDesc, and
		/// fixes IsDeviceDB at 0. It is used for the bundle-level ListPhoneNumber in
		/// InspectionGCContactData.
		/// </summary>
		public static PhoneNumber ConvertToDomain(WSInterface.Android.phone.elnevex.com.PhoneNumber objWSPhoneNumber)
		{
			if (objWSPhoneNumber == null)
			{
				return null;
			}
			try
			{
				PhoneNumber objPhoneNumber = new PhoneNumber();
				objPhoneNumber.PhoneID = objWSPhoneNumber.PhoneID;
				objPhoneNumber.JurisID = objWSPhoneNumber.JurisID;
				objPhoneNumber.AssocType = objWSPhoneNumber.AssocType;
				objPhoneNumber.AssocID = objWSPhoneNumber.AssocID;
				objPhoneNumber.AssocSeq = objWSPhoneNumber.AssocSeq;
				objPhoneNumber.PhoneType = objWSPhoneNumber.PhoneType;
				objPhoneNumber.PhoneNbr = objWSPhoneNumber.PhoneNbr;
				objPhoneNumber.CreatedPFID = objWSPhoneNumber.CreatedPFID;
				objPhoneNumber.CreatedDttm = objWSPhoneNumber.CreatedDttm;
				objPhoneNumber.ModifiedPFID = objWSPhoneNumber.ModifiedPFID;
				objPhoneNumber.ModifiedDttm = objWSPhoneNumber.ModifiedDttm;
				objPhoneNumber.Extension = objWSPhoneNumber.Extension;
				objPhoneNumber.ProductID = objWSPhoneNumber.ProductID;
				objPhoneNumber.OrderNo = objWSPhoneNumber.OrderNo;
				objPhoneNumber.Carrier = objWSPhoneNumber.Carrier;
				objPhoneNumber.IsRcvTxt = objWSPhoneNumber.IsRcvTxt;
				objPhoneNumber.Notes = objWSPhoneNumber.Notes;
				objPhoneNumber.IsActive = objWSPhoneNumber.IsActive;
				objPhoneNumber.InActiveDttm = objWSPhoneNumber.InActiveDttm;
				objPhoneNumber.IsDeviceDB = 0;

				return objPhoneNumber;
			}
			catch (Exception ex)
			{
				ZENDATROLog.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Copies an address flag: position, street and premise ranges, display settings, text
		/// fields and sharing or critical markers. It fixes IsDeviceDB at 0. Failures are logged
		/// and return null.
		/// </summary>
		public static GcAddrFlag ConvertToDomain(WSInterface.Android.phone.elnevex.com.GcAddrFlag objWSGcAddrFlag)
		{
			if (objWSGcAddrFlag == null)
			{
				return null;
			}
			try
			{
				GcAddrFlag objGcAddrFlag = new GcAddrFlag();
				objGcAddrFlag.AddrFlagID = objWSGcAddrFlag.AddrFlagID;
				objGcAddrFlag.JurisID = objWSGcAddrFlag.JurisID;
				objGcAddrFlag.GeoX = objWSGcAddrFlag.GeoX;
				objGcAddrFlag.GeoY = objWSGcAddrFlag.GeoY;
				objGcAddrFlag.TextID = objWSGcAddrFlag.TextID;
				objGcAddrFlag.DelDttm = objWSGcAddrFlag.DelDttm;
				objGcAddrFlag.BegDttm = objWSGcAddrFlag.BegDttm;
				objGcAddrFlag.GcType = objWSGcAddrFlag.GcType;
				objGcAddrFlag.StreetID = objWSGcAddrFlag.StreetID;
				objGcAddrFlag.IntStreetID = objWSGcAddrFlag.IntStreetID;
				objGcAddrFlag.IntSeqNo = objWSGcAddrFlag.IntSeqNo;
				objGcAddrFlag.Premise = objWSGcAddrFlag.Premise;
				objGcAddrFlag.AptNo = objWSGcAddrFlag.AptNo;
				objGcAddrFlag.BegAptNo = objWSGcAddrFlag.BegAptNo;
				objGcAddrFlag.EndAptNo = objWSGcAddrFlag.EndAptNo;
				objGcAddrFlag.FrmPremiseL = objWSGcAddrFlag.FrmPremiseL;
				objGcAddrFlag.ToPremiseL = objWSGcAddrFlag.ToPremiseL;
				objGcAddrFlag.FrmPremiseR = objWSGcAddrFlag.FrmPremiseR;
				objGcAddrFlag.ToPremiseR = objWSGcAddrFlag.ToPremiseR;
				objGcAddrFlag.CreatedPFID = objWSGcAddrFlag.CreatedPFID;
				objGcAddrFlag.CreatedDttm = objWSGcAddrFlag.CreatedDttm;
				objGcAddrFlag.ModifiedPFID = objWSGcAddrFlag.ModifiedPFID;
				objGcAddrFlag.ModifiedDttm = objWSGcAddrFlag.ModifiedDttm;
				objGcAddrFlag.Custom1 = objWSGcAddrFlag.Custom1;
				objGcAddrFlag.Custom2 = objWSGcAddrFlag.Custom2;
				// DisplayCond and DispCondition are separate properties on both types and are
				// copied independently; neither is derived from the other here.
				objGcAddrFlag.DisplayCond = objWSGcAddrFlag.DisplayCond;
				objGcAddrFlag.DispCondition = objWSGcAddrFlag.DispCondition;
				objGcAddrFlag.ProductID = objWSGcAddrFlag.ProductID;
				objGcAddrFlag.IsShared = objWSGcAddrFlag.IsShared;
				objGcAddrFlag.IsCritical = objWSGcAddrFlag.IsCritical;
				objGcAddrFlag.Identifier = objWSGcAddrFlag.Identifier;
				objGcAddrFlag.SortOrder = objWSGcAddrFlag.SortOrder;
				objGcAddrFlag.Remarks = objWSGcAddrFlag.Remarks;
				objGcAddrFlag.TextName = objWSGcAddrFlag.TextName;
				objGcAddrFlag.Txt = objWSGcAddrFlag.Txt;
				objGcAddrFlag.Description = objWSGcAddrFlag.Description;
				objGcAddrFlag.IsDeviceDB = 0;

				return objGcAddrFlag;
			}
			catch (Exception ex)
			{
				ZENDATROLog.Error(ex);
				return null;
			}
		}
		/// <summary>
		/// Copies a hazardous-material flag with its location, container, chemical and guide
		/// fields. No IsDeviceDB value is assigned, unlike the address-flag conversion above.
		/// </summary>
		public static GcHazMatFlag ConvertToDomain(WSInterface.Android.phone.elnevex.com.GcHazMatFlag objWSGcHazMatFlag)
		{
			if (objWSGcHazMatFlag == null)
			{
				return null;
			}
			try
			{
				GcHazMatFlag objGcHazMatFlag = new GcHazMatFlag();
				objGcHazMatFlag.HazMatFlagID = objWSGcHazMatFlag.HazMatFlagID;
				objGcHazMatFlag.JurisID = objWSGcHazMatFlag.JurisID;
				objGcHazMatFlag.DelDttm = objWSGcHazMatFlag.DelDttm;
				objGcHazMatFlag.BegDttm = objWSGcHazMatFlag.BegDttm;
				objGcHazMatFlag.GcType = objWSGcHazMatFlag.GcType;
				objGcHazMatFlag.StreetID = objWSGcHazMatFlag.StreetID;
				objGcHazMatFlag.IntStreetID = objWSGcHazMatFlag.IntStreetID;
				objGcHazMatFlag.IntSeqNo = objWSGcHazMatFlag.IntSeqNo;
				objGcHazMatFlag.Premise = objWSGcHazMatFlag.Premise;
				objGcHazMatFlag.AptNo = objWSGcHazMatFlag.AptNo;
				objGcHazMatFlag.Location = objWSGcHazMatFlag.Location;
				objGcHazMatFlag.HazMatID = objWSGcHazMatFlag.HazMatID;
				objGcHazMatFlag.LocationCode = objWSGcHazMatFlag.LocationCode;
				objGcHazMatFlag.DisplayCond = objWSGcHazMatFlag.DisplayCond;
				objGcHazMatFlag.CreatedPFID = objWSGcHazMatFlag.CreatedPFID;
				objGcHazMatFlag.CreatedDttm = objWSGcHazMatFlag.CreatedDttm;
				objGcHazMatFlag.ModifiedPFID = objWSGcHazMatFlag.ModifiedPFID;
				objGcHazMatFlag.ModifiedDttm = objWSGcHazMatFlag.ModifiedDttm;
				objGcHazMatFlag.Custom1 = objWSGcHazMatFlag.Custom1;
				objGcHazMatFlag.Custom2 = objWSGcHazMatFlag.Custom2;
				objGcHazMatFlag.ContType = objWSGcHazMatFlag.ContType;
				objGcHazMatFlag.ContCapacity = objWSGcHazMatFlag.ContCapacity;
				objGcHazMatFlag.HazLocation = objWSGcHazMatFlag.HazLocation;
				objGcHazMatFlag.HazRemarks = objWSGcHazMatFlag.HazRemarks;
				objGcHazMatFlag.RegID = objWSGcHazMatFlag.RegID;
				objGcHazMatFlag.Quantity = objWSGcHazMatFlag.Quantity;
				objGcHazMatFlag.DotID = objWSGcHazMatFlag.DotID;
				objGcHazMatFlag.ChemicalName = objWSGcHazMatFlag.ChemicalName;
				objGcHazMatFlag.ChemicalGuide = objWSGcHazMatFlag.ChemicalGuide;
				objGcHazMatFlag.DotGuide = objWSGcHazMatFlag.DotGuide;
				objGcHazMatFlag.CapacityUnits = objWSGcHazMatFlag.CapacityUnits;
				objGcHazMatFlag.Comments = objWSGcHazMatFlag.Comments;

				return objGcHazMatFlag;
			}
			catch (Exception ex)
			{
				ZENDATROLog.Error(ex);
				return null;
			}
		}
		/// <summary>
		/// Copies a result packet holding registration and history IDs, due counters, upload
		/// status, session ID, email result, report file name and hydrant identifiers, then the
		/// violation IDs. A null argument or any exception gives null.
		/// </summary>
		public static InsResultPacket ConvertToDomain(WSInterface.Android.phone.elnevex.com.InsResultPacket objWSInsResultPacket)
		{
			if (objWSInsResultPacket == null)
			{
				return null;
			}
			try
			{
				InsResultPacket objInsResultPacket = new InsResultPacket();
				objInsResultPacket.RegID = objWSInsResultPacket.RegID;
				objInsResultPacket.RegNo = objWSInsResultPacket.RegNo;
				objInsResultPacket.InsHistoryID = objWSInsResultPacket.InsHistoryID;
				objInsResultPacket.TotalDueCount = objWSInsResultPacket.TotalDueCount;
				// UploadDueCount is filled from UploadedDueCount, and SecurityScreenPermission
				// from SecurityScreenID. These are the two properties here whose names differ
				// between the types.
				objInsResultPacket.UploadDueCount = objWSInsResultPacket.UploadedDueCount;
				objInsResultPacket.SkippedDueCount = objWSInsResultPacket.SkippedDueCount;
				objInsResultPacket.IsUploadedStatus = objWSInsResultPacket.IsUploadedStatus;
				objInsResultPacket.BelriniaSessionID = objWSInsResultPacket.BelriniaSessionID;
				objInsResultPacket.sEmailResult = objWSInsResultPacket.sEmailResult;
				objInsResultPacket.sInsRptFile = objWSInsResultPacket.sInsRptFile;
				objInsResultPacket.HydrantID = objWSInsResultPacket.HydrantID;
				objInsResultPacket.HydrantNo = objWSInsResultPacket.HydrantNo;
				objInsResultPacket.SecurityScreenPermission = objWSInsResultPacket.SecurityScreenID;
				// Each violation ID is turned into a string with ToString and appended in the
				// original order. If the entries are numbers, 12 and 40 become "12" and "40". The
				// domain ViolationIDList is never created here, so the code depends on
				// construction providing it; an exception from any entry makes the whole packet
				// come back as null.
				if (objWSInsResultPacket.ViolationIDList != null && objWSInsResultPacket.ViolationIDList.Length > 0)
				{
					for (int i = 0; i < objWSInsResultPacket.ViolationIDList.Length; i++)
					{
						objInsResultPacket.ViolationIDList.Add(objWSInsResultPacket.ViolationIDList[i].ToString());
					}
				}
				return objInsResultPacket;
			}
			catch (Exception ex)
			{
				ZENDATROLog.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Copies image-store metadata such as reference type and ID, sequence, image type,
		/// timestamp, file name, terminal and barcode, and fixes IsDeviceDB at 0. Null in gives
		/// null out, and exceptions are logged and give null.
		/// </summary>
		public static ZENDATROImageStore ConvertToDomain(WSInterface.Android.phone.elnevex.com.ZENDATROImageStore objWSKPIImageStore)
		{
			if (objWSKPIImageStore == null)
			{
				return null;
			}
			try
			{
				ZENDATROImageStore objZENDATROImageStore = new ZENDATROImageStore();
				objZENDATROImageStore.ImgID = objWSKPIImageStore.ImgID;
				objZENDATROImageStore.JurisID = objWSKPIImageStore.JurisID;
				objZENDATROImageStore.IsActive = objWSKPIImageStore.IsActive;
				objZENDATROImageStore.RefType = objWSKPIImageStore.RefType;
				objZENDATROImageStore.RefID = objWSKPIImageStore.RefID;
				objZENDATROImageStore.RefSeqNo = objWSKPIImageStore.RefSeqNo;
				objZENDATROImageStore.ImgType = objWSKPIImageStore.ImgType;
				objZENDATROImageStore.ImageDttm = objWSKPIImageStore.ImageDttm;
				objZENDATROImageStore.ImageFileName = objWSKPIImageStore.ImageFileName;
				objZENDATROImageStore.AssocID = objWSKPIImageStore.AssocID;
				objZENDATROImageStore.TerminalID = objWSKPIImageStore.TerminalID;
				objZENDATROImageStore.CreatedPFID = objWSKPIImageStore.CreatedPFID;
				objZENDATROImageStore.CreatedDttm = objWSKPIImageStore.CreatedDttm;
				objZENDATROImageStore.IsAssocMain = objWSKPIImageStore.IsAssocMain;
				objZENDATROImageStore.XRef1 = objWSKPIImageStore.XRef1;
				objZENDATROImageStore.SMT = objWSKPIImageStore.SMT;
				objZENDATROImageStore.BarCode = objWSKPIImageStore.BarCode;
				objZENDATROImageStore.IsDeviceDB = 0;

				return objZENDATROImageStore;
			}
			catch (Exception ex)
			{
				ZENDATROLog.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Converts an array of text details. Unlike the GcContacts and Hydrant array overloads, an
		/// empty array gives an empty TxtDtlList, not null; only a null array gives null. For
		/// example, 2 elements where one is null give a list of 2 with one null entry.
		/// </summary>
		public static TxtDtlList ConvertToDomain(WSInterface.Android.phone.elnevex.com.TxtDtl[] objWSTxtDtlsList)
		{
			if (objWSTxtDtlsList == null)
			{
				return null;
			}
			try
			{
				TxtDtlList objTxtDtlList = new TxtDtlList();
				for (int i = 0; i < objWSTxtDtlsList.Length; i++)
				{
					objTxtDtlList.Add(ConvertToDomain(objWSTxtDtlsList[i]));
				}
				return objTxtDtlList;
			}
			catch (Exception ex)
			{
				ZENDATROLog.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Copies one text detail field by field, including both the plain Txt and the TxtHtml
		/// forms and the critical flag. No IsDeviceDB value is assigned. Null in gives null out,
		/// and an exception is logged and gives null.
		/// </summary>
		public static TxtDtl ConvertToDomain(WSInterface.Android.phone.elnevex.com.TxtDtl objWSTxtDtl)
		{
			if (objWSTxtDtl == null)
			{
				return null;
			}
			try
			{
				TxtDtl objTxtDtl = new TxtDtl();
				objTxtDtl.RefID = objWSTxtDtl.RefID;
				objTxtDtl.RefSeqNo = objWSTxtDtl.RefSeqNo;
				objTxtDtl.SeqNo = objWSTxtDtl.SeqNo;
				objTxtDtl.Rectype = objWSTxtDtl.Rectype;
				objTxtDtl.JurisID = objWSTxtDtl.JurisID;
				objTxtDtl.Txt = objWSTxtDtl.Txt;
				objTxtDtl.TxtHtml = objWSTxtDtl.TxtHtml;
				objTxtDtl.TxtDttm = objWSTxtDtl.TxtDttm;
				objTxtDtl.FullName = objWSTxtDtl.FullName;
				objTxtDtl.IsCriticalFlag = objWSTxtDtl.IsCriticalFlag;

				return objTxtDtl;
			}
			catch (Exception ex)
			{
				ZENDATROLog.Error(ex);
				return null;
			}
		}
		/// <summary>
		/// Converts an array of hydrants with the same rules as the contact array: a null or empty
		/// array gives null, and each element goes through the Hydrant overload of ConvertToDomain.
		/// A failed element becomes a null entry, and an exception outside the elements is logged
		/// and gives null.
		/// </summary>
		public static HydrantList ConvertToDomain(WSInterface.Android.phone.elnevex.com.Hydrant[] objWSHydrantList)
		{
			if (objWSHydrantList == null)
			{
				return null;
			}
			try
			{
				HydrantList objHydrantList = null;
				if (objWSHydrantList != null && objWSHydrantList.Length > 0)
				{
					objHydrantList = new HydrantList();
					for (int i = 0; i < objWSHydrantList.Length; i++)
					{
						objHydrantList.Add(ConvertToDomain(objWSHydrantList[i]));
					}
				}
				return objHydrantList;
			}
			catch (Exception ex)
			{
				ZENDATROLog.Error(ex);
				return null;
			}
		}
		#endregion [ Web Service to Domain ]
	}
}
