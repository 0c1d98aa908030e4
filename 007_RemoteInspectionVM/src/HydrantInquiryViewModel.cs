/*
 * A hydrant inquiry screen model: it loads lists of hydrants (due inspections, done inspections,
 * all hydrants, or a filtered set) through HydrantBL, and navigates to the inspection, details,
 * activity log and menu screens. Each list command hands a loader to BeginAsync. The loader stores
 * the rows in objHydrantList, may set MaxIndex, and then raises evtLoadHydrantDataFinish through
 * InvokeOnMainThread. Failures are routed to ErrorNavagation, which puts the message in ErrorMsg
 * and raises evtAddHydrantError. The boolean TotalCount is shared by all loaders and decides
 * whether the next load also fetches a count. Much of the screen's state lives in AppGlobal flags
 * that other screens read.
 */
using System;
using static Belrinia.Global.Device.State;
using RemoteInspection.WSInterface;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.BL;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross.Navigation;
using Belrinia.Global.DeviceDB;
using Belrinia.Global.Device;

namespace RemoteInspection.VM
{
    public class HydrantInquiryViewModel : BaseViewModel
    {
        /// <summary>
        /// Holds the rows of whichever load ran last; each load replaces it rather than adding to
        /// it. It stays null until a load succeeds, and the filter can also leave it null.
        /// </summary>
        public HydrantList objHydrantList = null;

        /// <summary>
        /// Passed unchanged to the due, all and filter queries; the done query does not receive it.
        /// </summary>
        public int CurrentIndex;
        /// <summary>
        /// Set from a count query when TotalCount is true, or from the filter's row count.
        /// </summary>
        public int MaxIndex;
        private HydrantBL objHydrantBL;
        public string ErrorMsg;
        public bool IsFilterForDueIspection;
        /// <summary>
        /// A flag, not a number: when true, the next due, done or all load fetches a count into
        /// MaxIndex and then clears the flag. It defaults to false, so no count is fetched until
        /// something sets it.
        /// </summary>
        public bool TotalCount;
        private string _OrderBy;
        private string _Inspector, _InstanceDBName, _Division;

        private CodedVM objCodedVM;

        private string _Model;
        private string _HydrantNbr;
        private string _WatergridNo;
        private string _Class;
        private string _Size;
        private string _Location;
        private string _InspectZone;
        private string _MainSize;
        /// <summary>
        /// These three short flags are passed as they are to FilterHydrant, in the positions shown
        /// there.
        /// </summary>
        public short IsAvailable;
        public short IsPrivate;
        public short IsDryHydrant;
        
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// The model view constructor
        /// </summary>

        public HydrantInquiryViewModel()
        {
            // Resolved outside the try, so a resolution failure propagates out of the constructor
            // instead of reaching ErrorNavagation.
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
            try
            {
                // Runs first, because it fills AppGlobal.FireDeptName, which Division is assigned
                // from two lines below.
                GetFireDeptName();
                Inspector = AppGlobal.PFName;
                Division = AppGlobal.FireDeptName;
                InstanceDBName = AppGlobal.InstanceDBName;
                // Clears the hydrant mode flags. With IsEditHydrant false, the details command
                // treats the next visit as an add.
                AppGlobal.IsHydrantfrmInspection = false;
                AppGlobal.IsEditHydrant = false;
                AppGlobal.IsAddHydrant = false;
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }

        #region properties
      
        public string OrderBy
        {
            get { return _OrderBy; }
            set { _OrderBy = value; RaisePropertyChanged(() => OrderBy); }
        }
        
        public string Inspector
        {
            get { return _Inspector; }
            set { _Inspector = value; RaisePropertyChanged(() => Inspector); }
        }

        public string InstanceDBName
        {
            get { return _InstanceDBName; }
            set { _InstanceDBName = value; RaisePropertyChanged(() => InstanceDBName); }
        }

        public string Division
        {
            get { return _Division; }
            set { _Division = value; RaisePropertyChanged(() => Division); }
        }

        public string Model
        {
            get { return _Model; }
            set { _Model = value; RaisePropertyChanged(() => Model); }
        }

        public string HydrantNbr
        {
            get { return _HydrantNbr; }
            set { _HydrantNbr = value; RaisePropertyChanged(() => HydrantNbr); }
        }

        public string WatergridNo
        {
            get { return _WatergridNo; }
            set { _WatergridNo = value; RaisePropertyChanged(() => WatergridNo); }
        }

        public string Class
        {
            get { return _Class; }
            set { _Class = value; RaisePropertyChanged(() => Class); }
        }

        public string Size
        {
            get { return _Size; }
            set { _Size = value; RaisePropertyChanged(() => Size); }
        }

        public string Location
        {
            get { return _Location; }
            set { _Location = value; RaisePropertyChanged(() => Location); }
        }

        public string InspectZone
        {
            get { return _InspectZone; }
            set { _InspectZone = value; RaisePropertyChanged(() => InspectZone); }
        }

        public string MainSize
        {
            get { return _MainSize; }
            set { _MainSize = value; RaisePropertyChanged(() => MainSize); }
        }
        #endregion

        #region actions
        public IMvxCommand cmdDoActivityLog
        {
            get
            {
                // Every read of a command property builds a new MvxCommand around the same method.
                return new MvxCommand(DoActivityLog);
            }
        }
        public IMvxCommand cmdLoadDueHydrantInsClicked
        {
            get
            {
                return new MvxCommand(DoLoadDueHydrantIns);
            }
        }

        /// <summary>
        /// Passes HydrantInspectionRepository to BeginAsync. The catch only covers the call to
        /// BeginAsync itself; the loader has its own catch.
        /// </summary>
        public async void DoLoadDueHydrantIns()
        {
            try
            {
                BeginAsync(
                    delegate
                    {
                        HydrantInspectionRepository();
                    }
                );
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }
        }

        public void LoadRepository()
        {
            try
            {
                // Fills the application-wide repository list; a failure is reported through
                // ErrorNavagation and is not rethrown.
                AppGlobal.AllRepositoryList = new RepositoryBL().SelectAllRepositoryLists();
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }

        public IMvxCommand cmdLoadDoneHydrantInsClicked
        {
            get
            {
                return new MvxCommand(DoLoadDoneHydrantIns);
            }
        }

        public async void DoLoadDoneHydrantIns()
        {
            try
            {
                BeginAsync(
                delegate
                {
                    FnHydrantInsp();
                }
                );
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }
        }

        /// <summary>
        /// Loads completed hydrant inspections. Unlike the due and all loads, the list query gets
        /// neither the jurisdiction nor CurrentIndex. It sets the same inspection-mode flags as the
        /// due load.
        /// </summary>
        private async void FnHydrantInsp()
        {
            objHydrantBL = new HydrantBL();
            try
            {
               
                AppGlobal.IsPermitInspection = false;
                AppGlobal.IsHydrantInspection = true;
                // The count is taken only when TotalCount asks for it, so paging repeatedly within
                // one list does not re-run the count query.
                if (TotalCount)
                {
                    MaxIndex = objHydrantBL.GetDoneHydrantInspection();
                    TotalCount = false;
                }
                objHydrantList = objHydrantBL.SelectDoneHydrantInspection();
                LoadHydrantDataFinish();
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }
        }

        public IMvxCommand cmdLoadAllHydrant
        {
            get
            {
                return new MvxCommand(DoLoadAllHydrant);
            }
        }

        private async void DoLoadAllHydrant()
        {
            try
            {
                BeginAsync(
                delegate
                {
                    HydrantLoad();
                }
                );
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Loads every hydrant for the logged-on jurisdiction, starting from CurrentIndex; it
        /// recounts only when TotalCount is set.
        /// </summary>
        private async void HydrantLoad()
        {
            objHydrantBL = new HydrantBL();
            try
            {
                if (TotalCount)
                {
                    MaxIndex = objHydrantBL.GetAllHydrantCount(AppGlobal.objCurLogOn.iJurisID);
                    TotalCount = false;
                }
                objHydrantList = objHydrantBL.GetAllHydrant(AppGlobal.objCurLogOn.iJurisID, CurrentIndex);

                LoadHydrantDataFinish();

            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }

        public IMvxCommand cmdDoHydrantInsClicked
        {
            get
            {
                return new MvxCommand(DoHydrantInspection);
            }
        }

        /// <summary>
        /// Navigates to the inspection screen without changing any AppGlobal flag here.
        /// </summary>
        private void DoHydrantInspection()
        {
            try
            {
               _navigationService.Navigate <HydrantInspectionViewModel>();

            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }

        public IMvxCommand cmdShowHydrantDetails
        {
            get
            {
                return new MvxCommand(DoNavigateHydrantDetails);
            }
        }

        private void DoNavigateHydrantDetails()
        {
            try
            {
                // Unless an edit has been flagged, the visit becomes an add, and
                // SelectedRegistration is set to long.MinValue instead of a real registration. The
                // constructor and Back both clear IsEditHydrant, so this branch runs unless
                // something sets the flag in between.
                if (!AppGlobal.IsEditHydrant)
                {
                    AppGlobal.IsAddHydrant = true;
                    AppGlobal.SelectedRegistration = long.MinValue;
                }
                _navigationService.Navigate <HydrantDetailsViewModel>();

            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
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
            try
            {
                // Both mode flags are cleared before leaving, so the next time this screen is
                // entered it does not start in edit or add mode.
                AppGlobal.IsEditHydrant = false;
                AppGlobal.IsAddHydrant = false;
                _navigationService.Navigate <MenuViewModel>();

            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }

        public IMvxCommand cmdShowClicked
        {
            get
            {
                return new MvxCommand(DoShowhydrantFilter);
            }
        }

        /// <summary>
        /// Passes FnhydrantInq to BeginAsync, the same way the other list commands hand off their
        /// loaders.
        /// </summary>
        private async void DoShowhydrantFilter()
        {
            try
            {
                BeginAsync(
                delegate
                {
                    FnhydrantInq();
                }
                );
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }

        private async void FnhydrantInq()
        {
            objHydrantBL = new HydrantBL();
            try
            {
                // The filter takes no count of its own: MaxIndex is set from the rows it returned,
                // so the pager is not offered from the unfiltered list's count, and TotalCount asks
                // the next due, done or all load to count again. CurrentIndex and OrderBy are
                // passed through unchanged for paging and sorting.
                objHydrantList = objHydrantBL.FilterHydrant(AppGlobal.objCurLogOn.iJurisID,
                    HydrantNbr,
                    IsAvailable,
                    WatergridNo,
                    IsPrivate,
                    Class,
                    Size,
                    Location,
                    InspectZone,
                    IsDryHydrant,
                    Model,
                    MainSize,
                    CurrentIndex,
                    OrderBy,
                    IsFilterForDueIspection);
                // For example, CurrentIndex 20 and 15 rows returned give MaxIndex 35. A null
                // result gives MaxIndex equal to CurrentIndex.
                MaxIndex = CurrentIndex + (objHydrantList != null ? objHydrantList.Count : 0);
                TotalCount = true;
                LoadHydrantDataFinish();
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }


        /// <summary>
        /// Loads hydrants with inspections due and marks AppGlobal as being in hydrant rather than
        /// permit inspection. It also refreshes the done and total inspection counters and the
        /// repository lists before signalling the view.
        /// </summary>
        private async void HydrantInspectionRepository()
        {
            objHydrantBL = new HydrantBL();
            try
            {
               
                AppGlobal.IsPermitInspection = false;
                AppGlobal.IsHydrantInspection = true;
                if (TotalCount)
                {
                    MaxIndex = objHydrantBL.GetAllHydrantInspectionCount(AppGlobal.objCurLogOn.iJurisID);
                    TotalCount = false;
                }
                // The same count call with false and with true fills the done and total counters;
                // both run on every due load, whatever TotalCount says.
                AppGlobal.InspectionsDone = objHydrantBL.GetHydrantCount(AppGlobal.objCurLogOn.iJurisID, false);
                AppGlobal.TotalInspections = objHydrantBL.GetHydrantCount(AppGlobal.objCurLogOn.iJurisID, true);
                
                objHydrantList = objHydrantBL.SelectDueHydrantInspection(AppGlobal.objCurLogOn.iJurisID, CurrentIndex);
                // LoadRepository catches its own errors. If it fails, the error event is raised
                // and the finish event below still fires.
                LoadRepository();
                LoadHydrantDataFinish();
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }
        }

        /// <summary>
        /// Looks up the fire department for the logged-on jurisdiction and copies its name to
        /// AppGlobal.FireDeptName and Division.
        /// </summary>
        public void GetFireDeptName()
        {
            InsDue obj = new InsDue();
            try
            {
                try
                {
                    // The inner catch lets a failed lookup report its error and still continue,
                    // with obj still the empty InsDue created above.
                    obj = new InsDueBL().SelectFireDepartment(AppGlobal.objCurLogOn.iJurisID);
                }
                catch (Exception ex)
                {
                    ErrorNavagation(ex);
                    ZENDATROLog.Debug(ex.Message);
                }
                // After a failed lookup this copies FireDeptName from the default InsDue, so the
                // name written here is whatever that default holds.
                AppGlobal.FireDeptName = obj.FireDeptName;

                Division = AppGlobal.FireDeptName;
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                ZENDATROLog.Debug(ex.Message);
            }

        }


        #endregion

        #region Events

        public event BelriniaNotification evtLoadHydrantDataStart;

        /// <summary>
        /// Sets the placeholder message and raises the start event; nothing in this class calls it
        /// before a load.
        /// </summary>
        public void LoadHydrantDataStart()
        {
            try
            {
                ErrorMsg = "Loading...";
                InvokeOnMainThread(
                    delegate
                    {
                        // The null check means raising with no subscriber does nothing.
                        if (evtLoadHydrantDataStart != null) { evtLoadHydrantDataStart.Invoke(); }
                    });
            }
            catch (System.Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        public event BelriniaNotification evtLoadHydrantDataFinish;

        /// <summary>
        /// Every loader calls this as its last step, so subscribers read objHydrantList and
        /// MaxIndex after they have been set.
        /// </summary>
        public void LoadHydrantDataFinish()
        {
            try
            {
                InvokeOnMainThread(
                    delegate
                    {
                        if (evtLoadHydrantDataFinish != null)
                        { evtLoadHydrantDataFinish.Invoke(); }
                    });
            }
            catch (System.Exception ex)
            {
                // An error while dispatching is logged and not rethrown, so the loader that called
                // this does not fail because of it.
                ZENDATROLog.Error(ex);
            }
        }

        public event BelriniaNotification evtAddHydrantError;

        /// <summary>
        /// Stores the message first, so a handler of evtAddHydrantError can read ErrorMsg. It does
        /// not navigate; it only reports the error.
        /// </summary>
        public void ErrorNavagation(System.Exception ex)
        {
            ErrorMsg = ex.Message;
            try
            {
                InvokeOnMainThread(
                    delegate
                    {
                        if (evtAddHydrantError != null) { evtAddHydrantError.Invoke(); }
                    });
            }
            catch (Exception _ex)
            {
                // A dispatch failure is logged and swallowed, so reporting an error never throws
                // back into the catch block that called it.
                ZENDATROLog.Error(_ex);
            }
        }

        #endregion

        /// <summary>
        /// Fetches a code list for the jurisdiction using a fixed code string. On failure it
        /// reports the error and returns null, so callers must handle null.
        /// </summary>
        public CodedList LoadModelCoded()
        {
            objCodedVM = new CodedVM();
            try
            {
                return objCodedVM.GetCodeList("4015", AppGlobal.objCurLogOn.iJurisID);
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                return null;
            }
            finally
            {
                // The finally clears the field, so objCodedVM holds an instance only while a
                // lookup is running.
                objCodedVM = null;
            }
        }

        /// <summary>
        /// Same pattern as LoadModelCoded with a different fixed code string: it returns null on
        /// failure and clears objCodedVM afterwards.
        /// </summary>
        public CodedList LoadHydrantClassCoded()
        {
            objCodedVM = new CodedVM();
            try
            {
                return objCodedVM.GetCodeList("2106", AppGlobal.objCurLogOn.iJurisID);
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                return null;
            }
            finally
            {
                objCodedVM = null;
            }
        }

        /// <summary>
        /// Same pattern again with its own code string; the result can be null if the lookup
        /// throws.
        /// </summary>
        public CodedList LoadHydrantInsZone()
        {
            objCodedVM = new CodedVM();
            try
            {
                return objCodedVM.GetCodeList("3081", AppGlobal.objCurLogOn.iJurisID);
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
                return null;
            }
            finally
            {
                objCodedVM = null;
            }
        }


        /// <summary>
        /// Public, so it can be called directly as well as through cmdDoActivityLog. Any navigation
        /// error goes to ErrorNavagation.
        /// </summary>
        public void DoActivityLog()
        {
            try
            {
                _navigationService.Navigate <ActivityLogViewModel>();
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }
    }
}
