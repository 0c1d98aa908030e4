/*
 * Keeps the contacts and phone numbers of the selected registration for one screen. It loads them
 * through GcContactsBL, lets the user add, edit and delete phone numbers, and synchronizes
 * contacts with the remote service. State is shared through AppGlobal: the edit flags, the
 * selected registration and the session. The view model also holds the loaded list, the selected
 * phone row and the web service client, and it tells the view about changes by raising its events
 * on the main thread. A sync runs from DocheckIsContactsModified to a background check for pending
 * local changes. It uploads those changes if there are any, then re-checks the session, downloads,
 * rewrites the local tables and reloads the list. Edit actions depend on DoEditPhoneNbr having set
 * objCurrentPhoneNumber first, and Reset undoes that selection.
 */
using System;
using System.Linq;
using MvvmCross.ViewModels;
using MvvmCross.Commands;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.BL;
using RemoteInspection.WSInterface;
using MvvmCross.Navigation;
using static Belrinia.Global.Device.State;

namespace RemoteInspection.VM
{
    public class ContactsViewModel : BaseViewModel
    {
        #region global variables

        /// <summary>
        /// Resolved from the MvvmCross container in the constructor and used for every screen
        /// change.
        /// </summary>
        readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Most command entry points replace this with a new instance before starting background
        /// work. ResetContacts and InsertGCContactsToDB set it to null in their finally blocks, so
        /// code that runs after them must create a new one before use.
        /// </summary>
        public GcContactsBL objGcContactsBL;
        /// <summary>
        /// The list last loaded for the registration. Its objPhoneNumberList is indexed by
        /// CurrentPhoneNbrIndex, and its RegisteredGCContactID decides whether a new phone number
        /// needs a new contact. Add and delete read it without a null check, so a load must have
        /// run first.
        /// </summary>
        public GcContactsList objGcContactsList;
        /// <summary>
        /// int.MinValue marks "no row selected". DoEditPhoneNbr only acts when the value is 0 or
        /// more, and Reset puts the marker back.
        /// </summary>
        public int CurrentPhoneNbrIndex = int.MinValue;
        /// <summary>
        /// Holds the text that evtErrorReceived handlers read. The sync methods also put progress
        /// text here, such as "Downloading Contacts...", without raising the event.
        /// </summary>
        public string ErrorMessage;
        public PhoneNumber objPhoneNumber;
        /// <summary>
        /// The phone row chosen for editing. DoEditPhoneNbr sets it, CreatePhoneNbrObj and
        /// GetContactsDetails read it, and Reset clears it.
        /// </summary>
        public PhoneNumber objCurrentPhoneNumber;
        public CodedList objPhoenTypeList;
        /// <summary>
        /// The web service client, created lazily by InitializeWSEvents. The upload and download
        /// handlers attach their completion handlers to whichever instance is current.
        /// </summary>
        FireRemoteService objFRS_WSInt;
        /// <summary>
        /// Contacts found by FnUploadingContacts to be pending upload. The main-thread callback and
        /// the session handler read them later, so this value must stay in place until the upload
        /// reply arrives.
        /// </summary>
        GcContactsList objUploadGcContactsList = null;
        PhoneNumberBL objPhoneNumberBL;
        GcContRelationBL objGcContRelationBL;

        #endregion

        #region Constructor
        /// <summary>
        /// Keeps the last downloaded packet in a field so that ContactDetailsToDB, which runs on a
        /// background action, can read it.
        /// </summary>
        InspectionPacket objInspectionPacket = new InspectionPacket();
        /// <summary>
        /// Clears both edit flags so the screen starts in add mode, then copies the header values
        /// from AppGlobal into the bound properties.
        /// </summary>
        public ContactsViewModel() 
        {
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            try
            {
                AppGlobal.IsEditContact = 0;
                AppGlobal.IsEditPhoneNbr = 0;
               
                this.Inspector = AppGlobal.PFName;
                this.InstanceDBName = AppGlobal.InstanceDBName;
                this.FireDeptName = AppGlobal.FireDeptName;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

       
     
        /// <summary>
        /// Reuses an existing client. A new one is built from the service address in AppGlobal only
        /// when the field is null, for example after the upload handler has cleared it.
        /// </summary>
        public void InitializeWSEvents()
        {
            if (objFRS_WSInt == null)
            {
                objFRS_WSInt = new RemoteInspection.WSInterface.FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
            }

        }
        /// <summary>
        /// Only drops the reference. Handlers already attached stay on the old instance.
        /// </summary>
        public void RemoveWSEvents()
        {
            try
            {
                objFRS_WSInt = null;
            }
            catch (Exception)
            {

            }
        }

        #region Properties
        
        string _Inspector;
        /// <summary>
        /// This property and the two that follow raise a change notification on set, so bound
        /// header labels update when the constructor assigns them.
        /// </summary>
        public string Inspector
        {
            get
            {
                return _Inspector;
            }
            set
            {
                _Inspector = value;
                RaisePropertyChanged(() => Inspector);
            }
        }

        

        string _InstanceDBName;
        public string InstanceDBName
        {
            get
            {
                return _InstanceDBName;
            }
            set
            {
                _InstanceDBName = value;
                RaisePropertyChanged(() => InstanceDBName);
            }
        }

        string _FireDeptName;
        public string FireDeptName
        {
            get
            {
                return _FireDeptName;
            }
            set
            {
                _FireDeptName = value;
                RaisePropertyChanged(() => FireDeptName);
            }
        }

        /// <summary>
        /// The setters from here through IsPrimaryContact store the value without raising a change
        /// notification, so the view will not see assignments made in code.
        /// </summary>
        string _ContactName;
        public string ContactName
        {
            get
            {
                return _ContactName;
            }
            set
            {
                _ContactName = value;
            }
        }

        string _Address;
        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                _Address = value;
            }
        }

        string _ContactPhoneNo;
        public string ContactPhoneNo
        {
            get
            {
                return _ContactPhoneNo;
            }
            set
            {
                _ContactPhoneNo = value;
            }
        }

        string _ContactAltPhoneNo;
        public string ContactAltPhoneNo
        {
            get
            {
                return _ContactAltPhoneNo;
            }
            set
            {
                _ContactAltPhoneNo = value;
            }
        }

        string _EnteredDttm;
        public string EnteredDttm
        {
            get
            {
                return _EnteredDttm;
            }
            set
            {
                _EnteredDttm = value;
            }
        }

        short _IsPrimaryContact;
        public short IsPrimaryContact
        {
            get
            {
                return _IsPrimaryContact;
            }
            set
            {
                _IsPrimaryContact = value;
            }
        }

        /// <summary>
        /// Checked in DoAddPhoneNbr, where only a length of exactly 10 characters leads to a save.
        /// </summary>
        string _PhoneNbr;
        public string PhoneNbr
        {
            get
            {
                return _PhoneNbr;
            }
            set
            {
                _PhoneNbr = value;
                RaisePropertyChanged(() => PhoneNbr);
            }
        }

        string _Extn;
        public string Extn
        {
            get
            {
                return _Extn;
            }
            set
            {
                _Extn = value;
                RaisePropertyChanged(() => Extn);
            }
        }

        string _PhoneType;
        public string PhoneType
        {
            get
            {
                return _PhoneType;
            }
            set
            {
                _PhoneType = value;
                RaisePropertyChanged(() => PhoneType);
            }
        }

        /// <summary>
        /// The code value written to PhoneNumber.PhoneType. PhoneType holds the description shown
        /// to the user, and DoEditPhoneNbr fills both from the selected row.
        /// </summary>
        string _PhoneTypeCode;
        public string PhoneTypeCode
        {
            get
            {
                return _PhoneTypeCode;
            }
            set
            {
                _PhoneTypeCode = value;
            }
        }

        /// <summary>
        /// The order number for the next new phone, kept as text. The loaders set it to the last
        /// row's OrderNo plus 1, and CreatePhoneNbrObj converts it with Convert.ToInt16, so it must
        /// hold a number that fits in a short.
        /// </summary>
        string _PhOrder;
        public string PhOrder
        {
            get
            {
                return _PhOrder;
            }
            set
            {
                _PhOrder = value;
                RaisePropertyChanged(() => PhOrder);
            }
        }

        string _PhNotes;
        public string PhNotes
        {
            get
            {
                return _PhNotes;
            }
            set
            {
                _PhNotes = value;
                RaisePropertyChanged(() => PhNotes);
            }
        }

        /// <summary>
        /// Starts at 1, so a new number is saved as active unless the view changes it. Reset does
        /// not restore this value.
        /// </summary>
        short _IsActive = 1;
        public short IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                _IsActive = value;
            }
        }

        short _IsReceiveTxt;
        public short IsReceiveTxt
        {
            get
            {
                return _IsReceiveTxt;
            }
            set
            {
                _IsReceiveTxt = value;
            }
        }
        #endregion

        #region Commands And Methods
        #region CommandGetContactsList
        /// <summary>
        /// Each read of a command property builds a new MvxCommand with no CanExecute check.
        /// </summary>
        public IMvxCommand cmdGetContactsList
        {
            get
            {
                return new MvxCommand(DoGetContactsList);
            }
        }

        public IMvxCommand cmdGetAllContactsList
        {
            get
            {
                return new MvxCommand(DoGetAllContactsList);
            }
        }
        #endregion

        #region CommandAddContacts
        public IMvxCommand cmdAddContactsClicked
        {
            get
            {
                return new MvxCommand(DoAddContacts);
            }
        }

        #endregion

        #region CommandBack
        public IMvxCommand cmdBack
        {
            get
            {
                return new MvxCommand(DoBack);
            }
        }

        public void DoBack()
        {
            _navigationService.Navigate<RegistrationViewModel>();
        }
        #endregion

        #region Command Add Phone Nbr
        public IMvxCommand cmdAddPhoneNbrClicked
        {
            get
            {
                return new MvxCommand(DoAddPhoneNbr);
            }
        }
        /// <summary>
        /// Creates a new business object, then sorts the input by length. For example, "5551234567"
        /// (10 characters) starts ContactsInsertion in the background. An empty value reports
        /// "should not be empty", "555123" reports "should be 10 digits", and any longer value
        /// takes the final branch.
        /// </summary>
        public async void DoAddPhoneNbr()
        {
            try
            {
                objGcContactsBL = new GcContactsBL();
                if (!string.IsNullOrEmpty(PhoneNbr) && PhoneNbr.Length == 10)
                {
                    BeginAsync(() => ContactsInsertion());
                }
                else if (string.IsNullOrEmpty(PhoneNbr))
                {
                    NotifyErrorToUI("Phone number should not be empty!");
                }
                else if (PhoneNbr.Length < 10)
                {
                    NotifyErrorToUI("Phone number should be 10 digits!");
                }
                else
                {
                    NotifyErrorToUI("Phone number already exist!");
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// In edit mode it updates the existing row. Otherwise it finds the contact the phone
        /// belongs to, inserts the phone and stores the returned PhoneID. It then reloads the list
        /// and works out the next order number: for example, rows with OrderNo 1, 2 and 3 give
        /// PhOrder "4", and no rows give "1". Exceptions are logged and shown.
        /// </summary>
        private async void ContactsInsertion()
        {
            objPhoneNumber = this.CreatePhoneNbrObj();

            try
            {
                if (AppGlobal.IsEditPhoneNbr == 1)
                {
                    objGcContactsBL.UpdateDevicePhoneNumber(objPhoneNumber);
                }
                else
                {
                    // A positive RegisteredGCContactID means a contact already exists for this
                    // registration. Otherwise a contact is inserted first and its returned id
                    // becomes the phone's AssocID.
                    if (objGcContactsList.RegisteredGCContactID > 0)
                    {
                        objPhoneNumber.AssocID = objGcContactsList.RegisteredGCContactID;
                    }
                    else
                    {
                        objPhoneNumber.AssocID = objGcContactsBL.InsertContactForReg(this.CreateGcContactObj(), AppGlobal.Is2018);
                    }

                    objPhoneNumber.PhoneID = objGcContactsBL.InsertDevicePhoneNbr(objPhoneNumber);
                }

                // Reset runs before the reload, so the edit flag is already 0 and the next save
                // inserts a new row.
                Reset();


                objGcContactsList = objGcContactsBL.SelectByList(AppGlobal.SelectedRegistrationData.StreetID, AppGlobal.SelectedRegistrationData.Premise, AppGlobal.SelectedRegistrationData.AptNo, AppGlobal.SelectedRegistrationData.RegID, AppGlobal.SelectedRegistrationData.JurisID, AppGlobal.Is2018);
                if (objGcContactsList.objPhoneNumberList != null && objGcContactsList.objPhoneNumberList.Count > 0)
                {
                    PhOrder = (objGcContactsList.objPhoneNumberList[objGcContactsList.objPhoneNumberList.Count - 1].OrderNo + 1).ToString();

                }
                else
                {
                    PhOrder = "1";
                }

                NotifyUIToRefresh();
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                this.NotifyErrorToUI(ex.Message);
            }

        }


        /// <summary>
        /// Returns false and sets ErrorMessage when the PhoneNbr property is non-empty and shorter
        /// than 10 characters. For example, "12345" gives false, while an empty value or one of 10
        /// or more characters gives true.
        /// </summary>
        public bool ValidatePhone(string PhNbr)
        {
            try
            {
                if ((!string.IsNullOrEmpty(PhoneNbr)) && PhoneNbr.Length < 10)
                {
                    ErrorMessage = "Phone number should be 10 digits!";
                    return false;
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
                return false;
            }

            return true;

        }
        #endregion

        #region CommandDeletePhoneNbr
        public IMvxCommand cmdDeletePhoneNbr
        {
            get
            {
                return new MvxCommand(DoDeletePhoneNbr);
            }
        }

        /// <summary>
        /// Only prepares a business object and hands the work to GetContactsDetails on a background
        /// action.
        /// </summary>
        public async void DoDeletePhoneNbr()
        {
            try
            {
                objGcContactsBL = new GcContactsBL();

                BeginAsync(() => GetContactsDetails());
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// A row is deleted only in edit mode, that is after a row was selected. A row with
        /// IsDeviceDB 1 is deleted locally, and any other row is passed to
        /// UpdateServerPhNoForDelete. The list is then reloaded and the order number recomputed,
        /// and the selection is cleared before the view refreshes.
        /// </summary>
        private async void GetContactsDetails()
        {
            try
            {
                if (AppGlobal.IsEditPhoneNbr == 1)
                {
                    if (objCurrentPhoneNumber.IsDeviceDB == 1)
                    {
                        objGcContactsBL.DeletePhoneNumber(objCurrentPhoneNumber.PhoneID, AppGlobal.SelectedRegistrationData.JurisID);
                    }
                    else
                    {
                        objGcContactsBL.UpdateServerPhNoForDelete(objCurrentPhoneNumber.PhoneID, AppGlobal.SelectedRegistrationData.JurisID);
                    }
                }

                objGcContactsList = objGcContactsBL.SelectByList(AppGlobal.SelectedRegistrationData.StreetID, AppGlobal.SelectedRegistrationData.Premise, AppGlobal.SelectedRegistrationData.AptNo, AppGlobal.SelectedRegistrationData.RegID, AppGlobal.SelectedRegistrationData.JurisID, AppGlobal.Is2018);
                if (objGcContactsList.objPhoneNumberList != null && objGcContactsList.objPhoneNumberList.Count > 0)
                {
                    PhOrder = (objGcContactsList.objPhoneNumberList[objGcContactsList.objPhoneNumberList.Count - 1].OrderNo + 1).ToString();

                }
                else
                {
                    PhOrder = "1";

                    // When no phone numbers remain after the reload, the owning contact (found
                    // through the selected row's AssocID) is also removed, using the same
                    // IsDeviceDB 1 versus other split. This branch reads objCurrentPhoneNumber, so
                    // a row must have been selected.
                    if (objCurrentPhoneNumber.IsDeviceDB == 1)
                    {
                        objGcContactsBL.DeleteDeviceContact(objCurrentPhoneNumber.AssocID, AppGlobal.SelectedRegistrationData.JurisID);
                    }
                    else
                    {
                        objGcContactsBL.UpdateServerContactForDelete(objCurrentPhoneNumber.AssocID, AppGlobal.SelectedRegistrationData.JurisID);
                    }

                }
                Reset();
                NotifyUIToRefresh();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }


        #endregion

        #region CommandEditContact
        public IMvxCommand cmdEditContact
        {
            get
            {
                return new MvxCommand(DoEditContact);
            }
        }

        /// <summary>
        /// Sets the global edit flag before navigating. That flag is all this method passes to the
        /// next screen.
        /// </summary>
        public void DoEditContact()
        {
            AppGlobal.IsEditContact = 1;
            _navigationService.Navigate<AddContactViewModel>();
        }

        #endregion

        #region CommandEditPhoneNbr
        public IMvxCommand cmdEditPhoneNbr
        {
            get
            {
                return new MvxCommand(DoEditPhoneNbr);
            }
        }
        /// <summary>
        /// Copies the selected row into the bound fields and raises evtEditContactLoaded so the
        /// view can show them. It does not set AppGlobal.IsEditPhoneNbr, although the save and
        /// delete paths read that flag. An out-of-range index is caught and shown as an error.
        /// </summary>
        public void DoEditPhoneNbr()
        {
            try
            {
                if (CurrentPhoneNbrIndex >= 0)
                {
                    objCurrentPhoneNumber = objGcContactsList.objPhoneNumberList[CurrentPhoneNbrIndex];

                    PhOrder = objCurrentPhoneNumber.OrderNo.ToString();

                    PhNotes = objCurrentPhoneNumber.Notes;
                    PhoneNbr = objCurrentPhoneNumber.PhoneNbr;
                    PhoneType = objCurrentPhoneNumber.PhoneTypeDesc;
                    PhoneTypeCode = objCurrentPhoneNumber.PhoneType;
                    Extn = objCurrentPhoneNumber.Extension;
                    IsActive = objCurrentPhoneNumber.IsActive;
                    NotifyEditToUI();

                }

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        #endregion

        #region Command Down Load Contacts

        public IMvxCommand cmdDownLoadContacts
        {
            get { return new MvxCommand(DocheckIsContactsModified); }
        }

        #endregion

        /// <summary>
        /// In edit mode the selected row object itself is changed and returned, so the entry in
        /// objGcContactsList.objPhoneNumberList changes too. In add mode a new object is filled
        /// from the bound fields and the selected registration. If an exception is thrown, the
        /// catch returns whatever objPhoneNumber held at that moment, which may be null or partly
        /// filled.
        /// </summary>
        public PhoneNumber CreatePhoneNbrObj()
        {
            objPhoneNumber = null;
            try
            {
                if (AppGlobal.IsEditPhoneNbr == 1)
                {
                    objPhoneNumber = objCurrentPhoneNumber;
                    objPhoneNumber.PhoneType = this.PhoneTypeCode;
                    objPhoneNumber.PhoneNbr = this.PhoneNbr;
                    objPhoneNumber.Extension = this.Extn;
                    objPhoneNumber.Notes = this.PhNotes;
                    objPhoneNumber.IsActive = this.IsActive;
                    // An IsDeviceDB value of 1 stays 1, and any other value, for example 0,
                    // becomes 2.
                    if(objPhoneNumber.IsDeviceDB == 1)
                    {
                        objPhoneNumber.IsDeviceDB = 1;
                    }
                    else
                    {
                        objPhoneNumber.IsDeviceDB = 2;
                    }

                }
                else
                {
                    objPhoneNumber = new PhoneNumber();
                    objPhoneNumber.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                    objPhoneNumber.PhoneType = this.PhoneTypeCode;
                    // StreetID is only a first value here. ContactsInsertion overwrites AssocID
                    // with the contact id before inserting in add mode.
                    objPhoneNumber.AssocID = AppGlobal.SelectedRegistrationData.StreetID;
                    objPhoneNumber.PhoneNbr = this.PhoneNbr;
                    objPhoneNumber.Extension = this.Extn;
                    objPhoneNumber.AssocType = "1";
                    objPhoneNumber.CreatedDttm = DateTime.Now;
                    objPhoneNumber.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objPhoneNumber.ProductID = 2;
                    // Throws on text that is not a number or is outside the Int16 range. The catch
                    // then returns the partly filled object.
                    objPhoneNumber.OrderNo = Convert.ToInt16(this.PhOrder);
                    objPhoneNumber.Notes = this.PhNotes;
                    objPhoneNumber.IsActive = this.IsActive;
                    objPhoneNumber.IsRcvTxt = this.IsReceiveTxt;
                    objPhoneNumber.IsDeviceDB = 1;
                }
            }
            catch (Exception)
            {


            }

            return objPhoneNumber;

        }

        /// <summary>
        /// Builds a contact for the selected registration with fixed ProductID, RefType and OrderNo
        /// values. It sets IsDeviceDB to 1, as CreatePhoneNbrObj does for a new phone.
        /// </summary>
        public GcContacts CreateGcContactObj()
        {
            GcContacts objContacts = null;
            try
            {
                objContacts = new GcContacts();
                objContacts.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                objContacts.StreetID = AppGlobal.SelectedRegistrationData.StreetID;
                objContacts.Premise = AppGlobal.SelectedRegistrationData.Premise;
                objContacts.AptNo = AppGlobal.SelectedRegistrationData.AptNo;
                objContacts.ProductID = 2;
                objContacts.RefType = 101;
                objContacts.OrderNo = 0;
                objContacts.RefID = AppGlobal.SelectedRegistrationData.StreetID;
                objContacts.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                objContacts.RegID = AppGlobal.SelectedRegistrationData.RegID;
                objContacts.IsDeviceDB = 1;

            }
            catch (Exception)
            {
            }
            return objContacts;

        }
        /// <summary>
        /// Clears both edit flags so the next screen and the next phone save both start in add
        /// mode.
        /// </summary>
        public void DoAddContacts()
        {
            try
            {
                AppGlobal.IsEditContact = 0;
                AppGlobal.IsEditPhoneNbr = 0;

                _navigationService.Navigate<AddContactViewModel>();
            }
            catch (Exception ex)
            {

            }
        }
        

        /// <summary>
        /// Assigns a new empty list before the load, so views that read objGcContactsList during
        /// loading find an object rather than null. The start event is raised before the background
        /// load begins.
        /// </summary>
        public async void DoGetContactsList()
        {
            try
            {
                objGcContactsBL = new GcContactsBL();
                objGcContactsList = new GcContactsList();
                NotifyUIToRefreshstart();
                BeginAsync(() => GridContacts());
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                NotifyErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// The inner try reports a failed load but keeps going with the empty list assigned in
        /// DoGetContactsList, so the order number is still computed and the refresh event is still
        /// raised. AppGlobal.SelectedRegistration is passed where the save and delete paths pass
        /// SelectedRegistrationData.RegID.
        /// </summary>
        private async void GridContacts()
        {
            try
            {
                try
                {
                    objGcContactsList = objGcContactsBL.SelectByList(AppGlobal.SelectedRegistrationData.StreetID, AppGlobal.SelectedRegistrationData.Premise, AppGlobal.SelectedRegistrationData.AptNo, AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID, AppGlobal.Is2018);
                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                }

                if (objGcContactsList.objPhoneNumberList != null && objGcContactsList.objPhoneNumberList.Count > 0)
                {
                    PhOrder = (objGcContactsList.objPhoneNumberList[objGcContactsList.objPhoneNumberList.Count - 1].OrderNo + 1).ToString();
                }
                else
                {
                    PhOrder = "1";
                }

                NotifyUIToRefresh();
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                NotifyErrorToUI(ex.Message);
            }
        }
        #region CommandGetallContactsList

       

        /// <summary>
        /// Same flow as DoGetContactsList, but it loads through SelectAllByList.
        /// </summary>
        public async void DoGetAllContactsList()
        {
            try
            {
                objGcContactsBL = new GcContactsBL();
                objGcContactsList = new GcContactsList();
                NotifyUIToRefreshstart();
                BeginAsync(() => GridContactsList());
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                NotifyErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// There is no inner try here, so a failed load skips the order number and the refresh
        /// event and only logs and reports the error.
        /// </summary>
        private async void GridContactsList()
        {
            try
            {
                objGcContactsList = objGcContactsBL.SelectAllByList(AppGlobal.SelectedRegistrationData.StreetID, AppGlobal.SelectedRegistrationData.Premise, AppGlobal.SelectedRegistrationData.AptNo, AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID, AppGlobal.Is2018);

                if (objGcContactsList.objPhoneNumberList != null && objGcContactsList.objPhoneNumberList.Count > 0)
                {
                    PhOrder = (objGcContactsList.objPhoneNumberList[objGcContactsList.objPhoneNumberList.Count - 1].OrderNo + 1).ToString();
                }
                else
                {
                    PhOrder = "1";
                }
                NotifyUIToRefresh();
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                NotifyErrorToUI(ex.Message);
            }
        }
        #endregion

        public event BelriniaNotification evtContactsLoadedStart;
        /// <summary>
        /// The message is stored before switching threads, so evtErrorReceived handlers running on
        /// the main thread can read it from ErrorMessage.
        /// </summary>
        public void NotifyErrorToUI(string error)
        {
            try
            {

                this.ErrorMessage = error;
                this.InvokeOnMainThread(() =>
                {
                    if (evtErrorReceived != null)
                    {
                        evtErrorReceived();
                    }

                });
            }
            catch (Exception)
            {

            }
        }

        public event BelriniaNotification evtContactsLoadedEnd;
        public event BelriniaNotification evtContactsLoaded;
        public event BelriniaNotification evtErrorReceived;
        public event BelriniaNotification evtEditContactLoaded;
        /// <summary>
        /// Raises evtContactsLoaded on the main thread. Each loader and each edit path calls this
        /// last, after the list and PhOrder are updated.
        /// </summary>
        public void NotifyUIToRefresh()
        {
            try
            {


                this.InvokeOnMainThread(() =>
                {

                    if (evtContactsLoaded != null)
                    {
                        evtContactsLoaded();
                    }

                });
            }
            catch (Exception)
            {

            }

        }
        /// <summary>
        /// Raised when a load or a sync starts. Its partner, NotifyUIToRefreshend, is raised only
        /// from ContactDetailsToDB.
        /// </summary>
        public void NotifyUIToRefreshstart()
        {
            try
            {


                this.InvokeOnMainThread(() =>
                {

                    if (evtContactsLoadedStart != null)
                    {
                        evtContactsLoadedStart();
                    }

                });
            }
            catch (Exception)
            {

            }

        }
        /// <summary>
        /// Marks the end of a sync once the downloaded rows have been written locally.
        /// </summary>
        public void NotifyUIToRefreshend()
        {
            try
            {


                this.InvokeOnMainThread(() =>
                {

                    if (evtContactsLoadedEnd != null)
                    {
                        evtContactsLoadedEnd();
                    }

                });
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Lets the view move into edit mode after DoEditPhoneNbr has filled the bound fields.
        /// </summary>
        public void NotifyEditToUI()
        {
            try
            {
                this.InvokeOnMainThread(() =>
                {
                    if (evtEditContactLoaded != null)
                    {
                        evtEditContactLoaded();
                    }

                });
            }
            catch (Exception)
            {

            }
        }
        #endregion

        public IMvxCommand cmdStartInsClicked
        {
            get
            {
                return new MvxCommand(DoStartInspection);
            }
        }

        public void DoStartInspection()
        {
            try
            {
                _navigationService.Navigate<SelectInspectionsViewModel>();
            } 
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clears the phone fields and the edit selection, and resets the global edit flag to 0.
        /// PhOrder, IsActive and IsReceiveTxt are left as they were.
        /// </summary>
        public void Reset()
        {
            PhNotes = null;
            PhoneNbr = null;
            Extn = null;
            PhoneType = null;
            PhoneTypeCode = null;
            AppGlobal.IsEditPhoneNbr = 0;
            objCurrentPhoneNumber = null;
            CurrentPhoneNbrIndex = int.MinValue;
        }

        #region Get Phone Type Code
        /// <summary>
        /// Loads the phone type choices from a fixed code list for the current jurisdiction. Any
        /// error is shown.
        /// </summary>
        void GetContactCodedList()
        {
            try
            {
                CodedVM objPhoneCodedVM = new CodedVM();
                objPhoenTypeList = new CodedList();
                objPhoenTypeList = objPhoneCodedVM.GetCodeList("1082", AppGlobal.SelectedRegistrationData.JurisID);

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        #endregion


        /// <summary>
        /// Entry point of the sync. It puts progress text in ErrorMessage, raises the start event
        /// and moves the pending-change check to a background action.
        /// </summary>
        void DocheckIsContactsModified()
        {
            try
            {
                
                ErrorMessage = "synchronizing contacts ...";
                
                NotifyUIToRefreshstart();

                BeginAsync(new Action(FnUploadingContacts));

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Reads pending local contacts in the background, then decides on the main thread. If
        /// there are pending contacts and the network is reachable, it uploads them, and the upload
        /// path ends by downloading. With none pending it downloads directly. Without network it
        /// reports an error in both cases.
        /// </summary>
        private async void FnUploadingContacts()
        {
            try
            {
                
                
                objGcContactsBL = new GcContactsBL();
                objUploadGcContactsList = objGcContactsBL.GetContactsToUpload(AppGlobal.Is2018);

                InvokeOnMainThread(() =>
                {
                    if (objUploadGcContactsList != null && objUploadGcContactsList.Count > 0)
                    {
                        if (AppGlobal.IsNetworkReachable)
                        {
                            UploadContacts();

                        }
                        else
                        {
                            NotifyErrorToUI("Network not reachable !");
                        }

                    }
                    else
                    {
                        if (AppGlobal.IsNetworkReachable)
                        {
                            DoDownloadContacts();

                        }
                        else
                        {
                            NotifyErrorToUI("Network not reachable !");
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }


        }

        #region async call to ES
        /// <summary>
        /// The handler is attached before IsClientSessionActive is called, so a session reply that
        /// arrives at once is still caught.
        /// </summary>
        private void UploadContacts()
        {
            try
            {
                if (objUploadGcContactsList != null && objUploadGcContactsList.Count > 0)
                {
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForUploadContact);

                    AppGlobal._appGlobal.IsClientSessionActive();

                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
                ZENDATROLog.Error(ex);

            }
        }

        #region Upload Contacts

        /// <summary>
        /// The handler detaches itself first, so it runs once per session check. Removing a new
        /// delegate with the same target and method works because delegate equality compares those
        /// two. An active session sends the pending contacts with the session id, and the reply
        /// arrives in HandlefrwsContactUploadCompleted.
        /// </summary>
        private void HandleClientSessionResponseForUploadContact(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForUploadContact);

            if (IsActive)
            {
                try
                {
                    if (objUploadGcContactsList != null && objUploadGcContactsList.Count > 0)
                    {
                        InitializeWSEvents();
                        objFRS_WSInt.frwsContactUploadCompleted += new frwsContactUploadCompletedDelegate(HandlefrwsContactUploadCompleted);
                        objFRS_WSInt.GetDeviceGCContacts(AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName, objUploadGcContactsList);
                    }
                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                    ZENDATROLog.Error(ex);

                }
            }
            else
            {
                // Reads objErr.Message, so an inactive-session reply is expected to carry an
                // exception.
                NotifyErrorToUI(objErr.Message);
            }
        }

        /// <summary>
        /// On success, the returned data replaces the uploaded local rows in the background, and
        /// the download then starts on the main thread. The finally block clears the client, so the
        /// download's InitializeWSEvents builds a new one. The background action does not read
        /// objFRS_WSInt.
        /// </summary>
        private void HandlefrwsContactUploadCompleted(Tuple<bool, Exception, object> args)
        {
            objFRS_WSInt.frwsContactUploadCompleted -= new frwsContactUploadCompletedDelegate(HandlefrwsContactUploadCompleted);
            try
            {
                if (args.Item1 && (args.Item2 == null))
                {
                    BeginAsync(new Action(() => {
                        InspectionGCContactData objInspectionGCContactData = (InspectionGCContactData)args.Item3;
                        ResetContacts(objUploadGcContactsList, objInspectionGCContactData);
                        InvokeOnMainThread(()=>
                        {
                            DoDownloadContacts();
                        });

                    }));
                }
                else
                {
                    // The failure branch also covers a reply with Item1 false and no exception,
                    // where args.Item2 is null.
                    NotifyErrorToUI(args.Item2.Message);
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }

            finally
            {
                objFRS_WSInt = null;
            }
        }

        /// <summary>
        /// Only schedules DoDownloadContacts on the main thread.
        /// </summary>
        private async void UploadContactDetails()
        {

            InvokeOnMainThread(()=>
            {
                DoDownloadContacts();
            });

        }



        /// <summary>
        /// Deletes the given contacts locally, then inserts the returned contacts, phone numbers
        /// and relations, each only when the list has entries. A null data argument, as passed from
        /// ContactDetailsToDB, makes this a delete only. The finally block nulls all three business
        /// object fields, objGcContactsBL included.
        /// </summary>
        public void ResetContacts(GcContactsList objUploadGcContactsList, InspectionGCContactData objInspectionGCContactData)
        {
            try
            {
                objGcContactsBL = new GcContactsBL();
                objPhoneNumberBL = new PhoneNumberBL();
                objGcContRelationBL = new GcContRelationBL();

                // The parameter objUploadGcContactsList hides the field of the same name, so the
                // list deleted here is whichever list the caller passed in.
                objGcContactsBL.Delete(objUploadGcContactsList);
                if (objInspectionGCContactData != null)
                {

                    if (objInspectionGCContactData.ListGcContacts != null && objInspectionGCContactData.ListGcContacts.Count > 0)
                    {
                        objGcContactsBL.InsertByList(objInspectionGCContactData.ListGcContacts, AppGlobal.Is2018);
                    }
                    if (objInspectionGCContactData.ListPhoneNumber != null && objInspectionGCContactData.ListPhoneNumber.Count > 0)
                    {
                        objPhoneNumberBL.InsertByList(objInspectionGCContactData.ListPhoneNumber);
                    }
                    if (objInspectionGCContactData.ListGcContRelation != null && objInspectionGCContactData.ListGcContRelation.Count > 0)
                    {
                        objGcContRelationBL.InsertByList(objInspectionGCContactData.ListGcContRelation);
                    }
                }

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }

            finally
            {
                objInspectionGCContactData = null;
                objPhoneNumberBL = null;
                objGcContRelationBL = null;
                objGcContactsBL = null;
            }
        }
        #endregion
        #endregion

        #region Download Contacts
        /// <summary>
        /// Starts the download half of the sync. As with the upload, the session handler is
        /// attached before the session check is made.
        /// </summary>
        public void DoDownloadContacts()
        {
            try
            {
                ErrorMessage = "Downloading Contacts...";

                AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleSessionActiveForContactDownload);

                AppGlobal._appGlobal.IsClientSessionActive();

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Detaches itself, then requests contacts for AppGlobal.SelectedRegistration and the
        /// logged-on jurisdiction. This differs from the local loads, which use the selected
        /// registration's JurisID.
        /// </summary>
        private void HandleSessionActiveForContactDownload(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleSessionActiveForContactDownload);
            if (IsActive)
            {
                try
                {
                    InitializeWSEvents();
                    objFRS_WSInt.frwsDownloadGcContactsCompleted += new frwsDownloadGcContactsCompletedDelegate(HandlefrwsDownloadGcContactsCompleted);
                    objFRS_WSInt.DownloadGcContacts(AppGlobal.SelectedRegistration, AppGlobal.objCurLogOn.iJurisID, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID);

                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                }
            }
            else
            {
                NotifyErrorToUI(objErr.Message);

            }
        }

        #region async response from ES

        /// <summary>
        /// Stores the packet in the field. Writing to the database starts only when the packet
        /// holds at least one contact; otherwise "Contacts not available" is shown. The client is
        /// not cleared here, so a later InitializeWSEvents reuses it.
        /// </summary>
        private void HandlefrwsDownloadGcContactsCompleted(Tuple<bool, Exception, object> args)
        {
            try
            {
                objFRS_WSInt.frwsDownloadGcContactsCompleted -= new frwsDownloadGcContactsCompletedDelegate(HandlefrwsDownloadGcContactsCompleted);

                if (args.Item1 && (args.Item2 == null))
                {
                    
                    objInspectionPacket = (InspectionPacket)args.Item3;
                    if (objInspectionPacket != null && objInspectionPacket.ListGcContacts != null && objInspectionPacket.ListGcContacts.Count > 0)
                    {
                        BeginAsync(new Action(() => {

                            ContactDetailsToDB();
                        }));

                    }
                    else
                    {
                        NotifyErrorToUI("Contacts not available");
                    }

                }
                else
                {
                    NotifyErrorToUI(args.Item2.Message);
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// First deletes the local rows for the downloaded contacts, then writes the whole packet
        /// and raises the end event. Executing cmdGetContactsList then reloads the list with a new
        /// business object, which is needed because ResetContacts and InsertGCContactsToDB leave
        /// objGcContactsBL null.
        /// </summary>
        private async void ContactDetailsToDB()
        {

            ResetContacts(objInspectionPacket.ListGcContacts, null);
            InsertGCContactsToDB(objInspectionPacket);
            NotifyUIToRefreshend();
            cmdGetContactsList.Execute();
        }
        /// <summary>
        /// Each of the three lists is written in its own try, so a failure in one is shown and the
        /// others are still written. Each list is set to null on the packet after its write, so
        /// calling this again with the same packet writes nothing.
        /// </summary>
        public void InsertGCContactsToDB(InspectionPacket objInspectionPacket)
        {

            try
            {
                if (objInspectionPacket.ListGcContacts != null && objInspectionPacket.ListGcContacts.Count > 0)
                {
                    objGcContactsBL = new GcContactsBL();
                    try
                    {
                        objGcContactsBL.InsertByList(objInspectionPacket.ListGcContacts, AppGlobal.Is2018);
                    }
                    catch (Exception ex)
                    {
                        NotifyErrorToUI(ex.Message);
                    }
                    finally
                    {
                        objGcContactsBL = null;
                        // When called from ContactDetailsToDB the argument is the same object as
                        // the field objInspectionPacket, so the field loses its lists too.
                        objInspectionPacket.ListGcContacts = null;
                    }
                }
                if (objInspectionPacket.ListPhoneNumber != null && objInspectionPacket.ListPhoneNumber.Count > 0)
                {
                    PhoneNumberBL objPhoneNumberBL = new PhoneNumberBL();
                    try
                    {
                        objPhoneNumberBL.InsertByList(objInspectionPacket.ListPhoneNumber);
                    }
                    catch (Exception ex)
                    {
                        NotifyErrorToUI(ex.Message);
                    }
                    finally
                    {
                        objPhoneNumberBL = null;
                        objInspectionPacket.ListPhoneNumber = null;
                    }
                }
                if (objInspectionPacket.ListGcContRelation != null && objInspectionPacket.ListGcContRelation.Count > 0)
                {
                    // This local hides the objGcContRelationBL field, which stays unchanged here.
                    // The PhoneNumberBL local above does the same with its field.
                    GcContRelationBL objGcContRelationBL = new GcContRelationBL();
                    try
                    {
                        objGcContRelationBL.InsertByList(objInspectionPacket.ListGcContRelation);

                    }
                    catch (Exception ex)
                    {
                        NotifyErrorToUI(ex.Message);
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

            }
        }
        #endregion
        #endregion
    }
}
