/*
 * Backs a form that adds a new sprinkler system record or edits an existing one. In edit mode
 * (AppGlobal.IsEditSystem), DoChkIsEditSprinkler loads the record chosen by AppGlobal.EditSystemID
 * into EditInsSprinkler, and LoadSprinkler copies it into the bound properties. On submit, DoXmit
 * checks the required entries. CreateNewSprinkler then either writes the properties back into
 * EditInsSprinkler or builds a fresh InsSprinkler, and AlterSprinkler saves it through
 * InsSprinklerBL. After a successful save the edit flags are cleared and the view moves to
 * SystemsViewModel. Progress, errors and lookup results reach the view through parameterless
 * events, so handlers read ErrorMsg or CodedList afterwards; in edit mode the load must finish
 * before a submit, because the save writes into the loaded instance.
 */
using System;
using System.Linq.Expressions;
using RemoteInspection.BL;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCross;


namespace RemoteInspection.VM
{
    public class AddSprinklersViewModel : BaseViewModel
    {
        #region Variables

        /// <summary>
        /// Resolved from the MvvmCross container in the constructor; Back and
        /// NotifyAddSprinklerFinish use it to move to SystemsViewModel.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Holds the text of the latest error, and also the progress and success messages, because
        /// the events carry no arguments and handlers read this field instead.
        /// </summary>
        public string ErrorMsg;
        /// <summary>
        /// Replaced on every lookup by CodedSprinkler; it is meant to be read only after
        /// evtNotifyCodedList fires.
        /// </summary>
        public CodedList CodedList;
        /// <summary>
        /// Lookup key passed to GetCodeList, so the view sets it before running cmdGetCodedList.
        /// </summary>
        public string CodedValue = string.Empty;
        /// <summary>
        /// Shared by AlterSprinkler, InsEditSprinkler and GetSquenceNbr, each of which assigns a
        /// new instance; GetSquenceNbr sets it back to null when it finishes.
        /// </summary>
        public InsSprinklerBL objInsSprinklerBL;
        /// <summary>
        /// Record loaded in edit mode; CreateNewSprinkler changes this same instance in place
        /// rather than copying it.
        /// </summary>
        public InsSprinkler EditInsSprinkler;

        private string _InstanceDBName;
        private string _SystemTypeCode;
        private string _SystemTypeDesc;
        private string _SiameseLocation;
        private string _AreaProtected;
        private string _ValveLocation;

        private Int64 _CompanyID;
        private string _MaintenanceCompanyCode;
        private string _MaintenanceCompanyDesc;

        private string _SupervisionTypeCode;
        private string _SupervisionTypeDesc;

        /// <summary>
        /// Passed through unchanged to InsSprinkler.IsBackflow on save and read back from it on
        /// load.
        /// </summary>
        private Int16 _IsBackFlowPreventor;

        private DateTime _LastTestDate;
        /// <summary>
        /// Display text only, filled by LoadSprinkler; CreateNewSprinkler does not write it back.
        /// </summary>
        private string _NextDueDate;

        private string _Comments;

        private DateTime _TripTestDt;
        private DateTime _FlowTestDt;
        private DateTime _StaticTestDt;
        private DateTime _TenYearInternalPipeDt;
        private DateTime _AntiFreezeTestDt;

        /// <summary>
        /// Nonzero means DoXmit requires both an inspection cycle and a base month before saving.
        /// </summary>
        private Int16 _IsInspectionReq;
        private string _InsCycleCode;
        private string _InsCycleDesc;

        private string _InsBaseMonthCode;
        private string _InsBaseMonthDesc;

        /// <summary>
        /// Filled by LoadSprinkler, but the save path reads IsDeviceDB from EditInsSprinkler
        /// instead of from this property.
        /// </summary>
        private Int16 _IsDeviceDB;
        private Int16 _IsFull;
        private Int16 _IsTestRecords;
        private Int16 _IsBasement;
        private Int16 _IsSprayBooth;
        /// <summary>
        /// Set to 1 or 0 from AppGlobal.DBVersion on each submit and passed to every InsSprinklerBL
        /// save call.
        /// </summary>
        private Int16 Is2018;

        #endregion

        #region PRoperties

        public AddSprinklersViewModel()
        {
            // Obtained through the static Mvx service locator rather than constructor injection,
            // so the container must be set up before this view model is created.
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
            // Copied once at construction; later changes to AppGlobal.InstanceDBName are not
            // picked up.
            InstanceDBName = AppGlobal.InstanceDBName;
            // These four flags start at Int16.MinValue rather than 0, so a new record saved
            // without the view setting them stores Int16.MinValue in IsFull, IsBasement,
            // IsSprayBooth and IsTestRecords.
            IsFull = Int16.MinValue;
            IsBasement = Int16.MinValue;
            IsSprayBooth = Int16.MinValue;
            IsTestRecords = Int16.MinValue;

        }
        public string InstanceDBName
        {
            get
            {
                return _InstanceDBName;
            }
            set
            {
                _InstanceDBName = value;
                RaisePropertyChanged<string>(() => InstanceDBName);
            }
        }
        public string SystemTypeCode
        {
            get
            {
                return _SystemTypeCode;
            }
            set
            {
                _SystemTypeCode = value;
                RaisePropertyChanged<string>(() => SystemTypeCode);
            }
        }
        public string SystemTypeDesc
        {
            get
            {
                return _SystemTypeDesc;
            }
            set
            {
                _SystemTypeDesc = value;
                RaisePropertyChanged<string>(() => SystemTypeDesc);
            }
        }

        public string SiameseLocation
        {
            get
            {
                return _SiameseLocation;
            }
            set
            {
                // A null value or one longer than 100 characters is dropped and the previous text
                // kept. The change notification still fires, so the bound view re-reads and shows
                // the kept value; for example, pasting 101 characters leaves the old location on
                // screen.
                if (value != null && value.Length <= 100)
                {
                    _SiameseLocation = value;
                }
                RaisePropertyChanged<string>(() => SiameseLocation);
            }
        }
        public string AreaProtected
        {
            get
            {
                return _AreaProtected;
            }
            set
            {
                // Same 100-character rule as SiameseLocation: null or longer input leaves the
                // stored value unchanged.
                if (value != null && value.Length <= 100)
                {
                    _AreaProtected = value;
                }
                RaisePropertyChanged<string>(() => AreaProtected);
            }
        }
        public string ValveLocation
        {
            get
            {
                return _ValveLocation;
            }
            set
            {
                // Same 100-character rule as SiameseLocation: null or longer input leaves the
                // stored value unchanged.
                if (value != null && value.Length <= 100)
                {
                    _ValveLocation = value;
                }
                RaisePropertyChanged<string>(() => ValveLocation);
            }
        }

        /// <summary>
        /// Raises no change notification; LoadSprinkler sets it, and CreateNewSprinkler copies it
        /// into InsSprinkler.CompanyID.
        /// </summary>
        public Int64 CompanyID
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

        public string MaintenanceCompanyCode
        {
            get
            {
                return _MaintenanceCompanyCode;
            }
            set
            {
                _MaintenanceCompanyCode = value;
                RaisePropertyChanged<string>(() => MaintenanceCompanyCode);
            }
        }

        public string MaintenanceCompanyDesc
        {
            get
            {
                return _MaintenanceCompanyDesc;
            }
            set
            {
                _MaintenanceCompanyDesc = value;
                RaisePropertyChanged<string>(() => MaintenanceCompanyDesc);
            }
        }

        public string SupervisionTypeCode
        {
            get
            {
                return _SupervisionTypeCode;
            }
            set
            {
                _SupervisionTypeCode = value;
                RaisePropertyChanged<string>(() => SupervisionTypeCode);
            }
        }

        public string SupervisionTypeDesc
        {
            get
            {
                return _SupervisionTypeDesc;
            }
            set
            {
                _SupervisionTypeDesc = value;
                RaisePropertyChanged<string>(() => SupervisionTypeDesc);
            }
        }


        public Int16 IsBackFlowPreventor
        {
            get
            {
                return _IsBackFlowPreventor;
            }
            set
            {
                _IsBackFlowPreventor = value;
                RaisePropertyChanged<Int16>(() => IsBackFlowPreventor);
            }
        }

        public DateTime LastTestDate
        {
            get
            {
                return _LastTestDate;
            }
            set
            {
                _LastTestDate = value;
                RaisePropertyChanged<DateTime>(() => LastTestDate);
            }
        }

        public string NextDueDate
        {
            get
            {
                return _NextDueDate;
            }
            set
            {
                _NextDueDate = value;
                RaisePropertyChanged<string>(() => NextDueDate);
            }
        }

        public string Comments
        {
            get
            {
                return _Comments;
            }
            set
            {
                // Same 100-character rule as SiameseLocation, so a record whose comment is null or
                // longer than 100 characters leaves the previous comment in place when loaded.
                if (value != null && value.Length <= 100)
                {
                    _Comments = value;
                }
                RaisePropertyChanged<string>(() => Comments);
            }
        }

        public DateTime TripTestDt
        {
            get
            {
                return _TripTestDt;
            }
            set
            {
                _TripTestDt = value;
                RaisePropertyChanged<DateTime>(() => TripTestDt);
            }
        }

        public DateTime FlowTestDt
        {
            get
            {
                return _FlowTestDt;
            }
            set
            {
                _FlowTestDt = value;
                RaisePropertyChanged<DateTime>(() => FlowTestDt);
            }
        }

        public DateTime StaticTestDt
        {
            get
            {
                return _StaticTestDt;
            }
            set
            {
                _StaticTestDt = value;
                RaisePropertyChanged<DateTime>(() => StaticTestDt);
            }
        }

        public DateTime TenYearInternalPipeDt
        {
            get
            {
                return _TenYearInternalPipeDt;
            }
            set
            {
                _TenYearInternalPipeDt = value;
                RaisePropertyChanged<DateTime>(() => TenYearInternalPipeDt);
            }
        }

        public DateTime AntiFreezeTestDt
        {
            get
            {
                return _AntiFreezeTestDt;
            }
            set
            {
                _AntiFreezeTestDt = value;
                RaisePropertyChanged<DateTime>(() => AntiFreezeTestDt);
            }
        }

        public Int16 IsInspectionReq
        {
            get
            {
                return _IsInspectionReq;
            }
            set
            {
                _IsInspectionReq = value;
                RaisePropertyChanged<Int16>(() => IsInspectionReq);
            }
        }

        public string InsCycleCode
        {
            get
            {
                return _InsCycleCode;
            }
            set
            {
                _InsCycleCode = value;
                RaisePropertyChanged<string>(() => InsCycleCode);
            }
        }
        public string InsCycleDesc
        {
            get
            {
                return _InsCycleDesc;
            }
            set
            {
                _InsCycleDesc = value;
                RaisePropertyChanged<string>(() => InsCycleDesc);
            }
        }

        public string InsBaseMonthCode
        {
            get
            {
                return _InsBaseMonthCode;
            }
            set
            {
                _InsBaseMonthCode = value;
                RaisePropertyChanged<string>(() => InsBaseMonthCode);
            }
        }

        public string InsBaseMonthDesc
        {
            get
            {
                return _InsBaseMonthDesc;
            }
            set
            {
                _InsBaseMonthDesc = value;
                RaisePropertyChanged<string>(() => InsBaseMonthDesc);
            }
        }

        /// <summary>
        /// This property and the four after it raise no PropertyChanged, so views bound to them are
        /// not told when LoadSprinkler changes them.
        /// </summary>
        public Int16 IsDeviceDB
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
        public Int16 IsFull
        {
            get
            {
                return _IsFull;
            }
            set
            {
                _IsFull = value;
            }
        }
        public Int16 IsTestRecords
        {
            get
            {
                return _IsTestRecords;
            }
            set
            {
                _IsTestRecords = value;
            }
        }

        public Int16 IsBasement
        {
            get
            {
                return _IsBasement;
            }
            set
            {
                _IsBasement = value;
            }
        }

        public Int16 IsSprayBooth
        {
            get
            {
                return _IsSprayBooth;
            }
            set
            {
                _IsSprayBooth = value;
            }
        }


        #endregion

        #region EventHandlers
        /// <summary>
        /// Start and finish events come in pairs around the background load and the save;
        /// evtSprinklerError and evtNotifyCodedList tell the view to read ErrorMsg or CodedList.
        /// </summary>
        public event BelriniaNotification evtLoadSprinklerStarted;
        public event BelriniaNotification evtLoadSprinklerFinished;
        public event BelriniaNotification evtAddSprinklerStarted;
        public event BelriniaNotification evtAddSprinklerFinished;
        public event BelriniaNotification evtSprinklerError;
        public event BelriniaNotification evtNotifyCodedList;
        #endregion

        #region Commands

        /// <summary>
        /// Each read of a command property returns a new MvxCommand bound to its handler.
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

        public IMvxCommand cmdIsEditSprinkler
        {
            get
            {
                return new MvxCommand(DoChkIsEditSprinkler);
            }
        }

        public IMvxCommand cmdGetCodedList
        {
            get
            {
                return new MvxCommand(GetCodedList);
            }

        }

        #endregion Commands

        #region Do Methods

        //To Add insSprinkler
        public async void DoXmit()
        {
            try
            {
                // Worked out again on every submit, so a change to AppGlobal.DBVersion between
                // submits is picked up.
                Is2018 = AppGlobal.DBVersion ? Convert.ToInt16(1) : Convert.ToInt16(0);

                var isInsReqFieldsNotNull = false;
                // When an inspection is required, both codes must be non-empty. For example,
                // IsInspectionReq = 1 with InsCycleCode "5" and an empty InsBaseMonthCode fails
                // this check; IsInspectionReq = 0 passes whatever the codes are.
                if (IsInspectionReq != 0)
                {
                    if (!string.IsNullOrEmpty(InsBaseMonthCode) && !string.IsNullOrEmpty(InsCycleCode))
                    {
                        isInsReqFieldsNotNull = true;
                    }
                }
                else
                {
                    isInsReqFieldsNotNull = true;
                }

                // A last test date is required only when the cycle code is found in
                // AppGlobal.CycleReqLstInsDt; there, an unset LastTestDate (DateTime.MinValue)
                // fails, and for any other cycle the check passes.
                var isLstInstDtAndReqFieldsNotNull = AppGlobal.CycleReqLstInsDt.Contains(InsCycleCode) ? LastTestDate != DateTime.MinValue ? true : false : true;

                // The system type must be set as well; all three checks must pass before any event
                // is raised or work is started.
                if (!string.IsNullOrEmpty(SystemTypeCode) && isInsReqFieldsNotNull && isLstInstDtAndReqFieldsNotNull)
                {
                    // The start event is raised before the background work so the UI can show
                    // progress; AlterSprinkler raises the finish event, and navigates back only when
                    // the save succeeds.
                    NotifyAddSprinklerStart();
                    BeginAsync(() =>
                    {
                        AlterSprinkler();
                    });
                }
                else
                {
                    // A failed check reports through evtSprinklerError only; no start or finish
                    // event is raised.
                    NotifyErrorToUI("Required entry missing!");
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
                // An exception while checking also clears the edit state, so a later submit on
                // this screen goes down the add path of CreateNewSprinkler.
                AppGlobal.IsEditSystem = false;
                AppGlobal.EditSystemID = Int64.MinValue;
            }
        }

        /// <summary>
        /// Runs on the background started by DoXmit; a failed insert or update is reported and the
        /// edit flags are kept, with no navigation.
        /// </summary>
        private async void AlterSprinkler()
        {
            InsSprinkler Sprinkler = CreateNewSprinkler();
            // Null means CreateNewSprinkler has already reported the error, so only the finish
            // event is raised here, to close the progress state that the start event opened.
            if (Sprinkler == null)
            {
                InvokeOnMainThread(() => { if (evtAddSprinklerFinished != null) { evtAddSprinklerFinished(); } });
                return;
            }
            // Created after CreateNewSprinkler returns; on the add path, GetSquenceNbr sets this
            // field to null, so creating it before that call would leave it null here.
            objInsSprinklerBL = new InsSprinklerBL();

            if (AppGlobal.IsEditSystem)
            {
                try
                {
                    // IsDeviceDB has already been mapped by CreateNewSprinkler: a stored 1 stays 1
                    // and goes to Update, and any other value becomes 2 and goes to DeviceUpdate.
                    if (Sprinkler.IsDeviceDB == 1)
                        objInsSprinklerBL.Update(Sprinkler, Is2018);
                    else
                        objInsSprinklerBL.DeviceUpdate(Sprinkler, Is2018);

                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                    InvokeOnMainThread(() => { if (evtAddSprinklerFinished != null) { evtAddSprinklerFinished(); } });
                    return;
                }
            }
            else
            {
                try
                {
                    // New records always go to DeviceInsert, carrying IsDeviceDB = 1 from
                    // CreateNewSprinkler, so a later edit of the same record takes the Update
                    // branch.
                    objInsSprinklerBL.DeviceInsert(Sprinkler, Is2018);
                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                    InvokeOnMainThread(() => { if (evtAddSprinklerFinished != null) { evtAddSprinklerFinished(); } });
                    return;
                }

            }
            Sprinkler = null;

            // Edit state is cleared only after a successful save, so the next screen opening
            // starts in add mode unless it is set again.
            AppGlobal.IsEditSystem = false;
            AppGlobal.EditSystemID = Int64.MinValue;

            // Set to 3 before navigating, the same value Back uses.
            AppGlobal.DefaultTab = 3;
            NotifyAddSprinklerFinish();


        }

        public InsSprinkler CreateNewSprinkler()
        {
            InsSprinkler objInsSprinkler = null;

            // Any exception is reported and null is returned; for example, SystemTypeCode.Trim()
            // throws when SystemTypeCode is null.
            try
            {
                if (AppGlobal.IsEditSystem)
                {
                    // Because the loaded instance is reused, fields not assigned below, such as
                    // RegID and SeqNo, keep their loaded values. If no record was loaded,
                    // EditInsSprinkler is null and the next line throws into the catch.
                    objInsSprinkler = EditInsSprinkler;

                    objInsSprinkler.SprinkType = SystemTypeCode.Trim();

                    objInsSprinkler.IsBackflow = IsBackFlowPreventor;

                    objInsSprinkler.DFCLocation = SiameseLocation;
                    objInsSprinkler.AreaProt = AreaProtected;
                    objInsSprinkler.ValveLocation = ValveLocation;

                    objInsSprinkler.SuperType = SupervisionTypeCode;

                    objInsSprinkler.CompanyID = CompanyID;

                    objInsSprinkler.InsDttm = LastTestDate;
                    objInsSprinkler.TripTestDttm = TripTestDt;
                    objInsSprinkler.FlowTestDttm = FlowTestDt;
                    objInsSprinkler.StaticTestDttm = StaticTestDt;
                    objInsSprinkler.IntPipeTestDttm = TenYearInternalPipeDt;
                    objInsSprinkler.AntiTestDttm = AntiFreezeTestDt;

                    // Throws into the catch if no user is logged on.
                    objInsSprinkler.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                    objInsSprinkler.ModifiedDttm = System.DateTime.Now;

                    // 'C' marks this edit path; the add path sets 'A'.
                    objInsSprinkler.cMode = 'C';

                    // LastTestDate is written to both InsDttm and LastInsDttm; LoadSprinkler reads
                    // it back from LastInsDttm.
                    objInsSprinkler.LastInsDttm = LastTestDate;
                    objInsSprinkler.IsInsReq = IsInspectionReq;
                    objInsSprinkler.InsCycle = InsCycleCode;
                    // Only the edit path copies the cycle description.
                    objInsSprinkler.InsCycleDesc = InsCycleDesc;

                    objInsSprinkler.IsDeleted = 0;
                    // Only the value 1 is kept; 0, 2 or Int16.MinValue all become 2. For example,
                    // a loaded record with IsDeviceDB 0 is saved with 2 and routed to
                    // DeviceUpdate.
                    objInsSprinkler.IsDeviceDB = objInsSprinkler.IsDeviceDB == (short)1 ? Convert.ToInt16(1) : Convert.ToInt16(2);

                    // An empty base month is stored as Int16.MinValue; a non-numeric code makes
                    // Convert.ToInt16 throw, which the catch below reports.
                    objInsSprinkler.BaseMonth = string.IsNullOrEmpty(InsBaseMonthCode) ? Int16.MinValue : Convert.ToInt16(InsBaseMonthCode);

                    objInsSprinkler.BaseMonth = string.IsNullOrEmpty(InsBaseMonthCode) ? Int16.MinValue : Convert.ToInt16(InsBaseMonthCode);

                    // For cycle code "5" the base month text is also copied into OtherMonth; for
                    // other cycles OtherMonth keeps its current value.
                    if (InsCycleCode == "5")
                    {
                        objInsSprinkler.OtherMonth = InsBaseMonthCode;
                    }

                    objInsSprinkler.IsFull = IsFull;
                    objInsSprinkler.IsTestRecords = IsTestRecords;
                    objInsSprinkler.IsBasement = IsBasement;
                    objInsSprinkler.IsSpraybooth = IsSprayBooth;
                    objInsSprinkler.Comments = Comments;


                }
                else
                {
                    // A fresh record, so every field not set below keeps its InsSprinkler default.
                    objInsSprinkler = new InsSprinkler();

                    // Throws into the catch if no registration data is selected.
                    objInsSprinkler.RegID = AppGlobal.SelectedRegistration;
                    objInsSprinkler.JurisID = AppGlobal.SelectedRegistrationData.JurisID;

                    // GetSquenceNbr returns 0 after reporting an error, so the record is still
                    // built with SeqNo 0. A value above 32767 makes Convert.ToInt16 throw an
                    // OverflowException, which the catch turns into a null result.
                    objInsSprinkler.SeqNo = Convert.ToInt16(GetSquenceNbr());

                    objInsSprinkler.SprinkType = SystemTypeCode.Trim();

                    objInsSprinkler.IsBackflow = IsBackFlowPreventor;

                    objInsSprinkler.DFCLocation = SiameseLocation;
                    objInsSprinkler.AreaProt = AreaProtected;
                    objInsSprinkler.ValveLocation = ValveLocation;

                    objInsSprinkler.SuperType = SupervisionTypeCode;

                    objInsSprinkler.CompanyID = CompanyID;

                    objInsSprinkler.InsDttm = LastTestDate;
                    objInsSprinkler.TripTestDttm = TripTestDt;
                    objInsSprinkler.FlowTestDttm = FlowTestDt;
                    objInsSprinkler.StaticTestDttm = StaticTestDt;
                    objInsSprinkler.IntPipeTestDttm = TenYearInternalPipeDt;
                    objInsSprinkler.AntiTestDttm = AntiFreezeTestDt;

                    objInsSprinkler.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objInsSprinkler.CreatedDttm = System.DateTime.Now;

                    objInsSprinkler.cMode = 'A';

                    objInsSprinkler.LastInsDttm = LastTestDate;
                    objInsSprinkler.IsInsReq = IsInspectionReq;
                    objInsSprinkler.InsCycle = InsCycleCode;

                    objInsSprinkler.IsDeleted = 0;
                    // Marks the record so that AlterSprinkler's later edits of it use Update.
                    objInsSprinkler.IsDeviceDB = Convert.ToInt16(1);

                    // Same base month rule as the edit path: empty becomes Int16.MinValue and a
                    // non-numeric code throws.
                    objInsSprinkler.BaseMonth = string.IsNullOrEmpty(InsBaseMonthCode) ? Int16.MinValue : Convert.ToInt16(InsBaseMonthCode);
                    if (InsCycleCode == "5")
                    {
                        objInsSprinkler.OtherMonth = InsBaseMonthCode;
                    }
                    objInsSprinkler.IsFull = IsFull;
                    objInsSprinkler.IsTestRecords = IsTestRecords;
                    objInsSprinkler.IsBasement = IsBasement;
                    objInsSprinkler.IsSpraybooth = IsSprayBooth;
                    objInsSprinkler.Comments = Comments;
                }

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
                objInsSprinkler = null;
            }


            return objInsSprinkler;
        }

        public void DoCancel()
        {
            // Leaves without saving and without clearing AppGlobal.IsEditSystem or EditSystemID.
            Back();
        }

        #endregion

        #region CodedList
        public async void GetCodedList()
        {
            try
            {
                // Only hands CodedSprinkler to BeginAsync; the result comes back through
                // evtNotifyCodedList rather than as a return value.
                BeginAsync(() =>
                {
                    CodedSprinkler();
                });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }


        private async void CodedSprinkler()
        {
            var CodedVM = new CodedVM();
            CodedList = new CodedList();

            // Looks up the list for CodedValue within the jurisdiction of the selected
            // registration; throws if no registration data is selected.
            CodedList = CodedVM.GetCodeList(CodedValue, AppGlobal.SelectedRegistrationData.JurisID);

            NotifyCodeListToUI();
        }

        private void NotifyCodeListToUI()
        {
            try
            {
                // The notification is posted to the main thread because CodedSprinkler runs inside
                // the work given to BeginAsync; any exception from posting is discarded.
                InvokeOnMainThread(
                    () =>
                    {
                        if (evtNotifyCodedList != null)
                        {
                            evtNotifyCodedList();
                        }
                    });
            }
            catch (Exception ex)
            {
            }
        }

        #endregion

        #region CheckIs Edit
        public async void DoChkIsEditSprinkler()
        {
            try
            {
                // Does nothing outside edit mode, so no load events are raised when adding a new
                // record.
                if (AppGlobal.IsEditSystem)
                {
                    try
                    {
                        // The start event goes out before the load work is queued, so the view can
                        // show progress first.
                        NotifySprinklerLoadStart();
                        BeginAsync(() =>
                        {
                            InsEditSprinkler();

                        });
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
            }

        }

        private async void InsEditSprinkler()
        {
            objInsSprinklerBL = new InsSprinklerBL();
            try
            {
                // The flag that sets Is2018 in DoXmit also chooses the reader here: Select when it
                // is true, Select16 when it is false.
                if (AppGlobal.DBVersion)
                {
                    EditInsSprinkler = objInsSprinklerBL.Select(AppGlobal.EditSystemID);
                }
                else
                {
                    EditInsSprinkler = objInsSprinklerBL.Select16(AppGlobal.EditSystemID);
                }

                // A null result leaves every property unchanged and EditInsSprinkler null, which
                // makes a later edit-mode save fail inside CreateNewSprinkler.
                if (EditInsSprinkler != null)
                {
                    LoadSprinkler(EditInsSprinkler);
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            // Raised after a success, a null result or an error alike, so the view can always
            // leave its loading state.
            NotifySprinklerLoadFinished();

        }

        public void LoadSprinkler(InsSprinkler objInsSprinkler)
        {
            try
            {
                SystemTypeCode = objInsSprinkler.SprinkType;
                SystemTypeDesc = objInsSprinkler.SprinkTypeDesc;
                // Null database values become "" because the setter ignores null; passing null
                // would leave text from a previous record on screen.
                SiameseLocation = objInsSprinkler.DFCLocationIsNull ? "" : objInsSprinkler.DFCLocation;
                AreaProtected = objInsSprinkler.AreaProtIsNull ? "" : objInsSprinkler.AreaProt;
                ValveLocation = objInsSprinkler.ValveLocationIsNull ? "" : objInsSprinkler.ValveLocation;

                CompanyID = objInsSprinkler.CompanyID;
                // The code and description are shown only; CreateNewSprinkler writes back
                // CompanyID alone.
                MaintenanceCompanyCode = objInsSprinkler.CompanyCode;
                MaintenanceCompanyDesc = objInsSprinkler.CompanyIDDesc;

                SupervisionTypeCode = objInsSprinkler.SuperType;
                SupervisionTypeDesc = objInsSprinkler.SuperTypeDesc;

                IsBackFlowPreventor = objInsSprinkler.IsBackflow;

                LastTestDate = objInsSprinkler.LastInsDttm;
                TripTestDt = objInsSprinkler.TripTestDttm;
                FlowTestDt = objInsSprinkler.FlowTestDttm;
                StaticTestDt = objInsSprinkler.StaticTestDttm;
                TenYearInternalPipeDt = objInsSprinkler.IntPipeTestDttm;
                AntiFreezeTestDt = objInsSprinkler.AntiTestDttm;

                IsInspectionReq = objInsSprinkler.IsInsReq;
                InsCycleCode = objInsSprinkler.InsCycle;
                InsCycleDesc = objInsSprinkler.InsCycleDesc;

                // Int16.MinValue marks a missing base month and shows as an empty code; any other
                // value shows as its number.
                InsBaseMonthCode = objInsSprinkler.BaseMonth == Int16.MinValue ? "" : objInsSprinkler.BaseMonth.ToString();
                InsBaseMonthDesc = objInsSprinkler.BaseMonthDesc;

                IsDeviceDB = objInsSprinkler.IsDeviceDB;

                // An unset next inspection date (DateTime.MinValue) shows as empty text; any other
                // date is formatted as two-digit month, day and year joined by hyphens.
                NextDueDate = objInsSprinkler.NextInsDttm != DateTime.MinValue ? objInsSprinkler.NextInsDttm.ToString("MM-dd-yy") : "";

                IsFull = objInsSprinkler.IsFull;
                IsTestRecords = objInsSprinkler.IsTestRecords;
                IsBasement = objInsSprinkler.IsBasement;
                IsSprayBooth = objInsSprinkler.IsSpraybooth;
                Comments = objInsSprinkler.Comments;
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        #endregion

        #region Notify To UI
        /// <summary>
        /// ErrorMsg is set before the event so handlers can read it. The event is raised on
        /// whichever thread calls this method, including the work given to BeginAsync, and
        /// exceptions from handlers are discarded.
        /// </summary>
        public void NotifyErrorToUI(string Msg)
        {
            ErrorMsg = Msg;
            // Every reported error is also written to the device log through Debug.
            Debug(Msg);

            try
            {
                if (evtSprinklerError != null)
                {
                    evtSprinklerError();
                }
            }
            catch (Exception ex)
            {
            }
        }

        public void NotifySprinklerLoadStart()
        {
            try
            {
                // Status text is stored in ErrorMsg as well, so the view reads progress messages
                // from the same field it reads errors from.
                ErrorMsg = "Loading Sprinklers in progress...";
                InvokeOnMainThread(() => {
                    if (evtLoadSprinklerStarted != null)
                    {
                        evtLoadSprinklerStarted();
                    }

                });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        public void NotifySprinklerLoadFinished()
        {
            try
            {
                // ErrorMsg is left unchanged here, so after a failed load it still holds the error
                // text when the finish event fires.
                InvokeOnMainThread(() => {
                    if (evtLoadSprinklerFinished != null)
                    {
                        evtLoadSprinklerFinished();
                    }

                });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        public void NotifyAddSprinklerStart()
        {
            try
            {
                ErrorMsg = "Adding Sprinklers in progress...";
                InvokeOnMainThread(() => {
                    if (evtAddSprinklerStarted != null)
                    {
                        evtAddSprinklerStarted();
                    }

                });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        public void NotifyAddSprinklerFinish()
        {
            try
            {
                // The success text is written in edit mode too, since both insert and update end
                // here.
                ErrorMsg = "Sprinklers Added Successfully...";



                // Handlers run first, and then navigation to SystemsViewModel happens inside the
                // same main-thread callback.
                InvokeOnMainThread(() => {
                    if (evtAddSprinklerFinished != null)
                    {
                        evtAddSprinklerFinished();
                    }
                    _navigationService.Navigate<SystemsViewModel>();
                });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        #endregion

        #region BackMethod
        public int GetSquenceNbr()
        {
            Int32 SeqNo = 0;
            try
            {
                objInsSprinklerBL = new InsSprinklerBL();
                // The next number is one more than the value InsSprinklerBL returns for the
                // selected registration; for example, a returned 4 gives 5. After an exception the
                // method returns 0.
                SeqNo = objInsSprinklerBL.GetSquenceNo(AppGlobal.SelectedRegistration) + 1;
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                // Runs on both success and failure, leaving the shared field null.
                objInsSprinklerBL = null;
            }

            return SeqNo;
        }

        public IMvxCommand cmdBack
        {
            get
            {
                return new MvxCommand(Back);
            }
        }
        private void Back()
        {
            // Navigation exceptions are discarded, so a failed Back leaves the user on this screen
            // with no message.
            try
            {
                AppGlobal.DefaultTab = 3;
                _navigationService.Navigate<SystemsViewModel>();
            }
            catch (Exception)
            { }
        }
        #endregion

        #region Debug Methods
        public void Debug(string Info)
        {
            try
            {
                // Every entry is written under the "AddSprinklers" tag; if writing it throws, the
                // exception is passed to the same logger's Error method instead.
                Belrinia.Global.Device.State.ZENDATROLog.Debug("AddSprinklers", Info);
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
            }
        }
        #endregion

    }
}
