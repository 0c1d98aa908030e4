/*
 * Drives the add-new-registration screen. It holds the form's bound values and checks four things
 * against the remote service: the registration address, the occupant name, the contact name and
 * the contact address. It then builds the registration and contact objects, saves them remotely
 * and writes the returned inspection packet into the local database. Each remote check takes the
 * same path: subscribe a handler to the global session event, ask for the session, and in that
 * handler create a service object, subscribe to its completion event and send the request.
 * DoAddNewRegistration chains the checks through the IsXChecked and IsAutoCallX flags, so each
 * completion handler can start the next step, ending in GenerateAddnewReg. Errors and prompts
 * reach the view mainly through DoNotAllowAdddNewRegistration and its evtPageNavagationAddNew
 * event.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.BL;
using RemoteInspection.WSInterface;
using static Belrinia.Global.Device.State;

namespace RemoteInspection.VM
{
    /// <summary>
    /// View model behind the add-new-registration screen. It relies on the inherited
    /// RaisePropertyChanged, InvokeOnMainThread and BeginAsync for binding updates, main-thread
    /// callbacks and queued work. Much of its state is public fields and properties that the view
    /// reads and writes directly. The view and this class therefore share one set of form values
    /// and check flags, and the order in which the view sets them matters to the methods below.
    /// </summary>
    public class AddNewRegistrationViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved once in the constructor. Back and MainThreadInvoking use it to return to
        /// MenuViewModel.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;
        #region Variable

        //For Name Search
        public string[] NameSearchResult;
        //For Gc Contact Name Search
        public string[] GcContactAddressSrchResult;
        /// <summary>
        /// Serves two roles. BindContactName reads it as the chosen contact to copy into the form.
        /// GenerateAddnewReg and DoAddNewRegistration overwrite it with the outgoing contact built
        /// by CreateGCContact, which the save call in the fifth session handler then sends.
        /// </summary>
        public GcContacts GcContactNameSearchResult;
        /// <summary>
        /// Contacts returned by the contact name search. The completion handler fills it before
        /// evtNotifyNameList is raised, and only a non-empty list raises that event, so a handler
        /// of the event always finds at least one entry here.
        /// </summary>
        public GcContactsList GcContactNameLstSearchResult;

        //For Invalid Data save in RMS PND
        public InsMaster objInsMaster;

       
        //For DoNotAllowAdddNewRegistration method
        public string ErrorMsg;

        //To Do Business Terminology
        public bool isBusinessName;
        /// <summary>
        /// Created fresh in FnUtitlityCoded for a single lookup and set back to null in that
        /// method's finally block.
        /// </summary>
        CodedVM objCodedVM;
        /// <summary>
        /// Code list for the ID in CodedValue. FnUtitlityCoded fills it before evtNotifyCodedList
        /// is raised, so the list is ready when a handler of that event runs.
        /// </summary>
        public CodedList UtilityCodedList;

        //use to check the ischecked
        public bool IsRegAddrChecked;
        /// <summary>
        /// Set to true as soon as DoNameSearch starts. It goes back to false only when a first or
        /// last name is missing, or through DoReset. DoNameCheck skips the occupant name search
        /// while it is true.
        /// </summary>
        public bool IsOccuNameChecked;
        /// <summary>
        /// Set when DoGcContactNameSearch starts and cleared when both contact names are empty or
        /// by DoReset. While it is true, DoContactNameCheck moves straight on to the contact
        /// address step.
        /// </summary>
        public bool IsContactNameChecked;
        /// <summary>
        /// Set when the contact address check starts, and also by BindContactName, so a bound
        /// contact skips the address check and DoContactAddressCheck goes straight to
        /// GenerateAddnewReg. It is cleared when a required contact address field is empty, or by
        /// DoReset.
        /// </summary>
        public bool IsContactAddrChecked;

        //use to check the autochecked
        public bool IsAutoCallNameSearch;
        /// <summary>
        /// True when DoAddNewRegistration itself started the registration address check. The
        /// validation handler then continues into the name or contact step instead of stopping
        /// after filling the address. It is reset by the already-registered and invalid-address
        /// outcomes and by DoReset.
        /// </summary>
        public bool IsAutoCallRegAddr;
        /// <summary>
        /// Set by DoContactAddressCheck so that a successful contact address check goes on to
        /// GenerateAddnewReg. It stays set until DoReset, so later checks of the contact address
        /// also lead to GenerateAddnewReg, including ones started manually.
        /// </summary>
        public bool IsAutoCallContactAddr;
        /// <summary>
        /// Set before an automatic contact name search. After BindContactName copies the chosen
        /// contact, it runs DoContactAddressCheck when this flag is set. DoReset is the only place
        /// that clears it.
        /// </summary>
        public bool IsAutoCallContactName;
        #endregion Variable

        #region Constructor

        /// <summary>
        /// Mvx.Resolve needs IMvxNavigationService registered in the MvvmCross container before
        /// this view model is built. InstanceDBName and Inspector are copied from AppGlobal once,
        /// so later changes there do not show until a new instance is created. isBusinessName
        /// starts true, which makes DoNameCheck and the address handler skip the occupant name
        /// search.
        /// </summary>
        public AddNewRegistrationViewModel()
        {

            //For enabling next/back function in Addnew 
            _navigationService = Mvx.Resolve<IMvxNavigationService>();

            InstanceDBName = AppGlobal.InstanceDBName;

            //For showing Inspectors name in Add new Registration Screen
            Inspector = AppGlobal.PFName;

            //To Do Business Terminology
            isBusinessName = true;

            //IsPrimaryContact to be defaulted to 1
            IsPrimaryContact = 1;

        }

       

        /// <summary>
        /// Runs only when the garbage collector finalizes the instance. It drops the subscriber
        /// lists of the two address-verify events, while the other events keep theirs.
        /// </summary>
        ~AddNewRegistrationViewModel()
        {
            evtAddressVerifyStart = null;
            evtAddressVerifyEnd = null;
        }

        #endregion Constructor

        #region Events

        /// <summary>
        /// Raised on the main thread by DoNotAllowAdddNewRegistration after NavagationErrorMsg is
        /// set. The message left in that field can be an error, a request to fill fields, or a
        /// question such as whether to continue with an invalid address.
        /// </summary>
        public event BelriniaNotification evtPageNavagationAddNew;
        /// <summary>
        /// Raised by NotityUIStatus, which writes the same NavagationErrorMsg field as
        /// evtPageNavagationAddNew.
        /// </summary>
        public event BelriniaNotification evtNotityUIStatus;
        public event BelriniaNotification evtSytemParmLoaded;
        /// <summary>
        /// Raised through AddressVerifyStart before each remote check or save, with the step text
        /// left in AlerMessage.
        /// </summary>
        public event BelriniaNotification evtAddressVerifyStart;
        /// <summary>
        /// Raised through AddressVerifyEnd when a remote check or save finishes, whether it
        /// succeeded or failed.
        /// </summary>
        public event BelriniaNotification evtAddressVerifyEnd;
        /// <summary>
        /// Raised after FnUtitlityCoded has filled UtilityCodedList.
        /// </summary>
        public event BelriniaNotification evtNotifyCodedList;
        /// <summary>
        /// Raised when the contact name search returns at least one contact in
        /// GcContactNameLstSearchResult.
        /// </summary>
        public event BelriniaNotification evtNotifyNameList;
        public event BelriniaNotification evtPageNavagationAlert;
        #endregion Events

        #region Command
        /// <summary>
        /// Each read of a command property builds a new MvxCommand. This one runs GetCodedList,
        /// which loads the list for whatever CodedValue holds when the queued work runs, so
        /// CodedValue is set before the command executes.
        /// </summary>
        public IMvxCommand cmdGetCodedList
        {
            get { return new MvxCommand(GetCodedList); }
        }
        /// <summary>
        /// Returns to MenuViewModel without saving or resetting the form.
        /// </summary>
        public IMvxCommand cmdBack
        {
            get { return new MvxCommand(Back); }
        }
       
        /// <summary>
        /// Manual address check. It does not set IsAutoCallRegAddr itself, so a success only fills
        /// StreetID, RangeID, Premise and AptNo, unless an earlier save attempt left that flag set,
        /// in which case the chain continues as if the save had started it.
        /// </summary>
        public IMvxCommand cmdValidateAddress
        {
            get { return new MvxCommand(DoValidateAddress); }
        }
        /// <summary>
        /// Manual occupant name search. It continues into the contact step only when
        /// IsAutoCallNameSearch is already true.
        /// </summary>
        public IMvxCommand cmdNameSearch
        {
            get { return new MvxCommand(DoNameSearch); }
        }
        /// <summary>
        /// Clears the whole form and every check flag through DoReset.
        /// </summary>
        public IMvxCommand cmdAddressReset
        {
            get { return new MvxCommand(DoReset); }
        }
        #endregion Command

        #region Overridden  Methods

        /// <summary>
        /// Returns the local error messages 
        /// </summary>
        public string NavagationErrorMsg = "";
        /// <summary>
        /// List ID for the next coded-list load, compared as a string in FnUtitlityCoded.
        /// </summary>
        public string CodedValue = string.Empty;
        /// <summary>
        /// Text of the current progress step. AddressVerifyStart sets it before
        /// evtAddressVerifyStart is queued.
        /// </summary>
        public string AlerMessage;

        //For registration closed
        public Int64 RegClosedStreetID = Int64.MinValue;
        /// <summary>
        /// The RegClosed fields are filled only when address validation reports a closed
        /// registration. No reset method clears them, so they keep the last closed match until
        /// another closed result replaces it.
        /// </summary>
        public string RegClosedAptNo = string.Empty;
        public Int64 RegClosedRangeID = Int64.MinValue;
        public string RegClosedPremise = "";

        private string _BuisinessStatus;
        /// <summary>
        /// The bound properties in this class share one pattern: the setter stores the value and
        /// always calls RaisePropertyChanged, even when the value is unchanged, so every assignment
        /// refreshes its bindings. This one is the displayed business status text, which
        /// CheckforRegNameInfo requires to be non-empty.
        /// </summary>
        public string BuisinessStatus
        {
            get
            {
                return _BuisinessStatus;
            }
            set
            {
                _BuisinessStatus = value;
                RaisePropertyChanged(() => BuisinessStatus);
            }
        }

        private string _BuisinessStatusCode;
        /// <summary>
        /// Code of the chosen status. The value "1" makes DoAddNewRegistration save at once,
        /// skipping the address, name and contact checks. CreateInsMasterObject copies the code
        /// into BuildStatus.
        /// </summary>
        public string BuisinessStatusCode
        {
            get
            {
                return _BuisinessStatusCode;
            }
            set
            {
                _BuisinessStatusCode = value;
                RaisePropertyChanged(() => BuisinessStatusCode);
            }
        }

        private string _RegDate;
        /// <summary>
        /// Registration date text. CheckforRegNameInfo requires it, and CreateInsMasterObject
        /// parses it into RegDttm.
        /// </summary>
        public string RegDate
        {
            get
            {
                return _RegDate;
            }
            set
            {
                _RegDate = value;
                RaisePropertyChanged(() => RegDate);
            }
        }

        private string _RegAddress;
        /// <summary>
        /// Street line of the registration address. DoValidateAddress sends it together with
        /// AddContactCity, AddContactStateCode and AddContactZip, and CreateInsMasterObject stores
        /// it as Location.
        /// </summary>
        public string RegAddress
        {
            get
            {
                return _RegAddress;
            }
            set
            {
                _RegAddress = value;
                RaisePropertyChanged(() => RegAddress);
            }
        }

        private string _OccuType;
        public string OccuType
        {
            get
            {
                return _OccuType;
            }
            set
            {
                _OccuType = value;
                RaisePropertyChanged(() => OccuType);
            }
        }

        private string _OccuLastName;
        /// <summary>
        /// Occupant last name. CreateInsMasterObject uses it as both LastName and BusinessName, and
        /// CheckforRegNameInfo accepts it alone when the first name is empty.
        /// </summary>
        public string OccuLastName
        {
            get
            {
                return _OccuLastName;
            }
            set
            {
                _OccuLastName = value;
                RaisePropertyChanged(() => OccuLastName);
            }
        }

        private string _OccuFirstName;
        /// <summary>
        /// Occupant first name. DoNameSearch needs both this and OccuLastName before it calls the
        /// service, and IsPersonContact is true only when both are filled.
        /// </summary>
        public string OccuFirstName
        {
            get
            {
                return _OccuFirstName;
            }
            set
            {
                _OccuFirstName = value;
                RaisePropertyChanged(() => OccuFirstName);
            }
        }

        private string _ContactGroup;
        /// <summary>
        /// Display text for the contact group. Only ContactGroupCode reaches CreateInsMasterObject.
        /// </summary>
        public string ContactGroup
        {
            get
            {
                return _ContactGroup;
            }
            set
            {
                _ContactGroup = value;
                RaisePropertyChanged(() => ContactGroup);
            }
        }

        /// <summary>
        /// Name type code for the contact. DoGcContactNameSearch refuses to search while it is
        /// empty, the search call sends it, and CreateGCContact stores it in Custom1, falling back
        /// to its default when empty.
        /// </summary>
        public string NameTypeID;

        private string _NameTypeValue;
        /// <summary>
        /// Display text paired with NameTypeID. Only the ID is sent to the service or saved.
        /// </summary>
        public string NameTypeValue
        {
            get
            {
                return _NameTypeValue;
            }
            set
            {
                _NameTypeValue = value;
                RaisePropertyChanged(() => NameTypeValue);
            }
        }

        private string _ContactGroupCode;
        /// <summary>
        /// Parsed with Convert.ToInt64 into ContactGroupID. An empty value gives long.MinValue, and
        /// a non-numeric value throws inside CreateInsMasterObject's try block.
        /// </summary>
        public string ContactGroupCode
        {
            get
            {
                return _ContactGroupCode;
            }
            set
            {
                _ContactGroupCode = value;
                RaisePropertyChanged(() => ContactGroupCode);
            }
        }

        private Int16 _OrderNo;
        /// <summary>
        /// Copied into the single phone record's OrderNo by CreatePhNbrObj. Nothing in this class
        /// sets it, so it stays 0 unless the view sets it.
        /// </summary>
        public Int16 OrderNo
        {
            get
            {
                return _OrderNo;
            }
            set
            {
                _OrderNo = value;
                RaisePropertyChanged(() => OrderNo);
            }
        }

        private string _ContactLastName;
        /// <summary>
        /// Contact last name. A non-empty value makes DoNameCheck go on to the contact step, and it
        /// opens the FullName text that CreateGCContact builds.
        /// </summary>
        public string ContactLastName
        {
            get
            {
                return _ContactLastName;
            }
            set
            {
                _ContactLastName = value;
                RaisePropertyChanged(() => ContactLastName);
            }
        }

        private string _ContactFirstName;
        /// <summary>
        /// Contact first name. At least one of this and ContactLastName must be non-empty before a
        /// contact name search runs.
        /// </summary>
        public string ContactFirstName
        {
            get
            {
                return _ContactFirstName;
            }
            set
            {
                _ContactFirstName = value;
                RaisePropertyChanged(() => ContactFirstName);
            }
        }

        private string _ContactMiddleName;
        /// <summary>
        /// Contact middle name, sent with the contact name search and placed between the first name
        /// and the suffix in FullName.
        /// </summary>
        public string ContactMiddleName
        {
            get
            {
                return _ContactMiddleName;
            }
            set
            {
                _ContactMiddleName = value;
                RaisePropertyChanged(() => ContactMiddleName);
            }
        }

        private string _ContactSuffixName;
        /// <summary>
        /// Last part of FullName. An empty suffix leaves a trailing space there.
        /// </summary>
        public string ContactSuffixName
        {
            get
            {
                return _ContactSuffixName;
            }
            set
            {
                _ContactSuffixName = value;
                RaisePropertyChanged(() => ContactSuffixName);
            }
        }

        private string _ContactNameType;
        public string ContactNameType
        {
            get
            {
                return _ContactNameType;
            }
            set
            {
                _ContactNameType = value;
                RaisePropertyChanged(() => ContactNameType);
            }
        }

        private string _ContactAddress;
        /// <summary>
        /// Contact street line. A non-empty value makes DoContactNameCheck and
        /// DoContactAddressCheck run the contact address check. BindContactName fills it from the
        /// chosen contact's NameAddress1.
        /// </summary>
        public string ContactAddress
        {
            get
            {
                return _ContactAddress;
            }
            set
            {
                _ContactAddress = value;
                RaisePropertyChanged(() => ContactAddress);
            }
        }

        private string _ContactCity;
        /// <summary>
        /// Contact city. It is required, together with ContactAddress, ContactZip and
        /// ContactStateCode, before the contact address check is sent.
        /// </summary>
        public string ContactCity
        {
            get
            {
                return _ContactCity;
            }
            set
            {
                _ContactCity = value;
                RaisePropertyChanged(() => ContactCity);
            }
        }

        private string _ContactState;
        /// <summary>
        /// Display name of the contact state. Only ContactStateCode is sent to the service or
        /// saved.
        /// </summary>
        public string ContactState
        {
            get
            {
                return _ContactState;
            }
            set
            {
                _ContactState = value;
                RaisePropertyChanged(() => ContactState);
            }
        }
        private string _RegMode;
        public string RegMode
        {
            get
            {
                return _RegMode;
            }
            set
            {
                _RegMode = value;
                RaisePropertyChanged(() => RegMode);
            }
        }

        private string _ContactStateCode;
        /// <summary>
        /// State code sent with the contact address check and saved as NameState. BindContactName
        /// fills it from the chosen contact's NameState.
        /// </summary>
        public string ContactStateCode
        {
            get
            {
                return _ContactStateCode;
            }
            set
            {
                _ContactStateCode = value;
                RaisePropertyChanged(() => ContactStateCode);
            }
        }

        private string _ContactZip;
        /// <summary>
        /// Fourth required field of the contact address check, saved as NameZip.
        /// </summary>
        public string ContactZip
        {
            get
            {
                return _ContactZip;
            }
            set
            {
                _ContactZip = value;
                RaisePropertyChanged(() => ContactZip);
            }
        }

        private string _ContactPhType;
        /// <summary>
        /// Phone type description. BindContactName first takes PhoneTypeDesc, then, when PhoneType
        /// holds text, replaces it with the part after the comma.
        /// </summary>
        public string ContactPhType
        {
            get
            {
                return _ContactPhType;
            }
            set
            {
                _ContactPhType = value;
                RaisePropertyChanged(() => ContactPhType);
            }
        }

        private string _ContactPhTypeCode;
        /// <summary>
        /// Phone type code: the part of the chosen contact's PhoneType before the comma.
        /// CreatePhNbrObj writes it back to PhoneType.
        /// </summary>
        public string ContactPhTypeCode
        {
            get
            {
                return _ContactPhTypeCode;
            }
            set
            {
                _ContactPhTypeCode = value;
                RaisePropertyChanged(() => ContactPhTypeCode);
            }
        }

        private string _InstanceDBName;
        /// <summary>
        /// Copied from AppGlobal.InstanceDBName in the constructor for display. The service calls
        /// read AppGlobal.InstanceDBName directly, not this property.
        /// </summary>
        public string InstanceDBName
        {
            get { return _InstanceDBName; }
            set { _InstanceDBName = value; RaisePropertyChanged(() => InstanceDBName); }
        }

        private string _Inspector;
        /// <summary>
        /// Name shown as the inspector, copied from AppGlobal.PFName at construction.
        /// </summary>
        public string Inspector
        {
            get { return _Inspector; }
            set { _Inspector = value; RaisePropertyChanged(() => Inspector); }
        }
        private string _ContactPhNo;
        /// <summary>
        /// Number of the single phone record CreatePhNbrObj builds. BindContactName fills it, and
        /// the extension below, from the chosen contact's first phone entry.
        /// </summary>
        public string ContactPhNo
        {
            get { return _ContactPhNo; }
            set { _ContactPhNo = value; RaisePropertyChanged(() => ContactPhNo); }
        }

        private string _ContactPhExtn;
        public string ContactPhExtn
        {
            get { return _ContactPhExtn; }
            set { _ContactPhExtn = value; RaisePropertyChanged(() => ContactPhExtn); }
        }
        private string _ContactEmail;

        /// <summary>
        /// Written by CreateInsMasterObject: true only when both occupant names are non-empty. It
        /// is passed to the save call, so CreateInsMasterObject must run before the save's session
        /// handler does.
        /// </summary>
        public bool IsPersonContact;
        /// <summary>
        /// Written by CreateInsMasterObject as StreetID &gt; 0, which is true only after the
        /// address passed validation. It is passed to the save call.
        /// </summary>
        public bool IsValidateAddress;

        public string ContactEmail
        {
            get { return _ContactEmail; }
            set { _ContactEmail = value; RaisePropertyChanged(() => ContactEmail); }
        }

        private string _InspectionZone;
        /// <summary>
        /// Zone display text, required by CheckforRegNameInfo. CreateInsMasterObject sends
        /// InspectionZoneCoded instead.
        /// </summary>
        public string InspectionZone
        {
            get
            {
                return _InspectionZone;
            }
            set
            {
                _InspectionZone = value;
                RaisePropertyChanged(() => InspectionZone);
            }
        }

        private string _InspectionZoneCoded;
        /// <summary>
        /// Zone code, stored in InsZone.
        /// </summary>
        public string InspectionZoneCoded
        {
            get
            {
                return _InspectionZoneCoded;
            }
            set
            {
                _InspectionZoneCoded = value;
                RaisePropertyChanged(() => InspectionZoneCoded);
            }
        }
        private string _InspectionCycle;
        /// <summary>
        /// Cycle display text, required by CheckforRegNameInfo. InspectionCycleCode is what gets
        /// saved.
        /// </summary>
        public string InspectionCycle
        {
            get
            {
                return _InspectionCycle;
            }
            set
            {
                _InspectionCycle = value;
                RaisePropertyChanged(() => InspectionCycle);
            }
        }

        private string _InspectionCycleCode;
        public string InspectionCycleCode
        {
            get
            {
                return _InspectionCycleCode;
            }
            set
            {
                _InspectionCycleCode = value;
                RaisePropertyChanged(() => InspectionCycleCode);
            }
        }

        private string _InspectionBaseMonth;
        /// <summary>
        /// Base month display text, required by CheckforRegNameInfo. The saved value is
        /// InspectionBaseMonthCode.
        /// </summary>
        public string InspectionBaseMonth
        {
            get
            {
                return _InspectionBaseMonth;
            }
            set
            {
                _InspectionBaseMonth = value;
                RaisePropertyChanged(() => InspectionBaseMonth);
            }
        }

        private Int16 _InspectionBaseMonthCode;
        /// <summary>
        /// Numeric base month saved as BaseMonth. DoReset sets it to Int16.MinValue.
        /// </summary>
        public Int16 InspectionBaseMonthCode
        {
            get
            {
                return _InspectionBaseMonthCode;
            }
            set
            {
                _InspectionBaseMonthCode = value;
                RaisePropertyChanged(() => InspectionBaseMonthCode);
            }
        }

        private string _NameRelationAndCode;
        /// <summary>
        /// Comma-separated relation entries, parsed by CreateGcContactRelationObj. Each entry is a
        /// description, then an optional '!' and a code. Null skips relations altogether, while an
        /// empty string, which both resets set, still attaches an empty relation list.
        /// </summary>
        public string NameRelationAndCode
        {
            get
            {
                return _NameRelationAndCode;
            }
            set
            {
                _NameRelationAndCode = value;
                RaisePropertyChanged(() => NameRelationAndCode);
            }
        }

        private string _NameRelation;
        public string NameRelation
        {
            get
            {
                return _NameRelation;
            }
            set
            {
                _NameRelation = value;
                RaisePropertyChanged(() => NameRelation);
            }
        }

        private string _AddContactCity;
        /// <summary>
        /// City of the registration address, despite the AddContact prefix: DoValidateAddress
        /// requires and sends it, and CreateInsMasterObject saves it as City.
        /// </summary>
        public string AddContactCity
        {
            get { return _AddContactCity; }
            set { _AddContactCity = value; RaisePropertyChanged(() => AddContactCity); }
        }

        private string _AddContactState;
        public string AddContactState
        {
            get { return _AddContactState; }
            set { _AddContactState = value; RaisePropertyChanged(() => AddContactState); }
        }

        private string _AddContactStateCode;
        /// <summary>
        /// State code of the registration address, sent to validation and saved as State.
        /// </summary>
        public string AddContactStateCode
        {
            get { return _AddContactStateCode; }
            set { _AddContactStateCode = value; RaisePropertyChanged(() => AddContactStateCode); }
        }

        private string _AddContactZip;
        /// <summary>
        /// Zip of the registration address, required by DoValidateAddress and saved as Zip.
        /// </summary>
        public string AddContactZip
        {
            get { return _AddContactZip; }
            set { _AddContactZip = value; RaisePropertyChanged(() => AddContactZip); }
        }

        private Int64 _StreetID;
        /// <summary>
        /// Street ID of the registration address. It is set only from a result that is valid, not
        /// registered and not closed. GenerateAddnewReg refuses to save while it is 0 or less; it
        /// starts at 0, and DoReset sets it to long.MinValue.
        /// </summary>
        public Int64 StreetID
        {
            get
            {
                return _StreetID;
            }
            set
            {
                _StreetID = value;
                RaisePropertyChanged(() => StreetID);
            }
        }

        private string _ContactStreetID;
        /// <summary>
        /// Street ID of the contact address as text, taken from element 0 of the contact address
        /// result. CreateGCContact parses it, and an empty value gives long.MinValue.
        /// </summary>
        public string ContactStreetID
        {
            get
            {
                return _ContactStreetID;
            }
            set
            {
                _ContactStreetID = value;
                RaisePropertyChanged(() => ContactStreetID);
            }
        }

        private Int64 _GCContactID;
        /// <summary>
        /// ID of the contact bound by BindContactName. CreateGCContact sends it when it is positive
        /// and Int64.MinValue otherwise. Neither reset method changes it.
        /// </summary>
        public Int64 GCContactID
        {
            get
            {
                return _GCContactID;
            }
            set
            {
                _GCContactID = value;
                RaisePropertyChanged(() => GCContactID);
            }
        }

        private string _ContactPremise;
        /// <summary>
        /// Filled from element 1 of the contact address result (element 2 fills ContactAptNo) and
        /// cleared when that result's element 0 is "0".
        /// </summary>
        public string ContactPremise
        {
            get
            {
                return _ContactPremise;
            }
            set
            {
                _ContactPremise = value;
                RaisePropertyChanged(() => ContactPremise);
            }
        }

        private string _ContactAptNo;
        public string ContactAptNo
        {
            get
            {
                return _ContactAptNo;
            }
            set
            {
                _ContactAptNo = value;
                RaisePropertyChanged(() => ContactAptNo);
            }
        }

        private string _AptNo;
        /// <summary>
        /// Apartment number of the registration address, from validation. Both reset methods clear
        /// it, while only DoReset resets StreetID.
        /// </summary>
        public string AptNo
        {
            get
            {
                return _AptNo;
            }
            set
            {
                _AptNo = value;
                RaisePropertyChanged(() => AptNo);
            }
        }

        private Int64 _RangeID;
        /// <summary>
        /// Range ID from address validation, saved as RangeID. Neither reset method changes it.
        /// </summary>
        public Int64 RangeID
        {
            get
            {
                return _RangeID;
            }
            set
            {
                _RangeID = value;
                RaisePropertyChanged(() => RangeID);
            }
        }

        private string _Premise;
        /// <summary>
        /// Premise from address validation, saved with the registration. DoContactReset also clears
        /// it, leaving StreetID in place.
        /// </summary>
        public string Premise
        {
            get
            {
                return _Premise;
            }
            set
            {
                _Premise = value;
                RaisePropertyChanged(() => Premise);
            }
        }

        private string _NameID;
        /// <summary>
        /// Name ID of the bound contact. It is set to empty when the contact search finds nothing,
        /// and CreateGCContact sends it as NameID.
        /// </summary>
        public string NameID
        {
            get
            {
                return _NameID;
            }
            set
            {
                _NameID = value;
                RaisePropertyChanged(() => NameID);
            }
        }
        //For adding registration with RegNameid
        private string _RegNameID;
        /// <summary>
        /// Occupant name ID, set from element 0 of a successful name search. CreateInsMasterObject
        /// converts it to NameID and uses long.MinValue when it is empty.
        /// </summary>
        public string RegNameID
        {
            get
            {
                return _RegNameID;
            }
            set
            {
                _RegNameID = value;
                RaisePropertyChanged(() => RegNameID);
            }
        }

        private Int16 _IsPrimaryContact;
        /// <summary>
        /// Set to 1 by the constructor and copied into the contact. Neither reset method changes
        /// it.
        /// </summary>
        public Int16 IsPrimaryContact
        {
            get
            {
                return _IsPrimaryContact;
            }
            set
            {
                _IsPrimaryContact = value;
                RaisePropertyChanged(() => IsPrimaryContact);
            }
        }

        //For the OLD RegID (Add New/Reallocation)
        private Int64 _OldRegId;
        /// <summary>
        /// Sent as OldRegID in the registration. Nothing in this class sets it.
        /// </summary>
        public Int64 OldRegId
        {
            get
            {
                return _OldRegId;
            }
            set
            {
                _OldRegId = value;
                RaisePropertyChanged(() => OldRegId);
            }
        }


        //For Gc contact info
        public Int64 RegPhoneId;

        #region Contact Command
        /// <summary>
        /// Manual contact name search. Results come back through evtNotifyNameList, or as a prompt
        /// when nothing matched.
        /// </summary>
        public IMvxCommand cmdGcContactNameSearch
        {
            get { return new MvxCommand(DoGcContactNameSearch); }
        }
        /// <summary>
        /// Manual contact address check. See IsAutoCallContactAddr for when a success also saves.
        /// </summary>
        public IMvxCommand cmdVerifyGcContactAddressSearch
        {
            get { return new MvxCommand(DoVerifyGcContactAddressSearch); }
        }
        /// <summary>
        /// Entry point of the save chain in DoAddNewRegistration.
        /// </summary>
        public IMvxCommand cmdDoAddNewRegistration
        {
            get { return new MvxCommand(DoAddNewRegistration); }
        }
        /// <summary>
        /// Clears the contact fields and the registration AptNo, Premise and NameID, but leaves
        /// StreetID and every check flag as they are.
        /// </summary>
        public IMvxCommand cmdContactReset
        {
            get { return new MvxCommand(DoContactReset); }
        }
        //For View_RegistrationDtl method
        public IMvxCommand cmdRegistrationDataClicked
        {
            // Navigates with the msg text left by the last successful save. Before any save, msg
            // is null.
            get { return new MvxCommand(ViewRegistrationDtls); }
        }
        #endregion Contact Command

        #region NotifyUI Methods

        /// <summary>
        /// Reports errors and prompts. It stores the message for the view, logs it, then raises
        /// evtPageNavagationAddNew on the main thread. The field is shared, so each call replaces
        /// the previous message.
        /// </summary>
        public void DoNotAllowAdddNewRegistration(string Message)
        {
            NavagationErrorMsg = Message;
            ZENDATROLog.Debug(Message);
            InvokeOnMainThread(() =>
            {
                if (evtPageNavagationAddNew != null)
                    evtPageNavagationAddNew();

            });

        }

        /// <summary>
        /// Same as DoNotAllowAdddNewRegistration apart from the event it raises. It also overwrites
        /// NavagationErrorMsg.
        /// </summary>
        public void NotityUIStatus(string Message)
        {
            NavagationErrorMsg = Message;
            ZENDATROLog.Debug(Message);
            InvokeOnMainThread(() =>
            {
                if (evtNotityUIStatus != null)
                    evtNotityUIStatus();

            });
        }

        private void Back()
        {
            try
            {
                _navigationService.Navigate<MenuViewModel>();
            }
            catch (Exception ex)
            {
                // A failed navigation is reported and logged, and the screen stays where it is.
                DoNotAllowAdddNewRegistration(ex.Message);
                ZENDATROLog.Debug(ex.Message);
            }
        }

        /// <summary>
        /// Queues MainThreadInvoking through BeginAsync. It is reached both from
        /// cmdRegistrationDataClicked and at the end of FnDelIns after a save.
        /// </summary>
        private async void ViewRegistrationDtls()
        {
            try
            {
                BeginAsync(() =>
                {
                    MainThreadInvoking();
                });
            }
            catch (Exception ex)
            {
                DoNotAllowAdddNewRegistration(ex.Message);
                ZENDATROLog.Debug(ex.Message);
            }
        }
        /// <summary>
        /// Confirmation text, built in FnDelIns from the first returned registration and handed to
        /// the menu in MainThreadInvoking.
        /// </summary>
        string msg;
        /// <summary>
        /// On the main thread, passes msg to MenuViewModel.GetDueInsCountsForAddNewReg and then
        /// navigates to the menu, in that order.
        /// </summary>
        private async void MainThreadInvoking()
        {
            InvokeOnMainThread(() =>
            {
                MenuViewModel.GetDueInsCountsForAddNewReg(msg);
                _navigationService.Navigate<MenuViewModel>();

            });
        }

        #endregion NotifyUI Methods

        #region Private Methods


        /// <summary>
        /// Created in SetGlobalData for the reload and set back to null in its finally block.
        /// </summary>
        private InsMasterBL objInsMasterBL;
        /// <summary>
        /// Reloads AppGlobal.SelectedRegistrationData from the local store, then caches four
        /// parameter values in AppGlobal. AppGlobal.SelectedRegistrationData must already be
        /// non-null, because its own JurisID is read to reload it. GeCodedValue then reads the
        /// reloaded JurisID. An exception is reported and stops the method, so the AppGlobal values
        /// not yet reached keep what they held before the call.
        /// </summary>
        public void SetGlobalData()
        {
            try
            {
                Debug("SetGlobalData method is calling");

                this.objInsMasterBL = new InsMasterBL();
                // The reload must come first: GeCodedValue below reads JurisID from the object
                // assigned here.
                AppGlobal.SelectedRegistrationData = objInsMasterBL.GetRegData(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);

                //Get the coded value of Severity Type
                AppGlobal.SeverityType = GetParamValue(3134);

                //Get the value of Re_Inspect Param
                AppGlobal.Re_InspectionParamValue = GetParamValue(3135);

                //Get the value of NEW_UNIQUE_VIOL_SEQ_NO Param
                AppGlobal.UniqueViolSeqNo = GetParamValue(3138);

                //Get the value of USER_INS_TYPES_BASED_ON_PFID
                AppGlobal.UserInsTypes = GeCodedValue("2911");
                Debug("SetGlobalData method calling completed");
            }
            catch (Exception ex)
            {
                DoNotAllowAdddNewRegistration(ex.Message);
                ZENDATROLog.Debug(ex.Message);
                // Returning here skips the remaining parameter loads. The finally block still
                // clears objInsMasterBL.
                return;
            }
            finally
            {
                objInsMasterBL = null;
            }
        }

        /// <summary>
        /// Business-layer and result objects used only during one GetParamValue call. Its finally
        /// block sets the first two back to null.
        /// </summary>
        private InsViolationBL objInsViolationBL;
        private InsParameter objInsParameter;
        public InsParameterBL objInsParameterBL;
        /// <summary>
        /// Used to get the param value by parameter ID from Client Param table
        /// </summary>
        /// <param name="ParamID"></param>
        /// <returns></returns>
        public string GetParamValue(int ParamID)
        {
            // Falls back in order: a missing parameter row gives an empty string, a set ParamValue
            // is returned, otherwise DefaultValue, otherwise empty. For example, a row with
            // ParamValue null and DefaultValue "N" returns "N". Errors are logged and also give an
            // empty string, so callers cannot tell a failure from a missing value.
            try
            {
                objInsViolationBL = new InsViolationBL();
                objInsParameter = objInsViolationBL.GetParamValue(ParamID);

                if (objInsParameter == null)
                {
                    return string.Empty;
                }
                if (objInsParameter.ParamValue != null)
                {
                    return objInsParameter.ParamValue;
                }
                else if (objInsParameter.DefaultValue != null)
                {
                    return objInsParameter.DefaultValue;
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                return "";
            }
            finally
            {
                objInsParameter = null;
                objInsViolationBL = null;
            }
        }

        /// <summary>
        /// Declared for due-list use, but this class never reads them.
        /// </summary>
        private InsDueList CountDueList;
        private InsDue objInsDue;

        /// <summary>
        /// To Gte the User Based Inspection Types
        /// </summary>
        private string UserInsTypes = "";
        /// <summary>
        /// Result list and lookup object of GeCodedValue, both set to null in its finally block.
        /// </summary>
        private CodedList objCodedList;
        private CodedBL objCodedBLforUserTypes;
        /// <summary>
        /// Builds a comma-terminated list of CodeValue entries from two GetIsManualInsType lookups
        /// for the same ID and the selected registration's jurisdiction, first with flag 0 and then
        /// with flag 1. For example, lookups returning A and B, then C, give "A,B,C,". Both results
        /// are appended to the UserInsTypes field, which the finally block sets to null. String
        /// concatenation treats that null as empty, so each call starts from an empty list.
        /// </summary>
        public string GeCodedValue(string ParamID)
        {
            try
            {
                objCodedBLforUserTypes = new CodedBL();
                // AppGlobal.SelectedRegistrationData must be non-null here; SetGlobalData reloads
                // it just before calling this.
                objCodedList = objCodedBLforUserTypes.GetIsManualInsType(ParamID, AppGlobal.SelectedRegistrationData.JurisID, 0);
                if (objCodedList != null && objCodedList.Count > 0)
                {
                    for (int i = 0; i < objCodedList.Count; i++)
                    {
                        UserInsTypes = UserInsTypes + objCodedList[i].CodeValue + ",";
                    }
                }
                // Entries from the second lookup are appended after those of the first, in the
                // order the lookup returns them.
                objCodedList = objCodedBLforUserTypes.GetIsManualInsType(ParamID, AppGlobal.SelectedRegistrationData.JurisID, 1);
                if (objCodedList != null && objCodedList.Count > 0)
                {
                    for (int i = 0; i < objCodedList.Count; i++)
                    {
                        UserInsTypes = UserInsTypes + objCodedList[i].CodeValue + ",";
                    }
                }
                return UserInsTypes;
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                return "";
            }
            finally
            {
                UserInsTypes = null;
                objCodedList = null;
                objCodedBLforUserTypes = null;
            }
        }

        #endregion Private Methods

        #endregion Overridden  Methods

        #region Methods

        #region NotifyUI Methods

        /// <summary>
        /// Used to Notify the UI for Adding the Address Verify End
        /// </summary>
        public void AddressVerifyEnd()
        {
            // Raises evtAddressVerifyEnd on the main thread. It closes what AddressVerifyStart
            // opened and is called on the success, failure and error paths of the remote checks
            // and of the save.
            try
            {

                //Telling the UI page that the correct name Found
                InvokeOnMainThread(() =>
                {
                    if (evtAddressVerifyEnd != null)
                        evtAddressVerifyEnd();

                });

            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                DoNotAllowAdddNewRegistration(ex.Message);
            }
        }

        /// <summary>
        /// Used to Notify the UI for Adding the Address Verify
        /// </summary>
        public void AddressVerifyStart(string message)
        {
            // Stores the step text in AlerMessage before queueing the event, so the text is
            // already set when the main thread raises it.
            try
            {
                AlerMessage = message;
                //Telling the UI page that the correct name Found
                InvokeOnMainThread(() =>
                {
                    if (evtAddressVerifyStart != null)
                        evtAddressVerifyStart();

                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                DoNotAllowAdddNewRegistration(ex.Message);
            }
        }

        /// <summary>
        /// For Validating the given address by chekcing the rms
        /// </summary>
        FireRemoteService objFireRemoteService_WSInt;
        /// <summary>
        /// Checks the registration address remotely. IsRegAddrChecked is set before the inputs are
        /// tested, and only the missing-field path clears it here. The call needs a synchronized
        /// local database and all four of RegAddress, AddContactCity, AddContactStateCode and
        /// AddContactZip. The result arrives later in
        /// objFireRemoteService_WSInt_frwsValidateAddressCompleted.
        /// </summary>
        public void DoValidateAddress()
        {
            try
            {
                IsRegAddrChecked = true;

                //Added on Aug 04 2016
                if (AppGlobal._isDBExists)
                {
                    //Validations
                    if (!string.IsNullOrEmpty(RegAddress) && !string.IsNullOrEmpty(AddContactCity) && !string.IsNullOrEmpty(AddContactStateCode) && !string.IsNullOrEmpty(AddContactZip))
                    {
                        // Opens the progress step before the session round trip; the completion
                        // handler closes it.
                        AddressVerifyStart("Validating address....");

                        //Make the web call
                        AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(_appGlobal_evtIsSessionActiveDelegate);
                        // The handler is subscribed before IsClientSessionActive is called, so a
                        // reply raised during this call still reaches it.
                        AppGlobal._appGlobal.IsClientSessionActive();

                    }
                    else
                    {
                        DoNotAllowAdddNewRegistration("Enter Mandatory fields");
                        IsRegAddrChecked = false;
                    }
                }
                else
                {

                    DoNotAllowAdddNewRegistration(" DB is not Synchronized yet, Synchronize the DB with the Server immediately ");
                }

            }
            catch (Exception ex)
            {
                DoNotAllowAdddNewRegistration("DoValidateAddress" + ex.Message);
                ZENDATROLog.Error(ex);
            }

        }
        /// <summary>
        /// Last address validation result. Its StreetId, IsRegExists and IsRegClosed are strings,
        /// compared with "0", "True" and "False" in the completion handler.
        /// </summary>
        public ValidateAddressResults ValidateResult;
        /// <summary>
        /// Session reply for the address check. It unsubscribes first, so it runs once per request,
        /// then creates a new service object, subscribes the completion handler to it and sends the
        /// address with the instance name and session ID. The completion handler is subscribed
        /// before ValidateAddress is called, so an early completion is not missed.
        /// </summary>
        void _appGlobal_evtIsSessionActiveDelegate(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(_appGlobal_evtIsSessionActiveDelegate);
            objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
            objFireRemoteService_WSInt.frwsValidateAddressCompleted += new frwsValidateAddressCompletedDelegate(objFireRemoteService_WSInt_frwsValidateAddressCompleted);
            objFireRemoteService_WSInt.ValidateAddress(RegAddress, AddContactCity, AddContactStateCode, AddContactZip, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID);
        }

        /// <summary>
        /// Handles the address result; failure shows the error and stops. A street ID other than
        /// "0" selects one of four outcomes from IsRegExists and IsRegClosed. Not registered and
        /// open fills the address parts and, in the save chain, moves on. Already registered clears
        /// the check and auto flags and asks for a new address. Closed, with or without an existing
        /// registration, stores the RegClosed fields and asks again. Street ID "0" clears the flags
        /// and asks whether to continue.
        /// </summary>
        void objFireRemoteService_WSInt_frwsValidateAddressCompleted(Tuple<bool, Exception, object> args)
        {
            // Unsubscribes from the current service object first, so this object cannot call the
            // handler again.
            objFireRemoteService_WSInt.frwsValidateAddressCompleted -= new frwsValidateAddressCompletedDelegate(objFireRemoteService_WSInt_frwsValidateAddressCompleted);
            if (!args.Item1 || args.Item2 != null)
            {
                AddressVerifyEnd();
                DoNotAllowAdddNewRegistration(args.Item2.Message);
                return;
            }
            //lets check AddressData is there for the valid address
            ValidateResult = (ValidateAddressResults)args.Item3;
            // For example, a result with StreetId "1200", IsRegExists "False" and IsRegClosed
            // "False" sets StreetID to 1200 and continues. Flag strings in any other spelling
            // match none of the four branches, and only the final AddressVerifyEnd runs.
            if (ValidateResult.StreetId != "0")
            {
                if (ValidateResult.IsRegExists == "False" && ValidateResult.IsRegClosed == "False")//valid addrss
                {
                    StreetID = Convert.ToInt64(ValidateResult.StreetId);
                    RangeID = Convert.ToInt64(ValidateResult.RangeID);
                    Premise = ValidateResult.Premise;
                    AptNo = ValidateResult.AptNo;

                    // In the save chain, when isBusinessName is false the occupant name search
                    // comes next, with IsAutoCallNameSearch set so its handler resumes the chain.
                    // Otherwise the chain goes straight to the contact step.
                    if (IsAutoCallRegAddr && !isBusinessName)
                    {
                        IsAutoCallNameSearch = true;
                        DoNameSearch();
                    }
                    else if (IsAutoCallRegAddr)
                    {
                        IsAutoCallContactName = true;
                        DoContactNameCheck();
                    }
                }
                else if (ValidateResult.IsRegExists == "True" && ValidateResult.IsRegClosed == "False")
                {
                    // Clearing both flags makes the next save run the address check again instead
                    // of DoNameCheck.
                    IsAutoCallRegAddr = false;
                    IsRegAddrChecked = false;
                    DoNotAllowAdddNewRegistration("Address is already registered \nRe-enter Address");
                    AddressVerifyEnd();
                }
                else if (ValidateResult.IsRegClosed == "True" && ValidateResult.IsRegExists == "False")
                {
                    // The closed match is kept in the RegClosed fields, but StreetID is not set,
                    // so GenerateAddnewReg still refuses to save. IsRegAddrChecked and
                    // IsAutoCallRegAddr keep their values on this path.
                    RegClosedStreetID = Convert.ToInt64(ValidateResult.StreetId);
                    RegClosedRangeID = Convert.ToInt64(ValidateResult.RangeID);
                    RegClosedPremise = ValidateResult.Premise;
                    RegClosedAptNo = ValidateResult.AptNo;

                    DoNotAllowAdddNewRegistration("Registration Closed \nRe-enter Address");
                    AddressVerifyEnd();
                }
                else if (ValidateResult.IsRegClosed == "True" && ValidateResult.IsRegExists == "True")
                {
                    RegClosedStreetID = Convert.ToInt64(ValidateResult.StreetId);
                    RegClosedRangeID = Convert.ToInt64(ValidateResult.RangeID);
                    RegClosedPremise = ValidateResult.Premise;
                    RegClosedAptNo = ValidateResult.AptNo;

                    DoNotAllowAdddNewRegistration("Registration Closed \nRe-enter Address");
                    AddressVerifyEnd();
                }
            }
            else
            {
                // Street ID "0" is reported as an invalid address. StreetID keeps its earlier
                // value, and the prompt asks the user whether to continue.
                IsAutoCallRegAddr = false;
                IsRegAddrChecked = false;
                DoNotAllowAdddNewRegistration("Invalid Address. Do you want to continue?");
            }

            // Closes the progress step for every outcome that reaches this line, including
            // branches above that already called it.
            AddressVerifyEnd();

        }

        /// <summary>
        /// Relation list and current entry built by CreateGcContactRelationObj. CreateGCContact
        /// copies the list into the contact.
        /// </summary>
        public GcContRelationList objGcContRelationList;
        public GcContRelation objGcContRelation;
        /// <summary>
        /// For searching the OcuName which is Existedd
        /// </summary>
        void _appGlobal_evtIsSessionActiveDelegate1(bool IsActive, Exception objErr)
        {
            // Session reply for the occupant name search. It follows the same run-once pattern as
            // the address handler, then calls PersonNameSearch with the logged-on jurisdiction,
            // OccuFirstName and OccuLastName. Exceptions here are caught with no message.
            try
            {
                AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(_appGlobal_evtIsSessionActiveDelegate1);
                objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                objFireRemoteService_WSInt.frwsValidateNameSearchCompleted += new frwsValidateNameSearchCompletedDelegate(objFireRemoteService_WSInt_frwsValidateNameSearchCompleted);
                objFireRemoteService_WSInt.PersonNameSearch(Convert.ToString(AppGlobal.objCurLogOn.iJurisID), OccuFirstName, OccuLastName, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID);
            }
            catch (Exception)
            {
            }
        }
      
        /// <summary>
        /// Contact object last built by CreateGCContact. DoContactReset sets it to null, and
        /// DoReset replaces it with an empty object.
        /// </summary>
        private GcContacts objGcContacts;
        /// <summary>
        /// Checks the occupant name remotely and needs a synchronized database and both names. The
        /// result arrives in objFireRemoteService_WSInt_frwsValidateNameSearchCompleted, which
        /// continues the chain only when IsAutoCallNameSearch is true.
        /// </summary>
        public void DoNameSearch()
        {
            try
            {
                IsOccuNameChecked = true;

                //Added on Aug 022016
                if (AppGlobal._isDBExists)
                {
                    //Validations
                    if (!string.IsNullOrEmpty(OccuFirstName) && !string.IsNullOrEmpty(OccuLastName))
                    {
                        // Progress step for the name search. The completion handler closes it on
                        // every outcome it handles.
                        AddressVerifyStart("Name Search.....");

                        //Make the web call
                        AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(_appGlobal_evtIsSessionActiveDelegate1);
                        AppGlobal._appGlobal.IsClientSessionActive();
                    }
                    else
                    {
                        DoNotAllowAdddNewRegistration("Enter Mandatory fields");
                        IsOccuNameChecked = false;
                    }
                }
                else
                {
                    DoNotAllowAdddNewRegistration(" DB is not Synchronized yet, Synchronize the DB with the Server immediately ");
                }
            }
            catch (Exception ex)
            {
                DoNotAllowAdddNewRegistration("DoNameSearch" + ex.Message);
                ZENDATROLog.Error(ex);
            }

        }
        /// <summary>
        /// for searching the ContactName which is Existedd
        /// </summary>
        void _appGlobal_evtIsSessionActiveDelegate2(bool IsActive, Exception objErr)
        {
            // Session reply for the contact name search. It sends the logged-on jurisdiction, both
            // names, the middle name, the suffix and NameTypeID, after unsubscribing so it runs
            // once.
            try
            {
                AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(_appGlobal_evtIsSessionActiveDelegate2);
                objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                objFireRemoteService_WSInt.frwsGcContactNameSearchCompleted += new frwsGcContactNameSearchCompletedDelegate(objFireRemoteService_WSInt_frwsGcContactNameSearchCompleted);
                objFireRemoteService_WSInt.GcContactsNameSearch(Convert.ToString(AppGlobal.objCurLogOn.iJurisID), ContactFirstName, ContactLastName, AppGlobal.InstanceDBName, ContactMiddleName, ContactSuffixName, NameTypeID, AppGlobal.objCurLogOn.sSessionID);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Set to true when the occupant name search finds no match. Nothing in this class clears
        /// it.
        /// </summary>
        public bool IsOccupancyNameSearch;
        /// <summary>
        /// Needs a synchronized database, a NameTypeID and at least one of the contact's first and
        /// last names. A missing NameTypeID leaves IsContactNameChecked true, while missing names
        /// clear it. Hits come back through evtNotifyNameList, and the chain continues only when
        /// BindContactName is then called.
        /// </summary>
        public void DoGcContactNameSearch()
        {
            try
            {
                IsContactNameChecked = true;

                //Added on Aug 022016
                if (AppGlobal._isDBExists)
                {
                    //Validations
                    if (!string.IsNullOrEmpty(NameTypeID))
                    {
                        if (!string.IsNullOrEmpty(ContactLastName) || !string.IsNullOrEmpty(ContactFirstName))
                        {
                            AddressVerifyStart("Contact Searching......");

                            //Make the web call
                            AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(_appGlobal_evtIsSessionActiveDelegate2);
                            AppGlobal._appGlobal.IsClientSessionActive();
                        }
                        else
                        {
                            DoNotAllowAdddNewRegistration("Enter Contact Name fields");
                            IsContactNameChecked = false;
                        }
                    }
                    else
                    {
                        DoNotAllowAdddNewRegistration("Name Type Missing");
                    }
                }
                else
                {

                    DoNotAllowAdddNewRegistration(" DB is not Synchronized yet, Synchronize the DB with the Server immediately ");
                }
            }
            catch (Exception ex)
            {
                DoNotAllowAdddNewRegistration("DoGcContactNameSearch" + ex.Message);
                ZENDATROLog.Error(ex);
            }
        }

        /// <summary>
        /// Handles the contact name result. A non-empty list is left in
        /// GcContactNameLstSearchResult for the view through evtNotifyNameList, and the progress
        /// step stays open for BindContactName to close. An empty or null list clears NameID,
        /// closes the step and asks whether to continue.
        /// </summary>
        void objFireRemoteService_WSInt_frwsGcContactNameSearchCompleted(Tuple<bool, Exception, object> args)
        {

            try
            {
                // Unsubscribe the event
                objFireRemoteService_WSInt.frwsGcContactNameSearchCompleted -= new frwsGcContactNameSearchCompletedDelegate(objFireRemoteService_WSInt_frwsGcContactNameSearchCompleted);

                if (!args.Item1 || args.Item2 != null)
                {
                    AddressVerifyEnd();
                    DoNotAllowAdddNewRegistration(args.Item2.Message);
                }
                else
                {
                    GcContactNameLstSearchResult = (GcContactsList)args.Item3;
                    if (GcContactNameLstSearchResult != null && GcContactNameLstSearchResult.Count > 0)
                    {
                        NotifyNameListToUI();
                    }
                    else
                    {
                        NameID = "";
                        AddressVerifyEnd();
                        DoNotAllowAdddNewRegistration("Invalid Contact Person Name: Do you want continue?");
                    }

                }
            }
            catch (Exception ex)
            {
                AddressVerifyEnd();
                DoNotAllowAdddNewRegistration(ex.Message);
            }
        }

        /// <summary>
        /// Used to Bind the Contact Name search result value. AND Implemented the selected contact  Fname,Lname,Mnm,Snm
        /// </summary>
        public void BindContactName()
        {
            // Copies the contact held in GcContactNameSearchResult into the form; that field must
            // be non-null. A contact with an empty NameID is ignored, which leaves the progress
            // step open. Only the first phone entry is used. Afterwards IsContactAddrChecked is
            // set, so in the save chain DoContactAddressCheck goes straight to GenerateAddnewReg.
            string[] PhoneType = null;
            if (!string.IsNullOrEmpty(GcContactNameSearchResult.NameID))
            {
                GCContactID = GcContactNameSearchResult.GCContactID;
                NameID = GcContactNameSearchResult.NameID;
                ContactFirstName = GcContactNameSearchResult.FirstName;
                ContactLastName = GcContactNameSearchResult.LastName;
                ContactMiddleName = GcContactNameSearchResult.MiddleName;
                ContactSuffixName = GcContactNameSearchResult.NameSuffix;
                ContactAddress = GcContactNameSearchResult.NameAddress1;
                ContactCity = GcContactNameSearchResult.NameCity;
                ContactStateCode = GcContactNameSearchResult.NameState;
                ContactZip = GcContactNameSearchResult.NameZip;
                if (GcContactNameSearchResult.GcPhoneNoList != null && GcContactNameSearchResult.GcPhoneNoList.Count > 0)
                {
                    // The description from PhoneTypeDesc is set here first and may be replaced
                    // just below when PhoneType holds a code and description pair.
                    ContactPhNo = GcContactNameSearchResult.GcPhoneNoList[0].PhoneNbr;
                    ContactPhType = GcContactNameSearchResult.GcPhoneNoList[0].PhoneTypeDesc;
                    if (!string.IsNullOrEmpty(GcContactNameSearchResult.GcPhoneNoList[0].PhoneType))
                    {
                        // PhoneType is expected as a code, a comma and a description: "2,Cell"
                        // gives code "2" and description "Cell". A value with no comma has no
                        // element 1, and indexing it throws.
                        PhoneType = GcContactNameSearchResult.GcPhoneNoList[0].PhoneType.Split(',');
                        ContactPhTypeCode = PhoneType[0];
                        ContactPhType = PhoneType[1];
                    }
                    ContactPhExtn = GcContactNameSearchResult.GcPhoneNoList[0].Extension;
                }
                ContactEmail = GcContactNameSearchResult.Email;
                //To not give ne popup display
                IsContactAddrChecked = true;

                // Only in the save chain: DoContactAddressCheck sees the flag set above and starts
                // GenerateAddnewReg, whose own AddressVerifyStart is queued before the
                // AddressVerifyEnd on the next line.
                if (IsAutoCallContactName)
                {
                    DoContactAddressCheck();
                }

                AddressVerifyEnd();
            }
        }
        /// <summary>
        /// To search the ContactAddress
        /// </summary>
         void _appGlobal_evtIsSessionActiveDelegate3(bool IsActive, Exception objErr)
        {
            // Session reply for the contact address check. After unsubscribing, it sends
            // ContactAddress, ContactCity, ContactStateCode and ContactZip with the instance name
            // and session ID.
            try
            {
                AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(_appGlobal_evtIsSessionActiveDelegate3);
                objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                objFireRemoteService_WSInt.frwsVerifyGccontactAddressCompleted += new frwsVerifyGccontactAddressCompletedDelegate(objFireRemoteService_WSInt_frwsVerifyGccontactAddressCompleted);
                objFireRemoteService_WSInt.VerifyGcContactAddressSearch(ContactAddress, ContactCity, ContactStateCode, ContactZip, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Checks the contact address remotely. It needs a synchronized database and all four
        /// contact address fields, and missing fields clear IsContactAddrChecked again.
        /// </summary>
        public void DoVerifyGcContactAddressSearch()
        {
            try
            {
                IsContactAddrChecked = true;

                //Added on Aug 022016
                if (AppGlobal._isDBExists)
                {
                    //Validations
                    if (!string.IsNullOrEmpty(ContactAddress) && !string.IsNullOrEmpty(ContactCity) && !string.IsNullOrEmpty(ContactZip) && !string.IsNullOrEmpty(ContactStateCode))
                    {
                        AddressVerifyStart("Contact Address Verfiy.....");

                        //Make the web call
                        AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(_appGlobal_evtIsSessionActiveDelegate3);
                        AppGlobal._appGlobal.IsClientSessionActive();

                    }
                    else
                    {
                        DoNotAllowAdddNewRegistration("Enter Contact Address fields");
                        IsContactAddrChecked = false;
                    }
                }
                else
                {
                    DoNotAllowAdddNewRegistration(" DB is not Synchronized yet, Synchronize the DB with the Server immediately ");
                }
            }
            catch (Exception ex)
            {
                DoNotAllowAdddNewRegistration("DoVerifyGcContactAddressSearch" + ex.Message);
                ZENDATROLog.Error(ex);
            }

        }

        /// <summary>
        /// Handles the contact address result, a string array: element 0 is the street ID, or "0"
        /// for no match, followed by the premise and the apartment number. For example, {"88",
        /// "12", "4B"} sets ContactStreetID "88", ContactPremise "12" and ContactAptNo "4B". A
        /// match saves the registration only when IsAutoCallContactAddr is set. No match clears the
        /// three fields and asks whether to continue.
        /// </summary>
        void objFireRemoteService_WSInt_frwsVerifyGccontactAddressCompleted(Tuple<bool, Exception, object> args)
        {
            try
            {
                // Unsubscribe the event
                objFireRemoteService_WSInt.frwsVerifyGccontactAddressCompleted -= new frwsVerifyGccontactAddressCompletedDelegate(objFireRemoteService_WSInt_frwsVerifyGccontactAddressCompleted);

                if (!args.Item1 || args.Item2 != null)
                {
                    AddressVerifyEnd();
                    DoNotAllowAdddNewRegistration(args.Item2.Message);
                }
                else
                {

                    GcContactAddressSrchResult = (string[])args.Item3;

                    if (GcContactAddressSrchResult[0] != "0")
                    {
                        ContactStreetID = GcContactAddressSrchResult[0];
                        ContactPremise = GcContactAddressSrchResult[1];
                        ContactAptNo = GcContactAddressSrchResult[2];
                        // The step is closed before GenerateAddnewReg opens its own, so the end
                        // event for the check comes before the start event for the save.
                        AddressVerifyEnd();
                        if (IsAutoCallContactAddr)
                        {
                            GenerateAddnewReg();
                        }
                    }
                    else
                    {
                        ContactStreetID = "";
                        ContactPremise = "";
                        ContactAptNo = "";
                        AddressVerifyEnd();
                        DoNotAllowAdddNewRegistration("Invalid Contact Address: Do you want continue?");
                    }
                }
            }
            catch (Exception ex)
            {
                AddressVerifyEnd();
                DoNotAllowAdddNewRegistration(ex.Message);
            }

        }


        #endregion NotifyUI Methods

        #region regName and contact change

        /// <summary>
        /// Final step of the chain. With a validated StreetID it builds the registration and the
        /// contact and stores them in objInsMaster and GcContactNameSearchResult for the save's
        /// session handler to send. CreateInsMasterObject runs first because it also sets
        /// IsPersonContact and IsValidateAddress, which the save passes. Without a positive
        /// StreetID it closes the step and asks for a new address.
        /// </summary>
        public void GenerateAddnewReg()
        {
            try
            {
                AddressVerifyStart("Adding new registration...");
                if (StreetID > 0)
                {
                    objInsMaster = CreateInsMasterObject();
                    // This replaces any search hit held in the field with the contact to be saved.
                    GcContactNameSearchResult = CreateGCContact();
                    //Call the WS method
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(_appGlobal_evtIsSessionActiveDelegate4);
                    AppGlobal._appGlobal.IsClientSessionActive();
                }
                else
                {
                    AddressVerifyEnd();
                    DoNotAllowAdddNewRegistration("Registration cannot be created for Invalid address...\nRe-enter Address");
                }
            }
            catch (Exception ex)
            {
                AddressVerifyEnd();

                DoNotAllowAdddNewRegistration("GenerateAddnewReg" + ex.Message);
            }
        }
        /// <summary>
        /// Next step after a validated address. When isBusinessName is false and the occupant name
        /// has not been checked, it starts the name search with IsAutoCallNameSearch set, and the
        /// search handler resumes at DoContactNameCheck. Otherwise a non-empty ContactLastName
        /// leads to the contact step, and an empty one saves at once. Only the last name is tested
        /// here.
        /// </summary>
        public void DoNameCheck()
        {
            if (isBusinessName == false)
            {
                if (IsOccuNameChecked)
                {

                    if (!string.IsNullOrEmpty(ContactLastName))
                    {
                        DoContactNameCheck();
                    }
                    //Generating add new reg even if regname is non validated
                    else
                    {
                        GenerateAddnewReg();
                    }
                }
                else
                {
                    IsAutoCallNameSearch = true;
                    DoNameSearch();
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(ContactLastName))
                {
                    DoContactNameCheck();
                }
                //Generating add new reg even if regname is non validated
                else
                {
                    GenerateAddnewReg();
                }
            }
        }

        /// <summary>
        /// Save entry point. It needs a synchronized database and the fields that
        /// CheckforRegNameInfo requires. Status code "1" saves at once, without the address or
        /// contact checks. Other codes run the chain: DoNameCheck when the address is already
        /// checked, otherwise DoValidateAddress with IsAutoCallRegAddr set, so that its handler
        /// resumes the chain.
        /// </summary>
        public void DoAddNewRegistration()
        {
            try
            {
                //Added on Aug 022016
                if (AppGlobal._isDBExists)
                {
                    //Validations
                    if (CheckforRegNameInfo())
                    {
                        // On this path the objects are built from the form as it stands. StreetID
                        // may be 0 or less, in which case IsValidateAddress is sent as false and
                        // the contact keeps whatever was bound or typed.
                        if (BuisinessStatusCode == "1")//Registration Contact Name Check
                        {

                            AddressVerifyStart("Adding new registration...");
                            //Create the required object with respect to user entered values
                            objInsMaster = CreateInsMasterObject();
                            GcContactNameSearchResult = CreateGCContact();
                            //Call the WS method
                            AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(_appGlobal_evtIsSessionActiveDelegate4);
                            AppGlobal._appGlobal.IsClientSessionActive();
                        }

                        else
                        {
                            if (IsRegAddrChecked)
                            {
                                DoNameCheck();
                            }
                            else
                            {
                                // The flag is set before the call so that the validation handler,
                                // which may run later, knows to continue the chain.
                                IsAutoCallRegAddr = true;
                                DoValidateAddress();
                            }
                        }
                    }
                    else
                    {

                        AddressVerifyEnd();
                        DoNotAllowAdddNewRegistration("Enter Mandatory fields");
                    }
                }
                else
                {
                    AddressVerifyEnd();
                    DoNotAllowAdddNewRegistration(" DB is not Synchronized yet, Synchronize the DB with the Server immediately ");
                }
            }
            catch (Exception ex)
            {
                AddressVerifyEnd();
                DoNotAllowAdddNewRegistration("DoAddNewRegistration" + ex.Message);
                ZENDATROLog.Error(ex);
            }

        }
        /// <summary>
        /// When the contact name is already checked, a non-empty ContactAddress leads to the
        /// address step and an empty one saves. Otherwise, with any contact name, it starts an
        /// automatic contact search, and the chain continues only when BindContactName is called
        /// for a hit. With no contact name it saves without a contact check.
        /// </summary>
        public void DoContactNameCheck()
        {
            if (IsContactNameChecked)
            {
                if (!string.IsNullOrEmpty(ContactAddress))
                {
                    DoContactAddressCheck();
                }
                //Generating add new reg even if regname is non validated
                else
                {
                    GenerateAddnewReg();
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(ContactLastName) || !string.IsNullOrEmpty(ContactFirstName))
                {
                    IsAutoCallContactName = true;
                    DoGcContactNameSearch();
                }
                //Generating add new reg even if regname is non validated
                else
                {
                    GenerateAddnewReg();
                }
            }
        }
        /// <summary>
        /// Saves when the contact address is already checked, and otherwise checks it remotely with
        /// IsAutoCallContactAddr set. With no ContactAddress and no earlier check it does nothing,
        /// so the chain stops there without saving or showing a message.
        /// </summary>
        public void DoContactAddressCheck()
        {
            if (IsContactAddrChecked)
            {
                GenerateAddnewReg();
            }
            else
            {
                if (!string.IsNullOrEmpty(ContactAddress))
                {
                    IsAutoCallContactAddr = true;
                    DoVerifyGcContactAddressSearch();
                }
            }
        }

        /// <summary>
        /// Session reply for the save. After unsubscribing, it calls AddNewRegistration with
        /// objInsMaster, the contact in GcContactNameSearchResult, the mode "ADD", IsPersonContact,
        /// IsValidateAddress and long.MinValue. The result arrives in
        /// objFireRemoteService_WSInt_frwsSaveRegistrationCompleted.
        /// </summary>
        void _appGlobal_evtIsSessionActiveDelegate4(bool IsActive, Exception objErr)
        {
            try
            {
                AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(_appGlobal_evtIsSessionActiveDelegate4);
                objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                objFireRemoteService_WSInt.frwsSaveRegistrationCompleted += new frwsSaveRegistrationCompletedDelegate(objFireRemoteService_WSInt_frwsSaveRegistrationCompleted);
                objFireRemoteService_WSInt.AddNewRegistration(objInsMaster, GcContactNameSearchResult, "ADD", IsPersonContact, IsValidateAddress, long.MinValue, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Checks to see if any mandatory Contact information is missing
        /// </summary>
        public bool CheckforContactMandatoryInfo()
        {
            // With a validated StreetID it requires all six of ContactAddress, the first and last
            // names, the city, the state code and the zip. Without a validated StreetID it returns
            // true whatever the contact fields hold.
            if (StreetID > 0)
            {
                if (!string.IsNullOrEmpty(ContactAddress) && !string.IsNullOrEmpty(ContactFirstName) && !string.IsNullOrEmpty(ContactLastName) && !string.IsNullOrEmpty(ContactCity) && !string.IsNullOrEmpty(ContactStateCode) && !string.IsNullOrEmpty(ContactZip))
                    return true;

                else
                    //lats check for minmum info
                    return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Checks to see if any mandatory Contact information is missing in case address is invalid
        /// </summary>
        /// <returns></returns>
        public bool CheckforContactMandatoryInfoforInvalidAddress()
        {
            //lats check for minmum info
            if (!string.IsNullOrEmpty(ContactAddress) || !string.IsNullOrEmpty(ContactFirstName) || !string.IsNullOrEmpty(ContactLastName) || !string.IsNullOrEmpty(ContactCity) || !string.IsNullOrEmpty(ContactStateCode) || !string.IsNullOrEmpty(ContactZip))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Checks to see if any mandatory Contact information is missing
        /// </summary>
        public bool CheckforRegNameInfo()
        {
            // The first test picks the occupant first name when both names are filled and the last
            // name otherwise, so it passes when both names are given or when the last name alone
            // is. For example, first "Ann" with an empty last name tests the empty last name and
            // fails. The status text, date, address, zone, cycle and base month must also be
            // non-empty.
            if (!string.IsNullOrEmpty((!string.IsNullOrEmpty(OccuFirstName) && !string.IsNullOrEmpty(OccuLastName)) ? OccuFirstName : OccuLastName) && !string.IsNullOrEmpty(BuisinessStatus) && !string.IsNullOrEmpty(RegDate) && !string.IsNullOrEmpty(RegAddress) && !string.IsNullOrEmpty(InspectionZone) && !string.IsNullOrEmpty(InspectionCycle) && !string.IsNullOrEmpty(InspectionBaseMonth))
                return true;

            else
                //lats check for minmum info
                return false;

        }

        /// <summary>
        /// Checks to see if any mandatory Contact information is missing
        /// </summary>
        /// <returns></returns>
        public bool CheckforRegAddressMandatoryInfo()
        {
            //lats check for minmum info
            if (!string.IsNullOrEmpty(ContactAddress) && !string.IsNullOrEmpty(ContactFirstName) && !string.IsNullOrEmpty(ContactLastName))
                return true;
            else
                return false;
        }

        #endregion regName and contact change

        #region InsMaster and GC Contacts Create Methods

        /// <summary>
        /// How to Create InsMaster Object
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsMaster CreateInsMasterObject()
        {
            // Builds a fresh registration object from the form, stores it in objInsMaster and
            // returns it, and also sets IsValidateAddress and IsPersonContact for the save. An
            // exception, such as a RegNameID or ContactGroupCode that is not a number, is
            // reported, and the partly filled object is still returned. IsPersonContact then keeps
            // its earlier value, because it is assigned last.
            try
            {
                objInsMaster = new ZENDATRO.Phoenix.Object.Inspection.InsMaster();
                objInsMaster.JurisID = AppGlobal.objCurLogOn.iJurisID;
                objInsMaster.StreetID = StreetID;
                // StreetID is positive only after a successful address validation, so this records
                // whether the address was validated.
                IsValidateAddress = StreetID > 0 ? true : false;
                objInsMaster.Location = RegAddress;
                objInsMaster.Premise = Premise;
                objInsMaster.AptNo = AptNo;
                objInsMaster.RangeID = RangeID;
                objInsMaster.BuildStatus = BuisinessStatusCode;
                // RegDate is read with the M/d/yyyy pattern the date picker writes, in the invariant
                // culture, so a day-month device neither swaps day and month nor fails on days
                // above 12. An empty value, which CheckforRegNameInfo keeps out, throws; the error
                // is reported, and the partly filled object is still returned.
                objInsMaster.RegDttm = DateTime.ParseExact(RegDate, "M/d/yyyy", CultureInfo.InvariantCulture);
                objInsMaster.City = AddContactCity;
                objInsMaster.State = AddContactStateCode;
                objInsMaster.Zip = AddContactZip;
                // For example, RegNameID "4521" gives NameID 4521, and an empty RegNameID gives
                // long.MinValue.
                objInsMaster.NameID = !string.IsNullOrEmpty(RegNameID) ? Convert.ToInt64(RegNameID) : long.MinValue;
                objInsMaster.LastName = OccuLastName;
                objInsMaster.FirstName = OccuFirstName;
                objInsMaster.OldRegID = OldRegId;
                // The business name reuses the occupant last name; no separate business field is
                // read.
                objInsMaster.BusinessName = OccuLastName;
                objInsMaster.InsCycle = InspectionCycleCode;
                objInsMaster.BaseMonth = InspectionBaseMonthCode;
                objInsMaster.InsZone = InspectionZoneCoded;
                objInsMaster.ContactGroupID = !string.IsNullOrEmpty(ContactGroupCode) ? Convert.ToInt64(ContactGroupCode) : long.MinValue;
                IsPersonContact = (string.IsNullOrEmpty(OccuFirstName) || string.IsNullOrEmpty(OccuLastName)) ? false : true;

            }
            catch (Exception ex)
            {
                DoNotAllowAdddNewRegistration("CreateInsMasterObject" + ex.Message);
                ZENDATROLog.Error(ex);
            }
            return objInsMaster;
        }

        //To Do the GC Contact Relation
        public GcContRelationList CreateGcContactRelationObj(GcContacts objGcContacts)
        {
            // Splits NameRelationAndCode on commas, then splits each entry on '!': the part before
            // it becomes RelationDescr, and the part after, when present, becomes Relation. For
            // example, "Owner!3,Tenant" gives two relations, the second without a Relation code.
            // Every entry gets the logged-on jurisdiction and user, the given contact's
            // GCContactID and the current time. An empty or null value returns an empty list, not
            // null.
            objGcContRelationList = new GcContRelationList();
            string[] NameRelationCode = null;

            if (!string.IsNullOrEmpty(NameRelationAndCode))
            {
                if (NameRelationAndCode.Contains(","))
                {
                    NameRelationCode = NameRelationAndCode.Split(',');
                }
                else
                {
                    NameRelationCode = new string[] { NameRelationAndCode };
                }
                if (NameRelationCode != null)
                {
                    for (int i = 0; i < NameRelationCode.Length; i++)
                    {
                        string[] InvCode;
                        if (NameRelationCode[i].Contains("!"))
                        {
                            InvCode = NameRelationCode[i].Split('!');
                        }
                        else
                        {
                            InvCode = new string[] { NameRelationCode[i] };
                        }
                        objGcContRelation = new GcContRelation();
                        objGcContRelation.JurisID = AppGlobal.objCurLogOn.iJurisID;
                        objGcContRelation.GCContactID = objGcContacts.GCContactID;

                        // An entry without '!' has one element, so Relation is left at its
                        // default.
                        if (InvCode.Length > 1)
                        {
                            objGcContRelation.Relation = InvCode[1];
                        }
                        objGcContRelation.RelationDescr = InvCode[0];
                        objGcContRelation.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                        objGcContRelation.CreatedDttm = System.DateTime.Now;
                        objGcContRelationList.Add(objGcContRelation);
                    }
                }
            }
            return objGcContRelationList;
        }
         
      
        /// <summary>
        /// How to Create Phone Number Object
        /// </summary>
        public GCPhoneNumber objGCPhoneNumber;
        /// <summary>
        /// Builds one phone record from the contact phone fields, the logged-on user and the
        /// current time, and also stores it in objGCPhoneNumber. An exception is reported, and the
        /// object held in that field, possibly partly filled, is returned.
        /// </summary>
        public  GCPhoneNumber CreatePhNbrObj()
        {
            try
            {
                objGCPhoneNumber = new GCPhoneNumber();

                objGCPhoneNumber.PhoneType = ContactPhTypeCode;
                objGCPhoneNumber.PhoneTypeDesc = ContactPhType;
                objGCPhoneNumber.PhoneNbr = ContactPhNo;
                objGCPhoneNumber.Extension = ContactPhExtn;
                objGCPhoneNumber.CreatedDttm = System.DateTime.Now;
                objGCPhoneNumber.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                objGCPhoneNumber.OrderNo = OrderNo;
            }
            catch (Exception ex)
            {
                DoNotAllowAdddNewRegistration(ex.Message);
            }
            return objGCPhoneNumber;
        }

        /// <summary>
        /// How to Create GC Contacts Object
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.GcContacts CreateGCContact()
        {
            // Builds the outgoing contact from the form with mode 'A' and the selected
            // registration's ID, stores it in objGcContacts and returns it. One phone record is
            // always added, even when the phone fields are empty. For example, last "Doe", first
            // "Jane", middle "A" and suffix "Jr" give FullName "Doe, Jane A Jr"; an empty middle
            // name and suffix leave "Doe, Jane" followed by two spaces.
            objGcContacts = new ZENDATRO.Phoenix.Object.Inspection.GcContacts();
            // A positive GCContactID, from a bound contact, is sent as it is; zero or less becomes
            // Int64.MinValue.
            objGcContacts.GCContactID = GCContactID > 0 ? GCContactID : Int64.MinValue;
            objGcContacts.JurisID = AppGlobal.objCurLogOn.iJurisID;
            // For example, ContactStreetID "88" gives 88; an empty value gives long.MinValue, and
            // non-numeric text throws, which this method does not catch.
            objGcContacts.NameStreetID = !string.IsNullOrEmpty(ContactStreetID) ? Convert.ToInt64(ContactStreetID) : long.MinValue;
            objGcContacts.NameID = NameID;
            objGcContacts.Premise = ContactPremise;
            objGcContacts.IsPrimaryContact = IsPrimaryContact;
            objGcContacts.AptNo = ContactAptNo;
            objGcContacts.ProductID = 2;//The productid for GC Contact should be 2 (INSPECTION)
            objGcContacts.FirstName = ContactFirstName;
            objGcContacts.MiddleName = ContactMiddleName;
            objGcContacts.LastName = ContactLastName;
            objGcContacts.NameSuffix = ContactSuffixName;
            objGcContacts.FullName = ContactLastName + ", " + ContactFirstName + " " + ContactMiddleName + " " + ContactSuffixName;
            objGcContacts.NameAddress1 = ContactAddress;
            objGcContacts.NameCity = ContactCity;
            objGcContacts.NameState = ContactStateCode;
            objGcContacts.NameZip = ContactZip;
            objGcContacts.Email = ContactEmail;
            objGcContacts.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
            objGcContacts.RegID = AppGlobal.SelectedRegistration;
            objGcContacts.Custom1 = !string.IsNullOrEmpty(NameTypeID) ? NameTypeID : "7";//If this value not null It is Nametype value, Default 7 Primary Contact
            objGcContacts.CreatedDttm = System.DateTime.Now;
            objGcContacts.CreatedPFID = AppGlobal.objCurLogOn.PFID;
            objGcContacts.cMode = 'A';
            objGcContacts.GcPhoneNoList = new List<GCPhoneNumber>();
            objGcContacts.GcPhoneNoList.Add(CreatePhNbrObj());//For phone Number

            // Null skips relations altogether. An empty string, which both reset methods set,
            // still attaches an empty relation list.
            if (NameRelationAndCode != null)
            {
                objGcContacts.ListGcContRelationList = new GcContRelationList();
                objGcContRelationList = CreateGcContactRelationObj(objGcContacts);
                if (objGcContRelationList != null && objGcContRelationList.Count > 0)
                {
                    for (int i = 0; i < objGcContRelationList.Count; i++)
                    {
                        objGcContacts.ListGcContRelationList.Add(objGcContRelationList[i]);
                    }
                }
            }
            return objGcContacts;
        }

        #endregion InsMaster and GC Contacts Create Methods

        #region Reset Methods

        /// <summary>
        /// To reset the Gc Conatcts value
        /// </summary>
        public void DoContactReset()
        {
            // Clears the contact fields, the registration AptNo, Premise and NameID,
            // ValidateResult and objGcContacts. It keeps StreetID, GCContactID and every check and
            // auto flag, so a later save does not redo checks already marked done.
            try
            {
                AptNo = "";
                Premise = "";
                NameID = "";
                ValidateResult = null;
                objGcContacts = null;
                ContactGroup = "";
                ContactGroupCode = "";
                NameRelation = "";
                NameRelationAndCode = "";
                ContactLastName = "";
                ContactMiddleName = "";
                ContactFirstName = "";
                ContactSuffixName = "";
                ContactAddress = "";
                ContactCity = "";
                ContactState = "";
                ContactStateCode = "";
                ContactZip = "";
                ContactPhExtn = "";
                ContactPhNo = "";
                ContactEmail = "";
                ContactPhType = "";
                ContactPhTypeCode = "";
                ContactPremise = "";
                ContactAptNo = "";
                ContactStreetID = "";
            }
            catch (Exception ex)
            {
                DoNotAllowAdddNewRegistration("DoContactReset" + ex.Message);
                ZENDATROLog.Error(ex);
            }
        }
 
        /// <summary>
        /// To reset all the values
        /// </summary>
        public void DoReset()
        {
            // Clears the registration and contact fields and sets StreetID to long.MinValue and
            // InspectionBaseMonthCode to Int16.MinValue. It also sets every check and auto flag to
            // false, so the next save reruns each check. ValidateResult, objInsMaster and
            // objGcContacts become new empty objects. GCContactID, RangeID, OldRegId,
            // IsPrimaryContact and the RegClosed fields keep their values.
            try
            {
                RegAddress = "";
                AddContactCity = "";
                AddContactStateCode = "";
                AddContactState = "";
                AddContactZip = "";
                NameTypeID = "";
                NameTypeValue = "";
                BuisinessStatus = "";
                BuisinessStatusCode = "";
                RegDate = "";
                OccuFirstName = "";
                OccuLastName = "";
                // long.MinValue fails the StreetID > 0 tests in GenerateAddnewReg and
                // CreateInsMasterObject until the address is validated again.
                StreetID = long.MinValue;
                AptNo = "";
                Premise = "";
                RegNameID = "";
                NameID = "";
                ValidateResult = new ValidateAddressResults();

                objInsMaster = new ZENDATRO.Phoenix.Object.Inspection.InsMaster();
                objGcContacts = new ZENDATRO.Phoenix.Object.Inspection.GcContacts();

                ContactGroup = "";
                ContactGroupCode = "";
                NameRelation = "";
                NameRelationAndCode = "";
                ContactLastName = "";
                ContactMiddleName = "";
                ContactFirstName = "";
                ContactSuffixName = "";
                ContactAddress = "";
                ContactCity = "";
                ContactState = "";
                ContactStateCode = "";
                ContactZip = "";
                ContactPhExtn = "";
                ContactPhNo = "";
                ContactEmail = "";
                ContactPhType = "";
                ContactPhTypeCode = "";
                ContactPremise = "";
                ContactAptNo = "";
                ContactStreetID = "";

                InspectionBaseMonth = "";
                InspectionBaseMonthCode = Int16.MinValue;
                InspectionCycle = "";
                InspectionCycleCode = "";
                InspectionZone = "";
                InspectionZoneCoded = "";

                // Clearing the check flags together with the auto flags makes DoAddNewRegistration
                // start again from the address check.
                IsRegAddrChecked = false;
                //set to false in do reset
                IsAutoCallNameSearch = false;
                IsAutoCallRegAddr = false;

                IsOccuNameChecked = false;
                IsAutoCallContactName = false;

                IsContactNameChecked = false;
                IsAutoCallContactAddr = false;

                IsContactAddrChecked = false;
               
            }
            catch (Exception ex)
            {
                DoNotAllowAdddNewRegistration("DoReset" + ex.Message);
                ZENDATROLog.Error(ex);
            }
        }



        #endregion Reset Methods
      
        #region InsertDataToDB
        /// <summary>
        /// Created by InsertDataToDB and DeleteFromDB for their bulk deletes and set back to null
        /// by InsertDataToDB's finally block.
        /// </summary>
        public InspectionPacketBL objInspectionPacketBL;
        private GcContRelationBL objGcContRelationBL;
        /// <summary>
        /// To Insert the Data to DB
        /// </summary>
        /// <param name="objDownloadedInsPacket"></param>
        public void InsertDataToDB(ref ZENDATRO.Phoenix.Object.Inspection.InspectionPacket objDownloadedInsPacket, bool IncludeRegData, bool IsHydrant)
        {
            // Writes a downloaded inspection packet into the local database one list at a time; a
            // null packet does nothing. With neither IncludeRegData nor IsHydrant it first calls
            // ManageDeleteAll with AppGlobal.Is2018. With IsHydrant it calls ManageDeleteAll with
            // that flag, and with IncludeRegData alone it deletes nothing first. Each list is
            // inserted only when it is non-null and non-empty, then set to null in its finally
            // block. Afterwards the caller's reference is null as well.
            try
            {
                if (objDownloadedInsPacket != null)
                {
                    try
                    {
                        objInspectionPacketBL = new InspectionPacketBL();
                        ZENDATRO.Phoenix.Object.Inspection.CRInvoiceList objCRInvoiceLst = new ZENDATRO.Phoenix.Object.Inspection.CRInvoiceList();

                        try
                        {
                            if (!IncludeRegData && !IsHydrant)
                            {
                                objInspectionPacketBL.ManageDeleteAll(AppGlobal.Is2018);
                            }
                            else if (IsHydrant)
                            {
                                objInspectionPacketBL.ManageDeleteAll(IsHydrant);
                            }
                        }
                        catch (Exception ex1)
                        {
                            ZENDATROLog.Error(ex1);
                            WriteLog(ex1.Message);
                            // A failing bulk delete is reported, and the inserts below still run.
                            DoNotAllowAdddNewRegistration(ex1.Message);
                        }

                        //Gc Contacts does not have server side api so inserting on client side
                        PhoneNumberBL objPhoneNumberBL = new PhoneNumberBL();
                        // These two are used only in the registration-data section below, where
                        // each is replaced by a new instance before use.
                        GcContactsBL ObjGcContactsBL = new GcContactsBL();

                        if (objDownloadedInsPacket.ListInsMaster != null && objDownloadedInsPacket.ListInsMaster.Count > 0)
                        {
                            InsMasterBL objInsMasterBL = new InsMasterBL();
                            try
                            {

                                WriteLog("Inserting ListInsMaster & Count is:" + objDownloadedInsPacket.ListInsMaster.Count.ToString());

                                // Rows are inserted one at a time, each in its own try, so a
                                // failing row is reported and the remaining rows are still
                                // inserted.
                                for (int i = 0; i < objDownloadedInsPacket.ListInsMaster.Count; i++)
                                {
                                    try
                                    {
                                        objInsMasterBL.Insert(objDownloadedInsPacket.ListInsMaster[i]);
                                    }
                                    catch (Exception ex2)
                                    {
                                        ZENDATROLog.Debug("Menu Screen", ex2);
                                        DoNotAllowAdddNewRegistration(ex2.Message);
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
                                // Setting the list to null empties the packet as it goes; later
                                // code, such as the msg text in FnDelIns, cannot read these rows
                                // afterwards.
                                objDownloadedInsPacket.ListInsMaster = null;
                            }

                        }
                        // Written only when AppGlobal.DBVersion is set. The rows go through
                        // InsertLHUCode, and row errors are only logged.
                        if (objDownloadedInsPacket.ListInsMore != null && objDownloadedInsPacket.ListInsMore.Count > 0 && AppGlobal.DBVersion)
                        {
                            InsMasterBL objInsMasterBL = new InsMasterBL();
                            try
                            {

                                WriteLog("Inserting ListInsMaster & Count is:" + objDownloadedInsPacket.ListInsMore.Count.ToString());

                                for (int i = 0; i < objDownloadedInsPacket.ListInsMore.Count; i++)
                                {
                                    try
                                    {
                                        objInsMasterBL.InsertLHUCode(objDownloadedInsPacket.ListInsMore[i]);
                                    }
                                    catch (Exception ex2)
                                    {
                                        ZENDATROLog.Debug("Menu Screen", ex2);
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
                                objDownloadedInsPacket.ListInsMore = null;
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
                                        // AppGlobal.DBVersion selects Insert; otherwise the rows
                                        // go through Insert16.
                                        if (AppGlobal.DBVersion)
                                            objInsDueBL.Insert(objDownloadedInsPacket.ListInsdue[i]);
                                        else
                                            objInsDueBL.Insert16(objDownloadedInsPacket.ListInsdue[i]);
                                    }
                                    catch (Exception ex1)
                                    {
                                        WriteLog(ex1.Message);
                                        DoNotAllowAdddNewRegistration(ex1.Message);
                                    }
                                }
                            }

                            catch (Exception ex2)
                            {
                                ZENDATROLog.Debug("Menu Screen", ex2);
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

                                // The whole violation list goes in one call. AppGlobal.DBVersion
                                // selects InsertInsPack, and otherwise InsertInsPack16 is used.
                                if (AppGlobal.DBVersion)
                                    objInsViolationBL.InsertInsPack(objDownloadedInsPacket.ListInsViolation);
                                else
                                    objInsViolationBL.InsertInsPack16(objDownloadedInsPacket.ListInsViolation);
                            }

                            catch (Exception ex2)
                            {
                                WriteLog(ex2.Message);
                                DoNotAllowAdddNewRegistration(ex2.Message);
                            }
                            finally
                            {
                                objInsViolationBL = null;
                                objDownloadedInsPacket.ListInsViolation = null;
                            }

                        }
                        // Violation sequence rows are written only when AppGlobal.DBVersion is
                        // set.
                        if (objDownloadedInsPacket.ListInsViolSeq != null && objDownloadedInsPacket.ListInsViolSeq.Count > 0 && AppGlobal.DBVersion)
                        {
                            InsViolationBL objInsViolationBL = new InsViolationBL();
                            try
                            {
                                WriteLog("Inserting ListInsViolation & Count is:" + objDownloadedInsPacket.ListInsViolSeq.Count.ToString());
                                objInsViolationBL.InsertInsPackViolSeq(objDownloadedInsPacket.ListInsViolSeq);
                            }
                            catch (Exception ex2)
                            {
                                WriteLog(ex2.Message);
                                DoNotAllowAdddNewRegistration(ex2.Message);
                            }
                            finally
                            {
                                objInsViolationBL = null;
                                objDownloadedInsPacket.ListInsViolSeq = null;
                            }
                        }
                        // Fee rows and fee trigger rows are written in one call per list, so a
                        // failure is reported once for the whole list.
                        if (objDownloadedInsPacket.ListInsFee != null && objDownloadedInsPacket.ListInsFee.Count > 0)
                        {
                            InsFeeBL objInsFeeBL = new InsFeeBL();
                            try
                            {

                                WriteLog("Inserting ListInsFee & Count is:" + objDownloadedInsPacket.ListInsFee.Count.ToString());
                                objInsFeeBL.InsertByList(objDownloadedInsPacket.ListInsFee);

                            }

                            catch (Exception ex2)
                            {
                                DoNotAllowAdddNewRegistration(ex2.Message);
                            }
                            finally
                            {
                                objInsFeeBL = null;
                                objDownloadedInsPacket.ListInsFee = null;
                            }

                        }
                        if (objDownloadedInsPacket.ListInsFeeTrigger != null && objDownloadedInsPacket.ListInsFeeTrigger.Count > 0)
                        {
                            InsFeeTriggerBL objInsFeeTriggerBL = new InsFeeTriggerBL();
                            try
                            {

                                WriteLog("Inserting ListInsFeeTrigger & Count is:" + objDownloadedInsPacket.ListInsFeeTrigger.Count.ToString());

                                objInsFeeTriggerBL.InsertByList(objDownloadedInsPacket.ListInsFeeTrigger);

                            }

                            catch (Exception ex2)
                            {
                                DoNotAllowAdddNewRegistration(ex2.Message);
                            }
                            finally
                            {
                                objInsFeeTriggerBL = null;
                                objDownloadedInsPacket.ListInsFeeTrigger = null;
                            }

                        }
                        if (objDownloadedInsPacket.ListCRInvoice != null && objDownloadedInsPacket.ListCRInvoice.Count > 0)
                        {
                            // Uses the objCRInvoiceBL field, which the finally block sets to null;
                            // DeleteFromDB also creates and clears this field.
                            objCRInvoiceBL = new CRInvoiceBL();
                            try
                            {
                                WriteLog("Inserting ListCRInvoice & Count is:" + objDownloadedInsPacket.ListCRInvoice.Count.ToString());
                                for (int i = 0; i < objDownloadedInsPacket.ListCRInvoice.Count; i++)
                                {
                                    try
                                    {
                                        objCRInvoiceBL.Insert(objDownloadedInsPacket.ListCRInvoice[i]);
                                    }
                                    catch (Exception ex1)
                                    {
                                        DoNotAllowAdddNewRegistration(ex1.Message);
                                    }
                                }
                            }

                            catch (Exception ex2)
                            {
                                DoNotAllowAdddNewRegistration(ex2.Message);
                            }
                            finally
                            {
                                objCRInvoiceBL = null;
                                objDownloadedInsPacket.ListCRInvoice = null;
                            }

                        }
                        if (objDownloadedInsPacket.ListCRInvoiceDtlList != null && objDownloadedInsPacket.ListCRInvoiceDtlList.Count > 0)
                        {
                            objCRInvoiceDtlBL = new CRInvoiceDtlBL();
                            try
                            {
                                WriteLog("Inserting ListCRInvoiceDtlList & Count is:" + objDownloadedInsPacket.ListCRInvoiceDtlList.Count.ToString());
                                for (int i = 0; i < objDownloadedInsPacket.ListCRInvoiceDtlList.Count; i++)
                                {
                                    try
                                    {
                                        objCRInvoiceDtlBL.Insert(objDownloadedInsPacket.ListCRInvoiceDtlList[i]);
                                    }
                                    catch (Exception ex1)
                                    {
                                        DoNotAllowAdddNewRegistration(ex1.Message);
                                    }
                                }
                            }

                            catch (Exception ex2)
                            {
                                DoNotAllowAdddNewRegistration(ex2.Message);
                            }
                            finally
                            {
                                objCRInvoiceDtlBL = null;
                                objDownloadedInsPacket.ListCRInvoice = null;
                            }

                        }

                        // Image-store rows are written in one list call.
                        if (objDownloadedInsPacket.ListZENDATROImageStore != null && objDownloadedInsPacket.ListZENDATROImageStore.Count > 0)
                        {
                            ZENDATROImageStoreBL objZENDATROImageStoreBL = new ZENDATROImageStoreBL();
                            try
                            {
                                WriteLog("Inserting ListZENDATROImageStore & Count is:" + objDownloadedInsPacket.ListZENDATROImageStore.Count.ToString());
                                objZENDATROImageStoreBL.InsertByList(objDownloadedInsPacket.ListZENDATROImageStore);
                            }

                            catch (Exception ex2)
                            {
                                DoNotAllowAdddNewRegistration(ex2.Message);
                            }
                            finally
                            {
                                objZENDATROImageStoreBL = null;
                                objDownloadedInsPacket.ListZENDATROImageStore = null;
                            }

                        }
                        if (objDownloadedInsPacket.ListCRItemCode != null && objDownloadedInsPacket.ListCRItemCode.Count > 0)
                        {
                            CRItemCodeBL objCRItemCodeBL = new CRItemCodeBL();
                            try
                            {
                                WriteLog("Inserting ListCRItemCode & Count is:" + objDownloadedInsPacket.ListCRItemCode.Count.ToString());
                                for (int i = 0; i < objDownloadedInsPacket.ListCRItemCode.Count; i++)
                                {
                                    try
                                    {
                                        objCRItemCodeBL.DeviceInsert(objDownloadedInsPacket.ListCRItemCode[i]);
                                    }
                                    catch (Exception ex1)
                                    {
                                        DoNotAllowAdddNewRegistration(ex1.Message);
                                    }
                                }
                            }

                            catch (Exception ex2)
                            {
                                DoNotAllowAdddNewRegistration(ex2.Message);
                            }
                            finally
                            {
                                objCRItemCodeBL = null;
                                objDownloadedInsPacket.ListCRItemCode = null;
                            }

                        }
                        if (objDownloadedInsPacket.ListCRItemInspection != null && objDownloadedInsPacket.ListCRItemInspection.Count > 0)
                        {
                            CRItemInspectionBL objCRItemInspectionBL = new CRItemInspectionBL();
                            try
                            {
                                WriteLog("Inserting ListCRItemInspection & Count is:" + objDownloadedInsPacket.ListCRItemInspection.Count.ToString());
                                for (int i = 0; i < objDownloadedInsPacket.ListCRItemInspection.Count; i++)
                                {
                                    try
                                    {
                                        objCRItemInspectionBL.DeviceInsert(objDownloadedInsPacket.ListCRItemInspection[i]);
                                    }
                                    catch (Exception ex1)
                                    {
                                        DoNotAllowAdddNewRegistration(ex1.Message);
                                    }
                                }
                            }

                            catch (Exception ex2)
                            {
                                DoNotAllowAdddNewRegistration(ex2.Message);
                            }
                            finally
                            {
                                objCRItemInspectionBL = null;
                                objDownloadedInsPacket.ListCRItemInspection = null;
                            }

                        }
                        if (objDownloadedInsPacket.ListInsPermitInspection != null && objDownloadedInsPacket.ListInsPermitInspection.Count > 0)
                        {
                            InsPermitInspectionBL objInsPermitInspectionBL = new InsPermitInspectionBL();
                            try
                            {

                                WriteLog("Inserting ListInsPermitInspection & Count is:" + objDownloadedInsPacket.ListInsPermitInspection.Count.ToString());

                                objInsPermitInspectionBL.InsertByList(objDownloadedInsPacket.ListInsPermitInspection);
                            }

                            catch (Exception ex2)
                            {
                                DoNotAllowAdddNewRegistration(ex2.Message);
                            }
                            finally
                            {
                                objInsPermitInspectionBL = null;
                                objDownloadedInsPacket.ListInsPermitInspection = null;
                            }

                        }
                        if (objDownloadedInsPacket.ListInsPermit != null && objDownloadedInsPacket.ListInsPermit.Count > 0)
                        {
                            InsPermitBL objInsPermitBL = new InsPermitBL();
                            try
                            {

                                WriteLog("Inserting ListInsPermit & Count is:" + objDownloadedInsPacket.ListInsPermit.Count.ToString());

                                for (int i = 0; i < objDownloadedInsPacket.ListInsPermit.Count; i++)
                                {
                                    try
                                    {
                                        objInsPermitBL.Insert(objDownloadedInsPacket.ListInsPermit[i]);
                                    }
                                    catch (Exception ex1)
                                    {
                                        DoNotAllowAdddNewRegistration(ex1.Message);
                                    }
                                }
                            }

                            catch (Exception ex2)
                            {
                                DoNotAllowAdddNewRegistration(ex2.Message);
                            }
                            finally
                            {
                                objInsPermitBL = null;
                                objDownloadedInsPacket.ListInsPermit = null;
                            }

                        }
                        if (objDownloadedInsPacket.ListInsPermitDtl != null && objDownloadedInsPacket.ListInsPermitDtl.Count > 0)
                        {
                            InsPermitDtlBL objinsPermitDtlBL = new InsPermitDtlBL();
                            try
                            {

                                WriteLog("Inserting ListInsPermitDtl & Count is:" + objDownloadedInsPacket.ListInsPermitDtl.Count.ToString());

                                for (int i = 0; i < objDownloadedInsPacket.ListInsPermitDtl.Count; i++)
                                {
                                    try
                                    {
                                        objinsPermitDtlBL.Insert(objDownloadedInsPacket.ListInsPermitDtl[i]);
                                    }
                                    catch (Exception ex1)
                                    {
                                        DoNotAllowAdddNewRegistration(ex1.Message);
                                    }
                                }
                            }

                            catch (Exception ex2)
                            {
                                DoNotAllowAdddNewRegistration(ex2.Message);
                            }
                            finally
                            {
                                objinsPermitDtlBL = null;
                                objDownloadedInsPacket.ListInsPermitDtl = null;
                            }

                        }

                        // Hydrant rows are written in one list call, whatever IsHydrant was.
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
                                DoNotAllowAdddNewRegistration(ex.Message);
                            }
                            finally
                            {
                                objHydrantBL = null;
                                objDownloadedInsPacket.ListHydrant = null;
                            }
                        }
                        // Attachments are written row by row through InsertServerAttachment, then
                        // the list is set to null.
                        if (objDownloadedInsPacket.ListTxtAttach != null && objDownloadedInsPacket.ListTxtAttach.Count > 0)
                        {
                            TxtAttachBL objTxtAttachBL = new TxtAttachBL();
                            try
                            {

                                WriteLog("Inserting ListTxtAttach & Count is:" + objDownloadedInsPacket.ListTxtAttach.Count.ToString());
                                for (int i = 0; i < objDownloadedInsPacket.ListTxtAttach.Count; i++)
                                {
                                    try
                                    {
                                        objTxtAttachBL.InsertServerAttachment(objDownloadedInsPacket.ListTxtAttach[i]);
                                    }
                                    catch (Exception ex1)
                                    {
                                        DoNotAllowAdddNewRegistration(ex1.Message);
                                    }
                                }

                            }

                            catch (Exception ex2)
                            {
                                DoNotAllowAdddNewRegistration(ex2.Message);
                            }
                            finally
                            {
                                objTxtAttachBL = null;
                                objDownloadedInsPacket.ListTxtAttach = null;
                            }

                        }

                        #region Added for New Reg Insert

                        // This section writes the registration's building data, contacts, phone
                        // numbers, relations and flags. FnDelIns passes IncludeRegData as true, so
                        // a newly created registration gets all of it.
                        if (IncludeRegData)//RegData
                        {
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

                                    // Escape rows use InsertFor2020 when AppGlobal.Is2018 equals
                                    // the PartialNJ2020 value of AppData.Is2018, and Insert
                                    // otherwise.
                                    if (AppGlobal.Is2018 == (int)AppData.Is2018.PartialNJ2020)
                                        objInsEscapeBL.InsertFor2020(objDownloadedInsPacket.ListInsEscape);

                                    else
                                        objInsEscapeBL.Insert(objDownloadedInsPacket.ListInsEscape);
                                }

                                catch (Exception ex)
                                {
                                    ZENDATROLog.Debug("Menu Screen", ex);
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
                                    // The lockbox, sprinkler and contact inserts also receive
                                    // AppGlobal.Is2018.
                                    objInsLockboxBL.Insert(objDownloadedInsPacket.ListInsLockbox, AppGlobal.Is2018);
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

                                catch (Exception ex2)
                                {
                                    DoNotAllowAdddNewRegistration(ex2.Message);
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

                                catch (Exception ex2)
                                {
                                    DoNotAllowAdddNewRegistration(ex2.Message);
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

                                catch (Exception ex2)
                                {
                                    DoNotAllowAdddNewRegistration(ex2.Message);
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
                                    objInsSprinklerBL.Insert(objDownloadedInsPacket.ListInsSprinkler, AppGlobal.Is2018);
                                }

                                catch (Exception ex2)
                                {
                                    DoNotAllowAdddNewRegistration(ex2.Message);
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

                                catch (Exception ex2)
                                {
                                    DoNotAllowAdddNewRegistration(ex2.Message);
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

                                catch (Exception ex2)
                                {
                                    DoNotAllowAdddNewRegistration(ex2.Message);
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

                                catch (Exception ex2)
                                {
                                    DoNotAllowAdddNewRegistration(ex2.Message);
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

                                catch (Exception ex2)
                                {
                                    DoNotAllowAdddNewRegistration(ex2.Message);
                                }
                                finally
                                {
                                    objInsOtherBL = null;
                                    objDownloadedInsPacket.ListInsOther = null;
                                }
                            }
                            if (objDownloadedInsPacket.ListTxtAttach != null && objDownloadedInsPacket.ListTxtAttach.Count > 0)
                            {
                                TxtAttachBL objTxtAttachBL = new TxtAttachBL();
                                try
                                {

                                    WriteLog("Inserting ListTxtAttach & Count is:" + objDownloadedInsPacket.ListTxtAttach.Count.ToString());
                                    for (int i = 0; i < objDownloadedInsPacket.ListTxtAttach.Count; i++)
                                    {
                                        try
                                        {
                                            // Only attachments with a FolderName are written in
                                            // this section.
                                            if (!string.IsNullOrEmpty(objDownloadedInsPacket.ListTxtAttach[i].FolderName))
                                            {
                                                objTxtAttachBL.InsertServerAttachment(objDownloadedInsPacket.ListTxtAttach[i]);
                                            }

                                        }
                                        catch (Exception ex1)
                                        {
                                            DoNotAllowAdddNewRegistration(ex1.Message);
                                        }
                                    }

                                }

                                catch (Exception ex2)
                                {
                                    DoNotAllowAdddNewRegistration(ex2.Message);
                                }
                                finally
                                {
                                    objTxtAttachBL = null;
                                    objDownloadedInsPacket.ListTxtAttach = null;
                                }

                            }
                            // Contacts, phone numbers, relations, address flags and
                            // hazardous-material flags are written in that order, with one list
                            // call each.
                            if (objDownloadedInsPacket.ListGcContacts != null && objDownloadedInsPacket.ListGcContacts.Count > 0)
                            {
                                ObjGcContactsBL = new GcContactsBL();
                                try
                                {
                                    WriteLog("Inserting ListGcContacts & Count is:" + objDownloadedInsPacket.ListGcContacts.Count.ToString());
                                    ObjGcContactsBL.InsertByList(objDownloadedInsPacket.ListGcContacts, AppGlobal.Is2018);
                                }

                                catch (Exception ex2)
                                {
                                    DoNotAllowAdddNewRegistration(ex2.Message);
                                }
                                finally
                                {
                                    ObjGcContactsBL = null;
                                    objDownloadedInsPacket.ListGcContacts = null;
                                }

                            }
                            if (objDownloadedInsPacket.ListPhoneNumber != null && objDownloadedInsPacket.ListPhoneNumber.Count > 0)
                            {
                                objPhoneNumberBL = new PhoneNumberBL();
                                try
                                {
                                    WriteLog("Inserting ListPhoneNumber & Count is:" + objDownloadedInsPacket.ListPhoneNumber.Count.ToString());
                                    objPhoneNumberBL.InsertByList(objDownloadedInsPacket.ListPhoneNumber);
                                }

                                catch (Exception ex2)
                                {
                                    DoNotAllowAdddNewRegistration(ex2.Message);
                                }
                                finally
                                {
                                    objPhoneNumberBL = null;
                                    objDownloadedInsPacket.ListPhoneNumber = null;
                                }

                            }
                            //Gc Contact Relation
                            if (objDownloadedInsPacket.ListGcContRelation != null && objDownloadedInsPacket.ListGcContRelation.Count > 0)
                            {
                                objGcContRelationBL = new GcContRelationBL();
                                try
                                {
                                    WriteLog("Inserting ListGcContRelation & Count is:" + objDownloadedInsPacket.ListGcContRelation.Count.ToString());
                                    objGcContRelationBL.InsertByList(objDownloadedInsPacket.ListGcContRelation);
                                }

                                catch (Exception ex2)
                                {
                                    DoNotAllowAdddNewRegistration(ex2.Message);
                                }
                                finally
                                {
                                    objGcContRelationBL = null;
                                    objDownloadedInsPacket.ListGcContRelation = null;
                                }
                            }
                            //For Address Flags
                            if (objDownloadedInsPacket.ListGcAddrFlag != null && objDownloadedInsPacket.ListGcAddrFlag.Count > 0)
                            {
                                GcAddrFlagBL objGcAddrFlagBL = new GcAddrFlagBL();
                                try
                                {
                                    WriteLog("Inserting ListGcAddrFlag & Count is:" + objDownloadedInsPacket.ListGcAddrFlag.Count.ToString());
                                    objGcAddrFlagBL.DeviceInsert(objDownloadedInsPacket.ListGcAddrFlag);
                                }

                                catch (Exception ex2)
                                {
                                    DoNotAllowAdddNewRegistration(ex2.Message);
                                }
                                finally
                                {
                                    objGcAddrFlagBL = null;
                                    objDownloadedInsPacket.ListGcAddrFlag = null;
                                }
                            }
                            //for Hazmaterial inserting data 
                            if (objDownloadedInsPacket.ListGcHazMatFlag != null && objDownloadedInsPacket.ListGcHazMatFlag.Count > 0)
                            {
                                GcHazMatFlagBL objGcHazMatFlagBL = new GcHazMatFlagBL();
                                try
                                {
                                    WriteLog("Inserting ListGcHazMatFlag & Count is:" + objDownloadedInsPacket.ListGcHazMatFlag.Count.ToString());
                                    objGcHazMatFlagBL.InsertByList(objDownloadedInsPacket.ListGcHazMatFlag);
                                }

                                catch (Exception ex2)
                                {
                                    DoNotAllowAdddNewRegistration(ex2.Message);
                                }
                                finally
                                {
                                    objGcHazMatFlagBL = null;
                                    objDownloadedInsPacket.ListGcHazMatFlag = null;
                                }
                            }
                        }

                        #endregion Added for New Reg Insert


                    }
                    catch (Exception ex)
                    {
                        ZENDATROLog.Error(ex);
                        DoNotAllowAdddNewRegistration(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                DoNotAllowAdddNewRegistration(ex.Message);
            }
            finally
            {
                // Assigning null to the ref parameter clears the caller's variable. FnDelIns
                // passes the objDownloadedInsPacket field, so that field is null after this call.
                objDownloadedInsPacket = null;
                objInspectionPacketBL = null;
            }
        }

        #endregion InsertDataToDB
      
        #region WCF Invoking
        /// <summary>
        /// Packet returned by the save call. FnDelIns deletes and inserts from it, and
        /// InsertDataToDB leaves it null.
        /// </summary>
        public InspectionPacket objDownloadedInsPacket;
        /// <summary>
        /// Handles the save result. On failure it shows the error, closes the progress step and
        /// resets the form. A packet with at least one registration is processed by FnDelIns
        /// through BeginAsync, and FnDelIns also resets the form when done. Any other result
        /// follows the failure path. The service object field is set to null in every case.
        /// </summary>
        void objFireRemoteService_WSInt_frwsSaveRegistrationCompleted(Tuple<bool, Exception, object> args)
        {
            // Unsubscribed before the try, so this service object cannot call the handler again
            // whatever the result.
            objFireRemoteService_WSInt.frwsSaveRegistrationCompleted -= new frwsSaveRegistrationCompletedDelegate(objFireRemoteService_WSInt_frwsSaveRegistrationCompleted);
            try
            {
                //if internet is lost after adding reg  the below popup should not be shown 
                if (!args.Item1 || args.Item2 != null)
                {
                    DoNotAllowAdddNewRegistration(args.Item2.Message);
                    AddressVerifyEnd();
                    DoReset();
                    BuisinessStatus = "";
                    BuisinessStatusCode = "";
                    RegDate = "";
                }
                else
                {
                    Debug("DoGetRegistrationByID is completed successfully...");
                    objDownloadedInsPacket = (ZENDATRO.Phoenix.Object.Inspection.InspectionPacket)args.Item3;

                    // The packet must carry at least one registration, because FnDelIns reads
                    // element 0 of ListInsMaster for the confirmation text.
                    if (objDownloadedInsPacket != null && objDownloadedInsPacket.ListInsMaster != null && objDownloadedInsPacket.ListInsMaster.Count > 0)
                    {
                        try
                        {
                            BeginAsync(() =>
                            {
                                FnDelIns();
                            });
                        }
                        catch (Exception ex)
                        {
                            DoNotAllowAdddNewRegistration(ex.Message);
                            AddressVerifyEnd();
                            DoReset();
                            BuisinessStatus = "";
                            BuisinessStatusCode = "";
                            RegDate = "";
                        }

                    }
                    else
                    {
                        DoNotAllowAdddNewRegistration(args.Item2.Message);
                        AddressVerifyEnd();
                        DoReset();
                        BuisinessStatus = "";
                        BuisinessStatusCode = "";
                        RegDate = "";
                    }
                }
            }
            catch (Exception ex)
            {
                DoNotAllowAdddNewRegistration(ex.Message);
                AddressVerifyEnd();
                DoReset();
                BuisinessStatus = "";
                BuisinessStatusCode = "";
                RegDate = "";
            }
            finally
            {
                objFireRemoteService_WSInt = null;
            }
        }

        /// <summary>
        /// Background part of a successful save, and the order matters. DeleteFromDB removes local
        /// rows tied to each returned registration before InsertDataToDB adds the packet's rows.
        /// msg is built from the first registration before InsertDataToDB empties the lists and
        /// nulls the packet. The method then closes the progress step, resets the form and goes to
        /// the menu with msg through ViewRegistrationDtls.
        /// </summary>
        private async void FnDelIns()
        {
            try
            {
                DeleteFromDB(ref objDownloadedInsPacket);
                // For example, business name "Acme", location "12 Main St" and registration number
                // 501 give three lines, followed by the success line.
                msg = objDownloadedInsPacket.ListInsMaster[0].BusinessName + "\n" + objDownloadedInsPacket.ListInsMaster[0].Location + "\n" + objDownloadedInsPacket.ListInsMaster[0].RegNo + "\nRegistration Created Successfully...";
                //Insert all the information irrespective of the Is2018 flag
                AppGlobal.IsHydrantInspection = false;
                // IncludeRegData true with IsHydrant false means nothing is bulk-deleted first,
                // and the registration-data section runs.
                InsertDataToDB(ref objDownloadedInsPacket, true, AppGlobal.IsHydrantInspection);
                AddressVerifyEnd();
                DoReset();
                BuisinessStatus = "";
                BuisinessStatusCode = "";
                RegDate = "";
                // Runs only after the inserts and the reset, so the menu receives the text built
                // above.
                ViewRegistrationDtls();
            }
            catch (Exception ex)
            {
                DoNotAllowAdddNewRegistration(ex.Message);
                AddressVerifyEnd();
                DoReset();
                BuisinessStatus = "";
                BuisinessStatusCode = "";
                RegDate = "";
            }
        }

        /// <summary>
        /// For each returned registration it deletes the local phone numbers of contacts at its
        /// address, the registration's data through ManageDelete, the data at its street ID,
        /// premise and apartment, and its invoices with their details. It then deletes image-store
        /// rows for each returned violation, and permit details, item codes and item inspections by
        /// the IDs in the packet. Each delete has its own try, so one failure is reported or logged
        /// and the rest still run. The parameter hides the field of the same name.
        /// </summary>
        public void DeleteFromDB(ref ZENDATRO.Phoenix.Object.Inspection.InspectionPacket objDownloadedInsPacket)
        {
            try
            {
                if (objDownloadedInsPacket.ListInsMaster != null && objDownloadedInsPacket.ListInsMaster.Count > 0)
                {
                    //Remove all the data for the given StreetID, Premise, AptNo

                    string GcContactId = null;

                    GcContactsBL objGcContactsBL = new GcContactsBL();
                    GcContactsList objGcContactsList;
                    PhoneNumberBL objPhoneNumberBL = new PhoneNumberBL();
                    objInspectionPacketBL = new InspectionPacketBL();
                    objCRInvoiceBL = new CRInvoiceBL();
                    objCRInvoiceDtlBL = new CRInvoiceDtlBL();
                    ZENDATRO.Phoenix.Object.Inspection.CRInvoiceList objinvoiceList = new ZENDATRO.Phoenix.Object.Inspection.CRInvoiceList();
                    try
                    {
                        for (int i = 0; i < objDownloadedInsPacket.ListInsMaster.Count; i++)
                        {
                            try
                            {
                                GcContactId = null;
                                // The contact lookup uses the returned row's address together with
                                // AppGlobal.SelectedRegistration and the logged-on jurisdiction.
                                objGcContactsList = objGcContactsBL.GetGcContactsByStreetID(objDownloadedInsPacket.ListInsMaster[i].StreetID, objDownloadedInsPacket.ListInsMaster[i].Premise, objDownloadedInsPacket.ListInsMaster[i].AptNo, AppGlobal.SelectedRegistration, AppGlobal.objCurLogOn.iJurisID);
                                if (objGcContactsList != null && objGcContactsList.Count > 0)
                                {
                                    for (int j = 0; j < objGcContactsList.Count; j++)
                                    {
                                        // Only contacts with both StreetID and RefID positive
                                        // count. The ID taken is GCContactID when StreetID equals
                                        // RefID, and RefID otherwise. The first ID goes in without
                                        // a comma only when j is 0, so a skipped first entry
                                        // leaves a leading comma: j 0 skipped, then ID 55, gives
                                        // ",55", which is trimmed below to "55".
                                        if (objGcContactsList[j].StreetID > 0 && objGcContactsList[j].RefID > 0)
                                        {
                                            if (objGcContactsList[j].StreetID == objGcContactsList[j].RefID)
                                            {
                                                if (j == 0)
                                                    GcContactId = objGcContactsList[j].GCContactID.ToString();
                                                else
                                                    GcContactId = GcContactId + "," + objGcContactsList[j].GCContactID.ToString();
                                            }
                                            else
                                            {
                                                if (j == 0)
                                                    GcContactId = objGcContactsList[j].RefID.ToString();
                                                else
                                                    GcContactId = GcContactId + "," + objGcContactsList[j].RefID.ToString();
                                            }
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(GcContactId))
                                    {
                                        try
                                        {
                                            // Removes one leading comma, so the list passed to
                                            // DeleteByAssociateID starts with an ID.
                                            if (GcContactId[0] == (',')) GcContactId = GcContactId.Remove(0, 1); 
                                            objPhoneNumberBL.DeleteByAssociateID(GcContactId);
                                        }
                                        catch (Exception ex)
                                        {
                                            DoNotAllowAdddNewRegistration(ex.Message);
                                        }
                                    }
                                }

                                try
                                {
                                    objInspectionPacketBL.ManageDelete(objDownloadedInsPacket.ListInsMaster[i].RegID, true, AppGlobal.Is2018);
                                }
                                catch (Exception ex)
                                {
                                    DoNotAllowAdddNewRegistration(ex.Message);
                                }

                                try
                                {
                                    objInspectionPacketBL.ManageDeleteBYAddress(objDownloadedInsPacket.ListInsMaster[i].StreetID, objDownloadedInsPacket.ListInsMaster[i].Premise, objDownloadedInsPacket.ListInsMaster[i].AptNo);
                                }
                                catch (Exception ex)
                                {
                                    DoNotAllowAdddNewRegistration(ex.Message);
                                }

                                try
                                {

                                    // Fetched last for this registration, so the invoice deletes
                                    // below run after the registration and address deletes.
                                    objinvoiceList = objCRInvoiceBL.GetInvoiceIDByRegID(objDownloadedInsPacket.ListInsMaster[i].RegID);
                                }
                                catch (Exception ex)
                                {
                                    ZENDATROLog.Error(ex);
                                }
                            }
                            catch (Exception ex) { ZENDATROLog.Error(ex); }
                                // Each invoice is deleted by its ID, first from the invoices and
                                // then from the invoice details, with separate error handling for
                                // each.
                                if (objinvoiceList != null && objinvoiceList.Count > 0)
                                {
                                    try
                                    {
                                        for (int j = 0; j < objinvoiceList.Count; j++)
                                        {
                                            try
                                            {

                                                try
                                                {
                                                    objCRInvoiceBL.DeleteByInvoiceID(objinvoiceList[j].InvoiceID);
                                                }
                                                catch (Exception ex)
                                                {
                                                    DoNotAllowAdddNewRegistration(ex.Message);
                                                }
                                                try
                                                {
                                                    objCRInvoiceDtlBL.DeleteByInvoiceID(objinvoiceList[j].InvoiceID);
                                                }
                                                catch (Exception ex)
                                                {
                                                    DoNotAllowAdddNewRegistration(ex.Message);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                ZENDATROLog.Error(ex);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ZENDATROLog.Error(ex);
                                    }
                                }
                        }
                    }
                    catch (Exception ex)
                    {
                        ZENDATROLog.Error(ex);
                    }
                    finally
                    {
                        // These fields are set to null here, and InsertDataToDB creates new
                        // invoice objects before it uses them.
                        objCRInvoiceBL = null;
                        objCRInvoiceDtlBL = null;

                        objGcContactsBL = null;
                        objGcContactsList = null;
                        objPhoneNumberBL = null;
                    }

                    // Image-store rows are deleted per violation ID taken from the packet.
                    if (objDownloadedInsPacket.ListInsViolation != null && objDownloadedInsPacket.ListInsViolation.Count > 0)
                    {
                        try
                        {
                            //Deleting ViolationIDs from Imagastore for compleated get service
                            for (int i = 0; i < objDownloadedInsPacket.ListInsViolation.Count; i++)
                            {
                                try
                                {
                                    objInspectionPacketBL.DeleteImageStrore(objDownloadedInsPacket.ListInsViolation[i].ViolationID);
                                }
                                catch (Exception ex)
                                {
                                    DoNotAllowAdddNewRegistration("DeleteFromDB" + ex.Message);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ZENDATROLog.Error(ex);
                            DoNotAllowAdddNewRegistration("DeleteFromDB" + ex.Message);
                        }
                    }

                    // Permit details, item codes and item inspections are deleted by the IDs the
                    // packet carries, so the inserts that follow do not meet rows with the same
                    // IDs.
                    if (objDownloadedInsPacket.ListInsPermitDtl != null && objDownloadedInsPacket.ListInsPermitDtl.Count > 0)
                    {
                        InsPermitDtlBL objinsPermitDtlBL = new InsPermitDtlBL();
                        try
                        {
                            for (int i = 0; i < objDownloadedInsPacket.ListInsPermitDtl.Count; i++)
                            {
                                try
                                {
                                    objinsPermitDtlBL.Delete(objDownloadedInsPacket.ListInsPermitDtl[i].PermitDtlID);
                                }
                                catch (Exception ex)
                                {
                                    DoNotAllowAdddNewRegistration(ex.Message);
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            DoNotAllowAdddNewRegistration(ex.Message);
                        }
                        finally
                        {
                            objinsPermitDtlBL = null;
                        }
                    }

                    if (objDownloadedInsPacket.ListCRItemCode != null && objDownloadedInsPacket.ListCRItemCode.Count > 0)
                    {
                        CRItemCodeBL objcrItemCodeBL = new CRItemCodeBL();
                        try
                        {
                            for (int i = 0; i < objDownloadedInsPacket.ListCRItemCode.Count; i++)
                            {
                                try
                                {
                                    objcrItemCodeBL.Delete(objDownloadedInsPacket.ListCRItemCode[i].ItemCodeID);
                                }
                                catch (Exception ex)
                                {
                                    DoNotAllowAdddNewRegistration(ex.Message);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            DoNotAllowAdddNewRegistration(ex.Message);
                        }
                        finally
                        {
                            objcrItemCodeBL = null;
                        }
                    }

                    if (objDownloadedInsPacket.ListCRItemInspection != null && objDownloadedInsPacket.ListCRItemInspection.Count > 0)
                    {
                        CRItemInspectionBL objcrItemInspectionBL = new CRItemInspectionBL();
                        try
                        {
                            for (int i = 0; i < objDownloadedInsPacket.ListCRItemInspection.Count; i++)
                            {
                                try
                                {
                                    objcrItemInspectionBL.Delete(objDownloadedInsPacket.ListCRItemInspection[i].ItemInsID);
                                }
                                catch (Exception ex)
                                {
                                    DoNotAllowAdddNewRegistration(ex.Message);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            DoNotAllowAdddNewRegistration(ex.Message);
                        }
                        finally
                        {
                            objcrItemInspectionBL = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DoNotAllowAdddNewRegistration("DeleteFromDB" + ex.Message);
            }
        }

        /// <summary>
        /// Created by the field initializers. DeleteFromDB and InsertDataToDB replace them with new
        /// instances and set them to null afterwards.
        /// </summary>
        public CRInvoiceBL objCRInvoiceBL = new CRInvoiceBL();
        public CRInvoiceDtlBL objCRInvoiceDtlBL = new CRInvoiceDtlBL();

        /// <summary>
        /// Element 0 of the result is the occupant name ID, or "0" when no name matched. A match
        /// sets RegNameID, closes the step and, when IsAutoCallNameSearch is set, resumes at
        /// DoContactNameCheck. No match sets IsOccupancyNameSearch and asks whether to continue.
        /// For example, {"4521"} sets RegNameID to "4521".
        /// </summary>
        void objFireRemoteService_WSInt_frwsValidateNameSearchCompleted(Tuple<bool, Exception, object> args)
        {
            try
            {
                // Unsubscribe the event
                objFireRemoteService_WSInt.frwsValidateNameSearchCompleted -= new frwsValidateNameSearchCompletedDelegate(objFireRemoteService_WSInt_frwsValidateNameSearchCompleted);

                if (!args.Item1 || args.Item2 != null)
                {
                    AddressVerifyEnd();
                    DoNotAllowAdddNewRegistration(args.Item2.Message);
                }
                else
                {
                    NameSearchResult = (string[])args.Item3;
                    if (NameSearchResult[0] == "0")
                    {
                        IsOccupancyNameSearch = true;
                        AddressVerifyEnd();
                        DoNotAllowAdddNewRegistration("Invalid Person Name: Do you want continue?");
                    }
                    else
                    {
                        RegNameID = NameSearchResult[0];

                        //For not showing the Alertmesage and do nextmethod
                        //Telling the UI page that the correct name Found
                        AddressVerifyEnd();
                        if (IsAutoCallNameSearch)
                        {
                            DoContactNameCheck();
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                AddressVerifyEnd();
                DoNotAllowAdddNewRegistration(ex.Message);
            }
        }

        #endregion WCF Invoking

        #region GetCodedList
        /// <summary>
        /// For getting the utilityTypelist
        /// </summary>
        private async void GetCodedList()
        {
            // Hands FnUtitlityCoded to BeginAsync. CodedValue is read when that work runs, not
            // when the command fires.
            try
            {
                BeginAsync(() =>
                {
                    FnUtitlityCoded();
                });
            }
            catch (Exception ex)
            {
                DoNotAllowAdddNewRegistration(ex.Message);
            }
        }
        /// <summary>
        /// Loads the code list for CodedValue and the logged-on jurisdiction into UtilityCodedList,
        /// then raises evtNotifyCodedList. Errors are reported, and the event is not raised.
        /// </summary>
        private async void FnUtitlityCoded()
        {
            try
            {
                objCodedVM = new CodedVM();
                UtilityCodedList = new CodedList();
                UtilityCodedList = objCodedVM.GetCodeList(CodedValue, AppGlobal.objCurLogOn.iJurisID);
                // For this one list ID, the list's RemoveZone is applied before the view is told.
                if (CodedValue == "2657")
                {
                    UtilityCodedList.RemoveZone();
                }
                NotifyCodeListToUI();
            }
            catch (Exception ex)
            {

                DoNotAllowAdddNewRegistration(ex.Message);
            }

            finally
            {
                objCodedVM = null;
            }

        }


        #endregion GetCodedList

        #region NotifyUIMethods
        /// <summary>
        /// To NotifyUI for Adding the NameList
        /// </summary>
        private void NotifyNameListToUI()
        {
            // Raises evtNotifyNameList on the main thread. The progress step opened for the search
            // stays open until BindContactName closes it.
            try
            {

                //Telling the UI page that the correct name Found
                InvokeOnMainThread(() =>
                {

                    if (evtNotifyNameList != null)
                        evtNotifyNameList();

                });
            }
            catch (Exception ex)
            {
                DoNotAllowAdddNewRegistration(ex.Message);
            }
        }

        /// <summary>
        /// To NotifyUI for Adding the CodeList
        /// </summary>
        private void NotifyCodeListToUI()
        {
            // Raises evtNotifyCodedList on the main thread. Errors while queueing are caught with
            // no message.
            try
            {

                //Telling the UI page that the correct name Found
                InvokeOnMainThread(() =>
                {
                    if (evtNotifyCodedList != null)
                        evtNotifyCodedList();

                });
            }
            catch (Exception)
            {

            }
        }
        #endregion NotifyUIMethods
      
        #region Write Debug Log

        /// <summary>
        /// To writelog for debugging
        /// </summary>
        /// <param name="Message"></param>
        public void WriteLog(string Message)
        {
            // Writes a debug line under the screen's tag. A logging failure is written as a debug
            // line again rather than thrown.
            try
            {
                ZENDATROLog.Debug("Add New Registration", Message);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug("Add New Registration", ex);
            }
        }

        /// <summary>
        /// Same as WriteLog, except that a logging failure goes to the error level.
        /// </summary>
        public void Debug(string Info)
        {
            try
            {
                ZENDATROLog.Debug("Add New Registration", Info);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
        #endregion Write Debug Log
      
        #endregion Methods

    }
}
