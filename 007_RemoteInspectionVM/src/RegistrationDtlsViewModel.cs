/*
 * Serves as the hub screen for one registration. When created it builds twelve child view models
 * and copies the inspector name and database name from AppGlobal, and it turns a selected index
 * into a navigation target. DoNavigate works only when IsStreetID is true and maps indexes 0 to
 * 12. DoNavigateWithoutStreetID ignores that flag and maps 0 to 8 over a shorter list, so the same
 * index can open different screens; indexes outside a method's range do nothing. The inspection
 * report entries set AppGlobal.IsfromRegistration before navigating, a flag that QAFormViewModel
 * reads and clears. Exceptions in setup and navigation are caught without any alert or log.
 */
using System;

using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

using Belrinia.Global.Device;
using static Belrinia.Global.Device.State;

using RemoteInspection.BL;

using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.VM
{
    /// <summary>
    /// Navigation goes through the navigation service by type; nothing passes the child view models
    /// held here to it.
    /// </summary>
    public class RegistrationDtlsViewModel: BaseViewModel
    {
        private readonly IMvxNavigationService _navigationService;

        // Local Variable
        public string NavagationErrorMsg = "";
        /// <summary>
        /// Gate for DoNavigate: while false, every index is ignored. DoNavigateWithoutStreetID does
        /// not read it.
        /// </summary>
        public bool IsStreetID;
        /// <summary>
        /// Child view models are created in the constructor and can only be replaced from inside
        /// this class, as DestroyObjects does.
        /// </summary>
        public AddAddressFlagViewModel vwAddAddressFlagViewModel { get; private set; }
        public ContactsViewModel vmContactsViewModel { get; private set; }
        public AddHazmatFlagViewModel vmHazmatViewModel { get; private set; }
        public AttachmentsViewModel vmAttachmentsViewModel { get; private set; }
        public PrePlanViewModel vmPrePlanViewModel { get; private set; }
        public PropertyDtlsViewModel vmPropertyDtlsViewModel { get; private set; }
        public MorePropertyDtlsViewModel vmMorePropertyDtlsViewModel { get; private set; }
        public RegistrationViewModel vmRegistrationViewModel { get; private set; }
        public SystemsViewModel vmSystemsViewModel { get; private set; }
        public MapScreenViewModel vmMapScreenViewModel { get; private set; }
        public NotesViewModel vmNotesViewModel { get; private set; }
        public InspectionHistoryViewModel vmInspectionHistoryViewModel { get; private set; }

        String _Inspector;
        String _InstanceDBName;
        /// <summary>
        /// The navigation service is resolved outside the try, so a failure there propagates to the
        /// caller; failures inside the try are swallowed.
        /// </summary>
        public RegistrationDtlsViewModel()
        {
            _navigationService = Mvx.Resolve<IMvxNavigationService>();

            try
            {
                // Created in order. If one constructor throws, every later child stays null and
                // Inspector and InstanceDBName are never set.
                vwAddAddressFlagViewModel = new AddAddressFlagViewModel();
                vmContactsViewModel = new ContactsViewModel();
                vmHazmatViewModel = new AddHazmatFlagViewModel();
                vmAttachmentsViewModel = new AttachmentsViewModel();
                vmPrePlanViewModel = new PrePlanViewModel();
                vmPropertyDtlsViewModel = new PropertyDtlsViewModel();
                vmRegistrationViewModel = new RegistrationViewModel();
                vmSystemsViewModel = new SystemsViewModel();
                vmNotesViewModel = new NotesViewModel();
                vmInspectionHistoryViewModel = new InspectionHistoryViewModel();
                vmMorePropertyDtlsViewModel = new MorePropertyDtlsViewModel();
                vmMapScreenViewModel = new MapScreenViewModel();

                // Copied once at construction; a later change to AppGlobal.PFName does not reach
                // this property.
                Inspector = AppGlobal.PFName;
                InstanceDBName = AppGlobal.InstanceDBName;           
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Sets nine of the twelve child references to null; the hazmat, attachments and pre-plan
        /// view models keep theirs.
        /// </summary>
        public void DestroyObjects()
        {
            try
            {
                vwAddAddressFlagViewModel = null;
                vmContactsViewModel = null;
                vmPropertyDtlsViewModel = null;
                vmRegistrationViewModel = null;
                vmSystemsViewModel = null;
                vmNotesViewModel = null;
                vmInspectionHistoryViewModel = null;
                vmMorePropertyDtlsViewModel = null;
                vmMapScreenViewModel = null;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Raises a property change so a bound view updates when the name is set.
        /// </summary>
        public String Inspector
        {
            get { return _Inspector; }
            set
            {
                _Inspector = value;
                RaisePropertyChanged(() => Inspector);
            }
        }

        #region commands

        public IMvxCommand cmdBack
        {
            get { return new MvxCommand(Back); }
        }

        /// <summary>
        /// Always returns to ViewInspectionsViewModel and changes no global flags.
        /// </summary>
        private void Back()
        {
            try
            {               
                 _navigationService.Navigate<ViewInspectionsViewModel>();
            }
            catch (Exception ex)
            {
            }
        }

        public IMvxCommand cmdStartIns
        {
            get { return new MvxCommand(StartIns); }
        }

        /// <summary>
        /// Opens SelectInspectionsViewModel; no registration or selection is passed along.
        /// </summary>
        private void StartIns()
        {
            try
            {
                _navigationService.Navigate<SelectInspectionsViewModel>();
            }
            catch (Exception ex)
            {
            }
        }
        #endregion 

        #region Properties
        /// <summary>
        /// Raises a property change, so a bound view updates when the constructor sets it.
        /// </summary>
        public String InstanceDBName
        {
            get { return _InstanceDBName; }
            set
            {
                _InstanceDBName = value;
                RaisePropertyChanged(() => InstanceDBName);
            }
        }
        #endregion

        /// <summary>
        /// Index map: 0 registration, 1 property details, 2 more property details, 3 systems, 4
        /// contacts, 5 map, 6 notes, 7 inspection history, 8 pre-plans, 9 hazmat, 10 attachments,
        /// 11 AddAddressFlagViewModel, 12 inspection report.
        /// </summary>
        public void DoNavigate(int index)
        {
            // With IsStreetID false the method returns without navigating and without any message.
            if (IsStreetID == true)
            {
                try
                {
                    // Each case catches its own exception, so the outer catch only covers the flag
                    // check and the switch itself.
                    switch (index)
                    {
                        // Registration Details 
                        case 0:
                            try
                            {
                                _navigationService.Navigate<RegistrationViewModel>();
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        // Property Details 
                        case 1:
                            try
                            {
                                _navigationService.Navigate<PropertyDtlsViewModel>();
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        // More Property Details 
                        case 2:
                            try
                            {
                                _navigationService.Navigate<MorePropertyDtlsViewModel>();
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        // Systems
                        case 3:
                            try
                            {
                                _navigationService.Navigate<SystemsViewModel>();
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        // Contacts
                        case 4:
                            try
                            {
                                _navigationService.Navigate<ContactsViewModel>();
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        // Map
                        case 5:
                            try
                            {
                                _navigationService.Navigate<MapScreenViewModel>();
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        // Notes
                        case 6:
                            try
                            {
                                _navigationService.Navigate<NotesViewModel>();
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        // Inspection History 
                        case 7:
                            try
                            {
                                _navigationService.Navigate<InspectionHistoryViewModel>();
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        // PrePlans
                        case 8:
                            try
                            {
                                _navigationService.Navigate<PrePlanViewModel>();
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        // Hazmat
                        case 9:
                            try
                            {
                                _navigationService.Navigate<AddHazmatFlagViewModel>();
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        // Atachments
                        case 10:
                            try
                            {
                                _navigationService.Navigate<AttachmentsViewModel>();
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        // Document Management
                        case 11:
                            try
                            {
                                _navigationService.Navigate<AddAddressFlagViewModel>();
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                        // Inspection Report
                        case 12:
                            try
                            {
                                // The flag is set before navigating, so it stays true even if
                                // Navigate throws.
                                AppGlobal.IsfromRegistration = true;
                                _navigationService.Navigate<InspectionReportViewModel>();
                            }
                            catch (Exception ex)
                            {
                            }
                            break;
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Index map: 0 registration, 1 property details, 2 more property details, 3 systems, 4
        /// notes, 5 inspection history, 6 pre-plans, and 7 and 8 both the inspection report. For
        /// example, index 4 opens NotesViewModel here but ContactsViewModel in DoNavigate.
        /// </summary>
        public void DoNavigateWithoutStreetID(int index)
        {
            try
            {
                // There is no contacts, map, hazmat, attachments or address-flag entry in this
                // map.
                switch (index)
                {
                    // Registration Details 
                    case 0:
                        try
                        {
                            _navigationService.Navigate<RegistrationViewModel>();
                        }
                        catch (Exception ex)
                        {
                        }
                        break;
                    // Property Details 
                    case 1:
                        try
                        {
                            _navigationService.Navigate<PropertyDtlsViewModel>();
                        }
                        catch (Exception ex)
                        {
                        }
                        break;
                    // More Property Details 
                    case 2:
                        try
                        {
                            _navigationService.Navigate<MorePropertyDtlsViewModel>();
                        }
                        catch (Exception ex)
                        {
                        }
                        break;
                    // Systems
                    case 3:
                        try
                        {
                            _navigationService.Navigate<SystemsViewModel>();
                        }
                        catch (Exception ex)
                        {
                        }
                        break;
                    // Notes
                    case 4:
                        try
                        {
                            _navigationService.Navigate<NotesViewModel>();
                        }
                        catch (Exception ex)
                        {
                        }
                        break;
                    // Inspection History 
                    case 5:
                        try
                        {
                            _navigationService.Navigate<InspectionHistoryViewModel>();
                        }
                        catch (Exception ex)
                        {
                        }
                        break;
                    // PrePlans
                    case 6:
                        try
                        {
                            _navigationService.Navigate<PrePlanViewModel>();
                        }
                        catch (Exception ex)
                        {
                        }
                        break;

                    // Indexes 7 and 8 run the same steps: set the registration flag, then open the
                    // inspection report.
                    case 7:
                        try
                        {
                            // Set before Navigate for the same reason as in DoNavigate, so the
                            // report and any later QA form see the registration context.
                            AppGlobal.IsfromRegistration = true;
                            _navigationService.Navigate<InspectionReportViewModel>();
                        }
                        catch (Exception ex)
                        {
                        }
                        break;
                    case 8:
                        try
                        {
                            AppGlobal.IsfromRegistration = true;
                            _navigationService.Navigate<InspectionReportViewModel>();
                        }
                        catch (Exception ex)
                        {
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
            }
        }      
    }    
}
