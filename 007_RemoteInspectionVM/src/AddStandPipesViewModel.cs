/*
 * Drives a form that adds a new standpipe record or edits an existing one for the selected
 * registration. In edit mode DoChkIsEditStandpipe must run first: it loads the record named by
 * AppGlobal.EditSystemID into EditInsStandpipe and copies its fields into the bound properties.
 * DoXmit validates those properties. InsertingStandPipes then uses CreateNewStandpipe to turn them
 * back into an InsStandpipe and saves it through InsStandpipeBL. Slow work runs through
 * BeginAsync, and progress, errors and code-list results reach the view as argument-less events,
 * with message text left in ErrorMsg. AppGlobal.IsEditSystem selects edit versus add throughout
 * and is cleared after a successful save.
 */
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross;

using MvvmCross.Commands;
using MvvmCross.Navigation;
using static Belrinia.Global.Device.State;
using RemoteInspection.BL;
using RemoteInspection.VM;
using System;

namespace RemoteInspection.VM
{
    public class AddStandPipesViewModel : BaseViewModel
    {
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// The view reads this when a status or error event fires. NotifyErrorToUI and the
        /// load-start, add-start and add-finish notifiers set it before raising their events, since
        /// the events carry no arguments.
        /// </summary>
        public string ErrorMsg;
        /// <summary>
        /// Filled by CodedStandPipes with the lookup entries for CodedValue; the view reads it when
        /// evtNotifyCodedList fires.
        /// </summary>
        public CodedList CodedList;        
        /// <summary>
        /// Shared business-layer handle that several methods replace with a new instance and that
        /// GetSquenceNbr sets to null when done, so each user creates it afresh right before use.
        /// </summary>
        public InsStandpipeBL objInsStandpipeBL;
        /// <summary>
        /// The record loaded in edit mode. CreateNewStandpipe writes the form values back into this
        /// same object, so it must be loaded before a save in edit mode.
        /// </summary>
        public InsStandpipe EditInsStandpipe;

        private string _InstanceDBName;
        private string _FireDeptConnection;
        private string _HoseConnection;
        private string _MinOPPressureCode;
        private string _MinOPPressureDesc;
        private string _ThreadTypeCode;
        private string _ThreadTypeDesc;
        private string _StandpipeTypeCode;
        private string _StandpipeTypeDesc;
        private string _SuperType;
        private string _SuperTypeDesc;
        private string _SystemClassCode;
        private string _SystemClassDesc;
        private string _PressureReducerValveLoc;
        /// <summary>
        /// The Is* shorts are stored exactly as given; DoXmit treats IsInspectionReq as set
        /// whenever it is nonzero.
        /// </summary>
        private short _IsBackFlowPreven;
        private short _IsPressureReducer;
        private short _IsPressureReducerValve;
        /// <summary>
        /// DateTime.MinValue, the default, counts as no test date in DoXmit.
        /// </summary>
        private DateTime _LastTestDate;
        /// <summary>
        /// Display-only text built in LoadStandpipe; CreateNewStandpipe never writes it back to the
        /// record.
        /// </summary>
        private string _NextDueDate;
        private short _IsInspectionReq;
        private string _InsCycleCode;
        private string _InsCycleDesc;
        private string _InsBaseMonthCode;
        private string _InsBaseMonthDesc;
        private short _IsDeviceDB;
        private short _IsTestRecords;
        private short _IsFDCConnection;

        public AddStandPipesViewModel()
        {
            // Resolves the navigation service from the MvvmCross container and copies the instance
            // database name once, so later changes to AppGlobal.InstanceDBName are not seen here.
            _navigationService = Mvx.Resolve<IMvxNavigationService>();

            InstanceDBName = AppGlobal.InstanceDBName;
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
        public string FireDeptConnection
        {
            get { return _FireDeptConnection; }
            set
            {
                _FireDeptConnection = value;
                RaisePropertyChanged(() => FireDeptConnection);
            }
        }
        public string HoseConnection
        {
            get { return _HoseConnection; }
            set
            {
                // A null value, or one longer than 100 characters, is dropped and the previous
                // value kept; for example, a 101-character entry leaves the old text in place. The
                // change event still fires, so a bound view reads the kept value back.
                if (value != null)
                {
                    if (value.Length <= 100)
                    {
                        _HoseConnection = value;
                    }
                }
                RaisePropertyChanged(() => HoseConnection);
            }
        }  
        public string MinOPPressureCode
        {
            get { return _MinOPPressureCode; }
            set
            {
                _MinOPPressureCode = value;
                RaisePropertyChanged(() => MinOPPressureCode);
            }
        }
        public string MinOPPressureDesc
        {
            get { return _MinOPPressureDesc; }
            set
            {
                _MinOPPressureDesc = value;
                RaisePropertyChanged(() => MinOPPressureDesc);
            }
        }
        public string ThreadTypeCode
        {
            get { return _ThreadTypeCode; }
            set
            {
                _ThreadTypeCode = value;
                RaisePropertyChanged(() => ThreadTypeCode);
            }
        }
        public string ThreadTypeDesc
        {
            get { return _ThreadTypeDesc; }
            set
            {
                _ThreadTypeDesc = value;
                RaisePropertyChanged(() => ThreadTypeDesc);
            }
        }
        public string StandpipeTypeCode
        {
            get { return _StandpipeTypeCode; }
            set
            {
                _StandpipeTypeCode = value;
                RaisePropertyChanged(() => StandpipeTypeCode);
            }
        }
        public string StandpipeTypeDesc
        {
            get { return _StandpipeTypeDesc; }
            set
            {
                _StandpipeTypeDesc = value;
                RaisePropertyChanged(() => StandpipeTypeDesc);
            }
        }
        public string SuperType
        {
            get { return _SuperType; }
            set
            {
                _SuperType = value;
                RaisePropertyChanged(() => SuperType);
            }
        }
        public string SuperTypeDesc
        {
            get { return _SuperTypeDesc; }
            set
            {
                _SuperTypeDesc = value;
                RaisePropertyChanged(() => SuperTypeDesc);
            }
        }
        public string SystemClassCode
        {
            get { return _SystemClassCode; }
            set
            {
                _SystemClassCode = value;
                RaisePropertyChanged(() => SystemClassCode);
            }
        }
        public string SystemClassDesc
        {
            get { return _SystemClassDesc; }
            set
            {
                _SystemClassDesc = value;
                RaisePropertyChanged(() => SystemClassDesc);
            }
        }
        public string PressureReducerValveLoc
        {
            get { return _PressureReducerValveLoc; }
            set
            {
                // Same rule as HoseConnection: null or more than 100 characters is ignored, and
                // the notification still fires.
                if (value != null)
                {
                    if (value.Length <= 100)
                    {
                        _PressureReducerValveLoc = value;
                    }
                }
                RaisePropertyChanged(() => PressureReducerValveLoc);
            }
        }
        public short IsBackFlowPreven
        {
            get { return _IsBackFlowPreven; }
            set
            {
                _IsBackFlowPreven = value;
                RaisePropertyChanged(() => IsBackFlowPreven);
            }
        }
        public short IsPressureReducer
        {
            get { return _IsPressureReducer; }
            set
            {
                _IsPressureReducer = value;
                RaisePropertyChanged(() => IsPressureReducer);
            }
        }
        public short IsPressureReducerValve
        {
            get { return _IsPressureReducerValve; }
            set
            {
                _IsPressureReducerValve = value;
                RaisePropertyChanged(() => IsPressureReducerValve);
            }
        }
        public DateTime LastTestDate
        {
            get { return _LastTestDate; }
            set
            {
                _LastTestDate = value;
                RaisePropertyChanged(() => LastTestDate);
            }
        }
        public string NextDueDate
        {
            get { return _NextDueDate; }
            set
            {
                _NextDueDate = value;
                RaisePropertyChanged(() => NextDueDate);
            }
        }
        public short IsInspectionReq
        {
            get { return _IsInspectionReq; }
            set
            {
                _IsInspectionReq = value;
                RaisePropertyChanged(() => IsInspectionReq);
            }
        }
        public string InsCycleCode
        {
            get { return _InsCycleCode; }
            set
            {
                _InsCycleCode = value;
                RaisePropertyChanged(() => InsCycleCode);
            }
        }
        public string InsCycleDesc
        {
            get { return _InsCycleDesc; }
            set
            {
                _InsCycleDesc = value;
                RaisePropertyChanged(() => InsCycleDesc);
            }
        }
        public string InsBaseMonthCode
        {
            get { return _InsBaseMonthCode; }
            set
            {
                _InsBaseMonthCode = value;
                RaisePropertyChanged(() => InsBaseMonthCode);
            }
        }
        public string InsBaseMonthDesc
        {
            get { return _InsBaseMonthDesc; }
            set
            {
                _InsBaseMonthDesc = value;
                RaisePropertyChanged(() => InsBaseMonthDesc);
            }
        }
        /// <summary>
        /// IsDeviceDB, IsTestRecords and IsFDCConnection raise no change notification; they only
        /// carry the loaded values through to CreateNewStandpipe.
        /// </summary>
        public short IsDeviceDB
        {
            get { return _IsDeviceDB; }
            set
            {
                _IsDeviceDB = value;
            }
        }
        public short IsTestRecords
        {
            get { return _IsTestRecords; }
            set
            {
                _IsTestRecords = value;
            }
        }
        public short IsFDCConnection
        {
            get { return _IsFDCConnection; }
            set
            {
                _IsFDCConnection = value;
            }
        }
        //Form Field Properties
        #region "Form Properties"
        public event BelriniaNotification evtLoadStandpipeStarted;
        /// <summary>
        /// The view subscribes to these. Each fires with no arguments, so a handler reads ErrorMsg
        /// or CodedList for details.
        /// </summary>
        public event BelriniaNotification evtLoadStandpipeFinished;
        public event BelriniaNotification evtAddStandpipeStarted;
        public event BelriniaNotification evtAddStandpipeFinished;
        public event BelriniaNotification evtStandpipeError;
        public event BelriniaNotification evtNotifyCodedList;

        #endregion

        //Buttons
        #region "Form Buttons"
        public IMvxCommand cmdXmitClicked
        {
            // Each read of a command property builds a new MvxCommand wrapping the method.
            get { return new MvxCommand(DoXmit); }
        }
        public IMvxCommand cmdCancelClicked
        {
            get { return new MvxCommand(DoCancel); }
        }

        public IMvxCommand cmdIsEditStandpipe
        {
            get { return new MvxCommand(DoChkIsEditStandpipe); }
        }
        #endregion

        //Services
        #region "Form Services"
        public async void DoXmit()
        {
            try
            {
                // When inspection is required, both a base month and a cycle are needed; for
                // example, IsInspectionReq 1 with a cycle chosen but an empty base month makes
                // this false and the save is refused.
                bool _blnInsReq = true;
                if (IsInspectionReq != 0)
                {
                    if(string.IsNullOrEmpty(InsBaseMonthCode) || string.IsNullOrEmpty(InsCycleCode))
                    {
                        _blnInsReq = false;
                    }
                }

                // Cycles listed in AppGlobal.CycleReqLstInsDt also demand a last test date, so an
                // unset LastTestDate (DateTime.MinValue) fails this check.
                bool _blnLastTest = true;
                if (AppGlobal.CycleReqLstInsDt.Contains(InsCycleCode))
                {
                    _blnLastTest = LastTestDate != DateTime.MinValue ? true : false;
                }
                // Standpipe type code and description are always required. Only when every check
                // passes does the progress start and the save run through BeginAsync.
                if (!string.IsNullOrEmpty(StandpipeTypeCode) && !string.IsNullOrEmpty(StandpipeTypeDesc) && _blnInsReq && _blnLastTest)
                {
                    NotifyAddStandpipeStart();
                    BeginAsync(() => InsertingStandPipes());
                }
                else
                {
                    NotifyErrorToUI("Required entry missing!");
                }
            }
            catch (Exception ex)
            {
                // An exception here leaves edit mode and clears the edit ID, so a later save goes
                // down the insert path.
                NotifyErrorToUI(ex.Message);
                AppGlobal.IsEditSystem = false;
                AppGlobal.EditSystemID = Int64.MinValue;
            }
        }
        /// <summary>
        /// Records whose IsDeviceDB is 1 go through Update, and all others through DeviceUpdate;
        /// new records always go through DeviceInsert. Save errors are reported, and the edit flags
        /// are then kept; the finish event only closes the progress, with no navigation.
        /// </summary>
        private async void InsertingStandPipes()
        {
            // CreateNewStandpipe must come first: for a new record it calls GetSquenceNbr, whose
            // finally sets objInsStandpipeBL to null, so the handle is created only afterwards.
            InsStandpipe lobjInsStandpipe =  CreateNewStandpipe();
            objInsStandpipeBL = new InsStandpipeBL();

            if (AppGlobal.IsEditSystem)
            {
                try
                {
                    if (lobjInsStandpipe.IsDeviceDB == 1)
                    {
                       objInsStandpipeBL.Update(lobjInsStandpipe);
                    }
                    else
                    {
                        objInsStandpipeBL.DeviceUpdate(lobjInsStandpipe);
                    }
                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                    this.InvokeOnMainThread(() => { if (evtAddStandpipeFinished != null) evtAddStandpipeFinished(); });
                    return;
                }
            }
            else
            {
                try
                {
                    objInsStandpipeBL.DeviceInsert(lobjInsStandpipe);
                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                    this.InvokeOnMainThread(() => { if (evtAddStandpipeFinished != null) evtAddStandpipeFinished(); });
                    return;
                }
            }
            // Reached only after a successful save. Edit mode and the edit ID are reset and
            // DefaultTab is set to 3 before the finish notifier navigates to SystemsViewModel.
            lobjInsStandpipe = null;
            AppGlobal.IsEditSystem = false;
            AppGlobal.EditSystemID = Int64.MinValue;
            AppGlobal.DefaultTab = 3;
            NotifyAddStandpipeFinish();
        }
        public InsStandpipe CreateNewStandpipe()
        {
            InsStandpipe lobjNewStandpipe = null;
            try
            {
                // In edit mode the loaded EditInsStandpipe reference is updated in place, so its
                // key fields and any fields not on the form keep their loaded values.
                if (AppGlobal.IsEditSystem)
                {
                    lobjNewStandpipe = EditInsStandpipe;
                    lobjNewStandpipe.FireDept = FireDeptConnection;
                    lobjNewStandpipe.HoseConn = HoseConnection;
                    lobjNewStandpipe.MinOprPres = MinOPPressureCode;
                    lobjNewStandpipe.ThreadType = ThreadTypeCode;
                    lobjNewStandpipe.SystemClass = SystemClassCode;
                    lobjNewStandpipe.StandpipeType = StandpipeTypeCode;
                    lobjNewStandpipe.SuperType = SuperType;
                    lobjNewStandpipe.IsBackFlow = IsBackFlowPreven;
                    lobjNewStandpipe.IsPressure = IsPressureReducer;
                    lobjNewStandpipe.IsValve = IsPressureReducerValve;
                    lobjNewStandpipe.ValveLocation = PressureReducerValveLoc;
                    lobjNewStandpipe.LastInsDttm = LastTestDate;
                    lobjNewStandpipe.IsInsReq = IsInspectionReq;
                    lobjNewStandpipe.InsCycle = InsCycleCode;
                    // An empty base month is stored as the sentinel -32768 (short.MinValue), which
                    // LoadStandpipe maps back to an empty string; for example, "" becomes -32768
                    // and "7" becomes 7. A non-numeric code makes Convert.ToInt16 throw.
                    lobjNewStandpipe.BaseMonth = string.IsNullOrEmpty(InsBaseMonthCode)? (short)(-32768)  : Convert.ToInt16(InsBaseMonthCode);
                    // For any other cycle OtherMonth is left untouched, so in edit mode it keeps
                    // its loaded value.
                    if (InsCycleCode == "5")
                    {
                        lobjNewStandpipe.OtherMonth = InsBaseMonthCode;
                    }
                    lobjNewStandpipe.IsDeleted = 0;

                    // A loaded IsDeviceDB of 1 stays 1, and any other value, such as 0 or 2,
                    // becomes 2; InsertingStandPipes routes on this value.
                    lobjNewStandpipe.IsDeviceDB = lobjNewStandpipe.IsDeviceDB != 1  ? Convert.ToInt16(2) : Convert.ToInt16(1);                   
                    lobjNewStandpipe.IsTestRecords = IsTestRecords;
                    lobjNewStandpipe.IsFDCConnection = IsFDCConnection;
                }
                else
                {
                    // New records take the selected registration and its jurisdiction, the next
                    // sequence number, the current user, the current time and mode 'A'.
                    lobjNewStandpipe = new InsStandpipe();
                    lobjNewStandpipe.RegID = AppGlobal.SelectedRegistration;
                    lobjNewStandpipe.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                    // GetSquenceNbr returns 0 if its lookup fails, and Convert.ToInt16 throws for
                    // any number above 32767.
                    lobjNewStandpipe.SeqNo = Convert.ToInt16(GetSquenceNbr());
                    lobjNewStandpipe.FireDept = FireDeptConnection;
                    lobjNewStandpipe.HoseConn = HoseConnection;
                    lobjNewStandpipe.MinOprPres = MinOPPressureCode;
                    lobjNewStandpipe.ThreadType = ThreadTypeCode;
                    lobjNewStandpipe.SystemClass = SystemClassCode;
                    lobjNewStandpipe.StandpipeType = StandpipeTypeCode;
                    lobjNewStandpipe.SuperType = SuperType;
                    lobjNewStandpipe.IsBackFlow = IsBackFlowPreven;
                    lobjNewStandpipe.IsPressure = IsPressureReducer;
                    lobjNewStandpipe.IsValve = IsPressureReducerValve;
                    lobjNewStandpipe.ValveLocation = PressureReducerValveLoc;
                    lobjNewStandpipe.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    lobjNewStandpipe.CreatedDttm = DateTime.Now;
                    lobjNewStandpipe.cMode = 'A';
                    lobjNewStandpipe.LastInsDttm = LastTestDate;
                    lobjNewStandpipe.IsInsReq = IsInspectionReq;
                    lobjNewStandpipe.InsCycle = InsCycleCode;
                    lobjNewStandpipe.BaseMonth = string.IsNullOrEmpty(InsBaseMonthCode) ? (short)(-32768) : Convert.ToInt16(InsBaseMonthCode);
                    if (InsCycleCode == "5")
                    {
                        lobjNewStandpipe.OtherMonth = InsBaseMonthCode;
                    }
                    lobjNewStandpipe.IsDeleted = 0;
                    // New records always start with IsDeviceDB 1, while edits may turn it to 2.
                    lobjNewStandpipe.IsDeviceDB = 1;
                    lobjNewStandpipe.IsTestRecords = IsTestRecords;
                    lobjNewStandpipe.IsFDCConnection = IsFDCConnection;
                    
                }
            }
            catch(Exception ex)
            {
            }
            return lobjNewStandpipe;
        }
        public void DoCancel()
        {
            // Cancel only navigates to SystemsViewModel; unsaved entries and the AppGlobal edit
            // flags are left as they are.
            Back();
        }

        public async void DoChkIsEditStandpipe()
        {
            // Does nothing in add mode. In edit mode the load-start event fires and the record
            // load then runs through BeginAsync.
            if (AppGlobal.IsEditSystem)
            {
               
                try
                {
                    NotifyStandpipeLoadStart();
                    BeginAsync(() => InsEditStandPipes());
                }
                catch (Exception ex)
                {
                }
            }
        }
        private async void InsEditStandPipes()
        {
            try
            {
                objInsStandpipeBL = new InsStandpipeBL();
                // Reads the record whose ID is in AppGlobal.EditSystemID; a null result leaves the
                // form fields as they were.
                EditInsStandpipe = objInsStandpipeBL.Select(AppGlobal.EditSystemID);
                if (EditInsStandpipe != null)
                {
                    LoadStandpipe(EditInsStandpipe);
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            // Raised after success and failure alike, so the load progress always closes.
            NotifyStandpipeLoadFinished();
        }
        public void LoadStandpipe(ZENDATRO.Phoenix.Object.Inspection.InsStandpipe objInsStandpipe)
        {
            try
            {
                FireDeptConnection = objInsStandpipe.FireDept;
                // Null hose text becomes an empty string because the HoseConnection setter ignores
                // null and would otherwise keep a stale value; a stored value over 100 characters
                // is likewise ignored by that setter.
                HoseConnection = objInsStandpipe.HoseConnIsNull ? "" : objInsStandpipe.HoseConn;
                MinOPPressureCode = objInsStandpipe.MinOprPres;
                MinOPPressureDesc = objInsStandpipe.MinOprPresDesc;
                ThreadTypeCode = objInsStandpipe.ThreadType;
                ThreadTypeDesc = objInsStandpipe.ThreadTypeDesc;
                StandpipeTypeCode = objInsStandpipe.StandpipeType;
                StandpipeTypeDesc = objInsStandpipe.StandpipeTypeDesc;
                SuperType = objInsStandpipe.SuperType;
                SuperTypeDesc = objInsStandpipe.SuperTypeDesc;
                SystemClassCode = objInsStandpipe.SystemClass;
                SystemClassDesc = objInsStandpipe.SystemClassDesc;
                PressureReducerValveLoc = objInsStandpipe.ValveLocationIsNull ? "" : objInsStandpipe.ValveLocation;
                IsBackFlowPreven = objInsStandpipe.IsBackFlow;
                IsPressureReducer = objInsStandpipe.IsPressure;
                IsPressureReducerValve = objInsStandpipe.IsValve;

                LastTestDate = objInsStandpipe.LastInsDttm; 
                IsInspectionReq = objInsStandpipe.IsInsReq;
                InsCycleCode = objInsStandpipe.InsCycle;
                InsCycleDesc = objInsStandpipe.InsCycleDesc;
                // The inverse of CreateNewStandpipe: -32768 becomes an empty base month, and for
                // example 3 becomes "3".
                InsBaseMonthCode = (objInsStandpipe.BaseMonth == -32768) ? "" : objInsStandpipe.BaseMonth.ToString();
                InsBaseMonthDesc = objInsStandpipe.BaseMonthDesc;
                IsDeviceDB = objInsStandpipe.IsDeviceDB;
                // An unset next date (DateTime.MinValue) shows as empty; any other date is
                // formatted as two-digit month, day and year joined by dashes.
                NextDueDate = objInsStandpipe.NextInsDttm!=DateTime.MinValue ? objInsStandpipe.NextInsDttm.ToString("MM-dd-yy"):"";
                IsTestRecords = objInsStandpipe.IsTestRecords;
                IsFDCConnection = objInsStandpipe.IsFDCConnection;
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
                // The view sets CodedValue before invoking this; results arrive through CodedList
                // and evtNotifyCodedList.
                BeginAsync(() => CodedStandPipes());
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        private async void CodedStandPipes()
        {
            CodedVM objCodedVM = new CodedVM();
            CodedList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
            // Looks up the codes for CodedValue in the selected registration's jurisdiction
            // through the two-argument CodedVM overload, with no location.
            CodedList = objCodedVM.GetCodeList(CodedValue, AppGlobal.SelectedRegistrationData.JurisID); ;

            NotifyCodeListToUI();
        }
        public IMvxCommand cmdGetCodedList
        {
            get { return new MvxCommand(GetCodedList); }
        }
        /// <summary>
        /// The code category to look up. The view sets it before cmdGetCodedList runs, and it is
        /// empty by default.
        /// </summary>
        public string CodedValue = string.Empty;
        private void NotifyCodeListToUI()
        {
            try
            {
                this.InvokeOnMainThread(() =>
                {
                    if (evtNotifyCodedList != null)
                        evtNotifyCodedList();
                });
            }
            catch (Exception) { }
        }
        public void NotifyErrorToUI(string Msg)
        {
            // ErrorMsg is set before the event so the handler reads this message. Unlike the other
            // notifiers, the event is raised on the calling thread rather than through
            // InvokeOnMainThread.
            ErrorMsg = Msg;
            Debug(Msg);
            try
            {
                if (evtStandpipeError != null)
                    evtStandpipeError();
            }
            catch (Exception) { }
        }

        public void NotifyStandpipeLoadStart()
        {
            try
            {
                // The progress text goes into ErrorMsg for the view to show while the load runs.
                ErrorMsg = "Loading Standpipes in progress...";
                this.InvokeOnMainThread(() =>
                {
                    if (evtLoadStandpipeStarted != null)
                        evtLoadStandpipeStarted();
                });

            }
            catch (Exception ex) { NotifyErrorToUI(ex.Message); }
        }
        public void NotifyStandpipeLoadFinished()
        {
            try
            {
                this.InvokeOnMainThread(() =>
                {
                    if (evtLoadStandpipeFinished != null)
                        evtLoadStandpipeFinished();
                });

            }
            catch (Exception ex) { NotifyErrorToUI(ex.Message); }
        }

        public void NotifyAddStandpipeStart()
        {
            try
            {
                ErrorMsg = "Adding Standpipes in progress...";
                this.InvokeOnMainThread(() =>
                {
                    if (evtAddStandpipeStarted != null)
                        evtAddStandpipeStarted();
                });

            }
            catch (Exception ex) { NotifyErrorToUI(ex.Message); }
        }
        public void NotifyAddStandpipeFinish()
        {
            try
            {
                ErrorMsg = "Standpipes Added Successfully...";
                this.InvokeOnMainThread(() =>
                {
                    if (evtAddStandpipeFinished != null)
                        evtAddStandpipeFinished();
                    // Navigation follows the finish event on the main thread, so the view handles
                    // the event before leaving the form.
                    _navigationService.Navigate<SystemsViewModel>();
                });

            }
            catch (Exception ex) { NotifyErrorToUI(ex.Message); }
        }
        public int GetSquenceNbr()
        {
            int _result = 0;
            try
            {
                objInsStandpipeBL = new InsStandpipeBL();
                // The next sequence number is the stored one for the selected registration plus
                // one; for example, 4 gives 5. On failure the error is reported and the result
                // stays 0.
                _result = objInsStandpipeBL.GetSquenceNo(AppGlobal.SelectedRegistration) + 1;
            }

            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                // Nulls the shared handle whatever happens, which is why InsertingStandPipes
                // creates its own after CreateNewStandpipe.
                objInsStandpipeBL = null;
            }
            return _result;
        }
        public IMvxCommand cmdBack
        {
            get { return new MvxCommand(Back); }
        }
        private void Back()
        {
            try
            {
                _navigationService.Navigate<SystemsViewModel>();
            }
            catch (Exception e)
            { }
        }
        #endregion

        //Other Methods
        #region "Other Methods"
        public void Debug(string Info)
        {
            try
            {
                // Tags every message with "AddStandPipes"; a failure while logging is itself
                // logged as an error instead of propagating.
                ZENDATROLog.Debug("AddStandPipes", Info);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
        #endregion
    }
}
