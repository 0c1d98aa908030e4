/*
 * Loads the permit list for the selected registration from the device database as background work
 * and tells the view through events raised on the main thread. GetPermitList starts FnPermits
 * through BeginAsync, and FnPermits fills objInsPermitList and raises evtPermitDataReceived, or
 * sends any exception to PageNavagationAlert, which stores the message in NavagationErrorMsg, logs
 * it and raises evtPageNavagationAlert. A separate command navigates to inspection selection.
 */
using System;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.VM
{
    public class PermitsViewModel : BaseViewModel
    {
        private readonly IMvxNavigationService _navigationService;

        //For Inspection Data Info
        public InsPermitList objInsPermitList = null;
        

        //Properties for Navagation Alert Message
        public string NavagationErrorMsg = "";
        
        //Messages and Events
        
        //evtPermitDataReceived
        public event BelriniaNotification evtPermitDataReceived;

        //evtPageNavagationAlert
        public event BelriniaNotification evtPageNavagationAlert;
        
        

        public PermitsViewModel()
        {
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();            
        }

       

        public IMvxCommand cmdBindList
        {
            get
            {
                return new MvxCommand(() => GetPermitList());
            }
        }

        //Device only
        public async void GetPermitList()
        {
            // This catch only covers starting the background work. FnPermits routes its own
            // exceptions to PageNavagationAlert.
            try
            {
                BeginAsync(() =>
                {
                    this.FnPermits();
                });
            }
            catch (Exception err)
            {
                PageNavagationAlert(err.Message); 
            }
        }//GetPermitList()

        async void FnPermits()
        {
            try
            {
                // If DeviceSelect throws, this empty list stays in place for the view.
                objInsPermitList = new InsPermitList();

                RemoteInspection.BL.InsPermitBL bl = new RemoteInspection.BL.InsPermitBL();
                // Selected by the RegID of the currently selected registration data.
                objInsPermitList = bl.DeviceSelect(AppGlobal.SelectedRegistrationData.RegID);

                NotifyToUI();
            }
            catch (Exception err)
            {
                PageNavagationAlert(err.Message);
            }
        }

        private void NotifyToUI()
        {

            InvokeOnMainThread(() =>
            {
                evtPermitDataReceived?.Invoke();
            });
        }

        /// <summary>
        /// The message is stored before the event is posted, so handlers read the current text; it
        /// is also logged under the "Permits" tag.
        /// </summary>
        public void PageNavagationAlert(string ShowMsg)
        {
            NavagationErrorMsg = ShowMsg;

            Belrinia.Global.Device.State.ZENDATROLog.Debug("Permits", ShowMsg);

            InvokeOnMainThread(() =>
            {
                evtPageNavagationAlert?.Invoke();
            });
        }//pageNavigationAlert()
        //Allows starting the inspection from anywhere, not only from the registration history/list

        public IMvxCommand cmdStartInsClicked
        {
            get
            {
                return new MvxCommand(() => DoStartInspection());
            }
        }

        /// <summary>
        /// Any exception thrown before Navigate returns is discarded without telling the view.
        /// </summary>
        public void DoStartInspection()
        {
            try
            {
                _navigationService.Navigate<SelectInspectionsViewModel>();

            }
            catch (Exception)
            {
            }
        }
    }
}
