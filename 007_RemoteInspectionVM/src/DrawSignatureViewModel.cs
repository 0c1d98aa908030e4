/*
 * Backs the signature screen with two commands that only navigate. Clear returns to the
 * perform-inspections screen, and save-and-return goes to the inspection result screen, logging
 * any navigation error.
 */
using System;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.Commands;
using static Belrinia.Global.Device.State;

namespace RemoteInspection.VM
{
    public class DrawSignatureViewModel : BaseViewModel
    {
        private readonly IMvxNavigationService _navigationService;

        public DrawSignatureViewModel()
        {
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
        }

        public IMvxCommand cmdClearClicked
        {
            get
            {
                return new MvxCommand(() => this.DoClear());
            }
        }

        /// <summary>
        /// Erases nothing itself; it just navigates back to PerformInspectionsViewModel.
        /// </summary>
        private void DoClear()
        {
            _navigationService.Navigate<PerformInspectionsViewModel>();
        }

        public IMvxCommand cmdSaveRtnClicked
        {
            get
            {
                return new MvxCommand(() => this.DoSaveRtn());
            }
        }

        /// <summary>
        /// An exception from starting the navigation is caught and logged.
        /// </summary>
        private void DoSaveRtn()
        {
            try
            {
                _navigationService.Navigate<InspectionResultViewModel>();
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
    }
}
