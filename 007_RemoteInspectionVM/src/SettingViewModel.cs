/*
 * Edits the connection and location settings (service URL, protocol, terminal name, instance DB
 * name, latitude, longitude, location) through bindable properties, and copies them into AppGlobal
 * only when a save method runs. Each command property hands a new MvxCommand to the view, and
 * every command routes its outcome, success or failure, through DoNotAllowSetting. The DB name
 * check works by event: WSDBNameCheck raises evtDownloadstart, subscribes to the web service's
 * completion event and calls it, and the handler unsubscribes, stores the returned list in
 * AppGlobal.DBNameList and raises evtDBNameLoaded. The local-data commands work on the database
 * file at DBPath, which the constructor fixes, and they reset AppGlobal flags that other screens
 * read.
 */
using MvvmCross.Commands;
using ZENDATRO.Phoenix.Object.Inspection;
using static Belrinia.Global.Device.State;
using RemoteInspection.BL;
using System;
using MvvmCross.Navigation;
using System.IO;

namespace RemoteInspection.VM
{
    /// <summary>
    /// View model for the settings screen. Results and errors reach the view only through the Belrinia
    /// notification events, which are always raised on the main thread; NavagationErrorMsg holds
    /// the text the view shows when evtPageNavagationAlert fires.
    /// </summary>
    public class SettingViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved from the Mvx container in the constructor and used by the cancel, save and
        /// about commands.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Filled by GetSetScreen from InsViolationBL.GetParamList; the view reads it after
        /// evtSytemParmLoaded fires.
        /// </summary>
        public InsParameterList objInsParamterList;
        public InsParameterList objInsParamterMapList;
        /// <summary>
        /// Created and set back to null inside GetSetScreen, so it holds a value only while the
        /// parameters are loading.
        /// </summary>
        public InsViolationBL objInsViolationBL;

        #region Declaration
        //The below are the common declarations required for communication wihtin others ViewModels
        public event BelriniaNotification evtPageNavagationAlert;
        /// <summary>
        /// Raised by GetSetScreen when loading ends, whether or not GetParamList threw.
        /// </summary>
        public event BelriniaNotification evtSytemParmLoaded;
        /// <summary>
        /// Raised by DownloadNotificationstart after NavagationErrorMsg has been set to "Checking
        /// DB Name", so this field also carries status text and not only errors.
        /// </summary>
        public event BelriniaNotification evtDownloadstart;
        /// <summary>
        /// Raised by DownloadNotificationEnd: after the web service's DB name check completes,
        /// whether it passed or failed, and after an invalid URL.
        /// </summary>
        public event BelriniaNotification evtDBNameLoaded;
        public string NavagationErrorMsg = "";
        #endregion

        #region Param
        private string[] DBnameArray;
        /// <summary>
        /// Full path of the local database file, built once in the constructor; the clear and
        /// load-parameter commands test and delete this path.
        /// </summary>
        private string DBPath;
        private string WSURL = string.Empty;
        private string DBName = string.Empty;
        private string _uRL;
        private string _location;
        private string _latitude;
        private string _longitude;
        private string _TerminalName;
        private string _InstanceDBName;
        private string _DefaultInsType;
        private bool _IsHttps;
        private bool _IsCloudFire;
        /// <summary>
        /// Holds the DB name list from the last successful check and is kept equal to
        /// AppGlobal.DBNameList.
        /// </summary>
        private string DBNam;
        #endregion

        public SettingViewModel()
        {
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            // In a new instance both backing fields are still null, so this branch runs every time
            // the constructor runs.
            if (string.IsNullOrEmpty(Latitude) && string.IsNullOrEmpty(Longitude))
            {
                // A global position of exactly (0,0) counts as unset; a point with only one zero
                // axis, such as latitude 0 and longitude 10, is taken from AppGlobal as it is.
                if (( AppGlobal.Latitude == 0.0 && AppGlobal.Longitude == 0.0) ||
                    (Convert.ToDouble(AppGlobal.Latitude) == 0.0 && Convert.ToDouble(AppGlobal.Longitude) == 0.0))
                {
                    // Fallback coordinates used when no global position is known.
                    Latitude = @"39.9496";
                    Longitude = @"-74.9520";
                }
                else
                {
                    Latitude = AppGlobal.Latitude.ToString();
                    Longitude = AppGlobal.Longitude.ToString();
                }
            }
            // Computed only here, so later changes to the storage folder or DB name in AppGlobal
            // do not reach this instance.
            DBPath = System.IO.Path.Combine(AppGlobal.BaseStorageFolderPath, AppGlobal.LocalDBName);
        }
        /// <summary>
        /// The finalizer drops the handler lists of the two download events only; the alert and
        /// parameter events keep theirs.
        /// </summary>
        ~SettingViewModel()
        {
            evtDBNameLoaded = null;
            evtDownloadstart = null;
        }

        public string URL
        {
            get { return _uRL; }
            set
            {
                _uRL = value;
                RaisePropertyChanged(() => URL);
            }
        }
        public string Location
        {
            get { return _location; }
            set
            {
                _location = value;
                RaisePropertyChanged(() => Location);
            }
        }
        public string Latitude
        {
            get { return _latitude; }
            set
            {
                _latitude = value;
                RaisePropertyChanged(() => Latitude);
            }
        }
        public string Longitude
        {
            get { return _longitude; }
            set
            {
                _longitude = value;
                RaisePropertyChanged(() => Longitude);
            }
        }
        public string TerminalName
        {
            get { return _TerminalName; }
            set
            {
                _TerminalName = value;
                RaisePropertyChanged(() => TerminalName);
            }
        }
        public string InstanceDBName
        {
            get { return _InstanceDBName; }
            set
            {
                _InstanceDBName = value;
                RaisePropertyChanged(() => InstanceDBName);

            }
        }
        public string DefaultInsType
        {
            get { return _DefaultInsType; }
            set
            {
                _DefaultInsType = value;
                RaisePropertyChanged(() => DefaultInsType);
            }
        }
        /// <summary>
        /// Unlike the string properties, this setter raises no property change, so the view is not
        /// told when code changes it; the save and URL-check methods read it to pick "https" or
        /// "http".
        /// </summary>
        public bool IsHttps
        {
            get { return _IsHttps; }
            set
            {
                _IsHttps = value;
            }
        }
        /// <summary>
        /// Like IsHttps, this setter raises no property change.
        /// </summary>
        public bool IsCloudFire
        {
            get { return _IsCloudFire; }
            set
            {
                _IsCloudFire = value;
            }
        }

        #region Command

        /// <summary>
        /// Every read of a command property builds a new MvxCommand with no can-execute check, so
        /// the bound control is always enabled.
        /// </summary>
        public IMvxCommand cmdCancelClicked
        {
            get
            {
                return new MvxCommand(DoCancel);
            }
        }
        public IMvxCommand cmdResetClicked
        {
            get
            {
                return new MvxCommand(DoReset);
            }
        }
        public IMvxCommand cmdXmitClicked
        {
            get
            {
                return new MvxCommand(DoSave);
            }
        }
        public IMvxCommand cmdClearDataClicked
        {
            get
            {
                return new MvxCommand(DoClearLocalData);
            }
        }

        public IMvxCommand cmdClearOldDBDataClicked
        {
            get
            {
                return new MvxCommand(DoClearOldDBData);
            }
        }

        public IMvxCommand cmdClearLocalSessionClicked
        {
            get
            {
                return new MvxCommand(DoClearLocalSession);
            }
        }

        public IMvxCommand cmdLoadSysParam
        {
            get
            {
                return new MvxCommand(DoLoadParam);
            }
        }

        public IMvxCommand cmdLoadAboutPage
        {
            get
            {
                return new MvxCommand(DoLoadAboutPage);
            }
        }

        public IMvxCommand cmdWSDBNameCheck
        {
            get
            {
                return new MvxCommand(WSDBNameCheck);
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Shared reporting path for errors and success messages alike. The text is stored and
        /// logged before the main-thread dispatch, so a handler of evtPageNavagationAlert can read
        /// NavagationErrorMsg when it runs.
        /// </summary>
        public void DoNotAllowSetting(string Message)
        {
            NavagationErrorMsg = Message;
            ZENDATROLog.Debug("Setting Screen", Message);
            InvokeOnMainThread(() =>
            {
                if (evtPageNavagationAlert != null)
                {
                    evtPageNavagationAlert();
                }
            });
        }
        /// <summary>
        /// Leaves the screen without copying anything into AppGlobal, so edits made here are lost.
        /// </summary>
        public void DoCancel()
        {
            try
            {
                _navigationService.Navigate<LoginViewModel>();
            }
            catch (Exception ex)
            {
                DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Clears the edited values and the stored DB name list. The coordinates return to the
        /// AppGlobal values without the (0,0) fallback the constructor applies, and InstanceDBName,
        /// Location and DefaultInsType keep their values.
        /// </summary>
        public void DoReset()
        {
            try
            {
                URL = "";
                Latitude = AppGlobal.Latitude.ToString();
                Longitude = AppGlobal.Longitude.ToString();
                AppGlobal.DBNameList = "";
                DBNam = "";
                TerminalName = "";
                DBName = "";
            }
            catch (Exception ex)
            {
                DoNotAllowSetting(ex.Message);
            }
        }
        public void WSDBNameCheck()
        {
            try
            {
                DownloadNotificationstart();
                // Besides checking that URL is not empty, this call writes the protocol and the
                // untrimmed URL into AppGlobal.
                bool booValidWSURL = DoCheckFireWebServiceURL();
                string Urltolowercase = "";
                if (booValidWSURL == true)
                {
                    // The URL is passed on only when it contains "-ri"; any other URL leaves the
                    // argument as an empty string.
                    if (URL.Contains("-ri"))
                    {
                        Urltolowercase = URL;
                    }

                    ZENDATROLog.Debug("Calling Login Method in Webservice");
                    if (AppGlobal.IsNetworkReachable)
                    {
                        // Subscribing before the call means a fast completion is not missed; the
                        // handler removes itself, so repeated checks do not stack handlers.
                        AppGlobal._appGlobal.objFireRemoteService_WSInt.DBwsCheckCompleted += HandlesWSDBNameCheckCompleted;
                        // Sets the TLS 1.2 protocol for the whole process through
                        // ServicePointManager, not only for this request.
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        AppGlobal._appGlobal.objFireRemoteService_WSInt.WSDBNameCheck(Urltolowercase);
                    }
                    else
                    {
                        DoNotAllowSetting("Network Not reachable ! \n Failed trying login via Network.");
                    }
                }
                else
                {
                    DoNotAllowSetting("Invalid URL");
                    DownloadNotificationEnd();
                }
            }

            catch (Exception ex)
            {
                DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Item1 is the success flag, Item2 any exception, and Item3 the DB name text returned by
        /// the service.
        /// </summary>
        private void HandlesWSDBNameCheckCompleted(Tuple<bool, Exception,string> args)
        {
            try
            {
                AppGlobal._appGlobal.objFireRemoteService_WSInt.DBwsCheckCompleted -= HandlesWSDBNameCheckCompleted;
                // A false flag or any exception counts as failure. The message is the exception's
                // full ToString, including its stack trace, or a fixed text when no exception came
                // back.
                if (args.Item1 == false || args.Item2 != null)
                {
                    // Clearing the global list on failure keeps a list from an earlier check from
                    // showing after a failed one.
                    DoNotAllowSetting(args.Item2 != null ? args.Item2.ToString() : "DB name check failed");
                    AppGlobal.DBNameList = "";
                    DownloadNotificationEnd();
                }
                else
                {
                    // On success the service's string is stored unchanged in both the field and
                    // AppGlobal.
                    DBNam = args.Item3;
                    AppGlobal.DBNameList = DBNam;
                    DownloadNotificationEnd();
                }
            }
            catch (Exception ex)
            {
                DoNotAllowSetting(ex.Message);
            }
        }

        /// <summary>
        /// Raised after success and after failure alike, so a handler has to look at the stored DB
        /// name list to tell which one happened.
        /// </summary>
        public void DownloadNotificationEnd()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtDBNameLoaded != null)
                    {
                        evtDBNameLoaded();
                    }
                });

            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                DoNotAllowSetting(ex.Message);
            }
        }
        public void DownloadNotificationstart()
        {
            try
            {
                NavagationErrorMsg = "Checking DB Name";
                InvokeOnMainThread(() =>
                {
                    if (evtDownloadstart != null)
                    {
                        evtDownloadstart();
                    }
                });
            }

            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                DoNotAllowSetting(ex.Message);
            }
        }

        /// <summary>
        /// Requires URL, TerminalName and InstanceDBName. It trims the three strings, parses the
        /// coordinates, stores everything in AppGlobal and then opens the login screen.
        /// </summary>
        public void DoSave()
        {
            try
            {
                if (!string.IsNullOrEmpty(URL) && !string.IsNullOrEmpty(TerminalName) && !string.IsNullOrEmpty(InstanceDBName))
                {
                    try
                    {
                        if (IsHttps)
                        {
                            AppGlobal.BelriniaFireWSProtocol = "https";
                        }
                        else
                        {
                            AppGlobal.BelriniaFireWSProtocol = "http";
                        }
                        AppGlobal.BelriniaFireWSBaseURL = URL.Trim();
                        AppGlobal.TerminalName = TerminalName.Trim();
                        AppGlobal.InstanceDBName = InstanceDBName.Trim();
                        // Text such as "39.9496" parses to 39.9496. Text such as "abc" throws a
                        // FormatException, which is caught below; AppGlobal then keeps the new
                        // URL, terminal and instance name but the old coordinates.
                        AppGlobal.Latitude = Convert.ToDouble(Latitude);
                        AppGlobal.Longitude = Convert.ToDouble(Longitude);
                        // Navigation is requested before Location is stored, so Location is
                        // written after the login screen has been asked for.
                        _navigationService.Navigate<LoginViewModel>();
                        AppGlobal.Location = Location;
                    }
                    catch (Exception ex)
                    {
                        DoNotAllowSetting("StringConvertion Error " + ex.Message);
                    }
                }
                else
                {
                    // The messages are checked in this order, so with all three fields empty the
                    // user sees the terminal message first, and the URL message appears only when
                    // the other two are filled.
                    if (string.IsNullOrEmpty(TerminalName))
                    {
                        DoNotAllowSetting("Terminal Name should not be empty...");
                    }
                    else if (string.IsNullOrEmpty(InstanceDBName))
                    {
                        DoNotAllowSetting("DB Name should not be empty...");
                    }
                    else 
                    {
                        DoNotAllowSetting("ServiceURL should not be empty...");
                    }
                }
            }
            catch (Exception ex)
            {
                DoNotAllowSetting(ex.Message);
            }
        }

        /// <summary>
        /// Does the same as DoSave but stays on this screen, and stores Location before anything
        /// can fail after it.
        /// </summary>
        public void DoSaveForWSDB()
        {
            try
            {
                if (!string.IsNullOrEmpty(URL) && !string.IsNullOrEmpty(TerminalName) && !string.IsNullOrEmpty(InstanceDBName))
                {
                    try
                    {
                        if (IsHttps)
                        {
                            AppGlobal.BelriniaFireWSProtocol = "https";
                        }
                        else
                        {
                            AppGlobal.BelriniaFireWSProtocol = "http";
                        }
                        AppGlobal.BelriniaFireWSBaseURL = URL.Trim();
                        AppGlobal.TerminalName = TerminalName.Trim();
                        AppGlobal.InstanceDBName = InstanceDBName.Trim();
                        AppGlobal.Latitude = Convert.ToDouble(Latitude);
                        AppGlobal.Longitude = Convert.ToDouble(Longitude);
                        AppGlobal.Location = Location;

                    }
                    catch (Exception ex)
                    {
                        DoNotAllowSetting("StringConvertion Error " + ex.Message);
                    }
                }
                else
                {
                    // With any of the three fields empty, URL is restored from AppGlobal and the
                    // message always names the service URL, even when only the terminal name or DB
                    // name is empty.
                    URL = AppGlobal.BelriniaFireWSBaseURL;
                    DoNotAllowSetting("ServiceURL should not be empty...");
                }
            }
            catch (Exception ex)
            {
                DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Stores only the trimmed URL; an empty URL is refilled from AppGlobal with no message.
        /// </summary>
        public void DoSaveForWSDBCheck()
        {
            try
            {
                if (!string.IsNullOrEmpty(URL))
                {
                    AppGlobal.BelriniaFireWSBaseURL = URL.Trim();                  

                }
                else
                {
                    URL = AppGlobal.BelriniaFireWSBaseURL;
                }
            }
            catch (Exception ex)
            {
                DoNotAllowSetting("StringConvertion Error " + ex.Message);
            }
        }

        /// <summary>
        /// Deletes the database file and resets the flags that describe it, and clears the DB name
        /// list whether or not a file was found.
        /// </summary>
        public void DoClearLocalData()
        {
            try
            {
                if (File.Exists(DBPath))
                {
                    File.Delete(DBPath);
                    AppGlobal._isDBExists = false;
                    AppGlobal.TotSqBool = false;
                    AppGlobal.IsFromHydrant = false;
                    DoNotAllowSetting(" Local data cleared successfully. ");
                }
                else
                {
                    DoNotAllowSetting(" No local data found. ");
                }
                AppGlobal.DBNameList = "";
            }
            catch (Exception ex)
            {
                DoNotAllowSetting(ex.Message);
            }
        }
        /// <summary>
        /// Deletes the file silently and resets only _isDBExists; TotSqBool and IsFromHydrant keep
        /// their values and no message is shown.
        /// </summary>
        public void DoClearOldDBData()
        {
            try
            {
                if (File.Exists(DBPath))
                {
                    File.Delete(DBPath);
                    AppGlobal._isDBExists = false;
                }
            }
            catch (Exception ex)
            {
                DoNotAllowSetting(ex.Message);
            }
        }
        public void DoCloseDB()
        {
        }

        /// <summary>
        /// Accepts any non-empty URL without checking its format. It writes the protocol and base
        /// URL into AppGlobal and reports the empty case itself, so callers only show their own
        /// messages.
        /// </summary>
        public bool DoCheckFireWebServiceURL()
        {
            bool boolValidURL;
            if (!string.IsNullOrEmpty(URL))
            {
                try
                {
                    if (IsHttps)
                    {
                        AppGlobal.BelriniaFireWSProtocol = "https";
                    }
                    else
                    {
                        AppGlobal.BelriniaFireWSProtocol = "http";
                    }                   
                    AppGlobal.BelriniaFireWSBaseURL = URL;
                    boolValidURL = true;
                }
                catch (Exception ex)
                {
                    DoNotAllowSetting("StringConvertion Error " + ex.Message);
                    boolValidURL = false;
                }
            }
            else
            {
                DoNotAllowSetting("ServiceURL should not be empty...");
                return false;
            }
            return boolValidURL;
        }

        public async void DoClearLocalSession()
        {
            try
            {
                // A session is cleared only when the DB flag is set and a login id above zero
                // exists; a LoginPFID of 0 also gives the "DB not found." message.
                if ((AppGlobal._isDBExists == true) && (AppGlobal.LoginPFID > 0))
                {
                    this.BeginAsync(() => { ClearingLocal(); });
                }
                else
                {
                    DoNotAllowSetting("DB not found.");
                }
            }
            catch (Exception ex)
            {
                DoNotAllowSetting(ex.Message);
            }
        }

        /// <summary>
        /// Clears the stored session of the current login id through PersonnelBL and reports the
        /// result through the same alert event.
        /// </summary>
        private async void ClearingLocal()
        {
            try
            {
                PersonnelBL objPersonnelBL = new PersonnelBL();
                objPersonnelBL.ClearLocalSession(AppGlobal.LoginPFID);
                DoNotAllowSetting("Local Session Cleared Successfully");
            }
            catch (Exception ex)
            {
                DoNotAllowSetting(ex.Message);
            }
        }

        public void DoLoadParam()
        {
           
            try
            {
                // Both the file on disk and the global flag must agree; if either is missing,
                // nothing loads.
                if ((File.Exists(DBPath) == true) && (AppGlobal._isDBExists == true))
                {
                    BeginAsync(() =>
                    {
                        GetSetScreen();
                    });
                }
                else
                {
                    DoNotAllowSetting(" No local data found.");
                }
            }
            catch (Exception ex)
            {
                DoNotAllowSetting(ex.Message);
            }
        }
        private async void GetSetScreen()
        {
            ZENDATROLog.Debug("Setting Screen", "DoLoadParam Method is calling");
            // A new empty list is assigned first, so when GetParamList throws the view gets an
            // empty list instead of the previous one.
            objInsParamterList = new InsParameterList();
            objInsViolationBL = new InsViolationBL();
            try
            {
                objInsParamterList = objInsViolationBL.GetParamList();
            }
            catch (Exception ex)
            {
                DoNotAllowSetting(ex.Message);
            }
            finally
            {
                objInsViolationBL = null;
                ZENDATROLog.Debug("Setting Screen", "DoLoadParam Method  calling completed");
            }
            // The event fires even after an error, so the view always leaves its loading state.
            InvokeOnMainThread(() =>
            {
                if (evtSytemParmLoaded != null)
                {
                    evtSytemParmLoaded();
                }
            });
        }

        /// <summary>
        /// Any navigation error is swallowed without a message.
        /// </summary>
        private void DoLoadAboutPage()
        {
            try
            {
                _navigationService.Navigate<AboutViewModel>();
            }
            catch (Exception)
            {
            }
        }

        private void adb()
        {
            ClearingLocal();
        }

        #endregion
    }
}
