/*
 * Backs the map screen for the selected registration. It shows the inspector, instance and
 * department names, holds the latitude and longitude chosen on the map, and saves that position to
 * the registration through InsMasterBL. The update command raises a start event, passes the save
 * to BeginAsync, and reports finish or error through events raised on the main thread, with the
 * text in ErrorMessage. The other commands go to the inspection selection or back to the
 * registration screen.
 */
using System;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using RemoteInspection.BL;
using MvvmCross.Navigation;
using static Belrinia.Global.Device.State;

namespace RemoteInspection.VM
{
    public class MapScreenViewModel : BaseViewModel
    {
        #region Constructors

        public string ErrorMessage;
        /// <summary>
        /// Created anew on each save and left set afterwards.
        /// </summary>
        public InsMasterBL objInsMasterBL = null;
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Copies the display names from global state; each setter raises PropertyChanged for
        /// binding.
        /// </summary>
        public MapScreenViewModel()
        {
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
            try
            {
                this.Inspector = AppGlobal.PFName;
                this.InstanceDBName = AppGlobal.InstanceDBName;
                this.FireDeptName = AppGlobal.FireDeptName;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion


        #region Notification Events //***********************************
        public event BelriniaNotification evtUpdateRegLocStart;
        public event BelriniaNotification evtUpdateRegLocFinish;
        public event BelriniaNotification evtUpdateRegLocErrorReceived;

        #endregion

        #region Properties
        string _Inspector = null;
        public string Inspector
        {
            get { return _Inspector; }
            set
            {
                _Inspector = value;
                RaisePropertyChanged(() => Inspector);
            }
        }
        string _InstanceDBName = null;
        public string InstanceDBName
        {
            get { return _InstanceDBName; }
            set
            {
                _InstanceDBName = value;
                RaisePropertyChanged(() => InstanceDBName);
            }
        }
        string _FireDeptName = null;
        public string FireDeptName
        {
            get { return _FireDeptName; }
            set
            {
                _FireDeptName = value;
                RaisePropertyChanged(() => FireDeptName);
            }
        }

        /// <summary>
        /// Read by MethodForMap when the save runs, so the view must set Latitude and Longitude
        /// before invoking the update command. These setters raise no change notification.
        /// </summary>
        double _Latitude;
        public double Latitude
        {
            get { return (this._Latitude); }
            set { this._Latitude = value; }
        }
        double _Longitude;
        public double Longitude
        {
            get { return (this._Longitude); }
            set { this._Longitude = value; }
        }
        bool _IsDefaultLocation;
        public bool IsDefaultLocation
        {
            get { return (this._IsDefaultLocation); }
            set { this._IsDefaultLocation = value; }
        }

        #endregion

        #region Navigation To Start Inspection //*********************************

        public IMvxCommand cmdStartInsClicked
        {
            get
            {
                return new MvxCommand(DoStartInspection);
            }
        }


        public IMvxCommand cmdUpdateRegLocationClicked
        {
            get
            {
                return new MvxCommand(DoUpdateRegLocation);
            }
        }
        public IMvxCommand cmdBack
        {
            get
            {
                return new MvxCommand(Back);
            }
        }

        /// <summary>
        /// Exceptions from Navigate are ignored here, unlike in Back, which reports them.
        /// </summary>
        public void DoStartInspection()
        {

            try
            {
                _navigationService.Navigate<SelectInspectionsViewModel>();
            }
            catch (Exception ex)
            {
            }
        }

        private void Back()
        {
            try
            {
                _navigationService.Navigate<RegistrationViewModel>();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        #endregion

        #region Update Reg Location //*********************************
        /// <summary>
        /// Raises the start event before the try, then passes MethodForMap to BeginAsync. The catch
        /// only sees exceptions thrown during that hand-off; it then reports the error and also
        /// raises the finish event so the view leaves its progress state.
        /// </summary>
        public async void DoUpdateRegLocation()
        {
            NotifyUpdateRegLocStart();
            try
            {
                BeginAsync(() =>
                {
                    MethodForMap();
                });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
                NotifyUpdateRegLocFinish();
            }
        }

        /// <summary>
        /// Runs on a background thread through BeginAsync; the finish event is raised when
        /// UpdateRegistrationLocation returns, and the error event when it throws.
        /// </summary>
        private async void MethodForMap()
        {
            try
            {
                objInsMasterBL = new BL.InsMasterBL();
                // Stores the current Latitude and Longitude for AppGlobal.SelectedRegistration.
                objInsMasterBL.UpdateRegistrationLocation(AppGlobal.SelectedRegistration, this.Latitude, this.Longitude);
                NotifyUpdateRegLocFinish();
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                // On this path the finish event is not raised, unlike a hand-off failure in
                // DoUpdateRegLocation.
                NotifyErrorToUI(ex.Message);
            }
        }

        #endregion


        #region Error Handling //*****************

        /// <summary>
        /// Sets the progress text, then queues evtUpdateRegLocStart; failures are logged and sent
        /// to the error event.
        /// </summary>
        public void NotifyUpdateRegLocStart()
        {
            try
            {
                ErrorMessage = "Updating registration location is in progress...";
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
        /// Has no try/catch; when called from MethodForMap, an exception here is caught there and
        /// reported as an error.
        /// </summary>
        public void NotifyUpdateRegLocFinish()
        {
            ErrorMessage = "Updating registration location sucessfull...";
            InvokeOnMainThread(() =>
            {
                if (evtUpdateRegLocFinish != null)
                {
                    evtUpdateRegLocFinish();
                }
            });

        }

        /// <summary>
        /// Final error path; an exception while raising the event is caught and dropped, so it
        /// never throws to the caller.
        /// </summary>
        public void NotifyErrorToUI(String error)
        {
            try
            {
                ErrorMessage = error;
                InvokeOnMainThread(() =>
                {
                    if (evtUpdateRegLocErrorReceived != null)
                    {
                        evtUpdateRegLocErrorReceived();
                    }
                });
            }
            catch (Exception ex)
            {

            }
        }

        #endregion
    }
}
