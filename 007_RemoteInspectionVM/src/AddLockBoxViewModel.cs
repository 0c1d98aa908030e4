/*
 * Backs a screen for adding and editing lockbox records for the selected registration. Form fields
 * are held as bindable properties, and progress and errors are reported through parameterless
 * events. Loading, saving and coded-list fetching each start from a command that hands the work to
 * BeginAsync, and the worker announces completion through InvokeOnMainThread. Edit mode lives in
 * shared AppGlobal state: DoEditLockBox copies a list entry into the fields and objEditInsLockbox,
 * and while AppGlobal.IsEditSystem is set a save updates that entry instead of inserting one.
 * AppGlobal.DBVersion picks the list query and the flag passed to the save calls.
 */
using System;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Commands;
using static Belrinia.Global.Device.State;
using RemoteInspection.BL;
using MvvmCross.Navigation;

namespace RemoteInspection.VM
{
    public class AddLockBoxViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved once in the constructor from the MvvmCross container and used only by Back.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;

        #region class variable declaration
        /// <summary>
        /// The events take no arguments, so handlers read ErrorMsg or the public list fields to
        /// learn what happened.
        /// </summary>
        public event BelriniaNotification evtLoadLockBoxStarted;
        public event BelriniaNotification evtLoadLockBoxFinished;
        public event BelriniaNotification evtAddLockBoxStarted;
        public event BelriniaNotification evtAddLockBoxFinished;
        public event BelriniaNotification evtLockBoxError;
        public event BelriniaNotification evtCodedListLoaded;
        /// <summary>
        /// Recreated by the load, save and sequence methods; GetSquenceNbr and FnLockboxList set it
        /// back to null when they finish.
        /// </summary>
        public RemoteInspection.BL.InsLockboxBL objInsLockboxBL;
        public ZENDATRO.Phoenix.Object.Inspection.InsLockboxList objInsLockboxList;
        
        public ZENDATRO.Phoenix.Object.Inspection.InsLockbox objInsLockbox;        
        /// <summary>
        /// The record chosen by DoEditLockBox; in edit mode CreateNewInsLockBox writes the form
        /// values into this same object rather than a copy.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsLockbox objEditInsLockbox;

        public ZENDATRO.Phoenix.Object.Inspection.CodedList objManufactList;
        public ZENDATRO.Phoenix.Object.Inspection.CodedList objTypefactList;

        private string _InstanceDBName;
        private string _lockBoxLocation;
        private string _lockBoxManufactCode;
        private string _ManufacturerDesc;
        private string _lockBoxType;
        private string _lockBoxTypecode;
        private string _Serial;
        private DateTime _Installeddttm;
        private short _IsAlarm;

        /// <summary>
        /// Set by DoXmit just before the save and passed to DeviceUpdate or DeviceInsert: 1 when
        /// AppGlobal.DBVersion is true, otherwise 0.
        /// </summary>
        private short Is2018;
        #endregion

        #region class properties

        /// <summary>
        /// Starts at int.MinValue, so a view must set it to a real position in objInsLockboxList
        /// before DoEditLockBox runs.
        /// </summary>
        public int CurrentLockBoxIndex = int.MinValue;

        /// <summary>
        /// Holds either the last error text or a status message such as the loading text, depending
        /// on which notifier ran last.
        /// </summary>
        public string ErrorMsg;

        #endregion

        public AddLockBoxViewModel()
        {
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            InstanceDBName = AppGlobal.InstanceDBName;
        }


        /// <summary>
        /// Detaches all subscribers except evtCodedListLoaded and drops the business object and
        /// record references. The coded lists and form fields are left as they are.
        /// </summary>
        public void RemoveWSEvents()
        {
            try
            {
                evtLoadLockBoxStarted = null;
                evtLoadLockBoxFinished = null;
                evtAddLockBoxStarted = null;
                evtAddLockBoxFinished = null;
                evtLockBoxError = null;
                ErrorMsg = null;

                objInsLockboxBL = null;
                objInsLockboxList = null;
                objInsLockbox = null;
                objEditInsLockbox = null;
            }
            catch (Exception e)
            {
                NotifyErrorToUI(e.Message);
            }
        }

        #region GETTER AND SETTER
        public string InstanceDBName
        {
            get => _InstanceDBName;
            set
            {
                _InstanceDBName = value;
                RaisePropertyChanged(() => InstanceDBName);
            }
        }

        public string LockBoxLocation
        {
            get => _lockBoxLocation;
            set
            {
                // A null or over-long value is ignored, but the change is still raised, so a bound
                // control shows the old value again. For example, a 201-character entry leaves the
                // previous location in place.
                if (value != null && value.Length <= 200)
                {
                    _lockBoxLocation = value;
                }
                RaisePropertyChanged(() => LockBoxLocation);
            }
        }

        public string LckBoxManufactCode
        {
            get => _lockBoxManufactCode;
            set
            {
                _lockBoxManufactCode = value;
                RaisePropertyChanged(() => LckBoxManufactCode);
            }
        }

        public string ManufacturerDesc
        {
            get => _ManufacturerDesc;
            set
            {
                _ManufacturerDesc = value;
                RaisePropertyChanged(() => ManufacturerDesc);
            }
        }

        public string LockBoxType
        {
            get => _lockBoxType;
            set
            {
                _lockBoxType = value;
                RaisePropertyChanged(() => LockBoxType);
            }
        }

        public string LockBoxTypecode
        {
            get => _lockBoxTypecode;
            set
            {
                _lockBoxTypecode = value;
                RaisePropertyChanged(() => LockBoxTypecode);
            }
        }

        public string Serial
        {
            get => _Serial;
            set
            {
                // Same rule as LockBoxLocation, with a 40-character limit: null or 41 characters
                // keeps the old serial.
                if (value != null && value.Length <= 40)
                    _Serial = value;
                RaisePropertyChanged(() => Serial);
            }
        }

        public DateTime Installeddttm
        {
            get => _Installeddttm;
            set
            {
                _Installeddttm = value;
                RaisePropertyChanged(() => Installeddttm);
            }
        }

        /// <summary>
        /// Unlike the other properties, this setter raises no change notification, so a bound
        /// control is not told when DoEditLockBox loads a new value.
        /// </summary>
        public short IsAlarm
        {
            get => _IsAlarm;
            set
            {
                _IsAlarm = value;
            }
        }

        #endregion

        #region ViceModel command | Screen
        /*****************************Viewmodel Command****************************************/
        public IMvxCommand cmdGetLockBoxList => new MvxCommand(GetLockBoxList);
        /// <summary>
        /// Each access to one of these properties builds a new MvxCommand around the same method.
        /// </summary>
        public IMvxCommand cmdXmitClicked => new MvxCommand(DoXmit);
        public IMvxCommand cmdEditLockBox => new MvxCommand(DoEditLockBox);
        public IMvxCommand cmdGetAllCodedList => new MvxCommand(GetAllCodedList);
        public IMvxCommand cmdBack => new MvxCommand(Back);

        private void Back()
        {
            try
            {
                // Tab index set before navigating so the details screen can open on it; any
                // navigation error is swallowed.
                AppGlobal.DefaultTab = 2;
                _navigationService.Navigate<MorePropertyDtlsViewModel>();
            }
            catch (Exception) { }
        }
        

        /// <summary>
        /// Location is the only required field; an empty location only reports the error and starts
        /// nothing. The loading notification is raised before the background save, whose worker
        /// raises the finished notification.
        /// </summary>
        public async void DoXmit()
        {
            try
            {
                // With AppGlobal.DBVersion true, Is2018 becomes 1; with it false, 0.
                Is2018 = (AppGlobal.DBVersion) ? Convert.ToInt16(1) : Convert.ToInt16(0);
                if (!string.IsNullOrEmpty(LockBoxLocation))
                {
                    NotifyLockBoxLoadStart();

                    BeginAsync(() =>
                    {
                        DeviceLockbox();
                    });
                }
                else
                {
                    NotifyErrorToUI("Required entry missing!");
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
                // Leaves edit mode if starting the save throws, so the next save is treated as an
                // insert.
                AppGlobal.IsEditSystem = false;
                AppGlobal.EditSystemID = long.MinValue;
            }
        }

        private async void DeviceLockbox()
        {
            // Must run before the business object is created below: in add mode
            // CreateNewInsLockBox calls GetSquenceNbr, which sets objInsLockboxBL to null when it
            // finishes.
            InsLockbox objIns = CreateNewInsLockBox();
            objInsLockboxBL = new InsLockboxBL();

            bool saved = false;

            // An update failure and an insert failure are both reported through NotifyErrorToUI
            // and leave saved false.
            if (AppGlobal.IsEditSystem)
            {
                try
                {
                    objInsLockboxBL.DeviceUpdate(objIns, Is2018);
                    saved = true;
                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                }
            }
            else
            {
                try
                {
                    objInsLockboxBL.DeviceInsert(objIns, Is2018);
                    saved = true;
                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                }
            }

            objIns = null;

            // The edit state is cleared only after a successful save.
            if (saved)
            {
                AppGlobal.IsEditSystem = false;
                AppGlobal.EditSystemID = long.MinValue;

                // Clears the text fields and objEditInsLockbox only after a save succeeds, so a
                // failed save keeps the user's input on screen.
                Reset();
            }
            // The list is reloaded whether or not the save worked, so the finished event always
            // comes with a current list or an error message.
            try
            {
                if (AppGlobal.DBVersion)
                {
                    objInsLockboxList = objInsLockboxBL.SelectAllLockboxByList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                }
                else
                {
                    objInsLockboxList = objInsLockboxBL.SelectAllLockboxByList16(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            NotifyLockBoxLoadFinished();
        }

        /// <summary>
        /// Builds the record to save from the current field values. In edit mode it changes
        /// objEditInsLockbox itself, so that must already be set by DoEditLockBox. Any exception is
        /// swallowed and the object built so far, or null, is returned.
        /// </summary>
        public InsLockbox CreateNewInsLockBox()
        {
            InsLockbox objInsLockbox = null;

            try
            {
                if (AppGlobal.IsEditSystem)
                {
                    objInsLockbox = objEditInsLockbox;
                    objInsLockbox.LockBox = LockBoxLocation;
                    objInsLockbox.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                    objInsLockbox.ModifiedDttm = DateTime.Now;
                    objInsLockbox.Manufacturer = LckBoxManufactCode;
                    objInsLockbox.ManufacturerDesc = ManufacturerDesc;
                    objInsLockbox.IsAlarmed = IsAlarm;
                    objInsLockbox.SerialNbr = Serial;
                    objInsLockbox.InstalledDttm = Installeddttm;
                    objInsLockbox.TypeDesc = LockBoxType;
                    objInsLockbox.LockBoxType = LockBoxTypecode;
                    // 'C' marks a change and 'A' below marks an addition; the business layer gets
                    // the mode on the record itself.
                    objInsLockbox.cMode = 'C';

                    // Keeps 1 as 1 and turns any other value into 2. For example, an entry loaded
                    // with IsDeviceDB 0 is saved with 2.
                    objInsLockbox.IsDeviceDB = (objInsLockbox.IsDeviceDB == 1) ? Convert.ToInt16(1) : Convert.ToInt16(2);

                }
                else
                {
                    objInsLockbox = new InsLockbox();
                    objInsLockbox.RegID = AppGlobal.SelectedRegistration;
                    objInsLockbox.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                    // The sequence number is fetched from the business layer per registration; if
                    // that lookup fails it is 0.
                    objInsLockbox.SeqNo = Convert.ToInt16(this.GetSquenceNbr());
                    objInsLockbox.LockBox = LockBoxLocation;
                    objInsLockbox.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objInsLockbox.CreatedDttm = DateTime.Now;
                    objInsLockbox.Manufacturer = LckBoxManufactCode;
                    objInsLockbox.ManufacturerDesc = ManufacturerDesc;
                    objInsLockbox.IsAlarmed = IsAlarm;
                    objInsLockbox.SerialNbr = Serial;
                    objInsLockbox.InstalledDttm = Installeddttm;
                    objInsLockbox.TypeDesc = LockBoxType;
                    objInsLockbox.LockBoxType = LockBoxTypecode;
                    objInsLockbox.cMode = 'A';
                    objInsLockbox.IsDeviceDB = 1;
                }
            }
            catch (Exception)
            {

            }
            return objInsLockbox;
        }
        
        /// <summary>
        /// Returns 0 when the lookup throws, after reporting the error. The finally block always
        /// sets objInsLockboxBL to null, which is why callers create their own instance afterwards.
        /// </summary>
        public int GetSquenceNbr()
        {
            int iSequence = 0;
            try
            {
                objInsLockboxBL = new InsLockboxBL();
                iSequence = objInsLockboxBL.GetSquenceNo(AppGlobal.SelectedRegistration);
            }
            catch (Exception exp)
            {
                NotifyErrorToUI(exp.Message);
            }
            finally
            {
                objInsLockboxBL = null;
            }
            return iSequence;
        }
        #endregion

        #region Web Service

        /// <summary>
        /// Loads the coded lists used to fill the manufacturer and type pickers; exceptions inside
        /// the worker are reported there, while this catch only covers starting it.
        /// </summary>
        public async void GetAllCodedList()
        {
            try
            {
                BeginAsync(() =>
                {
                    GetCodedAddLock();
                });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        private async void GetCodedAddLock()
        {
            CodedVM objCodedVM = new CodedVM();
            try
            {
                WriteLog("GetAllCodedList method calling");
                objManufactList = new CodedList();
                // The list code and the user's jurisdiction pick which list is returned; each call
                // replaces the CodedList created just above.
                objManufactList = objCodedVM.GetCodeList("2676", AppGlobal.objCurLogOn.iJurisID);

                objTypefactList = new CodedList();
                objTypefactList = objCodedVM.GetCodeList("2677", AppGlobal.objCurLogOn.iJurisID);

                WriteLog("GetAllCodedList method calling is finished");
                // Raised only if both lists load; a failure in either call skips it and sends an
                // error instead.
                NotifyCodeListToUI();
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objCodedVM = null;
            }

        }
        /// <summary>
        /// Logs under the "LockBox Screen" category; a logging failure is logged again rather than
        /// rethrown.
        /// </summary>
        public void WriteLog(string Message)
        {
            try
            {
                Belrinia.Global.Device.State.ZENDATROLog.Debug("LockBox Screen", Message);
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Debug("LockBox Screen", ex);
            }
        }


        /// <summary>
        /// Copies the entry at CurrentLockBoxIndex into the form fields. If the list was never
        /// loaded or the index is out of range, the exception is reported through NotifyErrorToUI
        /// and the fields stay unchanged.
        /// </summary>
        public void DoEditLockBox()
        {
            try
            {
                if (objInsLockboxList.Count > 0)
                {
                    objEditInsLockbox = objInsLockboxList[CurrentLockBoxIndex];

                    // Null-flagged columns become "" rather than null, because the LockBoxLocation
                    // and Serial setters ignore null and would otherwise keep the previous entry's
                    // values.
                    LockBoxLocation = (objEditInsLockbox.LockBoxIsNull == true) ? "" : objEditInsLockbox.LockBox;
                    ManufacturerDesc = (objEditInsLockbox.ManufacturerDescIsNull == true) ? "" : objEditInsLockbox.ManufacturerDesc;
                    LckBoxManufactCode = (objEditInsLockbox.ManufacturerIsNull == true) ? "" : objEditInsLockbox.Manufacturer;
                    LockBoxTypecode = (objEditInsLockbox.LockBoxTypeIsNull == true) ? "" : objEditInsLockbox.LockBoxType;
                    LockBoxType = (objEditInsLockbox.TypeDescIsNull == true) ? "" : objEditInsLockbox.TypeDesc;

                    Serial = (objEditInsLockbox.SerialNbrIsNull == true) ? "" : objEditInsLockbox.SerialNbr;
                    // The date and alarm flag are copied without a null check, unlike the text
                    // columns.
                    Installeddttm = objEditInsLockbox.InstalledDttm;
                    IsAlarm = objEditInsLockbox.IsAlarmed;
                }
            }
            catch (Exception e)
            {
                NotifyErrorToUI(e.Message);
            }
        }

        /// <summary>
        /// Raises the loading notification before the background query, and FnLockboxList raises
        /// the finished one, so a view can show and hide a busy indicator around the load.
        /// </summary>
        public async void GetLockBoxList()
        {
            try
            {
                NotifyLockBoxLoadStart();
                BeginAsync(() =>
                {
                    FnLockboxList();
                });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        private async void FnLockboxList()
        {
            objInsLockboxBL = new InsLockboxBL();
            try
            {
                // DBVersion selects between the two list queries; both take the selected
                // registration and its jurisdiction.
                if (AppGlobal.DBVersion)
                {
                    objInsLockboxList = objInsLockboxBL.SelectAllLockboxByList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                }
                else
                {
                    objInsLockboxList = objInsLockboxBL.SelectAllLockboxByList16(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objInsLockboxBL = null;
            }
            // Sent even when the query failed, in which case objInsLockboxList keeps its previous
            // value and the error event has already fired.
            NotifyLockBoxLoadFinished();
        }



        #endregion



        #region Notification
        /// <summary>
        /// Unlike the other notifiers, this raises its event directly on the calling thread, which
        /// may be a background worker. Handlers that throw are ignored.
        /// </summary>
        public void NotifyErrorToUI(string Msg)
        {
            this.ErrorMsg = Msg;
            Debug(Msg);
            try
            {
                if (evtLockBoxError != null)
                {
                    evtLockBoxError();
                }
            }
            catch (Exception)
            {
            }
        }

        public void NotifyLockBoxLoadStart()
        {
            try
            {
                // The status text is stored in ErrorMsg before the event is queued, so a handler
                // reading ErrorMsg sees it.
                this.ErrorMsg = "Loading Lockbox list...";
                InvokeOnMainThread(() =>
                {
                    if (evtLoadLockBoxStarted != null)
                    {
                        evtLoadLockBoxStarted();
                    }
                });
            }
            catch (Exception e)
            {
                NotifyErrorToUI(e.Message);
            }

        }

        public void NotifyLockBoxLoadFinished()
        {
            try
            {
                // InvokeOnMainThread moves the event to the UI thread, since callers run inside
                // BeginAsync work.
                InvokeOnMainThread(() =>
                {
                    if (evtLoadLockBoxFinished != null)
                    {
                        evtLoadLockBoxFinished();
                    }
                });
            }
            catch (Exception e)
            {
                NotifyErrorToUI(e.Message);
            }

        }

        public void NotifyAddLockBoxStart()
        {
            try
            {
                // Like NotifyLockBoxLoadStart, this stores a status text in ErrorMsg before the
                // event reaches the UI thread.
                this.ErrorMsg = "Adding LockBox Inprogress...";
                InvokeOnMainThread(() =>
                {
                    if (evtAddLockBoxStarted != null)
                    {
                        evtAddLockBoxStarted();
                    }
                });
            }
            catch (Exception e)
            {
                NotifyErrorToUI(e.Message);
            }

        }

        public void NotifyAddLockBoxFinish()
        {
            try
            {
                // Stores the success text in ErrorMsg before raising the event.
                this.ErrorMsg = "New LockBox added sucessfully.";
                InvokeOnMainThread(() =>
                {
                    if (evtAddLockBoxFinished != null)
                    {
                        evtAddLockBoxFinished();
                    }
                });
            }
            catch (Exception e)
            {
                NotifyErrorToUI(e.Message);
            }
        }

        /// <summary>
        /// Tells the view that objManufactList and objTypefactList are ready to bind; it runs on
        /// the UI thread through InvokeOnMainThread.
        /// </summary>
        private void NotifyCodeListToUI()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtCodedListLoaded != null)
                    {
                        evtCodedListLoaded();
                    }
                });
            }
            catch (Exception e)
            {
                NotifyErrorToUI(e.Message);
            }

        }

        /// <summary>
        /// Empty strings pass the length checks in the LockBoxLocation and Serial setters, so those
        /// fields really clear. Installeddttm and IsAlarm keep their values.
        /// </summary>
        public void Reset()
        {
            try
            {
                LockBoxLocation = "";
                LckBoxManufactCode = "";
                ManufacturerDesc = "";
                LockBoxType = "";
                LockBoxTypecode = "";
                Serial = "";
                objEditInsLockbox = null;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Logs under the "AddLockBox" category; NotifyErrorToUI uses it for every error message.
        /// </summary>
        public void Debug(string Info)
        {
            try
            {
                Belrinia.Global.Device.State.ZENDATROLog.Debug("AddLockBox", Info);
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
            }
        }
        #endregion

    }
}
