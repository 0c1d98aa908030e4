/*
 * Holds the inspection filter criteria as bound properties, each raising change notification, and
 * provides three navigation commands. Show and Cancel both open ViewInspectionsViewModel, and Back
 * opens PerformInspectionsViewModel. Nothing in this class passes the entered values to another
 * screen, so any screen using them has to read them from this instance or its bindings.
 */
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace RemoteInspection.VM
{
    public class FilterViewModel : BaseViewModel
    {
        private readonly IMvxNavigationService _navigationService;

        /// <summary>
        /// Resolves the MvvmCross navigation service once, and all three commands share it.
        /// </summary>
        public FilterViewModel()
        {
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
        }

        #region Declare Property Binding

        private bool _RegstrtionNum;
        /// <summary>
        /// The setter is private and nothing in this class assigns the property, so it keeps the
        /// bool default of false.
        /// </summary>
        public bool RegstrtionNum
        {
            get
            {
                return _RegstrtionNum;
            }
            private set
            {
                _RegstrtionNum = value;
                RaisePropertyChanged(() => RegstrtionNum);
            }
        }

        private string _StateRegNum;

        /// <summary>
        /// The remaining criteria are plain strings that start out null. Each setter stores the
        /// value and raises change notification with no validation.
        /// </summary>
        public string StateRegNum
        {
            get
            {
                return _StateRegNum;
            }
            set
            {
                _StateRegNum = value;
                RaisePropertyChanged(() => StateRegNum);
            }
        }

        private string _LicenseNum;

        public string LicenseNum
        {
            get
            {
                return _LicenseNum;
            }
            set
            {
                _LicenseNum = value;
                RaisePropertyChanged(() => LicenseNum);
            }
        }

        private string _Address;

        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                _Address = value;
                RaisePropertyChanged(() => Address);
            }
        }

        private string _Occupancy;

        public string Occupancy
        {
            get
            {
                return _Occupancy;
            }
            set
            {
                _Occupancy = value;
                RaisePropertyChanged(() => Occupancy);
            }
        }

        private string _Zone;

        public string Zone
        {
            get
            {
                return _Zone;
            }
            set
            {
                _Zone = value;
                RaisePropertyChanged(() => Zone);
            }
        }

        private string _Group;

        public string Group
        {
            get
            {
                return _Group;
            }
            set
            {
                _Group = value;
                RaisePropertyChanged(() => Group);
            }
        }

        private string _Inspector;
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

        #endregion

        #region Declare Button Commands

        /// <summary>
        /// Each get returns a new MvxCommand, so a binding may hold a different instance from a
        /// later read.
        /// </summary>
        public IMvxCommand cmdShowClicked
        {
            get
            {
                return new MvxCommand(() => this.DoShow());
            }
        }

        /// <summary>
        /// Navigates to the inspection list; the filter values are not sent as navigation
        /// parameters.
        /// </summary>
        private void DoShow()
        {
            _navigationService.Navigate<ViewInspectionsViewModel>();
        }

        public IMvxCommand cmdCancelClicked
        {
            get
            {
                return new MvxCommand(() => this.DoCancel());
            }
        }

        /// <summary>
        /// Goes to the same screen as DoShow and leaves the entered filter values in place.
        /// </summary>
        private void DoCancel()
        {
            _navigationService.Navigate<ViewInspectionsViewModel>();
        }

        public IMvxCommand cmdBack
        {
            get
            {
                return new MvxCommand(() => this.Back());
            }
        }

        /// <summary>
        /// Unlike Show and Cancel, this goes back to the perform-inspections screen.
        /// </summary>
        private void Back()
        {
            _navigationService.Navigate<PerformInspectionsViewModel>();
        }
        #endregion
    }
}
