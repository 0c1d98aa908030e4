/*
 * Drives the login screen. After the bound user name and password are checked, the user is
 * authenticated against the local personnel store when the database file exists and has content.
 * If there is no such file, or local authentication fails, the remote login service is used
 * instead. A successful service login inserts or updates the user's personnel row locally, and
 * both routes set the display name, code, jurisdiction and database-version flags on AppGlobal.
 * Service results arrive through an event handler that is attached before each call and detached
 * when it fires, and most routes end in ProcessLoginCompleted, which either navigates to the menu
 * or shows a mapped error message.
 */
using ZENDATRO.Global.ClientContext;
using ZENDATRO.Global.Helper;
using ZENDATRO.Phoenix.Object.CAD;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Belrinia.Global.Device.DAL;
using static Belrinia.Global.Device.State;
using RemoteInspection.BL;
using RemoteInspection.WSInterface;
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;

namespace RemoteInspection.VM
{
    public class LoginViewModel : BaseViewModel
    {
        #region Varaibles...
        #region Global

        /// <summary>
        /// Resolved once in the constructor and used for every navigation to the menu and settings
        /// screens.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;

        /// <summary>
        /// Holds the bytes last read by GetFileData, or an empty array after a read failure;
        /// ReturnDBVal hands back this same buffer.
        /// </summary>
        public byte[] data;
        private Crypto objCrypto;
        private PersonnelBL objPersonnelBL;
        private Personnel objPersonnelData;
        private CodedBL objCodedBL;
        /// <summary>
        /// Holds the database file's contents only long enough to test that the file is non-empty,
        /// and is cleared right after that check.
        /// </summary>
        private byte[] getdata;
        private Personnel objPersonnel;
        private FireRemoteService objFRS_WSInt;
        /// <summary>
        /// Set true when an attempt starts; ProcessLoginCompleted clears it and uses it as a
        /// one-shot guard.
        /// </summary>
        private bool _isUserLoginInProgress;
        private string _userName;
        private string _password;
        private string _terminalName;
        private string _statusMsg;
        private string _DeviceIPAddress;
        private string _HazmatFlagChemicalURL;
        private static bool blnEventsCreated = false;
        public bool IsFromWebServiceLogin = false;
        private WebClient wc;
        private Android.Content.ISharedPreferences _preferences;
        /// <summary>
        /// Records whether the PFID returned by the service is already registered locally, and so
        /// chooses between updating and inserting the personnel row.
        /// </summary>
        private bool isPFregister = false;
        #endregion
        /// <summary>
        /// Set by local authentication or by a successful service response and cleared by
        /// ProcessLoginError; ProcessLoginCompleted branches on it.
        /// </summary>
        public bool loginSuccessful = false;
        /// <summary>
        /// The error passed to ProcessLoginError. Its message text picks the status shown to the
        /// user, and null yields a generic message.
        /// </summary>
        private Exception objCurError = null;

        /// <summary>
        /// Raised after validation passes and before any login work begins.
        /// </summary>
        public event BelriniaNotification evtLoginNotificationstart;

        /// <summary>
        /// Raised on the main thread whenever an attempt finishes or any status message is shown
        /// through HandlingException.
        /// </summary>
        public event BelriniaNotification evtLoginNotificationstop;

        #endregion
        #region Constructors...
        public LoginViewModel()
        {

            _navigationService = Mvx.Resolve<IMvxNavigationService>();

            InitializeWSEvents();
        }
        /// <summary>
        /// The finalizer detaches the completion handler from the service object held in AppGlobal
        /// and drops the references this view model holds.
        /// </summary>
        ~LoginViewModel()
        {
            RemoveWSEvents();
            DestroyObjects();
        }

        #endregion
        #region Methods...

        private void RemoveWSEvents()
        {
            AppGlobal._appGlobal.objFireRemoteService_WSInt.swsLoginCompleted -= HandleswsLoginCompleted;
        }

        private void InitializeWSEvents()
        {

        }

        /// <summary>
        /// Clears the event subscribers and helper objects; if anything throws, it is only logged.
        /// </summary>
        public void DestroyObjects()
        {
            try
            {
                this.evtLoginNotificationstart = null;
                this.evtLoginNotificationstop = null;
                this.data = null;
                this.objCrypto = null;
                this.objPersonnelBL = null;
                this.objPersonnelData = null;
                this.getdata = null;
                this.objPersonnel = null;
                this.objCodedBL = null;
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        #endregion

        #region Properties...

        /// <summary>
        /// The setter is private, so only the login flow changes this value, and each change
        /// notifies the view.
        /// </summary>
        public bool IsUserLoginInProgress
        {
            get
            {
                return this._isUserLoginInProgress;
            }

            private set
            {
                this._isUserLoginInProgress = value;
                base.RaisePropertyChanged(() => IsUserLoginInProgress);
            }
        }

        public string UserName
        {
            get
            {
                return this._userName;
            }

            set
            {
                // A null value or one longer than 100 characters is ignored and the previous name
                // kept. The notification still fires, so bindings read back the stored value; for
                // example, a 101-character paste leaves the old name in place.
                if (value != null && value.Length <= 100)
                {
                    this._userName = value;
                }

                base.RaisePropertyChanged(() => UserName);
            }
        }

        public string Password
        {
            get
            {
                return this._password;
            }

            set
            {
                // Same rule with a 40-character limit. An empty string passes and is stored, which
                // is how DoReset clears it.
                if (value != null && value.Length <= 40)
                {
                    this._password = value;
                }

                base.RaisePropertyChanged(() => Password);
            }
        }

        public string TerminalName
        {
            get
            {
                return this._terminalName;
            }

            set
            {
                this._terminalName = value;

                base.RaisePropertyChanged(() => TerminalName);
            }
        }

        public string StatusMsg
        {
            get
            {
                return this._statusMsg;
            }

            set
            {
                this._statusMsg = value;

                base.RaisePropertyChanged(() => StatusMsg);
            }
        }

        public string DeviceIPAddress
        {
            get
            {
                return this._DeviceIPAddress;
            }

            set
            {
                this._DeviceIPAddress = value;

                base.RaisePropertyChanged(() => DeviceIPAddress);
            }
        }

        public string HazmatFlagChemicalURL
        {
            get
            {
                return this._HazmatFlagChemicalURL;
            }

            // Unlike the other properties, this setter raises no change notification.
            set
            {
                this._HazmatFlagChemicalURL = value;
            }
        }

        #endregion

        #region Commands...
        /// <summary>
        /// Each read builds a new command bound to its handler, with no can-execute check.
        /// </summary>
        public IMvxCommand cmdLoginClicked
        {
            get { return new MvxCommand(DoLogin); }
        }

        public IMvxCommand cmdSettingClicked
        {
            get { return new MvxCommand(DoSetting); }
        }

        public IMvxCommand cmdResetClicked
        {
            get { return new MvxCommand(DoReset); }
        }
        public IMvxCommand cmdDemoClicked
        {
            get { return new MvxCommand(DoDemo); }
        }

        /// <summary>
        /// Marks the attempt as in progress, validates input, raises the start event, and decides
        /// whether the local database is usable. It then passes the rest to WebLoginAync through
        /// BeginAsync. Failures are shown through HandlingException and closed with
        /// ProcessLoginCompleted.
        /// </summary>
        private async void DoLogin()
        {
            try
            {
                StatusMsg = "Login in progress...";
                ZENDATROLog.Debug("Login", StatusMsg);
                IsUserLoginInProgress = true;

                if (ValidateLogin())
                {
                    if (evtLoginNotificationstart != null)
                    {
                        evtLoginNotificationstart();
                    }

                   try
                    {
                        // Must run before WebLoginAync, because it sets AppGlobal._isDBExists,
                        // which chooses between local and service login.
                        CheckLocalDBExist();
                        BeginAsync(() =>
                        {
                            WebLoginAync();
                        });

                    }
                    catch (Exception ex)
                    {
                        HandlingException(ex.Message);
                        ProcessLoginCompleted();
                    }

                }
            }
            catch (Exception ex)
            {
                HandlingException(ex.Message);
                ProcessLoginCompleted();
            }
        }

        /// <summary>
        /// Maps AppGlobal.DBVersionn to the DBVersion flag and the Is2018 code: 202200 gives 3,
        /// 202000 gives 2 and 202002 gives 4. Any other value whose decimal text contains 2018
        /// gives 1, and everything else gives 0 with DBVersion false. For example, 201805 contains
        /// 2018 and yields 1, while 202100 yields 0. Exceptions are rethrown unchanged.
        /// </summary>
        public void CheckDBStatus()
        {
            try
            {
                var dbv = AppGlobal.DBVersionn;
                var DBVn = AppGlobal.DBVersionn;
                if (DBVn == 202200)
                {
                    AppGlobal.DBVersion = true;
                    AppGlobal.Is2018 = 3;
                }
                else if (DBVn == 202000)
                {
                    AppGlobal.DBVersion = true;
                    AppGlobal.Is2018 = 2;
                }
                else if (DBVn == 202002)
                {
                    AppGlobal.DBVersion = true;
                    AppGlobal.Is2018 = 4;
                }
                else if (DBVn.ToString().Contains("2018"))
                {
                    AppGlobal.DBVersion = true;
                    AppGlobal.Is2018 = 1;
                }
                else
                {
                    AppGlobal.DBVersion = false;
                    AppGlobal.Is2018 = 0;
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Chooses the login route. With a usable local database it tries LocalDBLogin first and
        /// goes to the service only when that returns false; with no local database it goes
        /// straight to the service.
        /// </summary>
        async void WebLoginAync()
        {
            bool webloginFlag = false;
            if (AppGlobal._isDBExists)
            {
                try
                {
                    // A false result covers credentials the local store does not accept, so a user
                    // not yet stored locally is still tried against the service.
                    if (!LocalDBLogin())
                    {
                        webloginFlag = true;
                    }
                }
                catch (Exception ex)
                {
                    HandlingException(ex.Message);
                    ProcessLoginCompleted();
                }
            }
            else
            {
                webloginFlag = true;
            }

            if (webloginFlag)
            {
                try
                {
                    ZENDATROLog.Debug("Login", "Login process stared by Webservice");
                    Webservicelogin();
                }
                catch (Exception ex)
                {
                    HandlingException(ex.Message);
                    ProcessLoginCompleted();
                }
            }

        }

        /// <summary>
        /// Rejects the login when the service base URL still equals the unset literal, or when
        /// either credential is null or empty. Each rejection shows its message through
        /// HandlingException, which also raises the stop event.
        /// </summary>
        private bool ValidateLogin()
        {
            try
            {
                if (AppGlobal.BelriniaFireWSBaseURL == "1.0.0.0")
                {
                    HandlingException(" Phoenix FireURL is not set, Please check the setting screen ");
                    return false;
                }
                if (string.IsNullOrEmpty(UserName) || string.IsNullOrEmpty(Password))
                {
                    ZENDATROLog.Debug(StatusMsg);
                    HandlingException("User Name & Password required.");
                    return false;
                }
            }
            catch (Exception ex)
            {
                HandlingException(ex.Message);
                ProcessLoginCompleted();
            }

            return true;
        }
        /// <summary>
        /// Runs when the service reports the outcome of LogOn. The tuple carries a success flag, an
        /// exception and the response object, and a false flag or any non-null exception is treated
        /// as failure.
        /// </summary>
        private void HandleswsLoginCompleted(Tuple<bool, Exception, object> args)
        {
            try
            {
                // Detaching first keeps a single handler per attempt, since Webservicelogin
                // attaches a fresh one before every call.
                AppGlobal._appGlobal.objFireRemoteService_WSInt.swsLoginCompleted -= HandleswsLoginCompleted;

                if (args.Item1 == false || args.Item2 != null)
                {
                    ProcessLoginError(args.Item2);
                }
                else
                {
                    // The response is cast to LogOnResponse and stored globally, and later steps
                    // read the PFID, jurisdiction, session and terminal data from it.
                    AppGlobal.objCurLogOn = (LogOnResponse)args.Item3;

                    if (AppGlobal.objCurLogOn.VehNbr != null)
                    {
                        // VehNbr is parsed as an integer and mapped the same way as in
                        // CheckDBStatus. A non-numeric value throws here and is reported by the
                        // catch below, before the text check for 2018 is reached.
                        int DBVn = int.Parse(AppGlobal.objCurLogOn.VehNbr);

                        if (DBVn == 202200)
                        {
                            AppGlobal.DBVersion = true; AppGlobal.Is2018 = 3;
                        }
                        else if (DBVn == 202000)
                        {
                            AppGlobal.DBVersion = true; AppGlobal.Is2018 = 2;
                        }
                        else if (DBVn == 202002)
                        {
                            AppGlobal.DBVersion = true; AppGlobal.Is2018 = 4;
                        }
                        else
                        {
                            if (AppGlobal.objCurLogOn.VehNbr.Contains("2018"))
                            {
                                AppGlobal.DBVersion = true;
                                AppGlobal.Is2018 = 1;
                            }
                            else
                            {
                                AppGlobal.DBVersion = false;
                                AppGlobal.Is2018 = 0;
                            }
                        }
                    }
                    // These flags are set before the personnel work, so ProcessLoginCompleted
                    // treats the attempt as successful when it eventually runs.
                    IsFromWebServiceLogin = true;
                    loginSuccessful = true;
                    BeginAsync(() => { WebserviceLoginAsync(); });

                }
            }
            catch (Exception ex)
            {
                HandlingException(ex.Message);
                ProcessLoginCompleted();

            }
        }

        /// <summary>
        /// Finishes a successful service login. With a local database it stores the user as a
        /// personnel row and takes the display name from that row; without one it uses the name
        /// returned by the service. In both cases it then closes the attempt on the main thread.
        /// </summary>
        async void WebserviceLoginAsync()
        {
            // A PFID equal to long.MinValue means the service returned no person, so nothing is
            // stored and the attempt is reported as a login error.
            if (AppGlobal.objCurLogOn.PFID != long.MinValue)
            {
                AppGlobal.LoginJurisID = AppGlobal.objCurLogOn.iJurisID.ToString();
                ZENDATROLog.Debug("Login successful in Webservice", "Login");

                try
                {
                    if (AppGlobal._isDBExists)
                    {
                        objCrypto = new Crypto();
                        objPersonnelBL = new PersonnelBL();
                        objPersonnelData = new Personnel();
                        objCodedBL = new CodedBL();
                        objPersonnel = new Personnel();

                        objPersonnel.PFID = AppGlobal.objCurLogOn.PFID;
                        objPersonnel.PFCode = AppGlobal.objCurLogOn.sPFCode;
                        objPersonnel.UserName = UserName;
                        // The personnel row receives only the encrypted form of the password,
                        // stamped with the current time.
                        objPersonnel.Password = objCrypto.DoEncrypt(Password);
                        objPersonnel.PasswordDttm = DateTime.Now;
                        objPersonnel.JurisID = AppGlobal.objCurLogOn.iJurisID;
                        objPersonnel.SessionID = AppGlobal.objCurLogOn.sSessionID;
                        // An empty terminal id is stored as long.MinValue; any other value is
                        // converted to a number, and a non-numeric one throws into the outer
                        // catch.
                        objPersonnel.TerminalID = (!string.IsNullOrEmpty(AppGlobal.objCurLogOn.sTerminalID)) ? Convert.ToInt64(AppGlobal.objCurLogOn.sTerminalID) : long.MinValue;

                        ZENDATROLog.Debug("Login", "Validate UserName by using PFID");
                        try
                        {
                            // If this check throws, isPFregister keeps its previous value, and the
                            // update or insert below is chosen on that basis.
                            isPFregister = objPersonnelBL.ValidateUserName(UserName, AppGlobal.objCurLogOn.PFID);
                        }
                        catch (Exception ex)
                        {
                            ZENDATROLog.Debug("Login", ex.Message);
                        }
                        try
                        {
                            // A failure to load custom inspection types is only logged and does
                            // not stop the login.
                            AppGlobal.CustomInspectionTypes = objCodedBL.GetCustomInsptnType(AppGlobal.objCurLogOn.iJurisID);
                        }
                        catch (Exception ex)
                        {
                            ZENDATROLog.Debug("CusCode " + ex.Message);
                        }

                        if (isPFregister)
                        {
                            ZENDATROLog.Debug("Login", "Validate UserName process is done PFID is:" + AppGlobal.objCurLogOn.PFID.ToString());
                            try
                            {
                                ZENDATROLog.Debug("Login", "Update the values in Local DB after login sucess in webservice");
                                objPersonnelBL.UpdatePersonnel(objPersonnel);
                                ZENDATROLog.Debug("Login", "Update Personnel Details Successfully......");
                            }
                            catch (Exception ex)
                            {
                                StatusMsg = "Error during Update. " + ex.Message;
                                HandlingException(StatusMsg);
                            }
                        }
                        else
                        {
                            try
                            {
                                ZENDATROLog.Debug("Login", "Insert the values in Local DB after login success in webservice");
                                // The success text goes through HandlingException only to display
                                // it and raise the stop event; it does not end the attempt.
                                objPersonnelBL.Insert(objPersonnel);
                                StatusMsg = "Insert Personnel Details Successfully";
                                HandlingException(StatusMsg);
                            }
                            catch (Exception ex)
                            {
                                StatusMsg = "Error during Insert." + ex.Message;
                                HandlingException(StatusMsg);
                            }
                        }
                        // The row is read back by PFID so that the display name reflects what is
                        // stored locally.
                        objPersonnelData = objPersonnelBL.Select(AppGlobal.objCurLogOn.PFID);
                        if (objPersonnelData != null && (!string.IsNullOrEmpty(objPersonnelData.FirstName)))
                        {
                            // Every character that is not a word character, dot or underscore
                            // becomes an apostrophe. For example, Smith-Jones becomes Smith'Jones
                            // and De La Cruz becomes De'La'Cruz.
                            objPersonnelData.LastName = Regex.Replace(objPersonnelData.LastName, @"[^\w\._]", "'");
                            AppGlobal.PFName = objPersonnelData.FirstName + " " + objPersonnelData.LastName;
                            AppGlobal.PFCode = objPersonnelData.PFCode;
                        }
                        else
                        {
                            // With no stored first name, the user name is shown exactly as typed.
                            AppGlobal.PFName = UserName;
                            AppGlobal.PFCode = null;
                        }

                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(AppGlobal.objCurLogOn.Fullname))
                        {
                            AppGlobal.PFName = AppGlobal.objCurLogOn.Fullname;
                            AppGlobal.PFCode = AppGlobal.objCurLogOn.sPFCode;
                        }
                        else
                        {
                            AppGlobal.PFName = UserName;
                            AppGlobal.PFCode = null;
                        }
                    }
                    InvokeOnMainThread(() => { ProcessLoginCompleted(); }, true);


                }
                catch (Exception ex)
                {
                    StatusMsg = "Error during login. " + ex.Message;
                    HandlingException(StatusMsg);
                    InvokeOnMainThread(() => { ProcessLoginCompleted(); }, true);
                }
                finally
                {
                    // The helper objects are released whether or not the personnel work succeeded.
                    objCrypto = null;
                    objPersonnelBL = null;
                    objPersonnelData = null;
                    objCodedBL = null;
                }
            }
            else
            {
                // Reached when the response carries the empty-person PFID. No error object is
                // passed, so the generic login error message is shown.
                InvokeOnMainThread(() => { ProcessLoginError(null); }, true);
            }
        }

        /// <summary>
        /// Records the error and marks the attempt as failed before closing it, so
        /// ProcessLoginCompleted takes the error branch.
        /// </summary>
        private void ProcessLoginError(Exception objWSErr)
        {
            objCurError = objWSErr;
            loginSuccessful = false;
            ProcessLoginCompleted();
        }

        /// <summary>
        /// Closes a login attempt at most once: the first call clears IsUserLoginInProgress and
        /// proceeds, and any later call returns at once. On success it stores the password and PFID
        /// globally, logs a summary and navigates to the menu; on failure it turns the stored error
        /// into a status message.
        /// </summary>
        private void ProcessLoginCompleted()
        {
            try
            {
                if (IsUserLoginInProgress)
                {
                    IsUserLoginInProgress = false;
                }
                else return;

                if (loginSuccessful == true)
                {
                    ZENDATROLog.Debug("Login success");
                    ZENDATROLog.Debug(UserName);
                    ZENDATROLog.Debug(StatusMsg);

                    StatusMsg = "";
                    InvokeOnMainThread(() =>
                    {
                        if(evtLoginNotificationstop != null)
                        {
                            evtLoginNotificationstop();
                        }
                    },true);
                    try
                    {
                        AppGlobal.Pwd = Password;
                        AppGlobal.LoginPFID = AppGlobal.objCurLogOn.PFID;
                        ZENDATROLog.Debug("|*******************************************************|");
                        ZENDATROLog.Debug("|\t JurisID: " + AppGlobal.objCurLogOn.iJurisID.ToString());
                        ZENDATROLog.Debug("|\t Login PF: " + AppGlobal.PFName);
                        ZENDATROLog.Debug("|\t Instance DB: " + AppGlobal.InstanceDBName);
                        ZENDATROLog.Debug("|*******************************************************|");
                        _navigationService.Navigate<MenuViewModel>();
                    }
                    catch (Exception ex)
                    {
                        HandlingException(ex.Message);
                    }
                }
                else
                {
                    // The matches are tested in order and the first one wins; for example, a
                    // message containing both terminal and (404) reports the terminal message. The
                    // final branch shows the message followed by the full exception text.
                    if (objCurError != null)
                    {
                        if (objCurError.Message.Contains("Invalid User name/ password"))
                        {
                            StatusMsg = "Authentication failed - wrong username or password.  ";
                        }
                        else if (objCurError.Message.Contains("Network is unreachable"))
                        {
                            StatusMsg = "Network not reachable ! \n Failed trying login via Network.";
                        }
                        else if (objCurError.Message.Contains("max pool size was reached"))
                        {
                            StatusMsg = "This may have occurred because all pooled connections were in use and max pool size was reached";
                        }
                        else if (objCurError.Message.Contains("Terminal") || objCurError.Message.Contains("terminal"))
                        {
                            StatusMsg = "Terminal not configured for this Machine";
                        }
                        else if (objCurError.Message.Contains("The type initializer for"))
                        {
                            StatusMsg = objCurError.Message.ToString();
                        }
                        else if (objCurError.Message.Contains("(404)"))
                        {
                            StatusMsg = "File not fount(404), Given Webservice URL may be wrong";
                        }

                        else
                        {
                            StatusMsg = "Error during login. " + (objCurError != null ? objCurError.Message + "\n " + objCurError.ToString() : "");
                        }
                    }
                    else
                    {
                        StatusMsg = "Error during login. ";
                    }
                    HandlingException(StatusMsg);
                }
            }
            catch (Exception ex)
            {
                HandlingException(ex.Message);
            }
        }

        /// <summary>
        /// Moves the status update and the stop event onto the main thread, so callers on any
        /// thread can use it.
        /// </summary>
        void HandlingException(string Message)
        {
            InvokeOnMainThread(() =>
            {
                ZENDATROLog.Debug(Message);
                StatusMsg = Message;
                ZENDATROLog.Debug("Login", Message);
                if (evtLoginNotificationstop != null)
                {
                    evtLoginNotificationstop();
                }
            },true);
        }

        /// <summary>
        /// Sends the terminal name, user name, password and device IP to the service. The result
        /// comes back through HandleswsLoginCompleted rather than as a return value.
        /// </summary>
        public void Webservicelogin()
        {
            try
            {
                ZENDATROLog.Debug("Calling Login Method in Webservice");

                if (AppGlobal.IsNetworkReachable)
                {

                    TerminalName = AppGlobal.TerminalName;

                    ClientInfo objClient = new ClientInfo();
                    objClient.sTerminalName = TerminalName;
                    objClient.sUserName = UserName;
                    objClient.sPwd = Password;
                    objClient.clientIP = DeviceIPAddress;

                    // ServicePointManager is process-wide, so this sets TLS 1.2 for every later
                    // connection made through it, not only for this call.
                    System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    // The handler is attached before LogOn so that a completion raised during the
                    // call is not missed.
                    AppGlobal._appGlobal.objFireRemoteService_WSInt.swsLoginCompleted += HandleswsLoginCompleted;
                    AppGlobal._appGlobal.objFireRemoteService_WSInt.LogOn(objClient, AppGlobal.InstanceDBName);
                }
                else
                {
                    // When the network is unreachable, the service is never contacted and only the
                    // status message is shown.
                    HandlingException("Network Not reachable ! \n Failed trying login via Network.");
                }

            }
            catch (Exception ex)
            {
                HandlingException(ex.Message);
            }
        }

        /// <summary>
        /// Authenticates against the local personnel store and, on success, loads the logon
        /// response and display details from it. It returns loginSuccessful, which WebLoginAync
        /// uses to decide whether to try the service.
        /// </summary>
        public bool LocalDBLogin()
        {
            objPersonnelBL = new PersonnelBL();
            objPersonnelData = new Personnel();
            objCodedBL = new CodedBL();

            try
            {
                loginSuccessful = objPersonnelBL.AuthenticateUser(UserName, Password);

                if (loginSuccessful == true)
                {
                    try
                    {
                        ZENDATROLog.Debug("Login", "Calling Login Method in LocalDB");

                        AppGlobal.objCurLogOn = objPersonnelBL.LogOnResponse(UserName);
                        objPersonnelData = objPersonnelBL.Select(AppGlobal.objCurLogOn.PFID);


                        try
                        {
                            AppGlobal.CustomInspectionTypes = objCodedBL.GetCustomInsptnType(AppGlobal.objCurLogOn.iJurisID);
                        }
                        catch (Exception ex)
                        {
                            ZENDATROLog.Debug("CusCode " + ex.Message);
                        }

                        if (objPersonnelData != null && (!string.IsNullOrEmpty(objPersonnelData.FirstName)))
                        {
                            objPersonnelData.LastName = Regex.Replace(objPersonnelData.LastName, @"[^\w\._]", "'");
                            AppGlobal.PFName = objPersonnelData.FirstName + " " + objPersonnelData.LastName;
                            AppGlobal.PFCode = objPersonnelData.PFCode;
                        }
                        else
                        {
                            // This fallback shows the user name in upper case, unlike the service
                            // route, which shows it as typed.
                            AppGlobal.PFName = UserName.ToUpper();
                            AppGlobal.PFCode = null;
                        }

                        AppGlobal.LoginJurisID = AppGlobal.objCurLogOn.iJurisID.ToString();
                        // Called directly on the current thread, whereas the service route closes
                        // the attempt through InvokeOnMainThread.
                        ProcessLoginCompleted();
                    }
                    catch (Exception ex)
                    {
                        HandlingException(ex.Message);
                        ProcessLoginCompleted();

                    }
                    finally
                    {
                        objPersonnelBL = null;
                        objPersonnelData = null;
                        objCodedBL = null;
                    }
                }

            }
            catch (Exception ex)
            {
                HandlingException(ex.Message);
                ProcessLoginCompleted();
            }
            return loginSuccessful;
        }
        /// <summary>
        /// Decides whether local login is possible: the database file must exist and read back
        /// non-empty, and any other outcome sets _isDBExists to false. It also copies the typed
        /// user name into AppGlobal.UserName.
        /// </summary>
        void CheckLocalDBExist()
        {
            try
            {
                string _destinationPath = DALUtil.DeviceDBName;
                AppGlobal.UserName = UserName;
                if (System.IO.File.Exists(_destinationPath))
                {
                    getdata = GetFileData(_destinationPath);
                    if (getdata != null && getdata.Length > 0)
                    {
                        AppGlobal._isDBExists = true;
                        getdata = null;
                    }
                    else
                    {
                        AppGlobal._isDBExists = false;
                    }
                }
                else
                {
                    AppGlobal._isDBExists = false;
                }

            }
            catch (Exception ex)
            {
                HandlingException(ex.Message);
                ProcessLoginCompleted();
            }
        }
        private byte[] ReturnDBVal()
        {
            return data;
        }

        /// <summary>
        /// Reads the whole file at the given path through WebClient.DownloadData. On any failure
        /// the result is an empty array, which CheckLocalDBExist treats as no database, and the
        /// error message is shown.
        /// </summary>
        public byte[] GetFileData(string filePath)
        {
            
            try
            {
                wc = new WebClient();
                data = wc.DownloadData(filePath);
                wc.Dispose();
            }
            catch (Exception e)
            {
                data = new byte[0];
                HandlingException(e.Message);
            }
            return data;
        }
        /// <summary>
        /// Opens the menu directly, without validation or login.
        /// </summary>
        private void DoDemo()
        {
            try
            {
                _navigationService.Navigate<MenuViewModel>();
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
        private void DoSetting()
        {
            try
            {
                _navigationService.Navigate<SettingViewModel>();
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        /// <summary>
        /// Clears the entry fields; empty strings pass the length checks in the setters.
        /// </summary>
        private void DoReset()
        {
            try
            {
                UserName = "";
                Password = "";
                StatusMsg = "";
            }
            catch (Exception ex)
            {
                HandlingException(ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// Runs the login routing directly, without validation, the start event or the local
        /// database check.
        /// </summary>
        private void rb()
        {
            WebLoginAync();
        }
    }
}
