/*
 * Backs a hydrant location screen: it loads the selected hydrant's location into bindable
 * properties and saves edits or a new hydrant. AppGlobal supplies the selected registration and
 * whether the screen is in edit or add mode. Loading runs Getupdatedhydrantlocation and then
 * FnHydrantMap in the background. Saving runs DoUpdateHydrant and then HydrantLoc. Each path
 * raises a start event first and a finish event at the end. The events carry no data, so handlers
 * can read ErrorMessage, which every notify method overwrites, including with progress and success
 * text.
 */
namespace RemoteInspection.VM
{
    #region NameSpaces Declaration

    using System;

    using MvvmCross.Navigation;

    using RemoteInspection.BL;
    using ZENDATRO.Phoenix.Object.Inspection;
    using static Belrinia.Global.Device.State;
    #endregion

    public class HydrantMapViewModel : BaseViewModel
    {
        #region private instance variables
        readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Shared text for the UI, written by NotifyErrorToUI and by the start and finish
        /// notifiers. It holds progress, success or error text, whichever was written last.
        /// </summary>
        public string ErrorMessage;
        /// <summary>
        /// Static, so every instance shares it and each constructor overwrites it with the current
        /// logon's jurisdiction.
        /// </summary>
        public static int iJurisID;
       
        /// <summary>
        /// Working object for CreateHydrantObject; HydrantLoc declares a local of the same name
        /// that hides this field.
        /// </summary>
        private Hydrant objHydrant;
        public HydrantBL objInsHydrantBL;
        private string _InstanceDBName;
        private string _Inspector;
        private string _HydrandID;
        private string _Latitude;
        private string _Longitude;
        private bool _IsDefaultLocation;
        private string _Location;
        private long _HydrantID;
        private short _DeviceDB;
        /// <summary>
        /// Kept apart from objHydrant: it holds the record for the load path, reset by
        /// Getupdatedhydrantlocation and filled by FnHydrantMap.
        /// </summary>
        private Hydrant objhydrant;
        /// <summary>
        /// Set true before an add attempt and set false only once DeviceInsert returns.
        /// NotifyUpdateHydrantFinish reads it to decide whether to switch the app into edit mode.
        /// The edit path leaves it as it was.
        /// </summary>
        private bool _IsInsertFailed;
        #endregion

        #region constructor
        /// <summary>
        /// Initializes a new instance of the HydrantMapViewModel class
        /// </summary>
        public HydrantMapViewModel() : base()
        {
            // Resolved outside the try, so a failure here propagates out of the constructor
            // instead of being reported through NotifyErrorToUI.
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            try
            {
                Inspector = AppGlobal.PFName;
                // If reading the logon throws, the catch reports the message and InstanceDBName
                // stays unset.
                iJurisID = AppGlobal.objCurLogOn.iJurisID;
                InstanceDBName = AppGlobal.InstanceDBName;
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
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
        /// Hydrant number as text, filled from HydrantNbr by FnHydrantMap; it is separate from the
        /// numeric HydrantID.
        /// </summary>
        public string HydrandID
        {
            get { return _HydrandID; }
            set 
            { 
                _HydrandID = value;
                RaisePropertyChanged(() => HydrandID);     
            }
        }
        /// <summary>
        /// Kept as text so the bound field accepts any input. HydrantLoc and CreateHydrantObject
        /// convert it and report a failed conversion as an error.
        /// </summary>
        public string Latitude
        {
            get { return _Latitude; }
            set
            {
                _Latitude = value;
                RaisePropertyChanged(() => Latitude);
            }
        }
        public string Longitude
        {
            get { return _Longitude; }
            set
            {
                _Longitude = value;
                RaisePropertyChanged(() => Longitude);
            }
        }

        public bool IsDefaultLocation
        {
            get { return _IsDefaultLocation; }
            set { _IsDefaultLocation = value; }
        }

        public string Location
        {
            get { return _Location; }
            set 
            {
                _Location = value; 
                RaisePropertyChanged(() => Location);
            }
        }

        public long HydrantID
        {
            get { return _HydrantID; }
            set { _HydrantID = value; }
        }

        /// <summary>
        /// 1 marks a device record and 2 a server record. It is filled from IsDeviceDB when loading
        /// and set to 1 for a new hydrant, and the setter raises a change notification.
        /// </summary>
        public short DeviceDB
        {
            get { return _DeviceDB; }
            set 
            { 
                _DeviceDB = value;
                RaisePropertyChanged(() => DeviceDB);
            }
        }
        #endregion

        #region Commands
        //update hydrant location
        public MvvmCross.Commands.IMvxCommand cmdUpdateHydrantClicked
        {
            get
            {
                // A new MvxCommand is built on every get, as in the other command properties.
                return new MvvmCross.Commands.MvxCommand(DoUpdateHydrant);
            }
        }

        //back
        public MvvmCross.Commands.IMvxCommand cmdBack
        {
            get
            {
                return new MvvmCross.Commands.MvxCommand(Back);
            }
        }

        //fetch hydrant location
        public MvvmCross.Commands.IMvxCommand cmdhydrantlocation
        {
            get
            {
                return new MvvmCross.Commands.MvxCommand(Getupdatedhydrantlocation);
            }
        }

        //process inspection
        public MvvmCross.Commands.IMvxCommand cmdDoHydrantInsClicked
        {
            get
            {
                return new MvvmCross.Commands.MvxCommand(DoHydrantInspection);
            }
        }

        void DoHydrantInspection()
        {
            try
            {
                // Unlike Back, any exception caught here is dropped without reaching
                // NotifyErrorToUI.
                _navigationService.Navigate<HydrantInspectionViewModel>();
            }
            catch (Exception Ex) ////RI_52
            {
            }
        }

        //go to Hydrant Details Page
        public MvvmCross.Commands.IMvxCommand cmdGoBack
        {
            get
            {
                return new MvvmCross.Commands.MvxCommand(DoGoBack);
            }
        }

        void DoGoBack()
        {
            try
            {
                _navigationService.Navigate<HydrantDetailsViewModel>();
            }
            catch (Exception Ex) ////RI_52
            {
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Occurs when updating the hydrant location starts.
        /// </summary>
        public event BelriniaNotification evtUpdateRegLocStart;
        /// <summary>
        /// Occurs when updating the hydrant location finishes.
        /// </summary>
        public event BelriniaNotification evtUpdateRegLocFinish;
        /// <summary>
        /// Occurs when evt error received.
        /// </summary>
        public event BelriniaNotification evtUpdateRegLocErrorReceived;
        /// <summary>
        /// Occurs when the update load finishes.
        /// </summary>
        public event BelriniaNotification evtUpdateRegloadFinish;
        /// <summary>
        /// Occurs when loading the hydrant location finishes.
        /// </summary>
        public event BelriniaNotification evtloadRegLocFinish;
        /// <summary>
        /// Occurs when loading the hydrant location starts.
        /// </summary>
        public event BelriniaNotification evtloadeRegLocStart;
        #endregion

        private void Back()
        {
            try
            {
                _navigationService.Navigate<HydrantInquiryViewModel>(); ////go back to Hydrant Inquiry page
            }
            catch (Exception Ex) ////RI_52
            {
                NotifyErrorToUI(Ex.Message);
            }
        }

        /// <summary>
        /// Goes to the hydrant specification.
        /// </summary>
        public void Vm_gotoHydrantSpecification()////RI_52
        {
            // Navigation is dispatched onto the UI thread, so these methods can be called from
            // background work.
            InvokeOnMainThread(async () =>
            {
                await _navigationService.Navigate<HydrantSpecificationViewModel>();////go to Hydrant Specification page
            });
        }

        public void Vm_gotoHydrantGraph()
        {
            InvokeOnMainThread(async () =>
            {
                await _navigationService.Navigate<HydrantGraphViewModel>();////go to Hydrant Graph page
            });
        }
        /// <summary>
        /// Does the update hydrant.
        /// </summary>
        public async void DoUpdateHydrant()
        {
            // Raised before the background work is queued, so the start event and its progress
            // message come ahead of the finish that HydrantLoc raises.
            NotifyUpdateHydrantStart();
            try
            {
                // Only a failure to schedule the work lands in the catch below; exceptions inside
                // HydrantLoc are handled there.
                BeginAsync(() =>
                {
                    HydrantLoc();
                });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
                NotifyUpdateHydrantFinish();
            }
        }
        /// <summary>
        /// Hydrants the location.
        /// </summary>
        private async void HydrantLoc()
        {
            objInsHydrantBL = new HydrantBL();
            // True updates the selected registration's location; false inserts a new hydrant.
            // NotifyUpdateHydrantFinish sets this flag after a successful insert, so the next save
            // from this screen takes the update branch.
            if (AppGlobal.IsEditHydrant)
            {
                try
                {
                    // Both coordinates are needed to update. If either is empty, nothing is saved
                    // and no message is raised, but the finish event at the end still fires.
                    if (!string.IsNullOrEmpty(Latitude) && !string.IsNullOrEmpty(Longitude))
                    {
                        if (DeviceDB == 1) //Device
                        {
                            DeviceDB = 1;
                        }
                        else if (DeviceDB == 2) //Server
                        {
                            DeviceDB = 2;
                        }
                        objInsHydrantBL.UpdateHydrantLocation(AppGlobal.SelectedRegistration, Convert.ToDouble(Latitude), Convert.ToDouble(Longitude), DeviceDB);
                        // Success is reported through the error channel, so the error event fires
                        // for this message as well.
                        NotifyErrorToUI("Hydrant updated sucessfully");
                        await _navigationService.Navigate<HydrantDetailsViewModel>();
                    }
                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                }
            }
            else
            {
                _IsInsertFailed = true;
                try
                {
                    Hydrant objHydrant = CreateHydrantObject();
                    if (objHydrant != null)
                    {
                        // The returned id becomes the selected registration, so later update and
                        // load calls work on the newly inserted record.
                        AppGlobal.SelectedRegistration = objInsHydrantBL.DeviceInsert(objHydrant);
                        // Reached only when DeviceInsert returns without throwing.
                        _IsInsertFailed = false;
                        NotifyErrorToUI("Hydrant saved sucessfully");
                        await _navigationService.Navigate<HydrantDetailsViewModel>();
                    }
                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                }
            }
            // Always reached, whether the save succeeded or failed. When an add succeeds, this is
            // also what flips the global mode to edit.
            NotifyUpdateHydrantFinish();
        }
        /// <summary>
        /// Creates the hydrant object.
        /// </summary>
        /// <returns>return.</returns>
        private Hydrant CreateHydrantObject()
        {
            // Assigns the field, not HydrantLoc's local; the caller gets the same reference
            // through the return value.
            objHydrant = new Hydrant();
            try
            {
                // && binds tighter than ||, so a Location alone passes this check. A coordinate
                // left empty then stays unset (decimal.MinValue) rather than being saved as 0.
                if (!string.IsNullOrEmpty(Latitude) && !string.IsNullOrEmpty(Longitude) || !string.IsNullOrEmpty(Location))
                {
                    // A new hydrant is marked as a device record here; the setter also raises its
                    // change notification.
                    DeviceDB = 1;
                    objHydrant.JurisID = AppGlobal.objCurLogOn.iJurisID;
                    objHydrant.Location = Location;
                    // For example, Longitude "-80.2" becomes -80.2m. Text that is not a number
                    // throws, and the catch returns null.
                    objHydrant.Longitude = !string.IsNullOrEmpty(Longitude) ? Convert.ToDecimal(Longitude) : decimal.MinValue;
                    objHydrant.Latitude = !string.IsNullOrEmpty(Latitude) ? Convert.ToDecimal(Latitude) : decimal.MinValue;
                    // A new hydrant starts as available, with the service, dry, private, restrict
                    // and marker flags all set to 0.
                    objHydrant.IsAvailable = 1;
                    objHydrant.IsService = 0;
                    objHydrant.ISDryHydrant = 0;
                    objHydrant.IsPrivate = 0;
                    objHydrant.IsRestrict = 0;
                    objHydrant.IsMarker = 0;
                    objHydrant.IsDeviceDB = DeviceDB;
                }
                else
                {
                    // A null result makes HydrantLoc skip the insert, which leaves _IsInsertFailed
                    // true.
                    objHydrant = null;
                    NotifyErrorToUI("Required Field Missing");
                }
            }
            catch (Exception ex)
            {
                objHydrant = null;
                NotifyErrorToUI(ex.Message);
                NotifyUpdateHydrantFinish();
            }
            return objHydrant;
        }
        /// <summary>
        /// Loads the hydrant location.
        /// </summary>
        public async void Getupdatedhydrantlocation()  
        {
            // Replaced before the background load starts. If GetupdatedHydrantList throws,
            // FnHydrantMap sees this empty object rather than null.
            objhydrant = new Hydrant();
            // Sets ErrorMessage to the loading text and raises the load start event before the
            // fetch is queued.
            NotifyLoadHydrantStart();
            try
            {
                BeginAsync(() =>
                {
                    FnHydrantMap();
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug(ex.Message);
                NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Loads the hydrant location details.
        /// </summary>
        private async void FnHydrantMap() 
        {
            // A fresh service object per load, released in the finally below.
            HydrantBL objHydrantBL = new HydrantBL();
            try
            {
                objhydrant = objHydrantBL.GetupdatedHydrantList(AppGlobal.SelectedRegistration);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug(ex.Message);
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objHydrantBL = null;
            }
            // A separate try, so mapping still runs after a failed fetch and the load finish event
            // below is reached.
            try
            {
                // When called from Getupdatedhydrantlocation, this is null only if the service
                // returns null; after a failed fetch it is the empty Hydrant set there.
                if (objhydrant != null)
                {
                    // Null columns become empty strings, so the bound fields are cleared rather
                    // than keeping earlier values; for example, a null Latitude yields "".
                    Location = !objhydrant.LocationIsNull ? objhydrant.Location : "";
                    Latitude = !objhydrant.LatitudeIsNull ? objhydrant.Latitude.ToString() : "";
                    Longitude = !objhydrant.LongitudeIsNull ? objhydrant.Longitude.ToString() : "";
                    DeviceDB = objhydrant.IsDeviceDB;
                    HydrandID = objhydrant.HydrantNbr;
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug(ex.Message);
                NotifyErrorToUI(ex.Message);
            }
            NotifyLoadHydrantFinish();
        }

        #region Events to do UI updates
        public void NotifyLoadHydrantStart()
        {
            try
            {
                // Written before the start event is posted, so handlers reading ErrorMessage see
                // the loading text.
                ErrorMessage = "loading";
                InvokeOnMainThread(() =>
                {
                    if (evtloadeRegLocStart != null)
                    {
                        evtloadeRegLocStart();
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
        /// Notifies the load hydrant finish.
        /// </summary>
        public void NotifyLoadHydrantFinish()
        {
            InvokeOnMainThread(() =>
            {
                if (evtloadRegLocFinish != null)
                {
                    evtloadRegLocFinish();
                }
            });
        }

        /// <summary>
        /// Notifies the update hydrant start.
        /// </summary>
        public void NotifyUpdateHydrantStart()
        {
            try
            {
                // Picks the message with the same mode flag that HydrantLoc branches on.
                if (AppGlobal.IsEditHydrant)
                {
                    ErrorMessage = "Updating Hydrant location is in progress...";
                }
                else
                {
                    ErrorMessage = "Adding Hydrant location is in progress...";
                }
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
            if (AppGlobal.IsEditHydrant)
            {
                ErrorMessage = "Updating Hydrant location Completed...";
            }
            else
            {
                // Skipped after a failed insert, so the screen stays in add mode and a retry
                // inserts again.
                if (!_IsInsertFailed)
                {
                    // Both global flags change together, which moves later runs of HydrantLoc and
                    // of these notifiers onto the update branch.
                    AppGlobal.IsEditHydrant = true;
                    AppGlobal.IsAddHydrant = false;
                }
                ErrorMessage = "Inserted Hydrant location Completed...";
            }
            InvokeOnMainThread(() =>
            {
                if (evtUpdateRegLocFinish != null)
                {
                    evtUpdateRegLocFinish();
                }
            });
        }
        /// <summary>
        /// Notifies the update hydrant load finish.
        /// </summary>
        public void NotifyUpdateHydrantLoadFinish()
        {
            InvokeOnMainThread(() =>
            {
                // Like the other notifiers, it checks for subscribers first, because invoking an
                // event with no handlers would throw.
                if (evtUpdateRegloadFinish != null)
                {
                    evtUpdateRegloadFinish();
                }
            });
        }
        /// <summary>
        /// Notifies the error to UI.
        /// </summary>
        /// <param name="error">The error.</param>
        public void NotifyErrorToUI(string error)
        {
            // The empty catch swallows any failure in logging or dispatch, so reporting never
            // throws back into a caller's own catch block.
            try
            {
                // Stored before the event is posted, so handlers can read the message.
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
        /// debug
        /// </summary>
        /// <param name="Info">Info.</param>
        public void Debug(string Info)
        {
            try
            {
                // Uses the "HydrantMap" tag for this screen's entries; a logging failure is itself
                // logged as an error below.
                ZENDATROLog.Debug("HydrantMap", Info);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
        #endregion
    }
}
