/*
 * Backs a screen that creates a new occupancy registration from the currently selected one and
 * edits that registration's primary contact. Bound properties hold the form. DoSaveOccupancy
 * validates them, builds an InsMaster through CreateOccupancyObject, checks the session, sends the
 * object with CopyRegistrationEntrydtls, then fetches the new registration's packet by number and
 * writes it into the local database through InsertDataToDB. After that it selects the new
 * registration in AppGlobal and navigates on. Contacts come from the server or from the local
 * store through DoDownloadContacts and DoLoadContacts. Every outcome, including the success text,
 * reaches the view as an event after NavagationErrorMsg is set, and each web-service handler
 * unsubscribes itself before acting.
 */
using ZENDATRO.Global.Helper;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Belrinia.Global.Device;
using RemoteInspection.BL;
using RemoteInspection.WSInterface;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RemoteInspection.VM
{
    /// <summary>
    /// Depends on static AppGlobal state being in place before construction: the selected
    /// registration, the logon, the network flag and the edit-contact flag. The constructor reads
    /// AppGlobal.SelectedRegistrationData without a null check, so that must already be set. The
    /// static objOldInsMaster decides whether the zone, cycle, month and location fields are
    /// prefilled.
    /// </summary>
    public class AddOccupNameViewModel : BaseViewModel
    {
        /// <summary>
        /// Text of the most recent notification. Each Notify method writes it just before raising
        /// its event, so a view handler has to read it inside that event. Any following notice
        /// overwrites it.
        /// </summary>
        public string NavagationErrorMsg = "";
        public InsMasterBL objInsMasterBL;
        /// <summary>
        /// Packet returned by GetRegistrationDetails after a save. InspForOcc passes this field by
        /// reference to InsertDataToDB, whose finally block sets it back to null, so it holds data
        /// only between the download reply and the local write.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InspectionPacket objDownloadedInsPacket;
        public ZENDATRO.Phoenix.Object.Inspection.GcContRelationList objGcContRelationList;
        public ZENDATRO.Phoenix.Object.Inspection.GcContRelation objGcContRelation;
        /// <summary>
        /// Service client for the save flow. Handle_IsSession_SavingOccupancy creates it, and
        /// DoGetRegistrationByID subscribes to and calls this same instance. The registration fetch
        /// therefore only works after a save has reached the session-check step in this instance.
        /// </summary>
        public FireRemoteService objFireRemoteService_WSInt;
        public bool IsEditContact;
        public GcContactsBL objGcContactsBL;
        public ZENDATRO.Phoenix.Object.Inspection.GcContacts objCurrentContacts;
        public ZENDATRO.Phoenix.Object.Inspection.GCPhoneNumber objGCPhoneNumber;
        public ZENDATRO.Phoenix.Object.Inspection.GcContacts objGcContacts;
        public ZENDATRO.Phoenix.Object.Inspection.GcContactsList objUploadGcContactsList;
        /// <summary>
        /// Static, so every instance of this view model shares it. The constructor prefills zone,
        /// cycle, base month and location only when it is non-null, and DoLoadContacts reads its
        /// RegID without a check, so it is set before this screen is created or used.
        /// </summary>
        public static ZENDATRO.Phoenix.Object.Inspection.InsMaster objOldInsMaster;
        private string _BuildingStatusCode;
        /// <summary>
        /// long.MinValue means no registration has been created yet. Both fields are filled from
        /// the server reply in the copy-completed handler. CreateContactsObject stamps NewRegID
        /// onto contacts, so a contact built before a save completes carries the sentinel.
        /// </summary>
        public long NewRegID = long.MinValue;
        public long NewRegNbr = long.MinValue;
        public ZENDATRO.Phoenix.Object.Inspection.InsMaster objInsmaster;
        public ZENDATRO.Phoenix.Object.Inspection.InsMaster objNewInsMasterObject;
        /// <summary>
        /// Client for the contact download path. InitializeWSEvents creates it once and later calls
        /// reuse it.
        /// </summary>
        private FireRemoteService objFRS_WSInt;
        public InspectionPacketBL objInspectionPacketBL;
        private InsDueBL objInsDueBL;
        public ZENDATRO.Phoenix.Object.Inspection.InsDueList allInsDueList;
        /// <summary>
        /// Start position passed to SelectAllParentRegistrationList when the parent list is loaded.
        /// </summary>
        public int CurrentIndex;
        private PhoneNumberBL objPhoneNumberBL;
        public ZENDATRO.Phoenix.Object.Inspection.GcContacts objContacts;
        /// <summary>
        /// Set in FnOccname1 from GetAllInsMastrCount, the total count of registrations in the
        /// local store.
        /// </summary>
        public int MaxIndex;
        /// <summary>
        /// This initializer instance is replaced when InsertDataToDB writes invoices, and that
        /// block's finally sets the field to null. After any invoice write, the field no longer
        /// holds an instance.
        /// </summary>
        public RemoteInspection.BL.CRInvoiceBL objCRInvoiceBL = new RemoteInspection.BL.CRInvoiceBL();
        public RemoteInspection.BL.CRInvoiceDtlBL objCRInvoiceDtlBL = new RemoteInspection.BL.CRInvoiceDtlBL();
        public ZENDATRO.Phoenix.Object.Inspection.InsMasterList objInsMasterList;
        /// <summary>
        /// Each list is filled by FnOccName2 from one lookup key and the selected registration's
        /// jurisdiction. The view reads them after evtDataLoaded is raised.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.CodedList objNameRelationList;
        public ZENDATRO.Phoenix.Object.Inspection.CodedList objSuffixList;
        public ZENDATRO.Phoenix.Object.Inspection.CodedList objStateList;
        public ZENDATRO.Phoenix.Object.Inspection.CodedList objPhoenTypeList;
        public ZENDATRO.Phoenix.Object.Inspection.CodedList objBuildingStatusList;
        public ZENDATRO.Phoenix.Object.Inspection.CodedList objBaseMonthList;
        public ZENDATRO.Phoenix.Object.Inspection.CodedList objInspectionZoneList;
        public ZENDATRO.Phoenix.Object.Inspection.CodedList objInsCycleList;
        private GcContRelationBL objGcContRelationBL;
        private ZENDATRO.Phoenix.Object.Inspection.InspectionPacket objInspectionPacket;
        /// <summary>
        /// Scratch array that CreateGcContactRelationObj reuses for each relation entry it splits.
        /// </summary>
        private string[] NameRelationDescArr;

        /// <summary>
        /// Resolved from the MvvmCross container in the constructor and used for each screen change
        /// in this class.
        /// </summary>
        private readonly MvvmCross.Navigation.IMvxNavigationService _navigationService;

        #region Event Delegates for Common UI Methods

        /// <summary>
        /// Parameterless notifications to the view, all raised inside InvokeOnMainThread. The
        /// payload travels separately: the view reads NavagationErrorMsg for text and the public
        /// lists or properties for data.
        /// </summary>
        public event BelriniaNotification evtAddOccupancyUILoadStarted;
        public event BelriniaNotification evtAddOccupancyErrorReceived;
        public event BelriniaNotification evtSaveNewOccupancyStarted;
        public event BelriniaNotification evtSaveNewOccupancyFinished;
        public event BelriniaNotification evtParentRegLoadFinished;
        public event BelriniaNotification evtOccupancyDataReceived;
        public event BelriniaNotification evtDataLoaded;

        #endregion Event Delegates for Common UI Methods

        #region Controller Seters for View Model

        private string _InstanceDBName;
        public string InstanceDBName
        {
            get { return _InstanceDBName; }
            set
            {
                _InstanceDBName = value;
                RaisePropertyChanged(() => InstanceDBName);
            }
        }

        /// <summary>
        /// Code properties like this one raise no PropertyChanged. The matching Desc property,
        /// which does notify, is what the view shows, so setting only the code leaves the displayed
        /// text unchanged. CreateOccupancyObject sends this value as BuildStatus.
        /// </summary>
        public string BuildingStatusCode
        {
            get { return _BuildingStatusCode; }
            set
            {
                _BuildingStatusCode = value;
            }
        }

        private string _BuildingStatusDesc;
        /// <summary>
        /// Display text paired with BuildingStatusCode. Only the code is sent to the server.
        /// </summary>
        public string BuildingStatusDesc
        {
            get { return _BuildingStatusDesc; }
            set
            {
                _BuildingStatusDesc = value;
                RaisePropertyChanged(() => BuildingStatusDesc);
            }
        }

        private string _RegistrationDate;
        /// <summary>
        /// Parsed by Convert.ToDateTime in CreateOccupancyObject under the current culture. Text
        /// the parser rejects makes the build fail and the save stop.
        /// </summary>
        public string RegistrationDate
        {
            get { return _RegistrationDate; }
            set
            {
                _RegistrationDate = value;
                RaisePropertyChanged(() => RegistrationDate);
            }
        }

        private string _AddressLocationInfo;
        public string AddressLocationInfo
        {
            get { return _AddressLocationInfo; }
            set
            {
                _AddressLocationInfo = value;
                RaisePropertyChanged(() => AddressLocationInfo);
            }
        }

        private string _ParentRegistration;
        /// <summary>
        /// Numeric text converted with Convert.ToInt64 when the occupancy object is built.
        /// Non-numeric text makes that conversion throw, which aborts the build.
        /// </summary>
        public string ParentRegistration
        {
            get { return _ParentRegistration; }
            set
            {
                _ParentRegistration = value;
                RaisePropertyChanged(() => ParentRegistration);
            }
        }

        private string _CityLocationInfo;
        /// <summary>
        /// Null and values longer than 30 characters are ignored, and the old value stays.
        /// PropertyChanged is still raised, so a bound field snaps back to the stored text. For
        /// example, typing a 31st character leaves the 30-character city in place.
        /// </summary>
        public string CityLocationInfo
        {
            get { return _CityLocationInfo; }
            set
            {
                if (value != null)
                {
                    if (value.Length <= 30)
                    {
                        _CityLocationInfo = value;
                    }
                }
                RaisePropertyChanged(() => CityLocationInfo);
            }
        }

        private string _StateDescLocationInfo;
        public string StateDescLocationInfo
        {
            get { return _StateDescLocationInfo; }
            set
            {
                _StateDescLocationInfo = value;
                RaisePropertyChanged(() => StateDescLocationInfo);
            }
        }

        private string _StateCodeLocationInfo;
        /// <summary>
        /// Sent as the State of the new InsMaster, while StateDescLocationInfo is only shown.
        /// </summary>
        public string StateCodeLocationInfo
        {
            get { return _StateCodeLocationInfo; }
            set
            {
                _StateCodeLocationInfo = value;
            }
        }

        private string _Zip;
        /// <summary>
        /// Same rule with a 10-character limit. '12345-6789' (10 characters) is kept, while
        /// '12345-67890' (11 characters) is dropped and the earlier zip remains.
        /// </summary>
        public string Zip
        {
            get { return _Zip; }
            set
            {
                if (value != null)
                {
                    if (value.Length <= 10)
                    {
                        _Zip = value;
                    }
                }
                RaisePropertyChanged(() => Zip);
            }
        }

        private string _BaseAddress;
        public string BaseAddress
        {
            get { return _BaseAddress; }
            set
            {
                _BaseAddress = value;
                RaisePropertyChanged(() => BaseAddress);
            }
        }

        private string _StateRegNbr;
        /// <summary>
        /// Sent as StateRegNbr of the new InsMaster.
        /// </summary>
        public string StateRegNbr
        {
            get { return _StateRegNbr; }
            set
            {
                _StateRegNbr = value;
                RaisePropertyChanged(() => StateRegNbr);
            }
        }

        private string _LocaIDNbr;
        /// <summary>
        /// Sent as LicenseNbr of the new InsMaster.
        /// </summary>
        public string LocaIDNbr
        {
            get { return _LocaIDNbr; }
            set
            {
                _LocaIDNbr = value;
                RaisePropertyChanged(() => LocaIDNbr);
            }
        }

        private string _ShowBaseAddress;
        /// <summary>
        /// Numeric text converted with Convert.ToInt16 into IsShowBaseAddr. For example, '1'
        /// becomes 1, and empty becomes short.MinValue.
        /// </summary>
        public string ShowBaseAddress
        {
            get { return _ShowBaseAddress; }
            set
            {
                _ShowBaseAddress = value;
                RaisePropertyChanged(() => ShowBaseAddress);
            }
        }

        private string _BaseStreetName;
        public string BaseStreetName
        {
            get { return _BaseStreetName; }
            set
            {
                _BaseStreetName = value;
                RaisePropertyChanged(() => BaseStreetName);
            }
        }

        private string _OccupancyType;
        /// <summary>
        /// The value 'B' maps the new InsMaster's NameType to '2', and any other value, null
        /// included, maps it to '7'. The value itself is also sent as OccupancyNameType.
        /// </summary>
        public string OccupancyType
        {
            get { return _OccupancyType; }
            set
            {
                _OccupancyType = value;
                RaisePropertyChanged(() => OccupancyType);
            }
        }

        private string _NameOccupancyLastName;
        /// <summary>
        /// One of the seven fields DoSaveOccupancy requires to be non-empty. It is sent as the new
        /// registration's LastName.
        /// </summary>
        public string NameOccupancyLastName
        {
            get { return _NameOccupancyLastName; }
            set
            {
                _NameOccupancyLastName = value;
                RaisePropertyChanged(() => NameOccupancyLastName);
            }
        }

        private string _NameOccupancyFirstName;
        public string NameOccupancyFirstName
        {
            get { return _NameOccupancyFirstName; }
            set
            {
                _NameOccupancyFirstName = value;
                RaisePropertyChanged(() => NameOccupancyFirstName);
            }
        }

        private string _NameID1Occupancy;
        public string NameID1Occupancy
        {
            get { return _NameID1Occupancy; }
            set
            {
                _NameID1Occupancy = value;
                RaisePropertyChanged(() => NameID1Occupancy);
            }
        }

        private string _NameID2Occupancy;
        public string NameID2Occupancy
        {
            get { return _NameID2Occupancy; }
            set
            {
                _NameID2Occupancy = value;
                RaisePropertyChanged(() => NameID2Occupancy);
            }
        }

        private string _PhoneTypeCodeOccupancy;
        public string PhoneTypeCodeOccupancy
        {
            get { return _PhoneTypeCodeOccupancy; }
            set
            {
                _PhoneTypeCodeOccupancy = value;
            }
        }

        private string _PhoneTypeDescOccupancy;
        public string PhoneTypeDescOccupancy
        {
            get { return _PhoneTypeDescOccupancy; }
            set
            {
                _PhoneTypeDescOccupancy = value;
                RaisePropertyChanged(() => PhoneTypeDescOccupancy);
            }
        }

        private string _PhoneNumberOccupancy;
        public string PhoneNumberOccupancy
        {
            get { return _PhoneNumberOccupancy; }
            set
            {
                _PhoneNumberOccupancy = value;
                RaisePropertyChanged(() => PhoneNumberOccupancy);
            }
        }

        private string _ExtnOccupancy;
        public string ExtnOccupancy
        {
            get { return _ExtnOccupancy; }
            set
            {
                _ExtnOccupancy = value;
                RaisePropertyChanged(() => ExtnOccupancy);
            }
        }

        private string _ContactGroupCode;
        /// <summary>
        /// Numeric text converted to ContactGroupID with Convert.ToInt64. Empty becomes
        /// long.MinValue.
        /// </summary>
        public string ContactGroupCode
        {
            get { return _ContactGroupCode; }
            set
            {
                _ContactGroupCode = value;
            }
        }

        private string _ContactGroupDesc;
        public string ContactGroupDesc
        {
            get { return _ContactGroupDesc; }
            set
            {
                _ContactGroupDesc = value;
                RaisePropertyChanged(() => ContactGroupDesc);
            }
        }

        private string _NameRelation;
        public string NameRelation
        {
            get { return _NameRelation; }
            set
            {
                _NameRelation = value;
                RaisePropertyChanged(() => NameRelation);
            }
        }

        private string _NameRelationAndCode;
        /// <summary>
        /// Holds the relation selection as comma-separated entries, each shaped 'description!code'.
        /// CreateGcContactRelationObj splits it into relation rows, and CreateContactsObject
        /// refuses to build a contact while it is empty.
        /// </summary>
        public string NameRelationAndCode
        {
            get { return _NameRelationAndCode; }
            set
            {
                _NameRelationAndCode = value;
                RaisePropertyChanged(() => NameRelationAndCode);
            }
        }

        private string _NameTypeContact;
        public string NameTypeContact
        {
            get { return _NameTypeContact; }
            set
            {
                _NameTypeContact = value;
                RaisePropertyChanged(() => NameTypeContact);
            }
        }

        private string _LastNameContact;
        /// <summary>
        /// Keeps values up to 50 characters and ignores null or longer text, still raising
        /// PropertyChanged so the view rereads the stored value.
        /// </summary>
        public string LastNameContact
        {
            get { return _LastNameContact; }
            set
            {
                if (value != null)
                {
                    if (value.Length <= 50)
                    {
                        _LastNameContact = value;
                    }
                }
                RaisePropertyChanged(() => LastNameContact);
            }
        }

        private string _MiddleNameContact;
        /// <summary>
        /// The middle and first name setters apply the same rule with a limit of 20 characters
        /// each.
        /// </summary>
        public string MiddleNameContact
        {
            get { return _MiddleNameContact; }
            set
            {
                if (value != null)
                {
                    if (value.Length <= 20)
                    {
                        _MiddleNameContact = value;
                    }
                }
                RaisePropertyChanged(() => MiddleNameContact);
            }
        }

        private string _FirstNameContact;
        public string FirstNameContact
        {
            get { return _FirstNameContact; }
            set
            {
                if (value != null)
                {
                    if (value.Length <= 20)
                    {
                        _FirstNameContact = value;
                    }
                }
                RaisePropertyChanged(() => FirstNameContact);
            }
        }

        private string _NameSuffixDescContact;
        public string NameSuffixDescContact
        {
            get { return _NameSuffixDescContact; }
            set
            {
                _NameSuffixDescContact = value;
                RaisePropertyChanged(() => NameSuffixDescContact);
            }
        }

        /// <summary>
        /// Creates the contact-download client only on the first call, and later calls keep the
        /// existing instance. A failure while constructing it goes to the error event, leaving the
        /// field null.
        /// </summary>
        public void InitializeWSEvents()
        {
            try
            {
                if (objFRS_WSInt == null)
                {
                    objFRS_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                }
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
            }
        }

        private string _NameSuffixCodeContact;
        public string NameSuffixCodeContact
        {
            get { return _NameSuffixCodeContact; }
            set
            {
                _NameSuffixCodeContact = value;
            }
        }

        private string _AddressContact;
        /// <summary>
        /// Keeps up to 60 characters and ignores null. It is copied into the contact's
        /// NameAddress1.
        /// </summary>
        public string AddressContact
        {
            get { return _AddressContact; }
            set
            {
                if (value != null)
                {
                    if (value.Length <= 60)
                    {
                        _AddressContact = value;
                    }
                }
                RaisePropertyChanged(() => AddressContact);
            }
        }

        private string _NameID1Contact;
        public string NameID1Contact
        {
            get { return _NameID1Contact; }
            set
            {
                _NameID1Contact = value;
                RaisePropertyChanged(() => NameID1Contact);
            }
        }

        private string _NameID2Contact;
        public string NameID2Contact
        {
            get { return _NameID2Contact; }
            set
            {
                _NameID2Contact = value;
                RaisePropertyChanged(() => NameID2Contact);
            }
        }

        private string _CityContact;
        /// <summary>
        /// The contact city keeps up to 30 characters, and ZipContact below keeps up to 10, both
        /// ignoring null.
        /// </summary>
        public string CityContact
        {
            get { return _CityContact; }
            set
            {
                if (value != null)
                {
                    if (value.Length <= 30)
                    {
                        _CityContact = value;
                    }
                }
                RaisePropertyChanged(() => CityContact);
            }
        }

        private string _StateDescContact;
        public string StateDescContact
        {
            get { return _StateDescContact; }
            set
            {
                _StateDescContact = value;
                RaisePropertyChanged(() => StateDescContact);
            }
        }

        private string _StateCodeContact;
        public string StateCodeContact
        {
            get { return _StateCodeContact; }
            set
            {
                _StateCodeContact = value;
            }
        }

        private string _ZipContact;
        public string ZipContact
        {
            get { return _ZipContact; }
            set
            {
                if (value != null)
                {
                    if (value.Length <= 10)
                    {
                        _ZipContact = value;
                    }
                }
                RaisePropertyChanged(() => ZipContact);
            }
        }

        private string _PhoneTypeDescContact;
        public string PhoneTypeDescContact
        {
            get { return _PhoneTypeDescContact; }
            set
            {
                _PhoneTypeDescContact = value;
                RaisePropertyChanged(() => PhoneTypeDescContact);
            }
        }

        private string _AltPhoneTypeDescContact;
        public string AltPhoneTypeDescContact
        {
            get { return _AltPhoneTypeDescContact; }
            set
            {
                _AltPhoneTypeDescContact = value;
                RaisePropertyChanged(() => AltPhoneTypeDescContact);
            }
        }

        private string _PhoneTypeCodeContact;
        public string PhoneTypeCodeContact
        {
            get { return _PhoneTypeCodeContact; }
            set
            {
                _PhoneTypeCodeContact = value;
            }
        }

        private string _AltPhoneTypeCodeContact;
        public string AltPhoneTypeCodeContact
        {
            get { return _AltPhoneTypeCodeContact; }
            set
            {
                _AltPhoneTypeCodeContact = value;
            }
        }

        private string _PhoneNbr;
        public string PhoneNbr
        {
            get { return _PhoneNbr; }
            set
            {
                _PhoneNbr = value;
                RaisePropertyChanged(() => PhoneNbr);
            }
        }

        private string _AltPhoneNbr;
        public string AltPhoneNbr
        {
            get { return _AltPhoneNbr; }
            set
            {
                _AltPhoneNbr = value;
                RaisePropertyChanged(() => AltPhoneNbr);
            }
        }

        private string _Extn;
        public string Extn
        {
            get { return _Extn; }
            set
            {
                _Extn = value;
                RaisePropertyChanged(() => Extn);
            }
        }

        private string _AltExtn;
        public string AltExtn
        {
            get { return _AltExtn; }
            set
            {
                _AltExtn = value;
                RaisePropertyChanged(() => AltExtn);
            }
        }

        private string _Email;
        /// <summary>
        /// Keeps up to 100 characters and ignores null. It is copied into the contact's Email.
        /// </summary>
        public string Email
        {
            get { return _Email; }
            set
            {
                if (value != null)
                {
                    if (value.Length <= 100)
                    {
                        _Email = value;
                    }
                }
                RaisePropertyChanged(() => Email);
            }
        }

        private short _IsNotificationEmail = 0;
        /// <summary>
        /// A 0/1 flag copied to and from the contact's IsRcvEmail, like IsPaper below. Neither
        /// raises a change notification.
        /// </summary>
        public short IsNotificationEmail
        {
            get { return _IsNotificationEmail; }
            set
            {
                _IsNotificationEmail = value;
            }
        }

        private short _IsPaper = 0;
        public short IsPaper
        {
            get { return _IsPaper; }
            set
            {
                _IsPaper = value;
            }
        }

        private string _InsZoneCode;
        public string InsZoneCode
        {
            get { return _InsZoneCode; }
            set
            {
                _InsZoneCode = value;
                RaisePropertyChanged(() => InsZoneCode);
            }
        }

        private string _InsZoneDesc;
        public string InsZoneDesc
        {
            get { return _InsZoneDesc; }
            set
            {
                _InsZoneDesc = value;
                RaisePropertyChanged(() => InsZoneDesc);
            }
        }

        private string _InsCycleCode;
        public string InsCycleCode
        {
            get { return _InsCycleCode; }
            set
            {
                _InsCycleCode = value;
                RaisePropertyChanged(() => InsCycleCode);
            }
        }

        private string _InsCycleDesc;
        public string InsCycleDesc
        {
            get { return _InsCycleDesc; }
            set
            {
                _InsCycleDesc = value;
                RaisePropertyChanged(() => InsCycleDesc);
            }
        }

        private string _InsBaseMonthCode;
        /// <summary>
        /// Base month code as text, for example '7'. The constructor fills it from
        /// objOldInsMaster.BaseMonth, and CreateOccupancyObject converts it back with
        /// Convert.ToInt16.
        /// </summary>
        public string InsBaseMonthCode
        {
            get { return _InsBaseMonthCode; }
            set
            {
                _InsBaseMonthCode = value;
            }
        }

        private string _InsBaseMonthDesc;
        public string InsBaseMonthDesc
        {
            get { return _InsBaseMonthDesc; }
            set
            {
                _InsBaseMonthDesc = value;
                RaisePropertyChanged(() => InsBaseMonthDesc);
            }
        }

        private short _IsCopyContact = 0;
        /// <summary>
        /// This flag and the three IsCopy flags below are copied unchanged into IsCopyContact,
        /// IsCopyHazmat, IsCopyFees and IsCopyAttachment of the InsMaster built by
        /// CreateOccupancyObject.
        /// </summary>
        public short IsCopyContact
        {
            get { return _IsCopyContact; }
            set
            {
                _IsCopyContact = value;
                RaisePropertyChanged(() => IsCopyContact);
            }
        }

        private short _IsCopyHazmat = 0;
        public short IsCopyHazmat
        {
            get { return _IsCopyHazmat; }
            set
            {
                _IsCopyHazmat = value;
                RaisePropertyChanged(() => IsCopyHazmat);
            }
        }

        private short _IsCopyFeees = 0;
        public short IsCopyFeees
        {
            get { return _IsCopyFeees; }
            set
            {
                _IsCopyFeees = value;
                RaisePropertyChanged(() => IsCopyFeees);
            }
        }

        private short _IsCopyAttachment = 0;
        public short IsCopyAttachment
        {
            get { return _IsCopyAttachment; }
            set
            {
                _IsCopyAttachment = value;
                RaisePropertyChanged(() => IsCopyAttachment);
            }
        }

        private long _PhoneID = 0;
        /// <summary>
        /// Filled by DoLoadPhoneNbr from the first entry of the loaded contact's phone list, while
        /// AltPhoneID takes the second. Zero means nothing was loaded.
        /// </summary>
        public long PhoneID
        {
            get { return _PhoneID; }
            set
            {
                _PhoneID = value;
                RaisePropertyChanged(() => PhoneID);
            }
        }

        private long _AltPhoneID = 0;
        public long AltPhoneID
        {
            get { return _AltPhoneID; }
            set
            {
                _AltPhoneID = value;
                RaisePropertyChanged(() => AltPhoneID);
            }
        }

        private string _OrderBy;
        public string OrderBy
        {
            get { return _OrderBy; }
            set
            {
                _OrderBy = value;
                RaisePropertyChanged(() => OrderBy);
            }
        }

        private long _ParenRegistrationID = long.MinValue;
        /// <summary>
        /// long.MinValue means no parent has been chosen. CreateOccupancyObject assigns this value
        /// to ParentRegID, and DoResetClicked restores the sentinel.
        /// </summary>
        public long ParenRegistrationID
        {
            get { return _ParenRegistrationID; }
            set
            {
                _ParenRegistrationID = value;
            }
        }

        private string _ParenRegistrationName;
        public string ParenRegistrationName
        {
            get { return _ParenRegistrationName; }
            set
            {
                _ParenRegistrationName = value;
                RaisePropertyChanged(() => ParenRegistrationName);
            }
        }

        private long? _GcAddrID = null;
        /// <summary>
        /// Nullable address key. It is copied from objOldInsMaster in the constructor and passed
        /// unchanged to the new InsMaster.
        /// </summary>
        public long? GcAddrID
        {
            get { return _GcAddrID; }
            set
            {
                _GcAddrID = value;
            }
        }

        /// <summary>
        /// The constructor fills this from the selected registration, but only when objOldInsMaster
        /// is set, and otherwise it stays long.MinValue. Premise and AptNo below follow the same
        /// rule, and all three are copied into the new InsMaster.
        /// </summary>
        public long StreetID = long.MinValue;

        private long _BaseStreetID;
        public long BaseStreetID
        {
            get { return _BaseStreetID; }
            set
            {
                _BaseStreetID = value;
            }
        }

        private string _BaseAptNo;

        /// <summary>
        /// The base fields have no change notification. They are copied into the new InsMaster as
        /// BaseAptNo, BasePremise, BaseStreetID and BaseStreetName.
        /// </summary>
        public string BaseAptNo
        {
            get { return _BaseAptNo; }
            set { _BaseAptNo = value; }
        }

        public string Premise = string.Empty;
        public string AptNo = string.Empty;

        private string _BasePremise;

        public string BasePremise
        {
            get { return _BasePremise; }
            set { _BasePremise = value; }
        }

        private long _BaseAddressID;
        public long BaseAddressID
        {
            get { return _BaseAddressID; }
            set
            {
                _BaseAddressID = value;
            }
        }

        private string _BaseAddressDesc;
        public string BaseAddressDesc
        {
            get { return _BaseAddressDesc; }
            set
            {
                _BaseAddressDesc = value;
                RaisePropertyChanged(() => BaseAddressDesc);
            }
        }

        private short _IsCreateNewReg = 0;
        /// <summary>
        /// Sent as RegClosed on the new InsMaster.
        /// </summary>
        public short IsCreateNewReg
        {
            get { return _IsCreateNewReg; }
            set
            {
                _IsCreateNewReg = value;
            }
        }

        #endregion Controller Seters for View Model

        #region Constructor

        /// <summary>
        /// Location and database name are always read from AppGlobal, and the rest of the prefill
        /// happens only when objOldInsMaster has been set. The new occupancy then starts with the
        /// old one's zone, cycle, base month and address parts.
        /// </summary>
        public AddOccupNameViewModel()
        {
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
            AddressLocationInfo = AppGlobal.SelectedRegistrationData.Location;
            InstanceDBName = AppGlobal.InstanceDBName;
            if (objOldInsMaster != null)
            {
                InsZoneCode = objOldInsMaster.InsZone;
                InsCycleCode = objOldInsMaster.InsCycle;
                // short.MinValue marks a missing month and becomes an empty code, which
                // DoSaveOccupancy then treats as a missing required entry. For example, BaseMonth
                // 3 becomes '3'.
                InsBaseMonthCode = (objOldInsMaster.BaseMonth != short.MinValue) ? Convert.ToString(objOldInsMaster.BaseMonth) : "";
                InsZoneDesc = objOldInsMaster.InsZoneDesc;
                InsCycleDesc = objOldInsMaster.InsCycleDesc;
                InsBaseMonthDesc = objOldInsMaster.BaseMonthDesc;
                GcAddrID = objOldInsMaster.GcAddrID;
                CityLocationInfo = AppGlobal.SelectedRegistrationData.City;
                StateDescLocationInfo = AppGlobal.SelectedRegistrationData.State;
                Zip = AppGlobal.SelectedRegistrationData.Zip;
                StreetID = AppGlobal.SelectedRegistrationData.StreetID;
                Premise = AppGlobal.SelectedRegistrationData.Premise;
                AptNo = AppGlobal.SelectedRegistrationData.AptNo;
            }
        }

        #endregion Constructor

        #region Commands

        /// <summary>
        /// Each getter returns a new MvxCommand. Cancel and Back both run DoBackClicked and go to
        /// ViewInspectionsViewModel.
        /// </summary>
        public IMvxCommand cmdCancelClicked
        {
            get
            {
                return new MvxCommand(this.DoBackClicked);
            }
        }

        public IMvxCommand cmdDoDetailRegistrationClicked
        {
            get
            {
                return new MvxCommand(this.DoDetailRegistrationClicked);
            }
        }

        public IMvxCommand cmdBackClicked
        {
            get
            {
                return new MvxCommand(this.DoBackClicked);
            }
        }

        public IMvxCommand cmdResetClicked
        {
            get
            {
                return new MvxCommand(this.DoResetClicked);
            }
        }

        #endregion Commands

        #region Contact Methods

        /// <summary>
        /// Online, contacts are fetched from the server after a session check and written to the
        /// local store before the form is loaded. Offline, DoLoadContacts shows whatever the local
        /// store already holds. Any failure in starting either path goes to the error event.
        /// </summary>
        public void DoDownloadContacts()
        {
            
            try
            {
                if (AppGlobal.IsNetworkReachable)
                {
                    NotifyUItoLoadStarted("Loading Contacts in progress...");
                    // The handler is attached before IsClientSessionActive is called, so the
                    // result of that check reaches it. The handler detaches itself when it runs.
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleSessionActiveForContactDownload;
                    AppGlobal._appGlobal.IsClientSessionActive();
                }
                else
                {
                    DoLoadContacts();
                }
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
            }
        }

        private void HandleSessionActiveForContactDownload(bool IsActive, Exception objErr)
        {
            // Detached first, so a later session check, such as the one a save starts, does not
            // also trigger a contact download.
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleSessionActiveForContactDownload;
            if (IsActive)
            {
                try
                {
                 
                    InitializeWSEvents();
                    objFRS_WSInt.frwsDownloadGcContactsCompleted += HandlefrwsDownloadGcContactsCompleted;
                    // Requests contacts for the selected registration with the logged-in
                    // jurisdiction, database name and session ID. The reply arrives through
                    // frwsDownloadGcContactsCompleted, subscribed just above.
                    objFRS_WSInt.DownloadGcContacts(AppGlobal.SelectedRegistration, AppGlobal.objCurLogOn.iJurisID, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID);
                }
                catch (Exception ex)
                {
                    NotifyAddOccErrorReceived(ex.Message);
                }
            }
            else
            {
                NotifyAddOccErrorReceived(objErr.Message);
            }
        }

        /// <summary>
        /// Item1 reports success, Item2 carries the error and Item3 the packet. A packet without
        /// contacts is reported as 'Contacts not available' and nothing is written locally. With
        /// contacts, storing and loading go through BeginAsync.
        /// </summary>
        private void HandlefrwsDownloadGcContactsCompleted(Tuple<bool, Exception, object> args)
        {
            try
            {
                objFRS_WSInt.frwsDownloadGcContactsCompleted -= HandlefrwsDownloadGcContactsCompleted;
                if (args.Item1 && args.Item2 == null)
                {
                    // Kept in a field so the ContactsForOcc lambda can reach it, and
                    // ContactsForOcc clears it when done.
                    objInspectionPacket = (ZENDATRO.Phoenix.Object.Inspection.InspectionPacket)args.Item3;
                    if (objInspectionPacket != null && objInspectionPacket.ListGcContacts != null && objInspectionPacket.ListGcContacts.Count > 0)
                    {
                        BeginAsync(() => ContactsForOcc());
                    }
                    else
                    {
                        NotifyAddOccErrorReceived("Contacts not available");
                    }
                }
                else
                {
                    NotifyAddOccErrorReceived(args.Item2.Message);
                }
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
            }
        }

        /// <summary>
        /// Writes the downloaded contacts, then reloads the form from the local store, so the form
        /// shows what was stored rather than the raw reply. The shared packet field is cleared
        /// afterwards whether or not that worked.
        /// </summary>
        private async void ContactsForOcc()
        {
            try
            {
                InsertGCContactsToDB(objInspectionPacket);
                DoLoadContacts();
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
            }
            finally
            {
                objInspectionPacket = null;
            }
        }

        /// <summary>
        /// Writes contacts, phone numbers and contact relations in that order. Each list has its
        /// own try, so a failure in one still lets the next list be written, and each list is set
        /// to null once handled to drop the reference.
        /// </summary>
        public void InsertGCContactsToDB(ZENDATRO.Phoenix.Object.Inspection.InspectionPacket objInspectionPacket)
        {
            try
            {
                if (objInspectionPacket.ListGcContacts != null && objInspectionPacket.ListGcContacts.Count > 0)
                {
                    objGcContactsBL = new GcContactsBL();
                    try
                    {
                        // AppGlobal.Is2018 is passed through to the contact insert unchanged.
                        objGcContactsBL.InsertByList(objInspectionPacket.ListGcContacts, AppGlobal.Is2018);
                    }
                    catch (Exception ex)
                    {
                        NotifyAddOccErrorReceived(ex.Message);
                    }
                    finally
                    {
                        objGcContactsBL = null;
                        objInspectionPacket.ListGcContacts = null;
                    }
                }

                if (objInspectionPacket.ListPhoneNumber != null && objInspectionPacket.ListPhoneNumber.Count > 0)
                {
                    objPhoneNumberBL = new PhoneNumberBL();
                    try
                    {
                        objPhoneNumberBL.InsertByList(objInspectionPacket.ListPhoneNumber);
                    }
                    catch (Exception ex)
                    {
                        NotifyAddOccErrorReceived(ex.Message);
                    }
                    finally
                    {
                        objPhoneNumberBL = null;
                        objInspectionPacket.ListPhoneNumber = null;
                    }
                }

                if (objInspectionPacket.ListGcContRelation != null && objInspectionPacket.ListGcContRelation.Count > 0)
                {
                    objGcContRelationBL = new GcContRelationBL();
                    try
                    {
                        objGcContRelationBL.InsertByList(objInspectionPacket.ListGcContRelation);
                    }
                    catch (Exception ex)
                    {
                        NotifyAddOccErrorReceived(ex.Message);
                    }
                    finally
                    {
                        objGcContRelationBL = null;
                        objInspectionPacket.ListGcContRelation = null;
                    }
                }
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
            }
            finally
            {
                // Assigns the parameter, which hides the field of the same name. The field itself
                // is cleared by ContactsForOcc.
                objInspectionPacket = null;
            }
        }

        public IMvxCommand cmdDoLoadContacts
        {
            get
            {
                return new MvxCommand(this.DoLoadContacts);
            }
        }

        /// <summary>
        /// Reads the primary contact of objOldInsMaster.RegID for the logged-in jurisdiction, so
        /// objOldInsMaster must already be set. A GCContactID of long.MinValue means no contact,
        /// and the fields then keep their values. evtOccupancyDataReceived is raised in both cases.
        /// </summary>
        public void DoLoadContacts()
        {
            try
            {
                NotifyUItoLoadStarted("Loading Add occupancy name in progress...");

                objGcContactsBL = new GcContactsBL();
                objCurrentContacts = objGcContactsBL.SelectOnlyPrimaryContact(objOldInsMaster.RegID, AppGlobal.objCurLogOn.iJurisID);
                if (objCurrentContacts != null && objCurrentContacts.GCContactID != long.MinValue)
                {
                    // The length-limited setters ignore null, so a null column here leaves that
                    // field holding its earlier value instead of clearing it.
                    NameRelationAndCode = objCurrentContacts.Relation;
                    NameRelation = objCurrentContacts.RelationDescription;
                    LastNameContact = objCurrentContacts.LastName;
                    FirstNameContact = objCurrentContacts.FirstName;
                    MiddleNameContact = objCurrentContacts.MiddleName;
                    NameSuffixCodeContact = objCurrentContacts.NameSuffix;
                    // The suffix description receives the same code value as the suffix code, and
                    // the state description comes from Custom1.
                    NameSuffixDescContact = objCurrentContacts.NameSuffix;
                    AddressContact = objCurrentContacts.NameAddress1;
                    CityContact = objCurrentContacts.NameCity;
                    StateDescContact = objCurrentContacts.Custom1;
                    StateCodeContact = objCurrentContacts.NameState;
                    ZipContact = objCurrentContacts.NameZip;
                    Email = objCurrentContacts.Email;
                    IsNotificationEmail = objCurrentContacts.IsRcvEmail;
                    IsPaper = objCurrentContacts.IsPaper;
                    // Marks the loaded contact with mode 'C'. Setting AppGlobal.IsEditContact to 1
                    // makes CreateContactsObject and CreatePhNbrObj take their edit branches and
                    // reuse objCurrentContacts.
                    objCurrentContacts.cMode = 'C';
                    if (objCurrentContacts.GCContactID != long.MinValue)
                    {
                        AppGlobal.IsEditContact = 1;
                    }

                    // Phone fields are only touched when the contact has at least one number, so a
                    // contact without phones leaves the previous phone fields as they were.
                    if (objCurrentContacts.GcPhoneNoList != null && objCurrentContacts.GcPhoneNoList.Count > 0)
                    {
                        DoLoadPhoneNbr();
                    }
                }
                NotifyContactDataReceived();
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
            }
        }
        /// <summary>
        /// Maps the first phone entry to the primary fields and the second to the alternate fields.
        /// For example, with three numbers, PhoneNbr comes from [0], AltPhoneNbr from [1], and [2]
        /// is not shown. Relies on objCurrentContacts set by DoLoadContacts.
        /// </summary>
        public void DoLoadPhoneNbr()
        {
            try
            {
                if (objCurrentContacts.GcPhoneNoList != null && objCurrentContacts.GcPhoneNoList.Count > 0)
                {
                    if (objCurrentContacts.GcPhoneNoList.Count > 0 && objCurrentContacts.GcPhoneNoList[0] != null)
                    {
                        PhoneID = objCurrentContacts.GcPhoneNoList[0].PhoneID;
                        PhoneTypeDescContact = objCurrentContacts.GcPhoneNoList[0].PhoneTypeDesc;
                        PhoneTypeCodeContact = objCurrentContacts.GcPhoneNoList[0].PhoneType;
                        PhoneNbr = objCurrentContacts.GcPhoneNoList[0].PhoneNbr;
                        Extn = objCurrentContacts.GcPhoneNoList[0].Extension;
                    }
                    // A null second entry is skipped and leaves the alternate fields unchanged.
                    if (objCurrentContacts.GcPhoneNoList.Count > 1 && objCurrentContacts.GcPhoneNoList[1] != null)
                    {
                        AltPhoneID = objCurrentContacts.GcPhoneNoList[1].PhoneID;
                        AltPhoneTypeDescContact = objCurrentContacts.GcPhoneNoList[1].PhoneTypeDesc;
                        AltPhoneTypeCodeContact = objCurrentContacts.GcPhoneNoList[1].PhoneType;
                        AltPhoneNbr = objCurrentContacts.GcPhoneNoList[1].PhoneNbr;
                        AltExtn = objCurrentContacts.GcPhoneNoList[1].Extension;
                    }
                }
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
            }
        }

        #endregion Contact Methods

        #region Add occupancy Method

        public IMvxCommand cmdDoSaveOccupancy
        {
            get
            {
                return new MvxCommand(this.DoSaveOccupancy);
            }
        }

        /// <summary>
        /// Starts the save of a new occupancy. Any exception escaping the inner steps is reported
        /// through the error event, and no save request is sent.
        /// </summary>
        public void DoSaveOccupancy()
        {
            try
            {
                // All seven of location, last name, building status, registration date, zone,
                // cycle and base month must be non-empty. If any is missing, only 'Required entry
                // missing!' is raised.
                if (!string.IsNullOrEmpty(AddressLocationInfo) && !string.IsNullOrEmpty(NameOccupancyLastName) && !string.IsNullOrEmpty(BuildingStatusCode) && !string.IsNullOrEmpty(RegistrationDate) && !string.IsNullOrEmpty(InsZoneCode) && !string.IsNullOrEmpty(InsCycleCode) && !string.IsNullOrEmpty(InsBaseMonthCode))
                {
                    // The start event fires before the object is built, so a build failure follows
                    // it with an error message.
                    NotifySaveNewOccStarted("Saving Occupancy name in progress...");
                    objInsmaster = CreateOccupancyObject();
                    // CreateOccupancyObject returns null after raising its own error, for example
                    // on an unparsable date, so nothing more is raised here.
                    if (objInsmaster != null)
                    {
                        try
                        {
                            // There is no offline save. Without network the user gets 'Network not
                            // reachable !' and nothing is written locally.
                            if (AppGlobal.IsNetworkReachable)
                            {
                                try
                                {
                                    // The handler is attached before the check starts and removes
                                    // itself when called.
                                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += Handle_IsSession_SavingOccupancy;
                                    AppGlobal._appGlobal.IsClientSessionActive();
                                }
                                catch (Exception ex)
                                {
                                    NotifyAddOccErrorReceived(ex.Message);
                                }
                            }
                            else
                            {
                                NotifyAddOccErrorReceived("Network not reachable !");
                            }
                        }
                        catch (Exception ex)
                        {
                            NotifyAddOccErrorReceived(ex.Message);
                        }
                    }
                }
                else
                {
                    NotifyAddOccErrorReceived("Required entry missing!");
                }
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
            }
        }

        /// <summary>
        /// Sends the built InsMaster once the session is confirmed. When IsActive is false this
        /// handler returns without raising anything. Network reachability is read again at this
        /// point.
        /// </summary>
        void Handle_IsSession_SavingOccupancy(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= Handle_IsSession_SavingOccupancy;
            try
            {
                if (IsActive)
                {
                    if (AppGlobal.IsNetworkReachable)
                    {
                        // A fresh client is stored in objFireRemoteService_WSInt.
                        // DoGetRegistrationByID later reuses this same instance, so it must not be
                        // replaced between the copy and the fetch.
                        objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                        objFireRemoteService_WSInt.frwsCopyRegistrationEntrydtlsCompleted += ObjFireRemoteService_WSInt_frwsCopyRegistrationEntrydtlsCompleted;
                        // objInsmaster is the object DoSaveOccupancy built. The reply comes back
                        // through frwsCopyRegistrationEntrydtlsCompleted.
                        objFireRemoteService_WSInt.CopyRegistrationEntrydtls(AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName, objInsmaster);
                    }
                    else
                    {
                        NotifyAddOccErrorReceived("Network not reachable !");
                    }
                }
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
            }
        }

        private void ObjFireRemoteService_WSInt_frwsCopyRegistrationEntrydtlsCompleted(Tuple<bool, Exception, object> args)
        {

                // Detached first, so this handler runs at most once for each subscription made by
                // the save.
                objFireRemoteService_WSInt.frwsCopyRegistrationEntrydtlsCompleted -= ObjFireRemoteService_WSInt_frwsCopyRegistrationEntrydtlsCompleted;

                try
                {

                    if (args.Item1 && args.Item2 == null)
                    {
                        // Item3 is the created InsMaster. Its RegID and RegNo become NewRegID and
                        // NewRegNbr, which the fetch and the local reload below depend on.
                        objNewInsMasterObject = (ZENDATRO.Phoenix.Object.Inspection.InsMaster)args.Item3;
                         if (objNewInsMasterObject != null)
                        {
                            NewRegID = objNewInsMasterObject.RegID;
                            NewRegNbr = objNewInsMasterObject.RegNo;
                            // Only a real RegID continues to DoGetRegistrationByID. A RegID of
                            // long.MinValue ends the flow here without a message.
                            if(NewRegID != long.MinValue)
                            {
                                DoGetRegistrationByID();
                            }

                         }
                        else
                        {
                            NotifyAddOccErrorReceived("Error while Uploading Added occupancy name");
                        }
                    }
                    else
                    {
                        NotifyAddOccErrorReceived(args.Item2.Message);
                    }
                }
                catch (Exception ex)
                {
                    NotifyAddOccErrorReceived(ex.Message);
                }
          
        }

        private void UploadContacts()
        {
            try
            {
                if (AppGlobal.IsNetworkReachable)
                {
                    if (AppGlobal.IsNetworkReachable)
                    {
                        objFRS_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                        objFRS_WSInt.frwsContactUploadCompleted += ObjFRS_WSInt_frwsContactUploadCompleted;
                        objFRS_WSInt.GetDeviceGCContacts(AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName, objUploadGcContactsList);
                    }
                    else
                    {
                        NotifyAddOccErrorReceived("Network not reachable !");
                    }
                }

                else
                {
                    NotifyAddOccErrorReceived("Network not reachable !");
                }
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
            }
        }

        private void ObjFRS_WSInt_frwsContactUploadCompleted(Tuple<bool, Exception, object> args)
        {
            objFRS_WSInt.frwsContactUploadCompleted -= ObjFRS_WSInt_frwsContactUploadCompleted;
            try
            {

                if (args.Item1 && args.Item2 == null)
                {
                    var CollectionObj = (ZENDATRO.Phoenix.Object.Inspection.InspectionGCContactData)args.Item3;
                    if (CollectionObj != null)
                    {
                        DoGetRegistrationByID();
                    }
                    else
                    {
                        NotifyAddOccErrorReceived("Error in Uploading Contacts to server");
                    }
                }
                else
                {
                    NotifyAddOccErrorReceived(args.Item2.Message);
                }
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
            }
        }

        /// <summary>
        /// Requests the full packet of the new registration by NewRegNbr, not NewRegID, on the
        /// client created during the save. With NewRegNbr still long.MinValue nothing is requested
        /// and no message is raised.
        /// </summary>
        public void DoGetRegistrationByID()
        {
            try
            {
                if (AppGlobal.IsNetworkReachable)
                {
                    try
                    {
                        if (NewRegNbr != long.MinValue)
                        {
                            // Subscribes on the general frwsCompletedDelegate of the shared
                            // client, and the completion handler removes it again.
                            objFireRemoteService_WSInt.frwsCompletedDelegate += Handle_DownloadByRegIDAfterAddOccupancy_Completed;
                            // Sends the logged-in PFID, jurisdiction, the new registration number,
                            // an empty string, database name, session ID, terminal name and client
                            // IP.
                            objFireRemoteService_WSInt.GetRegistrationDetails(AppGlobal.objCurLogOn.PFID, AppGlobal.objCurLogOn.iJurisID, NewRegNbr, string.Empty, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID, AppGlobal.TerminalName, AppGlobal.ClientIP);
                        }
                    }
                    catch (Exception ex)
                    {
                        NotifyAddOccErrorReceived(ex.Message);
                    }
                }
                else
                {
                    NotifyAddOccErrorReceived("Network not reachable !");
                }
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived("DoGetRegistrationByID" + ex.Message);
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
            }
        }

        private void Handle_DownloadByRegIDAfterAddOccupancy_Completed(Tuple<bool, Exception, object> args)
        {
            // Detached from the shared completion delegate before the reply is examined, so later
            // calls on this client are not routed here.
            objFireRemoteService_WSInt.frwsCompletedDelegate -= Handle_DownloadByRegIDAfterAddOccupancy_Completed;
            try
            {
                if (args.Item1 && args.Item2 == null)
                {
                    WriteLog("DoGetRegistrationByID is completed successfully...");
                    // A non-null packet is kept in objDownloadedInsPacket and written locally by
                    // InspForOcc through BeginAsync. A null packet is reported as an upload error
                    // and nothing is written.
                    objDownloadedInsPacket = (ZENDATRO.Phoenix.Object.Inspection.InspectionPacket)args.Item3;
                    try
                    {
                        if (objDownloadedInsPacket != null)
                        {
                            BeginAsync(() => InspForOcc());
                        }
                        else
                        {
                            NotifyAddOccErrorReceived("Error on uploading Added Occupancy name to server");
                        }
                    }
                    catch (Exception ex)
                    {
                        NotifyAddOccErrorReceived(ex.Message);
                    }
                }
                else
                {
                    NotifyAddOccErrorReceived(args.Item2.Message);
                }
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
            }
        }

        /// <summary>
        /// Writes the downloaded packet with registration data included, then reloads the new
        /// registration from the local store and makes it the app's selected registration. The
        /// success text is raised before the screen moves to RegistrationViewModel.
        /// </summary>
        private async void InspForOcc()
        {
            try
            {
                WriteLog("start Inspection packet insertion method");
                // The field is passed by reference, so InsertDataToDB's finally leaves
                // objDownloadedInsPacket null. AppGlobal.IsHydrantInspection decides whether local
                // hydrant data is cleared first.
                InsertDataToDB(ref objDownloadedInsPacket, true, AppGlobal.IsHydrantInspection);
                objInsMasterBL = new InsMasterBL();
                // If GetRegData finds nothing for NewRegID, the selection in AppGlobal stays on
                // the old registration and the method stops with an error.
                var objNewRegData = objInsMasterBL.GetRegData(NewRegID, AppGlobal.objCurLogOn.iJurisID);
                if (objNewRegData == null)
                {
                    NotifyAddOccErrorReceived("Error while loading Added occupancy name");
                    return;
                }
                // Both the data object and the numeric selection are updated, so later screens
                // reading either one see the new registration.
                AppGlobal.SelectedRegistrationData = objNewRegData;
                AppGlobal.SelectedRegistration = AppGlobal.SelectedRegistrationData.RegID;
                // The success text goes out through evtAddOccupancyErrorReceived and
                // NavagationErrorMsg, so the view's handler shows that message as given.
                NotifyAddOccErrorReceived("Occupancy Name Added successfully");
                NotifySaveNewOccupancyFinished();
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
            }
        }

        /// <summary>
        /// Writes each list of the packet to its local table, skipping lists that are null or
        /// empty. With IncludeRegData false, only the shared lists are written and the building
        /// detail lists below stay in the packet. Each block nulls its list once handled.
        /// </summary>
        public void InsertDataToDB(ref ZENDATRO.Phoenix.Object.Inspection.InspectionPacket objDownloadedInsPacket, bool IncludeRegData, bool IsHydrant)
        {
            try
            {
                // 1 when AppGlobal.DBVersion is true and 0 otherwise. It goes to ManageDeleteAll
                // and to the lockbox and sprinkler inserts.
                short iDBVersionNbr = AppGlobal.DBVersion ? Convert.ToInt16(1) : Convert.ToInt16(0);
                if (objDownloadedInsPacket != null)
                {
                    try
                    {
                        objInspectionPacketBL = new InspectionPacketBL();
                        ZENDATRO.Phoenix.Object.Inspection.CRInvoiceList ListCRInvoice = new ZENDATRO.Phoenix.Object.Inspection.CRInvoiceList();
                        try
                        {
                            // Clearing depends on both flags. With both false, ManageDeleteAll
                            // gets the version number, and with IsHydrant true it gets the bool
                            // overload. IncludeRegData true with IsHydrant false clears nothing,
                            // which is the InspForOcc case unless hydrant inspection is on.
                            if (!IncludeRegData && !IsHydrant)
                            {
                           
                                objInspectionPacketBL.ManageDeleteAll(iDBVersionNbr);
                            }
                            else if (IsHydrant)
                            {
                                objInspectionPacketBL.ManageDeleteAll(IsHydrant);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A clearing failure is only logged, and writing continues on top of
                            // whatever is still stored.
                            Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                            WriteLog(ex.Message);
                        }

                        // These locals hide the fields of the same names for the rest of this
                        // block. The contact and phone blocks further down therefore assign these
                        // locals, not the fields.
                        PhoneNumberBL objPhoneNumberBL = new PhoneNumberBL();
                        GcContactsBL objGcContactsBL = new GcContactsBL();

                        if (objDownloadedInsPacket.ListInsMaster != null && objDownloadedInsPacket.ListInsMaster.Count > 0)
                        {
                            InsMasterBL objInsMasterBL = new InsMasterBL();
                            try
                            {
                                WriteLog("Inserting ListInsMaster & Count is:" + objDownloadedInsPacket.ListInsMaster.Count.ToString());
                                // Each row is inserted in its own try, so a failing row is logged
                                // at debug level and the rest still go in. For example, with three
                                // rows where the second fails, the first and third are stored.
                                for (int i = 0; i < objDownloadedInsPacket.ListInsMaster.Count; i++)
                                {
                                    try
                                    {
                                        objInsMasterBL.Insert(objDownloadedInsPacket.ListInsMaster[i]);
                                    }
                                    catch (Exception ex)
                                    {
                                        Belrinia.Global.Device.State.ZENDATROLog.Debug("Menu Screen", ex);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                WriteLog(ex.Message);
                            }
                            finally
                            {
                                objInsMasterBL = null;
                                objDownloadedInsPacket.ListInsMaster = null;
                            }
                        }

                        if (objDownloadedInsPacket.ListInsdue != null && objDownloadedInsPacket.ListInsdue.Count > 0)
                        {
                            InsDueBL objInsDueBL = new InsDueBL();
                            try
                            {
                                WriteLog("Inserting ListInsdue & Count is:" + objDownloadedInsPacket.ListInsdue.Count.ToString());
                                for (int i = 0; i < objDownloadedInsPacket.ListInsdue.Count; i++)
                                {
                                    try
                                    {
                                        // DBVersion true uses Insert and false uses Insert16. Row
                                        // failures here reach only WriteLog, not the view.
                                        if (AppGlobal.DBVersion)
                                        {
                                            objInsDueBL.Insert(objDownloadedInsPacket.ListInsdue[i]);
                                        }
                                        else
                                        {
                                            objInsDueBL.Insert16(objDownloadedInsPacket.ListInsdue[i]);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        WriteLog(ex.Message);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Belrinia.Global.Device.State.ZENDATROLog.Debug("Menu Screen", ex);
                            }
                            finally
                            {
                                objInsDueBL = null;
                                objDownloadedInsPacket.ListInsdue = null;
                            }
                        }

                        if (objDownloadedInsPacket.ListInsViolation != null && objDownloadedInsPacket.ListInsViolation.Count > 0)
                        {
                            InsViolationBL objInsViolationBL = new InsViolationBL();
                            try
                            {
                                WriteLog("Inserting ListInsViolation & Count is:" + objDownloadedInsPacket.ListInsViolation.Count.ToString());
                                // Violations are written as one list, using the 16 variant when
                                // DBVersion is false. A failure loses the whole list and is only
                                // logged.
                                if (AppGlobal.DBVersion)
                                {
                                    objInsViolationBL.InsertInsPack(objDownloadedInsPacket.ListInsViolation);
                                }
                                else
                                {
                                    objInsViolationBL.InsertInsPack16(objDownloadedInsPacket.ListInsViolation);
                                }
                                
                               
                            }
                            catch (Exception ex)
                            {
                                WriteLog(ex.Message);
                            }
                            finally
                            {
                                objInsViolationBL = null;
                                objDownloadedInsPacket.ListInsViolation = null;
                            }
                        }

                        // Violation sequences are written only when DBVersion is true. Otherwise
                        // this block is skipped and the list stays on the packet.
                        if (objDownloadedInsPacket.ListInsViolSeq != null && objDownloadedInsPacket.ListInsViolSeq.Count > 0 && AppGlobal.DBVersion)
                        {
                            InsViolationBL objInsViolationBL = new InsViolationBL();
                            try
                            {
                                WriteLog("Inserting ListInsViolSeq & Count is:" + objDownloadedInsPacket.ListInsViolSeq.Count.ToString());
                                objInsViolationBL.InsertInsPackViolSeq(objDownloadedInsPacket.ListInsViolSeq);
                            }
                            catch (Exception ex)
                            {
                                WriteLog(ex.Message);
                            }
                            finally
                            {
                                objInsViolationBL = null;
                                objDownloadedInsPacket.ListInsViolSeq = null;
                            }
                        }

                        // Fee failures, like those of the blocks below, are raised to the view
                        // through the error event. The master, due and violation blocks above only
                        // log.
                        if (objDownloadedInsPacket.ListInsFee != null && objDownloadedInsPacket.ListInsFee.Count > 0)
                        {
                            RemoteInspection.BL.InsFeeBL objInsFeeBL = new RemoteInspection.BL.InsFeeBL();
                            try
                            {
                                WriteLog("Inserting ListInsFee & Count is:" + objDownloadedInsPacket.ListInsFee.Count.ToString());
                                objInsFeeBL.InsertByList(objDownloadedInsPacket.ListInsFee);
                            }
                            catch (Exception ex)
                            {
                                NotifyAddOccErrorReceived(ex.Message);
                            }
                            finally
                            {
                                objInsFeeBL = null;
                                objDownloadedInsPacket.ListInsFee = null;
                            }
                        }

                        if (objDownloadedInsPacket.ListInsFeeTrigger != null && objDownloadedInsPacket.ListInsFeeTrigger.Count > 0)
                        {
                            RemoteInspection.BL.InsFeeTriggerBL objInsFeeTriggerBL = new RemoteInspection.BL.InsFeeTriggerBL();
                            try
                            {
                                WriteLog("Inserting ListInsFeeTrigger & Count is:" + objDownloadedInsPacket.ListInsFeeTrigger.Count.ToString());
                                objInsFeeTriggerBL.InsertByList(objDownloadedInsPacket.ListInsFeeTrigger);
                            }
                            catch (Exception ex)
                            {
                                NotifyAddOccErrorReceived(ex.Message);
                            }
                            finally
                            {
                                objInsFeeTriggerBL = null;
                                objDownloadedInsPacket.ListInsFeeTrigger = null;
                            }
                        }

                        if (objDownloadedInsPacket.ListCRInvoice != null && objDownloadedInsPacket.ListCRInvoice.Count > 0)
                        {
                            // Assigns the class field, replacing its initializer instance. The
                            // finally sets that field to null.
                            objCRInvoiceBL = new RemoteInspection.BL.CRInvoiceBL();
                            try
                            {
                                WriteLog("Inserting ListCRInvoice & Count is:" + objDownloadedInsPacket.ListCRInvoice.Count.ToString());
                                // One try per invoice, so one bad invoice raises an error message
                                // and the loop moves on to the next.
                                for (int i = 0; i < objDownloadedInsPacket.ListCRInvoice.Count; i++)
                                {
                                    try
                                    {
                                        objCRInvoiceBL.Insert(objDownloadedInsPacket.ListCRInvoice[i]);
                                    }
                                    catch (Exception ex)
                                    {
                                        NotifyAddOccErrorReceived(ex.Message);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                NotifyAddOccErrorReceived(ex.Message);
                            }
                            finally
                            {
                                objCRInvoiceBL = null;
                                objDownloadedInsPacket.ListCRInvoice = null;
                            }
                        }

                        if (objDownloadedInsPacket.ListCRInvoiceDtlList != null && objDownloadedInsPacket.ListCRInvoiceDtlList.Count > 0)
                        {
                            // Like the invoice block, this assigns the class field and loops with
                            // one try per row.
                            objCRInvoiceDtlBL = new RemoteInspection.BL.CRInvoiceDtlBL();
                            try
                            {
                                WriteLog("Inserting ListCRInvoiceDtlList & Count is:" + objDownloadedInsPacket.ListCRInvoiceDtlList.Count.ToString());
                                for (int i = 0; i < objDownloadedInsPacket.ListCRInvoiceDtlList.Count; i++)
                                {
                                    try
                                    {
                                        objCRInvoiceDtlBL.Insert(objDownloadedInsPacket.ListCRInvoiceDtlList[i]);
                                    }
                                    catch (Exception ex)
                                    {
                                        NotifyAddOccErrorReceived(ex.Message);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                NotifyAddOccErrorReceived(ex.Message);
                            }
                            finally
                            {
                                objCRInvoiceDtlBL = null;
                                objDownloadedInsPacket.ListCRInvoice = null;
                            }
                        }

                        if (objDownloadedInsPacket.ListZENDATROImageStore != null && objDownloadedInsPacket.ListZENDATROImageStore.Count > 0)
                        {
                            RemoteInspection.BL.ZENDATROImageStoreBL objZENDATROImageStoreBL = new RemoteInspection.BL.ZENDATROImageStoreBL();
                            try
                            {
                                WriteLog("Inserting ListZENDATROImageStore & Count is:" + objDownloadedInsPacket.ListZENDATROImageStore.Count.ToString());
                                objZENDATROImageStoreBL.InsertByList(objDownloadedInsPacket.ListZENDATROImageStore);
                            }
                            catch (Exception ex)
                            {
                                NotifyAddOccErrorReceived(ex.Message);
                            }
                            finally
                            {
                                objZENDATROImageStoreBL = null;
                                objDownloadedInsPacket.ListZENDATROImageStore = null;
                            }
                        }

                        if (objDownloadedInsPacket.ListCRItemCode != null && objDownloadedInsPacket.ListCRItemCode.Count > 0)
                        {
                            RemoteInspection.BL.CRItemCodeBL objInsCRItemCodeBL = new RemoteInspection.BL.CRItemCodeBL();
                            try
                            {
                                WriteLog("Inserting ListCRItemCode & Count is:" + objDownloadedInsPacket.ListCRItemCode.Count.ToString());
                                for (int i = 0; i < objDownloadedInsPacket.ListCRItemCode.Count; i++)
                                {
                                    try
                                    {
                                        // Item codes go through DeviceInsert row by row, each row
                                        // in its own try.
                                        objInsCRItemCodeBL.DeviceInsert(objDownloadedInsPacket.ListCRItemCode[i]);
                                    }
                                    catch (Exception ex)
                                    {
                                        NotifyAddOccErrorReceived(ex.Message);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                NotifyAddOccErrorReceived(ex.Message);
                            }
                            finally
                            {
                                objInsCRItemCodeBL = null;
                                objDownloadedInsPacket.ListCRItemCode = null;
                            }
                        }

                        if (objDownloadedInsPacket.ListInsPermitInspection != null && objDownloadedInsPacket.ListInsPermitInspection.Count > 0)
                        {
                            // Permit inspections are written as a whole list, while permits and
                            // permit details below are written row by row.
                            RemoteInspection.BL.InsPermitInspectionBL objInsPermitInspectionBL = new RemoteInspection.BL.InsPermitInspectionBL();
                            try
                            {
                                WriteLog("Inserting ListInsPermitInspection & Count is:" + objDownloadedInsPacket.ListInsPermitInspection.Count.ToString());
                                objInsPermitInspectionBL.InsertByList(objDownloadedInsPacket.ListInsPermitInspection);
                            }
                            catch (Exception ex)
                            {
                                NotifyAddOccErrorReceived(ex.Message);
                            }
                            finally
                            {
                                objInsPermitInspectionBL = null;
                                objDownloadedInsPacket.ListInsPermitInspection = null;
                            }
                        }

                        if (objDownloadedInsPacket.ListInsPermit != null && objDownloadedInsPacket.ListInsPermit.Count > 0)
                        {
                            RemoteInspection.BL.InsPermitBL objInsPermitBL = new RemoteInspection.BL.InsPermitBL();
                            try
                            {
                                WriteLog("Inserting ListInsPermit & Count is:" + objDownloadedInsPacket.ListInsPermit.Count.ToString());
                                for (int i = 0; i < objDownloadedInsPacket.ListInsPermit.Count; i++)
                                {
                                    try
                                    {
                                        objInsPermitBL.Insert(objDownloadedInsPacket.ListInsPermit[i]);
                                    }
                                    catch (Exception ex)
                                    {
                                        NotifyAddOccErrorReceived(ex.Message);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                NotifyAddOccErrorReceived(ex.Message);
                            }
                            finally
                            {
                                objInsPermitBL = null;
                                objDownloadedInsPacket.ListInsPermit = null;
                            }
                        }

                        if (objDownloadedInsPacket.ListInsPermitDtl != null && objDownloadedInsPacket.ListInsPermitDtl.Count > 0)
                        {
                            RemoteInspection.BL.InsPermitDtlBL objInsPermitDtlBL = new RemoteInspection.BL.InsPermitDtlBL();
                            try
                            {
                                WriteLog("Inserting ListInsPermitDtl & Count is:" + objDownloadedInsPacket.ListInsPermitDtl.Count.ToString());
                                for (int i = 0; i < objDownloadedInsPacket.ListInsPermitDtl.Count; i++)
                                {
                                    try
                                    {
                                        objInsPermitDtlBL.Insert(objDownloadedInsPacket.ListInsPermitDtl[i]);
                                    }
                                    catch (Exception ex)
                                    {
                                        NotifyAddOccErrorReceived(ex.Message);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                NotifyAddOccErrorReceived(ex.Message);
                            }
                            finally
                            {
                                objInsPermitDtlBL = null;
                                objDownloadedInsPacket.ListInsPermitDtl = null;
                            }
                        }

                        // Hydrant rows are written whatever the IncludeRegData flag says.
                        if (objDownloadedInsPacket.ListHydrant != null && objDownloadedInsPacket.ListHydrant.Count > 0)
                        {
                            HydrantBL objHydrantBL = new HydrantBL();
                            try
                            {
                                WriteLog("Inserting ListHydrant & Count is:" + objDownloadedInsPacket.ListHydrant.Count.ToString());
                                objHydrantBL.InsertByList(objDownloadedInsPacket.ListHydrant);
                            }
                            catch (Exception ex)
                            {
                                NotifyAddOccErrorReceived(ex.Message);
                            }
                            finally
                            {
                                objHydrantBL = null;
                                objDownloadedInsPacket.ListHydrant = null;
                            }
                        }

                        // The blocks from here on run only when IncludeRegData is true. With it
                        // false, these lists stay on the packet until the finally drops the packet
                        // reference.
                        if (IncludeRegData)
                        {
                           

                            // Floor, occupancy, elevator, escape, lockbox and atrium failures
                            // reach only the log. Utility and later failures are raised to the
                            // view.
                            if (objDownloadedInsPacket.ListInsFloor != null && objDownloadedInsPacket.ListInsFloor.Count > 0)
                            {
                                InsFloorBL objInsFloorBL = new InsFloorBL();
                                try
                                {
                                    WriteLog("Inserting ListInsFloor & Count is:" + objDownloadedInsPacket.ListInsFloor.Count.ToString());
                                    objInsFloorBL.InsertFloorList(objDownloadedInsPacket.ListInsFloor);
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objInsFloorBL = null;
                                    objDownloadedInsPacket.ListInsFloor = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsOccupancy != null && objDownloadedInsPacket.ListInsOccupancy.Count > 0)
                            {
                                InsOccupancyBL objInsOccupancyBL = new InsOccupancyBL();
                                try
                                {
                                    WriteLog("Inserting ListInsOccupancy & Count is:" + objDownloadedInsPacket.ListInsOccupancy.Count.ToString());
                                    objInsOccupancyBL.Insert(objDownloadedInsPacket.ListInsOccupancy);
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objInsOccupancyBL = null;
                                    objDownloadedInsPacket.ListInsOccupancy = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsElevRoom != null && objDownloadedInsPacket.ListInsElevRoom.Count > 0)
                            {
                                InsElevRoomBL objInsElevRoomBL = new InsElevRoomBL();
                                try
                                {
                                    WriteLog("Inserting ListInsElevRoom & Count is:" + objDownloadedInsPacket.ListInsElevRoom.Count.ToString());
                                    objInsElevRoomBL.Insert(objDownloadedInsPacket.ListInsElevRoom);
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objInsElevRoomBL = null;
                                    objDownloadedInsPacket.ListInsElevRoom = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsElev != null && objDownloadedInsPacket.ListInsElev.Count > 0)
                            {
                                InsElevatorBL objInsElevatorBL = new InsElevatorBL();
                                try
                                {
                                    WriteLog("Inserting ListInsElev & Count is:" + objDownloadedInsPacket.ListInsElev.Count.ToString());
                                    objInsElevatorBL.Insert(objDownloadedInsPacket.ListInsElev);
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objInsElevatorBL = null;
                                    objDownloadedInsPacket.ListInsElev = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsEscape != null && objDownloadedInsPacket.ListInsEscape.Count > 0)
                            {
                                InsEscapeBL objInsEscapeBL = new InsEscapeBL();
                                try
                                {
                                    WriteLog("Inserting ListInsElev & Count is:" + objDownloadedInsPacket.ListInsEscape.Count.ToString());
                                    // AppGlobal.Is2018 equal to AppData.Is2018.PartialNJ2020
                                    // selects InsertFor2020, and any other value uses Insert.
                                    if (AppGlobal.Is2018 == (int)AppData.Is2018.PartialNJ2020)
                                    {
                                        objInsEscapeBL.InsertFor2020(objDownloadedInsPacket.ListInsEscape);
                                    }
                                    else
                                    {
                                        objInsEscapeBL.Insert(objDownloadedInsPacket.ListInsEscape);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Belrinia.Global.Device.State.ZENDATROLog.Debug("Menu Screen", ex);
                                }
                                finally
                                {
                                    objInsEscapeBL = null;
                                    objDownloadedInsPacket.ListInsEscape = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsLockbox != null && objDownloadedInsPacket.ListInsLockbox.Count > 0)
                            {
                                InsLockboxBL objInsLockboxBL = new InsLockboxBL();
                                try
                                {
                                    WriteLog("Inserting ListInsLockbox & Count is:" + objDownloadedInsPacket.ListInsLockbox.Count.ToString());
                                    // The lockbox insert, and later the sprinkler insert, also
                                    // receive iDBVersionNbr, the 1 or 0 computed at the top.
                                    objInsLockboxBL.Insert(objDownloadedInsPacket.ListInsLockbox, iDBVersionNbr);
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objInsLockboxBL = null;
                                    objDownloadedInsPacket.ListInsLockbox = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsAtrium != null && objDownloadedInsPacket.ListInsAtrium.Count > 0)
                            {
                                InsAtriumBL objInsAtriumBL = new InsAtriumBL();
                                try
                                {
                                    WriteLog("Inserting ListInsAtrium & Count is:" + objDownloadedInsPacket.ListInsAtrium.Count.ToString());
                                    objInsAtriumBL.Insert(objDownloadedInsPacket.ListInsAtrium);
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objInsAtriumBL = null;
                                    objDownloadedInsPacket.ListInsAtrium = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsUtility != null && objDownloadedInsPacket.ListInsUtility.Count > 0)
                            {
                                InsUtilityBL objInsUtilityBL = new InsUtilityBL();
                                try
                                {
                                    WriteLog("Inserting ListInsUtility & Count is:" + objDownloadedInsPacket.ListInsUtility.Count.ToString());
                                    objInsUtilityBL.Insert(objDownloadedInsPacket.ListInsUtility);
                                }
                                catch (Exception ex)
                                {
                                    NotifyAddOccErrorReceived(ex.Message);
                                }
                                finally
                                {
                                    objInsUtilityBL = null;
                                    objDownloadedInsPacket.ListInsUtility = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsAlarm != null && objDownloadedInsPacket.ListInsAlarm.Count > 0)
                            {
                                InsAlarmBL objInsAlarmBL = new InsAlarmBL();
                                try
                                {
                                    WriteLog("Inserting ListInsAlarm & Count is:" + objDownloadedInsPacket.ListInsAlarm.Count.ToString());
                                    objInsAlarmBL.Insert(objDownloadedInsPacket.ListInsAlarm);
                                }
                                catch (Exception ex)
                                {
                                    NotifyAddOccErrorReceived(ex.Message);
                                }
                                finally
                                {
                                    objInsAlarmBL = null;
                                    objDownloadedInsPacket.ListInsAlarm = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsHood != null && objDownloadedInsPacket.ListInsHood.Count > 0)
                            {
                                InsHoodBL objInsHoodBL = new InsHoodBL();
                                try
                                {
                                    WriteLog("Inserting ListInsHood & Count is:" + objDownloadedInsPacket.ListInsHood.Count.ToString());
                                    objInsHoodBL.Insert(objDownloadedInsPacket.ListInsHood);
                                }
                                catch (Exception ex)
                                {
                                    NotifyAddOccErrorReceived(ex.Message);
                                }
                                finally
                                {
                                    objInsHoodBL = null;
                                    objDownloadedInsPacket.ListInsHood = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsSprinkler != null && objDownloadedInsPacket.ListInsSprinkler.Count > 0)
                            {
                                InsSprinklerBL objInsSprinklerBL = new InsSprinklerBL();
                                try
                                {
                                    WriteLog("Inserting ListInsSprinkler & Count is:" + objDownloadedInsPacket.ListInsSprinkler.Count.ToString());
                                    objInsSprinklerBL.Insert(objDownloadedInsPacket.ListInsSprinkler, iDBVersionNbr);
                                }
                                catch (Exception ex)
                                {
                                    NotifyAddOccErrorReceived(ex.Message);
                                }
                                finally
                                {
                                    objInsSprinklerBL = null;
                                    objDownloadedInsPacket.ListInsSprinkler = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsFirepump != null && objDownloadedInsPacket.ListInsFirepump.Count > 0)
                            {
                                InsFirepumpBL objInsFirepumpBL = new InsFirepumpBL();
                                try
                                {
                                    WriteLog("Inserting ListInsFirepump & Count is:" + objDownloadedInsPacket.ListInsFirepump.Count.ToString());
                                    objInsFirepumpBL.Insert(objDownloadedInsPacket.ListInsFirepump);
                                }
                                catch (Exception ex)
                                {
                                    NotifyAddOccErrorReceived(ex.Message);
                                }
                                finally
                                {
                                    objInsFirepumpBL = null;
                                    objDownloadedInsPacket.ListInsFirepump = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsStandpipe != null && objDownloadedInsPacket.ListInsStandpipe.Count > 0)
                            {
                                InsStandpipeBL objInsStandpipeBL = new InsStandpipeBL();
                                try
                                {
                                    WriteLog("Inserting ListInsStandpipe & Count is:" + objDownloadedInsPacket.ListInsStandpipe.Count.ToString());
                                    objInsStandpipeBL.Insert(objDownloadedInsPacket.ListInsStandpipe);
                                }
                                catch (Exception ex)
                                {
                                    NotifyAddOccErrorReceived(ex.Message);
                                }
                                finally
                                {
                                    objInsStandpipeBL = null;
                                    objDownloadedInsPacket.ListInsStandpipe = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsGenerator != null && objDownloadedInsPacket.ListInsGenerator.Count > 0)
                            {
                                InsGeneratorBL objInsGeneratorBL = new InsGeneratorBL();
                                try
                                {
                                    WriteLog("Inserting ListInsGenerator & Count is:" + objDownloadedInsPacket.ListInsGenerator.Count.ToString());
                                    objInsGeneratorBL.Insert(objDownloadedInsPacket.ListInsGenerator);
                                }
                                catch (Exception ex)
                                {
                                    NotifyAddOccErrorReceived(ex.Message);
                                }
                                finally
                                {
                                    objInsGeneratorBL = null;
                                    objDownloadedInsPacket.ListInsGenerator = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsOther != null && objDownloadedInsPacket.ListInsOther.Count > 0)
                            {
                                InsOtherBL objInsOtherBL = new InsOtherBL();
                                try
                                {
                                    WriteLog("Inserting ListInsOther & Count is:" + objDownloadedInsPacket.ListInsOther.Count.ToString());
                                    objInsOtherBL.Insert(objDownloadedInsPacket.ListInsOther);
                                }
                                catch (Exception ex)
                                {
                                    NotifyAddOccErrorReceived(ex.Message);
                                }
                                finally
                                {
                                    objInsOtherBL = null;
                                    objDownloadedInsPacket.ListInsOther = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListTxtAttach != null && objDownloadedInsPacket.ListTxtAttach.Count > 0)
                            {
                                TxtAttachBL txtAttachBL = new TxtAttachBL();
                                try
                                {
                                    WriteLog("Inserting ListTxtAttach & Count is:" + objDownloadedInsPacket.ListTxtAttach.Count.ToString());
                                    for (int i = 0; i < objDownloadedInsPacket.ListTxtAttach.Count; i++)
                                    {
                                        try
                                        {
                                            // Attachments with an empty FolderName are skipped
                                            // without a message. Only rows with a folder go to
                                            // InsertServerAttachment.
                                            if (!string.IsNullOrEmpty(objDownloadedInsPacket.ListTxtAttach[i].FolderName))
                                            {
                                                txtAttachBL.InsertServerAttachment(objDownloadedInsPacket.ListTxtAttach[i]);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            NotifyAddOccErrorReceived(ex.Message);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    NotifyAddOccErrorReceived(ex.Message);
                                }
                                finally
                                {
                                    txtAttachBL = null;
                                    objDownloadedInsPacket.ListTxtAttach = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListGcContacts != null && objDownloadedInsPacket.ListGcContacts.Count > 0)
                            {
                                // Refers to the local declared near the top of this block, not the
                                // field. AppGlobal.Is2018 is passed through as in
                                // InsertGCContactsToDB.
                                objGcContactsBL = new GcContactsBL();
                                try
                                {
                                    WriteLog("Inserting ListGcContacts & Count is:" + objDownloadedInsPacket.ListGcContacts.Count.ToString());
                                    objGcContactsBL.InsertByList(objDownloadedInsPacket.ListGcContacts, AppGlobal.Is2018);
                                }
                                catch (Exception ex)
                                {
                                    NotifyAddOccErrorReceived(ex.Message);
                                }
                                finally
                                {
                                    objGcContactsBL = null;
                                    objDownloadedInsPacket.ListGcContacts = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListGcContRelation != null && objDownloadedInsPacket.ListGcContRelation.Count > 0)
                            {
                                // Unlike the contact and phone blocks, this assigns the
                                // objGcContRelationBL field, which the finally sets to null.
                                objGcContRelationBL = new GcContRelationBL();
                                try
                                {
                                    WriteLog("Inserting ListGcContacts & Count is:" + objDownloadedInsPacket.ListGcContRelation.Count.ToString());
                                    objGcContRelationBL.InsertByList(objDownloadedInsPacket.ListGcContRelation);
                                }
                                catch (Exception ex)
                                {
                                    NotifyAddOccErrorReceived(ex.Message);
                                }
                                finally
                                {
                                    objGcContRelationBL = null;
                                    objDownloadedInsPacket.ListGcContRelation = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListPhoneNumber != null && objDownloadedInsPacket.ListPhoneNumber.Count > 0)
                            {
                                // Refers to the local PhoneNumberBL declared near the top of this
                                // block.
                                objPhoneNumberBL = new PhoneNumberBL();
                                try
                                {
                                    WriteLog("Inserting ListPhoneNumber & Count is:" + objDownloadedInsPacket.ListPhoneNumber.Count.ToString());
                                    objPhoneNumberBL.InsertByList(objDownloadedInsPacket.ListPhoneNumber);
                                }
                                catch (Exception ex)
                                {
                                    NotifyAddOccErrorReceived(ex.Message);
                                }
                                finally
                                {
                                    objPhoneNumberBL = null;
                                    objDownloadedInsPacket.ListPhoneNumber = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListGcAddrFlag != null && objDownloadedInsPacket.ListGcAddrFlag.Count > 0)
                            {
                                RemoteInspection.BL.GcAddrFlagBL objGcAddrFlagBL = new RemoteInspection.BL.GcAddrFlagBL();
                                try
                                {
                                    WriteLog("Inserting ListGcAddrFlag & Count is:" + objDownloadedInsPacket.ListGcAddrFlag.Count.ToString());
                                    // Address flags go through DeviceInsert as a whole list, and
                                    // hazmat flags below through InsertByList.
                                    objGcAddrFlagBL.DeviceInsert(objDownloadedInsPacket.ListGcAddrFlag);
                                }
                                catch (Exception ex)
                                {
                                    NotifyAddOccErrorReceived(ex.Message);
                                }
                                finally
                                {
                                    objGcAddrFlagBL = null;
                                    objDownloadedInsPacket.ListGcAddrFlag = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListGcHazMatFlag != null && objDownloadedInsPacket.ListGcHazMatFlag.Count > 0)
                            {
                                RemoteInspection.BL.GcHazMatFlagBL objGcHazMatFlagBL = new RemoteInspection.BL.GcHazMatFlagBL();
                                try
                                {
                                    WriteLog("Inserting ListGcHazMatFlag & Count is:" + objDownloadedInsPacket.ListGcHazMatFlag.Count.ToString());
                                    objGcHazMatFlagBL.InsertByList(objDownloadedInsPacket.ListGcHazMatFlag);
                                }
                                catch (Exception ex)
                                {
                                    NotifyAddOccErrorReceived(ex.Message);
                                }
                                finally
                                {
                                    objGcHazMatFlagBL = null;
                                    objDownloadedInsPacket.ListGcHazMatFlag = null;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Reached when something outside the per-list blocks throws. The lists
                        // already written stay in the local store.
                        Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                        NotifyAddOccErrorReceived(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                NotifyAddOccErrorReceived(ex.Message);
            }
            finally
            {
                // The parameter is by reference, so this clears the caller's variable, for example
                // objDownloadedInsPacket in InspForOcc.
                objDownloadedInsPacket = null;
                objInspectionPacketBL = null;
            }
        }


        /// <summary>
        /// Returns null unless relation, last name and first name are all non-empty. With
        /// AppGlobal.IsEditContact equal to 1 it edits the loaded contact in mode 'C'. Otherwise it
        /// builds a new contact in mode 'A' tied to NewRegID. Phones come from CreatePhNbrObj and
        /// relations from CreateGcContactRelationObj.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.GcContacts CreateContactsObject()
        {
            if (!string.IsNullOrEmpty(NameRelationAndCode) && !string.IsNullOrEmpty(LastNameContact) && !string.IsNullOrEmpty(FirstNameContact))
            {
                try
                {
                    objContacts = new ZENDATRO.Phoenix.Object.Inspection.GcContacts();
                    if (AppGlobal.IsEditContact == 1)
                    {
                        // objContacts now refers to the same object as objCurrentContacts, so
                        // every assignment below changes the loaded contact itself.
                        objContacts = objCurrentContacts;
                        objContacts.GCContactID = objCurrentContacts.GCContactID;
                        objContacts.ProductID = 2;
                        objContacts.Relation = NameRelationAndCode;
                        objContacts.RelationDescription = NameRelation;
                        objContacts.LastName = LastNameContact;
                        objContacts.FirstName = FirstNameContact;
                        objContacts.MiddleName = MiddleNameContact;
                        objContacts.NameSuffix = NameSuffixCodeContact;
                        // Built as 'Last, First Middle Suffix', with missing parts becoming empty.
                        // For example, Doe and Ann with no middle name or suffix give 'Doe, Ann  '
                        // with two trailing spaces.
                        objContacts.FullName = objContacts.LastName + ", " + objContacts.FirstName + " " + objContacts.MiddleName + " " + objContacts.NameSuffix;
                        objContacts.NameAddress1 = AddressContact;
                        objContacts.NameCity = CityContact;
                        objContacts.NameState = StateCodeContact;
                        objContacts.NameZip = ZipContact;
                        objContacts.Email = Email;
                        objContacts.IsRcvEmail = IsNotificationEmail;
                        objContacts.IsPaper = IsPaper;
                        objContacts.cMode = 'C';
                        objContacts.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                        // NewRegID is long.MinValue until a save has completed in this instance.
                        objContacts.RegID = NewRegID;
                        objContacts.OrderNo = 0;
                        objContacts.IsNotShared = 0;
                        objContacts.IsRcvEmail = IsNotificationEmail;
                        objContacts.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                        // In edit mode, a primary number is added only if it is non-null and at
                        // most 10 characters. The alternate is added only when that primary list
                        // exists, so an 11-character PhoneNbr leaves both numbers out.
                        if (PhoneNbr != null && PhoneNbr.Length <= 10)
                        {
                            objContacts.GcPhoneNoList = new List<ZENDATRO.Phoenix.Object.Inspection.GCPhoneNumber>();
                            // CreatePhNbrObj(0) builds the primary number and CreatePhNbrObj(1)
                            // the alternate.
                            objContacts.GcPhoneNoList.Add(CreatePhNbrObj(0));
                        }
                        if (AltPhoneNbr != null && AltPhoneNbr.Length <= 10)
                        {
                            if (objContacts.GcPhoneNoList != null)
                            {
                                objContacts.GcPhoneNoList.Add(CreatePhNbrObj(1));
                            }
                        }
                        // The relation list is rebuilt from NameRelationAndCode each time,
                        // replacing whatever list the loaded contact held.
                        if (NameRelationAndCode != null)
                        {
                            objContacts.ListGcContRelationList = new ZENDATRO.Phoenix.Object.Inspection.GcContRelationList();
                            objGcContRelationList = CreateGcContactRelationObj(objContacts);
                            if (objGcContRelationList != null && objGcContRelationList.Count > 0)
                            {
                                for (int i = 0; i < objGcContRelationList.Count; i++)
                                {
                                    objContacts.ListGcContRelationList.Add(objGcContRelationList[i]);
                                }
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            objContacts = new ZENDATRO.Phoenix.Object.Inspection.GcContacts();
                            objContacts.Relation = NameRelationAndCode;
                            objContacts.RelationDescription = NameRelation;
                            objContacts.LastName = LastNameContact;
                            objContacts.FirstName = FirstNameContact;
                            objContacts.MiddleName = MiddleNameContact;
                            objContacts.FullName = LastNameContact + ", " + FirstNameContact + " " + MiddleNameContact + " " + NameSuffixCodeContact;
                            objContacts.NameSuffix = NameSuffixCodeContact;
                            objContacts.NameAddress1 = AddressContact;
                            objContacts.NameCity = CityContact;
                            objContacts.NameState = StateCodeContact;
                            objContacts.NameZip = ZipContact;
                            objContacts.Email = Email;
                            objContacts.IsRcvEmail = IsNotificationEmail;
                            objContacts.IsPaper = IsPaper;
                            // New contacts are marked mode 'A' and IsDeviceDB 1. ProductID,
                            // RefType, RefID and OrderNo are fixed values set below.
                            objContacts.cMode = 'A';
                            objContacts.IsDeviceDB = 1;
                            objContacts.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                            objContacts.RegID = NewRegID;
                            objContacts.ProductID = 2;
                            objContacts.RefType = 101;
                            objContacts.RefID = 0;
                            objContacts.OrderNo = 0;
                            objContacts.PhoneNbr = PhoneNbr;
                            objContacts.AltPhoneNbr = AltPhoneNbr;
                            objContacts.CreatedDttm = System.DateTime.Now;
                            objContacts.IsNotShared = 0;
                            objContacts.IsRcvEmail = IsNotificationEmail;
                            objContacts.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                            // New mode has no length limit. The alternate creates the list when no
                            // primary was given, so an alternate-only contact still gets one
                            // entry.
                            if (PhoneNbr != null)
                            {
                                objContacts.GcPhoneNoList = new List<ZENDATRO.Phoenix.Object.Inspection.GCPhoneNumber>();
                                objContacts.GcPhoneNoList.Add(CreatePhNbrObj(0));
                            }
                            if (AltPhoneNbr != null)
                            {
                                if (objContacts.GcPhoneNoList != null)
                                {
                                    objContacts.GcPhoneNoList.Add(CreatePhNbrObj(1));
                                }
                                else
                                {
                                    objContacts.GcPhoneNoList = new List<ZENDATRO.Phoenix.Object.Inspection.GCPhoneNumber>();
                                    objContacts.GcPhoneNoList.Add(CreatePhNbrObj(1));
                                }
                            }
                            if (NameRelationAndCode != null)
                            {
                                objContacts.ListGcContRelationList = new ZENDATRO.Phoenix.Object.Inspection.GcContRelationList();
                                objGcContRelationList = CreateGcContactRelationObj(objContacts);
                                if (objGcContRelationList != null && objGcContRelationList.Count > 0)
                                {
                                    for (int i = 0; i < objGcContRelationList.Count; i++)
                                    {
                                        objContacts.ListGcContRelationList.Add(objGcContRelationList[i]);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            NotifyAddOccErrorReceived(ex.Message);
                            objGcContacts = null;
                        }
                    }
                }
                catch (Exception ex)
                {
                    NotifyAddOccErrorReceived(ex.Message);
                    objGcContacts = null;
                }
            }
            else
            {
                objContacts = null;
            }
            return objContacts;
        }

        /// <summary>
        /// Parses NameRelationAndCode into relation rows. With a comma, each entry splits on '!'
        /// into description and code: 'Owner!OWN,Agent!AGT' gives RelationDescr 'Owner' with
        /// Relation 'OWN' and 'Agent' with 'AGT'. Without a comma, the whole text becomes one
        /// RelationDescr, so 'Owner!OWN' alone keeps the '!'. Empty text returns an empty list.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.GcContRelationList CreateGcContactRelationObj(ZENDATRO.Phoenix.Object.Inspection.GcContacts objGcContacts)
        {
            try
            {
                objGcContRelationList = new ZENDATRO.Phoenix.Object.Inspection.GcContRelationList();
                string[] NameRelationArr = null;
                if (!string.IsNullOrEmpty(NameRelationAndCode))
                {
                    if (NameRelationAndCode.Contains(","))
                    {
                        NameRelationArr = NameRelationAndCode.Split(',');
                        if (NameRelationArr != null)
                        {
                            for (int i = 0; i < NameRelationArr.Length; i++)
                            {
                                if (NameRelationArr[i].Contains("!"))
                                {
                                    // The split result goes into the shared NameRelationDescArr
                                    // field, which is overwritten for every entry.
                                    NameRelationDescArr = NameRelationArr[i].Split('!');
                                }
                                else
                                {
                                    NameRelationDescArr = new string[] { NameRelationArr[i] };
                                }
                                objGcContRelation = new ZENDATRO.Phoenix.Object.Inspection.GcContRelation();
                                objGcContRelation.JurisID = AppGlobal.objCurLogOn.iJurisID;
                                // GCContactID is read from the objContacts field, not from the
                                // parameter. CreateContactsObject sets that field before calling
                                // here.
                                objGcContRelation.GCContactID = objContacts.GCContactID;

                                // An entry without '!' has one part, so only RelationDescr is set
                                // and Relation keeps its default.
                                if (NameRelationDescArr.Length > 1)
                                {
                                    objGcContRelation.Relation = NameRelationDescArr[1];
                                }
                                objGcContRelation.RelationDescr = NameRelationDescArr[0];
                                objGcContRelation.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                                objGcContRelation.CreatedDttm = System.DateTime.Now;
                                objGcContRelationList.Add(objGcContRelation);
                            }
                        }
                    }
                    else
                    {
                        // The loop runs once, leaving NameRelationDescArr holding the full text as
                        // its only element.
                        NameRelationArr = new string[] { NameRelationAndCode };
                        for (int i = 0; i < NameRelationArr.Length; i++)
                        {
                            NameRelationDescArr = new string[] { NameRelationArr[i] };
                        }
                        objGcContRelation = new ZENDATRO.Phoenix.Object.Inspection.GcContRelation();
                        objGcContRelation.JurisID = AppGlobal.objCurLogOn.iJurisID;
                        objGcContRelation.GCContactID = objContacts.GCContactID;
                        objGcContRelation.RelationDescr = NameRelationDescArr[0];
                        objGcContRelation.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                        objGcContRelation.CreatedDttm = System.DateTime.Now;
                        objGcContRelationList.Add(objGcContRelation);
                    }
                }
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
                objGcContRelationList = null;
                objGcContacts = null;
            }
            return objGcContRelationList;
        }

        /// <summary>
        /// PhoneTypeID 0 builds the primary number from PhoneNbr, Extn and the primary type, and
        /// any other value builds the alternate. Each call creates a new GCPhoneNumber, also kept
        /// in objGCPhoneNumber, so two calls return two separate objects.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.GCPhoneNumber CreatePhNbrObj(int PhoneTypeID)
        {
            ZENDATRO.Phoenix.Object.Inspection.GcContacts objGcContacts = null;
            try
            {
                objGCPhoneNumber = new ZENDATRO.Phoenix.Object.Inspection.GCPhoneNumber();

                // In edit mode AssocID is the loaded contact's RefID. Otherwise AssocID and
                // objContacts.GCContactID are copied from a newly constructed GcContacts, taking
                // whatever that type's constructor leaves in them. objContacts must already be set
                // by CreateContactsObject.
                if (AppGlobal.IsEditContact == 1)
                {
                    objGCPhoneNumber.AssocID = objCurrentContacts.RefID;
                }
                else
                {
                    objGcContactsBL = new GcContactsBL();
                    objGcContacts = new ZENDATRO.Phoenix.Object.Inspection.GcContacts();
                    objGCPhoneNumber.AssocID = objGcContacts.RefID;
                    objContacts.GCContactID = objGcContacts.GCContactID;
                }

                objGCPhoneNumber.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                if (PhoneTypeID == 0)
                {
                    objGCPhoneNumber.PhoneType = PhoneTypeCodeContact;
                    objGCPhoneNumber.PhoneTypeDesc = PhoneTypeDescContact;
                    objGCPhoneNumber.PhoneNbr = PhoneNbr;
                    objGCPhoneNumber.Extension = Extn;
                }
                else
                {
                    objGCPhoneNumber.PhoneType = AltPhoneTypeCodeContact;
                    objGCPhoneNumber.PhoneTypeDesc = AltPhoneTypeDescContact;
                    objGCPhoneNumber.PhoneNbr = AltPhoneNbr;
                    objGCPhoneNumber.Extension = AltExtn;
                }
                // Every number gets the same fixed values: ProductID 2, OrderNo 1, mode 'A',
                // IsActive 1, plus the current time and the logged-in user as creator.
                objGCPhoneNumber.ProductID = 2;
                objGCPhoneNumber.IsDeviceDB = 1;
                objGCPhoneNumber.OrderNo = 1;
                objGCPhoneNumber.cMode = 'A';
                objGCPhoneNumber.AssocType = "1";
                objGCPhoneNumber.CreatedDttm = System.DateTime.Now;
                objGCPhoneNumber.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                objGCPhoneNumber.IsActive = 1;
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
            }
            return objGCPhoneNumber;
        }


        /// <summary>
        /// Maps the form into a new InsMaster for the copy request. Text codes are converted here,
        /// so a non-numeric code or an unparsable date throws. The exception is reported through
        /// the error event, and null is returned to DoSaveOccupancy.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsMaster CreateOccupancyObject()
        {
            ZENDATRO.Phoenix.Object.Inspection.InsMaster objInsMastr = null;
            try
            {
                objInsMastr = new ZENDATRO.Phoenix.Object.Inspection.InsMaster();
                objInsMastr.BuildStatus = BuildingStatusCode;
                // Parsed with Convert.ToDateTime under the current culture. Empty gives
                // DateTime.MinValue, although DoSaveOccupancy already requires a value.
                objInsMastr.RegDttm = (!string.IsNullOrEmpty(RegistrationDate)) ? Convert.ToDateTime(RegistrationDate) : System.DateTime.MinValue;
                objInsMastr.Location = AddressLocationInfo;
                objInsMastr.City = CityLocationInfo;
                objInsMastr.State = StateCodeLocationInfo;
                objInsMastr.Zip = Zip;
                objInsMastr.StateRegNbr = StateRegNbr;
                objInsMastr.LicenseNbr = LocaIDNbr;
                // 'B' gives NameType '2', and anything else, null included, gives '7'.
                objInsMastr.NameType = (OccupancyType == "B") ? "2" : "7";
                objInsMastr.OccupancyNameType = OccupancyType;
                objInsMastr.PhoneType = PhoneTypeCodeOccupancy;
                objInsMastr.PhoneNumber = PhoneNumberOccupancy;
                objInsMastr.PhoneExtn = ExtnOccupancy;
                objInsMastr.LastName = NameOccupancyLastName;
                objInsMastr.FirstName = NameOccupancyFirstName;
                objInsMastr.InsZone = InsZoneCode;
                objInsMastr.InsCycle = InsCycleCode;
                // Base month text such as '7' becomes short 7, and empty becomes short.MinValue.
                objInsMastr.BaseMonth = (!string.IsNullOrEmpty(InsBaseMonthCode)) ? Convert.ToInt16(InsBaseMonthCode) : short.MinValue;
                objInsMastr.IsCopyAttachment = IsCopyAttachment;
                objInsMastr.IsCopyContact = IsCopyContact;
                objInsMastr.IsCopyFees = IsCopyFeees;
                objInsMastr.IsCopyHazmat = IsCopyHazmat;
                // RegID and OldRegID both carry the currently selected registration. RegNo is sent
                // as long.MinValue, and the reply's RegNo becomes NewRegNbr.
                objInsMastr.RegID = AppGlobal.SelectedRegistrationData.RegID;
                objInsMastr.RegClosed = IsCreateNewReg;
                objInsMastr.OldRegID = AppGlobal.SelectedRegistrationData.RegID;
                objInsMastr.IsSkylights = 0;
                objInsMastr.IsApt = 0;
                objInsMastr.RegNo = long.MinValue;
                // ContactGroupCode, ParentRegistration and ShowBaseAddress are numeric text, and
                // empty gives the type's MinValue. Text such as 'abc' throws FormatException,
                // which the catch below turns into a null result.
                objInsMastr.ContactGroupID = (!string.IsNullOrEmpty(ContactGroupCode)) ? Convert.ToInt64(ContactGroupCode) : long.MinValue;
                objInsMastr.ParentRegID = (!string.IsNullOrEmpty(ParentRegistration)) ? Convert.ToInt64(ParentRegistration) : long.MinValue;
                objInsMastr.IsShowBaseAddr = (!string.IsNullOrEmpty(ShowBaseAddress)) ? Convert.ToInt16(ShowBaseAddress) : short.MinValue;
                // The jurisdiction here comes from the logon, while contacts and phones take
                // theirs from the selected registration.
                objInsMastr.JurisID = AppGlobal.objCurLogOn.iJurisID;
                objInsMastr.GcAddrID = GcAddrID;
                objInsMastr.StreetID = StreetID;
               
                objInsMastr.AptNo = AptNo;
                objInsMastr.Premise = Premise;

                objInsMastr.BaseStreetName = BaseStreetName;
                objInsMastr.ParentRegID = ParenRegistrationID;
                objInsMastr.BaseStreetID = BaseStreetID;
                objInsMastr.BasePremise = BasePremise;
                objInsMastr.BaseAptNo = BaseAptNo;

            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
                objInsMastr = null;
            }
            return objInsMastr;
        }

        #endregion Add occupancy Method

        #region Navigation Methods

        /// <summary>
        /// Leaves without saving anything and opens RegistrationViewModel. A navigation failure
        /// goes to the error event.
        /// </summary>
        private void DoDetailRegistrationClicked()
        {

            try
            {
                _navigationService.Navigate<RegistrationViewModel>();
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
            }
        }

        /// <summary>
        /// Shared by the Cancel and Back commands. It returns to ViewInspectionsViewModel without
        /// saving.
        /// </summary>
        private void DoBackClicked()
        {
            try
            {
                _navigationService.Navigate<ViewInspectionsViewModel>();
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
            }
        }

        #endregion Navigation Methods

        #region Reset-Method

        /// <summary>
        /// Clears the form to empty strings, zero flags and long.MinValue IDs, and empty strings
        /// pass the length-limited setters. NameRelationAndCode, the copy flags and the location
        /// values loaded by the constructor are left as they are.
        /// </summary>
        public void DoResetClicked()
        {
            try
            {
                BuildingStatusCode = "";
                BuildingStatusDesc = "";
                RegistrationDate = "";
                ParentRegistration = "";
                ParenRegistrationID = long.MinValue;
                BaseStreetID = long.MinValue;
                BasePremise = string.Empty;
                BaseAptNo = string.Empty;
                BaseAddress = "";
                StateRegNbr = "";
                LocaIDNbr = "";
                ShowBaseAddress = "";
                NameOccupancyLastName = "";
                NameOccupancyFirstName = "";
                NameID1Occupancy = "";
                NameID2Occupancy = "";
                PhoneTypeCodeOccupancy = "";
                PhoneTypeDescOccupancy = "";
                PhoneNumberOccupancy = "";
                ExtnOccupancy = "";
                ContactGroupCode = "";
                ContactGroupDesc = "";
                NameRelation = "";
                NameTypeContact = "";
                LastNameContact = "";
                FirstNameContact = "";
                MiddleNameContact = "";
                NameSuffixCodeContact = "";
                NameSuffixDescContact = "";
                NameID1Contact = "";
                NameID2Contact = "";
                AddressContact = "";
                CityContact = "";
                StateCodeContact = "";
                StateDescContact = "";
                ZipContact = "";
                PhoneTypeCodeContact = "";
                PhoneTypeDescContact = "";
                PhoneNbr = "";
                Extn = "";
                AltPhoneTypeCodeContact = "";
                AltPhoneTypeDescContact = "";
                AltPhoneNbr = "";
                AltExtn = "";
                Email = "";
                IsNotificationEmail = 0;
                IsPaper = 0;
                InsZoneCode = "";
                InsZoneDesc = "";
                InsCycleCode = "";
                InsCycleDesc = "";
                InsBaseMonthCode = "";
                InsBaseMonthDesc = "";
                // Setting this back to 0 makes the next CreateContactsObject and CreatePhNbrObj
                // build a new contact instead of editing the loaded one.
                AppGlobal.IsEditContact = 0;
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
            }
        }

        #endregion Reset-Method

        #region Show ParentRegistrations

        public IMvxCommand cmdDoShowParentRegistrations
        {
            get
            {
                return new MvxCommand(this.DoShowParentRegistrations);
            }
        }

        /// <summary>
        /// Hands the parent lookup to BeginAsync, and the try only covers starting that work. The
        /// view is told through evtParentRegLoadFinished once the list is ready.
        /// </summary>
        private async void DoShowParentRegistrations()
        {
            try
            {
                BeginAsync(() => FnOccname1());
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
                Belrinia.Global.Device.State.ZENDATROLog.Debug(ex.Message);
            }
        }

        /// <summary>
        /// Stores the total registration count in MaxIndex, then puts one list of candidate
        /// parents, starting at CurrentIndex and tied to AppGlobal.SelectedRegistration, in
        /// objInsMasterList. It then raises evtParentRegLoadFinished. Failures go to the error
        /// event and the debug log.
        /// </summary>
        private async void FnOccname1()
        {
            try
            {
                objInsMasterBL = new InsMasterBL();
                MaxIndex = objInsMasterBL.GetAllInsMastrCount();
                objInsMasterList = objInsMasterBL.SelectAllParentRegistrationList(CurrentIndex, long.MinValue, AppGlobal.SelectedRegistration);
                NotifyLoadParentRegFinish();
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
                Belrinia.Global.Device.State.ZENDATROLog.Debug(ex.Message);
            }
            finally
            {
                objInsDueBL = null;
            }
        }

        #endregion Show ParentRegistrations

        #region Methods:CodedList

        public IMvxCommand cmdGetContactCodedList
        {
            get
            {
                return new MvxCommand(this.GetContactCodedList);
            }
        }

        /// <summary>
        /// Loads the dropdown lists through BeginAsync. The try only covers starting that work, not
        /// the lookups themselves.
        /// </summary>
        private async void GetContactCodedList()
        {
            try
            {
                BeginAsync(() => FnOccName2());
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
            }
        }

        /// <summary>
        /// Fills the eight coded lists in sequence, each by its lookup key and the selected
        /// registration's jurisdiction. evtDataLoaded is raised once, after the last one. A lookup
        /// that throws stops the remaining lookups before the event is raised.
        /// </summary>
        private async void FnOccName2()
        {
            CodedVM CodedVMobj = new CodedVM();

            objNameRelationList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
            objNameRelationList = CodedVMobj.GetCodeList("3162", AppGlobal.SelectedRegistrationData.JurisID);

            objSuffixList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
            objSuffixList = CodedVMobj.GetCodeList("4005", AppGlobal.SelectedRegistrationData.JurisID);

            objStateList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
            objStateList = CodedVMobj.GetCodeList("2009", AppGlobal.SelectedRegistrationData.JurisID);

            objPhoenTypeList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
            objPhoenTypeList = CodedVMobj.GetCodeList("1082", AppGlobal.SelectedRegistrationData.JurisID);

            objBuildingStatusList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
            objBuildingStatusList = CodedVMobj.GetCodeList("2518", AppGlobal.SelectedRegistrationData.JurisID);

            objBaseMonthList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
            objBaseMonthList = CodedVMobj.GetCodeList("2510", AppGlobal.SelectedRegistrationData.JurisID);

            objInspectionZoneList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
            objInspectionZoneList = CodedVMobj.GetCodeList("3081", AppGlobal.SelectedRegistrationData.JurisID);

            objInsCycleList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
            objInsCycleList = CodedVMobj.GetCodeList("OTHER_INSCYCLE", AppGlobal.SelectedRegistrationData.JurisID);
            NotifyUIToRefresh();
        }

        #endregion Methods:CodedList

        #region Methods: Common UI for UIRefresh

        /// <summary>
        /// Raises evtDataLoaded on the main thread. With no subscriber, the null check skips it and
        /// nothing happens.
        /// </summary>
        public void NotifyUIToRefresh()
        {
            this.InvokeOnMainThread(() =>
            {
                if (this.evtDataLoaded != null)
                {
                    this.evtDataLoaded.Invoke();
                }
            });
        }

        /// <summary>
        /// Puts the progress text in NavagationErrorMsg before raising the event, so the handler
        /// can show this text.
        /// </summary>
        public void NotifyUItoLoadStarted(string Msg)
        {
            NavagationErrorMsg = Msg;
            this.InvokeOnMainThread(() =>
            {
                if (this.evtAddOccupancyUILoadStarted != null)
                {
                    this.evtAddOccupancyUILoadStarted.Invoke();
                }
            });
        }

        /// <summary>
        /// Tells the view that DoLoadContacts has finished, whether or not a contact was found.
        /// </summary>
        private void NotifyContactDataReceived()
        {
            try
            {
                this.InvokeOnMainThread(() =>
                {
                    if (this.evtOccupancyDataReceived != null)
                    {
                        this.evtOccupancyDataReceived.Invoke();
                    }
                });
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
            }
        }

        /// <summary>
        /// Every failure path in this class, and the success text of InspForOcc, ends here. A
        /// failure while dispatching is only logged and is not passed back through this method, so
        /// the error path never calls itself.
        /// </summary>
        public void NotifyAddOccErrorReceived(string Msg)
        {
            NavagationErrorMsg = Msg;
            try
            {
                this.InvokeOnMainThread(() =>
                {
                    if (this.evtAddOccupancyErrorReceived != null)
                    {
                        this.evtAddOccupancyErrorReceived.Invoke();
                    }
                });
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
            }
        }

        /// <summary>
        /// Sets the progress text and raises evtSaveNewOccupancyStarted on the main thread. A
        /// dispatch failure is reported through the error event.
        /// </summary>
        private void NotifySaveNewOccStarted(string Msg)
        {
            NavagationErrorMsg = Msg;
            try
            {
                this.InvokeOnMainThread(() =>
                {
                    if (this.evtSaveNewOccupancyStarted != null)
                    {
                        this.evtSaveNewOccupancyStarted.Invoke();
                    }
                });
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
            }
        }
        /// <summary>
        /// Raised after FnOccname1 has filled objInsMasterList and MaxIndex, so the view reads both
        /// in its handler.
        /// </summary>
        private void NotifyLoadParentRegFinish()
        {
            try
            {
                this.InvokeOnMainThread(() =>
                {
                    if (this.evtParentRegLoadFinished != null)
                    {
                        this.evtParentRegLoadFinished.Invoke();
                    }
                });
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
            }
        }

        /// <summary>
        /// Raises no event. A finished save navigates straight to RegistrationViewModel after
        /// AppGlobal has been pointed at the new registration.
        /// </summary>
        private void NotifySaveNewOccupancyFinished()
        {
           
            try
            {
                _navigationService.Navigate<RegistrationViewModel>();
            }
            catch (Exception ex)
            {
                NotifyAddOccErrorReceived(ex.Message);
            }
        }

        /// <summary>
        /// Writes a debug line under the 'Add Occupancy Screen' tag. A logging failure is logged
        /// once more as an exception and is not rethrown.
        /// </summary>
        public void WriteLog(string Message)
        {
            try
            {
                Belrinia.Global.Device.State.ZENDATROLog.Debug("Add Occupancy Screen", Message);
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Debug("Add Occupancy Screen", ex);
            }
        }

        #endregion Methods: Common UI for UIRefresh
    }
}
