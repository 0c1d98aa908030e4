/*
 * Backs a form that adds a new fire pump record or edits an existing one, and also loads coded
 * lists for the form's pickers. The view raises commands. Edit mode reads a record by
 * AppGlobal.EditSystemID and copies it into bindable properties. Saving checks the required
 * fields, builds a record from those properties and writes it through InsFirepumpBL. Progress,
 * errors and results reach the view through parameterless events, with the text held in ErrorMsg;
 * a successful save navigates to SystemsViewModel. AppGlobal.IsEditSystem is the state shared with
 * the rest of the app, and it chooses between the add path and the edit path throughout.
 */
using System;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross;
using MvvmCross.Navigation;
using static Belrinia.Global.Device.State;
using RemoteInspection.BL;

namespace RemoteInspection.VM
{
    public class AddFirePumpsViewModel : BaseViewModel
    {
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Holds both error text and status text ("in progress", "sucessfully"), so the view should
        /// read it when an event fires, because the next notice overwrites it.
        /// </summary>
        public string ErrorMsg;
        /// <summary>
        /// Created fresh by each operation that needs it and set to null in that operation's
        /// finally block, so no instance lives beyond a single call.
        /// </summary>
        public InsFirepumpBL objInsFirepumpBL;
        /// <summary>
        /// The record loaded by EditingFirePump; in edit mode CreateNewFirepump changes this same
        /// object in place, not a copy.
        /// </summary>
        public InsFirepump EditInsFirepump;
        public CodedList CodedList;
        /// <summary>
        /// Selects which coded list CodedFirepumps fetches; the caller sets it before running
        /// cmdGetCodedList.
        /// </summary>
        public string CodedValue = string.Empty;

        public event BelriniaNotification evtLoadFirepumpStarted;
        public event BelriniaNotification evtLoadFirepumpFinished;
        public event BelriniaNotification evtAddFirepumpStarted;
        public event BelriniaNotification evtAddFirepumpFinished;
        public event BelriniaNotification evtFirepumpError;
        public event BelriniaNotification evtNotifyCodedList;

        /// <summary>
        /// Resolves the navigation service from the MvvmCross container and copies the instance
        /// database name from AppGlobal when the view model is built.
        /// </summary>
        public AddFirePumpsViewModel()
        {
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
            InstanceDBName = AppGlobal.InstanceDBName;
        }

        /// <summary>
        /// Removes every handler and clears ErrorMsg. Each notifier checks its event for null, so
        /// after this call all notices become no-ops.
        /// </summary>
        public void RemoveWSEvents()
        {
            try
            {
                evtLoadFirepumpStarted = null;
                evtLoadFirepumpFinished = null;
                evtAddFirepumpStarted = null;
                evtAddFirepumpFinished = null;
                evtFirepumpError = null;
                evtNotifyCodedList = null;
                ErrorMsg = null;
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        #region Properites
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

        private string _Location;
        public string Location
        {
            get { return _Location; }
            set
            {
                // A null value, or one over 100 characters, is ignored and the old value stays.
                // Change notification is still raised, so a bound view re-reads the kept value;
                // with 101 characters the field does not change.
                if (value != null && value.Length <= 100)
                    _Location = value;
                RaisePropertyChanged(() => Location);
            }
        }

        private DateTime _LastTestDate;
        public DateTime LastTestDate
        {
            get { return _LastTestDate; }
            set
            {
                _LastTestDate = value;
                RaisePropertyChanged(() => LastTestDate);
            }
        }

        private string _NextDueDate;
        public string NextDueDate
        {
            get { return _NextDueDate; }
            set
            {
                _NextDueDate = value;
                RaisePropertyChanged(() => NextDueDate);
            }
        }

        private string _HeadPressureCode;
        public string HeadPressureCode
        {
            get { return _HeadPressureCode; }
            set
            {
                _HeadPressureCode = value;
                RaisePropertyChanged(() => HeadPressureCode);
            }
        }

        private string _HeadPressureDesc;
        public string HeadPressureDesc
        {
            get { return _HeadPressureDesc; }
            set
            {
                // Same keep-old rule as Location, with a 20-character limit; LoadFirepump maps a
                // null description to "" so it passes this check.
                if (value != null && value.Length <= 20)
                    _HeadPressureDesc = value;
                RaisePropertyChanged(() => HeadPressureDesc);
            }
        }

        private string _RatedCapacityCode;
        public string RatedCapacityCode
        {
            get { return _RatedCapacityCode; }
            set
            {
                _RatedCapacityCode = value;
                RaisePropertyChanged(() => RatedCapacityCode);
            }
        }

        private string _RatedCapacityDesc;
        public string RatedCapacityDesc
        {
            get { return _RatedCapacityDesc; }
            set
            {
                _RatedCapacityDesc = value;
                RaisePropertyChanged(() => RatedCapacityDesc);
            }
        }

        private string _PowerSourceCode;
        public string PowerSourceCode
        {
            get { return _PowerSourceCode; }
            set
            {
                _PowerSourceCode = value;
                RaisePropertyChanged(() => PowerSourceCode);
            }
        }

        private string _PowerSourceDesc;
        public string PowerSourceDesc
        {
            get { return _PowerSourceDesc; }
            set
            {
                _PowerSourceDesc = value;
                RaisePropertyChanged(() => PowerSourceDesc);
            }
        }

        private long _CompanyID;
        public long CompanyID
        {
            get { return _CompanyID; }
            // This setter raises no property-changed notice. The ID is read only when
            // CreateNewFirepump builds the record.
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

        private short _IsDeviceDB;
        public short IsDeviceDB
        {
            get { return _IsDeviceDB; }
            // Set only by LoadFirepump and raises no change notice. CreateNewFirepump reads the
            // flag on EditInsFirepump, not this property.
            set
            {
                _IsDeviceDB = value;
            }
        }

        private string _Notes;
        public string Notes
        {
            get { return _Notes; }
            set
            {
                // Notes accepts up to 98 characters; null or longer input keeps the previous text.
                if (value != null && value.Length <= 98)
                    _Notes = value;
                RaisePropertyChanged(() => Notes);
            }
        }
        private short _IsInspectionReq;
        public short IsInspectionReq
        {
            get { return _IsInspectionReq; }
            set
            {
                _IsInspectionReq = value;
                RaisePropertyChanged(() => IsInspectionReq);
            }
        }

        private short _IsTestRecords;
        public short IsTestRecords
        {
            get { return _IsTestRecords; }
            set
            {
                _IsTestRecords = value;
                RaisePropertyChanged(() => IsTestRecords);
            }
        }

        private string _InsCycleCode;
        public string InsCycleCode
        {
            get { return _InsCycleCode; }
            set
            {
                _InsCycleCode = value;
                RaisePropertyChanged(() => InsCycleCode);
            }
        }

        private string _InsCycleDesc;
        public string InsCycleDesc
        {
            get { return _InsCycleDesc; }
            set
            {
                _InsCycleDesc = value;
                RaisePropertyChanged(() => InsCycleDesc);
            }
        }

        private string _InsBaseMonthCode;
        public string InsBaseMonthCode
        {
            get { return _InsBaseMonthCode; }
            set
            {
                _InsBaseMonthCode = value;
                RaisePropertyChanged(() => InsBaseMonthCode);
            }
        }

        private string _InsBaseMonthDesc;
        public string InsBaseMonthDesc
        {
            get { return _InsBaseMonthDesc; }
            set
            {
                _InsBaseMonthDesc = value;
                RaisePropertyChanged(() => InsBaseMonthDesc);
            }
        }
        #endregion

        #region Command

        /// <summary>
        /// Each command getter returns a new MvxCommand on every read, so no command state persists
        /// between bindings.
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

        public IMvxCommand cmdIsEditFirepump
        {
            get
            {
                return new MvxCommand(DoChkIsEditFirepump);
            }
        }
        #endregion

        #region Actions
        /// <summary>
        /// Checks the required fields, then hands the save to BeginAsync. For example, with
        /// IsInspectionReq = 1 and InsCycleCode set but InsBaseMonthCode empty, isCycleValid is
        /// false and "Required entry missing!" is raised.
        /// </summary>
        public async void DoXmit()
        {
            try
            {
                bool isCycleValid = IsInspectionReq == 0 || (!string.IsNullOrEmpty(InsBaseMonthCode) && !string.IsNullOrEmpty(InsCycleCode));

                // A cycle code listed in AppGlobal.CycleReqLstInsDt also needs a last test date
                // other than DateTime.MinValue. Cycles not on that list pass without a date, and
                // Location must never be empty.
                if (!string.IsNullOrEmpty(Location) && isCycleValid && (!AppGlobal.CycleReqLstInsDt.Contains(InsCycleCode) ||
                    (AppGlobal.CycleReqLstInsDt.Contains(InsCycleCode) && LastTestDate != DateTime.MinValue)))
                {
                    // The start notice is sent before the background work begins, so the view
                    // shows progress before any finish or error event arrives.
                    NotifyAddFirepumpStart();
                    BeginAsync(() => InsertFirepump());
                }
                else
                    NotifyErrorToUI("Required entry missing!");
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
                // Only this catch and a successful InsertFirepump clear the edit flags; an error
                // inside InsertFirepump leaves edit mode set so the user can retry.
                AppGlobal.IsEditSystem = false;
                AppGlobal.EditSystemID = long.MinValue;
            }
        }

        /// <summary>
        /// Builds the record, then writes it with Update or DeviceUpdate when editing, or
        /// DeviceInsert when adding. Every early exit raises evtAddFirepumpFinished so the view can
        /// close its progress indicator.
        /// </summary>
        private async void InsertFirepump()
        {
            // The record must be built before objInsFirepumpBL is assigned below. For a new
            // record, CreateNewFirepump calls GetSquenceNbr, and its finally block sets that same
            // field to null.
            InsFirepump objInsFirepump = CreateNewFirepump();
            if (objInsFirepump == null)
            {
                // A null record means CreateNewFirepump has already reported the error; this call
                // only closes the progress indicator.
                InvokeOnMainThread(() => { if (evtAddFirepumpFinished != null) evtAddFirepumpFinished(); });
                return;
            }
            objInsFirepumpBL = new InsFirepumpBL();
            try
            {
                if (AppGlobal.IsEditSystem)
                {
                    try
                    {
                        // CreateNewFirepump leaves IsDeviceDB at 1 or sets it to 2, so a value of
                        // 1 goes to Update and 2 goes to DeviceUpdate.
                        if (objInsFirepump.IsDeviceDB == 1)
                            objInsFirepumpBL.Update(objInsFirepump);
                        else
                            objInsFirepumpBL.DeviceUpdate(objInsFirepump);
                    }
                    catch (Exception ex)
                    {
                        // Store errors are reported here and the save stops, so the flags below are
                        // kept; the finish event only closes the progress, with no success notice.
                        NotifyErrorToUI(ex.Message);
                        InvokeOnMainThread(() => { if (evtAddFirepumpFinished != null) evtAddFirepumpFinished(); });
                        return;
                    }
                }
                else
                {
                    try
                    {
                        objInsFirepumpBL.DeviceInsert(objInsFirepump);
                    }
                    catch (Exception ex)
                    {
                        NotifyErrorToUI(ex.Message);
                        InvokeOnMainThread(() => { if (evtAddFirepumpFinished != null) evtAddFirepumpFinished(); });
                        return;
                    }
                }
                // The edit flags are reset and the tab value is set before the finish notice
                // navigates away from this screen.
                AppGlobal.IsEditSystem = false;
                AppGlobal.EditSystemID = long.MinValue;
                AppGlobal.DefaultTab = 3;
                NotifyAddFirepumpFinish();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objInsFirepump = null;
                objInsFirepumpBL = null;
            }
        }

        /// <summary>
        /// Returns null if any step throws, after reporting the error; InsertFirepump relies on
        /// that null to stop the save.
        /// </summary>
        public InsFirepump CreateNewFirepump()
        {
            InsFirepump objInsFirepump = null;
            try
            {
                objInsFirepump = new InsFirepump();
                // Edit mode changes the loaded record, marked with cMode 'C' and modify stamps.
                // Add mode fills a new record with registration, jurisdiction, sequence number,
                // create stamps and cMode 'A'.
                if (AppGlobal.IsEditSystem)
                {
                    // If the load found no record, EditInsFirepump is null and the next line
                    // throws, so the catch returns null instead of saving.
                    objInsFirepump = EditInsFirepump;
                    objInsFirepump.PumpLocation = Location;
                    objInsFirepump.HeadPressure = HeadPressureCode;
                    objInsFirepump.RatedCap = RatedCapacityCode;
                    objInsFirepump.PowerSource = PowerSourceCode;
                    objInsFirepump.CompanyID = CompanyID;
                    objInsFirepump.Comments = Notes;
                    objInsFirepump.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                    objInsFirepump.ModifiedDttm = DateTime.Now;
                    objInsFirepump.cMode = 'C';
                    objInsFirepump.LastTestDttm = LastTestDate;
                    // LastInsDttm gets the same value as the last test date on both paths.
                    objInsFirepump.LastInsDttm = LastTestDate;
                    objInsFirepump.IsDeleted = 0;
                    objInsFirepump.IsInsReq = IsInspectionReq;
                    objInsFirepump.InsCycle = InsCycleCode;
                    objInsFirepump.InsCycleDesc = InsCycleDesc;
                    // An empty base month is stored as Int16.MinValue, and LoadFirepump turns that
                    // value back into an empty string. A value that is not a number throws here,
                    // and the catch below then reports it and returns null.
                    objInsFirepump.BaseMonth = (string.IsNullOrEmpty(InsBaseMonthCode) ? Int16.MinValue : Convert.ToInt16(InsBaseMonthCode));
                    // Only cycle code "5" also copies the base month code into OtherMonth; other
                    // cycles leave OtherMonth unchanged.
                    if (InsCycleCode == "5")
                        objInsFirepump.OtherMonth = InsBaseMonthCode;
                    // A 1 stays 1 and any other value becomes 2; a new record is always stored
                    // with 1.
                    objInsFirepump.IsDeviceDB = objInsFirepump.IsDeviceDB == 1 ? Convert.ToInt16(1) : Convert.ToInt16(2);
                    objInsFirepump.IsTestRecords = IsTestRecords;
                }
                else
                {
                    objInsFirepump.RegID = AppGlobal.SelectedRegistration;
                    objInsFirepump.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                    // If GetSquenceNbr fails it returns 0 after reporting, and the record still
                    // gets sequence 0. A result above Int16.MaxValue makes Convert.ToInt16 throw,
                    // and the method returns null.
                    objInsFirepump.SeqNo = Convert.ToInt16(GetSquenceNbr());
                    objInsFirepump.LastTestDttm = LastTestDate;
                    objInsFirepump.LastInsDttm = LastTestDate;
                    objInsFirepump.PumpLocation = Location;
                    objInsFirepump.HeadPressure = HeadPressureCode;
                    objInsFirepump.RatedCap = RatedCapacityCode;
                    objInsFirepump.PowerSource = PowerSourceCode;
                    objInsFirepump.CompanyID = CompanyID;
                    objInsFirepump.Comments = Notes;
                    objInsFirepump.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objInsFirepump.CreatedDttm = DateTime.Now;
                    objInsFirepump.cMode = 'A';
                    objInsFirepump.IsDeleted = 0;
                    objInsFirepump.IsInsReq = IsInspectionReq;
                    objInsFirepump.InsCycle = InsCycleCode;
                    objInsFirepump.InsCycleDesc = InsCycleDesc;
                    objInsFirepump.BaseMonth = (string.IsNullOrEmpty(InsBaseMonthCode) ? Int16.MinValue : Convert.ToInt16(InsBaseMonthCode));
                    if (InsCycleCode == "5")
                        objInsFirepump.OtherMonth = InsBaseMonthCode;
                    objInsFirepump.IsDeviceDB = 1;
                    objInsFirepump.IsTestRecords = IsTestRecords;
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
                objInsFirepump = null;
            }
            return objInsFirepump;
        }

        /// <summary>
        /// Cancel does no saving and leaves AppGlobal's edit flags as they are, then navigates back
        /// to the systems list.
        /// </summary>
        public void DoCancel()
        {
            Back();
        }

        /// <summary>
        /// Does nothing outside edit mode, so an add form stays blank. In edit mode it sends the
        /// load start notice and then loads the record in the background.
        /// </summary>
        public async void DoChkIsEditFirepump()
        {
            try
            {
                if (AppGlobal.IsEditSystem)
                {
                    try
                    {
                        NotifyFirepumpLoadStart();
                        BeginAsync(() => EditingFirePump());
                    }
                    catch (Exception) { }
                }

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        private async void EditingFirePump()
        {
            objInsFirepumpBL = new InsFirepumpBL();
            try
            {
                // When no record matches, the properties keep their current values, but the finish
                // event is still raised. When Select throws, only the error event fires and the
                // finish event does not.
                EditInsFirepump = objInsFirepumpBL.Select(AppGlobal.EditSystemID);
                if (EditInsFirepump != null)
                {
                    LoadFirepump(EditInsFirepump);
                }
                NotifyFirepumpLoadFinished();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objInsFirepumpBL = null;
            }
        }

        /// <summary>
        /// Assigns through the public properties, so their length and null rules apply. A stored
        /// location over 100 characters is dropped and the old value stays.
        /// </summary>
        public void LoadFirepump(InsFirepump objInsFirepump)
        {
            try
            {
                Location = objInsFirepump.PumpLocationIsNull ? "" : objInsFirepump.PumpLocation;
                LastTestDate = objInsFirepump.LastTestDttm;
                HeadPressureCode = objInsFirepump.HeadPressure;
                HeadPressureDesc = objInsFirepump.HeaddescrIsNull ? "" : objInsFirepump.Headdescr;
                RatedCapacityCode = objInsFirepump.RatedCap;
                RatedCapacityDesc = objInsFirepump.Rateddescr;
                PowerSourceCode = objInsFirepump.PowerSource;
                PowerSourceDesc = objInsFirepump.Sourcedescr;
                CompanyID = objInsFirepump.CompanyID;
                TestCompanyCode = objInsFirepump.CompanyCode;
                TestCompanyDesc = objInsFirepump.Companydescr;
                Notes = objInsFirepump.CommentsIsNull ? "" : objInsFirepump.Comments;
                IsInspectionReq = objInsFirepump.IsInsReq;
                InsCycleCode = objInsFirepump.InsCycle;
                InsCycleDesc = objInsFirepump.InsCycleDesc;
                // Int16.MinValue marks a missing base month and is shown as an empty string.
                InsBaseMonthCode = (objInsFirepump.BaseMonth == Int16.MinValue ? "" : objInsFirepump.BaseMonth.ToString());
                InsBaseMonthDesc = objInsFirepump.BaseMonthDescr;
                // A missing next-inspection date (DateTime.MinValue) shows as empty text; other
                // dates are shown as two-digit month, day and year joined by hyphens.
                NextDueDate = (objInsFirepump.NextInsDttm != DateTime.MinValue ? objInsFirepump.NextInsDttm.ToString("MM-dd-yy") : "");
                IsDeviceDB = objInsFirepump.IsDeviceDB;
                IsTestRecords = objInsFirepump.IsTestRecords;
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Returns one more than the highest sequence number the store reports for the selected
        /// registration; for example 4 gives 5. On failure it reports the error and returns 0.
        /// </summary>
        public int GetSquenceNbr()
        {
            int SeqNo = 0;
            objInsFirepumpBL = new InsFirepumpBL();
            try
            {
                SeqNo = (objInsFirepumpBL.GetSquenceNo(AppGlobal.SelectedRegistration) + 1);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objInsFirepumpBL = null;
            }
            return SeqNo;
        }
        #endregion

        /// <summary>
        /// Fetches the list picked by CodedValue for the selected registration's jurisdiction, then
        /// raises evtNotifyCodedList so the view can read CodedList.
        /// </summary>
        public IMvxCommand cmdGetCodedList { get { return new MvxCommand(FirePumpsCodedList); } }

        public async void FirePumpsCodedList()
        {
            try
            {
                BeginAsync(() => CodedFirepumps());
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        private async void CodedFirepumps()
        {
            CodedVM objCodedVM = new CodedVM();
            try
            {
                // CodedList is replaced by the fetched list right away. On failure the new empty
                // instance stays, and only the error event fires.
                CodedList = new CodedList();
                CodedList = objCodedVM.GetCodeList(CodedValue, AppGlobal.SelectedRegistrationData.JurisID);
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

        private void NotifyCodeListToUI()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtNotifyCodedList != null)
                        evtNotifyCodedList();
                });
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Unlike the other notifiers, this one raises its event on the calling thread and not
        /// through InvokeOnMainThread. Exceptions thrown by the handler are swallowed after the
        /// message has been logged.
        /// </summary>
        public void NotifyErrorToUI(String Msg)
        {
            ErrorMsg = Msg;
            Debug(Msg);
            try
            {
                if (evtFirepumpError != null)
                    evtFirepumpError();
            }
            catch (Exception) { }
        }

        public void NotifyFirepumpLoadStart()
        {
            try
            {
                // The status text goes into ErrorMsg before the event is queued, so the handler
                // reads this message.
                ErrorMsg = "Loading Firepump in progress...";
                InvokeOnMainThread(() =>
                {
                    if (evtLoadFirepumpStarted != null)
                        evtLoadFirepumpStarted();
                });
            }
            catch (Exception ex) { NotifyErrorToUI(ex.Message); }
        }

        public void NotifyFirepumpLoadFinished()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtLoadFirepumpFinished != null)
                        evtLoadFirepumpFinished();
                });
            }
            catch (Exception ex) { NotifyErrorToUI(ex.Message); }
        }


        public void NotifyAddFirepumpStart()
        {
            try
            {
                ErrorMsg = "Adding Firepump in progress...";
                InvokeOnMainThread(() =>
                {
                    if (evtAddFirepumpStarted != null)
                        evtAddFirepumpStarted();
                });
            }
            catch (Exception ex) { NotifyErrorToUI(ex.Message); }
        }

        /// <summary>
        /// Sets the success text, then on the main thread raises the finish event before navigating
        /// to SystemsViewModel, so the handler runs while this screen is still current.
        /// </summary>
        public void NotifyAddFirepumpFinish()
        {
            try
            {
                ErrorMsg = "Firepump Added sucessfully.";
                InvokeOnMainThread(() =>
                {
                    if (evtAddFirepumpFinished != null)
                        evtAddFirepumpFinished();
                    _navigationService.Navigate<SystemsViewModel>();
                });
            }
            catch (Exception ex) { NotifyErrorToUI(ex.Message); }
        }

        public IMvxCommand cmdBack { get { return new MvxCommand(Back); } }
        /// <summary>
        /// Navigation errors are swallowed here, so a failed navigation leaves the screen in place
        /// with no message.
        /// </summary>
        private void Back()
        {
            try
            {
                _navigationService.Navigate<SystemsViewModel>();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Writes the message to the debug log under the "AddFirePumps" tag; a logging failure is
        /// itself logged as an error and never reaches the caller.
        /// </summary>
        public void Debug(String Info)
        {
            try
            {
                ZENDATROLog.Debug("AddFirePumps", Info);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
    }
}
