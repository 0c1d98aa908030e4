/*
 * Drives the screen that adds a hood system to the selected registration or edits an existing one.
 * Views bind to the notifying properties, run the commands, and learn of progress through the
 * parameterless events. Edit mode comes from the static AppGlobal.IsEditSystem and
 * AppGlobal.EditSystemID. DoChkIsEditHoodSystem loads the stored record into EditInsHood and the
 * properties. DoXmit validates the entries, builds an InsHood from the properties, updates or
 * inserts it through InsHoodBL, then clears the edit state and navigates to SystemsViewModel.
 * Picker lists come from GetCodedList, which uses whatever CodedValue the view set before running
 * it.
 */
using System;
using System.Linq;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross;
using MvvmCross.Navigation;
using ZENDATRO.Phoenix.Object.Inspection;
using static Belrinia.Global.Device.State;
using RemoteInspection.WSInterface;
using Belrinia.Global.Device;
using RemoteInspection.BL;

namespace RemoteInspection.VM
{
    public class AddHoodSystemsViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved once from the MvvmCross container in the constructor; Back and
        /// NotifyAddHoodSystemFinish both navigate through it.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Replaced on each CodedHoodSys run; views should read it only after evtNotifyCodedList
        /// fires.
        /// </summary>
        public CodedList CodedList;

        /// <summary>
        /// Holds the text for the next event, both error messages and progress text such as the
        /// loading and saving messages; views read it when an event fires.
        /// </summary>
        public string ErrorMsg;
        /// <summary>
        /// Several methods replace this field, and GetSquenceNbr sets it to null in its finally
        /// block, so no caller can keep an instance across calls.
        /// </summary>
        public InsHoodBL objInsHoodBL;
        /// <summary>
        /// Set by InsEditHoodSys; in edit mode CreateNewHoodSystem changes this same object rather
        /// than a copy and saves it.
        /// </summary>
        public InsHood EditInsHood;

        #region Construtor
        /// <summary>
        /// InstanceDBName is copied from AppGlobal only here, so later changes to AppGlobal are not
        /// reflected in this screen.
        /// </summary>
        public AddHoodSystemsViewModel()
        {
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
            InstanceDBName = AppGlobal.InstanceDBName;
        }

        #endregion

        #region [ Data Members ]

        #region [ Binding Members ]                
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

        private string _HoodSystemTypeCode;
        public string HoodSystemTypeCode
        {
            get { return _HoodSystemTypeCode; }
            set
            {
                _HoodSystemTypeCode = value;
                RaisePropertyChanged(() => HoodSystemTypeCode);
            }
        }

        private string _HoodSystemTypeDesc;
        public string HoodSystemTypeDesc
        {
            get { return _HoodSystemTypeDesc; }
            set
            {
                _HoodSystemTypeDesc = value;
                RaisePropertyChanged(() => HoodSystemTypeDesc);
            }
        }

        private string _Location;
        public string Location
        {
            get { return _Location; }
            set
            {
                // A null value or one longer than 100 characters leaves the old value in place,
                // but the change is still raised so a bound view reads the old text back; typing a
                // 101st character is thereby undone.
                if (value != null)
                {
                    if (value.Length <= 100)
                        _Location = value;
                }
                RaisePropertyChanged(() => Location);
            }
        }

        /// <summary>
        /// Raises no change notification, so a view does not see updates made in code, such as
        /// those from LoadHoodSystem.
        /// </summary>
        private long _CompanyID;
        public long CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
            }
        }

        private string _TestCompanyCode;
        public string TestCompanyCode
        {
            get { return _TestCompanyCode; }
            set
            {
                _TestCompanyCode = value;
                RaisePropertyChanged(() => TestCompanyCode);
            }
        }

        private string _TestCompanyDesc;
        public string TestCompanyDesc
        {
            get { return _TestCompanyDesc; }
            set
            {
                _TestCompanyDesc = value;
                RaisePropertyChanged(() => TestCompanyDesc);
            }
        }

        private string _Notes;
        public string Notes
        {
            get { return _Notes; }
            set
            {
                // Same rule as Location with a 98-character limit: longer or null input is dropped
                // and the old value is re-announced.
                if (value != null)
                {
                    if (value.Length <= 98)
                        _Notes = value;
                }
                RaisePropertyChanged(() => Notes);
            }
        }

        private DateTime _LastTestDate;
        public DateTime LastTestDate
        {
            get
            {
                return _LastTestDate;
            }
            set
            {
                _LastTestDate = value;
                RaisePropertyChanged(() => LastTestDate);
            }
        }

        /// <summary>
        /// Display text only, MM-dd-yy or empty, filled by LoadHoodSystem; CreateNewHoodSystem
        /// never writes it back.
        /// </summary>
        private String _NextDueDate;
        public String NextDueDate
        {
            get
            {
                return _NextDueDate;
            }
            set
            {
                _NextDueDate = value;
                RaisePropertyChanged(() => NextDueDate);
            }
        }

        /// <summary>
        /// Nonzero means inspection is required; DoXmit then insists on both InsCycleCode and
        /// InsBaseMonthCode.
        /// </summary>
        private short _IsInspectionReq;
        public short IsInspectionReq
        {
            get
            {
                return _IsInspectionReq;
            }
            set
            {
                _IsInspectionReq = value;
                RaisePropertyChanged(() => IsInspectionReq);
            }
        }

        private short _IsTestRecords;
        public short IsTestRecords
        {
            get
            {
                return _IsTestRecords;
            }
            set
            {
                _IsTestRecords = value;
                RaisePropertyChanged(() => IsTestRecords);
            }
        }

        private string _InsCycleCode;
        public string InsCycleCode
        {
            get
            {
                return _InsCycleCode;
            }
            set
            {
                _InsCycleCode = value;
                RaisePropertyChanged(() => InsCycleCode);
            }
        }

        private string _InsCycleDesc;
        public string InsCycleDesc
        {
            get
            {
                return _InsCycleDesc;
            }
            set
            {
                _InsCycleDesc = value;
                RaisePropertyChanged(() => InsCycleDesc);
            }
        }

        /// <summary>
        /// Kept as text for binding; CreateNewHoodSystem converts it to a short, so it must be
        /// empty or numeric.
        /// </summary>
        private string _InsBaseMonthCode;
        public string InsBaseMonthCode
        {
            get
            {
                return _InsBaseMonthCode;
            }
            set
            {
                _InsBaseMonthCode = value;
                RaisePropertyChanged(() => InsBaseMonthCode);
            }
        }

        private string _InsBaseMonthDesc;
        public string InsBaseMonthDesc
        {
            get
            {
                return _InsBaseMonthDesc;
            }
            set
            {
                _InsBaseMonthDesc = value;
                RaisePropertyChanged(() => InsBaseMonthDesc);
            }
        }

        /// <summary>
        /// Filled only by LoadHoodSystem; the save path reads IsDeviceDB from the InsHood record
        /// itself, not from this property.
        /// </summary>
        private short _IsDeviceDB;
        public short IsDeviceDB
        {
            get { return _IsDeviceDB; }
            set
            {
                _IsDeviceDB = value;
            }
        }        
        #endregion [ Binding Members ]

        #region [ Commands ]       

        /// <summary>
        /// Expression-bodied, so each read of these properties creates a new MvxCommand instance.
        /// </summary>
        public IMvxCommand cmdXmitClicked => new MvxCommand(DoXmit);
        public IMvxCommand cmdCancelClicked => new MvxCommand(DoCancel);
        public IMvxCommand cmdIsEditHoodSystem => new MvxCommand(DoChkIsEditHoodSystem);
        public IMvxCommand cmdGetCodedList => new MvxCommand(GetCodedList);

        /// <summary>
        /// Set CodedValue before running this, because CodedHoodSys passes it as the list key
        /// together with the jurisdiction of the selected registration.
        /// </summary>
        public async void GetCodedList()
        {
            try
            {
                BeginAsync(() => CodedHoodSys());
            }
            catch (Exception Ex)
            {
                NotifyErrorToUI(Ex.Message);
            }
        }

        /// <summary>
        /// Fetches the list through CodedVM, then raises evtNotifyCodedList on the main thread so
        /// the view can read CodedList.
        /// </summary>
        private async void CodedHoodSys()
        {
            CodedVM objCodedVM = new CodedVM();
            CodedList = new CodedList();

            CodedList = objCodedVM.GetCodeList(CodedValue, AppGlobal.SelectedRegistrationData.JurisID);

            NotifyCodeListToUI();
        }

        /// <summary>
        /// Exceptions from the handler are swallowed here, so a failing handler neither reaches the
        /// caller nor produces an error event.
        /// </summary>
        private void NotifyCodeListToUI()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtNotifyCodedList != null) evtNotifyCodedList();
                });
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Validation rules, checked before anything is saved: Location is required; when
        /// IsInspectionReq is nonzero both cycle and base month are required; and cycles listed in
        /// AppGlobal.CycleReqLstInsDt also need a test date. For example, IsInspectionReq = 1 with
        /// an empty base month gives "Required entry missing!" and no save.
        /// </summary>
        public async void DoXmit()
        {
            try
            {
                // Check if Required fields are empty
                bool IsInspectionEntryValid = true;
                if (IsInspectionReq != 0)
                {
                    if (string.IsNullOrEmpty(InsBaseMonthCode) || string.IsNullOrEmpty(InsCycleCode))
                        IsInspectionEntryValid = false;
                }
                // DateTime.MinValue is the unset default of LastTestDate, so it counts as missing
                // only when the current cycle code is listed in AppGlobal.CycleReqLstInsDt.
                bool IsLastTestDateValid = !AppGlobal.CycleReqLstInsDt.Contains(InsCycleCode) || LastTestDate != DateTime.MinValue;

                if (string.IsNullOrEmpty(Location) || !IsInspectionEntryValid || !IsLastTestDateValid)
                {
                    NotifyErrorToUI("Required entry missing!");
                    return;
                }

                // The start event is raised before the save is handed to BeginAsync, so the view
                // can show progress before any saving runs.
                NotifyAddHoodSystemStart();
                BeginAsync(() => InsertingHoodSys());
            }
            catch (Exception Ex)
            {
                NotifyErrorToUI(Ex.Message);

                // Only this outer catch clears the edit state; the save paths in InsertingHoodSys
                // keep it when a write fails.
                AppGlobal.IsEditSystem = false;
                AppGlobal.EditSystemID = Int64.MinValue;
            }
        }

        private async void InsertingHoodSys()
        {
            InsHood objInsHood;

            objInsHood = CreateNewHoodSystem();
            // CreateNewHoodSystem has already reported the error; the finish event here only
            // closes the progress display, with no navigation and no reset of the edit state.
            if (objInsHood == null)
            {
                InvokeOnMainThread(() => { if (evtAddHoodSystemFinished != null) evtAddHoodSystemFinished(); });
                return;
            }
            // Must come after CreateNewHoodSystem, because for new records that call runs
            // GetSquenceNbr, which sets this field to null.
            objInsHoodBL = new InsHoodBL();

            // Each save path catches its own errors and returns, so a failed write keeps the
            // edit state and the screen; the finish event then only closes the progress.
            if (AppGlobal.IsEditSystem)
            {
                try
                {
                    // CreateNewHoodSystem has already set the value to 1 or 2, so 1 goes to Update
                    // and 2 goes to DeviceUpdate.
                    if (objInsHood.IsDeviceDB == 1)
                    {
                        objInsHoodBL.Update(objInsHood);
                    }
                    else
                    {
                        objInsHoodBL.DeviceUpdate(objInsHood);

                    }
                }
                catch (Exception Ex)
                {
                    NotifyErrorToUI(Ex.Message);
                    InvokeOnMainThread(() => { if (evtAddHoodSystemFinished != null) evtAddHoodSystemFinished(); });
                    return;
                }
            }
            else
            {
                try
                {
                    // New records always go through DeviceInsert, matching the IsDeviceDB = 1 set
                    // for them in CreateNewHoodSystem.
                    objInsHoodBL.DeviceInsert(objInsHood);
                }
                catch (Exception Ex)
                {
                    NotifyErrorToUI(Ex.Message);
                    InvokeOnMainThread(() => { if (evtAddHoodSystemFinished != null) evtAddHoodSystemFinished(); });
                    return;
                }
            }
            objInsHood = null;

            // AppGlobal holds static variables, so the edit state is reset here.
            AppGlobal.IsEditSystem = false;
            AppGlobal.EditSystemID = Int64.MinValue;

            // Set only after a successful save, before navigation, so the systems screen can read
            // it.
            AppGlobal.DefaultTab = 3;

            // Also navigates to SystemsViewModel, inside the same main-thread call that raises the
            // finish event.
            NotifyAddHoodSystemFinish();
        }

        /// <summary>
        /// Copies the bound properties onto an InsHood: the loaded EditInsHood in edit mode, or a
        /// new record with the next sequence number otherwise. Any exception is reported through
        /// NotifyErrorToUI and null is returned, and InsertingHoodSys relies on that null return.
        /// </summary>
        public InsHood CreateNewHoodSystem()
        {
            InsHood objInsHood = null;

            try
            {
                if (AppGlobal.IsEditSystem)
                {
                    // Edit mode changes the record loaded by InsEditHoodSys in place; if that load
                    // found nothing, EditInsHood is null, the next line throws, the catch reports
                    // it and null is returned.
                    objInsHood = EditInsHood;
                    objInsHood.RegID = AppGlobal.SelectedRegistration;
                    objInsHood.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                    objInsHood.HoodType = this.HoodSystemTypeCode;
                    objInsHood.TestDttm = this.LastTestDate;
                    objInsHood.HoodLocation = this.Location;
                    objInsHood.CompanyID = this.CompanyID;
                    objInsHood.Comments = this.Notes;
                    // The creator ID and time are overwritten with the current user and time even
                    // when an existing record is being edited.
                    objInsHood.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objInsHood.CreatedDttm = DateTime.Now;
                    objInsHood.cMode = 'A';
                        objInsHood.IsInsReq = IsInspectionReq;
                        objInsHood.InsCycle = InsCycleCode;
                        objInsHood.InsCycleDesc = InsCycleDesc;
                        // An empty base month is stored as short.MinValue, the same marker
                        // LoadHoodSystem turns back into an empty string; a non-numeric code makes
                        // Convert.ToInt16 throw, the catch below reports it and null is
                        // returned.
                        objInsHood.BaseMonth = string.IsNullOrEmpty(InsBaseMonthCode) ? short.MinValue : Convert.ToInt16(InsBaseMonthCode);
                        // Only cycle code "5" also copies the base month text into OtherMonth; for
                        // other cycles an edited record keeps whatever OtherMonth value it had
                        // when loaded.
                        if (this.InsCycleCode == "5")
                        {
                            objInsHood.OtherMonth = InsBaseMonthCode;
                        }
                        objInsHood.LastInsDttm = LastTestDate;
                   
                    objInsHood.cMode = 'A';
                    objInsHood.IsDeleted = 0;
                    // Any value other than 1, such as 0 or 2, becomes 2, so InsertingHoodSys only
                    // ever sees 1 or 2.
                    if (objInsHood.IsDeviceDB == 1)
                    {
                        objInsHood.IsDeviceDB = Convert.ToInt16(1);
                    }
                    else
                    {
                        objInsHood.IsDeviceDB = Convert.ToInt16(2);
                    }
                    objInsHood.IsTestRecords = this.IsTestRecords;
                }
                else
                {
                    objInsHood = new InsHood();
                    objInsHood.RegID = AppGlobal.SelectedRegistration;
                    objInsHood.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                    // GetSquenceNbr returns the stored number plus one, for example 4 gives 5; if
                    // the lookup failed it reports the error and returns 0. A result above 32767
                    // makes Convert.ToInt16 throw, and the record becomes null.
                    objInsHood.SeqNo = Convert.ToInt16(GetSquenceNbr());
                    objInsHood.HoodType = this.HoodSystemTypeCode;
                    objInsHood.TestDttm = this.LastTestDate;
                    objInsHood.HoodLocation = this.Location;
                    objInsHood.CompanyID = this.CompanyID;
                    objInsHood.Comments = this.Notes;
                    objInsHood.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objInsHood.CreatedDttm = DateTime.Now;
                    objInsHood.cMode = 'A';
                        objInsHood.IsInsReq = IsInspectionReq;
                        objInsHood.InsCycle = InsCycleCode;
                        objInsHood.InsCycleDesc= InsCycleDesc;
                        objInsHood.BaseMonth = string.IsNullOrEmpty(InsBaseMonthCode) ? short.MinValue :  Convert.ToInt16(InsBaseMonthCode);
                        if(this.InsCycleCode == "5")
                        {
                            objInsHood.OtherMonth = InsBaseMonthCode;
                        }
                        objInsHood.LastInsDttm = LastTestDate;
                    
                    objInsHood.cMode = 'A';
                    objInsHood.IsDeleted = 0;
                    objInsHood.IsDeviceDB = 1;
                    objInsHood.IsTestRecords = this.IsTestRecords;
                }
            }
            catch (Exception Ex)
            {
                NotifyErrorToUI(Ex.Message);
                objInsHood = null;
            }

            return objInsHood;
        }

        /// <summary>
        /// Navigates straight back to SystemsViewModel and leaves the AppGlobal edit state as it
        /// is.
        /// </summary>
        public void DoCancel()
        {
            Back();
        }

        /// <summary>
        /// Does nothing in add mode; in edit mode it starts the load. Exceptions raised while
        /// starting are swallowed, so no error event follows from them.
        /// </summary>
        public async void DoChkIsEditHoodSystem()
        {
            try
            {
                if (AppGlobal.IsEditSystem)
                {
                    NotifyHoodSystemLoadStart();
                    BeginAsync(() => InsEditHoodSys());
                }
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// A null result from Select leaves the properties untouched. The finished event is raised
        /// in every case, including after an error, so the view can always close its progress
        /// display.
        /// </summary>
        private async void InsEditHoodSys()
        {
            objInsHoodBL = new InsHoodBL();
            try
            {
                EditInsHood = objInsHoodBL.Select(AppGlobal.EditSystemID);

                if (EditInsHood != null)
                    LoadHoodSystem(EditInsHood);
            }
            catch (Exception Ex)
            {
                NotifyErrorToUI(Ex.Message);
            }
            NotifyHoodSystemLoadFinished();
        }

        /// <summary>
        /// Goes through the property setters, so stored Location or Notes text longer than the
        /// setter limits is dropped and the previous property value stays.
        /// </summary>
        public void LoadHoodSystem(InsHood objInsHood)
        {
            try
            {
                HoodSystemTypeCode = objInsHood.HoodType;
                HoodSystemTypeDesc = objInsHood.TypeDescr;
                this.Location = objInsHood.HoodLocationIsNull ? "" : objInsHood.HoodLocation;
                CompanyID = objInsHood.CompanyID;
                TestCompanyCode = objInsHood.CompanyCodeDesc;
                TestCompanyDesc = objInsHood.CompanyDescr;
                Notes = objInsHood.CommentsIsNull ? "" : objInsHood.Comments;
                LastTestDate = objInsHood.LastInsDttm;
                NextDueDate = objInsHood.NextInsDttm != DateTime.MinValue ? objInsHood.NextInsDttm.ToString("MM-dd-yy") : "";
                IsInspectionReq = objInsHood.IsInsReq;
                InsCycleCode = objInsHood.InsCycle;
                InsCycleDesc = objInsHood.InsCycleDesc;
                // Reverses the short.MinValue marker that CreateNewHoodSystem writes for an empty
                // base month; any other value becomes its digits, for example 7 gives "7".
                InsBaseMonthCode = objInsHood.BaseMonth == Int16.MinValue ? "" : objInsHood.BaseMonth.ToString();
                InsBaseMonthDesc = objInsHood.BaseMonthDesc;
                IsDeviceDB = objInsHood.IsDeviceDB;
                IsTestRecords = objInsHood.IsTestRecords;
            }
            catch (Exception Ex)
            {
                NotifyErrorToUI(Ex.Message);
            }
        }

        /// <summary>
        /// Unlike the other notifications, this raises its event on the calling thread, not through
        /// InvokeOnMainThread. Exceptions thrown by the handler are swallowed.
        /// </summary>
        public void NotifyErrorToUI(String Msg)
        {
            ErrorMsg = Msg;
            Debug(Msg);

            try
            {
                if (evtHoodSystemError != null) evtHoodSystemError();
            }
            catch (Exception Ex)
            {

            }
        }
        /// <summary>
        /// ErrorMsg doubles as progress text here, so a view that shows it on the start event
        /// displays the loading message.
        /// </summary>
        public void NotifyHoodSystemLoadStart()
        {
            try
            {
                ErrorMsg = "Loading HoodSystems in progress...";
                InvokeOnMainThread(() =>
                {
                    if (evtLoadHoodSystemStarted != null) evtLoadHoodSystemStarted();
                });

            }
            catch (Exception Ex)
            {
                NotifyErrorToUI(Ex.Message);
            }

        }

        /// <summary>
        /// Any failure while raising the event is sent to NotifyErrorToUI, which overwrites
        /// ErrorMsg.
        /// </summary>
        public void NotifyHoodSystemLoadFinished()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtLoadHoodSystemFinished != null) evtLoadHoodSystemFinished();
                });

            }
            catch (Exception Ex)
            {
                NotifyErrorToUI(Ex.Message);
            }
        }

        public void NotifyAddHoodSystemStart()
        {
            try
            {
                ErrorMsg = "Adding HoodSystems in progress...";
                InvokeOnMainThread(() =>
                {
                    if (evtAddHoodSystemStarted != null) evtAddHoodSystemStarted();
                });

            }
            catch (Exception Ex)
            {
                NotifyErrorToUI(Ex.Message);
            }
        }

        /// <summary>
        /// Sets the success text, then, on the main thread, raises the finish event before
        /// navigating, so handlers run while this screen is still current.
        /// </summary>
        public void NotifyAddHoodSystemFinish()
        {
            try
            {
                ErrorMsg = "HoodSystems Added Successfully...";
                InvokeOnMainThread(() =>
                {
                    if (evtAddHoodSystemFinished != null) evtAddHoodSystemFinished();
                    _navigationService.Navigate<SystemsViewModel>();
                });

            }
            catch (Exception Ex)
            {
                NotifyErrorToUI(Ex.Message);
            }
        }

        /// <summary>
        /// Returns 0 when the lookup throws, after reporting the error. The finally block clears
        /// objInsHoodBL whether or not the lookup succeeded.
        /// </summary>
        public int GetSquenceNbr()
        {
            int SeqNo = 0;

            try
            {
                objInsHoodBL = new InsHoodBL();
                SeqNo = objInsHoodBL.GetSquenceNo(AppGlobal.SelectedRegistration) + 1;

            }
            catch (Exception Ex)
            {
                NotifyErrorToUI(Ex.Message);
            }
            finally
            {
                objInsHoodBL = null;
            }
            return SeqNo;
        }
        #endregion [ Commands ]
              
        public IMvxCommand cmdBack => new MvxCommand(Back);

        /// <summary>
        /// Navigation errors are swallowed, so a failed navigation leaves the screen with no error
        /// event.
        /// </summary>
        private void Back()
        {
            try
            {
               _navigationService.Navigate<SystemsViewModel>();
            }
            catch (Exception Ex)
            {

            }
        }
        #endregion [ Data Members ]

        #region [ Events ]
        /// <summary>
        /// All handlers are invoked through InvokeOnMainThread except evtHoodSystemError, which
        /// NotifyErrorToUI raises on the calling thread.
        /// </summary>
        public event BelriniaNotification evtLoadHoodSystemStarted;
        public event BelriniaNotification evtLoadHoodSystemFinished;
        public event BelriniaNotification evtAddHoodSystemStarted;
        public event BelriniaNotification evtAddHoodSystemFinished;
        public event BelriniaNotification evtHoodSystemError;

        public event BelriniaNotification evtNotifyCodedList;

        #endregion [ Events ]
        /// <summary>
        /// Key passed to CodedVM.GetCodeList; it stays empty until a view sets it before running
        /// cmdGetCodedList.
        /// </summary>
        public string CodedValue = string.Empty;

        /// <summary>
        /// Writes each message to ZENDATROLog.Debug under a fixed category string; if that call
        /// fails, the exception itself is logged as an error.
        /// </summary>
        public void Debug(String Info)
        {
            try
            {
                ZENDATROLog.Debug("AddElevatorRoom", Info);

            }
            catch (Exception Ex)
            {
                ZENDATROLog.Error(Ex);
            }
        }
    }
}
