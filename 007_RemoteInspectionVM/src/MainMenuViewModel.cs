/*
 * Main menu screen logic: resolves the navigation service once when constructed, then exposes two
 * commands that navigate to the inspections list or the login screen.
 */
using MvvmCross.Commands;
using MvvmCross;
using MvvmCross.Navigation;

namespace RemoteInspection.VM
{
    public class MainMenuViewModel : BaseViewModel
    {
        private readonly IMvxNavigationService _navigationService;

        public MainMenuViewModel()
        {
            // Injections
            _navigationService = Mvx.Resolve<IMvxNavigationService>();

        }

        /// <summary>
        /// Each read of this getter builds a new MvxCommand instance.
        /// </summary>
        public IMvxCommand cmdViewInspection
        {
            get
            {
                return new MvxCommand(ViewInspections);
            }
        }

        public IMvxCommand cmdLogOutClicked
        {
            get
            {
                return new MvxCommand(DoLogOut);
            }
        }

        #region CLICK Action Methods
        private void ViewInspections()
        {
            _navigationService.Navigate<ViewInspectionsViewModel>();
        }
        #endregion


        /// <summary>
        /// Logging out here only navigates to the login view model and clears nothing else.
        /// </summary>
        private void DoLogOut()
        {
            _navigationService.Navigate<LoginViewModel>();
        }
    }
}
