/*
 * Runs the screen where an inspection in progress is reviewed and finished. It loads the
 * inspection history record, the registration's violations, the penalty invoices and the checklist
 * to use, and it saves, completes or rolls back the inspection through the business-layer classes.
 * Most commands follow one pattern: raise the refresh-start event, run a worker through
 * BeginAsync, then raise evtViolationDataReceived when the worker ends, with screen changes sent
 * back through InvokeOnMainThread. Much of the shared state lives in AppGlobal, such as the
 * selected registration, the current history ID, the reinspection date, the remarks and the
 * penalty modes, so values written here are read by the screens it opens. Errors become alerts:
 * the text is stored in AlertMsg and an event with no arguments is raised.
 */
using System;
using System.Collections.Generic;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Navigation;
using System.Linq.Expressions;
using RemoteInspection.BL;
using static Belrinia.Global.Device.State;
using Belrinia.Global.Device;
using MvvmCross;
using MvvmCross.ViewModels;
using MvvmCross.Commands;

namespace RemoteInspection.VM
{
    public class PerformInspectionsViewModel : BaseViewModel
    {
        #region Class Level Variables

        #region Events/Variables
        /// <summary>
        /// Resolved once in the constructor. Every screen change in this class goes through it:
        /// workers wrap Navigate in InvokeOnMainThread, and direct command handlers call it
        /// straight away.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Holds the history record loaded by FnBindViolationList. SelectedInspectType declares a
        /// local of the same name, so it does not touch this field.
        /// </summary>
        public InsHistory objInsHist;
        public InsHistoryBL objInsHistoryBL;
        public InsDueHistoryList objTempDHList;
        public InsViolationHistList objInsViolationHistList;
        public InspectionViol objInspectionViol;
        public InsDue objInsDue;
        /// <summary>
        /// The shared violation list. FnBindViolationList or FnBindAllViolationList1 fills it.
        /// CreateInsHistroy reads it to set IsNoViolation, and updateInsViolation and
        /// CreateInsViolationHistoryList walk it. NoViomailReport sets it to null before the
        /// history is written.
        /// </summary>
        public InsViolationList objInsViolationList;
        public bool IsCategoryTrue;
        /// <summary>
        /// Shared business-object slot. Each method that uses it creates it and sets it back to
        /// null in a finally block, so it holds nothing between calls.
        /// </summary>
        public InsViolationBL objInsViolationBL;
        /// <summary>
        /// Filled by GetParamValue and read by SetSystemParameter. SetSystemParameter depends on
        /// this field, so GetParamValue must run first; when the field is null, the date falls back
        /// to today and an alert is shown.
        /// </summary>
        public InsParameter objInsParameter;
        /// <summary>
        /// Last checklist looked up by GetCheckList for the registration's own checklist ID.
        /// </summary>
        InsCheckList objCheckList;
        /// <summary>
        /// Filled by CheckingCheck just before evtCodedlistReceived is raised, so handlers of that
        /// event can read it.
        /// </summary>
        public CodedList objChecklistList;

        /// <summary>
        /// long.MinValue is the "no ID" marker used across this class, for example for
        /// SelectedViolation, CheckListID and CurrentChecklistID. The constructor replaces it with
        /// AppGlobal.SelectedRegistration.
        /// </summary>
        public long RegID = long.MinValue;
        private string _Inspector;
        private string _reinspectionDate;
        private DateTime _dtReinspectionDate;
        private string _violationcorrectedwtnDays;
        private string _violationcorrectedwtnDate;
        private short _printRemark;
        private string _remark;
        private string _additionalPnltyAmt;
        private string _initialPnltyAmt;
        private string _totalViolation;
        /// <summary>
        /// Starts true. The setter raises no change notification.
        /// </summary>
        private bool _isCheckListAvailable = true;

        /// <summary>
        /// Each event takes no arguments and is raised inside InvokeOnMainThread after a null
        /// check, so a screen with no subscriber gets nothing. Any detail, such as alert text, has
        /// to be read from fields like AlertMsg.
        /// </summary>
        public event BelriniaNotification evtViolationDataReceived;
        public event BelriniaNotification evtPageNavagationAlert;
        public event BelriniaNotification evtNotifyUIToRefreshStart;
        /// <summary>
        /// Text for the most recent alert, or "Updated Successfully" from AllowNavagation. Each new
        /// alert replaces it before the event is raised.
        /// </summary>
        public string AlertMsg = "";
        public event BelriniaNotification evtDataUpdatedAlert;
        public event BelriniaNotification evtCodedlistReceived;
        public event BelriniaNotification evtCodedlistStarted;
        /// <summary>
        /// Copied from AppGlobal when the instance is created; it does not follow later changes to
        /// AppGlobal.
        /// </summary>
        private string _FireDeptName = AppGlobal.FireDeptName;
        private short _IsDeviceIniPenalty;
        private short _IsDeviceAddPenalty;
        private string _btnInitlPenaltyText;
        private string _btnAddPenaltyText;
        private bool _IsDeviceViolationAdded;
        private string _InstanceDBName;
        private string _SelectedCheckList;

        #endregion Class Values

        /// <summary>
        /// Set to true by GetDefaultCheckList when the checklist came from the system parameter.
        /// FnBindViolationList reads it to look up the checklist name, then resets it to false.
        /// </summary>
        private bool IsDefaultChecklistParamSet;
        #endregion Class Level Variables

        #region Constructor
        /// <summary>
        /// Pulls the inspector name, the registration ID and the database instance name from
        /// AppGlobal.
        /// </summary>
        public PerformInspectionsViewModel()
        {
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
            Inspector = AppGlobal.PFName;
            RegID = AppGlobal.SelectedRegistration;
            InstanceDBName = AppGlobal.InstanceDBName;
            // Replaces the shared parent-ID list with a new empty one each time this view model is
            // created.
            AppGlobal.SelectedCurrentParentID = new List<long>();
        }

        #endregion Constructor

        #region Destructor       
        #region Remove WS Events
        /// <summary>
        /// Remove WS Events
        /// </summary>
        public void RemoveWSEvents()
        {
            // Drops the business objects and clears the violation, navigation-alert, refresh-start
            // and data-updated subscribers so the view can detach. After this call,
            // PageNavagationAlert still stores AlertMsg but raises nothing, because of its null
            // check.
            try
            {
                Debug("RemoveWSEvents method is calling...");
                objInsHist = null;
                objInsHistoryBL = null;
                objTempDHList = null;
                objInsViolationHistList = null;
                objInspectionViol = null;
                objInsDue = null;
                objInsViolationList = null;
                evtViolationDataReceived = null;
                evtPageNavagationAlert = null;
                evtNotifyUIToRefreshStart = null;
                AlertMsg = "";
                evtDataUpdatedAlert = null;
                objInsViolationBL = null;
                objInsParameter = null;
                Debug("RemoveWSEvents method calling is completed...");

            }
            catch (Exception ex)
            {
                // Any failure while clearing becomes an alert instead of an exception thrown to
                // the caller.
                PageNavagationAlert(ex.Message);
            }
        }
        #endregion Remove WS Events
        #endregion Destructor

        #region Properties

        public string Inspector
        {
            get
            {
                return _Inspector;
            }
            set
            {
                _Inspector = value;
                // Raised with an expression tree so the property name is taken from the member
                // rather than from a string.
                RaisePropertyChanged(() => Inspector);
            }
        }

        /// <summary>
        /// String form of the reinspection date, written as "MM-dd-yy" by this class.
        /// </summary>
        public string ReinspectionDate
        {
            get
            {
                return _reinspectionDate;
            }
            set
            {
                _reinspectionDate = value;
                RaisePropertyChanged(() => ReinspectionDate);
                // An empty value leaves AppGlobal.InsReInsDttm as it was. A non-empty value is
                // parsed with Convert.ToDateTime under the current culture, so the global gets
                // that date at midnight.
                if (!string.IsNullOrEmpty(_reinspectionDate))
                {
                    AppGlobal.InsReInsDttm = Convert.ToDateTime(ReinspectionDate);
                }
            }
        }
        public DateTime dtReinspectionDate
        {
            get
            {
                return _dtReinspectionDate;
            }
            set
            {
                _dtReinspectionDate = value;
                RaisePropertyChanged(() => dtReinspectionDate);
            }
        }

        public string ViolationcorrectedwtnDays
        {
            get
            {
                return _violationcorrectedwtnDays;
            }
            set
            {
                _violationcorrectedwtnDays = value;
                RaisePropertyChanged(() => ViolationcorrectedwtnDays);
            }
        }

        public string ViolationcorrectedwtnDate
        {
            get
            {
                return _violationcorrectedwtnDate;
            }
            set
            {
                _violationcorrectedwtnDate = value;
                RaisePropertyChanged(() => ViolationcorrectedwtnDate);
            }
        }

        /// <summary>
        /// Print-remarks flag. It is loaded from the history record's IsPrintRemarks, written back
        /// by CreateInsHistroy and kept in AppGlobal.PerformInspectionPrintRemark between screens.
        /// The setter raises no change notification.
        /// </summary>
        public Int16 PrintRemark
        {
            get
            {
                return _printRemark;
            }
            set
            {
                _printRemark = value;
            }
        }

        /// <summary>
        /// Loaded from the history record or from AppGlobal.PerformInspectionRemark, and saved
        /// through CreateInsHistroy. The setter raises no change notification.
        /// </summary>
        public string Remark
        {
            get
            {
                return _remark;
            }
            set
            {
                _remark = value;
            }
        }

        /// <summary>
        /// Set by CheckInsptnPenalty from the additional-penalty invoice total. An empty or
        /// whitespace value means no additional penalty was found, which selects add mode rather
        /// than edit mode.
        /// </summary>
        public string AdditionalPnltyAmt
        {
            get
            {
                return _additionalPnltyAmt;
            }
            set
            {
                _additionalPnltyAmt = value;
                RaisePropertyChanged(() => AdditionalPnltyAmt);
            }
        }
        /// <summary>
        /// Set by CheckInsptnPenalty from the initial-penalty invoice total. An empty or whitespace
        /// value selects add mode; any text selects edit mode.
        /// </summary>
        public string InitialPnltyAmt
        {
            get
            {
                return _initialPnltyAmt;
            }
            set
            {
                _initialPnltyAmt = value;
                RaisePropertyChanged(() => InitialPnltyAmt);
            }
        }

        public string TotalViolation
        {
            get
            {
                return _totalViolation;
            }
            set
            {
                _totalViolation = value;
                RaisePropertyChanged(() => TotalViolation);
            }
        }
        public bool IsCheckListAvailable
        {
            get
            {
                return _isCheckListAvailable;
            }
            set
            {
                _isCheckListAvailable = value;
            }
        }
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
        public Int16 IsDeviceIniPenalty
        {
            get
            {
                return _IsDeviceIniPenalty;
            }
            set
            {
                _IsDeviceIniPenalty = value;
            }
        }
        public Int16 IsDeviceAddPenalty
        {
            get
            {
                return _IsDeviceAddPenalty;
            }
            set
            {
                _IsDeviceAddPenalty = value;
            }
        }
        /// <summary>
        /// Set to either "Add Penalty" or "Edit Penalty" by CheckInsptnPenalty and
        /// DoLoadPenltyBtnTxt.
        /// </summary>
        public string BtnInitlPenaltyText
        {
            get
            {
                return _btnInitlPenaltyText;
            }
            set
            {
                _btnInitlPenaltyText = value;
                RaisePropertyChanged(() => BtnInitlPenaltyText);
            }
        }
        public string BtnAddPenaltyText
        {
            get
            {
                return _btnAddPenaltyText;
            }
            set
            {
                _btnAddPenaltyText = value;
                RaisePropertyChanged(() => BtnAddPenaltyText);
            }
        }
        /// <summary>
        /// Set to true by FnBindViolationList when any loaded violation is marked device-side.
        /// Nothing in this class sets it back to false.
        /// </summary>
        public bool IsDeviceViolationAdded
        {
            get
            {
                return _IsDeviceViolationAdded;
            }
            set
            {
                _IsDeviceViolationAdded = value;
            }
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
                RaisePropertyChanged(() => InstanceDBName);
            }
        }

        /// <summary>
        /// Checklist name shown on screen. GetCheckList sets it, and FnBindViolationList may set it
        /// again when the default checklist parameter was used.
        /// </summary>
        public string SelectedCheckList
        {
            get
            {
                return _SelectedCheckList;
            }
            set
            {
                _SelectedCheckList = value;
                RaisePropertyChanged(() => SelectedCheckList);
            }
        }

        #endregion Properties

        #region Button Commands

        #region Get Detail Form Values

        /// <summary>
        /// Each command getter builds a new MvxCommand on every read. The binding only needs the
        /// target method; no command state is kept between reads.
        /// </summary>
        public IMvxCommand cmdDetailFormClicked
        {
            get { return new MvxCommand(DoDetailForm); }
        }


        public IMvxCommand cmdBindViolationList
        {
            get { return new MvxCommand(BindViolationList); }
        }


        public IMvxCommand cmdBindAllViolationList
        {
            get { return new MvxCommand(BindAllViolationList); }
        }
        private async void DoDetailForm()
        {
            Debug("DoDetailForm method is calling...");
            try
            {
                // Clears the violation-entry flags in AppGlobal so that values from earlier
                // violation or penalty work do not carry into the detail screen.
                AppGlobal.IsFromPenalty = 0;
                AppGlobal.IsViolationSaved = false;
                AppGlobal.IsEditViolation = 0;
                AppGlobal.SelectedViolation = long.MinValue;
                // Raised before the worker starts, so the view can show busy state. GetDetailsForm
                // raises the matching finish event.
                NotifyUIToRefreshStart();
                BeginAsync(() =>
                {
                    GetDetailsForm();
                });

            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        #endregion Get Detail Form Values

        #region DoCheckList

        public IMvxCommand cmdCheckListClicked
        {
            get { return new MvxCommand(DoCheckList); }
        }



        public IMvxCommand cmdGetParamvalue
        {
            get { return new MvxCommand(GetParamValue); }
        }

        public IMvxCommand cmdGetInsptnPenalty
        {
            get { return new MvxCommand(CheckInsptnPenalty); }
        }

        /// <summary>
        /// Saves the in-progress history, keeps the remarks in AppGlobal and opens the violation
        /// detail screen. It runs on the worker started by DoDetailForm.
        /// </summary>
        private async void GetDetailsForm()
        {
            Debug("DoDetailForm method is calling...");
            try
            {
                // Runs before CreateInsHistroy, which writes the current record with IsLatest set
                // to True. This order leaves the current record flagged as latest.
                ModifyIsLatest();
                CreateInsHistroy("2");
                // FnBindViolationList restores Remark and PrintRemark from these globals when no
                // history record can be loaded, so the text survives the round trip to the other
                // screen.
                AppGlobal.PerformInspectionRemark = Remark;
                AppGlobal.PerformInspectionPrintRemark = PrintRemark;
                // Marshalled to the main thread because this method runs on the background worker.
                InvokeOnMainThread(() => _navigationService.Navigate<ViolationDtlsViewModel>());
                Debug("DoDetailForm method calling is completed...");
                NotifyUIToRefresh();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Calls UpdateIsLatest for the selected registration. The inner catch turns a failure into
        /// an alert and the finally drops the shared business object. The outer catch is reached
        /// only if that alert itself throws.
        /// </summary>
        private void ModifyIsLatest()
        {
            objInsHistoryBL = new InsHistoryBL();
            try
            {
                try
                {
                    objInsHistoryBL.UpdateIsLatest(AppGlobal.SelectedRegistration);
                }
                catch (Exception ex)
                {
                    PageNavagationAlert(ex.Message);
                }
                finally
                {
                    objInsHistoryBL = null;
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// GetViolationList  from WS
        /// </summary>
        public void BindViolationList()
        {
            // Raises the start event on the caller's thread, then hands the loading to
            // FnBindViolationList in the background.
            NotifyUIToRefreshStart();
            BeginAsync(() =>
            {
                FnBindViolationList();
            });
        }
        /// <summary>
        /// Loads everything the screen shows: history fields, reinspection date, remarks, the
        /// checklist, the violation list and the penalty state. It raises the refresh event at the
        /// end. A failure in the checklist or violation step is shown as an alert, and the method
        /// continues to the end.
        /// </summary>
        private async void FnBindViolationList()
        {
            Debug("BindViolationList method is calling...");
            try
            {
                objInsHist = new InsHistory();

                string InspectionTypes = null;
                // Replaces the new InsHistory created above. A null result, which is also what a
                // failed lookup returns, sends the code into the AppGlobal fallbacks further down.
                objInsHist = GetInprogressInspectionData();
                if (objInsHist != null && !string.IsNullOrEmpty(objInsHist.InsType))
                {
                    string obj = Convert.ToString(objInsHist.InsType);
                    // Turns the semicolon-separated type list into one joined by "','"; for
                    // example "A;B;C" becomes "A','B','C". It stays null when there is no history
                    // or no type.
                    InspectionTypes = !string.IsNullOrEmpty(obj) ? obj.Replace(";", "','") : "";
                }
                if (objInsHist != null)
                {
                    // A stored reinspection date of DateTime.MinValue counts as unset, so only a
                    // real date replaces the global one.
                    if (objInsHist.ReInsDttm != DateTime.MinValue)
                        AppGlobal.InsReInsDttm = objInsHist.ReInsDttm;
                    // Precedence for the displayed date: first the history record's date, then the
                    // global date, then empty. Setting ReinspectionDate re-parses the string, so
                    // the global is then held at midnight of that day.
                    if (objInsHist.ReInsDttm != DateTime.MinValue)
                        ReinspectionDate = objInsHist.ReInsDttm.ToString("MM-dd-yy");
                    else if (AppGlobal.InsReInsDttm != DateTime.MinValue)
                        ReinspectionDate = AppGlobal.InsReInsDttm.ToString("MM-dd-yy");
                    else
                        ReinspectionDate = "";

                    Remark = objInsHist.Remarks;
                    PrintRemark = objInsHist.IsPrintRemarks;
                }
                else
                {
                    // With no history record, the remarks come from the globals that
                    // GetDetailsForm, DoCheckListMethod and the penalty paths store before leaving
                    // this screen.
                    Remark = AppGlobal.PerformInspectionRemark;
                    PrintRemark = AppGlobal.PerformInspectionPrintRemark;
                }
                // GetCheckList may set IsDefaultChecklistParamSet when it falls back to the system
                // parameter. The next block depends on that side effect, so the order matters.
                AppGlobal.CurrentChecklistID = GetCheckList();
                // Only the default-parameter path needs this extra name lookup. A registration
                // checklist gets its name inside GetCheckList.
                if (IsDefaultChecklistParamSet && AppGlobal.CurrentChecklistID != long.MinValue)
                {
                    InsCheckList CheckList = null;
                    InsCheckListBL bl = new InsCheckListBL();
                    try
                    {

                        CheckList = bl.GetCheckListName(AppGlobal.CurrentChecklistID);
                        if ((CheckList != null) && (CheckList.CheckListID != long.MinValue))
                        {
                            SelectedCheckList = !string.IsNullOrEmpty(CheckList.CheckListName) ? CheckList.CheckListName : "";
                        }

                    }
                    catch (Exception ex)
                    {
                        PageNavagationAlert(ex.Message);
                    }
                    finally
                    {

                        CheckList = null;
                        // Reset in the finally, so the next bind starts clean even if the lookup
                        // failed.
                        IsDefaultChecklistParamSet = false;
                    }
                }

                objInsViolationBL = new InsViolationBL();
                try
                {
                    // Picks the list query: GetViolationList only when DBVersion is set and
                    // UniqueViolSeqNo equals "1", otherwise GetViolationList16. Both receive the
                    // same registration, the joined type list and the custom types.
                    if (AppGlobal.DBVersion && AppGlobal.UniqueViolSeqNo == Convert.ToString("1"))
                    {
                        objInsViolationList = objInsViolationBL.GetViolationList(AppGlobal.SelectedRegistration, InspectionTypes, AppGlobal.CustomInspectionTypes);
                    }
                    else
                        objInsViolationList = objInsViolationBL.GetViolationList16(AppGlobal.SelectedRegistration, InspectionTypes, AppGlobal.CustomInspectionTypes);
                    // Runs after the list is loaded, even when it is empty, so the penalty amounts
                    // and button texts are always refreshed on bind.
                    CheckInsptnPenalty();
                    if (objInsViolationList != null && objInsViolationList.Count > 0)
                    {
                        for (int i = 0; i < objInsViolationList.Count; i++)
                        {
                            // Stops at the first violation whose IsDeviceDB equals the True value.
                            // One match is enough to set the flag.
                            if (objInsViolationList[i].IsDeviceDB == Convert.ToInt16(IsDeviceDB.True))
                            {
                                IsDeviceViolationAdded = true;
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    PageNavagationAlert(ex.Message);
                }
                finally
                {

                    objInsViolationBL = null;
                }

                Debug("BindViolationList method calling is completed...");
                NotifyUIToRefresh();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        #endregion
        #region DoCheckListMethod
        /// <summary>
        /// A checklist ID of long.MinValue means neither the registration nor the default parameter
        /// gave one, so only an alert is shown and nothing is saved or opened. The ID comes from
        /// the last FnBindViolationList run.
        /// </summary>
        private async void DoCheckList()
        {
            try
            {
                if (AppGlobal.CurrentChecklistID != long.MinValue)
                {
                    NotifyUIToRefreshStart();
                    BeginAsync(() =>
                    {
                        DoCheckListMethod();
                    });
                }
                else
                {
                    PageNavagationAlert("No Checklist Available !\nAdd a Default checklist in System Parameter or checklist in Registraion ");
                    return;
                }
            }


            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
                return;
            }
        }
        /// <summary>
        /// Same steps as GetDetailsForm: clear the latest flags, save the history with status "2"
        /// and keep the remarks. The difference is that it ends on the checklist screen.
        /// </summary>
        private async void DoCheckListMethod()
        {
            Debug("DoCheckList method is calling...");
            try
            {
                ModifyIsLatest();
                CreateInsHistroy("2");
                AppGlobal.PerformInspectionRemark = Remark;
                AppGlobal.PerformInspectionPrintRemark = PrintRemark;
                InvokeOnMainThread(() => _navigationService.Navigate<ViolationCheckListViewModel>());
                NotifyUIToRefresh();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            Debug("DoCheckList method calling is completed...");
        }
        #endregion

        #region Check Penalty

        #region Check Inspection Penalty


        public IMvxCommand cmdAddIniPenaltyClicked
        {
            get { return new MvxCommand(DoAddIniPenalty); }
        }
        /// <summary>
        /// Prepares the shared flags the penalty screen reads for an initial penalty, then opens
        /// that screen. The mode is 2 when an initial amount is already shown and 1 when it is
        /// empty; for example, an amount of "150" gives 2 and "" gives 1.
        /// </summary>
        private async void GetAddPenalty()
        {
            Debug("DoAddIniPenalty method is calling...");
            AppGlobal.IsInspectionPenalty = true;
            AppGlobal.IsInitialPenalty = true;
            AppGlobal.IsFromPenalty = 1;
            if (!string.IsNullOrEmpty(InitialPnltyAmt) && !string.IsNullOrWhiteSpace(InitialPnltyAmt))
            {
                AppGlobal.InitlPenaltyMode = 2;
            }
            else
            {
                AppGlobal.InitlPenaltyMode = 1;
            }
            AppGlobal.PerformInspectionRemark = Remark;
            AppGlobal.PerformInspectionPrintRemark = PrintRemark;
            ZENDATROLog.Debug("Navigating to AddPenalty");
            // Awaited inside the worker, so the refresh event below is raised only after Navigate
            // completes.
            await _navigationService.Navigate<AddPenaltyViewModel>();
            ZENDATROLog.Debug("Navigated to AddPenalty");
            Debug("DoAddIniPenalty method calling is completed...");
            NotifyUIToRefresh();
        }
        /// <summary>
        /// The access checks run before GetAddPenalty recomputes the mode. They therefore test the
        /// InitlPenaltyMode left by CheckInsptnPenalty, DoLoadPenltyBtnTxt or an earlier
        /// GetAddPenalty.
        /// </summary>
        private async void DoAddIniPenalty()
        {
            // Two exact combinations of KAdd, KChange and Inquiry are refused, each paired with
            // one mode. Any other combination passes through to the penalty screen.
            if (AppGlobal.KAdd == 5 && AppGlobal.KChange == 0 && AppGlobal.Inquiry == 0 && AppGlobal.InitlPenaltyMode == 2)
            {
                PageNavagationAlert("Access denied for Screen ID 7482");
                return;
            }
            else if (AppGlobal.KAdd == 0 && AppGlobal.KChange == 6 && AppGlobal.Inquiry == 0 && AppGlobal.InitlPenaltyMode == 1)
            {
                PageNavagationAlert("Access denied for Screen ID 7482");
                return;
            }
            try
            {
                NotifyUIToRefreshStart();
                BeginAsync(() =>
                {
                    GetAddPenalty();
                });
            }

            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        #endregion Check Inspection Penalty

        #region Check Additional Penalty


        public IMvxCommand cmdAddAdditonalPltyClicked
        {
            get { return new MvxCommand(DoAddAdditonalPlty); }
        }

        /// <summary>
        /// Same gate as DoAddIniPenalty, but it tests AddtnlPenaltyMode against 4 and 3. Its
        /// failure alert shows the whole exception text rather than only the message.
        /// </summary>
        private async void DoAddAdditonalPlty()
        {
            if (AppGlobal.KAdd == 5 && AppGlobal.KChange == 0 && AppGlobal.Inquiry == 0 && AppGlobal.AddtnlPenaltyMode == 4)
            {
                PageNavagationAlert("Access denied for Screen ID 7482");
                return;
            }
            else if (AppGlobal.KAdd == 0 && AppGlobal.KChange == 6 && AppGlobal.Inquiry == 0 && AppGlobal.AddtnlPenaltyMode == 3)
            {
                PageNavagationAlert("Access denied for Screen ID 7482");
                return;
            }
            try
            {
                NotifyUIToRefreshStart();
                BeginAsync(() =>
                {
                    NavAddPenalty();
                });
            }

            catch (Exception ex)
            {
                PageNavagationAlert(ex.ToString());
            }
        }
        /// <summary>
        /// NavigationToPenaltyScreen
        /// </summary>
        private async void NavAddPenalty()
        {
            AppGlobal.IsInspectionPenalty = true;
            AppGlobal.IsInitialPenalty = false;
            AppGlobal.IsFromPenalty = 1;
            if (!string.IsNullOrEmpty(AdditionalPnltyAmt) && !string.IsNullOrWhiteSpace(AdditionalPnltyAmt))
            {
                AppGlobal.AddtnlPenaltyMode = 4;

            }
            else
            {
                AppGlobal.AddtnlPenaltyMode = 3;

            }
            AppGlobal.PerformInspectionRemark = Remark;
            AppGlobal.PerformInspectionPrintRemark = PrintRemark;
            ZENDATROLog.Debug("Navigating to AddPenalty");
            await _navigationService.Navigate<AddPenaltyViewModel>();
            ZENDATROLog.Debug("Navigated to AddPenalty");
            NotifyUIToRefresh();
        }
        #endregion
        #endregion Check Penalty


        /// <summary>
        /// Reads the penalty invoices for the selected registration and sets the amounts, the
        /// invoice IDs in AppGlobal, the add/edit modes and the button texts. Business and invoice
        /// objects are dropped in the finally.
        /// </summary>
        public void CheckInsptnPenalty()
        {
            CRInvoiceBL objcrBL = new CRInvoiceBL();
            CRInvoice objcrInvoice = null;
            try
            {
                Debug("CheckInsptnPenalty method is calling...");
                // Cleared first, so amounts from a previous registration or bind never survive a
                // lookup that finds less.
                InitialPnltyAmt = "";
                AdditionalPnltyAmt = "";

                objcrInvoice = new CRInvoice();
                // Passes the selected registration as both of the first two arguments, together
                // with the inspection reference type.
                objcrInvoice = objcrBL.CheckIntPenalty
                    (AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistration, Convert.ToInt16(CRInvoice.RefTypes.Inspection));
                if (objcrInvoice != null)
                {
                    // Stored even when the total is zero or less. In that case the additional
                    // lookup is skipped and CurrentInspctnAddiInvoiceID keeps whatever value it
                    // held.
                    AppGlobal.CurrentInspctnIniInvoiceID = objcrInvoice.InvoiceID;
                    // The additional invoice is looked up only when the initial total is above
                    // zero. For example, totals of 200 and 50 give "200" and "50" and two "Edit
                    // Penalty" buttons; an initial total of 0 leaves both empty and both buttons
                    // read "Add Penalty".
                    if (objcrInvoice.TotalAmt > 0)
                    {
                        InitialPnltyAmt = Convert.ToString(objcrInvoice.TotalAmt);
                        objcrInvoice = new CRInvoice();
                        objcrInvoice = objcrBL.CheckAddtnlPenalty
                       (AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistration, Convert.ToInt16(CRInvoice.RefTypes.Inspection));
                        if (objcrInvoice != null)
                        {
                            AppGlobal.CurrentInspctnAddiInvoiceID = objcrInvoice.InvoiceID;
                            if (objcrInvoice.TotalAmt > 0)
                            {
                                AdditionalPnltyAmt = Convert.ToString(objcrInvoice.TotalAmt);
                            }
                        }
                    }
                    DoLoadPenltyBtnTxt();
                }
                else
                {
                    // With no initial invoice, both modes go straight to their add values and
                    // DoLoadPenltyBtnTxt is not called.
                    AppGlobal.InitlPenaltyMode = Convert.ToInt16(PenaltyMode.InitalAdd);
                    AppGlobal.AddtnlPenaltyMode = Convert.ToInt16(PenaltyMode.AdditionalAdd);
                    BtnInitlPenaltyText = "Add Penalty";
                    BtnAddPenaltyText = "Add Penalty";
                }
                Debug("CheckInsptnPenalty method calling is completed...");
            }
            catch (Exception ex)
            {
                // Shows the stack trace rather than the message, and the finally still drops the
                // local objects.
                PageNavagationAlert(ex.StackTrace);
            }
            finally
            {
                objcrBL = null;
                objcrInvoice = null;
            }
        }
        /// <summary>
        /// Maps each amount to a mode and a button text. Any non-blank amount gives the edit mode
        /// with "Edit Penalty"; a blank one gives the add mode with "Add Penalty". The initial and
        /// additional sides are decided independently.
        /// </summary>
        private void DoLoadPenltyBtnTxt()
        {
            try
            {
                Debug("DoLoadPenltyBtnTxt method is calling...");
                if (!string.IsNullOrEmpty(InitialPnltyAmt) && !string.IsNullOrWhiteSpace(InitialPnltyAmt))
                {
                    AppGlobal.InitlPenaltyMode = Convert.ToInt16(PenaltyMode.InitalEdit);
                    BtnInitlPenaltyText = "Edit Penalty";
                }
                else
                {
                    AppGlobal.InitlPenaltyMode = Convert.ToInt16(PenaltyMode.InitalAdd);
                    BtnInitlPenaltyText = "Add Penalty";
                }
                if (!string.IsNullOrEmpty(AdditionalPnltyAmt) && !string.IsNullOrWhiteSpace(AdditionalPnltyAmt))
                {
                    AppGlobal.AddtnlPenaltyMode = Convert.ToInt16(PenaltyMode.AdditionalEdit);
                    BtnAddPenaltyText = "Edit Penalty";
                }
                else
                {
                    AppGlobal.AddtnlPenaltyMode = Convert.ToInt16(PenaltyMode.AdditionalAdd);
                    BtnAddPenaltyText = "Add Penalty";
                }
                Debug("DoLoadPenltyBtnTxt method calling is completed...");
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.StackTrace);
            }
        }


        #endregion Button Commands

        #region Methods
        /// <summary>
        /// To set Internal Alert if some error happen in Resource class 
        /// </summary>
        public void PageNavagationAlert(string ShowMsg)
        {
            // Stored before the event is queued, because the event carries no text and handlers
            // have only this field. The message is also logged.
            AlertMsg = ShowMsg;
            Debug(ShowMsg);
            InvokeOnMainThread(() =>
            {
                if (evtPageNavagationAlert != null)
                {
                    evtPageNavagationAlert();
                }
            });
        }
        #region Get Inspection Details Start
        public void NotifyUIToRefreshStart()
        {
            // Start half of the busy-state pair. NotifyUIToRefresh, which raises
            // evtViolationDataReceived, is the finish half.
            InvokeOnMainThread(() =>
            {
                if (evtNotifyUIToRefreshStart != null)
                { evtNotifyUIToRefreshStart(); }
            });
        }
        #endregion

        #region GetParam Value
        /// <summary>
        /// Fetches system parameter 3112 through the violation business object, then lets
        /// SetSystemParameter turn it into the reinspection date.
        /// </summary>
        private void GetParamValue()
        {
            try
            {
                Debug("GetParamValue method is calling...");
                objInsParameter = new InsParameter();
                objInsViolationBL = new InsViolationBL();
                objInsParameter = objInsViolationBL.GetParamValue(3112);
                SetSystemParameter();
                Debug("GetParamValue method calling is completed...");
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objInsViolationBL = null;
            }
        }

        public void SetSystemParameter()
        {
            try
            {
                Debug("SetSystemParameter method is calling...");
                if (objInsParameter != null)
                {
                    if (Convert.ToDouble(objInsParameter.ParamValue) >= 0)
                    {
                        dtReinspectionDate = DateTime.Now.AddDays(Convert.ToDouble(objInsParameter.ParamValue));
                        ReinspectionDate = DateTime.Now.AddDays(Convert.ToDouble(objInsParameter.ParamValue)).ToString("MM-dd-yy");
                    }
                    else
                    {
                        PageNavagationAlert("Parameter value/Default value not found for the System parameter 3112 in static file." +
                            "\nReinspection date is defaulted to 28 Days. ");
                        dtReinspectionDate = DateTime.Now;
                        ReinspectionDate = DateTime.Now.ToString("MM-dd-yy");
                    }
                }
                else
                {
                    dtReinspectionDate = DateTime.Now;
                    ReinspectionDate = DateTime.Now.ToString("MM-dd-yy");
                    PageNavagationAlert("Parameter value/Default value not found for the System parameter 3112 in static file." +
                        "\nReinspection date is defaulted to 28 Days. ");
                }
                AppGlobal.InsReInsDttm = Convert.ToDateTime(dtReinspectionDate);
                Debug("SetSystemParameter method calling is completed...");
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        #endregion Get ParamValue

        #region Code List
        /// <summary>
        /// Returns the in-progress inspection types joined by "','", or null when there is no
        /// history, no type, or a failure.
        /// </summary>
        public string SelectedInspectType()
        {
            // A local of the same name as the field, so this lookup leaves the field objInsHist
            // untouched.
            InsHistory objInsHist = new InsHistory();
            string InspectionTypes = null;
            try
            {
                Debug("SelectedInspectType method is calling...");
                objInsHist = GetInprogressInspectionData();
                if (objInsHist != null && !string.IsNullOrEmpty(objInsHist.InsType))
                {
                    InspectionTypes = objInsHist.InsType.Replace(";", "','");
                }
                Debug("SelectedInspectType method calling is completed...");
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);

            }
            return InspectionTypes;

        }
        /// <summary>
        /// GetViolationList  from WS
        /// </summary>
        public void BindAllViolationList()
        {
            // Same start-then-worker pattern as BindViolationList, but it hands off to the loader
            // of the full violation list.
            NotifyUIToRefreshStart();
            BeginAsync(() =>
            {
                FnBindAllViolationList1();
            });
        }
        /// <summary>
        /// Fills objInsViolationList from GetAllViolationList for the registration and the selected
        /// types. Unlike FnBindViolationList, it does not refresh penalties, the checklist or
        /// IsDeviceViolationAdded.
        /// </summary>
        private async void FnBindAllViolationList1()
        {
            try
            {
                Debug("BindAllViolationList method is calling...");
                // A local that hides the field of the same name, so the shared business-object
                // slot is not touched.
                InsViolationBL objInsViolationBL = new InsViolationBL();
                try
                {
                    string InspectionTypes = SelectedInspectType();
                    objInsViolationList = objInsViolationBL.GetAllViolationList(AppGlobal.SelectedRegistration, InspectionTypes);
                }
                catch (Exception ex)
                {
                    PageNavagationAlert(ex.Message);
                }
                finally
                {
                    objInsViolationBL = null;
                }
                Debug("BindAllViolationList method calling is completed...");
                NotifyUIToRefresh();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Finish half of the busy-state pair. Any exception while queuing is swallowed without an
        /// alert.
        /// </summary>
        private void NotifyUIToRefresh()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtViolationDataReceived != null)
                    { evtViolationDataReceived(); }
                });
            }
            catch (Exception)
            {

            }
        }
        #endregion Code List




        #region EmailRptMethods
        public IMvxCommand cmdBeginEditViolation
        {
            get { return new MvxCommand(BeginEditViolation); }
        }
        /// <summary>
        /// Opens the violation detail screen on the calling thread. Unlike DoDetailForm, it leaves
        /// the AppGlobal violation flags as they are.
        /// </summary>
        private void BeginEditViolation()
        {
            try
            {
                _navigationService.Navigate<ViolationDtlsViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        #region Email Report Click
        public IMvxCommand cmdNoVioEmailRptClicked
        {
            get { return new MvxCommand(DoNoViolationEmailRpt); }
        }

        public IMvxCommand cmdEmailRptClicked
        {
            get { return new MvxCommand(DoEmailRpt); }
        }
        private async void DoNoViolationEmailRpt()
        {
            try
            {
                NotifyUIToRefreshStart();
                BeginAsync(() =>
                {
                    NoViomailReport();
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Completes the inspection as having no violations. The steps are: clear the latest flags,
        /// mark every loaded violation abated, drop the list, write the history with status "1",
        /// update the dues and request the result screen.
        /// </summary>
        private async void NoViomailReport()
        {
            Debug("DoNoViolationEmailRpt method is calling...");
            try
            {
                ModifyIsLatest();
                // Runs while the list is still loaded; it has to come before the list is set to
                // null on the next line.
                updateInsViolation();
                // Clearing the list makes CreateInsHistroy write IsNoViolation as 1, whatever
                // violations were loaded.
                objInsViolationList = null;
                CreateInsHistroy("1");
                UpdateInsDue();
                AllowNavagation();
                // Runs after AllowNavagation has only queued the navigation to the main thread, so
                // it can finish before the new screen reads the globals.
                AppGlobal.PerformInspectionRemark = Remark;
                AppGlobal.PerformInspectionPrintRemark = PrintRemark;
                AppGlobal.IsDoneRInProgIns = true;
                Debug("DoNoViolationEmailRpt method calling is completed...");
                NotifyUIToRefresh();

            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Stores the success text, raises the data-updated event and opens the result screen. All
        /// three happen together on the main thread.
        /// </summary>
        public void AllowNavagation()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    AlertMsg = "Updated Successfully"; if (evtDataUpdatedAlert != null)
                    { evtDataUpdatedAlert(); }
                    _navigationService.Navigate<InspectionResultViewModel>();
                });
            }
            catch (Exception ex)
            {

                PageNavagationAlert(ex.Message);
            }
        }

        private async void DoEmailRpt()
        {
            try
            {
                NotifyUIToRefreshStart();
                BeginAsync(() =>
                {
                    DoEmailReport();
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Same completion as NoViomailReport, but it neither abates violations nor clears the
        /// list, so IsNoViolation follows the violations actually loaded. It also leaves the remark
        /// globals as they are.
        /// </summary>
        private async void DoEmailReport()
        {
            Debug("DoEmailRpt method is calling...");
            try
            {
                ModifyIsLatest();
                CreateInsHistroy("1");
                UpdateInsDue();
                AllowNavagation();
                AppGlobal.IsDoneRInProgIns = true;
                Debug("DoEmailRpt method calling is completed...");
                NotifyUIToRefresh();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        #endregion Email Report Click


        #endregion EmailRptMethods


        #region Screen Navigation
        #region Back
        public IMvxCommand cmdBack
        {
            get { return new MvxCommand(Back); }
        }
        /// <summary>
        /// Returns to the inspection-selection screen without saving or reverting anything.
        /// </summary>
        private void Back()
        {
            try
            {
                _navigationService.Navigate<SelectInspectionsViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        #endregion Back
        #endregion Screen Navigation





        /// <summary>
        /// Builds a new history object for AppGlobal.CurrentHistoryID from the screen and global
        /// state, then passes it to UpdateDoneInspectionHist. Callers pass "2" when saving to
        /// continue later and "1" when finishing.
        /// </summary>
        public void CreateInsHistroy(string InsStatus)
        {
            try
            {
                Debug("CreateInsHistroy method is calling...");
                InsHistoryBL objIHBL = new InsHistoryBL();
                InsHistory objinsHistory = new InsHistory();
                objinsHistory.InsHistoryID = AppGlobal.CurrentHistoryID;
                // Convert.ToInt16 on the lines below rounds the minute count to the nearest whole
                // number, so 14.6 minutes is stored as 15.
                objinsHistory.InsEndDttm = DateTime.Now;
                // The total is the full elapsed time in minutes between the start and the end.
                // For example, a start at 10:50 and an end at 11:05 gives 15; it is capped at
                // Int16.MaxValue, as the field is a short.
                objinsHistory.TotalMin = Convert.ToInt16(Math.Min((objinsHistory.InsEndDttm - AppGlobal.InsStartDttm).TotalMinutes, Int16.MaxValue));
                // 0 when the loaded list has items; 1 when it is null or empty.
                objinsHistory.IsNoViolation = Convert.ToInt16((objInsViolationList != null && objInsViolationList.Count > 0) ? 0 : 1);
                objinsHistory.InsStatus = InsStatus;
                objinsHistory.Remarks = Remark;
                objinsHistory.IsDeviceDB = Convert.ToInt16(IsDeviceDB.True);
                objinsHistory.IsPrintRemarks = PrintRemark;
                objinsHistory.IsLatest = Convert.ToInt16(IsLatest.True);
                objinsHistory.InsHistoryID = AppGlobal.CurrentHistoryID;
                objinsHistory.ReInsDttm = AppGlobal.InsReInsDttm;
                objinsHistory.IsDeviceDB = Convert.ToInt16(IsDeviceDB.True);
                objinsHistory.IsFPB = Convert.ToInt16(IsFPB.False);
                // The position at the time of saving is recorded as the end point.
                objinsHistory.EndLatitude = AppGlobal.UserLatitude;
                objinsHistory.EndLongitude = AppGlobal.UserLongitude;
                try
                {
                    // A failed save becomes an alert, and the finally drops both objects either
                    // way.
                    objIHBL.UpdateDoneInspectionHist(objinsHistory);
                }
                catch (Exception ex)
                {
                    PageNavagationAlert(ex.Message);
                }
                finally
                {
                    objinsHistory = null;
                    objIHBL = null;
                }
                Debug("CreateInsHistroy method calling is completed...");
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Links every due item in AppGlobal.CurrentDueList to the current history and marks it in
        /// progress. The write path depends on DBVersion. An exception on one item stops the loop;
        /// items already written stay written.
        /// </summary>
        public void UpdateInsDue()
        {
            InsDueBL objinsDueBL = new InsDueBL();
            try
            {
                // With DBVersion set, each item is written twice. First Update saves it with the
                // history link and the in-progress status. Then UpdateTempDue saves it with the
                // link cleared to long.MinValue and the status set to DueToInprogress.
                if (AppGlobal.DBVersion)
                {
                    //33060  
                    if ((AppGlobal.CurrentDueList != null) && (AppGlobal.CurrentDueList.Count > 0))
                    {
                        for (int i = 0; i < AppGlobal.CurrentDueList.Count; i++)
                        {
                            AppGlobal.CurrentDueList[i].IsDeviceDB = Convert.ToInt16(IsDeviceDB.True);
                            AppGlobal.CurrentDueList[i].IsInspected = Convert.ToInt16(InsHistStatusType.Inprogress);
                            AppGlobal.CurrentDueList[i].InsHistoryID = AppGlobal.CurrentHistoryID;
                            objinsDueBL.Update(AppGlobal.CurrentDueList[i]);
                            // These changes are made to the shared in-memory items themselves, so
                            // after the loop the list holds the temp-due values.
                            AppGlobal.CurrentDueList[i].InsHistoryID = long.MinValue;
                            AppGlobal.CurrentDueList[i].IsInspected = Convert.ToInt16(InsHistStatusType.DueToInprogress);
                            objinsDueBL.UpdateTempDue(AppGlobal.CurrentDueList[i]);
                        }
                    }
                }
                else
                {
                    if ((AppGlobal.CurrentDueList != null) && (AppGlobal.CurrentDueList.Count > 0))
                    {
                        for (int i = 0; i < AppGlobal.CurrentDueList.Count; i++)
                        {
                            AppGlobal.CurrentDueList[i].IsDeviceDB = Convert.ToInt16(IsDeviceDB.True);
                            AppGlobal.CurrentDueList[i].IsInspected = Convert.ToInt16(InsHistStatusType.Inprogress);
                            AppGlobal.CurrentDueList[i].InsHistoryID = AppGlobal.CurrentHistoryID;
                            // Without DBVersion there is a single Update16 write and no temp-due
                            // step. Matching this, DoQuitInsp calls RevertDueTemp only when
                            // DBVersion is set.
                            objinsDueBL.Update16(AppGlobal.CurrentDueList[i]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objinsDueBL = null;
            }
        }
        /// <summary>
        /// Copies each loaded violation into a history row for the current history, registration,
        /// jurisdiction and logged-on inspector. One InsViolationHist instance is refilled and
        /// passed to Insert on each pass. A null list throws, and the catch shows that as an alert.
        /// </summary>
        public void CreateInsViolationHistoryList()
        {
            InsViolationHist objHistInspZendatroViolationSystem = new InsViolationHist();
            InsViolationHistBL obj = new InsViolationHistBL();
            try
            {
                Debug("CreateInsViolationHistoryList method is calling...");
                for (int i = 0; i < objInsViolationList.Count; i++)
                {
                    objHistInspZendatroViolationSystem.InsHistoryID = AppGlobal.CurrentHistoryID;
                    objHistInspZendatroViolationSystem.RegID = AppGlobal.SelectedRegistration;
                    objHistInspZendatroViolationSystem.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                    objHistInspZendatroViolationSystem.InsPFID = AppGlobal.objCurLogOn.PFID;
                    objHistInspZendatroViolationSystem.ViolLocation = objInsViolationList[i].ViolLocation;
                    objHistInspZendatroViolationSystem.Floor = objInsViolationList[i].Floor;
                    objHistInspZendatroViolationSystem.ViolSectID = objInsViolationList[i].ViolSectID;
                    objHistInspZendatroViolationSystem.ActRequired = objInsViolationList[i].ActRequired;
                    objHistInspZendatroViolationSystem.IsAbated = objInsViolationList[i].IsAbated;
                    objHistInspZendatroViolationSystem.PenaltyAmt = objInsViolationList[i].PenaltyAmt;
                    objHistInspZendatroViolationSystem.AddPenaltyAmt = objInsViolationList[i].AddPenaltyAmt;
                    objHistInspZendatroViolationSystem.RecAmt = objInsViolationList[i].RecAmt;
                    objHistInspZendatroViolationSystem.Reason = objInsViolationList[i].Reason;
                    objHistInspZendatroViolationSystem.IsDaily = objInsViolationList[i].IsDaily;
                    objHistInspZendatroViolationSystem.AbateDays = objInsViolationList[i].AbateDays;
                    objHistInspZendatroViolationSystem.IsInspected = objInsViolationList[i].IsInspected;
                    objHistInspZendatroViolationSystem.ViolationID = objInsViolationList[i].ViolationID;
                    objHistInspZendatroViolationSystem.IsDeviceDB = Convert.ToInt16(IsDeviceDB.True);
                    obj.Insert(objHistInspZendatroViolationSystem);
                }
                Debug("CreateInsViolationHistoryList method calling is completed...");
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objHistInspZendatroViolationSystem = null;
                obj = null;
            }
        }
        /// <summary>
        ///To update Inspviolation system violation
        /// </summary>
        public void updateInsViolation()
        {
            // Marks each loaded violation as abated with IsDeviceDB set to AbatedSystemViolation,
            // then saves it through UpdateSystemViolation. Both DBVersion branches take these
            // steps, and the in-memory list is changed too.
            InsViolationBL objinsVioBL = new InsViolationBL();
            try
            {
                Debug("updateInsViolation method is calling...");
                if (AppGlobal.DBVersion)
                {
                    if ((objInsViolationList != null) && (objInsViolationList.Count > 0))
                    {
                        for (int i = 0; i < objInsViolationList.Count; i++)
                        {
                            objInsViolationList[i].IsAbated = Convert.ToInt16(InspViolationType.Yes);
                            objInsViolationList[i].IsDeviceDB = Convert.ToInt16(IsDeviceDB.AbatedSystemViolation);
                            objinsVioBL.UpdateSystemViolation(objInsViolationList[i]);

                        }
                    }
                }
                else
                {
                    if ((objInsViolationList != null) && (objInsViolationList.Count > 0))
                    {
                        for (int i = 0; i < objInsViolationList.Count; i++)
                        {
                            objInsViolationList[i].IsAbated = Convert.ToInt16(InspViolationType.Yes);
                            objInsViolationList[i].IsDeviceDB = Convert.ToInt16(IsDeviceDB.AbatedSystemViolation);
                            objinsVioBL.UpdateSystemViolation(objInsViolationList[i]);

                        }
                    }
                }
                Debug("updateInsViolation  method calling is completed...");
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objinsVioBL = null;
            }
        }
        /// <summary>
        /// Deletes the current history record, then calls RevertHistoryID for the registration.
        /// Each step has its own try, so a failed delete does not stop the second step. Failures
        /// are only logged.
        /// </summary>
        public void RevertHistory()
        {
            try
            {
                InsHistoryBL objIHBL = new InsHistoryBL();
                objIHBL.Delete(AppGlobal.CurrentHistoryID);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
            finally
            {
            }
            try
            {
                InsHistoryBL objIHBL = new InsHistoryBL();
                objIHBL.RevertHistoryID(AppGlobal.SelectedRegistration);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Deletes device-side violations, then reverts system violations for the registration.
        /// Each step is tried separately and failures are only logged.
        /// </summary>
        public void RevertViolation()
        {
            try
            {
                InsViolationBL objInsVioBL = new InsViolationBL();
                objInsVioBL.DeleteDeviceViolation(AppGlobal.SelectedRegistration);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
            finally
            {
            }
            try
            {
                InsViolationBL objInsVioBL = new InsViolationBL();
                objInsVioBL.RevertSystemViolation(AppGlobal.SelectedRegistration);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
            finally
            {
            }
        }
        /// <summary>
        /// Reverts the dues for the registration. A failure is logged, not shown.
        /// </summary>
        public void RevertDue()
        {
            InsDueBL objInsDueBL = new InsDueBL();
            try
            {
                objInsDueBL.RevertDue(AppGlobal.SelectedRegistration);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
            finally
            {
                objInsDueBL = null;
            }
        }
        /// <summary>
        /// Reverts the temp dues written by UpdateInsDue. It is called only when DBVersion is set.
        /// </summary>
        public void RevertDueTemp()
        {
            InsDueBL objInsDueBL = new InsDueBL();
            try
            {
                objInsDueBL.RevertDueTemp(AppGlobal.SelectedRegistration);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
            finally
            {
                objInsDueBL = null;
            }
        }

        /// <summary>
        /// For each invoice of the registration: a RevertDB invoice goes to RevertSystemPenalty, a
        /// device-side invoice goes to DeleteDevicePenalty, and any other invoice is left alone.
        /// After the loop, RevertSystemPenalty is called once more with the registration ID.
        /// </summary>
        public void RevertInVoice()
        {
            CRInvoiceBL objInsVoiceBL = new CRInvoiceBL();
            CRInvoiceList objCrInvoiceList = new CRInvoiceList();
            try
            {
                Debug("RevertInVoice method is calling...");
                objCrInvoiceList = objInsVoiceBL.GetInvoiceIDByRegID(AppGlobal.SelectedRegistration);
                if ((objCrInvoiceList != null) && (objCrInvoiceList.Count > 0))
                {
                    for (int i = 0; i < objCrInvoiceList.Count; i++)
                    {
                        if (objCrInvoiceList[i].IsDeviceDB == Convert.ToInt16(IsDeviceDB.RevertDB))
                        {
                            objInsVoiceBL.RevertSystemPenalty(objCrInvoiceList[i].InvoiceID);
                        }
                        else if (objCrInvoiceList[i].IsDeviceDB == Convert.ToInt16(IsDeviceDB.True))
                        {
                            objInsVoiceBL.DeleteDevicePenalty(objCrInvoiceList[i].InvoiceID);
                        }
                    }
                }
                objInsVoiceBL.RevertSystemPenalty(AppGlobal.SelectedRegistration);
                Debug("RevertInVoice method calling is completed...");
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
            finally
            {
                objInsVoiceBL = null;
                objCrInvoiceList = null;
            }
        }

        /// <summary>
        /// Reads the history row for AppGlobal.CurrentHistoryID. It returns null when nothing is
        /// found or the read throws; in that case the error is logged and no alert is shown.
        /// </summary>
        public InsHistory GetInprogressInspectionData()
        {
            InsHistory objInsHist = null;
            try
            {
                objInsHistoryBL = new InsHistoryBL();
                objInsHist = objInsHistoryBL.GetInsDataForPerformInsScreen(AppGlobal.CurrentHistoryID);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
            finally
            {
                objInsHistoryBL = null;
            }
            return objInsHist;
        }
        public IMvxCommand cmdQuitInspectionClicked
        {
            get { return new MvxCommand(DoQuitInspection); }
        }
        /// <summary>
        /// Starts the rollback in the background after raising the start event.
        /// </summary>
        public async void DoQuitInspection()
        {
            try
            {
                NotifyUIToRefreshStart();
                BeginAsync(() =>
                {
                    DoQuitInsp();
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Undoes the inspection in this order: dues, temp dues (only when DBVersion is set),
        /// history, violations and invoices. Each revert catches and logs its own errors, so the
        /// return to the inspection list happens even when some steps fail.
        /// </summary>
        private async void DoQuitInsp()
        {
            Debug("DoQuitInspection method is calling...");
            try
            {
                RevertDue();
                if (AppGlobal.DBVersion)
                {
                    RevertDueTemp();
                }
                RevertHistory();
                RevertViolation();
                RevertInVoice();
                InvokeOnMainThread(() => _navigationService.Navigate<ViewInspectionsViewModel>());
                Debug("DoQuitInspection method calling is completed...");
                NotifyUIToRefresh();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        #region Get Default CheckListvalue
        /// <summary>
        /// Resolves the checklist ID. The registration's own checklist is used when it exists and
        /// has a name lookup; otherwise GetDefaultCheckList is used. It returns long.MinValue on
        /// error. For example, a registration checklist of 12 that is found returns 12 with its
        /// name, while one not found sets "Default Check List" and falls back to the default.
        /// </summary>
        public long GetCheckList()
        {
            try
            {
                Debug("GetCheckList method is calling...");
                long CheckListID = AppGlobal.SelectedRegistrationData.CheckListID;

                if (AppGlobal.SelectedRegistrationData.CheckListID != long.MinValue)
                {
                    InsCheckListBL bl = new InsCheckListBL();
                    objCheckList = bl.GetCheckListName(AppGlobal.SelectedRegistrationData.CheckListID);

                    if (objCheckList != null && objCheckList.CheckListID != long.MinValue)
                    {
                        SelectedCheckList = !string.IsNullOrEmpty(objCheckList.CheckListName) ? objCheckList.CheckListName : "";
                        return AppGlobal.SelectedRegistrationData.CheckListID;
                    }
                    else
                    {
                        SelectedCheckList = "Default Check List";
                        return GetDefaultCheckList();
                    }
                }
                else
                {
                    return GetDefaultCheckList();
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                return long.MinValue;
            }
        }

        /// <summary>
        /// Reads the default-checklist system parameter. ParamValue is preferred, then
        /// DefaultValue; when both are null or the parameter is missing, it returns long.MinValue.
        /// The flag is set only when a value is returned, and a value that cannot be converted to
        /// long ends in the catch as long.MinValue.
        /// </summary>
        public long GetDefaultCheckList()
        {
            InsParameter objinsobj = null;
            try
            {

                objinsobj = new InsParameter();
                objInsViolationBL = new InsViolationBL();
                objinsobj = objInsViolationBL.GetParamValue(Convert.ToInt16(SystemParm.DefaultChecklist));
                if (objinsobj == null)
                {
                    return long.MinValue;
                }

                //Checking first parm value then Defaultvalue
                if (objinsobj.ParamValue != null)
                {
                    IsDefaultChecklistParamSet = true;
                    return Convert.ToInt64(objinsobj.ParamValue);
                }
                else if (objinsobj.DefaultValue != null)
                {
                    IsDefaultChecklistParamSet = true;

                    return Convert.ToInt64(objinsobj.DefaultValue);
                }
                else
                {
                    return long.MinValue;
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                return long.MinValue;
            }
            finally
            {
                objinsobj = null;
                objInsViolationBL = null;
            }
        }
        #endregion Get Default CheckListvalue


        #region SaveForLater
        public IMvxCommand cmdSaveForLaterClicked
        {
            get { return new MvxCommand(DoSaveForLater); }
        }
        /// <summary>
        /// Starts the save-and-leave work in the background after raising the start event.
        /// </summary>
        public async void DoSaveForLater()
        {
            try
            {

                NotifyUIToRefreshStart();
                BeginAsync(() =>
                {
                    Fnmethod2();
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Saves the history with status "2" after clearing the latest flags, then returns to the
        /// inspection list. Unlike GetDetailsForm, it does not copy the remarks into AppGlobal.
        /// </summary>
        private async void Fnmethod2()
        {
            ModifyIsLatest();
            CreateInsHistroy("2");
            InvokeOnMainThread(() => _navigationService.Navigate<ViewInspectionsViewModel>());
            NotifyUIToRefresh();

        }

        public IMvxCommand cmdNavagateToRegDtls
        {
            get { return new MvxCommand(DoNavagateToRegDtls); }
        }
        /// <summary>
        /// Opens registration details directly on the calling thread.
        /// </summary>
        private void DoNavagateToRegDtls()
        {
            try
            {
                _navigationService.Navigate<RegistrationViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        #endregion SaveForLater

        #endregion Methods

        #region Debug
        /// <summary>
        /// Writes every trace line under the "Perform Inspection" category. A logging failure is
        /// logged as an error rather than thrown.
        /// </summary>
        public void Debug(string Info)
        {
            try
            {
                ZENDATROLog.Debug("Perform Inspection", Info);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
        #endregion Debug

        #region Checklist code logic
        /// <summary>
        /// Raises the coded-list start event, then loads the list in the background. Any exception
        /// while starting is swallowed.
        /// </summary>
        public async void GetChecklistCodedList()
        {
            try
            {
                NotifyCodeListToUIStarted();
                BeginAsync(() =>
                {
                    CheckingCheck();
                });
            }

            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Fetches the "SELCTEDCHECKLIST" coded list for the registration's jurisdiction into
        /// objChecklistList. The received event is raised only on success; on failure, an alert is
        /// shown instead.
        /// </summary>
        private async void CheckingCheck()
        {
            CodedVM objCodedvm = new CodedVM();
            try
            {
                objChecklistList = new CodedList();
                objChecklistList = objCodedvm.GetCodeList("SELCTEDCHECKLIST", AppGlobal.SelectedRegistrationData.JurisID);
                NotifyCodeListToUIReceived();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objCodedvm = null;
            }
        }
        /// <summary>
        /// Raised on the main thread after objChecklistList is filled.
        /// </summary>
        private void NotifyCodeListToUIReceived()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtCodedlistReceived != null)
                    { evtCodedlistReceived(); }
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Raised before the coded-list worker starts, so the view can show busy state for that
        /// load.
        /// </summary>
        private void NotifyCodeListToUIStarted()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtCodedlistStarted != null)
                    { evtCodedlistStarted(); }
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        #endregion Checklist code logic
    }
}
