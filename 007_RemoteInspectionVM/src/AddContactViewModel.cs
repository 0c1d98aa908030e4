/*
 * Drives a contact add-or-edit screen in an MvvmCross app. The view binds to the form properties
 * and fires the commands, and the commands hand work to GcContactsBL and GcContRelationBL.
 * AppGlobal.IsEditContact == 1 selects edit mode: the stored contact is loaded into
 * objCurrentContacts and the properties, then saved back in place. In any other mode a fresh
 * GcContacts is built on save. The first two phone numbers sit in the primary and alternate
 * fields, and any further ones sit in PhoneNoList. Background work starts through BeginAsync and
 * reports back through events raised on the main thread. Edit-mode save and delete read
 * objCurrentContacts, so the load command must run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Navigation;
using MvvmCross.Commands;
using RemoteInspection.BL;

namespace RemoteInspection.VM
{
    /// <summary>
    /// Much of the state is public fields shared between the commands, plus global state in
    /// AppGlobal. The edit flag, the current contact ID and the selected registration are all read
    /// from AppGlobal at the time each method runs.
    /// </summary>
    public class AddContactViewModel : BaseViewModel
    {
        #region Class Members

        /// <summary>
        /// Resolved once in the constructor from the MvvmCross container. Every navigation from
        /// this screen goes through it.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Starts as an empty list. GridContactInfo replaces it with the loaded contact's own list,
        /// and RemoveWSEvents sets it to null.
        /// </summary>
        public List<GCPhoneNumber> GcPhoneNoList = new List<GCPhoneNumber>();
        /// <summary>
        /// Holds only the phone numbers beyond the primary and alternate slots. It stays null until
        /// DoLoadPhoneNbr fills it. The delete commands shift entries out of it, and a save of a
        /// new contact appends its entries to the contact's list.
        /// </summary>
        public List<GCPhoneNumber> PhoneNoList;
        /// <summary>
        /// Written by every CreatePhNbrObj call, which also returns it. Each call assigns a new
        /// object, so earlier returned objects are not changed by later calls.
        /// </summary>
        public GCPhoneNumber objGCPhoneNumber;
        /// <summary>
        /// Set only in edit mode by GridContactInfo, and cleared by DoCancel. CreateGCContact edits
        /// this same object in place before it is saved.
        /// </summary>
        public GcContacts objCurrentContacts;
        public GCPhoneNumber objCurrentPhNbr;
        /// <summary>
        /// Created at the start of each load, save or delete method and set to null in its finally
        /// block. A method that calls another such method finds this field null after the call
        /// returns.
        /// </summary>
        public GcContactsBL objGcContactsBL;
        public GcContRelationBL objGCContRelationBL;

        /// <summary>
        /// Picker sources filled by GetCodedForContacts. The name-relation list is also filled by
        /// GetCodedInfo.
        /// </summary>
        public CodedList objNameRelationList;
        public CodedList objSuffixList;
        public CodedList objStateList;
        public CodedList objPhoenTypeList;
        /// <summary>
        /// Receives the relations read in GridContactInfo. It is later overwritten by
        /// CreateGcContactRelationObj with the relations built for saving.
        /// </summary>
        public GcContRelationList objGcContRelationList;
        public GcContRelationList objGcContRelation = new GcContRelationList();
        /// <summary>
        /// Set by the validators and by AlertErrorToUI. Handlers of evtErrorReceived read the
        /// message text from here.
        /// </summary>
        public string ErrorMsg;
        /// <summary>
        /// Written into Custom1 on save. On load, GridContactInfo copies Custom1 into State rather
        /// than into this field.
        /// </summary>
        public string NameType;
        /// <summary>
        /// long.MinValue means nothing has been loaded yet. In edit mode it holds the stored
        /// VerifiedBy value, which is written back when IsVerifyFlag is not 1.
        /// </summary>
        public long VeridiedPFID = long.MinValue;
        /// <summary>
        /// Receives the key returned by InsertDeviceContact for a new contact. The extra numbers in
        /// PhoneNoList are then inserted under that key.
        /// </summary>
        private long Associd = long.MinValue;

        #region Property Members
        /// <summary>
        /// Backing fields for the bindable properties below. Only some of those properties raise a
        /// change notification.
        /// </summary>
        private string _Inspector;
        private string _InstanceDBName;
        private string _NameRelationAndCode;
        private string _NameRelation;
        private string _NameRelationCode;
        private Int16 _IsPrimaryContact;
        private string _FirstName;
        private string _LastName;
        private Int16 _IsVerifyFlag;
        private string _MiddleName;
        private string _NameSuffix;
        private string _NameSuffixCode;
        private string _Address;
        private string _City;
        private string _State;
        private string _StateCode;
        private string _Zip;
        private string _PhoneType;
        private string _AltPhoneType;
        private string _PhoneTypeCode;
        private string _AltPhoneTypeCode;
        private string _PhoneNbr;
        private string _AltPhoneNbr;
        private string _NewEntry;
        private string _NewEntryNum;
        private string _NewEntryExt;
        private string _Extn;
        private string _AltExtn;
        private string _Comments;
        private Int16 _IsInactive;
        private string _Email;
        private string _SSN_EINNbr;
        private long _PhoneID;
        private long _AltPhoneID;
        private Int16 _IsDeviceDB;
        private DateTime _InactiveDate;
        private Int16 _OrderNo;
        private string _TextVerifiedDate;
        /// <summary>
        /// Set from the OrderNo of the last loaded phone entry. For example, a final entry with
        /// OrderNo 4 gives 4.
        /// </summary>
        public int OrderNoCounter;

        #endregion

        #endregion

        #region Class Constructors

        /// <summary>
        /// Values from AppGlobal that cannot be read are ignored, so the view model is still
        /// created and those two properties stay null.
        /// </summary>
        public AddContactViewModel()
        {
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            try
            {
                InstanceDBName = AppGlobal.InstanceDBName;
                Inspector = AppGlobal.PFName;
            }
            catch (Exception)
            {

            }
        }

        #endregion

        #region Class Events

        /// <summary>
        /// Each event is raised on the main thread through the Notify helpers or AlertErrorToUI.
        /// The exception is evtInsertStarted, which DoXmit raises directly on the calling thread.
        /// </summary>
        public event BelriniaNotification evtErrorReceived;
        public event BelriniaNotification evtInsertStarted;
        public event BelriniaNotification evtInsertFinished;
        public event BelriniaNotification evtDataLoaded;

        #endregion

        #region Class Methods

        /// <summary>
        /// Detaches every event handler and drops the business objects, lists and loaded contact.
        /// Call it only once the screen is finished, because later commands read objCurrentContacts
        /// and the lists. They would then fail with null references, and those failures are
        /// reported through AlertErrorToUI.
        /// </summary>
        public void RemoveWSEvents()
        {
            try
            {
                GcPhoneNoList = null;
                objGcContRelation = null;
                objGCPhoneNumber = null;
                evtErrorReceived = null;
                evtInsertStarted = null;
                evtInsertFinished = null;
                evtDataLoaded = null;
                objCurrentContacts = null;
                objCurrentPhNbr = null;
                objGcContactsBL = null;
                objGCContRelationBL = null;
                objNameRelationList = null;
                objSuffixList = null;
                objStateList = null;
                objPhoenTypeList = null;
                objGcContRelationList = null;
                ErrorMsg = null;
            }
            catch (Exception ex)
            {
                AlertErrorToUI(ex.Message);
            }
        }

        #endregion

        #region Properties
        #region Property Bindings
        public string Inspector
        {
            get { return _Inspector; }
            set
            {
                _Inspector = value;
                RaisePropertyChanged(() => Inspector);
            }
        }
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
        /// An encoded relation string in the form "description!code,description!code".
        /// CreateGcContactRelationObj splits it on save, and GetContactUpdated skips the relation
        /// update when it is empty.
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
        public string NameRelation
        {
            get { return _NameRelation; }
            set
            {
                _NameRelation = value;
                RaisePropertyChanged(() => NameRelation);
            }
        }
        /// <summary>
        /// Code-only fields such as this one, IsPrimaryContact, IsVerifyFlag, the suffix, state and
        /// phone-type codes, IsInactive and IsDeviceDB raise no change notification. The view does
        /// not learn when the code changes them.
        /// </summary>
        public string NameRelationCode
        {
            get { return _NameRelationCode; }
            set
            {
                _NameRelationCode = value;
            }
        }
        public Int16 IsPrimaryContact
        {
            get { return _IsPrimaryContact; }
            set
            {
                _IsPrimaryContact = value;
            }
        }
        /// <summary>
        /// A null value, or one longer than 20 characters, is dropped and the old value is kept.
        /// The notification is still raised, so a bound field re-reads and shows the kept value.
        /// For example, typing a 21st character reverts to the 20-character text.
        /// </summary>
        public string FirstName
        {
            get { return _FirstName; }
            set
            {
                if (value != null && value.Length <= 20)
                { _FirstName = value; }
                RaisePropertyChanged(() => FirstName);
            }
        }
        /// <summary>
        /// Same rule as FirstName with a 36-character limit. A null from a loaded contact also
        /// leaves the previous value in place.
        /// </summary>
        public string LastName
        {
            get { return _LastName; }
            set
            {
                if (value != null && value.Length <= 36)
                { _LastName = value; }
                RaisePropertyChanged(() => LastName);
            }
        }
        public Int16 IsVerifyFlag
        {
            get { return _IsVerifyFlag; }
            set
            {
                _IsVerifyFlag = value;
            }
        }
        /// <summary>
        /// Same rule as FirstName: null, or anything longer than 20 characters, is ignored.
        /// </summary>
        public string MiddleName
        {
            get { return _MiddleName; }
            set
            {
                if (value != null && value.Length <= 20)
                { _MiddleName = value; }
                RaisePropertyChanged(() => MiddleName);
            }
        }
        public string NameSuffix
        {
            get { return _NameSuffix; }
            set
            {
                _NameSuffix = value;
                RaisePropertyChanged(() => NameSuffix);
            }
        }
        public string NameSuffixCode
        {
            get { return _NameSuffixCode; }
            set
            {
                _NameSuffixCode = value;
            }
        }
        /// <summary>
        /// Null, or anything longer than 58 characters, is ignored, and the previous address is
        /// kept.
        /// </summary>
        public string Address
        {
            get { return _Address; }
            set
            {
                if (value != null && value.Length <= 58)
                { _Address = value; }
                RaisePropertyChanged(() => Address);
            }
        }
        /// <summary>
        /// Null, or anything longer than 50 characters, is ignored. State and Zip below follow the
        /// same 50-character rule.
        /// </summary>
        public string City
        {
            get { return _City; }
            set
            {
                if (value != null && value.Length <= 50)
                { _City = value; }
                RaisePropertyChanged(() => City);
            }
        }
        public string State
        {
            get { return _State; }
            set
            {
                if (value != null && value.Length <= 50)
                {
                    _State = value;
                }
                RaisePropertyChanged(() => State);
            }
        }
        public string StateCode
        {
            get { return _StateCode; }
            set
            {
                _StateCode = value;
            }
        }
        public string Zip
        {
            get { return _Zip; }
            set
            {
                if (value != null && value.Length <= 50)
                { _Zip = value; }
                RaisePropertyChanged(() => Zip);
            }
        }
        public string PhoneType
        {
            get { return _PhoneType; }
            set
            {
                _PhoneType = value;
                RaisePropertyChanged(() => PhoneType);
            }
        }
        public string AltPhoneType
        {
            get { return _AltPhoneType; }
            set
            {
                _AltPhoneType = value;
                RaisePropertyChanged(() => AltPhoneType);
            }
        }
        public string PhoneTypeCode
        {
            get { return _PhoneTypeCode; }
            set
            {
                _PhoneTypeCode = value;
            }
        }
        public string AltPhoneTypeCode
        {
            get { return _AltPhoneTypeCode; }
            set
            {
                _AltPhoneTypeCode = value;
            }
        }
        /// <summary>
        /// No length limit is applied here. ValidatePhNbr checks only a minimum of 10 characters.
        /// Null means the primary slot is empty, and save skips it; an empty string counts as
        /// present.
        /// </summary>
        public string PhoneNbr
        {
            get { return _PhoneNbr; }
            set
            {
                _PhoneNbr = value;
                RaisePropertyChanged(() => PhoneNbr);
            }
        }
        public string AltPhoneNbr
        {
            get { return _AltPhoneNbr; }
            set
            {
                _AltPhoneNbr = value;
                RaisePropertyChanged(() => AltPhoneNbr);
            }
        }
        public string NewEntry
        {
            get { return _NewEntry; }
            set
            {
                _NewEntry = value;
                RaisePropertyChanged(() => NewEntry);
            }
        }
        public string NewEntryNum
        {
            get { return _NewEntryNum; }
            set
            {
                _NewEntryNum = value;
                RaisePropertyChanged(() => NewEntryNum);
            }
        }
        public string NewEntryExt
        {
            get { return _NewEntryExt; }
            set
            {
                _NewEntryExt = value;
                RaisePropertyChanged(() => NewEntryExt);
            }
        }
        public string Extn
        {
            get { return _Extn; }
            set
            {
                _Extn = value;
                RaisePropertyChanged(() => Extn);
            }
        }
        public string AltExtn
        {
            get { return _AltExtn; }
            set
            {
                _AltExtn = value;
                RaisePropertyChanged(() => AltExtn);
            }
        }
        /// <summary>
        /// Null, or anything longer than 255 characters, is ignored, and the old notes are kept.
        /// </summary>
        public string Comments
        {
            get { return _Comments; }
            set
            {
                if (value != null && value.Length <= 255)
                { _Comments = value; }
                RaisePropertyChanged(() => Comments);
            }
        }
        /// <summary>
        /// 1 means inactive. It is the inverse of the contact's stored IsActive string, where "1"
        /// means active.
        /// </summary>
        public Int16 IsInactive
        {
            get { return _IsInactive; }
            set
            {
                _IsInactive = value;
            }
        }
        public string Email
        {
            get { return _Email; }
            set
            {
                _Email = value;
                RaisePropertyChanged(() => Email);
            }
        }
        public string SSN_EINNbr
        {
            get { return _SSN_EINNbr; }
            set
            {
                _SSN_EINNbr = value;
                RaisePropertyChanged(() => SSN_EINNbr);
            }
        }
        /// <summary>
        /// Identifies the stored record behind the primary slot, and delete uses it. ResetPh does
        /// not clear it, so it keeps the previous ID until a reload or a shift replaces it.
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
        public long AltPhoneID
        {
            get { return _AltPhoneID; }
            set
            {
                _AltPhoneID = value;
                RaisePropertyChanged(() => AltPhoneID);
            }
        }
        public Int16 IsDeviceDB
        {
            get { return _IsDeviceDB; }
            set
            {
                _IsDeviceDB = value;
            }
        }
        public DateTime InactiveDate
        {
            get { return _InactiveDate; }
            set
            {
                _InactiveDate = value;
                RaisePropertyChanged(() => InactiveDate);
            }
        }
        public Int16 OrderNo
        {
            get { return _OrderNo; }
            set
            {
                _OrderNo = value;
                RaisePropertyChanged(() => OrderNo);
            }
        }
        /// <summary>
        /// Text in "MM-dd-yy" form. CreateGCContact parses it back with Convert.ToDateTime.
        /// </summary>
        public string TextVerifiedDate
        {
            get { return _TextVerifiedDate; }
            set
            {
                _TextVerifiedDate = value;
                RaisePropertyChanged(() => TextVerifiedDate);
            }
        }
        #endregion
        #region Command Bindings
        /// <summary>
        /// Each read builds a new MvxCommand with no can-execute check, so the command is always
        /// enabled.
        /// </summary>
        public IMvxCommand cmdXmitClicked
        {
            get
            {
                return (new MvxCommand(this.DoXmit));
            }
        }
        public IMvxCommand cmdAddMoreNumberClicked
        {
            get
            {
                return (new MvxCommand(this.AddMorePhoneNumber));
            }
        }
        public IMvxCommand cmdCancelClicked
        {
            get
            {
                return (new MvxCommand(this.DoCancel));
            }
        }
        public IMvxCommand cmdDeleteClicked
        {
            get
            {
                return (new MvxCommand(this.DoDeleteContact));
            }
        }
        /// <summary>
        /// The view runs this to fill the form when the screen opens for an existing contact. In
        /// add mode it does nothing.
        /// </summary>
        public IMvxCommand cmdIsEditContact
        {
            get
            {
                return (new MvxCommand(this.DoChkIsEditContact));
            }
        }

        public IMvxCommand cmdGetContactCodedList
        {
            get
            {
                return (new MvxCommand(this.GetContactCodedList));
            }
        }
        public IMvxCommand cmdDeletePhoneNbrClicked
        {
            get
            {
                return (new MvxCommand(this.DoDeletePhNbr));
            }
        }
        public IMvxCommand cmdDeleteAltPhoneNbrClicked
        {
            get
            {
                return (new MvxCommand(this.DoDeleteAltPhNbr));
            }
        }
        public IMvxCommand cmdGoBackClicked
        {
            get
            {
                return (new MvxCommand(this.DoGoBack));
            }
        }
        #endregion

        #endregion

        #region Functions
        /// <summary>
        /// Navigates without clearing AppGlobal.IsEditContact or the current contact ID, unlike
        /// DoCancel.
        /// </summary>
        void DoGoBack()
        {
            _navigationService.Navigate<ContactsViewModel>();
        }
        /// <summary>
        /// Loads the stored contact only in edit mode. GridContactInfo handles and reports its own
        /// failures; this catch sees only errors raised while starting the work.
        /// </summary>
        async public void DoChkIsEditContact()
        {
            if (AppGlobal.IsEditContact == 1)
            {
                try
                {
                    BeginAsync(() => GridContactInfo());
                }
                catch (Exception ex)
                {
                    AlertErrorToUI(ex.Message);
                }
            }
        }
        /// <summary>
        /// Reads the contact and its relations for AppGlobal.CurrentGcContactID, fills every form
        /// property, then raises evtDataLoaded. The data-loaded event is raised even when no
        /// contact was found. Each read has its own catch, so a failed relation read still lets the
        /// contact fields load.
        /// </summary>
        async void GridContactInfo()
        {
            objGcContactsBL = new GcContactsBL();
            objGCContRelationBL = new GcContRelationBL();
            try
            {
                try
                {
                    objCurrentContacts = objGcContactsBL.Select(AppGlobal.CurrentGcContactID, AppGlobal.SelectedRegistrationData.JurisID, AppGlobal.Is2018);
                }
                catch (Exception ex)
                {
                    AlertErrorToUI(ex.Message);
                }
                try
                {
                    objGcContRelationList = objGCContRelationBL.SelectByList(AppGlobal.CurrentGcContactID, AppGlobal.SelectedRegistrationData.JurisID);
                }
                catch (Exception ex)
                {
                    AlertErrorToUI(ex.Message);
                }
                if (objCurrentContacts != null)
                {
                    LastName = objCurrentContacts.LastName;
                    FirstName = objCurrentContacts.FirstName;
                    
                    // Falls back to FullName when both name parts are empty. For example,
                    // "Doe,John" gives LastName "Doe" and FirstName "John". "Doe, John" keeps a
                    // leading space in the first name, parts after the second are ignored, and
                    // text without a comma leaves both names empty.
                    if ((String.IsNullOrEmpty(LastName) && String.IsNullOrEmpty(FirstName))
                        && (!objCurrentContacts.IsFullNameNull))
                    {
                        string[] ArrFullName = objCurrentContacts.FullName.Split(new[] { "," }, StringSplitOptions.None);
                        if (ArrFullName != null && ArrFullName.Length >= 2)
                        {
                            LastName = ArrFullName[0];
                            FirstName = ArrFullName[1];
                        }
                    }

                    MiddleName = objCurrentContacts.MiddleName;
                    // The suffix text fills both the shown value and the code. The state display
                    // comes from Custom1, while the state code comes from NameState.
                    NameSuffix = objCurrentContacts.NameSuffix;
                    NameSuffixCode = objCurrentContacts.NameSuffix;
                    Address = objCurrentContacts.NameAddress1;
                    City = objCurrentContacts.NameCity;
                    State = objCurrentContacts.Custom1;
                    StateCode = objCurrentContacts.NameState;
                    Zip = objCurrentContacts.NameZip;
                    OrderNo = objCurrentContacts.OrderNo;
                    Comments = objCurrentContacts.Notes;
                    IsPrimaryContact = objCurrentContacts.IsPrimaryContact;
                    Email = objCurrentContacts.Email;
                    SSN_EINNbr = objCurrentContacts.SSNo;
                    VeridiedPFID = objCurrentContacts.VerifiedBy;
                    // With an unset verified date this formats DateTime.MinValue as "01-01-01".
                    // CreateGCContact keeps the stored date while this text is unchanged.
                    TextVerifiedDate = objCurrentContacts.VerifiedDttm.ToString("MM-dd-yy");
                    // Any IsActive value other than "1", including null, marks the form as
                    // inactive.
                    if (objCurrentContacts.IsActive == "1")
                    { IsInactive = 0; }
                    else
                    { IsInactive = 1; }
                    // With no stored phones, DoLoadPhoneNbr is not called and the phone fields
                    // keep their current values.
                    if (objCurrentContacts.GcPhoneNoList != null && objCurrentContacts.GcPhoneNoList.Count > 0)
                    {
                        GcPhoneNoList = objCurrentContacts.GcPhoneNoList;
                        DoLoadPhoneNbr();
                    }
                    // Joins all relations with commas. For example, rows ("Owner","O") and
                    // ("Tenant","T") give NameRelation "Owner,Tenant" and NameRelationCode "O,T".
                    // NameRelationAndCode is not set here.
                    if (objGcContRelationList != null && objGcContRelationList.Count > 0)
                    {
                        for (int i = 0; i < objGcContRelationList.Count; i++)
                        {
                            if (i == 0)
                            {
                                NameRelation = objGcContRelationList[i].RelationDescr;
                                NameRelationCode = objGcContRelationList[i].Relation;
                            }
                            else
                            {
                                NameRelation = NameRelation + "," + objGcContRelationList[i].RelationDescr;
                                NameRelationCode = NameRelationCode + "," + objGcContRelationList[i].Relation;
                            }
                        }
                    }
                }
                NotifyUIToRefresh();
            }
            catch (Exception ex)
            {
                AlertErrorToUI(ex.Message);
            }
            finally
            {
                // Only the contacts business object is cleared. objGCContRelationBL stays set.
                objGcContactsBL = null;
            }
        }

        /// <summary>
        /// Loads only the name-relation list. Errors raised while starting the work are swallowed
        /// without a report.
        /// </summary>
        async public void GetNameRelationList()
        {
            try
            {
                BeginAsync(() => GetCodedInfo());
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Uses the same fixed code list ID for relations as GetCodedForContacts, then asks the
        /// view to refresh.
        /// </summary>
        async void GetCodedInfo()
        {
            CodedVM objCodedVM = new CodedVM();
            try
            {
                objNameRelationList = new CodedList();
                objNameRelationList = objCodedVM.GetCodeList("3162", AppGlobal.SelectedRegistrationData.JurisID);
                NotifyUIToRefresh();
            }
            catch (Exception ex)
            {
                AlertErrorToUI(ex.Message);
            }
            finally
            {
                objCodedVM = null;
            }
        }
        /// <summary>
        /// Clears both slots, then fills them from entries 0 and 1 of
        /// objCurrentContacts.GcPhoneNoList. The remaining entries are copied into PhoneNoList. For
        /// example, four stored numbers give primary = [0], alternate = [1] and PhoneNoList =
        /// [2],[3]. One stored number leaves PhoneNoList empty. It needs objCurrentContacts;
        /// without it the null reference is reported.
        /// </summary>
        public void DoLoadPhoneNbr()
        {
            try
            {
                ResetPh();
                ResetAltPh();
                // With a null or empty stored list, both slots stay cleared and PhoneNoList keeps
                // its previous contents.
                if (objCurrentContacts.GcPhoneNoList != null && objCurrentContacts.GcPhoneNoList.Count > 0)
                {
                    if (objCurrentContacts.GcPhoneNoList.Count > 0 && objCurrentContacts.GcPhoneNoList[0] != null)
                    {
                        PhoneID = objCurrentContacts.GcPhoneNoList[0].PhoneID;
                        PhoneType = objCurrentContacts.GcPhoneNoList[0].PhoneTypeDesc;
                        PhoneTypeCode = objCurrentContacts.GcPhoneNoList[0].PhoneType;
                        PhoneNbr = objCurrentContacts.GcPhoneNoList[0].PhoneNbr;
                        Extn = objCurrentContacts.GcPhoneNoList[0].Extension;
                    }

                    if (objCurrentContacts.GcPhoneNoList.Count > 1 && objCurrentContacts.GcPhoneNoList[1] != null)
                    {
                        AltPhoneID = objCurrentContacts.GcPhoneNoList[1].PhoneID;
                        AltPhoneType = objCurrentContacts.GcPhoneNoList[1].PhoneTypeDesc;
                        AltPhoneTypeCode = objCurrentContacts.GcPhoneNoList[1].PhoneType;
                        AltPhoneNbr = objCurrentContacts.GcPhoneNoList[1].PhoneNbr;
                        AltExtn = objCurrentContacts.GcPhoneNoList[1].Extension;
                    }

                    // Copies the list so that removing the first entries does not shorten the
                    // contact's own list. The phone objects themselves are shared between both
                    // lists.
                    PhoneNoList = new List<GCPhoneNumber>(objCurrentContacts.GcPhoneNoList);

                    if (PhoneNoList.Count == 1)
                    {
                        PhoneNoList.RemoveRange(0, 1);
                    }
                    else
                    {
                        PhoneNoList.RemoveRange(0, 2);
                    }

                    // Reads OrderNo from the last stored entry, including a null entry, which
                    // throws and is reported.
                    OrderNoCounter = Convert.ToInt32(objCurrentContacts.GcPhoneNoList[objCurrentContacts.GcPhoneNoList.Count - 1].OrderNo);
                }
            }
            catch (Exception ex)
            {
                AlertErrorToUI(ex.Message);
            }
        }

        #region Validation & Insert Process

        #region Initiated Process - DoInsertContact

        /// <summary>
        /// Raises evtInsertStarted before validating. On a validation failure the view receives
        /// evtErrorReceived with ErrorMsg, and no finish event.
        /// </summary>
        public void DoXmit()
        {
            if (evtInsertStarted != null)
                evtInsertStarted();

            if (DoValidate())
            {
                DoInsertContact();
            }
            else
            { AlertErrorToUI(ErrorMsg); }
        }

        public void AddMorePhoneNumber()
        {

        }

        /// <summary>
        /// Runs GetContactUpdated in the background, so it returns before the save is done.
        /// </summary>
        async public void DoInsertContact()
        {
            BeginAsync(() => GetContactUpdated());
        }

        /// <summary>
        /// Builds the contact, then calls UpdateDevicePrimaryContact for the registration's address
        /// first when the contact is primary. It then updates the contact, its phones and relations
        /// (edit mode), or inserts it with its extra numbers (add mode), and finally clears edit
        /// mode and returns to the contacts list. On any failure the error is reported and neither
        /// the flag reset nor the navigation runs.
        /// </summary>
        async void GetContactUpdated()
        {
            objGcContactsBL = new GcContactsBL();
            try
            {
                GcContacts objGcContacts = CreateGCContact();
                if (objGcContacts != null && objGcContacts.IsPrimaryContact == 1)
                {
                    objGcContactsBL.UpdateDevicePrimaryContact(AppGlobal.SelectedRegistrationData.StreetID, AppGlobal.SelectedRegistrationData.Premise, AppGlobal.SelectedRegistrationData.AptNo, AppGlobal.SelectedRegistrationData.JurisID, AppGlobal.SelectedRegistration);
                }

                if (AppGlobal.IsEditContact == 1)
                {
                    objGcContactsBL.UpdateDeviceContact(objGcContacts, AppGlobal.Is2018);

                    // DoUpdatePhoneNbr creates and then clears the shared objGcContactsBL. The
                    // relation step below creates its own instance.
                    DoUpdatePhoneNbr();

                    // Relations are rewritten only when the view has filled NameRelationAndCode.
                    // Values loaded by GridContactInfo alone do not trigger this step.
                    if (!String.IsNullOrEmpty(NameRelationAndCode))
                    {
                        DoUpdateGcContactRelation(objGcContacts);
                    }
                }
                else
                {
                    // The returned key becomes the association for the numbers beyond the two
                    // slots.
                    Associd = objGcContactsBL.InsertDeviceContact(objGcContacts, AppGlobal.Is2018);
                    if (PhoneNoList != null)
                    {
                        objGcContactsBL.InsertAdditionalDeviceContact(PhoneNoList, Associd);
                    }
                }
                // Resets the flag so that the next opening of the screen starts in add mode unless
                // the flag is set again.
                AppGlobal.IsEditContact = 0;
                NavagateUI();
            }
            catch (Exception ex)
            {
                AlertErrorToUI(ex.Message);
            }
            finally
            {
                objGcContactsBL = null;
            }
        }

        /// <summary>
        /// Works only in edit mode with extra numbers pending. It inserts them under the contact's
        /// RefID, re-reads the stored phones in reversed order, reloads the slots, and raises the
        /// finish event. When those conditions are not met it raises no event at all.
        /// </summary>
        public void InsertAdditionalDevicePh()
        {
            try
            {
                objGcContactsBL = new GcContactsBL();
                if (PhoneNoList != null && PhoneNoList.Count > 0 && AppGlobal.IsEditContact == 1)
                {
                    objGcContactsBL.InsertAdditionalDeviceContact(PhoneNoList, objCurrentContacts.RefID);
                    objCurrentContacts.GcPhoneNoList = objGcContactsBL.SelectPhoneNo(objCurrentContacts.RefID);
                    if (objCurrentContacts.GcPhoneNoList != null)
                    {
                        // After the reverse, the last entry returned by SelectPhoneNo becomes the
                        // primary slot.
                        objCurrentContacts.GcPhoneNoList.Reverse();
                    }
                    DoLoadPhoneNbr();
                    NotifyEventFinishToUI();
                }
            }
            catch (Exception ex)
            {
                AlertErrorToUI(ex.Message);
            }
        }
        #endregion

        #region Validation

        /// <summary>
        /// Checks run in a fixed order: relation, then name, then primary phone, then alternate
        /// phone. The first failure sets ErrorMsg and stops. The relation passes if either
        /// NameRelation or NameRelationAndCode has text. A middle name alone is enough for the name
        /// check.
        /// </summary>
        public bool DoValidate()
        {
            if (string.IsNullOrEmpty(NameRelation) && string.IsNullOrEmpty(NameRelationAndCode))
            {
                ErrorMsg = "Name relation should not be empty";
                return false;
            }
            if (string.IsNullOrEmpty(FirstName) && string.IsNullOrEmpty(LastName) && string.IsNullOrEmpty(MiddleName))
            {
                ErrorMsg = "Name should not be empty";
                return false;
            }
            if (!ValidatePhNbr())
            {
                return false;
            }
            if (!ValidateAltPhNbr())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only a non-empty number is checked, and only for a minimum length. For example, "555123"
        /// (6 characters) fails. A 12-character value, or one containing letters, passes.
        /// </summary>
        public bool ValidatePhNbr()
        {
            try
            {
                if (!string.IsNullOrEmpty(PhoneNbr))
                {
                    if (PhoneNbr.Length < 10)
                    {
                        ErrorMsg = "Phone number should be 10 digits!";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                AlertErrorToUI(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same rule as ValidatePhNbr, applied to the alternate number.
        /// </summary>
        public bool ValidateAltPhNbr()
        {
            try
            {
                if (!string.IsNullOrEmpty(AltPhoneNbr))
                {
                    if (AltPhoneNbr.Length < 10)
                    {
                        ErrorMsg = "Phone number should be 10 digits!";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                AlertErrorToUI(ex.Message);
                return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Updates each phone slot against the stored entry at the same index, 0 for primary and 1
        /// for alternate. A changed type, number or extension updates that entry in place, and a
        /// missing entry is inserted as new. A null slot is skipped, so it is neither updated nor
        /// deleted. It needs objCurrentContacts and relies on the stored list order matching what
        /// DoLoadPhoneNbr loaded.
        /// </summary>
        public void DoUpdatePhoneNbr()
        {
            objGcContactsBL = new GcContactsBL();
            try
            {
                if (PhoneNbr != null)
                {
                    if (objCurrentContacts.GcPhoneNoList != null && objCurrentContacts.GcPhoneNoList.Count > 0 && objCurrentContacts.GcPhoneNoList[0] != null)
                    {
                        // Unchanged entries are not written. Comparisons use the type code, not
                        // the description.
                        if ((objCurrentContacts.GcPhoneNoList[0].PhoneType != PhoneTypeCode) || (objCurrentContacts.GcPhoneNoList[0].PhoneNbr != PhoneNbr) || (objCurrentContacts.GcPhoneNoList[0].Extension != Extn))
                        {
                            objCurrentContacts.GcPhoneNoList[0].PhoneType = PhoneTypeCode;
                            objCurrentContacts.GcPhoneNoList[0].PhoneNbr = PhoneNbr;
                            objCurrentContacts.GcPhoneNoList[0].Extension = Extn;
                            // Marks the updated entry with 2 and makes it active again.
                            // CreateGCContact sets the same 2 on contacts whose IsDeviceDB is not
                            // 1.
                            objCurrentContacts.GcPhoneNoList[0].IsDeviceDB = 2;
                            objCurrentContacts.GcPhoneNoList[0].IsActive = 1;
                            objGcContactsBL.UpdateDevicePhoneNumber(objCurrentContacts.GcPhoneNoList[0]);
                        }
                    }
                    else
                    {
                        objGcContactsBL.InsertDevicePhoneNbr(CreatePhNbrObj(0));
                    }
                }
                if (AltPhoneNbr != null)
                {
                    if (objCurrentContacts.GcPhoneNoList != null && objCurrentContacts.GcPhoneNoList.Count > 1 && objCurrentContacts.GcPhoneNoList[1] != null)
                    {
                        if ((objCurrentContacts.GcPhoneNoList[1].PhoneType != AltPhoneTypeCode) || (objCurrentContacts.GcPhoneNoList[1].PhoneNbr != AltPhoneNbr) || (objCurrentContacts.GcPhoneNoList[1].Extension != AltExtn))
                        {
                            objCurrentContacts.GcPhoneNoList[1].PhoneType = AltPhoneTypeCode;
                            objCurrentContacts.GcPhoneNoList[1].PhoneNbr = AltPhoneNbr;
                            objCurrentContacts.GcPhoneNoList[1].Extension = AltExtn;
                            objCurrentContacts.GcPhoneNoList[1].IsDeviceDB = 2;
                            objCurrentContacts.GcPhoneNoList[1].IsActive = 1;
                            objGcContactsBL.UpdateDevicePhoneNumber(objCurrentContacts.GcPhoneNoList[1]);
                        }
                    }
                    else
                    {
                        objGcContactsBL.InsertDevicePhoneNbr(CreatePhNbrObj(1));
                    }
                }
            }
            catch (Exception ex)
            {
                AlertErrorToUI(ex.Message);
            }
            finally
            {
                objGcContactsBL = null;
            }
        }

        #endregion

        #region Initiated Process - DoCancel

        /// <summary>
        /// Leaves without saving. It clears the edit flag, the current contact ID and the loaded
        /// contact, so the next opening starts in add mode.
        /// </summary>
        public void DoCancel()
        {
            try
            {
                AppGlobal.IsEditContact = 0;
                AppGlobal.CurrentGcContactID = 0;
                objCurrentContacts = null;
                _navigationService.Navigate<ContactsViewModel>();
            }
            catch (Exception ex)
            {
                AlertErrorToUI(ex.Message);
            }
        }

        #endregion

        #region Initiated Process - DoDeleteContact

        async public void DoDeleteContact()
        {
            BeginAsync(() => FnAddContactsForDelete());
        }

        /// <summary>
        /// Deletes only when in edit mode and the loaded contact has IsDeviceDB == 1. It removes
        /// the contact, then its phones by RefID, then its relations. In every other case nothing
        /// is deleted, but it still navigates. The edit flag is left as it is.
        /// </summary>
        async void FnAddContactsForDelete()
        {
            objGcContactsBL = new GcContactsBL();
            GcContRelationBL objContRelationBL = new GcContRelationBL();
            try
            {
                if (AppGlobal.IsEditContact == 1 && objCurrentContacts.IsDeviceDB == 1)
                {
                    objGcContactsBL.DeleteDeviceContact(objCurrentContacts.GCContactID, AppGlobal.SelectedRegistrationData.JurisID);
                    objGcContactsBL.DeleteDevicePhNbr(objCurrentContacts.RefID, AppGlobal.SelectedRegistrationData.JurisID);
                    objContRelationBL.DeviceDelete(objCurrentContacts.GCContactID);
                }

                // Goes to the registration view, while save and cancel go to the contacts list.
                InvokeOnMainThread(() =>
                // Display main page
                _navigationService.Navigate<RegistrationViewModel>());

            }
            catch (Exception ex)
            {
                AlertErrorToUI(ex.Message);
            }
            finally
            {
                objGcContactsBL = null;
                objContRelationBL = null;
            }
        }

        #endregion

        #region Initiated Process - DoDeletePhNbr

        async public void DoDeletePhNbr()
        {
            BeginAsync(() => GetContactsAndPhone());
        }

        /// <summary>
        /// In edit mode it removes the primary number by PhoneID, either deleting the row or
        /// marking it for server deletion depending on entry 0's IsDeviceDB. It then reloads the
        /// slots from the store. In add mode the numbers move up instead. A non-null but empty
        /// stored list fails on index 0 and is reported.
        /// </summary>
        async void GetContactsAndPhone()
        {
            objGcContactsBL = new GcContactsBL();
            try
            {
                if (AppGlobal.IsEditContact == 1)
                {
                    if (objCurrentContacts.GcPhoneNoList != null && objCurrentContacts.GcPhoneNoList[0].IsDeviceDB == 1)
                    {
                        objGcContactsBL.DeletePhoneNumber(PhoneID, AppGlobal.SelectedRegistrationData.JurisID);
                    }
                    else
                    {
                        objGcContactsBL.UpdateServerPhNoForDelete(PhoneID, AppGlobal.SelectedRegistrationData.JurisID);
                    }

                    // This re-read is loaded without the Reverse used in InsertAdditionalDevicePh.
                    objCurrentContacts.GcPhoneNoList = objGcContactsBL.SelectPhoneNo(objCurrentContacts.RefID);

                    ResetPh();
                    DoLoadPhoneNbr();
                }
                else
                {
                    ResetPh();
                    // Any alternate value that is not an empty string, null included, counts as
                    // present. For example, with primary A, alternate B and extras [C,D], the
                    // result is primary B, alternate C and extras [D].
                    if (AltPhoneTypeCode != string.Empty && AltPhoneNbr != string.Empty)
                    {
                        PhoneID = AltPhoneID;
                        PhoneType = AltPhoneType;
                        PhoneTypeCode = AltPhoneTypeCode;
                        PhoneNbr = AltPhoneNbr;
                        Extn = AltExtn;
                        ResetAltPh();
                        if (PhoneNoList != null && PhoneNoList.Count > 0)
                        {
                            AltPhoneID = PhoneNoList[0].PhoneID;
                            AltPhoneType = PhoneNoList[0].PhoneTypeDesc;
                            AltPhoneTypeCode = PhoneNoList[0].PhoneType;
                            AltPhoneNbr = PhoneNoList[0].PhoneNbr;
                            AltExtn = PhoneNoList[0].Extension;
                            PhoneNoList.RemoveAt(0);
                        }
                    }
                }
                NotifyEventFinishToUI();
            }
            catch (Exception ex)
            {
                AlertErrorToUI(ex.Message);
            }
            finally
            {
                objGcContactsBL = null;
            }
        }

        /// <summary>
        /// position indexes PhoneNoList, the numbers beyond the two slots. In edit mode that
        /// entry's IsDeviceDB decides between a hard delete and marking for server deletion,
        /// followed by a reload. In add mode the entry is simply removed from the list. An
        /// out-of-range position throws and is reported.
        /// </summary>
        public void DoDeletePhNbrinList(Int64 PhoneListID, Int32 position)
        {
            objGcContactsBL = new GcContactsBL();
            try
            {
                if (AppGlobal.IsEditContact == 1)
                {
                    if (PhoneNoList[position].IsDeviceDB == 1)
                    {
                        objGcContactsBL.DeletePhoneNumber(PhoneListID, AppGlobal.SelectedRegistrationData.JurisID);
                    }
                    else
                    {
                        objGcContactsBL.UpdateServerPhNoForDelete(PhoneListID, AppGlobal.SelectedRegistrationData.JurisID);
                    }

                    objCurrentContacts.GcPhoneNoList = objGcContactsBL.SelectPhoneNo(objCurrentContacts.RefID);

                    // DoLoadPhoneNbr clears both slots again, so this ResetPh does not change the
                    // outcome.
                    ResetPh();
                    DoLoadPhoneNbr();
                }
                else
                {
                    PhoneNoList.RemoveAt(position);
                }
                NotifyEventFinishToUI();

            }
            catch (Exception ex)
            {
                AlertErrorToUI(ex.Message);
            }
            finally
            {
                objGcContactsBL = null;
            }
        }
        #endregion

        #region Initiated Process - DoDeleteAltPhNbr

        async public void DoDeleteAltPhNbr()
        {
            BeginAsync(() => AddContactsAndPhone1());
        }

        /// <summary>
        /// Removes the alternate number. In edit mode it deletes the row only when at least two
        /// entries are stored and entry 1 has IsDeviceDB == 1; otherwise, including when fewer are
        /// stored, it marks AltPhoneID for server deletion. A null stored list is reported as an
        /// error.
        /// </summary>
        async void AddContactsAndPhone1()
        {
            objGcContactsBL = new GcContactsBL();
            try
            {
                if (AppGlobal.IsEditContact == 1)
                {
                    if (objCurrentContacts.GcPhoneNoList.Count >= 2 && objCurrentContacts.GcPhoneNoList[1].IsDeviceDB == 1)
                    {
                        objGcContactsBL.DeletePhoneNumber(AltPhoneID, AppGlobal.SelectedRegistrationData.JurisID);
                    }
                    else
                    {
                        objGcContactsBL.UpdateServerPhNoForDelete(AltPhoneID, AppGlobal.SelectedRegistrationData.JurisID);
                    }

                    objCurrentContacts.GcPhoneNoList = objGcContactsBL.SelectPhoneNo(objCurrentContacts.RefID);

                    ResetAltPh();
                    DoLoadPhoneNbr();
                }
                else
                {
                    ResetAltPh();
                    // ResetAltPh has just set AltPhoneNbr and AltExtn to null, and null is not
                    // equal to an empty string, so the move depends only on PhoneNoList having an
                    // entry. For example, extras [C,D] give alternate C and extras [D].
                    if (PhoneNoList != null && PhoneNoList.Count >= 1 && AltPhoneNbr != string.Empty && AltExtn != string.Empty)
                    {
                        AltPhoneID = PhoneNoList[0].PhoneID;
                        AltPhoneType = PhoneNoList[0].PhoneTypeDesc;
                        AltPhoneTypeCode = PhoneNoList[0].PhoneType;
                        AltPhoneNbr = PhoneNoList[0].PhoneNbr;
                        AltExtn = PhoneNoList[0].Extension;
                        if (PhoneNoList.Count >= 1)
                        {
                            PhoneNoList.RemoveAt(0);
                        }
                    }
                }
                NotifyEventFinishToUI();
            }
            catch (Exception ex)
            {
                AlertErrorToUI(ex.Message);
            }
            finally
            {
                objGcContactsBL = null;
            }
        }
        #endregion

        #region GcContactRelation
        /// <summary>
        /// Removes every stored relation row for the given contact ID. Failures are reported.
        /// </summary>
        private void DoDeleteGcContactRelation(long GcContactsID)
        {
            GcContRelationBL objContRelationBL = new GcContRelationBL();
            try
            {
                objContRelationBL.DeviceDelete(GcContactsID);
            }
            catch (Exception ex)
            {
                AlertErrorToUI(ex.Message);
            }
            finally
            {
                objContRelationBL = null;
            }
        }
        /// <summary>
        /// Replaces relations wholesale. All rows for the contact are deleted, then the contact's
        /// ListGcContRelationList, built in CreateGCContact, is inserted. An insert failure is
        /// swallowed without a report, and the earlier delete stays in effect.
        /// </summary>
        private void DoUpdateGcContactRelation(GcContacts objGcContacts)
        {
            GcContRelationBL objContRelationBL = new GcContRelationBL();
            objGcContactsBL = new GcContactsBL();
            try
            {
                objContRelationBL.DeviceDelete(objGcContacts.GCContactID);
                try
                {
                    objGcContactsBL.InsertDeviceContctRelation(objGcContacts);
                }
                catch (Exception)
                {
                }

            }
            catch (Exception ex)
            {
                AlertErrorToUI(ex.Message);
            }
            finally
            {
                objContRelationBL = null;
                objGcContactsBL = null;
            }
        }
        #endregion

        /// <summary>
        /// Clears only the visible primary fields, leaving PhoneID untouched. The phone setters
        /// have no limits, so null is stored.
        /// </summary>
        public void ResetPh()
        {
            PhoneNbr = null;
            Extn = null;
            PhoneType = null;
            PhoneTypeCode = null;
        }
        /// <summary>
        /// Clears the visible alternate fields, leaving AltPhoneID untouched.
        /// </summary>
        public void ResetAltPh()
        {
            AltPhoneNbr = null;
            AltExtn = null;
            AltPhoneType = null;
            AltPhoneTypeCode = null;
        }

        /// <summary>
        /// In edit mode it writes the form into objCurrentContacts itself, so the loaded object
        /// carries the edits even if the save later fails. Otherwise it builds a new contact for
        /// the selected registration with its phone list. Both paths then set the verification data
        /// and, when NameRelationAndCode is not null, the relation list.
        /// </summary>
        public GcContacts CreateGCContact()
        {
            GcContacts objGcContacts = null;
            if (AppGlobal.IsEditContact == 1)
            {
                objGcContacts = objCurrentContacts;
                objGcContacts.Relation = NameRelationCode;
                objGcContacts.RelationDescription = NameRelation;
                objGcContacts.FirstName = FirstName;
                objGcContacts.MiddleName = MiddleName;
                objGcContacts.LastName = LastName;
                objGcContacts.NameSuffix = NameSuffixCode;
                // String concatenation turns null parts into empty text. For example, "Doe",
                // "John", null and "JR" give "Doe, John  JR", with two spaces.
                objGcContacts.FullName = LastName + ", " + FirstName + " " + MiddleName + " "+ NameSuffixCode;
                objGcContacts.NameAddress1 = Address;
                objGcContacts.NameCity = City;
                objGcContacts.NameState = StateCode;
                objGcContacts.NameZip = Zip;
                objGcContacts.OrderNo = OrderNo;
                objGcContacts.Email = Email;
                objGcContacts.SSNo = SSN_EINNbr;
                // Inverts the form flag back to the stored string: IsInactive 1 gives "0", and
                // anything else gives "1".
                objGcContacts.IsActive = (IsInactive == 1) ? "0" : "1";
                objGcContacts.Notes = Comments;
                objGcContacts.CreatedDttm = objCurrentContacts.CreatedDttm;
                objGcContacts.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                objGcContacts.ModifiedDttm = DateTime.Now;
                objGcContacts.IsPrimaryContact = IsPrimaryContact;
                objGcContacts.RegID = AppGlobal.SelectedRegistration;
                objGcContacts.Custom1 = NameType;
                objGcContacts.RefType = 101;
                // A contact with IsDeviceDB 1 keeps 1 and mode 'A' and gets an inactive date. Any
                // other contact is switched to 2 and mode 'C', and its inactive date is left as
                // stored.
                if (objGcContacts.IsDeviceDB == 1)
                {
                    objGcContacts.IsDeviceDB = (Int16)1;
                    objGcContacts.cMode = 'A';
                    // Inactive contacts get the current time. Active ones get DateTime.MinValue.
                    objGcContacts.InActiveDttm = (IsInactive == 1) ? DateTime.Now : DateTime.MinValue;
                }
                else
                {
                    objGcContacts.IsDeviceDB = (Int16)2;
                    objGcContacts.cMode = 'C';
                }
            }
            else
            {
                objGcContacts = new GcContacts();
                objGcContacts.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                objGcContacts.StreetID = AppGlobal.SelectedRegistrationData.StreetID;
                objGcContacts.Premise = AppGlobal.SelectedRegistrationData.Premise;
                objGcContacts.AptNo = AppGlobal.SelectedRegistrationData.AptNo;
                objGcContacts.RegID = AppGlobal.SelectedRegistration;
                objGcContacts.ProductID = 2;
                objGcContacts.RefType = 101;

                objGcContacts.Relation = NameRelationCode;
                objGcContacts.RelationDescription = NameRelation;
                objGcContacts.FirstName = FirstName;
                objGcContacts.MiddleName = MiddleName;
                objGcContacts.LastName = LastName;
                objGcContacts.NameSuffix = NameSuffixCode;
                objGcContacts.FullName = LastName + ", " + FirstName + " " + MiddleName + " " + NameSuffixCode;
                objGcContacts.NameAddress1 = Address;
                objGcContacts.NameCity = City;
                objGcContacts.NameState = StateCode;
                objGcContacts.NameZip = Zip;
                objGcContacts.OrderNo = OrderNo;
                objGcContacts.IsNotShared = 0;
                objGcContacts.IsRcvEmail = 0;
                objGcContacts.Notes = Comments;
                objGcContacts.Email = Email;
                objGcContacts.SSNo = SSN_EINNbr;
                objGcContacts.IsActive = (IsInactive == 1) ? "0" : "1";
                objGcContacts.InActiveDttm = (IsInactive == 1) ? DateTime.Now : DateTime.MinValue;
                objGcContacts.CreatedDttm = System.DateTime.Now;
                objGcContacts.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                objGcContacts.IsPrimaryContact = IsPrimaryContact;
                objGcContacts.IsDeviceDB = (Int16)1;
                objGcContacts.cMode = 'A';
                objGcContacts.Custom1 = NameType;
                // A non-null number, even an empty string, adds the primary entry first. The
                // alternate is added after it.
                if (PhoneNbr != null)
                {
                    objGcContacts.GcPhoneNoList = new List<GCPhoneNumber>();
                    objGcContacts.GcPhoneNoList.Add(CreatePhNbrObj(0));
                }
                if (AltPhoneNbr != null)
                {
                    if (objGcContacts.GcPhoneNoList != null)
                    {
                        objGcContacts.GcPhoneNoList.Add(CreatePhNbrObj(1));
                    }
                    else
                    {
                        objGcContacts.GcPhoneNoList = new List<GCPhoneNumber>();
                        objGcContacts.GcPhoneNoList.Add(CreatePhNbrObj(1));
                    }
                }
                // Appends the extra numbers after the primary and alternate numbers. If neither of
                // those was set, GcPhoneNoList is created here first.
                if (PhoneNoList != null)
                {
                    if (objGcContacts.GcPhoneNoList == null)
                    {
                        objGcContacts.GcPhoneNoList = new List<GCPhoneNumber>();
                    }
                    int ictr = 2;
                    for (int i = 0; i < PhoneNoList.Count; i++)
                    {
                        objGcContacts.GcPhoneNoList.Add(PhoneNoList[i]);
                        ictr++;
                    }
                }
                // Reversed so the order matches the reversed read in InsertAdditionalDevicePh.
                // With no phones at all, GcPhoneNoList stays null and is left as is.
                if (objGcContacts.GcPhoneNoList != null)
                {
                    objGcContacts.GcPhoneNoList.Reverse();
                }
            }

            // Verifying stamps the current user and the date typed into TextVerifiedDate. Text
            // that is not a date throws FormatException, which reaches the caller's catch.
            if (IsVerifyFlag == Convert.ToInt16(1))
            {
                objGcContacts.VerifiedBy = AppGlobal.objCurLogOn.PFID;
                objGcContacts.VerifiedDttm = Convert.ToDateTime(TextVerifiedDate);
            }
            else
            {
                objGcContacts.VerifiedBy = VeridiedPFID;
                // If the loaded text is unchanged, the exact stored date and time are kept;
                // otherwise the text is parsed, or DateTime.MinValue is used when it is empty. For
                // example, a stored value that shows as "03-14-22" and is still shown that way
                // keeps its original time of day.
                objGcContacts.VerifiedDttm = (AppGlobal.IsEditContact == 1 && TextVerifiedDate == objCurrentContacts.VerifiedDttm.ToString("MM-dd-yy")) ? objCurrentContacts.VerifiedDttm : (!String.IsNullOrEmpty(TextVerifiedDate) ? Convert.ToDateTime(TextVerifiedDate) : DateTime.MinValue);
            }

            // An empty string still passes this test and produces an empty relation list. Only
            // null leaves ListGcContRelationList unset.
            if (NameRelationAndCode != null)
            {
                objGcContacts.ListGcContRelationList = new GcContRelationList();
                // Overwrites the shared field that held the relations loaded by GridContactInfo.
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

        /// <summary>
        /// 0 selects the primary fields, and any other value selects the alternate fields. Every
        /// entry gets OrderNo 1, IsDeviceDB 1 and mode 'A'. AssocID is filled only in edit mode,
        /// from the contact's RefID. If a step throws, the error is reported and the partly filled
        /// object is still returned.
        /// </summary>
        public GCPhoneNumber CreatePhNbrObj(int PhoneTypeID)
        {
            try
            {
                objGCPhoneNumber = new GCPhoneNumber();
                if (AppGlobal.IsEditContact == 1)
                {
                    objGCPhoneNumber.AssocID = objCurrentContacts.RefID;
                }
                objGCPhoneNumber.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                if (PhoneTypeID == 0)
                {
                    objGCPhoneNumber.PhoneType = PhoneTypeCode;
                    objGCPhoneNumber.PhoneTypeDesc = PhoneType;
                    objGCPhoneNumber.PhoneNbr = PhoneNbr;
                    objGCPhoneNumber.Extension = Extn;
                }
                else
                {
                    objGCPhoneNumber.PhoneType = AltPhoneTypeCode;
                    objGCPhoneNumber.PhoneTypeDesc = AltPhoneType;
                    objGCPhoneNumber.PhoneNbr = AltPhoneNbr;
                    objGCPhoneNumber.Extension = AltExtn;
                }
                objGCPhoneNumber.ProductID = 2;
                objGCPhoneNumber.IsDeviceDB = (Int16)1;
                objGCPhoneNumber.OrderNo = 1;
                objGCPhoneNumber.cMode = 'A';
                objGCPhoneNumber.AssocType = "1";
                objGCPhoneNumber.CreatedDttm = System.DateTime.Now;
                objGCPhoneNumber.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                objGCPhoneNumber.IsActive = 1;
            }
            catch (Exception ex)
            {
                AlertErrorToUI(ex.Message);
            }
            return objGCPhoneNumber;
        }
        /// <summary>
        /// Splits NameRelationAndCode on commas, then splits each part on "!" into description and
        /// code. For example, "Owner!O,Tenant!T" gives two relations, ("Owner","O") and
        /// ("Tenant","T"). A part with no "!" sets only the description, parts after the second "!"
        /// are ignored, and a trailing comma adds an entry with an empty description. JurisID comes
        /// from the logged-on user, not the selected registration.
        /// </summary>
        public GcContRelationList CreateGcContactRelationObj(GcContacts objGcContacts){
            objGcContRelationList = new GcContRelationList();
            string[] NameRelAndCodeArr = null;
            
            if (!string.IsNullOrEmpty(NameRelationAndCode))
            {
                if (NameRelationAndCode.Contains(","))
                {
                    NameRelAndCodeArr = NameRelationAndCode.Split(',');
                }
                else
                {
                    NameRelAndCodeArr = new string[] { NameRelationAndCode };
                }

                if (NameRelAndCodeArr != null)
                {
                    GcContRelation objGcContRelation = null;
                    for (int i = 0; i < NameRelAndCodeArr.Length; i++)
                    {
                        string[] arrReltn= null;
                        if (NameRelAndCodeArr[i].Contains("!"))
                        {
                            arrReltn = NameRelAndCodeArr[i].Split('!');
                        }
                        else
                        {
                            arrReltn = new string[] { NameRelAndCodeArr[i] };
                        }
                        objGcContRelation = new GcContRelation();
                        objGcContRelation.JurisID = AppGlobal.objCurLogOn.iJurisID;
                        objGcContRelation.GCContactID = objGcContacts.GCContactID;
                        if (arrReltn.Length > 1)
                        {
                            objGcContRelation.Relation = arrReltn[1];
                        }
                        objGcContRelation.RelationDescr = arrReltn[0];
                        objGcContRelation.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                        objGcContRelation.CreatedDttm = System.DateTime.Now;
                        objGcContRelationList.Add(objGcContRelation);
                    }    
                }
            }
            return objGcContRelationList;
        }
        #region ComboBox
        async private void GetContactCodedList()
        {
            try
            {
                BeginAsync(() => GetCodedForContacts());
            }
            catch (Exception ex)
            {
                AlertErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Loads the picker lists by fixed code list IDs. A failure is reported through
        /// AlertErrorToUI.
        /// </summary>
        async void GetCodedForContacts()
        {
            try
            {
                CodedVM objCodedVM = new CodedVM();
                objNameRelationList = new CodedList();
                objNameRelationList = objCodedVM.GetCodeList("3162", AppGlobal.SelectedRegistrationData.JurisID);
                objSuffixList = new CodedList();
                objSuffixList = objCodedVM.GetCodeList("4005", AppGlobal.SelectedRegistrationData.JurisID);
                objStateList = new CodedList();
                objStateList = objCodedVM.GetCodeList("2009", AppGlobal.SelectedRegistrationData.JurisID);
                objPhoenTypeList = new CodedList();
                objPhoenTypeList = objCodedVM.GetCodeList("1082", AppGlobal.SelectedRegistrationData.JurisID);
                // Raises a single refresh after all four lists are loaded. If one fetch fails, the
                // lists before it stay loaded, the later ones are left as they were, and no
                // refresh is raised.
                NotifyUIToRefresh();
            }
            catch (Exception ex)
            {
                AlertErrorToUI(ex.Message);
            }
        }
        #endregion
        #region UI Handling Routines
        /// <summary>
        /// Marshals to the main thread before navigating, because it is called from background
        /// work.
        /// </summary>
        public void NavagateUI()
        {
            InvokeOnMainThread(() =>
            {
                // Display main page
                _navigationService.Navigate<ContactsViewModel>();
            });
        }
        /// <summary>
        /// Raises evtInsertFinished, the same event as NotifyEventFinishToUI. evtInsertStarted is
        /// raised only by DoXmit.
        /// </summary>
        public void NotifyEventStartToUI()
        {
            InvokeOnMainThread(() =>
            {
                if (evtInsertFinished != null) evtInsertFinished();
            });
        }
        public void NotifyEventFinishToUI()
        {
            InvokeOnMainThread(() =>
            {
                // Notify event finished
                if (evtInsertFinished != null) evtInsertFinished();
            });
        }
        public void NotifyUIToRefresh()
        {
            InvokeOnMainThread(() =>
            {
                // Notify UI to Refresh
                if (evtDataLoaded != null) evtDataLoaded();
            });
        }
        /// <summary>
        /// The parameter has the same name as the field, so the field is set through this. The text
        /// is stored and logged at once, while the event fires later on the main thread. An error
        /// reported in between would replace the text the handler reads.
        /// </summary>
        public void AlertErrorToUI(String ErrorMsg)
        {
            this.ErrorMsg = ErrorMsg;
            Debug(ErrorMsg);
            InvokeOnMainThread(() =>
            {
                // Notify Error Received
                if (evtErrorReceived != null) evtErrorReceived();
            });
        }
        #endregion
        #region Debug Routines
        /// <summary>
        /// Writes under the "AddContact" tag. If debug logging throws, the exception is logged as
        /// an error instead of reaching the caller.
        /// </summary>
        public void Debug(String Info)
        {
            try
            {
                Belrinia.Global.Device.State.ZENDATROLog.Debug("AddContact", Info);
            }
            catch (Exception e)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(e);
            }
        }
        #endregion

        #endregion
    }
}
