/*
 * A view model for a form that adds a new alarm record to the selected registration, or edits an
 * existing one. The view drives it through commands. DoChkIsEditAlarm loads the record named by
 * AppGlobal.EditSystemID when AppGlobal.IsEditSystem is set, DoXmit checks the form and saves
 * through InsAlarmBL, and GetAlarmCodedList fetches a coded list for CodedValue. Slow work is
 * handed to BeginAsync, and results reach the view only through events that take no arguments,
 * with status or error text left in ErrorMsg. Edit mode is shared with other screens through
 * AppGlobal: a successful save clears it and then moves to SystemsViewModel.
 */
using System;
using MvvmCross.ViewModels;
using MvvmCross.Navigation;
using MvvmCross.Commands;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.BL;
using static Belrinia.Global.Device.State;

namespace RemoteInspection.VM
{
    /// <summary>
    /// The bindable properties hold the working copy of the alarm: LoadAlarm copies a stored record
    /// into them, and CreateNewAlarm copies them back out into an InsAlarm.
    /// </summary>
    public class AddAlarmsViewModel : BaseViewModel
    {
        private readonly IMvxNavigationService _navigationService;
        public AddAlarmsViewModel()
        {
            // The navigation service comes from the MvvmCross container, so it must be registered
            // before this view model is built.
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            // The name is copied once, at construction, so later changes to
            // AppGlobal.InstanceDBName are not picked up here.
            this.InstanceDBName = AppGlobal.InstanceDBName;
        }

        #region Events

        /// <summary>
        /// The events pass no data, so a handler must read ErrorMsg or AlarmCodedList from this
        /// view model when it is called.
        /// </summary>
        public event BelriniaNotification evtLoadAlarmStarted;
        public event BelriniaNotification evtLoadAlarmFinished;

        public event BelriniaNotification evtAddAlarmStarted;
        public event BelriniaNotification evtAddAlarmFinished;

        public event BelriniaNotification evtAlarmError;

        public event BelriniaNotification evtNotifyCodedList;
        #endregion Events

        #region Commands

        /// <summary>
        /// Each read of a command property builds a new MvxCommand with no CanExecute check, so the
        /// view can fire it at any time.
        /// </summary>
        public IMvxCommand cmdXmitClicked
        {
            get { return new MvxCommand(DoXmit);  }
        }

        public IMvxCommand cmdCancelClicked
        {
            get { return new MvxCommand(DoCancel); }
        }

        public IMvxCommand cmdIsEditAlarm
        {
            get { return new MvxCommand(DoChkIsEditAlarm); }
        }

        public IMvxCommand cmdGetCodedList
        {
            get { return new MvxCommand(GetAlarmCodedList); }
        }

        #endregion

        /// <summary>
        /// The view sets this key before it runs cmdGetCodedList, and CodedAlarm passes it to
        /// GetCodeList. RemoveWSEvents resets it to empty.
        /// </summary>
        public string CodedValue = string.Empty;
        public CodedList AlarmCodedList;

        /// <summary>
        /// This holds progress text as well as errors, and each notify method overwrites it before
        /// raising its event.
        /// </summary>
        public string ErrorMsg;
        /// <summary>
        /// AlarmAlert, GetSquenceNbr and FnEditAlarm all replace this shared field and then set it
        /// to null, so it holds an object only while one of them is running.
        /// </summary>
        public InsAlarmBL objInsAlarmBL;
        /// <summary>
        /// This is the record loaded by FnEditAlarm. In edit mode, CreateNewAlarm changes this same
        /// object in place instead of building a new one.
        /// </summary>
        public InsAlarm EditInsAlarm;

        private String _InstanceDBName;

        private String _AlarmTypeCode;
        private String _AlarmTypeDesc;

        private String _SupervisionTypeCode;
        private String _SupervisionTypeDesc;

        private Int64 _CompanyID;
        private String _AlarmCompanyCode;
        private String _AlarmCompanyDesc;

        private String _MainPanelLocation;
        private Int16 _IsAnnunciator;
        private Int16 _IsDeviceDB;
        private String _Location;
        private String _CoverageArea;
        private String _Notes;
        /// <summary>
        /// DateTime.MinValue here means no last test date was entered, and DoXmit treats it that
        /// way.
        /// </summary>
        private DateTime _LastTestDate;
        /// <summary>
        /// This is display text, not a date: LoadAlarm formats it, and nothing in this class parses
        /// it back.
        /// </summary>
        private String _NextDueDate;
        /// <summary>
        /// In DoXmit, an IsInspectionReq of 0 removes the need for an inspection cycle and base
        /// month.
        /// </summary>
        private Int16 _IsInspectionReq;
        private Int16 _IsTestRecords;

        #region Inspection Cycle
        private String _InsCycleCode;
        private String _InsCycleDesc;

        private String _InsBaseMonthCode;
        private String _InsBaseMonthDesc;
       
        #endregion

        #region Methods

        #region User Actions

        /// <summary>
        /// The handler checks the form, then hands the save to BeginAsync. Any exception raised
        /// during the check is reported, and edit mode is also cleared.
        /// </summary>
        public async void DoXmit()
        {
            try
            {
                // The single & operators evaluate all three tests, and all three must pass. First,
                // an alarm type is set. Second, either no inspection is required, or both the base
                // month and the cycle are filled. Third, either the cycle is not listed in
                // AppGlobal.CycleReqLstInsDt, or a last test date was entered. Example:
                // IsInspectionReq 1 with a cycle but an empty base month fails the second test.
                if (!string.IsNullOrEmpty(AlarmTypeCode) & (IsInspectionReq == 0 || ((!string.IsNullOrEmpty(InsBaseMonthCode)) && (!string.IsNullOrEmpty(InsCycleCode)))) & (!AppGlobal.CycleReqLstInsDt.Contains(InsCycleCode)  || LastTestDate != DateTime.MinValue))
                {
                    // The start event goes out before the save is handed off, so the view shows
                    // progress first.
                    NotifyAddAlarmStart();
                    BeginAsync(() => AlarmAlert());
                }
                else
                {
                    NotifyErrorToUI("Required entry missing!");
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
                AppGlobal.IsEditSystem = false;
                AppGlobal.EditSystemID = Int64.MinValue;
            }

        }

        /// <summary>
        /// In edit mode, the save is Update when the record's IsDeviceDB is 1 and DeviceUpdate
        /// otherwise. In add mode, it is always DeviceInsert. Because CreateNewAlarm turns any flag
        /// other than 1 into 2, a loaded flag of 0 leads to DeviceUpdate.
        /// </summary>
        private async void AlarmAlert()
        {
            InsAlarm objInsAlarm = CreateNewAlarm();
            // A null result means CreateNewAlarm has already reported the error, so the method
            // stops here without raising the finish event.
            if (objInsAlarm == null)
                return;
            // The business object is created only after CreateNewAlarm returns. In add mode,
            // CreateNewAlarm calls GetSquenceNbr, which sets this shared field to null in its
            // finally block.
            objInsAlarmBL = new InsAlarmBL();
            try
            {
                if (AppGlobal.IsEditSystem)
                {
                    try
                    {
                        if (objInsAlarm.IsDeviceDB == 1)
                        {
                            objInsAlarmBL.Update(objInsAlarm);
                        }
                        else
                        {
                            objInsAlarmBL.DeviceUpdate(objInsAlarm);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The method returns here with AppGlobal.IsEditSystem and EditSystemID
                        // still set, so a later DoXmit saves the same record again.
                        NotifyErrorToUI(ex.Message);
                        return;
                    }
                }
                else
                    try
                    {
                        objInsAlarmBL.DeviceInsert(objInsAlarm);
                    }
                    catch (Exception ex)
                    {
                        NotifyErrorToUI(ex.Message);
                        return;
                    }

                // These resets run only when the Update or Insert above succeeds. If it reports an
                // error, the method returns before the finish event and the navigation to
                // SystemsViewModel. DefaultTab 3 is the tab the systems list opens on.
                AppGlobal.IsEditSystem = false;
                AppGlobal.EditSystemID = Int64.MinValue;
                AppGlobal.DefaultTab = 3;
                // Besides raising the finish event, this call also navigates to SystemsViewModel.
                NotifyAddAlarmFinish();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objInsAlarm = null;
                objInsAlarmBL = null;
            }
        }

        /// <summary>
        /// In edit mode this returns EditInsAlarm with the form values written into it, so the new
        /// InsAlarm made just below is dropped. In add mode it returns a new record. If anything
        /// throws, it reports the error and returns null. Example: if EditInsAlarm is null in edit
        /// mode, the assignment to its AlarmType throws, and the method returns null.
        /// </summary>
        public InsAlarm CreateNewAlarm()
        {
            InsAlarm objInsAlarm = null;
            try
            {
                objInsAlarm = new InsAlarm();
                if (AppGlobal.IsEditSystem)
                {
                    objInsAlarm = this.EditInsAlarm;
                    objInsAlarm.AlarmType = this.AlarmTypeCode;
                    objInsAlarm.AlarmTypeDesc = this.AlarmTypeDesc;

                    objInsAlarm.SuperType = this.SupervisionTypeCode;

                    objInsAlarm.CompanyID = this.CompanyID;

                    objInsAlarm.MainPanel = this.MainPanelLocation;
                    objInsAlarm.IsAnnuc = this.IsAnnunciator;

                    // Edits set ModifiedPFID and mode 'c'. New records instead set CreatedPFID and
                    // mode 'A'.
                    objInsAlarm.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                    objInsAlarm.cMode = 'c';

                    objInsAlarm.AnnucLocation = this.Location;
                    objInsAlarm.CoverageArea = this.CoverageArea;
                    objInsAlarm.Comments = this.Notes;
                    // In edit mode the form's date goes into both LastTestDttm and LastInsDttm.
                    // The add path sets LastTestDttm to DateTime.MinValue.
                    objInsAlarm.LastTestDttm = this.LastTestDate;
                    objInsAlarm.LastInsDttm = this.LastTestDate;
                    objInsAlarm.IsInsReq = this.IsInspectionReq;
                    objInsAlarm.InsCycle = this.InsCycleCode;
                    objInsAlarm.InsCycleDesc = this.InsCycleDesc;
                    // OtherMonth is set only when the cycle code is exactly "5".
                    if (this.InsCycleCode == "5")
                    {
                        objInsAlarm.OtherMonth = this.InsBaseMonthCode;
                    }
                    // An empty base month is stored as Int16.MinValue, which LoadAlarm turns back
                    // into "". Text such as "7" becomes 7. Text that is not a number makes Convert
                    // throw, so the method returns null.
                    objInsAlarm.BaseMonth = String.IsNullOrEmpty(this.InsBaseMonthCode) ? Int16.MinValue: Convert.ToInt16(this.InsBaseMonthCode);
                    // A flag of 1 stays 1, and any other value becomes 2. AlarmAlert uses this
                    // flag to choose between Update and DeviceUpdate.
                    objInsAlarm.IsDeviceDB = objInsAlarm.IsDeviceDB == 1 ? Convert.ToInt16(1) : Convert.ToInt16(2);
                    objInsAlarm.IsTestRecords = this.IsTestRecords;
                }
                else
                {
                    // AppGlobal.SelectedRegistrationData must be set. If it is null, the exception
                    // here makes the method return null.
                    objInsAlarm.RegID = AppGlobal.SelectedRegistration;
                    objInsAlarm.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                    // GetSquenceNbr returns the registration's current number plus one, or 0 after
                    // a failure. A result above 32767 makes Convert.ToInt16 throw, and the method
                    // returns null.
                    objInsAlarm.SeqNo = Convert.ToInt16(GetSquenceNbr());
                    objInsAlarm.AlarmType = this.AlarmTypeCode;

                    objInsAlarm.SuperType = this.SupervisionTypeCode;

                    objInsAlarm.CompanyID = this.CompanyID;
                    objInsAlarm.ACompanyDescr = this.AlarmCompanyDesc;

                    objInsAlarm.MainPanel = this.MainPanelLocation;
                    objInsAlarm.IsAnnuc = this.IsAnnunciator;

                    objInsAlarm.LastTestDttm = DateTime.MinValue;
                    objInsAlarm.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objInsAlarm.cMode = 'A';

                    objInsAlarm.AnnucLocation = this.Location;
                    objInsAlarm.CoverageArea = this.CoverageArea;
                    objInsAlarm.Comments = this.Notes;
                    objInsAlarm.LastInsDttm = this.LastTestDate;
                    objInsAlarm.IsDeleted = 0;

                    objInsAlarm.IsInsReq = this.IsInspectionReq;
                    objInsAlarm.InsCycle = this.InsCycleCode;
                    objInsAlarm.InsCycleDesc = this.InsCycleDesc;
                    if (this.InsCycleCode == "5")
                    {
                        objInsAlarm.OtherMonth = this.InsBaseMonthCode;
                    }
                    objInsAlarm.BaseMonth = string.IsNullOrEmpty(this.InsBaseMonthCode) ? Int16.MinValue : Convert.ToInt16(this.InsBaseMonthCode);

                    // New records are always saved with IsDeviceDB set to 1.
                    objInsAlarm.IsDeviceDB = 1;

                    objInsAlarm.IsTestRecords = this.IsTestRecords;
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
                objInsAlarm = null;
            }

            return objInsAlarm;

        }

        /// <summary>
        /// Cancel does the same as cmdBack: it navigates to SystemsViewModel and leaves the
        /// AppGlobal edit flags unchanged.
        /// </summary>
        public void DoCancel()
        {
            Back();
        }

        /// <summary>
        /// The result is the registration's current sequence number plus one; for example, 4
        /// becomes 5. On failure the error is reported and 0 is returned.
        /// </summary>
        public int GetSquenceNbr()
        {
            int NextSeqNbr = 0;
            objInsAlarmBL = new InsAlarmBL();
            try
            {
                NextSeqNbr = objInsAlarmBL.GetSquenceNo(AppGlobal.SelectedRegistration) + 1;
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objInsAlarmBL = null;
            }

            return NextSeqNbr;

        }

        /// <summary>
        /// This does nothing in add mode. In edit mode, DoXmit depends on it having run first,
        /// because only FnEditAlarm fills EditInsAlarm, and CreateNewAlarm changes that object.
        /// </summary>
        public async void DoChkIsEditAlarm()
        {
            try
            {
                if (AppGlobal.IsEditSystem)
                {
                    try
                    {
                        NotifyAlarmLoadStart();
                        BeginAsync(() => FnEditAlarm());

                    }
                    catch (Exception ex)
                    {
                        NotifyErrorToUI(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }


        }

        /// <summary>
        /// If Select returns null, the form fields keep their old values, but the finish event is
        /// still raised. If Select throws, only the error event is raised.
        /// </summary>
        private async void FnEditAlarm()
        {
            objInsAlarmBL = new InsAlarmBL();
            try
            {
                EditInsAlarm = objInsAlarmBL.Select(AppGlobal.EditSystemID);

                if (EditInsAlarm != null)
                {
                    LoadAlarm(EditInsAlarm);
                }
                NotifyAlarmLoadFinished();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objInsAlarmBL = null;
            }
        }

        /// <summary>
        /// Each value goes through its property setter. Fields flagged as null become "" so that
        /// they clear the form. A stored text longer than a setter's limit is ignored, and that
        /// field keeps its previous value.
        /// </summary>
        public void LoadAlarm(InsAlarm objInsAlarm)
        {
            try
            {
                this.AlarmTypeCode = objInsAlarm.AlarmType;
                this.AlarmTypeDesc = objInsAlarm.TypeDescr;

                this.SupervisionTypeCode = objInsAlarm.SuperType;
                this.SupervisionTypeDesc = objInsAlarm.STypeDescr;

                this.CompanyID = objInsAlarm.CompanyID;
                this.AlarmCompanyCode = objInsAlarm.ACompanyCode;
                this.AlarmCompanyDesc = objInsAlarm.ACompanyDescr;

                this.MainPanelLocation = (objInsAlarm.MainPanelIsNull) ? "" : objInsAlarm.MainPanel;
                this.IsAnnunciator = objInsAlarm.IsAnnuc;
                this.IsDeviceDB = objInsAlarm.IsDeviceDB;

                this.Location = objInsAlarm.AnnucLocation;
                this.CoverageArea = (objInsAlarm.CoverageAreaIsNull) ? "" : objInsAlarm.CoverageArea;
                this.Notes = (objInsAlarm.CommentsIsNull) ? "" : objInsAlarm.Comments;
                this.LastTestDate = objInsAlarm.LastInsDttm;
                this.IsInspectionReq = objInsAlarm.IsInsReq;
                this.InsCycleCode = objInsAlarm.InsCycle;
                this.InsCycleDesc = objInsAlarm.InsCycleDesc;
                // An Int16.MinValue base month becomes ""; any other value becomes its number as
                // text, so 3 becomes "3".
                this.InsBaseMonthCode = (objInsAlarm.BaseMonth == Int16.MinValue) ? "" : objInsAlarm.BaseMonth.ToString();
                this.InsBaseMonthDesc = objInsAlarm.BaseMonthDesc;
                // The next due date is shown as two-digit month, day and year separated by
                // hyphens. DateTime.MinValue is shown as "".
                this.NextDueDate = (objInsAlarm.NextInsDttm != DateTime.MinValue) ? objInsAlarm.NextInsDttm.ToString("MM-dd-yy") : "";
                this.IsTestRecords = objInsAlarm.IsTestRecords;

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// CodedValue must be set before this command runs. CodedAlarm replaces AlarmCodedList and
        /// then raises evtNotifyCodedList.
        /// </summary>
        public async void GetAlarmCodedList()
        {
            try
            {
                BeginAsync(() => CodedAlarm());
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        private async void CodedAlarm()
        {
            CodedVM objCodedVM = new CodedVM();
            try
            {
                this.AlarmCodedList = new CodedList();
                // The lookup is keyed by CodedValue and the selected registration's JurisID, so
                // SelectedRegistrationData must be set.
                this.AlarmCodedList = objCodedVM.GetCodeList(CodedValue, AppGlobal.SelectedRegistrationData.JurisID);

                NotifyCodeListToUI();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objCodedVM = null;
            }
        }
        #endregion


        #region Notification

        /// <summary>
        /// If the error handler itself throws, the new message is only written to the debug log.
        /// </summary>
        public void NotifyErrorToUI(string Msg)
        {
            // The message is stored before the event so the handler can read it. Unlike the add
            // and coded-list events, this event is raised on the calling thread.
            this.ErrorMsg = Msg;
            Debug(Msg);
            try
            {
                if (evtAlarmError != null)
                    evtAlarmError();
            }
            catch (Exception ex)
            {
                Debug(ex.Message);
            }
        }

        /// <summary>
        /// The load events are raised directly on the calling thread, not through
        /// InvokeOnMainThread.
        /// </summary>
        public void NotifyAlarmLoadStart()
        {
            try
            {
                this.ErrorMsg = "Loading alarm in progress...";
                if (evtLoadAlarmStarted != null)
                    evtLoadAlarmStarted();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// ErrorMsg is left unchanged here, so after a load it still reads "Loading alarm in
        /// progress...".
        /// </summary>
        public void NotifyAlarmLoadFinished()
        {
            try
            {
                if (evtLoadAlarmFinished != null)
                    evtLoadAlarmFinished();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        public void NotifyAddAlarmStart()
        {
            try
            {
                this.ErrorMsg = "Adding alarm in progress...";
                // The event is raised through InvokeOnMainThread, so handlers run on the UI thread
                // even when the caller runs elsewhere.
                InvokeOnMainThread(() =>
                {
                    if (evtAddAlarmStarted != null)
                        evtAddAlarmStarted();
                });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        public void NotifyAddAlarmFinish()
        {
            try
            {

                this.ErrorMsg = "Alarm added successfully...";

                InvokeOnMainThread(() =>
                {
                    if (evtAddAlarmFinished != null)
                        evtAddAlarmFinished();
                    // Navigation runs inside the same main-thread callback right after the event,
                    // whether or not a handler is attached.
                    _navigationService.Navigate<SystemsViewModel>();
                });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        void NotifyCodeListToUI()
        {
            try
            {
                // The coded-list event is raised on the main thread, after AlarmCodedList has been
                // replaced.
                InvokeOnMainThread(() =>
                {
                    if (evtNotifyCodedList != null)
                        evtNotifyCodedList();
                });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        #endregion Notification

        public IMvxCommand cmdBack
        {
            get { return new MvxCommand(Back);  }
        }
        /// <summary>
        /// This always opens SystemsViewModel and does not reset AppGlobal.IsEditSystem or
        /// EditSystemID.
        /// </summary>
        void Back()
        {
            try
            {
               _navigationService.Navigate<SystemsViewModel>();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        public void Debug(string Info)
        {
            try
            {
                // Messages are logged under the "AddAlarms" tag. If logging itself throws, the
                // exception is logged as an error.
                ZENDATROLog.Debug("AddAlarms", Info);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        #endregion


        /// <summary>
        /// Used to cleanup all the unwanted events from View Model
        /// </summary>
        public void RemoveWSEvents()
        {
            try
            {
                // Setting the events to null drops the view's handlers, so this view model no
                // longer holds references to the view.
                evtLoadAlarmStarted = null;
                evtLoadAlarmFinished = null;
                evtAddAlarmStarted = null;
                evtAddAlarmFinished = null;
                evtAlarmError = null;
                evtNotifyCodedList = null;
                // State is cleared as well, so a later edit-mode save needs DoChkIsEditAlarm to
                // reload EditInsAlarm.
                AlarmCodedList = null;
                CodedValue = string.Empty;
                ErrorMsg = null;
                objInsAlarmBL = null;
                EditInsAlarm = null;
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }

        }
        #region Property

        public String InstanceDBName
        {
            set
            {
                _InstanceDBName = value;
                // Like most setters here, this one stores the value and then raises
                // PropertyChanged for the bound view.
                RaisePropertyChanged(() => InstanceDBName);
            }

            get
            {
                return _InstanceDBName;
            }
        }

        public String AlarmTypeCode
        {
            set
            {
                _AlarmTypeCode = value;
                RaisePropertyChanged(() => AlarmTypeCode);
            }

            get { return _AlarmTypeCode; }

        }

        public String AlarmTypeDesc
        {
            set
            {
                _AlarmTypeDesc = value;
                RaisePropertyChanged(() => AlarmTypeDesc);
            }

            get { return _AlarmTypeDesc; }

        }

        public String SupervisionTypeCode
        {
            set
            {
                _SupervisionTypeCode = value;
                RaisePropertyChanged(() => SupervisionTypeCode);
            }

            get { return _SupervisionTypeCode; }

        }

        public String SupervisionTypeDesc
        {
            set
            {
                _SupervisionTypeDesc = value;
                RaisePropertyChanged(() => SupervisionTypeDesc);
            }

            get { return _SupervisionTypeDesc; }

        }

        /// <summary>
        /// This setter raises no PropertyChanged, so a bound view is not told when LoadAlarm
        /// changes the company ID.
        /// </summary>
        public Int64 CompanyID
        {
            set
            {
                _CompanyID = value;
            }

            get { return _CompanyID; }
        }

        public String AlarmCompanyCode
        {
            set
            {
                _AlarmCompanyCode = value;
                RaisePropertyChanged(() => AlarmCompanyCode);
            }

            get { return _AlarmCompanyCode; }

        }
        public String AlarmCompanyDesc
        {
            set
            {
                _AlarmCompanyDesc = value;
                RaisePropertyChanged(() => AlarmCompanyDesc);
            }

            get { return _AlarmCompanyDesc; }

        }

        public String MainPanelLocation
        {
            set
            {
                // Null values and values longer than 100 characters are ignored, but the change is
                // still raised. A 101-character entry therefore leaves the previous text in place.
                if (value != null && value.Length <= 100)
                { _MainPanelLocation = value; }
                RaisePropertyChanged(() => MainPanelLocation);
            }

            get { return _MainPanelLocation; }

        }


        public Int16 IsAnnunciator
        {
            set
            {
                _IsAnnunciator = value;
                RaisePropertyChanged(() => IsAnnunciator);
            }

            get { return _IsAnnunciator; }

        }

        /// <summary>
        /// This setter raises no PropertyChanged. CreateNewAlarm reads the flag from EditInsAlarm,
        /// not from this property.
        /// </summary>
        public Int16 IsDeviceDB
        {
            set
            {
                _IsDeviceDB = value;
            }

            get { return _IsDeviceDB; }

        }

        public String Location
        {
            set
            {
                _Location = value;
                RaisePropertyChanged(() => Location);
            }

            get { return _Location; }

        }

        public String CoverageArea
        {
            set
            {
                // Null values and values longer than 100 characters are ignored, but the change is
                // still raised.
                if (value != null && value.Length <= 100)
                { _CoverageArea = value; }

                RaisePropertyChanged(() => CoverageArea);
            }

            get { return _CoverageArea; }

        }

        public String Notes
        {
            set
            {
                // Notes longer than 386 characters, or null, are ignored, and the earlier text is
                // kept.
                if (value != null && value.Length <= 386)
                { _Notes = value; }

                RaisePropertyChanged(() => Notes);
            }

            get { return _Notes; }

        }

        /// <summary>
        /// DateTime.MinValue means no date was entered, and DoXmit's third test checks for it.
        /// </summary>
        public DateTime LastTestDate
        {
            set
            {
                _LastTestDate = value;
                RaisePropertyChanged(() => LastTestDate);
            }

            get { return _LastTestDate; }

        }

        public String NextDueDate
        {
            set
            {
                _NextDueDate = value;
                RaisePropertyChanged(() => NextDueDate);
            }

            get { return _NextDueDate; }

        }

        public Int16 IsInspectionReq
        {
            set
            {
                _IsInspectionReq = value;
                RaisePropertyChanged(() => IsInspectionReq);
            }

            get { return _IsInspectionReq; }

        }

        public Int16 IsTestRecords
        {
            set
            {
                _IsTestRecords = value;
                RaisePropertyChanged(() => IsTestRecords);
            }

            get { return _IsTestRecords; }

        }

        #region Inspection Cycle

        public String InsCycleCode
        {
            set
            {
                _InsCycleCode = value;
                RaisePropertyChanged(() => InsCycleCode);
            }

            get { return _InsCycleCode; }

        }

        public String InsCycleDesc
        {
            set
            {
                _InsCycleDesc = value;
                RaisePropertyChanged(() => InsCycleDesc);
            }

            get { return _InsCycleDesc; }

        }

        /// <summary>
        /// This setter raises no PropertyChanged. The value must be empty or numeric text, because
        /// CreateNewAlarm converts it with Convert.ToInt16.
        /// </summary>
        public String InsBaseMonthCode
        {
            set
            {
                _InsBaseMonthCode = value;
            }

            get { return _InsBaseMonthCode; }

        }

        public String InsBaseMonthDesc
        {
            set
            {
                _InsBaseMonthDesc = value;
                RaisePropertyChanged(() => InsBaseMonthDesc);
            }

            get { return _InsBaseMonthDesc; }

        }
        #endregion

        #endregion

    }
}
