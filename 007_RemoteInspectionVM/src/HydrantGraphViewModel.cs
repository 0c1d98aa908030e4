namespace RemoteInspection.VM
{
    #region NameSpaces Declaration

    using System;

    using MvvmCross.Navigation;

    using RemoteInspection.BL;
    using ZENDATRO.Phoenix.Object.Inspection;
    using static Belrinia.Global.Device.State;

    #endregion

    /// <summary>
    /// Screen model for a hydrant's flow-test readings. The values are loaded in the background and
    /// then announced through the start, finish and error events, which the screen handles on the
    /// main thread.
    /// </summary>
    public class HydrantGraphViewModel : BaseViewModel
    {
        #region private instance variables
        readonly IMvxNavigationService _navigationService;
        public static int iJurisID;
        /// <summary>
        /// Replaced on every load. It stays a fresh, empty Hydrant until a lookup returns a record.
        /// </summary>
        private Hydrant objHydrant = new Hydrant();
        public string ErrorMessage;
        public HydrantBL objInsHydrantBL; ////RI_36
        private string _InstanceDBName;
        private string _Inspector;
        private string _StaticPres;
        private string _PitotPres;
        private decimal _Coefficient;
        private string _OutletSize;
        private string _ResidPres;
        private long _HydrantID;
        #endregion

        #region constructor
        /// <summary>
        /// Initializes a new instance of the HydrantGraphViewModel class
        /// </summary>
        public HydrantGraphViewModel() : base()
        {
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            Inspector = AppGlobal.PFName;
            // Static field, so every instance shares the jurisdiction of whichever view model was
            // built last.
            iJurisID = AppGlobal.objCurLogOn.iJurisID;
            InstanceDBName = AppGlobal.InstanceDBName;
        }
        #endregion

        #region public properties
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

        public string Inspector
        {
            get
            {
                return _Inspector;
            }
            set
            {
                _Inspector = value;
                RaisePropertyChanged(() => Inspector);
            }
        }
        /// <summary>
        /// The reading properties raise no change notification. A bound view only sees the new
        /// values if it re-reads them after the finish event.
        /// </summary>
        public string StaticPres
        {
            get { return _StaticPres; }
            set { _StaticPres = value; }
        }
        public string PitotPres
        {
            get { return _PitotPres; }
            set { _PitotPres = value; }
        }
        /// <summary>
        /// Decimal, unlike the other readings. A missing coefficient converts to 0 rather than
        /// staying empty.
        /// </summary>
        public decimal Coefficient
        {
            get { return _Coefficient; }
            set { _Coefficient = value; }
        }
        public string OutletSize
        {
            get { return _OutletSize; }
            set { _OutletSize = value; }
        }

        public string ResidPres
        {
            get { return _ResidPres; }
            set { _ResidPres = value; }
        }

        public long HydrantID
        {
            get { return _HydrantID; }
            set { _HydrantID = value; }
        }
        #endregion

        #region Commands
        //back
        public MvvmCross.Commands.IMvxCommand cmdBack
        {
            get
            {
                // Builds a new command object each time the property is read.
                return new MvvmCross.Commands.MvxCommand(Back);
            }
        }

        /// <summary>
        /// Gets the cmdhydrantgraphClicked.
        /// </summary>
        public MvvmCross.Commands.IMvxCommand cmdhydrantgraphClicked
        {
            get
            {
                return new MvvmCross.Commands.MvxCommand(GethydrantGraphvalue);
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Occurs when loading the hydrant values starts.
        /// </summary>
        public event BelriniaNotification evtUpdateRegLocStart;
        /// <summary>
        /// Occurs when loading the hydrant values finishes.
        /// </summary>
        public event BelriniaNotification evtUpdateRegLocFinish;
        /// <summary>
        /// Occurs when evt error received.
        /// </summary>
        public event BelriniaNotification evtUpdateRegLocErrorReceived;
        #endregion

        /// <summary>
        /// Navigation errors are sent to the screen through the error event rather than thrown.
        /// </summary>
        private void Back()
        {
            try
            {
                _navigationService.Navigate<HydrantInquiryViewModel>(); ////go back to Hydrant Inquiry page
            }
            catch(Exception Ex) ////RI_52
            {
                NotifyErrorToUI(Ex.Message);
            }
        }

        /// <summary>
        /// Goes to the hydrant specification.
        /// </summary>
        public void Vm_gotoHydrantSpecification()////RI_52
        {
            // Navigation is marshalled onto the main thread, so this method can be called from a
            // background callback.
            InvokeOnMainThread(async () =>
            {
                await _navigationService.Navigate<HydrantSpecificationViewModel>();////go to Hydrant Specification page
            });
        }

        public void Vm_gotoHydrantMap()
        {
            InvokeOnMainThread(async () =>
            {
                await _navigationService.Navigate<HydrantMapViewModel>();////go to Hydrant Map page
            });
        }

        #region Methods
        /// <summary>
        /// Notifies the update hydrant start.
        /// </summary>
        public void NotifyUpdateHydrantStart()
        {
            try
            {
                // The event is raised inside the main-thread callback. Subscribers may therefore
                // update views directly.
                InvokeOnMainThread(() =>
                {
                    if (evtUpdateRegLocStart != null)
                    {
                        evtUpdateRegLocStart();
                    }
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Notifies the update hydrant finish.
        /// </summary>
        public void NotifyUpdateHydrantFinish()
        {
            InvokeOnMainThread(() =>
            {
                if (evtUpdateRegLocFinish != null)
                {
                    evtUpdateRegLocFinish();
                }
            });
        }
        /// <summary>
        /// Loads the hydrant graph values when an existing hydrant is being edited.
        /// </summary>
        public async void GethydrantGraphvalue() ////RI_35
        {
            objHydrant = new Hydrant();
            try
            {
                if (AppGlobal.IsEditHydrant)
                {
                    NotifyUpdateHydrantStart();
                    // The lookup runs in the background. This method returns before the values are
                    // set, and completion is signalled only by the finish event.
                    BeginAsync(() => UpdateHydrantValues());
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug(ex.Message);
            }
        }
        /// <summary>
        /// Notifies the error to UI.
        /// </summary>
        /// <param name="error">The error.</param>
        public void NotifyErrorToUI(string error)
        {
            try
            {
                ErrorMessage = error;
                Debug(error);////RI_52
                InvokeOnMainThread(() =>
                {
                    if (evtUpdateRegLocErrorReceived != null)
                    {
                        evtUpdateRegLocErrorReceived();
                    }
                });
            }
            catch (Exception Exception)
            {
            }
        }
        /// <summary>
        /// Updates the hydrant values.
        /// </summary>
        private async void UpdateHydrantValues() ////RI_35
        {
            HydrantBL objInsAssetBL = new HydrantBL();
            try
            {
                objHydrant = objInsAssetBL.GetHydrantValuesByHydrantID(AppGlobal.SelectedRegistration);

                // When no record is found, the previous readings stay in place and finish is still
                // raised.
                if (objHydrant != null)
                {
                    StaticPres = objHydrant.StaticPres;
                    PitotPres = objHydrant.PitotPres;
                    // Convert.ToDecimal turns null into 0 and throws on text that is not a number.
                    // In that case the catch below reports the error and then raises finish.
                    Coefficient = Convert.ToDecimal(objHydrant.Coefficient);
                    OutletSize = objHydrant.OutletSize;
                    ResidPres = objHydrant.ResidPres;
                }
                // Skipped if anything above throws; the catch raises it after the error event.
                NotifyUpdateHydrantFinish();
            }
            catch (Exception exc)
            {
                NotifyErrorToUI(exc.Message);
                NotifyUpdateHydrantFinish();
            }
            finally
            {
                objInsAssetBL = null;
            }
        }
        /// <summary>
        /// debug
        /// </summary>
        /// <param name="Info">Info.</param>
        public void Debug(string Info) 
        {
            try
            {
                ZENDATROLog.Debug("HydrantGraph", Info);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
        #endregion
    }
}
