/*
 * Backs a screen that adds or edits one generator record. Bound properties hold the form fields.
 * DoXmit checks them, then InsertingGen builds an InsGenerator through CreateNewGenerator, saves
 * it through InsGeneratorBL and, on success, moves to SystemsViewModel. Edit mode comes from
 * AppGlobal.IsEditSystem and EditSystemID: DoChkIsEditGenerator loads that record into
 * EditInsGenerator and the fields, and the same object is later changed and saved. The view learns
 * of progress, completion and errors only through parameterless events, and reads the message text
 * from ErrorMsg.
 */
using System;
using MvvmCross.ViewModels;
using MvvmCross.Commands;
using RemoteInspection.BL;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Navigation;
using static Belrinia.Global.Device.State;
using MvvmCross;

namespace RemoteInspection.VM
{
    public class AddGeneratorsViewModel : BaseViewModel
    {
        readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Filled by CodedGen just before evtNotifyCodedList is raised, so a handler of that event
        /// reads the fetched list from here.
        /// </summary>
        public CodedList CodedList;
        /// <summary>
        /// Holds error text as well as status text such as the progress and success messages. Each
        /// notify method sets it before raising its event, so a handler always reads the message
        /// for the event it received.
        /// </summary>
        public string ErrorMsg;
        public event BelriniaNotification evtLoadGeneratorStarted;
        public event BelriniaNotification evtLoadGeneratorFinished;
        public event BelriniaNotification evtAddGeneratorStarted;
        public event BelriniaNotification evtAddGeneratorFinished;
        public event BelriniaNotification evtGeneratorError;
        public event BelriniaNotification evtNotifyCodedList;

        /// <summary>
        /// Chooses which coded list GetCodedList fetches, so set it before running cmdGetCodedList.
        /// It is passed unchanged, together with the selected registration's JurisID.
        /// </summary>
        public string CodedValue = string.Empty;
        /// <summary>
        /// Shared by several methods, each of which assigns a new instance before use.
        /// GetSquenceNbr sets it back to null in its finally block, which is why InsertingGen
        /// creates its own instance after CreateNewGenerator returns.
        /// </summary>
        public InsGeneratorBL objInsGeneratorBL;
        /// <summary>
        /// Set by InsEditGen from the store. In edit mode CreateNewGenerator writes the form values
        /// into this same object and hands it to the save, so after a save it reflects the edited
        /// values.
        /// </summary>
        public InsGenerator EditInsGenerator;
       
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

        string _ManufacturerCode;
        public string ManufacturerCode
        {
            get { return _ManufacturerCode; }
            set
            {
                _ManufacturerCode = value;
                RaisePropertyChanged(() => ManufacturerCode);
            }
        }

        string _ManufacturerDesc;
        public string ManufacturerDesc
        {
            get
            {
                return _ManufacturerDesc;
            }
            set
            {
                _ManufacturerDesc = value;
                RaisePropertyChanged(() => ManufacturerDesc);
            }
        }

        string _Engine;
        public string Engine
        {
            get { return _Engine; }
            set
            {
                // A null value, or one longer than 40 characters, leaves the stored value
                // unchanged. The change notice is still raised, so a bound view can refresh to the
                // kept value. For example, pasting 41 characters keeps the previous text.
                if (value != null)
                {
                    if (value.Length <= 40)
                        _Engine = value;
                }

                RaisePropertyChanged(() => Engine);
            }
        }

        string _FuelTypeCode;
        public string FuelTypeCode
        {
            get { return _FuelTypeCode; }
            set
            {
                _FuelTypeCode = value;
                RaisePropertyChanged(() => FuelTypeCode);
            }
        }

        string _FuelTypeDesc;
        public string FuelTypeDesc
        {
            get
            {
                return _FuelTypeDesc;
            }
            set
            {
                _FuelTypeDesc = value;
                RaisePropertyChanged(() => FuelTypeDesc);
            }
        }

        string _EnclosureCode;
        public string EnclosureCode
        {
            get { return _EnclosureCode; }
            set
            {
                _EnclosureCode = value;
                RaisePropertyChanged(() => EnclosureCode);
            }
        }

        string _EnclosureDesc;
        public string EnclosureDesc
        {
            get
            {
                return _EnclosureDesc;
            }
            set
            {
                _EnclosureDesc = value;
                RaisePropertyChanged(() => EnclosureDesc);
            }
        }

        string _ModelNbr;
        public string ModelNbr
        {
            get { return _ModelNbr; }
            set
            {
                _ModelNbr = value;
                RaisePropertyChanged(() => ModelNbr);
            }
        }

        string _Voltage;
        public string Voltage
        {
            get { return _Voltage; }
            set
            {
                // Same rule as Engine: null or more than 40 characters is ignored, but the notice
                // is still raised.
                if (value != null)
                {
                    if (value.Length <= 40)
                        _Voltage = value;
                }

                RaisePropertyChanged(() => Voltage);
            }
        }

        string _Power;
        public string Power
        {
            get { return _Power; }
            set
            {
                // Same 40-character rule as Engine.
                if (value != null)
                {
                    if (value.Length <= 40)
                        _Power = value;
                }

                RaisePropertyChanged(() => Power);
            }
        }

        string _Location;
        public string Location
        {
            get { return _Location; }
            set
            {
                // Same 40-character rule as Engine.
                if (value != null)
                {
                    if (value.Length <= 40)
                        _Location = value;
                }

                RaisePropertyChanged(() => Location);
            }
        }

        string _Notes;
        public string Notes
        {
            get { return _Notes; }
            set
            {
                // Like Engine, but the limit here is 248 characters; a longer or null value keeps
                // the old notes.
                if (value != null)
                {
                    if (value.Length <= 248)
                        _Notes = value;
                }

                RaisePropertyChanged(() => Notes);
            }
        }

        DateTime _LastTestDate;
        /// <summary>
        /// DateTime.MinValue counts as no date. DoXmit refuses it when InsCycleCode is one of the
        /// codes in AppGlobal.CycleReqLstInsDt.
        /// </summary>
        public DateTime LastTestDate
        {
            get { return _LastTestDate; }
            set
            {
                _LastTestDate = value;
                RaisePropertyChanged(() => LastTestDate);
            }
        }

        string _NextDueDate;
        /// <summary>
        /// Display text only. LoadGenerator sets it as month-day-two-digit-year or as empty, and
        /// CreateNewGenerator never writes it back to the record.
        /// </summary>
        public string NextDueDate
        {
            get { return _NextDueDate; }
            set
            {
                _NextDueDate = value;
                RaisePropertyChanged(() => NextDueDate);
            }
        }

        short _IsInspectionReq;
        /// <summary>
        /// Any nonzero value makes DoXmit require both InsCycleCode and InsBaseMonthCode.
        /// </summary>
        public short IsInspectionReq
        {
            get { return _IsInspectionReq; }
            set
            {
                _IsInspectionReq = value;
                RaisePropertyChanged(() => IsInspectionReq);
            }
        }

        string _InsCycleCode;
        public string InsCycleCode
        {
            get { return _InsCycleCode; }
            set
            {
                _InsCycleCode = value;
                RaisePropertyChanged(() => InsCycleCode);
            }
        }

        string _InsCycleDesc;
        public string InsCycleDesc
        {
            get { return _InsCycleDesc; }
            set
            {
                _InsCycleDesc = value;
                RaisePropertyChanged(() => InsCycleDesc);
            }
        }

        string _InsBaseMonthCode;
        /// <summary>
        /// When not empty it must parse as a short, because CreateNewGenerator converts it with
        /// Convert.ToInt16.
        /// </summary>
        public string InsBaseMonthCode
        {
            get { return _InsBaseMonthCode; }
            set
            {
                _InsBaseMonthCode = value;
                RaisePropertyChanged(() => InsBaseMonthCode);
            }
        }

        string _InsBaseMonthDesc;
        public string InsBaseMonthDesc
        {
            get { return _InsBaseMonthDesc; }
            set
            {
                _InsBaseMonthDesc = value;
                RaisePropertyChanged(() => InsBaseMonthDesc);
            }
        }

        short _IsDeviceDB;
        /// <summary>
        /// Has no change notice. CreateNewGenerator takes this flag from the record itself rather
        /// than from this property.
        /// </summary>
        public short IsDeviceDB
        {
            get { return _IsDeviceDB; }
            set { _IsDeviceDB = value; }
        }

        short _IsTestRecords;
        /// <summary>
        /// Has no change notice. LoadGenerator copies it from the record and CreateNewGenerator
        /// writes it back unchanged.
        /// </summary>
        public short IsTestRecords
        {
            get { return _IsTestRecords; }
            set { _IsTestRecords = value; }
        }

        /// <summary>
        /// Each get returns a new MvxCommand around the method, so the command holds no state of
        /// its own.
        /// </summary>
        public IMvxCommand cmdXmitClicked
        {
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

        public IMvxCommand cmdIsEditGenerator
        {
            get
            {
                return new MvxCommand(DoChkIsEditGenerator);
            }
        }

        public IMvxCommand cmdGetCodedList
        {
            get
            {
                return new MvxCommand(GetCodedList);
            }
        }

        #region "Constructor"
        public AddGeneratorsViewModel()
        {
            // Resolves the navigation service from the Mvx container. Every later navigation,
            // including Back and the move after a successful save, goes through this instance.
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
            InstanceDBName = AppGlobal.InstanceDBName;
        }
        #endregion

        #region "Button Events"
        /// <summary>
        /// Checks the required fields, then raises the add-started event and hands InsertingGen to
        /// BeginAsync. When a check fails, only an error is raised and nothing is saved.
        /// </summary>
        public async void DoXmit()
        {
            try
            {
                bool IsValid = true;
                if (IsInspectionReq != 0)
                {
                    if (string.IsNullOrEmpty(InsBaseMonthCode) || string.IsNullOrEmpty(InsCycleCode))
                        IsValid = false;
                }

                // Result is false only when the cycle code is listed in AppGlobal.CycleReqLstInsDt
                // and no last test date was entered. For example, a listed cycle with LastTestDate
                // at DateTime.MinValue gives false, which shows "Required entry missing!". The
                // same cycle with a date set passes.
                bool Result = (AppGlobal.CycleReqLstInsDt.Contains(InsCycleCode) && LastTestDate == DateTime.MinValue) ? false : true;
                // ManufacturerCode is required in every case. The cycle and base month are
                // required only when IsInspectionReq is nonzero.
                if (!string.IsNullOrEmpty(ManufacturerCode) && IsValid && Result)
                {
                    NotifyAddGeneratorStart();
                    BeginAsync(() => { InsertingGen(); });
                }
                else
                    NotifyErrorToUI("Required entry missing!");
            }
            catch (Exception ex)
            {
                // Leaving edit mode here means a later save on this screen is treated as a new
                // record.
                NotifyErrorToUI(ex.Message);
                AppGlobal.IsEditSystem = false;
                AppGlobal.EditSystemID = long.MinValue;
            }
        }

        /// <summary>
        /// Adds a new record to the device store, or updates an edited one. It shows the success
        /// text and navigates to the systems screen afterwards only when the insert or update
        /// succeeded; after an error the finish event only closes the progress.
        /// </summary>
        private async void InsertingGen()
        {
            // Every early return raises evtAddGeneratorFinished, so the view can close its
            // progress without navigating. The edit flags in AppGlobal stay set, so a retry still
            // updates the same record.
            InsGenerator objInsGenerator = CreateNewGenerator();
            if (objInsGenerator == null)
            {
                if (evtAddGeneratorFinished != null)
                    evtAddGeneratorFinished();
                return;
            }
            objInsGeneratorBL = new InsGeneratorBL();
            if (!AppGlobal.IsEditSystem)
            {
                try
                {
                    objInsGeneratorBL.DeviceInsert(objInsGenerator);
                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                    if (evtAddGeneratorFinished != null)
                        evtAddGeneratorFinished();
                    return;
                }
            }
            else
            {
                try
                {
                    // The flag was already set by CreateNewGenerator: records marked 1 go through
                    // Update, and all others (stored as 2) go through DeviceUpdate.
                    if (objInsGenerator.IsDeviceDB == 1)
                        objInsGeneratorBL.Update(objInsGenerator);
                    else
                        objInsGeneratorBL.DeviceUpdate(objInsGenerator);
                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                    if (evtAddGeneratorFinished != null)
                        evtAddGeneratorFinished();
                    return;
                }
            }

            objInsGenerator = null;
            // Clearing the edit state before the finish event means DoChkIsEditGenerator and
            // CreateNewGenerator start in add mode the next time this screen is used.
            AppGlobal.IsEditSystem = false;
            AppGlobal.EditSystemID = long.MinValue;
            AppGlobal.DefaultTab = 3;

            NotifyAddGeneratorFinish();
        }

        /// <summary>
        /// Builds the record to save from the bound fields. In edit mode it changes the loaded
        /// EditInsGenerator in place rather than a copy. Any exception is reported and null is
        /// returned, which InsertingGen does not pass on to the store.
        /// </summary>
        public InsGenerator CreateNewGenerator()
        {
            InsGenerator objInsGenerator = null;
            try
            {
                if (AppGlobal.IsEditSystem)
                {
                    // In edit mode, a null EditInsGenerator throws a NullReferenceException on the
                    // next line. The catch turns that into a null result, and InsertingGen then
                    // only closes the progress.
                    objInsGenerator = EditInsGenerator;
                    objInsGenerator.Manufacturer = ManufacturerCode;
                    objInsGenerator.ModelNbr = ModelNbr;
                    objInsGenerator.Engine = Engine;
                    objInsGenerator.Voltage = Voltage;
                    objInsGenerator.FuelType = FuelTypeCode;
                    objInsGenerator.Power = Power;
                    objInsGenerator.Enclosure = EnclosureCode;
                    objInsGenerator.Location = Location;
                    objInsGenerator.Notes = Notes;
                    objInsGenerator.IsInsReq = IsInspectionReq;
                    objInsGenerator.InsCycle = InsCycleCode;
                    // short.MinValue stands for "no base month". A non-numeric code throws from
                    // Convert.ToInt16, which the catch below turns into a null result.
                    objInsGenerator.BaseMonth = String.IsNullOrEmpty(InsBaseMonthCode) ? short.MinValue : Convert.ToInt16(InsBaseMonthCode);
                    // Only for cycle code "5" is the base month code also copied as text into
                    // OtherMonth; for other cycles OtherMonth keeps whatever the record already
                    // had.
                    if (InsCycleCode == "5")
                    {
                        objInsGenerator.OtherMonth = InsBaseMonthCode;
                    }
                    objInsGenerator.LastInsDttm = LastTestDate;
                    objInsGenerator.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                    objInsGenerator.ModifiedDttm = DateTime.Now;
                    // Edits are marked with mode 'c' and new records with 'A'.
                    objInsGenerator.cMode = 'c';
                    objInsGenerator.IsDeleted = 0;
                    // A flag of 1 stays 1, and any other value, such as 0 or 2, becomes 2.
                    // InsertingGen relies on this to choose between Update and DeviceUpdate.
                    objInsGenerator.IsDeviceDB = (objInsGenerator.IsDeviceDB == 1) ? Convert.ToInt16(1) : Convert.ToInt16(2);
                    objInsGenerator.IsTestRecords = IsTestRecords;
                }
                else
                {
                    objInsGenerator = new ZENDATRO.Phoenix.Object.Inspection.InsGenerator();
                    // A new record takes its registration and jurisdiction from the current
                    // selection in AppGlobal.
                    objInsGenerator.RegID = AppGlobal.SelectedRegistration;
                    objInsGenerator.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                    // Convert.ToInt16 throws an OverflowException above 32767, and the catch then
                    // returns null. If GetSquenceNbr failed, it reports an error and returns 0, so
                    // the record is built with sequence 0.
                    objInsGenerator.SeqNo = Convert.ToInt16(GetSquenceNbr());
                    objInsGenerator.Manufacturer = ManufacturerCode;
                    objInsGenerator.ModelNbr = ModelNbr;
                    objInsGenerator.Engine = Engine;
                    objInsGenerator.Voltage = Voltage;
                    objInsGenerator.FuelType = FuelTypeCode;
                    objInsGenerator.Power = Power;
                    objInsGenerator.Enclosure = EnclosureCode;
                    objInsGenerator.Location = Location;
                    objInsGenerator.Notes = Notes;
                    objInsGenerator.IsInsReq = IsInspectionReq;
                    objInsGenerator.InsCycle = InsCycleCode;
                    objInsGenerator.BaseMonth = String.IsNullOrEmpty(InsBaseMonthCode) ? short.MinValue : Convert.ToInt16(InsBaseMonthCode);
                    if (InsCycleCode == "5")
                    {
                        objInsGenerator.OtherMonth = InsBaseMonthCode;
                    }
                    objInsGenerator.LastInsDttm = LastTestDate;
                    objInsGenerator.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objInsGenerator.CreatedDttm = DateTime.Now;
                    objInsGenerator.cMode = 'A';
                    objInsGenerator.IsDeleted = 0;
                    objInsGenerator.IsDeviceDB = 1;
                    objInsGenerator.IsTestRecords = IsTestRecords;
                }

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
                objInsGenerator = null;
            }

            return objInsGenerator;
        }

        public void DoCancel()
        {
            Back();
        }

        /// <summary>
        /// Runs only in edit mode; in add mode it does nothing and the fields stay empty.
        /// Exceptions from starting the load are swallowed.
        /// </summary>
        public async void DoChkIsEditGenerator()
        {
            if (AppGlobal.IsEditSystem)
            {
                try
                {
                    NotifyGeneratorLoadStart();
                    BeginAsync(() => { InsEditGen(); });
                }
                catch (Exception)
                { 
                }
            }
        }

        private async void InsEditGen()
        {
            objInsGeneratorBL = new InsGeneratorBL();
            try
            {
                // If Select returns null, the fields keep their current values. The load-finished
                // event is raised in every case, including after an error, so the view always
                // leaves its loading state.
                EditInsGenerator = objInsGeneratorBL.Select(AppGlobal.EditSystemID);
                if (EditInsGenerator != null)
                    LoadGenerator(EditInsGenerator);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            NotifyGeneratorLoadFinished();
        }

        public void LoadGenerator(InsGenerator objInsGenerator)
        {
            try
            {
                // Goes through the property setters, so each field raises its change notice and
                // Engine, Voltage, Power, Location and Notes keep their length limits. A stored
                // value over the limit is not loaded.
                ManufacturerCode = objInsGenerator.Manufacturer;
                ManufacturerDesc = objInsGenerator.ManufactureDesc;
                // The IsNull flags map to "" because the setters ignore null. Passing "" makes
                // sure a value shown earlier is cleared.
                Engine = objInsGenerator.EngineIsNull ? "" : objInsGenerator.Engine;
                FuelTypeCode = objInsGenerator.FuelType;
                FuelTypeDesc = objInsGenerator.FuelDesc;
                EnclosureCode = objInsGenerator.Enclosure;
                EnclosureDesc = objInsGenerator.EnclosureDesc;
                ModelNbr = objInsGenerator.ModelNbr;
                Voltage = objInsGenerator.VoltageIsNull ? "" : objInsGenerator.Voltage;
                Power = objInsGenerator.PowerIsNull ? "" : objInsGenerator.Power;
                Location = objInsGenerator.LocationIsNull ? "" : objInsGenerator.Location;
                Notes = objInsGenerator.NotesIsNull ? "" : objInsGenerator.Notes;
                LastTestDate = objInsGenerator.LastInsDttm;
                // An unset next date (DateTime.MinValue) shows as empty; any other date is
                // formatted as MM-dd-yy.
                NextDueDate = objInsGenerator.NextInsDttm != DateTime.MinValue ? objInsGenerator.NextInsDttm.ToString("MM-dd-yy") : "";
                IsInspectionReq = objInsGenerator.IsInsReq;
                InsCycleCode = objInsGenerator.InsCycle;
                InsCycleDesc = objInsGenerator.InsCycleDesc;
                // BaseMonth is compared against short.MinValue, which CreateNewGenerator writes
                // for "no month".
                InsBaseMonthCode = objInsGenerator.BaseMonth == short.MinValue ? "" : objInsGenerator.BaseMonth.ToString();
                InsBaseMonthDesc = objInsGenerator.BaseMonthDesc;
                IsTestRecords = objInsGenerator.IsTestRecords;
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Starts CodedGen through BeginAsync. Only exceptions raised while starting it are
        /// reported here.
        /// </summary>
        public async void GetCodedList()
        {
            try
            {
                BeginAsync(() => { CodedGen(); });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        private async void CodedGen()
        {
            CodedVM _CodedVM = new CodedVM();
            CodedList = new CodedList();
            // The list is chosen by CodedValue and the selected registration's JurisID. The result
            // replaces CodedList before the notify event is raised.
            CodedList = _CodedVM.GetCodeList(CodedValue, AppGlobal.SelectedRegistrationData.JurisID);
            NotifyCodeListToUI();
        }

        private void NotifyCodeListToUI()
        {
            try
            {
                if (evtNotifyCodedList != null)
                    evtNotifyCodedList();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// ErrorMsg is set and logged before the event is raised, so a handler reads this message.
        /// An exception thrown by a handler is swallowed.
        /// </summary>
        public void NotifyErrorToUI(string Msg)
        {
            ErrorMsg = Msg;
            Debug(Msg);
            try
            {
                if (evtGeneratorError != null)
                    evtGeneratorError();
            }
            catch (Exception)
            {
            }
        }

        public void NotifyGeneratorLoadStart()
        {
            try
            {
                ErrorMsg = "Loading Generator in progress...";
                // Unlike the other notify methods, this one raises its event through
                // InvokeOnMainThread; the others raise theirs directly on the calling thread.
                InvokeOnMainThread(() =>
                {
                    if (evtLoadGeneratorStarted != null)
                        evtLoadGeneratorStarted();
                }, true);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Any exception thrown by a handler becomes an error event through NotifyErrorToUI.
        /// </summary>
        public void NotifyGeneratorLoadFinished()
        {
            try
            {
                if (evtLoadGeneratorFinished != null)
                    evtLoadGeneratorFinished();

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        public void NotifyAddGeneratorStart()
        {
            try
            {
                ErrorMsg = "Adding Generator in progress...";
                if (evtAddGeneratorStarted != null)
                    evtAddGeneratorStarted();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// If a finish handler throws, the navigation below is skipped and the exception is
        /// reported as an error instead.
        /// </summary>
        public void NotifyAddGeneratorFinish()
        {
            try
            {
                ErrorMsg = "Generator Added Successfully...";
                if (evtAddGeneratorFinished != null)
                    evtAddGeneratorFinished();
                // Navigation happens right after the event; this runs only after a successful save.
                _navigationService.Navigate<SystemsViewModel>();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Returns GetSquenceNo for the selected registration plus one; for example, 4 gives 5.
        /// After an error it returns 0.
        /// </summary>
        public int GetSquenceNbr()
        {
            int Squence_Nbr = 0;
            try
            {
                objInsGeneratorBL = new InsGeneratorBL();
                Squence_Nbr = objInsGeneratorBL.GetSquenceNo(AppGlobal.SelectedRegistration) + 1;

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                // Sets the shared objInsGeneratorBL field back to null, which is why InsertingGen
                // assigns a new instance after building the record.
                objInsGeneratorBL = null;
            }
            return Squence_Nbr;
        }
        #endregion

        #region "Other Button Events"
        public IMvxCommand cmdBack
        {
            get
            {
                return new MvxCommand(Back);
            }
        }

        /// <summary>
        /// Cancel and back both navigate to SystemsViewModel. A navigation exception is swallowed,
        /// so the user stays on this screen.
        /// </summary>
        private void Back()
        {
            try
            {
                _navigationService.Navigate<SystemsViewModel>();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Logs under the "AddGenerators" tag. If writing the debug entry throws, that exception is
        /// logged as an error and not passed on.
        /// </summary>
        public void Debug(string Info)
        {
            try
            {
                ZENDATROLog.Debug("AddGenerators", Info);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

    }
}
