/*
 * Loads counts of the sub-records of the registration currently selected in AppGlobal
 * (occupancies, elevator rooms, elevators, fire escapes, lockboxes, atriums and floors) and
 * exposes them as bindable string properties. The flow starts at cmdGetPropertyDtls:
 * GetPropertydtls raises the start event on the main thread, then hands FnMoreProperty to
 * BeginAsync. FnMoreProperty queries each section in turn and raises the received event at the
 * end. Errors go through PageNavagationAlert, which stores the message and raises an alert event
 * on the main thread. The remaining commands navigate to add screens or back, and DestroyObject
 * drops all event subscribers and data references.
 */
using System;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System.Diagnostics;
using static Belrinia.Global.Device.State;
using System.Linq.Expressions;
using RemoteInspection.BL;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.VM
{
    /// <summary>
    /// ViewModel for more property details
    /// </summary>
    public class MorePropertyDtlsViewModel : BaseViewModel
    {

        /// <summary>
        /// Resolved once in the constructor from the MvvmCross container; every Do* method and Back
        /// navigate through it.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;
        public InsMaster objPropertyData;
        /// <summary>
        /// Each BL field is created just before its query in FnMoreProperty and set back to null in
        /// that section's finally block, so outside that method these fields are normally null.
        /// </summary>
        public InsOccupancyBL objInsOccupancyBL;
        public InsElevRoomBL objInsElevRoomBL;
        public InsElevatorBL objInsElevatorBL;
        public InsEscapeBL objInsEscapeBL;
        public InsLockboxBL objInsLockboxBL;
        public InsAtriumBL objInsAtriumBL;
        public InsFloorBL objInsFloorBL;
        /// <summary>
        /// The list fields keep the last query result from FnMoreProperty until the next load or
        /// until DestroyObject clears them.
        /// </summary>
        public InsOccupancyList objInsOccupancyList;
        public InsElevRoomList objInsElevRoomList;
        public InsElevList objInsElevList;
        public InsEscapeList objInsEscapeList;
        public InsLockboxList objInsLockboxList;
        public InsAtriumList objInsAtriumList;
        public InsFloorList objInsFloorList;

        /// <summary>
        /// Handler for page navigation events
        /// </summary>
        public event BelriniaNotification evtPageNavagationAlert;
        /// <summary>
        /// Raised on the main thread by NotifyUIToRefresh once all seven query sections have run,
        /// even if some of them failed.
        /// </summary>
        public event BelriniaNotification evtPropertyDtlsReceived;
        /// <summary>
        /// Raised on the main thread by NotifyRtrvPropertyDtlStart before the query work is handed
        /// to BeginAsync.
        /// </summary>
        public event BelriniaNotification evtPropertyDtlsRtrvStart;
        /// <summary>
        /// Holds the latest message passed to PageNavagationAlert; the alert event is raised with
        /// no arguments, so handlers read the text from here.
        /// </summary>
        public string NavagationErrorMsg = "";

        /// <summary>
        /// Constructor
        /// </summary>
        public MorePropertyDtlsViewModel()
        {
            // Resolved before the try block, so a failure to resolve the service is not caught by
            // the handler below.
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
            try
            {
                // Copies three values from AppGlobal at construction time; later changes in
                // AppGlobal show up only if these properties are set again.
                Inspector = AppGlobal.PFName;
                InstanceDBName = AppGlobal.InstanceDBName;
                FireDeptName = AppGlobal.FireDeptName;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inspector name
        /// </summary>
        string _Inspector;
        /// <summary>
        /// Every property below follows the same pattern: store the value, then call
        /// RaisePropertyChanged with an expression so bound views re-read the property by name.
        /// </summary>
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
        /// Users DB instance name
        /// </summary>
        string _InstanceDBName;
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
        /// Users fire dept name
        /// </summary>
        string _FireDeptName;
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
        /// Total Occupants
        /// </summary>
        string _TotalOccupants;
        /// <summary>
        /// Sum over all occupancy rows of the largest of each row's three occupant figures. It is
        /// empty rather than "0" when there are no rows.
        /// </summary>
        public string TotalOccupants
        {
            get { return _TotalOccupants; }
            set
            {
                _TotalOccupants = value;
                RaisePropertyChanged(() => TotalOccupants);
            }
        }

        /// <summary>
        /// Occupants Count
        /// </summary>
        string _OccupantsCount;
        /// <summary>
        /// Number of occupancy rows, not a number of people; "0" when the query returns null or an
        /// empty list.
        /// </summary>
        public string OccupantsCount
        {
            get { return _OccupantsCount; }
            set
            {
                _OccupantsCount = value;
                RaisePropertyChanged(() => OccupantsCount);
            }
        }


        /// <summary>
        /// Elevator Room Count
        /// </summary>
        string _ElevatorRoomCount;
        /// <summary>
        /// Set by FnMoreProperty to the row count; a null result gives "0", and an empty list also
        /// gives "0" through Count.
        /// </summary>
        public string ElevatorRoomCount
        {
            get { return _ElevatorRoomCount; }
            set
            {
                _ElevatorRoomCount = value;
                RaisePropertyChanged(() => ElevatorRoomCount);
            }
        }


        /// <summary>
        /// Elevator  Count
        /// </summary>
        string _ElevatorCount;
        /// <summary>
        /// Set by FnMoreProperty to the elevator row count, or "0" when the query returns null.
        /// </summary>
        public string ElevatorCount
        {
            get { return _ElevatorCount; }
            set
            {
                _ElevatorCount = value;
                RaisePropertyChanged(() => ElevatorCount);
            }
        }


        /// <summary>
        /// FireEscape Count
        /// </summary>
        string _FireEscapeCount;
        /// <summary>
        /// Set by FnMoreProperty to the fire escape row count from whichever escape query was
        /// chosen, or "0" for a null result.
        /// </summary>
        public string FireEscapeCount
        {
            get { return _FireEscapeCount; }
            set
            {
                _FireEscapeCount = value;
                RaisePropertyChanged(() => FireEscapeCount);
            }
        }

        /// <summary>
        /// LockBox Count
        /// </summary>
        string _LockBoxCount;
        /// <summary>
        /// Set by FnMoreProperty to the lockbox row count from whichever lockbox query was chosen,
        /// or "0" for a null result.
        /// </summary>
        public string LockBoxCount
        {
            get { return _LockBoxCount; }
            set
            {
                _LockBoxCount = value;
                RaisePropertyChanged(() => LockBoxCount);
            }
        }



        /// <summary>
        /// Atrium Count
        /// </summary>
        string _AtriumCount;
        /// <summary>
        /// Set by FnMoreProperty to the atrium row count, or "0" when the query returns null.
        /// </summary>
        public string AtriumCount
        {
            get { return _AtriumCount; }
            set
            {
                _AtriumCount = value;
                RaisePropertyChanged(() => AtriumCount);
            }
        }


        /// <summary>
        /// Floor Count
        /// </summary>
        string _FloorCount;
        /// <summary>
        /// Set by FnMoreProperty to the floor row count, or "0" when the query returns null.
        /// </summary>
        public string FloorCount
        {
            get { return _FloorCount; }
            set
            {
                _FloorCount = value;
                RaisePropertyChanged(() => FloorCount);
            }
        }

        /// <summary>
        /// Get Property dtls commad
        /// </summary>
        public IMvxCommand cmdGetPropertyDtls
        {
            // Each read of this property builds a new MvxCommand wrapping GetPropertydtls; the
            // same holds for every command property in this class.
            get { return new MvxCommand(GetPropertydtls); }
        }

        /// <summary>
        /// Destroys the object
        /// </summary>
        public void DestroyObject()
        {
            try
            {
                // Nulling the event fields removes all subscribers, so the view model no longer
                // holds references to view handlers, and the null checks in the notify methods
                // then skip raising.
                objPropertyData = null;
                evtPageNavagationAlert = null;
                evtPropertyDtlsReceived = null;
                evtPropertyDtlsRtrvStart = null;
                NavagationErrorMsg = "";

                //Classes
                objInsOccupancyBL = null;
                objInsElevRoomBL = null;
                objInsElevatorBL = null;
                objInsEscapeBL = null;
                objInsLockboxBL = null;
                objInsAtriumBL = null;
                objInsFloorBL = null;

                objInsOccupancyList = null;
                objInsElevRoomList = null;
                objInsElevList = null;
                objInsEscapeList = null;
                objInsLockboxList = null;
                objInsAtriumList = null;
                objInsFloorList = null;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Gets the Property details
        /// </summary>
        public async void GetPropertydtls()
        {
            try
            {
                // The start event is raised first so the view can react, for example by showing
                // progress, before any query work begins.
                NotifyRtrvPropertyDtlStart();
                // FnMoreProperty catches errors per section, so this outer catch only sees
                // failures from the start notification or from the BeginAsync call itself.
                BeginAsync(() =>
                {
                    FnMoreProperty();
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        private async void FnMoreProperty()
        {
            //Occupancy
            try
            {
                // Every section follows this shape: create the BL object, query by registration
                // and jurisdiction, set the bound property, and release the BL object in finally.
                objInsOccupancyBL = new InsOccupancyBL();
                // AppGlobal.SelectedRegistrationData is read inside each try, so if it is null
                // every section throws, and the user may get up to seven alerts in a row.
                objInsOccupancyList = objInsOccupancyBL.SelectAllOccupancyByList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                // Only this section treats an empty list like null. It leaves TotalOccupants empty
                // instead of computing a sum over zero rows.
                if (objInsOccupancyList != null && objInsOccupancyList.Count > 0)
                {                        
                    // Example: rows with figures (10, 25, 5) and (40, 0, 0) give 25 + 40 = 65 here
                    // and "2" for OccupantsCount.
                    TotalOccupants = GetOccupantsCount(objInsOccupancyList).ToString();
                    OccupantsCount = objInsOccupancyList.Count.ToString();
                }
                else
                {
                    TotalOccupants = "";
                    OccupantsCount = "0";
                }
            }
            catch (Exception ex)
            {
                // Each section has its own catch, so later sections still run after a failure; the
                // failed section's property keeps whatever value it had before.
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objInsOccupancyBL = null;
            }

            //Elevator Room
            try
            {
                objInsElevRoomBL = new InsElevRoomBL();
                objInsElevRoomList = objInsElevRoomBL.SelectAllElevRoomByList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                // Unlike occupancy, a non-null empty list reaches this branch and shows its Count,
                // which is "0".
                if (objInsElevRoomList != null)
                {
                    ElevatorRoomCount = objInsElevRoomList.Count.ToString();
                }
                else
                {
                    ElevatorRoomCount = "0";
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objInsElevRoomBL = null;
            }

            //Elevator
            try
            {
                objInsElevatorBL = new InsElevatorBL();
                objInsElevList = objInsElevatorBL.SelectAllElevByList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                if (objInsElevList != null)
                {
                    ElevatorCount = objInsElevList.Count.ToString();
                }
                else
                {
                    ElevatorCount = "0";
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objInsElevatorBL = null;
            }

            //Fire Escape
            try
            {
                objInsEscapeBL = new InsEscapeBL();
                // The 2020 escape query runs only when Is2018 is at least YES and equals
                // PartialNJ2020; every other value, including those below YES, uses
                // SelectAllEscapeByList.
                if (AppGlobal.Is2018 >= (int)AppData.Is2018.YES)
                {
                    if (AppGlobal.Is2018 == (int)AppData.Is2018.PartialNJ2020)
                        objInsEscapeList = objInsEscapeBL.SelectAllEscapeByListFor2020(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID); //NJ2020
                    else
                        objInsEscapeList = objInsEscapeBL.SelectAllEscapeByList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                }
                else
                {
                    objInsEscapeList = objInsEscapeBL.SelectAllEscapeByList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                }
                if (objInsEscapeList != null)
                {
                    FireEscapeCount = objInsEscapeList.Count.ToString();
                }
                else
                {
                    FireEscapeCount = "0";
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objInsEscapeBL = null;
            }


            //Lock Box
            try
            {
                objInsLockboxBL = new InsLockboxBL();
                // AppGlobal.DBVersion selects between the two lockbox queries:
                // SelectAllLockboxByList when true, SelectAllLockboxByList16 when false.
                if (AppGlobal.DBVersion)
                {
                    objInsLockboxList = objInsLockboxBL.SelectAllLockboxByList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                }
                else
                {
                    objInsLockboxList = objInsLockboxBL.SelectAllLockboxByList16(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                }
                if (objInsLockboxList != null)
                {
                    LockBoxCount = objInsLockboxList.Count.ToString();
                }
                else
                {
                    LockBoxCount = "0";
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objInsLockboxBL = null;
            }


            //Atrium
            try
            {
                objInsAtriumBL = new InsAtriumBL();
                objInsAtriumList = objInsAtriumBL.SelectAllAtriumByList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                if (objInsAtriumList != null)
                {
                    AtriumCount = objInsAtriumList.Count.ToString();
                }
                else
                {
                    AtriumCount = "0";
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objInsAtriumBL = null;
            }


            //Floor
            try
            {
                objInsFloorBL = new InsFloorBL();
                // Floors come from SelectRegInsFloorList, which is named differently from the
                // SelectAll*ByList methods used by the other sections.
                objInsFloorList = objInsFloorBL.SelectRegInsFloorList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                if (objInsFloorList != null)
                {
                    FloorCount = objInsFloorList.Count.ToString();
                }
                else
                {
                    FloorCount = "0";
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objInsFloorBL = null;
            }
            // Called outside every try block, after all sections, so the view refreshes with
            // whatever values were set even when some sections raised alerts.
            NotifyUIToRefresh();
        }

        /// <summary>
        /// Gets the Occupants count
        /// </summary>
        /// <param name="objInsOccupancyList">InsOccupancyList object</param>
        /// <returns>Returns the Occupants count of type int</returns>
        public int GetOccupantsCount(InsOccupancyList objInsOccupancyList)
        {
            // Despite its name, this variable holds a running sum of the per-row maxima, not a
            // single maximum. The method assumes a non-null list; FnMoreProperty calls it only
            // after checking for null and for an empty list.
            int iMaxOccupants = 0;
            for (int iIndex = 0; iIndex < objInsOccupancyList.Count; iIndex++)
            {
                // Nested Math.Max picks the largest of Occupants, Occupants2 and Occupants3 for
                // the row; only that largest value is added, so for example (0, 12, 7) adds 12.
                iMaxOccupants = iMaxOccupants + Math.Max(Math.Max(objInsOccupancyList[iIndex].Occupants, objInsOccupancyList[iIndex].Occupants2), objInsOccupancyList[iIndex].Occupants3);
            }
            return iMaxOccupants;
        }

        /// <summary>
        /// This and the other cmdAdd* properties each wrap one Do* method that navigates to a
        /// single add screen without passing any parameter.
        /// </summary>
        public IMvxCommand cmdStartInsClicked
        {
            get
            {
                return new MvxCommand(DoStartInspection);
            }
        }

        /// <summary>
        /// Method to start inspection
        /// </summary>
        public void DoStartInspection()
        {
            try
            {
                // MvvmCross Navigate returns a task that is not awaited here, so the catch handles
                // only exceptions thrown before that task is returned.
                _navigationService.Navigate<SelectInspectionsViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }


        public IMvxCommand cmdAddOccupantClicked
        {
            get
            {
                return new MvxCommand(DoAddOccupant);
            }
        }

        /// <summary>
        /// method to add occupant
        /// </summary>
        public void DoAddOccupant()
        {
            try
            {
                // Navigates to the occupancy add screen; the counts on this view model are not
                // reloaded here and change only when GetPropertydtls runs again.
                _navigationService.Navigate<AddOccupancyViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        public IMvxCommand cmdAddElevatorRoomClicked
        {
            get
            {
                return new MvxCommand(DoAddElevatorRoom);
            }
        }

        /// <summary>
        /// method to add elevator room
        /// </summary>
        public void DoAddElevatorRoom()
        {
            try
            {
                // Navigates to the elevator room add screen; errors raised synchronously are shown
                // through the alert event.
                _navigationService.Navigate<AddElevatorRoomViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        public IMvxCommand cmdAddElevatorClicked
        {
            get
            {
                return new MvxCommand(DoAddElevator);
            }
        }

        /// <summary>
        /// method to add elevator
        /// </summary>
        public void DoAddElevator()
        {
            try
            {
                // Navigates to the elevator add screen, with the same error handling as the other
                // add commands.
                _navigationService.Navigate<AddElevatorViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        public IMvxCommand cmdAddFireEscapeClicked
        {
            get
            {
                return new MvxCommand(DoAddFireEscape);
            }
        }

        /// <summary>
        /// method to add escape
        /// </summary>
        public void DoAddFireEscape()
        {
            try
            {
                // Navigates to the fire escape add screen; the escape query variant chosen in
                // FnMoreProperty does not affect this navigation.
                _navigationService.Navigate<AddFireEscapeViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        public IMvxCommand cmdAddLockBoxClicked
        {
            get
            {
                return new MvxCommand(DoAddLockBox);
            }
        }

        /// <summary>
        /// method to add lockbox
        /// </summary>
        public void DoAddLockBox()
        {
            try
            {
                // Navigates to the lockbox add screen; AppGlobal.DBVersion is not consulted here.
                _navigationService.Navigate<AddLockBoxViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        public IMvxCommand cmdAddAtriumClicked
        {
            get
            {
                return new MvxCommand(DoAddAtrium);
            }
        }

        /// <summary>
        /// method to add Atrium
        /// </summary>
        public void DoAddAtrium()
        {
            try
            {
                // Navigates to the atrium add screen, with the same error handling as the other
                // add commands.
                _navigationService.Navigate<AddAtriumViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        public IMvxCommand cmdAddFloorClicked
        {
            get
            {
                return new MvxCommand(DoAddFloor);
            }
        }

        /// <summary>
        /// method to add floor details
        /// </summary>
        public void DoAddFloor()
        {
            try
            {
                // Navigates to the floors add screen, with the same error handling as the other
                // add commands.
                _navigationService.Navigate<AddFloorsViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary> 
        /// The property which accepts a action to be executed on back 
        /// </summary> 
        public IMvxCommand cmdBack
        {
            get
            {
                return new MvxCommand(Back);
            }
        }


        /// <summary>
        /// Method to go to back page
        /// </summary>
        void Back()
        {
            // Unlike the other navigation methods, Back swallows any exception silently and raises
            // no alert.
            try
            {

                // DefaultTab is set before navigating, so it already holds the Registration tab
                // value when RegistrationViewModel is reached.
                AppGlobal.DefaultTab = (int)AppData.InspectionTab.Registration;
                _navigationService.Navigate<RegistrationViewModel>();

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Method to display exception messages to user
        /// </summary>
        /// <param name="ShowMsg">Exception message of type string</param>
        public void PageNavagationAlert(String ShowMsg)
        {
            // The message is stored and logged before the event is raised, so a handler reading
            // NavagationErrorMsg sees the current text.
            NavagationErrorMsg = ShowMsg;
            ZENDATROLog.Debug(ShowMsg);
            // Marshalled to the main thread so handlers run on the UI thread, whichever thread
            // reported the error.
            InvokeOnMainThread(() =>
            {
                // The null check skips raising when nothing is subscribed, for example after
                // DestroyObject has cleared the event.
                if (evtPageNavagationAlert != null)
                {
                    evtPageNavagationAlert();
                }
            });
        }

        /// <summary>
        /// To update property details
        /// </summary>
        public void NotifyUIToRefresh()
        {
            // Dispatched to the main thread so view handlers can read the updated count properties
            // and refresh controls safely.
            InvokeOnMainThread(() =>
            {
                if (evtPropertyDtlsReceived != null)
                {
                    evtPropertyDtlsReceived();
                }
            });
        }

        /// <summary>
        /// Notifing to retrieve Property details
        /// </summary>
        public void NotifyRtrvPropertyDtlStart()
        {
            // Dispatched to the main thread; because it is only queued, the caller may already
            // have handed FnMoreProperty to BeginAsync by the time handlers run.
            InvokeOnMainThread(() =>
            {
                if (evtPropertyDtlsRtrvStart != null)
                {
                    evtPropertyDtlsRtrvStart();
                }
            });
        }

    }
}
