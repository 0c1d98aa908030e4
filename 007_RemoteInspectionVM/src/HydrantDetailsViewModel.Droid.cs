/*
 * Backs a hydrant details screen by holding the header fields a view binds to, plus child view
 * models for the specification, map and graph parts. A load starts through
 * cmdLoadHydrantHeaderDetails, which raises the start event on the main thread and then runs
 * HydrantCheck in the background. HydrantCheck reads the hydrant for
 * AppGlobal.SelectedRegistration, copies its fields into the bindable properties and raises the
 * finish event. Exceptions along these paths go to ErrorNavagation, which keeps the message and
 * raises the error event on the main thread. A smaller enquiry view model fills inspector,
 * database name and division from AppGlobal and navigates back to the inspections list.
 */
using System;
using ZENDATRO.Global.Helper;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using static Belrinia.Global.Device.State;

namespace RemoteInspection.VM
{
    public class HydrantDetailsViewModel : BaseViewModel
    {

        /// <summary>
        /// All three events are raised through InvokeOnMainThread, so subscribers run on the UI
        /// thread even when the load runs in the background.
        /// </summary>
        public event BelriniaNotification evtLoadCommonHydrantDataStart;
        public event BelriniaNotification evtLoadCommonHydrantDataFinish;
        public event BelriniaNotification evtHydrantDetailError;

        public HydrantSpecificationViewModel vwHydrantSpecificationViewModel { get; private set; }
        public HydrantMapViewModel vmHydrantMapViewModel { get; private set; }
        public HydrantGraphViewModel vmHydrantGraphViewModel { get; private set; }

        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Holds the message of the latest exception passed to ErrorNavagation.
        /// </summary>
        private string ErrorMsg;

        CodedVM objCodedVM;
        /// <summary>
        /// Created anew each time the load command runs, before the background work starts;
        /// HydrantCheck reads it, so it must be assigned first.
        /// </summary>
        BL.HydrantBL objHydrantBL;

        /// <summary>
        /// These flags are only ever set to true from the loaded record and are plain fields
        /// without change notification, so a view should read them after the finish event.
        /// </summary>
        public bool IsOutOfService = false;
        public bool IsDryHydrant = false;
        public bool IsPrivate = false;
        public bool IsRestricted = false;

        string _Inspector;
        public string Inspector
        {
            get => _Inspector;
            set
            {
                _Inspector = value;
                RaisePropertyChanged(() => Inspector);
            }
        }

        string _InstanceDBName;
        public string InstanceDBName
        {
            get => _InstanceDBName;
            set { _InstanceDBName = value; RaisePropertyChanged(() => InstanceDBName); }
        }

        string _HydrandID;
        public string HydrandID
        {
            get => _HydrandID;
            set
            {
                _HydrandID = value;
                RaisePropertyChanged(() => HydrandID);
            }
        }

        string _WaterGridNbr;
        public string WaterGridNbr
        {
            get => _WaterGridNbr;
            set
            {
                _WaterGridNbr = value;
                RaisePropertyChanged(() => WaterGridNbr);
            }
        }

        /// <summary>
        /// Starts at the current time when the view model is created and keeps that value until a
        /// record is loaded.
        /// </summary>
        DateTime _DateInstalledDttm = DateTime.Now;
        public DateTime DateInstalledDttm
        {
            get => _DateInstalledDttm;
            set
            {
                _DateInstalledDttm = value;
                RaisePropertyChanged(() => DateInstalledDttm);
            }
        }

        /// <summary>
        /// Display form of the install date, set by HydrantCheck to month, day and two-digit year
        /// joined by dashes, or empty when the record marks the date as null.
        /// </summary>
        string _sDateInstalledDttm;
        public string sDateInstalledDttm
        {
            get => _sDateInstalledDttm;
            set
            {
                _sDateInstalledDttm = value;
                RaisePropertyChanged(() => sDateInstalledDttm);
            }
        }

        string _Model;
        public string Model
        {
            get => _Model;
            set
            {
                _Model = value;
                RaisePropertyChanged(() => Model);
            }
        }

        string _ModelDesc;
        public string ModelDesc
        {
            get => _ModelDesc;
            set
            {
                _ModelDesc = value;
                RaisePropertyChanged(() => ModelDesc);
            }
        }

        /// <summary>
        /// Each read of this property builds a new MvxCommand around the method, so no command
        /// instance is shared between reads.
        /// </summary>
        public IMvxCommand cmdLoadHydrantHeaderDetails
        {
            get
            {
                return new MvxCommand(() => DoLoadHydrantHeaderDetails());
            }
        }
        public IMvxCommand cmdBack
        {
            get
            {
                return new MvxCommand(() => Back());
            }
        }

        /// <summary>
        /// Clears the global edit and add flags before going back to the inquiry screen, so that
        /// screen does not open in edit or add mode; a failure in the awaited navigation is routed
        /// to ErrorNavagation.
        /// </summary>
        private async void Back()
        {
            try
            {
                AppGlobal.IsEditHydrant = false;
                AppGlobal.IsAddHydrant = false;
                await _navigationService.Navigate<HydrantInquiryViewModel>();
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
                return new MvxCommand(() => DoHydrantInspection());
            }
        }

        private void DoHydrantInspection()
        {
            try
            {
                // The navigation task is not awaited, so the method returns as soon as navigation
                // has started.
                _navigationService.Navigate<HydrantInspectionViewModel>();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Child view models are created eagerly here. Inspector and InstanceDBName are copied from
        /// AppGlobal once, so later changes to AppGlobal do not show up on this instance.
        /// </summary>
        public HydrantDetailsViewModel()
        {
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
            try
            {
                vwHydrantSpecificationViewModel = new HydrantSpecificationViewModel();
                vmHydrantMapViewModel = new HydrantMapViewModel();
                vmHydrantGraphViewModel = new HydrantGraphViewModel();
                Inspector = AppGlobal.PFName;
                InstanceDBName = AppGlobal.InstanceDBName;
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }

        void DoLoadHydrantHeaderDetails()
        {
            try
            {
                objHydrantBL = new BL.HydrantBL();

                // The start event is queued for the main thread before the background work is
                // scheduled, so the view can show its busy state first.
                LoadHydrantCommonDataStart();
                this.BeginAsync(() => HydrantCheck());
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Runs in the background through BeginAsync, so the property setters raise change
        /// notifications from that thread. A null record skips the copy but still raises the finish
        /// event, while an exception raises the error event instead of the finish event.
        /// </summary>
        async void HydrantCheck()
        {
            try
            {
                Hydrant objHydrant = objHydrantBL.GetHydrantHeaderDetails(AppGlobal.SelectedRegistration);

                if (objHydrant != null)
                {
                    HydrandID = objHydrant.HydrantNbr;
                    WaterGridNbr = objHydrant.GridNbr;
                    Model = objHydrant.Model;
                    ModelDesc = objHydrant.ModelDesc;
                    // Only the value 1 sets a flag; any other value leaves the flag as it was
                    // before.
                    if (objHydrant.IsService == 1) { IsOutOfService = true; }
                    // The raw date is copied even when the record marks it as null; only the
                    // string form below checks InstallDttmIsNull.
                    DateInstalledDttm = objHydrant.InstallDttm;

                    sDateInstalledDttm = (!objHydrant.InstallDttmIsNull) ?
                        objHydrant.InstallDttm.ToString("MM-dd-yy") : "";

                    if (objHydrant.ISDryHydrant == 1) { IsDryHydrant = true; }
                    if (objHydrant.IsPrivate == 1) { IsPrivate = true; }
                    if (objHydrant.IsRestrict == 1) { IsRestricted = true; }




                }
                LoadHydrantCommonDataFinish();

            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Fetches the code list for this fixed code and the logged-on jurisdiction. On an
        /// exception it raises the error event and returns null, and in both cases the finally
        /// block drops the CodedVM instance.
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
                objCodedVM = null;
            }
        }


        public void LoadHydrantCommonDataStart()
        {
            try
            {
                // A failure to dispatch is only logged, so the caller carries on with the load.
                InvokeOnMainThread(() => { evtLoadCommonHydrantDataStart?.Invoke(); });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        public void LoadHydrantCommonDataFinish()
        {
            try
            {
                InvokeOnMainThread(() => { evtLoadCommonHydrantDataFinish?.Invoke(); });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        public void Vm_gotoHydrantSpecification()
        {
            // Navigation is dispatched to the main thread and awaited there, so the method itself
            // returns before navigation completes.
            InvokeOnMainThread(async () => { await _navigationService.Navigate<HydrantSpecificationViewModel>(); });
        }

        public void ErrorNavagation(Exception ex)
        {
            // The message is stored before the dispatch, and a dispatch failure is logged rather
            // than rethrown, so the catch blocks that call this method do not throw again.
            ErrorMsg = ex.Message;
            try
            {
                InvokeOnMainThread(() => { evtHydrantDetailError?.Invoke(); });
            }
            catch (Exception Innerx)
            {
                ZENDATROLog.Error(Innerx);
            }
        }







    }


    #region EnquiryVM
    /// <summary>
    /// Backs an enquiry screen that shows the inspector, database and division from AppGlobal and
    /// offers only a back command.
    /// </summary>
    public class HydrantEnquiryViewModel : BaseViewModel
    {

        private readonly IMvxNavigationService _navigationService;

        string _InstanceDBName;
        public string InstanceDBName
        {
            get => _InstanceDBName;
            set { _InstanceDBName = value; RaisePropertyChanged(() => InstanceDBName); }
        }

        public HydrantEnquiryViewModel()
        {
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
            // Any exception while reading AppGlobal is swallowed, which leaves the affected
            // properties null.
            try
            {
                Inspector = AppGlobal.PFName;
                InstanceDBName = AppGlobal.InstanceDBName;
                Division = AppGlobal.FireDeptName;
            }
            catch (Exception)
            {
            }
        }

        string _Inspector;
        public string Inspector
        {
            get => _Inspector;
            set
            {
                _Inspector = value;
                RaisePropertyChanged(() => Inspector);
            }
        }

        string _Division;
        public string Division
        {
            get => _Division;
            set
            {
                _Division = value;
                RaisePropertyChanged(() => Division);
            }
        }
              
        public IMvxCommand cmdBack
        {
            get
            {
                return new MvxCommand(() => Back());
            }
        }

        private void Back()
        {
            try
            {
                // Returns to the inspections list without awaiting, and any exception thrown while
                // starting navigation is discarded.
                _navigationService.Navigate<ViewInspectionsViewModel>();
            }
            catch (Exception)
            {
            }
        }

    }
    #endregion
}
