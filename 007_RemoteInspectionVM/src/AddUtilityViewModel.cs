/*
 * Backs a screen that adds a utility entry to the selected registration, or edits one, with
 * AppGlobal.IsEditSystem choosing the mode. In edit mode the view runs cmdIsEditUtility, which
 * loads the record named by AppGlobal.EditSystemID through InsUtilityBL and copies its fields into
 * the bindable properties. cmdXmitClicked then builds an InsUtility from those properties and
 * saves it with Update or DeviceInsert. Slow steps go through BeginAsync, and progress,
 * completion, code-list and error events tell the view to read ErrorMsg or UtilityCodedList.
 * Cancel, back and a successful save all navigate to SystemsViewModel.
 */
#region Imports
using MvvmCross.Commands;
using System;
using System.Linq;
using RemoteInspection.BL;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.ViewModels;
using MvvmCross.Navigation;
#endregion
namespace RemoteInspection.VM
{
    public class AddUtilityViewModel : BaseViewModel
    {
        #region Variable Declaration
        /// <summary>
        /// Resolved once in the constructor from the MvvmCross container and used by Back and
        /// NotifyAddUtilityFinish.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Shared message text that the view reads when an event fires. It holds progress and
        /// success text as well as error text.
        /// </summary>
        public string ErrorMsg;
        public CodedList UtilityCodedList;
        /// <summary>
        /// Code key passed to CodedVM.GetCodeList by CodedUtility. The view sets it before running
        /// cmdGetCodedList.
        /// </summary>
        public string CodedValue = string.Empty;
        /// <summary>
        /// Shared business-layer handle that each operation replaces. GetSquenceNbr sets it to null
        /// when it finishes.
        /// </summary>
        public InsUtilityBL objInsUtilityBL;
        /// <summary>
        /// Record loaded by InsEditUtility. In edit mode CreateNewUtility changes this same object
        /// and returns it for saving.
        /// </summary>
        public InsUtility EditInsUtility;
        private string _InstanceDBName;
        private string _UtilityTypeCode;
        private string _UtilityTypeDesc;
        private long _CompanyID;
        private string _ServiceCompanyCode;
        private string _ServiceCompanyDesc;
        private string _Notes;
        private short _IsDeviceDB;
        #endregion
        #region Event Declaration
        /// <summary>
        /// Parameterless notifications. Most are raised through InvokeOnMainThread, but
        /// evtUtilityError fires on whatever thread calls NotifyErrorToUI.
        /// </summary>
        public event BelriniaNotification evtLoadUtilityStarted;
        public event BelriniaNotification evtLoadUtilityFinished;
        public event BelriniaNotification evtAddUtilityStarted;
        public event BelriniaNotification evtAddUtilityFinished;
        public event BelriniaNotification evtUtilityError;
        public event BelriniaNotification evtNotifyCodedList;
        #endregion
        #region Constructor
        public AddUtilityViewModel()
        {
            // Resolving in the constructor means the service lookup happens when the view model is
            // built, not at the first navigation.
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            this.InstanceDBName = AppGlobal.InstanceDBName;
        }


        #endregion
        #region Properties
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
        public string UtilityTypeCode
        {
            get
            {
                return _UtilityTypeCode;
            }
            set
            {
                _UtilityTypeCode = value;
                RaisePropertyChanged(() => UtilityTypeCode);
            }
        }
        public string UtilityTypeDesc
        {
            get
            {
                return _UtilityTypeDesc;
            }
            set
            {
                _UtilityTypeDesc = value;
                RaisePropertyChanged(() => UtilityTypeDesc);
            }
        }
        /// <summary>
        /// Unlike most of the properties here, the setter raises no change notification. Bindings
        /// see new values only when they re-read the property.
        /// </summary>
        public long CompanyID
        {
            get
            {
                return _CompanyID;
            }
            set
            {
                _CompanyID = value;
            }
        }
        public string ServiceCompanyCode
        {
            get
            {
                return _ServiceCompanyCode;
            }
            set
            {
                _ServiceCompanyCode = value;
                RaisePropertyChanged(() => ServiceCompanyCode);

            }
        }
        public string ServiceCompanyDesc
        {
            get
            {
                return _ServiceCompanyDesc;
            }
            set
            {
                _ServiceCompanyDesc = value;
                RaisePropertyChanged(() => ServiceCompanyDesc);
            }

        }
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                // A null value or one longer than 98 characters is ignored and the old note stays.
                // The change event is still raised, so a bound field snaps back to the kept text.
                if (value != null)
                {
                    if (value.Length <= 98)
                    {
                        _Notes = value;
                    }
                }
                RaisePropertyChanged(() => Notes);
            }
        }
        /// <summary>
        /// Holds the IsDeviceDB value copied from a loaded record. No change event is raised, and
        /// CreateNewUtility works from EditInsUtility's own IsDeviceDB rather than this property.
        /// </summary>
        public short IsDeviceDB
        {
            get
            {
                return _IsDeviceDB;
            }
            set
            {
                _IsDeviceDB = value;
            }
        }
        #endregion
        #region Command Events
        public IMvxCommand cmdXmitClicked
        {
            // Each get builds a new MvxCommand, so no command state carries over between reads.
            // The same holds for the other commands.
            get
            {
                return new MvxCommand(DoXmit);

            }
        }
        public IMvxCommand cmdCancelClicked
        {
            get
            {
                return new MvxCommand(DoCancel);
            }
        }
        public IMvxCommand cmdIsEditUtility
        {
            get
            {
                return new MvxCommand(DoChkIsEditUtility);
            }
        }
        public IMvxCommand cmdGetCodedList
        {
            get
            {
                return new MvxCommand(GetCodedList);
            }
        }
        #endregion
        #region Methods
        public async void DoXmit()
        {
            try
            {
                // Checks only the utility type. A missing company or notes does not stop the save.
                if (!string.IsNullOrEmpty(UtilityTypeCode))
                {

                    NotifyAddUtilityStart();
                    // Exceptions thrown later inside InsertingUtility are not caught by this try
                    // block. InsertingUtility reports its own save failures.
                    BeginAsync(() => InsertingUtility());
                }
                else
                {
                    NotifyErrorToUI("Required entry missing!");
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
                // When this runs, the edit flags are cleared, so a later submit is treated as an
                // add.
                AppGlobal.IsEditSystem = false;
                AppGlobal.EditSystemID = long.MinValue;
            }
        }
        private async void InsertingUtility()
        {
            // The object is built before the business object is created because GetSquenceNbr,
            // called during an add, sets objInsUtilityBL to null. Reversing these lines would
            // leave the field null at DeviceInsert.
            InsUtility objInsUtility = CreateNewUtility();
            if (objInsUtility == null)
            {
                // A null object means CreateNewUtility has already reported the error. Raising the
                // finish event here lets the view end its progress state without navigating.
                InvokeOnMainThread(() => { if (evtAddUtilityFinished != null) { evtAddUtilityFinished(); } });
                return;
            }
            objInsUtilityBL = new InsUtilityBL();
            // AppGlobal.IsEditSystem is read again here, not taken from DoXmit's view, so the mode
            // that counts is the one set when this runs.
            if (AppGlobal.IsEditSystem == true)
            {
                try
                {
                    objInsUtilityBL.Update(objInsUtility);
                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                    // On failure only the finish event fires, and the edit flags stay as they
                    // were, so the user can retry in the same mode.
                    InvokeOnMainThread(() => { if (evtAddUtilityFinished != null) { evtAddUtilityFinished(); } });
                    return;
                }
            }
            else
            {
                try
                {
                    objInsUtilityBL.DeviceInsert(objInsUtility);
                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                    InvokeOnMainThread(() => { if (evtAddUtilityFinished != null) { evtAddUtilityFinished(); } });
                    return;
                }
            }
            // After a successful save the edit state is reset and the default tab is set to 3,
            // so the systems list opens in add mode on that tab.
            objInsUtility = null;
            AppGlobal.IsEditSystem = false;
            AppGlobal.EditSystemID = long.MinValue;
            AppGlobal.DefaultTab = 3;
            // This raises the finish event and navigates to SystemsViewModel. It runs only after
            // the save has completed.
            NotifyAddUtilityFinish();
        }
        public InsUtility CreateNewUtility()
        {
            InsUtility objInsUtility = null;
            try
            {
                if (AppGlobal.IsEditSystem == true)
                {
                    // Edits EditInsUtility in place. If no record was loaded, the
                    // NullReferenceException is caught below and the method returns null.
                    objInsUtility = EditInsUtility;
                    objInsUtility.UtilityType = this.UtilityTypeCode;
                    objInsUtility.CompanyID = this.CompanyID;
                    objInsUtility.Comments = this.Notes;
                    objInsUtility.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                    objInsUtility.ModifiedDttm = DateTime.Now;
                    // cMode marks the record as changed ('C'), while the add path below uses 'A'.
                    objInsUtility.cMode = 'C';
                    // Keeps 1 when the stored value is 1 and turns any other value into 2. For
                    // example 0 becomes 2, 2 stays 2, and 1 stays 1.
                    objInsUtility.IsDeviceDB = objInsUtility.IsDeviceDB != 1 ? Convert.ToInt16(2) : Convert.ToInt16(1);
                }
                else
                {
                    objInsUtility = new InsUtility();
                    objInsUtility.RegID = AppGlobal.SelectedRegistration;
                    objInsUtility.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                    // Takes the next sequence number for the registration. If the stored maximum
                    // is 4, SeqNo is 5. A value above Int16.MaxValue makes Convert.ToInt16 throw,
                    // which is caught below and gives null.
                    objInsUtility.SeqNo = Convert.ToInt16(GetSquenceNbr());
                    // DoXmit already rejects an empty type, so the empty-string fallback matters
                    // only for callers that skip DoXmit.
                    objInsUtility.UtilityType = (UtilityTypeCode == null) ? "" : UtilityTypeCode;
                    objInsUtility.CompanyID = this.CompanyID;
                    objInsUtility.Comments = this.Notes;
                    objInsUtility.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objInsUtility.CreatedDttm = DateTime.Now;
                    objInsUtility.cMode = 'A';
                    objInsUtility.IsDeviceDB = 1;
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
                objInsUtility = null;
            }
            return objInsUtility;
        }
        public void DoCancel()
        {
            // Cancel does not save or clear AppGlobal's edit flags. It just navigates back to the
            // systems list.
            Back();
        }
        public int GetSquenceNbr()
        {
            int SeqNbr = 0;
            try
            {
                objInsUtilityBL = new InsUtilityBL();
                // Adds one to the highest number that GetSquenceNo returns for the selected
                // registration. If the lookup throws, the error is reported and 0 is returned.
                SeqNbr = objInsUtilityBL.GetSquenceNo(AppGlobal.SelectedRegistration) + 1;

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                // Runs on success and on failure, so objInsUtilityBL is always null after this
                // method.
                objInsUtilityBL = null;
            }
            return SeqNbr;
        }
        public async void DoChkIsEditUtility()
        {
            // In add mode nothing is loaded and the fields keep whatever values they already have.
            if (AppGlobal.IsEditSystem)
            {
                try
                {
                    NotifyUtilityLoadStart();
                    // Any exception caught here is discarded without a message. Errors inside
                    // InsEditUtility are reported by that method itself.
                    BeginAsync(() => InsEditUtility());
                }
                catch (Exception ex)
                {

                }

            }
        }
        private async void InsEditUtility()
        {
            objInsUtilityBL = new InsUtilityBL();
            try
            {
                // A null result leaves the fields unchanged, but the load-finished event below
                // still fires.
                EditInsUtility = objInsUtilityBL.Select(AppGlobal.EditSystemID);
                if (EditInsUtility != null)
                {
                    LoadUtility(EditInsUtility);
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            // Raised after success, after a null result and after a caught error alike, so the
            // view always leaves its loading state.
            NotifyUtilityLoadFinished();
        }
        public void LoadUtility(InsUtility objInsUtility)
        {
            try
            {
                this.UtilityTypeCode = objInsUtility.UtilityType;
                // TypeDescr, SCompanyCode and SCompanyDescr fill display-only properties.
                // CreateNewUtility does not write them back.
                this.UtilityTypeDesc = objInsUtility.TypeDescr;
                this.CompanyID = objInsUtility.CompanyID;
                this.ServiceCompanyCode = objInsUtility.SCompanyCode;
                this.ServiceCompanyDesc = objInsUtility.SCompanyDescr;
                // Stored comments longer than 98 characters are rejected by the Notes setter, so
                // Notes keeps its previous value in that case.
                this.Notes = objInsUtility.CommentsIsNull ? "" : objInsUtility.Comments;
                this.IsDeviceDB = objInsUtility.IsDeviceDB;
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        public async void GetCodedList()
        {
            try
            {
                BeginAsync(() => CodedUtility());
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        private async void CodedUtility()
        {
            CodedVM objvm = new CodedVM();
            UtilityCodedList = new CodedList();
            // The returned list replaces UtilityCodedList, and the view reads it after
            // evtNotifyCodedList fires.
            UtilityCodedList = objvm.GetCodeList(CodedValue, AppGlobal.SelectedRegistrationData.JurisID);
            NotifyCodeListToUI();
        }
        private void NotifyCodeListToUI()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtNotifyCodedList != null)
                    {
                        evtNotifyCodedList();
                    }
                }
                    );

            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Sets ErrorMsg and logs it before raising the event, so handlers read the new message.
        /// The event runs on the caller's thread without InvokeOnMainThread.
        /// </summary>
        public void NotifyErrorToUI(string Msg)
        {
            ErrorMsg = Msg;
            Debug(Msg);
            try
            {
                if (evtUtilityError != null)
                {
                    evtUtilityError();
                }

            }
            catch (Exception ex)
            {
            }
        }
        public void NotifyUtilityLoadStart()
        {
            try
            {
                // The progress text is left in ErrorMsg for the view to show while loading.
                this.ErrorMsg = "Loading Utility in progress...";
                InvokeOnMainThread(() =>
                {
                    if (evtLoadUtilityStarted != null)
                    {
                        evtLoadUtilityStarted();
                    }
                }
                    );

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        public void NotifyUtilityLoadFinished()
        {
            try
            {

                InvokeOnMainThread(() =>
                {
                    if (evtLoadUtilityFinished != null)
                    {
                        evtLoadUtilityFinished();
                    }
                }
                    );

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        public void NotifyAddUtilityStart()
        {
            try
            {
                // The progress text is left in ErrorMsg for the view to show while saving.
                this.ErrorMsg = "Adding Utility in progress...";
                InvokeOnMainThread(() =>
                {
                    if (evtAddUtilityStarted != null)
                    {
                        evtAddUtilityStarted();
                    }
                }
                    );

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        public void NotifyAddUtilityFinish()
        {
            try
            {
                // This success text is set once the save has completed.
                this.ErrorMsg = "Utility Added Successfully...";
                InvokeOnMainThread(() =>
                {
                    if (evtAddUtilityFinished != null)
                    {
                        evtAddUtilityFinished();
                    }
                    // Navigation runs inside the same main-thread callback, after the finish
                    // handlers have run.
                    _navigationService.Navigate<SystemsViewModel>();
                }
                    );

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        public IMvxCommand cmdBack
        {
            get
            {
                return new MvxCommand(Back);
            }
        }
        void Back()
        {
            try
            {
                // Back goes to SystemsViewModel rather than closing this view model, and any
                // navigation exception is discarded.
                _navigationService.Navigate<SystemsViewModel>();
            }
            catch (Exception ex)
            {

            }
        }

        public void Debug(String Info)
        {
            try
            {
                // Every message from this screen is logged under the "AddUtility" tag. If that
                // call throws, the exception itself is passed to the error log.
                Belrinia.Global.Device.State.ZENDATROLog.Debug("AddUtility", Info);
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
            }
        }
        #endregion
    }

}
