using MvvmCross;
using MvvmCross.Commands;
using ZENDATRO.Phoenix.Object.Inspection;
using System;
using MvvmCross.ViewModels;
using MvvmCross.Navigation;
using RemoteInspection.BL;
using static Belrinia.Global.Device.State;
using RemoteInspection.WSInterface;
namespace RemoteInspection.VM
{
    /// <summary>
    /// Events below are raised with no arguments, so a handler reads what it needs, such as
    /// NavagationErrorMsg or PDFRpt, from this object after the event fires.
    /// </summary>
    public class ViewInspectionsViewModel : BaseViewModel
    {

        IMvxNavigationService _navigationService;
        public static long RegId = long.MinValue;
        /// <summary>
        /// Static, so it is shared by every instance and overwritten by each constructor with the
        /// logged-on jurisdiction; SetGlobalData and GeCodedValue read whatever value was set last.
        /// </summary>
        public static int iJurisID;
        /// <summary>
        /// Replaced by whichever loader ran last; Back and RemoveWSEvents set it to null.
        /// </summary>
        public InsDueList allInsDueList = null;
        public InsDueList SearchList = null;
        public bool IsSearchEnabled = false;
        /// <summary>
        /// Created by InitializeWSEvents or by the permit session handler, and set to null when the
        /// permit report completes or in RemoveWSEvents; the download session handler only reads it
        /// and never creates one.
        /// </summary>
        public FireRemoteService objFRS_WSInt;
        /// <summary>
        /// CurrentIndex is passed unchanged to every paged select call, while MaxIndex receives the
        /// total from the count call made alongside it.
        /// </summary>
        public int CurrentIndex = 0;
        public int MaxIndex = 0;
        /// <summary>
        /// Comma-terminated list of distinct RegIDs built by the two filter loaders, for example
        /// "12,5,125,", and copied to AppGlobal.SearcListDue for the later search commands.
        /// </summary>
        public string SearchListDue;
        public long SearchIndex;
        /// <summary>
        /// These business-layer fields are created inside each call and set back to null in finally
        /// blocks, so no instance is kept between commands.
        /// </summary>
        InsDueBL objInsDueBL = null;
        InsMasterBL objInsMasterBL = null;
        InsViolationBL objInsViolationBL;
        InsParameter objInsParameter = null;
        InsDueList CountDueList = null;
        InsDue objInsDue = null;
        /// <summary>
        /// Static guard shared by all instances: GetCounts sets it after counting and Back clears
        /// it, so a new instance recounts only after a Back.
        /// </summary>
        static bool _isCounted = false;
        string _Inspector;

        /// <summary>
        /// Static counters filled by GetCounts; InsDuepermit also overwrites the permit count with
        /// the size of the permit list it loads.
        /// </summary>
        static int _buildingInsCount = 0;
        static int _permitInsCount = 0;
        static int _HydrantInsCount = 0;
        string _FireDeptName;
        string _PDFRpt;
        string _InstanceDBName;
        string _permitID;
        string _permitType;
        string _permitAdd;
        string _permitApplicant;
        string _permitMail;
        string _permitPhone;
        string _permitRegisterNo;
        string _permitLicenseNo;

        /// <summary>
        /// Each raise site checks for null inside its InvokeOnMainThread callback, so an event with
        /// no subscriber is simply skipped.
        /// </summary>
        public event BelriniaNotification evtDueInspectionDataReceived;
        public event BelriniaNotification evtSetGlobalDataStart;
        public event BelriniaNotification evtSetGlobalDataFinish;
        public event BelriniaNotification evtPageNavagationAlert;
        /// <summary>
        /// Set by ErrorNavagation before evtPageNavagationAlert fires, so an alert handler can read
        /// the latest message; RemoveWSEvents resets it to empty.
        /// </summary>
        public string NavagationErrorMsg = "";
        InsReportBL objInsReportBL;
        InsReport objInsReport;

        public event BelriniaNotification evtNotifyUIToRefreshStart;
        public event BelriniaNotification evtReportDataReceived;
        public event BelriniaNotification evtReportReceived;
        /// <summary>
        /// Accumulator used only by GeCodedValue, which sets it back to null after each call.
        /// </summary>
        private string UserInsTypes = "";
        CodedBL objCodedBLforUserTypes = null;
        CodedList objCodedList = null;



        public ViewInspectionsViewModel()
        {
            // Resolved outside the try, so a resolution failure leaves the constructor with an
            // exception, while every later failure goes to ErrorNavagation and the object is still
            // created.
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
            try
            {
                Inspector = AppGlobal.PFName;
                iJurisID = AppGlobal.objCurLogOn.iJurisID;
                InstanceDBName = AppGlobal.InstanceDBName;
                AppGlobal.TotSqFeet = 0;
                AppGlobal.TotSqBool = false;
                objInsDueBL = new InsDueBL();
                //get the count of DUEs
                if (!isCounted)
                {
                    Debug("GetCounts method calling");
                    GetCounts();
                    Debug("GetCounts method calling completed");

                }
                else
                {
                    //get the count of completed DUEs
                    if (AppGlobal.DBVersion)
                    {

                        AppGlobal.InspectionsDone = objInsDueBL.GetCompletedDueCount();
                    }
                    else
                    {
                        AppGlobal.InspectionsDone = objInsDueBL.GetCompletedDueCount16();
                    }
                }

                // Load repository and store in app variable
                LoadRepository();
                Debug("GetFireDeptName method calling");
                GetFireDeptName();
                Debug("GetFireDeptName method calling completed");
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }

        public string Inspector
        {
            get { return _Inspector; }
            set
            {
                _Inspector = value;
                RaisePropertyChanged(() => Inspector);
            }
        }


        /// <summary>
        /// The three count properties are static and raise no change notification, so a bound view
        /// is not told when they change.
        /// </summary>
        public static int BuildingInsCount
        {
            get
            {
                return _buildingInsCount;
            }
            set
            {
                _buildingInsCount = value;

            }
        }
        public static int PermitInsCount
        {
            get
            {
                return _permitInsCount;
            }
            set
            {
                _permitInsCount = value;
            }
        }

        public static int HydrantInsCount
        {
            get
            {
                return _HydrantInsCount;
            }
            set
            {
                _HydrantInsCount = value;
            }
        }
        public string FireDeptName
        {
            get { return _FireDeptName; }
            set
            {
                _FireDeptName = value;
                RaisePropertyChanged(() => FireDeptName);
            }
        }

        public static bool isCounted
        {
            get { return _isCounted; }
            set { _isCounted = value; }
        }

        /// <summary>
        /// Holds the report file text from the cache table or the web service; it raises no change
        /// notification, so consumers read it after evtReportDataReceived.
        /// </summary>
        public string PDFRpt
        {
            get { return _PDFRpt; }
            set
            { _PDFRpt = value; }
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
        /// <summary>
        /// The eight permit properties are filter criteria, passed in this order to
        /// SelectFilterBYPermitList by FnViewInspec5.
        /// </summary>
        public string PermitID
        {
            get { return _permitID; }
            set { _permitID = value; RaisePropertyChanged(() => PermitID); }
        }

        public string PermitType
        {
            get { return _permitType; }
            set { _permitType = value; RaisePropertyChanged(() => PermitType); }
        }

        public string PermitAdd
        {
            get { return _permitAdd; }
            set { _permitAdd = value; RaisePropertyChanged(() => PermitAdd); }
        }

        public string PermitApplicant
        {
            get { return _permitApplicant; }
            set { _permitApplicant = value; RaisePropertyChanged(() => PermitApplicant); }
        }

        public string PermitMail
        {
            get { return _permitMail; }
            set { _permitMail = value; RaisePropertyChanged(() => PermitMail); }
        }

        public string PermitPhone
        {
            get { return _permitPhone; }
            set { _permitPhone = value; RaisePropertyChanged(() => PermitPhone); }
        }


        public string PermitRegisterNo
        {
            get { return _permitRegisterNo; }
            set { _permitRegisterNo = value; RaisePropertyChanged(() => PermitRegisterNo); }
        }


        public string PermitLicenseNo
        {
            get { return _permitLicenseNo; }
            set { _permitLicenseNo = value; RaisePropertyChanged(() => PermitLicenseNo); }
        }

        /// <summary>
        /// Creates the wrapper only when none exists, so repeated calls reuse it; it has to run
        /// before DownLoadReport, whose session handler subscribes to objFRS_WSInt.
        /// </summary>
        public void InitializeWSEvents()
        {
            if (objFRS_WSInt == null)
            {
                objFRS_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
            }
        }

        /// <summary>
        /// Detaches every subscriber by nulling the event fields and drops the list and the
        /// service, so later raises find null events and do nothing until handlers are added again.
        /// </summary>
        public void RemoveWSEvents()
        {
            try
            {

                Debug("RemoveWSEvents method calling");
                allInsDueList = null;
                evtDueInspectionDataReceived = null;
                evtSetGlobalDataStart = null;
                evtSetGlobalDataFinish = null;
                evtPageNavagationAlert = null;
                NavagationErrorMsg = "";
                evtNotifyUIToRefreshStart = null;
                evtReportDataReceived = null;
                evtReportReceived = null;
                objFRS_WSInt = null;
                Debug("RemoveWSEvents method calling completed");
            }
            catch (Exception ex)
            {

                ErrorNavagation(ex);

            }
        }
        /// <summary>
        /// Each read of a command property builds a new MvxCommand; cmdBuildingClicked runs the
        /// same BindList.
        /// </summary>
        public IMvxCommand cmdBindList
        {
            get { return new MvxCommand(BindList); }
        }

        /// <summary>
        /// Raises the busy event first, then hands InsertingBindDue to BeginAsync; errors inside
        /// InsertingBindDue are handled by its own catch blocks, not by this one.
        /// </summary>
        public async void BindList()
        {
            try
            {
                NotifyUIToRefreshStart();
                BeginAsync(() => InsertingBindDue());
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }
        }

        /// <summary>
        /// AppGlobal.IsDueInspection picks the mode. Due mode resets the search, permit and hydrant
        /// flags and loads one page of dues for the logged-on user; the other mode loads all
        /// registrations of the jurisdiction with no count or paging. Both publish the list as
        /// AppGlobal.ViewInspectionList before notifying.
        /// </summary>
        private async void InsertingBindDue()
        {
            Debug("BindList method calling completed");
            if (AppGlobal.IsDueInspection)
            {
                try
                {

                    objInsDueBL = new InsDueBL();
                    AppGlobal.SearchByAllReg = false;
                    AppGlobal.SearchByDueReg = false;
                    AppGlobal.SearcListDue = string.Empty;
                    AppGlobal.IsPermitInspection = false;
                    AppGlobal.IsHydrantInspection = false;

                    if (AppGlobal.DBVersion)
                    {

                        // MaxIndex gets the total due count, then the page starting at
                        // CurrentIndex and sorted by OrderBy is loaded for the user and
                        // jurisdiction.
                        MaxIndex = objInsDueBL.GetDueCount();
                        allInsDueList = objInsDueBL.SelectDueRegistration(AppGlobal.objCurLogOn.PFID, AppGlobal.objCurLogOn.iJurisID, CurrentIndex, OrderBy);
                    }
                    else
                    {
                        //Added below for Backword compatibility.
                        MaxIndex = objInsDueBL.GetDueCount16();
                        allInsDueList = objInsDueBL.SelectDueRegistration16(AppGlobal.objCurLogOn.PFID, AppGlobal.objCurLogOn.iJurisID, CurrentIndex, OrderBy);
                    }
                    AppGlobal.ViewInspectionList = allInsDueList;
                    // Count is read on the published list, so a null result from the select throws
                    // here and goes to ErrorNavagation instead of the refresh.
                    Debug("InsDueList count is:" + AppGlobal.ViewInspectionList.Count.ToString());
                    NotifyUIToRefresh();



                }
                catch (Exception ex)
                {
                    ErrorNavagation(ex);
                    ZENDATROLog.Debug(ex.Message);
                }

                finally
                {
                    objInsDueBL = null;
                }
            }
            else
            {

                // This local hides the field of the same name, so the finally below clears only
                // the local and the field keeps its value.
                InsDueBL objInsDueBL = new InsDueBL();
                try
                {
                    if (AppGlobal.DBVersion)
                    {
                        allInsDueList = objInsDueBL.SelectAllRegistration(AppGlobal.objCurLogOn.iJurisID);
                    }
                    else
                    {
                        //Added below for Backword compatibility.
                        allInsDueList = objInsDueBL.SelectAllRegistration16(AppGlobal.objCurLogOn.iJurisID);
                    }
                    AppGlobal.ViewInspectionList = allInsDueList;

                    NotifyUIToRefresh();

                }
                catch (Exception ex)
                {
                    ErrorNavagation(ex);
                    ZENDATROLog.Debug(ex.Message);
                }

                finally
                {
                    objInsDueBL = null;
                }


            }
            Debug("BindList method calling completed");

        }

        public IMvxCommand cmdBuildingClicked
        {
            get { return new MvxCommand(BindList); }
        }

        public IMvxCommand cmdSearchDueListByRegID
        {
            get { return new MvxCommand(BindSearchList); }
        }
        public IMvxCommand cmdPermitsClicked
        {
            get { return new MvxCommand(BindListWithPermitFilter); }
        }

        public IMvxCommand cmdFiltersClicked
        {
            get { return new MvxCommand(ShowFilter); }
        }

        /// <summary>
        /// Runs BindSearchList, the same method as cmdSearchDueListByRegID.
        /// </summary>
        public IMvxCommand cmdParamMap
        {
            get { return new MvxCommand(BindSearchList); }
        }

        public IMvxCommand cmdRegistrationDataClicked
        {
            //SetGlobalData
            get { return new MvxCommand(ViewRegistrationDtls); }
        }

        public IMvxCommand cmdPerformInsClicked
        {
            get { return new MvxCommand(PerformInspection); }
        }

        public IMvxCommand cmdHydrantInsClicked
        {
            get { return new MvxCommand(BindListWithHydrantFilter); }
        }

        public IMvxCommand cmdHydrantInquiryClicked
        {
            get { return new MvxCommand(DoNavigateHydrantInquiry); }
        }

        public IMvxCommand cmdDoNavigateToHydrantDetails
        {
            get { return new MvxCommand(DoNavigateToHydrantDetails); }
        }

        public IMvxCommand cmdDoAddressFlag
        {
            get { return new MvxCommand(DoAddressFlags); }
        }

        /// <summary>
        /// Same start pattern as BindList, but its loader InsertingDue updates only allInsDueList
        /// and leaves AppGlobal.ViewInspectionList and the search flags as they were.
        /// </summary>
        public async void BindListWithBuidingFilter()
        {
            try
            {
                NotifyUIToRefreshStart();
                BeginAsync(() => InsertingDue());
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }
        }

        private async void InsertingDue()
        {
            try
            {

                objInsDueBL = new InsDueBL();
                if (AppGlobal.DBVersion)
                {
                    allInsDueList = objInsDueBL.SelectFilterBYBuilding(AppGlobal.objCurLogOn.PFID, AppGlobal.objCurLogOn.iJurisID);
                }
                else
                {
                    //Added below for Backword compatibility.
                    allInsDueList = objInsDueBL.SelectFilterBYBuilding16(AppGlobal.objCurLogOn.PFID, AppGlobal.objCurLogOn.iJurisID);
                }
                // A null list from the select throws at Count and is reported through
                // ErrorNavagation, skipping the refresh.
                Debug("InsDueList count is:" + allInsDueList.Count.ToString());
                NotifyUIToRefresh();


            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }

            finally
            {
                objInsDueBL = null;
            }



        }

        public async void BindListWithPermitFilter()
        {
            try
            {
                NotifyUIToRefreshStart();
                BeginAsync(() => InsDuepermit());
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }
        }

        /// <summary>
        /// Switches the global mode to permit inspections and clears the search state before
        /// loading the user's permit dues; this query has no DBVersion branch.
        /// </summary>
        private async void InsDuepermit()
        {
            InsDueBL objInsDueBL = new InsDueBL();
            try
            {
                AppGlobal.SearchByAllReg = false;
                AppGlobal.SearchByDueReg = false;
                AppGlobal.SearcListDue = string.Empty;
                AppGlobal.IsPermitInspection = true;
                AppGlobal.IsHydrantInspection = false;

                objInsDueBL = new InsDueBL();
                allInsDueList = objInsDueBL.SelectFilterBYPermit(AppGlobal.objCurLogOn.PFID, AppGlobal.objCurLogOn.iJurisID);
                // A null or empty list gives 0; a list of 4 permits sets PermitInsCount to 4,
                // replacing the value GetCounts stored.
                PermitInsCount = allInsDueList != null && allInsDueList.Count > 0 ? allInsDueList.Count : 0;
                NotifyUIToRefresh();

            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }

            finally
            {
                objInsDueBL = null;
            }
        }

        public async void BindListWithHydrantFilter()
        {
            try
            {
                NotifyUIToRefreshStart();
                BeginAsync(() => CheckInsDue());
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }
        }


        /// <summary>
        /// Loads no list: it only switches the global mode to hydrant inspections and raises the
        /// refresh event, so the current allInsDueList stays in place.
        /// </summary>
        private async void CheckInsDue()
        {
            InsDueBL objInsDueBL = new InsDueBL();
            try
            {
                AppGlobal.IsPermitInspection = false;
                AppGlobal.IsHydrantInspection = true;
                NotifyUIToRefresh();


            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);

                ZENDATROLog.Debug(ex.Message);

            }

            finally
            {

            }


        }
        public IMvxCommand cmdShowAllInspectionClicked
        {
            get { return new MvxCommand(DoShowAllInspections); }
        }

        public IMvxCommand cmdShowAllClicked
        {
            get { return new MvxCommand(DoShowAllRegistrations); }
        }

        public IMvxCommand cmdBack
        {
            get { return new MvxCommand(Back); }
        }

        public IMvxCommand cmdSetGlobalDataCalled
        {
            //SetGlobalData
            get { return new MvxCommand(SetGlobalData); }
        }

        public IMvxCommand cmdGetFireDeptName
        {
            get { return new MvxCommand(GetFireDeptName); }
        }

        public IMvxCommand cmdGetRpt
        {
            get { return new MvxCommand(GetRpt); }
        }
        public IMvxCommand cmdDoPermitInsClicked
        {
            get { return new MvxCommand(DoPermitInspection); }
        }
        public IMvxCommand cmdDoHydrantInsClicked
        {
            get { return new MvxCommand(DoHydrantInspection); }
        }

        private async void DoShowAllRegistrations()
        {
            try
            {
                NotifyUIToRefreshStart();
                BeginAsync(() => GettingAllInsDue());
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }
        }

        /// <summary>
        /// MaxIndex is taken from the registration count before the DBVersion split, so both
        /// branches share the same count call; the page at CurrentIndex sorted by OrderBy then
        /// replaces allInsDueList.
        /// </summary>
        private async void GettingAllInsDue()
        {
            try
            {
                objInsDueBL = new InsDueBL();
                MaxIndex = objInsDueBL.GetAllRegistrationCount();
                if (AppGlobal.DBVersion)
                {
                    allInsDueList = objInsDueBL.SelectAllRegistrationByList(AppGlobal.objCurLogOn.iJurisID, CurrentIndex, OrderBy);
                }
                else
                {
                    //Added below for Backword compatibility.
                    allInsDueList = objInsDueBL.SelectAllRegistrationByList16(AppGlobal.objCurLogOn.iJurisID, CurrentIndex, OrderBy);
                }

                NotifyUIToRefresh();

            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }

            finally
            {
                objInsDueBL = null;
            }
        }

        private async void DoShowAllInspections()
        {
            try
            {
                NotifyUIToRefreshStart();
                BeginAsync(() => GettingAllInsDue1());
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }
        }

        /// <summary>
        /// Counterpart for all inspections of the logged-on user: the count comes from
        /// GetAllInspectionCount and the page from SelectShowall.
        /// </summary>
        private async void GettingAllInsDue1()
        {
            try
            {
                objInsDueBL = new InsDueBL();
                MaxIndex = objInsDueBL.GetAllInspectionCount();
                if (AppGlobal.DBVersion)
                {
                    allInsDueList = objInsDueBL.SelectShowall(AppGlobal.objCurLogOn.PFID, AppGlobal.objCurLogOn.iJurisID, CurrentIndex, OrderBy);
                }
                else
                {
                    //Added below for Backword compatibility.
                    allInsDueList = objInsDueBL.SelectShowall16(AppGlobal.objCurLogOn.PFID, AppGlobal.objCurLogOn.iJurisID, CurrentIndex, OrderBy);
                }

                NotifyUIToRefresh();

            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }

            finally
            {
                objInsDueBL = null;
            }
        }




        /// <summary>
        /// No busy event is raised here; FnViewInspec raises its own start and finish events around
        /// the data load.
        /// </summary>
        private async void PerformInspection()
        {
            try
            {
                BeginAsync(() => FnViewInspec());
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }
        }

        /// <summary>
        /// SetGlobalData runs between the start and finish events, and navigation comes last on the
        /// main thread, so the registration data and parameters are in AppGlobal before the
        /// inspection selection page is requested. SetGlobalData catches its own errors, so
        /// navigation still happens after a failed load.
        /// </summary>
        private async void FnViewInspec()
        {

            NotifySetGlobalDataStart();
            SetGlobalData();

            NotifySetGlobalDataFinish();
            InvokeOnMainThread(() =>
            {
                _navigationService.Navigate<SelectInspectionsViewModel>();
            });
        }

        private void ShowFilter()
        {
            try
            {

                _navigationService.Navigate<FilterViewModel>();
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }
        }

        private async void ViewRegistrationDtls()
        {
            try
            {
                BeginAsync(() => FnViewInspec2());
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }
        }

        /// <summary>
        /// Same sequence as FnViewInspec, ending on the registration page; ViewInspSetGbl repeats
        /// it for the address flag command.
        /// </summary>
        private async void FnViewInspec2()
        {

            NotifySetGlobalDataStart();
            SetGlobalData();

            NotifySetGlobalDataFinish();
            InvokeOnMainThread(() =>
            {
                _navigationService.Navigate<RegistrationViewModel>();
            });
        }

        //this fn is for swipe right to left
        private void Back()
        {
            // Clears the search flags and the list before navigating to the menu; isCounted is
            // reset last, so the next constructed instance runs GetCounts again.
            try
            {
                AppGlobal.SearchByDueReg = false;
                AppGlobal.SearchByAllReg = false;
                allInsDueList = null;
                _navigationService.Navigate<MenuViewModel>();
                isCounted = false;

            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }

        }

        public void SetGlobalData()
        {
            // Fills AppGlobal with the selected registration's data for the current jurisdiction,
            // three parameter values and the coded user inspection types. GetParamValue and
            // GeCodedValue return empty strings on their own failures, so those lookups never
            // reach this catch.
            try
            {
                Debug("SetGlobalData method is calling");
                objInsMasterBL = new InsMasterBL();
                AppGlobal.SelectedRegistrationData = objInsMasterBL.GetRegData(AppGlobal.SelectedRegistration, iJurisID);
                AppGlobal.SeverityType = GetParamValue(3134);
                AppGlobal.Re_InspectionParamValue = GetParamValue(3135);
                AppGlobal.UniqueViolSeqNo = GetParamValue(3138);

                AppGlobal.UserInsTypes = GeCodedValue("2911");

                Debug("SetGlobalData method calling completed");


            }
            catch (Exception ex)
            {

                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);

            }
            finally
            {
                objInsMasterBL = null;
            }

        }


        //gets value for  paramter 
        public string GetParamValue(int ParamID)
        {
            // Returns ParamValue when set, else DefaultValue, else an empty string; a missing
            // parameter or any exception also gives an empty string. Example: ParamValue null and
            // DefaultValue "Y" returns "Y". The finally clears the shared fields after the return
            // value has already been taken.
            try
            {
                objInsViolationBL = new InsViolationBL();
                objInsParameter = objInsViolationBL.GetParamValue(ParamID);
                //if paramater is not in the list return empty.
                if (objInsParameter == null)
                {
                    return "";
                }
                else
                {
                    //if Param value is not null 
                    if (objInsParameter.ParamValue != null)
                    {//returns param value from sqltable
                        return objInsParameter.ParamValue;
                    }
                    else
                        //if default value is not null
                        if (objInsParameter.DefaultValue != null)
                    {
                        // if default value returns the default value
                        return objInsParameter.DefaultValue;
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                return "";
            }
            finally
            {
                objInsParameter = null;
                objInsViolationBL = null;
            }

        }
        /// <summary>
        /// This method for getting user types.
        /// </summary>
        /// <param name="ParamID"></param>
        /// <returns></returns>
        public string GeCodedValue(string ParamID)
        {
            // Appends the CodeValue of every entry from two lookups, flag 0 first and then flag 1,
            // each followed by a comma: codes A and B from the first and C from the second give
            // "A,B,C,". Entries found by both lookups appear twice.
            try
            {
                objCodedBLforUserTypes = new CodedBL();
                objCodedList = objCodedBLforUserTypes.GetIsManualInsType(ParamID, iJurisID, 0);
                if (objCodedList != null && objCodedList.Count > 0)
                {
                    for (int i = 0; i < objCodedList.Count; i++)
                    {
                        UserInsTypes = UserInsTypes + objCodedList[i].CodeValue + ",";
                    }
                }

                objCodedList = objCodedBLforUserTypes.GetIsManualInsType(ParamID, iJurisID, 1);
                if (objCodedList != null && objCodedList.Count > 0)
                {
                    for (int i = 0; i < objCodedList.Count; i++)
                    {
                        UserInsTypes = UserInsTypes + objCodedList[i].CodeValue + ",";
                    }
                }

                return UserInsTypes;
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                return "";
            }
            finally
            {
                // The return value is fixed before this runs. The next call starts from null,
                // which string concatenation treats as empty, but a later call that finds no
                // entries returns null instead of an empty string.
                UserInsTypes = null;
                objCodedList = null;

            }

        }
        /// <summary>
        /// Same lookup and fallback order as GetParamValue, fixed to one ID; it shares the
        /// objInsViolationBL and objInsParameter fields, which the finally clears.
        /// </summary>
        public string GetUniqueViolSeqNoParamValue()
        {
            try
            {
                objInsViolationBL = new InsViolationBL();
                // This reads parameter 3138, the same ID that SetGlobalData stores as
                // UniqueViolSeqNo.
                objInsParameter = objInsViolationBL.GetParamValue(3138);
                //if paramater is not in the list return empty.
                if (objInsParameter == null)
                {
                    return "";
                }
                else
                {
                    //if Param value is not null 
                    if (objInsParameter.ParamValue != null)
                    {//returns param value from sqltable
                        return objInsParameter.ParamValue;
                    }
                    else
                        //if default value is not null
                        if (objInsParameter.DefaultValue != null)
                    {
                        // if default value returns the default value
                        return objInsParameter.DefaultValue;
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                return "";
            }
            finally
            {
                objInsParameter = null;
                objInsViolationBL = null;
            }

        }

        public void LoadRepository()
        {
            try
            {
                // Replaces AppGlobal.AllRepositoryList with every repository list; on failure the
                // global keeps its previous value and the error alert is raised.
                AppGlobal.AllRepositoryList = new RepositoryBL().SelectAllRepositoryLists();
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Public and without a try, unlike the other raisers; the null check runs inside the
        /// main-thread callback, so a handler removed before the callback runs is not called.
        /// </summary>
        public void NotifyUIToRefreshStart()
        {
            InvokeOnMainThread(() =>
            {
                if (evtNotifyUIToRefreshStart != null)
                {
                    evtNotifyUIToRefreshStart();
                }
            });
        }

        /// <summary>
        /// Each loader calls this last, after allInsDueList and usually
        /// AppGlobal.ViewInspectionList are set, so the handler sees the new list.
        /// </summary>
        private void NotifyUIToRefresh()
        {

            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtDueInspectionDataReceived != null)
                    {
                        evtDueInspectionDataReceived();
                    }

                });
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }
        }

        /// <summary>
        /// Central error path: it keeps the message, logs the exception under the View Inspection
        /// tag and raises the alert on the main thread. ex must be non-null, since its Message is
        /// read on the first line before anything is logged.
        /// </summary>
        public void ErrorNavagation(Exception ex)
        {
            NavagationErrorMsg = ex.Message;
            Belrinia.Global.Device.State.ZENDATROLog.Debug("View Inspection", ex);
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtPageNavagationAlert != null)
                    {
                        evtPageNavagationAlert();
                    }

                });
            }
            catch (Exception e)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(e);
            }
        }

        /// <summary>
        /// A logging failure is logged as an error instead of propagating, so callers can use this
        /// between steps without their own try.
        /// </summary>
        public void Debug(string Info)
        {
            try
            {
                Belrinia.Global.Device.State.ZENDATROLog.Debug("View Inspection", Info);
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
            }
        }


        /// <summary>
        /// Paired with NotifySetGlobalDataFinish around SetGlobalData in the navigation helpers, so
        /// a handler can show and hide a busy state.
        /// </summary>
        private void NotifySetGlobalDataStart()
        {

            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtSetGlobalDataStart != null)
                    {
                        evtSetGlobalDataStart();
                    }

                });
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }
        }

        private void NotifySetGlobalDataFinish()
        {

            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtSetGlobalDataFinish != null)
                    {
                        evtSetGlobalDataFinish();
                    }

                });
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }
        }



        /// <summary>
        /// Resets every counter first, so a failed query leaves them at zero. Each due row adds to
        /// one type counter by InsType. Example: rows ("7", inspected), ("8", not), ("3",
        /// inspected), ("3", not) give permit 1, hydrant 1, building 2, done 1 and TotalInspections
        /// 2.
        /// </summary>
        public void GetCounts()
        {
            PermitInsCount = 0;
            BuildingInsCount = 0;
            HydrantInsCount = 0;
            AppGlobal.InspectionsDone = 0;

            try
            {
                try
                {
                    objInsDueBL = new InsDueBL();
                    if (AppGlobal.DBVersion)
                    {
                        CountDueList = objInsDueBL.GetDueInspectionCount();
                    }
                    else
                    {
                        //Added below for Backword compatibility.
                        CountDueList = objInsDueBL.GetDueInspectionCount16();
                    }
                }
                catch (Exception ex)
                {
                    ErrorNavagation(ex);
                    ZENDATROLog.Debug(ex.Message);
                }
                finally
                {
                    objInsDueBL = null;
                }

                try
                {                    
                    // A null or empty list skips the loop, so TotalInspections keeps its previous
                    // value while the counters stay at zero.
                    if (CountDueList != null && CountDueList.Count > 0)
                    {
                        for (int i = 0; i < CountDueList.Count; i++)
                        {
                            if (CountDueList[i].InsType == "7") //AppSettings.InspectionTypes.RMSPermit
                            {
                                PermitInsCount++;
                            }
                            else if (CountDueList[i].InsType == "8") //AppSettings.InspectionTypes.RMSHydrant
                            {
                                HydrantInsCount++;
                            }
                            else
                            {
                                BuildingInsCount++;
                            }

                            // InspectionsDone counts only inspected rows outside types "7" and
                            // "8", the same rows the building counter takes.
                            if (CountDueList[i].IsInspected == 1 && CountDueList[i].InsType != "7" && CountDueList[i].InsType != "8")//AppSettings.InspectionTypes.RMSPermit && AppSettings.InspectionTypes.RMSHydrant
                            {
                                AppGlobal.InspectionsDone++;
                            }
                        }
                        Debug("PermitInsCount is" + PermitInsCount.ToString());
                        Debug("HydrantInsCount is" + HydrantInsCount.ToString());
                        Debug("BuildingInsCount is" + BuildingInsCount.ToString());
                        // Only building rows make up TotalInspections; permit and hydrant rows are
                        // left out.
                        AppGlobal.TotalInspections = BuildingInsCount;
                    }
                }
                catch (Exception ex)
                {
                    ErrorNavagation(ex);
                    ZENDATROLog.Debug(ex.Message);
                }
                finally
                {
                    CountDueList = null;
                }
            }
            catch (Exception ex1)
            {
                ErrorNavagation(ex1);
                ZENDATROLog.Debug(ex1.Message);

            }
            // Set even after a failed query, so the count is not retried until Back clears the
            // flag.
            isCounted = true;
        }


        /// <summary>
        /// Reads the department for the current jurisdiction and copies its name to AppGlobal and
        /// to the bound property; a null result throws at the property access, goes to
        /// ErrorNavagation and leaves FireDeptName unchanged.
        /// </summary>
        public void GetFireDeptName()
        {
            try
            {
                objInsDueBL = new InsDueBL();
                objInsDue = objInsDueBL.SelectFireDepartment(AppGlobal.objCurLogOn.iJurisID);
                AppGlobal.FireDeptName = objInsDue.FireDeptName;
                FireDeptName = AppGlobal.FireDeptName;
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }

            finally
            {
                objInsDueBL = null;
                objInsDue = null;
            }
        }

        /// <summary>
        /// Runs on the calling thread with no start or finish events around SetGlobalData, unlike
        /// the other navigation helpers.
        /// </summary>
        public void GetRpt()
        {

            try
            {

                SetGlobalData();
                _navigationService.Navigate<InspectionReportViewModel>();
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }

        }

        /// <summary>
        /// First step of a chain: subscribe to the session check and start it;
        /// HandleClientSessionResponseForGetPermitReport then requests the report and
        /// HandlefrwsGetPermitReportCompleted stores it.
        /// </summary>
        public void GetPermitCertificate()
        {

            try
            {
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForGetPermitReport);
                // Subscription comes before the check, so the handler is attached even if the
                // answer arrives before IsClientSessionActive returns.
                AppGlobal._appGlobal.IsClientSessionActive();
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }


        void HandleClientSessionResponseForGetPermitReport(bool IsActive, Exception objErr)
        {
            try
            {
                // Unsubscribes first so a later session check does not call this handler again;
                // removal works because a new delegate for the same method and target equals the
                // one added.
                AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForGetPermitReport);
                // A fresh service replaces any existing one; the completion handler sets it back
                // to null once the report arrives.
                objFRS_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                if (IsActive)
                {
                    objFRS_WSInt.frwsGetPermitReportCompleted += new frwsGetPermitReportCompletedDelegate(HandlefrwsGetPermitReportCompleted);
                    // The report is requested by AppGlobal.CurrentRptHistoryID, so that ID must be
                    // set before GetPermitCertificate is called.
                    objFRS_WSInt.GetPermitReport(AppGlobal.CurrentRptHistoryID.ToString(), AppGlobal.objCurLogOn.iJurisID, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID,null,AppGlobal.objCurLogOn.PFID);
                }
                else
                {
                    // With an inactive session objErr goes to ErrorNavagation, which needs it to
                    // be non-null.
                    ErrorNavagation(objErr);
                }



            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }


        void HandlefrwsGetPermitReportCompleted(Tuple<bool, Exception, object> args)
        {
            try
            {
                // Item1 is the success flag, Item2 the error and Item3 the payload. The cast runs
                // before the inner try, so an InvalidCastException falls to the outer empty catch
                // and no event is raised.
                InsResultPacket ai_result = (InsResultPacket)args.Item3;
                try
                {
                    objFRS_WSInt.frwsGetPermitReportCompleted -= new frwsGetPermitReportCompletedDelegate(HandlefrwsGetPermitReportCompleted);

                    // Success needs both the flag and no error; any other combination passes Item2
                    // to ErrorNavagation, which then needs it to be non-null.
                    if (args.Item1 && args.Item2 == null)
                    {
                        // A successful call with no payload still notifies, leaving PDFRpt at its
                        // previous value.
                        if (ai_result != null)
                        {
                            PDFRpt = ai_result.sInsRptFile;
                        }

                        NotifyReportComletionToUI();
                    }
                    else
                    {
                        ErrorNavagation(args.Item2);
                    }
                }
                catch (Exception ex)
                {
                    ErrorNavagation(ex);
                }
                finally
                {
                    ai_result = null;
                    // Clearing the service here means the download path needs InitializeWSEvents
                    // again before its session handler subscribes.
                    objFRS_WSInt = null;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Table Data For PDF View
        /// </summary>
        public async void GetRptData()
        {
           
            // These instances are cleared by PDFRptView on its worker once it has read them.
            objInsReportBL = new InsReportBL();
            objInsReport = new InsReport();
            try
            {
                // PDFRptView reads both instances created above, so they exist before BeginAsync
                // is called.
                BeginAsync(() => PDFRptView());
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }

            finally
            {
            }
        }

        private void DoPermitInspection()
        {

            try
            {

                // Navigation errors are swallowed here without an alert, unlike ShowFilter.
                _navigationService.Navigate<PermitInspectionViewModel>();

            }
            catch (Exception)
            {
            }



        }


        /// <summary>
        /// Serves the report from the local table when the row for CurrentRptHistoryID has a
        /// non-empty RptFile, otherwise starts DownLoadReport on the main thread. An ID of zero or
        /// less does nothing and raises no event; on the normal path the business-layer fields are
        /// cleared at the end.
        /// </summary>
        private async void PDFRptView()
        {

            if (AppGlobal.CurrentRptHistoryID > 0)
            {
                objInsReport = objInsReportBL.Select(AppGlobal.CurrentRptHistoryID);

                if ((objInsReport != null) && !string.IsNullOrEmpty(objInsReport.RptFile))
                {
                    PDFRpt = objInsReport.RptFile;
                    NotifyReportComletionToUI();
                }
                else
                {
                    try
                    {
                        InvokeOnMainThread(() =>
                        {

                            // This starts only the session check; the report text is handled by
                            // HandlefrwsRptDownloadCompleted1 when the service raises
                            // frwsRptDownloadCompleted.
                            DownLoadReport();

                        });
                    }
                    catch (Exception ex)
                    {
                        ErrorNavagation(ex);
                        ZENDATROLog.Debug(ex.Message);
                    }
                }
            }
            objInsReportBL = null;
            objInsReport = null;
        }

        /// <summary>
        /// Navigate to hydrant inspection to allow inspectors to record hydrant data
        /// </summary>
        private void DoHydrantInspection()
        {
            // Errors are swallowed without an alert, as in DoPermitInspection.
            try
            {
                _navigationService.Navigate<HydrantInspectionViewModel>();
            }
            catch (Exception) { }
        }


        /// <summary>
        /// notify the UI that we are done
        /// </summary>
        void NotifyReportComletionToUI()
        {
            // Used by the cache path, the permit path and the download path; PDFRpt is assigned
            // beforehand in each, except when a permit result has no payload.
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtReportDataReceived != null)
                    {
                        evtReportDataReceived();
                    }
                });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Downloading Report using webservice call
        /// </summary>
        public void DownLoadReport()
        {
            try
            {
                // Subscribing before starting the check keeps the order safe if the answer arrives
                // at once; the handler removes itself on the first response.
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForDownLoadReport);
                AppGlobal._appGlobal.IsClientSessionActive();
            }
            catch (Exception e)
            {
                ZENDATROLog.Error(e);
            }
        }


        void HandleClientSessionResponseForDownLoadReport(bool IsActive, Exception objErr)
        {
            try
            {
                AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForDownLoadReport);
                // With an active session this only attaches HandlefrwsRptDownloadCompleted1 to
                // objFRS_WSInt; if that field is null the access throws and the error is only
                // logged here, with no alert.
                if (IsActive)
                {                    
                    ZENDATROLog.Debug(" Dowload inpection RPT Statred  ");
                    objFRS_WSInt.frwsRptDownloadCompleted += new frwsReportDownLoadCompletedDelegate(HandlefrwsRptDownloadCompleted1);                   
                }
                else
                {
                    // An inactive session goes through ProcessUploadInpectionError, which forwards
                    // objErr to ErrorNavagation and then logs its message.
                    ProcessUploadInpectionError(objErr);
                  
                }
            }
            catch (Exception e)
            {
                ZENDATROLog.Error(e);
            }
        }

        private void HandlefrwsRptDownloadCompleted1(Tuple<bool, Exception, object> args)
        {
            try
            {
                // Detaches itself first so it runs once per subscription. On success the payload
                // is taken as the report string, stored in PDFRpt and saved by ReportDateForView,
                // which is handed to BeginAsync before the text is logged.
                objFRS_WSInt.frwsRptDownloadCompleted -= new frwsReportDownLoadCompletedDelegate(HandlefrwsRptDownloadCompleted1);
                if (args.Item1 && args.Item2 == null)
                {
                    PDFRpt = (string)args.Item3;
                    BeginAsync(() => ReportDateForView());
                    ZENDATROLog.Debug(PDFRpt);
                }
                else
                {
                    ProcessUploadInpectionError(args.Item2);
                }
            }
            catch (Exception err)
            {

                ProcessUploadInpectionError(err);
            }
        }

        async void ReportDateForView()
        {           
            // Saves the table row before notifying, so a later GetRptData for the same history ID
            // can be served from the table.
            UpdateRptData(PDFRpt);
            NotifyReportComletionToUI();

        }

        //update the table data for Report
        public void UpdateRptData(string PDFRptData)
        {
            InsReportBL objInsReportBL = new InsReportBL();
            InsReport objInsReport = new InsReport();
            // Builds a new InsReport carrying only the history ID, the file text and the local
            // creation time and passes it to Update; any failure is swallowed, so the caller still
            // notifies with PDFRpt set.
            try
            {
                objInsReport.InsHistoryID = AppGlobal.CurrentRptHistoryID;
                objInsReport.RptFile = PDFRptData;
                objInsReport.CreatedDttm = DateTime.Now;
                objInsReportBL.Update(objInsReport);
            }
            catch (Exception)
            {
                

            }
            finally
            {
                objInsReportBL = null;
                objInsReport = null;
            }
        }

        public void ProcessUploadInpectionError(Exception error)
        {
            // error must be non-null, because ErrorNavagation reads its Message before logging.
            ErrorNavagation(error);
            ZENDATROLog.Debug(error.Message);
        }

        /// <summary>
        /// Navigate to the Hydrant Inquiry
        /// </summary>       
        public void DoNavigateHydrantInquiry()
        {
            try
            {

                _navigationService.Navigate<HydrantInquiryViewModel>();
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);

            }
        }

        public void DoNavigateToHydrantDetails()
        {
            try
            {
                //Below is very important for convert to hydrant functionality: must set this as false if ones already
                //set as true.
                AppGlobal.IsAddHydrant = false;
                AppGlobal.IsEditHydrant = true;
                AppGlobal.IsHydrantfrmInspection = true;
                _navigationService.Navigate<HydrantDetailsViewModel>();
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }

        private async void ViewInspSetGbl()
        {

            NotifySetGlobalDataStart();
            SetGlobalData();

            NotifySetGlobalDataFinish();
            InvokeOnMainThread(() =>
            {
                _navigationService.Navigate<RegistrationViewModel>();
            });

        }

        /// <summary>
        /// Bound to cmdDoAddressFlag; it follows the same SetGlobalData-then-registration-page path
        /// as ViewRegistrationDtls.
        /// </summary>
        public async void DoAddressFlags()
        {
            try
            {
                BeginAsync(() => ViewInspSetGbl());
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }
        }

        public IMvxCommand cmdDoActivityLog
        {
            get { return new MvxCommand(DoActivityLog); }
        }

        public void DoActivityLog()
        {
            try
            {
                _navigationService.Navigate<ActivityLogViewModel>();
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }

        }

        #region "Properties"
        /// <summary>
        /// The criteria below are passed by FnViewInspec3 and FnViewInspec4, with CurrentIndex and
        /// OrderBy, to both the count query and the page query.
        /// </summary>
        string _RegNo;
        public string RegNo
        {
            get { return _RegNo; }
            set
            {
                _RegNo = value;
                RaisePropertyChanged(() => RegNo);
            }
        }

        string _StateReg;
        public string StateReg
        {
            get { return _StateReg; }
            set
            {
                _StateReg = value;
                RaisePropertyChanged(() => StateReg);
            }
        }

        string _LicenseNo;
        public string LicenseNo
        {
            get { return _LicenseNo; }
            set
            {
                _LicenseNo = value;
                RaisePropertyChanged(() => LicenseNo);
            }
        }

        string _Address;
        public string Address
        {
            get { return _Address; }
            set
            {
                _Address = value;
                RaisePropertyChanged(() => Address);
            }
        }

        string _FilterAddress;
        public string FilterAddress
        {
            get { return _FilterAddress; }
            set
            {
                _FilterAddress = value;
                RaisePropertyChanged(() => FilterAddress);
            }
        }

        string _Occupancy;
        public string Occupancy
        {
            get { return _Occupancy; }
            set
            {
                _Occupancy = value;
                RaisePropertyChanged(() => Occupancy);
            }
        }

        string _Zone;
        public string Zone
        {
            get { return _Zone; }
            set
            {
                _Zone = value;
                RaisePropertyChanged(() => Zone);
            }
        }
        string _ZoneDescription;
        public string ZoneDescription
        {
            get { return _ZoneDescription; }
            set
            {
                _ZoneDescription = value;
                RaisePropertyChanged(() => ZoneDescription);
            }
        }

        string _Group;
        public string Group
        {
            get { return _Group; }
            set
            {
                _Group = value;
                RaisePropertyChanged(() => Group);
            }
        }
        string _GroupDescription;
        public string GroupDescription
        {
            get { return _GroupDescription; }
            set
            {
                _GroupDescription = value;
                RaisePropertyChanged(() => GroupDescription);
            }
        }

        string _FireInspector;
        public string FireInspector
        {
            get { return _FireInspector; }
            set
            {
                _FireInspector = value;
                RaisePropertyChanged(() => FireInspector);
            }
        }

        string _OrderBy;
        /// <summary>
        /// Sort key passed to every paged query; the filter loaders also copy it to
        /// AppGlobal.OrderbySearch for the later search commands.
        /// </summary>
        public string OrderBy
        {
            get { return _OrderBy; }
            set
            {
                _OrderBy = value;
                RaisePropertyChanged(() => OrderBy);
            }
        }

        string _FireInspectorDescription;
        public string FireInspectorDescription
        {
            get { return _FireInspectorDescription; }
            set
            {
                _FireInspectorDescription = value;
                RaisePropertyChanged(() => FireInspectorDescription);
            }
        }

        /// <summary>
        /// Cancel Form from filter
        /// </summary>

        public IMvxCommand cmdCancelClicked
        {
            get { return new MvxCommand(DoCancel); }
        }
        private void DoCancel()
        {
            try
            {
                // Requests navigation to this same view model type; if a new instance is created,
                // its constructor skips GetCounts while isCounted is still set.
                _navigationService.Navigate<ViewInspectionsViewModel>();
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }


        /// <summary>
        /// Show Reg Due Filter
        /// </summary>

        public IMvxCommand cmdShowClicked
        {
            get { return new MvxCommand(DoShowFilter); }
        }
        private async void DoShowFilter()
        {
            try
            {
                NotifyUIToRefreshStart();
                BeginAsync(() => FnViewInspec3());
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Due-registration filter: the count and the page use the same criteria, then the distinct
        /// RegIDs of the page are collected. SearchByDueReg true with SearchByAllReg false marks
        /// the result as a due filter. A null list throws at Count and goes to ErrorNavagation.
        /// </summary>
        private async void FnViewInspec3()
        {
            try
            {

                objInsDueBL = new InsDueBL();
                if (AppGlobal.DBVersion)
                {
                    MaxIndex = objInsDueBL.GetDueFilterRecordCount(AppGlobal.objCurLogOn.PFID, AppGlobal.objCurLogOn.iJurisID, RegNo, StateReg, LicenseNo, FilterAddress, Occupancy, Zone, Group, FireInspector, OrderBy);
                    allInsDueList = objInsDueBL.SelectFilterRecord(AppGlobal.objCurLogOn.PFID, AppGlobal.objCurLogOn.iJurisID, RegNo, StateReg, LicenseNo, FilterAddress, Occupancy, Zone, Group, FireInspector, CurrentIndex, OrderBy);

                }
                else
                {
                    //Added below for Backword compatibility.
                    MaxIndex = objInsDueBL.GetDueFilterRecordCount16(AppGlobal.objCurLogOn.PFID, AppGlobal.objCurLogOn.iJurisID, RegNo, StateReg, LicenseNo, FilterAddress, Occupancy, Zone, Group, FireInspector, OrderBy);
                    allInsDueList = objInsDueBL.SelectFilterRecord16(AppGlobal.objCurLogOn.PFID, AppGlobal.objCurLogOn.iJurisID, RegNo, StateReg, LicenseNo, FilterAddress, Occupancy, Zone, Group, FireInspector, CurrentIndex, OrderBy);


                }
                AppGlobal.SearcListDue = string.Empty;
                SearchListDue = string.Empty;
                // Builds a comma-terminated list of distinct RegIDs: 12, 5, 12, 125 give "12,",
                // then "12,5,", then skip the second 12 because ",12,5," contains ",12,", then
                // "12,5,125,". The leading comma makes whole IDs match, so 25 is not found inside
                // "125,".
                for (int i = 0; i < allInsDueList.Count; i++)
                {
                    if (!("," + SearchListDue).Contains("," + allInsDueList[i].RegID.ToString() + ","))
                        SearchListDue = SearchListDue + allInsDueList[i].RegID.ToString() + ",";
                }

                AppGlobal.SearcListDue = SearchListDue;
                AppGlobal.OrderbySearch = OrderBy;
                AppGlobal.SearchByAllReg = false;
                AppGlobal.ViewInspectionList = allInsDueList;
                AppGlobal.SearchByDueReg = true;
                NotifyUIToRefresh();
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
            finally
            {
                objInsDueBL = null;
            }
        }


        /// <summary>
        /// All Reg Filter
        /// </summary>
        public IMvxCommand cmdFilterRegClicked
        {
            get { return new MvxCommand(DoFilterReg); }
        }

        private async void DoFilterReg()
        {
            try
            {
                NotifyUIToRefreshStart();
                BeginAsync(() => FnViewInspec4());
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }


        /// <summary>
        /// Counterpart of FnViewInspec3 over all registrations of the jurisdiction instead of the
        /// user's dues; it sets both search flags true. The business-layer instance is a local, so
        /// no finally clears it.
        /// </summary>
        private async void FnViewInspec4()
        {
            try
            {

                InsDueBL objInsDueBL = new InsDueBL();
                if (AppGlobal.DBVersion)
                {
                    MaxIndex = objInsDueBL.GetFilterRegistrationCount(AppGlobal.objCurLogOn.iJurisID, RegNo, StateReg, LicenseNo, FilterAddress, Occupancy, Zone, Group, FireInspector, OrderBy);
                    allInsDueList = objInsDueBL.FilterRegistration(AppGlobal.objCurLogOn.iJurisID, RegNo, StateReg, LicenseNo, FilterAddress, Occupancy, Zone, Group, FireInspector, CurrentIndex, OrderBy);

                }
                else
                {
                    //Added below for Backword compatibility.
                    MaxIndex = objInsDueBL.GetFilterRegistrationCount16(AppGlobal.objCurLogOn.iJurisID, RegNo, StateReg, LicenseNo, FilterAddress, Occupancy, Zone, Group, FireInspector, OrderBy);
                    allInsDueList = objInsDueBL.FilterRegistration16(AppGlobal.objCurLogOn.iJurisID, RegNo, StateReg, LicenseNo, FilterAddress, Occupancy, Zone, Group, FireInspector, CurrentIndex, OrderBy);

                }
                AppGlobal.SearcListDue = string.Empty;
                SearchListDue = string.Empty;
                // Same distinct-RegID build as in FnViewInspec3, for example "12,5,125," from 12,
                // 5, 12, 125.
                for (int i = 0; i < allInsDueList.Count; i++)
                {
                    if (!("," + SearchListDue).Contains("," + allInsDueList[i].RegID.ToString() + ","))
                        SearchListDue = SearchListDue + allInsDueList[i].RegID.ToString() + ",";
                }

                AppGlobal.SearcListDue = SearchListDue;
                AppGlobal.OrderbySearch = OrderBy;
                AppGlobal.ViewInspectionList = allInsDueList;
                AppGlobal.SearchByDueReg = true;
                AppGlobal.SearchByAllReg = true;
                NotifyUIToRefresh();
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }

        }

        /// <summary>
        /// Filters the user's permit dues by the eight permit properties; only allInsDueList
        /// changes, while AppGlobal.ViewInspectionList and the search state stay as they were.
        /// </summary>
        private async void FnViewInspec5()
        {
            try
            {

                InsDueBL objInsDueBL = new InsDueBL();
                allInsDueList = objInsDueBL.SelectFilterBYPermitList(AppGlobal.objCurLogOn.PFID, AppGlobal.objCurLogOn.iJurisID, PermitID, PermitType, PermitAdd, PermitApplicant, PermitMail, PermitPhone, PermitRegisterNo, PermitLicenseNo);
                NotifyUIToRefresh();
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }

        }

        /// <summary>
        /// Show Permit Filter
        /// </summary>

        public IMvxCommand cmdPermitShowClicked
        {
            get { return new MvxCommand(DoFilterPermit); }
        }

        private async void DoFilterPermit()
        {
            try
            {
                NotifyUIToRefreshStart();
                BeginAsync(() => FnViewInspec5());
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Search Due By ALL Filter
        /// </summary>

        public IMvxCommand cmdSearchDueListAll
        {
            get { return new MvxCommand(DoSearchFilterAll); }
        }

        private async void DoSearchFilterAll()
        {
            try
            {
                NotifyUIToRefreshStart();
                BeginAsync(() => FnViewInspec6());
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Reloads all registrations whose IDs are in AppGlobal.SearcListDue using the saved sort,
        /// so it relies on an earlier filter run; it also clears the permit and hydrant modes.
        /// </summary>
        private async void FnViewInspec6()
        {
            InsDueBL objInsDueBL = new InsDueBL();
            try
            {

                AppGlobal.IsPermitInspection = false;
                AppGlobal.IsHydrantInspection = false;
                if (AppGlobal.DBVersion)
                {
                    allInsDueList = objInsDueBL.SearchFilterAllregistration(AppGlobal.objCurLogOn.iJurisID, AppGlobal.SearcListDue, AppGlobal.OrderbySearch);
                }
                else
                {
                    //Added below for Backword compatibility.
                    allInsDueList = objInsDueBL.SearchFilterAllregistration16(AppGlobal.objCurLogOn.iJurisID, AppGlobal.SearcListDue, AppGlobal.OrderbySearch);
                }
                AppGlobal.ViewInspectionList = allInsDueList;
                NotifyUIToRefresh();

            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
            finally
            {
                objInsDueBL = null;
            }
        }



        /// <summary>
        /// start search due by Reg id page
        /// </summary>

        public async void BindSearchList()
        {
            try
            {
                NotifyUIToRefreshStart();
                BeginAsync(() => InsertingBindsearchDue());
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }
        }

        /// <summary>
        /// Reloads records for the RegID list and sort saved by the last filter, without a
        /// jurisdiction argument. A null result throws at the Count log and skips the refresh.
        /// </summary>
        private async void InsertingBindsearchDue()
        {
            Debug("BindSearchList method calling completed");

            InsDueBL objInsDueBL = new InsDueBL();
            try
            {
                AppGlobal.IsPermitInspection = false;
                AppGlobal.IsHydrantInspection = false;
                if (AppGlobal.DBVersion)
                {
                    allInsDueList = objInsDueBL.SearchFilterRecord(AppGlobal.SearcListDue, AppGlobal.OrderbySearch);
                }
                else
                {
                    //Added below for Backword compatibility.
                    allInsDueList = objInsDueBL.SearchFilterRecord16(AppGlobal.SearcListDue, AppGlobal.OrderbySearch);
                }
                AppGlobal.ViewInspectionList = allInsDueList;
                Debug("InsDueList count is:" + AppGlobal.ViewInspectionList.Count.ToString());
                NotifyUIToRefresh();


            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }

            finally
            {
                objInsDueBL = null;
            }

            Debug("BindList method calling completed");

        }
        /// <summary>
        /// Returns the map parameter from InsParameterBL, or null when the lookup throws, in which
        /// case the error goes through ErrorNavagation.
        /// </summary>
        public string BindDefaultMapParam()
        {
            string MapParamValue = null;
            try
            {
                InsParameterBL objInsParameterBL = new InsParameterBL();

                try
                {
                    MapParamValue = objInsParameterBL.GetMapParamValue();
                }
                catch (Exception ex)
                {
                    ErrorNavagation(ex);
                    ZENDATROLog.Debug(ex.Message);
                }
                finally
                {
                    objInsDueBL = null;
                }
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }
            return MapParamValue;
        }
        #endregion
    }
}
